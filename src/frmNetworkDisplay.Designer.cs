namespace ZalleDor
{
    partial class frmNetworkDisplay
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
            this.lvStations = new System.Windows.Forms.ListView();
            this.colStation = new System.Windows.Forms.ColumnHeader();
            this.colIP = new System.Windows.Forms.ColumnHeader();
            this.colBand = new System.Windows.Forms.ColumnHeader();
            this.colMode = new System.Windows.Forms.ColumnHeader();
            this.colTime = new System.Windows.Forms.ColumnHeader();
            this.lblTo = new System.Windows.Forms.Label();
            this.cboTo = new System.Windows.Forms.ComboBox();
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.txtChat = new System.Windows.Forms.TextBox();
            this.grpSettings = new System.Windows.Forms.GroupBox();
            this.chkEnable = new System.Windows.Forms.CheckBox();
            this.lblServerName = new System.Windows.Forms.Label();
            this.txtServerName = new System.Windows.Forms.TextBox();
            this.lblStationName = new System.Windows.Forms.Label();
            this.txtStationName = new System.Windows.Forms.TextBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.pnlMethod = new System.Windows.Forms.Panel();
            this.rbFileShare = new System.Windows.Forms.RadioButton();
            this.rbTCP = new System.Windows.Forms.RadioButton();
            this.pnlRole = new System.Windows.Forms.Panel();
            this.rbServer = new System.Windows.Forms.RadioButton();
            this.rbClient = new System.Windows.Forms.RadioButton();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnDone = new System.Windows.Forms.Button();
            this.tmrRefresh = new System.Windows.Forms.Timer(this.components);
            this.grpSettings.SuspendLayout();
            this.pnlMethod.SuspendLayout();
            this.pnlRole.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvStations
            // 
            this.lvStations.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colStation, this.colIP, this.colBand, this.colMode, this.colTime });
            this.lvStations.FullRowSelect = true;
            this.lvStations.GridLines = true;
            this.lvStations.Location = new System.Drawing.Point(12, 12);
            this.lvStations.Name = "lvStations";
            this.lvStations.Size = new System.Drawing.Size(390, 200);
            this.lvStations.TabIndex = 0;
            this.lvStations.View = System.Windows.Forms.View.Details;
            this.colStation.Text = "Station";
            this.colStation.Width = 110;
            this.colIP.Text = "IP";
            this.colIP.Width = 100;
            this.colBand.Text = "Band";
            this.colBand.Width = 50;
            this.colMode.Text = "Mode";
            this.colMode.Width = 50;
            this.colTime.Text = "Time";
            this.colTime.Width = 70;
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(12, 224);
            this.lblTo.Name = "lblTo";
            this.lblTo.Text = "To:";
            // 
            // cboTo
            // 
            this.cboTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTo.Location = new System.Drawing.Point(40, 220);
            this.cboTo.Name = "cboTo";
            this.cboTo.Size = new System.Drawing.Size(110, 21);
            this.cboTo.TabIndex = 1;
            // 
            // txtMessage
            // 
            this.txtMessage.Location = new System.Drawing.Point(156, 220);
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.Size = new System.Drawing.Size(186, 20);
            this.txtMessage.TabIndex = 2;
            this.txtMessage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMessage_KeyPress);
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(348, 218);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(54, 23);
            this.btnSend.TabIndex = 3;
            this.btnSend.Text = "&Send";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // txtChat
            // 
            this.txtChat.Location = new System.Drawing.Point(12, 248);
            this.txtChat.Multiline = true;
            this.txtChat.Name = "txtChat";
            this.txtChat.ReadOnly = true;
            this.txtChat.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtChat.Size = new System.Drawing.Size(390, 170);
            this.txtChat.TabIndex = 4;
            // 
            // grpSettings
            // 
            this.grpSettings.Controls.Add(this.chkEnable);
            this.grpSettings.Controls.Add(this.lblServerName);
            this.grpSettings.Controls.Add(this.txtServerName);
            this.grpSettings.Controls.Add(this.lblStationName);
            this.grpSettings.Controls.Add(this.txtStationName);
            this.grpSettings.Controls.Add(this.lblPort);
            this.grpSettings.Controls.Add(this.txtPort);
            this.grpSettings.Controls.Add(this.pnlMethod);
            this.grpSettings.Controls.Add(this.pnlRole);
            this.grpSettings.Location = new System.Drawing.Point(414, 12);
            this.grpSettings.Name = "grpSettings";
            this.grpSettings.Size = new System.Drawing.Size(210, 406);
            this.grpSettings.TabIndex = 5;
            this.grpSettings.TabStop = false;
            this.grpSettings.Text = "Settings";
            // 
            // chkEnable
            // 
            this.chkEnable.Location = new System.Drawing.Point(10, 20);
            this.chkEnable.Name = "chkEnable";
            this.chkEnable.Size = new System.Drawing.Size(190, 34);
            this.chkEnable.TabIndex = 0;
            this.chkEnable.Text = "&Enable network status functions (band, mode and chat)";
            // 
            // lblServerName
            // 
            this.lblServerName.AutoSize = true;
            this.lblServerName.Location = new System.Drawing.Point(10, 62);
            this.lblServerName.Name = "lblServerName";
            this.lblServerName.Text = "Server PC name:";
            // 
            // txtServerName
            // 
            this.txtServerName.Location = new System.Drawing.Point(10, 78);
            this.txtServerName.Name = "txtServerName";
            this.txtServerName.Size = new System.Drawing.Size(190, 20);
            this.txtServerName.TabIndex = 1;
            // 
            // lblStationName
            // 
            this.lblStationName.AutoSize = true;
            this.lblStationName.Location = new System.Drawing.Point(10, 108);
            this.lblStationName.Name = "lblStationName";
            this.lblStationName.Text = "This station's name:";
            // 
            // txtStationName
            // 
            this.txtStationName.Location = new System.Drawing.Point(10, 124);
            this.txtStationName.Name = "txtStationName";
            this.txtStationName.Size = new System.Drawing.Size(190, 20);
            this.txtStationName.TabIndex = 2;
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(10, 154);
            this.lblPort.Name = "lblPort";
            this.lblPort.Text = "TCP port:";
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(10, 170);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(70, 20);
            this.txtPort.TabIndex = 3;
            // 
            // pnlMethod
            // 
            this.pnlMethod.Controls.Add(this.rbFileShare);
            this.pnlMethod.Controls.Add(this.rbTCP);
            this.pnlMethod.Location = new System.Drawing.Point(10, 200);
            this.pnlMethod.Name = "pnlMethod";
            this.pnlMethod.Size = new System.Drawing.Size(190, 60);
            this.pnlMethod.TabIndex = 4;
            // 
            // rbFileShare
            // 
            this.rbFileShare.Location = new System.Drawing.Point(0, 4);
            this.rbFileShare.Name = "rbFileShare";
            this.rbFileShare.Size = new System.Drawing.Size(190, 24);
            this.rbFileShare.TabIndex = 0;
            this.rbFileShare.Text = "Log through a &File Share";
            // 
            // rbTCP
            // 
            this.rbTCP.Location = new System.Drawing.Point(0, 30);
            this.rbTCP.Name = "rbTCP";
            this.rbTCP.Size = new System.Drawing.Size(190, 24);
            this.rbTCP.TabIndex = 1;
            this.rbTCP.Text = "Log through &TCP";
            // 
            // pnlRole
            // 
            this.pnlRole.Controls.Add(this.rbServer);
            this.pnlRole.Controls.Add(this.rbClient);
            this.pnlRole.Location = new System.Drawing.Point(10, 270);
            this.pnlRole.Name = "pnlRole";
            this.pnlRole.Size = new System.Drawing.Size(190, 60);
            this.pnlRole.TabIndex = 5;
            // 
            // rbServer
            // 
            this.rbServer.Location = new System.Drawing.Point(0, 4);
            this.rbServer.Name = "rbServer";
            this.rbServer.Size = new System.Drawing.Size(190, 24);
            this.rbServer.TabIndex = 0;
            this.rbServer.Text = "This PC is the server (&Logger)";
            // 
            // rbClient
            // 
            this.rbClient.Location = new System.Drawing.Point(0, 30);
            this.rbClient.Name = "rbClient";
            this.rbClient.Size = new System.Drawing.Size(190, 24);
            this.rbClient.TabIndex = 1;
            this.rbClient.Text = "This PC is a client (Log &Viewer)";
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(12, 428);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(500, 36);
            // 
            // btnDone
            // 
            this.btnDone.Location = new System.Drawing.Point(540, 432);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(84, 28);
            this.btnDone.TabIndex = 6;
            this.btnDone.Text = "&Done";
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // tmrRefresh
            // 
            this.tmrRefresh.Enabled = true;
            this.tmrRefresh.Interval = 2000;
            this.tmrRefresh.Tick += new System.EventHandler(this.tmrRefresh_Tick);
            // 
            // frmNetworkDisplay
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 472);
            this.Controls.Add(this.lvStations);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.cboTo);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.txtChat);
            this.Controls.Add(this.grpSettings);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnDone);
            this.Name = "frmNetworkDisplay";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Network Band Status, Chat and Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmNetworkDisplay_FormClosing);
            this.Load += new System.EventHandler(this.frmNetworkDisplay_Load);
            this.grpSettings.ResumeLayout(false);
            this.grpSettings.PerformLayout();
            this.pnlMethod.ResumeLayout(false);
            this.pnlRole.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ListView lvStations;
        private System.Windows.Forms.ColumnHeader colStation;
        private System.Windows.Forms.ColumnHeader colIP;
        private System.Windows.Forms.ColumnHeader colBand;
        private System.Windows.Forms.ColumnHeader colMode;
        private System.Windows.Forms.ColumnHeader colTime;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.ComboBox cboTo;
        private System.Windows.Forms.TextBox txtMessage;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.TextBox txtChat;
        private System.Windows.Forms.GroupBox grpSettings;
        private System.Windows.Forms.CheckBox chkEnable;
        private System.Windows.Forms.Label lblServerName;
        private System.Windows.Forms.TextBox txtServerName;
        private System.Windows.Forms.Label lblStationName;
        private System.Windows.Forms.TextBox txtStationName;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.Panel pnlMethod;
        private System.Windows.Forms.RadioButton rbFileShare;
        private System.Windows.Forms.RadioButton rbTCP;
        private System.Windows.Forms.Panel pnlRole;
        private System.Windows.Forms.RadioButton rbServer;
        private System.Windows.Forms.RadioButton rbClient;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btnDone;
        private System.Windows.Forms.Timer tmrRefresh;
    }
}
