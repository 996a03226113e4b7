using System;
using System.Windows.Forms;


namespace HDDCare
{
    public partial class frm_settings : Form
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form-Designer generierter Code

        private Label lbl_warningTime;
        private TextBox tb_warningTime;
        private Label lbl_errorTime;
        private TextBox tb_errorTime;
        private CheckBox cb_autostart;
        private Button btn_save;
        private CheckBox cb_schedule;
        private Label lbl_notificationPeriod;
        private TextBox tb_notificationPeriod;
        private GroupBox gb_lang;
        private RadioButton rb_eng;
        private RadioButton rb_germ;

        private void InitializeComponent()
        {
            this.lbl_warningTime = new System.Windows.Forms.Label();
            this.tb_warningTime = new System.Windows.Forms.TextBox();
            this.lbl_errorTime = new System.Windows.Forms.Label();
            this.tb_errorTime = new System.Windows.Forms.TextBox();
            this.cb_autostart = new System.Windows.Forms.CheckBox();
            this.cb_schedule = new System.Windows.Forms.CheckBox();
            this.lbl_notificationPeriod = new System.Windows.Forms.Label();
            this.tb_notificationPeriod = new System.Windows.Forms.TextBox();
            this.gb_lang = new System.Windows.Forms.GroupBox();
            this.rb_eng = new System.Windows.Forms.RadioButton();
            this.rb_germ = new System.Windows.Forms.RadioButton();
            this.btn_save = new System.Windows.Forms.Button();
            this.gb_lang.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_warningTime
            // 
            this.lbl_warningTime.AutoSize = true;
            this.lbl_warningTime.Location = new System.Drawing.Point(13, 9);
            this.lbl_warningTime.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_warningTime.Name = "lbl_warningTime";
            this.lbl_warningTime.Size = new System.Drawing.Size(108, 19);
            this.lbl_warningTime.TabIndex = 0;
            this.lbl_warningTime.Text = "Warning Time:";
            // 
            // tb_warningTime
            // 
            this.tb_warningTime.Location = new System.Drawing.Point(17, 31);
            this.tb_warningTime.Name = "tb_warningTime";
            this.tb_warningTime.Size = new System.Drawing.Size(100, 27);
            this.tb_warningTime.TabIndex = 1;
            this.tb_warningTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_warningTime_KeyPress);
            // 
            // lbl_errorTime
            // 
            this.lbl_errorTime.AutoSize = true;
            this.lbl_errorTime.Location = new System.Drawing.Point(13, 74);
            this.lbl_errorTime.Name = "lbl_errorTime";
            this.lbl_errorTime.Size = new System.Drawing.Size(81, 19);
            this.lbl_errorTime.TabIndex = 2;
            this.lbl_errorTime.Text = "Error Time";
            // 
            // tb_errorTime
            // 
            this.tb_errorTime.Location = new System.Drawing.Point(17, 97);
            this.tb_errorTime.Name = "tb_errorTime";
            this.tb_errorTime.Size = new System.Drawing.Size(100, 27);
            this.tb_errorTime.TabIndex = 3;
            this.tb_errorTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_errorTime_KeyPress);
            // 
            // cb_autostart
            // 
            this.cb_autostart.AutoSize = true;
            this.cb_autostart.Location = new System.Drawing.Point(17, 194);
            this.cb_autostart.Name = "cb_autostart";
            this.cb_autostart.Size = new System.Drawing.Size(94, 23);
            this.cb_autostart.TabIndex = 4;
            this.cb_autostart.Text = "Autostart";
            this.cb_autostart.UseVisualStyleBackColor = true;
            // 
            // cb_schedule
            // 
            this.cb_schedule.AutoSize = true;
            this.cb_schedule.Location = new System.Drawing.Point(17, 223);
            this.cb_schedule.Name = "cb_schedule";
            this.cb_schedule.Size = new System.Drawing.Size(90, 23);
            this.cb_schedule.TabIndex = 6;
            this.cb_schedule.Text = "Schedule";
            this.cb_schedule.UseVisualStyleBackColor = true;
            this.cb_schedule.CheckedChanged += new System.EventHandler(this.cb_schedule_CheckedChanged);
            // 
            // lbl_notificationPeriod
            // 
            this.lbl_notificationPeriod.AutoSize = true;
            this.lbl_notificationPeriod.Location = new System.Drawing.Point(13, 139);
            this.lbl_notificationPeriod.Name = "lbl_notificationPeriod";
            this.lbl_notificationPeriod.Size = new System.Drawing.Size(136, 19);
            this.lbl_notificationPeriod.TabIndex = 7;
            this.lbl_notificationPeriod.Text = "notification Period";
            // 
            // tb_notificationPeriod
            // 
            this.tb_notificationPeriod.Location = new System.Drawing.Point(17, 161);
            this.tb_notificationPeriod.Name = "tb_notificationPeriod";
            this.tb_notificationPeriod.Size = new System.Drawing.Size(100, 27);
            this.tb_notificationPeriod.TabIndex = 8;
            this.tb_notificationPeriod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_notificationPeriod_KeyPress);
            // 
            // gb_lang
            // 
            this.gb_lang.Controls.Add(this.rb_eng);
            this.gb_lang.Controls.Add(this.rb_germ);
            this.gb_lang.Location = new System.Drawing.Point(12, 253);
            this.gb_lang.Name = "gb_lang";
            this.gb_lang.Size = new System.Drawing.Size(189, 100);
            this.gb_lang.TabIndex = 9;
            this.gb_lang.TabStop = false;
            this.gb_lang.Text = "gb_lang";
            // 
            // rb_eng
            // 
            this.rb_eng.AutoSize = true;
            this.rb_eng.Image = global::HDDCare.Properties.Resources.United_Kingdom_icon;
            this.rb_eng.Location = new System.Drawing.Point(91, 26);
            this.rb_eng.Name = "rb_eng";
            this.rb_eng.Size = new System.Drawing.Size(78, 64);
            this.rb_eng.TabIndex = 1;
            this.rb_eng.TabStop = true;
            this.rb_eng.UseVisualStyleBackColor = true;
            // 
            // rb_germ
            // 
            this.rb_germ.AutoSize = true;
            this.rb_germ.Image = global::HDDCare.Properties.Resources.Germany_icon;
            this.rb_germ.Location = new System.Drawing.Point(7, 26);
            this.rb_germ.Name = "rb_germ";
            this.rb_germ.Size = new System.Drawing.Size(78, 64);
            this.rb_germ.TabIndex = 0;
            this.rb_germ.TabStop = true;
            this.rb_germ.UseVisualStyleBackColor = true;
            // 
            // btn_save
            // 
            this.btn_save.AutoSize = true;
            this.btn_save.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_save.Image = global::HDDCare.Properties.Resources.save_icon_48;
            this.btn_save.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_save.Location = new System.Drawing.Point(12, 359);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(158, 54);
            this.btn_save.TabIndex = 5;
            this.btn_save.Text = "&Save and Exit";
            this.btn_save.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // frm_settings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(265, 418);
            this.Controls.Add(this.gb_lang);
            this.Controls.Add(this.tb_notificationPeriod);
            this.Controls.Add(this.lbl_notificationPeriod);
            this.Controls.Add(this.cb_schedule);
            this.Controls.Add(this.btn_save);
            this.Controls.Add(this.cb_autostart);
            this.Controls.Add(this.tb_errorTime);
            this.Controls.Add(this.lbl_errorTime);
            this.Controls.Add(this.tb_warningTime);
            this.Controls.Add(this.lbl_warningTime);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frm_settings";
            this.Text = "Settings";
            this.gb_lang.ResumeLayout(false);
            this.gb_lang.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
