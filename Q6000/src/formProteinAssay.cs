/*
 * Drives a protein assay screen. Blank and measurement scans go through Global.Functions and the
 * GPIO object, standard readings build a linear fit, and sample readings are turned into
 * concentrations by inverting that fit. Most state lives in Global.Variables: the regression
 * arrays indexed by table row, the curve dictionary keyed by record number, the acquisition mode
 * and the chart background images. A successful blank enables Measure, standard readings feed
 * Update_Displaying_Standard and Get_Fittings, and a non-zero R² unlocks sample mode. A saved
 * curve can be loaded instead and shifted through a one-point calibration row. Changing the mode,
 * the path or the axis maximum redraws the axes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.VisualBasic;
using System.IO;
using System.Reflection;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using Global;

namespace Q6000
{
    /// <summary>
    /// The window has three docked panels: buttons and mode controls on the left, the standards or
    /// samples table on the right, and the chart filling the space between them. Grid columns 0 to
    /// 3 hold the name, the concentration, the reading count (the record number in sample mode) and
    /// the absorbance. The handlers address these columns by index.
    /// </summary>
    public class formProteinAssay : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Timer SystemTimer;
        private System.Windows.Forms.Panel panelButton;
        private System.Windows.Forms.Panel panelData;
        private System.Windows.Forms.Panel panelChart;
        internal System.Windows.Forms.PictureBox picSpectrum;
        internal System.Windows.Forms.Panel Panel4;
        internal System.Windows.Forms.Label lblRsquared;
        internal System.Windows.Forms.Label lblR;
        internal System.Windows.Forms.Label lblEqual;
        internal System.Windows.Forms.Label lblClock;
        internal System.Windows.Forms.CheckBox CheckHelpOn;
        internal System.Windows.Forms.Label Label35;
        internal System.Windows.Forms.TextBox txtIDNumber;
        internal System.Windows.Forms.TextBox txtSampleID;
        internal System.Windows.Forms.GroupBox grpMeasureType;
        internal System.Windows.Forms.RadioButton optStandard;
        internal System.Windows.Forms.RadioButton optSample;
        internal System.Windows.Forms.GroupBox grpStandards;
        internal System.Windows.Forms.DataGridView gridStandards;
        internal System.Windows.Forms.Button btnStandard_Vive;
        internal System.Windows.Forms.Button btnResetAll;
        internal System.Windows.Forms.Button btnDeleteSelected;
        internal System.Windows.Forms.Label Label5;
        internal System.Windows.Forms.Label lblAbsorbance;
        internal System.Windows.Forms.TextBox txtAbsorbance;
        internal System.Windows.Forms.TextBox txtConcentration;
        internal System.Windows.Forms.NumericUpDown nmcMaxAbsorbance;
        private System.Windows.Forms.GroupBox grpSample;
        internal System.Windows.Forms.Button btnStandard_Load;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.CheckBox chkCuvette;
        private System.Windows.Forms.GroupBox grpCuvette;
        private System.Windows.Forms.GroupBox groupBox2;
        internal System.Windows.Forms.RadioButton optStirSpeed_None;
        internal System.Windows.Forms.RadioButton optStirSpeed_Low;
        internal System.Windows.Forms.RadioButton optStirSpeed_High;
        private System.Windows.Forms.ComboBox cboOpticPath;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox chkTemperature;
        private System.Windows.Forms.Panel pnlHigh_Concentration;
        internal System.Windows.Forms.Label lblHighConc_Recommention;
        private System.Windows.Forms.CheckBox chkHigh_Concentration;
        internal System.Windows.Forms.Button btnMeasure;
        internal System.Windows.Forms.Button btnSaveGraphic;
        internal System.Windows.Forms.Button btnClearData;
        internal System.Windows.Forms.Button btnReport;
        internal System.Windows.Forms.Button btnExit;
        internal System.Windows.Forms.Button btnBlank;
        internal System.Windows.Forms.Panel pnlMessage;
        internal System.Windows.Forms.Label lblScanType;
        internal System.Windows.Forms.Label lblAction;
        private System.Windows.Forms.Timer tmrThermalMonitor;
        private System.Windows.Forms.Timer tmrBlank_TimeOut;
        private System.Windows.Forms.Label lblBlank_TimeOut;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.Panel pnlCuvette;

        /// <summary>
        /// In standard mode this holds the reading count of the standard about to be measured,
        /// copied from column 2 on a click or before a scan, so after the increment it names the
        /// slot of the new reading. In sample mode it counts records since the table was last
        /// cleared and is the key used with curveDictionary. formInitialization adds it to the demo
        /// usage counter before zeroing it.
        /// </summary>
        private int m_numberRecords = 0;
        /// <summary>
        /// Index of the last path chosen from the list. cboOpticPath_TextChanged falls back to it
        /// when free text is typed into the box.
        /// </summary>
        private int m_indexOpticPath;
        /// <summary>
        /// Time of the last blank attempt. tmrBlank_TimeOut_Tick compares against it to decide when
        /// to show the 30-minute reminder.
        /// </summary>
        private DateTime m_blankTime;
        /// <summary>
        /// Start of the current heating period, from which tmrThermalMonitor_Tick shows the elapsed
        /// time.
        /// </summary>
        private DateTime m_HeatingTime;
        /// <summary>
        /// Last answer given in btnResetAll_Click or btnClearData_Click. The mode checkbox handlers
        /// call the reset and then read this field to decide whether to undo their checkbox change.
        /// </summary>
        private DialogResult m_dialogResult = DialogResult.Yes;
        /// <summary>
        /// Guard that stops a checkbox handler from running its reset logic again while it puts its
        /// own checkbox back.
        /// </summary>
        private bool m_cancel = false;
        /// <summary>
        /// True only after a successful blank in the current mode. Mode changes clear it, and Reset
        /// All, standard selection, the heat checkbox and both mode buttons check it before
        /// enabling Measure.
        /// </summary>
        private bool m_isBlankDone = false;
        private bool m_showRecommendation = false;
        /// <summary>
        /// False while the beam is at the high concentration position, so that closing the form
        /// knows to move it back first.
        /// </summary>
        private bool m_atHome = true;
        private string m_recommendation = "The concentration is reaching to the limited of normal mode, please using the High Concentration mode and making measurement again.";

        /// <summary>
        /// Pixel index of the assay wavelength, set by ProteinType_Selected. Standard and sample
        /// absorbances are read from the curve at this pixel.
        /// </summary>
        private int m_pixelValue;
        private int m_pixelBaseline;
        /// <summary>
        /// Calibration concentration held before the last edit of row 8. gridStandards_Validated
        /// restores it when the new value is rejected.
        /// </summary>
        private double m_concentration;
        /// <summary>
        /// Column of the cell last clicked. gridStandards_Validated checks and rewrites this cell,
        /// not whatever cell is current when it runs.
        /// </summary>
        private int m_cell_collumnID;
        /// <summary>
        /// Row of that same cell. Row 8 is the calibration row of a loaded curve.
        /// </summary>
        private int m_cell_rowID;
        /// <summary>
        /// Blank spectra kept in auto-detect normal mode: this one from the Normal beam position,
        /// and m_Blank_02mm from Normal_1. Both blank scans land in the shared tempDataBlank, so
        /// each measurement swaps the matching one back into it before scanning.
        /// </summary>
        private double[] m_Blank_Normal;
        private double[] m_Blank_02mm;
        /// <summary>
        /// Extension picked in Load from the assay title and published as
        /// Global.Variables.fileExtension. The mode handlers later overwrite the global with
        /// mode-specific extensions.
        /// </summary>
        private string m_fileExtension = string.Empty;
        /// <summary>
        /// Re-entry guard for nmcMaxAbsorbance_ValueChanged while that handler changes Value
        /// itself.
        /// </summary>
        private bool m_ChangeSteps = false;
        /// <summary>
        /// Spinner value seen at the end of the last ValueChanged. It starts at 10 to match the
        /// value Load sets, so the step ladder compares each change against the value the spinner
        /// came from.
        /// </summary>
        private float m_nmcMaxAbsorbanceValue = 10.0f;

        /// <summary>
        /// Builds the controls and sizes the form to the screen's working area, which excludes the
        /// taskbar. The designer size of 1018 by 730 is only the starting point.
        /// </summary>
        public formProteinAssay()
        {
            // isFormLoading is set before InitializeComponent because the designer code raises
            // ValueChanged and SelectedIndexChanged. Those handlers return early until Load clears
            // the flag at its end.
            Global.Variables.isFormLoading = true;
            Global.Variables.isBlankData = true;
            InitializeComponent();
            Global.Variables.nameCurrentClass = GetType().Name;

            Height = System.Windows.Forms.SystemInformation.WorkingArea.Height;
            Width = System.Windows.Forms.SystemInformation.WorkingArea.Width;
            Icon = Global.Variables.icon;
        } 

        protected override void Dispose(bool disposing)
        {
            // components holds the three timers created in InitializeComponent, so disposing it
            // stops and releases them along with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer-generated, so edit it in the designer and not by hand. The grid starts in
        /// EditProgrammatically mode, and the cuvette group, the optic path list and the sample
        /// group start disabled until code elsewhere enables them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formProteinAssay));
            this.SystemTimer = new System.Windows.Forms.Timer(this.components);
            this.panelButton = new System.Windows.Forms.Panel();
            this.pnlCuvette = new System.Windows.Forms.Panel();
            this.chkCuvette = new System.Windows.Forms.CheckBox();
            this.grpCuvette = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.optStirSpeed_None = new System.Windows.Forms.RadioButton();
            this.optStirSpeed_Low = new System.Windows.Forms.RadioButton();
            this.optStirSpeed_High = new System.Windows.Forms.RadioButton();
            this.cboOpticPath = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.chkTemperature = new System.Windows.Forms.CheckBox();
            this.pnlHigh_Concentration = new System.Windows.Forms.Panel();
            this.lblHighConc_Recommention = new System.Windows.Forms.Label();
            this.chkHigh_Concentration = new System.Windows.Forms.CheckBox();
            this.btnMeasure = new System.Windows.Forms.Button();
            this.btnSaveGraphic = new System.Windows.Forms.Button();
            this.btnClearData = new System.Windows.Forms.Button();
            this.btnReport = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnBlank = new System.Windows.Forms.Button();
            this.panelData = new System.Windows.Forms.Panel();
            this.btnStandard_Load = new System.Windows.Forms.Button();
            this.grpSample = new System.Windows.Forms.GroupBox();
            this.Label35 = new System.Windows.Forms.Label();
            this.txtSampleID = new System.Windows.Forms.TextBox();
            this.txtIDNumber = new System.Windows.Forms.TextBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.lblAbsorbance = new System.Windows.Forms.Label();
            this.txtAbsorbance = new System.Windows.Forms.TextBox();
            this.txtConcentration = new System.Windows.Forms.TextBox();
            this.btnStandard_Vive = new System.Windows.Forms.Button();
            this.btnResetAll = new System.Windows.Forms.Button();
            this.btnDeleteSelected = new System.Windows.Forms.Button();
            this.grpStandards = new System.Windows.Forms.GroupBox();
            this.gridStandards = new System.Windows.Forms.DataGridView();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpMeasureType = new System.Windows.Forms.GroupBox();
            this.optStandard = new System.Windows.Forms.RadioButton();
            this.optSample = new System.Windows.Forms.RadioButton();
            this.panelChart = new System.Windows.Forms.Panel();
            this.lblBlank_TimeOut = new System.Windows.Forms.Label();
            this.pnlMessage = new System.Windows.Forms.Panel();
            this.lblScanType = new System.Windows.Forms.Label();
            this.lblAction = new System.Windows.Forms.Label();
            this.nmcMaxAbsorbance = new System.Windows.Forms.NumericUpDown();
            this.lblClock = new System.Windows.Forms.Label();
            this.CheckHelpOn = new System.Windows.Forms.CheckBox();
            this.Panel4 = new System.Windows.Forms.Panel();
            this.lblRsquared = new System.Windows.Forms.Label();
            this.lblR = new System.Windows.Forms.Label();
            this.lblEqual = new System.Windows.Forms.Label();
            this.picSpectrum = new System.Windows.Forms.PictureBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.tmrThermalMonitor = new System.Windows.Forms.Timer(this.components);
            this.tmrBlank_TimeOut = new System.Windows.Forms.Timer(this.components);
            this.panelButton.SuspendLayout();
            this.pnlCuvette.SuspendLayout();
            this.grpCuvette.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.pnlHigh_Concentration.SuspendLayout();
            this.panelData.SuspendLayout();
            this.grpSample.SuspendLayout();
            this.grpStandards.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridStandards)).BeginInit();
            this.grpMeasureType.SuspendLayout();
            this.panelChart.SuspendLayout();
            this.pnlMessage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmcMaxAbsorbance)).BeginInit();
            this.Panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSpectrum)).BeginInit();
            this.SuspendLayout();
            // 
            // SystemTimer
            // 
            this.SystemTimer.Enabled = true;
            this.SystemTimer.Interval = 1000;
            this.SystemTimer.Tick += new System.EventHandler(this.tmrClock);
            // 
            // panelButton
            // 
            this.panelButton.Controls.Add(this.pnlCuvette);
            this.panelButton.Controls.Add(this.pnlHigh_Concentration);
            this.panelButton.Controls.Add(this.btnMeasure);
            this.panelButton.Controls.Add(this.btnSaveGraphic);
            this.panelButton.Controls.Add(this.btnClearData);
            this.panelButton.Controls.Add(this.btnReport);
            this.panelButton.Controls.Add(this.btnExit);
            this.panelButton.Controls.Add(this.btnBlank);
            this.panelButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelButton.Location = new System.Drawing.Point(0, 0);
            this.panelButton.Name = "panelButton";
            this.panelButton.Size = new System.Drawing.Size(240, 730);
            this.panelButton.TabIndex = 0;
            // 
            // pnlCuvette
            // 
            this.pnlCuvette.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCuvette.Controls.Add(this.chkCuvette);
            this.pnlCuvette.Controls.Add(this.grpCuvette);
            this.pnlCuvette.Location = new System.Drawing.Point(5, 253);
            this.pnlCuvette.Name = "pnlCuvette";
            this.pnlCuvette.Size = new System.Drawing.Size(228, 215);
            this.pnlCuvette.TabIndex = 136;
            // 
            // chkCuvette
            // 
            this.chkCuvette.AutoSize = true;
            this.chkCuvette.Font = new System.Drawing.Font("Arial", 9F);
            this.chkCuvette.Location = new System.Drawing.Point(10, 7);
            this.chkCuvette.Name = "chkCuvette";
            this.chkCuvette.Size = new System.Drawing.Size(93, 19);
            this.chkCuvette.TabIndex = 133;
            this.chkCuvette.Text = "Cuvette Mod";
            this.chkCuvette.UseVisualStyleBackColor = true;
            this.chkCuvette.CheckedChanged += new System.EventHandler(this.chkCuvette_CheckedChanged);
            // 
            // grpCuvette
            // 
            this.grpCuvette.Controls.Add(this.groupBox2);
            this.grpCuvette.Controls.Add(this.cboOpticPath);
            this.grpCuvette.Controls.Add(this.label6);
            this.grpCuvette.Controls.Add(this.chkTemperature);
            this.grpCuvette.Enabled = false;
            this.grpCuvette.Location = new System.Drawing.Point(5, 25);
            this.grpCuvette.Name = "grpCuvette";
            this.grpCuvette.Size = new System.Drawing.Size(213, 178);
            this.grpCuvette.TabIndex = 135;
            this.grpCuvette.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.optStirSpeed_None);
            this.groupBox2.Controls.Add(this.optStirSpeed_Low);
            this.groupBox2.Controls.Add(this.optStirSpeed_High);
            this.groupBox2.Font = new System.Drawing.Font("Arial", 9F);
            this.groupBox2.Location = new System.Drawing.Point(9, 80);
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
            this.cboOpticPath.TabIndex = 123;
            this.cboOpticPath.Text = "10 mm";
            this.cboOpticPath.SelectedIndexChanged += new System.EventHandler(this.cboOpticPath_SelectedIndexChanged);
            this.cboOpticPath.TextChanged += new System.EventHandler(this.cboOpticPath_TextChanged);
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
            this.chkTemperature.Location = new System.Drawing.Point(9, 50);
            this.chkTemperature.Name = "chkTemperature";
            this.chkTemperature.Size = new System.Drawing.Size(94, 19);
            this.chkTemperature.TabIndex = 72;
            this.chkTemperature.Text = "Heat (37 °C)";
            this.chkTemperature.UseVisualStyleBackColor = true;
            this.chkTemperature.CheckedChanged += new System.EventHandler(this.chkTemperature_CheckedChanged);
            // 
            // pnlHigh_Concentration
            // 
            this.pnlHigh_Concentration.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHigh_Concentration.Controls.Add(this.lblHighConc_Recommention);
            this.pnlHigh_Concentration.Controls.Add(this.chkHigh_Concentration);
            this.pnlHigh_Concentration.Location = new System.Drawing.Point(5, 190);
            this.pnlHigh_Concentration.Name = "pnlHigh_Concentration";
            this.pnlHigh_Concentration.Size = new System.Drawing.Size(228, 55);
            this.pnlHigh_Concentration.TabIndex = 134;
            // 
            // lblHighConc_Recommention
            // 
            this.lblHighConc_Recommention.AutoSize = true;
            this.lblHighConc_Recommention.Font = new System.Drawing.Font("Arial", 9F);
            this.lblHighConc_Recommention.Location = new System.Drawing.Point(27, 25);
            this.lblHighConc_Recommention.Name = "lblHighConc_Recommention";
            this.lblHighConc_Recommention.Size = new System.Drawing.Size(174, 15);
            this.lblHighConc_Recommention.TabIndex = 70;
            this.lblHighConc_Recommention.Text = "1000 ng/uL or higher (dsDNA) \r\n";
            // 
            // chkHigh_Concentration
            // 
            this.chkHigh_Concentration.AutoSize = true;
            this.chkHigh_Concentration.Font = new System.Drawing.Font("Arial", 9F);
            this.chkHigh_Concentration.Location = new System.Drawing.Point(11, 5);
            this.chkHigh_Concentration.Name = "chkHigh_Concentration";
            this.chkHigh_Concentration.Size = new System.Drawing.Size(135, 19);
            this.chkHigh_Concentration.TabIndex = 70;
            this.chkHigh_Concentration.Text = "High Concentration ";
            this.chkHigh_Concentration.UseVisualStyleBackColor = true;
            this.chkHigh_Concentration.CheckedChanged += new System.EventHandler(this.chkHigh_Concentration_CheckedChanged);
            // 
            // btnMeasure
            // 
            this.btnMeasure.BackColor = System.Drawing.SystemColors.Control;
            this.btnMeasure.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMeasure.Location = new System.Drawing.Point(3, 140);
            this.btnMeasure.Name = "btnMeasure";
            this.btnMeasure.Size = new System.Drawing.Size(230, 36);
            this.btnMeasure.TabIndex = 132;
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
            this.btnSaveGraphic.TabIndex = 131;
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
            this.btnClearData.TabIndex = 129;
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
            this.btnReport.TabIndex = 130;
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
            this.btnExit.TabIndex = 127;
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
            this.btnBlank.TabIndex = 128;
            this.btnBlank.Text = "Blank";
            this.btnBlank.UseVisualStyleBackColor = true;
            this.btnBlank.Click += new System.EventHandler(this.btnBlank_Click);
            // 
            // panelData
            // 
            this.panelData.Controls.Add(this.btnStandard_Load);
            this.panelData.Controls.Add(this.grpSample);
            this.panelData.Controls.Add(this.Label5);
            this.panelData.Controls.Add(this.lblAbsorbance);
            this.panelData.Controls.Add(this.txtAbsorbance);
            this.panelData.Controls.Add(this.txtConcentration);
            this.panelData.Controls.Add(this.btnStandard_Vive);
            this.panelData.Controls.Add(this.btnResetAll);
            this.panelData.Controls.Add(this.btnDeleteSelected);
            this.panelData.Controls.Add(this.grpStandards);
            this.panelData.Controls.Add(this.grpMeasureType);
            this.panelData.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelData.Location = new System.Drawing.Point(761, 0);
            this.panelData.Name = "panelData";
            this.panelData.Size = new System.Drawing.Size(257, 730);
            this.panelData.TabIndex = 1;
            // 
            // btnStandard_Load
            // 
            this.btnStandard_Load.Font = new System.Drawing.Font("Arial", 9F);
            this.btnStandard_Load.Location = new System.Drawing.Point(9, 453);
            this.btnStandard_Load.Name = "btnStandard_Load";
            this.btnStandard_Load.Size = new System.Drawing.Size(239, 35);
            this.btnStandard_Load.TabIndex = 186;
            this.btnStandard_Load.Text = "Load Standard Curve";
            this.btnStandard_Load.UseVisualStyleBackColor = true;
            this.btnStandard_Load.Click += new System.EventHandler(this.btnStandard_Loading_Click);
            // 
            // grpSample
            // 
            this.grpSample.Controls.Add(this.Label35);
            this.grpSample.Controls.Add(this.txtSampleID);
            this.grpSample.Controls.Add(this.txtIDNumber);
            this.grpSample.Enabled = false;
            this.grpSample.Font = new System.Drawing.Font("Arial", 9F);
            this.grpSample.Location = new System.Drawing.Point(9, 12);
            this.grpSample.Name = "grpSample";
            this.grpSample.Size = new System.Drawing.Size(242, 46);
            this.grpSample.TabIndex = 185;
            this.grpSample.TabStop = false;
            this.grpSample.Text = "Sample";
            // 
            // Label35
            // 
            this.Label35.AutoSize = true;
            this.Label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Label35.Location = new System.Drawing.Point(14, 22);
            this.Label35.Name = "Label35";
            this.Label35.Size = new System.Drawing.Size(56, 13);
            this.Label35.TabIndex = 175;
            this.Label35.Text = "Sample ID";
            // 
            // txtSampleID
            // 
            this.txtSampleID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtSampleID.Location = new System.Drawing.Point(76, 19);
            this.txtSampleID.Name = "txtSampleID";
            this.txtSampleID.Size = new System.Drawing.Size(71, 20);
            this.txtSampleID.TabIndex = 173;
            this.txtSampleID.Text = "My Sample";
            this.txtSampleID.TextChanged += new System.EventHandler(this.txtSampleID_TextChanged);
            // 
            // txtIDNumber
            // 
            this.txtIDNumber.BackColor = System.Drawing.SystemColors.Window;
            this.txtIDNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtIDNumber.Location = new System.Drawing.Point(153, 18);
            this.txtIDNumber.Name = "txtIDNumber";
            this.txtIDNumber.ReadOnly = true;
            this.txtIDNumber.Size = new System.Drawing.Size(36, 20);
            this.txtIDNumber.TabIndex = 174;
            this.txtIDNumber.Text = "0";
            // 
            // Label5
            // 
            this.Label5.AutoSize = true;
            this.Label5.Font = new System.Drawing.Font("Arial", 9F);
            this.Label5.Location = new System.Drawing.Point(88, 599);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(42, 15);
            this.Label5.TabIndex = 183;
            this.Label5.Text = "ug/mL";
            // 
            // lblAbsorbance
            // 
            this.lblAbsorbance.AutoSize = true;
            this.lblAbsorbance.Font = new System.Drawing.Font("Arial", 9F);
            this.lblAbsorbance.Location = new System.Drawing.Point(57, 568);
            this.lblAbsorbance.Name = "lblAbsorbance";
            this.lblAbsorbance.Size = new System.Drawing.Size(81, 15);
            this.lblAbsorbance.TabIndex = 182;
            this.lblAbsorbance.Text = "Abs (595 nm)";
            this.lblAbsorbance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtAbsorbance
            // 
            this.txtAbsorbance.BackColor = System.Drawing.SystemColors.Window;
            this.txtAbsorbance.Font = new System.Drawing.Font("Arial", 9F);
            this.txtAbsorbance.Location = new System.Drawing.Point(144, 565);
            this.txtAbsorbance.Name = "txtAbsorbance";
            this.txtAbsorbance.ReadOnly = true;
            this.txtAbsorbance.Size = new System.Drawing.Size(82, 21);
            this.txtAbsorbance.TabIndex = 181;
            // 
            // txtConcentration
            // 
            this.txtConcentration.BackColor = System.Drawing.SystemColors.Window;
            this.txtConcentration.Font = new System.Drawing.Font("Arial", 9F);
            this.txtConcentration.Location = new System.Drawing.Point(144, 593);
            this.txtConcentration.Name = "txtConcentration";
            this.txtConcentration.ReadOnly = true;
            this.txtConcentration.Size = new System.Drawing.Size(82, 21);
            this.txtConcentration.TabIndex = 184;
            // 
            // btnStandard_Vive
            // 
            this.btnStandard_Vive.Font = new System.Drawing.Font("Arial", 9F);
            this.btnStandard_Vive.Location = new System.Drawing.Point(9, 412);
            this.btnStandard_Vive.Name = "btnStandard_Vive";
            this.btnStandard_Vive.Size = new System.Drawing.Size(239, 35);
            this.btnStandard_Vive.TabIndex = 180;
            this.btnStandard_Vive.Text = "View Standard Curve";
            this.btnStandard_Vive.UseVisualStyleBackColor = true;
            this.btnStandard_Vive.Click += new System.EventHandler(this.btnViewDetial_Click);
            // 
            // btnResetAll
            // 
            this.btnResetAll.Font = new System.Drawing.Font("Arial", 9F);
            this.btnResetAll.Location = new System.Drawing.Point(9, 371);
            this.btnResetAll.Name = "btnResetAll";
            this.btnResetAll.Size = new System.Drawing.Size(117, 35);
            this.btnResetAll.TabIndex = 178;
            this.btnResetAll.Text = "Reset All";
            this.btnResetAll.UseVisualStyleBackColor = true;
            this.btnResetAll.Click += new System.EventHandler(this.btnResetAll_Click);
            // 
            // btnDeleteSelected
            // 
            this.btnDeleteSelected.Font = new System.Drawing.Font("Arial", 9F);
            this.btnDeleteSelected.Location = new System.Drawing.Point(144, 371);
            this.btnDeleteSelected.Name = "btnDeleteSelected";
            this.btnDeleteSelected.Size = new System.Drawing.Size(104, 35);
            this.btnDeleteSelected.TabIndex = 179;
            this.btnDeleteSelected.Text = "Del Selected";
            this.btnDeleteSelected.UseVisualStyleBackColor = true;
            this.btnDeleteSelected.Click += new System.EventHandler(this.btnDeleteSelected_Click);
            // 
            // grpStandards
            // 
            this.grpStandards.Controls.Add(this.gridStandards);
            this.grpStandards.Font = new System.Drawing.Font("Arial", 9F);
            this.grpStandards.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpStandards.Location = new System.Drawing.Point(6, 125);
            this.grpStandards.Name = "grpStandards";
            this.grpStandards.Size = new System.Drawing.Size(245, 218);
            this.grpStandards.TabIndex = 177;
            this.grpStandards.TabStop = false;
            this.grpStandards.Text = "Standards";
            // 
            // gridStandards
            // 
            this.gridStandards.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.gridStandards.BackgroundColor = System.Drawing.Color.White;
            this.gridStandards.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridStandards.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridStandards.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5});
            this.gridStandards.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridStandards.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.gridStandards.Location = new System.Drawing.Point(3, 17);
            this.gridStandards.Name = "gridStandards";
            this.gridStandards.RowHeadersVisible = false;
            this.gridStandards.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridStandards.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.gridStandards.RowTemplate.Height = 24;
            this.gridStandards.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.gridStandards.Size = new System.Drawing.Size(239, 198);
            this.gridStandards.TabIndex = 0;
            this.gridStandards.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridStandards_CellValueChanged);
            this.gridStandards.Validated += new System.EventHandler(this.gridStandards_Validated);
            this.gridStandards.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridStandards_CellClick);
            this.gridStandards.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gridStandards_EditingControlShowing);
            this.gridStandards.CurrentCellChanged += new System.EventHandler(this.gridStandards_CurrentCellChanged);
            this.gridStandards.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridStandards_KeyPress);
            // 
            // Column2
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Column2.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column2.FillWeight = 153.1718F;
            this.Column2.HeaderText = "Name";
            this.Column2.Name = "Column2";
            this.Column2.Width = 70;
            // 
            // Column3
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column3.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column3.FillWeight = 107.6142F;
            this.Column3.HeaderText = "Conc. (ug/ml)";
            this.Column3.Name = "Column3";
            this.Column3.Width = 50;
            // 
            // Column4
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column4.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column4.FillWeight = 64.0993F;
            this.Column4.HeaderText = "#";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 35;
            // 
            // Column5
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column5.DefaultCellStyle = dataGridViewCellStyle6;
            this.Column5.FillWeight = 75.11471F;
            this.Column5.HeaderText = "Ave. Abs";
            this.Column5.Name = "Column5";
            this.Column5.Width = 80;
            // 
            // grpMeasureType
            // 
            this.grpMeasureType.Controls.Add(this.optStandard);
            this.grpMeasureType.Controls.Add(this.optSample);
            this.grpMeasureType.Font = new System.Drawing.Font("Arial", 9F);
            this.grpMeasureType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpMeasureType.Location = new System.Drawing.Point(9, 67);
            this.grpMeasureType.Name = "grpMeasureType";
            this.grpMeasureType.Size = new System.Drawing.Size(242, 52);
            this.grpMeasureType.TabIndex = 176;
            this.grpMeasureType.TabStop = false;
            this.grpMeasureType.Text = "Measurement";
            // 
            // optStandard
            // 
            this.optStandard.AutoSize = true;
            this.optStandard.Checked = true;
            this.optStandard.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.optStandard.Location = new System.Drawing.Point(11, 21);
            this.optStandard.Name = "optStandard";
            this.optStandard.Size = new System.Drawing.Size(68, 17);
            this.optStandard.TabIndex = 1;
            this.optStandard.TabStop = true;
            this.optStandard.Text = "Standard";
            this.optStandard.UseVisualStyleBackColor = true;
            this.optStandard.CheckedChanged += new System.EventHandler(this.optStandard_Click);
            // 
            // optSample
            // 
            this.optSample.AutoSize = true;
            this.optSample.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.optSample.Location = new System.Drawing.Point(120, 21);
            this.optSample.Name = "optSample";
            this.optSample.Size = new System.Drawing.Size(60, 17);
            this.optSample.TabIndex = 0;
            this.optSample.Text = "Sample";
            this.optSample.UseVisualStyleBackColor = true;
            this.optSample.CheckedChanged += new System.EventHandler(this.optSample_Click);
            // 
            // panelChart
            // 
            this.panelChart.Controls.Add(this.lblBlank_TimeOut);
            this.panelChart.Controls.Add(this.pnlMessage);
            this.panelChart.Controls.Add(this.nmcMaxAbsorbance);
            this.panelChart.Controls.Add(this.lblClock);
            this.panelChart.Controls.Add(this.CheckHelpOn);
            this.panelChart.Controls.Add(this.Panel4);
            this.panelChart.Controls.Add(this.picSpectrum);
            this.panelChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelChart.Location = new System.Drawing.Point(240, 0);
            this.panelChart.Name = "panelChart";
            this.panelChart.Size = new System.Drawing.Size(521, 730);
            this.panelChart.TabIndex = 2;
            // 
            // lblBlank_TimeOut
            // 
            this.lblBlank_TimeOut.AutoSize = true;
            this.lblBlank_TimeOut.BackColor = System.Drawing.Color.Aqua;
            this.lblBlank_TimeOut.Font = new System.Drawing.Font("Arial", 9F);
            this.lblBlank_TimeOut.Location = new System.Drawing.Point(105, 36);
            this.lblBlank_TimeOut.Name = "lblBlank_TimeOut";
            this.lblBlank_TimeOut.Size = new System.Drawing.Size(351, 15);
            this.lblBlank_TimeOut.TabIndex = 176;
            this.lblBlank_TimeOut.Text = "It is recommended that a new blank be taken every 30 minutes.";
            this.lblBlank_TimeOut.Visible = false;
            // 
            // pnlMessage
            // 
            this.pnlMessage.BackColor = System.Drawing.Color.Cyan;
            this.pnlMessage.Controls.Add(this.lblScanType);
            this.pnlMessage.Controls.Add(this.lblAction);
            this.pnlMessage.Location = new System.Drawing.Point(30, 160);
            this.pnlMessage.Name = "pnlMessage";
            this.pnlMessage.Size = new System.Drawing.Size(480, 120);
            this.pnlMessage.TabIndex = 175;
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
            // nmcMaxAbsorbance
            // 
            this.nmcMaxAbsorbance.DecimalPlaces = 1;
            this.nmcMaxAbsorbance.Font = new System.Drawing.Font("Arial", 9F);
            this.nmcMaxAbsorbance.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.nmcMaxAbsorbance.Location = new System.Drawing.Point(17, 3);
            this.nmcMaxAbsorbance.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmcMaxAbsorbance.Name = "nmcMaxAbsorbance";
            this.nmcMaxAbsorbance.Size = new System.Drawing.Size(61, 21);
            this.nmcMaxAbsorbance.TabIndex = 174;
            this.nmcMaxAbsorbance.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nmcMaxAbsorbance.ValueChanged += new System.EventHandler(this.nmcMaxAbsorbance_ValueChanged);
            // 
            // lblClock
            // 
            this.lblClock.AutoSize = true;
            this.lblClock.BackColor = System.Drawing.Color.White;
            this.lblClock.Font = new System.Drawing.Font("Arial", 9F);
            this.lblClock.Location = new System.Drawing.Point(470, 15);
            this.lblClock.Name = "lblClock";
            this.lblClock.Size = new System.Drawing.Size(38, 15);
            this.lblClock.TabIndex = 172;
            this.lblClock.Text = "Clock";
            this.lblClock.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CheckHelpOn
            // 
            this.CheckHelpOn.AutoSize = true;
            this.CheckHelpOn.BackColor = System.Drawing.Color.White;
            this.CheckHelpOn.Font = new System.Drawing.Font("Arial", 9F);
            this.CheckHelpOn.Location = new System.Drawing.Point(17, 28);
            this.CheckHelpOn.Name = "CheckHelpOn";
            this.CheckHelpOn.Size = new System.Drawing.Size(71, 19);
            this.CheckHelpOn.TabIndex = 171;
            this.CheckHelpOn.Text = "Help On";
            this.CheckHelpOn.UseVisualStyleBackColor = false;
            this.CheckHelpOn.Visible = false;
            // 
            // Panel4
            // 
            this.Panel4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Panel4.Controls.Add(this.lblRsquared);
            this.Panel4.Controls.Add(this.lblR);
            this.Panel4.Controls.Add(this.lblEqual);
            this.Panel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Panel4.Location = new System.Drawing.Point(245, 9);
            this.Panel4.Name = "Panel4";
            this.Panel4.Size = new System.Drawing.Size(165, 23);
            this.Panel4.TabIndex = 170;
            // 
            // lblRsquared
            // 
            this.lblRsquared.AutoSize = true;
            this.lblRsquared.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblRsquared.ForeColor = System.Drawing.Color.Black;
            this.lblRsquared.Location = new System.Drawing.Point(113, 3);
            this.lblRsquared.Name = "lblRsquared";
            this.lblRsquared.Size = new System.Drawing.Size(46, 16);
            this.lblRsquared.TabIndex = 126;
            this.lblRsquared.Text = "0.9999";
            // 
            // lblR
            // 
            this.lblR.AutoSize = true;
            this.lblR.Font = new System.Drawing.Font("Arial", 9F);
            this.lblR.ForeColor = System.Drawing.Color.Black;
            this.lblR.Location = new System.Drawing.Point(3, 4);
            this.lblR.Name = "lblR";
            this.lblR.Size = new System.Drawing.Size(66, 15);
            this.lblR.TabIndex = 123;
            this.lblR.Text = "R-squared";
            // 
            // lblEqual
            // 
            this.lblEqual.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEqual.ForeColor = System.Drawing.Color.Black;
            this.lblEqual.Location = new System.Drawing.Point(81, 3);
            this.lblEqual.Name = "lblEqual";
            this.lblEqual.Size = new System.Drawing.Size(26, 18);
            this.lblEqual.TabIndex = 125;
            this.lblEqual.Text = "=";
            // 
            // picSpectrum
            // 
            this.picSpectrum.BackColor = System.Drawing.SystemColors.Window;
            this.picSpectrum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picSpectrum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picSpectrum.Location = new System.Drawing.Point(0, 0);
            this.picSpectrum.Name = "picSpectrum";
            this.picSpectrum.Size = new System.Drawing.Size(521, 730);
            this.picSpectrum.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picSpectrum.TabIndex = 169;
            this.picSpectrum.TabStop = false;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // tmrThermalMonitor
            // 
            this.tmrThermalMonitor.Tick += new System.EventHandler(this.tmrThermalMonitor_Tick);
            // 
            // tmrBlank_TimeOut
            // 
            this.tmrBlank_TimeOut.Interval = 1000;
            this.tmrBlank_TimeOut.Tick += new System.EventHandler(this.tmrBlank_TimeOut_Tick);
            // 
            // formProteinAssay
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1018, 730);
            this.Controls.Add(this.panelChart);
            this.Controls.Add(this.panelData);
            this.Controls.Add(this.panelButton);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1024, 726);
            this.Name = "formProteinAssay";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Protein Assay";
            this.Load += new System.EventHandler(this.formProteinAssay_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formProteinAssay_FormClosing);
            this.Resize += new System.EventHandler(this.formProteinAssay_Resize);
            this.panelButton.ResumeLayout(false);
            this.pnlCuvette.ResumeLayout(false);
            this.pnlCuvette.PerformLayout();
            this.grpCuvette.ResumeLayout(false);
            this.grpCuvette.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.pnlHigh_Concentration.ResumeLayout(false);
            this.pnlHigh_Concentration.PerformLayout();
            this.panelData.ResumeLayout(false);
            this.panelData.PerformLayout();
            this.grpSample.ResumeLayout(false);
            this.grpSample.PerformLayout();
            this.grpStandards.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridStandards)).EndInit();
            this.grpMeasureType.ResumeLayout(false);
            this.grpMeasureType.PerformLayout();
            this.panelChart.ResumeLayout(false);
            this.panelChart.PerformLayout();
            this.pnlMessage.ResumeLayout(false);
            this.pnlMessage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmcMaxAbsorbance)).EndInit();
            this.Panel4.ResumeLayout(false);
            this.Panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSpectrum)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region Common Events
        /// <summary>
        /// Runs for every close, including Exit and Escape. After the user confirms, the module
        /// arrays are cleared and the table and regression data are reset. Unless history is being
        /// viewed, the beam and GPIO are then returned to their initial state. The main form is
        /// shown again at the end.
        /// </summary>
        private void formProteinAssay_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            // Declining cancels the close, and nothing below runs.
            if (MessageBox.Show("Are you sure to exit " + this.Text + " application?", "Exit", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                Global.Functions.Array_CleanUp(Global.Variables.MODULE_CLOSE);
                e.Cancel = false;
            }
            else
            {
                e.Cancel = true;
                return;
            }
            // formInitialization runs before the hardware reset so the demo counter includes this
            // session's records. Standard mode is set first so that it wipes the standard curve,
            // which sample mode keeps and the next opening would take up again.
            optStandard.Checked = true;
            formInitialization();
            if (!Global.Variables.viewHistory)
            {
                // If high concentration moved the beam, it is returned to the normal position
                // before the GPIO reset. Which normal position depends on auto-detect mode.
                if (!m_atHome)
                {
                    Cursor = Cursors.WaitCursor;
                    lblAction.Text = "Please wait ...";
                    lblScanType.Visible = false;
                    pnlMessage.Visible = true;
                    Refresh();

                    if (Global.Variables.controlParameter.isAutoDetectMode)
                    {
                        Global.Variables.myGPIO.MoveTo((int)Global.MyEnum.BeamStatus.Normal);
                    }
                    else
                    {
                        Global.Variables.myGPIO.MoveTo((int)(Global.MyEnum.BeamStatus.Normal_0));
                    }
                }
                // The GPIO reset runs on every confirmed close outside history view, after any
                // beam move above has finished.
                Global.Variables.myGPIO.Reset("Initial");

                // A demo system with no measurements left starts the USB update and pumps messages
                // until the worker signals it is done.
                if (Global.Variables.isDemoSystem && Global.Variables.numberMeasurementsAllowed > 0 && (Global.Variables.numberMeasurementsAllowed - Global.Variables.numberMeasurementsPreformed <= 0))
                {
                    Cursor = Cursors.WaitCursor;
                    lblAction.Text = "Please wait ...";
                    lblScanType.Visible = false;
                    pnlMessage.Visible = true;
                    Refresh();

                    Global.Variables.numberMeasurementsAllowed = 0;
                    Global.Variables.isUsbUpdateCompleted = false;
                    // DoEvents in the loop below keeps this window painting and responsive while
                    // it waits for isUsbUpdateCompleted.
                    Global.Variables.bgwUsbUpdate.RunWorkerAsync();
                    while (!Global.Variables.isUsbUpdateCompleted)
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
            }
            Cursor = Cursors.Arrow;
            // The shared flags and curve array are cleared so the next module opened does not
            // inherit this session's history mode or last curve.
            Global.Variables.viewHistory = false;
            Global.Variables.myCurveArray = null;

            // The main form is made visible again as this one closes.
            Global.Variables.mainForm.Show();
            
        }

        /// <summary>
        /// Keyboard shortcuts, which the form sees first because Load sets KeyPreview. Escape goes
        /// through btnExit_Click and so through the close confirmation. F2 and F8 act only while
        /// their buttons are enabled, so the keys cannot start a blank or measurement that the
        /// buttons would refuse.
        /// </summary>
        private void formProteinAssay_KeyDown(object sender, KeyEventArgs e)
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
        /// Sets up the chart geometry, assay wavelength, control states, file extension and archive
        /// metadata, draws the empty axes and fills the table with eight blank standards. The
        /// ValueChanged and SelectedIndexChanged handlers raised by these assignments return early
        /// until isFormLoading is cleared on the last line.
        /// </summary>
        private void formProteinAssay_Load(object sender, System.EventArgs e)
        {
            Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            Global.Functions.LOG(Global.Variables.nameCurrentMethod);

            // KeyPreview lets the form see F2, F8 and Escape before the focused control does.
            KeyPreview = true;
            this.KeyDown += new KeyEventHandler(formProteinAssay_KeyDown);

            // The tooltips name the keyboard shortcuts handled in formProteinAssay_KeyDown.
            ToolTip tipForm = new ToolTip();
            tipForm.SetToolTip(btnBlank, "Solution (F2)");
            tipForm.SetToolTip(btnMeasure, "Sample (F8)");
           
            // The clock shows a time at once instead of waiting for the first one-second tick of
            // SystemTimer.
            lblClock.Text = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            MaximizeBox = false;

            // The drawing window takes the chart's size before ProteinType_Selected sets its
            // wavelength range. The archive metadata below reads that range back.
            Global.Variables.myWindow.Width = picSpectrum.Width;
            Global.Variables.myWindow.Height = picSpectrum.Height;
            ProteinType_Selected(Global.Variables.proteinType);

            Global.Variables.myWindow.MarginLeft = 30;
            Global.Variables.myWindow.MarginRight = 10;
            Global.Variables.myWindow.MarginTop = 5;
            Global.Variables.myWindow.MarginBottom = 25;
            Global.Variables.myWindow.FrameEdge = 30;
            // The drawable area is the window less a frame on each side. A 521 by 730 chart gives
            // 521 − 60 = 461 by 730 − 60 = 670.
            Global.Variables.myWindow.DrawingWidth = Global.Variables.myWindow.Width - 2 * Global.Variables.myWindow.FrameEdge;
            Global.Variables.myWindow.DrawingHeight = Global.Variables.myWindow.Height - 2 * Global.Variables.myWindow.FrameEdge;

            // Maximum is set before Value so that the default of 10 is within range. ValueChanged
            // still returns early during loading.
            nmcMaxAbsorbance.Maximum = 100;
            nmcMaxAbsorbance.Value = 10;


            lblBlank_TimeOut.Left = picSpectrum.Left + ((picSpectrum.Width - lblBlank_TimeOut.Width) / 2);
            lblBlank_TimeOut.BackColor = System.Drawing.Color.LightBlue;

            // The high concentration and cuvette panels are hidden on systems where isWithoutMotor
            // or isWithoutCuvette is set.
            pnlHigh_Concentration.Visible = !Global.Variables.isWithoutMotor;
           
            pnlCuvette.Visible = !Global.Variables.isWithoutCuvette;
            // Clear, Measure and Export start disabled because no blank or data exists yet.
            btnClearData.Enabled = false;
            btnMeasure.Enabled = false;
            btnReport.Enabled = false;

            btnDeleteSelected.Enabled = false;
            btnResetAll.Enabled = false;
            pnlMessage.Visible = false;

            // Selecting the first path raises SelectedIndexChanged, which returns early during
            // loading. The path globals are therefore set directly below to match 10 mm.
            cboOpticPath.SelectedIndex = 0;

            Global.Variables.useArchivedCurve = false;

            // Scans use the integration time from the control parameters.
            Global.Variables.lightIntegrationTime = Global.Variables.controlParameter.IntegrationTime850;
            Global.Variables.opticPath = "10 mm";
            Global.Variables.convertTo_10mm = 1;

            // The assay is read from the title before the test-mode suffix is appended. The
            // comparisons must stay ahead of that append.
            if ("Protein BCA Assay" == this.Text)
            {
                m_fileExtension = "6.bca";
            }
            else if ("Protein Bradford Assay" == this.Text)
            {
                m_fileExtension = "6.bradford";
            }
            else if ("Protein Lowry Assay" == this.Text)
            {
                m_fileExtension = "6.lowry";
            }
            this.Text += Global.Variables.strTestMode;
            // If the title matches none of the three assays, the extension stays empty.
            Global.Variables.fileExtension = m_fileExtension;
            // The archive record starts in normal mode with no sample type. The mode checkboxes
            // and the measurements fill in the rest.
            Global.Variables.archiveCurve.Acquisition_Mod = "Normal";
            Global.Variables.archiveCurve.Acquisition_Module = this.Text;
            Global.Variables.archiveCurve.SampleType = "null";

            Global.Functions.Apply_Control_Parameters();

            // Wave_Begin and Wave_End copy the range that ProteinType_Selected set earlier in
            // Load.
            Global.Variables.archiveCurve.SerialNumber = Global.Variables.controlParameter.SystemSerialNumber;
            Global.Variables.archiveCurve.Wave_Begin = Global.Variables.myWindow.MinWave;
            Global.Variables.archiveCurve.Wave_End = Global.Variables.myWindow.MaxWave;

            // The high concentration label is built from this threshold, so the two stay in step.
            Global.Variables.intRecommention = 60;
            lblHighConc_Recommention.Text = Global.Variables.intRecommention.ToString() + " Abs or higher";

            // R² shows whatever the shared coefficient holds when the form opens.
            lblRsquared.Text = Global.Variables.regressionCoefficient.ToString();
            optStandard.Checked = true;
            // Sample mode starts locked. Later handlers unlock it when a fit has a non-zero R² or
            // a curve is loaded.
            optSample.Enabled = false;
            btnClearData.Enabled = !optStandard.Checked;

            grpStandards.Enabled = true;
            grpMeasureType.Enabled = true;

            // Measure stays off until a successful blank.
            btnMeasure.Enabled = false;

            gridStandards.Rows[0].Selected = true;
            btnStandard_Load.Enabled = true;

            // The axes are drawn for the current maximum, and the result becomes the new blank
            // background that later curves are drawn on. The same sequence runs after every change
            // of path, mode or axis maximum.
            Global.Variables.bgImage_Blank = Global.Functions.Coordinate_System(((float)nmcMaxAbsorbance.Value));
            // The marker is drawn on a copy of the axes, and that copy then replaces
            // bgImage_Blank.
            Bitmap bmp = new Bitmap(Global.Variables.bgImage_Blank);
            Graphics graph = Graphics.FromImage(bmp);
            graph.ResetTransform();
            graph.ScaleTransform(0.001f, 0.001f);
            Pen trace = new Pen(System.Drawing.Brushes.Black);
            trace.LineJoin = LineJoin.Round;

            float markerWave = Global.Variables.proteinWave;
            float markerTop = (float)nmcMaxAbsorbance.Value;
            // The marker is a vertical line at the assay wavelength, running from the axis maximum
            // down to 0.
            Global.Functions.Draw_Line(ref graph, (float)nmcMaxAbsorbance.Value, ref trace, markerWave, markerTop, markerWave, 0);
            Global.Variables.bgImage_Blank = bmp;
            // Both images point at the marked axes. bgImage_Blank is the clean background that
            // every later redraw starts from.
            Global.Variables.bgImage_Chart = Global.Variables.bgImage_Blank;
            picSpectrum.Image = Global.Variables.bgImage_Chart;

            // A height of 205 pixels fits eight rows. The Resize handler and curve loading use 225
            // when a calibration row is added.
            grpStandards.Height = 205;
            gridStandards.Font = new System.Drawing.Font("Arial", 9F);
            gridStandards.EditMode = DataGridViewEditMode.EditProgrammatically;
            gridStandards.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // The row index is the key into regression_Concentration and
            // regression_OpticalDensity, so Standard n must stay at row n.
            gridStandards.Rows.Add(new object[] { "Standard 0", "0", "0", "0" });
            gridStandards.Rows.Add(new object[] { "Standard 1", "0", "0", "0" });
            gridStandards.Rows.Add(new object[] { "Standard 2", "0", "0", "0" });
            gridStandards.Rows.Add(new object[] { "Standard 3", "0", "0", "0" });
            gridStandards.Rows.Add(new object[] { "Standard 4", "0", "0", "0" });
            gridStandards.Rows.Add(new object[] { "Standard 5", "0", "0", "0" });
            gridStandards.Rows.Add(new object[] { "Standard 6", "0", "0", "0" });
            gridStandards.Rows.Add(new object[] { "Standard 7", "0", "0", "0" });

            gridStandards.RowHeadersVisible = false;
            gridStandards.Columns[1].Width = 50;
            gridStandards.Columns[3].Width = 85;

            // Users cannot add, remove, resize or reorder rows or columns. Only code changes the
            // table's shape.
            gridStandards.AllowUserToAddRows = false;
            gridStandards.AllowUserToDeleteRows = false;
            gridStandards.AllowUserToResizeColumns = false;
            gridStandards.AllowUserToResizeRows = false;
            gridStandards.AllowUserToOrderColumns = false;
            gridStandards.MultiSelect = false;
            // Whole-row single selection lets btnMeasure_Click take the standard from
            // SelectedRows[0].
            gridStandards.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // Programmatic sort mode stops header clicks from sorting, which would break the
            // mapping of rows to standards.
            for (int i = 0; i <= gridStandards.Columns.Count - 1; i++)
            {
                gridStandards.Columns[i].SortMode = DataGridViewColumnSortMode.Programmatic;
            }

            // From here on, the handlers raised by user changes run in full.
            Global.Variables.isFormLoading = false;
        }

        /// <summary>
        /// Keeps the clock at the chart's top right and the message panel centred, and records the
        /// chart size in myWindow for later drawing.
        /// </summary>
        private void formProteinAssay_Resize(object sender, System.EventArgs e)
        {
            Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            // A minimized form has no usable client size, so the window geometry is left as it
            // was.
            if (this.WindowState == FormWindowState.Minimized)
            {
                return;
            }
            lblClock.Text = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            // The clock's right edge sits 25 pixels in from the chart's right edge.
            lblClock.Left = picSpectrum.Left + picSpectrum.Width - lblClock.Width - 25;

            pnlMessage.Left = (picSpectrum.Width - pnlMessage.Width) / 2;
            // The table is taller when a loaded curve adds the calibration row.
            if (!Global.Variables.useArchivedCurve)
            {
                grpStandards.Height = 205;
            }
            else
            {
                grpStandards.Height = 225;
            }
            
            Global.Variables.myWindow.Width = picSpectrum.Width;
            Global.Variables.myWindow.Height = picSpectrum.Height;
        }
 
        #endregion

        #region Button Click Events

        /// <summary>
        /// Takes a blank scan for the current mode. In auto-detect normal mode it takes two, one
        /// for each beam position, and keeps both for btnMeasure_Click. A successful blank enables
        /// Measure and starts the 30-minute blank reminder.
        /// </summary>
        private void btnBlank_Click(object sender, System.EventArgs e)
        {
            // Scans pump messages through DoEvents, so a second click or F2 could arrive in the
            // middle of a scan. This flag turns such calls away.
            if (Global.Variables.isInProcessing)
            {
                return;
            }
            Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            Global.Functions.LOG(Global.Variables.nameCurrentMethod);

            string msg = string.Empty;
            
            Global.Variables.isBlankData = true;

            // The chart goes back to the clean axes, and the previous result is cleared before the
            // question is asked.
            picSpectrum.Image = Global.Variables.bgImage_Blank;
            Global.Variables.bgImage_Chart = picSpectrum.Image;
            Global.Functions.Array_CleanUp(Global.Variables.MEASURE_SCAN);
            lblBlank_TimeOut.Visible = false;
            txtAbsorbance.Text = "";
            txtConcentration.Text = "";
            System.Windows.Forms.Application.DoEvents();

            // Only standards measured here trigger the warning. A loaded curve has
            // regressionPoints set but is left alone.
            if (!Global.Variables.useArchivedCurve && Global.Variables.regressionPoints > 0)
            {
                msg = "All measured data will be deleted. Continue?";
                if (MessageBox.Show(msg, "Error", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The reset clears the concentration column too, so the entered concentrations
                    // are saved first and written back afterwards. Only the readings and the fit
                    // are lost.
                    string[] stdConcentration = new string[8];
                    for (int i = 0; i < 8; i++)
                    {
                        // Convert.ToString turns a null cell into an empty string, so the restore
                        // below writes an empty value instead of failing.
                        stdConcentration[i] = Convert.ToString(gridStandards.Rows[i].Cells[1].Value);
                    }
                    // btnResetAll_Click asks the user again. Answering No there keeps the table,
                    // but the blank scan still goes ahead.
                    btnResetAll_Click(sender, e);
                    for (int i = 0; i < 8; i++)
                    {
                        gridStandards.Rows[i].Cells[1].Value = stdConcentration[i];
                    }
                }
                else
                {
                    // Answering No cancels the blank entirely, and nothing is scanned.
                    return;
                }
            }

            Global.Variables.isInProcessing = true;
            Cursor = Cursors.WaitCursor;
            lblAction.Text = "Collecting Data ...";
            lblScanType.Text = "Blank Scan";
            lblScanType.Left = 10;
            lblScanType.Visible = true;
            pnlMessage.Visible = true;
            pnlMessage.BringToFront();
            System.Windows.Forms.Application.DoEvents();

            Global.Functions.Array_CleanUp(Global.Variables.MEASURE_SCAN);
            lblBlank_TimeOut.Visible = false;
            txtAbsorbance.Text = "";
            txtConcentration.Text = "";

            bool isBlanked = false;

            // A successful blank scan leaves its spectrum in tempDataBlank, which the auto-detect
            // branch below copies out.
            isBlanked = Global.Functions.DataScan_Measure(Global.Variables.BLANK_SCAN, Global.Variables.lightIntegrationTime,
                Global.Variables.BOXCAR_WIDTH, Global.Variables.SCANS_TO_AVERAGE_MEASURE);

            // A failed first scan skips the auto-detect branch, so neither stored blank is
            // updated.
            if (isBlanked == false)
            {
                msg = "Failed on data collection.";
                msg += " (" + Global.Variables.archiveCurve.Acquisition_Mod + ")";
                Global.Functions.LOG(msg);
                System.Windows.Forms.MessageBox.Show(msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (Global.Variables.controlParameter.isAutoDetectMode && Global.Variables.archiveCurve.Acquisition_Mod == "Normal")
            {
                // In auto-detect normal mode a second blank is taken at the Normal_1 position. The
                // first blank is taken out of tempDataBlank before that scan refills it. The beam
                // goes back to Normal whether or not the second scan succeeds, and a failure there
                // leaves isBlanked false.
                m_Blank_Normal = Global.Variables.tempDataBlank;
                Global.Variables.myGPIO.MoveTo((int)(Global.MyEnum.BeamStatus.Normal_1));

                isBlanked = Global.Functions.DataScan_Measure(Global.Variables.BLANK_SCAN, Global.Variables.lightIntegrationTime,
                Global.Variables.BOXCAR_WIDTH, Global.Variables.SCANS_TO_AVERAGE_MEASURE);

                if (isBlanked == false)
                {
                    msg = "Failed on data collection.";
                    msg += " (" + Global.Variables.archiveCurve.Acquisition_Mod + ")";
                    Global.Functions.LOG(msg);
                    System.Windows.Forms.MessageBox.Show(msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    m_Blank_02mm = Global.Variables.tempDataBlank;
                }
                Global.Variables.myGPIO.MoveTo((int)(Global.MyEnum.BeamStatus.Normal));
            }

            // A failed blank keeps Measure disabled. The 30-minute reminder clock still restarts
            // from now.
            m_isBlankDone = isBlanked;
            btnMeasure.Enabled = isBlanked;
            m_blankTime = DateTime.Now;
            tmrBlank_TimeOut.Enabled = true;
            pnlMessage.Visible = false;
            Global.Variables.isInProcessing = false;
            Cursor = Cursors.Arrow;

            Global.Functions.LOG("Blank is complated!");
        }

        /// <summary>
        /// Clears the sample table after offering to export it. Yes exports and then clears, No
        /// clears without saving, and Cancel leaves everything as it is.
        /// </summary>
        private void btnClearData_Click(object sender, System.EventArgs e)
        {
            bool doClear = false;
            Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            // With no records there is nothing to lose, so no prompt appears.
            if (m_numberRecords == 0)
            {
                return;
            }

            string msg = "The data in the table has not been saved.";
            msg += "\r\n";
            msg += "\r\nYes = save and clear,   No = clear without save,   Cancel = no action.";
            msg += "\r";

            m_dialogResult = System.Windows.Forms.MessageBox.Show(msg, "Warning", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);

            switch (m_dialogResult)
            {
                // Yes exports first and clears after, whether or not the export succeeded.
                case DialogResult.Yes:
                    btnReport_Click(sender, e);
                    doClear = true;
                    break;
                case DialogResult.No:
                    doClear = true;
                    break;
                case DialogResult.Cancel:
                    doClear = false;
                    break;
            }

            if (doClear)
            {
                // In sample mode formInitialization keeps the fitted curve, so samples can be
                // measured again straight away.
                formInitialization();

                // The table returns to its empty size, 8 rows or 9 with a loaded curve. The top rows
                // are blanked, and the older sample rows below them are removed.
                int rows = 8 + Convert.ToInt32(Global.Variables.useArchivedCurve);
                for (int i = 0; i < rows; i++)
                {
                    for (int j = 0; j <= 3; j++)
                    {
                        gridStandards.Rows[i].Cells[j].Value = string.Empty;
                    }
                }

                // Removing at index rows again and again drops every row below the fixed block.
                while (rows < gridStandards.RowCount)
                {
                    gridStandards.Rows.RemoveAt(rows);
                }
                btnMeasure.Enabled = true;

                doClear = false;

                // The stored curves are dropped together with the rows, so record numbers and
                // curveDictionary keys restart together at 1.
                Global.Variables.myCurveArray = null;
                Global.Variables.curveDictionary.Clear();
            }
        }

        /// <summary>
        /// Close raises FormClosing, where the user confirms and the module is cleaned up.
        /// </summary>
        private void btnExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Takes one measurement. In standard mode it adds a reading to the selected standard and
        /// refits. In sample mode it stores a new record and converts its absorbance to a
        /// concentration. The curve is scaled by the mode's adjustment and factor, and the axis
        /// maximum is reset to fit its peak.
        /// </summary>
        private void btnMeasure_Click(object sender, System.EventArgs e)
        {
            if (Global.Variables.isInProcessing)
            {
                return;
            }
            // A refused demo allowance ends the click before any scan.
            if (Global.Variables.isDemoSystem && !Global.Functions.IsAllowed_DoMeasure(m_numberRecords))
            {
                return;
            }

            int rowIndex;
            if (optStandard.Checked)
            {
                // A table with no selected row cannot be measured, because the selected row picks
                // the standard.
                if (gridStandards.SelectedRows.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show("Please select a standard.", "No Selection!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                rowIndex = gridStandards.SelectedRows[0].Index;
                // With a loaded curve only the calibration row, index 8, can be measured. The
                // eight loaded standards are fixed.
                if (8 != rowIndex && false != Global.Variables.useArchivedCurve)
                {
                    return;
                }

                if (false == Global.Variables.useArchivedCurve || 8 == rowIndex)
                {
                    // Every standard except Standard 0 needs a non-zero concentration before it
                    // can be measured.
                    if (Convert.ToSingle(gridStandards.Rows[rowIndex].Cells[1].Value) == 0 && rowIndex != 0)
                    {
                        System.Windows.Forms.MessageBox.Show("Please enter the concentration value.", "Concentration Error!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    // Each standard holds at most five readings, in slots 1 to 5 of the regression
                    // arrays. Slot 0 holds their average.
                    if (Convert.ToInt32(gridStandards.Rows[rowIndex].Cells[2].Value) == 5)
                    {
                        System.Windows.Forms.MessageBox.Show("The maximum allowed measure times for each standard is 5.", "Out off range!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // m_numberRecords is loaded with this standard's reading count, so the
                    // increment after a good scan gives the slot for the new reading (1 to 5).
                    m_numberRecords = Convert.ToInt32(gridStandards.Rows[rowIndex].Cells[2].Value);
                }
            }

            // An empty sample ID is refused, and spaces alone count as empty.
            if (txtSampleID.Text.Trim() == string.Empty && optSample.Checked)
            {
                System.Windows.Forms.MessageBox.Show("Please enter the Sample ID.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtSampleID.Text = "";
                txtSampleID.Select();
                return;
            }
            
            // From here the busy flag and wait cursor stay set until the end of the method, on
            // both the success and the failure paths.
            Global.Variables.isInProcessing = true;
            Cursor = Cursors.WaitCursor;
            Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            Global.Functions.LOG(Global.Variables.nameCurrentMethod);
            picSpectrum.Image = Global.Variables.bgImage_Blank;
            Global.Variables.bgImage_Chart = picSpectrum.Image;
            Global.Functions.Array_CleanUp(Global.Variables.MEASURE_SCAN);
            txtAbsorbance.Text = "";
            txtConcentration.Text = "";
            System.Windows.Forms.Application.DoEvents();

            bool isReady = false;
            double baseline = 0;
            // This is the starting scaling pair. Each acquisition mode replaces it below before
            // the curve is scaled.
            double multipleAdjustment = Global.Variables.controlParameter.CCE05mm;
            double multipleFactor = 2;
            double scaledAbsorbance = 0;
            string msg = string.Empty;

            // The archive record is stamped with the measurement time before the scan.
            Global.Variables.archiveCurve.Acquisition_Date = DateTime.Now;

            // A new array is made for every measurement, so the one given to archiveCurve.Data_1
            // below is not written over by the next scan.
            Global.Variables.myCurveArray = new double[Global.Variables.DataSize];

            lblAction.Text = "Collecting Data ...";
            lblScanType.Text = "Measure Scan";
            lblScanType.Left = 10;
            lblScanType.Visible = true;
            pnlMessage.Visible = true;
            pnlMessage.BringToFront();
            System.Windows.Forms.Application.DoEvents();

            if (Global.Variables.controlParameter.isAutoDetectMode && Global.Variables.archiveCurve.Acquisition_Mod == "Normal")
            {
                // The last blank scan in auto-detect mode left the Normal_1 blank in
                // tempDataBlank. The Normal blank is put back before the first measurement scan.
                Global.Variables.tempDataBlank = m_Blank_Normal;
            }
            // This first scan uses whatever tempDataBlank holds: the Normal blank in auto-detect
            // normal mode, otherwise the spectrum from the last blank scan.
            isReady = Global.Functions.DataScan_Measure(Global.Variables.MEASURE_SCAN, Global.Variables.lightIntegrationTime,
                Global.Variables.BOXCAR_WIDTH, Global.Variables.SCANS_TO_AVERAGE_MEASURE);

            if (isReady == false)
            {
                msg = "Failed on data collection.";
                msg += " (" + Global.Variables.archiveCurve.Acquisition_Mod +")";
                Global.Functions.LOG(msg);
                System.Windows.Forms.MessageBox.Show(msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (Global.Variables.controlParameter.isAutoDetectMode && Global.Variables.archiveCurve.Acquisition_Mod == "Normal")
            {
                // In auto-detect normal mode, the absorbance at the assay wavelength from the
                // first scan, multiplied by CCE05mm, decides the path. A result of 1 or more
                // triggers a second scan on the Normal_1 beam position with its own blank and the
                // CCE02mm / 40 scaling.
                int pixelValue = Global.Functions.WavelengthToPixel(Global.Variables.proteinWave);

                multipleAdjustment = Global.Variables.controlParameter.CCE05mm;
                multipleFactor = 20;
                baseline = Global.Variables.tempDataAbsorbance[pixelValue];
                baseline = baseline * multipleAdjustment;
                
                // Example: a raw reading of 0.9 with a CCE05mm of 1.2 gives 1.08 and moves on to
                // the second scan. A raw 0.7 would give 0.84 and keep the first scan.
                if (baseline >= 1)
                {
                    Global.Variables.myGPIO.MoveTo((int)(Global.MyEnum.BeamStatus.Normal_1));

                    // The second scan must be divided by the blank taken on the same beam
                    // position, so the blank buffer is swapped before scanning.
                    Global.Variables.tempDataBlank = m_Blank_02mm;

                    multipleAdjustment = Global.Variables.controlParameter.CCE02mm;
                    multipleFactor = 40;
                    isReady = Global.Functions.DataScan_Measure(Global.Variables.MEASURE_SCAN, Global.Variables.lightIntegrationTime,
                    Global.Variables.BOXCAR_WIDTH, Global.Variables.SCANS_TO_AVERAGE_MEASURE);
                    // A failed second scan leaves isReady false, so nothing below is recorded.
                    if (isReady == false)
                    {
                        msg = "Failed on data collection.";
                        msg += " (" + Global.Variables.archiveCurve.Acquisition_Mod + ")";
                        Global.Functions.LOG(msg);
                        System.Windows.Forms.MessageBox.Show(msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    
                    // The beam is always returned to Normal, even if the second scan fails, so the
                    // next measurement starts on the normal path.
                    Global.Variables.myGPIO.MoveTo((int)(Global.MyEnum.BeamStatus.Normal));
                }
            }

            // Everything in this block is skipped after a failed scan. The buttons and busy state
            // are still restored after it.
            if (isReady)
            {
                // The count rises only after a good scan. In standard mode it becomes the
                // reading's slot, and in sample mode the new record number.
                m_numberRecords++;
                
                // Each acquisition mode pairs an adjustment with a multiplying factor, and every
                // point of the curve is multiplied by both. In auto-detect normal mode, the pair
                // chosen during the scan above is kept.
                if (Global.Variables.archiveCurve.Acquisition_Mod == "Cuvette")
                {
                    // Cuvette readings use the path factor set by
                    // cboOpticPath_SelectedIndexChanged, from 1 for 10 mm up to 10 for 1 mm.
                    multipleAdjustment = Global.Variables.controlParameter.CCECuvette;
                    multipleFactor = Global.Variables.convertTo_10mm;
                }
                else if (Global.Variables.archiveCurve.Acquisition_Mod == "Normal" && !Global.Variables.controlParameter.isAutoDetectMode)
                {
                    // Without auto-detect, the fixed path setting picks between the two normal
                    // pairs. Any value other than 0.5 uses the CCE02mm pair.
                    if (Global.Variables.controlParameter.FixedOpticPath == 0.5f)
                    {
                        multipleAdjustment = Global.Variables.controlParameter.CCE05mm;
                        multipleFactor = 20;

                    }
                    else
                    {
                        multipleAdjustment = Global.Variables.controlParameter.CCE02mm;
                        multipleFactor = 40;
                    }
                }
                else if (Global.Variables.archiveCurve.Acquisition_Mod == "High Concentration")
                {
                    multipleAdjustment = Global.Variables.controlParameter.CCE005mm;
                    multipleFactor = 200;
                }

                Global.Functions.LOG("_adjustment", multipleAdjustment.ToString());
                Global.Functions.LOG("_factor", multipleFactor.ToString());

                // The baseline is reused here as the running maximum of the scaled curve. It is
                // counted only inside the window's wavelength range and becomes the new axis
                // maximum.
                baseline = 0;
                for (int i = 0; i < Global.Variables.DataSize; i++)
                {

                    scaledAbsorbance = Global.Variables.tempDataAbsorbance[i];

                    // Example: a raw 0.35 with an adjustment of 1.0 and a factor of 20 is stored
                    // as 7.0. If the point lies inside the window, it raises the running peak to
                    // 8.
                    scaledAbsorbance = scaledAbsorbance * multipleAdjustment * multipleFactor;
                    if (baseline < scaledAbsorbance)
                    {
                        // Points outside the plotted range are still scaled and stored, but they
                        // cannot raise the axis maximum.
                        if (Global.Functions.PixelToWavelength(i) >= Global.Variables.myWindow.MinWave && Global.Functions.PixelToWavelength(i) <= Global.Variables.myWindow.MaxWave)
                        {
                            // The peak is rounded to an integer and given one unit of headroom. A
                            // peak of 7.3 gives 7 + 1 = 8, and a peak of 7.6 gives 8 + 1 = 9.
                            baseline = Convert.ToInt32(scaledAbsorbance) + 1.0d;
                        }
                    }

                    Global.Variables.myCurveArray[i] = scaledAbsorbance;
                }

                // The archive record carries the scaled curve, not the raw absorbance.
                Global.Variables.archiveCurve.Data_1 = Global.Variables.myCurveArray;
                if (optSample.Checked)
                {
                    // Sample numbering restarts at 1 for the first record. After that it continues
                    // from the top row, whose name has the form "<ID> -<n>".
                    if (txtIDNumber.Text.Trim() == string.Empty || m_numberRecords == 1)
                    {
                        txtIDNumber.Text = "1";
                    }
                    else
                    {
                        // The top row is the newest record, placed there by
                        // Update_Displaying_Sample.
                        string strID = gridStandards.Rows[0].Cells[0].Value.ToString();
                        // The ID is cut one character before the dash to drop the space. "My
                        // Sample -3" has its dash at index 10, so Substring(0, 9) gives "My
                        // Sample" and the next number is 4.
                        int intPos =strID.LastIndexOf("-");
                       if (txtSampleID.Text.Trim() == strID.Substring(0, intPos - 1))
                        {
                            intPos = Convert.ToInt32(strID.Substring(intPos + 1));
                        }
                        else
                        {
                            // A different sample ID restarts the numbering at 1.
                            intPos = 0;
                        }
                        txtIDNumber.Text = (intPos + 1).ToString();
                    }

                    Global.Variables.archiveCurve.SampleName = txtSampleID.Text;
                    Global.Variables.archiveCurve.SampleID = Convert.ToInt32(txtIDNumber.Text);
                    // Once a sample is recorded, standard mode is locked until formInitialization
                    // re-enables it on clear, reset or close.
                    optStandard.Enabled = false;
                    try
                    {
                        // This runs before Update_Displaying_Sample, which looks up
                        // curveDictionary[m_numberRecords]. A failure is logged and shown, but the
                        // rest of the update still runs.
                        Global.Functions.Data_Write(m_numberRecords);
                    }
                    catch (Exception ex)
                    {
                        Global.Functions.LOG(ex.Message);
                        System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }

                if (optSample.Checked)
                {
                    Update_Displaying_Sample(m_numberRecords);
                    // Selecting the top row keeps the newest record highlighted.
                    gridStandards.Rows[0].Selected = true;
                    btnClearData.Enabled = true;
                    btnReport.Enabled = true;
                }
                else
                {
                    // The new reading goes into slot m_numberRecords of the selected row, and the
                    // average and the fit are updated at once.
                    Update_Displaying_Standard(m_numberRecords);

                    btnDeleteSelected.Enabled = true;
                    btnResetAll.Enabled = true;

                    // A first standard reading makes regressionPoints non-zero even before any
                    // fit. A new blank or a mode change will then ask before wiping it.
                    if (Global.Variables.regressionPoints == 0)
                    {
                        Global.Variables.regressionPoints = 1;
                    }
                }

                // The axis maximum is kept between 5 and the spinner's current Maximum (100 in
                // normal mode, 500 in high concentration), so Value can be assigned without going
                // out of range.
                if (baseline > Convert.ToDouble(nmcMaxAbsorbance.Maximum))
                {
                    baseline = Convert.ToDouble(nmcMaxAbsorbance.Maximum);
                }

                if (baseline < 5.0d)
                {
                    baseline = 5.0d;
                }

                // Assigning an unchanged Value raises no ValueChanged, so the handler is called
                // directly to redraw with the new curve.
                if (nmcMaxAbsorbance.Value == Convert.ToDecimal(baseline))
                {
                    nmcMaxAbsorbance_ValueChanged(sender, e);
                }
                else
                {
                    nmcMaxAbsorbance.Value = Convert.ToDecimal(baseline);
                }

                // Both flags mark the new data as unsaved. A successful export or
                // formInitialization sets isDataArchived back to true.
                Global.Variables.isGraphicArchived = false;
                Global.Variables.isDataArchived = false;
            }

            btnMeasure.Enabled = true;
            if (optStandard.Checked)
            {
                // In standard mode Measure stays enabled only while this standard has fewer than
                // five readings.
                btnMeasure.Enabled = (m_numberRecords < 5);
            }

            pnlMessage.Visible = false;
            Global.Variables.isInProcessing = false;
            Cursor = Cursors.Arrow;

            // Recommendation
            if (m_showRecommendation)
            {
                System.Windows.Forms.MessageBox.Show(m_recommendation, "Recommendation !", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Exports the current table, header row first, to an Excel workbook in the output folder
        /// for this system's serial number. If Excel cannot be used, the same data is written as
        /// comma-separated text and opened in Notepad.
        /// </summary>
        private void btnReport_Click(object sender, System.EventArgs e)
        {
            Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            if (m_numberRecords == 0)
            {
                return;
            }

            // The whole form is disabled while the export runs and is re-enabled on both export
            // paths.
            this.Enabled = false;
            int cols = gridStandards.Columns.Count;
            // One header row plus one row per record. Records are read from index m_numberRecords
            // - 1 down to 0, so the file lists the oldest first.
            int rows = m_numberRecords + 1;

            Global.Variables.dataForExport = new object[rows, cols];

            //标头
            int i = 0;
            for (; i < cols; i++)
            {
                // The headers come from the grid, so the export uses the column titles of
                // whichever mode the table shows.
                Global.Variables.dataForExport[0, i] = gridStandards.Columns[i].HeaderText;
            }

            i = 1;
            int j;
            for (; i < rows; i++)
            {
                for (j = 0; j < cols; j++)
                {
                    // Example with 3 records: file row 1 takes grid row 2 (the oldest), row 2
                    // takes grid row 1, and row 3 takes grid row 0.
                    Global.Variables.dataForExport[i, j] = gridStandards.Rows[(m_numberRecords - i)].Cells[j].Value;
                }
            }

            string savingFolder = Path.Combine(Global.Variables.archiveFolder_Out, Global.Variables.controlParameter.SystemSerialNumber);
            if (!Directory.Exists(savingFolder))
            {
                // The per-system folder is created on first use.
                Directory.CreateDirectory(savingFolder);
            }
            // The file name combines the window title with a timestamp down to the second.
            string saveFile = Path.Combine(savingFolder, this.Text + "_" + System.DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls");

            try
            {
                // Any failure while creating Excel, filling cells or saving goes to the catch and
                // falls back to the text file.
                var EXCEL = new Microsoft.Office.Interop.Excel.Application();
                object missing = System.Reflection.Missing.Value;

                var workbook = EXCEL.Workbooks.Add(missing);

                for (i = 0; i < rows; i++)
                {
                    for (j = 0; j < cols; j++)
                    {
                        // Excel cells are 1-based, so array index [i, j] goes to cell (i + 1, j +
                        // 1).
                        EXCEL.Cells[i + 1, j + 1] = Global.Variables.dataForExport[i, j];
                    }
                }
                EXCEL.Visible = true;

                // The workbook is saved in the older binary workbook format, matching the .xls
                // extension.
                workbook.SaveAs(saveFile, Microsoft.Office.Interop.Excel.XlFileFormat.xlWorkbookNormal,
                                        Type.Missing, Type.Missing, false, false, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlShared,
                                        false, false, Type.Missing, Type.Missing, Type.Missing);

                EXCEL = null;
                Global.Functions.LOG(Global.Variables.nameCurrentMethod, saveFile);
                // Only a completed Excel save reaches this line and marks the data as saved here.
                Global.Variables.isDataArchived = true;
                this.Enabled = true;
                // A successful Excel export returns here. Only when Excel throws is a
                // comma-separated text file written instead.
                return;
            }
            catch (Exception ex)
            {
                Global.Functions.LOG(Global.Variables.nameCurrentMethod, ex.Message + "\n\r" + ex.StackTrace);
            }

            // The text file goes into the same folder, with a .txt extension and a fresh
            // timestamp.
            savingFolder = Path.Combine(Global.Variables.archiveFolder_Out, Global.Variables.controlParameter.SystemSerialNumber);
            saveFile = Path.Combine(savingFolder, this.Text + "_" + System.DateTime.Now.ToString("yyyyMMddhhmmss") + ".txt");

            try
            {
                FileStream fs;
                // FileMode.CreateNew throws if the file already exists. The catch only logs it,
                // and the data is still marked as archived.
                fs = System.IO.File.Open(saveFile, FileMode.CreateNew);

                StreamWriter sw = new StreamWriter(fs);
                string str;
                for ( i = 0; i < rows; i++)
                {
                    str = "";
                    for ( j = 0; j < cols; j++)
                    {
                        // Each value is followed by a comma, so every line ends with one.
                        str += Global.Variables.dataForExport[i, j].ToString() + ",";
                    }
                    sw.WriteLine(str);
                }
                sw.Close();
                sw.Dispose();

                Global.Functions.LOG(Global.Variables.nameCurrentMethod, saveFile);
                // The written file is opened in Notepad for the user.
                System.Diagnostics.Process.Start("notepad.exe", saveFile);
            }
            catch (Exception ex)
            {
                Global.Functions.LOG(Global.Variables.nameCurrentMethod, ex.Message + "\n\r" + ex.StackTrace);
            }

            Global.Variables.isDataArchived = true;
            this.Enabled = true;
        }

        /// <summary>
        /// Captures the form as it appears on screen, puts the image on the clipboard, saves it as
        /// a PNG in the output folder and opens it in Paint.
        /// </summary>
        private void btnSaveGraphic_Click(object sender, System.EventArgs e)
        {
            Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            Bitmap MyImage;
            Graphics graphics;
            string savingFolder;

            // The bitmap is the size of the whole window, frame included.
            MyImage = new Bitmap(this.Bounds.Width, this.Bounds.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);

            graphics = Graphics.FromImage(MyImage);
            // CopyFromScreen copies screen pixels inside the form bounds, so any window lying over
            // the form is captured as well.
            graphics.CopyFromScreen(this.Bounds.X, this.Bounds.Y, 0, 0, this.Size, System.Drawing.CopyPixelOperation.SourceCopy);
            // With copy set to true, the image stays on the clipboard after the application exits.
            System.Windows.Forms.Clipboard.SetDataObject(MyImage, true);
            savingFolder = Path.Combine(Global.Variables.archiveFolder_Out, Global.Variables.controlParameter.SystemSerialNumber);
            if (!Directory.Exists(savingFolder))
            {
                Directory.CreateDirectory(savingFolder);
            }

            string saveFile = Path.Combine(savingFolder, this.Text + "_" + System.DateTime.Now.ToString("yyyyMMddhhmmss") + ".png");
            MyImage.Save(saveFile, ImageFormat.Png);
            // The path is quoted so that spaces in the folder or title do not split the argument.
            System.Diagnostics.Process.Start("mspaint.exe", "\"" + saveFile + "\"");

            MyImage.Dispose();
            graphics.Dispose();
        }

        /// <summary>
        /// Removes every reading of the current row, recounts the regression points and refits. It
        /// then updates R², the enabled state of sample mode and Reset All.
        /// </summary>
        private void btnDeleteSelected_Click(object sender, System.EventArgs e)
        {
            Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            // CurrentRow is the row last clicked. It is read again after the recount below,
            // because the recount reuses selectedRow as its loop counter.
            int selectedRow = gridStandards.CurrentRow.Index;
            // A white background drops any excluded (gray) marking the row had.
            gridStandards.Rows[selectedRow].DefaultCellStyle.BackColor = System.Drawing.Color.White;

            // Slots 0 to 5 of the selected row (average and five readings) and their flags are
            // cleared together.
            for (int i = 0; i <= 5; i++)
            {
                Global.Variables.regression_availableOD[selectedRow, i] = 0;
                Global.Variables.regression_OpticalDensity[selectedRow, i] = 0;
            }

            // The count and average cells are set to 0, and the entered concentration stays.
            for (int i = 2; i <= 3; i++)
            {
                gridStandards.Rows[selectedRow].Cells[i].Value = 0;
            }

            // Points are recounted from rows that still have a first reading. A loaded curve
            // always counts all eight standards.
            Global.Variables.regressionPoints = 0;
            for (selectedRow = 0; selectedRow <= 7; selectedRow++)
            {
                if (true == Global.Variables.useArchivedCurve)
                {
                    Global.Variables.regressionPoints = 8;
                    btnResetAll.Enabled = true;
                }
                else if (Global.Variables.regression_OpticalDensity[selectedRow, 1] != 0.0)
                {
                    Global.Variables.regressionPoints += 1;
                    btnResetAll.Enabled = true;
                }
            }

            // Deleting the calibration reading puts the loaded absorbances back, which undoes the
            // one-point adjustment.
            if (true == Global.Variables.useArchivedCurve && 8 == gridStandards.CurrentRow.Index)
            {
                for (int i = 0; i <= 7; i++)
                {
                    Global.Variables.regression_OpticalDensity[i, 0] = Global.Variables.regression_OpticalDensity_Load[i, 0];
                    gridStandards.Rows[i].Cells[3].Value = Global.Variables.regression_OpticalDensity[i, 0];
                }
            }

            // The coefficient is zeroed first so that a table with no usable point shows an R² of
            // 0 below.
            Global.Variables.regressionCoefficient = 0.0;
            // The current fit type is kept for the refit.
            Get_Fittings(Global.Variables.curveType);
            // An R² of 0 means no usable fit, so sample mode is disabled until standards are
            // measured again.
            if (Global.Variables.regressionCoefficient == 0)
            {
                lblRsquared.Text = "0";
                optSample.Enabled = false;
            }
            else
            {
                lblRsquared.Text = Global.Variables.regressionCoefficient.ToString("0.000");
                optSample.Enabled = true;
            }
            txtAbsorbance.Text = "0";
            btnDeleteSelected.Enabled = false;
            btnResetAll.Enabled = true;
            if (!Global.Variables.viewHistory)
            {
                // Reset All stays enabled while any standard still has a concentration or a
                // reading count.
                double myConcentration = 0;
                for (selectedRow = 0; selectedRow < 8; selectedRow++)
                {
                    myConcentration = Convert.ToDouble(gridStandards.Rows[selectedRow].Cells[1].Value);
                    if (myConcentration != 0)
                    {
                        return;
                    }

                    myConcentration = Convert.ToDouble(gridStandards.Rows[selectedRow].Cells[2].Value);
                    if (myConcentration != 0)
                    {
                        return;
                    }

                }
            }
            btnResetAll.Enabled = false;
        }

        /// <summary>
        /// Asks before wiping the standard table. Yes clears readings, concentrations and the fit,
        /// drops a loaded curve and its calibration row, and re-enables the controls the curve had
        /// locked. The answer is kept in m_dialogResult for callers.
        /// </summary>
        private void btnResetAll_Click(object sender, System.EventArgs e)
        {
            Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            bool isCleaned = false;

            string strMsg = "All data in the standard table will be removed.";
            strMsg = "Are you sure to do this clean?";
            m_dialogResult = System.Windows.Forms.MessageBox.Show(strMsg, "Data Remove!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);

            switch (m_dialogResult)
            {
                case DialogResult.Yes:
                    isCleaned = true;
                    break;
                case DialogResult.No:
                    isCleaned = false;
                    break;
            }

            if (isCleaned)
            {
                // In standard mode, formInitialization also clears the regression arrays and the
                // fit.
                formInitialization();
                for (int i = 0; i < 8; i++)
                {
                    for (int j = 1; j <= 3; j++)
                    {
                        // Concentration, count and average are set to 0 for the eight standards,
                        // and the names in column 0 stay.
                        gridStandards.Rows[i].Cells[j].Value = 0;
                        gridStandards.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.White;
                    }
                }

                // With a loaded curve, the calibration row is removed, and the mode controls
                // locked by the load are re-enabled according to the curve's mode.
                if (true == Global.Variables.useArchivedCurve)
                {
                    gridStandards.Rows.RemoveAt(8);
                }

                if (Global.Variables.useArchivedCurve)
                {
                    if (Global.Variables.archiveCurve.Acquisition_Mod == "High Concentration")
                    {
                        chkHigh_Concentration.Enabled = true;
                    }
                    else if (Global.Variables.archiveCurve.Acquisition_Mod == "Cuvette")
                    {
                        chkCuvette.Enabled = true;
                        grpCuvette.Enabled = true;
                    }
                    else
                    {
                        chkCuvette.Enabled = true;
                        grpCuvette.Enabled = true;
                        chkHigh_Concentration.Enabled = true;
                    }
                }

                txtConcentration.Text = "0";
                txtAbsorbance.Text = "0";
                // Measure comes back only if a blank for the current mode was already taken.
                btnMeasure.Enabled = m_isBlankDone;
                gridStandards.Enabled = true;
                optSample.Enabled = false;
                btnStandard_Load.Enabled = true;

                btnDeleteSelected.Enabled = false;
                btnResetAll.Enabled = false;
                // The flag is cleared last, after the branches above have read it.
                Global.Variables.useArchivedCurve = false;
                btnBlank.Enabled = true;
            }
        }

        /// <summary>
        /// Loads a saved standard curve from a binary file and checks that it was saved for this
        /// assay. It fills the eight standards, fits a linear curve and adds the calibration row
        /// for a one-point adjustment. The file's mode code then sets the matching mode checkbox.
        /// </summary>
        private void btnStandard_Loading_Click(object sender, System.EventArgs e)
        {
            Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            OpenFileDialog OpenFileDialog1 = new OpenFileDialog();
            // The .std filter is selected first, since FilterIndex is 1-based.
            OpenFileDialog1.Filter = "STD|*.std|TXT|*.txt|All Files|*.*";
            OpenFileDialog1.RestoreDirectory = true;
            OpenFileDialog1.FilterIndex = 1;
            string strFile = string.Empty;
            // The float array is handed to FileGet as a System.Array reference so the read fills
            // it in place. Values are read back through myVal.
            float[,] receivedData = new float[10, 2];
            System.Array myVal = receivedData;
            int assayType = 0;
            string strMesssage = string.Empty;
            if (OpenFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                int FileNumber;

                try
                {
                    // The file is read as a binary float[10, 2]. Cell [0, 0] holds the mode code
                    // (22 cuvette, 33 high concentration), [0, 1] holds the assay type, and rows 2
                    // to 9 hold the eight concentration/absorbance pairs.
                    FileNumber = FileSystem.FreeFile();
                    strFile = OpenFileDialog1.FileName;
                    FileSystem.FileOpen(FileNumber, strFile, OpenMode.Binary, OpenAccess.Read, OpenShare.LockRead, -1);
                    FileSystem.FileGet(FileNumber, ref myVal, -1, false, false);
                    FileSystem.FileClose();
                }
                catch (Exception)
                {
                    strMesssage = "It is failed to open this standard file.";
                    strMesssage += "\r\n\n" + Path.GetFileName(strFile);

                    System.Windows.Forms.MessageBox.Show(strMesssage, "Invalid standard file!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // FileClose with no arguments closes every file opened with FileOpen, so
                    // nothing stays locked after a failed read.
                    FileSystem.FileClose();
                    return;
                }

                strMesssage = "This standard file (";
                strMesssage += Path.GetFileName(strFile) + ") is not for ";
                // Cell [0, 1] is compared with the assay of this window. Any difference rejects
                // the file before anything is changed.
                assayType = Convert.ToInt32(myVal.GetValue(0, 1));



                // A curve saved by another assay is rejected, and the message names both assays.
                if (assayType != Global.Variables.proteinType)
                {
                    if (Global.Variables.proteinType == Global.Variables.PROTEIN_BCA)
                    {
                        strMesssage += "Protein_BCA";
                    }
                    else if (Global.Variables.proteinType == Global.Variables.PROTEIN_LOWRY)
                    {
                        strMesssage += "Protein_Lowry";
                    }
                    else if (Global.Variables.proteinType == Global.Variables.PROTEIN_BRADFORD)
                    {
                        strMesssage += "Protein_Bradford";
                    }
                    strMesssage += ".\r\n\n";
                    if (assayType == Global.Variables.PROTEIN_BCA)
                    {
                        strMesssage += "It is for Protein_BCA.";
                    }
                    else if (assayType == Global.Variables.PROTEIN_LOWRY)
                    {
                        strMesssage += "It is for Protein_Lowry.";
                    }
                    else if (assayType == Global.Variables.PROTEIN_BRADFORD)
                    {
                        strMesssage += "It is for Protein_Bradford.";
                    }
                    System.Windows.Forms.MessageBox.Show(strMesssage, "Wrong Standard File!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // File row i + 2 becomes Standard i.
                for (int i = 0; i < 8; i++)
                {
                    Global.Variables.regression_Concentration[i] = Convert.ToDouble(myVal.GetValue(i + 2, 0));
                    Global.Variables.regression_OpticalDensity[i, 0] = Convert.ToDouble(myVal.GetValue(i + 2, 1));

                    // The loaded absorbances are also kept in regression_OpticalDensity_Load. The
                    // one-point adjustment and delete restore from that copy, not from values
                    // already shifted.
                    Global.Variables.regression_OpticalDensity_Load[i, 0] = Convert.ToDouble(myVal.GetValue(i + 2, 1));

                    gridStandards.Rows[i].Cells[1].Value = Global.Variables.regression_Concentration[i];
                    // Column 2 shows "STD" instead of a count for loaded standards.
                    gridStandards.Rows[i].Cells[2].Value = "STD";

                    // A zero absorbance is shown as a plain 0, and other values with three
                    // decimals.
                    if (Global.Variables.regression_OpticalDensity[i, 0] == 0)
                    {
                        gridStandards.Rows[i].Cells[3].Value = 0;
                    }
                    else
                    {
                        gridStandards.Rows[i].Cells[3].Value = Global.Variables.regression_OpticalDensity[i, 0].ToString("0.000");
                    }
                }

                // Loaded curves are always fitted as linear.
                Global.Variables.curveType = Global.Variables.FIT_LINEAR;
                Get_Fittings(Global.Variables.curveType);
                System.Windows.Forms.MessageBox.Show("Standard Curve has been loaded. Please do One-Point Adjustment.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                
                // The extra row 8 is the calibration row used for the one-point adjustment. Reset
                // and clear size the table as 8 plus this row.
                gridStandards.Rows.Add(new object[] { "Calibriation", "0", "0", "0" });
                grpStandards.Height = 225;

                lblRsquared.Text = Global.Variables.regressionCoefficient.ToString("0.000");
                // Sample mode opens at once on the loaded fit, before any calibration reading.
                optSample.Enabled = true;
                Global.Variables.useArchivedCurve = true;

                btnDeleteSelected.Enabled = false;
                // Measure waits for a click on the calibration row, with a blank already taken, as
                // gridStandards_CellClick requires.
                btnMeasure.Enabled = false;
                btnBlank.Enabled = true;
                btnStandard_Load.Enabled = true;

                // The loaded curve fixes the mode. The mode controls are locked, then the checkbox
                // matching the file's code is set, which raises its CheckedChanged handler.
                chkCuvette.Enabled = false;
                grpCuvette.Enabled = false;
                chkHigh_Concentration.Enabled = false;
                // Codes other than 22 and 33 leave both checkboxes as they are.
                int modeCode = Convert.ToInt32(myVal.GetValue(0, 0));
                if (modeCode == 22)
                {
                    chkCuvette.Checked = true;
                }
                else if (modeCode == 33)
                {
                    chkHigh_Concentration.Checked = true;
                }
            }
            else
            {
                // Cancelling the dialog returns without changing anything.
                return;
            }
            Global.Variables.isFormLoading = false;
        }

        /// <summary>
        /// Hides this form and opens the regression curve form modally, after setting isStandardMod
        /// from the Standard button. When it closes, the table counts, averages, excluded rows, R²
        /// and the Measure state are rebuilt from the shared arrays.
        /// </summary>
        private void btnViewDetial_Click(object sender, EventArgs e)
        {
            Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            Global.Variables.isStandardMod = optStandard.Checked;
            this.Hide();
            // A new regression form is created on each click and kept in the shared variable.
            Global.Variables.frmRegressionCurve = new formRegressionCurve();
            Global.Variables.frmRegressionCurve.ShowDialog();

            // The regression form may change flags and readings. Counts, gray (excluded) rows and
            // R² are rebuilt from the globals after it closes.
            Global.Variables.myWindow.Width = picSpectrum.Width;
            Global.Variables.myWindow.Height = picSpectrum.Height;
            ProteinType_Selected(Global.Variables.proteinType);
            
            

            if (optStandard.Checked)
            {
                if (!Global.Variables.useArchivedCurve)
                {
                    for (int i = 0; i <= 7; i++)
                    {
                        int j = 1;
                        // This counts filled slots from 1 up to the first empty one. Slots 0.41,
                        // 0.43 and 0 give j = 3 and a count of 2. Five filled slots reach j = 6
                        // and give a count of 5.
                        while (Global.Variables.regression_OpticalDensity[i, j] != 0)
                        {
                            j++;
                            if (j > 5)  break;
                        }
                        gridStandards.Rows[i].Cells[2].Value = j - 1;
                        if (Global.Variables.regression_OpticalDensity[i, 0] == 0)
                        {
                            gridStandards.Rows[i].Cells[3].Value = 0;
                        }
                        else
                        {
                            gridStandards.Rows[i].Cells[3].Value = Global.Variables.regression_OpticalDensity[i, 0].ToString("0.000");
                        }

                        // A flag of 1 on slot 0 marks the standard as excluded and shades its row
                        // gray.
                        if (1 == Global.Variables.regression_availableOD[i, 0])
                        {
                            gridStandards.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
                        }
                        else
                        {
                            gridStandards.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.White;
                        }
                    }
                }
                else
                {
                    // With a loaded curve, the eight loaded rows and the calibration row show
                    // their averages. Only the calibration row's count is recounted.
                    for (int i = 0; i <= 8; i++)
                    {
                        if (Global.Variables.regression_OpticalDensity[i, 0] == 0)
                        {
                            gridStandards.Rows[i].Cells[3].Value = 0;
                        }
                        else
                        {
                            gridStandards.Rows[i].Cells[3].Value = Global.Variables.regression_OpticalDensity[i, 0].ToString("0.000");
                        }

                        if (1 == Global.Variables.regression_availableOD[i, 0])
                        {
                            gridStandards.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
                        }
                        else
                        {
                            gridStandards.Rows[ i].DefaultCellStyle.BackColor = System.Drawing.Color.White;
                        }
                    }
                    int j = 1;
                    while (Global.Variables.regression_OpticalDensity[8, j] != 0)
                    {
                        j++;
                        if (j > 5) break;
                    }
                    gridStandards.Rows[8].Cells[2].Value = j - 1;
                }

                // Measure is allowed only if the current row's average is not flagged as excluded.
                if (Global.Variables.regressionPoints > 0)
                {
                    // The current row decides, and an excluded average blocks further readings.
                    int rowIndex = gridStandards.CurrentRow.Index;
                    btnMeasure.Enabled = (Global.Variables.regression_availableOD[rowIndex, 0] == 0);
                }
                optSample.Enabled = true;
                Refresh();
            }
            
            // R² and sample mode are updated in both table modes.
            if (Global.Variables.regressionCoefficient == 0)
            {
                lblRsquared.Text = "0";
                optSample.Enabled = false;
            }
            else
            {
                lblRsquared.Text = Global.Variables.regressionCoefficient.ToString("0.000");
                optSample.Enabled = true;
            }
            
            ProteinType_Selected(Global.Variables.proteinType);
            
            #region Window size for different screen resolution
            Global.Variables.myWindow.Height = picSpectrum.Height;
            Global.Variables.myWindow.Width = picSpectrum.Width;

            #endregion 

            // This form comes back once the regression form has closed and the table is rebuilt.
            this.Show();
        }

        /// <summary>
        /// Applies a new cuvette path. It sets the factor that scales cuvette readings to a 10 mm
        /// equivalent, updates the label and the path global, and redraws the axes.
        /// </summary>
        private void cboOpticPath_SelectedIndexChanged(object sender, EventArgs e)
        {
            Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            // Designer initialization raises this event while the form is loading. Global optic
            // path and axes are set up in Load instead.
            if (Global.Variables.isFormLoading)
            {
                return;
            }

            m_indexOpticPath = cboOpticPath.SelectedIndex;
            // The cuvette reading is scaled to 10 mm by this factor, in the order of the list.
            switch (cboOpticPath.SelectedIndex)
            {
                case 0:
                    Global.Variables.convertTo_10mm = 1;
                    break;
                case 1:
                    // Example: a 5 mm cuvette reading of 0.3 is multiplied by 2, giving 0.6 before
                    // the CCECuvette adjustment in btnMeasure_Click.
                    Global.Variables.convertTo_10mm = 2;
                    break;
                case 2:
                    Global.Variables.convertTo_10mm = 5;
                    break;
                case 3:
                    Global.Variables.convertTo_10mm = 10;
                    break;
            }
            lblAbsorbance.Text = "Abs (" + Global.Variables.proteinWave.ToString() + " nm) (" + cboOpticPath.Text.Trim() + ")";
            // The label is right-aligned against the absorbance box: its left edge is 10 pixels
            // left of the box, less its own preferred width.
            lblAbsorbance.Left = txtAbsorbance.Left - lblAbsorbance.PreferredWidth - 10;

            // Trim removes the padding in list items such as "  5 mm".
            Global.Variables.opticPath = cboOpticPath.Text.Trim();

            Global.Variables.bgImage_Blank = Global.Functions.Coordinate_System(((float)nmcMaxAbsorbance.Value));
            Bitmap bmp = new Bitmap(Global.Variables.bgImage_Blank);
            Graphics graph = Graphics.FromImage(bmp);
            graph.ResetTransform();
            graph.ScaleTransform(0.001f, 0.001f);
            Pen trace = new Pen(System.Drawing.Brushes.Black);
            trace.LineJoin = LineJoin.Round;

            float markerWave = Global.Variables.proteinWave;
            float markerTop = (float)nmcMaxAbsorbance.Value;
            Global.Functions.Draw_Line(ref graph, (float)nmcMaxAbsorbance.Value, ref trace, markerWave, markerTop, markerWave, 0);
            Global.Variables.bgImage_Blank = bmp;
            Global.Variables.bgImage_Chart = Global.Variables.bgImage_Blank;
            picSpectrum.Image = Global.Variables.bgImage_Chart;
        }

        private void cboOpticPath_TextChanged(object sender, EventArgs e)
        {
            string txtVal = cboOpticPath.Text;

            // Text typed into the box that is not one of the listed paths is replaced by the last
            // path selected from the list.
            if (cboOpticPath.Items.IndexOf(txtVal) == -1)
            {
                // Selecting by index changes Text to a listed value, so the TextChanged raised by
                // this assignment finds a match and stops.
                cboOpticPath.SelectedIndex = m_indexOpticPath;
            }
        }

        /// <summary>
        /// Switches between cuvette and normal mode. It sets the acquisition mode, file extension,
        /// label, enabled controls and path, then redraws the axes. Any mode change clears the
        /// blank.
        /// </summary>
        private void chkCuvette_CheckedChanged(object sender, EventArgs e)
        {
            Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            // Changing the mode invalidates existing standards, so the reset is offered first.
            // Answering No puts the checkbox back. A loaded curve sets the box while it is locked,
            // and its standards stay.
            if (Global.Variables.regressionPoints != 0 && chkCuvette.Enabled)
            {
                if (m_cancel)
                {
                    return;
                }

                btnResetAll_Click(sender, e);
                if (m_dialogResult == DialogResult.No)
                {
                    // Putting the checkbox back raises CheckedChanged again. m_cancel makes that
                    // nested call return at once.
                    m_cancel = true;
                    chkCuvette.Checked = !chkCuvette.Checked;
                    m_cancel = false;
                    return;
                }
            }

            Cursor = Cursors.WaitCursor;

            // A blank taken in another mode does not apply here, so a new blank is required before
            // Measure.
            m_isBlankDone = false;
            btnMeasure.Enabled = false;
            // The 30-minute blank reminder stops along with the blank.
            tmrBlank_TimeOut.Enabled = false;
            if (chkCuvette.Checked)
            {
                Global.Variables.archiveCurve.Acquisition_Mod = "Cuvette";
                grpCuvette.Enabled = true;
                // Cuvette mode and high concentration exclude each other.
                chkHigh_Concentration.Enabled = false;

                Global.Variables.opticPath = cboOpticPath.Text.Trim();
                lblAbsorbance.Text = "Abs (" + Global.Variables.proteinWave.ToString() + " nm) (" + cboOpticPath.Text + ")";
                lblAbsorbance.Left = txtAbsorbance.Left - lblAbsorbance.PreferredWidth - 10;

                // The file extension depends on both the assay named in the main form's title and
                // the mode: a "c" suffix for cuvette, "5" for high concentration, none for normal.
                if (Global.Variables.frmMyForm.Text.Contains("BCA"))
                {
                    Global.Variables.fileExtension = "6.bcac";
                }
                else if (Global.Variables.frmMyForm.Text.Contains("Lowry"))
                {
                    Global.Variables.fileExtension = "6.lowryc";
                }
                else if (Global.Variables.frmMyForm.Text.Contains("Bradford"))
                {
                    Global.Variables.fileExtension = "6.bradfordc";
                }
            }
            else
            {
                Global.Variables.archiveCurve.Acquisition_Mod = "Normal";
                grpCuvette.Enabled = false;
                chkHigh_Concentration.Enabled = true;

                // Normal mode records the path as 10 mm and leaves the path out of the label.
                Global.Variables.opticPath = "10 mm";
                lblAbsorbance.Text = "Abs (" + Global.Variables.proteinWave.ToString() + " nm)";
                lblAbsorbance.Left = txtAbsorbance.Left - lblAbsorbance.PreferredWidth - 10;

                if (Global.Variables.frmMyForm.Text.Contains("BCA"))
                {
                    Global.Variables.fileExtension = "6.bca";
                }
                else if (Global.Variables.frmMyForm.Text.Contains("Lowry"))
                {
                    Global.Variables.fileExtension = "6.lowry";
                }
                else if (Global.Variables.frmMyForm.Text.Contains("Bradford"))
                {
                    Global.Variables.fileExtension = "6.bradford";
                }

                // Leaving cuvette mode stops the heater monitor and the stirrer, and it unlocks
                // Blank, which heating had disabled.
                tmrThermalMonitor.Enabled = false;
                btnBlank.Enabled = true;
                // If heating was on, unchecking it raises chkTemperature_CheckedChanged, which
                // switches the heater off. Likewise, selecting None raises optStirSpeed_Changed,
                // which stops a running stirrer.
                chkTemperature.Checked = false;
                optStirSpeed_None.Checked = true;
                pnlMessage.Visible = false;
            }

            Global.Variables.bgImage_Blank = Global.Functions.Coordinate_System(((float)nmcMaxAbsorbance.Value));
            Bitmap bmp = new Bitmap(Global.Variables.bgImage_Blank);
            Graphics graph = Graphics.FromImage(bmp);
            graph.ResetTransform();
            graph.ScaleTransform(0.001f, 0.001f);
            Pen trace = new Pen(System.Drawing.Brushes.Black);
            trace.LineJoin = LineJoin.Round;

            float markerWave = Global.Variables.proteinWave;
            float markerTop = (float)nmcMaxAbsorbance.Value;
            Global.Functions.Draw_Line(ref graph, (float)nmcMaxAbsorbance.Value, ref trace, markerWave, markerTop, markerWave, 0);
            Global.Variables.bgImage_Blank = bmp;
            Global.Variables.bgImage_Chart = Global.Variables.bgImage_Blank;
            picSpectrum.Image = Global.Variables.bgImage_Chart;

            // The path list can be used only in cuvette mode.
            cboOpticPath.Enabled = chkCuvette.Checked;
            Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Switches between high concentration and normal mode. Unless history is being viewed it
        /// moves the beam. It also sets the acquisition mode and file extension, locks or unlocks
        /// cuvette mode and resets the axis range. Any change clears the blank.
        /// </summary>
        private void chkHigh_Concentration_CheckedChanged(object sender, EventArgs e)
        {
            Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            // As in the cuvette handler, the reset is offered when standards have been measured,
            // unless a loaded curve sets the box while it is locked.
            if (Global.Variables.regressionPoints != 0 && chkHigh_Concentration.Enabled)
            {
                if (m_cancel)
                {
                    return;
                }

                btnResetAll_Click(sender, e);
                if (m_dialogResult == DialogResult.No)
                {
                    // As in the cuvette handler, m_cancel makes the CheckedChanged raised by the
                    // next line return at once.
                    m_cancel = true;
                    chkHigh_Concentration.Checked = !chkHigh_Concentration.Checked;
                    m_cancel = false;
                    return;
                }
            }

            Cursor = Cursors.WaitCursor;

            m_isBlankDone = false;
            btnMeasure.Enabled = false;
            if (chkHigh_Concentration.Checked)
            {
                Global.Variables.archiveCurve.Acquisition_Mod = "High Concentration";

                if (!Global.Variables.viewHistory)
                {
                    // The message panel is shown while the beam moves, and DoEvents lets it paint
                    // first.
                    lblAction.Text = "Change measure path, please wait...";
                    lblScanType.Visible = false;
                    pnlMessage.Visible = true;
                    System.Windows.Forms.Application.DoEvents();
                    Global.Variables.myGPIO.MoveTo((int)(Global.MyEnum.BeamStatus.High_Conc));
                    // m_atHome records that the beam has left the normal position, so closing the
                    // form moves it back.
                    m_atHome = false;
                }

                chkCuvette.Enabled = false;

                if (Global.Variables.frmMyForm.Text.Contains("BCA"))
                {
                    Global.Variables.fileExtension = "6.bca5";
                }
                else if (Global.Variables.frmMyForm.Text.Contains("Lowry"))
                {
                    Global.Variables.fileExtension = "6.lowry5";
                }
                else if (Global.Variables.frmMyForm.Text.Contains("Bradford"))
                {
                    Global.Variables.fileExtension = "6.bradford5";
                }

                // High concentration allows an axis up to 500 with a starting view of 100. Normal
                // mode is limited to 100 and starts at 10.
                nmcMaxAbsorbance.Maximum = 500;
                // The new Value raises ValueChanged, which picks a step and redraws. Coming from
                // 10, 100 − 10 is more than 10, so the step becomes 10.
                nmcMaxAbsorbance.Value = 100;
            }
            else
            {
                Global.Variables.archiveCurve.Acquisition_Mod = "Normal";

                if (!Global.Variables.viewHistory)
                {
                    lblAction.Text = "Change measure path, please wait...";
                    lblScanType.Visible = false;
                    pnlMessage.Visible = true;
                    System.Windows.Forms.Application.DoEvents();

                    // Unchecking moves the beam back and marks it as home, so closing needs no
                    // extra move.
                    Global.Variables.myGPIO.MoveTo((int)(Global.MyEnum.BeamStatus.Normal));
                    m_atHome = true;
                }

                chkCuvette.Enabled = true;

                if (Global.Variables.frmMyForm.Text.Contains("BCA"))
                {
                    Global.Variables.fileExtension = "6.bca";
                }
                else if (Global.Variables.frmMyForm.Text.Contains("Lowry"))
                {
                    Global.Variables.fileExtension = "6.lowry";
                }
                else if (Global.Variables.frmMyForm.Text.Contains("Bradford"))
                {
                    Global.Variables.fileExtension = "6.bradford";
                }

                // Lowering Maximum first clamps a larger Value down to 100. That can raise
                // ValueChanged once before Value is set to 10.
                nmcMaxAbsorbance.Maximum = 100;
                nmcMaxAbsorbance.Value = 10;
            }
            pnlMessage.Visible = false;
            Cursor = Cursors.Arrow;
            
        }

        /// <summary>
        /// Turns the cuvette heater on or off, and starts or stops the thermal monitor that watches
        /// for the ready signal. The monitor timer runs at the default 100 ms interval, since the
        /// designer sets none.
        /// </summary>
        private void chkTemperature_CheckedChanged(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            Global.Functions.LOG(Global.Variables.nameCurrentMethod);

            m_HeatingTime = DateTime.Now;

            lblAction.Text = "Heating cuvette, Please wait ... (00 : 00 : 00)";
            lblScanType.Text = "Un-check the Heat to stop.";
            // The hint is centred in the message panel.
            lblScanType.Left = pnlMessage.Width / 2 - lblScanType.Width / 2;
            lblScanType.Visible = chkTemperature.Checked;
            tmrThermalMonitor.Enabled = chkTemperature.Checked;
            if (!tmrThermalMonitor.Enabled)
            {
                pnlMessage.Visible = false;
            }
            // Blank is locked while heating is on. Measure also still needs a blank taken in this
            // mode.
            btnBlank.Enabled = !chkTemperature.Checked;
            btnMeasure.Enabled = !chkTemperature.Checked && m_isBlankDone;

            System.Windows.Forms.Application.DoEvents();
            // The hardware command is sent after the UI has been updated and painted.
            Global.Variables.myGPIO.ThermalControl(chkTemperature.Checked);
            Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Updates the display and buttons for the clicked standard and loads its reading count
        /// into m_numberRecords. A click on column 1 opens the concentration cell for editing. The
        /// cell position is stored for gridStandards_Validated.
        /// </summary>
        private void gridStandards_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Editing is switched back off on every click and turned on again only for the
            // concentration column of a row that may be measured.
            gridStandards.EditMode = DataGridViewEditMode.EditProgrammatically;

            // A RowIndex of -1 is the header row.
            if (optSample.Checked || e.RowIndex == -1)
            {
                return;
            }
            else
            {
                // Delete starts disabled for every standard-mode click and is enabled below only
                // for rows that hold data.
                btnDeleteSelected.Enabled = false;
            }

            // With a loaded curve, only the calibration row responds to clicks.
            if (Global.Variables.useArchivedCurve && 8 != e.RowIndex)
            {
                return;
            }

            // Delete applies only to rows with a concentration or at least one reading.
            if ((Convert.ToDouble(gridStandards.Rows[e.RowIndex].Cells[1].Value) != 0)
                 || (Convert.ToInt32(gridStandards.Rows[e.RowIndex].Cells[2].Value) != 0))
            {
                btnDeleteSelected.Enabled = true;
            }
            Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            txtConcentration.Text = gridStandards.Rows[e.RowIndex].Cells[1].Value.ToString();

            txtAbsorbance.Text =gridStandards.Rows[e.RowIndex].Cells[3].Value.ToString();
            if ((e.RowIndex == 8) || (!Global.Variables.useArchivedCurve))
            {
                // This keeps btnMeasure_Click and the count check below in step with the clicked
                // row.
                m_numberRecords =  Convert.ToInt32(gridStandards.Rows[e.RowIndex].Cells[2].Value);
                if (e.ColumnIndex == 1)
                {
                    // Only the concentration column opens for editing, and only after a click on
                    // it.
                    gridStandards.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
                }
                // Measure needs fewer than five readings on the row, a blank taken in the current
                // mode, and the row's average not flagged as excluded.
                btnMeasure.Enabled = (m_numberRecords < 5) && m_isBlankDone && (Global.Variables.regression_availableOD[e.RowIndex, 0] == 0);
            }

            m_cell_collumnID = e.ColumnIndex;
            m_cell_rowID = e.RowIndex;
        }

        /// <summary>
        /// Keeps regression_Concentration in step with edits to the concentration column in
        /// standard mode, so the next fit uses the new value.
        /// </summary>
        private void gridStandards_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            // Text that does not convert to a number throws inside this block and is ignored.
            // Validated reports the bad input.
            try
            {
                // Edits in sample mode, or in other columns, are ignored.
                if (e.ColumnIndex == 1 && optStandard.Checked)
                {
                    // The calibration concentration is saved before the cell overwrites it, so
                    // Validated can restore it when the new value is rejected.
                    m_concentration = Global.Variables.regression_Concentration[8];
                    txtConcentration.Text = gridStandards.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    Global.Variables.regression_Concentration[e.RowIndex] = Convert.ToDouble(txtConcentration.Text);
                    if (Convert.ToDouble(txtConcentration.Text)!=0)
                    {
                        // A non-zero concentration gives Reset All something to clear.
                        btnResetAll.Enabled = true;
                    }
                }
                
            }
            catch (Exception)
            {
            }
        }

        private void gridStandards_CurrentCellChanged(object sender, EventArgs e)
        {
            // Validation runs only while the concentration cell was opened for editing by a click
            // in column 1.
            if (gridStandards.EditMode == DataGridViewEditMode.EditProgrammatically)
            {
                return;
            }

            gridStandards_Validated(sender, e);
        }

        private void gridStandards_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
        }

        private void gridStandards_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            // Only digits, the decimal point and backspace (0x8) reach the cell. Every other key
            // is swallowed.
            if (Information.IsNumeric(e.KeyChar) != true)
            {
                if (e.KeyChar.ToString() != ".")
                {
                    if (e.KeyChar != 0x8)
                    {
                        e.Handled = true;
                    }
                }
            }
            if (e.KeyChar.ToString() == "." && sender.ToString().Length == 0)
            {
                if (sender.ToString().IndexOf(".") != -1)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Checks and tidies the value in the last clicked cell once editing ends, either when the
        /// grid loses focus or on a cell change while editing is on. For the calibration row of a
        /// loaded curve it also applies the one-point adjustment.
        /// </summary>
        private void gridStandards_Validated(object sender, EventArgs e)
        {
            Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            // Outside editing the grid holds only values set by code, so there is nothing to
            // check.
            if (gridStandards.EditMode == DataGridViewEditMode.EditProgrammatically)
            {
                return;
            }

            // Without a loaded curve the table has no row 8 to check.
            if (gridStandards.Rows.Count == 8 && (m_cell_rowID == 8))
            {
                return;
            }
            
            // Only the stored cell is checked, even if focus has since moved to another cell.
            string input = gridStandards.Rows[m_cell_rowID].Cells[m_cell_collumnID].Value.ToString();
            bool IsRepeating = false;

            if (Information.IsNumeric(input) == true)
            {
                #region regression_Concentration in standard table

                // Row 8, column 1 holds the concentration for the one-point adjustment of a loaded
                // curve. It must match one of the eight loaded standards.
                if (m_cell_rowID == 8 && m_cell_collumnID == 1)
                {
                    // This copy of the eight loaded concentrations is used below to check that the
                    // entry is one of them.
                    double[] regressionC = new double[8];
                    int i;
                    for (i = 0;  i <= 7; i++)
                    {
                        regressionC[i] = Global.Variables.regression_Concentration[i];
                        // A loaded standard whose concentration matches but whose absorbance is 0
                        // cannot anchor the adjustment. The calibration value is then rolled back
                        // to the one saved in CellValueChanged, or to 0 if nothing has been
                        // measured on row 8 yet.
                        if (Global.Variables.regression_Concentration[i] == Convert.ToDouble(input) && (0 != Global.Variables.regression_Concentration[i])
                            && (0 == Convert.ToDouble(gridStandards.Rows[i].Cells[3].Value)))
                        {
                            System.Windows.Forms.MessageBox.Show("Please enter a concentration that it is with a valid absorbance.", "Enter Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            if (Convert.ToInt32(gridStandards.Rows[8].Cells[2].Value) > 0)
                            {
                                gridStandards.Rows[m_cell_rowID].Cells[m_cell_collumnID].Value = m_concentration;
                                Global.Variables.regression_Concentration[8] = m_concentration;
                                txtConcentration.Text = gridStandards.Rows[m_cell_rowID].Cells[m_cell_collumnID].Value.ToString();
                            }
                            else
                            {
                                gridStandards.Rows[m_cell_rowID].Cells[m_cell_collumnID].Value = 0;
                                txtConcentration.Text = Convert.ToString(0);
                            }

                            return;
                        }
                    }
                    if (Global.Variables.useArchivedCurve)
                    {
                        // The match is an exact double comparison, so 25 matches 25.0 but not
                        // 25.001.
                        IsRepeating = Enumerable.Contains(regressionC, Convert.ToDouble(input));
                        if (IsRepeating == false)
                        {
                            System.Windows.Forms.MessageBox.Show("Please enter a concentration that it is with a valid absorbance.", "Enter Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            if (Convert.ToInt32(gridStandards.Rows[8].Cells[2].Value) > 0)
                            {
                                gridStandards.Rows[m_cell_rowID].Cells[m_cell_collumnID].Value = m_concentration;
                                Global.Variables.regression_Concentration[8] = m_concentration;
                                txtConcentration.Text = gridStandards.Rows[m_cell_rowID].Cells[m_cell_collumnID].Value.ToString();
                            }
                            else
                            {
                                gridStandards.Rows[m_cell_rowID].Cells[m_cell_collumnID].Value = 0;
                                txtConcentration.Text = Convert.ToString(0);
                            }
                            return;
                        }
                        
                        // Until the calibration row has a reading, the table shows the loaded
                        // absorbances unchanged.
                        if (Convert.ToInt32(gridStandards.Rows[8].Cells[2].Value) == 0)
                        {
                            int standard = 0;
                            for (standard = 0; standard <= 7; standard++)
                            {
                                gridStandards.Rows[standard].Cells[3].Value = Global.Variables.regression_OpticalDensity_Load[standard,0];
                            }
                            return;
                        }
                        else
                        {
                            // The shift starts from a fresh copy of the loaded absorbances, so
                            // repeated adjustments do not pile up.
                            double[,] regressionOD = new double[9, 6];
                            for (int row = 0; row <= 8; row++)
                            {
                                for (int slot = 0; slot <= 5; slot++)
                                {
                                    regressionOD[row, slot] = Global.Variables.regression_OpticalDensity_Load[row, slot];
                                }
                            }

                            for (i = 0; i <= 7; i++)
                            {
                                // The adjustment moves the whole curve by the difference between
                                // the loaded absorbance of the matching standard and the value
                                // held for row 8. If the loaded value is 0.800 and row 8 holds
                                // 0.750, every non-zero standard is lowered by 0.050.
                                if (Global.Variables.regression_Concentration[i] == Global.Variables.regression_Concentration[8])
                                {
                                    double diffValue = regressionOD[i, 0] - Global.Variables.regression_OpticalDensity[8, 0];
                                    
                                    for (int j = 0; j <= 7; j++)
                                    {
                                        if (0 != Global.Variables.regression_OpticalDensity[j, 0])
                                        {
                                            regressionOD[j, 0] = regressionOD[j, 0] - diffValue;
                                            gridStandards.Rows[j].Cells[3].Value = string.Format("{0:F3}", regressionOD[j, 0]);
                                        }
                                    }

                                    // The do-while always counts Standard 0, then each following
                                    // standard until the first zero concentration. Concentrations
                                    // 0, 25, 125, 250, 0 give 4 points.
                                    Global.Variables.regressionPoints = 0;
                                    i = 0;
                                    do
                                    {
                                        Global.Variables.regressionPoints += 1;
                                        i += 1;
                                    } while ((i != 8) && Global.Variables.regression_Concentration[i] != 0);

                                    if (0 == Global.Variables.regressionCoefficient && (!Global.Variables.useArchivedCurve))
                                    {
                                        lblRsquared.Text = "0";
                                        optSample.Enabled = false;
                                    }
                                    else
                                    {
                                        lblRsquared.Text = string.Format("{0:F3}", Global.Variables.regressionCoefficient);
                                        optSample.Enabled = true;
                                    }
                                    // Only the first standard that matches the calibration
                                    // concentration is used.
                                    break;
                                }
                            }
                        }
                    }
                    
                }


                #endregion

                // The accepted number is tidied before it is written back: ".5" becomes "0.5",
                // "5." becomes "5", "007" becomes "7" and "1.500" becomes "1.5".
                int dotIndex = 0;
                if ("" == input)
                {
                    input = "0";
                }
                dotIndex = input.IndexOf(".");
                if ((dotIndex == 0))
                {
                    input = '0' + input;
                }
                else if ((dotIndex == (input.Length - 1)))
                {
                    input = input.Substring(0, dotIndex);
                }

                // Leading zeros are dropped, but a zero directly before the decimal point is kept,
                // so "00.5" ends as "0.5".
                while (("0" == input.Substring(0, 1)) && (input.Length > 1 && (1 != input.IndexOf("."))))
                {
                    input = input.Substring(1);
                }

                // Without a dot, dotIndex is -1 and the loop does not run, so whole numbers keep
                // their trailing zeros and "100" stays "100".
                dotIndex = input.IndexOf(".");
                while ((0 < dotIndex) && (dotIndex < (input.Length - 1)) && (("0" == input.Substring(input.Length - 1, 1))
                    || ("." == input.Substring(input.Length - 1, 1))))
                {
                    input = input.Substring(0, input.Length - 1);
                }

                gridStandards.Rows[m_cell_rowID].Cells[m_cell_collumnID].Value = input;
                txtConcentration.Text = input;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Input is wrong, please enter a number greater than zero", "Waring", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                gridStandards.Rows[m_cell_rowID].Cells[m_cell_collumnID].Value = 0;
                txtConcentration.Text = Convert.ToString(0);
            }

        }

        /// <summary>
        /// Snaps the axis maximum to the step of its band and changes the step as the value crosses
        /// band edges. It then redraws the axes with the assay marker and, if a record exists, the
        /// latest curve.
        /// </summary>
        private void nmcMaxAbsorbance_ValueChanged(object sender, EventArgs e)
        {
            Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            
            if (Global.Variables.isFormLoading)
            {
                return;
            }

            if (m_ChangeSteps)
            {
                m_ChangeSteps = !m_ChangeSteps;
                return;
            }

            // This ladder sets the spinner's step from the band the new value falls in: 0.5 below
            // 10, 1 up to 30, 2 up to 60, 5 up to 90, 10 up to 200 and 20 up to 500. Assigning
            // Value inside this handler raises ValueChanged again, so m_ChangeSteps is set first
            // and the nested call only clears it and returns.
            if (m_nmcMaxAbsorbanceValue > (float)nmcMaxAbsorbance.Value)
            {
                m_ChangeSteps = true;
                if (nmcMaxAbsorbance.Value < 10)
                {
                    // Example: stepping down from 10 with a step of 1 gives 9, which is below 9.5,
                    // so the step becomes 0.5.
                    if ((float)nmcMaxAbsorbance.Value < m_nmcMaxAbsorbanceValue -0.5)
                    {
                        nmcMaxAbsorbance.Increment = (decimal)0.5;
                    }
                    else if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment != 0)
                    {
                        // When the typed value is off the current step, it is cut down to a
                        // multiple of the step and then moved up one step. With a step of 0.5, 9.7
                        // becomes 9.5 and then 10.0.
                        nmcMaxAbsorbance.Value -= nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment;
                        nmcMaxAbsorbance.Value += nmcMaxAbsorbance.Increment;
                    }
                }
                else if (m_nmcMaxAbsorbanceValue == 10 && (m_nmcMaxAbsorbanceValue - (float)nmcMaxAbsorbance.Value == (float)nmcMaxAbsorbance.Increment))
                {
                    nmcMaxAbsorbance.Value = (decimal)9.5;
                    nmcMaxAbsorbance.Increment = (decimal)0.5;
                }
                else if (nmcMaxAbsorbance.Value < 30)
                {
                    // Example: stepping down from 30 with a step of 2 gives 28, which is below 29,
                    // so the step becomes 1.
                    if ((float)nmcMaxAbsorbance.Value < m_nmcMaxAbsorbanceValue - 1.0)
                    {
                        nmcMaxAbsorbance.Increment = (decimal)1.0;
                    }
                    else if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment != 0)
                    {
                        nmcMaxAbsorbance.Value -= nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment;
                        nmcMaxAbsorbance.Value += nmcMaxAbsorbance.Increment;
                    }
                }
                else if (m_nmcMaxAbsorbanceValue == 30 && (m_nmcMaxAbsorbanceValue - (float)nmcMaxAbsorbance.Value == (float)nmcMaxAbsorbance.Increment))
                {
                    nmcMaxAbsorbance.Value = (decimal)29.0;
                    nmcMaxAbsorbance.Increment = (decimal)1.0;
                }
                else if (nmcMaxAbsorbance.Value < 60)
                {
                    // Example: stepping down from 60 with a step of 5 gives 55, which is below 58,
                    // so the step becomes 2.
                    if ((float)nmcMaxAbsorbance.Value < m_nmcMaxAbsorbanceValue - 2.0)
                    {
                        nmcMaxAbsorbance.Increment = (decimal)2.0;
                    }
                    else if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment != 0)
                    {
                        nmcMaxAbsorbance.Value -= nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment;
                        nmcMaxAbsorbance.Value += nmcMaxAbsorbance.Increment;
                    }
                }
                else if (m_nmcMaxAbsorbanceValue == 60 && (m_nmcMaxAbsorbanceValue - (float)nmcMaxAbsorbance.Value == (float)nmcMaxAbsorbance.Increment))
                {
                    nmcMaxAbsorbance.Value = (decimal)58.0;
                    nmcMaxAbsorbance.Increment = (decimal)2.0;
                }
                else if (nmcMaxAbsorbance.Value < 90)
                {
                    // Example: stepping down from 90 with a step of 10 gives 80, which is below
                    // 85, so the step becomes 5.
                    if ((float)nmcMaxAbsorbance.Value < m_nmcMaxAbsorbanceValue - 5.0)
                    {
                        nmcMaxAbsorbance.Increment = (decimal)5.0;
                    }
                    else if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment != 0)
                    {
                        nmcMaxAbsorbance.Value -= nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment;
                        nmcMaxAbsorbance.Value += nmcMaxAbsorbance.Increment;
                    }
                }
                else if (m_nmcMaxAbsorbanceValue == 90 && (m_nmcMaxAbsorbanceValue - (float)nmcMaxAbsorbance.Value == (float)nmcMaxAbsorbance.Increment))
                {
                    nmcMaxAbsorbance.Value = (decimal)85.0;
                    nmcMaxAbsorbance.Increment = (decimal)5.0;
                }
                else if (nmcMaxAbsorbance.Value < 200)
                {
                    // Example: stepping down from 200 with a step of 20 gives 180, which is below
                    // 190, so the step becomes 10.
                    if ((float)nmcMaxAbsorbance.Value < m_nmcMaxAbsorbanceValue - 10.0)
                    {
                        nmcMaxAbsorbance.Increment = (decimal)10.0;
                    }
                    else if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment != 0)
                    {
                        nmcMaxAbsorbance.Value -= nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment;
                        nmcMaxAbsorbance.Value += nmcMaxAbsorbance.Increment;
                    }
                }
                else if (m_nmcMaxAbsorbanceValue == 200 && (m_nmcMaxAbsorbanceValue - (float)nmcMaxAbsorbance.Value == (float)nmcMaxAbsorbance.Increment))
                {
                    nmcMaxAbsorbance.Value = (decimal)190.0;
                    nmcMaxAbsorbance.Increment = (decimal)10.0;
                }
                else if (nmcMaxAbsorbance.Value < 500)
                {
                    // Stepping down from 500 with a step of 20 gives 480, which is not below 480
                    // and is a multiple of 20, so nothing changes.
                    if ((float)nmcMaxAbsorbance.Value < m_nmcMaxAbsorbanceValue - 20.0)
                    {
                        nmcMaxAbsorbance.Increment = (decimal)20.0;
                    }
                    else if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment != 0)
                    {
                        nmcMaxAbsorbance.Value -= nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment;
                        nmcMaxAbsorbance.Value += nmcMaxAbsorbance.Increment;
                    }
                }
                else if (m_nmcMaxAbsorbanceValue == 500 && (m_nmcMaxAbsorbanceValue - (float)nmcMaxAbsorbance.Value == (float)nmcMaxAbsorbance.Increment))
                {
                    nmcMaxAbsorbance.Value = 480.0M;
                    nmcMaxAbsorbance.Increment = (decimal)20.0;
                }
                m_ChangeSteps = false;
            }
            else if (m_nmcMaxAbsorbanceValue < (float)nmcMaxAbsorbance.Value)
            {
                m_ChangeSteps = true;
                // Going up, a value that is off the current step is only cut down to a multiple of
                // it, with no extra step. With a step of 10, 135 becomes 130. Crossing a band edge
                // by one old step jumps to the first value of the coarser band, for example 10.5
                // from 10 becomes 11 with a step of 1.
                if (m_nmcMaxAbsorbanceValue == 200 && (float)(nmcMaxAbsorbance.Value - nmcMaxAbsorbance.Increment) == m_nmcMaxAbsorbanceValue)
                {
                    // Example: from 200 with a step of 10, the next step up is 210, so the value
                    // jumps to 220 with a step of 20.
                    nmcMaxAbsorbance.Value = (decimal)220.0;
                    nmcMaxAbsorbance.Increment = (decimal)20.0;
                }
                else if (nmcMaxAbsorbance.Value > 200)
                {
                    // A jump of more than one new step above the old value, such as typing 350
                    // after 100, only sets the step to 20.
                    if ((float)(nmcMaxAbsorbance.Value - 20) > m_nmcMaxAbsorbanceValue)
                    {
                        nmcMaxAbsorbance.Increment = (decimal)20.0;
                    }
                    else if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment != 0)
                    {
                        nmcMaxAbsorbance.Value -= nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment;
                    }
                }
                else if (m_nmcMaxAbsorbanceValue == 90 && (float)(nmcMaxAbsorbance.Value - nmcMaxAbsorbance.Increment) == m_nmcMaxAbsorbanceValue)
                {
                    // Example: from 90 with a step of 5, 95 jumps to 100 with a step of 10.
                    nmcMaxAbsorbance.Value = (decimal)100.0;
                    nmcMaxAbsorbance.Increment = (decimal)10.0;
                }
                else if (nmcMaxAbsorbance.Value > 90)
                {
                    if ((float)(nmcMaxAbsorbance.Value - 10) > m_nmcMaxAbsorbanceValue)
                    {
                        nmcMaxAbsorbance.Increment = (decimal)10.0;
                    }
                    else if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment != 0)
                    {
                        nmcMaxAbsorbance.Value -= nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment;
                    }
                }
                else if (m_nmcMaxAbsorbanceValue == 60 && (float)(nmcMaxAbsorbance.Value - nmcMaxAbsorbance.Increment) == m_nmcMaxAbsorbanceValue)
                {
                    // Example: from 60 with a step of 2, 62 jumps to 65 with a step of 5.
                    nmcMaxAbsorbance.Value = (decimal)65.0;
                    nmcMaxAbsorbance.Increment = (decimal)5.0;
                }
                else if (nmcMaxAbsorbance.Value > 60)
                {
                    if ((float)(nmcMaxAbsorbance.Value - 5) > m_nmcMaxAbsorbanceValue)
                    {
                        nmcMaxAbsorbance.Increment = (decimal)5.0;
                    }
                    else if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment != 0)
                    {
                        nmcMaxAbsorbance.Value -= nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment;
                    }
                }
                else if (m_nmcMaxAbsorbanceValue == 30 && (float)(nmcMaxAbsorbance.Value - nmcMaxAbsorbance.Increment) == m_nmcMaxAbsorbanceValue)
                {
                    // Example: from 30 with a step of 1, 31 jumps to 32 with a step of 2.
                    nmcMaxAbsorbance.Value = (decimal)32.0;
                    nmcMaxAbsorbance.Increment = (decimal)2.0;
                }
                else if (nmcMaxAbsorbance.Value > 30)
                {
                    if ((float)(nmcMaxAbsorbance.Value - 2) > m_nmcMaxAbsorbanceValue)
                    {
                        nmcMaxAbsorbance.Increment = (decimal)2.0;
                    }
                    else if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment != 0)
                    {
                        nmcMaxAbsorbance.Value -= nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment;
                    }
                }
                else if (m_nmcMaxAbsorbanceValue == 10 && (float)(nmcMaxAbsorbance.Value - nmcMaxAbsorbance.Increment) == m_nmcMaxAbsorbanceValue)
                {
                    nmcMaxAbsorbance.Value = (decimal)11.0;
                    nmcMaxAbsorbance.Increment = (decimal)1.0;
                }
                else if (nmcMaxAbsorbance.Value>10)
                {
                    if ((float)(nmcMaxAbsorbance.Value - 1) > m_nmcMaxAbsorbanceValue)
                    {
                        nmcMaxAbsorbance.Increment = (decimal)1.0;
                    }
                    else if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment != 0)
                    {
                        nmcMaxAbsorbance.Value -= nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment;
                    }
                }
                else if (m_nmcMaxAbsorbanceValue == 1 && (float)(nmcMaxAbsorbance.Value - nmcMaxAbsorbance.Increment) == m_nmcMaxAbsorbanceValue)
                {
                    // From 1 with a step of 0.5, the value stays at 1.5 and the step stays 0.5.
                    nmcMaxAbsorbance.Value = 1.5M;
                    nmcMaxAbsorbance.Increment = (decimal)0.5;
                }

                m_ChangeSteps = false;

            }
                        
            // The previous value is recorded only after the ladder has run, so the next change is
            // compared against the value actually shown.
            m_nmcMaxAbsorbanceValue = (float)nmcMaxAbsorbance.Value;
            #region Display on Line plot
            Global.Variables.bgImage_Blank = Global.Functions.Coordinate_System(((float)nmcMaxAbsorbance.Value));
            Bitmap bmp = new Bitmap(Global.Variables.bgImage_Blank);
            Graphics graph = Graphics.FromImage(bmp);
            graph.ResetTransform();
            graph.ScaleTransform(0.001f, 0.001f);
            Pen trace = new Pen(System.Drawing.Brushes.Black);
            trace.LineJoin = LineJoin.Round;

            float markerWave = Global.Variables.proteinWave;
            float markerTop = (float)nmcMaxAbsorbance.Value;
            Global.Functions.Draw_Line(ref graph, (float)nmcMaxAbsorbance.Value, ref trace, markerWave, markerTop, markerWave, 0);
            Global.Variables.bgImage_Blank = bmp;
            Global.Variables.bgImage_Chart = Global.Variables.bgImage_Blank;
            picSpectrum.Image = Global.Variables.bgImage_Chart;

            // When no record exists yet, only the empty axes are redrawn.
            if (m_numberRecords > 0)
            {
                // The latest curve is drawn over the freshly drawn axes.
                Prepare_Spectrum_Curve();
            }

            picSpectrum.Refresh();
            #endregion 
        }

        private void optStirSpeed_Changed(object sender, EventArgs e)
        {
            Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            // Each switch raises CheckedChanged on both the old and the new button. Acting only
            // when the sender is not the checked button sends the stir command once.
            if (optStirSpeed_Low.Checked && ((RadioButton)sender).Text != optStirSpeed_Low.Text)
            {
                Global.Variables.myGPIO.StirControl((int)(Global.MyEnum.StirSpeed.LOW));
                return;
            }
            else if (optStirSpeed_High.Checked && ((RadioButton)sender).Text != optStirSpeed_High.Text)
            {
                Global.Variables.myGPIO.StirControl((int)(Global.MyEnum.StirSpeed.HIGH));
                return;
            }
            else if (optStirSpeed_None.Checked && ((RadioButton)sender).Text != optStirSpeed_None.Text)
            {
                Global.Variables.myGPIO.StirControl((int)(Global.MyEnum.StirSpeed.OFF));
                return;
            }
        }

        /// <summary>
        /// Handles CheckedChanged, so it runs both when Standard is checked and when it is
        /// unchecked. While the table shows samples, it rebuilds the standard table from the shared
        /// arrays. In every case it re-enables the mode controls that fit the current acquisition
        /// mode and clears isSampleMod.
        /// </summary>
        private void optStandard_Click(object sender, EventArgs e)
        {
            Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            // grpSample being enabled means the table currently shows samples. The standard table
            // is rebuilt from the regression arrays, counting readings in slots 1 to 5 up to the
            // first empty slot.
            if (grpSample.Enabled)
            {
                grpStandards.Text = "Standard";
                gridStandards.Rows.Clear();
                gridStandards.Columns[0].Width = 65;
                gridStandards.Columns[1].HeaderText = "Conc.";
                gridStandards.Columns[1].Width = 50;
                gridStandards.Columns[2].HeaderText = "#";
                // The header names the assay wavelength, for example "A562 (Ave)" for BCA.
                gridStandards.Columns[3].HeaderText = "A" + Global.Variables.proteinWave.ToString() + " (Ave)";
                gridStandards.Columns[3].Width = 85;

                for (int i = 0; i <= 7; i++)
                {
                    gridStandards.Rows.Add();
                    gridStandards.Rows[i].Cells[0].Value = "Standard " + i.ToString();
                    
                    // Concentrations come straight from the shared array, so values entered before
                    // switching modes reappear.
                    gridStandards.Rows[i].Cells[1].Value = Global.Variables.regression_Concentration[i];
                    if (Global.Variables.useArchivedCurve)
                    {
                        gridStandards.Rows[i].Cells[2].Value = "SDT";
                    }
                    else
                    {
                        gridStandards.Rows[i].Cells[2].Value = 0;
                        for (int j = 1; j <= 5; j++)
                        {
                            if (Global.Variables.regression_OpticalDensity[i, j] == 0)
                            {
                                break;
                            }
                            gridStandards.Rows[i].Cells[2].Value = Convert.ToInt32(gridStandards.Rows[i].Cells[2].Value) + 1;
                        }
                    }

                    if (Global.Variables.regression_OpticalDensity[i, 0] == 0)
                    {
                        gridStandards.Rows[i].Cells[3].Value = "0";
                    }
                    else
                    {
                        gridStandards.Rows[i].Cells[3].Value = Global.Variables.regression_OpticalDensity[i, 0].ToString("0.000");
                    }
                }

                if (Global.Variables.useArchivedCurve)
                {
                    gridStandards.Rows.Add();
                    gridStandards.Rows[8].Cells[0].Value = "Calibration";
                    gridStandards.Rows[8].Cells[1].Value = Global.Variables.regression_Concentration[8];
                    gridStandards.Rows[8].Cells[2].Value = 0;

                    for (int j = 1; j <= 5; j++)
                    {
                        if (Global.Variables.regression_OpticalDensity[8, j] == 0)
                        {
                            break;
                        }
                        gridStandards.Rows[8].Cells[2].Value = Convert.ToInt32(gridStandards.Rows[8].Cells[2].Value) + 1;
                    }
                    double calibrationOD = Global.Variables.regression_OpticalDensity[8, 0];
                    // A calibration average flagged as excluded is shown as 0.
                    calibrationOD = calibrationOD * (1 - Global.Variables.regression_availableOD[8, 0]);
                    if (calibrationOD == 0)
                    {
                        gridStandards.Rows[8].Cells[3].Value = "0";
                    }
                    else
                    {
                        gridStandards.Rows[8].Cells[3].Value = calibrationOD.ToString("0.000");
                    }
                }

                btnResetAll.Enabled =  true;
                btnDeleteSelected.Enabled = true;

                grpSample.Enabled = false;
                // Measure needs a blank taken in the current mode.
                btnMeasure.Enabled = m_isBlankDone;
                Global.Variables.isStandardMod = true;

                btnBlank.Enabled = true;
                txtAbsorbance.Text = gridStandards.Rows[0].Cells[3].Value.ToString();
                txtConcentration.Text = gridStandards.Rows[0].Cells[1].Value.ToString();
                // Delete is available only for standards measured here, not for a loaded curve.
                btnDeleteSelected.Enabled = !Global.Variables.useArchivedCurve;
                btnStandard_Load.Enabled = true;
                btnClearData.Enabled = !optStandard.Checked;
            }

            // The mode controls are re-enabled to match the current acquisition mode. Cuvette and
            // high concentration exclude each other.
            if (Global.Variables.archiveCurve.Acquisition_Mod == "Cuvette")
            {
                chkCuvette.Enabled = true;
                grpCuvette.Enabled = true;
                chkHigh_Concentration.Enabled = false;
            }
            else if (Global.Variables.archiveCurve.Acquisition_Mod == "High Concentration")
            {
                chkCuvette.Enabled = false;
                grpCuvette.Enabled = false;
                chkHigh_Concentration.Enabled = true;
            }
            else
            {
                chkCuvette.Enabled = true;
                grpCuvette.Enabled = true;
                chkHigh_Concentration.Enabled = true;
            }

            Global.Variables.isSampleMod = false;
        }

        /// <summary>
        /// Switches the table to sample records. It clears the table, relabels the columns and
        /// gives it its empty size. It then locks the standard-only controls and the mode
        /// checkboxes.
        /// </summary>
        private void optSample_Click(object sender, EventArgs e)
        {
            Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            // CheckedChanged also fires when the button is unchecked. The isSampleMod flag stops
            // the sample table from being rebuilt twice.
            if (Global.Variables.isSampleMod )
            {
                return;
            }

            // Record numbering restarts with the new table.
            m_numberRecords = 0;
            gridStandards.EditMode = DataGridViewEditMode.EditProgrammatically;
            grpStandards.Text = "Sample";
            gridStandards.Rows.Clear();
            m_cell_collumnID = 0;
            m_cell_rowID = 0;
            gridStandards.Columns[0].Width = 90;
            gridStandards.Columns[1].HeaderText = "Conc.";
            gridStandards.Columns[1].Width = 50;
            // Sample rows show single readings, so the header has no " (Ave)".
            gridStandards.Columns[3].HeaderText = "A" + Global.Variables.proteinWave.ToString();
            gridStandards.Columns[3].Width = 60;

            // Eight empty rows, or nine with a loaded curve, give the table the same height as the
            // standard view. Update_Displaying_Sample trims back to this size as records are
            // added.
            for (int i = 0; i <= 7; i++)
            {
                gridStandards.Rows.Add();
            }

            if (Global.Variables.useArchivedCurve)
            {
                gridStandards.Rows.Add();
            }

            btnResetAll.Enabled =  false;

            btnDeleteSelected.Enabled = false;

            grpSample.Enabled = true;
            // Loading a curve is blocked while samples are shown.
            btnStandard_Load.Enabled = false;
            btnClearData.Enabled = !optStandard.Checked;
            // Measuring samples needs both a blank and a fit with a non-zero R².
            if (m_isBlankDone)
            {
                btnMeasure.Enabled = (0 != Global.Variables.regressionCoefficient);
            }
            txtAbsorbance.Text = string.Empty;
            txtConcentration.Text = string.Empty;
            Global.Variables.isStandardMod = false;
            Global.Variables.isSampleMod = true;

            // The mode is fixed while samples are measured against the curve.
            chkCuvette.Enabled = false;
            grpCuvette.Enabled = false;
            chkHigh_Concentration.Enabled = false;
        }

        #region Timer Events
        private void tmrBlank_TimeOut_Tick(object sender, EventArgs e)
        {
            // The reminder is shown once, more than 30 minutes after the last blank. Then the
            // timer stops until the next blank restarts it.
            if (30 < Global.Functions.Diff_Time(DateInterval.Minute, m_blankTime))
            {
                tmrBlank_TimeOut.Enabled = false;
                lblBlank_TimeOut.Visible = true;
            }
        }

        /// <summary>
        /// SystemTimer calls this every second; the designer starts it enabled.
        /// </summary>
        private void tmrClock(object sender, System.EventArgs e)
        {
            lblClock.Text = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
        }

        /// <summary>
        /// Refreshes the elapsed heating time on each tick and keeps the message panel visible
        /// while heating.
        /// </summary>
        private void tmrThermalMonitor_Tick(object sender, EventArgs e)
        {
            string strTime = Global.Functions.Elapse(m_HeatingTime);
            lblAction.Text = "Heating cuvette, Please wait ... (" + strTime + ")";

            pnlMessage.Visible = true;
            // Bit 0 of the GPIO controller going to 1 ends the wait. The timer stops and Blank is
            // enabled again.
            if (1 == Global.Variables.gpioController.getValueBit(0))
            {
                tmrThermalMonitor.Enabled = false;
                btnBlank.Enabled = true;
                pnlMessage.Visible = false;
            }
        }

        #endregion
        /// <summary>
        /// Keeps the number box in step with the typed sample ID. Nothing is done before the first
        /// record or in history view.
        /// </summary>
        private void txtSampleID_TextChanged(object sender, EventArgs e)
        {
            Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            if (gridStandards.Rows.Count == 0 || m_numberRecords == 0 || Global.Variables.viewHistory)
            {
                return;
            }

            // The record number is shown only when the typed ID equals the top row's name cell.
            // Otherwise it falls back to 0.
            if (txtSampleID.Text.Trim() == gridStandards.Rows[0].Cells[0].Value.ToString())
            {
                txtIDNumber.Text = gridStandards.Rows[0].Cells[2].Value.ToString();
            }
            else
            {
                txtIDNumber.Text = "0";
            }
        }

        #endregion
        #region  Private Functions

        /// <summary>
        /// Resets the per-session state for Close, Clear Data Table and Reset All. It clears the
        /// curve lists and dictionary, the record count, the measurement arrays and the export
        /// data, and in standard mode the whole regression. The chart returns to the clean axes.
        /// </summary>
        private void formInitialization()
        {
            Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            Global.Variables.curveNameList.Clear();
            Global.Variables.curveDictionary.Clear();

            // The demo usage counter is increased by the records made before m_numberRecords is
            // reset below. The order of these two steps matters.
            if (Global.Variables.isDemoSystem && m_numberRecords > 0 && !Global.Variables.viewHistory && Global.Variables.numberMeasurementsAllowed > 0)
            {
                Global.Variables.numberMeasurementsPreformed += m_numberRecords;
                Global.Functions.RegKey_Update();
            }

            txtIDNumber.Text = "0";
            m_numberRecords = 0;
            Global.Functions.Array_CleanUp(Global.Variables.MEASURE_SCAN);
            
            // btnReport_Click rebuilds the export data from the table on each export.
            Global.Variables.dataForExport = null;

            // The regression data is wiped only in standard mode. Clearing the sample table keeps
            // the curve so samples can continue.
            if (optStandard.Checked)
            {
                Array.Clear(Global.Variables.regression_Concentration, 0, Global.Variables.regression_Concentration.Length);
                Array.Clear(Global.Variables.regression_OpticalDensity, 0, Global.Variables.regression_OpticalDensity.Length);
                Array.Clear(Global.Variables.regression_availableOD, 0, Global.Variables.regression_availableOD.Length);
                Global.Variables.regressionCoefficient = 0.0;
                Global.Variables.regressionIntercept = 0;
                Global.Variables.regressionSlope = 0;
                Global.Variables.regressionPoints = 0;
                lblRsquared.Text = "0";

                // The table height returns to the eight-row size.
                grpStandards.Height = 205;
            }

            txtAbsorbance.Text = "";
            txtConcentration.Text = "";
            btnClearData.Enabled = false;
            btnReport.Enabled = false;

            // Standard mode is unlocked again after the first sample had locked it.
            optStandard.Enabled = true;

            // After a reset, nothing is marked as unsaved.
            Global.Variables.isDataArchived = true;
            picSpectrum.Image = Global.Variables.bgImage_Blank;
            Global.Variables.bgImage_Chart = picSpectrum.Image;
            picSpectrum.Refresh();
        }
        /// <summary>
        /// Draws the current curve over a copy of the clean axes and shows the result. The clean
        /// background is left untouched for the next redraw.
        /// </summary>
        private void Prepare_Spectrum_Curve()
        {
            Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            if (m_numberRecords == 0)
            {
                return;
            }

            float yMax = Convert.ToSingle(nmcMaxAbsorbance.Value);

            // Drawing on a copy keeps bgImage_Blank free of curves.
            Bitmap bmp = new Bitmap(Global.Variables.bgImage_Blank);
            Graphics graph = Graphics.FromImage(bmp);
            graph.ResetTransform();
            graph.ScaleTransform(0.001f, 0.001f);
            Pen trace = new Pen(System.Drawing.Brushes.Black);
            trace.Width = 1.0F;
            trace.LineJoin = LineJoin.Round;
            if (optSample.Checked)
            {
                // In sample mode the curve shown is the latest record's, looked up by
                // m_numberRecords.
                Global.Variables.myCurveArray = Global.Variables.curveDictionary[m_numberRecords].Data_1;
            }
            
            // In standard mode myCurveArray still holds the scan made in btnMeasure_Click, so the
            // last standard reading is the one drawn.
            Global.Functions.Draw_Curve_Absorbance(graph, trace);

            Global.Variables.bgImage_Chart = bmp;
            picSpectrum.Image = Global.Variables.bgImage_Chart;
        }

        /// <summary>
        /// Sets the assay wavelength and plotted range for the given assay type, stores the pixel
        /// positions, and updates the absorbance label and the column header. An unknown type
        /// leaves the wavelength and range as they were.
        /// </summary>
        private void ProteinType_Selected(int type)
        {
            Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            
            int baselineWvlen = 0;
            string strAbsType;

            // The assay fixes the measured wavelength and the plotted range: BCA 562 nm, Lowry 650
            // nm, Bradford 595 nm. Bradford plots from 550 nm and the other two from 400 nm, all
            // up to 750 nm.
            switch (type)
            {
                case Global.Variables.PROTEIN_BCA:
                    Global.Variables.proteinWave = 562;
                    Global.Variables.myWindow.MinWave = 400;
                    Global.Variables.myWindow.MaxWave = 750;
                    baselineWvlen = 750;
                    break;
                case Global.Variables.PROTEIN_LOWRY:
                    Global.Variables.proteinWave = 650;
                    Global.Variables.myWindow.MinWave = 400;
                    Global.Variables.myWindow.MaxWave = 750;
                    baselineWvlen = 405;
                    break;
                case Global.Variables.PROTEIN_BRADFORD:
                    Global.Variables.proteinWave = 595;
                    Global.Variables.myWindow.MinWave = 550;
                    Global.Variables.myWindow.MaxWave = 750;
                    baselineWvlen = 750;
                    break;
            }

            m_pixelValue = Global.Functions.WavelengthToPixel(Global.Variables.proteinWave);
            m_pixelBaseline = Global.Functions.WavelengthToPixel(baselineWvlen);

            lblAbsorbance.Text = "Abs (" + Global.Variables.proteinWave + " nm)";

            // In standard mode the column shows averages, so its header gets " (Ave)".
            if (Global.Variables.isStandardMod)
            {
                strAbsType = " (Ave)";
            }
            else
            {
                strAbsType = "";
            }
            gridStandards.Columns[3].HeaderText = ("A" + Global.Variables.proteinWave + strAbsType);

        }

        /// <summary>
        /// Adds the newest sample record to the top of the table, with its absorbance at the assay
        /// pixel and the concentration from the current fit, and shows both in the result boxes.
        /// </summary>
        private void Update_Displaying_Sample(int iCount)
        {

            Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            // The concentration comes from inverting the linear fit A = slope * C + intercept. For
            // A 0.650, intercept 0.050 and slope 0.002, the result is 300.
            double valueA = System.Math.Round(Global.Variables.curveDictionary[m_numberRecords].Data_1[m_pixelValue],3);
            double concentration = valueA - Global.Variables.regressionIntercept;

            concentration = concentration/ Global.Variables.regressionSlope;
            // The row name is the ID, a space, a dash and the number, for example "My Sample -3".
            // btnMeasure_Click parses this form back.
            string strID = txtSampleID.Text + " -" + txtIDNumber.Text;

            // The newest sample is inserted at the top. The oldest record therefore sits at index
            // m_numberRecords - 1, which the export relies on.
            gridStandards.Rows.Insert(0, new object[] { });
            gridStandards.Enabled = true;
            gridStandards.Rows[0].Cells[0].Value = strID;
            // The concentration is rounded to three decimals for display.
            gridStandards.Rows[0].Cells[1].Value = System.Math.Round(concentration, 3);
            gridStandards.Rows[0].Cells[2].Value = m_numberRecords;
            gridStandards.Rows[0].Cells[3].Value = valueA;
            gridStandards.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // Until the records fill the table, trailing empty rows are trimmed so it keeps its
            // fixed height of 8 rows, or 9 with a loaded curve. After that the table grows by one
            // row per record.
            int count = 8 + Convert.ToInt32(Global.Variables.useArchivedCurve);
            if (m_numberRecords < count)
            {
                // Example: with 3 records, the insert makes 9 rows and the last empty one is
                // removed to get back to 8. From the eighth record on, no row is removed.
                while (gridStandards.RowCount > count)
                {
                    gridStandards.Rows.RemoveAt(gridStandards.RowCount-1);
                }
                gridStandards.Columns[3].Width = 60;
            }
            else
            {
                gridStandards.Columns[3].Width = 55;
            }

            txtAbsorbance.Text = gridStandards.Rows[0].Cells[3].Value.ToString();
            txtConcentration.Text = gridStandards.Rows[0].Cells[1].Value.ToString();
        }

        /// <summary>
        /// Stores the new reading of the current standard in slot iCount and recomputes the average
        /// over the readings that are not excluded. It then updates the row and refits.
        /// </summary>
        private void Update_Displaying_Standard(int iCount)
        {
            Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            // The row comes from CurrentRow, the row last clicked.
            int selectedRow = gridStandards.CurrentRow.Index;

            // The reading at the assay wavelength pixel is stored in slot iCount. Its exclusion
            // flag is reset so the new reading always counts.
            double sum = System.Math.Round(Global.Variables.myCurveArray[m_pixelValue], 3);

            Global.Variables.regression_OpticalDensity[selectedRow, iCount] = sum;
            Global.Variables.regression_availableOD[selectedRow, iCount] = 0;
            
            // The average covers every reading from 1 to iCount whose flag is 0, where a flag of 1
            // marks a reading that is left out. For readings 0.40, 0.42 (flagged) and 0.44, the
            // sum is 0.44 + 0.40 = 0.84, divided by 2 gives 0.42.
            int i = 1;
            for (; i < iCount; i++)
            {
                sum += Global.Variables.regression_OpticalDensity[selectedRow, i] * (1 - Global.Variables.regression_availableOD[selectedRow, i]);
            }

            i = 1;
            for (int j = 1; j < iCount; j++)
            {
                // i counts the readings that are not excluded: 1 for the new reading, plus one for
                // each earlier reading whose flag is 0.
                i += (1 - Global.Variables.regression_availableOD[selectedRow, j]);
            }

            // Slot 0 holds the average that Get_Fittings and the table use. A new reading
            // therefore changes the fit at once.
            Global.Variables.regression_OpticalDensity[selectedRow, 0] = sum / i;

            gridStandards.Rows[selectedRow].Cells[2].Value = iCount;
            // The row shows the number of slots used, including any excluded readings.
            gridStandards.Rows[selectedRow].Cells[3].Value = System.Math.Round(sum / i, 3);

            // The refit uses the new average at once, and R² is shown with three decimals.
            Get_Fittings(Global.Variables.curveType);
            lblRsquared.Text = Global.Variables.regressionCoefficient.ToString("0.000");
        }

        /// <summary>
        /// Collects the usable standards into compact arrays and hands them to the shared fitting
        /// object together with the fit type.
        /// </summary>
        private void Get_Fittings(int fit)
        {
            Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            // Sized for the eight standards. Only the first points entries are filled and used.
            double[] concentrations = new double[8];
            double[] opticalDensities = new double[8];
            int points = 0;
            // Only standards that have a non-zero average and are not flagged as excluded go into
            // the fit. A Standard 0 that was never measured, or that reads exactly 0, is therefore
            // left out.
            for (int i = 0; i < 8; i++)
            {
                if (Global.Variables.regression_OpticalDensity[i, 0] != 0 && Global.Variables.regression_availableOD[i, 0] != 1)
                {
                    concentrations[points] = Global.Variables.regression_Concentration[i];
                    opticalDensities[points] = Global.Variables.regression_OpticalDensity[i, 0];
                    points++;
                }
            }

            // With no usable point, the earlier intercept, slope and R² are left unchanged.
            // Callers that reset the coefficient first then see 0.
            if (points == 0)
            {
                return;
            }

            // Fitting_Contents returns the number of points it used and writes the intercept,
            // slope and R² back through the ref globals.
            Global.Variables.regressionPoints = Global.Variables.myFitting.Fitting_Contents(fit, points, concentrations, opticalDensities,
                ref Global.Variables.regressionIntercept, ref Global.Variables.regressionSlope, ref Global.Variables.regressionCoefficient);
        }
        #endregion
    }
}
