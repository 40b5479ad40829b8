namespace ZalleDor
{
    partial class frmCWKeyboardBuffer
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
            this.txtBuffer = new System.Windows.Forms.TextBox();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnDone = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtBuffer
            // 
            this.txtBuffer.Multiline = true;
            this.txtBuffer.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtBuffer.Location = new System.Drawing.Point(12, 12);
            this.txtBuffer.Name = "txtBuffer";
            this.txtBuffer.Size = new System.Drawing.Size(576, 140);
            this.txtBuffer.TabIndex = 0;
            this.txtBuffer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBuffer_KeyDown);
            this.txtBuffer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBuffer_KeyPress);
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(12, 160);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(114, 40);
            this.btnStop.TabIndex = 1;
            this.btnStop.Text = "&Stop (Esc)";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnDone
            // 
            this.btnDone.Location = new System.Drawing.Point(474, 160);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(114, 40);
            this.btnDone.TabIndex = 2;
            this.btnDone.Text = "&Done";
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // frmCWKeyboardBuffer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(600, 212);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.txtBuffer);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "frmCWKeyboardBuffer";
            this.Text = "CW Keyboard";
            this.Load += new System.EventHandler(this.frmCWKeyboardBuffer_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtBuffer;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnDone;
    }
}
