/*
 * Sets the speech rate and volume with two track bars, bounded to -10..10 and 0..100. The bars are
 * reloaded from settings whenever the dialog becomes visible, and they are written back and saved
 * only when OK is pressed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ColorCombo.Properties;

namespace ColorCombo
{
    /// <summary>
    /// The voice's speed (-10 to 10) and volume (0 to 100). OK saves them; Cancel leaves them.
    /// </summary>
    public class SpeakOptions : Form
    {
        private readonly Settings MySettings = Settings.Default;
        private Label label1;
        private Label label2;
        private TrackBar trackBar1;
        private TrackBar trackBar2;
        private Button button1;
        private Button button2;

        public SpeakOptions()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            label2 = new Label();
            trackBar1 = new TrackBar();
            trackBar2 = new TrackBar();
            button1 = new Button();
            button2 = new Button();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(12, 12);
            label1.Name = "label1";
            label1.Text = "Voice Speed";
            // 
            // trackBar1
            // 
            trackBar1.Location = new Point(100, 8);
            trackBar1.Maximum = 10;
            trackBar1.Minimum = -10;
            trackBar1.Name = "trackBar1";
            trackBar1.Size = new Size(200, 45);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(12, 62);
            label2.Name = "label2";
            label2.Text = "Volume";
            // 
            // trackBar2
            // 
            trackBar2.Location = new Point(100, 58);
            trackBar2.Maximum = 100;
            trackBar2.Name = "trackBar2";
            trackBar2.Size = new Size(200, 45);
            trackBar2.TickFrequency = 10;
            // 
            // button1
            // 
            button1.Location = new Point(144, 112);
            button1.Name = "button1";
            button1.Size = new Size(75, 25);
            button1.Text = "OK";
            button1.Click += button1_Click;
            // 
            // button2
            // 
            button2.DialogResult = DialogResult.Cancel;
            button2.Location = new Point(225, 112);
            button2.Name = "button2";
            button2.Size = new Size(75, 25);
            button2.Text = "Cancel";
            // 
            // SpeakOptions
            // 
            AcceptButton = button1;
            CancelButton = button2;
            ClientSize = new Size(312, 148);
            Controls.Add(label1);
            Controls.Add(trackBar1);
            Controls.Add(label2);
            Controls.Add(trackBar2);
            Controls.Add(button1);
            Controls.Add(button2);
            Font = new Font("Tahoma", 8.25F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SpeakOptions";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Speak Time and Temperature";
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// The dialog is reused, so it starts from the saved values each time it is shown.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!Visible) return;
            // TrackBar.Value throws ArgumentOutOfRangeException outside Minimum..Maximum, so the
            // stored values must stay within these ranges.
            trackBar1.Value = MySettings.VoiceSpeed;
            trackBar2.Value = MySettings.VoiceVolume;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            MySettings.VoiceSpeed = trackBar1.Value;
            MySettings.VoiceVolume = trackBar2.Value;
            MySettings.Save();
            // Closes the modal dialog. Cancel relies on its own button's DialogResult instead and
            // leaves the settings untouched.
            DialogResult = DialogResult.OK;
        }
    }
}
