/*
 * Code-behind for a page with no server controls or logic of its own: Init runs the empty
 * InitializeComponent and the Load handler does nothing, so requests get only the base Page
 * behaviour.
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
	public class Frames : System.Web.UI.Page
	{
		private object designerPlaceholderDeclaration;

		public Frames()
		{
			Page.Init += new System.EventHandler(Page_Init);
			Page.Load += new System.EventHandler(Page_Load);
		}

		#region Web Form Designer generated code
		[System.Diagnostics.DebuggerStepThrough()]
	private void InitializeComponent()
	{	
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
