/*
 * Opens the folder window for a guarded folder and checks what it shows: path, file count and
 * size, last and next care, and a running care's progress. It also checks how the next care date
 * is coloured as it becomes due, and that starting a care or removing the folder needs a Yes. The
 * window's timer handler is invoked by hand, so each test chooses when the display refreshes.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static HDDCare.Tests.Helpers;

namespace HDDCare.Tests
{
    public class FolderWindowTests : WindowTests
    {
        private readonly frm_main main;
        private readonly CHDDButton button;
        private readonly frm_folder window;

        // guards a folder of two files (a.jpg, bb.jpg) cared for a day ago, and opens its window
        public FolderWindowTests()
        {
            // Ten warning days make the shown next care the last care plus ten days; twenty error
            // days keep a day-old care far from overdue.
            Properties.Settings.Default.warningTime = 10;
            Properties.Settings.Default.errorTime = 20;
            // The config line is path|ticks of the last care, one day back, so the folder is not
            // yet due here.
            main = Start(NewFolder(home, "photos", "a.jpg", "bb.jpg") + "|" + DateTime.Now.AddDays(-1).Ticks);
            button = (CHDDButton)Folders(main)[0];
            Raise(main, "btn_folder_Click", button);
            window = OpenForm<frm_folder>();
        }

        [Fact]
        public void ShowsTheFolderAndTheCareInProgress()
        {
            // The window counts files on its own thread; joining it makes count and size ready
            // before the refresh.
            Get<Thread>(window, "workerAnz").Join();
            Raise(window, "tim_update_Tick");

            Assert.Equal("Folder properties", window.Text);
            Assert.Equal("Folder path:", Find<Label>(window, "lbl_folderPath").Text);
            Assert.Equal(button.Path, Find<TextBox>(window, "tb_folderPath").Text);
            // Each file holds its own name, so a.jpg and bb.jpg give 5 + 6 = 11 bytes; the count
            // is shown with two digits.
            Assert.Equal("02", Find<TextBox>(window, "tb_anzFiles").Text);
            Assert.Equal("11 Byte (B)", Find<TextBox>(window, "tb_FolerSize").Text);
            Assert.Equal(button.FileCare.LastCare.ToLongDateString(), Find<TextBox>(window, "tb_lastCare").Text);
            Assert.Equal(button.FileCare.LastCare.AddDays(10).ToLongDateString(), Find<TextBox>(window, "tb_nextCare").Text);
            Assert.False(Find<ProgressBar>(window, "pb_status").Visible);

            // a care half done, with an error on its first file
            SetField(button.FileCare, "work", true);
            SetField(button.FileCare, "anzFiles", 2);
            SetField(button.FileCare, "erlFiles", 1);
            button.FileCare.Files.Add("ERROR|" + button.Path + "/a.jpg");
            Raise(window, "tim_update_Tick");

            // With one of two files done the bar reads 1 and the text "1 / 2"; an ERROR entry
            // turns the list red, and the start button is off while work is set.
            Assert.Equal(1, Find<ProgressBar>(window, "pb_status").Value);
            Assert.Equal("1 / 2", Find<TextBox>(window, "tb_erl_von").Text);
            Assert.Equal("ERROR|" + button.Path + "/a.jpg", Assert.Single(Find<ListBox>(window, "lb_files").Items));
            Assert.Equal(Color.Red, Find<ListBox>(window, "lb_files").BackColor);
            Assert.False(Find<Button>(window, "btn_startCare").Enabled);
        }

        [Fact]
        public void ColoursTheNextCareWhenDue()
        {
            TextBox nextCare = Find<TextBox>(window, "tb_nextCare");
            Color plain = Find<TextBox>(window, "tb_lastCare").BackColor;
            Raise(window, "tim_update_Tick");
            Assert.Equal(plain, nextCare.BackColor);

            // Zero warning days make the day-old care due, so the date turns yellow; zero error
            // days then make it overdue, and red replaces yellow.
            button.CareWarningTime = 0;
            Raise(window, "tim_update_Tick");
            Assert.Equal(Color.Yellow, nextCare.BackColor);

            button.CareErrorTime = 0;
            Raise(window, "tim_update_Tick");
            Assert.Equal(Color.Red, nextCare.BackColor);
        }

        [Fact]
        public void RunsTheCareOnlyAfterConfirmation()
        {
            Answer(DialogResult.No);
            Find<Button>(window, "btn_startCare").PerformClick();
            // After No the worker never ran and no entries exist; after Yes both files end as
            // SUCCESS.
            Assert.False(button.Worker.IsAlive);
            Assert.Empty(button.FileCare.Files);

            Answer(DialogResult.Yes);
            Find<Button>(window, "btn_startCare").PerformClick();
            button.Worker.Join();
            Assert.Equal(2, button.FileCare.Files.FindAll(f => f.StartsWith("SUCCESS|")).Count);
        }

        [Fact]
        public void RemovesTheFolderOnlyAfterConfirmation()
        {
            Answer(DialogResult.No);
            Find<Button>(window, "btn_deleteFolder").PerformClick();
            Assert.Single(Folders(main));

            Answer(DialogResult.Yes);
            Find<Button>(window, "btn_deleteFolder").PerformClick();
            Assert.Empty(Folders(main));
            // Confirmed removal also disposes the window.
            Assert.True(window.IsDisposed);
        }
    }
}
