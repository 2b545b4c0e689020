/*
 * Runs the main window's startup, shutdown and keyboard handling, and declares the controls the
 * rest of the form works with. The constructor starts a named-pipe server, and each message it
 * raises is loaded as a tournament file on the UI thread unless a modal dialog is open.
 * FormMain_Load builds the global players and UI, opens any file passed at launch, tries the
 * online login and starts a 100 ms GUI timer. FormMain_FormClosing asks for confirmation, then
 * stops that timer and the pipe server. FormMain_KeyDown uses PressedKeysSequence and
 * KeysStopwatch across presses to turn quick digit presses into a table selection, and maps keypad
 * keys to match results; menu and logo handlers forward to methods such as TournamentCreate and
 * ShowRankedFights.
 */
using CalleDor.Engine;
using CalleDor.Engine.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Timers;
using System.Windows.Forms;

namespace CalleDor.Windows
{
    public partial class FormMain : Form
    {
        private const string RANKED_FIGHTS_ID = "RANKED_FIGHTS";

        private Dictionary<string, PanelType> LastPanelForTournament = new Dictionary<string, PanelType>();

        private FormTournamentResult FormResults;
        private FormRandom FormRandom;
        /// <summary>
        /// Null until FormMain_Load creates it after the login attempt, and set back to null when
        /// the window closes, so code that reads it has to allow for null.
        /// </summary>
        private System.Timers.Timer stopwatchGUI;
        /// <summary>
        /// Digits typed so far on the pairings panel. It is reset when the gap between presses
        /// exceeds 350 ms or when no table number starts with it.
        /// </summary>
        private string PressedKeysSequence = String.Empty;
        /// <summary>
        /// Measures the gap between digit presses in FormMain_KeyDown. It starts on the first
        /// digit, restarts on each later digit, and is stopped by the default branch of
        /// FormMain_KeyDown, so it keeps running while the pairings panel stays visible.
        /// </summary>
        private System.Diagnostics.Stopwatch KeysStopwatch = new System.Diagnostics.Stopwatch();
        /// <summary>
        /// Created and started in the constructor, and stopped in FormMain_FormClosing once the
        /// close goes ahead. Each message it raises is handled by NamedPipeMessageReceived.
        /// </summary>
        private NamedPipesServer namedPipeServer;

        /// <summary>
        /// While this list is non-empty, closing the window asks for confirmation and shows the
        /// count.
        /// </summary>
        List<string> ValidatingTournaments = new List<string>();

        public FormMain()
        {
            Logger.Write(LogType.Message, "Main", "Initializing main window");
            // The pipe server starts before InitializeComponent, before the window handle exists.
            // A message that arrives before the handle is created makes Invoke throw in
            // NamedPipeMessageReceived and is discarded.
            namedPipeServer = new NamedPipesServer();
            // The handler is attached before Start, so the server already has a subscriber when it
            // begins listening.
            namedPipeServer.MessageReceivedEvent += NamedPipeMessageReceived;
            namedPipeServer.Start();
            // Until InitializeComponent runs, the control fields declared in the Controls region
            // are still null.
            InitializeComponent();
        }

        /// <summary>
        /// Holds the path passed to FormMain(string). It stays null when the parameterless
        /// constructor is used, and FormMain_Load reads it once and then clears it.
        /// </summary>
        private string _filename;

        /// <summary>
        /// The file is only remembered here. It is opened in FormMain_Load, after the global
        /// players are compiled and the UI is updated.
        /// </summary>
        public FormMain(string filename) : this()
        {
            _filename = filename;
        }

        /// <summary>
        /// Startup order: global players and UI first, then the file given at launch, then the
        /// online login. The login can show a modal login window before the GUI timer is created.
        /// </summary>
        private async void FormMain_Load(object sender, EventArgs e)
        {
            CompileGlobalPlayers(null);
            UpdateUI();

            if (_filename != null)
            {
                // A path given at launch goes through the same TournamentLoad call as a path
                // received over the named pipe.
                TournamentLoad(_filename);
                // Cleared so the path is opened only once.
                _filename = null;
            }

            Logger.Write(LogType.Message, "Main", "Starting online thread");
            // Any failure during login, including a thrown network error, is swallowed so startup
            // continues without the online service. The login window is shown only when
            // TournamentOrganizerLogin returns false.
            try
            {
                // The handler is async void and starts on the UI thread, so the code after this
                // await resumes on the UI thread. The login window and the later UpdateUI calls
                // therefore run there.
                if (!await TalraVik.TournamentOrganizerLogin(Settings.Token))
                {
                    Logger.Write(LogType.Warning, "Main", "Server login information missing or expired. Loading login window");
                    // The dialog's result is not read. Whether the user logs in or just closes the
                    // window, startup continues with the next steps.
                    using (var form = new FormLogin(Settings.TOCode))
                    {
                        // The using block disposes the login window after ShowDialog returns,
                        // because a form shown with ShowDialog is not disposed when it closes.
                        form.ShowDialog();
                    }
                }
            }
            catch { }

            // This runs again after the login attempt, so it sees the state that follows a
            // successful login, a login window or a swallowed error alike.
            UpdateUI();

            CheckUpdates();

            // System.Timers.Timer raises Elapsed on a thread-pool thread every 100 ms, so
            // UpdateStopwatch runs off the UI thread.
            stopwatchGUI = new System.Timers.Timer(100);
            stopwatchGUI.Elapsed += UpdateStopwatch;
            // With AutoReset true, Elapsed fires repeatedly instead of once. Setting Enabled to
            // true on the next line starts the timer.
            stopwatchGUI.AutoReset = true;
            stopwatchGUI.Enabled = true;

            UpdateAllPlayers();
        }

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Two confirmations. Pending validations are asked about first. The open-tournaments
            // prompt is shown only if the first prompt was not needed or was answered Yes. Any
            // answer other than Yes cancels the close.
            if (ValidatingTournaments.Count > 0 && MessageBox.Show(string.Format(MyResources.PROGRAM_CLOSING_WITH_UPLOAD, ValidatingTournaments.Count), MyResources.TITLE_INFORMATION, MessageBoxButtons.YesNo, MessageBoxIcon.Information) != DialogResult.Yes)
            {
                e.Cancel = true;
            }
            else if (PelneLinEngine.OpenTournaments != null && PelneLinEngine.OpenTournaments.Count > 0 && MessageBox.Show(string.Format(MyResources.PROGRAM_CLOSING_WITH_TOURNAMENTS, PelneLinEngine.OpenTournaments.Count), MyResources.TITLE_INFORMATION, MessageBoxButtons.YesNo, MessageBoxIcon.Information) != DialogResult.Yes)
            {
                // OpenTournaments is checked for null first, so a null collection skips this
                // prompt instead of throwing.
                e.Cancel = true;
            }
            
            // The timer and pipe server are stopped only when the close goes ahead. A cancelled
            // close leaves the clock updates and the file hand-off running.
            if (!e.Cancel)
            {
                // Stop sets Enabled to false. The reference is then cleared, so a later check sees
                // null.
                if (stopwatchGUI != null && stopwatchGUI.Enabled)
                {
                    stopwatchGUI.Stop();
                    stopwatchGUI = null;
                }
                // After this, files handed over by another instance are no longer received.
                namedPipeServer.Stop();
            }
        }

        /// <summary>
        /// Only three cases react. Pairings handles digits and result keys, RankedFights handles
        /// result keys, and any other panel only stops the digit stopwatch. Keys.Subtract, Keys.Add
        /// and Keys.Multiply are the numeric keypad minus, plus and multiply keys, not the top-row
        /// characters.
        /// </summary>
        private void FormMain_KeyDown(object sender, KeyEventArgs e)
        {
            switch (GetVisiblePanel())
            {
                case PanelType.Pairings:
                    // && binds tighter than ||, so this reads as a top-row digit or a keypad
                    // digit. KeyCode leaves out modifiers, so Shift or Ctrl held with a digit is
                    // still counted as that digit.
                    if (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9 || e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9)
                    {
                        // The stopwatch restarts on every digit, so the 350 ms window is measured
                        // between consecutive presses, not from the first digit of the number.
                        if (!KeysStopwatch.IsRunning)
                        {
                            // On the first digit, or after the default branch has stopped the
                            // stopwatch, timing starts again and PressedKeysSequence keeps its
                            // earlier digits. Only the prefix check below can discard them.
                            KeysStopwatch.Start();
                        }
                        else if (KeysStopwatch.ElapsedMilliseconds <= 350)
                        {
                            // Within 350 ms the new digit extends the number being typed.
                            KeysStopwatch.Restart();
                        }
                        else
                        {
                            KeysStopwatch.Restart();
                            // More than 350 ms have passed since the previous digit, so the number
                            // starts over with this digit.
                            PressedKeysSequence = String.Empty;
                        }
                        int key = (int)e.KeyCode;

                        // Keys.D0..D9 have codes 48..57 and Keys.NumPad0..NumPad9 have 96..105, so
                        // a code below 96 is a top-row digit. Both map to 0..9: D7 (55) and
                        // NumPad7 (103) each give 7.
                        if (key - (int)Keys.NumPad0 < 0)
                        {
                            key -= (int)Keys.D0;
                        }
                        else
                        {
                            key -= (int)Keys.NumPad0;
                        }

                        // Digits typed less than 350 ms apart build one table number, so pressing
                        // 1 then 2 quickly selects table 12, while a slower press starts a new
                        // number. The parse cannot overflow: before this append the string is
                        // either a prefix of an existing table number or a single digit, so it
                        // grows by at most one digit past that.
                        PressedKeysSequence += key.ToString();
                        int tableNumber = int.Parse(PressedKeysSequence);
                        // Items must be boxed ints, or Cast<int> throws InvalidCastException. When
                        // no table number starts with the typed digits, the last digit alone
                        // starts a new number. With tables 1..20, typing 2 then 5 quickly gives
                        // 25, which matches nothing, so the selection becomes 5.
                        if (!comboBoxPairingTable.Items.Cast<int>().Any(x => x.ToString().StartsWith(PressedKeysSequence)))
                        {
                            PressedKeysSequence = key.ToString();
                            tableNumber = int.Parse(PressedKeysSequence);
                        }

                        // While more digits may follow, the value can be a prefix rather than a
                        // table. With tables 10..15 and only 1 typed so far, SelectedItem is set
                        // to 1, which is not in the list.
                        comboBoxPairingTable.SelectedItem = tableNumber;
                    }
                    //Check if player 1 has won
                    if (e.KeyCode == Keys.Subtract && groupBoxPairingMatchResults.Visible)
                    {
                        // Setting Checked raises CheckedChanged, so any result handler attached by
                        // AddResultHandlers runs as it would for a mouse click.
                        radioButtonPairingP1Win.Checked = true;
                        // SuppressKeyPress also sets Handled, so the key's character is not passed
                        // on to the focused control, such as the table combo box or a text box.
                        e.SuppressKeyPress = true;
                    }
                    //Check if player 2 has won
                    if (e.KeyCode == Keys.Add && groupBoxPairingMatchResults.Visible)
                    {
                        radioButtonPairingP2Win.Checked = true;
                        e.SuppressKeyPress = true;
                    }
                    //Check for double loss
                    if (e.KeyCode == Keys.Multiply && groupBoxPairingMatchResults.Visible)
                    {
                        // Keypad multiply records a double loss. Pending has no keyboard shortcut
                        // on either panel.
                        radioButtonPairingDoubleLoss.Checked = true;
                        e.SuppressKeyPress = true;
                    }
                    break;
                case PanelType.RankedFights:
                    // Same shortcuts as on the pairings panel. Ranked fights have no double-loss
                    // key.
                    if (e.KeyCode == Keys.Subtract && groupBoxRankedFightResult.Visible)
                    {
                        // This works as on the pairings panel: checking the radio button raises
                        // its CheckedChanged event, and the keystroke is suppressed.
                        radioButtonRankedFightWinPlayer1.Checked = true;
                        e.SuppressKeyPress = true;
                    }
                    if (e.KeyCode == Keys.Add && groupBoxRankedFightResult.Visible)
                    {
                        radioButtonRankedFightWinPlayer2.Checked = true;
                        e.SuppressKeyPress = true;
                    }
                    break;
                default:
                    // On any other panel, a key press stops the digit stopwatch once more than 400
                    // ms have passed since the last restart.
                    if (KeysStopwatch.IsRunning && KeysStopwatch.ElapsedMilliseconds > 400)
                    {
                        // Once stopped, the next digit on the pairings panel takes the Start
                        // branch, which does not clear PressedKeysSequence.
                        KeysStopwatch.Stop();
                    }
                    break;
            }
        }

        /// <summary>
        /// Receives a message from namedPipeServer and passes it to TournamentLoad as a file path,
        /// on the UI thread.
        /// </summary>
        private void NamedPipeMessageReceived(object sender, string args)
        {
            try
            {
                // Invoke runs the load on the UI thread and blocks the calling thread until it
                // finishes. Invoke throws if the window handle does not exist yet or the form is
                // disposed. The empty catch drops the message in that case, as it does any error
                // from TournamentLoad.
                this.Invoke(new Action(() =>
                {
                    // The return leaves only the lambda. A file that arrives while any modal
                    // dialog is open is dropped, not queued.
                    foreach (Form f in Application.OpenForms)
                        if (f.Modal)                                        
                            return; //if a modal dialog is open, don't interact with it
                    
                    TournamentLoad(args);                    
                    //take windows focus
                    TopMost = true;
                    // Setting TopMost and clearing it at once raises the window above other
                    // windows, then returns it to normal stacking so it does not stay on top.
                    TopMost = false;
                }));
            }
            catch { }
        }

        #region GUI Event Handlers

        #region -- General Panel Controls --

        /// <summary>
        /// Each handler in these two regions only forwards the click to one method, so changes in
        /// behaviour belong in the called method.
        /// </summary>
        private void PictureBoxTelvanorLogo_Click(object sender, EventArgs e)
        {
            TalraVik.LaunchBushiroadWebsite();
        }

        private void PictureBoxOrientalLogo_Click(object sender, EventArgs e)
        {
            TalraVik.LaunchPelneLinWebsite();
        }

        private void NewTournamentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TournamentCreate();
        }

        private void OpenTournamentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TournamentLoadDialog();
        }

        private void CloseCurrentTournamentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TournamentClose();
        }

        #endregion
        #region -- Menu Bar --

        private void RankedFightsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowRankedFights();
        }

        private void RandomNumberGeneratorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenRNG();
        }

        private void OptionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenOptions();
        }

        private void ShowLogFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenLogFile();
        }

        private void ExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Close goes through FormMain_FormClosing, so Exit shows the same confirmations and
            // can be cancelled the same way.
            Close();
        }

        #endregion

        #endregion

        #region Controls

        private IContainer components;
        private MenuStrip mnuMainMenu;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem newTournamentToolStripMenuItem;
        private ToolStripMenuItem openTournamentToolStripMenuItem;
        private ToolStripMenuItem closeCurrentTournamentToolStripMenuItem;
        private ToolStripSeparator toolStripFileSeparator1;
        private ToolStripMenuItem optionsToolStripMenuItem;
        private ToolStripSeparator toolStripFileSeparator3;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem tournamentToolStripMenuItem;
        private ToolStripMenuItem playersToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private StatusStrip statusStrip;
        private ToolStripMenuItem editTournamentInformationsToolStripMenuItem;
        private ToolStripMenuItem viewPlayersToolStripMenuItem;
        private ToolStripMenuItem pairingsToolStripMenuItem;
        private ToolStripMenuItem viewPairingsToolStripMenuItem;
        private ToolStrip mnuToolStrip;
        private SplitContainer splitContainerMain;
        private PictureBox pictureBoxTelvanorLogo;
        private PictureBox pictureBoxOrientalLogo;
        private TabControl tabControlTournamentTabs;
        private TabPage tabPageMainPage;
        private OpenFileDialog openTournamentDialog;
        private SplitContainer splitContainerPanelEditUsers;
        private DataGridView dataGridViewAllPlayers;
        private System.Windows.Forms.Panel panelGlobalPlayersInformation;
        private System.Windows.Forms.Button buttonPlayerSearchAll;
        private System.Windows.Forms.Button buttonPlayerSearch;
        private System.Windows.Forms.TextBox textBoxPlayerSearch;
        private System.Windows.Forms.Label labelSearch;
        private System.Windows.Forms.Button buttonPlayerDrop;
        private System.Windows.Forms.Button buttonPlayerEnroll;
        private System.Windows.Forms.Label labelGlobalPlayers;
        private DataGridView dataGridViewEnrolledPlayers;
        private System.Windows.Forms.Panel panelEnrolledPlayerInformation;
        private System.Windows.Forms.Label labelEnrolledPlayerCountBold;
        private System.Windows.Forms.Label labelEnrolledCount;
        private System.Windows.Forms.Label labelEnrolledPlayers;
        private System.Windows.Forms.Panel panelPairings;
        private System.Windows.Forms.Panel panelPlayers;
        private SplitContainer splitContainerPairings;
        /// <summary>
        /// While this group is hidden, the keypad minus, plus and multiply shortcuts on the
        /// pairings panel do nothing.
        /// </summary>
        private GroupBox groupBoxPairingMatchResults;
        /// <summary>
        /// The digit shortcut in FormMain_KeyDown compares the typed digits with the string form of
        /// each item, then sets SelectedItem to an int.
        /// </summary>
        private ComboBox comboBoxPairingTable;
        private System.Windows.Forms.Label labelPairingTable;
        private ComboBox comboBoxPairingRound;
        private System.Windows.Forms.Label labelPairingRound;
        private System.Windows.Forms.CheckBox checkBoxPendingMatchesOnly;
        /// <summary>
        /// CompilePairings writes the table number to cell 0, player names to cells 1 and 3, team
        /// names to cells 2 and 4 and the result name to cell 5. It hides the name pair that the
        /// player method does not use and sorts on column 0.
        /// </summary>
        private DataGridView dataGridViewPairings;
        /// <summary>
        /// Like the result radio buttons below, its CheckedChanged handler is detached by
        /// RemoveResultHandlers and reattached by AddResultHandlers, so setting Checked between
        /// those two calls raises no result handler.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxPlayer2Drops;
        private System.Windows.Forms.CheckBox checkBoxPlayer1Drops;
        private RadioButton radioButtonPairingPending;
        private RadioButton radioButtonPairingDoubleLoss;
        private RadioButton radioButtonPairingP2Win;
        private RadioButton radioButtonPairingP1Win;
        private ToolStripSeparator toolStripTournamentSeparator2;
        private ToolStripMenuItem bachPrintToolStripMenuItem;
        private System.Windows.Forms.Button buttonFastAddGlobalPlayer;
        private System.Windows.Forms.Panel panelStandings;
        private ToolStripMenuItem viewPlayerMatchHistoryToolStripMenuItem;
        private ToolStripSeparator toolStripPlayersSeparator1;
        private ToolStripMenuItem printPlayersToolStripMenuItem;
        private ToolStripMenuItem findPlayerToolStripMenuItem;
        private ToolStripSeparator toolStripPlayersSeparator2;
        private ToolStripMenuItem penaltiesToolStripMenuItem;
        private ToolStripMenuItem printPenaltiesToolStripMenuItem;
        private ToolStripSeparator toolStripPlayersSeparator3;
        private ToolStripMenuItem pairNextRoundToolStripMenuItem;
        private ToolStripMenuItem cutPlayoffsToolStripMenuItem;
        private ToolStripMenuItem manualPairingsToolStripMenuItem;
        private ToolStripSeparator toolStripPairingsSeparator1;
        private ToolStripMenuItem cancelRoundToolStripMenuItem;
        private ToolStripMenuItem rePairRoundToolStripMenuItem;
        private ToolStripSeparator toolStripPairingsSeparator2;
        private ToolStripMenuItem printPairingsByPlayersToolStripMenuItem;
        private ToolStripMenuItem printPairingsByTableToolStripMenuItem;
        private ToolStripMenuItem printMatchResultSlipsToolStripMenuItem;
        private ToolStripMenuItem standingsToolStripMenuItem;
        private ToolStripMenuItem viewStandingsToolStripMenuItem;
        private ToolStripSeparator toolStripStandingsSeparator1;
        private ToolStripMenuItem printStandingsToolStripMenuItem;
        private ContextMenuStrip contextMenuStripPlayers;
        private ToolStripMenuItem editPlayerToolStripMenuItem;
        private ToolStripMenuItem deletePlayerToolStripMenuItem;
        private ToolStripSeparator toolStripContextSeparator1;
        private ToolStripMenuItem enrollPlayerToolStripMenuItem;
        private ToolStripMenuItem dropPlayerToolStripMenuItem1;
        private ToolStripSeparator toolStripContextSeparator2;
        private ToolStripMenuItem viewPlayerMatchHistoryToolStripMenuItem1;
        private ToolStripMenuItem viewPenaltiesToolStripMenuItem;
        private System.Windows.Forms.Panel panelStandingsFilters;
        private System.Windows.Forms.CheckBox checkBoxStandingsDroppedPlayers;
        private System.Windows.Forms.Label labelRoundStandings;
        private ComboBox comboBoxStandingsRound;
        private System.Windows.Forms.TextBox textBoxStandingsSearchPlayer;
        private System.Windows.Forms.Label labelSearchPlayerStandings;
        private DataGridView dataGridViewStandings;
        private System.Windows.Forms.Panel panelDashboard;
        private TableLayoutPanel tableLayoutPanelDashboard;
        private System.Windows.Forms.Button buttonNewTournament;
        private System.Windows.Forms.Button buttonLoadTournament;
        private System.Windows.Forms.Panel panelLogos;
        private PictureBox pictureBoxVGLogo;
        private ToolStripMenuItem validateTournamentToolStripMenuItem;
        private System.Windows.Forms.Label labelEnrolledPlayerDropCountBold;
        private System.Windows.Forms.Label labelDroppedCount;
        private System.Windows.Forms.Label labelEnrolledPlayerActiveCountBold;
        private System.Windows.Forms.Label labelActiveCount;
        private ToolStripMenuItem viewTournamentRecapToolStripMenuItem;
        private System.Windows.Forms.Panel panelDashboardTournamentRecap;
        private System.Windows.Forms.Label labelRecapPMethod;
        private System.Windows.Forms.Label labelRecapPairMethod;
        private System.Windows.Forms.Label labelRecapFormat;
        private System.Windows.Forms.Label labelRecapDate;
        private System.Windows.Forms.Label labelRecapTName;
        private System.Windows.Forms.Label labelRecapStatus;
        private System.Windows.Forms.Label labelRecapEventID;
        private TableLayoutPanel tableLayoutPanelDashboardRecapData;
        private GroupBox groupBoxRecapSettings;
        private System.Windows.Forms.Button buttonRecapCloseT;
        private System.Windows.Forms.Button buttonRecapValidateT;
        private System.Windows.Forms.Button buttonRecapEditTInfo;
        private GroupBox groupBoxRecapRounds;
        private GroupBox groupBoxRecapPlayers;
        private System.Windows.Forms.Label labelRecapDroppedPCount;
        private System.Windows.Forms.Label labelRecapActivePCount;
        private System.Windows.Forms.Label labelRecapEnrolledPCount;
        private System.Windows.Forms.Label labelRecapDroppedP;
        private System.Windows.Forms.Label labelRecapActiveP;
        private System.Windows.Forms.Label labelRecapEnrolledP;
        private System.Windows.Forms.Panel panelDashboardRecapInfo;
        private System.Windows.Forms.Label labelRecapPendingMCount;
        private System.Windows.Forms.Label labelRecapCompletedRCount;
        private System.Windows.Forms.Label labelRecapCurrenRCount;
        private System.Windows.Forms.Label labelRecapPendingM;
        private System.Windows.Forms.Label labelRecapCompletedR;
        private System.Windows.Forms.Label labelRecapCurrenR;
        private System.Windows.Forms.Label labelRecapTNameVal;
        private System.Windows.Forms.Label labelRecapDateVal;
        private System.Windows.Forms.Label labelRecapStatusVal;
        private System.Windows.Forms.Label labelRecapFormatVal;
        private System.Windows.Forms.Label labelRecapEventIDVal;
        private System.Windows.Forms.Label labelRecapPairMethodVal;
        private System.Windows.Forms.Label labelRecapPMethodVal;
        private PictureBox pictureBoxDashboardBB;
        private ToolTip toolTips;
        private ToolStripLabel toolStripLabelView;
        private ToolStripButton toolStripButtonViewDashBoard;
        private ToolStripButton toolStripButtonViewPlayers;
        private ToolStripButton toolStripButtonViewPairings;
        private ToolStripButton toolStripButtonViewStandings;
        private ToolStripSeparator toolStripSeparatorFast1;
        private ToolStripLabel toolStripLabelPairings;
        private ToolStripButton toolStripButtonPairNextRound;
        private ToolStripButton toolStripButtonRePairLastRound;
        private ToolStripButton toolStripButtonManualPairings;
        private ToolStripButton toolStripButtonStartPlayoffs;
        private ToolStripButton toolStripButtonCancelLastRound;
        private ToolStripSeparator toolStripSeparatorFast2;
        private ToolStripLabel toolStripLabelPrint;
        private ToolStripButton toolStripButtonPrintAll;
        private ToolStripButton toolStripButtonPrintPlayers;
        private ToolStripButton toolStripButtonPrintPairings;
        private ToolStripButton toolStripButtonPrintMResultSlips;
        private ToolStripButton toolStripButtonPrintStandings;
        private ToolStripLabel toolStripLabelTournament;
        private ToolStripButton toolStripButtonNewTournament;
        private ToolStripButton toolStripButtonOpenTournament;
        private ToolStripButton toolStripButtonCloseTournament;
        private ToolStripButton toolStripButtonValidateTournament;
        private ToolStripSeparator toolStripSeparatorFast3;
        private System.Windows.Forms.Panel panelTeamPlayers;
        private System.Windows.Forms.Panel panelSinglePlayers;
        private System.Windows.Forms.Panel panelTeamMembers;
        /// <summary>
        /// TeamEnrollmentActivateButtons requires a third member ID only while this panel is
        /// visible, and LoadTeamInformation fills or clears the third slot depending on the player
        /// method.
        /// </summary>
        private System.Windows.Forms.Panel panelTeamPlayer3;
        /// <summary>
        /// Along with the other two add buttons, this is disabled by LoadTeamInformation when the
        /// tournament already has a round, and enabled again by ResetTeamInformation.
        /// </summary>
        private System.Windows.Forms.Button buttonAddTeamP3;
        private System.Windows.Forms.TextBox textBoxTeamP3FName;
        private System.Windows.Forms.Label labelTeamP3FName;
        private System.Windows.Forms.TextBox textBoxTeamP3LName;
        private System.Windows.Forms.Label labelTeamP3LName;
        private System.Windows.Forms.TextBox textBoxTeamP3ID;
        private System.Windows.Forms.Label labelTeamP3ID;
        private System.Windows.Forms.Label labelTeamP3;
        private System.Windows.Forms.Panel panelTeamPlayer2;
        private System.Windows.Forms.Button buttonAddTeamP2;
        private System.Windows.Forms.TextBox textBoxTeamP2FName;
        private System.Windows.Forms.Label labelTeamP2FName;
        private System.Windows.Forms.TextBox textBoxTeamP2LName;
        private System.Windows.Forms.Label labelTeamP2LName;
        private System.Windows.Forms.TextBox textBoxTeamP2ID;
        private System.Windows.Forms.Label labelTeamP2ID;
        private System.Windows.Forms.Label labelTeamP2;
        private System.Windows.Forms.Panel panelTeamPlayer1;
        private System.Windows.Forms.Button buttonAddTeamP1;
        private System.Windows.Forms.TextBox textBoxTeamP1FName;
        private System.Windows.Forms.Label labelTeamP1FName;
        private System.Windows.Forms.TextBox textBoxTeamP1Lname;
        private System.Windows.Forms.Label labelTeamP1LName;
        private System.Windows.Forms.TextBox textBoxTeamP1ID;
        private System.Windows.Forms.Label labelTeamP1ID;
        private System.Windows.Forms.Label labelTeamP1;
        private System.Windows.Forms.Panel panelTeamName;
        /// <summary>
        /// Disabled while a loaded team is shown, and enabled again by ResetTeamInformation.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxTeamName;
        private System.Windows.Forms.Label labelTeamName;
        private System.Windows.Forms.Panel panelTeamButtons;
        /// <summary>
        /// TeamEnrollmentActivateButtons enables and disables this together with buttonTeamEnroll.
        /// Both need a team name and the first two member IDs, plus the third ID when its panel is
        /// visible.
        /// </summary>
        private System.Windows.Forms.Button buttonTeamDrop;
        private System.Windows.Forms.Button buttonTeamEnroll;
        private System.Windows.Forms.Label labelTeamEditor;
        /// <summary>
        /// As soon as any team field has text, TeamEnrollmentActivateButtons fills this with a
        /// 10-digit random number that no global player has as PlayerID. It is cleared when every
        /// team field is blank.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxTeamID;
        private System.Windows.Forms.Label labelTeamID;
        private DataGridViewTextBoxColumn pairingTable;
        private DataGridViewTextBoxColumn pairingPlayer1;
        private DataGridViewTextBoxColumn pairingTeam1;
        private DataGridViewTextBoxColumn pairingPlayer2;
        private DataGridViewTextBoxColumn pairingTeam2;
        private DataGridViewTextBoxColumn pairingResult;
        private DataGridViewTextBoxColumn standingsRank;
        private DataGridViewTextBoxColumn standingsPlayer;
        private DataGridViewTextBoxColumn standings;
        private DataGridViewTextBoxColumn standingsTie;
        private DataGridViewTextBoxColumn standingsID;
        private DataGridViewTextBoxColumn enrolledPlayerID;
        private DataGridViewTextBoxColumn enrolledPlayerName;
        private DataGridViewTextBoxColumn enrolledPlayerLastName;
        private DataGridViewTextBoxColumn enrolledPlayerTeam;
        private DataGridViewTextBoxColumn enrolledPlayerStatus;
        private DataGridViewTextBoxColumn allPlayerID;
        private DataGridViewTextBoxColumn allPlayerName;
        private DataGridViewTextBoxColumn allPlayerLastName;
        private ToolStripStatusLabel toolStripStatusLabelTournamentStatus;
        private ToolStripStatusLabel toolStripStatusLabelTournamentMode;
        private ToolStripStatusLabel toolStripStatusLabelTournamentPlayerMode;
        private ToolStripStatusLabel toolStripStatusLabelTournamentPlayers;
        private System.Windows.Forms.Button buttonPairingsNextTurn;
        private System.Windows.Forms.Label labelPairingTimer;
        private ToolStripMenuItem exportPlayersToolStripMenuItem;
        private ToolStripMenuItem exportPairingsToolStripMenuItem;
        private ToolStripMenuItem exportStandingsToolStripMenuItem;
        private ToolStripMenuItem infoToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem guideToolStripMenuItem;
        private ToolStripMenuItem staffMembersToolStripMenuItem;
        private ToolStripStatusLabel toolStripStatusLabelTournamentTimer;
        private ToolStripStatusLabel toolStripStatusLabelFiller;
        private ToolStripStatusLabel toolStripStatusLabelDownloadIcon;
        private System.Windows.Forms.Button buttonRecapStaff;
        private GroupBox groupBoxTimer;
        private System.Windows.Forms.Button buttonResetTimer;
        private System.Windows.Forms.Button buttonStartPauseTimer;
        private ToolStripMenuItem assignSeatToolStripMenuItem;
        private ToolStripSeparator toolStripTournamentSeparator3;
        private ToolStripMenuItem secondScreenTournamentResultToolStripMenuItem;
        private ToolStripButton toolStripButtonOpenSecondScreen;
        private ToolStripMenuItem startingTableToolStripMenuItem;
        private ToolStripMenuItem showLogFileToolStripMenuItem;
        private ToolStripMenuItem randomNumberGeneratorToolStripMenuItem;
        private ToolStripSeparator toolStripFileSeparator2;
        private System.Windows.Forms.Label labelRecapTournamentTypeVal;
        private System.Windows.Forms.Label labelRecapTournamentType;
        private ToolStripMenuItem importPlayersToolStripMenuItem;
        private ToolStripMenuItem fromXMLToolStripMenuItem;
        private ToolStripMenuItem fromgalrinexToolStripMenuItem;
        private OpenFileDialog openPlayersDialog;
        private System.Windows.Forms.Panel panelSearchPairings;
        /// <summary>
        /// CompilePairings keeps only pairings where this text appears, ignoring case, in a
        /// player's first-name-first name or in a team name. Blank text keeps every pairing, and a
        /// bye side is never searched.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxPairingsSearchPlayer;
        private System.Windows.Forms.Label labelPairingsSearchPlayer;
        private ToolStripMenuItem shgalriNexOnWebsiteToolStripMenuItem;
        private ToolStripSeparator toolStripTournamentSeparator1;
        private ToolStripMenuItem sendNotificationsToolStripMenuItem;
        private ToolStripStatusLabel toolStripStatusLabelUploading;
        private ToolStripButton toolStripButtonSendNotifications;
        private ToolStripMenuItem viewBracketsToolStripMenuItem;
        private ToolStripMenuItem rankedFightsToolStripMenuItem;
        private System.Windows.Forms.Button buttonRankedFights;
        private System.Windows.Forms.Panel panelRankedFights;
        private SplitContainer splitContainerRankedFights;
        private System.Windows.Forms.Button buttonRankedFightsHistory;
        private System.Windows.Forms.Button buttonSyncRankedFights;
        private System.Windows.Forms.Button buttonCreateNewRankedFight;
        /// <summary>
        /// While this group is hidden, keypad minus and plus do nothing on the ranked fights panel.
        /// When it is visible, they check radioButtonRankedFightWinPlayer1 and
        /// radioButtonRankedFightWinPlayer2.
        /// </summary>
        private GroupBox groupBoxRankedFightResult;
        private RadioButton radioButtonRankedFightPending;
        private RadioButton radioButtonRankedFightWinPlayer2;
        private RadioButton radioButtonRankedFightWinPlayer1;
        private DataGridView dataGridViewCurrentRankedFights;
        private ToolStripMenuItem tournamentsHistoryToolStripMenuItem;
        private DataGridViewTextBoxColumn rankedFightId;
        private DataGridViewTextBoxColumn rankedFightPlayer1;
        private DataGridViewTextBoxColumn rankedFightPlayer2;
        private System.Windows.Forms.Button buttonCancelRankedFight;

        #endregion
    }
}
