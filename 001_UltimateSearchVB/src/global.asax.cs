namespace UltimateSearchVB
{
	using System;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Web;
	using System.Web.SessionState;
	/// <summary>
	/// Summary description for Global.
	/// </summary>
	public class Global : System.Web.HttpApplication
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The component container is created when the application object is constructed, before
		/// any of the event methods below can run.
		/// </summary>
		public Global()
		{
			InitializeComponent();
		}
		
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{   
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		/// <summary>
		/// These handlers are empty, so application, session and request events cause no extra work
		/// here.
		/// </summary>
		public void Application_Start(object sender, System.EventArgs e)
		{

		}

		public void Session_Start(object sender, System.EventArgs e)
		{

		}

		public void Application_BeginRequest(object sender, System.EventArgs e)
		{

		}

		public void Application_AuthenticateRequest(object sender, System.EventArgs e)
		{

		}

		public void Application_Error(object sender, System.EventArgs e)
		{

		}

		public void Session_End(object sender, System.EventArgs e)
		{

		}

		public void Application_End(object sender, System.EventArgs e)
		{

		}
	}
}
