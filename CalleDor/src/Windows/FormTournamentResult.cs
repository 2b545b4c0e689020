using CalleDor.Engine;
using CalleDor.Engine.Extensions;
using CalleDor.Engine.Models;
using CalleDor.Windows.Controls;
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace CalleDor.Windows
{
    public partial class FormTournamentResult : Form
    {
        // Posible mode values for tournaments change one by one 
        private enum ShowMode { Single, Loop };

        // Indicates if the editor (picturebox) are hidden
        private bool EditorHidden;

        // Shows the editor on mouse moves; removed when the form really closes
        private MouseHandler mouseHandler;

        // Indicate if the form can be close
        private bool canClose;
        // Direction of scrol
        private int Direction = -1;
        // Current mode value in editor
        private ShowMode Mode;
        // Current tournament to show 
        private int CurrentTournamentIndex;

        // Time and Const time before editor hidden
        private const int TIME_HIDE = 3000;
        private int TimeHide;

        // Time and Const time before the next scroll step
        private const int TIME_PAGE_CHANGE = 100;
        private int TimePageChange;

        // Time and Const time before stop scroll to change direction
        private const int TIME_STOP = 5000;
        private int TimeStop;

        // Save the previous vertical scroll position
        private int PreviousVerticalScroll;

        // Indicates if the scrol reached the bottom
        private bool ReachedBottom;

        public FormTournamentResult(Point location)
        {
            mouseHandler = new MouseHandler();
            mouseHandler.MouseMoved += MouseMoved;
            // The filter sees mouse moves for every window of the application thread, including
            // when the cursor is over child controls.
            System.Windows.Forms.Application.AddMessageFilter(mouseHandler);
            InitializeComponent();

            Location = location;

            pictureBoxClose.BackColor = Color.FromArgb(50, 101, 166);

            // Subscriptions
            PelneLinEngine.OnTournamentClosed += Engine_OnTournamentRemoved;
            // These are static events raised for any tournament. The handlers ignore the sender
            // and always refresh the tournament at CurrentTournamentIndex.
            Tournament.OnTournamentResultRegistered += Engine_OnTournamentResultRegistered;
            Tournament.OnTournamentRoundChange += Engine_OnTournamentRoundChange;
            Microsoft.Win32.SystemEvents.DisplaySettingsChanged += SystemEvents_DisplaySettingsChanged;

        }

        // Defines a delegate named MouseMovedEvent which takes no arguments.
        public delegate void MouseMovedEvent();

        // MouseHandler class implements IMessageFilter to detect mouse events through the whole application
        public class MouseHandler : System.Windows.Forms.IMessageFilter
        {
            // Defines an event of type MouseMovedEvent
            public event MouseMovedEvent MouseMoved;

            // Referst to Window Message WM_MOUSEMOVE
            private const int WM_MOUSEMOVE = 0x0200;

            public bool PreFilterMessage(ref System.Windows.Forms.Message m)
            {
                if (m.Msg == WM_MOUSEMOVE)
                {
                    MouseMoved?.Invoke();
                }

                // Returning false lets the message still reach its window.
                return false;
            }
        }

        #region Events

        private void Engine_OnTournamentRemoved(object sender, EventArgs e)
        {
            // When the last tournament is gone, canClose lets FormClosing really close the form
            // and unsubscribe its handlers.
            if (PelneLinEngine.OpenTournaments.Count == 0)
            {
                canClose = true;
                this.Close();
                return;
            }
            // The closed tournament may have shifted or shortened the list, so the index goes back
            // to the first entry.
            CurrentTournamentIndex = 0;
            // Update Form information
            PaintFormInformations();
        }

        private void Engine_OnTournamentResultRegistered(object sender, TournamentResultRegisteredEventArgs e)
        {
            // Update Rounds shown
            UpdateRoundInformations(e.Reset);
        }

        private void Engine_OnTournamentRoundChange(object sender, EventArgs e)
        {
            // Update Rounds shown
            UpdateRoundInformations(true);
        }

        // For change screen resolution event
        private void SystemEvents_DisplaySettingsChanged(object sender, EventArgs e)
        {
            // This display is meant for a second screen, so it closes for good once only one
            // screen remains.
            if (Screen.AllScreens.Length == 1)
            {
                canClose = true;
                this.Close();
            }
        }

        // Form closing event
        private void FormTournamentResult_FormClosing(object sender, FormClosingEventArgs e)
        {
            // If not close the main form, hide on closing
            if (!canClose)
            {
                // Hiding instead of closing keeps this instance and its subscriptions for the next
                // time it is shown.
                this.Hide();
                e.Cancel = true;
            }
            else
            {
                // Unsubscribing events
                PelneLinEngine.OnTournamentClosed -= Engine_OnTournamentRemoved;
                // Static events hold a reference to this form, so they must be detached or the
                // handlers would keep running on a closed form.
                Tournament.OnTournamentResultRegistered -= Engine_OnTournamentResultRegistered;
                Tournament.OnTournamentRoundChange -= Engine_OnTournamentRoundChange;
                Microsoft.Win32.SystemEvents.DisplaySettingsChanged -= SystemEvents_DisplaySettingsChanged;
                System.Windows.Forms.Application.RemoveMessageFilter(mouseHandler);
            }
        }

        // Form was visibilized event
        private void FormTournamentResult_VisibleChanged(object sender, EventArgs e)
        {
            // Update Form information
            PaintFormInformations(true);
        }

        // Timer event (used for various elements)
        private void Timer_Tick(object sender, EventArgs e)
        {
            // Elapsed time is added in milliseconds. The designer leaves Interval at the Timer
            // default of 100 ms, so each tick makes one 2-pixel step. TIME_STOP then means 50
            // ticks without movement, and TIME_HIDE means 30 ticks.
            TimePageChange += timer.Interval;
            TimeHide += timer.Interval;

            // Update Form information
            PaintFormInformations();

            // Updates editor information
            PaintEditor();
        }
        #endregion

        #region Painting methods

        /// <summary>
        /// Manage the information that show the form
        /// </summary>
        /// <param name="initial">Initial load</param>
        private void PaintFormInformations(bool initial = false)
        {
            // Computer date and Time information
            labelComputerTime.Text = DateTime.Now.ToString("HH:mm:ss");
            // en-US keeps day and month names in English whatever the system culture is.
            labelComputerDate.Text = DateTime.Now.ToString("dddd dd MMMM yyyy", new CultureInfo("en-US"));
            // AutoScrollPosition reads back negative offsets but is set with positive ones, so
            // each value is negated before adding the step. Direction 1 grows the offset and moves
            // toward the bottom; -1 moves toward the top. Example: a read of Y = -40 with
            // Direction 1 sets 42. At either end the panel clamps the offset, so Y stops changing.
            if (TimePageChange >= TIME_PAGE_CHANGE)
            {
                // Restore the count
                TimePageChange -= TIME_PAGE_CHANGE;

                // Changes the scroll position in 2 pixels
                panelContainer.AutoScrollPosition = new Point(-panelContainer.AutoScrollPosition.X, -panelContainer.AutoScrollPosition.Y + (2 * Direction));

                // Checks if it has changed from the previous movement if not stop for X seconds and invert the direction
                if (panelContainer.AutoScrollPosition.Y == PreviousVerticalScroll)
                {
                    // To not stop if in the middle of rows
                    TimeStop += timer.Interval;
                    // The time has expired
                    if (TimeStop >= TIME_STOP)
                    {
                        // When go up and the mode isn`t single should do a change
                        if (Direction == 1 && Mode != ShowMode.Single)
                        {
                            // Being past the bottom pause is recorded here so that the following
                            // stop at the top can switch tournaments.
                            ReachedBottom = true;
                        }
                        // When arrinve at the top change the tournament
                        if (ReachedBottom && Direction == -1 && Mode == ShowMode.Loop)
                        {
                            // This only runs in Loop mode after the pause at the bottom and the
                            // return to the top. NextTournament repaints through this same method.
                            // It zeroes TimePageChange, so the nested call skips this block. It
                            // also sets Direction to -1, and the flip below then turns it to 1, so
                            // the next tournament starts moving down at once.
                            NextTournament();
                        }
                        TimeStop = 0;
                        Direction *= -1;
                    }
                }
                // Save the last scroll position
                PreviousVerticalScroll = panelContainer.AutoScrollPosition.Y;
            }

            // Obtains the current tournament
            Tournament tournament = PelneLinEngine.OpenTournaments[CurrentTournamentIndex];

            // Only in initial load 
            if (initial)
                // Update Rounds shown
                UpdateRoundInformations(true);

            // Updates the banner information
            bannerTitle.SetText(tournament.TournamentName, tournament.Rounds.Count, EnumDictionary.PlayerMethodNames[tournament.PlayerMethod],
                EnumDictionary.PairingMethodNames[tournament.PairingMethod], tournament.EventID);
            // Updates the round timers

            // The latest round
            var lastRound = tournament.Rounds.OrderByDescending(x => x.RoundNo).FirstOrDefault();
            // FirstOrDefault gives null when the tournament has no rounds. A finished round's
            // Duration is cut to its first 8 characters, so it must be at least that long.
            if (lastRound != null)
            {
                // The current round over
                if (!string.IsNullOrWhiteSpace(lastRound.Duration))
                    labelRoundTimer.Text = lastRound.Duration.Substring(0, 8);
                // The current round running 
                else if (tournament.Stopwatch != null)
                    labelRoundTimer.Text = tournament.Stopwatch.Elapsed.ToString(@"hh\:mm\:ss");
                // The current round was not started
                else
                    labelRoundTimer.Text = "00:00:00";
            }
            // No rounds in the tournament
            else
            {
                labelRoundTimer.Text = "00:00:00";
            }
        }

        /// <summary>
        /// Manage the controls that show the round summary
        /// </summary>
        /// <param name="reset">Indicates if the controls must be reset</param>
        private void UpdateRoundInformations(bool reset)
        {
            // Obtains the current tournament
            Tournament tournament = PelneLinEngine.OpenTournaments[CurrentTournamentIndex];

            // The latest round
            var lastRound = tournament.Rounds.OrderByDescending(x => x.RoundNo).FirstOrDefault();
            // Reset the rows when change tournaments or round
            if (reset)
            {
                // Remove the current rounds
                panelContainer.Controls.Clear();

                // If the latest round is not null, the round controls are added
                if (lastRound != null)
                {
                    // Add the row that represent the pairings in the current round order by table number
                    foreach (Pairing pairing in lastRound.Pairings.OrderByDescending(x => x.TableNumber))
                    {
                        // Dock Top stacks each newly added row above the earlier ones. Adding
                        // pairings in descending table order therefore shows the lowest table
                        // number at the top.
                        RowDetails rowDetails = new RowDetails
                        {
                            Dock = DockStyle.Top
                        };

                        // Individual
                        if (tournament.PlayerMethod == PlayerMethod.Individual)
                        {
                            Player player1 = (Player)tournament.Players.FirstOrDefault(x => x.ID == pairing.P1);
                            // A P2 of "0" marks a bye, which shows "***BYE***" with 0 wins. P1
                            // must match a player or the SetData call below throws.
                            Player player2 = pairing.P2 != "0" ? (Player)tournament.Players.FirstOrDefault(x => x.ID == pairing.P2) : null;
                            rowDetails.SetData(player1.GetName(NameOrderOptions.LastName_First), player2 != null ? player2.GetName(NameOrderOptions.LastName_First) : "***BYE***", player1.Win,
                                player2 != null ? player2.Win : 0, player1.ID, player2?.ID, pairing.TableNumber, pairing.Result);
                        }
                        // With teams
                        else
                        {
                            Team team1 = (Team)tournament.Players.FirstOrDefault(x => x.ID == pairing.P1);
                            Team team2 = pairing.P2 != "0" ? (Team)tournament.Players.FirstOrDefault(x => x.ID == pairing.P2) : null;
                            rowDetails.SetData(team1.TeamName, team2 != null ? team2.TeamName : "***BYE***", team1.Win, team2 != null ? team2.Win : 0, team1.ID,
                                team2?.ID, pairing.TableNumber, pairing.Result);
                        }

                        panelContainer.Controls.Add(rowDetails);
                    }
                }
            }
            // Update the results of the pairings
            else
            {
                // The latest round is not null
                if (lastRound != null)
                {
                    // Update the result of each round editing the rowDetails control in the table number
                    foreach (Pairing pairing in lastRound.Pairings.OrderByDescending(x => x.TableNumber))
                    {
                        // Gets the row to be updated
                        RowDetails rd = panelContainer.Controls.Cast<RowDetails>().Where(control => control.Table == pairing.TableNumber).SingleOrDefault();
                        // Only rows that already exist are updated. A pairing whose table number
                        // has no row is skipped. SingleOrDefault throws if two rows share a table
                        // number, and the Cast requires panelContainer to hold only RowDetails.
                        if (rd != null)
                        {
                            // Individuals
                            if (tournament.PlayerMethod == PlayerMethod.Individual)
                            {
                                Player player1 = (Player)tournament.Players.FirstOrDefault(x => x.ID == pairing.P1);
                                Player player2 = pairing.P2 != "0" ? (Player)tournament.Players.FirstOrDefault(x => x.ID == pairing.P2) : null;
                                rd.SetData(player1.GetName(NameOrderOptions.LastName_First), player2 != null ? player2.GetName(NameOrderOptions.LastName_First) : "***BYE***", player1.Win,
                                    player2 != null ? player2.Win : 0, player1.ID, player2?.ID, pairing.TableNumber, pairing.Result);
                            }
                            // Teams
                            else
                            {
                                Team team1 = (Team)tournament.Players.FirstOrDefault(x => x.ID == pairing.P1);
                                Team team2 = pairing.P2 != "0" ? (Team)tournament.Players.FirstOrDefault(x => x.ID == pairing.P2) : null;
                                rd.SetData(team1.TeamName, team2 != null ? team2.TeamName : "***BYE***", team1.Win, team2 != null ? team2.Win : 0, team1.ID, team2?.ID,
                                    pairing.TableNumber, pairing.Result);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows or hides the editor buttons
        /// </summary>
        private void PaintEditor()
        {
            if (TimeHide >= TIME_HIDE && !EditorHidden)
            {
                // The remainder is kept rather than zeroed. While the buttons are hidden, TimeHide
                // keeps growing until a mouse move resets it.
                TimeHide -= TIME_HIDE;
                EditorHidden = true;
            }

            // Hide if it is necessary
            if (EditorHidden)
            {
                pictureBoxClose.Visible = false;
                pictureBoxChangeMode.Visible = false;
                pictureBoxNext.Visible = false;
                pictureBoxPrev.Visible = false;
            }
            else
            {
                pictureBoxClose.Visible = true;
                pictureBoxChangeMode.Visible = true;
                pictureBoxNext.Visible = true;
                pictureBoxPrev.Visible = true;
            }
        }

        #endregion

        #region Event Methods
        /// <summary>
        /// Call when this form has resized
        /// </summary>
        private void FormTournamentResult_Resize(object sender, EventArgs e)
        {
            // Integer division happens first. Example: a width of 1919 gives 639 * 2 = 1278.
            bannerTitle.Width = Width / 3 * 2;
        }

        /// <summary>
        /// Close the form
        /// </summary>
        private void PictureBoxClose_Click(object sender, EventArgs e)
        {
            // This only hides the form. FormClosing would hide it anyway while canClose is false.
            Hide();
        }

        /// <summary>
        /// Catch the window mouse event
        /// </summary>
        private void MouseMoved()
        {
            // This is the mouse position
            Point position = Control.MousePosition;

            // Show the edit buttons when the cursor is in the window
            // The mouse is to the right of the left form border
            if (position.X >= Location.X)
            {
                // The mouse is under the top form border
                if (position.Y >= Location.Y)
                {
                    // The mouse is to the left of the right form border
                    if (position.X <= Location.X + Width)
                    {
                        // The mouse is above the bottom form border
                        if (position.Y <= Location.Y + Height)
                        {
                            // Reset timers and paint editor
                            EditorHidden = false;
                            // The bounds test uses screen coordinates and includes the borders.
                            // Zeroing TimeHide restarts the 3-second countdown.
                            TimeHide = 0;
                            // Painting here shows the buttons immediately instead of on the next
                            // tick.
                            PaintEditor();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Go to the previous tournament
        /// </summary>
        private void PictureBoxPrev_Click(object sender, EventArgs e)
        {
            // Show the previous tournament
            PreviousTournament();
        }

        /// <summary>
        /// Change the display mode, if is loop or one by one 
        /// </summary>
        private void PictureBoxChangeMode_Click(object sender, EventArgs e)
        {
            // Mode starts as Single, the enum's first value.
            if (Mode == ShowMode.Single)
            {
                Mode = ShowMode.Loop;
                pictureBoxChangeMode.Image = ((Bitmap)(new ImageConverter()).ConvertFrom(CalleDor.Engine.Resources.MyResources.ForEach_70x));
            }
            else
            {
                Mode = ShowMode.Single;
                pictureBoxChangeMode.Image = ((Bitmap)(new ImageConverter()).ConvertFrom(CalleDor.Engine.Resources.MyResources.Run_grey_70x));
            }
        }

        /// <summary>
        /// Go to the next tournament
        /// </summary>
        private void PictureBoxNext_Click(object sender, EventArgs e)
        {
            // Show the next tournament
            NextTournament();
        }

        // Call when the form is loaded and hide the vertical scroll bar after to activated
        private void FormTournamentResult_Load(object sender, EventArgs e)
        {
            // Default shows de vertical scrol bar
            panelContainer.AutoScroll = true;
            // Initialize the vertical scrol bar
            panelContainer.AutoScroll = false;
        }
        #endregion

        #region Utility methods
        /// <summary>
        /// Show the information of the next tournament
        /// </summary>
        private void NextTournament()
        {
            // Next control
            if (PelneLinEngine.OpenTournaments.Count - 1 != CurrentTournamentIndex)
                CurrentTournamentIndex += 1;
            else
                CurrentTournamentIndex = 0;
            // Reset times and direction
            TimePageChange = 0;
            // These resets start the new tournament at the top with a fresh pause and a clean
            // bottom marker. A PreviousVerticalScroll of 0 matches the top offset.
            TimeStop = 0;
            PreviousVerticalScroll = 0;
            Direction = -1;
            ReachedBottom = false;
            // Change information and rounds
            PaintFormInformations();
            // PaintFormInformations rebuilds rows only on initial load, so the rows for the new
            // tournament are rebuilt here.
            UpdateRoundInformations(true);
        }

        /// <summary>
        /// Show the information of the previous tournament
        /// </summary>
        private void PreviousTournament()
        {
            // The index wraps from the first tournament to the last.
            if (CurrentTournamentIndex != 0)
                CurrentTournamentIndex -= 1;
            else
                CurrentTournamentIndex = PelneLinEngine.OpenTournaments.Count - 1;
            // Reset times and direction
            TimePageChange = 0;
            TimeStop = 0;
            PreviousVerticalScroll = 0;
            Direction = -1;
            ReachedBottom = false;
            // Change information and rounds
            PaintFormInformations();
            UpdateRoundInformations(true);
        }
        #endregion
    }
}
