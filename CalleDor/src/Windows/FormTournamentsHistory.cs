using CalleDor.Engine;
using System;
using System.Windows.Forms;

namespace CalleDor.Windows
{
    /// <summary>
    /// Lists the tournaments this organizer validated online, newest first, one chunk at a time.
    /// A double click or Open shows the tournament's page on the website.
    /// </summary>
    public class FormTournamentsHistory : Form
    {
        private DataGridView dataGridViewHistory;
        private Button buttonMore;
        private Button buttonOpen;
        private int chunk;

        public FormTournamentsHistory()
        {
            InitializeComponent();
        }

        private async void ButtonMore_Click(object sender, EventArgs e)
        {
            buttonMore.Enabled = false;
            var history = await TalraVik.GetTournamentsHistory(chunk);

            // Null means offline or an error already shown. An empty chunk means everything is
            // listed, so the button stays off.
            if (history != null && history.Count > 0)
            {
                foreach (var t in history)
                    dataGridViewHistory.Rows.Add(t.Id, t.EventID, t.TournamentName, t.EventDate.ToShortDateString(), t.Players, t.Rounds);
                chunk++;
                buttonMore.Enabled = true;
            }
        }

        private void ButtonOpen_Click(object sender, EventArgs e)
        {
            if (dataGridViewHistory.SelectedRows.Count > 0)
                TalraVik.LaunchTournamentDetails((long)dataGridViewHistory.SelectedRows[0].Cells[0].Value);
        }

        private void InitializeComponent()
        {
            dataGridViewHistory = new DataGridView
            {
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                ReadOnly = true,
                MultiSelect = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
            };
            dataGridViewHistory.Columns.Add("columnId", "ID");
            dataGridViewHistory.Columns.Add("columnEventId", "Event ID");
            dataGridViewHistory.Columns.Add("columnName", "Tournament");
            dataGridViewHistory.Columns.Add("columnDate", "Date");
            dataGridViewHistory.Columns.Add("columnPlayers", "Players");
            dataGridViewHistory.Columns.Add("columnRounds", "Rounds");
            dataGridViewHistory.CellDoubleClick += ButtonOpen_Click;

            buttonMore = new Button { Text = "More", AutoSize = true };
            buttonOpen = new Button { Text = "Open page", AutoSize = true };
            var buttonClose = new Button { Text = "Close", AutoSize = true, DialogResult = DialogResult.Cancel };
            buttonMore.Click += ButtonMore_Click;
            buttonOpen.Click += ButtonOpen_Click;
            var panelBottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            panelBottom.Controls.Add(buttonClose);
            panelBottom.Controls.Add(buttonOpen);
            panelBottom.Controls.Add(buttonMore);

            Controls.Add(dataGridViewHistory);
            Controls.Add(panelBottom);
            CancelButton = buttonClose;
            ClientSize = new System.Drawing.Size(700, 400);
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Tournaments history";
            // The first chunk is fetched as the form opens.
            Load += ButtonMore_Click;
        }
    }
}
