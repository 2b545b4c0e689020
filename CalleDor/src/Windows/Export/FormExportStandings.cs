using CalleDor.Windows.Print;
using System.Linq;
using System.Windows.Forms;

namespace CalleDor.Windows.Export
{
    /// <summary>
    /// Exports the standings of a round that has tiebreak data to a .pdf, .xlsx or .xml file.
    /// </summary>
    public class FormExportStandings : FormReport
    {
        public FormExportStandings(string tournamentId) : base(tournamentId, "Export standings")
        {
            ComboBox comboBoxRound = AddRoundCombo(tournament.Rounds.Where(x => x.Tiebreak.Count > 0));
            CheckBox checkBoxIncludeDropped = AddCheck("Include dropped players", true);
            AddButton("Export", () => Export(path => tournament.ExportStandingsReport((int)comboBoxRound.SelectedItem, checkBoxIncludeDropped.Checked, path)));
        }
    }
}
