namespace CalleDor.Windows
{
    partial class FormAbout
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAbout));
            this.okButton = new System.Windows.Forms.Button();
            this.labelProductName = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.labelCopyright = new System.Windows.Forms.Label();
            this.pictureBoxOriental = new System.Windows.Forms.PictureBox();
            this.linkLabelOWWebsite = new System.Windows.Forms.LinkLabel();
            this.pictureBoxBushiroad = new System.Windows.Forms.PictureBox();
            this.pictureBoxVanguard = new System.Windows.Forms.PictureBox();
            this.Logos = new System.Windows.Forms.Panel();
            this.tabControlInformations = new System.Windows.Forms.TabControl();
            this.tabPageAbout = new System.Windows.Forms.TabPage();
            this.labelProductNameEngine = new System.Windows.Forms.Label();
            this.labelVersionEngine = new System.Windows.Forms.Label();
            this.labelUpdateDate = new System.Windows.Forms.Label();
            this.labelUpdateInfo = new System.Windows.Forms.Label();
            this.buttonUpdateCheck = new System.Windows.Forms.Button();
            this.tabPageCredits = new System.Windows.Forms.TabPage();
            this.labelCreditsInfo = new System.Windows.Forms.Label();
            this.labelCredits = new System.Windows.Forms.Label();
            this.tabPageEula = new System.Windows.Forms.TabPage();
            this.textBoxEULA = new System.Windows.Forms.TextBox();
            this.labelEULA = new System.Windows.Forms.Label();
            this.tabPageLicenses = new System.Windows.Forms.TabPage();
            this.textBoxLicenses = new System.Windows.Forms.TextBox();
            this.labelLICENSE = new System.Windows.Forms.Label();
            this.tabPageChangelog = new System.Windows.Forms.TabPage();
            this.textBoxChangelog = new System.Windows.Forms.TextBox();
            this.labelLog = new System.Windows.Forms.Label();
            this.panelButtons = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOriental)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBushiroad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVanguard)).BeginInit();
            this.Logos.SuspendLayout();
            this.tabControlInformations.SuspendLayout();
            this.tabPageAbout.SuspendLayout();
            this.tabPageCredits.SuspendLayout();
            this.tabPageEula.SuspendLayout();
            this.tabPageLicenses.SuspendLayout();
            this.tabPageChangelog.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.okButton.Name = "okButton";
            // 
            // labelProductName
            // 
            resources.ApplyResources(this.labelProductName, "labelProductName");
            this.labelProductName.Name = "labelProductName";
            // 
            // labelVersion
            // 
            resources.ApplyResources(this.labelVersion, "labelVersion");
            this.labelVersion.Name = "labelVersion";
            // 
            // labelCopyright
            // 
            resources.ApplyResources(this.labelCopyright, "labelCopyright");
            this.labelCopyright.Name = "labelCopyright";
            // 
            // pictureBoxOriental
            // 
            this.pictureBoxOriental.Image = Resources.ow_title;
            resources.ApplyResources(this.pictureBoxOriental, "pictureBoxOriental");
            this.pictureBoxOriental.Name = "pictureBoxOriental";
            this.pictureBoxOriental.TabStop = false;
            this.pictureBoxOriental.Click += new System.EventHandler(this.PictureBoxOriental_Click);
            // 
            // linkLabelOWWebsite
            // 
            resources.ApplyResources(this.linkLabelOWWebsite, "linkLabelOWWebsite");
            this.linkLabelOWWebsite.Name = "linkLabelOWWebsite";
            this.linkLabelOWWebsite.TabStop = true;
            this.linkLabelOWWebsite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelOWWebsite_LinkClicked);
            // 
            // pictureBoxBushiroad
            // 
            this.pictureBoxBushiroad.Image = Resources.bushi_title;
            resources.ApplyResources(this.pictureBoxBushiroad, "pictureBoxBushiroad");
            this.pictureBoxBushiroad.Name = "pictureBoxBushiroad";
            this.pictureBoxBushiroad.TabStop = false;
            this.pictureBoxBushiroad.Click += new System.EventHandler(this.PictureBoxBushiroad_Click);
            // 
            // pictureBoxVanguard
            // 
            this.pictureBoxVanguard.Image = Resources.vg_logo_g;
            resources.ApplyResources(this.pictureBoxVanguard, "pictureBoxVanguard");
            this.pictureBoxVanguard.Name = "pictureBoxVanguard";
            this.pictureBoxVanguard.TabStop = false;
            // 
            // Logos
            // 
            this.Logos.Controls.Add(this.pictureBoxVanguard);
            this.Logos.Controls.Add(this.pictureBoxBushiroad);
            this.Logos.Controls.Add(this.pictureBoxOriental);
            resources.ApplyResources(this.Logos, "Logos");
            this.Logos.Name = "Logos";
            // 
            // tabControlInformations
            // 
            this.tabControlInformations.Controls.Add(this.tabPageAbout);
            this.tabControlInformations.Controls.Add(this.tabPageCredits);
            this.tabControlInformations.Controls.Add(this.tabPageEula);
            this.tabControlInformations.Controls.Add(this.tabPageLicenses);
            this.tabControlInformations.Controls.Add(this.tabPageChangelog);
            resources.ApplyResources(this.tabControlInformations, "tabControlInformations");
            this.tabControlInformations.Name = "tabControlInformations";
            this.tabControlInformations.SelectedIndex = 0;
            // 
            // tabPageAbout
            // 
            this.tabPageAbout.Controls.Add(this.labelProductNameEngine);
            this.tabPageAbout.Controls.Add(this.labelVersionEngine);
            this.tabPageAbout.Controls.Add(this.labelUpdateDate);
            this.tabPageAbout.Controls.Add(this.labelUpdateInfo);
            this.tabPageAbout.Controls.Add(this.buttonUpdateCheck);
            this.tabPageAbout.Controls.Add(this.labelProductName);
            this.tabPageAbout.Controls.Add(this.labelCopyright);
            this.tabPageAbout.Controls.Add(this.labelVersion);
            this.tabPageAbout.Controls.Add(this.linkLabelOWWebsite);
            resources.ApplyResources(this.tabPageAbout, "tabPageAbout");
            this.tabPageAbout.Name = "tabPageAbout";
            this.tabPageAbout.UseVisualStyleBackColor = true;
            // 
            // labelProductNameEngine
            // 
            resources.ApplyResources(this.labelProductNameEngine, "labelProductNameEngine");
            this.labelProductNameEngine.Name = "labelProductNameEngine";
            // 
            // labelVersionEngine
            // 
            resources.ApplyResources(this.labelVersionEngine, "labelVersionEngine");
            this.labelVersionEngine.Name = "labelVersionEngine";
            // 
            // labelUpdateDate
            // 
            resources.ApplyResources(this.labelUpdateDate, "labelUpdateDate");
            this.labelUpdateDate.Name = "labelUpdateDate";
            // 
            // labelUpdateInfo
            // 
            resources.ApplyResources(this.labelUpdateInfo, "labelUpdateInfo");
            this.labelUpdateInfo.Name = "labelUpdateInfo";
            // 
            // buttonUpdateCheck
            // 
            resources.ApplyResources(this.buttonUpdateCheck, "buttonUpdateCheck");
            this.buttonUpdateCheck.Name = "buttonUpdateCheck";
            this.buttonUpdateCheck.UseVisualStyleBackColor = true;
            this.buttonUpdateCheck.Click += new System.EventHandler(this.ButtonUpdateCheck_Click);
            // 
            // tabPageCredits
            // 
            this.tabPageCredits.Controls.Add(this.labelCreditsInfo);
            this.tabPageCredits.Controls.Add(this.labelCredits);
            resources.ApplyResources(this.tabPageCredits, "tabPageCredits");
            this.tabPageCredits.Name = "tabPageCredits";
            this.tabPageCredits.UseVisualStyleBackColor = true;
            // 
            // labelCreditsInfo
            // 
            resources.ApplyResources(this.labelCreditsInfo, "labelCreditsInfo");
            this.labelCreditsInfo.Name = "labelCreditsInfo";
            // 
            // labelCredits
            // 
            resources.ApplyResources(this.labelCredits, "labelCredits");
            this.labelCredits.Name = "labelCredits";
            // 
            // tabPageEula
            // 
            this.tabPageEula.Controls.Add(this.textBoxEULA);
            this.tabPageEula.Controls.Add(this.labelEULA);
            resources.ApplyResources(this.tabPageEula, "tabPageEula");
            this.tabPageEula.Name = "tabPageEula";
            this.tabPageEula.UseVisualStyleBackColor = true;
            // 
            // textBoxEULA
            // 
            resources.ApplyResources(this.textBoxEULA, "textBoxEULA");
            this.textBoxEULA.Name = "textBoxEULA";
            this.textBoxEULA.ReadOnly = true;
            this.textBoxEULA.ShortcutsEnabled = false;
            // 
            // labelEULA
            // 
            resources.ApplyResources(this.labelEULA, "labelEULA");
            this.labelEULA.Name = "labelEULA";
            // 
            // tabPageLicenses
            // 
            this.tabPageLicenses.Controls.Add(this.textBoxLicenses);
            this.tabPageLicenses.Controls.Add(this.labelLICENSE);
            resources.ApplyResources(this.tabPageLicenses, "tabPageLicenses");
            this.tabPageLicenses.Name = "tabPageLicenses";
            this.tabPageLicenses.UseVisualStyleBackColor = true;
            // 
            // textBoxLicenses
            // 
            resources.ApplyResources(this.textBoxLicenses, "textBoxLicenses");
            this.textBoxLicenses.Name = "textBoxLicenses";
            this.textBoxLicenses.ReadOnly = true;
            this.textBoxLicenses.ShortcutsEnabled = false;
            // 
            // labelLICENSE
            // 
            resources.ApplyResources(this.labelLICENSE, "labelLICENSE");
            this.labelLICENSE.Name = "labelLICENSE";
            // 
            // tabPageChangelog
            // 
            this.tabPageChangelog.Controls.Add(this.textBoxChangelog);
            this.tabPageChangelog.Controls.Add(this.labelLog);
            resources.ApplyResources(this.tabPageChangelog, "tabPageChangelog");
            this.tabPageChangelog.Name = "tabPageChangelog";
            this.tabPageChangelog.UseVisualStyleBackColor = true;
            // 
            // textBoxChangelog
            // 
            resources.ApplyResources(this.textBoxChangelog, "textBoxChangelog");
            this.textBoxChangelog.Name = "textBoxChangelog";
            this.textBoxChangelog.ReadOnly = true;
            this.textBoxChangelog.ShortcutsEnabled = false;
            // 
            // labelLog
            // 
            resources.ApplyResources(this.labelLog, "labelLog");
            this.labelLog.Name = "labelLog";
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.okButton);
            resources.ApplyResources(this.panelButtons, "panelButtons");
            this.panelButtons.Name = "panelButtons";
            // 
            // FormAbout
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlInformations);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.Logos);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAbout";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FormAbout_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOriental)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBushiroad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVanguard)).EndInit();
            this.Logos.ResumeLayout(false);
            this.tabControlInformations.ResumeLayout(false);
            this.tabPageAbout.ResumeLayout(false);
            this.tabPageAbout.PerformLayout();
            this.tabPageCredits.ResumeLayout(false);
            this.tabPageEula.ResumeLayout(false);
            this.tabPageEula.PerformLayout();
            this.tabPageLicenses.ResumeLayout(false);
            this.tabPageLicenses.PerformLayout();
            this.tabPageChangelog.ResumeLayout(false);
            this.tabPageChangelog.PerformLayout();
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Label labelProductName;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.Label labelCopyright;
        private System.Windows.Forms.PictureBox pictureBoxOriental;
        private System.Windows.Forms.LinkLabel linkLabelOWWebsite;
        private System.Windows.Forms.PictureBox pictureBoxBushiroad;
        private System.Windows.Forms.PictureBox pictureBoxVanguard;
        private System.Windows.Forms.Panel Logos;
        private System.Windows.Forms.TabControl tabControlInformations;
        private System.Windows.Forms.TabPage tabPageAbout;
        private System.Windows.Forms.TabPage tabPageCredits;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Label labelCreditsInfo;
        private System.Windows.Forms.Label labelCredits;
        private System.Windows.Forms.Label labelUpdateDate;
        private System.Windows.Forms.Label labelUpdateInfo;
        private System.Windows.Forms.Button buttonUpdateCheck;
        private System.Windows.Forms.TabPage tabPageEula;
        private System.Windows.Forms.TabPage tabPageChangelog;
        private System.Windows.Forms.TextBox textBoxEULA;
        private System.Windows.Forms.Label labelEULA;
        private System.Windows.Forms.Label labelLog;
        private System.Windows.Forms.TextBox textBoxChangelog;
        private System.Windows.Forms.TabPage tabPageLicenses;
        private System.Windows.Forms.TextBox textBoxLicenses;
        private System.Windows.Forms.Label labelLICENSE;
        private System.Windows.Forms.Label labelProductNameEngine;
        private System.Windows.Forms.Label labelVersionEngine;
    }
}
