/*
 * Opens the settings window from the main window and checks that it shows the saved values and
 * lets only digits into the notification period. It also checks that saving stores the fields,
 * switches the main window's language at once and closes the window. The autostart box writes or
 * removes the program's value in the user's Run registry key.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using static HDDCare.Tests.Helpers;

namespace HDDCare.Tests
{
    public class SettingsWindowTests : WindowTests
    {
        /// <summary>
        /// Created if missing, so GetValue returns null for an absent value instead of failing.
        /// </summary>
        private readonly RegistryKey run = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run");

        private frm_settings Open(frm_main main)
        {
            Find<Button>(main, "btn_settings").PerformClick();
            return OpenForm<frm_settings>();
        }

        [Fact]
        public void SavesTheFieldsAndSwitchesTheLanguageAtOnce()
        {
            Properties.Settings.Default.warningTime = 10;
            Properties.Settings.Default.errorTime = 20;
            frm_main main = Start();
            frm_settings settings = Open(main);
            Assert.Equal("Settings", settings.Text);
            Assert.Equal("10", Find<TextBox>(settings, "tb_warningTime").Text);
            Assert.True(Find<RadioButton>(settings, "rb_eng").Checked);

            // The letter is marked handled and so rejected; the digit passes through.
            KeyPressEventArgs letter = new KeyPressEventArgs('x'), digit = new KeyPressEventArgs('7');
            Raise(settings, "tb_notificationPeriod_KeyPress", null, letter);
            Raise(settings, "tb_notificationPeriod_KeyPress", null, digit);
            Assert.True(letter.Handled);
            Assert.False(digit.Handled);

            Find<TextBox>(settings, "tb_warningTime").Text = "5";
            // After saving, the error time is still 20, so the text "1,5" leaves the stored value
            // unchanged while the other fields are saved.
            Find<TextBox>(settings, "tb_errorTime").Text = "1,5";
            Find<TextBox>(settings, "tb_notificationPeriod").Text = "30";
            Find<CheckBox>(settings, "cb_schedule").Checked = true;
            Assert.True(Find<CheckBox>(settings, "cb_autostart").Checked);
            Find<RadioButton>(settings, "rb_germ").Checked = true;
            Find<Button>(settings, "btn_save").PerformClick();

            Properties.Settings.Default.Reload();
            Properties.Settings saved = Properties.Settings.Default;
            Assert.Equal(new object[] { 5, 20, 30, true, true, "de-DE" },
                new object[] { saved.warningTime, saved.errorTime, saved.notificationPeriod, saved.schedule, saved.autostart, saved.culture });
            // Choosing German relabels the main window's add button without a restart.
            Assert.Equal("Hinzufügen", Find<Button>(main, "btn_add").Text);
            Assert.True(settings.IsDisposed);
        }

        [Fact]
        public void AutostartIsWrittenAndRemoved()
        {
            frm_main main = Start();
            frm_settings settings = Open(main);
            Find<CheckBox>(settings, "cb_autostart").Checked = true;
            Find<Button>(settings, "btn_save").PerformClick();
            // Saving with the box ticked writes the exe path; saving unticked removes the value.
            Assert.Equal(typeof(frm_main).Assembly.Location, run.GetValue("HDDCare"));

            settings = Open(main);
            Find<CheckBox>(settings, "cb_autostart").Checked = false;
            Find<Button>(settings, "btn_save").PerformClick();
            Assert.Null(run.GetValue("HDDCare"));
        }
    }
}
