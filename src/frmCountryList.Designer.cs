namespace ZalleDor
{
    partial class frmCountryList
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
            this.lvCountry = new System.Windows.Forms.ListView();
            this.btnDone = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvCountry
            // 
            this.lvCountry.FullRowSelect = true;
            this.lvCountry.GridLines = true;
            this.lvCountry.Location = new System.Drawing.Point(0, 0);
            this.lvCountry.Name = "lvCountry";
            this.lvCountry.Size = new System.Drawing.Size(1000, 550);
            this.lvCountry.TabIndex = 1;
            this.lvCountry.UseCompatibleStateImageBehavior = false;
            this.lvCountry.View = System.Windows.Forms.View.Details;
            // 
            // btnDone
            // 
            this.btnDone.Location = new System.Drawing.Point(443, 555);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(114, 40);
            this.btnDone.TabIndex = 0;
            this.btnDone.Text = "&Done";
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // frmCountryList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.lvCountry);
            this.Controls.Add(this.btnDone);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "frmCountryList";
            this.Text = "Country List (Ctrl+L)";
            this.Load += new System.EventHandler(this.frmCountryList_Load);
            this.Resize += new System.EventHandler(this.frmCountryList_Resize);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.ListView lvCountry;
        private System.Windows.Forms.Button btnDone;
    }
}
