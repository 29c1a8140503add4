/*
 * Runs the absorbance screen: a blank scan per optic path, sample scans corrected at a baseline
 * wavelength and scaled to a 10 mm path, a record table and a spectrum plot. Blank and sample
 * scans go through Functions.DataScan_Measure. Each path's blank flag, time and data sit in
 * Global.Variables slots, and the path and mode handlers swap them into m_isBlankDone, m_blankTime
 * and tempDataBlank. Records are numbered 1 to m_numberRecords in curveDictionary and inserted at
 * the top of gridRecord, so row r shows curve m_numberRecords - r and rows past the count are
 * empty placeholders. Changing the gap position, cuvette path or mode while records exist first
 * runs the clear prompt and reverts the control on Cancel, guarded by m_cancel. The max-absorbance
 * spinner redraws the axes and replots the selected curve, the wavelength spinner reads that curve
 * into the table, and isFormLoading silences these handlers from the constructor to the end of
 * Load.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Global;
using static Global.Variables;
using Microsoft.VisualBasic;
using Timer = System.Windows.Forms.Timer;

namespace Q6000
{
    /// <summary>
    /// Screen for gap and cuvette absorbance work. It takes a blank per optic path, measures
    /// samples scaled to a 10 mm path, lists them newest first in gridRecord and plots them in
    /// picSpectrum. Much of its state lives in Global.Variables.
    /// </summary>
    public class formUV_VIS : Form
    {
        /// <summary>
        /// Designer container that owns the three timers. Dispose releases it, and the timers with
        /// it.
        /// </summary>
        private IContainer components;
        private SplitContainer spcRecord;
        private DataGridView gridRecord;
        /// <summary>
        /// Rewrites lblClock every second. The designer enables it, so it runs as soon as the form
        /// exists.
        /// </summary>
        internal Timer tmrClock;
        private Panel panelButton;
        private Panel panelData;
        internal Button btnExit;
        internal Button btnBlank;
        internal Button btnClearData;
        internal Button btnReport;
        internal Button btnSaveGraphic;
        internal Button btnMeasure;
        internal CheckBox chkMultiLine;
        private CheckBox chkTemperature;
        private CheckBox chkCuvette;
        internal NumericUpDown nmcBaseline;
        internal CheckBox ckBaseline;
        internal NumericUpDown nmcWave;
        internal Label Label35;
        internal TextBox txtSampleID;
        internal TextBox txtAbsorbance;
        internal TextBox txtIDNumber;
        internal Label Label39;
        internal PictureBox picSpectrum;
        internal NumericUpDown nmcMaxAbsorbance;
        internal Label lblClock;
        internal CheckBox CheckHelpOn;
        internal TextBox txtAbsorbance_Cuvette;
        internal Label lblAbsorbance_Cuvette;
        private GroupBox grpCuvette;
        private Label label3;
        private GroupBox groupBox2;
        internal RadioButton optStirSpeed_None;
        internal RadioButton optStirSpeed_Low;
        internal RadioButton optStirSpeed_High;
        private Panel panelChart;
        private Label lblBlank_TimeOut;
        /// <summary>
        /// While a blank is current, checks once a second whether the 30-minute advice should
        /// appear.
        /// </summary>
        internal Timer tmrBlank_TimeOut;
        internal Panel pnlMessage;
        internal Label lblScanType;
        internal Label lblAction;
        private ComboBox cboOpticPath;
        /// <summary>
        /// Runs while heating is on. It updates the elapsed time and polls the GPIO for the end of
        /// the wait.
        /// </summary>
        private Timer tmrThermalMonitor;
        internal Label lblAbsorbance_05mm;
        internal TextBox txtDilutionRate;
        private Label label2;
        /// <summary>
        /// Result of the last clear request. It is Yes when the count ended at zero and Cancel when
        /// records remain. Path and mode handlers read it right after btnClearData_Click to decide
        /// whether to revert their control.
        /// </summary>
        private DialogResult m_dialogResult = DialogResult.Yes;
        /// <summary>
        /// Count of real records, which is also the ID of the newest one. It is passed by reference
        /// to the DataPresentation clear and initialization calls, which can reset it. Every
        /// row-to-curve mapping and placeholder test depends on it.
        /// </summary>
        private int m_numberRecords;
        /// <summary>
        /// False while the optic sits away from its home position. Closing then moves it back.
        /// </summary>
        private bool m_atHome = true;
        /// <summary>
        /// Fallback index for cboOpticPath_TextChanged. This class leaves it at its default of 0,
        /// which is the "10 mm" item.
        /// </summary>
        private int m_indexOpticPath;
        /// <summary>
        /// Time of the blank for the path in use. It is copied from that path's stored slot on
        /// every path or mode change, and tmrBlank_TimeOut_Tick compares it with the clock.
        /// </summary>
        private DateTime m_blankTime;
        /// <summary>
        /// Set whenever the heat box changes. tmrThermalMonitor_Tick shows the time elapsed since
        /// then.
        /// </summary>
        private DateTime m_HeatingTime;
        private string m_recommendation = string.Empty;
        private Panel pnlCuvette;
        private GroupBox grpDilutionEdit;
        private TextBox txtDilutionRate_New;
        private Button btnReCalculate;
        private Button btnCurveDataExport;
        private GroupBox grpOpticPath;
        private RadioButton optGoto_025mm;
        private RadioButton optGoto_05mm;
        private RadioButton optGoto_005mm;
        /// <summary>
        /// Set while a control is put back after a cancelled clear, so that control's own change
        /// handler returns.
        /// </summary>
        private bool m_cancel;
        /// <summary>
        /// True when the path in use has a successful blank. After each path, mode or heating
        /// change, it decides whether Measure and the timeout timer are enabled.
        /// </summary>
        private bool m_isBlankDone;
        private bool m_showRecommendation;
        /// <summary>
        /// Last axis maximum. It is compared with the spinner to find the step direction and starts
        /// at the 10 set in Load.
        /// </summary>
        private float m_nmcMaxAbsorbanceValue = 10f;
        /// <summary>
        /// Label of the gap position in use. optPosition_Click compares it as a string with "0.05
        /// mm", "0.25 mm" and "0.5 mm" to ignore repeat clicks and to pick the button to recheck on
        /// Cancel.
        /// </summary>
        private string m_currentPosition = "0.5 mm";
        /// <summary>
        /// Multiplier from the current path to 10 mm, for example 20 for 0.5 mm.
        /// </summary>
        private int m_factor = 1;
        /// <summary>
        /// CCE correction for the path in use, taken from controlParameter. Together with m_factor
        /// it multiplies every measured point.
        /// </summary>
        private double m_adjustment = 1.0d;
        private double[] m_Blank_Normal;
        private double[] m_Blank_02mm;
        /// <summary>
        /// Suppresses the ValueChanged raised by the max-absorbance handler's own correction.
        /// </summary>
        private bool m_ChangeSteps;

        /// <summary>
        /// When disposing, releases the designer container and the timers it holds before the base
        /// form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Several event hooks attached here fire while initial values are set,
        /// which is why the constructor raises isFormLoading first. The grid's columns are not
        /// built here; Load adds them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle rowsCellStyle = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(formUV_VIS));
            this.spcRecord = new SplitContainer();
            this.panelChart = new Panel();
            this.pnlMessage = new Panel();
            this.lblScanType = new Label();
            this.lblAction = new Label();
            this.lblBlank_TimeOut = new Label();
            this.lblClock = new Label();
            this.nmcMaxAbsorbance = new NumericUpDown();
            this.picSpectrum = new PictureBox();
            this.CheckHelpOn = new CheckBox();
            this.panelButton = new Panel();
            this.btnCurveDataExport = new Button();
            this.pnlCuvette = new Panel();
            this.chkCuvette = new CheckBox();
            this.grpDilutionEdit = new GroupBox();
            this.txtDilutionRate_New = new TextBox();
            this.btnReCalculate = new Button();
            this.grpCuvette = new GroupBox();
            this.txtDilutionRate = new TextBox();
            this.label2 = new Label();
            this.cboOpticPath = new ComboBox();
            this.groupBox2 = new GroupBox();
            this.optStirSpeed_None = new RadioButton();
            this.optStirSpeed_Low = new RadioButton();
            this.optStirSpeed_High = new RadioButton();
            this.label3 = new Label();
            this.chkTemperature = new CheckBox();
            this.chkMultiLine = new CheckBox();
            this.btnMeasure = new Button();
            this.btnSaveGraphic = new Button();
            this.btnClearData = new Button();
            this.btnReport = new Button();
            this.btnExit = new Button();
            this.btnBlank = new Button();
            this.panelData = new Panel();
            this.grpOpticPath = new GroupBox();
            this.optGoto_025mm = new RadioButton();
            this.optGoto_05mm = new RadioButton();
            this.optGoto_005mm = new RadioButton();
            this.txtAbsorbance_Cuvette = new TextBox();
            this.lblAbsorbance_Cuvette = new Label();
            this.nmcBaseline = new NumericUpDown();
            this.ckBaseline = new CheckBox();
            this.nmcWave = new NumericUpDown();
            this.Label35 = new Label();
            this.txtSampleID = new TextBox();
            this.txtAbsorbance = new TextBox();
            this.txtIDNumber = new TextBox();
            this.Label39 = new Label();
            this.lblAbsorbance_05mm = new Label();
            this.gridRecord = new DataGridView();
            this.tmrClock = new Timer(this.components);
            this.tmrBlank_TimeOut = new Timer(this.components);
            this.tmrThermalMonitor = new Timer(this.components);
            this.spcRecord.Panel1.SuspendLayout();
            this.spcRecord.Panel2.SuspendLayout();
            this.spcRecord.SuspendLayout();
            this.panelChart.SuspendLayout();
            this.pnlMessage.SuspendLayout();
            ((ISupportInitialize)this.nmcMaxAbsorbance).BeginInit();
            ((ISupportInitialize)this.picSpectrum).BeginInit();
            this.panelButton.SuspendLayout();
            this.pnlCuvette.SuspendLayout();
            this.grpDilutionEdit.SuspendLayout();
            this.grpCuvette.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panelData.SuspendLayout();
            this.grpOpticPath.SuspendLayout();
            ((ISupportInitialize)this.nmcBaseline).BeginInit();
            ((ISupportInitialize)this.nmcWave).BeginInit();
            ((ISupportInitialize)this.gridRecord).BeginInit();
            this.SuspendLayout();
            // 
            // spcRecord
            // 
            this.spcRecord.Dock = DockStyle.Fill;
            this.spcRecord.IsSplitterFixed = true;
            this.spcRecord.Location = new Point(0, 0);
            this.spcRecord.Name = "spcRecord";
            this.spcRecord.Orientation = Orientation.Horizontal;
            this.spcRecord.Panel1.Controls.Add(this.panelChart);
            this.spcRecord.Panel1.Controls.Add(this.panelButton);
            this.spcRecord.Panel1.Controls.Add(this.panelData);
            this.spcRecord.Panel2.Controls.Add(this.gridRecord);
            this.spcRecord.Size = new Size(1018, 737);
            this.spcRecord.SplitterDistance = 620;
            this.spcRecord.TabIndex = 0;
            // 
            // panelChart
            // 
            this.panelChart.Controls.Add(this.pnlMessage);
            this.panelChart.Controls.Add(this.lblBlank_TimeOut);
            this.panelChart.Controls.Add(this.lblClock);
            this.panelChart.Controls.Add(this.nmcMaxAbsorbance);
            this.panelChart.Controls.Add(this.picSpectrum);
            this.panelChart.Controls.Add(this.CheckHelpOn);
            this.panelChart.Dock = DockStyle.Fill;
            this.panelChart.Location = new Point(240, 0);
            this.panelChart.Name = "panelChart";
            this.panelChart.Size = new Size(538, 620);
            this.panelChart.TabIndex = 3;
            // 
            // pnlMessage
            // 
            this.pnlMessage.BackColor = Color.Cyan;
            this.pnlMessage.Controls.Add(this.lblScanType);
            this.pnlMessage.Controls.Add(this.lblAction);
            this.pnlMessage.Location = new Point(30, 160);
            this.pnlMessage.Name = "pnlMessage";
            this.pnlMessage.Size = new Size(480, 120);
            this.pnlMessage.TabIndex = 166;
            // 
            // lblScanType
            // 
            this.lblScanType.AutoSize = true;
            this.lblScanType.BackColor = Color.Transparent;
            this.lblScanType.Font = new Font("Arial", 9f);
            this.lblScanType.ForeColor = Color.Black;
            this.lblScanType.Location = new Point(14, 93);
            this.lblScanType.Name = "lblScanType";
            this.lblScanType.Size = new Size(69, 15);
            this.lblScanType.TabIndex = 121;
            this.lblScanType.Text = "Blank Scan";
            this.lblScanType.TextAlign = ContentAlignment.MiddleCenter;
            this.lblScanType.Visible = false;
            // 
            // lblAction
            // 
            this.lblAction.BackColor = Color.Transparent;
            this.lblAction.Font = new Font("Arial", 12f, FontStyle.Bold);
            this.lblAction.ForeColor = Color.Black;
            this.lblAction.Location = new Point(3, 44);
            this.lblAction.Name = "lblAction";
            this.lblAction.Size = new Size(475, 30);
            this.lblAction.TabIndex = 119;
            this.lblAction.Text = "Collecting Data ...";
            this.lblAction.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblBlank_TimeOut
            // 
            this.lblBlank_TimeOut.AutoSize = true;
            this.lblBlank_TimeOut.BackColor = Color.Aqua;
            this.lblBlank_TimeOut.Font = new Font("Arial", 9f);
            this.lblBlank_TimeOut.Location = new Point(109, 15);
            this.lblBlank_TimeOut.Name = "lblBlank_TimeOut";
            this.lblBlank_TimeOut.Size = new Size(351, 15);
            this.lblBlank_TimeOut.TabIndex = 129;
            this.lblBlank_TimeOut.Text = "It is recommended that a new blank be taken every 30 minutes.";
            this.lblBlank_TimeOut.Visible = false;
            // 
            // lblClock
            // 
            this.lblClock.AutoSize = true;
            this.lblClock.BackColor = SystemColors.Window;
            this.lblClock.Font = new Font("Arial", 9f);
            this.lblClock.Location = new Point(470, 15);
            this.lblClock.Name = "lblClock";
            this.lblClock.Size = new Size(38, 15);
            this.lblClock.TabIndex = 119;
            this.lblClock.Text = "Clock";
            this.lblClock.TextAlign = ContentAlignment.MiddleRight;
            // 
            // nmcMaxAbsorbance
            // 
            this.nmcMaxAbsorbance.DecimalPlaces = 1;
            this.nmcMaxAbsorbance.Font = new Font("Arial", 9f);
            this.nmcMaxAbsorbance.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
            this.nmcMaxAbsorbance.Location = new Point(21, 7);
            this.nmcMaxAbsorbance.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nmcMaxAbsorbance.Name = "nmcMaxAbsorbance";
            this.nmcMaxAbsorbance.Size = new Size(54, 21);
            this.nmcMaxAbsorbance.TabIndex = 120;
            this.nmcMaxAbsorbance.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.nmcMaxAbsorbance.ValueChanged += new EventHandler(this.nmcMaxAbsorbance_ValueChanged);
            // 
            // picSpectrum
            // 
            this.picSpectrum.BackColor = SystemColors.Window;
            this.picSpectrum.BorderStyle = BorderStyle.FixedSingle;
            this.picSpectrum.Dock = DockStyle.Fill;
            this.picSpectrum.Location = new Point(0, 0);
            this.picSpectrum.Name = "picSpectrum";
            this.picSpectrum.Size = new Size(538, 620);
            this.picSpectrum.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picSpectrum.TabIndex = 117;
            this.picSpectrum.TabStop = false;
            this.picSpectrum.MouseMove += new MouseEventHandler(this.picSpectrum_MouseMove);
            this.picSpectrum.MouseDown += new MouseEventHandler(this.picSpectrum_MouseDown);
            this.picSpectrum.Paint += new PaintEventHandler(this.picSpectrum_Paint);
            this.picSpectrum.MouseUp += new MouseEventHandler(this.picSpectrum_MouseUp);
            // 
            // CheckHelpOn
            // 
            this.CheckHelpOn.AutoSize = true;
            this.CheckHelpOn.BackColor = SystemColors.Window;
            this.CheckHelpOn.Font = new Font("Microsoft Sans Serif", 8.25f);
            this.CheckHelpOn.Location = new Point(21, 51);
            this.CheckHelpOn.Name = "CheckHelpOn";
            this.CheckHelpOn.Size = new Size(65, 17);
            this.CheckHelpOn.TabIndex = 118;
            this.CheckHelpOn.Text = "Help On";
            this.CheckHelpOn.UseVisualStyleBackColor = false;
            this.CheckHelpOn.Visible = false;
            // 
            // panelButton
            // 
            this.panelButton.BorderStyle = BorderStyle.FixedSingle;
            this.panelButton.Controls.Add(this.grpOpticPath);
            this.panelButton.Controls.Add(this.btnCurveDataExport);
            this.panelButton.Controls.Add(this.pnlCuvette);
            this.panelButton.Controls.Add(this.chkMultiLine);
            this.panelButton.Controls.Add(this.btnMeasure);
            this.panelButton.Controls.Add(this.btnSaveGraphic);
            this.panelButton.Controls.Add(this.btnClearData);
            this.panelButton.Controls.Add(this.btnReport);
            this.panelButton.Controls.Add(this.btnExit);
            this.panelButton.Controls.Add(this.btnBlank);
            this.panelButton.Dock = DockStyle.Left;
            this.panelButton.Location = new Point(0, 0);
            this.panelButton.Name = "panelButton";
            this.panelButton.Size = new Size(240, 620);
            this.panelButton.TabIndex = 0;
            // 
            // btnCurveDataExport
            // 
            this.btnCurveDataExport.Font = new Font("Arial", 9f);
            this.btnCurveDataExport.Location = new Point(3, 585);
            this.btnCurveDataExport.Name = "btnCurveDataExport";
            this.btnCurveDataExport.Size = new Size(232, 36);
            this.btnCurveDataExport.TabIndex = 158;
            this.btnCurveDataExport.Text = "Curve Data Export";
            this.btnCurveDataExport.UseVisualStyleBackColor = true;
            this.btnCurveDataExport.Click += new EventHandler(this.btnCurveDataExport_Click);
            // 
            // pnlCuvette
            // 
            this.pnlCuvette.BorderStyle = BorderStyle.FixedSingle;
            this.pnlCuvette.Controls.Add(this.chkCuvette);
            this.pnlCuvette.Controls.Add(this.grpDilutionEdit);
            this.pnlCuvette.Controls.Add(this.grpCuvette);
            this.pnlCuvette.Location = new Point(5, 252);
            this.pnlCuvette.Name = "pnlCuvette";
            this.pnlCuvette.Size = new Size(228, 295);
            this.pnlCuvette.TabIndex = 124;
            // 
            // chkCuvette
            // 
            this.chkCuvette.AutoSize = true;
            this.chkCuvette.Font = new Font("Arial", 9f);
            this.chkCuvette.Location = new Point(10, 7);
            this.chkCuvette.Name = "chkCuvette";
            this.chkCuvette.Size = new Size(93, 19);
            this.chkCuvette.TabIndex = 69;
            this.chkCuvette.Text = "Cuvette Mod";
            this.chkCuvette.UseVisualStyleBackColor = true;
            this.chkCuvette.CheckedChanged += new EventHandler(this.chkCuvette_CheckedChanged);
            // 
            // grpDilutionEdit
            // 
            this.grpDilutionEdit.Controls.Add(this.txtDilutionRate_New);
            this.grpDilutionEdit.Controls.Add(this.btnReCalculate);
            this.grpDilutionEdit.Font = new Font("Arial", 9f);
            this.grpDilutionEdit.Location = new Point(5, 236);
            this.grpDilutionEdit.Name = "grpDilutionEdit";
            this.grpDilutionEdit.Size = new Size(215, 50);
            this.grpDilutionEdit.TabIndex = 127;
            this.grpDilutionEdit.TabStop = false;
            this.grpDilutionEdit.Text = "Apply  New  Dilution  Rate";
            // 
            // txtDilutionRate_New
            // 
            this.txtDilutionRate_New.Font = new Font("Arial", 9f);
            this.txtDilutionRate_New.Location = new Point(143, 20);
            this.txtDilutionRate_New.Name = "txtDilutionRate_New";
            this.txtDilutionRate_New.Size = new Size(62, 21);
            this.txtDilutionRate_New.TabIndex = 137;
            this.txtDilutionRate_New.Text = "1";
            // 
            // btnReCalculate
            // 
            this.btnReCalculate.Font = new Font("Arial", 9f);
            this.btnReCalculate.Location = new Point(11, 19);
            this.btnReCalculate.Name = "btnReCalculate";
            this.btnReCalculate.Size = new Size(126, 25);
            this.btnReCalculate.TabIndex = 136;
            this.btnReCalculate.Text = "Re-Calculate";
            this.btnReCalculate.UseVisualStyleBackColor = true;
            this.btnReCalculate.Click += new EventHandler(this.btnReCalculate_Click);
            // 
            // grpCuvette
            // 
            this.grpCuvette.Controls.Add(this.txtDilutionRate);
            this.grpCuvette.Controls.Add(this.label2);
            this.grpCuvette.Controls.Add(this.cboOpticPath);
            this.grpCuvette.Controls.Add(this.groupBox2);
            this.grpCuvette.Controls.Add(this.label3);
            this.grpCuvette.Controls.Add(this.chkTemperature);
            this.grpCuvette.Enabled = false;
            this.grpCuvette.Location = new Point(5, 25);
            this.grpCuvette.Name = "grpCuvette";
            this.grpCuvette.Size = new Size(215, 205);
            this.grpCuvette.TabIndex = 123;
            this.grpCuvette.TabStop = false;
            // 
            // txtDilutionRate
            // 
            this.txtDilutionRate.BackColor = SystemColors.Window;
            this.txtDilutionRate.Font = new Font("Arial", 9f);
            this.txtDilutionRate.Location = new Point(105, 45);
            this.txtDilutionRate.Name = "txtDilutionRate";
            this.txtDilutionRate.Size = new Size(100, 21);
            this.txtDilutionRate.TabIndex = 132;
            this.txtDilutionRate.Text = "1";
            this.txtDilutionRate.Leave += new EventHandler(this.Decimal_TextBox_Leave);
            this.txtDilutionRate.KeyPress += new KeyPressEventHandler(this.Decimal_TextBox_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Arial", 9f);
            this.label2.Location = new Point(20, 48);
            this.label2.Name = "label2";
            this.label2.Size = new Size(78, 15);
            this.label2.TabIndex = 131;
            this.label2.Text = "Dilution Rate";
            // 
            // cboOpticPath
            // 
            this.cboOpticPath.Enabled = false;
            this.cboOpticPath.Font = new Font("Arial", 9f);
            this.cboOpticPath.FormattingEnabled = true;
            this.cboOpticPath.Items.AddRange(new object[] { "10 mm", "  5 mm", "  2 mm", "  1 mm" });
            this.cboOpticPath.Location = new Point(105, 15);
            this.cboOpticPath.Name = "cboOpticPath";
            this.cboOpticPath.Size = new Size(100, 23);
            this.cboOpticPath.TabIndex = 124;
            this.cboOpticPath.Text = "10 mm";
            this.cboOpticPath.SelectedIndexChanged += new EventHandler(this.cboOpticPath_SelectedIndexChanged);
            this.cboOpticPath.TextChanged += new EventHandler(this.cboOpticPath_TextChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.optStirSpeed_None);
            this.groupBox2.Controls.Add(this.optStirSpeed_Low);
            this.groupBox2.Controls.Add(this.optStirSpeed_High);
            this.groupBox2.Font = new Font("Arial", 9f);
            this.groupBox2.Location = new Point(12, 105);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(190, 90);
            this.groupBox2.TabIndex = 123;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Stir Control";
            // 
            // optStirSpeed_None
            // 
            this.optStirSpeed_None.AutoSize = true;
            this.optStirSpeed_None.Checked = true;
            this.optStirSpeed_None.Font = new Font("Arial", 9f);
            this.optStirSpeed_None.Location = new Point(15, 23);
            this.optStirSpeed_None.Name = "optStirSpeed_None";
            this.optStirSpeed_None.Size = new Size(55, 19);
            this.optStirSpeed_None.TabIndex = 126;
            this.optStirSpeed_None.TabStop = true;
            this.optStirSpeed_None.Text = "None";
            this.optStirSpeed_None.UseVisualStyleBackColor = true;
            this.optStirSpeed_None.CheckedChanged += new EventHandler(this.optStirSpeed_Changed);
            // 
            // optStirSpeed_Low
            // 
            this.optStirSpeed_Low.AutoSize = true;
            this.optStirSpeed_Low.Font = new Font("Arial", 9f);
            this.optStirSpeed_Low.Location = new Point(15, 41);
            this.optStirSpeed_Low.Name = "optStirSpeed_Low";
            this.optStirSpeed_Low.Size = new Size(148, 19);
            this.optStirSpeed_Low.TabIndex = 124;
            this.optStirSpeed_Low.Text = "Low Speed (150 RPM)";
            this.optStirSpeed_Low.UseVisualStyleBackColor = true;
            this.optStirSpeed_Low.CheckedChanged += new EventHandler(this.optStirSpeed_Changed);
            // 
            // optStirSpeed_High
            // 
            this.optStirSpeed_High.AutoSize = true;
            this.optStirSpeed_High.Font = new Font("Arial", 9f);
            this.optStirSpeed_High.Location = new Point(15, 60);
            this.optStirSpeed_High.Name = "optStirSpeed_High";
            this.optStirSpeed_High.Size = new Size(151, 19);
            this.optStirSpeed_High.TabIndex = 125;
            this.optStirSpeed_High.Text = "High Speed (600 RPM)";
            this.optStirSpeed_High.UseVisualStyleBackColor = true;
            this.optStirSpeed_High.CheckedChanged += new EventHandler(this.optStirSpeed_Changed);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Arial", 9f);
            this.label3.Location = new Point(20, 19);
            this.label3.Name = "label3";
            this.label3.Size = new Size(63, 15);
            this.label3.TabIndex = 123;
            this.label3.Text = "Optic Path";
            // 
            // chkTemperature
            // 
            this.chkTemperature.AutoSize = true;
            this.chkTemperature.Font = new Font("Arial", 9f);
            this.chkTemperature.Location = new Point(9, 80);
            this.chkTemperature.Name = "chkTemperature";
            this.chkTemperature.Size = new Size(94, 19);
            this.chkTemperature.TabIndex = 72;
            this.chkTemperature.Text = "Heat (37 °C)";
            this.chkTemperature.UseVisualStyleBackColor = true;
            this.chkTemperature.CheckedChanged += new EventHandler(this.chkTemperature_CheckedChanged);
            // 
            // chkMultiLine
            // 
            this.chkMultiLine.AutoSize = true;
            this.chkMultiLine.Font = new Font("Arial", 9f);
            this.chkMultiLine.Location = new Point(15, 555);
            this.chkMultiLine.Name = "chkMultiLine";
            this.chkMultiLine.Size = new Size(203, 19);
            this.chkMultiLine.TabIndex = 67;
            this.chkMultiLine.Text = "Multiple Sample Spectra Display";
            this.chkMultiLine.UseVisualStyleBackColor = true;
            this.chkMultiLine.CheckedChanged += new EventHandler(this.chkMultiLine_CheckedChanged);
            // 
            // btnMeasure
            // 
            this.btnMeasure.BackColor = SystemColors.Control;
            this.btnMeasure.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnMeasure.Location = new Point(5, 140);
            this.btnMeasure.Name = "btnMeasure";
            this.btnMeasure.Size = new Size(230, 36);
            this.btnMeasure.TabIndex = 47;
            this.btnMeasure.Text = "Measure";
            this.btnMeasure.UseVisualStyleBackColor = true;
            this.btnMeasure.Click += new EventHandler(this.btnMeasure_Click);
            // 
            // btnSaveGraphic
            // 
            this.btnSaveGraphic.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveGraphic.Location = new Point(123, 45);
            this.btnSaveGraphic.Name = "btnSaveGraphic";
            this.btnSaveGraphic.Size = new Size(112, 36);
            this.btnSaveGraphic.TabIndex = 46;
            this.btnSaveGraphic.Text = "Save Graph";
            this.btnSaveGraphic.UseVisualStyleBackColor = true;
            this.btnSaveGraphic.Click += new EventHandler(this.btnSaveGraphic_Click);
            // 
            // btnClearData
            // 
            this.btnClearData.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnClearData.Location = new Point(123, 5);
            this.btnClearData.Name = "btnClearData";
            this.btnClearData.Size = new Size(112, 36);
            this.btnClearData.TabIndex = 44;
            this.btnClearData.Text = "Clear Data Table";
            this.btnClearData.UseVisualStyleBackColor = true;
            this.btnClearData.Click += new EventHandler(this.btnClearData_Click);
            // 
            // btnReport
            // 
            this.btnReport.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnReport.Location = new Point(5, 45);
            this.btnReport.Name = "btnReport";
            this.btnReport.Size = new Size(112, 36);
            this.btnReport.TabIndex = 45;
            this.btnReport.Text = "Export to Excel ";
            this.btnReport.UseVisualStyleBackColor = true;
            this.btnReport.Click += new EventHandler(this.btnReport_Click);
            // 
            // btnExit
            // 
            this.btnExit.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.Location = new Point(5, 5);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(112, 36);
            this.btnExit.TabIndex = 41;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            // 
            // btnBlank
            // 
            this.btnBlank.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnBlank.Location = new Point(5, 85);
            this.btnBlank.Name = "btnBlank";
            this.btnBlank.Size = new Size(112, 36);
            this.btnBlank.TabIndex = 42;
            this.btnBlank.Text = "Blank";
            this.btnBlank.UseVisualStyleBackColor = true;
            this.btnBlank.Click += new EventHandler(this.btnBlank_Click);
            // 
            // panelData
            // 
            this.panelData.BorderStyle = BorderStyle.FixedSingle;
            this.panelData.Controls.Add(this.txtAbsorbance_Cuvette);
            this.panelData.Controls.Add(this.lblAbsorbance_Cuvette);
            this.panelData.Controls.Add(this.nmcBaseline);
            this.panelData.Controls.Add(this.ckBaseline);
            this.panelData.Controls.Add(this.nmcWave);
            this.panelData.Controls.Add(this.Label35);
            this.panelData.Controls.Add(this.txtSampleID);
            this.panelData.Controls.Add(this.txtAbsorbance);
            this.panelData.Controls.Add(this.txtIDNumber);
            this.panelData.Controls.Add(this.Label39);
            this.panelData.Controls.Add(this.lblAbsorbance_05mm);
            this.panelData.Dock = DockStyle.Right;
            this.panelData.Location = new Point(778, 0);
            this.panelData.Name = "panelData";
            this.panelData.Size = new Size(240, 620);
            this.panelData.TabIndex = 1;
            // 
            // grpOpticPath
            // 
            this.grpOpticPath.Controls.Add(this.optGoto_025mm);
            this.grpOpticPath.Controls.Add(this.optGoto_05mm);
            this.grpOpticPath.Controls.Add(this.optGoto_005mm);
            this.grpOpticPath.Font = new Font("Arial", 9f);
            this.grpOpticPath.Location = new Point(5, 190);
            this.grpOpticPath.Name = "grpOpticPath";
            this.grpOpticPath.Size = new Size(228, 55);
            this.grpOpticPath.TabIndex = 166;
            this.grpOpticPath.TabStop = false;
            this.grpOpticPath.Text = "Optic Path Control";
            // 
            // optGoto_025mm
            // 
            this.optGoto_025mm.AutoSize = true;
            this.optGoto_025mm.Font = new Font("Arial", 9f);
            this.optGoto_025mm.Location = new Point(75, 28);
            this.optGoto_025mm.Name = "optGoto_025mm";
            this.optGoto_025mm.Size = new Size(74, 19);
            this.optGoto_025mm.TabIndex = 197;
            this.optGoto_025mm.Text = "0.25 mm";
            this.optGoto_025mm.UseVisualStyleBackColor = true;
            this.optGoto_025mm.Click += new EventHandler(this.optPosition_Click);
            // 
            // optGoto_05mm
            // 
            this.optGoto_05mm.AutoSize = true;
            this.optGoto_05mm.Checked = true;
            this.optGoto_05mm.Font = new Font("Arial", 9f);
            this.optGoto_05mm.Location = new Point(5, 28);
            this.optGoto_05mm.Name = "optGoto_05mm";
            this.optGoto_05mm.Size = new Size(67, 19);
            this.optGoto_05mm.TabIndex = 183;
            this.optGoto_05mm.Text = "0.5 mm";
            this.optGoto_05mm.UseVisualStyleBackColor = true;
            this.optGoto_05mm.Click += new EventHandler(this.optPosition_Click);
            // 
            // optGoto_005mm
            // 
            this.optGoto_005mm.AutoSize = true;
            this.optGoto_005mm.Font = new Font("Arial", 9f);
            this.optGoto_005mm.Location = new Point(150, 28);
            this.optGoto_005mm.Name = "optGoto_005mm";
            this.optGoto_005mm.Size = new Size(74, 19);
            this.optGoto_005mm.TabIndex = 182;
            this.optGoto_005mm.Text = "0.05 mm";
            this.optGoto_005mm.UseVisualStyleBackColor = true;
            this.optGoto_005mm.Click += new EventHandler(this.optPosition_Click);
            // 
            // txtAbsorbance_Cuvette
            // 
            this.txtAbsorbance_Cuvette.BackColor = SystemColors.Window;
            this.txtAbsorbance_Cuvette.Font = new Font("Arial", 9f);
            this.txtAbsorbance_Cuvette.Location = new Point(161, 143);
            this.txtAbsorbance_Cuvette.Name = "txtAbsorbance_Cuvette";
            this.txtAbsorbance_Cuvette.ReadOnly = true;
            this.txtAbsorbance_Cuvette.Size = new Size(60, 21);
            this.txtAbsorbance_Cuvette.TabIndex = 72;
            // 
            // lblAbsorbance_Cuvette
            // 
            this.lblAbsorbance_Cuvette.AutoSize = true;
            this.lblAbsorbance_Cuvette.Font = new Font("Arial", 9f);
            this.lblAbsorbance_Cuvette.Location = new Point(48, 146);
            this.lblAbsorbance_Cuvette.Name = "lblAbsorbance_Cuvette";
            this.lblAbsorbance_Cuvette.Size = new Size(98, 15);
            this.lblAbsorbance_Cuvette.TabIndex = 71;
            this.lblAbsorbance_Cuvette.Text = "Cuvette (10 mm)";
            // 
            // nmcBaseline
            // 
            this.nmcBaseline.Font = new Font("Arial", 9f);
            this.nmcBaseline.Location = new Point(161, 50);
            this.nmcBaseline.Maximum = new decimal(new int[] { 800, 0, 0, 0 });
            this.nmcBaseline.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nmcBaseline.Name = "nmcBaseline";
            this.nmcBaseline.Size = new Size(60, 21);
            this.nmcBaseline.TabIndex = 68;
            this.nmcBaseline.Value = new decimal(new int[] { 750, 0, 0, 0 });
            // 
            // ckBaseline
            // 
            this.ckBaseline.AutoSize = true;
            this.ckBaseline.Checked = true;
            this.ckBaseline.CheckState = CheckState.Checked;
            this.ckBaseline.Font = new Font("Arial", 9f);
            this.ckBaseline.Location = new Point(74, 51);
            this.ckBaseline.Name = "ckBaseline";
            this.ckBaseline.Size = new Size(75, 19);
            this.ckBaseline.TabIndex = 67;
            this.ckBaseline.Text = "Baseline";
            this.ckBaseline.UseVisualStyleBackColor = true;
            // 
            // nmcWave
            // 
            this.nmcWave.Font = new Font("Arial", 9f);
            this.nmcWave.Location = new Point(161, 80);
            this.nmcWave.Maximum = new decimal(new int[] { 800, 0, 0, 0 });
            this.nmcWave.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nmcWave.Name = "nmcWave";
            this.nmcWave.Size = new Size(60, 21);
            this.nmcWave.TabIndex = 66;
            this.nmcWave.Value = new decimal(new int[] { 350, 0, 0, 0 });
            this.nmcWave.ValueChanged += new EventHandler(this.nmcWave_ValueChanged);
            // 
            // Label35
            // 
            this.Label35.AutoSize = true;
            this.Label35.Font = new Font("Arial", 9f);
            this.Label35.Location = new Point(13, 23);
            this.Label35.Name = "Label35";
            this.Label35.Size = new Size(65, 15);
            this.Label35.TabIndex = 62;
            this.Label35.Text = "Sample ID";
            // 
            // txtSampleID
            // 
            this.txtSampleID.Font = new Font("Arial", 9f);
            this.txtSampleID.Location = new Point(84, 20);
            this.txtSampleID.Name = "txtSampleID";
            this.txtSampleID.Size = new Size(90, 21);
            this.txtSampleID.TabIndex = 58;
            this.txtSampleID.Text = "My Sample";
            this.txtSampleID.TextChanged += new EventHandler(this.txtSampleID_TextChanged);
            // 
            // txtAbsorbance
            // 
            this.txtAbsorbance.BackColor = SystemColors.Window;
            this.txtAbsorbance.Font = new Font("Arial", 9f);
            this.txtAbsorbance.Location = new Point(160, 110);
            this.txtAbsorbance.Name = "txtAbsorbance";
            this.txtAbsorbance.ReadOnly = true;
            this.txtAbsorbance.Size = new Size(60, 21);
            this.txtAbsorbance.TabIndex = 64;
            // 
            // txtIDNumber
            // 
            this.txtIDNumber.BackColor = SystemColors.Window;
            this.txtIDNumber.Font = new Font("Arial", 9f);
            this.txtIDNumber.Location = new Point(180, 20);
            this.txtIDNumber.Name = "txtIDNumber";
            this.txtIDNumber.ReadOnly = true;
            this.txtIDNumber.Size = new Size(40, 21);
            this.txtIDNumber.TabIndex = 59;
            this.txtIDNumber.Text = "0";
            // 
            // Label39
            // 
            this.Label39.AutoSize = true;
            this.Label39.Font = new Font("Arial", 9f);
            this.Label39.Location = new Point(98, 82);
            this.Label39.Name = "Label39";
            this.Label39.Size = new Size(48, 15);
            this.Label39.TabIndex = 60;
            this.Label39.Text = "(λ1) nm";
            // 
            // lblAbsorbance_05mm
            // 
            this.lblAbsorbance_05mm.AutoSize = true;
            this.lblAbsorbance_05mm.Font = new Font("Arial", 9f);
            this.lblAbsorbance_05mm.Location = new Point(25, 113);
            this.lblAbsorbance_05mm.Name = "lblAbsorbance_05mm";
            this.lblAbsorbance_05mm.Size = new Size(123, 15);
            this.lblAbsorbance_05mm.TabIndex = 61;
            this.lblAbsorbance_05mm.Text = "Absorbance (10 mm)";
            // 
            // gridRecord
            // 
            this.gridRecord.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.gridRecord.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.gridRecord.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridRecord.Dock = DockStyle.Fill;
            this.gridRecord.Location = new Point(0, 0);
            this.gridRecord.MultiSelect = false;
            this.gridRecord.Name = "gridRecord";
            rowsCellStyle.Format = "N0";
            rowsCellStyle.NullValue = null;
            this.gridRecord.RowsDefaultCellStyle = rowsCellStyle;
            this.gridRecord.RowTemplate.Height = 23;
            this.gridRecord.Size = new Size(1018, 113);
            this.gridRecord.TabIndex = 0;
            this.gridRecord.CellClick += new DataGridViewCellEventHandler(this.gridRecord_CellClick);
            this.gridRecord.DataError += new DataGridViewDataErrorEventHandler(this.gridRecord_DataError);
            this.gridRecord.SelectionChanged += new EventHandler(this.gridRecord_SelectionChanged);
            // 
            // tmrClock
            // 
            this.tmrClock.Enabled = true;
            this.tmrClock.Interval = 1000;
            this.tmrClock.Tick += new EventHandler(this.tmrClock_Tick);
            // 
            // tmrBlank_TimeOut
            // 
            this.tmrBlank_TimeOut.Interval = 1000;
            this.tmrBlank_TimeOut.Tick += new EventHandler(this.tmrBlank_TimeOut_Tick);
            // 
            // tmrThermalMonitor
            // 
            this.tmrThermalMonitor.Tick += new EventHandler(this.tmrThermalMonitor_Tick);
            // 
            // formUV_VIS
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoSize = true;
            this.ClientSize = new Size(1018, 737);
            this.Controls.Add(this.spcRecord);
            this.DoubleBuffered = true;
            this.Font = new Font("Arial Narrow", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimumSize = new Size(1024, 726);
            this.Name = "formUV_VIS";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "UV_Vis";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.formUV_VIS_Load);
            this.FormClosing += new FormClosingEventHandler(this.formUV_VIS_FormClosing);
            this.Resize += new EventHandler(this.formUV_VIS_Resize);
            this.spcRecord.Panel1.ResumeLayout(false);
            this.spcRecord.Panel2.ResumeLayout(false);
            this.spcRecord.ResumeLayout(false);
            this.panelChart.ResumeLayout(false);
            this.panelChart.PerformLayout();
            this.pnlMessage.ResumeLayout(false);
            this.pnlMessage.PerformLayout();
            ((ISupportInitialize)this.nmcMaxAbsorbance).EndInit();
            ((ISupportInitialize)this.picSpectrum).EndInit();
            this.panelButton.ResumeLayout(false);
            this.panelButton.PerformLayout();
            this.pnlCuvette.ResumeLayout(false);
            this.pnlCuvette.PerformLayout();
            this.grpDilutionEdit.ResumeLayout(false);
            this.grpDilutionEdit.PerformLayout();
            this.grpCuvette.ResumeLayout(false);
            this.grpCuvette.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panelData.ResumeLayout(false);
            this.panelData.PerformLayout();
            this.grpOpticPath.ResumeLayout(false);
            this.grpOpticPath.PerformLayout();
            ((ISupportInitialize)this.nmcBaseline).EndInit();
            ((ISupportInitialize)this.nmcWave).EndInit();
            ((ISupportInitialize)this.gridRecord).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Raises the loading flags, builds the controls, then sizes the form to the working area
        /// and applies the shared title suffix and icon.
        /// </summary>
        public formUV_VIS()
        {
            // Set before InitializeComponent so the change handlers fired while the designer code
            // and Load set initial values return early. Load clears it at the end.
            Global.Variables.isFormLoading = true;
            // No sample is shown yet, so nmcWave_ValueChanged does not read a record.
            Global.Variables.isBlankData = true;
            InitializeComponent();
            // The title also serves as the module name. Load copies it into
            // archiveCurve.Acquisition_Module, and the export and screenshot file names start with
            // it.
            Text = Text + strTestMode;
            // Shared class name, kept alongside nameCurrentMethod for the logging calls.
            nameCurrentClass = GetType().Name;
            Height = SystemInformation.WorkingArea.Height;
            Width = SystemInformation.WorkingArea.Width;
            Icon = icon;
        }

        /// <summary>
        /// Asks for confirmation first. It then resets the table, returns the optic home, resets
        /// the GPIO, waits for the USB update on a demo system with no measurements left, and shows
        /// the main form again.
        /// </summary>
        private void formUV_VIS_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Each handler records its name in the shared nameCurrentMethod, and here the name is
            // also written to the log.
            nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            Functions.LOG(Global.Variables.nameCurrentMethod);
            // Declining returns before any cleanup, leaving the optic and GPIO state as they are.
            if (MessageBox.Show("Are you sure to exit " + Text + " application?", "Exit", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Releases the module's scan arrays in MODULE_CLOSE mode. This runs only after
                // Yes.
                Functions.Array_CleanUp(Global.Variables.MODULE_CLOSE);
                e.Cancel = false;
            }
            else
            {
                e.Cancel = true;
                return;
            }
            // Clears the table and resets m_numberRecords through the DataPresentation call, which
            // takes the count by reference.
            formInitialization();
            // History view does no hardware work, so the motor and GPIO are left alone.
            if (!Global.Variables.viewHistory)
            {
                // The optic is returned home before the reset. With auto detect, home is position
                // 2, the 0.5 mm move; otherwise it is position 1, the 0.25 mm move, as in
                // optPosition_Click.
                if (!m_atHome)
                {
                    Cursor = Cursors.WaitCursor;
                    lblAction.Text = "Please wait ...";
                    lblScanType.Visible = false;
                    pnlMessage.Visible = true;
                    Refresh();
                    if (controlParameter.isAutoDetectMode)
                        myGPIO.MoveTo(2);
                    else
                        myGPIO.MoveTo(1);
                }
                // Runs whether or not the optic moved, so every confirmed close outside history
                // view resets the GPIO.
                myGPIO.Reset("Initial");
                // A demo system whose allowance is used up runs bgwUsbUpdate. The loop pumps
                // messages until the worker sets isUsbUpdateCompleted, so closing waits for it
                // while the window still repaints.
                if (isDemoSystem && numberMeasurementsAllowed > 0 && numberMeasurementsAllowed - numberMeasurementsPreformed <= 0)
                {
                    Cursor = Cursors.WaitCursor;
                    lblAction.Text = "Please wait ...";
                    lblScanType.Visible = false;
                    pnlMessage.Visible = true;
                    Refresh();
                    numberMeasurementsAllowed = 0;
                    isUsbUpdateCompleted = false;
                    bgwUsbUpdate.RunWorkerAsync();
                    while (!isUsbUpdateCompleted)
                        Application.DoEvents();
                }
            }
            // Shared state is put back for the next module: history view off, no current curve,
            // and the main form shown again.
            Cursor = Cursors.Arrow;
            viewHistory = false;
            myCurveArray = null;
            mainForm.Show();
        }

        /// <summary>
        /// Wired in Load together with KeyPreview. Esc goes through Close, so it still meets the
        /// exit prompt. F2 and F8 check the buttons' Enabled state, so a key cannot start a scan
        /// the screen has disabled.
        /// </summary>
        private void formUV_VIS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                btnExit_Click(sender, e);
            }
            else if (e.KeyCode == Keys.F2 && btnBlank.Enabled)
            {
                btnBlank_Click(sender, e);
            }
            else if (e.KeyCode == Keys.F8 && btnMeasure.Enabled)
            {
                btnMeasure_Click(sender, e);
            }
        }

        /// <summary>
        /// Sets up the plot geometry, spinner ranges, starting optic path and its scale factor, the
        /// grid's nine columns and four placeholder rows. In history view it also loads the listed
        /// curve files. Every handler that fires before the last lines returns early, because
        /// isFormLoading is still set.
        /// </summary>
        private void formUV_VIS_Load(object sender, EventArgs e)
        {
            nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            Functions.LOG(Global.Variables.nameCurrentMethod);
            // KeyPreview lets Esc, F2 and F8 reach the form whichever control has focus.
            KeyPreview = true;
            KeyDown += formUV_VIS_KeyDown;
            var toolTip = new ToolTip();
            toolTip.SetToolTip(btnBlank, "Solution (F2)");
            toolTip.SetToolTip(btnMeasure, "Sample (F8)");
            // Written at once so the label is not empty until the first clock tick.
            lblClock.Text = DateAndTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            myWindow.Width = picSpectrum.Width;
            myWindow.Height = picSpectrum.Height;
            myWindow.MinWave = 210;
            myWindow.MaxWave = 900;
            myWindow.MarginLeft = 30;
            myWindow.MarginRight = 10;
            myWindow.MarginTop = 5;
            myWindow.MarginBottom = 25;
            myWindow.FrameEdge = 30;
            // The plot area is the picture box minus a 30 px frame on each side. For example, a
            // 538 px wide box gives 478 px.
            myWindow.DrawingWidth = myWindow.Width - 2 * myWindow.FrameEdge;
            myWindow.DrawingHeight = myWindow.Height - 2 * myWindow.FrameEdge;
            // Maximum is set before Value, because NumericUpDown rejects a value above its
            // Maximum. The value 10 matches the starting m_nmcMaxAbsorbanceValue, so the first
            // real change steps from 10.
            nmcMaxAbsorbance.Maximum = new decimal(100);
            nmcMaxAbsorbance.Value = new decimal(10);
            // The wavelength spinners follow the plotted 210 to 900 nm range. Maximum is raised
            // past the designer's 800 before the value is set.
            nmcWave.Minimum = myWindow.MinWave;
            nmcWave.Maximum = myWindow.MaxWave;
            nmcWave.Value = new decimal(350);
            nmcBaseline.Minimum = nmcWave.Minimum;
            nmcBaseline.Maximum = nmcWave.Maximum;
            // Centres the advice label over the plot.
            lblBlank_TimeOut.Left = picSpectrum.Left + (picSpectrum.Width - lblBlank_TimeOut.Width) / 2;
            lblBlank_TimeOut.BackColor = Color.LightBlue;
            // Configuration options hide the optic group or the cuvette panel on systems without
            // that hardware.
            grpOpticPath.Visible = !isWithoutMotor;
            pnlCuvette.Visible = !isWithoutCuvette;
            // When the cuvette panel is hidden, the controls below it move up into its place. When
            // there is no motor, the cuvette panel and the controls below it move up into the
            // optic group's place.
            if (!pnlCuvette.Visible)
            {
                int offset = chkMultiLine.Location.Y - pnlCuvette.Location.Y;
                chkMultiLine.Top -= offset;
                btnCurveDataExport.Top -= offset;
            }
            else if (isWithoutMotor)
            {
                int offset = pnlCuvette.Location.Y - grpOpticPath.Location.Y;
                pnlCuvette.Top -= offset;
                chkMultiLine.Top -= offset;
                btnCurveDataExport.Top -= offset;
            }
            // m_factor scales readings to 10 mm: 20 for 0.5 mm, 40 for 0.25 mm and 200 for 0.05
            // mm. m_adjustment is the matching CCE value from controlParameter.
            if (isWithoutMotor)
            {
                // Without a motor, the path is fixed by configuration. Any value other than 0.25
                // is treated as 0.5 mm.
                if (controlParameter.FixedOpticPath == 0.25f)
                {
                    optGoto_025mm.Checked = true;
                    m_adjustment = controlParameter.CCE02mm;
                    m_currentPosition = "0.25 mm";
                    m_factor = 40;
                }
                else
                {
                    optGoto_05mm.Checked = true;
                    m_adjustment = controlParameter.CCE05mm;
                    m_currentPosition = "0.5 mm";
                    m_factor = 20;
                }
            }
            else
            {
                optGoto_05mm.Checked = true;
                m_adjustment = controlParameter.CCE05mm;
                m_currentPosition = "0.5 mm";
                m_factor = 20;
                // Without auto detect, the 0.5 mm choice is hidden and 0.25 mm is the starting
                // position. This matches m_atHome in optPosition_Click.
                if (!controlParameter.isAutoDetectMode)
                {
                    optGoto_05mm.Visible = false;
                    optGoto_025mm.Location = new Point(30, 28);
                    optGoto_005mm.Location = new Point(130, 28);
                    optGoto_025mm.Checked = true;
                    m_adjustment = controlParameter.CCE02mm;
                    m_currentPosition = "0.25 mm";
                    m_factor = 40;
                }
            }
            // The cuvette reading boxes show only when the cuvette panel does.
            lblAbsorbance_Cuvette.Visible = pnlCuvette.Visible;
            txtAbsorbance_Cuvette.Visible = pnlCuvette.Visible;
            // Clear, export, Measure and report wait for a blank or a record, and the message
            // panel waits for a scan.
            btnClearData.Enabled = false;
            btnCurveDataExport.Enabled = false;
            btnMeasure.Enabled = false;
            btnReport.Enabled = false;
            pnlMessage.Visible = false;
            lblAbsorbance_Cuvette.Enabled = false;
            txtAbsorbance_Cuvette.Enabled = false;
            // isFormLoading is still true, so this does not run the path-change handler.
            cboOpticPath.SelectedIndex = 0;
            grpDilutionEdit.Enabled = false;
            // The shared wavelength, integration time, path label, 10 mm conversion factor and
            // dilution rate start at their normal-mode values.
            interestWave = (int)nmcWave.Value;
            lightIntegrationTime = controlParameter.IntegrationTime850;
            opticPath = "10 mm";
            convertTo_10mm = 1;
            dilutionRate = 1.0f;
            // Cuvette mode switches this to 6.uvc. History view checks the last letter of the file
            // name to tell the two modes apart.
            fileExtension = "6.uv";
            // These archive fields, which Data_Write stores with each record, start as a Normal
            // measurement over the plotted range.
            archiveCurve.Acquisition_Mod = "Normal";
            archiveCurve.Acquisition_Module = Text;
            archiveCurve.SampleType = "null";
            archiveCurve.SampleTypeValue = 0.0f;
            // Control parameters are applied before the serial number is copied from
            // controlParameter.
            Functions.Apply_Control_Parameters();
            archiveCurve.SerialNumber = controlParameter.SystemSerialNumber;
            archiveCurve.Wave_Begin = myWindow.MinWave;
            archiveCurve.Wave_End = myWindow.MaxWave;
            // Coordinate_System draws empty axes for the current maximum. The same bitmap becomes
            // both the blank and the chart background, and CleanUp_Spectrum_Data puts it back
            // later.
            bgImage_Blank = Functions.Coordinate_System((float)nmcMaxAbsorbance.Value);
            picSpectrum.Image = bgImage_Blank;
            bgImage_Chart = bgImage_Blank;
            gridRecord.Font = new Font("Arial", 9f);
            // Cells change only from code, so the user cannot type into the table.
            gridRecord.EditMode = DataGridViewEditMode.EditProgrammatically;
            gridRecord.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridRecord.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // Columns are used by index throughout: 0 is the overlay check box, 1 is blank, 2 is
            // No., 3 is Sample ID, 4 is ID#, 5 is wavelength, 6 is absorbance, 7 is dilution rate
            // and 8 is time.
            var checkColumn = new DataGridViewCheckBoxColumn();
            {
                {
                    checkColumn.FlatStyle = FlatStyle.Standard;
                    checkColumn.FalseValue = false;
                    checkColumn.TrueValue = true;
                    checkColumn.ReadOnly = true;
                }
            }
            gridRecord.Columns.Add(checkColumn);
            gridRecord.Columns.Add("abc0", "");
            gridRecord.Columns.Add("abc1", "No.");
            gridRecord.Columns.Add("abc2", "Sample ID");
            gridRecord.Columns.Add("abc3", "ID#");
            gridRecord.Columns.Add("abc4", "WaveLength (nm)");
            gridRecord.Columns.Add("abc5", "Absorbance (10 mm)");
            gridRecord.Columns.Add("abc6", "Dilution Rate");
            gridRecord.Columns.Add("abc7", "Time");
            gridRecord.Columns[0].Width = 22;
            gridRecord.Columns[1].Width = 22;
            gridRecord.Columns[2].Width = 35;
            gridRecord.Columns[3].Width = 80;
            gridRecord.Columns[4].Width = 130;
            gridRecord.Columns[5].Width = 130;
            gridRecord.Columns[6].Width = 130;
            gridRecord.Columns[7].Width = 130;
            gridRecord.Columns[8].Width = 130;
            // Sorting is turned off because row order carries the row-to-curve mapping that every
            // handler relies on.
            for (int x = 0; x <= 8; x++)
                gridRecord.Columns[x].SortMode = DataGridViewColumnSortMode.NotSortable;
            // The overlay check column stays hidden until multi-line display is turned on.
            gridRecord.Columns[0].Visible = false;
            gridRecord.RowHeadersVisible = false;
            gridRecord.AllowUserToAddRows = false;
            gridRecord.AllowUserToDeleteRows = false;
            gridRecord.AllowUserToResizeColumns = false;
            gridRecord.AllowUserToResizeRows = false;
            gridRecord.AllowUserToOrderColumns = false;
            gridRecord.MultiSelect = false;
            gridRecord.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // Four empty placeholder rows. Rows at index m_numberRecords or beyond are treated as
            // empty everywhere.
            gridRecord.Rows.Add();
            gridRecord.Rows.Add();
            gridRecord.Rows.Add();
            gridRecord.Rows.Add();
            // Adding rows makes the first one current and selected. It is deselected here, and
            // Load selects row 0 again at its end, after loading is over.
            gridRecord.CurrentRow.Selected = false;
            if (viewHistory)
            {
                // Files saved in cuvette mode end in c, so the first file decides the mode.
                // m_numberRecords is still 0 here, so checking the box raises no clear prompt.
                int nameLength = curveNameList[0].Length;
                string curveFileType = curveNameList[0].Substring(nameLength - 1);
                if (curveFileType == "c")
                {
                    chkCuvette.Checked = true;
                }
                // History view only reads records. Blank, ID entry, baseline and path controls are
                // locked, while export stays available.
                btnBlank.Enabled = false;
                btnReport.Enabled = true;
                txtIDNumber.Enabled = false;
                txtSampleID.Enabled = false;
                nmcBaseline.Enabled = false;
                ckBaseline.Enabled = false;
                grpOpticPath.Enabled = false;
                pnlCuvette.Enabled = false;
                int i;
                var loopTo1 = curveNameList.Count;
                // Files are read in list order, so record IDs follow the order of the files that
                // open.
                for (i = 1; i <= loopTo1; i++)
                {
                    string curveFilename = curveNameList[i - 1];
                    // A file that fails to read is skipped and takes no record number, so IDs stay
                    // contiguous.
                    if (Functions.Data_Read(curveFilename))
                    {
                        m_numberRecords += 1;
                        // The record just read is taken from curveDictionary under the new count
                        // and becomes the shared archiveCurve that the display call reads.
                        archiveCurve = curveDictionary[m_numberRecords];
                        // Each file is inserted at the top, so the last file in the list ends up
                        // in row 0.
                        gridRecord.Rows.Insert(0);
                        // Fills the new row 0 with curve m_numberRecords.
                        Update_Displaying(m_numberRecords);
                    }
                    else
                    {
                        // Each failing file gets its own message, and loading goes on with the
                        // next one.
                        MessageBox.Show(curveNameList[i - 1] + " is failed to open.");
                    }
                }
                if (m_numberRecords != 0)
                {
                    // Only the newest record is drawn when loading ends. Nothing is drawn if every
                    // file failed.
                    Prepare_Spectrum_Curve(m_numberRecords);
                }
            }
            // From here on, the spinner, path and selection handlers run normally.
            isFormLoading = false;
            gridRecord.Columns[7].Visible = false;
            // Selecting row 0 now raises SelectionChanged. With loaded records, this reads row 0
            // at its stored wavelength.
            gridRecord.Rows[0].Selected = true;
        }

        /// <summary>
        /// Keeps the grid strip, clock, message panel and plot size in step with the form, then
        /// redraws the axes at the new size.
        /// </summary>
        private void formUV_VIS_Resize(object sender, EventArgs e)
        {
            nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            // The grid pane keeps the bottom 109 px of the form.
            if (90 < spcRecord.Height)
                spcRecord.SplitterDistance = spcRecord.Height - 109;
            lblClock.Text = DateAndTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            // The clock sits 25 px in from the plot's right edge.
            lblClock.Left = picSpectrum.Left + picSpectrum.Width - lblClock.Width - 25;
            pnlMessage.Left = (picSpectrum.Width - pnlMessage.Width) / 2;
            // Coordinate_System draws at myWindow's size, so the size is updated before the redraw
            // below.
            myWindow.Width = picSpectrum.Width;
            myWindow.Height = picSpectrum.Height;
            // The spinner value is unchanged, so only the axis redraw and replot at the new size
            // run.
            nmcMaxAbsorbance_ValueChanged(sender, e);
        }

        /// <summary>
        /// Runs a blank scan on the path in use. On success it files the result under that path and
        /// enables Measure. A failed scan leaves the previous blank flag and the Measure state as
        /// they were.
        /// </summary>
        private void btnBlank_Click(object sender, EventArgs e)
        {
            // Blocks a second scan started by F2, or by a click handled during
            // Application.DoEvents.
            if (isInProcessing)
            {
                return;
            }
            isInProcessing = true;
            Cursor = Cursors.WaitCursor;
            nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            Functions.LOG(Global.Variables.nameCurrentMethod);
            lblAction.Text = "Collecting Data ...";
            // The message panel names the scan and sits in front of the plot during the blocking
            // scan.
            lblScanType.Text = "Blank Scan";
            lblScanType.Left = 10;
            lblScanType.Visible = true;
            pnlMessage.Visible = true;
            pnlMessage.BringToFront();
            // Lets the message panel paint before the blocking scan starts.
            Application.DoEvents();
            // While isBlankData is set, nmcWave_ValueChanged does not read a record into the
            // table.
            isBlankData = true;
            // A new blank hides the 30-minute advice.
            lblBlank_TimeOut.Visible = false;
            // The measurement arrays are cleared and the plot emptied before the scan.
            Functions.Array_CleanUp(Global.Variables.MEASURE_SCAN);
            CleanUp_Spectrum_Data();
            bool isMeasureSuccess = false;
            string message = string.Empty;
            // BLANK_SCAN uses the same integration time, boxcar width and averaging as the sample
            // scan. After it, the switch below files tempDataBlank under the path in use.
            isMeasureSuccess = Functions.DataScan_Measure(Global.Variables.BLANK_SCAN, lightIntegrationTime, BOXCAR_WIDTH, SCANS_TO_AVERAGE_MEASURE);
            if (!isMeasureSuccess)
            {
                message = "Failed on data collection.";
                message = message + " (" + archiveCurve.Acquisition_Mod + ")";
                Functions.LOG(message);
                MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // Measure is allowed only after a successful blank on the current path.
                m_isBlankDone = isMeasureSuccess;
                btnMeasure.Enabled = isMeasureSuccess;
                // Start of the 30-minute blank period.
                m_blankTime = DateAndTime.Now;
                tmrBlank_TimeOut.Enabled = true;
                // Each cuvette path and each gap position keeps its own blank flag, time and data.
                // Switching back to a path restores its blank instead of asking for a new one.
                if (chkCuvette.Checked)
                {
                    // Trim is needed here: the list holds "  5 mm", "  2 mm" and "  1 mm" with
                    // leading spaces.
                    switch (cboOpticPath.Text.Trim() ?? "")
                    {
                        case "10 mm":
                            {
                                isBlankDone_10mmC = m_isBlankDone;
                                timeBlankDone_10mmC = m_blankTime;
                                dataBlank_10mmC = tempDataBlank;
                                break;
                            }
                        case "5 mm":
                            {
                                isBlankDone_5mmC = m_isBlankDone;
                                timeBlankDone_5mmC = m_blankTime;
                                dataBlank_5mmC = tempDataBlank;
                                break;
                            }
                        case "2 mm":
                            {
                                isBlankDone_2mmC = m_isBlankDone;
                                timeBlankDone_2mmC = m_blankTime;
                                dataBlank_2mmC = tempDataBlank;
                                break;
                            }
                        case "1 mm":
                            {
                                isBlankDone_1mmC = m_isBlankDone;
                                timeBlankDone_1mmC = m_blankTime;
                                dataBlank_1mmC = tempDataBlank;
                                break;
                            }
                    }
                }
                else if (optGoto_005mm.Checked)
                {
                    isBlankDone_005mm = m_isBlankDone;
                    timeBlankDone_005mm = m_blankTime;
                    dataBlank_005mm = tempDataBlank;
                }
                else if (optGoto_025mm.Checked)
                {
                    isBlankDone_025mm = m_isBlankDone;
                    timeBlankDone_025mm = m_blankTime;
                    dataBlank_025mm = tempDataBlank;
                }
                else if (optGoto_05mm.Checked)
                {
                    isBlankDone_05mm = m_isBlankDone;
                    timeBlankDone_05mm = m_blankTime;
                    dataBlank_05mm = tempDataBlank;
                }
            }
            // The message panel, processing flag and cursor are reset after both success and
            // failure.
            pnlMessage.Visible = false;
            isInProcessing = false;
            Cursor = Cursors.Arrow;
            Functions.LOG("Blank is complated!");
        }

        /// <summary>
        /// Runs the shared clear, which may ask the user and may reset the count. m_dialogResult
        /// then records whether the table ended empty. With no records it returns without touching
        /// m_dialogResult.
        /// </summary>
        private void btnClearData_Click(object sender, EventArgs e)
        {
            nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            if (m_numberRecords == 0)
            {
                return;
            }
            Functions.DataPresentation_Data_Clear(ref m_numberRecords, panelButton, panelData, gridRecord, picSpectrum);
            m_dialogResult = m_numberRecords == 0 ? DialogResult.Yes : DialogResult.Cancel;
        }

        /// <summary>
        /// Writes the selected record's curve to a csv or text file chosen in a save dialog.
        /// </summary>
        private void btnCurveDataExport_Click(object sender, EventArgs e)
        {
            if (m_numberRecords == 0)
                return;
            // The newest record is row 0, so the curve ID is m_numberRecords - row. Placeholder
            // rows are rejected.
            int selectedIndex = gridRecord.SelectedRows[0].Index;
            if (selectedIndex < 0 | selectedIndex >= m_numberRecords)
            {
                return;
            }
            string fileName = string.Empty;
            ArchiveCurve curve;
            curve = curveDictionary[m_numberRecords - selectedIndex];
            // The output folder is created on first use so the dialog can open there.
            if (!Directory.Exists(archiveFolder_Out))
            {
                Directory.CreateDirectory(archiveFolder_Out);
            }
            // Get a SaveFileDialog.
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.InitialDirectory = archiveFolder_Out;
            saveDialog.Filter = "*.csv|*.csv|*.txt|*.txt|all(*.*)|*.*";
            // The suggested name joins the title, sample name, sample ID and a 14-digit
            // acquisition time with underscores.
            saveDialog.FileName = Text + "_" + curve.SampleName + "_" + curve.SampleID.ToString() + "_" + curve.Acquisition_Date.ToString("yyyyMMddHHmmss");
            // Get the output csv file name.
            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                fileName = saveDialog.FileName;
                Functions.ExportCurve(fileName, curve);
            }
        }

        /// <summary>
        /// Close raises FormClosing, where the exit prompt and the cleanup run.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Takes a sample scan and turns it into a 10 mm absorbance curve. It stores and lists the
        /// curve as the newest record and rescales the axis to its peak. Clear, Measure and Report
        /// are enabled at the end whether or not the scan succeeded.
        /// </summary>
        private void btnMeasure_Click(object sender, EventArgs e)
        {
            double maxAbsorbance = 0.0d;
            // Stored as 0 when Baseline is unchecked, because false converts to 0.
            // nmcWave_ValueChanged reads 0 as baseline off. The value is set again after the scan.
            archiveCurve.Baseline = Convert.ToInt32(nmcBaseline.Value) * Convert.ToInt32(ckBaseline.Checked);
            // Blocks a second scan started by F8, or by a click handled during
            // Application.DoEvents, while one is running.
            if (isInProcessing)
            {
                return;
            }
            // A demo system can refuse further measurements. IsAllowed_DoMeasure decides from the
            // record count.
            if (isDemoSystem && !Functions.IsAllowed_DoMeasure(m_numberRecords))
            {
                return;
            }
            // A blank or all-space Sample ID stops here, and the box is emptied and focused.
            if (txtSampleID.Text.Trim() == string.Empty)
            {
                MessageBox.Show("Please enter the Sample ID.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtSampleID.Text = "";
                txtSampleID.Select();
                return;
            }
            // The dilution rate is read only in cuvette mode. Zero is refused because it would
            // multiply every cuvette reading to 0.
            if (archiveCurve.Acquisition_Mod == "Cuvette")
            {
                // Text that does not parse leaves dilutionRate at 0, so it also fails the check
                // below.
                float.TryParse(txtDilutionRate.Text.Trim(), out dilutionRate);
                if (dilutionRate == 0.0f)
                {
                    MessageBox.Show("The dilution rate must be great than 0.", "Wrong Dilution Rate !", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtDilutionRate.SelectionStart = 0;
                    txtDilutionRate.SelectAll();
                    txtDilutionRate.Select();
                    return;
                }
            }
            // From here to the end, the processing flag blocks F8 and further clicks.
            isInProcessing = true;
            Cursor = Cursors.WaitCursor;
            nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            Functions.LOG(Global.Variables.nameCurrentMethod);
            // Lets nmcWave_ValueChanged read the table again.
            isBlankData = false;
            Functions.Array_CleanUp(Global.Variables.MEASURE_SCAN);
            CleanUp_Spectrum_Data();
            bool isMeasureSuccess = false;
            // Pixel index of the baseline wavelength.
            int baselinePixel = Functions.WavelengthToPixel((int)nmcBaseline.Value);
            string message = string.Empty;
            // The time is taken before the scan, so it marks when the measurement started.
            archiveCurve.Acquisition_Date = DateAndTime.Now;
            myCurveArray = new double[DataSize];
            lblAction.Text = "Collecting Data ...";
            lblScanType.Text = "Measure";
            pnlMessage.Visible = true;
            pnlMessage.BringToFront();
            Application.DoEvents();
            // MEASURE_SCAN runs with the blank-scan settings. The loop below reads
            // tempDataAbsorbance after it.
            isMeasureSuccess = Functions.DataScan_Measure(Global.Variables.MEASURE_SCAN, lightIntegrationTime, BOXCAR_WIDTH, SCANS_TO_AVERAGE_MEASURE);
            if (!isMeasureSuccess)
            {
                message = "Failed on data collection.";
                message = message + " (" + archiveCurve.Acquisition_Mod + ")";
                Functions.LOG(message);
                MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            if (isMeasureSuccess)
            {
                // Records are numbered from 1 to m_numberRecords. The new count is passed as this
                // record's ID to Data_Write and Update_Displaying.
                m_numberRecords += 1;
                myCurveArray = new double[DataSize];
                // The offset is the raw absorbance at the baseline pixel. It is read once and
                // subtracted from every point.
                double baseline = tempDataAbsorbance[baselinePixel];
                // An unchecked Baseline converts to 0, so no offset is subtracted.
                baseline *= Convert.ToInt32(ckBaseline.Checked);
                Functions.LOG("_adjustment", m_adjustment.ToString());
                Functions.LOG("_factor", m_factor.ToString());
                // Covers all DataSize pixels. Only the axis-maximum test is limited to the plotted
                // range.
                for (int i = 0; i <= DataSize - 1; i++)
                {
                    // Each point is baseline-corrected and scaled to a 10 mm path. m_factor is the
                    // ratio of 10 mm to the path in use, and m_adjustment is that path's CCE
                    // correction. For example, 0.06 at 0.5 mm with an offset of 0.01 and an
                    // adjustment of 1.0 gives (0.06 - 0.01) x 20 = 1.0.
                    double absorbance = tempDataAbsorbance[i] - baseline;
                    absorbance *= m_adjustment * m_factor;
                    // Only points between MinWave and MaxWave count toward the axis maximum.
                    // Convert.ToInt32 rounds to the nearest integer, so a peak of 7.3 gives an
                    // axis top of 8 and a peak of 7.6 gives 9.
                    if (maxAbsorbance < absorbance && Functions.PixelToWavelength(i) >= myWindow.MinWave && Functions.PixelToWavelength(i) <= myWindow.MaxWave)
                    {
                        maxAbsorbance = Convert.ToInt32(absorbance) + 1;
                    }
                    myCurveArray[i] = absorbance;
                }
                // Data_1 holds the corrected 10 mm curve that the plot and the table read.
                archiveCurve.Data_1 = myCurveArray;
                // Data_Write stores Data_2 for a Normal UV_Vis curve: the absorbance as read,
                // before baseline and path scaling.
                archiveCurve.Data_2 = (double[])tempDataAbsorbance.Clone();
                // An empty ID box starts numbering at 1.
                if (txtIDNumber.Text.Trim() == string.Empty)
                {
                    txtIDNumber.Text = "1";
                }
                else
                {
                    // Grid row 0 always holds the newest record. Reusing its sample ID continues
                    // from that row's ID#. A different ID counts on from the text box, which
                    // txtSampleID_TextChanged sets to 0, so numbering starts at 1.
                    if (m_numberRecords > 1 && txtSampleID.Text.Trim() == gridRecord.Rows[0].Cells[3].Value.ToString())
                    {
                        txtIDNumber.Text = gridRecord.Rows[0].Cells[4].Value.ToString();
                    }
                    txtIDNumber.Text = (Convert.ToInt32(txtIDNumber.Text) + 1).ToString();
                }
                archiveCurve.SampleName = txtSampleID.Text;
                // Stores the ID shown in the box. Convert.ToInt32 needs it to be whole-number
                // text.
                archiveCurve.SampleID = Convert.ToInt32(txtIDNumber.Text);
                // Set again after the scan so the stored value matches the controls at write time.
                archiveCurve.Baseline = Convert.ToInt32(nmcBaseline.Value) * Convert.ToInt32(ckBaseline.Checked);
                // A failed write is only reported; the record still goes into the grid.
                try
                {
                    // The record count doubles as the curve ID the record is written under.
                    Functions.Data_Write(m_numberRecords);
                }
                catch (Exception ex)
                {
                    Functions.LOG(ex.Message);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // New rows go to the top, so grid row r maps to curve ID m_numberRecords - r. With
                // 3 records, row 0 is curve 3 and row 2 is curve 1.
                gridRecord.Rows.Insert(0);
                // Update_Displaying fills row 0 from the new record.
                m_showRecommendation = Update_Displaying(m_numberRecords);
                // Selecting row 0 raises SelectionChanged, which plots the record and reads it at
                // its wavelength.
                gridRecord.Rows[0].Selected = true;
                // The new axis top is kept between 5 and the spinner's Maximum, which is 100 after
                // Load.
                if (maxAbsorbance > Convert.ToDouble(nmcMaxAbsorbance.Maximum))
                {
                    maxAbsorbance = Convert.ToDouble(nmcMaxAbsorbance.Maximum);
                }
                // For example, a peak of 2.3 gives 3, which is raised here to 5. A peak of 140
                // gives 141, which is cut to 100.
                if (maxAbsorbance < 5.0d)
                {
                    maxAbsorbance = 5.0d;
                }
                // Assigning an equal Value raises no ValueChanged, so the handler is called
                // directly to draw the new curve.
                if (nmcMaxAbsorbance.Value == Convert.ToDecimal(maxAbsorbance))
                {
                    nmcMaxAbsorbance_ValueChanged(sender, e);
                }
                else
                {
                    nmcMaxAbsorbance.Value = Convert.ToDecimal(maxAbsorbance);
                }
                // Marks the new data and graph as not yet archived.
                isGraphicArchived = false;
                isDataArchived = false;
            }
            // These also run after a failed scan, so Measure stays available for a retry.
            btnClearData.Enabled = true;
            btnMeasure.Enabled = true;
            btnReport.Enabled = true;
            pnlMessage.Visible = false;
            isInProcessing = false;
            Cursor = Cursors.Arrow;
            Functions.LOG("Measure is complated!");
        }

        /// <summary>
        /// Applies a new dilution rate to the selected record's reading at the current wavelength
        /// and writes the result and the rate into its row. Only the row and the cuvette box
        /// change; the stored curve does not.
        /// </summary>
        private void btnReCalculate_Click(object sender, EventArgs e)
        {
            if (gridRecord.SelectedRows.Count == 0)
            {
                return;
            }
            int selectedIndex = gridRecord.SelectedRows[0].Index;
            // Placeholder rows, at the count or beyond, are ignored.
            if (m_numberRecords > selectedIndex)
            {
                float newRate;
                // Text that does not parse, or 0, is refused and selected for correction.
                if (!float.TryParse(txtDilutionRate_New.Text.Trim(), out newRate) || newRate == 0.0f)
                {
                    MessageBox.Show("The dilution rate must be great than 0.", "Wrong Dilution Rate !", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtDilutionRate_New.SelectionStart = 0;
                    txtDilutionRate_New.SelectAll();
                    txtDilutionRate_New.Select();
                    return;
                }
                // The new rate also becomes the rate used for later measurements.
                txtDilutionRate.Text = txtDilutionRate_New.Text.Trim();
                dilutionRate = Convert.ToSingle(txtDilutionRate_New.Text.Trim());
                int lambda = Convert.ToInt32(nmcWave.Value);
                // Pixel index of the wavelength on the spinner.
                int index = Functions.WavelengthToPixel(lambda);
                // Data_1 already holds the 10 mm equivalent, so only the dilution is applied here.
                // For example, 0.250 with a rate of 4 shows 1.000.
                double absorbance = curveDictionary[m_numberRecords - selectedIndex].Data_1[index];
                absorbance *= dilutionRate;
                txtAbsorbance_Cuvette.Text = string.Format("{0:F3}", absorbance);
                gridRecord.Rows[selectedIndex].Cells[6].Value = txtAbsorbance_Cuvette.Text;
                // Column 7 now holds the rate that nmcWave_ValueChanged will use for this row.
                gridRecord.Rows[selectedIndex].Cells[7].Value = dilutionRate.ToString();
            }
        }

        /// <summary>
        /// Sends the table to the Excel export through the shared DataPresentation call. It does
        /// nothing when there are no records.
        /// </summary>
        private void btnReport_Click(object sender, EventArgs e)
        {
            nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            if (m_numberRecords == 0)
            {
                return;
            }
            Functions.DataPresentation_Data_Export(m_numberRecords, pnlMessage, gridRecord, this);
        }

        /// <summary>
        /// Captures the form as it looks on screen and copies the image to the clipboard. It then
        /// saves a PNG in a folder named after the system serial number and opens it in Paint.
        /// </summary>
        private void btnSaveGraphic_Click(object sender, EventArgs e)
        {
            nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            Bitmap screenShot;
            Graphics graphics;
            string filePath;
            // The bitmap has the form's outer size, title bar and border included.
            screenShot = new Bitmap(Bounds.Width, Bounds.Height, PixelFormat.Format32bppArgb);
            graphics = Graphics.FromImage(screenShot);
            // Copies the screen pixels at the form's bounds, including anything drawn over the
            // form there. The image also goes to the clipboard.
            graphics.CopyFromScreen(Bounds.X, Bounds.Y, 0, 0, Size, CopyPixelOperation.SourceCopy);
            // The true argument keeps the image on the clipboard after the program exits.
            Clipboard.SetDataObject(screenShot, true);
            filePath = Path.Combine(archiveFolder_Out, controlParameter.SystemSerialNumber);
            if (!Directory.Exists(filePath))
            {
                Directory.CreateDirectory(filePath);
            }
            filePath = Path.Combine(filePath, Text + "_" + DateAndTime.Now.ToString("yyyyMMddhhmmss") + ".png");
            screenShot.Save(filePath, ImageFormat.Png);
            // The file is saved before Paint starts, so the bitmap can be released right after.
            Process.Start("mspaint.exe", "\"" + filePath + "\"");
            screenShot.Dispose();
            graphics.Dispose();
        }

        /// <summary>
        /// Cuvette path change. After the clear prompt, it picks the path's 10 mm factor, restores
        /// that path's blank and redraws empty axes. The list is enabled only in cuvette mode.
        /// </summary>
        private void cboOpticPath_SelectedIndexChanged(object sender, EventArgs e)
        {
            nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            if (isFormLoading)
            {
                return;
            }
            // With records on screen, a path change goes through the clear prompt. If
            // m_dialogResult is Cancel, the previous path is reselected from convertTo_10mm: 1, 2,
            // 5 and 10 map to 10, 5, 2 and 1 mm.
            if (m_numberRecords != 0)
            {
                if (m_cancel)
                {
                    return;
                }
                btnClearData_Click(sender, e);
                if (m_dialogResult == DialogResult.Cancel)
                {
                    // m_cancel makes the SelectedIndexChanged raised by the revert return at once.
                    m_cancel = true;
                    if (convertTo_10mm == 1)
                    {
                        cboOpticPath.SelectedIndex = 0;
                    }
                    else if (convertTo_10mm == 2)
                    {
                        cboOpticPath.SelectedIndex = 1;
                    }
                    else if (convertTo_10mm == 5)
                    {
                        cboOpticPath.SelectedIndex = 2;
                    }
                    else if (convertTo_10mm == 10)
                    {
                        cboOpticPath.SelectedIndex = 3;
                    }
                    m_cancel = false;
                    return;
                }
            }
            // Cuvette factors to 10 mm are x1 for 10 mm, x2 for 5 mm, x5 for 2 mm and x10 for 1
            // mm. The path's own blank is restored, and Measure stays off until that path has one.
            switch (cboOpticPath.Text.Trim() ?? "")
            {
                case "10 mm":
                    {
                        m_factor = 1;
                        m_blankTime = timeBlankDone_10mmC;
                        m_isBlankDone = isBlankDone_10mmC;
                        tempDataBlank = dataBlank_10mmC;
                        break;
                    }
                case "5 mm":
                    {
                        m_factor = 2;
                        m_blankTime = timeBlankDone_5mmC;
                        m_isBlankDone = isBlankDone_5mmC;
                        tempDataBlank = dataBlank_5mmC;
                        break;
                    }
                case "2 mm":
                    {
                        m_factor = 5;
                        m_blankTime = timeBlankDone_2mmC;
                        m_isBlankDone = isBlankDone_2mmC;
                        tempDataBlank = dataBlank_2mmC;
                        break;
                    }
                case "1 mm":
                    {
                        m_factor = 10;
                        m_blankTime = timeBlankDone_1mmC;
                        m_isBlankDone = isBlankDone_1mmC;
                        tempDataBlank = dataBlank_1mmC;
                        break;
                    }
            }
            // Measure and the timeout follow the restored blank. m_adjustment is not set here; it
            // keeps the cuvette CCE value set when cuvette mode was turned on.
            btnMeasure.Enabled = m_isBlankDone;
            tmrBlank_TimeOut.Enabled = m_isBlankDone;
            // Any records were cleared above, so only empty axes are drawn.
            bgImage_Blank = Functions.Coordinate_System((float)nmcMaxAbsorbance.Value);
            picSpectrum.Image = bgImage_Blank;
            bgImage_Chart = bgImage_Blank;
        }

        private void cboOpticPath_TextChanged(object sender, EventArgs e)
        {
            // IndexOf compares the whole text exactly, leading spaces included, so "5 mm" typed
            // without the two spaces counts as unlisted. The replacement raises
            // SelectedIndexChanged.
            string item = cboOpticPath.Text;
            // Typed text that is not one of the listed paths is replaced by the item at
            // m_indexOpticPath.
            if (cboOpticPath.Items.IndexOf(item) == -1)
            {
                cboOpticPath.SelectedIndex = m_indexOpticPath;
            }
        }

        /// <summary>
        /// Switches between gap mode and cuvette mode. With records present, it goes through the
        /// clear prompt first. Otherwise, or after Yes, it loads the new mode's factor, correction,
        /// blank and file extension and swaps which path controls are enabled.
        /// </summary>
        private void chkCuvette_CheckedChanged(object sender, EventArgs e)
        {
            nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            if (m_numberRecords != 0)
            {
                if (m_cancel)
                {
                    return;
                }
                // The prompt result decides below whether the box is flipped back.
                btnClearData_Click(sender, e);
                if (m_dialogResult == DialogResult.Cancel)
                {
                    m_cancel = true;
                    // Flipping the box back raises this handler again. m_cancel makes that call
                    // return at once.
                    chkCuvette.Checked = !chkCuvette.Checked;
                    m_cancel = false;
                    return;
                }
            }
            Cursor = Cursors.WaitCursor;
            // Measure and the timeout timer stay off until the new mode's stored blank is looked
            // up below.
            m_isBlankDone = false;
            btnMeasure.Enabled = false;
            tmrBlank_TimeOut.Enabled = false;
            if (chkCuvette.Checked)
            {
                // Measure and nmcWave_ValueChanged test this string to choose the cuvette
                // calculation.
                archiveCurve.Acquisition_Mod = "Cuvette";
                grpCuvette.Enabled = true;
                lblAbsorbance_05mm.Enabled = false;
                txtAbsorbance.Enabled = false;
                lblAbsorbance_Cuvette.Enabled = true;
                txtAbsorbance_Cuvette.Enabled = true;
                switch (cboOpticPath.Text.Trim() ?? "")
                {
                    case "10 mm":
                        {
                            m_factor = 1;
                            m_blankTime = timeBlankDone_10mmC;
                            m_isBlankDone = isBlankDone_10mmC;
                            tempDataBlank = dataBlank_10mmC;
                            break;
                        }
                    case "5 mm":
                        {
                            m_factor = 2;
                            m_blankTime = timeBlankDone_5mmC;
                            m_isBlankDone = isBlankDone_5mmC;
                            tempDataBlank = dataBlank_5mmC;
                            break;
                        }
                    case "2 mm":
                        {
                            m_factor = 5;
                            m_blankTime = timeBlankDone_2mmC;
                            m_isBlankDone = isBlankDone_2mmC;
                            tempDataBlank = dataBlank_2mmC;
                            break;
                        }
                    case "1 mm":
                        {
                            m_factor = 10;
                            m_blankTime = timeBlankDone_1mmC;
                            m_isBlankDone = isBlankDone_1mmC;
                            tempDataBlank = dataBlank_1mmC;
                            break;
                        }
                }
                // Cuvette readings keep the factor chosen from the path list and use the cuvette
                // CCE value.
                m_adjustment = controlParameter.CCECuvette;
                // The path label is "10 mm" in both modes, because every stored value is scaled to
                // 10 mm.
                opticPath = "10 mm";
                // Column 6 is renamed and the dilution column shown for cuvette records.
                gridRecord.Columns[6].HeaderText = "Absorbance - Cuvette (10 mm)";
                gridRecord.Columns[7].Visible = true;
                gridRecord.Refresh();
                fileExtension = "6.uvc";
            }
            else
            {
                archiveCurve.Acquisition_Mod = "Normal";
                grpCuvette.Enabled = false;
                lblAbsorbance_05mm.Enabled = true;
                txtAbsorbance.Enabled = true;
                lblAbsorbance_Cuvette.Enabled = false;
                txtAbsorbance_Cuvette.Enabled = false;
                // The checked gap button decides the factor and the restored blank. 0.5 mm is used
                // when neither of the other two is checked.
                if (optGoto_005mm.Checked)
                {
                    m_adjustment = controlParameter.CCE005mm;
                    m_currentPosition = "0.05 mm";
                    m_factor = 200;
                    m_blankTime = timeBlankDone_005mm;
                    m_isBlankDone = isBlankDone_005mm;
                    tempDataBlank = dataBlank_005mm;
                }
                else if (optGoto_025mm.Checked)
                {
                    m_adjustment = controlParameter.CCE02mm;
                    m_currentPosition = "0.25 mm";
                    m_factor = 40;
                    m_blankTime = timeBlankDone_025mm;
                    m_isBlankDone = isBlankDone_025mm;
                    tempDataBlank = dataBlank_025mm;
                }
                else
                {
                    m_adjustment = controlParameter.CCE05mm;
                    m_currentPosition = "0.5 mm";
                    m_factor = 20;
                    m_blankTime = timeBlankDone_05mm;
                    m_isBlankDone = isBlankDone_05mm;
                    tempDataBlank = dataBlank_05mm;
                }
                opticPath = "10 mm";
                gridRecord.Columns[6].HeaderText = "Absorbance (10 mm)";
                gridRecord.Columns[7].Visible = false;
                gridRecord.Refresh();
                fileExtension = "6.uv";
                // Leaving cuvette mode stops heating and stirring. Setting these controls raises
                // their handlers, which send the GPIO commands.
                tmrThermalMonitor.Enabled = false;
                // Blank is enabled again here because heating, which locks it, is being turned
                // off.
                btnBlank.Enabled = true;
                chkTemperature.Checked = false;
                optStirSpeed_None.Checked = true;
                pnlMessage.Visible = false;
            }
            // Empty axes are drawn for the new mode.
            bgImage_Blank = Functions.Coordinate_System((float)nmcMaxAbsorbance.Value);
            picSpectrum.Image = bgImage_Blank;
            bgImage_Chart = bgImage_Blank;
            btnMeasure.Enabled = m_isBlankDone;
            tmrBlank_TimeOut.Enabled = m_isBlankDone;
            // Gap positions and the cuvette path are exclusive, so only one of the two controls is
            // enabled at a time.
            grpOpticPath.Enabled = !chkCuvette.Checked;
            cboOpticPath.Enabled = chkCuvette.Checked;
            grpDilutionEdit.Enabled = chkCuvette.Checked;
            Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Switches between single-record and overlay display. It needs a selected row, and it
        /// swaps the visibility of the check column and column 1 at the end.
        /// </summary>
        private void chkMultiLine_CheckedChanged(object sender, EventArgs e)
        {
            nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            int selectedIndex = gridRecord.SelectedRows[0].Index;
            if (chkMultiLine.Checked)
            {
                // In overlay mode, the plot is cleared first when the selected row is not ticked.
                // It is then redrawn with curve ID 0, the call used for overlay drawing.
                if (!Convert.ToBoolean(gridRecord.Rows[selectedIndex].Cells[0].Value))
                {
                    // isBlankData is raised so the wavelength reader skips the table while the
                    // plot is empty.
                    isBlankData = true;
                    CleanUp_Spectrum_Data();
                }
                Prepare_Spectrum_Curve(0);
            }
            else
            {
                // Leaving overlay mode lets the table be read again.
                isBlankData = false;
                // Back in single view, the selected record is drawn and read at the current
                // wavelength. A placeholder row leaves the axes empty.
                if (m_numberRecords > 0 && m_numberRecords > selectedIndex)
                {
                    int curveID = m_numberRecords - selectedIndex;
                    Prepare_Spectrum_Curve(curveID);
                    // Reads the record at the current wavelength. This works because isBlankData
                    // was cleared above.
                    nmcWave_ValueChanged(sender, e);
                }
                else
                {
                    isBlankData = true;
                    CleanUp_Spectrum_Data();
                }
            }
            // The overlay check column and column 1 swap visibility.
            gridRecord.Columns[0].Visible = chkMultiLine.Checked;
            gridRecord.Columns[1].Visible = !chkMultiLine.Checked;
        }

        /// <summary>
        /// Turns cuvette heating on or off through the GPIO. Turning it on starts the monitor and
        /// locks Blank and Measure, and the monitor later re-enables only Blank. Turning it off
        /// hides the message and unlocks both, with Measure still needing a blank.
        /// </summary>
        private void chkTemperature_CheckedChanged(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            Functions.LOG(Global.Variables.nameCurrentMethod);
            // Start time for the elapsed display in tmrThermalMonitor_Tick.
            m_HeatingTime = DateAndTime.Now;
            lblAction.Text = "Heating cuvette, Please wait ... (00 : 00 : 00)";
            lblScanType.Text = "Un-check the Heat to stop.";
            lblScanType.Left = pnlMessage.Width / 2 - lblScanType.Width / 2;
            // The hint to untick shows only while heating is on.
            lblScanType.Visible = chkTemperature.Checked;
            // The timer keeps the default 100 ms interval.
            tmrThermalMonitor.Enabled = chkTemperature.Checked;
            if (!tmrThermalMonitor.Enabled)
                pnlMessage.Visible = false;
            // Blank and Measure are locked while heating. Blank comes back when the GPIO reports
            // bit 0 as 1.
            btnBlank.Enabled = !chkTemperature.Checked;
            btnMeasure.Enabled = !chkTemperature.Checked && m_isBlankDone;
            // Lets the panel and button states paint before the GPIO call.
            Application.DoEvents();
            myGPIO.ThermalControl(chkTemperature.Checked);
            Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// In overlay mode, a click on the check column ticks or unticks a record and redraws the
        /// overlay. Clicks on the header row and other columns are ignored.
        /// </summary>
        private void gridRecord_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            if (e.RowIndex == -1 || e.ColumnIndex != 0)
            {
                return;
            }
            // Placeholder rows have no No. value, which converts to 0, so they cannot be ticked.
            if (Convert.ToInt32(gridRecord.Rows[e.RowIndex].Cells[2].Value) <= 0)
            {
                return;
            }
            if (e.ColumnIndex != 0)
            {
                return;
            }
            // The column is read-only, so the tick is toggled here in code.
            gridRecord.Rows[e.RowIndex].Cells[0].Value = !Convert.ToBoolean(gridRecord.Rows[e.RowIndex].Cells[0].Value);
            // Clearing before the redraw removes an unticked curve from the overlay.
            isBlankData = false;
            if (!Convert.ToBoolean(gridRecord.Rows[e.RowIndex].Cells[0].Value))
            {
                CleanUp_Spectrum_Data();
                isBlankData = true;
            }
            // Curve ID 0 requests the overlay of the ticked rows.
            Prepare_Spectrum_Curve(0);
            // The clicked record becomes the current curve whether it was ticked or unticked.
            myCurveArray = curveDictionary[m_numberRecords - e.RowIndex].Data_1;
            if (Convert.ToBoolean(gridRecord.Rows[e.RowIndex].Cells[0].Value))
            {
                // A ticked row moves the wavelength to the one stored on that row.
                nmcWave.Value = Convert.ToInt32(gridRecord.Rows[e.RowIndex].Cells[5].Value);
                // The explicit call also covers a stored wavelength equal to the spinner's value,
                // which raises no ValueChanged.
                nmcWave_ValueChanged(sender, e);
            }
        }

        /// <summary>
        /// Handling the event stops DataGridView from showing its default error dialog.
        /// </summary>
        private void gridRecord_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Draws the selected record and restores its stored wavelength. In overlay mode, the
        /// ticked set is drawn first. Placeholder rows leave empty axes and disable export.
        /// </summary>
        private void gridRecord_SelectionChanged(object sender, EventArgs e)
        {
            nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            if (m_numberRecords == 0 || gridRecord.SelectedRows.Count == 0)
            {
                return;
            }
            int selectedIndex = gridRecord.SelectedRows[0].Index;
            int curveID = 0;
            // Cleared so the table is read at the end, unless the row is a placeholder or an
            // unticked overlay row.
            isBlankData = false;
            // Placeholder rows, and unticked rows in overlay mode, clear the plot. A real record
            // is then drawn and its stored wavelength restored.
            if (selectedIndex >= m_numberRecords || chkMultiLine.Checked && (gridRecord.Rows[selectedIndex].Cells[0].Value != null && !Convert.ToBoolean(gridRecord.Rows[selectedIndex].Cells[0].Value)))
            {
                isBlankData = true;
                CleanUp_Spectrum_Data();
            }
            // For a placeholder row this is 0 or negative, but it is used only when the row holds
            // a real record.
            curveID = m_numberRecords - selectedIndex;
            if (chkMultiLine.Checked)
            {
                Prepare_Spectrum_Curve(0);
            }
            if (selectedIndex < m_numberRecords)
            {
                Prepare_Spectrum_Curve(curveID);
                myCurveArray = curveDictionary[curveID].Data_1;
                if (gridRecord.Rows[selectedIndex].Cells[5].Value != null)
                {
                    // Setting the spinner raises nmcWave_ValueChanged when the value differs. The
                    // call at the end covers the equal case.
                    nmcWave.Value = Convert.ToInt32(gridRecord.Rows[selectedIndex].Cells[5].Value);
                }
            }
            // Export is available only for a real record.
            btnCurveDataExport.Enabled = selectedIndex < m_numberRecords;
            nmcWave_ValueChanged(sender, e);
        }

        /// <summary>
        /// Handles the axis-maximum spinner. It adjusts the step size to the range band, then
        /// redraws empty axes at the new maximum and replots the selected record. Resize and
        /// Measure also call it directly.
        /// </summary>
        private void nmcMaxAbsorbance_ValueChanged(object sender, EventArgs e)
        {
            nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            if (isFormLoading)
            {
                return;
            }
            // Setting Value inside this handler raises ValueChanged again. m_ChangeSteps makes
            // that re-entrant call clear the flag and return at once, so the step logic below does
            // not act on its own correction.
            if (m_ChangeSteps)
            {
                m_ChangeSteps = !m_ChangeSteps;
                return;
            }
            // Used only in the band below 10.
            decimal roundedDown;
            // Step sizes grow with the axis range: 0.5 below 10, 1 up to 30, 2 up to 60, 5 up to
            // 90, 10 up to 200 and 20 above. When the value goes down, the increment is switched
            // to the band the new value falls in.
            if (m_nmcMaxAbsorbanceValue > (float)nmcMaxAbsorbance.Value)
            {
                m_ChangeSteps = true;
                if (nmcMaxAbsorbance.Value < new decimal(10))
                {
                    // For example, from 10 with step 1, one step down gives 9. That is below 10 -
                    // 0.5, so the step becomes 0.5, and later steps go 8.5, 8 and so on.
                    if ((float)nmcMaxAbsorbance.Value < (m_nmcMaxAbsorbanceValue - 0.5))
                    {
                        nmcMaxAbsorbance.Increment = new decimal(0.5);
                    }
                    else if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment > nmcMaxAbsorbance.Value && nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment != new decimal(0))
                    {
                        roundedDown = nmcMaxAbsorbance.Value;
                        roundedDown -= nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment;
                        if (roundedDown > nmcMaxAbsorbance.Minimum)
                        {
                            nmcMaxAbsorbance.Value -= nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment;
                            nmcMaxAbsorbance.Value += nmcMaxAbsorbance.Increment;
                        }
                    }
                }
                else if (m_nmcMaxAbsorbanceValue == 10f && m_nmcMaxAbsorbanceValue - (float)nmcMaxAbsorbance.Value == (float)nmcMaxAbsorbance.Increment)
                {
                    nmcMaxAbsorbance.Value = new decimal(9.5);
                    nmcMaxAbsorbance.Increment = new decimal(0.5);
                }
                else if (nmcMaxAbsorbance.Value < new decimal(30))
                {
                    // For example, from 30 with step 2, one step down gives 28. That is below 30 -
                    // 1, so the step becomes 1 and the value stays 28.
                    if ((float)nmcMaxAbsorbance.Value < (m_nmcMaxAbsorbanceValue - 1))
                    {
                        nmcMaxAbsorbance.Increment = new decimal(1);
                    }
                    else if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment > nmcMaxAbsorbance.Value && nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment != new decimal(0))
                    {
                        nmcMaxAbsorbance.Value -= nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment;
                        nmcMaxAbsorbance.Value += nmcMaxAbsorbance.Increment;
                    }
                }
                else if (m_nmcMaxAbsorbanceValue == 30f && m_nmcMaxAbsorbanceValue - (float)nmcMaxAbsorbance.Value == (float)nmcMaxAbsorbance.Increment)
                {
                    nmcMaxAbsorbance.Value = new decimal(29);
                    nmcMaxAbsorbance.Increment = new decimal(1);
                }
                else if (nmcMaxAbsorbance.Value < new decimal(60))
                {
                    if ((float)nmcMaxAbsorbance.Value < (m_nmcMaxAbsorbanceValue - 2))
                    {
                        nmcMaxAbsorbance.Increment = new decimal(2);
                    }
                    else if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment > nmcMaxAbsorbance.Value && nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment != new decimal(0))
                    {
                        nmcMaxAbsorbance.Value -= nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment;
                        nmcMaxAbsorbance.Value += nmcMaxAbsorbance.Increment;
                    }
                }
                else if (m_nmcMaxAbsorbanceValue == 60 && m_nmcMaxAbsorbanceValue - (float)nmcMaxAbsorbance.Value == (float)nmcMaxAbsorbance.Increment)
                {
                    nmcMaxAbsorbance.Value = new decimal(58);
                    nmcMaxAbsorbance.Increment = new decimal(2);
                }
                else if (nmcMaxAbsorbance.Value < new decimal(90))
                {
                    if ((float)nmcMaxAbsorbance.Value < (m_nmcMaxAbsorbanceValue - 5))
                    {
                        nmcMaxAbsorbance.Increment = new decimal(5);
                    }
                    else if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment > nmcMaxAbsorbance.Value && nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment != new decimal(0))
                    {
                        nmcMaxAbsorbance.Value -= nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment;
                        nmcMaxAbsorbance.Value += nmcMaxAbsorbance.Increment;
                    }
                }
                else if (m_nmcMaxAbsorbanceValue == 90 && m_nmcMaxAbsorbanceValue - (float)nmcMaxAbsorbance.Value == (float)nmcMaxAbsorbance.Increment)
                {
                    nmcMaxAbsorbance.Value = new decimal(85);
                    nmcMaxAbsorbance.Increment = new decimal(5);
                }
                else if (nmcMaxAbsorbance.Value < new decimal(200))
                {
                    if ((float)nmcMaxAbsorbance.Value < (m_nmcMaxAbsorbanceValue - 10))
                    {
                        nmcMaxAbsorbance.Increment = new decimal(10);
                    }
                    else if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment > nmcMaxAbsorbance.Value && nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment != new decimal(0))
                    {
                        nmcMaxAbsorbance.Value -= nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment;
                        nmcMaxAbsorbance.Value += nmcMaxAbsorbance.Increment;
                    }
                }
                else if (m_nmcMaxAbsorbanceValue == 200 && m_nmcMaxAbsorbanceValue - (float)nmcMaxAbsorbance.Value == (float)nmcMaxAbsorbance.Increment)
                {
                    nmcMaxAbsorbance.Value = new decimal(190);
                    nmcMaxAbsorbance.Increment = new decimal(10);
                }
                else if (nmcMaxAbsorbance.Value < new decimal(500))
                {
                    if ((float)nmcMaxAbsorbance.Value < (m_nmcMaxAbsorbanceValue - 20))
                    {
                        nmcMaxAbsorbance.Increment = new decimal(20);
                    }
                    else if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment > nmcMaxAbsorbance.Value && nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment != new decimal(0))
                    {
                        nmcMaxAbsorbance.Value -= nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment;
                        nmcMaxAbsorbance.Value += nmcMaxAbsorbance.Increment;
                    }
                }
                else if (m_nmcMaxAbsorbanceValue == 500 && m_nmcMaxAbsorbanceValue - (float)nmcMaxAbsorbance.Value == (float)nmcMaxAbsorbance.Increment)
                {
                    nmcMaxAbsorbance.Value = new decimal(480);
                    nmcMaxAbsorbance.Increment = new decimal(20);
                }
                // Cleared here as well, because an internal assignment that leaves Value unchanged
                // raises no event to clear the flag.
                m_ChangeSteps = false;
            }
            else if (m_nmcMaxAbsorbanceValue < (float)nmcMaxAbsorbance.Value)
            {
                m_ChangeSteps = true;
                // Stepping up from a band edge by the lower band's step lands between steps. For
                // example, 200 + 10 = 210 is moved on to 220 with step 20, 90 + 5 = 95 becomes 100
                // with step 10, and 10 + 0.5 = 10.5 becomes 11 with step 1.
                if (m_nmcMaxAbsorbanceValue == 200 && (float)(nmcMaxAbsorbance.Value - nmcMaxAbsorbance.Increment) == m_nmcMaxAbsorbanceValue)
                {
                    nmcMaxAbsorbance.Value = new decimal(220);
                    nmcMaxAbsorbance.Increment = new decimal(20);
                }
                else if (nmcMaxAbsorbance.Value > new decimal(200))
                {
                    // A jump of more than one new step, such as a typed value or the rescaling
                    // done by Measure, only switches the increment and keeps the value.
                    if ((float)(nmcMaxAbsorbance.Value - new decimal(20)) > m_nmcMaxAbsorbanceValue)
                    {
                        nmcMaxAbsorbance.Increment = new decimal(20);
                    }
                    else if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment > nmcMaxAbsorbance.Value && nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment != new decimal(0))
                    {
                        nmcMaxAbsorbance.Value -= nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment;
                    }
                }
                else if (m_nmcMaxAbsorbanceValue == 90 && (float)(nmcMaxAbsorbance.Value - nmcMaxAbsorbance.Increment) == m_nmcMaxAbsorbanceValue)
                {
                    nmcMaxAbsorbance.Value = new decimal(100);
                    nmcMaxAbsorbance.Increment = new decimal(10);
                }
                else if (nmcMaxAbsorbance.Value > new decimal(90))
                {
                    if ((float)(nmcMaxAbsorbance.Value - new decimal(10)) > m_nmcMaxAbsorbanceValue)
                    {
                        nmcMaxAbsorbance.Increment = new decimal(10);
                    }
                    else if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment > nmcMaxAbsorbance.Value && nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment != new decimal(0))
                    {
                        nmcMaxAbsorbance.Value -= nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment;
                    }
                }
                else if (m_nmcMaxAbsorbanceValue == 60 && (float)(nmcMaxAbsorbance.Value - nmcMaxAbsorbance.Increment) == m_nmcMaxAbsorbanceValue)
                {
                    nmcMaxAbsorbance.Value = new decimal(65);
                    nmcMaxAbsorbance.Increment = new decimal(5);
                }
                else if (nmcMaxAbsorbance.Value > new decimal(60))
                {
                    if ((float)(nmcMaxAbsorbance.Value - new decimal(5)) > m_nmcMaxAbsorbanceValue)
                    {
                        nmcMaxAbsorbance.Increment = new decimal(5);
                    }
                    else if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment > nmcMaxAbsorbance.Value && nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment != new decimal(0))
                    {
                        nmcMaxAbsorbance.Value -= nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment;
                    }
                }
                else if (m_nmcMaxAbsorbanceValue == 30 && (float)(nmcMaxAbsorbance.Value - nmcMaxAbsorbance.Increment) == m_nmcMaxAbsorbanceValue)
                {
                    nmcMaxAbsorbance.Value = new decimal(32);
                    nmcMaxAbsorbance.Increment = new decimal(2);
                }
                else if (nmcMaxAbsorbance.Value > new decimal(30))
                {
                    if ((float)(nmcMaxAbsorbance.Value - new decimal(2)) > m_nmcMaxAbsorbanceValue)
                    {
                        nmcMaxAbsorbance.Increment = new decimal(2);
                    }
                    else if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment > nmcMaxAbsorbance.Value && nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment != new decimal(0))
                    {
                        nmcMaxAbsorbance.Value -= nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment;
                    }
                }
                else if (m_nmcMaxAbsorbanceValue == 10 && (float)(nmcMaxAbsorbance.Value - nmcMaxAbsorbance.Increment) == m_nmcMaxAbsorbanceValue)
                {
                    nmcMaxAbsorbance.Value = new decimal(11);
                    nmcMaxAbsorbance.Increment = new decimal(1);
                }
                else if (nmcMaxAbsorbance.Value > new decimal(10))
                {
                    // For example, Measure raising the axis from 10 to 13 gives 13 - 1 = 12, which
                    // is above 10. The step becomes 1 and the value stays 13.
                    if ((float)(nmcMaxAbsorbance.Value - new decimal(1)) > m_nmcMaxAbsorbanceValue)
                    {
                        nmcMaxAbsorbance.Increment = new decimal(1);
                    }
                    else if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment > nmcMaxAbsorbance.Value && nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment != new decimal(0))
                    {
                        nmcMaxAbsorbance.Value -= nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment;
                    }
                }
                else if (m_nmcMaxAbsorbanceValue == 1 && (float)(nmcMaxAbsorbance.Value - nmcMaxAbsorbance.Increment) == m_nmcMaxAbsorbanceValue)
                {
                    nmcMaxAbsorbance.Value = new decimal(1.5);
                    nmcMaxAbsorbance.Increment = new decimal(0.5);
                }
                else if (m_nmcMaxAbsorbanceValue == 0.1f)
                {
                    nmcMaxAbsorbance.Value = nmcMaxAbsorbance.Increment;
                }
                // Cleared whatever branch ran, for the same reason as after the downward steps.
                m_ChangeSteps = false;
            }
            // Remembered so the next change can tell the direction and size of the step.
            m_nmcMaxAbsorbanceValue = (float)nmcMaxAbsorbance.Value;
            // The bitmap is rebuilt at the current myWindow size, which is what Resize relies on.
            bgImage_Blank = Functions.Coordinate_System((float)nmcMaxAbsorbance.Value);
            picSpectrum.Image = bgImage_Blank;
            bgImage_Chart = bgImage_Blank;
            // The axis scale changed, so the selected record's curve is replotted on the new
            // background. Placeholder rows leave the axes empty.
            int selectedIndex = gridRecord.SelectedRows[0].Index;
            int curveID = 0;
            if (m_numberRecords > 0 && selectedIndex < m_numberRecords)
            {
                curveID = m_numberRecords - selectedIndex;
                Prepare_Spectrum_Curve(curveID);
                myCurveArray = curveDictionary[curveID].Data_1;
            }
            // Refresh repaints the plot, and picSpectrum_Paint draws the wavelength cross on top.
            picSpectrum.Refresh();
        }

        /// <summary>
        /// Reads the selected record at the spinner's wavelength into the absorbance box and the
        /// row. It also restores the row's sample ID, ID# and baseline setting into the controls.
        /// This is skipped while isBlankData is set or there are no records, but the plot is
        /// repainted either way.
        /// </summary>
        private void nmcWave_ValueChanged(object sender, EventArgs e)
        {
            nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            // Reads the selected record at the new wavelength and writes the wavelength and
            // absorbance back into its row, so the table follows the cursor.
            if (m_numberRecords > 0 && !isBlankData)
            {
                int selectedIndex = gridRecord.SelectedRows[0].Index;
                if (m_numberRecords > selectedIndex && gridRecord.Rows[selectedIndex].Cells[3].Value != null)
                {
                    double currentValue;
                    int curveID = m_numberRecords - selectedIndex;
                    // Baseline stored with the record. 0 means none was applied.
                    int baseline = curveDictionary[curveID].Baseline;
                    int index = Functions.WavelengthToPixel(Convert.ToInt32(nmcWave.Value));
                    // The branch follows the screen's current mode, not a mode stored on the
                    // record.
                    if (archiveCurve.Acquisition_Mod == "Cuvette")
                    {
                        // Cuvette values are scaled by the rate stored on that row, not by the
                        // text box, so each record keeps its own dilution.
                        dilutionRate = Convert.ToSingle(gridRecord.Rows[selectedIndex].Cells[7].Value);
                        currentValue = curveDictionary[curveID].Data_1[index];
                        // For example, 0.4 with a row rate of 2.5 shows "1.000".
                        currentValue *= dilutionRate;
                        txtAbsorbance_Cuvette.Text = string.Format("{0:F3}", currentValue);
                        gridRecord.Rows[selectedIndex].Cells[6].Value = txtAbsorbance_Cuvette.Text;
                    }
                    else
                    {
                        currentValue = curveDictionary[curveID].Data_1[index];
                        // Three decimals, so 1.23456 shows as "1.235".
                        txtAbsorbance.Text = string.Format("{0:F3}", currentValue);
                        gridRecord.Rows[selectedIndex].Cells[6].Value = txtAbsorbance.Text;
                    }
                    gridRecord.Rows[selectedIndex].Cells[5].Value = nmcWave.Value;
                    // Setting the sample ID raises txtSampleID_TextChanged, which resets the ID#
                    // box from row 0. The next line then puts this row's ID# back, so the order of
                    // these two lines matters.
                    txtSampleID.Text = gridRecord.Rows[selectedIndex].Cells[3].Value.ToString();
                    txtIDNumber.Text = gridRecord.Rows[selectedIndex].Cells[4].Value.ToString();
                    // A baseline of 0 means the record was measured without baseline correction.
                    if (baseline == 0)
                    {
                        // These controls affect only later measurements; the record keeps its
                        // stored baseline.
                        ckBaseline.Checked = false;
                    }
                    else
                    {
                        ckBaseline.Checked = true;
                        nmcBaseline.Value = baseline;
                    }
                }
            }
            // Repaints so the cross moves to the new wavelength.
            picSpectrum.Refresh();
        }

        /// <summary>
        /// Moves the optic to the clicked gap position and loads that position's factor, correction
        /// and stored blank. A real change while records exist goes through the clear prompt first.
        /// </summary>
        private void optPosition_Click(object sender, EventArgs e)
        {
            nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            RadioButton clicked = (RadioButton)sender;
            // Clicking the position already in use does nothing: no move and no prompt.
            if (clicked.Name == optGoto_005mm.Name && m_currentPosition == "0.05 mm" || (clicked.Name == optGoto_025mm.Name && m_currentPosition == "0.25 mm" || (clicked.Name == optGoto_05mm.Name && m_currentPosition == "0.5 mm")))
            {
                return;
            }
            Cursor = Cursors.WaitCursor;
            if (m_numberRecords != 0)
            {
                // A real position change with records on screen goes through the clear prompt.
                // Cancel rechecks the old button with m_cancel set.
                if (clicked.Name == optGoto_005mm.Name && m_currentPosition != "0.05 mm" || (clicked.Name == optGoto_025mm.Name && m_currentPosition != "0.25 mm" || (clicked.Name == optGoto_05mm.Name && m_currentPosition != "0.5 mm")))
                {
                    if (m_cancel)
                    {
                        return;
                    }
                    btnClearData_Click(sender, e);
                    if (m_dialogResult == DialogResult.Cancel)
                    {
                        m_cancel = true;
                        if (m_currentPosition == "0.5 mm")
                        {
                            optGoto_05mm.Checked = true;
                        }
                        else if (m_currentPosition == "0.05 mm")
                        {
                            optGoto_005mm.Checked = true;
                        }
                        else
                        {
                            optGoto_025mm.Checked = true;
                        }
                        m_cancel = false;
                        Cursor = Cursors.Arrow;
                        return;
                    }
                    // Measure is locked here. The new position's stored blank flag, loaded below,
                    // then decides whether it comes back.
                    m_isBlankDone = false;
                    btnMeasure.Enabled = m_isBlankDone;
                }
            }
            lblScanType.Visible = false;
            // MoveTo(5) is the 0.05 mm position, MoveTo(1) is 0.25 mm and MoveTo(2) is 0.5 mm.
            // m_atHome records whether closing must move the optic back.
            if (clicked.Name == optGoto_005mm.Name)
            {
                lblAction.Text = "Move to 0.05 mm, Please wait ...";
                pnlMessage.Visible = true;
                // Update paints the panel before the move call.
                pnlMessage.Update();
                myGPIO.MoveTo(5);
                m_atHome = false;
                m_adjustment = controlParameter.CCE005mm;
                m_currentPosition = "0.05 mm";
                m_factor = 200;
                m_isBlankDone = isBlankDone_005mm;
                m_blankTime = timeBlankDone_005mm;
                tempDataBlank = dataBlank_005mm;
            }
            else if (clicked.Name == optGoto_025mm.Name)
            {
                lblAction.Text = "Move to 0.25 mm, Please wait ...";
                pnlMessage.Visible = true;
                pnlMessage.Update();
                myGPIO.MoveTo(1);
                // With auto detect off, 0.25 mm counts as home. With it on, only 0.5 mm does.
                m_atHome = !controlParameter.isAutoDetectMode;
                m_adjustment = controlParameter.CCE02mm;
                m_currentPosition = "0.25 mm";
                m_factor = 40;
                m_isBlankDone = isBlankDone_025mm;
                m_blankTime = timeBlankDone_025mm;
                tempDataBlank = dataBlank_025mm;
            }
            else
            {
                lblAction.Text = "Move to 0.5 mm, Please wait ...";
                pnlMessage.Visible = true;
                pnlMessage.Update();
                myGPIO.MoveTo(2);
                m_atHome = true;
                m_adjustment = controlParameter.CCE05mm;
                m_currentPosition = "0.5 mm";
                m_factor = 20;
                m_isBlankDone = isBlankDone_05mm;
                m_blankTime = timeBlankDone_05mm;
                tempDataBlank = dataBlank_05mm;
            }
            // Blocks the UI for one second after the move, before the message is hidden.
            Thread.Sleep(1000);
            pnlMessage.Visible = false;
            lblScanType.Visible = true;
            // Measure and the timeout timer follow the new position's stored blank, and empty axes
            // are drawn.
            btnMeasure.Enabled = m_isBlankDone;
            tmrBlank_TimeOut.Enabled = m_isBlankDone;
            bgImage_Blank = Functions.Coordinate_System((float)nmcMaxAbsorbance.Value);
            picSpectrum.Image = bgImage_Blank;
            bgImage_Chart = bgImage_Blank;
            Cursor = Cursors.Arrow;
        }

        private void optStirSpeed_Changed(object sender, EventArgs e)
        {
            nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            // CheckedChanged fires for both the button turned on and the one turned off. The
            // sender test ignores the event of the newly checked button itself. Commands are 0 for
            // none, 1 for low and 2 for high.
            if (optStirSpeed_Low.Checked && ((RadioButton)sender).Text != optStirSpeed_Low.Text)
            {
                myGPIO.StirControl(1);
            }
            else if (optStirSpeed_High.Checked && ((RadioButton)sender).Text != optStirSpeed_High.Text)
            {
                myGPIO.StirControl(2);
            }
            else if (optStirSpeed_None.Checked && ((RadioButton)sender).Text != optStirSpeed_None.Text)
            {
                myGPIO.StirControl(0);
            }
        }

        /// <summary>
        /// Hovering over the cross changes the cursor. A left-button drag started on the cross
        /// moves the wavelength spinner with the pointer.
        /// </summary>
        private void picSpectrum_MouseMove(object sender, MouseEventArgs e)
        {
            nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            Point point = new Point(e.X, e.Y);
            // Outside a drag, the pointer only tests whether it is over the wavelength indicator.
            // During a drag the wavelength follows the pointer, and nmcWave_ValueChanged updates
            // the reading.
            if (!isInNavigationMode)
            {
                // IsMouseOnIndication tests the pointer against the cross drawn at the current
                // wavelength.
                isNavigationAvailable = Functions.IsMouseOnIndication(point, (float)nmcWave.Value);
            }
            else
            {
                float lambda = Functions.Get_Wavelength(point);
                // The new value raises nmcWave_ValueChanged, which reads the record and repaints.
                nmcWave.Value = (decimal)lambda;
            }

            if (isNavigationAvailable)
            {
                picSpectrum.Cursor = Cursors.VSplit;
            }
            else
            {
                picSpectrum.Cursor = Cursors.Default;
            }
        }

        private void picSpectrum_MouseDown(object sender, MouseEventArgs e)
        {
            // A drag starts only when the left button is pressed over the indicator.
            if (e.Button == MouseButtons.Left && isNavigationAvailable)
            {
                // Both flags stay set until a mouse button is released over the picture.
                isLeftButtonDown = true;
                isInNavigationMode = true;
            }
        }

        /// <summary>
        /// Any button release ends the drag.
        /// </summary>
        private void picSpectrum_MouseUp(object sender, MouseEventArgs e)
        {
            isLeftButtonDown = false;
            isInNavigationMode = false;

        }

        /// <summary>
        /// Runs after each Refresh and draws the cross at the spinner's wavelength, scaled by the
        /// axis maximum.
        /// </summary>
        private void picSpectrum_Paint(object sender, PaintEventArgs e)
        {
            Functions.Cross_Indication(e.Graphics, (float)nmcWave.Value, (float)nmcMaxAbsorbance.Value);
        }

        private void tmrBlank_TimeOut_Tick(object sender, EventArgs e)
        {
            // Ticks every second. More than 30 minutes after the blank, it shows the new-blank
            // advice once and stops. The next blank hides the label again.
            if (30 < Functions.Diff_Time(DateInterval.Minute, m_blankTime))
            {
                tmrBlank_TimeOut.Enabled = false;
                lblBlank_TimeOut.Visible = true;
            }
        }

        private void tmrClock_Tick(object sender, EventArgs e)
        {
            lblClock.Text = DateAndTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
        }

        private void tmrThermalMonitor_Tick(object sender, EventArgs e)
        {
            // Elapse formats the time since m_HeatingTime, replacing the 00 : 00 : 00 shown when
            // heating started.
            string elapsed = Functions.Elapse(m_HeatingTime);
            lblAction.Text = "Heating cuvette, Please wait ... (" + elapsed + ")";
            pnlMessage.Visible = true;

            // When GPIO bit 0 reads 1, the heating wait ends and Blank is enabled again.
            if (1 == gpioController.getValueBit(0))
            {
                tmrThermalMonitor.Enabled = false;
                btnBlank.Enabled = true;
                // Measure is not enabled here. It comes back with the next blank or path change.
                pnlMessage.Visible = false;
            }
        }

        private void txtSampleID_TextChanged(object sender, EventArgs e)
        {
            nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            // Placeholder rows have null cells, so nothing is read until a record exists. History
            // view keeps the IDs it loaded.
            if (gridRecord.Rows.Count == 0 || m_numberRecords == 0 || viewHistory)
            {
                return;
            }
            // Typing the newest record's sample ID resumes its ID#. Any other ID resets to 0, so
            // Measure numbers it from 1.
            if (txtSampleID.Text == gridRecord.Rows[0].Cells[3].Value.ToString())
            {
                txtIDNumber.Text = gridRecord.Rows[0].Cells[4].Value.ToString();
            }
            else
            {
                txtIDNumber.Text = "0";
            }
        }

        /// <summary>
        /// Key filter for the dilution-rate box. Other characters are dropped before they reach the
        /// text.
        /// </summary>
        private void Decimal_TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            // Accepts only digits, backspace and a single decimal point.
            if (!Information.IsNumeric(e.KeyChar))
            {
                if (e.KeyChar.ToString() != "." && e.KeyChar != '.' && e.KeyChar != '\b')
                {
                    e.Handled = true;
                }
            }
            // For example, in "1.5" a second point is refused, so "1.5.2" cannot be typed.
            if (e.KeyChar.ToString() == "." && ((TextBox)sender).Text.IndexOf(".") != -1)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Normalises the dilution-rate box when focus leaves it. For example, "0", "abc" and an
        /// empty box all become "1", and "2.50" is rewritten as "2.5".
        /// </summary>
        private void Decimal_TextBox_Leave(object sender, EventArgs e)
        {
            float rate;
            try
            {
                // Convert.ToSingle reads the text with the current culture's number format.
                rate = Convert.ToSingle(((TextBox)sender).Text);
                // Zero, or text that cannot be parsed, becomes 1, so the rate stays usable as a
                // multiplier.
                if (rate == 0.0f)
                {
                    rate = 1.0f;
                }
            }
            catch (FormatException)
            {
                rate = 1.0f;
            }
            ((TextBox)sender).Text = rate.ToString();
        }

        /// <summary>
        /// Resets the table and plot through the shared DataPresentation call, which can zero
        /// m_numberRecords by reference. Closing calls it after the exit prompt.
        /// </summary>
        private void formInitialization()
        {
            nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            Functions.DataPresentation_Form_Initialization(ref m_numberRecords, panelButton, panelData, gridRecord, picSpectrum);
        }

        /// <summary>
        /// Passes the spinner's wavelength and the current count, so the row is filled with the
        /// reading at that wavelength.
        /// </summary>
        private bool Update_Displaying(int curveID)
        {
            // Returns the flag from DataPresentation_Refresh_Data; Measure stores it in
            // m_showRecommendation.
            return Functions.DataPresentation_Refresh_Data(curveID, m_numberRecords, (int)nmcWave.Value, panelData, gridRecord, "None", "None", this);
        }

        /// <summary>
        /// Draws one record through DataPresentation_Refresh_Curve with the multi-line flag, or
        /// draws the overlay when called with 0.
        /// </summary>
        private void Prepare_Spectrum_Curve(int curveID)
        {
            nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            // With no records there is nothing to draw.
            if (m_numberRecords == 0)
            {
                return;
            }
            Functions.DataPresentation_Refresh_Curve(curveID, m_numberRecords, chkMultiLine.Checked, pnlMessage, picSpectrum, gridRecord);
        }

        /// <summary>
        /// Puts the blank axes back as the plot and chart background and clears both reading boxes.
        /// Callers set isBlankData around it as they need.
        /// </summary>
        private void CleanUp_Spectrum_Data()
        {
            picSpectrum.Image = bgImage_Blank;
            bgImage_Chart = picSpectrum.Image;
            txtAbsorbance.Text = "";
            txtAbsorbance_Cuvette.Text = "";
            // Lets the cleared picture and text boxes paint before a blocking scan starts.
            Application.DoEvents();
        }
    }
}
