namespace ZalleDor
{
    partial class frmRigInterface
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRigInterface));
            this.btnDone = new System.Windows.Forms.Button();
            this.listBoxComPortList = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lstRigName = new System.Windows.Forms.ListBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnOtherBaudRate = new System.Windows.Forms.Button();
            this.rbBaud115 = new System.Windows.Forms.RadioButton();
            this.rbBaud56 = new System.Windows.Forms.RadioButton();
            this.rbBaud384 = new System.Windows.Forms.RadioButton();
            this.rbBaud288 = new System.Windows.Forms.RadioButton();
            this.rbBaud192 = new System.Windows.Forms.RadioButton();
            this.rbBaud144 = new System.Windows.Forms.RadioButton();
            this.rbBaud96 = new System.Windows.Forms.RadioButton();
            this.rbBaud48 = new System.Windows.Forms.RadioButton();
            this.rbBaud24 = new System.Windows.Forms.RadioButton();
            this.rbBaud12 = new System.Windows.Forms.RadioButton();
            this.txtReadFrequency = new System.Windows.Forms.TextBox();
            this.txtReadMode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbParityNone = new System.Windows.Forms.RadioButton();
            this.rbParityOdd = new System.Windows.Forms.RadioButton();
            this.rbParityEven = new System.Windows.Forms.RadioButton();
            this.rbPollingRate10sec = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rbDataBits8 = new System.Windows.Forms.RadioButton();
            this.rbDataBits7 = new System.Windows.Forms.RadioButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.rbStopBits2 = new System.Windows.Forms.RadioButton();
            this.rbStopBits1 = new System.Windows.Forms.RadioButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.rbConnectPowerBoth = new System.Windows.Forms.RadioButton();
            this.rbConnectPowerNone = new System.Windows.Forms.RadioButton();
            this.rbConnectPowerRTS = new System.Windows.Forms.RadioButton();
            this.rbConnectPowerDTR = new System.Windows.Forms.RadioButton();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.rbPollingRate100ms = new System.Windows.Forms.RadioButton();
            this.rbPollingRate500ms = new System.Windows.Forms.RadioButton();
            this.rbPollingRate2sec = new System.Windows.Forms.RadioButton();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.chkFrequencyAllModes = new System.Windows.Forms.CheckBox();
            this.rbModeDetermineByRig = new System.Windows.Forms.RadioButton();
            this.rbModeDetermineByFrequency = new System.Windows.Forms.RadioButton();
            this.rbModeDetermineByDontUse = new System.Windows.Forms.RadioButton();
            this.chkUseFrequency = new System.Windows.Forms.CheckBox();
            this.chkConvertToHex = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.lblFrequency = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.lblMode = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblBufferRaw = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblConvertFromHex = new System.Windows.Forms.Label();
            this.lblHexConversion = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.btnSend = new System.Windows.Forms.Button();
            this.lblPollingRig = new System.Windows.Forms.Label();
            this.lblIcomMessage = new System.Windows.Forms.Label();
            this.btnCW = new System.Windows.Forms.Button();
            this.btnLSB = new System.Windows.Forms.Button();
            this.btnUSB = new System.Windows.Forms.Button();
            this.brnAM = new System.Windows.Forms.Button();
            this.btnFM = new System.Windows.Forms.Button();
            this.btnRTTY = new System.Windows.Forms.Button();
            this.chkChangeBandOnRigFromSoftwareMenu = new System.Windows.Forms.CheckBox();
            this.chkReturnLSBorUSB = new System.Windows.Forms.CheckBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.button4 = new System.Windows.Forms.Button();
            this.chkImmediateFrequencyChangeCommands = new System.Windows.Forms.CheckBox();
            this.chkFrequencyFormOnStartup = new System.Windows.Forms.CheckBox();
            this.button5 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.chkDontSendCWMode = new System.Windows.Forms.CheckBox();
            this.lblN3FJPAPI = new System.Windows.Forms.Label();
            this.btnTX = new System.Windows.Forms.Button();
            this.btnRX = new System.Windows.Forms.Button();
            this.txtRig1 = new System.Windows.Forms.TextBox();
            this.txtRig2 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.btnBrowseR1 = new System.Windows.Forms.Button();
            this.btnBrowseR2 = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.brnMRHelp = new System.Windows.Forms.Button();
            this.btnMRTest = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.chkDontSendModeChange = new System.Windows.Forms.CheckBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtOffset = new System.Windows.Forms.TextBox();
            this.chkAddOffset = new System.Windows.Forms.CheckBox();
            this.chkInvertKeyboardUpDown = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnDone
            // 
            this.btnDone.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDone.Location = new System.Drawing.Point(866, 869);
            this.btnDone.Margin = new System.Windows.Forms.Padding(4);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(114, 40);
            this.btnDone.TabIndex = 0;
            this.btnDone.Text = "&Done";
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // listBoxComPortList
            // 
            this.listBoxComPortList.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBoxComPortList.FormattingEnabled = true;
            this.listBoxComPortList.ItemHeight = 18;
            this.listBoxComPortList.Location = new System.Drawing.Point(266, 40);
            this.listBoxComPortList.Margin = new System.Windows.Forms.Padding(4);
            this.listBoxComPortList.Name = "listBoxComPortList";
            this.listBoxComPortList.Size = new System.Drawing.Size(103, 508);
            this.listBoxComPortList.TabIndex = 2;
            this.listBoxComPortList.SelectedIndexChanged += new System.EventHandler(this.listBoxComPortList_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(10, 15);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(109, 22);
            this.label1.TabIndex = 1;
            this.label1.Text = "Select Rig:";
            // 
            // lstRigName
            // 
            this.lstRigName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstRigName.FormattingEnabled = true;
            this.lstRigName.ItemHeight = 18;
            this.lstRigName.Location = new System.Drawing.Point(12, 40);
            this.lstRigName.Name = "lstRigName";
            this.lstRigName.Size = new System.Drawing.Size(234, 508);
            this.lstRigName.TabIndex = 1;
            this.lstRigName.Click += new System.EventHandler(this.lstRigName_Click);
            this.lstRigName.SelectedIndexChanged += new System.EventHandler(this.lstRigName_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnOtherBaudRate);
            this.groupBox1.Controls.Add(this.rbBaud115);
            this.groupBox1.Controls.Add(this.rbBaud56);
            this.groupBox1.Controls.Add(this.rbBaud384);
            this.groupBox1.Controls.Add(this.rbBaud288);
            this.groupBox1.Controls.Add(this.rbBaud192);
            this.groupBox1.Controls.Add(this.rbBaud144);
            this.groupBox1.Controls.Add(this.rbBaud96);
            this.groupBox1.Controls.Add(this.rbBaud48);
            this.groupBox1.Controls.Add(this.rbBaud24);
            this.groupBox1.Controls.Add(this.rbBaud12);
            this.groupBox1.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(389, 27);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1079, 55);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Baud Rate:";
            // 
            // btnOtherBaudRate
            // 
            this.btnOtherBaudRate.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOtherBaudRate.Location = new System.Drawing.Point(984, 25);
            this.btnOtherBaudRate.Name = "btnOtherBaudRate";
            this.btnOtherBaudRate.Size = new System.Drawing.Size(75, 23);
            this.btnOtherBaudRate.TabIndex = 257;
            this.btnOtherBaudRate.Text = "Other";
            this.btnOtherBaudRate.UseVisualStyleBackColor = true;
            this.btnOtherBaudRate.Click += new System.EventHandler(this.btnOtherBaudRate_Click);
            // 
            // rbBaud115
            // 
            this.rbBaud115.AutoSize = true;
            this.rbBaud115.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbBaud115.Location = new System.Drawing.Point(387, 25);
            this.rbBaud115.Name = "rbBaud115";
            this.rbBaud115.Size = new System.Drawing.Size(65, 26);
            this.rbBaud115.TabIndex = 48;
            this.rbBaud115.TabStop = true;
            this.rbBaud115.Text = "11.5";
            this.rbBaud115.UseVisualStyleBackColor = true;
            this.rbBaud115.Click += new System.EventHandler(this.rbBaud115_Click);
            // 
            // rbBaud56
            // 
            this.rbBaud56.AutoSize = true;
            this.rbBaud56.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbBaud56.Location = new System.Drawing.Point(904, 25);
            this.rbBaud56.Name = "rbBaud56";
            this.rbBaud56.Size = new System.Drawing.Size(50, 26);
            this.rbBaud56.TabIndex = 9;
            this.rbBaud56.TabStop = true;
            this.rbBaud56.Text = "56";
            this.rbBaud56.UseVisualStyleBackColor = true;
            this.rbBaud56.Click += new System.EventHandler(this.rbBaud56_Click);
            // 
            // rbBaud384
            // 
            this.rbBaud384.AutoSize = true;
            this.rbBaud384.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbBaud384.Location = new System.Drawing.Point(804, 25);
            this.rbBaud384.Name = "rbBaud384";
            this.rbBaud384.Size = new System.Drawing.Size(66, 26);
            this.rbBaud384.TabIndex = 8;
            this.rbBaud384.TabStop = true;
            this.rbBaud384.Text = "38.4";
            this.rbBaud384.UseVisualStyleBackColor = true;
            this.rbBaud384.Click += new System.EventHandler(this.rbBaud384_Click);
            // 
            // rbBaud288
            // 
            this.rbBaud288.AutoSize = true;
            this.rbBaud288.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbBaud288.Location = new System.Drawing.Point(696, 25);
            this.rbBaud288.Name = "rbBaud288";
            this.rbBaud288.Size = new System.Drawing.Size(66, 26);
            this.rbBaud288.TabIndex = 7;
            this.rbBaud288.TabStop = true;
            this.rbBaud288.Text = "28.8";
            this.rbBaud288.UseVisualStyleBackColor = true;
            this.rbBaud288.Click += new System.EventHandler(this.rbBaud288_Click);
            // 
            // rbBaud192
            // 
            this.rbBaud192.AutoSize = true;
            this.rbBaud192.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbBaud192.Location = new System.Drawing.Point(587, 25);
            this.rbBaud192.Name = "rbBaud192";
            this.rbBaud192.Size = new System.Drawing.Size(66, 26);
            this.rbBaud192.TabIndex = 6;
            this.rbBaud192.TabStop = true;
            this.rbBaud192.Text = "19.2";
            this.rbBaud192.UseVisualStyleBackColor = true;
            this.rbBaud192.Click += new System.EventHandler(this.rbBaud192_Click);
            // 
            // rbBaud144
            // 
            this.rbBaud144.AutoSize = true;
            this.rbBaud144.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbBaud144.Location = new System.Drawing.Point(486, 25);
            this.rbBaud144.Name = "rbBaud144";
            this.rbBaud144.Size = new System.Drawing.Size(66, 26);
            this.rbBaud144.TabIndex = 5;
            this.rbBaud144.TabStop = true;
            this.rbBaud144.Text = "14.4";
            this.rbBaud144.UseVisualStyleBackColor = true;
            this.rbBaud144.Click += new System.EventHandler(this.rbBaud144_Click);
            // 
            // rbBaud96
            // 
            this.rbBaud96.AutoSize = true;
            this.rbBaud96.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbBaud96.Location = new System.Drawing.Point(294, 25);
            this.rbBaud96.Name = "rbBaud96";
            this.rbBaud96.Size = new System.Drawing.Size(55, 26);
            this.rbBaud96.TabIndex = 4;
            this.rbBaud96.TabStop = true;
            this.rbBaud96.Text = "9.6";
            this.rbBaud96.UseVisualStyleBackColor = true;
            this.rbBaud96.CheckedChanged += new System.EventHandler(this.rbBaud96_CheckedChanged);
            this.rbBaud96.Click += new System.EventHandler(this.rbBaud96_Click);
            // 
            // rbBaud48
            // 
            this.rbBaud48.AutoSize = true;
            this.rbBaud48.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbBaud48.Location = new System.Drawing.Point(209, 25);
            this.rbBaud48.Name = "rbBaud48";
            this.rbBaud48.Size = new System.Drawing.Size(55, 26);
            this.rbBaud48.TabIndex = 3;
            this.rbBaud48.TabStop = true;
            this.rbBaud48.Text = "4.8";
            this.rbBaud48.UseVisualStyleBackColor = true;
            this.rbBaud48.CheckedChanged += new System.EventHandler(this.rbBaud48_CheckedChanged);
            this.rbBaud48.Click += new System.EventHandler(this.rbBaud48_Click);
            // 
            // rbBaud24
            // 
            this.rbBaud24.AutoSize = true;
            this.rbBaud24.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbBaud24.Location = new System.Drawing.Point(124, 25);
            this.rbBaud24.Name = "rbBaud24";
            this.rbBaud24.Size = new System.Drawing.Size(55, 26);
            this.rbBaud24.TabIndex = 2;
            this.rbBaud24.TabStop = true;
            this.rbBaud24.Text = "2.4";
            this.rbBaud24.UseVisualStyleBackColor = true;
            this.rbBaud24.Click += new System.EventHandler(this.rbBaud24_Click);
            // 
            // rbBaud12
            // 
            this.rbBaud12.AutoSize = true;
            this.rbBaud12.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbBaud12.Location = new System.Drawing.Point(33, 25);
            this.rbBaud12.Name = "rbBaud12";
            this.rbBaud12.Size = new System.Drawing.Size(55, 26);
            this.rbBaud12.TabIndex = 0;
            this.rbBaud12.TabStop = true;
            this.rbBaud12.Text = "1.2";
            this.rbBaud12.UseVisualStyleBackColor = true;
            this.rbBaud12.CheckedChanged += new System.EventHandler(this.rbBaud12_CheckedChanged);
            this.rbBaud12.Click += new System.EventHandler(this.rbBaud12_Click);
            // 
            // txtReadFrequency
            // 
            this.txtReadFrequency.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtReadFrequency.Location = new System.Drawing.Point(570, 467);
            this.txtReadFrequency.Name = "txtReadFrequency";
            this.txtReadFrequency.Size = new System.Drawing.Size(250, 26);
            this.txtReadFrequency.TabIndex = 10;
            this.txtReadFrequency.TextChanged += new System.EventHandler(this.txtReadFrequency_TextChanged);
            this.txtReadFrequency.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtReadFrequency_KeyPress);
            // 
            // txtReadMode
            // 
            this.txtReadMode.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtReadMode.Location = new System.Drawing.Point(968, 467);
            this.txtReadMode.Name = "txtReadMode";
            this.txtReadMode.Size = new System.Drawing.Size(269, 26);
            this.txtReadMode.TabIndex = 13;
            this.txtReadMode.TextChanged += new System.EventHandler(this.txtReadMode_TextChanged);
            this.txtReadMode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtReadMode_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(567, 446);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(221, 18);
            this.label2.TabIndex = 10;
            this.label2.Text = "Command to Read Frequency:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(965, 446);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(272, 18);
            this.label3.TabIndex = 13;
            this.label3.Text = "Command to Read Mode (if required):";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(262, 15);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 22);
            this.label4.TabIndex = 2;
            this.label4.Text = "Com Port:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbParityNone);
            this.groupBox2.Controls.Add(this.rbParityOdd);
            this.groupBox2.Controls.Add(this.rbParityEven);
            this.groupBox2.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(389, 94);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(429, 55);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Parity:";
            // 
            // rbParityNone
            // 
            this.rbParityNone.AutoSize = true;
            this.rbParityNone.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbParityNone.Location = new System.Drawing.Point(181, 23);
            this.rbParityNone.Name = "rbParityNone";
            this.rbParityNone.Size = new System.Drawing.Size(73, 26);
            this.rbParityNone.TabIndex = 2;
            this.rbParityNone.TabStop = true;
            this.rbParityNone.Text = "None";
            this.rbParityNone.UseVisualStyleBackColor = true;
            this.rbParityNone.CheckedChanged += new System.EventHandler(this.rbParityNone_Click);
            // 
            // rbParityOdd
            // 
            this.rbParityOdd.AutoSize = true;
            this.rbParityOdd.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbParityOdd.Location = new System.Drawing.Point(35, 23);
            this.rbParityOdd.Name = "rbParityOdd";
            this.rbParityOdd.Size = new System.Drawing.Size(65, 26);
            this.rbParityOdd.TabIndex = 0;
            this.rbParityOdd.TabStop = true;
            this.rbParityOdd.Text = "Odd";
            this.rbParityOdd.UseVisualStyleBackColor = true;
            this.rbParityOdd.CheckedChanged += new System.EventHandler(this.rbParityOdd_Click);
            // 
            // rbParityEven
            // 
            this.rbParityEven.AutoSize = true;
            this.rbParityEven.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbParityEven.Location = new System.Drawing.Point(317, 23);
            this.rbParityEven.Name = "rbParityEven";
            this.rbParityEven.Size = new System.Drawing.Size(71, 26);
            this.rbParityEven.TabIndex = 3;
            this.rbParityEven.TabStop = true;
            this.rbParityEven.Text = "Even";
            this.rbParityEven.UseVisualStyleBackColor = true;
            this.rbParityEven.CheckedChanged += new System.EventHandler(this.rbParityEven_Click);
            // 
            // rbPollingRate10sec
            // 
            this.rbPollingRate10sec.AutoSize = true;
            this.rbPollingRate10sec.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbPollingRate10sec.Location = new System.Drawing.Point(447, 21);
            this.rbPollingRate10sec.Name = "rbPollingRate10sec";
            this.rbPollingRate10sec.Size = new System.Drawing.Size(86, 26);
            this.rbPollingRate10sec.TabIndex = 4;
            this.rbPollingRate10sec.TabStop = true;
            this.rbPollingRate10sec.Text = "10 sec";
            this.rbPollingRate10sec.UseVisualStyleBackColor = true;
            this.rbPollingRate10sec.Click += new System.EventHandler(this.rbPollingRate10sec_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rbDataBits8);
            this.groupBox3.Controls.Add(this.rbDataBits7);
            this.groupBox3.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.Location = new System.Drawing.Point(887, 94);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(324, 55);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Data Bits:";
            // 
            // rbDataBits8
            // 
            this.rbDataBits8.AutoSize = true;
            this.rbDataBits8.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbDataBits8.Location = new System.Drawing.Point(185, 23);
            this.rbDataBits8.Name = "rbDataBits8";
            this.rbDataBits8.Size = new System.Drawing.Size(39, 26);
            this.rbDataBits8.TabIndex = 2;
            this.rbDataBits8.TabStop = true;
            this.rbDataBits8.Text = "8";
            this.rbDataBits8.UseVisualStyleBackColor = true;
            this.rbDataBits8.CheckedChanged += new System.EventHandler(this.rbDataBits8_Click);
            // 
            // rbDataBits7
            // 
            this.rbDataBits7.AutoSize = true;
            this.rbDataBits7.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbDataBits7.Location = new System.Drawing.Point(85, 23);
            this.rbDataBits7.Name = "rbDataBits7";
            this.rbDataBits7.Size = new System.Drawing.Size(39, 26);
            this.rbDataBits7.TabIndex = 0;
            this.rbDataBits7.TabStop = true;
            this.rbDataBits7.Text = "7";
            this.rbDataBits7.UseVisualStyleBackColor = true;
            this.rbDataBits7.CheckedChanged += new System.EventHandler(this.rbDataBits7_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.rbStopBits2);
            this.groupBox4.Controls.Add(this.rbStopBits1);
            this.groupBox4.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.Location = new System.Drawing.Point(1285, 94);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(183, 55);
            this.groupBox4.TabIndex = 6;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Stop Bits:";
            // 
            // rbStopBits2
            // 
            this.rbStopBits2.AutoSize = true;
            this.rbStopBits2.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbStopBits2.Location = new System.Drawing.Point(107, 23);
            this.rbStopBits2.Name = "rbStopBits2";
            this.rbStopBits2.Size = new System.Drawing.Size(39, 26);
            this.rbStopBits2.TabIndex = 2;
            this.rbStopBits2.TabStop = true;
            this.rbStopBits2.Text = "2";
            this.rbStopBits2.UseVisualStyleBackColor = true;
            this.rbStopBits2.CheckedChanged += new System.EventHandler(this.rbStopBits2_Click);
            // 
            // rbStopBits1
            // 
            this.rbStopBits1.AutoSize = true;
            this.rbStopBits1.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbStopBits1.Location = new System.Drawing.Point(35, 23);
            this.rbStopBits1.Name = "rbStopBits1";
            this.rbStopBits1.Size = new System.Drawing.Size(39, 26);
            this.rbStopBits1.TabIndex = 0;
            this.rbStopBits1.TabStop = true;
            this.rbStopBits1.Text = "1";
            this.rbStopBits1.UseVisualStyleBackColor = true;
            this.rbStopBits1.CheckedChanged += new System.EventHandler(this.rbStopBits1_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.rbConnectPowerBoth);
            this.groupBox5.Controls.Add(this.rbConnectPowerNone);
            this.groupBox5.Controls.Add(this.rbConnectPowerRTS);
            this.groupBox5.Controls.Add(this.rbConnectPowerDTR);
            this.groupBox5.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox5.Location = new System.Drawing.Point(389, 173);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(427, 55);
            this.groupBox5.TabIndex = 7;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Connection Power:";
            // 
            // rbConnectPowerBoth
            // 
            this.rbConnectPowerBoth.AutoSize = true;
            this.rbConnectPowerBoth.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbConnectPowerBoth.Location = new System.Drawing.Point(339, 21);
            this.rbConnectPowerBoth.Name = "rbConnectPowerBoth";
            this.rbConnectPowerBoth.Size = new System.Drawing.Size(67, 26);
            this.rbConnectPowerBoth.TabIndex = 4;
            this.rbConnectPowerBoth.TabStop = true;
            this.rbConnectPowerBoth.Text = "Both";
            this.rbConnectPowerBoth.UseVisualStyleBackColor = true;
            this.rbConnectPowerBoth.CheckedChanged += new System.EventHandler(this.rbConnectPowerBoth_CheckedChanged);
            // 
            // rbConnectPowerNone
            // 
            this.rbConnectPowerNone.AutoSize = true;
            this.rbConnectPowerNone.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbConnectPowerNone.Location = new System.Drawing.Point(35, 21);
            this.rbConnectPowerNone.Name = "rbConnectPowerNone";
            this.rbConnectPowerNone.Size = new System.Drawing.Size(73, 26);
            this.rbConnectPowerNone.TabIndex = 2;
            this.rbConnectPowerNone.TabStop = true;
            this.rbConnectPowerNone.Text = "None";
            this.rbConnectPowerNone.UseVisualStyleBackColor = true;
            this.rbConnectPowerNone.CheckedChanged += new System.EventHandler(this.rbConnectPowerNone_Click);
            // 
            // rbConnectPowerRTS
            // 
            this.rbConnectPowerRTS.AutoSize = true;
            this.rbConnectPowerRTS.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbConnectPowerRTS.Location = new System.Drawing.Point(149, 21);
            this.rbConnectPowerRTS.Name = "rbConnectPowerRTS";
            this.rbConnectPowerRTS.Size = new System.Drawing.Size(67, 26);
            this.rbConnectPowerRTS.TabIndex = 0;
            this.rbConnectPowerRTS.TabStop = true;
            this.rbConnectPowerRTS.Text = "RTS";
            this.rbConnectPowerRTS.UseVisualStyleBackColor = true;
            this.rbConnectPowerRTS.CheckedChanged += new System.EventHandler(this.rbConnectPowerRTS_Click);
            // 
            // rbConnectPowerDTR
            // 
            this.rbConnectPowerDTR.AutoSize = true;
            this.rbConnectPowerDTR.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbConnectPowerDTR.Location = new System.Drawing.Point(243, 21);
            this.rbConnectPowerDTR.Name = "rbConnectPowerDTR";
            this.rbConnectPowerDTR.Size = new System.Drawing.Size(68, 26);
            this.rbConnectPowerDTR.TabIndex = 3;
            this.rbConnectPowerDTR.TabStop = true;
            this.rbConnectPowerDTR.Text = "DTR";
            this.rbConnectPowerDTR.UseVisualStyleBackColor = true;
            this.rbConnectPowerDTR.CheckedChanged += new System.EventHandler(this.rbConnectPowerDTR_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.rbPollingRate100ms);
            this.groupBox6.Controls.Add(this.rbPollingRate500ms);
            this.groupBox6.Controls.Add(this.rbPollingRate2sec);
            this.groupBox6.Controls.Add(this.rbPollingRate10sec);
            this.groupBox6.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox6.Location = new System.Drawing.Point(887, 173);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(581, 55);
            this.groupBox6.TabIndex = 8;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Radio Polling Rate:";
            // 
            // rbPollingRate100ms
            // 
            this.rbPollingRate100ms.AutoSize = true;
            this.rbPollingRate100ms.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbPollingRate100ms.Location = new System.Drawing.Point(42, 21);
            this.rbPollingRate100ms.Name = "rbPollingRate100ms";
            this.rbPollingRate100ms.Size = new System.Drawing.Size(92, 26);
            this.rbPollingRate100ms.TabIndex = 2;
            this.rbPollingRate100ms.TabStop = true;
            this.rbPollingRate100ms.Text = "100 ms";
            this.rbPollingRate100ms.UseVisualStyleBackColor = true;
            this.rbPollingRate100ms.CheckedChanged += new System.EventHandler(this.rbPollingRate100ms_CheckedChanged);
            this.rbPollingRate100ms.Click += new System.EventHandler(this.rbPollingRate100ms_Click);
            // 
            // rbPollingRate500ms
            // 
            this.rbPollingRate500ms.AutoSize = true;
            this.rbPollingRate500ms.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbPollingRate500ms.Location = new System.Drawing.Point(203, 21);
            this.rbPollingRate500ms.Name = "rbPollingRate500ms";
            this.rbPollingRate500ms.Size = new System.Drawing.Size(92, 26);
            this.rbPollingRate500ms.TabIndex = 0;
            this.rbPollingRate500ms.TabStop = true;
            this.rbPollingRate500ms.Text = "500 ms";
            this.rbPollingRate500ms.UseVisualStyleBackColor = true;
            this.rbPollingRate500ms.CheckedChanged += new System.EventHandler(this.rbPollingRate500ms_CheckedChanged);
            this.rbPollingRate500ms.Click += new System.EventHandler(this.rbPollingRate500ms_Click);
            // 
            // rbPollingRate2sec
            // 
            this.rbPollingRate2sec.AutoSize = true;
            this.rbPollingRate2sec.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbPollingRate2sec.Location = new System.Drawing.Point(340, 21);
            this.rbPollingRate2sec.Name = "rbPollingRate2sec";
            this.rbPollingRate2sec.Size = new System.Drawing.Size(75, 26);
            this.rbPollingRate2sec.TabIndex = 3;
            this.rbPollingRate2sec.TabStop = true;
            this.rbPollingRate2sec.Text = "2 sec";
            this.rbPollingRate2sec.UseVisualStyleBackColor = true;
            this.rbPollingRate2sec.CheckedChanged += new System.EventHandler(this.rbPollingRate2sec_CheckedChanged);
            this.rbPollingRate2sec.Click += new System.EventHandler(this.rbPollingRate2sec_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.chkFrequencyAllModes);
            this.groupBox7.Controls.Add(this.rbModeDetermineByRig);
            this.groupBox7.Controls.Add(this.rbModeDetermineByFrequency);
            this.groupBox7.Controls.Add(this.rbModeDetermineByDontUse);
            this.groupBox7.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox7.Location = new System.Drawing.Point(389, 257);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(427, 93);
            this.groupBox7.TabIndex = 9;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Mode Determined By:";
            // 
            // chkFrequencyAllModes
            // 
            this.chkFrequencyAllModes.AutoSize = true;
            this.chkFrequencyAllModes.Enabled = false;
            this.chkFrequencyAllModes.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkFrequencyAllModes.Location = new System.Drawing.Point(33, 64);
            this.chkFrequencyAllModes.Name = "chkFrequencyAllModes";
            this.chkFrequencyAllModes.Size = new System.Drawing.Size(351, 22);
            this.chkFrequencyAllModes.TabIndex = 279;
            this.chkFrequencyAllModes.Text = "Mode by Frequency: Return All Mapped Modes";
            this.chkFrequencyAllModes.UseVisualStyleBackColor = true;
            this.chkFrequencyAllModes.CheckedChanged += new System.EventHandler(this.chkFrequencyAllModes_CheckedChanged);
            // 
            // rbModeDetermineByRig
            // 
            this.rbModeDetermineByRig.AutoSize = true;
            this.rbModeDetermineByRig.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbModeDetermineByRig.Location = new System.Drawing.Point(35, 23);
            this.rbModeDetermineByRig.Name = "rbModeDetermineByRig";
            this.rbModeDetermineByRig.Size = new System.Drawing.Size(57, 26);
            this.rbModeDetermineByRig.TabIndex = 2;
            this.rbModeDetermineByRig.TabStop = true;
            this.rbModeDetermineByRig.Text = "Rig";
            this.rbModeDetermineByRig.UseVisualStyleBackColor = true;
            this.rbModeDetermineByRig.CheckedChanged += new System.EventHandler(this.rbModeDetermineByRig_CheckedChanged);
            this.rbModeDetermineByRig.Click += new System.EventHandler(this.rbModeDetermineByRig_Click);
            // 
            // rbModeDetermineByFrequency
            // 
            this.rbModeDetermineByFrequency.AutoSize = true;
            this.rbModeDetermineByFrequency.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbModeDetermineByFrequency.Location = new System.Drawing.Point(137, 23);
            this.rbModeDetermineByFrequency.Name = "rbModeDetermineByFrequency";
            this.rbModeDetermineByFrequency.Size = new System.Drawing.Size(118, 26);
            this.rbModeDetermineByFrequency.TabIndex = 0;
            this.rbModeDetermineByFrequency.TabStop = true;
            this.rbModeDetermineByFrequency.Text = "Frequency";
            this.rbModeDetermineByFrequency.UseVisualStyleBackColor = true;
            this.rbModeDetermineByFrequency.CheckedChanged += new System.EventHandler(this.rbModeDetermineByFrequency_CheckedChanged);
            this.rbModeDetermineByFrequency.Click += new System.EventHandler(this.rbModeDetermineByFrequency_Click);
            // 
            // rbModeDetermineByDontUse
            // 
            this.rbModeDetermineByDontUse.AutoSize = true;
            this.rbModeDetermineByDontUse.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbModeDetermineByDontUse.Location = new System.Drawing.Point(294, 23);
            this.rbModeDetermineByDontUse.Name = "rbModeDetermineByDontUse";
            this.rbModeDetermineByDontUse.Size = new System.Drawing.Size(111, 26);
            this.rbModeDetermineByDontUse.TabIndex = 3;
            this.rbModeDetermineByDontUse.TabStop = true;
            this.rbModeDetermineByDontUse.Text = "Don\'t Use";
            this.rbModeDetermineByDontUse.UseVisualStyleBackColor = true;
            this.rbModeDetermineByDontUse.CheckedChanged += new System.EventHandler(this.rbModeDetermineByDontUse_CheckedChanged);
            this.rbModeDetermineByDontUse.Click += new System.EventHandler(this.rbModeDetermineByDontUse_Click);
            // 
            // chkUseFrequency
            // 
            this.chkUseFrequency.AutoSize = true;
            this.chkUseFrequency.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkUseFrequency.Location = new System.Drawing.Point(887, 243);
            this.chkUseFrequency.Name = "chkUseFrequency";
            this.chkUseFrequency.Size = new System.Drawing.Size(232, 22);
            this.chkUseFrequency.TabIndex = 28;
            this.chkUseFrequency.Text = "Use Frequency on Main Form";
            this.chkUseFrequency.UseVisualStyleBackColor = true;
            this.chkUseFrequency.CheckedChanged += new System.EventHandler(this.chkUseFrequency_CheckedChanged);
            // 
            // chkConvertToHex
            // 
            this.chkConvertToHex.AutoSize = true;
            this.chkConvertToHex.Enabled = false;
            this.chkConvertToHex.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkConvertToHex.Location = new System.Drawing.Point(1164, 243);
            this.chkConvertToHex.Name = "chkConvertToHex";
            this.chkConvertToHex.Size = new System.Drawing.Size(206, 22);
            this.chkConvertToHex.TabIndex = 29;
            this.chkConvertToHex.Text = "Convert Command to Hex";
            this.chkConvertToHex.UseVisualStyleBackColor = true;
            this.chkConvertToHex.CheckedChanged += new System.EventHandler(this.chkConvertToHex_CheckedChanged);
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(638, 550);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(121, 33);
            this.button1.TabIndex = 15;
            this.button1.Text = "&Test";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // lblFrequency
            // 
            this.lblFrequency.BackColor = System.Drawing.Color.Black;
            this.lblFrequency.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblFrequency.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrequency.ForeColor = System.Drawing.Color.Red;
            this.lblFrequency.Location = new System.Drawing.Point(570, 496);
            this.lblFrequency.Name = "lblFrequency";
            this.lblFrequency.Size = new System.Drawing.Size(250, 35);
            this.lblFrequency.TabIndex = 12;
            this.lblFrequency.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button2
            // 
            this.button2.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.Location = new System.Drawing.Point(1077, 550);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(113, 33);
            this.button2.TabIndex = 16;
            this.button2.Text = "&End Test";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button3.Location = new System.Drawing.Point(1631, 658);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(195, 50);
            this.button3.TabIndex = 26;
            this.button3.Text = "&Copy Data to Clipboard";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.Location = new System.Drawing.Point(1484, 39);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(346, 509);
            this.textBox1.TabIndex = 27;
            this.textBox1.Enter += new System.EventHandler(this.textBox1_Enter);
            // 
            // lblMode
            // 
            this.lblMode.BackColor = System.Drawing.Color.Black;
            this.lblMode.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblMode.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMode.ForeColor = System.Drawing.Color.Red;
            this.lblMode.Location = new System.Drawing.Point(1034, 496);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(203, 35);
            this.lblMode.TabIndex = 13;
            this.lblMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(427, 505);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(85, 18);
            this.label5.TabIndex = 12;
            this.label5.Text = "Frequency:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(965, 505);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(52, 18);
            this.label6.TabIndex = 14;
            this.label6.Text = "Mode:";
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(11, 617);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(1823, 1);
            this.label7.TabIndex = 27;
            this.label7.Text = "label7";
            // 
            // lblBufferRaw
            // 
            this.lblBufferRaw.BackColor = System.Drawing.Color.Black;
            this.lblBufferRaw.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblBufferRaw.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBufferRaw.ForeColor = System.Drawing.Color.Red;
            this.lblBufferRaw.Location = new System.Drawing.Point(369, 640);
            this.lblBufferRaw.Name = "lblBufferRaw";
            this.lblBufferRaw.Size = new System.Drawing.Size(1253, 35);
            this.lblBufferRaw.TabIndex = 28;
            this.lblBufferRaw.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(60, 649);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(201, 18);
            this.label8.TabIndex = 29;
            this.label8.Text = "Unprocessed data returned:";
            // 
            // lblConvertFromHex
            // 
            this.lblConvertFromHex.AutoSize = true;
            this.lblConvertFromHex.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConvertFromHex.Location = new System.Drawing.Point(114, 690);
            this.lblConvertFromHex.Name = "lblConvertFromHex";
            this.lblConvertFromHex.Size = new System.Drawing.Size(147, 18);
            this.lblConvertFromHex.TabIndex = 31;
            this.lblConvertFromHex.Text = "Converted from hex:";
            // 
            // lblHexConversion
            // 
            this.lblHexConversion.BackColor = System.Drawing.Color.Black;
            this.lblHexConversion.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblHexConversion.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHexConversion.ForeColor = System.Drawing.Color.Red;
            this.lblHexConversion.Location = new System.Drawing.Point(369, 681);
            this.lblHexConversion.Name = "lblHexConversion";
            this.lblHexConversion.Size = new System.Drawing.Size(1253, 35);
            this.lblHexConversion.TabIndex = 30;
            this.lblHexConversion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(1495, 18);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(103, 19);
            this.label9.TabIndex = 27;
            this.label9.Text = "Description:";
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(13, 736);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(1823, 1);
            this.label10.TabIndex = 33;
            this.label10.Text = "label10";
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(1297, 749);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(506, 89);
            this.label11.TabIndex = 34;
            this.label11.Text = resources.GetString("label11.Text");
            // 
            // textBox2
            // 
            this.textBox2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox2.Location = new System.Drawing.Point(1409, 844);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(105, 26);
            this.textBox2.TabIndex = 17;
            this.textBox2.Text = "21.446";
            this.textBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox2_KeyPress);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(1297, 847);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(85, 18);
            this.label12.TabIndex = 17;
            this.label12.Text = "Frequency:";
            // 
            // btnSend
            // 
            this.btnSend.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSend.Location = new System.Drawing.Point(1544, 841);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(95, 31);
            this.btnSend.TabIndex = 18;
            this.btnSend.Text = "&Send";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // lblPollingRig
            // 
            this.lblPollingRig.BackColor = System.Drawing.Color.Blue;
            this.lblPollingRig.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPollingRig.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPollingRig.ForeColor = System.Drawing.Color.White;
            this.lblPollingRig.Location = new System.Drawing.Point(834, 546);
            this.lblPollingRig.Name = "lblPollingRig";
            this.lblPollingRig.Size = new System.Drawing.Size(166, 36);
            this.lblPollingRig.TabIndex = 38;
            this.lblPollingRig.Text = "Polling Rig!";
            this.lblPollingRig.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPollingRig.Visible = false;
            this.lblPollingRig.Click += new System.EventHandler(this.lblPollingRig_Click);
            // 
            // lblIcomMessage
            // 
            this.lblIcomMessage.AutoSize = true;
            this.lblIcomMessage.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIcomMessage.Location = new System.Drawing.Point(425, 387);
            this.lblIcomMessage.Name = "lblIcomMessage";
            this.lblIcomMessage.Size = new System.Drawing.Size(386, 17);
            this.lblIcomMessage.TabIndex = 39;
            this.lblIcomMessage.Text = "Icom users change the 64 in the string to the ID of your rig.";
            this.lblIcomMessage.Visible = false;
            // 
            // btnCW
            // 
            this.btnCW.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCW.Location = new System.Drawing.Point(1294, 879);
            this.btnCW.Name = "btnCW";
            this.btnCW.Size = new System.Drawing.Size(55, 30);
            this.btnCW.TabIndex = 19;
            this.btnCW.Text = "CW";
            this.btnCW.UseVisualStyleBackColor = true;
            this.btnCW.Click += new System.EventHandler(this.btnCW_Click);
            // 
            // btnLSB
            // 
            this.btnLSB.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLSB.Location = new System.Drawing.Point(1406, 879);
            this.btnLSB.Name = "btnLSB";
            this.btnLSB.Size = new System.Drawing.Size(55, 30);
            this.btnLSB.TabIndex = 21;
            this.btnLSB.Text = "LSB";
            this.btnLSB.UseVisualStyleBackColor = true;
            this.btnLSB.Click += new System.EventHandler(this.btnLSB_Click);
            // 
            // btnUSB
            // 
            this.btnUSB.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUSB.Location = new System.Drawing.Point(1350, 879);
            this.btnUSB.Name = "btnUSB";
            this.btnUSB.Size = new System.Drawing.Size(55, 30);
            this.btnUSB.TabIndex = 20;
            this.btnUSB.Text = "USB";
            this.btnUSB.UseVisualStyleBackColor = true;
            this.btnUSB.Click += new System.EventHandler(this.btnUSB_Click);
            // 
            // brnAM
            // 
            this.brnAM.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.brnAM.Location = new System.Drawing.Point(1462, 879);
            this.brnAM.Name = "brnAM";
            this.brnAM.Size = new System.Drawing.Size(55, 30);
            this.brnAM.TabIndex = 22;
            this.brnAM.Text = "AM";
            this.brnAM.UseVisualStyleBackColor = true;
            this.brnAM.Click += new System.EventHandler(this.brnAM_Click);
            // 
            // btnFM
            // 
            this.btnFM.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFM.Location = new System.Drawing.Point(1518, 879);
            this.btnFM.Name = "btnFM";
            this.btnFM.Size = new System.Drawing.Size(55, 30);
            this.btnFM.TabIndex = 23;
            this.btnFM.Text = "FM";
            this.btnFM.UseVisualStyleBackColor = true;
            this.btnFM.Click += new System.EventHandler(this.btnFM_Click);
            // 
            // btnRTTY
            // 
            this.btnRTTY.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRTTY.Location = new System.Drawing.Point(1574, 879);
            this.btnRTTY.Name = "btnRTTY";
            this.btnRTTY.Size = new System.Drawing.Size(65, 30);
            this.btnRTTY.TabIndex = 24;
            this.btnRTTY.Text = "RTTY";
            this.btnRTTY.UseVisualStyleBackColor = true;
            this.btnRTTY.Click += new System.EventHandler(this.btnRTTY_Click);
            // 
            // chkChangeBandOnRigFromSoftwareMenu
            // 
            this.chkChangeBandOnRigFromSoftwareMenu.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkChangeBandOnRigFromSoftwareMenu.Location = new System.Drawing.Point(1226, 539);
            this.chkChangeBandOnRigFromSoftwareMenu.Name = "chkChangeBandOnRigFromSoftwareMenu";
            this.chkChangeBandOnRigFromSoftwareMenu.Size = new System.Drawing.Size(242, 75);
            this.chkChangeBandOnRigFromSoftwareMenu.TabIndex = 46;
            this.chkChangeBandOnRigFromSoftwareMenu.Text = "Change band on rig when changing bands with software";
            this.chkChangeBandOnRigFromSoftwareMenu.UseVisualStyleBackColor = true;
            this.chkChangeBandOnRigFromSoftwareMenu.Visible = false;
            this.chkChangeBandOnRigFromSoftwareMenu.CheckedChanged += new System.EventHandler(this.chkChangeBandOnRigFromSoftwareMenu_CheckedChanged);
            // 
            // chkReturnLSBorUSB
            // 
            this.chkReturnLSBorUSB.AutoSize = true;
            this.chkReturnLSBorUSB.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkReturnLSBorUSB.Location = new System.Drawing.Point(887, 271);
            this.chkReturnLSBorUSB.Name = "chkReturnLSBorUSB";
            this.chkReturnLSBorUSB.Size = new System.Drawing.Size(152, 22);
            this.chkReturnLSBorUSB.TabIndex = 30;
            this.chkReturnLSBorUSB.Text = "Return LSB / USB";
            this.chkReturnLSBorUSB.UseVisualStyleBackColor = true;
            this.chkReturnLSBorUSB.CheckedChanged += new System.EventHandler(this.chkReturnLSBorUSB_CheckedChanged);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel1.Location = new System.Drawing.Point(656, 596);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(440, 18);
            this.linkLabel1.TabIndex = 25;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "For more information on rig interface cables, please click here!";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point(2, 2);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(1, 917);
            this.label13.TabIndex = 250;
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(1835, 2);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(1, 917);
            this.label14.TabIndex = 251;
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(2, 2);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(1834, 1);
            this.label15.TabIndex = 252;
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(2, 918);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(1834, 1);
            this.label16.TabIndex = 253;
            // 
            // button4
            // 
            this.button4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button4.Location = new System.Drawing.Point(1484, 578);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(331, 36);
            this.button4.TabIndex = 254;
            this.button4.Text = "View Rig Interface Help";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // chkImmediateFrequencyChangeCommands
            // 
            this.chkImmediateFrequencyChangeCommands.AutoSize = true;
            this.chkImmediateFrequencyChangeCommands.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkImmediateFrequencyChangeCommands.Location = new System.Drawing.Point(1164, 271);
            this.chkImmediateFrequencyChangeCommands.Name = "chkImmediateFrequencyChangeCommands";
            this.chkImmediateFrequencyChangeCommands.Size = new System.Drawing.Size(255, 22);
            this.chkImmediateFrequencyChangeCommands.TabIndex = 256;
            this.chkImmediateFrequencyChangeCommands.Text = "Immediately Execute Commands";
            this.chkImmediateFrequencyChangeCommands.UseVisualStyleBackColor = true;
            this.chkImmediateFrequencyChangeCommands.CheckedChanged += new System.EventHandler(this.chkImmediateFrequencyChangeCommands_CheckedChanged);
            // 
            // chkFrequencyFormOnStartup
            // 
            this.chkFrequencyFormOnStartup.AutoSize = true;
            this.chkFrequencyFormOnStartup.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkFrequencyFormOnStartup.Location = new System.Drawing.Point(887, 299);
            this.chkFrequencyFormOnStartup.Name = "chkFrequencyFormOnStartup";
            this.chkFrequencyFormOnStartup.Size = new System.Drawing.Size(318, 22);
            this.chkFrequencyFormOnStartup.TabIndex = 257;
            this.chkFrequencyFormOnStartup.Text = "Show Frequency Change Form on Startup";
            this.chkFrequencyFormOnStartup.UseVisualStyleBackColor = true;
            this.chkFrequencyFormOnStartup.CheckedChanged += new System.EventHandler(this.chkFrequencyFormOnStartup_CheckedChanged);
            // 
            // button5
            // 
            this.button5.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button5.Location = new System.Drawing.Point(12, 568);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(169, 33);
            this.button5.TabIndex = 258;
            this.button5.Text = "Save Settings";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button6
            // 
            this.button6.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button6.Location = new System.Drawing.Point(200, 568);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(169, 33);
            this.button6.TabIndex = 259;
            this.button6.Text = "Load Settings";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // chkDontSendCWMode
            // 
            this.chkDontSendCWMode.AutoSize = true;
            this.chkDontSendCWMode.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDontSendCWMode.Location = new System.Drawing.Point(887, 327);
            this.chkDontSendCWMode.Name = "chkDontSendCWMode";
            this.chkDontSendCWMode.Size = new System.Drawing.Size(483, 22);
            this.chkDontSendCWMode.TabIndex = 260;
            this.chkDontSendCWMode.Text = "Don\'t Send CW Mode Change if on CW (so CW filters won\'t reset)";
            this.chkDontSendCWMode.UseVisualStyleBackColor = true;
            this.chkDontSendCWMode.CheckedChanged += new System.EventHandler(this.chkDontSendCWMode_CheckedChanged);
            // 
            // lblN3FJPAPI
            // 
            this.lblN3FJPAPI.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblN3FJPAPI.Location = new System.Drawing.Point(391, 353);
            this.lblN3FJPAPI.Name = "lblN3FJPAPI";
            this.lblN3FJPAPI.Size = new System.Drawing.Size(427, 73);
            this.lblN3FJPAPI.TabIndex = 261;
            this.lblN3FJPAPI.Text = "Another FENVIDEX Software program must be interfaced directly to your rig and that p" +
    "rogram\'s API must be enabled (Settings > API)";
            this.lblN3FJPAPI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblN3FJPAPI.Visible = false;
            // 
            // btnTX
            // 
            this.btnTX.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTX.Location = new System.Drawing.Point(1652, 879);
            this.btnTX.Name = "btnTX";
            this.btnTX.Size = new System.Drawing.Size(55, 30);
            this.btnTX.TabIndex = 262;
            this.btnTX.Text = "TX";
            this.btnTX.UseVisualStyleBackColor = true;
            this.btnTX.Click += new System.EventHandler(this.btnTX_Click);
            // 
            // btnRX
            // 
            this.btnRX.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRX.Location = new System.Drawing.Point(1711, 879);
            this.btnRX.Name = "btnRX";
            this.btnRX.Size = new System.Drawing.Size(55, 30);
            this.btnRX.TabIndex = 263;
            this.btnRX.Text = "RX";
            this.btnRX.UseVisualStyleBackColor = true;
            this.btnRX.Click += new System.EventHandler(this.btnRX_Click);
            // 
            // txtRig1
            // 
            this.txtRig1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRig1.Location = new System.Drawing.Point(69, 788);
            this.txtRig1.Name = "txtRig1";
            this.txtRig1.Size = new System.Drawing.Size(250, 21);
            this.txtRig1.TabIndex = 264;
            this.txtRig1.TextChanged += new System.EventHandler(this.txtRig1_TextChanged);
            this.txtRig1.Leave += new System.EventHandler(this.txtRig1_Leave);
            // 
            // txtRig2
            // 
            this.txtRig2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRig2.Location = new System.Drawing.Point(69, 825);
            this.txtRig2.Name = "txtRig2";
            this.txtRig2.Size = new System.Drawing.Size(250, 21);
            this.txtRig2.TabIndex = 265;
            this.txtRig2.TextChanged += new System.EventHandler(this.txtRig2_TextChanged);
            this.txtRig2.Leave += new System.EventHandler(this.txtRig2_Leave);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(14, 788);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(49, 18);
            this.label17.TabIndex = 266;
            this.label17.Text = "Rig 1:";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(14, 825);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(49, 18);
            this.label18.TabIndex = 267;
            this.label18.Text = "Rig 2:";
            // 
            // btnBrowseR1
            // 
            this.btnBrowseR1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowseR1.Location = new System.Drawing.Point(325, 781);
            this.btnBrowseR1.Name = "btnBrowseR1";
            this.btnBrowseR1.Size = new System.Drawing.Size(89, 33);
            this.btnBrowseR1.TabIndex = 268;
            this.btnBrowseR1.Text = "Browse";
            this.btnBrowseR1.UseVisualStyleBackColor = true;
            this.btnBrowseR1.Click += new System.EventHandler(this.btnBrowseR1_Click);
            // 
            // btnBrowseR2
            // 
            this.btnBrowseR2.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowseR2.Location = new System.Drawing.Point(325, 820);
            this.btnBrowseR2.Name = "btnBrowseR2";
            this.btnBrowseR2.Size = new System.Drawing.Size(89, 33);
            this.btnBrowseR2.TabIndex = 269;
            this.btnBrowseR2.Text = "Browse";
            this.btnBrowseR2.UseVisualStyleBackColor = true;
            this.btnBrowseR2.Click += new System.EventHandler(this.btnBrowseR2_Click);
            // 
            // label19
            // 
            this.label19.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(13, 749);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(418, 26);
            this.label19.TabIndex = 270;
            this.label19.Text = "Multi Radio Configuration: (Main Form Ctrl + X)";
            // 
            // brnMRHelp
            // 
            this.brnMRHelp.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.brnMRHelp.Location = new System.Drawing.Point(69, 869);
            this.brnMRHelp.Name = "brnMRHelp";
            this.brnMRHelp.Size = new System.Drawing.Size(118, 33);
            this.brnMRHelp.TabIndex = 271;
            this.brnMRHelp.Text = "Help";
            this.brnMRHelp.UseVisualStyleBackColor = true;
            this.brnMRHelp.Click += new System.EventHandler(this.brnMRHelp_Click);
            // 
            // btnMRTest
            // 
            this.btnMRTest.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMRTest.Location = new System.Drawing.Point(201, 869);
            this.btnMRTest.Name = "btnMRTest";
            this.btnMRTest.Size = new System.Drawing.Size(213, 33);
            this.btnMRTest.TabIndex = 272;
            this.btnMRTest.Text = "Test Swap";
            this.btnMRTest.UseVisualStyleBackColor = true;
            this.btnMRTest.Click += new System.EventHandler(this.btnMRTest_Click);
            // 
            // label20
            // 
            this.label20.BackColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(480, 736);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(1, 182);
            this.label20.TabIndex = 273;
            // 
            // label21
            // 
            this.label21.BackColor = System.Drawing.Color.Black;
            this.label21.Location = new System.Drawing.Point(1258, 736);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(1, 182);
            this.label21.TabIndex = 274;
            // 
            // chkDontSendModeChange
            // 
            this.chkDontSendModeChange.AutoSize = true;
            this.chkDontSendModeChange.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDontSendModeChange.Location = new System.Drawing.Point(887, 354);
            this.chkDontSendModeChange.Name = "chkDontSendModeChange";
            this.chkDontSendModeChange.Size = new System.Drawing.Size(485, 22);
            this.chkDontSendModeChange.TabIndex = 275;
            this.chkDontSendModeChange.Text = "Don\'t Send Mode Change with Freq (useful when operating digital)";
            this.chkDontSendModeChange.UseVisualStyleBackColor = true;
            this.chkDontSendModeChange.CheckedChanged += new System.EventHandler(this.chkDontSendModeChange_CheckedChanged);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(1343, 383);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(105, 18);
            this.label22.TabIndex = 276;
            this.label22.Text = "Offset in Hertz";
            // 
            // txtOffset
            // 
            this.txtOffset.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOffset.Location = new System.Drawing.Point(1351, 404);
            this.txtOffset.Name = "txtOffset";
            this.txtOffset.Size = new System.Drawing.Size(97, 22);
            this.txtOffset.TabIndex = 277;
            this.txtOffset.Text = "0";
            this.txtOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtOffset.Leave += new System.EventHandler(this.txtOffset_Leave);
            // 
            // chkAddOffset
            // 
            this.chkAddOffset.AutoSize = true;
            this.chkAddOffset.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAddOffset.Location = new System.Drawing.Point(887, 382);
            this.chkAddOffset.Name = "chkAddOffset";
            this.chkAddOffset.Size = new System.Drawing.Size(341, 22);
            this.chkAddOffset.TabIndex = 278;
            this.chkAddOffset.Text = "Add Offset to Frequency Change (CW && DIG)";
            this.chkAddOffset.UseVisualStyleBackColor = true;
            this.chkAddOffset.CheckedChanged += new System.EventHandler(this.chkAddOffset_CheckedChanged);
            // 
            // chkInvertKeyboardUpDown
            // 
            this.chkInvertKeyboardUpDown.AutoSize = true;
            this.chkInvertKeyboardUpDown.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkInvertKeyboardUpDown.Location = new System.Drawing.Point(887, 410);
            this.chkInvertKeyboardUpDown.Name = "chkInvertKeyboardUpDown";
            this.chkInvertKeyboardUpDown.Size = new System.Drawing.Size(290, 22);
            this.chkInvertKeyboardUpDown.TabIndex = 279;
            this.chkInvertKeyboardUpDown.Text = "Invert Keyboard Tuning Up / Down + / -";
            this.chkInvertKeyboardUpDown.UseVisualStyleBackColor = true;
            this.chkInvertKeyboardUpDown.CheckedChanged += new System.EventHandler(this.chkInvertKeyboardUpDown_CheckedChanged);
            // 
            // frmRigInterface
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1838, 922);
            this.ControlBox = false;
            this.Controls.Add(this.chkInvertKeyboardUpDown);
            this.Controls.Add(this.chkAddOffset);
            this.Controls.Add(this.txtOffset);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.chkDontSendModeChange);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.btnMRTest);
            this.Controls.Add(this.brnMRHelp);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.btnBrowseR2);
            this.Controls.Add(this.btnBrowseR1);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.txtRig2);
            this.Controls.Add(this.txtRig1);
            this.Controls.Add(this.btnRX);
            this.Controls.Add(this.btnTX);
            this.Controls.Add(this.lblN3FJPAPI);
            this.Controls.Add(this.chkDontSendCWMode);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.chkFrequencyFormOnStartup);
            this.Controls.Add(this.chkImmediateFrequencyChangeCommands);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.chkReturnLSBorUSB);
            this.Controls.Add(this.chkChangeBandOnRigFromSoftwareMenu);
            this.Controls.Add(this.btnRTTY);
            this.Controls.Add(this.btnFM);
            this.Controls.Add(this.brnAM);
            this.Controls.Add(this.btnUSB);
            this.Controls.Add(this.btnLSB);
            this.Controls.Add(this.btnCW);
            this.Controls.Add(this.lblIcomMessage);
            this.Controls.Add(this.lblPollingRig);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.lblConvertFromHex);
            this.Controls.Add(this.lblHexConversion);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lblBufferRaw);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblMode);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.lblFrequency);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.chkConvertToHex);
            this.Controls.Add(this.chkUseFrequency);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtReadMode);
            this.Controls.Add(this.txtReadFrequency);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lstRigName);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.listBoxComPortList);
            this.Controls.Add(this.btnDone);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmRigInterface";
            this.Text = "Rig Interface Setup 2.8    (Ctrl R)";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmRigInterface_FormClosed);
            this.Load += new System.EventHandler(this.frmRigInterface_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmRigInterface_KeyPress);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private RigInterface RFI;

        private System.Windows.Forms.Button btnDone;
        private System.Windows.Forms.ListBox listBoxComPortList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox lstRigName;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbBaud12;
        private System.Windows.Forms.TextBox txtReadFrequency;
        private System.Windows.Forms.TextBox txtReadMode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton rbBaud56;
        private System.Windows.Forms.RadioButton rbBaud384;
        private System.Windows.Forms.RadioButton rbBaud288;
        private System.Windows.Forms.RadioButton rbBaud192;
        private System.Windows.Forms.RadioButton rbBaud144;
        private System.Windows.Forms.RadioButton rbBaud96;
        private System.Windows.Forms.RadioButton rbBaud48;
        private System.Windows.Forms.RadioButton rbBaud24;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbParityNone;
        private System.Windows.Forms.RadioButton rbParityOdd;
        private System.Windows.Forms.RadioButton rbParityEven;
        private System.Windows.Forms.RadioButton rbPollingRate10sec;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton rbDataBits8;
        private System.Windows.Forms.RadioButton rbDataBits7;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton rbStopBits2;
        private System.Windows.Forms.RadioButton rbStopBits1;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RadioButton rbConnectPowerNone;
        private System.Windows.Forms.RadioButton rbConnectPowerRTS;
        private System.Windows.Forms.RadioButton rbConnectPowerDTR;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.RadioButton rbPollingRate100ms;
        private System.Windows.Forms.RadioButton rbPollingRate500ms;
        private System.Windows.Forms.RadioButton rbPollingRate2sec;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.RadioButton rbModeDetermineByRig;
        private System.Windows.Forms.RadioButton rbModeDetermineByFrequency;
        private System.Windows.Forms.RadioButton rbModeDetermineByDontUse;
        private System.Windows.Forms.CheckBox chkUseFrequency;
        private System.Windows.Forms.CheckBox chkConvertToHex;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label lblFrequency;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label lblMode;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblBufferRaw;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblConvertFromHex;
        private System.Windows.Forms.Label lblHexConversion;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Label lblPollingRig;
        private System.Windows.Forms.Label lblIcomMessage;
        private System.Windows.Forms.Button btnCW;
        private System.Windows.Forms.Button btnLSB;
        private System.Windows.Forms.Button btnUSB;
        private System.Windows.Forms.Button brnAM;
        private System.Windows.Forms.Button btnFM;
        private System.Windows.Forms.Button btnRTTY;
        private System.Windows.Forms.CheckBox chkChangeBandOnRigFromSoftwareMenu;
        private System.Windows.Forms.CheckBox chkReturnLSBorUSB;
        private System.Windows.Forms.RadioButton rbBaud115;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.RadioButton rbConnectPowerBoth;
        private System.Windows.Forms.CheckBox chkImmediateFrequencyChangeCommands;
        private System.Windows.Forms.Button btnOtherBaudRate;
        private System.Windows.Forms.CheckBox chkFrequencyFormOnStartup;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.CheckBox chkDontSendCWMode;
        private System.Windows.Forms.Label lblN3FJPAPI;
        private System.Windows.Forms.Button btnTX;
        private System.Windows.Forms.Button btnRX;
        private System.Windows.Forms.TextBox txtRig1;
        private System.Windows.Forms.TextBox txtRig2;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button btnBrowseR1;
        private System.Windows.Forms.Button btnBrowseR2;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Button brnMRHelp;
        private System.Windows.Forms.Button btnMRTest;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.CheckBox chkDontSendModeChange;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtOffset;
        private System.Windows.Forms.CheckBox chkAddOffset;
        private System.Windows.Forms.CheckBox chkFrequencyAllModes;
        private System.Windows.Forms.CheckBox chkInvertKeyboardUpDown;
    }
}
