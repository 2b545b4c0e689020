using CalleDor.Engine;
using CalleDor.Engine.Models;
using System.Linq;
using System.Windows.Forms;

namespace CalleDor.Windows
{
    /// <summary>
    /// Shows the playoff rounds, from PlayoffRound on, table by table with the players and the
    /// results. The third-place table of the final round is marked.
    /// </summary>
    public class FormBrackets : Form
    {
        private DataGridView dataGridViewBrackets;

        public FormBrackets(string tournamentId)
        {
            Tournament t = PelneLinEngine.OpenTournaments.FirstOrDefault(x => x.EventID == tournamentId);
            Text = "Brackets - " + t.TournamentName;
            Width = 800;
            Height = 500;
            StartPosition = FormStartPosition.CenterParent;
            ShowIcon = false;
            ShowInTaskbar = false;
            dataGridViewBrackets = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect
            };
            dataGridViewBrackets.Columns.Add("round", "Round");
            dataGridViewBrackets.Columns.Add("table", "Table");
            dataGridViewBrackets.Columns.Add("player1", "Player 1");
            dataGridViewBrackets.Columns.Add("player2", "Player 2");
            dataGridViewBrackets.Columns.Add("result", "Result");
            Controls.Add(dataGridViewBrackets);

            foreach (Round round in t.Rounds.Where(x => x.RoundNo >= t.PlayoffRound).OrderBy(x => x.RoundNo))
            {
                foreach (Pairing pairing in round.Pairings.OrderBy(x => x.TableNumber))
                {
                    bool thirdPlace = round.RoundNo == t.GetMaxRound() && pairing.TableNumber == t.ThirdPlacePlayoffTable;
                    dataGridViewBrackets.Rows.Add(thirdPlace ? round.RoundNo + " (3rd place)" : round.RoundNo.ToString(), pairing.TableNumber,
                        GetName(t, pairing.P1), pairing.P2 == "0" ? "***BYE***" : GetName(t, pairing.P2), EnumDictionary.PairingResultNames[pairing.Result]);
                }
            }
        }

        private static string GetName(Tournament t, string id)
        {
            EnrollmentInfo entrant = t.Players.FirstOrDefault(x => x.ID == id);
            return entrant is Team team ? team.TeamName : ((Player)entrant).GetName(NameOrderOptions.FirstName_First);
        }
    }
}
