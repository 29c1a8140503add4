using System.Collections.Generic;
using Global;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System.IO;
using System.Reflection;
using Microsoft.VisualBasic;
using Excel = Microsoft.Office.Interop.Excel;

namespace Q6000
{
	/// <summary>
	/// Diagnostics window: a blank scan, then up to ten measurements at the selected optic path,
	/// each graded at 350 nm against that path's target. In engineer mode it also talks to the path
	/// motor controller over a serial port and writes the diagnostic report workbook.
	/// </summary>
	public class formDiagnostics : System.Windows.Forms.Form
	{

		//Form overrides dispose to clean up the component list.

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//Required by the Windows Form Designer

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.SplitContainer spcRecord;
		internal System.Windows.Forms.DataGridView gridRecord;
		internal System.Windows.Forms.Timer SystemTimer;
		internal System.ComponentModel.BackgroundWorker bgwRepeatScan;
		private System.Windows.Forms.Panel panelButton;
		private System.Windows.Forms.Panel panelChart;
		private System.Windows.Forms.Panel panelData;
		internal System.Windows.Forms.PictureBox pictureChart;
		internal System.Windows.Forms.Button btnStop;
		internal System.Windows.Forms.NumericUpDown nmcBaseline;
		internal System.Windows.Forms.CheckBox ckBaseline;
		internal System.Windows.Forms.CheckBox chkRepeatableMeasurement;
		internal System.Windows.Forms.Label lblClock;
		internal System.Windows.Forms.Panel pnlMessage;
		internal System.Windows.Forms.Label lblScanType;
		internal System.Windows.Forms.Label lblAction;
		internal System.Windows.Forms.Button btnClearData;
		internal System.Windows.Forms.Button btnBlank;
		internal System.Windows.Forms.Button btnExit;
		internal System.Windows.Forms.Button btnSaveGraphic;
		internal System.Windows.Forms.Button btnReport;
		internal System.Windows.Forms.Button btnMeasure;
		private System.Windows.Forms.Panel pnlMethodChoice;
		internal System.Windows.Forms.RadioButton optStandardTest;
		internal System.Windows.Forms.RadioButton optBlankCycle;
		internal PictureBox pictureVariation10mm;
		internal PictureBox pictureVariation02mm;
		internal PictureBox pictureVariation005mm;
		private DataGridView gridSummary;
		private GroupBox grpOpticPath;
		internal NumericUpDown nmcPath_005mm;
		internal NumericUpDown nmcPath_05mm;
		private Button btnPathApply;
		internal Timer tmrHandshake;
		private System.IO.Ports.SerialPort srpPathControl;
		private RadioButton optGoto_05mm;
		private RadioButton optGoto_005mm;
		internal Timer tmrLookup;
		private TextBox txtPath_005mm;
		private TextBox txtPath_05mm;
		private Button btnReport_Create;
		private Button btnReport_Open;
		internal Label lblFirmware;
		private GroupBox grpReport;
		private TextBox txtPath_02mm;
		internal NumericUpDown nmcPath_02mm;
		private RadioButton optGoto_02mm;
		private Panel pnlPath_Control;
		internal System.Windows.Forms.GroupBox grpBoxcarWidth;
		internal System.Windows.Forms.Button btnApply;
		internal System.Windows.Forms.NumericUpDown nmcScanToAverage;
		internal System.Windows.Forms.Label Label2;
		internal System.Windows.Forms.NumericUpDown nmcBoxcarWidth;
		internal System.Windows.Forms.Label Label1;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.
		//Do not modify it using the code editor.

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formDiagnostics));
			this.spcRecord = new System.Windows.Forms.SplitContainer();
			this.panelChart = new System.Windows.Forms.Panel();
			this.pnlMessage = new System.Windows.Forms.Panel();
			this.lblScanType = new System.Windows.Forms.Label();
			this.lblAction = new System.Windows.Forms.Label();
			this.lblClock = new System.Windows.Forms.Label();
			this.pictureChart = new System.Windows.Forms.PictureBox();
			this.panelData = new System.Windows.Forms.Panel();
			this.grpBoxcarWidth = new System.Windows.Forms.GroupBox();
			this.btnApply = new System.Windows.Forms.Button();
			this.nmcScanToAverage = new System.Windows.Forms.NumericUpDown();
			this.Label2 = new System.Windows.Forms.Label();
			this.nmcBoxcarWidth = new System.Windows.Forms.NumericUpDown();
			this.Label1 = new System.Windows.Forms.Label();
			this.gridSummary = new System.Windows.Forms.DataGridView();
			this.pictureVariation005mm = new System.Windows.Forms.PictureBox();
			this.pictureVariation02mm = new System.Windows.Forms.PictureBox();
			this.pictureVariation10mm = new System.Windows.Forms.PictureBox();
			this.panelButton = new System.Windows.Forms.Panel();
			this.grpReport = new System.Windows.Forms.GroupBox();
			this.btnReport_Create = new System.Windows.Forms.Button();
			this.btnReport_Open = new System.Windows.Forms.Button();
			this.grpOpticPath = new System.Windows.Forms.GroupBox();
			this.pnlPath_Control = new System.Windows.Forms.Panel();
			this.txtPath_02mm = new System.Windows.Forms.TextBox();
			this.nmcPath_05mm = new System.Windows.Forms.NumericUpDown();
			this.nmcPath_005mm = new System.Windows.Forms.NumericUpDown();
			this.nmcPath_02mm = new System.Windows.Forms.NumericUpDown();
			this.btnPathApply = new System.Windows.Forms.Button();
			this.lblFirmware = new System.Windows.Forms.Label();
			this.txtPath_05mm = new System.Windows.Forms.TextBox();
			this.txtPath_005mm = new System.Windows.Forms.TextBox();
			this.optGoto_02mm = new System.Windows.Forms.RadioButton();
			this.optGoto_05mm = new System.Windows.Forms.RadioButton();
			this.optGoto_005mm = new System.Windows.Forms.RadioButton();
			this.btnStop = new System.Windows.Forms.Button();
			this.ckBaseline = new System.Windows.Forms.CheckBox();
			this.chkRepeatableMeasurement = new System.Windows.Forms.CheckBox();
			this.nmcBaseline = new System.Windows.Forms.NumericUpDown();
			this.pnlMethodChoice = new System.Windows.Forms.Panel();
			this.optStandardTest = new System.Windows.Forms.RadioButton();
			this.optBlankCycle = new System.Windows.Forms.RadioButton();
			this.btnMeasure = new System.Windows.Forms.Button();
			this.btnSaveGraphic = new System.Windows.Forms.Button();
			this.btnReport = new System.Windows.Forms.Button();
			this.btnExit = new System.Windows.Forms.Button();
			this.btnClearData = new System.Windows.Forms.Button();
			this.btnBlank = new System.Windows.Forms.Button();
			this.gridRecord = new System.Windows.Forms.DataGridView();
			this.SystemTimer = new System.Windows.Forms.Timer(this.components);
			this.bgwRepeatScan = new System.ComponentModel.BackgroundWorker();
			this.tmrHandshake = new System.Windows.Forms.Timer(this.components);
			this.srpPathControl = new System.IO.Ports.SerialPort(this.components);
			this.tmrLookup = new System.Windows.Forms.Timer(this.components);
			this.spcRecord.Panel1.SuspendLayout();
			this.spcRecord.Panel2.SuspendLayout();
			this.spcRecord.SuspendLayout();
			this.panelChart.SuspendLayout();
			this.pnlMessage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.pictureChart).BeginInit();
			this.panelData.SuspendLayout();
			this.grpBoxcarWidth.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.nmcScanToAverage).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.nmcBoxcarWidth).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.gridSummary).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.pictureVariation005mm).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.pictureVariation02mm).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.pictureVariation10mm).BeginInit();
			this.panelButton.SuspendLayout();
			this.grpReport.SuspendLayout();
			this.grpOpticPath.SuspendLayout();
			this.pnlPath_Control.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.nmcPath_05mm).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.nmcPath_005mm).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.nmcPath_02mm).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.nmcBaseline).BeginInit();
			this.pnlMethodChoice.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.gridRecord).BeginInit();
			this.SuspendLayout();
			//
			//spcRecord
			//
			this.spcRecord.Dock = System.Windows.Forms.DockStyle.Fill;
			this.spcRecord.IsSplitterFixed = true;
			this.spcRecord.Location = new System.Drawing.Point(0, 0);
			this.spcRecord.Name = "spcRecord";
			this.spcRecord.Orientation = System.Windows.Forms.Orientation.Horizontal;
			//
			//spcRecord.Panel1
			//
			this.spcRecord.Panel1.Controls.Add(this.panelChart);
			this.spcRecord.Panel1.Controls.Add(this.panelData);
			this.spcRecord.Panel1.Controls.Add(this.panelButton);
			//
			//spcRecord.Panel2
			//
			this.spcRecord.Panel2.Controls.Add(this.gridRecord);
			this.spcRecord.Size = new System.Drawing.Size(1018, 740);
			this.spcRecord.SplitterDistance = 650;
			this.spcRecord.TabIndex = 0;
			//
			//panelChart
			//
			this.panelChart.Controls.Add(this.pnlMessage);
			this.panelChart.Controls.Add(this.lblClock);
			this.panelChart.Controls.Add(this.pictureChart);
			this.panelChart.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelChart.Location = new System.Drawing.Point(240, 0);
			this.panelChart.Name = "panelChart";
			this.panelChart.Size = new System.Drawing.Size(535, 650);
			this.panelChart.TabIndex = 2;
			//
			//pnlMessage
			//
			this.pnlMessage.BackColor = System.Drawing.Color.Cyan;
			this.pnlMessage.Controls.Add(this.lblScanType);
			this.pnlMessage.Controls.Add(this.lblAction);
			this.pnlMessage.Location = new System.Drawing.Point(30, 160);
			this.pnlMessage.Name = "pnlMessage";
			this.pnlMessage.Size = new System.Drawing.Size(480, 120);
			this.pnlMessage.TabIndex = 164;
			//
			//lblScanType
			//
			this.lblScanType.AutoSize = true;
			this.lblScanType.BackColor = System.Drawing.Color.Transparent;
			this.lblScanType.Font = new System.Drawing.Font("Arial", 9.0f);
			this.lblScanType.ForeColor = System.Drawing.Color.Black;
			this.lblScanType.Location = new System.Drawing.Point(14, 93);
			this.lblScanType.Name = "lblScanType";
			this.lblScanType.Size = new System.Drawing.Size(69, 15);
			this.lblScanType.TabIndex = 121;
			this.lblScanType.Text = "Blank Scan";
			this.lblScanType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblScanType.Visible = false;
			//
			//lblAction
			//
			this.lblAction.BackColor = System.Drawing.Color.Transparent;
			this.lblAction.Font = new System.Drawing.Font("Arial", 12.0f, System.Drawing.FontStyle.Bold);
			this.lblAction.ForeColor = System.Drawing.Color.Black;
			this.lblAction.Location = new System.Drawing.Point(3, 44);
			this.lblAction.Name = "lblAction";
			this.lblAction.Size = new System.Drawing.Size(475, 30);
			this.lblAction.TabIndex = 119;
			this.lblAction.Text = "System is looking for device, please wait ...";
			this.lblAction.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//lblClock
			//
			this.lblClock.AutoSize = true;
			this.lblClock.BackColor = System.Drawing.SystemColors.Window;
			this.lblClock.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			this.lblClock.Location = new System.Drawing.Point(495, 23);
			this.lblClock.Name = "lblClock";
			this.lblClock.Size = new System.Drawing.Size(34, 13);
			this.lblClock.TabIndex = 154;
			this.lblClock.Text = "Clock";
			this.lblClock.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//pictureChart
			//
			this.pictureChart.BackColor = System.Drawing.SystemColors.Window;
			this.pictureChart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureChart.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureChart.Location = new System.Drawing.Point(0, 0);
			this.pictureChart.Name = "pictureChart";
			this.pictureChart.Size = new System.Drawing.Size(535, 650);
			this.pictureChart.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureChart.TabIndex = 153;
			this.pictureChart.TabStop = false;
			this.pictureChart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureChart_MouseMove);
			this.pictureChart.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureChart_MouseDown);
			this.pictureChart.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureChart_Paint);
			this.pictureChart.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureChart_MouseUp);
			//
			//panelData
			//
			this.panelData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelData.Controls.Add(this.grpBoxcarWidth);
			this.panelData.Controls.Add(this.gridSummary);
			this.panelData.Controls.Add(this.pictureVariation005mm);
			this.panelData.Controls.Add(this.pictureVariation02mm);
			this.panelData.Controls.Add(this.pictureVariation10mm);
			this.panelData.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelData.Location = new System.Drawing.Point(775, 0);
			this.panelData.Name = "panelData";
			this.panelData.Size = new System.Drawing.Size(243, 650);
			this.panelData.TabIndex = 1;
			//
			//grpBoxcarWidth
			//
			this.grpBoxcarWidth.Controls.Add(this.btnApply);
			this.grpBoxcarWidth.Controls.Add(this.nmcScanToAverage);
			this.grpBoxcarWidth.Controls.Add(this.Label2);
			this.grpBoxcarWidth.Controls.Add(this.nmcBoxcarWidth);
			this.grpBoxcarWidth.Controls.Add(this.Label1);
			this.grpBoxcarWidth.Dock = System.Windows.Forms.DockStyle.Top;
			this.grpBoxcarWidth.Location = new System.Drawing.Point(0, 499);
			this.grpBoxcarWidth.Name = "grpBoxcarWidth";
			this.grpBoxcarWidth.Size = new System.Drawing.Size(241, 107);
			this.grpBoxcarWidth.TabIndex = 165;
			this.grpBoxcarWidth.TabStop = false;
			this.grpBoxcarWidth.Text = "Engineer Control";
			//
			//btnApply
			//
			this.btnApply.Location = new System.Drawing.Point(52, 78);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(75, 23);
			this.btnApply.TabIndex = 35;
			this.btnApply.Text = "Apply";
			this.btnApply.UseVisualStyleBackColor = true;
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			//
			//nmcScanToAverage
			//
			this.nmcScanToAverage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			this.nmcScanToAverage.Location = new System.Drawing.Point(110, 53);
			this.nmcScanToAverage.Maximum = new decimal(new int[] {200, 0, 0, 0});
			this.nmcScanToAverage.Name = "nmcScanToAverage";
			this.nmcScanToAverage.Size = new System.Drawing.Size(50, 20);
			this.nmcScanToAverage.TabIndex = 34;
			this.nmcScanToAverage.Value = new decimal(new int[] {30, 0, 0, 0});
			//
			//Label2
			//
			this.Label2.AutoSize = true;
			this.Label2.Location = new System.Drawing.Point(19, 55);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(83, 12);
			this.Label2.TabIndex = 33;
			this.Label2.Text = "ScanToAverage";
			//
			//nmcBoxcarWidth
			//
			this.nmcBoxcarWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			this.nmcBoxcarWidth.Location = new System.Drawing.Point(110, 27);
			this.nmcBoxcarWidth.Name = "nmcBoxcarWidth";
			this.nmcBoxcarWidth.Size = new System.Drawing.Size(50, 20);
			this.nmcBoxcarWidth.TabIndex = 32;
			this.nmcBoxcarWidth.Value = new decimal(new int[] {15, 0, 0, 0});
			//
			//Label1
			//
			this.Label1.AutoSize = true;
			this.Label1.Location = new System.Drawing.Point(17, 29);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(71, 12);
			this.Label1.TabIndex = 1;
			this.Label1.Text = "BoxcarWidth";
			//
			//gridSummary
			//
			this.gridSummary.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridSummary.Dock = System.Windows.Forms.DockStyle.Top;
			this.gridSummary.Location = new System.Drawing.Point(0, 360);
			this.gridSummary.Name = "gridSummary";
			this.gridSummary.Size = new System.Drawing.Size(241, 139);
			this.gridSummary.TabIndex = 164;
			//
			//pictureVariation005mm
			//
			this.pictureVariation005mm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureVariation005mm.Dock = System.Windows.Forms.DockStyle.Top;
			this.pictureVariation005mm.Location = new System.Drawing.Point(0, 240);
			this.pictureVariation005mm.Name = "pictureVariation005mm";
			this.pictureVariation005mm.Size = new System.Drawing.Size(241, 120);
			this.pictureVariation005mm.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureVariation005mm.TabIndex = 163;
			this.pictureVariation005mm.TabStop = false;
			//
			//pictureVariation02mm
			//
			this.pictureVariation02mm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureVariation02mm.Dock = System.Windows.Forms.DockStyle.Top;
			this.pictureVariation02mm.Location = new System.Drawing.Point(0, 120);
			this.pictureVariation02mm.Name = "pictureVariation02mm";
			this.pictureVariation02mm.Size = new System.Drawing.Size(241, 120);
			this.pictureVariation02mm.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureVariation02mm.TabIndex = 155;
			this.pictureVariation02mm.TabStop = false;
			//
			//pictureVariation10mm
			//
			this.pictureVariation10mm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureVariation10mm.Dock = System.Windows.Forms.DockStyle.Top;
			this.pictureVariation10mm.Location = new System.Drawing.Point(0, 0);
			this.pictureVariation10mm.Name = "pictureVariation10mm";
			this.pictureVariation10mm.Size = new System.Drawing.Size(241, 120);
			this.pictureVariation10mm.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureVariation10mm.TabIndex = 154;
			this.pictureVariation10mm.TabStop = false;
			//
			//panelButton
			//
			this.panelButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelButton.Controls.Add(this.grpReport);
			this.panelButton.Controls.Add(this.grpOpticPath);
			this.panelButton.Controls.Add(this.btnStop);
			this.panelButton.Controls.Add(this.ckBaseline);
			this.panelButton.Controls.Add(this.chkRepeatableMeasurement);
			this.panelButton.Controls.Add(this.nmcBaseline);
			this.panelButton.Controls.Add(this.pnlMethodChoice);
			this.panelButton.Controls.Add(this.btnMeasure);
			this.panelButton.Controls.Add(this.btnSaveGraphic);
			this.panelButton.Controls.Add(this.btnReport);
			this.panelButton.Controls.Add(this.btnExit);
			this.panelButton.Controls.Add(this.btnClearData);
			this.panelButton.Controls.Add(this.btnBlank);
			this.panelButton.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelButton.Font = new System.Drawing.Font("Arial", 9.0f);
			this.panelButton.Location = new System.Drawing.Point(0, 0);
			this.panelButton.Name = "panelButton";
			this.panelButton.Size = new System.Drawing.Size(240, 650);
			this.panelButton.TabIndex = 0;
			//
			//grpReport
			//
			this.grpReport.Controls.Add(this.btnReport_Create);
			this.grpReport.Controls.Add(this.btnReport_Open);
			this.grpReport.Font = new System.Drawing.Font("Arial", 9.0f);
			this.grpReport.Location = new System.Drawing.Point(5, 461);
			this.grpReport.Name = "grpReport";
			this.grpReport.Size = new System.Drawing.Size(230, 51);
			this.grpReport.TabIndex = 191;
			this.grpReport.TabStop = false;
			this.grpReport.Text = "Report Control";
			//
			//btnReport_Create
			//
			this.btnReport_Create.Font = new System.Drawing.Font("Arial", 9.0f);
			this.btnReport_Create.Location = new System.Drawing.Point(16, 19);
			this.btnReport_Create.Name = "btnReport_Create";
			this.btnReport_Create.Size = new System.Drawing.Size(90, 26);
			this.btnReport_Create.TabIndex = 175;
			this.btnReport_Create.Text = "Create";
			this.btnReport_Create.UseVisualStyleBackColor = true;
			this.btnReport_Create.Click += new System.EventHandler(this.btnReport_Create_Click);
			//
			//btnReport_Open
			//
			this.btnReport_Open.Font = new System.Drawing.Font("Arial", 9.0f);
			this.btnReport_Open.Location = new System.Drawing.Point(123, 19);
			this.btnReport_Open.Name = "btnReport_Open";
			this.btnReport_Open.Size = new System.Drawing.Size(90, 26);
			this.btnReport_Open.TabIndex = 176;
			this.btnReport_Open.Text = "Open";
			this.btnReport_Open.UseVisualStyleBackColor = true;
			this.btnReport_Open.Click += new System.EventHandler(this.btnReport_Open_Click);
			//
			//grpOpticPath
			//
			this.grpOpticPath.Controls.Add(this.pnlPath_Control);
			this.grpOpticPath.Controls.Add(this.optGoto_02mm);
			this.grpOpticPath.Controls.Add(this.optGoto_05mm);
			this.grpOpticPath.Controls.Add(this.optGoto_005mm);
			this.grpOpticPath.Font = new System.Drawing.Font("Arial", 9.0f);
			this.grpOpticPath.Location = new System.Drawing.Point(3, 265);
			this.grpOpticPath.Name = "grpOpticPath";
			this.grpOpticPath.Size = new System.Drawing.Size(232, 190);
			this.grpOpticPath.TabIndex = 165;
			this.grpOpticPath.TabStop = false;
			this.grpOpticPath.Text = "Path Control";
			//
			//pnlPath_Control
			//
			this.pnlPath_Control.Controls.Add(this.txtPath_02mm);
			this.pnlPath_Control.Controls.Add(this.nmcPath_05mm);
			this.pnlPath_Control.Controls.Add(this.nmcPath_005mm);
			this.pnlPath_Control.Controls.Add(this.nmcPath_02mm);
			this.pnlPath_Control.Controls.Add(this.btnPathApply);
			this.pnlPath_Control.Controls.Add(this.lblFirmware);
			this.pnlPath_Control.Controls.Add(this.txtPath_05mm);
			this.pnlPath_Control.Controls.Add(this.txtPath_005mm);
			this.pnlPath_Control.Location = new System.Drawing.Point(3, 52);
			this.pnlPath_Control.Name = "pnlPath_Control";
			this.pnlPath_Control.Size = new System.Drawing.Size(225, 135);
			this.pnlPath_Control.TabIndex = 198;
			//
			//txtPath_02mm
			//
			this.txtPath_02mm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPath_02mm.Location = new System.Drawing.Point(80, 3);
			this.txtPath_02mm.Name = "txtPath_02mm";
			this.txtPath_02mm.ReadOnly = true;
			this.txtPath_02mm.Size = new System.Drawing.Size(66, 21);
			this.txtPath_02mm.TabIndex = 194;
			//
			//nmcPath_05mm
			//
			this.nmcPath_05mm.Font = new System.Drawing.Font("Arial", 9.0f);
			this.nmcPath_05mm.Location = new System.Drawing.Point(5, 77);
			this.nmcPath_05mm.Maximum = new decimal(new int[] {35000, 0, 0, 0});
			this.nmcPath_05mm.Minimum = new decimal(new int[] {2000, 0, 0, 0});
			this.nmcPath_05mm.Name = "nmcPath_05mm";
			this.nmcPath_05mm.Size = new System.Drawing.Size(66, 21);
			this.nmcPath_05mm.TabIndex = 168;
			this.nmcPath_05mm.Value = new decimal(new int[] {6000, 0, 0, 0});
			//
			//nmcPath_005mm
			//
			this.nmcPath_005mm.Font = new System.Drawing.Font("Arial", 9.0f);
			this.nmcPath_005mm.Location = new System.Drawing.Point(155, 77);
			this.nmcPath_005mm.Maximum = new decimal(new int[] {35000, 0, 0, 0});
			this.nmcPath_005mm.Minimum = new decimal(new int[] {2000, 0, 0, 0});
			this.nmcPath_005mm.Name = "nmcPath_005mm";
			this.nmcPath_005mm.Size = new System.Drawing.Size(66, 21);
			this.nmcPath_005mm.TabIndex = 170;
			this.nmcPath_005mm.Value = new decimal(new int[] {20009, 0, 0, 0});
			//
			//nmcPath_02mm
			//
			this.nmcPath_02mm.Font = new System.Drawing.Font("Arial", 9.0f);
			this.nmcPath_02mm.Location = new System.Drawing.Point(80, 77);
			this.nmcPath_02mm.Maximum = new decimal(new int[] {35000, 0, 0, 0});
			this.nmcPath_02mm.Minimum = new decimal(new int[] {2000, 0, 0, 0});
			this.nmcPath_02mm.Name = "nmcPath_02mm";
			this.nmcPath_02mm.Size = new System.Drawing.Size(66, 21);
			this.nmcPath_02mm.TabIndex = 193;
			this.nmcPath_02mm.Value = new decimal(new int[] {6000, 0, 0, 0});
			//
			//btnPathApply
			//
			this.btnPathApply.Location = new System.Drawing.Point(16, 30);
			this.btnPathApply.Name = "btnPathApply";
			this.btnPathApply.Size = new System.Drawing.Size(190, 35);
			this.btnPathApply.TabIndex = 174;
			this.btnPathApply.Text = "Apply";
			this.btnPathApply.UseVisualStyleBackColor = true;
			this.btnPathApply.Click += new System.EventHandler(this.btnPathApply_Click);
			//
			//lblFirmware
			//
			this.lblFirmware.AutoSize = true;
			this.lblFirmware.BackColor = System.Drawing.Color.Transparent;
			this.lblFirmware.Font = new System.Drawing.Font("Arial", 9.0f);
			this.lblFirmware.ForeColor = System.Drawing.Color.Black;
			this.lblFirmware.Location = new System.Drawing.Point(16, 111);
			this.lblFirmware.Name = "lblFirmware";
			this.lblFirmware.Size = new System.Drawing.Size(109, 15);
			this.lblFirmware.TabIndex = 192;
			this.lblFirmware.Text = "Firmware Version: ";
			//
			//txtPath_05mm
			//
			this.txtPath_05mm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPath_05mm.Location = new System.Drawing.Point(5, 3);
			this.txtPath_05mm.Name = "txtPath_05mm";
			this.txtPath_05mm.ReadOnly = true;
			this.txtPath_05mm.Size = new System.Drawing.Size(66, 21);
			this.txtPath_05mm.TabIndex = 190;
			//
			//txtPath_005mm
			//
			this.txtPath_005mm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPath_005mm.Location = new System.Drawing.Point(155, 3);
			this.txtPath_005mm.Name = "txtPath_005mm";
			this.txtPath_005mm.ReadOnly = true;
			this.txtPath_005mm.Size = new System.Drawing.Size(66, 21);
			this.txtPath_005mm.TabIndex = 191;
			//
			//optGoto_02mm
			//
			this.optGoto_02mm.AutoSize = true;
			this.optGoto_02mm.Checked = true;
			this.optGoto_02mm.Font = new System.Drawing.Font("Arial", 9.0f);
			this.optGoto_02mm.Location = new System.Drawing.Point(82, 27);
			this.optGoto_02mm.Name = "optGoto_02mm";
			this.optGoto_02mm.Size = new System.Drawing.Size(74, 19);
			this.optGoto_02mm.TabIndex = 197;
			this.optGoto_02mm.TabStop = true;
			this.optGoto_02mm.Text = "0.25 mm";
			this.optGoto_02mm.UseVisualStyleBackColor = true;
			this.optGoto_02mm.Click += new System.EventHandler(this.optPosition_Click);
			//
			//optGoto_05mm
			//
			this.optGoto_05mm.AutoSize = true;
			this.optGoto_05mm.Checked = true;
			this.optGoto_05mm.Font = new System.Drawing.Font("Arial", 9.0f);
			this.optGoto_05mm.Location = new System.Drawing.Point(8, 28);
			this.optGoto_05mm.Name = "optGoto_05mm";
			this.optGoto_05mm.Size = new System.Drawing.Size(66, 19);
			this.optGoto_05mm.TabIndex = 183;
			this.optGoto_05mm.TabStop = true;
			this.optGoto_05mm.Text = "Normal";
			this.optGoto_05mm.UseVisualStyleBackColor = true;
			this.optGoto_05mm.Click += new System.EventHandler(this.optPosition_Click);
			//
			//optGoto_005mm
			//
			this.optGoto_005mm.AutoSize = true;
			this.optGoto_005mm.Font = new System.Drawing.Font("Arial", 9.0f);
			this.optGoto_005mm.Location = new System.Drawing.Point(160, 28);
			this.optGoto_005mm.Name = "optGoto_005mm";
			this.optGoto_005mm.Size = new System.Drawing.Size(51, 19);
			this.optGoto_005mm.TabIndex = 182;
			this.optGoto_005mm.Text = "High";
			this.optGoto_005mm.UseVisualStyleBackColor = true;
			this.optGoto_005mm.Click += new System.EventHandler(this.optPosition_Click);
			//
			//btnStop
			//
			this.btnStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.btnStop.Location = new System.Drawing.Point(123, 87);
			this.btnStop.Name = "btnStop";
			this.btnStop.Size = new System.Drawing.Size(112, 34);
			this.btnStop.TabIndex = 158;
			this.btnStop.Text = "Stop";
			this.btnStop.UseVisualStyleBackColor = true;
			this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
			//
			//ckBaseline
			//
			this.ckBaseline.AutoSize = true;
			this.ckBaseline.BackColor = System.Drawing.SystemColors.Control;
			this.ckBaseline.Checked = true;
			this.ckBaseline.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckBaseline.Font = new System.Drawing.Font("Arial", 9.0f);
			this.ckBaseline.Location = new System.Drawing.Point(22, 216);
			this.ckBaseline.Name = "ckBaseline";
			this.ckBaseline.Size = new System.Drawing.Size(75, 19);
			this.ckBaseline.TabIndex = 156;
			this.ckBaseline.Text = "Baseline";
			this.ckBaseline.UseVisualStyleBackColor = false;
			//
			//chkRepeatableMeasurement
			//
			this.chkRepeatableMeasurement.AutoSize = true;
			this.chkRepeatableMeasurement.BackColor = System.Drawing.SystemColors.Control;
			this.chkRepeatableMeasurement.Font = new System.Drawing.Font("Arial", 9.0f);
			this.chkRepeatableMeasurement.Location = new System.Drawing.Point(22, 241);
			this.chkRepeatableMeasurement.Name = "chkRepeatableMeasurement";
			this.chkRepeatableMeasurement.Size = new System.Drawing.Size(169, 19);
			this.chkRepeatableMeasurement.TabIndex = 155;
			this.chkRepeatableMeasurement.Text = "Repeatable Measurement";
			this.chkRepeatableMeasurement.UseVisualStyleBackColor = false;
			this.chkRepeatableMeasurement.Visible = false;
			this.chkRepeatableMeasurement.CheckedChanged += new System.EventHandler(this.chkRepeatableMeasurement_CheckedChanged);
			//
			//nmcBaseline
			//
			this.nmcBaseline.Font = new System.Drawing.Font("Arial", 9.0f);
			this.nmcBaseline.Location = new System.Drawing.Point(111, 215);
			this.nmcBaseline.Maximum = new decimal(new int[] {800, 0, 0, 0});
			this.nmcBaseline.Minimum = new decimal(new int[] {200, 0, 0, 0});
			this.nmcBaseline.Name = "nmcBaseline";
			this.nmcBaseline.Size = new System.Drawing.Size(50, 21);
			this.nmcBaseline.TabIndex = 157;
			this.nmcBaseline.Value = new decimal(new int[] {600, 0, 0, 0});
			//
			//pnlMethodChoice
			//
			this.pnlMethodChoice.BackColor = System.Drawing.Color.Transparent;
			this.pnlMethodChoice.Controls.Add(this.optStandardTest);
			this.pnlMethodChoice.Controls.Add(this.optBlankCycle);
			this.pnlMethodChoice.Font = new System.Drawing.Font("Arial", 9.0f);
			this.pnlMethodChoice.Location = new System.Drawing.Point(5, 130);
			this.pnlMethodChoice.Name = "pnlMethodChoice";
			this.pnlMethodChoice.Size = new System.Drawing.Size(230, 35);
			this.pnlMethodChoice.TabIndex = 160;
			//
			//optStandardTest
			//
			this.optStandardTest.AutoCheck = false;
			this.optStandardTest.AutoSize = true;
			this.optStandardTest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold);
			this.optStandardTest.ForeColor = System.Drawing.Color.RoyalBlue;
			this.optStandardTest.Location = new System.Drawing.Point(135, 7);
			this.optStandardTest.Name = "optStandardTest";
			this.optStandardTest.Size = new System.Drawing.Size(76, 17);
			this.optStandardTest.TabIndex = 1;
			this.optStandardTest.TabStop = true;
			this.optStandardTest.Text = "Standard";
			this.optStandardTest.UseVisualStyleBackColor = false;
			this.optStandardTest.Click += new System.EventHandler(this.optBlankCycle_Click);
			//
			//optBlankCycle
			//
			this.optBlankCycle.AutoCheck = false;
			this.optBlankCycle.AutoSize = true;
			this.optBlankCycle.Checked = true;
			this.optBlankCycle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold);
			this.optBlankCycle.ForeColor = System.Drawing.Color.Red;
			this.optBlankCycle.Location = new System.Drawing.Point(10, 7);
			this.optBlankCycle.Name = "optBlankCycle";
			this.optBlankCycle.Size = new System.Drawing.Size(118, 17);
			this.optBlankCycle.TabIndex = 0;
			this.optBlankCycle.TabStop = true;
			this.optBlankCycle.Text = "Condition-Check";
			this.optBlankCycle.UseVisualStyleBackColor = false;
			this.optBlankCycle.Click += new System.EventHandler(this.optBlankCycle_Click);
			//
			//btnMeasure
			//
			this.btnMeasure.BackColor = System.Drawing.SystemColors.Control;
			this.btnMeasure.Enabled = false;
			this.btnMeasure.Font = new System.Drawing.Font("Arial", 12.0f);
			this.btnMeasure.ForeColor = System.Drawing.Color.Red;
			this.btnMeasure.Location = new System.Drawing.Point(5, 170);
			this.btnMeasure.Name = "btnMeasure";
			this.btnMeasure.Size = new System.Drawing.Size(230, 36);
			this.btnMeasure.TabIndex = 144;
			this.btnMeasure.Text = "Condition-Check";
			this.btnMeasure.UseVisualStyleBackColor = true;
			this.btnMeasure.Click += new System.EventHandler(this.btnMeasure_Click);
			//
			//btnSaveGraphic
			//
			this.btnSaveGraphic.Font = new System.Drawing.Font("Arial", 9.0f);
			this.btnSaveGraphic.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnSaveGraphic.Location = new System.Drawing.Point(123, 45);
			this.btnSaveGraphic.Name = "btnSaveGraphic";
			this.btnSaveGraphic.Size = new System.Drawing.Size(112, 36);
			this.btnSaveGraphic.TabIndex = 142;
			this.btnSaveGraphic.Text = "Save Graph";
			this.btnSaveGraphic.UseVisualStyleBackColor = true;
			this.btnSaveGraphic.Click += new System.EventHandler(this.btnSaveGraphic_Click);
			//
			//btnReport
			//
			this.btnReport.Font = new System.Drawing.Font("Arial", 9.0f);
			this.btnReport.Location = new System.Drawing.Point(5, 45);
			this.btnReport.Name = "btnReport";
			this.btnReport.Size = new System.Drawing.Size(112, 36);
			this.btnReport.TabIndex = 143;
			this.btnReport.Text = "Export to Excel ";
			this.btnReport.UseVisualStyleBackColor = true;
			this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
			//
			//btnExit
			//
			this.btnExit.Font = new System.Drawing.Font("Arial", 9.0f);
			this.btnExit.Location = new System.Drawing.Point(5, 5);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(112, 36);
			this.btnExit.TabIndex = 141;
			this.btnExit.Text = "Exit";
			this.btnExit.UseVisualStyleBackColor = true;
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			//
			//btnClearData
			//
			this.btnClearData.Font = new System.Drawing.Font("Arial", 9.0f);
			this.btnClearData.Location = new System.Drawing.Point(123, 5);
			this.btnClearData.Name = "btnClearData";
			this.btnClearData.Size = new System.Drawing.Size(112, 36);
			this.btnClearData.TabIndex = 140;
			this.btnClearData.Text = "Clear Data Table";
			this.btnClearData.UseVisualStyleBackColor = true;
			this.btnClearData.Click += new System.EventHandler(this.btnClearData_Click);
			//
			//btnBlank
			//
			this.btnBlank.Font = new System.Drawing.Font("Arial", 9.0f);
			this.btnBlank.Location = new System.Drawing.Point(5, 85);
			this.btnBlank.Name = "btnBlank";
			this.btnBlank.Size = new System.Drawing.Size(112, 36);
			this.btnBlank.TabIndex = 139;
			this.btnBlank.Text = "Blank";
			this.btnBlank.UseVisualStyleBackColor = true;
			this.btnBlank.Click += new System.EventHandler(this.btnBlank_Click);
			//
			//gridRecord
			//
			this.gridRecord.AllowDrop = true;
			this.gridRecord.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.gridRecord.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridRecord.Location = new System.Drawing.Point(0, 0);
			this.gridRecord.MultiSelect = false;
			this.gridRecord.Name = "gridRecord";
			this.gridRecord.RowTemplate.Height = 23;
			this.gridRecord.Size = new System.Drawing.Size(1018, 86);
			this.gridRecord.TabIndex = 0;
			this.gridRecord.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridRecord_CellClick);
			this.gridRecord.SelectionChanged += new System.EventHandler(this.gridRecord_SelectionChanged);
			//
			//SystemTimer
			//
			this.SystemTimer.Enabled = true;
			this.SystemTimer.Interval = 1000;
			this.SystemTimer.Tick += new System.EventHandler(this.tmrClock);
			//
			//bgwRepeatScan
			//
			this.bgwRepeatScan.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwRepeatScan_DoWork);
			this.bgwRepeatScan.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwRepeatScan_RunWorkerCompleted);
			this.bgwRepeatScan.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwRepeatScan_ProgressChanged);
			//
			//tmrHandshake
			//
			this.tmrHandshake.Tick += new System.EventHandler(this.tmrHandshake_Tick);
			//
			//srpPathControl
			//
			this.srpPathControl.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.srpPathControl_DataReceived);
			//
			//tmrLookup
			//
			this.tmrLookup.Tick += new System.EventHandler(this.tmrLookup_Tick);
			//
			//formDiagnostics
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoSize = true;
			this.ClientSize = new System.Drawing.Size(1018, 740);
			this.Controls.Add(this.spcRecord);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("SimSun", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(1024, 726);
			this.Name = "formDiagnostics";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Diagnostics";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.formDiagnostics_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formDiagnostics_FormClosing);
			this.Resize += new System.EventHandler(this.formDiagnostics_Resize);
			this.spcRecord.Panel1.ResumeLayout(false);
			this.spcRecord.Panel2.ResumeLayout(false);
			this.spcRecord.ResumeLayout(false);
			this.panelChart.ResumeLayout(false);
			this.panelChart.PerformLayout();
			this.pnlMessage.ResumeLayout(false);
			this.pnlMessage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.pictureChart).EndInit();
			this.panelData.ResumeLayout(false);
			this.grpBoxcarWidth.ResumeLayout(false);
			this.grpBoxcarWidth.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.nmcScanToAverage).EndInit();
			((System.ComponentModel.ISupportInitialize)this.nmcBoxcarWidth).EndInit();
			((System.ComponentModel.ISupportInitialize)this.gridSummary).EndInit();
			((System.ComponentModel.ISupportInitialize)this.pictureVariation005mm).EndInit();
			((System.ComponentModel.ISupportInitialize)this.pictureVariation02mm).EndInit();
			((System.ComponentModel.ISupportInitialize)this.pictureVariation10mm).EndInit();
			this.panelButton.ResumeLayout(false);
			this.panelButton.PerformLayout();
			this.grpReport.ResumeLayout(false);
			this.grpOpticPath.ResumeLayout(false);
			this.grpOpticPath.PerformLayout();
			this.pnlPath_Control.ResumeLayout(false);
			this.pnlPath_Control.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.nmcPath_05mm).EndInit();
			((System.ComponentModel.ISupportInitialize)this.nmcPath_005mm).EndInit();
			((System.ComponentModel.ISupportInitialize)this.nmcPath_02mm).EndInit();
			((System.ComponentModel.ISupportInitialize)this.nmcBaseline).EndInit();
			this.pnlMethodChoice.ResumeLayout(false);
			this.pnlMethodChoice.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.gridRecord).EndInit();
			this.ResumeLayout(false);

		}

		public formDiagnostics() : base()
		{
			// Set before the grid is built so gridRecord_SelectionChanged ignores the events fired
			// while rows and columns are added; Load clears it at the end.
			Global.Variables.isFormLoading = true;

			//This call is required by the Windows Form Designer.
			InitializeComponent();

			//Add any initialization after the InitializeComponent() call
			this.Text += Variables.strTestMode;
			Variables.nameCurrentClass = this.GetType().Name;

			this.Height = SystemInformation.WorkingArea.Height;
			this.Width = SystemInformation.WorkingArea.Width;
			this.Icon = Global.Variables.icon;

			// Path selection exists only with a motor; without one the path is fixed by
			// FixedOpticPath.
			this.grpOpticPath.Visible = !Global.Variables.isWithoutMotor;
			this.pnlMessage.Visible = (!Global.Variables.isWithoutMotor) && Global.Variables.isEngineerMode;
		}

		#region "Events"

		/// <summary>
		/// Asks before closing; No cancels and leaves everything untouched. Yes closes the serial
		/// port, commits the demo count, returns the motor and shows the main form again.
		/// </summary>
		private void formDiagnostics_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
			if (MessageBox.Show("Are you sure to exit " + this.Text + " application?", "Exit", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == 
				System.Windows.Forms.DialogResult.Yes) {
				Global.Functions.Array_CleanUp(Global.Variables.MODULE_CLOSE);
				e.Cancel = false;
			} else {
				e.Cancel = true;
				return;
			}

			if (this.srpPathControl.IsOpen) {
				this.srpPathControl.Close();
			}

			// Runs before the demo check below because it adds this session's m_numberRecords to
			// numberMeasurementsPreformed and then zeroes it.
			formInitialization();

			// Motor return and the demo-limit update run only when viewHistory is false.
			if (!Global.Variables.viewHistory) {
				this.lblAction.Text = "Please wait ...";
				this.lblScanType.Visible = false;
				if (Global.Variables.controlParameter.isAutoDetectMode) {
					// Returns the motor to the start path unless it is already there: MoveTo(2) in
					// auto-detect mode, which is the 0.5 mm move, otherwise MoveTo(1), the 0.25 mm
					// move.
					if (!this.optGoto_05mm.Checked) {
						this.Cursor = Cursors.WaitCursor;
						this.pnlMessage.Visible = true;
						this.Refresh();
						Global.Variables.myGPIO.MoveTo(2);
					}
				} else if (!this.optGoto_02mm.Checked) {
					this.Cursor = Cursors.WaitCursor;
					this.pnlMessage.Visible = true;
					this.Refresh();
					Global.Variables.myGPIO.MoveTo(1);
				}

				Global.Variables.myGPIO.Reset("Initial");
				// A demo system with a positive limit that has no measurements left gets its limit
				// set to zero and the update worker run.
				if (Global.Variables.isDemoSystem && (Global.Variables.numberMeasurementsAllowed > 0) && ((Global.Variables.numberMeasurementsAllowed - Global.Variables.numberMeasurementsPreformed) <= 0)) {
					this.Cursor = Cursors.WaitCursor;
					this.lblAction.Text = "Please wait ...";
					this.lblScanType.Visible = false;
					this.pnlMessage.Visible = true;
					this.Refresh();
					Global.Variables.numberMeasurementsAllowed = 0;
					Global.Variables.isUsbUpdateCompleted = false;
					Global.Variables.bgwUsbUpdate.RunWorkerAsync();
					// Pumps messages until bgwUsbUpdate sets isUsbUpdateCompleted; the loop has no
					// timeout of its own.
					while (!Global.Variables.isUsbUpdateCompleted) {
						System.Windows.Forms.Application.DoEvents();
					}
				}
			}

			this.Cursor = Cursors.Arrow;
			// With no curve array, Cross_Indication falls back to its linear placeholder value.
			Global.Variables.myCurveArray = null;
			Global.Variables.mainForm.Show();
		}
		/// <summary>
		/// Attached in Load with KeyPreview on, so it sees keys before the focused control. F2 and
		/// F8 act only while their buttons are enabled, which keeps them inside the
		/// blank-then-measure order.
		/// </summary>
		private void formDiagnostics_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape) {						//Press ESC
				this.btnExit_Click(sender, e);
			} else if (e.KeyCode == Keys.F2 && this.btnBlank.Enabled) {					//Press F2
				this.btnBlank_Click(sender, e);
			} else if (e.KeyCode == Keys.F8 && this.btnMeasure.Enabled) {					//Press F8
				this.btnMeasure_Click(sender, e);
			} else if (sender == this.gridRecord) {
				if (ModifierKeys == Keys.Shift) {						//Press Shift
					if (e.KeyCode == Keys.E & Global.Variables.isEngineerMode == true) {		//Press E
						Global.Variables.isEngineerMode = !(Global.Variables.isEngineerMode);
						// The summary grid has 9 rows in engineer mode (two CCE rows plus seven)
						// and 7 otherwise, so more than 7 means the CCE rows are still shown and
						// the top one is dropped.
						if (this.gridSummary.Rows.Count > 7) {
							this.gridSummary.Rows.Remove(this.gridSummary.Rows[0]);
						} else {
							if (Microsoft.VisualBasic.Interaction.InputBox("Please entry password.", "Admin login", "123", 100, 100) == "<ADMIN_PASSWORD>") {
								Global.Variables.isEngineerMode = !Global.Variables.isEngineerMode;
								this.gridSummary.Rows.Insert(0);
								this.gridSummary.Rows[0].Cells[0].Value = "CCE Value";
								Engineer_FunctionStatus();
							}
						}
					}
				} else if ((ModifierKeys & Keys.Control) == Keys.Shift) {					//Press Ctrl
					switch (e.KeyCode) {
						case Keys.D:
							break;
						case Keys.F:
							break;
						case Keys.B:
							this.btnBlank_Click(sender, e);
							break;
						case Keys.C:
							this.btnClearData_Click(sender, e);
							break;
						case Keys.E:
							this.btnReport_Click(sender, e);
							break;
						case Keys.G:
							this.btnSaveGraphic_Click(sender, e);
							break;
						case Keys.M:
							this.btnMeasure_Click(sender, e);
							break;
						case Keys.X:
							this.btnExit_Click(sender, e);
							break;
					}
				} else if (e.KeyCode == Keys.Delete & this.chkRepeatableMeasurement.Checked == false & Global.Variables.isEngineerMode == true) {
					int icurIndex = this.gridRecord.CurrentRow.Index;
					// Rows are newest first, so row k holds record m_numberRecords - k. With 5
					// records, row 1 is record 4; the blank padding rows give a value below 1 and
					// are ignored.
					int iDeleteRecord = m_numberRecords - icurIndex;
					if (iDeleteRecord < 1)
						return;
					// Deleting the only record is a full reset rather than a shift.
					if (iDeleteRecord == 1 & m_numberRecords == 1) {
						this.Form_Cleaning();
					} else {
						if (m_numberRecords > 0) {
							// The count drops before Update_DataArray, whose shift loop runs up to
							// the new count and pulls the old last record into it.
							m_numberRecords -= 1;
							Update_DataArray(iDeleteRecord);

							Data_Analysis();

							this.gridRecord.Rows.Remove(this.gridRecord.Rows[icurIndex]);
							// Renumbers the records above the deleted one, so No. stays 1 to n
							// without gaps.
							for (int i = 0; i <= m_numberRecords - 1; i++) {
								if (Convert.ToInt32(this.gridRecord.Rows[i].Cells[0].Value) > iDeleteRecord)
									this.gridRecord.Rows[i].Cells[0].Value = Convert.ToInt32(this.gridRecord.Rows[i].Cells[0].Value) - 1;
							}

							// Keeps at least four rows, the same as the four placeholder rows
							// added on load.
							if (this.gridRecord.RowCount < 4) {
								this.gridRecord.Rows.Add();
							}

							// After the removal, row icurIndex shows the next older record. A
							// value below 1 means a padding row, so only the empty chart is shown.
							iDeleteRecord = m_numberRecords - icurIndex;
							this.gridRecord.Rows[icurIndex].Selected = true;
							if (iDeleteRecord >= 1) {
								Prepare_Spectrum_Curve(iDeleteRecord);
							} else {
								this.pictureChart.Image = m_bgImage_Layout_Chart;
							}
						}

						Update_SummaryTable();
						Bitmap bgimage1 = new Bitmap(this.pictureVariation10mm.Image);
						for (int i = 1; i <= m_numberRecords; i++) {
							bgimage1 = m_bgImage_Layout_Variation;
							this.pictureVariation10mm.Image = Global.Functions.Variation_Show(Convert.ToSingle(m_350absorbance[i]), i, "x", Convert.ToSingle(this.m_Target), bgimage1);
						}
					}
				}
			}
		}

		private void formDiagnostics_Load(System.Object sender, System.EventArgs e)
		{
			Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
			Global.Functions.LOG(Variables.nameCurrentMethod);
			// KeyPreview lets formDiagnostics_KeyDown receive keys while a grid or button has
			// focus.
			this.KeyPreview = true;
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.formDiagnostics_KeyDown);

			ToolTip ctrlTip = new ToolTip();
			ctrlTip.SetToolTip(this.btnBlank, "Solution (F2)");
			ctrlTip.SetToolTip(this.btnMeasure, "Sample (F8)");

			m_curvePen.Width = 1;
			m_curvePen.LineJoin = LineJoin.Round;

			this.lblClock.Text = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");

			this.bgwRepeatScan.WorkerReportsProgress = true;
			this.bgwRepeatScan.WorkerSupportsCancellation = true;

			Variables.myWindow.Width = this.pictureChart.Width;
			Variables.myWindow.Height = this.pictureChart.Height;
			// The chart always spans 200 to 800 nm, and the baseline wavelength is limited to the
			// same range so its pixel lies on the chart.
			Variables.myWindow.MinWave = 200;
			Variables.myWindow.MaxWave = 800;
			this.nmcBaseline.Minimum = Variables.myWindow.MinWave;
			this.nmcBaseline.Maximum = Variables.myWindow.MaxWave;

			Variables.lightIntegrationTime = Variables.controlParameter.IntegrationTime850;
			Variables.archiveCurve.Acquisition_Mod = "Normal";
			// The drawing area excludes frameEdge on both sides: a 535 px chart gives 535 - 20 =
			// 515 px.
			m_drawingWidth = Variables.myWindow.Width - (2 * m_frameEdge);
			m_drawingHeight = Variables.myWindow.Height - (2 * m_frameEdge);

			this.btnClearData.Enabled = false;
			this.btnMeasure.Enabled = false;
			this.btnReport.Enabled = false;
			this.pictureVariation10mm.Height = 150;

			this.btnStop.Visible = Convert.ToBoolean(this.chkRepeatableMeasurement.CheckState);
			this.MaximizeBox = false;
			this.pnlMessage.Visible = false;

			this.gridRecord.EditMode = DataGridViewEditMode.EditProgrammatically;
			this.gridRecord.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

			// The column order is fixed: 0 No., 1 Pass/Fail, 2 Err350, 3 Abs350, 4 Abs260, 5
			// Abs280, 6 ratio. Update_Displaying, bgwRepeatScan_ProgressChanged and the report
			// writers (Cells[3]) index by it.
			this.gridRecord.Columns.Add("abc0", "No.");
			if (Global.Variables.isEngineerMode) {
				if (Global.Variables.controlParameter.FixedOpticPath == 0.5f | Global.Variables.controlParameter.isAutoDetectMode) {
					this.gridRecord.Columns.Add("abc1", "0.5 mm (x)");
				} else {
					this.gridRecord.Columns.Add("abc1", "0.25 mm (x)");
				}
			} else {
				if (Global.Variables.controlParameter.isAutoDetectMode) {
					this.gridRecord.Columns.Add("abc1", "0.5 mm (x)");
				} else {
					this.gridRecord.Columns.Add("abc1", "Normal");
				}
			}
			this.gridRecord.Columns.Add("abc2", "Err350 (%)");
			this.gridRecord.Columns.Add("abc3", "Abs350");
			this.gridRecord.Columns.Add("abc4", "Abs260");
			this.gridRecord.Columns.Add("abc5", "Abs280");
			this.gridRecord.Columns.Add("abc6", "260 / 280");
			// Seven columns, 0 to 6; sorting would break the newest-first order that row-to-record
			// arithmetic relies on.
			for (int i = 0; i <= 6; i++) {
				this.gridRecord.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
			}

			if (Global.Variables.controlParameter.isAutoDetectMode) {
				this.gridRecord.Columns[1].HeaderText = "0.5 mm";
			}

			this.gridRecord.RowHeadersVisible = false;
			this.gridRecord.AllowUserToAddRows = false;
			this.gridRecord.AllowUserToDeleteRows = false;
			this.gridRecord.AllowUserToResizeColumns = false;
			this.gridRecord.AllowUserToResizeRows = false;
			this.gridRecord.AllowUserToOrderColumns = false;
			this.gridRecord.SelectionMode = DataGridViewSelectionMode.CellSelect;
			this.gridRecord.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

			this.gridSummary.EditMode = DataGridViewEditMode.EditProgrammatically;
			this.gridSummary.Columns.Add("sum0", "");
			if (Global.Variables.isEngineerMode) {
				if (Global.Variables.controlParameter.FixedOpticPath == 0.5f | Global.Variables.controlParameter.isAutoDetectMode) {
					this.gridSummary.Columns.Add("sum1", "0.5 mm (x)");
				} else {
					this.gridSummary.Columns.Add("sum1", "0.25 mm (x)");
				}
			} else {
				if (Global.Variables.controlParameter.isAutoDetectMode) {
					this.gridSummary.Columns.Add("sum1", "0.5 mm (x)");
				} else {
					this.gridSummary.Columns.Add("sum1", "Normal (x)");
				}
			}

			this.gridSummary.Columns[0].Width = 100;
			this.gridSummary.Columns[1].Width = 136;
			this.gridSummary.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
			this.gridSummary.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
			if (Global.Variables.controlParameter.isAutoDetectMode) {
				this.gridSummary.Columns[1].HeaderText = "0.5 mm (x)";
			}

			this.gridSummary.RowHeadersVisible = false;
			this.gridSummary.AllowUserToAddRows = false;
			this.gridSummary.AllowUserToDeleteRows = false;
			this.gridSummary.AllowUserToResizeColumns = false;
			this.gridSummary.AllowUserToResizeRows = false;
			this.gridSummary.AllowUserToOrderColumns = false;

			// The empty axis bitmap is built once here and reused to blank the chart; the curve
			// chart starts as that same bitmap.
			m_bgImage_Layout_Chart = Coordinate_System(1);
			m_bgImage_Curve_Chart = m_bgImage_Layout_Chart;
			this.pictureChart.Image = m_bgImage_Curve_Chart;
			m_bgImage_Layout_Variation = Functions.Variation_Background(this.pictureVariation10mm, "");
			this.pictureVariation10mm.Image = m_bgImage_Layout_Variation;

			// formInitialization clears both grids, so the path setup, placeholder rows and
			// summary rows must come after it.
			formInitialization();

			this.pictureVariation005mm.Visible = false;
			this.pictureVariation02mm.Visible = false;

			// Without a motor the path is fixed and its CCE is taken at once. With a motor the
			// path controls stay disabled until tmrLookup finds the controller.
			if (Global.Variables.isWithoutMotor) {
				if (Global.Variables.controlParameter.FixedOpticPath == 0.5f) {
					this.optGoto_05mm.Checked = true;
					m_Adjust = Global.Variables.controlParameter.CCE05mm;
				} else {
					this.optGoto_02mm.Checked = true;
					m_Adjust = Global.Variables.controlParameter.CCE02mm;
				}
			} else {
				this.pnlPath_Control.Enabled = false;
				// Auto-detect mode offers 0.5 and 0.05 mm in the outer slots. Otherwise the 0.5 mm
				// controls are hidden and 0.25 and 0.05 mm are moved inward.
				if (Variables.controlParameter.isAutoDetectMode) {
					this.optGoto_05mm.Checked = true;
					m_Adjust = Global.Variables.controlParameter.CCE05mm;
					this.optGoto_05mm.Text = "0.5 mm";
					this.optGoto_05mm.Left = 8;
					this.txtPath_05mm.Left = 5;
					this.nmcPath_05mm.Left = 5;
					this.optGoto_005mm.Text = "0.05 mm";
					this.optGoto_005mm.Left = 157;
					this.txtPath_005mm.Left = 155;
					this.nmcPath_005mm.Left = 155;
				} else {
					this.optGoto_02mm.Checked = true;
					m_Adjust = Global.Variables.controlParameter.CCE02mm;
					this.optGoto_05mm.Visible = false;
					this.nmcPath_05mm.Visible = false;
					this.txtPath_05mm.Visible = false;
					if (Global.Variables.isEngineerMode) {
						this.optGoto_02mm.Text = "0.25 mm";
						this.optGoto_005mm.Text = "0.05 mm";
					} else {
						this.optGoto_02mm.Text = "Normal";
						this.optGoto_005mm.Text = "High";
					}
					this.optGoto_02mm.Left = 25;
					this.txtPath_02mm.Left = 25;
					this.nmcPath_02mm.Left = 25;
					this.optGoto_005mm.Left = 140;
					this.txtPath_005mm.Left = 140;
					this.nmcPath_005mm.Left = 140;
				}
			}

			// Four placeholder rows. Records are inserted at row 0 above them, and
			// Update_Displaying trims back to four rows while there are at most four records.
			this.gridRecord.Rows.Add();
			this.gridRecord.Rows.Add();
			this.gridRecord.Rows.Add();
			this.gridRecord.Rows.Add();
			// Clears the default selection so no record is highlighted before a measurement
			// exists.
			this.gridRecord.CurrentRow.Selected = false;

			SummaryTable_Initialize();

			if (Global.Variables.isEngineerMode) {
				// Report files are named SystemSerialNumber_usbSerialNumber with every '+'
				// replaced by '@'.
				string sFileName = Variables.controlParameter.SystemSerialNumber;
				sFileName += "_" + Global.Variables.engineerData.usbSerialNumber;
				sFileName = sFileName.Replace("+", "@");
				// m_reportPath is the folder while Report_FindNewest searches it, then becomes
				// folder plus base name for Report_Create and Report_Update, so this order
				// matters.
				m_reportPath = Global.Variables.mySystemInfo.Location;
				if (!System.IO.Directory.Exists(Global.Variables.mySystemInfo.Location)) {
					m_reportFile = string.Empty;
				} else {
					m_reportFile = Report_FindNewest(sFileName);
					if (m_reportFile != string.Empty)
						m_reportDataAvailible = Global.Functions.Report_CheckStatus(m_reportFile);
					// The status has one character per path column (0.5, 0.25, 0.05 mm), '1' when
					// filled. "111", or "101" outside auto-detect mode, counts as complete, so the
					// next Create starts a new file.
					if (m_reportDataAvailible == "111" | (Convert.ToBoolean(m_reportDataAvailible == "101") & !Global.Variables.controlParameter.isAutoDetectMode))
						m_reportFile = string.Empty;
				}
				m_reportPath = Path.Combine(m_reportPath, sFileName);
			}

			Engineer_FunctionStatus();
			btnExit.Select();
			Global.Variables.isFormLoading = false;

			this.gridRecord.Rows[0].Selected = true;
			// The lookup runs once; tmrLookup_Tick disables the timer as its first step.
			this.tmrLookup.Enabled = Global.Variables.isEngineerMode && !Global.Variables.isWithoutMotor;
		}

		private void formDiagnostics_Resize(System.Object sender, System.EventArgs e)
		{
			Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
			// The bottom grid keeps 125 px, or 300 px in repeat mode. The change is skipped while
			// the container is 125 px or less, where the distance would not be positive.
			if (this.spcRecord.Height > 125) {
				if (this.chkRepeatableMeasurement.Checked) {
					this.spcRecord.SplitterDistance = this.spcRecord.Height - 300;
				} else {
					this.spcRecord.SplitterDistance = this.spcRecord.Height - 125;
				}
			}

			this.lblClock.Text = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
			this.lblClock.Left = this.pictureChart.Left + this.pictureChart.Width - this.lblClock.Width - 7;
			this.pnlMessage.Left = (this.pictureChart.Width - this.pnlMessage.Width) / 2;

			Variables.myWindow.Width = this.pictureChart.Width;
			Variables.myWindow.Height = this.pictureChart.Height;
			m_drawingWidth = Variables.myWindow.Width - (2 * m_frameEdge);
			m_drawingHeight = Variables.myWindow.Height - (2 * m_frameEdge);

			// Pixels per nanometre: a 515 px drawing less 25 + 20 margins gives 470 px over 600
			// nm, about 0.783.
			m_converterX = m_drawingWidth - m_marginLeft - m_marginRight;
			m_converterX /= ((float)Variables.myWindow.MaxWave - Variables.myWindow.MinWave);
			m_converterY = m_drawingHeight - m_marginBottom - m_marginTop;
			m_converterY /= ((float)m_maxAbsorbance);

			// Rebuilds the axis bitmap and curve for the new size; Coordinate_System recomputes
			// both converters.
			gridRecord_SelectionChanged(sender, e);
			if (this.gridRecord.ColumnCount != 0)
				this.gridRecord.Columns[0].Width = 30;
		}
		private void bgwRepeatScan_DoWork(System.Object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			System.ComponentModel.BackgroundWorker worker = (System.ComponentModel.BackgroundWorker)sender;

			// Runs on the worker thread. Each pass scans, counts and reports; btnStop_Click sets
			// mbln_isStoped, which is checked only between scans.
			while (!mbln_isStoped) {
				Scan_Repeat();
				m_numberRecords += 1;
				worker.ReportProgress(m_numberRecords);
			}


		}
		private void bgwRepeatScan_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e) {
			string s;

			Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
			s = System.DateTime.Now.Minute.ToString().PadLeft(2, '0') + ":" + System.DateTime.Now.Second.ToString().PadLeft(2, '0') + "." + System.DateTime.Now.Millisecond.ToString().PadLeft(3, '0');
			s += "  RepeatScan - " + (m_numberRecords + 1).ToString();
			if (!mbln_isStoped) {
				// Reads the global absorbance array that Scan_Repeat just filled.
				lblAction.Text = "Repeating Measure (" + (m_numberRecords + 1).ToString() + ")";
			}
			System.Windows.Forms.Application.DoEvents();

			int intPixel = 0;
			double dblAbsorbance260 = 0, dblAbsorbance280 = 0, dblAbsorbance350 = 0, dblRatio = 0, dblTolerance = 0, dblDeviation = 0;

			intPixel = Global.Functions.WavelengthToPixel(350);
			dblAbsorbance350 = Global.Variables.tempDataAbsorbance[intPixel];
			intPixel = Global.Functions.WavelengthToPixel(260);
			dblAbsorbance260 = Global.Variables.tempDataAbsorbance[intPixel];
			intPixel = Global.Functions.WavelengthToPixel(280);
			dblAbsorbance280 = Global.Variables.tempDataAbsorbance[intPixel];

			if (dblAbsorbance280 != 0) {
				dblRatio = dblAbsorbance260 / dblAbsorbance280;
			}

			// The newest scan goes on top, as in single-measurement mode.
			this.gridRecord.Rows.Insert(0);
			this.gridRecord.Rows[0].Cells[0].Value = m_numberRecords;
			// Condition-Check grades the raw 350 nm absorbance against 0.004. Standard grades the
			// relative error |A - target| / target: 2 % in Normal, 10 % in High Concentration.
			// Target 0.5 and A 0.509 give 0.018, a pass in Normal.
			if (Global.Variables.archiveCurve.Acquisition_Mod == "Normal") {
				if (this.optBlankCycle.Checked) {
					dblDeviation = dblAbsorbance350;
					dblTolerance = 0.004;
				} else {
					dblDeviation = Math.Abs(dblAbsorbance350 - m_Target) / m_Target;
					dblTolerance = 0.02;
				}
			} else if (Global.Variables.archiveCurve.Acquisition_Mod == "High Concentration") {
				if (this.optBlankCycle.Checked) {
					dblDeviation = dblAbsorbance350;
					dblTolerance = 0.004;
				} else {
					dblDeviation = Math.Abs(dblAbsorbance350 - m_Target) / m_Target;
					dblTolerance = 0.1;
				}
			}

			// The comparison is strict, so a deviation exactly equal to the tolerance fails.
			if (dblTolerance > Math.Abs(dblDeviation)) {
				this.gridRecord.Rows[0].Cells[1].Value = "Pass";
				this.gridRecord.Rows[0].Cells[1].Style.BackColor = Color.LightGreen;
			} else {
				this.gridRecord.Rows[0].Cells[1].Value = "Fail";
				this.gridRecord.Rows[0].Cells[1].Style.BackColor = Color.Red;
			}
			this.gridRecord.Rows[0].Cells[2].Value = dblDeviation.ToString("0.000");
			this.gridRecord.Rows[0].Cells[3].Value = dblAbsorbance350.ToString("0.000");
			this.gridRecord.Rows[0].Cells[4].Value = dblAbsorbance260.ToString("0.000");
			this.gridRecord.Rows[0].Cells[5].Value = dblAbsorbance280.ToString("0.000");
			this.gridRecord.Rows[0].Cells[6].Value = dblRatio.ToString("0.000");
		}

		private void bgwRepeatScan_RunWorkerCompleted(System.Object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			MessageBox.Show("Done!!");
			// Resets the stop flag so the next repeat run loops again; the controls locked in
			// btnMeasure_Click are re-enabled below.
			mbln_isStoped = false;
			this.lblScanType.Visible = false;
			inScaning = false;
			this.btnStop.Enabled = inScaning;
			this.btnMeasure.Enabled = !inScaning;
			this.btnBlank.Enabled = !inScaning;
			this.btnClearData.Enabled = !inScaning;
			this.btnExit.Enabled = !inScaning;
			this.btnReport.Enabled = !inScaning;
			this.btnSaveGraphic.Enabled = !inScaning;
			this.chkRepeatableMeasurement.Enabled = !inScaning;
			this.ckBaseline.Enabled = !inScaning;
			this.nmcBaseline.Enabled = !inScaning;
		}
		private void btnApply_Click(System.Object sender, System.EventArgs e)
		{
			// The new boxcar width and averaging count take effect from the next scan.
			Variables.BOXCAR_WIDTH = Convert.ToInt32(this.nmcBoxcarWidth.Value);
			Variables.SCANS_TO_AVERAGE_MEASURE = Convert.ToInt32(this.nmcScanToAverage.Value);
		}
		private void btnBlank_Click(System.Object sender, System.EventArgs e)
		{
			// Guards against re-entry from the DoEvents call below or a keyboard shortcut while a
			// blank scan runs.
			if (Variables.isInProcessing) {
				return;
			}

			Variables.isInProcessing = true;
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
			Global.Functions.LOG(Variables.nameCurrentMethod);

			this.lblAction.Text = "Collecting Data ...";
			this.lblScanType.Text = "Blank Scan";
			this.lblScanType.Left = 10;
			this.lblScanType.Visible = true;
			this.pnlMessage.Visible = true;
			this.pnlMessage.BringToFront();
			System.Windows.Forms.Application.DoEvents();

			Global.Functions.Array_CleanUp(Global.Variables.MEASURE_SCAN);
			bool isScanned = false;
			string strErr = string.Empty;
			isScanned = Global.Functions.DataScan_Measure(Global.Variables.BLANK_SCAN, Global.Variables.lightIntegrationTime, Global.Variables.BOXCAR_WIDTH, Global.Variables.SCANS_TO_AVERAGE_MEASURE);
			if (!isScanned) {
				strErr = "Failed on data collection.";
				strErr = strErr + " (" + Variables.archiveCurve.Acquisition_Mod + ")";
				Functions.LOG(strErr);
				MessageBox.Show(strErr, "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}

			// Measure is enabled only after a successful blank; a failed blank disables it again.
			m_isBlankDone = isScanned;

			this.btnMeasure.Enabled = m_isBlankDone;

			this.pnlMessage.Visible = false;

			Variables.isInProcessing = false;
			this.Cursor = System.Windows.Forms.Cursors.Arrow;

			Global.Functions.LOG("Blank is complated!");
		}
		private void btnClearData_Click(System.Object sender, System.EventArgs e)
		{
			Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;

			// An empty table has nothing to clear, so no prompt is shown.
			if (m_numberRecords == 0)
				return;

			bool isConfirmed = false;
			string strPrompt = "All data in the table will be removed.";
			string strMessage = "Measured data have not been archived.";
			strMessage += "\r\n";
			strMessage += "\r\nDo you want to archive the data before clear them?";
			strMessage += "\r";

			// If the data were exported but the graph was not saved, a plain confirmation is
			// enough. Otherwise Yes exports first, No clears without exporting, and Cancel keeps
			// everything.
			if (Variables.isDataArchived & !Variables.isGraphicArchived) {
				// m_dialogResult is a field because optPosition_Click reads it after calling this
				// method to tell whether the user cancelled.
				m_dialogResult = MessageBox.Show(strPrompt, "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
				if (m_dialogResult == System.Windows.Forms.DialogResult.OK) {
					isConfirmed = true;
				}
			} else {
				m_dialogResult = MessageBox.Show(strMessage, "Warning", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information);
				switch (m_dialogResult) {
					case System.Windows.Forms.DialogResult.Yes:
						this.btnReport_Click(sender, e);
						isConfirmed = true;
						break;

					case System.Windows.Forms.DialogResult.No:
						isConfirmed = true;
						break;

					case System.Windows.Forms.DialogResult.Cancel:
						isConfirmed = false;
						break;
				}
			}

			if (isConfirmed) {
				// formInitialization empties both grids, so the placeholder rows and summary rows
				// must be added again.
				formInitialization();
				this.gridRecord.Rows.Add();
				this.gridRecord.Rows.Add();
				this.gridRecord.Rows.Add();
				this.gridRecord.Rows.Add();
				this.gridRecord.CurrentRow.Selected = false;

				SummaryTable_Initialize();
				this.pictureChart.Image = m_bgImage_Layout_Chart;
				this.pictureVariation10mm.Image = m_bgImage_Layout_Variation;
				isConfirmed = false;
			}
		}
		private void btnExit_Click(System.Object sender, System.EventArgs e)
		{
			this.Close();
		}
		private void btnMeasure_Click(System.Object sender, System.EventArgs e)
		{
			// Blocks a second start, such as from F8 or Ctrl+M, while a repeat run is active.
			if (inScaning)
				return;

			string strText = string.Empty;

			if (this.chkRepeatableMeasurement.Checked) {
				inScaning = true;
				this.btnStop.Enabled = inScaning;
				this.btnMeasure.Enabled = !inScaning;
				this.btnBlank.Enabled = !inScaning;
				this.btnClearData.Enabled = !inScaning;
				this.btnExit.Enabled = !inScaning;
				this.btnReport.Enabled = !inScaning;
				this.btnSaveGraphic.Enabled = !inScaning;
				this.chkRepeatableMeasurement.Enabled = !inScaning;
				this.ckBaseline.Enabled = !inScaning;
				this.nmcBaseline.Enabled = !inScaning;

				this.btnStop.Enabled = true;
				strText = System.DateTime.Now.Minute.ToString().PadLeft(2, '0') + ":" + System.DateTime.Now.Second.ToString().PadLeft(2, '0') + "." + System.DateTime.Now.Millisecond.ToString().PadLeft(3, '0');
				strText += "  RepeatScan - " + (m_numberRecords + 1).ToString();
				this.pnlMessage.Visible = true;
				this.lblAction.Text = "Repeating Measure (" + (m_numberRecords + 1).ToString() + ")";

				System.Windows.Forms.Application.DoEvents();

				// Repeat mode configures spectrometer 0 once here; Scan_Repeat reads spectra
				// without setting these values.
				Global.Variables.wrapper.setIntegrationTime(0, Global.Variables.lightIntegrationTime);
				Global.Variables.wrapper.setBoxcarWidth(0, Global.Variables.BOXCAR_WIDTH);
				Global.Variables.wrapper.setScansToAverage(0, Global.Variables.SCANS_TO_AVERAGE_MEASURE);
				Global.Variables.wrapper.setCorrectForElectricalDark(0, 1);
				Global.Variables.wrapper.setCorrectForDetectorNonlinearity(0, 1);
				this.bgwRepeatScan.RunWorkerAsync();

			} else {
				if (Variables.isDemoSystem && !Global.Functions.IsAllowed_DoMeasure(m_numberRecords)) {
					return;
				}

				string strGroupFull = "A group of 10 measurements are complated.";
				strGroupFull += "\r\n";
				strGroupFull += "Please do clear data first.";
				// The record arrays have 11 rows, with 0 as the sum slot and 1 to 10 for records,
				// so an eleventh measurement is refused until the data are cleared.
				if (m_numberRecords == 10) {
					MessageBox.Show(strGroupFull, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				} else {
					this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
					Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
					this.pnlMessage.Visible = true;
					this.pnlMessage.BringToFront();
					this.btnMeasure.Enabled = false;

					m_bgImage_Curve_Chart = m_bgImage_Layout_Chart;
					this.pictureChart.Image = m_bgImage_Curve_Chart;

					Global.Functions.Array_CleanUp(Global.Variables.MEASURE_SCAN);
					bool isScanned = false;
					double dblAbsorbance = 0, dblBaseline = 0;
					// The baseline is the absorbance at the wavelength chosen in nmcBaseline, 600
					// nm by default.
					int baselinePixel = Global.Functions.WavelengthToPixel(Convert.ToInt32(this.nmcBaseline.Value));
					string strErr = string.Empty;
					Variables.myCurveArray = new double[Variables.DataSize];

					this.lblAction.Text = "Collecting Data ...";
					this.lblScanType.Text = "Measure Scan";
					this.lblScanType.Left = 10;
					this.lblScanType.Visible = true;
					this.pnlMessage.Visible = true;
					this.pnlMessage.BringToFront();
					System.Windows.Forms.Application.DoEvents();

					isScanned = Global.Functions.DataScan_Measure(Global.Variables.MEASURE_SCAN, Global.Variables.lightIntegrationTime, Global.Variables.BOXCAR_WIDTH, Global.Variables.SCANS_TO_AVERAGE_MEASURE);
					if (!isScanned) {
						strErr = "Failed on data collection.";
						strErr = strErr + " (" + Variables.archiveCurve.Acquisition_Mod + ")";
						Functions.LOG(strErr);
						MessageBox.Show(strErr, "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					if (isScanned) {
						// Incremented before storing, so records are numbered from 1 and
						// m_numberRecords is always the newest record's index.
						m_numberRecords += 1;
						Global.Functions.LOG(Variables.nameCurrentClass, "m_numberRecords = " + m_numberRecords.ToString());

						dblBaseline = Global.Variables.tempDataAbsorbance[baselinePixel];
						// Multiplying by 0 when Baseline is unchecked turns the subtraction off.
						// A(600) = 0.012 and A(350) = 0.520 store (0.520 - 0.012) × m_Adjust.
						dblBaseline *= Convert.ToInt32(this.ckBaseline.Checked);

						for (int i = 0; i <= Variables.DataSize - 1; i++) {
							dblAbsorbance = Variables.tempDataAbsorbance[i] - dblBaseline;
							m_Absorbance[m_numberRecords, i] = dblAbsorbance * m_Adjust;
						}

						// Update_Displaying writes into row 0, so the new row must be inserted
						// first.
						this.gridRecord.Rows.Insert(0);
						Update_Displaying();
						this.gridRecord.Rows[0].Cells[0].Selected = true;
						Prepare_Spectrum_Curve(m_numberRecords);
						Variables.isGraphicArchived = false;
						Variables.isDataArchived = false;
					}

					// The diagnostic report needs a full group of ten Standard measurements.
					if (m_numberRecords == 10) {
						if (this.btnReport_Create.Visible && this.optStandardTest.Checked)
							this.btnReport_Create.Enabled = true;
					}

					this.pnlMessage.Visible = false;

					btnClearData.Enabled = true;
					btnMeasure.Enabled = true;
					btnReport.Enabled = true;
					this.Cursor = System.Windows.Forms.Cursors.Arrow;
				}
			}
		}
		private void btnPathApply_Click(object sender, EventArgs e) {
			// All three positions are read from the numerics and sent together, even if only one
			// changed.
			m_path02mm = System.Convert.ToInt32(this.nmcPath_02mm.Value);
			this.txtPath_02mm.Text = m_path02mm.ToString();
			m_path05mm = System.Convert.ToInt32(this.nmcPath_05mm.Value);
			this.txtPath_05mm.Text = m_path05mm.ToString();
			m_path005mm = System.Convert.ToInt32(this.nmcPath_005mm.Value);
			this.txtPath_005mm.Text = m_path005mm.ToString();
			Path_Set();
		}
		private void btnReport_Click(System.Object sender, System.EventArgs e)
		{
			Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;

			if (m_numberRecords == 0) {
				return;
			}

			// The form is disabled during the export, and every exit path below re-enables it.
			this.Enabled = false;

			int columnCount = this.gridRecord.Columns.Count;
			// Row 0 of the export holds the headers; rows 1 to n hold the records oldest first,
			// and record i sits in grid row m_numberRecords - i. With 3 records, export row 1
			// comes from grid row 2.
			int rowCount = m_numberRecords + 1;
			string strDirectory = Path.Combine(Variables.archiveFolder_Out, Variables.controlParameter.SystemSerialNumber);
			Variables.dataForExport = new object[rowCount, columnCount];

			for (int i = 0; i <= columnCount - 1; i++) {
				((object[,])Variables.dataForExport)[0, i] = this.gridRecord.Columns[i].HeaderText;
			}

			for (int i = 1; i <= m_numberRecords; i++) {
				for (int j = 0; j <= columnCount - 1; j++) {
					((object[,])Variables.dataForExport)[i, j] = this.gridRecord.Rows[m_numberRecords - i].Cells[j].Value;
				}
			}

			if (!System.IO.Directory.Exists(strDirectory)) {
				System.IO.Directory.CreateDirectory(strDirectory);
			}

			string strFilePath = Path.Combine(Variables.archiveFolder_Out, Global.Variables.controlParameter.SystemSerialNumber);
			string strExportPath = Path.Combine(strFilePath, this.Text + "_" + System.DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls");
			bool isExported = false;

			try {
				Excel.Application objExcelApp = new Excel.ApplicationClass();
				object missing = System.Reflection.Missing.Value;
				Excel.Workbook objWorkbook = objExcelApp.Workbooks.Add(missing);
				for (int i = 0; i <= rowCount - 1; i++) {
					for (int j = 0; j <= columnCount - 1; j++) {
						objExcelApp.Cells[i + 1, j + 1] = ((object[,])Variables.dataForExport)[i, j];
					}
				}

				objExcelApp.Visible = true;
				objWorkbook.SaveAs(strExportPath, Excel.XlFileFormat.xlWorkbookNormal, System.Reflection.Missing.Value, System.Reflection.Missing.Value, false, false, Excel.XlSaveAsAccessMode.xlShared, false, false, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
				objExcelApp = null;

				Global.Functions.LOG(System.Reflection.MethodBase.GetCurrentMethod().Name, strExportPath);

				Variables.isDataArchived = true;
				isExported = true;
			} catch (Exception ex) {
				Global.Functions.LOG(System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message + "\n\r" + ex.StackTrace);
			}

			// Excel export succeeded, so the text fallback is skipped.
			if (isExported) {
				this.Enabled = true;
				return;
			}

			strFilePath = Path.Combine(Variables.archiveFolder_Out, Global.Variables.controlParameter.SystemSerialNumber);
			strExportPath = Path.Combine(strFilePath, this.Text + "_" + System.DateTime.Now.ToString("yyyyMMddhhmmss") + ".txt");

			try
			{
				// CreateNew throws if the file already exists; the catch below logs the error and
				// re-enables the form.
				var stream = File.Open(strExportPath, FileMode.CreateNew);
				var writer = new StreamWriter(stream);

				for (int i = 0; i <= rowCount - 1; i++) {
					string line = "";
					for (int j = 0; j <= columnCount - 1; j++) {
						line = line + ((object[,])Variables.dataForExport)[i, j] + ",";
					}
					writer.WriteLine(line);
				}
				writer.Close();
				writer.Dispose();

				Global.Functions.LOG(Variables.nameCurrentMethod, strExportPath);
				Process.Start("notepad.exe", strExportPath);

			} catch (Exception ex) {
				Global.Functions.LOG(System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message + "\n\r" + ex.StackTrace);
				this.Enabled = true;
				return;
			}

			// isDataArchived is set only when one of the two exports succeeded.
			Variables.isDataArchived = true;
			this.Enabled = true;
		}
		private void btnSaveGraphic_Click(System.Object sender, System.EventArgs e)
		{
			Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;

			Bitmap objImage;
			Graphics objGraphics;
			String sPath;

			objImage = new Bitmap(this.Bounds.Width, this.Bounds.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			objGraphics = System.Drawing.Graphics.FromImage(objImage);
			// Copies whatever is on screen inside the form bounds, so the form must be visible and
			// uncovered.
			objGraphics.CopyFromScreen(this.Bounds.X, this.Bounds.Y, 0, 0, this.Size, CopyPixelOperation.SourceCopy);
			// Also placed on the clipboard, and kept there after the program exits.
			Clipboard.SetDataObject(objImage, true);
		

			sPath = Path.Combine(Variables.archiveFolder_Out, Global.Variables.controlParameter.SystemSerialNumber);

			if (!System.IO.Directory.Exists(sPath)) {
				System.IO.Directory.CreateDirectory(sPath);
			}

			sPath = Path.Combine(sPath, this.Text + "_" + System.DateTime.Now.ToString("yyyyMMddhhmmss") + ".png");
			objImage.Save(sPath, System.Drawing.Imaging.ImageFormat.Png);
			Process.Start("mspaint.exe", "\"" + sPath + "\"");
			objImage.Dispose();
			objGraphics.Dispose();
		}
		private void btnStop_Click(System.Object sender, System.EventArgs e)
		{
			Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
			// The worker checks this flag only between scans, so the current scan still completes.
			// Disabling the button prevents a second click from toggling it back.
			mbln_isStoped = !(mbln_isStoped);
			this.lblScanType.Visible = true;
			this.lblScanType.Text = "To be stopd.";
			System.Windows.Forms.Application.DoEvents();
			this.btnStop.Enabled = false;
		}
		private void chkRepeatableMeasurement_CheckedChanged(System.Object sender, System.EventArgs e)
		{ 
			Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
			// Switching modes in either direction discards the current records, and the method
			// choice is locked during repeat mode.
			this.pnlMethodChoice.Enabled = !(this.chkRepeatableMeasurement.Checked);
			this.btnStop.Visible = this.chkRepeatableMeasurement.Checked;
			this.btnStop.Enabled = false;
			this.lblAction.Visible = this.chkRepeatableMeasurement.Checked;
			this.pnlMessage.Visible = this.chkRepeatableMeasurement.Checked;

			if (this.chkRepeatableMeasurement.Checked) {
				this.spcRecord.SplitterDistance = this.spcRecord.Height - 300;
				this.formInitialization();
				Global.Functions.Array_CleanUp(Global.Variables.MEASURE_SCAN);
				this.lblAction.Text = "Repeating Measure";
				this.lblScanType.Visible = false;
			} else {
				this.grpOpticPath.Visible = !Global.Variables.isWithoutMotor;
				this.pnlMessage.Visible = !Global.Variables.isWithoutMotor;
				this.spcRecord.SplitterDistance = this.spcRecord.Height - 125;
				lblAction.Visible = true;
				this.lblScanType.Visible = true;
				Form_Cleaning();
			}
			this.btnMeasure.Enabled = m_isBlankDone;
		}

		private void gridRecord_CellClick(object sender, DataGridViewCellEventArgs e) {
			// Clicking any cell selects the No. cell of that row, which holds the record number.
			this.gridRecord.CurrentRow.Cells[0].Selected = true;
		}
		private void gridRecord_SelectionChanged(object sender, System.EventArgs e) {
			Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
			// Ignores the selection events raised while the constructor and Load build the grid.
			if (Variables.isFormLoading) {
				return;
			}
			m_bgImage_Layout_Chart = Coordinate_System(1F);
			this.pictureChart.Image = m_bgImage_Layout_Chart;

			if (!this.chkRepeatableMeasurement.Checked) {
				int intRecord = this.gridRecord.CurrentRow.Index;
				// Convert.ToInt32 of an empty padding cell returns 0, so padding rows show the
				// empty chart.
				intRecord = Convert.ToInt32(this.gridRecord.Rows[intRecord].Cells[0].Value);
				if (intRecord >= 1) {
					Prepare_Spectrum_Curve(intRecord);
				} else {
					this.pictureChart.Image = this.m_bgImage_Layout_Chart;
				}
			}
		}
		private void gridSummary_SelectionChanged(System.Object sender, System.EventArgs e) {
			if (gridSummary.SelectedCells.Count > 0) {
				this.gridSummary.SelectedCells[0].Selected = false;
			}
		}
		private void mixControl_KeyDown(object sender, KeyEventArgs e) {
			Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
			// Shortcuts are ignored during a repeat run.
			if (inScaning) {
				return;
			}

			if (ModifierKeys == Keys.Shift) {
				if (e.KeyCode == Keys.E & Global.Variables.isEngineerMode == true) {		//Press E
					Global.Variables.isEngineerMode = !(Global.Variables.isEngineerMode);
					Global.Variables.intOperatingMode = 2;
					if (this.gridSummary.Rows.Count > 7) {
						this.gridSummary.Rows.Remove(this.gridSummary.Rows[0]);
					} else {
						string strPassword = "";
						dlgPassword frmPassword = new dlgPassword();
						DialogResult	result = frmPassword.ShowDialog();
						if (result == System.Windows.Forms.DialogResult.OK) {
							strPassword = frmPassword.MaskedTextBox1.Text;
							if (strPassword == "<ADMIN_PASSWORD>") {
								Global.Variables.isEngineerMode = !Global.Variables.isEngineerMode;
								Global.Variables.intOperatingMode = 1;
								this.gridSummary.Rows.Insert(0);
								this.gridSummary.Rows[0].Cells[0].Value = "CCE Value";
							}
						} else {
							return;
						}
					}
					this.Refresh();
				}
			} else if (ModifierKeys == Keys.None) {
				switch (e.KeyCode) {
					case Keys.B:
						btnBlank_Click(sender, e);
						break;
					case Keys.C:
						btnClearData_Click(sender, e);
						break;
					case Keys.X:
						btnExit_Click(sender, e);
						break;
					case Keys.M:
						btnMeasure_Click(sender, e);
						break;
					case Keys.E:
						btnReport_Click(sender, e);
						break;
					case Keys.G:
						btnSaveGraphic_Click(sender, e);
						break;
				}
			}
		}
		private void optBlankCycle_Click(System.Object sender, System.EventArgs e)
		{
			Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
			RadioButton optControl = (RadioButton)sender;
			// Both method options have AutoCheck off, so this handler checks them by hand.
			// Changing the method with records present asks first, because the data are cleared.
			if (!(optControl.Checked) & 0 < m_numberRecords) {
				string strMessage = "All data will be removed. Continue?";
				DialogResult result = MessageBox.Show(strMessage, "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (System.Windows.Forms.DialogResult.Yes == result) {
					// Unchecks every radio button in the same parent before checking the clicked
					// one.
					foreach (System.Windows.Forms.Control ctrl in optControl.Parent.Controls) {
						if (ctrl.GetType() == optControl.GetType()) {
							((System.Windows.Forms.RadioButton)ctrl).Checked = false;
						}
					}
					optControl.Checked = true;
					if (optControl.Text== optBlankCycle.Text) {
						// Condition-Check measures a blank, so its target is 0.
						m_Target = 0;
						this.btnMeasure.ForeColor = Color.Red;
					} else {
						// The Standard target scales the 1 mm target by path length: 0.5 mm /2,
						// 0.25 mm /4, 0.05 mm /20. A 1 mm target of 1.0 gives 0.5, 0.25 or 0.05.
						if (optGoto_05mm.Checked) {
							m_Target = Variables.controlParameter.targetAbsorbance_1mm / 2f;
						} else if (optGoto_02mm.Checked) {
							m_Target = Variables.controlParameter.targetAbsorbance_1mm / 4f;
						} else {
							m_Target = Variables.controlParameter.targetAbsorbance_1mm / 20f;
						}
						this.btnMeasure.ForeColor = Color.RoyalBlue;
					}
					this.btnMeasure.Text = optControl.Text;

					Form_Cleaning();
				}
			} else {
				foreach (System.Windows.Forms.Control ctrl in optControl.Parent.Controls) {
					if (ctrl.GetType() == optControl.GetType()) {
						((System.Windows.Forms.RadioButton)ctrl).Checked = false;
					}
				}
				optControl.Checked = true;
				if (optControl.Text == optBlankCycle.Text) {
					m_Target = 0;
					this.btnMeasure.Text = "Measure (Blank Cycle)";
					this.btnMeasure.ForeColor = Color.Red;
				} else {
					if (optGoto_05mm.Checked) {
						m_Target = Variables.controlParameter.targetAbsorbance_1mm / 2f;
					} else if (optGoto_02mm.Checked) {
						m_Target = Variables.controlParameter.targetAbsorbance_1mm / 4f;
					} else {
						m_Target = Variables.controlParameter.targetAbsorbance_1mm / 20f;
					}
					this.btnMeasure.Text = "Measure (Standard)";
					this.btnMeasure.ForeColor = Color.RoyalBlue;
				}
				this.btnMeasure.Text = optControl.Text;

				Form_Cleaning();
			}
			// Measure stays usable only if a blank has already been taken.
			this.btnMeasure.Enabled = m_isBlankDone;
		}
		private void optPosition_Click(System.Object sender, System.EventArgs e)
		{
			Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

			RadioButton optControl = (RadioButton)sender;
			// Moving to another path with records present goes through btnClearData_Click; Cancel
			// there keeps the data and restores the previous option.
			if (m_numberRecords != 0) {
                if ((optControl.Name == optGoto_005mm.Name && m_currentPosition != "0.05 mm")
                    || (optControl.Name == optGoto_02mm.Name && m_currentPosition != "0.25 mm") 
                    || (optControl.Name == optGoto_05mm.Name && m_currentPosition != "0.5 mm"))
                {
					// m_cancel is set while the previous option is re-checked; while it is set,
					// this handler returns at once.
					if (m_cancel)
						return;
					this.btnClearData_Click(sender, e);
					if (m_dialogResult == System.Windows.Forms.DialogResult.Cancel) {
						m_cancel = true;
						if (m_currentPosition == "0.5 mm") {
                            optGoto_05mm.Checked = true;
						} else if (m_currentPosition == "0.05 mm") {
                            optGoto_005mm.Checked = true;
						} else {
                            optGoto_02mm.Checked = true;
						}
						m_cancel = false;
						this.Cursor = System.Windows.Forms.Cursors.Arrow;
						return;
					} else {
						// After the data are cleared the blank no longer counts, so Measure and
						// report creation wait for a new blank.
						m_isBlankDone = false;
						this.btnMeasure.Enabled = m_isBlankDone;
						this.btnReport_Create.Enabled = m_isBlankDone;
					}
				}
			}
			this.lblScanType.Visible = false;
            // Matched by name fragment: "005" is tested first, and 0.5 mm is whatever remains.
            if (optControl.Name.Contains("005"))
            {
                lblAction.Text = "Move to 0.05 mm, Please wait ...";
                pnlMessage.Visible = true;
                pnlMessage.Update();
                // Acquisition_Mod selects the tolerance set used by repeat scans and appears in
                // scan error messages.
                Variables.archiveCurve.Acquisition_Mod = "High Concentration";
                this.gridRecord.Columns[1].HeaderText = this.optGoto_005mm.Text;
				this.gridSummary.Columns[1].HeaderText = this.optGoto_005mm.Text + " (x)";
				if (this.optBlankCycle.Checked) {
					m_Target = 0;
				} else {
					m_Target = Variables.controlParameter.targetAbsorbance_1mm / 20f;
				}
				// Each path has its own CCE, which multiplies every stored absorbance measured at
				// that path.
				m_Adjust = Variables.controlParameter.CCE005mm;
				Global.Variables.myGPIO.MoveTo(5);
				m_currentPosition = "0.05 mm";
            } else if (optControl.Name.Contains("02")) {
				lblAction.Text = "Move to 0.25 mm, Please wait ...";
				pnlMessage.Visible = true;
				pnlMessage.Update();
                Variables.archiveCurve.Acquisition_Mod = "Normal";
                gridRecord.Columns[1].HeaderText = optGoto_02mm.Text;
                gridSummary.Columns[1].HeaderText = optGoto_02mm.Text + " (x)";

                if (optBlankCycle.Checked) {
                    m_Target = 0;
                } else {
                    m_Target = Variables.controlParameter.targetAbsorbance_1mm / 4f;
                }
                m_Adjust = Variables.controlParameter.CCE02mm;
				// In auto-detect mode, reaching 0.25 mm from anywhere but 0.5 mm first issues
				// MoveTo(2), the 0.5 mm move, and then MoveTo(9).
				if (Global.Variables.controlParameter.isAutoDetectMode) {
					if (this.m_currentPosition == "0.5 mm") {
						Global.Variables.myGPIO.MoveTo(9);
					} else {
						Global.Variables.myGPIO.MoveTo(2);
						Global.Variables.myGPIO.MoveTo(9);
					}
				} else {
					Global.Variables.myGPIO.MoveTo(1);
				}
				m_currentPosition = "0.25 mm";
            } else {
				lblAction.Text = "Move to 0.5 mm, Please wait ...";
				pnlMessage.Visible = true;
				pnlMessage.Update();
                Variables.archiveCurve.Acquisition_Mod = "Normal";
                gridRecord.Columns[1].HeaderText = optGoto_05mm.Text;
                gridSummary.Columns[1].HeaderText = optGoto_05mm.Text + " (x)";

                if (optBlankCycle.Checked) {
                    m_Target = 0;
                } else {
                    m_Target = Variables.controlParameter.targetAbsorbance_1mm / 2f;
                }
                m_Adjust = Variables.controlParameter.CCE05mm;
                Global.Variables.myGPIO.MoveTo(2);
                m_currentPosition = "0.5 mm";
            }                        

            // Summary row layout from SummaryTable_Initialize: rows 0, 1 and 2 are CCE (new), CCE
            // (old) and Target in engineer mode; otherwise row 0 is Target.
            if (Variables.isEngineerMode) {
                m_Adjust_New = m_Adjust;
                gridSummary.Rows[0].Cells[1].Value = m_Adjust_New.ToString("0.0000");
                gridSummary.Rows[1].Cells[1].Value = m_Adjust.ToString("0.0000");
                gridSummary.Rows[2].Cells[1].Value = m_Target.ToString("0.0000");
            } else {
                gridSummary.Rows[0].Cells[1].Value = m_Target.ToString("0.0000");
            }

            System.Threading.Thread.Sleep(1000);

            pnlMessage.Visible = false;
            lblScanType.Visible = true;
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
        }

		private void pictureChart_MouseDown(object sender, MouseEventArgs e) {
			// Dragging starts only when the pointer is already over the wavelength marker.
			if (e.Button == MouseButtons.Left & Global.Variables.isNavigationAvailable) {
				Global.Variables.isLeftButtonDown = true;
				Global.Variables.isInNavigationMode = true;
			}
		}

		private void pictureChart_MouseMove(object sender, MouseEventArgs e) {
			Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;

			PictureBox pictureView = (PictureBox)sender;
			System.Drawing.Point pointCursor = new System.Drawing.Point(e.X, e.Y);

			// When not dragging, only checks whether the pointer is near the marker; while
			// dragging, the marker follows the pointer, clamped to the chart range.
			if ((Global.Variables.isInNavigationMode == false)) {
				Global.Variables.isNavigationAvailable = IsMouseOnIndication(pointCursor, m_wave);
			} else {
				m_wave = Get_Wavelength(pointCursor);
			}

			if (Global.Variables.isNavigationAvailable) {
				pictureView.Cursor = Cursors.VSplit;
			} else {
				pictureView.Cursor = Cursors.Default;
			}

			// Refresh raises Paint, which redraws the crosshair at m_wave.
			pictureView.Refresh();
		}
		private void pictureChart_MouseUp(object sender, MouseEventArgs e) {
			Global.Variables.isLeftButtonDown = false;
			Global.Variables.isInNavigationMode = false;
		}
		private void pictureChart_Paint(object sender, PaintEventArgs e) {
			// The crosshair is drawn on the control surface, not into the bitmap, so it moves
			// without rebuilding the chart.
			Cross_Indication(e.Graphics, m_wave);
		}

		private void tmrClock(object sender, System.EventArgs e)
		{
			this.lblClock.Text = System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
		}

		private void tmrLookup_Tick(object sender, System.EventArgs e) {
			// Runs once per enable; the form is disabled while ports are probed.
			this.tmrLookup.Enabled = false;
			this.pnlMessage.Visible = true;
			this.Enabled = false;
			this.lblScanType.Visible = false;

			// "{GM}" is the probe and the reply must contain "Path_Control"; "{GV}" asks for the
			// firmware version.
			if (Find_SerialPort("{GM}", "Path_Control") != string.Empty) {
				srpPathControl.Write("{GV}");
				// Pumps messages until srpPathControl_DataReceived sets the flag; there is no
				// timeout here.
				while (m_receivedFlag == false) {
					System.Windows.Forms.Application.DoEvents();
				}
				m_receivedFlag = false;
				lblFirmware.Text = "Firmware Version: " + m_dataReceived;
				// Skips the 18-character "Firmware Version: " label plus the first five characters
				// of the reply, so the reply needs at least five characters.
				Global.Variables.firmware = lblFirmware.Text.Substring(23);

				// Path_Get fills m_path02mm, m_path05mm and m_path005mm from the controller before
				// they are copied into the numerics.
				Path_Get();
				int value = 5000;

				//Read path 02mm
				value = m_path02mm;
				// Positive values above Maximum are capped; zero or negative values fall back to
				// Minimum.
				if (value > 0) {
					if (value > this.nmcPath_02mm.Maximum) {
						this.nmcPath_02mm.Value = this.nmcPath_02mm.Maximum;
					}else {
						this.nmcPath_02mm.Value = value;
					}
				} else {
					this.nmcPath_02mm.Value = this.nmcPath_02mm.Minimum;
				}

				//Read path 05mm
				value = m_path05mm;
				if (value > 0) {
					if (value > this.nmcPath_05mm.Maximum) {
						this.nmcPath_05mm.Value = this.nmcPath_05mm.Maximum;
					} else {
						this.nmcPath_05mm.Value = value;
					}
				} else {
					this.nmcPath_05mm.Value = this.nmcPath_05mm.Minimum;
				}

				//Read path 005mm
				value = m_path005mm;
				if (value > 0) {
					if (value > this.nmcPath_005mm.Maximum) {
						this.nmcPath_005mm.Value = this.nmcPath_005mm.Maximum;
					} else {
						this.nmcPath_005mm.Value = value;
					}
				} else {
					this.nmcPath_005mm.Value = this.nmcPath_005mm.Minimum;
				}
				// The path controls are enabled only after the controller answered.
				this.pnlPath_Control.Enabled = true;
			} else {
				System.Threading.Thread.Sleep(1000);
				lblAction.Text = "System does not find any devices.";
				System.Windows.Forms.Application.DoEvents();
				System.Threading.Thread.Sleep(500);
			}
			this.Enabled = true;
			this.pnlMessage.Visible = false;
		}

		#endregion

		#region "General functions"

		/// <summary>
		/// Wavelength of the draggable marker; it starts on the 350 nm grading line.
		/// </summary>
		private float m_wave = 350F;

		//===============================================
		private double m_maxAbsorbance = 1;

		//===============================================
		private string m_currentPosition = "0.5 mm";

		//===============================================
		private int m_marginLeft = 25;

		private int m_marginRight = 20;

		private int m_marginTop = 5;

		private int m_marginBottom = 20;

		private int m_frameEdge = 10;

		//===============================================

		private double m_Adjust = Global.Variables.controlParameter.CCE02mm;
		/// <summary>
		/// Suggested CCE, computed by Update_SummaryTable in Standard mode and written to the
		/// report.
		/// </summary>
		private double m_Adjust_New = 1;

		/// <summary>
		/// Index 0 holds the running sum; 1 to 10 hold each record's 350 nm absorbance.
		/// </summary>
		private double[] m_350absorbance = new double[11];

		/// <summary>
		/// Full spectra for the same record indexes; row 0 is unused.
		/// </summary>
		private double[,] m_Absorbance = new double[11, Global.Variables.DataSize];


		//===============================================
		private bool inScaning;

		/// <summary>
		/// Also the index of the newest record in both arrays.
		/// </summary>
		private int m_numberRecords;

		private bool m_isBlankDone;

		private bool m_cancel;

		private DialogResult m_dialogResult;

		//===============================================
		private float m_converterX;

		private float m_converterY;

		private int m_drawingWidth;

		private int m_drawingHeight;

		//===============================================
		private Pen m_curvePen = new Pen(Brushes.Blue);

		//===============================================
		private Bitmap m_bgImage_Curve_Chart;

		//===============================================
		private Bitmap m_bgImage_Layout_Chart;

		private Bitmap m_bgImage_Layout_Variation;

		//===============================================
		private double m_Target;

		private double m_Maximum;

		private double m_Minimum;

		private double m_Error;

		private double m_standardDeviation;

		/// <summary>
		/// Set from the UI thread by btnStop_Click and read by the worker thread.
		/// </summary>
		private bool mbln_isStoped;

		private string m_port = string.Empty;
		private string m_dataReceived = string.Empty;
		private int m_path02mm;
		private int m_path05mm;
		private int m_path005mm;
		/// <summary>
		/// Applied per attempt; each port gets two attempts, so a silent port takes about 10
		/// seconds.
		/// </summary>
		private int m_connectionTimeOutSecond = 5;
		/// <summary>
		/// Set by the serial event thread after m_dataReceived is stored, and cleared by whoever
		/// consumes the reply.
		/// </summary>
		private bool m_receivedFlag;

		private string m_reportPath = string.Empty;
		private string m_reportFile = string.Empty;
		/// <summary>
		/// One character per path column (0.5, 0.25, 0.05 mm), '1' when that column of the current
		/// report is filled.
		/// </summary>
		private string m_reportDataAvailible = "000";

		/// <summary>
		/// Builds the empty axes bitmap. Coordinates are multiplied by scale (1000) and drawn
		/// through a 0.001 transform, so pen widths are also ×1000: 2f * scale is a 2-pixel line.
		/// </summary>
		private Bitmap Coordinate_System(float sngMaxAbsorbance)
		{
			Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
			float waveCorrection = 1.0025f;
			if (Variables.myWindow.MaxWave < 400) {
				waveCorrection = 1.001f;
			}

			Bitmap bgImage = new Bitmap(Variables.myWindow.Width, Variables.myWindow.Height);
			Graphics objGraphics = Graphics.FromImage(bgImage);
			objGraphics.Clear(Color.Transparent);
			objGraphics.Clear(Color.White);
			objGraphics.ResetTransform();
			objGraphics.PageUnit = GraphicsUnit.Pixel;
			objGraphics.ScaleTransform(0.001f, 0.001f);

			// A zero maximum would divide by zero in m_converterY, so 1 is used instead.
			if (sngMaxAbsorbance == 0f) {
				sngMaxAbsorbance = 1f;
			}

			float x1, x2, y1, y2;
			int scale = 1000;
			float stepAbsorbance = 0.5f;
			m_converterX = (float)(m_drawingWidth - m_marginLeft - m_marginRight) / (float)(Variables.myWindow.MaxWave - Variables.myWindow.MinWave);
			// Negative, because higher absorbance is drawn higher up. Height 630, margins 5 + 20,
			// max 1 give -605 px per unit, so 0.5 lands at 620 - 302.5 = 317.5.
			m_converterY = (m_marginTop + m_marginBottom - m_drawingHeight) / sngMaxAbsorbance;

			string strLabel = "0.0";
			Font fontLabel = new Font("Gulim", 8f, FontStyle.Regular);
			Point pointLabel = new Point();
			Pen penAxis = new Pen(Brushes.DeepSkyBlue);
			penAxis.Width = 1f;

			//Absorbance axis
			int index;
			// Gridlines every 0.5 absorbance from 0 up to the maximum; index ends one past the
			// last line drawn.
			for (index = 0; index * stepAbsorbance <= sngMaxAbsorbance; index++) {
				x1 = (m_frameEdge + m_marginLeft - 5) * scale;
				y1 = index * stepAbsorbance * m_converterY;
				y1 += m_frameEdge + m_drawingHeight - m_marginBottom;
				y1 *= scale;
				x2 = (m_frameEdge + m_drawingWidth) * scale;
				y2 = y1;
				if (index == 0) {
					penAxis.Width = 2f * scale;
					objGraphics.DrawLine(penAxis, x1, y1, x2, y2);
				} else {
					penAxis.Width = 0.5f * scale;
					objGraphics.DrawLine(penAxis, x1, y1, x2, y2);
					penAxis.Width = 2f * scale;
					x2 = (m_frameEdge + m_marginLeft) * scale;
					objGraphics.DrawLine(penAxis, x1, y1, x2, y2);
				}

				if (index == 0) {
					strLabel = index.ToString();
				} else if (sngMaxAbsorbance >= 0.2) {
					strLabel = (index * stepAbsorbance).ToString("#0.0");
				} else {
					strLabel = (index * stepAbsorbance).ToString("#0.00");
				}
				pointLabel.X = m_frameEdge + m_marginLeft - 8;
				pointLabel.X -= (int)objGraphics.MeasureString(strLabel, fontLabel).Width;
				pointLabel.Y = (int)(y1 / scale - 5f);
				Global.Functions.DrawText(objGraphics, strLabel, fontLabel, pointLabel, Color.Black);
			}

			// Adds a labelled top line when the maximum is not on a 0.5 step. strLabel still holds
			// the last step label here.
			if (((index - 1) * stepAbsorbance < sngMaxAbsorbance && sngMaxAbsorbance - Convert.ToSingle(strLabel) > stepAbsorbance / 2.5) || index * stepAbsorbance < sngMaxAbsorbance) {
				x1 = (m_frameEdge + m_marginLeft - 5) * scale;
				y1 = sngMaxAbsorbance * m_converterY;
				y1 = (m_frameEdge + (m_drawingHeight - m_marginBottom) + y1) * scale;
				x2 = (m_frameEdge + m_drawingWidth) * scale;
				y2 = y1;
				penAxis.Width = 0.5f * scale;
				objGraphics.DrawLine(penAxis, x1, y1, x2, y2);
				x2 = (m_frameEdge + m_marginLeft) * scale;
				penAxis.Width = 2f * scale;
				objGraphics.DrawLine(penAxis, x1, y1, x2, y2);
				strLabel = sngMaxAbsorbance.ToString("#0.0");
				pointLabel.X = m_frameEdge + m_marginLeft - 8;
				pointLabel.X -= (int)objGraphics.MeasureString(strLabel, fontLabel).Width;
				pointLabel.Y = (int)(y1 / scale - 5f);
				Global.Functions.DrawText(objGraphics, strLabel, fontLabel, pointLabel, Color.Black);
			}

			//Wavelength axis
			float stepWave = 50f;
			x1 = (m_frameEdge + m_marginLeft) * scale;
			x2 = x1;
			y1 = m_frameEdge + m_drawingHeight - m_marginBottom + 5;
			y1 *= scale;
			y2 = m_frameEdge * scale;
			penAxis.Width = 2f * scale;
			objGraphics.DrawLine(penAxis, x1, y1, x2, y2);
			strLabel = Variables.myWindow.MinWave.ToString();
			pointLabel.X = (int)(x1 / scale);
			pointLabel.X -= (int)objGraphics.MeasureString(strLabel, fontLabel).Width / 2;
			pointLabel.Y = (int)(y1 / scale + 5f);
			Global.Functions.DrawText(objGraphics, strLabel, fontLabel, pointLabel, Color.Black);

			// firstWave becomes the first multiple of 50 strictly above MinWave; for 200 nm that
			// is 250.
			int firstWave = Variables.myWindow.MinWave;
			int step = 1;
			while (firstWave <= Variables.myWindow.MinWave) {
				firstWave = (int)(step * stepWave);
				step++;
			}

			y2 = (y1 / scale - 5f) * scale;
			for (step = 0; stepWave * step + firstWave <= Variables.myWindow.MaxWave; step++) {
				x1 = firstWave + stepWave * step;
				// The 250 and 300 nm gridlines are moved to 257 and 313 nm and labelled so. Those
				// two and 350 nm also get red dashed markers, where width 500 means 0.5 px.
				if (x1 == 250f) {
					x1 = 257f;
					penAxis.Color = Color.Red;
					penAxis.Width = 500f;
					penAxis.DashCap = DashCap.Round;
					penAxis.DashPattern = new float[] {15f, 10f, 15f, 10f};
					Indication(ref objGraphics, 257, penAxis);
				}
				if (x1 == 300f) {
					x1 = 313f;
					penAxis.Color = Color.Red;
					penAxis.Width = 500f;
					penAxis.DashCap = DashCap.Round;
					penAxis.DashPattern = new float[] {15f, 10f, 5f, 10f};
					Indication(ref objGraphics, 313, penAxis);
				}
				if (x1 == 350f) {
					penAxis.Color = Color.Red;
					penAxis.Width = 500f;
					penAxis.DashCap = DashCap.Round;
					penAxis.DashPattern = new float[] {30f, 10f, 30f, 10f};
					Indication(ref objGraphics, 350, penAxis);
				}
				x1 -= Variables.myWindow.MinWave;
				x1 *= waveCorrection;
				x1 *= m_converterX;
				x1 += m_frameEdge + m_marginLeft;
				x1 *= scale;
				x2 = x1;
				penAxis.Width = 2f * scale;
				// Resets colour and dash style after a marker line, so ordinary gridlines stay
				// solid sky blue.
				penAxis.Color = Color.SkyBlue;
				penAxis.DashStyle = DashStyle.Solid;
				objGraphics.DrawLine(penAxis, x1, y1, x2, y2);

				strLabel = Convert.ToString(firstWave + step * stepWave);
				if (firstWave + stepWave * step == 250f) {
					strLabel = "257";
				} else if (firstWave + stepWave * step == 300f) {
					strLabel = "313";
				}
				pointLabel.X = (int)(x1 / scale);
				pointLabel.X -= (int)objGraphics.MeasureString(strLabel, fontLabel).Width / 2;
				pointLabel.Y = (int)(y1 / scale + 5f);
				Global.Functions.DrawText(objGraphics, strLabel, fontLabel, pointLabel, Color.Black);
			}

			// Adds a MaxWave label only if the last gridline falls at least 25 nm short of it;
			// with 200 to 800 nm the last gridline is 800, so this is skipped.
			if (stepWave * (step - 1) + firstWave != Variables.myWindow.MaxWave && stepWave / 2f <= Variables.myWindow.MaxWave - (stepWave * (step - 1) + firstWave)) {
				x1 = Variables.myWindow.MaxWave * waveCorrection;
				x1 -= Variables.myWindow.MinWave;
				x1 *= m_converterX;
				x1 += m_frameEdge + m_marginLeft;
				x1 *= scale;
				x2 = x1;
				penAxis.Width = 2f * scale;
				objGraphics.DrawLine(penAxis, x1, y1, x2, y2);
				strLabel = Variables.myWindow.MaxWave.ToString();
				pointLabel.X = (int)(x1 / scale);
				pointLabel.X -= (int)objGraphics.MeasureString(strLabel, fontLabel).Width / 2;
				pointLabel.Y = (int)(y1 / scale + 5f);
				Global.Functions.DrawText(objGraphics, strLabel, fontLabel, pointLabel, Color.Black);
			}

			penAxis.Dispose();
			return bgImage;
		}

		private void Cross_Indication(Graphics objGraphics, float waveIndication)
		{
			Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
			float x1, y1, x2, y2;
			float sngWave = waveIndication;
			double dblAbsorbance;

			// Without a curve, the label shows a placeholder rising linearly from 0 at MinWave to
			// m_maxAbsorbance at MaxWave.
			if (Variables.myCurveArray == null) {
				dblAbsorbance = sngWave - Variables.myWindow.MinWave;
				dblAbsorbance /= Variables.myWindow.MaxWave - Variables.myWindow.MinWave;
				dblAbsorbance *= m_maxAbsorbance;
			} else {
				int intPixel = Global.Functions.WavelengthToPixel((int)sngWave);
				dblAbsorbance = Variables.myCurveArray[intPixel];
			}

			objGraphics.ResetTransform();
			objGraphics.PageUnit = GraphicsUnit.Pixel;
			objGraphics.ScaleTransform(0.001f, 0.001f);

			Pen penCross = new Pen(Brushes.Black);
			penCross.Width = 1f;
			string strLabel = string.Empty;
			Font fontLabel = new Font("Arial", 9f, FontStyle.Regular);
			Point pointLabel = new Point();

			strLabel = "(" + sngWave.ToString("0") + " nm, Abs: " + dblAbsorbance.ToString("0.00") + ")";

			//Vertical line
			x1 = sngWave - Variables.myWindow.MinWave;
			x1 *= m_converterX;
			x1 += m_frameEdge + m_marginLeft;
			x1 *= 1000f;
			y1 = m_frameEdge + m_drawingHeight - m_marginBottom - 2;
			y1 *= 1000f;
			x2 = x1;
			y2 = (float)m_maxAbsorbance;
			y2 *= m_converterY;
			y2 += m_frameEdge + m_drawingHeight - m_marginBottom - 5;
			y2 *= 1000f;
			objGraphics.DrawLine(penCross, x1, y1, x2, y2);

			pointLabel.X = (int)objGraphics.MeasureString(strLabel, fontLabel).Width;
			// The label sits right of the vertical line unless it would run past the right margin,
			// in which case it moves to the left.
			if (x1 / 1000f < Variables.myWindow.Width - m_marginRight - pointLabel.X - 10) {
				pointLabel.X = (int)(x1 / 1000f + 10f);
			} else {
				pointLabel.X = (int)(x1 / 1000f - pointLabel.X - 10f);
			}

			//Horizontal line
			x1 = m_frameEdge + m_marginLeft;
			x1 *= 1000f;
			y1 = (float)dblAbsorbance;
			y1 += (float)(m_maxAbsorbance - y1) * 0.005f;
			y1 *= m_converterY;
			y1 += m_frameEdge + m_drawingHeight - m_marginBottom;
			y1 *= 1000f;
			x2 = m_frameEdge + m_drawingWidth - 3;
			x2 *= 1000f;
			y2 = y1;
			objGraphics.DrawLine(penCross, x1, y1, x2, y2);

			// The label sits below the horizontal line unless that is within 60 px of the bottom.
			if (y1 / 1000f < Variables.myWindow.Height - m_marginBottom - 60) {
				pointLabel.Y = (int)(y1 / 1000f + 10f);
			} else {
				pointLabel.Y = (int)(y1 / 1000f - 25f);
			}
			Global.Functions.DrawText(objGraphics, strLabel, fontLabel, pointLabel, Color.Black);
		}

		private void Data_Analysis()
		{
			Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
			// With one record both extremes are that value; after that they only widen, by
			// comparing records 2 to n against the stored values.
			if (m_numberRecords == 1) {
				m_Maximum = m_350absorbance[1];
				m_Minimum = m_Maximum;
			} else {
				for (int i = 2; i <= m_numberRecords; i++) {
					if (m_Maximum < m_350absorbance[i]) {
						m_Maximum = m_350absorbance[i];
					}
					if (m_Minimum > m_350absorbance[i]) {
						m_Minimum = m_350absorbance[i];
					}
				}
			}

			// Slot 0 holds the sum, which Update_SummaryTable divides by the count to get the
			// average.
			m_350absorbance[0] = 0;
			for (int i = 1; i <= m_numberRecords; i++) {
				m_350absorbance[0] += m_350absorbance[i];
			}

			m_Error = 0;
			for (int i = 1; i <= m_numberRecords; i++) {
				// Keeps the signed deviation with the largest magnitude; on a tie the earlier
				// record wins.
				if (Math.Abs(m_Error) < Math.Abs(m_350absorbance[i] - m_Target)) {
					m_Error = m_350absorbance[i] - m_Target;
				}
			}

			double dblDeviation = 0;
			m_standardDeviation = 0;
			for (int i = 1; i <= m_numberRecords; i++) {
				dblDeviation = m_350absorbance[0] / m_numberRecords;
				dblDeviation = m_350absorbance[i] - dblDeviation;
				dblDeviation = Math.Pow(dblDeviation, 2);
				m_standardDeviation += dblDeviation;
			}
			// Population standard deviation, dividing by n: 0.50 and 0.52 give mean 0.51 and 0.01.
			m_standardDeviation = Math.Sqrt(m_standardDeviation / m_numberRecords);
		}

		private void Draw_Curve_Absorbance(Graphics objGraphics, float sngMaxAbsorbance, Pen myPen)
		{
			Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
			try {
				objGraphics.SmoothingMode = SmoothingMode.HighQuality;
				float x1, y1, x2, y2;
				int pixelMax = Global.Functions.WavelengthToPixel(Variables.myWindow.MaxWave);
				int pixelMin = Global.Functions.WavelengthToPixel(Variables.myWindow.MinWave);

				// The first point sits exactly on the left axis; later points are placed at
				// PixelToWavelength(i).
				x2 = (m_frameEdge + m_marginLeft) * 1000;
				y2 = (float)Variables.myCurveArray[pixelMin];
				y2 *= m_converterY;
				y2 += m_frameEdge + m_drawingHeight - m_marginBottom;
				y2 *= 1000f;

				for (int i = pixelMin + 1; i <= pixelMax; i++) {
					x1 = x2;
					y1 = y2;
					x2 = (float)(Global.Functions.PixelToWavelength(i) - Variables.myWindow.MinWave);
					x2 *= m_converterX;
					x2 += m_frameEdge + m_marginLeft;
					x2 *= 1000f;
					y2 = Convert.ToSingle(Variables.myCurveArray[i]);
					y2 = (m_frameEdge + (m_drawingHeight - m_marginBottom) + y2 * m_converterY) * 1000f;
					objGraphics.DrawLine(myPen, x1, y1, x2, y2);
				}
			} catch (Exception ex) {
				string strMessage = "Draw_Curve - " + ex.Message;
				Global.Functions.LOG("Err", strMessage);
				MessageBox.Show(strMessage, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		private void Engineer_FunctionStatus()
		{
			Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
			// Shows or hides the engineer-only controls and loads the numerics from the current
			// boxcar and averaging values.
			this.pnlPath_Control.Visible = Global.Variables.isEngineerMode;
			this.chkRepeatableMeasurement.Visible = Global.Variables.isEngineerMode;
			this.grpReport.Visible = Global.Variables.isEngineerMode;
			this.grpBoxcarWidth.Visible = Global.Variables.isEngineerMode;
			this.nmcBoxcarWidth.Value = (decimal)Variables.BOXCAR_WIDTH;
			this.nmcScanToAverage.Value = (decimal)Variables.SCANS_TO_AVERAGE_MEASURE;

			// Engineer mode needs an extra top summary row for CCE; leaving engineer mode removes
			// it again.
			if (Global.Variables.isEngineerMode) {
				if (this.gridSummary.Rows.Count == 7) {
					this.gridSummary.Rows.Insert(0);
				}
				this.gridSummary.Rows[0].Cells[0].Value = "CCE";
				this.gridSummary.Height = 220;
			} else {
				if (this.gridSummary.Rows.Count > 7) {
					this.gridSummary.Rows.Remove(this.gridSummary.Rows[0]);
				}
				this.gridSummary.Height = 177;
				this.grpOpticPath.Height = 60;
			}
			this.Refresh();
		}

		/// <summary>
		/// Full reset of data, grids and chart. Measure is left enabled whether or not a blank has
		/// been taken.
		/// </summary>
		private void Form_Cleaning()
		{
			formInitialization();
			Global.Functions.Array_CleanUp(Global.Variables.MEASURE_SCAN);
			this.gridRecord.Rows.Add();
			this.gridRecord.Rows.Add();
			this.gridRecord.Rows.Add();
			this.gridRecord.Rows.Add();
			SummaryTable_Initialize();
			this.pictureChart.Image = m_bgImage_Layout_Chart;
			this.pictureVariation10mm.Image = m_bgImage_Layout_Variation;
			this.btnMeasure.Enabled = true;
		}

		private void formInitialization()
		{
			Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
			// The only place shown that adds to numberMeasurementsPreformed, so it must run before
			// m_numberRecords is zeroed.
			if (Global.Variables.isDemoSystem && m_numberRecords > 0 && !Global.Variables.viewHistory && Global.Variables.numberMeasurementsAllowed > 0) {
				Global.Variables.numberMeasurementsPreformed += m_numberRecords;
				Global.Functions.RegKey_Update();
			}

			m_numberRecords = 0;
			m_Maximum = 0;
			m_Minimum = 0;
			m_Error = 0;
			this.gridRecord.Rows.Clear();
			this.gridSummary.Rows.Clear();
			Variables.dataForExport = null;
			System.Array.Clear(m_350absorbance, 0, m_350absorbance.Length);
			System.Array.Clear(m_Absorbance, 0, m_Absorbance.Length);
			this.btnClearData.Enabled = false;
			this.btnReport.Enabled = false;
			// An empty table counts as archived, so clearing it later brings no export prompt.
			Variables.isDataArchived = true;
		}

		private float Get_Wavelength(Point mouse)
		{
			Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
			// Inverse of the chart's x mapping, rounded to 0.01 nm and clamped to the chart range;
			// it uses the m_converterX from the last redraw.
			float sngWave = mouse.X - m_frameEdge - m_marginLeft;
			sngWave /= m_converterX;
			sngWave += Variables.myWindow.MinWave;
			sngWave = (float)Math.Round(sngWave, 2);
			if (Variables.myWindow.MinWave > sngWave) {
				sngWave = Variables.myWindow.MinWave;
			} else if (Variables.myWindow.MaxWave < sngWave) {
				sngWave = Variables.myWindow.MaxWave;
			}
			return sngWave;
		}

		private void Indication(ref Graphics objGraphics, int intWave, Pen myPen)
		{
			float x1 = (intWave - Variables.myWindow.MinWave) * m_converterX;
			x1 += m_frameEdge + m_marginLeft;
			x1 *= 1000f;
			float x2 = x1;
			float y1 = m_frameEdge * 1000;
			float y2 = (m_frameEdge + (m_drawingHeight - m_marginBottom)) * 1000;
			objGraphics.DrawLine(myPen, x1, y1, x2, y2);
		}

		private bool IsMouseOnIndication(Point mouse, float indication)
		{
			Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
			// Hit tolerance is 1/300 of the range: 600 nm / 300 = 2 nm either side of the marker.
			float sngTolerance = (Variables.myWindow.MaxWave - Variables.myWindow.MinWave) / 300f;
			float sngWave = mouse.X - m_frameEdge - m_marginLeft;
			sngWave /= m_converterX;
			sngWave += Variables.myWindow.MinWave;
			if (sngTolerance > Math.Abs(indication - sngWave)) {
				return true;
			}
			return false;
		}

		private float Navigation(Point mouse, float maxAbsorbance)
		{
			// Same mapping as Get_Wavelength, with the scale computed directly instead of read
			// from m_converterX.
			float sngWave = mouse.X - m_frameEdge - m_marginLeft;
			sngWave *= Variables.myWindow.MaxWave - Variables.myWindow.MinWave;
			sngWave /= m_drawingWidth - m_marginLeft - m_marginRight;
			sngWave += Variables.myWindow.MinWave;
			sngWave = (float)Math.Round(sngWave, 2);
			if (Variables.myWindow.MinWave > sngWave) {
				sngWave = Variables.myWindow.MinWave;
			} else if (Variables.myWindow.MaxWave < sngWave) {
				sngWave = Variables.myWindow.MaxWave;
			}
			return sngWave;
		}

		private void Prepare_Spectrum_Curve(int index)
		{
			Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
			// With no records there is no spectrum to draw.
			if (m_numberRecords == 0) {
				return;
			}

			double dblAbsorbance350 = m_Absorbance[index, Global.Functions.WavelengthToPixel(350)];
			if (m_maxAbsorbance < dblAbsorbance350) {
				m_maxAbsorbance = dblAbsorbance350;
			}

			m_bgImage_Layout_Chart = Coordinate_System(1f);
			Bitmap bgImage = new Bitmap(m_bgImage_Layout_Chart);
			Graphics objGraphics = Graphics.FromImage(bgImage);
			objGraphics.ResetTransform();
			objGraphics.ScaleTransform(0.001f, 0.001f);

			// Cross_Indication reads this array by pixel to label the crosshair for the shown
			// record.
			Variables.myCurveArray = new double[Variables.DataSize - 1];
			Pen penCurve = new Pen(Brushes.Black);
			penCurve.Width = 1f;
			penCurve.LineJoin = LineJoin.Round;
			for (int i = 0; i < Variables.DataSize - 1; i++) {
				Variables.myCurveArray[i] = m_Absorbance[index, i];
			}

			Draw_Curve_Absorbance(objGraphics, (float)m_maxAbsorbance, penCurve);
			m_bgImage_Curve_Chart = bgImage;
			this.pictureChart.Image = m_bgImage_Curve_Chart;
		}

		/// <summary>
		/// Row layout shared with Update_SummaryTable and optPosition_Click: engineer mode adds CCE
		/// (new) and CCE (old) on top, which shifts every other row by 2.
		/// </summary>
		private void SummaryTable_Initialize()
		{
			Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
			int intOffset = 0;
			this.gridSummary.Rows.Clear();
			if (Global.Variables.isEngineerMode) {
				intOffset = 2;
				this.gridSummary.Rows.Add();
				this.gridSummary.Rows[0].Cells[0].Value = "CCE (new)";
				this.gridSummary.Rows[0].Cells[1].Value = m_Adjust.ToString("0.000");
				this.gridSummary.Rows.Add();
				this.gridSummary.Rows[1].Cells[0].Value = "CCE (old)";
				this.gridSummary.Rows[1].Cells[1].Value = m_Adjust.ToString("0.000");
			} else {
				intOffset = 0;
			}

			this.gridSummary.Rows.Add();
			this.gridSummary.Rows[intOffset].Cells[0].Value = "Target";
			this.gridSummary.Rows[intOffset].Cells[1].Value = m_Target.ToString("0.0000");
			this.gridSummary.Rows.Add();
			this.gridSummary.Rows[1 + intOffset].Cells[0].Value = "Current";
			this.gridSummary.Rows.Add();
			this.gridSummary.Rows[2 + intOffset].Cells[0].Value = "Average";
			this.gridSummary.Rows.Add();
			this.gridSummary.Rows[3 + intOffset].Cells[0].Value = "Maximum";
			this.gridSummary.Rows.Add();
			this.gridSummary.Rows[4 + intOffset].Cells[0].Value = "Minimum";
			this.gridSummary.Rows.Add();
			this.gridSummary.Rows[5 + intOffset].Cells[0].Value = "Error (max)";
			this.gridSummary.Rows.Add();
			this.gridSummary.Rows[6 + intOffset].Cells[0].Value = "STD DEV";
		}

		/// <summary>
		/// Shifts records iRecord+1 onward down by one and recomputes the sum. The caller must
		/// lower m_numberRecords first: with 5 records, deleting 2 copies 3→2, 4→3, 5→4 and then
		/// zeroes slot 5.
		/// </summary>
		private void Update_DataArray(int iRecord)
		{
			Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
			int i = iRecord;
			do {
				m_350absorbance[i] = m_350absorbance[i + 1];
				for (int j = 0; j < Variables.DataSize; j++) {
					m_Absorbance[i, j] = m_Absorbance[i + 1, j];
				}
				i++;
			} while (i <= m_numberRecords);
			m_350absorbance[i] = 0;

			m_350absorbance[0] = 0;
			for (i = 1; i <= m_numberRecords; i++) {
				m_350absorbance[0] += m_350absorbance[i];
			}
		}

		private void Update_Displaying()
		{
			Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
			// Records start at 1, so there is nothing to show before the first one.
			if (m_numberRecords <= 0) {
				return;
			}

			int intPixel = 0;
			double dblAbsorbance350 = 0, dblAbsorbance260 = 0, dblAbsorbance280 = 0, dblRatio = 0, dblDeviation = 0, dblTolerance = 0;

			intPixel = Global.Functions.WavelengthToPixel(350);
			// Rounded to four decimals before storing, so the statistics use the same values the
			// grid shows.
			dblAbsorbance350 = Math.Round(m_Absorbance[m_numberRecords, intPixel], 4);
			intPixel = Global.Functions.WavelengthToPixel(260);
			dblAbsorbance260 = Math.Round(m_Absorbance[m_numberRecords, intPixel], 4);
			intPixel = Global.Functions.WavelengthToPixel(280);
			dblAbsorbance280 = Math.Round(m_Absorbance[m_numberRecords, intPixel], 4);

			if (dblAbsorbance280 != 0) {
				dblRatio = dblAbsorbance260 / dblAbsorbance280;
			}

			m_350absorbance[m_numberRecords] = dblAbsorbance350;
			this.gridRecord.Rows[0].Cells[0].Value = m_numberRecords;

			// Single-measurement tolerances: blank absolute 0.004; Standard relative error 3 % at
			// 0.5 mm, 6 % at 0.25 mm, 20 % at 0.05 mm. Target 0.25 and A 0.262 give 0.048, a pass
			// at 0.25 mm.
			if (this.optBlankCycle.Checked) {
				dblDeviation = dblAbsorbance350;
				dblTolerance = 0.004;
			} else if (this.optGoto_05mm.Checked) {
				dblDeviation = Math.Abs(dblAbsorbance350 - m_Target) / m_Target;
				dblTolerance = 0.03;
			} else if (this.optGoto_02mm.Checked) {
				dblDeviation = Math.Abs(dblAbsorbance350 - m_Target) / m_Target;
				dblTolerance = 0.06;
			} else if (this.optGoto_005mm.Checked) {
				dblDeviation = Math.Abs(dblAbsorbance350 - m_Target) / m_Target;
				dblTolerance = 0.2;
			}

			if (dblTolerance > Math.Abs(dblDeviation)) {
				this.gridRecord.Rows[0].Cells[1].Value = "Pass";
				this.gridRecord.Rows[0].Cells[1].Style.BackColor = Color.LightGreen;
			} else {
				this.gridRecord.Rows[0].Cells[1].Value = "Fail";
				this.gridRecord.Rows[0].Cells[1].Style.BackColor = Color.Red;
			}
			this.gridRecord.Rows[0].Cells[2].Value = dblDeviation.ToString("0.0000");
			this.gridRecord.Rows[0].Cells[3].Value = dblAbsorbance350.ToString("0.0000");
			this.gridRecord.Rows[0].Cells[4].Value = dblAbsorbance260.ToString("0.0000");
			this.gridRecord.Rows[0].Cells[5].Value = dblAbsorbance280.ToString("0.0000");
			this.gridRecord.Rows[0].Cells[6].Value = dblRatio.ToString("0.0000");

			// While at most four records exist, the inserted row pushes a placeholder down, and it
			// is dropped to keep four rows.
			if (m_numberRecords <= 4) {
				while (this.gridRecord.RowCount > 4) {
					this.gridRecord.Rows.RemoveAt(this.gridRecord.RowCount - 1);
				}
			}

			// Statistics must be updated before the summary table reads them.
			Data_Analysis();
			Update_SummaryTable();
			Bitmap bgImage = new Bitmap(this.pictureVariation10mm.Image);
			this.pictureVariation10mm.Image = Global.Functions.Variation_Show((float)dblAbsorbance350, m_numberRecords, "+", (float)m_Target, bgImage);
		}

		private void Update_SummaryTable()
		{
			Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
			int intOffset = 0;
			// Needs at least one record; the average comes from the sum in slot 0.
			double dblAverage = m_350absorbance[0] / m_numberRecords;
			if (Global.Variables.isEngineerMode) {
				intOffset = 2;
				if (this.optStandardTest.Checked) {
					// Suggested CCE scales the current one so the average would hit the target:
					// 1.000 × 0.2500 / 0.2450 ≈ 1.020.
					m_Adjust_New = m_Adjust * m_Target / dblAverage;
					this.gridSummary.Rows[0].Cells[1].Value = m_Adjust_New.ToString("0.000");
				}
			}
			this.gridSummary.Rows[1 + intOffset].Cells[1].Value = m_350absorbance[m_numberRecords].ToString("0.0000");
			this.gridSummary.Rows[2 + intOffset].Cells[1].Value = dblAverage.ToString("0.0000");
			this.gridSummary.Rows[3 + intOffset].Cells[1].Value = m_Maximum.ToString("0.0000");
			this.gridSummary.Rows[4 + intOffset].Cells[1].Value = m_Minimum.ToString("0.0000");
			this.gridSummary.Rows[5 + intOffset].Cells[1].Value = m_Error.ToString("0.0000");
			this.gridSummary.Rows[6 + intOffset].Cells[1].Value = m_standardDeviation.ToString("0.0000");
		}

		private void Path_Get()
		{
			Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
			// The reply must be at least 82 characters; the three positions are read as five-digit
			// fields at offsets 20, 48 and 77.
			srpPathControl.Write("{READ}");
			while (!m_receivedFlag) {
				System.Windows.Forms.Application.DoEvents();
			}
			m_receivedFlag = false;

			string strData = m_dataReceived;
			m_path02mm = Convert.ToInt32(strData.Substring(20, 5));
			this.txtPath_02mm.Text = m_path02mm.ToString();
			m_path05mm = Convert.ToInt32(strData.Substring(48, 5));
			this.txtPath_05mm.Text = m_path05mm.ToString();
			m_path005mm = Convert.ToInt32(strData.Substring(77, 5));
			this.txtPath_005mm.Text = m_path005mm.ToString();
		}

		private void Path_Set()
		{
			Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

			// Each position is sent zero-padded to five digits, such as 6000 as "{SA06000}". The
			// numerics limit values to 2000 to 35000, so five digits always suffice. SA, SB and SC
			// carry the 0.25, 0.5 and 0.05 mm positions, 500 ms apart.
			string strCommand = m_path02mm.ToString().PadLeft(5, '0');
			strCommand = "{SA" + strCommand + "}";
			srpPathControl.Write(strCommand);
			System.Threading.Thread.Sleep(500);

			strCommand = m_path05mm.ToString().PadLeft(5, '0');
			strCommand = "{SB" + strCommand + "}";
			srpPathControl.Write(strCommand);
			System.Threading.Thread.Sleep(500);

			strCommand = m_path005mm.ToString().PadLeft(5, '0');
			strCommand = "{SC" + strCommand + "}";
			srpPathControl.Write(strCommand);
			System.Threading.Thread.Sleep(500);

			this.Cursor = System.Windows.Forms.Cursors.Arrow;
		}

		private void tmrHandshake_Tick(object sender, System.EventArgs e)
		{
			string strPort = Estaplish_Communication();
			if (string.Empty == strPort) {
				this.pnlPath_Control.Enabled = false;
				return;
			}
			this.pnlPath_Control.Enabled = true;
		}

		private string Estaplish_Communication()
		{
			m_port = Find_SerialPort("{GM}", "Path_Control");
			if (m_port == string.Empty) {
				MessageBox.Show("No Device being found.");
			}
			return m_port;
		}

		/// <summary>
		/// Tries every port: opens it, writes the probe and waits for any reply. A timeout retries
		/// once, and a port counts only if the reply contains targetValue. The matching port is
		/// left open.
		/// </summary>
		private string Find_SerialPort(string targetName, string targetValue)
		{
			Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
			string strPort = string.Empty;
			bool isFirstTry = true;
			DateTime timeStart = DateTime.Now;
			int intElapsed;

			foreach (string portName in System.IO.Ports.SerialPort.GetPortNames()) {
				strPort = portName;
				m_receivedFlag = false;
				isFirstTry = true;
				bool isRetry = true;
				while (isRetry) {
					isRetry = false;
					if (!OpenPort(strPort)) {
						break;
					}
					try {
						timeStart = DateTime.Now;
						srpPathControl.Write(targetName);
						// Spins without pumping messages; the reply arrives on the serial event
						// thread.
						while (!m_receivedFlag) {
							intElapsed = Global.Functions.Diff_Time(DateInterval.Second, timeStart);
							if (intElapsed >= m_connectionTimeOutSecond) {
								if (isFirstTry) {
									isFirstTry = false;
									isRetry = true;
								} else {
									strPort = string.Empty;
								}
								break;
							}
						}
						if (!isRetry && m_dataReceived.Contains(targetValue)) {
							m_receivedFlag = false;
							return strPort;
						}
					} catch (Exception) {
						strPort = string.Empty;
					}
				}
			}
			return string.Empty;
		}

		/// <summary>
		/// The port is closed first because PortName cannot be changed while it is open. Settings
		/// are 9600 baud, 8 data bits, no parity, one stop bit.
		/// </summary>
		public bool OpenPort(string PortName)
		{
			Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
			System.IO.Ports.SerialPort port = srpPathControl;
			try {
				if (port.IsOpen) {
					port.Close();
				}
				port.BaudRate = 9600;
				port.DataBits = 8;
				port.StopBits = System.IO.Ports.StopBits.One;
				port.Parity = System.IO.Ports.Parity.None;
				port.PortName = PortName;
				port.Open();
				return true;
			} catch (Exception) {
				return false;
			}
		}

		private void srpPathControl_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
		{
			// Raised on a thread other than the UI thread. The 100 ms pause lets the rest of a
			// reply arrive so one ReadExisting gets the whole message.
			System.Threading.Thread.Sleep(100);
			m_dataReceived = srpPathControl.ReadExisting();
			m_receivedFlag = true;
		}

		private void Scan_Repeat()
		{
			Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
			Variables.pixels = null;
			// Reads a dark spectrum with the strobe off and a lit one with it on, then subtracts
			// the dark spectrum pixel by pixel before converting against the stored blank.
			Variables.tempDataNoise = Variables.wrapper.getSpectrum(0);
			Variables.wrapper.setStrobeEnable(0, 1);
			Variables.pixels = Variables.wrapper.getSpectrum(0);
			Variables.wrapper.setStrobeEnable(0, 0);
			Variables.wrapper.getSpectrum(0);
			for (int i = 0; i < Variables.DataSize; i++) {
				Variables.tempDataMeasure[i] = Variables.pixels[i] - Variables.tempDataNoise[i];
				Variables.tempDataAbsorbance[i] = Global.Functions.Get_Absorbance(Variables.tempDataBlank[i], Variables.tempDataMeasure[i]);
				// The CCE for the current path is applied here, as in btnMeasure_Click.
				Variables.tempDataAbsorbance[i] *= m_Adjust;
			}
		}

		private void btnReport_Open_Click(object sender, System.EventArgs e)
		{
			Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
			Global.Functions.LOG(Variables.nameCurrentMethod);

			// The selection dialog sets isReportCanceled and intReportType.
			Form frmSelection = new frmReportTypeSelection();
			frmSelection.ShowDialog();
			if (Variables.isReportCanceled) {
				return;
			}

			string strMessage = string.Empty;
			string strFile = Global.Functions.Report_Loading();
			if (strFile == string.Empty) {
				return;
			}

			string strStatus = Global.Functions.Report_CheckStatus(strFile);
			// The file's filled columns must match the type exactly: 0 all three paths, 1 0.25 and
			// 0.05 mm, 2 only 0.25 mm, 3 only 0.5 mm.
			if ((Variables.intReportType == 0 && strStatus != "111")
				|| (Variables.intReportType == 1 && strStatus != "011")
				|| (Variables.intReportType == 2 && strStatus != "010")
				|| (Variables.intReportType == 3 && strStatus != "100")) {
				strMessage = strFile + "\r\n";
				strMessage += "Report file does not match the selected system type.";
				strMessage = "Error Code: 2025\r\n\r" + strMessage + "\r\n\r";
				Global.Functions.LOG(strMessage);
				strMessage += "Please check the file and try again.";
				MessageBox.Show(strMessage, "Failed to open report!", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			// Fills Variables.myReportData, which formDiagnosticReport reads on Load.
			Global.Functions.Report_LoadFromExcel(strFile);
			Form frmReport = new formDiagnosticReport(this.Name);
			frmReport.Show();
		}

		private void btnReport_Create_Click(object sender, System.EventArgs e)
		{
			// The report's replicate layout needs the full group of ten.
			if (m_numberRecords < 10) {
				MessageBox.Show("Inorder to create diagnostic report, 10 measurements are essential.", "Failed to generate diagnostic report", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
			Global.Functions.LOG(Variables.nameCurrentMethod);

			string strCreating = "Creating report file, please wait ...";
			string strUpdating = "Updating report file, please wait ...";
			int intColumn = 1;
			this.lblScanType.Visible = false;

			if (!System.IO.Directory.Exists(Global.Variables.mySystemInfo.Location)) {
				System.IO.Directory.CreateDirectory(Global.Variables.mySystemInfo.Location);
			}

			// Column numbers 1, 2, 3 stand for 0.5, 0.25, 0.05 mm. They match the status
			// characters, and the sheet column is one higher.
			if (this.optGoto_05mm.Checked) {
				intColumn = 1;
			} else if (this.optGoto_005mm.Checked) {
				intColumn = 3;
			} else {
				intColumn = 2;
			}

			// A new file is started when none exists or this path's column is already filled;
			// otherwise the column is added to the current file.
			if (m_reportFile == string.Empty || m_reportDataAvailible.Substring(intColumn - 1, 1) == "1") {
				this.lblAction.Text = strCreating;
				this.pnlMessage.Visible = true;
				Report_Create(intColumn);
				m_reportDataAvailible = "000";
				// A new file holds only this column, so intColumn 2 gives "010".
				m_reportDataAvailible = m_reportDataAvailible.Substring(0, intColumn - 1) + "1" + m_reportDataAvailible.Substring(intColumn);
			} else {
				this.lblAction.Text = strUpdating;
				this.pnlMessage.Visible = true;
				Report_Update(intColumn);
				m_reportDataAvailible = m_reportDataAvailible.Substring(0, intColumn - 1) + "1" + m_reportDataAvailible.Substring(intColumn);
			}

			// Same completion rule as in Load: a complete report is dropped so the next Create
			// starts a new file.
			if (m_reportDataAvailible == "111" || (m_reportDataAvailible == "101" && !Global.Variables.controlParameter.isAutoDetectMode)) {
				m_reportFile = string.Empty;
			}

			System.Threading.Thread.Sleep(1000);
			this.pnlMessage.Visible = false;
		}

		/// <summary>
		/// Sheet layout: rows 1 to 7 header, row 8 CCE, row 9 path names, rows 10 onward the
		/// records oldest first, taken from grid column 3 (Abs350). The path's data go in column
		/// index + 1.
		/// </summary>
		private void Report_Create(int index)
		{
			Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
			Global.Functions.LOG(Variables.nameCurrentMethod);

			object objMissing = System.Reflection.Missing.Value;
			Excel.Application objExcelApp = new Excel.ApplicationClass();
			Excel.Workbook objWorkbook = objExcelApp.Workbooks.Add(objMissing);
			m_reportFile = m_reportPath + "_" + System.DateTime.Now.ToString("yyyyMMddhhmmss") + ".xlsx";

			try {
				objExcelApp.Cells[1, 1] = "Date";
				objExcelApp.Cells[1, 2] = System.DateTime.Today.Date;
				objExcelApp.Cells[2, 1] = "Measurement Type ";
				objExcelApp.Cells[2, 2] = "Diagnostics";
				objExcelApp.Cells[3, 1] = "SerialNumber";
				objExcelApp.Cells[3, 2] = Global.Variables.controlParameter.SystemSerialNumber;
				objExcelApp.Cells[4, 1] = "Detector S/N";
				objExcelApp.Cells[4, 2] = Global.Variables.engineerData.usbSerialNumber;
				objExcelApp.Cells[5, 1] = "Replicates";
				objExcelApp.Cells[5, 2] = m_numberRecords;
				objExcelApp.Cells[6, 1] = "Light Instensity";
				objExcelApp.Cells[6, 2] = Global.Variables.controlParameter.IntegrationTime360;
				objExcelApp.Cells[6, 3] = Global.Variables.controlParameter.IntegrationTime850;
				objExcelApp.Cells[7, 1] = "Target";
				objExcelApp.Cells[7, 2] = (Global.Variables.controlParameter.targetAbsorbance_1mm / 2f).ToString("0.0000");
				objExcelApp.Cells[7, 3] = (Global.Variables.controlParameter.targetAbsorbance_1mm / 4f).ToString("0.0000");
				objExcelApp.Cells[7, 4] = (Global.Variables.controlParameter.targetAbsorbance_1mm / 20f).ToString("0.0000");

				int intColumn = index + 1;
				objExcelApp.Cells[8, 1] = "CCE";
				objExcelApp.Cells[8, intColumn] = m_Adjust_New.ToString("0.00");
				objExcelApp.Cells[9, 1] = "Record No.";
				objExcelApp.Cells[9, 2] = "0.5 mm";
				objExcelApp.Cells[9, 3] = "0.25 mm";
				objExcelApp.Cells[9, 4] = "0.05 mm";
				for (int i = 1; i <= m_numberRecords; i++) {
					objExcelApp.Cells[i + 9, 1] = i;
					objExcelApp.Cells[i + 9, intColumn] = this.gridRecord.Rows[m_numberRecords - i].Cells[3].Value;
				}

				objWorkbook.Close(true, m_reportFile, false);
			} catch (Exception ex) {
				Global.Functions.LOG(ex.Message);
				// A failed write leaves no current file, so the next Create starts a new one.
				m_reportFile = string.Empty;
			} finally {
				// Excel is quit and released in finally, so a failed write leaves no Excel process
				// running from this call.
				objExcelApp.DisplayAlerts = false;
				objExcelApp.Quit();
				Global.Functions.Release_Object(objExcelApp);
				objWorkbook = null;
				objExcelApp = null;
			}
		}

		private void Report_Update(int index)
		{
			Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
			Global.Functions.LOG(Variables.nameCurrentMethod);

			Excel.Application objExcelApp = new Excel.ApplicationClass();
			Excel.Workbook objWorkbook = null;
			string strTempFile = m_reportPath + "_temp.xlsx";
			bool isSaved = false;

			try {
				// Workbooks.Add with a file opens a new workbook based on it. The result is saved
				// to a temp file, and the original is replaced only after that save succeeds.
				objWorkbook = objExcelApp.Application.Workbooks.Add(m_reportFile);
				int intColumn = index + 1;
				if (index == 1) {
					objExcelApp.Cells[7, 2] = (Global.Variables.controlParameter.targetAbsorbance_1mm / 2f).ToString("0.0000");
					objExcelApp.Cells[9, 2] = this.optGoto_05mm.Text;
				}
				if (index == 2) {
					objExcelApp.Cells[7, 3] = (Global.Variables.controlParameter.targetAbsorbance_1mm / 4f).ToString("0.0000");
					objExcelApp.Cells[9, 3] = this.optGoto_02mm.Text;
				}
				if (index == 3) {
					objExcelApp.Cells[7, 4] = (Global.Variables.controlParameter.targetAbsorbance_1mm / 20f).ToString("0.0000");
					objExcelApp.Cells[9, 4] = this.optGoto_005mm.Text;
				}

				objExcelApp.Cells[8, 1] = "CCE";
				objExcelApp.Cells[8, intColumn] = m_Adjust_New.ToString("0.00");
				for (int i = 1; i <= m_numberRecords; i++) {
					objExcelApp.Cells[i + 9, intColumn] = this.gridRecord.Rows[m_numberRecords - i].Cells[3].Value;
				}

				objWorkbook.Close(true, strTempFile, false);
				isSaved = true;
			} catch (Exception ex) {
				Global.Functions.LOG(ex.Message);
			} finally {
				objExcelApp.DisplayAlerts = false;
				objExcelApp.Quit();
				Global.Functions.Release_Object(objExcelApp);
				objWorkbook = null;
				objExcelApp = null;
				if (isSaved) {
					System.IO.File.Delete(m_reportFile);
					System.IO.File.Move(strTempFile, m_reportFile);
				}
			}
		}

		private string Report_FindNewest(string report)
		{
			string strNewest = string.Empty;
			DateTime timeCreation;
			DateTime timeNewest = DateTime.Now;

			// m_reportPath is still the folder here. The file chosen is the one whose path
			// contains the base name and has the latest creation time.
			foreach (string strFile in System.IO.Directory.GetFiles(m_reportPath)) {
				if (strFile.Contains(report)) {
					timeCreation = System.IO.File.GetCreationTime(strFile);
					if (strNewest == string.Empty || DateAndTime.DateDiff(DateInterval.Second, timeNewest, timeCreation, FirstDayOfWeek.Monday, FirstWeekOfYear.System) > 0L) {
						strNewest = strFile;
						timeNewest = timeCreation;
					}
				}
			}
			return strNewest;
		}

		#endregion
	}
}
