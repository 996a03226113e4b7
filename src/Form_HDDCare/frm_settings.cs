/*
 * Settings dialog opened from frm_main. The constructor copies the stored settings into the
 * controls and labels them through the main form's rm and culture. Saving writes the values back,
 * updates the Run registry entry, reloads the main form's language and closes the dialog.
 */
using Microsoft.Win32;
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace HDDCare
{
    public partial class frm_settings : Form
    {
        private frm_main main;
        /// <summary>
        /// The main form must already have run load_language so that rm and culture are set. Only
        /// "de-DE" and "en-GB" check a radio button; any other stored culture leaves both
        /// unchecked, and saving then keeps that culture.
        /// </summary>
        public frm_settings(frm_main pMain)
        {
            InitializeComponent();

            main = pMain;

            tb_warningTime.Text = Properties.Settings.Default.warningTime.ToString();
            tb_errorTime.Text = Properties.Settings.Default.errorTime.ToString();
            cb_autostart.Checked = Properties.Settings.Default.autostart;
            tb_notificationPeriod.Text = Properties.Settings.Default.notificationPeriod.ToString();
            cb_schedule.Checked = Properties.Settings.Default.schedule;

            switch (Properties.Settings.Default.culture) 
            { 
                case "de-DE":
                    rb_germ.Checked = true;
                    break;
                case "en-GB":
                    rb_eng.Checked = true;
                    break;
            }

            lbl_errorTime.Text = main.rm.GetString("setting_error", main.culture);
            lbl_warningTime.Text = main.rm.GetString("setting_warning", main.culture);
            cb_autostart.Text = main.rm.GetString("setting_autostart", main.culture);
            btn_save.Text = main.rm.GetString("setting_save", main.culture);
            Text = main.rm.GetString("setting_title", main.culture);
            lbl_notificationPeriod.Text = main.rm.GetString("settings_notificationPeriod", main.culture);
            cb_schedule.Text = main.rm.GetString("settings_schedule", main.culture);

            gb_lang.Text = main.rm.GetString("settings_lang", main.culture);
            
        }

        /// <summary>
        /// Marks every key except digits, comma and Backspace as handled, which blocks it. The
        /// error and notification boxes use the same filter.
        /// </summary>
        private void tb_warningTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != (char)Keys.Back && e.KeyChar != ',') 
            {
                if (!Char.IsDigit(e.KeyChar)) 
                {
                    e.Handled = true;
                }
            }
        }

        private void tb_errorTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != (char)Keys.Back && e.KeyChar != ',')
            {
                if (!Char.IsDigit(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Each number is stored only if int.TryParse succeeds, so an empty box, or one containing
        /// a comma, keeps the old value. frm_main copies these numbers into its fields only in its
        /// constructor.
        /// </summary>
        private void btn_save_Click(object sender, EventArgs e)
        {
            

            if (int.TryParse(tb_errorTime.Text, out int errorTime))
            {
                Properties.Settings.Default.errorTime = errorTime;
            }
            if (int.TryParse(tb_warningTime.Text, out int warningTime))
            {
                Properties.Settings.Default.warningTime = warningTime;
            }

            if (int.TryParse(tb_notificationPeriod.Text, out int notificationPeriod))
            {
                Properties.Settings.Default.notificationPeriod = notificationPeriod;
            }

            Properties.Settings.Default.autostart = cb_autostart.Checked;
            Properties.Settings.Default.schedule = cb_schedule.Checked;

            // The Run key under the current user makes Windows start the program at logon. The
            // value is written or removed to match the checkbox.
            if (Properties.Settings.Default.autostart)
            {
                RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run");
                rk.SetValue("HDDCare", System.Reflection.Assembly.GetExecutingAssembly().Location);
            }
            else
            {
                RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run");
                string value = (string)rk.GetValue("HDDCare");
                if (value != null)
                {
                    rk.DeleteValue("HDDCare");
                }
            }

            // The culture must be set before main.load_language so the main form picks up the new
            // language. Save then persists all the settings.
            if (rb_germ.Checked) 
            {
                Properties.Settings.Default.culture = "de-DE";
            }
            else if (rb_eng.Checked) 
            {
                Properties.Settings.Default.culture = "en-GB";
            }

            main.load_language();

            Properties.Settings.Default.Save();
            Close();
        }

        private void tb_notificationPeriod_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != (char)Keys.Back && e.KeyChar != ',')
            {
                if (!Char.IsDigit(e.KeyChar))
                {
                    e.Handled = true;
                }
            }

        }

        /// <summary>
        /// Turning scheduling on also turns autostart on; turning it off leaves autostart
        /// unchanged.
        /// </summary>
        private void cb_schedule_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_schedule.Checked) 
            {
                cb_autostart.Checked = cb_schedule.Checked;
            }
        }

    }
}
