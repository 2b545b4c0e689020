namespace CalleDor.Windows
{
    partial class FormStaff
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormStaff));
            this.buttonConfirm = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxStaff = new System.Windows.Forms.GroupBox();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonEdit = new System.Windows.Forms.Button();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.dataGridViewStaff = new System.Windows.Forms.DataGridView();
            this.staffID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.staffName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.staffLastName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.staffRole = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBoxEdits = new System.Windows.Forms.GroupBox();
            this.buttonCancelAddEdit = new System.Windows.Forms.Button();
            this.buttonConfirmAddEdit = new System.Windows.Forms.Button();
            this.labelStaffRole = new System.Windows.Forms.Label();
            this.comboBoxStaffRole = new System.Windows.Forms.ComboBox();
            this.buttonSearchNewStaffMemeber = new System.Windows.Forms.Button();
            this.textBoxStaffFirstName = new System.Windows.Forms.TextBox();
            this.labelStaffFirstName = new System.Windows.Forms.Label();
            this.textBoxStaffLastName = new System.Windows.Forms.TextBox();
            this.labelStaffLastName = new System.Windows.Forms.Label();
            this.textBoxStaffID = new System.Windows.Forms.TextBox();
            this.labelStaffID = new System.Windows.Forms.Label();
            this.groupBoxStaff.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStaff)).BeginInit();
            this.groupBoxEdits.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonConfirm
            // 
            this.buttonConfirm.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonConfirm, "buttonConfirm");
            this.buttonConfirm.Name = "buttonConfirm";
            this.buttonConfirm.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // groupBoxStaff
            // 
            this.groupBoxStaff.Controls.Add(this.buttonDelete);
            this.groupBoxStaff.Controls.Add(this.buttonEdit);
            this.groupBoxStaff.Controls.Add(this.buttonAdd);
            this.groupBoxStaff.Controls.Add(this.dataGridViewStaff);
            resources.ApplyResources(this.groupBoxStaff, "groupBoxStaff");
            this.groupBoxStaff.Name = "groupBoxStaff";
            this.groupBoxStaff.TabStop = false;
            // 
            // buttonDelete
            // 
            resources.ApplyResources(this.buttonDelete, "buttonDelete");
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.ButtonDelete_Click);
            // 
            // buttonEdit
            // 
            resources.ApplyResources(this.buttonEdit, "buttonEdit");
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.UseVisualStyleBackColor = true;
            this.buttonEdit.Click += new System.EventHandler(this.ButtonEdit_Click);
            // 
            // buttonAdd
            // 
            resources.ApplyResources(this.buttonAdd, "buttonAdd");
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.ButtonAdd_Click);
            // 
            // dataGridViewStaff
            // 
            this.dataGridViewStaff.AllowUserToDeleteRows = false;
            this.dataGridViewStaff.AllowUserToResizeColumns = false;
            this.dataGridViewStaff.AllowUserToResizeRows = false;
            this.dataGridViewStaff.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewStaff.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.staffID,
            this.staffName,
            this.staffLastName,
            this.staffRole});
            resources.ApplyResources(this.dataGridViewStaff, "dataGridViewStaff");
            this.dataGridViewStaff.MultiSelect = false;
            this.dataGridViewStaff.Name = "dataGridViewStaff";
            this.dataGridViewStaff.ReadOnly = true;
            this.dataGridViewStaff.RowHeadersVisible = false;
            this.dataGridViewStaff.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewStaff.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridViewStaff_CellDoubleClick);
            this.dataGridViewStaff.SelectionChanged += new System.EventHandler(this.DataGridViewStaff_SelectionChanged);
            // 
            // staffID
            // 
            resources.ApplyResources(this.staffID, "staffID");
            this.staffID.Name = "staffID";
            this.staffID.ReadOnly = true;
            this.staffID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // staffName
            // 
            this.staffName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.staffName, "staffName");
            this.staffName.Name = "staffName";
            this.staffName.ReadOnly = true;
            this.staffName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // staffLastName
            // 
            this.staffLastName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.staffLastName, "staffLastName");
            this.staffLastName.Name = "staffLastName";
            this.staffLastName.ReadOnly = true;
            this.staffLastName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // staffRole
            // 
            resources.ApplyResources(this.staffRole, "staffRole");
            this.staffRole.Name = "staffRole";
            this.staffRole.ReadOnly = true;
            this.staffRole.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // groupBoxEdits
            // 
            this.groupBoxEdits.Controls.Add(this.buttonCancelAddEdit);
            this.groupBoxEdits.Controls.Add(this.buttonConfirmAddEdit);
            this.groupBoxEdits.Controls.Add(this.labelStaffRole);
            this.groupBoxEdits.Controls.Add(this.comboBoxStaffRole);
            this.groupBoxEdits.Controls.Add(this.buttonSearchNewStaffMemeber);
            this.groupBoxEdits.Controls.Add(this.textBoxStaffFirstName);
            this.groupBoxEdits.Controls.Add(this.labelStaffFirstName);
            this.groupBoxEdits.Controls.Add(this.textBoxStaffLastName);
            this.groupBoxEdits.Controls.Add(this.labelStaffLastName);
            this.groupBoxEdits.Controls.Add(this.textBoxStaffID);
            this.groupBoxEdits.Controls.Add(this.labelStaffID);
            resources.ApplyResources(this.groupBoxEdits, "groupBoxEdits");
            this.groupBoxEdits.Name = "groupBoxEdits";
            this.groupBoxEdits.TabStop = false;
            // 
            // buttonCancelAddEdit
            // 
            resources.ApplyResources(this.buttonCancelAddEdit, "buttonCancelAddEdit");
            this.buttonCancelAddEdit.Name = "buttonCancelAddEdit";
            this.buttonCancelAddEdit.UseVisualStyleBackColor = true;
            this.buttonCancelAddEdit.Click += new System.EventHandler(this.ButtonCancelAddEdit_Click);
            // 
            // buttonConfirmAddEdit
            // 
            resources.ApplyResources(this.buttonConfirmAddEdit, "buttonConfirmAddEdit");
            this.buttonConfirmAddEdit.Name = "buttonConfirmAddEdit";
            this.buttonConfirmAddEdit.UseVisualStyleBackColor = true;
            this.buttonConfirmAddEdit.Click += new System.EventHandler(this.ButtonConfirmAddEdit_Click);
            // 
            // labelStaffRole
            // 
            resources.ApplyResources(this.labelStaffRole, "labelStaffRole");
            this.labelStaffRole.Name = "labelStaffRole";
            // 
            // comboBoxStaffRole
            // 
            this.comboBoxStaffRole.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStaffRole.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxStaffRole, "comboBoxStaffRole");
            this.comboBoxStaffRole.Name = "comboBoxStaffRole";
            // 
            // buttonSearchNewStaffMemeber
            // 
            resources.ApplyResources(this.buttonSearchNewStaffMemeber, "buttonSearchNewStaffMemeber");
            this.buttonSearchNewStaffMemeber.Name = "buttonSearchNewStaffMemeber";
            this.buttonSearchNewStaffMemeber.UseVisualStyleBackColor = true;
            this.buttonSearchNewStaffMemeber.Click += new System.EventHandler(this.ButtonSearchNewStaffMemeber_Click);
            // 
            // textBoxStaffFirstName
            // 
            resources.ApplyResources(this.textBoxStaffFirstName, "textBoxStaffFirstName");
            this.textBoxStaffFirstName.Name = "textBoxStaffFirstName";
            this.textBoxStaffFirstName.ReadOnly = true;
            // 
            // labelStaffFirstName
            // 
            resources.ApplyResources(this.labelStaffFirstName, "labelStaffFirstName");
            this.labelStaffFirstName.Name = "labelStaffFirstName";
            // 
            // textBoxStaffLastName
            // 
            resources.ApplyResources(this.textBoxStaffLastName, "textBoxStaffLastName");
            this.textBoxStaffLastName.Name = "textBoxStaffLastName";
            this.textBoxStaffLastName.ReadOnly = true;
            // 
            // labelStaffLastName
            // 
            resources.ApplyResources(this.labelStaffLastName, "labelStaffLastName");
            this.labelStaffLastName.Name = "labelStaffLastName";
            // 
            // textBoxStaffID
            // 
            resources.ApplyResources(this.textBoxStaffID, "textBoxStaffID");
            this.textBoxStaffID.Name = "textBoxStaffID";
            this.textBoxStaffID.ReadOnly = true;
            // 
            // labelStaffID
            // 
            resources.ApplyResources(this.labelStaffID, "labelStaffID");
            this.labelStaffID.Name = "labelStaffID";
            // 
            // FormStaff
            // 
            this.AcceptButton = this.buttonConfirm;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ControlBox = false;
            this.Controls.Add(this.groupBoxEdits);
            this.Controls.Add(this.groupBoxStaff);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonConfirm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormStaff";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormStaff_FormClosing);
            this.Load += new System.EventHandler(this.FormStaff_Load);
            this.groupBoxStaff.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStaff)).EndInit();
            this.groupBoxEdits.ResumeLayout(false);
            this.groupBoxEdits.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button buttonConfirm;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.GroupBox groupBoxStaff;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Button buttonEdit;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.DataGridView dataGridViewStaff;
        private System.Windows.Forms.GroupBox groupBoxEdits;
        private System.Windows.Forms.Button buttonSearchNewStaffMemeber;
        private System.Windows.Forms.TextBox textBoxStaffFirstName;
        private System.Windows.Forms.Label labelStaffFirstName;
        private System.Windows.Forms.TextBox textBoxStaffLastName;
        private System.Windows.Forms.Label labelStaffLastName;
        private System.Windows.Forms.TextBox textBoxStaffID;
        private System.Windows.Forms.Label labelStaffID;
        private System.Windows.Forms.ComboBox comboBoxStaffRole;
        private System.Windows.Forms.Label labelStaffRole;
        private System.Windows.Forms.Button buttonCancelAddEdit;
        private System.Windows.Forms.Button buttonConfirmAddEdit;
        private System.Windows.Forms.DataGridViewTextBoxColumn staffID;
        private System.Windows.Forms.DataGridViewTextBoxColumn staffName;
        private System.Windows.Forms.DataGridViewTextBoxColumn staffLastName;
        private System.Windows.Forms.DataGridViewTextBoxColumn staffRole;
    }
}
