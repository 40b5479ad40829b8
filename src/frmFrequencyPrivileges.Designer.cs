namespace ZalleDor
{
    partial class frmFrequencyPrivileges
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
            this.rbExtra = new System.Windows.Forms.RadioButton();
            this.rbAdvanced = new System.Windows.Forms.RadioButton();
            this.rbGeneral = new System.Windows.Forms.RadioButton();
            this.rbTechnician = new System.Windows.Forms.RadioButton();
            this.lvPrivileges = new System.Windows.Forms.ListView();
            this.colBand = new System.Windows.Forms.ColumnHeader();
            this.colMode = new System.Windows.Forms.ColumnHeader();
            this.colLower = new System.Windows.Forms.ColumnHeader();
            this.colUpper = new System.Windows.Forms.ColumnHeader();
            this.btnDone = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rbExtra
            // 
            this.rbExtra.AutoSize = true;
            this.rbExtra.Location = new System.Drawing.Point(12, 12);
            this.rbExtra.Name = "rbExtra";
            this.rbExtra.TabIndex = 0;
            this.rbExtra.Text = "&Extra";
            this.rbExtra.CheckedChanged += new System.EventHandler(this.rbClass_CheckedChanged);
            // 
            // rbAdvanced
            // 
            this.rbAdvanced.AutoSize = true;
            this.rbAdvanced.Location = new System.Drawing.Point(120, 12);
            this.rbAdvanced.Name = "rbAdvanced";
            this.rbAdvanced.TabIndex = 1;
            this.rbAdvanced.Text = "&Advanced";
            this.rbAdvanced.CheckedChanged += new System.EventHandler(this.rbClass_CheckedChanged);
            // 
            // rbGeneral
            // 
            this.rbGeneral.AutoSize = true;
            this.rbGeneral.Location = new System.Drawing.Point(228, 12);
            this.rbGeneral.Name = "rbGeneral";
            this.rbGeneral.TabIndex = 2;
            this.rbGeneral.Text = "&General";
            this.rbGeneral.CheckedChanged += new System.EventHandler(this.rbClass_CheckedChanged);
            // 
            // rbTechnician
            // 
            this.rbTechnician.AutoSize = true;
            this.rbTechnician.Location = new System.Drawing.Point(336, 12);
            this.rbTechnician.Name = "rbTechnician";
            this.rbTechnician.TabIndex = 3;
            this.rbTechnician.Text = "&Technician";
            this.rbTechnician.CheckedChanged += new System.EventHandler(this.rbClass_CheckedChanged);
            // 
            // lvPrivileges
            // 
            this.lvPrivileges.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colBand, this.colMode, this.colLower, this.colUpper });
            this.lvPrivileges.FullRowSelect = true;
            this.lvPrivileges.GridLines = true;
            this.lvPrivileges.Location = new System.Drawing.Point(12, 44);
            this.lvPrivileges.Name = "lvPrivileges";
            this.lvPrivileges.Size = new System.Drawing.Size(436, 450);
            this.lvPrivileges.TabIndex = 5;
            this.lvPrivileges.UseCompatibleStateImageBehavior = false;
            this.lvPrivileges.View = System.Windows.Forms.View.Details;
            // 
            // colBand
            // 
            this.colBand.Text = "Band";
            this.colBand.Width = 80;
            // 
            // colMode
            // 
            this.colMode.Text = "Mode";
            this.colMode.Width = 80;
            // 
            // colLower
            // 
            this.colLower.Text = "Lower (MHz)";
            this.colLower.Width = 130;
            // 
            // colUpper
            // 
            this.colUpper.Text = "Upper (MHz)";
            this.colUpper.Width = 130;
            // 
            // btnDone
            // 
            this.btnDone.Location = new System.Drawing.Point(173, 507);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(114, 40);
            this.btnDone.TabIndex = 4;
            this.btnDone.Text = "&Done";
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // frmFrequencyPrivileges
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(460, 560);
            this.Controls.Add(this.rbExtra);
            this.Controls.Add(this.rbAdvanced);
            this.Controls.Add(this.rbGeneral);
            this.Controls.Add(this.rbTechnician);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.lvPrivileges);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "frmFrequencyPrivileges";
            this.Text = "Frequency Privileges (Ctrl+I)";
            this.Load += new System.EventHandler(this.frmFrequencyPrivileges_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.RadioButton rbExtra;
        private System.Windows.Forms.RadioButton rbAdvanced;
        private System.Windows.Forms.RadioButton rbGeneral;
        private System.Windows.Forms.RadioButton rbTechnician;
        private System.Windows.Forms.ListView lvPrivileges;
        private System.Windows.Forms.ColumnHeader colBand;
        private System.Windows.Forms.ColumnHeader colMode;
        private System.Windows.Forms.ColumnHeader colLower;
        private System.Windows.Forms.ColumnHeader colUpper;
        private System.Windows.Forms.Button btnDone;
    }
}
