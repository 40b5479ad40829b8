namespace ZalleDor
{
    partial class frmModeOverride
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
            this.chkEnabled = new System.Windows.Forms.CheckBox();
            this.cboMode = new System.Windows.Forms.ComboBox();
            this.btnDone = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chkEnabled
            // 
            this.chkEnabled.AutoSize = true;
            this.chkEnabled.Location = new System.Drawing.Point(15, 15);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.Text = "&Log every contact with this mode:";
            this.chkEnabled.UseVisualStyleBackColor = true;
            this.chkEnabled.TabIndex = 0;
            // 
            // cboMode
            // 
            this.cboMode.Location = new System.Drawing.Point(15, 50);
            this.cboMode.Name = "cboMode";
            this.cboMode.Size = new System.Drawing.Size(200, 25);
            this.cboMode.TabIndex = 1;
            // 
            // btnDone
            // 
            this.btnDone.Location = new System.Drawing.Point(271, 115);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(114, 40);
            this.btnDone.Text = "&Done";
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.TabIndex = 2;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // frmModeOverride
            // 
            this.AcceptButton = this.btnDone;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(400, 170);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.cboMode);
            this.Controls.Add(this.chkEnabled);
            this.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmModeOverride";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Mode Override";
            this.Load += new System.EventHandler(this.frmModeOverride_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chkEnabled;
        private System.Windows.Forms.ComboBox cboMode;
        private System.Windows.Forms.Button btnDone;
    }
}
