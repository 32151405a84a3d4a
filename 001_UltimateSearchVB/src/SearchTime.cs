/*
 * Holds a search input and a search output control without reading or configuring either. The only
 * per-request work is the Init handler running the empty InitializeComponent.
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
	public class SearchTime : System.Web.UI.Page
	{
		private Karamasoft.WebControls.UltimateSearch.UltimateSearchOutput _UltimateSearchOutput1;
		private Karamasoft.WebControls.UltimateSearch.UltimateSearchInput _UltimateSearchInput1;
		private object designerPlaceholderDeclaration;

		public SearchTime()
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

		/// <summary>
		/// Synchronized setter whose null-check blocks are empty, so assignment is its only effect.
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
		/// Empty Load, so postbacks and first requests are handled the same way.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
		}
		#endregion
	}
}
