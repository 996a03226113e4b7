namespace HDDCare
{
    partial class frm_folder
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_folder));
            this.lbl_folderPath = new System.Windows.Forms.Label();
            this.tb_folderPath = new System.Windows.Forms.TextBox();
            this.lbl_anz_Files = new System.Windows.Forms.Label();
            this.tb_anzFiles = new System.Windows.Forms.TextBox();
            this.tb_FolerSize = new System.Windows.Forms.TextBox();
            this.lbl_FolderSize = new System.Windows.Forms.Label();
            this.tim_update = new System.Windows.Forms.Timer(this.components);
            this.lbl_lastCare = new System.Windows.Forms.Label();
            this.tb_lastCare = new System.Windows.Forms.TextBox();
            this.lbl_nextCare = new System.Windows.Forms.Label();
            this.tb_nextCare = new System.Windows.Forms.TextBox();
            this.pb_status = new System.Windows.Forms.ProgressBar();
            this.lbl_erl_von = new System.Windows.Forms.Label();
            this.tb_erl_von = new System.Windows.Forms.TextBox();
            this.lb_files = new System.Windows.Forms.ListBox();
            this.btn_deleteFolder = new System.Windows.Forms.Button();
            this.btn_startCare = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_folderPath
            // 
            this.lbl_folderPath.AutoSize = true;
            this.lbl_folderPath.Location = new System.Drawing.Point(9, 9);
            this.lbl_folderPath.Name = "lbl_folderPath";
            this.lbl_folderPath.Size = new System.Drawing.Size(80, 19);
            this.lbl_folderPath.TabIndex = 0;
            this.lbl_folderPath.Text = "Dateipfad:";
            // 
            // tb_folderPath
            // 
            this.tb_folderPath.Location = new System.Drawing.Point(13, 31);
            this.tb_folderPath.Name = "tb_folderPath";
            this.tb_folderPath.ReadOnly = true;
            this.tb_folderPath.Size = new System.Drawing.Size(431, 27);
            this.tb_folderPath.TabIndex = 10;
            this.tb_folderPath.TabStop = false;
            // 
            // lbl_anz_Files
            // 
            this.lbl_anz_Files.AutoSize = true;
            this.lbl_anz_Files.Location = new System.Drawing.Point(9, 61);
            this.lbl_anz_Files.Name = "lbl_anz_Files";
            this.lbl_anz_Files.Size = new System.Drawing.Size(143, 19);
            this.lbl_anz_Files.TabIndex = 2;
            this.lbl_anz_Files.Text = "Anzahl der Dateien:";
            // 
            // tb_anzFiles
            // 
            this.tb_anzFiles.Location = new System.Drawing.Point(13, 84);
            this.tb_anzFiles.Name = "tb_anzFiles";
            this.tb_anzFiles.ReadOnly = true;
            this.tb_anzFiles.Size = new System.Drawing.Size(202, 27);
            this.tb_anzFiles.TabIndex = 3;
            this.tb_anzFiles.TabStop = false;
            // 
            // tb_FolerSize
            // 
            this.tb_FolerSize.Location = new System.Drawing.Point(242, 84);
            this.tb_FolerSize.Name = "tb_FolerSize";
            this.tb_FolerSize.ReadOnly = true;
            this.tb_FolerSize.Size = new System.Drawing.Size(202, 27);
            this.tb_FolerSize.TabIndex = 4;
            this.tb_FolerSize.TabStop = false;
            // 
            // lbl_FolderSize
            // 
            this.lbl_FolderSize.AutoSize = true;
            this.lbl_FolderSize.Location = new System.Drawing.Point(238, 61);
            this.lbl_FolderSize.Name = "lbl_FolderSize";
            this.lbl_FolderSize.Size = new System.Drawing.Size(141, 19);
            this.lbl_FolderSize.TabIndex = 5;
            this.lbl_FolderSize.Text = "Größe des Ordners:";
            // 
            // tim_update
            // 
            this.tim_update.Enabled = true;
            this.tim_update.Interval = 500;
            this.tim_update.Tick += new System.EventHandler(this.tim_update_Tick);
            // 
            // lbl_lastCare
            // 
            this.lbl_lastCare.AutoSize = true;
            this.lbl_lastCare.Location = new System.Drawing.Point(9, 114);
            this.lbl_lastCare.Name = "lbl_lastCare";
            this.lbl_lastCare.Size = new System.Drawing.Size(362, 19);
            this.lbl_lastCare.TabIndex = 6;
            this.lbl_lastCare.Text = "Letzte Lagerschadenvorsorge wurde ausgeführt am:";
            // 
            // tb_lastCare
            // 
            this.tb_lastCare.Location = new System.Drawing.Point(13, 136);
            this.tb_lastCare.Name = "tb_lastCare";
            this.tb_lastCare.ReadOnly = true;
            this.tb_lastCare.Size = new System.Drawing.Size(431, 27);
            this.tb_lastCare.TabIndex = 7;
            this.tb_lastCare.TabStop = false;
            // 
            // lbl_nextCare
            // 
            this.lbl_nextCare.AutoSize = true;
            this.lbl_nextCare.Location = new System.Drawing.Point(9, 170);
            this.lbl_nextCare.Name = "lbl_nextCare";
            this.lbl_nextCare.Size = new System.Drawing.Size(449, 19);
            this.lbl_nextCare.TabIndex = 8;
            this.lbl_nextCare.Text = "Die nächste Lagerschadenvorsorge sollte ausgeführt werden am:";
            // 
            // tb_nextCare
            // 
            this.tb_nextCare.Location = new System.Drawing.Point(13, 192);
            this.tb_nextCare.Name = "tb_nextCare";
            this.tb_nextCare.ReadOnly = true;
            this.tb_nextCare.Size = new System.Drawing.Size(431, 27);
            this.tb_nextCare.TabIndex = 9;
            this.tb_nextCare.TabStop = false;
            // 
            // pb_status
            // 
            this.pb_status.Location = new System.Drawing.Point(12, 499);
            this.pb_status.Name = "pb_status";
            this.pb_status.Size = new System.Drawing.Size(431, 23);
            this.pb_status.TabIndex = 11;
            // 
            // lbl_erl_von
            // 
            this.lbl_erl_von.AutoSize = true;
            this.lbl_erl_von.Location = new System.Drawing.Point(11, 531);
            this.lbl_erl_von.Name = "lbl_erl_von";
            this.lbl_erl_von.Size = new System.Drawing.Size(107, 19);
            this.lbl_erl_von.TabIndex = 12;
            this.lbl_erl_von.Text = "Erledigt / Von:";
            // 
            // tb_erl_von
            // 
            this.tb_erl_von.Location = new System.Drawing.Point(241, 528);
            this.tb_erl_von.Name = "tb_erl_von";
            this.tb_erl_von.ReadOnly = true;
            this.tb_erl_von.Size = new System.Drawing.Size(202, 27);
            this.tb_erl_von.TabIndex = 13;
            this.tb_erl_von.TabStop = false;
            // 
            // lb_files
            // 
            this.lb_files.FormattingEnabled = true;
            this.lb_files.HorizontalScrollbar = true;
            this.lb_files.ItemHeight = 19;
            this.lb_files.Location = new System.Drawing.Point(13, 338);
            this.lb_files.Name = "lb_files";
            this.lb_files.Size = new System.Drawing.Size(428, 156);
            this.lb_files.TabIndex = 14;
            this.lb_files.Visible = false;
            // 
            // btn_deleteFolder
            // 
            this.btn_deleteFolder.Image = global::HDDCare.Properties.Resources.folder_remove_icon_48;
            this.btn_deleteFolder.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_deleteFolder.Location = new System.Drawing.Point(12, 282);
            this.btn_deleteFolder.Name = "btn_deleteFolder";
            this.btn_deleteFolder.Size = new System.Drawing.Size(432, 50);
            this.btn_deleteFolder.TabIndex = 15;
            this.btn_deleteFolder.Text = "DELET";
            this.btn_deleteFolder.UseVisualStyleBackColor = true;
            this.btn_deleteFolder.Click += new System.EventHandler(this.btn_deleteFolder_Click);
            // 
            // btn_startCare
            // 
            this.btn_startCare.Image = global::HDDCare.Properties.Resources.run_care;
            this.btn_startCare.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_startCare.Location = new System.Drawing.Point(12, 225);
            this.btn_startCare.Name = "btn_startCare";
            this.btn_startCare.Size = new System.Drawing.Size(431, 50);
            this.btn_startCare.TabIndex = 1;
            this.btn_startCare.Text = "Lagerschadenvorsorge ausführen";
            this.btn_startCare.UseVisualStyleBackColor = true;
            this.btn_startCare.Click += new System.EventHandler(this.btn_startCare_Click);
            // 
            // frm_folder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(469, 562);
            this.Controls.Add(this.btn_deleteFolder);
            this.Controls.Add(this.lb_files);
            this.Controls.Add(this.tb_erl_von);
            this.Controls.Add(this.lbl_erl_von);
            this.Controls.Add(this.pb_status);
            this.Controls.Add(this.btn_startCare);
            this.Controls.Add(this.tb_nextCare);
            this.Controls.Add(this.lbl_nextCare);
            this.Controls.Add(this.tb_lastCare);
            this.Controls.Add(this.lbl_lastCare);
            this.Controls.Add(this.lbl_FolderSize);
            this.Controls.Add(this.tb_FolerSize);
            this.Controls.Add(this.tb_anzFiles);
            this.Controls.Add(this.lbl_anz_Files);
            this.Controls.Add(this.tb_folderPath);
            this.Controls.Add(this.lbl_folderPath);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frm_folder";
            this.Text = "Ordnereigenschaften";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_folder_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lbl_folderPath;
        private System.Windows.Forms.TextBox tb_folderPath;
        private System.Windows.Forms.Label lbl_anz_Files;
        private System.Windows.Forms.TextBox tb_anzFiles;
        private System.Windows.Forms.TextBox tb_FolerSize;
        private System.Windows.Forms.Label lbl_FolderSize;
        private System.Windows.Forms.Timer tim_update;
        private System.Windows.Forms.Label lbl_lastCare;
        private System.Windows.Forms.TextBox tb_lastCare;
        private System.Windows.Forms.Label lbl_nextCare;
        private System.Windows.Forms.TextBox tb_nextCare;
        private System.Windows.Forms.Button btn_startCare;
        private System.Windows.Forms.ProgressBar pb_status;
        private System.Windows.Forms.Label lbl_erl_von;
        private System.Windows.Forms.TextBox tb_erl_von;
        private System.Windows.Forms.ListBox lb_files;
        private System.Windows.Forms.Button btn_deleteFolder;
    }
}
