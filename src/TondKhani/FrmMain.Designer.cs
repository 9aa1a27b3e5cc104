namespace TondKhani
{
    partial class FrmMain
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
            this.components = new System.ComponentModel.Container();
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStartPause = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFont = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBackColor = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTextColor = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOutlineColor = new System.Windows.Forms.ToolStripMenuItem();
            this.txtWordTime = new System.Windows.Forms.ToolStripTextBox();
            this.mnuShowOutline = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPauseBetweenPages = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReadedWordsVisible = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuByWords = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuByParagraphs = new System.Windows.Forms.ToolStripMenuItem();
            this.picReading = new System.Windows.Forms.PictureBox();
            this.tmrRead = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // mnuMain
            // 
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuStartPause,
            this.mnuSettings});
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOpen});
            this.mnuFile.Text = "فایل";
            // 
            // mnuOpen
            // 
            this.mnuOpen.Text = "باز کردن...";
            this.mnuOpen.Click += new System.EventHandler(this.mnuOpen_Click);
            // 
            // mnuStartPause
            // 
            this.mnuStartPause.Text = "شروع / توقف";
            this.mnuStartPause.Click += new System.EventHandler(this.mnuStartPause_Click);
            // 
            // mnuSettings
            // 
            this.mnuSettings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFont,
            this.mnuBackColor,
            this.mnuTextColor,
            this.mnuOutlineColor,
            this.txtWordTime,
            this.mnuShowOutline,
            this.mnuPauseBetweenPages,
            this.mnuReadedWordsVisible,
            this.mnuByWords,
            this.mnuByParagraphs});
            this.mnuSettings.Text = "تنظیمات";
            // 
            // mnuFont
            // 
            this.mnuFont.Text = "قلم...";
            this.mnuFont.Click += new System.EventHandler(this.mnuFont_Click);
            // 
            // mnuBackColor
            // 
            this.mnuBackColor.Text = "رنگ زمینه...";
            this.mnuBackColor.Click += new System.EventHandler(this.mnuBackColor_Click);
            // 
            // mnuTextColor
            // 
            this.mnuTextColor.Text = "رنگ متن...";
            this.mnuTextColor.Click += new System.EventHandler(this.mnuTextColor_Click);
            // 
            // mnuOutlineColor
            // 
            this.mnuOutlineColor.Text = "رنگ کادر...";
            this.mnuOutlineColor.Click += new System.EventHandler(this.mnuOutlineColor_Click);
            // 
            // txtWordTime
            // 
            this.txtWordTime.ToolTipText = "زمان هر کلمه (میلی‌ثانیه)";
            this.txtWordTime.Leave += new System.EventHandler(this.txtWordTime_Leave);
            this.txtWordTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtWordTime_KeyDown);
            // 
            // mnuShowOutline
            // 
            this.mnuShowOutline.CheckOnClick = true;
            this.mnuShowOutline.Text = "نمایش کادر";
            this.mnuShowOutline.Click += new System.EventHandler(this.mnuOptions_Click);
            // 
            // mnuPauseBetweenPages
            // 
            this.mnuPauseBetweenPages.CheckOnClick = true;
            this.mnuPauseBetweenPages.Text = "توقف بین صفحات";
            this.mnuPauseBetweenPages.Click += new System.EventHandler(this.mnuOptions_Click);
            // 
            // mnuReadedWordsVisible
            // 
            this.mnuReadedWordsVisible.CheckOnClick = true;
            this.mnuReadedWordsVisible.Text = "نمایش کلمات خوانده شده";
            this.mnuReadedWordsVisible.Click += new System.EventHandler(this.mnuOptions_Click);
            // 
            // mnuByWords
            // 
            this.mnuByWords.Text = "کلمه به کلمه";
            this.mnuByWords.Click += new System.EventHandler(this.mnuPartitioning_Click);
            // 
            // mnuByParagraphs
            // 
            this.mnuByParagraphs.Text = "پاراگراف به پاراگراف";
            this.mnuByParagraphs.Click += new System.EventHandler(this.mnuPartitioning_Click);
            // 
            // picReading
            // 
            this.picReading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picReading.Name = "picReading";
            this.picReading.Paint += new System.Windows.Forms.PaintEventHandler(this.picReading_Paint);
            this.picReading.Resize += new System.EventHandler(this.picReading_Resize);
            // 
            // tmrRead
            // 
            this.tmrRead.Tick += new System.EventHandler(this.tmrRead_Tick);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.picReading);
            this.Controls.Add(this.mnuMain);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.KeyPreview = true;
            this.MainMenuStrip = this.mnuMain;
            this.Name = "FrmMain";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "تندخوانی";
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmMain_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip mnuMain;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuOpen;
        internal System.Windows.Forms.ToolStripMenuItem mnuStartPause;
        private System.Windows.Forms.ToolStripMenuItem mnuSettings;
        private System.Windows.Forms.ToolStripMenuItem mnuFont;
        private System.Windows.Forms.ToolStripMenuItem mnuBackColor;
        private System.Windows.Forms.ToolStripMenuItem mnuTextColor;
        private System.Windows.Forms.ToolStripMenuItem mnuOutlineColor;
        internal System.Windows.Forms.ToolStripTextBox txtWordTime;
        internal System.Windows.Forms.ToolStripMenuItem mnuShowOutline;
        internal System.Windows.Forms.ToolStripMenuItem mnuPauseBetweenPages;
        internal System.Windows.Forms.ToolStripMenuItem mnuReadedWordsVisible;
        internal System.Windows.Forms.ToolStripMenuItem mnuByWords;
        internal System.Windows.Forms.ToolStripMenuItem mnuByParagraphs;
        internal System.Windows.Forms.PictureBox picReading;
        internal System.Windows.Forms.Timer tmrRead;
    }
}
