/*
 * Checks a state's CAP weather alert feed and reflects the result in the status bar label, the
 * tray balloon and the saved settings. It also writes an alerts.htm page, and runs a background
 * download of local weather XML. CheckForWeatherAlerts reads the feed once and walks its cap:info
 * entries twice. The first pass lets the first matching, unexpired alert set the label, tooltip
 * and MySettings fields, and the second pass writes every matching alert to the page. The worker's
 * DoWork saves the downloaded DataSet to dataSave, and its completion handler records the refresh
 * time and then calls GetWeatherData on the UI thread.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using System.IO;
using System.Xml;

namespace ColorCombo
{
    public partial class Form1 : Form
    {
        #region Forms
        /// <summary>
        /// Runs the whole check in order: guards, download, a status pass over the feed,
        /// GetNOAAoffice, then a page pass. A download or parse failure sets an "Unable to Check"
        /// message and stops. A missing element resets the label to the no-alert text.
        /// </summary>
        private void CheckForWeatherAlerts()
        {
            // With no connection or with alerts turned off, the method returns before changing the
            // label at all, so it keeps whatever it showed before.
            if (!InternetConnection) { return; }
            if (!MySettings.doAlerts) { return; }

            // The default no-alert state is set first, so every early return below leaves the
            // label in that state, except a failed check, which says so.
            toolStripStatusLabel1.BackColor = this.BackColor;
            toolStripStatusLabel1.ForeColor = this.ForeColor;
            toolStripStatusLabel1.Text = "No Active Alerts for " + MySettings.myCounty + " County At This Time";
            toolTip1.SetToolTip(toolStripStatusLabel1, "");
            toolStripStatusLabel1.Cursor = Cursors.Default;
            bool ExpiredAlerts = false;
            string xmlContents = "";
            string myCodeEx = MySettings.LocationCode;

            // A location code containing "XX" blanks the label and stops before any request is
            // made, so no page is written and no settings change.
            int j = myCodeEx.IndexOf("XX");
            if (j != -1)
            {
                toolStripStatusLabel1.Text = "";
                toolStripStatusLabel1.Cursor = Cursors.Default;
                return;
            }

            // Get the CAP url and state from the settings and create a web request
            
            try
            {
                // The feed file is named after the state setting, so one request returns alerts
                // for the whole state, and the county filtering is done locally below.
                string myURL = "http://www.weather.gov/alerts/" + MySettings.myState + ".cap";
                var request = (HttpWebRequest)WebRequest.Create(myURL);

                request.Method = "GET";
                request.AllowAutoRedirect = true;

                // A failed request or response throws WebException, which is caught below. In that
                // case the label says the check failed and no settings are touched.
                WebResponse webresponse = request.GetResponse();
                Stream ReceiveStream = webresponse.GetResponseStream();
                StreamReader sr = new StreamReader(ReceiveStream);
                xmlContents = sr.ReadToEnd();
                webresponse.Close();
            }
            catch (WebException)
            {
                toolStripStatusLabel1.Text = "Unable to Check Alerts for " + MySettings.myCounty + " County At This Time";
                return;
            }
            // SW is declared outside the try so the finally block can close the writer if an
            // exception is thrown while the page is being written.
            StreamWriter SW = null;
            try
            {               
                //  Process the XML response            
                
                XmlDocument document = new XmlDocument();
                // With the resolver set to null, parsing does not fetch external DTDs or entities.
                // Assigning InnerXml parses the text, and malformed content throws XmlException.
                document.XmlResolver = null;
                document.InnerXml = xmlContents;
                XmlNode documentElement = document.DocumentElement;
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(document.NameTable);
                // The feed's elements live in this namespace, so every XPath below needs the cap:
                // prefix, or it would find no nodes.
                nsmgr.AddNamespace("cap", "http://www.incident.com/cap/1.0");
                bool writeToPage = true;
                bool NoMatch = true;
                XmlNode node;

                //  Get the root element and look for info elements (Alert If There Is One)


                foreach (XmlNode info in documentElement.SelectNodes("//cap:info", nsmgr))
                {
                    //  Process the XML response for the alert information 
                    string myCounty = info.SelectSingleNode("cap:area/cap:areaDesc", nsmgr).InnerText;
                    string tmpCode = info.SelectSingleNode("cap:web", nsmgr).InnerText;
                    int g = myCounty.IndexOf('(');
                    // Mid is 1-based. Taking g - 1 characters drops the '(' and the character
                    // before it, so "Adams (X)" gives g = 6 and a length of 5, which is "Adams".
                    // With no '(' the whole text is kept. The result is upper-cased, so
                    // MySettings.myCounty must be stored upper case to match.
                    if (g == -1) g = myCounty.Length + 1;
                    myCounty = Microsoft.VisualBasic.Strings.Mid(myCounty, 1, g - 1);
                    myCounty = myCounty.ToUpper();
                    // Mid is 1-based and IndexOf is 0-based, so g + 2 starts just after '#'. If
                    // '#' is at index 10 and the text is followed by "AB1234", this gives
                    // "AB1234", and the next line builds "AB" + "Z" + "234" = "ABZ234". Without a
                    // '#', g is -1 and the first six characters are used.
                    g = tmpCode.IndexOf("#");
                    tmpCode = Microsoft.VisualBasic.Strings.Mid(tmpCode, g + 2, 6);
                    string myZone = Microsoft.VisualBasic.Strings.Mid(tmpCode, 1, 2) + "Z" + Microsoft.VisualBasic.Strings.Mid(tmpCode, 4, tmpCode.Length);
                    
                    // An entry is taken when any of the three tests holds. Code values are
                    // compared exactly as sliced, while the county name is compared after trimming
                    // and upper-casing.
                    if (myCounty == MySettings.myCounty ||                                               // Match on County
                    tmpCode == MySettings.CountyCode ||                                             // Match on County Code
                    myZone == MySettings.CountyZone && myCounty == MySettings.myCounty)             // Match on Zone and County Name
                    {
                        // NoMatch turns false only after an alert passes the filters below and has
                        // not expired, so only the first such alert in feed order sets the status
                        // bar and settings. Later matches are ignored here but still listed on the
                        // HTML page.
                        if (NoMatch)
                        {
                            // The raw InnerXml of cap:effective is kept unshifted, and it is what
                            // ends up in WeatherAlertDate.
                            node = info.SelectSingleNode("cap:effective", nsmgr);
                            string myDate = node.InnerXml;
                            node = info.SelectSingleNode("cap:event", nsmgr);
                            string myEvent = node.InnerText;                           
                            bool doThis = true;

                            // "Short Term Forecast" entries are skipped entirely in both passes,
                            // so they never set the label or appear on the page.
                            if (myEvent != "Short Term Forecast")      // Answer to Flood Watches
                            {
                                // Child abduction events are skipped unless the doAmberAlerts
                                // option is on. A skipped entry leaves NoMatch true, so a later
                                // entry can still be chosen.
                                if (!MySettings.doAmberAlerts)
                                {
                                    if (myEvent == "Child Abduction Emergency") doThis = false;
                                }
                                if (doThis)
                                {
                                    NoMatch = false;
                                    MySettings.AlertEvent = myEvent;

                                    // Filter the Effective and expire times and put them in the settings
                                    // for Speaking the alert in My Settings Page
                                    // This is digging for information that is already in the tool tip on the label 
                                    
                                    // Alert Effective Date and Time


                                    node = info.SelectSingleNode("cap:effective", nsmgr);
                                    string myWeatherDate = node.InnerText;
                                    // The parsed time is shifted by the configured offset. For
                                    // example, 14:00 with TimeZoneHour -5 and TineZoneMin 0
                                    // becomes 09:00.
                                    DateTime UpdateTime = DateTime.Parse(myWeatherDate);
                                    UpdateTime = UpdateTime.AddHours(Convert.ToInt32(MySettings.TimeZoneHour)).AddMinutes(Convert.ToInt32(MySettings.TineZoneMin));
                                    MySettings.SpeakEffectivetime = UpdateTime;
                                    string aDate = UpdateTime.ToString();
                                    // The date and time settings both hold the full date-time
                                    // string. They are cut into date and time parts only when the
                                    // label text is built further down.
                                    MySettings.EffectiveDate = DateTime.Parse(aDate).ToString();
                                    MySettings.EffectiveTime = DateTime.Parse(aDate).ToString();

                                    // Alert Expire Date and time

                                    node = info.SelectSingleNode("cap:expires", nsmgr);
                                    myWeatherDate = node.InnerText;
                                    UpdateTime = DateTime.Parse(myWeatherDate);
                                    UpdateTime = UpdateTime.AddHours(Convert.ToInt32(MySettings.TimeZoneHour)).AddMinutes(Convert.ToInt32(MySettings.TineZoneMin));
                                    MySettings.SpeakExpiretime = UpdateTime;
                                    aDate = UpdateTime.ToString();
                                    MySettings.ExpireTime = DateTime.Parse(aDate).ToString();
                                    MySettings.ExpireDate = DateTime.Parse(aDate).ToString();
                                    
                                    
                                    // Check for expired times/dates

                                    TimeSpan mspan = UpdateTime - System.DateTime.Now;

                                    // The parts of a TimeSpan share one sign, so any negative part
                                    // means the expire time has passed. A span only seconds past,
                                    // such as -30 seconds, has all three parts zero and still
                                    // counts as active.
                                    if (mspan.Days < 0 || mspan.Hours < 0 || mspan.Minutes < 0)
                                    {
                                        // An expired entry restores the no-alert label, marks the
                                        // alert acknowledged, clears every stored alert field and
                                        // saves at once. ExpiredAlerts is checked again after the
                                        // page is written.
                                        ExpiredAlerts = true;
                                        toolStripStatusLabel1.BackColor = this.BackColor;
                                        toolStripStatusLabel1.ForeColor = this.ForeColor;
                                        toolStripStatusLabel1.Text = "No Active Alerts for " + MySettings.myCounty + " County At This Time";
                                        toolTip1.SetToolTip(toolStripStatusLabel1, "");
                                        toolStripStatusLabel1.Cursor = Cursors.Default;
                                        MySettings.AlertAcknowledged = true;
                                        MySettings.AlertArea = "";
                                        MySettings.AlertDescription = "";
                                        MySettings.AlertTitle = "";
                                        MySettings.EffectiveDate = "";
                                        MySettings.EffectiveTime = "";
                                        MySettings.ExpireDate = "";
                                        MySettings.ExpireTime = "";
                                        MySettings.WeatherAlertDate = "";
                                        MySettings.Save();
                                        // A later matching alert may still be active.
                                        NoMatch = true;
                                        continue;
                                    }
                                    node = info.SelectSingleNode("cap:web", nsmgr);
                                    string myWebURL = node.InnerText;
                                    // Takes three characters, lower-cased, starting eleven from
                                    // the end of the web URL. For a 40-character URL, Mid(url, 30,
                                    // 3) returns the characters at 0-based indexes 29 to 31.
                                    MySettings.LocalNOAA = Microsoft.VisualBasic.Strings.Mid(myWebURL, myWebURL.Length - 10, 3).ToLower();
                                    node = info.SelectSingleNode("cap:description", nsmgr);
                                    // Only a description that differs from the stored one marks
                                    // the alert as new and unacknowledged. Seeing the same alert
                                    // again on a later poll keeps the acknowledgment the user
                                    // already gave.
                                    if (node.InnerText != MySettings.AlertDescription)
                                    {
                                        MySettings.AlertAcknowledged = false;
                                        NewAlert = true;
                                        MySettings.NewAlert = true;
                                    }
                                    MySettings.AlertDescription = node.InnerText;
                                    node = info.SelectSingleNode("cap:headline", nsmgr);
                                    // The headline is shown briefly and stored as AlertTitle. The
                                    // label text is then rebuilt from the settings after the save.
                                    toolStripStatusLabel1.Text = node.InnerText.Trim();
                                    MySettings.AlertTitle = node.InnerText.Trim();
                                    toolStripStatusLabel1.BackColor = Color.Red;
                                    toolStripStatusLabel1.ForeColor = Color.White;                                   
                                    node = info.SelectSingleNode("cap:area/cap:areaDesc", nsmgr);
                                    string myArea = node.InnerText;
                                    MySettings.AlertArea = myArea;
                                    MySettings.WeatherAlertDate = myDate;
                                    UpdateTaskBar();
                                    MySettings.Save();
                                    // The stored strings are parsed back and cut into short date
                                    // and time parts, giving "Title for Area", a line break, and
                                    // then the effective-to-expiry range.
                                    toolStripStatusLabel1.Text = MySettings.AlertTitle + " for " + MySettings.AlertArea + "\n\rEffective: " +
                                        DateTime.Parse(MySettings.EffectiveDate).ToShortDateString() + " " +
                                        DateTime.Parse(MySettings.EffectiveTime).ToShortTimeString() + " - Valid Until: " +
                                        DateTime.Parse(MySettings.ExpireDate).ToShortDateString() + " " +
                                        DateTime.Parse(MySettings.ExpireTime).ToShortTimeString();
                                    // A balloon appears only when the option is on and NewAlert is
                                    // set. NewAlert is never cleared in this method, so it stays
                                    // set after a new alert.
                                    if (MySettings.showWarningIcon)
                                    {
                                        if (NewAlert)
                                        {
                                            notifyIcon1.ShowBalloonTip(1000, "Weather Alert!", MySettings.AlertTitle, ToolTipIcon.Warning);
                                            warnSound = 1;
                                            timer4.Enabled = true;
                                        }
                                    }
                                    toolTip1.SetToolTip(toolStripStatusLabel1, "Click for detailed information about this alert.");
                                    toolStripStatusLabel1.Cursor = Cursors.Hand;                                    
                                }
                            }
                        }
                    }
                }
                // Get the NOAA office and URL
                GetNOAAoffice();

// Create an Alerts.htm file 
                string myFile = mySettingsPath + "\\alerts.htm";
                // Opening with FileMode.Create creates the file or empties an existing one. The
                // stream is closed straight away, and the StreamWriter then writes the page from
                // the start.
                FileStream outFile = new FileStream(myFile, FileMode.Create, FileAccess.Write);
                outFile.Close();
                SW = new StreamWriter(myFile);
                SW.Write("<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\">");
                SW.Write("<html>");
                SW.Write("<head>");
                SW.Write("<link rel=\"stylesheet\" type=\"text/css\" href=\"WCstyle.css\">");
                SW.Write("<title></title>");
                SW.Write("</head>");
                SW.Write("<body>");
                // Feed and settings text is passed through HtmlEncode before it goes into the
                // page, so characters such as '<' and '&' appear as text rather than markup.
                SW.Write("<center><h1 style=\"color:Blue\">" + WebUtility.HtmlEncode(MySettings.LocationName) + "</center></h1>");
                // The page links WCstyle.css by a relative path, so the stylesheet must sit next
                // to alerts.htm. It is copied from curDir only when it is missing.
                if (!File.Exists(mySettingsPath + "\\WCstyle.css"))
                {
                    File.Copy(curDir + "\\style.css", mySettingsPath + "\\WCstyle.css",true);
                }

                writeToPage = true;

                // Get the root element and look for info elements

                foreach (XmlNode info in documentElement.SelectNodes("//cap:info", nsmgr))
                {                        // Build the Weather Alerts html page
                    string myCounty = info.SelectSingleNode("cap:area/cap:areaDesc", nsmgr).InnerText;
                    int g = myCounty.IndexOf('(');
                    if (g == -1) g = myCounty.Length + 1;
                    string tmpCode = info.SelectSingleNode("cap:web", nsmgr).InnerText;
                    myCounty = Microsoft.VisualBasic.Strings.Mid(myCounty, 1, g - 1);
                    myCounty = myCounty.ToUpper();
                    g = tmpCode.IndexOf("#");
                    tmpCode = Microsoft.VisualBasic.Strings.Mid(tmpCode, g + 2, 6);
                    string myZone = Microsoft.VisualBasic.Strings.Mid(tmpCode, 1, 2) + "Z" + Microsoft.VisualBasic.Strings.Mid(tmpCode, 4, tmpCode.Length);

                    writeToPage = true;
                    if (myCounty == MySettings.myCounty ||                                               // Match on County
                    tmpCode == MySettings.CountyCode ||                                             // Match on County Code
                    myZone == MySettings.CountyZone && myCounty == MySettings.myCounty)             // Match on Zone and County Name
                    {
                        node = info.SelectSingleNode("cap:event", nsmgr);
                        string myEvent = node.InnerText;
                        if (myEvent != "Short Term Forecast")// Answer to Flood Watches
                        {
                            writeToPage = true;
                            // Child abduction alerts are left off the page unless that option is
                            // on, matching the filter above.
                            if (MySettings.doAmberAlerts == false && myEvent == "Child Abduction Emergency") writeToPage = false;
                            if (writeToPage)
                            {
                                SW.Write("<h2 style=\"color:Red\">" + WebUtility.HtmlEncode(myEvent) + "</h2><hr>");
                                node = info.SelectSingleNode("cap:effective", nsmgr);
                                string myDate = node.InnerText;
                                node = info.SelectSingleNode("cap:expires", nsmgr);
                                string myDate2 = node.InnerText;

                                // The same offset shift as the status pass is applied, so times on
                                // the page agree with the label. They are shown with the long date
                                // and time formats.
                                DateTime MyDate = DateTime.Parse(myDate);
                                DateTime MyDate2 = DateTime.Parse(myDate2);
                                MyDate = MyDate.AddHours(Convert.ToInt32(MySettings.TimeZoneHour)).AddMinutes(Convert.ToInt32(MySettings.TineZoneMin));
                                MyDate2 = MyDate2.AddHours(Convert.ToInt32(MySettings.TimeZoneHour)).AddMinutes(Convert.ToInt32(MySettings.TineZoneMin));
                                myDate = MyDate.ToString();
                                myDate2 = MyDate2.ToString();
                                SW.Write("<p class=\"small-text\"><b>Effective: </b>" + DateTime.Parse(myDate).ToLongDateString() + " at " + DateTime.Parse(myDate).ToLongTimeString() + "</br>");
                                SW.Write("<b>Expires: </b>" + DateTime.Parse(myDate2).ToLongDateString() + " at " + DateTime.Parse(myDate2).ToLongTimeString() + "</p>");
                                node = info.SelectSingleNode("cap:description", nsmgr);
                                SW.Write("<pre style=\"font-size:smaller\"><b>" + WebUtility.HtmlEncode(node.InnerText) + "</b></pre><hr>");
                            }
                        }
                    }
                }
                    // The office link is myOffice with a trailing "/". Because it is HTML-encoded,
                    // it can be placed inside the attribute quotes.
                    SW.Write("<a href=\"" + WebUtility.HtmlEncode(myOffice) + "/\" target=\"_new\">Issuing Weather Forecast Office Homepage</a>");
                    SW.Write("<p><font size=\"1\">If the above link does NOT take you to the proper Weather Forecast Office web page<br/>for your state, please contact <a href=\"http://www.skylineapps.example/bugreport.htm\" target=\"_new\">Skyline Apps</a>.</font></p>");
                    SW.Write("<br/></body>");
                    SW.Write("</html>");
                    // Closing here ends the normal path. The finally block closes the writer again
                    // when an exception was thrown partway through the page.
                    SW.Close();
                    SW.Dispose();
                    outFile.Dispose();

                    // After an expired alert with no active one, the stored description is
                    // cleared, so the next poll treats any alert as new.
                    if (ExpiredAlerts && NoMatch)
                    {
                        MySettings.AlertDescription = "";
                    }
            }
            catch (XmlException)
            {
                toolStripStatusLabel1.Text = "Unable to Check Alerts for " + MySettings.myCounty + " County At This Time";
                return;
            }
            catch (NullReferenceException)
            {
                toolStripStatusLabel1.BackColor = this.BackColor;
                toolStripStatusLabel1.ForeColor = this.ForeColor;
                toolStripStatusLabel1.Text = "No Active Alerts for " + MySettings.myCounty + " County At This Time";
                toolTip1.SetToolTip(toolStripStatusLabel1, "");
                toolStripStatusLabel1.Cursor = Cursors.Default;
            }
            finally
            {
                if (SW != null) SW.Close();
            }

        }
        #endregion

        #region Backgroundworker
        /// <summary>
        /// Runs on the worker thread. ReadXml downloads and parses the feed into a DataSet, which
        /// WriteXml then saves to dataSave. Only a WebException sets _error; other exceptions end
        /// the work and reach the completed handler through its event arguments.
        /// </summary>
        private void BWgetWeatherData_DoWork(object sender, DoWorkEventArgs e)
        {
            string myURL = "http://xoap.weather.com/weather/local/" + MySettings.LocationCode + "?cc=*&dayf=5&link=xoap&prod=xoap&par=YOUR_PARTNER_ID&key=YOUR_LICENSE_KEY";
            DataSet dataSet = new DataSet();
            _error = false;
            try
            {
                dataSet.ReadXml(myURL);
                // CancelAsync only raises the cancellation request flag, so execution carries on
                // to the WriteXml call below.
                if (systemShutdown)
                {
                    BWgetWeatherData.CancelAsync();
                }
                dataSet.WriteXml(dataSave); 
            }
            catch (WebException) { _error = true; }
        }
        /// <summary>
        /// Runs on the UI thread after DoWork ends. The displayed time is updated only when
        /// connected, but PopTime copies lblTime either way, so offline it keeps the previous time.
        /// The handler then sets the refresh flags and calls GetWeatherData.
        /// </summary>
        private void BWgetWeatherData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (InternetConnection)
                lblTime.Text = " " + DateTime.Now.ToShortDateString() + " at " + DateTime.Now.ToLongTimeString();
            MySettings.RefreshTime = System.DateTime.Now;
            MySettings.DoTimeZone = true;
            MySettings.PopTime = lblTime.Text;
            GetWeatherData();
        }
        #endregion


    }
}
