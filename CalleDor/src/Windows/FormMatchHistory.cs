using CalleDor.Engine;
using CalleDor.Engine.Models;
using CalleDor.Engine.Resources;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalleDor.Windows
{
    /// <summary>
    /// Lists round by round the table, the opponent and the result of one enrolled player or team.
    /// With no player given, the list stays empty until one is picked.
    /// </summary>
    public class FormMatchHistory : Form
    {
        private readonly Tournament tournament;
        private readonly List<EnrollmentInfo> players;
        private readonly ComboBox comboBoxPlayers;
        private readonly DataGridView dataGridViewHistory;

        public FormMatchHistory(string tournamentId, string playerId)
        {
            tournament = PelneLinEngine.OpenTournaments.FirstOrDefault(x => x.EventID == tournamentId);
            // Same order and item text as the player lists of the seats and penalties windows.
            players = tournament.Players.OrderBy(x => GetName(x.ID)).ThenBy(x => x.ID).ToList();

            comboBoxPlayers = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
            comboBoxPlayers.Items.AddRange(players.Select(x => GetName(x.ID) + " (" + x.ID + ")").ToArray());
            comboBoxPlayers.SelectedIndexChanged += (sender, e) => CompileHistory();
            dataGridViewHistory = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            dataGridViewHistory.Columns.Add("round", "Round");
            dataGridViewHistory.Columns.Add("table", "Table");
            dataGridViewHistory.Columns.Add("opponent", "Opponent");
            dataGridViewHistory.Columns.Add("result", "Result");
            dataGridViewHistory.Columns[0].FillWeight = dataGridViewHistory.Columns[1].FillWeight = 25;

            Text = "Match history";
            ClientSize = new Size(640, 400);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            KeyPreview = true;
            KeyDown += (sender, e) => { if (e.KeyCode == Keys.Escape) Close(); };
            Controls.Add(dataGridViewHistory);
            Controls.Add(comboBoxPlayers);

            comboBoxPlayers.SelectedIndex = players.FindIndex(x => x.ID == playerId);
        }

        private string GetName(string id)
        {
            if (id == "0")
                return "***BYE***";
            EnrollmentInfo entry = tournament.Players.FirstOrDefault(x => x.ID == id);
            return entry is Team team ? team.TeamName : ((Player)entry).GetName(NameOrderOptions.LastName_First);
        }

        private void CompileHistory()
        {
            dataGridViewHistory.Rows.Clear();
            string id = players[comboBoxPlayers.SelectedIndex].ID;
            foreach (Round round in tournament.Rounds.OrderBy(x => x.RoundNo))
            {
                // Rounds the player did not play (dropped or cut) are left out.
                Pairing pairing = round.Pairings.FirstOrDefault(x => x.P1 == id || x.P2 == id);
                if (pairing == null)
                    continue;

                string opponent = pairing.P1 == id ? pairing.P2 : pairing.P1;
                string result;
                switch (pairing.Result)
                {
                    case PairingResult.Player1Win:
                        result = string.Format(MyResources.P1_WIN, GetName(pairing.P1));
                        break;
                    case PairingResult.Player2Win:
                        result = string.Format(MyResources.P2_WIN, GetName(pairing.P2));
                        break;
                    default:
                        result = EnumDictionary.PairingResultNames[pairing.Result];
                        break;
                }
                // An opponent "0" is a bye, shown as the pairings report shows it.
                dataGridViewHistory.Rows.Add(round.RoundNo, pairing.TableNumber,
                    opponent == "0" ? "***BYE***" : GetName(opponent) + " (" + opponent + ")", result);
            }
        }
    }
}
