/*
 * Lets the user view and change the saved options. On load each control is filled from
 * savedsettings.Default, and the colour button's own back colour holds the picked colour. Only OK
 * copies the controls back, calls Save and closes, so Cancel or the close box leaves the stored
 * values as they were.
 */
using System;
using System.Windows.Forms;

namespace RandomWebScreensaver
{
    public partial class settingsdialog : Form
    {
        public settingsdialog()
        {
            InitializeComponent();
        }

        private void settingsdialog_Load(object sender, EventArgs e)
        {
            //Show the saved values
            cmbEngine.SelectedItem = savedsettings.Default.engine;
            chkGSafeImages.Checked = savedsettings.Default.gsafeimages;
            chkGMultiword.Checked = savedsettings.Default.gmultiword;
            cmbFSource.SelectedItem = savedsettings.Default.fsource;
            chkFMultiword.Checked = savedsettings.Default.fmultiword;
            chkFThumbnails.Checked = savedsettings.Default.fthumbnails;
            // Value throws ArgumentOutOfRangeException if the saved number lies outside the
            // control's range of 1 to 3600.
            nudRefreshTime.Value = savedsettings.Default.refreshtime;
            btnBackColor.BackColor = savedsettings.Default.backcolor;
        }

        private void btnBackColor_Click(object sender, EventArgs e)
        {
            // The picker opens on the current colour, and cancelling it leaves the button's colour
            // unchanged.
            dlgBackColor.Color = btnBackColor.BackColor;

            if (dlgBackColor.ShowDialog() == DialogResult.OK)
            {
                btnBackColor.BackColor = dlgBackColor.Color;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            savedsettings.Default.engine = (string)cmbEngine.SelectedItem;
            savedsettings.Default.gsafeimages = chkGSafeImages.Checked;
            savedsettings.Default.gmultiword = chkGMultiword.Checked;
            savedsettings.Default.fsource = (string)cmbFSource.SelectedItem;
            savedsettings.Default.fmultiword = chkFMultiword.Checked;
            savedsettings.Default.fthumbnails = chkFThumbnails.Checked;
            savedsettings.Default.refreshtime = (int)nudRefreshTime.Value;
            savedsettings.Default.backcolor = btnBackColor.BackColor;
            // Save writes the values to the user's stored settings; without it they would last
            // only for this process.
            savedsettings.Default.Save();

            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
