using System.Windows.Forms;

namespace CalleDor.Windows.Print
{
    /// <summary>
    /// Prints the pairings of one round in the order the caller chose (by players or by table).
    /// </summary>
    public class FormPrintPairings : FormReport
    {
        public FormPrintPairings(string tournamentId, PairingsReportOrder order) : base(tournamentId, "Print pairings")
        {
            ComboBox comboBoxRound = AddRoundCombo(tournament.Rounds);
            TextBox textBoxMessage = AddText("Message:");
            AddButton("Print", () => Print(printerSettings => tournament.PrintPairingsReport((int)comboBoxRound.SelectedItem, order, textBoxMessage.Text, printerSettings)));
        }
    }
}
