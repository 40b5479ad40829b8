namespace ZalleDor
{
    partial class frmCabrillo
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
            this.lblCallsign = new System.Windows.Forms.Label();
            this.txtCallsign = new System.Windows.Forms.TextBox();
            this.lblOperator = new System.Windows.Forms.Label();
            this.cboOperator = new System.Windows.Forms.ComboBox();
            this.lblTransmitter = new System.Windows.Forms.Label();
            this.cboTransmitter = new System.Windows.Forms.ComboBox();
            this.lblPower = new System.Windows.Forms.Label();
            this.cboPower = new System.Windows.Forms.ComboBox();
            this.lblAssisted = new System.Windows.Forms.Label();
            this.cboAssisted = new System.Windows.Forms.ComboBox();
            this.lblBand = new System.Windows.Forms.Label();
            this.cboBand = new System.Windows.Forms.ComboBox();
            this.lblMode = new System.Windows.Forms.Label();
            this.cboMode = new System.Windows.Forms.ComboBox();
            this.lblStation = new System.Windows.Forms.Label();
            this.cboStation = new System.Windows.Forms.ComboBox();
            this.lblOperators = new System.Windows.Forms.Label();
            this.txtOperators = new System.Windows.Forms.TextBox();
            this.lblClub = new System.Windows.Forms.Label();
            this.txtClub = new System.Windows.Forms.TextBox();
            this.lblLocation = new System.Windows.Forms.Label();
            this.txtLocation = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.btnWrite = new System.Windows.Forms.Button();
            this.btnDone = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblCallsign
            // 
            this.lblCallsign.AutoSize = true;
            this.lblCallsign.Location = new System.Drawing.Point(12, 15);
            this.lblCallsign.Name = "lblCallsign";
            this.lblCallsign.Size = new System.Drawing.Size(100, 17);
            this.lblCallsign.TabIndex = 40;
            this.lblCallsign.Text = "Call Sign";
            // 
            // txtCallsign
            // 
            this.txtCallsign.Location = new System.Drawing.Point(140, 12);
            this.txtCallsign.Name = "txtCallsign";
            this.txtCallsign.Size = new System.Drawing.Size(330, 24);
            this.txtCallsign.TabIndex = 0;
            // 
            // lblOperator
            // 
            this.lblOperator.AutoSize = true;
            this.lblOperator.Location = new System.Drawing.Point(12, 47);
            this.lblOperator.Name = "lblOperator";
            this.lblOperator.Size = new System.Drawing.Size(100, 17);
            this.lblOperator.TabIndex = 41;
            this.lblOperator.Text = "Operator";
            // 
            // cboOperator
            // 
            this.cboOperator.FormattingEnabled = true;
            this.cboOperator.Items.AddRange(new object[] {
            "SINGLE-OP",
            "MULTI-OP",
            "CHECKLOG"});
            this.cboOperator.Location = new System.Drawing.Point(140, 44);
            this.cboOperator.Name = "cboOperator";
            this.cboOperator.Size = new System.Drawing.Size(330, 24);
            this.cboOperator.TabIndex = 1;
            // 
            // lblTransmitter
            // 
            this.lblTransmitter.AutoSize = true;
            this.lblTransmitter.Location = new System.Drawing.Point(12, 79);
            this.lblTransmitter.Name = "lblTransmitter";
            this.lblTransmitter.Size = new System.Drawing.Size(100, 17);
            this.lblTransmitter.TabIndex = 42;
            this.lblTransmitter.Text = "Transmitter";
            // 
            // cboTransmitter
            // 
            this.cboTransmitter.FormattingEnabled = true;
            this.cboTransmitter.Items.AddRange(new object[] {
            "ONE",
            "TWO",
            "LIMITED",
            "UNLIMITED",
            "SWL"});
            this.cboTransmitter.Location = new System.Drawing.Point(140, 76);
            this.cboTransmitter.Name = "cboTransmitter";
            this.cboTransmitter.Size = new System.Drawing.Size(330, 24);
            this.cboTransmitter.TabIndex = 2;
            // 
            // lblPower
            // 
            this.lblPower.AutoSize = true;
            this.lblPower.Location = new System.Drawing.Point(12, 111);
            this.lblPower.Name = "lblPower";
            this.lblPower.Size = new System.Drawing.Size(100, 17);
            this.lblPower.TabIndex = 43;
            this.lblPower.Text = "Power";
            // 
            // cboPower
            // 
            this.cboPower.FormattingEnabled = true;
            this.cboPower.Items.AddRange(new object[] {
            "HIGH",
            "LOW",
            "QRP"});
            this.cboPower.Location = new System.Drawing.Point(140, 108);
            this.cboPower.Name = "cboPower";
            this.cboPower.Size = new System.Drawing.Size(330, 24);
            this.cboPower.TabIndex = 3;
            // 
            // lblAssisted
            // 
            this.lblAssisted.AutoSize = true;
            this.lblAssisted.Location = new System.Drawing.Point(12, 143);
            this.lblAssisted.Name = "lblAssisted";
            this.lblAssisted.Size = new System.Drawing.Size(100, 17);
            this.lblAssisted.TabIndex = 44;
            this.lblAssisted.Text = "Assisted";
            // 
            // cboAssisted
            // 
            this.cboAssisted.FormattingEnabled = true;
            this.cboAssisted.Items.AddRange(new object[] {
            "ASSISTED",
            "NON-ASSISTED"});
            this.cboAssisted.Location = new System.Drawing.Point(140, 140);
            this.cboAssisted.Name = "cboAssisted";
            this.cboAssisted.Size = new System.Drawing.Size(330, 24);
            this.cboAssisted.TabIndex = 4;
            // 
            // lblBand
            // 
            this.lblBand.AutoSize = true;
            this.lblBand.Location = new System.Drawing.Point(12, 175);
            this.lblBand.Name = "lblBand";
            this.lblBand.Size = new System.Drawing.Size(100, 17);
            this.lblBand.TabIndex = 45;
            this.lblBand.Text = "Band";
            // 
            // cboBand
            // 
            this.cboBand.FormattingEnabled = true;
            this.cboBand.Items.AddRange(new object[] {
            "ALL",
            "160M",
            "80M",
            "40M",
            "20M",
            "15M",
            "10M",
            "6M",
            "2M"});
            this.cboBand.Location = new System.Drawing.Point(140, 172);
            this.cboBand.Name = "cboBand";
            this.cboBand.Size = new System.Drawing.Size(330, 24);
            this.cboBand.TabIndex = 5;
            // 
            // lblMode
            // 
            this.lblMode.AutoSize = true;
            this.lblMode.Location = new System.Drawing.Point(12, 207);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(100, 17);
            this.lblMode.TabIndex = 46;
            this.lblMode.Text = "Mode";
            // 
            // cboMode
            // 
            this.cboMode.FormattingEnabled = true;
            this.cboMode.Items.AddRange(new object[] {
            "MIXED",
            "CW",
            "SSB",
            "DIGI",
            "RTTY",
            "FM"});
            this.cboMode.Location = new System.Drawing.Point(140, 204);
            this.cboMode.Name = "cboMode";
            this.cboMode.Size = new System.Drawing.Size(330, 24);
            this.cboMode.TabIndex = 6;
            // 
            // lblStation
            // 
            this.lblStation.AutoSize = true;
            this.lblStation.Location = new System.Drawing.Point(12, 239);
            this.lblStation.Name = "lblStation";
            this.lblStation.Size = new System.Drawing.Size(100, 17);
            this.lblStation.TabIndex = 47;
            this.lblStation.Text = "Station";
            // 
            // cboStation
            // 
            this.cboStation.FormattingEnabled = true;
            this.cboStation.Items.AddRange(new object[] {
            "FIXED",
            "MOBILE",
            "PORTABLE",
            "ROVER",
            "EXPEDITION",
            "HQ",
            "SCHOOL"});
            this.cboStation.Location = new System.Drawing.Point(140, 236);
            this.cboStation.Name = "cboStation";
            this.cboStation.Size = new System.Drawing.Size(330, 24);
            this.cboStation.TabIndex = 7;
            // 
            // lblOperators
            // 
            this.lblOperators.AutoSize = true;
            this.lblOperators.Location = new System.Drawing.Point(12, 271);
            this.lblOperators.Name = "lblOperators";
            this.lblOperators.Size = new System.Drawing.Size(100, 17);
            this.lblOperators.TabIndex = 48;
            this.lblOperators.Text = "Operators";
            // 
            // txtOperators
            // 
            this.txtOperators.Location = new System.Drawing.Point(140, 268);
            this.txtOperators.Name = "txtOperators";
            this.txtOperators.Size = new System.Drawing.Size(330, 24);
            this.txtOperators.TabIndex = 8;
            // 
            // lblClub
            // 
            this.lblClub.AutoSize = true;
            this.lblClub.Location = new System.Drawing.Point(12, 303);
            this.lblClub.Name = "lblClub";
            this.lblClub.Size = new System.Drawing.Size(100, 17);
            this.lblClub.TabIndex = 49;
            this.lblClub.Text = "Club";
            // 
            // txtClub
            // 
            this.txtClub.Location = new System.Drawing.Point(140, 300);
            this.txtClub.Name = "txtClub";
            this.txtClub.Size = new System.Drawing.Size(330, 24);
            this.txtClub.TabIndex = 9;
            // 
            // lblLocation
            // 
            this.lblLocation.AutoSize = true;
            this.lblLocation.Location = new System.Drawing.Point(12, 335);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(100, 17);
            this.lblLocation.TabIndex = 50;
            this.lblLocation.Text = "Location";
            // 
            // txtLocation
            // 
            this.txtLocation.Location = new System.Drawing.Point(140, 332);
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.Size = new System.Drawing.Size(330, 24);
            this.txtLocation.TabIndex = 10;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 367);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(100, 17);
            this.lblName.TabIndex = 51;
            this.lblName.Text = "Name";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(140, 364);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(330, 24);
            this.txtName.TabIndex = 11;
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(12, 399);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(100, 17);
            this.lblEmail.TabIndex = 52;
            this.lblEmail.Text = "E-mail";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(140, 396);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(330, 24);
            this.txtEmail.TabIndex = 12;
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(12, 431);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(100, 17);
            this.lblAddress.TabIndex = 53;
            this.lblAddress.Text = "Address";
            // 
            // txtAddress
            // 
            this.txtAddress.Multiline = true;
            this.txtAddress.AcceptsReturn = true;
            this.txtAddress.Location = new System.Drawing.Point(140, 428);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(330, 90);
            this.txtAddress.TabIndex = 13;
            // 
            // btnWrite
            // 
            this.btnWrite.Location = new System.Drawing.Point(140, 548);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(200, 33);
            this.btnWrite.TabIndex = 14;
            this.btnWrite.Text = "&Write Cabrillo File";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // btnDone
            // 
            this.btnDone.Location = new System.Drawing.Point(380, 548);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(90, 33);
            this.btnDone.TabIndex = 15;
            this.btnDone.Text = "&Done";
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // frmCabrillo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(484, 594);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtLocation);
            this.Controls.Add(this.lblLocation);
            this.Controls.Add(this.txtClub);
            this.Controls.Add(this.lblClub);
            this.Controls.Add(this.txtOperators);
            this.Controls.Add(this.lblOperators);
            this.Controls.Add(this.cboStation);
            this.Controls.Add(this.lblStation);
            this.Controls.Add(this.cboMode);
            this.Controls.Add(this.lblMode);
            this.Controls.Add(this.cboBand);
            this.Controls.Add(this.lblBand);
            this.Controls.Add(this.cboAssisted);
            this.Controls.Add(this.lblAssisted);
            this.Controls.Add(this.cboPower);
            this.Controls.Add(this.lblPower);
            this.Controls.Add(this.cboTransmitter);
            this.Controls.Add(this.lblTransmitter);
            this.Controls.Add(this.cboOperator);
            this.Controls.Add(this.lblOperator);
            this.Controls.Add(this.txtCallsign);
            this.Controls.Add(this.lblCallsign);
            this.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCabrillo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Write Cabrillo (Contest Submittal)  (Ctrl A)";
            this.Load += new System.EventHandler(this.frmCabrillo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblCallsign;
        private System.Windows.Forms.TextBox txtCallsign;
        private System.Windows.Forms.Label lblOperator;
        private System.Windows.Forms.ComboBox cboOperator;
        private System.Windows.Forms.Label lblTransmitter;
        private System.Windows.Forms.ComboBox cboTransmitter;
        private System.Windows.Forms.Label lblPower;
        private System.Windows.Forms.ComboBox cboPower;
        private System.Windows.Forms.Label lblAssisted;
        private System.Windows.Forms.ComboBox cboAssisted;
        private System.Windows.Forms.Label lblBand;
        private System.Windows.Forms.ComboBox cboBand;
        private System.Windows.Forms.Label lblMode;
        private System.Windows.Forms.ComboBox cboMode;
        private System.Windows.Forms.Label lblStation;
        private System.Windows.Forms.ComboBox cboStation;
        private System.Windows.Forms.Label lblOperators;
        private System.Windows.Forms.TextBox txtOperators;
        private System.Windows.Forms.Label lblClub;
        private System.Windows.Forms.TextBox txtClub;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.TextBox txtLocation;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.Button btnDone;
    }
}
