/*
 * Each test requests pages of the sample site through the Site helper and checks the HTML that
 * comes back. Most tests take two steps: a search or postback whose redirect address is checked,
 * then a GET of that address whose result titles, table cells or list items are counted. Each
 * PostBack gets the HTML of an earlier response along with the form fields to send, and some tests
 * build each postback on the previous one's body. The expected counts rest on the indexed cookbook
 * pages: four of them hold the word rice, and fifteen pages are indexed in all.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace JobTests
{
    public class PageTests
    {
        /// <summary>
        /// The four rice documents in the order DefaultSearch.aspx lists them for rice with ustype
        /// 0; the Events test compares this order with its own newest-first one.
        /// </summary>
        private static readonly string[] riceTitles = new string[] { "Fried Rice", "Rice Pudding", "Chicken Rice Soup", "Rice Salad" };

        [Fact]
        public void StockPagesSearchAndListTheResults()
        {
            // Each sample page must redirect a search for rice with type 1 back to itself, with
            // usterms and ustype in the query, and the redirect address must then list all four
            // rice documents.
            string[] pages = new string[] { "AdvancedOperators.aspx", "CustomStyle.aspx", "DefaultSpell.aspx", "HeaderFooter.aspx", "LoadDocuments.aspx",
                "MobileDevices.aspx", "ResultCounters.aspx", "SearchDocuments.aspx", "SearchTime.aspx", "watermarkText.aspx" };
            foreach (string page in pages)
            {
                string location = Site.RedirectOf(Site.Search(page, "rice", "1"));
                Assert.EndsWith("/" + page + "?usterms=rice&ustype=1", location);
                Assert.Equal(4, Site.Titles(Site.Get(page + "?usterms=rice&ustype=1")).Count);
            }
        }

        [Fact]
        public void AdvancedButtonsPresetsTheTypeFromTheQuery()
        {
            // A ustype of 2 in the query must mark the option whose value is 2 as selected.
            Assert.Contains("<option selected=\"selected\" value=\"2\">", Site.Get("AdvancedButtons.aspx?ustype=2"));
            // Otherwise no item is marked, so the list shows its first item, all words.
            Assert.DoesNotContain("selected=\"selected\"", Site.Get("AdvancedButtons.aspx?ustype="));
            Assert.DoesNotContain("selected=\"selected\"", Site.Get("AdvancedButtons.aspx"));
        }

        [Fact]
        public void CustomInputRedirectsWithItsOwnControlsAndIgnoresAnEmptyBox()
        {
            string page = Site.Get("CustomInput.aspx");
            // The page has its own text box, list and image button; the ibSearch.x and ibSearch.y
            // fields are the click coordinates a browser posts for an image button, and they make
            // this postback count as its click.
            HttpResponseMessage response = Site.PostBack("CustomInput.aspx", page, "txtSearchTerms", "rice", "ddlSearchType", "1", "ibSearch.x", "3", "ibSearch.y", "4");
            Assert.EndsWith("/CustomInput.aspx?usterms=rice&ustype=1", Site.RedirectOf(response));
            Assert.Equal(4, Site.Titles(Site.Get("CustomInput.aspx?usterms=rice&ustype=1")).Count);

            // With an empty box, the same postback must give a page with no result titles.
            response = Site.PostBack("CustomInput.aspx", page, "txtSearchTerms", "", "ddlSearchType", "1", "ibSearch.x", "3", "ibSearch.y", "4");
            Assert.Empty(Site.Titles(Site.Body(response)));
        }

        [Fact]
        public void CustomOutputBindsItsGridWithTheTypeOrTheDefault()
        {
            // The plus in rice+water stands for a space, giving the two terms rice and water; the
            // second request has no ustype, so the page uses its default type.
            string anyWord = Site.Get("CustomOutput.aspx?usterms=rice+water&ustype=1");
            string allWords = Site.Get("CustomOutput.aspx?usterms=rice+water");
            // The grid rows are counted by their URL cells: 10 with ustype 1 and only 2 with the
            // default type, one of which is Chicken Rice Soup.
            Assert.Equal(10, Regex.Matches(anyWord, "<td>http://").Count);
            Assert.Equal(2, Regex.Matches(allWords, "<td>http://").Count);
            Assert.Contains("<td>Chicken Rice Soup</td>", allWords);
            // Titles finds no entries on this page, because the results appear only in the grid.
            Assert.Empty(Site.Titles(anyWord));
        }

        [Fact]
        public void CustomSearchChecksTheTermsBeforeItRedirects()
        {
            // Blank terms and more than three words are refused with a message. In "rice, water
            // and beef" the comma is not a word, so the count is 4. Valid terms are trimmed, and
            // their inner space is encoded as + in the redirect.
            Assert.Contains("Please enter search terms.", Site.Body(Site.Search("CustomSearch.aspx", "   ", "0")));
            Assert.Contains("You entered 4 words. Please enter 3 words at most.", Site.Body(Site.Search("CustomSearch.aspx", "rice, water and beef", "0")));
            Assert.EndsWith("/CustomSearch.aspx?usterms=rice+water&ustype=2", Site.RedirectOf(Site.Search("CustomSearch.aspx", " rice water ", "2")));
        }

        [Fact]
        public void CustomSpellLinksTheCorrectedTermsOnTheFirstPageOnly()
        {
            // The word ryce is unknown, so the page links the corrected phrase "rice soup" to the
            // same page with those terms.
            string page = Site.Get("CustomSpell.aspx?usterms=ryce+soup");
            Assert.Contains("Suggestions:<br><a href=\"", page);
            Assert.Contains("/CustomSpell.aspx?usterms=rice+soup\">rice soup</a>", page);
            // The path here carries an encoded quote; the link must keep that path and show the
            // quote as &quot; inside the href.
            Assert.Contains("/CustomSpell.aspx/a&quot;b?usterms=rice+soup\">", Site.Get("CustomSpell.aspx/a%22b?usterms=ryce+soup"));
            // No suggestion appears on a later result page (uspage=1), or when every term is
            // already spelled right.
            Assert.DoesNotContain("Suggestions:", Site.Get("CustomSpell.aspx?usterms=ryce+soup&uspage=1"));
            Assert.DoesNotContain("Suggestions:", Site.Get("CustomSpell.aspx?usterms=rice+soup"));
        }

        [Fact]
        public void EventsSearchForRiceInsteadOfWaterNewestFirst()
        {
            // The rice documents must have their dates set before Events.aspx can list them newest
            // first.
            Site.DateRiceDocuments();
            string page = Site.Get("Events.aspx?usterms=water&ustype=0");
            // The page's handlers search for rice in place of water, and the input box then shows
            // rice.
            Assert.Contains("value=\"rice\" name=\"UltimateSearchInput1$SearchTextBox\"", page);
            Assert.Equal(new List<string>(new string[] { "Rice Pudding", "Chicken Rice Soup", "Rice Salad", "Fried Rice" }), Site.Titles(page));
            // The default search page still gives the riceTitles order after the dates change, so
            // the date order comes from Events.aspx alone.
            Assert.Equal(new List<string>(riceTitles), Site.Titles(Site.Get("DefaultSearch.aspx?usterms=rice&ustype=0")));
        }

        [Fact]
        public void FilterResultsCarriesTheCategoriesAndKeepsOnlyTheirResults()
        {
            string page = Site.Get("FilterResults.aspx");
            // Categories 0 (Soup) and 2 (Sauce) are ticked; the redirect must carry their indexes
            // as uscat=0,2.
            HttpResponseMessage response = Site.PostBack("FilterResults.aspx", page, "UltimateSearchInput1$SearchTextBox", "water",
                "UltimateSearchInput1$SearchTypeList", "0", "cblCategory$0", "Soup", "cblCategory$2", "Sauce", "UltimateSearchInput1$SearchButton", "Search");
            string location = Site.RedirectOf(response);
            Assert.EndsWith("/FilterResults.aspx?usterms=water&ustype=0&uscat=0,2", location);

            string results = Site.Get("FilterResults.aspx?usterms=water&ustype=0&uscat=0,2");
            // Loading the redirect address must tick the same two boxes in that order, and keep
            // only the four water results whose addresses lie under /Cookbook/Soup/ or
            // /Cookbook/Sauce/.
            MatchCollection ticked = Regex.Matches(results, "id=\"(cblCategory_\\d)\" type=\"checkbox\" name=\"[^\"]*\" checked=\"checked\"");
            Assert.Equal(2, ticked.Count);
            Assert.Equal("cblCategory_0", ticked[0].Groups[1].Value);
            Assert.Equal("cblCategory_2", ticked[1].Groups[1].Value);
            MatchCollection addresses = Regex.Matches(results, "<li><a href=\"([^\"]*)\">");
            Assert.Equal(4, addresses.Count);
            foreach (Match address in addresses)
            {
                Assert.Matches("/Cookbook/(Soup|Sauce)/", address.Groups[1].Value);
            }
        }

        [Fact]
        public void FramesShowTheSearchOfOneFrameInTheOther()
        {
            // The frameset names its frames search and main. The search frame's form targets main,
            // its search redirects to MainFrame.aspx, and that page lists the four rice documents.
            string frames = Site.Get("Frames.aspx");
            Assert.Contains("<frame name=\"search\" src=\"HorizontalFrame.aspx\">", frames);
            Assert.Contains("<frame name=\"main\" src=\"MainFrame.aspx\">", frames);
            Assert.Contains("target=\"main\"", Site.Get("HorizontalFrame.aspx"));
            string location = Site.RedirectOf(Site.Search("HorizontalFrame.aspx", "rice", "0"));
            Assert.EndsWith("/MainFrame.aspx?usterms=rice&ustype=0", location);
            Assert.Equal(4, Site.Titles(Site.Get("MainFrame.aspx?usterms=rice&ustype=0")).Count);
        }

        [Fact]
        public void IndexedPagesListsTheDocumentsAndTheWords()
        {
            string page = Site.Get("IndexedPages.aspx");
            // Each button posts back and binds a table. The pages button gives 15 URL cells, each
            // next to its title, as the Beef Stew row shows; the words button gives each word with
            // the number of pages that hold it, 4 for rice.
            string pages = Site.Body(Site.PostBack("IndexedPages.aspx", page, "btnPages", "Indexed pages"));
            Assert.Equal(15, Regex.Matches(pages, "<td style=\"word-break:break-all;\">http://").Count);
            Assert.Contains("/Cookbook/Entree/BeefStew.htm</td><td style=\"word-break:break-all;\">Beef Stew</td>", pages);

            string words = Site.Body(Site.PostBack("IndexedPages.aspx", page, "btnWords", "Indexed words"));
            Assert.Contains("<td style=\"word-break:break-all;\">rice</td><td style=\"word-break:break-all;\">4</td>", words);
        }

        [Fact]
        public void SuggestBoxListsSetThePageCountsAndTheMostSuggestions()
        {
            string page = Site.Get("suggestBox.aspx");
            // The prefix t is typed. ddlPageCount sets whether page counts are shown and
            // ddlMaxCount how many words are listed; with counts on, an item reads word (pages),
            // for example tomato (2).
            string counted = Site.Body(Site.PostBack("suggestBox.aspx", page, "UltimateSearchInput1$SearchTextBox", "t", "ddlPageCount", "True", "ddlMaxCount", "10"));
            Assert.Contains("<li>tomato (2)</li>", counted);
            Assert.True(Regex.Matches(counted, "<li>t\\w* \\(\\d+\\)</li>").Count > 2);

            // This postback is built on the previous response's HTML, so the form state carries
            // over from one step to the next.
            string uncounted = Site.Body(Site.PostBack("suggestBox.aspx", counted, "UltimateSearchInput1$SearchTextBox", "t", "ddlPageCount", "False", "ddlMaxCount", "10"));
            Assert.Contains("<li>tomato</li>", uncounted);
            // Only the suggestion list is searched for a parenthesis, because the rest of the page
            // may hold one.
            Assert.DoesNotContain("(", Regex.Match(uncounted, "<ul class=\"usSuggest\">.*?</ul>").Value);

            // With a maximum of 2, exactly two words starting with t must be listed.
            string two = Site.Body(Site.PostBack("suggestBox.aspx", uncounted, "UltimateSearchInput1$SearchTextBox", "t", "ddlPageCount", "False", "ddlMaxCount", "2"));
            Assert.Equal(2, Regex.Matches(two, "<li>t\\w*</li>").Count);
        }

        [Fact]
        public void SamplesPageLinksEverySampleAndEachOpens()
        {
            // The samples page must link 22 pages by bare .aspx names. Each linked page is fetched
            // with no check on its content, so only an exception from Get can fail this loop.
            string samples = Site.Get("advancedSearch.aspx");
            MatchCollection links = Regex.Matches(samples, "<a href=\"(\\w+\\.aspx)\">");
            Assert.Equal(22, links.Count);
            foreach (Match link in links)
            {
                Site.Get(link.Groups[1].Value);
            }
        }
    }
}
