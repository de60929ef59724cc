/*
 * Re-themes the main form between a white day look and a black night look, using the sunrise and
 * sunset times held in label text and a local time built from a configured UTC offset. It also
 * writes countdowns to the next sunset or sunrise, the day length and the daylight left, and
 * clears a stored weather alert once its expiry has passed. UpdateTaskBar draws the current
 * temperature into a 16x16 tray icon. The timers drive both methods: MoonTimer calls SetMoonPic,
 * and timer1, timer2 and timer4 redraw the icon. timer4 also alternates a warning icon with the
 * temperature icon and replays a sound while NewAlert is set. Shared state includes mTimeIs (0 for
 * day, 1 for night), the MySettings fields, NewAlert, warningico and warnSound.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ColorCombo
{
    public partial class Form1 : Form
    {
        #region "SetMoonPic"

        private void SetMoonPic()
        {
            if (InternetConnection == false)
            {
                return;
            }
            TimeSpan curTime;
            // The try block works as a guard: if lblSunRise text does not parse as a time, the
            // method returns before it touches any control or setting, and that includes the alert
            // cleanup below. curTime gets a value here so it is definitely assigned, and each
            // branch below recomputes it before use.
            try
            {
                DateTime currentTime = DateTime.Now;
                TimeSpan cTime = currentTime.TimeOfDay;
                currentTime = DateTime.Parse(lblSunRise.Text);
               curTime  = cTime.Subtract(currentTime.TimeOfDay);
            }
            catch (FormatException)
            {
                return;
            }

            //Local time calculation
            var LocalTime = DateTime.Now;
            // Builds the time at the configured location by converting now to UTC and then adding
            // the hour and minute offsets from settings separately. For example, 18:00 UTC with
            // TimeZoneHour -3 and TineZoneMin 30 gives 15:30.
            LocalTime = LocalTime.ToUniversalTime();
            LocalTime = LocalTime.AddHours(Convert.ToInt32(MySettings.TimeZoneHour));
            LocalTime = LocalTime.AddMinutes(Convert.ToInt32(MySettings.TineZoneMin));
            // The tray hover text is re-chosen on every call from the autoPopup mode.
            if (autoPopup == false)
            {
                notifyIcon1.Text = "Left Click Once for Popup Window" + Environment.NewLine + "Double Click for Main Window"; //required for 63 characters or less.
            }
            if (autoPopup == true)
            {
                notifyIcon1.Text = "Weather Center" + Environment.NewLine + "Double Click for Main Window";
            }
            lblLocalTime.Text = "Local Time " +  LocalTime.ToShortTimeString() + " in";
            label32.Text =  MySettings.LocationName;
            //----------- clear alert if expired -----
            if (MySettings.AlertDescription.Length > 0)
            {
                // Whenever AlertDescription is non-empty, ExpireDate must hold a parseable date,
                // because a FormatException here is outside the try and is not caught.
                DateTime expireDate = DateTime.Parse(MySettings.ExpireDate);
                TimeSpan remainTime = expireDate - DateTime.Now;
                // TimeSpan parts share the sign of the whole span, so any negative part means the
                // expiry has passed; less than a minute past still counts as active.
                if (remainTime.Hours < 0 | remainTime.Minutes < 0 | remainTime.Days < 0)
                {
                    // On expiry the status strip goes back to the form colours, every stored alert
                    // field is blanked and the settings are saved. The next call then sees an
                    // empty AlertDescription and skips this block, and timer1 and timer4 see an
                    // empty AlertTitle.
                    MySettings.PopExpired = true;
                    toolStripStatusLabel1.BackColor = BackColor;
                    toolStripStatusLabel1.ForeColor = ForeColor;
                    toolStripStatusLabel1.Text = "No Active Alerts for " + MySettings.myCounty + " County At This Time";
                    if (autoPopup == false)
                    {
                        notifyIcon1.Text = "Left Click Once for Popup Window" + Environment.NewLine + "Double Click for Main Window"; //required for 63 characters or less.
                    }
                    if (autoPopup == true)
                    {
                        notifyIcon1.Text = "Weather Center" + Environment.NewLine + "Double Click for Main Window";
                    }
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
                }
            }

            //========== colorize form ==================
           
            if (lblSunRise.Text.Length == 0 || lblSunRise.Text == "N/A")
            {
                return;
            }

            if (lblSunSet.Text.Length == 0 || lblSunSet.Text == "N/A")
            {
                return;
            }
           
            // The day look applies only when local time is at or after sunrise and at or before
            // sunset. mTimeIs is set to 0 for any time up to sunset, and the night block below
            // sets it back to 1 before sunrise. At exactly the sunset time both conditions hold,
            // and the night block runs second, so it wins.
            if (LocalTime.TimeOfDay <= DateTime.Parse(lblSunSet.Text).TimeOfDay)// current time is less than sunset time
            {
                mTimeIs = 0;
                if (LocalTime.TimeOfDay >= DateTime.Parse(lblSunRise.Text).TimeOfDay)
                {
                    myBackColor = Color.White;
                    MySettings.PopBackground = Color.White;
                    MySettings.PopForecolor = Color.Black;
                    // During the day local time minus sunset is negative, so its parts are negated
                    // below to give the time left. For example, 14:20 with sunset at 19:45 gives
                    // -5:25, which becomes "Sunset in: 5 Hours 25 Minutes".
                    curTime = LocalTime.TimeOfDay.Subtract(DateTime.Parse(lblSunSet.Text).TimeOfDay);
                    panel9.BackColor = myBackColor;
                    label4.ForeColor = Color.Black;
                    label11.ForeColor = Color.Black;
                    panel1.BackColor = myBackColor;
                    panel1.ForeColor = Color.Black;
                    this.BackColor = myBackColor;
                    this.ForeColor = Color.Black;
                    button1.FlatAppearance.BorderColor = Color.White;
                    button2.FlatAppearance.BorderColor = Color.White;
                    button3.FlatAppearance.BorderColor = Color.White;
                    button4.FlatAppearance.BorderColor = Color.White;
                    button6.FlatAppearance.BorderColor = Color.White;

                    button1.FlatAppearance.MouseDownBackColor = Color.White;
                    button2.FlatAppearance.MouseDownBackColor = Color.White;
                    button3.FlatAppearance.MouseDownBackColor = Color.White;
                    button4.FlatAppearance.MouseDownBackColor = Color.White;
                    button6.FlatAppearance.MouseDownBackColor = Color.White;
                    button1.FlatAppearance.MouseOverBackColor = Color.White;
                    button2.FlatAppearance.MouseOverBackColor = Color.White;
                    button3.FlatAppearance.MouseOverBackColor = Color.White;
                    button4.FlatAppearance.MouseOverBackColor = Color.White;
                    button6.FlatAppearance.MouseOverBackColor = Color.White;
                    button1.BackColor = Color.White;
                    button2.BackColor = Color.White;
                    button3.BackColor = Color.White;
                    button4.BackColor = Color.White;
                    button6.BackColor = Color.White;
                    button1.ForeColor = Color.Black;
                    button2.ForeColor = Color.Black;
                    button3.ForeColor = Color.Black;
                    button4.ForeColor = Color.Black;
                    button6.ForeColor = Color.Black;

                    button5.ForeColor = Color.Black;
                    button5.BackColor = Color.White;
                    button5.FlatAppearance.MouseDownBackColor = Color.White;
                    button5.FlatAppearance.MouseOverBackColor = Color.White;
                    button5.FlatAppearance.BorderColor = Color.White;
                    label25.BackColor = Color.White;
                    // Both parts are clamped at zero, so a positive difference never shows as a
                    // negative count.
                    int hours = (curTime.Hours) * -1;
                    int Minutes = (curTime.Minutes) * -1;
                    if (hours < 0)
                        hours = 0;
                    if (Minutes < 0)
                        Minutes = 0;
                    string textHour = " Hours ";
                    if (hours == 1)
                    {
                        textHour = " Hour ";
                    } 
                    if (hours <= 0)
                    {
                        textHour = "";
                    }

                    string textMinute = " Minutes";
                    if (Minutes == 1)
                    {
                        textMinute = " Minute";
                    }
                    // When both parts are zero only seconds remain, and the text becomes "less
                    // than a minute".
                    if (Minutes == 0 & hours == 0)
                    {
                        textMinute = " less than a minute";
                    }
                    // The three assignments are ordered so that later ones override earlier ones.
                    // The both-zero case replaces the minutes-only text.
                    if (hours > 0)
                    {
                        label4.Text = "Sunset in: " + (curTime.Hours * -1) + textHour + (curTime.Minutes * -1) + textMinute;
                        
                    }
                    if (hours <= 0)
                    {
                        label4.Text = "Sunset in: " + Minutes + textMinute;
                    }
                    if (Minutes == 0 & hours == 0)
                    {
                        label4.Text = "Sunset in: " + textMinute;
                    }

                }
            }
            // The night look applies when local time is at or after sunset or at or before
            // sunrise. The countdown starts from local time minus sunrise.
            if (LocalTime.TimeOfDay >= DateTime.Parse(lblSunSet.Text).TimeOfDay || LocalTime.TimeOfDay <= DateTime.Parse(lblSunRise.Text).TimeOfDay)
            {
                mTimeIs = 1;
                int hours = 00;
               int  Minutes = 00;
                curTime = LocalTime.TimeOfDay.Subtract(DateTime.Parse(lblSunRise.Text).TimeOfDay);
                MySettings.PopBackground = Color.Black;
                MySettings.PopForecolor = Color.White;
                panel9.BackColor = Color.Black;
                label4.ForeColor = Color.White;
                label11.ForeColor = Color.White;
                label11.Text = "Current Moon Phase";
                lblMoon.ForeColor = Color.White;
                panel1.BackColor = Color.Black;
                panel1.ForeColor = Color.White;
                this.BackColor = Color.Black;
                this.ForeColor = Color.White;
                button1.FlatAppearance.BorderColor = Color.Black;
                button2.FlatAppearance.BorderColor = Color.Black;
                button3.FlatAppearance.BorderColor = Color.Black;
                button4.FlatAppearance.BorderColor = Color.Black;
                button1.FlatAppearance.MouseDownBackColor = Color.Black;
                button2.FlatAppearance.MouseDownBackColor = Color.Black;
                button3.FlatAppearance.MouseDownBackColor = Color.Black;
                button4.FlatAppearance.MouseDownBackColor = Color.Black;
                button1.FlatAppearance.MouseOverBackColor = Color.Black;
                button2.FlatAppearance.MouseOverBackColor = Color.Black;
                button3.FlatAppearance.MouseOverBackColor = Color.Black;
                button4.FlatAppearance.MouseOverBackColor = Color.Black;
                button1.BackColor = Color.Black;
                button2.BackColor = Color.Black;
                button3.BackColor = Color.Black;
                button4.BackColor = Color.Black;
                button1.ForeColor = Color.White;
                button2.ForeColor = Color.White;
                button3.ForeColor = Color.White;
                button4.ForeColor = Color.White;
                button5.ForeColor = Color.White;
                button5.BackColor = Color.Black;
                button5.FlatAppearance.MouseDownBackColor = Color.Black;
                button5.FlatAppearance.MouseOverBackColor = Color.Black;
                button5.FlatAppearance.BorderColor = Color.Black;
                button6.ForeColor = Color.White;
                button6.BackColor = Color.Black;
                button6.FlatAppearance.MouseDownBackColor = Color.Black;
                button6.FlatAppearance.MouseOverBackColor = Color.Black;
                button6.FlatAppearance.BorderColor = Color.Black;
                label25.BackColor = Color.Black;
                  //--- if local time is after sunset but before midnight
                if (LocalTime.TimeOfDay > DateTime.Parse(lblSunRise.Text).TimeOfDay)
                {
                    // This counts down to the next day's sunrise as 23 minus the hours and 59
                    // minus the minutes since sunrise. For example, 21:10 with sunrise at 06:30
                    // gives a difference of 14:40, which becomes "Sunrise in: 9 Hours 19 Minutes".
                    hours = (curTime.Hours - 23) * -1;
                    Minutes = (curTime.Minutes - 59) * -1;
                    
                }
                // Only the hour is compared here. When the local hour is at or before the sunrise
                // hour, the values above are replaced by sunrise minus now. For example, 05:50
                // with sunrise at 06:30 gives "Sunrise in: 40 Minutes".
                if (LocalTime.Hour <= DateTime.Parse(lblSunRise.Text).TimeOfDay.Hours )
                {
                    curTime = DateTime.Parse(lblSunRise.Text).TimeOfDay.Subtract(LocalTime.TimeOfDay); 
                    hours = curTime.Hours;
                    Minutes = curTime.Minutes;
                }
                if (hours < 0)
                    hours = 0;
                if (Minutes < 0)
                    Minutes = 0;
                string textHour = " Hours ";
                if (hours == 1)
                {
                    textHour = " Hour ";
                }
                if (hours <= 0)
                {
                    textHour = "";
                }

                string textMinute = " Minutes";
                // Unlike the day branch, the singular "Minute" is used only when hours is also
                // zero.
                if (hours == 0 & Minutes == 1)
                {
                    textMinute = " Minute";
                }
                if (Minutes == 0 & hours == 0)
                {
                    textMinute= " less than a minute";
                }
                if (hours > 0)
                {
                    label4.Text = "Sunrise in: " + hours + textHour + Minutes + textMinute;
                }
                if (hours <= 0)
                {
                    label4.Text = "Sunrise in: " + Minutes + textMinute;
                }
                if (Minutes == 0 & hours == 0)
                {
                    label4.Text = "Sunrise in: " + textMinute;
                }
            }

            // At night the moon picture is chosen by file name from the lblMoon text under
            // curDir/images. By day a fixed icon from myIconSetPath is shown and label11 gets a
            // greeting. Image.FromFile throws if the file is missing, and this call is not caught.
            if ( mTimeIs == 1 )
            {
                if (lblMoon.Text == "N/A")
                    PicMoon.Image = Image.FromFile(curDir + "/images/moon NA.png");
                if (lblMoon.Text != "N/A")
                    PicMoon.Image = Image.FromFile(curDir + "/images/moon " + lblMoon.Text + ".jpg");
            }

            if (mTimeIs == 0)
            {
                PicMoon.Image = Image.FromFile(myIconSetPath + "32.png");
                label11.Text = TimeOfDay(LocalTime.Hour);
            }

            // Day length is sunset minus sunrise. If the hours come out negative, 23 hours and 59
            // minutes are added. For example, sunrise 07:15 and sunset 17:40 give "10 Hours 25
            // Minutes". Only the minute word has a singular form.
            TimeSpan sunRiseSet = DateTime.Parse(lblSunSet.Text).TimeOfDay.Subtract(DateTime.Parse(lblSunRise.Text).TimeOfDay);
            int hrsRemain = sunRiseSet.Hours;
            int MinRemain = sunRiseSet.Minutes;
            if (hrsRemain < 0)
            {
                hrsRemain = sunRiseSet.Hours + 23;
                MinRemain = sunRiseSet.Minutes + 59;
            }
            label21.Text = hrsRemain.ToString() + " Hours " + MinRemain + " Minutes";
            if (MinRemain == 1)
                label21.Text = hrsRemain.ToString() + " Hours " + MinRemain + " Minute";


            // The same day-length text is built from the saved MySettings.SunRise and SunSet
            // strings for label26. Both strings must parse, because there is no guard on them.
            TimeSpan savedSunRiseSet = DateTime.Parse(MySettings.SunSet).TimeOfDay.Subtract(DateTime.Parse(MySettings.SunRise).TimeOfDay);
            hrsRemain = savedSunRiseSet.Hours;
            MinRemain = savedSunRiseSet.Minutes;
            if (hrsRemain < 0)
            {
                hrsRemain = savedSunRiseSet.Hours + 23;
                MinRemain = savedSunRiseSet.Minutes + 59;
            }
            label26.Text = hrsRemain.ToString() + " Hours " + MinRemain + " Minutes";
            if (MinRemain == 1)
                label26.Text = hrsRemain.ToString() + " Hours " + MinRemain + " Minute";

            // Daylight left is sunset minus local time, with each part clamped at zero. After
            // sunset both parts clamp to zero, and the label reads "less than a minute".
            TimeSpan tmpDayTime = DateTime.Parse(lblSunSet.Text).TimeOfDay.Subtract(LocalTime.TimeOfDay);
            int hours2 = tmpDayTime.Hours;
            int minutes2 = tmpDayTime.Minutes;
            if (hours2 < 0)
                hours2 = 0;
            if (minutes2 < 0)
                minutes2 = 0;
            string txtHours = " Hours ";
            if (hours2 == 1)
            {
                txtHours = " Hour ";
            }
            if (hours2 <= 0)
            {
                txtHours = "";
            }
           
            string txtRemainMinutes = " Minutes";
            if (minutes2 == 1)
            {
                txtRemainMinutes = " Minute";
            }
            if (hours2== 0 & minutes2 == 0)
            {
                txtRemainMinutes = " less than a minute";
            }

            if (hours2 > 0)
            {
                lblDaylightRemain.Text = hours2.ToString() + txtHours  + minutes2.ToString() + txtRemainMinutes;
            }
            if (hours2 <= 0)
            {
                lblDaylightRemain.Text =  minutes2.ToString() + txtRemainMinutes;
            }
            if (hours2 == 0 & minutes2 == 0)
            {
                lblDaylightRemain.Text = txtRemainMinutes.Trim();
            }

            // After the theme swap, any of these temperature or forecast labels whose text colour
            // matches the new background would be invisible. In that case GetWeatherData is
            // called.
            if (lblCurrentTmp.ForeColor == this.BackColor || lblDay1.ForeColor == this.BackColor || lblDay2.ForeColor == this.BackColor || lblDay3.ForeColor == this.BackColor || lblDay4.ForeColor == this.BackColor)
            {
                GetWeatherData();
            }
            // With no stored alert, the status strip follows the new theme colours.
            if (MySettings.AlertDescription.Length == 0)
            {
                toolStripStatusLabel1.BackColor = BackColor;
                toolStripStatusLabel1.ForeColor = ForeColor;
                toolTip1.SetToolTip(toolStripStatusLabel1, "");
            }
            // MoveLabel runs last, after all three labels hold their final text for this call.
            MoveLabel(label4, panel9.Width);
            MoveLabel(label11, panel9.Width);
            MoveLabel(lblMoon,panel9.Width);
        }

        /// <summary>
        /// The ranges are disjoint and cover every int, so the result is never empty. Hours 0 to 11
        /// and any negative value give morning, 12 to 16 give afternoon, and 17 and up give
        /// evening.
        /// </summary>
        private static string TimeOfDay(int mHR)
        {
            string greeting = "";
            if (mHR < 12)
            {
                greeting = "Good Morning!";
            }
            if (mHR > 11 && mHR < 17)
            {
                greeting = "Good Afternoon!";
            }
            if (mHR > 16)
            {
                greeting = "Good Evening!";
            }
            return greeting;
        }
#endregion

        #region "Specials"

       

        /// <summary>
        /// Draws the temperature text from lblCurrentTmp into a 16x16 bitmap and sets it as the
        /// tray icon. An aqua bottom bar marks a negative reading, a red top bar marks a shortened
        /// positive reading, and a red border marks MovingTemp or an active red or yellow status
        /// strip.
        /// </summary>
        private void UpdateTaskBar()
        {
            bool isNeg = false;
            bool isPos = false;
            string tempText = lblCurrentTmp.Text;
            Font tmpFont = MySettings.myFont;

            if (lblCurrentTmp.Text.Length == 0)
                return;
            if (tempText == "N/A")
            {
                tempText = "na°F";
            }
            // A leading minus is stripped and flagged, so "-5°F" becomes "5°F" with an aqua bar,
            // and after padding it is drawn as "05".
            string firstChar = tempText.Substring(0, 1);

            if (firstChar == "-")
            {
                isNeg = true;
                tempText = tempText.Substring(1);

            }

            // A positive reading longer than 4 characters, such as "102°F", loses its first
            // character and becomes "02°F" with a red bar, so that it fits in 16 pixels.
            if (tempText.Length > 4 && isNeg == false)
            {
                isPos = true;
                tempText = tempText.Substring(1);
            }
            // The offline override runs after the sign flags are set, so a bar from the last
            // reading can still be drawn next to "na".
            if (InternetConnection == false)
            {
                tempText = "na°F";
            }
            //-------- create tempy icon
             var bmpTemp = new Bitmap(16, 16);
            SolidBrush solidBrush = new SolidBrush(MySettings.TempColor);

            Graphics myGraph;
            myGraph = Graphics.FromImage(bmpTemp);

            if (isNeg)
            {
                myGraph.FillRectangle(Brushes.Aqua, 0, 14, 16, 2);
            }
            if (isPos)
            {
                myGraph.FillRectangle(Brushes.Red, 0, 0, 16, 2);
            }

            if (MySettings.MovingTemp)
            {
                Rectangle rect2 = new Rectangle(0, 0, 15, 15);
                myGraph.DrawRectangle(Pens.Red, rect2);
            }

            if (toolStripStatusLabel1.BackColor == Color.Red | toolStripStatusLabel1.BackColor == Color.Yellow)
            {
                Rectangle rect2 = new Rectangle(0, 0, 15, 15);
                myGraph.DrawRectangle(Pens.Red, rect2);
            }
            //-------------use x and y settings to reposition temp within icon.--------

            int index = tempText.IndexOf('°');
            string str = tempText.Substring(0, index);
            str = str.Trim();
            int x = MySettings.tempX;
            int y = MySettings.TempY;
            // A single digit is padded to two characters so it is drawn at the same position as
            // two-digit values.
            if (str.Length == 1)
                str = "0" + str;
            myGraph.DrawString(str, tmpFont, solidBrush, x, y);
            // GetHicon creates an unmanaged icon handle. After the icon is assigned, the handle is
            // passed to DestroyIcon, and the Graphics, brush and bitmap are disposed.
            IntPtr hIcon = bmpTemp.GetHicon();

            Icon icon = Icon.FromHandle(hIcon);

            notifyIcon1.Icon = icon;
            SafeNativeMethods.DestroyIcon(hIcon);
            myGraph.Dispose();
            solidBrush.Dispose();
            bmpTemp.Dispose();
        }


        #endregion

        #region "Timers"

        /// <summary>
        /// When offline, this tick only redraws the icon from the current label. Otherwise it
        /// starts BWgetWeatherData only if it is not busy, because RunWorkerAsync throws when the
        /// worker is already running. With no alert title it clears NewAlert and redraws the icon.
        /// </summary>
        private void timer1_Tick(System.Object sender, System.EventArgs e)
        {
            if (InternetConnection == false )
            {
                UpdateTaskBar();
                return;
            }
            if (BWgetWeatherData.IsBusy == false )
                BWgetWeatherData.RunWorkerAsync();

            if (MySettings.AlertTitle.Length == 0)
            {
                NewAlert = false;
                UpdateTaskBar();
            }
        }

        private void timer2_Tick(System.Object sender, System.EventArgs e)
        {
            UpdateTaskBar();
        }

        private void MoonTimer_Tick(System.Object sender, System.EventArgs e)
        {
            SetMoonPic();
        }

        /// <summary>
        /// popTimer is one-shot: it disables itself and shows pop only if it is hidden.
        /// </summary>
        private void popTimer_Tick(System.Object sender, System.EventArgs e)
        {
            popTimer.Enabled = false;
            if (!pop.Visible) pop.Show();
        }

        /// <summary>
        /// Each tick flips warningico between 0 and 1 and counts warnSound down. While NewAlert is
        /// set, ticks with 1 show warning.ico (if enabled) and ticks with 0 restore the temperature
        /// icon. When no alert title remains, the timer stops itself and restores the normal icon.
        /// </summary>
        private void timer4_Tick(System.Object sender, System.EventArgs e)
        {
            warningico += 1;
            warnSound -= 1;
            if (MySettings.AlertTitle.Length == 0)
            {
                timer4.Enabled = false;
                NewAlert = false;
                UpdateTaskBar();
                return;
            }

            // The increment above takes 1 to 2, and this resets it to 0, so the value only ever
            // alternates between 0 and 1.
            if (warningico > 1)
            {
                warningico = 0;
            }

            if (NewAlert == true && warningico == 1)
            {
                if (MySettings.showWarningIcon == true)
                {
                    notifyIcon1.Icon = new Icon(curDir + "//images//warning.ico");
                }
            }
            if (NewAlert == true && warningico == 0)
            {
                UpdateTaskBar();
            }
            // The sound plays when the countdown reaches zero and is then set to 120, so it
            // repeats every 120 ticks while the alert lasts and playSound is true.
            if (NewAlert == true && warnSound <= 0 && playSound == true )
            {
                mPlay.Play();
                warnSound = 120;
            }
        }


        #endregion
    }
}
