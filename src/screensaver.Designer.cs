namespace RandomWebScreensaver
{
    partial class screensaver
    {
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer tmrAddImg;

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
            this.components = new System.ComponentModel.Container();
            this.tmrAddImg = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // tmrAddImg
            // 
            this.tmrAddImg.Enabled = true;
            this.tmrAddImg.Interval = 5000;
            this.tmrAddImg.Tick += new System.EventHandler(this.tmrAddImg_Tick);
            // 
            // screensaver
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "screensaver";
            this.Text = "RandomWebScreensaver";
            this.Load += new System.EventHandler(this.screensaver_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.screensaver_Paint);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.screensaver_MouseClick);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.screensaver_KeyUp);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.screensaver_MouseMove);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.screensaver_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
