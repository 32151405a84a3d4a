/*
 * Search page that offers spelling suggestions for the terms in the URL. Each Load hides
 * lblSuggestions and calls SpellCheck, which runs only on the first results page. SpellCheck
 * builds a Speller from a named dictionary file or from the output control's indexed words, then
 * appends one link per suggestion to the label. Each link reruns the search with one misspelled
 * word replaced, and the label is made visible only when its text has changed from "Suggestions:".
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using Karamasoft.WebControls.UltimateSpell;
using Karamasoft.WebControls.UltimateSearch;

using System.Web.UI.HtmlControls;

namespace UltimateSearchVB
{
    public class CustomSpell : System.Web.UI.Page
    {
        protected Karamasoft.WebControls.UltimateSearch.UltimateSearchInput UltimateSearchInput1;
        protected System.Web.UI.WebControls.Label lblSuggestions;
        protected Karamasoft.WebControls.UltimateSearch.UltimateSearchOutput UltimateSearchOutput1;

        public CustomSpell()
        {
            this.Load += new System.EventHandler(Page_Load);
            this.Init += new System.EventHandler(Page_Init);
        }

        private void Page_Load(object sender, System.EventArgs e)
        {
            // Hidden first, so a request that yields no suggestions shows nothing.
            this.lblSuggestions.Visible = false;
            // The suggestions are built again on every request, so none come back from view state.
            this.lblSuggestions.EnableViewState = false;
            this.SpellCheck();
        }

        private void SpellCheck()
        {
            string searchTerms = this.Page.Request.QueryString["usterms"];
            string pageIndexText = this.Page.Request.QueryString["uspage"];
            // A missing uspage or "0" counts as the first page. ?usterms=helo&uspage=2 skips spell
            // checking, and a non-numeric uspage makes Int32.Parse throw.
            bool firstSearchPage = false;

            if (pageIndexText == null)
            {
                firstSearchPage = true;
            }
            else if (Int32.Parse(pageIndexText) == 0)
            {
                firstSearchPage = true;
            }
            if (searchTerms != null & firstSearchPage)
            {
                string dictionaryName = this.UltimateSearchOutput1.SpellDictionary;
                Speller speller;
                if (dictionaryName != null && dictionaryName != "")
                {
                    // A dictionary name such as X maps to the file
                    // ~/UltimateSpellInclude/Dictionary/X/X.dic on disk.
                    dictionaryName = this.Page.Request.MapPath("~/UltimateSpellInclude/Dictionary/" + dictionaryName + "/" + dictionaryName + ".dic");
                    speller = new Speller(dictionaryName);
                }
                else
                {
                    speller = new Speller();
                    // Later requests find this key already cached and skip the rebuild. Each index
                    // row contributes its first column as one word.
                    if (!speller.DictionaryInCache("UltimateSearchIndexFileForSpelling"))
                    {
                        // caches index file used in the search for spell checking
                        DataView indexSource = UltimateSearchOutput1.GetIndexedWords();
                        DataTable indexWords = indexSource.Table;
                        foreach (DataRow row in indexWords.Rows)
                        {
                            string word = Convert.ToString(row[0]);
                            speller.AddWord(word);
                        }
                        speller.CacheDictionary("UltimateSearchIndexFileForSpelling");
                    }
                }

                speller.IgnoreRepeatedWords = true;
                speller.IgnoreWordsInUpperCase = false;
                speller.IgnoreWordsWithNumbers = false;
                // Caps suggestions per misspelled word, so one error adds at most five links.
                speller.MaxSuggestions = 5;

                ArrayList errors = speller.SpellCheck(searchTerms);
                foreach (SpellError error in errors)
                {
                    // Errors of type Unknown, and errors without suggestions, add no link.
                    if (error.Type != SpellError.ErrorType.Unknown & error.Suggestions.Count > 0)
                    {
                        foreach (string suggestion in error.Suggestions)
                        {
                            // Replaces every occurrence of the misspelled word as a whole word.
                            string strReplace = System.Text.RegularExpressions.Regex.Replace(searchTerms, @"\b" + System.Text.RegularExpressions.Regex.Escape(error.MisspelledWord) + @"\b", suggestion);
                            // Terms are URL-encoded in the link and HTML-encoded in its text; the path
                            // is HTML-encoded too.
                            string link = "<a href=\"" + HttpUtility.HtmlAttributeEncode(this.Page.Request.Path) + "?usterms=" + HttpUtility.UrlEncode(strReplace) + "\">" + HttpUtility.HtmlEncode(strReplace) + "</a>";
                            // For "helo world" with suggestion "hello", the link reads "hello
                            // world" and targets <path>?usterms=hello+world. ustype is not carried
                            // into the link.
                            this.lblSuggestions.Text += "<br>" + link;
                        }
                    }
                }
                // Any appended link adds "<br>" to the text, so it can then no longer equal
                // "Suggestions:".
                if (this.lblSuggestions.Text != "Suggestions:")
                {
                    this.lblSuggestions.Visible = true;
                }
            }
        }

        private void Page_Init(object sender, System.EventArgs e)
        {
            InitializeComponent();
        }

        #region Web Form Designer generated code
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
        }

        #endregion
    }
}
