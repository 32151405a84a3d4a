// Stand-in for the spelling controls library: the spell checker and its errors.
using System;
using System.Collections;
using System.IO;
using System.Text.RegularExpressions;

namespace Karamasoft.WebControls.UltimateSpell
{
    /// <summary>
    /// Checks text against a dictionary read from a word-per-line file or built with AddWord,
    /// and suggests the nearest dictionary words for each word it does not hold.
    /// </summary>
    public class Speller
    {
        private static readonly Hashtable cache = Hashtable.Synchronized(new Hashtable());

        private Hashtable dictionary = new Hashtable();
        private bool ignoreRepeatedWords;
        private bool ignoreWordsInUpperCase;
        private bool ignoreWordsWithNumbers;
        private int maxSuggestions = 10;

        public Speller()
        {
        }

        public Speller(string dictionaryFile)
        {
            foreach (string line in File.ReadAllLines(dictionaryFile))
            {
                AddWord(line);
            }
        }

        public bool IgnoreRepeatedWords
        {
            get { return ignoreRepeatedWords; }
            set { ignoreRepeatedWords = value; }
        }

        public bool IgnoreWordsInUpperCase
        {
            get { return ignoreWordsInUpperCase; }
            set { ignoreWordsInUpperCase = value; }
        }

        public bool IgnoreWordsWithNumbers
        {
            get { return ignoreWordsWithNumbers; }
            set { ignoreWordsWithNumbers = value; }
        }

        public int MaxSuggestions
        {
            get { return maxSuggestions; }
            set { maxSuggestions = value; }
        }

        public void AddWord(string word)
        {
            word = word.Trim().ToLowerInvariant();
            if (word != "")
            {
                dictionary[word] = true;
            }
        }

        /// <summary>
        /// Keeps this dictionary under the name for later spellers.
        /// </summary>
        public void CacheDictionary(string name)
        {
            cache[name] = dictionary;
        }

        /// <summary>
        /// True when a dictionary is cached under the name; this speller then uses it.
        /// </summary>
        public bool DictionaryInCache(string name)
        {
            Hashtable cached = (Hashtable)cache[name];
            if (cached == null)
            {
                return false;
            }
            dictionary = cached;
            return true;
        }

        internal static void ClearCache()
        {
            cache.Clear();
        }

        public ArrayList SpellCheck(string text)
        {
            ArrayList errors = new ArrayList();
            string previous = null;
            foreach (Match match in Regex.Matches(text, @"\w+"))
            {
                string word = match.Value;
                string lower = word.ToLowerInvariant();
                if (!ignoreRepeatedWords && lower == previous)
                {
                    errors.Add(new SpellError(word, SpellError.ErrorType.RepeatedWord, new ArrayList()));
                }
                else if (!(ignoreWordsInUpperCase && word == word.ToUpperInvariant() && word != lower)
                    && !(ignoreWordsWithNumbers && Regex.IsMatch(word, @"\d"))
                    && !dictionary.ContainsKey(lower))
                {
                    errors.Add(new SpellError(word, SpellError.ErrorType.Misspelled, Suggest(lower)));
                }
                previous = lower;
            }
            return errors;
        }

        /// <summary>
        /// Dictionary words at most two edits away, nearest first, then in alphabetical order.
        /// </summary>
        private ArrayList Suggest(string word)
        {
            SortedList nearest = new SortedList(StringComparer.Ordinal);
            foreach (string candidate in dictionary.Keys)
            {
                int distance = Distance(word, candidate);
                if (distance <= 2)
                {
                    nearest.Add(distance + " " + candidate, candidate);
                }
            }
            ArrayList suggestions = new ArrayList();
            for (int i = 0; i < nearest.Count && i < maxSuggestions; i++)
            {
                suggestions.Add(nearest.GetByIndex(i));
            }
            return suggestions;
        }

        private static int Distance(string a, string b)
        {
            int[,] d = new int[a.Length + 1, b.Length + 1];
            for (int i = 0; i <= a.Length; i++)
            {
                d[i, 0] = i;
            }
            for (int j = 0; j <= b.Length; j++)
            {
                d[0, j] = j;
            }
            for (int i = 1; i <= a.Length; i++)
            {
                for (int j = 1; j <= b.Length; j++)
                {
                    int cost = a[i - 1] == b[j - 1] ? 0 : 1;
                    d[i, j] = Math.Min(Math.Min(d[i - 1, j] + 1, d[i, j - 1] + 1), d[i - 1, j - 1] + cost);
                }
            }
            return d[a.Length, b.Length];
        }
    }

    public class SpellError
    {
        public enum ErrorType
        {
            Unknown,
            Misspelled,
            RepeatedWord
        }

        private string misspelledWord;
        private ErrorType type;
        private ArrayList suggestions;

        public SpellError(string misspelledWord, ErrorType type, ArrayList suggestions)
        {
            this.misspelledWord = misspelledWord;
            this.type = type;
            this.suggestions = suggestions;
        }

        public string MisspelledWord
        {
            get { return misspelledWord; }
        }

        public ErrorType Type
        {
            get { return type; }
        }

        public ArrayList Suggestions
        {
            get { return suggestions; }
        }
    }
}
