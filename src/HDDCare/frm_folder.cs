/*
 * Shows the details of one folder button in a dialog. A background thread adds up the folder's
 * file count and total size. A 500 ms timer refreshes the displayed size, count, and last and next
 * care dates, and during a pass it also shows the progress bar and the per-file results read from
 * the button's CFileCare. After a confirmation, the two buttons either start a pass on the
 * button's thread or hand the button to the main form's rem_Folder. Texts come from the main
 * form's resource manager in its culture.
 */
using HDDCare.Properties;
using System;
using System.IO;
using System.Windows.Forms;
using System.Threading;

namespace HDDCare
{
    public partial class frm_folder : Form
    {
        private CHDDButton button;
        private frm_main main;

        /// <summary>
        /// Running totals written by the counting thread and read by the timer, so the shown values
        /// grow while counting goes on.
        /// </summary>
        private double size = 0;
        private double anzFiles = 0;

        private Thread workerAnz;

        public frm_folder()
        {
            InitializeComponent();
        }

        public frm_folder(CHDDButton pHDDButton, frm_main pMain)
        {
            InitializeComponent();
            button = pHDDButton;
            tb_folderPath.Text = button.Path;
            // Counting starts before main is assigned; the counting thread uses only button.
            workerAnz = new Thread(startAnzFiles);
            workerAnz.Start();
            main = pMain;
            lbl_folderPath.Text = main.rm.GetString("folder_path", main.culture);
            lbl_anz_Files.Text = main.rm.GetString("folder_anzDat", main.culture);
            lbl_FolderSize.Text = main.rm.GetString("folder_sizeFolder", main.culture);
            lbl_erl_von.Text = main.rm.GetString("folder_comp", main.culture);
            lbl_lastCare.Text = main.rm.GetString("folder_lastCare", main.culture);
            lbl_nextCare.Text = main.rm.GetString("folder_nextCare", main.culture);
            btn_startCare.Text = main.rm.GetString("folder_runCare", main.culture);
            btn_deleteFolder.Text = main.rm.GetString("folder_delFolderBtn", main.culture);
            this.Text = main.rm.GetString("folder_title", main.culture);
        }

        /// <summary>
        /// Uses the same folder rule as CFileCare and skips any folder named windows. An exception
        /// ends counting in that folder only, and the totals keep what was added before it.
        /// </summary>
        protected void getAnzFiles(string path)
        {
            try
            {
                DirectoryInfo dirList = new DirectoryInfo(path);

                foreach (DirectoryInfo dir in dirList.GetDirectories())
                {
                    string[] splits = dir.FullName.Split('\\');
                    if (!splits[splits.Length - 1].Equals("windows", StringComparison.CurrentCultureIgnoreCase))
                    {
                        getAnzFiles(dir.FullName);
                    }
                }
                foreach (FileInfo file in dirList.GetFiles())
                {
                    anzFiles++;
                    size += file.Length;
                }
            }
            catch
            {
            }
        }

        protected void startAnzFiles()
        {
            getAnzFiles(button.Path);
        }

        private void tim_update_Tick(object sender, EventArgs e)
        {
            // Picks the largest binary unit the size exceeds; for example, 1,572,864 bytes is
            // above 1,048,576 and shows as 1.5 Megabyte.
            if (size > 1099511627776)
            {
                tb_FolerSize.Text = Math.Round(size / 1099511627776, 2).ToString() + " Terabyte (TB)";
            }
            else if (size > 1073741824)
            {
                tb_FolerSize.Text = Math.Round(size / 1073741824, 2).ToString() + " Gigabyte (GB)";
            }
            else if (size > 1048576)
            {
                tb_FolerSize.Text = Math.Round(size / 1048576, 2).ToString() + " Megabyte (MB)";
            }
            else if (size > 1024)
            {
                tb_FolerSize.Text = Math.Round(size / 1024, 2).ToString() + " Kilobyte (KB)";
            }
            else
            {
                tb_FolerSize.Text = Math.Round(size, 2).ToString() + " Byte (B)";
            }
            // Formatted with the group separator of the current culture.
            tb_anzFiles.Text = String.Format("{0:0,0}", anzFiles);

            tb_lastCare.Text = (button.FileCare.LastCare).ToLongDateString();
            // The next care date shown is the warning date, not the error date.
            tb_nextCare.Text = (button.FileCare.LastCare.AddDays(button.CareWarningTime)).ToLongDateString();
            // The box turns yellow once the warning date has passed and red once the error date
            // has also passed. Before the warning date it takes the same colour as the last-care
            // box.
            if (DateTime.Now.CompareTo((button.FileCare.LastCare).AddDays(button.CareWarningTime)) >= 0)
            {
                tb_nextCare.BackColor = System.Drawing.Color.Yellow;
            }
            if (DateTime.Now.CompareTo((button.FileCare.LastCare).AddDays(button.CareErrorTime)) >= 0)
            {
                tb_nextCare.BackColor = System.Drawing.Color.Red;
            }
            else if (DateTime.Now.CompareTo((button.FileCare.LastCare).AddDays(button.CareWarningTime)) < 0)
            {
                tb_nextCare.BackColor = tb_lastCare.BackColor;
            }

            if (button.FileCare.Work)
            {
                btn_startCare.Enabled = false;
                btn_deleteFolder.Enabled = false;

                pb_status.Maximum = button.FileCare.AnzFiles;
                // Clamped because a ProgressBar throws when Value exceeds Maximum. ErlFiles can
                // pass AnzFiles when files appear after the count.
                if (button.FileCare.ErlFiles > button.FileCare.AnzFiles)
                {
                    pb_status.Value = button.FileCare.AnzFiles;
                }
                else
                {
                    pb_status.Value = button.FileCare.ErlFiles;
                }

                // Works on a snapshot of the list the pass appends to. Entries already shown are
                // not added again, and a single ERROR entry turns the whole list red.
                string[] files = button.FileCare.Files.ToArray();
                foreach (string file in files)
                {
                    if (file.Split('|')[0].Equals("ERROR"))
                    {
                        lb_files.BackColor = System.Drawing.Color.Red;
                    }
                    if (!lb_files.Items.Contains(file))
                    {
                        lb_files.Items.Add(file);
                    }
                }
                // Selecting the last item scrolls the list to the newest entry.
                lb_files.SelectedIndex = lb_files.Items.Count - 1;

                pb_status.Visible = true;
                tb_erl_von.Text = button.FileCare.ErlFiles + " / " + button.FileCare.AnzFiles;
                tb_erl_von.Visible = true;
                lbl_erl_von.Visible = true;
                lb_files.Visible = true;
            }
            else
            {
                // When no pass is running, the result list stays visible with its last content.
                btn_startCare.Enabled = true;
                btn_deleteFolder.Enabled = true;
                pb_status.Visible = false;
                tb_erl_von.Visible = false;
                lbl_erl_von.Visible = false;
            }
        }

        private void frm_folder_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops the counting thread so it does not keep running after the dialog closes.
            workerAnz.Abort();
        }

        private void btn_startCare_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(main.rm.GetString("folder_infoText", main.culture), main.rm.GetString("folder_infoTitle", main.culture), MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
            {
                button.StartCare();
            }
        }

        private void btn_deleteFolder_Click(object sender, EventArgs e)
        {
            // No is the default button here, so pressing Enter does not remove the folder.
            if (MessageBox.Show(main.rm.GetString("folder_delMessage", main.culture), main.rm.GetString("folder_delMessageTitle", main.culture), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                main.rem_Folder(button);
                this.Close();
            }
        }
    }
}
