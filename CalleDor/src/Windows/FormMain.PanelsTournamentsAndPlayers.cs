/*
 * Backs the main window's panel switching, tournament tabs and player grids. Each tournament tab
 * is keyed by its event ID and the first tab holds no tournament, so GetCurrentTournament resolves
 * the selected tab's name against the engine's open tournaments and yields null on that first tab.
 * ShowPanel fills the controls of the chosen panel, records it in LastPanelForTournament for the
 * tab, leaves only that panel visible and then calls UpdateUI. The tournament and player actions
 * open modal dialogs, hand the outcome to PelneLinEngine and then rebuild the affected grids or
 * the UI. Both player grids are rebuilt by cloning the grid's new-row placeholder as a row
 * template.
 */
using CalleDor.Engine;
using CalleDor.Engine.Models;
using CalleDor.Engine.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CalleDor.Windows
{
    public partial class FormMain : Form
    {
        #region Panel Functions

        /// <summary>
        /// Prepares and shows one panel. The chosen panel is stored for the selected tab first, so
        /// coming back to the tab can restore it. The first tab and the ranked-fights tab are left
        /// out of that record. After the switch, UpdateUI refreshes state that depends on the
        /// panel.
        /// </summary>
        private void ShowPanel(PanelType type)
        {
            /* Save tab panel for when returning to tab */
            if (tabControlTournamentTabs.SelectedIndex != 0 && tabControlTournamentTabs.SelectedTab.Name != RANKED_FIGHTS_ID)
            {
                // The tab's Name is the tournament's event ID, so the record is kept per
                // tournament.
                string key = tabControlTournamentTabs.SelectedTab.Name;
                // An existing entry is overwritten, so the dictionary keeps only the most recent
                // panel for each tab.
                if (LastPanelForTournament.ContainsKey(key))
                {
                    LastPanelForTournament[key] = type;
                }
                else
                {
                    LastPanelForTournament.Add(key, type);
                }
            }

            /* Prepare controls */
            switch (type)
            {
                case PanelType.Dashboard:
                    Logger.Write(LogType.Message, "Main", "Showing dashboard panel");

                    // The recap is filled only when a tournament tab is selected. On the first tab
                    // GetCurrentTournament would find nothing, so the recap is hidden instead.
                    if (tabControlTournamentTabs.SelectedIndex != 0)
                    {
                        Tournament tournament = GetCurrentTournament();
                        labelRecapTNameVal.Text = tournament.TournamentName;
                        labelRecapEventIDVal.Text = tournament.EventID;
                        // The four status checks are independent ifs. If more than one holds, the
                        // last one overwrites the text and colour. If none holds, the label keeps
                        // what it showed before.
                        if (tournament.StatusIsInPreparation())
                        {
                            labelRecapStatusVal.Text = MyResources.TournamentStatusPreparation;
                            labelRecapStatusVal.ForeColor = Color.Black;
                        }

                        if (tournament.StatusIsRunning())
                        {
                            labelRecapStatusVal.Text = MyResources.TournamentStatusRunning;
                            labelRecapStatusVal.ForeColor = Color.DarkBlue;
                        }

                        if (tournament.StatusIsPlayoff())
                        {
                            labelRecapStatusVal.Text = MyResources.TournamentStatusPlayoff;
                            labelRecapStatusVal.ForeColor = Color.DarkBlue;
                        }

                        if (tournament.StatusIsEnded())
                        {
                            labelRecapStatusVal.Text = MyResources.TournamentStatusEnd;
                            labelRecapStatusVal.ForeColor = Color.ForestGreen;
                        }

                        labelRecapDateVal.Text = tournament.EventDate.ToShortDateString();
                        // The enum values are turned into display names through lookup tables, so
                        // every value shown here needs an entry in its table.
                        labelRecapTournamentTypeVal.Text = EnumDictionary.TournamentTypeNames[tournament.T_Type];
                        labelRecapFormatVal.Text = EnumDictionary.EventTypeNames[tournament.EventType];
                        labelRecapPairMethodVal.Text = EnumDictionary.PairingMethodNames[tournament.PairingMethod];
                        labelRecapPMethodVal.Text = EnumDictionary.PlayerMethodNames[tournament.PlayerMethod];
                        // Max on an empty Rounds collection would throw, so a tournament with no
                        // rounds gets zeros instead.
                        if (tournament.Rounds.Count > 0)
                        {
                            // The current round is the highest round number present, not the count
                            // of rounds.
                            labelRecapCurrenRCount.Text = tournament.Rounds.Max(x => x.RoundNo).ToString();
                            // A round counts as completed when none of its pairings still has the
                            // result None. The pending figure totals those open pairings across
                            // all rounds. Example: round 1 fully reported and round 2 with 3 open
                            // pairings gives current 2, completed 1 and pending 3.
                            labelRecapCompletedRCount.Text = tournament.Rounds.Count(x => x.Pairings.Count(y => y.Result == PairingResult.None) == 0).ToString();
                            labelRecapPendingMCount.Text = tournament.Rounds.Sum(x => x.Pairings.Count(y => y.Result == PairingResult.None)).ToString();
                        }
                        else
                        {
                            labelRecapCurrenRCount.Text = "0";
                            labelRecapCompletedRCount.Text = "0";
                            labelRecapPendingMCount.Text = "0";
                        }

                        labelRecapEnrolledPCount.Text = tournament.Players.Count.ToString();
                        // The active count comes from the tournament's own GetActivePlayers, while
                        // the dropped count below is filtered here.
                        labelRecapActivePCount.Text = tournament.GetActivePlayers().Count.ToString();
                        // Only Drop counts as dropped. Players removed by Cut, PlayoffLoss or
                        // Top are counted in neither the active nor the dropped figure.
                        labelRecapDroppedPCount.Text = tournament.Players.Count(x => x.DropReason == DropReason.Drop).ToString();
                        // Validation is offered only for a tournament that is not yet consolidated
                        // and is not being validated right now. TournamentValidate adds and
                        // removes IDs in ValidatingTournaments.
                        toolStripButtonValidateTournament.Enabled = !tournament.Consolidated && !ValidatingTournaments.Contains(tournament.EventID);
                        panelDashboardTournamentRecap.Visible = true;
                    }
                    else
                    {
                        panelDashboardTournamentRecap.Visible = false;
                    }

                    panelDashboard.BringToFront();
                    break;
                case PanelType.Pairings:
                    /* Reset filters */
                    Logger.Write(LogType.Message, "Main", "Showing pairings panel");
                    Tournament t = GetCurrentTournament();
                    // The grid is first filled for the latest round, which matches the combo's
                    // first entry selected below.
                    CompilePairings(t, t.Rounds.Max(x => x.RoundNo), false);
                    comboBoxPairingRound.Items.Clear();
                    // Rounds are listed newest first, so index 0 is the latest round. Example: a
                    // maximum round of 4 gives the items 4, 3, 2, 1.
                    for (int i = t.GetMaxRound(); i > 0; i--)
                    {
                        comboBoxPairingRound.Items.Add(i);
                    }

                    comboBoxPairingRound.SelectedIndex = 0;
                    checkBoxPendingMatchesOnly.Checked = false;

                    panelPairings.BringToFront();
                    break;
                case PanelType.Players:
                    Logger.Write(LogType.Message, "Main", "Showing players panel");
                    /* Prepare control if single or team */
                    Tournament playersTournament = GetCurrentTournament();
                    // For Individual every enrolled entry is a Player; otherwise every entry is a
                    // Team. CompileEnrolledPlayers casts on the same rule.
                    if (playersTournament.PlayerMethod == PlayerMethod.Individual)
                    {
                        panelSinglePlayers.Visible = true;
                        panelTeamPlayers.Visible = false;
                        CompileGlobalPlayers();
                        CompileEnrolledPlayers(playersTournament);
                        textBoxPlayerSearch.Text = string.Empty;
                        dataGridViewEnrolledPlayers.Columns[0].HeaderText = MyResources.FighterID;
                    }
                    else
                    {
                        // Team entry fields are cleared before the team panel is shown. The two or
                        // three member panels match the team size.
                        ResetTeamInformation();
                        panelSinglePlayers.Visible = false;
                        panelTeamPlayers.Visible = true;
                        if (playersTournament.PlayerMethod == PlayerMethod.TwoPlayersTeam)
                        {
                            panelTeamPlayer1.Visible = true;
                            panelTeamPlayer2.Visible = true;
                            panelTeamPlayer3.Visible = false;
                        }
                        else if (playersTournament.PlayerMethod == PlayerMethod.ThreePlayersTeam)
                        {
                            panelTeamPlayer1.Visible = true;
                            panelTeamPlayer2.Visible = true;
                            panelTeamPlayer3.Visible = true;
                        }

                        CompileEnrolledPlayers(playersTournament);
                        // Column 0 holds the fighter ID for individuals and the team ID for teams,
                        // so only its header changes.
                        dataGridViewEnrolledPlayers.Columns[0].HeaderText = MyResources.TeamID;
                    }
                    panelPlayers.BringToFront();
                    break;
                case PanelType.Standings:
                    Logger.Write(LogType.Message, "Main", "Showing standings panel");
                    /* Load round list */
                    Tournament standingsTournament = GetCurrentTournament();
                    comboBoxStandingsRound.Items.Clear();
                    // The list starts at the highest round that has tiebreak data, so rounds
                    // without computed standings are not offered. It runs down to round 1, newest
                    // first.
                    for (int i = standingsTournament.Rounds.Where(x => x.Tiebreak.Count > 0).Max(x => x.RoundNo); i > 0; i--)
                    {
                        comboBoxStandingsRound.Items.Add(i);
                    }

                    // Each visit resets the round, the dropped-players filter and the search text.
                    comboBoxStandingsRound.SelectedIndex = 0;
                    checkBoxStandingsDroppedPlayers.Checked = false;
                    textBoxStandingsSearchPlayer.Text = string.Empty;

                    panelStandings.BringToFront();
                    break;
                case PanelType.RankedFights:
                    Logger.Write(LogType.Message, "Main", "Showing ranked fights panel");
                    panelRankedFights.BringToFront();
                    break;
            }

            // Visibility is set after the switch for all five panels, so only the requested panel
            // stays visible. PanelType.Unknown would hide them all.
            panelDashboard.Visible = type == PanelType.Dashboard;
            panelPairings.Visible = type == PanelType.Pairings;
            panelPlayers.Visible = type == PanelType.Players;
            panelStandings.Visible = type == PanelType.Standings;
            panelRankedFights.Visible = type == PanelType.RankedFights;

            /* Update UI for panel switch */
            UpdateUI();
        }

        /// <summary>
        /// Gets visible panel in the UI
        /// </summary>
        /// <returns>Panel type that is visible</returns>
        private PanelType GetVisiblePanel()
        {
            // The panels are checked in a fixed order and the first visible one wins. Because
            // ShowPanel leaves at most one visible, the order only matters if visibility was
            // changed elsewhere.
            if (panelPairings.Visible)
            {
                return PanelType.Pairings;
            }

            if (panelPlayers.Visible)
            {
                return PanelType.Players;
            }

            if (panelStandings.Visible)
            {
                return PanelType.Standings;
            }

            if (panelDashboard.Visible)
            {
                return PanelType.Dashboard;
            }

            if (panelRankedFights.Visible)
            {
                return PanelType.RankedFights;
            }

            // Returned when no panel is visible.
            return PanelType.Unknown;
        }

        /// <summary>
        /// Shows results screen on second screen, or informs first that only one screen is active
        /// </summary>
        private void ShowResultScreenOnSecondMonitor()
        {
            // The results window needs a second monitor. With one screen only an error box is
            // shown.
            Screen[] screens = Screen.AllScreens;
            if (screens.Length == 1)
            {
                MessageBox.Show(MyResources.NotEnoughScreens, MyResources.TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The results form is created once, at the working-area origin of the second screen at
            // that moment. Later screen changes do not move it. The form closes itself when the last
            // tournament closes or a screen goes, and is then created again.
            if (FormResults == null || FormResults.IsDisposed)
            {
                FormResults = new FormTournamentResult(screens[1].WorkingArea.Location);
            }

            // Each call toggles the results window: a visible window is hidden and a hidden one is
            // shown. The same form instance is reused.
            if (FormResults.Visible)
            {
                FormResults.Hide();
            }
            else
            {
                FormResults.Show();
            }
        }

        #endregion Panel Functions

        #region Tournament Functions

        /// <summary>
        /// Gets Event ID for currently selected tournament
        /// </summary>
        /// <returns>Event ID of the selected tab</returns>
        private string GetCurrentTournamentID()
        {
            // Tabs are added with the event ID as key, so the selected tab's Name is the event ID.
            return tabControlTournamentTabs.SelectedTab.Name;
        }

        /// <summary>
        /// Returns current tournament object
        /// </summary>
        /// <returns>Current tournament or null if one isn't active</returns>
        private Tournament GetCurrentTournament()
        {
            // This calls GetCurrentTournamentID for each open tournament it checks. It returns
            // null when no open tournament has that ID, as on the first tab.
            return PelneLinEngine.OpenTournaments.FirstOrDefault(x => x.EventID == GetCurrentTournamentID());
        }

        /// <summary>
        /// Creates a tournament from the settings dialog. A tab is added only when the engine
        /// accepts the tournament. The new tab is then selected and opens on the Players panel.
        /// </summary>
        private void TournamentCreate()
        {
            using (FormTournamentSettings form = new FormTournamentSettings())
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    Tournament t = form.Tournament;
                    if (PelneLinEngine.AddTournamentToList(t))
                    {
                        tabControlTournamentTabs.TabPages.Add(t.EventID, t.TournamentName);
                        tabControlTournamentTabs.SelectTab(t.EventID);
                        ShowPanel(PanelType.Players);
                    }
                }
            }
        }

        /// <summary>
        /// Edits the selected tournament's settings. Only the tab's text is refreshed; its Name,
        /// the lookup key, stays as it was.
        /// </summary>
        private void TournamentUpdate()
        {
            using (FormTournamentSettings form = new FormTournamentSettings(GetCurrentTournamentID()))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    Tournament t = form.Tournament;
                    PelneLinEngine.UpdateTournamentInfos(t);
                    tabControlTournamentTabs.SelectedTab.Text = t.TournamentName;
                }
            }
        }

        private void TournamentLoadDialog()
        {
            // The dialog opens in the configured settings folder, as the player import dialogs do.
            openTournamentDialog.InitialDirectory = Settings.Folder;
            if (openTournamentDialog.ShowDialog() == DialogResult.OK)
            {
                TournamentLoad(openTournamentDialog.FileName);
            }
        }

        /// <summary>
        /// Opens a tournament file into a new tab on the Players panel. Nothing changes in the UI
        /// if the engine's load returns false. This call passes true as the second argument, where
        /// ImportPlayersFromTournament passes false.
        /// </summary>
        private void TournamentLoad(string path)
        {
            if (PelneLinEngine.LoadTournamentFromFile(path, true, out Tournament tournament))
            {
                tabControlTournamentTabs.TabPages.Add(tournament.EventID, tournament.TournamentName);
                tabControlTournamentTabs.SelectTab(tournament.EventID);
                ShowPanel(PanelType.Players);
            }
        }

        private void TournamentClose()
        {
            string tabID = tabControlTournamentTabs.SelectedTab.Name;
            // The tab is removed only if the engine removed the tournament, so tabs and open
            // tournaments stay paired.
            if (PelneLinEngine.RemoveTournamentFromList(tabID))
            {
                tabControlTournamentTabs.TabPages.RemoveByKey(tabID);
            }
        }

        /// <summary>
        /// Validates the selected tournament in the background. The tournament object is captured
        /// at the start, so switching tabs during the run does not change which tournament is
        /// validated or cleared afterwards.
        /// </summary>
        private void TournamentValidate()
        {
            Tournament tournament = GetCurrentTournament();
            // A tournament already being validated is ignored. This guards against double starts
            // even if the toolbar button state lags behind.
            if (ValidatingTournaments.Contains(tournament.EventID))
            {
                return;
            }

            // The ID is added here on the UI thread, so a second click finds it at once.
            ValidatingTournaments.Add(tournament.EventID);
            // The work runs on a thread-pool task. Control access is marshalled back to the UI
            // thread with Invoke, because WinForms controls may only be touched from the thread
            // that owns them.
            Task.Run(async () =>
            {
                Invoke((Action)(() =>
                {
                    toolStripStatusLabelUploading.Visible = true;
                }));

                await tournament.ValidateTournament();

                Invoke((Action)(() =>
                {
                    // The ID is cleared before UpdateUI runs, so the refreshed UI can enable
                    // validation again where the tournament allows it.
                    ValidatingTournaments.Remove(tournament.EventID);
                    UpdateUI();
                    toolStripStatusLabelUploading.Visible = false;
                }));
            });
        }

        /// <summary>
        /// Edits the staff list. On OK the tournament's Judges are replaced with the dialog's list
        /// and the tournament is saved to file at once.
        /// </summary>
        private void TournamentStaff()
        {
            using (FormStaff form = new FormStaff(GetCurrentTournamentID()))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    Tournament tournament = GetCurrentTournament();
                    tournament.Judges = form.StaffMembers;
                    PelneLinEngine.SaveTournamentToFile(tournament);
                }
            }
        }

        private void TournamentStartingTable()
        {
            /* Load tournament object */
            Tournament tournament = GetCurrentTournament();
            // Nothing happens when no tournament is selected, as on the first tab.
            if (tournament != null)
            {
                /* A validated tournament can no longer be edited */
                if (tournament.Consolidated)
                {
                    MessageBox.Show(MyResources.VALID_NO_EDIT, MyResources.TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Logger.Write(LogType.Error, "Main", "Unable to edit starting table because tournament is validated");
                }
                else
                {
                    // The tournament is saved and the UI refreshed after the dialog closes,
                    // whatever result the dialog returns.
                    using (FormStartTable form = new FormStartTable(GetCurrentTournamentID()))
                    {
                        form.ShowDialog();
                        PelneLinEngine.SaveTournamentToFile(tournament);
                        UpdateUI();
                    }
                }
            }
        }

        /// <summary>
        /// A null player ID is passed on unchanged to the history dialog.
        /// </summary>
        private void TournamentMatchHistory(string playerID = null)
        {
            using (FormMatchHistory form = new FormMatchHistory(GetCurrentTournamentID(), playerID))
            {
                form.ShowDialog();
            }
        }

        /// <summary>
        /// The UI is refreshed after the penalties dialog closes, whatever result it returns.
        /// </summary>
        private void TournamentPenalties(string playerID = null)
        {
            using (FormPenalties form = new FormPenalties(GetCurrentTournamentID(), playerID))
            {
                form.ShowDialog();
                UpdateUI();
            }
        }

        #endregion Tournament Functions

        #region Player functions

        /// <summary>
        /// Opens the global player list. The grids are rebuilt afterwards only when a tournament
        /// tab exists, since TabCount counts the first tab too.
        /// </summary>
        private void ShowGlobalPlayers()
        {
            using (FormPlayerInfo form = new FormPlayerInfo(false, null, true))
            {
                form.ShowDialog();
                if (tabControlTournamentTabs.TabCount > 1)
                {
                    CompileGlobalPlayers();
                    CompileEnrolledPlayers(GetCurrentTournament());
                }
            }
        }

        /// <summary>
        /// Imports players from an XML file into the global list. A null result from
        /// LoadPlayersFile leaves everything unchanged.
        /// </summary>
        private void ImportPlayersFromXML()
        {
            openPlayersDialog.InitialDirectory = Settings.Folder;
            if (openPlayersDialog.ShowDialog() == DialogResult.OK)
            {
                List<GlobalPlayer> playersXML = PelneLinEngine.LoadPlayersFile(openPlayersDialog.FileName);
                if (playersXML != null)
                {
                    PelneLinEngine.ImportPlayers(playersXML);
                    UpdateUI();

                    // The grids are refilled only when at least one tournament tab exists.
                    // CompileEnrolledPlayers also returns early when the current tournament is
                    // null.
                    if (tabControlTournamentTabs.TabCount > 1)
                    {
                        CompileGlobalPlayers();
                        CompileEnrolledPlayers(GetCurrentTournament());
                    }
                }
            }
        }

        /// <summary>
        /// Loads another tournament file only to take its players. The second argument is false
        /// here, unlike TournamentLoad, and no tab is added.
        /// </summary>
        private void ImportPlayersFromTournament()
        {
            openTournamentDialog.InitialDirectory = Settings.Folder;
            if (openTournamentDialog.ShowDialog() == DialogResult.OK &&
                PelneLinEngine.LoadTournamentFromFile(openTournamentDialog.FileName, false, out Tournament tournament))
            {
                PelneLinEngine.ImportPlayers(tournament);
                UpdateUI();

                if (tabControlTournamentTabs.TabCount > 1)
                {
                    CompileGlobalPlayers();
                    CompileEnrolledPlayers(GetCurrentTournament());
                }
            }
        }

        /// <summary>
        /// Fills the all-players grid. A given list, for example a filtered subset, is shown as is;
        /// without one, the engine's full global list is shown.
        /// </summary>
        private void CompileGlobalPlayers(List<GlobalPlayer> playersList = null)
        {
            if (playersList == null)
            {
                playersList = PelneLinEngine.GlobalPlayers;
            }

            /* Clear down table */
            dataGridViewAllPlayers.Rows.Clear();

            /* Prepare table for inserting */
            dataGridViewAllPlayers.AllowUserToAddRows = true;

            /* Add rows for each player */
            foreach (GlobalPlayer p in playersList)
            {
                DataGridViewRow row = (DataGridViewRow)dataGridViewAllPlayers.Rows[0].Clone();
                row.Cells[0].Value = p.PlayerID;
                row.Cells[1].Value = p.PlayerName;
                row.Cells[2].Value = p.PlayerLastName;

                /* Highlight IDs that are system assigned */
                if (p.PlayerID.Contains("-"))
                {
                    // Both branches set font, colour and tooltip, so every row has an explicit
                    // style. An ID containing a hyphen gets bold dark red with the temporary-ID
                    // tooltip.
                    row.Cells[0].Style.Font = new Font(dataGridViewEnrolledPlayers.Font, FontStyle.Bold);
                    row.Cells[0].Style.ForeColor = Color.DarkRed;
                    row.Cells[0].ToolTipText = MyResources.ToolTipTempID;
                }
                else
                {
                    row.Cells[0].Style.Font = new Font(dataGridViewEnrolledPlayers.Font, FontStyle.Regular);
                    row.Cells[0].Style.ForeColor = Color.Black;
                    row.Cells[0].ToolTipText = null;
                }

                dataGridViewAllPlayers.Rows.Add(row);
            }

            /* Restore table state */
            dataGridViewAllPlayers.AllowUserToAddRows = false;
            dataGridViewAllPlayers.ClearSelection();
            dataGridViewAllPlayers.CurrentCell = null;

            /* Sort table */
            dataGridViewAllPlayers.Sort(dataGridViewAllPlayers.Columns[2], ListSortDirection.Ascending);
        }

        /// <summary>
        /// Rebuilds the enrolled grid and its count labels for one tournament. It uses the same
        /// placeholder-template technique as CompileGlobalPlayers.
        /// </summary>
        private void CompileEnrolledPlayers(Tournament tournament)
        {
            if (tournament == null) return;
            Logger.Write(LogType.Message, "Main", "Begin loading enrolled players");

            /* Clear down table */
            dataGridViewEnrolledPlayers.Rows.Clear();

            /* Prepare table for inserting */
            dataGridViewEnrolledPlayers.AllowUserToAddRows = true;

            /* Modify columns based on enrollment type */
            if (tournament.PlayerMethod == PlayerMethod.Individual)
            {
                dataGridViewEnrolledPlayers.Columns[1].Visible = true;
                dataGridViewEnrolledPlayers.Columns[2].Visible = true;
                dataGridViewEnrolledPlayers.Columns[3].Visible = false;
            }
            else
            {
                dataGridViewEnrolledPlayers.Columns[1].Visible = false;
                dataGridViewEnrolledPlayers.Columns[2].Visible = false;
                dataGridViewEnrolledPlayers.Columns[3].Visible = true;
            }

            /* Add rows for enrolled players */
            foreach (EnrollmentInfo p in tournament.Players)
            {
                DataGridViewRow row = (DataGridViewRow)dataGridViewEnrolledPlayers.Rows[0].Clone();
                row.Cells[0].Value = p.ID;

                /* Highlight IDs that are system assigned */
                if (p.ID.Contains("-") && tournament.PlayerMethod == PlayerMethod.Individual)
                {
                    row.Cells[0].Style.Font = new Font(dataGridViewEnrolledPlayers.Font, FontStyle.Bold);
                    row.Cells[0].Style.ForeColor = Color.DarkRed;
                    row.Cells[0].ToolTipText = MyResources.ToolTipTempID;
                }
                else
                {
                    row.Cells[0].Style.Font = new Font(dataGridViewEnrolledPlayers.Font, FontStyle.Regular);
                    row.Cells[0].Style.ForeColor = Color.Black;
                    row.Cells[0].ToolTipText = null;
                }

                /* Get name for player / Team */
                if (tournament.PlayerMethod == PlayerMethod.Individual)
                {
                    row.Cells[1].Value = ((Player)p).PlayerName;
                    row.Cells[2].Value = ((Player)p).PlayerLastName;
                    row.Cells[3].Value = null;
                }
                else
                {
                    Team team = (Team)p;
                    row.Cells[1].Value = null;
                    row.Cells[2].Value = null;
                    // Builds "TeamName (member1, member2)" with members in team-position order.
                    // The trailing ", " after the last member is cut off before the closing
                    // parenthesis is added. Example: "Alpha (" + "A, " + "B, " becomes "Alpha (A,
                    // B)".
                    string teamMembers = team.TeamName + " (";
                    foreach (Player member in team.TeamMembers.OrderBy(x => x.TeamPosition))
                    {
                        teamMembers += member.GetName(NameOrderOptions.FirstName_First) + ", ";
                    }
                    teamMembers = teamMembers.Substring(0, teamMembers.Length - 2) + ")";
                    row.Cells[3].Value = teamMembers;
                }

                /* If player is dropped, highlight it */
                switch (p.DropReason)
                {
                    case DropReason.Active:
                        row.Cells[4].Value = MyResources.DropActive;
                        row.Cells[4].Style.Font = new Font(dataGridViewEnrolledPlayers.Font, FontStyle.Bold);
                        row.Cells[4].Style.ForeColor = Color.ForestGreen;
                        break;
                    case DropReason.Cut:
                        row.Cells[4].Value = string.Format(MyResources.DropCut, p.DropAtRound.Value);
                        row.Cells[4].Style.Font = new Font(dataGridViewEnrolledPlayers.Font, FontStyle.Italic);
                        row.Cells[4].Style.ForeColor = Color.DimGray;
                        break;
                    case DropReason.Drop:
                        row.Cells[4].Value = string.Format(MyResources.DropDrop, p.DropAtRound.Value);
                        row.Cells[4].Style.Font = new Font(dataGridViewEnrolledPlayers.Font, FontStyle.Bold);
                        row.Cells[4].Style.ForeColor = Color.DarkRed;
                        break;
                    case DropReason.DrawLock:
                    case DropReason.PlayoffLoss:
                        row.Cells[4].Value = string.Format(MyResources.DropPlayoff, p.DropAtRound.Value);
                        row.Cells[4].Style.Font = new Font(dataGridViewEnrolledPlayers.Font, FontStyle.Italic);
                        row.Cells[4].Style.ForeColor = Color.DimGray;
                        break;
                    case DropReason.Top:
                        row.Cells[4].Value = string.Format(MyResources.DropTop, p.DropAtRound.Value);
                        row.Cells[4].Style.Font = new Font(dataGridViewEnrolledPlayers.Font, FontStyle.Italic);
                        row.Cells[4].Style.ForeColor = Color.DimGray;
                        break;
                }

                dataGridViewEnrolledPlayers.Rows.Add(row);
            }

            /* Restore table state */
            dataGridViewEnrolledPlayers.AllowUserToAddRows = false;
            dataGridViewEnrolledPlayers.ClearSelection();
            dataGridViewEnrolledPlayers.CurrentCell = null;

            /* Sort table */
            dataGridViewEnrolledPlayers.Sort(dataGridViewEnrolledPlayers.Columns[2], ListSortDirection.Ascending);

            /* Count the different types */
            labelEnrolledPlayerCountBold.Text = tournament.Players.Count.ToString();
            // Only Active counts as active and only Drop counts as dropped. Cut, DrawLock,
            // PlayoffLoss and Top entries appear in the total but in neither of the other two
            // figures.
            labelEnrolledPlayerActiveCountBold.Text = tournament.Players.Count(x => x.DropReason == DropReason.Active).ToString();
            labelEnrolledPlayerDropCountBold.Text = tournament.Players.Count(x => x.DropReason == DropReason.Drop).ToString();

            Logger.Write(LogType.Message, "Main", "Loading enrolled players completed");
        }

        /// <summary>
        /// Adds a player to the global list from the player dialog. With fastAdd it also enrolls a
        /// Player built from the new ID and names into the current tournament, with confirmation
        /// requested.
        /// </summary>
        private void AddGlobalPlayer(bool fastAdd)
        {
            using (FormPlayerInfo form = new FormPlayerInfo())
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    GlobalPlayer p = form.GetSelectedPlayer();
                    PelneLinEngine.AddPlayer(p);
                    CompileGlobalPlayers();

                    if (fastAdd)
                    {
                        EnrollPlayer(new Player()
                        {
                            ID = p.PlayerID,
                            PlayerLastName = p.PlayerLastName,
                            PlayerName = p.PlayerName
                        }, true);
                    }
                }
            }
        }

        /// <summary>
        /// Enrolls player on tournament
        /// </summary>
        /// <param name="player">Player to enroll</param>
        private void EnrollPlayer(EnrollmentInfo player, bool askConfirm = true)
        {
            // The tournament does the enrolment and decides about confirmation. The grid and UI
            // are rebuilt only when it reports success.
            Tournament tournament = GetCurrentTournament();
            if (tournament.EnrollPlayer(player, askConfirm))
            {
                CompileEnrolledPlayers(tournament);
                UpdateUI();
            }
        }

        private void DropPlayer(string playerID, bool askConfirm = true)
        {
            Tournament tournament = GetCurrentTournament();
            // The tournament decides whether the drop happens. A refused or cancelled drop leaves
            // the grid unchanged.
            if (tournament.DropPlayer(playerID, askConfirm))
            {
                /* Reload Dropped players and clear information */
                CompileEnrolledPlayers(tournament);
                UpdateUI();
            }
        }

        /// <summary>
        /// Fetches player for team assigning options
        /// </summary>
        /// <returns>Selected player</returns>
        private GlobalPlayer FetchPlayerForTeam()
        {
            // Returns the chosen player, or null when the dialog is not confirmed.
            using (FormPlayerInfo form = new FormPlayerInfo(true, null, true))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    GlobalPlayer p = form.GetSelectedPlayer();
                    /* Add player to engine if not present */
                    if (PelneLinEngine.GlobalPlayers.FirstOrDefault(x => x.PlayerID == p.PlayerID) == null)
                    {
                        PelneLinEngine.AddPlayer(p);
                    }

                    return p;
                }
            }

            return null;
        }
        #endregion Player functions
    }
}
