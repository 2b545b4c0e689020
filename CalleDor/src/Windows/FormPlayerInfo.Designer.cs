namespace CalleDor.Windows
{
    partial class FormPlayerInfo
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPlayerInfo));
            this.radioButtonOnlinePlayer = new System.Windows.Forms.RadioButton();
            this.radioButtonLocalPlayer = new System.Windows.Forms.RadioButton();
            this.groupBoxOnlinePlayer = new System.Windows.Forms.GroupBox();
            this.buttonQrCode = new System.Windows.Forms.Button();
            this.buttonCreateOnline = new System.Windows.Forms.Button();
            this.dataGridViewOnlinePlayers = new System.Windows.Forms.DataGridView();
            this.playerID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.firstName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lastName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonSearchPlayerOnline = new System.Windows.Forms.Button();
            this.textBoxSearchPlayerOnline = new System.Windows.Forms.TextBox();
            this.groupBoxLocalPlayer = new System.Windows.Forms.GroupBox();
            this.textBoxLocalPlayerSecondName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxLocalPlayerFirstName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxLocalPlayerID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labelEditing = new System.Windows.Forms.Label();
            this.buttonConfirm = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonShowAllPlayers = new System.Windows.Forms.Button();
            this.groupBoxGlobalPlayers = new System.Windows.Forms.GroupBox();
            this.labelSearchGlobals = new System.Windows.Forms.Label();
            this.buttonDeleteSelectedGlobal = new System.Windows.Forms.Button();
            this.buttonEditSelectedGlobal = new System.Windows.Forms.Button();
            this.dataGridViewGlobalPlayers = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.textBoxSearchGlobals = new System.Windows.Forms.TextBox();
            this.groupBoxOnlinePlayer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOnlinePlayers)).BeginInit();
            this.groupBoxLocalPlayer.SuspendLayout();
            this.groupBoxGlobalPlayers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGlobalPlayers)).BeginInit();
            this.SuspendLayout();
            // 
            // radioButtonOnlinePlayer
            // 
            resources.ApplyResources(this.radioButtonOnlinePlayer, "radioButtonOnlinePlayer");
            this.radioButtonOnlinePlayer.Checked = true;
            this.radioButtonOnlinePlayer.Name = "radioButtonOnlinePlayer";
            this.radioButtonOnlinePlayer.TabStop = true;
            this.radioButtonOnlinePlayer.UseVisualStyleBackColor = true;
            this.radioButtonOnlinePlayer.CheckedChanged += new System.EventHandler(this.RadioButtonOnlinePlayer_CheckedChanged);
            // 
            // radioButtonLocalPlayer
            // 
            resources.ApplyResources(this.radioButtonLocalPlayer, "radioButtonLocalPlayer");
            this.radioButtonLocalPlayer.Name = "radioButtonLocalPlayer";
            this.radioButtonLocalPlayer.UseVisualStyleBackColor = true;
            this.radioButtonLocalPlayer.CheckedChanged += new System.EventHandler(this.RadioButtonLocalPlayer_CheckedChanged);
            // 
            // groupBoxOnlinePlayer
            // 
            this.groupBoxOnlinePlayer.Controls.Add(this.buttonQrCode);
            this.groupBoxOnlinePlayer.Controls.Add(this.buttonCreateOnline);
            this.groupBoxOnlinePlayer.Controls.Add(this.dataGridViewOnlinePlayers);
            this.groupBoxOnlinePlayer.Controls.Add(this.buttonSearchPlayerOnline);
            this.groupBoxOnlinePlayer.Controls.Add(this.textBoxSearchPlayerOnline);
            resources.ApplyResources(this.groupBoxOnlinePlayer, "groupBoxOnlinePlayer");
            this.groupBoxOnlinePlayer.Name = "groupBoxOnlinePlayer";
            this.groupBoxOnlinePlayer.TabStop = false;
            // 
            // buttonQrCode
            // 
            this.buttonQrCode.Image = Resources.qrcode;
            resources.ApplyResources(this.buttonQrCode, "buttonQrCode");
            this.buttonQrCode.Name = "buttonQrCode";
            this.buttonQrCode.UseVisualStyleBackColor = true;
            this.buttonQrCode.Click += new System.EventHandler(this.ButtonQrCode_Click);
            // 
            // buttonCreateOnline
            // 
            this.buttonCreateOnline.Image = Resources.AddWebUserControl_16x;
            resources.ApplyResources(this.buttonCreateOnline, "buttonCreateOnline");
            this.buttonCreateOnline.Name = "buttonCreateOnline";
            this.buttonCreateOnline.UseVisualStyleBackColor = true;
            this.buttonCreateOnline.Click += new System.EventHandler(this.ButtonCreateOnline_Click);
            // 
            // dataGridViewOnlinePlayers
            // 
            this.dataGridViewOnlinePlayers.AllowUserToAddRows = false;
            this.dataGridViewOnlinePlayers.AllowUserToDeleteRows = false;
            this.dataGridViewOnlinePlayers.AllowUserToResizeColumns = false;
            this.dataGridViewOnlinePlayers.AllowUserToResizeRows = false;
            this.dataGridViewOnlinePlayers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewOnlinePlayers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.playerID,
            this.firstName,
            this.lastName});
            resources.ApplyResources(this.dataGridViewOnlinePlayers, "dataGridViewOnlinePlayers");
            this.dataGridViewOnlinePlayers.MultiSelect = false;
            this.dataGridViewOnlinePlayers.Name = "dataGridViewOnlinePlayers";
            this.dataGridViewOnlinePlayers.ReadOnly = true;
            this.dataGridViewOnlinePlayers.RowHeadersVisible = false;
            this.dataGridViewOnlinePlayers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewOnlinePlayers.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridViewOnlinePlayers_CellDoubleClick);
            this.dataGridViewOnlinePlayers.SelectionChanged += new System.EventHandler(this.DataGridViewOnlinePlayers_SelectionChanged);
            // 
            // playerID
            // 
            resources.ApplyResources(this.playerID, "playerID");
            this.playerID.Name = "playerID";
            this.playerID.ReadOnly = true;
            // 
            // firstName
            // 
            this.firstName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.firstName, "firstName");
            this.firstName.Name = "firstName";
            this.firstName.ReadOnly = true;
            // 
            // lastName
            // 
            this.lastName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.lastName, "lastName");
            this.lastName.Name = "lastName";
            this.lastName.ReadOnly = true;
            // 
            // buttonSearchPlayerOnline
            // 
            resources.ApplyResources(this.buttonSearchPlayerOnline, "buttonSearchPlayerOnline");
            this.buttonSearchPlayerOnline.Name = "buttonSearchPlayerOnline";
            this.buttonSearchPlayerOnline.UseVisualStyleBackColor = true;
            this.buttonSearchPlayerOnline.Click += new System.EventHandler(this.ButtonSearchPlayerOnline_Click);
            // 
            // textBoxSearchPlayerOnline
            // 
            resources.ApplyResources(this.textBoxSearchPlayerOnline, "textBoxSearchPlayerOnline");
            this.textBoxSearchPlayerOnline.Name = "textBoxSearchPlayerOnline";
            this.textBoxSearchPlayerOnline.Enter += new System.EventHandler(this.TextBoxSearchPlayerOnline_Enter);
            this.textBoxSearchPlayerOnline.Leave += new System.EventHandler(this.TextBoxSearchPlayerOnline_Leave);
            // 
            // groupBoxLocalPlayer
            // 
            this.groupBoxLocalPlayer.Controls.Add(this.textBoxLocalPlayerSecondName);
            this.groupBoxLocalPlayer.Controls.Add(this.label3);
            this.groupBoxLocalPlayer.Controls.Add(this.textBoxLocalPlayerFirstName);
            this.groupBoxLocalPlayer.Controls.Add(this.label2);
            this.groupBoxLocalPlayer.Controls.Add(this.textBoxLocalPlayerID);
            this.groupBoxLocalPlayer.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBoxLocalPlayer, "groupBoxLocalPlayer");
            this.groupBoxLocalPlayer.Name = "groupBoxLocalPlayer";
            this.groupBoxLocalPlayer.TabStop = false;
            // 
            // textBoxLocalPlayerSecondName
            // 
            resources.ApplyResources(this.textBoxLocalPlayerSecondName, "textBoxLocalPlayerSecondName");
            this.textBoxLocalPlayerSecondName.Name = "textBoxLocalPlayerSecondName";
            this.textBoxLocalPlayerSecondName.TextChanged += new System.EventHandler(this.TextBoxEnableCreationLocal_TextChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // textBoxLocalPlayerFirstName
            // 
            resources.ApplyResources(this.textBoxLocalPlayerFirstName, "textBoxLocalPlayerFirstName");
            this.textBoxLocalPlayerFirstName.Name = "textBoxLocalPlayerFirstName";
            this.textBoxLocalPlayerFirstName.TextChanged += new System.EventHandler(this.TextBoxEnableCreationLocal_TextChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // textBoxLocalPlayerID
            // 
            resources.ApplyResources(this.textBoxLocalPlayerID, "textBoxLocalPlayerID");
            this.textBoxLocalPlayerID.Name = "textBoxLocalPlayerID";
            this.textBoxLocalPlayerID.ReadOnly = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // labelEditing
            // 
            resources.ApplyResources(this.labelEditing, "labelEditing");
            this.labelEditing.ForeColor = System.Drawing.Color.DarkRed;
            this.labelEditing.Name = "labelEditing";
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
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // buttonShowAllPlayers
            // 
            resources.ApplyResources(this.buttonShowAllPlayers, "buttonShowAllPlayers");
            this.buttonShowAllPlayers.Name = "buttonShowAllPlayers";
            this.buttonShowAllPlayers.UseVisualStyleBackColor = true;
            this.buttonShowAllPlayers.Click += new System.EventHandler(this.ButtonShowAllPlayers_Click);
            // 
            // groupBoxGlobalPlayers
            // 
            this.groupBoxGlobalPlayers.Controls.Add(this.labelSearchGlobals);
            this.groupBoxGlobalPlayers.Controls.Add(this.buttonDeleteSelectedGlobal);
            this.groupBoxGlobalPlayers.Controls.Add(this.buttonEditSelectedGlobal);
            this.groupBoxGlobalPlayers.Controls.Add(this.dataGridViewGlobalPlayers);
            this.groupBoxGlobalPlayers.Controls.Add(this.textBoxSearchGlobals);
            resources.ApplyResources(this.groupBoxGlobalPlayers, "groupBoxGlobalPlayers");
            this.groupBoxGlobalPlayers.Name = "groupBoxGlobalPlayers";
            this.groupBoxGlobalPlayers.TabStop = false;
            // 
            // labelSearchGlobals
            // 
            resources.ApplyResources(this.labelSearchGlobals, "labelSearchGlobals");
            this.labelSearchGlobals.Name = "labelSearchGlobals";
            // 
            // buttonDeleteSelectedGlobal
            // 
            resources.ApplyResources(this.buttonDeleteSelectedGlobal, "buttonDeleteSelectedGlobal");
            this.buttonDeleteSelectedGlobal.Name = "buttonDeleteSelectedGlobal";
            this.buttonDeleteSelectedGlobal.UseVisualStyleBackColor = true;
            this.buttonDeleteSelectedGlobal.Click += new System.EventHandler(this.ButtonDeleteSelectedGlobal_Click);
            // 
            // buttonEditSelectedGlobal
            // 
            resources.ApplyResources(this.buttonEditSelectedGlobal, "buttonEditSelectedGlobal");
            this.buttonEditSelectedGlobal.Name = "buttonEditSelectedGlobal";
            this.buttonEditSelectedGlobal.UseVisualStyleBackColor = true;
            this.buttonEditSelectedGlobal.Click += new System.EventHandler(this.ButtonEditSelectedGlobal_Click);
            // 
            // dataGridViewGlobalPlayers
            // 
            this.dataGridViewGlobalPlayers.AllowUserToAddRows = false;
            this.dataGridViewGlobalPlayers.AllowUserToDeleteRows = false;
            this.dataGridViewGlobalPlayers.AllowUserToResizeColumns = false;
            this.dataGridViewGlobalPlayers.AllowUserToResizeRows = false;
            this.dataGridViewGlobalPlayers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewGlobalPlayers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3});
            resources.ApplyResources(this.dataGridViewGlobalPlayers, "dataGridViewGlobalPlayers");
            this.dataGridViewGlobalPlayers.MultiSelect = false;
            this.dataGridViewGlobalPlayers.Name = "dataGridViewGlobalPlayers";
            this.dataGridViewGlobalPlayers.ReadOnly = true;
            this.dataGridViewGlobalPlayers.RowHeadersVisible = false;
            this.dataGridViewGlobalPlayers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewGlobalPlayers.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridViewGlobalPlayers_CellDoubleClick);
            this.dataGridViewGlobalPlayers.SelectionChanged += new System.EventHandler(this.DataGridViewGlobalPlayers_SelectionChanged);
            // 
            // dataGridViewTextBoxColumn1
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // textBoxSearchGlobals
            // 
            resources.ApplyResources(this.textBoxSearchGlobals, "textBoxSearchGlobals");
            this.textBoxSearchGlobals.Name = "textBoxSearchGlobals";
            this.textBoxSearchGlobals.TextChanged += new System.EventHandler(this.TextBoxSearchGlobals_TextChanged);
            // 
            // FormPlayerInfo
            // 
            this.AcceptButton = this.buttonConfirm;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.labelEditing);
            this.Controls.Add(this.groupBoxGlobalPlayers);
            this.Controls.Add(this.buttonShowAllPlayers);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonConfirm);
            this.Controls.Add(this.groupBoxLocalPlayer);
            this.Controls.Add(this.groupBoxOnlinePlayer);
            this.Controls.Add(this.radioButtonLocalPlayer);
            this.Controls.Add(this.radioButtonOnlinePlayer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPlayerInfo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FormPlayerInfo_Load);
            this.groupBoxOnlinePlayer.ResumeLayout(false);
            this.groupBoxOnlinePlayer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOnlinePlayers)).EndInit();
            this.groupBoxLocalPlayer.ResumeLayout(false);
            this.groupBoxLocalPlayer.PerformLayout();
            this.groupBoxGlobalPlayers.ResumeLayout(false);
            this.groupBoxGlobalPlayers.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGlobalPlayers)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RadioButton radioButtonOnlinePlayer;
        private System.Windows.Forms.RadioButton radioButtonLocalPlayer;
        private System.Windows.Forms.GroupBox groupBoxOnlinePlayer;
        private System.Windows.Forms.DataGridView dataGridViewOnlinePlayers;
        private System.Windows.Forms.Button buttonSearchPlayerOnline;
        private System.Windows.Forms.TextBox textBoxSearchPlayerOnline;
        private System.Windows.Forms.GroupBox groupBoxLocalPlayer;
        private System.Windows.Forms.TextBox textBoxLocalPlayerSecondName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxLocalPlayerFirstName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxLocalPlayerID;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonConfirm;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonShowAllPlayers;
        private System.Windows.Forms.GroupBox groupBoxGlobalPlayers;
        private System.Windows.Forms.Button buttonDeleteSelectedGlobal;
        private System.Windows.Forms.Button buttonEditSelectedGlobal;
        private System.Windows.Forms.DataGridView dataGridViewGlobalPlayers;
        private System.Windows.Forms.TextBox textBoxSearchGlobals;
        private System.Windows.Forms.Label labelSearchGlobals;
        private System.Windows.Forms.Label labelEditing;
        private System.Windows.Forms.DataGridViewTextBoxColumn playerID;
        private System.Windows.Forms.DataGridViewTextBoxColumn firstName;
        private System.Windows.Forms.DataGridViewTextBoxColumn lastName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.Button buttonCreateOnline;
        private System.Windows.Forms.Button buttonQrCode;
    }
}
