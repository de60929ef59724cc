/*
 * A fixed dialog that edits the location codes and alert switches. Load copies the stored values
 * into five text boxes and four check boxes. OK trims the text, upper-cases the county fields,
 * saves, and closes the dialog with DialogResult.OK. Cancel only has its button's DialogResult, so
 * it writes nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ColorCombo.Properties;

namespace ColorCombo
{
    /// <summary>
    /// The location and alert options. OK saves them; Cancel changes nothing.
    /// </summary>
    public class Setup : Form
    {
        private readonly Settings MySettings = Settings.Default;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private TextBox textBox1;
        private TextBox textBox2;
        private TextBox textBox3;
        private TextBox textBox4;
        private TextBox textBox5;
        private CheckBox checkBox1;
        private CheckBox checkBox2;
        private CheckBox checkBox3;
        private CheckBox checkBox4;
        private Button button1;
        private Button button2;

        public Setup()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            textBox1 = new TextBox();
            textBox2 = new TextBox();
            textBox3 = new TextBox();
            textBox4 = new TextBox();
            textBox5 = new TextBox();
            checkBox1 = new CheckBox();
            checkBox2 = new CheckBox();
            checkBox3 = new CheckBox();
            checkBox4 = new CheckBox();
            button1 = new Button();
            button2 = new Button();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(12, 15);
            label1.Name = "label1";
            label1.Text = "Location (\"New York, NY\")";
            // 
            // textBox1
            // 
            textBox1.Location = new Point(180, 12);
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(160, 21);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(12, 42);
            label2.Name = "label2";
            label2.Text = "Location Code (\"USNY0996\")";
            // 
            // textBox2
            // 
            textBox2.Location = new Point(180, 39);
            textBox2.Name = "textBox2";
            textBox2.Size = new Size(160, 21);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(12, 69);
            label3.Name = "label3";
            label3.Text = "County (\"New York\")";
            // 
            // textBox3
            // 
            textBox3.Location = new Point(180, 66);
            textBox3.Name = "textBox3";
            textBox3.Size = new Size(160, 21);
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(12, 96);
            label4.Name = "label4";
            label4.Text = "County Code (\"NYC061\")";
            // 
            // textBox4
            // 
            textBox4.Location = new Point(180, 93);
            textBox4.Name = "textBox4";
            textBox4.Size = new Size(160, 21);
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(12, 123);
            label5.Name = "label5";
            label5.Text = "County Zone (\"NYZ072\")";
            // 
            // textBox5
            // 
            textBox5.Location = new Point(180, 120);
            textBox5.Name = "textBox5";
            textBox5.Size = new Size(160, 21);
            // 
            // checkBox1
            // 
            checkBox1.AutoSize = true;
            checkBox1.Location = new Point(12, 152);
            checkBox1.Name = "checkBox1";
            checkBox1.Text = "Check for weather alerts";
            // 
            // checkBox2
            // 
            checkBox2.AutoSize = true;
            checkBox2.Location = new Point(12, 175);
            checkBox2.Name = "checkBox2";
            checkBox2.Text = "Include child abduction (Amber) alerts";
            // 
            // checkBox3
            // 
            checkBox3.AutoSize = true;
            checkBox3.Location = new Point(12, 198);
            checkBox3.Name = "checkBox3";
            checkBox3.Text = "Flash the warning icon in the tray";
            // 
            // checkBox4
            // 
            checkBox4.AutoSize = true;
            checkBox4.Location = new Point(12, 221);
            checkBox4.Name = "checkBox4";
            checkBox4.Text = "Play a sound for a new alert";
            // 
            // button1
            // 
            button1.Location = new Point(184, 252);
            button1.Name = "button1";
            button1.Size = new Size(75, 25);
            button1.Text = "OK";
            button1.Click += button1_Click;
            // 
            // button2
            // 
            button2.DialogResult = DialogResult.Cancel;
            button2.Location = new Point(265, 252);
            button2.Name = "button2";
            button2.Size = new Size(75, 25);
            button2.Text = "Cancel";
            // 
            // Setup
            // 
            AcceptButton = button1;
            CancelButton = button2;
            ClientSize = new Size(352, 290);
            Controls.AddRange(new Control[] { label1, textBox1, label2, textBox2, label3, textBox3, label4, textBox4, label5, textBox5, checkBox1, checkBox2, checkBox3, checkBox4, button1, button2 });
            Font = new Font("Tahoma", 8.25F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Setup";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Weather Center Setup";
            Load += Setup_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Runs on every load, so each new instance starts from the saved values and discards
        /// earlier unsaved edits.
        /// </summary>
        private void Setup_Load(object sender, EventArgs e)
        {
            textBox1.Text = MySettings.Location;
            textBox2.Text = MySettings.LocationCode;
            textBox3.Text = MySettings.myCounty;
            textBox4.Text = MySettings.CountyCode;
            textBox5.Text = MySettings.CountyZone;
            checkBox1.Checked = MySettings.doAlerts;
            checkBox2.Checked = MySettings.doAmberAlerts;
            checkBox3.Checked = MySettings.showWarningIcon;
            checkBox4.Checked = MySettings.Sounds;
        }

        /// <summary>
        /// The county is stored upper case, as the alert check and the radar compare it.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Location and LocationCode are only trimmed, so their case is kept as typed.
            MySettings.Location = textBox1.Text.Trim();
            MySettings.LocationCode = textBox2.Text.Trim();
            MySettings.myCounty = textBox3.Text.Trim().ToUpper();
            // For example, " nyc061 " is stored as "NYC061".
            MySettings.CountyCode = textBox4.Text.Trim().ToUpper();
            MySettings.CountyZone = textBox5.Text.Trim().ToUpper();
            MySettings.doAlerts = checkBox1.Checked;
            MySettings.doAmberAlerts = checkBox2.Checked;
            MySettings.showWarningIcon = checkBox3.Checked;
            MySettings.Sounds = checkBox4.Checked;
            // Saves before DialogResult is set, because setting it closes a modal dialog.
            MySettings.Save();
            DialogResult = DialogResult.OK;
        }
    }
}
