namespace ZalleDor
{
    partial class frmBackupOptions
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
            this.chkPrimary = new System.Windows.Forms.CheckBox();
            this.chkOnClose = new System.Windows.Forms.CheckBox();
            this.lblPrimaryFolder = new System.Windows.Forms.Label();
            this.chkUser = new System.Windows.Forms.CheckBox();
            this.txtUserPath = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnDone = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // chkPrimary
            // 
            this.chkPrimary.AutoSize = true;
            this.chkPrimary.Location = new System.Drawing.Point(15, 15);
            this.chkPrimary.Name = "chkPrimary";
            this.chkPrimary.TabIndex = 0;
            this.chkPrimary.Text = "&Back up every 15 minutes to this program\'s Backup folder";
            this.chkPrimary.UseVisualStyleBackColor = true;
            // 
            // chkOnClose
            // 
            this.chkOnClose.AutoSize = true;
            this.chkOnClose.Location = new System.Drawing.Point(15, 45);
            this.chkOnClose.Name = "chkOnClose";
            this.chkOnClose.TabIndex = 1;
            this.chkOnClose.Text = "Back up to this program\'s Backup folder when the program &closes";
            this.chkOnClose.UseVisualStyleBackColor = true;
            // 
            // lblPrimaryFolder
            // 
            this.lblPrimaryFolder.Location = new System.Drawing.Point(33, 75);
            this.lblPrimaryFolder.Name = "lblPrimaryFolder";
            this.lblPrimaryFolder.Size = new System.Drawing.Size(570, 45);
            this.lblPrimaryFolder.TabIndex = 7;
            // 
            // chkUser
            // 
            this.chkUser.AutoSize = true;
            this.chkUser.Location = new System.Drawing.Point(15, 130);
            this.chkUser.Name = "chkUser";
            this.chkUser.TabIndex = 2;
            this.chkUser.Text = "&Also back up every 15 minutes and on close to this folder:";
            this.chkUser.UseVisualStyleBackColor = true;
            // 
            // txtUserPath
            // 
            this.txtUserPath.Location = new System.Drawing.Point(33, 163);
            this.txtUserPath.Name = "txtUserPath";
            this.txtUserPath.Size = new System.Drawing.Size(450, 25);
            this.txtUserPath.TabIndex = 3;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(489, 158);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(114, 35);
            this.btnBrowse.TabIndex = 4;
            this.btnBrowse.Text = "B&rowse...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnDone
            // 
            this.btnDone.Location = new System.Drawing.Point(489, 245);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(114, 40);
            this.btnDone.TabIndex = 5;
            this.btnDone.Text = "&Done";
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // frmBackupOptions
            // 
            this.AcceptButton = this.btnDone;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(620, 300);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtUserPath);
            this.Controls.Add(this.chkUser);
            this.Controls.Add(this.lblPrimaryFolder);
            this.Controls.Add(this.chkOnClose);
            this.Controls.Add(this.chkPrimary);
            this.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBackupOptions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Backup Options";
            this.Load += new System.EventHandler(this.frmBackupOptions_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chkPrimary;
        private System.Windows.Forms.CheckBox chkOnClose;
        private System.Windows.Forms.Label lblPrimaryFolder;
        private System.Windows.Forms.CheckBox chkUser;
        private System.Windows.Forms.TextBox txtUserPath;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Button btnDone;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    }
}
