/*
 * Reads a saved XML weather feed from the path in dataSave and copies its values into the form's
 * labels, pictures and tooltips and into the shared MySettings store. When the file is absent, the
 * method starts the BWgetWeatherData background worker instead, or returns if that worker is
 * already running, and parses nothing on that call. Otherwise it works through the feed in a fixed
 * order: error element, links, location and time zone, current conditions, today's forecast, then
 * the forecast days tagged 1 to 4. Temperatures from the feed are treated as Fahrenheit and passed
 * through ConvertToCelsius when the celsius flag is set. progressBar1 is stepped through these
 * stages and set back to 0 at the end.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Globalization;

namespace ColorCombo
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Returns early, without touching the window, when systemShutdown or _error is set or when
        /// the data file does not exist yet. Any XML node it needs beyond those guarded by try
        /// blocks (loc, dayf/day, day attributes and parts) is read without a null check, so a feed
        /// lacking them throws out of this method.
        /// </summary>
        private void GetWeatherData()
        {
            // Checked first so that nothing is parsed or downloaded once shutdown has begun.
            if (systemShutdown) return;

            // A set _error skips exactly one call: the flag is cleared here, so the next call
            // parses normally.
            if (_error)
            {
                _error = false;
                return;
            }
            // With no saved file and an idle worker, a download is started and this call ends;
            // nothing is read from disk on this path.
            if (!File.Exists(dataSave) && !BWgetWeatherData.IsBusy)
            {
                BWgetWeatherData.RunWorkerAsync();
                return;
            }
            // RunWorkerAsync on a worker that is still busy throws InvalidOperationException, so
            // this case only returns and leaves the running download alone.
            if (!File.Exists(dataSave) && BWgetWeatherData.IsBusy)
            {
                return;
            }

            // The first progress step is taken before the file is loaded, so a load that fails
            // below leaves the bar one step along.
            progressBar1.PerformStep();
            XmlDocument xmldoc1 = new XmlDocument();
            // With a null resolver the document loader does not fetch external DTDs or entities
            // named in the file.
            xmldoc1.XmlResolver = null;

            try
            {

                // An IOException, such as the file still being written, or a malformed file makes
                // the method return with the window unchanged.
                xmldoc1.Load(dataSave);
            }
            catch (System.IO.IOException)
            { return; }
            catch (XmlException)
            { return; }
            // root1 serves only as the node the XPath queries start from; every query below begins
            // with "/", so each one is evaluated from the document root whatever node it is called
            // on.
            XmlNode root1 = xmldoc1.DocumentElement;


            try
            {
                // XmlNodeList returns null for an index past its end, so a feed without /error/err
                // makes nodeList[0].InnerText throw NullReferenceException, which the empty catch
                // below turns into "no error, keep parsing".
                XmlNodeList nodeList = xmldoc1.SelectNodes("/error/err");
                String Er = nodeList[0].InnerText;
                // When the err element exists, its text goes into a balloon tip shown for 5000 ms,
                // alerts are checked and the method returns before any weather value is read.
                if (Er != null)
                {
                    progressBar1.Value = 0;
                    notifyIcon1.BalloonTipText = Er;
                    notifyIcon1.BalloonTipTitle = "Data Error";
                    notifyIcon1.ShowBalloonTip(5000);
                    progressBar1.Value = 0;
                    CheckForWeatherAlerts();
                    return;
                }
            }
            catch (NullReferenceException)
            {
            }
            try
            {
                // Each link element's pos attribute picks which of the four link labels and mlink
                // fields it fills. Positions other than "1" to "4" are ignored, and when two links
                // share a position the later one in the document wins.
                foreach (XmlNode dataNode in root1.SelectNodes("/weather/lnks/link"))
                {
                    // A link without a pos attribute, or without a t or l child, throws
                    // NullReferenceException here, which sends control to the catch block.
                    string current = dataNode.Attributes["pos"].Value;
                    if (current == "1")
                    {
                        Link1.Text = dataNode.SelectSingleNode("t").InnerText;
                        mlink1 = dataNode.SelectSingleNode("l").InnerText;
                    }
                    if (current == "2")
                    {
                        Link2.Text = dataNode.SelectSingleNode("t").InnerText;
                        mlink2 = dataNode.SelectSingleNode("l").InnerText;
                    }
                    if (current == "3")
                    {
                        Link3.Text = dataNode.SelectSingleNode("t").InnerText;
                        mlink3 = dataNode.SelectSingleNode("l").InnerText;
                    }
                    if (current == "4")
                    {
                        Link4.Text = dataNode.SelectSingleNode("t").InnerText;
                        mlink4 = dataNode.SelectSingleNode("l").InnerText;
                    }
                }
            }
            catch (NullReferenceException)
            {
                // On any missing piece all four links are replaced by built-in defaults, including
                // ones already filled from the feed earlier in the loop.
                Link4.Text = "Rush Hour Traffic";
                mlink4 = "http://www.weather.com/traffic?par=xoap&amp;site=textlink&amp;cm_ven=XOAP&amp;cm_cat=TextLink&amp;cm_pla=Link4&amp;cm_ite=Traffic";
                Link3.Text = "Lawn and Garden Weather";
                mlink3 = "http://www.weather.com/garden?par=xoap&amp;site=textlink&amp;cm_ven=XOAP&amp;cm_cat=TextLink&amp;cm_pla=Link3&amp;cm_ite=Garden";
                Link2.Text = "Airport Conditions";
                mlink2 = "http://www.weather.com/flights?par=xoap&amp;site=textlink&amp;cm_ven=XOAP&amp;cm_cat=TextLink&amp;cm_pla=Link2&amp;cm_ite=BusinessTraveler";
                Link1.Text = "Local Pollen Reports";
                mlink1 = "http://www.weather.com/allergies?par=xoap&amp;site=textlink&amp;cm_ven=XOAP&amp;cm_cat=TextLink&amp;cm_pla=Link1&amp;cm_ite=Allergies";
            }
            // Only the first loc element is used. If the feed has none, nodeLocationTZ[0] is null
            // and the next line throws out of the method, since this part has no catch.
            XmlNodeList nodeLocationTZ = xmldoc1.SelectNodes("/weather/loc");

            string cityname = nodeLocationTZ[0].SelectSingleNode("dnam").InnerText;
            // The state code is cut from the text after the first comma in dnam. If there is no
            // comma, index is -1 and the cut starts at position 1 of the name.
            int index = cityname.IndexOf(',');

            // The state label, alert group box, current-alerts label and alert menu are switched
            // on here by default; the checks below may hide the label and disable the menu again.
            string state = "";
            label8.Visible = true; //state label
            groupBox7.Visible = true; //alert now status

            label28.Visible = true; //curren alerts label
            alertOptionsToolStripMenuItem.Enabled = true;
            try
            {
                // Takes up to three characters starting two past the comma, skipping the comma and
                // the space. For "Anytown, XY 12345" this gives "XY ", trimmed to "XY", so the
                // defaults stay on; for "Anytown, ABC" it gives "ABC", length 3, which hides the
                // state label and disables alert options.
                state = cityname.Substring(index + 2, 3);
                state = state.Trim();
                if (state.Length == 3)
                {
                    label8.Visible = false; //state label, do not show for Aussy towns
                    alertOptionsToolStripMenuItem.Enabled = false;

                }

            }
            catch (ArgumentOutOfRangeException)
            {
                // Reached when fewer than three characters follow the comma's space. For "Anytown,
                // XY" the comma is at 7, the three-character cut from 9 throws, and this
                // two-character cut returns "XY". If fewer than two characters remain, this call
                // throws as well and the exception leaves the method.
                state = cityname.Substring(index + 2, 2);
                label8.Visible = true; //state label
                alertOptionsToolStripMenuItem.Enabled = true;
            }
            state = state.Trim();
            // The trimmed code is stored for other parts of the program through
            // MySettings.myState.
            MySettings.myState = state;
            // The time zone is worked out only while DoTimeZone is set; the flag is cleared at the
            // end of the block, so later calls reuse the stored TimeZoneHour and TineZoneMin until
            // it is set again.
            if (MySettings.DoTimeZone)
            {
                //Convert time from GMT to Laoction major city lat/lon
                String Utime = nodeLocationTZ[0].SelectSingleNode("tm").InnerText;
                // The feed writes "tm" in the invariant (US) format, whatever the user's culture.
                DateTime UtimeDT = Convert.ToDateTime(Utime, CultureInfo.InvariantCulture);
                // ts is the feed's tm minus the current UTC time. For example, tm 14:00 with UTC
                // 19:03 gives minus 5 hours 3 minutes, so ts.Hours is -5 and ts.Minutes is -3.
                TimeSpan ts = UtimeDT.Subtract(DateTime.Now.ToUniversalTime());

                //Time Zone hour
                MySettings.TimeZoneHour = nodeLocationTZ[0].SelectSingleNode("zone").InnerText;

                //Time Zone Minute
                // Minutes within 15 of a whole hour are snapped to 0, so download delay does not
                // show up as an offset. For example, 7 becomes 0, 30 stays 30 and 50 becomes 0
                // with the hour raised by one. Values from -59 to -45 are left as they are.
                MySettings.TineZoneMin = ts.Minutes.ToString();
                int min = ts.Minutes;
                // ts.Minutes carries the sign of the whole span, so a span just short of a whole
                // negative hour gives a negative minute count. With the -3 from the example above,
                // this branch sets the minutes to 0.
                if (min < 0 && min > -15)
                {
                    min = 0;
                    MySettings.TineZoneMin = min.ToString();
                }
                if (min > 0 && min < 15)
                {
                    min = 0;
                    MySettings.TineZoneMin = min.ToString();
                }
                // ts is moved forward by the missing minutes, so the rounded hour is what the
                // daylight saving check below reads from ts.Hours. For 4 h 52 min, 8 minutes are
                // added and ts.Hours becomes 5.
                if (min > 45 && min < 60)
                {
                    ts = ts.Add(TimeSpan.FromMinutes(60 - min));
                    min = 0;
                    MySettings.TineZoneMin = min.ToString();
                }

                //Check for daylight savings time zone changes
                if (state != "Aus")
                {
                    // This runs only when the state is not "Aus". The zone hour becomes ts.Hours
                    // unless that equals the feed's hour. For example, hr 14 with ts.Hours -5 gives
                    // "-5".
                    int hr = UtimeDT.Hour;
                    if (hr != ts.Hours)
                    {
                        MySettings.TimeZoneHour = ts.Hours.ToString();
                    }
                }

                // Cleared so this block runs once per setting of the flag and not on every
                // refresh.
                MySettings.DoTimeZone = false;
            }
            //Location coordinates
            MySettings.Latitude = nodeLocationTZ[0].SelectSingleNode("lat").InnerText;
            // Latitude and longitude are stored as the feed's text, without parsing.
            MySettings.Longitude = nodeLocationTZ[0].SelectSingleNode("lon").InnerText;
            //Local time today


            DateTime now = DateTime.Now;
            now = now.ToUniversalTime();
            // The stored hour string is parsed as an integer, so a value like "-5" works, while a
            // non-integer string throws FormatException here. The hour may come from an earlier
            // call when DoTimeZone was already false.
            now = now.AddHours(Convert.ToInt32(MySettings.TimeZoneHour));
            // With UTC 19:03, TimeZoneHour "-5" and TineZoneMin "0", tm becomes 14:03 and the
            // label reads "Local Time 2:03 PM in" in a US culture.
            DateTime tm = now.AddMinutes(Convert.ToInt32(MySettings.TineZoneMin));

            // Joined as plain text, so hour -5 and minute 0 give "-5:0" and not a padded form.
            MySettings.TimeZone = MySettings.TimeZoneHour + ":" + MySettings.TineZoneMin;
            // The full dnam text is stored, not the city part cut before the comma.
            MySettings.LocationName = nodeLocationTZ[0].SelectSingleNode("dnam").InnerText;


            lblLocalTime.Text = "Local Time " + tm.ToShortTimeString() + " in";
            label32.Text = MySettings.LocationName;

            XmlNodeList nodeList1 = xmldoc1.SelectNodes("/weather/cc");
            // When the feed has no cc element, the current conditions and the whole forecast
            // section are skipped; only the settings save, the label moves and the progress bar
            // reset at the end still run.
            if (nodeList1.Count != 0)
            {

                string s = "";
                double value;
                // The fahrenheight and celsius flags are tested separately, not as one choice. If
                // both were set, each Celsius block runs after its Fahrenheit block and overwrites
                // the same labels.
                if (fahrenheight)
                {
                    try
                    {
                        //Temp F 
                        s = nodeList1[0].SelectSingleNode("tmp").InnerText;
                        if (s != "N/A") lblCurrentTmp.Text = s + "°F";
                        // "N/A" is replaced by "40" only so that Convert.ToInt32 succeeds. 40
                        // falls in the 33 to 94 band, so the label gets the neutral black or white
                        // color while still reading "N/A".
                        if (s == "N/A") { s = "40"; lblCurrentTmp.Text = "N/A"; }
                        // The popup value is copied from the label, so it holds "N/A" or the value
                        // with its °F suffix.
                        MySettings.PopTemp = lblCurrentTmp.Text;
                        // A reading that is neither a number nor "N/A" makes Convert.ToInt32 throw
                        // FormatException, which this try block does not catch.
                        int temp = Convert.ToInt32(s);
                        // The bands are 1 to 32 blue, 0 and below myColor, 95 and above red, and
                        // 33 to 94 neutral. For example, 20 gives blue, -4 gives myColor and 100
                        // gives red.
                        if (temp < 33 && temp > 0)
                        {
                            lblCurrentTmp.ForeColor = Color.Blue;
                        }
                        if (temp <= 0)
                        {
                            lblCurrentTmp.ForeColor = myColor;
                        }
                        if (temp > 94)
                        {
                            lblCurrentTmp.ForeColor = Color.Red;
                        }
                        if (temp < 95 && temp > 32)
                        {
                            // The neutral color follows the panel background, black text on white
                            // and white text on black. With any other background the label keeps
                            // whatever ForeColor it had.
                            if (panel1.BackColor == Color.White) lblCurrentTmp.ForeColor = Color.Black;
                            if (panel1.BackColor == Color.Black) lblCurrentTmp.ForeColor = Color.White;
                        }
                    }
                    catch (NullReferenceException)
                    {
                        lblCurrentTmp.Text = "N/A";
                        if (panel1.BackColor == Color.White) lblCurrentTmp.ForeColor = Color.Black;
                        if (panel1.BackColor == Color.Black) lblCurrentTmp.ForeColor = Color.White;
                    }
                }

                if (celsius)
                {

                    try
                    {
                        //Temp C
                        s = nodeList1[0].SelectSingleNode("tmp").InnerText;
                        // The raw text is put in the label first so that the "N/A" test two lines
                        // down can tell a missing reading from a real one after s has been
                        // replaced.
                        lblCurrentTmp.Text = s;
                        // "30" is only a number for Convert.ToInt32 to parse when the reading is
                        // missing; the label keeps "N/A" and only its color depends on the
                        // substitute.
                        if (s == "N/A") { s = "30"; lblCurrentTmp.Text = "N/A"; }
                        int temp = Convert.ToInt32(s);
                        // The feed value is treated as Fahrenheit and replaced by
                        // ConvertToCelsius's result, so the color bands below compare against
                        // converted numbers.
                        temp = ConvertToCelsius(temp);

                        if (lblCurrentTmp.Text != "N/A") lblCurrentTmp.Text = (temp.ToString() + "°C");
                        MySettings.PopTemp = lblCurrentTmp.Text;
                        // In Celsius the bands are -17 to 33 blue, -18 and below myColor and above
                        // 33 red. The last test then makes 1 to 34 neutral, so blue remains only
                        // for -17 to 0: 20 ends black or white, -5 stays blue.
                        if (temp < 34 && temp >= -17)
                        {
                            lblCurrentTmp.ForeColor = Color.Blue;
                        }

                        if (temp <= -18)
                        {
                            lblCurrentTmp.ForeColor = myColor;
                        }
                        if (temp > 33)
                        {
                            lblCurrentTmp.ForeColor = Color.Red;
                        }
                        if (temp < 35 && temp > 0)
                        {
                            if (panel1.BackColor == Color.White) lblCurrentTmp.ForeColor = Color.Black;
                            if (panel1.BackColor == Color.Black) lblCurrentTmp.ForeColor = Color.White;
                        }
                    }
                    catch (NullReferenceException)
                    {
                        lblCurrentTmp.Text = "N/A";
                        if (panel1.BackColor == Color.White) lblCurrentTmp.ForeColor = Color.Black;
                        if (panel1.BackColor == Color.Black) lblCurrentTmp.ForeColor = Color.White;
                    }
                }

                if (fahrenheight)
                {


                    try
                    {
                        // Feels-like in Fahrenheit follows the same steps and color bands as the
                        // current temperature above, using the flik element.
                        s = nodeList1[0].SelectSingleNode("flik").InnerText;
                        if(s!="N/A") lblFeelsLike.Text = s + "°F";   
                        if (s == "N/A") { s = "40"; lblFeelsLike.Text = "N/A"; }
                        // PopFeelsLike is set before the color tests, so it holds the label text
                        // as "N/A" or the value with °F.
                        MySettings.PopFeelsLike = lblFeelsLike.Text;
                        int temp = Convert.ToInt32(s);
                        if (temp < 33 && temp > 0)
                        {
                            lblFeelsLike.ForeColor = Color.Blue;
                        }
                        if (temp <= 0)
                        {
                            lblFeelsLike.ForeColor = myColor;
                        }
                        if (temp > 94)
                        {
                            lblFeelsLike.ForeColor = Color.Red;
                        }
                        if (temp < 95 && temp > 32)
                        {
                            if (panel1.BackColor == Color.White) lblFeelsLike.ForeColor = Color.Black;
                            if (panel1.BackColor == Color.Black) lblFeelsLike.ForeColor = Color.White;
                        }
                    }
                    catch (NullReferenceException)
                    {
                        lblFeelsLike.Text = "N/A";
                        if (panel1.BackColor == Color.White) lblFeelsLike.ForeColor = Color.Black;
                        if (panel1.BackColor == Color.Black) lblFeelsLike.ForeColor = Color.White;
                    }
                }

                if (celsius)
                {
                    try
                    {
                        //Feels like temp C
                        s = nodeList1[0].SelectSingleNode("flik").InnerText;
                        // The raw value is shown first, as for the current temperature, so the
                        // "N/A" tests below can tell a missing reading from a real one.
                        lblFeelsLike.Text = s;
                        if (s == "N/A") { s = "30"; lblFeelsLike.Text = "N/A"; }
                        int temp = Convert.ToInt32(s);
                        temp = ConvertToCelsius(temp);
                        if (lblFeelsLike.Text != "N/A") lblFeelsLike.Text = (temp.ToString() + "°C");
                        // These bounds use -17 exclusive and below -18, unlike the current
                        // temperature above, so a converted value of exactly -17 or -18 matches
                        // none of the first three tests and the label keeps its previous color.
                        if (temp < 34 && temp > -17)
                        {
                            lblFeelsLike.ForeColor = Color.Blue;
                        }
                        if (temp < -18)
                        {
                            lblFeelsLike.ForeColor = myColor;
                        }
                        if (temp > 33)
                        {
                            lblFeelsLike.ForeColor = Color.Red;
                        }
                        if (temp < 35 && temp > 0)
                        {
                            if (panel1.BackColor == Color.White) lblFeelsLike.ForeColor = Color.Black;
                            if (panel1.BackColor == Color.Black) lblFeelsLike.ForeColor = Color.White;
                        }

                        if (lblFeelsLike.Text != "N/A") lblFeelsLike.Text = (temp.ToString() + "°C");
                        // The popup value is taken from the label after the final text is set, so
                        // it holds "N/A" or the converted value with °C.
                        MySettings.PopFeelsLike = lblFeelsLike.Text;
                    }
                    catch (NullReferenceException)
                    {
                        lblFeelsLike.Text = "N/A";
                        if (panel1.BackColor == Color.White) lblFeelsLike.ForeColor = Color.Black;
                        if (panel1.BackColor == Color.Black) lblFeelsLike.ForeColor = Color.White;
                    }
                }
                try
                {
                    //Condition 
                    lblT.Text = "Conditions: " + nodeList1[0].SelectSingleNode("t").InnerText;
                    MySettings.PopCurrent = lblT.Text;
                }
                catch (NullReferenceException)
                {
                    lblT.Text = "Conditions: N/A";
                    MySettings.PopCurrent = lblT.Text;
        
                }

                try
                {
                    // The icon code names a PNG in the current icon set, e.g. code "32" loads
                    // myIconSetPath + "32.png", so myIconSetPath has to end with a path separator.
                    // A missing code or "N/A" uses icon 44. Image.FromFile throws if the file is
                    // missing, and that is not caught here.
                    string c = nodeList1[0].SelectSingleNode("icon").InnerText;
                    if (c == "N/A") c = "44";
                    PicCondition.Image = Image.FromFile(myIconSetPath + c + ".png");
                    MySettings.PopPicture = myIconSetPath + c + ".png";
                }
                catch (NullReferenceException)
                {
                    String c = "44";
                    PicCondition.Image = Image.FromFile(myIconSetPath + c + ".png");
                    MySettings.PopPicture = myIconSetPath + c + ".png";
                }

                try
                {
                    // The humidity number gets a "%" suffix; a missing hmid element shows "N/A"
                    // and the popup copy follows the label.
                    lblHumidity.Text = nodeList1[0].SelectSingleNode("hmid").InnerText + "%";
                    MySettings.PopHumidity = lblHumidity.Text;
                }
                catch (NullReferenceException)
                {
                    lblHumidity.Text = "N/A";
                    MySettings.PopHumidity = lblHumidity.Text;
                }
                try
                {
                    // s is reused here and holds the visibility text, or "N/A" when the vis
                    // element is missing.
                    s = nodeList1[0].SelectSingleNode("vis").InnerText;

                }
                catch (NullReferenceException)
                {
                    s = "N/A";
                }
                // "Unlimited" and "N/A" are shown as they are and skip the number conversion
                // below.
                if (s == "Unlimited" || s == "N/A") lblVisibility.Text = s;
                if (s != "Unlimited" && s != "N/A")
                {
                    try
                    {
                        // The feed's number is parsed with the invariant culture so "10.0" reads
                        // as ten in every locale; text that is not a number becomes 0.
                        value = Convert.ToDouble(s, CultureInfo.InvariantCulture);
                    }
                    catch (FormatException)
                    {
                        value = 0;
                    }
                    // The number is written back in the user's culture, so a decimal comma appears
                    // where that culture uses one.
                    if (fahrenheight) lblVisibility.Text = value.ToString(CultureInfo.CurrentCulture) + " Miles";
                    if (celsius)
                    {
                        // Miles are turned into kilometres by multiplying by 1.61 and rounding to
                        // one decimal, e.g. 10 miles becomes 16.1 Kilometers.
                        value = value * 1.61;
                        value = Math.Round(value, 1);
                        lblVisibility.Text = value.ToString(CultureInfo.CurrentCulture) + " Kilometers";
                    }
                }
                // The popup copy is taken after the unit branches, so it holds the same text as
                // the visibility label.
                MySettings.PopVisibility = lblVisibility.Text;
                if (fahrenheight)
                {
                    try
                    {
                        //DewPoint
                        s = nodeList1[0].SelectSingleNode("dewp").InnerText + "°F";
                        lblDewPoint.Text = s;
                    }
                    catch (NullReferenceException)
                    {
                        lblDewPoint.Text = "N/A";
                    }
                }
                if (celsius)
                {
                    try
                    {
                        //DewPoint
                        s = nodeList1[0].SelectSingleNode("dewp").InnerText;
                        // A missing dewp element gives NullReferenceException and a value such as
                        // "N/A" gives FormatException; both catches below show "N/A".
                        int ttemp = Convert.ToInt32(s);
                        ttemp = ConvertToCelsius(ttemp);
                        lblDewPoint.Text = ttemp.ToString() + "°C";
                    }
                    catch (NullReferenceException)
                    {
                        lblDewPoint.Text = "N/A";

                    }
                    catch (FormatException)
                    {

                        lblDewPoint.Text = "N/A";
                    }
                }

                try
                {
                    //Pressure and winds
                    string s1 = nodeList1[0].SelectSingleNode("bar/d").InnerText;
                    // The wind label starts in mph as direction text plus speed, e.g. "NW at 10
                    // mph"; the Celsius branch further down may replace it.
                    lblDirection.Text = nodeList1[0].SelectSingleNode("wind/t").InnerText + " at " + nodeList1[0].SelectSingleNode("wind/s").InnerText + " mph";
                    lblBarometer.Text = nodeList1[0].SelectSingleNode("bar/r").InnerText + " in. " + s1;
                }
                catch (NullReferenceException)
                {
                    // Any missing node among bar/d, wind/t, wind/s and bar/r lands here and sets
                    // only the barometer label.
                    lblBarometer.Text = "N/A";
                }
                if (celsius)
                {
                    try
                    {

                        // Inches of mercury are multiplied by 33.8639 and rounded to whole
                        // millibars; 30.00 gives 1015.917, which rounds to 1016.
                        value = Convert.ToDouble(nodeList1[0].SelectSingleNode("bar/r").InnerText, CultureInfo.InvariantCulture) * 33.8639;
                        value = Math.Round(value);
                        lblBarometer.Text = value + " mb. " + nodeList1[0].SelectSingleNode("bar/d").InnerText;
                    }
                    catch (NullReferenceException)
                    {
                        lblBarometer.Text = "N/A";
                    }
                    catch (FormatException)
                    {
                        lblBarometer.Text = "N/A";
                    }
                }
                // Stored after the unit branch, so the popup holds the inches or the millibar
                // text, whichever was shown last.
                MySettings.PopPressure = lblBarometer.Text;
                //Wind Speed and Direction

                string s2;
                try
                {
                    // s2 holds the wind direction text, or "N/A" when wind/t is missing.
                    s2 = nodeList1[0].SelectSingleNode("wind/t").InnerText;
                }
                catch (NullReferenceException)
                {
                    s2 = "N/A";
                }
                // For a real direction, the arrow image is the file named after the direction
                // text, e.g. "NW" loads images/NW.png under curDir. CALM, VAR and N/A skip this
                // image.
                if (s2 != "CALM" && s2 != "VAR" && s2 != "N/A")
                {
                    if (s2 == "N/A") s2 = "naw";
                    PicWind.Image = Image.FromFile(curDir + "/images/" + s2 + ".png");
                    PicWind.Text = "";
                    try
                    {
                        // From here s2 holds the wind speed text, not the direction.
                        s2 = nodeList1[0].SelectSingleNode("wind/s").InnerText;
                    }
                    catch (NullReferenceException)
                    {
                        s2 = "N/A";
                    }
                    // Speed in mph is multiplied by 1.61 and rounded, so 10 mph becomes 16.1 and
                    // shows as "NW at 16 kph". Speed text that is not a number shows "N/A".
                    if (celsius && nodeList1[0].SelectSingleNode("wind/s").InnerText != "N/A")
                    {
                        try
                        {

                            value = Convert.ToDouble(nodeList1[0].SelectSingleNode("wind/s").InnerText) * 1.61;
                            value = Math.Round(value);
                            lblDirection.Text = nodeList1[0].SelectSingleNode("wind/t").InnerText + " at " + value + " kph";
                        }
                        catch (FormatException)
                        {
                            lblDirection.Text = "N/A";
                        }
                    }
                    if (celsius && s2 == "N/A")
                    {
                        lblDirection.Text = "N/A";
                    }
                }
                // This branch runs when the direction read above was CALM or VAR, since the first
                // branch then did not replace s2. It shows the neutral naw image and only the
                // direction word. When the direction was "N/A", neither branch runs and PicWind
                // keeps its previous image.
                if (s2 == "CALM" || s2 == "VAR")
                {
                    PicWind.Image = Image.FromFile(curDir + "/images/" + "naw.png");
                    lblDirection.Text = nodeList1[0].SelectSingleNode("wind/t").InnerText;
                }
                // The popup copy is taken after the unit conversion, so it holds the same wind
                // text as the label.
                MySettings.PopWinds = lblDirection.Text;
                // The UV number label goes back to the form's own colors before the switch below;
                // a UV value that matches no case keeps these colors.
                lblUVnumber.ForeColor = ForeColor;
                lblUVnumber.BackColor = BackColor;
                try
                {
                    lblGust.Text = nodeList1[0].SelectSingleNode("wind/gust").InnerText + " mph";
                    // A gust of "N/A" would read "N/A mph" after the suffix, so it is cut back to
                    // "N/A", which also keeps the Celsius conversion below from running.
                    if (lblGust.Text == "N/A mph") lblGust.Text = "N/A";
                }
                catch (NullReferenceException)
                {

                    lblGust.Text = "N/A";
                }

                if (celsius && lblGust.Text != "N/A")
                {

                    // Gust speed is multiplied by 1.61 and rounded to whole kph, e.g. 20 mph gives
                    // 32.2 and shows as "32 kph".
                    value = Convert.ToDouble(nodeList1[0].SelectSingleNode("wind/gust").InnerText) * 1.61;
                    value = Math.Round(value);
                    lblGust.Text = value.ToString() + " kph";
                }
                MySettings.PopGust = lblGust.Text;

                // The air quality city label takes the stored MySettings.Location, not a value
                // from this feed.
                lblAQcity.Text = MySettings.Location;
                try
                {
                    lblMoon.Text = nodeList1[0].SelectSingleNode("moon/t").InnerText;
                }
                catch (NullReferenceException)
                {

                    lblMoon.Text = "N/A";
                }
                try
                {
                    // s holds the UV index number text and s2 below its description, each "N/A"
                    // when the node is missing.
                    s = nodeList1[0].SelectSingleNode("uv/i").InnerText;
                }
                catch (NullReferenceException)
                {
                    s = "N/A";
                }
                lblUVnumber.Text = s;
                MySettings.POPuv = s;
                try
                {
                    s2 = nodeList1[0].SelectSingleNode("uv/t").InnerText;
                }
                catch (NullReferenceException)
                {
                    s2 = "N/A";
                }

                // The UV caption shows on two lines, "UV Index" and then the number followed by
                // the description.
                label25.Text = "UV Index" + Environment.NewLine + s + " " + s2;

                // The match is on exact text. "1" and "2" give green, "3" to "5" yellow, "6" and
                // "7" orange, "8" to "10" and "10+" red, "11" and "11+" purple. Any other text,
                // such as "0", "12" or "N/A", falls to the default, which sets only the caption
                // image and color.
                switch (s)
                {
                    case "1":
                        lblUVnumber.BackColor = Color.LimeGreen;
                        lblUVnumber.ForeColor = Color.Black;
                        label25.Image = Image.FromFile(curDir + "//images//green.png");
                        label25.ForeColor = Color.Black;
                        break;
                    case "2":
                        lblUVnumber.BackColor = Color.LimeGreen;
                        lblUVnumber.ForeColor = Color.Black;
                        label25.Image = Image.FromFile(curDir + "//images//green.png");
                        label25.ForeColor = Color.Black;
                        break;
                    case "3":
                        lblUVnumber.BackColor = Color.Yellow;
                        lblUVnumber.ForeColor = Color.Black;
                        label25.Image = Image.FromFile(curDir + "//images//yellow.png");
                        label25.ForeColor = Color.Black;
                        break;
                    case "4":
                        lblUVnumber.BackColor = Color.Yellow;
                        lblUVnumber.ForeColor = Color.Black;
                        label25.Image = Image.FromFile(curDir + "//images//yellow.png");
                        label25.ForeColor = Color.Black;
                        break;
                    case "5":
                        lblUVnumber.BackColor = Color.Yellow;
                        lblUVnumber.ForeColor = Color.Black;
                        label25.Image = Image.FromFile(curDir + "//images//yellow.png");
                        label25.ForeColor = Color.Black;
                        break;
                    case "6":
                        lblUVnumber.BackColor = Color.Orange;
                        lblUVnumber.ForeColor = Color.Black;
                        label25.Image = Image.FromFile(curDir + "//images//orange.png");
                        label25.ForeColor = Color.Black;
                        break;
                    case "7":
                        lblUVnumber.BackColor = Color.Orange;
                        lblUVnumber.ForeColor = Color.Black;
                        label25.Image = Image.FromFile(curDir + "//images//orange.png");
                        label25.ForeColor = Color.Black;
                        break;
                    case "8":
                        lblUVnumber.BackColor = Color.Red;
                        lblUVnumber.ForeColor = Color.White;
                        label25.Image = Image.FromFile(curDir + "//images//red.png");
                        label25.ForeColor = Color.White;
                        break;
                    case "9":
                        lblUVnumber.BackColor = Color.Red;
                        lblUVnumber.ForeColor = Color.White;
                        label25.Image = Image.FromFile(curDir + "//images//red.png");
                        label25.ForeColor = Color.White;
                        break;
                    case "10":
                        lblUVnumber.BackColor = Color.Red;
                        lblUVnumber.ForeColor = Color.White;
                        label25.Image = Image.FromFile(curDir + "//images//red.png");
                        label25.ForeColor = Color.White;
                        break;
                    case "10+":
                        lblUVnumber.BackColor = Color.Red;
                        lblUVnumber.ForeColor = Color.White;
                        label25.Image = Image.FromFile(curDir + "//images//red.png");
                        label25.ForeColor = Color.White;
                        break;
                    case "11":
                        lblUVnumber.BackColor = Color.Purple;
                        lblUVnumber.ForeColor = Color.White;
                        label25.Image = Image.FromFile(curDir + "//images//purple.png");
                        label25.ForeColor = Color.White;
                        break;
                    case "11+":
                        lblUVnumber.BackColor = Color.Purple;
                        lblUVnumber.ForeColor = Color.White;
                        label25.Image = Image.FromFile(curDir + "//images//purple.png");
                        label25.ForeColor = Color.White;
                        break;

                    default:
                        label25.Image = Image.FromFile(curDir + "//images//green.png");
                        label25.ForeColor = Color.Black;
                        break;
                }

                // Called after all current-condition labels and popup values are set.
                UpdateTaskBar();
                progressBar1.PerformStep();

                // nodeList1 now points at the weather element so the forecast paths can be read
                // relative to it. dayf/day matches the first day element in document order.
                nodeList1 = xmldoc1.SelectNodes("/weather");
                //Do day night lable

                lblSunRise.Text = nodeList1[0].SelectSingleNode("dayf/day/sunr").InnerText;
                lblSunSet.Text = nodeList1[0].SelectSingleNode("dayf/day/suns").InnerText;

                s2 = nodeList1[0].SelectSingleNode("dayf/day/part/icon").InnerText;


                // A missing icon code is turned into "NA" so the picture comes from the program's
                // own images folder and not the icon set.
                if (s2 == "N/A") s2 = "NA";
                if (s2 != "NA")
                {
                    PicDay.Image = Image.FromFile(myIconSetPath + s2 + ".png");
                }
                if (s2 == "NA")
                {
                    PicDay.Image = Image.FromFile(curDir + "/images/NA.png");
                }

                // When high is "N/A" the label shows just "N/A" with no "High:" prefix; the tests
                // against lblTodayHigh2.Text below depend on that exact text.
                s = nodeList1[0].SelectSingleNode("dayf/day/hi").InnerText;
                if (s != "N/A")
                {
                    if (fahrenheight) lblTodayHigh2.Text = "High: " + s + "°F";
                    if (celsius)
                    {
                        // The high is treated as Fahrenheit and shown after ConvertToCelsius.
                        int temp = Convert.ToInt32(s);
                        temp = ConvertToCelsius(temp);
                        lblTodayHigh2.Text = "High: " + temp.ToString() + "°C";
                    }
                }

                if (s == "N/A") lblTodayHigh2.Text = s;

                s = nodeList1[0].SelectSingleNode("dayf/day/low").InnerText;
                if (s != "N/A")
                {
                    if (fahrenheight) lblTodayLow2.Text = "Low: " + s + "°F";
                    if (celsius)
                    {
                        int temp = Convert.ToInt32(s);
                        temp = ConvertToCelsius(temp);
                        lblTodayLow2.Text = "Low: " + temp.ToString() + "°C";
                    }
                }

                if (s == "N/A") lblTodayLow2.Text = s;

                // Both popup values are taken from the labels after the unit branches.
                MySettings.PopHigh = lblTodayHigh2.Text;
                MySettings.PopLow = lblTodayLow2.Text;

                progressBar1.PerformStep();

                // This path selects today's parts only, the day part for PicDay and the night
                // part for PicNight and the tonight labels.
                foreach (XmlNode dataNode in root1.SelectNodes("/weather/dayf/day[@d='0']/part"))
                {

                    // The p attribute marks a part as day ("d") or night ("n"); a part with any
                    // other value is skipped.
                    string current = dataNode.Attributes["p"].Value;

                    if (current == "d")
                    {

                        s2 = dataNode.SelectSingleNode("icon").InnerText;
                        // A missing day icon code falls back to icon 44, as for the current
                        // conditions.
                        if (s2 == "N/A") s2 = "44";
                        PicDay.Image = Image.FromFile(myIconSetPath + s2 + ".png");
                        lblTodayForcast.Text = dataNode.SelectSingleNode("t").InnerText;
                        lblPrecipToday.Text = "Precipitation: " + dataNode.SelectSingleNode("ppcp").InnerText + "%";
                        // With no high for today, the precipitation line is also shown as "N/A"
                        // and the tooltip below is just "N/A".
                        if (lblTodayHigh2.Text == "N/A") lblPrecipToday.Text = "N/A";
                        string windSpeed = dataNode.SelectSingleNode("wind/s").InnerText;
                        string windDirection = dataNode.SelectSingleNode("wind/t").InnerText;

                        if (lblTodayHigh2.Text != "N/A")
                        {
                            // The tooltip lists forecast, high, precipitation, wind speed followed
                            // by the windsp field's text, and wind direction, one per line.
                            toolTip1.SetToolTip(PicDay, lblTodayForcast.Text + "\n" + lblTodayHigh2.Text + "\n" + lblPrecipToday.Text + "\nWind Speed: " + windSpeed + windsp + "\nWind Direction: " + windDirection);
                        }
                        if (lblTodayHigh2.Text == "N/A")
                        {
                            toolTip1.SetToolTip(PicDay, "N/A");
                        }
                    }
                    if (current == "n")
                    {
                        s2 = dataNode.SelectSingleNode("icon").InnerText;
                        // The night icon code is used as it stands, with no fallback for "N/A".
                        PicNight.Image = Image.FromFile(myIconSetPath + s2 + ".png");
                        lblForcastTonight.Text = dataNode.SelectSingleNode("t").InnerText;
                        lblPrecipNight.Text = "Precipitation: " + dataNode.SelectSingleNode("ppcp").InnerText + "%";
                        string windSpeed = dataNode.SelectSingleNode("wind/s").InnerText;
                        string windDirection = dataNode.SelectSingleNode("wind/t").InnerText;
                        // The night tooltip uses today's low label in place of the high.
                        toolTip1.SetToolTip(PicNight, lblForcastTonight.Text + "\n" + lblTodayLow2.Text + "\n" + lblPrecipNight.Text + "\nWind Speed: " + windSpeed + windsp + "\nWind Direction: " + windDirection);
                    }
                }
                progressBar1.PerformStep();
                // Every day element is visited and its d attribute picks which column it fills,
                // "0" for today and "1" to "4" for the next days; other values fill nothing. Each
                // pass takes four progress steps whatever d is, and ProgressBar.PerformStep stops
                // at Maximum.
                foreach (XmlNode dataNode in root1.SelectNodes("/weather/dayf/day"))
                {
                    // The d, t and dt attributes must exist on every day; a missing one throws
                    // NullReferenceException out of the method. t is compared with weekday names
                    // such as "Saturday", and dt is shown as the date.
                    string d = dataNode.Attributes["d"].Value;
                    string t = dataNode.Attributes["t"].Value;
                    string hi = dataNode.SelectSingleNode("hi").InnerText;
                    string low = dataNode.SelectSingleNode("low").InnerText;
                    string dt = dataNode.Attributes["dt"].Value;
                    string SR = dataNode.SelectSingleNode("sunr").InnerText;
                    string SS = dataNode.SelectSingleNode("suns").InnerText;

                    // Today's block reads only the first part element and writes the same picture
                    // and forecast labels as the loop above, so these values win over the earlier
                    // ones.
                    if (d == "0")
                    {
                        XmlNode partNode = dataNode.SelectSingleNode("part");
                        string current = partNode.Attributes["p"].Value;
                        label17.Text = "Today is: " + dt;
                        // Weekend names turn the date label red; every other day uses the form's
                        // ForeColor, which resets a red left from an earlier call.
                        if (t == "Saturday" || t == "Sunday")
                        {
                            label17.ForeColor = Color.Red;
                        }
                        else label17.ForeColor = ForeColor;
                        if (current == "d")
                        {
                            s2 = partNode.SelectSingleNode("icon").InnerText;
                            lblTodayForcast.Text = partNode.SelectSingleNode("t").InnerText;
                            // A day part whose text is "N/A" shows the fallback NA image in place
                            // of an icon.
                            if (lblTodayForcast.Text != "N/A")
                            {
                                PicDay.Image = Image.FromFile(myIconSetPath + s2 + ".png");
                            }
                            if (lblTodayForcast.Text == "N/A")
                            {
                                PicDay.Image = Image.FromFile(curDir + "/images/NA.png");
                            }

                        }
                        if (current == "n")
                        {
                            s2 = partNode.SelectSingleNode("icon").InnerText;
                            PicNight.Image = Image.FromFile(myIconSetPath + s2 + ".png");
                            lblForcastTonight.Text = partNode.SelectSingleNode("t").InnerText;

                        }
                    }
                    //Day one             
                    progressBar1.PerformStep();
                    // Besides filling the first forecast column, this block saves sunrise and
                    // sunset from day 1, not from today, into MySettings and saves the settings at
                    // once.
                    if (d == "1")
                    {
                        MySettings.SunRise = SR;
                        MySettings.SunSet = SS;
                        MySettings.Save();

                        lblNightDay1.Text = t + " Night";
                        lblDay1.Text = t + " " + dt;
                        if (t == "Saturday" || t == "Sunday")
                        {
                            lblDay1.ForeColor = Color.Red;
                        }
                        else lblDay1.ForeColor = ForeColor;



                        // Same High and Low rules as today: "N/A" is shown alone, otherwise the
                        // value gets its prefix and unit, converted for Celsius.
                        s = hi;
                        if (s != "N/A")
                        {
                            if (fahrenheight) lblDay1High.Text = "High: " + s + "°F";
                            if (celsius)
                            {
                                int temp = Convert.ToInt32(s);
                                temp = ConvertToCelsius(temp);
                                lblDay1High.Text = "High: " + temp.ToString() + "°C";
                            }
                        }
                        if (s == "N/A") lblDay1High.Text = s;

                        s = low;
                        if (s != "N/A")
                        {
                            if (fahrenheight) lblDay1Low.Text = "Low: " + s + "°F";
                            if (celsius)
                            {
                                int temp = Convert.ToInt32(s);
                                temp = ConvertToCelsius(temp);
                                lblDay1Low.Text = "Low: " + temp.ToString() + "°C";
                            }
                        }
                        if (s == "N/A") lblDay1Low.Text = s;
                        // The part at index 0 is used as the day part and index 1 as the night
                        // part, by document order. A day with fewer than two parts makes
                        // nodeForcast[1] null and throws.
                        XmlNodeList nodeForcast = dataNode.SelectNodes("part");
                        //Day part
                        s2 = nodeForcast[0].SelectSingleNode("icon").InnerText;
                        PicDayDay1.Image = Image.FromFile(myIconSetPath + s2 + ".png");
                        lblForcastDay1.Text = nodeForcast[0].SelectSingleNode("t").InnerText;
                        lblPrecipDay1.Text = "Precipitation: " + nodeForcast[0].SelectSingleNode("ppcp").InnerText + "%";
                        //Night part
                        s2 = nodeForcast[1].SelectSingleNode("icon").InnerText;
                        PicNightDay1.Image = Image.FromFile(myIconSetPath + s2 + ".png");
                        lblForcastNightDay1.Text = nodeForcast[1].SelectSingleNode("t").InnerText;
                        lblPrecipNight1.Text = "Precipitation: " + nodeForcast[1].SelectSingleNode("ppcp").InnerText + "%";


                        string windSpeed = nodeForcast[0].SelectSingleNode("wind/s").InnerText;
                        string windDirection = nodeForcast[0].SelectSingleNode("wind/t").InnerText;
                        // The day tooltip pairs the forecast with the day's high; the night
                        // tooltip below pairs it with the low.
                        toolTip1.SetToolTip(PicDayDay1, lblForcastDay1.Text + "\n" + lblDay1High.Text + "\n" + lblPrecipDay1.Text + "\nWind Speed: " + windSpeed + windsp + "\nWind Direction: " + windDirection);
                        windSpeed = nodeForcast[1].SelectSingleNode("wind/s").InnerText;
                        windDirection = nodeForcast[1].SelectSingleNode("wind/t").InnerText;
                        toolTip1.SetToolTip(PicNightDay1, lblForcastNightDay1.Text + "\n" + lblDay1Low.Text + "\n" + lblPrecipNight1.Text + "\nWind Speed: " + windSpeed + windsp + "\nWind Direction: " + windDirection);

                    }
                    progressBar1.PerformStep();
                    // The second forecast column follows the same steps as day 1, except that no
                    // sunrise, sunset or settings save happens here.
                    if (d == "2")
                    {

                        lblNightDay2.Text = t + " Night";
                        lblDay2.Text = t + " " + dt;
                        if (t == "Saturday" || t == "Sunday")
                        {
                            lblDay2.ForeColor = Color.Red;
                        }
                        else lblDay2.ForeColor = ForeColor;
                        s = hi;
                        if (s != "N/A")
                        {
                            if (fahrenheight) lblDay2High.Text = "High: " + s + "°F";
                            if (celsius)
                            {
                                int temp = Convert.ToInt32(s);
                                temp = ConvertToCelsius(temp);
                                lblDay2High.Text = "High: " + temp.ToString() + "°C";
                            }
                        }
                        if (s == "N/A") lblDay2High.Text = s;

                        s = low;
                        if (s != "N/A")
                        {
                            if (fahrenheight) lblDay2Low.Text = "Low: " + s + "°F";
                            if (celsius)
                            {
                                int temp = Convert.ToInt32(s);
                                temp = ConvertToCelsius(temp);
                                lblDay2Low.Text = "Low: " + temp.ToString() + "°C";
                            }
                        }
                        if (s == "N/A") lblDay2Low.Text = s;

                        XmlNodeList nodeForcast = dataNode.SelectNodes("part");

                        s2 = nodeForcast[0].SelectSingleNode("icon").InnerText;
                        PicDayDay2.Image = Image.FromFile(myIconSetPath + s2 + ".png");
                        lblForcastDay2.Text = nodeForcast[0].SelectSingleNode("t").InnerText;

                        //Night part
                        s2 = nodeForcast[1].SelectSingleNode("icon").InnerText;
                        PicNightDay2.Image = Image.FromFile(myIconSetPath + s2 + ".png");
                        lblForcastNightDay2.Text = nodeForcast[1].SelectSingleNode("t").InnerText;


                        // Precipitation for both parts is set after the icons, but before the
                        // tooltips below read these labels.
                        lblPrecipDay2.Text = "Precipitation: " + nodeForcast[0].SelectSingleNode("ppcp").InnerText + "%";
                        lblPrecipNight2.Text = "Precipitation: " + nodeForcast[1].SelectSingleNode("ppcp").InnerText + "%";


                        string windSpeed = nodeForcast[0].SelectSingleNode("wind/s").InnerText;
                        string windDirection = nodeForcast[0].SelectSingleNode("wind/t").InnerText;
                        toolTip1.SetToolTip(PicDayDay2, lblForcastDay2.Text + "\n" + lblDay2High.Text + "\n" + lblPrecipDay2.Text + "\nWind Speed: " + windSpeed + windsp + "\nWind Direction: " + windDirection);
                        windSpeed = nodeForcast[1].SelectSingleNode("wind/s").InnerText;
                        windDirection = nodeForcast[1].SelectSingleNode("wind/t").InnerText;
                        toolTip1.SetToolTip(PicNightDay2, lblForcastNightDay2.Text + "\n" + lblDay2Low.Text + "\n" + lblPrecipNight2.Text + "\nWind Speed: " + windSpeed + windsp + "\nWind Direction: " + windDirection);
                    }
                    progressBar1.PerformStep();
                    //Day three
                    if (d == "3")
                    {

                        // The third forecast column repeats the day 2 steps with the Day3
                        // controls.
                        lblNightDay3.Text = t + " Night";
                        lblDay3.Text = t + " " + dt;
                        if (t == "Saturday" || t == "Sunday")
                        {
                            lblDay3.ForeColor = Color.Red;
                        }
                        else lblDay3.ForeColor = ForeColor;
                        s = hi;
                        if (s != "N/A")
                        {
                            if (fahrenheight) lblDay3High.Text = "High: " + s + "°F";
                            if (celsius)
                            {
                                int temp = Convert.ToInt32(s);
                                temp = ConvertToCelsius(temp);
                                lblDay3High.Text = "High: " + temp.ToString() + "°C";
                            }
                        }
                        if (s == "N/A") lblDay3High.Text = s;

                        s = low;
                        if (s != "N/A")
                        {
                            if (fahrenheight) lblDay3Low.Text = "Low: " + s + "°F";
                            if (celsius)
                            {
                                int temp = Convert.ToInt32(s);
                                temp = ConvertToCelsius(temp);
                                lblDay3Low.Text = "Low: " + temp.ToString() + "°C";
                            }
                        }
                        if (s == "N/A") lblDay3Low.Text = s;

                        XmlNodeList nodeForcast = dataNode.SelectNodes("part");

                        s2 = nodeForcast[0].SelectSingleNode("icon").InnerText;
                        PicDayDay3.Image = Image.FromFile(myIconSetPath + s2 + ".png");
                        lblForcastDay3.Text = nodeForcast[0].SelectSingleNode("t").InnerText;

                        //Night part
                        s2 = nodeForcast[1].SelectSingleNode("icon").InnerText;
                        PicNightDay3.Image = Image.FromFile(myIconSetPath + s2 + ".png");
                        lblForcastNightDay3.Text = nodeForcast[1].SelectSingleNode("t").InnerText;

                        lblPrecipDay3.Text = "Precipitation: " + nodeForcast[0].SelectSingleNode("ppcp").InnerText + "%";
                        lblPrecipNight3.Text = "Precipitation: " + nodeForcast[1].SelectSingleNode("ppcp").InnerText + "%";


                        string windSpeed = nodeForcast[0].SelectSingleNode("wind/s").InnerText;
                        string windDirection = nodeForcast[0].SelectSingleNode("wind/t").InnerText;
                        toolTip1.SetToolTip(PicDayDay3, lblForcastDay3.Text + "\n" + lblDay3High.Text + "\n" + lblPrecipDay3.Text + "\nWind Speed: " + windSpeed + windsp + "\nWind Direction: " + windDirection);
                        windSpeed = nodeForcast[1].SelectSingleNode("wind/s").InnerText;
                        windDirection = nodeForcast[1].SelectSingleNode("wind/t").InnerText;
                        toolTip1.SetToolTip(PicNightDay3, lblForcastNightDay3.Text + "\n" + lblDay3Low.Text + "\n" + lblPrecipNight3.Text + "\nWind Speed: " + windSpeed + windsp + "\nWind Direction: " + windDirection);

                    }
                    progressBar1.PerformStep();
                    //Day four
                    if (d == "4")
                    {
                        // The fourth forecast column repeats the same steps with the Day4
                        // controls.
                        lblNightDay4.Text = t + " Night";
                        lblDay4.Text = t + " " + dt;
                        if (t == "Saturday" || t == "Sunday")
                        {
                            lblDay4.ForeColor = Color.Red;
                        }
                        else lblDay4.ForeColor = ForeColor;
                        s = hi;
                        if (s != "N/A")
                        {
                            if (fahrenheight) lblDay4High.Text = "High: " + s + "°F";
                            if (celsius)
                            {
                                int temp = Convert.ToInt32(s);
                                temp = ConvertToCelsius(temp);
                                lblDay4High.Text = "High: " + temp.ToString() + "°C";
                            }
                        }
                        if (s == "N/A") lblDay4High.Text = s;

                        s = low;
                        if (s != "N/A")
                        {
                            if (fahrenheight) lblDay4Low.Text = "Low: " + s + "°F";
                            if (celsius)
                            {
                                int temp = Convert.ToInt32(s);
                                temp = ConvertToCelsius(temp);
                                lblDay4Low.Text = "Low: " + temp.ToString() + "°C";
                            }
                        }
                        if (s == "N/A") lblDay4Low.Text = s;

                        XmlNodeList nodeForcast = dataNode.SelectNodes("part");
                        s2 = nodeForcast[0].SelectSingleNode("icon").InnerText;
                        PicDayDay4.Image = Image.FromFile(myIconSetPath + s2 + ".png");
                        lblForcastDay4.Text = nodeForcast[0].SelectSingleNode("t").InnerText;

                        //Night part
                        s2 = nodeForcast[1].SelectSingleNode("icon").InnerText;
                        PicNightDay4.Image = Image.FromFile(myIconSetPath + s2 + ".png");
                        lblForcastNightDay4.Text = nodeForcast[1].SelectSingleNode("t").InnerText;

                        lblPrecipDay4.Text = "Precipitation: " + nodeForcast[0].SelectSingleNode("ppcp").InnerText + "%";
                        lblPrecipNight4.Text = "Precipitation: " + nodeForcast[1].SelectSingleNode("ppcp").InnerText + "%";


                        string windSpeed = nodeForcast[0].SelectSingleNode("wind/s").InnerText;
                        string windDirection = nodeForcast[0].SelectSingleNode("wind/t").InnerText;
                        toolTip1.SetToolTip(PicDayDay4, lblForcastDay4.Text + "\n" + lblDay4High.Text + "\n" + lblPrecipDay4.Text + "\nWind Speed: " + windSpeed + windsp + "\nWind Direction: " + windDirection);
                        windSpeed = nodeForcast[1].SelectSingleNode("wind/s").InnerText;
                        windDirection = nodeForcast[1].SelectSingleNode("wind/t").InnerText;
                        toolTip1.SetToolTip(PicNightDay4, lblForcastNightDay4.Text + "\n" + lblDay4Low.Text + "\n" + lblPrecipNight4.Text + "\nWind Speed: " + windSpeed + windsp + "\nWind Direction: " + windDirection);
                    }
                }
            }
            // PopTime is copied from lblTime, which this method does not set, so it holds whatever
            // that label already shows.
            MySettings.PopTime = lblTime.Text;
            // Saved on every call that gets this far, also when no cc element was found.
            MySettings.Save();
            // The bar is filled here and set back to 0 after the labels are placed.
            progressBar1.Value = progressBar1.Maximum;
            // Each forecast label is passed with the width of the group box it sits in: today and
            // tonight with groupBox6, day 1 with groupBox5, day 2 with groupBox4, day 3 with
            // groupBox3 and day 4 with groupbox2. Changing a label's box means changing its width
            // argument here.
            MoveLabel(lblTodayForcast, groupBox6.Width);
            MoveLabel(lblTodayHigh2, groupBox6.Width);
            MoveLabel(lblPrecipToday, groupBox6.Width);

            MoveLabel(lblForcastDay1, groupBox5.Width);
            MoveLabel(lblForcastDay2, groupBox4.Width);
            MoveLabel(lblForcastDay3, groupBox3.Width);
            MoveLabel(lblForcastDay4, groupbox2.Width);

            MoveLabel(lblForcastTonight, groupBox6.Width);

            MoveLabel(lblForcastNightDay1, groupBox5.Width);
            MoveLabel(lblForcastNightDay2, groupBox4.Width);
            MoveLabel(lblForcastNightDay3, groupBox3.Width);
            MoveLabel(lblForcastNightDay4, groupbox2.Width);

            MoveLabel(lblNightDay1, groupBox5.Width);
            MoveLabel(lblNightDay2, groupBox4.Width);
            MoveLabel(lblNightDay3, groupBox3.Width);
            MoveLabel(lblNightDay4, groupbox2.Width);
           
            // Reset to 0 after the full bar, so the bar is empty between updates.
            progressBar1.Value = 0;

        }

    }
}
