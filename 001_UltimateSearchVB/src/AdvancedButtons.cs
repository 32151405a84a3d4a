/*
 * Search page whose constructor hooks Init and Load. On Init it copies the ustype query value into
 * the search input control's type list, so the list shows the type named in the URL. Load does
 * nothing, and InitializeComponent attaches no handlers.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace UltimateSearchVB
{
    public class AdvancedButtons : System.Web.UI.Page
    {
        protected Karamasoft.WebControls.UltimateSearch.UltimateSearchOutput UltimateSearchOutput1;
        protected Karamasoft.WebControls.UltimateSearch.UltimateSearchInput UltimateSearchInput1;

        public AdvancedButtons()
        {
            this.Init += new System.EventHandler(Page_Init);
            this.Load += new System.EventHandler(Page_Load);
        }

        private void Page_Init(object sender, System.EventArgs e)
        {
            InitializeComponent();
            // A null or empty ustype leaves the list's own selection. For ?ustype=2 the list
            // selects the item whose value is "2".
            if (this.Page.Request.QueryString["ustype"] != null && this.Page.Request.QueryString["ustype"] != "")
            {
                this.UltimateSearchInput1.SearchTypeList.SelectedValue = this.Page.Request.QueryString["ustype"];
            }
        }

        private void Page_Load(object sender, System.EventArgs e)
        {
        }

        #region Web Form Designer generated code
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
        }
        #endregion
    }
}
