using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using CalleDor.Engine;
using CalleDor.Engine.Models;
using CalleDor.Engine.Models.Enuns;
using CalleDor.Windows;
using Xunit;

namespace CalleDor.Tests.App
{
    /// <summary>
    /// The program's start jobs: the file hand-off between copies and the main window.
    /// </summary>
    public class StartTests
    {
        /// <summary>
        /// Job 4: a second copy started with a file hands it to the running window's pipe and ends.
        /// </summary>
        [Fact]
        public void SecondCopyHandsItsFileToTheRunningOne()
        {
            var received = new TaskCompletionSource<string>();
            var server = new NamedPipesServer();
            server.MessageReceivedEvent += (s, message) => received.TrySetResult(message);
            server.Start();
            var pipe = typeof(NamedPipesServer).GetField("pipeServer", BindingFlags.NonPublic | BindingFlags.Instance);
            var first = pipe.GetValue(server);
            try
            {
                Program.Main(new[] { "/tmp/cup.galrinex" });
                Assert.True(received.Task.Wait(5000));
                Assert.Equal("/tmp/cup.galrinex", received.Task.Result);
                // The server listens again on a new pipe once the second copy has gone; stopping
                // before that would leave the new pipe open for the next tests.
                Assert.True(System.Threading.SpinWait.SpinUntil(() => pipe.GetValue(server) != first, 5000));
            }
            finally
            {
                server.Stop();
            }
        }

        /// <summary>
        /// Job 4: a second copy whose send finds no running window, or a window that closed after
        /// the copy connected, gets false instead of waiting for ever, and ends.
        /// </summary>
        [Fact]
        public void SecondCopyGetsFalseWhenTheWindowHasGone()
        {
            var unconnected = new NamedPipesClient().SendMessage("/tmp/cup.galrinex");
            Assert.True(unconnected.Wait(5000));
            Assert.False(unconnected.Result);

            var server = new NamedPipesServer();
            server.Start();
            var client = new NamedPipesClient();
            client.Start(5000);
            // The server takes the connection and waits to read; then the window closes.
            System.Threading.Thread.Sleep(500);
            server.Stop();
            var sent = client.SendMessage("/tmp/cup.galrinex");
            Assert.True(sent.Wait(5000));
            Assert.False(sent.Result);
            client.Stop();
        }

        /// <summary>
        /// Job 3: a file given at the start opens in its own tab.
        /// </summary>
        [Fact]
        public void FileGivenAtStartOpensInItsTab()
        {
            var form = Open(SaveTournament(false));
            try
            {
                Assert.Single(PelneLinEngine.OpenTournaments);
                Assert.NotEmpty(form.Controls.Find("T1", true).OfType<TabPage>());
                Assert.True(Control(form, "panelPlayers").Visible);
            }
            finally
            {
                Close(form);
            }
        }

        /// <summary>
        /// Job 5: the toolbar and the menus switch between the four panels of a tournament.
        /// </summary>
        [Fact]
        public void ToolbarAndMenusSwitchPanels()
        {
            var form = Open(SaveTournament(true));
            try
            {
                var steps = new[]
                {
                    ("toolStripButtonViewPairings", "panelPairings"),
                    ("toolStripButtonViewStandings", "panelStandings"),
                    ("toolStripButtonViewDashBoard", "panelDashboard"),
                    ("viewPairingsToolStripMenuItem", "panelPairings"),
                    ("viewPlayersToolStripMenuItem", "panelPlayers"),
                    ("viewStandingsToolStripMenuItem", "panelStandings"),
                    ("viewTournamentRecapToolStripMenuItem", "panelDashboard"),
                    ("toolStripButtonViewPlayers", "panelPlayers"),
                };
                foreach (var (item, panel) in steps)
                {
                    ((ToolStripItem)typeof(FormMain).GetField(item, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).PerformClick();
                    var shown = new[] { "panelDashboard", "panelPlayers", "panelPairings", "panelStandings" }.Where(p => Control(form, p).Visible);
                    Assert.Equal(new[] { panel }, shown);
                }
            }
            finally
            {
                Close(form);
            }
        }

        /// <summary>
        /// Job 6: closing with a tournament open asks first, and any answer but Yes keeps the
        /// window open.
        /// </summary>
        [Fact]
        public void ClosingWithATournamentOpenAsksFirst()
        {
            var form = Open(SaveTournament(false));
            try
            {
                WhileDialogsClose(form.Close);
                Assert.False(form.IsDisposed);
                Assert.True(form.Visible);
            }
            finally
            {
                Close(form);
            }
        }

        /// <summary>
        /// The start: a key pressed while it still waits for the online login of a stored session
        /// is handled like any other.
        /// </summary>
        [Fact]
        public void KeyPressedWhileTheStartLogsIn()
        {
            var path = SaveTournament(false);
            var context = System.Threading.SynchronizationContext.Current;
            // As in the program, the start goes on after the login on the window's thread, which
            // is not let run here, so the start stays at the login.
            using (var windowContext = new WindowsFormsSynchronizationContext())
            {
                System.Threading.SynchronizationContext.SetSynchronizationContext(windowContext);
                TalraVik.LogOut();
                Settings.Token = "expired";
                var form = new FormMain(path);
                try
                {
                    WhileDialogsClose(form.Show);
                    typeof(FormMain).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { new KeyEventArgs(Keys.A) });
                }
                finally
                {
                    Close(form);
                    TalraVik.LogOut();
                    System.Threading.SynchronizationContext.SetSynchronizationContext(context);
                }
            }
        }

        private static string SaveTournament(bool played)
        {
            TestEnvironment.Reset();
            var t = new Tournament
            {
                TournamentName = "Cup",
                EventID = "T1",
                EventDate = new DateTime(2024, 5, 1),
                Players = new List<EnrollmentInfo>(),
                Rounds = new List<Round>(),
                Judges = new List<Staff>(),
            };
            if (played)
            {
                for (int i = 1; i <= 4; i++)
                {
                    t.EnrollPlayer(new Player { ID = "P" + i, PlayerName = "Name" + i, PlayerLastName = "Last" + i }, false);
                }
                t.PairNextRound();
                foreach (var pairing in t.Rounds[0].Pairings)
                {
                    t.RegisterResult(1, pairing.TableNumber, PairingResult.Player1Win);
                }
            }
            PelneLinEngine.SaveTournamentToFile(t);
            return Directory.GetFiles(Settings.Folder, "*.galrinex").Single();
        }

        /// <summary>
        /// Shows the main window as Main does with a file argument. With no stored session the
        /// start asks for a login, which is left with "Work offline"; the start goes on after the
        /// login and ends by starting the GUI timer, so no later test meets its login window.
        /// </summary>
        internal static FormMain Open(string path)
        {
            TalraVik.LogOut();
            var form = new FormMain(path);
            var started = typeof(FormMain).GetField("stopwatchGUI", BindingFlags.NonPublic | BindingFlags.Instance);
            WhileDialogsClose(() =>
            {
                form.Show();
                Assert.True(System.Threading.SpinWait.SpinUntil(() => { Application.DoEvents(); return started.GetValue(form) != null; }, 20000));
            });
            return form;
        }

        /// <summary>
        /// Closes without the prompt and leaves the online client as the other tests expect it.
        /// </summary>
        internal static void Close(FormMain form)
        {
            PelneLinEngine.OpenTournaments.Clear();
            form.Close();
            form.Dispose();
            TalraVik.UseOffline = false;
        }

        private static void WhileDialogsClose(Action action)
        {
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        dialog.Close();
                    }
                };
                timer.Start();
                action();
            }
        }

        private static Control Control(Form form, string name)
        {
            return form.Controls.Find(name, true).Single();
        }
    }
}
