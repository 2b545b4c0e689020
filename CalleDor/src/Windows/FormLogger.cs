using CalleDor.Engine;
using System.Drawing;
using System.Windows.Forms;

namespace CalleDor.Windows
{
    /// <summary>
    /// Read-only view of the current log file, with the lines written so far.
    /// </summary>
    public class FormLogger : Form
    {
        public FormLogger()
        {
            Text = "Log file";
            ClientSize = new Size(800, 500);
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            // OpenLogFile gives null while no log file exists.
            Controls.Add(new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Text = Logger.OpenLogFile() ?? string.Empty });
        }
    }
}
