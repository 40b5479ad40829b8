namespace ZalleDor
{
    partial class frmBandMap
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBandMap));
            this.lblDXSpot = new System.Windows.Forms.Label();
            this.lblLineHorizontal = new System.Windows.Forms.Label();
            this.lblV1 = new System.Windows.Forms.Label();
            this.lblV2 = new System.Windows.Forms.Label();
            this.lblV3 = new System.Windows.Forms.Label();
            this.lblV4 = new System.Windows.Forms.Label();
            this.lblV5 = new System.Windows.Forms.Label();
            this.lblF1 = new System.Windows.Forms.Label();
            this.lblF2 = new System.Windows.Forms.Label();
            this.lblF3 = new System.Windows.Forms.Label();
            this.lblF4 = new System.Windows.Forms.Label();
            this.lblF5 = new System.Windows.Forms.Label();
            this.tmrSecond = new System.Windows.Forms.Timer(this.components);
            this.btnVerticalHorizontal = new System.Windows.Forms.Button();
            this.tmrVisible = new System.Windows.Forms.Timer(this.components);
            this.cmbBamd = new System.Windows.Forms.ComboBox();
            this.tmrMinute = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.tmrStartThread = new System.Windows.Forms.Timer(this.components);
            this.chkAutoScale = new System.Windows.Forms.CheckBox();
            this.lblZoom = new System.Windows.Forms.Label();
            this.lblRigSpot = new System.Windows.Forms.Label();
            this.tmrAddEnteredSpot = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblDXSpot
            // 
            this.lblDXSpot.BackColor = System.Drawing.Color.MidnightBlue;
            this.lblDXSpot.Location = new System.Drawing.Point(12, 5);
            this.lblDXSpot.Name = "lblDXSpot";
            this.lblDXSpot.Size = new System.Drawing.Size(425, 51);
            this.lblDXSpot.TabIndex = 0;
            this.lblDXSpot.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblDXSpot_MouseDown);
            this.lblDXSpot.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblDXSpot_MouseMove);
            this.lblDXSpot.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblDXSpot_MouseUp);
            // 
            // lblLineHorizontal
            // 
            this.lblLineHorizontal.BackColor = System.Drawing.Color.White;
            this.lblLineHorizontal.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLineHorizontal.ForeColor = System.Drawing.Color.White;
            this.lblLineHorizontal.Location = new System.Drawing.Point(58, 9);
            this.lblLineHorizontal.Name = "lblLineHorizontal";
            this.lblLineHorizontal.Size = new System.Drawing.Size(50, 1);
            this.lblLineHorizontal.TabIndex = 2;
            this.lblLineHorizontal.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblLineHorizontal_MouseMove);
            // 
            // lblV1
            // 
            this.lblV1.BackColor = System.Drawing.Color.White;
            this.lblV1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblV1.ForeColor = System.Drawing.Color.White;
            this.lblV1.Location = new System.Drawing.Point(100, 26);
            this.lblV1.Name = "lblV1";
            this.lblV1.Size = new System.Drawing.Size(1, 7);
            this.lblV1.TabIndex = 3;
            // 
            // lblV2
            // 
            this.lblV2.BackColor = System.Drawing.Color.White;
            this.lblV2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblV2.ForeColor = System.Drawing.Color.White;
            this.lblV2.Location = new System.Drawing.Point(90, 29);
            this.lblV2.Name = "lblV2";
            this.lblV2.Size = new System.Drawing.Size(1, 7);
            this.lblV2.TabIndex = 4;
            // 
            // lblV3
            // 
            this.lblV3.BackColor = System.Drawing.Color.White;
            this.lblV3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblV3.ForeColor = System.Drawing.Color.White;
            this.lblV3.Location = new System.Drawing.Point(110, 29);
            this.lblV3.Name = "lblV3";
            this.lblV3.Size = new System.Drawing.Size(1, 7);
            this.lblV3.TabIndex = 5;
            // 
            // lblV4
            // 
            this.lblV4.BackColor = System.Drawing.Color.White;
            this.lblV4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblV4.ForeColor = System.Drawing.Color.White;
            this.lblV4.Location = new System.Drawing.Point(120, 29);
            this.lblV4.Name = "lblV4";
            this.lblV4.Size = new System.Drawing.Size(1, 7);
            this.lblV4.TabIndex = 6;
            // 
            // lblV5
            // 
            this.lblV5.BackColor = System.Drawing.Color.White;
            this.lblV5.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblV5.ForeColor = System.Drawing.Color.White;
            this.lblV5.Location = new System.Drawing.Point(130, 29);
            this.lblV5.Name = "lblV5";
            this.lblV5.Size = new System.Drawing.Size(1, 7);
            this.lblV5.TabIndex = 7;
            // 
            // lblF1
            // 
            this.lblF1.AutoSize = true;
            this.lblF1.BackColor = System.Drawing.Color.MidnightBlue;
            this.lblF1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblF1.ForeColor = System.Drawing.Color.White;
            this.lblF1.Location = new System.Drawing.Point(507, 29);
            this.lblF1.Name = "lblF1";
            this.lblF1.Size = new System.Drawing.Size(17, 18);
            this.lblF1.TabIndex = 8;
            this.lblF1.Text = "1";
            // 
            // lblF2
            // 
            this.lblF2.AutoSize = true;
            this.lblF2.BackColor = System.Drawing.Color.MidnightBlue;
            this.lblF2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblF2.ForeColor = System.Drawing.Color.White;
            this.lblF2.Location = new System.Drawing.Point(530, 29);
            this.lblF2.Name = "lblF2";
            this.lblF2.Size = new System.Drawing.Size(17, 18);
            this.lblF2.TabIndex = 9;
            this.lblF2.Text = "2";
            // 
            // lblF3
            // 
            this.lblF3.AutoSize = true;
            this.lblF3.BackColor = System.Drawing.Color.MidnightBlue;
            this.lblF3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblF3.ForeColor = System.Drawing.Color.White;
            this.lblF3.Location = new System.Drawing.Point(553, 31);
            this.lblF3.Name = "lblF3";
            this.lblF3.Size = new System.Drawing.Size(17, 18);
            this.lblF3.TabIndex = 10;
            this.lblF3.Text = "3";
            // 
            // lblF4
            // 
            this.lblF4.AutoSize = true;
            this.lblF4.BackColor = System.Drawing.Color.MidnightBlue;
            this.lblF4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblF4.ForeColor = System.Drawing.Color.White;
            this.lblF4.Location = new System.Drawing.Point(576, 29);
            this.lblF4.Name = "lblF4";
            this.lblF4.Size = new System.Drawing.Size(17, 18);
            this.lblF4.TabIndex = 11;
            this.lblF4.Text = "4";
            // 
            // lblF5
            // 
            this.lblF5.AutoSize = true;
            this.lblF5.BackColor = System.Drawing.Color.MidnightBlue;
            this.lblF5.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblF5.ForeColor = System.Drawing.Color.White;
            this.lblF5.Location = new System.Drawing.Point(599, 31);
            this.lblF5.Name = "lblF5";
            this.lblF5.Size = new System.Drawing.Size(17, 18);
            this.lblF5.TabIndex = 12;
            this.lblF5.Text = "5";
            // 
            // tmrSecond
            // 
            this.tmrSecond.Interval = 4000;
            this.tmrSecond.Tick += new System.EventHandler(this.tmrSecond_Tick);
            // 
            // btnVerticalHorizontal
            // 
            this.btnVerticalHorizontal.BackColor = System.Drawing.SystemColors.Control;
            this.btnVerticalHorizontal.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVerticalHorizontal.Location = new System.Drawing.Point(781, 32);
            this.btnVerticalHorizontal.Name = "btnVerticalHorizontal";
            this.btnVerticalHorizontal.Size = new System.Drawing.Size(144, 24);
            this.btnVerticalHorizontal.TabIndex = 13;
            this.btnVerticalHorizontal.Text = "&Horz / Vert";
            this.btnVerticalHorizontal.UseVisualStyleBackColor = false;
            this.btnVerticalHorizontal.Click += new System.EventHandler(this.btnVerticalHorizontal_Click);
            // 
            // tmrVisible
            // 
            this.tmrVisible.Interval = 3500;
            this.tmrVisible.Tick += new System.EventHandler(this.tmrVisible_Tick);
            // 
            // cmbBamd
            // 
            this.cmbBamd.FormattingEnabled = true;
            this.cmbBamd.Items.AddRange(new object[] {
            "Follow Log",
            "160",
            "80",
            "60",
            "40",
            "30",
            "20",
            "15",
            "10",
            "6",
            "2"});
            this.cmbBamd.Location = new System.Drawing.Point(1032, 32);
            this.cmbBamd.Name = "cmbBamd";
            this.cmbBamd.Size = new System.Drawing.Size(121, 26);
            this.cmbBamd.TabIndex = 14;
            this.cmbBamd.Text = "Follow Log";
            this.cmbBamd.Visible = false;
            // 
            // tmrMinute
            // 
            this.tmrMinute.Enabled = true;
            this.tmrMinute.Interval = 60000;
            this.tmrMinute.Tick += new System.EventHandler(this.tmrMinute_Tick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 18);
            this.label1.TabIndex = 15;
            this.label1.Text = "Test Label";
            this.label1.Visible = false;
            // 
            // tmrStartThread
            // 
            this.tmrStartThread.Interval = 5;
            this.tmrStartThread.Tick += new System.EventHandler(this.tmrStartThread_Tick);
            // 
            // chkAutoScale
            // 
            this.chkAutoScale.AutoSize = true;
            this.chkAutoScale.Checked = true;
            this.chkAutoScale.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAutoScale.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAutoScale.ForeColor = System.Drawing.Color.White;
            this.chkAutoScale.Location = new System.Drawing.Point(781, 9);
            this.chkAutoScale.Name = "chkAutoScale";
            this.chkAutoScale.Size = new System.Drawing.Size(91, 20);
            this.chkAutoScale.TabIndex = 16;
            this.chkAutoScale.Text = "Auto Scale";
            this.chkAutoScale.UseVisualStyleBackColor = true;
            this.chkAutoScale.CheckedChanged += new System.EventHandler(this.chkAutoScale_CheckedChanged);
            // 
            // lblZoom
            // 
            this.lblZoom.BackColor = System.Drawing.Color.MidnightBlue;
            this.lblZoom.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblZoom.ForeColor = System.Drawing.Color.White;
            this.lblZoom.Location = new System.Drawing.Point(969, 8);
            this.lblZoom.Name = "lblZoom";
            this.lblZoom.Size = new System.Drawing.Size(184, 18);
            this.lblZoom.TabIndex = 17;
            this.lblZoom.Text = "Zoom:  144.300 - 147.500";
            this.lblZoom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblZoom.Visible = false;
            this.lblZoom.Click += new System.EventHandler(this.lblZoom_Click);
            this.lblZoom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblZoom_MouseDown);
            // 
            // lblRigSpot
            // 
            this.lblRigSpot.BackColor = System.Drawing.Color.Red;
            this.lblRigSpot.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRigSpot.ForeColor = System.Drawing.Color.White;
            this.lblRigSpot.Location = new System.Drawing.Point(1210, 31);
            this.lblRigSpot.Margin = new System.Windows.Forms.Padding(0);
            this.lblRigSpot.Name = "lblRigSpot";
            this.lblRigSpot.Size = new System.Drawing.Size(8, 8);
            this.lblRigSpot.TabIndex = 18;
            this.lblRigSpot.Visible = false;
            this.lblRigSpot.Click += new System.EventHandler(this.lblRigSpot_Click);
            // 
            // tmrAddEnteredSpot
            // 
            this.tmrAddEnteredSpot.Interval = 3;
            this.tmrAddEnteredSpot.Tick += new System.EventHandler(this.tmrAddEnteredSpot_Tick);
            // 
            // frmBandMap
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.MidnightBlue;
            this.ClientSize = new System.Drawing.Size(1904, 64);
            this.Controls.Add(this.lblRigSpot);
            this.Controls.Add(this.lblZoom);
            this.Controls.Add(this.chkAutoScale);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbBamd);
            this.Controls.Add(this.btnVerticalHorizontal);
            this.Controls.Add(this.lblF5);
            this.Controls.Add(this.lblF4);
            this.Controls.Add(this.lblF3);
            this.Controls.Add(this.lblF2);
            this.Controls.Add(this.lblF1);
            this.Controls.Add(this.lblV5);
            this.Controls.Add(this.lblV4);
            this.Controls.Add(this.lblV3);
            this.Controls.Add(this.lblV2);
            this.Controls.Add(this.lblV1);
            this.Controls.Add(this.lblLineHorizontal);
            this.Controls.Add(this.lblDXSpot);
            this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmBandMap";
            this.Text = "Band Map  (Ctrl E)";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmBandMap_FormClosed);
            this.Load += new System.EventHandler(this.frmBandMap_Load);
            this.ResizeEnd += new System.EventHandler(this.frmBandMap_ResizeEnd);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmBandMap_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmBandMap_KeyPress);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.frmBandMap_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmBandMap_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.frmBandMap_MouseUp);
            this.Resize += new System.EventHandler(this.frmBandMap_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblDXSpot;
        private System.Windows.Forms.Label lblLineHorizontal;
        private System.Windows.Forms.Label lblV1;
        private System.Windows.Forms.Label lblV2;
        private System.Windows.Forms.Label lblV3;
        private System.Windows.Forms.Label lblV4;
        private System.Windows.Forms.Label lblV5;
        private System.Windows.Forms.Label lblF1;
        private System.Windows.Forms.Label lblF2;
        private System.Windows.Forms.Label lblF3;
        private System.Windows.Forms.Label lblF4;
        private System.Windows.Forms.Label lblF5;
        private System.Windows.Forms.Timer tmrSecond;
        private System.Windows.Forms.Button btnVerticalHorizontal;
        private System.Windows.Forms.Timer tmrVisible;
        private System.Windows.Forms.ComboBox cmbBamd;
        private System.Windows.Forms.Timer tmrMinute;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Timer tmrStartThread;
        private System.Windows.Forms.CheckBox chkAutoScale;
        private System.Windows.Forms.Label lblZoom;
        private System.Windows.Forms.Label lblRigSpot;
        private System.Windows.Forms.Timer tmrAddEnteredSpot;
    }
}
