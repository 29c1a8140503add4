/*
 * Drives the DNA absorbance screen. A Blank scan stores reference spectra. Each Measure scan turns
 * raw absorbance into a scaled curve, saves it under a running record number, lists it in
 * gridRecord and redraws picSpectrum with a movable wavelength cross. The mode switches (cuvette,
 * high concentration, optic path) share one pattern: when records exist they go through the
 * clear-data dialog, roll the control back if records survive, and otherwise drop the blank so
 * Measure stays off until a new Blank. State is shared mostly through Global.Variables
 * (archiveCurve, curveDictionary, the tempData arrays, myGPIO), with isFormLoading and
 * isInProcessing guarding handlers during load and during scans. Grid rows are newest first, so
 * row r shows curve m_numberRecords - r, and rows at or past m_numberRecords are empty
 * placeholders.
 */
namespace Q6000
{
	using System;
	using System.Drawing;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Diagnostics;
	using System.Reflection;
	using System.Threading;
	using Microsoft.Win32;
	using System.Runtime.InteropServices;
	using System.Data;
	using System.IO;
	using System.IO.Ports;
	using Microsoft.VisualBasic;
	using Global;

/// <summary>
/// One measurement session: m_numberRecords counts the curves held in Variables.curveDictionary
/// under keys 1 through m_numberRecords, and most handlers map a selected grid row back to its key
/// with that count.
/// </summary>
public class frmDNA : Form
{
	#region " Windows Form Designer generated code "
	/// <summary>
	/// Sets Variables.isFormLoading before InitializeComponent so handlers fired while designer
	/// values and Load settings are applied return at once; frmDNA_Load clears the flag at its end.
	/// isBlankData starts true so nmcWave_ValueChanged reads no curve before the first measurement.
	/// </summary>
	public frmDNA()
	{
		Global.Variables.isFormLoading = true;
		Global.Variables.isBlankData = true;
		//This call is required by the Windows Form Designer.
		InitializeComponent();
		// The global test-mode string is appended to the title; the combined Text is reused in
		// file names, the exit prompt and archiveCurve.Acquisition_Module.
		Text += Global.Variables.strTestMode;
		Global.Variables.nameCurrentClass = this.GetType().Name;
		//Resize according to Work Area.
		Height = SystemInformation.WorkingArea.Height;
		// Resizing here raises frmDNA_Resize, whose call to nmcMaxAbsorbance_ValueChanged returns
		// early because isFormLoading is still true.
		Width = SystemInformation.WorkingArea.Width;
		Icon = Global.Variables.icon;
	}

	/// <summary>
	/// Releases the component container, which owns the three timers built with it, before the base
	/// form disposes its controls.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}

	//NOTE: The following procedure is required by the Windows Form Designer
	//It can be modified using the Windows Form Designer.  
	//Do not modify it using the code editor.
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDNA));
		this.spcRecord = new System.Windows.Forms.SplitContainer();
		this.panel1 = new System.Windows.Forms.Panel();
		this.panelChart = new System.Windows.Forms.Panel();
		this.pnlMessage = new System.Windows.Forms.Panel();
		this.lblScanType = new System.Windows.Forms.Label();
		this.lblAction = new System.Windows.Forms.Label();
		this.lblBlank_TimeOut = new System.Windows.Forms.Label();
		this.lblClock = new System.Windows.Forms.Label();
		this.CheckHelpOn = new System.Windows.Forms.CheckBox();
		this.nmcMaxAbsorbance = new System.Windows.Forms.NumericUpDown();
		this.picSpectrum = new System.Windows.Forms.PictureBox();
		this.panelData = new System.Windows.Forms.Panel();
		this.txtSampleTypeValue = new System.Windows.Forms.TextBox();
		this.txtConcentration = new System.Windows.Forms.TextBox();
		this.label5 = new System.Windows.Forms.Label();
		this.nmcBaseline = new System.Windows.Forms.NumericUpDown();
		this.ckBaseline = new System.Windows.Forms.CheckBox();
		this.txtAbsorbance_260vs280 = new System.Windows.Forms.TextBox();
		this.Label3 = new System.Windows.Forms.Label();
		this.Label4 = new System.Windows.Forms.Label();
		this.Label35 = new System.Windows.Forms.Label();
		this.cboSampleType = new System.Windows.Forms.ComboBox();
		this.txtIDNumber = new System.Windows.Forms.TextBox();
		this.Label1 = new System.Windows.Forms.Label();
		this.txtSampleID = new System.Windows.Forms.TextBox();
		this.txtAbsorbance_260vs230 = new System.Windows.Forms.TextBox();
		this.txtAbsorbance_280 = new System.Windows.Forms.TextBox();
		this.lblAbsorbance_260 = new System.Windows.Forms.Label();
		this.txtAbsorbance = new System.Windows.Forms.TextBox();
		this.nmcWave = new System.Windows.Forms.NumericUpDown();
		this.lblAbsorbance = new System.Windows.Forms.Label();
		this.lblWave = new System.Windows.Forms.Label();
		this.lblAbsorbance_280 = new System.Windows.Forms.Label();
		this.txtAbsorbance_260 = new System.Windows.Forms.TextBox();
		this.panelButton = new System.Windows.Forms.Panel();
		this.btnCurveDataExport = new System.Windows.Forms.Button();
		this.grpDilutionEdit = new System.Windows.Forms.GroupBox();
		this.txtDilutionRate_New = new System.Windows.Forms.TextBox();
		this.btnReCalculate = new System.Windows.Forms.Button();
		this.chkMultiLine = new System.Windows.Forms.CheckBox();
		this.btnMeasure = new System.Windows.Forms.Button();
		this.btnSaveGraphic = new System.Windows.Forms.Button();
		this.pnlHigh_Concentration = new System.Windows.Forms.Panel();
		this.lblHighConc_Recommention = new System.Windows.Forms.Label();
		this.chkHigh_Concentration = new System.Windows.Forms.CheckBox();
		this.btnClearData = new System.Windows.Forms.Button();
		this.btnReport = new System.Windows.Forms.Button();
		this.btnExit = new System.Windows.Forms.Button();
		this.btnBlank = new System.Windows.Forms.Button();
		this.pnlCuvette = new System.Windows.Forms.Panel();
		this.chkCuvette = new System.Windows.Forms.CheckBox();
		this.grpCuvette = new System.Windows.Forms.GroupBox();
		this.txtDilutionRate = new System.Windows.Forms.TextBox();
		this.label2 = new System.Windows.Forms.Label();
		this.cboOpticPath = new System.Windows.Forms.ComboBox();
		this.groupBox2 = new System.Windows.Forms.GroupBox();
		this.optStirSpeed_None = new System.Windows.Forms.RadioButton();
		this.optStirSpeed_Low = new System.Windows.Forms.RadioButton();
		this.optStirSpeed_High = new System.Windows.Forms.RadioButton();
		this.label6 = new System.Windows.Forms.Label();
		this.chkTemperature = new System.Windows.Forms.CheckBox();
		this.gridRecord = new System.Windows.Forms.DataGridView();
		this.tmrClock = new System.Windows.Forms.Timer(this.components);
		this.tmrBlank_TimeOut = new System.Windows.Forms.Timer(this.components);
		this.tmrThermalMonitor = new System.Windows.Forms.Timer(this.components);
		this.bgwClock = new System.ComponentModel.BackgroundWorker();
		this.spcRecord.Panel1.SuspendLayout();
		this.spcRecord.Panel2.SuspendLayout();
		this.spcRecord.SuspendLayout();
		this.panel1.SuspendLayout();
		this.panelChart.SuspendLayout();
		this.pnlMessage.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.nmcMaxAbsorbance)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.picSpectrum)).BeginInit();
		this.panelData.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.nmcBaseline)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.nmcWave)).BeginInit();
		this.panelButton.SuspendLayout();
		this.grpDilutionEdit.SuspendLayout();
		this.pnlHigh_Concentration.SuspendLayout();
		this.pnlCuvette.SuspendLayout();
		this.grpCuvette.SuspendLayout();
		this.groupBox2.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.gridRecord)).BeginInit();
		this.SuspendLayout();
		// 
		// spcRecord
		// 
		this.spcRecord.Dock = System.Windows.Forms.DockStyle.Fill;
		this.spcRecord.IsSplitterFixed = true;
		this.spcRecord.Location = new System.Drawing.Point(0, 0);
		this.spcRecord.Name = "spcRecord";
		this.spcRecord.Orientation = System.Windows.Forms.Orientation.Horizontal;
		// 
		// spcRecord.Panel1
		// 
		this.spcRecord.Panel1.Controls.Add(this.panel1);
		// 
		// spcRecord.Panel2
		// 
		this.spcRecord.Panel2.Controls.Add(this.gridRecord);
		this.spcRecord.Size = new System.Drawing.Size(1018, 737);
		this.spcRecord.SplitterDistance = 620;
		this.spcRecord.TabIndex = 2;
		// 
		// panel1
		// 
		this.panel1.Controls.Add(this.panelChart);
		this.panel1.Controls.Add(this.panelData);
		this.panel1.Controls.Add(this.panelButton);
		this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.panel1.Location = new System.Drawing.Point(0, 0);
		this.panel1.Name = "panel1";
		this.panel1.Size = new System.Drawing.Size(1018, 620);
		this.panel1.TabIndex = 0;
		// 
		// panelChart
		// 
		this.panelChart.Controls.Add(this.pnlMessage);
		this.panelChart.Controls.Add(this.lblBlank_TimeOut);
		this.panelChart.Controls.Add(this.lblClock);
		this.panelChart.Controls.Add(this.CheckHelpOn);
		this.panelChart.Controls.Add(this.nmcMaxAbsorbance);
		this.panelChart.Controls.Add(this.picSpectrum);
		this.panelChart.Dock = System.Windows.Forms.DockStyle.Fill;
		this.panelChart.Location = new System.Drawing.Point(240, 0);
		this.panelChart.Name = "panelChart";
		this.panelChart.Size = new System.Drawing.Size(538, 620);
		this.panelChart.TabIndex = 2;
		// 
		// pnlMessage
		// 
		this.pnlMessage.BackColor = System.Drawing.Color.Cyan;
		this.pnlMessage.Controls.Add(this.lblScanType);
		this.pnlMessage.Controls.Add(this.lblAction);
		this.pnlMessage.Location = new System.Drawing.Point(30, 160);
		this.pnlMessage.Name = "pnlMessage";
		this.pnlMessage.Size = new System.Drawing.Size(480, 120);
		this.pnlMessage.TabIndex = 165;
		// 
		// lblScanType
		// 
		this.lblScanType.AutoSize = true;
		this.lblScanType.BackColor = System.Drawing.Color.Transparent;
		this.lblScanType.Font = new System.Drawing.Font("Arial", 9F);
		this.lblScanType.ForeColor = System.Drawing.Color.Black;
		this.lblScanType.Location = new System.Drawing.Point(14, 93);
		this.lblScanType.Name = "lblScanType";
		this.lblScanType.Size = new System.Drawing.Size(69, 15);
		this.lblScanType.TabIndex = 121;
		this.lblScanType.Text = "Blank Scan";
		this.lblScanType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.lblScanType.Visible = false;
		// 
		// lblAction
		// 
		this.lblAction.BackColor = System.Drawing.Color.Transparent;
		this.lblAction.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
		this.lblAction.ForeColor = System.Drawing.Color.Black;
		this.lblAction.Location = new System.Drawing.Point(3, 44);
		this.lblAction.Name = "lblAction";
		this.lblAction.Size = new System.Drawing.Size(475, 30);
		this.lblAction.TabIndex = 119;
		this.lblAction.Text = "Collecting Data ...";
		this.lblAction.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// lblBlank_TimeOut
		// 
		this.lblBlank_TimeOut.AutoSize = true;
		this.lblBlank_TimeOut.BackColor = System.Drawing.Color.Aqua;
		this.lblBlank_TimeOut.Location = new System.Drawing.Point(109, 15);
		this.lblBlank_TimeOut.Name = "lblBlank_TimeOut";
		this.lblBlank_TimeOut.Size = new System.Drawing.Size(371, 12);
		this.lblBlank_TimeOut.TabIndex = 128;
		this.lblBlank_TimeOut.Text = "It is recommended that a new blank be taken every 30 minutes.";
		this.lblBlank_TimeOut.Visible = false;
		// 
		// lblClock
		// 
		this.lblClock.AutoSize = true;
		this.lblClock.BackColor = System.Drawing.Color.White;
		this.lblClock.Font = new System.Drawing.Font("Arial", 9F);
		this.lblClock.Location = new System.Drawing.Point(470, 15);
		this.lblClock.Name = "lblClock";
		this.lblClock.Size = new System.Drawing.Size(38, 15);
		this.lblClock.TabIndex = 116;
		this.lblClock.Text = "Clock";
		this.lblClock.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// CheckHelpOn
		// 
		this.CheckHelpOn.AutoSize = true;
		this.CheckHelpOn.BackColor = System.Drawing.Color.White;
		this.CheckHelpOn.Font = new System.Drawing.Font("Arial", 9F);
		this.CheckHelpOn.Location = new System.Drawing.Point(21, 34);
		this.CheckHelpOn.Name = "CheckHelpOn";
		this.CheckHelpOn.Size = new System.Drawing.Size(71, 19);
		this.CheckHelpOn.TabIndex = 113;
		this.CheckHelpOn.Text = "Help On";
		this.CheckHelpOn.UseVisualStyleBackColor = false;
		this.CheckHelpOn.Visible = false;
		// 
		// nmcMaxAbsorbance
		// 
		this.nmcMaxAbsorbance.DecimalPlaces = 1;
		this.nmcMaxAbsorbance.Font = new System.Drawing.Font("Arial", 9F);
		this.nmcMaxAbsorbance.Increment = new decimal(new int[] {5, 0, 0, 65536});
		this.nmcMaxAbsorbance.Location = new System.Drawing.Point(21, 7);
		this.nmcMaxAbsorbance.Minimum = new decimal(new int[] {1, 0, 0, 0});
		this.nmcMaxAbsorbance.Name = "nmcMaxAbsorbance";
		this.nmcMaxAbsorbance.Size = new System.Drawing.Size(63, 21);
		this.nmcMaxAbsorbance.TabIndex = 114;
		this.nmcMaxAbsorbance.Value = new decimal(new int[] {100, 0, 0, 0});
		this.nmcMaxAbsorbance.ValueChanged += new System.EventHandler(this.nmcMaxAbsorbance_ValueChanged);
		// 
		// picSpectrum
		// 
		this.picSpectrum.BackColor = System.Drawing.Color.White;
		this.picSpectrum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.picSpectrum.Dock = System.Windows.Forms.DockStyle.Fill;
		this.picSpectrum.Location = new System.Drawing.Point(0, 0);
		this.picSpectrum.Name = "picSpectrum";
		this.picSpectrum.Size = new System.Drawing.Size(538, 620);
		this.picSpectrum.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
		this.picSpectrum.TabIndex = 112;
		this.picSpectrum.TabStop = false;
		this.picSpectrum.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picSpectrum_MouseMove);
		this.picSpectrum.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picSpectrum_MouseDown);
		this.picSpectrum.Paint += new System.Windows.Forms.PaintEventHandler(this.picSpectrum_Paint);
		this.picSpectrum.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picSpectrum_MouseUp);
		// 
		// panelData
		// 
		this.panelData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.panelData.Controls.Add(this.txtSampleTypeValue);
		this.panelData.Controls.Add(this.txtConcentration);
		this.panelData.Controls.Add(this.label5);
		this.panelData.Controls.Add(this.nmcBaseline);
		this.panelData.Controls.Add(this.ckBaseline);
		this.panelData.Controls.Add(this.txtAbsorbance_260vs280);
		this.panelData.Controls.Add(this.Label3);
		this.panelData.Controls.Add(this.Label4);
		this.panelData.Controls.Add(this.Label35);
		this.panelData.Controls.Add(this.cboSampleType);
		this.panelData.Controls.Add(this.txtIDNumber);
		this.panelData.Controls.Add(this.Label1);
		this.panelData.Controls.Add(this.txtSampleID);
		this.panelData.Controls.Add(this.txtAbsorbance_260vs230);
		this.panelData.Controls.Add(this.txtAbsorbance_280);
		this.panelData.Controls.Add(this.lblAbsorbance_260);
		this.panelData.Controls.Add(this.txtAbsorbance);
		this.panelData.Controls.Add(this.nmcWave);
		this.panelData.Controls.Add(this.lblAbsorbance);
		this.panelData.Controls.Add(this.lblWave);
		this.panelData.Controls.Add(this.lblAbsorbance_280);
		this.panelData.Controls.Add(this.txtAbsorbance_260);
		this.panelData.Dock = System.Windows.Forms.DockStyle.Right;
		this.panelData.Location = new System.Drawing.Point(778, 0);
		this.panelData.Name = "panelData";
		this.panelData.Size = new System.Drawing.Size(240, 620);
		this.panelData.TabIndex = 1;
		// 
		// txtSampleTypeValue
		// 
		this.txtSampleTypeValue.BackColor = System.Drawing.SystemColors.Window;
		this.txtSampleTypeValue.Font = new System.Drawing.Font("Arial", 9F);
		this.txtSampleTypeValue.Location = new System.Drawing.Point(180, 50);
		this.txtSampleTypeValue.Name = "txtSampleTypeValue";
		this.txtSampleTypeValue.ReadOnly = true;
		this.txtSampleTypeValue.Size = new System.Drawing.Size(40, 21);
		this.txtSampleTypeValue.TabIndex = 88;
		this.txtSampleTypeValue.Text = "0";
		this.txtSampleTypeValue.Leave += new System.EventHandler(this.txtSampleTypeValue_Leave);
		this.txtSampleTypeValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSampleTypeValue_KeyPress);
		// 
		// txtConcentration
		// 
		this.txtConcentration.BackColor = System.Drawing.SystemColors.Window;
		this.txtConcentration.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.txtConcentration.Location = new System.Drawing.Point(160, 290);
		this.txtConcentration.Name = "txtConcentration";
		this.txtConcentration.ReadOnly = true;
		this.txtConcentration.Size = new System.Drawing.Size(60, 21);
		this.txtConcentration.TabIndex = 87;
		this.txtConcentration.TabStop = false;
		// 
		// label5
		// 
		this.label5.AutoSize = true;
		this.label5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.label5.Location = new System.Drawing.Point(17, 290);
		this.label5.Name = "label5";
		this.label5.Size = new System.Drawing.Size(132, 15);
		this.label5.TabIndex = 86;
		this.label5.Text = "Concentration (ng / uL)";
		// 
		// nmcBaseline
		// 
		this.nmcBaseline.Font = new System.Drawing.Font("Arial", 9F);
		this.nmcBaseline.Location = new System.Drawing.Point(160, 80);
		this.nmcBaseline.Maximum = new decimal(new int[] {360, 0, 0, 0});
		this.nmcBaseline.Minimum = new decimal(new int[] {200, 0, 0, 0});
		this.nmcBaseline.Name = "nmcBaseline";
		this.nmcBaseline.Size = new System.Drawing.Size(60, 21);
		this.nmcBaseline.TabIndex = 82;
		this.nmcBaseline.Value = new decimal(new int[] {340, 0, 0, 0});
		// 
		// ckBaseline
		// 
		this.ckBaseline.AutoSize = true;
		this.ckBaseline.Checked = true;
		this.ckBaseline.CheckState = System.Windows.Forms.CheckState.Checked;
		this.ckBaseline.Font = new System.Drawing.Font("Arial", 9F);
		this.ckBaseline.Location = new System.Drawing.Point(74, 80);
		this.ckBaseline.Name = "ckBaseline";
		this.ckBaseline.Size = new System.Drawing.Size(75, 19);
		this.ckBaseline.TabIndex = 81;
		this.ckBaseline.Text = "Baseline";
		this.ckBaseline.UseVisualStyleBackColor = true;
		// 
		// txtAbsorbance_260vs280
		// 
		this.txtAbsorbance_260vs280.BackColor = System.Drawing.SystemColors.Window;
		this.txtAbsorbance_260vs280.Font = new System.Drawing.Font("Arial", 9F);
		this.txtAbsorbance_260vs280.Location = new System.Drawing.Point(160, 230);
		this.txtAbsorbance_260vs280.Name = "txtAbsorbance_260vs280";
		this.txtAbsorbance_260vs280.ReadOnly = true;
		this.txtAbsorbance_260vs280.Size = new System.Drawing.Size(60, 21);
		this.txtAbsorbance_260vs280.TabIndex = 77;
		this.txtAbsorbance_260vs280.TabStop = false;
		// 
		// Label3
		// 
		this.Label3.AutoSize = true;
		this.Label3.Font = new System.Drawing.Font("Arial", 9F);
		this.Label3.Location = new System.Drawing.Point(91, 230);
		this.Label3.Name = "Label3";
		this.Label3.Size = new System.Drawing.Size(58, 15);
		this.Label3.TabIndex = 74;
		this.Label3.Text = "260 / 280";
		// 
		// Label4
		// 
		this.Label4.AutoSize = true;
		this.Label4.Font = new System.Drawing.Font("Arial", 9F);
		this.Label4.Location = new System.Drawing.Point(91, 260);
		this.Label4.Name = "Label4";
		this.Label4.Size = new System.Drawing.Size(58, 15);
		this.Label4.TabIndex = 80;
		this.Label4.Text = "260 / 230";
		// 
		// Label35
		// 
		this.Label35.AutoSize = true;
		this.Label35.Font = new System.Drawing.Font("Arial", 9F);
		this.Label35.Location = new System.Drawing.Point(13, 23);
		this.Label35.Name = "Label35";
		this.Label35.Size = new System.Drawing.Size(65, 15);
		this.Label35.TabIndex = 68;
		this.Label35.Text = "Sample ID";
		// 
		// cboSampleType
		// 
		this.cboSampleType.Font = new System.Drawing.Font("Arial", 9F);
		this.cboSampleType.FormattingEnabled = true;
		this.cboSampleType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.cboSampleType.Items.AddRange(new object[] {
			"dsDNA",
			"ssDNA",
			"RNA",
			"Other"});
		this.cboSampleType.Location = new System.Drawing.Point(94, 50);
		this.cboSampleType.Name = "cboSampleType";
		this.cboSampleType.Size = new System.Drawing.Size(80, 23);
		this.cboSampleType.TabIndex = 76;
		this.cboSampleType.Text = "dsDNA";
		this.cboSampleType.SelectedIndexChanged += new System.EventHandler(this.cboSampleType_SelectedIndexChanged);
		this.cboSampleType.Leave += new System.EventHandler(this.cboSampleType_Leave);
		this.cboSampleType.TextChanged += new System.EventHandler(this.cboSampleType_TextChanged);
		// 
		// txtIDNumber
		// 
		this.txtIDNumber.BackColor = System.Drawing.SystemColors.Window;
		this.txtIDNumber.Font = new System.Drawing.Font("Arial", 9F);
		this.txtIDNumber.Location = new System.Drawing.Point(180, 20);
		this.txtIDNumber.Name = "txtIDNumber";
		this.txtIDNumber.ReadOnly = true;
		this.txtIDNumber.Size = new System.Drawing.Size(40, 21);
		this.txtIDNumber.TabIndex = 66;
		this.txtIDNumber.Text = "0";
		// 
		// Label1
		// 
		this.Label1.AutoSize = true;
		this.Label1.Font = new System.Drawing.Font("Arial", 9F);
		this.Label1.Location = new System.Drawing.Point(7, 53);
		this.Label1.Name = "Label1";
		this.Label1.Size = new System.Drawing.Size(75, 15);
		this.Label1.TabIndex = 78;
		this.Label1.Text = "Sample type";
		// 
		// txtSampleID
		// 
		this.txtSampleID.Font = new System.Drawing.Font("Arial", 9F);
		this.txtSampleID.Location = new System.Drawing.Point(84, 20);
		this.txtSampleID.Name = "txtSampleID";
		this.txtSampleID.Size = new System.Drawing.Size(90, 21);
		this.txtSampleID.TabIndex = 64;
		this.txtSampleID.Text = "My Sample";
		this.txtSampleID.TextChanged += new System.EventHandler(this.txtSampleID_TextChanged);
		// 
		// txtAbsorbance_260vs230
		// 
		this.txtAbsorbance_260vs230.BackColor = System.Drawing.SystemColors.Window;
		this.txtAbsorbance_260vs230.Font = new System.Drawing.Font("Arial", 9F);
		this.txtAbsorbance_260vs230.Location = new System.Drawing.Point(160, 260);
		this.txtAbsorbance_260vs230.Name = "txtAbsorbance_260vs230";
		this.txtAbsorbance_260vs230.ReadOnly = true;
		this.txtAbsorbance_260vs230.Size = new System.Drawing.Size(60, 21);
		this.txtAbsorbance_260vs230.TabIndex = 79;
		this.txtAbsorbance_260vs230.TabStop = false;
		// 
		// txtAbsorbance_280
		// 
		this.txtAbsorbance_280.BackColor = System.Drawing.SystemColors.Window;
		this.txtAbsorbance_280.Font = new System.Drawing.Font("Arial", 9F);
		this.txtAbsorbance_280.Location = new System.Drawing.Point(160, 200);
		this.txtAbsorbance_280.Name = "txtAbsorbance_280";
		this.txtAbsorbance_280.ReadOnly = true;
		this.txtAbsorbance_280.Size = new System.Drawing.Size(60, 21);
		this.txtAbsorbance_280.TabIndex = 75;
		this.txtAbsorbance_280.TabStop = false;
		// 
		// lblAbsorbance_260
		// 
		this.lblAbsorbance_260.AutoSize = true;
		this.lblAbsorbance_260.Font = new System.Drawing.Font("Arial", 9F);
		this.lblAbsorbance_260.Location = new System.Drawing.Point(27, 170);
		this.lblAbsorbance_260.Name = "lblAbsorbance_260";
		this.lblAbsorbance_260.Size = new System.Drawing.Size(122, 15);
		this.lblAbsorbance_260.TabIndex = 69;
		this.lblAbsorbance_260.Text = "260 nm Abs (10 mm)";
		// 
		// txtAbsorbance
		// 
		this.txtAbsorbance.BackColor = System.Drawing.SystemColors.Window;
		this.txtAbsorbance.Font = new System.Drawing.Font("Arial", 9F);
		this.txtAbsorbance.Location = new System.Drawing.Point(160, 140);
		this.txtAbsorbance.Name = "txtAbsorbance";
		this.txtAbsorbance.ReadOnly = true;
		this.txtAbsorbance.Size = new System.Drawing.Size(60, 21);
		this.txtAbsorbance.TabIndex = 70;
		this.txtAbsorbance.TabStop = false;
		// 
		// nmcWave
		// 
		this.nmcWave.Font = new System.Drawing.Font("Arial", 9F);
		this.nmcWave.Location = new System.Drawing.Point(160, 110);
		this.nmcWave.Maximum = new decimal(new int[] {360, 0, 0, 0});
		this.nmcWave.Minimum = new decimal(new int[] {1, 0, 0, 0});
		this.nmcWave.Name = "nmcWave";
		this.nmcWave.Size = new System.Drawing.Size(60, 21);
		this.nmcWave.TabIndex = 72;
		this.nmcWave.Value = new decimal(new int[] {260, 0, 0, 0});
		this.nmcWave.ValueChanged += new System.EventHandler(this.nmcWave_ValueChanged);
		// 
		// lblAbsorbance
		// 
		this.lblAbsorbance.AutoSize = true;
		this.lblAbsorbance.Font = new System.Drawing.Font("Arial", 9F);
		this.lblAbsorbance.Location = new System.Drawing.Point(50, 140);
		this.lblAbsorbance.Name = "lblAbsorbance";
		this.lblAbsorbance.Size = new System.Drawing.Size(99, 15);
		this.lblAbsorbance.TabIndex = 67;
		this.lblAbsorbance.Text = "SW Abs (10 mm)";
		// 
		// lblWave
		// 
		this.lblWave.AutoSize = true;
		this.lblWave.Font = new System.Drawing.Font("Arial", 9F);
		this.lblWave.Location = new System.Drawing.Point(102, 110);
		this.lblWave.Name = "lblWave";
		this.lblWave.Size = new System.Drawing.Size(47, 15);
		this.lblWave.TabIndex = 65;
		this.lblWave.Text = "SW nm";
		// 
		// lblAbsorbance_280
		// 
		this.lblAbsorbance_280.AutoSize = true;
		this.lblAbsorbance_280.Font = new System.Drawing.Font("Arial", 9F);
		this.lblAbsorbance_280.Location = new System.Drawing.Point(27, 200);
		this.lblAbsorbance_280.Name = "lblAbsorbance_280";
		this.lblAbsorbance_280.Size = new System.Drawing.Size(122, 15);
		this.lblAbsorbance_280.TabIndex = 73;
		this.lblAbsorbance_280.Text = "280 nm Abs (10 mm)";
		// 
		// txtAbsorbance_260
		// 
		this.txtAbsorbance_260.BackColor = System.Drawing.SystemColors.Window;
		this.txtAbsorbance_260.Font = new System.Drawing.Font("Arial", 9F);
		this.txtAbsorbance_260.Location = new System.Drawing.Point(160, 170);
		this.txtAbsorbance_260.Name = "txtAbsorbance_260";
		this.txtAbsorbance_260.ReadOnly = true;
		this.txtAbsorbance_260.Size = new System.Drawing.Size(60, 21);
		this.txtAbsorbance_260.TabIndex = 71;
		this.txtAbsorbance_260.TabStop = false;
		// 
		// panelButton
		// 
		this.panelButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.panelButton.Controls.Add(this.btnCurveDataExport);
		this.panelButton.Controls.Add(this.chkMultiLine);
		this.panelButton.Controls.Add(this.btnMeasure);
		this.panelButton.Controls.Add(this.btnSaveGraphic);
		this.panelButton.Controls.Add(this.pnlHigh_Concentration);
		this.panelButton.Controls.Add(this.btnClearData);
		this.panelButton.Controls.Add(this.btnReport);
		this.panelButton.Controls.Add(this.btnExit);
		this.panelButton.Controls.Add(this.btnBlank);
		this.panelButton.Controls.Add(this.pnlCuvette);
		this.panelButton.Dock = System.Windows.Forms.DockStyle.Left;
		this.panelButton.Location = new System.Drawing.Point(0, 0);
		this.panelButton.Name = "panelButton";
		this.panelButton.Size = new System.Drawing.Size(240, 620);
		this.panelButton.TabIndex = 0;
		// 
		// btnCurveDataExport
		// 
		this.btnCurveDataExport.Font = new System.Drawing.Font("Arial", 9F);
		this.btnCurveDataExport.Location = new System.Drawing.Point(3, 580);
		this.btnCurveDataExport.Name = "btnCurveDataExport";
		this.btnCurveDataExport.Size = new System.Drawing.Size(232, 36);
		this.btnCurveDataExport.TabIndex = 138;
		this.btnCurveDataExport.Text = "Curve Data Export";
		this.btnCurveDataExport.UseVisualStyleBackColor = true;
		this.btnCurveDataExport.Click += new System.EventHandler(this.btnCurveDataExport_Click);
		// 
		// grpDilutionEdit
		// 
		this.grpDilutionEdit.Controls.Add(this.txtDilutionRate_New);
		this.grpDilutionEdit.Controls.Add(this.btnReCalculate);
		this.grpDilutionEdit.Font = new System.Drawing.Font("Arial", 9F);
		this.grpDilutionEdit.Location = new System.Drawing.Point(3, 236);
		this.grpDilutionEdit.Name = "grpDilutionEdit";
		this.grpDilutionEdit.Size = new System.Drawing.Size(215, 50);
		this.grpDilutionEdit.TabIndex = 126;
		this.grpDilutionEdit.TabStop = false;
		this.grpDilutionEdit.Text = "Apply  New  Dilution  Rate";
		// 
		// txtDilutionRate_New
		// 
		this.txtDilutionRate_New.Font = new System.Drawing.Font("Arial", 9F);
		this.txtDilutionRate_New.Location = new System.Drawing.Point(143, 20);
		this.txtDilutionRate_New.Name = "txtDilutionRate_New";
		this.txtDilutionRate_New.Size = new System.Drawing.Size(62, 21);
		this.txtDilutionRate_New.TabIndex = 137;
		this.txtDilutionRate_New.Text = "1";
		this.txtDilutionRate_New.Leave += new System.EventHandler(this.Decimal_TextBox_Leave);
		this.txtDilutionRate_New.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Decimal_TextBox_KeyPress);
		// 
		// btnReCalculate
		// 
		this.btnReCalculate.Font = new System.Drawing.Font("Arial", 9F);
		this.btnReCalculate.Location = new System.Drawing.Point(11, 19);
		this.btnReCalculate.Name = "btnReCalculate";
		this.btnReCalculate.Size = new System.Drawing.Size(126, 25);
		this.btnReCalculate.TabIndex = 136;
		this.btnReCalculate.Text = "Re-Calculate";
		this.btnReCalculate.UseVisualStyleBackColor = true;
		this.btnReCalculate.Click += new System.EventHandler(this.btnReCalculate_Click);
		// 
		// chkMultiLine
		// 
		this.chkMultiLine.AutoSize = true;
		this.chkMultiLine.BackColor = System.Drawing.SystemColors.Control;
		this.chkMultiLine.Font = new System.Drawing.Font("Arial", 9F);
		this.chkMultiLine.Location = new System.Drawing.Point(15, 555);
		this.chkMultiLine.Name = "chkMultiLine";
		this.chkMultiLine.Size = new System.Drawing.Size(203, 19);
		this.chkMultiLine.TabIndex = 64;
		this.chkMultiLine.Text = "Multiple Sample Spectra Display";
		this.chkMultiLine.UseVisualStyleBackColor = false;
		this.chkMultiLine.CheckedChanged += new System.EventHandler(this.chkMultiLine_CheckedChanged);
		// 
		// btnMeasure
		// 
		this.btnMeasure.BackColor = System.Drawing.SystemColors.Control;
		this.btnMeasure.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.btnMeasure.Location = new System.Drawing.Point(3, 140);
		this.btnMeasure.Name = "btnMeasure";
		this.btnMeasure.Size = new System.Drawing.Size(230, 36);
		this.btnMeasure.TabIndex = 78;
		this.btnMeasure.Text = "Measure";
		this.btnMeasure.UseVisualStyleBackColor = true;
		this.btnMeasure.Click += new System.EventHandler(this.btnMeasure_Click);
		// 
		// btnSaveGraphic
		// 
		this.btnSaveGraphic.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.btnSaveGraphic.Location = new System.Drawing.Point(123, 45);
		this.btnSaveGraphic.Name = "btnSaveGraphic";
		this.btnSaveGraphic.Size = new System.Drawing.Size(112, 36);
		this.btnSaveGraphic.TabIndex = 77;
		this.btnSaveGraphic.Text = "Save Graph";
		this.btnSaveGraphic.UseVisualStyleBackColor = true;
		this.btnSaveGraphic.Click += new System.EventHandler(this.btnSaveGraphic_Click);
		// 
		// pnlHigh_Concentration
		// 
		this.pnlHigh_Concentration.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.pnlHigh_Concentration.Controls.Add(this.lblHighConc_Recommention);
		this.pnlHigh_Concentration.Controls.Add(this.chkHigh_Concentration);
		this.pnlHigh_Concentration.Location = new System.Drawing.Point(5, 190);
		this.pnlHigh_Concentration.Name = "pnlHigh_Concentration";
		this.pnlHigh_Concentration.Size = new System.Drawing.Size(228, 55);
		this.pnlHigh_Concentration.TabIndex = 125;
		// 
		// lblHighConc_Recommention
		// 
		this.lblHighConc_Recommention.AutoSize = true;
		this.lblHighConc_Recommention.Font = new System.Drawing.Font("Arial", 9F);
		this.lblHighConc_Recommention.Location = new System.Drawing.Point(24, 27);
		this.lblHighConc_Recommention.Name = "lblHighConc_Recommention";
		this.lblHighConc_Recommention.Size = new System.Drawing.Size(174, 15);
		this.lblHighConc_Recommention.TabIndex = 70;
		this.lblHighConc_Recommention.Text = "1000 ng/uL or higher (dsDNA) \r\n";
		// 
		// chkHigh_Concentration
		// 
		this.chkHigh_Concentration.AutoSize = true;
		this.chkHigh_Concentration.Font = new System.Drawing.Font("Arial", 9F);
		this.chkHigh_Concentration.Location = new System.Drawing.Point(9, 5);
		this.chkHigh_Concentration.Name = "chkHigh_Concentration";
		this.chkHigh_Concentration.Size = new System.Drawing.Size(135, 19);
		this.chkHigh_Concentration.TabIndex = 70;
		this.chkHigh_Concentration.Text = "High Concentration ";
		this.chkHigh_Concentration.UseVisualStyleBackColor = true;
		this.chkHigh_Concentration.CheckedChanged += new System.EventHandler(this.chkHigh_Concentration_CheckedChanged);
		// 
		// btnClearData
		// 
		this.btnClearData.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.btnClearData.Location = new System.Drawing.Point(123, 5);
		this.btnClearData.Name = "btnClearData";
		this.btnClearData.Size = new System.Drawing.Size(112, 36);
		this.btnClearData.TabIndex = 75;
		this.btnClearData.Text = "Clear Data Table";
		this.btnClearData.UseVisualStyleBackColor = true;
		this.btnClearData.Click += new System.EventHandler(this.btnClearData_Click);
		// 
		// btnReport
		// 
		this.btnReport.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.btnReport.Location = new System.Drawing.Point(5, 45);
		this.btnReport.Name = "btnReport";
		this.btnReport.Size = new System.Drawing.Size(112, 36);
		this.btnReport.TabIndex = 76;
		this.btnReport.Text = "Export to Excel ";
		this.btnReport.UseVisualStyleBackColor = true;
		this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
		// 
		// btnExit
		// 
		this.btnExit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.btnExit.Location = new System.Drawing.Point(5, 5);
		this.btnExit.Name = "btnExit";
		this.btnExit.Size = new System.Drawing.Size(112, 36);
		this.btnExit.TabIndex = 73;
		this.btnExit.Text = "Exit";
		this.btnExit.UseVisualStyleBackColor = true;
		this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
		// 
		// btnBlank
		// 
		this.btnBlank.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.btnBlank.Location = new System.Drawing.Point(5, 85);
		this.btnBlank.Name = "btnBlank";
		this.btnBlank.Size = new System.Drawing.Size(112, 36);
		this.btnBlank.TabIndex = 74;
		this.btnBlank.Text = "Blank";
		this.btnBlank.UseVisualStyleBackColor = true;
		this.btnBlank.Click += new System.EventHandler(this.btnBlank_Click);
		// 
		// pnlCuvette
		// 
		this.pnlCuvette.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.pnlCuvette.Controls.Add(this.chkCuvette);
		this.pnlCuvette.Controls.Add(this.grpDilutionEdit);
		this.pnlCuvette.Controls.Add(this.grpCuvette);
		this.pnlCuvette.Location = new System.Drawing.Point(5, 252);
		this.pnlCuvette.Name = "pnlCuvette";
		this.pnlCuvette.Size = new System.Drawing.Size(228, 295);
		this.pnlCuvette.TabIndex = 89;
		// 
		// chkCuvette
		// 
		this.chkCuvette.AutoSize = true;
		this.chkCuvette.Font = new System.Drawing.Font("Arial", 9F);
		this.chkCuvette.Location = new System.Drawing.Point(10, 7);
		this.chkCuvette.Name = "chkCuvette";
		this.chkCuvette.Size = new System.Drawing.Size(93, 19);
		this.chkCuvette.TabIndex = 125;
		this.chkCuvette.Text = "Cuvette Mod";
		this.chkCuvette.UseVisualStyleBackColor = true;
		this.chkCuvette.CheckedChanged += new System.EventHandler(this.chkCuvette_CheckedChanged);
		// 
		// grpCuvette
		// 
		this.grpCuvette.Controls.Add(this.txtDilutionRate);
		this.grpCuvette.Controls.Add(this.label2);
		this.grpCuvette.Controls.Add(this.cboOpticPath);
		this.grpCuvette.Controls.Add(this.groupBox2);
		this.grpCuvette.Controls.Add(this.label6);
		this.grpCuvette.Controls.Add(this.chkTemperature);
		this.grpCuvette.Enabled = false;
		this.grpCuvette.Location = new System.Drawing.Point(5, 25);
		this.grpCuvette.Name = "grpCuvette";
		this.grpCuvette.Size = new System.Drawing.Size(215, 205);
		this.grpCuvette.TabIndex = 126;
		this.grpCuvette.TabStop = false;
		// 
		// txtDilutionRate
		// 
		this.txtDilutionRate.BackColor = System.Drawing.SystemColors.Window;
		this.txtDilutionRate.Font = new System.Drawing.Font("Arial", 9F);
		this.txtDilutionRate.Location = new System.Drawing.Point(104, 45);
		this.txtDilutionRate.Name = "txtDilutionRate";
		this.txtDilutionRate.Size = new System.Drawing.Size(100, 21);
		this.txtDilutionRate.TabIndex = 135;
		this.txtDilutionRate.Text = "1";
		this.txtDilutionRate.Leave += new System.EventHandler(this.Decimal_TextBox_Leave);
		this.txtDilutionRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Decimal_TextBox_KeyPress);
		// 
		// label2
		// 
		this.label2.AutoSize = true;
		this.label2.Font = new System.Drawing.Font("Arial", 9F);
		this.label2.Location = new System.Drawing.Point(10, 45);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(78, 15);
		this.label2.TabIndex = 134;
		this.label2.Text = "Dilution Rate";
		// 
		// cboOpticPath
		// 
		this.cboOpticPath.Enabled = false;
		this.cboOpticPath.Font = new System.Drawing.Font("Arial", 9F);
		this.cboOpticPath.FormattingEnabled = true;
		this.cboOpticPath.Items.AddRange(new object[] {
			"10 mm",
			"  5 mm",
			"  2 mm",
			"  1 mm"});
		this.cboOpticPath.Location = new System.Drawing.Point(104, 15);
		this.cboOpticPath.Name = "cboOpticPath";
		this.cboOpticPath.Size = new System.Drawing.Size(100, 23);
		this.cboOpticPath.TabIndex = 124;
		this.cboOpticPath.Text = "10 mm";
		this.cboOpticPath.SelectedIndexChanged += new System.EventHandler(this.cboOpticPath_SelectedIndexChanged);
		this.cboOpticPath.TextChanged += new System.EventHandler(this.cboOpticPath_TextChanged);
		// 
		// groupBox2
		// 
		this.groupBox2.Controls.Add(this.optStirSpeed_None);
		this.groupBox2.Controls.Add(this.optStirSpeed_Low);
		this.groupBox2.Controls.Add(this.optStirSpeed_High);
		this.groupBox2.Font = new System.Drawing.Font("Arial", 9F);
		this.groupBox2.Location = new System.Drawing.Point(12, 105);
		this.groupBox2.Name = "groupBox2";
		this.groupBox2.Size = new System.Drawing.Size(190, 90);
		this.groupBox2.TabIndex = 123;
		this.groupBox2.TabStop = false;
		this.groupBox2.Text = "Stir Control";
		// 
		// optStirSpeed_None
		// 
		this.optStirSpeed_None.AutoSize = true;
		this.optStirSpeed_None.Checked = true;
		this.optStirSpeed_None.Font = new System.Drawing.Font("Arial", 9F);
		this.optStirSpeed_None.Location = new System.Drawing.Point(15, 23);
		this.optStirSpeed_None.Name = "optStirSpeed_None";
		this.optStirSpeed_None.Size = new System.Drawing.Size(55, 19);
		this.optStirSpeed_None.TabIndex = 126;
		this.optStirSpeed_None.TabStop = true;
		this.optStirSpeed_None.Text = "None";
		this.optStirSpeed_None.UseVisualStyleBackColor = true;
		this.optStirSpeed_None.CheckedChanged += new System.EventHandler(this.optStirSpeed_Changed);
		// 
		// optStirSpeed_Low
		// 
		this.optStirSpeed_Low.AutoSize = true;
		this.optStirSpeed_Low.Font = new System.Drawing.Font("Arial", 9F);
		this.optStirSpeed_Low.Location = new System.Drawing.Point(15, 41);
		this.optStirSpeed_Low.Name = "optStirSpeed_Low";
		this.optStirSpeed_Low.Size = new System.Drawing.Size(148, 19);
		this.optStirSpeed_Low.TabIndex = 124;
		this.optStirSpeed_Low.Text = "Low Speed (150 RPM)";
		this.optStirSpeed_Low.UseVisualStyleBackColor = true;
		this.optStirSpeed_Low.CheckedChanged += new System.EventHandler(this.optStirSpeed_Changed);
		// 
		// optStirSpeed_High
		// 
		this.optStirSpeed_High.AutoSize = true;
		this.optStirSpeed_High.Font = new System.Drawing.Font("Arial", 9F);
		this.optStirSpeed_High.Location = new System.Drawing.Point(15, 60);
		this.optStirSpeed_High.Name = "optStirSpeed_High";
		this.optStirSpeed_High.Size = new System.Drawing.Size(151, 19);
		this.optStirSpeed_High.TabIndex = 125;
		this.optStirSpeed_High.Text = "High Speed (600 RPM)\r\n";
		this.optStirSpeed_High.UseVisualStyleBackColor = true;
		this.optStirSpeed_High.CheckedChanged += new System.EventHandler(this.optStirSpeed_Changed);
		// 
		// label6
		// 
		this.label6.AutoSize = true;
		this.label6.Font = new System.Drawing.Font("Arial", 9F);
		this.label6.Location = new System.Drawing.Point(10, 15);
		this.label6.Name = "label6";
		this.label6.Size = new System.Drawing.Size(63, 15);
		this.label6.TabIndex = 123;
		this.label6.Text = "Optic Path";
		// 
		// chkTemperature
		// 
		this.chkTemperature.AutoSize = true;
		this.chkTemperature.Font = new System.Drawing.Font("Arial", 9F);
		this.chkTemperature.Location = new System.Drawing.Point(9, 80);
		this.chkTemperature.Name = "chkTemperature";
		this.chkTemperature.Size = new System.Drawing.Size(94, 19);
		this.chkTemperature.TabIndex = 72;
		this.chkTemperature.Text = "Heat (37 °C)";
		this.chkTemperature.UseVisualStyleBackColor = true;
		this.chkTemperature.CheckedChanged += new System.EventHandler(this.chkTemperature_CheckedChanged);
		// 
		// gridRecord
		// 
		this.gridRecord.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
		this.gridRecord.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
		this.gridRecord.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		this.gridRecord.Dock = System.Windows.Forms.DockStyle.Fill;
		this.gridRecord.Location = new System.Drawing.Point(0, 0);
		this.gridRecord.Name = "gridRecord";
		dataGridViewCellStyle1.Format = "N0";
		dataGridViewCellStyle1.NullValue = null;
		this.gridRecord.RowsDefaultCellStyle = dataGridViewCellStyle1;
		this.gridRecord.RowTemplate.Height = 23;
		this.gridRecord.Size = new System.Drawing.Size(1018, 113);
		this.gridRecord.TabIndex = 104;
		this.gridRecord.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridRecord_CellClick);
		this.gridRecord.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.gridRecord_DataError);
		this.gridRecord.SelectionChanged += new System.EventHandler(this.gridRecord_SelectionChanged);
		// 
		// tmrClock
		// 
		this.tmrClock.Enabled = true;
		this.tmrClock.Interval = 1000;
		this.tmrClock.Tick += new System.EventHandler(this.tmrClock_Tick);
		// 
		// tmrBlank_TimeOut
		// 
		this.tmrBlank_TimeOut.Interval = 1000;
		this.tmrBlank_TimeOut.Tick += new System.EventHandler(this.tmrBlank_TimeOut_Tick);
		// 
		// tmrThermalMonitor
		// 
		this.tmrThermalMonitor.Tick += new System.EventHandler(this.tmrThermalMonitor_Tick);
		// 
		// frmDNA
		// 
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		this.AutoSize = true;
		this.ClientSize = new System.Drawing.Size(1018, 737);
		this.Controls.Add(this.spcRecord);
		this.DoubleBuffered = true;
		this.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.MaximizeBox = false;
		this.MinimumSize = new System.Drawing.Size(1024, 766);
		this.Name = "frmDNA";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "DNA";
		this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
		this.Load += new System.EventHandler(this.frmDNA_Load);
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDNA_FormClosing);
		this.Resize += new System.EventHandler(this.frmDNA_Resize);
		this.spcRecord.Panel1.ResumeLayout(false);
		this.spcRecord.Panel2.ResumeLayout(false);
		this.spcRecord.ResumeLayout(false);
		this.panel1.ResumeLayout(false);
		this.panelChart.ResumeLayout(false);
		this.panelChart.PerformLayout();
		this.pnlMessage.ResumeLayout(false);
		this.pnlMessage.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.nmcMaxAbsorbance)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.picSpectrum)).EndInit();
		this.panelData.ResumeLayout(false);
		this.panelData.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.nmcBaseline)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.nmcWave)).EndInit();
		this.panelButton.ResumeLayout(false);
		this.panelButton.PerformLayout();
		this.grpDilutionEdit.ResumeLayout(false);
		this.grpDilutionEdit.PerformLayout();
		this.pnlHigh_Concentration.ResumeLayout(false);
		this.pnlHigh_Concentration.PerformLayout();
		this.pnlCuvette.ResumeLayout(false);
		this.pnlCuvette.PerformLayout();
		this.grpCuvette.ResumeLayout(false);
		this.grpCuvette.PerformLayout();
		this.groupBox2.ResumeLayout(false);
		this.groupBox2.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.gridRecord)).EndInit();
		this.ResumeLayout(false);
	}

	/// <summary>
	/// Container passed to the three Timer constructors, so Dispose stops and releases them
	/// together.
	/// </summary>
	private System.ComponentModel.IContainer components;

	private System.Windows.Forms.SplitContainer spcRecord;
	internal System.Windows.Forms.DataGridView gridRecord;
	internal System.Windows.Forms.Timer tmrClock;
	private System.Windows.Forms.Panel panel1;
	private System.Windows.Forms.Panel panelButton;
	private System.Windows.Forms.Panel panelChart;
	private System.Windows.Forms.Panel panelData;

	internal System.Windows.Forms.CheckBox chkMultiLine;
	internal System.Windows.Forms.NumericUpDown nmcBaseline;
	internal System.Windows.Forms.CheckBox ckBaseline;
	internal System.Windows.Forms.TextBox txtAbsorbance_260vs280;
	internal System.Windows.Forms.Label Label3;
	internal System.Windows.Forms.Label Label4;
	internal System.Windows.Forms.Label Label35;
	internal System.Windows.Forms.ComboBox cboSampleType;
	internal System.Windows.Forms.TextBox txtIDNumber;
	internal System.Windows.Forms.Label Label1;
	internal System.Windows.Forms.TextBox txtSampleID;
	internal System.Windows.Forms.TextBox txtAbsorbance_260vs230;
	internal System.Windows.Forms.TextBox txtAbsorbance_280;
	internal System.Windows.Forms.Label lblAbsorbance_260;
	internal System.Windows.Forms.TextBox txtAbsorbance;
	internal System.Windows.Forms.NumericUpDown nmcWave;
	internal System.Windows.Forms.Label lblAbsorbance;
	internal System.Windows.Forms.Label lblWave;
	internal System.Windows.Forms.Label lblAbsorbance_280;
	internal System.Windows.Forms.TextBox txtAbsorbance_260;
	internal System.Windows.Forms.TextBox txtConcentration;
	internal System.Windows.Forms.Label label5;
	internal System.Windows.Forms.PictureBox picSpectrum;
	internal System.Windows.Forms.CheckBox CheckHelpOn;
	internal System.Windows.Forms.NumericUpDown nmcMaxAbsorbance;
	internal System.Windows.Forms.Label lblClock;
	internal System.Windows.Forms.Button btnMeasure;
	internal System.Windows.Forms.Button btnSaveGraphic;
	internal System.Windows.Forms.Button btnClearData;
	internal System.Windows.Forms.Button btnReport;
	internal System.Windows.Forms.Button btnExit;
	internal System.Windows.Forms.Button btnBlank;
	private System.Windows.Forms.GroupBox grpCuvette;
	private System.Windows.Forms.GroupBox groupBox2;
	internal System.Windows.Forms.RadioButton optStirSpeed_None;
	internal System.Windows.Forms.RadioButton optStirSpeed_Low;
	internal System.Windows.Forms.RadioButton optStirSpeed_High;
	private System.Windows.Forms.Label label6;
	private System.Windows.Forms.CheckBox chkTemperature;
	private System.Windows.Forms.Panel pnlHigh_Concentration;
	internal System.Windows.Forms.Label lblHighConc_Recommention;
	private System.Windows.Forms.CheckBox chkHigh_Concentration;
	
	internal System.Windows.Forms.TextBox txtSampleTypeValue;
	
	private System.Windows.Forms.Label lblBlank_TimeOut;
	internal System.Windows.Forms.Timer tmrBlank_TimeOut;
	
	internal System.Windows.Forms.Panel pnlMessage;
	internal System.Windows.Forms.Label lblScanType;
	internal System.Windows.Forms.Label lblAction;
	private System.Windows.Forms.ComboBox cboOpticPath;
	private System.Windows.Forms.CheckBox chkCuvette;
	private System.Windows.Forms.Timer tmrThermalMonitor;
	private System.Windows.Forms.Button btnReCalculate;
	internal System.Windows.Forms.TextBox txtDilutionRate;
	private System.Windows.Forms.Label label2;
	private System.Windows.Forms.Panel pnlCuvette;
	private System.Windows.Forms.GroupBox grpDilutionEdit;
	private System.Windows.Forms.TextBox txtDilutionRate_New;
	private System.ComponentModel.BackgroundWorker bgwClock;
	private System.Windows.Forms.Button btnCurveDataExport;

	#endregion

	#region " Variable Declaration "
	/// <summary>
	/// Number of stored curves in this session; also the key of the newest curve and the count of
	/// filled rows above the placeholder rows. Passed by ref to the clear and initialization
	/// helpers, which may reset it.
	/// </summary>
	int m_numberRecords;
	/// <summary>
	/// Last applied optic-path index, restored by cboOpticPath_TextChanged when typed text matches
	/// no list item.
	/// </summary>
	int m_indexOpticPath;
	/// <summary>
	/// Time of the last Blank; tmrBlank_TimeOut_Tick shows the re-blank hint once more than 30
	/// minutes have passed since it.
	/// </summary>
	DateTime m_blankTime;
	/// <summary>
	/// Start of heating, used by tmrThermalMonitor_Tick to show the elapsed time.
	/// </summary>
	DateTime m_HeatingTime;
	/// <summary>
	/// Outcome of the last btnClearData_Click: Yes when no records remain, Cancel when records are
	/// still there. The mode-change handlers read it to decide whether to roll their control back.
	/// </summary>
	DialogResult m_dialogResult = DialogResult.Yes;
	/// <summary>
	/// Re-entry guard set while a handler puts its own control back to the previous value, so the
	/// event raised by that reset returns without asking to clear data again.
	/// </summary>
	bool m_cancel;
	/// <summary>
	/// True only after a successful Blank; any mode or optic-path change sets it false, and Measure
	/// is enabled from it.
	/// </summary>
	bool m_isBlankDone;
	/// <summary>
	/// Result of Update_Displaying for the latest measurement; when true, m_recommendation is shown
	/// after the scan finishes.
	/// </summary>
	bool m_showRecommendation;
	/// <summary>
	/// Sample type at the time of the last Blank; cboSampleType_SelectedIndexChanged disables
	/// Measure while the current type differs.
	/// </summary>
	string m_sampleType_Blank;
	/// <summary>
	/// False while the high-concentration path is selected; frmDNA_FormClosing moves the optic path
	/// back first when it is false.
	/// </summary>
	bool m_atHome = true;
	/// <summary>
	/// Advice text chosen per acquisition mode in btnMeasure_Click (Cuvette, fixed-path Normal
	/// other than 0.5, High Concentration); other cases keep the previous text.
	/// </summary>
	string m_recommendation = string.Empty;
	/// <summary>
	/// Blank spectra kept by btnBlank_Click in auto-detect Normal mode, one per optic path;
	/// btnMeasure_Click puts the matching one into Variables.tempDataBlank before each sample scan.
	/// </summary>
	double[] m_Blank_Normal;
	double[] m_Blank_02mm;
	/// <summary>
	/// Previous axis value seen by nmcMaxAbsorbance_ValueChanged, used to tell up steps from down
	/// steps; 10 matches the value frmDNA_Load sets while loading.
	/// </summary>
	float m_nmcMaxAbsorbanceValue = 10f;
	/// <summary>
	/// Set while nmcMaxAbsorbance_ValueChanged changes the spinner's own Value; the nested
	/// ValueChanged sees it, clears it and returns.
	/// </summary>
	bool m_ChangeSteps = false;
	
	#endregion

	#region " Event Handling "
	/// <summary>
	/// Runs for the close box and for btnExit and Escape, which call Close. On No the close is
	/// cancelled and nothing else changes. On Yes the session arrays and form are reset, the motor
	/// is returned and reset unless history is being viewed, and the main form is shown again.
	/// </summary>
	private void frmDNA_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
	{
		Global.Variables.nameCurrentMethod = System.Reflection.MethodInfo.GetCurrentMethod().Name;

		//1. Asking is X is clicked
		//----------------------------
		if (MessageBox.Show(
		    "Are you sure to exit " + Text + " application?",
		    "Exit",
		    MessageBoxButtons.YesNo,
		    MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes) {
			// Cleanup runs only after the user confirms, before the form is reset below.
			Global.Functions.Array_CleanUp(Global.Variables.MODULE_CLOSE);
			e.Cancel = false;
		} else {
			e.Cancel = true;
			return;
		}
		//2. Just pass through below if YES				
		//-------------------------------------------
		//Go to Home Position
		formInitialization();
		// History viewing never moved hardware, so the motor steps are skipped for it.
		if (!Global.Variables.viewHistory) {
			if (!m_atHome) {
				this.Cursor = Cursors.WaitCursor;
				// For Light
				//------------
				lblAction.Text = "Please wait ...";
				lblScanType.Visible = false;
				pnlMessage.Visible = true;
				this.Refresh();
				if (Global.Variables.controlParameter.isAutoDetectMode) {
					Global.Variables.myGPIO.MoveTo(2); // 0.2 mm
				}				else {
					Global.Variables.myGPIO.MoveTo(1); // 1.0 mm
				}
				
			}
			// Reset runs after the optional move, whether or not the path had been moved away.
			Global.Variables.myGPIO.Reset("Initial");
			if (Global.Variables.isDemoSystem) { // Demo unit
				// On a demo unit whose measurement allowance is used up, the allowance is zeroed
				// and the USB update worker is started. The loop pumps window messages until the
				// worker sets isUsbUpdateCompleted, so the form keeps painting while it waits.
				// With an allowance of 0 this step is skipped.
				if (Global.Variables.numberMeasurementsAllowed > 0) {
					if (Global.Variables.numberMeasurementsAllowed - Global.Variables.numberMeasurementsPreformed <= 0)
					{
						this.Cursor = Cursors.WaitCursor;
						lblAction.Text = "Please wait ...";
						lblScanType.Visible = false;
						pnlMessage.Visible = true;
						this.Refresh();
						
						Global.Variables.numberMeasurementsAllowed = 0;
						Global.Variables.isUsbUpdateCompleted = false;
						Global.Variables.bgwUsbUpdate.RunWorkerAsync();
						while (!Global.Variables.isUsbUpdateCompleted) {
							Application.DoEvents();
						}
					}
					
				}
			}
		}
		this.Cursor = Cursors.Arrow;
		//
		Global.Variables.viewHistory = false;
		// Clears the shared curve array and the history flag before control returns to the main
		// form.
		Global.Variables.myCurveArray = null;
		Global.Variables.mainForm.Show();
	}

	/// <summary>
	/// Attached in frmDNA_Load with KeyPreview on, so these keys reach the form before the focused
	/// control.
	/// </summary>
	private void frmDNA_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
	{
		// Shortcuts call the button handlers directly, F2 only while Blank and F8 only while
		// Measure is enabled.
		if (e.KeyCode == Keys.Escape  ) {//Esc
			btnExit_Click(sender, e);
        } else if (e.KeyCode == Keys.F2 && btnBlank.Enabled) {//F2
          	btnBlank_Click(sender, e);
        } else if (e.KeyCode == Keys.F8 && btnMeasure.Enabled) {//F8
          	btnMeasure_Click(sender, e);
        }
	}

	/// <summary>
	/// Sets chart geometry, control ranges, the panel layout for the installed hardware, the
	/// default mode and sample settings in Variables.archiveCurve, and the result grid; in history
	/// mode it then loads every listed curve file. isFormLoading stays true throughout, so handlers
	/// fired by these assignments do nothing.
	/// </summary>
	private void frmDNA_Load(System.Object sender, System.EventArgs e)
	{
		Global.Variables.nameCurrentMethod = System.Reflection.MethodInfo.GetCurrentMethod().Name;
		Global.Functions.LOG(Global.Variables.nameCurrentMethod);
		
		// KeyPreview lets F2, F8 and Escape work even when the grid or a text box has focus.
		KeyPreview = true;
		KeyDown +=  new System.Windows.Forms.KeyEventHandler(frmDNA_KeyDown);
		
		System.Windows.Forms.ToolTip ttMain = new ToolTip();
		ttMain.SetToolTip(btnBlank, "Solution (F2)");
		ttMain.SetToolTip(btnMeasure, "Sample (F8)");
		
		
		//Realtime Clock
		lblClock.Text = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
		
		//------------------------------------------------
		Variables.myWindow.Width = picSpectrum.Width;
		Variables.myWindow.Height = picSpectrum.Height;
		// The chart plots 220 to 360 nm, and the wavelength and baseline spinners are limited to
		// the same range below so any chosen wavelength maps to a plotted pixel.
		Variables.myWindow.MinWave = 220;
		Variables.myWindow.MaxWave = 360;
		Variables.myWindow.MarginLeft = 30;
		Variables.myWindow.MarginRight = 10;
		Variables.myWindow.MarginTop = 5;
		Variables.myWindow.MarginBottom = 25;
		Variables.myWindow.FrameEdge = 30;
		// Drawing area is the picture inset by FrameEdge on every side; a 538 by 620 picture gives
		// 478 by 560.
		Variables.myWindow.DrawingWidth = Variables.myWindow.Width - 2 * Variables.myWindow.FrameEdge;
		Variables.myWindow.DrawingHeight = Variables.myWindow.Height - 2 * Variables.myWindow.FrameEdge;
		
		// Normal mode starts with axis value 10 and a ceiling of 100;
		// chkHigh_Concentration_CheckedChanged switches these to 100 and 500.
		nmcMaxAbsorbance.Maximum = 100;
		nmcMaxAbsorbance.Value = 10;
		
		nmcWave.Minimum = Variables.myWindow.MinWave;
		nmcWave.Maximum = Variables.myWindow.MaxWave;
		nmcWave.Value = 260;
		
		nmcBaseline.Minimum = nmcWave.Minimum;
		nmcBaseline.Maximum = nmcWave.Maximum;
		
		//Parameter display
		lblBlank_TimeOut.Left = picSpectrum.Left + (picSpectrum.Width - lblBlank_TimeOut.Width) / 2;
		lblBlank_TimeOut.BackColor = Color.LightBlue;
		
		// Panels for absent hardware are hidden, then the controls below them move up to close the
		// gap.
		pnlHigh_Concentration.Visible = !Variables.isWithoutMotor;
		pnlCuvette.Visible = !Variables.isWithoutCuvette;
		
		// Without a cuvette panel the multi-spectra box moves to the cuvette panel's top and the
		// export button keeps its spacing below it; from the designer positions that is a shift of
		// 555 - 252 = 303 pixels.
		if (!pnlCuvette.Visible) {
			Point p = chkMultiLine.Location;
			int shift = p.Y;
			shift -= (pnlCuvette.Location.Y);
			chkMultiLine.Top -= shift;
			btnCurveDataExport.Top -= shift;
		} else if (Variables.isWithoutMotor) {
			Point pnlCuvette_Location = pnlCuvette.Location;
			int shift = pnlCuvette_Location.Y;
			shift -= (pnlHigh_Concentration.Location.Y);
			
			pnlCuvette.Top -= shift;
			chkMultiLine.Top -= shift;
			btnCurveDataExport.Top -= shift;
		}
		
		// Data buttons stay off until records exist, and Measure stays off until a Blank succeeds.
		btnClearData.Enabled = false;
		btnCurveDataExport.Enabled = false;
		
		btnMeasure.Enabled = false;
		btnReport.Enabled = false;
		pnlMessage.Visible = false;
		// Runs while isFormLoading is true, so cboOpticPath_SelectedIndexChanged returns without
		// touching the blank or convertTo_10mm.
		cboOpticPath.SelectedIndex = 0;
		grpDilutionEdit.Enabled = false;
		txtSampleTypeValue.Text = "50";
		Variables.interestWave = (int)nmcWave.Value;
		Variables.lightIntegrationTime = Variables.controlParameter.IntegrationTime360;
		Variables.opticPath = "10 mm";
		Variables.convertTo_10mm = 1;
		Variables.dilutionRate = 1;
		
		// Normal-mode extension; cuvette and high-concentration modes switch it to 6.dnac and
		// 6.dna5, and its last character is what the history branch below reads back.
		Variables.fileExtension = "6.dna";
		Variables.archiveCurve.Acquisition_Mod = "Normal";
		Variables.archiveCurve.Acquisition_Module = Text;
		Variables.archiveCurve.SampleType = cboSampleType.Items[0].ToString();
		Variables.archiveCurve.SampleTypeValue = 50;
		
		
		// Applied after the defaults above and before the serial number is copied, since that
		// number comes from controlParameter.
		Global.Functions.Apply_Control_Parameters();
		
		Variables.archiveCurve.SerialNumber = Variables.controlParameter.SystemSerialNumber;
		
		Variables.archiveCurve.Wave_Begin = Variables.myWindow.MinWave;
		Variables.archiveCurve.Wave_End = Variables.myWindow.MaxWave;
		
		// The high-concentration hint is 60 times the sample coefficient, so the dsDNA default 50
		// gives 3000; the same formula is repeated wherever the coefficient changes.
		Variables.intRecommention = Convert.ToInt16(60f * Variables.archiveCurve.SampleTypeValue);
		lblHighConc_Recommention.Text = Variables.intRecommention + " (ng / nL) or higher";
		// Coordinate_System draws the empty axes for the current axis maximum; that one image
		// serves as both the blank background and the chart base.
		Variables.bgImage_Blank = Global.Functions.Coordinate_System(System.Convert.ToSingle(nmcMaxAbsorbance.Value));
		picSpectrum.Image = Variables.bgImage_Blank;
		Variables.bgImage_Chart = Variables.bgImage_Blank;
		
		
		//gridRecord
		//************************************
		gridRecord.Font = new Font("Arial", 9);
		gridRecord.EditMode = DataGridViewEditMode.EditProgrammatically;
		//The above two lines are crucial for taking reset!!!
		gridRecord.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
		gridRecord.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
		
		// Column 0 holds the tick for multi-spectra display. The columns after it, by index: 2
		// No., 3 Sample ID, 4 ID#, 5 Sample Type, 6 SW nm, 7 SW Abs, 8 and 9 the 260 and 280 nm
		// values, 10 and 11 the ratios, 12 concentration, 13 dilution rate, 14 time. Handlers read
		// cells by these indexes, so inserting a column shifts every one of them.
		System.Windows.Forms.DataGridViewCheckBoxColumn colCheck = new DataGridViewCheckBoxColumn();
		colCheck.FlatStyle = FlatStyle.Standard;
		colCheck.FalseValue = false;
		colCheck.TrueValue = true;
		colCheck.ReadOnly = true;
		gridRecord.Columns.Add(colCheck);
		
		gridRecord.Columns.Add("abc0", "");
		gridRecord.Columns.Add("abc1", "No.");
		gridRecord.Columns.Add("abc2", "Sample ID");
		gridRecord.Columns.Add("abc3", "ID#");
		gridRecord.Columns.Add("abc4", "Sample Type");
		gridRecord.Columns.Add("abc5", "SW (nm)");
		gridRecord.Columns.Add("abc6", "SW Abs");
		gridRecord.Columns.Add("abc7", "260 Abs (10 mm)");
		
		gridRecord.Columns.Add("abc8", "280 Abs (10 mm)");
		gridRecord.Columns.Add("abc9", "260 / 280");
		gridRecord.Columns.Add("abc10", "260 / 230");
		gridRecord.Columns.Add("abc11", "Conc. (ng / ul)");
		gridRecord.Columns.Add("abc12", "Dilution Rate");
		
		gridRecord.Columns.Add("abc13", "Time");
		
		gridRecord.Columns[0].Width = 22;
		gridRecord.Columns[1].Width = 22;
		gridRecord.Columns[2].Width = 40;
		gridRecord.Columns[3].Width = 60;
		gridRecord.Columns[4].Width = 45;
		gridRecord.Columns[5].Width = 90;
		gridRecord.Columns[6].Width = 80;
		gridRecord.Columns[7].Width = 90;
		
		gridRecord.Columns[8].Width = 100;
		gridRecord.Columns[9].Width = 100;
		gridRecord.Columns[10].Width = 70;
		gridRecord.Columns[11].Width = 70;
		gridRecord.Columns[12].Width = 70;
		
		gridRecord.Columns[13].Width = 100;
		gridRecord.Columns[14].Width = 80;
		
		//Disable column Sorting
		//**********************
		for (int i = 0; i <= 14; i++) {
			// The bound 14 covers all 15 columns added above. Sorting stays off because row order
			// encodes the curve key.
			gridRecord.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
		}
		
		gridRecord.Columns[0].Visible = false;
		//2.
		gridRecord.RowHeadersVisible = false;
		//hide it
		gridRecord.AllowUserToAddRows = false;
		//no
		gridRecord.AllowUserToDeleteRows = false;
		//no
		gridRecord.AllowUserToResizeColumns = false;
		//no
		gridRecord.AllowUserToResizeRows = false;
		//no
		gridRecord.AllowUserToOrderColumns = false;
		//no
		gridRecord.MultiSelect = false;
		//no
		gridRecord.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
		
		//Create blank rows
		gridRecord.Rows.Add();
		// Four empty rows keep the grid area filled before any measurement, and measured rows are
		// inserted above them at index 0. Their No. cell is empty, which gridRecord_CellClick
		// converts to 0 and ignores.
		gridRecord.Rows.Add();
		gridRecord.Rows.Add();
		gridRecord.Rows.Add();
		
		//Receiving parameters
		gridRecord.CurrentRow.Selected = false;
		
		// History mode only shows stored curves, so Blank and sample entry are disabled and the
		// mode box matching the files is fixed. The mode comes from the last character of the
		// first file name: 5 for high concentration, c for cuvette, anything else for normal.
		if (Variables.viewHistory) {
			
			int nameLength = Variables.curveNameList[0].Length;
			string modeFlag = Variables.curveNameList[0].Substring(nameLength - 1);
			if (modeFlag == "5") {
				chkHigh_Concentration.Checked = true;
				chkHigh_Concentration.Enabled = false;
			} else if (modeFlag == "c") {
				chkCuvette.Checked = true;
				grpCuvette.Enabled = false;
				chkCuvette.Enabled = false;
			} else {
				chkCuvette.Enabled = false;
				chkHigh_Concentration.Enabled = false;
			}
			
			btnBlank.Enabled = false;
			btnReport.Enabled = true;
			txtIDNumber.Enabled = false;
			txtSampleID.Enabled = false;
			cboSampleType.Enabled = false;
			nmcBaseline.Enabled = false;
			ckBaseline.Enabled = false;
			
			// Each file that Data_Read accepts lands in curveDictionary under the next record
			// number, and inserting at row 0 keeps the newest on top. A failed file is reported
			// and uses no number, so the keys stay contiguous.
			for (int i = 1; i <= Variables.curveNameList.Count; i++) {
				string p = Variables.curveNameList[i - 1];
				if (Global.Functions.Data_Read(p)) {
					m_numberRecords += 1;
					Variables.archiveCurve = Variables.curveDictionary[m_numberRecords];
					gridRecord.Rows.Insert(0);
					Update_Displaying(m_numberRecords);
				} else {
					MessageBox.Show(Variables.curveNameList[i - 1] + " is failed to open.");
				}
			}
			
			// After loading, the sample type box shows the type of the last loaded curve and that
			// curve is drawn.
			if (m_numberRecords != 0) {
				string sampleType = Variables.curveDictionary[m_numberRecords].SampleType;
				cboSampleType.SelectedIndex = cboSampleType.Items.IndexOf(sampleType);
				Prepare_Spectrum_Curve(m_numberRecords);
			}
		}
		Variables.isFormLoading = false;
		// The dilution rate column is shown only in cuvette mode; chkCuvette_CheckedChanged
		// toggles it.
		gridRecord.Columns[13].Visible = false;
		gridRecord.Rows[0].Selected = true;
	}

	/// <summary>
	/// Puts the split at Height - 109, so the grid keeps a fixed strip at the bottom; for a height
	/// of 737 the split falls at 628. Then it repositions the clock and message panel and rebuilds
	/// the axes through nmcMaxAbsorbance_ValueChanged.
	/// </summary>
	private void frmDNA_Resize(System.Object sender, System.EventArgs e)
	{
		Global.Variables.nameCurrentMethod = System.Reflection.MethodInfo.GetCurrentMethod().Name;

		// Skipped when the split container is 90 pixels tall or less.
		if (90 < spcRecord.Height) {
			spcRecord.SplitterDistance = spcRecord.Height - 109;
		}
		
		lblClock.Text = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
		lblClock.Left = picSpectrum.Left + picSpectrum.Width - lblClock.Width - 25;
		
		pnlMessage.Left = (picSpectrum.Width - pnlMessage.Width) / 2;
		Variables.myWindow.Width = picSpectrum.Width;
		Variables.myWindow.Height = picSpectrum.Height;
		nmcMaxAbsorbance_ValueChanged(sender, e);
	}

	/// <summary>
	/// Collects the reference spectrum for later Measure scans. In auto-detect Normal mode it takes
	/// two blanks, one on the normal path and one on the high-concentration path, and returns the
	/// path to normal afterwards. Measure is enabled only if the last scan succeeded, and the
	/// 30-minute re-blank timer restarts either way.
	/// </summary>
	private void btnBlank_Click(System.Object sender, System.EventArgs e)
	{
		// ---------------------------------------
		// VB6 tip: Don't declare any variable up here
		// Because don't know if the data replaces or switches
		// back to default setting.
		// ---------------------------------------
		if (Variables.isInProcessing) return;
		// Blocks a second Blank or Measure started through the DoEvents calls while a scan runs;
		// it is cleared at the end.
		Variables.isInProcessing = true;
		this.Cursor = Cursors.WaitCursor;
		Global.Variables.nameCurrentMethod = System.Reflection.MethodInfo.GetCurrentMethod().Name;
		Global.Functions.LOG(Global.Variables.nameCurrentMethod);
		
		// For Light
		//------------
		lblAction.Text = "Collecting Data ...";
		lblScanType.Text = "Blank Scan";
		lblScanType.Left = 10;
		lblScanType.Visible = true;
		pnlMessage.Visible = true;
		pnlMessage.BringToFront();
		// Paints the message panel before the blocking scan starts.
		Application.DoEvents();


		Variables.isBlankData = true;
		lblBlank_TimeOut.Visible = false;
		// Clears the shared measurement arrays and the readouts so the chart shows empty axes
		// during the blank.
		Global.Functions.Array_CleanUp(Global.Variables.MEASURE_SCAN);
		CleanUp_Spectrum_Data();
				
		// Remembered so a later sample-type change can force a new Blank.
		m_sampleType_Blank = cboSampleType.Text;
		bool isMeasureSuccess = false;
		string message = string.Empty;
		
		isMeasureSuccess = Global.Functions.DataScan_Measure(Global.Variables.BLANK_SCAN, Variables.lightIntegrationTime, Variables.BOXCAR_WIDTH, Variables.SCANS_TO_AVERAGE_MEASURE);

		if (!isMeasureSuccess) {
			message = "Failed on data collection.";
			message += " (" + Variables.archiveCurve.Acquisition_Mod + ")";
			Global.Functions.LOG(message);
			MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}else if (Variables.controlParameter.isAutoDetectMode && Variables.archiveCurve.Acquisition_Mod == "Normal") {
			// The second blank runs only in auto-detect Normal mode. What tempDataBlank holds
			// after the normal-path scan is kept here, and btnMeasure_Click puts it back before a
			// normal-path sample scan.
			m_Blank_Normal = Variables.tempDataBlank;
			Variables.myGPIO.MoveTo(9); //High Concentration Optic Path
			isMeasureSuccess = Global.Functions.DataScan_Measure(Global.Variables.BLANK_SCAN, Variables.lightIntegrationTime, Variables.BOXCAR_WIDTH, Variables.SCANS_TO_AVERAGE_MEASURE);
			if (!isMeasureSuccess) {
				message = "Failed on data collection.";
				message += " (" + Variables.archiveCurve.Acquisition_Mod + ")";
				Global.Functions.LOG(message);
				MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}else{
				m_Blank_02mm = Variables.tempDataBlank;
			}
			Variables.myGPIO.MoveTo(2); //Normal Optic Path
		}
		
		// Follows the last scan attempted, so a failed second blank leaves Measure disabled even
		// though the normal-path blank succeeded.
		m_isBlankDone = isMeasureSuccess;
		btnMeasure.Enabled = isMeasureSuccess;
		m_blankTime = DateTime.Now;
		tmrBlank_TimeOut.Enabled = true;
		pnlMessage.Visible = false;
		Variables.isInProcessing = false;
		this.Cursor = Cursors.Arrow;
		Global.Functions.LOG("Blank is complated!");
	}

	/// <summary>
	/// Does nothing with no records. DataPresentation_Data_Clear may lower m_numberRecords through
	/// ref; if any records are left, m_dialogResult becomes Cancel, which the mode-change handlers
	/// use to undo the user's change.
	/// </summary>
	private void btnClearData_Click(System.Object sender, System.EventArgs e)
	{
		Global.Variables.nameCurrentMethod = System.Reflection.MethodInfo.GetCurrentMethod().Name;
		if (m_numberRecords == 0) return;
		Global.Functions.DataPresentation_Data_Clear(ref m_numberRecords, panelButton, panelData, gridRecord, picSpectrum);
		m_dialogResult = (m_numberRecords == 0) ? DialogResult.Yes : DialogResult.Cancel;
	}

	/// <summary>
	/// Exports the selected row's curve and ignores placeholder rows. The key is m_numberRecords -
	/// rowIndex: with 3 records, row 0 is curve 3 and row 2 is curve 1.
	/// </summary>
	private void btnCurveDataExport_Click(System.Object sender, System.EventArgs e)
	{
		if (m_numberRecords == 0) return;
		int rowIndex = gridRecord.SelectedRows[0].Index;
		if (rowIndex < 0 || rowIndex >= m_numberRecords) return;
		
		string fileName = string.Empty;
		Global.ArchiveCurve curve = default(Global.ArchiveCurve);
		curve = Variables.curveDictionary[m_numberRecords - rowIndex];
		
		//2. Where is MyData?
		//---------------------
		if (!Directory.Exists(Variables.archiveFolder_Out)) {
			Directory.CreateDirectory(Variables.archiveFolder_Out);
		}
		
		SaveFileDialog sfd = new SaveFileDialog();
		sfd.InitialDirectory = Variables.archiveFolder_Out;
		sfd.Filter = "*.csv|*.csv|*.txt|*.txt|all(*.*)|*.*";
		// The suggested name joins the form title, sample type, sample name, ID number and
		// acquisition time as yyyyMMddHHmmss; the extension comes from the chosen filter.
		sfd.FileName = Text + "_" + curve.SampleType + "_" + curve.SampleName + "_" + curve.SampleID + "_" + curve.Acquisition_Date.ToString("yyyyMMddHHmmss");
		
		if (sfd.ShowDialog() == DialogResult.OK) {
			fileName = sfd.FileName;
			Global.Functions.ExportCurve(fileName, curve);
		}
	}

	private void btnExit_Click(System.Object sender, System.EventArgs e)
	{
		Close();
	}

	/// <summary>
	/// Scans the sample against the stored blank and scales the absorbance spectrum with a per-mode
	/// coefficient and factor. It stores the result as the next record, writes it to disk, shows it
	/// at the top of the grid and rescales the chart. Validation failures return before
	/// isInProcessing is set. A failed scan counts nothing but still re-enables the buttons.
	/// </summary>
	private void btnMeasure_Click(System.Object sender, System.EventArgs e)
	{
		if (Variables.isInProcessing) return;
		if (Variables.isDemoSystem) { // Demo unit	
			if (!Global.Functions.IsAllowed_DoMeasure(m_numberRecords)) return;
		}
		
		// Final checking before the measurement
		if (string.IsNullOrEmpty(txtSampleID.Text.Trim())) {
			MessageBox.Show("Please enter the Sample ID.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			txtSampleID.Text = "";
			txtSampleID.Select();
			return;
		}


		// Only the literal text 0 is caught. txtSampleTypeValue_Leave turns unparsable entries
		// into 0, so those end up here too.
		if (txtSampleTypeValue.Text == "0") {
			MessageBox.Show("The Coeffient for Sample Type could not be 0.", "Invalid control parameter !", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
			txtSampleTypeValue.SelectionStart = 0;
			txtSampleTypeValue.SelectAll();
			txtSampleTypeValue.Select();
			return;
		}
		
		txtSampleTypeValue.ReadOnly = true;
		// In cuvette mode the rate is parsed into Variables.dilutionRate; TryParse leaves 0 on
		// failure, so empty or bad text is refused like an explicit 0.
		if (Variables.archiveCurve.Acquisition_Mod == "Cuvette")
		{   float.TryParse(txtDilutionRate.Text.Trim(), out Variables.dilutionRate);
		    if (Variables.dilutionRate == 0)
		    {   MessageBox.Show("The dilution rate must be great than 0.", "Wrong Dilution Rate !", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
		        txtDilutionRate.SelectionStart = 0;
		        txtDilutionRate.SelectAll();
		        txtDilutionRate.Select();
		        return;
		    }
		}
		
		Variables.isInProcessing = true;
		this.Cursor = Cursors.WaitCursor;
		Global.Variables.nameCurrentMethod = System.Reflection.MethodInfo.GetCurrentMethod().Name;
		Global.Functions.LOG(Global.Variables.nameCurrentMethod);

		Variables.isBlankData = false;
		Global.Functions.Array_CleanUp(Global.Variables.MEASURE_SCAN);
		CleanUp_Spectrum_Data();

		bool isMeasureSuccess = false;
		// I/Sample - I/Blank
		double absorbance = 0;
		double adjustment = Variables.controlParameter.CCE05mm;
		double factor = 2;
		double maxAbsorbance = 0;
		double baseline = 0;
		// The baseline pixel is resolved once from the baseline spinner and used by both the
		// detection pass and the final pass.
		int baselinePixel = Global.Functions.WavelengthToPixel(System.Convert.ToInt32(nmcBaseline.Value));
		string message = string.Empty;
		//-----------------------------------------------------------------
		Variables.archiveCurve.Acquisition_Date = DateTime.Now;
		// A new array is made for every measurement and later assigned to archiveCurve.Data_1.
		Variables.myCurveArray = new double[Variables.DataSize];
		
		// For Light
		//------------
		lblAction.Text = "Collecting Data ...";
		lblScanType.Text = "Measure Scan";
		lblScanType.Left = 10;
		lblScanType.Visible = true;
		pnlMessage.Visible = true;
		pnlMessage.BringToFront();
		Application.DoEvents();

		// Auto-detect Normal mode always scans first on the normal path, so the normal-path blank
		// is put back before that scan.
		if (Variables.controlParameter.isAutoDetectMode && Variables.archiveCurve.Acquisition_Mod == "Normal") {
			Variables.tempDataBlank = m_Blank_Normal;
		}
		isMeasureSuccess = Global.Functions.DataScan_Measure(Global.Variables.MEASURE_SCAN, Variables.lightIntegrationTime, Variables.BOXCAR_WIDTH, Variables.SCANS_TO_AVERAGE_MEASURE);
		if (!isMeasureSuccess) {
			
			message = "Failed on data collection.";
			message += " (" + Variables.archiveCurve.Acquisition_Mod + ")";
			Global.Functions.LOG(message);
			MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		} else if (Variables.controlParameter.isAutoDetectMode && Variables.archiveCurve.Acquisition_Mod == "Normal") {
			//Baseline = I[Sample 240] - I[Blank 240]
			baseline = Variables.tempDataAbsorbance[baselinePixel]; //baseline Wave = NMC11
			// Multiplying by 0 or 1 turns the baseline subtraction off or on with the Baseline
			// box.
			baseline *= Convert.ToInt32(ckBaseline.Checked);
			//Cal Intensity Abs of 260nm
			int idx260 = Global.Functions.WavelengthToPixel(260);
			adjustment = Variables.controlParameter.CCE05mm;
			factor = 20;
			absorbance = Variables.tempDataAbsorbance[idx260] - baseline;
			absorbance *= adjustment;
			// Detection rule: when baseline-corrected 260 nm absorbance times CCE05mm reaches 1,
			// the sample is rescanned on the high-concentration path with that path's blank,
			// CCE02mm and factor 40. For example, raw 0.9 minus baseline 0.05 with a coefficient
			// of 1.2 gives 1.02, so the rescan runs. If the rescan fails, isMeasureSuccess is
			// false and nothing is stored.
			if (absorbance >= 1) {
				Variables.myGPIO.MoveTo(9); //High Concentration Optic Path
				
				//Applied High blank
				Variables.tempDataBlank = m_Blank_02mm;
				adjustment = Variables.controlParameter.CCE02mm;
				factor = 40;
				
				isMeasureSuccess = Global.Functions.DataScan_Measure(Global.Variables.MEASURE_SCAN, Variables.lightIntegrationTime, Variables.BOXCAR_WIDTH, Variables.SCANS_TO_AVERAGE_MEASURE);
				if (!isMeasureSuccess) {
					
					message = "Failed on data collection.";
					message += " (" + Variables.archiveCurve.Acquisition_Mod + ")";
					Global.Functions.LOG(message);
					MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				// The path returns to normal after the rescan whether or not it succeeded.
				Variables.myGPIO.MoveTo(2); //Normal Optic Path
			}
		}
		//Counting
		//------------
		if (isMeasureSuccess) {
			m_numberRecords += 1;
			//First, Baseline gets zero
			baseline = Variables.tempDataAbsorbance[baselinePixel];
			// The baseline is taken again from the final scan, which may be the high-concentration
			// rescan.
			baseline *= Convert.ToInt32(ckBaseline.Checked);
			
			// The branches below set the pair only for Cuvette, fixed-path Normal and High
			// Concentration. Auto-detect Normal keeps the pair from the detection step (CCE05mm
			// with 20, or CCE02mm with 40).
			if (Variables.archiveCurve.Acquisition_Mod == "Cuvette") {
				adjustment = Variables.controlParameter.CCECuvette;
				// The cuvette factor is the path conversion set by cboOpticPath: 1, 2, 5 or 10 for
				// 10, 5, 2 and 1 mm.
				factor = Variables.convertTo_10mm;
				m_recommendation = "The concentration is reaching to the limited.";
				Variables.dilutionRate = Convert.ToSingle(txtDilutionRate.Text.Trim());
			} else if (Variables.archiveCurve.Acquisition_Mod == "Normal" && !Variables.controlParameter.isAutoDetectMode) {
				// Exact float comparison with 0.5f; any other fixed path takes the CCE02mm branch
				// with factor 40.
				if (Variables.controlParameter.FixedOpticPath == 0.5f) {
					adjustment = Variables.controlParameter.CCE05mm;
					factor = 20;
				} else {
					adjustment = Variables.controlParameter.CCE02mm;
					factor = 40;
					m_recommendation = "The concentration is reaching to the limited of normal mode, ";
					m_recommendation += "please select the High Concentration mode and make measurement again.";
				}
			} else if (Variables.archiveCurve.Acquisition_Mod == "High Concentration") {
				adjustment = Variables.controlParameter.CCE005mm;
				factor = 200;
				m_recommendation = "The concentration is too low.\r\r";
				m_recommendation += "Please un-check the High Concentration selection and make measurement again.";
			}
			Global.Functions.LOG("_adjustment", adjustment.ToString());
			Global.Functions.LOG("_factor", factor.ToString());
			//Get SpectTmp(1)=I[Sample 240] - I[Blank 240] (Baseline)
			//Then, Implement over each wavelength
			//Spectrum(i)=Abs-SpectTmp(1)=(I[Blank 4096]-I[Sample 4096])/（I[Blank 4096])-SpectTmp(1) :4096 hundreds times
			//Store it into Spectrum(i)
			for (int i = 0; i < Variables.DataSize; i++) {
				// Each point becomes (raw - baseline) * adjustment * factor; raw 0.6, baseline
				// 0.1, adjustment 1 and factor 20 store 10.
				absorbance = Variables.tempDataAbsorbance[i] - baseline;
				absorbance *= adjustment * factor;
				// maxAbsorbance follows the tallest point only inside the drawn 220 to 360 nm window
				// and rounds it up to the next whole unit, so a peak of 7.3 sets the axis to 8.
				// Points outside the window never stretch the axis.
				if (maxAbsorbance < absorbance) {
					if (Global.Functions.PixelToWavelength(i) >= Variables.myWindow.MinWave && Global.Functions.PixelToWavelength(i) <= Variables.myWindow.MaxWave) {
						// Convert.ToInt32 rounds to nearest, so a peak of 7.6 gives 8 + 1 = 9.
						maxAbsorbance = Convert.ToInt32(absorbance) + 1;
					}
				}
				Variables.myCurveArray[i] = absorbance;
			}
			
			Variables.archiveCurve.Data_1 = Variables.myCurveArray;
			// An empty ID becomes 1. Otherwise, when the sample name equals the newest row's
			// Sample ID (cell 3), counting continues from that row's ID# (cell 4), and the number
			// is raised by one. So newest row My Sample #3 with the same name gives 4, while a new
			// name has ID 0 from txtSampleID_TextChanged and gives 1.
			if (txtIDNumber.Text.Trim() == string.Empty) {
				txtIDNumber.Text = "1";
			}else{
				if (m_numberRecords > 1 && txtSampleID.Text.Trim() == Convert.ToString(gridRecord.Rows[0].Cells[3].Value)) {
					txtIDNumber.Text = Convert.ToString(gridRecord.Rows[0].Cells[4].Value);
				}
				txtIDNumber.Text = Convert.ToString(Convert.ToInt32(txtIDNumber.Text) + 1);
			}
			Variables.archiveCurve.SampleName = txtSampleID.Text;
			Variables.archiveCurve.SampleID = Convert.ToInt32(txtIDNumber.Text);
			
			// Stores the baseline wavelength, or 0 when the Baseline box is off;
			// nmcWave_ValueChanged reads 0 back as unchecked.
			Variables.archiveCurve.Baseline = (int)nmcBaseline.Value * Convert.ToInt32(ckBaseline.Checked);

			// A write failure is logged and shown, but the record stays counted and displayed.
			try {
				Global.Functions.Data_Write(m_numberRecords);
			} catch (Exception ex) {
				Global.Functions.LOG(ex.Message);
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			
			// The row is inserted before Update_Displaying so the new curve has row 0; its result
			// decides whether the recommendation appears.
			gridRecord.Rows.Insert(0);
			m_showRecommendation = Update_Displaying(m_numberRecords);
			gridRecord.Rows[0].Selected = true;
			//
			if (maxAbsorbance > Convert.ToDouble(nmcMaxAbsorbance.Maximum)) {
				// The spinner's ceiling grows to the peak plus 100 when the peak exceeds it, so
				// the new value always fits.
				nmcMaxAbsorbance.Maximum = Convert.ToInt32(maxAbsorbance) + 100;
			}
			
			// The axis never goes below 5.
			if (maxAbsorbance < 5) {
				maxAbsorbance = 5;
			}
			
			// Setting Value to its current value raises no ValueChanged, so the handler is called
			// directly to redraw the new curve.
			if (nmcMaxAbsorbance.Value == System.Convert.ToDecimal(maxAbsorbance)) {
				nmcMaxAbsorbance_ValueChanged(sender, e);
			} else {
				nmcMaxAbsorbance.Value = System.Convert.ToDecimal(maxAbsorbance);
			}
			
			//
			Variables.isGraphicArchived = false;
			Variables.isDataArchived = false;
		}
		//
		btnClearData.Enabled = true;
		btnMeasure.Enabled = true;
		btnReport.Enabled = true;

		pnlMessage.Visible = false;
		Variables.isInProcessing = false;
		this.Cursor = Cursors.Arrow;
		Global.Functions.LOG("Measure is complated!");
		// Shown last, after isInProcessing is cleared and the message panel hidden.
		if (m_showRecommendation) {
			MessageBox.Show(m_recommendation, "Recommendation !", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
		}
	}

	/// <summary>
	/// Applies a new dilution rate to the selected record's displayed concentration: abs260 from
	/// the text box times the current archiveCurve.SampleTypeValue times the rate; 0.5 with
	/// coefficient 50 and rate 2 gives 50.00. Only the text boxes and grid cells 12 and 13 change,
	/// and the stored curve is not rewritten here.
	/// </summary>
	private void btnReCalculate_Click(System.Object sender, System.EventArgs e)
	{
		if (gridRecord.SelectedRows.Count == 0) return;
		int rowIndex = gridRecord.SelectedRows[0].Index;
		if (m_numberRecords > rowIndex) {
			if (Convert.ToSingle(txtDilutionRate_New.Text.Trim()) == 0) {
				MessageBox.Show("The dilution rate must be great than 0.", "Wrong Dilution Rate !", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
				txtDilutionRate_New.SelectionStart = 0;
				txtDilutionRate_New.SelectAll();
				txtDilutionRate_New.Select();
				return;
			}
			
			// Also copied to txtDilutionRate, which btnMeasure_Click reads for the next
			// measurement.
			txtDilutionRate.Text = txtDilutionRate_New.Text.Trim();
			Variables.dilutionRate = Convert.ToSingle(txtDilutionRate_New.Text.Trim());
			double abs260 = Convert.ToDouble(txtAbsorbance_260.Text);
			double concentration = abs260 * Variables.archiveCurve.SampleTypeValue;
			concentration *= Variables.dilutionRate;
			txtConcentration.Text = string.Format("{0:F2}", concentration);
			//Update DataGrid
			gridRecord.Rows[rowIndex].Cells[12].Value = txtConcentration.Text;
			gridRecord.Rows[rowIndex].Cells[13].Value = Variables.dilutionRate.ToString();
			
		}
	}

	/// <summary>
	/// Hands all records and the grid to the shared export helper; an empty session does nothing.
	/// </summary>
	private void btnReport_Click(System.Object sender, System.EventArgs e)
	{
		Global.Variables.nameCurrentMethod = System.Reflection.MethodInfo.GetCurrentMethod().Name;
		if (m_numberRecords == 0)
		{
			return;
		}
		Global.Functions.DataPresentation_Data_Export(m_numberRecords, pnlMessage, gridRecord, this);
	}

	/// <summary>
	/// Captures the screen area under the form's bounds, so anything overlapping the form is
	/// captured too. The bitmap goes to the clipboard, is saved as PNG in a folder named by the
	/// system serial number under archiveFolder_Out, and is opened in Paint.
	/// </summary>
	private void btnSaveGraphic_Click(System.Object sender, System.EventArgs e)
	{
		Global.Variables.nameCurrentMethod = System.Reflection.MethodInfo.GetCurrentMethod().Name;
		System.Drawing.Bitmap oBitmap;
		System.Drawing.Graphics oGraphic;
		string strPicPath;
		oBitmap = new System.Drawing.Bitmap(this.Bounds.Width, this.Bounds.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
		oGraphic = System.Drawing.Graphics.FromImage(oBitmap);
		//Instance of Graphics
		oGraphic.CopyFromScreen(this.Bounds.X, this.Bounds.Y, 0, 0, this.Size, System.Drawing.CopyPixelOperation.SourceCopy);
		//Copy Graphics
		//-------------
		Clipboard.SetDataObject(oBitmap, true);
		//Save
		//-------------
		strPicPath = Path.Combine(Variables.archiveFolder_Out, Variables.controlParameter.SystemSerialNumber);
		if (!Directory.Exists(strPicPath)) {
			Directory.CreateDirectory(strPicPath);
		}
		strPicPath = Path.Combine(strPicPath, Text + "_" + DateTime.Now.ToString("yyyyMMddhhmmss") + ".png");
		oBitmap.Save(strPicPath, System.Drawing.Imaging.ImageFormat.Png);
		//Open the picture
		//-------------
		System.Diagnostics.Process.Start("mspaint.exe", "\"" + strPicPath + "\"");
		//Dispose
		//-------
		oBitmap.Dispose();
		oGraphic.Dispose();
	}

	/// <summary>
	/// With records present, changing the path first asks to clear them. If records remain, the box
	/// is put back to the index matching convertTo_10mm (1, 2, 5, 10 map to 0, 1, 2, 3), with
	/// m_cancel set so this handler ignores its own reset. Otherwise the blank is dropped, the new
	/// conversion factor stored and the axes redrawn.
	/// </summary>
	private void cboOpticPath_SelectedIndexChanged(System.Object sender, System.EventArgs e)
	{ 
		Global.Variables.nameCurrentMethod = System.Reflection.MethodInfo.GetCurrentMethod().Name;
		if (Variables.isFormLoading) return;
		
		//1: No Restriction
		//--------------
		if (m_numberRecords != 0) {
			if (m_cancel) return;
			
			btnClearData_Click(sender, e);
			if (m_dialogResult == DialogResult.Cancel) {
				m_cancel = true;
				if (Variables.convertTo_10mm == 1) {
					cboOpticPath.SelectedIndex = 0;
				} else if (Variables.convertTo_10mm == 2) {
					cboOpticPath.SelectedIndex = 1;
				} else if (Variables.convertTo_10mm == 5) {
					cboOpticPath.SelectedIndex = 2;
				} else if (Variables.convertTo_10mm == 10) {
					cboOpticPath.SelectedIndex = 3;
				}
				m_cancel = false;
				return;
			}
		}
		
		// A new path needs a new blank, so Measure and the re-blank timer are turned off.
		m_isBlankDone = false;
		btnMeasure.Enabled = m_isBlankDone;
		tmrBlank_TimeOut.Enabled = false;
		m_indexOpticPath = cboOpticPath.SelectedIndex;
		//2: Apply Selected OpticPath
		//-------------------
		switch (cboOpticPath.SelectedIndex) {
			case 0:
				Variables.convertTo_10mm = 1;
				break;
			case 1:
				Variables.convertTo_10mm = 2;
				break;
			case 2:
				Variables.convertTo_10mm = 5;
				break;
			case 3:
				Variables.convertTo_10mm = 10;
				break;
		}
		
		Variables.bgImage_Blank = Global.Functions.Coordinate_System(System.Convert.ToSingle(nmcMaxAbsorbance.Value));
		picSpectrum.Image = Variables.bgImage_Blank;
		Variables.bgImage_Chart = Variables.bgImage_Blank;
	}

	/// <summary>
	/// Text typed into the box that is not one of the four items sends it back to the last applied
	/// index.
	/// </summary>
	private void cboOpticPath_TextChanged(System.Object sender, System.EventArgs e)
	{
		string str = cboOpticPath.Text;
		if (cboOpticPath.Items.IndexOf(str) == -1 ) {
			cboOpticPath.SelectedIndex = m_indexOpticPath;
		}
	}

	/// <summary>
	/// Typed text outside the list reverts to the type stored in archiveCurve when focus leaves.
	/// </summary>
	private void cboSampleType_Leave(System.Object sender, System.EventArgs e)
	{
		string str = cboSampleType.Text;
		if (!cboSampleType.Items.Contains(str))
		{
			cboSampleType.Text = Variables.archiveCurve.SampleType;
		}
	}

	/// <summary>
	/// Sets the concentration coefficient for the chosen type: dsDNA 50, ssDNA 33, RNA 40, Other 1
	/// and editable; other text keeps the previous value. If a blank was taken with a different
	/// type, Measure is disabled with a warning, and returning to the blank's type enables it
	/// again.
	/// </summary>
	private void cboSampleType_SelectedIndexChanged(System.Object sender, System.EventArgs e)
	{
		Global.Variables.nameCurrentMethod = System.Reflection.MethodInfo.GetCurrentMethod().Name;

		Variables.archiveCurve.SampleType = cboSampleType.Text;
		txtSampleTypeValue.ReadOnly = true;
		
		switch (Variables.archiveCurve.SampleType) {
			case "dsDNA":
				Variables.archiveCurve.SampleTypeValue = 50;
				break;
			case "ssDNA":
				Variables.archiveCurve.SampleTypeValue = 33;
				break;
			case "RNA":
				Variables.archiveCurve.SampleTypeValue = 40;
				break;
			case "Other":
				Variables.archiveCurve.SampleTypeValue = 1;
				break;
		}
		
		txtSampleTypeValue.Text = Convert.ToString(Variables.archiveCurve.SampleTypeValue);
		Variables.intRecommention = Convert.ToInt16(60 * Variables.archiveCurve.SampleTypeValue);
		lblHighConc_Recommention.Text = Variables.intRecommention + " (ng / nL) or higher";
		
		if (m_isBlankDone) {
			if (Variables.archiveCurve.SampleType != m_sampleType_Blank) {
				btnMeasure.Enabled = false;
				MessageBox.Show("SampleType has been changed, please re-do Blank", "Warnning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			} else {
				btnMeasure.Enabled = true;
			}
		}
		
		if (Variables.archiveCurve.SampleType == "Other") {
			txtSampleTypeValue.ReadOnly = false;
			txtSampleTypeValue.SelectAll();
			txtSampleTypeValue.Select();
		}
	}

	/// <summary>
	/// Runs on every keystroke, so partial typing reverts at once; the Leave handler repeats the
	/// check when focus moves away.
	/// </summary>
	private void cboSampleType_TextChanged(object sender, EventArgs e)
	{
		if ( !cboSampleType.Items.Contains( cboSampleType.Text ) ){
			cboSampleType.Text = Variables.archiveCurve.SampleType;
		}
	}

	/// <summary>
	/// Switches between Cuvette and Normal acquisition. As in the optic-path handler, records must
	/// be cleared or the box flips back under m_cancel, and both directions drop the blank. Turning
	/// cuvette off also unchecks Heat and selects no stirring; when those controls change, their
	/// own handlers send the heater and stir commands.
	/// </summary>
	private void chkCuvette_CheckedChanged(System.Object sender, System.EventArgs e)
	{
		Global.Variables.nameCurrentMethod = System.Reflection.MethodInfo.GetCurrentMethod().Name;
		if (m_numberRecords != 0) {
			if (m_cancel)
			{
				return;
			}
			btnClearData_Click(sender, e);
			if (m_dialogResult == DialogResult.Cancel)
			{
				m_cancel = true;
				chkCuvette.Checked = !chkCuvette.Checked;
				m_cancel = false;
				return;
			}
		}
		this.Cursor = Cursors.WaitCursor;
		m_isBlankDone = false;
		btnMeasure.Enabled = false;
		tmrBlank_TimeOut.Enabled = false;
		if (chkCuvette.Checked) {
			Variables.archiveCurve.Acquisition_Mod = "Cuvette";
			grpCuvette.Enabled = true;
			pnlHigh_Concentration.Enabled = false;
			
			gridRecord.Columns[13].Visible = true;
			// The dilution rate is read when the mode is switched on, and btnMeasure_Click reads
			// it again for every measurement.
			Variables.dilutionRate = Convert.ToSingle(txtDilutionRate.Text.Trim());
			gridRecord.Refresh();
			
			Variables.fileExtension = "6.dnac";
		} else {
			Variables.archiveCurve.Acquisition_Mod = "Normal";
			grpCuvette.Enabled = false;
			pnlHigh_Concentration.Enabled = true;
			gridRecord.Columns[13].Visible = false;
			gridRecord.Refresh();
			Variables.fileExtension = "6.dna";
			tmrThermalMonitor.Enabled = false;
			btnBlank.Enabled = true;
			chkTemperature.Checked = false;
			optStirSpeed_None.Checked = true;
			pnlMessage.Visible = false;
		}
		Variables.bgImage_Blank = Global.Functions.Coordinate_System(System.Convert.ToSingle(nmcMaxAbsorbance.Value));
		picSpectrum.Image = Variables.bgImage_Blank;
		Variables.bgImage_Chart = Variables.bgImage_Blank;
		// Path and dilution-edit controls are usable only in cuvette mode.
		cboOpticPath.Enabled = chkCuvette.Checked;
		grpDilutionEdit.Enabled = chkCuvette.Checked;
		this.Cursor = Cursors.Arrow;
	}

	/// <summary>
	/// Switches between High Concentration and Normal mode, clearing records first as the other
	/// mode handlers do. Outside history viewing the optic path moves (MoveTo(5) for high,
	/// MoveTo(2) for normal) and m_atHome tracks it for frmDNA_FormClosing. Cuvette mode is locked
	/// while high concentration is on; the SW Abs header and file extension change, and the axis
	/// ceiling and value become 500 and 100, or 100 and 10.
	/// </summary>
	private void chkHigh_Concentration_CheckedChanged(System.Object sender, System.EventArgs e)
	{
		Global.Variables.nameCurrentMethod = System.Reflection.MethodInfo.GetCurrentMethod().Name;
		
		if (m_numberRecords != 0) {
			if (m_cancel) return;
			btnClearData_Click(sender, e);
			if (m_dialogResult == DialogResult.Cancel) {
				m_cancel = true;
				chkHigh_Concentration.Checked = !chkHigh_Concentration.Checked;
				m_cancel = false;
				return;
			}
		}
		
		this.Cursor = Cursors.WaitCursor;
		m_isBlankDone = false;
		btnMeasure.Enabled = false;
		tmrBlank_TimeOut.Enabled = false;
		
		if (chkHigh_Concentration.Checked) { //Enter High Mode
			Variables.archiveCurve.Acquisition_Mod = "High Concentration";
			if (!Variables.viewHistory) {
				// For Light
				//------------
				lblAction.Text = "Change measure path, please wait...";
				lblScanType.Visible = false;
				pnlMessage.Visible = true;
				Application.DoEvents();
				Variables.myGPIO.MoveTo(5);
				m_atHome = false;
			}
			chkCuvette.Enabled = false;
			
			gridRecord.Columns[7].HeaderText = "SW Abs High";
			gridRecord.Refresh();
			Variables.fileExtension = "6.dna5";
			nmcMaxAbsorbance.Maximum = 500;
			nmcMaxAbsorbance.Value = 100;
		} else { //Return to Normal Mode
			Variables.archiveCurve.Acquisition_Mod = "Normal";
			
			if (!Variables.viewHistory) { //go home before doing blank!
				pnlMessage.Visible = true;
				lblAction.Text = "Change measure path, please wait...";
				lblScanType.Visible = false;
				
				Application.DoEvents();
				Variables.myGPIO.MoveTo(2);
				m_atHome = true;
			}
			chkCuvette.Enabled = true;
			gridRecord.Columns[7].HeaderText = "SW Abs";
			gridRecord.Refresh();
			Variables.fileExtension = "6.dna";
			nmcMaxAbsorbance.Maximum = 100;
			nmcMaxAbsorbance.Value = 10;
		}
		pnlMessage.Visible = false;
		this.Cursor = Cursors.Arrow;
	}

	/// <summary>
	/// Switches between showing the ticked curves together and showing only the selected one.
	/// Turning it on clears first when the selected row is unticked, then redraws through
	/// Prepare_Spectrum_Curve(0). Turning it off draws the selected record and refreshes the
	/// readouts, or clears when a placeholder row is selected. The tick column and the No. column
	/// swap visibility.
	/// </summary>
	private void chkMultiLine_CheckedChanged(System.Object sender, System.EventArgs e)
	{
		Global.Variables.nameCurrentMethod = System.Reflection.MethodInfo.GetCurrentMethod().Name;
		
		// Needs a selected row; frmDNA_Load selects row 0, and the grid uses single full-row
		// selection.
		int rowIndex = gridRecord.SelectedRows[0].Index;
		if (chkMultiLine.Checked) {
			if (!Convert.ToBoolean(gridRecord.Rows[rowIndex].Cells[0].Value)) {
				Variables.isBlankData = true;
				CleanUp_Spectrum_Data();
			}
			Prepare_Spectrum_Curve(0);
		} else {
			Variables.isBlankData = false;
			if (m_numberRecords > 0 && m_numberRecords > rowIndex) {
				int curveID = m_numberRecords - rowIndex;
				Prepare_Spectrum_Curve(curveID);
				nmcWave_ValueChanged(sender, e);
			} else {
				Variables.isBlankData = true;
				CleanUp_Spectrum_Data();
			}
		}
		gridRecord.Columns[0].Visible = chkMultiLine.Checked;
		gridRecord.Columns[1].Visible = ! chkMultiLine.Checked;
	}

	/// <summary>
	/// Switches the cuvette heater through myGPIO.ThermalControl. While heating, tmrThermalMonitor
	/// shows the elapsed time and enables Blank when the controller bit reports done. Blank is
	/// blocked while Heat is checked, and Measure also needs a completed blank.
	/// </summary>
	private void chkTemperature_CheckedChanged(System.Object sender, System.EventArgs e)
	{
		this.Cursor = Cursors.WaitCursor;
		Global.Variables.nameCurrentMethod = System.Reflection.MethodInfo.GetCurrentMethod().Name;
		Global.Functions.LOG(Global.Variables.nameCurrentMethod);
		m_HeatingTime = DateTime.Now;
		lblAction.Text = "Heating cuvette, Please wait ... (00 : 00 : 00)";
		lblScanType.Text = "Un-check the Heat to stop.";
		lblScanType.Left = pnlMessage.Width / 2 - lblScanType.Width / 2;
		lblScanType.Visible = chkTemperature.Checked;
		
		tmrThermalMonitor.Enabled = chkTemperature.Checked;
		if (!tmrThermalMonitor.Enabled) {
			pnlMessage.Visible = false;
		}
		btnBlank.Enabled = !chkTemperature.Checked;
		btnMeasure.Enabled = !chkTemperature.Checked & m_isBlankDone;
		
		Application.DoEvents();
		
		Variables.myGPIO.ThermalControl(chkTemperature.Checked);
		this.Cursor = Cursors.Arrow;
	}
	
	/// <summary>
	/// Only clicks on the tick cell (column 0) of a measured row count; placeholder rows have an
	/// empty No. cell, which converts to 0. The tick is flipped and the multi-curve chart rebuilt,
	/// and a newly ticked row moves the wavelength cursor to its SW nm.
	/// </summary>
	private void gridRecord_CellClick(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
	{
		Global.Variables.nameCurrentMethod = System.Reflection.MethodInfo.GetCurrentMethod().Name;

		if (e.RowIndex == -1) return;
		if (e.ColumnIndex != 0) return;
		
		//Don't select blank row
		//************************************
		if (Convert.ToInt32(gridRecord.Rows[e.RowIndex].Cells[2].Value) <= 0) return;
		if (e.ColumnIndex != 0) return;
		
		gridRecord.Rows[e.RowIndex].Cells[0].Value = !Convert.ToBoolean(gridRecord.Rows[e.RowIndex].Cells[0].Value);
		Variables.isBlankData = false;
		if (!Convert.ToBoolean(gridRecord.Rows[e.RowIndex].Cells[0].Value)) {
			CleanUp_Spectrum_Data();
			Variables.isBlankData = true;
		}
		Prepare_Spectrum_Curve(0);
		// The key is m_numberRecords - e.RowIndex, the same mapping used for selection.
		Variables.myCurveArray = Variables.curveDictionary[m_numberRecords - e.RowIndex].Data_1;
		
		if (Convert.ToBoolean(gridRecord.Rows[e.RowIndex].Cells[0].Value)) {
			nmcWave.Value = Convert.ToInt32(gridRecord.Rows[e.RowIndex].Cells[6].Value);
			nmcWave_ValueChanged(sender, e);
		}
	}

	private void gridRecord_DataError(System.Object sender, System.Windows.Forms.DataGridViewDataErrorEventArgs e)
	{

	}

	/// <summary>
	/// Keeps chart and readouts on the selected row. A placeholder row, or an unticked row in
	/// multi-spectra mode, clears the display first. A measured row is drawn and its SW nm moves
	/// the cursor, and the export button is enabled only for measured rows.
	/// </summary>
	private void gridRecord_SelectionChanged(System.Object sender, System.EventArgs e)
	{	
		Global.Variables.nameCurrentMethod = System.Reflection.MethodInfo.GetCurrentMethod().Name;
		
		//Stop acting when datagrid has no row
		if (m_numberRecords == 0 || gridRecord.SelectedRows.Count == 0) {
			return;
		}
		int idxSelected = gridRecord.SelectedRows[0].Index;
		int curveID = 0;
		//*******************
		Variables.isBlankData = false;
		if (idxSelected >= m_numberRecords || chkMultiLine.Checked && gridRecord.Rows[idxSelected].Cells[0].Value != null && ! Convert.ToBoolean(gridRecord.Rows[idxSelected].Cells[0].Value)) {
			Variables.isBlankData = true;
			CleanUp_Spectrum_Data();
		}
		
		curveID = m_numberRecords - idxSelected;
		if (chkMultiLine.Checked) {
			Prepare_Spectrum_Curve(0);
		}
		
		if (idxSelected < m_numberRecords) {
			Prepare_Spectrum_Curve(curveID);
			Variables.myCurveArray = Variables.curveDictionary[curveID].Data_1;
			if (gridRecord.Rows[idxSelected].Cells[6].Value != null) {
				// Setting nmcWave raises its ValueChanged only when the value differs; the
				// explicit call below covers an unchanged value.
				nmcWave.Value = Convert.ToInt32(gridRecord.Rows[idxSelected].Cells[6].Value);
			}
		}
		btnCurveDataExport.Enabled = (idxSelected < m_numberRecords);
		nmcWave_ValueChanged(sender, e);
	}

	/// <summary>
	/// Adjusts the axis spinner's step so it grows with the value: 0.5 below 10, 1 up to 30, 2 up
	/// to 60, 5 up to 90, 10 up to 200 and 20 up to 500. Stepping past a band edge jumps onto the
	/// next band's grid; at 10 with step 0.5 the up arrow gives 10.5, which is replaced by 11 with
	/// step 1. After the step logic the axes and the selected record's curve are redrawn.
	/// </summary>
	private void nmcMaxAbsorbance_ValueChanged(System.Object sender, System.EventArgs e)
	{
		Global.Variables.nameCurrentMethod = System.Reflection.MethodInfo.GetCurrentMethod().Name;
		
		// Returning here keeps the code below from reading gridRecord.SelectedRows before Load has
		// added and selected rows, including calls from frmDNA_Resize.
		if (Variables.isFormLoading) return;
		// Nested event from a Value set below: the flag is cleared and only the outer call goes on
		// to redraw.
		if (m_ChangeSteps) {
			m_ChangeSteps = !m_ChangeSteps;
			return;
		}
		
		//1. Decreasing
		//------------
		if (m_nmcMaxAbsorbanceValue > Convert.ToSingle(nmcMaxAbsorbance.Value)) {
			// Decreasing: when the value falls by more than a step of the band it landed in, the
			// step becomes that band's size. For example, from 30 down to 28 with step 2 the value
			// is below 29, so the step becomes 1.
			m_ChangeSteps = true;
			if (nmcMaxAbsorbance.Value < 10) {
				if (Convert.ToSingle(nmcMaxAbsorbance.Value) < m_nmcMaxAbsorbanceValue - 0.5) {
					nmcMaxAbsorbance.Increment = 0.5M;
				} else {
					if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment > nmcMaxAbsorbance.Value) {
						if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment != 0) {
							nmcMaxAbsorbance.Value -= nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment;
							nmcMaxAbsorbance.Value += nmcMaxAbsorbance.Increment;
						}
					}
				}
			} else if (m_nmcMaxAbsorbanceValue == 10 & m_nmcMaxAbsorbanceValue - Convert.ToSingle(nmcMaxAbsorbance.Value) == Convert.ToSingle(nmcMaxAbsorbance.Increment)) {
				nmcMaxAbsorbance.Value = 9.5M;
				nmcMaxAbsorbance.Increment = 0.5M;
			} else if (nmcMaxAbsorbance.Value < 30) {
				if (Convert.ToSingle(nmcMaxAbsorbance.Value) < m_nmcMaxAbsorbanceValue - 1) {
					nmcMaxAbsorbance.Increment = 1;
				}else{
					if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment > nmcMaxAbsorbance.Value) {
						if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment != 0) {
						nmcMaxAbsorbance.Value -= nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment;
						nmcMaxAbsorbance.Value += nmcMaxAbsorbance.Increment;
						}
						
					}
				}
			}else if (m_nmcMaxAbsorbanceValue == 30 & m_nmcMaxAbsorbanceValue - Convert.ToSingle(nmcMaxAbsorbance.Value) == Convert.ToSingle(nmcMaxAbsorbance.Increment)) {
				nmcMaxAbsorbance.Value = 29;
				nmcMaxAbsorbance.Increment = 1;
			}else if (nmcMaxAbsorbance.Value < 60) {
				if (Convert.ToSingle(nmcMaxAbsorbance.Value) < m_nmcMaxAbsorbanceValue - 2) {
					nmcMaxAbsorbance.Increment = 2;
				}else{
					if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment > nmcMaxAbsorbance.Value) {
						if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment != 0) {
						nmcMaxAbsorbance.Value -= nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment;
						nmcMaxAbsorbance.Value += nmcMaxAbsorbance.Increment;
						}
						
					}
				}
			}else if (m_nmcMaxAbsorbanceValue == 60 & m_nmcMaxAbsorbanceValue - Convert.ToSingle(nmcMaxAbsorbance.Value) == Convert.ToSingle(nmcMaxAbsorbance.Increment)) {
				nmcMaxAbsorbance.Value = 58;
				nmcMaxAbsorbance.Increment = 2;
			}else if (nmcMaxAbsorbance.Value < 90) {
				if (Convert.ToSingle(nmcMaxAbsorbance.Value) < m_nmcMaxAbsorbanceValue - 5) {
					nmcMaxAbsorbance.Increment = 5;
				}else{
					if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment > nmcMaxAbsorbance.Value) {
						if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment != 0) {
						nmcMaxAbsorbance.Value -= nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment;
						nmcMaxAbsorbance.Value += nmcMaxAbsorbance.Increment;
						}
						
					}
				}
			} else if (m_nmcMaxAbsorbanceValue == 90 & m_nmcMaxAbsorbanceValue - Convert.ToSingle(nmcMaxAbsorbance.Value) == Convert.ToSingle(nmcMaxAbsorbance.Increment)) {
				nmcMaxAbsorbance.Value = 85;
				nmcMaxAbsorbance.Increment = 5;
			} else if (nmcMaxAbsorbance.Value < 200) {
				if (Convert.ToSingle(nmcMaxAbsorbance.Value) < m_nmcMaxAbsorbanceValue - 10) {
					nmcMaxAbsorbance.Increment = 10;
				}else{
					if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment > nmcMaxAbsorbance.Value) {
						if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment != 0) {
						nmcMaxAbsorbance.Value -= nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment;
						nmcMaxAbsorbance.Value += nmcMaxAbsorbance.Increment;
						}
						
					}
				}
			} else if (m_nmcMaxAbsorbanceValue == 200 & m_nmcMaxAbsorbanceValue - Convert.ToSingle(nmcMaxAbsorbance.Value) == Convert.ToSingle(nmcMaxAbsorbance.Increment)) {
				nmcMaxAbsorbance.Value = 190;
				nmcMaxAbsorbance.Increment = 10;
			} else if (nmcMaxAbsorbance.Value < 500) {
				if (Convert.ToSingle(nmcMaxAbsorbance.Value) < m_nmcMaxAbsorbanceValue - 20) {
					nmcMaxAbsorbance.Increment = 20;
				}else{
					if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment > nmcMaxAbsorbance.Value) {
						if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment != 0) {
						nmcMaxAbsorbance.Value -= nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment;
						nmcMaxAbsorbance.Value += nmcMaxAbsorbance.Increment;
						}
						
					}
				}
			} else if (m_nmcMaxAbsorbanceValue == 500 & m_nmcMaxAbsorbanceValue - Convert.ToSingle(nmcMaxAbsorbance.Value) == Convert.ToSingle(nmcMaxAbsorbance.Increment)) {
				nmcMaxAbsorbance.Value = 480;
				nmcMaxAbsorbance.Increment = 20;
			}
			m_ChangeSteps = false;
			//2. Increasing
			//------------
		} else if (m_nmcMaxAbsorbanceValue < Convert.ToSingle(nmcMaxAbsorbance.Value)) {
			m_ChangeSteps = true;
			if (m_nmcMaxAbsorbanceValue == 200 && Convert.ToSingle(nmcMaxAbsorbance.Value - nmcMaxAbsorbance.Increment) == m_nmcMaxAbsorbanceValue) {
				nmcMaxAbsorbance.Value = 220;
				nmcMaxAbsorbance.Increment = 20;
			} else if (nmcMaxAbsorbance.Value > 200) {
				if (Convert.ToSingle(nmcMaxAbsorbance.Value - 20) > m_nmcMaxAbsorbanceValue) {
					nmcMaxAbsorbance.Increment = 20;
				} else {
					if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment > nmcMaxAbsorbance.Value) {
						if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment != 0) {
							nmcMaxAbsorbance.Value -= nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment;
						}
					}
				}
			} else if (m_nmcMaxAbsorbanceValue == 90 && Convert.ToSingle(nmcMaxAbsorbance.Value - nmcMaxAbsorbance.Increment) == m_nmcMaxAbsorbanceValue) {
				nmcMaxAbsorbance.Value = 100;
				nmcMaxAbsorbance.Increment = 10;
			} else if (nmcMaxAbsorbance.Value > 90) {
				if (Convert.ToSingle(nmcMaxAbsorbance.Value - 10) > m_nmcMaxAbsorbanceValue) {
					nmcMaxAbsorbance.Increment = 10;
				} else {
					if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment > nmcMaxAbsorbance.Value) {
						if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment != 0) {
							nmcMaxAbsorbance.Value -= nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment;
						}
					}
				}
			} else if (m_nmcMaxAbsorbanceValue == 60 && Convert.ToSingle(nmcMaxAbsorbance.Value - nmcMaxAbsorbance.Increment) == m_nmcMaxAbsorbanceValue) {
				nmcMaxAbsorbance.Value = 65;
				nmcMaxAbsorbance.Increment = 5;
			} else if (nmcMaxAbsorbance.Value > 60) {
				if (Convert.ToSingle(nmcMaxAbsorbance.Value - 5) > m_nmcMaxAbsorbanceValue) {
					nmcMaxAbsorbance.Increment = 5;
				} else {
					if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment > nmcMaxAbsorbance.Value) {
						if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment != 0) {
							nmcMaxAbsorbance.Value -= nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment;
						}
					}
				}
			} else if (m_nmcMaxAbsorbanceValue == 30 && Convert.ToSingle(nmcMaxAbsorbance.Value - nmcMaxAbsorbance.Increment) == m_nmcMaxAbsorbanceValue) {
				nmcMaxAbsorbance.Value = 32;
				nmcMaxAbsorbance.Increment = 2;
			} else if (nmcMaxAbsorbance.Value > 30) {
				if (Convert.ToSingle(nmcMaxAbsorbance.Value - 2) > m_nmcMaxAbsorbanceValue) {
					nmcMaxAbsorbance.Increment = 2;
				} else {
					if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment > nmcMaxAbsorbance.Value) {
						if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment != 0) {
							nmcMaxAbsorbance.Value -= nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment;
						}
					}
				}
			} else if (m_nmcMaxAbsorbanceValue == 10 && Convert.ToSingle(nmcMaxAbsorbance.Value - nmcMaxAbsorbance.Increment) == m_nmcMaxAbsorbanceValue) {
				nmcMaxAbsorbance.Value = 11;
				nmcMaxAbsorbance.Increment = 1;
			} else if (nmcMaxAbsorbance.Value > 10) {
				if (Convert.ToSingle(nmcMaxAbsorbance.Value - 1) > m_nmcMaxAbsorbanceValue) {
					nmcMaxAbsorbance.Increment = 1;
				} else {
					if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment > nmcMaxAbsorbance.Value) {
						if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment != 0) {
							nmcMaxAbsorbance.Value -= nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment;
						}
					}
				}
			} else if (m_nmcMaxAbsorbanceValue == 1 && Convert.ToSingle(nmcMaxAbsorbance.Value - nmcMaxAbsorbance.Increment) == m_nmcMaxAbsorbanceValue) {
				nmcMaxAbsorbance.Value = 1.5M;
				nmcMaxAbsorbance.Increment = 0.5M;
			}
			m_ChangeSteps = false;
		}
		// Stored after any correction, so the next event compares against the value actually
		// shown.
		m_nmcMaxAbsorbanceValue = Convert.ToSingle(nmcMaxAbsorbance.Value);
		
		Variables.bgImage_Blank = Global.Functions.Coordinate_System(System.Convert.ToSingle(nmcMaxAbsorbance.Value));
		picSpectrum.Image = Variables.bgImage_Blank;
		Variables.bgImage_Chart = Variables.bgImage_Blank;
		
		int idxSelected = gridRecord.SelectedRows[0].Index;
		
		int curveID = 0;
		if (m_numberRecords > 0 && idxSelected < m_numberRecords) { //Note: rows at or beyond m_numberRecords are blank.
			curveID = m_numberRecords - idxSelected;
			Prepare_Spectrum_Curve(curveID);
			// Variables.myCurveArray follows the selected curve here, as in
			// gridRecord_SelectionChanged.
			Variables.myCurveArray = Variables.curveDictionary[curveID].Data_1;
		}
		
		picSpectrum.Refresh();
	}

	/// <summary>
	/// Reads the selected curve's value at the cursor wavelength and fills the data panel from that
	/// grid row. The SW nm and SW Abs cells (6 and 7) are written back so the grid follows the
	/// cursor. The readout is skipped while the display is blank, and the chart is repainted either
	/// way so the cross moves.
	/// </summary>
	private void nmcWave_ValueChanged(System.Object sender, System.EventArgs e)
	{
		Global.Variables.nameCurrentMethod = System.Reflection.MethodInfo.GetCurrentMethod().Name;
		if (m_numberRecords > 0 & ! Variables.isBlankData) {
			int idxSelected = gridRecord.SelectedRows[0].Index;
			if (m_numberRecords > idxSelected & gridRecord.Rows[idxSelected].Cells[3].Value != null) {
				int curveID = m_numberRecords - idxSelected;
				int baselineWave = Variables.curveDictionary[curveID].Baseline;
				int pixel = Global.Functions.WavelengthToPixel(System.Convert.ToInt32(nmcWave.Value));
				// Three decimals, so 1.23456 shows as 1.235.
				double absorbance = Variables.curveDictionary[curveID].Data_1[pixel];
				txtAbsorbance.Text = string.Format("{0:F3}", absorbance);
				txtSampleID.Text = Convert.ToString(gridRecord.Rows[idxSelected].Cells[3].Value);
				txtIDNumber.Text = Convert.ToString(gridRecord.Rows[idxSelected].Cells[4].Value);
				cboSampleType.Text = Convert.ToString(gridRecord.Rows[idxSelected].Cells[5].Value);
				txtSampleTypeValue.Text = Convert.ToString(Variables.curveDictionary[curveID].SampleTypeValue);
				
				gridRecord.Rows[idxSelected].Cells[6].Value = nmcWave.Value;
				gridRecord.Rows[idxSelected].Cells[7].Value = txtAbsorbance.Text;
				txtAbsorbance_260.Text = Convert.ToString(gridRecord.Rows[idxSelected].Cells[8].Value);
				txtAbsorbance_280.Text = Convert.ToString(gridRecord.Rows[idxSelected].Cells[9].Value);
				txtAbsorbance_260vs280.Text = Convert.ToString(gridRecord.Rows[idxSelected].Cells[10].Value);
				txtAbsorbance_260vs230.Text = Convert.ToString(gridRecord.Rows[idxSelected].Cells[11].Value);
				txtConcentration.Text = Convert.ToString(gridRecord.Rows[idxSelected].Cells[12].Value);
				//
				if (baselineWave == 0) {
					ckBaseline.Checked = false;
				} else {
					ckBaseline.Checked = true;
					nmcBaseline.Value = baselineWave;
				}
			}
		}
		picSpectrum.Refresh();
	}

	/// <summary>
	/// A radio switch raises CheckedChanged on the button turning off and on the one turning on. A
	/// command goes out only from the event whose sender is not the checked button, so one change
	/// sends one StirControl call: 0 for none, 1 for low, 2 for high.
	/// </summary>
	private void optStirSpeed_Changed(System.Object sender, System.EventArgs e)
	{
		Global.Variables.nameCurrentMethod = System.Reflection.MethodInfo.GetCurrentMethod().Name;

		if (optStirSpeed_Low.Checked & ((RadioButton)sender).Text != optStirSpeed_Low.Text) {
			Variables.myGPIO.StirControl(1);
		} else if (optStirSpeed_High.Checked & ((RadioButton)sender).Text != optStirSpeed_High.Text) {
			Variables.myGPIO.StirControl(2);
		} else if (optStirSpeed_None.Checked & ((RadioButton)sender).Text != optStirSpeed_None.Text) {
			Variables.myGPIO.StirControl(0);
		}
	}

	/// <summary>
	/// Outside navigation, the mouse only tests whether it is over the wavelength indicator, and
	/// shows a splitter cursor when it is. After a left press on the indicator, the pointer's
	/// wavelength drives nmcWave, which repaints the cross.
	/// </summary>
	private void picSpectrum_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		Global.Variables.nameCurrentMethod = System.Reflection.MethodInfo.GetCurrentMethod().Name;
		Point p = new Point(e.X, e.Y);
		//Updating IsNavigationAvailable for the convenience of down Event.
		if (!Variables.isInNavigationMode) {
			Variables.isNavigationAvailable = Global.Functions.IsMouseOnIndication(p, System.Convert.ToSingle(nmcWave.Value));
		} else {//If In Navigation Mode already, let the Indication reflects the Mouse motion in whole Chart Area.
			float realWave = Global.Functions.Get_Wavelength(p);
			nmcWave.Value = System.Convert.ToDecimal(realWave);
		}
		if (Variables.isNavigationAvailable)
		{
			//MoveIndication
			picSpectrum.Cursor = Cursors.VSplit;
		} else {
			picSpectrum.Cursor = Cursors.Default;
		}
	}

	/// <summary>
	/// Navigation starts only with the left button over the indicator; MouseUp ends it for any
	/// button.
	/// </summary>
	private void picSpectrum_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		if (e.Button == MouseButtons.Left && Variables.isNavigationAvailable) {
			Variables.isLeftButtonDown = true;
			Variables.isInNavigationMode = true;
		}
	}

	private void picSpectrum_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		Variables.isLeftButtonDown = false;
		Variables.isInNavigationMode = false;
	}

	/// <summary>
	/// Paint adds only the cross indicator for the current wavelength and axis maximum on top of
	/// picSpectrum.Image.
	/// </summary>
	private void picSpectrum_Paint(System.Object sender, System.Windows.Forms.PaintEventArgs e)
	{
		Global.Functions.Cross_Indication(e.Graphics, System.Convert.ToSingle(nmcWave.Value), System.Convert.ToSingle(nmcMaxAbsorbance.Value));
	}

	/// <summary>
	/// Ticks once a second after a Blank. When Diff_Time reports more than 30 minutes since
	/// m_blankTime, the timer stops and the re-blank hint appears.
	/// </summary>
	private void tmrBlank_TimeOut_Tick(System.Object sender, System.EventArgs e)
	{
		if (30 < Global.Functions.Diff_Time(DateInterval.Minute, m_blankTime)) {
			tmrBlank_TimeOut.Enabled = false;
			lblBlank_TimeOut.Visible = true;
		}
	}

	/// <summary>
	/// tmrClock is enabled from the start and ticks every second.
	/// </summary>
	private void tmrClock_Tick(System.Object sender, System.EventArgs e)
	{
		lblClock.Text = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
	}

	/// <summary>
	/// No interval is set for this timer, so it uses the Windows Forms default of 100 ms. When bit
	/// 0 of the controller reads 1, the timer stops, Blank is enabled and the message panel hides.
	/// </summary>
	private void tmrThermalMonitor_Tick(System.Object sender, System.EventArgs e)
	{
		string elapsed = Global.Functions.Elapse(m_HeatingTime);
		lblAction.Text = "Heating cuvette, Please wait ... (" + elapsed + ")";
		pnlMessage.Visible = true;
		int bit0 = Variables.gpioController.getValueBit(0);
		
		if (bit0 == 1) {
			tmrThermalMonitor.Enabled = false;
			btnBlank.Enabled = true;
			pnlMessage.Visible = false;
		}
	}
	
	/// <summary>
	/// Typing the newest row's sample ID continues its ID#. Any other name resets ID# to 0, so
	/// btnMeasure_Click starts it at 1. Skipped in history mode and before the first record.
	/// </summary>
	private void txtSampleID_TextChanged(System.Object sender, System.EventArgs e)
	{
		Global.Variables.nameCurrentMethod = System.Reflection.MethodInfo.GetCurrentMethod().Name;
		if (gridRecord.Rows.Count == 0 || m_numberRecords == 0 || Variables.viewHistory) return;
		if (txtSampleID.Text == Convert.ToString(gridRecord.Rows[0].Cells[3].Value)) {
			txtIDNumber.Text = Convert.ToString(gridRecord.Rows[0].Cells[4].Value);
		} else {
			txtIDNumber.Text = "0";
		}
	}

	/// <summary>
	/// Lets through digits, one decimal point and backspace; a second point is refused.
	/// </summary>
	private void txtSampleTypeValue_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
	{
		Global.Variables.nameCurrentMethod = System.Reflection.MethodInfo.GetCurrentMethod().Name;
		if (!Information.IsNumeric(e.KeyChar) && e.KeyChar.ToString() != "." && e.KeyChar != '.' && e.KeyChar != '\b') {
			e.Handled = true;
		}
		if (e.KeyChar.ToString() == "." && ((TextBox)sender).Text.IndexOf(".") != -1) {
			e.Handled = true;
		}
	}
	
	/// <summary>
	/// Unparsable text becomes 0 with a warning, and 0 is still stored as the coefficient;
	/// btnMeasure_Click refuses to measure while the box shows 0. The hint label is recalculated,
	/// so 1.5 gives 90.
	/// </summary>
	private void txtSampleTypeValue_Leave(System.Object sender, System.EventArgs e)
	{
		Global.Variables.nameCurrentMethod = System.Reflection.MethodInfo.GetCurrentMethod().Name;

		float coefficient;
		try {
			coefficient = Convert.ToSingle(((TextBox)sender).Text);
		} catch (FormatException) {
			coefficient = 0;
		}
		
		((TextBox)sender).Text = coefficient.ToString();
		
		if (coefficient == 0) {
			MessageBox.Show("The Sample Type Value should be greater than 0.", "Wrong Sample Type Value !", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
		Variables.archiveCurve.SampleTypeValue = coefficient;
		Variables.intRecommention = Convert.ToInt16(60 * Variables.archiveCurve.SampleTypeValue);
		lblHighConc_Recommention.Text = Variables.intRecommention + " (ng / nL) or higher";
	}

	/// <summary>
	/// Same filter as txtSampleTypeValue_KeyPress, shared by both dilution rate boxes.
	/// </summary>
	private void Decimal_TextBox_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
	{
		Global.Variables.nameCurrentMethod = System.Reflection.MethodInfo.GetCurrentMethod().Name;
		
		if (!Information.IsNumeric(e.KeyChar) && e.KeyChar.ToString() != "." && e.KeyChar != '.' && e.KeyChar != '\b') {
			e.Handled = true;
		}
		
		if (e.KeyChar.ToString() == "." && ((TextBox)sender).Text.IndexOf(".") != -1) {
			e.Handled = true;
		}
	}
	
	/// <summary>
	/// Empty, unparsable or zero rates are replaced by 1 when focus leaves the box.
	/// </summary>
	private void Decimal_TextBox_Leave(System.Object sender, System.EventArgs e)
	{
		float rate;
		try {
			rate = Convert.ToSingle(((TextBox)sender).Text);
			if (rate == 0) {
				rate = 1;
			}
		} catch (FormatException) {
			rate = 1;
		}
		
		((TextBox)sender).Text = rate.ToString();
	}

	#endregion

	#region " User Defined Procedures "
	/// <summary>
	/// Resets the grid, panels and chart through the shared helper, which may zero m_numberRecords
	/// through ref.
	/// </summary>
	private void formInitialization()
	{
		Global.Variables.nameCurrentMethod = System.Reflection.MethodInfo.GetCurrentMethod().Name;
		Global.Functions.DataPresentation_Form_Initialization(ref m_numberRecords, panelButton, panelData, gridRecord, picSpectrum);
	}

	/// <summary>
	/// Fills the grid and data panel for one curve at the current SW wavelength; the helper's
	/// result says whether the recommendation should be shown.
	/// </summary>
	private bool Update_Displaying(int curveID)
	{
		return Global.Functions.DataPresentation_Refresh_Data(curveID, m_numberRecords, (int)nmcWave.Value, panelData, gridRecord, "None", "None", this);
	}
	/// <summary>
	/// Callers pass 0 in multi-spectra mode and a curve key otherwise; with no records nothing is
	/// drawn and the empty axes stay.
	/// </summary>
	private void Prepare_Spectrum_Curve(int curveID)
	{
		Global.Variables.nameCurrentMethod = System.Reflection.MethodInfo.GetCurrentMethod().Name;
		if (m_numberRecords == 0) {
			return;
		}
		Global.Functions.DataPresentation_Refresh_Curve(curveID, m_numberRecords, chkMultiLine.Checked, pnlMessage, picSpectrum, gridRecord);
	}

	/// <summary>
	/// Puts the empty axes back and blanks every readout. DoEvents lets the cleared view paint
	/// before a following scan blocks the thread.
	/// </summary>
	private void CleanUp_Spectrum_Data()
	{
		picSpectrum.Image = Variables.bgImage_Blank;
		Variables.bgImage_Chart = picSpectrum.Image;
		txtAbsorbance.Text = "";
		txtAbsorbance_260.Text = "";
		txtAbsorbance_280.Text = "";
		txtAbsorbance_260vs280.Text = "";
		txtAbsorbance_260vs230.Text = "";
		txtConcentration.Text = "";
		cboSampleType.DropDownStyle = ComboBoxStyle.Simple;
		txtSampleTypeValue.ReadOnly = true;
		Application.DoEvents();
	}
	#endregion
}
}
