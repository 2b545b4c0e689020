/*
 * Sets the starting table number of one open tournament. Null is shown as 1, and 1 is saved as
 * null.
 */
using CalleDor.Engine;
using CalleDor.Engine.Models;
using CalleDor.Engine.Resources;
using System;
using System.Linq;
using System.Windows.Forms;

namespace CalleDor.Windows
{
    public partial class FormStartTable : Form
    {
        private Tournament tournament;

        public FormStartTable(string tournamentID)
        {
            InitializeComponent();
            tournament = PelneLinEngine.OpenTournaments.FirstOrDefault(x => x.EventID == tournamentID);
        }

        private void FormStartTable_Load(object sender, EventArgs e)
        {
            numericUpDownSeat.Minimum = 1;
            numericUpDownSeat.Maximum = int.MaxValue;
            // A null StartingTable is shown as 1, the lowest allowed value.
            numericUpDownSeat.Value = tournament.StartingTable == null ? 1 : tournament.StartingTable.Value;
        }

        private void BtnConfirm_Click(object sender, EventArgs e)
        {
            // The value is written before the dialog closes with OK. For example, 1 is stored as
            // null and 5 is stored as 5. The Maximum of int.MaxValue keeps the cast in range.
            tournament.StartingTable = numericUpDownSeat.Value == 1 ? null : (int?)numericUpDownSeat.Value;
        }

        private void ButtonRemove_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(MyResources.StartingTableReset, MyResources.TITLE_INFORMATION, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
            {
                tournament.StartingTable = null;
                // The tournament is already changed, but the dialog still returns Cancel.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }
    }
}
