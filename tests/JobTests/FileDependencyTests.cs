using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace JobTests
{
    public class FileDependencyTests
    {
        /// <summary>
        /// Polls the site until a search for the word finds the given number of documents.
        /// </summary>
        private static bool Finds(string word, int count, string documentToWrite)
        {
            DateTime until = DateTime.Now.AddSeconds(90);
            while (DateTime.Now < until)
            {
                // Written again each round, since the program may not be watching yet.
                if (documentToWrite != null)
                {
                    File.WriteAllText(documentToWrite, "<html><head><title>Quokka Pie</title></head><body><p>Fill the crust with " + word + " jam.</p></body></html>");
                }
                if (Site.Titles(Site.Get("DefaultSearch.aspx?usterms=" + word)).Count == count)
                {
                    return true;
                }
                Thread.Sleep(2000);
            }
            return false;
        }

        [Fact]
        public void FileDependencyAppHasTheSiteIndexANewDocument()
        {
            string document = Site.Folder + "/Cookbook/Dessert/QuokkaPie.htm";
            Assert.Empty(Site.Titles(Site.Get("DefaultSearch.aspx?usterms=quokkaberry")));
            Process app = Process.Start(new ProcessStartInfo(Site.Folder + "/../002_FileDependencyApp/start.sh"));
            try
            {
                Assert.True(Finds("quokkaberry", 1, document), "the new document was not indexed");
                File.Delete(document);
                Assert.True(Finds("quokkaberry", 0, null), "the removed document stayed in the index");
            }
            finally
            {
                app.Kill(true);
                File.Delete(document);
            }
        }
    }
}
