/*
 * Search page with no code of its own: the constructor hooks Init and Load, Init runs
 * InitializeComponent, which wires nothing, and Load is empty. Everything the page does therefore
 * comes from the input and output controls bound to its protected fields.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI.WebControls;

using System.Web.UI.HtmlControls;

namespace UltimateSearchVB
{
    public class CustomStyle : System.Web.UI.Page
    {
        protected Karamasoft.WebControls.UltimateSearch.UltimateSearchOutput UltimateSearchOutput1;
        protected Karamasoft.WebControls.UltimateSearch.UltimateSearchInput UltimateSearchInput1;

        public CustomStyle()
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
