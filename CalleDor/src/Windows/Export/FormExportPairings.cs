using CalleDor.Windows.Print;
using System;
using System.Windows.Forms;

namespace CalleDor.Windows.Export
{
    /// <summary>
    /// Exports the pairings of one round to a .pdf, .xlsx or .xml file.
    /// </summary>
    public class FormExportPairings : FormReport
    {
        public FormExportPairings(string tournamentId) : base(tournamentId, "Export pairings")
        {
            ComboBox comboBoxRound = AddRoundCombo(tournament.Rounds);
            ComboBox comboBoxOrder = AddCombo("Order:", Enum.GetNames(typeof(PairingsReportOrder)));
            AddButton("Export", () => Export(path => tournament.ExportPairingsReport((int)comboBoxRound.SelectedItem, (PairingsReportOrder)comboBoxOrder.SelectedIndex, path)));
        }
    }
}
