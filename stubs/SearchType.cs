// Stand-in for the search controls library: the search types and the search event arguments.
using System;
using System.Data;

namespace Karamasoft.WebControls.UltimateSearch
{
    /// <summary>
    /// How the terms must stand in a document; the pages pass the integer value as "ustype".
    /// </summary>
    public enum SearchType
    {
        AllWords = 0,
        AnyWords = 1,
        ExactPhrase = 2
    }

    public class BeforeSearchEventArgs : System.EventArgs
    {
        private string searchTerms;
        private string searchType;

        public BeforeSearchEventArgs(string searchTerms, string searchType)
        {
            this.searchTerms = searchTerms;
            this.searchType = searchType;
        }

        /// <summary>
        /// The terms to search for; a handler may change them.
        /// </summary>
        public string SearchTerms
        {
            get { return searchTerms; }
            set { searchTerms = value; }
        }

        public string SearchType
        {
            get { return searchType; }
        }
    }

    public class AfterSearchEventArgs : System.EventArgs
    {
        private string searchTerms;
        private string searchType;
        private DataView searchResults;

        public AfterSearchEventArgs(string searchTerms, string searchType, DataView searchResults)
        {
            this.searchTerms = searchTerms;
            this.searchType = searchType;
            this.searchResults = searchResults;
        }

        public string SearchTerms
        {
            get { return searchTerms; }
        }

        public string SearchType
        {
            get { return searchType; }
        }

        /// <summary>
        /// The results to show; a handler may replace them.
        /// </summary>
        public DataView SearchResults
        {
            get { return searchResults; }
            set { searchResults = value; }
        }
    }
}
