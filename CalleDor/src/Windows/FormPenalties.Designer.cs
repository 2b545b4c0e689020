namespace CalleDor.Windows
{
    partial class FormPenalties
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPenalties));
            this.panelFooterButton = new System.Windows.Forms.Panel();
            this.buttonAddPenalty = new System.Windows.Forms.Button();
            this.buttonCloseForm = new System.Windows.Forms.Button();
            this.groupBoxPenalties = new System.Windows.Forms.GroupBox();
            this.dataGridViewPenalties = new System.Windows.Forms.DataGridView();
            this.playerID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.penaltyName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.penaltyPenalty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.penaltyInfraction = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.penaltyRound = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.staffMember = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.penaltyNote = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.penaltyID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.STAFF_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelFooterPenalties = new System.Windows.Forms.Panel();
            this.buttonDeletePenalty = new System.Windows.Forms.Button();
            this.panelFilters = new System.Windows.Forms.Panel();
            this.textBoxSearchPlayer = new System.Windows.Forms.TextBox();
            this.labelSearchPlayer = new System.Windows.Forms.Label();
            this.panelEditor = new System.Windows.Forms.Panel();
            this.groupBoxEditor = new System.Windows.Forms.GroupBox();
            this.comboBoxJudge = new System.Windows.Forms.ComboBox();
            this.labelJudge = new System.Windows.Forms.Label();
            this.panelNotes = new System.Windows.Forms.Panel();
            this.textBoxNotes = new System.Windows.Forms.TextBox();
            this.labelNote = new System.Windows.Forms.Label();
            this.panelEditorButtons = new System.Windows.Forms.Panel();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.comboBoxPenalties = new System.Windows.Forms.ComboBox();
            this.labelPenalty = new System.Windows.Forms.Label();
            this.comboBoxInfractions = new System.Windows.Forms.ComboBox();
            this.labelInfraction = new System.Windows.Forms.Label();
            this.comboBoxPlayers = new System.Windows.Forms.ComboBox();
            this.labelPlayer = new System.Windows.Forms.Label();
            this.comboBoxRounds = new System.Windows.Forms.ComboBox();
            this.labelRound = new System.Windows.Forms.Label();
            this.panelFooterButton.SuspendLayout();
            this.groupBoxPenalties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPenalties)).BeginInit();
            this.panelFooterPenalties.SuspendLayout();
            this.panelFilters.SuspendLayout();
            this.panelEditor.SuspendLayout();
            this.groupBoxEditor.SuspendLayout();
            this.panelNotes.SuspendLayout();
            this.panelEditorButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelFooterButton
            // 
            this.panelFooterButton.Controls.Add(this.buttonAddPenalty);
            this.panelFooterButton.Controls.Add(this.buttonCloseForm);
            resources.ApplyResources(this.panelFooterButton, "panelFooterButton");
            this.panelFooterButton.Name = "panelFooterButton";
            // 
            // buttonAddPenalty
            // 
            resources.ApplyResources(this.buttonAddPenalty, "buttonAddPenalty");
            this.buttonAddPenalty.Name = "buttonAddPenalty";
            this.buttonAddPenalty.UseVisualStyleBackColor = true;
            this.buttonAddPenalty.Click += new System.EventHandler(this.ButtonAddPenalty_Click);
            // 
            // buttonCloseForm
            // 
            resources.ApplyResources(this.buttonCloseForm, "buttonCloseForm");
            this.buttonCloseForm.Name = "buttonCloseForm";
            this.buttonCloseForm.UseVisualStyleBackColor = true;
            this.buttonCloseForm.Click += new System.EventHandler(this.ButtonCloseForm_Click);
            // 
            // groupBoxPenalties
            // 
            this.groupBoxPenalties.Controls.Add(this.dataGridViewPenalties);
            this.groupBoxPenalties.Controls.Add(this.panelFooterPenalties);
            this.groupBoxPenalties.Controls.Add(this.panelFilters);
            resources.ApplyResources(this.groupBoxPenalties, "groupBoxPenalties");
            this.groupBoxPenalties.Name = "groupBoxPenalties";
            this.groupBoxPenalties.TabStop = false;
            // 
            // dataGridViewPenalties
            // 
            this.dataGridViewPenalties.AllowUserToDeleteRows = false;
            this.dataGridViewPenalties.AllowUserToResizeColumns = false;
            this.dataGridViewPenalties.AllowUserToResizeRows = false;
            this.dataGridViewPenalties.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPenalties.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.playerID,
            this.penaltyName,
            this.penaltyPenalty,
            this.penaltyInfraction,
            this.penaltyRound,
            this.staffMember,
            this.penaltyNote,
            this.penaltyID,
            this.STAFF_ID});
            resources.ApplyResources(this.dataGridViewPenalties, "dataGridViewPenalties");
            this.dataGridViewPenalties.MultiSelect = false;
            this.dataGridViewPenalties.Name = "dataGridViewPenalties";
            this.dataGridViewPenalties.ReadOnly = true;
            this.dataGridViewPenalties.RowHeadersVisible = false;
            this.dataGridViewPenalties.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewPenalties.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridViewPenalties_CellDoubleClick);
            // 
            // playerID
            // 
            resources.ApplyResources(this.playerID, "playerID");
            this.playerID.Name = "playerID";
            this.playerID.ReadOnly = true;
            // 
            // penaltyName
            // 
            this.penaltyName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.penaltyName, "penaltyName");
            this.penaltyName.Name = "penaltyName";
            this.penaltyName.ReadOnly = true;
            // 
            // penaltyPenalty
            // 
            this.penaltyPenalty.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.penaltyPenalty, "penaltyPenalty");
            this.penaltyPenalty.Name = "penaltyPenalty";
            this.penaltyPenalty.ReadOnly = true;
            // 
            // penaltyInfraction
            // 
            this.penaltyInfraction.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.penaltyInfraction, "penaltyInfraction");
            this.penaltyInfraction.Name = "penaltyInfraction";
            this.penaltyInfraction.ReadOnly = true;
            // 
            // penaltyRound
            // 
            resources.ApplyResources(this.penaltyRound, "penaltyRound");
            this.penaltyRound.Name = "penaltyRound";
            this.penaltyRound.ReadOnly = true;
            // 
            // staffMember
            // 
            this.staffMember.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.staffMember, "staffMember");
            this.staffMember.Name = "staffMember";
            this.staffMember.ReadOnly = true;
            // 
            // penaltyNote
            // 
            this.penaltyNote.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.penaltyNote, "penaltyNote");
            this.penaltyNote.Name = "penaltyNote";
            this.penaltyNote.ReadOnly = true;
            this.penaltyNote.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // penaltyID
            // 
            resources.ApplyResources(this.penaltyID, "penaltyID");
            this.penaltyID.Name = "penaltyID";
            this.penaltyID.ReadOnly = true;
            // 
            // STAFF_ID
            // 
            resources.ApplyResources(this.STAFF_ID, "STAFF_ID");
            this.STAFF_ID.Name = "STAFF_ID";
            this.STAFF_ID.ReadOnly = true;
            // 
            // panelFooterPenalties
            // 
            this.panelFooterPenalties.Controls.Add(this.buttonDeletePenalty);
            resources.ApplyResources(this.panelFooterPenalties, "panelFooterPenalties");
            this.panelFooterPenalties.Name = "panelFooterPenalties";
            // 
            // buttonDeletePenalty
            // 
            resources.ApplyResources(this.buttonDeletePenalty, "buttonDeletePenalty");
            this.buttonDeletePenalty.Name = "buttonDeletePenalty";
            this.buttonDeletePenalty.UseVisualStyleBackColor = true;
            this.buttonDeletePenalty.Click += new System.EventHandler(this.ButtonDeletePenalty_Click);
            // 
            // panelFilters
            // 
            this.panelFilters.Controls.Add(this.textBoxSearchPlayer);
            this.panelFilters.Controls.Add(this.labelSearchPlayer);
            resources.ApplyResources(this.panelFilters, "panelFilters");
            this.panelFilters.Name = "panelFilters";
            // 
            // textBoxSearchPlayer
            // 
            resources.ApplyResources(this.textBoxSearchPlayer, "textBoxSearchPlayer");
            this.textBoxSearchPlayer.Name = "textBoxSearchPlayer";
            this.textBoxSearchPlayer.TextChanged += new System.EventHandler(this.TextBoxSearchPlayer_TextChanged);
            // 
            // labelSearchPlayer
            // 
            resources.ApplyResources(this.labelSearchPlayer, "labelSearchPlayer");
            this.labelSearchPlayer.Name = "labelSearchPlayer";
            // 
            // panelEditor
            // 
            this.panelEditor.Controls.Add(this.groupBoxEditor);
            resources.ApplyResources(this.panelEditor, "panelEditor");
            this.panelEditor.Name = "panelEditor";
            // 
            // groupBoxEditor
            // 
            this.groupBoxEditor.Controls.Add(this.comboBoxJudge);
            this.groupBoxEditor.Controls.Add(this.labelJudge);
            this.groupBoxEditor.Controls.Add(this.panelNotes);
            this.groupBoxEditor.Controls.Add(this.panelEditorButtons);
            this.groupBoxEditor.Controls.Add(this.comboBoxPenalties);
            this.groupBoxEditor.Controls.Add(this.labelPenalty);
            this.groupBoxEditor.Controls.Add(this.comboBoxInfractions);
            this.groupBoxEditor.Controls.Add(this.labelInfraction);
            this.groupBoxEditor.Controls.Add(this.comboBoxPlayers);
            this.groupBoxEditor.Controls.Add(this.labelPlayer);
            this.groupBoxEditor.Controls.Add(this.comboBoxRounds);
            this.groupBoxEditor.Controls.Add(this.labelRound);
            resources.ApplyResources(this.groupBoxEditor, "groupBoxEditor");
            this.groupBoxEditor.Name = "groupBoxEditor";
            this.groupBoxEditor.TabStop = false;
            // 
            // comboBoxJudge
            // 
            this.comboBoxJudge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxJudge.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxJudge, "comboBoxJudge");
            this.comboBoxJudge.Name = "comboBoxJudge";
            // 
            // labelJudge
            // 
            resources.ApplyResources(this.labelJudge, "labelJudge");
            this.labelJudge.Name = "labelJudge";
            // 
            // panelNotes
            // 
            this.panelNotes.Controls.Add(this.textBoxNotes);
            this.panelNotes.Controls.Add(this.labelNote);
            resources.ApplyResources(this.panelNotes, "panelNotes");
            this.panelNotes.Name = "panelNotes";
            // 
            // textBoxNotes
            // 
            resources.ApplyResources(this.textBoxNotes, "textBoxNotes");
            this.textBoxNotes.Name = "textBoxNotes";
            // 
            // labelNote
            // 
            resources.ApplyResources(this.labelNote, "labelNote");
            this.labelNote.Name = "labelNote";
            // 
            // panelEditorButtons
            // 
            this.panelEditorButtons.Controls.Add(this.buttonSave);
            this.panelEditorButtons.Controls.Add(this.buttonCancel);
            resources.ApplyResources(this.panelEditorButtons, "panelEditorButtons");
            this.panelEditorButtons.Name = "panelEditorButtons";
            // 
            // buttonSave
            // 
            resources.ApplyResources(this.buttonSave, "buttonSave");
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.ButtonSave_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // comboBoxPenalties
            // 
            this.comboBoxPenalties.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPenalties.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxPenalties, "comboBoxPenalties");
            this.comboBoxPenalties.Name = "comboBoxPenalties";
            // 
            // labelPenalty
            // 
            resources.ApplyResources(this.labelPenalty, "labelPenalty");
            this.labelPenalty.Name = "labelPenalty";
            // 
            // comboBoxInfractions
            // 
            this.comboBoxInfractions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxInfractions.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxInfractions, "comboBoxInfractions");
            this.comboBoxInfractions.Name = "comboBoxInfractions";
            // 
            // labelInfraction
            // 
            resources.ApplyResources(this.labelInfraction, "labelInfraction");
            this.labelInfraction.Name = "labelInfraction";
            // 
            // comboBoxPlayers
            // 
            this.comboBoxPlayers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPlayers.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxPlayers, "comboBoxPlayers");
            this.comboBoxPlayers.Name = "comboBoxPlayers";
            // 
            // labelPlayer
            // 
            resources.ApplyResources(this.labelPlayer, "labelPlayer");
            this.labelPlayer.Name = "labelPlayer";
            // 
            // comboBoxRounds
            // 
            this.comboBoxRounds.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRounds.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxRounds, "comboBoxRounds");
            this.comboBoxRounds.Name = "comboBoxRounds";
            // 
            // labelRound
            // 
            resources.ApplyResources(this.labelRound, "labelRound");
            this.labelRound.Name = "labelRound";
            // 
            // FormPenalties
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxPenalties);
            this.Controls.Add(this.panelEditor);
            this.Controls.Add(this.panelFooterButton);
            this.MinimizeBox = false;
            this.Name = "FormPenalties";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormPenalties_FormClosing);
            this.Load += new System.EventHandler(this.FormPenalties_Load);
            this.panelFooterButton.ResumeLayout(false);
            this.groupBoxPenalties.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPenalties)).EndInit();
            this.panelFooterPenalties.ResumeLayout(false);
            this.panelFilters.ResumeLayout(false);
            this.panelFilters.PerformLayout();
            this.panelEditor.ResumeLayout(false);
            this.groupBoxEditor.ResumeLayout(false);
            this.groupBoxEditor.PerformLayout();
            this.panelNotes.ResumeLayout(false);
            this.panelNotes.PerformLayout();
            this.panelEditorButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelFooterButton;
        private System.Windows.Forms.Button buttonCloseForm;
        private System.Windows.Forms.GroupBox groupBoxPenalties;
        private System.Windows.Forms.Panel panelFilters;
        private System.Windows.Forms.TextBox textBoxSearchPlayer;
        private System.Windows.Forms.Label labelSearchPlayer;
        private System.Windows.Forms.Panel panelEditor;
        private System.Windows.Forms.GroupBox groupBoxEditor;
        private System.Windows.Forms.Panel panelNotes;
        private System.Windows.Forms.TextBox textBoxNotes;
        private System.Windows.Forms.Label labelNote;
        private System.Windows.Forms.Panel panelEditorButtons;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.ComboBox comboBoxPenalties;
        private System.Windows.Forms.Label labelPenalty;
        private System.Windows.Forms.ComboBox comboBoxInfractions;
        private System.Windows.Forms.Label labelInfraction;
        private System.Windows.Forms.ComboBox comboBoxPlayers;
        private System.Windows.Forms.Label labelPlayer;
        private System.Windows.Forms.ComboBox comboBoxRounds;
        private System.Windows.Forms.Label labelRound;
        private System.Windows.Forms.Button buttonAddPenalty;
        private System.Windows.Forms.DataGridView dataGridViewPenalties;
        private System.Windows.Forms.Panel panelFooterPenalties;
        private System.Windows.Forms.Button buttonDeletePenalty;
        private System.Windows.Forms.ComboBox comboBoxJudge;
        private System.Windows.Forms.Label labelJudge;
        private System.Windows.Forms.DataGridViewTextBoxColumn playerID;
        private System.Windows.Forms.DataGridViewTextBoxColumn penaltyName;
        private System.Windows.Forms.DataGridViewTextBoxColumn penaltyPenalty;
        private System.Windows.Forms.DataGridViewTextBoxColumn penaltyInfraction;
        private System.Windows.Forms.DataGridViewTextBoxColumn penaltyRound;
        private System.Windows.Forms.DataGridViewTextBoxColumn staffMember;
        private System.Windows.Forms.DataGridViewTextBoxColumn penaltyNote;
        private System.Windows.Forms.DataGridViewTextBoxColumn penaltyID;
        private System.Windows.Forms.DataGridViewTextBoxColumn STAFF_ID;
    }
}
