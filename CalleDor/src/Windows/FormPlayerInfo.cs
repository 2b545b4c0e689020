/*
 * Lets the user pick a player, either found through an online search on TalraVik or entered as a
 * local player with a generated numeric ID, and manages the stored list in
 * PelneLinEngine.GlobalPlayers. The two radio buttons decide which of the two group boxes is
 * enabled, and their CheckedChanged handlers clear or fill the fields of the mode being left or
 * entered. Confirm either hands the selection back to the caller (adding mode, read afterwards
 * through GetSelectedPlayer), saves an edit made through StartGlobalEdit, or adds the player to
 * the stored list. The form state is held in the globalEditing and isAdding flags.
 */
using CalleDor.Engine;
using CalleDor.Engine.Extensions;
using CalleDor.Engine.Models;
using CalleDor.Engine.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalleDor.Windows
{
    public partial class FormPlayerInfo : Form
    {
        /// <summary>
        /// Player passed in by the caller; when set, Load opens the form in local mode with its
        /// fields filled in.
        /// </summary>
        private GlobalPlayer _player;
        /// <summary>
        /// True between StartGlobalEdit and Confirm or Cancel; while set, Confirm updates the
        /// stored player instead of adding one, and Cancel leaves edit mode instead of closing the
        /// form.
        /// </summary>
        private bool globalEditing = false;
        /// <summary>
        /// In adding mode, Confirm closes the form with OK instead of storing anything, and the
        /// edit and delete buttons stay disabled.
        /// </summary>
        private bool isAdding = false;
        private readonly bool JudgesOnly;
        private readonly bool OnlineOnly;

        /// <summary>
        /// The parameterless form opens in adding mode.
        /// </summary>
        public FormPlayerInfo() : this(true)
        {
        }

        public FormPlayerInfo(GlobalPlayer player) : this(true, player)
        {
        }

        /// <summary>
        /// When showAllPlayers is false the width is set to 565, half of the 1130 used when the
        /// global panel is expanded, so that panel sits outside the visible area.
        /// </summary>
        public FormPlayerInfo(bool adding = false, GlobalPlayer player = null, bool showAllPlayers = false, bool judgeOnly = false, bool onlineOnly = false)
        {
            Logger.Write(LogType.Message, "Players", "Initializing players window");

            InitializeComponent();

            _player = player;

            if(showAllPlayers)
            {
                buttonShowAllPlayers.Visible = true;
                groupBoxGlobalPlayers.Visible = true;
                // Fills the global grid at once because the panel starts visible in this case.
                LoadGlobals();
            }
            else
            {
                Width = 565;
            }

            isAdding = adding;

            if (adding)
            {
                buttonEditSelectedGlobal.Enabled = false;
                buttonDeleteSelectedGlobal.Enabled = false;
            }

            JudgesOnly = judgeOnly;
            OnlineOnly = onlineOnly;
        }

        #region Player Information

        /// <summary>
        /// Offline use forces local mode unless only judges are wanted; a judges-only form cannot
        /// work offline, so it reports an error and closes. JudgesOnly or OnlineOnly lock the form
        /// to online search, and judges-only also disables online creation and QR lookup.
        /// </summary>
        private void FormPlayerInfo_Load(object sender, EventArgs e)
        {
            if (_player == null)
            {
                radioButtonOnlinePlayer.Checked = true;
                radioButtonLocalPlayer.Checked = false;
            }
            else
            {
                radioButtonLocalPlayer.Checked = true;
                textBoxLocalPlayerFirstName.Text = _player.PlayerName;
                textBoxLocalPlayerID.Text = _player.PlayerID;
                textBoxLocalPlayerSecondName.Text = _player.PlayerLastName;
                labelEditing.Visible = true;
            }

            if (TalraVik.UseOffline && !JudgesOnly)
            {
                radioButtonOnlinePlayer.Enabled = false;
                radioButtonLocalPlayer.Checked = true;
            }
            else if (TalraVik.UseOffline && JudgesOnly)
            {
                MessageBox.Show(MyResources.TO_GenericError, MyResources.TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
            else if (JudgesOnly || OnlineOnly)
            {
                radioButtonOnlinePlayer.Enabled = false;
                radioButtonOnlinePlayer.Checked = true;
                radioButtonLocalPlayer.Enabled = false;
                if (JudgesOnly)
                {
                    buttonCreateOnline.Enabled = false;
                    buttonQrCode.Enabled = false;
                }
            }
        }

        // Switch of online player
        private void RadioButtonOnlinePlayer_CheckedChanged(object sender, EventArgs e)
        {
            // Each CheckedChanged fires on both the button that was cleared and the one that was
            // set, so logging is limited to the set one while the field reset runs both times.
            if (radioButtonOnlinePlayer.Checked)
                Logger.Write(LogType.Message, "Players", "Switching players window to online mode");

            EnablePanels();
            textBoxLocalPlayerFirstName.Text = string.Empty;
            textBoxLocalPlayerSecondName.Text = string.Empty;
            textBoxLocalPlayerID.Text = string.Empty;
            textBoxSearchPlayerOnline.Focus();
        }

        // Switch of local player
        private void RadioButtonLocalPlayer_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonLocalPlayer.Checked)
                Logger.Write(LogType.Message, "Players", "Switching players window to local mode");

            EnablePanels();

            textBoxSearchPlayerOnline.Text = string.Empty;
            dataGridViewOnlinePlayers.Rows.Clear();

            // A fresh ID is generated only when the field is empty, so an ID already loaded for
            // editing is kept.
            if (String.IsNullOrWhiteSpace(textBoxLocalPlayerID.Text))
            {
                // Draws 10-digit numeric strings until one matches no PlayerID in GlobalPlayers,
                // so a new local player never reuses a stored ID.
                var randomId = Rng.GetRandomNumericString(10);

                while (PelneLinEngine.GlobalPlayers.FirstOrDefault(x => x.PlayerID == randomId) != null)
                    randomId = Rng.GetRandomNumericString(10);

                textBoxLocalPlayerID.Text = randomId;
            }

            textBoxLocalPlayerFirstName.Focus();
        }

        /// <summary>
        /// While the search box has focus the Enter key runs the search; on leaving it, Enter
        /// confirms again.
        /// </summary>
        private void TextBoxSearchPlayerOnline_Enter(object sender, EventArgs e)
        {
            AcceptButton = buttonSearchPlayerOnline;
        }

        private void TextBoxSearchPlayerOnline_Leave(object sender, EventArgs e)
        {
            AcceptButton = buttonConfirm;
        }

        /// <summary>
        /// The whole form is disabled while the query is awaited so no second search or confirm can
        /// start. A null result leaves the grid empty with no message, while an empty list shows
        /// the no-results message.
        /// </summary>
        private async void ButtonSearchPlayerOnline_Click(object sender, EventArgs e)
        {
            Enabled = false;
            List<GlobalPlayer> players;

            if (!JudgesOnly)
            {
                players = await TalraVik.GetPlayers(textBoxSearchPlayerOnline.Text);
            }
            else
            {
                players = await TalraVik.GetJudges(textBoxSearchPlayerOnline.Text);
            }

            dataGridViewOnlinePlayers.Rows.Clear();

            if (players != null)
            {
                dataGridViewOnlinePlayers.AllowUserToAddRows = true;

                foreach (GlobalPlayer player in players)
                {
                    // With AllowUserToAddRows switched on, the grid always has its new-row
                    // placeholder at index 0 even when empty, so cloning it gives a row built from
                    // the grid's columns; the option is switched off again afterwards to remove
                    // that placeholder.
                    var row = (DataGridViewRow)dataGridViewOnlinePlayers.Rows[0].Clone();
                    row.Cells[0].Value = player.PlayerID;
                    row.Cells[1].Value = player.PlayerName;
                    row.Cells[2].Value = player.PlayerLastName;
                    dataGridViewOnlinePlayers.Rows.Add(row);
                }

                dataGridViewOnlinePlayers.AllowUserToAddRows = false;
                dataGridViewOnlinePlayers.ClearSelection();
                dataGridViewOnlinePlayers.CurrentCell = null;
                // Results are sorted by column 2, the last name, and nothing is left selected, so
                // Confirm stays disabled until the user picks a row.
                dataGridViewOnlinePlayers.Sort(dataGridViewOnlinePlayers.Columns[2], ListSortDirection.Ascending);

                if (players.Count == 0)
                {
                    MessageBox.Show(MyResources.NoOnlineUserForQuery, MyResources.TITLE_INFORMATION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            Enabled = true;
        }

        private void DataGridViewOnlinePlayers_SelectionChanged(object sender, EventArgs e)
        {
            buttonConfirm.Enabled = dataGridViewOnlinePlayers.SelectedRows.Count > 0;
        }

        private void TextBoxEnableCreationLocal_TextChanged(object sender, EventArgs e)
        {
            // All three fields must hold non-blank text; the ID box is read-only, so it is filled
            // only by the ID generator or by loaded data.
            buttonConfirm.Enabled = !String.IsNullOrWhiteSpace(textBoxLocalPlayerFirstName.Text) &&
                                    !String.IsNullOrWhiteSpace(textBoxLocalPlayerSecondName.Text) &&
                                    !String.IsNullOrWhiteSpace(textBoxLocalPlayerID.Text);
        }

        #endregion

        #region Global players manager

        private void ButtonShowAllPlayers_Click(object sender, EventArgs e)
        {
            // The button caption doubles as the panel state: ">" means collapsed and "<" means
            // expanded.
            if (buttonShowAllPlayers.Text == ">")
            {
                buttonShowAllPlayers.Text = "<";
                groupBoxGlobalPlayers.Visible = true;
                Width = 1130;
                LoadGlobals();
            }
            else if (buttonShowAllPlayers.Text == "<")
            {
                buttonShowAllPlayers.Text = ">";
                groupBoxGlobalPlayers.Visible = false;
                Width = 565;
                dataGridViewGlobalPlayers.Rows.Clear(); // "Closed" globals panel resets content
            }
        }

        /// <summary>
        /// Only IDs containing a hyphen can be edited; for any other ID the click does nothing.
        /// </summary>
        private void ButtonEditSelectedGlobal_Click(object sender, EventArgs e)
        {
            if (dataGridViewGlobalPlayers.SelectedRows.Count > 0)
            {
                var playerId = dataGridViewGlobalPlayers.SelectedRows[0].Cells[0].Value as string;

                if (playerId.Contains('-'))
                {
                    StartGlobalEdit(playerId);
                }
            }
            else
            {
                MessageBox.Show(MyResources.NO_GLOBAL_PLAYER_SELECTED, MyResources.TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ButtonDeleteSelectedGlobal_Click(object sender, EventArgs e)
        {
            if (dataGridViewGlobalPlayers.SelectedRows.Count > 0)
            {
                // The list is rebuilt after removal, which makes every row visible again, so the
                // current search filter is reapplied.
                PelneLinEngine.RemovePlayer(dataGridViewGlobalPlayers.SelectedRows[0].Cells[0].Value as string);
                LoadGlobals();
                ApplyGlobalSearch();
            }
            else
            {
                MessageBox.Show(MyResources.NO_GLOBAL_PLAYER_SELECTED, MyResources.TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void TextBoxSearchGlobals_TextChanged(object sender, EventArgs e)
        {
            ApplyGlobalSearch();
        }

        private void DataGridViewGlobalPlayers_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridViewGlobalPlayers.SelectedRows.Count > 0)
            {
                var playerId = dataGridViewGlobalPlayers.SelectedRows[0].Cells[0].Value as string;

                // In adding mode a double-click picks any stored player: StartGlobalEdit switches
                // to local mode and copies that player into the local fields, and closing with OK
                // lets the caller read them through GetSelectedPlayer.
                if (!isAdding)
                {
                    if (playerId.Contains('-'))
                    {
                        StartGlobalEdit(playerId);
                    }
                }
                else
                {
                    StartGlobalEdit(playerId);
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            else
            {
                MessageBox.Show(MyResources.NO_GLOBAL_PLAYER_SELECTED, MyResources.TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void DataGridViewGlobalPlayers_SelectionChanged(object sender, EventArgs e)
        {
            // Edit is enabled only for hyphenated IDs and delete for any selected row; in adding
            // mode both stay disabled whatever is selected.
            if (dataGridViewGlobalPlayers.SelectedRows.Count > 0 && !isAdding)
            {
                if ((dataGridViewGlobalPlayers.SelectedRows[0].Cells[0].Value as string).Contains('-'))
                {
                    buttonEditSelectedGlobal.Enabled = true;
                }
                else
                {
                    buttonEditSelectedGlobal.Enabled = false;
                }
                buttonDeleteSelectedGlobal.Enabled = true;

            }
            else
            {
                buttonEditSelectedGlobal.Enabled = false;
                buttonDeleteSelectedGlobal.Enabled = false;
            }
        }

        #endregion

        private void DataGridViewOnlinePlayers_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicking a selected result acts as confirm; a header (row -1) or a grid with
            // no row selected gives no player. The null EventArgs is not used by the handler.
            if (e.RowIndex >= 0 && dataGridViewOnlinePlayers.SelectedRows.Count > 0)
                ButtonConfirm_Click(sender, null);
        }

        /// <summary>
        /// After any save or add the form returns to a blank state, as traced below.
        /// </summary>
        private void ButtonConfirm_Click(object sender, EventArgs e)
        {
            if (globalEditing)
            {
                // Edits the stored object in place and then writes the players file.
                var item = PelneLinEngine.GlobalPlayers.FirstOrDefault(x => x.PlayerID == textBoxLocalPlayerID.Text);
                item.PlayerLastName = textBoxLocalPlayerSecondName.Text;
                item.PlayerName = textBoxLocalPlayerFirstName.Text;
                PelneLinEngine.SavePlayersFile();
            }
            else
            {
                if (isAdding)
                {
                    DialogResult = DialogResult.OK;
                    Close();
                    return;
                }
                else
                {
                    // Stores the player from the active mode: a new local entry or the selected
                    // online search result.
                    PelneLinEngine.AddPlayer(GetSelectedPlayer());
                }
            }

            LoadGlobals();
            ApplyGlobalSearch();

            if (!TalraVik.UseOffline)
            {
                radioButtonOnlinePlayer.Enabled = true;
                radioButtonLocalPlayer.Enabled = true;
                // Checking local and then online forces both CheckedChanged handlers to run even
                // if online was already checked: local clears the search and generates an ID, then
                // online clears the local fields, leaving an empty online search.
                radioButtonLocalPlayer.Checked = true;
                radioButtonOnlinePlayer.Checked = true;
                groupBoxGlobalPlayers.Enabled = true;
            }
            else
            {
                radioButtonOnlinePlayer.Enabled = false;
                radioButtonLocalPlayer.Enabled = true;
                // Here the order is reversed: online clears the local fields, then local finds an
                // empty ID and generates a fresh one, giving a blank local entry ready for typing.
                radioButtonOnlinePlayer.Checked = true;
                radioButtonLocalPlayer.Checked = true;
                groupBoxGlobalPlayers.Enabled = true;
            }

            labelEditing.Visible = false;
            globalEditing = false;
        }

        /// <summary>
        /// During an edit Cancel discards the field contents, reloads the list and resets the radio
        /// buttons in the same way as Confirm; otherwise it closes the form with Cancel.
        /// </summary>
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            if (globalEditing)
            {
                LoadGlobals();
                ApplyGlobalSearch();

                if (!TalraVik.UseOffline)
                {
                    radioButtonOnlinePlayer.Enabled = true;
                    radioButtonLocalPlayer.Enabled = true;
                    radioButtonLocalPlayer.Checked = true;
                    radioButtonOnlinePlayer.Checked = true;
                    groupBoxGlobalPlayers.Enabled = true;
                }
                else
                {
                    radioButtonOnlinePlayer.Enabled = false;
                    radioButtonLocalPlayer.Enabled = true;
                    radioButtonOnlinePlayer.Checked = true;
                    radioButtonLocalPlayer.Checked = true;
                    groupBoxGlobalPlayers.Enabled = true;
                }

                labelEditing.Visible = false;
                globalEditing = false;
            }
            else
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        private void ButtonCreateOnline_Click(object sender, EventArgs e)
        {
            // A player returned by the creation dialog is stored at once and the global list is
            // refreshed.
            using (var form = new FormOnlinePlayerCreation())
            {
                if(form.ShowDialog() == DialogResult.OK)
                {
                    var player = form.Player;
                    if (player != null)
                    {
                        PelneLinEngine.AddPlayer(player);
                        LoadGlobals();
                        ApplyGlobalSearch();
                    }
                }
            }
        }

        private void ButtonQrCode_Click(object sender, EventArgs e)
        {
            using (var form = new FormQrCodeReader())
            {
                if ((form.ShowDialog() == DialogResult.OK))
                {
                    textBoxSearchPlayerOnline.Text = form.PlayerId;
                    // The search handler is async void and is not awaited, so this method returns
                    // while the query is still running.
                    ButtonSearchPlayerOnline_Click(null, null);
                }
            }
        }

        /// <summary>
        /// Returns the GlobalPlayer object based on the text boxes of the selected mode (online or local)
        /// </summary>
        /// <returns></returns>
        public GlobalPlayer GetSelectedPlayer()
        {
            if (radioButtonLocalPlayer.Checked)
            {
                return new GlobalPlayer()
                {
                    PlayerID = textBoxLocalPlayerID.Text,
                    PlayerLastName = textBoxLocalPlayerSecondName.Text,
                    PlayerName = textBoxLocalPlayerFirstName.Text
                };
            }
            else if (radioButtonOnlinePlayer.Checked)
            {
                // Online mode expects a selected row, which Confirm's enabling rule keeps true for
                // the confirm path. The cells follow the grid order: 0 ID, 1 first name, 2 last
                // name.
                var row = dataGridViewOnlinePlayers.SelectedRows[0];
                return new GlobalPlayer()
                {
                    PlayerID = row.Cells[0].Value as string,
                    PlayerLastName = row.Cells[2].Value as string,
                    PlayerName = row.Cells[1].Value as string
                };
            }

            // Reached only when neither radio button is checked.
            return null;
        }


        #region RTL methods

        /// <summary>
        /// Exactly one group box is enabled, the one matching the checked radio button.
        /// </summary>
        private void EnablePanels()
        {
            groupBoxOnlinePlayer.Enabled = radioButtonOnlinePlayer.Checked;
            groupBoxLocalPlayer.Enabled = radioButtonLocalPlayer.Checked;
        }

        private void LoadGlobals()
        {
            dataGridViewGlobalPlayers.Rows.Clear();

            dataGridViewGlobalPlayers.AllowUserToAddRows = true;

            foreach (var player in PelneLinEngine.GlobalPlayers)
            {
                // Trick to be able to style specific result rows
                DataGridViewRow row = (DataGridViewRow)dataGridViewGlobalPlayers.Rows[0].Clone();
                row.Cells[0].Value = player.PlayerID;
                row.Cells[1].Value = player.PlayerName;
                row.Cells[2].Value = player.PlayerLastName;
                // Hyphenated IDs, the only ones the edit actions accept, are shown bold dark red
                // with a tooltip; other rows get explicit regular black styling.
                if (player.PlayerID.Contains("-"))
                {
                    row.Cells[0].Style.Font = new Font(dataGridViewGlobalPlayers.Font, FontStyle.Bold);
                    row.Cells[0].Style.ForeColor = Color.DarkRed;
                    row.Cells[0].ToolTipText = MyResources.ToolTipTempID;
                }
                else
                {
                    row.Cells[0].Style.Font = new Font(dataGridViewGlobalPlayers.Font, FontStyle.Regular);
                    row.Cells[0].Style.ForeColor = Color.Black;
                    row.Cells[0].ToolTipText = null;
                }
                dataGridViewGlobalPlayers.Rows.Add(row);
            }

            dataGridViewGlobalPlayers.AllowUserToAddRows = false;
            dataGridViewGlobalPlayers.ClearSelection();
            dataGridViewGlobalPlayers.CurrentCell = null;
            // The rebuilt list is sorted by last name, all rows are visible, and nothing is
            // selected.
            dataGridViewGlobalPlayers.Sort(dataGridViewGlobalPlayers.Columns[2], ListSortDirection.Ascending);
        }

        private void ApplyGlobalSearch()
        {
            foreach (DataGridViewRow row in dataGridViewGlobalPlayers.Rows)
            {
                // Case-insensitive substring match on ID, first name or last name; a blank search
                // shows every row. For example, "sm" matches a last name "Smith" through "smith".
                if (String.IsNullOrWhiteSpace(textBoxSearchGlobals.Text) ||
                    (row.Cells[0].Value as string).ToLower().Contains(textBoxSearchGlobals.Text.ToLower()) ||
                    (row.Cells[1].Value as string).ToLower().Contains(textBoxSearchGlobals.Text.ToLower()) ||
                    (row.Cells[2].Value as string).ToLower().Contains(textBoxSearchGlobals.Text.ToLower()))
                {
                    row.Visible = true;
                }
                else
                {
                    row.Visible = false;
                }
            }

            // Clearing the selection keeps a hidden row from staying selected; it also raises
            // SelectionChanged, which disables edit and delete.
            dataGridViewGlobalPlayers.ClearSelection();
            dataGridViewGlobalPlayers.CurrentCell = null;
        }

        // Start edit mode of selected global
        private void StartGlobalEdit(string pid)
        {
            Logger.Write(LogType.Message, "Players", $"Begin player editor for {pid}");
            // The global panel and both radio buttons are locked so the user cannot switch mode or
            // pick another player until Confirm or Cancel.
            groupBoxGlobalPlayers.Enabled = false;
            // Local mode is checked before the fields are filled, because its handler may write a
            // random ID that the stored player's ID must then replace.
            radioButtonLocalPlayer.Checked = true;
            radioButtonOnlinePlayer.Enabled = false;
            radioButtonLocalPlayer.Enabled = false;

            var player =
                PelneLinEngine.GlobalPlayers.FirstOrDefault(x => x.PlayerID == pid);

            textBoxLocalPlayerID.Text = player.PlayerID;
            textBoxLocalPlayerFirstName.Text = player.PlayerName;
            textBoxLocalPlayerSecondName.Text = player.PlayerLastName;

            labelEditing.Visible = true;
            globalEditing = true;
        }

        #endregion
    }
}
