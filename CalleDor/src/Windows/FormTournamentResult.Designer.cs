namespace CalleDor.Windows
{
    partial class FormTournamentResult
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTournamentResult));
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.splitContainerTop = new System.Windows.Forms.SplitContainer();
            this.panelTimer = new System.Windows.Forms.Panel();
            this.groupBoxTimer = new System.Windows.Forms.GroupBox();
            this.labelRoundTimer = new System.Windows.Forms.Label();
            this.bannerTitle = new CalleDor.Windows.Controls.Banner();
            this.panelContainer = new System.Windows.Forms.Panel();
            this.pictureBoxPrev = new System.Windows.Forms.PictureBox();
            this.pictureBoxNext = new System.Windows.Forms.PictureBox();
            this.pictureBoxChangeMode = new System.Windows.Forms.PictureBox();
            this.pictureBoxClose = new System.Windows.Forms.PictureBox();
            this.footer = new CalleDor.Windows.Controls.Footer();
            this.labelComputerDate = new System.Windows.Forms.Label();
            this.labelComputerTime = new System.Windows.Forms.Label();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerTop)).BeginInit();
            this.splitContainerTop.Panel1.SuspendLayout();
            this.splitContainerTop.Panel2.SuspendLayout();
            this.splitContainerTop.SuspendLayout();
            this.panelTimer.SuspendLayout();
            this.groupBoxTimer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPrev)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxChangeMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxClose)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerMain
            // 
            resources.ApplyResources(this.splitContainerMain, "splitContainerMain");
            this.splitContainerMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainerMain.Name = "splitContainerMain";
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.splitContainerTop);
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.pictureBoxPrev);
            this.splitContainerMain.Panel2.Controls.Add(this.pictureBoxNext);
            this.splitContainerMain.Panel2.Controls.Add(this.pictureBoxChangeMode);
            this.splitContainerMain.Panel2.Controls.Add(this.pictureBoxClose);
            this.splitContainerMain.Panel2.Controls.Add(this.footer);
            this.splitContainerMain.Panel2.Controls.Add(this.labelComputerDate);
            this.splitContainerMain.Panel2.Controls.Add(this.labelComputerTime);
            this.splitContainerMain.TabStop = false;
            // 
            // splitContainerTop
            // 
            resources.ApplyResources(this.splitContainerTop, "splitContainerTop");
            this.splitContainerTop.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerTop.Name = "splitContainerTop";
            // 
            // splitContainerTop.Panel1
            // 
            this.splitContainerTop.Panel1.Controls.Add(this.panelTimer);
            this.splitContainerTop.Panel1.Controls.Add(this.bannerTitle);
            // 
            // splitContainerTop.Panel2
            // 
            this.splitContainerTop.Panel2.Controls.Add(this.panelContainer);
            this.splitContainerTop.TabStop = false;
            // 
            // panelTimer
            // 
            this.panelTimer.Controls.Add(this.groupBoxTimer);
            resources.ApplyResources(this.panelTimer, "panelTimer");
            this.panelTimer.Name = "panelTimer";
            // 
            // groupBoxTimer
            // 
            resources.ApplyResources(this.groupBoxTimer, "groupBoxTimer");
            this.groupBoxTimer.Controls.Add(this.labelRoundTimer);
            this.groupBoxTimer.Name = "groupBoxTimer";
            this.groupBoxTimer.TabStop = false;
            // 
            // labelRoundTimer
            // 
            resources.ApplyResources(this.labelRoundTimer, "labelRoundTimer");
            this.labelRoundTimer.Name = "labelRoundTimer";
            // 
            // bannerTitle
            // 
            this.bannerTitle.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.bannerTitle, "bannerTitle");
            this.bannerTitle.Name = "bannerTitle";
            // 
            // panelContainer
            // 
            resources.ApplyResources(this.panelContainer, "panelContainer");
            this.panelContainer.Name = "panelContainer";
            // 
            // pictureBoxPrev
            // 
            resources.ApplyResources(this.pictureBoxPrev, "pictureBoxPrev");
            this.pictureBoxPrev.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxPrev.Image = Resources.Previous_grey_48x;
            this.pictureBoxPrev.Name = "pictureBoxPrev";
            this.pictureBoxPrev.TabStop = false;
            this.toolTip.SetToolTip(this.pictureBoxPrev, resources.GetString("pictureBoxPrev.ToolTip"));
            this.pictureBoxPrev.Click += new System.EventHandler(this.PictureBoxPrev_Click);
            // 
            // pictureBoxNext
            // 
            resources.ApplyResources(this.pictureBoxNext, "pictureBoxNext");
            this.pictureBoxNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxNext.Image = Resources.Next_grey_48x;
            this.pictureBoxNext.Name = "pictureBoxNext";
            this.pictureBoxNext.TabStop = false;
            this.toolTip.SetToolTip(this.pictureBoxNext, resources.GetString("pictureBoxNext.ToolTip"));
            this.pictureBoxNext.Click += new System.EventHandler(this.PictureBoxNext_Click);
            // 
            // pictureBoxChangeMode
            // 
            resources.ApplyResources(this.pictureBoxChangeMode, "pictureBoxChangeMode");
            this.pictureBoxChangeMode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxChangeMode.Image = Resources.Run_grey_70x;
            this.pictureBoxChangeMode.Name = "pictureBoxChangeMode";
            this.pictureBoxChangeMode.TabStop = false;
            this.toolTip.SetToolTip(this.pictureBoxChangeMode, resources.GetString("pictureBoxChangeMode.ToolTip"));
            this.pictureBoxChangeMode.Click += new System.EventHandler(this.PictureBoxChangeMode_Click);
            // 
            // pictureBoxClose
            // 
            resources.ApplyResources(this.pictureBoxClose, "pictureBoxClose");
            this.pictureBoxClose.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxClose.Image = Resources.Export_70x;
            this.pictureBoxClose.Name = "pictureBoxClose";
            this.pictureBoxClose.TabStop = false;
            this.toolTip.SetToolTip(this.pictureBoxClose, resources.GetString("pictureBoxClose.ToolTip"));
            this.pictureBoxClose.Click += new System.EventHandler(this.PictureBoxClose_Click);
            // 
            // footer
            // 
            this.footer.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.footer, "footer");
            this.footer.Name = "footer";
            // 
            // labelComputerDate
            // 
            resources.ApplyResources(this.labelComputerDate, "labelComputerDate");
            this.labelComputerDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelComputerDate.Name = "labelComputerDate";
            // 
            // labelComputerTime
            // 
            resources.ApplyResources(this.labelComputerTime, "labelComputerTime");
            this.labelComputerTime.Name = "labelComputerTime";
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Tick += new System.EventHandler(this.Timer_Tick);
            // 
            // FormTournamentResult
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.splitContainerMain);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTournamentResult";
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormTournamentResult_FormClosing);
            this.Load += new System.EventHandler(this.FormTournamentResult_Load);
            this.VisibleChanged += new System.EventHandler(this.FormTournamentResult_VisibleChanged);
            this.Resize += new System.EventHandler(this.FormTournamentResult_Resize);
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            this.splitContainerTop.Panel1.ResumeLayout(false);
            this.splitContainerTop.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerTop)).EndInit();
            this.splitContainerTop.ResumeLayout(false);
            this.panelTimer.ResumeLayout(false);
            this.groupBoxTimer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPrev)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxChangeMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxClose)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.SplitContainer splitContainerTop;
        private System.Windows.Forms.Label labelComputerDate;
        private System.Windows.Forms.Label labelComputerTime;
        private System.Windows.Forms.Timer timer;
        private CalleDor.Windows.Controls.Banner bannerTitle;
        private System.Windows.Forms.Panel panelTimer;
        private System.Windows.Forms.GroupBox groupBoxTimer;
        private System.Windows.Forms.Label labelRoundTimer;
        private CalleDor.Windows.Controls.Footer footer;
        private System.Windows.Forms.PictureBox pictureBoxClose;
        private System.Windows.Forms.PictureBox pictureBoxPrev;
        private System.Windows.Forms.PictureBox pictureBoxNext;
        private System.Windows.Forms.PictureBox pictureBoxChangeMode;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Panel panelContainer;
    }
}
