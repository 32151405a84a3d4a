/*
 * Code-behind for a page hosting only a search output control. Apart from running the empty
 * InitializeComponent on Init, it adds no logic.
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
	public class MainFrame : System.Web.UI.Page
	{
		private Karamasoft.WebControls.UltimateSearch.UltimateSearchOutput _UltimateSearchOutput1;
		private object designerPlaceholderDeclaration;

		public MainFrame()
		{
			// Subscription order here is Load then Init, but the page lifecycle still raises Init
			// first.
			Page.Load += new System.EventHandler(Page_Load);
			Page.Init += new System.EventHandler(Page_Init);
		}

		#region Web Form Designer generated code
		[System.Diagnostics.DebuggerStepThrough()]
	private void InitializeComponent()
	{	
	}

		/// <summary>
		/// The Synchronized setter just stores the output control, with no event wiring.
		/// </summary>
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
		#endregion
		#region Page_Events

		private void Page_Init(object sender, System.EventArgs e)
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Empty, so the output control works from its own settings alone.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
		}
		#endregion
	}
}
