namespace ZalleDor
{
    partial class frmCW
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
            this.lblPort = new System.Windows.Forms.Label();
            this.cboPort = new System.Windows.Forms.ComboBox();
            this.grpKeying = new System.Windows.Forms.GroupBox();
            this.rbKeying0 = new System.Windows.Forms.RadioButton();
            this.rbKeying1 = new System.Windows.Forms.RadioButton();
            this.rbKeying2 = new System.Windows.Forms.RadioButton();
            this.rbKeying3 = new System.Windows.Forms.RadioButton();
            this.rbKeying4 = new System.Windows.Forms.RadioButton();
            this.grpTimer = new System.Windows.Forms.GroupBox();
            this.rbTimer1 = new System.Windows.Forms.RadioButton();
            this.rbTimer2 = new System.Windows.Forms.RadioButton();
            this.rbTimer3 = new System.Windows.Forms.RadioButton();
            this.lblWPM = new System.Windows.Forms.Label();
            this.nudWPM = new System.Windows.Forms.NumericUpDown();
            this.lblWordSpace = new System.Windows.Forms.Label();
            this.nudWordSpace = new System.Windows.Forms.NumericUpDown();
            this.lblCharacterSpace = new System.Windows.Forms.Label();
            this.nudCharacterSpace = new System.Windows.Forms.NumericUpDown();
            this.lblRepeatDelay = new System.Windows.Forms.Label();
            this.nudRepeatDelay = new System.Windows.Forms.NumericUpDown();
            this.chkFasterEsc = new System.Windows.Forms.CheckBox();
            this.chkShowMiniOnStartup = new System.Windows.Forms.CheckBox();
            this.chkLinear = new System.Windows.Forms.CheckBox();
            this.lblLinearLead = new System.Windows.Forms.Label();
            this.nudLinearLead = new System.Windows.Forms.NumericUpDown();
            this.lblLinearTail = new System.Windows.Forms.Label();
            this.nudLinearTail = new System.Windows.Forms.NumericUpDown();
            this.lblF1 = new System.Windows.Forms.Label();
            this.txtF1 = new System.Windows.Forms.TextBox();
            this.lblF2 = new System.Windows.Forms.Label();
            this.txtF2 = new System.Windows.Forms.TextBox();
            this.lblF3 = new System.Windows.Forms.Label();
            this.txtF3 = new System.Windows.Forms.TextBox();
            this.lblF4 = new System.Windows.Forms.Label();
            this.txtF4 = new System.Windows.Forms.TextBox();
            this.lblF5 = new System.Windows.Forms.Label();
            this.txtF5 = new System.Windows.Forms.TextBox();
            this.lblF6 = new System.Windows.Forms.Label();
            this.txtF6 = new System.Windows.Forms.TextBox();
            this.lblF7 = new System.Windows.Forms.Label();
            this.txtF7 = new System.Windows.Forms.TextBox();
            this.lblF8 = new System.Windows.Forms.Label();
            this.txtF8 = new System.Windows.Forms.TextBox();
            this.lblF9 = new System.Windows.Forms.Label();
            this.txtF9 = new System.Windows.Forms.TextBox();
            this.lblF10 = new System.Windows.Forms.Label();
            this.txtF10 = new System.Windows.Forms.TextBox();
            this.lblF11 = new System.Windows.Forms.Label();
            this.txtF11 = new System.Windows.Forms.TextBox();
            this.lblMacros = new System.Windows.Forms.Label();
            this.grpWinkey = new System.Windows.Forms.GroupBox();
            this.lblWK1 = new System.Windows.Forms.Label();
            this.nudWKSidetone = new System.Windows.Forms.NumericUpDown();
            this.lblWK2 = new System.Windows.Forms.Label();
            this.nudWKWeight = new System.Windows.Forms.NumericUpDown();
            this.lblWK3 = new System.Windows.Forms.Label();
            this.nudWKLeadIn = new System.Windows.Forms.NumericUpDown();
            this.lblWK4 = new System.Windows.Forms.Label();
            this.nudWKTail = new System.Windows.Forms.NumericUpDown();
            this.lblWK5 = new System.Windows.Forms.Label();
            this.nudWKWpmMin = new System.Windows.Forms.NumericUpDown();
            this.lblWK6 = new System.Windows.Forms.Label();
            this.nudWKWpmRange = new System.Windows.Forms.NumericUpDown();
            this.lblWK7 = new System.Windows.Forms.Label();
            this.nudWKDitDahRatio = new System.Windows.Forms.NumericUpDown();
            this.lblWK8 = new System.Windows.Forms.Label();
            this.nudWKFarns = new System.Windows.Forms.NumericUpDown();
            this.lblWK9 = new System.Windows.Forms.Label();
            this.nudWKKcomp = new System.Windows.Forms.NumericUpDown();
            this.btnWinkeyTest = new System.Windows.Forms.Button();
            this.lblWinkeyStatus = new System.Windows.Forms.Label();
            this.btnDone = new System.Windows.Forms.Button();
            this.grpKeying.SuspendLayout();
            this.grpTimer.SuspendLayout();
            this.grpWinkey.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudWPM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWordSpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCharacterSpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRepeatDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLinearLead)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLinearTail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWKSidetone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWKWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWKLeadIn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWKTail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWKWpmMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWKWpmRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWKDitDahRatio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWKFarns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWKKcomp)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(12, 15);
            this.lblPort.Name = "lblPort";
            this.lblPort.TabIndex = 0;
            this.lblPort.Text = "Port:";
            // 
            // cboPort
            // 
            this.cboPort.Location = new System.Drawing.Point(60, 12);
            this.cboPort.Name = "cboPort";
            this.cboPort.Size = new System.Drawing.Size(170, 24);
            this.cboPort.TabIndex = 1;
            // 
            // grpKeying
            // 
            this.grpKeying.Controls.Add(this.rbKeying0);
            this.grpKeying.Controls.Add(this.rbKeying1);
            this.grpKeying.Controls.Add(this.rbKeying2);
            this.grpKeying.Controls.Add(this.rbKeying3);
            this.grpKeying.Controls.Add(this.rbKeying4);
            this.grpKeying.Location = new System.Drawing.Point(12, 45);
            this.grpKeying.Name = "grpKeying";
            this.grpKeying.Size = new System.Drawing.Size(218, 160);
            this.grpKeying.TabIndex = 2;
            this.grpKeying.Text = "Keying";
            // 
            // rbKeying0
            // 
            this.rbKeying0.AutoSize = true;
            this.rbKeying0.Location = new System.Drawing.Point(12, 22);
            this.rbKeying0.Name = "rbKeying0";
            this.rbKeying0.TabIndex = 0;
            this.rbKeying0.Text = "None";
            this.rbKeying0.UseVisualStyleBackColor = true;
            // 
            // rbKeying1
            // 
            this.rbKeying1.AutoSize = true;
            this.rbKeying1.Location = new System.Drawing.Point(12, 48);
            this.rbKeying1.Name = "rbKeying1";
            this.rbKeying1.TabIndex = 1;
            this.rbKeying1.Text = "RTS";
            this.rbKeying1.UseVisualStyleBackColor = true;
            // 
            // rbKeying2
            // 
            this.rbKeying2.AutoSize = true;
            this.rbKeying2.Location = new System.Drawing.Point(12, 74);
            this.rbKeying2.Name = "rbKeying2";
            this.rbKeying2.TabIndex = 2;
            this.rbKeying2.Text = "DTR";
            this.rbKeying2.UseVisualStyleBackColor = true;
            // 
            // rbKeying3
            // 
            this.rbKeying3.AutoSize = true;
            this.rbKeying3.Location = new System.Drawing.Point(12, 100);
            this.rbKeying3.Name = "rbKeying3";
            this.rbKeying3.TabIndex = 3;
            this.rbKeying3.Text = "Winkey";
            this.rbKeying3.UseVisualStyleBackColor = true;
            // 
            // rbKeying4
            // 
            this.rbKeying4.AutoSize = true;
            this.rbKeying4.Location = new System.Drawing.Point(12, 126);
            this.rbKeying4.Name = "rbKeying4";
            this.rbKeying4.TabIndex = 4;
            this.rbKeying4.Text = "Through the API";
            this.rbKeying4.UseVisualStyleBackColor = true;
            // 
            // grpTimer
            // 
            this.grpTimer.Controls.Add(this.rbTimer1);
            this.grpTimer.Controls.Add(this.rbTimer2);
            this.grpTimer.Controls.Add(this.rbTimer3);
            this.grpTimer.Location = new System.Drawing.Point(12, 212);
            this.grpTimer.Name = "grpTimer";
            this.grpTimer.Size = new System.Drawing.Size(218, 110);
            this.grpTimer.TabIndex = 3;
            this.grpTimer.Text = "Element timing";
            // 
            // rbTimer1
            // 
            this.rbTimer1.AutoSize = true;
            this.rbTimer1.Location = new System.Drawing.Point(12, 22);
            this.rbTimer1.Name = "rbTimer1";
            this.rbTimer1.TabIndex = 0;
            this.rbTimer1.Text = "Stopwatch";
            this.rbTimer1.UseVisualStyleBackColor = true;
            // 
            // rbTimer2
            // 
            this.rbTimer2.AutoSize = true;
            this.rbTimer2.Location = new System.Drawing.Point(12, 48);
            this.rbTimer2.Name = "rbTimer2";
            this.rbTimer2.TabIndex = 1;
            this.rbTimer2.Text = "Loop count";
            this.rbTimer2.UseVisualStyleBackColor = true;
            // 
            // rbTimer3
            // 
            this.rbTimer3.AutoSize = true;
            this.rbTimer3.Location = new System.Drawing.Point(12, 74);
            this.rbTimer3.Name = "rbTimer3";
            this.rbTimer3.TabIndex = 2;
            this.rbTimer3.Text = "Sleep";
            this.rbTimer3.UseVisualStyleBackColor = true;
            // 
            // lblWPM
            // 
            this.lblWPM.AutoSize = true;
            this.lblWPM.Location = new System.Drawing.Point(12, 338);
            this.lblWPM.Name = "lblWPM";
            this.lblWPM.TabIndex = 4;
            this.lblWPM.Text = "Speed (WPM):";
            // 
            // nudWPM
            // 
            this.nudWPM.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudWPM.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.nudWPM.Location = new System.Drawing.Point(160, 336);
            this.nudWPM.Name = "nudWPM";
            this.nudWPM.Size = new System.Drawing.Size(70, 22);
            this.nudWPM.TabIndex = 5;
            // 
            // lblWordSpace
            // 
            this.lblWordSpace.AutoSize = true;
            this.lblWordSpace.Location = new System.Drawing.Point(12, 368);
            this.lblWordSpace.Name = "lblWordSpace";
            this.lblWordSpace.TabIndex = 6;
            this.lblWordSpace.Text = "Extra word space:";
            // 
            // nudWordSpace
            // 
            this.nudWordSpace.Minimum = new decimal(new int[] { 8, 0, 0, -2147483648 });
            this.nudWordSpace.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.nudWordSpace.Location = new System.Drawing.Point(160, 366);
            this.nudWordSpace.Name = "nudWordSpace";
            this.nudWordSpace.Size = new System.Drawing.Size(70, 22);
            this.nudWordSpace.TabIndex = 7;
            // 
            // lblCharacterSpace
            // 
            this.lblCharacterSpace.AutoSize = true;
            this.lblCharacterSpace.Location = new System.Drawing.Point(12, 398);
            this.lblCharacterSpace.Name = "lblCharacterSpace";
            this.lblCharacterSpace.TabIndex = 8;
            this.lblCharacterSpace.Text = "Extra character space:";
            // 
            // nudCharacterSpace
            // 
            this.nudCharacterSpace.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.nudCharacterSpace.Location = new System.Drawing.Point(160, 396);
            this.nudCharacterSpace.Name = "nudCharacterSpace";
            this.nudCharacterSpace.Size = new System.Drawing.Size(70, 22);
            this.nudCharacterSpace.TabIndex = 9;
            // 
            // lblRepeatDelay
            // 
            this.lblRepeatDelay.AutoSize = true;
            this.lblRepeatDelay.Location = new System.Drawing.Point(12, 428);
            this.lblRepeatDelay.Name = "lblRepeatDelay";
            this.lblRepeatDelay.TabIndex = 10;
            this.lblRepeatDelay.Text = "F1 repeat delay (s):";
            // 
            // nudRepeatDelay
            // 
            this.nudRepeatDelay.DecimalPlaces = 1;
            this.nudRepeatDelay.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nudRepeatDelay.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.nudRepeatDelay.Location = new System.Drawing.Point(160, 426);
            this.nudRepeatDelay.Name = "nudRepeatDelay";
            this.nudRepeatDelay.Size = new System.Drawing.Size(70, 22);
            this.nudRepeatDelay.TabIndex = 11;
            // 
            // chkFasterEsc
            // 
            this.chkFasterEsc.AutoSize = true;
            this.chkFasterEsc.Location = new System.Drawing.Point(12, 458);
            this.chkFasterEsc.Name = "chkFasterEsc";
            this.chkFasterEsc.TabIndex = 12;
            this.chkFasterEsc.Text = "Check Esc between elements";
            this.chkFasterEsc.UseVisualStyleBackColor = true;
            // 
            // chkShowMiniOnStartup
            // 
            this.chkShowMiniOnStartup.AutoSize = true;
            this.chkShowMiniOnStartup.Location = new System.Drawing.Point(12, 484);
            this.chkShowMiniOnStartup.Name = "chkShowMiniOnStartup";
            this.chkShowMiniOnStartup.TabIndex = 13;
            this.chkShowMiniOnStartup.Text = "Show F key panel on start";
            this.chkShowMiniOnStartup.UseVisualStyleBackColor = true;
            // 
            // chkLinear
            // 
            this.chkLinear.AutoSize = true;
            this.chkLinear.Location = new System.Drawing.Point(12, 510);
            this.chkLinear.Name = "chkLinear";
            this.chkLinear.TabIndex = 14;
            this.chkLinear.Text = "Key linear (the other line)";
            this.chkLinear.UseVisualStyleBackColor = true;
            // 
            // lblLinearLead
            // 
            this.lblLinearLead.AutoSize = true;
            this.lblLinearLead.Location = new System.Drawing.Point(30, 538);
            this.lblLinearLead.Name = "lblLinearLead";
            this.lblLinearLead.TabIndex = 15;
            this.lblLinearLead.Text = "Lead (ms):";
            // 
            // nudLinearLead
            // 
            this.nudLinearLead.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
            this.nudLinearLead.Location = new System.Drawing.Point(110, 536);
            this.nudLinearLead.Name = "nudLinearLead";
            this.nudLinearLead.Size = new System.Drawing.Size(60, 22);
            this.nudLinearLead.TabIndex = 16;
            // 
            // lblLinearTail
            // 
            this.lblLinearTail.AutoSize = true;
            this.lblLinearTail.Location = new System.Drawing.Point(30, 566);
            this.lblLinearTail.Name = "lblLinearTail";
            this.lblLinearTail.TabIndex = 17;
            this.lblLinearTail.Text = "Tail (ms):";
            // 
            // nudLinearTail
            // 
            this.nudLinearTail.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
            this.nudLinearTail.Location = new System.Drawing.Point(110, 564);
            this.nudLinearTail.Name = "nudLinearTail";
            this.nudLinearTail.Size = new System.Drawing.Size(60, 22);
            this.nudLinearTail.TabIndex = 18;
            // 
            // lblF1
            // 
            this.lblF1.AutoSize = true;
            this.lblF1.Location = new System.Drawing.Point(250, 15);
            this.lblF1.Name = "lblF1";
            this.lblF1.TabIndex = 19;
            this.lblF1.Text = "F1";
            // 
            // txtF1
            // 
            this.txtF1.Location = new System.Drawing.Point(290, 12);
            this.txtF1.Name = "txtF1";
            this.txtF1.Size = new System.Drawing.Size(360, 22);
            this.txtF1.TabIndex = 20;
            // 
            // lblF2
            // 
            this.lblF2.AutoSize = true;
            this.lblF2.Location = new System.Drawing.Point(250, 45);
            this.lblF2.Name = "lblF2";
            this.lblF2.TabIndex = 21;
            this.lblF2.Text = "F2";
            // 
            // txtF2
            // 
            this.txtF2.Location = new System.Drawing.Point(290, 42);
            this.txtF2.Name = "txtF2";
            this.txtF2.Size = new System.Drawing.Size(360, 22);
            this.txtF2.TabIndex = 22;
            // 
            // lblF3
            // 
            this.lblF3.AutoSize = true;
            this.lblF3.Location = new System.Drawing.Point(250, 75);
            this.lblF3.Name = "lblF3";
            this.lblF3.TabIndex = 23;
            this.lblF3.Text = "F3";
            // 
            // txtF3
            // 
            this.txtF3.Location = new System.Drawing.Point(290, 72);
            this.txtF3.Name = "txtF3";
            this.txtF3.Size = new System.Drawing.Size(360, 22);
            this.txtF3.TabIndex = 24;
            // 
            // lblF4
            // 
            this.lblF4.AutoSize = true;
            this.lblF4.Location = new System.Drawing.Point(250, 105);
            this.lblF4.Name = "lblF4";
            this.lblF4.TabIndex = 25;
            this.lblF4.Text = "F4";
            // 
            // txtF4
            // 
            this.txtF4.Location = new System.Drawing.Point(290, 102);
            this.txtF4.Name = "txtF4";
            this.txtF4.Size = new System.Drawing.Size(360, 22);
            this.txtF4.TabIndex = 26;
            // 
            // lblF5
            // 
            this.lblF5.AutoSize = true;
            this.lblF5.Location = new System.Drawing.Point(250, 135);
            this.lblF5.Name = "lblF5";
            this.lblF5.TabIndex = 27;
            this.lblF5.Text = "F5";
            // 
            // txtF5
            // 
            this.txtF5.Location = new System.Drawing.Point(290, 132);
            this.txtF5.Name = "txtF5";
            this.txtF5.Size = new System.Drawing.Size(360, 22);
            this.txtF5.TabIndex = 28;
            // 
            // lblF6
            // 
            this.lblF6.AutoSize = true;
            this.lblF6.Location = new System.Drawing.Point(250, 165);
            this.lblF6.Name = "lblF6";
            this.lblF6.TabIndex = 29;
            this.lblF6.Text = "F6";
            // 
            // txtF6
            // 
            this.txtF6.Location = new System.Drawing.Point(290, 162);
            this.txtF6.Name = "txtF6";
            this.txtF6.Size = new System.Drawing.Size(360, 22);
            this.txtF6.TabIndex = 30;
            // 
            // lblF7
            // 
            this.lblF7.AutoSize = true;
            this.lblF7.Location = new System.Drawing.Point(250, 195);
            this.lblF7.Name = "lblF7";
            this.lblF7.TabIndex = 31;
            this.lblF7.Text = "F7";
            // 
            // txtF7
            // 
            this.txtF7.Location = new System.Drawing.Point(290, 192);
            this.txtF7.Name = "txtF7";
            this.txtF7.Size = new System.Drawing.Size(360, 22);
            this.txtF7.TabIndex = 32;
            // 
            // lblF8
            // 
            this.lblF8.AutoSize = true;
            this.lblF8.Location = new System.Drawing.Point(250, 225);
            this.lblF8.Name = "lblF8";
            this.lblF8.TabIndex = 33;
            this.lblF8.Text = "F8";
            // 
            // txtF8
            // 
            this.txtF8.Location = new System.Drawing.Point(290, 222);
            this.txtF8.Name = "txtF8";
            this.txtF8.Size = new System.Drawing.Size(360, 22);
            this.txtF8.TabIndex = 34;
            // 
            // lblF9
            // 
            this.lblF9.AutoSize = true;
            this.lblF9.Location = new System.Drawing.Point(250, 255);
            this.lblF9.Name = "lblF9";
            this.lblF9.TabIndex = 35;
            this.lblF9.Text = "F9";
            // 
            // txtF9
            // 
            this.txtF9.Location = new System.Drawing.Point(290, 252);
            this.txtF9.Name = "txtF9";
            this.txtF9.Size = new System.Drawing.Size(360, 22);
            this.txtF9.TabIndex = 36;
            // 
            // lblF10
            // 
            this.lblF10.AutoSize = true;
            this.lblF10.Location = new System.Drawing.Point(250, 285);
            this.lblF10.Name = "lblF10";
            this.lblF10.TabIndex = 37;
            this.lblF10.Text = "F10";
            // 
            // txtF10
            // 
            this.txtF10.Location = new System.Drawing.Point(290, 282);
            this.txtF10.Name = "txtF10";
            this.txtF10.Size = new System.Drawing.Size(360, 22);
            this.txtF10.TabIndex = 38;
            // 
            // lblF11
            // 
            this.lblF11.AutoSize = true;
            this.lblF11.Location = new System.Drawing.Point(250, 315);
            this.lblF11.Name = "lblF11";
            this.lblF11.TabIndex = 39;
            this.lblF11.Text = "F11";
            // 
            // txtF11
            // 
            this.txtF11.Location = new System.Drawing.Point(290, 312);
            this.txtF11.Name = "txtF11";
            this.txtF11.Size = new System.Drawing.Size(360, 22);
            this.txtF11.TabIndex = 40;
            // 
            // lblMacros
            // 
            this.lblMacros.Location = new System.Drawing.Point(250, 346);
            this.lblMacros.Name = "lblMacros";
            this.lblMacros.Size = new System.Drawing.Size(400, 230);
            this.lblMacros.TabIndex = 41;
            this.lblMacros.Text = "$   the call\r\n*   RST sent (599 is sent as 5NN)\r\n#   serial number\r\n%   my county\r\n!   log the contact\r\n(   2 WPM faster\r\n)   2 WPM slower\r\n[   QRZ\r\n]   QSL\r\n^   error (HH)\r\nRI: at the start: rig commands, separated by ;";
            // 
            // grpWinkey
            // 
            this.grpWinkey.Controls.Add(this.lblWK1);
            this.grpWinkey.Controls.Add(this.nudWKSidetone);
            this.grpWinkey.Controls.Add(this.lblWK2);
            this.grpWinkey.Controls.Add(this.nudWKWeight);
            this.grpWinkey.Controls.Add(this.lblWK3);
            this.grpWinkey.Controls.Add(this.nudWKLeadIn);
            this.grpWinkey.Controls.Add(this.lblWK4);
            this.grpWinkey.Controls.Add(this.nudWKTail);
            this.grpWinkey.Controls.Add(this.lblWK5);
            this.grpWinkey.Controls.Add(this.nudWKWpmMin);
            this.grpWinkey.Controls.Add(this.lblWK6);
            this.grpWinkey.Controls.Add(this.nudWKWpmRange);
            this.grpWinkey.Controls.Add(this.lblWK7);
            this.grpWinkey.Controls.Add(this.nudWKDitDahRatio);
            this.grpWinkey.Controls.Add(this.lblWK8);
            this.grpWinkey.Controls.Add(this.nudWKFarns);
            this.grpWinkey.Controls.Add(this.lblWK9);
            this.grpWinkey.Controls.Add(this.nudWKKcomp);
            this.grpWinkey.Controls.Add(this.btnWinkeyTest);
            this.grpWinkey.Controls.Add(this.lblWinkeyStatus);
            this.grpWinkey.Location = new System.Drawing.Point(670, 12);
            this.grpWinkey.Name = "grpWinkey";
            this.grpWinkey.Size = new System.Drawing.Size(238, 370);
            this.grpWinkey.TabIndex = 42;
            this.grpWinkey.Text = "Winkey";
            // 
            // lblWK1
            // 
            this.lblWK1.AutoSize = true;
            this.lblWK1.Location = new System.Drawing.Point(10, 27);
            this.lblWK1.Name = "lblWK1";
            this.lblWK1.TabIndex = 0;
            this.lblWK1.Text = "Sidetone:";
            // 
            // nudWKSidetone
            // 
            this.nudWKSidetone.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudWKSidetone.Location = new System.Drawing.Point(160, 25);
            this.nudWKSidetone.Name = "nudWKSidetone";
            this.nudWKSidetone.Size = new System.Drawing.Size(65, 22);
            this.nudWKSidetone.TabIndex = 1;
            // 
            // lblWK2
            // 
            this.lblWK2.AutoSize = true;
            this.lblWK2.Location = new System.Drawing.Point(10, 57);
            this.lblWK2.Name = "lblWK2";
            this.lblWK2.TabIndex = 2;
            this.lblWK2.Text = "Weight:";
            // 
            // nudWKWeight
            // 
            this.nudWKWeight.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudWKWeight.Location = new System.Drawing.Point(160, 55);
            this.nudWKWeight.Name = "nudWKWeight";
            this.nudWKWeight.Size = new System.Drawing.Size(65, 22);
            this.nudWKWeight.TabIndex = 3;
            // 
            // lblWK3
            // 
            this.lblWK3.AutoSize = true;
            this.lblWK3.Location = new System.Drawing.Point(10, 87);
            this.lblWK3.Name = "lblWK3";
            this.lblWK3.TabIndex = 4;
            this.lblWK3.Text = "PTT lead-in (x10 ms):";
            // 
            // nudWKLeadIn
            // 
            this.nudWKLeadIn.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudWKLeadIn.Location = new System.Drawing.Point(160, 85);
            this.nudWKLeadIn.Name = "nudWKLeadIn";
            this.nudWKLeadIn.Size = new System.Drawing.Size(65, 22);
            this.nudWKLeadIn.TabIndex = 5;
            // 
            // lblWK4
            // 
            this.lblWK4.AutoSize = true;
            this.lblWK4.Location = new System.Drawing.Point(10, 117);
            this.lblWK4.Name = "lblWK4";
            this.lblWK4.TabIndex = 6;
            this.lblWK4.Text = "PTT tail (x10 ms):";
            // 
            // nudWKTail
            // 
            this.nudWKTail.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudWKTail.Location = new System.Drawing.Point(160, 115);
            this.nudWKTail.Name = "nudWKTail";
            this.nudWKTail.Size = new System.Drawing.Size(65, 22);
            this.nudWKTail.TabIndex = 7;
            // 
            // lblWK5
            // 
            this.lblWK5.AutoSize = true;
            this.lblWK5.Location = new System.Drawing.Point(10, 147);
            this.lblWK5.Name = "lblWK5";
            this.lblWK5.TabIndex = 8;
            this.lblWK5.Text = "Pot minimum (WPM):";
            // 
            // nudWKWpmMin
            // 
            this.nudWKWpmMin.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudWKWpmMin.Location = new System.Drawing.Point(160, 145);
            this.nudWKWpmMin.Name = "nudWKWpmMin";
            this.nudWKWpmMin.Size = new System.Drawing.Size(65, 22);
            this.nudWKWpmMin.TabIndex = 9;
            // 
            // lblWK6
            // 
            this.lblWK6.AutoSize = true;
            this.lblWK6.Location = new System.Drawing.Point(10, 177);
            this.lblWK6.Name = "lblWK6";
            this.lblWK6.TabIndex = 10;
            this.lblWK6.Text = "Pot range (WPM):";
            // 
            // nudWKWpmRange
            // 
            this.nudWKWpmRange.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudWKWpmRange.Location = new System.Drawing.Point(160, 175);
            this.nudWKWpmRange.Name = "nudWKWpmRange";
            this.nudWKWpmRange.Size = new System.Drawing.Size(65, 22);
            this.nudWKWpmRange.TabIndex = 11;
            // 
            // lblWK7
            // 
            this.lblWK7.AutoSize = true;
            this.lblWK7.Location = new System.Drawing.Point(10, 207);
            this.lblWK7.Name = "lblWK7";
            this.lblWK7.TabIndex = 12;
            this.lblWK7.Text = "Dit/dah ratio:";
            // 
            // nudWKDitDahRatio
            // 
            this.nudWKDitDahRatio.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudWKDitDahRatio.Location = new System.Drawing.Point(160, 205);
            this.nudWKDitDahRatio.Name = "nudWKDitDahRatio";
            this.nudWKDitDahRatio.Size = new System.Drawing.Size(65, 22);
            this.nudWKDitDahRatio.TabIndex = 13;
            // 
            // lblWK8
            // 
            this.lblWK8.AutoSize = true;
            this.lblWK8.Location = new System.Drawing.Point(10, 237);
            this.lblWK8.Name = "lblWK8";
            this.lblWK8.TabIndex = 14;
            this.lblWK8.Text = "Farnsworth (WPM):";
            // 
            // nudWKFarns
            // 
            this.nudWKFarns.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudWKFarns.Location = new System.Drawing.Point(160, 235);
            this.nudWKFarns.Name = "nudWKFarns";
            this.nudWKFarns.Size = new System.Drawing.Size(65, 22);
            this.nudWKFarns.TabIndex = 15;
            // 
            // lblWK9
            // 
            this.lblWK9.AutoSize = true;
            this.lblWK9.Location = new System.Drawing.Point(10, 267);
            this.lblWK9.Name = "lblWK9";
            this.lblWK9.TabIndex = 16;
            this.lblWK9.Text = "Keying comp. (ms):";
            // 
            // nudWKKcomp
            // 
            this.nudWKKcomp.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudWKKcomp.Location = new System.Drawing.Point(160, 265);
            this.nudWKKcomp.Name = "nudWKKcomp";
            this.nudWKKcomp.Size = new System.Drawing.Size(65, 22);
            this.nudWKKcomp.TabIndex = 17;
            // 
            // btnWinkeyTest
            // 
            this.btnWinkeyTest.Location = new System.Drawing.Point(10, 300);
            this.btnWinkeyTest.Name = "btnWinkeyTest";
            this.btnWinkeyTest.Size = new System.Drawing.Size(90, 30);
            this.btnWinkeyTest.TabIndex = 18;
            this.btnWinkeyTest.Text = "&Test";
            this.btnWinkeyTest.UseVisualStyleBackColor = true;
            this.btnWinkeyTest.Click += new System.EventHandler(this.btnWinkeyTest_Click);
            // 
            // lblWinkeyStatus
            // 
            this.lblWinkeyStatus.Location = new System.Drawing.Point(10, 338);
            this.lblWinkeyStatus.Name = "lblWinkeyStatus";
            this.lblWinkeyStatus.Size = new System.Drawing.Size(220, 22);
            this.lblWinkeyStatus.TabIndex = 19;
            this.lblWinkeyStatus.Text = "";
            // 
            // btnDone
            // 
            this.btnDone.Location = new System.Drawing.Point(794, 548);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(114, 40);
            this.btnDone.TabIndex = 43;
            this.btnDone.Text = "&Done";
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // frmCW
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(920, 600);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.grpWinkey);
            this.Controls.Add(this.lblMacros);
            this.Controls.Add(this.txtF11);
            this.Controls.Add(this.lblF11);
            this.Controls.Add(this.txtF10);
            this.Controls.Add(this.lblF10);
            this.Controls.Add(this.txtF9);
            this.Controls.Add(this.lblF9);
            this.Controls.Add(this.txtF8);
            this.Controls.Add(this.lblF8);
            this.Controls.Add(this.txtF7);
            this.Controls.Add(this.lblF7);
            this.Controls.Add(this.txtF6);
            this.Controls.Add(this.lblF6);
            this.Controls.Add(this.txtF5);
            this.Controls.Add(this.lblF5);
            this.Controls.Add(this.txtF4);
            this.Controls.Add(this.lblF4);
            this.Controls.Add(this.txtF3);
            this.Controls.Add(this.lblF3);
            this.Controls.Add(this.txtF2);
            this.Controls.Add(this.lblF2);
            this.Controls.Add(this.txtF1);
            this.Controls.Add(this.lblF1);
            this.Controls.Add(this.nudLinearTail);
            this.Controls.Add(this.lblLinearTail);
            this.Controls.Add(this.nudLinearLead);
            this.Controls.Add(this.lblLinearLead);
            this.Controls.Add(this.chkLinear);
            this.Controls.Add(this.chkShowMiniOnStartup);
            this.Controls.Add(this.chkFasterEsc);
            this.Controls.Add(this.nudRepeatDelay);
            this.Controls.Add(this.lblRepeatDelay);
            this.Controls.Add(this.nudCharacterSpace);
            this.Controls.Add(this.lblCharacterSpace);
            this.Controls.Add(this.nudWordSpace);
            this.Controls.Add(this.lblWordSpace);
            this.Controls.Add(this.nudWPM);
            this.Controls.Add(this.lblWPM);
            this.Controls.Add(this.grpTimer);
            this.Controls.Add(this.grpKeying);
            this.Controls.Add(this.cboPort);
            this.Controls.Add(this.lblPort);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "frmCW";
            this.Text = "CW Setup";
            this.Load += new System.EventHandler(this.frmCW_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudWPM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWordSpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCharacterSpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRepeatDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLinearLead)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLinearTail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWKSidetone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWKWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWKLeadIn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWKTail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWKWpmMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWKWpmRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWKDitDahRatio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWKFarns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWKKcomp)).EndInit();
            this.grpKeying.ResumeLayout(false);
            this.grpKeying.PerformLayout();
            this.grpTimer.ResumeLayout(false);
            this.grpTimer.PerformLayout();
            this.grpWinkey.ResumeLayout(false);
            this.grpWinkey.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.ComboBox cboPort;
        private System.Windows.Forms.GroupBox grpKeying;
        private System.Windows.Forms.RadioButton rbKeying0;
        private System.Windows.Forms.RadioButton rbKeying1;
        private System.Windows.Forms.RadioButton rbKeying2;
        private System.Windows.Forms.RadioButton rbKeying3;
        private System.Windows.Forms.RadioButton rbKeying4;
        private System.Windows.Forms.GroupBox grpTimer;
        private System.Windows.Forms.RadioButton rbTimer1;
        private System.Windows.Forms.RadioButton rbTimer2;
        private System.Windows.Forms.RadioButton rbTimer3;
        private System.Windows.Forms.Label lblWPM;
        private System.Windows.Forms.NumericUpDown nudWPM;
        private System.Windows.Forms.Label lblWordSpace;
        private System.Windows.Forms.NumericUpDown nudWordSpace;
        private System.Windows.Forms.Label lblCharacterSpace;
        private System.Windows.Forms.NumericUpDown nudCharacterSpace;
        private System.Windows.Forms.Label lblRepeatDelay;
        private System.Windows.Forms.NumericUpDown nudRepeatDelay;
        private System.Windows.Forms.CheckBox chkFasterEsc;
        private System.Windows.Forms.CheckBox chkShowMiniOnStartup;
        private System.Windows.Forms.CheckBox chkLinear;
        private System.Windows.Forms.Label lblLinearLead;
        private System.Windows.Forms.NumericUpDown nudLinearLead;
        private System.Windows.Forms.Label lblLinearTail;
        private System.Windows.Forms.NumericUpDown nudLinearTail;
        private System.Windows.Forms.Label lblF1;
        private System.Windows.Forms.TextBox txtF1;
        private System.Windows.Forms.Label lblF2;
        private System.Windows.Forms.TextBox txtF2;
        private System.Windows.Forms.Label lblF3;
        private System.Windows.Forms.TextBox txtF3;
        private System.Windows.Forms.Label lblF4;
        private System.Windows.Forms.TextBox txtF4;
        private System.Windows.Forms.Label lblF5;
        private System.Windows.Forms.TextBox txtF5;
        private System.Windows.Forms.Label lblF6;
        private System.Windows.Forms.TextBox txtF6;
        private System.Windows.Forms.Label lblF7;
        private System.Windows.Forms.TextBox txtF7;
        private System.Windows.Forms.Label lblF8;
        private System.Windows.Forms.TextBox txtF8;
        private System.Windows.Forms.Label lblF9;
        private System.Windows.Forms.TextBox txtF9;
        private System.Windows.Forms.Label lblF10;
        private System.Windows.Forms.TextBox txtF10;
        private System.Windows.Forms.Label lblF11;
        private System.Windows.Forms.TextBox txtF11;
        private System.Windows.Forms.Label lblMacros;
        private System.Windows.Forms.GroupBox grpWinkey;
        private System.Windows.Forms.Label lblWK1;
        private System.Windows.Forms.NumericUpDown nudWKSidetone;
        private System.Windows.Forms.Label lblWK2;
        private System.Windows.Forms.NumericUpDown nudWKWeight;
        private System.Windows.Forms.Label lblWK3;
        private System.Windows.Forms.NumericUpDown nudWKLeadIn;
        private System.Windows.Forms.Label lblWK4;
        private System.Windows.Forms.NumericUpDown nudWKTail;
        private System.Windows.Forms.Label lblWK5;
        private System.Windows.Forms.NumericUpDown nudWKWpmMin;
        private System.Windows.Forms.Label lblWK6;
        private System.Windows.Forms.NumericUpDown nudWKWpmRange;
        private System.Windows.Forms.Label lblWK7;
        private System.Windows.Forms.NumericUpDown nudWKDitDahRatio;
        private System.Windows.Forms.Label lblWK8;
        private System.Windows.Forms.NumericUpDown nudWKFarns;
        private System.Windows.Forms.Label lblWK9;
        private System.Windows.Forms.NumericUpDown nudWKKcomp;
        private System.Windows.Forms.Button btnWinkeyTest;
        private System.Windows.Forms.Label lblWinkeyStatus;
        private System.Windows.Forms.Button btnDone;
    }
}
