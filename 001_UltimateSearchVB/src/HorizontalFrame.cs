/*
 * Code-behind for a page carrying only a search input control, with no output control and no
 * request logic of its own. Its empty Init and Load handlers leave all work to the control.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace UltimateSearchVB
{
	public class HorizontalFrame : System.Web.UI.Page
	{
		private Karamasoft.WebControls.UltimateSearch.UltimateSearchInput _UltimateSearchInput1;
		private object designerPlaceholderDeclaration;

		public HorizontalFrame()
		{
			// Load is subscribed before Init here, which does not change their order: the page
			// still raises Init first.
			Page.Load += new System.EventHandler(Page_Load);
			Page.Init += new System.EventHandler(Page_Init);
		}

		#region Web Form Designer generated code
		[System.Diagnostics.DebuggerStepThrough()]
	private void InitializeComponent()
	{	
	}
	

		/// <summary>
		/// The setter stores the control under a lock on the page and wires no events.
		/// </summary>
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
	}
}
