using CalleDor.Engine;
using CalleDor.Engine.Models;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace CalleDor.Windows.Print
{
    /// <summary>
    /// Base of the single report windows: the report's choices from top to bottom, then one button
    /// that opens the print dialog or the save dialog and runs the engine's report call.
    /// </summary>
    public class FormReport : Form
    {
        protected readonly Tournament tournament;
        private readonly FlowLayoutPanel panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoSize = true, Padding = new Padding(10) };

        protected FormReport(string tournamentId, string title)
        {
            // As in FormPrintAll, callers must pass the ID of an open event.
            tournament = PelneLinEngine.OpenTournaments.FirstOrDefault(x => x.EventID == tournamentId);
            Text = title;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(panel);
        }

        protected T Add<T>(T control) where T : Control
        {
            panel.Controls.Add(control);
            return control;
        }

        /// <summary>
        /// A drop-down list under its label; the first item is selected.
        /// </summary>
        protected ComboBox AddCombo(string label, params object[] items)
        {
            _ = Add(new Label { Text = label, AutoSize = true });
            ComboBox comboBox = Add(new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 260 });
            comboBox.Items.AddRange(items);
            if (comboBox.Items.Count > 0)
            {
                comboBox.SelectedIndex = 0;
            }
            return comboBox;
        }

        /// <summary>
        /// Rounds are listed newest first as in FormPrintAll, so the latest round is selected.
        /// </summary>
        protected ComboBox AddRoundCombo(IEnumerable<Round> rounds)
        {
            return AddCombo("Round:", rounds.Select(x => x.RoundNo).OrderByDescending(x => x).Cast<object>().ToArray());
        }

        protected CheckBox AddCheck(string text, bool isChecked)
        {
            return Add(new CheckBox { Text = text, Checked = isChecked, AutoSize = true });
        }

        protected TextBox AddText(string label)
        {
            _ = Add(new Label { Text = label, AutoSize = true });
            return Add(new TextBox { Width = 260 });
        }

        /// <summary>
        /// The last control. As in FormPrintAll, a report with nothing to choose from (no rounds,
        /// no penalties) can't be run, so the button starts disabled when a list is empty.
        /// </summary>
        protected void AddButton(string text, Action run)
        {
            Button button = Add(new Button { Text = text, AutoSize = true, Enabled = panel.Controls.OfType<ComboBox>().All(x => x.Items.Count > 0) });
            button.Click += (sender, e) => run();
            AcceptButton = button;
        }

        /// <summary>
        /// As in FormPrintAll, the window closes after printing; cancelling the dialog keeps it open.
        /// </summary>
        protected void Print(Func<PrinterSettings, bool> print)
        {
            using (PrintDialog printDialog = new PrintDialog { AllowPrintToFile = false, UseEXDialog = true })
            {
                if (printDialog.ShowDialog() == DialogResult.OK)
                {
                    _ = print(printDialog.PrinterSettings);
                    Close();
                }
            }
        }

        /// <summary>
        /// The engine picks the format from the file's extension and refuses any other extension
        /// with its own message.
        /// </summary>
        protected void Export(Func<string, bool> export)
        {
            using (SaveFileDialog saveFileDialog = new SaveFileDialog { Filter = "PDF, Excel or XML (*.pdf;*.xlsx;*.xml)|*.pdf;*.xlsx;*.xml" })
            {
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    _ = export(saveFileDialog.FileName);
                    Close();
                }
            }
        }
    }
}
