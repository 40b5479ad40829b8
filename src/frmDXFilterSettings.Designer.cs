namespace ZalleDor
{
    partial class frmDXFilterSettings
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
            this.lblSegments = new System.Windows.Forms.Label();
            this.chkBlockCWSegments = new System.Windows.Forms.CheckBox();
            this.chkBlockPhoneSegments = new System.Windows.Forms.CheckBox();
            this.chkBlockDigitalSegments = new System.Windows.Forms.CheckBox();
            this.lblSpottedBy = new System.Windows.Forms.Label();
            this.rbSpottedByAll = new System.Windows.Forms.RadioButton();
            this.rbSpottedByContinent = new System.Windows.Forms.RadioButton();
            this.rbSpottedByCountry = new System.Windows.Forms.RadioButton();
            this.lblLimitingStrings = new System.Windows.Forms.Label();
            this.txtLimitingStrings = new System.Windows.Forms.TextBox();
            this.lblLicenseClass = new System.Windows.Forms.Label();
            this.chkGeneralClassOnly = new System.Windows.Forms.CheckBox();
            this.chkAdvancedClassOnly = new System.Windows.Forms.CheckBox();
            this.chkTechnicianClassOnly = new System.Windows.Forms.CheckBox();
            this.lblBlockBands = new System.Windows.Forms.Label();
            this.chkBlock160 = new System.Windows.Forms.CheckBox();
            this.chkBlock80 = new System.Windows.Forms.CheckBox();
            this.chkBlock60 = new System.Windows.Forms.CheckBox();
            this.chkBlock40 = new System.Windows.Forms.CheckBox();
            this.chkBlock30 = new System.Windows.Forms.CheckBox();
            this.chkBlock20 = new System.Windows.Forms.CheckBox();
            this.chkBlock17 = new System.Windows.Forms.CheckBox();
            this.chkBlock15 = new System.Windows.Forms.CheckBox();
            this.chkBlock12 = new System.Windows.Forms.CheckBox();
            this.chkBlock10 = new System.Windows.Forms.CheckBox();
            this.chkBlock6 = new System.Windows.Forms.CheckBox();
            this.chkBlock2 = new System.Windows.Forms.CheckBox();
            this.chkBlockDuplicates = new System.Windows.Forms.CheckBox();
            this.chkOnlyShowSCP = new System.Windows.Forms.CheckBox();
            this.chkOnlyOutsideHomeCountry = new System.Windows.Forms.CheckBox();
            this.btnDone = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblSegments
            // 
            this.lblSegments.AutoSize = true;
            this.lblSegments.Location = new System.Drawing.Point(12, 12);
            this.lblSegments.Name = "lblSegments";
            this.lblSegments.Text = "Segments";
            // 
            // chkBlockCWSegments
            // 
            this.chkBlockCWSegments.AutoSize = true;
            this.chkBlockCWSegments.Location = new System.Drawing.Point(24, 36);
            this.chkBlockCWSegments.Name = "chkBlockCWSegments";
            this.chkBlockCWSegments.TabIndex = 1;
            this.chkBlockCWSegments.Text = "Block &CW segments (not on 160m)";
            // 
            // chkBlockPhoneSegments
            // 
            this.chkBlockPhoneSegments.AutoSize = true;
            this.chkBlockPhoneSegments.Location = new System.Drawing.Point(24, 60);
            this.chkBlockPhoneSegments.Name = "chkBlockPhoneSegments";
            this.chkBlockPhoneSegments.TabIndex = 2;
            this.chkBlockPhoneSegments.Text = "Block &phone segments (not on 160m)";
            // 
            // chkBlockDigitalSegments
            // 
            this.chkBlockDigitalSegments.AutoSize = true;
            this.chkBlockDigitalSegments.Location = new System.Drawing.Point(24, 84);
            this.chkBlockDigitalSegments.Name = "chkBlockDigitalSegments";
            this.chkBlockDigitalSegments.TabIndex = 3;
            this.chkBlockDigitalSegments.Text = "Block d&igital segments";
            // 
            // lblSpottedBy
            // 
            this.lblSpottedBy.AutoSize = true;
            this.lblSpottedBy.Location = new System.Drawing.Point(12, 116);
            this.lblSpottedBy.Name = "lblSpottedBy";
            this.lblSpottedBy.Text = "Spotted by";
            // 
            // rbSpottedByAll
            // 
            this.rbSpottedByAll.AutoSize = true;
            this.rbSpottedByAll.Location = new System.Drawing.Point(24, 140);
            this.rbSpottedByAll.Name = "rbSpottedByAll";
            this.rbSpottedByAll.TabIndex = 5;
            this.rbSpottedByAll.Text = "&All spotters";
            // 
            // rbSpottedByContinent
            // 
            this.rbSpottedByContinent.AutoSize = true;
            this.rbSpottedByContinent.Location = new System.Drawing.Point(24, 164);
            this.rbSpottedByContinent.Name = "rbSpottedByContinent";
            this.rbSpottedByContinent.TabIndex = 6;
            this.rbSpottedByContinent.Text = "Spotters on &your continent";
            // 
            // rbSpottedByCountry
            // 
            this.rbSpottedByCountry.AutoSize = true;
            this.rbSpottedByCountry.Location = new System.Drawing.Point(24, 188);
            this.rbSpottedByCountry.Name = "rbSpottedByCountry";
            this.rbSpottedByCountry.TabIndex = 7;
            this.rbSpottedByCountry.Text = "Spotters in your co&untry";
            // 
            // lblLimitingStrings
            // 
            this.lblLimitingStrings.AutoSize = true;
            this.lblLimitingStrings.Location = new System.Drawing.Point(12, 220);
            this.lblLimitingStrings.Name = "lblLimitingStrings";
            this.lblLimitingStrings.Text = "Only spotters whose call contains (separate with commas or spaces)";
            // 
            // txtLimitingStrings
            // 
            this.txtLimitingStrings.Location = new System.Drawing.Point(24, 244);
            this.txtLimitingStrings.Size = new System.Drawing.Size(360, 22);
            this.txtLimitingStrings.Name = "txtLimitingStrings";
            this.txtLimitingStrings.TabIndex = 9;
            // 
            // lblLicenseClass
            // 
            this.lblLicenseClass.AutoSize = true;
            this.lblLicenseClass.Location = new System.Drawing.Point(12, 280);
            this.lblLicenseClass.Name = "lblLicenseClass";
            this.lblLicenseClass.Text = "Only frequencies in the privileges of";
            // 
            // chkGeneralClassOnly
            // 
            this.chkGeneralClassOnly.AutoSize = true;
            this.chkGeneralClassOnly.Location = new System.Drawing.Point(24, 304);
            this.chkGeneralClassOnly.Name = "chkGeneralClassOnly";
            this.chkGeneralClassOnly.TabIndex = 11;
            this.chkGeneralClassOnly.Text = "&General class";
            // 
            // chkAdvancedClassOnly
            // 
            this.chkAdvancedClassOnly.AutoSize = true;
            this.chkAdvancedClassOnly.Location = new System.Drawing.Point(24, 328);
            this.chkAdvancedClassOnly.Name = "chkAdvancedClassOnly";
            this.chkAdvancedClassOnly.TabIndex = 12;
            this.chkAdvancedClassOnly.Text = "Ad&vanced class";
            // 
            // chkTechnicianClassOnly
            // 
            this.chkTechnicianClassOnly.AutoSize = true;
            this.chkTechnicianClassOnly.Location = new System.Drawing.Point(24, 352);
            this.chkTechnicianClassOnly.Name = "chkTechnicianClassOnly";
            this.chkTechnicianClassOnly.TabIndex = 13;
            this.chkTechnicianClassOnly.Text = "&Technician class";
            // 
            // lblBlockBands
            // 
            this.lblBlockBands.AutoSize = true;
            this.lblBlockBands.Location = new System.Drawing.Point(420, 12);
            this.lblBlockBands.Name = "lblBlockBands";
            this.lblBlockBands.Text = "Block bands";
            // 
            // chkBlock160
            // 
            this.chkBlock160.AutoSize = true;
            this.chkBlock160.Location = new System.Drawing.Point(432, 36);
            this.chkBlock160.Name = "chkBlock160";
            this.chkBlock160.TabIndex = 15;
            this.chkBlock160.Text = "160m";
            // 
            // chkBlock80
            // 
            this.chkBlock80.AutoSize = true;
            this.chkBlock80.Location = new System.Drawing.Point(522, 36);
            this.chkBlock80.Name = "chkBlock80";
            this.chkBlock80.TabIndex = 16;
            this.chkBlock80.Text = "80m";
            // 
            // chkBlock60
            // 
            this.chkBlock60.AutoSize = true;
            this.chkBlock60.Location = new System.Drawing.Point(432, 60);
            this.chkBlock60.Name = "chkBlock60";
            this.chkBlock60.TabIndex = 17;
            this.chkBlock60.Text = "60m";
            // 
            // chkBlock40
            // 
            this.chkBlock40.AutoSize = true;
            this.chkBlock40.Location = new System.Drawing.Point(522, 60);
            this.chkBlock40.Name = "chkBlock40";
            this.chkBlock40.TabIndex = 18;
            this.chkBlock40.Text = "40m";
            // 
            // chkBlock30
            // 
            this.chkBlock30.AutoSize = true;
            this.chkBlock30.Location = new System.Drawing.Point(432, 84);
            this.chkBlock30.Name = "chkBlock30";
            this.chkBlock30.TabIndex = 19;
            this.chkBlock30.Text = "30m";
            // 
            // chkBlock20
            // 
            this.chkBlock20.AutoSize = true;
            this.chkBlock20.Location = new System.Drawing.Point(522, 84);
            this.chkBlock20.Name = "chkBlock20";
            this.chkBlock20.TabIndex = 20;
            this.chkBlock20.Text = "20m";
            // 
            // chkBlock17
            // 
            this.chkBlock17.AutoSize = true;
            this.chkBlock17.Location = new System.Drawing.Point(432, 108);
            this.chkBlock17.Name = "chkBlock17";
            this.chkBlock17.TabIndex = 21;
            this.chkBlock17.Text = "17m";
            // 
            // chkBlock15
            // 
            this.chkBlock15.AutoSize = true;
            this.chkBlock15.Location = new System.Drawing.Point(522, 108);
            this.chkBlock15.Name = "chkBlock15";
            this.chkBlock15.TabIndex = 22;
            this.chkBlock15.Text = "15m";
            // 
            // chkBlock12
            // 
            this.chkBlock12.AutoSize = true;
            this.chkBlock12.Location = new System.Drawing.Point(432, 132);
            this.chkBlock12.Name = "chkBlock12";
            this.chkBlock12.TabIndex = 23;
            this.chkBlock12.Text = "12m";
            // 
            // chkBlock10
            // 
            this.chkBlock10.AutoSize = true;
            this.chkBlock10.Location = new System.Drawing.Point(522, 132);
            this.chkBlock10.Name = "chkBlock10";
            this.chkBlock10.TabIndex = 24;
            this.chkBlock10.Text = "10m";
            // 
            // chkBlock6
            // 
            this.chkBlock6.AutoSize = true;
            this.chkBlock6.Location = new System.Drawing.Point(432, 156);
            this.chkBlock6.Name = "chkBlock6";
            this.chkBlock6.TabIndex = 25;
            this.chkBlock6.Text = "6m";
            // 
            // chkBlock2
            // 
            this.chkBlock2.AutoSize = true;
            this.chkBlock2.Location = new System.Drawing.Point(522, 156);
            this.chkBlock2.Name = "chkBlock2";
            this.chkBlock2.TabIndex = 26;
            this.chkBlock2.Text = "Above 6m";
            // 
            // chkBlockDuplicates
            // 
            this.chkBlockDuplicates.AutoSize = true;
            this.chkBlockDuplicates.Location = new System.Drawing.Point(420, 200);
            this.chkBlockDuplicates.Name = "chkBlockDuplicates";
            this.chkBlockDuplicates.TabIndex = 27;
            this.chkBlockDuplicates.Text = "Block stations already &worked on the band and mode";
            // 
            // chkOnlyShowSCP
            // 
            this.chkOnlyShowSCP.AutoSize = true;
            this.chkOnlyShowSCP.Location = new System.Drawing.Point(420, 224);
            this.chkOnlyShowSCP.Name = "chkOnlyShowSCP";
            this.chkOnlyShowSCP.TabIndex = 28;
            this.chkOnlyShowSCP.Text = "Only calls in the &Super Check Partial file";
            // 
            // chkOnlyOutsideHomeCountry
            // 
            this.chkOnlyOutsideHomeCountry.AutoSize = true;
            this.chkOnlyOutsideHomeCountry.Location = new System.Drawing.Point(420, 248);
            this.chkOnlyOutsideHomeCountry.Name = "chkOnlyOutsideHomeCountry";
            this.chkOnlyOutsideHomeCountry.TabIndex = 29;
            this.chkOnlyOutsideHomeCountry.Text = "Only stations &outside your home country";
            // 
            // btnDone
            // 
            this.btnDone.Location = new System.Drawing.Point(343, 380);
            this.btnDone.Size = new System.Drawing.Size(114, 40);
            this.btnDone.Name = "btnDone";
            this.btnDone.TabIndex = 30;
            this.btnDone.Text = "&Done";
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // frmDXFilterSettings
            // 
            this.AcceptButton = this.btnDone;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(800, 432);
            this.Controls.Add(this.lblSegments);
            this.Controls.Add(this.chkBlockCWSegments);
            this.Controls.Add(this.chkBlockPhoneSegments);
            this.Controls.Add(this.chkBlockDigitalSegments);
            this.Controls.Add(this.lblSpottedBy);
            this.Controls.Add(this.rbSpottedByAll);
            this.Controls.Add(this.rbSpottedByContinent);
            this.Controls.Add(this.rbSpottedByCountry);
            this.Controls.Add(this.lblLimitingStrings);
            this.Controls.Add(this.txtLimitingStrings);
            this.Controls.Add(this.lblLicenseClass);
            this.Controls.Add(this.chkGeneralClassOnly);
            this.Controls.Add(this.chkAdvancedClassOnly);
            this.Controls.Add(this.chkTechnicianClassOnly);
            this.Controls.Add(this.lblBlockBands);
            this.Controls.Add(this.chkBlock160);
            this.Controls.Add(this.chkBlock80);
            this.Controls.Add(this.chkBlock60);
            this.Controls.Add(this.chkBlock40);
            this.Controls.Add(this.chkBlock30);
            this.Controls.Add(this.chkBlock20);
            this.Controls.Add(this.chkBlock17);
            this.Controls.Add(this.chkBlock15);
            this.Controls.Add(this.chkBlock12);
            this.Controls.Add(this.chkBlock10);
            this.Controls.Add(this.chkBlock6);
            this.Controls.Add(this.chkBlock2);
            this.Controls.Add(this.chkBlockDuplicates);
            this.Controls.Add(this.chkOnlyShowSCP);
            this.Controls.Add(this.chkOnlyOutsideHomeCountry);
            this.Controls.Add(this.btnDone);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDXFilterSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DX Spot Filtering";
            this.Load += new System.EventHandler(this.frmDXFilterSettings_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label lblSegments;
        private System.Windows.Forms.CheckBox chkBlockCWSegments;
        private System.Windows.Forms.CheckBox chkBlockPhoneSegments;
        private System.Windows.Forms.CheckBox chkBlockDigitalSegments;
        private System.Windows.Forms.Label lblSpottedBy;
        private System.Windows.Forms.RadioButton rbSpottedByAll;
        private System.Windows.Forms.RadioButton rbSpottedByContinent;
        private System.Windows.Forms.RadioButton rbSpottedByCountry;
        private System.Windows.Forms.Label lblLimitingStrings;
        private System.Windows.Forms.TextBox txtLimitingStrings;
        private System.Windows.Forms.Label lblLicenseClass;
        private System.Windows.Forms.CheckBox chkGeneralClassOnly;
        private System.Windows.Forms.CheckBox chkAdvancedClassOnly;
        private System.Windows.Forms.CheckBox chkTechnicianClassOnly;
        private System.Windows.Forms.Label lblBlockBands;
        private System.Windows.Forms.CheckBox chkBlock160;
        private System.Windows.Forms.CheckBox chkBlock80;
        private System.Windows.Forms.CheckBox chkBlock60;
        private System.Windows.Forms.CheckBox chkBlock40;
        private System.Windows.Forms.CheckBox chkBlock30;
        private System.Windows.Forms.CheckBox chkBlock20;
        private System.Windows.Forms.CheckBox chkBlock17;
        private System.Windows.Forms.CheckBox chkBlock15;
        private System.Windows.Forms.CheckBox chkBlock12;
        private System.Windows.Forms.CheckBox chkBlock10;
        private System.Windows.Forms.CheckBox chkBlock6;
        private System.Windows.Forms.CheckBox chkBlock2;
        private System.Windows.Forms.CheckBox chkBlockDuplicates;
        private System.Windows.Forms.CheckBox chkOnlyShowSCP;
        private System.Windows.Forms.CheckBox chkOnlyOutsideHomeCountry;
        private System.Windows.Forms.Button btnDone;
    }
}
