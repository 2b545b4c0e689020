/*
 * Lets the user view, set or remove the assigned seat of one entrant in an open tournament. The
 * constructor finds the tournament by ID. Each handler looks the entrant up again by player ID and
 * writes AssignedSeat on it directly, storing a seat of 0 as null. Load fills the combo box with
 * every entrant, sorted, and selects the current one.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using CalleDor.Engine;
using CalleDor.Engine.Models;
using CalleDor.Engine.Resources;

namespace CalleDor.Windows
{
    public partial class FormSittings : Form
    {
        private readonly Tournament tournament;
        private readonly string _pid;

        public FormSittings(string tournamentID, string playerID)
        {
            InitializeComponent();

            tournament = PelneLinEngine.OpenTournaments.FirstOrDefault(x => x.EventID == tournamentID);
            _pid = playerID;
        }

        #region Events
        private void BtnConfirm_Click(System.Object sender, System.EventArgs e)
        {
            EnrollmentInfo entrant = tournament.Players.FirstOrDefault(x => x.ID == _pid);

            // Zero means no seat, so confirming 0 asks first. On Yes the seat is cleared; any
            // other answer leaves the dialog open.
            if (numericUpDownSeat.Value == 0)
                if (MessageBox.Show(MyResources.AssignedSeatZero, MyResources.TITLE_INFORMATION,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Information) != DialogResult.Yes)
                    return;

            entrant.AssignedSeat = numericUpDownSeat.Value == 0 ? null : (int?)numericUpDownSeat.Value;

            // OK is set only here; the remove handler closes without setting DialogResult.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void ButtonRemove_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(MyResources.AssignedSeatRemove, MyResources.TITLE_INFORMATION,
                MessageBoxButtons.YesNo, MessageBoxIcon.Information) != DialogResult.Yes)
                return;

            EnrollmentInfo entrant = tournament.Players.FirstOrDefault(x => x.ID == _pid);
            entrant.AssignedSeat = null;

            Close();
        }

        private void FormSittings_Load(System.Object sender, System.EventArgs e)
        {
            EnrollmentInfo entrant;
            // Raised before Value is set, because assigning a value above Maximum throws. A stored
            // null seat is shown as 0.
            numericUpDownSeat.Maximum = int.MaxValue;

            entrant = tournament.Players.FirstOrDefault(x => x.ID == _pid);

            numericUpDownSeat.Value = entrant.AssignedSeat == null ? 0 : entrant.AssignedSeat.Value;
            buttonRemove.Enabled = entrant.AssignedSeat != null;

            // The casts assume every entrant is a Player in individual events and a Team
            // otherwise.
            if (tournament.PlayerMethod == PlayerMethod.Individual)
            {
                foreach (Player player in tournament.Players
                    .OrderBy(x => ((Player)x).PlayerLastName)
                    .ThenBy(x => ((Player)x).PlayerName)
                    .ThenBy(x => x.ID))
                    comboBoxPlayers.Items.Add(player.GetName(NameOrderOptions.LastName_First) + " (" + player.ID + ")");

                // Built in the same "name (ID)" form as the items, so it matches the entrant's own
                // entry.
                comboBoxPlayers.SelectedItem = ((Player)entrant).GetName(NameOrderOptions.LastName_First) + " (" + entrant.ID + ")";
            }
            else
            {
                foreach (Team team in tournament.Players
                    .OrderBy(x => ((Team)x).TeamName)
                    .ThenBy(x => x.ID))
                    comboBoxPlayers.Items.Add(team.TeamName + " (" + team.ID + ")");

                comboBoxPlayers.SelectedItem = ((Team)entrant).TeamName + " (" + entrant.ID + ")";
            }
        }
        #endregion
    }
}
