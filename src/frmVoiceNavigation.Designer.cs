namespace ZalleDor
{
    partial class frmVoiceNavigation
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
            this.rbOff = new System.Windows.Forms.RadioButton();
            this.rbCallOnly = new System.Windows.Forms.RadioButton();
            this.rbAllFields = new System.Windows.Forms.RadioButton();
            this.lblExplanation = new System.Windows.Forms.Label();
            this.btnDone = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rbOff
            // 
            this.rbOff.AutoSize = true;
            this.rbOff.Location = new System.Drawing.Point(15, 15);
            this.rbOff.Name = "rbOff";
            this.rbOff.TabIndex = 0;
            this.rbOff.Text = "&Off";
            this.rbOff.UseVisualStyleBackColor = true;
            // 
            // rbCallOnly
            // 
            this.rbCallOnly.AutoSize = true;
            this.rbCallOnly.Location = new System.Drawing.Point(15, 45);
            this.rbCallOnly.Name = "rbCallOnly";
            this.rbCallOnly.TabIndex = 1;
            this.rbCallOnly.Text = "&Call Sign Field Only";
            this.rbCallOnly.UseVisualStyleBackColor = true;
            // 
            // rbAllFields
            // 
            this.rbAllFields.AutoSize = true;
            this.rbAllFields.Location = new System.Drawing.Point(15, 75);
            this.rbAllFields.Name = "rbAllFields";
            this.rbAllFields.TabIndex = 2;
            this.rbAllFields.Text = "&All Fields";
            this.rbAllFields.UseVisualStyleBackColor = true;
            // 
            // lblExplanation
            // 
            this.lblExplanation.Location = new System.Drawing.Point(15, 110);
            this.lblExplanation.Name = "lblExplanation";
            this.lblExplanation.Size = new System.Drawing.Size(530, 160);
            this.lblExplanation.TabIndex = 4;
            // 
            // btnDone
            // 
            this.btnDone.Location = new System.Drawing.Point(431, 275);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(114, 40);
            this.btnDone.TabIndex = 3;
            this.btnDone.Text = "&Done";
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // frmVoiceNavigation
            // 
            this.AcceptButton = this.btnDone;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(560, 330);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.lblExplanation);
            this.Controls.Add(this.rbAllFields);
            this.Controls.Add(this.rbCallOnly);
            this.Controls.Add(this.rbOff);
            this.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmVoiceNavigation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Voice Navigation";
            this.Load += new System.EventHandler(this.frmVoiceNavigation_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton rbOff;
        private System.Windows.Forms.RadioButton rbCallOnly;
        private System.Windows.Forms.RadioButton rbAllFields;
        private System.Windows.Forms.Label lblExplanation;
        private System.Windows.Forms.Button btnDone;
    }
}
