/*
 * Code-behind for a page that holds a search input control and a search output control and hooks
 * the page's Init and Load events. No property of either control is set in code. Page_Init only
 * runs the empty InitializeComponent, and Page_Load does nothing.
 */
namespace UltimateSearchVB
{
	using System;
	using System.Diagnostics;
	using System.Runtime.CompilerServices;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	/// <summary>
	/// Summary description for WatermarkText.
	/// </summary>
	public class WatermarkText : System.Web.UI.Page
	{
		[AccessedThroughProperty("UltimateSearchOutput1")]
		private Karamasoft.WebControls.UltimateSearch.UltimateSearchOutput _UltimateSearchOutput1;

		[AccessedThroughProperty("UltimateSearchInput1")]
		private Karamasoft.WebControls.UltimateSearch.UltimateSearchInput _UltimateSearchInput1;

		protected virtual Karamasoft.WebControls.UltimateSearch.UltimateSearchInput UltimateSearchInput1
		{
			get
			{
				return this._UltimateSearchInput1;
			}
			// Synchronized locks on the page instance while the field is replaced. Neither null
			// check acts, so a new control simply overwrites the old one.
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				if (( this._UltimateSearchInput1 != null))
				{
				}
				this._UltimateSearchInput1 = value;
				if (( this._UltimateSearchInput1 != null))
				{
				}
			}
		}

		protected virtual Karamasoft.WebControls.UltimateSearch.UltimateSearchOutput UltimateSearchOutput1
		{
			get
			{
				return this._UltimateSearchOutput1;
			}
			// Same pattern as UltimateSearchInput1: the setter only stores the value, with no
			// events attached or detached.
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				if (( this._UltimateSearchOutput1 != null))
				{
				}
				this._UltimateSearchOutput1 = value;
				if (( this._UltimateSearchOutput1 != null))
				{
				}
			}
		}

		private object designerPlaceholderDeclaration;

		public WatermarkText()
		{
			// Init is hooked before Load, and ASP.NET raises Init first, so InitializeComponent
			// always runs before Page_Load.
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
