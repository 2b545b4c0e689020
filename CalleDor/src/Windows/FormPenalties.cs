/*
 * Lets the user list, add, edit and delete the penalties of one open tournament: a grid shows the
 * penalties of every enrollee, and an editor panel fills in a new penalty or changes an existing
 * one. ReloadPenalties rebuilds the grid from tournament.Players after every change, and each row
 * keeps the enrollee id, the penalty's position in that enrollee's Penalties list and the stored
 * judge id in columns 0, 7 and 8, which double-click, save and delete use to find the penalty
 * again. The editor's combo boxes map back to data by index, so the fill order in
 * FormPenalties_Load must match the ordering and enum casts in ButtonSave_Click. Edit state lives
 * in selectedID, selectedPenaltyID and selectedStaffID, set by a double-click and cleared by save
 * or cancel. Every save writes the whole tournament to file.
 */
namespace CalleDor.Windows
{
    using CalleDor.Engine;
    using CalleDor.Engine.Models;
    using CalleDor.Engine.Resources;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;

    public partial class FormPenalties : Form
    {
        /// <summary>
        /// Load and every handler read this field without a null check, so the id passed in must
        /// name a tournament in PelneLinEngine.OpenTournaments.
        /// </summary>
        private Tournament tournament;
        /// <summary>
        /// When not blank, the window is locked to this enrollee: the search box filters to it, and
        /// the player combo stays selected and disabled across add, save and cancel.
        /// </summary>
        private string permanentPID;
        /// <summary>
        /// Enrollee id of the penalty being edited; null means the editor creates a new penalty
        /// instead.
        /// </summary>
        private string selectedID;
        /// <summary>
        /// Position of the edited penalty in its enrollee's Penalties list, as written to grid
        /// column 7 by ReloadPenalties. It goes stale once the list changes, which is why save and
        /// cancel clear it.
        /// </summary>
        private int? selectedPenaltyID;
        /// <summary>
        /// Judge id stored on the edited penalty, kept so a save with no judge selected writes it
        /// back unchanged.
        /// </summary>
        private string selectedStaffID;

        public FormPenalties(string tournamentID)
            : this(tournamentID, null)
        { }

        /// <summary>
        /// A non-empty playerID restricts the window to that enrollee.
        /// </summary>
        public FormPenalties(string tournamentID, string playerID)
        {
            Logger.Write(LogType.Message, "Penalties", "Initializing penalties window");
            this.tournament = PelneLinEngine.OpenTournaments.FirstOrDefault(x => x.EventID == tournamentID);
            this.permanentPID = playerID;
            InitializeComponent();
        }

        private void FormPenalties_Load(object sender, EventArgs e)
        {
            this.ReloadPenalties();

            // Add Rounds
            var maxRound = this.tournament.Rounds.Max(x => x.RoundNo);
            // Rounds are listed from the highest down, e.g. a maximum RoundNo of 3 gives items 3,
            // 2, 1. The items are boxed ints, so SelectedItem = penalty.Round and the (int) cast
            // in save both work on them.
            for (int i = maxRound; i > 0; i--)
            {
                this.comboBoxRounds.Items.Add(i);
            }

            // Add Players
            if (this.tournament.PlayerMethod == PlayerMethod.Individual)
            {
                // This ordering (last name, first name, id) is repeated in ButtonSave_Click, which
                // maps the combo's SelectedIndex back to an enrollee through Skip, so both must
                // stay identical.
                var players = this.tournament.Players.OrderBy(x => ((Player)x).PlayerLastName).ThenBy(x => ((Player)x).PlayerName).ThenBy(x => x.ID);
                foreach (Player player in players)
                {
                    this.comboBoxPlayers.Items.Add(player.GetName(NameOrderOptions.LastName_First) + " (" + player.ID + ")");
                }
            }
            else
            {
                // Same rule for teams: the order by name then id must match the one in
                // ButtonSave_Click.
                var teams = this.tournament.Players.OrderBy(x => ((Team)x).TeamName).ThenBy(x => x.ID);
                foreach (Team team in teams)
                {
                    this.comboBoxPlayers.Items.Add(team.TeamName + " (" + team.ID + ")");
                }
            }

            // Add Judges
            foreach (Staff staff in this.tournament.Judges)
            {
                // The item text must match the format built in
                // DataGridViewPenalties_CellDoubleClick and ReloadPenalties, or SelectedItem finds
                // no match. Items follow tournament.Judges order, so save indexes Judges with
                // SelectedIndex.
                this.comboBoxJudge.Items.Add(staff.GetName(NameOrderOptions.LastName_First) + " (" + staff.PlayerID + ") - " + EnumDictionary.StaffTypeNames[staff.StaffType]);
            }

            // Add infractions
            foreach (KeyValuePair<Infraction, string> kvp in EnumDictionary.InfractionNames)
            {
                // Save casts SelectedIndex to Infraction and edit sets SelectedIndex from
                // (int)penalty.Infraction, so the dictionary must enumerate each infraction at the
                // index equal to its numeric value.
                this.comboBoxInfractions.Items.Add(kvp.Value);
            }

            // Add penalties
            foreach (KeyValuePair<Penalty, string> kvp in EnumDictionary.PenaltyNames)
            {
                // The same index-to-enum mapping applies to Penalty.
                this.comboBoxPenalties.Items.Add(kvp.Value);
            }

            // Clear Selection
            this.comboBoxRounds.SelectedIndex = -1;
            this.comboBoxPlayers.SelectedIndex = -1;
            this.comboBoxJudge.SelectedIndex = -1;
            this.comboBoxInfractions.SelectedIndex = -1;
            this.comboBoxPenalties.SelectedIndex = -1;
            
            // Select Player
            if (!string.IsNullOrWhiteSpace(this.permanentPID))
            {
                // The text built below matches the grid's column 1 format, so the search filter
                // shows only this enrollee's rows, and the player combo finds the same string as
                // its item.
                var enrolled = this.tournament.Players.FirstOrDefault(x => x.ID == this.permanentPID);
                // Disabled so the filter can't be changed away from the fixed enrollee.
                this.textBoxSearchPlayer.Enabled = false;
                if (this.tournament.PlayerMethod == PlayerMethod.Individual)
                {
                    string name = ((Player)enrolled).GetName(NameOrderOptions.LastName_First) + " (" + enrolled.ID + ")";
                    this.textBoxSearchPlayer.Text = name;
                    this.comboBoxPlayers.SelectedItem = name;
                    this.Text = string.Format(MyResources.PenaltiesWithName, name);
                }
                else
                {
                    string teamName = ((Team)enrolled).TeamName + " (" + enrolled.ID + ")";
                    this.textBoxSearchPlayer.Text = teamName;
                    this.comboBoxPlayers.SelectedItem = teamName;
                    this.Text = string.Format(MyResources.PenaltiesWithName, teamName);
                }
                this.comboBoxPlayers.Enabled = false;
            }

            // A consolidated tournament stays viewable, but adding, deleting and opening a row for
            // editing are all switched off.
            if (this.tournament.Consolidated)
            {
                this.buttonAddPenalty.Enabled = false;
                this.buttonDeletePenalty.Enabled = false;
                this.dataGridViewPenalties.CellDoubleClick -= this.DataGridViewPenalties_CellDoubleClick;
            }

            this.textBoxSearchPlayer.Focus();
        }

        private void TextBoxSearchPlayer_TextChanged(object sender, EventArgs e)
        {
            this.UpdateSearchQuery();
        }

        private void DataGridViewPenalties_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // SelectionMode is FullRowSelect with MultiSelect off, so the first selected row is
            // the row the user double-clicked.
            if (this.dataGridViewPenalties.SelectedRows.Count > 0)
            {
                DataGridViewRow row = this.dataGridViewPenalties.SelectedRows[0];
                // Cell 0 holds the enrollee id, cell 7 the list position and cell 8 the raw judge
                // id, all written by ReloadPenalties.
                this.selectedID = (string)row.Cells[0].Value;
                this.selectedPenaltyID = (int)row.Cells[7].Value;
                this.selectedStaffID = (string)row.Cells[8].Value;

                var enrolled = this.tournament.Players.FirstOrDefault(x => x.ID == this.selectedID);
                // Indexed by list position, which is valid because the grid is rebuilt after every
                // change to Penalties.
                var penalty = enrolled.Penalties[this.selectedPenaltyID.Value];
                var staff = this.tournament.Judges.FirstOrDefault(x => x.PlayerID == this.selectedStaffID);

                this.panelEditor.Enabled = true;
                this.comboBoxRounds.SelectedItem = penalty.Round;
                if (this.tournament.PlayerMethod == PlayerMethod.Individual)
                {
                    this.comboBoxPlayers.SelectedItem = ((Player)enrolled).GetName(NameOrderOptions.LastName_First) + " (" + enrolled.ID + ")";
                }
                else
                {
                    this.comboBoxPlayers.SelectedItem = ((Team)enrolled).TeamName + " (" + enrolled.ID + ")";
                }

                // Check if staff was removed from the game
                if (staff != null)
                {
                    this.comboBoxJudge.SelectedItem = staff.GetName(NameOrderOptions.LastName_First) + " (" + staff.PlayerID + ") - " + EnumDictionary.StaffTypeNames[staff.StaffType];
                }
                else
                {
                    // A judge id that is no longer in tournament.Judges leaves the judge blank.
                    // Saving without choosing one then keeps the stored id (selectedStaffID).
                    this.comboBoxJudge.SelectedIndex = -1;
                }

                // The player can't be changed on an edit; the penalty stays on the enrollee it was
                // found under.
                this.comboBoxPlayers.Enabled = false;
                // Relies on the combo having been filled in enum order in FormPenalties_Load.
                this.comboBoxInfractions.SelectedIndex = (int)penalty.Infraction;
                this.comboBoxPenalties.SelectedIndex = (int)penalty.TypeOfPenalty;
                this.textBoxNotes.Text = penalty.Description;
                // Disabling the grid's group box keeps the selection, search and delete button
                // fixed while the edit is open.
                this.groupBoxPenalties.Enabled = false;
                this.buttonAddPenalty.Enabled = false;
            }
        }

        private void ButtonCloseForm_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ButtonSave_Click(object sender, EventArgs e)
        {
            // Round, player, infraction and penalty are required; judge and notes may be left
            // empty.
            if (this.comboBoxRounds.SelectedIndex != -1 && this.comboBoxPlayers.SelectedIndex != -1 && this.comboBoxInfractions.SelectedIndex != -1 && this.comboBoxPenalties.SelectedIndex != -1)
            {
                if (this.selectedID != null && this.selectedPenaltyID.HasValue)
                {
                    // Skip(index).FirstOrDefault() picks the same element as the indexer used on
                    // double-click.
                    var penalty = this.tournament.Players.FirstOrDefault(x => x.ID == this.selectedID).Penalties.Skip(this.selectedPenaltyID.Value).FirstOrDefault();
                    penalty.Description = this.textBoxNotes.Text;
                    penalty.Infraction = (Infraction)this.comboBoxInfractions.SelectedIndex;
                    penalty.Round = (int)this.comboBoxRounds.SelectedItem;
                    penalty.TypeOfPenalty = (Penalty)this.comboBoxPenalties.SelectedIndex;
                    if (this.comboBoxJudge.SelectedIndex != -1)
                    {
                        penalty.Judge = this.tournament.Judges[this.comboBoxJudge.SelectedIndex].PlayerID;
                    }
                    else
                    {
                        // On an edit the judge is blank only when the penalty had none or its
                        // judge is no longer in tournament.Judges, so the stored id is kept.
                        // ReloadPenalties finds no match for it and shows a blank cell.
                        penalty.Judge = this.selectedStaffID;
                    }
                    Logger.Write(LogType.Message, "Penalties", "Updating penalty for player " + this.selectedID);
                }
                else
                {
                    // Get Current Player
                    EnrollmentInfo enrolled = null;
                    // Maps the combo index back to an enrollee by repeating the Load ordering,
                    // e.g. players sorted Adams, Brown, Clark with SelectedIndex 1 gives Brown.
                    if (this.tournament.PlayerMethod == PlayerMethod.Individual)
                    {
                        enrolled = this.tournament.Players.OrderBy(x => ((Player)x).PlayerLastName).ThenBy(x => ((Player)x).PlayerName).ThenBy(x => x.ID).Skip(this.comboBoxPlayers.SelectedIndex).FirstOrDefault();
                    }
                    else
                    {
                        enrolled = this.tournament.Players.OrderBy(x => ((Team)x).TeamName).ThenBy(x => x.ID).Skip(this.comboBoxPlayers.SelectedIndex).FirstOrDefault();
                    }

                    // Create penalty
                    var penalty = new PenaltyInformation
                    {
                        Description = this.textBoxNotes.Text,
                        Infraction = (Infraction)this.comboBoxInfractions.SelectedIndex,
                        Round = (int)this.comboBoxRounds.SelectedItem,
                        TypeOfPenalty = (Penalty)this.comboBoxPenalties.SelectedIndex,
                    };
                    if (this.comboBoxJudge.SelectedIndex != -1)
                    {
                        penalty.Judge = this.tournament.Judges[this.comboBoxJudge.SelectedIndex].PlayerID;
                    }
                    else
                    {
                        // A new penalty with no judge stores an empty id, which ReloadPenalties
                        // shows as a blank judge cell.
                        penalty.Judge = string.Empty;
                    }
                    enrolled.Penalties.Add(penalty);
                    Logger.Write(LogType.Message, "Penalties", "Adding penalty for player " + enrolled.ID);
                }
                // The file is written before the editor is reset, so a throw here leaves the
                // entered values in place.
                PelneLinEngine.SaveTournamentToFile(this.tournament);
                this.panelEditor.Enabled = false;
                this.comboBoxRounds.SelectedIndex = -1;
                // A fixed enrollee keeps its player selection and disabled combo; only a free
                // choice is reset.
                if (string.IsNullOrWhiteSpace(this.permanentPID))
                {
                    this.comboBoxPlayers.SelectedIndex = -1;
                    this.comboBoxPlayers.Enabled = true;
                }
                this.comboBoxJudge.SelectedIndex = -1;
                this.comboBoxInfractions.SelectedIndex = -1;
                this.comboBoxPenalties.SelectedIndex = -1;
                this.textBoxNotes.Text = string.Empty;
                this.groupBoxPenalties.Enabled = true;
                this.selectedID = null;
                this.selectedPenaltyID = null;
                this.selectedStaffID = null;
                this.buttonAddPenalty.Enabled = true;
                // Rebuilding renumbers the list positions in column 7, and clearing rows drops
                // their Visible flags, so the search filter is applied again right after.
                this.ReloadPenalties();
                this.UpdateSearchQuery();
            }
            else
            {
                MessageBox.Show(MyResources.PenaltyNotComplete, MyResources.TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            // As in FormPenalties_FormClosing, a fixed enrollee's player selection is no unsaved
            // input.
            if (this.comboBoxRounds.SelectedIndex != -1 || (this.comboBoxPlayers.SelectedIndex != -1 && string.IsNullOrWhiteSpace(this.permanentPID)) || this.comboBoxInfractions.SelectedIndex != -1 || this.comboBoxPenalties.SelectedIndex != -1 || !string.IsNullOrWhiteSpace(this.textBoxNotes.Text))
            {
                if (MessageBox.Show(MyResources.PenaltyAbortWithData, MyResources.TITLE_INFORMATION, MessageBoxButtons.YesNo, MessageBoxIcon.Information) != DialogResult.Yes)
                    return;
            }
            this.panelEditor.Enabled = false;
            this.comboBoxRounds.SelectedIndex = -1;
            if (string.IsNullOrWhiteSpace(this.permanentPID))
            {
                this.comboBoxPlayers.SelectedIndex = -1;
                this.comboBoxPlayers.Enabled = true;
            }
            this.comboBoxJudge.SelectedIndex = -1;
            this.comboBoxInfractions.SelectedIndex = -1;
            this.comboBoxPenalties.SelectedIndex = -1;
            this.textBoxNotes.Text = string.Empty;
            this.groupBoxPenalties.Enabled = true;
            this.selectedID = null;
            this.selectedPenaltyID = null;
            this.selectedStaffID = null;
            this.buttonAddPenalty.Enabled = true;
            // Nothing changed in the data, but reloading and refiltering leave the grid in the
            // same state as after a save.
            this.ReloadPenalties();
            this.UpdateSearchQuery();
        }

        private void ButtonAddPenalty_Click(object sender, EventArgs e)
        {
            // Clearing selectedID and selectedPenaltyID below makes ButtonSave_Click take the
            // create branch.
            this.panelEditor.Enabled = true;
            this.comboBoxRounds.SelectedIndex = -1;
            if (string.IsNullOrWhiteSpace(this.permanentPID))
            {
                this.comboBoxPlayers.SelectedIndex = -1;
                this.comboBoxPlayers.Enabled = true;
            }
            this.comboBoxInfractions.SelectedIndex = -1;
            this.comboBoxPenalties.SelectedIndex = -1;
            this.textBoxNotes.Text = string.Empty;
            this.groupBoxPenalties.Enabled = false;
            this.selectedID = null;
            this.selectedPenaltyID = null;
            this.buttonAddPenalty.Enabled = false;
        }

        private void FormPenalties_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Same unsaved-input test as ButtonCancel_Click; after a save or cancel every field is
            // empty, so the window closes without asking.
            if (this.comboBoxRounds.SelectedIndex != -1 || (this.comboBoxPlayers.SelectedIndex != -1 && string.IsNullOrWhiteSpace(this.permanentPID)) || this.comboBoxInfractions.SelectedIndex != -1 || this.comboBoxPenalties.SelectedIndex != -1 || !string.IsNullOrWhiteSpace(this.textBoxNotes.Text))
            {
                if (MessageBox.Show(MyResources.PenaltyExitSave, MyResources.TITLE_INFORMATION, MessageBoxButtons.YesNo, MessageBoxIcon.Information) != DialogResult.Yes)
                {
                    // Answering No cancels the close and keeps the window open with its input.
                    e.Cancel = true;
                }
            }
        }

        private void ButtonDeletePenalty_Click(object sender, EventArgs e)
        {
            // The grid's group box is disabled during an edit, so this button can act only while
            // no edit is open.
            if (this.dataGridViewPenalties.SelectedRows.Count > 0)
            {
                if (MessageBox.Show(MyResources.PenaltyDelete, MyResources.TITLE_INFORMATION, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                {
                    // Get Selected Row
                    DataGridViewRow selectedRow = this.dataGridViewPenalties.SelectedRows[0];

                    // Get Current Player
                    var enrolled = this.tournament.Players.FirstOrDefault(x => x.ID == selectedRow.Cells[0].Value as string);
                    Logger.Write(LogType.Message, "Penalties", "Removing penalty for player " + enrolled.ID);

                    // Removes the penalty at the row's list position, e.g. with penalties A, B, C
                    // and index 1, B is removed and C moves to position 1 in the reload below.
                    enrolled.Penalties.Remove(enrolled.Penalties.Skip((int)selectedRow.Cells[7].Value).FirstOrDefault());

                    PelneLinEngine.SaveTournamentToFile(this.tournament);
                    this.ReloadPenalties();
                    this.UpdateSearchQuery();
                }
            }
            else
            {
                MessageBox.Show(MyResources.PenaltyDeleteError, MyResources.TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ReloadPenalties()
        {
            Logger.Write(LogType.Message, "Penalties", "Refreshing penalties");
            this.dataGridViewPenalties.Rows.Clear();
            // Turning on the new-row placeholder guarantees Rows[0] exists after Clear, so there
            // is always a row to clone as a template with one cell per column; it is switched off
            // again once all rows are added.
            this.dataGridViewPenalties.AllowUserToAddRows = true;
            foreach (var player in this.tournament.Players.Where(x => x.Penalties.Count > 0))
            {
                // Counts per enrollee, so column 7 holds the position within that enrollee's
                // Penalties list, not a grid row number.
                var penaltyIndex = 0;
                foreach (var penalty in player.Penalties)
                {
                    // The clone may copy an earlier row, but every cell 0 to 8 is overwritten
                    // below.
                    DataGridViewRow row = (DataGridViewRow)this.dataGridViewPenalties.Rows[0].Clone();
                    row.Cells[0].Value = player.ID;
                    if (this.tournament.PlayerMethod == PlayerMethod.Individual)
                    {
                        Player individual = (Player)player;
                        row.Cells[1].Value = individual.GetName(NameOrderOptions.LastName_First) + " (" + individual.ID + ")";
                    }
                    else
                    {
                        Team team = (Team)player;
                        row.Cells[1].Value = team.TeamName + " (" + team.ID + ")";
                    }
                    row.Cells[2].Value = EnumDictionary.PenaltyNames[penalty.TypeOfPenalty];
                    row.Cells[3].Value = EnumDictionary.InfractionNames[penalty.Infraction];
                    row.Cells[4].Value = penalty.Round;
                    row.Cells[6].Value = penalty.Description;
                    var judge = this.tournament.Judges.FirstOrDefault(x => x.PlayerID == penalty.Judge);
                    // Shows the judge in the same format as the judge combo items, or a blank cell
                    // when the stored id matches no judge.
                    row.Cells[5].Value = judge != null ? judge.GetName(NameOrderOptions.LastName_First) + " (" + judge.PlayerID + ") - " + EnumDictionary.StaffTypeNames[judge.StaffType] : "";
                    row.Cells[7].Value = penaltyIndex;
                    row.Cells[8].Value = penalty.Judge;

                    this.dataGridViewPenalties.Rows.Add(row);
                    penaltyIndex++;
                }
            }
            this.dataGridViewPenalties.AllowUserToAddRows = false;
            this.dataGridViewPenalties.ClearSelection();
            this.dataGridViewPenalties.CurrentCell = null;
            // After sorting by name the grid row order no longer follows the data, which is why
            // rows carry their own enrollee id and list position.
            this.dataGridViewPenalties.Sort(this.dataGridViewPenalties.Columns[1], ListSortDirection.Ascending);
        }

        private void UpdateSearchQuery()
        {
            // An empty or whitespace search shows every row.
            if (string.IsNullOrWhiteSpace(this.textBoxSearchPlayer.Text))
            {
                foreach (DataGridViewRow row in this.dataGridViewPenalties.Rows)
                {
                    row.Visible = true;
                }
            }
            else
            {
                foreach (DataGridViewRow row in this.dataGridViewPenalties.Rows)
                {
                    // The match is a case-sensitive substring test on the display name, e.g. "Lio"
                    // matches "Lions (T3)" but "lio" does not.
                    if ((row.Cells[1].Value as string).Contains(this.textBoxSearchPlayer.Text))
                    {
                        row.Visible = true;
                    }
                    else
                    {
                        row.Visible = false;
                    }
                }
            }
            // Clearing the selection keeps a hidden row from staying selected for delete or
            // double-click.
            this.dataGridViewPenalties.ClearSelection();
            this.dataGridViewPenalties.CurrentCell = null;
        }
    }
}
