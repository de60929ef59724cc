/*
 * Backs the main window of a Windows Forms weather app. The constructor upgrades stored settings,
 * clears the cached weather file and starts a background connectivity check. Load then reads the
 * settings into fields and menu check marks, probes name resolution, and starts the weather-data
 * worker and the timers. It also looks up the forecast office, checks for an update and checks for
 * alerts. Shown either reports no connection or opens first-run setup, and the refresh button
 * repeats the fetch and alert steps. MoveLabel is a helper that centres a label horizontally over
 * an object of a given width.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Globalization;
using SpeechLib;


namespace ColorCombo
{
    public partial class Form1 : Form
    {
        private bool newInstall;
        private string OSversion;
        /// <summary>
        /// Unit suffix for wind speeds. Load sets it to " kph" or " mph", but only when no update
        /// is under way; otherwise it keeps its earlier value, which is null on first load.
        /// </summary>
        private string windsp = null;
        private string lab = null;
        private bool _error;
        private bool mute;
        private bool speakNow;
        private string Speak_Text = null;
        private int _cnt;
        private string mlink1;
        private string mlink2;
        private string mlink3;
        private string mlink4 = null;
        private bool systemShutdown;
        private bool NewAlert;
        private int warningico;
        private int warnSound;
        private bool celsius;
        private Color myColor;
        private Color myBackColor;
        private string myIconSetPath;
        private int mTimeIs;
        private string myOffice;
        private string myRegion;
        private bool autoPopup;
        private Label lblCurrentTmp;
        private Label label2;
        private Label lblFeelsLike;
        private Label lblT;
        private Label label5;
        private Label lblHumidity;
        private Label PicWind;
        private Label lblDirection;
        private Label label12;
        private Label lblGust;
        private Panel panel1;
        private Label label1;
        private NotifyIcon notifyIcon1;
        private Label label17;
        private Label lblDay1;
        private Label lblDay2;
        private Label lblDay3;
        private Label lblDay4;
        private System.Windows.Forms.Timer timer1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private Label label20;
        private ToolStripMenuItem changeTemperatureFontToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem openWeatherCenterToolStripMenuItem;
        private ToolTip toolTip1;
        private System.Windows.Forms.Timer timer4;
        private Label toolStripStatusLabel1;
        private Panel panel9;
        private Label label11;
        private Label lblMoon;
        private Label label4;
        private ToolStripMenuItem temperatureFormatToolStripMenuItem;
        private ToolStripMenuItem fahrenheitToolStripMenuItem;
        private ToolStripMenuItem celsiusToolStripMenuItem;
        private Label label22;
        private Label lblDaylightRemain;
        private Label label21;
        private Label label19;
        private Label lblSunSet;
        private Label label6;
        private Label lblBarometer;
        private Label lblSunRise;
        private Label label16;
        private Label lblVisibility;
        private Label label15;
        private Label label7;
        private Label lblDewPoint;
        private Label label13;
        private Label lblUVnumber;
        private Label label9;
        private Label lblLocalTime;
        private GroupBox groupBox1;
        private Label label8;
        private Label Link2;
        private Label Link1;
        private Label Link4;
        private Label Link3;
        private GroupBox groupbox2;
        private Label lblPrecipNight4;
        private Label lblPrecipDay4;
        private Label lblDay4Low;
        private Label lblDay4High;
        private Label lblForcastNightDay4;
        private Label lblNightDay4;
        private Label lblForcastDay4;
        private GroupBox groupBox3;
        private Label lblPrecipNight3;
        private Label lblPrecipDay3;
        private Label lblDay3Low;
        private Label lblDay3High;
        private Label lblForcastNightDay3;
        private Label lblForcastDay3;
        private Label lblNightDay3;
        private GroupBox groupBox4;
        private Label lblPrecipNight2;
        private Label lblPrecipDay2;
        private Label lblDay2Low;
        private Label lblDay2High;
        private Label lblForcastNightDay2;
        private Label lblForcastDay2;
        private Label lblNightDay2;
        private GroupBox groupBox5;
        private Label lblPrecipNight1;
        private Label lblPrecipDay1;
        private Label lblDay1Low;
        private Label lblDay1High;
        private Label lblForcastNightDay1;
        private Label lblForcastDay1;
        private Label lblNightDay1;
        private GroupBox groupBox6;
        private Label lblPrecipNight;
        private Label lblPrecipToday;
        private Label lblTodayLow2;
        private Label lblTodayHigh2;
        private Label lblForcastTonight;
        private Label lblTodayForcast;
        private Label label18;
        private Panel panel2;
        private Button button3;
        private Button button4;
        private Button button2;
        private Button button1;
        private ProgressBar progressBar1;
        private Label lblTime;
        private Label label3;
        private Button button5;
        private GroupBox groupBox7;
        private Label lblAQcity;
        private Label label25;
        private Label label28;
        private System.Windows.Forms.Timer MoonTimer;
        private PictureBox PicCondition;
        private PictureBox PicDay;
        private PictureBox PicNight;
        private PictureBox PicDayDay1;
        private PictureBox PicNightDay1;
        private PictureBox PicDayDay2;
        private PictureBox PicNightDay2;
        private PictureBox PicDayDay3;
        private PictureBox PicNightDay3;
        private PictureBox PicDayDay4;
        private PictureBox PicNightDay4;
        private ToolStripMenuItem iconSet1ToolStripMenuItem;
        private ToolStripMenuItem iconSet2ToolStripMenuItem;
        private ToolStripMenuItem iconSet3ToolStripMenuItem;
        private ToolStripMenuItem iconSet4ToolStripMenuItem;
        private ToolStripMenuItem selectWeatherIconSetToolStripMenuItem;
        private Button button6;
        private Label label32;
        private ToolStripMenuItem alertOptionsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem adjustTemperatureIconToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.Timer timer2;
        private ToolStripMenuItem changeLocationToolStripMenuItem;
        private Panel panel4;
        private System.Windows.Forms.Timer popTimer;
        private PictureBox PicMoon;
        private ToolStripMenuItem viewCurrentRadarToolStripMenuItem;
        private PictureBox pictureBox2;
        private Label label14;
        private ToolStripMenuItem popupWindowOptionsToolStripMenuItem;
        private ToolStripMenuItem automaticToolStripMenuItem;
        private ToolStripMenuItem manualToolStripMenuItem;
        private ToolStripMenuItem speakTimeAndTemperatureToolStripMenuItem;
        private ToolStripComboBox toolStripComboBox1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private PictureBox pictureBox1;
        private System.ComponentModel.BackgroundWorker BWgetWeatherData;
        private System.ComponentModel.BackgroundWorker BWcheckForInternetConnection;
        private Label label10;
        private ToolStripMenuItem powerSaverOptionsToolStripMenuItem;
        private ToolStripMenuItem showPowerUsageToolStripMenuItem;
        private ToolStripMenuItem enablePowerSaverOnBatteryUsageToolStripMenuItem;
        private ToolStripMenuItem selectIconSetToolStripMenuItem;
        private ToolStripMenuItem set1ToolStripMenuItem;
        private ToolStripMenuItem set2ToolStripMenuItem;
        private ToolStripMenuItem stickeyToolStripMenuItem;
        private ToolStripMenuItem oldIconsToolStripMenuItem;
        private ToolStripMenuItem smoothToolStripMenuItem;
        private Label label26;
        private Label label24;
        private ComboBox comboBox1;
        private Label label23;
        private PowerStatus power = SystemInformation.PowerStatus;
        /// <summary>
        /// Full path of the cached weather XML in the user's temp folder. The constructor deletes
        /// it, so every run starts without cached data.
        /// </summary>
        private string dataSave = Environment.ExpandEnvironmentVariables("%temp%") + "\\WeatherdataC.xml";
        private SpeakOptions spOptions = new SpeakOptions();
        /// <summary>
        /// Shortcut to the shared default settings object. Changes made through it last only after
        /// Save is called, which is why Load calls Save after each group of edits.
        /// </summary>
        private Properties.Settings MySettings = Properties.Settings.Default;
        /// <summary>
        /// Folder of the running assembly. The sound file and icon-set paths are built from it, and
        /// Load compares those paths as exact strings, so the format used here must match what is
        /// stored in IconSetPath.
        /// </summary>
        private string curDir = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
        private System.Media.SoundPlayer mPlay = new System.Media.SoundPlayer();
        private bool playSound = true;
        /// <summary>
        /// Starts true. The DNS probe in Load overwrites it, and the refresh button and Shown check
        /// it before doing any work.
        /// </summary>
        private bool InternetConnection = true;
        private bool fahrenheight = true;
        private Popup pop = new Popup();
        /// <summary>
        /// Holds only the roaming AppData root until Load appends the app's subfolder, so any code
        /// that runs before Load sees the bare root.
        /// </summary>
        private string mySettingsPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        /// <summary>
        /// Speech voice. Load copies its Rate and Volume from the settings.
        /// </summary>
        private SpVoice objSpeech = new SpVoiceClass();
        private bool powerSave = true;
        private System.ComponentModel.IContainer components = null;
        public Form1()
        {
            InitializeComponent();
            // Carries values over from an earlier settings store only once; clearing the flag and
            // saving stops the upgrade from running again on the next start.
            if (MySettings.UpgradeSettings)
            {
                MySettings.Upgrade();
                MySettings.UpgradeSettings = false;
                // An empty icon path after the upgrade falls back to set1, so image lookups always
                // have a folder to use.
                if (MySettings.IconSetPath.Length == 0)
                {
                    MySettings.IconSetPath = curDir + "/images/set1/";
                }
                MySettings.Save();
            }

            // Repaints the whole client area on every resize, not just the newly exposed strip.
            SetStyle(ControlStyles.ResizeRedraw, true);

            mPlay.SoundLocation = curDir + "\\inactive.wav";
            // File.Delete does not throw when the file is absent, so a first run with no cache
            // passes through this line.
            File.Delete(dataSave);
            BWcheckForInternetConnection.RunWorkerAsync();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Mono raises Load again each time the handle is made anew (ShowInTaskbar); run once.
            Load -= Form1_Load;
            // With neither unit saved (fresh settings), Fahrenheit is stored as the default and
            // Celsius is cleared.
            if (
                MySettings.Fahrenheight == false &&
                MySettings.Celsius == false
                )
            {
                if (CultureInfo.CurrentCulture.Name != "en-US" || CultureInfo.CurrentCulture.Name != "en-bz" || CultureInfo.CurrentCulture.Name != "en-jm")
                {
                    MySettings.Fahrenheight = true;
                    MySettings.Celsius = false;
                    MySettings.Save();
                }
            }
            // Treats a failed host-name lookup as offline. This tests only name resolution, not
            // whether the weather service can be reached.
            try
            {
                System.Net.Dns.GetHostEntry("www.google.com");
                InternetConnection = true;
            }
            catch (System.Net.Sockets.SocketException)
            {
                InternetConnection = false;
            }
            catch (System.Net.HttpListenerException)
            {
                InternetConnection = false;
            }


            // Appends the app's own subfolder to the AppData root and creates it if it is missing.
            // Running Load twice would append the suffix twice, and the existing Mono comment
            // above covers why Load runs only once.
            mySettingsPath += "\\SYNONIX Software\\Weather Center\\";
            if (!Directory.Exists(mySettingsPath)) { Directory.CreateDirectory(mySettingsPath); }
            OSversion = "7";
            // A major version of 5 is marked as "WinXP"; every other version is recorded as "7".
            if (Environment.OSVersion.Version.Major.ToString() == "5")
            {
                OSversion = "WinXP";
            }
            // RunWorkerAsync throws InvalidOperationException while the worker is still running,
            // so the IsBusy check prevents a second start.
            if (!BWgetWeatherData.IsBusy) BWgetWeatherData.RunWorkerAsync();

            MySettings.AtaGlanceVisable = false;

            objSpeech.Rate = MySettings.VoiceSpeed;
            objSpeech.Volume = MySettings.VoiceVolume;

            // The popup mode decides both which menu item is checked and the tray icon's hint
            // text. In manual mode a single left click opens the popup, and in both modes a double
            // click opens the main window.
            autoPopup = MySettings.autoPopup;
            if (autoPopup == true)
            {
                automaticToolStripMenuItem.Checked = true;
                manualToolStripMenuItem.Checked = false;
            }

            if (autoPopup == false)
            {
                automaticToolStripMenuItem.Checked = false;
                manualToolStripMenuItem.Checked = true;
            }

            if (autoPopup == false)
            {
                notifyIcon1.Text = "Left Click Once for Popup Window"
                    + System.Environment.NewLine + "Double Click for Main Window";
            }

            if (autoPopup)
            {
                notifyIcon1.Text = "Weather Center"
                    + System.Environment.NewLine + "Double Click for Main Window";
            }

            label20.ForeColor = System.Drawing.Color.FromArgb(0, 102, 204);
            label8.ForeColor = System.Drawing.Color.CornflowerBlue;
            Link1.ForeColor = System.Drawing.Color.CornflowerBlue;
            Link2.ForeColor = System.Drawing.Color.CornflowerBlue;
            Link3.ForeColor = System.Drawing.Color.CornflowerBlue;
            Link4.ForeColor = System.Drawing.Color.CornflowerBlue;
            label14.ForeColor = System.Drawing.Color.CornflowerBlue;

            myColor = System.Drawing.Color.CornflowerBlue;
            
            
            
            comboBox1.ForeColor = myColor;

            toolTip1.SetToolTip(label25, "Click for more information\nabout the UV Index");

            // The power-usage label is hidden when the setting is off; it is never made visible
            // again from here when the setting is on.
            showPowerUsageToolStripMenuItem.Checked = MySettings.showPower;
            if (!MySettings.showPower) label10.Visible = false;

            enablePowerSaverOnBatteryUsageToolStripMenuItem.Checked = MySettings.EnablePowerSave;
            // Copies the battery power-saver preference into a field so later code can read it
            // without going back to the settings.
            powerSave = MySettings.EnablePowerSave;
            MySettings.Save();

            playSound = MySettings.Sounds;

            Text = "Weather Center - " + MySettings.LocationName;

            AddMenuColors();

            myIconSetPath = MySettings.IconSetPath;

            #region set old to new file location...
            // Moves a saved set5 path to set1 before the menu checks below, so a set5 user ends up
            // with set1 checked.
            if (MySettings.IconSetPath == curDir + "/images/set5/")
            {
                MySettings.IconSetPath = curDir + "/images/set1/";
                MySettings.Save();
            }
            #endregion
            // Each path is compared exactly with curDir plus a fixed folder. A stored path that
            // matches none of the five leaves every icon-set check mark as the designer set it.
            if (MySettings.IconSetPath == curDir + "/images/set1/")
            {
                set1ToolStripMenuItem.Checked = true;
                set2ToolStripMenuItem.Checked = false;
                stickeyToolStripMenuItem.Checked = false;
                oldIconsToolStripMenuItem.Checked = false;
                smoothToolStripMenuItem.Checked = false;
            }
            if (MySettings.IconSetPath == curDir + "/images/set2/")
            {
                set1ToolStripMenuItem.Checked = false;
                set2ToolStripMenuItem.Checked = true;
                stickeyToolStripMenuItem.Checked = false;
                oldIconsToolStripMenuItem.Checked = false;
                smoothToolStripMenuItem.Checked = false;
            }
            if (MySettings.IconSetPath == curDir + "/images/set3/")
            {
                set1ToolStripMenuItem.Checked = false;
                set2ToolStripMenuItem.Checked = false;
                stickeyToolStripMenuItem.Checked = true;
                oldIconsToolStripMenuItem.Checked = false;
                smoothToolStripMenuItem.Checked = false;
            }
            if (MySettings.IconSetPath == curDir + "/images/set4/")
            {
                set1ToolStripMenuItem.Checked = false;
                set2ToolStripMenuItem.Checked = false;
                stickeyToolStripMenuItem.Checked = false;
                oldIconsToolStripMenuItem.Checked = true;
                smoothToolStripMenuItem.Checked = false;
            }
            if (MySettings.IconSetPath == curDir + "/images/set6/")
            {
                set1ToolStripMenuItem.Checked = false;
                set2ToolStripMenuItem.Checked = false;
                stickeyToolStripMenuItem.Checked = false;
                oldIconsToolStripMenuItem.Checked = false;
                smoothToolStripMenuItem.Checked = true;
            }
            MySettings.Save();
            // The timers start only after the settings fields above are filled, so their first
            // ticks see the loaded values.
            MoonTimer.Enabled = true;
            timer1.Enabled = true;


            GetNOAAoffice();

            MySettings.Save();

            // When an update is reported, the unit fields, the unit menu checks and windsp are all
            // left untouched.
            bool updating = CheckForUpdate();

            if (!updating)
            {
                celsius = MySettings.Celsius;
                fahrenheight = MySettings.Fahrenheight;
                // Celsius pairs with kph and Fahrenheit with mph. If both flags are true, the
                // Fahrenheit block runs second and wins.
                if (celsius == true)
                {
                    fahrenheitToolStripMenuItem.Checked = false;
                    celsiusToolStripMenuItem.Checked = true;
                    windsp = " kph";
                }

                if (fahrenheight == true)
                {
                    fahrenheitToolStripMenuItem.Checked = true;
                    celsiusToolStripMenuItem.Checked = false;
                    windsp = " mph";
                }
            }

            // Alerts are checked last, after the location and unit settings are in place.
            CheckForWeatherAlerts();
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            // No connection takes priority over setup: an offline first run shows only the status
            // message and never opens setup.
            if (InternetConnection == false)
            {
                toolStripStatusLabel1.Text = "There is no Internet Connection." + "\n\r" +
                    "Please check your Network Settings and click the Refresh Button.";
                UpdateTaskBar();
            }

            else if (MySettings.Location.Length == 0)
            {
                // An empty Location means first use. The window is shown before the message box so
                // the dialog has a visible owner, and then the setup button's Click handler is run
                // as if the user had clicked it.
                ShowForm();
                MessageBox.Show("This is the first time using Weather Center!" + "\n\r" +
                    "Please take a moment to set up" + "\n\r" +
                    "Weather Center for your area.",
                    "Setup Weather Center",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information,
                    MessageBoxDefaultButton.Button1);
                button3.PerformClick();
            }

        }

        private void button1_Click(object sender, EventArgs e)
        {

            // Uses the connection state from the last probe; this handler does not test the
            // connection again.
            if (InternetConnection == false)
            {
                MessageBox.Show("There is no Internet Connection." + "\n\r" +
                    "Please connect to the Internet and click the REFRESH Button again.",
                    "Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);
            }
            else
            {
                // Resets the bar and advances it one Step so the refresh shows as started before
                // the slower fetch calls run.
                progressBar1.Value = 0;
                progressBar1.PerformStep();
                MySettings.Save();
                SetMoonPic();
                GetWeatherData();
                CheckForWeatherAlerts();
                // The timestamp is written only if InternetConnection still reads true after the
                // fetch and alert calls.
                if (InternetConnection) lblTime.Text = " " + DateTime.Now.ToShortDateString()
                        + " at " + DateTime.Now.ToLongTimeString();
            }
        }

        private void label10_Click(object sender, EventArgs e)
        {
            // Opens the local forecast page for the saved location code in the default browser.
            System.Diagnostics.Process.Start("http://www.weather.com/weather/local/" + MySettings.LocationCode +
                "?prod=xoap&par=YOUR_PARTNER_ID");
        }

        private void Link1_Click(object sender, EventArgs e)
        {
            // Each Link handler hands the URL stored in the matching mlink field to the shell,
            // which opens it in the default browser.
            System.Diagnostics.Process.Start(mlink1);
        }

        private void Link2_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(mlink2);
        }

        private void Link3_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(mlink3);
        }

        private void Link4_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(mlink4);
        }

        /// <summary>
        /// Sets the label's X so that its centre sits at half of mObj, measured from the parent's
        /// left edge; the label's Y is kept unchanged.
        /// </summary>
        private static void MoveLabel(System.Windows.Forms.Label mLbl, int mObj)
        {
            //get label's length and location
            int mWidth = mLbl.Width;
            int mY = mLbl.Location.Y;

            //convert and round pic box to get center center
            double mPicWidth = Convert.ToDouble(mObj);
            // Math.Round uses round-half-to-even here. Example: with mObj 100 and a label 41 wide,
            // half the object is 50, half the label is Math.Round(20.5) = 20, so X = 30 and the
            // label spans 30 to 71 around a centre near 50.
            mPicWidth = Math.Round(mPicWidth / 2, 0);
            //convert and round the label, we need it's 
            //center also
            double lWidth = Math.Round(Convert.ToDouble(mWidth) / 2, 0);

//Now get imges center and subtract label's center. This should
//center the label with the image...
            lWidth = mPicWidth - lWidth;

            // A label wider than mObj gets a negative X, which places it partly left of the
            // parent's edge.
            mLbl.Location = new Point(Convert.ToInt32(lWidth), mY);
        }
    }
}
