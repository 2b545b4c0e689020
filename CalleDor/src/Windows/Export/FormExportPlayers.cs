using CalleDor.Windows.Print;
using System;
using System.Windows.Forms;

namespace CalleDor.Windows.Export
{
    /// <summary>
    /// Exports the players list to a .pdf, .xlsx or .xml file.
    /// </summary>
    public class FormExportPlayers : FormReport
    {
        public FormExportPlayers(string tournamentId) : base(tournamentId, "Export players")
        {
            ComboBox comboBoxOrder = AddCombo("Order:", Enum.GetNames(typeof(PlayersReportOrder)));
            CheckBox checkBoxActivePlayers = AddCheck("Only active players", true);
            AddButton("Export", () => Export(path => tournament.ExportPlayersReport(checkBoxActivePlayers.Checked, (PlayersReportOrder)comboBoxOrder.SelectedIndex, path)));
        }
    }
}
