/*
 * Lets a user list what the search index holds. One button binds the data grid to the indexed
 * pages and the other to the indexed words, both read from the search output control as a
 * DataView. The grid's ItemCreated handler lets the first two cells of each data row break
 * anywhere, so long entries wrap inside their columns. Handlers for the buttons and the grid are
 * attached in the property setters whenever a control is assigned.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace UltimateSearchVB
{
	public class IndexedPages : System.Web.UI.Page
	{
		private System.Web.UI.WebControls.Button _btnPages;
		private System.Web.UI.WebControls.DataGrid _DataGrid1;
        private System.Web.UI.WebControls.Button _btnWords;
		private Karamasoft.WebControls.UltimateSearch.UltimateSearchOutput _UltimateSearchOutput1;
		private object designerPlaceholderDeclaration;

		public IndexedPages()
		{
			Page.Init += new System.EventHandler(Page_Init);
			Page.Load += new System.EventHandler(Page_Load);
		}

		#region Web Form Designer generated code
		[System.Diagnostics.DebuggerStepThrough()]
	private void InitializeComponent()
	{	
	}
	

		protected virtual Karamasoft.WebControls.UltimateSearch.UltimateSearchOutput UltimateSearchOutput1
		{
			get
			{
				return _UltimateSearchOutput1;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set
			{
				if (_UltimateSearchOutput1 != null)
				{
				}
				_UltimateSearchOutput1 = value;
				if (_UltimateSearchOutput1 != null)
				{
				}
			}
		}

		/// <summary>
		/// The setter locks on the page, unhooks btnPages_Click from the old button and hooks it to
		/// the new one, so a button assigned twice fires the handler once.
		/// </summary>
		protected virtual System.Web.UI.WebControls.Button btnPages
		{
			get
			{
				return _btnPages;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set
			{
				if (_btnPages != null)
				{
					_btnPages.Click -= new System.EventHandler(btnPages_Click);
				}
				_btnPages = value;
				if (_btnPages != null)
				{
					_btnPages.Click += new System.EventHandler(btnPages_Click);
				}
			}
		}

		protected virtual System.Web.UI.WebControls.Button btnWords
		{
			get
			{
				return _btnWords;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set
			{
				if (_btnWords != null)
				{
					_btnWords.Click -= new System.EventHandler(btnWords_Click);
				}
				_btnWords = value;
				if (_btnWords != null)
				{
					_btnWords.Click += new System.EventHandler(btnWords_Click);
				}
			}
		}

		/// <summary>
		/// The setter moves the ItemCreated handler the same way, so wrapping styles apply to
		/// whichever grid is currently assigned.
		/// </summary>
		protected virtual System.Web.UI.WebControls.DataGrid DataGrid1
		{
			get
			{
				return _DataGrid1;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set
			{
				if (_DataGrid1 != null)
				{
					_DataGrid1.ItemCreated -= new System.Web.UI.WebControls.DataGridItemEventHandler(DataGrid1_ItemCreated);
				}
				_DataGrid1 = value;
				if (_DataGrid1 != null)
				{
					_DataGrid1.ItemCreated += new System.Web.UI.WebControls.DataGridItemEventHandler(DataGrid1_ItemCreated);
				}
			}
		}
		#endregion
		#region Page_Events

		private void Page_Init(object sender, System.EventArgs e)
		{
			InitializeComponent();
		}
		
		private void Page_Load(object sender, System.EventArgs e)
		{
		}
		#endregion
        #region Methods

        /// <summary>
        /// Copies a view's visible rows into a standalone table: Clone copies only the schema, then
        /// ImportRow adds each row in the view's current sort and filter order. A view showing 3 of
        /// 10 rows gives a table of 3 rows.
        /// </summary>
        private DataTable ViewToTable(DataView dv)
        {
            DataTable t = dv.Table.Clone();

            foreach (DataRowView drv in dv)
                t.ImportRow(drv.Row);

            return t;
        }
        #endregion
        #region Events
        /// <summary>
        /// Both buttons feed the same grid, so each click replaces what the other one showed.
        /// </summary>
        private void btnPages_Click(object sender, System.EventArgs e)
		{    
            // Bind results to the datagrid
            DataView dv = UltimateSearchOutput1.GetIndexedPages();

            DataGrid1.DataSource = dv;
            DataGrid1.DataBind();
		}

        private void btnWords_Click(object sender, System.EventArgs e)
        {
            // Bind results to the datagrid
            DataView dv = UltimateSearchOutput1.GetIndexedWords();
            DataGrid1.DataSource = dv;
            DataGrid1.DataBind();
        }

        /// <summary>
        /// Header, footer and other item types are skipped. Data rows must have at least two cells,
        /// since cells 0 and 1 are styled by index.
        /// </summary>
        private void DataGrid1_ItemCreated(object sender, DataGridItemEventArgs e)
		{
			if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
			{
				e.Item.Cells[0].Style.Add("word-break", "break-all");
				e.Item.Cells[1].Style.Add("word-break", "break-all");
			}
		}

        #endregion
	}
}
