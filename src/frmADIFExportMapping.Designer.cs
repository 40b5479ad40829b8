namespace ZalleDor
{
    partial class frmADIFExportMapping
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
            this.chkAllToCWPHorDIG = new System.Windows.Forms.CheckBox();
            this.chkPHtoFM = new System.Windows.Forms.CheckBox();
            this.chkPHtoSSB = new System.Windows.Forms.CheckBox();
            this.chkDIGtoRTTY = new System.Windows.Forms.CheckBox();
            this.chkDIGtoPSK = new System.Windows.Forms.CheckBox();
            this.chkRTTYtoDIG = new System.Windows.Forms.CheckBox();
            this.chkDIGtoUserDefined = new System.Windows.Forms.CheckBox();
            this.txtUserDefined = new System.Windows.Forms.TextBox();
            this.lblComments = new System.Windows.Forms.Label();
            this.txtComments = new System.Windows.Forms.TextBox();
            this.lblPower = new System.Windows.Forms.Label();
            this.txtPower = new System.Windows.Forms.TextBox();
            this.btnDone = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chkAllToCWPHorDIG
            // 
            this.chkAllToCWPHorDIG.AutoSize = true;
            this.chkAllToCWPHorDIG.Location = new System.Drawing.Point(12, 12);
            this.chkAllToCWPHorDIG.Name = "chkAllToCWPHorDIG";
            this.chkAllToCWPHorDIG.Size = new System.Drawing.Size(250, 21);
            this.chkAllToCWPHorDIG.TabIndex = 0;
            this.chkAllToCWPHorDIG.Text = "Map every mode to CW, PH or DIG";
            this.chkAllToCWPHorDIG.UseVisualStyleBackColor = true;
            // 
            // chkPHtoFM
            // 
            this.chkPHtoFM.AutoSize = true;
            this.chkPHtoFM.Location = new System.Drawing.Point(12, 42);
            this.chkPHtoFM.Name = "chkPHtoFM";
            this.chkPHtoFM.Size = new System.Drawing.Size(250, 21);
            this.chkPHtoFM.TabIndex = 1;
            this.chkPHtoFM.Text = "Map PH to FM";
            this.chkPHtoFM.UseVisualStyleBackColor = true;
            // 
            // chkPHtoSSB
            // 
            this.chkPHtoSSB.AutoSize = true;
            this.chkPHtoSSB.Location = new System.Drawing.Point(12, 72);
            this.chkPHtoSSB.Name = "chkPHtoSSB";
            this.chkPHtoSSB.Size = new System.Drawing.Size(250, 21);
            this.chkPHtoSSB.TabIndex = 2;
            this.chkPHtoSSB.Text = "Map PH to SSB";
            this.chkPHtoSSB.UseVisualStyleBackColor = true;
            // 
            // chkDIGtoRTTY
            // 
            this.chkDIGtoRTTY.AutoSize = true;
            this.chkDIGtoRTTY.Location = new System.Drawing.Point(12, 102);
            this.chkDIGtoRTTY.Name = "chkDIGtoRTTY";
            this.chkDIGtoRTTY.Size = new System.Drawing.Size(250, 21);
            this.chkDIGtoRTTY.TabIndex = 3;
            this.chkDIGtoRTTY.Text = "Map DIG to RTTY";
            this.chkDIGtoRTTY.UseVisualStyleBackColor = true;
            // 
            // chkDIGtoPSK
            // 
            this.chkDIGtoPSK.AutoSize = true;
            this.chkDIGtoPSK.Location = new System.Drawing.Point(12, 132);
            this.chkDIGtoPSK.Name = "chkDIGtoPSK";
            this.chkDIGtoPSK.Size = new System.Drawing.Size(250, 21);
            this.chkDIGtoPSK.TabIndex = 4;
            this.chkDIGtoPSK.Text = "Map DIG to PSK31";
            this.chkDIGtoPSK.UseVisualStyleBackColor = true;
            // 
            // chkRTTYtoDIG
            // 
            this.chkRTTYtoDIG.AutoSize = true;
            this.chkRTTYtoDIG.Location = new System.Drawing.Point(12, 162);
            this.chkRTTYtoDIG.Name = "chkRTTYtoDIG";
            this.chkRTTYtoDIG.Size = new System.Drawing.Size(250, 21);
            this.chkRTTYtoDIG.TabIndex = 5;
            this.chkRTTYtoDIG.Text = "Map RTTY to DIG";
            this.chkRTTYtoDIG.UseVisualStyleBackColor = true;
            // 
            // chkDIGtoUserDefined
            // 
            this.chkDIGtoUserDefined.AutoSize = true;
            this.chkDIGtoUserDefined.Location = new System.Drawing.Point(12, 192);
            this.chkDIGtoUserDefined.Name = "chkDIGtoUserDefined";
            this.chkDIGtoUserDefined.Size = new System.Drawing.Size(250, 21);
            this.chkDIGtoUserDefined.TabIndex = 6;
            this.chkDIGtoUserDefined.Text = "Map DIG to:";
            this.chkDIGtoUserDefined.UseVisualStyleBackColor = true;
            // 
            // txtUserDefined
            // 
            this.txtUserDefined.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtUserDefined.Location = new System.Drawing.Point(130, 190);
            this.txtUserDefined.Name = "txtUserDefined";
            this.txtUserDefined.Size = new System.Drawing.Size(120, 24);
            this.txtUserDefined.TabIndex = 7;
            // 
            // lblComments
            // 
            this.lblComments.AutoSize = true;
            this.lblComments.Location = new System.Drawing.Point(12, 235);
            this.lblComments.Name = "lblComments";
            this.lblComments.Size = new System.Drawing.Size(300, 17);
            this.lblComments.TabIndex = 20;
            this.lblComments.Text = "Comment for contacts logged without one";
            // 
            // txtComments
            // 
            this.txtComments.Location = new System.Drawing.Point(12, 257);
            this.txtComments.Name = "txtComments";
            this.txtComments.Size = new System.Drawing.Size(410, 24);
            this.txtComments.TabIndex = 8;
            // 
            // lblPower
            // 
            this.lblPower.AutoSize = true;
            this.lblPower.Location = new System.Drawing.Point(12, 292);
            this.lblPower.Name = "lblPower";
            this.lblPower.Size = new System.Drawing.Size(300, 17);
            this.lblPower.TabIndex = 21;
            this.lblPower.Text = "Power for contacts logged without one";
            // 
            // txtPower
            // 
            this.txtPower.Location = new System.Drawing.Point(12, 314);
            this.txtPower.Name = "txtPower";
            this.txtPower.Size = new System.Drawing.Size(120, 24);
            this.txtPower.TabIndex = 9;
            // 
            // btnDone
            // 
            this.btnDone.Location = new System.Drawing.Point(332, 359);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(90, 33);
            this.btnDone.TabIndex = 10;
            this.btnDone.Text = "&Done";
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // frmADIFExportMapping
            // 
            this.AcceptButton = this.btnDone;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(434, 404);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.txtPower);
            this.Controls.Add(this.lblPower);
            this.Controls.Add(this.txtComments);
            this.Controls.Add(this.lblComments);
            this.Controls.Add(this.txtUserDefined);
            this.Controls.Add(this.chkDIGtoUserDefined);
            this.Controls.Add(this.chkRTTYtoDIG);
            this.Controls.Add(this.chkDIGtoPSK);
            this.Controls.Add(this.chkDIGtoRTTY);
            this.Controls.Add(this.chkPHtoSSB);
            this.Controls.Add(this.chkPHtoFM);
            this.Controls.Add(this.chkAllToCWPHorDIG);
            this.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmADIFExportMapping";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ADIF Export Mapping";
            this.Load += new System.EventHandler(this.frmADIFExportMapping_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chkAllToCWPHorDIG;
        private System.Windows.Forms.CheckBox chkPHtoFM;
        private System.Windows.Forms.CheckBox chkPHtoSSB;
        private System.Windows.Forms.CheckBox chkDIGtoRTTY;
        private System.Windows.Forms.CheckBox chkDIGtoPSK;
        private System.Windows.Forms.CheckBox chkRTTYtoDIG;
        private System.Windows.Forms.CheckBox chkDIGtoUserDefined;
        private System.Windows.Forms.TextBox txtUserDefined;
        private System.Windows.Forms.Label lblComments;
        private System.Windows.Forms.TextBox txtComments;
        private System.Windows.Forms.Label lblPower;
        private System.Windows.Forms.TextBox txtPower;
        private System.Windows.Forms.Button btnDone;
    }
}
