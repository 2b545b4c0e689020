/*
 * Asks the user to pick exactly howMany of the given players for a playoff cut among players of
 * the same rank. OK is enabled only while the checked count equals that number. After a
 * confirmation the dialog closes with OK, and GetSelectedPlayersIndex returns the checked
 * positions. Any other close first asks whether to abort.
 */
using CalleDor.Engine;
using CalleDor.Engine.Resources;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace CalleDor.Windows
{
    public class FormPlayoffCutSameRank : Form
    {
        private int selectNumber;
        private bool forceClosing;

        private IContainer components;
        private Label labelInfo;
        private Button buttonOk;
        private Button buttonCancel;
        private CheckedListBox checkedListBox;

        public FormPlayoffCutSameRank(string[] players, int howMany)
        {
            Logger.Write(LogType.Message, "Playoff", "Initializing playoff with same rank window");
            InitializeComponent();
            selectNumber = howMany;
            checkedListBox.Items.AddRange(players);
            // The label's resource text serves as a format string, filled with the player count
            // and howMany.
            labelInfo.Text = string.Format(labelInfo.Text, players.Count(), howMany);
        }

        #region Properties

        public int[] GetSelectedPlayersIndex
        {
            get
            {
                // Indexes follow list order, which is the order of the players array. The array
                // length equals the checked count.
                int[] selected = new int[checkedListBox.CheckedItems.Count];
                int index = 0;
                for (int i = 0; i < checkedListBox.Items.Count; i++)
                {
                    if (checkedListBox.GetItemChecked(i))
                    {
                        selected[index] = i;
                        index++;
                    }
                }
                return selected;
            }
        }

        #endregion

        #region Events

        private void CheckedListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the state changes, so CheckedItems.Count still holds the old
            // count and the pending change is added to it. With howMany 2 and one item checked,
            // checking another gives 1 + 1 = 2 and enables OK, while checking a third gives 3 and
            // disables it.
            if (checkedListBox.CheckedItems.Count + (e.NewValue == CheckState.Unchecked ? -1 : 1) == selectNumber)
            {
                buttonOk.Enabled = true;
            }
            else
            {
                buttonOk.Enabled = false;
            }
        }

        private void ButtonOk_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(MyResources.CutSameRankConfirm, MyResources.TITLE_INFORMATION,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
            {
                // Marks the close as confirmed so FormClosing does not also ask about aborting.
                forceClosing = true;
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FormPlayoffCutSameRank_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel, Esc and any other Close reach this check. Answering No sets e.Cancel and
            // keeps the dialog open.
            if (!forceClosing && MessageBox.Show(MyResources.CutAbortWhenSelectingSameRank, MyResources.TITLE_INFORMATION,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Information) != DialogResult.Yes)
            {
                e.Cancel = true;
            }
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormPlayoffCutSameRank));
            labelInfo = new Label();
            buttonOk = new Button();
            buttonCancel = new Button();
            checkedListBox = new CheckedListBox();
            SuspendLayout();
            // labelInfo
            resources.ApplyResources(labelInfo, "labelInfo");
            labelInfo.Name = "labelInfo";
            // buttonOk
            resources.ApplyResources(buttonOk, "buttonOk");
            buttonOk.Name = "buttonOk";
            buttonOk.UseVisualStyleBackColor = true;
            buttonOk.Click += ButtonOk_Click;
            // buttonCancel
            buttonCancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(buttonCancel, "buttonCancel");
            buttonCancel.Name = "buttonCancel";
            buttonCancel.UseVisualStyleBackColor = true;
            buttonCancel.Click += ButtonCancel_Click;
            // checkedListBox
            checkedListBox.FormattingEnabled = true;
            resources.ApplyResources(checkedListBox, "checkedListBox");
            checkedListBox.Name = "checkedListBox";
            checkedListBox.ItemCheck += CheckedListBox_ItemCheck;
            // FormPlayoffCutSameRank
            AcceptButton = buttonOk;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = buttonCancel;
            ControlBox = false;
            Controls.Add(checkedListBox);
            Controls.Add(buttonCancel);
            Controls.Add(buttonOk);
            Controls.Add(labelInfo);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmPlayoffCutSameRank";
            ShowIcon = false;
            ShowInTaskbar = false;
            FormClosing += FormPlayoffCutSameRank_FormClosing;
            ResumeLayout(false);
        }

        #endregion
    }
}
