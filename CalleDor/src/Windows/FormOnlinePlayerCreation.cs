using CalleDor.Engine;
using CalleDor.Engine.Models;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalleDor.Windows
{
    /// <summary>
    /// Creates a player on the online service from a username, a first and a last name. After OK,
    /// Player holds the new online player; its registration sheet can be printed on the way.
    /// </summary>
    public class FormOnlinePlayerCreation : Form
    {
        private readonly TextBox textBoxUsername = new TextBox();
        private readonly TextBox textBoxFirstName = new TextBox();
        private readonly TextBox textBoxLastName = new TextBox();
        private readonly Button buttonCreate = new Button { Text = "Create", DialogResult = DialogResult.None };
        private readonly Button buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };

        public GlobalPlayer Player { get; private set; }

        public FormOnlinePlayerCreation()
        {
            Text = "Create online player";
            ClientSize = new Size(360, 150);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;

            string[] labels = { "Username", "First name", "Last name" };
            TextBox[] boxes = { textBoxUsername, textBoxFirstName, textBoxLastName };
            for (int i = 0; i < boxes.Length; i++)
            {
                Controls.Add(new Label { Text = labels[i], Location = new Point(12, 15 + i * 30), AutoSize = true });
                boxes[i].SetBounds(110, 12 + i * 30, 238, 23);
                Controls.Add(boxes[i]);
            }
            buttonCreate.SetBounds(192, 110, 75, 28);
            buttonCancel.SetBounds(273, 110, 75, 28);
            buttonCreate.Click += ButtonCreate_Click;
            Controls.Add(buttonCreate);
            Controls.Add(buttonCancel);
            AcceptButton = buttonCreate;
            CancelButton = buttonCancel;
        }

        private async void ButtonCreate_Click(object sender, EventArgs e)
        {
            string username = textBoxUsername.Text, firstName = textBoxFirstName.Text, lastName = textBoxLastName.Text;
            string fighterId = null;
            Enabled = false;
            // The service answers with the fighter ID and the password; print is true when the
            // user asked for the registration sheet.
            bool created = await TalraVik.CreateOnlineUser(username, firstName, lastName, (id, password, print) =>
            {
                fighterId = id;
                if (print)
                    using (var printDialog = new PrintDialog())
                        if (printDialog.ShowDialog() == DialogResult.OK)
                            PelneLinEngine.PrintNewPlayerRegistrationModule(id, firstName + " " + lastName, username, password, printDialog.PrinterSettings);
            });
            Enabled = true;
            if (created)
            {
                Player = new GlobalPlayer { PlayerID = fighterId, PlayerName = firstName, PlayerLastName = lastName, PlayerUsername = username };
                DialogResult = DialogResult.OK;
            }
        }
    }
}
