namespace CalleDor.Windows
{
    partial class FormSittings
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSittings));
            this.labelPlayer = new System.Windows.Forms.Label();
            this.comboBoxPlayers = new System.Windows.Forms.ComboBox();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.numericUpDownSeat = new System.Windows.Forms.NumericUpDown();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.groupBoxSeat = new System.Windows.Forms.GroupBox();
            this.labelDescription = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSeat)).BeginInit();
            this.groupBoxSeat.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelPlayer
            // 
            resources.ApplyResources(this.labelPlayer, "labelPlayer");
            this.labelPlayer.Name = "labelPlayer";
            // 
            // comboBoxPlayers
            // 
            resources.ApplyResources(this.comboBoxPlayers, "comboBoxPlayers");
            this.comboBoxPlayers.FormattingEnabled = true;
            this.comboBoxPlayers.Name = "comboBoxPlayers";
            // 
            // btnConfirm
            // 
            resources.ApplyResources(this.btnConfirm, "btnConfirm");
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.BtnConfirm_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // numericUpDownSeat
            // 
            resources.ApplyResources(this.numericUpDownSeat, "numericUpDownSeat");
            this.numericUpDownSeat.Name = "numericUpDownSeat";
            // 
            // buttonRemove
            // 
            resources.ApplyResources(this.buttonRemove, "buttonRemove");
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.ButtonRemove_Click);
            // 
            // groupBoxSeat
            // 
            this.groupBoxSeat.Controls.Add(this.labelDescription);
            this.groupBoxSeat.Controls.Add(this.numericUpDownSeat);
            resources.ApplyResources(this.groupBoxSeat, "groupBoxSeat");
            this.groupBoxSeat.Name = "groupBoxSeat";
            this.groupBoxSeat.TabStop = false;
            // 
            // labelDescription
            // 
            resources.ApplyResources(this.labelDescription, "labelDescription");
            this.labelDescription.Name = "labelDescription";
            // 
            // FormSittings
            // 
            this.AcceptButton = this.btnConfirm;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ControlBox = false;
            this.Controls.Add(this.groupBoxSeat);
            this.Controls.Add(this.buttonRemove);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.comboBoxPlayers);
            this.Controls.Add(this.labelPlayer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSittings";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FormSittings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSeat)).EndInit();
            this.groupBoxSeat.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label labelPlayer;
        private System.Windows.Forms.ComboBox comboBoxPlayers;
        private System.Windows.Forms.Button btnConfirm;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.NumericUpDown numericUpDownSeat;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.GroupBox groupBoxSeat;
        private System.Windows.Forms.Label labelDescription;
    }
}
