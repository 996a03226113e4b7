/*
 * Refreshes the files under a root directory by copying each one next to itself with a ".hdc"
 * suffix, carrying over access rules, attributes and timestamps, then deleting the original and
 * moving the copy into its place. start runs a whole pass in this order: it reads the resume point
 * from a hidden log file, counts the files, walks the tree, stamps the care time and empties the
 * log. The counting and the walk both skip any folder named "windows", so they cover the same set
 * of folders. The Work flag, the counters and the Files list are written while the pass runs and
 * read through the properties by the UI code.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace HDDCare
{
    class CFileCare
    {
        #region - Attribute

        /// <summary>
        /// Switches from skipping to processing once the walk reaches the resume file. It then
        /// stays set for the rest of the walk, including recursive calls, and start does not reset
        /// it.
        /// </summary>
        private bool copy = false;

        /// <summary>
        /// Hidden file in the root directory that holds the path of the last processed file, so an
        /// interrupted pass can resume there.
        /// </summary>
        private string logFile = "";

        /// <summary>
        /// Resume point read from the log; an empty string means processing begins with the first
        /// file.
        /// </summary>
        private string lastFile = "";

        /// <summary>
        /// Result of the last pass, taken from what recur returns for the root.
        /// </summary>
        private bool allSucess = false;
        private DateTime lastCare = DateTime.Now;
        private List<string> files = new List<string>();
        private bool clearFileList = true;
        private string rootDir = "";
        private bool work = false;

        /// <summary>
        /// Total number of files found by set_anzFiles before the walk; it is the denominator for
        /// progress.
        /// </summary>
        private int anzFiles = 0;
        /// <summary>
        /// Files visited by recur so far, including those skipped before the resume point.
        /// </summary>
        private int erlFiles = 0;

        #endregion

        #region - Properties

        public string LastFile
        {
            get { return lastFile; }
        }

        public DateTime LastCare
        {
            get { return lastCare; }
        }

        public bool AllSucess
        {
            get { return allSucess; }
            set { allSucess = value; }
        }

        public List<string> Files
        {
            get { return files; }
        }
        
        public bool ClearFileList
        {
            get { return clearFileList; }
            set { clearFileList = value; }
        }

        public string RootDir
        {
            get { return rootDir; }
            set { rootDir = value; }
        }

        public bool Work
        {
            get { return work; }
        }

        public int AnzFiles
        {
            get { return anzFiles; }
        }

        public int ErlFiles
        {
            get { return erlFiles; }
        }

        #endregion

        public CFileCare(string pRootDir, DateTime pLastCare)
        {
            rootDir = pRootDir;
            logFile = pRootDir + @"\log.hdclog";
            lastCare = pLastCare;
        }

        #region - Methoden

        /// <summary>
        /// Writes a full copy to pFile + ".hdc", overwriting any earlier one, and copies the access
        /// rules, the attributes and all six timestamps onto it. If the file no longer exists, it
        /// returns false without a list entry. On an exception it records "ERROR|" and returns
        /// false.
        /// </summary>
        private bool file_copy(string pFile)
        {
            bool retVal = false;
            try
            {
                if (System.IO.File.Exists(pFile))
                {
                    File.Copy(pFile, pFile + ".hdc", true);
                    // Access rules are copied only where the platform supports them; elsewhere the
                    // exception is ignored and the remaining steps still run.
                    try { File.SetAccessControl(pFile + ".hdc", File.GetAccessControl(pFile)); } catch (PlatformNotSupportedException) { }
                    File.SetAttributes(pFile + ".hdc", File.GetAttributes(pFile));
                    File.SetCreationTime(pFile + ".hdc", File.GetCreationTime(pFile));
                    File.SetCreationTimeUtc(pFile + ".hdc", File.GetCreationTimeUtc(pFile));
                    File.SetLastAccessTime(pFile + ".hdc", File.GetLastAccessTime(pFile));
                    File.SetLastAccessTimeUtc(pFile + ".hdc", File.GetLastAccessTimeUtc(pFile));
                    File.SetLastWriteTime(pFile + ".hdc", File.GetLastWriteTime(pFile));
                    File.SetLastWriteTimeUtc(pFile + ".hdc", File.GetLastWriteTimeUtc(pFile));
                    retVal = true;
                }
            }
            catch (System.Exception)
            {
                files.Add("ERROR|" + pFile);
            }
            return retVal;
        }

        /// <summary>
        /// Replaces the original with the copy made by file_copy: it deletes pFile, then moves
        /// pFile + ".hdc" onto that name and records "SUCCESS|". It returns true only when, after
        /// the delete, the original is gone and the copy exists.
        /// </summary>
        private bool file_move(string pFile)
        {
            bool retVal = false;
            try
            {
                if (System.IO.File.Exists(pFile))
                {
                    File.Delete(pFile);
                }
                if (!File.Exists(pFile) && File.Exists(pFile + ".hdc"))
                {
                    // This branch runs when the original's own last extension is "hdc". For
                    // example, with a.txt.hdc and its copy a.txt.hdc.hdc, the copy is moved to
                    // a.txt if that name is free, and both remaining names are then deleted.
                    if (pFile.Split('.')[pFile.Split('.').Length - 1].Equals("hdc"))
                    {
                        if (!File.Exists(pFile.Replace(".hdc", "")))
                        {
                            File.Move(pFile + ".hdc", pFile.Replace(".hdc", ""));
                        }
                        File.Delete(pFile);
                        File.Delete(pFile + ".hdc");
                    }
                    else
                    {
                        File.Move(pFile + ".hdc", pFile);
                    }
                    files.Add("SUCCESS|" + pFile);
                    retVal = true;
                }
            }
            catch (System.Exception)
            {
                files.Add("ERROR|" + pFile);
            }
            return retVal;
        }

        /// <summary>
        /// Walks pDir depth first: subfolders first, then the folder's own files, each one going
        /// through copy, move, log entry and counter. It returns true if a file here was skipped or
        /// replaced, or if the folder holds no files. An exception ends this folder's walk and
        /// returns the value reached so far.
        /// </summary>
        private bool recur(string pDir)
        {
            bool retVal = false;
            try
            {
                work = true;
                DirectoryInfo dirList = new DirectoryInfo(pDir);

                foreach (DirectoryInfo dir in dirList.GetDirectories())
                {
                    string[] splits = dir.FullName.Split('\\');
                    // Only the last path segment is compared, so a folder named windows at any
                    // depth is skipped together with its whole subtree.
                    if (!splits[splits.Length - 1].Equals("windows", StringComparison.CurrentCultureIgnoreCase))
                    {
                        if (!recur(dir.FullName))
                        {
                            allSucess = retVal;
                        }
                    }
                }
                foreach (FileInfo file in dirList.GetFiles())
                {
                    // The resume file itself is processed again, because reaching it turns copy on
                    // before the check below.
                    if (file.FullName.Equals(lastFile) || lastFile.Equals(""))
                    {
                        copy = true;
                    }
                    else
                    {
                        if (!copy)
                        {
                            retVal = true;
                        }
                    }
                    if (copy)
                    {
                        // Allows up to six attempts: i counts from 0 to 5, and the attempt made
                        // with i at 5 ends the loop even if it fails. A success stops the loop
                        // early.
                        int i = 0;
                        bool retry = true;
                        while (retry)
                        {
                            if (file_copy(file.FullName))
                            {
                                if (file_move(file.FullName))
                                {
                                    retVal = true;
                                    retry = false;
                                }
                            }
                            if (i < 5)
                            {
                                i++;
                            }
                            else
                            {
                                retry = false;
                            }
                        }
                        // The log is overwritten with just this path, so writing it after each
                        // file keeps the resume point current.
                        writeLog(file.FullName);
                        lastFile = file.FullName;
                    }
                    // Counted for every file visited, skipped or not, so progress also includes
                    // the part finished in an earlier run.
                    erlFiles++;
                }
                // A folder without files counts as a success.
                if (dirList.GetFiles().Length == 0)
                {
                    retVal = true;
                }
                
            }
            catch (System.Exception)
            {
            }
            return retVal;
        }

        /// <summary>
        /// A StreamWriter opened this way replaces the file, so the log only ever holds one path.
        /// The hidden attribute is cleared first, because opening an existing hidden file for
        /// overwrite fails, and it is set again afterwards.
        /// </summary>
        private void writeLog(string pFile)
        {
            try
            {
                if (File.Exists(logFile))
                {
                    System.IO.File.SetAttributes(logFile, System.IO.FileAttributes.Normal);
                }
                StreamWriter log = new StreamWriter(logFile);
                log.WriteLine(pFile);
                log.Close();
                System.IO.File.SetAttributes(logFile, System.IO.FileAttributes.Hidden);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Takes the first line of the log as the resume point; if there is no log, lastFile keeps
        /// its current value.
        /// </summary>
        private void read_lastFile()
        {
            try
            {
                if (File.Exists(logFile))
                {
                    StreamReader log = new StreamReader(logFile);
                    lastFile = log.ReadLine();
                    log.Close();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Leaves the log holding one empty line, which read_lastFile reads back as an empty
        /// string, so the next pass starts from the first file.
        /// </summary>
        private void clear_Log()
        {
            try
            {
                if (File.Exists(logFile))
                {
                    System.IO.File.SetAttributes(logFile, System.IO.FileAttributes.Normal);
                }
                StreamWriter log = new StreamWriter(logFile);
                log.WriteLine("");
                log.Close();
                System.IO.File.SetAttributes(logFile, System.IO.FileAttributes.Hidden);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Counts files using the same folder rule as recur. An error in one folder stops counting
        /// there without affecting the others.
        /// </summary>
        private void set_anzFiles(string pDir)
        {
            try
            {
                DirectoryInfo dirList = new DirectoryInfo(pDir);

                foreach (DirectoryInfo dir in dirList.GetDirectories())
                {
                    string[] splits = dir.FullName.Split('\\');
                    if (!splits[splits.Length - 1].Equals("windows", StringComparison.CurrentCultureIgnoreCase))
                    {
                        set_anzFiles(dir.FullName);
                    }
                }
                foreach (FileInfo file in dirList.GetFiles())
                {
                    anzFiles++;
                }
            }
            catch (System.Exception)
            {
            }
        }

        #endregion

        #region - public Methoden

        /// <summary>
        /// Runs on the worker thread created by CHDDButton. The resume point is read before the
        /// walk and the log is emptied only after the walk returns, so a pass killed midway leaves
        /// the last processed path for the next start.
        /// </summary>
        public void start()
        {
            allSucess = false;
            files.Clear();
            anzFiles = erlFiles = 0;
            work = true;
            read_lastFile();
            set_anzFiles(rootDir);
            allSucess = recur(rootDir);
            // Stamped whatever the result, so the warning and error ages in the UI count from the
            // end of this pass.
            lastCare = DateTime.Now;
            clear_Log();
            work = false;
        }
        #endregion
    }
}
