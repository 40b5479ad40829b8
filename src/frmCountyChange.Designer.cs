namespace ZalleDor
{
    partial class frmCountyChange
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
            this.lblCounties = new System.Windows.Forms.Label();
            this.lstCounties = new System.Windows.Forms.ListBox();
            this.lblSent = new System.Windows.Forms.Label();
            this.lstSent = new System.Windows.Forms.ListBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnDone = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblCounties
            // 
            this.lblCounties.AutoSize = true;
            this.lblCounties.Location = new System.Drawing.Point(12, 9);
            this.lblCounties.Name = "lblCounties";
            this.lblCounties.Text = "Counties";
            // 
            // lstCounties
            // 
            this.lstCounties.Location = new System.Drawing.Point(12, 30);
            this.lstCounties.Name = "lstCounties";
            this.lstCounties.Size = new System.Drawing.Size(200, 364);
            this.lstCounties.TabIndex = 0;
            this.lstCounties.DoubleClick += new System.EventHandler(this.btnAdd_Click);
            // 
            // lblSent
            // 
            this.lblSent.AutoSize = true;
            this.lblSent.Location = new System.Drawing.Point(348, 9);
            this.lblSent.Name = "lblSent";
            this.lblSent.Text = "Counties You Send";
            // 
            // lstSent
            // 
            this.lstSent.Location = new System.Drawing.Point(348, 30);
            this.lstSent.Name = "lstSent";
            this.lstSent.Size = new System.Drawing.Size(200, 364);
            this.lstSent.TabIndex = 3;
            this.lstSent.DoubleClick += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(223, 150);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(114, 40);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "&Add >";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(223, 200);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(114, 40);
            this.btnRemove.TabIndex = 2;
            this.btnRemove.Text = "< &Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnDone
            // 
            this.btnDone.Location = new System.Drawing.Point(223, 408);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(114, 40);
            this.btnDone.TabIndex = 4;
            this.btnDone.Text = "&Done";
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // frmCountyChange
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(560, 460);
            this.Controls.Add(this.lblCounties);
            this.Controls.Add(this.lstCounties);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.lblSent);
            this.Controls.Add(this.lstSent);
            this.Controls.Add(this.btnDone);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "frmCountyChange";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Change County";
            this.Load += new System.EventHandler(this.frmCountyChange_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label lblCounties;
        private System.Windows.Forms.ListBox lstCounties;
        private System.Windows.Forms.Label lblSent;
        private System.Windows.Forms.ListBox lstSent;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnDone;
    }
}
