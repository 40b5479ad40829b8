namespace ZalleDor
{
    partial class frmCountyList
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
            this.lvCounties = new System.Windows.Forms.ListView();
            this.colCounty = new System.Windows.Forms.ColumnHeader();
            this.colAbbr = new System.Windows.Forms.ColumnHeader();
            this.btnDone = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvCounties
            // 
            this.lvCounties.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colCounty, this.colAbbr });
            this.lvCounties.FullRowSelect = true;
            this.lvCounties.HideSelection = false;
            this.lvCounties.Location = new System.Drawing.Point(12, 12);
            this.lvCounties.MultiSelect = false;
            this.lvCounties.Name = "lvCounties";
            this.lvCounties.Size = new System.Drawing.Size(376, 480);
            this.lvCounties.TabIndex = 0;
            this.lvCounties.UseCompatibleStateImageBehavior = false;
            this.lvCounties.View = System.Windows.Forms.View.Details;
            this.lvCounties.DoubleClick += new System.EventHandler(this.lvCounties_DoubleClick);
            // 
            // colCounty
            // 
            this.colCounty.Text = "County";
            this.colCounty.Width = 220;
            // 
            // colAbbr
            // 
            this.colAbbr.Text = "Abbreviation";
            this.colAbbr.Width = 120;
            // 
            // btnDone
            // 
            this.btnDone.Location = new System.Drawing.Point(143, 505);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(114, 40);
            this.btnDone.TabIndex = 1;
            this.btnDone.Text = "&Done";
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // frmCountyList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(400, 560);
            this.Controls.Add(this.lvCounties);
            this.Controls.Add(this.btnDone);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "frmCountyList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "County List";
            this.Load += new System.EventHandler(this.frmCountyList_Load);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.ListView lvCounties;
        private System.Windows.Forms.ColumnHeader colCounty;
        private System.Windows.Forms.ColumnHeader colAbbr;
        private System.Windows.Forms.Button btnDone;
    }
}
