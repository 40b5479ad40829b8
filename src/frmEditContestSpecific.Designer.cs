namespace ZalleDor
{
    partial class frmEditContestSpecific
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
            this.lblRecord = new System.Windows.Forms.Label();
            this.lblCall = new System.Windows.Forms.Label();
            this.txtCall = new System.Windows.Forms.TextBox();
            this.lblFrequency = new System.Windows.Forms.Label();
            this.txtFrequency = new System.Windows.Forms.TextBox();
            this.lblBand = new System.Windows.Forms.Label();
            this.txtBand = new System.Windows.Forms.TextBox();
            this.lblMode = new System.Windows.Forms.Label();
            this.txtMode = new System.Windows.Forms.TextBox();
            this.lblDate = new System.Windows.Forms.Label();
            this.txtDate = new System.Windows.Forms.TextBox();
            this.lblTimeOn = new System.Windows.Forms.Label();
            this.txtTimeOn = new System.Windows.Forms.TextBox();
            this.lblRstS = new System.Windows.Forms.Label();
            this.txtRstS = new System.Windows.Forms.TextBox();
            this.lblRstR = new System.Windows.Forms.Label();
            this.txtRstR = new System.Windows.Forms.TextBox();
            this.lblCountyR = new System.Windows.Forms.Label();
            this.txtCountyR = new System.Windows.Forms.TextBox();
            this.lblNameR = new System.Windows.Forms.Label();
            this.txtNameR = new System.Windows.Forms.TextBox();
            this.lblComments = new System.Windows.Forms.Label();
            this.txtComments = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDone = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblRecord
            // 
            this.lblRecord.AutoSize = true;
            this.lblRecord.Location = new System.Drawing.Point(12, 9);
            this.lblRecord.Name = "lblRecord";
            this.lblRecord.Size = new System.Drawing.Size(60, 17);
            this.lblRecord.TabIndex = 30;
            // 
            // lblCall
            // 
            this.lblCall.AutoSize = true;
            this.lblCall.Location = new System.Drawing.Point(12, 43);
            this.lblCall.Name = "lblCall";
            this.lblCall.Size = new System.Drawing.Size(100, 17);
            this.lblCall.TabIndex = 31;
            this.lblCall.Text = "Call";
            // 
            // txtCall
            // 
            this.txtCall.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCall.Location = new System.Drawing.Point(140, 40);
            this.txtCall.Name = "txtCall";
            this.txtCall.Size = new System.Drawing.Size(180, 24);
            this.txtCall.TabIndex = 0;
            // 
            // lblFrequency
            // 
            this.lblFrequency.AutoSize = true;
            this.lblFrequency.Location = new System.Drawing.Point(12, 75);
            this.lblFrequency.Name = "lblFrequency";
            this.lblFrequency.Size = new System.Drawing.Size(100, 17);
            this.lblFrequency.TabIndex = 32;
            this.lblFrequency.Text = "Frequency";
            // 
            // txtFrequency
            // 
            this.txtFrequency.Location = new System.Drawing.Point(140, 72);
            this.txtFrequency.Name = "txtFrequency";
            this.txtFrequency.Size = new System.Drawing.Size(180, 24);
            this.txtFrequency.TabIndex = 1;
            // 
            // lblBand
            // 
            this.lblBand.AutoSize = true;
            this.lblBand.Location = new System.Drawing.Point(12, 107);
            this.lblBand.Name = "lblBand";
            this.lblBand.Size = new System.Drawing.Size(100, 17);
            this.lblBand.TabIndex = 33;
            this.lblBand.Text = "Band";
            // 
            // txtBand
            // 
            this.txtBand.Location = new System.Drawing.Point(140, 104);
            this.txtBand.Name = "txtBand";
            this.txtBand.Size = new System.Drawing.Size(180, 24);
            this.txtBand.TabIndex = 2;
            // 
            // lblMode
            // 
            this.lblMode.AutoSize = true;
            this.lblMode.Location = new System.Drawing.Point(12, 139);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(100, 17);
            this.lblMode.TabIndex = 34;
            this.lblMode.Text = "Mode";
            // 
            // txtMode
            // 
            this.txtMode.Location = new System.Drawing.Point(140, 136);
            this.txtMode.Name = "txtMode";
            this.txtMode.Size = new System.Drawing.Size(180, 24);
            this.txtMode.TabIndex = 3;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(12, 171);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(100, 17);
            this.lblDate.TabIndex = 35;
            this.lblDate.Text = "Date";
            // 
            // txtDate
            // 
            this.txtDate.Location = new System.Drawing.Point(140, 168);
            this.txtDate.Name = "txtDate";
            this.txtDate.Size = new System.Drawing.Size(180, 24);
            this.txtDate.TabIndex = 4;
            // 
            // lblTimeOn
            // 
            this.lblTimeOn.AutoSize = true;
            this.lblTimeOn.Location = new System.Drawing.Point(12, 203);
            this.lblTimeOn.Name = "lblTimeOn";
            this.lblTimeOn.Size = new System.Drawing.Size(100, 17);
            this.lblTimeOn.TabIndex = 36;
            this.lblTimeOn.Text = "Time On";
            // 
            // txtTimeOn
            // 
            this.txtTimeOn.Location = new System.Drawing.Point(140, 200);
            this.txtTimeOn.Name = "txtTimeOn";
            this.txtTimeOn.Size = new System.Drawing.Size(180, 24);
            this.txtTimeOn.TabIndex = 5;
            // 
            // lblRstS
            // 
            this.lblRstS.AutoSize = true;
            this.lblRstS.Location = new System.Drawing.Point(12, 235);
            this.lblRstS.Name = "lblRstS";
            this.lblRstS.Size = new System.Drawing.Size(100, 17);
            this.lblRstS.TabIndex = 37;
            this.lblRstS.Text = "RST Sent";
            // 
            // txtRstS
            // 
            this.txtRstS.Location = new System.Drawing.Point(140, 232);
            this.txtRstS.Name = "txtRstS";
            this.txtRstS.Size = new System.Drawing.Size(180, 24);
            this.txtRstS.TabIndex = 6;
            // 
            // lblRstR
            // 
            this.lblRstR.AutoSize = true;
            this.lblRstR.Location = new System.Drawing.Point(12, 267);
            this.lblRstR.Name = "lblRstR";
            this.lblRstR.Size = new System.Drawing.Size(100, 17);
            this.lblRstR.TabIndex = 38;
            this.lblRstR.Text = "RST Received";
            // 
            // txtRstR
            // 
            this.txtRstR.Location = new System.Drawing.Point(140, 264);
            this.txtRstR.Name = "txtRstR";
            this.txtRstR.Size = new System.Drawing.Size(180, 24);
            this.txtRstR.TabIndex = 7;
            // 
            // lblCountyR
            // 
            this.lblCountyR.AutoSize = true;
            this.lblCountyR.Location = new System.Drawing.Point(12, 299);
            this.lblCountyR.Name = "lblCountyR";
            this.lblCountyR.Size = new System.Drawing.Size(100, 17);
            this.lblCountyR.TabIndex = 39;
            this.lblCountyR.Text = "County";
            // 
            // txtCountyR
            // 
            this.txtCountyR.Location = new System.Drawing.Point(140, 296);
            this.txtCountyR.Name = "txtCountyR";
            this.txtCountyR.Size = new System.Drawing.Size(180, 24);
            this.txtCountyR.TabIndex = 8;
            // 
            // lblNameR
            // 
            this.lblNameR.AutoSize = true;
            this.lblNameR.Location = new System.Drawing.Point(12, 331);
            this.lblNameR.Name = "lblNameR";
            this.lblNameR.Size = new System.Drawing.Size(100, 17);
            this.lblNameR.TabIndex = 40;
            this.lblNameR.Text = "Name";
            // 
            // txtNameR
            // 
            this.txtNameR.Location = new System.Drawing.Point(140, 328);
            this.txtNameR.Name = "txtNameR";
            this.txtNameR.Size = new System.Drawing.Size(180, 24);
            this.txtNameR.TabIndex = 9;
            // 
            // lblComments
            // 
            this.lblComments.AutoSize = true;
            this.lblComments.Location = new System.Drawing.Point(12, 363);
            this.lblComments.Name = "lblComments";
            this.lblComments.Size = new System.Drawing.Size(100, 17);
            this.lblComments.TabIndex = 41;
            this.lblComments.Text = "Comments";
            // 
            // txtComments
            // 
            this.txtComments.Location = new System.Drawing.Point(140, 360);
            this.txtComments.Name = "txtComments";
            this.txtComments.Size = new System.Drawing.Size(330, 24);
            this.txtComments.TabIndex = 10;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(140, 408);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 33);
            this.btnSave.TabIndex = 11;
            this.btnSave.Text = "&Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDone
            // 
            this.btnDone.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnDone.Location = new System.Drawing.Point(380, 408);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(90, 33);
            this.btnDone.TabIndex = 12;
            this.btnDone.Text = "&Done";
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // frmEditContestSpecific
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnDone;
            this.ClientSize = new System.Drawing.Size(484, 454);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtComments);
            this.Controls.Add(this.lblComments);
            this.Controls.Add(this.txtNameR);
            this.Controls.Add(this.lblNameR);
            this.Controls.Add(this.txtCountyR);
            this.Controls.Add(this.lblCountyR);
            this.Controls.Add(this.txtRstR);
            this.Controls.Add(this.lblRstR);
            this.Controls.Add(this.txtRstS);
            this.Controls.Add(this.lblRstS);
            this.Controls.Add(this.txtTimeOn);
            this.Controls.Add(this.lblTimeOn);
            this.Controls.Add(this.txtDate);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.txtMode);
            this.Controls.Add(this.lblMode);
            this.Controls.Add(this.txtBand);
            this.Controls.Add(this.lblBand);
            this.Controls.Add(this.txtFrequency);
            this.Controls.Add(this.lblFrequency);
            this.Controls.Add(this.txtCall);
            this.Controls.Add(this.lblCall);
            this.Controls.Add(this.lblRecord);
            this.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEditContestSpecific";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Contact";
            this.Load += new System.EventHandler(this.frmEditContestSpecific_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblRecord;
        private System.Windows.Forms.Label lblCall;
        private System.Windows.Forms.TextBox txtCall;
        private System.Windows.Forms.Label lblFrequency;
        private System.Windows.Forms.TextBox txtFrequency;
        private System.Windows.Forms.Label lblBand;
        private System.Windows.Forms.TextBox txtBand;
        private System.Windows.Forms.Label lblMode;
        private System.Windows.Forms.TextBox txtMode;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.TextBox txtDate;
        private System.Windows.Forms.Label lblTimeOn;
        private System.Windows.Forms.TextBox txtTimeOn;
        private System.Windows.Forms.Label lblRstS;
        private System.Windows.Forms.TextBox txtRstS;
        private System.Windows.Forms.Label lblRstR;
        private System.Windows.Forms.TextBox txtRstR;
        private System.Windows.Forms.Label lblCountyR;
        private System.Windows.Forms.TextBox txtCountyR;
        private System.Windows.Forms.Label lblNameR;
        private System.Windows.Forms.TextBox txtNameR;
        private System.Windows.Forms.Label lblComments;
        private System.Windows.Forms.TextBox txtComments;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDone;
    }
}
