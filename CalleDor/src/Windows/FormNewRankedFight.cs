using CalleDor.Engine;
using CalleDor.Engine.Models;
using System;
using System.Windows.Forms;

namespace CalleDor.Windows
{
    /// <summary>
    /// Picks two online players and creates a ranked fight between them on the server. OK only
    /// when the server created it; the engine then holds it in its ranked fights list.
    /// </summary>
    public class FormNewRankedFight : Form
    {
        private Button buttonPlayer1;
        private Button buttonPlayer2;
        private Button buttonCreate;
        private GlobalPlayer player1;
        private GlobalPlayer player2;

        public FormNewRankedFight()
        {
            InitializeComponent();
        }

        private void ButtonPlayer_Click(object sender, EventArgs e)
        {
            // The player window in adding mode, online search only.
            using (var form = new FormPlayerInfo(true, null, false, false, true))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    var player = form.GetSelectedPlayer();
                    if (sender == buttonPlayer1)
                        player1 = player;
                    else
                        player2 = player;
                    ((Button)sender).Text = player.GetName(NameOrderOptions.LastName_First);
                    buttonCreate.Enabled = player1 != null && player2 != null;
                }
            }
        }

        private async void ButtonCreate_Click(object sender, EventArgs e)
        {
            // The server's refusals are shown by the engine; the form stays open for another pick.
            Enabled = false;
            if (await PelneLinEngine.CreateRankedFight(player1.PlayerID, player2.PlayerID) != null)
            {
                DialogResult = DialogResult.OK;
            }
            Enabled = true;
        }

        private void InitializeComponent()
        {
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(10) };
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            buttonPlayer1 = new Button { Text = "...", Dock = DockStyle.Fill };
            buttonPlayer2 = new Button { Text = "...", Dock = DockStyle.Fill };
            buttonCreate = new Button { Text = "Create", AutoSize = true, Enabled = false };
            var buttonCancel = new Button { Text = "Cancel", AutoSize = true, DialogResult = DialogResult.Cancel };
            buttonPlayer1.Click += ButtonPlayer_Click;
            buttonPlayer2.Click += ButtonPlayer_Click;
            buttonCreate.Click += ButtonCreate_Click;
            layout.Controls.Add(new Label { Text = "Player 1", AutoSize = true, Anchor = AnchorStyles.Left });
            layout.Controls.Add(buttonPlayer1);
            layout.Controls.Add(new Label { Text = "Player 2", AutoSize = true, Anchor = AnchorStyles.Left });
            layout.Controls.Add(buttonPlayer2);
            layout.Controls.Add(buttonCreate);
            layout.Controls.Add(buttonCancel);
            Controls.Add(layout);
            CancelButton = buttonCancel;
            ClientSize = new System.Drawing.Size(360, 120);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "New ranked fight";
        }
    }
}
