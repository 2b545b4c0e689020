/*
 * Handles the enrollment and pairings panels of the main form. Each handler reads the current
 * tournament from GetCurrentTournament and passes work to form methods such as EnrollPlayer,
 * DropPlayer, CompilePairings and RegisterResult. On the enrollment side, a free-text search
 * filters PelneLinEngine.GlobalPlayers, and enroll and drop act on whichever player grid has a
 * selected row. Teams are built one member slot at a time and then enrolled together. On the
 * pairings side, picking a round rebuilds the table list and the grid, and picking a table selects
 * its grid row and loads its result controls. Selecting a grid row selects its table again, so the
 * three controls stay in step, while result radios, drop checkboxes and a stopwatch kept on the
 * tournament act on what is picked there.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using CalleDor.Engine;
using CalleDor.Engine.Models;
using CalleDor.Engine.Resources;

namespace CalleDor.Windows
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Shared by context menus on more than one control; SourceControl of the owning strip
        /// tells which control opened the menu, so only a menu opened over the enrolled grid
        /// supplies a player.
        /// </summary>
        private void ViewPenaltiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var strip = (ContextMenuStrip) (sender as ToolStripMenuItem).GetCurrentParent();
            var currentControl = strip.SourceControl;
            // An empty ID is passed on when the menu came from another control or no enrolled
            // row is selected.
            var selectedPlayer = string.Empty;

            if(currentControl == dataGridViewEnrolledPlayers && dataGridViewEnrolledPlayers.SelectedRows.Count > 0)
            {
                // Cell 0 holds the player ID. The as cast gives null rather than throwing when the
                // cell value is not a string, so TournamentPenalties can receive null as well as
                // an empty string.
                selectedPlayer = dataGridViewEnrolledPlayers.SelectedRows[0].Cells[0].Value as string;
            }

            TournamentPenalties(selectedPlayer);
        }

        private void TextBoxPlayerSearch_Enter(object sender, EventArgs e)
        {
            // While the search box has focus, the form's AcceptButton makes the Enter key click
            // the search button.
            AcceptButton = buttonPlayerSearch;
        }

        private void TextBoxPlayerSearch_Leave(object sender, EventArgs e)
        {
            // Cleared on leave so that pressing Enter in other controls does not start a search.
            AcceptButton = null;
        }

        private void ButtonPlayerSearch_Click(object sender, EventArgs e)
        {
            Logger.Write(LogType.Message, "Main", $"Searching players inside global list with query '{textBoxPlayerSearch.Text}'");

            // Words are split on spaces with empty entries dropped. A player is kept when any one
            // word appears, ignoring case, inside the first name, last name or ID. For example,
            // the query "ann 12" keeps a player whose first name contains "ann" and also one whose
            // ID is "A120", because the words are OR-ed rather than all required.
            var searchWords = textBoxPlayerSearch.Text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            List<GlobalPlayer> result = null;
            if (!string.IsNullOrWhiteSpace(textBoxPlayerSearch.Text))
            {
                result =
                    PelneLinEngine.GlobalPlayers.Where(x =>
                        searchWords.Any(y => x.PlayerName.ToLower().Contains(y.ToLower()) || x.PlayerLastName.ToLower().Contains(y.ToLower()) || x.PlayerID.ToLower().Contains(y.ToLower()))).ToList();
            }
            else
            {
                // Blank or whitespace-only text skips filtering and passes the whole global list
                // on.
                result = PelneLinEngine.GlobalPlayers;
            }

            CompileGlobalPlayers(result);

            // The grid's row count is read after CompileGlobalPlayers has run. The message is
            // limited to non-blank queries, so a search with no text never raises the notice.
            if (dataGridViewAllPlayers.Rows.Count <= 0 && !string.IsNullOrWhiteSpace(textBoxPlayerSearch.Text))
            {
                MessageBox.Show(MyResources.NO_GLOBAL_PLAYER_SEARCH_RESULT, MyResources.TITLE_INFORMATION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                Logger.Write(LogType.Message, "Main", $"Search query produced no results");
            }
        }

        private void ButtonPlayerSearchAll_Click(object sender, EventArgs e)
        {
            textBoxPlayerSearch.Text = string.Empty;
            CompileGlobalPlayers(null);
        }

        /// <summary>
        /// The global-players grid wins when both grids have a selection. Cells 0, 1 and 2 are read
        /// as ID, first name and last name.
        /// </summary>
        private void ButtonPlayerEnroll_Click(object sender, EventArgs e)
        {
            if (dataGridViewAllPlayers.SelectedRows.Count > 0)
            {
                var globalPlayer = dataGridViewAllPlayers.SelectedRows[0];

                EnrollPlayer(new Player()
                {
                    ID = globalPlayer.Cells[0].Value as string,
                    PlayerName = globalPlayer.Cells[1].Value as string,
                    PlayerLastName = globalPlayer.Cells[2].Value as string
                }, true);
            }
            else if (dataGridViewEnrolledPlayers.SelectedRows.Count > 0)
            {
                // Enrolling from the enrolled grid uses the same cell layout, so both grids must
                // keep ID, first name and last name in their first three columns.
                var enrolledPlayer = dataGridViewEnrolledPlayers.SelectedRows[0];

                EnrollPlayer(new Player()
                {
                    ID = enrolledPlayer.Cells[0].Value as string,
                    PlayerName = enrolledPlayer.Cells[1].Value as string,
                    PlayerLastName = enrolledPlayer.Cells[2].Value as string
                }, true);
            }
            else
            {
                MessageBox.Show(MyResources.NO_GLOBAL_PLAYER_SELECTED, MyResources.TITLE_ERROR,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(LogType.Warning, "Main", $"Enrollment failed beacuse no player was selected");
            }
        }

        /// <summary>
        /// Uses the same precedence as enrolling: a selection in the global grid is used first, and
        /// only the ID in cell 0 is passed.
        /// </summary>
        private void ButtonPlayerDrop_Click(object sender, EventArgs e)
        {
            if (dataGridViewAllPlayers.SelectedRows.Count > 0)
            {
                DropPlayer(dataGridViewAllPlayers.SelectedRows[0].Cells[0].Value as string, true);
            }
            else if (dataGridViewEnrolledPlayers.SelectedRows.Count > 0)
            {
                DropPlayer(dataGridViewEnrolledPlayers.SelectedRows[0].Cells[0].Value as string, true);
            }
            else
            {
                MessageBox.Show(MyResources.NO_TOURNAMENT_PLAYER_SELECTED, MyResources.TITLE_ERROR,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(LogType.Message, "Main", $"Player drop failed because no player was selected");
            }
        }

        private void ButtonFastAddGlobalPlayer_Click(object sender, EventArgs e)
        {
            var currentTournament = GetCurrentTournament();
            // Fast add is refused once the tournament is Consolidated, the same guard the team
            // slot buttons use.
            if (!currentTournament.Consolidated)
            {
                AddGlobalPlayer(true);
            }
            else
            {
                MessageBox.Show(MyResources.VALID_NO_EDIT, MyResources.TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(LogType.Warning, "Main", $"Unable to enroll player because tournament is validated");
            }
        }

        private void ButtonTeamEnroll_Click(object sender, EventArgs e)
        {
            // Member IDs are compared pairwise across all three boxes, using exact, case-sensitive
            // string equality, before any team object is built.
            if (textBoxTeamP1ID.Text == textBoxTeamP2ID.Text || textBoxTeamP1ID.Text == textBoxTeamP3ID.Text || textBoxTeamP2ID.Text == textBoxTeamP3ID.Text)
            {
                MessageBox.Show(MyResources.TEAM_SAME_PLAYER_INSIDE_TEAM, MyResources.TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(LogType.Warning, "Main", $"Unable to enroll team because a member is present multiple times");
            }
            else
            {
                var team = new Team()
                {
                    ID = textBoxTeamID.Text,
                    TeamName = textBoxTeamName.Text,
                    TeamMembers = new List<Player>()
                };

                // Only slots whose panels are visible become members, each stamped with its fixed
                // TeamPosition of 1, 2 or 3. A team whose second panel is hidden therefore gets
                // members at positions 1 and 3.
                if (panelTeamPlayer1.Visible)
                {
                    team.TeamMembers.Add(new Player()
                    {
                        ID = textBoxTeamP1ID.Text,
                        PlayerName = textBoxTeamP1FName.Text,
                        PlayerLastName = textBoxTeamP1Lname.Text,
                        TeamPosition = 1
                    });
                }
                if (panelTeamPlayer2.Visible)
                {
                    team.TeamMembers.Add(new Player()
                    {
                        ID = textBoxTeamP2ID.Text,
                        PlayerName = textBoxTeamP2FName.Text,
                        PlayerLastName = textBoxTeamP2LName.Text,
                        TeamPosition = 2
                    });
                }
                if (panelTeamPlayer3.Visible)
                {
                    team.TeamMembers.Add(new Player()
                    {
                        ID = textBoxTeamP3ID.Text,
                        PlayerName = textBoxTeamP3FName.Text,
                        PlayerLastName = textBoxTeamP3LName.Text,
                        TeamPosition = 3
                    });
                }

                EnrollPlayer(team, true);

                // Clearing both the selection and CurrentCell matters because the enroll and drop
                // buttons act on a selected row of this grid, so a leftover selection could be
                // picked up by the next click.
                dataGridViewEnrolledPlayers.ClearSelection();
                dataGridViewEnrolledPlayers.CurrentCell = null;
                ResetTeamInformation();
            }
        }

        /// <summary>
        /// One handler serves the three slot buttons, with sender identifying the slot. The
        /// consolidation check returns before any dialog or fetch.
        /// </summary>
        private void ButtonAddTeam_Click(object sender, EventArgs e)
        {
            var currentTournament = GetCurrentTournament();
            if(currentTournament.Consolidated)
            {
                MessageBox.Show(MyResources.VALID_NO_EDIT, MyResources.TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(LogType.Warning, "Main", $"Unable to enroll player because tournament is validated");
                return;
            }

            // A slot that already holds an ID asks for confirmation first. Any answer but Yes
            // leaves the slot untouched and returns without refreshing the buttons.
            if ((sender == buttonAddTeamP1 && !string.IsNullOrWhiteSpace(textBoxTeamP1ID.Text)) ||
                (sender == buttonAddTeamP2 && !string.IsNullOrWhiteSpace(textBoxTeamP2ID.Text)) ||
                (sender == buttonAddTeamP3 && !string.IsNullOrWhiteSpace(textBoxTeamP3ID.Text))
                )
            {
                //Show a messagebox that says we are about to remove the field
                if (MessageBox.Show(MyResources.TEAM_SLOT_FULL, MyResources.TITLE_INFORMATION,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Information) != DialogResult.Yes)
                {
                    return;
                }
            }

            // A null from FetchPlayerForTeam skips the filling but still reaches
            // TeamEnrollmentActivateButtons below.
            var retPlayer = FetchPlayerForTeam();
            if (retPlayer != null)
            {
                // Entries whose ID equals the team ID in textBoxTeamID are skipped, so a player
                // can be fetched again into the team being edited. For example, with team "T1"
                // holding "P7" open, fetching "P7" again is allowed, while "P7" on team "T2"
                // blocks it. Every other entry in Players must be a Team, since each one is cast.
                if (currentTournament.Players.Where(x => x.ID != textBoxTeamID.Text)
                    .Any(x => ((Team) x).TeamMembers.Any(y => y.ID == retPlayer.PlayerID)))
                {
                    MessageBox.Show(MyResources.TEAM_PLAYER_ALREADY_ENROLLED, MyResources.TITLE_ERROR,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    Logger.Write(LogType.Warning, "Main",
                        $"Unable to enroll player because a player is enrolled in another team");
                }
                else
                {
                    // Each slot's three boxes receive the fetched player's ID, last name and first
                    // name. Replacing an existing member simply overwrites them.
                    if (sender == buttonAddTeamP1)
                    {
                        textBoxTeamP1ID.Text = retPlayer.PlayerID;
                        textBoxTeamP1Lname.Text = retPlayer.PlayerLastName;
                        textBoxTeamP1FName.Text = retPlayer.PlayerName;
                    }

                    if (sender == buttonAddTeamP2)
                    {
                        textBoxTeamP2ID.Text = retPlayer.PlayerID;
                        textBoxTeamP2LName.Text = retPlayer.PlayerLastName;
                        textBoxTeamP2FName.Text = retPlayer.PlayerName;
                    }

                    if (sender == buttonAddTeamP3)
                    {
                        textBoxTeamP3ID.Text = retPlayer.PlayerID;
                        textBoxTeamP3LName.Text = retPlayer.PlayerLastName;
                        textBoxTeamP3FName.Text = retPlayer.PlayerName;
                    }
                }
            }

            // Re-evaluated on every path past the early returns, so the buttons reflect the slots'
            // new contents.
            TeamEnrollmentActivateButtons();
        }

        private void TextBoxTeamName_TextChanged(object sender, EventArgs e)
        {
            // The buttons also depend on the team name, so they are rechecked on every edit.
            TeamEnrollmentActivateButtons();
        }

        private void PanelPairings_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged fires on hide as well as show, and only showing acts. Selecting row 0
            // raises SelectionChanged, which moves the table combo to that row's table.
            if (panelPairings.Visible)
            {
                //Focus the grid
                dataGridViewPairings.Focus();
                //Focus the 1st row of the grid if present
                if (dataGridViewPairings.Rows.Count > 0)
                {
                    dataGridViewPairings.Rows[0].Selected = true;
                }
            }
        }

        private void ComboBoxPairingRound_SelectedIndexChanged(object sender, EventArgs e)
        {
            var tournament = GetCurrentTournament();
            // SelectedItem is unboxed to int, so the round combo must hold int items and have a
            // selection.
            var selectedRound = (int) comboBoxPairingRound.SelectedItem;
            var onlyPending = checkBoxPendingMatchesOnly.Checked;

            // Clearing the items first keeps tables from the previously selected round out of the
            // list.
            comboBoxPairingTable.Items.Clear();
            // Tables are filtered the same way as the grid: only pending results when the box is
            // ticked, and a search that matches either side's name (player name for Individual, team
            // name otherwise). A bye's P2 of "0" is never searched. The selected round must exist,
            // and every other P1 and P2 id must be in Players, or First throws
            // InvalidOperationException.
            var tables = tournament.Rounds.FirstOrDefault(x => x.RoundNo == selectedRound)
                .Pairings.Where(x => (!onlyPending || (onlyPending && x.Result == PairingResult.None)) && (string.IsNullOrWhiteSpace(textBoxPairingsSearchPlayer.Text) || (!string.IsNullOrWhiteSpace(textBoxPairingsSearchPlayer.Text) && ((tournament.PlayerMethod == PlayerMethod.Individual && ((tournament.Players.Cast<Player>().First(y => y.ID == x.P1).GetName().ToLower().Contains(textBoxPairingsSearchPlayer.Text.ToLower()) || (x.P2 != "0" && tournament.Players.Cast<Player>().First(y => y.ID == x.P2).GetName().ToLower().Contains(textBoxPairingsSearchPlayer.Text.ToLower())))))|| ((tournament.PlayerMethod != PlayerMethod.Individual && (tournament.Players.Cast<Team>().First(y => y.ID == x.P1).TeamName.ToLower().Contains(textBoxPairingsSearchPlayer.Text.ToLower()) || (x.P2 != "0" && tournament.Players.Cast<Team>().First(y => y.ID == x.P2).TeamName.ToLower().Contains(textBoxPairingsSearchPlayer.Text.ToLower())))))))))
                .Select(x => x.TableNumber).ToArray();
            foreach (var table in tables)
            {
                comboBoxPairingTable.Items.Add(table);
            }

            // The grid is rebuilt before the table combo is set below, because selecting a table
            // makes ComboBoxPairingTable_SelectedIndexChanged search the grid rows for it. In the
            // other order, it would search the previous round's rows.
            CompilePairings(tournament, selectedRound, onlyPending, null);

            // Choosing index 0 raises the table handler, which selects the matching row and loads
            // its results. With no matching table, the results group is hidden and disabled, since
            // no pairing can be edited.
            if (tables.Count() > 0)
            {
                comboBoxPairingTable.Enabled = true;
                comboBoxPairingTable.SelectedIndex = 0;
            }
            else
            {
                comboBoxPairingTable.SelectedIndex = -1;
                comboBoxPairingTable.Enabled = false;
                groupBoxPairingMatchResults.Visible = false;
                groupBoxPairingMatchResults.Enabled = false;
            }
        }

        private void ComboBoxPairingTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rows are scanned in order, and cell 0 is unboxed as the table number. The first row
            // equal to the chosen table is selected, the results group is shown, and
            // CompilePairingsResults loads that round and table. If no row matches, the group
            // keeps its current state.
            if (comboBoxPairingTable.SelectedIndex != -1)
            {
                var rows = dataGridViewPairings.Rows;
                //Search for the correct match
                for (var i = 0; i < rows.Count; i++)
                {
                    if ((int) rows[i].Cells[0].Value == (int) comboBoxPairingTable.SelectedItem)
                    {
                        // Selecting the row raises DataGridViewPairings_SelectionChanged, which
                        // finds the same table already chosen and stops there, so the two handlers
                        // do not call each other in a loop.
                        rows[i].Selected = true;
                        groupBoxPairingMatchResults.Visible = true;
                        groupBoxPairingMatchResults.Enabled = true;
                        CompilePairingsResults(GetCurrentTournament(), (int) comboBoxPairingRound.SelectedItem,
                            (int) comboBoxPairingTable.SelectedItem);
                        break;
                    }
                }
            }
            else
            {
                groupBoxPairingMatchResults.Visible = false;
                groupBoxPairingMatchResults.Enabled = false;
            }
        }

        private void CheckBoxPendingMatchesOnly_CheckedChanged(object sender, EventArgs e)
        {
            var tournament = GetCurrentTournament();
            // The order here matches the round handler: the grid is rebuilt first, then the table
            // list, so selecting a table finds the refreshed rows.
            CompilePairings(tournament, (int) comboBoxPairingRound.SelectedItem, checkBoxPendingMatchesOnly.Checked, null);

            var selectedRound = (int) comboBoxPairingRound.SelectedItem;
            var onlyPending = checkBoxPendingMatchesOnly.Checked;

            comboBoxPairingTable.Items.Clear();
            // Repeats the round handler's filter word for word, so keep both copies identical so
            // that both handlers offer the same tables. Ticking the box, for example, removes any
            // pairing whose Result is not None, such as one already at Player1Win.
            var tables = tournament.Rounds.FirstOrDefault(x => x.RoundNo == selectedRound)
                .Pairings.Where(x => (!onlyPending || (onlyPending && x.Result == PairingResult.None)) && (string.IsNullOrWhiteSpace(textBoxPairingsSearchPlayer.Text) || (!string.IsNullOrWhiteSpace(textBoxPairingsSearchPlayer.Text) && ((tournament.PlayerMethod == PlayerMethod.Individual && ((tournament.Players.Cast<Player>().First(y => y.ID == x.P1).GetName().ToLower().Contains(textBoxPairingsSearchPlayer.Text.ToLower()) || (x.P2 != "0" && tournament.Players.Cast<Player>().First(y => y.ID == x.P2).GetName().ToLower().Contains(textBoxPairingsSearchPlayer.Text.ToLower())))))|| ((tournament.PlayerMethod != PlayerMethod.Individual && (tournament.Players.Cast<Team>().First(y => y.ID == x.P1).TeamName.ToLower().Contains(textBoxPairingsSearchPlayer.Text.ToLower()) || (x.P2 != "0" && tournament.Players.Cast<Team>().First(y => y.ID == x.P2).TeamName.ToLower().Contains(textBoxPairingsSearchPlayer.Text.ToLower())))))))))
                .Select(x => x.TableNumber).ToArray();
            foreach (var table in tables)
            {
                comboBoxPairingTable.Items.Add(table);
            }

            if (tables.Count() > 0)
            {
                comboBoxPairingTable.Enabled = true;
                comboBoxPairingTable.SelectedIndex = 0;
            }
            else
            {
                comboBoxPairingTable.SelectedIndex = -1;
                comboBoxPairingTable.Enabled = false;
                groupBoxPairingMatchResults.Visible = false;
                groupBoxPairingMatchResults.Enabled = false;
            }
        }

        private void DataGridViewPairings_SelectionChanged(object sender, EventArgs e)
        {
            //Select the matching table number value if different
            if (dataGridViewPairings.SelectedRows.Count > 0)
            {
                // Cell 0 holds the table number as a boxed int. The comparison below also unboxes
                // the combo's SelectedItem, so the combo must have a selection whenever the grid
                // does.
                var table = (int) dataGridViewPairings.SelectedRows[0].Cells[0].Value;
                if ((int) comboBoxPairingTable.SelectedItem != table)
                {
                    // Assigning only when the value differs stops the combo and grid handlers from
                    // re-triggering each other. A change here raises
                    // ComboBoxPairingTable_SelectedIndexChanged, which loads that table's results.
                    comboBoxPairingTable.SelectedItem = table;
                }
            }
        }

        private void RadioButtonPairingP1Win_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both for the radio being cleared and for the one being checked.
            // The Checked guard makes RegisterResult run once per choice, for the newly chosen
            // result only.
            if (radioButtonPairingP1Win.Checked)
            {
                RegisterResult(PairingResult.Player1Win);
            }
        }

        private void RadioButtonPairingP2Win_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonPairingP2Win.Checked)
            {
                RegisterResult(PairingResult.Player2Win);
            }
        }

        private void RadioButtonPairingDoubleLoss_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonPairingDoubleLoss.Checked)
            {
                RegisterResult(PairingResult.DoubleLoss);
            }
        }

        private void RadioButtonPairingPending_CheckedChanged(object sender, EventArgs e)
        {
            // Choosing pending registers PairingResult.None, the value the pending-only filter
            // keeps.
            if (radioButtonPairingPending.Checked)
            {
                RegisterResult(PairingResult.None);
            }
        }

        /// <summary>
        /// Unchecking re-enrols the player by ID alone. The player must still be in Players after
        /// the drop, because player is dereferenced without a null check.
        /// </summary>
        private void CheckBoxPlayer1Drops_CheckedChanged(object sender, EventArgs e)
        {
            var currentTournament = GetCurrentTournament();
            // The pairing is found from the round and table combos. Both must hold a selection,
            // the round must exist in Rounds, and the table must match a pairing, or the chain
            // throws before any drop.
            var pairing = currentTournament.Rounds.FirstOrDefault(x => x.RoundNo == (int) comboBoxPairingRound.SelectedItem)
                .Pairings.FirstOrDefault(x => x.TableNumber == (int) comboBoxPairingTable.SelectedItem);

            if (checkBoxPlayer1Drops.Checked)
            {
                //Drop the player
                DropPlayer(pairing.P1, false);
            }
            else
            {
                //Retrieve the player
                var player = currentTournament.Players.FirstOrDefault(x => x.ID == pairing.P1);

                //Re enroll the player
                EnrollPlayer(new EnrollmentInfo()
                {
                    ID = player.ID
                }, false);
            }
        }

        private void CheckBoxPlayer2Drops_CheckedChanged(object sender, EventArgs e)
        {
            var currentTournament = GetCurrentTournament();
            // Mirrors the player 1 handler for the P2 side. Checking drops P2 with false as the
            // second argument, and unchecking re-enrols it through an EnrollmentInfo holding only
            // the ID, so the entry must still be in Players.
            var pairing = currentTournament.Rounds.FirstOrDefault(x => x.RoundNo == (int) comboBoxPairingRound.SelectedItem)
                .Pairings.FirstOrDefault(x => x.TableNumber == (int) comboBoxPairingTable.SelectedItem);

            if (checkBoxPlayer2Drops.Checked)
            {
                //Drop the player
                DropPlayer(pairing.P2, false);
            }
            else
            {
                //Retrieve the player
                var player = currentTournament.Players.FirstOrDefault(x => x.ID == pairing.P2);

                //Re enroll the player
                EnrollPlayer(new EnrollmentInfo()
                {
                    ID = player.ID
                }, false);
            }
        }

        private void ButtonPairingsNextTurn_Click(object sender, EventArgs e)
        {
            PairNextRound();
        }

        private void ButtonStartPauseTimer_Click(object sender, EventArgs e)
        {
            var currentTournament = GetCurrentTournament();
            //Stopwatch manipulations
            if (currentTournament.Stopwatch != null)
            {
                // Stop pauses without clearing Elapsed, and Start resumes adding to it, so one
                // button toggles between pause and resume.
                if (currentTournament.Stopwatch.IsRunning)
                {
                    //Pause the stopwatch
                    currentTournament.Stopwatch.Stop();
                }
                else
                {
                    //Go on with the stopwatch
                    currentTournament.Stopwatch.Start();
                }
            }
            else
            {
                // The stopwatch is created lazily on the tournament object itself, so the first
                // click starts timing and each tournament keeps its own elapsed time.
                currentTournament.Stopwatch = new Stopwatch();
                currentTournament.Stopwatch.Start();
            }
        }

        private void ButtonResetTimer_Click(object sender, EventArgs e)
        {
            var currentTournament = GetCurrentTournament();
            //Stopwatch manipulations
            if (currentTournament.Stopwatch != null)
            {
                // Restart zeroes Elapsed and leaves the stopwatch running, so a reset from a
                // paused state also resumes timing.
                currentTournament.Stopwatch.Restart();
            }
            else
            {
                // With no stopwatch yet, reset creates one and starts it, the same outcome as
                // Restart.
                currentTournament.Stopwatch = new Stopwatch();
                currentTournament.Stopwatch.Start();
            }
        }
    }
}
