using System.Windows;

namespace ZalleDor
{
    partial class frmDXSpotsLarge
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDXSpotsLarge));
            this.lvDXSpotLarge = new System.Windows.Forms.ListView();
            this.chkStayOnTop = new System.Windows.Forms.CheckBox();
            this.tmrLabelDisplay = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lvDXSpotLarge
            // 
            this.lvDXSpotLarge.AllowColumnReorder = true;
            this.lvDXSpotLarge.BackColor = System.Drawing.Color.MidnightBlue;
            this.lvDXSpotLarge.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvDXSpotLarge.ForeColor = System.Drawing.Color.White;
            this.lvDXSpotLarge.FullRowSelect = true;
            this.lvDXSpotLarge.GridLines = true;
            this.lvDXSpotLarge.Location = new System.Drawing.Point(0, 0);
            this.lvDXSpotLarge.MultiSelect = false;
            this.lvDXSpotLarge.Name = "lvDXSpotLarge";
            this.lvDXSpotLarge.Size = new System.Drawing.Size(1903, 555);
            this.lvDXSpotLarge.TabIndex = 204;
            this.lvDXSpotLarge.TabStop = false;
            this.lvDXSpotLarge.UseCompatibleStateImageBehavior = false;
            this.lvDXSpotLarge.View = System.Windows.Forms.View.Details;
            this.lvDXSpotLarge.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvDXSpotLarge_ColumnClick);
            this.lvDXSpotLarge.ColumnReordered += new System.Windows.Forms.ColumnReorderedEventHandler(this.lvDXSpotLarge_ColumnReordered);
            this.lvDXSpotLarge.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.lvDXSpotLarge_ColumnWidthChanged);
            this.lvDXSpotLarge.SelectedIndexChanged += new System.EventHandler(this.lvDXSpotLarge_SelectedIndexChanged);
            this.lvDXSpotLarge.Click += new System.EventHandler(this.lvDXSpotLarge_Click);
            this.lvDXSpotLarge.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lvDXSpotLarge_MouseMove);
            // 
            // chkStayOnTop
            // 
            this.chkStayOnTop.AutoSize = true;
            this.chkStayOnTop.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkStayOnTop.Location = new System.Drawing.Point(1038, 471);
            this.chkStayOnTop.Name = "chkStayOnTop";
            this.chkStayOnTop.Size = new System.Drawing.Size(89, 19);
            this.chkStayOnTop.TabIndex = 205;
            this.chkStayOnTop.Text = "Stay on Top";
            this.chkStayOnTop.UseVisualStyleBackColor = true;
            this.chkStayOnTop.Visible = false;
            this.chkStayOnTop.CheckedChanged += new System.EventHandler(this.chkStayOnTop_CheckedChanged);
            // 
            // tmrLabelDisplay
            // 
            this.tmrLabelDisplay.Enabled = true;
            this.tmrLabelDisplay.Interval = 3000;
            this.tmrLabelDisplay.Tick += new System.EventHandler(this.tmrLabelDisplay_Tick);
            // 
            // frmDXSpotsLarge
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1904, 553);
            this.Controls.Add(this.chkStayOnTop);
            this.Controls.Add(this.lvDXSpotLarge);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmDXSpotsLarge";
            this.Text = "DX Spots Large (Ctrl+Shift D)";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmDXSpotsLarge_FormClosed);
            this.Load += new System.EventHandler(this.frmDXSpotsLarge_Load);
            this.ResizeEnd += new System.EventHandler(this.frmDXSpotsLarge_ResizeEnd);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmDXSpotsLarge_KeyPress);
            this.Resize += new System.EventHandler(this.frmDXSpotsLarge_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public System.Windows.Forms.ListView lvDXSpotLarge;
        private System.Windows.Forms.CheckBox chkStayOnTop;
        private System.Windows.Forms.Timer tmrLabelDisplay;
    }
}
