using System;
using System.Windows.Forms;

namespace HDDCare
{
    public partial class frm_main : Form
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form-Designer generierter Code
        private System.Windows.Forms.Button btn_add;
        public System.Resources.ResourceManager rm;
        public System.Globalization.CultureInfo culture;

        private System.Windows.Forms.FlowLayoutPanel flp_folder;

        private System.Windows.Forms.FolderBrowserDialog fbd_AddFolder;
        private System.Windows.Forms.Button btn_settings;
        private System.Windows.Forms.Timer tim_update;
        private System.Windows.Forms.NotifyIcon nico_icon;

        private int lastShownNot = 15 * 60;

        private int notificationPeriod = 15;
        private int warningTime = 0;
        private int errorTime = 0;
        private bool schedule = false;
        private bool hide = false;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_main));
            this.flp_folder = new System.Windows.Forms.FlowLayoutPanel();
            this.fbd_AddFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.tim_update = new System.Windows.Forms.Timer(this.components);
            this.nico_icon = new System.Windows.Forms.NotifyIcon(this.components);
            this.btn_settings = new System.Windows.Forms.Button();
            this.btn_add = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // flp_folder
            // 
            this.flp_folder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flp_folder.AutoScroll = true;
            this.flp_folder.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flp_folder.Location = new System.Drawing.Point(4, 70);
            this.flp_folder.Margin = new System.Windows.Forms.Padding(4);
            this.flp_folder.Name = "flp_folder";
            this.flp_folder.Size = new System.Drawing.Size(427, 192);
            this.flp_folder.TabIndex = 4;
            this.flp_folder.WrapContents = false;
            this.flp_folder.SizeChanged += new System.EventHandler(this.flp_folder_SizeChanged);
            // 
            // fbd_AddFolder
            // 
            this.fbd_AddFolder.Description = "Bitte wählen Sie den zu Schützenden Ordner aus";
            this.fbd_AddFolder.RootFolder = System.Environment.SpecialFolder.MyComputer;
            this.fbd_AddFolder.ShowNewFolderButton = false;
            // 
            // tim_update
            // 
            this.tim_update.Enabled = true;
            this.tim_update.Interval = 1000;
            this.tim_update.Tick += new System.EventHandler(this.tim_update_Tick);
            // 
            // nico_icon
            // 
            this.nico_icon.Icon = ((System.Drawing.Icon)(resources.GetObject("nico_icon.Icon")));
            this.nico_icon.Text = "HDDCare";
            this.nico_icon.Visible = true;
            this.nico_icon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.nico_icon_MouseDoubleClick);
            // 
            // btn_settings
            // 
            this.btn_settings.AutoSize = true;
            this.btn_settings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_settings.Image = global::HDDCare.Properties.Resources.settings_icon_48;
            this.btn_settings.Location = new System.Drawing.Point(236, 13);
            this.btn_settings.Margin = new System.Windows.Forms.Padding(4);
            this.btn_settings.Name = "btn_settings";
            this.btn_settings.Size = new System.Drawing.Size(159, 54);
            this.btn_settings.TabIndex = 5;
            this.btn_settings.Text = "Einstellungen";
            this.btn_settings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_settings.UseVisualStyleBackColor = true;
            this.btn_settings.Click += new System.EventHandler(this.btn_settings_Click);
            // 
            // btn_add
            // 
            this.btn_add.AutoSize = true;
            this.btn_add.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_add.Image = global::HDDCare.Properties.Resources.folder_add_icon_48;
            this.btn_add.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_add.Location = new System.Drawing.Point(13, 13);
            this.btn_add.Margin = new System.Windows.Forms.Padding(4);
            this.btn_add.Name = "btn_add";
            this.btn_add.Size = new System.Drawing.Size(95, 54);
            this.btn_add.TabIndex = 3;
            this.btn_add.Text = "Add";
            this.btn_add.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_add.UseVisualStyleBackColor = true;
            this.btn_add.Click += new System.EventHandler(this.btn_add_Click);
            // 
            // frm_main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(434, 262);
            this.Controls.Add(this.btn_settings);
            this.Controls.Add(this.flp_folder);
            this.Controls.Add(this.btn_add);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(450, 300);
            this.Name = "frm_main";
            this.Text = "HDDCare";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_main_FormClosing);
            this.Load += new System.EventHandler(this.frm_main_Load);
            this.SizeChanged += new System.EventHandler(this.frm_main_SizeChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }



        #endregion
    }
}
