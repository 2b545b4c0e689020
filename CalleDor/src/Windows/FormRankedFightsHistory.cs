/*
 * Shows the ranked fight history in a read-only grid, optionally narrowed to a year, a month or
 * both. The constructor fills the month and year lists. The form's Load event and the apply and
 * clear buttons all go through GetHistory, which awaits TalraVik.GetRankedFightsHistory and
 * rebuilds every row. IsLoading makes sure only one rebuild runs at a time.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using CalleDor.Engine;
using CalleDor.Engine.Models;
using System.Threading.Tasks;
using System.Globalization;

namespace CalleDor.Windows
{
    public partial class FormRankedFightsHistory : Form
    {
        /// <summary>
        /// Set while GetHistory is rebuilding the grid. A call that arrives meanwhile returns at
        /// once, and its filters are dropped rather than queued.
        /// </summary>
        bool IsLoading;
        private readonly List<RankedPlay> History = new List<RankedPlay>();
        /// <summary>
        /// Shared by the name cells of every row and reload, and disposed with the form.
        /// </summary>
        private readonly Font BoldFont, RegularFont;

        public FormRankedFightsHistory()
        {
            InitializeComponent();
            BoldFont = new Font(dataGridViewData.DefaultCellStyle.Font, FontStyle.Bold);
            RegularFont = new Font(dataGridViewData.DefaultCellStyle.Font, FontStyle.Regular);

            // Index 0 holds the first month's name, so ButtonApplyFilters_Click turns a selected
            // index into month number index + 1.
            for (int i = 1; i <= 12; ++i)
                comboBoxMonth.Items.Add(CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(i));

            // Years run from 2020 up to the current year and are stored as text, so they are
            // parsed back to int when filtering.
            for (int i = 2020; i <= System.DateTime.Today.Year; ++i)
                comboBoxYear.Items.Add(i.ToString());

            comboBoxMonth.SelectedIndex = -1;
            comboBoxYear.SelectedIndex = -1;
        }

        private async void FormRankedFightsHistory_Load(System.Object sender, System.EventArgs e)
        {
            await GetHistory();
            return;
        }

        #region Events
        private async void ButtonApplyFilters_Click(System.Object sender, System.EventArgs e)
        {
            int? year = null;
            int? month = null;

            // For example, index 2 gives month 3. Year and month are independent, so either one
            // may be sent alone; an unselected box sends null.
            if (comboBoxMonth.SelectedIndex > -1)
                month = comboBoxMonth.SelectedIndex + 1;

            if (comboBoxYear.SelectedIndex > -1)
                year = int.Parse(comboBoxYear.SelectedItem.ToString());

            await GetHistory(year, month);
        }

        /// <summary>
        /// Reloads with no filters, but the combo boxes keep whatever they currently show.
        /// </summary>
        private async void ButtonClearFilters_Click(System.Object sender, System.EventArgs e)
        {
            await GetHistory();
        }

        private void ButtonClose_Click(System.Object sender, System.EventArgs e)
        {
            Close();
        }
        #endregion

        private async Task GetHistory(int? year = null, int? month = null)
        {
            if (!IsLoading)
            {
                IsLoading = true;

                List<RankedPlay> rankedPlays = await TalraVik.GetRankedFightsHistory(year, month);

                dataGridViewData.Rows.Clear();
                // Turning on the new-row placeholder guarantees that Rows[0] exists after Clear.
                // Each row can then be cloned from it with the grid's column layout, and the
                // placeholder is switched off again after filling.
                dataGridViewData.AllowUserToAddRows = true;

                // A null result leaves the grid empty.
                if (rankedPlays != null)
                    foreach (RankedPlay rankedPlay in rankedPlays)
                    {
                        DataGridViewRow newRow = (DataGridViewRow)dataGridViewData.Rows[0].Clone();
                        newRow.Cells[0].Value = rankedPlay.DataSfida;

                        newRow.Cells[1].Value = rankedPlay.Player1.GetName(NameOrderOptions.LastName_First);
                        // Only a Player1Win bolds this name; every other result gets the regular
                        // font. Either way the cell gets a fresh style copied from the grid's
                        // default.
                        if (rankedPlay.Result == PairingResult.Player1Win)
                            newRow.Cells[1].Style = new DataGridViewCellStyle(dataGridViewData.DefaultCellStyle)
                            {
                                Font = BoldFont
                            };
                        else
                            newRow.Cells[1].Style = new DataGridViewCellStyle(dataGridViewData.DefaultCellStyle)
                            {
                                Font = RegularFont
                            };

                        newRow.Cells[2].Value = rankedPlay.Player2.GetName(NameOrderOptions.LastName_First);
                        if (rankedPlay.Result == PairingResult.Player2Win)
                            newRow.Cells[2].Style = new DataGridViewCellStyle(dataGridViewData.DefaultCellStyle)
                            {
                                Font = BoldFont
                            };
                        else
                            newRow.Cells[2].Style = new DataGridViewCellStyle(dataGridViewData.DefaultCellStyle)
                            {
                                Font = RegularFont
                            };

                        newRow.Cells[3].Value = EnumDictionary.PairingResultNames[rankedPlay.Result];

                        dataGridViewData.Rows.Add(newRow);
                    }

                dataGridViewData.AllowUserToAddRows = false;
                // Leaves no row highlighted after a reload, then releases the guard so the next
                // load can run.
                dataGridViewData.ClearSelection();
                dataGridViewData.CurrentCell = null;
                IsLoading = false;
            }
        }
    }
}
