namespace CalleDor.Windows {
    partial class FormOptions {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing ) {
            if( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( FormOptions ) );
            this.panelButtonsSave = new System.Windows.Forms.Panel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.tabControlOptions = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.comboBoxLoggerVerbosity = new System.Windows.Forms.ComboBox();
            this.labelLoggerVerbosity = new System.Windows.Forms.Label();
            this.checkBoxLogger = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.linkLabelForgotTOPassword = new System.Windows.Forms.LinkLabel();
            this.buttonTestConnection = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.textBoxFighterID = new System.Windows.Forms.TextBox();
            this.linkLabelRequestTOLink = new System.Windows.Forms.LinkLabel();
            this.labelTODescription = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.buttonBrowseDataFolder = new System.Windows.Forms.Button();
            this.textBoxDataFolder = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonRestoreApp = new System.Windows.Forms.Button();
            this.buttonDeleteTournaments = new System.Windows.Forms.Button();
            this.buttonDeletePlayers = new System.Windows.Forms.Button();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.panelButtonsSave.SuspendLayout();
            this.tabControlOptions.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelButtonsSave
            // 
            this.panelButtonsSave.Controls.Add( this.buttonCancel );
            this.panelButtonsSave.Controls.Add( this.buttonSave );
            resources.ApplyResources( this.panelButtonsSave, "panelButtonsSave" );
            this.panelButtonsSave.Name = "panelButtonsSave";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources( this.buttonCancel, "buttonCancel" );
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler( this.ButtonCancel_Click );
            // 
            // buttonSave
            // 
            resources.ApplyResources( this.buttonSave, "buttonSave" );
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler( this.ButtonSave_Click );
            // 
            // tabControlOptions
            // 
            this.tabControlOptions.Controls.Add( this.tabPageGeneral );
            resources.ApplyResources( this.tabControlOptions, "tabControlOptions" );
            this.tabControlOptions.Name = "tabControlOptions";
            this.tabControlOptions.SelectedIndex = 0;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add( this.groupBox4 );
            this.tabPageGeneral.Controls.Add( this.groupBox3 );
            this.tabPageGeneral.Controls.Add( this.groupBox2 );
            this.tabPageGeneral.Controls.Add( this.groupBox1 );
            resources.ApplyResources( this.tabPageGeneral, "tabPageGeneral" );
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add( this.comboBoxLoggerVerbosity );
            this.groupBox4.Controls.Add( this.labelLoggerVerbosity );
            this.groupBox4.Controls.Add( this.checkBoxLogger );
            resources.ApplyResources( this.groupBox4, "groupBox4" );
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // comboBoxLoggerVerbosity
            // 
            this.comboBoxLoggerVerbosity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLoggerVerbosity.FormattingEnabled = true;
            this.comboBoxLoggerVerbosity.Items.AddRange( new object[] {
            resources.GetString("comboBoxLoggerVerbosity.Items"),
            resources.GetString("comboBoxLoggerVerbosity.Items1"),
            resources.GetString("comboBoxLoggerVerbosity.Items2")} );
            resources.ApplyResources( this.comboBoxLoggerVerbosity, "comboBoxLoggerVerbosity" );
            this.comboBoxLoggerVerbosity.Name = "comboBoxLoggerVerbosity";
            this.comboBoxLoggerVerbosity.SelectedIndexChanged += new System.EventHandler( this.ComboBoxLoggerVerbosity_SelectedIndexChanged );
            // 
            // labelLoggerVerbosity
            // 
            resources.ApplyResources( this.labelLoggerVerbosity, "labelLoggerVerbosity" );
            this.labelLoggerVerbosity.Name = "labelLoggerVerbosity";
            // 
            // checkBoxLogger
            // 
            resources.ApplyResources( this.checkBoxLogger, "checkBoxLogger" );
            this.checkBoxLogger.Name = "checkBoxLogger";
            this.checkBoxLogger.UseVisualStyleBackColor = true;
            this.checkBoxLogger.CheckedChanged += new System.EventHandler( this.CheckBoxLogger_CheckedChanged );
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add( this.linkLabelForgotTOPassword );
            this.groupBox3.Controls.Add( this.buttonTestConnection );
            this.groupBox3.Controls.Add( this.label2 );
            this.groupBox3.Controls.Add( this.label1 );
            this.groupBox3.Controls.Add( this.textBoxPassword );
            this.groupBox3.Controls.Add( this.textBoxFighterID );
            this.groupBox3.Controls.Add( this.linkLabelRequestTOLink );
            this.groupBox3.Controls.Add( this.labelTODescription );
            resources.ApplyResources( this.groupBox3, "groupBox3" );
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // linkLabelForgotTOPassword
            // 
            resources.ApplyResources( this.linkLabelForgotTOPassword, "linkLabelForgotTOPassword" );
            this.linkLabelForgotTOPassword.Name = "linkLabelForgotTOPassword";
            this.linkLabelForgotTOPassword.TabStop = true;
            this.linkLabelForgotTOPassword.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.LinkLabelForgotTOPassword_LinkClicked );
            // 
            // buttonTestConnection
            // 
            resources.ApplyResources( this.buttonTestConnection, "buttonTestConnection" );
            this.buttonTestConnection.Name = "buttonTestConnection";
            this.buttonTestConnection.UseVisualStyleBackColor = true;
            this.buttonTestConnection.Click += new System.EventHandler( this.ButtonTestConnection_Click );
            // 
            // label2
            // 
            resources.ApplyResources( this.label2, "label2" );
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources( this.label1, "label1" );
            this.label1.Name = "label1";
            // 
            // textBoxPassword
            // 
            resources.ApplyResources( this.textBoxPassword, "textBoxPassword" );
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.UseSystemPasswordChar = true;
            this.textBoxPassword.TextChanged += new System.EventHandler( this.TextBoxLogins_TextChanged );
            // 
            // textBoxFighterID
            // 
            resources.ApplyResources( this.textBoxFighterID, "textBoxFighterID" );
            this.textBoxFighterID.Name = "textBoxFighterID";
            this.textBoxFighterID.TextChanged += new System.EventHandler( this.TextBoxLogins_TextChanged );
            // 
            // linkLabelRequestTOLink
            // 
            resources.ApplyResources( this.linkLabelRequestTOLink, "linkLabelRequestTOLink" );
            this.linkLabelRequestTOLink.Name = "linkLabelRequestTOLink";
            this.linkLabelRequestTOLink.TabStop = true;
            this.linkLabelRequestTOLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.LinkLabelRequestTOLink_LinkClicked );
            // 
            // labelTODescription
            // 
            this.labelTODescription.AutoEllipsis = true;
            this.labelTODescription.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            resources.ApplyResources( this.labelTODescription, "labelTODescription" );
            this.labelTODescription.Name = "labelTODescription";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add( this.buttonBrowseDataFolder );
            this.groupBox2.Controls.Add( this.textBoxDataFolder );
            resources.ApplyResources( this.groupBox2, "groupBox2" );
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // buttonBrowseDataFolder
            // 
            resources.ApplyResources( this.buttonBrowseDataFolder, "buttonBrowseDataFolder" );
            this.buttonBrowseDataFolder.Name = "buttonBrowseDataFolder";
            this.buttonBrowseDataFolder.UseVisualStyleBackColor = true;
            this.buttonBrowseDataFolder.Click += new System.EventHandler( this.ButtonBrowseDataFolder_Click );
            // 
            // textBoxDataFolder
            // 
            resources.ApplyResources( this.textBoxDataFolder, "textBoxDataFolder" );
            this.textBoxDataFolder.Name = "textBoxDataFolder";
            this.textBoxDataFolder.ReadOnly = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add( this.buttonRestoreApp );
            this.groupBox1.Controls.Add( this.buttonDeleteTournaments );
            this.groupBox1.Controls.Add( this.buttonDeletePlayers );
            resources.ApplyResources( this.groupBox1, "groupBox1" );
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // buttonRestoreApp
            // 
            resources.ApplyResources( this.buttonRestoreApp, "buttonRestoreApp" );
            this.buttonRestoreApp.Name = "buttonRestoreApp";
            this.buttonRestoreApp.UseVisualStyleBackColor = true;
            this.buttonRestoreApp.Click += new System.EventHandler( this.ButtonRestoreApp_Click );
            // 
            // buttonDeleteTournaments
            // 
            resources.ApplyResources( this.buttonDeleteTournaments, "buttonDeleteTournaments" );
            this.buttonDeleteTournaments.Name = "buttonDeleteTournaments";
            this.buttonDeleteTournaments.UseVisualStyleBackColor = true;
            this.buttonDeleteTournaments.Click += new System.EventHandler( this.ButtonDeleteTournaments_Click );
            // 
            // buttonDeletePlayers
            // 
            resources.ApplyResources( this.buttonDeletePlayers, "buttonDeletePlayers" );
            this.buttonDeletePlayers.Name = "buttonDeletePlayers";
            this.buttonDeletePlayers.UseVisualStyleBackColor = true;
            this.buttonDeletePlayers.Click += new System.EventHandler( this.ButtonDeletePlayers_Click );
            // 
            // FormOptions
            // 
            this.AcceptButton = this.buttonSave;
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add( this.tabControlOptions );
            this.Controls.Add( this.panelButtonsSave );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormOptions";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.FormOptions_FormClosing );
            this.Load += new System.EventHandler( this.FormOptions_Load );
            this.panelButtonsSave.ResumeLayout( false );
            this.tabControlOptions.ResumeLayout( false );
            this.tabPageGeneral.ResumeLayout( false );
            this.groupBox4.ResumeLayout( false );
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout( false );
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout( false );
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout( false );
            this.ResumeLayout( false );
        }

        private System.Windows.Forms.Panel panelButtonsSave;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.TabControl tabControlOptions;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button buttonBrowseDataFolder;
        private System.Windows.Forms.TextBox textBoxDataFolder;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button buttonRestoreApp;
        private System.Windows.Forms.Button buttonDeleteTournaments;
        private System.Windows.Forms.Button buttonDeletePlayers;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button buttonTestConnection;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.TextBox textBoxFighterID;
        private System.Windows.Forms.LinkLabel linkLabelRequestTOLink;
        private System.Windows.Forms.Label labelTODescription;
        private System.Windows.Forms.LinkLabel linkLabelForgotTOPassword;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ComboBox comboBoxLoggerVerbosity;
        private System.Windows.Forms.Label labelLoggerVerbosity;
        private System.Windows.Forms.CheckBox checkBoxLogger;
    }
}
