// Stand-in for the search controls library: the index of the site's documents.
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using System.Web;

namespace Karamasoft.WebControls.UltimateSearch
{
    /// <summary>
    /// Every .htm/.html file under the site's folder, with its address, title, words and
    /// last-modified time. Built on first use and kept for the application's life.
    /// </summary>
    internal class SearchIndex
    {
        private static SearchIndex current;
        private static readonly object sync = new object();

        private readonly ArrayList documents = new ArrayList();
        private readonly SortedList pageCounts = new SortedList(StringComparer.Ordinal);

        private class Document
        {
            public string Url;
            public string Title;
            public DateTime LastModified;
            public string[] Words;
        }

        public static SearchIndex Current
        {
            get
            {
                lock (sync)
                {
                    if (current == null)
                    {
                        current = new SearchIndex(HttpContext.Current.Request);
                    }
                    return current;
                }
            }
        }

        /// <summary>
        /// Reads the site's documents again, so added, changed and removed files are seen.
        /// </summary>
        public static void Rebuild()
        {
            lock (sync)
            {
                current = null;
            }
            Karamasoft.WebControls.UltimateSpell.Speller.ClearCache();
        }

        private SearchIndex(HttpRequest request)
        {
            string root = HttpRuntime.AppDomainAppPath;
            string baseUrl = request.Url.GetLeftPart(UriPartial.Authority) + request.ApplicationPath.TrimEnd('/') + "/";
            foreach (string file in Directory.GetFiles(root, "*", SearchOption.AllDirectories))
            {
                string extension = Path.GetExtension(file).ToLowerInvariant();
                if (extension != ".htm" && extension != ".html")
                {
                    continue;
                }
                string html = File.ReadAllText(file);
                Document document = new Document();
                document.Url = baseUrl + file.Substring(root.Length).TrimStart('/', '\\').Replace('\\', '/');
                Match title = Regex.Match(html, @"<title[^>]*>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                document.Title = title.Success ? HttpUtility.HtmlDecode(title.Groups[1].Value).Trim() : Path.GetFileName(file);
                document.LastModified = File.GetLastWriteTime(file);
                document.Words = SplitWords(HttpUtility.HtmlDecode(Regex.Replace(html, "<[^>]*>", " ")));
                documents.Add(document);

                Hashtable seen = new Hashtable();
                foreach (string word in document.Words)
                {
                    if (!seen.ContainsKey(word))
                    {
                        seen[word] = true;
                        pageCounts[word] = pageCounts.ContainsKey(word) ? (int)pageCounts[word] + 1 : 1;
                    }
                }
            }
        }

        public static string[] SplitWords(string text)
        {
            MatchCollection matches = Regex.Matches(text.ToLowerInvariant(), @"\w+");
            string[] words = new string[matches.Count];
            for (int i = 0; i < matches.Count; i++)
            {
                words[i] = matches[i].Value;
            }
            return words;
        }

        /// <summary>
        /// The documents that match the terms, best score first. The score counts how often the
        /// terms (or, for an exact phrase, the whole phrase) stand in the document. With
        /// categories, only documents whose address starts with one of them are kept.
        /// </summary>
        public DataView Find(string searchTerms, SearchType searchType, string categories)
        {
            DataTable table = new DataTable("SearchResults");
            table.Columns.Add("title", typeof(string));
            table.Columns.Add("url", typeof(string));
            table.Columns.Add("lastModified", typeof(DateTime));
            table.Columns.Add("score", typeof(int));

            string[] terms = SplitWords(searchTerms == null ? "" : searchTerms);
            string[] prefixes = categories == null || categories == "" ? new string[0] : categories.Split(',');
            foreach (Document document in documents)
            {
                int score = terms.Length == 0 ? 0 : Score(document.Words, terms, searchType);
                if (score > 0 && InCategory(document.Url, prefixes))
                {
                    table.Rows.Add(new object[] { document.Title, document.Url, document.LastModified, score });
                }
            }
            return new DataView(table, "", "score DESC, title ASC", DataViewRowState.CurrentRows);
        }

        private static int Score(string[] words, string[] terms, SearchType searchType)
        {
            if (searchType == SearchType.ExactPhrase)
            {
                int phrases = 0;
                for (int i = 0; i + terms.Length <= words.Length; i++)
                {
                    int j = 0;
                    while (j < terms.Length && words[i + j] == terms[j])
                    {
                        j++;
                    }
                    if (j == terms.Length)
                    {
                        phrases++;
                    }
                }
                return phrases;
            }

            int score = 0;
            foreach (string term in terms)
            {
                int count = 0;
                foreach (string word in words)
                {
                    if (word == term)
                    {
                        count++;
                    }
                }
                if (count == 0 && searchType == SearchType.AllWords)
                {
                    return 0;
                }
                score += count;
            }
            return score;
        }

        private static bool InCategory(string url, string[] prefixes)
        {
            if (prefixes.Length == 0)
            {
                return true;
            }
            foreach (string prefix in prefixes)
            {
                if (url.StartsWith(prefix.Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        public DataView GetIndexedPages()
        {
            DataTable table = new DataTable("IndexedPages");
            table.Columns.Add("url", typeof(string));
            table.Columns.Add("title", typeof(string));
            foreach (Document document in documents)
            {
                table.Rows.Add(new object[] { document.Url, document.Title });
            }
            return new DataView(table, "", "url ASC", DataViewRowState.CurrentRows);
        }

        public DataView GetIndexedWords()
        {
            DataTable table = new DataTable("IndexedWords");
            table.Columns.Add("word", typeof(string));
            table.Columns.Add("pageCount", typeof(int));
            foreach (DictionaryEntry entry in pageCounts)
            {
                table.Rows.Add(new object[] { entry.Key, entry.Value });
            }
            return table.DefaultView;
        }
    }
}
