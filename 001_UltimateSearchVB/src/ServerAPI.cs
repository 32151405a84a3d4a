/*
 * Runs a search from server code rather than through the input control. The search button's click
 * handler passes the text box's contents to the output control's Find method, re-sorts the
 * returned rows and binds them to a data grid. The input and output controls are only stored in
 * their properties. The button's property setter is what attaches btnSearch_Click, so the button
 * must be assigned for clicks to reach the handler.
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
	public class ServerAPI : System.Web.UI.Page
	{
		private System.Web.UI.WebControls.Button _btnSearch;
		private System.Web.UI.WebControls.TextBox _txtSearchTerms;
		private System.Web.UI.WebControls.DataGrid _dgSearchResults;
		private Karamasoft.WebControls.UltimateSearch.UltimateSearchInput _UltimateSearchInput1;
		private Karamasoft.WebControls.UltimateSearch.UltimateSearchOutput _UltimateSearchOutput1;
		private object designerPlaceholderDeclaration;

		public ServerAPI()
		{
			Page.Init += new System.EventHandler(Page_Init);
			Page.Load += new System.EventHandler(Page_Load);
		}

		#region Web Form Designer generated code
		[System.Diagnostics.DebuggerStepThrough()]
	private void InitializeComponent()
	{	
	}
	
		protected virtual Karamasoft.WebControls.UltimateSearch.UltimateSearchInput UltimateSearchInput1
		{
			get
			{
				return _UltimateSearchInput1;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set
			{
				if (_UltimateSearchInput1 != null)
				{
				}
				_UltimateSearchInput1 = value;
				if (_UltimateSearchInput1 != null)
				{
				}
			}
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

		protected virtual System.Web.UI.WebControls.TextBox txtSearchTerms
		{
			get
			{
				return _txtSearchTerms;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set
			{
				if (_txtSearchTerms != null)
				{
				}
				_txtSearchTerms = value;
				if (_txtSearchTerms != null)
				{
				}
			}
		}

		/// <summary>
		/// Locks on the page while swapping buttons and moves the click handler from the old button
		/// to the new one.
		/// </summary>
		protected virtual System.Web.UI.WebControls.Button btnSearch
		{
			get
			{
				return _btnSearch;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set
			{
				if (_btnSearch != null)
				{
					_btnSearch.Click -= new System.EventHandler(btnSearch_Click);
				}
				_btnSearch = value;
				if (_btnSearch != null)
				{
					_btnSearch.Click += new System.EventHandler(btnSearch_Click);
				}
			}
		}

		protected virtual System.Web.UI.WebControls.DataGrid dgSearchResults
		{
			get
			{
				return _dgSearchResults;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set
			{
				if (_dgSearchResults != null)
				{
				}
				_dgSearchResults = value;
				if (_dgSearchResults != null)
				{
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
		/// <summary>
		/// The text is passed untrimmed and unchecked, so an empty box still reaches Find.
		/// </summary>
		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			// This sample demonstrates how you can search documents in the server OM,
			// and manage the results in a DataTable.

			// Get the results for the search terms
            DataView result = UltimateSearchOutput1.Find(txtSearchTerms.Text);            

            // Sort table by last modified date, score and title
	    	DataTable t = result.Table;
            // The sort is set on the underlying table's DefaultView, not on the view Find
            // returned, and that default view is what the grid receives.
            result = t.DefaultView;
            // Newest documents come first; rows with the same lastModified go by higher score,
            // then by title from A to Z. Two rows from the same date with scores 8 and 5 list the
            // 8 first.
            result.Sort = "lastModified DESC, score DESC, title ASC" ;

			// Bind results to the datagrid
			dgSearchResults.DataSource = result;
			// DataBind runs only on click, so the grid is filled only after a search.
			dgSearchResults.DataBind();
		}
		#endregion
	}
}
