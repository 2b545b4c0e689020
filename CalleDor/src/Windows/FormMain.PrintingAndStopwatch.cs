/*
 * Part of the main form. It cancels a selected ranked fight after the user confirms, and opens
 * modal print and export dialogs for the current tournament. It also refreshes the pairing timer
 * display on each stopwatch tick. UpdateStopwatch reads the current tournament's Stopwatch and the
 * selected pairing round, then writes the time text through UpdateStopwatchGUI.
 */
using CalleDor.Engine;
using CalleDor.Engine.Models;
using CalleDor.Engine.Resources;
using CalleDor.Windows.Export;
using CalleDor.Windows.Print;
using System;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;

namespace CalleDor.Windows
{
  public partial class FormMain : Form
  {
		/// <summary>
		/// Only the first selected row is used. Its first cell is matched as a string against
		/// ranked fight Ids, so no match or a declined prompt does nothing.
		/// </summary>
		private async Task CancelRankedFight()
		{
			if (dataGridViewCurrentRankedFights.SelectedRows.Count>0)
			{
				DataGridViewRow row = dataGridViewCurrentRankedFights.SelectedRows[0];
				RankedPlay play = PelneLinEngine.RankedFights.FirstOrDefault(x => x.Id == (row.Cells[0].Value as string) );
				if (play!=null && MessageBox.Show(MyResources.CancelRankedFight, MyResources.TITLE_INFORMATION, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
				{
					if (await PelneLinEngine.CancelRankedFight(play.Id))
					{
						MessageBox.Show(MyResources.CancelRankedFightOk, MyResources.TITLE_INFORMATION, MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					// The list is refreshed even when the engine reports the cancel failed, so the
					// grid shows the engine's state either way.
					await UpdateRankedFights(false);
				}
			}
		}

		/// <summary>
		/// Each print and export helper opens its dialog modally for the current tournament ID and
		/// disposes it once the dialog closes.
		/// </summary>
		private void PrintAll()
		{
			using (var form = new FormPrintAll(GetCurrentTournamentID()))
			{
				form.ShowDialog();
			}
		}

		private void PrintPlayers()
		{
			using (var form = new FormPrintPlayers(GetCurrentTournamentID()))
			{
				form.ShowDialog();
			}
		}
		private void ExportPlayers()
		{
			using (var form = new FormExportPlayers(GetCurrentTournamentID()))
			{
				form.ShowDialog();
			}
		}

		private void PrintPenalties()
		{
			using (var form = new FormPrintPenalties(GetCurrentTournamentID()))
			{
				form.ShowDialog();
			}
		}
		private void PrintPairings(PairingsReportOrder order)
		{
			using (var form = new FormPrintPairings(GetCurrentTournamentID(), order))
			{
				form.ShowDialog();
			}
		}
		private void ExportPairings()
		{
			using (var form = new FormExportPairings(GetCurrentTournamentID()))
			{
				form.ShowDialog();
			}
		}
		private void PrintResultSlips()
		{
			using (var form = new FormPrintMatchResultSlips(GetCurrentTournamentID()))
			{
				form.ShowDialog();
			}
		}

		private void PrintStandings()
		{
			using (var form = new FormPrintStandings(GetCurrentTournamentID()))
			{
				form.ShowDialog();
			}
		}
		private void ExportStandings()
		{
			using (var form = new FormExportStandings(GetCurrentTournamentID()))
			{
				form.ShowDialog();
			}
		}

		/// <summary>
		/// Handles a System.Timers Elapsed event. Control access goes through Invoke onto the UI
		/// thread, and any exception, inside or outside the Invoke, is swallowed.
		/// </summary>
		private void UpdateStopwatch(object source, ElapsedEventArgs e)
		{
			try
			{
				// Invoke would throw if no window handle exists yet, so ticks before the form is
				// shown are skipped.
				if (!this.IsHandleCreated) { return; }
				Invoke(new Action(() =>
				{
					try
					{
						// The tab at index 0 and the ranked fights tab show no tournament timer.
						if (tabControlTournamentTabs.SelectedIndex > 0)
						{
							if (tabControlTournamentTabs.SelectedTab.Name != RANKED_FIGHTS_ID)
							{
								var tourn = GetCurrentTournament();
								var panel = this.GetVisiblePanel();
								if (panel == PanelType.Pairings)
								{
									// Each branch below gives the button a new image; the old one is disposed after.
									var oldImage = buttonStartPauseTimer.Image;
									// The live stopwatch shows only when the selected round is the
									// latest round. For example, with max round 3 and round 3
									// selected while running, the button shows Pause and reset is
									// disabled.
									if (tourn.Stopwatch != null && (int)comboBoxPairingRound.SelectedItem == tourn.GetMaxRound())
									{
										this.UpdateStopwatchGUI(tourn.Stopwatch.Elapsed.ToString(@"hh\:mm\:ss\:ffff"));
										if (tourn.Stopwatch.IsRunning)
										{
											buttonStartPauseTimer.Image = (new ImageConverter()).ConvertFrom(MyResources.Pause_grey_16x) as Image;
											toolTips.SetToolTip(buttonStartPauseTimer, MyResources.PauseTimer);
											buttonResetTimer.Enabled = false;
										}
										else
										{
											buttonStartPauseTimer.Image = (new ImageConverter()).ConvertFrom(MyResources.Run_grey_16x) as Image;
											toolTips.SetToolTip(buttonStartPauseTimer, MyResources.PlayTimer);
											buttonResetTimer.Enabled = true;
										}
										buttonStartPauseTimer.Enabled = true;
									}
									else
									{
										// Earlier rounds, or a round with no stopwatch, show the
										// round's stored Duration. Start and reset stay enabled
										// only for the latest round while some pairing still has
										// no result.
										var round = tourn.Rounds.FirstOrDefault(x => x.RoundNo == (int)comboBoxPairingRound.SelectedItem);
										this.UpdateStopwatchGUI(round.Duration);
										if ((int)comboBoxPairingRound.SelectedItem == tourn.GetMaxRound() && round.Pairings.Any(x => x.Result == PairingResult.None))
										{
											buttonStartPauseTimer.Enabled = true;
											buttonResetTimer.Enabled = true;
										}
										else
										{
											buttonStartPauseTimer.Enabled = false;
											buttonResetTimer.Enabled = false;
										}
										buttonStartPauseTimer.Image = (new ImageConverter()).ConvertFrom(MyResources.Run_grey_16x) as Image;
										toolTips.SetToolTip(buttonStartPauseTimer, MyResources.PlayTimer);
									}
									// The previous image is disposed only after the new one is
									// assigned, so the button never holds a disposed image.
									oldImage?.Dispose();
								}
								// The status bar label is updated only while the stopwatch runs.
								// When it stops, the label keeps its last text and visibility.
								if (tourn.Stopwatch != null && tourn.Stopwatch.IsRunning)
								{
									if (tourn.Stopwatch.Elapsed != TimeSpan.Zero)
									{
										toolStripStatusLabelTournamentTimer.Visible = true;
										toolStripStatusLabelTournamentTimer.Text = tourn.Stopwatch.Elapsed.ToString(@"hh\:mm\:ss\:ffff");
									}
									else
									{
										toolStripStatusLabelTournamentTimer.Visible = false;
									}
								}
							}
						}
					}
					catch { }
				}));
			}
			catch { }
		}

		/// <summary>
		/// A null or blank time shows zero in the same hh:mm:ss:ffff format, so the group box is
		/// made visible in both branches.
		/// </summary>
		private void UpdateStopwatchGUI(string timer)
		{
			if (!string.IsNullOrWhiteSpace(timer))
			{
				groupBoxTimer.Visible = true;
				labelPairingTimer.Text = timer;
			}
			else
			{
				groupBoxTimer.Visible = true;
				labelPairingTimer.Text = TimeSpan.Zero.ToString(@"hh\:mm\:ss\:ffff");
			}

		}

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      // Managed components are released only on an explicit dispose, not from a finalizer.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
	}
}
