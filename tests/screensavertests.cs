/*
 * Drives the screen cover and settings forms the way Windows and the user would. Reflection
 * helpers read and write private fields and call non-public methods, and Shown opens the cover of
 * the first screen. Each test sets savedsettings.Default before building a form, because the forms
 * read it when they load. Test parallelization is off because every test shares
 * savedsettings.Default and the real screens.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RandomWebScreensaver.Tests
{
    public class screensavertests
    {
        //Reaches the forms' private members, as their own event handlers do
        public static object Get(object o, string name)
        {
            // With these flags GetField finds private fields of the object's runtime type; an
            // unknown name yields null and then a NullReferenceException.
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        public static void Set(object o, string name, object value)
        {
            o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(o, value);
        }

        public static object Call(object o, string name, params object[] args)
        {
            // Protected members inherited from Control, such as OnKeyDown, are found too, and
            // exceptions from the called method arrive wrapped in TargetInvocationException.
            return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        //The screen cover of the first screen, as /s opens it
        public static screensaver Shown()
        {
            screensaver ss = new screensaver(0);
            ss.Show();
            // Lets queued window messages run before the test inspects the form.
            Application.DoEvents();
            return ss;
        }

        [Fact]
        public void LoadCoversScreenWithSavedColourAndTime()
        {
            savedsettings.Default.backcolor = Color.DarkRed;
            savedsettings.Default.refreshtime = 7;
            screensaver ss = Shown();

            Assert.Equal(Screen.AllScreens[0].Bounds, ss.Bounds);
            Assert.Equal(Color.DarkRed, ss.BackColor);
            // The refresh time is saved in seconds and the timer counts milliseconds, so 7 s gives
            // 7000.
            Assert.Equal(7000, ((Timer)Get(ss, "tmrAddImg")).Interval);
            Assert.Contains("river", (string[])Get(ss, "lines"));
            ss.Close();
        }

        [Fact]
        public void KeyClickOrMoveCloses()
        {
            screensaver ss = Shown();
            Point start = (Point)Get(ss, "startpos");
            // A PrintScreen key and a move to the start position both leave the cover open; the
            // next ordinary key then closes and disposes it.
            Call(ss, "OnKeyDown", new KeyEventArgs(Keys.PrintScreen));
            Call(ss, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, start.X, start.Y, 0));
            Assert.False(ss.IsDisposed);
            Call(ss, "OnKeyDown", new KeyEventArgs(Keys.A));
            Assert.True(ss.IsDisposed);

            ss = Shown();
            Call(ss, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, start.X, start.Y, 0));
            Assert.True(ss.IsDisposed);

            ss = Shown();
            // A move of five pixels from the start position is enough to close it.
            Call(ss, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, start.X + 5, start.Y, 0));
            Assert.True(ss.IsDisposed);
        }

        [Fact]
        public void SettingsOkSavesAndCancelStoresNothing()
        {
            savedsettings.Default.engine = "googleimages";
            settingsdialog dlg = new settingsdialog();
            dlg.Show();
            ComboBox engine = (ComboBox)Get(dlg, "cmbEngine");
            Assert.Equal("googleimages", engine.SelectedItem);
            engine.SelectedItem = "flickr";
            ((CheckBox)Get(dlg, "chkFThumbnails")).Checked = true;
            ((NumericUpDown)Get(dlg, "nudRefreshTime")).Value = 42;
            ((Button)Get(dlg, "btnBackColor")).BackColor = Color.Teal;
            ((Button)Get(dlg, "btnOK")).PerformClick();
            Assert.True(dlg.IsDisposed);

            // Reload rereads the stored values, so these checks prove Save wrote them and not just
            // the in-memory copy.
            savedsettings.Default.Reload();
            Assert.Equal("flickr", savedsettings.Default.engine);
            Assert.True(savedsettings.Default.fthumbnails);
            Assert.Equal(42, savedsettings.Default.refreshtime);
            // The colours are compared by ARGB because a reloaded colour need not equal the named
            // Color.Teal under Color's own equality.
            Assert.Equal(Color.Teal.ToArgb(), savedsettings.Default.backcolor.ToArgb());

            dlg = new settingsdialog();
            dlg.Show();
            ((ComboBox)Get(dlg, "cmbEngine")).SelectedItem = "photobucket";
            ((Button)Get(dlg, "btnCancel")).PerformClick();
            Assert.True(dlg.IsDisposed);
            Assert.Equal("flickr", savedsettings.Default.engine);
        }
    }
}
