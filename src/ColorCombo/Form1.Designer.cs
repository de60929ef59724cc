using System.Drawing;
using System.Windows.Forms;

namespace ColorCombo
{
    partial class Form1
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panel1 = new Panel();
            PicCondition = new PictureBox();
            lblCurrentTmp = new Label();
            lblT = new Label();
            label32 = new Label();
            lblLocalTime = new Label();
            label17 = new Label();
            label2 = new Label();
            lblFeelsLike = new Label();
            label5 = new Label();
            lblHumidity = new Label();
            label9 = new Label();
            lblDirection = new Label();
            label12 = new Label();
            lblGust = new Label();
            label6 = new Label();
            lblBarometer = new Label();
            label16 = new Label();
            lblVisibility = new Label();
            label7 = new Label();
            lblDewPoint = new Label();
            label13 = new Label();
            lblUVnumber = new Label();
            PicWind = new Label();
            label25 = new Label();
            panel9 = new Panel();
            PicMoon = new PictureBox();
            label11 = new Label();
            lblMoon = new Label();
            label4 = new Label();
            label15 = new Label();
            lblSunRise = new Label();
            label19 = new Label();
            lblSunSet = new Label();
            label22 = new Label();
            lblDaylightRemain = new Label();
            label18 = new Label();
            label21 = new Label();
            label24 = new Label();
            label26 = new Label();
            groupBox7 = new GroupBox();
            label28 = new Label();
            toolStripStatusLabel1 = new Label();
            groupBox6 = new GroupBox();
            lblTodayForcast = new Label();
            PicDay = new PictureBox();
            lblTodayHigh2 = new Label();
            lblPrecipToday = new Label();
            lblForcastTonight = new Label();
            PicNight = new PictureBox();
            lblTodayLow2 = new Label();
            lblPrecipNight = new Label();
            groupBox5 = new GroupBox();
            lblDay1 = new Label();
            lblForcastDay1 = new Label();
            PicDayDay1 = new PictureBox();
            lblDay1High = new Label();
            lblPrecipDay1 = new Label();
            lblNightDay1 = new Label();
            lblForcastNightDay1 = new Label();
            PicNightDay1 = new PictureBox();
            lblDay1Low = new Label();
            lblPrecipNight1 = new Label();
            groupBox4 = new GroupBox();
            lblDay2 = new Label();
            lblForcastDay2 = new Label();
            PicDayDay2 = new PictureBox();
            lblDay2High = new Label();
            lblPrecipDay2 = new Label();
            lblNightDay2 = new Label();
            lblForcastNightDay2 = new Label();
            PicNightDay2 = new PictureBox();
            lblDay2Low = new Label();
            lblPrecipNight2 = new Label();
            groupBox3 = new GroupBox();
            lblDay3 = new Label();
            lblForcastDay3 = new Label();
            PicDayDay3 = new PictureBox();
            lblDay3High = new Label();
            lblPrecipDay3 = new Label();
            lblNightDay3 = new Label();
            lblForcastNightDay3 = new Label();
            PicNightDay3 = new PictureBox();
            lblDay3Low = new Label();
            lblPrecipNight3 = new Label();
            groupbox2 = new GroupBox();
            lblDay4 = new Label();
            lblForcastDay4 = new Label();
            PicDayDay4 = new PictureBox();
            lblDay4High = new Label();
            lblPrecipDay4 = new Label();
            lblNightDay4 = new Label();
            lblForcastNightDay4 = new Label();
            PicNightDay4 = new PictureBox();
            lblDay4Low = new Label();
            lblPrecipNight4 = new Label();
            panel4 = new Panel();
            label20 = new Label();
            Link1 = new Label();
            Link2 = new Label();
            Link3 = new Label();
            Link4 = new Label();
            label23 = new Label();
            comboBox1 = new ComboBox();
            label14 = new Label();
            label8 = new Label();
            lblAQcity = new Label();
            label10 = new Label();
            pictureBox2 = new PictureBox();
            panel2 = new Panel();
            button1 = new Button();
            button2 = new Button();
            button3 = new Button();
            button4 = new Button();
            button6 = new Button();
            button5 = new Button();
            progressBar1 = new ProgressBar();
            label3 = new Label();
            lblTime = new Label();
            notifyIcon1 = new NotifyIcon(components);
            contextMenuStrip1 = new ContextMenuStrip(components);
            openWeatherCenterToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            changeLocationToolStripMenuItem = new ToolStripMenuItem();
            alertOptionsToolStripMenuItem = new ToolStripMenuItem();
            viewCurrentRadarToolStripMenuItem = new ToolStripMenuItem();
            temperatureFormatToolStripMenuItem = new ToolStripMenuItem();
            fahrenheitToolStripMenuItem = new ToolStripMenuItem();
            celsiusToolStripMenuItem = new ToolStripMenuItem();
            selectIconSetToolStripMenuItem = new ToolStripMenuItem();
            set1ToolStripMenuItem = new ToolStripMenuItem();
            set2ToolStripMenuItem = new ToolStripMenuItem();
            stickeyToolStripMenuItem = new ToolStripMenuItem();
            oldIconsToolStripMenuItem = new ToolStripMenuItem();
            smoothToolStripMenuItem = new ToolStripMenuItem();
            popupWindowOptionsToolStripMenuItem = new ToolStripMenuItem();
            automaticToolStripMenuItem = new ToolStripMenuItem();
            manualToolStripMenuItem = new ToolStripMenuItem();
            speakTimeAndTemperatureToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator3 = new ToolStripSeparator();
            adjustTemperatureIconToolStripMenuItem = new ToolStripMenuItem();
            changeTemperatureFontToolStripMenuItem = new ToolStripMenuItem();
            toolStripComboBox1 = new ToolStripComboBox();
            powerSaverOptionsToolStripMenuItem = new ToolStripMenuItem();
            showPowerUsageToolStripMenuItem = new ToolStripMenuItem();
            enablePowerSaverOnBatteryUsageToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator4 = new ToolStripSeparator();
            toolStripMenuItem1 = new ToolStripMenuItem();
            toolTip1 = new ToolTip(components);
            timer1 = new System.Windows.Forms.Timer(components);
            MoonTimer = new System.Windows.Forms.Timer(components);
            timer2 = new System.Windows.Forms.Timer(components);
            timer4 = new System.Windows.Forms.Timer(components);
            popTimer = new System.Windows.Forms.Timer(components);
            backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            BWgetWeatherData = new System.ComponentModel.BackgroundWorker();
            BWcheckForInternetConnection = new System.ComponentModel.BackgroundWorker();
            contextMenuStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(540, 210);
            panel1.Controls.Add(PicCondition);
            panel1.Controls.Add(lblCurrentTmp);
            panel1.Controls.Add(lblT);
            panel1.Controls.Add(label32);
            panel1.Controls.Add(lblLocalTime);
            panel1.Controls.Add(label17);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(lblFeelsLike);
            panel1.Controls.Add(label5);
            panel1.Controls.Add(lblHumidity);
            panel1.Controls.Add(label9);
            panel1.Controls.Add(lblDirection);
            panel1.Controls.Add(label12);
            panel1.Controls.Add(lblGust);
            panel1.Controls.Add(label6);
            panel1.Controls.Add(lblBarometer);
            panel1.Controls.Add(label16);
            panel1.Controls.Add(lblVisibility);
            panel1.Controls.Add(label7);
            panel1.Controls.Add(lblDewPoint);
            panel1.Controls.Add(label13);
            panel1.Controls.Add(lblUVnumber);
            panel1.Controls.Add(PicWind);
            panel1.Controls.Add(label25);
            // 
            // PicCondition
            // 
            PicCondition.Location = new Point(10, 10);
            PicCondition.Name = "PicCondition";
            PicCondition.Size = new Size(64, 64);
            PicCondition.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // lblCurrentTmp
            // 
            lblCurrentTmp.Location = new Point(80, 10);
            lblCurrentTmp.Name = "lblCurrentTmp";
            lblCurrentTmp.AutoSize = true;
            lblCurrentTmp.Text = "N/A";
            lblCurrentTmp.Font = new Font("Tahoma", 20F, FontStyle.Bold);
            // 
            // lblT
            // 
            lblT.Location = new Point(80, 52);
            lblT.Name = "lblT";
            lblT.AutoSize = true;
            lblT.Text = "Conditions:";
            // 
            // label32
            // 
            label32.Location = new Point(10, 106);
            label32.Name = "label32";
            label32.AutoSize = true;
            label32.Text = "";
            label32.Font = new Font("Tahoma", 9.75F, FontStyle.Bold);
            // 
            // lblLocalTime
            // 
            lblLocalTime.Location = new Point(10, 84);
            lblLocalTime.Name = "lblLocalTime";
            lblLocalTime.AutoSize = true;
            lblLocalTime.Text = "Local Time";
            // 
            // label17
            // 
            label17.Location = new Point(10, 126);
            label17.Name = "label17";
            label17.AutoSize = true;
            label17.Text = "Today is:";
            // 
            // label2
            // 
            label2.Location = new Point(250, 10);
            label2.Name = "label2";
            label2.AutoSize = true;
            label2.Text = "Feels Like:";
            // 
            // lblFeelsLike
            // 
            lblFeelsLike.Location = new Point(335, 10);
            lblFeelsLike.Name = "lblFeelsLike";
            lblFeelsLike.AutoSize = true;
            lblFeelsLike.Text = "";
            // 
            // label5
            // 
            label5.Location = new Point(250, 30);
            label5.Name = "label5";
            label5.AutoSize = true;
            label5.Text = "Humidity:";
            // 
            // lblHumidity
            // 
            lblHumidity.Location = new Point(335, 30);
            lblHumidity.Name = "lblHumidity";
            lblHumidity.AutoSize = true;
            lblHumidity.Text = "";
            // 
            // label9
            // 
            label9.Location = new Point(250, 50);
            label9.Name = "label9";
            label9.AutoSize = true;
            label9.Text = "Wind:";
            // 
            // lblDirection
            // 
            lblDirection.Location = new Point(360, 50);
            lblDirection.Name = "lblDirection";
            lblDirection.AutoSize = true;
            lblDirection.Text = "";
            // 
            // label12
            // 
            label12.Location = new Point(250, 70);
            label12.Name = "label12";
            label12.AutoSize = true;
            label12.Text = "Wind Gust:";
            // 
            // lblGust
            // 
            lblGust.Location = new Point(335, 70);
            lblGust.Name = "lblGust";
            lblGust.AutoSize = true;
            lblGust.Text = "";
            // 
            // label6
            // 
            label6.Location = new Point(250, 90);
            label6.Name = "label6";
            label6.AutoSize = true;
            label6.Text = "Barometer:";
            // 
            // lblBarometer
            // 
            lblBarometer.Location = new Point(335, 90);
            lblBarometer.Name = "lblBarometer";
            lblBarometer.AutoSize = true;
            lblBarometer.Text = "";
            // 
            // label16
            // 
            label16.Location = new Point(250, 110);
            label16.Name = "label16";
            label16.AutoSize = true;
            label16.Text = "Visibility:";
            // 
            // lblVisibility
            // 
            lblVisibility.Location = new Point(335, 110);
            lblVisibility.Name = "lblVisibility";
            lblVisibility.AutoSize = true;
            lblVisibility.Text = "";
            // 
            // label7
            // 
            label7.Location = new Point(250, 130);
            label7.Name = "label7";
            label7.AutoSize = true;
            label7.Text = "Dew Point:";
            // 
            // lblDewPoint
            // 
            lblDewPoint.Location = new Point(335, 130);
            lblDewPoint.Name = "lblDewPoint";
            lblDewPoint.AutoSize = true;
            lblDewPoint.Text = "";
            // 
            // label13
            // 
            label13.Location = new Point(250, 150);
            label13.Name = "label13";
            label13.AutoSize = true;
            label13.Text = "UV Index:";
            // 
            // lblUVnumber
            // 
            lblUVnumber.Location = new Point(335, 150);
            lblUVnumber.Name = "lblUVnumber";
            lblUVnumber.AutoSize = true;
            lblUVnumber.Text = "";
            // 
            // PicWind
            // 
            PicWind.Location = new Point(334, 46);
            PicWind.Name = "PicWind";
            PicWind.Size = new Size(22, 22);
            PicWind.Text = "";
            PicWind.ImageAlign = ContentAlignment.MiddleCenter;
            // 
            // label25
            // 
            label25.Location = new Point(250, 172);
            label25.Name = "label25";
            label25.Size = new Size(110, 34);
            label25.Text = "UV Index";
            label25.ImageAlign = ContentAlignment.MiddleLeft;
            label25.TextAlign = ContentAlignment.MiddleRight;
            label25.Cursor = Cursors.Hand;
            label25.Click += label25_Click;
            // 
            // panel9
            // 
            panel9.Location = new Point(540, 0);
            panel9.Name = "panel9";
            panel9.Size = new Size(260, 210);
            panel9.Controls.Add(PicMoon);
            panel9.Controls.Add(label11);
            panel9.Controls.Add(lblMoon);
            panel9.Controls.Add(label4);
            panel9.Controls.Add(label15);
            panel9.Controls.Add(lblSunRise);
            panel9.Controls.Add(label19);
            panel9.Controls.Add(lblSunSet);
            panel9.Controls.Add(label22);
            panel9.Controls.Add(lblDaylightRemain);
            panel9.Controls.Add(label18);
            panel9.Controls.Add(label21);
            panel9.Controls.Add(label24);
            panel9.Controls.Add(label26);
            // 
            // PicMoon
            // 
            PicMoon.Location = new Point(98, 4);
            PicMoon.Name = "PicMoon";
            PicMoon.Size = new Size(64, 64);
            PicMoon.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // label11
            // 
            label11.Location = new Point(10, 70);
            label11.Name = "label11";
            label11.AutoSize = true;
            label11.Text = "Current Moon Phase";
            // 
            // lblMoon
            // 
            lblMoon.Location = new Point(10, 86);
            lblMoon.Name = "lblMoon";
            lblMoon.AutoSize = true;
            lblMoon.Text = "";
            // 
            // label4
            // 
            label4.Location = new Point(10, 104);
            label4.Name = "label4";
            label4.AutoSize = true;
            label4.Text = "";
            // 
            // label15
            // 
            label15.Location = new Point(10, 124);
            label15.Name = "label15";
            label15.AutoSize = true;
            label15.Text = "Sunrise:";
            // 
            // lblSunRise
            // 
            lblSunRise.Location = new Point(100, 124);
            lblSunRise.Name = "lblSunRise";
            lblSunRise.AutoSize = true;
            lblSunRise.Text = "";
            // 
            // label19
            // 
            label19.Location = new Point(10, 140);
            label19.Name = "label19";
            label19.AutoSize = true;
            label19.Text = "Sunset:";
            // 
            // lblSunSet
            // 
            lblSunSet.Location = new Point(100, 140);
            lblSunSet.Name = "lblSunSet";
            lblSunSet.AutoSize = true;
            lblSunSet.Text = "";
            // 
            // label22
            // 
            label22.Location = new Point(10, 156);
            label22.Name = "label22";
            label22.AutoSize = true;
            label22.Text = "Daylight Left:";
            // 
            // lblDaylightRemain
            // 
            lblDaylightRemain.Location = new Point(100, 156);
            lblDaylightRemain.Name = "lblDaylightRemain";
            lblDaylightRemain.AutoSize = true;
            lblDaylightRemain.Text = "";
            // 
            // label18
            // 
            label18.Location = new Point(10, 172);
            label18.Name = "label18";
            label18.AutoSize = true;
            label18.Text = "Day Length:";
            // 
            // label21
            // 
            label21.Location = new Point(100, 172);
            label21.Name = "label21";
            label21.AutoSize = true;
            label21.Text = "";
            // 
            // label24
            // 
            label24.Location = new Point(10, 188);
            label24.Name = "label24";
            label24.AutoSize = true;
            label24.Text = "Tomorrow:";
            // 
            // label26
            // 
            label26.Location = new Point(100, 188);
            label26.Name = "label26";
            label26.AutoSize = true;
            label26.Text = "";
            // 
            // groupBox7
            // 
            groupBox7.Location = new Point(0, 210);
            groupBox7.Name = "groupBox7";
            groupBox7.Size = new Size(800, 64);
            groupBox7.Text = "Weather Alerts";
            groupBox7.Controls.Add(label28);
            groupBox7.Controls.Add(toolStripStatusLabel1);
            // 
            // label28
            // 
            label28.Location = new Point(8, 30);
            label28.Name = "label28";
            label28.AutoSize = true;
            label28.Text = "Current Alerts:";
            // 
            // toolStripStatusLabel1
            // 
            toolStripStatusLabel1.Location = new Point(100, 14);
            toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            toolStripStatusLabel1.Size = new Size(690, 46);
            toolStripStatusLabel1.Text = "";
            toolStripStatusLabel1.AutoSize = false;
            toolStripStatusLabel1.TextAlign = ContentAlignment.MiddleLeft;
            toolStripStatusLabel1.Click += toolStripStatusLabel1_Click;
            // 
            // groupBox6
            // 
            groupBox6.Location = new Point(2, 276);
            groupBox6.Name = "groupBox6";
            groupBox6.Size = new Size(156, 264);
            groupBox6.Text = "Today";
            groupBox6.Controls.Add(lblTodayForcast);
            groupBox6.Controls.Add(PicDay);
            groupBox6.Controls.Add(lblTodayHigh2);
            groupBox6.Controls.Add(lblPrecipToday);
            groupBox6.Controls.Add(lblForcastTonight);
            groupBox6.Controls.Add(PicNight);
            groupBox6.Controls.Add(lblTodayLow2);
            groupBox6.Controls.Add(lblPrecipNight);
            // 
            // lblTodayForcast
            // 
            lblTodayForcast.Location = new Point(8, 34);
            lblTodayForcast.Name = "lblTodayForcast";
            lblTodayForcast.AutoSize = true;
            lblTodayForcast.Text = "";
            // 
            // PicDay
            // 
            PicDay.Location = new Point(54, 50);
            PicDay.Name = "PicDay";
            PicDay.Size = new Size(48, 48);
            PicDay.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // lblTodayHigh2
            // 
            lblTodayHigh2.Location = new Point(8, 100);
            lblTodayHigh2.Name = "lblTodayHigh2";
            lblTodayHigh2.AutoSize = true;
            lblTodayHigh2.Text = "";
            // 
            // lblPrecipToday
            // 
            lblPrecipToday.Location = new Point(8, 116);
            lblPrecipToday.Name = "lblPrecipToday";
            lblPrecipToday.AutoSize = true;
            lblPrecipToday.Text = "";
            // 
            // lblForcastTonight
            // 
            lblForcastTonight.Location = new Point(8, 156);
            lblForcastTonight.Name = "lblForcastTonight";
            lblForcastTonight.AutoSize = true;
            lblForcastTonight.Text = "";
            // 
            // PicNight
            // 
            PicNight.Location = new Point(54, 172);
            PicNight.Name = "PicNight";
            PicNight.Size = new Size(48, 48);
            PicNight.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // lblTodayLow2
            // 
            lblTodayLow2.Location = new Point(8, 224);
            lblTodayLow2.Name = "lblTodayLow2";
            lblTodayLow2.AutoSize = true;
            lblTodayLow2.Text = "";
            // 
            // lblPrecipNight
            // 
            lblPrecipNight.Location = new Point(8, 240);
            lblPrecipNight.Name = "lblPrecipNight";
            lblPrecipNight.AutoSize = true;
            lblPrecipNight.Text = "";
            // 
            // groupBox5
            // 
            groupBox5.Location = new Point(162, 276);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new Size(156, 264);
            groupBox5.Text = "";
            groupBox5.Controls.Add(lblDay1);
            groupBox5.Controls.Add(lblForcastDay1);
            groupBox5.Controls.Add(PicDayDay1);
            groupBox5.Controls.Add(lblDay1High);
            groupBox5.Controls.Add(lblPrecipDay1);
            groupBox5.Controls.Add(lblNightDay1);
            groupBox5.Controls.Add(lblForcastNightDay1);
            groupBox5.Controls.Add(PicNightDay1);
            groupBox5.Controls.Add(lblDay1Low);
            groupBox5.Controls.Add(lblPrecipNight1);
            // 
            // lblDay1
            // 
            lblDay1.Location = new Point(8, 16);
            lblDay1.Name = "lblDay1";
            lblDay1.AutoSize = true;
            lblDay1.Text = "";
            lblDay1.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            // 
            // lblForcastDay1
            // 
            lblForcastDay1.Location = new Point(8, 34);
            lblForcastDay1.Name = "lblForcastDay1";
            lblForcastDay1.AutoSize = true;
            lblForcastDay1.Text = "";
            // 
            // PicDayDay1
            // 
            PicDayDay1.Location = new Point(54, 50);
            PicDayDay1.Name = "PicDayDay1";
            PicDayDay1.Size = new Size(48, 48);
            PicDayDay1.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // lblDay1High
            // 
            lblDay1High.Location = new Point(8, 100);
            lblDay1High.Name = "lblDay1High";
            lblDay1High.AutoSize = true;
            lblDay1High.Text = "";
            // 
            // lblPrecipDay1
            // 
            lblPrecipDay1.Location = new Point(8, 116);
            lblPrecipDay1.Name = "lblPrecipDay1";
            lblPrecipDay1.AutoSize = true;
            lblPrecipDay1.Text = "";
            // 
            // lblNightDay1
            // 
            lblNightDay1.Location = new Point(8, 140);
            lblNightDay1.Name = "lblNightDay1";
            lblNightDay1.AutoSize = true;
            lblNightDay1.Text = "";
            // 
            // lblForcastNightDay1
            // 
            lblForcastNightDay1.Location = new Point(8, 156);
            lblForcastNightDay1.Name = "lblForcastNightDay1";
            lblForcastNightDay1.AutoSize = true;
            lblForcastNightDay1.Text = "";
            // 
            // PicNightDay1
            // 
            PicNightDay1.Location = new Point(54, 172);
            PicNightDay1.Name = "PicNightDay1";
            PicNightDay1.Size = new Size(48, 48);
            PicNightDay1.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // lblDay1Low
            // 
            lblDay1Low.Location = new Point(8, 224);
            lblDay1Low.Name = "lblDay1Low";
            lblDay1Low.AutoSize = true;
            lblDay1Low.Text = "";
            // 
            // lblPrecipNight1
            // 
            lblPrecipNight1.Location = new Point(8, 240);
            lblPrecipNight1.Name = "lblPrecipNight1";
            lblPrecipNight1.AutoSize = true;
            lblPrecipNight1.Text = "";
            // 
            // groupBox4
            // 
            groupBox4.Location = new Point(322, 276);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new Size(156, 264);
            groupBox4.Text = "";
            groupBox4.Controls.Add(lblDay2);
            groupBox4.Controls.Add(lblForcastDay2);
            groupBox4.Controls.Add(PicDayDay2);
            groupBox4.Controls.Add(lblDay2High);
            groupBox4.Controls.Add(lblPrecipDay2);
            groupBox4.Controls.Add(lblNightDay2);
            groupBox4.Controls.Add(lblForcastNightDay2);
            groupBox4.Controls.Add(PicNightDay2);
            groupBox4.Controls.Add(lblDay2Low);
            groupBox4.Controls.Add(lblPrecipNight2);
            // 
            // lblDay2
            // 
            lblDay2.Location = new Point(8, 16);
            lblDay2.Name = "lblDay2";
            lblDay2.AutoSize = true;
            lblDay2.Text = "";
            lblDay2.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            // 
            // lblForcastDay2
            // 
            lblForcastDay2.Location = new Point(8, 34);
            lblForcastDay2.Name = "lblForcastDay2";
            lblForcastDay2.AutoSize = true;
            lblForcastDay2.Text = "";
            // 
            // PicDayDay2
            // 
            PicDayDay2.Location = new Point(54, 50);
            PicDayDay2.Name = "PicDayDay2";
            PicDayDay2.Size = new Size(48, 48);
            PicDayDay2.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // lblDay2High
            // 
            lblDay2High.Location = new Point(8, 100);
            lblDay2High.Name = "lblDay2High";
            lblDay2High.AutoSize = true;
            lblDay2High.Text = "";
            // 
            // lblPrecipDay2
            // 
            lblPrecipDay2.Location = new Point(8, 116);
            lblPrecipDay2.Name = "lblPrecipDay2";
            lblPrecipDay2.AutoSize = true;
            lblPrecipDay2.Text = "";
            // 
            // lblNightDay2
            // 
            lblNightDay2.Location = new Point(8, 140);
            lblNightDay2.Name = "lblNightDay2";
            lblNightDay2.AutoSize = true;
            lblNightDay2.Text = "";
            // 
            // lblForcastNightDay2
            // 
            lblForcastNightDay2.Location = new Point(8, 156);
            lblForcastNightDay2.Name = "lblForcastNightDay2";
            lblForcastNightDay2.AutoSize = true;
            lblForcastNightDay2.Text = "";
            // 
            // PicNightDay2
            // 
            PicNightDay2.Location = new Point(54, 172);
            PicNightDay2.Name = "PicNightDay2";
            PicNightDay2.Size = new Size(48, 48);
            PicNightDay2.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // lblDay2Low
            // 
            lblDay2Low.Location = new Point(8, 224);
            lblDay2Low.Name = "lblDay2Low";
            lblDay2Low.AutoSize = true;
            lblDay2Low.Text = "";
            // 
            // lblPrecipNight2
            // 
            lblPrecipNight2.Location = new Point(8, 240);
            lblPrecipNight2.Name = "lblPrecipNight2";
            lblPrecipNight2.AutoSize = true;
            lblPrecipNight2.Text = "";
            // 
            // groupBox3
            // 
            groupBox3.Location = new Point(482, 276);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(156, 264);
            groupBox3.Text = "";
            groupBox3.Controls.Add(lblDay3);
            groupBox3.Controls.Add(lblForcastDay3);
            groupBox3.Controls.Add(PicDayDay3);
            groupBox3.Controls.Add(lblDay3High);
            groupBox3.Controls.Add(lblPrecipDay3);
            groupBox3.Controls.Add(lblNightDay3);
            groupBox3.Controls.Add(lblForcastNightDay3);
            groupBox3.Controls.Add(PicNightDay3);
            groupBox3.Controls.Add(lblDay3Low);
            groupBox3.Controls.Add(lblPrecipNight3);
            // 
            // lblDay3
            // 
            lblDay3.Location = new Point(8, 16);
            lblDay3.Name = "lblDay3";
            lblDay3.AutoSize = true;
            lblDay3.Text = "";
            lblDay3.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            // 
            // lblForcastDay3
            // 
            lblForcastDay3.Location = new Point(8, 34);
            lblForcastDay3.Name = "lblForcastDay3";
            lblForcastDay3.AutoSize = true;
            lblForcastDay3.Text = "";
            // 
            // PicDayDay3
            // 
            PicDayDay3.Location = new Point(54, 50);
            PicDayDay3.Name = "PicDayDay3";
            PicDayDay3.Size = new Size(48, 48);
            PicDayDay3.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // lblDay3High
            // 
            lblDay3High.Location = new Point(8, 100);
            lblDay3High.Name = "lblDay3High";
            lblDay3High.AutoSize = true;
            lblDay3High.Text = "";
            // 
            // lblPrecipDay3
            // 
            lblPrecipDay3.Location = new Point(8, 116);
            lblPrecipDay3.Name = "lblPrecipDay3";
            lblPrecipDay3.AutoSize = true;
            lblPrecipDay3.Text = "";
            // 
            // lblNightDay3
            // 
            lblNightDay3.Location = new Point(8, 140);
            lblNightDay3.Name = "lblNightDay3";
            lblNightDay3.AutoSize = true;
            lblNightDay3.Text = "";
            // 
            // lblForcastNightDay3
            // 
            lblForcastNightDay3.Location = new Point(8, 156);
            lblForcastNightDay3.Name = "lblForcastNightDay3";
            lblForcastNightDay3.AutoSize = true;
            lblForcastNightDay3.Text = "";
            // 
            // PicNightDay3
            // 
            PicNightDay3.Location = new Point(54, 172);
            PicNightDay3.Name = "PicNightDay3";
            PicNightDay3.Size = new Size(48, 48);
            PicNightDay3.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // lblDay3Low
            // 
            lblDay3Low.Location = new Point(8, 224);
            lblDay3Low.Name = "lblDay3Low";
            lblDay3Low.AutoSize = true;
            lblDay3Low.Text = "";
            // 
            // lblPrecipNight3
            // 
            lblPrecipNight3.Location = new Point(8, 240);
            lblPrecipNight3.Name = "lblPrecipNight3";
            lblPrecipNight3.AutoSize = true;
            lblPrecipNight3.Text = "";
            // 
            // groupbox2
            // 
            groupbox2.Location = new Point(642, 276);
            groupbox2.Name = "groupbox2";
            groupbox2.Size = new Size(156, 264);
            groupbox2.Text = "";
            groupbox2.Controls.Add(lblDay4);
            groupbox2.Controls.Add(lblForcastDay4);
            groupbox2.Controls.Add(PicDayDay4);
            groupbox2.Controls.Add(lblDay4High);
            groupbox2.Controls.Add(lblPrecipDay4);
            groupbox2.Controls.Add(lblNightDay4);
            groupbox2.Controls.Add(lblForcastNightDay4);
            groupbox2.Controls.Add(PicNightDay4);
            groupbox2.Controls.Add(lblDay4Low);
            groupbox2.Controls.Add(lblPrecipNight4);
            // 
            // lblDay4
            // 
            lblDay4.Location = new Point(8, 16);
            lblDay4.Name = "lblDay4";
            lblDay4.AutoSize = true;
            lblDay4.Text = "";
            lblDay4.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            // 
            // lblForcastDay4
            // 
            lblForcastDay4.Location = new Point(8, 34);
            lblForcastDay4.Name = "lblForcastDay4";
            lblForcastDay4.AutoSize = true;
            lblForcastDay4.Text = "";
            // 
            // PicDayDay4
            // 
            PicDayDay4.Location = new Point(54, 50);
            PicDayDay4.Name = "PicDayDay4";
            PicDayDay4.Size = new Size(48, 48);
            PicDayDay4.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // lblDay4High
            // 
            lblDay4High.Location = new Point(8, 100);
            lblDay4High.Name = "lblDay4High";
            lblDay4High.AutoSize = true;
            lblDay4High.Text = "";
            // 
            // lblPrecipDay4
            // 
            lblPrecipDay4.Location = new Point(8, 116);
            lblPrecipDay4.Name = "lblPrecipDay4";
            lblPrecipDay4.AutoSize = true;
            lblPrecipDay4.Text = "";
            // 
            // lblNightDay4
            // 
            lblNightDay4.Location = new Point(8, 140);
            lblNightDay4.Name = "lblNightDay4";
            lblNightDay4.AutoSize = true;
            lblNightDay4.Text = "";
            // 
            // lblForcastNightDay4
            // 
            lblForcastNightDay4.Location = new Point(8, 156);
            lblForcastNightDay4.Name = "lblForcastNightDay4";
            lblForcastNightDay4.AutoSize = true;
            lblForcastNightDay4.Text = "";
            // 
            // PicNightDay4
            // 
            PicNightDay4.Location = new Point(54, 172);
            PicNightDay4.Name = "PicNightDay4";
            PicNightDay4.Size = new Size(48, 48);
            PicNightDay4.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // lblDay4Low
            // 
            lblDay4Low.Location = new Point(8, 224);
            lblDay4Low.Name = "lblDay4Low";
            lblDay4Low.AutoSize = true;
            lblDay4Low.Text = "";
            // 
            // lblPrecipNight4
            // 
            lblPrecipNight4.Location = new Point(8, 240);
            lblPrecipNight4.Name = "lblPrecipNight4";
            lblPrecipNight4.AutoSize = true;
            lblPrecipNight4.Text = "";
            // 
            // panel4
            // 
            panel4.Location = new Point(0, 542);
            panel4.Name = "panel4";
            panel4.Size = new Size(800, 46);
            panel4.Controls.Add(label20);
            panel4.Controls.Add(Link1);
            panel4.Controls.Add(Link2);
            panel4.Controls.Add(Link3);
            panel4.Controls.Add(Link4);
            panel4.Controls.Add(label23);
            panel4.Controls.Add(comboBox1);
            panel4.Controls.Add(label14);
            panel4.Controls.Add(label8);
            panel4.Controls.Add(lblAQcity);
            panel4.Controls.Add(label10);
            panel4.Controls.Add(pictureBox2);
            // 
            // label20
            // 
            label20.Location = new Point(8, 4);
            label20.Name = "label20";
            label20.AutoSize = true;
            label20.Text = "Links:";
            // 
            // Link1
            // 
            Link1.Location = new Point(60, 4);
            Link1.Name = "Link1";
            Link1.AutoSize = true;
            Link1.Text = "";
            Link1.Cursor = Cursors.Hand;
            Link1.Click += Link1_Click;
            // 
            // Link2
            // 
            Link2.Location = new Point(240, 4);
            Link2.Name = "Link2";
            Link2.AutoSize = true;
            Link2.Text = "";
            Link2.Cursor = Cursors.Hand;
            Link2.Click += Link2_Click;
            // 
            // Link3
            // 
            Link3.Location = new Point(420, 4);
            Link3.Name = "Link3";
            Link3.AutoSize = true;
            Link3.Text = "";
            Link3.Cursor = Cursors.Hand;
            Link3.Click += Link3_Click;
            // 
            // Link4
            // 
            Link4.Location = new Point(600, 4);
            Link4.Name = "Link4";
            Link4.AutoSize = true;
            Link4.Text = "";
            Link4.Cursor = Cursors.Hand;
            Link4.Click += Link4_Click;
            // 
            // label23
            // 
            label23.Location = new Point(8, 25);
            label23.Name = "label23";
            label23.AutoSize = true;
            label23.Text = "Forecasts:";
            // 
            // comboBox1
            // 
            comboBox1.Location = new Point(70, 21);
            comboBox1.Name = "comboBox1";
            comboBox1.Size = new Size(150, 21);
            comboBox1.Text = "Select Forecast";
            comboBox1.DropDownStyle = ComboBoxStyle.DropDown;
            comboBox1.Items.AddRange(new object[] { "Past Weather", "Today", "Hour by Hour", "Tomorrow", "Weekend", "10 Day", "Monthly", "Interactive Map", "Local Map" });
            comboBox1.Click += comboBox1_Click;
            comboBox1.SelectedIndexChanged += comboBox1_SelectedIndexChanged;
            // 
            // label14
            // 
            label14.Location = new Point(232, 25);
            label14.Name = "label14";
            label14.AutoSize = true;
            label14.Text = "Interactive Map";
            label14.Cursor = Cursors.Hand;
            label14.MouseHover += label14_MouseHover;
            label14.MouseLeave += label14_MouseLeave;
            label14.Click += label14_Click;
            // 
            // label8
            // 
            label8.Location = new Point(340, 25);
            label8.Name = "label8";
            label8.AutoSize = true;
            label8.Text = "United States";
            // 
            // lblAQcity
            // 
            lblAQcity.Location = new Point(440, 25);
            lblAQcity.Name = "lblAQcity";
            lblAQcity.AutoSize = true;
            lblAQcity.Text = "";
            // 
            // label10
            // 
            label10.Location = new Point(600, 25);
            label10.Name = "label10";
            label10.AutoSize = true;
            label10.Text = "";
            label10.Cursor = Cursors.Hand;
            label10.Click += label10_Click;
            // 
            // pictureBox2
            // 
            pictureBox2.Location = new Point(756, 4);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new Size(40, 40);
            pictureBox2.Cursor = Cursors.Hand;
            pictureBox2.Click += pictureBox2_Click;
            // 
            // panel2
            // 
            panel2.Location = new Point(0, 588);
            panel2.Name = "panel2";
            panel2.Size = new Size(800, 36);
            panel2.Controls.Add(button1);
            panel2.Controls.Add(button2);
            panel2.Controls.Add(button3);
            panel2.Controls.Add(button4);
            panel2.Controls.Add(button6);
            panel2.Controls.Add(button5);
            panel2.Controls.Add(progressBar1);
            panel2.Controls.Add(label3);
            panel2.Controls.Add(lblTime);
            // 
            // button1
            // 
            button1.Location = new Point(4, 4);
            button1.Name = "button1";
            button1.Size = new Size(80, 28);
            button1.Text = "Refresh";
            button1.FlatStyle = FlatStyle.Flat;
            button1.Click += button1_Click;
            button1.MouseHover += button1_MouseHover;
            button1.MouseLeave += button1_MouseLeave;
            // 
            // button2
            // 
            button2.Location = new Point(88, 4);
            button2.Name = "button2";
            button2.Size = new Size(80, 28);
            button2.Text = "Radar";
            button2.FlatStyle = FlatStyle.Flat;
            button2.Click += viewCurrentRadarToolStripMenuItem_Click;
            // 
            // button3
            // 
            button3.Location = new Point(172, 4);
            button3.Name = "button3";
            button3.Size = new Size(80, 28);
            button3.Text = "Setup";
            button3.FlatStyle = FlatStyle.Flat;
            button3.Click += button3_Click;
            button3.MouseHover += button3_MouseHover;
            button3.MouseLeave += button3_MouseLeave;
            // 
            // button4
            // 
            button4.Location = new Point(256, 4);
            button4.Name = "button4";
            button4.Size = new Size(80, 28);
            button4.Text = "Alerts";
            button4.FlatStyle = FlatStyle.Flat;
            button4.Click += toolStripStatusLabel1_Click;
            button4.MouseHover += button4_MouseHover;
            button4.MouseLeave += button4_MouseLeave;
            // 
            // button6
            // 
            button6.Location = new Point(340, 4);
            button6.Name = "button6";
            button6.Size = new Size(100, 28);
            button6.Text = "Alert Options";
            button6.FlatStyle = FlatStyle.Flat;
            button6.Click += button3_Click;
            button6.MouseHover += button6_MouseHover;
            button6.MouseLeave += button6_MouseLeave;
            // 
            // button5
            // 
            button5.Location = new Point(444, 4);
            button5.Name = "button5";
            button5.Size = new Size(80, 28);
            button5.Text = "Hide";
            button5.FlatStyle = FlatStyle.Flat;
            button5.Click += button5_Click;
            // 
            // progressBar1
            // 
            progressBar1.Location = new Point(530, 8);
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new Size(80, 20);
            progressBar1.Step = 5;
            // 
            // label3
            // 
            label3.Location = new Point(616, 11);
            label3.Name = "label3";
            label3.AutoSize = true;
            label3.Text = "Updated:";
            // 
            // lblTime
            // 
            lblTime.Location = new Point(666, 11);
            lblTime.Name = "lblTime";
            lblTime.AutoSize = true;
            lblTime.Text = "";
            // 
            // notifyIcon1
            // 
            notifyIcon1.ContextMenuStrip = contextMenuStrip1;
            notifyIcon1.Text = "Weather Center";
            notifyIcon1.Visible = true;
            notifyIcon1.MouseMove += notifyIcon1_MouseMove;
            notifyIcon1.MouseUp += notifyIcon1_MouseUp;
            notifyIcon1.MouseDoubleClick += notifyIcon1_MouseDoubleClick;
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] { openWeatherCenterToolStripMenuItem, toolStripSeparator1, changeLocationToolStripMenuItem, alertOptionsToolStripMenuItem, viewCurrentRadarToolStripMenuItem, temperatureFormatToolStripMenuItem, selectIconSetToolStripMenuItem, popupWindowOptionsToolStripMenuItem, speakTimeAndTemperatureToolStripMenuItem, toolStripSeparator3, adjustTemperatureIconToolStripMenuItem, changeTemperatureFontToolStripMenuItem, toolStripComboBox1, powerSaverOptionsToolStripMenuItem, toolStripSeparator4, toolStripMenuItem1 });
            contextMenuStrip1.Name = "contextMenuStrip1";
            // 
            // openWeatherCenterToolStripMenuItem
            // 
            openWeatherCenterToolStripMenuItem.Name = "openWeatherCenterToolStripMenuItem";
            openWeatherCenterToolStripMenuItem.Text = "Open";
            openWeatherCenterToolStripMenuItem.Click += openWeatherCenterToolStripMenuItem_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // changeLocationToolStripMenuItem
            // 
            changeLocationToolStripMenuItem.Name = "changeLocationToolStripMenuItem";
            changeLocationToolStripMenuItem.Text = "Change Location";
            changeLocationToolStripMenuItem.Click += button3_Click;
            // 
            // alertOptionsToolStripMenuItem
            // 
            alertOptionsToolStripMenuItem.Name = "alertOptionsToolStripMenuItem";
            alertOptionsToolStripMenuItem.Text = "Alert Options";
            alertOptionsToolStripMenuItem.Click += button3_Click;
            // 
            // viewCurrentRadarToolStripMenuItem
            // 
            viewCurrentRadarToolStripMenuItem.Name = "viewCurrentRadarToolStripMenuItem";
            viewCurrentRadarToolStripMenuItem.Text = "View Current Radar";
            viewCurrentRadarToolStripMenuItem.Click += viewCurrentRadarToolStripMenuItem_Click;
            // 
            // temperatureFormatToolStripMenuItem
            // 
            temperatureFormatToolStripMenuItem.Name = "temperatureFormatToolStripMenuItem";
            temperatureFormatToolStripMenuItem.Text = "Temperature Format";
            temperatureFormatToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { fahrenheitToolStripMenuItem, celsiusToolStripMenuItem });
            fahrenheitToolStripMenuItem.Name = "fahrenheitToolStripMenuItem";
            fahrenheitToolStripMenuItem.Text = "Fahrenheit";
            fahrenheitToolStripMenuItem.Click += fahrenheitToolStripMenuItem_Click;
            celsiusToolStripMenuItem.Name = "celsiusToolStripMenuItem";
            celsiusToolStripMenuItem.Text = "Celsius";
            celsiusToolStripMenuItem.Click += celsiusToolStripMenuItem_Click;
            // 
            // selectIconSetToolStripMenuItem
            // 
            selectIconSetToolStripMenuItem.Name = "selectIconSetToolStripMenuItem";
            selectIconSetToolStripMenuItem.Text = "Select Icon Set";
            selectIconSetToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { set1ToolStripMenuItem, set2ToolStripMenuItem, stickeyToolStripMenuItem, oldIconsToolStripMenuItem, smoothToolStripMenuItem });
            set1ToolStripMenuItem.Name = "set1ToolStripMenuItem";
            set1ToolStripMenuItem.Text = "Set 1";
            set1ToolStripMenuItem.Click += set1ToolStripMenuItem_Click;
            set2ToolStripMenuItem.Name = "set2ToolStripMenuItem";
            set2ToolStripMenuItem.Text = "Set 2";
            set2ToolStripMenuItem.Click += set2ToolStripMenuItem_Click;
            stickeyToolStripMenuItem.Name = "stickeyToolStripMenuItem";
            stickeyToolStripMenuItem.Text = "Stickey";
            stickeyToolStripMenuItem.Click += stickeyToolStripMenuItem_Click;
            oldIconsToolStripMenuItem.Name = "oldIconsToolStripMenuItem";
            oldIconsToolStripMenuItem.Text = "Old Icons";
            oldIconsToolStripMenuItem.Click += oldIconsToolStripMenuItem_Click;
            smoothToolStripMenuItem.Name = "smoothToolStripMenuItem";
            smoothToolStripMenuItem.Text = "Smooth";
            smoothToolStripMenuItem.Click += smoothToolStripMenuItem_Click;
            // 
            // popupWindowOptionsToolStripMenuItem
            // 
            popupWindowOptionsToolStripMenuItem.Name = "popupWindowOptionsToolStripMenuItem";
            popupWindowOptionsToolStripMenuItem.Text = "Popup Window Options";
            popupWindowOptionsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { automaticToolStripMenuItem, manualToolStripMenuItem });
            automaticToolStripMenuItem.Name = "automaticToolStripMenuItem";
            automaticToolStripMenuItem.Text = "Automatic";
            automaticToolStripMenuItem.Click += automaticToolStripMenuItem_Click;
            manualToolStripMenuItem.Name = "manualToolStripMenuItem";
            manualToolStripMenuItem.Text = "Manual";
            manualToolStripMenuItem.Click += manualToolStripMenuItem_Click;
            // 
            // speakTimeAndTemperatureToolStripMenuItem
            // 
            speakTimeAndTemperatureToolStripMenuItem.Name = "speakTimeAndTemperatureToolStripMenuItem";
            speakTimeAndTemperatureToolStripMenuItem.Text = "Speak Time and Temperature";
            speakTimeAndTemperatureToolStripMenuItem.Click += speakTimeAndTemperatureToolStripMenuItem_Click;
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // adjustTemperatureIconToolStripMenuItem
            // 
            adjustTemperatureIconToolStripMenuItem.Name = "adjustTemperatureIconToolStripMenuItem";
            adjustTemperatureIconToolStripMenuItem.Text = "Adjust Temperature Icon";
            adjustTemperatureIconToolStripMenuItem.Click += adjustTemperatureIconToolStripMenuItem_Click;
            // 
            // changeTemperatureFontToolStripMenuItem
            // 
            changeTemperatureFontToolStripMenuItem.Name = "changeTemperatureFontToolStripMenuItem";
            changeTemperatureFontToolStripMenuItem.Text = "Change Temperature Font";
            changeTemperatureFontToolStripMenuItem.Click += changeTemperatureFontToolStripMenuItem_Click;
            // 
            // toolStripComboBox1
            // 
            toolStripComboBox1.Name = "toolStripComboBox1";
            toolStripComboBox1.Click += toolStripComboBox1_Click;
            toolStripComboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            toolStripComboBox1.SelectedIndexChanged += toolStripComboBox1_SelectedIndexChanged;
            // 
            // powerSaverOptionsToolStripMenuItem
            // 
            powerSaverOptionsToolStripMenuItem.Name = "powerSaverOptionsToolStripMenuItem";
            powerSaverOptionsToolStripMenuItem.Text = "Power Saver Options";
            powerSaverOptionsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { showPowerUsageToolStripMenuItem, enablePowerSaverOnBatteryUsageToolStripMenuItem });
            showPowerUsageToolStripMenuItem.Name = "showPowerUsageToolStripMenuItem";
            showPowerUsageToolStripMenuItem.Text = "Show Power Usage";
            showPowerUsageToolStripMenuItem.CheckOnClick = true;
            showPowerUsageToolStripMenuItem.Click += showPowerUsageToolStripMenuItem_Click;
            enablePowerSaverOnBatteryUsageToolStripMenuItem.Name = "enablePowerSaverOnBatteryUsageToolStripMenuItem";
            enablePowerSaverOnBatteryUsageToolStripMenuItem.Text = "Enable Power Saver on Battery Usage";
            enablePowerSaverOnBatteryUsageToolStripMenuItem.CheckOnClick = true;
            enablePowerSaverOnBatteryUsageToolStripMenuItem.Click += enablePowerSaverOnBatteryUsageToolStripMenuItem_Click;
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Text = "Exit";
            toolStripMenuItem1.Click += toolStripMenuItem1_Click;
            // 
            // timers and workers
            // 
            timer1.Interval = 300000;
            timer1.Tick += timer1_Tick;
            MoonTimer.Interval = 60000;
            MoonTimer.Tick += MoonTimer_Tick;
            timer2.Interval = 500;
            timer2.Tick += timer2_Tick;
            timer4.Interval = 1000;
            timer4.Tick += timer4_Tick;
            popTimer.Interval = 1000;
            popTimer.Tick += popTimer_Tick;
            backgroundWorker1.WorkerSupportsCancellation = true;
            backgroundWorker1.DoWork += backgroundWorker1_DoWork;
            backgroundWorker1.RunWorkerCompleted += backgroundWorker1_RunWorkerCompleted;
            BWgetWeatherData.WorkerSupportsCancellation = true;
            BWgetWeatherData.DoWork += BWgetWeatherData_DoWork;
            BWgetWeatherData.RunWorkerCompleted += BWgetWeatherData_RunWorkerCompleted;
            BWcheckForInternetConnection.WorkerSupportsCancellation = true;
            BWcheckForInternetConnection.DoWork += BWcheckForInternetConnection_DoWork;
            BWcheckForInternetConnection.RunWorkerCompleted += BWcheckForInternetConnection_RunWorkerCompleted;
            // 
            // Form1
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.White;
            ClientSize = new Size(800, 624);
            Controls.Add(panel1);
            Controls.Add(panel9);
            Controls.Add(groupBox7);
            Controls.Add(groupBox6);
            Controls.Add(groupBox5);
            Controls.Add(groupBox4);
            Controls.Add(groupBox3);
            Controls.Add(groupbox2);
            Controls.Add(panel4);
            Controls.Add(panel2);
            Font = new Font("Tahoma", 8.25F);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "Form1";
            ShowInTaskbar = false;
            Text = "Weather Center";
            WindowState = FormWindowState.Minimized;
            FormClosing += Form1_FormClosing;
            Load += Form1_Load;
            Shown += Form1_Shown;
            contextMenuStrip1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
