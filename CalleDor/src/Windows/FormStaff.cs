/*
 * Edits a working list of staff for one open tournament, looked up by ID in the constructor. On
 * load the role list is filled and CompileStaff copies the tournament's judges into StaffMembers,
 * sorts them by role and draws them into the grid. Add and Edit lock the grid group and unlock the
 * edit group; ButtonConfirmAddEdit_Click or ButtonCancelAddEdit_Click unlock it again and redraw
 * the grid. The tournament itself is not changed here: the result is StaffMembers, read by the
 * caller after the dialog closes with OK.
 */
using CalleDor.Engine;
using CalleDor.Engine.Models;
using CalleDor.Engine.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace CalleDor.Windows
{
    public partial class FormStaff : Form
    {
        /// <summary>
        /// The working list, built on the first CompileStaff call. Grid row i always shows
        /// StaffMembers[i], because both are rebuilt in the same sorted order.
        /// </summary>
        public List<Staff> StaffMembers { get; private set; }

        /// <summary>
        /// Null means the edit group is adding a new member. A value is the StaffMembers index of
        /// the member being edited.
        /// </summary>
        private int? editIndex;

        private Tournament tournament;
        public FormStaff(string tournamentID)
        {
            InitializeComponent();
            // FirstOrDefault gives null when no open tournament has this ID. Every later use of
            // tournament would then throw.
            tournament = PelneLinEngine.OpenTournaments.FirstOrDefault(x => x.EventID == tournamentID);
        }

        private void FormStaff_Load(object sender, EventArgs e)
        {
            comboBoxStaffRole.Items.Clear();
            // The role is later read back as (StaffType)SelectedIndex. So the order of these names
            // must match the enum values: the first entry is value 0, and so on.
            foreach (KeyValuePair<StaffType, string> pair in EnumDictionary.StaffTypeNames)
            {
                comboBoxStaffRole.Items.Add(pair.Value);
            }
            // -1 leaves no role chosen, which ButtonConfirmAddEdit_Click rejects until the user
            // picks one.
            comboBoxStaffRole.SelectedIndex = -1;
            CompileStaff();
        }

        private void ButtonAdd_Click(object sender, EventArgs e)
        {
            groupBoxStaff.Enabled = false;
            groupBoxEdits.Enabled = true;
        }
        private void ButtonEdit_Click(object sender, EventArgs e)
        {
            if (dataGridViewStaff.SelectedRows.Count > 0)
            {
                int index = dataGridViewStaff.SelectedRows[0].Index;
                // This works because CompileStaff keeps the grid rows in the same order as
                // StaffMembers.
                Staff staffMember = StaffMembers[index];

                if (staffMember != null)
                {
                    groupBoxStaff.Enabled = false;
                    groupBoxEdits.Enabled = true;
                    // The search button is locked while editing, so the member's ID and names stay
                    // fixed and only the role can change.
                    buttonSearchNewStaffMemeber.Enabled = false;

                    textBoxStaffID.Text = staffMember.PlayerID;
                    textBoxStaffFirstName.Text = staffMember.PlayerName;
                    textBoxStaffLastName.Text = staffMember.PlayerLastName;
                    comboBoxStaffRole.SelectedIndex = (int)staffMember.StaffType;
                    // The dialog's own Confirm and Cancel are locked as well, and
                    // FormStaff_FormClosing blocks closing, until the edit is confirmed or
                    // cancelled.
                    buttonConfirm.Enabled = false;
                    buttonCancel.Enabled = false;
                    editIndex = index;
                }
            }
        }

        private void DataGridViewStaff_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The event arguments are not used, so passing null is harmless. The selected row
            // decides which member is edited.
            ButtonEdit_Click(this, null);
        }

        private void ButtonDelete_Click(object sender, EventArgs e)
        {
            if (dataGridViewStaff.SelectedRows.Count > 0)
            {
                int index = dataGridViewStaff.SelectedRows[0].Index;

                // A member can't be removed if any player has a penalty whose Judge is this
                // member's PlayerID. For example, two such penalties give a sum of 2 and block the
                // delete.
                if (tournament.Players.Sum(x => x.Penalties.Count(y => y.Judge == StaffMembers[index].PlayerID)) > 0)
                {
                    MessageBox.Show(MyResources.STAFFWITHPENALTY, MyResources.TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (MessageBox.Show(MyResources.RemoveStaff, MyResources.TITLE_INFORMATION, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    StaffMembers.RemoveAt(index);
                    // The redraw clears the selection, so Edit and Delete are disabled again.
                    CompileStaff();
                }
            }
        }

        private void ButtonSearchNewStaffMemeber_Click(object sender, EventArgs e)
        {
            using (FormPlayerInfo formPlayerInfo = new FormPlayerInfo(true, null, false, true, false))
            {
                if (formPlayerInfo.ShowDialog() == DialogResult.OK)
                {
                    // The player is added to PelneLinEngine.GlobalPlayers if missing. This happens
                    // before the duplicate check, so a rejected pick is still registered there.
                    GlobalPlayer newStaffMember = formPlayerInfo.GetSelectedPlayer();

                    if (PelneLinEngine.GlobalPlayers.FirstOrDefault(x => x.PlayerID == newStaffMember.PlayerID) == null)
                    {
                        PelneLinEngine.AddPlayer(newStaffMember);
                    }

                    // PlayerID is the key for staff, so the same person can't be added twice.
                    if (StaffMembers.Any(x => x.PlayerID == newStaffMember.PlayerID))
                    {
                        MessageBox.Show(MyResources.StaffAlreadyPresent, MyResources.TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        textBoxStaffID.Text = "";
                        textBoxStaffFirstName.Text = "";
                        textBoxStaffLastName.Text = "";
                    }
                    else
                    {
                        textBoxStaffID.Text = newStaffMember.PlayerID;
                        textBoxStaffFirstName.Text = newStaffMember.PlayerName;
                        textBoxStaffLastName.Text = newStaffMember.PlayerLastName;
                    }
                }
            }
        }

        private void ButtonConfirmAddEdit_Click(object sender, EventArgs e)
        {
            // Only the ID and role are checked. The names come from the search and may be empty.
            if (string.IsNullOrWhiteSpace(textBoxStaffID.Text) || comboBoxStaffRole.SelectedIndex < 0)
            {
                MessageBox.Show(MyResources.StaffMissingInfo, MyResources.TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // In edit mode a new Staff replaces the old entry. It copies ID, names and username,
            // and only the role changes.
            if (editIndex != null)
            {
                // ToList copies references, so the edit goes to a copy; the Staff object held in
                // tournament.Judges changes only when the caller takes this list after OK.
                Staff member = StaffMembers[editIndex.Value];
                StaffMembers[editIndex.Value] = new Staff()
                {
                    PlayerID = member.PlayerID,
                    PlayerName = member.PlayerName,
                    PlayerLastName = member.PlayerLastName,
                    PlayerUsername = member.PlayerUsername,
                    StaffType = (StaffType)comboBoxStaffRole.SelectedIndex
                };
            }
            else
            {
                // A new member gets no PlayerUsername, because the edit group does not hold one.
                StaffMembers.Add(new Staff()
                {
                    PlayerID = textBoxStaffID.Text,
                    PlayerName = textBoxStaffFirstName.Text,
                    PlayerLastName = textBoxStaffLastName.Text,
                    StaffType = (StaffType)comboBoxStaffRole.SelectedIndex
                });
            }

            // Clearing the fields and setting editIndex back to null returns the form to add mode
            // for the next Add.
            textBoxStaffID.Text = string.Empty;
            textBoxStaffFirstName.Text = string.Empty;
            textBoxStaffLastName.Text = string.Empty;
            comboBoxStaffRole.SelectedIndex = -1;

            editIndex = null;
            groupBoxStaff.Enabled = true;
            groupBoxEdits.Enabled = false;
            buttonSearchNewStaffMemeber.Enabled = true;
            buttonConfirm.Enabled = true;
            buttonCancel.Enabled = true;

            CompileStaff();
        }

        private void ButtonCancelAddEdit_Click(object sender, EventArgs e)
        {
            textBoxStaffID.Text = string.Empty;
            textBoxStaffFirstName.Text = string.Empty;
            textBoxStaffLastName.Text = string.Empty;
            comboBoxStaffRole.SelectedIndex = -1;

            editIndex = null;
            groupBoxStaff.Enabled = true;
            groupBoxEdits.Enabled = false;
            buttonSearchNewStaffMemeber.Enabled = true;
            buttonConfirm.Enabled = true;
            buttonCancel.Enabled = true;
            // Redrawing here also clears any grid selection made before Add or Edit.
            CompileStaff();
        }

        /// <summary>
        /// Edit and Delete need a selected row, so they are enabled only while one exists.
        /// </summary>
        private void DataGridViewStaff_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGridViewStaff.SelectedRows.Count > 0)
            {
                buttonEdit.Enabled = true;
                buttonDelete.Enabled = true;
            }
            else
            {
                buttonEdit.Enabled = false;
                buttonDelete.Enabled = false;
            }
        }

        private void FormStaff_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While the edit group is open (grid locked, edits unlocked), the dialog refuses to
            // close. The user must confirm or cancel the edit first.
            if (!groupBoxStaff.Enabled && groupBoxEdits.Enabled)
                e.Cancel = true;
        }

        private void CompileStaff()
        {
            // Load or Initialize the Staff-list and sort it
            if (StaffMembers == null)
            {
                // ToList makes a new list, so adding or removing entries here leaves
                // tournament.Judges as it is.
                StaffMembers = tournament.Judges.ToList();
            }

            if (StaffMembers == null)
            {
                StaffMembers = new List<Staff>();
            }

            // OrderBy is stable, so members with the same role keep their relative order.
            StaffMembers = StaffMembers.OrderBy(x => x.StaffType).ToList();

            // Remove the evenhandler when the content will change
            dataGridViewStaff.SelectionChanged -= DataGridViewStaff_SelectionChanged;

            // Fill the staff list
            dataGridViewStaff.Rows.Clear();

            // Add new Empty Row, whise the dataGridViewStaff.Row count to dynamically create new rows
            dataGridViewStaff.AllowUserToAddRows = true;

            foreach (Staff staff in StaffMembers.OrderBy(x => x.StaffType))
            {
                // With AllowUserToAddRows on, Rows[0] is the grid's empty new-row. It is cloned to
                // get a row with the right column layout, then filled.
                DataGridViewRow row = (DataGridViewRow)dataGridViewStaff.Rows[0].Clone();
                row.Cells[0].Value = staff.PlayerID;
                row.Cells[1].Value = staff.PlayerName;
                row.Cells[2].Value = staff.PlayerLastName;
                row.Cells[3].Value = EnumDictionary.StaffTypeNames[staff.StaffType];
                dataGridViewStaff.Rows.Add(row);
            }

            // Remove the empty new row
            dataGridViewStaff.AllowUserToAddRows = false;

            // Clear the selection
            dataGridViewStaff.ClearSelection();
            // Setting CurrentCell to null stops the grid from selecting the first row on its own.
            // The handler is attached again only after this, so the rebuild fires no selection
            // events.
            dataGridViewStaff.CurrentCell = null;
            dataGridViewStaff.SelectionChanged += DataGridViewStaff_SelectionChanged;

            // Update selection-depended buttons
            if (dataGridViewStaff.SelectedRows.Count > 0)
            {
                // After ClearSelection this count is 0, so Edit and Delete always end up disabled
                // after a redraw.
                buttonEdit.Enabled = true;
                buttonDelete.Enabled = true;
            }
            else
            {
                buttonEdit.Enabled = false;
                buttonDelete.Enabled = false;
            }
        }
    }
}
