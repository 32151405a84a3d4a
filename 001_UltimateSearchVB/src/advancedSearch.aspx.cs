namespace UltimateSearchVB
{
	using System;
	using System.Diagnostics;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;


	/// <summary>
	/// Summary description for Samples.
	/// </summary>
	public class Samples : System.Web.UI.Page
	{
		private object designerPlaceholderDeclaration;

		public Samples()
		{
			// Handlers are attached in the constructor so they exist before the lifecycle raises
			// Init and Load; this page otherwise performs no work.
			this.Init += new System.EventHandler(this.Page_Init);
			this.Load += new System.EventHandler(this.Page_Load);
		}

		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
		}

		private void Page_Init(object sender, System.EventArgs e)
		{
			//CODEGEN: This method call is required by the Web Form Designer
			//Do not modify it using the code editor.
			InitializeComponent();
		}

		private void Page_Load(object sender, System.EventArgs e)
		{
		}
	}
}
