/*
 * Handles result entry, standings display, the playoff cut and the tool dialogs for the main
 * window. CompilePairingsResults loads one round and table into the result controls, and
 * RegisterResult stores the chosen outcome in the Tournament, rebuilds the pairings grid and the
 * table list, then may offer the standings. CompileStandings fills the standings grid from a
 * round's Tiebreak list. ApplyStandingsFilters then hides rows, using the ID kept in column 4 to
 * find each player again. CutPlayoff passes SelectPlayoffPlayersOfSameRank to StartPlayoff as the
 * callback for tied ranks, and the ranked fight methods load and register fights through
 * PelneLinEngine.
 */
namespace CalleDor.Windows
{
	using CalleDor.Engine;
	using CalleDor.Engine.Extensions;
	using CalleDor.Engine.Models;
	using CalleDor.Engine.Resources;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.IO;
	using System.Linq;
	using System.Reflection;
	using System.Threading.Tasks;
	using System.Windows.Forms;

	/// <summary>
	/// Class with the logic of common features for the application.
	/// </summary>
	public partial class FormMain
	{
		/// <summary>
		/// Result handlers are detached while the controls are set and reattached at the end, so
		/// the Checked changes made here do not reach those handlers.
		/// </summary>
		private void CompilePairingsResults(Tournament t, int roundNumber, int table)
		{
			this.RemoveResultHandlers();

			// The round and table must exist: a missing round makes the Pairings access throw, and
			// a missing table leaves pairing null.
			Pairing pairing = t.Rounds
				.FirstOrDefault(x => x.RoundNo == roundNumber).Pairings
				.FirstOrDefault(x => x.TableNumber == table);

			if(t.PlayerMethod == PlayerMethod.Individual)
			{
				Player p1 = (Player)t.Players.FirstOrDefault(x => x.ID == pairing.P1);
				// A P2 of "0" marks a bye: p2 stays null, and every later use of p2 is guarded by
				// p2bye.
				Player p2 = pairing.P2 != "0" ? (Player)t.Players.FirstOrDefault(x => x.ID == pairing.P2) : null;
				bool p2bye = pairing.P2 == "0";

				this.radioButtonPairingP1Win.Text = string.Format(MyResources.P1_WIN, p1.GetName(NameOrderOptions.LastName_First));
				this.radioButtonPairingP1Win.Checked = pairing.Result == PairingResult.Player1Win;
				// A bye disables all four result choices, so only a two-sided pairing can have its
				// result changed here.
				this.radioButtonPairingP1Win.Enabled = !p2bye;

				this.radioButtonPairingP2Win.Text = string.Format(MyResources.P2_WIN, !p2bye ? p2.GetName(NameOrderOptions.LastName_First) : "***BYE***");
				this.radioButtonPairingP2Win.Checked = pairing.Result == PairingResult.Player2Win;
				this.radioButtonPairingP2Win.Enabled = !p2bye;

				this.radioButtonPairingDoubleLoss.Checked = pairing.Result == PairingResult.DoubleLoss;
				this.radioButtonPairingDoubleLoss.Enabled = !p2bye;

				this.radioButtonPairingPending.Checked = pairing.Result == PairingResult.None;
				// Going back to pending is offered only in the latest round; with rounds 1 to 3, a
				// table in round 2 can switch between results but cannot return to pending.
				this.radioButtonPairingPending.Enabled = !p2bye && roundNumber == t.Rounds.Max(x => x.RoundNo);

				this.checkBoxPlayer1Drops.Text = string.Format(MyResources.P_DROP, p1.GetName(NameOrderOptions.LastName_First));
				// The box is ticked only when the drop happened at exactly this round; a drop at
				// an earlier round leaves it unticked.
				this.checkBoxPlayer1Drops.Checked = p1.DropAtRound.HasValue && p1.DropAtRound.Value == roundNumber;

				this.checkBoxPlayer2Drops.Text = string.Format(MyResources.P_DROP, !p2bye ? p2.GetName(NameOrderOptions.LastName_First) : "***BYE***");
				// For a bye the second drop box is forced unticked and is disabled.
				this.checkBoxPlayer2Drops.Checked = !p2bye ? p2.DropAtRound.HasValue && p2.DropAtRound.Value == roundNumber : false;
				this.checkBoxPlayer2Drops.Enabled = !p2bye;
			}
			else
			{
				// Team mode mirrors the individual branch but shows TeamName instead of a
				// formatted person name.
				Team t1 = (Team)t.Players.FirstOrDefault(x => x.ID == pairing.P1);
				Team t2 = pairing.P2 != "0" ? (Team)t.Players.FirstOrDefault(x => x.ID == pairing.P2) : null;
				bool p2bye = pairing.P2 == "0";

				this.radioButtonPairingP1Win.Text = string.Format(MyResources.P1_WIN, t1.TeamName);
				this.radioButtonPairingP1Win.Checked = pairing.Result == PairingResult.Player1Win;
				this.radioButtonPairingP1Win.Enabled = !p2bye;

				this.radioButtonPairingP2Win.Text = string.Format(MyResources.P2_WIN, !p2bye ? t2.TeamName : "***BYE***");
				this.radioButtonPairingP2Win.Checked = pairing.Result == PairingResult.Player2Win;
				this.radioButtonPairingP2Win.Enabled = !p2bye;

				this.radioButtonPairingDoubleLoss.Checked = pairing.Result == PairingResult.DoubleLoss;
				this.radioButtonPairingDoubleLoss.Enabled = !p2bye;

				this.radioButtonPairingPending.Checked = pairing.Result == PairingResult.None;
				this.radioButtonPairingPending.Enabled = !p2bye && roundNumber == t.Rounds.Max(x => x.RoundNo);

				this.checkBoxPlayer1Drops.Text = string.Format(MyResources.P_DROP, t1.TeamName);
				this.checkBoxPlayer1Drops.Checked = t1.DropAtRound.HasValue && t1.DropAtRound.Value == roundNumber;

				this.checkBoxPlayer2Drops.Text = string.Format(MyResources.P_DROP, !p2bye ? t2.TeamName : "***BYE***");
				this.checkBoxPlayer2Drops.Checked = !p2bye ? t2.DropAtRound.HasValue && t2.DropAtRound.Value == roundNumber : false;
				this.checkBoxPlayer2Drops.Enabled = !p2bye;
			}

			// The group is locked once the tournament is consolidated; during a playoff
			// (PlayoffRound not zero) only the last round stays editable, so with GetMaxRound 6
			// round 6 is editable and round 5 is not.
			groupBoxPairingMatchResults.Enabled = !t.Consolidated && (t.PlayoffRound == 0 || t.PlayoffRound != 0 && roundNumber == t.GetMaxRound());
			this.AddResultHandlers();
		}

		/// <summary>
		/// In a particiular round - table registers a result.
		/// </summary>
		/// <param name="result">Pairing result witr limited options</param>
		private void RegisterResult(PairingResult result)
		{
			// On the success path this method does not reattach the handlers itself; only the
			// refused-overwrite path calls AddResultHandlers.
			this.RemoveResultHandlers();
			bool registerOk = true;

			var t = this.GetCurrentTournament();
			// The first call passes false for overwrite; a false return triggers the overwrite
			// question, and Yes repeats the call with true.
			if(!t.RegisterResult((int)this.comboBoxPairingRound.SelectedItem, (int)this.comboBoxPairingTable.SelectedItem, result, false))
			{
				DialogResult answer = MessageBox.Show(MyResources.MessageOverwriteResult, MyResources.TITLE_INFORMATION, MessageBoxButtons.YesNo, MessageBoxIcon.Information);

				if (answer == DialogResult.No)
				{
					// On No, the radio button matching the stored result is checked again, so the
					// controls show the unchanged pairing.
					switch (t.Rounds.FirstOrDefault(x => x.RoundNo == (Int32)this.comboBoxPairingRound.SelectedItem).Pairings
						.FirstOrDefault(x => x.TableNumber == (Int32)this.comboBoxPairingTable.SelectedItem).Result)
					{
						case PairingResult.Player1Win:
							this.radioButtonPairingP1Win.Checked = true;
							break;
						case PairingResult.Player2Win:
							this.radioButtonPairingP2Win.Checked = true;
							break;
						case PairingResult.DoubleLoss:
							this.radioButtonPairingDoubleLoss.Checked = true;
							break;
						case PairingResult.None:
							this.radioButtonPairingPending.Checked = true;
							break;
					}

					registerOk = false;
				}
				else
				{
					t.RegisterResult((int)this.comboBoxPairingRound.SelectedItem, (int)this.comboBoxPairingTable.SelectedItem, result, true);
				}
			}

			if (registerOk)
			{
				// Updates the pairings data grid view
				this.dataGridViewPairings.SelectedRows[0].Cells[5].Value = EnumDictionary.PairingResultNames[result];

				// Auto select the current table
				int currentSelectedTable = (int)dataGridViewPairings.SelectedRows[0].Cells[0].Value;
				var currentSortColumn = this.dataGridViewPairings.SortedColumn;
				int selectedRound = (Int32)this.comboBoxPairingRound.SelectedItem;
				bool onlyPending = this.checkBoxPendingMatchesOnly.Checked;
				// Grid SortOrder None and Ascending both map to Ascending; only Descending keeps
				// Descending.
				ListSortDirection sortDirection = this.dataGridViewPairings.SortOrder == SortOrder.None ? ListSortDirection.Ascending : this.dataGridViewPairings.SortOrder == SortOrder.Descending ? ListSortDirection.Descending : ListSortDirection.Ascending;

				// Update the UI
				this.CompilePairings(t, selectedRound, onlyPending);
				this.dataGridViewPairings.Sort(currentSortColumn, sortDirection);

				this.comboBoxPairingTable.Items.Clear();
				// The table list uses the same pending-only filter as the grid, so with the filter
				// on, a table whose result was just set drops out unless the new result is None.
				foreach(int x in t.Rounds
					.FirstOrDefault(x => x.RoundNo == selectedRound).Pairings
					.Where(y => !onlyPending || (onlyPending && y.Result == PairingResult.None))
					.Select(z => z.TableNumber).ToArray())
				{
					this.comboBoxPairingTable.Items.Add(x);
				}

				// For example, registering table 3 with the pending-only filter on removes 3, so
				// the first remaining table is selected; if no table remains, the table combo and
				// result group are disabled and the group is hidden.
				if (this.comboBoxPairingTable.Items.Contains(currentSelectedTable))
				{
					this.comboBoxPairingTable.SelectedItem = currentSelectedTable;
				}
				else
				{
					if (this.comboBoxPairingTable.Items.Count > 0)
					{
						this.comboBoxPairingTable.SelectedIndex = 0;
					}
					else
					{
						this.comboBoxPairingTable.Enabled = false;
						this.comboBoxPairingTable.SelectedIndex = -1;
						this.groupBoxPairingMatchResults.Visible = false;
						this.groupBoxPairingMatchResults.Enabled = false;
					}
				}
			}
			else
			{
				this.AddResultHandlers();
			}

            // Standings are offered only when the tournament has exactly one round and that round
            // is finished.
            if(t.Rounds.Where(x => x.Finished).Count() == 1 && t.Rounds.Count == 1)
            {
                // Offer to go to the standings if it is possible
                DialogResult showStandings = MessageBox.Show(MyResources.INFO_STANDINGSAVAILABLE, MyResources.TITLE_INFORMATION, MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                if (showStandings == DialogResult.Yes)
                {
                    this.ShowPanel(PanelType.Standings);
                }
            }
			
			// Tournament finished by everyone played against eachother
			if(t.HasEveryonePlayedAgainstEachOther())
			{
				// The end prompt appears only when everyone has met everyone and the
				// LockedPairings of all rounds add up to zero.
				if(t.Rounds.Sum(x => x.LockedPairings) == 0)
                {
                    DialogResult shgalriNexEnd = MessageBox.Show(MyResources.INFO_TOURNAMENTEND, MyResources.TITLE_INFORMATION, MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    if (shgalriNexEnd == DialogResult.Yes)
                    {
                        this.ShowPanel(PanelType.Standings);
                    }
                }
			}
			
			// UpdateUI runs on every path, including a refused overwrite.
			this.UpdateUI();
		}

		/// <summary>
		/// Rows are added in the order of the chosen round's Tiebreak list, so the grid follows
		/// that list's ranking.
		/// </summary>
		private void CompileStandings(int round)
		{
			Tournament t = this.GetCurrentTournament();
			Logger.Write(LogType.Message, "Main", "Compiling standings table on UI for tournament " + t.TournamentName + " on round " + round);

			List<EnrollmentInfo> roundTiebreak = t.Rounds.FirstOrDefault(x => x.RoundNo == round).Tiebreak;

			this.dataGridViewStandings.Rows.Clear();
			// AllowUserToAddRows is turned on so that Rows[0] exists as the new-row template to
			// clone, and it is turned off again after filling.
			this.dataGridViewStandings.AllowUserToAddRows = true;
			foreach(EnrollmentInfo standing in roundTiebreak)
			{
                // Drop data is read from the tournament's Players entry with the same ID, not from
                // the tiebreak entry.
                EnrollmentInfo p = t.Players.FirstOrDefault(x => x.ID == standing.ID);

				DataGridViewRow r = (DataGridViewRow)this.dataGridViewStandings.Rows[0].Clone();
				r.Cells[0].Value = standing.Rank;
				r.Cells[2].Value = standing.Win;
				r.Cells[3].Value = standing.Points;
				// Column 4 stores the ID, which ApplyStandingsFilters uses to look the player up.
				r.Cells[4].Value = standing.ID;

				if(t.PlayerMethod == PlayerMethod.Individual)
				{
					r.Cells[1].Value = ((Player)standing).GetName(NameOrderOptions.LastName_First) + " (" + standing.ID + ")";
				}
				else
				{
					r.Cells[1].Value = ((Team)standing).TeamName + " (" + standing.ID + ")";
				}

                // The suffix is shown when the drop happened at or before the viewed round: a drop
                // at round 3 appears in the standings of rounds 3 and 5 but not round 2. DrawLock
                // and PlayoffLoss share the playoff text, and other reasons add nothing.
                if (p.DropAtRound.HasValue && p.DropAtRound.Value <= round)
                {
                    switch (p.DropReason)
                    {
                        case DropReason.Cut:
                            r.Cells[1].Value += " - " + string.Format(MyResources.DropCut, p.DropAtRound.Value);
                            break;
                        case DropReason.Drop:
                            r.Cells[1].Value += " - " + string.Format(MyResources.DropDrop, p.DropAtRound.Value);
                            break;
                        case DropReason.DrawLock:
                        case DropReason.PlayoffLoss:
                            r.Cells[1].Value += " - " + string.Format(MyResources.DropPlayoff, p.DropAtRound.Value);
                            break;
                        case DropReason.Top:
                            r.Cells[1].Value += " - " + string.Format(MyResources.DropTop, p.DropAtRound.Value);
                            break;
                    }
                    
                }

				this.dataGridViewStandings.Rows.Add(r);
			}

			this.dataGridViewStandings.AllowUserToAddRows = false;
			this.dataGridViewStandings.ClearSelection();
			this.dataGridViewStandings.CurrentCell = null;
		}

		/// <summary>
		/// A row stays visible only if it passes both the name search and the drop filter; with
		/// dropped players excluded, a player who dropped at round 4 is hidden when viewing round 4
		/// and shown when viewing round 3.
		/// </summary>
		private void ApplyStandingsFilters()
		{
			Tournament t = this.GetCurrentTournament();
			foreach(DataGridViewRow r in this.dataGridViewStandings.Rows)
			{
                EnrollmentInfo p = t.Players
                    .FirstOrDefault(x => x.ID == r.Cells[4].Value as string);

                // The search is case-insensitive and matches column 1, which also holds the ID in
                // parentheses and any drop suffix, so typing an ID finds a row too.
                if (string.IsNullOrWhiteSpace(this.textBoxStandingsSearchPlayer.Text) ||
					(!string.IsNullOrWhiteSpace(this.textBoxStandingsSearchPlayer.Text) && (r.Cells[1].Value as string).ToLower().Contains(this.textBoxStandingsSearchPlayer.Text.ToLower())))
				{
					if (this.checkBoxStandingsDroppedPlayers.Checked)
					{
						r.Visible = true;
					}
					else
					{
                        if (!this.checkBoxStandingsDroppedPlayers.Checked && (!p.DropAtRound.HasValue || (p.DropAtRound.HasValue && p.DropAtRound.Value > (int)this.comboBoxStandingsRound.SelectedItem)))
                        {
                            r.Visible = true;
                        }
                        else
                        {
                            r.Visible = false;
                        }
                    }
				}
				else
				{
					r.Visible = false;
				}
			}
		}

		/// <summary>
		/// When tournament finishes shows the cut window to start the playoff bracket.
		/// It supports starting the playoff with the N best performing players, with X points
		/// or with an exact Y number of players. Notice that the tiebreaks will split ranks 
		/// with less players than the dynamic number established and the selection of them needs
		/// to be decided by judgement.
		/// </summary>
		private void CutPlayoff()
		{
			// The three flags are checked independently, so if more than one is set, StartPlayoff
			// runs once for each, in this order.
			using (FormPlayoffCut frm = new FormPlayoffCut())
			{
				if (frm.ShowDialog() == DialogResult.OK)
				{
					Tournament t = this.GetCurrentTournament();

					if(frm.StartBrackets)
					{
						t.StartPlayoff(frm.BracketsValue, DropReason.Top, this.SelectPlayoffPlayersOfSameRank);
						// Only the bracket path sets PlayoffRound, to one past the highest
						// existing round number.
						t.PlayoffRound = t.Rounds.Max(x => x.RoundNo) + 1;
					}

					if(frm.StartWithMinPoints)
					{
						// The count uses Win, not Points: with MinPointsValue 9 and five players
						// whose Win is at least 9, StartPlayoff receives 5.
						t.StartPlayoff(t.Players.Count(x => x.Win >= frm.MinPointsValue), DropReason.Cut, this.SelectPlayoffPlayersOfSameRank);
					}

					if(frm.StartWithXPlayers)
					{
						t.StartPlayoff(frm.HowManyPlayersValue, DropReason.Cut, this.SelectPlayoffPlayersOfSameRank);	
					}

					// The next round is paired after any OK, even if no flag was set.
					this.PairNextRound();
				}
			}
		}

		/// <summary>
		/// Some players share the same rank and points, so they are tiebreaking against eachother.
		/// The exact amount of playoff selectable players will need to be established by judgement
		/// so here is presented the form to do so while showing the limit and characteristics (tiebreak values).
		/// </summary>
		/// <param name="sameRank">Players that have the same rank with their characteristics</param>
		/// <param name="selectable">Players that may get into the playoff bracket</param>
		/// <returns>Array with the selected players of the list input on method call</returns>
		private int[] SelectPlayoffPlayersOfSameRank(List<string> sameRank, int selectable)
		{
			// Returns the indices within sameRank of the chosen players, or null when the dialog
			// is not confirmed with OK.
			using (FormPlayoffCutSameRank frm = new FormPlayoffCutSameRank(sameRank.ToArray(), selectable))
			{
				if(frm.ShowDialog() == DialogResult.OK)
				{
					return frm.GetSelectedPlayersIndex;
				}
			}

			return null;
		}

		/// <summary>
		/// Checks for software updates downloading a file from the webpage.
		/// </summary>
		private async void CheckUpdates()
		{
			// A null update means no update data. Any version string that differs from the running
			// assembly's triggers the prompt, and the download icon is shown whether the user
			// accepts or refuses.
			var update = await TalraVik.CheckUpdates(Assembly.GetExecutingAssembly());
			if (update != null)
			{
				string version = Assembly.GetExecutingAssembly().AssemblyVersion();

				if (update.NewVersion != version)
				{
					DialogResult result = MessageBox.Show(string.Format(MyResources.UPDATE_AVAILABLE_QUESTION, version, update.NewVersion, update.Size, update.ReleaseDate.ToShortDateString(), update.Changelog), MyResources.TITLE_INFORMATION, MessageBoxButtons.YesNo, MessageBoxIcon.Information);

					if (result == DialogResult.Yes)
					{
						using (FormUpdate frm = new FormUpdate())
						{
							frm.ShowDialog();
						}
					}
					else
					{
						Logger.Write(LogType.Warning, "Main", "Refusing to update software");
					}

					this.toolStripStatusLabelDownloadIcon.Visible = true;
				}
			}
		}

		private async void UpdateAllPlayers()
		{
			// The global player list is rebuilt only when UpdatePlayers returns true.
			if(await TalraVik.UpdatePlayers())
			{
				this.CompileGlobalPlayers();
			}
		}
		
		/// <summary>
		/// When clicking the object it will show the RNG form.
		/// </summary>
		private void OpenRNG()
		{
			// FormRandom is created on first use and reused afterwards, so the same form instance
			// is shown every time.
			if (this.FormRandom == null)
			{
				this.FormRandom = new FormRandom();
			}

			this.FormRandom.ShowDialog();
		}

		/// <summary>
		/// When clicking the object it iwll show the logh file.
		/// </summary>
		private void OpenLogFile()
		{
			using (FormLogger frm = new FormLogger())
			{
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// It shows the options form of the software on the click event.
		/// </summary>
		private void OpenOptions()
		{
			using(FormOptions frm = new FormOptions())
			{
				frm.ShowDialog();
			}

			// UpdateUI runs after the options dialog closes, whatever button closed it.
			this.UpdateUI();
		}
		
		private void ShowSoftwareInformations()
		{
			using (FormAbout frm = new FormAbout())
			{
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Tries to show the guide as a help file in user machine.
		/// </summary>
		private void ShowSoftwareGuide()
		{
			// Help.chm is expected next to the entry assembly. A missing file is thrown into the
			// same catch as a failed Process.Start, so both cases show MISSING_GUIDE.
			string documentationPath = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "Help.chm");

			try
			{
				if(!File.Exists(documentationPath))
				{
					throw new System.Exception();
				}

				// UseShellExecute true lets the operating system open the .chm with its associated
				// viewer.
				Process.Start(new ProcessStartInfo(documentationPath) { UseShellExecute = true });
			}
			catch
			{
				MessageBox.Show(MyResources.MISSING_GUIDE, MyResources.TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		/// <summary>
		/// Tells that ranked fights are disabled.
		/// </summary>
		private void ShowRankedFights()
		{
			MessageBox.Show(MyResources.RankedFights_Disabled, MyResources.TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		
		/// <summary>
		/// Reloads the ranked fight grid from the cached RankedFights, or from a fresh sync when
		/// syncAgain is true; a null list leaves the grid empty.
		/// </summary>
		private async Task UpdateRankedFights(bool syncAgain)
		{
			Logger.Write(LogType.Message, "Main", "Compiling ranked fights on UI");
			this.panelRankedFights.Enabled = false;

			var fights = PelneLinEngine.RankedFights;
			if (syncAgain)
			{
				fights = await PelneLinEngine.SyncRankedFights();
			}

			// SelectionChanged is detached during the rebuild and reattached before row 0 is
			// selected, so the handler runs only for that final selection.
			this.dataGridViewCurrentRankedFights.SelectionChanged -= this.DataGridViewCurrentRankedFights_SelectionChanged;
			this.dataGridViewCurrentRankedFights.Rows.Clear();
			this.dataGridViewCurrentRankedFights.AllowUserToAddRows = true;
			
			if(fights != null)
			{
				foreach (var ranked in fights)
				{
					// Rows[0] is the new-row template made available by AllowUserToAddRows; column
					// 0 keeps the fight Id that RegisterRankedResult reads back.
					DataGridViewRow r = (DataGridViewRow)this.dataGridViewCurrentRankedFights.Rows[0].Clone();
					r.Cells[0].Value = ranked.Id;
					r.Cells[1].Value = ranked.Player1.GetName(NameOrderOptions.LastName_First);
					r.Cells[2].Value = ranked.Player2.GetName(NameOrderOptions.LastName_First);
					this.dataGridViewCurrentRankedFights.Rows.Add(r);
				}
			}

			
			this.dataGridViewCurrentRankedFights.AllowUserToAddRows = false;
			this.dataGridViewCurrentRankedFights.ClearSelection();
			this.dataGridViewCurrentRankedFights.CurrentCell = null;

			// The result group and the cancel button are reset to hidden and disabled on each
			// reload.
			this.groupBoxRankedFightResult.Visible = false;
			this.groupBoxRankedFightResult.Enabled = false;
			this.buttonCancelRankedFight.Visible = false;
			this.buttonCancelRankedFight.Enabled = false;

			this.dataGridViewCurrentRankedFights.SelectionChanged += this.DataGridViewCurrentRankedFights_SelectionChanged;
			if (this.dataGridViewCurrentRankedFights.Rows.Count > 0)
			{
				this.dataGridViewCurrentRankedFights.Rows[0].Selected = true;
			}

			this.panelRankedFights.Enabled = true;
			// The log compares the number of grid rows with the number of fights received,
			// counting zero for a null list.
			Logger.Write(LogType.Message, "Main", "Displaying " + this.dataGridViewCurrentRankedFights.Rows.Count.ToString() + " ranked fights of " + (fights?.Count ?? 0).ToString());
		}
		
		/// <summary>
		/// Does nothing when no row is selected or when the selected Id is not in the cached
		/// RankedFights.
		/// </summary>
		private async Task RegisterRankedResult(PairingResult result)
		{
			if(this.dataGridViewCurrentRankedFights.SelectedRows.Count > 0)
			{
				var r = this.dataGridViewCurrentRankedFights.SelectedRows[0];
				var fight = PelneLinEngine.RankedFights.FirstOrDefault(x => x.Id == r.Cells[0].Value as string);
				if(fight != null)
				{
					// The confirmation names Player1 only for Player1Win; any other result names
					// Player2.
					if (MessageBox.Show(string.Format(MyResources.ConfirmRankedResult, (result == PairingResult.Player1Win ? fight.Player1 : fight.Player2).GetName(NameOrderOptions.FirstName_First)), MyResources.TITLE_INFORMATION, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
					{
						// The success message appears only on a true return, but the grid is
						// reloaded from the cache without a new sync after any confirmed attempt.
						if(await PelneLinEngine.RegisterRankedResult(fight.Id, result))
						{
							MessageBox.Show(MyResources.RankedResultOk, MyResources.TITLE_INFORMATION, MessageBoxButtons.OK, MessageBoxIcon.Information);
						}

						await this.UpdateRankedFights(false);
					}
				}
			}
		}
	}
}
