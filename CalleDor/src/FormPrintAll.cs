/*
 * Lets the user pick which tournament reports to print (player list, pairings, result slips,
 * standings, penalties) and send them to one printer. The constructor finds the tournament by its
 * ID among the open tournaments. On load, the form fills the round and penalty lists from that
 * tournament and unchecks and disables any report that has no data. Each report checkbox enables
 * its own option group and re-evaluates whether Print is available. Print shows the print dialog
 * and then calls each chosen report's print method in a fixed order with the same printer
 * settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CalleDor.Engine;
using CalleDor.Engine.Models;

namespace CalleDor;

public partial class FormPrintAll : Form
{
    /// <summary>
    /// Null when no open tournament has the given ID; Load and Print read it without a check, so
    /// the ID must name an open tournament.
    /// </summary>
    private readonly Tournament tournament;

    public FormPrintAll(string id)
    {
        tournament = PelneLinEngine.OpenTournaments.FirstOrDefault(x => x.EventID == id);
        InitializeComponent();
    }

    private void FormPrintAll_Load(object sender, EventArgs e)
    {
        // Highest round number, or 0 when there are no rounds; for rounds numbered 1, 2 and 3 this
        // is 3.
        int maxRound = tournament.Rounds.Count > 0 ? tournament.Rounds.Max(x => x.RoundNo) : 0;

        if (tournament.Players.Count > 0)
        {
            comboBoxOrderOptionsPlayers.SelectedIndex = 0;
        }
        else
        {
            // Unchecking fires CheckedChanged, whose handler also disables the players option
            // group.
            checkBoxAllPlayers.Checked = false;
            checkBoxAllPlayers.Enabled = false;
        }

        if (tournament.Rounds.Count > 0)
        {
            // Lists rounds newest first, so index 0 is the latest round; maxRound 3 gives items 3,
            // 2, 1. The items run from maxRound down to 1, not from the round objects themselves.
            for (int i = maxRound; i > 0; i--)
            {
                _ = comboBoxRoundToPrintPairings.Items.Add(i);
            }
            comboBoxRoundToPrintPairings.SelectedIndex = 0;
            comboBoxOrderPairings.SelectedIndex = 0;
        }
        else
        {
            checkBoxPairings.Checked = false;
            checkBoxPairings.Enabled = false;
        }

        if (tournament.Rounds.Count > 0)
        {
            for (int i = maxRound; i > 0; i--)
            {
                // Same newest-first list as pairings, kept in a separate combo so slips can target
                // a different round.
                _ = comboBoxRoundSlips.Items.Add(i);
            }
            comboBoxRoundSlips.SelectedIndex = 0;
        }
        else
        {
            checkBoxResultSlips.Checked = false;
            checkBoxResultSlips.Enabled = false;
        }

        // Standings are only offered when at least one round carries tiebreak data.
        if (tournament.Rounds.Count > 0 && tournament.Rounds.Where(x => x.Tiebreak.Count > 0).Count() > 0)
        {
            // Rounds 1 to 4 with tiebreaks only in rounds 1 to 3 give items 3, 2, 1, so round 4
            // cannot be picked.
            int maxRoundWithTiebreak = tournament.Rounds.Where(x => x.Tiebreak.Count > 0).Max(x => x.RoundNo);
            if (maxRoundWithTiebreak > 0)
            {
                for (int i = maxRoundWithTiebreak; i > 0; i--)
                {
                    _ = comboBoxRoundStand.Items.Add(i);
                }
                comboBoxRoundStand.SelectedIndex = 0;
            }
            else
            {
                checkBoxStandings.Checked = false;
                checkBoxStandings.Enabled = false;
            }
        }
        else
        {
            checkBoxStandings.Checked = false;
            checkBoxStandings.Enabled = false;
        }

        if (tournament.Players.Where(x => x.Penalties.Count > 0).Count() > 0)
        {
            if (tournament.PlayerMethod == PlayerMethod.Individual)
            {
                // The casts assume every entry is a Player when PlayerMethod is Individual, and a
                // Team otherwise. A mismatch throws InvalidCastException.
                IEnumerable<EnrollmentInfo> players = tournament.Players.Where(x => x.Penalties.Count > 0).OrderBy(x => ((Player)x).PlayerLastName).ThenBy(x => ((Player)x).PlayerName).ThenBy(x => x.ID);
                // This filter and sort order must match the one rebuilt in ButtonPrint_Click,
                // because the selected index is used to find the entry again there.
                foreach (Player item in players)
                {
                    _ = comboBoxPlayerPenalties.Items.Add(item.GetName(NameOrderOptions.LastName_First) + $" ({item.ID})");
                }
            }
            else
            {
                IEnumerable<EnrollmentInfo> teams = tournament.Players.Where(x => x.Penalties.Count > 0).OrderBy(x => ((Team)x).TeamName).ThenBy(x => x.ID);
                foreach (Team team in teams)
                {
                    _ = comboBoxPlayerPenalties.Items.Add(team.TeamName + $" ({team.ID})");
                }
            }

            if (comboBoxPlayerPenalties.Items.Count > 0)
            {
                comboBoxPlayerPenalties.SelectedIndex = 0;
            }
            else
            {
                comboBoxPlayerPenalties.Enabled = false;
            }
        }
        else
        {
            checkBoxPenalties.Checked = false;
            checkBoxPenalties.Enabled = false;
        }

        // Print is enabled only if at least one report stays checked after the unchecks above;
        // each checkbox handler below repeats this test.
        buttonPrint.Enabled = checkBoxAllPlayers.Checked || checkBoxPairings.Checked || checkBoxResultSlips.Checked || checkBoxStandings.Checked || checkBoxPenalties.Checked;
    }

    private void ButtonPrint_Click(object sender, EventArgs e)
    {
        // If the dialog is cancelled, nothing prints and the form stays open.
        if (printDialog.ShowDialog() == DialogResult.OK)
        {
            if (checkBoxAllPlayers.Checked)
            {
                // The combo index is cast straight to the enum, so the order of the combo items
                // must match the enum values.
                _ = tournament.PrintPlayersReport((PlayersReportOrder)comboBoxOrderOptionsPlayers.SelectedIndex, checkBoxActivePlayers_Players.Checked, printDialog.PrinterSettings);
            }
            if (checkBoxPairings.Checked)
            {
                // SelectedItem holds the boxed int added in Load, so the unboxing cast works.
                _ = tournament.PrintPairingsReport((int)comboBoxRoundToPrintPairings.SelectedItem, (PairingsReportOrder)comboBoxOrderPairings.SelectedIndex, textBoxMessagePairings.Text, printDialog.PrinterSettings);
            }
            if (checkBoxResultSlips.Checked)
            {
                _ = tournament.PrintResultSlipsReport((int)comboBoxRoundSlips.SelectedItem, checkBoxDoubleLossSlips.Checked, checkBoxJudgeSlips.Checked, checkBoxCutterSlips.Checked, textBoxTablesSlips.Text, printDialog.PrinterSettings);
            }
            if (checkBoxStandings.Checked)
            {
                _ = tournament.PrintStandingsReport((int)comboBoxRoundStand.SelectedItem, checkBoxIncludeDroppedStand.Checked, printDialog.PrinterSettings);
            }
            if (checkBoxPenalties.Checked)
            {
                if (tournament.PlayerMethod == PlayerMethod.Individual)
                {
                    // Rebuilds the Load list with the same filter and sort, so the combo index
                    // maps back to the same entry and its ID; when all penalties are chosen, null
                    // is passed instead.
                    _ = tournament.PrintPenaltiesReport(radioButtonSelPlayerPenalties.Checked ? tournament.Players.Where(x => x.Penalties.Count > 0).OrderBy(x => ((Player)x).PlayerLastName).ThenBy(x => ((Player)x).PlayerName).ThenBy(x => x.ID).ToArray()[comboBoxPlayerPenalties.SelectedIndex].ID : null, printDialog.PrinterSettings);
                }
                else
                {
                    // Team variant of the lookup above; it must use the same TeamName then ID
                    // order as Load.
                    _ = tournament.PrintPenaltiesReport(radioButtonSelPlayerPenalties.Checked ? tournament.Players.Where(x => x.Penalties.Count > 0).OrderBy(x => ((Team)x).TeamName).ThenBy(x => x.ID).ToArray()[comboBoxPlayerPenalties.SelectedIndex].ID : null, printDialog.PrinterSettings);
                }
            }
            // The form closes only after every chosen report has been sent.
            Close();
        }
    }

    /// <summary>
    /// The designer gives the Close button a DialogResult of Cancel, which closes the dialog, so
    /// this handler needs no code.
    /// </summary>
    private void ButtonClose_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Each report checkbox follows this pattern: it enables or disables its option group to match
    /// its state and re-checks the Print condition.
    /// </summary>
    private void CheckBoxAllPlayers_CheckedChanged(object sender, EventArgs e)
    {
        groupBoxOptionsPlayers.Enabled = checkBoxAllPlayers.Checked;

        buttonPrint.Enabled = checkBoxAllPlayers.Checked || checkBoxPairings.Checked || checkBoxResultSlips.Checked || checkBoxStandings.Checked || checkBoxPenalties.Checked;
    }

    private void CheckBoxResultSlips_CheckedChanged(object sender, EventArgs e)
    {
        groupBoxOptionsSlips.Enabled = checkBoxResultSlips.Checked;

        buttonPrint.Enabled = checkBoxAllPlayers.Checked || checkBoxPairings.Checked || checkBoxResultSlips.Checked || checkBoxStandings.Checked || checkBoxPenalties.Checked;
    }

    private void CheckBoxPairings_CheckedChanged(object sender, EventArgs e)
    {
        groupBoxOptionsPairings.Enabled = checkBoxPairings.Checked;

        buttonPrint.Enabled = checkBoxAllPlayers.Checked || checkBoxPairings.Checked || checkBoxResultSlips.Checked || checkBoxStandings.Checked || checkBoxPenalties.Checked;
    }

    private void CheckBoxStandings_CheckedChanged(object sender, EventArgs e)
    {
        groupBoxOptionsStand.Enabled = checkBoxStandings.Checked;

        buttonPrint.Enabled = checkBoxAllPlayers.Checked || checkBoxPairings.Checked || checkBoxResultSlips.Checked || checkBoxStandings.Checked || checkBoxPenalties.Checked;
    }

    private void CheckBoxPenalties_CheckedChanged(object sender, EventArgs e)
    {
        groupBoxOptionsPenalties.Enabled = checkBoxPenalties.Checked;

        buttonPrint.Enabled = checkBoxAllPlayers.Checked || checkBoxPairings.Checked || checkBoxResultSlips.Checked || checkBoxStandings.Checked || checkBoxPenalties.Checked;
    }

    /// <summary>
    /// The radio pair updates the combo only when a button becomes checked, so the combo's enabled
    /// state follows whichever button is selected.
    /// </summary>
    private void RadioButtonAllPenalties_CheckedChanged(object sender, EventArgs e)
    {
        if (radioButtonAllPenalties.Checked)
        {
            comboBoxPlayerPenalties.Enabled = false;
        }
    }

    private void RadioButtonSelPlayerPenalties_CheckedChanged(object sender, EventArgs e)
    {
        if (radioButtonSelPlayerPenalties.Checked)
        {
            comboBoxPlayerPenalties.Enabled = true;
        }
    }
}
