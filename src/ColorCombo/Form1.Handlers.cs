/*
 * Handles the weather window's menus, buttons, tray icon and closing. Most handlers store a choice
 * in MySettings and then refresh through button1's click. When the form is minimised,
 * UpdateWhileHidden or ChangeWhenHidden does the refresh instead, restoring the form at zero
 * opacity for the duration. Closing is intercepted: unless systemShutdown has been set (by the
 * exit item, an accepted update, a detected installer or an end-session message), the form hides
 * to the tray. Two background workers speak text and probe connectivity, and the probe's
 * completion also sets timer1's interval from the power state.
 */
#undef PIXELVERSION
#undef BETA
#undef OPEN
#define CLOSED
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Permissions;
using System.Windows.Forms;
using SpeechLib;

namespace ColorCombo
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		private void adjustTemperatureIconToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// TempMove is built without arguments, so the temperature text reaches it through
			// MySettings.CurrentTemp. timer2 runs only while the modal dialog is open, because
			// ShowDialog blocks until it closes.
			TempMove form = new TempMove();
			MySettings.CurrentTemp = lblCurrentTmp.Text;
			timer2.Enabled = true;
			// OK and Cancel alike end the preview; the icon is redrawn without the frame.
			form.ShowDialog();
			timer2.Enabled = false;
			UpdateTaskBar();
		}
		private void label25_Click(object sender, System.EventArgs e)
		{
			// Passing an address to Process.Start lets the shell open it in the default browser.
			Process.Start("http://www.epa.gov/sunwise/uviscale.html");
		}
		private void pictureBox2_Click(object sender, System.EventArgs e)
		{
			Process.Start("http://www.draberix.com/");
		}
		private void notifyIcon1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// In automatic mode, hovering over the tray icon starts popTimer unless the popup is
			// already showing; in manual mode hovering does nothing.
			if(!autoPopup)return;
			if(!pop.Visible)
			{
				popTimer.Enabled = true;
			}
		}
		private void notifyIcon1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Only a left-button release shows the popup, and only in manual mode, so the two
			// popup modes never both act on one gesture.
			if(autoPopup || e.Button != MouseButtons.Left)return;
			if(!pop.Visible)pop.Show();
		}
		private void notifyIcon1_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ShowForm();
		}
		private void openWeatherCenterToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			ShowForm();
		}
		private void button5_Click(object sender, System.EventArgs e)
		{
			HideForm();
		}
		private void toolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
			// systemShutdown must be set before Exit, otherwise Form1_FormClosing cancels the
			// close and hides the form to the tray.
			systemShutdown = true;
			Application.Exit();
		}
		private void automaticToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// The two mode items act as a radio pair: each handler checks itself, unchecks the
			// other, saves at once and rewrites the tray tooltip to describe the new gesture.
			autoPopup = true;
			automaticToolStripMenuItem.Checked = true;
			manualToolStripMenuItem.Checked = false;
			MySettings.autoPopup = true;
			MySettings.Save();
			notifyIcon1.Text = "Weather Center" + Environment.NewLine +
                "Double Click for Main Window";
		}
		private void manualToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			autoPopup = false;
			automaticToolStripMenuItem.Checked = false;
			manualToolStripMenuItem.Checked = true;
			MySettings.autoPopup = false;
			MySettings.Save();
            notifyIcon1.Text = "Left Click Once for Popup Window" + Environment.NewLine +
                "Double Click for Main Window"; 
		}
		private void speakTimeAndTemperatureToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// spOptions is a reused dialog, so its DialogResult property is read after ShowDialog
			// returns; rate and volume are applied only on OK.
			spOptions.ShowDialog();
			if(spOptions.DialogResult == DialogResult.OK)
			{
				objSpeech.Rate = MySettings.VoiceSpeed; 
				objSpeech.Volume = MySettings.VoiceVolume; 
				// The sentence is built here on the UI thread from label texts, so the worker
				// never reads controls, e.g. "3:15 PM Springfield. The temperature is 72.". If a
				// sentence is still being spoken, the worker is not restarted and this text is not
				// spoken.
				Speak_Text = lblLocalTime.Text + " " + MySettings.LocationName + ". The temperature is " + lblCurrentTmp.Text + ".";
				if(!backgroundWorker1.IsBusy)backgroundWorker1.RunWorkerAsync();
			}						
		}
		private void showPowerUsageToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// label10 follows the item's checked state. The setting is assigned but not saved
			// here, unlike in the unit and popup-mode handlers.
			if(showPowerUsageToolStripMenuItem.Checked)label10.Visible = true;
			if(!showPowerUsageToolStripMenuItem.Checked)label10.Visible = false;
			MySettings.showPower = showPowerUsageToolStripMenuItem.Checked;
		}
		private void enablePowerSaverOnBatteryUsageToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if(enablePowerSaverOnBatteryUsageToolStripMenuItem.Checked)powerSave = true;
			if(!enablePowerSaverOnBatteryUsageToolStripMenuItem.Checked)powerSave = false;
			// powerSave is read when the connectivity worker completes, to choose between the 5
			// and 10 minute refresh intervals on battery.
			MySettings.EnablePowerSave = powerSave;
		}
		bool CheckForUpdate()
		{
			// Compares the running assembly's version with the updater's answer; an empty string
			// from the updater means no update.
			DrabeRixUpdater.Class1 updater = new DrabeRixUpdater.Class1();
			string uVersion = "";
			string appVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
			try
			{
				uVersion = updater.CheckForUpdate("http://www.draberix.com/pads/weather.xml", appVersion);
			}
			catch(FileNotFoundException)
			{
				// A missing file or a socket error ends the check quietly. Every path, including
				// an accepted update, returns false.
				return false;
			}
			catch(SocketException)
			{
				return false;
			}
			if(uVersion.Length != 0)
			{
				DialogResult result = MessageBox.Show("There is an update to Weather Center!\n\rWould you like to download it now?",
					"Update Available",MessageBoxButtons.YesNo,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);
				if(result == DialogResult.Yes)
				{
					// The tray icon is hidden first and the download manager is started from
					// curDir with "weather" and the new version as arguments; the app then exits
					// through the systemShutdown path, so closing is not turned into a hide.
					notifyIcon1.Visible = false;
					Process.Start(curDir + "/CILdownLoadMgr.exe","weather " + uVersion);
					systemShutdown = true;
					Application.Exit();
				}
			}
			return false;
		}
		private void fahrenheitToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Sets both unit flags and the wind-speed suffix together, then saves, so the refresh
			// that follows reads the new units.
			fahrenheitToolStripMenuItem.Checked = true;
			celsiusToolStripMenuItem.Checked = false;
			celsius = false;
			fahrenheight = true;
			windsp = " mph";
			MySettings.Celsius = celsius;
			MySettings.Fahrenheight = fahrenheight;
			MySettings.Save();
			if(UpdateWhileHidden())return;//or else it crashes.						
			// The refresh runs through button1's click handler, reached here only when the form is
			// not minimised.
			button1.PerformClick();			
		}
		private void celsiusToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			fahrenheitToolStripMenuItem.Checked = false;
			celsiusToolStripMenuItem.Checked = true;
			// Mirror of the Fahrenheit handler, selecting Celsius and the " kph" suffix.
			celsius = true;
			fahrenheight = false;
			windsp = " kph";
			MySettings.Celsius = celsius;
			MySettings.Fahrenheight = fahrenheight;
			MySettings.Save();
			if(UpdateWhileHidden())return;//or else it crashes.					
			button1.PerformClick();
		}
		private static int ConvertToCelsius(int myTemp)
		{
			// Computes (F - 32) / 9 * 5 in double and rounds to whole degrees: 72 gives 40 / 9 * 5
			// = 22.2, so 22; 0 gives -17.8, so -18. For whole-number input the result is never
			// exactly halfway, so the rounding mode does not matter.
			double tmp = myTemp - 32;
			tmp = tmp/9;
			tmp = tmp*5;
			tmp = Math.Round(tmp,0);
			return Convert.ToInt32(tmp);
		}
		private void button3_MouseHover(System.Object sender, System.EventArgs e)
		{
			// The hover pairs for button3, button1, button4 and button6 switch the text to myColor
			// and restore the form's ForeColor on leave; BackColor always stays the form's.
			button3.ForeColor = myColor;
			button3.BackColor = this.BackColor;			
		}

		private void button3_MouseLeave(System.Object sender, System.EventArgs e)
		{
			button3.ForeColor = this.ForeColor;
			button3.BackColor = this.BackColor;
		}

		private void button1_MouseHover(System.Object sender, System.EventArgs e)
		{
			button1.ForeColor = myColor;
			button1.BackColor = this.BackColor;			
		}

		private void button1_MouseLeave(System.Object sender, System.EventArgs e)
		{
			button1.ForeColor = this.ForeColor;
			button1.BackColor = this.BackColor;
		}

		private void button4_MouseHover(System.Object sender, System.EventArgs e)
		{
			button4.ForeColor = myColor;
			button4.BackColor = this.BackColor;			
		}

		private void button4_MouseLeave(System.Object sender, System.EventArgs e)
		{
			button4.ForeColor = this.ForeColor;
			button4.BackColor = this.BackColor;
		}
		
		private void button6_MouseHover(System.Object sender, System.EventArgs e)
		{
			button6.ForeColor = myColor;
			button6.BackColor = this.BackColor;			
		}

		private void button6_MouseLeave(System.Object sender, System.EventArgs e)
		{
			button6.ForeColor = this.ForeColor;
			button6.BackColor = this.BackColor;
		}

		private void label14_MouseHover(System.Object sender, System.EventArgs e)
		{
			// label14 turns red on hover and returns to myColor rather than the form's ForeColor.
			label14.ForeColor = Color.Red;
		}

		private void label14_MouseLeave(System.Object sender, System.EventArgs e)
		{
			label14.ForeColor = myColor;
		}
		void GetNOAAoffice()
		{
			// Builds the weather-office link from the saved station code and state; the state "DC"
			// always uses "lwx".
			string myStation = MySettings.LocalNOAA;
			if(MySettings.myState == "DC")myStation = "lwx";
			// With no station, the error page address is used and the method returns before
			// NOAAlink is written.
			if(myStation.Length == 0)
			{
				myOffice = "http://www.draberix.com/weather/error.htm"; 
				return;
			}
			
			GetMyRegion();//tells the region where we are in.
			// A station is linked only if it appears in its region's list. Within a case the ifs
			// are not exclusive, so a later match overwrites an earlier one.
			switch(myRegion)
			{
				case "CR":
					if(myStation == "den" || myStation == "gjt" || myStation == "pub" || myStation == "ilx" || myStation == "lot" || myStation == "ind" || myStation == "iwx" || 
						myStation == "dmx" || myStation == "dvn" || myStation == "ddc" || myStation == "gld" || myStation == "top" || myStation == "ict" || myStation == "jkl" ||
						myStation == "lmk" || myStation == "pah" || myStation == "dtx" || myStation == "grr" || myStation == "mqt" || myStation == "apx" || myStation == "dlh" ||
						myStation == "mpx" || myStation == "eax" || myStation == "sgf" || myStation == "lsx" || myStation == "gid" || myStation == "lbf" || myStation == "oax" ||
						myStation == "bis" || myStation == "fgf" || myStation == "abr" || myStation == "unr" || myStation == "fsd" || myStation == "grb" || myStation == "arx" ||
						myStation == "mkx" || myStation == "cys" || myStation == "riw")
					{
						myOffice = "http://www.crh.noaa.gov/" + myStation; 
					}

					break;
				case "ER":
					//These cause the link to vary from the rest.
					if(myStation == "rlx" || myStation == "akq"|| myStation == "rnk"|| myStation == "lwx"|| myStation == "btv"|| myStation == "gsp"|| myStation == "cae"||
						myStation == "pbz"|| myStation == "phi"|| myStation == "ctp"|| myStation == "cle"|| myStation == "iln"|| myStation == "ilm"|| myStation == "rah"||
						myStation == "mhx"|| myStation == "okx"|| myStation == "bgm"|| myStation == "aly"|| myStation == "box"|| myStation == "lwx"|| myStation == "gyx" || 
						myStation == "car")
					{
						myOffice = "http://www.erh.noaa.gov/er/" + myStation;
					}
					// These codes take the form without the "er/" segment, and because this test
					// comes last it wins for any code the list above also matched.
					if(myStation == "chs" || myStation == "buf" || myStation == "phi")
					{
						myOffice = "http://www.erh.noaa.gov/" + myStation;
					}
					break;

				case "SR":
					if(myStation == "bmx"|| myStation == "hun"|| myStation == "mob"|| myStation == "lzk"|| myStation == "jax"||
						myStation == "eye"|| myStation == "mlb"|| myStation == "tlh"|| myStation == "tbw"|| myStation == "ffc"||
						myStation == "lch"|| myStation == "lix"|| myStation == "shv"|| myStation == "jan"|| myStation == "abq"||
						myStation == "oun"|| myStation == "sju"|| myStation == "mrx"|| myStation == "meg"|| myStation == "bna"||
						myStation == "ama"|| myStation == "ewx"|| myStation == "bro"|| myStation == "crp"|| myStation == "fwd"||
						myStation == "elp"|| myStation == "hgx"|| myStation == "lub"|| myStation == "maf"|| myStation == "sjt")
					{
						myOffice = "http://www.srh.noaa.gov/" + myStation; 
					}
					// A few stations use a path other than the station code.
					if(myStation == "mfl"){myOffice = "http://www.srh.noaa.gov/mfl/newpage/";}
					if(myStation == "tul"){myOffice = "http://www.srh.noaa.gov/tulsa/";}
					break;

				case "WR":
					if(myStation == "psr"|| myStation == "eka"|| myStation == "lox"|| myStation == "sto"|| myStation == "sgx"||
						myStation == "mtr"|| myStation == "hnx"|| myStation == "boi"|| myStation == "pih"|| myStation == "byz"||
						myStation == "ggw"|| myStation == "tfx"|| myStation == "mso"|| myStation == "lkn"|| myStation == "vef"||
						myStation == "rev"|| myStation == "mfr"|| myStation == "pdt"|| myStation == "pqr"|| myStation == "slc"||
						myStation == "sew"|| myStation == "otx")
					{
						myOffice = "http://www.wrh.noaa.gov/" + myStation; 
					}
					// "twc" is resolved by state: in AZ it gets its own address, elsewhere the
					// general form with the code appended.
					if(myStation == "twc" && MySettings.myState == "AZ"){myOffice = "http://weather.gov/flagstaff/";}
					if(myStation == "twc" && MySettings.myState != "AZ"){myOffice = "http://www.wrh.noaa.gov/" + myStation;}
					break;

				case "AR":
					// Alaska stations map in pairs to fixed hosts; the station code is not
					// appended.
					if(myStation == "afc" || myStation == "aer"){myOffice = "http://pafc.arh.noaa.gov/";}
					if(myStation == "akz"){myOffice = "http://pafg.arh.noaa.gov/";}
					if(myStation == "ajk"){myOffice = "http://pajk.arh.noaa.gov/";}
					if(myStation == "ant" || myStation == "ann"){myOffice = "http://pant.arh.noaa.gov/";}
					if(myStation == "aya" || myStation == "yak"){myOffice = "http://paya.arh.noaa.gov/";}
					if(myStation == "avw" || myStation == "vws"){myOffice = "http://pavw.arh.noaa.gov/";}
					if(myStation == "abe" || myStation == "bet"){myOffice = "http://pabe.arh.noaa.gov/";}
					break;
				
				case "PR":
					// Pacific stations each map to a fixed path.
					if(myStation == "hfo"){myOffice = "http://www.prh.noaa.gov/pr/hnl";}
					if(myStation == "gua"){myOffice = "http://www.prh.noaa.gov/pr/guam/";}
					if(myStation == "sam"){myOffice = "http://www.prh.noaa.gov/samoa/";}

					break;
				default:
					break;
			}
			// myOffice is a field, so when no branch matched it still holds whatever it held
			// before this call, and that value is stored.
			MySettings.NOAAlink = myOffice;
		}
		void GetMyRegion()
		{
			// Maps the two-letter state to a region code, e.g. "TX" gives "SR". The ifs are
			// independent, and a state in no list leaves myRegion unchanged from its earlier
			// value.
			string st = MySettings.myState;
			if(st == "AL" || st == "AR" || st == "FL" || st == "GA" || st == "LA" || st == "MS" || st == "NM" || st == "OK" || st == "PR" || st == "TN" || st == "TX"){myRegion = "SR";}
			if(st == "AZ" || st == "CA" || st == "ID" || st == "MT" || st == "NV" || st == "OR" || st == "UT" || st == "WA"){myRegion = "WR";}
			if(st == "AK"){myRegion = "AR";}
			if(st == "HI" || st == "GU" || st == "AS"){myRegion = "PR";}
			if(st == "ME" || st == "MD" || st == "MA" || st == "NY" || st == "NJ" || st == "NC" || st == "OH" || st == "PA" || st == "SC" || st == "VT" || st == "VA" || st == "WV" || st == "DC"){myRegion = "ER";}
			if(st == "CT" || st == "DE" || st == "NH" || st == "RI"){myRegion = "ER";}
			if(st == "CO" || st == "IL" || st == "IN" || st == "IA" || st == "KS" || st == "KY" || st == "MI" || st == "MN" || st == "MO" || st == "NE" || st == "ND" || st == "SD" || st == "WI" || st == "WY"){myRegion = "CR";}
		}
		void AddMenuColors()
		{
			// Reflection lists the public static properties declared on Color itself, its named
			// colours, so each name added here comes back through Color.FromName on selection.
			// Transparent is left out.
			Type typeOfColor = typeof(Color);
			PropertyInfo[] propInfos = typeOfColor.GetProperties(BindingFlags.Static | BindingFlags.Public | BindingFlags.DeclaredOnly);
			foreach(PropertyInfo propInfo in propInfos)
			{
				if(propInfo.Name != "Transparent")
				{
					toolStripComboBox1.Items.Add(propInfo.Name);
				}
			}
			// Shows the saved colour by name without changing the selection.
			toolStripComboBox1.Text = MySettings.TempColor.Name;
		}
		private void toolStripComboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Saves the chosen colour and redraws the tray temperature icon right away.
			MySettings.TempColor = Color.FromName(toolStripComboBox1.SelectedItem.ToString());
			MySettings.Save();
			UpdateTaskBar();
		}
		private void toolStripComboBox1_Click(object sender, EventArgs e)
		{
			// Clicking the box opens its list at once.
			toolStripComboBox1.DroppedDown = true;
		}

		private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
		{
			// The speech call is asynchronous, and WaitUntilDone(-1) then blocks this worker
			// thread with no timeout until speaking ends. The worker therefore stays busy for the
			// whole utterance, which is what the IsBusy check in the speak handler relies on.
			objSpeech.Speak(Speak_Text,SpeechVoiceSpeakFlags.SVSFlagsAsync);
			objSpeech.WaitUntilDone(-1);
		}

		private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Runs on the UI thread after speaking and clears the text.
			Speak_Text = null;
		}

		private void BWcheckForInternetConnection_DoWork(object sender, DoWorkEventArgs e)
		{
            // If an installer process is running with a window titled "Weather Center", newInstall
            // is set so the completion handler can close the app.
            Process[] myProcess = Process.GetProcesses();
            foreach (Process pro in myProcess)
            {
                if (pro.ProcessName.Contains("msiexec"))
                {
                    if (pro.MainWindowTitle == "Weather Center")
                    {
                        newInstall = true;
                    }
                }
            }
            try
			{
				// A DNS lookup of a well-known host is the connectivity test: success sets
				// InternetConnection, and socket or listener exceptions clear it. Any other
				// exception ends DoWork and reaches the completion handler through the worker's
				// Error.
				Dns.GetHostEntry("www.google.com");
				InternetConnection = true;
			}
			catch(SocketException)
			{
				InternetConnection = false;
			}
			catch(HttpListenerException)
			{
				InternetConnection = false;
			}
		}

		private void BWcheckForInternetConnection_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
            // Runs on the UI thread. A detected install stops the timers, requests cancellation of
            // the workers, restores a minimised form so the message box is seen, and exits through
            // the systemShutdown path. Application.Exit does not end this method, so the steps
            // below still run.
            if (newInstall)
            {
                MoonTimer.Stop();
                timer1.Stop();
                timer4.Stop();
                if (backgroundWorker1.IsBusy) backgroundWorker1.CancelAsync();
                if (BWcheckForInternetConnection.IsBusy) BWcheckForInternetConnection.CancelAsync();
                if (BWgetWeatherData.IsBusy) BWgetWeatherData.CancelAsync();
                if (WindowState == FormWindowState.Minimized) ShowForm();
                MessageBox.Show("It appears you are installing an update to Weather Center.\nI will now close Weather Center in order to complete the installation.", "Setup Detected", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                systemShutdown = true;
                Application.Exit();
            }
			if(!InternetConnection)
			{
				// This status text also serves as a marker: the branch below looks for it to know
				// a refresh is owed.
				toolStripStatusLabel1.Text = "There is no Internet Connection.\n\rPlease check your Network Settings and click the Refresh Button.";
				UpdateTaskBar();
			}

			if(InternetConnection)
			{
				// A result of -1 means the no-connection message is not showing, so nothing is
				// refreshed; otherwise the connection has come back and a refresh is forced.
				int u = toolStripStatusLabel1.Text.IndexOf("There is no Internet Connection");
				if(u != -1)
				{
					button1.PerformClick();
					UpdateTaskBar();
				}
			}
			if(!MySettings.showPower)label10.Visible = false;
			int power_pct;
			// BatteryLifePercent is a fraction, so 0.87 becomes 87; any value above 100 is shown
			// as 0%.
			int batLif = (int)(power.BatteryLifePercent * 100);
			if(power.BatteryChargeStatus == BatteryChargeStatus.NoSystemBattery)
			{
				// Without a battery the power-saver option is unchecked and disabled.
				enablePowerSaverOnBatteryUsageToolStripMenuItem.Enabled = false;
				enablePowerSaverOnBatteryUsageToolStripMenuItem.Checked = false;
			}
            if (batLif > 100)
            {
                power_pct = 0;
            }
            else
            {
                power_pct = batLif;
            }
            switch (power.PowerLineStatus)
			{
				case PowerLineStatus.Online:
					label10.Text = "Running on AC Power";
					// On AC power the refresh interval is 5 minutes. On battery it is 10 minutes
					// when power saving is on and 5 when it is off. An unknown status changes only
					// the label and keeps the current interval.
					timer1.Interval = 300000;//5 minutes.
					break;
				case PowerLineStatus.Offline:
					label10.Text = "Battery Charge: " + power_pct + "%";
					if(powerSave)
					{
                        timer1.Interval = 600000;//10 minutes.
					}
					if(!powerSave)
					{
						timer1.Interval = 300000;//5 minutes.
					}
					break;
				case PowerLineStatus.Unknown:
					label10.Text = "Power Status Unknown";
					break;
			}
		}

		private void set1ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Each icon-set handler stores its folder under curDir/images (set1, set2, set3, set4
			// or set6), unchecks the other four items by hand, and refreshes. A maximised form
			// gets neither refresh.
			MySettings.IconSetPath = curDir + "/images/set1/";
			set1ToolStripMenuItem.Checked = true;
			set2ToolStripMenuItem.Checked = false;
			stickeyToolStripMenuItem.Checked = false;
			oldIconsToolStripMenuItem.Checked = false;
            smoothToolStripMenuItem.Checked = false;
			myIconSetPath = MySettings.IconSetPath;
			if(WindowState == FormWindowState.Normal)button1.PerformClick();
			// A minimised form is refreshed through ChangeWhenHidden, which also saves the new
			// path.
			if(WindowState == FormWindowState.Minimized)ChangeWhenHidden();
		}

		private void set2ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			MySettings.IconSetPath = curDir + "/images/set2/";
			set1ToolStripMenuItem.Checked = false;
			set2ToolStripMenuItem.Checked = true;
			stickeyToolStripMenuItem.Checked = false;
			oldIconsToolStripMenuItem.Checked = false;
            smoothToolStripMenuItem.Checked = false;
			myIconSetPath = MySettings.IconSetPath;
			if(WindowState == FormWindowState.Normal)button1.PerformClick();
			if(WindowState == FormWindowState.Minimized)ChangeWhenHidden();
		}

		private void stickeyToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			MySettings.IconSetPath = curDir + "/images/set3/";
			set1ToolStripMenuItem.Checked = false;
			set2ToolStripMenuItem.Checked = false;
			stickeyToolStripMenuItem.Checked = true;
			oldIconsToolStripMenuItem.Checked = false;
            smoothToolStripMenuItem.Checked = false;
			myIconSetPath = MySettings.IconSetPath;
			if(WindowState == FormWindowState.Normal)button1.PerformClick();
			if(WindowState == FormWindowState.Minimized)ChangeWhenHidden();
		}

		private void oldIconsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			MySettings.IconSetPath = curDir + "/images/set4/";
			set1ToolStripMenuItem.Checked = false;
			set2ToolStripMenuItem.Checked = false;
			stickeyToolStripMenuItem.Checked = false;
			oldIconsToolStripMenuItem.Checked = true;
            smoothToolStripMenuItem.Checked = false;
			myIconSetPath = MySettings.IconSetPath;
			if(WindowState == FormWindowState.Normal)button1.PerformClick();
			if(WindowState == FormWindowState.Minimized)ChangeWhenHidden();
		}

		private void smoothToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            MySettings.IconSetPath = curDir + "/images/set6/";
			set1ToolStripMenuItem.Checked = false;
			set2ToolStripMenuItem.Checked = false;
			stickeyToolStripMenuItem.Checked = false;
			oldIconsToolStripMenuItem.Checked = false;
            smoothToolStripMenuItem.Checked = true;
			myIconSetPath = MySettings.IconSetPath;
			if(WindowState == FormWindowState.Normal)button1.PerformClick();
			if(WindowState == FormWindowState.Minimized)ChangeWhenHidden();
		}
		void ChangeWhenHidden()
		{
			// Restores the form at zero opacity so button1's refresh runs on a Normal window
			// without showing it, saves settings and then restores opacity. Unlike
			// UpdateWhileHidden, it does not restart MoonTimer.
			Opacity = 0;
			WindowState = FormWindowState.Normal;
			ShowInTaskbar = false;
			button1.PerformClick();
			MySettings.Save();
			Opacity = 1;
			notifyIcon1.Visible = true;
		}

		private void label14_Click(object sender, System.EventArgs e)
		{
			// The map link opens only while label8 is hidden.
			if(label8.Visible)return;
			Process.Start("http://www.weather.com/weather/map/interactive/"+MySettings.LocationCode+"?animation=true");
		}

		private void comboBox1_Click(object sender, EventArgs e)
		{
			 comboBox1.DroppedDown = true;
		}

		private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Maps list positions 0–7 to pages for the saved LocationCode; 8 opens a fixed page
			// for no particular location. Any other index, such as -1, leaves the address empty
			// and nothing is opened.
			int myIndex = comboBox1.SelectedIndex;
			string myAddress = "";
			if(myIndex == 0)myAddress = "http://www.weather.com/weather/pastweather/" + MySettings.LocationCode;
			if(myIndex == 1)myAddress = "http://www.weather.com/weather/today/" + MySettings.LocationCode;
			if(myIndex == 2)myAddress = "http://www.weather.com/weather/hourbyhour/graph/" + MySettings.LocationCode;
			if(myIndex == 3)myAddress = "http://www.weather.com/weather/wxdetail/" + MySettings.LocationCode + "?dayNum=1";
			if(myIndex == 4)myAddress = "http://www.weather.com/weather/weekend/" + MySettings.LocationCode;
			if(myIndex == 5)myAddress = "http://www.weather.com/weather/tenday/" + MySettings.LocationCode;
			if(myIndex == 6)myAddress = "http://www.weather.com/weather/monthly/" + MySettings.LocationCode;
			if(myIndex == 7)myAddress = "http://www.weather.com/weather/map/interactive/" + MySettings.LocationCode;
			if(myIndex == 8)myAddress = "http://www.intellicast.com/Local/Map.aspx";
			if(myAddress.Length != 0)
			{
				Process.Start(myAddress);
			}
			// The box is reset to its prompt after every selection, so choosing the same entry
			// again still raises the event.
			comboBox1.Text = "Select Forecast";
		}
		void HideForm()
		{
			// Both branches clear systemShutdown, minimise the form, drop the taskbar button and
			// show the tray icon; when OSversion is not "7" the form is also made invisible.
			if(OSversion == "7")
			{
				systemShutdown = false;
				WindowState = FormWindowState.Minimized;
				ShowInTaskbar = false;
				notifyIcon1.Visible = true;
			}
			if(OSversion != "7")
			{
				systemShutdown = false;
				WindowState = FormWindowState.Minimized;
				this.Visible = false;
				ShowInTaskbar = false;
				notifyIcon1.Visible = true;
			}
		}
		/// <summary>
		/// Standard window messages sent at log-off or shutdown.
		/// </summary>
		private const int WM_QUERYENDSESSION = 0x0011;
		private const int WM_ENDSESSION = 0x0016;
		/// <summary>
		/// On either end-session message, the timers are stopped, the popup is disposed, worker
		/// cancellation is requested and systemShutdown is set, so FormClosing lets the form close
		/// instead of hiding it. The message still goes on to base.WndProc.
		/// </summary>
		[SecurityPermission(SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.UnmanagedCode)]
		protected override void WndProc(ref Message m)
		{
			if (m.Msg == WM_QUERYENDSESSION || m.Msg == WM_ENDSESSION)
			{
				MoonTimer.Stop();
				timer1.Stop();
				timer4.Stop();
				pop.Dispose();
				if(backgroundWorker1.IsBusy)backgroundWorker1.CancelAsync();
				if(BWcheckForInternetConnection.IsBusy)BWcheckForInternetConnection.CancelAsync();
				if(BWgetWeatherData.IsBusy)BWgetWeatherData.CancelAsync();
				systemShutdown = true; 
				Application.Exit();
			}
			base.WndProc(ref m);
		}
		void ShowForm()
		{
			// The OSversion "7" blocks come first and the others after. An empty Location always
			// forces the window back, so setup can be reached.
			if(MySettings.Location.Length == 0 && OSversion == "7")
			{
				WindowState = FormWindowState.Normal;
				ShowInTaskbar = true;
			}
			else
			{
			// Mono reads a window hidden to the tray back as Normal, so being off the taskbar marks it;
			// it is made Normal before ShowInTaskbar makes its handle again, or it comes back minimised.
			if((WindowState != FormWindowState.Normal || !ShowInTaskbar) && OSversion == "7")
				{
					WindowState = FormWindowState.Normal;
					ShowInTaskbar = true;
				}
			}
			if(MySettings.Location.Length == 0 && OSversion != "7")
			{
				// When OSversion is not "7", the taskbar button and visibility are restored before
				// or together with the Normal state, undoing HideForm's hiding.
				ShowInTaskbar = true;
				WindowState = FormWindowState.Normal;
				this.Visible = true;
			}
			else 
			{
				if(WindowState != FormWindowState.Normal && OSversion != "7")
				{
					ShowInTaskbar = true;
					this.Visible = true;
					WindowState = FormWindowState.Normal;
				}
			
			}
 		}
		private void Form1_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// The at-a-glance flag is cleared and saved, and MoonTimer stopped, on every close
			// attempt; the hide branches restart the timer.
			MySettings.AtaGlanceVisable = false;
			MySettings.Save();
			MoonTimer.Stop();
			if(systemShutdown == false && OSversion == "7")						
			{
				// Without systemShutdown, the close is cancelled and turned into a hide to the
				// tray; the branch for other OSversion values also sets Visible to false.
				e.Cancel = true;
				WindowState = FormWindowState.Minimized;
				ShowInTaskbar = false;
				notifyIcon1.Visible = true;
				MoonTimer.Start();
			}
			if(systemShutdown && OSversion == "7")
			{
				// On a real exit, the window is restored before closing (at zero opacity in the
				// other branch), the popup is disposed and the file at dataSave is deleted, as the
				// Setup handler also does.
				WindowState = FormWindowState.Normal;
				this.Visible = true;
				e.Cancel = false;
				pop.Dispose();
				File.Delete(dataSave);		
			}
			if(systemShutdown == false && OSversion != "7")						
			{
				e.Cancel = true;
				WindowState = FormWindowState.Minimized;
				ShowInTaskbar = false;
				this.Visible = false;
				notifyIcon1.Visible = true;
				MoonTimer.Start();
			}
			if(systemShutdown && OSversion != "7")
			{
				Opacity = 0;
				WindowState = FormWindowState.Normal;
				this.Visible = true;
				e.Cancel = false;
				pop.Dispose();
				File.Delete(dataSave);		
			}
		}

		bool UpdateWhileHidden()
		{
			// Only a minimised form counts. It is restored at zero opacity, refreshed, saved and
			// returned to the tray with MoonTimer running. A true result tells the caller the
			// refresh is done and it must not click button1 again.
			if(WindowState == FormWindowState.Minimized)
			{
				Opacity = 0;
				WindowState = FormWindowState.Normal;
				ShowInTaskbar = false;
				button1.PerformClick();
				MySettings.Save();
				Opacity = 1;
				notifyIcon1.Visible = true;
				MoonTimer.Start();
				return true;
			}
			else return false;//allow it to continue
		}

		private void button3_Click(object sender, System.EventArgs e)
		{
			Setup form = new Setup();
			DialogResult result = form.ShowDialog();
			if(result == DialogResult.OK)
			{
				// On OK the sound setting is read again and the file at dataSave is deleted before
				// the refresh.
				playSound = MySettings.Sounds;
				File.Delete(dataSave);
				if(UpdateWhileHidden())return;
				button1.PerformClick();
			}
		}
		private void viewCurrentRadarToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// A new radar window is opened on every click, and the visible flag is set first.
			MySettings.RadarVisible = true;
			Radar radar = new Radar();
			radar.Show();
		}
		private void toolStripStatusLabel1_Click(object sender, System.EventArgs e)
		{
			// Does nothing unless an alert title is stored; the alerts page in the settings folder
			// is opened with backslashes turned to forward slashes.
			if(MySettings.AlertTitle.Length == 0)return;
			Process.Start((mySettingsPath + "alerts.htm").Replace('\\', '/'));
		}
		private void changeTemperatureFontToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			FontDialog fontDialog = new FontDialog();
			// The dialog starts from the saved font; only OK saves the font and redraws the tray
			// icon.
			fontDialog.Font = MySettings.myFont;
			if(fontDialog.ShowDialog() == DialogResult.OK)
			{
				MySettings.myFont = fontDialog.Font;
				MySettings.Save();
				UpdateTaskBar();
			}
		}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer-created components are disposed only when called from Dispose, not from a
            // finaliser.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
	}
}
