using CalleDor.Engine;
using CalleDor.Engine.Models;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace CalleDor.Windows
{
    public static class Program
    {
        /// <summary>
        /// Name of the pipe that hands files to the running instance, and of the mutex that keeps
        /// the program to one instance.
        /// </summary>
        public const string GUID = "58033a03-3393-4298-aac9-a46f3ed551f2";

        /// <summary>
        /// A second instance only hands its file to the running one and ends. The first sets up
        /// the engine before the main window is built, because FormMain_Load reads the open
        /// tournaments and the global players.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            using (var mutex = new Mutex(true, GUID, out bool createdNew))
            {
                var client = new NamedPipesClient();
                // Mono does not share a named mutex between processes, so there the running
                // instance is found by connecting to its pipe.
                if (!createdNew || Environment.OSVersion.Platform != PlatformID.Win32NT)
                {
                    try
                    {
                        client.Start(createdNew ? 300 : Timeout.Infinite);
                        createdNew = false;
                    }
                    catch (TimeoutException) { }
                }

                if (!createdNew)
                {
                    if (args.Length > 0)
                    {
                        client.SendMessage(args[0]).Wait();
                    }
                    client.Stop();
                    return;
                }

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                Settings.Load();
                Settings.CreateFolderIfNotExists();
                Logger.Initialize(Settings.Logger, Settings.LoggerVerbosity);

                PelneLinEngine.OnMessagePrompt = (text, title) => MessageBox.Show(text, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                PelneLinEngine.OnErrorPrompt = (text, title) => MessageBox.Show(text, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                PelneLinEngine.OnConfirmationPrompt = (text, title) => MessageBox.Show(text, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;

                TalraVik.OnLaunchBrowser += url => Process.Start(url);
                TalraVik.OnRequestLogin += () =>
                {
                    using (var form = new FormLogin(Settings.TOCode))
                    {
                        return form.ShowDialog() == DialogResult.OK;
                    }
                };
                TalraVik.Initialize();

                PelneLinEngine.OpenTournaments = new List<Tournament>();
                PelneLinEngine.LoadPlayersFile();

                Application.Run(args.Length > 0 ? new FormMain(args[0]) : new FormMain());
            }
        }
    }
}
