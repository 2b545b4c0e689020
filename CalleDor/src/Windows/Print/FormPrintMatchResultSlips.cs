using System.Windows.Forms;

namespace CalleDor.Windows.Print
{
    /// <summary>
    /// Prints the result slips of one round with the choices of FormPrintAll's slips part.
    /// </summary>
    public class FormPrintMatchResultSlips : FormReport
    {
        public FormPrintMatchResultSlips(string tournamentId) : base(tournamentId, "Print match result slips")
        {
            ComboBox comboBoxRound = AddRoundCombo(tournament.Rounds);
            CheckBox checkBoxDoubleLoss = AddCheck("Double loss box", true);
            CheckBox checkBoxJudge = AddCheck("Judge signature", true);
            CheckBox checkBoxCutter = AddCheck("Cutting lines", true);
            TextBox textBoxTables = AddText("Tables (e.g. 1-5,8; empty for all):");
            AddButton("Print", () => Print(printerSettings => tournament.PrintResultSlipsReport((int)comboBoxRound.SelectedItem, checkBoxDoubleLoss.Checked, checkBoxJudge.Checked, checkBoxCutter.Checked, textBoxTables.Text, printerSettings)));
        }
    }
}
