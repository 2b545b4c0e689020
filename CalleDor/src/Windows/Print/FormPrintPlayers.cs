using System;
using System.Windows.Forms;

namespace CalleDor.Windows.Print
{
    /// <summary>
    /// Prints the players list with the choices of FormPrintAll's players part.
    /// </summary>
    public class FormPrintPlayers : FormReport
    {
        public FormPrintPlayers(string tournamentId) : base(tournamentId, "Print players")
        {
            // The items are the PlayersReportOrder names, so the index is the order.
            ComboBox comboBoxOrder = AddCombo("Order:", Enum.GetNames(typeof(PlayersReportOrder)));
            CheckBox checkBoxActivePlayers = AddCheck("Only active players", true);
            AddButton("Print", () => Print(printerSettings => tournament.PrintPlayersReport((PlayersReportOrder)comboBoxOrder.SelectedIndex, checkBoxActivePlayers.Checked, printerSettings)));
        }
    }
}
