namespace RandomWebScreensaver
{
    partial class settingsdialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblEngine;
        private System.Windows.Forms.ComboBox cmbEngine;
        private System.Windows.Forms.CheckBox chkGSafeImages;
        private System.Windows.Forms.CheckBox chkGMultiword;
        private System.Windows.Forms.Label lblFSource;
        private System.Windows.Forms.ComboBox cmbFSource;
        private System.Windows.Forms.CheckBox chkFMultiword;
        private System.Windows.Forms.CheckBox chkFThumbnails;
        private System.Windows.Forms.Label lblRefreshTime;
        private System.Windows.Forms.NumericUpDown nudRefreshTime;
        private System.Windows.Forms.Label lblBackColor;
        private System.Windows.Forms.Button btnBackColor;
        private System.Windows.Forms.ColorDialog dlgBackColor;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblEngine = new System.Windows.Forms.Label();
            this.cmbEngine = new System.Windows.Forms.ComboBox();
            this.chkGSafeImages = new System.Windows.Forms.CheckBox();
            this.chkGMultiword = new System.Windows.Forms.CheckBox();
            this.lblFSource = new System.Windows.Forms.Label();
            this.cmbFSource = new System.Windows.Forms.ComboBox();
            this.chkFMultiword = new System.Windows.Forms.CheckBox();
            this.chkFThumbnails = new System.Windows.Forms.CheckBox();
            this.lblRefreshTime = new System.Windows.Forms.Label();
            this.nudRefreshTime = new System.Windows.Forms.NumericUpDown();
            this.lblBackColor = new System.Windows.Forms.Label();
            this.btnBackColor = new System.Windows.Forms.Button();
            this.dlgBackColor = new System.Windows.Forms.ColorDialog();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudRefreshTime)).BeginInit();
            this.SuspendLayout();
            // 
            // lblEngine
            // 
            this.lblEngine.AutoSize = true;
            this.lblEngine.Location = new System.Drawing.Point(12, 15);
            this.lblEngine.Name = "lblEngine";
            this.lblEngine.Text = "Image source:";
            // 
            // cmbEngine
            // 
            this.cmbEngine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEngine.Items.AddRange(new object[] {
            "googleimages",
            "flickr",
            "livejournal",
            "wikipedia",
            "photobucket"});
            this.cmbEngine.Location = new System.Drawing.Point(130, 12);
            this.cmbEngine.Name = "cmbEngine";
            this.cmbEngine.Size = new System.Drawing.Size(150, 21);
            // 
            // chkGSafeImages
            // 
            this.chkGSafeImages.AutoSize = true;
            this.chkGSafeImages.Location = new System.Drawing.Point(130, 40);
            this.chkGSafeImages.Name = "chkGSafeImages";
            this.chkGSafeImages.Text = "Google: safe search";
            // 
            // chkGMultiword
            // 
            this.chkGMultiword.AutoSize = true;
            this.chkGMultiword.Location = new System.Drawing.Point(130, 63);
            this.chkGMultiword.Name = "chkGMultiword";
            this.chkGMultiword.Text = "Google: several words";
            // 
            // lblFSource
            // 
            this.lblFSource.AutoSize = true;
            this.lblFSource.Location = new System.Drawing.Point(12, 92);
            this.lblFSource.Name = "lblFSource";
            this.lblFSource.Text = "Flickr source:";
            // 
            // cmbFSource
            // 
            this.cmbFSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFSource.Items.AddRange(new object[] {
            "search",
            "7days",
            "recent"});
            this.cmbFSource.Location = new System.Drawing.Point(130, 89);
            this.cmbFSource.Name = "cmbFSource";
            this.cmbFSource.Size = new System.Drawing.Size(150, 21);
            // 
            // chkFMultiword
            // 
            this.chkFMultiword.AutoSize = true;
            this.chkFMultiword.Location = new System.Drawing.Point(130, 117);
            this.chkFMultiword.Name = "chkFMultiword";
            this.chkFMultiword.Text = "Flickr: several words";
            // 
            // chkFThumbnails
            // 
            this.chkFThumbnails.AutoSize = true;
            this.chkFThumbnails.Location = new System.Drawing.Point(130, 140);
            this.chkFThumbnails.Name = "chkFThumbnails";
            this.chkFThumbnails.Text = "Flickr: thumbnails";
            // 
            // lblRefreshTime
            // 
            this.lblRefreshTime.AutoSize = true;
            this.lblRefreshTime.Location = new System.Drawing.Point(12, 170);
            this.lblRefreshTime.Name = "lblRefreshTime";
            this.lblRefreshTime.Text = "Refresh time (s):";
            // 
            // nudRefreshTime
            // 
            this.nudRefreshTime.Location = new System.Drawing.Point(130, 168);
            this.nudRefreshTime.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.nudRefreshTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRefreshTime.Name = "nudRefreshTime";
            this.nudRefreshTime.Size = new System.Drawing.Size(75, 20);
            // 
            // lblBackColor
            // 
            this.lblBackColor.AutoSize = true;
            this.lblBackColor.Location = new System.Drawing.Point(12, 200);
            this.lblBackColor.Name = "lblBackColor";
            this.lblBackColor.Text = "Back colour:";
            // 
            // btnBackColor
            // 
            this.btnBackColor.Location = new System.Drawing.Point(130, 195);
            this.btnBackColor.Name = "btnBackColor";
            this.btnBackColor.Size = new System.Drawing.Size(75, 23);
            this.btnBackColor.Click += new System.EventHandler(this.btnBackColor_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(124, 240);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(205, 240);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // settingsdialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(292, 275);
            this.Controls.Add(this.lblEngine);
            this.Controls.Add(this.cmbEngine);
            this.Controls.Add(this.chkGSafeImages);
            this.Controls.Add(this.chkGMultiword);
            this.Controls.Add(this.lblFSource);
            this.Controls.Add(this.cmbFSource);
            this.Controls.Add(this.chkFMultiword);
            this.Controls.Add(this.chkFThumbnails);
            this.Controls.Add(this.lblRefreshTime);
            this.Controls.Add(this.nudRefreshTime);
            this.Controls.Add(this.lblBackColor);
            this.Controls.Add(this.btnBackColor);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "settingsdialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RandomWebScreensaver settings";
            this.Load += new System.EventHandler(this.settingsdialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudRefreshTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
