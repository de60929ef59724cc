/*
 * Runs the main window's network jobs against a local stub server through the shared Harness. Each
 * test sets Settings first, builds the window with NewForm, and calls private handlers by name
 * with Call. Pump then waits until a condition holds. Answering runs an action while a callback
 * deals with each dialog that opens. Its result is checked here against dialog titles in order.
 * Each test asserts both the visible controls and the settings left behind.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace ColorCombo.Tests
{
    /// <summary>
    /// The jobs that go through the network, against stubs/WeatherServer running on this machine
    /// with the host names pointed at it (stubs/hosts.sh).
    /// </summary>
    [TestFixture]
    public class NetworkTests : Harness
    {
        /// <summary>
        /// Climbs from Dir to the stub server's data folder. The update test rewrites this file and
        /// then restores it.
        /// </summary>
        private static readonly string VersionFile = Path.Combine(Dir, "..", "..", "..", "stubs", "WeatherServer", "bin", "data", "pads", "weather.xml");

        private BackgroundWorker Download
        {
            // The main window's download worker, looked up by its field name.
            get { return Get<BackgroundWorker>("BWgetWeatherData"); }
        }

        /// <summary>Fills the setup dialog with a location in New York County and presses OK.</summary>
        private bool SetUpNewYork(Form dialog)
        {
            // A user types while the first download, made before there was a location, ends.
            if (!(dialog is Setup)) return Close(dialog);
            // Returns false and leaves the dialog open while the download is still busy, so the
            // new location is not entered during it.
            if (Download.IsBusy) return false;
            Child<TextBox>(dialog, "textBox1").Text = "New York, NY";
            Child<TextBox>(dialog, "textBox2").Text = "USNY0996";
            Child<TextBox>(dialog, "textBox3").Text = "New York";
            // Lower case on purpose, so the assertion that follows proves OK upper-cases the
            // county code.
            Child<TextBox>(dialog, "textBox4").Text = "nyc061";
            Child<TextBox>(dialog, "textBox5").Text = "NYZ072";
            // Cleared so the assertion on doAmberAlerts shows the check box value was saved.
            Child<CheckBox>(dialog, "checkBox2").Checked = false;
            Child<Button>(dialog, "button1").PerformClick();
            return true;
        }

        [Test]
        public void FirstStartAsksForTheLocationAndFillsTheWindowFromTheFeed()
        {
            NewForm();
            var seen = Answering(() =>
            {
                form.Show();
                // Waits for the feed to fill the current temperature before Answering returns.
                Pump(() => Text("lblCurrentTmp") == "35°F");
            }, SetUpNewYork);

            // The main window's prompt comes first, then the Setup dialog, whose title is "Weather
            // Center Setup".
            CollectionAssert.AreEqual(new[] { "Setup Weather Center", "Weather Center Setup" }, seen);
            Assert.AreEqual("New York, NY", MySettings.Location);
            Assert.AreEqual("USNY0996", MySettings.LocationCode);
            // Typed as "New York" and stored upper case by OK.
            Assert.AreEqual("NEW YORK", MySettings.myCounty);
            Assert.AreEqual("NYC061", MySettings.CountyCode);
            Assert.IsFalse(MySettings.doAmberAlerts);
            Assert.AreEqual("35°F", Text("lblCurrentTmp"));
            Assert.AreEqual("New York, NY", Text("label32"));
            // Expects tomorrow in the -5 zone. For example, a UTC time of 03:00 on a Tuesday is
            // Monday 22:00 there, so lblDay1 must show Tuesday.
            Assert.AreEqual(DateTime.UtcNow.AddHours(-5).AddDays(1).ToString("dddd MMM d", CultureInfo.InvariantCulture), Text("lblDay1"));
            // The zone values are kept as strings, not numbers.
            Assert.AreEqual("-5", MySettings.TimeZoneHour);
            Assert.AreEqual("0", MySettings.TineZoneMin);
            Assert.IsFalse(MySettings.DoTimeZone);
        }

        [Test]
        public void UnknownLocationCodeShowsTheDataErrorBalloon()
        {
            // A code the stub does not know, to drive the error path.
            MySettings.LocationCode = "USXX9999";
            NewForm();
            Call(form, "GetWeatherData");
            // Pump returns whether the condition came true, so this proves the download finished.
            Assert.IsTrue(Pump(() => !Download.IsBusy));
            Assert.AreEqual("Data Error", Get<NotifyIcon>("notifyIcon1").BalloonTipTitle);
            Assert.AreEqual("Invalid location provided.", Get<NotifyIcon>("notifyIcon1").BalloonTipText);
            // The temperature label falls back to "N/A" when the data is bad.
            Assert.AreEqual("N/A", Text("lblCurrentTmp"));
        }

        /// <summary>Starts the program for a place in New York state; Load checks the alerts.</summary>
        private void StartIn(string county, string code, bool amber)
        {
            MySettings.Location = "New York, NY";
            MySettings.LocationName = "New York, NY";
            MySettings.LocationCode = "USNY0996";
            MySettings.myState = "NY";
            MySettings.myCounty = county;
            MySettings.CountyCode = code;
            MySettings.doAmberAlerts = amber;
            MySettings.TimeZoneHour = "-5";
            NewForm();
            // Form1_Load is called directly, without showing the form. The assertions follow at
            // once, so the alert check must finish inside it.
            Call(form, "Form1_Load");
        }

        private string AlertsPage()
        {
            // The alert page is written under the folder that mySettingsPath holds.
            return File.ReadAllText(Get<string>("mySettingsPath") + "/alerts.htm");
        }

        [Test]
        public void AlertForTheCountyTurnsTheLabelRedAndListsEveryMatchingAlert()
        {
            // An empty county code means the match can only come from the county name.
            StartIn("NEW YORK", "", true);
            var label = Get<Label>("toolStripStatusLabel1");
            Assert.AreEqual(Color.Red, label.BackColor);
            StringAssert.StartsWith("Child Abduction Emergency issued for New York County for New York (NY)", label.Text);
            // timer4 must be running while a new alert stands.
            Assert.IsTrue(Get<Timer>("timer4").Enabled);
            Assert.IsTrue(MySettings.NewAlert);
            // The office code is stored lower case here, while the radar test expects "OKX" upper
            // case.
            Assert.AreEqual("okx", MySettings.LocalNOAA);
            var page = AlertsPage();
            StringAssert.Contains("Child Abduction Emergency", page);
            StringAssert.Contains("Winter Storm Warning", page);
            // The page lists only alerts that match the county, so the unmatched advisory must be
            // absent.
            StringAssert.DoesNotContain("Wind Advisory", page);
            StringAssert.Contains("href=\"http://www.erh.noaa.gov/er/okx/\"", page);
        }

        /// <summary>
        /// Each row gives the county, its code, whether Amber alerts are on, and the start of the
        /// expected status text.
        /// </summary>
        [TestCase("NEW YORK", "", false, "Winter Storm Warning issued for New York County", TestName = "ChildAbductionLeftOutWhenAmberAlertsAreOff")]
        [TestCase("MANHATTAN", "NYC061", true, "Child Abduction Emergency issued for New York County", TestName = "AlertMatchedByCountyCode")]
        [TestCase("KINGS", "NYC047", true, "No Active Alerts for KINGS County At This Time", TestName = "ExpiredAlertClearsTheLabel")]
        [TestCase("RICHMOND", "NYC085", true, "Coastal Flood Warning issued for Richmond County", TestName = "ActiveAlertAfterAnExpiredOne")]
        [TestCase("QUEENS", "NYC081", true, "No Active Alerts for QUEENS County At This Time", TestName = "NoAlertForAnotherCounty")]
        public void AlertLabel(string county, string code, bool amber, string text)
        {
            StartIn(county, code, amber);
            var label = Get<Label>("toolStripStatusLabel1");
            StringAssert.StartsWith(text, label.Text);
            // The label is red exactly when the expected text is not "No Active", so KINGS and
            // QUEENS must not be red.
            Assert.AreEqual(text.StartsWith("No Active"), label.BackColor != Color.Red);
            // With Amber alerts off, the child abduction alert must be left out of the page as
            // well as the label.
            if (!amber) StringAssert.DoesNotContain("Child Abduction", AlertsPage());
        }

        [Test]
        public void UnitAndIconSetItemsRefreshTheWindow()
        {
            MySettings.Location = "New York, NY";
            MySettings.LocationCode = "USNY0996";
            NewForm();
            form.Show();
            Assert.IsTrue(Pump(() => Text("lblCurrentTmp") == "35°F"));

            Call(form, "celsiusToolStripMenuItem_Click");
            // 35°F is (35 − 32) × 5 / 9 ≈ 1.67, which the label shows as 2°C.
            Assert.AreEqual("2°C", Text("lblCurrentTmp"));
            Assert.IsTrue(MySettings.Celsius);
            Assert.IsTrue(Get<ToolStripMenuItem>("celsiusToolStripMenuItem").Checked);

            Call(form, "set2ToolStripMenuItem_Click");
            // Picking an icon set rewrites PopPicture to the matching file under Dir.
            Assert.AreEqual(Dir + "/images/set2/30.png", MySettings.PopPicture);
            Assert.IsTrue(Get<ToolStripMenuItem>("set2ToolStripMenuItem").Checked);

            Call(form, "fahrenheitToolStripMenuItem_Click");
            Assert.AreEqual("35°F", Text("lblCurrentTmp"));
        }

        [Test]
        public void UpdateCheckAsksOnlyForANewerVersion()
        {
            NewForm();
            Assert.IsEmpty(Answering(() => Call(form, "CheckForUpdate"), Close));
            string served = File.ReadAllText(VersionFile);
            try
            {
                File.WriteAllText(VersionFile, served.Replace("<Program_Version>0.0.0.0<", "<Program_Version>9.9.9.9<"));
                CollectionAssert.AreEqual(new[] { "Update Available" }, Answering(() => Call(form, "CheckForUpdate"), Close));
            }
            finally
            {
                File.WriteAllText(VersionFile, served);
            }
        }

        [Test]
        public void RadarFindsTheOfficeAndWritesItsPage()
        {
            MySettings.LocationName = "New York, NY";
            MySettings.LocationCode = "USNY0996";
            MySettings.myState = "NY";
            MySettings.myCounty = "NEW YORK";
            MySettings.Latitude = "40.71";
            MySettings.Longitude = "-74.01";
            // The radar lookup reads WCdata.xml from the current directory, which Dir supplies
            // here.
            Environment.CurrentDirectory = Dir;
            string page = Path.Combine(Environment.GetEnvironmentVariable("temp"), "radarWC.htm");
            // Deleted first, so the wait below only succeeds on a freshly written page.
            File.Delete(page);
            NewForm();
            var seen = Answering(() =>
            {
                Call(form, "viewCurrentRadarToolStripMenuItem_Click");
                // Waits for the closing tag, so a half-written file does not pass.
                Pump(() => File.Exists(page) && File.ReadAllText(page).Contains("</html>"));
            }, Close);

            Assert.IsEmpty(seen);
            Assert.IsTrue(MySettings.RadarVisible);
            Assert.AreEqual("OKX", MySettings.RadarOffice);
            StringAssert.Contains("lat=40.71&lon=-74.01&rid=OKX", File.ReadAllText(page));
            var radar = Application.OpenForms.OfType<Radar>().Single();
            Assert.AreEqual("Doppler Radar for New York, NY", radar.Text);
            radar.Close();
            // Closing the radar window clears RadarVisible.
            Assert.IsFalse(MySettings.RadarVisible);

            // Closed while the lookup runs: the lookup's end leaves the closed form alone.
            File.Delete(page);
            Call(form, "viewCurrentRadarToolStripMenuItem_Click");
            radar = Application.OpenForms.OfType<Radar>().Single();
            // The worker is taken before Close, so the test can still wait for it afterwards.
            var lookup = Field<BackgroundWorker>(radar, "BWgetData");
            radar.Close();
            Assert.IsTrue(Pump(() => !lookup.IsBusy));
            // A lookup that ends after its form has closed writes no page.
            Assert.IsFalse(File.Exists(page));

            // With no WCdata.xml in the current directory the lookup fails, and says so.
            Environment.CurrentDirectory = Path.GetDirectoryName(page);
            Call(form, "viewCurrentRadarToolStripMenuItem_Click");
            radar = Application.OpenForms.OfType<Radar>().Single();
            // The failure is reported in label1, and again no page is written.
            Assert.IsTrue(Pump(() => Child<Label>(radar, "label1").Text.StartsWith("Radar data error")));
            Assert.IsFalse(File.Exists(page));
            radar.Close();
        }
    }
}
