using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

using CalleDor.Engine.Extensions;
using CalleDor.Engine.Models;
using CalleDor.Engine.Resources;
using Synetix.Reporting;


namespace CalleDor.Engine
{
    /// <summary>
    /// Contains all the methods needed to interface with PelneLin
    /// </summary>
    public static class PelneLinEngine
    {
        #region Events

        /// <summary>
        /// Fires an event when a tournament has been created or loaded
        /// </summary>
        public static event EventHandler<EventArgs> OnTournamentOpen;
        /// <summary>
        /// Fires an event when a tournament has been closed
        /// </summary>
        public static event EventHandler<EventArgs> OnTournamentClosed;

        /// <summary>
        /// Shows a message box with the specified text and title
        /// </summary>
        public static Action<string, string> OnMessagePrompt;
        /// <summary>
        /// Spawns an error message box with the specified text and title
        /// </summary>
        public static Action<string, string> OnErrorPrompt;
        /// <summary>
        /// Spawns a confirmation box with yes/no buttons
        /// </summary>
        public static Func<string, string, bool> OnConfirmationPrompt;

        #endregion

        /// <summary>
        /// Contains the list of the currently opened tournaments, since the app can manage multiple tournaments at once
        /// </summary>
        public static List<Tournament> OpenTournaments { get; set; }
        /// <summary>
        /// Contains the global player for both offline and online management
        /// </summary>
        public static List<GlobalPlayer> GlobalPlayers { get; set; }
        /// <summary>
        /// Contains online ranked fights status
        /// </summary>
        public static List<RankedPlay> RankedFights { get; set; }

        #region "Tournament Management"

        /// <summary>
        /// Attempts to add the given tournament to the list of the open tournaments
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public static bool AddTournamentToList(Tournament t)
        {
            if (OpenTournaments == null) OpenTournaments = new List<Tournament>();

            var existing = OpenTournaments.FirstOrDefault(x => x.EventID == t.EventID);
            if (existing != null)
            {
                // OnErrorPrompt, OnConfirmationPrompt and OnMessagePrompt are invoked without a
                // null check throughout this class, so all three must be assigned before use.
                OnErrorPrompt(MyResources.SAME_TOURNAMENT_ID_ERROR, MyResources.TITLE_ERROR);
                Logger.Write(LogType.Error, "Engine", "Unable to add a tournament with the same id as an open tournament to the open tournaments list!");
                return false;
            }

            Logger.Write(LogType.Message, "Engine", $"Added tournament to open tournaments list - {t.TournamentName}");
            // The tournament is added before saving, so a failed save still leaves it open and the
            // method still returns true.
            OpenTournaments.Add(t);

            SaveTournamentToFile(t);
            OnTournamentOpen?.Invoke(null, new EventArgs());
            return true;
        }

        /// <summary>
        /// Removes the tournaments with the specified ID from the tournament list after asking for confirmation
        /// </summary>
        /// <param name="id">Event ID</param>
        /// <returns></returns>
        public static bool RemoveTournamentFromList(string id)
        {
            if (OnConfirmationPrompt(MyResources.CloseTournament, MyResources.TITLE_INFORMATION))
            {
                // Removes every tournament with this ID and deletes no file. The closed event
                // fires even if nothing matched.
                OpenTournaments.RemoveAll(x => x.EventID == id);

                Logger.Write(LogType.Message, "Engine", $"Closing tournament {id}");
                OnTournamentClosed?.Invoke(null, new EventArgs());
                return true;
            }
            return false;
        }

        /// <summary>
        /// Saves a tournament using its internal data only by saving an XML file
        /// </summary>
        /// <param name="id">Event ID to save</param>
        /// <returns></returns>
        public static bool SaveTournamentToFile(string id)
        {
            return SaveTournamentToFile(OpenTournaments.FirstOrDefault(x => x.EventID == id));
        }

        /// <summary>
        /// Saves a tournament into an XML file to allow continous update during its management
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public static bool SaveTournamentToFile(Tournament t)
        {
            try
            {
                var invalidChars = Path.GetInvalidFileNameChars();
                var nameChars = t.TournamentName.ToCharArray().ToList();

                foreach (var item in invalidChars)
                {
                    nameChars.RemoveAll(x => x == item);
                }
                var filename = string.Concat(nameChars);
                var xfile = t.ToXElement();
                // The name is the tournament name stripped of invalid file-name characters, then "
                // - ", then the EventID and the date as ddMMyyyy with no separator. For example,
                // "Cup/A" with ID "7" gives "CupA - 7" followed by the eight date digits and
                // ".galrinex". Changing the name, ID or date writes to a different file.
                xfile.Save(Path.Combine(Settings.Folder, $"{filename} - {t.EventID}{t.EventDate.ToString("ddMMyyyy")}.galrinex"));
                Logger.Write(LogType.Message, "Engine", $"Tournament {t.TournamentName} saved successfully!");
                return true;
            }
            catch
            {
                OnErrorPrompt(MyResources.TOURNAMENT_SAVE_ERROR, MyResources.TITLE_ERROR);
                Logger.Write(LogType.Error, "Engine", $"Unable to save tournament {t.TournamentName}");
                return false;
            }
        }

        /// <summary>
        /// Loads a tournament from a file and adds it to the open tournaments list
        /// </summary>
        /// <param name="filename">Full path of the tournament file</param>
        /// <param name="addToList">Indicates if the tournament should be added to the open tournaments lists</param>
        /// <param name="tournament">Outputs the loaded tournament</param>
        /// <returns></returns>
        public static bool LoadTournamentFromFile(string filename, bool addToList, out Tournament tournament)
        {
            try
            {
                if (File.Exists(filename))
                {
                    Logger.Write(LogType.Message, "Engine", $"Loading tournament from {filename}");
                    // The out value is set before the list check, so on a duplicate EventID the
                    // caller gets the loaded tournament but a false result.
                    tournament = File.ReadAllText(filename).FromXElement<Tournament>();
                    if (addToList)
                        return AddTournamentToList(tournament);
                    else return true;
                }
                else throw new FileNotFoundException();
            }
            catch
            {
                OnErrorPrompt(MyResources.TOURNAMENT_LOAD_ERROR, MyResources.TITLE_ERROR);
                Logger.Write(LogType.Error, "Engine", $"Unable to load tournament from {filename}");
                tournament = null;
                return false;
            }
        }

        /// <summary>
        /// Updates the specified tournament informations in the open tournaments file
        /// </summary>
        /// <param name="tournament"></param>
        public static void UpdateTournamentInfos(Tournament tournament)
        {
            var original = OpenTournaments.FirstOrDefault(x => x.EventID == tournament.EventID);

            if (original != null)
            {
                // Only description, date and name are copied, and other data of the open
                // tournament stays as it is. An ID that is not open is ignored.
                original.Description = tournament.Description;
                original.EventDate = tournament.EventDate;
                original.TournamentName = tournament.TournamentName;
                SaveTournamentToFile(original);
            }
        }

        #endregion

        #region "Global Players"

        /// <summary>
        /// Saves the current player lists into an XML file
        /// </summary>
        /// <returns></returns>
        public static bool SavePlayersFile()
        {
            try
            {
                var xfile = GlobalPlayers.ToXElement();
                var filename = Path.Combine(Settings.Folder, "Players.xml");
                xfile.Save(filename);
                Logger.Write(LogType.Message, "Engine", $"Player list saved at {filename}");
                return true;
            }
            catch
            {
                OnErrorPrompt(MyResources.PLAYER_SAVE_ERROR, MyResources.TITLE_ERROR);
                Logger.Write(LogType.Error, "Engine", $"Unable to save player list");
                return false;
            }
        }

        /// <summary>
        /// Loads the global player lists from file
        /// </summary>
        /// <returns></returns>
        public static bool LoadPlayersFile()
        {
            var filename = Path.Combine(Settings.Folder, "Players.xml");
            // A null result means the file is missing or unreadable. Either way the roster starts
            // as an empty list, which is saved as Players.xml only when no such file exists, and
            // false reports that a fresh roster was created.
            GlobalPlayers = LoadPlayersFile(filename);
            if (GlobalPlayers == null)
            {
                GlobalPlayers = new List<GlobalPlayer>();
                if (!File.Exists(filename))
                    SavePlayersFile();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Loads a player file from the given fillename
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static List<GlobalPlayer> LoadPlayersFile(string filename)
        {
            try
            {
                Logger.Write(LogType.Message, "Engine", $"Loading player file from {filename}");
                return File.ReadAllText(filename).FromXElement<List<GlobalPlayer>>();
            }
            catch
            {
                // No prompt is shown here. The caller decides what a null result means.
                Logger.Write(LogType.Error, "Engine", $"Unable to load player file");
                return null;
            }
        }

        /// <summary>
        /// Imports the players from a tournament into the global player list
        /// </summary>
        /// <param name="t"></param>
        public static void ImportPlayers(Tournament t)
        {
            var players = new List<GlobalPlayer>();
            // Individual means Players holds Player items. Any other value means it holds Team
            // items. The foreach casts throw if the contents do not match.
            if (t.PlayerMethod == PlayerMethod.Individual)
            {
                foreach (Player item in t.Players)
                {
                    players.Add(new GlobalPlayer()
                    {
                        PlayerID = item.ID,
                        PlayerLastName = item.PlayerLastName,
                        PlayerName = item.PlayerName
                    });
                }
            }
            else
            {
                foreach (Team item in t.Players)
                {
                    foreach (Player member in item.TeamMembers)
                    {
                        players.Add(new GlobalPlayer()
                        {
                            PlayerID = member.ID,
                            PlayerLastName = member.PlayerLastName,
                            PlayerName = member.PlayerName
                        });
                    }
                }
            }

            ImportPlayers(players);
        }

        /// <summary>
        /// Imports the specified players in the global players list
        /// </summary>
        /// <param name="players"></param>
        public static void ImportPlayers(List<GlobalPlayer> players)
        {
            int existing = 0;
            int imports = 0;

            foreach (var player in players)
            {
                // A later duplicate in the same batch matches the entry added earlier in this loop
                // and takes the update path.
                var check = GlobalPlayers.FirstOrDefault(x => x.PlayerID == player.PlayerID);
                if (check != null)
                {
                    // Only IDs containing '-' (the offline form, see GetOnlinePlayers) can be
                    // overwritten, and only after confirmation. Entries with online IDs keep their
                    // local names. A duplicate is skipped whether or not it was updated.
                    if (player.PlayerID.Contains('-') && OnConfirmationPrompt(string.Format(MyResources.ImportPlayersDouble, player.GetName(NameOrderOptions.FirstName_First), player.PlayerID), MyResources.TITLE_INFORMATION))
                    {
                        // Counts updated entries only, so a declined duplicate appears in neither
                        // total.
                        existing++;
                        check.PlayerName = player.PlayerName;
                        check.PlayerLastName = player.PlayerLastName;
                    }
                    continue;
                }
                else
                {
                    imports++;
                    GlobalPlayers.Add(player);
                }
            }

            OnMessagePrompt(string.Format(MyResources.ImportPlayersComplete, imports, existing), MyResources.TITLE_INFORMATION);
            SavePlayersFile();
        }

        /// <summary>
        /// Gets only the player of the global player list that have an online ID other than ---
        /// </summary>
        /// <returns></returns>
        public static List<GlobalPlayer> GetOnlinePlayers()
        {
            return GlobalPlayers.Where(x => !x.PlayerID.Contains('-')).ToList();
        }

        /// <summary>
        /// Adds a new player to the global players list
        /// </summary>
        /// <param name="newPlayer"></param>
        public static void AddPlayer(GlobalPlayer newPlayer)
        {
            if (GlobalPlayers.Any(x => x.PlayerID == newPlayer.PlayerID))
            {
                if (OnConfirmationPrompt(string.Format(MyResources.SAME_PLAYER_ID_ERROR, newPlayer.PlayerID), MyResources.TITLE_INFORMATION))
                {
                    Logger.Write(LogType.Message, "Engine", $"Player {newPlayer.PlayerID} already present. Updating data");
                    // All entries with this ID are dropped and the new one is appended, so the
                    // player moves to the end of the list.
                    GlobalPlayers.RemoveAll(x => x.PlayerID == newPlayer.PlayerID);
                }
                else
                {
                    return;
                }
            }

            GlobalPlayers.Add(newPlayer);
            SavePlayersFile();
        }

        /// <summary>
        /// Removes a player from the full list
        /// </summary>
        /// <param name="id"></param>
        public static void RemovePlayer(string id)
        {
            if (OnConfirmationPrompt(MyResources.DeleteGlobalPlayerInformations, MyResources.TITLE_INFORMATION))
            {
                Logger.Write(LogType.Message, "Engine", $"Player {id} removed from global players list");
                // Saves even when no entry matched.
                GlobalPlayers.RemoveAll(x => x.PlayerID == id);
                SavePlayersFile();
            }
        }

        /// <summary>
        /// Allows to edit the informations of an existing player in the system
        /// </summary>
        /// <param name="oldPlayerId">ID of the player to be edited</param>
        /// <param name="newPlayer">New player informations</param>
        public static void ReplacePlayer(string oldPlayerId, GlobalPlayer newPlayer)
        {
            bool merge = false;
            var original = GlobalPlayers.FirstOrDefault(x => x.PlayerID == oldPlayerId);
            // ReferenceEquals leaves the entry being edited out of this check, so keeping the same
            // ID does not count as a clash with itself.
            if (GlobalPlayers.FirstOrDefault(x => x.PlayerID == newPlayer.PlayerID && !ReferenceEquals(x, original)) != null)
            {
                // Declining returns with the roster unchanged. Confirming removes the entry being
                // edited and keeps the other entry that already holds the new ID. No branch of
                // this method calls SavePlayersFile.
                if (!OnConfirmationPrompt(string.Format(MyResources.SAME_PLAYER_ID_ERROR, newPlayer.PlayerID), MyResources.TITLE_INFORMATION))
                {
                    Logger.Write(LogType.Message, "Engine", $"Player editor closed without saving changes");
                    return;
                }
                else
                {
                    GlobalPlayers.RemoveAll(x => x.PlayerID == oldPlayerId);
                    merge = true;
                    Logger.Write(LogType.Message, "Engine", "Merging players data");
                }
            }


            if (!merge)
            {
                Logger.Write(LogType.Message, "Engine", "Replacing player data");
                original.PlayerLastName = newPlayer.PlayerLastName;
                original.PlayerName = newPlayer.PlayerName;
                original.PlayerID = newPlayer.PlayerID;
            }
        }

        #endregion

        #region "Online Functions"

        /// <summary>
        /// Performs a syncrhonization between the webserver and the locally kept ranked fight list
        /// </summary>
        /// <returns></returns>
        public static async Task<List<RankedPlay>> SyncRankedFights()
        {
            // Replaces the local list with the server's, discarding local additions.
            RankedFights = await TalraVik.GetCurrentRankedFights();
            return RankedFights;
        }

        /// <summary>
        /// Registers a new fight on the server
        /// </summary>
        /// <param name="player1"></param>
        /// <param name="player2"></param>
        /// <returns></returns>
        public static async Task<RankedPlay> CreateRankedFight(string player1, string player2)
        {
            var result = await TalraVik.CreateRankedFight(player1, player2);
            if (result != null)
            {
                // RankedFights is null until SyncRankedFights has run, so sync first.
                RankedFights.Add(result);
            }
            return result;
        }

        /// <summary>
        /// Syncs a pairing result with the ranked fight webservice
        /// </summary>
        /// <param name="fightId">Online ranked fight ID</param>
        /// <param name="result">Pairing result</param>
        /// <returns></returns>
        public static async Task<bool> RegisterRankedResult(string fightId, PairingResult result)
        {
            var registered = await TalraVik.RegisterRankedFightResult(fightId, result);
            // True only when the server accepted the result and the fight was in the local list. A
            // server success for an unknown local ID still returns false.
            if (registered && RankedFights.Any(x => x.Id == fightId))
            {
                RankedFights.RemoveAll(x => x.Id == fightId);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Cancels an existing ranked fight online
        /// </summary>
        /// <param name="fightId"></param>
        /// <returns></returns>
        public static async Task<bool> CancelRankedFight(string fightId)
        {
            var result = await TalraVik.CancelRankedFight(fightId);
            // Same rule as RegisterRankedResult: a server cancel of a fight missing locally
            // returns false.
            if (result && RankedFights.Any(x => x.Id == fightId))
            {
                RankedFights.RemoveAll(x => x.Id == fightId);
                return true;
            }
            return false;
        }

        #endregion

        /// <summary>
        /// Returns if the online mode is active and the TO code is still the default one
        /// </summary>
        /// <returns></returns>
        public static bool IsOWLogged()
        {
            return !TalraVik.UseOffline && Settings.TOCode == "0000000000";
        }

        #region "Save Printing"
        internal static void SaveAsExcel<T>(List<T> items, string path)
        {
            // The path must include a directory. For a bare file name this is empty and
            // CreateDirectory throws.
            var directory = Path.GetDirectoryName(path);
            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }

            // The old file is removed so the workbook is built from scratch.
            if (File.Exists(path))
            {
                File.Delete(path);
            }

            var spreadsheetDoc = DocumentFormat.OpenXml.Packaging.SpreadsheetDocument.Create(path, DocumentFormat.OpenXml.SpreadsheetDocumentType.Workbook);
            try
            {
                var workbookPart = spreadsheetDoc.WorkbookPart;
                // A freshly created document has no workbook part, so this branch always runs
                // here.
                if (workbookPart == null)
                {
                    workbookPart = spreadsheetDoc.AddWorkbookPart();
                    workbookPart.Workbook = new DocumentFormat.OpenXml.Spreadsheet.Workbook();
                }

                string sheetName = Path.GetFileNameWithoutExtension(path);
                DocumentFormat.OpenXml.Packaging.WorksheetPart worksheetPart = null;
                // Add a WorksheetPart to the WorkbookPart.
                worksheetPart = workbookPart.AddNewPart<DocumentFormat.OpenXml.Packaging.WorksheetPart>();
                var sheetData = new DocumentFormat.OpenXml.Spreadsheet.SheetData();
                worksheetPart.Worksheet = new DocumentFormat.OpenXml.Spreadsheet.Worksheet(sheetData);

                // Add Sheets to the Workbook.
                if (workbookPart.Workbook.Sheets == null) workbookPart.Workbook.AppendChild(new DocumentFormat.OpenXml.Spreadsheet.Sheets());

                // Append a new worksheet and associate it with the workbook.
                var sheet = new DocumentFormat.OpenXml.Spreadsheet.Sheet()
                {
                    Id = workbookPart.GetIdOfPart(worksheetPart),
                    SheetId = 1,
                    Name = sheetName
                };

                int index = 1;
                PropertyInfo[] properties = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);
                foreach (var item in items)
                {
                    // The header is written only with the first item, so an empty list gives a
                    // sheet with no rows at all. With n items, the header is row 1 and the items
                    // are rows 2 to n+1.
                    if (index == 1)
                    {
                        var headerRow = new DocumentFormat.OpenXml.Spreadsheet.Row() { RowIndex = (uint)index };
                        foreach (var header in properties)
                        {
                            headerRow.AppendChild(AddCellWithText(header.Name));
                        }
                        ++index;
                        sheetData.AppendChild(headerRow);
                    }

                    var curRow = new DocumentFormat.OpenXml.Spreadsheet.Row() { RowIndex = (uint)index };
                    foreach (var c in properties)
                    {
                        // A null property value gives an empty cell.
                        curRow.AppendChild(AddCellWithText(c.GetValue(item)?.ToString() ?? string.Empty));
                    }

                    ++index;
                    sheetData.AppendChild(curRow);
                }

                // The sheet is registered only after its rows are built, and Sheets was created
                // above if it was missing.
                workbookPart.Workbook.Sheets.AppendChild(sheet);

                workbookPart.Workbook.Save();
            }
            finally
            {
                if (spreadsheetDoc != null)
                    spreadsheetDoc.Dispose();
            }
        }

        private static DocumentFormat.OpenXml.Spreadsheet.Cell AddCellWithText(string text)
        {
            // Inline strings keep the text inside the cell, so no shared string table part is
            // needed. Every value, numbers included, is stored as text.
            var cell = new DocumentFormat.OpenXml.Spreadsheet.Cell()
            {
                DataType = DocumentFormat.OpenXml.Spreadsheet.CellValues.InlineString
            };

            var istring = new DocumentFormat.OpenXml.Spreadsheet.InlineString();
            var t = new DocumentFormat.OpenXml.Spreadsheet.Text
            {
                Text = text
            };

            istring.AppendChild(t);
            cell.AppendChild(istring);
            return cell;
        }

        internal static void SaveAsXml<T>(List<T> items, string path)
        {
            var directory = Path.GetDirectoryName(path);
            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }

            // WriteAllText overwrites an existing file, so no delete is needed here.
            File.WriteAllText(path, items.ToXElement().ToString());
        }
        #endregion

        #region "Printing"

        /// <summary>
        /// Creates a new player registration report
        /// </summary>
        /// <param name="fighterId"></param>
        /// <param name="playerName"></param>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="printerSettings"></param>
        /// <returns></returns>
        public static bool PrintNewPlayerRegistrationModule(string fighterId, string playerName, string username, string password,
                System.Drawing.Printing.PrinterSettings printerSettings)
        {
            Logger.Write(LogType.Message, "Engine", "Begin creation of new player informations file for printing");
            try
            {
                List<ReportNewPlayerRegistration> data = new List<ReportNewPlayerRegistration>()
                {
                    new ReportNewPlayerRegistration()
                    {
                        FighterID = fighterId,
                        Name = playerName,
                        Password = password,
                        UserName = username
                    }
                };

                // The report layout comes from the ReportNewPlayer resource, and the one-element
                // list supplies its single record.
                ReportDocument document = ReportDocument.Parse(MyResources.ReportNewPlayer);
                document.Print(printerSettings, data);
                return true;
            }
            catch
            {
                // Any failure while parsing or printing ends here and the method returns false.
                OnErrorPrompt(MyResources.PRINT_FAIL_EXTENSION, MyResources.TITLE_ERROR);
                Logger.Write(LogType.Message, "Engine", "New player informations print failed!");
            }
            finally
            {
                // Runs after both success and failure.
                GC.Collect();
            }
            return false;
        }
        #endregion
    }

    
}
