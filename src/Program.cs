using System;
using System.Windows.Forms;

namespace RandomWebScreensaver
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            //Screen saver arguments: /s show, /c or none settings, /p preview (not supported)
            string mode = "/c";
            // Without arguments the settings dialog opens. StartsWith lets a switch carry a suffix
            // and still match. Any other switch, including /p, opens no window and the program
            // ends.
            if (args.Length > 0) { mode = args[0].ToLower(); }

            if (mode.StartsWith("/s"))
            {
                //One screen cover for each screen
                for (int i = 0; i < Screen.AllScreens.Length; i++)
                {
                    screensaver ss = new screensaver(i);
                    // Closing any one cover exits the program, so every screen's cover goes with
                    // it.
                    ss.FormClosed += new FormClosedEventHandler(screensaver_FormClosed);
                    ss.Show();
                }
                // This loop has no main form, so it ends only through Application.Exit in
                // screensaver_FormClosed.
                Application.Run();
            }
            else if (mode.StartsWith("/c"))
            {
                Application.Run(new settingsdialog());
            }
        }

        private static void screensaver_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }
    }
}
