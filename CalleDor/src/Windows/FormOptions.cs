/*
 * Edits the data folder, logger switch and verbosity, and a tournament-organizer login, and can
 * wipe stored players, tournaments or all settings before restarting the application. Settings are
 * copied into fields when the form is created, changed through the control handlers, and written
 * back only by SaveChanges, which both the Save button and a Yes on the closing prompt use.
 * HasChanges records edits made through handlers, so the load step detaches the logger handlers
 * while it fills the controls. The wipe buttons clear HasChanges before restarting, so FormClosing
 * does not prompt during the restart.
 */
using CalleDor.Engine;
using CalleDor.Engine.Models;
using CalleDor.Engine.Resources;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CalleDor.Windows {
    public partial class FormOptions : Form {
        /// <summary>
        /// Set by the folder browser and logger handlers and cleared after a save or before a wipe;
        /// FormClosing prompts only while it is true.
        /// </summary>
        private bool HasChanges;
        /// <summary>
        /// Working copies read from Settings when the form is built; only DataFolder is updated by
        /// a handler, while logger values are saved from the controls themselves.
        /// </summary>
        private string DataFolder = Settings.Folder;
        private bool LoggerEnabled = Settings.Logger;
        private LogVerbosity LoggerVerbosity = Settings.LoggerVerbosity;

        /// <summary>
        /// True once the stored token or typed credentials were accepted;
        /// ButtonTestConnection_Click uses it to choose between logging out and logging in.
        /// </summary>
        private bool logged;

        public FormOptions() {
            Logger.Write(  LogType.Message, "Settings", "Initializing settings window" );
            InitializeComponent();
        }

        /// <summary>
        /// The whole form is disabled until loading ends so nothing can be clicked while the token
        /// login is awaited.
        /// </summary>
        private async void FormOptions_Load( object sender, EventArgs e ) {
            Enabled = false;

            textBoxDataFolder.Text = DataFolder;

            // On a valid token the boxes are locked and the password box gets filler text, because
            // TextBoxLogins_TextChanged keeps the Logout button enabled only while both boxes are
            // non-blank.
            if( !TalraVik.UseOffline ) {

                try {
                    if( await TalraVik.TournamentOrganizerLogin( Settings.Token ) ) {
                        buttonTestConnection.Text = MyResources.Logout;
                        textBoxFighterID.Enabled = false;
                        textBoxPassword.Enabled = false;
                        textBoxPassword.Text = "0000000000";
                        logged = true;
                    }
                }
                catch { }

                // The stored code is shown whether the token login succeeded, failed or threw.
                textBoxFighterID.Text = Settings.TOCode;
            }
            else {
                textBoxFighterID.Text = Settings.TOCode;
                textBoxPassword.Text = "";
            }

            // Without detaching, these assignments would set HasChanges and could make
            // CheckBoxLogger_CheckedChanged reset verbosity or ask about disabling logs.
            checkBoxLogger.CheckedChanged -= CheckBoxLogger_CheckedChanged;
            comboBoxLoggerVerbosity.SelectedIndexChanged -= ComboBoxLoggerVerbosity_SelectedIndexChanged;

            checkBoxLogger.Checked = LoggerEnabled;
            // The enum value is used directly as the list index, so the combo items must stay in
            // LogVerbosity's order.
            comboBoxLoggerVerbosity.SelectedIndex = (int)LoggerVerbosity;

            checkBoxLogger.CheckedChanged += CheckBoxLogger_CheckedChanged;
            comboBoxLoggerVerbosity.SelectedIndexChanged += ComboBoxLoggerVerbosity_SelectedIndexChanged;
            comboBoxLoggerVerbosity.Enabled = checkBoxLogger.Checked;
                        
            Enabled = true;
        }

        /// <summary>
        /// Cancelling the folder dialog leaves DataFolder and HasChanges unchanged.
        /// </summary>
        private void ButtonBrowseDataFolder_Click( object sender, EventArgs e ) {
            folderBrowserDialog.SelectedPath = DataFolder;

            if( folderBrowserDialog.ShowDialog() == DialogResult.OK ) {
                DataFolder = folderBrowserDialog.SelectedPath;
                textBoxDataFolder.Text = DataFolder;

                HasChanges = true;
            }
        }

        private void ButtonDeletePlayers_Click( object sender, EventArgs e ) {
            if( MessageBox.Show( MyResources.WipePlayers, MyResources.TITLE_INFORMATION, MessageBoxButtons.YesNo, MessageBoxIcon.Information ) == DialogResult.Yes ) {
                // Cleared first so FormClosing, raised while the application restarts, does not
                // offer to save pending options.
                HasChanges = false;
                WipePlayers();
                KillAllTournaments();
                // Mono posts its quit message only to this dialog's loop, so the old instance would
                // stay running without a window; it ends here once the new one is started.
                Application.Restart();
                Environment.Exit(0);
            }
        }

        private void ButtonDeleteTournaments_Click( object sender, EventArgs e ) {
            if( MessageBox.Show( MyResources.WipeTournaments, MyResources.TITLE_INFORMATION, MessageBoxButtons.YesNo, MessageBoxIcon.Information ) == DialogResult.Yes ) {
                HasChanges = false;
                WipeTournaments();
                KillAllTournaments();
                Application.Restart();
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// Unlike the wipe helpers, DeleteSettings does not catch exceptions, so a throw there ends
        /// the handler before the tournament list is emptied and the restart.
        /// </summary>
        private void ButtonRestoreApp_Click( object sender, EventArgs e ) {
            if( MessageBox.Show( MyResources.RestoreApp, MyResources.TITLE_INFORMATION, MessageBoxButtons.YesNo, MessageBoxIcon.Information ) == DialogResult.Yes ) {
                HasChanges = false;
                WipePlayers();
                WipeTournaments();
                DeleteSettings();
                KillAllTournaments();
                Application.Restart();
                Environment.Exit(0);
            }
        }

        private void ButtonSave_Click( object sender, EventArgs e ) {
            SaveChanges();
        }

        private void ButtonCancel_Click( object sender, EventArgs e ) {
            Close();
        }

        /// <summary>
        /// Yes saves, No closes without saving, Cancel keeps the dialog open; with no changes the
        /// form closes without asking.
        /// </summary>
        private void FormOptions_FormClosing( object sender, FormClosingEventArgs e ) {
            if( HasChanges ) {
                switch( MessageBox.Show( MyResources.UnsavedOptionsMessage, MyResources.TITLE_INFORMATION, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information ) ) {
                    case DialogResult.Yes:
                        SaveChanges();
                        break;

                    case DialogResult.Cancel:
                        e.Cancel = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Logging out clears both boxes, which makes TextBoxLogins_TextChanged disable this button
        /// until both are filled again, and switches to offline mode; a failed login leaves
        /// everything as it was.
        /// </summary>
        private async void ButtonTestConnection_Click( object sender, EventArgs e ) {
            if( logged ) {
                logged = false;
                textBoxFighterID.Text = "";
                textBoxPassword.Text = "";
                textBoxFighterID.Enabled = true;
                textBoxPassword.Enabled = true;
                buttonTestConnection.Text = MyResources.Login;
                TalraVik.LogOut();
                TalraVik.UseOffline = true;
            }
            else {
                if( await TalraVik.TournamentOrganizerLogin( textBoxFighterID.Text, textBoxPassword.Text ) ) {
                    textBoxFighterID.Enabled = false;
                    textBoxPassword.Enabled = false;
                    buttonTestConnection.Text = MyResources.Logout;
                    logged = true;
                    TalraVik.UseOffline = false;
                }
            }
        }

        private void LinkLabelRequestTOLink_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e ) {
            TalraVik.LaunchOWRegistrationWebsite();
        }

        private void LinkLabelForgotTOPassword_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e ) {
            TalraVik.LaunchOWPasswordRecoveryWebsite();
        }

        /// <summary>
        /// For example an ID of "A12" with a blank or all-space password disables the button.
        /// </summary>
        private void TextBoxLogins_TextChanged( object sender, EventArgs e ) {
            buttonTestConnection.Enabled = !string.IsNullOrWhiteSpace( textBoxFighterID.Text ) && !string.IsNullOrWhiteSpace( textBoxPassword.Text );
        }

        /// <summary>
        /// Unchecking asks for confirmation; accepting clears the verbosity selection, while
        /// checking the box again starts at the first verbosity entry.
        /// </summary>
        private void CheckBoxLogger_CheckedChanged( object sender, EventArgs e ) {
            HasChanges = true;

            if( !checkBoxLogger.Checked ) {
                if( MessageBox.Show( MyResources.OptionsDisableLogs, MyResources.TITLE_INFORMATION, MessageBoxButtons.YesNo, MessageBoxIcon.Information ) != DialogResult.Yes ) {
                    // The handler is detached while the box is re-checked, so the else branch
                    // does not reset verbosity to the first entry.
                    checkBoxLogger.CheckedChanged -= CheckBoxLogger_CheckedChanged;
                    checkBoxLogger.Checked = true;
                    checkBoxLogger.CheckedChanged += CheckBoxLogger_CheckedChanged;
                }
                else {
                    comboBoxLoggerVerbosity.SelectedIndex = -1;
                }
            }
            else {
                comboBoxLoggerVerbosity.SelectedIndex = 0;
            }

            comboBoxLoggerVerbosity.Enabled = checkBoxLogger.Checked;
        }

        private void ComboBoxLoggerVerbosity_SelectedIndexChanged( object sender, EventArgs e ) {
            HasChanges = true;
        }

        private void SaveChanges() {
            if( HasChanges ) {
                Logger.Write(  LogType.Message, "Settings", "Saving options" );
                // Compared before Settings.Folder is overwritten, since afterwards the two would
                // always be equal.
                bool folderChanged = Settings.Folder != DataFolder;
                // Data is migrated while Settings.Folder still holds the old folder.
                Settings.MigrateFolderData( DataFolder );
                Settings.Folder = DataFolder;
                Settings.Logger = checkBoxLogger.Checked;
                Settings.LoggerVerbosity = (LogVerbosity)comboBoxLoggerVerbosity.SelectedIndex;
                Settings.Save();
                HasChanges = false;
                // The logger is reinitialized so the new settings take effect without a restart,
                // with a new file when the data folder has moved.
                Logger.Initialize( Settings.Logger, Settings.LoggerVerbosity, folderChanged );
            }

            Close();
        }

        /// <summary>
        /// Exceptions are swallowed so a failed wipe does not stop the restart that follows.
        /// </summary>
        private void WipePlayers() {
            try {
                Logger.Write(  LogType.Message, "Settings", "Wiping global players informations" );
                Settings.WipePlayers();
            }
            catch { }
        }

        private void WipeTournaments() {
            try {
                Logger.Write(  LogType.Message, "Settings", "Wiping old tournaments informations" );
                Settings.WipeTournaments();
            }
            catch { }
        }

        private void DeleteSettings() {
            Logger.Write(  LogType.Message, "Settings", "Resettings application" );
            Settings.Restore();
        }

        /// <summary>
        /// Replaces the engine's open-tournament list with a new empty list instead of clearing the
        /// existing one.
        /// </summary>
        private void KillAllTournaments() {
            PelneLinEngine.OpenTournaments = new List<Tournament>();
        }
    }
}
