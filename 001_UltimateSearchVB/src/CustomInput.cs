/*
 * Search page that uses its own text box, type drop-down and image button instead of the stock
 * input control, and reaches the output control only through the query string. Page_Init runs
 * InitializeComponent, which wires the button's Click to ibSearch_Click. That handler redirects
 * back to this same path carrying the terms and the selected type.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace UltimateSearchVB
{
    public class CustomInput : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.DropDownList ddlSearchType;
        protected Karamasoft.WebControls.UltimateSearch.UltimateSearchOutput UltimateSearchOutput1;
        protected System.Web.UI.WebControls.ImageButton ibSearch;
        protected System.Web.UI.WebControls.TextBox txtSearchTerms;

        public CustomInput()
        {
            this.Init += new System.EventHandler(Page_Init);
            this.Load += new System.EventHandler(Page_Load);
        }

        private void Page_Init(object sender, System.EventArgs e)
        {
            InitializeComponent();
        }

        private void Page_Load(object sender, System.EventArgs e)
        {
        }

        private void ibSearch_Click(System.Object sender, System.Web.UI.ImageClickEventArgs e)
        {
            string searchTerms = txtSearchTerms.Text;
            // Empty text does nothing and the page simply renders again. For "red rice" with type
            // value 1 the target is <path>?usterms=red+rice&ustype=1.
            if (searchTerms != null && searchTerms != "")
            {
                string pageName = this.Page.Request.Path;
                string redirectURL = pageName + "?usterms=" + HttpUtility.UrlEncode(searchTerms) + "&ustype=" + ddlSearchType.SelectedValue;
                this.Page.Response.Redirect(redirectURL, true);
            }
        }

        #region Web Form Designer generated code
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.ibSearch.Click += new System.Web.UI.ImageClickEventHandler(this.ibSearch_Click);
        }

        #endregion
    }
}
