/*
 * Drives the team-enrollment and pairings parts of the main window for the current tournament.
 * Team fields are filled from a stored team or cleared, a random team ID is produced once any
 * field has text, and the enroll and drop buttons follow field completeness. Pairing commands ask
 * the tournament to pair, recalculate, replace or cancel rounds, optionally send mobile
 * notifications in the background, and then switch panels. CompilePairings rebuilds the pairings
 * grid for one round, and the handler add/remove pair lets result controls be set from code
 * without firing their change events.
 */
using CalleDor.Engine;
using CalleDor.Engine.Extensions;
using CalleDor.Engine.Models;
using CalleDor.Engine.Resources;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CalleDor.Windows
{
    public partial class FormMain : Form
    {
        #region Team enrollment

        /// <summary>
        /// Runs three independent checks in order: assign an ID when the form has content, clear
        /// the ID when it has none, then set button state. Once generated, the ID is kept while any
        /// of the four fields still has text, so editing names does not churn it.
        /// </summary>
        private void TeamEnrollmentActivateButtons()
        {
            if (!string.IsNullOrWhiteSpace(textBoxTeamName.Text) ||
                                    !string.IsNullOrWhiteSpace(textBoxTeamP1ID.Text) ||
                                    !string.IsNullOrWhiteSpace(textBoxTeamP2ID.Text) ||
                                    !string.IsNullOrWhiteSpace(textBoxTeamP3ID.Text))
            {
                if (string.IsNullOrEmpty(textBoxTeamID.Text))
                {
                    // Draws a new 10-digit numeric string and redraws while any global player
                    // already has that PlayerID, so the loop ends only on an unused value.
                    var randomId = Rng.GetRandomNumericString(10);

                    while (PelneLinEngine.GlobalPlayers.FirstOrDefault(x => x.PlayerID == randomId) != null)
                    {
                        randomId = Rng.GetRandomNumericString(10);
                    }

                    // Auto generate player key if still not generated
                    textBoxTeamID.Text = randomId;
                }
            }

            // Clears the ID only when all four inputs are blank, so that emptying the form fully
            // lets a fresh ID be drawn next time.
            if (string.IsNullOrWhiteSpace(textBoxTeamName.Text) &&
                    string.IsNullOrWhiteSpace(textBoxTeamP1ID.Text) &&
                    string.IsNullOrWhiteSpace(textBoxTeamP2ID.Text) &&
                    string.IsNullOrWhiteSpace(textBoxTeamP3ID.Text))
            {
                textBoxTeamID.Text = string.Empty;
            }

            // Check form activation state if the team name and the player id is valid
            if (string.IsNullOrWhiteSpace(textBoxTeamName.Text) ||
                    string.IsNullOrWhiteSpace(textBoxTeamP1ID.Text) ||
                    string.IsNullOrWhiteSpace(textBoxTeamP2ID.Text) ||
                    (string.IsNullOrWhiteSpace(textBoxTeamP3ID.Text) && panelTeamPlayer3.Visible))
            {
                // Both buttons need the name and first two member IDs; the third member ID is
                // required only while its panel is visible, so two-player teams can enroll with it
                // empty.
                buttonTeamEnroll.Enabled = false;
                buttonTeamDrop.Enabled = false;
            }
            else
            {
                buttonTeamEnroll.Enabled = true;
                buttonTeamDrop.Enabled = true;
            }
        }

        /// <summary>
        /// Fills the team fields from the tournament's stored team with the given ID and locks
        /// fields that must not change; ResetTeamInformation undoes the locks.
        /// </summary>
        private void LoadTeamInformation(string teamID)
        {
            Logger.Write(LogType.Message, "Main", "Loading team " + teamID + " informations");

            var t = GetCurrentTournament();

            // The team name stays read-only while an existing team is shown; ResetTeamInformation
            // re-enables it.
            textBoxTeamName.Enabled = false;

            // Once any round exists, members can no longer be swapped, so the add-member buttons
            // are disabled.
            if (t.Rounds.Count > 0)
            {
                buttonAddTeamP1.Enabled = false;
                buttonAddTeamP2.Enabled = false;
                buttonAddTeamP3.Enabled = false;
            }

            var team = (Team)t.Players.FirstOrDefault(x => x.ID == teamID);

            if (t.PlayerMethod == PlayerMethod.ThreePlayersTeam || t.PlayerMethod == PlayerMethod.TwoPlayersTeam)
            {
                // Members are read by index, so the team must hold at least two members, or three
                // for ThreePlayersTeam.
                textBoxTeamP1ID.Text = team.TeamMembers[0].ID;
                textBoxTeamP1Lname.Text = team.TeamMembers[0].PlayerLastName;
                textBoxTeamP1FName.Text = team.TeamMembers[0].PlayerName;
                textBoxTeamP2ID.Text = team.TeamMembers[1].ID;
                textBoxTeamP2LName.Text = team.TeamMembers[1].PlayerLastName;
                textBoxTeamP2FName.Text = team.TeamMembers[1].PlayerName;
            }

            if (t.PlayerMethod == PlayerMethod.ThreePlayersTeam)
            {
                textBoxTeamP3ID.Text = team.TeamMembers[2].ID;
                textBoxTeamP3LName.Text = team.TeamMembers[2].PlayerLastName;
                textBoxTeamP3FName.Text = team.TeamMembers[2].PlayerName;
            }
            else
            {
                // For any method other than ThreePlayersTeam, the third member fields are emptied
                // so values left from a previously shown team do not remain.
                textBoxTeamP3ID.Text = null;
                textBoxTeamP3LName.Text = null;
                textBoxTeamP3FName.Text = null;
            }

            textBoxTeamID.Text = team.ID;
            textBoxTeamName.Text = team.TeamName;
        }

        /// <summary>
        /// Returns the team form to a blank, fully editable state, re-enabling every control that
        /// LoadTeamInformation may have disabled.
        /// </summary>
        private void ResetTeamInformation()
        {
            textBoxTeamP1ID.Text = string.Empty;
            textBoxTeamP1Lname.Text = string.Empty;
            textBoxTeamP1FName.Text = string.Empty;
            textBoxTeamP2ID.Text = string.Empty;
            textBoxTeamP2LName.Text = string.Empty;
            textBoxTeamP2FName.Text = string.Empty;
            textBoxTeamP3ID.Text = string.Empty;
            textBoxTeamP3LName.Text = string.Empty;
            textBoxTeamP3FName.Text = string.Empty;
            textBoxTeamID.Text = string.Empty;
            textBoxTeamName.Text = string.Empty;
            buttonAddTeamP1.Enabled = true;
            buttonAddTeamP2.Enabled = true;
            buttonAddTeamP3.Enabled = true;
            textBoxTeamName.Enabled = true;
        }

        #endregion Team enrollment

        #region Pairing section

        /// <summary>
        /// Pair next round and switch UI on pairings
        /// </summary>
        private void PairNextRound()
        {
            var t = GetCurrentTournament();

            // PairNextRound reports whether a round was produced; on false the panel stays
            // unchanged and nothing is sent.
            if (t.PairNextRound(false))
            {
                if (t.AutoNotification)
                {
                    // Fire-and-forget: the task is not awaited and its result is discarded, so the
                    // panel switches at once and sending continues in the background for the
                    // newest round number.
                    Task.Run(async () => { return await TalraVik.SendPairingsNotificationsToMobile(t, t.GetMaxRound()); });
                }

                ShowPanel(PanelType.Pairings);
            }
        }

        /// <summary>
        /// Recalculate last round and switch UI on pairings
        /// </summary>
        private void RecalculateLastRound()
        {
            var t = GetCurrentTournament();

            // Same flow as PairNextRound, differing only in passing true to the tournament's
            // pairing call.
            if (t.PairNextRound(true))
            {
                if (t.AutoNotification)
                {
                    Task.Run(async () => { return await TalraVik.SendPairingsNotificationsToMobile(t, t.GetMaxRound()); });
                }

                ShowPanel(PanelType.Pairings);
            }
        }

        /// <summary>
        /// Send notifications to current event subscribers
        /// </summary>
        private void SendNotifications()
        {
            var t = GetCurrentTournament();

            if (t != null)
            {
                // Runs on a thread-pool thread, so each MessageBox is marshalled back to the UI
                // thread through Invoke before showing the outcome.
                Task.Run(async () =>
                {
                    if (await TalraVik.SendPairingsNotificationsToMobile(t, t.GetMaxRound()))
                    {
                        this.Invoke(new Action(() =>
                        {
                            MessageBox.Show(MyResources.NotificationsOk, MyResources.TITLE_INFORMATION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }));
                    }
                    else
                    {
                        this.Invoke(new Action(() =>
                        {
                            MessageBox.Show(MyResources.NotificationsFail, MyResources.TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }));
                    }
                });
            }
        }

        /// <summary>
        /// Provides a UI for manual pairings
        /// </summary>
        private void ManualPairings()
        {
            var t = GetCurrentTournament();

            // Asks for confirmation only when the newest round already has at least one pairing
            // with a result other than None; declining leaves everything as it was.
            if (t.Rounds.OrderByDescending(x => x.RoundNo).FirstOrDefault().Pairings.Count(x => x.Result != PairingResult.None) > 0 &&
                MessageBox.Show(MyResources.ManualPairingsWithResults, MyResources.TITLE_INFORMATION, MessageBoxButtons.YesNo, MessageBoxIcon.Information) != DialogResult.Yes)
            {
                return;
            }

            using (var form = new FormManualPairings(t.EventID))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // On dialog OK the last round is cancelled with false, and the manual pairings
                    // become a new round only if that cancel succeeded; the pairings panel is
                    // shown either way.
                    if (t.CancelLastRound(false))
                    {
                        t.CreateRoundWithPairings(form.Pairings);
                    }

                    ShowPanel(PanelType.Pairings);
                }
            }
        }

        private void CancelRound()
        {
            var t = GetCurrentTournament();

            // After a successful cancel, the pairings panel is shown while rounds remain; when the
            // last round is gone the view falls back to the players panel.
            if (t.CancelLastRound(true))
            {
                if (t.Rounds.Count > 0)
                {
                    ShowPanel(PanelType.Pairings);
                }
                else
                {
                    ShowPanel(PanelType.Players);
                }
            }
        }

        /// <summary>
        /// Rebuilds the grid from the round numbered roundNumber, showing one row per pairing that
        /// passes the filters, then sorts by table number.
        /// </summary>
        private void CompilePairings(Tournament t, int roundNumber, bool hideCompletedMatches = false, string filter = null)
        {
            Logger.Write(LogType.Message, "Main", "Compiling pairings table on UI for tournament " + t.TournamentName + " on round " + roundNumber);

            // The selection handler is detached while rows are cleared, added and deselected so
            // those changes do not reach it; it is reattached at the end.
            dataGridViewPairings.SelectionChanged -= DataGridViewPairings_SelectionChanged;
            dataGridViewPairings.Rows.Clear();
            // Keeping the new-row placeholder enabled guarantees Rows[0] exists after Clear, which
            // is cloned below as the template for each added row.
            dataGridViewPairings.AllowUserToAddRows = true;

            // With hideCompletedMatches, only pairings whose Result is None are kept. A non-blank
            // search box keeps a pairing when either side's first-name-first player name, or team
            // name, contains the text ignoring case; a P2 of "0" marks a bye and is skipped in
            // that match.
            foreach (var p in t.Rounds.FirstOrDefault(x => x.RoundNo == roundNumber).Pairings.Where(x => ((!hideCompletedMatches || (hideCompletedMatches && x.Result == PairingResult.None)) &&
                (string.IsNullOrWhiteSpace(textBoxPairingsSearchPlayer.Text) ||
                   (!string.IsNullOrWhiteSpace(textBoxPairingsSearchPlayer.Text) && ((t.PlayerMethod == PlayerMethod.Individual &&
                                                                                     ((t.Players.Cast<Player>().First(y => y.ID == x.P1).GetName(NameOrderOptions.FirstName_First).ToLower().Contains(textBoxPairingsSearchPlayer.Text.ToLower()) ||
                                                                                      (x.P2 != "0" && t.Players.Cast<Player>().First(y => y.ID == x.P2).GetName(NameOrderOptions.FirstName_First).ToLower().Contains(textBoxPairingsSearchPlayer.Text.ToLower()))))) ||
                                                                                    (t.PlayerMethod != PlayerMethod.Individual &&
                                                                                     ((t.Players.Cast<Team>().First(y => y.ID == x.P1).TeamName.ToLower().Contains(textBoxPairingsSearchPlayer.Text.ToLower()) ||
                                                                                      (x.P2 != "0" && t.Players.Cast<Team>().First(y => y.ID == x.P2).TeamName.ToLower().Contains(textBoxPairingsSearchPlayer.Text.ToLower())))))))))))
            {
                var row = (DataGridViewRow)dataGridViewPairings.Rows[0].Clone();
                // Points shown are the Win value from the previous round's tiebreaks; in round 1
                // no previous round exists, so the null chain falls back to 0.
                var prevRound = t.Rounds.FirstOrDefault(x => x.RoundNo == roundNumber - 1);

                // Check method for current pairing
                if (t.PlayerMethod == PlayerMethod.Individual)
                {
                    var p1 = (Player)t.Players.FirstOrDefault(x => x.ID == p.P1);
                    // A P2 of "0" is a bye, displayed as ***BYE*** instead of a second player.
                    var p2 = p.P2 == "0" ? null : (Player)t.Players.FirstOrDefault(x => x.ID == p.P2);

                    // Set player names
                    row.Cells[1].Value = p1.GetName(NameOrderOptions.LastName_First) + " - " + string.Format(MyResources.POINTS, prevRound?.Tiebreak.FirstOrDefault(x => x.ID == p1.ID).Win ?? 0);
                    row.Cells[2].Value = string.Empty;
                    row.Cells[3].Value = p2 != null ? p2.GetName(NameOrderOptions.LastName_First) + " - " + string.Format(MyResources.POINTS, prevRound?.Tiebreak.FirstOrDefault(x => x.ID == p2.ID).Win ?? 0) : "***BYE***";
                    row.Cells[4].Value = string.Empty;

                    // Enable / Disable columns
                    dataGridViewPairings.Columns[1].Visible = true;
                    // Individual rows use columns 1 and 3 and team rows use 2 and 4, so visibility
                    // is switched to match the tournament's method.
                    dataGridViewPairings.Columns[2].Visible = false;
                    dataGridViewPairings.Columns[3].Visible = true;
                    dataGridViewPairings.Columns[4].Visible = false;
                }
                else
                {
                    var t1 = (Team)t.Players.FirstOrDefault(x => x.ID == p.P1);
                    var t2 = p.P2 == "0" ? null : (Team)t.Players.FirstOrDefault(x => x.ID == p.P2);

                    row.Cells[1].Value = string.Empty;
                    row.Cells[2].Value = t1.TeamName + " (";

                    // Members are listed in TeamPosition order, each followed by ", ".
                    foreach (var n in t1.TeamMembers.OrderBy(x => x.TeamPosition))
                    {
                        row.Cells[2].Value += n.GetName(NameOrderOptions.FirstName_First) + ", ";
                    }

                    // Removes the trailing ", " left by the loop. For team Red with members Ann
                    // and Bo: "Red (Ann, Bo, " becomes "Red (Ann, Bo", then ") - " and the points
                    // are appended.
                    row.Cells[2].Value = (row.Cells[2].Value as string).Substring(0, (row.Cells[2].Value as string).Length - 2);
                    row.Cells[2].Value += ") - " + string.Format(MyResources.POINTS, prevRound?.Tiebreak.FirstOrDefault(x => x.ID == t1.ID).Win ?? 0);

                    row.Cells[3].Value = string.Empty;

                    if (t2 != null)
                    {
                        row.Cells[4].Value = t2.TeamName + " (";

                        foreach (var n in t2.TeamMembers.OrderBy(x => x.TeamPosition))
                        {
                            row.Cells[4].Value += n.GetName(NameOrderOptions.FirstName_First) + ", ";
                        }

                        row.Cells[4].Value = (row.Cells[4].Value as string).Substring(0, (row.Cells[4].Value as string).Length - 2);
                        row.Cells[4].Value += ") - " + string.Format(MyResources.POINTS, prevRound?.Tiebreak.FirstOrDefault(x => x.ID == t2.ID).Win ?? 0);
                    }
                    else
                    {
                        row.Cells[4].Value = "***BYE***";
                    }

                    // Enable / Disable columns
                    dataGridViewPairings.Columns[1].Visible = false;
                    dataGridViewPairings.Columns[2].Visible = true;
                    dataGridViewPairings.Columns[3].Visible = false;
                    dataGridViewPairings.Columns[4].Visible = true;
                }

                row.Cells[0].Value = p.TableNumber;
                // The result column shows the display name mapped from the pairing's result enum
                // value.
                row.Cells[5].Value = EnumDictionary.PairingResultNames[p.Result];

                // Add row
                dataGridViewPairings.Rows.Add(row);
            }

            // No more adding rows
            dataGridViewPairings.AllowUserToAddRows = false;
            // Clearing the selection and current cell before sorting means no row starts selected
            // when the handler is reattached.
            dataGridViewPairings.ClearSelection();
            dataGridViewPairings.CurrentCell = null;
            dataGridViewPairings.Sort(dataGridViewPairings.Columns[0], System.ComponentModel.ListSortDirection.Ascending);
            dataGridViewPairings.SelectionChanged += DataGridViewPairings_SelectionChanged;

            // Logs the rows shown against the round's total pairings, which differ when filters
            // hide some; the placeholder row is already disabled, so it is not counted.
            Logger.Write(LogType.Message, "Main", "Displaying " + dataGridViewPairings.Rows.Count + " pairings of " + t.Rounds.FirstOrDefault(x => x.RoundNo == roundNumber).Pairings.Count);
        }

        /// <summary>
        /// Detaches every result and drop handler so the controls can be set from code without
        /// writing results back; pair each call with AddResultHandlers.
        /// </summary>
        private void RemoveResultHandlers()
        {
            radioButtonPairingP1Win.CheckedChanged -= RadioButtonPairingP1Win_CheckedChanged;
            radioButtonPairingP2Win.CheckedChanged -= RadioButtonPairingP2Win_CheckedChanged;
            radioButtonPairingDoubleLoss.CheckedChanged -= RadioButtonPairingDoubleLoss_CheckedChanged;
            radioButtonPairingPending.CheckedChanged -= RadioButtonPairingPending_CheckedChanged;
            checkBoxPlayer1Drops.CheckedChanged -= CheckBoxPlayer1Drops_CheckedChanged;
            checkBoxPlayer2Drops.CheckedChanged -= CheckBoxPlayer2Drops_CheckedChanged;
        }

        /// <summary>
        /// Reattaches the handlers; calling this without a preceding RemoveResultHandlers
        /// subscribes them twice, and each change would then run its handler twice.
        /// </summary>
        private void AddResultHandlers()
        {
            radioButtonPairingP1Win.CheckedChanged += RadioButtonPairingP1Win_CheckedChanged;
            radioButtonPairingP2Win.CheckedChanged += RadioButtonPairingP2Win_CheckedChanged;
            radioButtonPairingDoubleLoss.CheckedChanged += RadioButtonPairingDoubleLoss_CheckedChanged;
            radioButtonPairingPending.CheckedChanged += RadioButtonPairingPending_CheckedChanged;
            checkBoxPlayer1Drops.CheckedChanged += CheckBoxPlayer1Drops_CheckedChanged;
            checkBoxPlayer2Drops.CheckedChanged += CheckBoxPlayer2Drops_CheckedChanged;
        }

        #endregion Pairing section
    }
}
