namespace ZalleDor
{
    partial class frmDXSpotting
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDXSpotting));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtTelnetPort = new System.Windows.Forms.TextBox();
            this.chkEnableTelnet = new System.Windows.Forms.CheckBox();
            this.txtDXData = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtTextToSend = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.button1 = new System.Windows.Forms.Button();
            this.btnSpotLast = new System.Windows.Forms.Button();
            this.txtPercentOfForm = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.chk5Min = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.chkAF = new System.Windows.Forms.CheckBox();
            this.chkAS = new System.Windows.Forms.CheckBox();
            this.chkEU = new System.Windows.Forms.CheckBox();
            this.chkNA = new System.Windows.Forms.CheckBox();
            this.chkOC = new System.Windows.Forms.CheckBox();
            this.chkSA = new System.Windows.Forms.CheckBox();
            this.chkDXAudio = new System.Windows.Forms.CheckBox();
            this.chkNeededSpotAudio = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.chkNeedSpotSpeak = new System.Windows.Forms.CheckBox();
            this.chkDXSpeak = new System.Windows.Forms.CheckBox();
            this.label17 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.txtLoginCommand = new System.Windows.Forms.TextBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.txtTelnetLogin = new System.Windows.Forms.TextBox();
            this.txtTelnetHost = new System.Windows.Forms.ComboBox();
            this.chkBandMap = new System.Windows.Forms.CheckBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.chkLargeList = new System.Windows.Forms.CheckBox();
            this.butDelDXSite = new System.Windows.Forms.Button();
            this.lblDisableReminder = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(254, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 17);
            this.label1.TabIndex = 3;
            this.label1.Text = "Telnet Host:";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(411, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 37);
            this.label2.TabIndex = 4;
            this.label2.Text = "Telnet Port:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(498, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(105, 37);
            this.label3.TabIndex = 5;
            this.label3.Text = "Telnet Login (call sign):";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label3.Click += new System.EventHandler(this.label3_Click);
            // 
            // txtTelnetPort
            // 
            this.txtTelnetPort.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTelnetPort.Location = new System.Drawing.Point(423, 55);
            this.txtTelnetPort.Name = "txtTelnetPort";
            this.txtTelnetPort.Size = new System.Drawing.Size(47, 26);
            this.txtTelnetPort.TabIndex = 4;
            this.txtTelnetPort.Text = "23";
            // 
            // chkEnableTelnet
            // 
            this.chkEnableTelnet.AutoSize = true;
            this.chkEnableTelnet.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkEnableTelnet.Location = new System.Drawing.Point(767, 13);
            this.chkEnableTelnet.Name = "chkEnableTelnet";
            this.chkEnableTelnet.Size = new System.Drawing.Size(177, 23);
            this.chkEnableTelnet.TabIndex = 7;
            this.chkEnableTelnet.Text = "Enable DX Spotting";
            this.chkEnableTelnet.UseVisualStyleBackColor = true;
            this.chkEnableTelnet.CheckedChanged += new System.EventHandler(this.chkEnableTelnet_CheckedChanged);
            // 
            // txtDXData
            // 
            this.txtDXData.BackColor = System.Drawing.Color.MidnightBlue;
            this.txtDXData.Font = new System.Drawing.Font("Courier New", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDXData.ForeColor = System.Drawing.Color.White;
            this.txtDXData.Location = new System.Drawing.Point(32, 162);
            this.txtDXData.Multiline = true;
            this.txtDXData.Name = "txtDXData";
            this.txtDXData.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDXData.Size = new System.Drawing.Size(1100, 609);
            this.txtDXData.TabIndex = 100;
            this.txtDXData.TextChanged += new System.EventHandler(this.txtDXData_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(29, 806);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(371, 18);
            this.label4.TabIndex = 7;
            this.label4.Text = "Please type text to send here and then press enter:";
            // 
            // txtTextToSend
            // 
            this.txtTextToSend.Enabled = false;
            this.txtTextToSend.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTextToSend.Location = new System.Drawing.Point(462, 806);
            this.txtTextToSend.Name = "txtTextToSend";
            this.txtTextToSend.Size = new System.Drawing.Size(369, 26);
            this.txtTextToSend.TabIndex = 10;
            this.txtTextToSend.TextChanged += new System.EventHandler(this.txtTextToSend_TextChanged);
            this.txtTextToSend.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTextToSend_KeyPress);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButton2);
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(32, 22);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(184, 82);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Data Source";
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton2.Location = new System.Drawing.Point(28, 47);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(94, 21);
            this.radioButton2.TabIndex = 2;
            this.radioButton2.Text = "LAN Relay";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton1.Location = new System.Drawing.Point(28, 21);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(98, 21);
            this.radioButton1.TabIndex = 1;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Telnet Host";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(1049, 797);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(83, 43);
            this.button1.TabIndex = 13;
            this.button1.Text = "&Done";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnSpotLast
            // 
            this.btnSpotLast.Enabled = false;
            this.btnSpotLast.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSpotLast.Location = new System.Drawing.Point(934, 797);
            this.btnSpotLast.Name = "btnSpotLast";
            this.btnSpotLast.Size = new System.Drawing.Size(104, 43);
            this.btnSpotLast.TabIndex = 12;
            this.btnSpotLast.Text = "&Spot Last";
            this.btnSpotLast.UseVisualStyleBackColor = true;
            this.btnSpotLast.Click += new System.EventHandler(this.btnSpotLast_Click);
            // 
            // txtPercentOfForm
            // 
            this.txtPercentOfForm.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPercentOfForm.Location = new System.Drawing.Point(1049, 42);
            this.txtPercentOfForm.Name = "txtPercentOfForm";
            this.txtPercentOfForm.Size = new System.Drawing.Size(50, 26);
            this.txtPercentOfForm.TabIndex = 9;
            this.txtPercentOfForm.Text = "12";
            this.txtPercentOfForm.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPercentOfForm.TextChanged += new System.EventHandler(this.txtPercentOfForm_TextChanged);
            this.txtPercentOfForm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPercentOfForm_KeyPress);
            this.txtPercentOfForm.Leave += new System.EventHandler(this.txtPercentOfForm_Leave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(1046, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(76, 17);
            this.label5.TabIndex = 6;
            this.label5.Text = "% of Form";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(1105, 44);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(21, 17);
            this.label6.TabIndex = 12;
            this.label6.Text = "%";
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(13, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(1134, 1);
            this.label7.TabIndex = 13;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(13, 848);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(1134, 1);
            this.label8.TabIndex = 14;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(13, 10);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(1, 838);
            this.label9.TabIndex = 15;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(1146, 10);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(1, 838);
            this.label10.TabIndex = 16;
            // 
            // chk5Min
            // 
            this.chk5Min.AutoSize = true;
            this.chk5Min.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk5Min.Location = new System.Drawing.Point(767, 36);
            this.chk5Min.Name = "chk5Min";
            this.chk5Min.Size = new System.Drawing.Size(181, 21);
            this.chk5Min.TabIndex = 8;
            this.chk5Min.Text = "Enable 3 Min Keep Alive";
            this.chk5Min.UseVisualStyleBackColor = true;
            this.chk5Min.CheckedChanged += new System.EventHandler(this.chk5Min_CheckedChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(29, 129);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(346, 17);
            this.label11.TabIndex = 17;
            this.label11.Text = "Display spots for these continents on the main form:";
            // 
            // chkAF
            // 
            this.chkAF.AutoSize = true;
            this.chkAF.Checked = true;
            this.chkAF.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAF.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAF.Location = new System.Drawing.Point(436, 115);
            this.chkAF.Name = "chkAF";
            this.chkAF.Size = new System.Drawing.Size(45, 21);
            this.chkAF.TabIndex = 18;
            this.chkAF.Text = "AF";
            this.chkAF.UseVisualStyleBackColor = true;
            this.chkAF.CheckedChanged += new System.EventHandler(this.chkAF_CheckedChanged);
            // 
            // chkAS
            // 
            this.chkAS.AutoSize = true;
            this.chkAS.Checked = true;
            this.chkAS.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAS.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAS.Location = new System.Drawing.Point(436, 138);
            this.chkAS.Name = "chkAS";
            this.chkAS.Size = new System.Drawing.Size(46, 21);
            this.chkAS.TabIndex = 19;
            this.chkAS.Text = "AS";
            this.chkAS.UseVisualStyleBackColor = true;
            this.chkAS.CheckedChanged += new System.EventHandler(this.chkAS_CheckedChanged);
            // 
            // chkEU
            // 
            this.chkEU.AutoSize = true;
            this.chkEU.Checked = true;
            this.chkEU.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEU.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkEU.Location = new System.Drawing.Point(487, 115);
            this.chkEU.Name = "chkEU";
            this.chkEU.Size = new System.Drawing.Size(47, 21);
            this.chkEU.TabIndex = 20;
            this.chkEU.Text = "EU";
            this.chkEU.UseVisualStyleBackColor = true;
            this.chkEU.CheckedChanged += new System.EventHandler(this.chkEU_CheckedChanged);
            // 
            // chkNA
            // 
            this.chkNA.AutoSize = true;
            this.chkNA.Checked = true;
            this.chkNA.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkNA.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkNA.Location = new System.Drawing.Point(487, 138);
            this.chkNA.Name = "chkNA";
            this.chkNA.Size = new System.Drawing.Size(46, 21);
            this.chkNA.TabIndex = 21;
            this.chkNA.Text = "NA";
            this.chkNA.UseVisualStyleBackColor = true;
            this.chkNA.CheckedChanged += new System.EventHandler(this.chkNA_CheckedChanged);
            // 
            // chkOC
            // 
            this.chkOC.AutoSize = true;
            this.chkOC.Checked = true;
            this.chkOC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOC.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkOC.Location = new System.Drawing.Point(540, 115);
            this.chkOC.Name = "chkOC";
            this.chkOC.Size = new System.Drawing.Size(50, 21);
            this.chkOC.TabIndex = 22;
            this.chkOC.Text = "OC";
            this.chkOC.UseVisualStyleBackColor = true;
            this.chkOC.CheckedChanged += new System.EventHandler(this.chkOC_CheckedChanged);
            // 
            // chkSA
            // 
            this.chkSA.AutoSize = true;
            this.chkSA.Checked = true;
            this.chkSA.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSA.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSA.Location = new System.Drawing.Point(540, 138);
            this.chkSA.Name = "chkSA";
            this.chkSA.Size = new System.Drawing.Size(46, 21);
            this.chkSA.TabIndex = 23;
            this.chkSA.Text = "SA";
            this.chkSA.UseVisualStyleBackColor = true;
            this.chkSA.CheckedChanged += new System.EventHandler(this.chkSA_CheckedChanged);
            // 
            // chkDXAudio
            // 
            this.chkDXAudio.AutoSize = true;
            this.chkDXAudio.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDXAudio.Location = new System.Drawing.Point(905, 114);
            this.chkDXAudio.Name = "chkDXAudio";
            this.chkDXAudio.Size = new System.Drawing.Size(50, 22);
            this.chkDXAudio.TabIndex = 24;
            this.chkDXAudio.Text = "DX";
            this.chkDXAudio.UseVisualStyleBackColor = true;
            this.chkDXAudio.CheckedChanged += new System.EventHandler(this.chkDXAudio_CheckedChanged);
            // 
            // chkNeededSpotAudio
            // 
            this.chkNeededSpotAudio.AutoSize = true;
            this.chkNeededSpotAudio.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkNeededSpotAudio.Location = new System.Drawing.Point(972, 114);
            this.chkNeededSpotAudio.Name = "chkNeededSpotAudio";
            this.chkNeededSpotAudio.Size = new System.Drawing.Size(120, 22);
            this.chkNeededSpotAudio.TabIndex = 25;
            this.chkNeededSpotAudio.Text = "Needed Spot";
            this.chkNeededSpotAudio.UseVisualStyleBackColor = true;
            this.chkNeededSpotAudio.CheckedChanged += new System.EventHandler(this.chkNeededSpotAudio_CheckedChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(768, 115);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(96, 18);
            this.label12.TabIndex = 26;
            this.label12.Text = "Audio Alerts:";
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point(14, 106);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(1134, 1);
            this.label13.TabIndex = 27;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(768, 138);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(111, 18);
            this.label14.TabIndex = 28;
            this.label14.Text = "Speak Details:";
            // 
            // chkNeedSpotSpeak
            // 
            this.chkNeedSpotSpeak.AutoSize = true;
            this.chkNeedSpotSpeak.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkNeedSpotSpeak.Location = new System.Drawing.Point(972, 138);
            this.chkNeedSpotSpeak.Name = "chkNeedSpotSpeak";
            this.chkNeedSpotSpeak.Size = new System.Drawing.Size(120, 22);
            this.chkNeedSpotSpeak.TabIndex = 30;
            this.chkNeedSpotSpeak.Text = "Needed Spot";
            this.chkNeedSpotSpeak.UseVisualStyleBackColor = true;
            this.chkNeedSpotSpeak.Visible = false;
            this.chkNeedSpotSpeak.CheckedChanged += new System.EventHandler(this.chkNeedSpotSpeak_CheckedChanged);
            // 
            // chkDXSpeak
            // 
            this.chkDXSpeak.AutoSize = true;
            this.chkDXSpeak.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDXSpeak.Location = new System.Drawing.Point(905, 138);
            this.chkDXSpeak.Name = "chkDXSpeak";
            this.chkDXSpeak.Size = new System.Drawing.Size(50, 22);
            this.chkDXSpeak.TabIndex = 29;
            this.chkDXSpeak.Text = "DX";
            this.chkDXSpeak.UseVisualStyleBackColor = true;
            this.chkDXSpeak.CheckedChanged += new System.EventHandler(this.chkDXSpeak_CheckedChanged);
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.Black;
            this.label17.Location = new System.Drawing.Point(755, 9);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(1, 151);
            this.label17.TabIndex = 33;
            // 
            // button2
            // 
            this.button2.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.Location = new System.Drawing.Point(615, 115);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(134, 41);
            this.button2.TabIndex = 34;
            this.button2.Text = "&More Filtering";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(608, 17);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(141, 37);
            this.label15.TabIndex = 35;
            this.label15.Text = "Login Command (optional):";
            this.label15.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtLoginCommand
            // 
            this.txtLoginCommand.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLoginCommand.Location = new System.Drawing.Point(632, 55);
            this.txtLoginCommand.Name = "txtLoginCommand";
            this.txtLoginCommand.Size = new System.Drawing.Size(100, 26);
            this.txtLoginCommand.TabIndex = 6;
            // 
            // btnSend
            // 
            this.btnSend.Enabled = false;
            this.btnSend.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSend.Location = new System.Drawing.Point(841, 797);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(83, 43);
            this.btnSend.TabIndex = 11;
            this.btnSend.Text = "S&end";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // txtTelnetLogin
            // 
            this.txtTelnetLogin.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTelnetLogin.Location = new System.Drawing.Point(506, 55);
            this.txtTelnetLogin.Name = "txtTelnetLogin";
            this.txtTelnetLogin.Size = new System.Drawing.Size(80, 26);
            this.txtTelnetLogin.TabIndex = 5;
            this.txtTelnetLogin.TextChanged += new System.EventHandler(this.txtTelnetLogin_TextChanged);
            this.txtTelnetLogin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTelnetLogin_KeyPress);
            this.txtTelnetLogin.Leave += new System.EventHandler(this.txtTelnetLogin_Leave);
            // 
            // txtTelnetHost
            // 
            this.txtTelnetHost.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTelnetHost.FormattingEnabled = true;
            this.txtTelnetHost.Location = new System.Drawing.Point(222, 55);
            this.txtTelnetHost.Name = "txtTelnetHost";
            this.txtTelnetHost.Size = new System.Drawing.Size(162, 26);
            this.txtTelnetHost.TabIndex = 3;
            this.txtTelnetHost.SelectedValueChanged += new System.EventHandler(this.txtTelnetHost_SelectedValueChanged);
            this.txtTelnetHost.Leave += new System.EventHandler(this.txtTelnetHost_Leave);
            this.txtTelnetHost.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtTelnetHost_MouseDown);
            // 
            // chkBandMap
            // 
            this.chkBandMap.AutoSize = true;
            this.chkBandMap.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBandMap.Location = new System.Drawing.Point(767, 58);
            this.chkBandMap.Name = "chkBandMap";
            this.chkBandMap.Size = new System.Drawing.Size(255, 21);
            this.chkBandMap.TabIndex = 101;
            this.chkBandMap.Text = "Show Band Map on Startup (Ctrl E)";
            this.chkBandMap.UseVisualStyleBackColor = true;
            this.chkBandMap.CheckedChanged += new System.EventHandler(this.chkBandMap_CheckedChanged);
            // 
            // linkLabel1
            // 
            this.linkLabel1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel1.Location = new System.Drawing.Point(32, 774);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(1100, 22);
            this.linkLabel1.TabIndex = 102;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Press Ctrl E from the main form to display the band map!  Click here to learn more!";
            this.linkLabel1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // chkLargeList
            // 
            this.chkLargeList.AutoSize = true;
            this.chkLargeList.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkLargeList.Location = new System.Drawing.Point(767, 80);
            this.chkLargeList.Name = "chkLargeList";
            this.chkLargeList.Size = new System.Drawing.Size(305, 21);
            this.chkLargeList.TabIndex = 103;
            this.chkLargeList.Text = "Show Large Form on Startup (Ctrl+Shift D)";
            this.chkLargeList.UseVisualStyleBackColor = true;
            this.chkLargeList.CheckedChanged += new System.EventHandler(this.chkLargeList_CheckedChanged);
            // 
            // butDelDXSite
            // 
            this.butDelDXSite.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butDelDXSite.Location = new System.Drawing.Point(222, 82);
            this.butDelDXSite.Name = "butDelDXSite";
            this.butDelDXSite.Size = new System.Drawing.Size(162, 22);
            this.butDelDXSite.TabIndex = 104;
            this.butDelDXSite.Text = "&Delete Host From List";
            this.butDelDXSite.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.butDelDXSite.UseVisualStyleBackColor = true;
            this.butDelDXSite.Click += new System.EventHandler(this.butDelDXSite_Click);
            // 
            // lblDisableReminder
            // 
            this.lblDisableReminder.AutoSize = true;
            this.lblDisableReminder.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDisableReminder.Location = new System.Drawing.Point(420, 87);
            this.lblDisableReminder.Name = "lblDisableReminder";
            this.lblDisableReminder.Size = new System.Drawing.Size(290, 16);
            this.lblDisableReminder.TabIndex = 105;
            this.lblDisableReminder.Text = "Deselect Enable DX Spotting to change settings.";
            this.lblDisableReminder.Visible = false;
            // 
            // frmDXSpotting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1160, 857);
            this.ControlBox = false;
            this.Controls.Add(this.lblDisableReminder);
            this.Controls.Add(this.butDelDXSite);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.chkBandMap);
            this.Controls.Add(this.txtTelnetHost);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.txtLoginCommand);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.chkNeedSpotSpeak);
            this.Controls.Add(this.chkDXSpeak);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.chkNeededSpotAudio);
            this.Controls.Add(this.chkDXAudio);
            this.Controls.Add(this.chkSA);
            this.Controls.Add(this.chkOC);
            this.Controls.Add(this.chkNA);
            this.Controls.Add(this.chkEU);
            this.Controls.Add(this.chkAS);
            this.Controls.Add(this.chkAF);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.chk5Min);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtPercentOfForm);
            this.Controls.Add(this.btnSpotLast);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txtDXData);
            this.Controls.Add(this.chkEnableTelnet);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtTelnetPort);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtTelnetLogin);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtTextToSend);
            this.Controls.Add(this.chkLargeList);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmDXSpotting";
            this.Text = "DX Spotting Setup    (Ctrl D)";
            this.Activated += new System.EventHandler(this.frmDXSpotting_Activated);
            this.Load += new System.EventHandler(this.frmDXSpotting_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmDXSpotting_KeyPress);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtTelnetPort;
        private System.Windows.Forms.CheckBox chkEnableTelnet;
        private System.Windows.Forms.TextBox txtDXData;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtTextToSend;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnSpotLast;
        private System.Windows.Forms.TextBox txtPercentOfForm;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox chk5Min;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.CheckBox chkAF;
        private System.Windows.Forms.CheckBox chkAS;
        private System.Windows.Forms.CheckBox chkEU;
        private System.Windows.Forms.CheckBox chkNA;
        private System.Windows.Forms.CheckBox chkOC;
        private System.Windows.Forms.CheckBox chkSA;
        private System.Windows.Forms.CheckBox chkDXAudio;
        private System.Windows.Forms.CheckBox chkNeededSpotAudio;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.CheckBox chkNeedSpotSpeak;
        private System.Windows.Forms.CheckBox chkDXSpeak;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtLoginCommand;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.TextBox txtTelnetLogin;
        private System.Windows.Forms.ComboBox txtTelnetHost;
        private System.Windows.Forms.CheckBox chkBandMap;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.CheckBox chkLargeList;
        private System.Windows.Forms.Button butDelDXSite;
        private System.Windows.Forms.Label lblDisableReminder;
    }
}
