/*
 * Runs a full-screen saver form that, on each timer tick, chooses an image URL by scraping a web
 * page for the configured engine, downloads that image and draws it at a random spot on the form.
 * The Load handler sizes the form to one screen, sets the tick interval from the saved settings
 * and reads the embedded word list into the lines field. The grab methods read lines and the saved
 * settings and return a URL, or an empty string when scraping fails. The tick handler draws the
 * image, and any key, click or mouse movement closes the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Reflection;


namespace RandomWebScreensaver
{
    public partial class screensaver : Form
    {
        /// <summary>
        /// Index into Screen.AllScreens that chooses which monitor this form covers; it stays 0
        /// when the switches constructor is used.
        /// </summary>
        int ScreenNumber;
        //Used to save cursor's first position
        Point startpos;
        /// <summary>
        /// Holds the most recently loaded image; each tick replaces it.
        /// </summary>
        PictureBox pb;
        /// <summary>
        /// Dictionary words from the embedded resource, filled in Load; the search grabbers pick
        /// random entries from it as keywords.
        /// </summary>
        string[] lines;


        public screensaver(int ScreenNum)
        {
            ScreenNumber = ScreenNum;
            InitializeComponent();
        }

        /// <summary>
        /// The switches string is not read, so ScreenNumber keeps its default of 0 and the form
        /// covers the first screen.
        /// </summary>
        public screensaver(string switches)
        {
            InitializeComponent();
        }

        private void screensaver_Load(object sender, EventArgs e)
        {
            
            this.BackColor = savedsettings.Default.backcolor;

            //Set screencover as big as screen
            this.Bounds = Screen.AllScreens[ScreenNumber].Bounds;
            // The setting is in seconds and Interval is in milliseconds, so the default of 15
            // becomes 15000, replacing the designer's 5000.
            tmrAddImg.Interval = savedsettings.Default.refreshtime * 1000;

            //Hide cursor and save position
            Cursor.Hide();
            // Saved so that MouseMove can tell a real movement from an event at the starting
            // position.
            startpos = Cursor.Position;

            StreamReader sr = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream("RandomWebScreensaver.dictionary.txt"));
            Stack<string> dictionary = new Stack<string>();

            string read = "";
            
            

            // Reads until ReadLine returns null at end of stream; null is checked before Push so
            // it never becomes an entry.
            do
            {
                read = sr.ReadLine();

                if (read != null)
                {
                    dictionary.Push(read);
                }

            } while (read != null);

            // Stack.ToArray returns the words in reverse of file order, which does not matter
            // because words are only picked at random.
            lines = dictionary.ToArray();

            //Set as TopMost
            TopMost = true;
        }
            


        private void screensaver_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key except PrintScreen closes the form on key down.
            if (!(e.KeyCode == Keys.Snapshot)) { Close(); }
        }

        private void screensaver_MouseMove(object sender, MouseEventArgs e)
        {
            // Closes only when the reported location differs from the saved start position.
            if (!e.Location.Equals(startpos)){
                Close();
            }
        }

        private void screensaver_MouseClick(object sender, MouseEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Forms timer ticks run on the form's thread, so both the page scrape and the image
        /// download finish before this handler returns.
        /// </summary>
        private void tmrAddImg_Tick(object sender, EventArgs e)
        {
            try
            {
                Random rnd = new Random();
                
                string url = "";

                // The engine setting is compared exactly; any other value leaves url empty and
                // nothing is drawn on this tick.
                if (savedsettings.Default.engine == "googleimages")
                {
                    url = googleGrab();
                }
                else if (savedsettings.Default.engine == "flickr")
                {
                    url = flickrGrab();
                }
                else if (savedsettings.Default.engine == "livejournal")
                {
                    url = ljGrab();
                }
                else if (savedsettings.Default.engine == "wikipedia")
                {
                    url = wikipediaGrab();
                }
                else if (savedsettings.Default.engine == "photobucket")
                {
                    url = photobucketGrab();
                }
               
                

                // An empty or null URL skips drawing, so a failed scrape simply yields no image
                // this tick.
                if (url!=null && url!="")
                {
                    Graphics g = CreateGraphics();
                    pb = new PictureBox();
                    // AutoSize makes pb.Size match the loaded image, and the placement below uses
                    // that size.
                    pb.SizeMode = PictureBoxSizeMode.AutoSize;

                    pb.Load(url);

                    Point imgLocation = new Point();
                    // The lower bound is the image width to the left of the screen edge, so a
                    // picture can land partly off-screen, and X stays below Bounds.Right.
                    imgLocation.X = rnd.Next(Bounds.Left-pb.Size.Width, Bounds.Right);
                    imgLocation.Y = rnd.Next(Bounds.Top-pb.Size.Height, Bounds.Bottom);
                    // Draws straight onto the form surface; the Paint handler draws nothing, so
                    // images drawn here are not redrawn by it.
                    g.DrawImage(pb.Image, imgLocation);

                    url = "";
                }
            }
            catch (Exception) { }

        }

        private string ljGrab()
        {
            string retval = "";
            try
            {
                WebRequest wr = WebRequest.Create("http://www.livejournal.com/stats/latest-img.bml");
                wr.Method = "GET";
                WebResponse wrrs = wr.GetResponse();

                StreamReader sr = new StreamReader(wrrs.GetResponseStream());

                string responsetext = sr.ReadToEnd();
                sr.Close();


                // The +1 skips the quote character after the attribute marker, so the text begins
                // at the URL itself.
                responsetext = responsetext.Substring(responsetext.IndexOf("<recent-image img=") + "<recent-image img=".Length + 1);
                // The URL ends at the next single quote; if there is none, Substring throws and
                // the method returns an empty string.
                responsetext = responsetext.Substring(0, responsetext.IndexOf("'"));
                retval = responsetext;
                

            }
            catch (Exception) { }

            

            return retval;
        }

        private string wikipediaGrab()
        {
            string retval = "";
            try
            {
                HttpWebRequest hwr = (HttpWebRequest)WebRequest.Create("http://commons.wikimedia.org:80/wiki/Special:Random/Image");
                hwr.AllowAutoRedirect = true;
                hwr.UserAgent = "MSIE";
                hwr.Referer = "http://commons.wikimedia.org/wiki/Main_Page";

                HttpWebResponse hwrs = (HttpWebResponse)hwr.GetResponse();

                StreamReader sr = new StreamReader(hwrs.GetResponseStream());
                string responsetext = sr.ReadToEnd();
                sr.Close();

                // Adding 9 skips the length of the link opener including its quote, so the text
                // starts at the upload URL.
                responsetext = responsetext.Substring(responsetext.IndexOf("<a href=\"http://upload.wikimedia.org") + 9);
                responsetext = responsetext.Substring(0, responsetext.IndexOf("\""));

                retval = responsetext;
            }
            catch (Exception) { }

            return retval;
        }

        private string photobucketGrab()
        {
            string retval = "";
            try
            {
                WebRequest wr = WebRequest.Create("http://photobucket.com/recent/images/");
                wr.Method = "GET";
                WebResponse wrrs = wr.GetResponse();

                StreamReader sr = new StreamReader(wrrs.GetResponseStream());

                string responsetext = sr.ReadToEnd();
                sr.Close();

                // Cuts the page down to the first list item so the next search finds the image
                // inside it.
                responsetext = responsetext.Substring(responsetext.IndexOf("<li>"));

                //images
                responsetext = responsetext.Substring(responsetext.IndexOf("<img src=") + ("<img src=\"").Length);
                responsetext = responsetext.Substring(0, responsetext.IndexOf("\""));
                // Removing the th_ prefix from the path segment turns the listed image path into
                // one without that prefix.
                responsetext=responsetext.Replace("/th_", "/");
                retval = responsetext;

            }
            catch (Exception) { }



            return retval;
        }

        private string flickrGrab()
        {
            Random rnd = new Random();
            string retval = "";
            string responsetext = "";

            try
            {
                if (savedsettings.Default.fsource == "search")
                {

                    // Picks one random dictionary word as the search term.
                    string keyw = lines[rnd.Next(lines.Length)];

                    if (savedsettings.Default.fmultiword)
                    {

                        // rnd.Next(3) yields 0, 1 or 2 extra words, so the query has one to three
                        // words joined by plus signs.
                        int count = rnd.Next(3);

                        for (int i = 0; i < count; i++)
                        {
                            keyw = keyw + "+" + lines[rnd.Next(lines.Length)];
                        }
                    }

                    WebRequest wr = WebRequest.Create("http://www.flickr.com/search/?q=" + keyw + "&w=all&s=int");
                    wr.Method = "GET";
                    WebResponse wrrs = wr.GetResponse();

                    StreamReader sr = new StreamReader(wrrs.GetResponseStream());

                    responsetext = sr.ReadToEnd();
                    sr.Close();

                    // The +1 skips one character after the marker before the count is read up to
                    // the next space.
                    string numresultstr = responsetext.Substring(responsetext.IndexOf("We found <strong>") + "We found <strong>".Length + 1);
                    numresultstr = numresultstr.Substring(0, numresultstr.IndexOf(" "));
                    numresultstr = numresultstr.Replace(",", "");

                    // Commas are removed first, so 12,345 becomes 12345; dividing by 10 gives 1234
                    // pages, then capped at 167, so pgnum is 0 to 166.
                    int numresults = Convert.ToInt32(numresultstr) / 10;

                    if (numresults > 167) { numresults = 167; }
                    //Get a random page of results
                    int pgnum = rnd.Next(numresults);

                    wr = WebRequest.Create("http://www.flickr.com/search/?q=" + keyw + "&page=" + pgnum + "&w=all&s=int");
                    wr.Method = "GET";
                    wrrs = wr.GetResponse();

                    sr = new StreamReader(wrrs.GetResponseStream());

                    responsetext = sr.ReadToEnd();
                    sr.Close();

                    string[] delimiter = { "<td class=\"DetailPic\">" };

                    // Splitting on the picture cell marker leaves the text before the first cell
                    // at index 0.
                    string[] splitter = responsetext.Split(delimiter, StringSplitOptions.None);

                    //Pick a random image number
                    string selected = splitter[rnd.Next(1, splitter.Length - 1)];

                    //Get URL
                    selected = selected.Substring(selected.IndexOf("<img src=") + "<img src=".Length + 1);
                    selected = selected.Substring(0, selected.IndexOf("\""));
                    
                    if (!savedsettings.Default.fthumbnails)
                    {
                        // Removing the _t, _m or _s suffix before the extension, e.g. abc_m.jpg to
                        // abc.jpg, requests the image without that size suffix.
                        selected = selected.Replace("_t.", ".");
                        selected = selected.Replace("_m.", ".");
                        selected = selected.Replace("_s.", ".");
                    }
                    
                    retval = selected;

                }

                else if (savedsettings.Default.fsource == "7days")
                {
                    WebRequest wr = WebRequest.Create("http://www.flickr.com/explore/interesting/7days/");
                    wr.Method = "GET";
                    WebResponse wrrs = wr.GetResponse();

                    StreamReader sr = new StreamReader(wrrs.GetResponseStream());

                    responsetext = sr.ReadToEnd();
                    sr.Close();

                    // Starts from the form marker so the first image found below it is taken, not
                    // an earlier one on the page.
                    string selected = responsetext.Substring(responsetext.IndexOf("<form action=\"/explore/interesting/7days/"));
                    selected = selected.Substring(selected.IndexOf("<img src=") + "<img src=".Length + 1);
                    selected = selected.Substring(0, selected.IndexOf("\""));

                    if (!savedsettings.Default.fthumbnails)
                    {
                        selected = selected.Replace("_t.", ".");
                        selected = selected.Replace("_m.", ".");
                        selected = selected.Replace("_s.", ".");
                    }

                    retval = selected;


                }
                else if (savedsettings.Default.fsource == "recent")
                {
                    WebRequest wr = WebRequest.Create("http://www.flickr.com/photos/");
                    wr.Method = "GET";
                    WebResponse wrrs = wr.GetResponse();

                    StreamReader sr = new StreamReader(wrrs.GetResponseStream());

                    responsetext = sr.ReadToEnd();
                    sr.Close();

                    // Starts at the Main div so the first image tag inside it is the one returned.
                    string selected = responsetext.Substring(responsetext.IndexOf("<div id=\"Main\""));
                    selected = selected.Substring(selected.IndexOf("<img src=") + "<img src=".Length + 1);
                    selected = selected.Substring(0, selected.IndexOf("\""));

                    if (!savedsettings.Default.fthumbnails)
                    {
                        selected = selected.Replace("_t.", ".");
                        selected = selected.Replace("_m.", ".");
                        selected = selected.Replace("_s.", ".");
                    }

                    retval = selected;
                }
            }
            catch (Exception) { }

            return retval;
        }

        private string googleGrab()
        {
            string retval="";
            string responsetext;
            Random rnd = new Random();
            
            // Runs before the try block, so an empty word list throws here and the tick handler's
            // catch absorbs it.
            string keyw = lines[rnd.Next(lines.Length)];

            try
            {
                if (savedsettings.Default.gmultiword)
                {

                    int count = rnd.Next(3);

                    for (int i = 0; i < count; i++)
                    {
                        keyw = keyw + "+" + lines[rnd.Next(lines.Length)];
                    }
                }




                // Safe search defaults to off and is switched on only when gsafeimages is true.
                string safe="&safe=off";

                if (savedsettings.Default.gsafeimages)
                {
                    safe = "&safe=on";
                }


                WebRequest wr = WebRequest.Create("http://images.google.com/images?q=" + keyw + safe);
            wr.Method = "GET";
            WebResponse wrrs = wr.GetResponse();

            StreamReader sr = new StreamReader(wrrs.GetResponseStream());

            responsetext = sr.ReadToEnd();
            sr.Close();

            //To avoid receiving the same images for every request, pick a random page of result
            string numresultstr = responsetext.Substring(responsetext.IndexOf("<span id=maxLimit>") + ("<span id=maxLimit>").Length);
            numresultstr = numresultstr.Substring(0, numresultstr.IndexOf("</span>"));
            numresultstr = numresultstr.Replace(",", "");

            // After stripping commas the result count is capped at 999, and 70 percent of that,
            // cast to int, gives a start offset from 0 to 698.
            int numresults = Convert.ToInt32(numresultstr);

            if (numresults > 999) { numresults = 999; }

                int rndres = rnd.Next((int)(numresults*0.7));

            
                wr = WebRequest.Create("http://images.google.com/images?q=" + keyw + safe + "&start=" + rndres);
            wr.Method = "GET";
            wrrs = wr.GetResponse();

            sr = new StreamReader(wrrs.GetResponseStream());

            responsetext = sr.ReadToEnd();
            sr.Close();


            // If the result page has no dyn.Img( call, retval stays empty and nothing is drawn.
            if (responsetext.Contains("dyn.Img("))
            {
                //Extract rnd pic's data
                string selected = responsetext.Substring(responsetext.IndexOf("dyn.Img("));

                // Keeps only the argument text up to the first closing );
                selected = selected.Substring(0, selected.IndexOf(");"));


                string[] delimiter = { "\"" };

                string[] splitter = selected.Split(delimiter, StringSplitOptions.None);

                // Splitting on double quotes makes index 7 the eighth piece, which is returned as
                // the URL; fewer pieces throw and are caught below.
                retval = splitter[7];
                
            }
            }
            catch (Exception) { }
            return retval;


            
        }

        private void screensaver_KeyUp(object sender, KeyEventArgs e)
        {
            // Closes on the release of any key.
            Close();
        }

        private void screensaver_Paint(object sender, PaintEventArgs e)
        {

        }

    }
}
