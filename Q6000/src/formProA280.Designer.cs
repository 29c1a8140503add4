using System;
using System.Drawing;
using System.Windows.Forms;

namespace Q6000
{
    partial class formProA280
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formProA280));
            this.spcRecord = new System.Windows.Forms.SplitContainer();
            this.panelChart = new System.Windows.Forms.Panel();
            this.pnlMessage = new System.Windows.Forms.Panel();
            this.lblAction = new System.Windows.Forms.Label();
            this.lblScanType = new System.Windows.Forms.Label();
            this.lblBlank_TimeOut = new System.Windows.Forms.Label();
            this.lblClock = new System.Windows.Forms.Label();
            this.CheckHelpOn = new System.Windows.Forms.CheckBox();
            this.nmcMaxAbsorbance = new System.Windows.Forms.NumericUpDown();
            this.picSpectrum = new System.Windows.Forms.PictureBox();
            this.panelData = new System.Windows.Forms.Panel();
            this.Label5 = new System.Windows.Forms.Label();
            this.txtConcentration = new System.Windows.Forms.TextBox();
            this.txtAbsorbance_260vs280 = new System.Windows.Forms.TextBox();
            this.txtAbsorbance_280 = new System.Windows.Forms.TextBox();
            this.lblAbsorbance_260v280 = new System.Windows.Forms.Label();
            this.lblAbsorbance_280 = new System.Windows.Forms.Label();
            this.txtAbsorbance_260 = new System.Windows.Forms.TextBox();
            this.lblAbsorbance = new System.Windows.Forms.Label();
            this.txtAbsorbance = new System.Windows.Forms.TextBox();
            this.lblAbsorbance_260 = new System.Windows.Forms.Label();
            this.nmcBaseline = new System.Windows.Forms.NumericUpDown();
            this.ckBaseline = new System.Windows.Forms.CheckBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.txtSampleID = new System.Windows.Forms.TextBox();
            this.cboSampleType = new System.Windows.Forms.ComboBox();
            this.txtIDNumber = new System.Windows.Forms.TextBox();
            this.Label35 = new System.Windows.Forms.Label();
            this.nmcWave = new System.Windows.Forms.NumericUpDown();
            this.lblWave = new System.Windows.Forms.Label();
            this.panelButton = new System.Windows.Forms.Panel();
            this.btnCurveDataExport = new System.Windows.Forms.Button();
            this.grpDilutionEdit = new System.Windows.Forms.GroupBox();
            this.txtDilutionRate_New = new System.Windows.Forms.TextBox();
            this.btnReCalculate = new System.Windows.Forms.Button();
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
            this.chkMultiLine = new System.Windows.Forms.CheckBox();
            this.btnMeasure = new System.Windows.Forms.Button();
            this.btnSaveGraphic = new System.Windows.Forms.Button();
            this.btnClearData = new System.Windows.Forms.Button();
            this.btnReport = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnBlank = new System.Windows.Forms.Button();
            this.pnlHigh_Concentration = new System.Windows.Forms.Panel();
            this.lblHighConc_Recommention = new System.Windows.Forms.Label();
            this.chkHigh_Concentration = new System.Windows.Forms.CheckBox();
            this.gridRecord = new System.Windows.Forms.DataGridView();
            this.tmrClock = new System.Windows.Forms.Timer(this.components);
            this.tmrBlank_TimeOut = new System.Windows.Forms.Timer(this.components);
            this.tmrThermalMonitor = new System.Windows.Forms.Timer(this.components);
            this.spcRecord.Panel1.SuspendLayout();
            this.spcRecord.Panel2.SuspendLayout();
            this.spcRecord.SuspendLayout();
            this.panelChart.SuspendLayout();
            this.pnlMessage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmcMaxAbsorbance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSpectrum)).BeginInit();
            this.panelData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmcBaseline)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmcWave)).BeginInit();
            this.panelButton.SuspendLayout();
            this.grpDilutionEdit.SuspendLayout();
            this.pnlCuvette.SuspendLayout();
            this.grpCuvette.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.pnlHigh_Concentration.SuspendLayout();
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
            this.spcRecord.Panel1.Controls.Add(this.panelChart);
            this.spcRecord.Panel1.Controls.Add(this.panelData);
            this.spcRecord.Panel1.Controls.Add(this.panelButton);
            // 
            // spcRecord.Panel2
            // 
            this.spcRecord.Panel2.Controls.Add(this.gridRecord);
            this.spcRecord.Size = new System.Drawing.Size(1018, 737);
            this.spcRecord.SplitterDistance = 620;
            this.spcRecord.TabIndex = 0;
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
            this.pnlMessage.Controls.Add(this.lblAction);
            this.pnlMessage.Controls.Add(this.lblScanType);
            this.pnlMessage.Location = new System.Drawing.Point(30, 160);
            this.pnlMessage.Name = "pnlMessage";
            this.pnlMessage.Size = new System.Drawing.Size(480, 120);
            this.pnlMessage.TabIndex = 166;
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
            // lblBlank_TimeOut
            // 
            this.lblBlank_TimeOut.AutoSize = true;
            this.lblBlank_TimeOut.BackColor = System.Drawing.Color.Aqua;
            this.lblBlank_TimeOut.Font = new System.Drawing.Font("Arial", 9F);
            this.lblBlank_TimeOut.Location = new System.Drawing.Point(109, 15);
            this.lblBlank_TimeOut.Name = "lblBlank_TimeOut";
            this.lblBlank_TimeOut.Size = new System.Drawing.Size(351, 15);
            this.lblBlank_TimeOut.TabIndex = 130;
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
            this.lblClock.TabIndex = 119;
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
            this.CheckHelpOn.TabIndex = 117;
            this.CheckHelpOn.Text = "Help On";
            this.CheckHelpOn.UseVisualStyleBackColor = false;
            this.CheckHelpOn.Visible = false;
            // 
            // nmcMaxAbsorbance
            // 
            this.nmcMaxAbsorbance.DecimalPlaces = 1;
            this.nmcMaxAbsorbance.Font = new System.Drawing.Font("Arial", 9F);
            this.nmcMaxAbsorbance.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.nmcMaxAbsorbance.Location = new System.Drawing.Point(21, 7);
            this.nmcMaxAbsorbance.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmcMaxAbsorbance.Name = "nmcMaxAbsorbance";
            this.nmcMaxAbsorbance.Size = new System.Drawing.Size(63, 21);
            this.nmcMaxAbsorbance.TabIndex = 118;
            this.nmcMaxAbsorbance.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nmcMaxAbsorbance.ValueChanged += new System.EventHandler(this.nmcMaxAbsorbance_ValueChanged);
            // 
            // picSpectrum
            // 
            this.picSpectrum.BackColor = System.Drawing.SystemColors.Window;
            this.picSpectrum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picSpectrum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picSpectrum.Location = new System.Drawing.Point(0, 0);
            this.picSpectrum.Name = "picSpectrum";
            this.picSpectrum.Size = new System.Drawing.Size(538, 620);
            this.picSpectrum.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picSpectrum.TabIndex = 115;
            this.picSpectrum.TabStop = false;
            this.picSpectrum.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picSpectrum_MouseMove);
            this.picSpectrum.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picSpectrum_MouseDown);
            this.picSpectrum.Paint += new System.Windows.Forms.PaintEventHandler(this.picSpectrum_Paint);
            this.picSpectrum.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picSpectrum_MouseUp);
            // 
            // panelData
            // 
            this.panelData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelData.Controls.Add(this.Label5);
            this.panelData.Controls.Add(this.txtConcentration);
            this.panelData.Controls.Add(this.txtAbsorbance_260vs280);
            this.panelData.Controls.Add(this.txtAbsorbance_280);
            this.panelData.Controls.Add(this.lblAbsorbance_260v280);
            this.panelData.Controls.Add(this.lblAbsorbance_280);
            this.panelData.Controls.Add(this.txtAbsorbance_260);
            this.panelData.Controls.Add(this.lblAbsorbance);
            this.panelData.Controls.Add(this.txtAbsorbance);
            this.panelData.Controls.Add(this.lblAbsorbance_260);
            this.panelData.Controls.Add(this.nmcBaseline);
            this.panelData.Controls.Add(this.ckBaseline);
            this.panelData.Controls.Add(this.Label1);
            this.panelData.Controls.Add(this.txtSampleID);
            this.panelData.Controls.Add(this.cboSampleType);
            this.panelData.Controls.Add(this.txtIDNumber);
            this.panelData.Controls.Add(this.Label35);
            this.panelData.Controls.Add(this.nmcWave);
            this.panelData.Controls.Add(this.lblWave);
            this.panelData.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelData.Location = new System.Drawing.Point(778, 0);
            this.panelData.Name = "panelData";
            this.panelData.Size = new System.Drawing.Size(240, 620);
            this.panelData.TabIndex = 1;
            // 
            // Label5
            // 
            this.Label5.AutoSize = true;
            this.Label5.Font = new System.Drawing.Font("Arial", 9F);
            this.Label5.Location = new System.Drawing.Point(9, 264);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(140, 15);
            this.Label5.TabIndex = 117;
            this.Label5.Text = "Concentration (mg / mL)";
            // 
            // txtConcentration
            // 
            this.txtConcentration.BackColor = System.Drawing.SystemColors.Window;
            this.txtConcentration.Font = new System.Drawing.Font("Arial", 9F);
            this.txtConcentration.Location = new System.Drawing.Point(160, 260);
            this.txtConcentration.Name = "txtConcentration";
            this.txtConcentration.ReadOnly = true;
            this.txtConcentration.Size = new System.Drawing.Size(60, 21);
            this.txtConcentration.TabIndex = 118;
            this.txtConcentration.TabStop = false;
            // 
            // txtAbsorbance_260vs280
            // 
            this.txtAbsorbance_260vs280.BackColor = System.Drawing.SystemColors.Window;
            this.txtAbsorbance_260vs280.Font = new System.Drawing.Font("Arial", 9F);
            this.txtAbsorbance_260vs280.Location = new System.Drawing.Point(160, 230);
            this.txtAbsorbance_260vs280.Name = "txtAbsorbance_260vs280";
            this.txtAbsorbance_260vs280.ReadOnly = true;
            this.txtAbsorbance_260vs280.Size = new System.Drawing.Size(60, 21);
            this.txtAbsorbance_260vs280.TabIndex = 116;
            this.txtAbsorbance_260vs280.TabStop = false;
            // 
            // txtAbsorbance_280
            // 
            this.txtAbsorbance_280.BackColor = System.Drawing.SystemColors.Window;
            this.txtAbsorbance_280.Font = new System.Drawing.Font("Arial", 9F);
            this.txtAbsorbance_280.Location = new System.Drawing.Point(160, 200);
            this.txtAbsorbance_280.Name = "txtAbsorbance_280";
            this.txtAbsorbance_280.ReadOnly = true;
            this.txtAbsorbance_280.Size = new System.Drawing.Size(60, 21);
            this.txtAbsorbance_280.TabIndex = 115;
            this.txtAbsorbance_280.TabStop = false;
            // 
            // lblAbsorbance_260v280
            // 
            this.lblAbsorbance_260v280.AutoSize = true;
            this.lblAbsorbance_260v280.Font = new System.Drawing.Font("Arial", 9F);
            this.lblAbsorbance_260v280.Location = new System.Drawing.Point(91, 233);
            this.lblAbsorbance_260v280.Name = "lblAbsorbance_260v280";
            this.lblAbsorbance_260v280.Size = new System.Drawing.Size(58, 15);
            this.lblAbsorbance_260v280.TabIndex = 114;
            this.lblAbsorbance_260v280.Text = "260 / 280";
            // 
            // lblAbsorbance_280
            // 
            this.lblAbsorbance_280.AutoSize = true;
            this.lblAbsorbance_280.Font = new System.Drawing.Font("Arial", 9F);
            this.lblAbsorbance_280.Location = new System.Drawing.Point(27, 203);
            this.lblAbsorbance_280.Name = "lblAbsorbance_280";
            this.lblAbsorbance_280.Size = new System.Drawing.Size(122, 15);
            this.lblAbsorbance_280.TabIndex = 113;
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
            this.txtAbsorbance_260.TabIndex = 112;
            this.txtAbsorbance_260.TabStop = false;
            // 
            // lblAbsorbance
            // 
            this.lblAbsorbance.AutoSize = true;
            this.lblAbsorbance.Font = new System.Drawing.Font("Arial", 9F);
            this.lblAbsorbance.Location = new System.Drawing.Point(50, 143);
            this.lblAbsorbance.Name = "lblAbsorbance";
            this.lblAbsorbance.Size = new System.Drawing.Size(99, 15);
            this.lblAbsorbance.TabIndex = 109;
            this.lblAbsorbance.Text = "SW Abs (10 mm)";
            // 
            // txtAbsorbance
            // 
            this.txtAbsorbance.BackColor = System.Drawing.SystemColors.Window;
            this.txtAbsorbance.Font = new System.Drawing.Font("Arial", 9F);
            this.txtAbsorbance.Location = new System.Drawing.Point(160, 140);
            this.txtAbsorbance.Name = "txtAbsorbance";
            this.txtAbsorbance.ReadOnly = true;
            this.txtAbsorbance.Size = new System.Drawing.Size(60, 21);
            this.txtAbsorbance.TabIndex = 111;
            this.txtAbsorbance.TabStop = false;
            // 
            // lblAbsorbance_260
            // 
            this.lblAbsorbance_260.AutoSize = true;
            this.lblAbsorbance_260.Font = new System.Drawing.Font("Arial", 9F);
            this.lblAbsorbance_260.Location = new System.Drawing.Point(27, 173);
            this.lblAbsorbance_260.Name = "lblAbsorbance_260";
            this.lblAbsorbance_260.Size = new System.Drawing.Size(122, 15);
            this.lblAbsorbance_260.TabIndex = 110;
            this.lblAbsorbance_260.Text = "260 nm Abs (10 mm)";
            // 
            // nmcBaseline
            // 
            this.nmcBaseline.Font = new System.Drawing.Font("Arial", 9F);
            this.nmcBaseline.Location = new System.Drawing.Point(160, 80);
            this.nmcBaseline.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.nmcBaseline.Minimum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.nmcBaseline.Name = "nmcBaseline";
            this.nmcBaseline.Size = new System.Drawing.Size(60, 21);
            this.nmcBaseline.TabIndex = 108;
            this.nmcBaseline.Value = new decimal(new int[] {
            340,
            0,
            0,
            0});
            // 
            // ckBaseline
            // 
            this.ckBaseline.AutoSize = true;
            this.ckBaseline.Checked = true;
            this.ckBaseline.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckBaseline.Font = new System.Drawing.Font("Arial", 9F);
            this.ckBaseline.Location = new System.Drawing.Point(81, 82);
            this.ckBaseline.Name = "ckBaseline";
            this.ckBaseline.Size = new System.Drawing.Size(75, 19);
            this.ckBaseline.TabIndex = 107;
            this.ckBaseline.Text = "Baseline";
            this.ckBaseline.UseVisualStyleBackColor = true;
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Font = new System.Drawing.Font("Arial", 9F);
            this.Label1.Location = new System.Drawing.Point(40, 53);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(78, 15);
            this.Label1.TabIndex = 106;
            this.Label1.Text = "Sample Type";
            // 
            // txtSampleID
            // 
            this.txtSampleID.Font = new System.Drawing.Font("Arial", 9F);
            this.txtSampleID.Location = new System.Drawing.Point(84, 20);
            this.txtSampleID.Name = "txtSampleID";
            this.txtSampleID.Size = new System.Drawing.Size(90, 21);
            this.txtSampleID.TabIndex = 100;
            this.txtSampleID.Text = "My Sample";
            this.txtSampleID.TextChanged += new System.EventHandler(this.txtSampleID_TextChanged);
            // 
            // cboSampleType
            // 
            this.cboSampleType.Font = new System.Drawing.Font("Arial", 9F);
            this.cboSampleType.FormattingEnabled = true;
            this.cboSampleType.Items.AddRange(new object[] {
            "BSA",
            "1Abs=1mg/ml",
            "IgG",
            "Lysozyme"});
            this.cboSampleType.Location = new System.Drawing.Point(120, 50);
            this.cboSampleType.Name = "cboSampleType";
            this.cboSampleType.Size = new System.Drawing.Size(100, 23);
            this.cboSampleType.TabIndex = 105;
            this.cboSampleType.Text = "BSA";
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
            this.txtIDNumber.TabIndex = 102;
            this.txtIDNumber.Text = "0";
            // 
            // Label35
            // 
            this.Label35.AutoSize = true;
            this.Label35.Font = new System.Drawing.Font("Arial", 9F);
            this.Label35.Location = new System.Drawing.Point(13, 23);
            this.Label35.Name = "Label35";
            this.Label35.Size = new System.Drawing.Size(65, 15);
            this.Label35.TabIndex = 103;
            this.Label35.Text = "Sample ID";
            // 
            // nmcWave
            // 
            this.nmcWave.Font = new System.Drawing.Font("Arial", 9F);
            this.nmcWave.Location = new System.Drawing.Point(160, 110);
            this.nmcWave.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.nmcWave.Minimum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.nmcWave.Name = "nmcWave";
            this.nmcWave.Size = new System.Drawing.Size(60, 21);
            this.nmcWave.TabIndex = 104;
            this.nmcWave.Value = new decimal(new int[] {
            280,
            0,
            0,
            0});
            this.nmcWave.ValueChanged += new System.EventHandler(this.nmcWave_ValueChanged);
            // 
            // lblWave
            // 
            this.lblWave.AutoSize = true;
            this.lblWave.Font = new System.Drawing.Font("Arial", 9F);
            this.lblWave.Location = new System.Drawing.Point(102, 112);
            this.lblWave.Name = "lblWave";
            this.lblWave.Size = new System.Drawing.Size(47, 15);
            this.lblWave.TabIndex = 101;
            this.lblWave.Text = "SW nm";
            // 
            // panelButton
            // 
            this.panelButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelButton.Controls.Add(this.btnCurveDataExport);
            this.panelButton.Controls.Add(this.pnlCuvette);
            this.panelButton.Controls.Add(this.chkMultiLine);
            this.panelButton.Controls.Add(this.btnMeasure);
            this.panelButton.Controls.Add(this.btnSaveGraphic);
            this.panelButton.Controls.Add(this.btnClearData);
            this.panelButton.Controls.Add(this.btnReport);
            this.panelButton.Controls.Add(this.btnExit);
            this.panelButton.Controls.Add(this.btnBlank);
            this.panelButton.Controls.Add(this.pnlHigh_Concentration);
            this.panelButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelButton.Location = new System.Drawing.Point(0, 0);
            this.panelButton.Name = "panelButton";
            this.panelButton.Size = new System.Drawing.Size(240, 620);
            this.panelButton.TabIndex = 0;
            // 
            // btnCurveDataExport
            // 
            this.btnCurveDataExport.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.btnCurveDataExport.Location = new System.Drawing.Point(3, 585);
            this.btnCurveDataExport.Name = "btnCurveDataExport";
            this.btnCurveDataExport.Size = new System.Drawing.Size(232, 36);
            this.btnCurveDataExport.TabIndex = 157;
            this.btnCurveDataExport.Text = "Curve Data Export";
            this.btnCurveDataExport.UseVisualStyleBackColor = true;
            this.btnCurveDataExport.Click += new System.EventHandler(this.btnCurveDataExport_Click);
            // 
            // grpDilutionEdit
            // 
            this.grpDilutionEdit.Controls.Add(this.txtDilutionRate_New);
            this.grpDilutionEdit.Controls.Add(this.btnReCalculate);
            this.grpDilutionEdit.Font = new System.Drawing.Font("Arial", 9F);
            this.grpDilutionEdit.Location = new System.Drawing.Point(5, 236);
            this.grpDilutionEdit.Name = "grpDilutionEdit";
            this.grpDilutionEdit.Size = new System.Drawing.Size(215, 50);
            this.grpDilutionEdit.TabIndex = 156;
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
            // pnlCuvette
            // 
            this.pnlCuvette.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCuvette.Controls.Add(this.chkCuvette);
            this.pnlCuvette.Controls.Add(this.grpDilutionEdit);
            this.pnlCuvette.Controls.Add(this.grpCuvette);
            this.pnlCuvette.Location = new System.Drawing.Point(5, 252);
            this.pnlCuvette.Name = "pnlCuvette";
            this.pnlCuvette.Size = new System.Drawing.Size(228, 295);
            this.pnlCuvette.TabIndex = 155;
            // 
            // chkCuvette
            // 
            this.chkCuvette.AutoSize = true;
            this.chkCuvette.Font = new System.Drawing.Font("Arial", 9F);
            this.chkCuvette.Location = new System.Drawing.Point(10, 7);
            this.chkCuvette.Name = "chkCuvette";
            this.chkCuvette.Size = new System.Drawing.Size(93, 19);
            this.chkCuvette.TabIndex = 145;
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
            this.grpCuvette.TabIndex = 147;
            this.grpCuvette.TabStop = false;
            // 
            // txtDilutionRate
            // 
            this.txtDilutionRate.BackColor = System.Drawing.SystemColors.Window;
            this.txtDilutionRate.Font = new System.Drawing.Font("Arial", 9F);
            this.txtDilutionRate.Location = new System.Drawing.Point(105, 45);
            this.txtDilutionRate.Name = "txtDilutionRate";
            this.txtDilutionRate.Size = new System.Drawing.Size(100, 21);
            this.txtDilutionRate.TabIndex = 132;
            this.txtDilutionRate.Text = "1";
            this.txtDilutionRate.Leave += new System.EventHandler(this.Decimal_TextBox_Leave);
            this.txtDilutionRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Decimal_TextBox_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 9F);
            this.label2.Location = new System.Drawing.Point(20, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(78, 15);
            this.label2.TabIndex = 131;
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
            this.cboOpticPath.Location = new System.Drawing.Point(105, 15);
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
            this.optStirSpeed_High.Text = "High Speed (600 RPM)";
            this.optStirSpeed_High.UseVisualStyleBackColor = true;
            this.optStirSpeed_High.CheckedChanged += new System.EventHandler(this.optStirSpeed_Changed);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 9F);
            this.label6.Location = new System.Drawing.Point(20, 19);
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
            // chkMultiLine
            // 
            this.chkMultiLine.AutoSize = true;
            this.chkMultiLine.BackColor = System.Drawing.SystemColors.Control;
            this.chkMultiLine.Font = new System.Drawing.Font("Arial", 9F);
            this.chkMultiLine.Location = new System.Drawing.Point(15, 555);
            this.chkMultiLine.Name = "chkMultiLine";
            this.chkMultiLine.Size = new System.Drawing.Size(203, 19);
            this.chkMultiLine.TabIndex = 154;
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
            this.btnMeasure.TabIndex = 153;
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
            this.btnSaveGraphic.TabIndex = 152;
            this.btnSaveGraphic.Text = "Save Graph";
            this.btnSaveGraphic.UseVisualStyleBackColor = true;
            this.btnSaveGraphic.Click += new System.EventHandler(this.btnSaveGraphic_Click);
            // 
            // btnClearData
            // 
            this.btnClearData.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearData.Location = new System.Drawing.Point(123, 5);
            this.btnClearData.Name = "btnClearData";
            this.btnClearData.Size = new System.Drawing.Size(112, 36);
            this.btnClearData.TabIndex = 150;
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
            this.btnReport.TabIndex = 151;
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
            this.btnExit.TabIndex = 148;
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
            this.btnBlank.TabIndex = 149;
            this.btnBlank.Text = "Blank";
            this.btnBlank.UseVisualStyleBackColor = true;
            this.btnBlank.Click += new System.EventHandler(this.btnBlank_Click);
            // 
            // pnlHigh_Concentration
            // 
            this.pnlHigh_Concentration.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHigh_Concentration.Controls.Add(this.lblHighConc_Recommention);
            this.pnlHigh_Concentration.Controls.Add(this.chkHigh_Concentration);
            this.pnlHigh_Concentration.Location = new System.Drawing.Point(5, 190);
            this.pnlHigh_Concentration.Name = "pnlHigh_Concentration";
            this.pnlHigh_Concentration.Size = new System.Drawing.Size(228, 55);
            this.pnlHigh_Concentration.TabIndex = 146;
            // 
            // lblHighConc_Recommention
            // 
            this.lblHighConc_Recommention.AutoSize = true;
            this.lblHighConc_Recommention.Font = new System.Drawing.Font("Arial", 9F);
            this.lblHighConc_Recommention.Location = new System.Drawing.Point(24, 27);
            this.lblHighConc_Recommention.Name = "lblHighConc_Recommention";
            this.lblHighConc_Recommention.Size = new System.Drawing.Size(182, 15);
            this.lblHighConc_Recommention.TabIndex = 70;
            this.lblHighConc_Recommention.Text = "1000 mg/mL or higher (dsDNA) \r\n";
            // 
            // chkHigh_Concentration
            // 
            this.chkHigh_Concentration.AutoSize = true;
            this.chkHigh_Concentration.Font = new System.Drawing.Font("Arial", 9F);
            this.chkHigh_Concentration.Location = new System.Drawing.Point(10, 5);
            this.chkHigh_Concentration.Name = "chkHigh_Concentration";
            this.chkHigh_Concentration.Size = new System.Drawing.Size(135, 19);
            this.chkHigh_Concentration.TabIndex = 70;
            this.chkHigh_Concentration.Text = "High Concentration ";
            this.chkHigh_Concentration.UseVisualStyleBackColor = true;
            this.chkHigh_Concentration.CheckedChanged += new System.EventHandler(this.chkHigh_Concentration_CheckedChanged);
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
            this.gridRecord.TabIndex = 105;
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
            // formProA280
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1018, 737);
            this.Controls.Add(this.spcRecord);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1024, 766);
            this.Name = "formProA280";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Protein A280";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.formProA280_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formProA280_FormClosing);
            this.Resize += new System.EventHandler(this.formProA280_Resize);
            this.spcRecord.Panel1.ResumeLayout(false);
            this.spcRecord.Panel2.ResumeLayout(false);
            this.spcRecord.ResumeLayout(false);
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
            this.pnlCuvette.ResumeLayout(false);
            this.pnlCuvette.PerformLayout();
            this.grpCuvette.ResumeLayout(false);
            this.grpCuvette.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.pnlHigh_Concentration.ResumeLayout(false);
            this.pnlHigh_Concentration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridRecord)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer spcRecord;
        internal System.Windows.Forms.Timer tmrClock;
        private System.Windows.Forms.Panel panelChart;
        private System.Windows.Forms.Panel panelData;
        private System.Windows.Forms.Panel panelButton;
        internal System.Windows.Forms.PictureBox picSpectrum;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.TextBox txtSampleID;
        internal System.Windows.Forms.ComboBox cboSampleType;
        internal System.Windows.Forms.TextBox txtIDNumber;
        internal System.Windows.Forms.Label Label35;
        internal System.Windows.Forms.NumericUpDown nmcWave;
        internal System.Windows.Forms.Label lblWave;
        internal System.Windows.Forms.NumericUpDown nmcBaseline;
        internal System.Windows.Forms.CheckBox ckBaseline;
        internal System.Windows.Forms.Label Label5;
        internal System.Windows.Forms.TextBox txtConcentration;
        internal System.Windows.Forms.TextBox txtAbsorbance_260vs280;
        internal System.Windows.Forms.TextBox txtAbsorbance_280;
        internal System.Windows.Forms.Label lblAbsorbance_260v280;
        internal System.Windows.Forms.Label lblAbsorbance_280;
        internal System.Windows.Forms.TextBox txtAbsorbance_260;
        internal System.Windows.Forms.Label lblAbsorbance;
        internal System.Windows.Forms.TextBox txtAbsorbance;
        internal System.Windows.Forms.Label lblAbsorbance_260;
        internal System.Windows.Forms.Button btnMeasure;
        internal System.Windows.Forms.Button btnSaveGraphic;
        internal System.Windows.Forms.Button btnClearData;
        internal System.Windows.Forms.Button btnReport;
        internal System.Windows.Forms.Button btnExit;
        internal System.Windows.Forms.Button btnBlank;
        private System.Windows.Forms.CheckBox chkCuvette;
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
        internal System.Windows.Forms.CheckBox chkMultiLine;
        internal System.Windows.Forms.Label lblClock;
        internal System.Windows.Forms.CheckBox CheckHelpOn;
        internal System.Windows.Forms.NumericUpDown nmcMaxAbsorbance;
        internal System.Windows.Forms.DataGridView gridRecord;
        private Label lblBlank_TimeOut;
        internal System.Windows.Forms.Timer tmrBlank_TimeOut;
        internal System.Windows.Forms.Panel pnlMessage;
        internal System.Windows.Forms.Label lblScanType;
        internal System.Windows.Forms.Label lblAction;
        private System.Windows.Forms.ComboBox cboOpticPath;
        private System.Windows.Forms.Timer tmrThermalMonitor;
        internal System.Windows.Forms.TextBox txtDilutionRate;
        private System.Windows.Forms.Label label2;
        private Panel pnlCuvette;
        private GroupBox grpDilutionEdit;
        private TextBox txtDilutionRate_New;
        private Button btnReCalculate;
        private Button btnCurveDataExport;
    }
}
