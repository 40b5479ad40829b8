namespace ZalleDor
{
    partial class frmWebContestStatusUploader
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
            this.lblGroupName = new System.Windows.Forms.Label();
            this.txtGroupName = new System.Windows.Forms.TextBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.lblURL = new System.Windows.Forms.Label();
            this.txtURL = new System.Windows.Forms.TextBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblFileNameOnWebsite = new System.Windows.Forms.Label();
            this.txtFileNameOnWebsite = new System.Windows.Forms.TextBox();
            this.lblUploadFrequency = new System.Windows.Forms.Label();
            this.txtUploadFrequency = new System.Windows.Forms.TextBox();
            this.lblNoOfContacts = new System.Windows.Forms.Label();
            this.txtNoOfContacts = new System.Windows.Forms.TextBox();
            this.lblForecolor = new System.Windows.Forms.Label();
            this.txtForecolor = new System.Windows.Forms.TextBox();
            this.lblBackcolor = new System.Windows.Forms.Label();
            this.txtBackcolor = new System.Windows.Forms.TextBox();
            this.lblPacketFileLocation = new System.Windows.Forms.Label();
            this.txtPacketFileLocation = new System.Windows.Forms.TextBox();
            this.chkUploadEnabled = new System.Windows.Forms.CheckBox();
            this.chkEnableAutomaticUpload = new System.Windows.Forms.CheckBox();
            this.chkUseActiveMode = new System.Windows.Forms.CheckBox();
            this.chkIncludeScoreStats = new System.Windows.Forms.CheckBox();
            this.chkIncludeFrequency = new System.Windows.Forms.CheckBox();
            this.chkPacketEnabled = new System.Windows.Forms.CheckBox();
            this.btnUploadNow = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnDone = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblGroupName
            // 
            this.lblGroupName.AutoSize = true;
            this.lblGroupName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGroupName.Location = new System.Drawing.Point(12, 18);
            this.lblGroupName.Name = "lblGroupName";
            this.lblGroupName.Size = new System.Drawing.Size(180, 16);
            this.lblGroupName.Text = "Group name:";
            // 
            // txtGroupName
            // 
            this.txtGroupName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGroupName.Location = new System.Drawing.Point(200, 15);
            this.txtGroupName.Name = "txtGroupName";
            this.txtGroupName.Size = new System.Drawing.Size(340, 22);
            this.txtGroupName.TabIndex = 0;
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.Location = new System.Drawing.Point(12, 48);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(180, 16);
            this.lblMessage.Text = "Message:";
            // 
            // txtMessage
            // 
            this.txtMessage.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMessage.Location = new System.Drawing.Point(200, 45);
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.Size = new System.Drawing.Size(340, 50);
            this.txtMessage.TabIndex = 1;
            this.txtMessage.Multiline = true;
            // 
            // lblURL
            // 
            this.lblURL.AutoSize = true;
            this.lblURL.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblURL.Location = new System.Drawing.Point(12, 106);
            this.lblURL.Name = "lblURL";
            this.lblURL.Size = new System.Drawing.Size(180, 16);
            this.lblURL.Text = "FTP address (ftp://...):";
            // 
            // txtURL
            // 
            this.txtURL.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtURL.Location = new System.Drawing.Point(200, 103);
            this.txtURL.Name = "txtURL";
            this.txtURL.Size = new System.Drawing.Size(340, 22);
            this.txtURL.TabIndex = 2;
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUserName.Location = new System.Drawing.Point(12, 136);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(180, 16);
            this.lblUserName.Text = "User name:";
            // 
            // txtUserName
            // 
            this.txtUserName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUserName.Location = new System.Drawing.Point(200, 133);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(340, 22);
            this.txtUserName.TabIndex = 3;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPassword.Location = new System.Drawing.Point(12, 166);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(180, 16);
            this.lblPassword.Text = "Password:";
            // 
            // txtPassword
            // 
            this.txtPassword.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPassword.Location = new System.Drawing.Point(200, 163);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(340, 22);
            this.txtPassword.TabIndex = 4;
            this.txtPassword.PasswordChar = '*';
            // 
            // lblFileNameOnWebsite
            // 
            this.lblFileNameOnWebsite.AutoSize = true;
            this.lblFileNameOnWebsite.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFileNameOnWebsite.Location = new System.Drawing.Point(12, 196);
            this.lblFileNameOnWebsite.Name = "lblFileNameOnWebsite";
            this.lblFileNameOnWebsite.Size = new System.Drawing.Size(180, 16);
            this.lblFileNameOnWebsite.Text = "File name on website:";
            // 
            // txtFileNameOnWebsite
            // 
            this.txtFileNameOnWebsite.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFileNameOnWebsite.Location = new System.Drawing.Point(200, 193);
            this.txtFileNameOnWebsite.Name = "txtFileNameOnWebsite";
            this.txtFileNameOnWebsite.Size = new System.Drawing.Size(340, 22);
            this.txtFileNameOnWebsite.TabIndex = 5;
            // 
            // lblUploadFrequency
            // 
            this.lblUploadFrequency.AutoSize = true;
            this.lblUploadFrequency.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUploadFrequency.Location = new System.Drawing.Point(12, 226);
            this.lblUploadFrequency.Name = "lblUploadFrequency";
            this.lblUploadFrequency.Size = new System.Drawing.Size(180, 16);
            this.lblUploadFrequency.Text = "Upload every (minutes):";
            // 
            // txtUploadFrequency
            // 
            this.txtUploadFrequency.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUploadFrequency.Location = new System.Drawing.Point(200, 223);
            this.txtUploadFrequency.Name = "txtUploadFrequency";
            this.txtUploadFrequency.Size = new System.Drawing.Size(80, 22);
            this.txtUploadFrequency.TabIndex = 6;
            // 
            // lblNoOfContacts
            // 
            this.lblNoOfContacts.AutoSize = true;
            this.lblNoOfContacts.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoOfContacts.Location = new System.Drawing.Point(12, 256);
            this.lblNoOfContacts.Name = "lblNoOfContacts";
            this.lblNoOfContacts.Size = new System.Drawing.Size(180, 16);
            this.lblNoOfContacts.Text = "Recent contacts listed:";
            // 
            // txtNoOfContacts
            // 
            this.txtNoOfContacts.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNoOfContacts.Location = new System.Drawing.Point(200, 253);
            this.txtNoOfContacts.Name = "txtNoOfContacts";
            this.txtNoOfContacts.Size = new System.Drawing.Size(80, 22);
            this.txtNoOfContacts.TabIndex = 7;
            // 
            // lblForecolor
            // 
            this.lblForecolor.AutoSize = true;
            this.lblForecolor.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblForecolor.Location = new System.Drawing.Point(12, 286);
            this.lblForecolor.Name = "lblForecolor";
            this.lblForecolor.Size = new System.Drawing.Size(180, 16);
            this.lblForecolor.Text = "Text colour:";
            // 
            // txtForecolor
            // 
            this.txtForecolor.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtForecolor.Location = new System.Drawing.Point(200, 283);
            this.txtForecolor.Name = "txtForecolor";
            this.txtForecolor.Size = new System.Drawing.Size(150, 22);
            this.txtForecolor.TabIndex = 8;
            // 
            // lblBackcolor
            // 
            this.lblBackcolor.AutoSize = true;
            this.lblBackcolor.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBackcolor.Location = new System.Drawing.Point(12, 316);
            this.lblBackcolor.Name = "lblBackcolor";
            this.lblBackcolor.Size = new System.Drawing.Size(180, 16);
            this.lblBackcolor.Text = "Background colour:";
            // 
            // txtBackcolor
            // 
            this.txtBackcolor.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBackcolor.Location = new System.Drawing.Point(200, 313);
            this.txtBackcolor.Name = "txtBackcolor";
            this.txtBackcolor.Size = new System.Drawing.Size(150, 22);
            this.txtBackcolor.TabIndex = 9;
            // 
            // lblPacketFileLocation
            // 
            this.lblPacketFileLocation.AutoSize = true;
            this.lblPacketFileLocation.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPacketFileLocation.Location = new System.Drawing.Point(12, 346);
            this.lblPacketFileLocation.Name = "lblPacketFileLocation";
            this.lblPacketFileLocation.Size = new System.Drawing.Size(180, 16);
            this.lblPacketFileLocation.Text = "Packet file:";
            // 
            // txtPacketFileLocation
            // 
            this.txtPacketFileLocation.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPacketFileLocation.Location = new System.Drawing.Point(200, 343);
            this.txtPacketFileLocation.Name = "txtPacketFileLocation";
            this.txtPacketFileLocation.Size = new System.Drawing.Size(340, 22);
            this.txtPacketFileLocation.TabIndex = 10;
            // 
            // chkUploadEnabled
            // 
            this.chkUploadEnabled.AutoSize = true;
            this.chkUploadEnabled.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkUploadEnabled.Location = new System.Drawing.Point(12, 378);
            this.chkUploadEnabled.Name = "chkUploadEnabled";
            this.chkUploadEnabled.Size = new System.Drawing.Size(180, 20);
            this.chkUploadEnabled.TabIndex = 11;
            this.chkUploadEnabled.Text = "Upload enabled";
            this.chkUploadEnabled.UseVisualStyleBackColor = true;
            // 
            // chkEnableAutomaticUpload
            // 
            this.chkEnableAutomaticUpload.AutoSize = true;
            this.chkEnableAutomaticUpload.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkEnableAutomaticUpload.Location = new System.Drawing.Point(200, 378);
            this.chkEnableAutomaticUpload.Name = "chkEnableAutomaticUpload";
            this.chkEnableAutomaticUpload.Size = new System.Drawing.Size(180, 20);
            this.chkEnableAutomaticUpload.TabIndex = 12;
            this.chkEnableAutomaticUpload.Text = "Upload automatically";
            this.chkEnableAutomaticUpload.UseVisualStyleBackColor = true;
            // 
            // chkUseActiveMode
            // 
            this.chkUseActiveMode.AutoSize = true;
            this.chkUseActiveMode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkUseActiveMode.Location = new System.Drawing.Point(388, 378);
            this.chkUseActiveMode.Name = "chkUseActiveMode";
            this.chkUseActiveMode.Size = new System.Drawing.Size(180, 20);
            this.chkUseActiveMode.TabIndex = 13;
            this.chkUseActiveMode.Text = "Active FTP mode";
            this.chkUseActiveMode.UseVisualStyleBackColor = true;
            // 
            // chkIncludeScoreStats
            // 
            this.chkIncludeScoreStats.AutoSize = true;
            this.chkIncludeScoreStats.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkIncludeScoreStats.Location = new System.Drawing.Point(12, 408);
            this.chkIncludeScoreStats.Name = "chkIncludeScoreStats";
            this.chkIncludeScoreStats.Size = new System.Drawing.Size(180, 20);
            this.chkIncludeScoreStats.TabIndex = 14;
            this.chkIncludeScoreStats.Text = "Include score statistics";
            this.chkIncludeScoreStats.UseVisualStyleBackColor = true;
            // 
            // chkIncludeFrequency
            // 
            this.chkIncludeFrequency.AutoSize = true;
            this.chkIncludeFrequency.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkIncludeFrequency.Location = new System.Drawing.Point(200, 408);
            this.chkIncludeFrequency.Name = "chkIncludeFrequency";
            this.chkIncludeFrequency.Size = new System.Drawing.Size(180, 20);
            this.chkIncludeFrequency.TabIndex = 15;
            this.chkIncludeFrequency.Text = "Include frequency";
            this.chkIncludeFrequency.UseVisualStyleBackColor = true;
            // 
            // chkPacketEnabled
            // 
            this.chkPacketEnabled.AutoSize = true;
            this.chkPacketEnabled.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPacketEnabled.Location = new System.Drawing.Point(388, 408);
            this.chkPacketEnabled.Name = "chkPacketEnabled";
            this.chkPacketEnabled.Size = new System.Drawing.Size(180, 20);
            this.chkPacketEnabled.TabIndex = 16;
            this.chkPacketEnabled.Text = "Write packet file";
            this.chkPacketEnabled.UseVisualStyleBackColor = true;
            // 
            // btnUploadNow
            // 
            this.btnUploadNow.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUploadNow.Location = new System.Drawing.Point(12, 448);
            this.btnUploadNow.Name = "btnUploadNow";
            this.btnUploadNow.Size = new System.Drawing.Size(130, 33);
            this.btnUploadNow.TabIndex = 17;
            this.btnUploadNow.Text = "&Upload Now";
            this.btnUploadNow.UseVisualStyleBackColor = true;
            this.btnUploadNow.Click += new System.EventHandler(this.btnUploadNow_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(155, 456);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(260, 16);
            this.lblStatus.Text = "";
            // 
            // btnDone
            // 
            this.btnDone.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDone.Location = new System.Drawing.Point(435, 448);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(105, 33);
            this.btnDone.TabIndex = 18;
            this.btnDone.Text = "&Done";
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // frmWebContestStatusUploader
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(555, 496);
            this.Controls.Add(this.lblGroupName);
            this.Controls.Add(this.txtGroupName);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.lblURL);
            this.Controls.Add(this.txtURL);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblFileNameOnWebsite);
            this.Controls.Add(this.txtFileNameOnWebsite);
            this.Controls.Add(this.lblUploadFrequency);
            this.Controls.Add(this.txtUploadFrequency);
            this.Controls.Add(this.lblNoOfContacts);
            this.Controls.Add(this.txtNoOfContacts);
            this.Controls.Add(this.lblForecolor);
            this.Controls.Add(this.txtForecolor);
            this.Controls.Add(this.lblBackcolor);
            this.Controls.Add(this.txtBackcolor);
            this.Controls.Add(this.lblPacketFileLocation);
            this.Controls.Add(this.txtPacketFileLocation);
            this.Controls.Add(this.chkUploadEnabled);
            this.Controls.Add(this.chkEnableAutomaticUpload);
            this.Controls.Add(this.chkUseActiveMode);
            this.Controls.Add(this.chkIncludeScoreStats);
            this.Controls.Add(this.chkIncludeFrequency);
            this.Controls.Add(this.chkPacketEnabled);
            this.Controls.Add(this.btnUploadNow);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnDone);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmWebContestStatusUploader";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Web Contest Status Uploader";
            this.Load += new System.EventHandler(this.frmWebContestStatusUploader_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblGroupName;
        private System.Windows.Forms.TextBox txtGroupName;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.TextBox txtMessage;
        private System.Windows.Forms.Label lblURL;
        private System.Windows.Forms.TextBox txtURL;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblFileNameOnWebsite;
        private System.Windows.Forms.TextBox txtFileNameOnWebsite;
        private System.Windows.Forms.Label lblUploadFrequency;
        private System.Windows.Forms.TextBox txtUploadFrequency;
        private System.Windows.Forms.Label lblNoOfContacts;
        private System.Windows.Forms.TextBox txtNoOfContacts;
        private System.Windows.Forms.Label lblForecolor;
        private System.Windows.Forms.TextBox txtForecolor;
        private System.Windows.Forms.Label lblBackcolor;
        private System.Windows.Forms.TextBox txtBackcolor;
        private System.Windows.Forms.Label lblPacketFileLocation;
        private System.Windows.Forms.TextBox txtPacketFileLocation;
        private System.Windows.Forms.CheckBox chkUploadEnabled;
        private System.Windows.Forms.CheckBox chkEnableAutomaticUpload;
        private System.Windows.Forms.CheckBox chkUseActiveMode;
        private System.Windows.Forms.CheckBox chkIncludeScoreStats;
        private System.Windows.Forms.CheckBox chkIncludeFrequency;
        private System.Windows.Forms.CheckBox chkPacketEnabled;
        private System.Windows.Forms.Button btnUploadNow;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btnDone;
    }
}
