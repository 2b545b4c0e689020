// Stands in for the organiser's web service (PelneLin) that the program's online client, TalraVik, talks
// to. It answers the endpoints TalraVik calls from OnlineService.json and from memory: organiser logins
// and tokens, player and judge searches, the program's newest version, changelog and installer, uploaded
// tournaments and their history, pairing notifications, online players created by organisers and ranked
// fights. Usage: OnlineService.exe <port> (it listens on http://127.0.0.1:<port>/).
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;

namespace OnlineService
{
    public class Player
    {
        public string PlayerID { get; set; }
        public string PlayerName { get; set; }
        public string PlayerLastName { get; set; }
        public string PlayerUsername { get; set; }
    }

    public class Fight
    {
        public string Id { get; set; }
        public DateTime DataSfida { get; set; }
        public Player Player1 { get; set; }
        public Player Player2 { get; set; }
        /// <summary>0 while the fight is open, then the PairingResult the organiser registered.</summary>
        public int Result { get; set; }
        [JsonIgnore]
        public string Organiser { get; set; }
    }

    public class HistoryEntry
    {
        public long Id { get; set; }
        public string EventID { get; set; }
        public string TournamentName { get; set; }
        public DateTime EventDate { get; set; }
        public int Players { get; set; }
        public int Rounds { get; set; }
    }

    public class Data
    {
        public int TokenLifetime { get; set; }
        public List<Account> Accounts { get; set; }
        public List<Player> Players { get; set; }
        public List<Player> Judges { get; set; }
        public int MaxQueryLength { get; set; }
        public int RankedSamePairPerMonth { get; set; }
        public int RankedPerPlayerPerMonth { get; set; }
        public string Version { get; set; }
        public DateTime ReleaseDate { get; set; }
        public string Installer { get; set; }
        public string Changelog { get; set; }

        public class Account
        {
            public string Code { get; set; }
            public string Password { get; set; }
            /// <summary>The login error a blocked account gets (user_banned, user_email, user_temporary).</summary>
            public string State { get; set; }
        }
    }

    public class Service
    {
        private const int HISTORY_CHUNK = 10;

        private readonly string Folder;
        private readonly Data Data;
        private readonly HttpListener Listener = new HttpListener();
        private readonly Dictionary<string, Tuple<string, DateTime>> AccessTokens = new Dictionary<string, Tuple<string, DateTime>>();
        private readonly Dictionary<string, string> RefreshTokens = new Dictionary<string, string>();
        private readonly List<Tuple<long, string, JObject>> Tournaments = new List<Tuple<long, string, JObject>>();
        private readonly List<Fight> Fights = new List<Fight>();
        private readonly Random Random = new Random();
        private int LastFight;

        /// <summary>The pairing notifications received, newest last.</summary>
        public List<JObject> Notifications { get; } = new List<JObject>();

        public Service(string folder)
        {
            Folder = folder;
            Data = JsonConvert.DeserializeObject<Data>(File.ReadAllText(Path.Combine(folder, "OnlineService.json")));
        }

        public static void Main(string[] args)
        {
            new Service(AppDomain.CurrentDomain.BaseDirectory).Start(int.Parse(args[0]));
            Console.WriteLine($"Online service stand-in listening on http://127.0.0.1:{args[0]}/");
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start(int port)
        {
            Listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            Listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            Listener.Close();
        }

        /// <summary>
        /// Answers one request at a time, so the stored data needs no locking.
        /// </summary>
        private void Listen()
        {
            while (Listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = Listener.GetContext();
                }
                catch
                {
                    return;
                }

                object body;
                int status = 200;
                try
                {
                    body = Answer(context.Request, ref status);
                }
                catch (Exception eX)
                {
                    status = 500;
                    body = eX.Message;
                }

                var response = context.Response;
                byte[] bytes;
                if (body is byte[] file)
                {
                    bytes = file;
                    response.ContentType = "application/octet-stream";
                    response.AddHeader("Content-Disposition", "attachment; filename=" + Data.Installer);
                }
                else if (body is string text)
                {
                    bytes = Encoding.UTF8.GetBytes(text);
                    response.ContentType = text.StartsWith("<") ? "text/html; charset=utf-8" : "text/plain; charset=utf-8";
                }
                else
                {
                    bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(body));
                    response.ContentType = "application/json; charset=utf-8";
                }
                response.StatusCode = status;
                response.ContentLength64 = bytes.Length;
                response.OutputStream.Write(bytes, 0, bytes.Length);
                response.Close();
            }
        }

        /// <summary>
        /// Returns the body to send: a string as text, a byte array as the installer, anything else as
        /// JSON. Error statuses are set through status.
        /// </summary>
        private object Answer(HttpListenerRequest request, ref int status)
        {
            string body;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                body = reader.ReadToEnd();
            var query = request.QueryString;

            // Calls anyone may make.
            switch (request.Url.AbsolutePath)
            {
                case "/api/signin":
                    return SignIn(HttpUtility.ParseQueryString(body), ref status);
                case "/api/OwTs/CheckOwTsUpdates":
                    return new
                    {
                        NewVersion = Data.Version,
                        Size = (new FileInfo(Path.Combine(Folder, Data.Installer)).Length + 1023) / 1024 + " KB",
                        Data.ReleaseDate,
                        Data.Changelog,
                    };
                case "/api/OwTs/OwTsChangelog":
                    return Data.Changelog;
                case "/Content/upload/owts/GetLastVersion":
                    return File.ReadAllBytes(Path.Combine(Folder, Data.Installer));
                case "/owts/view-tournament":
                    var shown = Tournaments.FirstOrDefault(x => x.Item1.ToString() == query["tournament"]);
                    if (shown == null)
                    {
                        status = 404;
                        return "<p>No such tournament</p>";
                    }
                    var h = History(shown);
                    return $"<h1>{WebUtility.HtmlEncode(h.TournamentName)}</h1><p>{h.EventID}, {h.EventDate:d}: " +
                        $"{h.Players} players, {h.Rounds} rounds</p>";
            }

            // Calls that need a valid access token.
            string organiser = null;
            var auth = request.Headers["Authorization"]?.Split(' ').Last() ?? "";
            if (AccessTokens.TryGetValue(auth, out var token) && token.Item2 > DateTime.Now)
                organiser = token.Item1;
            if (organiser == null)
            {
                status = 401;
                return "unauthorized";
            }

            switch (request.Url.AbsolutePath)
            {
                case "/api/OwTs/GetPlayers":
                    var q = (query["q"] ?? "").Trim();
                    if (q.Length > Data.MaxQueryLength)
                    {
                        status = 400;
                        return "too_long";
                    }
                    var words = q.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    return (query["j"] == "true" ? Data.Judges : Data.Players).Where(x => words.All(w =>
                        new[] { x.PlayerID, x.PlayerName, x.PlayerLastName, x.PlayerUsername }
                        .Any(f => f.IndexOf(w, StringComparison.OrdinalIgnoreCase) >= 0))).ToList();
                case "/api/OwTs/UpdatePlayers":
                    var ids = JsonConvert.DeserializeObject<List<string>>(body);
                    return Data.Players.Where(x => ids.Contains(x.PlayerID)).ToList();
                case "/api/OwTs/TO_Upload":
                    long id = Tournaments.Count + 1;
                    Tournaments.Add(Tuple.Create(id, organiser, JObject.Parse(body)));
                    Console.WriteLine($"Tournament {id} uploaded by {organiser}");
                    return id.ToString();
                case "/api/OwTs/GetHistory":
                    var mine = Tournaments.Where(x => x.Item2 == organiser).OrderByDescending(x => x.Item1).Select(History);
                    int chunk = int.Parse(query["chunk"] ?? "-1");
                    return (chunk < 0 ? mine : mine.Skip(chunk * HISTORY_CHUNK).Take(HISTORY_CHUNK)).ToList();
                case "/api/OwTs/SendPairingsToApp":
                    var notification = JObject.Parse(body);
                    Notifications.Add(notification);
                    var notified = notification["Pairings"].SelectMany(x => x["Player1FighterID"].Concat(x["Player2FighterID"]))
                        .Select(x => (string)x).Where(x => x != "0").Distinct().Count();
                    Console.WriteLine($"Round {notification["RoundNumber"]} of {notification["TournamentName"]}: {notified} players notified");
                    return "";
                case "/api/OwTs/RegisterUser_TO":
                    return CreatePlayer(JObject.Parse(body), ref status);
                case "/api/OwTs/GetCurrentRankedFights":
                    return Fights.Where(x => x.Organiser == organiser && x.Result == 0).ToList();
                case "/api/OwTs/GetRankedFightsHistory":
                    return Fights.Where(x => x.Organiser == organiser && x.Result != 0 &&
                        (query["year"] == null || x.DataSfida.Year.ToString() == query["year"]) &&
                        (query["month"] == null || x.DataSfida.Month.ToString() == query["month"])).ToList();
                case "/api/OwTs/CreateRankedFight":
                    return CreateFight(organiser, JObject.Parse(body), ref status);
                case "/api/OwTs/RegisterRankedFightResult":
                    var result = JObject.Parse(body);
                    var error = OpenFight(organiser, (string)result["FightId"], out var fight);
                    if (error == null && ((int)result["Result"] < 1 || (int)result["Result"] > 4))
                        error = "invalid_result";
                    if (error != null)
                    {
                        status = 400;
                        return error;
                    }
                    fight.Result = (int)result["Result"];
                    return "";
                case "/api/OwTs/CancelRankedFight":
                    error = OpenFight(organiser, JsonConvert.DeserializeObject<string>(body), out fight);
                    if (error != null)
                    {
                        status = 400;
                        return error;
                    }
                    Fights.Remove(fight);
                    return "";
            }

            status = 404;
            return "not_found";
        }

        /// <summary>
        /// Password login or refresh-token login. A refresh token works once: each login hands out
        /// a new pair.
        /// </summary>
        private object SignIn(System.Collections.Specialized.NameValueCollection form, ref int status)
        {
            string organiser = null, error = "invalid_grant";
            if (form["grant_type"] == "password")
            {
                var account = Data.Accounts.FirstOrDefault(x => x.Code == form["username"]);
                error = account == null ? "invalid_user" : account.Password != form["password"] ? "invalid_password" : account.State;
                organiser = account?.Code;
            }
            else if (form["grant_type"] == "refresh_token" && RefreshTokens.TryGetValue(form["refresh_token"] ?? "", out organiser))
            {
                RefreshTokens.Remove(form["refresh_token"]);
                error = null;
            }

            if (error != null)
            {
                status = 400;
                return new { error, error_description = "Login refused: " + error };
            }

            var access = Guid.NewGuid().ToString("N");
            var refresh = Guid.NewGuid().ToString("N");
            AccessTokens[access] = Tuple.Create(organiser, DateTime.Now.AddSeconds(Data.TokenLifetime));
            RefreshTokens[refresh] = organiser;
            return new { access_token = access, expires_in = Data.TokenLifetime, refresh_token = refresh };
        }

        private HistoryEntry History(Tuple<long, string, JObject> stored)
        {
            var t = stored.Item3;
            return new HistoryEntry
            {
                Id = stored.Item1,
                EventID = (string)t["EventID"],
                TournamentName = (string)t["TournamentName"],
                EventDate = (DateTime)t["EventDate"],
                Players = t["Players"]?.Count() ?? 0,
                Rounds = t["Rounds"]?.Count() ?? 0,
            };
        }

        /// <summary>
        /// Gives the new player the next free fighter ID and a random password, answered as
        /// TO_CREATION_OK___id___password. Errors are answered with the program's resource keys.
        /// </summary>
        private string CreatePlayer(JObject info, ref int status)
        {
            var first = (string)info["FirstName"];
            var last = (string)info["LastName"];
            var username = (string)info["Username"];
            status = 400;
            if (string.IsNullOrWhiteSpace(first) || string.IsNullOrWhiteSpace(last) || string.IsNullOrWhiteSpace(username))
                return "TO_CREATION_DATA";
            if (Data.Players.Any(x => string.Equals(x.PlayerUsername, username, StringComparison.OrdinalIgnoreCase)))
                return "TO_INVALID_USER";

            status = 200;

            var player = new Player
            {
                PlayerID = (Data.Players.Max(x => long.Parse(x.PlayerID)) + 1).ToString(),
                PlayerName = first,
                PlayerLastName = last,
                PlayerUsername = username,
            };
            Data.Players.Add(player);
            var password = new string(Enumerable.Range(0, 8).Select(x => "abcdefghkmnpqrstuvwxyz23456789"[Random.Next(30)]).ToArray());
            return $"TO_CREATION_OK___{player.PlayerID}___{password}";
        }

        private object CreateFight(string organiser, JObject players, ref int status)
        {
            string id1 = (string)players["Player1"], id2 = (string)players["Player2"];
            var p1 = Data.Players.FirstOrDefault(x => x.PlayerID == id1);
            var p2 = Data.Players.FirstOrDefault(x => x.PlayerID == id2);
            Func<Fight, bool> samePair = x => (x.Player1 == p1 && x.Player2 == p2) || (x.Player1 == p2 && x.Player2 == p1);
            var thisMonth = Fights.Where(x => x.DataSfida.Year == DateTime.Now.Year && x.DataSfida.Month == DateTime.Now.Month);

            status = 400;
            if (p1 == null || p2 == null || p1 == p2)
                return "TO_INVALID_USER";
            if (Fights.Any(x => x.Result == 0 && samePair(x)))
                return "TO_VERSUS_ALREADY_PRESENT";
            if (thisMonth.Count(samePair) >= Data.RankedSamePairPerMonth)
                return "TO_VERSUS_SAME_PLAYER_LIMIT";
            if (thisMonth.Count(x => new[] { x.Player1, x.Player2 }.Intersect(new[] { p1, p2 }).Any()) >= Data.RankedPerPlayerPerMonth)
                return "TO_VERSUS_LIMIT_EXCEED";

            status = 200;
            var fight = new Fight { Id = (++LastFight).ToString(), DataSfida = DateTime.Now, Player1 = p1, Player2 = p2, Organiser = organiser };
            Fights.Add(fight);
            return fight;
        }

        /// <summary>
        /// Finds the organiser's open fight with this id, or answers the error key that says why not.
        /// </summary>
        private string OpenFight(string organiser, string id, out Fight fight)
        {
            fight = Fights.FirstOrDefault(x => x.Id == id && x.Organiser == organiser);
            return fight == null ? "TO_NO_RANKED_ID" : fight.Result != 0 ? "TO_NO_VERSUS_RANKED" : null;
        }
    }
}
