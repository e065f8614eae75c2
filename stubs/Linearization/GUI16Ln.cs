// Stand-in for the configuration program's 16-point linearization dialog (namespace
// _16PointLinearization), which is not part of this tree: a plain window with the 16 input/output
// points of one channel, enough for ChannelInfo.Show16PointLinearization to open it.
using System.Windows.Forms;

namespace _16PointLinearization
{
    public class GUI16Ln : Form
    {
        public GUI16Ln()
        {
            Text = "16 Point Linearization";
            DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false };
            grid.Columns.Add("Input", "Input");
            grid.Columns.Add("Output", "Output");
            for (int i = 0; i < 16; i++)
                grid.Rows.Add(0, 0);
            Controls.Add(grid);
        }
    }
}
