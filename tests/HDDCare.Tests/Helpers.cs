using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// the program keeps folders.cfg beside its exe and its settings per user: one test at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HDDCare.Tests
{
    static class Helpers
    {
        /// <summary>
        /// Every test shares this one folders.cfg beside the program assembly.
        /// </summary>
        public static readonly string Cfg = Path.GetDirectoryName(typeof(frm_main).Assembly.Location) + @"\folders.cfg";

        // a new working folder, not the exe's, with no folders.cfg and fresh user settings in English
        public static string NewHome()
        {
            // Deleting it means a window started without Start reads no folders left by an earlier
            // test.
            File.Delete(Cfg);
            string home = Path.Combine(Path.GetTempPath(), "hddcare-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(home);
            Environment.CurrentDirectory = home;
            // Reset comes before setting the language; otherwise values from earlier tests carry
            // over through the shared user settings.
            Properties.Settings.Default.Reset();
            Properties.Settings.Default.culture = "en-GB";
            return home;
        }

        // a folder below home holding the given files, each with its name as content
        public static string NewFolder(string home, string name, params string[] files)
        {
            string folder = Path.Combine(home, name);
            Directory.CreateDirectory(folder);
            foreach (string file in files)
            {
                // Content equals the name, so sizes are known ("a.jpg" is 5 bytes) and a rewrite
                // can be checked by reading the file back.
                File.WriteAllText(Path.Combine(folder, file), file);
            }
            return folder;
        }

        // writes folders.cfg with the given lines (folder|ticks of the last care) and starts the main window on it
        public static frm_main Start(params string[] folders)
        {
            // With no arguments, an empty folders.cfg is written.
            File.WriteAllLines(Cfg, folders);
            frm_main main = new frm_main();
            main.Show();
            return main;
        }

        public static Control.ControlCollection Folders(frm_main main)
        {
            return Find<FlowLayoutPanel>(main, "flp_folder").Controls;
        }

        // answers the next modal dialogs (message box, folder dialog) one by one with the given results; collects their titles
        public static List<string> Answer(params DialogResult[] results)
        {
            List<string> answered = new List<string>();
            Form last = null;
            // A Windows Forms timer ticks on the UI thread, which keeps running inside a modal
            // dialog's loop, so it can answer while the click that opened the dialog is still
            // blocked.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Skipping last keeps a dialog that is still closing from being answered twice.
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f != last);
                if (dialog != null)
                {
                    answered.Add(dialog.Text);
                    dialog.DialogResult = results[answered.Count - 1];
                    last = dialog;
                    // Stopping after the last result means results are used in order and never
                    // read past the end.
                    if (answered.Count == results.Length)
                    {
                        timer.Stop();
                    }
                }
            };
            timer.Start();
            // The list fills as dialogs appear, so read it only after the click has returned.
            return answered;
        }

        // lets the window system deliver its events until done, for ten seconds at most
        public static void Pump(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            // The wait is bounded, so a condition that is never met fails the assertion instead of
            // hanging the run.
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        public static T Get<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        public static void SetField(object target, string name, object value)
        {
            target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
        }

        public static T Find<T>(Control form, string name) where T : Control
        {
            // Single throws unless exactly one control with the name exists anywhere below the
            // form.
            return (T)form.Controls.Find(name, true).Single();
        }

        // runs an event handler of the form, as its control or timer would
        public static void Raise(object target, string handler, object sender = null, EventArgs e = null)
        {
            // A null e becomes EventArgs.Empty; exceptions from the handler arrive wrapped in
            // TargetInvocationException.
            target.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, new object[] { sender, e ?? EventArgs.Empty });
        }

        public static T OpenForm<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Single();
        }
    }

    // tests of the program's windows: each in a new working folder, its windows closed after it
    public abstract class WindowTests : IDisposable
    {
        protected readonly string home = Helpers.NewHome();

        public void Dispose()
        {
            // The collection is copied first, because disposing a form removes it from OpenForms
            // while it is being enumerated.
            foreach (Form form in new System.Collections.ArrayList(Application.OpenForms))
            {
                form.Dispose();
            }
        }
    }
}
