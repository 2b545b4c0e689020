/*
 * A Windows Forms dialog that either builds a new Tournament or edits one taken from
 * PelneLinEngine.OpenTournaments by its EventID. The constructors choose the mode and lock
 * controls, then Load fills the combo boxes from the EnumDictionary name tables, filters the
 * tournament types and copies any existing values into the controls. While the dialog is open,
 * changing the tournament type regenerates the event code through GenerateEventID and repaints the
 * banner, and changing the player method also repaints it. On confirm the inputs are validated and
 * written into the Tournament property, which the caller reads once the dialog returns OK.
 */
using CalleDor.Engine;
using CalleDor.Engine.Models;
using CalleDor.Engine.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace CalleDor.Windows
{
	/// <summary>
	/// Tournament is null while a new tournament is being set up and holds the result after a
	/// successful confirm.
	/// </summary>
	public class FormTournamentSettings : Form
	{
		/// <summary>
		/// Owns the ToolTip, which is created with this container and released in Dispose.
		/// </summary>
		IContainer components;
		Label labelTournamentName, labelEventID, labelDate, labelType, labelPairing, labelPlayer, labelDescription;
		TextBox textBoxTournamentName, textBoxEventID;
		DateTimePicker dateTimePicker;
		ComboBox comboBoxType, comboBoxPairing, comboBoxPlayer;
		TextBox textBoxDescription, textBoxPairingInformation;
		Button buttonConfirm, buttonCancel;
		ComboBox comboBoxTournamentType;
		Label label1;
		CheckBox checkBoxAutoNotifications;
		ToolTip toolTip;
		PictureBox pictureBoxCurrentTournament;

		/// <summary>
		/// Set by the id constructor, or by ButtonConfirm_Click when a new tournament is created;
		/// otherwise null.
		/// </summary>
		public Tournament Tournament { get; private set; }
		
		/// <summary>
		/// Leaves Tournament null, so Load keeps the fields blank and confirm builds a new object.
		/// </summary>
		public FormTournamentSettings()
		{
			Logger.Write(LogType.Message, nameof(Tournament), "Initializing new tournament settings window");
			InitializeComponent();
		}
		/// <summary>
		/// Edits the instance found in OpenTournaments, so the edit branch of confirm writes
		/// straight into that shared object.
		/// </summary>
		public FormTournamentSettings(string id)
		{
			// The id must be the EventID of an open tournament, because the tournament name is
			// read on the next line.
			Tournament = (PelneLinEngine.OpenTournaments.FirstOrDefault(x => x.EventID == id));
			Logger.Write(LogType.Message, nameof(Tournament), $"Initializing tournament settings window for {Tournament.TournamentName}");
			InitializeComponent();
			// Pairing and player method are fixed once a tournament exists, and the edit branch of
			// ButtonConfirm_Click never writes them back.
			comboBoxPairing.Enabled = false;
			comboBoxPlayer.Enabled = false;
			// Only Cancel stays usable on a consolidated tournament, so the dialog can be viewed
			// but not changed.
			if (Tournament.Consolidated)
			{
				comboBoxTournamentType.Enabled = false;
				comboBoxType.Enabled = false;
				textBoxTournamentName.Enabled = false;
				textBoxDescription.Enabled = false;
				dateTimePicker.Enabled = false;
				buttonConfirm.Enabled = false;
				checkBoxAutoNotifications.Enabled = false;
            }
		}

		/// <summary>
		/// Runs after either constructor and before the form is shown, so Tournament already tells
		/// which mode applies.
		/// </summary>
		void FormTournamentSettings_Load(object sender, EventArgs e)
		{
			// These items are plain strings, so the selected index is the only link back to the
			// enum value.
			foreach (KeyValuePair<EventType, string> item in EnumDictionary.EventTypeNames)
				comboBoxType.Items.Add(item.Value);
			foreach (KeyValuePair<PairingMethod, string> item in EnumDictionary.PairingMethodNames)
				comboBoxPairing.Items.Add(item.Value);
			foreach (KeyValuePair<PlayerMethod, string> item in EnumDictionary.PlayerMethodNames)
				comboBoxPlayer.Items.Add(item.Value);

			// The handler is detached while the lists are filled, so binding the data source,
			// clearing the selection and loading an existing tournament never run GenerateEventID
			// and never overwrite the stored EventID. It is reattached at the end of Load.
			comboBoxTournamentType.SelectedIndexChanged -= ComboBoxTournamentType_SelectedIndexChanged;

			// Works on a copy so the shared name dictionary keeps every type. The removed types
			// cannot be chosen for a new tournament, and the OW types are offered only while
			// IsOWLogged is true.
			Dictionary<TournamentType, string> filteredList = new Dictionary<TournamentType, string>(EnumDictionary.TournamentTypeNames);
			filteredList.Remove(TournamentType.Fetival);
			filteredList.Remove(TournamentType.Worlds);
			filteredList.Remove(TournamentType.StoreEvent);
			filteredList.Remove(TournamentType.CCL);
			filteredList.Remove(TournamentType.SummerFighter);
			// Checked once per Load, so the list does not change while the dialog is open.
			if (!PelneLinEngine.IsOWLogged())
			{
				filteredList.Remove(TournamentType.Top100);
				filteredList.Remove(TournamentType.NationalsJunior);
				filteredList.Remove(TournamentType.Nationals);
                filteredList.Remove(TournamentType.SuperSeriesFinal);
                filteredList.Remove(TournamentType.SuperSeriesQualifier);
			}
			// Items are KeyValuePair entries, so SelectedValue is the boxed TournamentType key.
			comboBoxTournamentType.DataSource = new BindingSource(filteredList, null);
			comboBoxTournamentType.DisplayMember = "Value";
			comboBoxTournamentType.ValueMember = "Key";

			// The three method lists never start empty, while the tournament type list is left
			// unselected.
			if (comboBoxType.Items.Count > 0)
				comboBoxType.SelectedIndex = 0;
			// Setting the index raises ComboBoxPairing_SelectedIndexChanged, which fills the
			// pairing description for the first method.
			if (comboBoxPairing.Items.Count > 0)
				comboBoxPairing.SelectedIndex = 0;
			// This raises ComboBoxPlayer_SelectedIndexChanged and so schedules a repaint of the
			// banner.
			if (comboBoxPlayer.Items.Count > 0)
				comboBoxPlayer.SelectedIndex = 0;

			// Binding a data source selects its first item. Clearing it makes a new tournament
			// pick a type on purpose, which the check in ButtonConfirm_Click enforces.
			comboBoxTournamentType.SelectedIndex = -1;
			// For a new tournament the code stays empty until a type is picked, because the
			// handler that fills it is still detached.
			textBoxEventID.Text = string.Empty;
			if (Tournament != null)
			{
				textBoxTournamentName.Text = Tournament.TournamentName;
				textBoxDescription.Text = Tournament.Description;
				textBoxEventID.Text = Tournament.EventID;
				// DateTimePicker throws if the stored date lies outside its MinDate to MaxDate
				// range.
				dateTimePicker.Value = Tournament.EventDate;
				// Casting between enum and SelectedIndex requires the EnumDictionary entries to be
				// enumerated in the order of the enum values, starting at 0.
				comboBoxPairing.SelectedIndex = (int)Tournament.PairingMethod;
				comboBoxPlayer.SelectedIndex = (int)Tournament.PlayerMethod;

				// A type removed from the filtered list is put back for this tournament alone, so
				// it stays selected and the tournament keeps it on confirm.
				if (filteredList.ContainsKey(Tournament.T_Type))
					comboBoxTournamentType.SelectedValue = Tournament.T_Type;
				else
				{
					// The indexer throws KeyNotFoundException if TournamentTypeNames has no entry
					// for the stored type.
					filteredList.Add(Tournament.T_Type, EnumDictionary.TournamentTypeNames[Tournament.T_Type]);
					// The combo does not see entries added to the dictionary after binding, so a
					// fresh BindingSource is created to list the added type.
					comboBoxTournamentType.DataSource = new BindingSource(filteredList, null);
					comboBoxTournamentType.SelectedValue = Tournament.T_Type;
				}

				// EventType uses the same index-to-enum mapping as the pairing and player lists.
				comboBoxType.SelectedIndex = (int)Tournament.EventType;
				checkBoxAutoNotifications.Checked = Tournament.AutoNotification;
			}

			// From here on, every type choice rewrites the event code box.
			comboBoxTournamentType.SelectedIndexChanged += ComboBoxTournamentType_SelectedIndexChanged;
		}

		/// <summary>
		/// Read-only boxes can still get focus from a click, so focus moves to the next editable
		/// control.
		/// </summary>
		void EnterReplacer(object sender, EventArgs e)
		{
			if (sender == textBoxPairingInformation)
				ActiveControl = comboBoxPairing;
			if (sender == textBoxEventID)
				ActiveControl = textBoxDescription;
		}
		/// <summary>
		/// Runs both on user choices and on the SelectedIndex assignments made in Load.
		/// </summary>
		void ComboBoxPairing_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The combo lists PairingMethodNames in enum order, so its index is the PairingMethod.
			switch ((PairingMethod)comboBoxPairing.SelectedIndex)
			{
				case PairingMethod.SwissDraw:
					textBoxPairingInformation.Text = MyResources.PairingMethodSwiss;
					break;
				case PairingMethod.SingleElimination:
					textBoxPairingInformation.Text = MyResources.PairingMethodSingleElimination;
					break;
				case PairingMethod.DoubleSwissElimination:
					textBoxPairingInformation.Text = MyResources.PairingMethodDoubleSwissElimination;
					break;
				case PairingMethod.RoundRobin:
					textBoxPairingInformation.Text = MyResources.PairingMethodRoundRobin;
					break;
				// Covers SelectedIndex -1 and any method without a description text.
				default:
					textBoxPairingInformation.Text = string.Empty;
					break;
			}
		}
		/// <summary>
		/// The checks run in a fixed order: name, event type, pairing, player, then tournament
		/// type. The first failure shows a message, logs a warning, focuses the control and returns
		/// without setting DialogResult, so the dialog stays open.
		/// </summary>
		void ButtonConfirm_Click(object sender, EventArgs e)
		{
			// A consolidated tournament skips validation and every update, but the dialog still
			// closes with OK.
			if (Tournament == null || !Tournament.Consolidated)
			{
				if (string.IsNullOrWhiteSpace(textBoxTournamentName.Text))
				{
					MessageBox.Show(MyResources.TournamentNameError, MyResources.TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
					Logger.Write(LogType.Warning, nameof(Tournament), "Tournament settings: missing tournament name");
					textBoxTournamentName.Focus();
					return;
				}
				if (comboBoxType.SelectedIndex == -1)
				{
					MessageBox.Show(MyResources.TournamentTypeMethodError, MyResources.TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
					Logger.Write(LogType.Warning, nameof(Tournament), "Tournament settings: missing type method");
					comboBoxType.Focus();
					return;
				}
				if (comboBoxPairing.SelectedIndex == -1)
				{
					MessageBox.Show(MyResources.TournamentPairingsError, MyResources.TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
					Logger.Write(LogType.Warning, nameof(Tournament), "Tournament settings: missing pairing method");
					comboBoxPairing.Focus();
					return;
				}
				if (comboBoxPlayer.SelectedIndex == -1)
				{
					MessageBox.Show(MyResources.TournamentPlayerMethodError, MyResources.TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
					Logger.Write(LogType.Warning, nameof(Tournament), "Tournament settings: missing player method");
					comboBoxPlayer.Focus();
					return;
				}
				// Load clears this selection, so this is the check that stops a new tournament
				// confirmed without a type.
				if (comboBoxTournamentType.SelectedIndex == -1)
				{
					MessageBox.Show(MyResources.TournamentTTypeMethodError, MyResources.TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
					Logger.Write(LogType.Warning, nameof(Tournament), "Tournament settings: missing tournament type method");
					comboBoxTournamentType.Focus();
					return;
				}

				// A new tournament takes its EventID from the text box, which holds the last
				// GenerateEventID result, or an empty string if generation failed.
				Logger.Write(LogType.Message, nameof(Tournament), "Updating tournament informations");
				// A new tournament starts with empty rounds, players and judges, is not
				// consolidated and has playoff round 0.
				if (Tournament == null)
					Tournament = new Tournament()
					{
						Description = textBoxDescription.Text,
						EventDate = dateTimePicker.Value,
						EventID = textBoxEventID.Text,
						T_Type = (TournamentType)comboBoxTournamentType.SelectedValue,
						EventType = (EventType)comboBoxType.SelectedIndex,
						PairingMethod = (PairingMethod)comboBoxPairing.SelectedIndex,
						Rounds = new List<Round>(),
						PlayerMethod = (PlayerMethod)comboBoxPlayer.SelectedIndex,
						Players = new List<EnrollmentInfo>(),
						TournamentName = textBoxTournamentName.Text,
						Consolidated = false,
						PlayoffRound = 0,
						Judges = new List<Staff>(),
						AutoNotification = checkBoxAutoNotifications.Checked
					};
				else
				{
					// Editing keeps the EventID, pairing and player methods, rounds, players and
					// judges. Only these fields change.
					Tournament.Description = textBoxDescription.Text;
					Tournament.EventDate = dateTimePicker.Value;
					Tournament.TournamentName = textBoxTournamentName.Text;
					// The -1 check above guarantees a selection, so SelectedValue holds a boxed
					// TournamentType here.
					Tournament.T_Type = (TournamentType)comboBoxTournamentType.SelectedValue;
					Tournament.EventType = (EventType)comboBoxType.SelectedIndex;
					Tournament.AutoNotification = checkBoxAutoNotifications.Checked;
				}
			}
			// Setting DialogResult on a modal form closes it, and the caller sees OK.
			DialogResult = DialogResult.OK;
		}
		/// <summary>
		/// Detached during Load, so it reacts only to changes made after the form has loaded.
		/// </summary>
		void ComboBoxTournamentType_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// When the selection is cleared, SelectedValue is null and unboxing it to
				// TournamentType throws. The catch then empties the event code.
				textBoxEventID.Text = Tournament.GenerateEventID((TournamentType)comboBoxTournamentType.SelectedValue);
				// Forces a repaint so the picture follows the newly selected type.
				pictureBoxCurrentTournament.Invalidate();
			}
			catch
			{
				// Every exception, whether from the unboxing or from GenerateEventID, ends with an
				// empty code.
				textBoxEventID.Text = string.Empty;
			}
		}
		/// <summary>
		/// The player method decides which banner the Fetival, LaunchEvent and Nationals types
		/// show.
		/// </summary>
		void ComboBoxPlayer_SelectedIndexChanged(object sender, EventArgs e)
		{
			pictureBoxCurrentTournament.Invalidate();
		}
		void PictureBoxCurrentTournament_Paint(object sender, PaintEventArgs e)
		{
			// The cast holds because this handler is attached only to pictureBoxCurrentTournament.
			PictureBox pictureBox = (PictureBox)sender;
			Graphics g = e.Graphics;

			Image imageOut = null;
			// default(PlayerMethod) is the value 0. With no selection the cast gives -1, which is
			// neither standard nor power.
			bool isStandard = (PlayerMethod)comboBoxPlayer.SelectedIndex == default(PlayerMethod);
			bool isPowerEnabled = (PlayerMethod)comboBoxPlayer.SelectedIndex == PlayerMethod.TwoPlayersTeam || (PlayerMethod)comboBoxPlayer.SelectedIndex == PlayerMethod.ThreePlayersTeam;

			// With no type selected the box stays blank. The player flags above are computed
			// before this early exit.
			if (comboBoxTournamentType.SelectedValue == null)
				return;

			switch ((TournamentType)comboBoxTournamentType.SelectedValue)
			{
				// Generic gets no image, just like any value that falls to default.
				case TournamentType.Generic:
					break;
				case TournamentType.CCL:
					imageOut = Resources.CardCapital;
					break;
				case TournamentType.SummerFighter:
					imageOut = Resources.SummerFighter;
					break;
				case TournamentType.Fetival:
					if (isStandard)
						imageOut = Resources.VanguardFestival;
					else if (isPowerEnabled)
						imageOut = Resources.CerberusFestival;
					break;
				// Worlds and StoreEvent share one image.
				case TournamentType.Worlds:
				case TournamentType.StoreEvent:
					imageOut = Resources.StoreQualifier;
					break;
				case TournamentType.RegionalQualifier:
					imageOut = Resources.RegionalQualifier;
					break;
				case TournamentType.SuperSeriesQualifier:
					imageOut = Resources.ItalianSuperSeriesQualif;
					break;
				case TournamentType.SuperSeriesFinal:
					imageOut = Resources.ItalianSuperSeries;
					break;
				// Only the team player methods get a launch image, and a standard launch event
				// shows nothing.
				case TournamentType.LaunchEvent:
					if (isPowerEnabled)
						imageOut = Resources.CerberusLaunch;
					break;
				case TournamentType.Nationals:
					if (isStandard)
						imageOut = Resources.National;
					else if (isPowerEnabled)
						imageOut = Resources.National_Team;
					break;
				case TournamentType.NationalsJunior:
					imageOut = Resources.NationalJuniores;
					break;
				case TournamentType.Top100:
					imageOut = Resources.Top100;
					break;
				default:
					break;
			}
			if (imageOut == null)
				return;

			// The image is scaled uniformly to fit and drawn at the top-left corner. For example,
			// a 400x100 image in a 200x100 box gives a width scale of 0.5 and a height scale of
			// 1.0, so it is drawn at 200x50.
			float widthScale = ((float)pictureBox.Width / imageOut.Width);
			// When height is the tighter limit, a 100x400 image in a 200x100 box has a width scale
			// of 2 and a height scale of 0.25, so it is drawn at 25x100.
			float finalScale = Math.Min(((float)pictureBox.Height / imageOut.Height), widthScale);
			// The cast truncates, so the drawn size can be up to one pixel smaller than the exact
			// scaled size.
			int width = (int)(imageOut.Width * finalScale);
			int height = (int)(imageOut.Height * finalScale);

			g.InterpolationMode = InterpolationMode.HighQualityBicubic;
			g.DrawImage(imageOut, 0, 0, width, height);
			// Disposed after every paint, so each Resources access must hand out an image that
			// nothing else keeps using.
			imageOut.Dispose();
		}

		#region INIT
		/// <summary>
		/// Disposes the container and with it the ToolTip. The base Form disposes the child
		/// controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the controls, applies the localized layout and texts from the form's resources
		/// and wires the event handlers. Confirm is the AcceptButton and Cancel is the
		/// CancelButton, so the Enter key runs ButtonConfirm_Click and the Escape key closes the
		/// dialog with Cancel. Auto notifications start checked, so a new tournament gets them
		/// unless the user clears the box.
		/// </summary>
		void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTournamentSettings));
            this.labelTournamentName = new System.Windows.Forms.Label();
            this.labelEventID = new System.Windows.Forms.Label();
            this.labelDate = new System.Windows.Forms.Label();
            this.labelType = new System.Windows.Forms.Label();
            this.labelPairing = new System.Windows.Forms.Label();
            this.labelPlayer = new System.Windows.Forms.Label();
            this.labelDescription = new System.Windows.Forms.Label();
            this.textBoxTournamentName = new System.Windows.Forms.TextBox();
            this.textBoxEventID = new System.Windows.Forms.TextBox();
            this.dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.comboBoxType = new System.Windows.Forms.ComboBox();
            this.comboBoxPairing = new System.Windows.Forms.ComboBox();
            this.comboBoxPlayer = new System.Windows.Forms.ComboBox();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.textBoxPairingInformation = new System.Windows.Forms.TextBox();
            this.buttonConfirm = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.comboBoxTournamentType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxAutoNotifications = new System.Windows.Forms.CheckBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pictureBoxCurrentTournament = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCurrentTournament)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTournamentName
            // 
            resources.ApplyResources(this.labelTournamentName, "labelTournamentName");
            this.labelTournamentName.Name = "labelTournamentName";
            // 
            // labelEventID
            // 
            resources.ApplyResources(this.labelEventID, "labelEventID");
            this.labelEventID.Name = "labelEventID";
            // 
            // labelDate
            // 
            resources.ApplyResources(this.labelDate, "labelDate");
            this.labelDate.Name = "labelDate";
            // 
            // labelType
            // 
            resources.ApplyResources(this.labelType, "labelType");
            this.labelType.Name = "labelType";
            // 
            // labelPairing
            // 
            resources.ApplyResources(this.labelPairing, "labelPairing");
            this.labelPairing.Name = "labelPairing";
            // 
            // labelPlayer
            // 
            resources.ApplyResources(this.labelPlayer, "labelPlayer");
            this.labelPlayer.Name = "labelPlayer";
            // 
            // labelDescription
            // 
            resources.ApplyResources(this.labelDescription, "labelDescription");
            this.labelDescription.Name = "labelDescription";
            // 
            // textBoxTournamentName
            // 
            resources.ApplyResources(this.textBoxTournamentName, "textBoxTournamentName");
            this.textBoxTournamentName.Name = "textBoxTournamentName";
            // 
            // textBoxEventID
            // 
            resources.ApplyResources(this.textBoxEventID, "textBoxEventID");
            this.textBoxEventID.Name = "textBoxEventID";
            this.textBoxEventID.ReadOnly = true;
            this.textBoxEventID.TabStop = false;
            this.textBoxEventID.Enter += new System.EventHandler(this.EnterReplacer);
            // 
            // dateTimePicker
            // 
            resources.ApplyResources(this.dateTimePicker, "dateTimePicker");
            this.dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker.Name = "dateTimePicker";
            // 
            // comboBoxType
            // 
            this.comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxType.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxType, "comboBoxType");
            this.comboBoxType.Name = "comboBoxType";
            // 
            // comboBoxPairing
            // 
            this.comboBoxPairing.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPairing.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxPairing, "comboBoxPairing");
            this.comboBoxPairing.Name = "comboBoxPairing";
            this.comboBoxPairing.SelectedIndexChanged += new System.EventHandler(this.ComboBoxPairing_SelectedIndexChanged);
            // 
            // comboBoxPlayer
            // 
            this.comboBoxPlayer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPlayer.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxPlayer, "comboBoxPlayer");
            this.comboBoxPlayer.Name = "comboBoxPlayer";
            this.comboBoxPlayer.SelectedIndexChanged += new System.EventHandler(this.ComboBoxPlayer_SelectedIndexChanged);
            // 
            // textBoxDescription
            // 
            resources.ApplyResources(this.textBoxDescription, "textBoxDescription");
            this.textBoxDescription.Name = "textBoxDescription";
            // 
            // textBoxPairingInformation
            // 
            resources.ApplyResources(this.textBoxPairingInformation, "textBoxPairingInformation");
            this.textBoxPairingInformation.Name = "textBoxPairingInformation";
            this.textBoxPairingInformation.ReadOnly = true;
            this.textBoxPairingInformation.TabStop = false;
            this.textBoxPairingInformation.Enter += new System.EventHandler(this.EnterReplacer);
            // 
            // buttonConfirm
            // 
            resources.ApplyResources(this.buttonConfirm, "buttonConfirm");
            this.buttonConfirm.Name = "buttonConfirm";
            this.buttonConfirm.UseVisualStyleBackColor = true;
            this.buttonConfirm.Click += new System.EventHandler(this.ButtonConfirm_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // comboBoxTournamentType
            // 
            this.comboBoxTournamentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTournamentType.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxTournamentType, "comboBoxTournamentType");
            this.comboBoxTournamentType.Name = "comboBoxTournamentType";
            this.comboBoxTournamentType.SelectedIndexChanged += new System.EventHandler(this.ComboBoxTournamentType_SelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // checkBoxAutoNotifications
            // 
            resources.ApplyResources(this.checkBoxAutoNotifications, "checkBoxAutoNotifications");
            this.checkBoxAutoNotifications.Checked = true;
            this.checkBoxAutoNotifications.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAutoNotifications.Name = "checkBoxAutoNotifications";
            this.toolTip.SetToolTip(this.checkBoxAutoNotifications, resources.GetString("checkBoxAutoNotifications.ToolTip"));
            this.checkBoxAutoNotifications.UseVisualStyleBackColor = true;
            // 
            // pictureBoxCurrentTournament
            // 
            resources.ApplyResources(this.pictureBoxCurrentTournament, "pictureBoxCurrentTournament");
            this.pictureBoxCurrentTournament.Name = "pictureBoxCurrentTournament";
            this.pictureBoxCurrentTournament.TabStop = false;
            this.pictureBoxCurrentTournament.Paint += new System.Windows.Forms.PaintEventHandler(this.PictureBoxCurrentTournament_Paint);
            // 
            // FormTournamentSettings
            // 
            this.AcceptButton = this.buttonConfirm;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.pictureBoxCurrentTournament);
            this.Controls.Add(this.checkBoxAutoNotifications);
            this.Controls.Add(this.comboBoxTournamentType);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonConfirm);
            this.Controls.Add(this.textBoxPairingInformation);
            this.Controls.Add(this.textBoxDescription);
            this.Controls.Add(this.comboBoxPlayer);
            this.Controls.Add(this.comboBoxPairing);
            this.Controls.Add(this.comboBoxType);
            this.Controls.Add(this.dateTimePicker);
            this.Controls.Add(this.textBoxEventID);
            this.Controls.Add(this.textBoxTournamentName);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.labelPlayer);
            this.Controls.Add(this.labelPairing);
            this.Controls.Add(this.labelType);
            this.Controls.Add(this.labelDate);
            this.Controls.Add(this.labelEventID);
            this.Controls.Add(this.labelTournamentName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTournamentSettings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FormTournamentSettings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCurrentTournament)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
