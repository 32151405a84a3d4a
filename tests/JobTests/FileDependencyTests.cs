using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace JobTests
{
    public class FileDependencyTests
    {
        private static int browsers;

        private static void CountBrowser(object sender, DataReceivedEventArgs e)
        {
            if (e.Data != null && e.Data.StartsWith("browser:"))
            {
                Interlocked.Increment(ref browsers);
            }
        }

        /// <summary>
        /// The browsers opened, counted once none has opened for three seconds.
        /// </summary>
        private static int Quiet()
        {
            int seen;
            do
            {
                seen = browsers;
                Thread.Sleep(3000);
            }
            while (seen != browsers);
            return seen;
        }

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
            string burst = Site.Folder + "/burst";
            Assert.Empty(Site.Titles(Site.Get("DefaultSearch.aspx?usterms=quokkaberry")));
            ProcessStartInfo start = new ProcessStartInfo(Site.Folder + "/../002_FileDependencyApp/start.sh");
            start.RedirectStandardOutput = true;
            Process app = Process.Start(start);
            app.OutputDataReceived += new DataReceivedEventHandler(CountBrowser);
            app.BeginOutputReadLine();
            try
            {
                Assert.True(Finds("quokkaberry", 1, document), "the new document was not indexed");
                File.Delete(document);
                Assert.True(Finds("quokkaberry", 0, null), "the removed document stayed in the index");

                // After a burst of changes the handlers are attached once, so changing a file opens a
                // browser for each of its one or two watcher events and no more.
                Directory.CreateDirectory(burst);
                for (int i = 0; i < 200; i++)
                {
                    File.WriteAllText(burst + "/" + i + ".txt", "x");
                    Thread.Sleep(10);
                }
                int before = Quiet();
                File.WriteAllText(burst + "/0.txt", "y");
                Assert.InRange(Quiet() - before, 1, 2);
            }
            finally
            {
                app.Kill(true);
                File.Delete(document);
                if (Directory.Exists(burst))
                {
                    Directory.Delete(burst, true);
                }
            }
        }
    }
}
