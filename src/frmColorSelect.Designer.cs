namespace ZalleDor
{
    partial class frmColorSelect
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
            this.lstItems = new System.Windows.Forms.ListBox();
            this.btnChange = new System.Windows.Forms.Button();
            this.btnRestoreFonts = new System.Windows.Forms.Button();
            this.btnDone = new System.Windows.Forms.Button();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.SuspendLayout();
            // 
            // lstItems
            // 
            this.lstItems.ItemHeight = 17;
            this.lstItems.Items.AddRange(new object[] {
            "Worked Multiplier Color",
            "Remaining Multiplier Color",
            "Needed Multiplier Spot Color",
            "Contact List Text Color",
            "Contact List Background Color",
            "Contact List Font",
            "DX Spot List Text Color",
            "DX Spot List Background Color",
            "DX Spot List Font",
            "Active Text Box Background Color",
            "Form Background Color",
            "Form Text Color",
            "Form Font",
            "Label Text Color",
            "Label Background Color",
            "Label Font",
            "Text Box Text Color",
            "Text Box Background Color",
            "Text Box Font"});
            this.lstItems.Location = new System.Drawing.Point(15, 15);
            this.lstItems.Name = "lstItems";
            this.lstItems.Size = new System.Drawing.Size(300, 335);
            this.lstItems.TabIndex = 0;
            this.lstItems.DoubleClick += new System.EventHandler(this.btnChange_Click);
            // 
            // btnChange
            // 
            this.btnChange.Location = new System.Drawing.Point(330, 15);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(175, 40);
            this.btnChange.TabIndex = 1;
            this.btnChange.Text = "&Change...";
            this.btnChange.UseVisualStyleBackColor = true;
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // btnRestoreFonts
            // 
            this.btnRestoreFonts.Location = new System.Drawing.Point(330, 65);
            this.btnRestoreFonts.Name = "btnRestoreFonts";
            this.btnRestoreFonts.Size = new System.Drawing.Size(175, 40);
            this.btnRestoreFonts.TabIndex = 2;
            this.btnRestoreFonts.Text = "&Restore Default Fonts";
            this.btnRestoreFonts.UseVisualStyleBackColor = true;
            this.btnRestoreFonts.Click += new System.EventHandler(this.btnRestoreFonts_Click);
            // 
            // btnDone
            // 
            this.btnDone.Location = new System.Drawing.Point(391, 310);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(114, 40);
            this.btnDone.TabIndex = 3;
            this.btnDone.Text = "&Done";
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // frmColorSelect
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(520, 365);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.btnRestoreFonts);
            this.Controls.Add(this.btnChange);
            this.Controls.Add(this.lstItems);
            this.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmColorSelect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Colors and Fonts";
            this.Load += new System.EventHandler(this.frmColorSelect_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListBox lstItems;
        private System.Windows.Forms.Button btnChange;
        private System.Windows.Forms.Button btnRestoreFonts;
        private System.Windows.Forms.Button btnDone;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.FontDialog fontDialog1;
    }
}
