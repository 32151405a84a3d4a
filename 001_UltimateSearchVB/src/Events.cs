/*
 * Search page that intercepts a search through the output control's events. Page_Load attaches
 * OnBeforeSearch and OnAfterSearch. The first rewrites the terms "water" to "rice" before the
 * search runs, and the second re-sorts the results of a "rice" search before they are returned.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using Karamasoft.WebControls.UltimateSearch;

using System.Web.UI.HtmlControls;

namespace UltimateSearchVB
{
    public class Events : System.Web.UI.Page
    {
        protected Karamasoft.WebControls.UltimateSearch.UltimateSearchOutput UltimateSearchOutput1;
        protected Karamasoft.WebControls.UltimateSearch.UltimateSearchInput UltimateSearchInput1;

        public Events()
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
            // Handlers are attached again on every request, because each request gets a new page
            // instance with no subscriptions.
            UltimateSearchOutput1.BeforeSearch += new Karamasoft.WebControls.UltimateSearch.UltimateSearchOutput.BeforeSearchEventHandler(OnBeforeSearch);
            UltimateSearchOutput1.AfterSearch += new Karamasoft.WebControls.UltimateSearch.UltimateSearchOutput.AfterSearchEventHandler(OnAfterSearch);
        }

        private void OnBeforeSearch(object sender, Karamasoft.WebControls.UltimateSearch.BeforeSearchEventArgs e)
        {
            // get search terms
            string searchTerms = e.SearchTerms;
            string searchType = e.SearchType;

            // The comparison is exact and case-sensitive, so "Water" or " water" pass through
            // unchanged.
            if (e.SearchTerms == "water")
            {
                // modify search terms in search box
                this.UltimateSearchInput1.SearchTextBox.Text = "rice";

                // modify search terms sent for search
                e.SearchTerms = "rice";
            }
        }

        private void OnAfterSearch(object sender, Karamasoft.WebControls.UltimateSearch.AfterSearchEventArgs e)
        {
            // get search terms
            string searchTerms = e.SearchTerms;
            string searchType = e.SearchType;

            // get search results
            DataView searchResults = e.SearchResults;
            DataTable resultTable = searchResults.Table;

            if (e.SearchTerms == "rice")
            {
                // Sorting uses the table's DefaultView in place of the incoming view. The table
                // needs lastModified, score and title columns, or setting Sort throws. Two hits
                // with equal lastModified and scores 0.9 and 0.5 list the 0.9 hit first.
                searchResults = resultTable.DefaultView;
                searchResults.Sort = "lastModified DESC, score DESC, title ASC";

                // modify search results to be returned
                e.SearchResults = searchResults;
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
