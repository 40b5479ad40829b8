namespace ZalleDor
{
    partial class frmDXSpottingGraph2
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDXSpottingGraph2));
            this.lblX0 = new System.Windows.Forms.Label();
            this.lblX1 = new System.Windows.Forms.Label();
            this.lblY0 = new System.Windows.Forms.Label();
            this.lblY1 = new System.Windows.Forms.Label();
            this.lbl160 = new System.Windows.Forms.Label();
            this.lbl80 = new System.Windows.Forms.Label();
            this.lbl60 = new System.Windows.Forms.Label();
            this.lbl40 = new System.Windows.Forms.Label();
            this.lbl30 = new System.Windows.Forms.Label();
            this.lbl20 = new System.Windows.Forms.Label();
            this.lbl17 = new System.Windows.Forms.Label();
            this.lbl15 = new System.Windows.Forms.Label();
            this.lbl12 = new System.Windows.Forms.Label();
            this.lbl10 = new System.Windows.Forms.Label();
            this.lbl6 = new System.Windows.Forms.Label();
            this.lblAF = new System.Windows.Forms.Label();
            this.lblAS = new System.Windows.Forms.Label();
            this.lblEU = new System.Windows.Forms.Label();
            this.lblNA = new System.Windows.Forms.Label();
            this.lblOC = new System.Windows.Forms.Label();
            this.lblSA = new System.Windows.Forms.Label();
            this.lblY2 = new System.Windows.Forms.Label();
            this.lblBar160 = new System.Windows.Forms.Label();
            this.lblBar80 = new System.Windows.Forms.Label();
            this.lblBar60 = new System.Windows.Forms.Label();
            this.lblBar40 = new System.Windows.Forms.Label();
            this.lblBar30 = new System.Windows.Forms.Label();
            this.lblBar20 = new System.Windows.Forms.Label();
            this.lblBar17 = new System.Windows.Forms.Label();
            this.lblBar15 = new System.Windows.Forms.Label();
            this.lblBar12 = new System.Windows.Forms.Label();
            this.lblBar10 = new System.Windows.Forms.Label();
            this.lblBar6 = new System.Windows.Forms.Label();
            this.lblBarAF = new System.Windows.Forms.Label();
            this.lblBarAS = new System.Windows.Forms.Label();
            this.lblBarEU = new System.Windows.Forms.Label();
            this.lblBarNA = new System.Windows.Forms.Label();
            this.lblBarOC = new System.Windows.Forms.Label();
            this.lblBarSA = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.chkTopmost = new System.Windows.Forms.CheckBox();
            this.chkDisplayOnStart = new System.Windows.Forms.CheckBox();
            this.lblDialogue = new System.Windows.Forms.Label();
            this.tmrInvisible = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblX0
            // 
            this.lblX0.BackColor = System.Drawing.Color.White;
            this.lblX0.ForeColor = System.Drawing.Color.White;
            this.lblX0.Location = new System.Drawing.Point(11, 262);
            this.lblX0.Name = "lblX0";
            this.lblX0.Size = new System.Drawing.Size(711, 1);
            this.lblX0.TabIndex = 0;
            this.lblX0.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblX0_MouseMove);
            // 
            // lblX1
            // 
            this.lblX1.BackColor = System.Drawing.Color.White;
            this.lblX1.ForeColor = System.Drawing.Color.White;
            this.lblX1.Location = new System.Drawing.Point(11, 13);
            this.lblX1.Name = "lblX1";
            this.lblX1.Size = new System.Drawing.Size(711, 1);
            this.lblX1.TabIndex = 1;
            this.lblX1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblX1_MouseMove);
            // 
            // lblY0
            // 
            this.lblY0.BackColor = System.Drawing.Color.White;
            this.lblY0.ForeColor = System.Drawing.Color.White;
            this.lblY0.Location = new System.Drawing.Point(11, 13);
            this.lblY0.Name = "lblY0";
            this.lblY0.Size = new System.Drawing.Size(1, 250);
            this.lblY0.TabIndex = 2;
            this.lblY0.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblY0_MouseMove);
            // 
            // lblY1
            // 
            this.lblY1.BackColor = System.Drawing.Color.White;
            this.lblY1.ForeColor = System.Drawing.Color.White;
            this.lblY1.Location = new System.Drawing.Point(470, 14);
            this.lblY1.Name = "lblY1";
            this.lblY1.Size = new System.Drawing.Size(1, 249);
            this.lblY1.TabIndex = 3;
            this.lblY1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblY1_MouseMove);
            // 
            // lbl160
            // 
            this.lbl160.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl160.ForeColor = System.Drawing.Color.White;
            this.lbl160.Location = new System.Drawing.Point(26, 273);
            this.lbl160.Name = "lbl160";
            this.lbl160.Size = new System.Drawing.Size(41, 25);
            this.lbl160.TabIndex = 4;
            this.lbl160.Text = "160";
            this.lbl160.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lbl160.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbl160_MouseMove);
            // 
            // lbl80
            // 
            this.lbl80.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl80.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lbl80.Location = new System.Drawing.Point(67, 273);
            this.lbl80.Name = "lbl80";
            this.lbl80.Size = new System.Drawing.Size(41, 25);
            this.lbl80.TabIndex = 5;
            this.lbl80.Text = "80";
            this.lbl80.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lbl80.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbl80_MouseMove);
            // 
            // lbl60
            // 
            this.lbl60.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl60.ForeColor = System.Drawing.Color.LightGray;
            this.lbl60.Location = new System.Drawing.Point(108, 273);
            this.lbl60.Name = "lbl60";
            this.lbl60.Size = new System.Drawing.Size(41, 25);
            this.lbl60.TabIndex = 6;
            this.lbl60.Text = "60";
            this.lbl60.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lbl60.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbl60_MouseMove);
            // 
            // lbl40
            // 
            this.lbl40.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl40.ForeColor = System.Drawing.Color.Red;
            this.lbl40.Location = new System.Drawing.Point(149, 273);
            this.lbl40.Name = "lbl40";
            this.lbl40.Size = new System.Drawing.Size(41, 25);
            this.lbl40.TabIndex = 7;
            this.lbl40.Text = "40";
            this.lbl40.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lbl40.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbl40_MouseMove);
            // 
            // lbl30
            // 
            this.lbl30.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl30.ForeColor = System.Drawing.Color.LightGray;
            this.lbl30.Location = new System.Drawing.Point(190, 273);
            this.lbl30.Name = "lbl30";
            this.lbl30.Size = new System.Drawing.Size(41, 25);
            this.lbl30.TabIndex = 8;
            this.lbl30.Text = "30";
            this.lbl30.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lbl30.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbl30_MouseMove);
            this.lbl30.Move += new System.EventHandler(this.lbl30_Move);
            // 
            // lbl20
            // 
            this.lbl20.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl20.ForeColor = System.Drawing.Color.LimeGreen;
            this.lbl20.Location = new System.Drawing.Point(231, 273);
            this.lbl20.Name = "lbl20";
            this.lbl20.Size = new System.Drawing.Size(41, 25);
            this.lbl20.TabIndex = 9;
            this.lbl20.Text = "20";
            this.lbl20.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lbl20.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbl20_MouseMove);
            // 
            // lbl17
            // 
            this.lbl17.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl17.ForeColor = System.Drawing.Color.LightGray;
            this.lbl17.Location = new System.Drawing.Point(272, 273);
            this.lbl17.Name = "lbl17";
            this.lbl17.Size = new System.Drawing.Size(41, 25);
            this.lbl17.TabIndex = 10;
            this.lbl17.Text = "17";
            this.lbl17.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lbl17.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbl17_MouseMove);
            // 
            // lbl15
            // 
            this.lbl15.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl15.ForeColor = System.Drawing.Color.PaleTurquoise;
            this.lbl15.Location = new System.Drawing.Point(313, 273);
            this.lbl15.Name = "lbl15";
            this.lbl15.Size = new System.Drawing.Size(41, 25);
            this.lbl15.TabIndex = 11;
            this.lbl15.Text = "15";
            this.lbl15.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lbl15.Click += new System.EventHandler(this.lbl15_Click);
            this.lbl15.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbl15_MouseMove);
            this.lbl15.Move += new System.EventHandler(this.lbl15_Move);
            // 
            // lbl12
            // 
            this.lbl12.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl12.ForeColor = System.Drawing.Color.LightGray;
            this.lbl12.Location = new System.Drawing.Point(354, 273);
            this.lbl12.Name = "lbl12";
            this.lbl12.Size = new System.Drawing.Size(41, 25);
            this.lbl12.TabIndex = 12;
            this.lbl12.Text = "12";
            this.lbl12.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lbl12.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbl12_MouseMove);
            // 
            // lbl10
            // 
            this.lbl10.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl10.ForeColor = System.Drawing.Color.Salmon;
            this.lbl10.Location = new System.Drawing.Point(395, 273);
            this.lbl10.Name = "lbl10";
            this.lbl10.Size = new System.Drawing.Size(41, 25);
            this.lbl10.TabIndex = 13;
            this.lbl10.Text = "10";
            this.lbl10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lbl10.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbl10_MouseMove);
            // 
            // lbl6
            // 
            this.lbl6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl6.ForeColor = System.Drawing.Color.Cyan;
            this.lbl6.Location = new System.Drawing.Point(436, 273);
            this.lbl6.Name = "lbl6";
            this.lbl6.Size = new System.Drawing.Size(41, 25);
            this.lbl6.TabIndex = 14;
            this.lbl6.Text = "6";
            this.lbl6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lbl6.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbl6_MouseMove);
            // 
            // lblAF
            // 
            this.lblAF.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAF.ForeColor = System.Drawing.Color.White;
            this.lblAF.Location = new System.Drawing.Point(477, 273);
            this.lblAF.Name = "lblAF";
            this.lblAF.Size = new System.Drawing.Size(41, 25);
            this.lblAF.TabIndex = 15;
            this.lblAF.Text = "AF";
            this.lblAF.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblAF.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblAF_MouseMove);
            // 
            // lblAS
            // 
            this.lblAS.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAS.ForeColor = System.Drawing.Color.Salmon;
            this.lblAS.Location = new System.Drawing.Point(518, 273);
            this.lblAS.Name = "lblAS";
            this.lblAS.Size = new System.Drawing.Size(41, 25);
            this.lblAS.TabIndex = 16;
            this.lblAS.Text = "AS";
            this.lblAS.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblAS.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblAS_MouseMove);
            // 
            // lblEU
            // 
            this.lblEU.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEU.ForeColor = System.Drawing.Color.LimeGreen;
            this.lblEU.Location = new System.Drawing.Point(559, 273);
            this.lblEU.Name = "lblEU";
            this.lblEU.Size = new System.Drawing.Size(41, 25);
            this.lblEU.TabIndex = 17;
            this.lblEU.Text = "EU";
            this.lblEU.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblEU.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblEU_MouseMove);
            // 
            // lblNA
            // 
            this.lblNA.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNA.ForeColor = System.Drawing.Color.Red;
            this.lblNA.Location = new System.Drawing.Point(600, 273);
            this.lblNA.Name = "lblNA";
            this.lblNA.Size = new System.Drawing.Size(41, 25);
            this.lblNA.TabIndex = 18;
            this.lblNA.Text = "NA";
            this.lblNA.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblNA.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblNA_MouseMove);
            // 
            // lblOC
            // 
            this.lblOC.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOC.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblOC.Location = new System.Drawing.Point(641, 273);
            this.lblOC.Name = "lblOC";
            this.lblOC.Size = new System.Drawing.Size(41, 25);
            this.lblOC.TabIndex = 19;
            this.lblOC.Text = "OC";
            this.lblOC.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblOC.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblOC_MouseMove);
            // 
            // lblSA
            // 
            this.lblSA.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSA.ForeColor = System.Drawing.Color.Gold;
            this.lblSA.Location = new System.Drawing.Point(682, 273);
            this.lblSA.Name = "lblSA";
            this.lblSA.Size = new System.Drawing.Size(41, 25);
            this.lblSA.TabIndex = 20;
            this.lblSA.Text = "SA";
            this.lblSA.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblSA.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblSA_MouseMove);
            // 
            // lblY2
            // 
            this.lblY2.BackColor = System.Drawing.Color.White;
            this.lblY2.ForeColor = System.Drawing.Color.White;
            this.lblY2.Location = new System.Drawing.Point(720, 13);
            this.lblY2.Name = "lblY2";
            this.lblY2.Size = new System.Drawing.Size(1, 250);
            this.lblY2.TabIndex = 21;
            this.lblY2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblY2_MouseMove);
            // 
            // lblBar160
            // 
            this.lblBar160.BackColor = System.Drawing.Color.White;
            this.lblBar160.ForeColor = System.Drawing.Color.White;
            this.lblBar160.Location = new System.Drawing.Point(31, 190);
            this.lblBar160.Name = "lblBar160";
            this.lblBar160.Size = new System.Drawing.Size(30, 72);
            this.lblBar160.TabIndex = 22;
            this.lblBar160.Click += new System.EventHandler(this.lblBar160_Click);
            this.lblBar160.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblBar160_MouseMove);
            // 
            // lblBar80
            // 
            this.lblBar80.BackColor = System.Drawing.Color.White;
            this.lblBar80.ForeColor = System.Drawing.Color.White;
            this.lblBar80.Location = new System.Drawing.Point(72, 190);
            this.lblBar80.Name = "lblBar80";
            this.lblBar80.Size = new System.Drawing.Size(30, 72);
            this.lblBar80.TabIndex = 23;
            this.lblBar80.Click += new System.EventHandler(this.lblBar80_Click);
            this.lblBar80.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblBar80_MouseMove);
            // 
            // lblBar60
            // 
            this.lblBar60.BackColor = System.Drawing.Color.White;
            this.lblBar60.ForeColor = System.Drawing.Color.LightGray;
            this.lblBar60.Location = new System.Drawing.Point(113, 190);
            this.lblBar60.Name = "lblBar60";
            this.lblBar60.Size = new System.Drawing.Size(30, 72);
            this.lblBar60.TabIndex = 24;
            this.lblBar60.Click += new System.EventHandler(this.lblBar60_Click);
            this.lblBar60.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblBar60_MouseMove);
            // 
            // lblBar40
            // 
            this.lblBar40.BackColor = System.Drawing.Color.White;
            this.lblBar40.ForeColor = System.Drawing.Color.White;
            this.lblBar40.Location = new System.Drawing.Point(154, 190);
            this.lblBar40.Name = "lblBar40";
            this.lblBar40.Size = new System.Drawing.Size(30, 72);
            this.lblBar40.TabIndex = 25;
            this.lblBar40.Click += new System.EventHandler(this.lblBar40_Click);
            this.lblBar40.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblBar40_MouseMove);
            // 
            // lblBar30
            // 
            this.lblBar30.BackColor = System.Drawing.Color.White;
            this.lblBar30.ForeColor = System.Drawing.Color.White;
            this.lblBar30.Location = new System.Drawing.Point(195, 190);
            this.lblBar30.Name = "lblBar30";
            this.lblBar30.Size = new System.Drawing.Size(30, 72);
            this.lblBar30.TabIndex = 26;
            this.lblBar30.Click += new System.EventHandler(this.lblBar30_Click);
            this.lblBar30.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblBar30_MouseMove);
            // 
            // lblBar20
            // 
            this.lblBar20.BackColor = System.Drawing.Color.White;
            this.lblBar20.ForeColor = System.Drawing.Color.White;
            this.lblBar20.Location = new System.Drawing.Point(236, 190);
            this.lblBar20.Name = "lblBar20";
            this.lblBar20.Size = new System.Drawing.Size(30, 72);
            this.lblBar20.TabIndex = 27;
            this.lblBar20.Click += new System.EventHandler(this.lblBar20_Click);
            this.lblBar20.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblBar20_MouseMove);
            // 
            // lblBar17
            // 
            this.lblBar17.BackColor = System.Drawing.Color.White;
            this.lblBar17.ForeColor = System.Drawing.Color.White;
            this.lblBar17.Location = new System.Drawing.Point(277, 190);
            this.lblBar17.Name = "lblBar17";
            this.lblBar17.Size = new System.Drawing.Size(30, 72);
            this.lblBar17.TabIndex = 28;
            this.lblBar17.Click += new System.EventHandler(this.lblBar17_Click);
            this.lblBar17.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblBar17_MouseMove);
            // 
            // lblBar15
            // 
            this.lblBar15.BackColor = System.Drawing.Color.White;
            this.lblBar15.ForeColor = System.Drawing.Color.White;
            this.lblBar15.Location = new System.Drawing.Point(318, 190);
            this.lblBar15.Name = "lblBar15";
            this.lblBar15.Size = new System.Drawing.Size(30, 72);
            this.lblBar15.TabIndex = 29;
            this.lblBar15.Click += new System.EventHandler(this.lblBar15_Click);
            this.lblBar15.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblBar15_MouseMove);
            // 
            // lblBar12
            // 
            this.lblBar12.BackColor = System.Drawing.Color.White;
            this.lblBar12.ForeColor = System.Drawing.Color.White;
            this.lblBar12.Location = new System.Drawing.Point(359, 190);
            this.lblBar12.Name = "lblBar12";
            this.lblBar12.Size = new System.Drawing.Size(30, 72);
            this.lblBar12.TabIndex = 30;
            this.lblBar12.Click += new System.EventHandler(this.lblBar12_Click);
            this.lblBar12.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblBar12_MouseMove);
            this.lblBar12.Move += new System.EventHandler(this.lblBar12_Move);
            // 
            // lblBar10
            // 
            this.lblBar10.BackColor = System.Drawing.Color.White;
            this.lblBar10.ForeColor = System.Drawing.Color.White;
            this.lblBar10.Location = new System.Drawing.Point(395, 190);
            this.lblBar10.Name = "lblBar10";
            this.lblBar10.Size = new System.Drawing.Size(30, 72);
            this.lblBar10.TabIndex = 31;
            this.lblBar10.Click += new System.EventHandler(this.lblBar10_Click);
            this.lblBar10.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblBar10_MouseMove);
            // 
            // lblBar6
            // 
            this.lblBar6.BackColor = System.Drawing.Color.White;
            this.lblBar6.ForeColor = System.Drawing.Color.White;
            this.lblBar6.Location = new System.Drawing.Point(434, 190);
            this.lblBar6.Name = "lblBar6";
            this.lblBar6.Size = new System.Drawing.Size(30, 72);
            this.lblBar6.TabIndex = 32;
            this.lblBar6.Click += new System.EventHandler(this.lblBar6_Click);
            this.lblBar6.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblBar6_MouseMove);
            // 
            // lblBarAF
            // 
            this.lblBarAF.BackColor = System.Drawing.Color.White;
            this.lblBarAF.ForeColor = System.Drawing.Color.White;
            this.lblBarAF.Location = new System.Drawing.Point(477, 190);
            this.lblBarAF.Name = "lblBarAF";
            this.lblBarAF.Size = new System.Drawing.Size(30, 72);
            this.lblBarAF.TabIndex = 33;
            this.lblBarAF.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblBarAF_MouseMove);
            // 
            // lblBarAS
            // 
            this.lblBarAS.BackColor = System.Drawing.Color.White;
            this.lblBarAS.ForeColor = System.Drawing.Color.White;
            this.lblBarAS.Location = new System.Drawing.Point(518, 190);
            this.lblBarAS.Name = "lblBarAS";
            this.lblBarAS.Size = new System.Drawing.Size(30, 72);
            this.lblBarAS.TabIndex = 34;
            this.lblBarAS.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblBarAS_MouseMove);
            // 
            // lblBarEU
            // 
            this.lblBarEU.BackColor = System.Drawing.Color.White;
            this.lblBarEU.ForeColor = System.Drawing.Color.White;
            this.lblBarEU.Location = new System.Drawing.Point(559, 190);
            this.lblBarEU.Name = "lblBarEU";
            this.lblBarEU.Size = new System.Drawing.Size(30, 72);
            this.lblBarEU.TabIndex = 35;
            this.lblBarEU.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblBarEU_MouseMove);
            // 
            // lblBarNA
            // 
            this.lblBarNA.BackColor = System.Drawing.Color.White;
            this.lblBarNA.ForeColor = System.Drawing.Color.White;
            this.lblBarNA.Location = new System.Drawing.Point(600, 190);
            this.lblBarNA.Name = "lblBarNA";
            this.lblBarNA.Size = new System.Drawing.Size(30, 72);
            this.lblBarNA.TabIndex = 36;
            this.lblBarNA.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblBarNA_MouseMove);
            // 
            // lblBarOC
            // 
            this.lblBarOC.BackColor = System.Drawing.Color.White;
            this.lblBarOC.ForeColor = System.Drawing.Color.White;
            this.lblBarOC.Location = new System.Drawing.Point(641, 190);
            this.lblBarOC.Name = "lblBarOC";
            this.lblBarOC.Size = new System.Drawing.Size(30, 72);
            this.lblBarOC.TabIndex = 37;
            this.lblBarOC.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblBarOC_MouseMove);
            // 
            // lblBarSA
            // 
            this.lblBarSA.BackColor = System.Drawing.Color.White;
            this.lblBarSA.ForeColor = System.Drawing.Color.White;
            this.lblBarSA.Location = new System.Drawing.Point(684, 190);
            this.lblBarSA.Name = "lblBarSA";
            this.lblBarSA.Size = new System.Drawing.Size(30, 72);
            this.lblBarSA.TabIndex = 38;
            this.lblBarSA.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblBarSA_MouseMove);
            // 
            // timer1
            // 
            this.timer1.Interval = 400;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // chkTopmost
            // 
            this.chkTopmost.AutoSize = true;
            this.chkTopmost.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTopmost.ForeColor = System.Drawing.Color.White;
            this.chkTopmost.Location = new System.Drawing.Point(477, 15);
            this.chkTopmost.Name = "chkTopmost";
            this.chkTopmost.Size = new System.Drawing.Size(97, 20);
            this.chkTopmost.TabIndex = 39;
            this.chkTopmost.Text = "Keep on top";
            this.chkTopmost.UseVisualStyleBackColor = true;
            this.chkTopmost.CheckedChanged += new System.EventHandler(this.chkTopmost_CheckedChanged);
            // 
            // chkDisplayOnStart
            // 
            this.chkDisplayOnStart.AutoSize = true;
            this.chkDisplayOnStart.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDisplayOnStart.ForeColor = System.Drawing.Color.White;
            this.chkDisplayOnStart.Location = new System.Drawing.Point(477, 41);
            this.chkDisplayOnStart.Name = "chkDisplayOnStart";
            this.chkDisplayOnStart.Size = new System.Drawing.Size(132, 20);
            this.chkDisplayOnStart.TabIndex = 40;
            this.chkDisplayOnStart.Text = "Display on startup";
            this.chkDisplayOnStart.UseVisualStyleBackColor = true;
            this.chkDisplayOnStart.CheckedChanged += new System.EventHandler(this.chkDisplayOnStart_CheckedChanged);
            // 
            // lblDialogue
            // 
            this.lblDialogue.AutoSize = true;
            this.lblDialogue.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDialogue.ForeColor = System.Drawing.Color.White;
            this.lblDialogue.Location = new System.Drawing.Point(18, 21);
            this.lblDialogue.Name = "lblDialogue";
            this.lblDialogue.Size = new System.Drawing.Size(319, 16);
            this.lblDialogue.TabIndex = 41;
            this.lblDialogue.Text = "Mouse over graph bar for more band / continent detail.";
            // 
            // tmrInvisible
            // 
            this.tmrInvisible.Interval = 3500;
            this.tmrInvisible.Tick += new System.EventHandler(this.tmrInvisible_Tick);
            // 
            // frmDXSpottingGraph2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(739, 302);
            this.Controls.Add(this.lblDialogue);
            this.Controls.Add(this.chkDisplayOnStart);
            this.Controls.Add(this.chkTopmost);
            this.Controls.Add(this.lblBarSA);
            this.Controls.Add(this.lblBarOC);
            this.Controls.Add(this.lblBarNA);
            this.Controls.Add(this.lblBarEU);
            this.Controls.Add(this.lblBarAS);
            this.Controls.Add(this.lblBarAF);
            this.Controls.Add(this.lblBar6);
            this.Controls.Add(this.lblBar10);
            this.Controls.Add(this.lblBar12);
            this.Controls.Add(this.lblBar15);
            this.Controls.Add(this.lblBar17);
            this.Controls.Add(this.lblBar20);
            this.Controls.Add(this.lblBar30);
            this.Controls.Add(this.lblBar40);
            this.Controls.Add(this.lblBar60);
            this.Controls.Add(this.lblBar80);
            this.Controls.Add(this.lblBar160);
            this.Controls.Add(this.lblY2);
            this.Controls.Add(this.lblSA);
            this.Controls.Add(this.lblOC);
            this.Controls.Add(this.lblNA);
            this.Controls.Add(this.lblEU);
            this.Controls.Add(this.lblAS);
            this.Controls.Add(this.lblAF);
            this.Controls.Add(this.lbl6);
            this.Controls.Add(this.lbl10);
            this.Controls.Add(this.lbl12);
            this.Controls.Add(this.lbl15);
            this.Controls.Add(this.lbl17);
            this.Controls.Add(this.lbl20);
            this.Controls.Add(this.lbl30);
            this.Controls.Add(this.lbl40);
            this.Controls.Add(this.lbl60);
            this.Controls.Add(this.lbl80);
            this.Controls.Add(this.lbl160);
            this.Controls.Add(this.lblY1);
            this.Controls.Add(this.lblY0);
            this.Controls.Add(this.lblX1);
            this.Controls.Add(this.lblX0);
            this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmDXSpottingGraph2";
            this.Text = "DX Spots Activity Graph  (% of Last 200 Spots)";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmDXSpottingGraph2_FormClosed);
            this.Load += new System.EventHandler(this.frmDXSpottingGraph2_Load);
            this.ResizeBegin += new System.EventHandler(this.frmDXSpottingGraph2_ResizeBegin);
            this.ResizeEnd += new System.EventHandler(this.frmDXSpottingGraph2_ResizeEnd);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmDXSpottingGraph2_MouseMove);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblX0;
        private System.Windows.Forms.Label lblX1;
        private System.Windows.Forms.Label lblY0;
        private System.Windows.Forms.Label lblY1;
        private System.Windows.Forms.Label lbl160;
        private System.Windows.Forms.Label lbl80;
        private System.Windows.Forms.Label lbl60;
        private System.Windows.Forms.Label lbl40;
        private System.Windows.Forms.Label lbl30;
        private System.Windows.Forms.Label lbl20;
        private System.Windows.Forms.Label lbl17;
        private System.Windows.Forms.Label lbl15;
        private System.Windows.Forms.Label lbl12;
        private System.Windows.Forms.Label lbl10;
        private System.Windows.Forms.Label lbl6;
        private System.Windows.Forms.Label lblAF;
        private System.Windows.Forms.Label lblAS;
        private System.Windows.Forms.Label lblEU;
        private System.Windows.Forms.Label lblNA;
        private System.Windows.Forms.Label lblOC;
        private System.Windows.Forms.Label lblSA;
        private System.Windows.Forms.Label lblY2;
        private System.Windows.Forms.Label lblBar160;
        private System.Windows.Forms.Label lblBar80;
        private System.Windows.Forms.Label lblBar60;
        private System.Windows.Forms.Label lblBar40;
        private System.Windows.Forms.Label lblBar30;
        private System.Windows.Forms.Label lblBar20;
        private System.Windows.Forms.Label lblBar17;
        private System.Windows.Forms.Label lblBar15;
        private System.Windows.Forms.Label lblBar12;
        private System.Windows.Forms.Label lblBar10;
        private System.Windows.Forms.Label lblBar6;
        private System.Windows.Forms.Label lblBarAF;
        private System.Windows.Forms.Label lblBarAS;
        private System.Windows.Forms.Label lblBarEU;
        private System.Windows.Forms.Label lblBarNA;
        private System.Windows.Forms.Label lblBarOC;
        private System.Windows.Forms.Label lblBarSA;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.CheckBox chkTopmost;
        private System.Windows.Forms.CheckBox chkDisplayOnStart;
        private System.Windows.Forms.Label lblDialogue;
        private System.Windows.Forms.Timer tmrInvisible;
    }
}
