// Stand-in for the search controls library: the input control.
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Karamasoft.WebControls.UltimateSearch
{
    /// <summary>
    /// A search box, a search type list and a button. A click goes to SearchOutputPage (else this
    /// same page) with "usterms" and "ustype", unless the page handles Click itself. Under the box
    /// it suggests indexed words that begin with the box's last word.
    /// </summary>
    public class UltimateSearchInput : System.Web.UI.Control, System.Web.UI.INamingContainer
    {
        private System.Web.UI.WebControls.TextBox searchTextBox;
        private System.Web.UI.WebControls.DropDownList searchTypeList;
        private string searchOutputPage;

        public event System.EventHandler Click;

        public System.Web.UI.WebControls.TextBox SearchTextBox
        {
            get
            {
                EnsureChildControls();
                return searchTextBox;
            }
        }

        public System.Web.UI.WebControls.DropDownList SearchTypeList
        {
            get
            {
                EnsureChildControls();
                return searchTypeList;
            }
        }

        public string SearchOutputPage
        {
            get { return searchOutputPage; }
            set { searchOutputPage = value; }
        }

        public bool DisplaySuggestPageCount
        {
            get { return ViewState["DisplaySuggestPageCount"] == null ? true : (bool)ViewState["DisplaySuggestPageCount"]; }
            set { ViewState["DisplaySuggestPageCount"] = value; }
        }

        public int MaxSuggestCount
        {
            get { return ViewState["MaxSuggestCount"] == null ? 10 : (int)ViewState["MaxSuggestCount"]; }
            set { ViewState["MaxSuggestCount"] = value; }
        }

        protected override void OnInit(System.EventArgs e)
        {
            base.OnInit(e);
            EnsureChildControls();
        }

        protected override void CreateChildControls()
        {
            searchTextBox = new System.Web.UI.WebControls.TextBox();
            searchTextBox.ID = "SearchTextBox";
            searchTypeList = new System.Web.UI.WebControls.DropDownList();
            searchTypeList.ID = "SearchTypeList";
            searchTypeList.Items.Add(new ListItem("All words", ((int)SearchType.AllWords).ToString()));
            searchTypeList.Items.Add(new ListItem("Any words", ((int)SearchType.AnyWords).ToString()));
            searchTypeList.Items.Add(new ListItem("Exact phrase", ((int)SearchType.ExactPhrase).ToString()));
            System.Web.UI.WebControls.Button searchButton = new System.Web.UI.WebControls.Button();
            searchButton.ID = "SearchButton";
            searchButton.Text = "Search";
            searchButton.Click += new System.EventHandler(SearchButton_Click);
            Controls.Add(searchTextBox);
            Controls.Add(searchTypeList);
            Controls.Add(searchButton);
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            string terms = this.Page.Request.QueryString["usterms"];
            if (!this.Page.IsPostBack && terms != null)
            {
                searchTextBox.Text = terms;
            }
        }

        private void SearchButton_Click(object sender, System.EventArgs e)
        {
            if (Click != null)
            {
                Click(this, e);
                return;
            }
            string searchTerms = searchTextBox.Text.Trim();
            if (searchTerms == "")
            {
                return;
            }
            string url = searchOutputPage == null || searchOutputPage == "" ? this.Page.Request.Path : ResolveUrl(searchOutputPage);
            url += "?usterms=" + HttpUtility.UrlEncode(searchTerms);
            if (searchTypeList.Visible)
            {
                url += "&ustype=" + searchTypeList.SelectedValue;
            }
            this.Page.Response.Redirect(url, true);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            base.Render(writer);
            string[] words = SearchIndex.SplitWords(searchTextBox.Text);
            if (words.Length == 0)
            {
                return;
            }
            string prefix = words[words.Length - 1];
            string suggestions = "";
            int shown = 0;
            foreach (DataRowView row in SearchIndex.Current.GetIndexedWords())
            {
                string word = Convert.ToString(row[0]);
                if (shown < MaxSuggestCount && word.StartsWith(prefix, StringComparison.Ordinal))
                {
                    suggestions += "<li>" + HttpUtility.HtmlEncode(word) + (DisplaySuggestPageCount ? " (" + row[1] + ")" : "") + "</li>";
                    shown++;
                }
            }
            if (suggestions != "")
            {
                writer.Write("<ul class=\"usSuggest\">" + suggestions + "</ul>");
            }
        }
    }
}
