/*
 * Handles the tournament tab's pairings search, standings filters and ranked fights panel, and
 * recomputes which menu items, toolbar buttons and status labels are usable. Typing in the
 * pairings search re-renders the round's pairings through CompilePairings and rebuilds the table
 * selector with the same filter, so the two stay consistent. Standings controls all route into
 * CompileStandings and ApplyStandingsFilters. Ranked fight events go through UpdateRankedFights,
 * RegisterRankedResult and CancelRankedFight, with the grid selection driving the result editor.
 * UpdateUI derives the menu state from the current tournament first and then copies it onto the
 * toolbar buttons, so that order must be kept.
 */
using CalleDor.Engine;
using CalleDor.Engine.Models;
using CalleDor.Engine.Resources;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalleDor.Windows
{
    public partial class FormMain : Form
    {
        #region Events - Tournament Tab

        /// <summary>
        /// Runs on every keystroke: it redraws the pairing list, then rebuilds the table selector
        /// from the pairings that pass the same round, pending-only and search filters.
        /// </summary>
        private void TextBoxPairingsSearchPlayer_TextChanged(object sender, EventArgs e)
        {
            Tournament currentTournament = GetCurrentTournament();

            #region Print pairings for selected round

            // Unboxing SelectedItem to int requires a round to be selected; with no selection the
            // cast throws before anything is drawn.
            CompilePairings(currentTournament, (int)comboBoxPairingRound.SelectedItem, checkBoxPendingMatchesOnly.Checked, textBoxPairingsSearchPlayer.Text);

            #endregion

            #region Check if it is necessary to update pairing tables combo box items and selected index

            // These are read again so the table query below filters on exactly the values just
            // passed to CompilePairings.
            int selectedRound = (int)comboBoxPairingRound.SelectedItem;
            bool onlyPending = checkBoxPendingMatchesOnly.Checked;

            // Emptied first so tables from the previous search never linger next to the new
            // matches.
            comboBoxPairingTable.Items.Clear();

            // Precondition: the selected round number exists in Rounds, since FirstOrDefault's
            // result is dereferenced directly. The filter uses the same round, pending flag and
            // search text passed to CompilePairings. An empty or whitespace search matches every
            // pairing. Otherwise it matches when either side's name contains the text, ignoring
            // case. Individual tournaments hold Player entries and others hold Team entries; First
            // requires P1, and P2 unless it is a bye's "0", to be present in Players.
            var roundTables = currentTournament.Rounds
                    .FirstOrDefault(x => x.RoundNo == selectedRound).Pairings
                        .Where(x => (!onlyPending || (onlyPending && x.Result == PairingResult.None)) && (string.IsNullOrWhiteSpace(textBoxPairingsSearchPlayer.Text) || (!string.IsNullOrWhiteSpace(textBoxPairingsSearchPlayer.Text) && ((currentTournament.PlayerMethod == PlayerMethod.Individual &&
                                (currentTournament.Players.Cast<Player>().First(y => y.ID == x.P1).GetName().ToLower().Contains(textBoxPairingsSearchPlayer.Text.ToLower()) ||
                                 (x.P2 != "0" && currentTournament.Players.Cast<Player>().First(y => y.ID == x.P2).GetName().ToLower().Contains(textBoxPairingsSearchPlayer.Text.ToLower())))) ||
                               (currentTournament.PlayerMethod != PlayerMethod.Individual &&
                                (currentTournament.Players.Cast<Team>().First(y => y.ID == x.P1).TeamName.ToLower().Contains(textBoxPairingsSearchPlayer.Text.ToLower()) ||
                                 (x.P2 != "0" && currentTournament.Players.Cast<Team>().First(y => y.ID == x.P2).TeamName.ToLower().Contains(textBoxPairingsSearchPlayer.Text.ToLower()))))))))
                    .Select(x => x.TableNumber).ToArray();
            // Table numbers are added in the order the round's Pairings list holds them.
            foreach (var table in roundTables)
            {
                comboBoxPairingTable.Items.Add(table);
            }

            // With at least one match, the first table is preselected. With none, the selector is
            // emptied and disabled, and the match-results group is hidden so no result editor
            // stays open without a listed table.
            if (roundTables.Count() > 0)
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

            #endregion
        }

        /// <summary>
        /// Also fires when the panel is hidden; focus moves only when it becomes visible, so typing
        /// filters the standings at once.
        /// </summary>
        private void PanelStandings_VisibleChanged(object sender, EventArgs e)
        {
            if (panelStandings.Visible)
                textBoxStandingsSearchPlayer.Focus();
        }

        /// <summary>
        /// The dropped-players checkbox and the search box both reapply the same filter routine, so
        /// each one's effect combines with the other's current value.
        /// </summary>
        private void CheckBoxStandingsDroppedPlayers_CheckedChanged(object sender, EventArgs e)
        {
            ApplyStandingsFilters();
        }

        private void TextBoxStandingsSearchPlayer_TextChanged(object sender, EventArgs e)
        {
            ApplyStandingsFilters();
        }

        /// <summary>
        /// Clearing the search first means the new round starts unfiltered. If the box held text,
        /// this assignment raises TextChanged, which filters the old standings once;
        /// CompileStandings then rebuilds for the chosen round and the filter is applied again on
        /// the new data.
        /// </summary>
        private void ComboBoxStandingsRound_SelectedIndexChanged(object sender, EventArgs e)
        {
            textBoxStandingsSearchPlayer.Text = string.Empty;
            CompileStandings((int)comboBoxStandingsRound.SelectedItem);
            ApplyStandingsFilters();
        }

        #endregion

        #region Events - Ranked Fights Tab

        /// <summary>
        /// Fires on both show and hide; only showing the panel does anything. Online, the first
        /// grid row is selected before the sync is awaited, so the result editor shows that row
        /// straight away. Offline, the user gets an error, is sent back to the first tab, and the
        /// ranked fights tab is removed if present.
        /// </summary>
        private async void PanelRankedFights_VisibleChanged(object sender, EventArgs e)
        {
            if (panelRankedFights.Visible)
            {
                if (!TalraVik.UseOffline)
                {
                    dataGridViewCurrentRankedFights.Focus();
                    if (dataGridViewCurrentRankedFights.Rows.Count > 0)
                        dataGridViewCurrentRankedFights.Rows[0].Selected = true;

                    await UpdateRankedFights(true);
                }
                else
                {
                    MessageBox.Show(MyResources.Offline_Function, MyResources.TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The view switches to the first tab before the removal, so the tab being
                    // removed is not the selected one.
                    tabControlTournamentTabs.SelectTab(0);
                    if (tabControlTournamentTabs.TabPages.ContainsKey(RANKED_FIGHTS_ID))
                        tabControlTournamentTabs.TabPages.RemoveByKey(RANKED_FIGHTS_ID);
                }
            }
        }

        /// <summary>
        /// The list is refreshed only when the creation dialog returns OK, and with false, unlike
        /// the panel display and the sync button, which pass true.
        /// </summary>
        private async void ButtonCreateNewRankedFight_Click(object sender, EventArgs e)
        {
            using (FormNewRankedFight frm = new FormNewRankedFight())
            {
                if (frm.ShowDialog() == DialogResult.OK)
                    await UpdateRankedFights(false);
            }
        }

        /// <summary>
        /// Forces a refresh with the same argument the panel uses when it is shown.
        /// </summary>
        private async void ButtonSyncRankedFights_Click(object sender, EventArgs e)
        {
            await UpdateRankedFights(true);
        }

        /// <summary>
        /// The history dialog is modal and is disposed when it closes.
        /// </summary>
        private void ButtonRankedFightsHistory_Click(object sender, EventArgs e)
        {
            using (FormRankedFightsHistory frm = new FormRankedFightsHistory())
                frm.ShowDialog();
        }

        /// <summary>
        /// Loads the selected fight into the result editor, or hides the editor and the cancel
        /// button when nothing usable is selected. Column 0 of each row must hold the fight Id and
        /// be non-null, since ToString is called on it. A missing fight list (RankedFights null) or
        /// an unknown Id both fall through to the hidden state.
        /// </summary>
        private void DataGridViewCurrentRankedFights_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGridViewCurrentRankedFights.SelectedRows.Count > 0 && !dataGridViewCurrentRankedFights.SelectedRows[0].IsNewRow)
            {
                string versusId = dataGridViewCurrentRankedFights.SelectedRows[0].Cells[0].Value.ToString();
                RankedPlay thisRankedFight = PelneLinEngine.RankedFights?.FirstOrDefault(x => x.Id == versusId);

                if (thisRankedFight != null)
                {
                    #region Results

                    groupBoxRankedFightResult.Visible = true;
                    groupBoxRankedFightResult.Enabled = true;

                    buttonCancelRankedFight.Visible = true;
                    buttonCancelRankedFight.Enabled = true;

                    // The winner handlers are detached while the stored result is loaded, so
                    // setting Checked here does not call RegisterRankedResult for a result that is
                    // already saved. They are attached again below, and the detach and reattach
                    // must stay paired.
                    radioButtonRankedFightWinPlayer1.CheckedChanged -= RadioButtonRankedFightWinPlayer1_CheckedChanged;
                    radioButtonRankedFightWinPlayer2.CheckedChanged -= RadioButtonRankedFightWinPlayer2_CheckedChanged;

                    // Both labels use last-name-first display names.
                    radioButtonRankedFightWinPlayer1.Text = string.Format(MyResources.P1_WIN, thisRankedFight.Player1.GetName(NameOrderOptions.LastName_First));
                    radioButtonRankedFightWinPlayer1.Checked = thisRankedFight.Result == PairingResult.Player1Win;
                    radioButtonRankedFightWinPlayer1.Enabled = true;

                    radioButtonRankedFightWinPlayer2.Text = string.Format(MyResources.P2_WIN, thisRankedFight.Player2.GetName(NameOrderOptions.LastName_First));
                    radioButtonRankedFightWinPlayer2.Checked = thisRankedFight.Result == PairingResult.Player2Win;
                    radioButtonRankedFightWinPlayer2.Enabled = true;

                    // Pending reflects a fight with no result but is disabled, so the user can
                    // only choose a winner; Pending can be set only from the stored result.
                    radioButtonRankedFightPending.Checked = thisRankedFight.Result == PairingResult.None;
                    radioButtonRankedFightPending.Enabled = false;

                    radioButtonRankedFightWinPlayer1.CheckedChanged += RadioButtonRankedFightWinPlayer1_CheckedChanged;
                    radioButtonRankedFightWinPlayer2.CheckedChanged += RadioButtonRankedFightWinPlayer2_CheckedChanged;

                    #endregion
                }
                else
                {
                    groupBoxRankedFightResult.Visible = false;
                    groupBoxRankedFightResult.Enabled = false;

                    buttonCancelRankedFight.Visible = false;
                    buttonCancelRankedFight.Enabled = false;
                }
            }
            else
            {
                groupBoxRankedFightResult.Visible = false;
                groupBoxRankedFightResult.Enabled = false;

                buttonCancelRankedFight.Visible = false;
                buttonCancelRankedFight.Enabled = false;
            }
        }

        /// <summary>
        /// Runs when the button is checked and when it is cleared, but only the checked state
        /// registers a result. If the two winner buttons share a group, switching from player 1 to
        /// player 2 clears this one (ignored) and checks the other, so only Player2Win is sent.
        /// </summary>
        private async void RadioButtonRankedFightWinPlayer1_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonRankedFightWinPlayer1.Checked)
                await RegisterRankedResult(PairingResult.Player1Win);
        }

        private async void RadioButtonRankedFightWinPlayer2_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonRankedFightWinPlayer2.Checked)
                await RegisterRankedResult(PairingResult.Player2Win);
        }

        /// <summary>
        /// Awaited so the cancellation runs without blocking the UI thread.
        /// </summary>
        private async void ButtonCancelRankedFight_Click(object sender, EventArgs e)
        {
            await CancelRankedFight();
        }

        #endregion

        #region UI

        /// <summary>
        /// Recomputes the enabled and visible state of every tournament command, status label and
        /// timer control from the selected tab and, when a tournament tab is open, from that
        /// tournament's state.
        /// </summary>
        private void UpdateUI()
        {
            // The first tab and the ranked fights tab turn off every tournament command and hide
            // the status labels and timer; only the history item still depends on online mode.
            if (tabControlTournamentTabs.SelectedIndex == 0 || tabControlTournamentTabs.SelectedTab.Name == RANKED_FIGHTS_ID)
            {
                closeCurrentTournamentToolStripMenuItem.Enabled = false;
                viewTournamentRecapToolStripMenuItem.Enabled = false;
                editTournamentInformationsToolStripMenuItem.Enabled = false;
                startingTableToolStripMenuItem.Enabled = false;
                staffMembersToolStripMenuItem.Enabled = false;
                validateTournamentToolStripMenuItem.Enabled = false;
                sendNotificationsToolStripMenuItem.Enabled = false;
                shgalriNexOnWebsiteToolStripMenuItem.Enabled = false;
                tournamentsHistoryToolStripMenuItem.Enabled = !TalraVik.UseOffline;

                bachPrintToolStripMenuItem.Enabled = false;
                viewPlayersToolStripMenuItem.Enabled = false;
                viewPlayerMatchHistoryToolStripMenuItem.Enabled = false;
                printPlayersToolStripMenuItem.Enabled = false;
                exportPlayersToolStripMenuItem.Enabled = false;
                penaltiesToolStripMenuItem.Enabled = false;
                printPenaltiesToolStripMenuItem.Enabled = false;
                viewPairingsToolStripMenuItem.Enabled = false;
                viewBracketsToolStripMenuItem.Enabled = false;
                pairNextRoundToolStripMenuItem.Enabled = false;
                cutPlayoffsToolStripMenuItem.Enabled = false;
                manualPairingsToolStripMenuItem.Enabled = false;
                cancelRoundToolStripMenuItem.Enabled = false;
                rePairRoundToolStripMenuItem.Enabled = false;
                printPairingsByPlayersToolStripMenuItem.Enabled = false;
                printPairingsByTableToolStripMenuItem.Enabled = false;
                printMatchResultSlipsToolStripMenuItem.Enabled = false;
                exportPairingsToolStripMenuItem.Enabled = false;
                viewStandingsToolStripMenuItem.Enabled = false;
                printStandingsToolStripMenuItem.Enabled = false;
                exportStandingsToolStripMenuItem.Enabled = false;

                toolStripButtonCloseTournament.Enabled = false;
                toolStripButtonValidateTournament.Enabled = false;
                toolStripButtonViewDashBoard.Enabled = false;
                toolStripButtonViewPlayers.Enabled = false;
                toolStripButtonViewPairings.Enabled = false;
                toolStripButtonViewStandings.Enabled = false;
                toolStripButtonPairNextRound.Enabled = false;
                toolStripButtonRePairLastRound.Enabled = false;
                toolStripButtonManualPairings.Enabled = false;
                toolStripButtonStartPlayoffs.Enabled = false;
                toolStripButtonCancelLastRound.Enabled = false;
                toolStripButtonPrintAll.Enabled = false;
                toolStripButtonPrintPlayers.Enabled = false;
                toolStripButtonPrintPairings.Enabled = false;
                toolStripButtonPrintMResultSlips.Enabled = false;
                toolStripButtonPrintStandings.Enabled = false;

                toolStripStatusLabelTournamentMode.Visible = false;
                toolStripStatusLabelTournamentPlayerMode.Visible = false;
                toolStripStatusLabelTournamentPlayers.Visible = false;
                toolStripStatusLabelTournamentStatus.Visible = false;

                groupBoxTimer.Visible = false;
                toolStripStatusLabelTournamentTimer.Visible = false;
            }
            else if (tabControlTournamentTabs.SelectedTab.Name != RANKED_FIGHTS_ID)
            {
                // The visible panel is used to disable the "view" command for the panel already on
                // screen.
                Tournament thisTournament = GetCurrentTournament();
                PanelType visiblePanel = GetVisiblePanel();

                closeCurrentTournamentToolStripMenuItem.Enabled = true;
                viewTournamentRecapToolStripMenuItem.Enabled = visiblePanel != PanelType.Dashboard;
                editTournamentInformationsToolStripMenuItem.Enabled = true;
                startingTableToolStripMenuItem.Enabled = !thisTournament.Consolidated;
                staffMembersToolStripMenuItem.Enabled = !thisTournament.Consolidated;
                // Validation is offered only for an unconsolidated tournament whose EventID is not
                // already in ValidatingTournaments, so it cannot be started twice for the same
                // event.
                validateTournamentToolStripMenuItem.Enabled = thisTournament.Consolidated ? false : !ValidatingTournaments.Contains(thisTournament.EventID);
                // Uses the round whose number equals GetMaxRound. For example, with rounds 1 to 3
                // and round 3 not yet notified, the item is enabled. If that round is missing, the
                // pattern match fails and the item is disabled.
                sendNotificationsToolStripMenuItem.Enabled = thisTournament.Consolidated ? false : (thisTournament.Rounds.FirstOrDefault(x => x.RoundNo == thisTournament.GetMaxRound()) is Round r ? !r.NotificationSent : false);
                // The website item needs both a consolidated tournament and a ConsolidatedId
                // value.
                shgalriNexOnWebsiteToolStripMenuItem.Enabled = thisTournament.Consolidated && thisTournament.ConsolidatedId.HasValue;
                tournamentsHistoryToolStripMenuItem.Enabled = !TalraVik.UseOffline;

                bachPrintToolStripMenuItem.Enabled = true;
                viewPlayersToolStripMenuItem.Enabled = visiblePanel != PanelType.Players;
                viewPlayerMatchHistoryToolStripMenuItem.Enabled = true;
                printPlayersToolStripMenuItem.Enabled = thisTournament.Players.Count > 0;
                exportPlayersToolStripMenuItem.Enabled = thisTournament.Players.Count > 0;
                penaltiesToolStripMenuItem.Enabled = thisTournament.Rounds.Count > 0;
                // Totals the penalties across all players. For example, counts of 0, 2 and 1 give
                // 3, which enables printing; no penalties anywhere gives 0 and disables it.
                printPenaltiesToolStripMenuItem.Enabled = thisTournament.Players.Sum(x => x.Penalties.Count) > 0;
                viewPairingsToolStripMenuItem.Enabled = visiblePanel == PanelType.Pairings ? false : (thisTournament.Rounds.Count > 0);
                // Brackets need at least one round and a nonzero PlayoffRound.
                viewBracketsToolStripMenuItem.Enabled = thisTournament.Rounds.Count > 0 && thisTournament.PlayoffRound != 0;
                // These four items take their state straight from the tournament's own Can*
                // checks.
                pairNextRoundToolStripMenuItem.Enabled = thisTournament.CanMatchNextRound();
                cutPlayoffsToolStripMenuItem.Enabled = thisTournament.CanStartPlayoffs();
                manualPairingsToolStripMenuItem.Enabled = thisTournament.CanManualPairings();
                cancelRoundToolStripMenuItem.Enabled = thisTournament.CanCancelRounds();
                rePairRoundToolStripMenuItem.Enabled = thisTournament.Rounds.Count > 0 && !thisTournament.Consolidated;
                printPairingsByPlayersToolStripMenuItem.Enabled = thisTournament.Rounds.Count > 0;
                printPairingsByTableToolStripMenuItem.Enabled = thisTournament.Rounds.Count > 0;
                printMatchResultSlipsToolStripMenuItem.Enabled = thisTournament.Rounds.Count > 0;
                exportPairingsToolStripMenuItem.Enabled = thisTournament.Rounds.Count > 0;

                // Standings exist only once some round has tiebreak entries. The view item is also
                // off while the standings panel is shown; printing and exporting ignore the
                // visible panel.
                viewStandingsToolStripMenuItem.Enabled = visiblePanel == PanelType.Standings ? false : (thisTournament.Rounds.Where(x => x.Tiebreak.Count > 0).Count() > 0);
                printStandingsToolStripMenuItem.Enabled = thisTournament.Rounds.Where(x => x.Tiebreak.Count > 0).Count() > 0;
                exportStandingsToolStripMenuItem.Enabled = printStandingsToolStripMenuItem.Enabled;

                // Each toolbar button copies its menu item's state computed above, so the menu
                // assignments must come first. The pairings print button follows the by-players
                // item.
                toolStripButtonCloseTournament.Enabled = closeCurrentTournamentToolStripMenuItem.Enabled;
                toolStripButtonValidateTournament.Enabled = validateTournamentToolStripMenuItem.Enabled;
                toolStripButtonViewDashBoard.Enabled = viewTournamentRecapToolStripMenuItem.Enabled;
                toolStripButtonViewPlayers.Enabled = viewPlayersToolStripMenuItem.Enabled;
                toolStripButtonViewPairings.Enabled = viewPairingsToolStripMenuItem.Enabled;
                toolStripButtonViewStandings.Enabled = viewStandingsToolStripMenuItem.Enabled;
                toolStripButtonPairNextRound.Enabled = pairNextRoundToolStripMenuItem.Enabled;
                toolStripButtonRePairLastRound.Enabled = rePairRoundToolStripMenuItem.Enabled;
                toolStripButtonManualPairings.Enabled = manualPairingsToolStripMenuItem.Enabled;
                toolStripButtonStartPlayoffs.Enabled = cutPlayoffsToolStripMenuItem.Enabled;
                toolStripButtonCancelLastRound.Enabled = cancelRoundToolStripMenuItem.Enabled;
                toolStripButtonPrintAll.Enabled = bachPrintToolStripMenuItem.Enabled;
                toolStripButtonPrintPlayers.Enabled = printPlayersToolStripMenuItem.Enabled;
                toolStripButtonPrintPairings.Enabled = printPairingsByPlayersToolStripMenuItem.Enabled;
                toolStripButtonPrintMResultSlips.Enabled = printMatchResultSlipsToolStripMenuItem.Enabled;
                toolStripButtonPrintStandings.Enabled = printStandingsToolStripMenuItem.Enabled;

                toolStripStatusLabelTournamentMode.Visible = true;
                toolStripStatusLabelTournamentPlayerMode.Visible = true;
                toolStripStatusLabelTournamentPlayers.Visible = true;
                toolStripStatusLabelTournamentStatus.Visible = true;

                // The four checks run in sequence, so if more than one holds, the later one's text
                // wins (Ended over Playoff over Running over Preparation). If none holds, the
                // label keeps its previous text.
                if (thisTournament.StatusIsInPreparation())
                    toolStripStatusLabelTournamentStatus.Text = string.Format(MyResources.TournamentStatusLabel, MyResources.TournamentStatusPreparation);
                if (thisTournament.StatusIsRunning())
                    toolStripStatusLabelTournamentStatus.Text = string.Format(MyResources.TournamentStatusLabel, MyResources.TournamentStatusRunning);
                if (thisTournament.StatusIsPlayoff())
                    toolStripStatusLabelTournamentStatus.Text = string.Format(MyResources.TournamentStatusLabel, MyResources.TournamentStatusPlayoff);
                if (thisTournament.StatusIsEnded())
                    toolStripStatusLabelTournamentStatus.Text = string.Format(MyResources.TournamentStatusLabel, MyResources.TournamentStatusEnd);

                // Both methods must be present as keys in their EnumDictionary maps, or the
                // indexer throws.
                toolStripStatusLabelTournamentMode.Text = EnumDictionary.PairingMethodNames[thisTournament.PairingMethod];
                toolStripStatusLabelTournamentPlayerMode.Text = EnumDictionary.PlayerMethodNames[thisTournament.PlayerMethod];
                // The label is formatted with the active player count first and the total
                // registered count second.
                toolStripStatusLabelTournamentPlayers.Text = string.Format(MyResources.TournamentStatusActive, thisTournament.GetActivePlayers().Count, thisTournament.Players.Count);

                // The next-turn button is shown exactly when pairing the next round is allowed,
                // and the recap's validate button follows the validate command.
                buttonPairingsNextTurn.Visible = pairNextRoundToolStripMenuItem.Enabled;
                buttonRecapValidateT.Enabled = validateTournamentToolStripMenuItem.Enabled;

                groupBoxTimer.Visible = true;
                // A running stopwatch shows its elapsed time as hours, minutes, seconds and
                // ten-thousandths; 1 h 5 min 3.25 s is shown as "01:05:03:2500". The button then
                // offers pause, and reset is disabled while the timer runs.
                if (thisTournament.Stopwatch != null && thisTournament.Stopwatch.IsRunning)
                {
                    UpdateStopwatchGUI(thisTournament.Stopwatch.Elapsed.ToString(@"hh\:mm\:ss\:ffff"));

                    // The resource is converted into a fresh Image on each refresh.
                    buttonStartPauseTimer.Image = (Image)new ImageConverter().ConvertFrom(MyResources.Pause_grey_16x);
                    toolTips.SetToolTip(buttonStartPauseTimer, MyResources.PauseTimer);
                    buttonStartPauseTimer.Enabled = true;
                    buttonResetTimer.Enabled = false;
                }
                else
                {
                    // A missing or stopped stopwatch hides the status-bar timer, shows the play
                    // icon and allows a reset.
                    toolStripStatusLabelTournamentTimer.Visible = false;

                    buttonStartPauseTimer.Image = (Image)new ImageConverter().ConvertFrom(MyResources.Run_grey_16x);
                    toolTips.SetToolTip(buttonStartPauseTimer, MyResources.PlayTimer);
                    buttonStartPauseTimer.Enabled = true;
                    buttonResetTimer.Enabled = true;
                }

                // Applied last so a consolidated tournament locks both timer buttons whatever the
                // stopwatch state.
                if (thisTournament.Consolidated)
                {
                    buttonStartPauseTimer.Enabled = false;
                    buttonResetTimer.Enabled = false;
                }
            }

            // Runs for every tab. The chained assignment enables the second-screen toolbar button
            // and menu item together whenever at least one tournament is open.
            showLogFileToolStripMenuItem.Enabled = Settings.Logger;
            toolStripButtonOpenSecondScreen.Enabled = secondScreenTournamentResultToolStripMenuItem.Enabled = PelneLinEngine.OpenTournaments.Count > 0;
        }

        #endregion
    }
}
