namespace PrerequisiteCheck
{
	partial class Main
	{
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Label lbGpuAccerationNotSupported;
		private System.Windows.Forms.Label labelDriverVersion;
		private System.Windows.Forms.Label labelInstalledCodecPack;
		private System.Windows.Forms.LinkLabel linkLabel2;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Timer checkTimer;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Label lbPrerequisitesCheck;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.LinkLabel linkLabel3;
		private System.Windows.Forms.PictureBox picAccelerationStatus;
		private System.Windows.Forms.PictureBox picDriverSet;
		private System.Windows.Forms.PictureBox picSetupCodecPack;
		private System.Windows.Forms.Label lbWaitingForCodecPackInstall;
		private System.Windows.Forms.CheckBox cbSkipPrerequisites;
		private System.Windows.Forms.PictureBox picVerifyCodecPack;
		private System.Windows.Forms.LinkLabel linkLabel4;
		private System.Windows.Forms.Label labelInstalledKLite;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
			this.lbGpuAccerationNotSupported = new System.Windows.Forms.Label();
			this.labelDriverVersion = new System.Windows.Forms.Label();
			this.labelInstalledCodecPack = new System.Windows.Forms.Label();
			this.linkLabel2 = new System.Windows.Forms.LinkLabel();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.label1 = new System.Windows.Forms.Label();
			this.btnClose = new System.Windows.Forms.Button();
			this.checkTimer = new System.Windows.Forms.Timer(this.components);
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.lbPrerequisitesCheck = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.linkLabel3 = new System.Windows.Forms.LinkLabel();
			this.lbWaitingForCodecPackInstall = new System.Windows.Forms.Label();
			this.picSetupCodecPack = new System.Windows.Forms.PictureBox();
			this.picDriverSet = new System.Windows.Forms.PictureBox();
			this.picAccelerationStatus = new System.Windows.Forms.PictureBox();
			this.cbSkipPrerequisites = new System.Windows.Forms.CheckBox();
			this.picVerifyCodecPack = new System.Windows.Forms.PictureBox();
			this.linkLabel4 = new System.Windows.Forms.LinkLabel();
			this.labelInstalledKLite = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.picSetupCodecPack)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picDriverSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picAccelerationStatus)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picVerifyCodecPack)).BeginInit();
			this.SuspendLayout();
			// 
			// lbGpuAccerationNotSupported
			// 
			resources.ApplyResources(this.lbGpuAccerationNotSupported, "lbGpuAccerationNotSupported");
			this.lbGpuAccerationNotSupported.Name = "lbGpuAccerationNotSupported";
			// 
			// labelDriverVersion
			// 
			resources.ApplyResources(this.labelDriverVersion, "labelDriverVersion");
			this.labelDriverVersion.Name = "labelDriverVersion";
			// 
			// labelInstalledCodecPack
			// 
			resources.ApplyResources(this.labelInstalledCodecPack, "labelInstalledCodecPack");
			this.labelInstalledCodecPack.Name = "labelInstalledCodecPack";
			// 
			// linkLabel2
			// 
			resources.ApplyResources(this.linkLabel2, "linkLabel2");
			this.linkLabel2.LinkColor = System.Drawing.Color.FromArgb(0, 157, 226);
			this.linkLabel2.Name = "linkLabel2";
			this.linkLabel2.TabStop = true;
			this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
			// 
			// linkLabel1
			// 
			resources.ApplyResources(this.linkLabel1, "linkLabel1");
			this.linkLabel1.LinkColor = System.Drawing.Color.FromArgb(0, 157, 226);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.TabStop = true;
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.BackColor = System.Drawing.Color.FromArgb(238, 240, 242);
			this.label1.Name = "label1";
			// 
			// btnClose
			// 
			resources.ApplyResources(this.btnClose, "btnClose");
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Name = "btnClose";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// checkTimer
			// 
			this.checkTimer.Tick += new System.EventHandler(this.CheckTimerTick);
			// 
			// timer1
			// 
			this.timer1.Interval = 1000;
			this.timer1.Tick += new System.EventHandler(this.tmrCheckDriverInstall_Tick);
			// 
			// lbPrerequisitesCheck
			// 
			resources.ApplyResources(this.lbPrerequisitesCheck, "lbPrerequisitesCheck");
			this.lbPrerequisitesCheck.Name = "lbPrerequisitesCheck";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.BackColor = System.Drawing.Color.FromArgb(238, 240, 242);
			this.label2.Name = "label2";
			// 
			// linkLabel3
			// 
			resources.ApplyResources(this.linkLabel3, "linkLabel3");
			this.linkLabel3.LinkColor = System.Drawing.Color.FromArgb(0, 157, 226);
			this.linkLabel3.Name = "linkLabel3";
			this.linkLabel3.TabStop = true;
			this.linkLabel3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel3_LinkClicked);
			// 
			// lbWaitingForCodecPackInstall
			// 
			resources.ApplyResources(this.lbWaitingForCodecPackInstall, "lbWaitingForCodecPackInstall");
			this.lbWaitingForCodecPackInstall.Name = "lbWaitingForCodecPackInstall";
			// 
			// picSetupCodecPack
			// 
			this.picSetupCodecPack.BackColor = System.Drawing.Color.Transparent;
			this.picSetupCodecPack.Image = global::PrerequisiteCheck.Properties.Resources.Ok;
			resources.ApplyResources(this.picSetupCodecPack, "picSetupCodecPack");
			this.picSetupCodecPack.Name = "picSetupCodecPack";
			this.picSetupCodecPack.TabStop = false;
			// 
			// picDriverSet
			// 
			this.picDriverSet.BackColor = System.Drawing.Color.Transparent;
			this.picDriverSet.Image = global::PrerequisiteCheck.Properties.Resources.Warning;
			resources.ApplyResources(this.picDriverSet, "picDriverSet");
			this.picDriverSet.Name = "picDriverSet";
			this.picDriverSet.TabStop = false;
			// 
			// picAccelerationStatus
			// 
			this.picAccelerationStatus.BackColor = System.Drawing.Color.Transparent;
			this.picAccelerationStatus.Image = global::PrerequisiteCheck.Properties.Resources.Ok;
			resources.ApplyResources(this.picAccelerationStatus, "picAccelerationStatus");
			this.picAccelerationStatus.Name = "picAccelerationStatus";
			this.picAccelerationStatus.TabStop = false;
			// 
			// cbSkipPrerequisites
			// 
			resources.ApplyResources(this.cbSkipPrerequisites, "cbSkipPrerequisites");
			this.cbSkipPrerequisites.Name = "cbSkipPrerequisites";
			this.cbSkipPrerequisites.UseVisualStyleBackColor = true;
			this.cbSkipPrerequisites.CheckedChanged += new System.EventHandler(this.SkipPrerequisitesCheckCheckedChanged);
			// 
			// picVerifyCodecPack
			// 
			this.picVerifyCodecPack.BackColor = System.Drawing.Color.Transparent;
			this.picVerifyCodecPack.Image = global::PrerequisiteCheck.Properties.Resources.Ok;
			resources.ApplyResources(this.picVerifyCodecPack, "picVerifyCodecPack");
			this.picVerifyCodecPack.Name = "picVerifyCodecPack";
			this.picVerifyCodecPack.TabStop = false;
			// 
			// linkLabel4
			// 
			resources.ApplyResources(this.linkLabel4, "linkLabel4");
			this.linkLabel4.LinkColor = System.Drawing.Color.FromArgb(0, 157, 226);
			this.linkLabel4.Name = "linkLabel4";
			this.linkLabel4.TabStop = true;
			this.linkLabel4.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel4_LinkClicked);
			// 
			// labelInstalledKLite
			// 
			resources.ApplyResources(this.labelInstalledKLite, "labelInstalledKLite");
			this.labelInstalledKLite.Name = "labelInstalledKLite";
			// 
			// Main
			// 
			this.AcceptButton = this.btnClose;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.btnClose;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.cbSkipPrerequisites);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.linkLabel4);
			this.Controls.Add(this.linkLabel3);
			this.Controls.Add(this.linkLabel1);
			this.Controls.Add(this.linkLabel2);
			this.Controls.Add(this.picVerifyCodecPack);
			this.Controls.Add(this.picSetupCodecPack);
			this.Controls.Add(this.picDriverSet);
			this.Controls.Add(this.picAccelerationStatus);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.lbPrerequisitesCheck);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.labelInstalledCodecPack);
			this.Controls.Add(this.labelDriverVersion);
			this.Controls.Add(this.lbGpuAccerationNotSupported);
			this.Controls.Add(this.labelInstalledKLite);
			this.Controls.Add(this.lbWaitingForCodecPackInstall);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Main";
			this.Load += new System.EventHandler(this.FormLoad);
			((System.ComponentModel.ISupportInitialize)(this.picSetupCodecPack)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picDriverSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picAccelerationStatus)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picVerifyCodecPack)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
