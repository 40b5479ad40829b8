namespace ZalleDor
{
    partial class frmFrequencyChange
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
            this.lblFrequency = new System.Windows.Forms.Label();
            this.txtFrequency = new System.Windows.Forms.TextBox();
            this.btnGo = new System.Windows.Forms.Button();
            this.chkCloseOnAction = new System.Windows.Forms.CheckBox();
            this.btnDone = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblFrequency
            // 
            this.lblFrequency.AutoSize = true;
            this.lblFrequency.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrequency.Location = new System.Drawing.Point(12, 15);
            this.lblFrequency.Name = "lblFrequency";
            this.lblFrequency.Size = new System.Drawing.Size(160, 17);
            this.lblFrequency.Text = "Frequency (MHz or kHz):";
            // 
            // txtFrequency
            // 
            this.txtFrequency.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFrequency.Location = new System.Drawing.Point(15, 40);
            this.txtFrequency.Name = "txtFrequency";
            this.txtFrequency.Size = new System.Drawing.Size(180, 25);
            this.txtFrequency.TabIndex = 0;
            // 
            // btnGo
            // 
            this.btnGo.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGo.Location = new System.Drawing.Point(210, 36);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(105, 33);
            this.btnGo.TabIndex = 1;
            this.btnGo.Text = "&Go";
            this.btnGo.UseVisualStyleBackColor = true;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // chkCloseOnAction
            // 
            this.chkCloseOnAction.AutoSize = true;
            this.chkCloseOnAction.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCloseOnAction.Location = new System.Drawing.Point(15, 85);
            this.chkCloseOnAction.Name = "chkCloseOnAction";
            this.chkCloseOnAction.Size = new System.Drawing.Size(180, 20);
            this.chkCloseOnAction.TabIndex = 2;
            this.chkCloseOnAction.Text = "&Close after changing";
            this.chkCloseOnAction.UseVisualStyleBackColor = true;
            this.chkCloseOnAction.CheckedChanged += new System.EventHandler(this.chkCloseOnAction_CheckedChanged);
            // 
            // btnDone
            // 
            this.btnDone.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDone.Location = new System.Drawing.Point(210, 78);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(105, 33);
            this.btnDone.TabIndex = 3;
            this.btnDone.Text = "&Done";
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // frmFrequencyChange
            // 
            this.AcceptButton = this.btnGo;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnDone;
            this.ClientSize = new System.Drawing.Size(331, 125);
            this.Controls.Add(this.lblFrequency);
            this.Controls.Add(this.txtFrequency);
            this.Controls.Add(this.btnGo);
            this.Controls.Add(this.chkCloseOnAction);
            this.Controls.Add(this.btnDone);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFrequencyChange";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Change Frequency";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmFrequencyChange_FormClosed);
            this.Load += new System.EventHandler(this.frmFrequencyChange_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblFrequency;
        private System.Windows.Forms.TextBox txtFrequency;
        private System.Windows.Forms.Button btnGo;
        private System.Windows.Forms.CheckBox chkCloseOnAction;
        private System.Windows.Forms.Button btnDone;
    }
}
