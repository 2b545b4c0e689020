using System.Drawing;
using System.Windows.Forms;

namespace CalleDor.Windows
{
    public partial class FormMain : Form
    {
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
			var dataGridViewCellStyle1 = new DataGridViewCellStyle();
			var dataGridViewCellStyle2 = new DataGridViewCellStyle();
			var dataGridViewCellStyle3 = new DataGridViewCellStyle();
			var dataGridViewCellStyle4 = new DataGridViewCellStyle();
			splitContainerMain = new SplitContainer();
			panelLogos = new Panel();
			pictureBoxOrientalLogo = new PictureBox();
			pictureBoxTelvanorLogo = new PictureBox();
			pictureBoxVGLogo = new PictureBox();
			panelRankedFights = new Panel();
			splitContainerRankedFights = new SplitContainer();
			buttonCancelRankedFight = new Button();
			buttonRankedFightsHistory = new Button();
			buttonSyncRankedFights = new Button();
			buttonCreateNewRankedFight = new Button();
			groupBoxRankedFightResult = new GroupBox();
			radioButtonRankedFightPending = new RadioButton();
			radioButtonRankedFightWinPlayer2 = new RadioButton();
			radioButtonRankedFightWinPlayer1 = new RadioButton();
			dataGridViewCurrentRankedFights = new DataGridView();
			rankedFightId = new DataGridViewTextBoxColumn();
			rankedFightPlayer1 = new DataGridViewTextBoxColumn();
			rankedFightPlayer2 = new DataGridViewTextBoxColumn();
			panelDashboard = new Panel();
			panelDashboardTournamentRecap = new Panel();
			tableLayoutPanelDashboardRecapData = new TableLayoutPanel();
			groupBoxRecapSettings = new GroupBox();
			buttonRecapCloseT = new Button();
			buttonRecapStaff = new Button();
			buttonRecapEditTInfo = new Button();
			buttonRecapValidateT = new Button();
			groupBoxRecapRounds = new GroupBox();
			labelRecapPendingMCount = new Label();
			labelRecapCompletedRCount = new Label();
			labelRecapCurrenRCount = new Label();
			labelRecapPendingM = new Label();
			labelRecapCompletedR = new Label();
			labelRecapCurrenR = new Label();
			groupBoxRecapPlayers = new GroupBox();
			labelRecapDroppedPCount = new Label();
			labelRecapActivePCount = new Label();
			labelRecapEnrolledPCount = new Label();
			labelRecapDroppedP = new Label();
			labelRecapActiveP = new Label();
			labelRecapEnrolledP = new Label();
			panelDashboardRecapInfo = new Panel();
			labelRecapTournamentTypeVal = new Label();
			labelRecapTournamentType = new Label();
			labelRecapTNameVal = new Label();
			labelRecapDateVal = new Label();
			labelRecapStatusVal = new Label();
			labelRecapFormatVal = new Label();
			labelRecapEventIDVal = new Label();
			labelRecapPairMethodVal = new Label();
			labelRecapPMethodVal = new Label();
			labelRecapTName = new Label();
			labelRecapDate = new Label();
			labelRecapStatus = new Label();
			labelRecapFormat = new Label();
			labelRecapEventID = new Label();
			labelRecapPairMethod = new Label();
			labelRecapPMethod = new Label();
			pictureBoxDashboardBB = new PictureBox();
			tableLayoutPanelDashboard = new TableLayoutPanel();
			buttonNewTournament = new Button();
			buttonLoadTournament = new Button();
			buttonRankedFights = new Button();
			panelPairings = new Panel();
			splitContainerPairings = new SplitContainer();
			groupBoxTimer = new GroupBox();
			buttonResetTimer = new Button();
			buttonStartPauseTimer = new Button();
			labelPairingTimer = new Label();
			buttonPairingsNextTurn = new Button();
			checkBoxPendingMatchesOnly = new CheckBox();
			groupBoxPairingMatchResults = new GroupBox();
			checkBoxPlayer2Drops = new CheckBox();
			checkBoxPlayer1Drops = new CheckBox();
			radioButtonPairingPending = new RadioButton();
			radioButtonPairingDoubleLoss = new RadioButton();
			radioButtonPairingP2Win = new RadioButton();
			radioButtonPairingP1Win = new RadioButton();
			comboBoxPairingTable = new ComboBox();
			labelPairingTable = new Label();
			comboBoxPairingRound = new ComboBox();
			labelPairingRound = new Label();
			dataGridViewPairings = new DataGridView();
			pairingTable = new DataGridViewTextBoxColumn();
			pairingPlayer1 = new DataGridViewTextBoxColumn();
			pairingTeam1 = new DataGridViewTextBoxColumn();
			pairingPlayer2 = new DataGridViewTextBoxColumn();
			pairingTeam2 = new DataGridViewTextBoxColumn();
			pairingResult = new DataGridViewTextBoxColumn();
			panelSearchPairings = new Panel();
			textBoxPairingsSearchPlayer = new TextBox();
			labelPairingsSearchPlayer = new Label();
			panelPlayers = new Panel();
			splitContainerPanelEditUsers = new SplitContainer();
			panelTeamPlayers = new Panel();
			panelTeamMembers = new Panel();
			panelTeamPlayer3 = new Panel();
			buttonAddTeamP3 = new Button();
			textBoxTeamP3FName = new TextBox();
			labelTeamP3FName = new Label();
			textBoxTeamP3LName = new TextBox();
			labelTeamP3LName = new Label();
			textBoxTeamP3ID = new TextBox();
			labelTeamP3ID = new Label();
			labelTeamP3 = new Label();
			panelTeamPlayer2 = new Panel();
			buttonAddTeamP2 = new Button();
			textBoxTeamP2FName = new TextBox();
			labelTeamP2FName = new Label();
			textBoxTeamP2LName = new TextBox();
			labelTeamP2LName = new Label();
			textBoxTeamP2ID = new TextBox();
			labelTeamP2ID = new Label();
			labelTeamP2 = new Label();
			panelTeamPlayer1 = new Panel();
			buttonAddTeamP1 = new Button();
			textBoxTeamP1FName = new TextBox();
			labelTeamP1FName = new Label();
			textBoxTeamP1Lname = new TextBox();
			labelTeamP1LName = new Label();
			textBoxTeamP1ID = new TextBox();
			labelTeamP1ID = new Label();
			labelTeamP1 = new Label();
			panelTeamName = new Panel();
			textBoxTeamName = new TextBox();
			labelTeamName = new Label();
			textBoxTeamID = new TextBox();
			labelTeamID = new Label();
			panelTeamButtons = new Panel();
			buttonTeamDrop = new Button();
			buttonTeamEnroll = new Button();
			labelTeamEditor = new Label();
			panelSinglePlayers = new Panel();
			dataGridViewAllPlayers = new DataGridView();
			allPlayerID = new DataGridViewTextBoxColumn();
			allPlayerName = new DataGridViewTextBoxColumn();
			allPlayerLastName = new DataGridViewTextBoxColumn();
			contextMenuStripPlayers = new ContextMenuStrip(components);
			editPlayerToolStripMenuItem = new ToolStripMenuItem();
			deletePlayerToolStripMenuItem = new ToolStripMenuItem();
			toolStripContextSeparator1 = new ToolStripSeparator();
			enrollPlayerToolStripMenuItem = new ToolStripMenuItem();
			dropPlayerToolStripMenuItem1 = new ToolStripMenuItem();
			toolStripContextSeparator2 = new ToolStripSeparator();
			assignSeatToolStripMenuItem = new ToolStripMenuItem();
			viewPlayerMatchHistoryToolStripMenuItem1 = new ToolStripMenuItem();
			viewPenaltiesToolStripMenuItem = new ToolStripMenuItem();
			labelGlobalPlayers = new Label();
			panelGlobalPlayersInformation = new Panel();
			buttonFastAddGlobalPlayer = new Button();
			buttonPlayerSearchAll = new Button();
			buttonPlayerSearch = new Button();
			textBoxPlayerSearch = new TextBox();
			labelSearch = new Label();
			buttonPlayerDrop = new Button();
			buttonPlayerEnroll = new Button();
			dataGridViewEnrolledPlayers = new DataGridView();
			enrolledPlayerID = new DataGridViewTextBoxColumn();
			enrolledPlayerName = new DataGridViewTextBoxColumn();
			enrolledPlayerLastName = new DataGridViewTextBoxColumn();
			enrolledPlayerTeam = new DataGridViewTextBoxColumn();
			enrolledPlayerStatus = new DataGridViewTextBoxColumn();
			panelEnrolledPlayerInformation = new Panel();
			labelEnrolledPlayerDropCountBold = new Label();
			labelDroppedCount = new Label();
			labelEnrolledPlayerActiveCountBold = new Label();
			labelActiveCount = new Label();
			labelEnrolledPlayerCountBold = new Label();
			labelEnrolledCount = new Label();
			labelEnrolledPlayers = new Label();
			panelStandings = new Panel();
			dataGridViewStandings = new DataGridView();
			standingsRank = new DataGridViewTextBoxColumn();
			standingsPlayer = new DataGridViewTextBoxColumn();
			standings = new DataGridViewTextBoxColumn();
			standingsTie = new DataGridViewTextBoxColumn();
			standingsID = new DataGridViewTextBoxColumn();
			panelStandingsFilters = new Panel();
			checkBoxStandingsDroppedPlayers = new CheckBox();
			labelRoundStandings = new Label();
			comboBoxStandingsRound = new ComboBox();
			textBoxStandingsSearchPlayer = new TextBox();
			labelSearchPlayerStandings = new Label();
			tabControlTournamentTabs = new TabControl();
			tabPageMainPage = new TabPage();
			mnuMainMenu = new MenuStrip();
			fileToolStripMenuItem = new ToolStripMenuItem();
			newTournamentToolStripMenuItem = new ToolStripMenuItem();
			openTournamentToolStripMenuItem = new ToolStripMenuItem();
			closeCurrentTournamentToolStripMenuItem = new ToolStripMenuItem();
			toolStripFileSeparator1 = new ToolStripSeparator();
			rankedFightsToolStripMenuItem = new ToolStripMenuItem();
			toolStripFileSeparator2 = new ToolStripSeparator();
			optionsToolStripMenuItem = new ToolStripMenuItem();
			randomNumberGeneratorToolStripMenuItem = new ToolStripMenuItem();
			showLogFileToolStripMenuItem = new ToolStripMenuItem();
			toolStripFileSeparator3 = new ToolStripSeparator();
			exitToolStripMenuItem = new ToolStripMenuItem();
			tournamentToolStripMenuItem = new ToolStripMenuItem();
			viewTournamentRecapToolStripMenuItem = new ToolStripMenuItem();
			editTournamentInformationsToolStripMenuItem = new ToolStripMenuItem();
			startingTableToolStripMenuItem = new ToolStripMenuItem();
			staffMembersToolStripMenuItem = new ToolStripMenuItem();
			validateTournamentToolStripMenuItem = new ToolStripMenuItem();
			toolStripTournamentSeparator1 = new ToolStripSeparator();
			sendNotificationsToolStripMenuItem = new ToolStripMenuItem();
			shgalriNexOnWebsiteToolStripMenuItem = new ToolStripMenuItem();
			tournamentsHistoryToolStripMenuItem = new ToolStripMenuItem();
			toolStripTournamentSeparator2 = new ToolStripSeparator();
			bachPrintToolStripMenuItem = new ToolStripMenuItem();
			toolStripTournamentSeparator3 = new ToolStripSeparator();
			secondScreenTournamentResultToolStripMenuItem = new ToolStripMenuItem();
			playersToolStripMenuItem = new ToolStripMenuItem();
			viewPlayersToolStripMenuItem = new ToolStripMenuItem();
			viewPlayerMatchHistoryToolStripMenuItem = new ToolStripMenuItem();
			toolStripPlayersSeparator1 = new ToolStripSeparator();
			printPlayersToolStripMenuItem = new ToolStripMenuItem();
			exportPlayersToolStripMenuItem = new ToolStripMenuItem();
			toolStripPlayersSeparator2 = new ToolStripSeparator();
			penaltiesToolStripMenuItem = new ToolStripMenuItem();
			printPenaltiesToolStripMenuItem = new ToolStripMenuItem();
			toolStripPlayersSeparator3 = new ToolStripSeparator();
			findPlayerToolStripMenuItem = new ToolStripMenuItem();
			importPlayersToolStripMenuItem = new ToolStripMenuItem();
			fromXMLToolStripMenuItem = new ToolStripMenuItem();
			fromgalrinexToolStripMenuItem = new ToolStripMenuItem();
			pairingsToolStripMenuItem = new ToolStripMenuItem();
			viewPairingsToolStripMenuItem = new ToolStripMenuItem();
			viewBracketsToolStripMenuItem = new ToolStripMenuItem();
			pairNextRoundToolStripMenuItem = new ToolStripMenuItem();
			cutPlayoffsToolStripMenuItem = new ToolStripMenuItem();
			manualPairingsToolStripMenuItem = new ToolStripMenuItem();
			toolStripPairingsSeparator1 = new ToolStripSeparator();
			cancelRoundToolStripMenuItem = new ToolStripMenuItem();
			rePairRoundToolStripMenuItem = new ToolStripMenuItem();
			toolStripPairingsSeparator2 = new ToolStripSeparator();
			printPairingsByPlayersToolStripMenuItem = new ToolStripMenuItem();
			printPairingsByTableToolStripMenuItem = new ToolStripMenuItem();
			printMatchResultSlipsToolStripMenuItem = new ToolStripMenuItem();
			exportPairingsToolStripMenuItem = new ToolStripMenuItem();
			standingsToolStripMenuItem = new ToolStripMenuItem();
			viewStandingsToolStripMenuItem = new ToolStripMenuItem();
			toolStripStandingsSeparator1 = new ToolStripSeparator();
			printStandingsToolStripMenuItem = new ToolStripMenuItem();
			exportStandingsToolStripMenuItem = new ToolStripMenuItem();
			helpToolStripMenuItem = new ToolStripMenuItem();
			infoToolStripMenuItem = new ToolStripMenuItem();
			toolStripSeparator2 = new ToolStripSeparator();
			guideToolStripMenuItem = new ToolStripMenuItem();
			statusStrip = new StatusStrip();
			toolStripStatusLabelTournamentStatus = new ToolStripStatusLabel();
			toolStripStatusLabelTournamentPlayerMode = new ToolStripStatusLabel();
			toolStripStatusLabelTournamentMode = new ToolStripStatusLabel();
			toolStripStatusLabelTournamentPlayers = new ToolStripStatusLabel();
			toolStripStatusLabelTournamentTimer = new ToolStripStatusLabel();
			toolStripStatusLabelFiller = new ToolStripStatusLabel();
			toolStripStatusLabelDownloadIcon = new ToolStripStatusLabel();
			toolStripStatusLabelUploading = new ToolStripStatusLabel();
			mnuToolStrip = new ToolStrip();
			toolStripLabelTournament = new ToolStripLabel();
			toolStripButtonNewTournament = new ToolStripButton();
			toolStripButtonOpenTournament = new ToolStripButton();
			toolStripButtonCloseTournament = new ToolStripButton();
			toolStripButtonOpenSecondScreen = new ToolStripButton();
			toolStripButtonValidateTournament = new ToolStripButton();
			toolStripSeparatorFast1 = new ToolStripSeparator();
			toolStripLabelView = new ToolStripLabel();
			toolStripButtonViewDashBoard = new ToolStripButton();
			toolStripButtonViewPlayers = new ToolStripButton();
			toolStripButtonViewPairings = new ToolStripButton();
			toolStripButtonViewStandings = new ToolStripButton();
			toolStripSeparatorFast2 = new ToolStripSeparator();
			toolStripLabelPairings = new ToolStripLabel();
			toolStripButtonPairNextRound = new ToolStripButton();
			toolStripButtonRePairLastRound = new ToolStripButton();
			toolStripButtonSendNotifications = new ToolStripButton();
			toolStripButtonManualPairings = new ToolStripButton();
			toolStripButtonStartPlayoffs = new ToolStripButton();
			toolStripButtonCancelLastRound = new ToolStripButton();
			toolStripSeparatorFast3 = new ToolStripSeparator();
			toolStripLabelPrint = new ToolStripLabel();
			toolStripButtonPrintAll = new ToolStripButton();
			toolStripButtonPrintPlayers = new ToolStripButton();
			toolStripButtonPrintPairings = new ToolStripButton();
			toolStripButtonPrintMResultSlips = new ToolStripButton();
			toolStripButtonPrintStandings = new ToolStripButton();
			openTournamentDialog = new OpenFileDialog();
			toolTips = new ToolTip(components);
			openPlayersDialog = new OpenFileDialog();
			((System.ComponentModel.ISupportInitialize)splitContainerMain).BeginInit();
			splitContainerMain.Panel1.SuspendLayout();
			splitContainerMain.Panel2.SuspendLayout();
			splitContainerMain.SuspendLayout();
			panelLogos.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)pictureBoxOrientalLogo).BeginInit();
			((System.ComponentModel.ISupportInitialize)pictureBoxTelvanorLogo).BeginInit();
			((System.ComponentModel.ISupportInitialize)pictureBoxVGLogo).BeginInit();
			panelRankedFights.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)splitContainerRankedFights).BeginInit();
			splitContainerRankedFights.Panel1.SuspendLayout();
			splitContainerRankedFights.Panel2.SuspendLayout();
			splitContainerRankedFights.SuspendLayout();
			groupBoxRankedFightResult.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)dataGridViewCurrentRankedFights).BeginInit();
			panelDashboard.SuspendLayout();
			panelDashboardTournamentRecap.SuspendLayout();
			tableLayoutPanelDashboardRecapData.SuspendLayout();
			groupBoxRecapSettings.SuspendLayout();
			groupBoxRecapRounds.SuspendLayout();
			groupBoxRecapPlayers.SuspendLayout();
			panelDashboardRecapInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)pictureBoxDashboardBB).BeginInit();
			tableLayoutPanelDashboard.SuspendLayout();
			panelPairings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)splitContainerPairings).BeginInit();
			splitContainerPairings.Panel1.SuspendLayout();
			splitContainerPairings.Panel2.SuspendLayout();
			splitContainerPairings.SuspendLayout();
			groupBoxTimer.SuspendLayout();
			groupBoxPairingMatchResults.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)dataGridViewPairings).BeginInit();
			panelSearchPairings.SuspendLayout();
			panelPlayers.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)splitContainerPanelEditUsers).BeginInit();
			splitContainerPanelEditUsers.Panel1.SuspendLayout();
			splitContainerPanelEditUsers.Panel2.SuspendLayout();
			splitContainerPanelEditUsers.SuspendLayout();
			panelTeamPlayers.SuspendLayout();
			panelTeamMembers.SuspendLayout();
			panelTeamPlayer3.SuspendLayout();
			panelTeamPlayer2.SuspendLayout();
			panelTeamPlayer1.SuspendLayout();
			panelTeamName.SuspendLayout();
			panelTeamButtons.SuspendLayout();
			panelSinglePlayers.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)dataGridViewAllPlayers).BeginInit();
			contextMenuStripPlayers.SuspendLayout();
			panelGlobalPlayersInformation.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)dataGridViewEnrolledPlayers).BeginInit();
			panelEnrolledPlayerInformation.SuspendLayout();
			panelStandings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)dataGridViewStandings).BeginInit();
			panelStandingsFilters.SuspendLayout();
			tabControlTournamentTabs.SuspendLayout();
			mnuMainMenu.SuspendLayout();
			statusStrip.SuspendLayout();
			mnuToolStrip.SuspendLayout();
			SuspendLayout();
			// 
			// splitContainerMain
			// 
			resources.ApplyResources(splitContainerMain, "splitContainerMain");
			splitContainerMain.FixedPanel = FixedPanel.Panel1;
			splitContainerMain.Name = "splitContainerMain";
			// 
			// splitContainerMain.Panel1
			// 
			splitContainerMain.Panel1.Controls.Add(panelLogos);
			splitContainerMain.Panel1.Controls.Add(pictureBoxVGLogo);
			resources.ApplyResources(splitContainerMain.Panel1, "splitContainerMain.Panel1");
			// 
			// splitContainerMain.Panel2
			// 
			splitContainerMain.Panel2.Controls.Add(panelRankedFights);
			splitContainerMain.Panel2.Controls.Add(panelDashboard);
			splitContainerMain.Panel2.Controls.Add(panelPairings);
			splitContainerMain.Panel2.Controls.Add(panelPlayers);
			splitContainerMain.Panel2.Controls.Add(panelStandings);
			splitContainerMain.Panel2.Controls.Add(tabControlTournamentTabs);
			resources.ApplyResources(splitContainerMain.Panel2, "splitContainerMain.Panel2");
			splitContainerMain.TabStop = false;
			// 
			// panelLogos
			// 
			panelLogos.Controls.Add(pictureBoxOrientalLogo);
			panelLogos.Controls.Add(pictureBoxTelvanorLogo);
			resources.ApplyResources(panelLogos, "panelLogos");
			panelLogos.Name = "panelLogos";
			// 
			// pictureBoxOrientalLogo
			// 
			pictureBoxOrientalLogo.Cursor = Cursors.Hand;
			resources.ApplyResources(pictureBoxOrientalLogo, "pictureBoxOrientalLogo");
			pictureBoxOrientalLogo.Name = "pictureBoxOrientalLogo";
			pictureBoxOrientalLogo.TabStop = false;
			pictureBoxOrientalLogo.Click += PictureBoxOrientalLogo_Click;
			// 
			// pictureBoxTelvanorLogo
			// 
			pictureBoxTelvanorLogo.Cursor = Cursors.Hand;
			resources.ApplyResources(pictureBoxTelvanorLogo, "pictureBoxTelvanorLogo");
			pictureBoxTelvanorLogo.Name = "pictureBoxTelvanorLogo";
			pictureBoxTelvanorLogo.TabStop = false;
			pictureBoxTelvanorLogo.Click += PictureBoxTelvanorLogo_Click;
			// 
			// pictureBoxVGLogo
			// 
			resources.ApplyResources(pictureBoxVGLogo, "pictureBoxVGLogo");
			pictureBoxVGLogo.Image = global::CalleDor.Windows.Resources.vg_logo_g;
			pictureBoxVGLogo.Name = "pictureBoxVGLogo";
			pictureBoxVGLogo.TabStop = false;
			// 
			// panelRankedFights
			// 
			panelRankedFights.Controls.Add(splitContainerRankedFights);
			resources.ApplyResources(panelRankedFights, "panelRankedFights");
			panelRankedFights.Name = "panelRankedFights";
			panelRankedFights.VisibleChanged += PanelRankedFights_VisibleChanged;
			// 
			// splitContainerRankedFights
			// 
			resources.ApplyResources(splitContainerRankedFights, "splitContainerRankedFights");
			splitContainerRankedFights.FixedPanel = FixedPanel.Panel1;
			splitContainerRankedFights.Name = "splitContainerRankedFights";
			// 
			// splitContainerRankedFights.Panel1
			// 
			splitContainerRankedFights.Panel1.Controls.Add(buttonCancelRankedFight);
			splitContainerRankedFights.Panel1.Controls.Add(buttonRankedFightsHistory);
			splitContainerRankedFights.Panel1.Controls.Add(buttonSyncRankedFights);
			splitContainerRankedFights.Panel1.Controls.Add(buttonCreateNewRankedFight);
			splitContainerRankedFights.Panel1.Controls.Add(groupBoxRankedFightResult);
			resources.ApplyResources(splitContainerRankedFights.Panel1, "splitContainerRankedFights.Panel1");
			// 
			// splitContainerRankedFights.Panel2
			// 
			splitContainerRankedFights.Panel2.Controls.Add(dataGridViewCurrentRankedFights);
			resources.ApplyResources(splitContainerRankedFights.Panel2, "splitContainerRankedFights.Panel2");
			splitContainerRankedFights.TabStop = false;
			// 
			// buttonCancelRankedFight
			// 
			resources.ApplyResources(buttonCancelRankedFight, "buttonCancelRankedFight");
			buttonCancelRankedFight.Name = "buttonCancelRankedFight";
			buttonCancelRankedFight.UseVisualStyleBackColor = true;
			buttonCancelRankedFight.Click += ButtonCancelRankedFight_Click;
			// 
			// buttonRankedFightsHistory
			// 
			resources.ApplyResources(buttonRankedFightsHistory, "buttonRankedFightsHistory");
			buttonRankedFightsHistory.Name = "buttonRankedFightsHistory";
			buttonRankedFightsHistory.UseVisualStyleBackColor = true;
			buttonRankedFightsHistory.Click += ButtonRankedFightsHistory_Click;
			// 
			// buttonSyncRankedFights
			// 
			resources.ApplyResources(buttonSyncRankedFights, "buttonSyncRankedFights");
			buttonSyncRankedFights.Name = "buttonSyncRankedFights";
			buttonSyncRankedFights.UseVisualStyleBackColor = true;
			buttonSyncRankedFights.Click += ButtonSyncRankedFights_Click;
			// 
			// buttonCreateNewRankedFight
			// 
			resources.ApplyResources(buttonCreateNewRankedFight, "buttonCreateNewRankedFight");
			buttonCreateNewRankedFight.Name = "buttonCreateNewRankedFight";
			buttonCreateNewRankedFight.UseVisualStyleBackColor = true;
			buttonCreateNewRankedFight.Click += ButtonCreateNewRankedFight_Click;
			// 
			// groupBoxRankedFightResult
			// 
			groupBoxRankedFightResult.Controls.Add(radioButtonRankedFightPending);
			groupBoxRankedFightResult.Controls.Add(radioButtonRankedFightWinPlayer2);
			groupBoxRankedFightResult.Controls.Add(radioButtonRankedFightWinPlayer1);
			resources.ApplyResources(groupBoxRankedFightResult, "groupBoxRankedFightResult");
			groupBoxRankedFightResult.Name = "groupBoxRankedFightResult";
			groupBoxRankedFightResult.TabStop = false;
			// 
			// radioButtonRankedFightPending
			// 
			resources.ApplyResources(radioButtonRankedFightPending, "radioButtonRankedFightPending");
			radioButtonRankedFightPending.Checked = true;
			radioButtonRankedFightPending.Name = "radioButtonRankedFightPending";
			radioButtonRankedFightPending.TabStop = true;
			radioButtonRankedFightPending.UseVisualStyleBackColor = true;
			// 
			// radioButtonRankedFightWinPlayer2
			// 
			resources.ApplyResources(radioButtonRankedFightWinPlayer2, "radioButtonRankedFightWinPlayer2");
			radioButtonRankedFightWinPlayer2.Name = "radioButtonRankedFightWinPlayer2";
			radioButtonRankedFightWinPlayer2.UseVisualStyleBackColor = true;
			radioButtonRankedFightWinPlayer2.CheckedChanged += RadioButtonRankedFightWinPlayer2_CheckedChanged;
			// 
			// radioButtonRankedFightWinPlayer1
			// 
			resources.ApplyResources(radioButtonRankedFightWinPlayer1, "radioButtonRankedFightWinPlayer1");
			radioButtonRankedFightWinPlayer1.Name = "radioButtonRankedFightWinPlayer1";
			radioButtonRankedFightWinPlayer1.UseVisualStyleBackColor = true;
			radioButtonRankedFightWinPlayer1.CheckedChanged += RadioButtonRankedFightWinPlayer1_CheckedChanged;
			// 
			// dataGridViewCurrentRankedFights
			// 
			dataGridViewCurrentRankedFights.AllowUserToAddRows = false;
			dataGridViewCurrentRankedFights.AllowUserToDeleteRows = false;
			dataGridViewCurrentRankedFights.AllowUserToResizeRows = false;
			dataGridViewCurrentRankedFights.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCurrentRankedFights.Columns.AddRange(new DataGridViewColumn[] { rankedFightId, rankedFightPlayer1, rankedFightPlayer2 });
			resources.ApplyResources(dataGridViewCurrentRankedFights, "dataGridViewCurrentRankedFights");
			dataGridViewCurrentRankedFights.MultiSelect = false;
			dataGridViewCurrentRankedFights.Name = "dataGridViewCurrentRankedFights";
			dataGridViewCurrentRankedFights.ReadOnly = true;
			dataGridViewCurrentRankedFights.RowHeadersVisible = false;
			dataGridViewCurrentRankedFights.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dataGridViewCurrentRankedFights.SelectionChanged += DataGridViewCurrentRankedFights_SelectionChanged;
			// 
			// rankedFightId
			// 
			resources.ApplyResources(rankedFightId, "rankedFightId");
			rankedFightId.Name = "rankedFightId";
			rankedFightId.ReadOnly = true;
			// 
			// rankedFightPlayer1
			// 
			rankedFightPlayer1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			resources.ApplyResources(rankedFightPlayer1, "rankedFightPlayer1");
			rankedFightPlayer1.Name = "rankedFightPlayer1";
			rankedFightPlayer1.ReadOnly = true;
			// 
			// rankedFightPlayer2
			// 
			rankedFightPlayer2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			resources.ApplyResources(rankedFightPlayer2, "rankedFightPlayer2");
			rankedFightPlayer2.Name = "rankedFightPlayer2";
			rankedFightPlayer2.ReadOnly = true;
			// 
			// panelDashboard
			// 
			panelDashboard.Controls.Add(panelDashboardTournamentRecap);
			panelDashboard.Controls.Add(pictureBoxDashboardBB);
			panelDashboard.Controls.Add(tableLayoutPanelDashboard);
			resources.ApplyResources(panelDashboard, "panelDashboard");
			panelDashboard.Name = "panelDashboard";
			// 
			// panelDashboardTournamentRecap
			// 
			panelDashboardTournamentRecap.Controls.Add(tableLayoutPanelDashboardRecapData);
			panelDashboardTournamentRecap.Controls.Add(panelDashboardRecapInfo);
			resources.ApplyResources(panelDashboardTournamentRecap, "panelDashboardTournamentRecap");
			panelDashboardTournamentRecap.Name = "panelDashboardTournamentRecap";
			// 
			// tableLayoutPanelDashboardRecapData
			// 
			resources.ApplyResources(tableLayoutPanelDashboardRecapData, "tableLayoutPanelDashboardRecapData");
			tableLayoutPanelDashboardRecapData.Controls.Add(groupBoxRecapSettings, 2, 0);
			tableLayoutPanelDashboardRecapData.Controls.Add(groupBoxRecapRounds, 0, 0);
			tableLayoutPanelDashboardRecapData.Controls.Add(groupBoxRecapPlayers, 1, 0);
			tableLayoutPanelDashboardRecapData.Name = "tableLayoutPanelDashboardRecapData";
			// 
			// groupBoxRecapSettings
			// 
			groupBoxRecapSettings.Controls.Add(buttonRecapCloseT);
			groupBoxRecapSettings.Controls.Add(buttonRecapStaff);
			groupBoxRecapSettings.Controls.Add(buttonRecapEditTInfo);
			groupBoxRecapSettings.Controls.Add(buttonRecapValidateT);
			resources.ApplyResources(groupBoxRecapSettings, "groupBoxRecapSettings");
			groupBoxRecapSettings.Name = "groupBoxRecapSettings";
			groupBoxRecapSettings.TabStop = false;
			// 
			// buttonRecapCloseT
			// 
			resources.ApplyResources(buttonRecapCloseT, "buttonRecapCloseT");
			buttonRecapCloseT.Name = "buttonRecapCloseT";
			buttonRecapCloseT.UseVisualStyleBackColor = true;
			buttonRecapCloseT.Click += ButtonRecapCloseT_Click;
			// 
			// buttonRecapStaff
			// 
			resources.ApplyResources(buttonRecapStaff, "buttonRecapStaff");
			buttonRecapStaff.Name = "buttonRecapStaff";
			buttonRecapStaff.UseVisualStyleBackColor = true;
			buttonRecapStaff.Click += ButtonRecapStaff_Click;
			// 
			// buttonRecapEditTInfo
			// 
			resources.ApplyResources(buttonRecapEditTInfo, "buttonRecapEditTInfo");
			buttonRecapEditTInfo.Name = "buttonRecapEditTInfo";
			buttonRecapEditTInfo.UseVisualStyleBackColor = true;
			buttonRecapEditTInfo.Click += ButtonRecapEditTInfo_Click;
			// 
			// buttonRecapValidateT
			// 
			resources.ApplyResources(buttonRecapValidateT, "buttonRecapValidateT");
			buttonRecapValidateT.Name = "buttonRecapValidateT";
			buttonRecapValidateT.UseVisualStyleBackColor = true;
			buttonRecapValidateT.Click += ButtonRecapValidateT_Click;
			// 
			// groupBoxRecapRounds
			// 
			groupBoxRecapRounds.Controls.Add(labelRecapPendingMCount);
			groupBoxRecapRounds.Controls.Add(labelRecapCompletedRCount);
			groupBoxRecapRounds.Controls.Add(labelRecapCurrenRCount);
			groupBoxRecapRounds.Controls.Add(labelRecapPendingM);
			groupBoxRecapRounds.Controls.Add(labelRecapCompletedR);
			groupBoxRecapRounds.Controls.Add(labelRecapCurrenR);
			resources.ApplyResources(groupBoxRecapRounds, "groupBoxRecapRounds");
			groupBoxRecapRounds.Name = "groupBoxRecapRounds";
			groupBoxRecapRounds.TabStop = false;
			// 
			// labelRecapPendingMCount
			// 
			resources.ApplyResources(labelRecapPendingMCount, "labelRecapPendingMCount");
			labelRecapPendingMCount.Name = "labelRecapPendingMCount";
			// 
			// labelRecapCompletedRCount
			// 
			resources.ApplyResources(labelRecapCompletedRCount, "labelRecapCompletedRCount");
			labelRecapCompletedRCount.Name = "labelRecapCompletedRCount";
			// 
			// labelRecapCurrenRCount
			// 
			resources.ApplyResources(labelRecapCurrenRCount, "labelRecapCurrenRCount");
			labelRecapCurrenRCount.Name = "labelRecapCurrenRCount";
			// 
			// labelRecapPendingM
			// 
			resources.ApplyResources(labelRecapPendingM, "labelRecapPendingM");
			labelRecapPendingM.Name = "labelRecapPendingM";
			// 
			// labelRecapCompletedR
			// 
			resources.ApplyResources(labelRecapCompletedR, "labelRecapCompletedR");
			labelRecapCompletedR.Name = "labelRecapCompletedR";
			// 
			// labelRecapCurrenR
			// 
			resources.ApplyResources(labelRecapCurrenR, "labelRecapCurrenR");
			labelRecapCurrenR.Name = "labelRecapCurrenR";
			// 
			// groupBoxRecapPlayers
			// 
			groupBoxRecapPlayers.Controls.Add(labelRecapDroppedPCount);
			groupBoxRecapPlayers.Controls.Add(labelRecapActivePCount);
			groupBoxRecapPlayers.Controls.Add(labelRecapEnrolledPCount);
			groupBoxRecapPlayers.Controls.Add(labelRecapDroppedP);
			groupBoxRecapPlayers.Controls.Add(labelRecapActiveP);
			groupBoxRecapPlayers.Controls.Add(labelRecapEnrolledP);
			resources.ApplyResources(groupBoxRecapPlayers, "groupBoxRecapPlayers");
			groupBoxRecapPlayers.Name = "groupBoxRecapPlayers";
			groupBoxRecapPlayers.TabStop = false;
			// 
			// labelRecapDroppedPCount
			// 
			resources.ApplyResources(labelRecapDroppedPCount, "labelRecapDroppedPCount");
			labelRecapDroppedPCount.ForeColor = Color.DarkRed;
			labelRecapDroppedPCount.Name = "labelRecapDroppedPCount";
			// 
			// labelRecapActivePCount
			// 
			resources.ApplyResources(labelRecapActivePCount, "labelRecapActivePCount");
			labelRecapActivePCount.ForeColor = Color.ForestGreen;
			labelRecapActivePCount.Name = "labelRecapActivePCount";
			// 
			// labelRecapEnrolledPCount
			// 
			resources.ApplyResources(labelRecapEnrolledPCount, "labelRecapEnrolledPCount");
			labelRecapEnrolledPCount.Name = "labelRecapEnrolledPCount";
			// 
			// labelRecapDroppedP
			// 
			resources.ApplyResources(labelRecapDroppedP, "labelRecapDroppedP");
			labelRecapDroppedP.Name = "labelRecapDroppedP";
			// 
			// labelRecapActiveP
			// 
			resources.ApplyResources(labelRecapActiveP, "labelRecapActiveP");
			labelRecapActiveP.Name = "labelRecapActiveP";
			// 
			// labelRecapEnrolledP
			// 
			resources.ApplyResources(labelRecapEnrolledP, "labelRecapEnrolledP");
			labelRecapEnrolledP.Name = "labelRecapEnrolledP";
			// 
			// panelDashboardRecapInfo
			// 
			panelDashboardRecapInfo.Controls.Add(labelRecapTournamentTypeVal);
			panelDashboardRecapInfo.Controls.Add(labelRecapTournamentType);
			panelDashboardRecapInfo.Controls.Add(labelRecapTNameVal);
			panelDashboardRecapInfo.Controls.Add(labelRecapDateVal);
			panelDashboardRecapInfo.Controls.Add(labelRecapStatusVal);
			panelDashboardRecapInfo.Controls.Add(labelRecapFormatVal);
			panelDashboardRecapInfo.Controls.Add(labelRecapEventIDVal);
			panelDashboardRecapInfo.Controls.Add(labelRecapPairMethodVal);
			panelDashboardRecapInfo.Controls.Add(labelRecapPMethodVal);
			panelDashboardRecapInfo.Controls.Add(labelRecapTName);
			panelDashboardRecapInfo.Controls.Add(labelRecapDate);
			panelDashboardRecapInfo.Controls.Add(labelRecapStatus);
			panelDashboardRecapInfo.Controls.Add(labelRecapFormat);
			panelDashboardRecapInfo.Controls.Add(labelRecapEventID);
			panelDashboardRecapInfo.Controls.Add(labelRecapPairMethod);
			panelDashboardRecapInfo.Controls.Add(labelRecapPMethod);
			resources.ApplyResources(panelDashboardRecapInfo, "panelDashboardRecapInfo");
			panelDashboardRecapInfo.Name = "panelDashboardRecapInfo";
			// 
			// labelRecapTournamentTypeVal
			// 
			resources.ApplyResources(labelRecapTournamentTypeVal, "labelRecapTournamentTypeVal");
			labelRecapTournamentTypeVal.Name = "labelRecapTournamentTypeVal";
			// 
			// labelRecapTournamentType
			// 
			resources.ApplyResources(labelRecapTournamentType, "labelRecapTournamentType");
			labelRecapTournamentType.Name = "labelRecapTournamentType";
			// 
			// labelRecapTNameVal
			// 
			resources.ApplyResources(labelRecapTNameVal, "labelRecapTNameVal");
			labelRecapTNameVal.Name = "labelRecapTNameVal";
			// 
			// labelRecapDateVal
			// 
			resources.ApplyResources(labelRecapDateVal, "labelRecapDateVal");
			labelRecapDateVal.Name = "labelRecapDateVal";
			// 
			// labelRecapStatusVal
			// 
			resources.ApplyResources(labelRecapStatusVal, "labelRecapStatusVal");
			labelRecapStatusVal.Name = "labelRecapStatusVal";
			// 
			// labelRecapFormatVal
			// 
			resources.ApplyResources(labelRecapFormatVal, "labelRecapFormatVal");
			labelRecapFormatVal.Name = "labelRecapFormatVal";
			// 
			// labelRecapEventIDVal
			// 
			resources.ApplyResources(labelRecapEventIDVal, "labelRecapEventIDVal");
			labelRecapEventIDVal.Name = "labelRecapEventIDVal";
			// 
			// labelRecapPairMethodVal
			// 
			resources.ApplyResources(labelRecapPairMethodVal, "labelRecapPairMethodVal");
			labelRecapPairMethodVal.Name = "labelRecapPairMethodVal";
			// 
			// labelRecapPMethodVal
			// 
			resources.ApplyResources(labelRecapPMethodVal, "labelRecapPMethodVal");
			labelRecapPMethodVal.Name = "labelRecapPMethodVal";
			// 
			// labelRecapTName
			// 
			resources.ApplyResources(labelRecapTName, "labelRecapTName");
			labelRecapTName.Name = "labelRecapTName";
			// 
			// labelRecapDate
			// 
			resources.ApplyResources(labelRecapDate, "labelRecapDate");
			labelRecapDate.Name = "labelRecapDate";
			// 
			// labelRecapStatus
			// 
			resources.ApplyResources(labelRecapStatus, "labelRecapStatus");
			labelRecapStatus.Name = "labelRecapStatus";
			// 
			// labelRecapFormat
			// 
			resources.ApplyResources(labelRecapFormat, "labelRecapFormat");
			labelRecapFormat.Name = "labelRecapFormat";
			// 
			// labelRecapEventID
			// 
			resources.ApplyResources(labelRecapEventID, "labelRecapEventID");
			labelRecapEventID.Name = "labelRecapEventID";
			// 
			// labelRecapPairMethod
			// 
			resources.ApplyResources(labelRecapPairMethod, "labelRecapPairMethod");
			labelRecapPairMethod.Name = "labelRecapPairMethod";
			// 
			// labelRecapPMethod
			// 
			resources.ApplyResources(labelRecapPMethod, "labelRecapPMethod");
			labelRecapPMethod.Name = "labelRecapPMethod";
			// 
			// pictureBoxDashboardBB
			// 
			resources.ApplyResources(pictureBoxDashboardBB, "pictureBoxDashboardBB");
			pictureBoxDashboardBB.Name = "pictureBoxDashboardBB";
			pictureBoxDashboardBB.TabStop = false;
			pictureBoxDashboardBB.Paint += PictureBoxDashboardBB_Paint;
			pictureBoxDashboardBB.Resize += PictureBoxDashboardBB_Resize;
			// 
			// tableLayoutPanelDashboard
			// 
			tableLayoutPanelDashboard.BackColor = Color.Transparent;
			resources.ApplyResources(tableLayoutPanelDashboard, "tableLayoutPanelDashboard");
			tableLayoutPanelDashboard.Controls.Add(buttonNewTournament, 1, 0);
			tableLayoutPanelDashboard.Controls.Add(buttonLoadTournament, 2, 0);
			tableLayoutPanelDashboard.Controls.Add(buttonRankedFights, 3, 0);
			tableLayoutPanelDashboard.Name = "tableLayoutPanelDashboard";
			// 
			// buttonNewTournament
			// 
			resources.ApplyResources(buttonNewTournament, "buttonNewTournament");
			buttonNewTournament.Name = "buttonNewTournament";
			buttonNewTournament.UseVisualStyleBackColor = true;
			buttonNewTournament.Click += ButtonNewTournament_Click;
			// 
			// buttonLoadTournament
			// 
			resources.ApplyResources(buttonLoadTournament, "buttonLoadTournament");
			buttonLoadTournament.Name = "buttonLoadTournament";
			buttonLoadTournament.UseVisualStyleBackColor = true;
			buttonLoadTournament.Click += ButtonLoadTournament_Click;
			// 
			// buttonRankedFights
			// 
			resources.ApplyResources(buttonRankedFights, "buttonRankedFights");
			buttonRankedFights.Name = "buttonRankedFights";
			buttonRankedFights.UseVisualStyleBackColor = true;
			buttonRankedFights.Click += ButtonRankedFights_Click;
			// 
			// panelPairings
			// 
			panelPairings.Controls.Add(splitContainerPairings);
			resources.ApplyResources(panelPairings, "panelPairings");
			panelPairings.Name = "panelPairings";
			panelPairings.VisibleChanged += PanelPairings_VisibleChanged;
			// 
			// splitContainerPairings
			// 
			resources.ApplyResources(splitContainerPairings, "splitContainerPairings");
			splitContainerPairings.FixedPanel = FixedPanel.Panel1;
			splitContainerPairings.Name = "splitContainerPairings";
			// 
			// splitContainerPairings.Panel1
			// 
			splitContainerPairings.Panel1.Controls.Add(groupBoxTimer);
			splitContainerPairings.Panel1.Controls.Add(buttonPairingsNextTurn);
			splitContainerPairings.Panel1.Controls.Add(checkBoxPendingMatchesOnly);
			splitContainerPairings.Panel1.Controls.Add(groupBoxPairingMatchResults);
			splitContainerPairings.Panel1.Controls.Add(comboBoxPairingTable);
			splitContainerPairings.Panel1.Controls.Add(labelPairingTable);
			splitContainerPairings.Panel1.Controls.Add(comboBoxPairingRound);
			splitContainerPairings.Panel1.Controls.Add(labelPairingRound);
			resources.ApplyResources(splitContainerPairings.Panel1, "splitContainerPairings.Panel1");
			// 
			// splitContainerPairings.Panel2
			// 
			splitContainerPairings.Panel2.Controls.Add(dataGridViewPairings);
			splitContainerPairings.Panel2.Controls.Add(panelSearchPairings);
			resources.ApplyResources(splitContainerPairings.Panel2, "splitContainerPairings.Panel2");
			splitContainerPairings.TabStop = false;
			// 
			// groupBoxTimer
			// 
			groupBoxTimer.Controls.Add(buttonResetTimer);
			groupBoxTimer.Controls.Add(buttonStartPauseTimer);
			groupBoxTimer.Controls.Add(labelPairingTimer);
			resources.ApplyResources(groupBoxTimer, "groupBoxTimer");
			groupBoxTimer.Name = "groupBoxTimer";
			groupBoxTimer.TabStop = false;
			// 
			// buttonResetTimer
			// 
			buttonResetTimer.Image = global::CalleDor.Windows.Resources.Refresh_grey_16x;
			resources.ApplyResources(buttonResetTimer, "buttonResetTimer");
			buttonResetTimer.Name = "buttonResetTimer";
			toolTips.SetToolTip(buttonResetTimer, resources.GetString("buttonResetTimer.ToolTip"));
			buttonResetTimer.UseVisualStyleBackColor = true;
			buttonResetTimer.Click += ButtonResetTimer_Click;
			// 
			// buttonStartPauseTimer
			// 
			buttonStartPauseTimer.Image = global::CalleDor.Windows.Resources.Run_grey_16x;
			resources.ApplyResources(buttonStartPauseTimer, "buttonStartPauseTimer");
			buttonStartPauseTimer.Name = "buttonStartPauseTimer";
			buttonStartPauseTimer.UseVisualStyleBackColor = true;
			buttonStartPauseTimer.Click += ButtonStartPauseTimer_Click;
			// 
			// labelPairingTimer
			// 
			resources.ApplyResources(labelPairingTimer, "labelPairingTimer");
			labelPairingTimer.ForeColor = SystemColors.ControlText;
			labelPairingTimer.Name = "labelPairingTimer";
			// 
			// buttonPairingsNextTurn
			// 
			resources.ApplyResources(buttonPairingsNextTurn, "buttonPairingsNextTurn");
			buttonPairingsNextTurn.Name = "buttonPairingsNextTurn";
			buttonPairingsNextTurn.UseVisualStyleBackColor = true;
			buttonPairingsNextTurn.Click += ButtonPairingsNextTurn_Click;
			// 
			// checkBoxPendingMatchesOnly
			// 
			resources.ApplyResources(checkBoxPendingMatchesOnly, "checkBoxPendingMatchesOnly");
			checkBoxPendingMatchesOnly.Name = "checkBoxPendingMatchesOnly";
			checkBoxPendingMatchesOnly.UseVisualStyleBackColor = true;
			checkBoxPendingMatchesOnly.CheckedChanged += CheckBoxPendingMatchesOnly_CheckedChanged;
			// 
			// groupBoxPairingMatchResults
			// 
			groupBoxPairingMatchResults.Controls.Add(checkBoxPlayer2Drops);
			groupBoxPairingMatchResults.Controls.Add(checkBoxPlayer1Drops);
			groupBoxPairingMatchResults.Controls.Add(radioButtonPairingPending);
			groupBoxPairingMatchResults.Controls.Add(radioButtonPairingDoubleLoss);
			groupBoxPairingMatchResults.Controls.Add(radioButtonPairingP2Win);
			groupBoxPairingMatchResults.Controls.Add(radioButtonPairingP1Win);
			resources.ApplyResources(groupBoxPairingMatchResults, "groupBoxPairingMatchResults");
			groupBoxPairingMatchResults.Name = "groupBoxPairingMatchResults";
			groupBoxPairingMatchResults.TabStop = false;
			// 
			// checkBoxPlayer2Drops
			// 
			resources.ApplyResources(checkBoxPlayer2Drops, "checkBoxPlayer2Drops");
			checkBoxPlayer2Drops.Name = "checkBoxPlayer2Drops";
			checkBoxPlayer2Drops.UseVisualStyleBackColor = true;
			checkBoxPlayer2Drops.CheckedChanged += CheckBoxPlayer2Drops_CheckedChanged;
			// 
			// checkBoxPlayer1Drops
			// 
			resources.ApplyResources(checkBoxPlayer1Drops, "checkBoxPlayer1Drops");
			checkBoxPlayer1Drops.Name = "checkBoxPlayer1Drops";
			checkBoxPlayer1Drops.UseVisualStyleBackColor = true;
			checkBoxPlayer1Drops.CheckedChanged += CheckBoxPlayer1Drops_CheckedChanged;
			// 
			// radioButtonPairingPending
			// 
			resources.ApplyResources(radioButtonPairingPending, "radioButtonPairingPending");
			radioButtonPairingPending.Checked = true;
			radioButtonPairingPending.Name = "radioButtonPairingPending";
			radioButtonPairingPending.TabStop = true;
			radioButtonPairingPending.UseVisualStyleBackColor = true;
			radioButtonPairingPending.CheckedChanged += RadioButtonPairingPending_CheckedChanged;
			// 
			// radioButtonPairingDoubleLoss
			// 
			resources.ApplyResources(radioButtonPairingDoubleLoss, "radioButtonPairingDoubleLoss");
			radioButtonPairingDoubleLoss.Name = "radioButtonPairingDoubleLoss";
			radioButtonPairingDoubleLoss.UseVisualStyleBackColor = true;
			radioButtonPairingDoubleLoss.CheckedChanged += RadioButtonPairingDoubleLoss_CheckedChanged;
			// 
			// radioButtonPairingP2Win
			// 
			resources.ApplyResources(radioButtonPairingP2Win, "radioButtonPairingP2Win");
			radioButtonPairingP2Win.Name = "radioButtonPairingP2Win";
			radioButtonPairingP2Win.UseVisualStyleBackColor = true;
			radioButtonPairingP2Win.CheckedChanged += RadioButtonPairingP2Win_CheckedChanged;
			// 
			// radioButtonPairingP1Win
			// 
			resources.ApplyResources(radioButtonPairingP1Win, "radioButtonPairingP1Win");
			radioButtonPairingP1Win.Name = "radioButtonPairingP1Win";
			radioButtonPairingP1Win.UseVisualStyleBackColor = true;
			radioButtonPairingP1Win.CheckedChanged += RadioButtonPairingP1Win_CheckedChanged;
			// 
			// comboBoxPairingTable
			// 
			comboBoxPairingTable.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBoxPairingTable.FormattingEnabled = true;
			resources.ApplyResources(comboBoxPairingTable, "comboBoxPairingTable");
			comboBoxPairingTable.Name = "comboBoxPairingTable";
			comboBoxPairingTable.SelectedIndexChanged += ComboBoxPairingTable_SelectedIndexChanged;
			// 
			// labelPairingTable
			// 
			resources.ApplyResources(labelPairingTable, "labelPairingTable");
			labelPairingTable.Name = "labelPairingTable";
			// 
			// comboBoxPairingRound
			// 
			comboBoxPairingRound.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBoxPairingRound.FormattingEnabled = true;
			resources.ApplyResources(comboBoxPairingRound, "comboBoxPairingRound");
			comboBoxPairingRound.Name = "comboBoxPairingRound";
			comboBoxPairingRound.SelectedIndexChanged += ComboBoxPairingRound_SelectedIndexChanged;
			// 
			// labelPairingRound
			// 
			resources.ApplyResources(labelPairingRound, "labelPairingRound");
			labelPairingRound.Name = "labelPairingRound";
			// 
			// dataGridViewPairings
			// 
			dataGridViewPairings.AllowUserToDeleteRows = false;
			dataGridViewPairings.AllowUserToResizeRows = false;
			dataGridViewPairings.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewPairings.Columns.AddRange(new DataGridViewColumn[] { pairingTable, pairingPlayer1, pairingTeam1, pairingPlayer2, pairingTeam2, pairingResult });
			resources.ApplyResources(dataGridViewPairings, "dataGridViewPairings");
			dataGridViewPairings.MultiSelect = false;
			dataGridViewPairings.Name = "dataGridViewPairings";
			dataGridViewPairings.ReadOnly = true;
			dataGridViewPairings.RowHeadersVisible = false;
			dataGridViewPairings.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dataGridViewPairings.SelectionChanged += DataGridViewPairings_SelectionChanged;
			// 
			// pairingTable
			// 
			resources.ApplyResources(pairingTable, "pairingTable");
			pairingTable.Name = "pairingTable";
			pairingTable.ReadOnly = true;
			// 
			// pairingPlayer1
			// 
			pairingPlayer1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			resources.ApplyResources(pairingPlayer1, "pairingPlayer1");
			pairingPlayer1.Name = "pairingPlayer1";
			pairingPlayer1.ReadOnly = true;
			// 
			// pairingTeam1
			// 
			pairingTeam1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			resources.ApplyResources(pairingTeam1, "pairingTeam1");
			pairingTeam1.Name = "pairingTeam1";
			pairingTeam1.ReadOnly = true;
			// 
			// pairingPlayer2
			// 
			pairingPlayer2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			resources.ApplyResources(pairingPlayer2, "pairingPlayer2");
			pairingPlayer2.Name = "pairingPlayer2";
			pairingPlayer2.ReadOnly = true;
			// 
			// pairingTeam2
			// 
			pairingTeam2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			resources.ApplyResources(pairingTeam2, "pairingTeam2");
			pairingTeam2.Name = "pairingTeam2";
			pairingTeam2.ReadOnly = true;
			// 
			// pairingResult
			// 
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
			pairingResult.DefaultCellStyle = dataGridViewCellStyle1;
			resources.ApplyResources(pairingResult, "pairingResult");
			pairingResult.Name = "pairingResult";
			pairingResult.ReadOnly = true;
			// 
			// panelSearchPairings
			// 
			panelSearchPairings.Controls.Add(textBoxPairingsSearchPlayer);
			panelSearchPairings.Controls.Add(labelPairingsSearchPlayer);
			resources.ApplyResources(panelSearchPairings, "panelSearchPairings");
			panelSearchPairings.Name = "panelSearchPairings";
			// 
			// textBoxPairingsSearchPlayer
			// 
			resources.ApplyResources(textBoxPairingsSearchPlayer, "textBoxPairingsSearchPlayer");
			textBoxPairingsSearchPlayer.Name = "textBoxPairingsSearchPlayer";
			textBoxPairingsSearchPlayer.TextChanged += TextBoxPairingsSearchPlayer_TextChanged;
			// 
			// labelPairingsSearchPlayer
			// 
			resources.ApplyResources(labelPairingsSearchPlayer, "labelPairingsSearchPlayer");
			labelPairingsSearchPlayer.Name = "labelPairingsSearchPlayer";
			// 
			// panelPlayers
			// 
			panelPlayers.Controls.Add(splitContainerPanelEditUsers);
			resources.ApplyResources(panelPlayers, "panelPlayers");
			panelPlayers.Name = "panelPlayers";
			panelPlayers.VisibleChanged += PanelPlayers_VisibleChanged;
			// 
			// splitContainerPanelEditUsers
			// 
			resources.ApplyResources(splitContainerPanelEditUsers, "splitContainerPanelEditUsers");
			splitContainerPanelEditUsers.FixedPanel = FixedPanel.Panel1;
			splitContainerPanelEditUsers.Name = "splitContainerPanelEditUsers";
			// 
			// splitContainerPanelEditUsers.Panel1
			// 
			splitContainerPanelEditUsers.Panel1.Controls.Add(panelTeamPlayers);
			splitContainerPanelEditUsers.Panel1.Controls.Add(panelSinglePlayers);
			resources.ApplyResources(splitContainerPanelEditUsers.Panel1, "splitContainerPanelEditUsers.Panel1");
			// 
			// splitContainerPanelEditUsers.Panel2
			// 
			splitContainerPanelEditUsers.Panel2.Controls.Add(dataGridViewEnrolledPlayers);
			splitContainerPanelEditUsers.Panel2.Controls.Add(panelEnrolledPlayerInformation);
			splitContainerPanelEditUsers.Panel2.Controls.Add(labelEnrolledPlayers);
			resources.ApplyResources(splitContainerPanelEditUsers.Panel2, "splitContainerPanelEditUsers.Panel2");
			splitContainerPanelEditUsers.TabStop = false;
			// 
			// panelTeamPlayers
			// 
			panelTeamPlayers.Controls.Add(panelTeamMembers);
			panelTeamPlayers.Controls.Add(panelTeamName);
			panelTeamPlayers.Controls.Add(panelTeamButtons);
			panelTeamPlayers.Controls.Add(labelTeamEditor);
			resources.ApplyResources(panelTeamPlayers, "panelTeamPlayers");
			panelTeamPlayers.Name = "panelTeamPlayers";
			// 
			// panelTeamMembers
			// 
			resources.ApplyResources(panelTeamMembers, "panelTeamMembers");
			panelTeamMembers.Controls.Add(panelTeamPlayer3);
			panelTeamMembers.Controls.Add(panelTeamPlayer2);
			panelTeamMembers.Controls.Add(panelTeamPlayer1);
			panelTeamMembers.Name = "panelTeamMembers";
			// 
			// panelTeamPlayer3
			// 
			panelTeamPlayer3.Controls.Add(buttonAddTeamP3);
			panelTeamPlayer3.Controls.Add(textBoxTeamP3FName);
			panelTeamPlayer3.Controls.Add(labelTeamP3FName);
			panelTeamPlayer3.Controls.Add(textBoxTeamP3LName);
			panelTeamPlayer3.Controls.Add(labelTeamP3LName);
			panelTeamPlayer3.Controls.Add(textBoxTeamP3ID);
			panelTeamPlayer3.Controls.Add(labelTeamP3ID);
			panelTeamPlayer3.Controls.Add(labelTeamP3);
			resources.ApplyResources(panelTeamPlayer3, "panelTeamPlayer3");
			panelTeamPlayer3.Name = "panelTeamPlayer3";
			// 
			// buttonAddTeamP3
			// 
			resources.ApplyResources(buttonAddTeamP3, "buttonAddTeamP3");
			buttonAddTeamP3.Name = "buttonAddTeamP3";
			buttonAddTeamP3.UseVisualStyleBackColor = true;
			buttonAddTeamP3.Click += ButtonAddTeam_Click;
			// 
			// textBoxTeamP3FName
			// 
			resources.ApplyResources(textBoxTeamP3FName, "textBoxTeamP3FName");
			textBoxTeamP3FName.Name = "textBoxTeamP3FName";
			textBoxTeamP3FName.ReadOnly = true;
			// 
			// labelTeamP3FName
			// 
			resources.ApplyResources(labelTeamP3FName, "labelTeamP3FName");
			labelTeamP3FName.Name = "labelTeamP3FName";
			// 
			// textBoxTeamP3LName
			// 
			resources.ApplyResources(textBoxTeamP3LName, "textBoxTeamP3LName");
			textBoxTeamP3LName.Name = "textBoxTeamP3LName";
			textBoxTeamP3LName.ReadOnly = true;
			// 
			// labelTeamP3LName
			// 
			resources.ApplyResources(labelTeamP3LName, "labelTeamP3LName");
			labelTeamP3LName.Name = "labelTeamP3LName";
			// 
			// textBoxTeamP3ID
			// 
			resources.ApplyResources(textBoxTeamP3ID, "textBoxTeamP3ID");
			textBoxTeamP3ID.Name = "textBoxTeamP3ID";
			textBoxTeamP3ID.ReadOnly = true;
			// 
			// labelTeamP3ID
			// 
			resources.ApplyResources(labelTeamP3ID, "labelTeamP3ID");
			labelTeamP3ID.Name = "labelTeamP3ID";
			// 
			// labelTeamP3
			// 
			resources.ApplyResources(labelTeamP3, "labelTeamP3");
			labelTeamP3.Name = "labelTeamP3";
			// 
			// panelTeamPlayer2
			// 
			panelTeamPlayer2.Controls.Add(buttonAddTeamP2);
			panelTeamPlayer2.Controls.Add(textBoxTeamP2FName);
			panelTeamPlayer2.Controls.Add(labelTeamP2FName);
			panelTeamPlayer2.Controls.Add(textBoxTeamP2LName);
			panelTeamPlayer2.Controls.Add(labelTeamP2LName);
			panelTeamPlayer2.Controls.Add(textBoxTeamP2ID);
			panelTeamPlayer2.Controls.Add(labelTeamP2ID);
			panelTeamPlayer2.Controls.Add(labelTeamP2);
			resources.ApplyResources(panelTeamPlayer2, "panelTeamPlayer2");
			panelTeamPlayer2.Name = "panelTeamPlayer2";
			// 
			// buttonAddTeamP2
			// 
			resources.ApplyResources(buttonAddTeamP2, "buttonAddTeamP2");
			buttonAddTeamP2.Name = "buttonAddTeamP2";
			buttonAddTeamP2.UseVisualStyleBackColor = true;
			buttonAddTeamP2.Click += ButtonAddTeam_Click;
			// 
			// textBoxTeamP2FName
			// 
			resources.ApplyResources(textBoxTeamP2FName, "textBoxTeamP2FName");
			textBoxTeamP2FName.Name = "textBoxTeamP2FName";
			textBoxTeamP2FName.ReadOnly = true;
			// 
			// labelTeamP2FName
			// 
			resources.ApplyResources(labelTeamP2FName, "labelTeamP2FName");
			labelTeamP2FName.Name = "labelTeamP2FName";
			// 
			// textBoxTeamP2LName
			// 
			resources.ApplyResources(textBoxTeamP2LName, "textBoxTeamP2LName");
			textBoxTeamP2LName.Name = "textBoxTeamP2LName";
			textBoxTeamP2LName.ReadOnly = true;
			// 
			// labelTeamP2LName
			// 
			resources.ApplyResources(labelTeamP2LName, "labelTeamP2LName");
			labelTeamP2LName.Name = "labelTeamP2LName";
			// 
			// textBoxTeamP2ID
			// 
			resources.ApplyResources(textBoxTeamP2ID, "textBoxTeamP2ID");
			textBoxTeamP2ID.Name = "textBoxTeamP2ID";
			textBoxTeamP2ID.ReadOnly = true;
			// 
			// labelTeamP2ID
			// 
			resources.ApplyResources(labelTeamP2ID, "labelTeamP2ID");
			labelTeamP2ID.Name = "labelTeamP2ID";
			// 
			// labelTeamP2
			// 
			resources.ApplyResources(labelTeamP2, "labelTeamP2");
			labelTeamP2.Name = "labelTeamP2";
			// 
			// panelTeamPlayer1
			// 
			panelTeamPlayer1.Controls.Add(buttonAddTeamP1);
			panelTeamPlayer1.Controls.Add(textBoxTeamP1FName);
			panelTeamPlayer1.Controls.Add(labelTeamP1FName);
			panelTeamPlayer1.Controls.Add(textBoxTeamP1Lname);
			panelTeamPlayer1.Controls.Add(labelTeamP1LName);
			panelTeamPlayer1.Controls.Add(textBoxTeamP1ID);
			panelTeamPlayer1.Controls.Add(labelTeamP1ID);
			panelTeamPlayer1.Controls.Add(labelTeamP1);
			resources.ApplyResources(panelTeamPlayer1, "panelTeamPlayer1");
			panelTeamPlayer1.Name = "panelTeamPlayer1";
			// 
			// buttonAddTeamP1
			// 
			resources.ApplyResources(buttonAddTeamP1, "buttonAddTeamP1");
			buttonAddTeamP1.Name = "buttonAddTeamP1";
			buttonAddTeamP1.UseVisualStyleBackColor = true;
			buttonAddTeamP1.Click += ButtonAddTeam_Click;
			// 
			// textBoxTeamP1FName
			// 
			resources.ApplyResources(textBoxTeamP1FName, "textBoxTeamP1FName");
			textBoxTeamP1FName.Name = "textBoxTeamP1FName";
			textBoxTeamP1FName.ReadOnly = true;
			// 
			// labelTeamP1FName
			// 
			resources.ApplyResources(labelTeamP1FName, "labelTeamP1FName");
			labelTeamP1FName.Name = "labelTeamP1FName";
			// 
			// textBoxTeamP1Lname
			// 
			resources.ApplyResources(textBoxTeamP1Lname, "textBoxTeamP1Lname");
			textBoxTeamP1Lname.Name = "textBoxTeamP1Lname";
			textBoxTeamP1Lname.ReadOnly = true;
			// 
			// labelTeamP1LName
			// 
			resources.ApplyResources(labelTeamP1LName, "labelTeamP1LName");
			labelTeamP1LName.Name = "labelTeamP1LName";
			// 
			// textBoxTeamP1ID
			// 
			resources.ApplyResources(textBoxTeamP1ID, "textBoxTeamP1ID");
			textBoxTeamP1ID.Name = "textBoxTeamP1ID";
			textBoxTeamP1ID.ReadOnly = true;
			// 
			// labelTeamP1ID
			// 
			resources.ApplyResources(labelTeamP1ID, "labelTeamP1ID");
			labelTeamP1ID.Name = "labelTeamP1ID";
			// 
			// labelTeamP1
			// 
			resources.ApplyResources(labelTeamP1, "labelTeamP1");
			labelTeamP1.Name = "labelTeamP1";
			// 
			// panelTeamName
			// 
			panelTeamName.Controls.Add(textBoxTeamName);
			panelTeamName.Controls.Add(labelTeamName);
			panelTeamName.Controls.Add(textBoxTeamID);
			panelTeamName.Controls.Add(labelTeamID);
			resources.ApplyResources(panelTeamName, "panelTeamName");
			panelTeamName.Name = "panelTeamName";
			// 
			// textBoxTeamName
			// 
			resources.ApplyResources(textBoxTeamName, "textBoxTeamName");
			textBoxTeamName.Name = "textBoxTeamName";
			textBoxTeamName.TextChanged += TextBoxTeamName_TextChanged;
			// 
			// labelTeamName
			// 
			resources.ApplyResources(labelTeamName, "labelTeamName");
			labelTeamName.Name = "labelTeamName";
			// 
			// textBoxTeamID
			// 
			resources.ApplyResources(textBoxTeamID, "textBoxTeamID");
			textBoxTeamID.Name = "textBoxTeamID";
			textBoxTeamID.ReadOnly = true;
			// 
			// labelTeamID
			// 
			resources.ApplyResources(labelTeamID, "labelTeamID");
			labelTeamID.Name = "labelTeamID";
			// 
			// panelTeamButtons
			// 
			panelTeamButtons.Controls.Add(buttonTeamDrop);
			panelTeamButtons.Controls.Add(buttonTeamEnroll);
			resources.ApplyResources(panelTeamButtons, "panelTeamButtons");
			panelTeamButtons.Name = "panelTeamButtons";
			// 
			// buttonTeamDrop
			// 
			resources.ApplyResources(buttonTeamDrop, "buttonTeamDrop");
			buttonTeamDrop.Name = "buttonTeamDrop";
			buttonTeamDrop.UseVisualStyleBackColor = true;
			buttonTeamDrop.Click += ButtonPlayerDrop_Click;
			// 
			// buttonTeamEnroll
			// 
			resources.ApplyResources(buttonTeamEnroll, "buttonTeamEnroll");
			buttonTeamEnroll.Name = "buttonTeamEnroll";
			buttonTeamEnroll.UseVisualStyleBackColor = true;
			buttonTeamEnroll.Click += ButtonTeamEnroll_Click;
			// 
			// labelTeamEditor
			// 
			resources.ApplyResources(labelTeamEditor, "labelTeamEditor");
			labelTeamEditor.Name = "labelTeamEditor";
			// 
			// panelSinglePlayers
			// 
			panelSinglePlayers.Controls.Add(dataGridViewAllPlayers);
			panelSinglePlayers.Controls.Add(labelGlobalPlayers);
			panelSinglePlayers.Controls.Add(panelGlobalPlayersInformation);
			resources.ApplyResources(panelSinglePlayers, "panelSinglePlayers");
			panelSinglePlayers.Name = "panelSinglePlayers";
			// 
			// dataGridViewAllPlayers
			// 
			dataGridViewAllPlayers.AllowUserToDeleteRows = false;
			dataGridViewAllPlayers.AllowUserToResizeRows = false;
			dataGridViewAllPlayers.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewAllPlayers.Columns.AddRange(new DataGridViewColumn[] { allPlayerID, allPlayerName, allPlayerLastName });
			dataGridViewAllPlayers.ContextMenuStrip = contextMenuStripPlayers;
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
			dataGridViewAllPlayers.DefaultCellStyle = dataGridViewCellStyle2;
			resources.ApplyResources(dataGridViewAllPlayers, "dataGridViewAllPlayers");
			dataGridViewAllPlayers.MultiSelect = false;
			dataGridViewAllPlayers.Name = "dataGridViewAllPlayers";
			dataGridViewAllPlayers.ReadOnly = true;
			dataGridViewAllPlayers.RowHeadersVisible = false;
			dataGridViewAllPlayers.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dataGridViewAllPlayers.CellDoubleClick += DataGridViewAllPlayers_CellDoubleClick;
			dataGridViewAllPlayers.SelectionChanged += DataGridViewAllPlayers_SelectionChanged;
			dataGridViewAllPlayers.Enter += DataGridViewAllPlayers_Enter;
			dataGridViewAllPlayers.MouseDown += DataGridViewAllPlayers_MouseDown;
			// 
			// allPlayerID
			// 
			resources.ApplyResources(allPlayerID, "allPlayerID");
			allPlayerID.Name = "allPlayerID";
			allPlayerID.ReadOnly = true;
			// 
			// allPlayerName
			// 
			allPlayerName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			resources.ApplyResources(allPlayerName, "allPlayerName");
			allPlayerName.Name = "allPlayerName";
			allPlayerName.ReadOnly = true;
			// 
			// allPlayerLastName
			// 
			allPlayerLastName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			resources.ApplyResources(allPlayerLastName, "allPlayerLastName");
			allPlayerLastName.Name = "allPlayerLastName";
			allPlayerLastName.ReadOnly = true;
			// 
			// contextMenuStripPlayers
			// 
			contextMenuStripPlayers.Items.AddRange(new ToolStripItem[] { editPlayerToolStripMenuItem, deletePlayerToolStripMenuItem, toolStripContextSeparator1, enrollPlayerToolStripMenuItem, dropPlayerToolStripMenuItem1, toolStripContextSeparator2, assignSeatToolStripMenuItem, viewPlayerMatchHistoryToolStripMenuItem1, viewPenaltiesToolStripMenuItem });
			contextMenuStripPlayers.Name = "contextMenuStripPlayers";
			resources.ApplyResources(contextMenuStripPlayers, "contextMenuStripPlayers");
			contextMenuStripPlayers.Opening += ContextMenuStripPlayers_Opening;
			// 
			// editPlayerToolStripMenuItem
			// 
			resources.ApplyResources(editPlayerToolStripMenuItem, "editPlayerToolStripMenuItem");
			editPlayerToolStripMenuItem.Name = "editPlayerToolStripMenuItem";
			editPlayerToolStripMenuItem.Click += EditPlayerToolStripMenuItem_Click;
			// 
			// deletePlayerToolStripMenuItem
			// 
			resources.ApplyResources(deletePlayerToolStripMenuItem, "deletePlayerToolStripMenuItem");
			deletePlayerToolStripMenuItem.Name = "deletePlayerToolStripMenuItem";
			deletePlayerToolStripMenuItem.Click += DeletePlayerToolStripMenuItem_Click;
			// 
			// toolStripContextSeparator1
			// 
			toolStripContextSeparator1.Name = "toolStripContextSeparator1";
			resources.ApplyResources(toolStripContextSeparator1, "toolStripContextSeparator1");
			// 
			// enrollPlayerToolStripMenuItem
			// 
			enrollPlayerToolStripMenuItem.Name = "enrollPlayerToolStripMenuItem";
			resources.ApplyResources(enrollPlayerToolStripMenuItem, "enrollPlayerToolStripMenuItem");
			enrollPlayerToolStripMenuItem.Click += EnrollPlayerToolStripMenuItem_Click;
			// 
			// dropPlayerToolStripMenuItem1
			// 
			dropPlayerToolStripMenuItem1.Name = "dropPlayerToolStripMenuItem1";
			resources.ApplyResources(dropPlayerToolStripMenuItem1, "dropPlayerToolStripMenuItem1");
			dropPlayerToolStripMenuItem1.Click += DropPlayerToolStripMenuItem1_Click;
			// 
			// toolStripContextSeparator2
			// 
			toolStripContextSeparator2.Name = "toolStripContextSeparator2";
			resources.ApplyResources(toolStripContextSeparator2, "toolStripContextSeparator2");
			// 
			// assignSeatToolStripMenuItem
			// 
			assignSeatToolStripMenuItem.Name = "assignSeatToolStripMenuItem";
			resources.ApplyResources(assignSeatToolStripMenuItem, "assignSeatToolStripMenuItem");
			assignSeatToolStripMenuItem.Click += AssignSeatToolStripMenuItem_Click;
			// 
			// viewPlayerMatchHistoryToolStripMenuItem1
			// 
			resources.ApplyResources(viewPlayerMatchHistoryToolStripMenuItem1, "viewPlayerMatchHistoryToolStripMenuItem1");
			viewPlayerMatchHistoryToolStripMenuItem1.Name = "viewPlayerMatchHistoryToolStripMenuItem1";
			viewPlayerMatchHistoryToolStripMenuItem1.Click += ViewPlayerMatchHistoryToolStripMenuItem1_Click;
			// 
			// viewPenaltiesToolStripMenuItem
			// 
			resources.ApplyResources(viewPenaltiesToolStripMenuItem, "viewPenaltiesToolStripMenuItem");
			viewPenaltiesToolStripMenuItem.Name = "viewPenaltiesToolStripMenuItem";
			viewPenaltiesToolStripMenuItem.Click += ViewPenaltiesToolStripMenuItem_Click;
			// 
			// labelGlobalPlayers
			// 
			resources.ApplyResources(labelGlobalPlayers, "labelGlobalPlayers");
			labelGlobalPlayers.Name = "labelGlobalPlayers";
			// 
			// panelGlobalPlayersInformation
			// 
			panelGlobalPlayersInformation.Controls.Add(buttonFastAddGlobalPlayer);
			panelGlobalPlayersInformation.Controls.Add(buttonPlayerSearchAll);
			panelGlobalPlayersInformation.Controls.Add(buttonPlayerSearch);
			panelGlobalPlayersInformation.Controls.Add(textBoxPlayerSearch);
			panelGlobalPlayersInformation.Controls.Add(labelSearch);
			panelGlobalPlayersInformation.Controls.Add(buttonPlayerDrop);
			panelGlobalPlayersInformation.Controls.Add(buttonPlayerEnroll);
			resources.ApplyResources(panelGlobalPlayersInformation, "panelGlobalPlayersInformation");
			panelGlobalPlayersInformation.Name = "panelGlobalPlayersInformation";
			// 
			// buttonFastAddGlobalPlayer
			// 
			resources.ApplyResources(buttonFastAddGlobalPlayer, "buttonFastAddGlobalPlayer");
			buttonFastAddGlobalPlayer.Name = "buttonFastAddGlobalPlayer";
			toolTips.SetToolTip(buttonFastAddGlobalPlayer, resources.GetString("buttonFastAddGlobalPlayer.ToolTip"));
			buttonFastAddGlobalPlayer.UseVisualStyleBackColor = true;
			buttonFastAddGlobalPlayer.Click += ButtonFastAddGlobalPlayer_Click;
			// 
			// buttonPlayerSearchAll
			// 
			resources.ApplyResources(buttonPlayerSearchAll, "buttonPlayerSearchAll");
			buttonPlayerSearchAll.Name = "buttonPlayerSearchAll";
			buttonPlayerSearchAll.UseVisualStyleBackColor = true;
			buttonPlayerSearchAll.Click += ButtonPlayerSearchAll_Click;
			// 
			// buttonPlayerSearch
			// 
			resources.ApplyResources(buttonPlayerSearch, "buttonPlayerSearch");
			buttonPlayerSearch.Name = "buttonPlayerSearch";
			buttonPlayerSearch.UseVisualStyleBackColor = true;
			buttonPlayerSearch.Click += ButtonPlayerSearch_Click;
			// 
			// textBoxPlayerSearch
			// 
			resources.ApplyResources(textBoxPlayerSearch, "textBoxPlayerSearch");
			textBoxPlayerSearch.Name = "textBoxPlayerSearch";
			textBoxPlayerSearch.Enter += TextBoxPlayerSearch_Enter;
			textBoxPlayerSearch.Leave += TextBoxPlayerSearch_Leave;
			// 
			// labelSearch
			// 
			resources.ApplyResources(labelSearch, "labelSearch");
			labelSearch.Name = "labelSearch";
			// 
			// buttonPlayerDrop
			// 
			resources.ApplyResources(buttonPlayerDrop, "buttonPlayerDrop");
			buttonPlayerDrop.Name = "buttonPlayerDrop";
			buttonPlayerDrop.UseVisualStyleBackColor = true;
			buttonPlayerDrop.Click += ButtonPlayerDrop_Click;
			// 
			// buttonPlayerEnroll
			// 
			resources.ApplyResources(buttonPlayerEnroll, "buttonPlayerEnroll");
			buttonPlayerEnroll.Name = "buttonPlayerEnroll";
			buttonPlayerEnroll.UseVisualStyleBackColor = true;
			buttonPlayerEnroll.Click += ButtonPlayerEnroll_Click;
			// 
			// dataGridViewEnrolledPlayers
			// 
			dataGridViewEnrolledPlayers.AllowUserToAddRows = false;
			dataGridViewEnrolledPlayers.AllowUserToDeleteRows = false;
			dataGridViewEnrolledPlayers.AllowUserToResizeRows = false;
			dataGridViewEnrolledPlayers.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewEnrolledPlayers.Columns.AddRange(new DataGridViewColumn[] { enrolledPlayerID, enrolledPlayerName, enrolledPlayerLastName, enrolledPlayerTeam, enrolledPlayerStatus });
			dataGridViewEnrolledPlayers.ContextMenuStrip = contextMenuStripPlayers;
			dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = SystemColors.Window;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
			dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
			dataGridViewEnrolledPlayers.DefaultCellStyle = dataGridViewCellStyle3;
			resources.ApplyResources(dataGridViewEnrolledPlayers, "dataGridViewEnrolledPlayers");
			dataGridViewEnrolledPlayers.MultiSelect = false;
			dataGridViewEnrolledPlayers.Name = "dataGridViewEnrolledPlayers";
			dataGridViewEnrolledPlayers.ReadOnly = true;
			dataGridViewEnrolledPlayers.RowHeadersVisible = false;
			dataGridViewEnrolledPlayers.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dataGridViewEnrolledPlayers.CellDoubleClick += DataGridViewEnrolledPlayers_CellDoubleClick;
			dataGridViewEnrolledPlayers.SelectionChanged += DataGridViewEnrolledPlayers_SelectionChanged;
			dataGridViewEnrolledPlayers.Enter += DataGridViewEnrolledPlayers_Enter;
			dataGridViewEnrolledPlayers.MouseDown += DataGridViewEnrolledPlayers_MouseDown;
			// 
			// enrolledPlayerID
			// 
			resources.ApplyResources(enrolledPlayerID, "enrolledPlayerID");
			enrolledPlayerID.Name = "enrolledPlayerID";
			enrolledPlayerID.ReadOnly = true;
			// 
			// enrolledPlayerName
			// 
			enrolledPlayerName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			resources.ApplyResources(enrolledPlayerName, "enrolledPlayerName");
			enrolledPlayerName.Name = "enrolledPlayerName";
			enrolledPlayerName.ReadOnly = true;
			// 
			// enrolledPlayerLastName
			// 
			enrolledPlayerLastName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			resources.ApplyResources(enrolledPlayerLastName, "enrolledPlayerLastName");
			enrolledPlayerLastName.Name = "enrolledPlayerLastName";
			enrolledPlayerLastName.ReadOnly = true;
			// 
			// enrolledPlayerTeam
			// 
			enrolledPlayerTeam.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			resources.ApplyResources(enrolledPlayerTeam, "enrolledPlayerTeam");
			enrolledPlayerTeam.Name = "enrolledPlayerTeam";
			enrolledPlayerTeam.ReadOnly = true;
			// 
			// enrolledPlayerStatus
			// 
			dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
			enrolledPlayerStatus.DefaultCellStyle = dataGridViewCellStyle4;
			resources.ApplyResources(enrolledPlayerStatus, "enrolledPlayerStatus");
			enrolledPlayerStatus.Name = "enrolledPlayerStatus";
			enrolledPlayerStatus.ReadOnly = true;
			// 
			// panelEnrolledPlayerInformation
			// 
			panelEnrolledPlayerInformation.Controls.Add(labelEnrolledPlayerDropCountBold);
			panelEnrolledPlayerInformation.Controls.Add(labelDroppedCount);
			panelEnrolledPlayerInformation.Controls.Add(labelEnrolledPlayerActiveCountBold);
			panelEnrolledPlayerInformation.Controls.Add(labelActiveCount);
			panelEnrolledPlayerInformation.Controls.Add(labelEnrolledPlayerCountBold);
			panelEnrolledPlayerInformation.Controls.Add(labelEnrolledCount);
			resources.ApplyResources(panelEnrolledPlayerInformation, "panelEnrolledPlayerInformation");
			panelEnrolledPlayerInformation.Name = "panelEnrolledPlayerInformation";
			// 
			// labelEnrolledPlayerDropCountBold
			// 
			resources.ApplyResources(labelEnrolledPlayerDropCountBold, "labelEnrolledPlayerDropCountBold");
			labelEnrolledPlayerDropCountBold.ForeColor = Color.DarkRed;
			labelEnrolledPlayerDropCountBold.Name = "labelEnrolledPlayerDropCountBold";
			// 
			// labelDroppedCount
			// 
			resources.ApplyResources(labelDroppedCount, "labelDroppedCount");
			labelDroppedCount.Name = "labelDroppedCount";
			// 
			// labelEnrolledPlayerActiveCountBold
			// 
			resources.ApplyResources(labelEnrolledPlayerActiveCountBold, "labelEnrolledPlayerActiveCountBold");
			labelEnrolledPlayerActiveCountBold.ForeColor = Color.ForestGreen;
			labelEnrolledPlayerActiveCountBold.Name = "labelEnrolledPlayerActiveCountBold";
			// 
			// labelActiveCount
			// 
			resources.ApplyResources(labelActiveCount, "labelActiveCount");
			labelActiveCount.Name = "labelActiveCount";
			// 
			// labelEnrolledPlayerCountBold
			// 
			resources.ApplyResources(labelEnrolledPlayerCountBold, "labelEnrolledPlayerCountBold");
			labelEnrolledPlayerCountBold.Name = "labelEnrolledPlayerCountBold";
			// 
			// labelEnrolledCount
			// 
			resources.ApplyResources(labelEnrolledCount, "labelEnrolledCount");
			labelEnrolledCount.Name = "labelEnrolledCount";
			// 
			// labelEnrolledPlayers
			// 
			resources.ApplyResources(labelEnrolledPlayers, "labelEnrolledPlayers");
			labelEnrolledPlayers.Name = "labelEnrolledPlayers";
			// 
			// panelStandings
			// 
			panelStandings.Controls.Add(dataGridViewStandings);
			panelStandings.Controls.Add(panelStandingsFilters);
			resources.ApplyResources(panelStandings, "panelStandings");
			panelStandings.Name = "panelStandings";
			panelStandings.VisibleChanged += PanelStandings_VisibleChanged;
			// 
			// dataGridViewStandings
			// 
			dataGridViewStandings.AllowUserToAddRows = false;
			dataGridViewStandings.AllowUserToDeleteRows = false;
			dataGridViewStandings.AllowUserToResizeColumns = false;
			dataGridViewStandings.AllowUserToResizeRows = false;
			dataGridViewStandings.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewStandings.Columns.AddRange(new DataGridViewColumn[] { standingsRank, standingsPlayer, standings, standingsTie, standingsID });
			resources.ApplyResources(dataGridViewStandings, "dataGridViewStandings");
			dataGridViewStandings.MultiSelect = false;
			dataGridViewStandings.Name = "dataGridViewStandings";
			dataGridViewStandings.ReadOnly = true;
			dataGridViewStandings.RowHeadersVisible = false;
			dataGridViewStandings.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			// 
			// standingsRank
			// 
			resources.ApplyResources(standingsRank, "standingsRank");
			standingsRank.Name = "standingsRank";
			standingsRank.ReadOnly = true;
			standingsRank.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// standingsPlayer
			// 
			standingsPlayer.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			resources.ApplyResources(standingsPlayer, "standingsPlayer");
			standingsPlayer.Name = "standingsPlayer";
			standingsPlayer.ReadOnly = true;
			standingsPlayer.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// standings
			// 
			resources.ApplyResources(standings, "standings");
			standings.Name = "standings";
			standings.ReadOnly = true;
			standings.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// standingsTie
			// 
			resources.ApplyResources(standingsTie, "standingsTie");
			standingsTie.Name = "standingsTie";
			standingsTie.ReadOnly = true;
			standingsTie.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// standingsID
			// 
			resources.ApplyResources(standingsID, "standingsID");
			standingsID.Name = "standingsID";
			standingsID.ReadOnly = true;
			// 
			// panelStandingsFilters
			// 
			panelStandingsFilters.Controls.Add(checkBoxStandingsDroppedPlayers);
			panelStandingsFilters.Controls.Add(labelRoundStandings);
			panelStandingsFilters.Controls.Add(comboBoxStandingsRound);
			panelStandingsFilters.Controls.Add(textBoxStandingsSearchPlayer);
			panelStandingsFilters.Controls.Add(labelSearchPlayerStandings);
			resources.ApplyResources(panelStandingsFilters, "panelStandingsFilters");
			panelStandingsFilters.Name = "panelStandingsFilters";
			// 
			// checkBoxStandingsDroppedPlayers
			// 
			resources.ApplyResources(checkBoxStandingsDroppedPlayers, "checkBoxStandingsDroppedPlayers");
			checkBoxStandingsDroppedPlayers.Name = "checkBoxStandingsDroppedPlayers";
			checkBoxStandingsDroppedPlayers.UseVisualStyleBackColor = true;
			checkBoxStandingsDroppedPlayers.CheckedChanged += CheckBoxStandingsDroppedPlayers_CheckedChanged;
			// 
			// labelRoundStandings
			// 
			resources.ApplyResources(labelRoundStandings, "labelRoundStandings");
			labelRoundStandings.Name = "labelRoundStandings";
			// 
			// comboBoxStandingsRound
			// 
			resources.ApplyResources(comboBoxStandingsRound, "comboBoxStandingsRound");
			comboBoxStandingsRound.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBoxStandingsRound.FormattingEnabled = true;
			comboBoxStandingsRound.Name = "comboBoxStandingsRound";
			comboBoxStandingsRound.SelectedIndexChanged += ComboBoxStandingsRound_SelectedIndexChanged;
			// 
			// textBoxStandingsSearchPlayer
			// 
			resources.ApplyResources(textBoxStandingsSearchPlayer, "textBoxStandingsSearchPlayer");
			textBoxStandingsSearchPlayer.Name = "textBoxStandingsSearchPlayer";
			textBoxStandingsSearchPlayer.TextChanged += TextBoxStandingsSearchPlayer_TextChanged;
			// 
			// labelSearchPlayerStandings
			// 
			resources.ApplyResources(labelSearchPlayerStandings, "labelSearchPlayerStandings");
			labelSearchPlayerStandings.Name = "labelSearchPlayerStandings";
			// 
			// tabControlTournamentTabs
			// 
			tabControlTournamentTabs.Controls.Add(tabPageMainPage);
			resources.ApplyResources(tabControlTournamentTabs, "tabControlTournamentTabs");
			tabControlTournamentTabs.HotTrack = true;
			tabControlTournamentTabs.Name = "tabControlTournamentTabs";
			tabControlTournamentTabs.SelectedIndex = 0;
			tabControlTournamentTabs.SelectedIndexChanged += TabControlTournamentTabs_SelectedIndexChanged;
			// 
			// tabPageMainPage
			// 
			tabPageMainPage.BackColor = SystemColors.Control;
			resources.ApplyResources(tabPageMainPage, "tabPageMainPage");
			tabPageMainPage.Name = "tabPageMainPage";
			// 
			// mnuMainMenu
			// 
			mnuMainMenu.Items.AddRange(new ToolStripItem[] { fileToolStripMenuItem, tournamentToolStripMenuItem, playersToolStripMenuItem, pairingsToolStripMenuItem, standingsToolStripMenuItem, helpToolStripMenuItem });
			resources.ApplyResources(mnuMainMenu, "mnuMainMenu");
			mnuMainMenu.Name = "mnuMainMenu";
			// 
			// fileToolStripMenuItem
			// 
			fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { newTournamentToolStripMenuItem, openTournamentToolStripMenuItem, closeCurrentTournamentToolStripMenuItem, toolStripFileSeparator1, rankedFightsToolStripMenuItem, toolStripFileSeparator2, optionsToolStripMenuItem, randomNumberGeneratorToolStripMenuItem, showLogFileToolStripMenuItem, toolStripFileSeparator3, exitToolStripMenuItem });
			fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			resources.ApplyResources(fileToolStripMenuItem, "fileToolStripMenuItem");
			// 
			// newTournamentToolStripMenuItem
			// 
			resources.ApplyResources(newTournamentToolStripMenuItem, "newTournamentToolStripMenuItem");
			newTournamentToolStripMenuItem.Name = "newTournamentToolStripMenuItem";
			newTournamentToolStripMenuItem.Click += NewTournamentToolStripMenuItem_Click;
			// 
			// openTournamentToolStripMenuItem
			// 
			resources.ApplyResources(openTournamentToolStripMenuItem, "openTournamentToolStripMenuItem");
			openTournamentToolStripMenuItem.Name = "openTournamentToolStripMenuItem";
			openTournamentToolStripMenuItem.Click += OpenTournamentToolStripMenuItem_Click;
			// 
			// closeCurrentTournamentToolStripMenuItem
			// 
			resources.ApplyResources(closeCurrentTournamentToolStripMenuItem, "closeCurrentTournamentToolStripMenuItem");
			closeCurrentTournamentToolStripMenuItem.Name = "closeCurrentTournamentToolStripMenuItem";
			closeCurrentTournamentToolStripMenuItem.Click += CloseCurrentTournamentToolStripMenuItem_Click;
			// 
			// toolStripFileSeparator1
			// 
			toolStripFileSeparator1.Name = "toolStripFileSeparator1";
			resources.ApplyResources(toolStripFileSeparator1, "toolStripFileSeparator1");
			// 
			// rankedFightsToolStripMenuItem
			// 
			rankedFightsToolStripMenuItem.Image = global::CalleDor.Windows.Resources.NewRow_16x;
			rankedFightsToolStripMenuItem.Name = "rankedFightsToolStripMenuItem";
			resources.ApplyResources(rankedFightsToolStripMenuItem, "rankedFightsToolStripMenuItem");
			rankedFightsToolStripMenuItem.Click += RankedFightsToolStripMenuItem_Click;
			// 
			// toolStripFileSeparator2
			// 
			toolStripFileSeparator2.Name = "toolStripFileSeparator2";
			resources.ApplyResources(toolStripFileSeparator2, "toolStripFileSeparator2");
			// 
			// optionsToolStripMenuItem
			// 
			resources.ApplyResources(optionsToolStripMenuItem, "optionsToolStripMenuItem");
			optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
			optionsToolStripMenuItem.Click += OptionsToolStripMenuItem_Click;
			// 
			// randomNumberGeneratorToolStripMenuItem
			// 
			randomNumberGeneratorToolStripMenuItem.Image = global::CalleDor.Windows.Resources.ForkArrow_16x;
			randomNumberGeneratorToolStripMenuItem.Name = "randomNumberGeneratorToolStripMenuItem";
			resources.ApplyResources(randomNumberGeneratorToolStripMenuItem, "randomNumberGeneratorToolStripMenuItem");
			randomNumberGeneratorToolStripMenuItem.Click += RandomNumberGeneratorToolStripMenuItem_Click;
			// 
			// showLogFileToolStripMenuItem
			// 
			resources.ApplyResources(showLogFileToolStripMenuItem, "showLogFileToolStripMenuItem");
			showLogFileToolStripMenuItem.Image = global::CalleDor.Windows.Resources.EventLog_16x;
			showLogFileToolStripMenuItem.Name = "showLogFileToolStripMenuItem";
			showLogFileToolStripMenuItem.Click += ShowLogFileToolStripMenuItem_Click;
			// 
			// toolStripFileSeparator3
			// 
			toolStripFileSeparator3.Name = "toolStripFileSeparator3";
			resources.ApplyResources(toolStripFileSeparator3, "toolStripFileSeparator3");
			// 
			// exitToolStripMenuItem
			// 
			exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			resources.ApplyResources(exitToolStripMenuItem, "exitToolStripMenuItem");
			exitToolStripMenuItem.Click += ExitToolStripMenuItem_Click;
			// 
			// tournamentToolStripMenuItem
			// 
			tournamentToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { viewTournamentRecapToolStripMenuItem, editTournamentInformationsToolStripMenuItem, startingTableToolStripMenuItem, staffMembersToolStripMenuItem, validateTournamentToolStripMenuItem, toolStripTournamentSeparator1, sendNotificationsToolStripMenuItem, shgalriNexOnWebsiteToolStripMenuItem, tournamentsHistoryToolStripMenuItem, toolStripTournamentSeparator2, bachPrintToolStripMenuItem, toolStripTournamentSeparator3, secondScreenTournamentResultToolStripMenuItem });
			tournamentToolStripMenuItem.Name = "tournamentToolStripMenuItem";
			resources.ApplyResources(tournamentToolStripMenuItem, "tournamentToolStripMenuItem");
			// 
			// viewTournamentRecapToolStripMenuItem
			// 
			resources.ApplyResources(viewTournamentRecapToolStripMenuItem, "viewTournamentRecapToolStripMenuItem");
			viewTournamentRecapToolStripMenuItem.Name = "viewTournamentRecapToolStripMenuItem";
			viewTournamentRecapToolStripMenuItem.Click += ViewTournamentRecapToolStripMenuItem_Click;
			// 
			// editTournamentInformationsToolStripMenuItem
			// 
			resources.ApplyResources(editTournamentInformationsToolStripMenuItem, "editTournamentInformationsToolStripMenuItem");
			editTournamentInformationsToolStripMenuItem.Image = global::CalleDor.Windows.Resources.Edit_grey_16x;
			editTournamentInformationsToolStripMenuItem.Name = "editTournamentInformationsToolStripMenuItem";
			editTournamentInformationsToolStripMenuItem.Click += EditTournamentInformationsToolStripMenuItem_Click;
			// 
			// startingTableToolStripMenuItem
			// 
			resources.ApplyResources(startingTableToolStripMenuItem, "startingTableToolStripMenuItem");
			startingTableToolStripMenuItem.Name = "startingTableToolStripMenuItem";
			startingTableToolStripMenuItem.Click += StartingTableToolStripMenuItem_Click;
			// 
			// staffMembersToolStripMenuItem
			// 
			resources.ApplyResources(staffMembersToolStripMenuItem, "staffMembersToolStripMenuItem");
			staffMembersToolStripMenuItem.Image = global::CalleDor.Windows.Resources.ContactCard_16x;
			staffMembersToolStripMenuItem.Name = "staffMembersToolStripMenuItem";
			staffMembersToolStripMenuItem.Click += StaffMembersToolStripMenuItem_Click;
			// 
			// validateTournamentToolStripMenuItem
			// 
			resources.ApplyResources(validateTournamentToolStripMenuItem, "validateTournamentToolStripMenuItem");
			validateTournamentToolStripMenuItem.Name = "validateTournamentToolStripMenuItem";
			validateTournamentToolStripMenuItem.Click += ValidateTournamentToolStripMenuItem_Click;
			// 
			// toolStripTournamentSeparator1
			// 
			toolStripTournamentSeparator1.Name = "toolStripTournamentSeparator1";
			resources.ApplyResources(toolStripTournamentSeparator1, "toolStripTournamentSeparator1");
			// 
			// sendNotificationsToolStripMenuItem
			// 
			resources.ApplyResources(sendNotificationsToolStripMenuItem, "sendNotificationsToolStripMenuItem");
			sendNotificationsToolStripMenuItem.Image = global::CalleDor.Windows.Resources.NotificationHub_16x;
			sendNotificationsToolStripMenuItem.Name = "sendNotificationsToolStripMenuItem";
			sendNotificationsToolStripMenuItem.Click += SendNotificationsToolStripMenuItem_Click;
			// 
			// shgalriNexOnWebsiteToolStripMenuItem
			// 
			resources.ApplyResources(shgalriNexOnWebsiteToolStripMenuItem, "shgalriNexOnWebsiteToolStripMenuItem");
			shgalriNexOnWebsiteToolStripMenuItem.Image = global::CalleDor.Windows.Resources.HttpSend_16x;
			shgalriNexOnWebsiteToolStripMenuItem.Name = "shgalriNexOnWebsiteToolStripMenuItem";
			shgalriNexOnWebsiteToolStripMenuItem.Click += ShgalriNexOnWebsiteToolStripMenuItem_Click;
			// 
			// tournamentsHistoryToolStripMenuItem
			// 
			resources.ApplyResources(tournamentsHistoryToolStripMenuItem, "tournamentsHistoryToolStripMenuItem");
			tournamentsHistoryToolStripMenuItem.Name = "tournamentsHistoryToolStripMenuItem";
			tournamentsHistoryToolStripMenuItem.Click += TournamentsHistoryToolStripMenuItem_Click;
			// 
			// toolStripTournamentSeparator2
			// 
			toolStripTournamentSeparator2.Name = "toolStripTournamentSeparator2";
			resources.ApplyResources(toolStripTournamentSeparator2, "toolStripTournamentSeparator2");
			// 
			// bachPrintToolStripMenuItem
			// 
			resources.ApplyResources(bachPrintToolStripMenuItem, "bachPrintToolStripMenuItem");
			bachPrintToolStripMenuItem.Name = "bachPrintToolStripMenuItem";
			bachPrintToolStripMenuItem.Click += BatchPrintToolStripMenuItem_Click;
			// 
			// toolStripTournamentSeparator3
			// 
			toolStripTournamentSeparator3.Name = "toolStripTournamentSeparator3";
			resources.ApplyResources(toolStripTournamentSeparator3, "toolStripTournamentSeparator3");
			// 
			// secondScreenTournamentResultToolStripMenuItem
			// 
			resources.ApplyResources(secondScreenTournamentResultToolStripMenuItem, "secondScreenTournamentResultToolStripMenuItem");
			secondScreenTournamentResultToolStripMenuItem.Image = global::CalleDor.Windows.Resources.ExtendToFullScreen_16x;
			secondScreenTournamentResultToolStripMenuItem.Name = "secondScreenTournamentResultToolStripMenuItem";
			secondScreenTournamentResultToolStripMenuItem.Click += SecondScreenTournamentResultToolStripMenuItem_Click;
			// 
			// playersToolStripMenuItem
			// 
			playersToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { viewPlayersToolStripMenuItem, viewPlayerMatchHistoryToolStripMenuItem, toolStripPlayersSeparator1, printPlayersToolStripMenuItem, exportPlayersToolStripMenuItem, toolStripPlayersSeparator2, penaltiesToolStripMenuItem, printPenaltiesToolStripMenuItem, toolStripPlayersSeparator3, findPlayerToolStripMenuItem, importPlayersToolStripMenuItem });
			playersToolStripMenuItem.Name = "playersToolStripMenuItem";
			resources.ApplyResources(playersToolStripMenuItem, "playersToolStripMenuItem");
			// 
			// viewPlayersToolStripMenuItem
			// 
			resources.ApplyResources(viewPlayersToolStripMenuItem, "viewPlayersToolStripMenuItem");
			viewPlayersToolStripMenuItem.Name = "viewPlayersToolStripMenuItem";
			viewPlayersToolStripMenuItem.Click += ViewPlayersToolStripMenuItem_Click;
			// 
			// viewPlayerMatchHistoryToolStripMenuItem
			// 
			resources.ApplyResources(viewPlayerMatchHistoryToolStripMenuItem, "viewPlayerMatchHistoryToolStripMenuItem");
			viewPlayerMatchHistoryToolStripMenuItem.Name = "viewPlayerMatchHistoryToolStripMenuItem";
			viewPlayerMatchHistoryToolStripMenuItem.Click += ViewPlayerMatchHistoryToolStripMenuItem_Click;
			// 
			// toolStripPlayersSeparator1
			// 
			toolStripPlayersSeparator1.Name = "toolStripPlayersSeparator1";
			resources.ApplyResources(toolStripPlayersSeparator1, "toolStripPlayersSeparator1");
			// 
			// printPlayersToolStripMenuItem
			// 
			resources.ApplyResources(printPlayersToolStripMenuItem, "printPlayersToolStripMenuItem");
			printPlayersToolStripMenuItem.Name = "printPlayersToolStripMenuItem";
			printPlayersToolStripMenuItem.Click += PrintPlayersToolStripMenuItem_Click;
			// 
			// exportPlayersToolStripMenuItem
			// 
			resources.ApplyResources(exportPlayersToolStripMenuItem, "exportPlayersToolStripMenuItem");
			exportPlayersToolStripMenuItem.Name = "exportPlayersToolStripMenuItem";
			exportPlayersToolStripMenuItem.Click += ExportPlayersToolStripMenuItem_Click;
			// 
			// toolStripPlayersSeparator2
			// 
			toolStripPlayersSeparator2.Name = "toolStripPlayersSeparator2";
			resources.ApplyResources(toolStripPlayersSeparator2, "toolStripPlayersSeparator2");
			// 
			// penaltiesToolStripMenuItem
			// 
			resources.ApplyResources(penaltiesToolStripMenuItem, "penaltiesToolStripMenuItem");
			penaltiesToolStripMenuItem.Name = "penaltiesToolStripMenuItem";
			penaltiesToolStripMenuItem.Click += PenaltiesToolStripMenuItem_Click;
			// 
			// printPenaltiesToolStripMenuItem
			// 
			resources.ApplyResources(printPenaltiesToolStripMenuItem, "printPenaltiesToolStripMenuItem");
			printPenaltiesToolStripMenuItem.Name = "printPenaltiesToolStripMenuItem";
			printPenaltiesToolStripMenuItem.Click += PrintPenaltiesToolStripMenuItem_Click;
			// 
			// toolStripPlayersSeparator3
			// 
			toolStripPlayersSeparator3.Name = "toolStripPlayersSeparator3";
			resources.ApplyResources(toolStripPlayersSeparator3, "toolStripPlayersSeparator3");
			// 
			// findPlayerToolStripMenuItem
			// 
			findPlayerToolStripMenuItem.Name = "findPlayerToolStripMenuItem";
			resources.ApplyResources(findPlayerToolStripMenuItem, "findPlayerToolStripMenuItem");
			findPlayerToolStripMenuItem.Click += FindPlayerToolStripMenuItem_Click;
			// 
			// importPlayersToolStripMenuItem
			// 
			importPlayersToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { fromXMLToolStripMenuItem, fromgalrinexToolStripMenuItem });
			importPlayersToolStripMenuItem.Name = "importPlayersToolStripMenuItem";
			resources.ApplyResources(importPlayersToolStripMenuItem, "importPlayersToolStripMenuItem");
			// 
			// fromXMLToolStripMenuItem
			// 
			fromXMLToolStripMenuItem.Name = "fromXMLToolStripMenuItem";
			resources.ApplyResources(fromXMLToolStripMenuItem, "fromXMLToolStripMenuItem");
			fromXMLToolStripMenuItem.Click += FromXMLToolStripMenuItem_Click;
			// 
			// fromgalrinexToolStripMenuItem
			// 
			fromgalrinexToolStripMenuItem.Name = "fromgalrinexToolStripMenuItem";
			resources.ApplyResources(fromgalrinexToolStripMenuItem, "fromgalrinexToolStripMenuItem");
			fromgalrinexToolStripMenuItem.Click += FromgalrinexToolStripMenuItem_Click;
			// 
			// pairingsToolStripMenuItem
			// 
			pairingsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { viewPairingsToolStripMenuItem, viewBracketsToolStripMenuItem, pairNextRoundToolStripMenuItem, cutPlayoffsToolStripMenuItem, manualPairingsToolStripMenuItem, toolStripPairingsSeparator1, cancelRoundToolStripMenuItem, rePairRoundToolStripMenuItem, toolStripPairingsSeparator2, printPairingsByPlayersToolStripMenuItem, printPairingsByTableToolStripMenuItem, printMatchResultSlipsToolStripMenuItem, exportPairingsToolStripMenuItem });
			pairingsToolStripMenuItem.Name = "pairingsToolStripMenuItem";
			resources.ApplyResources(pairingsToolStripMenuItem, "pairingsToolStripMenuItem");
			// 
			// viewPairingsToolStripMenuItem
			// 
			resources.ApplyResources(viewPairingsToolStripMenuItem, "viewPairingsToolStripMenuItem");
			viewPairingsToolStripMenuItem.Name = "viewPairingsToolStripMenuItem";
			viewPairingsToolStripMenuItem.Click += ViewPairingsToolStripMenuItem_Click;
			// 
			// viewBracketsToolStripMenuItem
			// 
			resources.ApplyResources(viewBracketsToolStripMenuItem, "viewBracketsToolStripMenuItem");
			viewBracketsToolStripMenuItem.Name = "viewBracketsToolStripMenuItem";
			viewBracketsToolStripMenuItem.Click += ViewBracketsToolStripMenuItem_Click;
			// 
			// pairNextRoundToolStripMenuItem
			// 
			resources.ApplyResources(pairNextRoundToolStripMenuItem, "pairNextRoundToolStripMenuItem");
			pairNextRoundToolStripMenuItem.Name = "pairNextRoundToolStripMenuItem";
			pairNextRoundToolStripMenuItem.Click += PairNextRoundToolStripMenuItem_Click;
			// 
			// cutPlayoffsToolStripMenuItem
			// 
			resources.ApplyResources(cutPlayoffsToolStripMenuItem, "cutPlayoffsToolStripMenuItem");
			cutPlayoffsToolStripMenuItem.Name = "cutPlayoffsToolStripMenuItem";
			cutPlayoffsToolStripMenuItem.Click += CutPlayoffsToolStripMenuItem_Click;
			// 
			// manualPairingsToolStripMenuItem
			// 
			resources.ApplyResources(manualPairingsToolStripMenuItem, "manualPairingsToolStripMenuItem");
			manualPairingsToolStripMenuItem.Name = "manualPairingsToolStripMenuItem";
			manualPairingsToolStripMenuItem.Click += ManualPairingsToolStripMenuItem_Click;
			// 
			// toolStripPairingsSeparator1
			// 
			toolStripPairingsSeparator1.Name = "toolStripPairingsSeparator1";
			resources.ApplyResources(toolStripPairingsSeparator1, "toolStripPairingsSeparator1");
			// 
			// cancelRoundToolStripMenuItem
			// 
			resources.ApplyResources(cancelRoundToolStripMenuItem, "cancelRoundToolStripMenuItem");
			cancelRoundToolStripMenuItem.Name = "cancelRoundToolStripMenuItem";
			cancelRoundToolStripMenuItem.Click += CancelRoundToolStripMenuItem_Click;
			// 
			// rePairRoundToolStripMenuItem
			// 
			resources.ApplyResources(rePairRoundToolStripMenuItem, "rePairRoundToolStripMenuItem");
			rePairRoundToolStripMenuItem.Name = "rePairRoundToolStripMenuItem";
			rePairRoundToolStripMenuItem.Click += RePairRoundToolStripMenuItem_Click;
			// 
			// toolStripPairingsSeparator2
			// 
			toolStripPairingsSeparator2.Name = "toolStripPairingsSeparator2";
			resources.ApplyResources(toolStripPairingsSeparator2, "toolStripPairingsSeparator2");
			// 
			// printPairingsByPlayersToolStripMenuItem
			// 
			resources.ApplyResources(printPairingsByPlayersToolStripMenuItem, "printPairingsByPlayersToolStripMenuItem");
			printPairingsByPlayersToolStripMenuItem.Name = "printPairingsByPlayersToolStripMenuItem";
			printPairingsByPlayersToolStripMenuItem.Click += PrintPairingsByPlayersToolStripMenuItem_Click;
			// 
			// printPairingsByTableToolStripMenuItem
			// 
			resources.ApplyResources(printPairingsByTableToolStripMenuItem, "printPairingsByTableToolStripMenuItem");
			printPairingsByTableToolStripMenuItem.Name = "printPairingsByTableToolStripMenuItem";
			printPairingsByTableToolStripMenuItem.Click += PrintPairingsByTableToolStripMenuItem_Click;
			// 
			// printMatchResultSlipsToolStripMenuItem
			// 
			resources.ApplyResources(printMatchResultSlipsToolStripMenuItem, "printMatchResultSlipsToolStripMenuItem");
			printMatchResultSlipsToolStripMenuItem.Name = "printMatchResultSlipsToolStripMenuItem";
			printMatchResultSlipsToolStripMenuItem.Click += PrintMatchResultSlipsToolStripMenuItem_Click;
			// 
			// exportPairingsToolStripMenuItem
			// 
			resources.ApplyResources(exportPairingsToolStripMenuItem, "exportPairingsToolStripMenuItem");
			exportPairingsToolStripMenuItem.Name = "exportPairingsToolStripMenuItem";
			exportPairingsToolStripMenuItem.Click += ExportPairingsToolStripMenuItem_Click;
			// 
			// standingsToolStripMenuItem
			// 
			standingsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { viewStandingsToolStripMenuItem, toolStripStandingsSeparator1, printStandingsToolStripMenuItem, exportStandingsToolStripMenuItem });
			standingsToolStripMenuItem.Name = "standingsToolStripMenuItem";
			resources.ApplyResources(standingsToolStripMenuItem, "standingsToolStripMenuItem");
			// 
			// viewStandingsToolStripMenuItem
			// 
			resources.ApplyResources(viewStandingsToolStripMenuItem, "viewStandingsToolStripMenuItem");
			viewStandingsToolStripMenuItem.Name = "viewStandingsToolStripMenuItem";
			viewStandingsToolStripMenuItem.Click += ViewStandingsToolStripMenuItem_Click;
			// 
			// toolStripStandingsSeparator1
			// 
			toolStripStandingsSeparator1.Name = "toolStripStandingsSeparator1";
			resources.ApplyResources(toolStripStandingsSeparator1, "toolStripStandingsSeparator1");
			// 
			// printStandingsToolStripMenuItem
			// 
			resources.ApplyResources(printStandingsToolStripMenuItem, "printStandingsToolStripMenuItem");
			printStandingsToolStripMenuItem.Name = "printStandingsToolStripMenuItem";
			printStandingsToolStripMenuItem.Click += PrintStandingsToolStripMenuItem_Click;
			// 
			// exportStandingsToolStripMenuItem
			// 
			resources.ApplyResources(exportStandingsToolStripMenuItem, "exportStandingsToolStripMenuItem");
			exportStandingsToolStripMenuItem.Name = "exportStandingsToolStripMenuItem";
			exportStandingsToolStripMenuItem.Click += ExportStandingsToolStripMenuItem_Click;
			// 
			// helpToolStripMenuItem
			// 
			helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { infoToolStripMenuItem, toolStripSeparator2, guideToolStripMenuItem });
			helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			resources.ApplyResources(helpToolStripMenuItem, "helpToolStripMenuItem");
			// 
			// infoToolStripMenuItem
			// 
			resources.ApplyResources(infoToolStripMenuItem, "infoToolStripMenuItem");
			infoToolStripMenuItem.Name = "infoToolStripMenuItem";
			infoToolStripMenuItem.Click += InfoToolStripMenuItem_Click;
			// 
			// toolStripSeparator2
			// 
			toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(toolStripSeparator2, "toolStripSeparator2");
			// 
			// guideToolStripMenuItem
			// 
			resources.ApplyResources(guideToolStripMenuItem, "guideToolStripMenuItem");
			guideToolStripMenuItem.Name = "guideToolStripMenuItem";
			guideToolStripMenuItem.Click += GuideToolStripMenuItem_Click;
			// 
			// statusStrip
			// 
			statusStrip.Items.AddRange(new ToolStripItem[] { toolStripStatusLabelTournamentStatus, toolStripStatusLabelTournamentPlayerMode, toolStripStatusLabelTournamentMode, toolStripStatusLabelTournamentPlayers, toolStripStatusLabelTournamentTimer, toolStripStatusLabelFiller, toolStripStatusLabelDownloadIcon, toolStripStatusLabelUploading });
			resources.ApplyResources(statusStrip, "statusStrip");
			statusStrip.Name = "statusStrip";
			// 
			// toolStripStatusLabelTournamentStatus
			// 
			toolStripStatusLabelTournamentStatus.BorderSides = ToolStripStatusLabelBorderSides.Right;
			toolStripStatusLabelTournamentStatus.Name = "toolStripStatusLabelTournamentStatus";
			resources.ApplyResources(toolStripStatusLabelTournamentStatus, "toolStripStatusLabelTournamentStatus");
			// 
			// toolStripStatusLabelTournamentPlayerMode
			// 
			toolStripStatusLabelTournamentPlayerMode.BorderSides = ToolStripStatusLabelBorderSides.Right;
			toolStripStatusLabelTournamentPlayerMode.Name = "toolStripStatusLabelTournamentPlayerMode";
			resources.ApplyResources(toolStripStatusLabelTournamentPlayerMode, "toolStripStatusLabelTournamentPlayerMode");
			// 
			// toolStripStatusLabelTournamentMode
			// 
			toolStripStatusLabelTournamentMode.BorderSides = ToolStripStatusLabelBorderSides.Right;
			toolStripStatusLabelTournamentMode.Name = "toolStripStatusLabelTournamentMode";
			resources.ApplyResources(toolStripStatusLabelTournamentMode, "toolStripStatusLabelTournamentMode");
			// 
			// toolStripStatusLabelTournamentPlayers
			// 
			toolStripStatusLabelTournamentPlayers.Name = "toolStripStatusLabelTournamentPlayers";
			resources.ApplyResources(toolStripStatusLabelTournamentPlayers, "toolStripStatusLabelTournamentPlayers");
			// 
			// toolStripStatusLabelTournamentTimer
			// 
			toolStripStatusLabelTournamentTimer.BorderSides = ToolStripStatusLabelBorderSides.Left;
			toolStripStatusLabelTournamentTimer.Name = "toolStripStatusLabelTournamentTimer";
			resources.ApplyResources(toolStripStatusLabelTournamentTimer, "toolStripStatusLabelTournamentTimer");
			// 
			// toolStripStatusLabelFiller
			// 
			toolStripStatusLabelFiller.Name = "toolStripStatusLabelFiller";
			resources.ApplyResources(toolStripStatusLabelFiller, "toolStripStatusLabelFiller");
			toolStripStatusLabelFiller.Spring = true;
			// 
			// toolStripStatusLabelDownloadIcon
			// 
			resources.ApplyResources(toolStripStatusLabelDownloadIcon, "toolStripStatusLabelDownloadIcon");
			toolStripStatusLabelDownloadIcon.Image = global::CalleDor.Windows.Resources.Download_grey_16x;
			toolStripStatusLabelDownloadIcon.Name = "toolStripStatusLabelDownloadIcon";
			toolStripStatusLabelDownloadIcon.Click += ToolStripStatusLabelDownloadIcon_Click;
			// 
			// toolStripStatusLabelUploading
			// 
			resources.ApplyResources(toolStripStatusLabelUploading, "toolStripStatusLabelUploading");
			toolStripStatusLabelUploading.Image = global::CalleDor.Windows.Resources.Upload_gray_16x;
			toolStripStatusLabelUploading.Name = "toolStripStatusLabelUploading";
			// 
			// mnuToolStrip
			// 
			mnuToolStrip.GripStyle = ToolStripGripStyle.Hidden;
			mnuToolStrip.Items.AddRange(new ToolStripItem[] { toolStripLabelTournament, toolStripButtonNewTournament, toolStripButtonOpenTournament, toolStripButtonCloseTournament, toolStripButtonOpenSecondScreen, toolStripButtonValidateTournament, toolStripSeparatorFast1, toolStripLabelView, toolStripButtonViewDashBoard, toolStripButtonViewPlayers, toolStripButtonViewPairings, toolStripButtonViewStandings, toolStripSeparatorFast2, toolStripLabelPairings, toolStripButtonPairNextRound, toolStripButtonRePairLastRound, toolStripButtonSendNotifications, toolStripButtonManualPairings, toolStripButtonStartPlayoffs, toolStripButtonCancelLastRound, toolStripSeparatorFast3, toolStripLabelPrint, toolStripButtonPrintAll, toolStripButtonPrintPlayers, toolStripButtonPrintPairings, toolStripButtonPrintMResultSlips, toolStripButtonPrintStandings });
			resources.ApplyResources(mnuToolStrip, "mnuToolStrip");
			mnuToolStrip.Name = "mnuToolStrip";
			// 
			// toolStripLabelTournament
			// 
			toolStripLabelTournament.Name = "toolStripLabelTournament";
			resources.ApplyResources(toolStripLabelTournament, "toolStripLabelTournament");
			// 
			// toolStripButtonNewTournament
			// 
			toolStripButtonNewTournament.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(toolStripButtonNewTournament, "toolStripButtonNewTournament");
			toolStripButtonNewTournament.Name = "toolStripButtonNewTournament";
			toolStripButtonNewTournament.Click += ToolStripButtonNewTournament_Click;
			// 
			// toolStripButtonOpenTournament
			// 
			toolStripButtonOpenTournament.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(toolStripButtonOpenTournament, "toolStripButtonOpenTournament");
			toolStripButtonOpenTournament.Name = "toolStripButtonOpenTournament";
			toolStripButtonOpenTournament.Click += ToolStripButtonOpenTournament_Click;
			// 
			// toolStripButtonCloseTournament
			// 
			toolStripButtonCloseTournament.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(toolStripButtonCloseTournament, "toolStripButtonCloseTournament");
			toolStripButtonCloseTournament.Name = "toolStripButtonCloseTournament";
			toolStripButtonCloseTournament.Click += ToolStripButtonCloseTournament_Click;
			// 
			// toolStripButtonOpenSecondScreen
			// 
			toolStripButtonOpenSecondScreen.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(toolStripButtonOpenSecondScreen, "toolStripButtonOpenSecondScreen");
			toolStripButtonOpenSecondScreen.Image = global::CalleDor.Windows.Resources.ExtendToFullScreen_16x;
			toolStripButtonOpenSecondScreen.Name = "toolStripButtonOpenSecondScreen";
			toolStripButtonOpenSecondScreen.Click += ToolStripButtonOpenSecondScreen_Click;
			// 
			// toolStripButtonValidateTournament
			// 
			toolStripButtonValidateTournament.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(toolStripButtonValidateTournament, "toolStripButtonValidateTournament");
			toolStripButtonValidateTournament.Name = "toolStripButtonValidateTournament";
			toolStripButtonValidateTournament.Click += ToolStripButtonValidateTournament_Click;
			// 
			// toolStripSeparatorFast1
			// 
			toolStripSeparatorFast1.Name = "toolStripSeparatorFast1";
			resources.ApplyResources(toolStripSeparatorFast1, "toolStripSeparatorFast1");
			// 
			// toolStripLabelView
			// 
			toolStripLabelView.Name = "toolStripLabelView";
			resources.ApplyResources(toolStripLabelView, "toolStripLabelView");
			// 
			// toolStripButtonViewDashBoard
			// 
			toolStripButtonViewDashBoard.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(toolStripButtonViewDashBoard, "toolStripButtonViewDashBoard");
			toolStripButtonViewDashBoard.Name = "toolStripButtonViewDashBoard";
			toolStripButtonViewDashBoard.Click += ToolStripButtonViewDashBoard_Click;
			// 
			// toolStripButtonViewPlayers
			// 
			toolStripButtonViewPlayers.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(toolStripButtonViewPlayers, "toolStripButtonViewPlayers");
			toolStripButtonViewPlayers.Name = "toolStripButtonViewPlayers";
			toolStripButtonViewPlayers.Click += ToolStripButtonViewPlayers_Click;
			// 
			// toolStripButtonViewPairings
			// 
			toolStripButtonViewPairings.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(toolStripButtonViewPairings, "toolStripButtonViewPairings");
			toolStripButtonViewPairings.Name = "toolStripButtonViewPairings";
			toolStripButtonViewPairings.Click += ToolStripButtonViewPairings_Click;
			// 
			// toolStripButtonViewStandings
			// 
			toolStripButtonViewStandings.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(toolStripButtonViewStandings, "toolStripButtonViewStandings");
			toolStripButtonViewStandings.Name = "toolStripButtonViewStandings";
			toolStripButtonViewStandings.Click += ToolStripButtonViewStandings_Click;
			// 
			// toolStripSeparatorFast2
			// 
			toolStripSeparatorFast2.Name = "toolStripSeparatorFast2";
			resources.ApplyResources(toolStripSeparatorFast2, "toolStripSeparatorFast2");
			// 
			// toolStripLabelPairings
			// 
			toolStripLabelPairings.Name = "toolStripLabelPairings";
			resources.ApplyResources(toolStripLabelPairings, "toolStripLabelPairings");
			// 
			// toolStripButtonPairNextRound
			// 
			toolStripButtonPairNextRound.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(toolStripButtonPairNextRound, "toolStripButtonPairNextRound");
			toolStripButtonPairNextRound.Name = "toolStripButtonPairNextRound";
			toolStripButtonPairNextRound.Click += ToolStripButtonPairNextRound_Click;
			// 
			// toolStripButtonRePairLastRound
			// 
			toolStripButtonRePairLastRound.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(toolStripButtonRePairLastRound, "toolStripButtonRePairLastRound");
			toolStripButtonRePairLastRound.Name = "toolStripButtonRePairLastRound";
			toolStripButtonRePairLastRound.Click += ToolStripButtonRePairLastRound_Click;
			// 
			// toolStripButtonSendNotifications
			// 
			toolStripButtonSendNotifications.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(toolStripButtonSendNotifications, "toolStripButtonSendNotifications");
			toolStripButtonSendNotifications.Image = global::CalleDor.Windows.Resources.NotificationHub_16x;
			toolStripButtonSendNotifications.Name = "toolStripButtonSendNotifications";
			toolStripButtonSendNotifications.Click += ToolStripButtonSendNotifications_Click;
			// 
			// toolStripButtonManualPairings
			// 
			toolStripButtonManualPairings.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(toolStripButtonManualPairings, "toolStripButtonManualPairings");
			toolStripButtonManualPairings.Name = "toolStripButtonManualPairings";
			toolStripButtonManualPairings.Click += ToolStripButtonManualPairings_Click;
			// 
			// toolStripButtonStartPlayoffs
			// 
			toolStripButtonStartPlayoffs.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(toolStripButtonStartPlayoffs, "toolStripButtonStartPlayoffs");
			toolStripButtonStartPlayoffs.Name = "toolStripButtonStartPlayoffs";
			toolStripButtonStartPlayoffs.Click += ToolStripButtonStartPlayoffs_Click;
			// 
			// toolStripButtonCancelLastRound
			// 
			toolStripButtonCancelLastRound.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(toolStripButtonCancelLastRound, "toolStripButtonCancelLastRound");
			toolStripButtonCancelLastRound.Name = "toolStripButtonCancelLastRound";
			toolStripButtonCancelLastRound.Click += ToolStripButtonCancelLastRound_Click;
			// 
			// toolStripSeparatorFast3
			// 
			toolStripSeparatorFast3.Name = "toolStripSeparatorFast3";
			resources.ApplyResources(toolStripSeparatorFast3, "toolStripSeparatorFast3");
			// 
			// toolStripLabelPrint
			// 
			toolStripLabelPrint.Name = "toolStripLabelPrint";
			resources.ApplyResources(toolStripLabelPrint, "toolStripLabelPrint");
			// 
			// toolStripButtonPrintAll
			// 
			toolStripButtonPrintAll.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(toolStripButtonPrintAll, "toolStripButtonPrintAll");
			toolStripButtonPrintAll.Name = "toolStripButtonPrintAll";
			toolStripButtonPrintAll.Click += ToolStripButtonPrintAll_Click;
			// 
			// toolStripButtonPrintPlayers
			// 
			toolStripButtonPrintPlayers.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(toolStripButtonPrintPlayers, "toolStripButtonPrintPlayers");
			toolStripButtonPrintPlayers.Name = "toolStripButtonPrintPlayers";
			toolStripButtonPrintPlayers.Click += ToolStripButtonPrintPlayers_Click;
			// 
			// toolStripButtonPrintPairings
			// 
			toolStripButtonPrintPairings.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(toolStripButtonPrintPairings, "toolStripButtonPrintPairings");
			toolStripButtonPrintPairings.Name = "toolStripButtonPrintPairings";
			toolStripButtonPrintPairings.Click += ToolStripButtonPrintPairings_Click;
			// 
			// toolStripButtonPrintMResultSlips
			// 
			toolStripButtonPrintMResultSlips.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(toolStripButtonPrintMResultSlips, "toolStripButtonPrintMResultSlips");
			toolStripButtonPrintMResultSlips.Name = "toolStripButtonPrintMResultSlips";
			toolStripButtonPrintMResultSlips.Click += ToolStripButtonPrintMResultSlips_Click;
			// 
			// toolStripButtonPrintStandings
			// 
			toolStripButtonPrintStandings.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(toolStripButtonPrintStandings, "toolStripButtonPrintStandings");
			toolStripButtonPrintStandings.Name = "toolStripButtonPrintStandings";
			toolStripButtonPrintStandings.Click += ToolStripButtonPrintStandings_Click;
			// 
			// openTournamentDialog
			// 
			resources.ApplyResources(openTournamentDialog, "openTournamentDialog");
			// 
			// openPlayersDialog
			// 
			resources.ApplyResources(openPlayersDialog, "openPlayersDialog");
			// 
			// FormMain
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(splitContainerMain);
			Controls.Add(mnuToolStrip);
			Controls.Add(statusStrip);
			Controls.Add(mnuMainMenu);
			DoubleBuffered = true;
			KeyPreview = true;
			MainMenuStrip = mnuMainMenu;
			Name = "FormMain";
			FormClosing += FormMain_FormClosing;
			Load += FormMain_Load;
			KeyDown += FormMain_KeyDown;
			splitContainerMain.Panel1.ResumeLayout(false);
			splitContainerMain.Panel1.PerformLayout();
			splitContainerMain.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)splitContainerMain).EndInit();
			splitContainerMain.ResumeLayout(false);
			panelLogos.ResumeLayout(false);
			panelLogos.PerformLayout();
			((System.ComponentModel.ISupportInitialize)pictureBoxOrientalLogo).EndInit();
			((System.ComponentModel.ISupportInitialize)pictureBoxTelvanorLogo).EndInit();
			((System.ComponentModel.ISupportInitialize)pictureBoxVGLogo).EndInit();
			panelRankedFights.ResumeLayout(false);
			splitContainerRankedFights.Panel1.ResumeLayout(false);
			splitContainerRankedFights.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)splitContainerRankedFights).EndInit();
			splitContainerRankedFights.ResumeLayout(false);
			groupBoxRankedFightResult.ResumeLayout(false);
			groupBoxRankedFightResult.PerformLayout();
			((System.ComponentModel.ISupportInitialize)dataGridViewCurrentRankedFights).EndInit();
			panelDashboard.ResumeLayout(false);
			panelDashboardTournamentRecap.ResumeLayout(false);
			tableLayoutPanelDashboardRecapData.ResumeLayout(false);
			groupBoxRecapSettings.ResumeLayout(false);
			groupBoxRecapRounds.ResumeLayout(false);
			groupBoxRecapRounds.PerformLayout();
			groupBoxRecapPlayers.ResumeLayout(false);
			groupBoxRecapPlayers.PerformLayout();
			panelDashboardRecapInfo.ResumeLayout(false);
			panelDashboardRecapInfo.PerformLayout();
			((System.ComponentModel.ISupportInitialize)pictureBoxDashboardBB).EndInit();
			tableLayoutPanelDashboard.ResumeLayout(false);
			panelPairings.ResumeLayout(false);
			splitContainerPairings.Panel1.ResumeLayout(false);
			splitContainerPairings.Panel1.PerformLayout();
			splitContainerPairings.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)splitContainerPairings).EndInit();
			splitContainerPairings.ResumeLayout(false);
			groupBoxTimer.ResumeLayout(false);
			groupBoxPairingMatchResults.ResumeLayout(false);
			groupBoxPairingMatchResults.PerformLayout();
			((System.ComponentModel.ISupportInitialize)dataGridViewPairings).EndInit();
			panelSearchPairings.ResumeLayout(false);
			panelSearchPairings.PerformLayout();
			panelPlayers.ResumeLayout(false);
			splitContainerPanelEditUsers.Panel1.ResumeLayout(false);
			splitContainerPanelEditUsers.Panel2.ResumeLayout(false);
			splitContainerPanelEditUsers.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)splitContainerPanelEditUsers).EndInit();
			splitContainerPanelEditUsers.ResumeLayout(false);
			panelTeamPlayers.ResumeLayout(false);
			panelTeamPlayers.PerformLayout();
			panelTeamMembers.ResumeLayout(false);
			panelTeamPlayer3.ResumeLayout(false);
			panelTeamPlayer3.PerformLayout();
			panelTeamPlayer2.ResumeLayout(false);
			panelTeamPlayer2.PerformLayout();
			panelTeamPlayer1.ResumeLayout(false);
			panelTeamPlayer1.PerformLayout();
			panelTeamName.ResumeLayout(false);
			panelTeamName.PerformLayout();
			panelTeamButtons.ResumeLayout(false);
			panelSinglePlayers.ResumeLayout(false);
			panelSinglePlayers.PerformLayout();
			((System.ComponentModel.ISupportInitialize)dataGridViewAllPlayers).EndInit();
			contextMenuStripPlayers.ResumeLayout(false);
			panelGlobalPlayersInformation.ResumeLayout(false);
			panelGlobalPlayersInformation.PerformLayout();
			((System.ComponentModel.ISupportInitialize)dataGridViewEnrolledPlayers).EndInit();
			panelEnrolledPlayerInformation.ResumeLayout(false);
			panelEnrolledPlayerInformation.PerformLayout();
			panelStandings.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)dataGridViewStandings).EndInit();
			panelStandingsFilters.ResumeLayout(false);
			panelStandingsFilters.PerformLayout();
			tabControlTournamentTabs.ResumeLayout(false);
			mnuMainMenu.ResumeLayout(false);
			mnuMainMenu.PerformLayout();
			statusStrip.ResumeLayout(false);
			statusStrip.PerformLayout();
			mnuToolStrip.ResumeLayout(false);
			mnuToolStrip.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
