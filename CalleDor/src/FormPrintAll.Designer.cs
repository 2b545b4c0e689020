using System.ComponentModel;
using System.Windows.Forms;

namespace CalleDor;

partial class FormPrintAll
{
    private IContainer components;
    private GroupBox groupBoxOptionsPlayers;
    private CheckBox checkBoxActivePlayers_Players;
    private ComboBox comboBoxOrderOptionsPlayers;
    private Label labelOrderPlayers;
    private CheckBox checkBoxAllPlayers;
    private GroupBox groupBoxOptionsPairings;
    private ComboBox comboBoxRoundToPrintPairings;
    private Label labelRoundPairings;
    private TextBox textBoxMessagePairings;
    private Label labelMessagePairings;
    private ComboBox comboBoxOrderPairings;
    private Label labelOrderPairings;
    private CheckBox checkBoxPairings;
    private GroupBox groupBoxOptionsSlips;
    private CheckBox checkBoxResultSlips;
    private GroupBox groupBoxOptionsStand;
    private CheckBox checkBoxIncludeDroppedStand;
    private ComboBox comboBoxRoundStand;
    private Label labelRoundStand;
    private CheckBox checkBoxStandings;
    private Button buttonPrint;
    private Button buttonClose;
    private PrintDialog printDialog;
    private CheckBox checkBoxPenalties;
    private GroupBox groupBoxOptionsPenalties;
    private RadioButton radioButtonSelPlayerPenalties;
    private RadioButton radioButtonAllPenalties;
    private ComboBox comboBoxPlayerPenalties;
    private Label labelOrder;
    private Label labelTablesSlips;
    private TextBox textBoxTablesSlips;
    private CheckBox checkBoxCutterSlips;
    private CheckBox checkBoxJudgeSlips;
    private CheckBox checkBoxDoubleLossSlips;
    private ComboBox comboBoxRoundSlips;
    private Label labelRoundSlips;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new(typeof(FormPrintAll));
        this.groupBoxOptionsPlayers = new System.Windows.Forms.GroupBox();
        this.checkBoxActivePlayers_Players = new System.Windows.Forms.CheckBox();
        this.comboBoxOrderOptionsPlayers = new System.Windows.Forms.ComboBox();
        this.labelOrderPlayers = new System.Windows.Forms.Label();
        this.checkBoxAllPlayers = new System.Windows.Forms.CheckBox();
        this.groupBoxOptionsPairings = new System.Windows.Forms.GroupBox();
        this.comboBoxRoundToPrintPairings = new System.Windows.Forms.ComboBox();
        this.labelRoundPairings = new System.Windows.Forms.Label();
        this.textBoxMessagePairings = new System.Windows.Forms.TextBox();
        this.labelMessagePairings = new System.Windows.Forms.Label();
        this.comboBoxOrderPairings = new System.Windows.Forms.ComboBox();
        this.labelOrderPairings = new System.Windows.Forms.Label();
        this.checkBoxPairings = new System.Windows.Forms.CheckBox();
        this.groupBoxOptionsSlips = new System.Windows.Forms.GroupBox();
        this.labelTablesSlips = new System.Windows.Forms.Label();
        this.textBoxTablesSlips = new System.Windows.Forms.TextBox();
        this.checkBoxCutterSlips = new System.Windows.Forms.CheckBox();
        this.checkBoxJudgeSlips = new System.Windows.Forms.CheckBox();
        this.checkBoxDoubleLossSlips = new System.Windows.Forms.CheckBox();
        this.comboBoxRoundSlips = new System.Windows.Forms.ComboBox();
        this.labelRoundSlips = new System.Windows.Forms.Label();
        this.checkBoxResultSlips = new System.Windows.Forms.CheckBox();
        this.groupBoxOptionsStand = new System.Windows.Forms.GroupBox();
        this.checkBoxIncludeDroppedStand = new System.Windows.Forms.CheckBox();
        this.comboBoxRoundStand = new System.Windows.Forms.ComboBox();
        this.labelRoundStand = new System.Windows.Forms.Label();
        this.checkBoxStandings = new System.Windows.Forms.CheckBox();
        this.buttonPrint = new System.Windows.Forms.Button();
        this.buttonClose = new System.Windows.Forms.Button();
        this.printDialog = new System.Windows.Forms.PrintDialog();
        this.checkBoxPenalties = new System.Windows.Forms.CheckBox();
        this.groupBoxOptionsPenalties = new System.Windows.Forms.GroupBox();
        this.radioButtonSelPlayerPenalties = new System.Windows.Forms.RadioButton();
        this.radioButtonAllPenalties = new System.Windows.Forms.RadioButton();
        this.comboBoxPlayerPenalties = new System.Windows.Forms.ComboBox();
        this.labelOrder = new System.Windows.Forms.Label();
        this.groupBoxOptionsPlayers.SuspendLayout();
        this.groupBoxOptionsPairings.SuspendLayout();
        this.groupBoxOptionsSlips.SuspendLayout();
        this.groupBoxOptionsStand.SuspendLayout();
        this.groupBoxOptionsPenalties.SuspendLayout();
        this.SuspendLayout();
        // 
        // groupBoxOptionsPlayers
        // 
        resources.ApplyResources(this.groupBoxOptionsPlayers, "groupBoxOptionsPlayers");
        this.groupBoxOptionsPlayers.Controls.Add(this.checkBoxActivePlayers_Players);
        this.groupBoxOptionsPlayers.Controls.Add(this.comboBoxOrderOptionsPlayers);
        this.groupBoxOptionsPlayers.Controls.Add(this.labelOrderPlayers);
        this.groupBoxOptionsPlayers.Name = "groupBoxOptionsPlayers";
        this.groupBoxOptionsPlayers.TabStop = false;
        // 
        // checkBoxActivePlayers_Players
        // 
        resources.ApplyResources(this.checkBoxActivePlayers_Players, "checkBoxActivePlayers_Players");
        this.checkBoxActivePlayers_Players.Checked = true;
        this.checkBoxActivePlayers_Players.CheckState = System.Windows.Forms.CheckState.Checked;
        this.checkBoxActivePlayers_Players.Name = "checkBoxActivePlayers_Players";
        this.checkBoxActivePlayers_Players.UseVisualStyleBackColor = true;
        // 
        // comboBoxOrderOptionsPlayers
        // 
        resources.ApplyResources(this.comboBoxOrderOptionsPlayers, "comboBoxOrderOptionsPlayers");
        this.comboBoxOrderOptionsPlayers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBoxOrderOptionsPlayers.FormattingEnabled = true;
        this.comboBoxOrderOptionsPlayers.Items.AddRange(new object[] {
            resources.GetString("comboBoxOrderOptionsPlayers.Items"),
            resources.GetString("comboBoxOrderOptionsPlayers.Items1")});
        this.comboBoxOrderOptionsPlayers.Name = "comboBoxOrderOptionsPlayers";
        // 
        // labelOrderPlayers
        // 
        resources.ApplyResources(this.labelOrderPlayers, "labelOrderPlayers");
        this.labelOrderPlayers.Name = "labelOrderPlayers";
        // 
        // checkBoxAllPlayers
        // 
        resources.ApplyResources(this.checkBoxAllPlayers, "checkBoxAllPlayers");
        this.checkBoxAllPlayers.Checked = true;
        this.checkBoxAllPlayers.CheckState = System.Windows.Forms.CheckState.Checked;
        this.checkBoxAllPlayers.Name = "checkBoxAllPlayers";
        this.checkBoxAllPlayers.UseVisualStyleBackColor = true;
        this.checkBoxAllPlayers.CheckedChanged += new System.EventHandler(this.CheckBoxAllPlayers_CheckedChanged);
        // 
        // groupBoxOptionsPairings
        // 
        resources.ApplyResources(this.groupBoxOptionsPairings, "groupBoxOptionsPairings");
        this.groupBoxOptionsPairings.Controls.Add(this.comboBoxRoundToPrintPairings);
        this.groupBoxOptionsPairings.Controls.Add(this.labelRoundPairings);
        this.groupBoxOptionsPairings.Controls.Add(this.textBoxMessagePairings);
        this.groupBoxOptionsPairings.Controls.Add(this.labelMessagePairings);
        this.groupBoxOptionsPairings.Controls.Add(this.comboBoxOrderPairings);
        this.groupBoxOptionsPairings.Controls.Add(this.labelOrderPairings);
        this.groupBoxOptionsPairings.Name = "groupBoxOptionsPairings";
        this.groupBoxOptionsPairings.TabStop = false;
        // 
        // comboBoxRoundToPrintPairings
        // 
        resources.ApplyResources(this.comboBoxRoundToPrintPairings, "comboBoxRoundToPrintPairings");
        this.comboBoxRoundToPrintPairings.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBoxRoundToPrintPairings.FormattingEnabled = true;
        this.comboBoxRoundToPrintPairings.Name = "comboBoxRoundToPrintPairings";
        // 
        // labelRoundPairings
        // 
        resources.ApplyResources(this.labelRoundPairings, "labelRoundPairings");
        this.labelRoundPairings.Name = "labelRoundPairings";
        // 
        // textBoxMessagePairings
        // 
        resources.ApplyResources(this.textBoxMessagePairings, "textBoxMessagePairings");
        this.textBoxMessagePairings.Name = "textBoxMessagePairings";
        // 
        // labelMessagePairings
        // 
        resources.ApplyResources(this.labelMessagePairings, "labelMessagePairings");
        this.labelMessagePairings.Name = "labelMessagePairings";
        // 
        // comboBoxOrderPairings
        // 
        resources.ApplyResources(this.comboBoxOrderPairings, "comboBoxOrderPairings");
        this.comboBoxOrderPairings.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBoxOrderPairings.FormattingEnabled = true;
        this.comboBoxOrderPairings.Items.AddRange(new object[] {
            resources.GetString("comboBoxOrderPairings.Items"),
            resources.GetString("comboBoxOrderPairings.Items1")});
        this.comboBoxOrderPairings.Name = "comboBoxOrderPairings";
        // 
        // labelOrderPairings
        // 
        resources.ApplyResources(this.labelOrderPairings, "labelOrderPairings");
        this.labelOrderPairings.Name = "labelOrderPairings";
        // 
        // checkBoxPairings
        // 
        resources.ApplyResources(this.checkBoxPairings, "checkBoxPairings");
        this.checkBoxPairings.Checked = true;
        this.checkBoxPairings.CheckState = System.Windows.Forms.CheckState.Checked;
        this.checkBoxPairings.Name = "checkBoxPairings";
        this.checkBoxPairings.UseVisualStyleBackColor = true;
        this.checkBoxPairings.CheckedChanged += new System.EventHandler(this.CheckBoxPairings_CheckedChanged);
        // 
        // groupBoxOptionsSlips
        // 
        resources.ApplyResources(this.groupBoxOptionsSlips, "groupBoxOptionsSlips");
        this.groupBoxOptionsSlips.Controls.Add(this.labelTablesSlips);
        this.groupBoxOptionsSlips.Controls.Add(this.textBoxTablesSlips);
        this.groupBoxOptionsSlips.Controls.Add(this.checkBoxCutterSlips);
        this.groupBoxOptionsSlips.Controls.Add(this.checkBoxJudgeSlips);
        this.groupBoxOptionsSlips.Controls.Add(this.checkBoxDoubleLossSlips);
        this.groupBoxOptionsSlips.Controls.Add(this.comboBoxRoundSlips);
        this.groupBoxOptionsSlips.Controls.Add(this.labelRoundSlips);
        this.groupBoxOptionsSlips.Name = "groupBoxOptionsSlips";
        this.groupBoxOptionsSlips.TabStop = false;
        // 
        // labelTablesSlips
        // 
        resources.ApplyResources(this.labelTablesSlips, "labelTablesSlips");
        this.labelTablesSlips.Name = "labelTablesSlips";
        // 
        // textBoxTablesSlips
        // 
        resources.ApplyResources(this.textBoxTablesSlips, "textBoxTablesSlips");
        this.textBoxTablesSlips.Name = "textBoxTablesSlips";
        // 
        // checkBoxCutterSlips
        // 
        resources.ApplyResources(this.checkBoxCutterSlips, "checkBoxCutterSlips");
        this.checkBoxCutterSlips.Checked = true;
        this.checkBoxCutterSlips.CheckState = System.Windows.Forms.CheckState.Checked;
        this.checkBoxCutterSlips.Name = "checkBoxCutterSlips";
        this.checkBoxCutterSlips.UseVisualStyleBackColor = true;
        // 
        // checkBoxJudgeSlips
        // 
        resources.ApplyResources(this.checkBoxJudgeSlips, "checkBoxJudgeSlips");
        this.checkBoxJudgeSlips.Checked = true;
        this.checkBoxJudgeSlips.CheckState = System.Windows.Forms.CheckState.Checked;
        this.checkBoxJudgeSlips.Name = "checkBoxJudgeSlips";
        this.checkBoxJudgeSlips.UseVisualStyleBackColor = true;
        // 
        // checkBoxDoubleLossSlips
        // 
        resources.ApplyResources(this.checkBoxDoubleLossSlips, "checkBoxDoubleLossSlips");
        this.checkBoxDoubleLossSlips.Checked = true;
        this.checkBoxDoubleLossSlips.CheckState = System.Windows.Forms.CheckState.Checked;
        this.checkBoxDoubleLossSlips.Name = "checkBoxDoubleLossSlips";
        this.checkBoxDoubleLossSlips.UseVisualStyleBackColor = true;
        // 
        // comboBoxRoundSlips
        // 
        resources.ApplyResources(this.comboBoxRoundSlips, "comboBoxRoundSlips");
        this.comboBoxRoundSlips.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBoxRoundSlips.FormattingEnabled = true;
        this.comboBoxRoundSlips.Name = "comboBoxRoundSlips";
        // 
        // labelRoundSlips
        // 
        resources.ApplyResources(this.labelRoundSlips, "labelRoundSlips");
        this.labelRoundSlips.Name = "labelRoundSlips";
        // 
        // checkBoxResultSlips
        // 
        resources.ApplyResources(this.checkBoxResultSlips, "checkBoxResultSlips");
        this.checkBoxResultSlips.Checked = true;
        this.checkBoxResultSlips.CheckState = System.Windows.Forms.CheckState.Checked;
        this.checkBoxResultSlips.Name = "checkBoxResultSlips";
        this.checkBoxResultSlips.UseVisualStyleBackColor = true;
        this.checkBoxResultSlips.CheckedChanged += new System.EventHandler(this.CheckBoxResultSlips_CheckedChanged);
        // 
        // groupBoxOptionsStand
        // 
        resources.ApplyResources(this.groupBoxOptionsStand, "groupBoxOptionsStand");
        this.groupBoxOptionsStand.Controls.Add(this.checkBoxIncludeDroppedStand);
        this.groupBoxOptionsStand.Controls.Add(this.comboBoxRoundStand);
        this.groupBoxOptionsStand.Controls.Add(this.labelRoundStand);
        this.groupBoxOptionsStand.Name = "groupBoxOptionsStand";
        this.groupBoxOptionsStand.TabStop = false;
        // 
        // checkBoxIncludeDroppedStand
        // 
        resources.ApplyResources(this.checkBoxIncludeDroppedStand, "checkBoxIncludeDroppedStand");
        this.checkBoxIncludeDroppedStand.Checked = true;
        this.checkBoxIncludeDroppedStand.CheckState = System.Windows.Forms.CheckState.Checked;
        this.checkBoxIncludeDroppedStand.Name = "checkBoxIncludeDroppedStand";
        this.checkBoxIncludeDroppedStand.UseVisualStyleBackColor = true;
        // 
        // comboBoxRoundStand
        // 
        resources.ApplyResources(this.comboBoxRoundStand, "comboBoxRoundStand");
        this.comboBoxRoundStand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBoxRoundStand.FormattingEnabled = true;
        this.comboBoxRoundStand.Name = "comboBoxRoundStand";
        // 
        // labelRoundStand
        // 
        resources.ApplyResources(this.labelRoundStand, "labelRoundStand");
        this.labelRoundStand.Name = "labelRoundStand";
        // 
        // checkBoxStandings
        // 
        resources.ApplyResources(this.checkBoxStandings, "checkBoxStandings");
        this.checkBoxStandings.Checked = true;
        this.checkBoxStandings.CheckState = System.Windows.Forms.CheckState.Checked;
        this.checkBoxStandings.Name = "checkBoxStandings";
        this.checkBoxStandings.UseVisualStyleBackColor = true;
        this.checkBoxStandings.CheckedChanged += new System.EventHandler(this.CheckBoxStandings_CheckedChanged);
        // 
        // buttonPrint
        // 
        resources.ApplyResources(this.buttonPrint, "buttonPrint");
        this.buttonPrint.Name = "buttonPrint";
        this.buttonPrint.UseVisualStyleBackColor = true;
        this.buttonPrint.Click += new System.EventHandler(this.ButtonPrint_Click);
        // 
        // buttonClose
        // 
        resources.ApplyResources(this.buttonClose, "buttonClose");
        this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.buttonClose.Name = "buttonClose";
        this.buttonClose.UseVisualStyleBackColor = true;
        this.buttonClose.Click += new System.EventHandler(this.ButtonClose_Click);
        // 
        // printDialog
        // 
        this.printDialog.AllowPrintToFile = false;
        this.printDialog.UseEXDialog = true;
        // 
        // checkBoxPenalties
        // 
        resources.ApplyResources(this.checkBoxPenalties, "checkBoxPenalties");
        this.checkBoxPenalties.Checked = true;
        this.checkBoxPenalties.CheckState = System.Windows.Forms.CheckState.Checked;
        this.checkBoxPenalties.Name = "checkBoxPenalties";
        this.checkBoxPenalties.UseVisualStyleBackColor = true;
        this.checkBoxPenalties.CheckedChanged += new System.EventHandler(this.CheckBoxPenalties_CheckedChanged);
        // 
        // groupBoxOptionsPenalties
        // 
        resources.ApplyResources(this.groupBoxOptionsPenalties, "groupBoxOptionsPenalties");
        this.groupBoxOptionsPenalties.Controls.Add(this.radioButtonSelPlayerPenalties);
        this.groupBoxOptionsPenalties.Controls.Add(this.radioButtonAllPenalties);
        this.groupBoxOptionsPenalties.Controls.Add(this.comboBoxPlayerPenalties);
        this.groupBoxOptionsPenalties.Controls.Add(this.labelOrder);
        this.groupBoxOptionsPenalties.Name = "groupBoxOptionsPenalties";
        this.groupBoxOptionsPenalties.TabStop = false;
        // 
        // radioButtonSelPlayerPenalties
        // 
        resources.ApplyResources(this.radioButtonSelPlayerPenalties, "radioButtonSelPlayerPenalties");
        this.radioButtonSelPlayerPenalties.Name = "radioButtonSelPlayerPenalties";
        this.radioButtonSelPlayerPenalties.UseVisualStyleBackColor = true;
        this.radioButtonSelPlayerPenalties.CheckedChanged += new System.EventHandler(this.RadioButtonSelPlayerPenalties_CheckedChanged);
        // 
        // radioButtonAllPenalties
        // 
        resources.ApplyResources(this.radioButtonAllPenalties, "radioButtonAllPenalties");
        this.radioButtonAllPenalties.Checked = true;
        this.radioButtonAllPenalties.Name = "radioButtonAllPenalties";
        this.radioButtonAllPenalties.TabStop = true;
        this.radioButtonAllPenalties.UseVisualStyleBackColor = true;
        this.radioButtonAllPenalties.CheckedChanged += new System.EventHandler(this.RadioButtonAllPenalties_CheckedChanged);
        // 
        // comboBoxPlayerPenalties
        // 
        resources.ApplyResources(this.comboBoxPlayerPenalties, "comboBoxPlayerPenalties");
        this.comboBoxPlayerPenalties.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBoxPlayerPenalties.FormattingEnabled = true;
        this.comboBoxPlayerPenalties.Name = "comboBoxPlayerPenalties";
        // 
        // labelOrder
        // 
        resources.ApplyResources(this.labelOrder, "labelOrder");
        this.labelOrder.Name = "labelOrder";
        // 
        // FormPrintAll
        // 
        this.AcceptButton = this.buttonPrint;
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.buttonClose;
        this.Controls.Add(this.groupBoxOptionsPenalties);
        this.Controls.Add(this.checkBoxPenalties);
        this.Controls.Add(this.buttonClose);
        this.Controls.Add(this.buttonPrint);
        this.Controls.Add(this.checkBoxStandings);
        this.Controls.Add(this.groupBoxOptionsStand);
        this.Controls.Add(this.checkBoxResultSlips);
        this.Controls.Add(this.groupBoxOptionsSlips);
        this.Controls.Add(this.checkBoxPairings);
        this.Controls.Add(this.groupBoxOptionsPairings);
        this.Controls.Add(this.checkBoxAllPlayers);
        this.Controls.Add(this.groupBoxOptionsPlayers);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "frmPrintAll";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.Load += new System.EventHandler(this.FormPrintAll_Load);
        this.groupBoxOptionsPlayers.ResumeLayout(false);
        this.groupBoxOptionsPlayers.PerformLayout();
        this.groupBoxOptionsPairings.ResumeLayout(false);
        this.groupBoxOptionsPairings.PerformLayout();
        this.groupBoxOptionsSlips.ResumeLayout(false);
        this.groupBoxOptionsSlips.PerformLayout();
        this.groupBoxOptionsStand.ResumeLayout(false);
        this.groupBoxOptionsStand.PerformLayout();
        this.groupBoxOptionsPenalties.ResumeLayout(false);
        this.groupBoxOptionsPenalties.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
}
