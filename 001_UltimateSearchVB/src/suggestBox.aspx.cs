/*
 * Code-behind for a page that lets the user tune the search input control's suggestion list with
 * two drop-down lists. The ddlPageCount and ddlMaxCount properties hook each list's
 * SelectedIndexChanged event to a handler whenever a control is assigned, so a list only drives
 * the handler if it is assigned through its property. When ASP.NET raises that event on a
 * postback, the handler converts the selected string and copies it onto the input control. The
 * output control is held here but nothing is set on it in code.
 */
namespace UltimateSearchVB
{
	using System;
	using System.Diagnostics;
	using System.Runtime.CompilerServices;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Microsoft.VisualBasic.CompilerServices;
	/// <summary>
	/// Summary description for suggestBox.
	/// </summary>
	public class SuggestBox : System.Web.UI.Page
	{
		[AccessedThroughProperty("ddlPageCount")]
		private System.Web.UI.WebControls.DropDownList _ddlPageCount;

		[AccessedThroughProperty("UltimateSearchOutput1")]
		private Karamasoft.WebControls.UltimateSearch.UltimateSearchOutput _UltimateSearchOutput1;

		[AccessedThroughProperty("UltimateSearchInput1")]
		private Karamasoft.WebControls.UltimateSearch.UltimateSearchInput _UltimateSearchInput1;

		[AccessedThroughProperty("ddlMaxCount")]
		private System.Web.UI.WebControls.DropDownList _ddlMaxCount;

		protected virtual Karamasoft.WebControls.UltimateSearch.UltimateSearchInput UltimateSearchInput1
		{
			get
			{
				return this._UltimateSearchInput1;
			}
			// Synchronized locks on the page instance for the whole setter, so two assignments
			// cannot interleave.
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

		protected virtual System.Web.UI.WebControls.DropDownList ddlPageCount
		{
			get
			{
				return this._ddlPageCount;
			}
			// The old list is unhooked before the field is replaced. Without this, a replaced list
			// would keep calling the handler, and assigning the same list twice would attach the
			// handler twice.
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				if (( this._ddlPageCount != null))
				{
					this._ddlPageCount.SelectedIndexChanged -= new System.EventHandler(this.ddlPageCount_SelectedIndexChanged);
				}
				this._ddlPageCount = value;
				if (( this._ddlPageCount != null))
				{
					// Hooking only when the new value is not null lets the property be cleared by
					// assigning null.
					this._ddlPageCount.SelectedIndexChanged += new System.EventHandler(this.ddlPageCount_SelectedIndexChanged);
				}
			}
		}

		protected virtual System.Web.UI.WebControls.DropDownList ddlMaxCount
		{
			get
			{
				return this._ddlMaxCount;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				if (( this._ddlMaxCount != null))
				{
					this._ddlMaxCount.SelectedIndexChanged -= new System.EventHandler(this.ddlMaxCount_SelectedIndexChanged);
				}
				this._ddlMaxCount = value;
				// The same unhook-then-hook order as ddlPageCount keeps exactly one handler
				// attached to the current list.
				if (( this._ddlMaxCount != null))
				{
					this._ddlMaxCount.SelectedIndexChanged += new System.EventHandler(this.ddlMaxCount_SelectedIndexChanged);
				}
			}
		}

		protected virtual Karamasoft.WebControls.UltimateSearch.UltimateSearchOutput UltimateSearchOutput1
		{
			get
			{
				return this._UltimateSearchOutput1;
			}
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

		public SuggestBox()
		{
			// Handlers are wired here rather than through attributes, so Page_Init runs before
			// Page_Load.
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

		private void ddlPageCount_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The selected value string is turned into a bool, so a value such as "True" becomes
			// true. A value it cannot convert raises an exception.
			this.UltimateSearchInput1.DisplaySuggestPageCount = Conversions.ToBoolean(this.ddlPageCount.SelectedValue);
		}

		private void ddlMaxCount_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The selected value string is parsed as an integer, so "10" sets the suggestion limit
			// to 10. A non-numeric value raises an exception.
			this.UltimateSearchInput1.MaxSuggestCount = Conversions.ToInteger(this.ddlMaxCount.SelectedValue);
		}
	}
}
