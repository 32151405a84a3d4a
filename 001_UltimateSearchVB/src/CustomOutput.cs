/*
 * Search page that runs the search itself and shows the rows in its own DataGrid rather than in
 * the output control's listing. On the first, non-postback request Page_Load reads usterms and an
 * optional ustype from the query string. It calls the output control's Find with or without a type
 * and binds the returned DataView to the grid.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace UltimateSearchVB
{
    public class CustomOutput : System.Web.UI.Page
    {
        protected Karamasoft.WebControls.UltimateSearch.UltimateSearchOutput UltimateSearchOutput1;
        protected System.Web.UI.WebControls.DataGrid dgSearchResults;
        protected Karamasoft.WebControls.UltimateSearch.UltimateSearchInput UltimateSearchInput1;

        public CustomOutput()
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
            if (!this.Page.IsPostBack)
            {
                string searchTerms = this.Page.Request.QueryString["usterms"];
                // Without usterms no search runs and the grid stays unbound.
                if (searchTerms != null && searchTerms != "")
                {
                    string searchTypestr = this.Page.Request.QueryString["ustype"];
                    DataView searchResults ;
                    if (searchTypestr != null && searchTypestr != "")
                    {
                        // ustype must be an integer and is cast straight to the search type
                        // enumeration. ?usterms=rice&ustype=1 calls Find("rice", (SearchType)1),
                        // while a non-numeric ustype makes Int32.Parse throw.
                        Karamasoft.WebControls.UltimateSearch.SearchType searchType =
                        (Karamasoft.WebControls.UltimateSearch.SearchType) Int32.Parse(searchTypestr);
                        searchResults = this.UltimateSearchOutput1.Find(searchTerms, searchType);
                    }
                    else
                    {
                        searchResults = this.UltimateSearchOutput1.Find(searchTerms);
                    }

                    this.dgSearchResults.DataSource = searchResults;
                    this.dgSearchResults.DataBind();

                }
            }
        }

        #region Web Form Designer generated code
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
        }

        #endregion
    }
}
