/*
 * Search page that checks the terms before searching. Page_Init runs InitializeComponent, which
 * hooks the input control's Click to UltimateSearchInput1_Click. That handler trims the text and
 * lets ValidSearchTerms accept or reject it, writing any rejection into lblMsg. On success it
 * redirects to the output page, putting the terms in the query string, plus the type when the type
 * list is visible.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI.WebControls;
using System.Text.RegularExpressions;
using System.Web.UI.HtmlControls;

namespace UltimateSearchVB
{
    public class CustomSearch : System.Web.UI.Page
    {
        protected Karamasoft.WebControls.UltimateSearch.UltimateSearchOutput UltimateSearchOutput1;
        protected Karamasoft.WebControls.UltimateSearch.UltimateSearchInput UltimateSearchInput1;
        protected System.Web.UI.WebControls.Label lblMsg;

        public CustomSearch()
        {
            this.Load += new System.EventHandler(Page_Load);
            this.Init += new System.EventHandler(Page_Init);
        }

        private void Page_Load(object sender, System.EventArgs e)
        {
        }

        private void Page_Init(object sender, System.EventArgs e)
        {
            InitializeComponent();
        }

        #region Web Form Designer generated code

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.UltimateSearchInput1.Click += new System.EventHandler(this.UltimateSearchInput1_Click);
        }

        #endregion

        private void UltimateSearchInput1_Click(object sender, System.EventArgs e)
        {
            string searchTerms = this.UltimateSearchInput1.SearchTextBox.Text.Trim();
            if (this.ValidSearchTerms(searchTerms))
            {
                string pageName = this.UltimateSearchInput1.SearchOutputPage;
                // An empty SearchOutputPage sends results to this same path. Otherwise the
                // configured page is resolved against this page, so "~/Results.aspx" becomes a
                // path rooted at the application.
                if (pageName == null || pageName == "")
                {
                    pageName = this.Page.Request.Path;
                }
                else
                {
                    pageName = this.ResolveUrl(pageName);
                }
                string redirectURL = pageName + "?usterms=" + HttpUtility.UrlEncode(searchTerms);
                if (UltimateSearchInput1.SearchTypeList.Visible)
                {
                    redirectURL += "&ustype=" + UltimateSearchInput1.SearchTypeList.SelectedValue;
                }
                // Passing true ends the request here, so no later handler or rendering runs for
                // this page.
                this.Page.Response.Redirect(redirectURL, true);
            }
        }

        private bool ValidSearchTerms(string searchTerms)
        {
            bool validSearchTerms = false;
            if (searchTerms == null || searchTerms == "")
            {
                this.lblMsg.Text = "Please enter search terms.";
            }
            else
            {
                // Counts runs of word characters, so "rice, beans and corn" counts 4 and is
                // rejected, while "C# code" counts 2. Whitespace-only input was already trimmed to
                // empty by the caller.
                int matchesCount = Regex.Matches(searchTerms, @"\w+").Count;
                if (matchesCount > 3)
                {
                    this.lblMsg.Text = "You entered " + matchesCount + " words. " + "Please enter 3 words at most.";
                }
                else
                {
                    validSearchTerms = true;
                }
            }
            return validSearchTerms;
        }
    }
}
