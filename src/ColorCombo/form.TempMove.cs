/*
 * Nudges the temperature text inside the tray icon by -16 to 16 on each axis. Every change goes
 * straight into tempX or TempY while MovingTemp is true. Closing the dialog by any route clears
 * the flag and saves.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ColorCombo.Properties;

namespace ColorCombo
{
    /// <summary>
    /// Moves the temperature inside the tray icon. Each change is written at once to tempX and
    /// TempY, so the main window's timer2 redraws the icon while this dialog is open; MovingTemp
    /// frames the icon meanwhile.
    /// </summary>
    public class TempMove : Form
    {
        private readonly Settings MySettings = Settings.Default;
        private Label label1;
        private Label label2;
        private Label label3;
        private NumericUpDown numericUpDown1;
        private NumericUpDown numericUpDown2;
        private Button button1;

        public TempMove()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            numericUpDown1 = new NumericUpDown();
            numericUpDown2 = new NumericUpDown();
            button1 = new Button();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(12, 12);
            label1.Name = "label1";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(12, 42);
            label2.Name = "label2";
            label2.Text = "Left / Right";
            // 
            // numericUpDown1
            // 
            numericUpDown1.Location = new Point(100, 40);
            numericUpDown1.Maximum = 16;
            numericUpDown1.Minimum = -16;
            numericUpDown1.Name = "numericUpDown1";
            numericUpDown1.Size = new Size(60, 21);
            numericUpDown1.ValueChanged += numericUpDown1_ValueChanged;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(12, 72);
            label3.Name = "label3";
            label3.Text = "Up / Down";
            // 
            // numericUpDown2
            // 
            numericUpDown2.Location = new Point(100, 70);
            numericUpDown2.Maximum = 16;
            numericUpDown2.Minimum = -16;
            numericUpDown2.Name = "numericUpDown2";
            numericUpDown2.Size = new Size(60, 21);
            numericUpDown2.ValueChanged += numericUpDown2_ValueChanged;
            // 
            // button1
            // 
            button1.DialogResult = DialogResult.OK;
            button1.Location = new Point(100, 104);
            button1.Name = "button1";
            button1.Size = new Size(75, 25);
            button1.Text = "OK";
            // 
            // TempMove
            // 
            AcceptButton = button1;
            ClientSize = new Size(220, 140);
            Controls.Add(label1);
            Controls.Add(label2);
            Controls.Add(numericUpDown1);
            Controls.Add(label3);
            Controls.Add(numericUpDown2);
            Controls.Add(button1);
            Font = new Font("Tahoma", 8.25F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "TempMove";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Adjust Temperature Icon";
            FormClosed += TempMove_FormClosed;
            Load += TempMove_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        private void TempMove_Load(object sender, EventArgs e)
        {
            // Set before the spinners are loaded, so MovingTemp is already on while the loaded
            // values are written back.
            MySettings.MovingTemp = true;
            label1.Text = "Current Temperature: " + MySettings.CurrentTemp;
            // Setting Value raises ValueChanged, which writes the same value back. A stored value
            // outside -16..16 throws ArgumentOutOfRangeException.
            numericUpDown1.Value = MySettings.tempX;
            numericUpDown2.Value = MySettings.TempY;
        }

        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            MySettings.tempX = (int)numericUpDown1.Value;
        }

        private void numericUpDown2_ValueChanged(object sender, EventArgs e)
        {
            MySettings.TempY = (int)numericUpDown2.Value;
        }

        private void TempMove_FormClosed(object sender, FormClosedEventArgs e)
        {
            // FormClosed runs whether OK or the title bar closes the dialog, so the flag is always
            // cleared. Save persists offsets that were already live in memory.
            MySettings.MovingTemp = false;
            MySettings.Save();
        }
    }
}
