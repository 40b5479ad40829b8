namespace ZalleDor
{
    partial class frmN3FJPTCP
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpServer = new System.Windows.Forms.GroupBox();
            this.chkServerEnabled = new System.Windows.Forms.CheckBox();
            this.lblServerPort = new System.Windows.Forms.Label();
            this.txtServerPort = new System.Windows.Forms.TextBox();
            this.lblServerStatus = new System.Windows.Forms.Label();
            this.lblAPIVersion = new System.Windows.Forms.Label();
            this.grpClient = new System.Windows.Forms.GroupBox();
            this.lblClientHost = new System.Windows.Forms.Label();
            this.txtClientHost = new System.Windows.Forms.TextBox();
            this.lblClientPort = new System.Windows.Forms.Label();
            this.txtClientPort = new System.Windows.Forms.TextBox();
            this.lblClientStatus = new System.Windows.Forms.Label();
            this.chkEntityLookup = new System.Windows.Forms.CheckBox();
            this.btnDone = new System.Windows.Forms.Button();
            this.tmrStatus = new System.Windows.Forms.Timer(this.components);
            this.grpServer.SuspendLayout();
            this.grpClient.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpServer
            // 
            this.grpServer.Controls.Add(this.chkServerEnabled);
            this.grpServer.Controls.Add(this.lblServerPort);
            this.grpServer.Controls.Add(this.txtServerPort);
            this.grpServer.Controls.Add(this.lblServerStatus);
            this.grpServer.Controls.Add(this.lblAPIVersion);
            this.grpServer.Location = new System.Drawing.Point(12, 12);
            this.grpServer.Name = "grpServer";
            this.grpServer.Size = new System.Drawing.Size(436, 120);
            this.grpServer.TabIndex = 0;
            this.grpServer.TabStop = false;
            this.grpServer.Text = "This program's TCP API server";
            // 
            // chkServerEnabled
            // 
            this.chkServerEnabled.AutoSize = true;
            this.chkServerEnabled.Location = new System.Drawing.Point(12, 22);
            this.chkServerEnabled.Name = "chkServerEnabled";
            this.chkServerEnabled.TabIndex = 0;
            this.chkServerEnabled.Text = "&Enable TCP API server";
            // 
            // lblServerPort
            // 
            this.lblServerPort.AutoSize = true;
            this.lblServerPort.Location = new System.Drawing.Point(240, 24);
            this.lblServerPort.Name = "lblServerPort";
            this.lblServerPort.Text = "Port:";
            // 
            // txtServerPort
            // 
            this.txtServerPort.Location = new System.Drawing.Point(280, 20);
            this.txtServerPort.Name = "txtServerPort";
            this.txtServerPort.Size = new System.Drawing.Size(70, 20);
            this.txtServerPort.TabIndex = 1;
            // 
            // lblServerStatus
            // 
            this.lblServerStatus.Location = new System.Drawing.Point(12, 54);
            this.lblServerStatus.Name = "lblServerStatus";
            this.lblServerStatus.Size = new System.Drawing.Size(410, 30);
            // 
            // lblAPIVersion
            // 
            this.lblAPIVersion.AutoSize = true;
            this.lblAPIVersion.Location = new System.Drawing.Point(12, 92);
            this.lblAPIVersion.Name = "lblAPIVersion";
            // 
            // grpClient
            // 
            this.grpClient.Controls.Add(this.lblClientHost);
            this.grpClient.Controls.Add(this.txtClientHost);
            this.grpClient.Controls.Add(this.lblClientPort);
            this.grpClient.Controls.Add(this.txtClientPort);
            this.grpClient.Controls.Add(this.lblClientStatus);
            this.grpClient.Controls.Add(this.chkEntityLookup);
            this.grpClient.Location = new System.Drawing.Point(12, 142);
            this.grpClient.Name = "grpClient";
            this.grpClient.Size = new System.Drawing.Size(436, 160);
            this.grpClient.TabIndex = 1;
            this.grpClient.TabStop = false;
            this.grpClient.Text = "API client (to another logging program's API server)";
            // 
            // lblClientHost
            // 
            this.lblClientHost.AutoSize = true;
            this.lblClientHost.Location = new System.Drawing.Point(12, 28);
            this.lblClientHost.Name = "lblClientHost";
            this.lblClientHost.Text = "Host (blank = this PC):";
            // 
            // txtClientHost
            // 
            this.txtClientHost.Location = new System.Drawing.Point(140, 24);
            this.txtClientHost.Name = "txtClientHost";
            this.txtClientHost.Size = new System.Drawing.Size(150, 20);
            this.txtClientHost.TabIndex = 0;
            // 
            // lblClientPort
            // 
            this.lblClientPort.AutoSize = true;
            this.lblClientPort.Location = new System.Drawing.Point(300, 28);
            this.lblClientPort.Name = "lblClientPort";
            this.lblClientPort.Text = "Port:";
            // 
            // txtClientPort
            // 
            this.txtClientPort.Location = new System.Drawing.Point(340, 24);
            this.txtClientPort.Name = "txtClientPort";
            this.txtClientPort.Size = new System.Drawing.Size(70, 20);
            this.txtClientPort.TabIndex = 1;
            // 
            // lblClientStatus
            // 
            this.lblClientStatus.Location = new System.Drawing.Point(12, 60);
            this.lblClientStatus.Name = "lblClientStatus";
            this.lblClientStatus.Size = new System.Drawing.Size(410, 30);
            // 
            // chkEntityLookup
            // 
            this.chkEntityLookup.Location = new System.Drawing.Point(12, 100);
            this.chkEntityLookup.Name = "chkEntityLookup";
            this.chkEntityLookup.Size = new System.Drawing.Size(410, 48);
            this.chkEntityLookup.TabIndex = 2;
            this.chkEntityLookup.Text = "&Look up whether the entity of each call is worked or confirmed in the other program's log (the client connects when this is checked)";
            // 
            // btnDone
            // 
            this.btnDone.Location = new System.Drawing.Point(364, 312);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(84, 28);
            this.btnDone.TabIndex = 2;
            this.btnDone.Text = "&Done";
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // tmrStatus
            // 
            this.tmrStatus.Enabled = true;
            this.tmrStatus.Interval = 1000;
            this.tmrStatus.Tick += new System.EventHandler(this.tmrStatus_Tick);
            // 
            // frmN3FJPTCP
            // 
            this.AcceptButton = this.btnDone;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(460, 352);
            this.Controls.Add(this.grpServer);
            this.Controls.Add(this.grpClient);
            this.Controls.Add(this.btnDone);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmN3FJPTCP";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Application Program Interface (API)";
            this.Load += new System.EventHandler(this.frmN3FJPTCP_Load);
            this.grpServer.ResumeLayout(false);
            this.grpServer.PerformLayout();
            this.grpClient.ResumeLayout(false);
            this.grpClient.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grpServer;
        private System.Windows.Forms.CheckBox chkServerEnabled;
        private System.Windows.Forms.Label lblServerPort;
        private System.Windows.Forms.TextBox txtServerPort;
        private System.Windows.Forms.Label lblServerStatus;
        private System.Windows.Forms.Label lblAPIVersion;
        private System.Windows.Forms.GroupBox grpClient;
        private System.Windows.Forms.Label lblClientHost;
        private System.Windows.Forms.TextBox txtClientHost;
        private System.Windows.Forms.Label lblClientPort;
        private System.Windows.Forms.TextBox txtClientPort;
        private System.Windows.Forms.Label lblClientStatus;
        private System.Windows.Forms.CheckBox chkEntityLookup;
        private System.Windows.Forms.Button btnDone;
        private System.Windows.Forms.Timer tmrStatus;
    }
}
