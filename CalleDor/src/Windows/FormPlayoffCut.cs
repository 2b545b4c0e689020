/*
 * Lets the user choose how to cut players for a playoff: a top count from a fixed list, a minimum
 * points value, or a number of players. Each radio handler enables only its own input and clears
 * the rest, so only the active mode holds a value. OK checks that value and asks for confirmation
 * before closing with DialogResult.OK. The Start flags and Value properties then report the mode
 * and its number.
 */
using CalleDor.Engine;
using CalleDor.Engine.Resources;
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace CalleDor.Windows
{
    public class FormPlayoffCut : Form
    {
        private IContainer components;
        private Button buttonOk;
        private Button buttonCancel;
        private RadioButton radioButtonTop;
        private RadioButton radioButtonMinPoints;
        private RadioButton radioButtonXPlayers;
        private ComboBox comboBoxTop;
        private TextBox textBoxMinPoints;
        private TextBox textBoxXPlayers;

        public FormPlayoffCut()
        {
            Logger.Write(LogType.Message, "Playoff", "Initializing playoff window");
            InitializeComponent();
            // The Top radio is checked during setup before its handler is attached, so that
            // handler does not run at startup. This line gives the default mode its first list
            // entry.
            comboBoxTop.SelectedIndex = 0;
        }

        #region Properties

        // Start cut using number of brackets
        public bool StartBrackets => radioButtonTop.Checked;
        /// <summary>
        /// Read this only in Top mode. The other modes set the selection to -1, SelectedItem is
        /// then null, and int.Parse throws.
        /// </summary>
        public int BracketsValue => int.Parse(comboBoxTop.SelectedItem as string);

        // Start cut using minimum needed points
        public bool StartWithMinPoints => radioButtonMinPoints.Checked;
        /// <summary>
        /// The text box holds only digits but has no length limit; OK is refused for an entry
        /// beyond int, so after OK int.Parse succeeds. The same applies to HowManyPlayersValue.
        /// </summary>
        public int MinPointsValue => int.Parse(textBoxMinPoints.Text);

        // Start cut using expected number of players
        public bool StartWithXPlayers => radioButtonXPlayers.Checked;
        public int HowManyPlayersValue => int.Parse(textBoxXPlayers.Text);

        #endregion

        #region Events

        private void ButtonOk_Click(object sender, EventArgs e)
        {
            // OK needs a value only for the active mode. Text boxes must hold a number that fits
            // an int, as the value properties parse it.
            if ((radioButtonTop.Checked && comboBoxTop.SelectedIndex != -1)
                || (radioButtonMinPoints.Checked && int.TryParse(textBoxMinPoints.Text, out _))
                || (radioButtonXPlayers.Checked && int.TryParse(textBoxXPlayers.Text, out _)))
            {
                // Answering No leaves the dialog open with its inputs unchanged.
                if (MessageBox.Show(MyResources.StartCut, MyResources.TITLE_INFORMATION,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            else
            {
                // Reached when the active box is empty or holds digits beyond int range, such as
                // 3000000000.
                MessageBox.Show(MyResources.CutNotEnoughData, MyResources.TITLE_ERROR,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void RadioButtonTop_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonTop.Checked)
            {
                // Unchecking a checked radio raises its CheckedChanged, but each handler acts only
                // when its own radio is checked, so the calls do not recurse.
                radioButtonMinPoints.Checked = false;
                radioButtonXPlayers.Checked = false;
                // The other modes leave the selection at -1, so coming back to this mode restores
                // the first entry.
                if (comboBoxTop.SelectedIndex == -1)
                {
                    comboBoxTop.SelectedIndex = 0;
                }
                textBoxMinPoints.Text = string.Empty;
                textBoxXPlayers.Text = string.Empty;
                comboBoxTop.Enabled = true;
                textBoxMinPoints.Enabled = false;
                textBoxXPlayers.Enabled = false;
            }
        }

        private void RadioButtonMinPoints_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonMinPoints.Checked)
            {
                radioButtonTop.Checked = false;
                radioButtonXPlayers.Checked = false;
                // With the list selection dropped and both boxes empty, OK fails until this mode's
                // box gets a number.
                comboBoxTop.SelectedIndex = -1;
                textBoxMinPoints.Text = string.Empty;
                textBoxXPlayers.Text = string.Empty;
                comboBoxTop.Enabled = false;
                textBoxMinPoints.Enabled = true;
                textBoxXPlayers.Enabled = false;
            }
        }

        private void RadioButtonXPlayers_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonXPlayers.Checked)
            {
                radioButtonTop.Checked = false;
                radioButtonMinPoints.Checked = false;
                comboBoxTop.SelectedIndex = -1;
                textBoxMinPoints.Text = string.Empty;
                textBoxXPlayers.Text = string.Empty;
                comboBoxTop.Enabled = false;
                textBoxMinPoints.Enabled = false;
                textBoxXPlayers.Enabled = true;
            }
        }

        /// <summary>
        /// Strips every non-digit, so no sign can be typed and the values are zero or more; for
        /// example, pasting "12a-3" leaves "123". Assigning Text raises TextChanged again, but the
        /// second pass finds only digits and changes nothing, which ends the loop.
        /// </summary>
        private void TextBoxNumberOnly_TextChanged(object sender, EventArgs e)
        {
            string text = ((TextBox)sender).Text,
                   digits = Regex.Replace(text, "[^0-9]", "");
            if (digits != text) ((TextBox)sender).Text = digits;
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormPlayoffCut));
            buttonOk = new Button();
            buttonCancel = new Button();
            radioButtonTop = new RadioButton();
            radioButtonMinPoints = new RadioButton();
            radioButtonXPlayers = new RadioButton();
            comboBoxTop = new ComboBox();
            textBoxMinPoints = new TextBox();
            textBoxXPlayers = new TextBox();
            SuspendLayout();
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
            // radioButtonTop
            resources.ApplyResources(radioButtonTop, "radioButtonTop");
            radioButtonTop.Checked = true;
            radioButtonTop.Name = "radioButtonTop";
            radioButtonTop.TabStop = true;
            radioButtonTop.UseVisualStyleBackColor = true;
            radioButtonTop.CheckedChanged += RadioButtonTop_CheckedChanged;
            // radioButtonMinPoints
            resources.ApplyResources(radioButtonMinPoints, "radioButtonMinPoints");
            radioButtonMinPoints.Name = "radioButtonMinPoints";
            radioButtonMinPoints.UseVisualStyleBackColor = true;
            radioButtonMinPoints.CheckedChanged += RadioButtonMinPoints_CheckedChanged;
            // radioButtonXPlayers
            resources.ApplyResources(radioButtonXPlayers, "radioButtonXPlayers");
            radioButtonXPlayers.Name = "radioButtonXPlayers";
            radioButtonXPlayers.UseVisualStyleBackColor = true;
            radioButtonXPlayers.CheckedChanged += RadioButtonXPlayers_CheckedChanged;
            // comboBoxTop
            comboBoxTop.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxTop.FormattingEnabled = true;
            comboBoxTop.Items.AddRange(new object[]
            {
                resources.GetString("comboBoxTop.Items"),
                resources.GetString("comboBoxTop.Items1"),
                resources.GetString("comboBoxTop.Items2"),
                resources.GetString("comboBoxTop.Items3"),
                resources.GetString("comboBoxTop.Items4"),
                resources.GetString("comboBoxTop.Items5"),
                resources.GetString("comboBoxTop.Items6")
            });
            resources.ApplyResources(comboBoxTop, "comboBoxTop");
            comboBoxTop.Name = "comboBoxTop";
            // textBoxMinPoints
            resources.ApplyResources(textBoxMinPoints, "textBoxMinPoints");
            textBoxMinPoints.Name = "textBoxMinPoints";
            textBoxMinPoints.TextChanged += TextBoxNumberOnly_TextChanged;
            // textBoxXPlayers
            resources.ApplyResources(textBoxXPlayers, "textBoxXPlayers");
            textBoxXPlayers.Name = "textBoxXPlayers";
            textBoxXPlayers.TextChanged += TextBoxNumberOnly_TextChanged;
            // FormPlayoffCut
            AcceptButton = buttonOk;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = buttonCancel;
            ControlBox = false;
            Controls.Add(textBoxXPlayers);
            Controls.Add(textBoxMinPoints);
            Controls.Add(comboBoxTop);
            Controls.Add(radioButtonXPlayers);
            Controls.Add(radioButtonMinPoints);
            Controls.Add(radioButtonTop);
            Controls.Add(buttonCancel);
            Controls.Add(buttonOk);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormPlayoffCut";
            ShowIcon = false;
            ShowInTaskbar = false;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
