namespace PostinoWM
{
    partial class StampsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StampsForm));
            this.label1 = new System.Windows.Forms.Label();
            this.lbStamps = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.ilButtons = new System.Windows.Forms.ImageList();
            this.btnBuyStamps = new OpenNETCF.Windows.Forms.Button2();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(0, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(240, 42);
            this.label1.Text = "To send physical postcards\r\nyou need stamps. You now have:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbStamps
            // 
            this.lbStamps.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.lbStamps.ForeColor = System.Drawing.Color.Maroon;
            this.lbStamps.Location = new System.Drawing.Point(13, 108);
            this.lbStamps.Name = "lbStamps";
            this.lbStamps.Size = new System.Drawing.Size(214, 37);
            this.lbStamps.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(13, 197);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(214, 62);
            this.label3.Text = "Please note that after buying the stamps it may take a few minutes for the counter to be updated and the stamps to be available.";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ilButtons
            // 
            this.ilButtons.ImageSize = new System.Drawing.Size(225, 34);
            this.ilButtons.Images.Clear();
            this.ilButtons.Images.Add(((System.Drawing.Image)(resources.GetObject("resource"))));
            this.ilButtons.Images.Add(((System.Drawing.Image)(resources.GetObject("resource1"))));
            // 
            // btnBuyStamps
            // 
            this.btnBuyStamps.ActiveBackColor = System.Drawing.Color.FromArgb(203, 210, 216);
            this.btnBuyStamps.ActiveBorderColor = System.Drawing.Color.FromArgb(203, 210, 216);
            this.btnBuyStamps.BackColor = System.Drawing.Color.FromArgb(203, 210, 216);
            this.btnBuyStamps.BorderColor = System.Drawing.Color.FromArgb(203, 210, 216);
            this.btnBuyStamps.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.btnBuyStamps.DisabledBackColor = System.Drawing.Color.FromArgb(203, 210, 216);
            this.btnBuyStamps.DisabledBorderColor = System.Drawing.Color.FromArgb(203, 210, 216);
            this.btnBuyStamps.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnBuyStamps.Location = new System.Drawing.Point(8, 149);
            this.btnBuyStamps.Name = "btnBuyStamps";
            this.btnBuyStamps.Size = new System.Drawing.Size(225, 34);
            this.btnBuyStamps.TabIndex = 4;
            this.btnBuyStamps.Click += new System.EventHandler(this.btnBuyStamps_Click);
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "Refresh";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // StampsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(203, 210, 216);
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.btnBuyStamps);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbStamps);
            this.Controls.Add(this.label1);
            this.Menu = this.mainMenu1;
            this.Name = "StampsForm";
            this.Text = "Stamps";
            this.Load += new System.EventHandler(this.StampsForm_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbStamps;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ImageList ilButtons;
        private OpenNETCF.Windows.Forms.Button2 btnBuyStamps;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuItem1;
    }
}
