/*
 * Checks each image source against web sites served by a local Python process. The websites
 * fixture starts that process once for the test class and routes every WebRequest through it. Each
 * test fixes all options with Choose, opens a cover and picks a word that has photos. It then
 * calls the private grab method or tick handler directly and judges the result by decoding the
 * returned picture or by counting drawn pixels.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using Xunit;
using static RandomWebScreensaver.Tests.screensavertests;

namespace RandomWebScreensaver.Tests
{
    //Starts the stand-in for the image sites (stubs/websites.py) and makes it the proxy of every request
    public class websites : IDisposable
    {
        Process stub;

        public websites()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Climbs from the test binaries' folder through parent folders until it finds one
            // holding the stubs folder.
            while (!Directory.Exists(Path.Combine(dir, "stubs"))) { dir = Path.GetDirectoryName(dir); }
            stub = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(dir, "stubs", "websites.py") + "\" 0") { UseShellExecute = false, RedirectStandardOutput = true });
            // The script must print its listening port as its first output line, or int.Parse
            // throws. That port then proxies every later WebClient request.
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", int.Parse(stub.StandardOutput.ReadLine()));
        }

        public void Dispose()
        {
            // Runs once after all tests of the class, because xUnit shares one fixture instance
            // among them.
            stub.Kill();
        }
    }

    public class sourcetests : IClassFixture<websites>
    {
        //A screen cover whose search words are one word that has photos
        static screensaver ShownWithWord(out string word)
        {
            screensaver ss = Shown();
            word = null;
            // A word counts as having photos when its search page lacks the text >0<. The first
            // such word is kept, and if none qualifies, word stays null.
            foreach (string w in (string[])Get(ss, "lines"))
            {
                if (!new WebClient().DownloadString("http://images.google.com/images?q=" + w + "&safe=off").Contains(">0<")) { word = w; break; }
            }
            // Narrowing lines to that one word makes every later search use it.
            Set(ss, "lines", new[] { word });
            return ss;
        }

        static Image Picture(string url)
        {
            return Image.FromStream(new MemoryStream(new WebClient().DownloadData(url)));
        }

        /// <summary>
        /// Sets every option a grab method or tick might read, so results don't depend on earlier
        /// tests; nothing is written to disk.
        /// </summary>
        static void Choose(string engine, string fsource, bool fthumbnails)
        {
            savedsettings.Default.engine = engine;
            savedsettings.Default.fsource = fsource;
            savedsettings.Default.fthumbnails = fthumbnails;
            savedsettings.Default.gsafeimages = false;
            savedsettings.Default.gmultiword = false;
            savedsettings.Default.fmultiword = false;
            savedsettings.Default.backcolor = Color.Black;
            savedsettings.Default.refreshtime = 60;
        }

        [Theory]
        [InlineData("googleimages", "search", "googleGrab", true)]
        [InlineData("flickr", "search", "flickrGrab", true)]
        [InlineData("flickr", "7days", "flickrGrab", false)]
        [InlineData("flickr", "recent", "flickrGrab", false)]
        [InlineData("livejournal", "search", "ljGrab", false)]
        [InlineData("wikipedia", "search", "wikipediaGrab", false)]
        [InlineData("photobucket", "search", "photobucketGrab", false)]
        public void SourceGivesFullSizePicture(string engine, string fsource, string grab, bool searched)
        {
            Choose(engine, fsource, false);
            string word;
            screensaver ss = ShownWithWord(out word);
            string url = (string)Call(ss, grab);
            ss.Close();

            Image picture = Picture(url);
            // A longest side over 100 pixels marks a full-size picture, as opposed to the
            // thumbnails checked in the next test.
            Assert.True(Math.Max(picture.Width, picture.Height) > 100);
            // For searched sources the word must be a whole piece of the file name: river_123.jpg
            // splits into river and 123.
            if (searched) { Assert.Contains(word, Path.GetFileNameWithoutExtension(url).Split('_', '-')); }
        }

        [Fact]
        public void FlickrKeepsThumbnailsWhenChosen()
        {
            Choose("flickr", "recent", true);
            screensaver ss = Shown();
            string url = (string)Call(ss, "flickrGrab");
            ss.Close();

            // With thumbnails kept, the address ends in _s.jpg or _t.jpg and the decoded picture
            // fits within 100 pixels.
            Assert.Matches("_[st]\\.jpg$", url);
            Image picture = Picture(url);
            Assert.True(Math.Max(picture.Width, picture.Height) <= 100);
        }

        //Pixels of the window's screen that are not its back colour
        static int Drawn(screensaver ss)
        {
            int n = 0;
            using (Bitmap shot = new Bitmap(ss.Width, ss.Height))
            {
                // Copies what is on screen inside the window's rectangle, so anything shown over
                // the window is counted as well.
                using (Graphics g = Graphics.FromImage(shot)) { g.CopyFromScreen(ss.Location, Point.Empty, ss.Size); }
                for (int x = 0; x < shot.Width; x++)
                {
                    for (int y = 0; y < shot.Height; y++)
                    {
                        if (shot.GetPixel(x, y).ToArgb() != ss.BackColor.ToArgb()) { n++; }
                    }
                }
            }
            return n;
        }

        [Fact]
        public void TickDrawsPictureAndNothingForWordWithoutPhoto()
        {
            Choose("googleimages", "search", false);
            string word;
            screensaver ss = ShownWithWord(out word);
            Set(ss, "lines", new[] { "nosuchword" });
            // A word without photos makes both grab methods return an empty string, and a tick
            // then leaves every pixel in the back colour.
            Assert.Equal("", Call(ss, "googleGrab"));
            Assert.Equal("", Call(ss, "flickrGrab"));
            Call(ss, "tmrAddImg_Tick", ss, EventArgs.Empty);
            Assert.Equal(0, Drawn(ss));

            Set(ss, "lines", new[] { word });
            Call(ss, "tmrAddImg_Tick", ss, EventArgs.Empty);
            Assert.NotEqual(0, Drawn(ss));
            ss.Close();
        }
    }
}
