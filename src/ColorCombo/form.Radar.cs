/*
 * Shows a weather radar map for the saved location in an embedded browser, with a status label, a
 * progress bar and Refresh, Close and national-radar buttons. Load, and each later activation,
 * checks the saved location code and then starts the background worker. The worker reads
 * WCdata.xml from the current directory, finds the county entry that matches the saved state and
 * county, and saves that entry's radar office into the shared settings. The completion handler,
 * back on the UI thread, writes a small HTML page with a radar iframe into the temp folder and
 * points the browser at it. It then checks whether the radar site answers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using ColorCombo.Properties;

namespace ColorCombo
{
    public class Radar : Form
    {
        private IContainer components = null;
        /// <summary>
        /// Application settings object shared by every handler here. The worker writes and saves
        /// RadarOffice in it, and the completion handler reads RadarOffice back to build the page.
        /// </summary>
        private readonly Settings MySettings = Settings.Default;
        /// <summary>
        /// True until the first activation has been handled. The completion handler sets it again
        /// before its message box, so the activation that follows that box is skipped too.
        /// </summary>
        private bool loading = true;
        private SplitContainer splitContainer1;
        private Panel panel1;
        private Button button4;
        private Button button5;
        private WebBrowser webBrowser1;
        private Label label1;
        private ProgressBar progressBar1;
        private ToolTip toolTip1;
        private BackgroundWorker BWgetData;
        private Button button1;
        /// <summary>
        /// Holds the iframe markup most recently written into the temp page.
        /// </summary>
        private string strRadar;

        public Radar()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(Radar));
            splitContainer1 = new SplitContainer();
            webBrowser1 = new WebBrowser();
            panel1 = new Panel();
            button1 = new Button();
            button4 = new Button();
            label1 = new Label();
            progressBar1 = new ProgressBar();
            button5 = new Button();
            toolTip1 = new ToolTip(components);
            BWgetData = new BackgroundWorker();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.Location = new Point(0, 0);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Orientation = Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(webBrowser1);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(panel1);
            splitContainer1.Size = new Size(486, 497);
            splitContainer1.SplitterDistance = 423;
            splitContainer1.SplitterWidth = 1;
            splitContainer1.TabIndex = 0;
            // 
            // webBrowser1
            // 
            webBrowser1.Dock = DockStyle.Fill;
            webBrowser1.Location = new Point(0, 0);
            webBrowser1.MinimumSize = new Size(20, 20);
            webBrowser1.Name = "webBrowser1";
            webBrowser1.ScriptErrorsSuppressed = true;
            webBrowser1.Size = new Size(486, 423);
            webBrowser1.TabIndex = 0;
            webBrowser1.WebBrowserShortcutsEnabled = false;
            webBrowser1.DocumentCompleted += webBrowser1_DocumentCompleted;
            webBrowser1.ProgressChanged += webBrowser1_ProgressChanged;
            // 
            // panel1
            // 
            panel1.BackColor = SystemColors.Control;
            panel1.Controls.Add(button1);
            panel1.Controls.Add(button4);
            panel1.Controls.Add(label1);
            panel1.Controls.Add(progressBar1);
            panel1.Controls.Add(button5);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 0);
            panel1.Margin = new Padding(4);
            panel1.Name = "panel1";
            panel1.Size = new Size(486, 73);
            panel1.TabIndex = 6;
            // 
            // button1
            // 
            button1.Location = new Point(114, 29);
            button1.Margin = new Padding(4);
            button1.Name = "button1";
            button1.Size = new Size(152, 29);
            button1.TabIndex = 13;
            button1.Text = "View National Radar";
            button1.TextImageRelation = TextImageRelation.ImageBeforeText;
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            // 
            // button4
            // 
            button4.Image = (Image)resources.GetObject("button4.Image");
            button4.ImageAlign = ContentAlignment.MiddleLeft;
            button4.Location = new Point(274, 29);
            button4.Margin = new Padding(4);
            button4.Name = "button4";
            button4.Size = new Size(98, 29);
            button4.TabIndex = 12;
            button4.Text = "Refresh";
            button4.TextAlign = ContentAlignment.MiddleRight;
            button4.TextImageRelation = TextImageRelation.ImageBeforeText;
            button4.UseVisualStyleBackColor = true;
            button4.Click += button4_Click;
            // 
            // label1
            // 
            label1.AutoEllipsis = true;
            label1.AutoSize = true;
            label1.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label1.Location = new Point(13, 6);
            label1.Margin = new Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Size = new Size(0, 18);
            label1.TabIndex = 8;
            // 
            // progressBar1
            // 
            progressBar1.Location = new Point(13, 34);
            progressBar1.Margin = new Padding(4);
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new Size(93, 21);
            progressBar1.TabIndex = 6;
            // 
            // button5
            // 
            button5.Image = (Image)resources.GetObject("button5.Image");
            button5.ImageAlign = ContentAlignment.MiddleLeft;
            button5.Location = new Point(380, 29);
            button5.Margin = new Padding(4);
            button5.Name = "button5";
            button5.Size = new Size(85, 29);
            button5.TabIndex = 7;
            button5.Text = "Close";
            button5.TextAlign = ContentAlignment.MiddleRight;
            button5.TextImageRelation = TextImageRelation.ImageBeforeText;
            button5.UseVisualStyleBackColor = true;
            button5.Click += button5_Click;
            // 
            // toolTip1
            // 
            toolTip1.AutoPopDelay = 7000;
            toolTip1.InitialDelay = 500;
            toolTip1.IsBalloon = true;
            toolTip1.ReshowDelay = 100;
            toolTip1.ToolTipIcon = ToolTipIcon.Error;
            toolTip1.ToolTipTitle = "Doppler Radar Error Reporting";
            // 
            // BWgetData
            // 
            BWgetData.DoWork += BWgetData_DoWork;
            BWgetData.RunWorkerCompleted += BWgetData_RunWorkerCompleted;
            // 
            // Radar
            // 
            AutoScaleDimensions = new SizeF(120F, 120F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoSize = true;
            BackColor = Color.White;
            ClientSize = new Size(486, 497);
            Controls.Add(splitContainer1);
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Margin = new Padding(4);
            MinimizeBox = false;
            Name = "Radar";
            Text = "Radar";
            Activated += Radar_Activated;
            FormClosing += Radar_FormClosing;
            Load += Radar_Load;
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
        }

        private void Radar_Load(object sender, EventArgs e)
        {
            // RunWorkerAsync sets IsBusy at once, so the UpdateMap call further down does nothing
            // while this run is still going.
            if (!BWgetData.IsBusy) BWgetData.RunWorkerAsync();

            var code = MySettings.LocationCode;
            // A code containing "XX" means no usable location is set, so the form hides instead of
            // loading a map.
            var status = code.IndexOf("XX");
            if (status != -1)
            {
                Hide();
            }
            else
            {
                Text = "Doppler Radar for " + MySettings.LocationName;
                var strPath = Environment.ExpandEnvironmentVariables("%temp%");
                var strFile = strPath + "\\radarWC.htm";
                // File.Delete does not throw when the file is absent. The page is rewritten by the
                // completion handler in any case.
                File.Delete(strFile);
                UpdateMap();
            }
        }

        /// <summary>
        /// The first activation comes right after Load, which has already started an update, so it
        /// is skipped, and so is the one that follows the server check's message. Later
        /// activations pick up location changes made while the form was in the background.
        /// </summary>
        private void Radar_Activated(object sender, EventArgs e)
        {
            if (loading)
            {
                loading = false;
            }
            else
            {
                var code = MySettings.LocationCode;
                var status = code.IndexOf("XX");
                if (status != -1)
                {
                    // Goes through the Close button so the browser is stopped before the form
                    // closes.
                    button5.PerformClick();
                }
                else
                {
                    Text = "Doppler Radar for " + MySettings.LocationName;
                    label1.Text = "Doppler Radar for " + MySettings.LocationName;
                    var strPath = Environment.ExpandEnvironmentVariables("%temp%");
                    var strFile = strPath + "\\radarWC.htm";
                    File.Delete(strFile);
                    UpdateMap();
                }
            }
        }

        private void button5_Click(object sender, EventArgs e)
        {
            webBrowser1.Stop();
            Close();
        }

        private void webBrowser1_ProgressChanged(object sender, WebBrowserProgressChangedEventArgs e)
        {
            if (e.CurrentProgress < e.MaximumProgress)
            {
                // Steps the bar for each partial progress event and wraps at the top. With the
                // default range of 0 to 100 and a step of 10, the tenth step reaches 100 and the
                // next event drops it back to 0.
                if (progressBar1.Value == progressBar1.Maximum)
                {
                    progressBar1.Value = progressBar1.Minimum;
                }
                else progressBar1.PerformStep();
            }
            // Once the load reports full progress, the bar is reset to empty.
            if (e.CurrentProgress >= e.MaximumProgress)
            {
                progressBar1.Value = progressBar1.Minimum;
            }
        }

        private void UpdateMap()
        {
            // A request made while a lookup is running is dropped, not queued.
            if (!BWgetData.IsBusy) BWgetData.RunWorkerAsync();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            webBrowser1.Stop();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            webBrowser1.Refresh();
        }

        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            label1.Text = "Doppler Radar for " + MySettings.LocationName;
        }

        private void Radar_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The close is cancelled and the form is disposed directly. RadarVisible is cleared so
            // the settings record that the radar window is no longer shown.
            e.Cancel = true;
            MySettings.RadarVisible = false;
            Dispose();
        }

        private void BWgetData_DoWork(object sender, DoWorkEventArgs e)
        {
            var strCurDir = Environment.CurrentDirectory;
            // Relative to the process's current directory, not the executable's folder. A missing
            // or malformed file throws here, and the exception reaches the completion handler as
            // e.Error.
            var strFile = strCurDir + "\\WCdata.xml";
            var xmlDoc = new XmlDocument();
            xmlDoc.Load(strFile);
            var parentNode = xmlDoc.DocumentElement;
            if (parentNode != null)
            {
                var nodes = parentNode.SelectNodes("/States/State");
                if (nodes != null)
                    foreach (XmlNode xn in nodes)
                    {
                        var state = xn.SelectSingleNode("Name").InnerText;
                        // This is an exact, case-sensitive comparison with the saved state.
                        if (state == MySettings.myState)
                        {
                            var childNodes = xn.SelectNodes("Counties/County");
                            if (childNodes != null)
                                foreach (XmlNode n in childNodes)
                                {
                                    var county = n.InnerText;
                                    // The county name is the text before the first comma. An entry
                                    // without a comma gives -1, Remove then throws, and the lookup
                                    // ends with an error.
                                    var intPlace = county.IndexOf(",");
                                    var strCounty = county.Remove(intPlace, (county.Length - intPlace));
                                    if (strCounty.ToUpper() == MySettings.myCounty)
                                    {
                                        intPlace = county.IndexOf("-");
                                        if (intPlace != -1)
                                        {
                                            // Example: for "Foo,x-ABC", "FOO" must equal myCounty,
                                            // and because the text contains "-", its last three
                                            // characters "ABC" become the office. Every matching
                                            // entry saves in turn, so the last match wins.
                                            strCounty = county.Remove(0, (county.Length - 3));
                                            MySettings.RadarOffice = strCounty;
                                            MySettings.Save();
                                        }
                                    }
                                }
                        }
                    }
            }
        }

        /// <summary>
        /// Runs on the UI thread, so the page and the browser can be touched here. It rebuilds the
        /// page from the saved settings after the office lookup, so the radar id in the frame is
        /// the one just found. A form closed meanwhile is left alone, and a failed lookup is shown
        /// in place of the map.
        /// </summary>
        private void BWgetData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (IsDisposed) return;
            if (e.Error != null)
            {
                label1.Text = "Radar data error: " + e.Error.Message;
                return;
            }
            var strPath = Environment.ExpandEnvironmentVariables("%temp%");
            var strFile = strPath + "\\radarWC.htm";

            // Creating and closing the stream first makes sure an empty file exists, and truncates
            // any old page before the writer fills it.
            var myFile = new FileStream(strFile, FileMode.Create, FileAccess.Write);
            myFile.Close();
            var writeFile = new StreamWriter(strFile);

            //create html file for viewer
            writeFile.Write("<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\">");
            writeFile.Write("<html>");
            writeFile.Write("<head>");
            writeFile.Write("<title></title>");
            writeFile.Write("</head>");
            writeFile.Write("<body>");
            // The radar id is upper-cased and inserted unencoded, together with the saved latitude
            // and longitude, into the frame's query string.
            strRadar = @"<iframe src='http://www.weathermodule.com/widgets/widget/webwx/base0/IGbase.htm?w=435&h=390&mt=1&o=3&z=8&lat=" +
                MySettings.Latitude + "&lon=" + MySettings.Longitude + "&rid=" + MySettings.RadarOffice.ToUpper() +
                "' style='padding: 0px; margin: 0px; border-style: none; height: 390px; width: 435px; overflow: hidden;' frameborder='0' marginheight='0' marginwidth='0' scrolling='no'></iframe>";
            writeFile.Write(strRadar);
            writeFile.Write("</body>");
            writeFile.Write("</html>");
            writeFile.Close();
            writeFile.Dispose();
            myFile.Dispose();
            // Navigation starts before the site check, so the local page loads even if the check
            // then reports a failure.
            webBrowser1.Navigate(strFile);
            // This is a synchronous request on the UI thread, so the form does not respond until
            // the server answers or the request times out.
            var msg = WebSiteIsAvailable(@"http://www.weathermodule.com/");
            if (msg.Length != 0)
            {
                loading = true;
                MessageBox.Show(
                    "Weather Center Radar may be experiencing a problem." + "\n\r" + "The web server for the radar data returned an error:" + "\n\r" + "\n\r" +
                    msg + "\n\r" +
                    "Please wait a minute or so to see if the radar appears.", "Weather Center Radar", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Returns an empty string when a GET on the URL succeeds, and returns the exception text
        /// on a WebException. Other exception types are not caught and reach the caller.
        /// </summary>
        public string WebSiteIsAvailable(string Url)
        {
            var msg = string.Empty;
            var httpWebRequest = System.Net.WebRequest.Create(Url);
            httpWebRequest.Credentials = System.Net.CredentialCache.DefaultCredentials;
            httpWebRequest.Method = "GET";
            try
            {
                using (httpWebRequest.GetResponse())
                {
                    //Response is good
                }
            }
            catch (System.Net.WebException ex)
            {
                msg += ((msg.Length > 0) ? "\n" : "") + ex.Message;
            }

            return msg;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Opens the national radar page outside this form, through the shell's default handler
            // for the URL.
            System.Diagnostics.Process.Start(@"http://www.weathermodule.com/stat/NationalRadar.aspx");
        }
    }
}
