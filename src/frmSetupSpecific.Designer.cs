namespace ZalleDor
{
    partial class frmSetupSpecific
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
            this.lblCall = new System.Windows.Forms.Label();
            this.txtCall = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblState = new System.Windows.Forms.Label();
            this.txtState = new System.Windows.Forms.TextBox();
            this.lblCounty = new System.Windows.Forms.Label();
            this.txtCounty = new System.Windows.Forms.TextBox();
            this.lblOperator = new System.Windows.Forms.Label();
            this.txtOperator = new System.Windows.Forms.TextBox();
            this.lblInitials = new System.Windows.Forms.Label();
            this.txtInitials = new System.Windows.Forms.TextBox();
            this.lblTransmitterID = new System.Windows.Forms.Label();
            this.txtTransmitterID = new System.Windows.Forms.TextBox();
            this.grpMode = new System.Windows.Forms.GroupBox();
            this.rbCW = new System.Windows.Forms.RadioButton();
            this.rbSSB = new System.Windows.Forms.RadioButton();
            this.rbRTTY = new System.Windows.Forms.RadioButton();
            this.rbMixed = new System.Windows.Forms.RadioButton();
            this.chkShowOnStartup = new System.Windows.Forms.CheckBox();
            this.btnDone = new System.Windows.Forms.Button();
            this.grpMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCall
            // 
            this.lblCall.AutoSize = true;
            this.lblCall.Location = new System.Drawing.Point(15, 18);
            this.lblCall.Name = "lblCall";
            this.lblCall.TabIndex = 0;
            this.lblCall.Text = "Your &Call";
            // 
            // txtCall
            // 
            this.txtCall.Location = new System.Drawing.Point(285, 15);
            this.txtCall.Name = "txtCall";
            this.txtCall.Size = new System.Drawing.Size(215, 25);
            this.txtCall.TabIndex = 1;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(15, 53);
            this.lblName.Name = "lblName";
            this.lblName.TabIndex = 2;
            this.lblName.Text = "Your &Name";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(285, 50);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(215, 25);
            this.txtName.TabIndex = 3;
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Location = new System.Drawing.Point(15, 88);
            this.lblState.Name = "lblState";
            this.lblState.TabIndex = 4;
            this.lblState.Text = "Your &State / Province / Country";
            // 
            // txtState
            // 
            this.txtState.Location = new System.Drawing.Point(285, 85);
            this.txtState.Name = "txtState";
            this.txtState.Size = new System.Drawing.Size(215, 25);
            this.txtState.TabIndex = 5;
            // 
            // lblCounty
            // 
            this.lblCounty.AutoSize = true;
            this.lblCounty.Location = new System.Drawing.Point(15, 123);
            this.lblCounty.Name = "lblCounty";
            this.lblCounty.TabIndex = 6;
            this.lblCounty.Text = "Your C&ounty";
            // 
            // txtCounty
            // 
            this.txtCounty.Location = new System.Drawing.Point(285, 120);
            this.txtCounty.Name = "txtCounty";
            this.txtCounty.Size = new System.Drawing.Size(215, 25);
            this.txtCounty.TabIndex = 7;
            // 
            // lblOperator
            // 
            this.lblOperator.AutoSize = true;
            this.lblOperator.Location = new System.Drawing.Point(15, 158);
            this.lblOperator.Name = "lblOperator";
            this.lblOperator.TabIndex = 8;
            this.lblOperator.Text = "&Operator Call";
            // 
            // txtOperator
            // 
            this.txtOperator.Location = new System.Drawing.Point(285, 155);
            this.txtOperator.Name = "txtOperator";
            this.txtOperator.Size = new System.Drawing.Size(215, 25);
            this.txtOperator.TabIndex = 9;
            // 
            // lblInitials
            // 
            this.lblInitials.AutoSize = true;
            this.lblInitials.Location = new System.Drawing.Point(15, 193);
            this.lblInitials.Name = "lblInitials";
            this.lblInitials.TabIndex = 10;
            this.lblInitials.Text = "Operator &Initials";
            // 
            // txtInitials
            // 
            this.txtInitials.Location = new System.Drawing.Point(285, 190);
            this.txtInitials.Name = "txtInitials";
            this.txtInitials.Size = new System.Drawing.Size(215, 25);
            this.txtInitials.TabIndex = 11;
            // 
            // lblTransmitterID
            // 
            this.lblTransmitterID.AutoSize = true;
            this.lblTransmitterID.Location = new System.Drawing.Point(15, 228);
            this.lblTransmitterID.Name = "lblTransmitterID";
            this.lblTransmitterID.TabIndex = 12;
            this.lblTransmitterID.Text = "&Transmitter ID";
            // 
            // txtTransmitterID
            // 
            this.txtTransmitterID.Location = new System.Drawing.Point(285, 225);
            this.txtTransmitterID.Name = "txtTransmitterID";
            this.txtTransmitterID.Size = new System.Drawing.Size(215, 25);
            this.txtTransmitterID.TabIndex = 13;
            // 
            // grpMode
            // 
            this.grpMode.Controls.Add(this.rbCW);
            this.grpMode.Controls.Add(this.rbSSB);
            this.grpMode.Controls.Add(this.rbRTTY);
            this.grpMode.Controls.Add(this.rbMixed);
            this.grpMode.Location = new System.Drawing.Point(15, 260);
            this.grpMode.Name = "grpMode";
            this.grpMode.Size = new System.Drawing.Size(485, 60);
            this.grpMode.TabIndex = 14;
            this.grpMode.TabStop = false;
            this.grpMode.Text = "Contest Mode";
            // 
            // rbCW
            // 
            this.rbCW.AutoSize = true;
            this.rbCW.Location = new System.Drawing.Point(15, 25);
            this.rbCW.Name = "rbCW";
            this.rbCW.TabIndex = 0;
            this.rbCW.Text = "C&W";
            this.rbCW.UseVisualStyleBackColor = true;
            // 
            // rbSSB
            // 
            this.rbSSB.AutoSize = true;
            this.rbSSB.Location = new System.Drawing.Point(130, 25);
            this.rbSSB.Name = "rbSSB";
            this.rbSSB.TabIndex = 1;
            this.rbSSB.Text = "SS&B";
            this.rbSSB.UseVisualStyleBackColor = true;
            // 
            // rbRTTY
            // 
            this.rbRTTY.AutoSize = true;
            this.rbRTTY.Location = new System.Drawing.Point(245, 25);
            this.rbRTTY.Name = "rbRTTY";
            this.rbRTTY.TabIndex = 2;
            this.rbRTTY.Text = "&RTTY";
            this.rbRTTY.UseVisualStyleBackColor = true;
            // 
            // rbMixed
            // 
            this.rbMixed.AutoSize = true;
            this.rbMixed.Location = new System.Drawing.Point(360, 25);
            this.rbMixed.Name = "rbMixed";
            this.rbMixed.TabIndex = 3;
            this.rbMixed.Text = "&Mixed";
            this.rbMixed.UseVisualStyleBackColor = true;
            // 
            // chkShowOnStartup
            // 
            this.chkShowOnStartup.AutoSize = true;
            this.chkShowOnStartup.Location = new System.Drawing.Point(15, 335);
            this.chkShowOnStartup.Name = "chkShowOnStartup";
            this.chkShowOnStartup.TabIndex = 15;
            this.chkShowOnStartup.Text = "S&how this form when the program starts";
            this.chkShowOnStartup.UseVisualStyleBackColor = true;
            // 
            // btnDone
            // 
            this.btnDone.Location = new System.Drawing.Point(386, 375);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(114, 40);
            this.btnDone.TabIndex = 16;
            this.btnDone.Text = "&Done";
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // frmSetupSpecific
            // 
            this.AcceptButton = this.btnDone;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(520, 430);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.chkShowOnStartup);
            this.Controls.Add(this.grpMode);
            this.Controls.Add(this.lblCall);
            this.Controls.Add(this.txtCall);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.txtState);
            this.Controls.Add(this.lblCounty);
            this.Controls.Add(this.txtCounty);
            this.Controls.Add(this.lblOperator);
            this.Controls.Add(this.txtOperator);
            this.Controls.Add(this.lblInitials);
            this.Controls.Add(this.txtInitials);
            this.Controls.Add(this.lblTransmitterID);
            this.Controls.Add(this.txtTransmitterID);
            this.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSetupSpecific";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Setup";
            this.Load += new System.EventHandler(this.frmSetupSpecific_Load);
            this.grpMode.ResumeLayout(false);
            this.grpMode.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grpMode;
        private System.Windows.Forms.Label lblCall;
        private System.Windows.Forms.TextBox txtCall;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.TextBox txtState;
        private System.Windows.Forms.Label lblCounty;
        private System.Windows.Forms.TextBox txtCounty;
        private System.Windows.Forms.Label lblOperator;
        private System.Windows.Forms.TextBox txtOperator;
        private System.Windows.Forms.Label lblInitials;
        private System.Windows.Forms.TextBox txtInitials;
        private System.Windows.Forms.Label lblTransmitterID;
        private System.Windows.Forms.TextBox txtTransmitterID;
        private System.Windows.Forms.RadioButton rbCW;
        private System.Windows.Forms.RadioButton rbSSB;
        private System.Windows.Forms.RadioButton rbRTTY;
        private System.Windows.Forms.RadioButton rbMixed;
        private System.Windows.Forms.CheckBox chkShowOnStartup;
        private System.Windows.Forms.Button btnDone;
    }
}
