// Stand-in for the search controls library: the output control.
using System;
using System.Data;
using System.Web;
using System.Web.UI;

namespace Karamasoft.WebControls.UltimateSearch
{
    /// <summary>
    /// Searches the site's documents. When the request carries "usterms" it runs the search
    /// itself and shows the results a page at a time ("uspage", 0 is the first); "ustype" holds
    /// the SearchType value. A request with "usadmin=reindex" rebuilds the index first.
    /// </summary>
    public class UltimateSearchOutput : System.Web.UI.Control
    {
        private const int ResultsPerPage = 5;

        private string filterResultsByCategory;
        private string spellDictionary;
        private string searchTerms;
        private DataView searchResults;

        public delegate void BeforeSearchEventHandler(object sender, BeforeSearchEventArgs e);
        public delegate void AfterSearchEventHandler(object sender, AfterSearchEventArgs e);

        public event BeforeSearchEventHandler BeforeSearch;
        public event AfterSearchEventHandler AfterSearch;

        /// <summary>
        /// Comma-separated address prefixes; only results under one of them are kept.
        /// </summary>
        public string FilterResultsByCategory
        {
            get { return filterResultsByCategory; }
            set { filterResultsByCategory = value; }
        }

        /// <summary>
        /// Name of a spelling dictionary; empty when the indexed words serve as one.
        /// </summary>
        public string SpellDictionary
        {
            get { return spellDictionary; }
            set { spellDictionary = value; }
        }

        public DataView Find(string searchTerms)
        {
            return Find(searchTerms, SearchType.AllWords);
        }

        public DataView Find(string searchTerms, SearchType searchType)
        {
            return SearchIndex.Current.Find(searchTerms, searchType, filterResultsByCategory);
        }

        public DataView GetIndexedPages()
        {
            return SearchIndex.Current.GetIndexedPages();
        }

        public DataView GetIndexedWords()
        {
            return SearchIndex.Current.GetIndexedWords();
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            if (this.Page.Request.QueryString["usadmin"] == "reindex")
            {
                SearchIndex.Rebuild();
            }
        }

        /// <summary>
        /// Searches after the page's Load, so handlers attached there and filters set there apply.
        /// </summary>
        protected override void OnPreRender(System.EventArgs e)
        {
            base.OnPreRender(e);
            string terms = this.Page.Request.QueryString["usterms"];
            if (terms == null || terms == "")
            {
                return;
            }
            string typeText = this.Page.Request.QueryString["ustype"];
            SearchType searchType = SearchType.AllWords;
            if (typeText != null && typeText != "")
            {
                searchType = (SearchType)Int32.Parse(typeText);
            }

            BeforeSearchEventArgs before = new BeforeSearchEventArgs(terms, typeText);
            if (BeforeSearch != null)
            {
                BeforeSearch(this, before);
            }
            searchTerms = before.SearchTerms;
            AfterSearchEventArgs after = new AfterSearchEventArgs(searchTerms, typeText, Find(searchTerms, searchType));
            if (AfterSearch != null)
            {
                AfterSearch(this, after);
            }
            searchResults = after.SearchResults;
        }

        protected override void Render(HtmlTextWriter writer)
        {
            if (searchResults == null)
            {
                return;
            }
            writer.Write("<div id=\"" + this.ClientID + "\" class=\"usOutput\">");
            if (searchResults.Count == 0)
            {
                writer.Write("<p>No documents found for <b>" + HttpUtility.HtmlEncode(searchTerms) + "</b>.</p></div>");
                return;
            }

            string pageText = this.Page.Request.QueryString["uspage"];
            int pageIndex = pageText == null || pageText == "" ? 0 : Int32.Parse(pageText);
            int first = pageIndex * ResultsPerPage;
            int last = Math.Min(first + ResultsPerPage, searchResults.Count);
            writer.Write("<p>Results " + (first + 1) + " - " + last + " of " + searchResults.Count + " for <b>" + HttpUtility.HtmlEncode(searchTerms) + "</b>.</p>");
            writer.Write("<ol start=\"" + (first + 1) + "\">");
            for (int i = first; i < last; i++)
            {
                DataRowView row = searchResults[i];
                string url = Convert.ToString(row["url"]);
                writer.Write("<li><a href=\"" + HttpUtility.HtmlAttributeEncode(url) + "\">" + HttpUtility.HtmlEncode(Convert.ToString(row["title"])) + "</a>");
                writer.Write("<br><small>" + HttpUtility.HtmlEncode(url) + " - score " + row["score"] + " - " + ((DateTime)row["lastModified"]).ToString("yyyy-MM-dd HH:mm:ss") + "</small></li>");
            }
            writer.Write("</ol>");

            int pageCount = (searchResults.Count + ResultsPerPage - 1) / ResultsPerPage;
            if (pageCount > 1)
            {
                writer.Write("<p>Pages:");
                for (int i = 0; i < pageCount; i++)
                {
                    writer.Write(i == pageIndex ? " <b>" + (i + 1) + "</b>" : " <a href=\"" + HttpUtility.HtmlAttributeEncode(PageLink(i)) + "\">" + (i + 1) + "</a>");
                }
                writer.Write("</p>");
            }
            writer.Write("</div>");
        }

        /// <summary>
        /// This page's address with the same query values and the given "uspage".
        /// </summary>
        private string PageLink(int pageIndex)
        {
            string link = this.Page.Request.Path + "?";
            foreach (string key in this.Page.Request.QueryString.AllKeys)
            {
                if (key != null && key != "uspage")
                {
                    link += HttpUtility.UrlEncode(key) + "=" + HttpUtility.UrlEncode(this.Page.Request.QueryString[key]) + "&";
                }
            }
            return link + "uspage=" + pageIndex;
        }
    }
}
