/*
 * Checks the main window: texts in the saved or system language, adding a folder once, and writing
 * folders.cfg on close. It also covers the due and overdue state of each folder button, scheduled
 * care, tray reminders, hiding in the tray, asking before closing, and the autostart value in the
 * user's Run key. Folders come from the path|ticks lines Start writes, and the timer handler is
 * invoked by hand to step time-dependent behaviour.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using static HDDCare.Tests.Helpers;

namespace HDDCare.Tests
{
    public class MainWindowTests : WindowTests
    {

        [Theory]
        [InlineData("de-DE", "Hinzufügen", "Einstellungen")]
        [InlineData("en-GB", "Add", "Settings")]
        public void StartsWithTheTextsOfTheSavedLanguage(string culture, string add, string settings)
        {
            Properties.Settings.Default.culture = culture;
            frm_main main = Start();

            Assert.Equal(add, Find<Button>(main, "btn_add").Text);
            Assert.Equal(settings, Find<Button>(main, "btn_settings").Text);
            Assert.True(Get<NotifyIcon>(main, "nico_icon").Visible);
        }

        [Fact]
        public void FirstStartSavesTheSystemLanguage()
        {
            // A culture of "null" makes the window take the current culture's texts and save that
            // culture, which Reload reads back from storage.
            Properties.Settings.Default.culture = "null";
            CultureInfo system = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Assert.Equal("Hinzufügen", Find<Button>(new frm_main(), "btn_add").Text);
            }
            finally
            {
                // Restoring in finally keeps a failed assertion from leaving German for later
                // tests.
                CultureInfo.CurrentCulture = system;
            }
            Properties.Settings.Default.Reload();
            Assert.Equal("de-DE", Properties.Settings.Default.culture);
        }

        [Fact]
        public void AddsAFolderOnceAndWarnsOnTheSecondTime()
        {
            string folder = NewFolder(home, "photos", "a.jpg");
            frm_main main = Start();
            Get<FolderBrowserDialog>(main, "fbd_AddFolder").SelectedPath = folder;

            Answer(DialogResult.OK);
            Find<Button>(main, "btn_add").PerformClick();
            // The second add opens two dialogs, the folder dialog then a message box; its title
            // carries the warning, and still only one button exists.
            var dialogs = Answer(DialogResult.OK, DialogResult.OK);
            Find<Button>(main, "btn_add").PerformClick();

            CHDDButton button = (CHDDButton)Assert.Single(Folders(main));
            Assert.Equal(folder, button.Path);
            Assert.Contains("Schutz vorhanden", dialogs[1]);
        }

        [Fact]
        public void GuardedFoldersSurviveARestart()
        {
            string folder = NewFolder(home, "photos", "a.jpg");
            DateTime lastCare = new DateTime(2026, 1, 2, 3, 4, 5);
            // The first line names a folder that does not exist; it still becomes a button and is
            // written back, so order and ticks of both lines survive.
            string[] cfg = { Path.Combine(home, "unplugged") + "|" + lastCare.Ticks, folder + "|" + lastCare.Ticks };
            frm_main main = Start(cfg);
            CHDDButton button = (CHDDButton)Folders(main)[1];
            Assert.Equal(folder, button.Path);
            Assert.Equal(lastCare, button.FileCare.LastCare);

            // Deleting the file first proves closing writes it anew; Yes answers the close
            // question.
            File.Delete(Cfg);
            Answer(DialogResult.Yes);
            main.Close();
            Assert.Equal(cfg, File.ReadAllLines(Cfg));
        }

        [Fact]
        public void StatusFollowsWarningAndErrorTime()
        {
            Properties.Settings.Default.warningTime = 10;
            Properties.Settings.Default.errorTime = 20;
            // With 10 warning and 20 error days, cares 1, 11 and 21 days ago give no flag, warning
            // only and error only; a flagged button's text ends with its state, an unflagged one
            // shows the path.
            frm_main main = Start(new[] { 1, 11, 21 }.Select(daysAgo => NewFolder(home, "d" + daysAgo) + "|" + DateTime.Now.AddDays(-daysAgo).Ticks).ToArray());
            Raise(main, "tim_update_Tick");

            var buttons = Folders(main);
            CHDDButton green = (CHDDButton)buttons[0], yellow = (CHDDButton)buttons[1], red = (CHDDButton)buttons[2];
            Assert.False(green.warning || green.error);
            Assert.Equal(green.Path, green.Text);
            Assert.True(yellow.warning && !yellow.error);
            Assert.EndsWith("Care is due", yellow.Text);
            Assert.True(red.error && !red.warning);
            Assert.EndsWith("Care is overdue", red.Text);
        }

        [Fact]
        public void ScheduleStartsTheCareOfADueFolder()
        {
            Properties.Settings.Default.schedule = true;
            // With the schedule on, the first tick starts the care of this long-undone folder and
            // shows the button's text in the tray balloon; after the care the next tick clears
            // both flags.
            frm_main main = Start(NewFolder(home, "photos", "a.jpg") + "|" + new DateTime(2020, 1, 1).Ticks);
            CHDDButton button = (CHDDButton)Folders(main)[0];
            Raise(main, "tim_update_Tick");
            button.Worker.Join();

            Assert.Equal(button.Text, Get<NotifyIcon>(main, "nico_icon").BalloonTipText);
            Assert.StartsWith("SUCCESS|", Assert.Single(button.FileCare.Files));
            Raise(main, "tim_update_Tick");
            Assert.False(button.warning || button.error);
        }

        [Fact]
        public void RemindsOfADueFolderEveryPeriod()
        {
            // Zero warning days make the folder due at once; with a period of 1 the first tick
            // reminds, 59 stay silent and the next reminds, so a period spans sixty ticks.
            Properties.Settings.Default.warningTime = 0;
            Properties.Settings.Default.notificationPeriod = 1;
            string cfg = NewFolder(home, "photos") + "|" + DateTime.Now.Ticks;
            frm_main main = Start(cfg);
            NotifyIcon tray = Get<NotifyIcon>(main, "nico_icon");
            Func<int, int> reminders = ticks =>
            {
                int shown = 0;
                for (int i = 0; i < ticks; i++)
                {
                    tray.BalloonTipText = "";
                    Raise(main, "tim_update_Tick");
                    shown += tray.BalloonTipText == "" ? 0 : 1;
                }
                return shown;
            };
            Assert.Equal(new[] { 1, 0, 1 }, new[] { reminders(1), reminders(59), reminders(1) });

            // A period of zero gives no reminder in 61 ticks.
            Properties.Settings.Default.notificationPeriod = 0;
            main = Start(cfg);
            tray = Get<NotifyIcon>(main, "nico_icon");
            Assert.Equal(0, reminders(61));
        }

        [Fact]
        public void HidesInTheTrayAndAsksBeforeClosing()
        {
            frm_main main = Start();
            main.WindowState = FormWindowState.Minimized;
            // Minimising hides the window; Pump delivers events until it does or ten seconds pass.
            Pump(() => !main.Visible);
            Assert.False(main.Visible);

            Raise(main, "nico_icon_MouseDoubleClick", null, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
            Pump(() => main.WindowState == FormWindowState.Normal);
            Assert.Equal(FormWindowState.Normal, main.WindowState);

            // No to the close question keeps the form undisposed and minimised instead.
            var asked = Answer(DialogResult.No);
            main.Close();
            Assert.Single(asked);
            Pump(() => main.WindowState == FormWindowState.Minimized);
            Assert.False(main.IsDisposed);
            Assert.Equal(FormWindowState.Minimized, main.WindowState);
        }

        [Fact]
        public void AutostartWritesTheRunValueAndStartsHidden()
        {
            RegistryKey run = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run");
            Properties.Settings.Default.autostart = true;
            frm_main main = new frm_main();
            // The constructor already writes the exe path as the Run value; the first tick then
            // hides the shown window, and a new window with autostart off removes the value.
            Assert.Equal(typeof(frm_main).Assembly.Location, run.GetValue("HDDCare"));
            main.Show();
            Raise(main, "tim_update_Tick");
            Pump(() => !main.Visible);
            Assert.False(main.Visible);

            Properties.Settings.Default.autostart = false;
            new frm_main();
            Assert.Null(run.GetValue("HDDCare"));
        }
    }
}
