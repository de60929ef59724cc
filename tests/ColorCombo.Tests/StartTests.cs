/*
 * Tests how the weather form starts up, reads a saved forecast feed, draws its tray icon and
 * switches between day and night. Each test builds a fresh form with NewForm, sets stored settings
 * or form fields, then runs the form's handlers by name through Call. It checks the results on
 * labels, menu items and settings. GetWeatherData reads the file at DataSave, so FeedSaved copies
 * the test feed there first. The day and night tests set the place's time offset so local time
 * falls on a chosen hour. The expected countdowns then follow from the fixed sunrise and sunset
 * labels.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using NUnit.Framework;

namespace ColorCombo.Tests
{
    /// <summary>Start, the forecast read from the saved feed, the tray icon, day and night.</summary>
    [TestFixture]
    public class StartTests : Harness
    {
        [Test]
        public void LoadSetsTitleAndMenuChecksFromSettings()
        {
            // These settings are stored before NewForm so the load step reads them. With autoPopup
            // off, Manual is checked and Automatic is not. The set3 path leaves set1 unchecked,
            // and showPower off hides label10.
            MySettings.LocationName = "Test Town, NY";
            MySettings.autoPopup = false;
            MySettings.IconSetPath = Dir + "/images/set3/";
            MySettings.Celsius = true;
            MySettings.showPower = false;
            NewForm();
            Call(form, "Form1_Load");

            Assert.AreEqual("Weather Center - Test Town, NY", form.Text);
            Assert.IsTrue(Get<ToolStripMenuItem>("manualToolStripMenuItem").Checked);
            Assert.IsFalse(Get<ToolStripMenuItem>("automaticToolStripMenuItem").Checked);
            Assert.IsTrue(Get<ToolStripMenuItem>("stickeyToolStripMenuItem").Checked);
            Assert.IsFalse(Get<ToolStripMenuItem>("set1ToolStripMenuItem").Checked);
            Assert.IsTrue(Get<ToolStripMenuItem>("celsiusToolStripMenuItem").Checked);
            Assert.IsFalse(Get<Control>("label10").Visible);
            StringAssert.StartsWith("Left Click Once", Get<NotifyIcon>("notifyIcon1").Text);
        }

        [Test]
        public void FirstStartGivesTheIconSetPathAndDropsTheOldFeed()
        {
            // The upgrade flag with an empty icon path is what a first start looks like.
            MySettings.UpgradeSettings = true;
            MySettings.IconSetPath = "";
            // The last assert shows that this temp file is the one DataSave names, so a first
            // start deletes an earlier feed.
            File.WriteAllText(Path.Combine(Environment.GetEnvironmentVariable("temp"), "WeatherdataC.xml"), "old");
            NewForm();
            Assert.AreEqual(Dir + "/images/set1/", MySettings.IconSetPath);
            Assert.IsFalse(MySettings.UpgradeSettings);
            Assert.IsFalse(File.Exists(DataSave));
        }

        /// <summary>Puts the test feed where the download worker would have saved it.</summary>
        private void FeedSaved()
        {
            // Overwrite is true so a feed left by an earlier step is replaced.
            File.Copy(Path.Combine(Dir, "testdata", "weather.xml"), DataSave, true);
            // With DoTimeZone off, the fixed offset of -5 is used instead of the feed's zone.
            MySettings.DoTimeZone = false;
            MySettings.TimeZoneHour = "-5";
            // Copies the stored set path into the form's own field, which the icon pictures are
            // loaded from.
            Set("myIconSetPath", MySettings.IconSetPath);
        }

        [Test]
        public void ForecastInFahrenheit()
        {
            NewForm();
            FeedSaved();
            Call(form, "GetWeatherData");

            Assert.AreEqual("35°F", Text("lblCurrentTmp"));
            Assert.AreEqual("29°F", Text("lblFeelsLike"));
            Assert.AreEqual("Conditions: Partly Cloudy", Text("lblT"));
            Assert.AreEqual("WNW at 12 mph", Text("lblDirection"));
            Assert.AreEqual("22 mph", Text("lblGust"));
            Assert.AreEqual("10 Miles", Text("lblVisibility"));
            Assert.AreEqual("30.12 in. rising", Text("lblBarometer"));
            Assert.AreEqual("Today is: Dec 14", Text("label17"));
            Assert.AreEqual("Tuesday Dec 15", Text("lblDay1"));
            Assert.AreEqual("High: 41°F", Text("lblDay1High"));
            Assert.AreEqual("Snow Showers", Text("lblForcastDay2"));
            Assert.AreEqual("Friday Night", Text("lblNightDay4"));
            Assert.AreEqual("Low: 27°F", Text("lblTodayLow2"));
            Assert.AreEqual("Precipitation: 70%", Text("lblPrecipNight2"));
            Assert.AreEqual("Airport Conditions", Text("Link2"));
            Assert.AreEqual("http://www.weather.com/traffic/USNY0996", Get<string>("mlink4"));
            Assert.AreEqual("New York, NY", MySettings.LocationName);
            Assert.AreEqual("NY", MySettings.myState);
            Assert.AreEqual("40.71", MySettings.Latitude);
            Assert.AreEqual("7:15 AM", MySettings.SunRise);
            Assert.AreEqual("35°F", MySettings.PopTemp);
            // The popup picture is the icon set path from FeedSaved with the feed's icon file name
            // appended.
            Assert.AreEqual(Dir + "/images/set1/30.png", MySettings.PopPicture);
            Assert.AreEqual(Color.Black, Get<Label>("lblCurrentTmp").ForeColor);
            Assert.IsNotNull(Get<PictureBox>("PicNightDay4").Image);
            Assert.AreEqual("Partly Cloudy", Text("lblForcastTonight"));

            // A partly written feed leaves the window as it was.
            File.WriteAllText(DataSave, "<weather><loc>");
            Call(form, "GetWeatherData");
            Assert.AreEqual("35°F", Text("lblCurrentTmp"));
        }

        [Test]
        public void ForecastInCelsius()
        {
            NewForm();
            FeedSaved();
            // The form keeps two unit flags, so both are set to switch to Celsius.
            Set("celsius", true);
            Set("fahrenheight", false);
            Call(form, "GetWeatherData");

            // Worked numbers from the same feed: 35°F gives (35-32)*5/9 = 1.67, shown as 2°C, and
            // 29°F gives -1.67, shown as -2°C. 12 mph is 19.3 kph, shown as 19. 10 miles is 16.09
            // km, shown as 16.1. 30.12 in. is about 1020 mb.
            Assert.AreEqual("2°C", Text("lblCurrentTmp"));
            Assert.AreEqual("-2°C", Text("lblFeelsLike"));
            Assert.AreEqual("WNW at 19 kph", Text("lblDirection"));
            Assert.AreEqual("35 kph", Text("lblGust"));
            Assert.AreEqual("16.1 Kilometers", Text("lblVisibility"));
            Assert.AreEqual("1020 mb. rising", Text("lblBarometer"));
            Assert.AreEqual("-7°C", Text("lblDewPoint"));
            Assert.AreEqual("High: 5°C", Text("lblDay1High"));
            Assert.AreEqual(Color.Black, Get<Label>("lblCurrentTmp").ForeColor);

            // A new download for a place at UTC+3, fetched two minutes late, with no feels-like
            // reading, read in a culture whose decimal separator is a comma.
            string late = DateTime.UtcNow.AddHours(3).AddMinutes(-2).ToString("MM/dd/yyyy h:mm tt", CultureInfo.InvariantCulture);
            File.WriteAllText(DataSave, File.ReadAllText(DataSave).Replace("<flik>29</flik>", "<flik>N/A</flik>")
                .Replace("12/14/2026 1:00 PM", late).Replace("<zone>-5</zone>", "<zone>3</zone>"));
            // Turning DoTimeZone on makes the form take the offset from the rewritten feed.
            MySettings.DoTimeZone = true;
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // German uses a comma as the decimal separator. The old culture is restored in finally
            // so later tests are unaffected.
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Call(form, "GetWeatherData");
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
            Assert.AreEqual("N/A", Text("lblFeelsLike"));
            Assert.AreEqual("N/A", MySettings.PopFeelsLike);
            // The barometer is a whole number, so no separator shows, while visibility picks up
            // the comma.
            Assert.AreEqual("1020 mb. rising", Text("lblBarometer"));
            Assert.AreEqual("16,1 Kilometers", Text("lblVisibility"));
            // The offset is read as 3 hours and 0 minutes, so the two-minute delay in fetching is
            // not taken as part of the zone.
            Assert.AreEqual("3", MySettings.TimeZoneHour);
            Assert.AreEqual("0", MySettings.TineZoneMin);
        }

        /// <summary>
        /// Copies the current tray icon into a bitmap so single pixels can be checked.
        /// </summary>
        private Bitmap TrayIcon()
        {
            return Get<NotifyIcon>("notifyIcon1").Icon.ToBitmap();
        }

        [Test]
        public void TrayIconMarksBelowZeroAndThreeDigits()
        {
            NewForm();
            var temperature = Get<Label>("lblCurrentTmp");
            temperature.Text = "-5°F";
            Call(form, "UpdateTaskBar");
            // Below zero marks pixel (8,15) in aqua, and three digits mark pixel (8,0) in red.
            // Each mark is absent in the other case.
            Assert.AreEqual(Color.Aqua.ToArgb(), TrayIcon().GetPixel(8, 15).ToArgb());
            Assert.AreNotEqual(Color.Red.ToArgb(), TrayIcon().GetPixel(8, 0).ToArgb());

            temperature.Text = "105°F";
            Call(form, "UpdateTaskBar");
            Assert.AreEqual(Color.Red.ToArgb(), TrayIcon().GetPixel(8, 0).ToArgb());
            Assert.AreNotEqual(Color.Aqua.ToArgb(), TrayIcon().GetPixel(8, 15).ToArgb());
        }

        [Test]
        public void TrayIconFramedWhileMoving()
        {
            NewForm();
            Get<Label>("lblCurrentTmp").Text = "50°F";
            // While MovingTemp is on, the icon gets a red frame, checked at the left edge pixel
            // (0,8).
            MySettings.MovingTemp = true;
            Call(form, "UpdateTaskBar");
            Assert.AreEqual(Color.Red.ToArgb(), TrayIcon().GetPixel(0, 8).ToArgb());
            MySettings.MovingTemp = false;
            Call(form, "UpdateTaskBar");
            Assert.AreNotEqual(Color.Red.ToArgb(), TrayIcon().GetPixel(0, 8).ToArgb());
        }

        /// <summary>Sets the place's offset so that its local time is the given hour.</summary>
        private void LocalHourIs(int hour)
        {
            // Worked example: at 15:40 UTC, asking for hour 12 gives an offset of -3 hours and -40
            // minutes. Local time is then 12:00 plus the current seconds.
            var utc = DateTime.UtcNow;
            MySettings.TimeZoneHour = (hour - utc.Hour).ToString();
            MySettings.TineZoneMin = (-utc.Minute).ToString();
            Get<Label>("lblSunRise").Text = "7:00 AM";
            Get<Label>("lblSunSet").Text = "5:00 PM";
            Get<Label>("lblMoon").Text = "Waxing Crescent";
            Set("myIconSetPath", MySettings.IconSetPath);
        }

        [Test]
        public void DaySchemeCountsDownToSunset()
        {
            NewForm();
            LocalHourIs(12);
            MySettings.AlertDescription = "Heavy snow.";
            // The expiry is two hours in the past, so SetMoonPic clears the alert.
            MySettings.ExpireDate = DateTime.Now.AddHours(-2).ToString();
            Call(form, "SetMoonPic");
            Assert.AreEqual("", MySettings.AlertDescription);
            StringAssert.StartsWith("No Active Alerts", Text("toolStripStatusLabel1"));
            Assert.AreEqual(Color.White, form.BackColor);
            Assert.AreEqual(Color.White, MySettings.PopBackground);
            // Local time is a few seconds past 12:00, so 5:00 PM is 4 hours 59 minutes away.
            // Daylight from 7 AM to 5 PM is 10 hours 0 minutes.
            Assert.AreEqual("Sunset in: 4 Hours 59 Minutes", Text("label4"));
            Assert.AreEqual("Good Afternoon!", Text("label11"));
            Assert.AreEqual("10 Hours 0 Minutes", Text("label21"));
            StringAssert.StartsWith("4 Hours", Text("lblDaylightRemain"));
            Assert.IsNotNull(Get<PictureBox>("PicMoon").Image);
        }

        [Test]
        public void NightSchemeCountsDownToSunrise()
        {
            NewForm();
            // A few seconds past 22:00, sunrise at 7:00 AM the next day is 8 hours 59 minutes
            // away.
            LocalHourIs(22);
            Call(form, "SetMoonPic");
            Assert.AreEqual(Color.Black, form.BackColor);
            Assert.AreEqual(Color.Black, MySettings.PopBackground);
            Assert.AreEqual("Sunrise in: 8 Hours 59 Minutes", Text("label4"));
            Assert.AreEqual("Current Moon Phase", Text("label11"));
            Assert.AreEqual("less than a minute", Text("lblDaylightRemain"));
            Assert.IsNotNull(Get<PictureBox>("PicMoon").Image);
        }

        [Test]
        public void MoonTimerUpdatesTheCountdown()
        {
            NewForm();
            LocalHourIs(12);
            var moonTimer = Get<Timer>("MoonTimer");
            // A short interval lets the timer fire while Pump waits for the label to change.
            moonTimer.Interval = 50;
            moonTimer.Enabled = true;
            Assert.IsTrue(Pump(() => Text("label4").StartsWith("Sunset in:"), 5));
        }

        /// <summary>
        /// The station code picks the office, including two New York offices. DC gets lwx even with
        /// no station. IL with no station falls to the error page.
        /// </summary>
        [TestCase("NY", "okx", "http://www.erh.noaa.gov/er/okx")]
        [TestCase("NY", "buf", "http://www.erh.noaa.gov/buf")]
        [TestCase("RI", "box", "http://www.erh.noaa.gov/er/box")]
        [TestCase("DC", "", "http://www.erh.noaa.gov/er/lwx")]
        [TestCase("OK", "tul", "http://www.srh.noaa.gov/tulsa/")]
        [TestCase("AZ", "twc", "http://weather.gov/flagstaff/")]
        [TestCase("AK", "akz", "http://pafg.arh.noaa.gov/")]
        [TestCase("IL", "", "http://www.draberix.com/weather/error.htm")]
        public void NoaaOfficeFromStationAndState(string state, string station, string office)
        {
            NewForm();
            MySettings.myState = state;
            MySettings.LocalNOAA = station;
            Call(form, "GetNOAAoffice");
            Assert.AreEqual(office, Get<string>("myOffice"));
            // When the office is the error page, NOAAlink stays empty.
            Assert.AreEqual(office.EndsWith("error.htm") ? "" : office, MySettings.NOAAlink);
        }
    }
}
