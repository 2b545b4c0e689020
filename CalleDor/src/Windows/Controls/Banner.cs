using System.Drawing;
using System.Windows.Forms;

namespace CalleDor.Windows.Controls
{
    /// <summary>
    /// Title banner of the results screen: the tournament name on top and its round count, player
    /// and pairing methods and event ID below.
    /// </summary>
    public class Banner : UserControl
    {
        private Label labelTitle;
        private Label labelDetails;

        public Banner()
        {
            labelTitle = new Label { Dock = DockStyle.Top, Height = 50, AutoEllipsis = true, Font = new Font(Font.FontFamily, 24f, FontStyle.Bold) };
            labelDetails = new Label { Dock = DockStyle.Fill, AutoEllipsis = true, Font = new Font(Font.FontFamily, 14f), ForeColor = SystemColors.ControlDarkDark };
            Controls.Add(labelDetails);
            Controls.Add(labelTitle);
        }

        public void SetText(string tournamentName, int roundCount, string playerMethodName, string pairingMethodName, string eventId)
        {
            labelTitle.Text = tournamentName;
            labelDetails.Text = $"Round {roundCount} - {playerMethodName} - {pairingMethodName} - {eventId}";
        }
    }
}
