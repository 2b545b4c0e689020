/*
 * Holds the application's configuration in static properties and persists it as JSON under local
 * application data. Load reads that file; if the file is missing it calls Restore, which sets
 * defaults and saves them. Migrate loads and then saves, so the file is rewritten with exactly the
 * six current keys. The other methods work on the data folder named by Folder: they create it,
 * move its contents elsewhere, and delete player and tournament files. Most filesystem operations
 * here swallow every exception.
 */
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Linq;

namespace CalleDor.Engine
{
    public static class Settings
    {
        public static string Folder { get; set; }
        public static DateTime LastUpdatesCheck { get; set; }
        public static string TOCode { get; set; }
        public static bool Logger { get; set; }
        public static LogVerbosity LoggerVerbosity { get; set; }
        public static string Token { get; set; }

        public static void Save()
        {
            var settingsPath = GetSettingsPath();
            // The anonymous object's property names become the JSON keys that Load reads back by
            // name, so renaming one here breaks loading.
            var jObject = JObject.FromObject(new
            {
                Folder,
                LastUpdatesCheck,
                TOCode,
                Logger,
                LoggerVerbosity,
                Token
            });

            var directory = Path.GetDirectoryName(settingsPath);
            if (!Directory.Exists(directory))
                Directory.CreateDirectory(directory);

            File.WriteAllText(settingsPath, jObject.ToString());
        }

        public static void Load()
        {
            var settingsPath = GetSettingsPath();
            if (File.Exists(settingsPath))
            {
                var jObject = JObject.Parse(File.ReadAllText(settingsPath));
                Folder = jObject.Value<string>("Folder");
                LastUpdatesCheck = jObject.Value<DateTime>("LastUpdatesCheck");
                TOCode = jObject.Value<string>("TOCode");
                Logger = jObject.Value<bool>("Logger");
                // Newtonsoft writes enums as integers by default, so the value is read back as an
                // int and cast.
                LoggerVerbosity = (LogVerbosity)jObject.Value<int>("LoggerVerbosity");
                Token = jObject.Value<string>("Token");
            }
            else
                Restore();
        }

        public static void Migrate()
        {
            Load();
            Save();
        }

        public static void Restore()
        {
            Folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Lumen Arcade");
            // The default DateTime is DateTime.MinValue.
            LastUpdatesCheck = new DateTime();
            TOCode = null;
            Logger = true;
            LoggerVerbosity = LogVerbosity.Full;
            Token = null;

            // Because Restore saves, a first Load with no file creates the settings file.
            Save();
        }

        public static bool CreateFolderIfNotExists()
        {
            try
            {
                if (string.IsNullOrWhiteSpace(Folder))
                {
                    // An empty Folder setting is replaced by the default and persisted before the
                    // directory check.
                    Folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Lumen Arcade");
                    Save();
                }

                if (!Directory.Exists(Folder))
                {
                    Directory.CreateDirectory(Folder);
                    // Returns true only when the folder was newly created; it returns false if the
                    // folder already existed or if any error occurred.
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }

        public static string GetSettingsPath()
        {
            return Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                "Lumen Arcade",
                "Lumen Arcade Tournaments Software",
                "Settings.json"
            );
        }

        public static void MigrateFolderData(string newFolder)
        {
            try
            {
                // The comparison is an exact string match, so the same path written with different
                // casing still triggers a move.
                if (Folder != newFolder)
                {
                    // Directories are recreated first so that every File.Copy target below already
                    // exists. Replace swaps every occurrence of the old folder text within a path.
                    foreach (var dir in Directory.GetDirectories(Folder, "*", SearchOption.AllDirectories))
                        Directory.CreateDirectory(dir.Replace(Folder, newFolder));

                    foreach (var file in Directory.GetFiles(Folder, "*.*", SearchOption.AllDirectories))
                        File.Copy(file, file.Replace(Folder, newFolder), true);

                    // The old folder is deleted only after all copies succeed; any exception ends
                    // the move with the old folder left in place. Folder itself is not changed
                    // here.
                    Directory.Delete(Folder, true);
                }
            }
            catch
            {
            }
        }

        public static void WipePlayers()
        {
            try
            {
                // File.Delete does nothing when the file does not exist, so only other errors
                // reach the empty catch.
                File.Delete(Path.Combine(Folder, "Players.xml"));
            }
            catch
            {
            }
        }

        public static void WipeTournaments()
        {
            try
            {
                // Only the folder's top level is searched, and the extension must equal ".galrinex"
                // exactly.
                var filesToDelete = Directory.GetFiles(Folder).Where(x => Path.GetExtension(x) == ".galrinex").ToArray();
                foreach (var fileToDelete in filesToDelete)
                    File.Delete(fileToDelete);
            }
            catch
            {
            }
        }
    }
}
