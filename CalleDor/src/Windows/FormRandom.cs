/*
 * Reads two optional bounds from number fields that are switched on by their check boxes, and
 * draws a random integer from Rng.GetRandomInt when Generate is clicked. FormRandom_Load widens
 * both fields to the full int range before the user can type a bound. If both bounds are enabled
 * and reversed, the click swaps them and warns instead of drawing, so the user has to press
 * Generate again.
 */
using CalleDor.Engine;
using CalleDor.Engine.Extensions;
using CalleDor.Engine.Resources;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CalleDor.Windows
{
    /// <summary>
    /// Draws a random integer, optionally bounded below, above or both. Each result is shown and
    /// logged.
    /// </summary>
    public class FormRandom : Form
    {
        private IContainer components;
        private PictureBox pictureBoxRandom;
        private GroupBox groupBoxSettings;
        private CheckBox checkBoxMaximum;
        private CheckBox checkBoxMinimum;
        private NumericUpDown numericUpDownMaximum;
        private NumericUpDown numericUpDownMinimum;
        private Button buttonGenerate;

        public FormRandom()
        {
            InitializeComponent();
        }

        private void ButtonGenerate_Click(object sender, EventArgs e)
        {
            // Bounds are compared only when both are enabled. A disabled bound is ignored.
            if (checkBoxMaximum.Checked && checkBoxMinimum.Checked && numericUpDownMinimum.Value > numericUpDownMaximum.Value)
            {
                (numericUpDownMinimum.Value, numericUpDownMaximum.Value) = (numericUpDownMaximum.Value, numericUpDownMinimum.Value);
                // For example, a minimum of 10 and a maximum of 3 become 3 and 10. No number is
                // drawn or logged on this click.
                MessageBox.Show(MyResources.RNG_MinMaxSwapped,
                    MyResources.TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // An unchecked bound falls back to the matching extreme of int.
            int newRandom = Rng.GetRandomInt(
                checkBoxMinimum.Checked ? (int)numericUpDownMinimum.Value : int.MinValue,
                checkBoxMaximum.Checked ? (int)numericUpDownMaximum.Value : int.MaxValue);

            // The drawn value is formatted into the RNG_Generated resource text.
            MessageBox.Show(string.Format(MyResources.RNG_Generated, newRandom),
                    MyResources.TITLE_INFORMATION, MessageBoxButtons.OK, MessageBoxIcon.Information);

            // Logging comes after the dialog closes, so the number is written once the user has
            // dismissed the result.
            Logger.Write(LogType.Message, "RNG", "Random number generated: " + newRandom);
        }

        private void FormRandom_Load(object sender, EventArgs e)
        {
            // NumericUpDown defaults to a 0 to 100 range. Widening it to the int range allows
            // negative and large bounds and keeps the (int) casts in range.
            numericUpDownMinimum.Minimum = int.MinValue;
            numericUpDownMaximum.Minimum = int.MinValue;
            numericUpDownMinimum.Maximum = int.MaxValue;
            numericUpDownMaximum.Maximum = int.MaxValue;
        }

        private void CheckBoxMinimum_CheckedChanged(object sender, EventArgs e)
        {
            // Disabling a field keeps its value. ButtonGenerate_Click ignores that value while the
            // box is unchecked, and uses it again when the box is re-checked.
            numericUpDownMinimum.Enabled = checkBoxMinimum.Checked;
        }

        private void CheckBoxMaximum_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDownMaximum.Enabled = checkBoxMaximum.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Load handler is wired here, which is how the range widening runs before the form is
        /// first shown.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormRandom));
            pictureBoxRandom = new PictureBox();
            groupBoxSettings = new GroupBox();
            checkBoxMaximum = new CheckBox();
            checkBoxMinimum = new CheckBox();
            numericUpDownMaximum = new NumericUpDown();
            numericUpDownMinimum = new NumericUpDown();
            buttonGenerate = new Button();
            ((ISupportInitialize)pictureBoxRandom).BeginInit();
            groupBoxSettings.SuspendLayout();
            ((ISupportInitialize)numericUpDownMaximum).BeginInit();
            ((ISupportInitialize)numericUpDownMinimum).BeginInit();
            SuspendLayout();
            // pictureBoxRandom
            resources.ApplyResources(pictureBoxRandom, "pictureBoxRandom");
            pictureBoxRandom.Image = Resources.ForkArrow_64x;
            pictureBoxRandom.Name = "pictureBoxRandom";
            pictureBoxRandom.TabStop = false;
            // groupBoxSettings
            resources.ApplyResources(groupBoxSettings, "groupBoxSettings");
            groupBoxSettings.Controls.Add(checkBoxMaximum);
            groupBoxSettings.Controls.Add(checkBoxMinimum);
            groupBoxSettings.Controls.Add(numericUpDownMaximum);
            groupBoxSettings.Controls.Add(numericUpDownMinimum);
            groupBoxSettings.Controls.Add(pictureBoxRandom);
            groupBoxSettings.Name = "groupBoxSettings";
            groupBoxSettings.TabStop = false;
            // checkBoxMaximum
            resources.ApplyResources(checkBoxMaximum, "checkBoxMaximum");
            checkBoxMaximum.Name = "checkBoxMaximum";
            checkBoxMaximum.UseVisualStyleBackColor = true;
            checkBoxMaximum.CheckedChanged += CheckBoxMaximum_CheckedChanged;
            // checkBoxMinimum
            resources.ApplyResources(checkBoxMinimum, "checkBoxMinimum");
            checkBoxMinimum.Name = "checkBoxMinimum";
            checkBoxMinimum.UseVisualStyleBackColor = true;
            checkBoxMinimum.CheckedChanged += CheckBoxMinimum_CheckedChanged;
            // numericUpDownMaximum
            resources.ApplyResources(numericUpDownMaximum, "numericUpDownMaximum");
            numericUpDownMaximum.Name = "numericUpDownMaximum";
            // numericUpDownMinimum
            resources.ApplyResources(numericUpDownMinimum, "numericUpDownMinimum");
            numericUpDownMinimum.Name = "numericUpDownMinimum";
            // buttonGenerate
            resources.ApplyResources(buttonGenerate, "buttonGenerate");
            buttonGenerate.Name = "buttonGenerate";
            buttonGenerate.UseVisualStyleBackColor = true;
            buttonGenerate.Click += ButtonGenerate_Click;
            // FormRandom
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(buttonGenerate);
            Controls.Add(groupBoxSettings);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmRNG";
            ShowInTaskbar = false;
            Load += FormRandom_Load;
            ((ISupportInitialize)pictureBoxRandom).EndInit();
            groupBoxSettings.ResumeLayout(false);
            groupBoxSettings.PerformLayout();
            ((ISupportInitialize)numericUpDownMaximum).EndInit();
            ((ISupportInitialize)numericUpDownMinimum).EndInit();
            ResumeLayout(false);
        }
    }
}
