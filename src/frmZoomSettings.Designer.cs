namespace ZalleDor
{
    partial class frmZoomSettings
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
            this.lblLower = new System.Windows.Forms.Label();
            this.txtLower = new System.Windows.Forms.TextBox();
            this.lblUpper = new System.Windows.Forms.Label();
            this.txtUpper = new System.Windows.Forms.TextBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnDone = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblLower
            // 
            this.lblLower.AutoSize = true;
            this.lblLower.Location = new System.Drawing.Point(12, 15);
            this.lblLower.Name = "lblLower";
            this.lblLower.Text = "&Lower (MHz)";
            // 
            // txtLower
            // 
            this.txtLower.Location = new System.Drawing.Point(140, 12);
            this.txtLower.Name = "txtLower";
            this.txtLower.Size = new System.Drawing.Size(140, 22);
            this.txtLower.TabIndex = 0;
            this.txtLower.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLimit_KeyPress);
            // 
            // lblUpper
            // 
            this.lblUpper.AutoSize = true;
            this.lblUpper.Location = new System.Drawing.Point(12, 47);
            this.lblUpper.Name = "lblUpper";
            this.lblUpper.Text = "&Upper (MHz)";
            // 
            // txtUpper
            // 
            this.txtUpper.Location = new System.Drawing.Point(140, 44);
            this.txtUpper.Name = "txtUpper";
            this.txtUpper.Size = new System.Drawing.Size(140, 22);
            this.txtUpper.TabIndex = 1;
            this.txtUpper.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLimit_KeyPress);
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(12, 74);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(276, 36);
            // 
            // btnDone
            // 
            this.btnDone.Location = new System.Drawing.Point(30, 118);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(114, 40);
            this.btnDone.TabIndex = 2;
            this.btnDone.Text = "&Done";
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(156, 118);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(114, 40);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmZoomSettings
            // 
            this.AcceptButton = this.btnDone;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(300, 170);
            this.Controls.Add(this.lblLower);
            this.Controls.Add(this.txtLower);
            this.Controls.Add(this.lblUpper);
            this.Controls.Add(this.txtUpper);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmZoomSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Zoom Settings";
            this.Load += new System.EventHandler(this.frmZoomSettings_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label lblLower;
        private System.Windows.Forms.TextBox txtLower;
        private System.Windows.Forms.Label lblUpper;
        private System.Windows.Forms.TextBox txtUpper;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Button btnDone;
        private System.Windows.Forms.Button btnCancel;
    }
}
