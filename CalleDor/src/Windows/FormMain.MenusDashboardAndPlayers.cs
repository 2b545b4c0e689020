/*
 * Routes the main window's menu items, toolbar buttons, dashboard buttons and player grids to the
 * form's shared tournament actions, so several controls end in the same method; for example,
 * PairNextRound is reached from both the Pairings menu and the toolbar. Switching tournament tabs
 * picks a panel from the tab's index and name, then calls UpdateUI. The player area has two grids,
 * all players and enrolled players: focusing or right-clicking one clears the other's selection,
 * and the enroll and drop buttons follow whether a row is selected. One context menu serves both
 * grids, and its Opening and Click handlers read SourceControl to learn which grid was clicked;
 * edits are saved through PelneLinEngine before the grids are rebuilt.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using CalleDor.Engine;
using CalleDor.Engine.Models;
using CalleDor.Engine.Resources;

namespace CalleDor.Windows
{
    public partial class FormMain : Form
    {
        #region Main Menu

        #region File

        /// <summary>
        /// The File menu handlers only forward to shared actions that the toolbar and the dashboard
        /// recap buttons also call, so a change in behaviour belongs in those methods rather than
        /// in each handler.
        /// </summary>
        private void ViewTournamentRecapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowPanel(PanelType.Dashboard);
        }

        private void EditTournamentInformationsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TournamentUpdate();
        }

        private void StartingTableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TournamentStartingTable();
        }

        private void StaffMembersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TournamentStaff();
        }

        private void ValidateTournamentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TournamentValidate();
        }

        private void SendNotificationsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SendNotifications();
        }

        /// <summary>
        /// Opens the current tournament's TournamentUrl by handing the string as it is to
        /// Process.Start. Nothing happens when no tournament is current or when the URL is null,
        /// empty or only whitespace.
        /// </summary>
        private void ShgalriNexOnWebsiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var t = GetCurrentTournament();

            if (t != null)
            {
                var url = t.TournamentUrl;
                if (!String.IsNullOrWhiteSpace(url))
                {
                    Process.Start(url);
                }
            }
        }

        /// <summary>
        /// The history dialog is modal and disposed by the using block as soon as it closes.
        /// </summary>
        private void TournamentsHistoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using(var form = new FormTournamentsHistory())
            {
                form.ShowDialog();
            }
        }

        private void BatchPrintToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrintAll();
        }

        private void SecondScreenTournamentResultToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowResultScreenOnSecondMonitor();
        }

        #endregion

        #region Players

        private void ViewPlayersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowPanel(PanelType.Players);
        }

        private void ViewPlayerMatchHistoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes null as the player filter, so the history is not narrowed to one player; the
            // context-menu handler at the end of the file passes a player ID or an empty string
            // instead.
            TournamentMatchHistory(null);
        }

        private void PrintPlayersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrintPlayers();
        }

        private void ExportPlayersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportPlayers();
        }

        private void FindPlayerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowGlobalPlayers();
        }

        private void FromXMLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ImportPlayersFromXML();
        }

        private void FromgalrinexToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ImportPlayersFromTournament();
        }
        private void PenaltiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Null here means no player is preselected for the penalties view.
            TournamentPenalties(null);
        }

        private void PrintPenaltiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrintPenalties();
        }
        #endregion

        #region Pairings

        private void ViewPairingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowPanel(PanelType.Pairings);
        }

        private void ViewBracketsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The bracket dialog receives the ID of the tournament that is current at the moment
            // it opens, and it does not follow a later tab switch.
            using(var form = new FormBrackets(GetCurrentTournamentID()))
            {
                form.ShowDialog();
            }
        }

        private void PairNextRoundToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PairNextRound();
        }

        private void CutPlayoffsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CutPlayoff();
        }

        private void ManualPairingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ManualPairings();
        }

        private void CancelRoundToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CancelRound();
        }

        private void RePairRoundToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RecalculateLastRound();
        }

        private void PrintPairingsByPlayersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Pairings can be printed by player or by table; the toolbar print button further down
            // always uses the player order.
            PrintPairings(PairingsReportOrder.Players);
        }

        private void PrintPairingsByTableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrintPairings(PairingsReportOrder.Tables);
        }

        private void PrintMatchResultSlipsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrintResultSlips();
        }

        private void ExportPairingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportPairings();
        }

        #endregion

        #region Ranking

        private void ViewStandingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowPanel(PanelType.Standings);
        }

        private void PrintStandingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrintStandings();
        }

        private void ExportStandingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportStandings();
        }

        #endregion

        #region Help

        private void InfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowSoftwareInformations();
        }

        private void GuideToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowSoftwareGuide();
        }
        #endregion

        private void ToolStripStatusLabelDownloadIcon_Click(object sender, EventArgs e)
        {
            CheckUpdates();
        }

        #endregion

        #region Tool Strip

        private void ToolStripButtonNewTournament_Click(object sender, EventArgs e)
        {
            TournamentCreate();
        }

        private void ToolStripButtonOpenTournament_Click(object sender, EventArgs e)
        {
            TournamentLoadDialog();
        }

        private void ToolStripButtonCloseTournament_Click(object sender, EventArgs e)
        {
            TournamentClose();
        }

        private void ToolStripButtonOpenSecondScreen_Click(object sender, EventArgs e)
        {
            ShowResultScreenOnSecondMonitor();
        }

        private void ToolStripButtonValidateTournament_Click(object sender, EventArgs e)
        {
            TournamentValidate();
        }

        private void ToolStripButtonViewDashBoard_Click(object sender, EventArgs e)
        {
            ShowPanel(PanelType.Dashboard);
        }

        private void ToolStripButtonViewPlayers_Click(object sender, EventArgs e)
        {
            ShowPanel(PanelType.Players);
        }

        private void ToolStripButtonViewPairings_Click(object sender, EventArgs e)
        {
            ShowPanel(PanelType.Pairings);
        }

        private void ToolStripButtonViewStandings_Click(object sender, EventArgs e)
        {
            ShowPanel(PanelType.Standings);
        }

        private void ToolStripButtonPairNextRound_Click(object sender, EventArgs e)
        {
            PairNextRound();
        }

        private void ToolStripButtonRePairLastRound_Click(object sender, EventArgs e)
        {
            RecalculateLastRound();
        }

        private void ToolStripButtonSendNotifications_Click(object sender, EventArgs e)
        {
            SendNotifications();
        }

        private void ToolStripButtonManualPairings_Click(object sender, EventArgs e)
        {
            ManualPairings();
        }

        private void ToolStripButtonStartPlayoffs_Click(object sender, EventArgs e)
        {
            CutPlayoff();
        }

        private void ToolStripButtonCancelLastRound_Click(object sender, EventArgs e)
        {
            CancelRound();
        }

        private void ToolStripButtonPrintAll_Click(object sender, EventArgs e)
        {
            PrintAll();
        }

        private void ToolStripButtonPrintPlayers_Click(object sender, EventArgs e)
        {
            PrintPlayers();
        }

        /// <summary>
        /// Unlike the Pairings menu, this button gives no choice of order and always prints
        /// pairings sorted by player.
        /// </summary>
        private void ToolStripButtonPrintPairings_Click(object sender, EventArgs e)
        {
            PrintPairings(PairingsReportOrder.Players);
        }

        private void ToolStripButtonPrintMResultSlips_Click(object sender, EventArgs e)
        {
            PrintResultSlips();
        }

        private void ToolStripButtonPrintStandings_Click(object sender, EventArgs e)
        {
            PrintStandings();
        }

        #endregion

        /// <summary>
        /// Chooses the panel for the newly selected tab. Index 0 is always the dashboard. A
        /// tournament tab shows the panel remembered for its name in LastPanelForTournament, or
        /// Players when it has no entry yet. The tab named RANKED_FIGHTS_ID shows the ranked fights
        /// panel. For example, opening a tournament tab for the first time shows Players.
        /// </summary>
        private void TabControlTournamentTabs_SelectedIndexChanged(object sender, EventArgs e)
        {
            Logger.Write(LogType.Message, "Main", "Preparing to change current tournament");
            
            if (tabControlTournamentTabs.SelectedIndex == 0)
            {
                ShowPanel(PanelType.Dashboard);
            }
            else if (tabControlTournamentTabs.SelectedTab.Name != RANKED_FIGHTS_ID)
            {
                // Tabs are keyed by SelectedTab.Name, not by index, so a remembered panel still
                // matches its tournament when tabs are added or removed.
                if (LastPanelForTournament.ContainsKey(tabControlTournamentTabs.SelectedTab.Name))
                {
                    ShowPanel(LastPanelForTournament[tabControlTournamentTabs.SelectedTab.Name]);
                }
                else
                {
                    ShowPanel(PanelType.Players);
                }
            }
            else if (tabControlTournamentTabs.SelectedTab.Name == RANKED_FIGHTS_ID)
            {
                // The ranked fights tab is never looked up in LastPanelForTournament, so it always
                // opens on its own panel.
                ShowPanel(PanelType.RankedFights);
            }

            // The log says "Dashboard" for index 0 instead of that tab's name, so dashboard
            // switches read the same in the log whatever the tab is called.
            Logger.Write(LogType.Message, "Main", "The current context is now \"" + (tabControlTournamentTabs.SelectedIndex == 0 ? "Dashboard" : tabControlTournamentTabs.SelectedTab.Name) + "\"");

            // UpdateUI runs after the panel switch so the menus, toolbar and status bar match the
            // new context.
            UpdateUI();
        }

        private void ButtonNewTournament_Click(object sender, EventArgs e)
        {
            TournamentCreate();

        }

        private void ButtonLoadTournament_Click(object sender, EventArgs e)
        {
            TournamentLoadDialog();
        }

        private void ButtonRankedFights_Click(object sender, EventArgs e)
        {
            ShowRankedFights();
        }
        /// <summary>
        /// Draws the bb resource in the bottom-right corner of the picture box. The image is
        /// converted on every paint and disposed afterwards, so no image is held between paints.
        /// For example, in a 400×300 box a 120×80 image is drawn at (280, 220); in a box smaller
        /// than the image the offsets turn negative and the left and top edges are clipped.
        /// </summary>
        private void PictureBoxDashboardBB_Paint(object sender, PaintEventArgs e)
        {
            var g = e.Graphics;
            // Bicubic interpolation only matters if the image is scaled; here it is drawn at its
            // own size.
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            var b = (Image)new ImageConverter().ConvertFrom(MyResources.bb);

            g.DrawImage(b, pictureBoxDashboardBB.Width - b.Width, pictureBoxDashboardBB.Height - b.Height, b.Width, b.Height);
            b.Dispose();
        }

        /// <summary>
        /// Without a forced repaint, a resize would leave the image at the old corner position,
        /// because the drawing offsets come from the current width and height.
        /// </summary>
        private void PictureBoxDashboardBB_Resize(object sender, EventArgs e)
        {
            pictureBoxDashboardBB.Refresh();
        }

        private void ButtonRecapEditTInfo_Click(object sender, EventArgs e)
        {
            TournamentUpdate();
        }

        private void ButtonRecapStaff_Click(object sender, EventArgs e)
        {
            TournamentStaff();
        }

        private void ButtonRecapCloseT_Click(object sender, EventArgs e)
        {
            TournamentClose();
        }

        private void ButtonRecapValidateT_Click(object sender, EventArgs e)
        {
            TournamentValidate();
        }

        /// <summary>
        /// When the players panel becomes visible, focus goes to the player search box for
        /// individual tournaments and to the team name box for any other PlayerMethod, so typing
        /// can start at once.
        /// </summary>
        private void PanelPlayers_VisibleChanged(object sender, EventArgs e)
        {
            if (panelPlayers.Visible)
            {
                if(GetCurrentTournament().PlayerMethod == PlayerMethod.Individual)
                    textBoxPlayerSearch.Focus();
                else
                    textBoxTeamName.Focus();
            }
        }

        /// <summary>
        /// Enrolls the selected global player on double-click. The new Player takes its ID, first
        /// name and last name from columns 0, 1 and 2, so the column order of the all-players grid
        /// must stay as it is.
        /// </summary>
        private void DataGridViewAllPlayers_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the column header (row -1) is no double-click on a player.
            if (e.RowIndex < 0)
            {
                return;
            }

            // The player comes from the first selected row, not from e.RowIndex.
            if (dataGridViewAllPlayers.SelectedRows.Count > 0)
            {
                DataGridViewRow selectedRow = dataGridViewAllPlayers.SelectedRows[0];
                EnrollPlayer(new Player()
                {
                    ID = selectedRow.Cells[0].Value as string,
                    PlayerName = selectedRow.Cells[1].Value as string,
                    PlayerLastName = selectedRow.Cells[2].Value as string
                }, true);
            }
        }

        /// <summary>
        /// Both buttons turn on only when a row is selected and the dashboard tab (index 0) is not
        /// active. Clearing the enrolled grid's selection and current cell leaves only one grid
        /// with a selection after focus moves here.
        /// </summary>
        private void DataGridViewAllPlayers_Enter(object sender, EventArgs e)
        {
            // Enroll and drop share one condition, so they are always enabled or disabled together
            // from this grid.
            buttonPlayerEnroll.Enabled = buttonPlayerDrop.Enabled = dataGridViewAllPlayers.SelectedRows.Count > 0 && tabControlTournamentTabs.SelectedIndex != 0;

            dataGridViewEnrolledPlayers.ClearSelection();
            dataGridViewEnrolledPlayers.CurrentCell = null;
        }

        /// <summary>
        /// Keeps the two buttons in step with selection changes made while the grid already has
        /// focus, where Enter does not fire again.
        /// </summary>
        private void DataGridViewAllPlayers_SelectionChanged(object sender, EventArgs e)
        {
            buttonPlayerEnroll.Enabled = buttonPlayerDrop.Enabled = dataGridViewAllPlayers.SelectedRows.Count > 0 && tabControlTournamentTabs.SelectedIndex != 0;
        }

        /// <summary>
        /// Focusing the grid first makes its Enter handler run and clear the other grid. On a
        /// right-click, the row under the cursor becomes the only selection before the shared
        /// context menu opens, so its Opening handler reads that row. A click on empty space or on
        /// the header gives RowIndex -1, which leaves no row selected and makes the menu disable
        /// its items.
        /// </summary>
        private void DataGridViewAllPlayers_MouseDown(object sender, MouseEventArgs e)
        {
            dataGridViewAllPlayers.Focus();
            if (e.Button == MouseButtons.Right)
            {
                // Select the DataGridView row closest to the mouse position
                var rowIndex = dataGridViewAllPlayers.HitTest(e.X, e.Y).RowIndex;

                // Unselect all selected rows in the DataGridView
                dataGridViewAllPlayers.ClearSelection();

                // Select the appropriate row in the DataGridView
                if (rowIndex >= 0)
                {
                    dataGridViewAllPlayers.Rows[rowIndex].Selected = true;
                }
                else
                {
                    dataGridViewAllPlayers.CurrentCell = null;
                }
            }
        }

        /// <summary>
        /// With a current tournament, a selected row and a tab other than the dashboard, team-based
        /// tournaments load the selected row's team details into the team fields and both buttons
        /// turn on. Otherwise the team fields are reset and both buttons turn off. The all-players
        /// grid is then cleared, but only when a tournament is current.
        /// </summary>
        private void DataGridViewEnrolledPlayers_Enter(object sender, EventArgs e)
        {
            var currentTournament = GetCurrentTournament();
            if (currentTournament != null)
            {
                if (dataGridViewEnrolledPlayers.SelectedRows.Count > 0 && tabControlTournamentTabs.SelectedIndex != 0)
                {
                    if (currentTournament.PlayerMethod != PlayerMethod.Individual)
                    {
                        // Column 0 of the enrolled grid holds the ID passed to
                        // LoadTeamInformation.
                        LoadTeamInformation(dataGridViewEnrolledPlayers.SelectedRows[0].Cells[0].Value as string);
                    }

                    buttonPlayerEnroll.Enabled = true;
                    buttonPlayerDrop.Enabled = true;
                }
                else
                {
                    if (currentTournament.PlayerMethod != PlayerMethod.Individual)
                    {
                        ResetTeamInformation();
                    }

                    buttonPlayerEnroll.Enabled = false;
                    buttonPlayerDrop.Enabled = false;
                }
                dataGridViewAllPlayers.ClearSelection();
                dataGridViewAllPlayers.CurrentCell = null;
            }
        }

        /// <summary>
        /// Works like the all-players MouseDown handler: focusing first runs this grid's Enter
        /// handler, and a right-click selects the row under the cursor, or nothing, before the
        /// context menu opens.
        /// </summary>
        private void DataGridViewEnrolledPlayers_MouseDown(object sender, MouseEventArgs e)
        {
            dataGridViewEnrolledPlayers.Focus();
            if (e.Button == MouseButtons.Right)
            {
                // Select the DataGridView row closest to the mouse position
                var rowIndex = dataGridViewEnrolledPlayers.HitTest(e.X, e.Y).RowIndex;

                // Unselect all selected rows in the DataGridView
                dataGridViewEnrolledPlayers.ClearSelection();

                // Select the appropriate row in the DataGridView
                if (rowIndex >= 0)
                {
                    dataGridViewEnrolledPlayers.Rows[rowIndex].Selected = true;
                }
                else
                {
                    dataGridViewEnrolledPlayers.CurrentCell = null;
                }
            }
        }

        /// <summary>
        /// Drops the selected enrolled player, found by the ID in column 0. If no row is selected,
        /// an error box is shown instead.
        /// </summary>
        private void DataGridViewEnrolledPlayers_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the column header (row -1) is no double-click on a player.
            if (e.RowIndex < 0)
            {
                return;
            }

            if (dataGridViewEnrolledPlayers.SelectedRows.Count > 0)
            {
                DataGridViewRow selectedRow = dataGridViewEnrolledPlayers.SelectedRows[0];
                DropPlayer(selectedRow.Cells[0].Value as string, true);
            }
            else
            {
                MessageBox.Show(MyResources.NO_TOURNAMENT_PLAYER_SELECTED, MyResources.TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Repeats the Enter handler's button and team-field logic on every selection change but
        /// leaves the other grid alone, so the team details follow the selection as it moves.
        /// </summary>
        private void DataGridViewEnrolledPlayers_SelectionChanged(object sender, EventArgs e)
        {
            var currentTournament = GetCurrentTournament();
            if (currentTournament != null)
            {
                if (dataGridViewEnrolledPlayers.SelectedRows.Count > 0 && tabControlTournamentTabs.SelectedIndex != 0)
                {
                    if (currentTournament.PlayerMethod != PlayerMethod.Individual)
                    {
                        LoadTeamInformation(dataGridViewEnrolledPlayers.SelectedRows[0].Cells[0].Value as string);
                    }

                    buttonPlayerEnroll.Enabled = true;
                    buttonPlayerDrop.Enabled = true;
                }
                else
                {
                    if (currentTournament.PlayerMethod != PlayerMethod.Individual)
                    {
                        ResetTeamInformation();
                    }

                    buttonPlayerEnroll.Enabled = false;
                    buttonPlayerDrop.Enabled = false;
                }
            }
        }

        /// <summary>
        /// One context menu serves both grids, and SourceControl tells which grid opened it. With
        /// no selected row, every item is disabled. "Enrolled" means the player is in t.Players
        /// with DropReason.Active: an ID present in the tournament but dropped counts as not
        /// enrolled, so Enroll is enabled and Drop disabled.
        /// </summary>
        private void ContextMenuStripPlayers_Opening(object sender, CancelEventArgs e)
        {
            var control = ((ContextMenuStrip)sender).SourceControl;

            if (control == dataGridViewAllPlayers)
            {
                if (dataGridViewAllPlayers.SelectedRows.Count == 0)
                {
                    editPlayerToolStripMenuItem.Enabled = false;
                    deletePlayerToolStripMenuItem.Enabled = false;
                    enrollPlayerToolStripMenuItem.Enabled = false;
                    dropPlayerToolStripMenuItem1.Enabled = false;
                    assignSeatToolStripMenuItem.Enabled = false;
                    viewPlayerMatchHistoryToolStripMenuItem1.Enabled = false;
                    viewPenaltiesToolStripMenuItem.Enabled = false;
                }
                else
                {
                    var t = GetCurrentTournament();
                    // Edit is offered only when the selected ID contains a hyphen.
                    editPlayerToolStripMenuItem.Enabled = (dataGridViewAllPlayers.SelectedRows[0].Cells[0].Value as string).Contains('-');
                    deletePlayerToolStripMenuItem.Enabled = true;
                    // Any runs first so that FirstOrDefault below always finds a match and its
                    // DropReason can be read.
                    var enrolled = t.Players.Any(x => x.ID == dataGridViewAllPlayers.SelectedRows[0].Cells[0].Value as string);
                    if (enrolled)
                    {
                        enrolled = t.Players.FirstOrDefault(x => x.ID == dataGridViewAllPlayers.SelectedRows[0].Cells[0].Value as string).DropReason == DropReason.Active;
                    }
                    enrollPlayerToolStripMenuItem.Enabled = !enrolled;
                    dropPlayerToolStripMenuItem1.Enabled = enrolled;
                    // Seat, match history and penalties act on tournament entries, so they stay
                    // off when the menu opens from the all-players grid.
                    assignSeatToolStripMenuItem.Enabled = false;
                    viewPlayerMatchHistoryToolStripMenuItem1.Enabled = false;
                    viewPenaltiesToolStripMenuItem.Enabled = false;
                }
            }
            else if (control == dataGridViewEnrolledPlayers)
            {
                if (dataGridViewEnrolledPlayers.SelectedRows.Count == 0)
                {
                    editPlayerToolStripMenuItem.Enabled = false;
                    deletePlayerToolStripMenuItem.Enabled = false;
                    enrollPlayerToolStripMenuItem.Enabled = false;
                    dropPlayerToolStripMenuItem1.Enabled = false;
                    assignSeatToolStripMenuItem.Enabled = false;
                    viewPlayerMatchHistoryToolStripMenuItem1.Enabled = false;
                    viewPenaltiesToolStripMenuItem.Enabled = false;
                }
                else
                {
                    var t = GetCurrentTournament();
                    // Individual and team tournaments differ here only in Edit: individual entries
                    // follow the hyphen rule, while team entries can't be edited. Delete is never
                    // offered from this grid.
                    if (t.PlayerMethod == PlayerMethod.Individual)
                    {
                        editPlayerToolStripMenuItem.Enabled = (dataGridViewEnrolledPlayers.SelectedRows[0].Cells[0].Value as string).Contains('-');
                        deletePlayerToolStripMenuItem.Enabled = false;
                        // Relies on every ID shown in the enrolled grid having a matching entry in
                        // t.Players.
                        var enrolled = t.Players.FirstOrDefault(x => x.ID == dataGridViewEnrolledPlayers.SelectedRows[0].Cells[0].Value as string).DropReason == DropReason.Active;
                        enrollPlayerToolStripMenuItem.Enabled = !enrolled;
                        dropPlayerToolStripMenuItem1.Enabled = enrolled;
                        assignSeatToolStripMenuItem.Enabled = true;
                        viewPlayerMatchHistoryToolStripMenuItem1.Enabled = true;
                        // Penalties can be viewed only once at least one round exists.
                        viewPenaltiesToolStripMenuItem.Enabled = t.Rounds.Count > 0;
                    }
                    else
                    {
                        editPlayerToolStripMenuItem.Enabled = false;
                        deletePlayerToolStripMenuItem.Enabled = false;
                        var enrolled = t.Players.FirstOrDefault(x => x.ID == dataGridViewEnrolledPlayers.SelectedRows[0].Cells[0].Value as string).DropReason == DropReason.Active;
                        enrollPlayerToolStripMenuItem.Enabled = !enrolled;
                        dropPlayerToolStripMenuItem1.Enabled = enrolled;
                        assignSeatToolStripMenuItem.Enabled = true;
                        viewPlayerMatchHistoryToolStripMenuItem1.Enabled = true;
                        viewPenaltiesToolStripMenuItem.Enabled = t.Rounds.Count > 0;
                    }
                }
            }
        }

        /// <summary>
        /// Editing is refused once the tournament is Consolidated. Otherwise, after confirmation,
        /// the editor starts from the global record when opened from the all-players grid, or from
        /// a GlobalPlayer built from the tournament entry when opened from the enrolled grid. On
        /// OK, the tournament is always updated and saved, while the global list is replaced and
        /// saved only in the all-players case. Both grids are then rebuilt.
        /// </summary>
        private void EditPlayerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var t = GetCurrentTournament();
            if (t.Consolidated)
            {
                MessageBox.Show(MyResources.VALID_NO_EDIT, MyResources.TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(LogType.Error, "Main", "Unable to edit player because tournament is validated");
            }
            else
            {
                // The sender is the menu item, its current parent is the shared ContextMenuStrip,
                // and that strip's SourceControl is the grid that was right-clicked.
                var control = ((ContextMenuStrip)(((ToolStripMenuItem)sender).GetCurrentParent())).SourceControl;

                if (MessageBox.Show(MyResources.EditGlobalPlayerInformations, MyResources.TITLE_INFORMATION, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                {
                    GlobalPlayer player = null;

                    if (control == dataGridViewAllPlayers)
                    {
                        player = PelneLinEngine.GlobalPlayers.FirstOrDefault(x => x.PlayerID == dataGridViewAllPlayers.SelectedRows[0].Cells[0].Value as string);
                    }
                    else if (control == dataGridViewEnrolledPlayers)
                    {
                        var p = (Player)t.Players.FirstOrDefault(x => x.ID == dataGridViewEnrolledPlayers.SelectedRows[0].Cells[0].Value as string);
                        player = new GlobalPlayer()
                        {
                            PlayerID = p.ID,
                            PlayerLastName = p.PlayerLastName,
                            PlayerName = p.PlayerName
                        };
                    }

                    Logger.Write(LogType.Message, "Main", "Starting editor for player " + player.PlayerID);

                    using (var formPlayerInfo = new FormPlayerInfo(player))
                    {
                        if (formPlayerInfo.ShowDialog() == DialogResult.OK)
                        {
                            // The global record is looked up by the original ID before anything is
                            // replaced, because the edited result may carry a different PlayerID,
                            // as the next log line shows.
                            var p = PelneLinEngine.GlobalPlayers.FirstOrDefault(x => x.PlayerID == player.PlayerID);
                            var result = formPlayerInfo.GetSelectedPlayer();
                            Logger.Write(LogType.Message, "Main", "Trying to replace player " + player.PlayerID + " with " + result.PlayerID);
                            if (control == dataGridViewAllPlayers)
                            {
                                PelneLinEngine.ReplacePlayer(p.PlayerID, result);
                                PelneLinEngine.SavePlayersFile();
                            }
                            // The tournament entry is replaced under the old ID whichever grid the
                            // edit started from, so both paths keep the tournament in line with
                            // the edit.
                            t.ReplacePlayer(player.PlayerID, result);
                            PelneLinEngine.SaveTournamentToFile(t);
                            // Both grids are rebuilt after the saves, so they show the replaced
                            // data; the search text is then emptied.
                            CompileGlobalPlayers(null);
                            CompileEnrolledPlayers(t);
                            textBoxPlayerSearch.Text = String.Empty;
                            UpdateUI();
                        }
                        else
                        {
                            Logger.Write(LogType.Message, "Main", "Player editor closed without saving changes");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Deletion works only from the all-players grid and after confirmation. RemoveAll removes
        /// every global entry with the selected ID, including duplicates, and the players file is
        /// saved right away. The current tournament's players are not touched.
        /// </summary>
        private void DeletePlayerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var control = ((ContextMenuStrip)(((ToolStripMenuItem)sender).GetCurrentParent())).SourceControl;

            if (control == dataGridViewAllPlayers)
            {
                if (MessageBox.Show(MyResources.DeleteGlobalPlayerInformations, MyResources.TITLE_INFORMATION, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                {
                    PelneLinEngine.GlobalPlayers.RemoveAll(x => x.PlayerID == dataGridViewAllPlayers.SelectedRows[0].Cells[0].Value as string);
                    PelneLinEngine.SavePlayersFile();
                    // The log reads the ID from the grid row, which still holds it because this
                    // runs before CompileGlobalPlayers.
                    Logger.Write(LogType.Message, "Main", "Player " + dataGridViewAllPlayers.SelectedRows[0].Cells[0].Value + " removed from global players list");
                    CompileGlobalPlayers(null);
                    textBoxPlayerSearch.Text = String.Empty;
                    UpdateUI();
                }
            }
        }

        /// <summary>
        /// Enrolls from either grid by building a Player from columns 0 to 2 of the selected row.
        /// From the enrolled grid this re-enrolls a dropped entry, since the Opening handler
        /// enables Enroll there only when the entry is not active.
        /// </summary>
        private void EnrollPlayerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var control = ((ContextMenuStrip)(((ToolStripMenuItem)sender).GetCurrentParent())).SourceControl;

            if (control == dataGridViewAllPlayers)
            {
                DataGridViewRow selectedRow = dataGridViewAllPlayers.SelectedRows[0];
                EnrollPlayer(new Player()
                {
                    ID = selectedRow.Cells[0].Value as string,
                    PlayerName = selectedRow.Cells[1].Value as string,
                    PlayerLastName = selectedRow.Cells[2].Value as string
                }, true);
            }
            else if (control == dataGridViewEnrolledPlayers)
            {
                DataGridViewRow selectedRow = dataGridViewEnrolledPlayers.SelectedRows[0];
                EnrollPlayer(new Player()
                {
                    ID = selectedRow.Cells[0].Value as string,
                    PlayerName = selectedRow.Cells[1].Value as string,
                    PlayerLastName = selectedRow.Cells[2].Value as string
                }, true);
            }
        }

        /// <summary>
        /// Drops the player whose ID is in column 0 of the selected row of whichever grid opened
        /// the menu.
        /// </summary>
        private void DropPlayerToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            var control = ((ContextMenuStrip)(((ToolStripMenuItem)sender).GetCurrentParent())).SourceControl;

            if (control == dataGridViewAllPlayers)
            {
                DropPlayer(dataGridViewAllPlayers.SelectedRows[0].Cells[0].Value as string, true);
            }
            else if (control == dataGridViewEnrolledPlayers)
            {
                DropPlayer(dataGridViewEnrolledPlayers.SelectedRows[0].Cells[0].Value as string, true);
            }
        }

        /// <summary>
        /// Seat assignment is refused once the tournament is Consolidated and is handled only from
        /// the enrolled grid. The tournament is saved and the UI refreshed after FormSittings
        /// closes, whatever its dialog result.
        /// </summary>
        private void AssignSeatToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (GetCurrentTournament().Consolidated)
            {
                MessageBox.Show(MyResources.VALID_NO_EDIT, MyResources.TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write(LogType.Error, "Main", "Unable to edit assigned seat for player because tournament is validated");
            }
            else
            {
                var control = ((ContextMenuStrip)(((ToolStripMenuItem)sender).GetCurrentParent())).SourceControl;

                if (control == dataGridViewEnrolledPlayers)
                {
                    // FormSittings receives the tournament ID and the player ID, not the objects
                    // themselves.
                    using (var formSittings = new FormSittings(GetCurrentTournamentID(), dataGridViewEnrolledPlayers.SelectedRows[0].Cells[0].Value as string))
                    {
                        formSittings.ShowDialog();
                        PelneLinEngine.SaveTournamentToFile(GetCurrentTournament());
                        UpdateUI();
                    }
                }
            }
        }

        /// <summary>
        /// Filters the history by the selected enrolled player's ID. From any other source the
        /// filter stays an empty string, but the Opening handler never enables this item on the
        /// all-players grid.
        /// </summary>
        private void ViewPlayerMatchHistoryToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            var control = ((ContextMenuStrip)(((ToolStripMenuItem)sender).GetCurrentParent())).SourceControl;
            var playeridForFilter = string.Empty;

            if (control == dataGridViewEnrolledPlayers)
            {
                playeridForFilter = dataGridViewEnrolledPlayers.SelectedRows[0].Cells[0].Value as string;
            }

            TournamentMatchHistory(playeridForFilter);
        }
    }
}
