namespace CalleDor.Windows
{
    partial class FormRankedFightsHistory
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                BoldFont.Dispose();
                RegularFont.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRankedFightsHistory));
            this.labelTitle = new System.Windows.Forms.Label();
            this.dataGridViewData = new System.Windows.Forms.DataGridView();
            this.columnDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnPlayer1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnPlayer2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnResult = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelFill = new System.Windows.Forms.Panel();
            this.groupBoxFilters = new System.Windows.Forms.GroupBox();
            this.buttonClearFilters = new System.Windows.Forms.Button();
            this.buttonApplyFilters = new System.Windows.Forms.Button();
            this.labelAnno = new System.Windows.Forms.Label();
            this.comboBoxYear = new System.Windows.Forms.ComboBox();
            this.comboBoxMonth = new System.Windows.Forms.ComboBox();
            this.labelMese = new System.Windows.Forms.Label();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.buttonClose = new System.Windows.Forms.Button();
            this.panelFilters = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewData)).BeginInit();
            this.panelFill.SuspendLayout();
            this.groupBoxFilters.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.panelFilters.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.Name = "labelTitle";
            // 
            // dataGridViewData
            // 
            this.dataGridViewData.AllowUserToAddRows = false;
            this.dataGridViewData.AllowUserToDeleteRows = false;
            this.dataGridViewData.AllowUserToResizeColumns = false;
            this.dataGridViewData.AllowUserToResizeRows = false;
            this.dataGridViewData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnDate,
            this.columnPlayer1,
            this.columnPlayer2,
            this.columnResult});
            resources.ApplyResources(this.dataGridViewData, "dataGridViewData");
            this.dataGridViewData.MultiSelect = false;
            this.dataGridViewData.Name = "dataGridViewData";
            this.dataGridViewData.ReadOnly = true;
            this.dataGridViewData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // columnDate
            // 
            this.columnDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.columnDate, "columnDate");
            this.columnDate.Name = "columnDate";
            this.columnDate.ReadOnly = true;
            // 
            // columnPlayer1
            // 
            this.columnPlayer1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.columnPlayer1, "columnPlayer1");
            this.columnPlayer1.Name = "columnPlayer1";
            this.columnPlayer1.ReadOnly = true;
            // 
            // columnPlayer2
            // 
            this.columnPlayer2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.columnPlayer2, "columnPlayer2");
            this.columnPlayer2.Name = "columnPlayer2";
            this.columnPlayer2.ReadOnly = true;
            // 
            // columnResult
            // 
            this.columnResult.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.columnResult, "columnResult");
            this.columnResult.Name = "columnResult";
            this.columnResult.ReadOnly = true;
            // 
            // panelFill
            // 
            this.panelFill.Controls.Add(this.dataGridViewData);
            resources.ApplyResources(this.panelFill, "panelFill");
            this.panelFill.Name = "panelFill";
            // 
            // groupBoxFilters
            // 
            this.groupBoxFilters.Controls.Add(this.buttonClearFilters);
            this.groupBoxFilters.Controls.Add(this.buttonApplyFilters);
            this.groupBoxFilters.Controls.Add(this.labelAnno);
            this.groupBoxFilters.Controls.Add(this.comboBoxYear);
            this.groupBoxFilters.Controls.Add(this.comboBoxMonth);
            this.groupBoxFilters.Controls.Add(this.labelMese);
            resources.ApplyResources(this.groupBoxFilters, "groupBoxFilters");
            this.groupBoxFilters.Name = "groupBoxFilters";
            this.groupBoxFilters.TabStop = false;
            // 
            // buttonClearFilters
            // 
            resources.ApplyResources(this.buttonClearFilters, "buttonClearFilters");
            this.buttonClearFilters.Name = "buttonClearFilters";
            this.buttonClearFilters.UseVisualStyleBackColor = true;
            this.buttonClearFilters.Click += new System.EventHandler(this.ButtonClearFilters_Click);
            // 
            // buttonApplyFilters
            // 
            resources.ApplyResources(this.buttonApplyFilters, "buttonApplyFilters");
            this.buttonApplyFilters.Name = "buttonApplyFilters";
            this.buttonApplyFilters.UseVisualStyleBackColor = true;
            this.buttonApplyFilters.Click += new System.EventHandler(this.ButtonApplyFilters_Click);
            // 
            // labelAnno
            // 
            resources.ApplyResources(this.labelAnno, "labelAnno");
            this.labelAnno.Name = "labelAnno";
            // 
            // comboBoxYear
            // 
            this.comboBoxYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxYear.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxYear, "comboBoxYear");
            this.comboBoxYear.Name = "comboBoxYear";
            // 
            // comboBoxMonth
            // 
            this.comboBoxMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMonth.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxMonth, "comboBoxMonth");
            this.comboBoxMonth.Name = "comboBoxMonth";
            // 
            // labelMese
            // 
            resources.ApplyResources(this.labelMese, "labelMese");
            this.labelMese.Name = "labelMese";
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.buttonClose);
            resources.ApplyResources(this.panelBottom, "panelBottom");
            this.panelBottom.Name = "panelBottom";
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.ButtonClose_Click);
            // 
            // panelFilters
            // 
            this.panelFilters.Controls.Add(this.groupBoxFilters);
            resources.ApplyResources(this.panelFilters, "panelFilters");
            this.panelFilters.Name = "panelFilters";
            // 
            // FormRankedFightsHistory
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelFill);
            this.Controls.Add(this.panelFilters);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.panelBottom);
            this.MinimizeBox = false;
            this.Name = "FormRankedFightsHistory";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FormRankedFightsHistory_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewData)).EndInit();
            this.panelFill.ResumeLayout(false);
            this.groupBoxFilters.ResumeLayout(false);
            this.groupBoxFilters.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.panelFilters.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.DataGridView dataGridViewData;
        private System.Windows.Forms.Panel panelFill;
        private System.Windows.Forms.GroupBox groupBoxFilters;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonClearFilters;
        private System.Windows.Forms.Button buttonApplyFilters;
        private System.Windows.Forms.Label labelAnno;
        private System.Windows.Forms.ComboBox comboBoxYear;
        private System.Windows.Forms.ComboBox comboBoxMonth;
        private System.Windows.Forms.Label labelMese;
        private System.Windows.Forms.Panel panelFilters;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPlayer1;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPlayer2;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnResult;
    }
}
