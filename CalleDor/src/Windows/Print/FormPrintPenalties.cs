/*
 * Lists only entrants with at least one penalty, lets the user print everyone's penalties or one
 * entrant's, and hands the choice to the engine's penalties report through FormReport's Print.
 */
using CalleDor.Engine.Models;
using System.Linq;
using System.Windows.Forms;

namespace CalleDor.Windows.Print
{
    /// <summary>
    /// Prints the penalties of everyone or of one entrant, as FormPrintAll's penalties part.
    /// </summary>
    public class FormPrintPenalties : FormReport
    {
        public FormPrintPenalties(string tournamentId) : base(tournamentId, "Print penalties")
        {
            // Entrants with penalties, sorted as in FormPrintAll.
            EnrollmentInfo[] entrants = tournament.PlayerMethod == PlayerMethod.Individual
                ? tournament.Players.Where(x => x.Penalties.Count > 0).OrderBy(x => ((Player)x).PlayerLastName).ThenBy(x => ((Player)x).PlayerName).ThenBy(x => x.ID).ToArray()
                : tournament.Players.Where(x => x.Penalties.Count > 0).OrderBy(x => ((Team)x).TeamName).ThenBy(x => x.ID).ToArray();

            // Both radio buttons sit in the same panel, so they exclude each other, and
            // radioButtonAll.Checked alone tells which one is chosen.
            RadioButton radioButtonAll = Add(new RadioButton { Text = "All players", Checked = true, AutoSize = true });
            _ = Add(new RadioButton { Text = "Selected player", AutoSize = true });
            // Items follow the order of entrants, so SelectedIndex indexes entrants directly; the
            // ID suffix keeps equal names apart. With no entrants the list is empty and the Print
            // button starts disabled.
            ComboBox comboBoxPlayer = AddCombo("Player:", entrants.Select(x => (object)((x is Player player ? player.GetName(NameOrderOptions.LastName_First) : ((Team)x).TeamName) + $" ({x.ID})")).ToArray());
            comboBoxPlayer.Enabled = false;
            // The player list is usable only while "Selected player" is checked.
            radioButtonAll.CheckedChanged += (sender, e) => comboBoxPlayer.Enabled = !radioButtonAll.Checked;
            // A null ID prints the penalties of everyone.
            AddButton("Print", () => Print(printerSettings => tournament.PrintPenaltiesReport(radioButtonAll.Checked ? null : entrants[comboBoxPlayer.SelectedIndex].ID, printerSettings)));
        }
    }
}
