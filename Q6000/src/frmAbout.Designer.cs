namespace Q6000
{
	partial class frmAbout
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAbout));
			this.btnOK = new System.Windows.Forms.Button();
			this.lblControlVersion = new System.Windows.Forms.Label();
			this.lblSystemModuleNumber = new System.Windows.Forms.Label();
			this.lblSystemSerialNumber = new System.Windows.Forms.Label();
			this.lblPCBVersion = new System.Windows.Forms.Label();
			this.lblFirmwareVersion = new System.Windows.Forms.Label();
			this.lblDateManufactured = new System.Windows.Forms.Label();
			this.lblDateCalibrated = new System.Windows.Forms.Label();
			this.lblCCE1 = new System.Windows.Forms.Label();
			this.lblsoftVersion = new System.Windows.Forms.Label();
			this.lblContinuousStrobeDelay = new System.Windows.Forms.Label();
			this.lblTarget1 = new System.Windows.Forms.Label();
			this.lblSystemModelName = new System.Windows.Forms.Label();
			this.lblStrobeDelay = new System.Windows.Forms.Label();
			this.lblTarget = new System.Windows.Forms.Label();
			this.lblManufactureDate = new System.Windows.Forms.Label();
			this.lblCalibrationDate = new System.Windows.Forms.Label();
			this.lblModelNumber = new System.Windows.Forms.Label();
			this.lblSoftwareVersion = new System.Windows.Forms.Label();
			this.labelFirmwareVersion = new System.Windows.Forms.Label();
			this.lblCCE = new System.Windows.Forms.Label();
			this.labelControlVersion = new System.Windows.Forms.Label();
			this.labelPCBVersion = new System.Windows.Forms.Label();
			this.lblSerialNumber = new System.Windows.Forms.Label();
			this.lblModelName = new System.Windows.Forms.Label();
			this.lblFixedOpticPath = new System.Windows.Forms.Label();
			this.lblFixedOpticPath1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.btnOK.Location = new System.Drawing.Point(90, 360);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(90, 26);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// lblControlVersion
			// 
			this.lblControlVersion.AutoSize = true;
			this.lblControlVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.lblControlVersion.Location = new System.Drawing.Point(68, 10);
			this.lblControlVersion.Name = "lblControlVersion";
			this.lblControlVersion.Size = new System.Drawing.Size(84, 13);
			this.lblControlVersion.TabIndex = 3;
			this.lblControlVersion.Text = "Control Version :";
			// 
			// lblSystemModuleNumber
			// 
			this.lblSystemModuleNumber.AutoSize = true;
			this.lblSystemModuleNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.lblSystemModuleNumber.Location = new System.Drawing.Point(27, 85);
			this.lblSystemModuleNumber.Name = "lblSystemModuleNumber";
			this.lblSystemModuleNumber.Size = new System.Drawing.Size(125, 13);
			this.lblSystemModuleNumber.TabIndex = 4;
			this.lblSystemModuleNumber.Text = "System Module Number :";
			// 
			// lblSystemSerialNumber
			// 
			this.lblSystemSerialNumber.AutoSize = true;
			this.lblSystemSerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.lblSystemSerialNumber.Location = new System.Drawing.Point(36, 110);
			this.lblSystemSerialNumber.Name = "lblSystemSerialNumber";
			this.lblSystemSerialNumber.Size = new System.Drawing.Size(116, 13);
			this.lblSystemSerialNumber.TabIndex = 5;
			this.lblSystemSerialNumber.Text = "System Serial Number :";
			// 
			// lblPCBVersion
			// 
			this.lblPCBVersion.AutoSize = true;
			this.lblPCBVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.lblPCBVersion.Location = new System.Drawing.Point(80, 135);
			this.lblPCBVersion.Name = "lblPCBVersion";
			this.lblPCBVersion.Size = new System.Drawing.Size(72, 13);
			this.lblPCBVersion.TabIndex = 6;
			this.lblPCBVersion.Text = "PCB Version :";
			// 
			// lblFirmwareVersion
			// 
			this.lblFirmwareVersion.AutoSize = true;
			this.lblFirmwareVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.lblFirmwareVersion.Location = new System.Drawing.Point(59, 160);
			this.lblFirmwareVersion.Name = "lblFirmwareVersion";
			this.lblFirmwareVersion.Size = new System.Drawing.Size(93, 13);
			this.lblFirmwareVersion.TabIndex = 7;
			this.lblFirmwareVersion.Text = "Firmware Version :";
			// 
			// lblDateManufactured
			// 
			this.lblDateManufactured.AutoSize = true;
			this.lblDateManufactured.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.lblDateManufactured.Location = new System.Drawing.Point(47, 185);
			this.lblDateManufactured.Name = "lblDateManufactured";
			this.lblDateManufactured.Size = new System.Drawing.Size(105, 13);
			this.lblDateManufactured.TabIndex = 8;
			this.lblDateManufactured.Text = "Date Manufactured :";
			// 
			// lblDateCalibrated
			// 
			this.lblDateCalibrated.AutoSize = true;
			this.lblDateCalibrated.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.lblDateCalibrated.Location = new System.Drawing.Point(66, 210);
			this.lblDateCalibrated.Name = "lblDateCalibrated";
			this.lblDateCalibrated.Size = new System.Drawing.Size(86, 13);
			this.lblDateCalibrated.TabIndex = 9;
			this.lblDateCalibrated.Text = "Date Calibrated :";
			// 
			// lblCCE1
			// 
			this.lblCCE1.AutoSize = true;
			this.lblCCE1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.lblCCE1.Location = new System.Drawing.Point(118, 235);
			this.lblCCE1.Name = "lblCCE1";
			this.lblCCE1.Size = new System.Drawing.Size(34, 13);
			this.lblCCE1.TabIndex = 12;
			this.lblCCE1.Text = "CCE :";
			// 
			// lblsoftVersion
			// 
			this.lblsoftVersion.AutoSize = true;
			this.lblsoftVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.lblsoftVersion.Location = new System.Drawing.Point(62, 35);
			this.lblsoftVersion.Name = "lblsoftVersion";
			this.lblsoftVersion.Size = new System.Drawing.Size(90, 13);
			this.lblsoftVersion.TabIndex = 13;
			this.lblsoftVersion.Text = "Software Version:";
			// 
			// lblContinuousStrobeDelay
			// 
			this.lblContinuousStrobeDelay.AutoSize = true;
			this.lblContinuousStrobeDelay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.lblContinuousStrobeDelay.Location = new System.Drawing.Point(22, 300);
			this.lblContinuousStrobeDelay.Name = "lblContinuousStrobeDelay";
			this.lblContinuousStrobeDelay.Size = new System.Drawing.Size(130, 13);
			this.lblContinuousStrobeDelay.TabIndex = 14;
			this.lblContinuousStrobeDelay.Text = "Continuous Strobe Delay :";
			// 
			// lblTarget1
			// 
			this.lblTarget1.AutoSize = true;
			this.lblTarget1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.lblTarget1.Location = new System.Drawing.Point(108, 275);
			this.lblTarget1.Name = "lblTarget1";
			this.lblTarget1.Size = new System.Drawing.Size(44, 13);
			this.lblTarget1.TabIndex = 13;
			this.lblTarget1.Text = "Target :";
			// 
			// lblSystemModelName
			// 
			this.lblSystemModelName.AutoSize = true;
			this.lblSystemModelName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.lblSystemModelName.Location = new System.Drawing.Point(42, 60);
			this.lblSystemModelName.Name = "lblSystemModelName";
			this.lblSystemModelName.Size = new System.Drawing.Size(110, 13);
			this.lblSystemModelName.TabIndex = 17;
			this.lblSystemModelName.Text = "System Model Name :";
			// 
			// lblStrobeDelay
			// 
			this.lblStrobeDelay.AutoSize = true;
			this.lblStrobeDelay.Location = new System.Drawing.Point(158, 300);
			this.lblStrobeDelay.Name = "lblStrobeDelay";
			this.lblStrobeDelay.Size = new System.Drawing.Size(31, 13);
			this.lblStrobeDelay.TabIndex = 35;
			this.lblStrobeDelay.Text = "5000";
			// 
			// lblTarget
			// 
			this.lblTarget.AutoSize = true;
			this.lblTarget.Location = new System.Drawing.Point(158, 275);
			this.lblTarget.Name = "lblTarget";
			this.lblTarget.Size = new System.Drawing.Size(34, 13);
			this.lblTarget.TabIndex = 34;
			this.lblTarget.Text = "0.636";
			// 
			// lblManufactureDate
			// 
			this.lblManufactureDate.AutoSize = true;
			this.lblManufactureDate.Location = new System.Drawing.Point(158, 185);
			this.lblManufactureDate.Name = "lblManufactureDate";
			this.lblManufactureDate.Size = new System.Drawing.Size(61, 13);
			this.lblManufactureDate.TabIndex = 33;
			this.lblManufactureDate.Text = "2013-05-05";
			// 
			// lblCalibrationDate
			// 
			this.lblCalibrationDate.AutoSize = true;
			this.lblCalibrationDate.Location = new System.Drawing.Point(158, 210);
			this.lblCalibrationDate.Name = "lblCalibrationDate";
			this.lblCalibrationDate.Size = new System.Drawing.Size(61, 13);
			this.lblCalibrationDate.TabIndex = 32;
			this.lblCalibrationDate.Text = "2013-05-05";
			// 
			// lblModelNumber
			// 
			this.lblModelNumber.AutoSize = true;
			this.lblModelNumber.Location = new System.Drawing.Point(158, 85);
			this.lblModelNumber.Name = "lblModelNumber";
			this.lblModelNumber.Size = new System.Drawing.Size(45, 13);
			this.lblModelNumber.TabIndex = 31;
			this.lblModelNumber.Text = "Q5000+";
			// 
			// lblSoftwareVersion
			// 
			this.lblSoftwareVersion.AutoSize = true;
			this.lblSoftwareVersion.Location = new System.Drawing.Point(158, 35);
			this.lblSoftwareVersion.Name = "lblSoftwareVersion";
			this.lblSoftwareVersion.Size = new System.Drawing.Size(31, 13);
			this.lblSoftwareVersion.TabIndex = 30;
			this.lblSoftwareVersion.Text = "6.0.0";
			// 
			// labelFirmwareVersion
			// 
			this.labelFirmwareVersion.AutoSize = true;
			this.labelFirmwareVersion.Location = new System.Drawing.Point(158, 160);
			this.labelFirmwareVersion.Name = "labelFirmwareVersion";
			this.labelFirmwareVersion.Size = new System.Drawing.Size(31, 13);
			this.labelFirmwareVersion.TabIndex = 29;
			this.labelFirmwareVersion.Text = "1.0.5";
			// 
			// lblCCE
			// 
			this.lblCCE.Location = new System.Drawing.Point(158, 235);
			this.lblCCE.Name = "lblCCE";
			this.lblCCE.Size = new System.Drawing.Size(88, 28);
			this.lblCCE.TabIndex = 28;
			this.lblCCE.Text = "100020005000 - 1000010000";
			// 
			// labelControlVersion
			// 
			this.labelControlVersion.AutoSize = true;
			this.labelControlVersion.Location = new System.Drawing.Point(158, 10);
			this.labelControlVersion.Name = "labelControlVersion";
			this.labelControlVersion.Size = new System.Drawing.Size(25, 13);
			this.labelControlVersion.TabIndex = 27;
			this.labelControlVersion.Text = "101";
			// 
			// labelPCBVersion
			// 
			this.labelPCBVersion.AutoSize = true;
			this.labelPCBVersion.Location = new System.Drawing.Point(158, 135);
			this.labelPCBVersion.Name = "labelPCBVersion";
			this.labelPCBVersion.Size = new System.Drawing.Size(13, 13);
			this.labelPCBVersion.TabIndex = 26;
			this.labelPCBVersion.Text = "6";
			// 
			// lblSerialNumber
			// 
			this.lblSerialNumber.AutoSize = true;
			this.lblSerialNumber.Location = new System.Drawing.Point(158, 110);
			this.lblSerialNumber.Name = "lblSerialNumber";
			this.lblSerialNumber.Size = new System.Drawing.Size(43, 13);
			this.lblSerialNumber.TabIndex = 25;
			this.lblSerialNumber.Text = "123456";
			// 
			// lblModelName
			// 
			this.lblModelName.AutoSize = true;
			this.lblModelName.Location = new System.Drawing.Point(158, 60);
			this.lblModelName.Name = "lblModelName";
			this.lblModelName.Size = new System.Drawing.Size(45, 13);
			this.lblModelName.TabIndex = 24;
			this.lblModelName.Text = "Galtadex";
			// 
			// lblFixedOpticPath
			// 
			this.lblFixedOpticPath.AutoSize = true;
			this.lblFixedOpticPath.Location = new System.Drawing.Point(158, 325);
			this.lblFixedOpticPath.Name = "lblFixedOpticPath";
			this.lblFixedOpticPath.Size = new System.Drawing.Size(35, 13);
			this.lblFixedOpticPath.TabIndex = 37;
			this.lblFixedOpticPath.Text = "None'";
			// 
			// lblFixedOpticPath1
			// 
			this.lblFixedOpticPath1.AutoSize = true;
			this.lblFixedOpticPath1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.lblFixedOpticPath1.Location = new System.Drawing.Point(61, 325);
			this.lblFixedOpticPath1.Name = "lblFixedOpticPath1";
			this.lblFixedOpticPath1.Size = new System.Drawing.Size(91, 13);
			this.lblFixedOpticPath1.TabIndex = 36;
			this.lblFixedOpticPath1.Text = "Fixed Optic Path :";
			// 
			// frmAbout
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(264, 401);
			this.ControlBox = false;
			this.Controls.Add(this.lblFixedOpticPath);
			this.Controls.Add(this.lblFixedOpticPath1);
			this.Controls.Add(this.lblStrobeDelay);
			this.Controls.Add(this.lblTarget);
			this.Controls.Add(this.lblManufactureDate);
			this.Controls.Add(this.lblCalibrationDate);
			this.Controls.Add(this.lblModelNumber);
			this.Controls.Add(this.lblSoftwareVersion);
			this.Controls.Add(this.labelFirmwareVersion);
			this.Controls.Add(this.lblCCE);
			this.Controls.Add(this.labelControlVersion);
			this.Controls.Add(this.labelPCBVersion);
			this.Controls.Add(this.lblSerialNumber);
			this.Controls.Add(this.lblModelName);
			this.Controls.Add(this.lblSystemModelName);
			this.Controls.Add(this.lblContinuousStrobeDelay);
			this.Controls.Add(this.lblTarget1);
			this.Controls.Add(this.lblsoftVersion);
			this.Controls.Add(this.lblCCE1);
			this.Controls.Add(this.lblDateCalibrated);
			this.Controls.Add(this.lblDateManufactured);
			this.Controls.Add(this.lblFirmwareVersion);
			this.Controls.Add(this.lblPCBVersion);
			this.Controls.Add(this.lblSystemSerialNumber);
			this.Controls.Add(this.lblSystemModuleNumber);
			this.Controls.Add(this.lblControlVersion);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "frmAbout";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "System Configuration";
			this.Load += new System.EventHandler(this.frmSystemConfiguration_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSystemConfiguration_FormClosed);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Label lblControlVersion;
		private System.Windows.Forms.Label lblSystemModuleNumber;
		private System.Windows.Forms.Label lblSystemSerialNumber;
		private System.Windows.Forms.Label lblPCBVersion;
		private System.Windows.Forms.Label lblFirmwareVersion;
		private System.Windows.Forms.Label lblDateManufactured;
		private System.Windows.Forms.Label lblDateCalibrated;
		private System.Windows.Forms.Label lblCCE1;
		private System.Windows.Forms.Label lblsoftVersion;
		private System.Windows.Forms.Label lblContinuousStrobeDelay;
		private System.Windows.Forms.Label lblTarget1;
		private System.Windows.Forms.Label lblSystemModelName;
		internal System.Windows.Forms.Label lblStrobeDelay;
		internal System.Windows.Forms.Label lblTarget;
		internal System.Windows.Forms.Label lblManufactureDate;
		internal System.Windows.Forms.Label lblCalibrationDate;
		internal System.Windows.Forms.Label lblModelNumber;
		internal System.Windows.Forms.Label lblSoftwareVersion;
		internal System.Windows.Forms.Label labelFirmwareVersion;
		internal System.Windows.Forms.Label lblCCE;
		internal System.Windows.Forms.Label labelControlVersion;
		internal System.Windows.Forms.Label labelPCBVersion;
		internal System.Windows.Forms.Label lblSerialNumber;
		internal System.Windows.Forms.Label lblModelName;
		internal System.Windows.Forms.Label lblFixedOpticPath;
		private System.Windows.Forms.Label lblFixedOpticPath1;
	}
}
