namespace ExpansionConfiguration
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Help window of the "View Graph" buttons in the fixed-pulse group boxes of the PWM dialogs.
    /// It draws the frequency profile of a fixed-pulse output: the frequency rises from the
    /// minimum to the maximum during the acceleration time, holds, and falls back to the minimum
    /// during the deceleration time, until the total number of pulses is sent.
    /// </summary>
    public class FrmGraphPWMFLB : Form
    {
        public FrmGraphPWMFLB()
        {
            this.Text = "Fixed Pulse Mode";
            this.ClientSize = new Size(420, 260);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.BackColor = Color.White;
            this.DoubleBuffered = true;
            this.Paint += new PaintEventHandler(this.FrmGraphPWMFLB_Paint);
        }

        private void FrmGraphPWMFLB_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            int left = 50, bottom = this.ClientSize.Height - 40, top = 40, right = this.ClientSize.Width - 30;
            int width = right - left;
            int minY = bottom - 30;
            Point[] profile = new Point[]
            {
                new Point(left, minY),
                new Point(left + width / 4, top),
                new Point(right - width / 4, top),
                new Point(right, minY)
            };
            g.DrawLine(Pens.Black, left, bottom, right + 10, bottom);
            g.DrawLine(Pens.Black, left, bottom, left, top - 20);
            g.DrawLines(new Pen(Color.Blue, 2), profile);
            g.DrawString("Frequency", this.Font, Brushes.Black, 5, 10);
            g.DrawString("Time", this.Font, Brushes.Black, right - 20, bottom + 5);
            g.DrawString("Max. Freq.", this.Font, Brushes.Black, left + width / 4 + 5, top - 18);
            g.DrawString("Min. Freq.", this.Font, Brushes.Black, left + 5, minY + 5);
            g.DrawString("Acc. Time", this.Font, Brushes.Black, left, bottom + 5);
            g.DrawString("Dec. Time", this.Font, Brushes.Black, right - width / 4, bottom + 5);
            g.DrawString("Total Pulses", this.Font, Brushes.Black, left + width / 2 - 30, (top + minY) / 2);
        }
    }
}
