namespace ZalleDor
{
    partial class frmWebContestUploaderOther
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
            this.lblContestName = new System.Windows.Forms.Label();
            this.txtContestName = new System.Windows.Forms.TextBox();
            this.lblCall = new System.Windows.Forms.Label();
            this.txtCall = new System.Windows.Forms.TextBox();
            this.lblOps = new System.Windows.Forms.Label();
            this.txtOps = new System.Windows.Forms.TextBox();
            this.lblClub = new System.Windows.Forms.Label();
            this.txtClub = new System.Windows.Forms.TextBox();
            this.lblSection = new System.Windows.Forms.Label();
            this.txtSection = new System.Windows.Forms.TextBox();
            this.lblPower = new System.Windows.Forms.Label();
            this.cboPower = new System.Windows.Forms.ComboBox();
            this.lblAssisted = new System.Windows.Forms.Label();
            this.cboAssisted = new System.Windows.Forms.ComboBox();
            this.lblTransmitter = new System.Windows.Forms.Label();
            this.cboTransmitter = new System.Windows.Forms.ComboBox();
            this.lblOpsCat = new System.Windows.Forms.Label();
            this.cboOpsCat = new System.Windows.Forms.ComboBox();
            this.lblBands = new System.Windows.Forms.Label();
            this.cboBands = new System.Windows.Forms.ComboBox();
            this.lblMode = new System.Windows.Forms.Label();
            this.cboMode = new System.Windows.Forms.ComboBox();
            this.lblStationCat = new System.Windows.Forms.Label();
            this.cboStationCat = new System.Windows.Forms.ComboBox();
            this.lblOverlay = new System.Windows.Forms.Label();
            this.cboOverlay = new System.Windows.Forms.ComboBox();
            this.grpCQ = new System.Windows.Forms.GroupBox();
            this.chkCQUploadEnabled = new System.Windows.Forms.CheckBox();
            this.btnCQTest = new System.Windows.Forms.Button();
            this.lblCQURL = new System.Windows.Forms.Label();
            this.txtCQURL = new System.Windows.Forms.TextBox();
            this.lblCQUserName = new System.Windows.Forms.Label();
            this.txtCQUserName = new System.Windows.Forms.TextBox();
            this.lblCQPassword = new System.Windows.Forms.Label();
            this.txtCQPassword = new System.Windows.Forms.TextBox();
            this.grpCOL = new System.Windows.Forms.GroupBox();
            this.chkCOLUploadEnabled = new System.Windows.Forms.CheckBox();
            this.btnCOLTest = new System.Windows.Forms.Button();
            this.lblCOLURL = new System.Windows.Forms.Label();
            this.txtCOLURL = new System.Windows.Forms.TextBox();
            this.lblCOLUserName = new System.Windows.Forms.Label();
            this.txtCOLUserName = new System.Windows.Forms.TextBox();
            this.lblCOLPassword = new System.Windows.Forms.Label();
            this.txtCOLPassword = new System.Windows.Forms.TextBox();
            this.grpOTH = new System.Windows.Forms.GroupBox();
            this.chkOTHUploadEnabled = new System.Windows.Forms.CheckBox();
            this.btnOTHTest = new System.Windows.Forms.Button();
            this.lblOTHURL = new System.Windows.Forms.Label();
            this.txtOTHURL = new System.Windows.Forms.TextBox();
            this.lblOTHUserName = new System.Windows.Forms.Label();
            this.txtOTHUserName = new System.Windows.Forms.TextBox();
            this.lblOTHPassword = new System.Windows.Forms.Label();
            this.txtOTHPassword = new System.Windows.Forms.TextBox();
            this.txtReply = new System.Windows.Forms.TextBox();
            this.btnDone = new System.Windows.Forms.Button();
            this.grpCQ.SuspendLayout();
            this.grpCOL.SuspendLayout();
            this.grpOTH.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblContestName
            // 
            this.lblContestName.AutoSize = true;
            this.lblContestName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContestName.Location = new System.Drawing.Point(12, 18);
            this.lblContestName.Name = "lblContestName";
            this.lblContestName.Size = new System.Drawing.Size(130, 16);
            this.lblContestName.Text = "Contest:";
            // 
            // txtContestName
            // 
            this.txtContestName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtContestName.Location = new System.Drawing.Point(150, 15);
            this.txtContestName.Name = "txtContestName";
            this.txtContestName.Size = new System.Drawing.Size(200, 22);
            this.txtContestName.TabIndex = 0;
            // 
            // lblCall
            // 
            this.lblCall.AutoSize = true;
            this.lblCall.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCall.Location = new System.Drawing.Point(12, 48);
            this.lblCall.Name = "lblCall";
            this.lblCall.Size = new System.Drawing.Size(130, 16);
            this.lblCall.Text = "Call:";
            // 
            // txtCall
            // 
            this.txtCall.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCall.Location = new System.Drawing.Point(150, 45);
            this.txtCall.Name = "txtCall";
            this.txtCall.Size = new System.Drawing.Size(200, 22);
            this.txtCall.TabIndex = 1;
            // 
            // lblOps
            // 
            this.lblOps.AutoSize = true;
            this.lblOps.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOps.Location = new System.Drawing.Point(12, 78);
            this.lblOps.Name = "lblOps";
            this.lblOps.Size = new System.Drawing.Size(130, 16);
            this.lblOps.Text = "Operators:";
            // 
            // txtOps
            // 
            this.txtOps.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOps.Location = new System.Drawing.Point(150, 75);
            this.txtOps.Name = "txtOps";
            this.txtOps.Size = new System.Drawing.Size(200, 22);
            this.txtOps.TabIndex = 2;
            // 
            // lblClub
            // 
            this.lblClub.AutoSize = true;
            this.lblClub.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClub.Location = new System.Drawing.Point(12, 108);
            this.lblClub.Name = "lblClub";
            this.lblClub.Size = new System.Drawing.Size(130, 16);
            this.lblClub.Text = "Club:";
            // 
            // txtClub
            // 
            this.txtClub.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClub.Location = new System.Drawing.Point(150, 105);
            this.txtClub.Name = "txtClub";
            this.txtClub.Size = new System.Drawing.Size(200, 22);
            this.txtClub.TabIndex = 3;
            // 
            // lblSection
            // 
            this.lblSection.AutoSize = true;
            this.lblSection.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSection.Location = new System.Drawing.Point(12, 138);
            this.lblSection.Name = "lblSection";
            this.lblSection.Size = new System.Drawing.Size(130, 16);
            this.lblSection.Text = "Section:";
            // 
            // txtSection
            // 
            this.txtSection.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSection.Location = new System.Drawing.Point(150, 135);
            this.txtSection.Name = "txtSection";
            this.txtSection.Size = new System.Drawing.Size(200, 22);
            this.txtSection.TabIndex = 4;
            // 
            // lblPower
            // 
            this.lblPower.AutoSize = true;
            this.lblPower.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPower.Location = new System.Drawing.Point(12, 168);
            this.lblPower.Name = "lblPower";
            this.lblPower.Size = new System.Drawing.Size(130, 16);
            this.lblPower.Text = "Power:";
            // 
            // cboPower
            // 
            this.cboPower.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPower.Location = new System.Drawing.Point(150, 165);
            this.cboPower.Name = "cboPower";
            this.cboPower.Size = new System.Drawing.Size(200, 22);
            this.cboPower.TabIndex = 5;
            this.cboPower.Items.AddRange(new object[] {"HIGH", "LOW", "QRP"});
            // 
            // lblAssisted
            // 
            this.lblAssisted.AutoSize = true;
            this.lblAssisted.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAssisted.Location = new System.Drawing.Point(12, 198);
            this.lblAssisted.Name = "lblAssisted";
            this.lblAssisted.Size = new System.Drawing.Size(130, 16);
            this.lblAssisted.Text = "Assisted:";
            // 
            // cboAssisted
            // 
            this.cboAssisted.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboAssisted.Location = new System.Drawing.Point(150, 195);
            this.cboAssisted.Name = "cboAssisted";
            this.cboAssisted.Size = new System.Drawing.Size(200, 22);
            this.cboAssisted.TabIndex = 6;
            this.cboAssisted.Items.AddRange(new object[] {"ASSISTED", "NON-ASSISTED"});
            // 
            // lblTransmitter
            // 
            this.lblTransmitter.AutoSize = true;
            this.lblTransmitter.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTransmitter.Location = new System.Drawing.Point(12, 228);
            this.lblTransmitter.Name = "lblTransmitter";
            this.lblTransmitter.Size = new System.Drawing.Size(130, 16);
            this.lblTransmitter.Text = "Transmitter:";
            // 
            // cboTransmitter
            // 
            this.cboTransmitter.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTransmitter.Location = new System.Drawing.Point(150, 225);
            this.cboTransmitter.Name = "cboTransmitter";
            this.cboTransmitter.Size = new System.Drawing.Size(200, 22);
            this.cboTransmitter.TabIndex = 7;
            this.cboTransmitter.Items.AddRange(new object[] {"ONE", "TWO", "LIMITED", "UNLIMITED", "SWL"});
            // 
            // lblOpsCat
            // 
            this.lblOpsCat.AutoSize = true;
            this.lblOpsCat.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOpsCat.Location = new System.Drawing.Point(12, 258);
            this.lblOpsCat.Name = "lblOpsCat";
            this.lblOpsCat.Size = new System.Drawing.Size(130, 16);
            this.lblOpsCat.Text = "Operator:";
            // 
            // cboOpsCat
            // 
            this.cboOpsCat.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboOpsCat.Location = new System.Drawing.Point(150, 255);
            this.cboOpsCat.Name = "cboOpsCat";
            this.cboOpsCat.Size = new System.Drawing.Size(200, 22);
            this.cboOpsCat.TabIndex = 8;
            this.cboOpsCat.Items.AddRange(new object[] {"SINGLE-OP", "MULTI-OP", "CHECKLOG"});
            // 
            // lblBands
            // 
            this.lblBands.AutoSize = true;
            this.lblBands.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBands.Location = new System.Drawing.Point(12, 288);
            this.lblBands.Name = "lblBands";
            this.lblBands.Size = new System.Drawing.Size(130, 16);
            this.lblBands.Text = "Bands:";
            // 
            // cboBands
            // 
            this.cboBands.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboBands.Location = new System.Drawing.Point(150, 285);
            this.cboBands.Name = "cboBands";
            this.cboBands.Size = new System.Drawing.Size(200, 22);
            this.cboBands.TabIndex = 9;
            this.cboBands.Items.AddRange(new object[] {"ALL", "160M", "80M", "40M", "20M", "15M", "10M", "6M", "2M"});
            // 
            // lblMode
            // 
            this.lblMode.AutoSize = true;
            this.lblMode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMode.Location = new System.Drawing.Point(12, 318);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(130, 16);
            this.lblMode.Text = "Mode:";
            // 
            // cboMode
            // 
            this.cboMode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMode.Location = new System.Drawing.Point(150, 315);
            this.cboMode.Name = "cboMode";
            this.cboMode.Size = new System.Drawing.Size(200, 22);
            this.cboMode.TabIndex = 10;
            this.cboMode.Items.AddRange(new object[] {"MIXED", "CW", "SSB", "RTTY", "DIGI", "FM"});
            // 
            // lblStationCat
            // 
            this.lblStationCat.AutoSize = true;
            this.lblStationCat.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStationCat.Location = new System.Drawing.Point(12, 348);
            this.lblStationCat.Name = "lblStationCat";
            this.lblStationCat.Size = new System.Drawing.Size(130, 16);
            this.lblStationCat.Text = "Station:";
            // 
            // cboStationCat
            // 
            this.cboStationCat.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboStationCat.Location = new System.Drawing.Point(150, 345);
            this.cboStationCat.Name = "cboStationCat";
            this.cboStationCat.Size = new System.Drawing.Size(200, 22);
            this.cboStationCat.TabIndex = 11;
            this.cboStationCat.Items.AddRange(new object[] {"FIXED", "MOBILE", "PORTABLE", "ROVER", "EXPEDITION", "HQ", "SCHOOL"});
            // 
            // lblOverlay
            // 
            this.lblOverlay.AutoSize = true;
            this.lblOverlay.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOverlay.Location = new System.Drawing.Point(12, 378);
            this.lblOverlay.Name = "lblOverlay";
            this.lblOverlay.Size = new System.Drawing.Size(130, 16);
            this.lblOverlay.Text = "Overlay:";
            // 
            // cboOverlay
            // 
            this.cboOverlay.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboOverlay.Location = new System.Drawing.Point(150, 375);
            this.cboOverlay.Name = "cboOverlay";
            this.cboOverlay.Size = new System.Drawing.Size(200, 22);
            this.cboOverlay.TabIndex = 12;
            this.cboOverlay.Items.AddRange(new object[] {"N/A", "CLASSIC", "ROOKIE", "TB-WIRES", "NOVICE-TECH", "OVER-50", "YOUTH"});
            // 
            // grpCQ
            // 
            this.grpCQ.Location = new System.Drawing.Point(370, 15);
            this.grpCQ.Name = "grpCQ";
            this.grpCQ.Size = new System.Drawing.Size(320, 135);
            this.grpCQ.TabIndex = 13;
            this.grpCQ.Text = "CQ";
            this.grpCQ.Controls.Add(this.chkCQUploadEnabled);
            this.grpCQ.Controls.Add(this.btnCQTest);
            this.grpCQ.Controls.Add(this.lblCQURL);
            this.grpCQ.Controls.Add(this.txtCQURL);
            this.grpCQ.Controls.Add(this.lblCQUserName);
            this.grpCQ.Controls.Add(this.txtCQUserName);
            this.grpCQ.Controls.Add(this.lblCQPassword);
            this.grpCQ.Controls.Add(this.txtCQPassword);
            // 
            // chkCQUploadEnabled
            // 
            this.chkCQUploadEnabled.AutoSize = true;
            this.chkCQUploadEnabled.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCQUploadEnabled.Location = new System.Drawing.Point(10, 22);
            this.chkCQUploadEnabled.Name = "chkCQUploadEnabled";
            this.chkCQUploadEnabled.Size = new System.Drawing.Size(120, 20);
            this.chkCQUploadEnabled.TabIndex = 14;
            this.chkCQUploadEnabled.Text = "Enabled";
            this.chkCQUploadEnabled.UseVisualStyleBackColor = true;
            // 
            // btnCQTest
            // 
            this.btnCQTest.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCQTest.Location = new System.Drawing.Point(205, 15);
            this.btnCQTest.Name = "btnCQTest";
            this.btnCQTest.Size = new System.Drawing.Size(105, 30);
            this.btnCQTest.TabIndex = 15;
            this.btnCQTest.Text = "&Test Upload";
            this.btnCQTest.UseVisualStyleBackColor = true;
            this.btnCQTest.Click += new System.EventHandler(this.btnCQTest_Click);
            // 
            // lblCQURL
            // 
            this.lblCQURL.AutoSize = true;
            this.lblCQURL.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCQURL.Location = new System.Drawing.Point(10, 55);
            this.lblCQURL.Name = "lblCQURL";
            this.lblCQURL.Size = new System.Drawing.Size(80, 16);
            this.lblCQURL.Text = "URL:";
            // 
            // txtCQURL
            // 
            this.txtCQURL.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCQURL.Location = new System.Drawing.Point(95, 52);
            this.txtCQURL.Name = "txtCQURL";
            this.txtCQURL.Size = new System.Drawing.Size(215, 22);
            this.txtCQURL.TabIndex = 16;
            // 
            // lblCQUserName
            // 
            this.lblCQUserName.AutoSize = true;
            this.lblCQUserName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCQUserName.Location = new System.Drawing.Point(10, 81);
            this.lblCQUserName.Name = "lblCQUserName";
            this.lblCQUserName.Size = new System.Drawing.Size(80, 16);
            this.lblCQUserName.Text = "User name:";
            // 
            // txtCQUserName
            // 
            this.txtCQUserName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCQUserName.Location = new System.Drawing.Point(95, 78);
            this.txtCQUserName.Name = "txtCQUserName";
            this.txtCQUserName.Size = new System.Drawing.Size(215, 22);
            this.txtCQUserName.TabIndex = 17;
            // 
            // lblCQPassword
            // 
            this.lblCQPassword.AutoSize = true;
            this.lblCQPassword.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCQPassword.Location = new System.Drawing.Point(10, 107);
            this.lblCQPassword.Name = "lblCQPassword";
            this.lblCQPassword.Size = new System.Drawing.Size(80, 16);
            this.lblCQPassword.Text = "Password:";
            // 
            // txtCQPassword
            // 
            this.txtCQPassword.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCQPassword.Location = new System.Drawing.Point(95, 104);
            this.txtCQPassword.Name = "txtCQPassword";
            this.txtCQPassword.Size = new System.Drawing.Size(215, 22);
            this.txtCQPassword.TabIndex = 18;
            this.txtCQPassword.PasswordChar = '*';
            // 
            // grpCOL
            // 
            this.grpCOL.Location = new System.Drawing.Point(370, 160);
            this.grpCOL.Name = "grpCOL";
            this.grpCOL.Size = new System.Drawing.Size(320, 135);
            this.grpCOL.TabIndex = 19;
            this.grpCOL.Text = "Club OL";
            this.grpCOL.Controls.Add(this.chkCOLUploadEnabled);
            this.grpCOL.Controls.Add(this.btnCOLTest);
            this.grpCOL.Controls.Add(this.lblCOLURL);
            this.grpCOL.Controls.Add(this.txtCOLURL);
            this.grpCOL.Controls.Add(this.lblCOLUserName);
            this.grpCOL.Controls.Add(this.txtCOLUserName);
            this.grpCOL.Controls.Add(this.lblCOLPassword);
            this.grpCOL.Controls.Add(this.txtCOLPassword);
            // 
            // chkCOLUploadEnabled
            // 
            this.chkCOLUploadEnabled.AutoSize = true;
            this.chkCOLUploadEnabled.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCOLUploadEnabled.Location = new System.Drawing.Point(10, 22);
            this.chkCOLUploadEnabled.Name = "chkCOLUploadEnabled";
            this.chkCOLUploadEnabled.Size = new System.Drawing.Size(120, 20);
            this.chkCOLUploadEnabled.TabIndex = 20;
            this.chkCOLUploadEnabled.Text = "Enabled";
            this.chkCOLUploadEnabled.UseVisualStyleBackColor = true;
            // 
            // btnCOLTest
            // 
            this.btnCOLTest.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCOLTest.Location = new System.Drawing.Point(205, 15);
            this.btnCOLTest.Name = "btnCOLTest";
            this.btnCOLTest.Size = new System.Drawing.Size(105, 30);
            this.btnCOLTest.TabIndex = 21;
            this.btnCOLTest.Text = "Test Upload";
            this.btnCOLTest.UseVisualStyleBackColor = true;
            this.btnCOLTest.Click += new System.EventHandler(this.btnCOLTest_Click);
            // 
            // lblCOLURL
            // 
            this.lblCOLURL.AutoSize = true;
            this.lblCOLURL.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCOLURL.Location = new System.Drawing.Point(10, 55);
            this.lblCOLURL.Name = "lblCOLURL";
            this.lblCOLURL.Size = new System.Drawing.Size(80, 16);
            this.lblCOLURL.Text = "URL:";
            // 
            // txtCOLURL
            // 
            this.txtCOLURL.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCOLURL.Location = new System.Drawing.Point(95, 52);
            this.txtCOLURL.Name = "txtCOLURL";
            this.txtCOLURL.Size = new System.Drawing.Size(215, 22);
            this.txtCOLURL.TabIndex = 22;
            // 
            // lblCOLUserName
            // 
            this.lblCOLUserName.AutoSize = true;
            this.lblCOLUserName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCOLUserName.Location = new System.Drawing.Point(10, 81);
            this.lblCOLUserName.Name = "lblCOLUserName";
            this.lblCOLUserName.Size = new System.Drawing.Size(80, 16);
            this.lblCOLUserName.Text = "User name:";
            // 
            // txtCOLUserName
            // 
            this.txtCOLUserName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCOLUserName.Location = new System.Drawing.Point(95, 78);
            this.txtCOLUserName.Name = "txtCOLUserName";
            this.txtCOLUserName.Size = new System.Drawing.Size(215, 22);
            this.txtCOLUserName.TabIndex = 23;
            // 
            // lblCOLPassword
            // 
            this.lblCOLPassword.AutoSize = true;
            this.lblCOLPassword.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCOLPassword.Location = new System.Drawing.Point(10, 107);
            this.lblCOLPassword.Name = "lblCOLPassword";
            this.lblCOLPassword.Size = new System.Drawing.Size(80, 16);
            this.lblCOLPassword.Text = "Password:";
            // 
            // txtCOLPassword
            // 
            this.txtCOLPassword.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCOLPassword.Location = new System.Drawing.Point(95, 104);
            this.txtCOLPassword.Name = "txtCOLPassword";
            this.txtCOLPassword.Size = new System.Drawing.Size(215, 22);
            this.txtCOLPassword.TabIndex = 24;
            this.txtCOLPassword.PasswordChar = '*';
            // 
            // grpOTH
            // 
            this.grpOTH.Location = new System.Drawing.Point(370, 305);
            this.grpOTH.Name = "grpOTH";
            this.grpOTH.Size = new System.Drawing.Size(320, 135);
            this.grpOTH.TabIndex = 25;
            this.grpOTH.Text = "Other";
            this.grpOTH.Controls.Add(this.chkOTHUploadEnabled);
            this.grpOTH.Controls.Add(this.btnOTHTest);
            this.grpOTH.Controls.Add(this.lblOTHURL);
            this.grpOTH.Controls.Add(this.txtOTHURL);
            this.grpOTH.Controls.Add(this.lblOTHUserName);
            this.grpOTH.Controls.Add(this.txtOTHUserName);
            this.grpOTH.Controls.Add(this.lblOTHPassword);
            this.grpOTH.Controls.Add(this.txtOTHPassword);
            // 
            // chkOTHUploadEnabled
            // 
            this.chkOTHUploadEnabled.AutoSize = true;
            this.chkOTHUploadEnabled.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkOTHUploadEnabled.Location = new System.Drawing.Point(10, 22);
            this.chkOTHUploadEnabled.Name = "chkOTHUploadEnabled";
            this.chkOTHUploadEnabled.Size = new System.Drawing.Size(120, 20);
            this.chkOTHUploadEnabled.TabIndex = 26;
            this.chkOTHUploadEnabled.Text = "Enabled";
            this.chkOTHUploadEnabled.UseVisualStyleBackColor = true;
            // 
            // btnOTHTest
            // 
            this.btnOTHTest.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOTHTest.Location = new System.Drawing.Point(205, 15);
            this.btnOTHTest.Name = "btnOTHTest";
            this.btnOTHTest.Size = new System.Drawing.Size(105, 30);
            this.btnOTHTest.TabIndex = 27;
            this.btnOTHTest.Text = "Test Upload";
            this.btnOTHTest.UseVisualStyleBackColor = true;
            this.btnOTHTest.Click += new System.EventHandler(this.btnOTHTest_Click);
            // 
            // lblOTHURL
            // 
            this.lblOTHURL.AutoSize = true;
            this.lblOTHURL.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOTHURL.Location = new System.Drawing.Point(10, 55);
            this.lblOTHURL.Name = "lblOTHURL";
            this.lblOTHURL.Size = new System.Drawing.Size(80, 16);
            this.lblOTHURL.Text = "URL:";
            // 
            // txtOTHURL
            // 
            this.txtOTHURL.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOTHURL.Location = new System.Drawing.Point(95, 52);
            this.txtOTHURL.Name = "txtOTHURL";
            this.txtOTHURL.Size = new System.Drawing.Size(215, 22);
            this.txtOTHURL.TabIndex = 28;
            // 
            // lblOTHUserName
            // 
            this.lblOTHUserName.AutoSize = true;
            this.lblOTHUserName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOTHUserName.Location = new System.Drawing.Point(10, 81);
            this.lblOTHUserName.Name = "lblOTHUserName";
            this.lblOTHUserName.Size = new System.Drawing.Size(80, 16);
            this.lblOTHUserName.Text = "User name:";
            // 
            // txtOTHUserName
            // 
            this.txtOTHUserName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOTHUserName.Location = new System.Drawing.Point(95, 78);
            this.txtOTHUserName.Name = "txtOTHUserName";
            this.txtOTHUserName.Size = new System.Drawing.Size(215, 22);
            this.txtOTHUserName.TabIndex = 29;
            // 
            // lblOTHPassword
            // 
            this.lblOTHPassword.AutoSize = true;
            this.lblOTHPassword.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOTHPassword.Location = new System.Drawing.Point(10, 107);
            this.lblOTHPassword.Name = "lblOTHPassword";
            this.lblOTHPassword.Size = new System.Drawing.Size(80, 16);
            this.lblOTHPassword.Text = "Password:";
            // 
            // txtOTHPassword
            // 
            this.txtOTHPassword.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOTHPassword.Location = new System.Drawing.Point(95, 104);
            this.txtOTHPassword.Name = "txtOTHPassword";
            this.txtOTHPassword.Size = new System.Drawing.Size(215, 22);
            this.txtOTHPassword.TabIndex = 30;
            this.txtOTHPassword.PasswordChar = '*';
            // 
            // txtReply
            // 
            this.txtReply.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtReply.Location = new System.Drawing.Point(12, 455);
            this.txtReply.Name = "txtReply";
            this.txtReply.Size = new System.Drawing.Size(678, 80);
            this.txtReply.TabIndex = 31;
            this.txtReply.Multiline = true;
            this.txtReply.ReadOnly = true;
            this.txtReply.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // btnDone
            // 
            this.btnDone.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDone.Location = new System.Drawing.Point(585, 545);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(105, 33);
            this.btnDone.TabIndex = 32;
            this.btnDone.Text = "&Done";
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // frmWebContestUploaderOther
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(702, 590);
            this.Controls.Add(this.lblContestName);
            this.Controls.Add(this.txtContestName);
            this.Controls.Add(this.lblCall);
            this.Controls.Add(this.txtCall);
            this.Controls.Add(this.lblOps);
            this.Controls.Add(this.txtOps);
            this.Controls.Add(this.lblClub);
            this.Controls.Add(this.txtClub);
            this.Controls.Add(this.lblSection);
            this.Controls.Add(this.txtSection);
            this.Controls.Add(this.lblPower);
            this.Controls.Add(this.cboPower);
            this.Controls.Add(this.lblAssisted);
            this.Controls.Add(this.cboAssisted);
            this.Controls.Add(this.lblTransmitter);
            this.Controls.Add(this.cboTransmitter);
            this.Controls.Add(this.lblOpsCat);
            this.Controls.Add(this.cboOpsCat);
            this.Controls.Add(this.lblBands);
            this.Controls.Add(this.cboBands);
            this.Controls.Add(this.lblMode);
            this.Controls.Add(this.cboMode);
            this.Controls.Add(this.lblStationCat);
            this.Controls.Add(this.cboStationCat);
            this.Controls.Add(this.lblOverlay);
            this.Controls.Add(this.cboOverlay);
            this.Controls.Add(this.grpCQ);
            this.Controls.Add(this.grpCOL);
            this.Controls.Add(this.grpOTH);
            this.Controls.Add(this.txtReply);
            this.Controls.Add(this.btnDone);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmWebContestUploaderOther";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Online Score Sites";
            this.Load += new System.EventHandler(this.frmWebContestUploaderOther_Load);
            this.grpCQ.ResumeLayout(false);
            this.grpCQ.PerformLayout();
            this.grpCOL.ResumeLayout(false);
            this.grpCOL.PerformLayout();
            this.grpOTH.ResumeLayout(false);
            this.grpOTH.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblContestName;
        private System.Windows.Forms.TextBox txtContestName;
        private System.Windows.Forms.Label lblCall;
        private System.Windows.Forms.TextBox txtCall;
        private System.Windows.Forms.Label lblOps;
        private System.Windows.Forms.TextBox txtOps;
        private System.Windows.Forms.Label lblClub;
        private System.Windows.Forms.TextBox txtClub;
        private System.Windows.Forms.Label lblSection;
        private System.Windows.Forms.TextBox txtSection;
        private System.Windows.Forms.Label lblPower;
        private System.Windows.Forms.ComboBox cboPower;
        private System.Windows.Forms.Label lblAssisted;
        private System.Windows.Forms.ComboBox cboAssisted;
        private System.Windows.Forms.Label lblTransmitter;
        private System.Windows.Forms.ComboBox cboTransmitter;
        private System.Windows.Forms.Label lblOpsCat;
        private System.Windows.Forms.ComboBox cboOpsCat;
        private System.Windows.Forms.Label lblBands;
        private System.Windows.Forms.ComboBox cboBands;
        private System.Windows.Forms.Label lblMode;
        private System.Windows.Forms.ComboBox cboMode;
        private System.Windows.Forms.Label lblStationCat;
        private System.Windows.Forms.ComboBox cboStationCat;
        private System.Windows.Forms.Label lblOverlay;
        private System.Windows.Forms.ComboBox cboOverlay;
        private System.Windows.Forms.GroupBox grpCQ;
        private System.Windows.Forms.CheckBox chkCQUploadEnabled;
        private System.Windows.Forms.Button btnCQTest;
        private System.Windows.Forms.Label lblCQURL;
        private System.Windows.Forms.TextBox txtCQURL;
        private System.Windows.Forms.Label lblCQUserName;
        private System.Windows.Forms.TextBox txtCQUserName;
        private System.Windows.Forms.Label lblCQPassword;
        private System.Windows.Forms.TextBox txtCQPassword;
        private System.Windows.Forms.GroupBox grpCOL;
        private System.Windows.Forms.CheckBox chkCOLUploadEnabled;
        private System.Windows.Forms.Button btnCOLTest;
        private System.Windows.Forms.Label lblCOLURL;
        private System.Windows.Forms.TextBox txtCOLURL;
        private System.Windows.Forms.Label lblCOLUserName;
        private System.Windows.Forms.TextBox txtCOLUserName;
        private System.Windows.Forms.Label lblCOLPassword;
        private System.Windows.Forms.TextBox txtCOLPassword;
        private System.Windows.Forms.GroupBox grpOTH;
        private System.Windows.Forms.CheckBox chkOTHUploadEnabled;
        private System.Windows.Forms.Button btnOTHTest;
        private System.Windows.Forms.Label lblOTHURL;
        private System.Windows.Forms.TextBox txtOTHURL;
        private System.Windows.Forms.Label lblOTHUserName;
        private System.Windows.Forms.TextBox txtOTHUserName;
        private System.Windows.Forms.Label lblOTHPassword;
        private System.Windows.Forms.TextBox txtOTHPassword;
        private System.Windows.Forms.TextBox txtReply;
        private System.Windows.Forms.Button btnDone;
    }
}
