using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using CalleDor.Engine;
using CalleDor.Engine.Models;
using CalleDor.Engine.Models.Enuns;
using CalleDor.Engine.Resources;
using CalleDor.Tests.Engine;
using Xunit;

namespace CalleDor.Tests.Online
{
    /// <summary>
    /// The online jobs, called through TalraVik and PelneLinEngine as the program calls them,
    /// against the online service stand-in.
    /// </summary>
    public class OnlineJobsTests : IClassFixture<OnlineJobsTests.StandInStop>
    {
        /// <summary>
        /// Stops the stand-in after these tests, so later tests find no service, as on a machine
        /// without one.
        /// </summary>
        public sealed class StandInStop : IDisposable
        {
            /// <summary>
            /// Runs once after the last test of this class.
            /// </summary>
            public void Dispose() => StandIn.Service.Stop();
        }

        [Fact]
        public async Task LogIn_ThenNextStartLogsInWithTheStoredToken()
        {
            // Reset logs in by default and stores the token.
            await StandIn.Reset();
            var stored = Settings.Token;
            Assert.Equal(StandIn.Code, Settings.TOCode);

            // The service hands out a new refresh token on each login; a used one is refused.
            Assert.True(await TalraVik.TournamentOrganizerLogin(stored));
            Assert.NotEqual(stored, Settings.Token);
            Assert.False(await TalraVik.TournamentOrganizerLogin(stored));
            // The refused stale token adds no error message.
            Assert.Empty(TestEnvironment.Errors);
        }

        [Theory]
        [InlineData("1000000001", "wrong", nameof(MyResources.TO_WrongPass))]
        [InlineData("1999999999", "organiser", nameof(MyResources.TO_WrongID))]
        [InlineData("1000000002", "banned", nameof(MyResources.TO_Banned))]
        public async Task LogIn_Refused_ShowsItsMessage(string code, string password, string message)
        {
            // No session is stored, so the login uses the code and password given.
            await StandIn.Reset(logIn: false);
            Assert.False(await TalraVik.TournamentOrganizerLogin(code, password));
            // Each refusal shows exactly one error, taken from its own resource.
            Assert.Equal(MyResources.ResourceManager.GetString(message), TestEnvironment.Errors.Single());
        }

        [Fact]
        public async Task LogOutAndInFromOptions()
        {
            await StandIn.Reset();
            // Logging out clears the stored token.
            TalraVik.LogOut();
            Assert.Null(Settings.Token);
            // Without a session and with nobody to ask for a login, calls give nothing.
            Assert.Null(await TalraVik.GetPlayers("rossi"));

            Assert.True(await TalraVik.TournamentOrganizerLogin(StandIn.Code, StandIn.Password));
            Assert.NotNull(Settings.Token);
            // After logging in with code and password, the same search that gave null now finds
            // one player.
            Assert.Single(await TalraVik.GetPlayers("rossi"));
        }

        [Fact]
        public async Task Start_RefreshesTheOnlinePlayersOfTheRoster()
        {
            await StandIn.Reset();
            // This online ID has an outdated name that the refresh should replace. The "T-0001"
            // entry is not an online ID and must survive as it is.
            PelneLinEngine.GlobalPlayers.Add(new GlobalPlayer { PlayerID = "2000000002", PlayerName = "Old", PlayerLastName = "Name" });
            PelneLinEngine.GlobalPlayers.Add(new GlobalPlayer { PlayerID = "T-0001", PlayerName = "Local", PlayerLastName = "Player" });

            Assert.True(await TalraVik.UpdatePlayers());
            Assert.Equal(new[] { "Anna Bianchi", "Local Player" }, PelneLinEngine.GlobalPlayers.Select(x => x.GetName()).OrderBy(x => x));
            // The refreshed roster is also written to the players file.
            Assert.Equal(2, PelneLinEngine.LoadPlayersFile(Path.Combine(Settings.Folder, "Players.xml")).Count);

            // A players file that could not be read at the start is not replaced by the refresh.
            File.WriteAllText(Path.Combine(Settings.Folder, "Players.xml"), "<ArrayOfGlobalPlayer>");
            Assert.False(PelneLinEngine.LoadPlayersFile());
            // The refresh still reports success while leaving the unreadable file untouched.
            Assert.True(await TalraVik.UpdatePlayers());
            Assert.Equal("<ArrayOfGlobalPlayer>", File.ReadAllText(Path.Combine(Settings.Folder, "Players.xml")));
        }

        [Fact]
        public async Task SearchOnlinePlayersAndJudges()
        {
            await StandIn.Reset();
            // A two-word query narrows the results to one player.
            Assert.Equal(new[] { "2000000001" }, (await TalraVik.GetPlayers("mario rossi")).Select(x => x.PlayerID));
            Assert.Equal(new[] { "3000000002" }, (await TalraVik.GetJudges("conti")).Select(x => x.PlayerID));
            // A judge search does not return players who match the same name.
            Assert.Empty(await TalraVik.GetJudges("rossi"));

            // A 60-character query returns null with its own error, not an empty list.
            Assert.Null(await TalraVik.GetPlayers(new string('a', 60)));
            Assert.Equal(MyResources.HTTP_CLIENT_USER_TOO_LONG, TestEnvironment.Errors.Single());
        }

        [Fact]
        public async Task ValidateFinishedTournament_UploadsItAndGetsItsId()
        {
            await StandIn.Reset();
            var t = Build.Tournament(4);
            t.PairNextRound();
            // A round without results blocks validation, and only VALID_PENDING is shown.
            Assert.False(await t.ValidateTournament());
            Assert.Equal(MyResources.VALID_PENDING, TestEnvironment.Errors.Single());

            Build.FinishRound(t);
            Assert.True(await t.ValidateTournament());
            // Validation marks the tournament consolidated, and ConsolidatedId is the ID the
            // history lists.
            Assert.True(t.Consolidated);
            Assert.Equal("Spring Cup", (await TalraVik.GetTournamentsHistory()).Single(x => x.Id == t.ConsolidatedId).TournamentName);
            // Tournament > Show on website opens the service's page of it.
            Assert.Equal("http://127.0.0.1:5081/owts/view-tournament?tournament=" + t.ConsolidatedId, t.TournamentUrl);
            Assert.Contains("<h1>Spring Cup</h1>", new WebClient().DownloadString(t.TournamentUrl));
        }

        [Fact]
        public async Task TournamentsHistory_NewestFirstInChunks()
        {
            await StandIn.Reset();
            var t = Build.Tournament(4);
            t.PairNextRound();
            // Uploading the same tournament twice gives two separate entries with their own IDs.
            var first = await TalraVik.UploadTournamentData(t);
            var second = await TalraVik.UploadTournamentData(t);

            var chunk = await TalraVik.GetTournamentsHistory(0);
            // The history comes newest first.
            Assert.Equal(new[] { second, first }, chunk.Take(2).Select(x => (long?)x.Id));
            // An entry carries the event ID and date, the player count (4) and the rounds played
            // (1).
            Assert.Equal((t.EventID, t.EventDate, 4, 1), (chunk[0].EventID, chunk[0].EventDate, chunk[0].Players, chunk[0].Rounds));
            // An offset past the last entry gives an empty chunk, not null.
            Assert.Empty(await TalraVik.GetTournamentsHistory(1000));
        }

        [Fact]
        public async Task SendPairings_AsNotifications()
        {
            await StandIn.Reset();
            // Five players make two tables and a bye, three pairings in all.
            var t = Build.Tournament(5);
            t.PairNextRound();

            Assert.True(await TalraVik.SendPairingsNotificationsToMobile(t, 1));
            var sent = StandIn.Service.Notifications.Last();
            Assert.Equal(("Spring Cup", 1, 3), ((string)sent["TournamentName"], (int)sent["RoundNumber"], sent["Pairings"].Count()));
            // A round is sent once.
            Assert.False(await TalraVik.SendPairingsNotificationsToMobile(t, 1));
        }

        [Fact]
        public async Task CreateOnlinePlayer_GetsFighterIdAndPassword()
        {
            await StandIn.Reset();
            string id = null, password = null;
            // The callback receives the new ID and password. Its third argument is not used here.
            Assert.True(await TalraVik.CreateOnlineUser("nuovo", "Nino", "Nuovo", (a, b, print) => { id = a; password = b; }));
            // The confirmation is asked as a question, filled with user name, full name, user name
            // again, ID and password.
            Assert.Equal(string.Format(MyResources.TO_CREATION_OK, "nuovo", "Nino Nuovo", "nuovo", id, password), TestEnvironment.Questions.Single());
            Assert.Equal(id, (await TalraVik.GetPlayers("nuovo")).Single().PlayerID);

            // A user name already taken is refused.
            Assert.False(await TalraVik.CreateOnlineUser("nuovo", "Nina", "Nuova", null));
            Assert.Equal(MyResources.TO_INVALID_USER, TestEnvironment.Errors.Single());
        }

        [Fact]
        public async Task UpdateCheck_OffersTheNewVersionAndItsInstaller()
        {
            await StandIn.Reset(logIn: false);
            // Update checks work without a login, even offline.
            TalraVik.UseOffline = true;
            var update = await TalraVik.CheckUpdates(typeof(TalraVik).Assembly);

            // The service offers a version other than the running one.
            Assert.NotEqual(typeof(TalraVik).Assembly.GetName().Version.ToString(), update.NewVersion);
            // A successful check records when it happened.
            Assert.NotEqual(DateTime.MinValue, Settings.LastUpdatesCheck);
            Assert.Equal(update.Changelog, await TalraVik.GetChangelog());
            using (var client = new WebClient())
                Assert.Equal(File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CalleDorSetup.cmd")), client.DownloadData(TalraVik.UpdateLink));
        }

        [Fact]
        public async Task RankedFights_SyncCreateRegisterCancelHistory()
        {
            await StandIn.Reset();
            // A fresh service holds no open ranked fights.
            Assert.Empty(await PelneLinEngine.SyncRankedFights());
            var won = await PelneLinEngine.CreateRankedFight("2000000001", "2000000002");
            var cancelled = await PelneLinEngine.CreateRankedFight("2000000001", "2000000003");
            // Open fights are listed in the order they were created.
            Assert.Equal(new[] { won.Id, cancelled.Id }, (await PelneLinEngine.SyncRankedFights()).Select(x => x.Id));

            Assert.True(await PelneLinEngine.RegisterRankedResult(won.Id, PairingResult.Player1Win));
            Assert.True(await PelneLinEngine.CancelRankedFight(cancelled.Id));
            // Both a registered fight and a cancelled one leave the open list.
            Assert.Empty(await PelneLinEngine.SyncRankedFights());
            // History is asked for by the year and month of the fight date.
            var history = await TalraVik.GetRankedFightsHistory(won.DataSfida.Year, won.DataSfida.Month);
            Assert.Equal(PairingResult.Player1Win, history.Single(x => x.Id == won.Id).Result);
            // A cancelled fight does not show in the history.
            Assert.DoesNotContain(history, x => x.Id == cancelled.Id);
        }

        [Fact]
        public async Task RankedFights_RefusalsShowTheirMessages()
        {
            await StandIn.Reset();
            await PelneLinEngine.SyncRankedFights();
            // An unknown opponent gives null and TO_INVALID_USER.
            Assert.Null(await PelneLinEngine.CreateRankedFight("2000000004", "2999999999"));
            string settled = null;
            // Two rounds of the same pairing: each is created, then the reversed pair is refused
            // while it is open, then it is settled.
            for (int i = 0; i < 2; i++)
            {
                settled = (await PelneLinEngine.CreateRankedFight("2000000004", "2000000005")).Id;
                Assert.Null(await PelneLinEngine.CreateRankedFight("2000000005", "2000000004"));
                Assert.True(await PelneLinEngine.RegisterRankedResult(settled, PairingResult.Player2Win));
            }
            // A third fight between the same two players is refused with
            // TO_VERSUS_SAME_PLAYER_LIMIT.
            Assert.Null(await PelneLinEngine.CreateRankedFight("2000000004", "2000000005"));
            // A settled fight cannot be cancelled, and an unknown ID gives its own message.
            Assert.False(await TalraVik.CancelRankedFight(settled));
            Assert.False(await TalraVik.CancelRankedFight("999"));

            // The errors are listed in the order the refusals above happened.
            Assert.Equal(new[] { MyResources.TO_INVALID_USER, MyResources.TO_VERSUS_ALREADY_PRESENT, MyResources.TO_VERSUS_ALREADY_PRESENT,
                MyResources.TO_VERSUS_SAME_PLAYER_LIMIT, MyResources.TO_NO_VERSUS_RANKED, MyResources.TO_NO_RANKED_ID }, TestEnvironment.Errors);
        }
    }
}
