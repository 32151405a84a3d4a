/*
 * Search page whose constructor hooks Init and Load to handlers that do no work: Init only runs an
 * empty InitializeComponent and Load is blank. Searching is left wholly to the input and output
 * controls bound to its two protected fields.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI.WebControls;

using System.Web.UI.HtmlControls;

namespace UltimateSearchVB
{
    public class DefaultSearch : System.Web.UI.Page
    {
        protected Karamasoft.WebControls.UltimateSearch.UltimateSearchOutput UltimateSearchOutput1;
        protected Karamasoft.WebControls.UltimateSearch.UltimateSearchInput UltimateSearchInput1;

        public DefaultSearch()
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

        #region Web Form Designer generated code
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {

        }
        #endregion
    }
}
