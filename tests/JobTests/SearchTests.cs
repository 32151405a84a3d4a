using System;
using System.Collections.Generic;
using System.Net.Http;
using Xunit;

namespace JobTests
{
    public class SearchTests
    {
        [Fact]
        public void DefaultSearchRedirectsWithTheTermsAndListsTheMatches()
        {
            string location = Site.RedirectOf(Site.Search("DefaultSearch.aspx", "tomato", "0"));
            Assert.EndsWith("/DefaultSearch.aspx?usterms=tomato&ustype=0", location);

            string results = Site.Get("DefaultSearch.aspx?usterms=tomato&ustype=0");
            Assert.Equal(new List<string>(new string[] { "Tomato Sauce", "Tomato Soup" }), Site.Titles(results));
            Assert.Contains("<a href=\"" + Site.Url + "/Cookbook/Soup/TomatoSoup.htm\">Tomato Soup</a>", results);
        }

        [Fact]
        public void DefaultSearchSaysWhenNothingIsFound()
        {
            string results = Site.Get("DefaultSearch.aspx?usterms=marzipan&ustype=0");
            Assert.Empty(Site.Titles(results));
            Assert.Contains("No documents found for <b>marzipan</b>.", results);
        }

        [Fact]
        public void DefaultSearchShowsAPageOfResultsAtATime()
        {
            string first = Site.Get("DefaultSearch.aspx?usterms=water&ustype=0");
            Assert.Equal(5, Site.Titles(first).Count);
            // The pager link's ampersands are HTML-encoded as &amp; in the page, and uspage counts
            // from zero, so the link labelled 2 points at uspage=1.
            Assert.Contains("usterms=water&amp;ustype=0&amp;uspage=1\">2</a>", first);

            // The water search is expected to match eight documents, five on the first page and
            // three here.
            List<string> second = Site.Titles(Site.Get("DefaultSearch.aspx?usterms=water&ustype=0&uspage=1"));
            Assert.Equal(3, second.Count);
            // The first title on the second page must not be any title from the first page, so the
            // pages do not overlap.
            Assert.DoesNotContain(second[0], Site.Titles(first));
        }

        [Fact]
        public void SearchTypesMatchAllWordsAnyWordOrThePhrase()
        {
            // With ustype 0 every word is needed, so potato and beef match only Beef Stew.
            Assert.Equal(new List<string>(new string[] { "Beef Stew" }), Site.Titles(Site.Get("DefaultSearch.aspx?usterms=potato+beef&ustype=0")));
            // With ustype 2 the words must appear as a phrase: potato beef matches nothing, while
            // beef stew matches.
            Assert.Empty(Site.Titles(Site.Get("DefaultSearch.aspx?usterms=potato+beef&ustype=2")));
            Assert.Equal(new List<string>(new string[] { "Beef Stew" }), Site.Titles(Site.Get("DefaultSearch.aspx?usterms=beef+stew&ustype=2")));
            // With ustype 1 any word is enough, so tomato or beef gives three titles.
            Assert.Equal(3, Site.Titles(Site.Get("DefaultSearch.aspx?usterms=tomato+beef&ustype=1")).Count);
        }

        [Fact]
        public void ServerApiBindsTheResultsNewestFirstThenByScoreThenByTitle()
        {
            // The expected order asserted below depends on the dates set here.
            Site.DateRiceDocuments();
            string page = Site.Get("ServerAPI.aspx");
            // The form fetched by the previous GET is posted back with the search box and button
            // values added.
            HttpResponseMessage response = Site.PostBack("ServerAPI.aspx", page, "txtSearchTerms", "rice", "btnSearch", "Search");
            string grid = Site.Body(response);
            List<string> titles = new List<string>();
            // Only the first cell of each row is captured; the header row's first cell reads
            // title, so it leads the expected list.
            foreach (System.Text.RegularExpressions.Match row in System.Text.RegularExpressions.Regex.Matches(grid, "<tr>\\s*<td>([^<]*)</td>"))
            {
                titles.Add(row.Groups[1].Value);
            }
            Assert.Equal(new List<string>(new string[] { "title", "Rice Pudding", "Chicken Rice Soup", "Rice Salad", "Fried Rice" }), titles);
        }
    }
}
