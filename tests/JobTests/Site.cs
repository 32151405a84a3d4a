using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text.RegularExpressions;

// The tests change the site's documents and index, so they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace JobTests
{
    /// <summary>
    /// Requests to the running site, whose address test.sh passes in SITE_URL.
    /// </summary>
    internal static class Site
    {
        public static readonly string Url = Environment.GetEnvironmentVariable("SITE_URL");
        public static readonly string Folder = Environment.GetEnvironmentVariable("SITE_DIR");
        private static readonly HttpClient client = new HttpClient(new HttpClientHandler() { AllowAutoRedirect = false, UseCookies = false });

        public static string Get(string page)
        {
            return Body(client.GetAsync(Url + "/" + page).Result);
        }

        /// <summary>
        /// The page that came back, checked to be a success.
        /// </summary>
        public static string Body(HttpResponseMessage response)
        {
            string body = response.Content.ReadAsStringAsync().Result;
            Xunit.Assert.True(response.IsSuccessStatusCode, response.RequestMessage.RequestUri + ": " + body);
            return body;
        }

        /// <summary>
        /// Posts the page's form back with its hidden fields and the given name/value pairs.
        /// </summary>
        public static HttpResponseMessage PostBack(string page, string html, params string[] fields)
        {
            List<KeyValuePair<string, string>> form = new List<KeyValuePair<string, string>>();
            foreach (Match hidden in Regex.Matches(html, "<input type=\"hidden\" name=\"([^\"]*)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
            {
                form.Add(new KeyValuePair<string, string>(hidden.Groups[1].Value, hidden.Groups[2].Value));
            }
            for (int i = 0; i < fields.Length; i += 2)
            {
                form.Add(new KeyValuePair<string, string>(fields[i], fields[i + 1]));
            }
            return client.PostAsync(Url + "/" + page, new FormUrlEncodedContent(form)).Result;
        }

        /// <summary>
        /// Types the terms into the page's input control, picks the type and clicks its button.
        /// </summary>
        public static HttpResponseMessage Search(string page, string terms, string searchType)
        {
            return PostBack(page, Get(page), "UltimateSearchInput1$SearchTextBox", terms,
                "UltimateSearchInput1$SearchTypeList", searchType, "UltimateSearchInput1$SearchButton", "Search");
        }

        /// <summary>
        /// The address of a redirect, checked to be one.
        /// </summary>
        public static string RedirectOf(HttpResponseMessage response)
        {
            Xunit.Assert.Equal(System.Net.HttpStatusCode.Found, response.StatusCode);
            return response.Headers.Location.OriginalString;
        }

        /// <summary>
        /// Dates the four documents about rice so that the newest-first order differs from the
        /// best-score-first order (Fried Rice has the best score and becomes the oldest), then
        /// has the site index them again.
        /// </summary>
        public static void DateRiceDocuments()
        {
            System.IO.File.SetLastWriteTime(Folder + "/Cookbook/Entree/FriedRice.htm", new DateTime(2020, 1, 1));
            System.IO.File.SetLastWriteTime(Folder + "/Cookbook/Dessert/RicePudding.htm", new DateTime(2024, 1, 1));
            System.IO.File.SetLastWriteTime(Folder + "/Cookbook/Soup/ChickenRiceSoup.htm", new DateTime(2024, 1, 1));
            System.IO.File.SetLastWriteTime(Folder + "/Cookbook/Salad/RiceSalad.htm", new DateTime(2024, 1, 1));
            Get("DefaultSearch.aspx?usadmin=reindex");
        }

        /// <summary>
        /// The titles of the output control's results, in their order.
        /// </summary>
        public static List<string> Titles(string html)
        {
            List<string> titles = new List<string>();
            foreach (Match result in Regex.Matches(html, "<li><a href=\"([^\"]*)\">([^<]*)</a>"))
            {
                titles.Add(result.Groups[2].Value);
            }
            return titles;
        }
    }
}
