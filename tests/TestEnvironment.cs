using System;
using System.Collections.Generic;
using System.IO;
using CalleDor.Engine;
using CalleDor.Engine.Models;

namespace CalleDor.Tests
{
    /// <summary>
    /// Sets the engine up as the program's Main does, with a fresh temp data folder and prompt
    /// hooks that record what they are shown.
    /// </summary>
    public static class TestEnvironment
    {
        public static readonly List<string> Messages = new List<string>();
        public static readonly List<string> Errors = new List<string>();
        public static readonly List<string> Questions = new List<string>();

        /// <summary>
        /// What every confirmation prompt answers.
        /// </summary>
        public static bool ConfirmationAnswer { get; set; }

        /// <summary>
        /// Returns the new data folder.
        /// </summary>
        public static string Reset()
        {
            var root = Path.Combine(Path.GetTempPath(), "CalleDorTests");
            if (Settings.Folder != null && Settings.Folder.StartsWith(root) && Directory.Exists(Settings.Folder))
                Directory.Delete(Settings.Folder, true);
            Settings.Folder = Path.Combine(root, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Settings.Folder);
            PelneLinEngine.OpenTournaments = new List<Tournament>();
            PelneLinEngine.GlobalPlayers = new List<GlobalPlayer>();
            Messages.Clear();
            Errors.Clear();
            Questions.Clear();
            ConfirmationAnswer = true;
            PelneLinEngine.OnMessagePrompt = (text, title) => Messages.Add(text);
            PelneLinEngine.OnErrorPrompt = (text, title) => Errors.Add(text);
            PelneLinEngine.OnConfirmationPrompt = (text, title) => { Questions.Add(text); return ConfirmationAnswer; };
            return Settings.Folder;
        }
    }
}
