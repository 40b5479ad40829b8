namespace ZalleDor
{
    partial class frmHistoryFile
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
            this.chkLookup = new System.Windows.Forms.CheckBox();
            this.chkReminder = new System.Windows.Forms.CheckBox();
            this.chkNameDisplay = new System.Windows.Forms.CheckBox();
            this.chkProcessingDisabled = new System.Windows.Forms.CheckBox();
            this.lblLocation = new System.Windows.Forms.Label();
            this.txtLocation = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnMerge = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.lblRecords = new System.Windows.Forms.Label();
            this.btnDone = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // chkLookup
            // 
            this.chkLookup.AutoSize = true;
            this.chkLookup.Location = new System.Drawing.Point(15, 15);
            this.chkLookup.Name = "chkLookup";
            this.chkLookup.Text = "&Fill empty fields from the history file when tabbing from the call";
            this.chkLookup.UseVisualStyleBackColor = true;
            this.chkLookup.TabIndex = 0;
            // 
            // chkReminder
            // 
            this.chkReminder.AutoSize = true;
            this.chkReminder.Location = new System.Drawing.Point(15, 45);
            this.chkReminder.Name = "chkReminder";
            this.chkReminder.Text = "&Remind me when values come from the history file";
            this.chkReminder.UseVisualStyleBackColor = true;
            this.chkReminder.TabIndex = 1;
            // 
            // chkNameDisplay
            // 
            this.chkNameDisplay.AutoSize = true;
            this.chkNameDisplay.Location = new System.Drawing.Point(15, 75);
            this.chkNameDisplay.Name = "chkNameDisplay";
            this.chkNameDisplay.Text = "Show the &name from the history file";
            this.chkNameDisplay.UseVisualStyleBackColor = true;
            this.chkNameDisplay.TabIndex = 2;
            // 
            // chkProcessingDisabled
            // 
            this.chkProcessingDisabled.AutoSize = true;
            this.chkProcessingDisabled.Location = new System.Drawing.Point(15, 105);
            this.chkProcessingDisabled.Name = "chkProcessingDisabled";
            this.chkProcessingDisabled.Text = "D&isable the history file (neither read nor write it)";
            this.chkProcessingDisabled.UseVisualStyleBackColor = true;
            this.chkProcessingDisabled.TabIndex = 3;
            // 
            // lblLocation
            // 
            this.lblLocation.Location = new System.Drawing.Point(15, 140);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(610, 45);
            this.lblLocation.TabIndex = 4;
            // 
            // txtLocation
            // 
            this.txtLocation.Location = new System.Drawing.Point(15, 190);
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.Size = new System.Drawing.Size(490, 25);
            this.txtLocation.TabIndex = 5;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(511, 185);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(114, 35);
            this.btnBrowse.Text = "&Browse...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.TabIndex = 6;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnMerge
            // 
            this.btnMerge.Location = new System.Drawing.Point(15, 240);
            this.btnMerge.Name = "btnMerge";
            this.btnMerge.Size = new System.Drawing.Size(290, 40);
            this.btnMerge.Text = "&Merge Another History File...";
            this.btnMerge.UseVisualStyleBackColor = true;
            this.btnMerge.TabIndex = 7;
            this.btnMerge.Click += new System.EventHandler(this.btnMerge_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(335, 240);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(290, 40);
            this.btnClear.Text = "&Clear History File...";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.TabIndex = 8;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // lblRecords
            // 
            this.lblRecords.AutoSize = true;
            this.lblRecords.Location = new System.Drawing.Point(15, 300);
            this.lblRecords.Name = "lblRecords";
            this.lblRecords.TabIndex = 9;
            // 
            // btnDone
            // 
            this.btnDone.Location = new System.Drawing.Point(511, 345);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(114, 40);
            this.btnDone.Text = "&Done";
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.TabIndex = 10;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "History Files (*.txt)|*.txt|All Files (*.*)|*.*";
            // 
            // frmHistoryFile
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 400);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.lblRecords);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnMerge);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtLocation);
            this.Controls.Add(this.lblLocation);
            this.Controls.Add(this.chkProcessingDisabled);
            this.Controls.Add(this.chkNameDisplay);
            this.Controls.Add(this.chkReminder);
            this.Controls.Add(this.chkLookup);
            this.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmHistoryFile";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "History File";
            this.Load += new System.EventHandler(this.frmHistoryFile_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chkLookup;
        private System.Windows.Forms.CheckBox chkReminder;
        private System.Windows.Forms.CheckBox chkNameDisplay;
        private System.Windows.Forms.CheckBox chkProcessingDisabled;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.TextBox txtLocation;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Button btnMerge;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Label lblRecords;
        private System.Windows.Forms.Button btnDone;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
