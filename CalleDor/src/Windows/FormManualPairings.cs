/*
 * Lets the user edit the pairings of a tournament's latest round by hand before they are accepted.
 * On load, the round's pairings are copied into Pairings and shown in the match grid. Splitting a
 * match moves its entrants into unpairedPlayers, which feeds the second grid. Ticking one or two
 * entrants and pressing bye or pair adds a new pairing at the lowest free table. After each
 * change, both grids are rebuilt from the two lists, and that rebuild also resets which buttons
 * are enabled. Confirm closes with OK only once every entrant is back in a match.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using CalleDor.Engine;
using CalleDor.Engine.Models;
using System.Drawing;
using CalleDor.Engine.Resources;

namespace CalleDor.Windows
{
    /// <summary>
    /// Dialog shown modally. The caller checks for DialogResult.OK before reading Pairings.
    /// </summary>
    public class FormManualPairings : Form
    {
        private IContainer components = null;
        /// <summary>
        /// Found once in the constructor by event id. Every rebuild and lookup here reads its
        /// Players, Rounds and PlayerMethod.
        /// </summary>
        private Tournament tournament = null;
        /// <summary>
        /// Entrants taken out of a match and not yet re-paired. It starts empty, so at load every
        /// entrant is still in a match.
        /// </summary>
        private List<EnrollmentInfo> unpairedPlayers = null;

        private GroupBox groupBoxCurrentMatches;
        private DataGridView dataGridViewPairings;
        private Button buttonSplitSelectedMatch;
        private Button buttonSplitAll;
        private GroupBox groupBox2;
        private DataGridView dataGridViewPlayers;
        private Button buttonGiveBye;
        private Button buttonPairPlayers;
        private Button buttonConfirm;
        private Button buttonClose;
        /// <summary>
        /// Column 0 of the players grid and its only editable column. The number of ticked rows
        /// decides which of the pair and bye buttons is enabled.
        /// </summary>
        private DataGridViewCheckBoxColumn playerCheck;
        /// <summary>
        /// Column 1 of the players grid. Holds the entrant's ID string, which the pair and bye
        /// handlers read back.
        /// </summary>
        private DataGridViewTextBoxColumn playerID;
        private DataGridViewTextBoxColumn playerName;
        /// <summary>
        /// Column 3 of the players grid. Holds the entrant's Win value, and the grid is sorted on
        /// it with most wins first.
        /// </summary>
        private DataGridViewTextBoxColumn playerPoints;
        /// <summary>
        /// Column 0 of the pairings grid. Holds the table number as an int, which the split handler
        /// casts back.
        /// </summary>
        private DataGridViewTextBoxColumn pairTable;
        private DataGridViewTextBoxColumn pairPlayer1;
        private DataGridViewTextBoxColumn pairPlayer2;

        /// <summary>
        /// The edited pairings for the latest round. Callers read this after the dialog closes with
        /// OK.
        /// </summary>
        public List<Pairing> Pairings { get; private set; }

        /// <summary>
        /// Only builds the controls and finds the tournament. The grids stay empty until Load fills
        /// them.
        /// </summary>
        public FormManualPairings(string id)
        {
            Logger.Write(LogType.Message, "Pairings", "Initializing manual pairings window for tournament " + id);
            InitializeComponent();
            tournament = PelneLinEngine.OpenTournaments.FirstOrDefault(x => x.EventID == id);
        }

        /// <summary>
        /// Pairings and unpairedPlayers are both created lazily inside these two calls, so no
        /// handler that uses them can run before Load.
        /// </summary>
        private void FormManualPairings_Load(object sender, EventArgs e)
        {
            CompilePairings();
            CompileUnpairedPlayers();
        }

        /// <summary>
        /// On Yes, every entrant of every match goes back to the unpaired list and the match grid
        /// is left empty. On No, nothing changes.
        /// </summary>
        private void ButtonSplitAll_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(MyResources.ManualSplitAll, MyResources.TITLE_INFORMATION, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
            {
                Logger.Write(LogType.Message, "Pairings", "Splitting all matches");
                foreach (Pairing pair in Pairings)
                {
                    // SplitOne only copies the entrants out. It does not remove the pairing, so
                    // the list is safe to enumerate here.
                    SplitOne(pair.TableNumber);
                }

                // Cleared after the loop, not inside it, because removing from Pairings while
                // enumerating it would throw.
                Pairings.Clear();
                CompilePairings();
                CompileUnpairedPlayers();
            }
        }

        private void ButtonSplitSelectedMatch_Click(object sender, EventArgs e)
        {
            // MultiSelect is off on this grid, so at most one row can be selected and only index 0
            // is read.
            if (dataGridViewPairings.SelectedRows.Count > 0)
            {
                DataGridViewRow row = dataGridViewPairings.SelectedRows[0];
                // The table column holds the int set in CompilePairings.
                int table = (int)row.Cells[0].Value;

                SplitOne(table);
                // Removed only after SplitOne, which needs to find the pairing by its table
                // number.
                Pairings.RemoveAll(x => x.TableNumber == table);
                CompilePairings();
                CompileUnpairedPlayers();
            }
            else
            {
                MessageBox.Show(MyResources.ManualNoPairSelect, MyResources.TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ButtonPairPlayers_Click(object sender, EventArgs e)
        {
            string p1 = null, p2 = null;
            foreach (DataGridViewRow row in dataGridViewPlayers.Rows)
            {
                // Every row's checkbox is set to false when built, so this cast always sees a
                // bool.
                if ((bool)row.Cells[0].Value)
                {
                    if (p1 == null)
                        p1 = row.Cells[1].Value as string;
                    else if (p2 == null)
                        p2 = row.Cells[1].Value as string;
                    // Only the first two ticked rows are used; EnablePair enables this button only
                    // when exactly two are ticked.
                    if (p1 != null && p2 != null)
                        break;
                }
            }

            // Passes the IDs from column 1 of the ticked rows. CreatePair removes those entrants
            // from the unpaired list by the same IDs.
            CreatePair(p1, p2);
        }

        private void ButtonGiveBye_Click(object sender, EventArgs e)
        {
            string p1 = null;
            // Takes the first ticked row. EnablePair enables this button only when exactly one row
            // is ticked.
            foreach (DataGridViewRow row in dataGridViewPlayers.Rows)
            {
                if ((bool)row.Cells[0].Value)
                {
                    p1 = row.Cells[1].Value as string;
                    break;
                }
            }

            // "0" as the second entrant marks a bye. SplitOne and CompilePairings both treat P2 ==
            // "0" as no opponent.
            CreatePair(p1, "0");
        }

        private void DataGridViewPairings_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicking a match splits it, the same as the split button. A header (row -1)
            // is no match.
            if (e.RowIndex >= 0)
                ButtonSplitSelectedMatch_Click(sender, null);
        }

        private void DataGridViewPairings_SelectionChanged(object sender, EventArgs e)
        {
            // Keeps the split button in step with whether a match row is selected. CompilePairings
            // detaches this handler while it rebuilds the grid.
            if (dataGridViewPairings.SelectedRows.Count > 0)
            {
                buttonSplitSelectedMatch.Enabled = true;
            }
            else
            {
                buttonSplitSelectedMatch.Enabled = false;
            }
        }

        private void DataGridViewPlayers_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Fires after each committed tick, so the button states track the current number of
            // ticks.
            EnablePair();
        }

        private void DataGridViewPlayers_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dataGridViewPlayers.IsCurrentCellDirty)
            {
                // Commits the checkbox straight away so CellValueChanged fires on each click, not
                // only when the cell loses focus. Otherwise EnablePair would see stale ticks.
                dataGridViewPlayers.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Finds the pairing by table number and appends its entrants, looked up in
        /// tournament.Players by ID, to unpairedPlayers. A bye adds one entrant and a real match
        /// adds two.
        /// </summary>
        private void SplitOne(int table)
        {
            Pairing p = Pairings.FirstOrDefault(x => x.TableNumber == table);
            Logger.Write(LogType.Message, "Pairings", "Splitting between " + p.P1 + " and " + p.P2);

            // Moves the entrants back to the unpaired list. The opponent is skipped for a bye.
            unpairedPlayers.Add(tournament.Players.FirstOrDefault(x => x.ID == p.P1));
            if (p.P2 != "0")
            {
                unpairedPlayers.Add(tournament.Players.FirstOrDefault(x => x.ID == p.P2));
            }
        }

        /// <summary>
        /// Adds a pairing marked Manual with no result, drops its entrants from the unpaired list,
        /// then rebuilds both grids. p2 is either a second entrant ID or the bye marker "0".
        /// </summary>
        private void CreatePair(string p1, string p2)
        {
            Logger.Write(LogType.Message, "Pairings", "Pairing " + p1 + " and " + p2 + " manually");
            // Picks the lowest free table number. Tables 1, 2, 4 give 3; tables 1, 2, 3 give 4; an
            // empty list gives 1.
            int tableNumber = 1;
            if (Pairings.Count > 0)
            {
                // Sorted copy so the scan below can walk table numbers in order. A gap left by an
                // earlier split is reused before any number past the end.
                List<Pairing> sort = Pairings.OrderBy(x => x.TableNumber).ToList();
                for (int i = 0; i < sort.Count; i++)
                {
                    // The first table number that differs from the running counter is a gap, so
                    // the counter already holds the free number.
                    if (tableNumber != sort[i].TableNumber)
                        break;
                    tableNumber++;
                }
            }

            // Appended at the end of the list. The order does not matter, because every rebuild
            // orders the pairings by table.
            Pairings.Add(new Pairing
                {
                    P1 = p1,
                    P2 = p2,
                    TableNumber = tableNumber,
                    Result = PairingResult.None,
                    Manual = true
                });
            // Removes both entrants from the unpaired list; for a bye only p1 is removed.
            unpairedPlayers.RemoveAll(x => x.ID == p1 || x.ID == p2);
            CompilePairings();
            CompileUnpairedPlayers();
        }

        /// <summary>
        /// Reads every checkbox rather than tracking clicks. One tick enables bye only, two enable
        /// pair only, and zero or three or more disable both.
        /// </summary>
        private void EnablePair()
        {
            int count = 0;
            foreach (DataGridViewRow row in dataGridViewPlayers.Rows)
            {
                if ((bool)row.Cells[0].Value)
                    count++;
            }

            if (count == 1)
            {
                buttonGiveBye.Enabled = true;
                buttonPairPlayers.Enabled = false;
            }
            else if (count == 2)
            {
                buttonPairPlayers.Enabled = true;
                buttonGiveBye.Enabled = false;
            }
            else
            {
                buttonPairPlayers.Enabled = false;
                buttonGiveBye.Enabled = false;
            }
        }

        /// <summary>
        /// Fills the match grid with one row per pairing: the table number, then a display name for
        /// each side. In team events, the display name is the team name followed by its members in
        /// TeamPosition order.
        /// </summary>
        private void CompilePairings()
        {
            if (Pairings == null)
            {
                // Loaded from the highest-numbered round only once. Later rebuilds show the edited
                // list. ToList makes a new list, so adding or removing pairings here does not
                // change the round's own collection.
                Pairings = tournament.Rounds.OrderByDescending(x => x.RoundNo).FirstOrDefault().Pairings.ToList();
            }

            // Detached while rows are cleared and re-added, so the rebuild does not toggle the
            // split button. It is re-attached at the end.
            dataGridViewPairings.SelectionChanged -= DataGridViewPairings_SelectionChanged;
            dataGridViewPairings.Rows.Clear();
            dataGridViewPairings.AllowUserToAddRows = true;
            foreach (Pairing pair in Pairings.OrderBy(x => x.TableNumber))
            {
                // Cloning Rows[0] relies on the new-row template, which exists only while
                // AllowUserToAddRows is true. That is why it is switched on before this loop and
                // off again afterwards.
                DataGridViewRow row = (DataGridViewRow)dataGridViewPairings.Rows[0].Clone();
                // The player method decides whether entrants are cast to Player or Team. Both the
                // name format and the cast depend on it.
                if (tournament.PlayerMethod == PlayerMethod.Individual)
                {
                    Player p1 = (Player)tournament.Players.FirstOrDefault(x => x.ID == pair.P1);
                    // The bye marker "0" is not looked up in Players. A null p2 is what makes the
                    // second cell show the bye text.
                    Player p2 = pair.P2 == "0" ? null : (Player)tournament.Players.FirstOrDefault(x => x.ID == pair.P2);
                    row.Cells[1].Value = p1.GetName(NameOrderOptions.FirstName_First);
                    row.Cells[2].Value = p2 == null ? "***BYE***" : p2.GetName(NameOrderOptions.FirstName_First);
                }
                else
                {
                    Team t1 = (Team)tournament.Players.FirstOrDefault(x => x.ID == pair.P1);
                    Team t2 = pair.P2 == "0" ? null : (Team)tournament.Players.FirstOrDefault(x => x.ID == pair.P2);
                    row.Cells[1].Value = t1.TeamName + " (";
                    foreach (Player member in t1.TeamMembers.OrderBy(x => x.TeamPosition))
                    {
                        row.Cells[1].Value += member.GetName(NameOrderOptions.LastName_First) + ", ";
                    }
                    // Drops the trailing ", " left by the loop. "Red (Doe, Jane, Roe, Rick, "
                    // becomes "Red (Doe, Jane, Roe, Rick)".
                    row.Cells[1].Value = (row.Cells[1].Value as string).Substring(0, (row.Cells[1].Value as string).Length - 2) + ")";

                    // A bye shows only the bye text. The member list and its bracket are built
                    // only when t2 is an actual team.
                    row.Cells[2].Value = t2 == null ? "***BYE***" : t2.TeamName + " (";
                    if (t2 != null)
                    {
                        foreach (Player member in t2.TeamMembers.OrderBy(x => x.TeamPosition))
                        {
                            row.Cells[2].Value += member.GetName(NameOrderOptions.LastName_First) + ", ";
                        }
                        row.Cells[2].Value = (row.Cells[2].Value as string).Substring(0, (row.Cells[2].Value as string).Length - 2) + ")";
                    }
                }
                // Stored as an int, not text, so the column sort below is numeric and the split
                // handler can cast it back.
                row.Cells[0].Value = pair.TableNumber;

                dataGridViewPairings.Rows.Add(row);
            }

            // Switched back off so the user sees no blank new row under the matches.
            dataGridViewPairings.AllowUserToAddRows = false;
            dataGridViewPairings.ClearSelection();
            // Clearing both the selection and the current cell leaves no match highlighted after a
            // rebuild.
            dataGridViewPairings.CurrentCell = null;
            // Sorts on column 0 ascending, so the table number decides the order shown.
            dataGridViewPairings.Sort(dataGridViewPairings.Columns[0], ListSortDirection.Ascending);
            dataGridViewPairings.SelectionChanged += DataGridViewPairings_SelectionChanged;
        }

        /// <summary>
        /// Fills the players grid from unpairedPlayers with an unticked box, the ID, a display name
        /// and the Win value. Team names are built the same way as in the match grid.
        /// </summary>
        private void CompileUnpairedPlayers()
        {
            if (unpairedPlayers == null)
            {
                unpairedPlayers = new List<EnrollmentInfo>();
            }

            dataGridViewPlayers.Rows.Clear();
            dataGridViewPlayers.AllowUserToAddRows = true;
            foreach (EnrollmentInfo player in unpairedPlayers)
            {
                // The same template clone as in CompilePairings, so AllowUserToAddRows must be on
                // here too.
                DataGridViewRow row = (DataGridViewRow)dataGridViewPlayers.Rows[0].Clone();
                // Every rebuilt row starts unticked, which is why the checkbox casts elsewhere
                // always find a bool.
                row.Cells[0].Value = false;
                row.Cells[1].Value = player.ID;
                if (tournament.PlayerMethod == PlayerMethod.Individual)
                {
                    row.Cells[2].Value = ((Player)player).GetName(NameOrderOptions.FirstName_First);
                    // Shows the raw Win value in the points column. The team branch below fills it
                    // the same way.
                    row.Cells[3].Value = player.Win;
                }
                else
                {
                    Team team = (Team)player;
                    string name = team.TeamName + " (";
                    foreach (Player member in team.TeamMembers.OrderBy(x => x.TeamPosition))
                    {
                        name += member.GetName(NameOrderOptions.LastName_First) + ", ";
                    }
                    name = name.Substring(0, name.Length - 2) + ")";
                    row.Cells[2].Value = name;
                    row.Cells[3].Value = player.Win;
                }

                dataGridViewPlayers.Rows.Add(row);
            }

            dataGridViewPlayers.AllowUserToAddRows = false;
            dataGridViewPlayers.ClearSelection();
            dataGridViewPlayers.CurrentCell = null;
            // Sorts on Win, descending, so the entrants with most wins are listed first when
            // choosing opponents.
            dataGridViewPlayers.Sort(dataGridViewPlayers.Columns[3], ListSortDirection.Descending);

            // Rebuilt rows start unticked, so the pair and bye buttons are reset to match.
            EnablePair();
            // Confirm is allowed only once no entrant is left unpaired.
            buttonConfirm.Enabled = unpairedPlayers.Count == 0;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, when one was created, before the base
            // form releases its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the two grids with their columns, the four action buttons, and Confirm and
        /// Close. Texts and layout come from the form's resources. Confirm carries DialogResult OK
        /// and Close carries Cancel, so a click on either ends the modal dialog with that result.
        /// ControlBox is off, which leaves those buttons, Enter on AcceptButton and Escape on
        /// CancelButton as the ways to close it.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormManualPairings));
            this.groupBoxCurrentMatches = new System.Windows.Forms.GroupBox();
            this.dataGridViewPairings = new System.Windows.Forms.DataGridView();
            this.pairTable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pairPlayer1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pairPlayer2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonSplitSelectedMatch = new System.Windows.Forms.Button();
            this.buttonSplitAll = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dataGridViewPlayers = new System.Windows.Forms.DataGridView();
            this.playerCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.playerID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.playerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.playerPoints = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonGiveBye = new System.Windows.Forms.Button();
            this.buttonPairPlayers = new System.Windows.Forms.Button();
            this.buttonConfirm = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.groupBoxCurrentMatches.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPairings)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPlayers)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxCurrentMatches
            // 
            resources.ApplyResources(this.groupBoxCurrentMatches, "groupBoxCurrentMatches");
            this.groupBoxCurrentMatches.Controls.Add(this.dataGridViewPairings);
            this.groupBoxCurrentMatches.Controls.Add(this.buttonSplitSelectedMatch);
            this.groupBoxCurrentMatches.Controls.Add(this.buttonSplitAll);
            this.groupBoxCurrentMatches.Name = "groupBoxCurrentMatches";
            this.groupBoxCurrentMatches.TabStop = false;
            // 
            // dataGridViewPairings
            // 
            resources.ApplyResources(this.dataGridViewPairings, "dataGridViewPairings");
            this.dataGridViewPairings.AllowUserToAddRows = false;
            this.dataGridViewPairings.AllowUserToDeleteRows = false;
            this.dataGridViewPairings.AllowUserToResizeColumns = false;
            this.dataGridViewPairings.AllowUserToResizeRows = false;
            this.dataGridViewPairings.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPairings.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.pairTable,
            this.pairPlayer1,
            this.pairPlayer2});
            this.dataGridViewPairings.MultiSelect = false;
            this.dataGridViewPairings.Name = "dataGridViewPairings";
            this.dataGridViewPairings.ReadOnly = true;
            this.dataGridViewPairings.RowHeadersVisible = false;
            this.dataGridViewPairings.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewPairings.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridViewPairings_CellDoubleClick);
            this.dataGridViewPairings.SelectionChanged += new System.EventHandler(this.DataGridViewPairings_SelectionChanged);
            // 
            // pairTable
            // 
            resources.ApplyResources(this.pairTable, "pairTable");
            this.pairTable.Name = "pairTable";
            this.pairTable.ReadOnly = true;
            // 
            // pairPlayer1
            // 
            this.pairPlayer1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.pairPlayer1, "pairPlayer1");
            this.pairPlayer1.Name = "pairPlayer1";
            this.pairPlayer1.ReadOnly = true;
            // 
            // pairPlayer2
            // 
            this.pairPlayer2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.pairPlayer2, "pairPlayer2");
            this.pairPlayer2.Name = "pairPlayer2";
            this.pairPlayer2.ReadOnly = true;
            // 
            // buttonSplitSelectedMatch
            // 
            resources.ApplyResources(this.buttonSplitSelectedMatch, "buttonSplitSelectedMatch");
            this.buttonSplitSelectedMatch.Name = "buttonSplitSelectedMatch";
            this.buttonSplitSelectedMatch.UseVisualStyleBackColor = true;
            this.buttonSplitSelectedMatch.Click += new System.EventHandler(this.ButtonSplitSelectedMatch_Click);
            // 
            // buttonSplitAll
            // 
            resources.ApplyResources(this.buttonSplitAll, "buttonSplitAll");
            this.buttonSplitAll.Name = "buttonSplitAll";
            this.buttonSplitAll.UseVisualStyleBackColor = true;
            this.buttonSplitAll.Click += new System.EventHandler(this.ButtonSplitAll_Click);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.dataGridViewPlayers);
            this.groupBox2.Controls.Add(this.buttonGiveBye);
            this.groupBox2.Controls.Add(this.buttonPairPlayers);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // dataGridViewPlayers
            // 
            resources.ApplyResources(this.dataGridViewPlayers, "dataGridViewPlayers");
            this.dataGridViewPlayers.AllowUserToAddRows = false;
            this.dataGridViewPlayers.AllowUserToDeleteRows = false;
            this.dataGridViewPlayers.AllowUserToResizeColumns = false;
            this.dataGridViewPlayers.AllowUserToResizeRows = false;
            this.dataGridViewPlayers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPlayers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.playerCheck,
            this.playerID,
            this.playerName,
            this.playerPoints});
            this.dataGridViewPlayers.MultiSelect = false;
            this.dataGridViewPlayers.Name = "dataGridViewPlayers";
            this.dataGridViewPlayers.RowHeadersVisible = false;
            this.dataGridViewPlayers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewPlayers.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridViewPlayers_CellValueChanged);
            this.dataGridViewPlayers.CurrentCellDirtyStateChanged += new System.EventHandler(this.DataGridViewPlayers_CurrentCellDirtyStateChanged);
            // 
            // playerCheck
            // 
            resources.ApplyResources(this.playerCheck, "playerCheck");
            this.playerCheck.Name = "playerCheck";
            // 
            // playerID
            // 
            resources.ApplyResources(this.playerID, "playerID");
            this.playerID.Name = "playerID";
            this.playerID.ReadOnly = true;
            // 
            // playerName
            // 
            this.playerName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.playerName, "playerName");
            this.playerName.Name = "playerName";
            this.playerName.ReadOnly = true;
            // 
            // playerPoints
            // 
            resources.ApplyResources(this.playerPoints, "playerPoints");
            this.playerPoints.Name = "playerPoints";
            this.playerPoints.ReadOnly = true;
            // 
            // buttonGiveBye
            // 
            resources.ApplyResources(this.buttonGiveBye, "buttonGiveBye");
            this.buttonGiveBye.Name = "buttonGiveBye";
            this.buttonGiveBye.UseVisualStyleBackColor = true;
            this.buttonGiveBye.Click += new System.EventHandler(this.ButtonGiveBye_Click);
            // 
            // buttonPairPlayers
            // 
            resources.ApplyResources(this.buttonPairPlayers, "buttonPairPlayers");
            this.buttonPairPlayers.Name = "buttonPairPlayers";
            this.buttonPairPlayers.UseVisualStyleBackColor = true;
            this.buttonPairPlayers.Click += new System.EventHandler(this.ButtonPairPlayers_Click);
            // 
            // buttonConfirm
            // 
            resources.ApplyResources(this.buttonConfirm, "buttonConfirm");
            this.buttonConfirm.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonConfirm.Name = "buttonConfirm";
            this.buttonConfirm.UseVisualStyleBackColor = true;
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // FormManualPairings
            // 
            this.AcceptButton = this.buttonConfirm;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ControlBox = false;
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonConfirm);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBoxCurrentMatches);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormManualPairings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FormManualPairings_Load);
            this.groupBoxCurrentMatches.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPairings)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPlayers)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
