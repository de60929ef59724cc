using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace ColorCombo.Tests
{
    /// <summary>The popup, the voice options and the tray temperature's position.</summary>
    [TestFixture]
    public class FormsTests : Harness
    {
        [Test]
        public void PopupShowsTheSavedValuesAndHidesOnClick()
        {
            MySettings.LocationName = "New York, NY";
            MySettings.PopTemp = "35°F";
            MySettings.PopWinds = "WNW at 12 mph";
            MySettings.POPuv = "1";
            MySettings.PopBackground = Color.Black;
            MySettings.PopForecolor = Color.White;
            MySettings.PopPicture = Dir + "/images/set1/30.png";
            using (var pop = new Popup())
            {
                pop.Show();
                Assert.IsTrue(MySettings.AtaGlanceVisable);
                Assert.AreEqual("New York, NY", Child<Label>(pop, "label1").Text);
                var values = Child<Label>(pop, "label2").Text;
                StringAssert.Contains("Temperature: 35°F", values);
                StringAssert.Contains("Winds: WNW at 12 mph", values);
                StringAssert.Contains("UV Index: 1", values);
                Assert.AreEqual(Color.Black, pop.BackColor);
                Assert.IsNotNull(Child<PictureBox>(pop, "pictureBox1").Image);
                var area = Screen.PrimaryScreen.WorkingArea;
                Assert.AreEqual(new Point(area.Right - pop.Width, area.Bottom - pop.Height), pop.Location);

                Call(pop, "Popup_Click", pop, System.EventArgs.Empty);
                Assert.IsFalse(pop.Visible);
                Assert.IsFalse(MySettings.AtaGlanceVisable);
            }
        }

        [Test]
        public void SpeakOptionsSavesOnOkOnly()
        {
            MySettings.VoiceSpeed = 3;
            MySettings.VoiceVolume = 80;
            using (var options = new SpeakOptions())
            {
                options.Show();
                var speed = Child<TrackBar>(options, "trackBar1");
                var volume = Child<TrackBar>(options, "trackBar2");
                Assert.AreEqual(3, speed.Value);
                Assert.AreEqual(80, volume.Value);
                speed.Value = -4;
                volume.Value = 50;
                options.Hide();
                Assert.AreEqual(3, MySettings.VoiceSpeed);

                options.Show();
                Assert.AreEqual(3, speed.Value);
                speed.Value = -4;
                volume.Value = 50;
                Child<Button>(options, "button1").PerformClick();
                Assert.AreEqual(DialogResult.OK, options.DialogResult);
                Assert.AreEqual(-4, MySettings.VoiceSpeed);
                Assert.AreEqual(50, MySettings.VoiceVolume);
            }
        }

        [Test]
        public void TempMoveWritesThePositionWhileOpen()
        {
            MySettings.CurrentTemp = "35°F";
            MySettings.tempX = 2;
            using (var move = new TempMove())
            {
                move.Show();
                Assert.IsTrue(MySettings.MovingTemp);
                StringAssert.Contains("35°F", Child<Label>(move, "label1").Text);
                var x = Child<NumericUpDown>(move, "numericUpDown1");
                Assert.AreEqual(2, x.Value);
                x.Value = -3;
                Child<NumericUpDown>(move, "numericUpDown2").Value = 4;
                Assert.AreEqual(-3, MySettings.tempX);
                Assert.AreEqual(4, MySettings.TempY);
                move.Close();
                Assert.IsFalse(MySettings.MovingTemp);
            }
        }
    }
}
