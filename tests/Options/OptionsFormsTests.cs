using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CalleDor.Engine;
using CalleDor.Engine.Models.Enuns;
using CalleDor.Engine.Resources;
using CalleDor.Tests.Reports;
using CalleDor.Windows;
using Xunit;

namespace CalleDor.Tests.Options
{
    /// <summary>
    /// Options, About, the log viewer, the random numbers and the guide, driven through their own
    /// controls with their message boxes answered.
    /// </summary>
    public class OptionsFormsTests
    {
        [Fact]
        public void Options_MoveTheDataAndSwitchTheLog_SavedWhenClosing()
        {
            // Reset returns the data folder it set up.
            var old = TestEnvironment.Reset();
            // The log file is started in the old folder.
            Logger.Initialize(true, LogVerbosity.Full);
            File.WriteAllText(Path.Combine(old, "Players.xml"), "<ArrayOfGlobalPlayer />");
            // Kept so the variable is put back in finally.
            var settings = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            // Settings.json goes to a temp folder rather than the user's.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", old + "-settings");
            // No online calls are made while the form opens.
            TalraVik.UseOffline = true;
            try
            {
                using (var form = new FormOptions())
                {
                    form.Show();
                    var logger = Dialogs.Find<CheckBox>(form, "checkBoxLogger");
                    // Logging on, whatever the settings left by other tests.
                    logger.Checked = true;
                    // The browse dialog's choice, an existing folder.
                    Directory.CreateDirectory(old + "-moved");
                    // Sets the private DataFolder field directly, as choosing a folder in the
                    // browse dialog would.
                    form.GetType().GetField("DataFolder", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, old + "-moved");
                    // Turning the log off shows one information box. Answering Yes lets it
                    // through.
                    Assert.Equal(new[] { MyResources.TITLE_INFORMATION }, Dialogs.While(() => logger.Checked = false, Dialogs.Answer(DialogResult.Yes)));
                    // Back on, so the saved setting is on.
                    logger.Checked = true;
                    // The combo items follow the LogVerbosity order, so the enum value is the
                    // index.
                    Dialogs.Find<ComboBox>(form, "comboBoxLoggerVerbosity").SelectedIndex = (int)LogVerbosity.Errors;
                    // Closing asks once. Yes saves the settings and moves the data.
                    Assert.Single(Dialogs.While(form.Close, Dialogs.Answer(DialogResult.Yes)));
                }
                Assert.Equal(old + "-moved", Settings.Folder);
                Assert.True(File.Exists(Path.Combine(old + "-moved", "Players.xml")));
                // The move removes the old folder.
                Assert.False(Directory.Exists(old));
                // The log keeps working after the move and now writes under the new folder's Logs.
                Logger.Write(LogType.Error, "Tests", "After the move");
                Assert.Contains("After the move", Logger.OpenLogFile());
                Assert.Contains(Directory.GetFiles(Path.Combine(old + "-moved", "Logs")), x => File.ReadAllText(x).Contains("After the move"));
                // Reading the settings back from disk shows they were saved, and where.
                Settings.Load();
                Assert.StartsWith(old + "-settings", Settings.GetSettingsPath());
                Assert.True(Settings.Logger);
                Assert.Equal(LogVerbosity.Errors, Settings.LoggerVerbosity);
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", settings);
            }
        }

        [Fact]
        public void About_ShowsVersionAndTexts_AndOpensTheWebsites()
        {
            var opened = new List<string>();
            Action<string> browser = opened.Add;
            // Browser launches are caught here instead of opening a browser, and removed in
            // finally.
            TalraVik.OnLaunchBrowser += browser;
            try
            {
                using (var form = new FormAbout())
                {
                    Assert.Equal(typeof(FormAbout).Assembly.GetName().Version.ToString(), Dialogs.Find<Label>(form, "labelVersion").Text);
                    Assert.Equal(MyResources.SoftwareCredits, Dialogs.Find<Label>(form, "labelCreditsInfo").Text);
                    Assert.Equal(MyResources.EULA, Dialogs.Find<TextBox>(form, "textBoxEULA").Text);
                    Assert.Equal(MyResources.Licenses, Dialogs.Find<TextBox>(form, "textBoxLicenses").Text);
                    var link = Dialogs.Find<LinkLabel>(form, "linkLabelOWWebsite");
                    // The protected click handlers are invoked by reflection to act as user
                    // clicks.
                    typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
                    typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Dialogs.Find<PictureBox>(form, "pictureBoxBushiroad"), new object[] { EventArgs.Empty });
                }
                // The link and the picture open two different addresses.
                Assert.Equal(2, opened.Distinct().Count());
            }
            finally
            {
                TalraVik.OnLaunchBrowser -= browser;
            }
        }

        [Fact]
        public void ShowLog_HoldsTheLinesWrittenSoFar()
        {
            TestEnvironment.Reset();
            Logger.Initialize(true, LogVerbosity.Full);
            Logger.Write(LogType.Warning, "Tests", "Table 4 has no result");
            using (var form = new FormLogger())
            {
                // The viewer shows the lines already written, with their source in brackets.
                Assert.Contains("Table 4 has no result [Tests]", form.Controls.OfType<TextBox>().Single().Text);
            }
        }

        [Fact]
        public void RandomNumber_SwappedBoundsArePutRight()
        {
            using (var form = new FormRandom())
            {
                form.Show();
                // Both bounds are turned on so the form compares them.
                Dialogs.Find<CheckBox>(form, "checkBoxMinimum").Checked = true;
                Dialogs.Find<CheckBox>(form, "checkBoxMaximum").Checked = true;
                var min = Dialogs.Find<NumericUpDown>(form, "numericUpDownMinimum");
                var max = Dialogs.Find<NumericUpDown>(form, "numericUpDownMaximum");
                min.Value = 10;
                max.Value = 1;
                // With the minimum above the maximum, the first click shows an error and swaps the
                // two values.
                Assert.Equal(new[] { MyResources.TITLE_ERROR }, Dialogs.While(() => Dialogs.Click(form, "buttonGenerate")));
                Assert.Equal((1m, 10m), (min.Value, max.Value));
                // Once swapped, a second click generates a number and shows it.
                Assert.Equal(new[] { MyResources.TITLE_INFORMATION }, Dialogs.While(() => Dialogs.Click(form, "buttonGenerate")));
            }
        }
    }
}
