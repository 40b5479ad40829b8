namespace ZalleDor
{
    partial class frmPhone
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
            this.lblF12 = new System.Windows.Forms.Label();
            this.txtF12 = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnPlay = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblPort = new System.Windows.Forms.Label();
            this.cboPort = new System.Windows.Forms.ComboBox();
            this.grpKeying = new System.Windows.Forms.GroupBox();
            this.rbKey0 = new System.Windows.Forms.RadioButton();
            this.rbKey1 = new System.Windows.Forms.RadioButton();
            this.rbKey2 = new System.Windows.Forms.RadioButton();
            this.rbKey3 = new System.Windows.Forms.RadioButton();
            this.lblRepeatDelay = new System.Windows.Forms.Label();
            this.nudRepeatDelay = new System.Windows.Forms.NumericUpDown();
            this.lblSoundCard = new System.Windows.Forms.Label();
            this.cboSoundCard = new System.Windows.Forms.ComboBox();
            this.btnDone = new System.Windows.Forms.Button();
            this.grpKeying.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRepeatDelay)).BeginInit();
            this.SuspendLayout();
            // 
            // lblF1
            // 
            this.lblF1.AutoSize = true;
            this.lblF1.Location = new System.Drawing.Point(12, 15);
            this.lblF1.Name = "lblF1";
            this.lblF1.TabIndex = 0;
            this.lblF1.Text = "F1";
            // 
            // txtF1
            // 
            this.txtF1.Location = new System.Drawing.Point(52, 12);
            this.txtF1.Name = "txtF1";
            this.txtF1.Size = new System.Drawing.Size(430, 22);
            this.txtF1.TabIndex = 1;
            this.txtF1.Enter += new System.EventHandler(this.txtF_Enter);
            // 
            // lblF2
            // 
            this.lblF2.AutoSize = true;
            this.lblF2.Location = new System.Drawing.Point(12, 45);
            this.lblF2.Name = "lblF2";
            this.lblF2.TabIndex = 2;
            this.lblF2.Text = "F2";
            // 
            // txtF2
            // 
            this.txtF2.Location = new System.Drawing.Point(52, 42);
            this.txtF2.Name = "txtF2";
            this.txtF2.Size = new System.Drawing.Size(430, 22);
            this.txtF2.TabIndex = 3;
            this.txtF2.Enter += new System.EventHandler(this.txtF_Enter);
            // 
            // lblF3
            // 
            this.lblF3.AutoSize = true;
            this.lblF3.Location = new System.Drawing.Point(12, 75);
            this.lblF3.Name = "lblF3";
            this.lblF3.TabIndex = 4;
            this.lblF3.Text = "F3";
            // 
            // txtF3
            // 
            this.txtF3.Location = new System.Drawing.Point(52, 72);
            this.txtF3.Name = "txtF3";
            this.txtF3.Size = new System.Drawing.Size(430, 22);
            this.txtF3.TabIndex = 5;
            this.txtF3.Enter += new System.EventHandler(this.txtF_Enter);
            // 
            // lblF4
            // 
            this.lblF4.AutoSize = true;
            this.lblF4.Location = new System.Drawing.Point(12, 105);
            this.lblF4.Name = "lblF4";
            this.lblF4.TabIndex = 6;
            this.lblF4.Text = "F4";
            // 
            // txtF4
            // 
            this.txtF4.Location = new System.Drawing.Point(52, 102);
            this.txtF4.Name = "txtF4";
            this.txtF4.Size = new System.Drawing.Size(430, 22);
            this.txtF4.TabIndex = 7;
            this.txtF4.Enter += new System.EventHandler(this.txtF_Enter);
            // 
            // lblF5
            // 
            this.lblF5.AutoSize = true;
            this.lblF5.Location = new System.Drawing.Point(12, 135);
            this.lblF5.Name = "lblF5";
            this.lblF5.TabIndex = 8;
            this.lblF5.Text = "F5";
            // 
            // txtF5
            // 
            this.txtF5.Location = new System.Drawing.Point(52, 132);
            this.txtF5.Name = "txtF5";
            this.txtF5.Size = new System.Drawing.Size(430, 22);
            this.txtF5.TabIndex = 9;
            this.txtF5.Enter += new System.EventHandler(this.txtF_Enter);
            // 
            // lblF6
            // 
            this.lblF6.AutoSize = true;
            this.lblF6.Location = new System.Drawing.Point(12, 165);
            this.lblF6.Name = "lblF6";
            this.lblF6.TabIndex = 10;
            this.lblF6.Text = "F6";
            // 
            // txtF6
            // 
            this.txtF6.Location = new System.Drawing.Point(52, 162);
            this.txtF6.Name = "txtF6";
            this.txtF6.Size = new System.Drawing.Size(430, 22);
            this.txtF6.TabIndex = 11;
            this.txtF6.Enter += new System.EventHandler(this.txtF_Enter);
            // 
            // lblF7
            // 
            this.lblF7.AutoSize = true;
            this.lblF7.Location = new System.Drawing.Point(12, 195);
            this.lblF7.Name = "lblF7";
            this.lblF7.TabIndex = 12;
            this.lblF7.Text = "F7";
            // 
            // txtF7
            // 
            this.txtF7.Location = new System.Drawing.Point(52, 192);
            this.txtF7.Name = "txtF7";
            this.txtF7.Size = new System.Drawing.Size(430, 22);
            this.txtF7.TabIndex = 13;
            this.txtF7.Enter += new System.EventHandler(this.txtF_Enter);
            // 
            // lblF8
            // 
            this.lblF8.AutoSize = true;
            this.lblF8.Location = new System.Drawing.Point(12, 225);
            this.lblF8.Name = "lblF8";
            this.lblF8.TabIndex = 14;
            this.lblF8.Text = "F8";
            // 
            // txtF8
            // 
            this.txtF8.Location = new System.Drawing.Point(52, 222);
            this.txtF8.Name = "txtF8";
            this.txtF8.Size = new System.Drawing.Size(430, 22);
            this.txtF8.TabIndex = 15;
            this.txtF8.Enter += new System.EventHandler(this.txtF_Enter);
            // 
            // lblF9
            // 
            this.lblF9.AutoSize = true;
            this.lblF9.Location = new System.Drawing.Point(12, 255);
            this.lblF9.Name = "lblF9";
            this.lblF9.TabIndex = 16;
            this.lblF9.Text = "F9";
            // 
            // txtF9
            // 
            this.txtF9.Location = new System.Drawing.Point(52, 252);
            this.txtF9.Name = "txtF9";
            this.txtF9.Size = new System.Drawing.Size(430, 22);
            this.txtF9.TabIndex = 17;
            this.txtF9.Enter += new System.EventHandler(this.txtF_Enter);
            // 
            // lblF10
            // 
            this.lblF10.AutoSize = true;
            this.lblF10.Location = new System.Drawing.Point(12, 285);
            this.lblF10.Name = "lblF10";
            this.lblF10.TabIndex = 18;
            this.lblF10.Text = "F10";
            // 
            // txtF10
            // 
            this.txtF10.Location = new System.Drawing.Point(52, 282);
            this.txtF10.Name = "txtF10";
            this.txtF10.Size = new System.Drawing.Size(430, 22);
            this.txtF10.TabIndex = 19;
            this.txtF10.Enter += new System.EventHandler(this.txtF_Enter);
            // 
            // lblF11
            // 
            this.lblF11.AutoSize = true;
            this.lblF11.Location = new System.Drawing.Point(12, 315);
            this.lblF11.Name = "lblF11";
            this.lblF11.TabIndex = 20;
            this.lblF11.Text = "F11";
            // 
            // txtF11
            // 
            this.txtF11.Location = new System.Drawing.Point(52, 312);
            this.txtF11.Name = "txtF11";
            this.txtF11.Size = new System.Drawing.Size(430, 22);
            this.txtF11.TabIndex = 21;
            this.txtF11.Enter += new System.EventHandler(this.txtF_Enter);
            // 
            // lblF12
            // 
            this.lblF12.AutoSize = true;
            this.lblF12.Location = new System.Drawing.Point(12, 345);
            this.lblF12.Name = "lblF12";
            this.lblF12.TabIndex = 22;
            this.lblF12.Text = "F12";
            // 
            // txtF12
            // 
            this.txtF12.Location = new System.Drawing.Point(52, 342);
            this.txtF12.Name = "txtF12";
            this.txtF12.Size = new System.Drawing.Size(430, 22);
            this.txtF12.TabIndex = 23;
            this.txtF12.Enter += new System.EventHandler(this.txtF_Enter);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(500, 12);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(114, 30);
            this.btnBrowse.TabIndex = 24;
            this.btnBrowse.Text = "&Browse...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnPlay
            // 
            this.btnPlay.Location = new System.Drawing.Point(500, 48);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new System.Drawing.Size(114, 30);
            this.btnPlay.TabIndex = 25;
            this.btnPlay.Text = "&Play";
            this.btnPlay.UseVisualStyleBackColor = true;
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(626, 48);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(114, 30);
            this.btnStop.TabIndex = 26;
            this.btnStop.Text = "&Stop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(500, 88);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(240, 40);
            this.lblStatus.TabIndex = 27;
            this.lblStatus.Text = "Player Status";
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(500, 143);
            this.lblPort.Name = "lblPort";
            this.lblPort.TabIndex = 28;
            this.lblPort.Text = "PTT port:";
            // 
            // cboPort
            // 
            this.cboPort.Location = new System.Drawing.Point(580, 140);
            this.cboPort.Name = "cboPort";
            this.cboPort.Size = new System.Drawing.Size(160, 24);
            this.cboPort.TabIndex = 29;
            // 
            // grpKeying
            // 
            this.grpKeying.Controls.Add(this.rbKey0);
            this.grpKeying.Controls.Add(this.rbKey1);
            this.grpKeying.Controls.Add(this.rbKey2);
            this.grpKeying.Controls.Add(this.rbKey3);
            this.grpKeying.Location = new System.Drawing.Point(500, 175);
            this.grpKeying.Name = "grpKeying";
            this.grpKeying.Size = new System.Drawing.Size(240, 135);
            this.grpKeying.TabIndex = 30;
            this.grpKeying.Text = "Key while playing";
            // 
            // rbKey0
            // 
            this.rbKey0.AutoSize = true;
            this.rbKey0.Location = new System.Drawing.Point(12, 22);
            this.rbKey0.Name = "rbKey0";
            this.rbKey0.TabIndex = 0;
            this.rbKey0.Text = "None";
            this.rbKey0.UseVisualStyleBackColor = true;
            // 
            // rbKey1
            // 
            this.rbKey1.AutoSize = true;
            this.rbKey1.Location = new System.Drawing.Point(12, 48);
            this.rbKey1.Name = "rbKey1";
            this.rbKey1.TabIndex = 1;
            this.rbKey1.Text = "RTS";
            this.rbKey1.UseVisualStyleBackColor = true;
            // 
            // rbKey2
            // 
            this.rbKey2.AutoSize = true;
            this.rbKey2.Location = new System.Drawing.Point(12, 74);
            this.rbKey2.Name = "rbKey2";
            this.rbKey2.TabIndex = 2;
            this.rbKey2.Text = "DTR";
            this.rbKey2.UseVisualStyleBackColor = true;
            // 
            // rbKey3
            // 
            this.rbKey3.AutoSize = true;
            this.rbKey3.Location = new System.Drawing.Point(12, 100);
            this.rbKey3.Name = "rbKey3";
            this.rbKey3.TabIndex = 3;
            this.rbKey3.Text = "Rig interface (CAT)";
            this.rbKey3.UseVisualStyleBackColor = true;
            // 
            // lblRepeatDelay
            // 
            this.lblRepeatDelay.AutoSize = true;
            this.lblRepeatDelay.Location = new System.Drawing.Point(500, 325);
            this.lblRepeatDelay.Name = "lblRepeatDelay";
            this.lblRepeatDelay.TabIndex = 31;
            this.lblRepeatDelay.Text = "F1 repeat delay (s):";
            // 
            // nudRepeatDelay
            // 
            this.nudRepeatDelay.DecimalPlaces = 1;
            this.nudRepeatDelay.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nudRepeatDelay.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.nudRepeatDelay.Location = new System.Drawing.Point(660, 323);
            this.nudRepeatDelay.Name = "nudRepeatDelay";
            this.nudRepeatDelay.Size = new System.Drawing.Size(80, 22);
            this.nudRepeatDelay.TabIndex = 32;
            // 
            // lblSoundCard
            // 
            this.lblSoundCard.AutoSize = true;
            this.lblSoundCard.Location = new System.Drawing.Point(12, 385);
            this.lblSoundCard.Name = "lblSoundCard";
            this.lblSoundCard.TabIndex = 33;
            this.lblSoundCard.Text = "Sound card:";
            // 
            // cboSoundCard
            // 
            this.cboSoundCard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSoundCard.Location = new System.Drawing.Point(100, 382);
            this.cboSoundCard.Name = "cboSoundCard";
            this.cboSoundCard.Size = new System.Drawing.Size(382, 24);
            this.cboSoundCard.TabIndex = 34;
            // 
            // btnDone
            // 
            this.btnDone.Location = new System.Drawing.Point(626, 420);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(114, 40);
            this.btnDone.TabIndex = 35;
            this.btnDone.Text = "&Done";
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // frmPhone
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(752, 472);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.cboSoundCard);
            this.Controls.Add(this.lblSoundCard);
            this.Controls.Add(this.nudRepeatDelay);
            this.Controls.Add(this.lblRepeatDelay);
            this.Controls.Add(this.grpKeying);
            this.Controls.Add(this.cboPort);
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnPlay);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtF12);
            this.Controls.Add(this.lblF12);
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
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "frmPhone";
            this.Text = "Voice Keyer Setup";
            this.Load += new System.EventHandler(this.frmPhone_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmPhone_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.nudRepeatDelay)).EndInit();
            this.grpKeying.ResumeLayout(false);
            this.grpKeying.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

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
        private System.Windows.Forms.Label lblF12;
        private System.Windows.Forms.TextBox txtF12;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Button btnPlay;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.ComboBox cboPort;
        private System.Windows.Forms.GroupBox grpKeying;
        private System.Windows.Forms.RadioButton rbKey0;
        private System.Windows.Forms.RadioButton rbKey1;
        private System.Windows.Forms.RadioButton rbKey2;
        private System.Windows.Forms.RadioButton rbKey3;
        private System.Windows.Forms.Label lblRepeatDelay;
        private System.Windows.Forms.NumericUpDown nudRepeatDelay;
        private System.Windows.Forms.Label lblSoundCard;
        private System.Windows.Forms.ComboBox cboSoundCard;
        private System.Windows.Forms.Button btnDone;
    }
}
