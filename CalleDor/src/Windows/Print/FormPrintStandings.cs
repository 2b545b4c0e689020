using System.Linq;
using System.Windows.Forms;

namespace CalleDor.Windows.Print
{
    /// <summary>
    /// Prints the standings of a round that has tiebreak data, as FormPrintAll's standings part.
    /// </summary>
    public class FormPrintStandings : FormReport
    {
        public FormPrintStandings(string tournamentId) : base(tournamentId, "Print standings")
        {
            ComboBox comboBoxRound = AddRoundCombo(tournament.Rounds.Where(x => x.Tiebreak.Count > 0));
            CheckBox checkBoxIncludeDropped = AddCheck("Include dropped players", true);
            AddButton("Print", () => Print(printerSettings => tournament.PrintStandingsReport((int)comboBoxRound.SelectedItem, checkBoxIncludeDropped.Checked, printerSettings)));
        }
    }
}
