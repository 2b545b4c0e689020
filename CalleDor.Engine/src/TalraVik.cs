/*
 * Wraps every call the engine makes to the online tournament service in one static class over a
 * single shared HttpClient. Initialize must run first: it reads the service address from
 * App.config and sets the base address, the JSON accept header, the user agent and an unlimited
 * client timeout, after which each request sets its own time limit through
 * GetTimeoutCancellationToken. Most request methods return null or false at once when UseOffline
 * is set, then call RefreshAuthentication, which reuses a live access token, renews it with the
 * refresh token, or as a last resort raises OnRequestLogin. The two login methods and LogOut are
 * the only code here that sets or clears the shared token fields and the bearer header, and they
 * persist the refresh token through Settings. Failures are mostly reported through
 * PelneLinEngine.OnErrorPrompt or Logger and end in a null or false result.
 */
using Newtonsoft.Json;
using CalleDor.Engine.Extensions;
using CalleDor.Engine.Models;
using CalleDor.Engine.Resources;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Net.Http.Headers;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Threading.Tasks;
using System.Web;

namespace CalleDor.Engine
{
    /// <summary>
    /// Static, so the client, the session tokens, the events and UseOffline exist once per process
    /// and are shared by every caller.
    /// </summary>
    public static class TalraVik
    {
        /// <summary>
        /// The last platform being ported to.
        /// </summary>
        private const string PLATFORM = "win";

        /// <summary>
        /// The fixed service address. Website starts from it and UpdateLink swaps it out. Three of
        /// the Launch methods append their paths to this constant directly, so they keep opening
        /// this host even when OnlineServiceAddress names another one.
        /// </summary>
        public const string OW_WEBSITE = "https://pelnelin.com";
        public const string OW_REGISTER = "/user/Register";
        public const string OW_RECOVER_PASSWORD = "/user/PasswordRecovery";
        public const string OW_TOURNAMENTS = "/owts";
        /// <summary>
        /// Ends with the query key, so LaunchTournamentDetails only has to append the numeric id.
        /// </summary>
        public const string OW_TOURNAMENTS_DETAILS = "/owts/view-tournament" +
            "?tournament=";
        /// <summary>
        /// Built entirely from constants, so it is itself a compile-time constant, with PLATFORM as
        /// the platform query value.
        /// </summary>
        public const string OW_UPDATE_LINK = "https://pelnelin.com/Content/upload/" +
            "owts/GetLastVersion?platform=" + PLATFORM;

        /// <summary>
        /// The service's address: the appSettings key "OnlineServiceAddress" of the program's
        /// App.config, read once by Initialize, or OW_WEBSITE when the key is absent.
        /// </summary>
        public static string Website { get; private set; } = OW_WEBSITE;
        /// <summary>
        /// OW_UPDATE_LINK on the service's address.
        /// </summary>
        public static string UpdateLink => OW_UPDATE_LINK.Replace(OW_WEBSITE, Website);

        /// <summary>
        /// One client for the whole process. Its default headers go with every request, so the
        /// Authorization header set by a login applies to all later calls until LogOut or a failed
        /// login clears it.
        /// </summary>
        private static readonly HttpClient _client = new HttpClient();

        /// <summary>
        /// Bearer access token of the current session. It is null when logged out and after any
        /// failed login, and RefreshAuthentication treats a blank value as no session.
        /// </summary>
        private static string AUTH_TOKEN;
        /// <summary>
        /// Refresh token from the last successful login or renewal. It lives only in memory here.
        /// Settings.Token holds the persisted copy, which RefreshAuthentication never reads.
        /// </summary>
        private static string REFRESH_TOKEN;
        /// <summary>
        /// Local time after which the access token counts as expired. It is set 60 seconds before
        /// the server's expires_in runs out, so a token is not used right at its end.
        /// </summary>
        private static DateTime? AUTH_VAL;

        /// <summary>
        /// The request paths start with a slash, so they resolve from the root of the base address,
        /// and any path part of Website is replaced rather than extended.
        /// </summary>
        private const string API_URI = "/api";
        private const string API_AUTH = "/signin";
        private const string API_OWTS = "/OwTs";

        /// <summary>
        /// When true, most request methods return null or false before touching the network.
        /// CheckUpdates, GetChangelog and the password login do not look at it.
        /// </summary>
        public static bool UseOffline { get; set; }

        /// <summary>
        /// Receives the full URL each Launch method wants opened. With no subscriber, nothing
        /// happens.
        /// </summary>
        public static event Action<string> OnLaunchBrowser = null;
        /// <summary>
        /// Last resort of RefreshAuthentication when no token can be reused or renewed. Its result
        /// decides whether the calling request goes ahead. With several subscribers only the last
        /// one's return value counts, and with none the answer is false.
        /// </summary>
        public static event Func<bool> OnRequestLogin = null;

        /// <summary>
        /// Has to run before any request. HttpClient refuses changes to BaseAddress and Timeout
        /// once it has sent a request, so calling this again after that point throws. Each call
        /// also adds one more User-Agent product entry.
        /// </summary>
        public static void Initialize()
        {
            // A missing key falls back to the fixed address. A value that is not an absolute URI
            // makes the Uri constructor on the next line throw.
            Website = ConfigurationManager.AppSettings["OnlineServiceAddress"] ?? OW_WEBSITE;
            _client.BaseAddress = new Uri(Website);
            // Cleared before adding, so the accept list holds only JSON even if this runs more
            // than once.
            _client.DefaultRequestHeaders.Accept.Clear();
            _client.DefaultRequestHeaders.Accept.Add(
                new MediaTypeWithQualityHeaderValue("application/json"));
            // The version reported is that of the assembly holding this class, not of the
            // application that calls it.
            _client.DefaultRequestHeaders.UserAgent.Add(new
                ProductInfoHeaderValue("CalleDor.win", Assembly.GetExecutingAssembly()
                .GetName().Version.ToString()));
            // Turns off HttpClient's own 100-second default so only the per-request cancellation
            // tokens apply. Otherwise the 20-minute limit of UploadTournamentData could never take
            // effect.
            _client.Timeout = Timeout.InfiniteTimeSpan;

            Logger.Write(LogType.Init, nameof(TalraVik), "Begin connection with " +
                "\"" + _client.BaseAddress.ToString() + "\" using \"application/json\"");
        }

        /// <summary>
        /// Makes a source that cancels itself the given number of seconds after it is created.
        /// Callers pass only its Token into the request, so a timeout shows up as a cancellation
        /// exception in the calling method's catch block. Example: 20 * 60 gives a 1200-second
        /// limit.
        /// </summary>
        private static CancellationTokenSource GetTimeoutCancellationToken(int seconds = 100)
        {
            var cts = new CancellationTokenSource();
            cts.CancelAfter(TimeSpan.FromSeconds(seconds));
            return cts;
        }

        //--------------------------------------------------------------------------
        //  Free Access.
        //--------------------------------------------------------------------------
        public static async Task<List<GlobalPlayer>> GetPlayers(string searchData)
        {
            if (UseOffline)
                return null;

            // If no session can be had, it returns here before any request, with no prompt or log
            // line from this method.
            if (!await RefreshAuthentication())
            {
                return null;
            }

            try
            {
                // 100 seconds, the same limit most requests in this class use.
                const int timeout = 100;
                // Disposing the response releases the connection even on paths that never read the
                // body.
                using (var response =
                await _client.GetAsync($"{API_URI}{API_OWTS}/GetPlayers" +
                    $"?q={HttpUtility.UrlEncode(searchData)}",
                    GetTimeoutCancellationToken(timeout).Token))
                {
                    if (response.IsSuccessStatusCode)
                    {
                        string resultString =
                        await response.Content.ReadAsStringAsync();
                        // The body is parsed directly as a JSON array. A body holding the literal
                        // null gives null, just as a failure does.
                        return
                        JsonConvert.DeserializeObject<List<GlobalPlayer>>(resultString);
                    }
                    else
                    {
                        string resultString =
                        await response.Content.ReadAsStringAsync();

                        // The error body is compared as raw text. Only an exact too_long gets its
                        // own message, and anything else, including the same word in JSON quotes,
                        // gets the generic one.
                        switch (resultString)
                        {
                            case "too_long":
                                PelneLinEngine.OnErrorPrompt.Invoke(
                                MyResources.HTTP_CLIENT_USER_TOO_LONG,
                                MyResources.TITLE_ERROR);
                                break;
                            default:
                                PelneLinEngine.OnErrorPrompt.Invoke(
                                MyResources.HTTP_CLIENT_ERROR_TEXT,
                                MyResources.TITLE_ERROR);
                                break;
                        }
                    }
                }
            }
            catch (Exception eX)
            {
                // Catches network failures, timeouts raised by the cancellation token and
                // unreadable JSON alike, and shows the exception's own message as the prompt text.
                // OnErrorPrompt is invoked with no null check here, as everywhere in this class.
                PelneLinEngine.OnErrorPrompt.Invoke(eX.Message,
                    MyResources.TITLE_ERROR);
            }
            // Reached by every path that did not return a list, including the error responses
            // already shown above.
            Logger.Write(LogType.Error, nameof(TalraVik),
                "Unable to obtain player from server");
            return null;
        }

        /// <summary>
        /// The same search as GetPlayers against the same endpoint, with j=true placed before the
        /// query text. Results, prompts and return values follow the same rules.
        /// </summary>
        public static async Task<List<GlobalPlayer>> GetJudges(string searchData)
        {
            if (UseOffline)
                return null;

            if (!await RefreshAuthentication())
            {
                return null;
            }

            try
            {
                const int timeout = 100;
                using (var response =
                await _client.GetAsync($"{API_URI}{API_OWTS}/GetPlayers" +
                    $"?j=true" +
                    $"&q={HttpUtility.UrlEncode(searchData)}",
                    GetTimeoutCancellationToken(timeout).Token))
                {
                    if (response.IsSuccessStatusCode)
                    {
                        string resultString =
                        await response.Content.ReadAsStringAsync();
                        return
                        JsonConvert.DeserializeObject<List<GlobalPlayer>>(resultString);
                    }
                    else
                    {
                        string resultString =
                        await response.Content.ReadAsStringAsync();

                        switch (resultString)
                        {
                            case "too_long":
                                PelneLinEngine.OnErrorPrompt.Invoke(
                                MyResources.HTTP_CLIENT_USER_TOO_LONG,
                                MyResources.TITLE_ERROR);
                                break;
                            default:
                                PelneLinEngine.OnErrorPrompt.Invoke(
                                MyResources.HTTP_CLIENT_ERROR_TEXT,
                                MyResources.TITLE_ERROR);
                                break;
                        }
                    }
                }
            }
            catch (Exception eX)
            {
                PelneLinEngine.OnErrorPrompt.Invoke(eX.Message,
                    MyResources.TITLE_ERROR);
            }
            Logger.Write(LogType.Error, nameof(TalraVik),
                $"Unable to obtain judges from server");
            return null;
        }

        /// <summary>
        /// Posts the given assembly's version and PLATFORM as a JSON object and returns the
        /// server's update description, or null. It checks neither UseOffline nor the session, so
        /// it runs even in offline mode or with nobody logged in, and it never prompts.
        /// </summary>
        public static async Task<UpdateInformations> CheckUpdates(System.Reflection.Assembly assembly)
        {
            try
            {
                using (var response =
                await _client.PostAsync($"{API_URI}{API_OWTS}/CheckOwTsUpdates",
                 new
                 {
                     current_version = assembly.GetName().Version.ToString(),
                     platform = PLATFORM
                 },
                  new JsonMediaTypeFormatter(), GetTimeoutCancellationToken(100).Token))
                {
                    // Recorded as soon as any response arrives, whether it succeeded or not. Only
                    // a request that throws leaves the last check time unchanged.
                    Settings.LastUpdatesCheck = DateTime.Now;
                    Settings.Save();

                    if (response.IsSuccessStatusCode)
                    {
                        return await response.Content.ReadAsJsonAsync<UpdateInformations>();
                    }
                }
            }
            catch  { }
            // Logged for error statuses and for exceptions alike, since both fall through to this
            // point.
            Logger.Write(LogType.Error, nameof(TalraVik),
                "Unable to check software updates");
            return null;
        }
        /// <summary>
        /// Returns the raw changelog text for PLATFORM, or null on any failure. Like CheckUpdates
        /// it neither checks UseOffline nor authenticates, and unlike it, failures here are not
        /// logged.
        /// </summary>
        public static async Task<string> GetChangelog()
        {
            try
            {
                using (var response = await _client.GetAsync(
                    $"{API_URI}{API_OWTS}/OwTsChangelog?platform={PLATFORM}", GetTimeoutCancellationToken(100).Token))
                {
                    if (response.IsSuccessStatusCode)
                    {
                        return await response.Content.ReadAsStringAsync();
                    }
                }
            }
            catch { }
            return null;
        }

        //--------------------------------------------------------------------------
        //  Login and Authentication.
        //--------------------------------------------------------------------------
        public static async Task<bool> TournamentOrganizerLogin(string uid, string pass)
        {
            // Either value blank stops here with a prompt and no request, and any existing session
            // is left untouched.
            if (string.IsNullOrWhiteSpace(uid) ||
                string.IsNullOrWhiteSpace(pass))
            {
                PelneLinEngine.OnErrorPrompt.Invoke(
                    MyResources.CANT_LOGIN,
                    MyResources.TITLE_ERROR);

                Logger.Write(LogType.Error, nameof(TalraVik), "Missing login informations");
                return false;
            }
            try
            {
                Logger.Write(LogType.Message, nameof(TalraVik), "Trying to login on PelneLin servers");
                // The form body follows the OAuth token request shape: grant type, the credentials
                // and this client's id, sent form-encoded rather than as JSON.
                using (var response =
                await _client.PostAsync($"{API_URI}{API_AUTH}",
                       new FormUrlEncodedContent(
                           new Dictionary<string, string>()
                           {
                               ["grant_type"] = "password",
                               ["username"] = uid,
                               ["password"] = pass,
                               ["client_id"] = "CalleDor.win",
                           }), GetTimeoutCancellationToken(100).Token))
                {
                    if (response.IsSuccessStatusCode)
                    {
                        // The parsed result supplies access_token, expires_in and refresh_token
                        // for the session fields below.
                        var login = await response.Content.ReadAsJsonAsync<WebApiLogin>();

                        AUTH_TOKEN = login.access_token;
                        // Example: an expires_in of 3600 gives an expiry 3540 seconds from now. An
                        // expires_in under 60 gives a time already past, so the next
                        // RefreshAuthentication renews at once.
                        AUTH_VAL = DateTime.Now +
                            TimeSpan.FromSeconds(login.expires_in - 60);
                        REFRESH_TOKEN = login.refresh_token;

                        // From here on every request made through the shared client carries this
                        // token.
                        _client.DefaultRequestHeaders.Authorization
                            = new AuthenticationHeaderValue("bearer", AUTH_TOKEN);

                        Logger.Write(LogType.Message, nameof(TalraVik), "User authenticated");

                        // The user id and the refresh token are persisted, while the access token
                        // and its expiry stay in memory only.
                        Settings.TOCode = uid;
                        Settings.Token = REFRESH_TOKEN;
                        Settings.Save();
                        return true;
                    }
                    else
                    {
                        // Cleared before the error is read, so a rejected login leaves no older
                        // session usable.
                        AUTH_TOKEN = null;
                        REFRESH_TOKEN = null;
                        AUTH_VAL = null;
                        _client.DefaultRequestHeaders.Authorization = null;

                        var result = await response.Content.ReadAsStringAsync();
                        // The error body is read as a JSON object with error and
                        // error_description, and only error picks the message. A body that is not
                        // such JSON throws, and the catch block then shows the generic error.
                        var loginError = JsonConvert.DeserializeAnonymousType(result,
                            new { error = string.Empty, error_description = string.Empty });
                        switch (loginError.error)
                        {
                            case "invalid_user":
                                PelneLinEngine.OnErrorPrompt.Invoke(
                                    MyResources.TO_WrongID,
                                    MyResources.TITLE_ERROR);
                                Logger.Write(LogType.Error, nameof(TalraVik), "Authentication failed: wrong id");
                                break;
                            case "invalid_password":
                                PelneLinEngine.OnErrorPrompt.Invoke(
                                    MyResources.TO_WrongPass,
                                    MyResources.TITLE_ERROR);
                                Logger.Write(LogType.Error, nameof(TalraVik), "Authentication failed: wrong password");
                                break;
                            case "user_banned":
                                PelneLinEngine.OnErrorPrompt.Invoke(
                                    MyResources.TO_Banned,
                                    MyResources.TITLE_ERROR);
                                Logger.Write(LogType.Error, nameof(TalraVik), "Authentication failed: account banned");
                                break;
                            case "user_email":
                                PelneLinEngine.OnErrorPrompt.Invoke(
                                    MyResources.TO_ActivateEmail,
                                    MyResources.TITLE_ERROR);
                                Logger.Write(LogType.Error, nameof(TalraVik), "Authentication failed: account not active");
                                break;
                            case "user_temporary":
                                PelneLinEngine.OnErrorPrompt.Invoke(
                                    MyResources.TO_Temporary,
                                    MyResources.TITLE_ERROR);
                                Logger.Write(LogType.Error, nameof(TalraVik), "Authentication failed: account is temporary");
                                break;
                            default:
                                PelneLinEngine.OnErrorPrompt.Invoke(
                                    MyResources.TO_GenericError,
                                    MyResources.TITLE_ERROR);
                                Logger.Write(LogType.Error, nameof(TalraVik), "Authentication failed: generic error");
                                break;
                        }
                    }
                }
            }
            catch
            {
                // Reached on network failures, timeouts and unreadable responses. The session is
                // cleared just as for a rejected login.
                AUTH_TOKEN = null;
                REFRESH_TOKEN = null;
                AUTH_VAL = null;
                _client.DefaultRequestHeaders.Authorization = null;
                PelneLinEngine.OnErrorPrompt.Invoke(
                                MyResources.TO_GenericError,
                                MyResources.TITLE_ERROR);
                Logger.Write(LogType.Error, nameof(TalraVik), "Authentication failed: generic error");
            }
            return false;
        }
        /// <summary>
        /// Renews the session from a refresh token. It only logs and never prompts, so
        /// RefreshAuthentication can call it in the middle of another request without showing
        /// anything. It returns false at once when offline or when the token is blank.
        /// </summary>
        public static async Task<bool> TournamentOrganizerLogin(string token)
        {
            if (UseOffline)
                return false;

            if (string.IsNullOrWhiteSpace(token))
            {
                Logger.Write(LogType.Error, nameof(TalraVik), "Missing login informations");
                return false;
            }
            try
            {
                Logger.Write(LogType.Message, nameof(TalraVik), "Trying to login on PelneLin servers");
                using (var response =
                await _client.PostAsync($"{API_URI}{API_AUTH}",
                       new FormUrlEncodedContent(
                           new Dictionary<string, string>()
                           {
                               ["grant_type"] = "refresh_token",
                               ["refresh_token"] = token,
                               ["client_id"] = "CalleDor.win",
                           }), GetTimeoutCancellationToken(100).Token))
                {
                    if (response.IsSuccessStatusCode)
                    {
                        var login = await response.Content.ReadAsJsonAsync<WebApiLogin>();

                        AUTH_TOKEN = login.access_token;
                        AUTH_VAL = DateTime.Now +
                            TimeSpan.FromSeconds(login.expires_in - 60);
                        // Whatever refresh token the response carries replaces the one just used,
                        // both here and in Settings.Token.
                        REFRESH_TOKEN = login.refresh_token;

                        _client.DefaultRequestHeaders.Authorization
                            = new AuthenticationHeaderValue("bearer", AUTH_TOKEN);

                        Logger.Write(LogType.Message, nameof(TalraVik), "User authenticated");

                        // Settings.TOCode is left as it was, since this overload has no user id to
                        // store.
                        Settings.Token = REFRESH_TOKEN;
                        Settings.Save();
                        return true;
                    }
                    else
                    {
                        // A failed renewal also clears REFRESH_TOKEN, so later
                        // RefreshAuthentication calls go straight to OnRequestLogin.
                        // Settings.Token keeps its stored value.
                        AUTH_TOKEN = null;
                        REFRESH_TOKEN = null;
                        AUTH_VAL = null;
                        _client.DefaultRequestHeaders.Authorization = null;

                        var result = await response.Content.ReadAsStringAsync();
                        var loginError = JsonConvert.DeserializeAnonymousType(result,
                            new { error = string.Empty, error_description = string.Empty });
                        // The same error codes as the password login, reported only to the log.
                        switch (loginError.error)
                        {
                            case "invalid_user":
                                Logger.Write(LogType.Error, nameof(TalraVik), "Authentication failed: wrong id");
                                break;
                            case "invalid_password":
                                Logger.Write(LogType.Error, nameof(TalraVik), "Authentication failed: wrong password");
                                break;
                            case "user_banned":
                                Logger.Write(LogType.Error, nameof(TalraVik), "Authentication failed: account banned");
                                break;
                            case "user_email":
                                Logger.Write(LogType.Error, nameof(TalraVik), "Authentication failed: account not active");
                                break;
                            case "user_temporary":
                                Logger.Write(LogType.Error, nameof(TalraVik), "Authentication failed: account is temporary");
                                break;
                            default:
                                Logger.Write(LogType.Error, nameof(TalraVik), "Authentication failed: generic error");
                                break;
                        }
                    }
                }
            }
            catch
            {
                AUTH_TOKEN = null;
                REFRESH_TOKEN = null;
                AUTH_VAL = null;
                _client.DefaultRequestHeaders.Authorization = null;
                Logger.Write(LogType.Error, nameof(TalraVik), "Authentication failed: generic error");
            }
            return false;
        }
        /// <summary>
        /// Ends the session locally, with no request to the server. It clears the tokens, the
        /// expiry, the bearer header and the persisted refresh token, and keeps Settings.TOCode.
        /// </summary>
        public static void LogOut()
        {
            AUTH_TOKEN = null;
            REFRESH_TOKEN = null;
            AUTH_VAL = null;
            _client.DefaultRequestHeaders.Authorization = null;

            Settings.Token = null;
            Settings.Save();
        }

        /// <summary>
        /// Refreshes the stored data of online players from the server and saves the player file.
        /// It returns true on success or when there is nothing to ask for. It returns false when
        /// offline, without a session, or on any failure, and failures are only logged.
        /// </summary>
        public static async Task<bool> UpdatePlayers()
        {
            if (UseOffline)
                return false;

            if (!await RefreshAuthentication())
            {
                return false;
            }

            try
            {
                Logger.Write(LogType.Message, nameof(TalraVik),
                    "Begin updating players informations");

                // Only the ids are sent, taken from whatever PelneLinEngine.GetOnlinePlayers
                // returns at this moment.
                var onlineIds =
                PelneLinEngine.GetOnlinePlayers().Select(x => x.PlayerID).ToList();
                // With no online player there is nothing to update, so nothing is saved either:
                // after a Players.xml that could not be read, the empty list would replace it.
                if (onlineIds.Count == 0)
                    return true;

                using (var response =
                     await _client.PostAsync($"{API_URI}{API_OWTS}/UpdatePlayers", onlineIds,
                     new JsonMediaTypeFormatter
                     {
                         SerializerSettings = new JsonSerializerSettings
                         {
                             TypeNameHandling = TypeNameHandling.Objects,
                         }
                     }, GetTimeoutCancellationToken(100).Token))
                {
                    if (response.IsSuccessStatusCode)
                    {
                        var result =
                        await response.Content.ReadAsStringAsync();
                        var cache =
                        JsonConvert.DeserializeObject<List<GlobalPlayer>>(result);
                        // Entries without an id are dropped before the merge, so they never reach
                        // the saved file.
                        cache.RemoveAll(x => string.IsNullOrWhiteSpace(x.PlayerID));

                        // Every global player whose id has no hyphen is swapped for the server's
                        // list, and hyphenated ids stay. Example: local entries A12 and x-7 with a
                        // reply holding A12 and B3 leave x-7, A12 and B3.
                        PelneLinEngine.GlobalPlayers.RemoveAll(
                            x => !x.PlayerID.Contains('-'));
                        PelneLinEngine.GlobalPlayers.AddRange(cache);
                        PelneLinEngine.SavePlayersFile();
                        return true;
                    }
                    else
                    {
                        // Thrown only to reach the shared catch block and its log line.
                        throw new Exception();
                    }
                }
            }
            catch
            {
                Logger.Write(LogType.Error, nameof(TalraVik),
                    "Server couldn't update your player list. I'll try later.");
            }
            return false;
        }

        /// <summary>
        /// Looks the tournament up by EventID among PelneLinEngine.OpenTournaments. When none
        /// matches, null goes to the other overload, whose first use of it throws inside its try
        /// block, so the result is null after a log line.
        /// </summary>
        public static async Task<long?> UploadTournamentData(string id)
        {
            return await UploadTournamentData(PelneLinEngine.OpenTournaments.FirstOrDefault(x => x.EventID == id));
        }
        /// <summary>
        /// Sends the whole tournament and returns the id the server assigns, which is the value
        /// LaunchTournamentDetails takes. It returns null when offline, without a session, or on
        /// any failure, and each failure is only logged.
        /// </summary>
        public static async Task<long?> UploadTournamentData(Tournament t)
        {
            if (UseOffline)
                return null;

            if (!await RefreshAuthentication())
            {
                return null;
            }

            try
            {
                Logger.Write(LogType.Message, nameof(TalraVik), "Begin sending tournament to server: " + t.TournamentName);
                Logger.Write(LogType.Message, nameof(TalraVik), "Posting tournament file to server");

                // TypeNameHandling.Objects writes a $type entry into every serialized JSON object,
                // so the receiver can rebuild the concrete type of each part of the tournament.
                using (HttpResponseMessage response =
                     await _client.PostAsync($"{API_URI}{API_OWTS}/TO_Upload", t,
                     new JsonMediaTypeFormatter()
                     {
                         SerializerSettings = new JsonSerializerSettings()
                         {
                             TypeNameHandling = TypeNameHandling.Objects,
                         },
                     }, GetTimeoutCancellationToken(20 * 60).Token))  // 20 minutes timeout.
                {
                    if (response.IsSuccessStatusCode)
                    {
                        // The body must be a bare integer. Any other text makes long.Parse throw,
                        // which ends in the catch block and a null result.
                        var id = long.Parse(await response.Content.ReadAsStringAsync());
                        Logger.Write(LogType.Message, nameof(TalraVik), "Server received tournament file with id " + id.ToString());
                        return id;
                    }
                    else if (response.StatusCode == HttpStatusCode.Unauthorized)
                    {
                        // A 401 here is logged only. No renewal or retry follows.
                        Logger.Write(LogType.Error, nameof(TalraVik), "Unauthorized - UploadTournamentData");
                    }
                    else
                    {
                        Logger.Write(LogType.Error, nameof(TalraVik),
                            "Server couldn't receive tournament file. I'll try later.");
                    }
                }
            }
            catch
            {
                Logger.Write(LogType.Error, nameof(TalraVik),
                    "Server couldn't receive tournament file. I'll try later.");
            }
            return null;
        }

        /// <summary>
        /// Sends one round's pairings to the service for mobile notifications and marks the round
        /// so it is sent once. It returns false when offline, without a session, when already sent,
        /// or on any failure. A round number with no matching round throws inside the try block and
        /// also ends in false.
        /// </summary>
        public static async Task<bool> SendPairingsNotificationsToMobile(Tournament t, int roundNumber)
        {
            if (UseOffline)
                return false;

            if (!await RefreshAuthentication())
            {
                return false;
            }

            try
            {
                // Checked before building anything, so a round already marked is never sent again.
                if (t.Rounds.FirstOrDefault(x => x.RoundNo == roundNumber).NotificationSent)
                {
                    Logger.Write(LogType.Message, nameof(TalraVik), "Notifications already sent for selected round.");
                    return false;
                }

                Logger.Write(LogType.Message, nameof(TalraVik), "Begin sending tournament pairings for notifications.");

                var model = new WebApiPairingNotification()
                {
                    TournamentName = t.TournamentName,
                    TournamentMethod = t.PlayerMethod,
                    RoundNumber = roundNumber,
                };

                // Individual entries send their own IDs. Every other method sends each team's member
                // IDs.
                if (model.TournamentMethod == PlayerMethod.Individual)
                {
                    model.Pairings =
                       t.Rounds.FirstOrDefault(x => x.RoundNo == roundNumber).Pairings.Select(x =>
                       {
                           var ret = new WebApiPairing();
                           ret.TableNumber = x.TableNumber;
                           // In individual play each side is an array holding its single player
                           // id.
                           ret.Player1FighterID = new string[] { x.P1 };
                           ret.Player2FighterID = new string[] { x.P2 };
                           // Points carry each player's Win value. Only the second side tolerates
                           // an id with no matching player, and it then sends 0.
                           ret.Player1Points = t.Players.FirstOrDefault(y => y.ID == x.P1).Win;
                           ret.Player2Points = t.Players.FirstOrDefault(y => y.ID == x.P2)?.Win ?? 0;
                           // A name is sent only for an id that contains a hyphen. Any other id
                           // gets a null name.
                           ret.Player1Name = x.P1.Contains('-') ?
                           t.Players.Cast<Player>().FirstOrDefault(y => y.ID == x.P1).GetName(NameOrderOptions.FirstName_First) : null;
                           ret.Player2Name = x.P2.Contains('-') ?
                           t.Players.Cast<Player>().FirstOrDefault(y => y.ID == x.P2).GetName(NameOrderOptions.FirstName_First) : null;
                           return ret;
                       }).ToArray();
                }
                else
                {
                    model.Pairings =
                     t.Rounds.FirstOrDefault(x => x.RoundNo == roundNumber).Pairings.Select(x =>
                     {
                         var ret = new WebApiPairing();
                         ret.TableNumber = x.TableNumber;
                         // A team side sends the ids of all its members, in the order TeamMembers
                         // holds them.
                         ret.Player1FighterID =
                            t.Players.Cast<Team>().FirstOrDefault(y => y.ID == x.P1).TeamMembers
                            .Select(y => y.ID).ToArray();
                         // Opponent id "0" has no team, so it becomes a row of "0" ids: three for
                         // ThreePlayersTeam and two for any other team method.
                         ret.Player2FighterID =
                             x.P2 == "0" ?
                                model.TournamentMethod == PlayerMethod.ThreePlayersTeam ? new[] { "0", "0", "0" } : new[] { "0", "0" }
                                :
                                t.Players.Cast<Team>().FirstOrDefault(y => y.ID == x.P2).TeamMembers
                                .Select(y => y.ID).ToArray();
                         ret.Player1Points = t.Players.FirstOrDefault(y => y.ID == x.P1).Win;
                         ret.Player2Points = t.Players.FirstOrDefault(y => y.ID == x.P2)?.Win ?? 0;
                         // Team names take the place of player names. The second side's name is
                         // null when no team matches its id.
                         ret.Player1Name = t.Players.Cast<Models.Team>().FirstOrDefault(y => y.ID == x.P1).TeamName;
                         ret.Player2Name = t.Players.Cast<Models.Team>().FirstOrDefault(y => y.ID == x.P2)?.TeamName;
                         return ret;
                     }).ToArray();
                }

                // Allows up to 300 seconds, longer than the usual 100.
                using (HttpResponseMessage response =
                     await _client.PostAsync($"{API_URI}{API_OWTS}/SendPairingsToApp", model, new JsonMediaTypeFormatter(),
                     GetTimeoutCancellationToken(300).Token))
                {
                    if (response.IsSuccessStatusCode)
                    {
                        Logger.Write(LogType.Message, nameof(TalraVik), "Notifications Sent!");
                        // Marked and saved, so the round is not sent again and its menu turns off.
                        t.Rounds.FirstOrDefault(x => x.RoundNo == roundNumber).NotificationSent = true;
                        PelneLinEngine.SaveTournamentToFile(t);
                        return true;
                    }
                    else if (response.StatusCode == HttpStatusCode.Unauthorized)
                    {
                        Logger.Write(LogType.Error, nameof(TalraVik), "Unauthorized - SendPairingsNotificationsToMobile");
                        return false;
                    }
                    else
                    {
                        Logger.Write(LogType.Error, nameof(TalraVik),
                            "Server couldn't receive or read pairings informations.");
                        return false;
                    }
                }
            }
            catch
            {
                Logger.Write(LogType.Error, nameof(TalraVik),
                        "Server couldn't receive or read pairings informations.");
                return false;
            }
        }

        /// <summary>
        /// Registers a new online user under the logged-in organizer and reports the outcome
        /// through prompts. The session is checked before the blank-field check, so a login may be
        /// requested even for input that is then refused.
        /// </summary>
        public static async Task<bool> CreateOnlineUser(string username, string firstName, string lastName, Action<string, string, bool> printPrompt)
        {
            if (UseOffline)
                return false;

            if (!await RefreshAuthentication())
            {
                return false;
            }

            if (string.IsNullOrWhiteSpace(username) || string.IsNullOrWhiteSpace(firstName) ||
                string.IsNullOrWhiteSpace(lastName))
            {
                PelneLinEngine.OnErrorPrompt.Invoke(
                    MyResources.TO_CREATION_DATA, MyResources.TITLE_ERROR);
                return false;
            }
            OnlinePlayerCreationInformations model = new OnlinePlayerCreationInformations()
            {
                FirstName = firstName,
                LastName = lastName,
                Username = username,
            };
            try
            {
                Logger.Write(LogType.Message, nameof(TalraVik), "Begin creation of online user");
                // Server answers name resource keys rather than text, so strings are looked up by
                // key at run time. A key with no resource gives null.
                var resourceManager = new ResourceManager(typeof(MyResources));
                using (var response =
                     await _client.PostAsync($"{API_URI}{API_OWTS}/RegisterUser_TO", model,
                     new JsonMediaTypeFormatter(), GetTimeoutCancellationToken(100).Token))
                {
                    if (response.IsSuccessStatusCode)
                    {
                        var resultString =
                        await response.Content.ReadAsStringAsync();
                        // The body is split on "___" with empty parts dropped. Part 0 is a
                        // resource key. On success, parts 1 and 2 are passed both into the
                        // confirmation text and to printPrompt.
                        var parts = resultString.Split(new[] { "___" }, StringSplitOptions.RemoveEmptyEntries);
                        // Example: a body of TO_CREATION_OK___a___b gives parts TO_CREATION_OK, a
                        // and b. An empty body leaves no part 0, and a success with fewer than
                        // three parts fails when it is indexed. Both throw into the catch block
                        // and show TO_CREATION_SERVER.
                        if (parts[0] == "TO_CREATION_OK")
                        {
                            var printRequested = false;

                            // Format arguments in order: the username, the full name, the username
                            // again, then parts 1 and 2.
                            if (PelneLinEngine.OnConfirmationPrompt.Invoke(string.Format(resourceManager.GetString(parts[0]),
                               username, firstName + " " + lastName, username, parts[1], parts[2]), MyResources.TITLE_INFORMATION))
                            {
                                printRequested = true;
                            }

                            // Called whatever the confirmation answer was. printRequested is true only
                            // when the user confirmed.
                            printPrompt?.Invoke(parts[1], parts[2], printRequested);
                            return true;
                        }
                        else
                        {
                            // Any other key is shown as the error text.
                            PelneLinEngine.OnErrorPrompt.Invoke(
                                resourceManager.GetString(parts[0]), MyResources.TITLE_ERROR);
                        }
                    }
                    else if (response.StatusCode == HttpStatusCode.BadRequest)
                    {
                        // For a 400 response the whole body is used as the resource key.
                        PelneLinEngine.OnErrorPrompt.Invoke(resourceManager.GetString(
                            await response.Content.ReadAsStringAsync()),
                        MyResources.TITLE_ERROR);
                    }
                    else if (response.StatusCode == HttpStatusCode.Unauthorized)
                    {
                        // A 401 is shown as such and no renewal is tried.
                        PelneLinEngine.OnErrorPrompt.Invoke(
                            MyResources.UNAUTHORIZED, MyResources.TITLE_ERROR);
                    }
                    else
                    {
                        PelneLinEngine.OnErrorPrompt.Invoke(
                            MyResources.TO_CREATION_SERVER, MyResources.TITLE_ERROR);
                    }
                }
            }
            catch
            {
                PelneLinEngine.OnErrorPrompt.Invoke(
                    MyResources.TO_CREATION_SERVER, MyResources.TITLE_ERROR);
            }
            return false;
        }

        //--------------------------------------------------------------------------
        //  Ranked Functions.
        //--------------------------------------------------------------------------
        public static async Task<List<RankedPlay>> GetCurrentRankedFights()
        {
            if (UseOffline)
                return null;

            if (!await RefreshAuthentication())
            {
                return null;
            }

            try
            {
                const int timeout = 100;
                using (var response =
                await _client.GetAsync($"{API_URI}{API_OWTS}/GetCurrentRankedFights",
                    GetTimeoutCancellationToken(timeout).Token))
                {
                    if (response.IsSuccessStatusCode)
                    {
                        string resultString =
                        await response.Content.ReadAsStringAsync();
                        return
                        JsonConvert.DeserializeObject<List<RankedPlay>>(resultString);
                    }
                }
            }
            catch (Exception eX)
            {
                PelneLinEngine.OnErrorPrompt.Invoke(eX.Message,
                    MyResources.TITLE_ERROR);
            }
            Logger.Write(LogType.Error, nameof(TalraVik),
                $"Unable to obtain ranked fights from server");
            return null;
        }

        /// <summary>
        /// Returns past ranked fights, optionally filtered by year and month, or null. Errors
        /// behave as in GetCurrentRankedFights.
        /// </summary>
        public static async Task<List<RankedPlay>> GetRankedFightsHistory(int? year = null, int? month = null)
        {
            if (UseOffline)
                return null;

            if (!await RefreshAuthentication())
            {
                return null;
            }

            try
            {
                const int timeout = 100;
                string request = $"{API_URI}{API_OWTS}/GetRankedFightsHistory?";

                if (year != null)
                    request += $"year={year}&";
                if (month != null)
                    request += $"month={month}&";
                // Drops the last character, which is always the trailing ? or &. Example: month 3
                // alone builds GetRankedFightsHistory?month=3&, cut to ?month=3. With neither
                // filter the bare ? is removed.
                request = request.Substring(0, request.Length - 1);

                using (var response = await _client.GetAsync(request,
                    GetTimeoutCancellationToken(timeout).Token))
                {
                    if (response.IsSuccessStatusCode)
                    {
                        string resultString =
                        await response.Content.ReadAsStringAsync();
                        return
                        JsonConvert.DeserializeObject<List<RankedPlay>>(resultString);
                    }
                }
            }
            catch (Exception eX)
            {
                PelneLinEngine.OnErrorPrompt.Invoke(eX.Message,
                    MyResources.TITLE_ERROR);
            }
            Logger.Write(LogType.Error, nameof(TalraVik),
                $"Unable to obtain ranked fights from server");
            return null;
        }

        /// <summary>
        /// Asks the server to open a ranked fight between the two players and returns it as parsed.
        /// Known error codes in the body map to matching messages. Anything else, like an
        /// exception, gives null after a prompt and a log line.
        /// </summary>
        public static async Task<RankedPlay> CreateRankedFight(string player1, string player2)
        {
            if (UseOffline)
                return null;

            if (!await RefreshAuthentication())
            {
                return null;
            }

            try
            {
                const int timeout = 100;

                var model = new CreateRankedFight()
                {
                    Player1 = player1,
                    Player2 = player2,
                };

                using (var response =
                  await _client.PostAsync($"{API_URI}{API_OWTS}/CreateRankedFight", model,
                  new JsonMediaTypeFormatter(), GetTimeoutCancellationToken(timeout).Token))
                {
                    if (response.IsSuccessStatusCode)
                    {
                        var responseBody = await response.Content.ReadAsStringAsync();
                        return
                            JsonConvert.DeserializeObject<RankedPlay>(responseBody);
                    }
                    else
                    {
                        var responseBody =
                            await response.Content.ReadAsStringAsync();
                        // Codes are compared with the raw body text, so only an exact match picks
                        // a specific message.
                        switch (responseBody)
                        {
                            case "TO_NO_RANKED_ID":
                                PelneLinEngine.OnErrorPrompt.Invoke(MyResources.TO_NO_RANKED_ID, MyResources.TITLE_ERROR);
                                break;
                            case "TO_INVALID_USER":
                                PelneLinEngine.OnErrorPrompt.Invoke(MyResources.TO_INVALID_USER, MyResources.TITLE_ERROR);
                                break;
                            case "TO_VERSUS_ALREADY_PRESENT":
                                PelneLinEngine.OnErrorPrompt.Invoke(MyResources.TO_VERSUS_ALREADY_PRESENT, MyResources.TITLE_ERROR);
                                break;
                            case "TO_VERSUS_LIMIT_EXCEED":
                                PelneLinEngine.OnErrorPrompt.Invoke(MyResources.TO_VERSUS_LIMIT_EXCEED, MyResources.TITLE_ERROR);
                                break;
                            case "TO_VERSUS_SAME_PLAYER_LIMIT":
                                PelneLinEngine.OnErrorPrompt.Invoke(MyResources.TO_VERSUS_SAME_PLAYER_LIMIT, MyResources.TITLE_ERROR);
                                break;
                            default:
                                PelneLinEngine.OnErrorPrompt.Invoke(
                                    MyResources.TO_RANKED_CREATE_ERROR, MyResources.TITLE_ERROR);
                                break;
                        }
                    }
                }
            }
            catch (Exception eX)
            {
                PelneLinEngine.OnErrorPrompt.Invoke(eX.Message,
                    MyResources.TITLE_ERROR);
            }

            Logger.Write(LogType.Error, nameof(TalraVik),
            "Unable to create a new ranked fight on the server");
            return null;
        }

        /// <summary>
        /// Reports a fight's result and returns true only for a success status. Error bodies are
        /// mapped to messages the same way as in CreateRankedFight.
        /// </summary>
        public static async Task<bool> RegisterRankedFightResult(string fightId, PairingResult result)
        {
            if (UseOffline)
                return false;

            if (!await RefreshAuthentication())
            {
                return false;
            }

            try
            {
                const int timeout = 100;

                var model = new RegisterRankedFightResult()
                {
                    FightId = fightId,
                    Result = result,
                };

                using (var response =
                  await _client.PostAsync($"{API_URI}{API_OWTS}/RegisterRankedFightResult", model,
                  new JsonMediaTypeFormatter(), GetTimeoutCancellationToken(timeout).Token))
                {
                    if (response.IsSuccessStatusCode)
                    {
                        return true;
                    }
                    else
                    {
                        var responseBody =
                            await response.Content.ReadAsStringAsync();
                        switch (responseBody)
                        {
                            case "TO_NO_RANKED_ID":
                                PelneLinEngine.OnErrorPrompt.Invoke(MyResources.TO_NO_RANKED_ID, MyResources.TITLE_ERROR);
                                break;
                            case "TO_NO_VERSUS_RANKED":
                                PelneLinEngine.OnErrorPrompt.Invoke(MyResources.TO_NO_VERSUS_RANKED, MyResources.TITLE_ERROR);
                                break;
                            default:
                                PelneLinEngine.OnErrorPrompt.Invoke(
                                    MyResources.TO_RANKED_REGISTER_ERROR, MyResources.TITLE_ERROR);
                                break;
                        }
                    }
                }
            }
            catch (Exception eX)
            {
                PelneLinEngine.OnErrorPrompt.Invoke(eX.Message,
                    MyResources.TITLE_ERROR);
            }

            Logger.Write(LogType.Error, nameof(TalraVik),
            "Unable to register the result for a ranked fight on the server");
            return false;
        }

        /// <summary>
        /// The id alone is the request body, which the formatter writes as a JSON string. Return
        /// values and error mapping match RegisterRankedFightResult.
        /// </summary>
        public static async Task<bool> CancelRankedFight(string fightId)
        {
            if (UseOffline)
                return false;

            if (!await RefreshAuthentication())
            {
                return false;
            }

            try
            {
                const int timeout = 100;
                using (var response =
                  await _client.PostAsync($"{API_URI}{API_OWTS}/CancelRankedFight", fightId,
                  new JsonMediaTypeFormatter(), GetTimeoutCancellationToken(timeout).Token))
                {
                    if (response.IsSuccessStatusCode)
                    {
                        return true;
                    }
                    else
                    {
                        var responseBody =
                            await response.Content.ReadAsStringAsync();
                        switch (responseBody)
                        {
                            case "TO_NO_RANKED_ID":
                                PelneLinEngine.OnErrorPrompt.Invoke(MyResources.TO_NO_RANKED_ID, MyResources.TITLE_ERROR);
                                break;
                            case "TO_NO_VERSUS_RANKED":
                                PelneLinEngine.OnErrorPrompt.Invoke(MyResources.TO_NO_VERSUS_RANKED, MyResources.TITLE_ERROR);
                                break;
                            default:
                                PelneLinEngine.OnErrorPrompt.Invoke(
                                    MyResources.TO_RANKED_CANCEL_ERROR, MyResources.TITLE_ERROR);
                                break;
                        }
                    }
                }
            }
            catch (Exception eX)
            {
                PelneLinEngine.OnErrorPrompt.Invoke(eX.Message,
                    MyResources.TITLE_ERROR);
            }

            Logger.Write(LogType.Error, nameof(TalraVik),
            "Unable to cancel the ranked fight on the server");
            return false;
        }

        /// <summary>
        /// chunk is passed to the server unchanged, -1 when omitted. Any error status shows
        /// TO_NO_TOURNAMENTS_HISTORY whatever the reason, and then logs and returns null.
        /// </summary>
        public static async Task<List<TournamentHistory>> GetTournamentsHistory(int chunk = -1)
        {
            if (UseOffline)
                return null;

            if (!await RefreshAuthentication())
            {
                return null;
            }

            try
            {
                const int timeout = 100;
                using (var response =
                await _client.GetAsync($"{API_URI}{API_OWTS}/GetHistory?chunk={chunk}",
                    GetTimeoutCancellationToken(timeout).Token))
                {
                    if (response.IsSuccessStatusCode)
                    {
                        string resultString =
                        await response.Content.ReadAsStringAsync();
                        return
                        JsonConvert.DeserializeObject<List<TournamentHistory>>(resultString);
                    }
                    else
                    {
                        PelneLinEngine.OnErrorPrompt.Invoke(
                            MyResources.TO_NO_TOURNAMENTS_HISTORY, MyResources.TITLE_ERROR);
                    }
                }
            }
            catch (Exception eX)
            {
                PelneLinEngine.OnErrorPrompt.Invoke(eX.Message,
                    MyResources.TITLE_ERROR);
            }
            Logger.Write(LogType.Error, nameof(TalraVik),
                $"Unable to obtain your tournaments history on the server");
            return null;
        }

        /// <summary>
        /// Ask the software to load its authentication method and check it the system is authenticated to PelneLin.
        /// </summary>
        /// <returns>True if the authentication refresh has been performed.</returns>
        private static async Task<bool> RefreshAuthentication()
        {
            // The live token is reused only while its expiry, already set 60 seconds early, still
            // lies ahead.
            if (!string.IsNullOrWhiteSpace(AUTH_TOKEN) &&
                AUTH_VAL != null && (AUTH_VAL.Value >= DateTime.Now))
            {
                return true;
            }

            // Renewal goes through the silent login overload. Its failure clears REFRESH_TOKEN, so
            // this branch is skipped on the next call.
            if (!string.IsNullOrEmpty(REFRESH_TOKEN))
            {
                if (await TournamentOrganizerLogin(REFRESH_TOKEN))
                {
                    return true;
                }
            }

            // The handler's answer is returned as is. This method does not check the session
            // again, so a handler that returns true without logging in lets the request go out
            // with no bearer token.
            return OnRequestLogin?.Invoke() ?? false;
        }

        //--------------------------------------------------------------------------
        //  Browser Launches.
        //--------------------------------------------------------------------------
        public static void LaunchPelneLinWebsite()
        {
            // Exceptions from the browser handler are swallowed here and in every Launch method
            // below, so opening a page never fails the caller.
            try
            {
                OnLaunchBrowser?.Invoke(OW_WEBSITE);
            }
            catch { }
        }
        public static void LaunchOWRegistrationWebsite()
        {
            try
            {
                // Appended to the fixed address, not to Website.
                OnLaunchBrowser?.Invoke(OW_WEBSITE + OW_REGISTER);
            }
            catch { }
        }
        public static void LaunchOWPasswordRecoveryWebsite()
        {
            try
            {
                OnLaunchBrowser?.Invoke(OW_WEBSITE + OW_RECOVER_PASSWORD);
            }
            catch { }
        }
        /// <summary>
        /// Opens the page of a validated tournament, by the id its upload returned.
        /// </summary>
        public static void LaunchTournamentDetails(long id)
        {
            try
            {
                // Uses Website, so the configured service address applies here, unlike the three
                // methods above.
                OnLaunchBrowser?.Invoke(Website + OW_TOURNAMENTS_DETAILS + id);
            }
            catch { }
        }
        public static void LaunchBushiroadWebsite()
        {
            try
            {
                // Opens a fixed outside site that does not depend on the service address.
                OnLaunchBrowser?.Invoke("https://bushiroad.com/");
            }
            catch { }
        }
    }
}
