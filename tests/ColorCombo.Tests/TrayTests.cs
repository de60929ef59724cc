/*
 * Tests the tray side of the weather form: the popup shown from the tray icon, hiding to and
 * restoring from the tray, exiting, the temperature font and offset dialogs, speech and the power
 * label. Tests build a form with NewForm and run its handlers or the icon's mouse handlers by
 * name. Dialogs the form opens are answered by callbacks passed to Answering, which set their
 * controls and close them. Pump waits for timers and deferred work until a condition holds.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace ColorCombo.Tests
{
    /// <summary>
    /// The tray icon's popup, the window's tray life, the temperature's font and position, speech
    /// and the power label.
    /// </summary>
    [TestFixture]
    public class TrayTests : Harness
    {
        /// <summary>
        /// Reads the form's pop field on each use rather than keeping a copy.
        /// </summary>
        private Popup Pop
        {
            get { return Get<Popup>("pop"); }
        }

        /// <summary>
        /// One left click at (0,0), reused by every test.
        /// </summary>
        private static readonly MouseEventArgs LeftClick = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);

        [Test]
        public void HoverShowsThePopupThroughPopTimerInAutomaticMode()
        {
            MySettings.PopTemp = "35°F";
            MySettings.PopBackground = Color.Black;
            MySettings.PopPicture = Dir + "/images/set1/30.png";
            NewForm();
            Call(form, "Form1_Load");
            // In automatic mode a click alone does not show the popup.
            Call(Get<NotifyIcon>("notifyIcon1"), "OnMouseUp", LeftClick);
            Assert.IsFalse(Pop.Visible);
            Call(form, "notifyIcon1_MouseMove", null, LeftClick);
            // Moving over the icon starts popTimer, which shows the popup and then stops itself.
            Assert.IsTrue(Pump(() => Pop.Visible, 5));
            Assert.IsFalse(Get<Timer>("popTimer").Enabled);
            Assert.IsTrue(MySettings.AtaGlanceVisable);
            StringAssert.Contains("Temperature: 35°F", Child<Label>(Pop, "label2").Text);
            Assert.AreEqual(Color.Black, Pop.BackColor);
            Assert.IsNotNull(Child<PictureBox>(Pop, "pictureBox1").Image);
            var area = Screen.PrimaryScreen.WorkingArea;
            // The popup sits in the bottom-right corner of the primary screen's working area.
            Assert.AreEqual(new Point(area.Right - Pop.Width, area.Bottom - Pop.Height), Pop.Location);
        }

        [Test]
        public void LeftClickShowsThePopupInManualMode()
        {
            MySettings.autoPopup = false;
            NewForm();
            Call(form, "Form1_Load");
            Call(form, "notifyIcon1_MouseMove", null, LeftClick);
            // In manual mode, moving over the icon does not start the timer.
            Assert.IsFalse(Get<Timer>("popTimer").Enabled);
            var icon = Get<NotifyIcon>("notifyIcon1");
            Call(icon, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
            Assert.IsFalse(Pop.Visible);
            // Under Mono, once the icon has raised a double click, a click raises MouseUp alone.
            Call(icon, "OnDoubleClick", EventArgs.Empty);
            Call(icon, "OnMouseUp", LeftClick);
            Assert.IsTrue(Pop.Visible);
            // Clicking the popup hides it and clears the stored visible flag.
            Call(Pop, "Popup_Click", Pop, EventArgs.Empty);
            Assert.IsFalse(Pop.Visible);
            Assert.IsFalse(MySettings.AtaGlanceVisable);
        }

        /// <summary>
        /// The window is shown. Mono reads a window sent to the tray back as Normal (here, with no
        /// window manager, it stays mapped), so being off the taskbar is what marks it as hidden.
        /// Load runs once, although Mono raises it again each time the handle is made anew.
        /// </summary>
        [Test]
        public void OpenHideAndCloseMoveTheWindowToAndFromTheTray()
        {
            MySettings.Location = "New York, NY";
            NewForm();
            form.Show();
            // Kept so the final assert can show that load did not run again and reset the path.
            string settingsPath = Get<string>("mySettingsPath");
            Set("OSversion", "7");
            Call(form, "openWeatherCenterToolStripMenuItem_Click");
            Assert.AreEqual(FormWindowState.Normal, form.WindowState);
            Assert.IsTrue(form.ShowInTaskbar);

            Call(form, "button5_Click");
            Assert.IsFalse(form.ShowInTaskbar);
            Assert.IsTrue(Get<NotifyIcon>("notifyIcon1").Visible);

            Call(form, "notifyIcon1_MouseDoubleClick", null, LeftClick);
            Assert.AreEqual(FormWindowState.Normal, form.WindowState);
            Assert.IsTrue(form.ShowInTaskbar);

            // A user close is cancelled and the window goes to the tray instead.
            var closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
            Call(form, "Form1_FormClosing", null, closing);
            Assert.IsTrue(closing.Cancel);
            Assert.IsFalse(form.ShowInTaskbar);
            Call(form, "openWeatherCenterToolStripMenuItem_Click");
            Assert.IsTrue(form.ShowInTaskbar);
            Assert.AreEqual(settingsPath, Get<string>("mySettingsPath"));
        }

        [Test]
        public void ExitClosesTheProgram()
        {
            MySettings.Location = "New York, NY";
            NewForm();
            form.Show();
            // Captured before exit, because Pop reads through the form.
            var pop = Pop;
            Call(form, "toolStripMenuItem1_Click");
            // The close may finish later, so Pump waits for disposal before the asserts.
            Pump(() => form.IsDisposed, 5);
            Assert.IsTrue(form.IsDisposed);
            Assert.IsTrue(pop.IsDisposed);
            // Cleared so nothing later uses the disposed window.
            form = null;
        }

        [Test]
        public void ChosenFontIsStoredAndDrawn()
        {
            NewForm();
            Get<Label>("lblCurrentTmp").Text = "35°F";
            // Answering runs the handler, answers each dialog with the callback and returns the
            // dialogs seen. Exactly one dialog is expected here.
            var seen = Answering(() => Call(form, "changeTemperatureFontToolStripMenuItem_Click"), dialog =>
            {
                // The size list is the one whose current text is 8.
                var sizes = dialog.Controls.OfType<ListBox>().First(list => list.Text == "8");
                sizes.SelectedItem = "12";
                dialog.Controls.OfType<Button>().Single(button => button.Text == "OK").PerformClick();
                return true;
            });
            Assert.AreEqual(1, seen.Length);
            Assert.AreEqual(12, MySettings.myFont.Size);
            Assert.IsNotNull(Get<NotifyIcon>("notifyIcon1").Icon);
        }

        [Test]
        public void AdjustingTheTemperatureIconStoresItsPosition()
        {
            // A stored X of 2 lets the test check that the dialog starts from the saved value.
            MySettings.tempX = 2;
            NewForm();
            Get<Label>("lblCurrentTmp").Text = "35°F";
            string shown = null;
            decimal startX = 0;
            bool moving = false;
            var seen = Answering(() => Call(form, "adjustTemperatureIconToolStripMenuItem_Click"), dialog =>
            {
                shown = Child<Label>(dialog, "label1").Text;
                // Read while the dialog is open, when the icon is shown in moving mode.
                moving = MySettings.MovingTemp;
                var x = Child<NumericUpDown>(dialog, "numericUpDown1");
                startX = x.Value;
                x.Value = -3;
                Child<NumericUpDown>(dialog, "numericUpDown2").Value = 4;
                Child<Button>(dialog, "button1").PerformClick();
                return true;
            });
            Assert.AreEqual(1, seen.Length);
            StringAssert.Contains("35°F", shown);
            Assert.IsTrue(moving);
            Assert.AreEqual(2, startX);
            Assert.AreEqual(-3, MySettings.tempX);
            Assert.AreEqual(4, MySettings.TempY);
            Assert.IsFalse(MySettings.MovingTemp);
            // OK stores both offsets, ends moving mode and stops timer2.
            Assert.IsFalse(Get<Timer>("timer2").Enabled);
        }

        [Test]
        public void SpeakingSaysTheTimeAndTemperatureIntoTheWaveFile()
        {
            // SPEECH_WAV names the file the speech is written to, so the test can check its size.
            string wav = Path.Combine(Path.GetTempPath(), "speech-test.wav");
            File.Delete(wav);
            Environment.SetEnvironmentVariable("SPEECH_WAV", wav);
            try
            {
                MySettings.LocationName = "New York, NY";
                MySettings.VoiceSpeed = 3;
                NewForm();
                Get<Label>("lblCurrentTmp").Text = "35°F";
                Get<Label>("lblLocalTime").Text = "Local Time 1:21 PM in";
                Answering(() => Call(form, "speakTimeAndTemperatureToolStripMenuItem_Click"), dialog =>
                {
                    // The first dialog is closed without its button, so the speed change is
                    // discarded and nothing is spoken.
                    Child<TrackBar>(dialog, "trackBar1").Value = -4;
                    return Close(dialog);
                });
                Assert.IsNull(Get<string>("Speak_Text"));
                Assert.AreEqual(3, MySettings.VoiceSpeed);

                int shownSpeed = 0;
                var seen = Answering(() => Call(form, "speakTimeAndTemperatureToolStripMenuItem_Click"), dialog =>
                {
                    var speed = Child<TrackBar>(dialog, "trackBar1");
                    shownSpeed = speed.Value;
                    speed.Value = 2;
                    Child<TrackBar>(dialog, "trackBar2").Value = 50;
                    Child<Button>(dialog, "button1").PerformClick();
                    return true;
                });
                Assert.AreEqual(1, seen.Length);
                // The dialog opens at the stored speed, not at the discarded value.
                Assert.AreEqual(3, shownSpeed);
                // The text is the local time label, then the location, then the temperature.
                Assert.AreEqual("Local Time 1:21 PM in New York, NY. The temperature is 35°F.", Get<string>("Speak_Text"));
                Assert.AreEqual(2, MySettings.VoiceSpeed);
                Assert.AreEqual(50, MySettings.VoiceVolume);
                // Speak_Text returns to null once speaking finishes. A file over 8000 bytes shows
                // that audio was written.
                Assert.IsTrue(Pump(() => Get<string>("Speak_Text") == null));
                Assert.Greater(new FileInfo(wav).Length, 8000);
            }
            finally
            {
                // Cleared so later tests do not write speech to the file.
                Environment.SetEnvironmentVariable("SPEECH_WAV", null);
            }
        }

        [Test]
        public void ShowPowerUsageHidesAndShowsThePowerLabel()
        {
            MySettings.Location = "New York, NY";
            NewForm();
            form.Show();
            var item = Get<ToolStripMenuItem>("showPowerUsageToolStripMenuItem");
            // Each click toggles the label and the setting. The label starts shown, so the first
            // click hides it.
            item.PerformClick();
            Assert.IsFalse(Get<Control>("label10").Visible);
            Assert.IsFalse(MySettings.showPower);
            item.PerformClick();
            Assert.IsTrue(Get<Control>("label10").Visible);
            Assert.IsTrue(MySettings.showPower);
        }
    }
}
