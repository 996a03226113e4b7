/*
 * Keeps the watched folders as CHDDButton controls in a flow panel, restoring them from
 * folders.cfg next to the executable on load and writing them back on a confirmed close. A
 * one-second timer refreshes each button and, for buttons in warning or error, either starts their
 * care run or shows a tray balloon, limited by the notification period. Minimizing hides the
 * window to the tray icon. The rm and culture fields are public so frm_settings can read them and
 * call load_language again.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

using System.Resources;
using System.Globalization;
using System.Reflection;

namespace HDDCare
{
    public partial class frm_main : Form
    {
        /// <summary>
        /// Order matters here: InitializeComponent must create the buttons before load_language
        /// sets their texts. With autostart on, the program path is written to the current user's
        /// Run registry key and hide is set, so the first timer tick sends the window to the tray.
        /// With autostart off, any existing HDDCare value there is removed.
        /// </summary>
        public frm_main()
        {
            InitializeComponent();
            
            load_language();

            warningTime = Properties.Settings.Default.warningTime;
            errorTime = Properties.Settings.Default.errorTime;
            schedule = Properties.Settings.Default.schedule;
            notificationPeriod = Properties.Settings.Default.notificationPeriod; 

            if (Properties.Settings.Default.autostart)
            {
                RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run");
                rk.SetValue("HDDCare", System.Reflection.Assembly.GetExecutingAssembly().Location);
                hide = true;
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
        }

        #region  Main Control Event

        private void btn_add_Click(object sender, EventArgs e)
        {
            fbd_AddFolder.Description = rm.GetString("opend_text", culture);
            if (fbd_AddFolder.ShowDialog() == DialogResult.OK) 
            {
                bool exist = false;
                // Paths are compared with ordinal string equality, so spellings differing only in
                // letter case count as different folders. The cast assumes the panel holds only
                // CHDDButton controls.
                foreach (Control btn in flp_folder.Controls) 
                {
                    CHDDButton hddBtn = (CHDDButton)btn;
                    if (hddBtn.Path.Equals(fbd_AddFolder.SelectedPath)) 
                    {
                        exist = true;
                    }
                }
                if (!exist) 
                {
                    // A new folder gets a last-care time of tick 0, the earliest DateTime value.
                    // The setup that follows matches frm_main_Load.
                    CHDDButton chddButton = new CHDDButton(fbd_AddFolder.SelectedPath, new DateTime(0), this);

                    chddButton.CareWarningTime = warningTime;
                    chddButton.CareErrorTime = errorTime;

                    chddButton.Width = flp_folder.Width - 25;

                    chddButton.updateIcon();
                    chddButton.MouseClick += new MouseEventHandler(btn_folder_Click);
                    
                    flp_folder.Controls.Add(chddButton);
                }
                else 
                {
                    MessageBox.Show("Dieser Ordner wird bereits geschützt bitte wählen Sie einen anderen aus", "Schutz vorhanden", MessageBoxButtons.OK, MessageBoxIcon.Warning );
                }
            }
        }

        /// <summary>
        /// Reapplies the same width rule used when buttons are created, so every button stays 25
        /// pixels narrower than the panel.
        /// </summary>
        private void flp_folder_SizeChanged(object sender, EventArgs e)
        {
            foreach (Control btn in flp_folder.Controls)
            {
                btn.Width = flp_folder.Width - 25;
            }
        }

        /// <summary>
        /// Each click opens a separate, non-modal frm_folder, so several can be open at once.
        /// </summary>
        private void btn_folder_Click(object sender, EventArgs e)
        {
            frm_folder Folder = new frm_folder((CHDDButton)sender, this);
            Folder.Show();
        }

        #endregion

        /// <summary>
        /// Runs once per second (Interval 1000), so lastShownNot counts roughly the seconds since
        /// the last balloon. With schedule on, a button in warning or error whose care is not
        /// running has its care started and always gets an info balloon, regardless of the period.
        /// Otherwise a balloon appears only when notificationPeriod is non-zero and lastShownNot
        /// has reached notificationPeriod*60. With the default of 15 that threshold is 900 ticks,
        /// and the initial value 15*60 lets the first check pass at once.
        /// </summary>
        private void tim_update_Tick(object sender, EventArgs e)
        {
            bool shown = false;
            foreach (Control btn in flp_folder.Controls)
            {
                CHDDButton btnCast = (CHDDButton)btn;
                btnCast.updateIcon();

                if (btnCast.warning || btnCast.error) 
                {
                    if (schedule && !btnCast.FileCare.Work) 
                    {
                        btnCast.StartCare();
                        btnCast.updateIcon();
                        nico_icon.BalloonTipIcon = ToolTipIcon.Info;
                        nico_icon.BalloonTipText = btnCast.Text;
                        nico_icon.BalloonTipTitle = "HDDCare";
                        nico_icon.ShowBalloonTip(30000);
                        shown = true;
                    }
                    else 
                    {
                        if (btnCast.warning && lastShownNot >= notificationPeriod*60 && notificationPeriod !=0) 
                        {
                            nico_icon.BalloonTipIcon = ToolTipIcon.Warning;
                            nico_icon.BalloonTipText = btnCast.Text;
                            nico_icon.BalloonTipTitle = "HDDCare";
                            nico_icon.ShowBalloonTip(30000);
                            shown = true;
                        }

                        if (btnCast.error && lastShownNot >= notificationPeriod * 60 && notificationPeriod != 0)
                        {
                            nico_icon.BalloonTipIcon = ToolTipIcon.Error;
                            nico_icon.BalloonTipText = btnCast.Text;
                            nico_icon.BalloonTipTitle = "HDDCare";
                            nico_icon.ShowBalloonTip(30000);
                            shown = true;
                        }
                    }
                }

               
            }

            // Any balloon shown during this tick resets the count to 1; otherwise the count grows
            // by one.
            lastShownNot = shown ? 1 : lastShownNot + 1;

            // Only the constructor sets hide, and only when autostart is on. Minimizing here
            // triggers frm_main_SizeChanged, which hides the form to the tray.
            if (hide)
            {
                WindowState = FormWindowState.Minimized;
                hide = false;
            }
        }

        /// <summary>
        /// Closing proceeds only after the user confirms. Running workers are aborted, then each
        /// folder is written to folders.cfg as a line "path|LastCare ticks", the format
        /// frm_main_Load parses, and any exception while writing is swallowed. Declining cancels
        /// the close and minimizes the window to the tray instead.
        /// </summary>
        private void frm_main_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (MessageBox.Show(rm.GetString("main_closeSure", culture), "" ,MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                foreach (Control btn in flp_folder.Controls)
                {
                    CHDDButton chddBtn = (CHDDButton)btn;
                    if (chddBtn.Worker.IsAlive)
                    {
                        chddBtn.Worker.Abort();
                    }
                }

                try 
                {
                    StreamWriter folders = new StreamWriter(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + @"\folders.cfg");

                    foreach (Control btn in flp_folder.Controls)
                    {
                        CHDDButton chddBtn = (CHDDButton)btn;
                        folders.WriteLine(chddBtn.Path + "|" + chddBtn.FileCare.LastCare.Ticks);
                    }

                    folders.Close();
                }
                catch { }
            }
            else 
            {
                e.Cancel = true;
                WindowState = FormWindowState.Minimized;
            }
        }

        /// <summary>
        /// Splits each line on '|' into the path and the tick count of the last care. Any
        /// exception, such as a missing file or an unparsable number, ends loading silently, and
        /// buttons already added stay in place.
        /// </summary>
        private void frm_main_Load(object sender, EventArgs e)
        {
            try 
            {
                StreamReader folders = new StreamReader(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + @"\folders.cfg");

                while (!folders.EndOfStream)
                {
                    string folder = folders.ReadLine();
                    CHDDButton btn = new CHDDButton(folder.Split('|')[0], new DateTime(Convert.ToInt64(folder.Split('|')[1])), this);
                    btn.CareWarningTime = warningTime;
                    btn.CareErrorTime = errorTime;
                    btn.Width = flp_folder.Width - 25;
                    btn.updateIcon();
                    btn.MouseClick += new MouseEventHandler(btn_folder_Click);
                    flp_folder.Controls.Add(btn);

                }

                folders.Close();
            }
            catch { }

        }

        /// <summary>
        /// Hides the form from the taskbar and shows an info balloon; nico_icon_MouseDoubleClick
        /// reverses this.
        /// </summary>
        private void frm_main_SizeChanged(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized) 
            {
                Hide();
                nico_icon.BalloonTipIcon = ToolTipIcon.Info;
                nico_icon.BalloonTipText = rm.GetString("bloon_hide", culture);
                nico_icon.BalloonTipTitle = "HDDCare";
                nico_icon.ShowBalloonTip(30000);
            }
        }

        private void nico_icon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Show();
            WindowState = FormWindowState.Normal;
        }

        private void btn_settings_Click(object sender, EventArgs e)
        {
            frm_settings Settings = new frm_settings(this);
            Settings.Show();
        }

        /// <summary>
        /// Removing the button takes the folder out of the timer's checks and out of the list saved
        /// on close.
        /// </summary>
        public void rem_Folder(CHDDButton pButton) 
        {
            flp_folder.Controls.Remove(pButton);
        }

        /// <summary>
        /// A stored culture of the literal string "null" means none has been chosen yet, so the
        /// current culture is used and saved for later starts. Only the two main buttons are
        /// relabelled here; other texts are looked up from rm when they are shown.
        /// </summary>
        public void load_language() 
        {
            if (Properties.Settings.Default.culture.Equals("null"))
            {
                culture = System.Globalization.CultureInfo.CurrentCulture;
                Properties.Settings.Default.culture = culture.Name;
                Properties.Settings.Default.Save();
            }
            else 
            {
                culture = new System.Globalization.CultureInfo(Properties.Settings.Default.culture);
            }
            
            // Create a resource manager to retrieve resources.
            rm = new System.Resources.ResourceManager("HDDCare.Resources.language", typeof(frm_main).Assembly);
            
            btn_add.Text = rm.GetString("main_addFolder", culture);
            btn_settings.Text = rm.GetString("main_settings", culture);

        }
    }
}
