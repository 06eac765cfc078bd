namespace WelriRex
{
    partial class form_downloader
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(form_downloader));
            this.btn_download = new System.Windows.Forms.Button();
            this.progress_download = new System.Windows.Forms.ProgressBar();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lbl_appname = new System.Windows.Forms.Label();
            this.lbl_percentage = new System.Windows.Forms.Label();
            this.btn_quit = new System.Windows.Forms.Button();
            this.lbl_mbs = new System.Windows.Forms.Label();
            this.scon_downloader = new System.Windows.Forms.SplitContainer();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_ver = new System.Windows.Forms.Label();
            this.pbox_appicon = new System.Windows.Forms.PictureBox();
            this.btn_settings = new System.Windows.Forms.Button();
            this.progress_extract = new System.Windows.Forms.ProgressBar();
            this.cmenu_settings = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menu_adddesktopicon = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_setinstalllocation = new System.Windows.Forms.ToolStripMenuItem();
            this.timer_zip = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scon_downloader)).BeginInit();
            this.scon_downloader.Panel1.SuspendLayout();
            this.scon_downloader.Panel2.SuspendLayout();
            this.scon_downloader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_appicon)).BeginInit();
            this.cmenu_settings.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_download
            // 
            this.btn_download.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_download.Location = new System.Drawing.Point(179, 61);
            this.btn_download.Name = "btn_download";
            this.btn_download.Size = new System.Drawing.Size(252, 26);
            this.btn_download.TabIndex = 1;
            this.btn_download.Text = "DOWNLOAD";
            this.btn_download.UseVisualStyleBackColor = true;
            this.btn_download.Click += new System.EventHandler(this.btn_download_Click);
            // 
            // progress_download
            // 
            this.progress_download.Location = new System.Drawing.Point(179, 62);
            this.progress_download.Name = "progress_download";
            this.progress_download.Size = new System.Drawing.Size(284, 10);
            this.progress_download.TabIndex = 2;
            this.progress_download.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::WelriRex.Properties.Resources.Logo_Belvoza_GARMEVO_Global___SMALL;
            this.pictureBox1.Location = new System.Drawing.Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(147, 79);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SidePanel_MouseDown);
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SidePanel_MouseMove);
            this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SidePanel_MouseUp);
            // 
            // lbl_appname
            // 
            this.lbl_appname.AutoSize = true;
            this.lbl_appname.Font = new System.Drawing.Font("Arial", 12F);
            this.lbl_appname.ForeColor = System.Drawing.Color.Black;
            this.lbl_appname.Location = new System.Drawing.Point(226, 18);
            this.lbl_appname.Name = "lbl_appname";
            this.lbl_appname.Size = new System.Drawing.Size(83, 18);
            this.lbl_appname.TabIndex = 4;
            this.lbl_appname.Text = "App Name";
            this.lbl_appname.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SidePanel_MouseDown);
            this.lbl_appname.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SidePanel_MouseMove);
            this.lbl_appname.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SidePanel_MouseUp);
            // 
            // lbl_percentage
            // 
            this.lbl_percentage.AutoSize = true;
            this.lbl_percentage.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_percentage.Location = new System.Drawing.Point(425, 42);
            this.lbl_percentage.Name = "lbl_percentage";
            this.lbl_percentage.Size = new System.Drawing.Size(35, 14);
            this.lbl_percentage.TabIndex = 5;
            this.lbl_percentage.Text = "100%";
            this.lbl_percentage.Visible = false;
            // 
            // btn_quit
            // 
            this.btn_quit.BackColor = System.Drawing.Color.Transparent;
            this.btn_quit.FlatAppearance.BorderSize = 0;
            this.btn_quit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(74)))));
            this.btn_quit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(74)))));
            this.btn_quit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_quit.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_quit.ForeColor = System.Drawing.Color.White;
            this.btn_quit.Location = new System.Drawing.Point(456, -8);
            this.btn_quit.Margin = new System.Windows.Forms.Padding(0);
            this.btn_quit.Name = "btn_quit";
            this.btn_quit.Size = new System.Drawing.Size(27, 42);
            this.btn_quit.TabIndex = 7;
            this.btn_quit.Text = "x";
            this.btn_quit.UseVisualStyleBackColor = false;
            this.btn_quit.Click += new System.EventHandler(this.btn_quit_Click);
            // 
            // lbl_mbs
            // 
            this.lbl_mbs.AutoSize = true;
            this.lbl_mbs.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_mbs.Location = new System.Drawing.Point(226, 42);
            this.lbl_mbs.Name = "lbl_mbs";
            this.lbl_mbs.Size = new System.Drawing.Size(33, 14);
            this.lbl_mbs.TabIndex = 8;
            this.lbl_mbs.Text = "0mbs";
            this.lbl_mbs.Visible = false;
            // 
            // scon_downloader
            // 
            this.scon_downloader.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scon_downloader.IsSplitterFixed = true;
            this.scon_downloader.Location = new System.Drawing.Point(3, 3);
            this.scon_downloader.Name = "scon_downloader";
            this.scon_downloader.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scon_downloader.Panel1
            // 
            this.scon_downloader.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(4)))), ((int)(((byte)(19)))));
            this.scon_downloader.Panel1.Controls.Add(this.pictureBox2);
            this.scon_downloader.Panel1.Controls.Add(this.label1);
            this.scon_downloader.Panel1.Controls.Add(this.btn_quit);
            this.scon_downloader.Panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SidePanel_MouseDown);
            this.scon_downloader.Panel1.MouseEnter += new System.EventHandler(this.scon_downloader_Panel1_MouseEnter);
            this.scon_downloader.Panel1.MouseLeave += new System.EventHandler(this.scon_downloader_Panel1_MouseLeave);
            this.scon_downloader.Panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SidePanel_MouseMove);
            this.scon_downloader.Panel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SidePanel_MouseUp);
            // 
            // scon_downloader.Panel2
            // 
            this.scon_downloader.Panel2.Controls.Add(this.lbl_ver);
            this.scon_downloader.Panel2.Controls.Add(this.pbox_appicon);
            this.scon_downloader.Panel2.Controls.Add(this.btn_settings);
            this.scon_downloader.Panel2.Controls.Add(this.pictureBox1);
            this.scon_downloader.Panel2.Controls.Add(this.lbl_mbs);
            this.scon_downloader.Panel2.Controls.Add(this.lbl_appname);
            this.scon_downloader.Panel2.Controls.Add(this.lbl_percentage);
            this.scon_downloader.Panel2.Controls.Add(this.btn_download);
            this.scon_downloader.Panel2.Controls.Add(this.progress_extract);
            this.scon_downloader.Panel2.Controls.Add(this.progress_download);
            this.scon_downloader.Panel2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SidePanel_MouseDown);
            this.scon_downloader.Panel2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SidePanel_MouseMove);
            this.scon_downloader.Panel2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SidePanel_MouseUp);
            this.scon_downloader.Size = new System.Drawing.Size(483, 132);
            this.scon_downloader.SplitterDistance = 30;
            this.scon_downloader.SplitterWidth = 1;
            this.scon_downloader.TabIndex = 9;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::WelriRex.Properties.Resources.DownloaderTransparent;
            this.pictureBox2.Location = new System.Drawing.Point(2, 3);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(24, 24);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 14;
            this.pictureBox2.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(29, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 18);
            this.label1.TabIndex = 8;
            this.label1.Text = "INSTALLER";
            this.label1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SidePanel_MouseDown);
            this.label1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SidePanel_MouseMove);
            this.label1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SidePanel_MouseUp);
            // 
            // lbl_ver
            // 
            this.lbl_ver.AutoSize = true;
            this.lbl_ver.Font = new System.Drawing.Font("Arial", 12F);
            this.lbl_ver.ForeColor = System.Drawing.Color.Black;
            this.lbl_ver.Location = new System.Drawing.Point(426, 18);
            this.lbl_ver.Name = "lbl_ver";
            this.lbl_ver.Size = new System.Drawing.Size(37, 18);
            this.lbl_ver.TabIndex = 14;
            this.lbl_ver.Text = "v2.2";
            // 
            // pbox_appicon
            // 
            this.pbox_appicon.Image = global::WelriRex.Properties.Resources.LocusEye;
            this.pbox_appicon.Location = new System.Drawing.Point(180, 17);
            this.pbox_appicon.Name = "pbox_appicon";
            this.pbox_appicon.Size = new System.Drawing.Size(38, 38);
            this.pbox_appicon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbox_appicon.TabIndex = 13;
            this.pbox_appicon.TabStop = false;
            // 
            // btn_settings
            // 
            this.btn_settings.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_settings.Image = global::WelriRex.Properties.Resources.options;
            this.btn_settings.Location = new System.Drawing.Point(437, 61);
            this.btn_settings.Name = "btn_settings";
            this.btn_settings.Size = new System.Drawing.Size(26, 26);
            this.btn_settings.TabIndex = 10;
            this.btn_settings.Text = "...";
            this.btn_settings.UseVisualStyleBackColor = true;
            this.btn_settings.Click += new System.EventHandler(this.btn_settings_Click);
            // 
            // progress_extract
            // 
            this.progress_extract.Location = new System.Drawing.Point(179, 76);
            this.progress_extract.Name = "progress_extract";
            this.progress_extract.Size = new System.Drawing.Size(284, 10);
            this.progress_extract.TabIndex = 12;
            this.progress_extract.Visible = false;
            // 
            // cmenu_settings
            // 
            this.cmenu_settings.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_adddesktopicon,
            this.menu_setinstalllocation});
            this.cmenu_settings.Name = "cmenu_settings";
            this.cmenu_settings.Size = new System.Drawing.Size(174, 48);
            // 
            // menu_adddesktopicon
            // 
            this.menu_adddesktopicon.Checked = true;
            this.menu_adddesktopicon.CheckOnClick = true;
            this.menu_adddesktopicon.CheckState = System.Windows.Forms.CheckState.Checked;
            this.menu_adddesktopicon.Name = "menu_adddesktopicon";
            this.menu_adddesktopicon.Size = new System.Drawing.Size(173, 22);
            this.menu_adddesktopicon.Text = "Add Desktop Icon";
            this.menu_adddesktopicon.Click += new System.EventHandler(this.menu_adddesktopicon_Click);
            // 
            // menu_setinstalllocation
            // 
            this.menu_setinstalllocation.Name = "menu_setinstalllocation";
            this.menu_setinstalllocation.Size = new System.Drawing.Size(173, 22);
            this.menu_setinstalllocation.Text = "Set Install Location";
            this.menu_setinstalllocation.Click += new System.EventHandler(this.menu_setinstalllocation_Click);
            // 
            // timer_zip
            // 
            this.timer_zip.Interval = 1000;
            this.timer_zip.Tick += new System.EventHandler(this.timer_zip_Tick);
            // 
            // form_downloader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(489, 138);
            this.Controls.Add(this.scon_downloader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "form_downloader";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.form_downloader_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SidePanel_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SidePanel_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SidePanel_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.scon_downloader.Panel1.ResumeLayout(false);
            this.scon_downloader.Panel1.PerformLayout();
            this.scon_downloader.Panel2.ResumeLayout(false);
            this.scon_downloader.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scon_downloader)).EndInit();
            this.scon_downloader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbox_appicon)).EndInit();
            this.cmenu_settings.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btn_download;
        private System.Windows.Forms.ProgressBar progress_download;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lbl_appname;
        private System.Windows.Forms.Label lbl_percentage;
        private System.Windows.Forms.Button btn_quit;
        private System.Windows.Forms.Label lbl_mbs;
        private System.Windows.Forms.SplitContainer scon_downloader;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_settings;
        private System.Windows.Forms.ContextMenuStrip cmenu_settings;
        private System.Windows.Forms.ToolStripMenuItem menu_adddesktopicon;
        private System.Windows.Forms.ToolStripMenuItem menu_setinstalllocation;
        private System.Windows.Forms.Timer timer_zip;
        private System.Windows.Forms.ProgressBar progress_extract;
        private System.Windows.Forms.PictureBox pbox_appicon;
        private System.Windows.Forms.Label lbl_ver;
        private System.Windows.Forms.PictureBox pictureBox2;
    }
}
