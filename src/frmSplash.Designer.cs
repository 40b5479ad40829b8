namespace ZalleDor
{
    partial class frmSplash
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
            this.tabSplash = new System.Windows.Forms.TabControl();
            this.tabProgram = new System.Windows.Forms.TabPage();
            this.lblProgram = new System.Windows.Forms.Label();
            this.lblUnregistered = new System.Windows.Forms.Label();
            this.tabRegistration = new System.Windows.Forms.TabPage();
            this.lblFee = new System.Windows.Forms.Label();
            this.lnkRegistration = new System.Windows.Forms.LinkLabel();
            this.lblCall = new System.Windows.Forms.Label();
            this.txtCall = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.btnRegister = new System.Windows.Forms.Button();
            this.btnContinue = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.tabSplash.SuspendLayout();
            this.tabProgram.SuspendLayout();
            this.tabRegistration.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabSplash
            // 
            this.tabSplash.Controls.Add(this.tabProgram);
            this.tabSplash.Controls.Add(this.tabRegistration);
            this.tabSplash.Location = new System.Drawing.Point(12, 12);
            this.tabSplash.Name = "tabSplash";
            this.tabSplash.SelectedIndex = 0;
            this.tabSplash.Size = new System.Drawing.Size(496, 220);
            this.tabSplash.TabIndex = 0;
            // 
            // tabProgram
            // 
            this.tabProgram.Controls.Add(this.lblProgram);
            this.tabProgram.Controls.Add(this.lblUnregistered);
            this.tabProgram.Location = new System.Drawing.Point(4, 25);
            this.tabProgram.Name = "tabProgram";
            this.tabProgram.Size = new System.Drawing.Size(488, 191);
            this.tabProgram.TabIndex = 0;
            this.tabProgram.Text = "Program";
            // 
            // lblProgram
            // 
            this.lblProgram.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProgram.Location = new System.Drawing.Point(10, 20);
            this.lblProgram.Name = "lblProgram";
            this.lblProgram.Size = new System.Drawing.Size(468, 60);
            this.lblProgram.TabIndex = 0;
            this.lblProgram.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUnregistered
            // 
            this.lblUnregistered.Location = new System.Drawing.Point(10, 100);
            this.lblUnregistered.Name = "lblUnregistered";
            this.lblUnregistered.Size = new System.Drawing.Size(468, 60);
            this.lblUnregistered.TabIndex = 1;
            this.lblUnregistered.Text = "An unregistered copy logs up to 30 contacts. To register, see the Registration tab.";
            this.lblUnregistered.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabRegistration
            // 
            this.tabRegistration.Controls.Add(this.lblFee);
            this.tabRegistration.Controls.Add(this.lnkRegistration);
            this.tabRegistration.Controls.Add(this.lblCall);
            this.tabRegistration.Controls.Add(this.txtCall);
            this.tabRegistration.Controls.Add(this.lblPassword);
            this.tabRegistration.Controls.Add(this.txtPassword);
            this.tabRegistration.Controls.Add(this.btnRegister);
            this.tabRegistration.Location = new System.Drawing.Point(4, 25);
            this.tabRegistration.Name = "tabRegistration";
            this.tabRegistration.Size = new System.Drawing.Size(488, 191);
            this.tabRegistration.TabIndex = 1;
            this.tabRegistration.Text = "Registration";
            // 
            // lblFee
            // 
            this.lblFee.AutoSize = true;
            this.lblFee.Location = new System.Drawing.Point(10, 15);
            this.lblFee.Name = "lblFee";
            this.lblFee.TabIndex = 0;
            // 
            // lnkRegistration
            // 
            this.lnkRegistration.AutoSize = true;
            this.lnkRegistration.Location = new System.Drawing.Point(10, 45);
            this.lnkRegistration.Name = "lnkRegistration";
            this.lnkRegistration.TabIndex = 1;
            this.lnkRegistration.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkRegistration_LinkClicked);
            // 
            // lblCall
            // 
            this.lblCall.AutoSize = true;
            this.lblCall.Location = new System.Drawing.Point(10, 83);
            this.lblCall.Name = "lblCall";
            this.lblCall.TabIndex = 2;
            this.lblCall.Text = "Call sign:";
            // 
            // txtCall
            // 
            this.txtCall.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCall.Location = new System.Drawing.Point(110, 80);
            this.txtCall.Name = "txtCall";
            this.txtCall.Size = new System.Drawing.Size(150, 23);
            this.txtCall.TabIndex = 3;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(10, 118);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.TabIndex = 4;
            this.lblPassword.Text = "Password:";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(110, 115);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(150, 23);
            this.txtPassword.TabIndex = 5;
            // 
            // btnRegister
            // 
            this.btnRegister.Location = new System.Drawing.Point(110, 150);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(150, 30);
            this.btnRegister.TabIndex = 6;
            this.btnRegister.Text = "&Register";
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // btnContinue
            // 
            this.btnContinue.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnContinue.Location = new System.Drawing.Point(12, 245);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(200, 30);
            this.btnContinue.TabIndex = 1;
            this.btnContinue.Text = "&Continue Unregistered";
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.btnExit.Location = new System.Drawing.Point(388, 245);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(120, 30);
            this.btnExit.TabIndex = 2;
            this.btnExit.Text = "E&xit";
            // 
            // frmSplash
            // 
            this.AcceptButton = this.btnContinue;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(520, 287);
            this.Controls.Add(this.tabSplash);
            this.Controls.Add(this.btnContinue);
            this.Controls.Add(this.btnExit);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSplash";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Registration";
            this.tabSplash.ResumeLayout(false);
            this.tabProgram.ResumeLayout(false);
            this.tabRegistration.ResumeLayout(false);
            this.tabRegistration.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.TabControl tabSplash;
        private System.Windows.Forms.TabPage tabProgram;
        private System.Windows.Forms.Label lblProgram;
        private System.Windows.Forms.Label lblUnregistered;
        private System.Windows.Forms.TabPage tabRegistration;
        private System.Windows.Forms.Label lblFee;
        private System.Windows.Forms.LinkLabel lnkRegistration;
        private System.Windows.Forms.Label lblCall;
        private System.Windows.Forms.TextBox txtCall;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Button btnRegister;
        private System.Windows.Forms.Button btnContinue;
        private System.Windows.Forms.Button btnExit;
    }
}
