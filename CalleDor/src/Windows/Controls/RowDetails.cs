/*
 * Displays one pairing as a row: each player's name and ID sit in a panel, with the points, a
 * table label and the VS label beside them, all placed by the resource file. SetData fills the
 * labels, makes the winner green and bold and the loser dark red, and records the table number.
 * Resizing stretches both panels to the start of the points column, and each paint draws a gray
 * line along the bottom edge.
 */
using CalleDor.Engine;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CalleDor.Windows.Controls
{
    public class RowDetails : UserControl
    {
        private IContainer components;
        private Label labelVS;
        private Label labelTable;
        private Label labelPlayer1Points;
        private Label labelPlayer2Points;
        private Panel panelPlayer2;
        private Label labelPlayer2;
        private Panel panelPlayer1;
        private Label labelPlayer1;
        private Label labelPlayer2ID;
        private Label labelPlayer1ID;

        /// <summary>
        /// Stays 0 until SetData stores the table number; only this class can set it.
        /// </summary>
        public int Table
        {
            get;
            private set;
        }

        public RowDetails()
        {
            InitializeComponent();
        }
        
        private void RowDetails_Resize(object sender, EventArgs e)
        {
            // Both player panels stretch to where the points column starts, so names never run
            // under the points.
            panelPlayer2.Width = panelPlayer1.Width = labelPlayer1Points.Location.X;
        }

        private void RowDetails_Paint(object sender, PaintEventArgs e)
        {
            using( Pen borderPen = new Pen(Color.DarkGray, 1f) )
            {
                // Drawn at Height - 1 because a line at Height would fall outside the control and
                // not show.
                e.Graphics.DrawLine(borderPen, new Point(0, Height - 1), new Point(Width, Height - 1));
            }
        }

        public void SetData(string player1, string player2, int player1Points, int player2Points, string player1ID, string player2ID, int table, PairingResult winner)
        {
            labelPlayer1.Text       = player1;
            // The label's text from resources is the format string, so the placeholder is filled
            // on the first call and later calls leave the ID as it is; the same holds for the
            // table label.
            labelPlayer1ID.Text     = string.Format( labelPlayer1ID.Text, player1ID );
            labelPlayer1Points.Text = player1Points.ToString();

            labelPlayer2.Text       = player2;
            labelPlayer2ID.Text     = string.Format( labelPlayer2ID.Text, player2ID );
            labelPlayer2Points.Text = player2Points.ToString();

            // The number is turned into text first; with a resource text of, say, "Table {0}" and
            // table 4, the label reads "Table 4".
            labelTable.Text         = string.Format( labelTable.Text, table.ToString() );

            // Only a win for either side changes the styling; any other result keeps the default
            // font and colors, and nothing here resets an earlier styling.
            if( winner == PairingResult.Player1Win )
            { 
                // The copied font takes exactly the Bold style, so any other style the label's
                // font had is dropped.
                labelPlayer1.Font       = new Font( labelPlayer1.Font, FontStyle.Bold );
                labelPlayer1.ForeColor  = Color.ForestGreen;
                labelPlayer2.ForeColor  = Color.DarkRed;
            }
            else if( winner == PairingResult.Player2Win )
            {
                labelPlayer2.Font       = new Font( labelPlayer2.Font, FontStyle.Bold );
                labelPlayer2.ForeColor  = Color.ForestGreen;
                labelPlayer1.ForeColor  = Color.DarkRed;
            }

            Table = table;
        }

        protected override void Dispose(bool disposing)
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while the resource sizes and positions are applied and the controls
        /// are added, then resumed without an immediate pass. The name and ID labels are children
        /// of their panels, so their positions are relative to the panels that Resize narrows.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RowDetails));
            labelVS            = new Label();
            labelTable         = new Label();
            labelPlayer1Points = new Label();
            labelPlayer2Points = new Label();
            panelPlayer2       = new Panel();
            labelPlayer2       = new Label();
            panelPlayer1       = new Panel();
            labelPlayer1       = new Label();
            labelPlayer1ID     = new Label();
            labelPlayer2ID     = new Label();
            panelPlayer2.SuspendLayout();
            panelPlayer1.SuspendLayout();
            SuspendLayout();

            resources.ApplyResources( labelVS, "labelVS" );
            labelVS.Name = "labelVS";

            resources.ApplyResources( labelTable, "labelTable" );
            labelTable.Name = "labelTable";

            resources.ApplyResources( labelPlayer1Points, "labelPlayer1Points" );
            labelPlayer1Points.Name = "labelPlayer1Points";

            resources.ApplyResources( labelPlayer2Points, "labelPlayer2Points" );
            labelPlayer2Points.Name = "labelPlayer2Points";

            panelPlayer2.Controls.Add( labelPlayer2ID );
            panelPlayer2.Controls.Add( labelPlayer2 );
            resources.ApplyResources( panelPlayer2, "panelPlayer2" );
            panelPlayer2.Name = "panelPlayer2";

            resources.ApplyResources( labelPlayer2, "labelPlayer2" );
            labelPlayer2.Name = "labelPlayer2";

            panelPlayer1.Controls.Add( labelPlayer1ID );
            panelPlayer1.Controls.Add( labelPlayer1 );
            resources.ApplyResources( panelPlayer1, "panelPlayer1" );
            panelPlayer1.Name = "panelPlayer1";

            resources.ApplyResources( labelPlayer1, "labelPlayer1" );
            labelPlayer1.Name = "labelPlayer1";

            resources.ApplyResources( labelPlayer1ID, "labelPlayer1ID" );
            labelPlayer1ID.ForeColor = SystemColors.ControlDarkDark;
            labelPlayer1ID.Name      = "labelPlayer1ID";

            resources.ApplyResources( labelPlayer2ID, "labelPlayer2ID" );
            labelPlayer2ID.ForeColor = SystemColors.ControlDarkDark;
            labelPlayer2ID.Name      = "labelPlayer2ID";

            resources.ApplyResources( this, "$this" );
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add( panelPlayer1 );
            Controls.Add( panelPlayer2 );
            Controls.Add( labelPlayer2Points );
            Controls.Add( labelPlayer1Points );
            Controls.Add( labelTable );
            Controls.Add( labelVS );
            Name = "RowDetails";
            Paint  += new PaintEventHandler( RowDetails_Paint );
            Resize += new EventHandler( RowDetails_Resize );
            panelPlayer2.ResumeLayout( false );
            panelPlayer1.ResumeLayout( false );
            ResumeLayout( false );
        }
    }
}
