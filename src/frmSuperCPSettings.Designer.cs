namespace ZalleDor
{
    partial class frmSuperCPSettings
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
            this.chkSCPEnabled = new System.Windows.Forms.CheckBox();
            this.lblContinents = new System.Windows.Forms.Label();
            this.chkContAF = new System.Windows.Forms.CheckBox();
            this.chkContAS = new System.Windows.Forms.CheckBox();
            this.chkContEU = new System.Windows.Forms.CheckBox();
            this.chkContNA = new System.Windows.Forms.CheckBox();
            this.chkContOC = new System.Windows.Forms.CheckBox();
            this.chkContSA = new System.Windows.Forms.CheckBox();
            this.chkSeparateForm = new System.Windows.Forms.CheckBox();
            this.lblFileStatus = new System.Windows.Forms.Label();
            this.btnDownload = new System.Windows.Forms.Button();
            this.btnDone = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chkSCPEnabled
            // 
            this.chkSCPEnabled.AutoSize = true;
            this.chkSCPEnabled.Location = new System.Drawing.Point(12, 12);
            this.chkSCPEnabled.Name = "chkSCPEnabled";
            this.chkSCPEnabled.TabIndex = 0;
            this.chkSCPEnabled.Text = "&Enable Super Check Partial";
            // 
            // lblContinents
            // 
            this.lblContinents.AutoSize = true;
            this.lblContinents.Location = new System.Drawing.Point(12, 44);
            this.lblContinents.Name = "lblContinents";
            this.lblContinents.Text = "Show calls from";
            // 
            // chkContAF
            // 
            this.chkContAF.AutoSize = true;
            this.chkContAF.Location = new System.Drawing.Point(24, 68);
            this.chkContAF.Name = "chkContAF";
            this.chkContAF.TabIndex = 2;
            this.chkContAF.Text = "AF";
            // 
            // chkContAS
            // 
            this.chkContAS.AutoSize = true;
            this.chkContAS.Location = new System.Drawing.Point(104, 68);
            this.chkContAS.Name = "chkContAS";
            this.chkContAS.TabIndex = 3;
            this.chkContAS.Text = "AS";
            // 
            // chkContEU
            // 
            this.chkContEU.AutoSize = true;
            this.chkContEU.Location = new System.Drawing.Point(184, 68);
            this.chkContEU.Name = "chkContEU";
            this.chkContEU.TabIndex = 4;
            this.chkContEU.Text = "EU";
            // 
            // chkContNA
            // 
            this.chkContNA.AutoSize = true;
            this.chkContNA.Location = new System.Drawing.Point(24, 92);
            this.chkContNA.Name = "chkContNA";
            this.chkContNA.TabIndex = 5;
            this.chkContNA.Text = "NA";
            // 
            // chkContOC
            // 
            this.chkContOC.AutoSize = true;
            this.chkContOC.Location = new System.Drawing.Point(104, 92);
            this.chkContOC.Name = "chkContOC";
            this.chkContOC.TabIndex = 6;
            this.chkContOC.Text = "OC";
            // 
            // chkContSA
            // 
            this.chkContSA.AutoSize = true;
            this.chkContSA.Location = new System.Drawing.Point(184, 92);
            this.chkContSA.Name = "chkContSA";
            this.chkContSA.TabIndex = 7;
            this.chkContSA.Text = "SA";
            // 
            // chkSeparateForm
            // 
            this.chkSeparateForm.AutoSize = true;
            this.chkSeparateForm.Location = new System.Drawing.Point(12, 128);
            this.chkSeparateForm.Name = "chkSeparateForm";
            this.chkSeparateForm.TabIndex = 8;
            this.chkSeparateForm.Text = "Show results in a &separate window";
            // 
            // lblFileStatus
            // 
            this.lblFileStatus.Location = new System.Drawing.Point(12, 162);
            this.lblFileStatus.Size = new System.Drawing.Size(396, 40);
            this.lblFileStatus.Name = "lblFileStatus";
            // 
            // btnDownload
            // 
            this.btnDownload.Location = new System.Drawing.Point(12, 208);
            this.btnDownload.Size = new System.Drawing.Size(200, 40);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.TabIndex = 10;
            this.btnDownload.Text = "Down&load MASTER.SCP";
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // btnDone
            // 
            this.btnDone.Location = new System.Drawing.Point(153, 262);
            this.btnDone.Size = new System.Drawing.Size(114, 40);
            this.btnDone.Name = "btnDone";
            this.btnDone.TabIndex = 11;
            this.btnDone.Text = "&Done";
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // frmSuperCPSettings
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(420, 314);
            this.Controls.Add(this.chkSCPEnabled);
            this.Controls.Add(this.lblContinents);
            this.Controls.Add(this.chkContAF);
            this.Controls.Add(this.chkContAS);
            this.Controls.Add(this.chkContEU);
            this.Controls.Add(this.chkContNA);
            this.Controls.Add(this.chkContOC);
            this.Controls.Add(this.chkContSA);
            this.Controls.Add(this.chkSeparateForm);
            this.Controls.Add(this.lblFileStatus);
            this.Controls.Add(this.btnDownload);
            this.Controls.Add(this.btnDone);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSuperCPSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Super Check Partial Settings";
            this.Load += new System.EventHandler(this.frmSuperCPSettings_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.CheckBox chkSCPEnabled;
        private System.Windows.Forms.Label lblContinents;
        private System.Windows.Forms.CheckBox chkContAF;
        private System.Windows.Forms.CheckBox chkContAS;
        private System.Windows.Forms.CheckBox chkContEU;
        private System.Windows.Forms.CheckBox chkContNA;
        private System.Windows.Forms.CheckBox chkContOC;
        private System.Windows.Forms.CheckBox chkContSA;
        private System.Windows.Forms.CheckBox chkSeparateForm;
        private System.Windows.Forms.Label lblFileStatus;
        private System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.Button btnDone;
    }
}
