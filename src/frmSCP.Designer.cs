namespace ZalleDor
{
    partial class frmSCP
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
            this.rtbSCP = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // rtbSCP
            // 
            this.rtbSCP.BackColor = System.Drawing.Color.Gainsboro;
            this.rtbSCP.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtbSCP.Location = new System.Drawing.Point(0, 0);
            this.rtbSCP.Name = "rtbSCP";
            this.rtbSCP.ReadOnly = true;
            this.rtbSCP.Size = new System.Drawing.Size(500, 160);
            this.rtbSCP.TabIndex = 0;
            this.rtbSCP.TabStop = false;
            this.rtbSCP.Text = "";
            this.rtbSCP.Click += new System.EventHandler(this.rtbSCP_Click);
            // 
            // frmSCP
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(500, 160);
            this.Controls.Add(this.rtbSCP);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "frmSCP";
            this.Text = "Super Check Partial";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSCP_FormClosed);
            this.Load += new System.EventHandler(this.frmSCP_Load);
            this.Resize += new System.EventHandler(this.frmSCP_Resize);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.RichTextBox rtbSCP;
    }
}
