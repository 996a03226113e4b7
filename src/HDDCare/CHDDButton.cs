/*
 * Represents one watched folder as a button: it owns the folder's CFileCare and the thread that
 * runs its pass, and shows the folder's state as an icon and text. StartCare launches a pass.
 * updateIcon redraws the button, using the pass counters while it runs, or, when idle, how many
 * days have passed since the last care compared with the warning and error limits. The public
 * warning and error flags reflect the last idle redraw.
 */
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Threading;
using System.IO;

namespace HDDCare
{
    public class CHDDButton : Button
    {
        /// <summary>
        /// Set by updateIcon; at most one of the two is true.
        /// </summary>
        public bool warning = false;
        public bool error = false;
        
        private frm_main main;

        #region Attributes

        private string path;

        private Thread worker;

        private CFileCare fileCare;

        private int careWarningTime = 0;
        private int careErrorTime = 0;

        #endregion

        #region Properties

        /// <summary>
        /// The setter accepts only an existing directory and throws otherwise; the constructor
        /// writes the field directly, without this check.
        /// </summary>
        public string Path
        {
            get { return path; }
            set
            {
                if (Directory.Exists(value))
                {
                    path = value;
                }
                else
                {
                    throw new Exception("Directory not exists or wrong directory");
                }
            }
        }

        public Thread Worker
        {
            get { return worker; }
            set { worker = value; }
        }

        internal CFileCare FileCare
        {
            get { return fileCare; }
            set { fileCare = value; }
        }

        public int CareWarningTime
        {
            get { return careWarningTime; }
            set { careWarningTime = value; }
        }

        public int CareErrorTime
        {
            get { return careErrorTime; }
            set { careErrorTime = value; }
        }

        #endregion
        
        /// <summary>
        /// The thread is created here but not started; StartCare starts the passes.
        /// </summary>
        public CHDDButton(string pPath, DateTime pLastFileCare, frm_main pMain)
        {
            this.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Height = 75;
            path = pPath;
            fileCare = new CFileCare(path, pLastFileCare);
            worker = new Thread(fileCare.start);
            main = pMain;
        }

        public void StartCare()
        {
            // A finished Thread cannot be started again, so each run gets a new one. While a pass
            // is alive, further calls do nothing.
            if (!worker.IsAlive)
            {
                worker = new Thread(fileCare.start);
                worker.Start();
            }
        }

        public void updateIcon()
        {
            this.Image = Properties.Resources.HDDgreen.GetThumbnailImage(50, 50, null, System.IntPtr.Zero);
            
            if (worker.IsAlive)
            {
                // Share of files visited; for example, AnzFiles 200 and ErlFiles 50 give 0.5 times
                // 50 = 25 %.
                double prozent = 100.00 / fileCare.AnzFiles;
                prozent = prozent * fileCare.ErlFiles;
                this.Image = Properties.Resources.HDDRun.GetThumbnailImage(50, 50, null, System.IntPtr.Zero);
                this.Text = Math.Round(prozent, 2) + " % " + path + Environment.NewLine + main.rm.GetString("chddb_work", main.culture);
            }
            else
            {
                this.Text = path;
                warning = false;
                error = false;
                if (DateTime.Now.CompareTo((fileCare.LastCare).AddDays(careWarningTime)) >= 0)
                {
                    this.Image = Properties.Resources.HDDyellow.GetThumbnailImage(50, 50, null, System.IntPtr.Zero);
                    this.Text = path + Environment.NewLine + main.rm.GetString("chddb_warning", main.culture);
                    warning = true;
                    error = false;
                }
                // Checked after the warning, so once both limits have passed, red and the error
                // text win. For example, with limits of 30 and 60 days and the last care 70 days
                // ago, the result is error true and warning false.
                if (DateTime.Now.CompareTo((fileCare.LastCare).AddDays(careErrorTime)) >= 0)
                {
                    this.Image = Properties.Resources.HDDred.GetThumbnailImage(50, 50, null, System.IntPtr.Zero);
                    this.Text = path + Environment.NewLine + main.rm.GetString("chddb_error", main.culture);
                    error = true;
                    warning = false;
                }
            }                       
        }
    }
}
