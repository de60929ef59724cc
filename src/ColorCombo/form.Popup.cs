/*
 * Shows a borderless, topmost summary window in the bottom-right corner of the primary screen's
 * working area. It refills itself from saved settings every time it becomes visible. A click on
 * any control or on the form, or a tick of the 8-second timer, goes to one handler that only hides
 * the window. The instance is never closed, and it is shown again later. Showing starts the timer
 * and hiding stops it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ColorCombo.Properties;

namespace ColorCombo
{
    /// <summary>
    /// The weather at a glance: a small borderless window at the bottom right of the screen. It is
    /// made once and reused, so it hides itself on a click or when its timer runs out.
    /// </summary>
    public class Popup : Form
    {
        /// <summary>
        /// Owns timer1, because the timer is created with this container, so disposing the
        /// container releases the timer.
        /// </summary>
        private IContainer components = null;
        private readonly Settings MySettings = Settings.Default;
        private PictureBox pictureBox1;
        private Label label1;
        private Label label2;
        private Timer timer1;

        public Popup()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // The container exists only after InitializeComponent has run, so the null check
            // covers a form that was never fully built.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            pictureBox1 = new PictureBox();
            label1 = new Label();
            label2 = new Label();
            timer1 = new Timer(components);
            SuspendLayout();
            // 
            // pictureBox1
            // 
            pictureBox1.Location = new Point(8, 30);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(64, 64);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.Click += Popup_Click;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Tahoma", 9.75F, FontStyle.Bold);
            label1.Location = new Point(8, 8);
            label1.Name = "label1";
            label1.Click += Popup_Click;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(80, 30);
            label2.Name = "label2";
            label2.Click += Popup_Click;
            // 
            // timer1
            // 
            timer1.Interval = 8000;
            timer1.Tick += Popup_Click;
            // 
            // Popup
            // 
            ClientSize = new Size(280, 200);
            Controls.Add(pictureBox1);
            Controls.Add(label1);
            Controls.Add(label2);
            Font = new Font("Tahoma", 8.25F);
            FormBorderStyle = FormBorderStyle.None;
            Name = "Popup";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            Click += Popup_Click;
            ResumeLayout(false);
        }

        /// <summary>
        /// Each time the window appears it is filled from the Pop settings that the main window
        /// wrote at its last refresh.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Written before the branch, so the setting follows hiding as well as showing.
            MySettings.AtaGlanceVisable = Visible;
            if (!Visible)
            {
                timer1.Stop();
                return;
            }
            var area = Screen.PrimaryScreen.WorkingArea;
            // Uses the form's own size, so a 1920×1040 working area and a 280×200 window give a
            // location of (1640, 840).
            Location = new Point(area.Right - Width, area.Bottom - Height);
            BackColor = MySettings.PopBackground;
            ForeColor = MySettings.PopForecolor;
            // An empty PopPicture keeps whatever image an earlier showing loaded.
            if (MySettings.PopPicture.Length != 0) pictureBox1.Image = Image.FromFile(MySettings.PopPicture);
            label1.Text = MySettings.LocationName;
            // label2 is AutoSize, so it grows to fit all eleven lines. PopHigh and PopLow are
            // joined with spaces and no caption of their own.
            label2.Text = "Temperature: " + MySettings.PopTemp + "\n" +
                "Feels Like: " + MySettings.PopFeelsLike + "\n" +
                MySettings.PopCurrent + "\n" +
                MySettings.PopHigh + "   " + MySettings.PopLow + "\n" +
                "Humidity: " + MySettings.PopHumidity + "\n" +
                "Winds: " + MySettings.PopWinds + "\n" +
                "Gusts: " + MySettings.PopGust + "\n" +
                "Pressure: " + MySettings.PopPressure + "\n" +
                "Visibility: " + MySettings.PopVisibility + "\n" +
                "UV Index: " + MySettings.POPuv + "\n" +
                "Updated:" + MySettings.PopTime;
            // With Interval 8000, the window hides itself eight seconds after it appears unless it
            // is clicked first.
            timer1.Start();
        }

        private void Popup_Click(object sender, EventArgs e)
        {
            // Hide keeps the instance for reuse, and hiding reaches OnVisibleChanged, which stops
            // the timer.
            Hide();
        }
    }
}
