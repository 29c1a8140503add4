/*
 * Runs blank and sample absorbance scans through Global.Functions.DataScan_Measure and scales each
 * sample curve by a calibration value and factor chosen from the measuring mode. Each result is
 * written out, stored in Global.Variables.curveDictionary and shown as a grid row, a readout panel
 * and a plotted curve. Mode controls move the head through myGPIO and drop the blank, so any mode
 * or sample-type change needs a new blank before Measure. Grid selection and both spinners redraw
 * from shared state: isBlankData says whether a sample curve is shown, myCurveArray feeds the dye
 * readouts, and bgImage_Blank holds the empty axes. History mode lists saved files without moving
 * the hardware.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace Q6000
{
  /// <summary>
  /// Micro Array screen: take a blank, then measure. Each measurement becomes record number
  /// m_numberRecords in curveDictionary, counting from 1, and is shown as a new top row in the
  /// grid. Much of the state lives in Global.Variables, shared with the rest of the program.
  /// </summary>
  public class formMicroArray : Form
  {
    /// <summary>
    /// Owns the three timers built in InitializeComponent, so Dispose releases them along with the
    /// form.
    /// </summary>
    private IContainer components = null;
    /// <summary>
    /// Passed by ref to DataPresentation_Data_Clear and DataPresentation_Form_Initialization, which
    /// may change it. btnClearData_Click reads it right after the clear to tell whether the table
    /// was emptied. Grid rows at or past this count are filler rows.
    /// </summary>
    private int m_numberRecords = 0;
    /// <summary>
    /// Index of the optic path last applied by cboOpticPath_SelectedIndexChanged.
    /// cboOpticPath_TextChanged falls back to it when the typed text matches no item. It starts at
    /// 0, the index selected during load.
    /// </summary>
    private int m_indexOpticPath;
    /// <summary>
    /// Set after every blank attempt, whether or not it succeeded. tmrBlank_TimeOut_Tick measures
    /// the 30-minute reminder from it.
    /// </summary>
    private DateTime m_blankTime;
    /// <summary>
    /// Start of the current heating run. tmrThermalMonitor_Tick shows the time elapsed since then.
    /// </summary>
    private DateTime m_HeatingTime;
    /// <summary>
    /// m_cancel is set while a control is being put back after a cancelled clear, so the event
    /// raised by that reset does nothing.
    /// </summary>
    private bool m_cancel = false;
    /// <summary>
    /// True only after a blank whose last scan succeeded. Cuvette, High Concentration and
    /// optic-path changes clear it. The heat and sample-type handlers check it before turning
    /// Measure back on.
    /// </summary>
    private bool m_isBlankDone;
    /// <summary>
    /// Holds what Update_Displaying returned for the last measurement. Together with isWithoutMotor
    /// it decides whether m_recommendation is shown.
    /// </summary>
    private bool m_showRecommendation = false;
    /// <summary>
    /// Outcome of the last Clear Data Table call as the mode handlers see it: Yes when the table
    /// ended up empty, Cancel when records remain. The mode handlers call btnClearData_Click, read
    /// this right away and put their control back on Cancel.
    /// </summary>
    private DialogResult m_dialogResult = DialogResult.Yes;
    /// <summary>
    /// Sample type selected when the last blank was taken. cboSampleType_SelectedIndexChanged
    /// compares the current type with it.
    /// </summary>
    private string m_sampleType_Blank;
    /// <summary>
    /// Last accepted index of cboDye1. A clash with Dye2 and any typed text both restore it.
    /// </summary>
    private int m_indexDye1;
    /// <summary>
    /// Last accepted index of cboDye2, restored the same way on a clash or on typed text.
    /// </summary>
    private int m_indexDye2;
    private string m_nameDye1;
    private string m_nameDye2;
    /// <summary>
    /// Blank taken at the normal head position in auto-detect Normal mode. btnMeasure_Click puts it
    /// back into tempDataBlank before the first sample scan.
    /// </summary>
    private double[] m_Blank_Normal;
    /// <summary>
    /// Blank taken at position 9 in auto-detect Normal mode. btnMeasure_Click uses it when a sample
    /// reads too high at the normal position and is rescanned there. It is left as it was when that
    /// second blank scan fails.
    /// </summary>
    private double[] m_Blank_02mm;
    /// <summary>
    /// m_atHome is false while the head sits at the High Concentration position; closing the form
    /// moves it back.
    /// </summary>
    private bool m_atHome = true;
    /// <summary>
    /// Message for the Recommendation box. btnMeasure_Click sets it for Cuvette, High Concentration
    /// and fixed-path Normal measurements. In auto-detect Normal mode it keeps whatever an earlier
    /// measurement left; at first it is empty.
    /// </summary>
    private string m_recommendation = string.Empty;
    /// <summary>
    /// Guard for the nested calls of nmcMaxAbsorbance_ValueChanged. It is true only from the moment
    /// the handler sets it until the nested call or the end of the stepping block clears it.
    /// </summary>
    private bool m_ChangeSteps = false;
    /// <summary>
    /// This is the last ceiling value seen by nmcMaxAbsorbance_ValueChanged, used to tell
    /// direction. It starts at 10 to match the value set at load.
    /// </summary>
    private float m_nmcMaxAbsorbanceValue = 10f;
    /// <summary>
    /// The upper panel holds the buttons, chart and readouts, and the lower panel holds the record
    /// grid. formMicroArray_Resize moves the splitter, and IsSplitterFixed keeps the user from
    /// dragging it.
    /// </summary>
    private SplitContainer spcRecord;
    private DataGridView gridRecord;
    /// <summary>
    /// Ticks once a second and rewrites the clock label.
    /// </summary>
    internal System.Windows.Forms.Timer tmrClock;
    private Panel panelData;
    private Panel panelButton;
    private Panel panelChart;
    private PictureBox picSpectrum;
    /// <summary>
    /// Top of the absorbance axis. Its Maximum is 100, or 500 in High Concentration mode, and
    /// nmcMaxAbsorbance_ValueChanged changes its step size with the value.
    /// </summary>
    internal NumericUpDown nmcMaxAbsorbance;
    internal Label lblClock;
    internal CheckBox CheckHelpOn;
    internal Label Label5;
    internal TextBox txtConcentration;
    internal Label Label1;
    internal TextBox txtSampleID;
    internal TextBox txtAbsorbance_260vs280;
    internal ComboBox cboSampleType;
    internal TextBox txtAbsorbance_280;
    internal TextBox txtIDNumber;
    internal Label lblAbsorbance_260v280;
    internal Label Label35;
    internal Label lblAbsorbance_280;
    /// <summary>
    /// Selected wavelength. The crosshair, the SW Abs readout and cells 6 and 7 of the selected row
    /// follow it. formMicroArray_Load sets its range to 220–750 nm.
    /// </summary>
    internal NumericUpDown nmcWave;
    internal Label lblWave;
    internal TextBox txtAbsorbance_260;
    internal Label lblAbsorbance;
    internal TextBox txtAbsorbance;
    internal Label lblAbsorbance_260;
    internal TextBox txtConcentration_Dye2;
    internal ComboBox cboDye2;
    internal TextBox txtAbsorbance_Dye2;
    internal TextBox txtWave_Dye2;
    internal TextBox txtConcentration_Dye1;
    internal Label Label4;
    internal ComboBox cboDye1;
    internal TextBox txtAbsorbance_Dye1;
    internal TextBox txtWave_Dye1;
    internal Label Label42;
    internal Label Label7;
    internal Label Label8;
    private CheckBox chkCuvette;
    private GroupBox grpCuvette;
    private GroupBox groupBox2;
    internal RadioButton optStirSpeed_None;
    internal RadioButton optStirSpeed_Low;
    internal RadioButton optStirSpeed_High;
    private Label label6;
    private CheckBox chkTemperature;
    /// <summary>
    /// Hidden when the unit has no motor, and disabled while Cuvette mode is on.
    /// </summary>
    private Panel pnlHigh_Concentration;
    internal Label lblHighConc_Recommention;
    private CheckBox chkHigh_Concentration;
    internal Button btnMeasure;
    internal Button btnSaveGraphic;
    internal Button btnClearData;
    internal Button btnReport;
    internal Button btnExit;
    internal Button btnBlank;
    private Label lblBlank_TimeOut;
    /// <summary>
    /// Ticks once a second from a blank until the 30-minute reminder shows, or until a mode change
    /// stops it.
    /// </summary>
    internal System.Windows.Forms.Timer tmrBlank_TimeOut;
    /// <summary>
    /// Busy overlay over the chart, shown during scans, head moves and heating. lblAction holds the
    /// main text and lblScanType a second line.
    /// </summary>
    internal Panel pnlMessage;
    internal Label lblScanType;
    internal Label lblAction;
    private ComboBox cboOpticPath;
    /// <summary>
    /// Polls the heater while Heat is checked. Its interval is not set in this form, so it runs at
    /// the timer's default.
    /// </summary>
    private System.Windows.Forms.Timer tmrThermalMonitor;
    /// <summary>
    /// Dilution entered before a Cuvette measurement. Keys are limited to digits, one '.' and
    /// backspace, and 0 or unparsable text becomes 1 when the box is left.
    /// </summary>
    internal TextBox txtDilutionRate;
    private Label label2;
    private Panel pnlCuvette;
    private GroupBox grpDilutionEdit;
    /// <summary>
    /// New dilution for Re-Calculate. It has no key filter, so btnReCalculate_Click parses and
    /// checks it itself.
    /// </summary>
    private TextBox txtDilutionRate_New;
    private Button btnReCalculate;
    /// <summary>
    /// When checked, the hidden checkbox column is shown and ticked records are drawn on the same
    /// plot.
    /// </summary>
    internal CheckBox chkMultiLine;
    private Button btnCurveDataExport;

    /// <summary>
    /// Sets the shared flags before InitializeComponent, so events raised by the designer code see
    /// the form as loading with no sample curve shown. It then fits the window to the screen's
    /// working area.
    /// </summary>
    public formMicroArray()
    {
      // isFormLoading stays true until the end of formMicroArray_Load.
      // nmcMaxAbsorbance_ValueChanged and cboOpticPath_SelectedIndexChanged return early while it
      // is set, so the Value, SelectedIndex and size assignments made during construction and load
      // don't redraw or drop the blank.
      Global.Variables.isFormLoading = true;
      // isBlankData true means no sample curve is on screen, and nmcWave_ValueChanged then leaves
      // the readout panel alone.
      Global.Variables.isBlankData = true;
      this.InitializeComponent();
      // The test-mode suffix becomes part of the title. The title is also used in saved graph and
      // curve file names and in archiveCurve.Acquisition_Module.
      this.Text += Global.Variables.strTestMode;
      // Records this class's name in shared state, just as each handler records its own method
      // name in nameCurrentMethod.
      Global.Variables.nameCurrentClass = this.GetType().Name;
      // Assigning Height and Width raises Resize while isFormLoading is set, so the ceiling redraw
      // reached from formMicroArray_Resize returns early.
      this.Height = SystemInformation.WorkingArea.Height;
      this.Width = SystemInformation.WorkingArea.Width;
      this.Icon = Global.Variables.icon;
    }

    /// <summary>
    /// Runs on every close, whether from Exit, Esc or the window frame. After confirmation it
    /// releases module data and resets the form. Unless history is being viewed, it then returns
    /// the hardware to its start state. Finally it clears the shared history and curve state and
    /// shows the main form.
    /// </summary>
    private void formMicroArray_FormClosing(object sender, FormClosingEventArgs e)
    {
      Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

      // Answering No cancels the close and skips all hardware cleanup below.
      if (MessageBox.Show("Are you sure to exit " + this.Text + " application?", "Exit", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
      {
        // Array_CleanUp with MODULE_CLOSE runs before formInitialization resets the grid and the
        // record count.
        Global.Functions.Array_CleanUp(Global.Variables.MODULE_CLOSE);
        e.Cancel = false;
      }
      else
      {
        e.Cancel = true;
        return;
      }

      // formInitialization resets the panels, the grid and m_numberRecords through the shared
      // DataPresentation helper.
      this.formInitialization();

      // History mode never moved the head or started heating, so the whole hardware block is
      // skipped.
      if (!Global.Variables.viewHistory)
      {
        // The head was left at the High Concentration position. It goes back to position 2 in
        // auto-detect mode, or 1 otherwise, before the reset.
        if (!this.m_atHome)
        {
          this.Cursor = Cursors.WaitCursor;
          this.lblAction.Text = "Please wait ...";
          this.lblScanType.Visible = false;
          this.pnlMessage.Visible = true;
          this.Refresh();

          // Auto-detect mode parks the head at position 2, the same position btnBlank_Click and
          // btnMeasure_Click return to after their position-9 scans.
          if (Global.Variables.controlParameter.isAutoDetectMode)
            Global.Variables.myGPIO.MoveTo(2);
          else
            Global.Variables.myGPIO.MoveTo(1);
        }

        // Reset runs on every close outside history mode, whether or not the head had to be moved
        // first.
        Global.Variables.myGPIO.Reset("Initial");

        // On a demo system whose allowance is used up, the allowance is zeroed and bgwUsbUpdate
        // runs. The loop pumps messages until the worker sets isUsbUpdateCompleted, so the form
        // finishes closing only afterwards.
        if (Global.Variables.isDemoSystem & Global.Variables.numberMeasurementsAllowed > 0 && Global.Variables.numberMeasurementsAllowed - Global.Variables.numberMeasurementsPreformed <= 0)
        {
          this.Cursor = Cursors.WaitCursor;
          this.lblAction.Text = "Please wait ...";
          this.lblScanType.Visible = false;
          this.pnlMessage.Visible = true;
          ((Control) this).Refresh();
          Global.Variables.numberMeasurementsAllowed = 0;
          Global.Variables.isUsbUpdateCompleted = false;
          Global.Variables.bgwUsbUpdate.RunWorkerAsync();
          while (!Global.Variables.isUsbUpdateCompleted)
            Application.DoEvents();
        }
      }

      // The cursor is restored on every path that reaches here, including history mode.
      this.Cursor = Cursors.Arrow;
      // viewHistory is cleared, so the next time this form opens it starts a live session unless
      // the caller sets the flag again.
      Global.Variables.viewHistory = false;
      // With no curve, the dye handlers skip their readouts until a new curve is shown.
      Global.Variables.myCurveArray = null;
      Global.Variables.mainForm.Show();
    }

    /// <summary>
    /// Esc always goes to btnExit_Click. F2 and F8 act only while Blank or Measure is enabled, so a
    /// key can't start a step whose button is disabled. Other keys pass through untouched.
    /// </summary>
    private void formMicroArray_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Escape)
      {
        // btnExit_Click closes the form, which raises FormClosing and its confirmation.
        this.btnExit_Click(sender, e);
      }
      else if (e.KeyCode == Keys.F2 && this.btnBlank.Enabled)
      {
        this.btnBlank_Click(sender, e);
      }
      else
      {
        if (e.KeyCode != Keys.F8 || !this.btnMeasure.Enabled)
          return;

        this.btnMeasure_Click(sender, e);
      }
    }

    /// <summary>
    /// Sets up the plot window, spinners, panel layout, default archive fields, grid columns and
    /// dye lists. In history mode it then reads each chosen file into a record. Change handlers
    /// raised by these assignments return early until isFormLoading is cleared near the end.
    /// </summary>
    private void formMicroArray_Load(object sender, EventArgs e)
    {
      Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
      Global.Functions.LOG(Global.Variables.nameCurrentMethod);
      // KeyPreview lets the form see Esc, F2 and F8 before the focused control. They call the
      // Exit, Blank and Measure handlers directly.
      this.KeyPreview = true;
      // The key handler is attached here rather than in InitializeComponent.
      this.KeyDown += new KeyEventHandler(this.formMicroArray_KeyDown);
      ToolTip toolTip = new ToolTip();
      toolTip.SetToolTip(this.btnBlank, "Solution (F2)");
      toolTip.SetToolTip(this.btnMeasure, "Sample (F8)");
      // The clock is written once now, so it isn't blank until tmrClock's first tick a second
      // later.
      this.lblClock.Text = DateAndTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
      // The plot window is sized from the picture box. formMicroArray_Resize repeats this whenever
      // the form size changes.
      Global.Variables.myWindow.Width = this.picSpectrum.Width;
      Global.Variables.myWindow.Height = this.picSpectrum.Height;
      Global.Variables.myWindow.MinWave = 220;
      Global.Variables.myWindow.MaxWave = 750;
      Global.Variables.myWindow.MarginLeft = 30;
      Global.Variables.myWindow.MarginRight = 10;
      Global.Variables.myWindow.MarginTop = 5;
      Global.Variables.myWindow.MarginBottom = 25;
      Global.Variables.myWindow.FrameEdge = 30;
      // The drawing area is the picture minus a 30 px frame on every side. The 220–750 nm range
      // also bounds the wavelength spinner and the autoscale in btnMeasure_Click.
      Global.Variables.myWindow.DrawingWidth = Global.Variables.myWindow.Width - 2 * Global.Variables.myWindow.FrameEdge;
      Global.Variables.myWindow.DrawingHeight = Global.Variables.myWindow.Height - 2 * Global.Variables.myWindow.FrameEdge;
      // Maximum is set before Value, so 10 is inside the range. High Concentration mode later
      // raises Maximum to 500.
      this.nmcMaxAbsorbance.Maximum = new Decimal(100);
      this.nmcMaxAbsorbance.Value = new Decimal(10);
      // The spinner bounds come from the plot window and replace the 200–360 range set in
      // InitializeComponent. They are set before Value 260, so that value is in range.
      this.nmcWave.Minimum = Global.Variables.myWindow.MinWave;
      this.nmcWave.Maximum = Global.Variables.myWindow.MaxWave;
      this.nmcWave.Value = new Decimal(260);
      // Centres the 30-minute reminder label horizontally over the picture.
      this.lblBlank_TimeOut.Left = this.picSpectrum.Left + (this.picSpectrum.Width - this.lblBlank_TimeOut.Width) / 2;
      this.lblBlank_TimeOut.BackColor = Color.LightBlue;
      // A missing motor or cuvette holder hides its whole panel. The code below closes the gap
      // that panel leaves.
      this.pnlHigh_Concentration.Visible = !Global.Variables.isWithoutMotor;
      this.pnlCuvette.Visible = !Global.Variables.isWithoutCuvette;
      // With the cuvette panel hidden, the controls below it move up by the gap it leaves. Without
      // a motor, the High Concentration panel is hidden instead, and the cuvette panel and
      // everything below move up into its place.
      if (!this.pnlCuvette.Visible)
      {
        // Example with the designer positions: the multi-line box sits at 555 and the cuvette
        // panel at 252, so shift is 303. The box moves up to 252, and the export button moves from
        // 585 to 282.
        int shift = this.chkMultiLine.Location.Y - this.pnlCuvette.Location.Y;
        this.chkMultiLine.Top -= shift;
        this.btnCurveDataExport.Top -= shift;
      }
      else if (Global.Variables.isWithoutMotor)
      {
        // Example: the cuvette panel at 252 and the High Concentration panel at 190 give a shift
        // of 62. The cuvette panel moves to 190, the multi-line box to 493 and the export button
        // to 523.
        int shift = this.pnlCuvette.Location.Y - this.pnlHigh_Concentration.Location.Y;
        this.pnlCuvette.Top -= shift;
        this.chkMultiLine.Top -= shift;
        this.btnCurveDataExport.Top -= shift;
      }
      // Clear, export, Measure and Report stay off until there is a blank or a record to act on.
      // Measure turns on after a successful blank.
      this.btnClearData.Enabled = false;
      this.btnCurveDataExport.Enabled = false;
      this.btnMeasure.Enabled = false;
      this.btnReport.Enabled = false;
      this.pnlMessage.Visible = false;
      // If this changes the selection, cboOpticPath_SelectedIndexChanged returns at once because
      // isFormLoading is set. The matching multiplier 1 is assigned just below.
      this.cboOpticPath.SelectedIndex = 0;
      this.grpDilutionEdit.Enabled = false;
      Global.Variables.interestWave = (int) this.nmcWave.Value;
      // The integration time comes from IntegrationTime850 in the control parameters and is passed
      // to every scan.
      Global.Variables.lightIntegrationTime = Global.Variables.controlParameter.IntegrationTime850;
      // These defaults match the 10 mm item selected above: multiplier 1 and dilution 1, so a
      // Normal measurement is treated as undiluted.
      Global.Variables.opticPath = "10 mm";
      Global.Variables.convertTo_10mm = 1;
      Global.Variables.dilutionRate = 1f;
      // fileExtension marks the mode in saved files, and the history branch below reads its last
      // character back.
      Global.Variables.fileExtension = "6.micro";
      Global.Variables.archiveCurve.Acquisition_Mod = "Normal";
      Global.Variables.archiveCurve.Acquisition_Module = this.Text;
      Global.Variables.archiveCurve.Baseline = 0;
      // The sample type defaults to the first list item, dsDNA, with factor 50, matching the
      // combo's initial text.
      Global.Variables.archiveCurve.SampleType = this.cboSampleType.Items[0].ToString();
      Global.Variables.archiveCurve.SampleTypeValue = 50f;
      Global.Functions.Apply_Control_Parameters();
      Global.Variables.archiveCurve.SerialNumber = Global.Variables.controlParameter.SystemSerialNumber;
      Global.Variables.archiveCurve.Wave_Begin = Global.Variables.myWindow.MinWave;
      Global.Variables.archiveCurve.Wave_End = Global.Variables.myWindow.MaxWave;
      // The hint is 60 times the sample-type factor, so the default dsDNA (50) gives 3000.
      Global.Variables.intRecommention = Convert.ToInt16((float) (60.0 * Global.Variables.archiveCurve.SampleTypeValue));
      this.lblHighConc_Recommention.Text = Global.Variables.intRecommention.ToString() + " (ng / nL) or higher";
      // Coordinate_System builds the empty axes for the current ceiling. The same image is kept as
      // bgImage_Blank and bgImage_Chart, and CleanUp_Spectrum_Data later puts the picture back to
      // bgImage_Blank.
      Global.Variables.bgImage_Blank = Global.Functions.Coordinate_System((float) this.nmcMaxAbsorbance.Value);
      this.picSpectrum.Image = Global.Variables.bgImage_Blank;
      Global.Variables.bgImage_Chart = Global.Variables.bgImage_Blank;
      this.gridRecord.Font = new Font("Arial", 9f);
      // Cells change only from code: the handlers write every value, and gridRecord_CellClick
      // toggles the checkbox column.
      this.gridRecord.EditMode = DataGridViewEditMode.EditProgrammatically;
      this.gridRecord.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      this.gridRecord.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
      // The checkbox column is read-only to the user. A click goes to gridRecord_CellClick, which
      // flips the stored value itself.
      DataGridViewCheckBoxColumn boxColumn = new DataGridViewCheckBoxColumn();
      boxColumn.FlatStyle = FlatStyle.Standard;
      boxColumn.FalseValue = false;
      boxColumn.TrueValue = true;
      boxColumn.ReadOnly = true;
      this.gridRecord.Columns.Add(boxColumn);
      // Column 0 is the hidden checkbox column used in multi-line mode, so each "abcN" column sits
      // at index N + 1. That gives Cells[2] No., [3] Sample ID, [4] ID#, [5] Sample Type, [6] SW
      // nm, [7] SW Abs, [8]–[10] 260, 280 and the ratio, [11] Conc., [12]–[15] Dye1, [16]–[19]
      // Dye2, [20] Dilution Rate, [21] Time. The handlers below read cells by these indices.
      this.gridRecord.Columns.Add("abc0", "");
      this.gridRecord.Columns.Add("abc1", "No.");
      this.gridRecord.Columns.Add("abc2", "Sample ID");
      this.gridRecord.Columns.Add("abc3", "ID#");
      this.gridRecord.Columns.Add("abc4", "Sample Type");
      this.gridRecord.Columns.Add("abc5", "SW nm");
      this.gridRecord.Columns.Add("abc6", "SW Abs(10 mm)");
      this.gridRecord.Columns.Add("abc7", "260nm Abs (10 mm)");
      this.gridRecord.Columns.Add("abc8", "280nm Abs (10 mm)");
      this.gridRecord.Columns.Add("abc9", "260 / 280");
      this.gridRecord.Columns.Add("abc10", "Conc. (ng / ul)");
      this.gridRecord.Columns.Add("abc11", "Dye1");
      this.gridRecord.Columns.Add("abc12", "Wave(nm)");
      this.gridRecord.Columns.Add("abc13", "Abs (10 mm)");
      this.gridRecord.Columns.Add("abc14", "Conc. uM");
      this.gridRecord.Columns.Add("abc15", "Dye2");
      this.gridRecord.Columns.Add("abc16", "Wave(nm)");
      this.gridRecord.Columns.Add("abc17", "Abs (10 mm)");
      this.gridRecord.Columns.Add("abc18", "Conc. uM");
      this.gridRecord.Columns.Add("abc19", "Dilution Rate");
      this.gridRecord.Columns.Add("abc20", "Time");
      // Widths are set for all 22 columns, indices 0 to 21.
      this.gridRecord.Columns[0].Width = 32;
      this.gridRecord.Columns[1].Width = 32;
      this.gridRecord.Columns[2].Width = 40;
      this.gridRecord.Columns[3].Width = 100;
      this.gridRecord.Columns[4].Width = 40;
      this.gridRecord.Columns[5].Width = 100;
      this.gridRecord.Columns[6].Width = 70;
      this.gridRecord.Columns[7].Width = 130;
      this.gridRecord.Columns[8].Width = 130;
      this.gridRecord.Columns[9].Width = 130;
      this.gridRecord.Columns[10].Width = 100;
      this.gridRecord.Columns[11].Width = 110;
      this.gridRecord.Columns[12].Width = 100;
      this.gridRecord.Columns[13].Width = 80;
      this.gridRecord.Columns[14].Width = 100;
      this.gridRecord.Columns[15].Width = 80;
      this.gridRecord.Columns[16].Width = 100;
      this.gridRecord.Columns[17].Width = 80;
      this.gridRecord.Columns[18].Width = 100;
      this.gridRecord.Columns[19].Width = 80;
      this.gridRecord.Columns[20].Width = 100;
      this.gridRecord.Columns[21].Width = 80;
      // Sorting is off for every column. This keeps row i holding curve m_numberRecords - i; a
      // re-sorted grid would make the handlers read another record's curve.
      for (int index = 0; index <= 21; ++index)
        this.gridRecord.Columns[index].SortMode = DataGridViewColumnSortMode.NotSortable;
      // The checkbox column stays hidden until multi-line mode is switched on.
      this.gridRecord.Columns[0].Visible = false;
      this.gridRecord.RowHeadersVisible = false;
      // Users cannot add, delete, resize or reorder rows and columns. Rows therefore change only
      // through the Insert calls in this form and through the shared clear and initialization
      // helpers.
      this.gridRecord.AllowUserToAddRows = false;
      this.gridRecord.AllowUserToDeleteRows = false;
      this.gridRecord.AllowUserToResizeColumns = false;
      this.gridRecord.AllowUserToResizeRows = false;
      this.gridRecord.AllowUserToOrderColumns = false;
      // With a single full-row selection, SelectedRows[0] is the row every handler reads.
      this.gridRecord.MultiSelect = false;
      this.gridRecord.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      // Four empty filler rows are added. They hold no record, which is why handlers compare the
      // row index with m_numberRecords before touching curveDictionary.
      this.gridRecord.Rows.Add();
      this.gridRecord.Rows.Add();
      this.gridRecord.Rows.Add();
      this.gridRecord.Rows.Add();
      // Adding rows makes the first filler row current and selected. That selection is removed so
      // no row looks active before any record exists.
      this.gridRecord.CurrentRow.Selected = false;
      // Both lists are rebuilt from strDyeArray in the same order. An index therefore means the
      // same dye in either combo and in strDyeArray.
      this.cboDye1.Items.Clear();
      this.cboDye2.Items.Clear();
      // strDyeArray ends at the first entry with a null name. "None" is added after the real dyes
      // in both lists. Dye2 defaults to the second dye only when at least two dyes exist;
      // otherwise it stays unselected.
      int dyeCount = 0;
      while (Global.Variables.strDyeArray[dyeCount].name != null)
      {
        this.cboDye1.Items.Add(Global.Variables.strDyeArray[dyeCount].name);
        this.cboDye2.Items.Add(Global.Variables.strDyeArray[dyeCount].name);
        ++dyeCount;
      }
      this.cboDye1.Items.Add("None");
      this.cboDye2.Items.Add("None");
      // Selecting Dye1 raises cboDye1_SelectedIndexChanged. Dye2 has no selection yet, so no clash
      // is possible and Dye1 takes the first entry.
      this.cboDye1.SelectedIndex = 0;
      this.m_indexDye1 = this.cboDye1.SelectedIndex;
      this.txtWave_Dye1.Text = Global.Variables.strDyeArray[this.cboDye1.SelectedIndex].wave.ToString();
      this.m_nameDye1 = Global.Variables.strDyeArray[this.cboDye1.SelectedIndex].name;
      if (dyeCount > 1)
      {
        // Selecting the second dye runs the Dye2 handler, which compares it with Dye1 at index 0
        // and accepts it.
        this.cboDye2.SelectedIndex = 1;
        this.m_indexDye2 = this.cboDye2.SelectedIndex;
        this.txtWave_Dye2.Text = Global.Variables.strDyeArray[this.cboDye2.SelectedIndex].wave.ToString();
        this.m_nameDye2 = Global.Variables.strDyeArray[this.cboDye2.SelectedIndex].name;
      }
      if (Global.Variables.viewHistory)
      {
        // The mode of reopened files is taken from the last character of the first name, which
        // matches the extensions this form writes: "6.micro5" for High Concentration, "6.microc"
        // for Cuvette, "6.micro" otherwise. The mode controls are then locked. Checking High
        // Concentration here does not move the head, because viewHistory is set.
        int length = Global.Variables.curveNameList[0].Length;
        string modeSuffix = Global.Variables.curveNameList[0].Substring(length - 1);
        if (modeSuffix == "5")
        {
          this.chkHigh_Concentration.Checked = true;
          this.chkHigh_Concentration.Enabled = false;
        }
        else if (modeSuffix == "c")
        {
          this.chkCuvette.Checked = true;
          this.grpCuvette.Enabled = false;
          this.chkCuvette.Enabled = false;
        }
        else
        {
          this.chkCuvette.Enabled = false;
          this.chkHigh_Concentration.Enabled = false;
        }
        // History records cannot be re-measured, so Blank and the sample identity fields are
        // locked. Report is enabled because the records already exist.
        this.btnBlank.Enabled = false;
        this.btnReport.Enabled = true;
        this.txtIDNumber.Enabled = false;
        this.txtSampleID.Enabled = false;
        this.cboSampleType.Enabled = false;
        // Each file that reads successfully takes the next record number and is taken from
        // curveDictionary under that number. It is inserted at row 0, so the last file in the list
        // ends up on top. A file that fails is reported and uses no number.
        for (int fileNumber = 1; fileNumber <= Global.Variables.curveNameList.Count; ++fileNumber)
        {
          string fileName = Global.Variables.curveNameList[fileNumber - 1];
          if (Global.Functions.Data_Read(fileName))
          {
            ++this.m_numberRecords;
            Global.Variables.archiveCurve = Global.Variables.curveDictionary[this.m_numberRecords];
            this.gridRecord.Rows.Insert(0);
            // Update_Displaying fills the new row 0 and the readouts from the record. Its return
            // value is not needed in history mode.
            this.Update_Displaying(this.m_numberRecords);
          }
          else
            MessageBox.Show(Global.Variables.curveNameList[fileNumber - 1] + " is failed to open.");
        }
        // The sample type combo follows the newest record, and its curve is drawn.
        if (this.m_numberRecords != 0)
        {
          string sampleType = Global.Variables.curveDictionary[this.m_numberRecords].SampleType;
          // If the stored type is not one of the three items, IndexOf returns -1 and the combo is
          // left with no selection.
          this.cboSampleType.SelectedIndex = this.cboSampleType.Items.IndexOf(sampleType);
          this.Prepare_Spectrum_Curve(this.m_numberRecords);
        }
      }
      // From here on, handlers run fully, so the column and selection changes below can redraw.
      Global.Variables.isFormLoading = false;
      // Dilution Rate (column 20) is shown right after Conc. and only in Cuvette mode;
      // chkCuvette_CheckedChanged toggles its visibility.
      this.gridRecord.Columns[20].DisplayIndex = 12;
      this.gridRecord.Columns[20].Visible = false;
      // When this changes the selection, gridRecord_SelectionChanged runs. With history records it
      // draws the newest one; with none it returns at once.
      this.gridRecord.Rows[0].Selected = true;
    }

    private void formMicroArray_Resize(object sender, EventArgs e)
    {
      Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
      // The grid keeps 128 px at the bottom. This is skipped while the container is 90 px or
      // shorter.
      if (90 < this.spcRecord.Height)
        this.spcRecord.SplitterDistance = this.spcRecord.Height - 128;
      this.lblClock.Text = DateAndTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
      // Keeps the clock 25 px in from the right edge of the picture.
      this.lblClock.Left = this.picSpectrum.Left + this.picSpectrum.Width - this.lblClock.Width - 25;
      // Centres the busy overlay horizontally over the picture.
      this.pnlMessage.Left = (this.picSpectrum.Width - this.pnlMessage.Width) / 2;
      // On this path the ceiling value has not changed since the handler last stored it. The
      // handler therefore skips its stepping branches and only rebuilds the axes and redraws.
      Global.Variables.myWindow.Width = this.picSpectrum.Width;
      Global.Variables.myWindow.Height = this.picSpectrum.Height;
      // The picture size changed, so the axes image is rebuilt at the new size through the ceiling
      // handler.
      this.nmcMaxAbsorbance_ValueChanged(sender, e);
    }

    /// <summary>
    /// Takes the blank. In auto-detect Normal mode it takes two blanks, one at the normal position
    /// and one at position 9, and keeps both for btnMeasure_Click; other modes take one. The
    /// outcome decides whether Measure is enabled.
    /// </summary>
    private void btnBlank_Click(object sender, EventArgs e)
    {
      // isInProcessing blocks re-entry. Application.DoEvents below lets F2, F8 or clicks through
      // while the scan runs, and without the flag a second scan could start inside the first.
      if (Global.Variables.isInProcessing)
        return;
      Global.Variables.isInProcessing = true;
      this.Cursor = Cursors.WaitCursor;
      Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
      Global.Functions.LOG(Global.Variables.nameCurrentMethod);
      // The overlay is set up and DoEvents paints it before the blocking scan starts.
      this.lblAction.Text = "Collecting Data ...";
      this.lblScanType.Text = "Blank Scan";
      this.lblScanType.Left = 10;
      this.lblScanType.Visible = true;
      this.pnlMessage.Visible = true;
      this.pnlMessage.BringToFront();
      Application.DoEvents();
      // Marking the display as blank keeps nmcWave_ValueChanged from refilling the readouts from
      // an old record while the scan runs.
      Global.Variables.isBlankData = true;
      this.lblBlank_TimeOut.Visible = false;
      Global.Functions.Array_CleanUp(Global.Variables.MEASURE_SCAN);
      // CleanUp_Spectrum_Data shows the empty axes and clears every readout.
      this.CleanUp_Spectrum_Data();
      // The sample type at blank time is kept, so cboSampleType_SelectedIndexChanged can disable
      // Measure if the type changes afterwards.
      this.m_sampleType_Blank = this.cboSampleType.Text;
      // The blank scan leaves its spectrum in tempDataBlank, which the auto-detect branch reads
      // right after.
      bool scanSucceeded = Global.Functions.DataScan_Measure(Global.Variables.BLANK_SCAN, Global.Variables.lightIntegrationTime, Global.Variables.BOXCAR_WIDTH, Global.Variables.SCANS_TO_AVERAGE_MEASURE);
      if (!scanSucceeded)
      {
        string message = "Failed on data collection. (" + Global.Variables.archiveCurve.Acquisition_Mod + ")";
        Global.Functions.LOG(message);
        MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
      }
      else if (Global.Variables.controlParameter.isAutoDetectMode && Global.Variables.archiveCurve.Acquisition_Mod == "Normal")
      {
        this.m_Blank_Normal = Global.Variables.tempDataBlank;
        // btnMeasure_Click moves to position 9 for samples that read too high at the normal
        // position, so a blank for that position is taken here too.
        Global.Variables.myGPIO.MoveTo(9);
        scanSucceeded = Global.Functions.DataScan_Measure(Global.Variables.BLANK_SCAN, Global.Variables.lightIntegrationTime, Global.Variables.BOXCAR_WIDTH, Global.Variables.SCANS_TO_AVERAGE_MEASURE);
        if (!scanSucceeded)
        {
          string message = "Failed on data collection. (" + Global.Variables.archiveCurve.Acquisition_Mod + ")";
          Global.Functions.LOG(message);
          MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        else
          this.m_Blank_02mm = Global.Variables.tempDataBlank;
        // The head goes back to position 2 whether or not the second scan worked.
        Global.Variables.myGPIO.MoveTo(2);
      }
      // Measure is enabled only if the last scan succeeded, so a failed second blank in
      // auto-detect mode keeps Measure off. The blank time and the 30-minute reminder timer are
      // set either way.
      this.m_isBlankDone = scanSucceeded;
      this.btnMeasure.Enabled = scanSucceeded;
      this.m_blankTime = DateTime.Now;
      this.tmrBlank_TimeOut.Enabled = true;
      this.pnlMessage.Visible = false;
      Global.Variables.isInProcessing = false;
      this.Cursor = Cursors.Arrow;
      Global.Functions.LOG("Blank is complated!");
    }

    /// <summary>
    /// Clears records through the shared helper, which may leave some in place. m_dialogResult is
    /// Yes only when none remain. With no records this does nothing and leaves m_dialogResult as it
    /// was.
    /// </summary>
    private void btnClearData_Click(object sender, EventArgs e)
    {
      Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
      if (this.m_numberRecords == 0)
        return;
      Global.Functions.DataPresentation_Data_Clear(ref this.m_numberRecords, this.panelButton, this.panelData, this.gridRecord, this.picSpectrum);
      // Example: with 3 records, a clear that ends with 3 left gives Cancel, and one that ends
      // with 0 gives Yes.
      this.m_dialogResult = this.m_numberRecords == 0 ? DialogResult.Yes : DialogResult.Cancel;
    }

    /// <summary>
    /// Exports the curve of the selected data row to a file the user chooses.
    /// </summary>
    private void btnCurveDataExport_Click(object sender, EventArgs e)
    {
      if (this.m_numberRecords == 0)
        return;
      int index = this.gridRecord.SelectedRows[0].Index;
      // Filler rows are refused. The empty-grid case was already caught above.
      if (index < 0 || index >= this.m_numberRecords)
        return;
      // Selected row i holds curve m_numberRecords - i.
      Global.ArchiveCurve archiveCurve = Global.Variables.curveDictionary[this.m_numberRecords - index];
      // The output folder is created on demand so the dialog can open in it.
      if (!Directory.Exists(Global.Variables.archiveFolder_Out))
        Directory.CreateDirectory(Global.Variables.archiveFolder_Out);
      SaveFileDialog saveFileDialog = new SaveFileDialog();
      saveFileDialog.InitialDirectory = Global.Variables.archiveFolder_Out;
      saveFileDialog.Filter = "*.csv|*.csv|*.txt|*.txt|all(*.*)|*.*";
      // The name joins the title, sample type, sample name, ID# and the 14-digit acquisition time
      // with underscores, for example Micro Array_dsDNA_Liver_4_ followed by those digits.
      saveFileDialog.FileName = this.Text + "_" + archiveCurve.SampleType + "_" + archiveCurve.SampleName + "_" + archiveCurve.SampleID.ToString() + "_" + archiveCurve.Acquisition_Date.ToString("yyyyMMddHHmmss");
      // Cancelling the dialog writes nothing.
      if (saveFileDialog.ShowDialog() != DialogResult.OK)
        return;
      Global.Functions.ExportCurve(saveFileDialog.FileName, archiveCurve);
    }

    private void btnExit_Click(object sender, EventArgs e)
    {
      // Close raises FormClosing, which asks for confirmation before anything is released.
      this.Close();
    }

    /// <summary>
    /// Takes one sample measurement. It validates the input, scans, and in auto-detect Normal mode
    /// rescans at position 9 when the 260 nm reading is too high. It then scales the curve by the
    /// mode's calibration value and factor, assigns the ID#, writes the record, adds it as row 0
    /// and sets the plot ceiling. A failed scan adds no record but still re-enables the buttons.
    /// </summary>
    private void btnMeasure_Click(object sender, EventArgs e)
    {
      // Re-entry through F8 or a click while DoEvents runs below is ignored.
      if (Global.Variables.isInProcessing)
        return;
      // On demo systems IsAllowed_DoMeasure can refuse, given the current record count. Nothing
      // has changed yet when it does.
      if (Global.Variables.isDemoSystem && !Global.Functions.IsAllowed_DoMeasure(this.m_numberRecords))
        return;
      // A Sample ID is required. In Cuvette mode a zero dilution rate is refused before any state
      // changes.
      if (this.txtSampleID.Text.Trim() == string.Empty)
      {
        MessageBox.Show("Please enter the Sample ID.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        // Emptying the box removes a whitespace-only entry before focus returns to it.
        this.txtSampleID.Text = "";
        this.txtSampleID.Select();
      }
      else
      {
        if (Global.Variables.archiveCurve.Acquisition_Mod == "Cuvette")
        {
          // TryParse sets dilutionRate to 0 when the text doesn't parse, so text such as '.' is
          // refused by the same zero check.
          float.TryParse(this.txtDilutionRate.Text.Trim(), out Global.Variables.dilutionRate);
          if (Global.Variables.dilutionRate == 0.0)
          {
            MessageBox.Show("The dilution rate must be great than 0.", "Wrong Dilution Rate !", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            this.txtDilutionRate.SelectionStart = 0;
            this.txtDilutionRate.SelectAll();
            this.txtDilutionRate.Select();
            return;
          }
        }
        // The processing flag is set only after validation, so the early returns above never leave
        // it set.
        Global.Variables.isInProcessing = true;
        this.Cursor = Cursors.WaitCursor;
        Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
        Global.Functions.LOG(Global.Variables.nameCurrentMethod);
        // isBlankData false marks that a sample curve is about to be shown.
        Global.Variables.isBlankData = false;
        Global.Functions.Array_CleanUp(Global.Variables.MEASURE_SCAN);
        this.CleanUp_Spectrum_Data();
        double absorbance260 = 0.0;
        double adjustment = Global.Variables.controlParameter.CCE05mm;
        double factor = 2.0;
        double plotCeiling = 0.0;
        // The acquisition time is taken before the scan, so it marks when the measurement started.
        Global.Variables.archiveCurve.Acquisition_Date = DateAndTime.Now;
        // A new array is allocated for each measurement, so filling it below doesn't overwrite the
        // array an earlier record's Data_1 was set to.
        Global.Variables.myCurveArray = new double[Global.Variables.DataSize];
        this.lblAction.Text = "Collecting Data ...";
        this.lblScanType.Text = "Measure Scan";
        this.lblScanType.Left = 10;
        this.lblScanType.Visible = true;
        this.pnlMessage.Visible = true;
        this.pnlMessage.BringToFront();
        Application.DoEvents();
        // The blank step leaves tempDataBlank holding the last blank it read, which in auto-detect
        // mode is the position-9 one. The Normal blank has to be put back before the first measure
        // scan.
        if (Global.Variables.controlParameter.isAutoDetectMode && Global.Variables.archiveCurve.Acquisition_Mod == "Normal")
          Global.Variables.tempDataBlank = this.m_Blank_Normal;
        // The first sample scan leaves raw absorbance in tempDataAbsorbance. The auto-detect check
        // reads it at 260 nm, and the scaling loop reads it in full.
        bool scanSucceeded = Global.Functions.DataScan_Measure(Global.Variables.MEASURE_SCAN, Global.Variables.lightIntegrationTime, Global.Variables.BOXCAR_WIDTH, Global.Variables.SCANS_TO_AVERAGE_MEASURE);
        if (!scanSucceeded)
        {
          string message = "Failed on data collection. (" + Global.Variables.archiveCurve.Acquisition_Mod + ")";
          Global.Functions.LOG(message);
          MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        else if (Global.Variables.controlParameter.isAutoDetectMode && Global.Variables.archiveCurve.Acquisition_Mod == "Normal")
        {
          // Only the 260 nm pixel decides whether the sample is rescanned.
          int index = Global.Functions.WavelengthToPixel(260);
          adjustment = Global.Variables.controlParameter.CCE05mm;
          factor = 20.0;
          absorbance260 = Global.Variables.tempDataAbsorbance[index];
          // Example: a raw 260 nm value of 0.4 with a CCE05mm of 3 gives 1.2. That is at least
          // 1.0, so the sample is rescanned at position 9 with the position-9 blank, CCE02mm and
          // factor 40. A raw 0.3 would give 0.9 and keep CCE05mm with factor 20.
          double adjusted260 = absorbance260 * adjustment;
          if (adjusted260 >= 1.0)
          {
            Global.Variables.myGPIO.MoveTo(9);
            Global.Variables.tempDataBlank = this.m_Blank_02mm;
            adjustment = Global.Variables.controlParameter.CCE02mm;
            factor = 40.0;
            scanSucceeded = Global.Functions.DataScan_Measure(Global.Variables.MEASURE_SCAN, Global.Variables.lightIntegrationTime, Global.Variables.BOXCAR_WIDTH, Global.Variables.SCANS_TO_AVERAGE_MEASURE);
            if (!scanSucceeded)
            {
              string message = "Failed on data collection. (" + Global.Variables.archiveCurve.Acquisition_Mod + ")";
              Global.Functions.LOG(message);
              MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // The head returns to position 2 even when the rescan fails.
            Global.Variables.myGPIO.MoveTo(2);
          }
        }
        if (scanSucceeded)
        {
          // The record number is taken before Data_Write and Update_Displaying, which both receive
          // it.
          ++this.m_numberRecords;
          if (Global.Variables.archiveCurve.Acquisition_Mod == "Cuvette")
          {
            // Example: the 2 mm path has multiplier 5, so a Cuvette curve is scaled by CCECuvette
            // × 5.
            adjustment = Global.Variables.controlParameter.CCECuvette;
            // convertTo_10mm is the multiplier for the chosen cuvette path: 10 mm ×1, 5 mm ×2, 2
            // mm ×5, 1 mm ×10.
            factor = Global.Variables.convertTo_10mm;
            this.m_recommendation = "The concentration is reaching to the limited.";
            // The dilution was checked as non-zero before scanning and is read again here for the
            // record.
            Global.Variables.dilutionRate = Convert.ToSingle(this.txtDilutionRate.Text.Trim());
          }
          else if (Global.Variables.archiveCurve.Acquisition_Mod == "Normal" && !Global.Variables.controlParameter.isAutoDetectMode)
          {
            // Without auto-detect the fixed path selects the calibration. Exactly 0.5 uses CCE05mm
            // and factor 20; any other value uses CCE02mm and factor 40.
            if (Global.Variables.controlParameter.FixedOpticPath == 0.5)
            {
              adjustment = Global.Variables.controlParameter.CCE05mm;
              factor = 20.0;
            }
            else
            {
              adjustment = Global.Variables.controlParameter.CCE02mm;
              factor = 40.0;
              this.m_recommendation = "The concentration is reaching to the limited of normal mode, ";
              this.m_recommendation += "please using the High Concentration mode and making measurement again.";
            }
          }
          else if (Global.Variables.archiveCurve.Acquisition_Mod == "High Concentration")
          {
            // High Concentration uses CCE005mm and factor 200.
            adjustment = Global.Variables.controlParameter.CCE005mm;
            factor = 200.0;
            this.m_recommendation = "The concentration is too low.\r\r";
            this.m_recommendation += "Please un-check the High Concentration selection and make measurement again.";
          }
          // The chosen calibration value and factor are logged with each measurement.
          Global.Functions.LOG("_adjustment", adjustment.ToString());
          Global.Functions.LOG("_factor", factor.ToString());
          // Every pixel of the raw absorbance is multiplied by adjustment times factor (the mode's
          // CCE value and factor) before it is stored and drawn. plotCeiling keeps the highest
          // scaled value between 220 and 750 nm as a whole number plus one. A peak of 7.3 gives
          // Convert.ToInt32(7.3) + 1 = 8. Convert.ToInt32 rounds half to even, so 6.5 gives 6 + 1
          // = 7.
          for (int index = 0; index < Global.Variables.DataSize; ++index)
          {
            double scaledValue = Global.Variables.tempDataAbsorbance[index] * (adjustment * factor);
            // PixelToWavelength runs only for values above the current ceiling, because && stops
            // at the first false test.
            if (plotCeiling < scaledValue && Global.Functions.PixelToWavelength(index) >= Global.Variables.myWindow.MinWave && Global.Functions.PixelToWavelength(index) <= Global.Variables.myWindow.MaxWave)
              plotCeiling = Convert.ToInt32(scaledValue) + 1;
            // Every pixel is stored, including those outside 220–750 nm that the ceiling ignores.
            Global.Variables.myCurveArray[index] = scaledValue;
          }
          // The record's curve is the scaled array just filled.
          Global.Variables.archiveCurve.Data_1 = Global.Variables.myCurveArray;
          // ID# numbering. An empty box starts at 1. If the Sample ID matches row 0, which still
          // holds the previous record because the new row is inserted only after this, numbering
          // continues from that row's ID#. Otherwise it continues from the box, which
          // txtSampleID_TextChanged sets to 0 for a new name, giving 1. m_numberRecords has
          // already been incremented, so "> 1" means an earlier record exists. Example: "Liver" #3
          // on top and "Liver" measured again gives #4.
          if (this.txtIDNumber.Text.Trim() == string.Empty)
          {
            this.txtIDNumber.Text = "1";
          }
          else
          {
            if (this.m_numberRecords > 1 && this.txtSampleID.Text.Trim() == this.gridRecord.Rows[0].Cells[3].Value.ToString())
              this.txtIDNumber.Text = this.gridRecord.Rows[0].Cells[4].Value.ToString();
            this.txtIDNumber.Text = (Convert.ToInt32(this.txtIDNumber.Text) + 1).ToString();
          }
          Global.Variables.archiveCurve.SampleName = this.txtSampleID.Text;
          // Convert.ToInt32 reads back the number just written, so the stored ID matches the box.
          Global.Variables.archiveCurve.SampleID = Convert.ToInt32(this.txtIDNumber.Text);
          // A failed write is logged and reported, but the record still goes into the grid and
          // keeps its number.
          try
          {
            Global.Functions.Data_Write(this.m_numberRecords);
          }
          catch (Exception ex)
          {
            Global.Functions.LOG(ex.Message);
            MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
          }
          // The newest record goes in at row 0, so grid row i holds curve m_numberRecords - i.
          // With 3 records, row 0 is curve 3 and row 2 is curve 1. Rows at or past m_numberRecords
          // are the empty filler rows added at load.
          this.gridRecord.Rows.Insert(0);
          // Update_Displaying fills row 0 and the readout panel from the new record. Its result
          // decides whether the recommendation is shown below.
          this.m_showRecommendation = this.Update_Displaying(this.m_numberRecords);
          // Selecting row 0 raises gridRecord_SelectionChanged, which draws the new curve.
          this.gridRecord.Rows[0].Selected = true;
          // The plot ceiling follows the largest scaled value, clamped between 5 and the control's
          // Maximum. The Maximum is 100 in Normal and Cuvette mode and 500 in High Concentration.
          if (plotCeiling > Convert.ToDouble(this.nmcMaxAbsorbance.Maximum))
            plotCeiling = Convert.ToDouble(this.nmcMaxAbsorbance.Maximum);
          if (plotCeiling < 5.0)
            plotCeiling = 5.0;
          // Assigning the value the control already holds raises no ValueChanged, so the handler
          // is called directly to rebuild the axes and draw the new curve.
          if (this.nmcMaxAbsorbance.Value == Convert.ToDecimal(plotCeiling))
            this.nmcMaxAbsorbance_ValueChanged(sender, e);
          else
            this.nmcMaxAbsorbance.Value = Convert.ToDecimal(plotCeiling);
          Global.Variables.isGraphicArchived = false;
          Global.Variables.isDataArchived = false;
        }
        // These lines run whether or not the scan worked. Clear and Report return at once while
        // there are no records.
        this.btnClearData.Enabled = true;
        this.btnMeasure.Enabled = true;
        this.btnReport.Enabled = true;
        this.pnlMessage.Visible = false;
        Global.Variables.isInProcessing = false;
        this.Cursor = Cursors.Arrow;
        Global.Functions.LOG("Measure is complated!");
        // The recommendation text depends on the mode. It is shown only when Update_Displaying
        // returned true and the unit has a motor.
        if (!this.m_showRecommendation || Global.Variables.isWithoutMotor)
          return;
        MessageBox.Show(this.m_recommendation, "Recommendation !", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
      }
    }

    /// <summary>
    /// Applies a new dilution to the selected record's concentration, in the panel and the grid
    /// only. The stored curve is not touched here.
    /// </summary>
    private void btnReCalculate_Click(object sender, EventArgs e)
    {
      if (this.gridRecord.SelectedRows.Count == 0)
        return;
      // The selection must be a data row, not one of the filler rows.
      int index = this.gridRecord.SelectedRows[0].Index;
      if (this.m_numberRecords <= index)
        return;
      float newRate;
      // Text that doesn't parse, and 0, are refused with the same message as Measure uses.
      if (!float.TryParse(this.txtDilutionRate_New.Text.Trim(), out newRate) || newRate == 0.0)
      {
        MessageBox.Show("The dilution rate must be great than 0.", "Wrong Dilution Rate !", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        this.txtDilutionRate_New.SelectionStart = 0;
        this.txtDilutionRate_New.SelectAll();
        this.txtDilutionRate_New.Select();
      }
      else
      {
        // The new rate is copied into txtDilutionRate too, so the next Cuvette measurement uses
        // it.
        this.txtDilutionRate.Text = this.txtDilutionRate_New.Text.Trim();
        Global.Variables.dilutionRate = Convert.ToSingle(this.txtDilutionRate_New.Text.Trim());
        // Concentration = A260 × sample-type factor × dilution. For example, A260 1.234 for dsDNA
        // at dilution 2 gives 1.234 × 50 × 2 = 123.40. Only the panel and cells 11 (Conc.) and 20
        // (Dilution Rate) of the selected row change here.
        double undilutedConcentration = Convert.ToDouble(this.txtAbsorbance_260.Text) * Global.Variables.archiveCurve.SampleTypeValue;
        this.txtConcentration.Text = string.Format("{0:F2}", undilutedConcentration * Global.Variables.dilutionRate);
        this.gridRecord.Rows[index].Cells[11].Value = this.txtConcentration.Text;
        this.gridRecord.Rows[index].Cells[20].Value = Global.Variables.dilutionRate.ToString();
      }
    }

    private void btnReport_Click(object sender, EventArgs e)
    {
      Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
      // With no records the export is skipped.
      if (this.m_numberRecords == 0)
        return;
      Global.Functions.DataPresentation_Data_Export(this.m_numberRecords, this.pnlMessage, this.gridRecord, this);
    }

    /// <summary>
    /// Captures the form as it appears on screen and puts the image on the clipboard. It then saves
    /// it as a PNG under a folder named after the system serial number and starts mspaint.exe on
    /// it.
    /// </summary>
    private void btnSaveGraphic_Click(object sender, EventArgs e)
    {
      Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
      Bitmap bitmap = new Bitmap(this.Bounds.Width, this.Bounds.Height, PixelFormat.Format32bppArgb);
      Graphics graphics = Graphics.FromImage(bitmap);
      // CopyFromScreen copies screen pixels, so anything lying over the form is captured too.
      graphics.CopyFromScreen(this.Bounds.X, this.Bounds.Y, 0, 0, this.Size, CopyPixelOperation.SourceCopy);
      Clipboard.SetDataObject(bitmap, true);
      string outputFolder = Path.Combine(Global.Variables.archiveFolder_Out, Global.Variables.controlParameter.SystemSerialNumber);
      if (!Directory.Exists(outputFolder))
        Directory.CreateDirectory(outputFolder);
      // Example: a title of Micro Array gives Micro Array_ followed by the 14-digit time and .png.
      // The hh in the format is the 12-hour hour.
      string filePath = Path.Combine(outputFolder, this.Text + "_" + DateAndTime.Now.ToString("yyyyMMddhhmmss") + ".png");
      bitmap.Save(filePath, ImageFormat.Png);
      // The path is quoted because the title contains a space.
      Process.Start("mspaint.exe", "\"" + filePath + "\"");
      bitmap.Dispose();
      graphics.Dispose();
    }

    /// <summary>
    /// Keeps Dye1 different from Dye2, then refreshes Dye1's readouts and grid cells from
    /// myCurveArray.
    /// </summary>
    private void cboDye1_SelectedIndexChanged(object sender, EventArgs e)
    {
      Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
      // Dye1 may not equal Dye2 unless it is "None"; a clash restores Dye1's previous index.
      // "None" clears the dye readouts. Otherwise absorbance and concentration are read from the
      // current curve at the dye's wavelength. In both cases the result is written to cells 12–15
      // of the selected row.
      if (this.cboDye1.SelectedIndex == this.cboDye2.SelectedIndex && this.cboDye1.Text != "None")
        this.cboDye1.SelectedIndex = this.m_indexDye1;
      else
      {
        this.txtWave_Dye1.Text = Global.Variables.strDyeArray[this.cboDye1.SelectedIndex].wave.ToString();
        // Example: Dye2 is on index 1, Dye1 on 0, and the user picks 1 for Dye1. The reset to 0
        // re-enters this handler, which accepts 0 and records it here; the outer call then
        // continues with index 0.
        this.m_indexDye1 = this.cboDye1.SelectedIndex;
      }
      // Without a current curve, only the wavelength box changes.
      if (Global.Variables.myCurveArray != null)
      {
        if (this.cboDye1.Text == "None")
        {
          this.txtAbsorbance_Dye1.Text = string.Empty;
          this.txtConcentration_Dye1.Text = string.Empty;
        }
        else
        {
          // The wavelength is taken from the box just set, then mapped to a pixel of the current
          // curve.
          int wave = Convert.ToInt32(this.txtWave_Dye1.Text);
          int pixel = Global.Functions.WavelengthToPixel(wave);
          double absorbance = Global.Variables.myCurveArray[pixel];
          this.txtAbsorbance_Dye1.Text = string.Format("{0:F3}", absorbance);
          long extinction = Global.Variables.strDyeArray[this.cboDye1.SelectedIndex].extinction;
          // Get_Fluorescence receives the absorbance divided by 10 and the dye's extinction value.
          // The result is shown with three decimals.
          float concentration = Global.Functions.Get_Fluorescence(absorbance / 10.0, extinction);
          this.txtConcentration_Dye1.Text = string.Format("{0:F3}", concentration);
        }
        int rowIndex = this.gridRecord.SelectedRows[0].Index;
        this.gridRecord.Rows[rowIndex].Cells[12].Value = this.cboDye1.Text;
        this.gridRecord.Rows[rowIndex].Cells[13].Value = this.txtWave_Dye1.Text;
        this.gridRecord.Rows[rowIndex].Cells[14].Value = this.txtAbsorbance_Dye1.Text;
        this.gridRecord.Rows[rowIndex].Cells[15].Value = this.txtConcentration_Dye1.Text;
      }
    }

    private void cboDye2_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The 'None' exemption below is tested on Dye1's text, so while Dye1 is on 'None' any Dye2
      // choice is accepted.
      Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
      // Dye2 mirrors the Dye1 handler. A clash restores Dye2's previous index, and the results go
      // to cells 16–19.
      if (this.cboDye2.SelectedIndex == this.cboDye1.SelectedIndex && this.cboDye1.Text != "None")
        this.cboDye2.SelectedIndex = this.m_indexDye2;
      else
      {
        this.txtWave_Dye2.Text = Global.Variables.strDyeArray[this.cboDye2.SelectedIndex].wave.ToString();
        this.m_indexDye2 = this.cboDye2.SelectedIndex;
      }
      if (Global.Variables.myCurveArray != null)
      {
        if (this.cboDye2.Text == "None")
        {
          this.txtAbsorbance_Dye2.Text = string.Empty;
          this.txtConcentration_Dye2.Text = string.Empty;
        }
        else
        {
          int wave = Convert.ToInt32(this.txtWave_Dye2.Text);
          int pixel = Global.Functions.WavelengthToPixel(wave);
          double absorbance = Global.Variables.myCurveArray[pixel];
          this.txtAbsorbance_Dye2.Text = string.Format("{0:F3}", absorbance);
          long extinction = Global.Variables.strDyeArray[this.cboDye2.SelectedIndex].extinction;
          float concentration = Global.Functions.Get_Fluorescence(absorbance / 10.0, extinction);
          this.txtConcentration_Dye2.Text = string.Format("{0:F3}", concentration);
        }
        int rowIndex = this.gridRecord.SelectedRows[0].Index;
        this.gridRecord.Rows[rowIndex].Cells[16].Value = this.cboDye2.Text;
        this.gridRecord.Rows[rowIndex].Cells[17].Value = this.txtWave_Dye2.Text;
        this.gridRecord.Rows[rowIndex].Cells[18].Value = this.txtAbsorbance_Dye2.Text;
        this.gridRecord.Rows[rowIndex].Cells[19].Value = this.txtConcentration_Dye2.Text;
      }
    }

    private void cboDye1_TextUpdate(object sender, EventArgs e)
    {
      // TextUpdate fires on typing. Putting the current item's text back keeps the combo limited
      // to its list.
      this.cboDye1.Text = this.cboDye1.Items[this.m_indexDye1].ToString();
    }

    private void cboDye2_TextUpdate(object sender, EventArgs e)
    {
      this.cboDye2.Text = this.cboDye2.Items[this.m_indexDye2].ToString();
    }

    /// <summary>
    /// Applies a new cuvette path. With records present it first asks to clear them and puts the
    /// combo back on Cancel. It then drops the blank, sets the path multiplier and shows the empty
    /// axes.
    /// </summary>
    private void cboOpticPath_SelectedIndexChanged(object sender, EventArgs e)
    {
      Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
      if (Global.Variables.isFormLoading)
        return;
      if (this.m_numberRecords != 0)
      {
        // Any change with records present first goes through Clear Data Table. If that ends in
        // Cancel, the combo is set back to the index matching convertTo_10mm. m_cancel makes the
        // SelectedIndexChanged raised by that reset return at once.
        if (this.m_cancel)
          return;
        this.btnClearData_Click(sender, e);
        if (this.m_dialogResult == DialogResult.Cancel)
        {
          this.m_cancel = true;
          // The multiplier still holds the previous path, so it maps back to that path's index: 1
          // to 0, 2 to 1, 5 to 2, 10 to 3.
          if (Global.Variables.convertTo_10mm == 1)
            this.cboOpticPath.SelectedIndex = 0;
          else if (Global.Variables.convertTo_10mm == 2)
            this.cboOpticPath.SelectedIndex = 1;
          else if (Global.Variables.convertTo_10mm == 5)
            this.cboOpticPath.SelectedIndex = 2;
          else if (Global.Variables.convertTo_10mm == 10)
            this.cboOpticPath.SelectedIndex = 3;
          this.m_cancel = false;
          return;
        }
      }
      // A path change drops the blank: Measure is disabled and the 30-minute reminder stops until
      // a new blank is taken. Index 0 to 3 gives the multipliers 1, 2, 5 and 10.
      this.m_isBlankDone = false;
      this.btnMeasure.Enabled = this.m_isBlankDone;
      this.tmrBlank_TimeOut.Enabled = false;
      // The applied index is remembered for cboOpticPath_TextChanged.
      this.m_indexOpticPath = this.cboOpticPath.SelectedIndex;
      switch (this.cboOpticPath.SelectedIndex)
      {
        case 0:
          Global.Variables.convertTo_10mm = 1;
          break;
        case 1:
          Global.Variables.convertTo_10mm = 2;
          break;
        case 2:
          Global.Variables.convertTo_10mm = 5;
          break;
        case 3:
          Global.Variables.convertTo_10mm = 10;
          break;
      }
      // The axes are rebuilt at the current ceiling, and the picture shows no curve until a record
      // is drawn again.
      Global.Variables.bgImage_Blank = Global.Functions.Coordinate_System((float) this.nmcMaxAbsorbance.Value);
      this.picSpectrum.Image = Global.Variables.bgImage_Blank;
      Global.Variables.bgImage_Chart = Global.Variables.bgImage_Blank;
    }

    private void cboOpticPath_TextChanged(object sender, EventArgs e)
    {
      // Text that is not one of the paths reverts to the last applied index.
      if (this.cboOpticPath.Items.IndexOf(this.cboOpticPath.Text) != -1)
        return;
      // Example: typing '5 mm' fails the lookup because the item is '  5 mm' with two leading
      // spaces, so the last applied path comes back.
      this.cboOpticPath.SelectedIndex = this.m_indexOpticPath;
    }

    private void cboSampleType_Leave(object sender, EventArgs e)
    {
      // When the box is left, text that is not exactly one of the three items reverts to
      // archiveCurve.SampleType.
      if (this.cboSampleType.Items.Contains(this.cboSampleType.Text))
        return;
      this.cboSampleType.Text = Global.Variables.archiveCurve.SampleType;
    }

    private void cboSampleType_SelectedIndexChanged(object sender, EventArgs e)
    {
      Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
      // The text is stored before it is checked. Typed text that matches no item has already been
      // put back by cboSampleType_TextChanged.
      Global.Variables.archiveCurve.SampleType = this.cboSampleType.Text;
      string sampleType = Global.Variables.archiveCurve.SampleType;
      // These are the concentration factors per A260 unit: dsDNA 50, ssDNA 33, RNA 40. Any other
      // text keeps the previous factor. The High Concentration hint shows 60 times the factor:
      // 3000, 1980 or 2400.
      if (!(sampleType == "dsDNA"))
      {
        if (!(sampleType == "ssDNA"))
        {
          if (sampleType == "RNA")
            Global.Variables.archiveCurve.SampleTypeValue = 40f;
        }
        else
          Global.Variables.archiveCurve.SampleTypeValue = 33f;
      }
      else
        Global.Variables.archiveCurve.SampleTypeValue = 50f;
      Global.Variables.intRecommention = Convert.ToInt16((float) (60.0 * Global.Variables.archiveCurve.SampleTypeValue));
      this.lblHighConc_Recommention.Text = Global.Variables.intRecommention.ToString() + " (ng / nL) or higher";
      // This only matters once a blank exists. A type different from the blank's disables Measure
      // until a new blank is taken; switching back to the blank's type re-enables it.
      if (!this.m_isBlankDone)
        return;
      if (Global.Variables.archiveCurve.SampleType != this.m_sampleType_Blank)
      {
        this.btnMeasure.Enabled = false;
        MessageBox.Show("SampleType has been changed, please re-do Blank", "Warnning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
      else
        this.btnMeasure.Enabled = true;
    }

    private void cboSampleType_TextChanged(object sender, EventArgs e)
    {
      // Typed text that is not a sample type reverts to the current archive sample type.
      if (this.cboSampleType.Items.Contains(this.cboSampleType.Text))
        return;
      this.cboSampleType.Text = Global.Variables.archiveCurve.SampleType;
    }

    /// <summary>
    /// Switches between Cuvette and Normal mode. With records present it first asks to clear them,
    /// and on Cancel puts the checkbox back. It then drops the blank, sets the mode, file
    /// extension, dilution and grid column, and redraws the empty axes.
    /// </summary>
    private void chkCuvette_CheckedChanged(object sender, EventArgs e)
    {
      Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
      if (this.m_numberRecords != 0)
      {
        // This uses the same revert pattern as the optic path. Flipping Checked back raises
        // CheckedChanged again, and m_cancel turns that call into a no-op.
        if (this.m_cancel)
          return;
        this.btnClearData_Click(sender, e);
        if (this.m_dialogResult == DialogResult.Cancel)
        {
          this.m_cancel = true;
          this.chkCuvette.Checked = !this.chkCuvette.Checked;
          this.m_cancel = false;
          return;
        }
      }
      this.Cursor = Cursors.WaitCursor;
      // Changing mode drops the blank. Leaving Cuvette mode also stops the thermal timer, unchecks
      // Heat (which switches heating off through its handler) and selects stir None (which sends
      // stir 0 through optStirSpeed_Changed).
      this.m_isBlankDone = false;
      this.btnMeasure.Enabled = false;
      this.tmrBlank_TimeOut.Enabled = false;
      // Only the opticPath text goes back to 10 mm here. convertTo_10mm and the combo keep the
      // last chosen path.
      Global.Variables.opticPath = "10 mm";
      if (this.chkCuvette.Checked)
      {
        Global.Variables.archiveCurve.Acquisition_Mod = "Cuvette";
        this.grpCuvette.Enabled = true;
        // High Concentration can't be chosen while Cuvette is on, just as Cuvette can't while High
        // Concentration is on.
        this.pnlHigh_Concentration.Enabled = false;
        // The Dilution Rate column is shown only in Cuvette mode, and Refresh repaints the grid at
        // once.
        this.gridRecord.Columns[20].Visible = true;
        Global.Variables.dilutionRate = Convert.ToSingle(this.txtDilutionRate.Text.Trim());
        this.gridRecord.Refresh();
        // The trailing 'c' of the extension is how formMicroArray_Load recognises reopened files
        // as Cuvette records.
        Global.Variables.fileExtension = "6.microc";
      }
      else
      {
        Global.Variables.archiveCurve.Acquisition_Mod = "Normal";
        this.grpCuvette.Enabled = false;
        this.pnlHigh_Concentration.Enabled = true;
        this.gridRecord.Columns[20].Visible = false;
        Global.Variables.dilutionRate = 1f;
        this.gridRecord.Refresh();
        Global.Variables.fileExtension = "6.micro";
        this.tmrThermalMonitor.Enabled = false;
        // Blank is re-enabled in case heating had switched it off.
        this.btnBlank.Enabled = true;
        this.chkTemperature.Checked = false;
        this.optStirSpeed_None.Checked = true;
        this.pnlMessage.Visible = false;
      }
      Global.Variables.bgImage_Blank = Global.Functions.Coordinate_System((float) this.nmcMaxAbsorbance.Value);
      this.picSpectrum.Image = Global.Variables.bgImage_Blank;
      Global.Variables.bgImage_Chart = Global.Variables.bgImage_Blank;
      // The path combo and the Re-Calculate group follow the Cuvette checkbox.
      this.cboOpticPath.Enabled = this.chkCuvette.Checked;
      this.grpDilutionEdit.Enabled = this.chkCuvette.Checked;
      this.Cursor = Cursors.Arrow;
    }

    /// <summary>
    /// Switches High Concentration on or off. Unless history is being viewed, it moves the head
    /// between positions 5 and 2, and in either case it resets the ceiling range. With records
    /// present it first asks to clear them and reverts on Cancel.
    /// </summary>
    private void chkHigh_Concentration_CheckedChanged(object sender, EventArgs e)
    {
      Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
      if (this.m_numberRecords != 0)
      {
        if (this.m_cancel)
          return;
        this.btnClearData_Click(sender, e);
        if (this.m_dialogResult == DialogResult.Cancel)
        {
          this.m_cancel = true;
          this.chkHigh_Concentration.Checked = !this.chkHigh_Concentration.Checked;
          this.m_cancel = false;
          return;
        }
      }
      this.Cursor = Cursors.WaitCursor;
      this.m_isBlankDone = false;
      this.btnMeasure.Enabled = false;
      // High Concentration moves the head to position 5 and Normal moves it back to position 2.
      // m_atHome records this so closing the form can return the head. Nothing moves while viewing
      // history. Cuvette mode is unavailable while High Concentration is on, and the ceiling range
      // widens to 500.
      if (this.chkHigh_Concentration.Checked)
      {
        Global.Variables.archiveCurve.Acquisition_Mod = "High Concentration";
        if (!Global.Variables.viewHistory)
        {
          this.lblAction.Text = "Change measure path, please wait...";
          this.lblScanType.Visible = false;
          this.pnlMessage.Visible = true;
          // DoEvents paints the overlay before the blocking head move.
          Application.DoEvents();
          Global.Variables.myGPIO.MoveTo(5);
          this.m_atHome = false;
        }
        this.chkCuvette.Enabled = false;
        Global.Variables.fileExtension = "6.micro5";
        // Maximum is raised to 500 before Value is set to 100. Each Value change runs the ceiling
        // handler, which adjusts the step and redraws.
        this.nmcMaxAbsorbance.Maximum = new Decimal(500);
        this.nmcMaxAbsorbance.Value = new Decimal(100);
      }
      else
      {
        Global.Variables.archiveCurve.Acquisition_Mod = "Normal";
        if (!Global.Variables.viewHistory)
        {
          this.lblAction.Text = "Change measure path, please wait...";
          this.lblScanType.Visible = false;
          this.pnlMessage.Visible = true;
          Application.DoEvents();
          Global.Variables.myGPIO.MoveTo(2);
          this.m_atHome = true;
        }
        this.chkCuvette.Enabled = true;
        Global.Variables.fileExtension = "6.micro";
        // Maximum drops back to 100 first, and NumericUpDown lowers any larger Value to the new
        // Maximum. The ceiling is then set to 10.
        this.nmcMaxAbsorbance.Maximum = new Decimal(100);
        this.nmcMaxAbsorbance.Value = new Decimal(10);
      }
      this.pnlMessage.Visible = false;
      this.Cursor = Cursors.Arrow;
    }

    /// <summary>
    /// Switches between drawing the ticked records together and drawing only the selected record.
    /// It also swaps the checkbox column for the No. column.
    /// </summary>
    private void chkMultiLine_CheckedChanged(object sender, EventArgs e)
    {
      Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
      int index = this.gridRecord.SelectedRows[0].Index;
      if (this.chkMultiLine.Checked)
      {
        // If the selected row isn't ticked, the plot is reset to empty axes and marked blank
        // before the multi-line redraw. A filler row's empty cell converts to false.
        if (!Convert.ToBoolean(this.gridRecord.Rows[index].Cells[0].Value))
        {
          Global.Variables.isBlankData = true;
          this.CleanUp_Spectrum_Data();
        }
        // Curve id 0 names no record. With chkMultiLine checked, the refresh helper is told it is
        // in multi-line mode.
        this.Prepare_Spectrum_Curve(0);
      }
      else
      {
        Global.Variables.isBlankData = false;
        if (this.m_numberRecords > 0 && this.m_numberRecords > index)
        {
          // With multi-line off, only the selected data row's curve is drawn and the panel is
          // refreshed from it.
          int curveID = this.m_numberRecords - index;
          this.Prepare_Spectrum_Curve(curveID);
          // nmcWave_ValueChanged is called directly so the panel refreshes even though the
          // wavelength didn't change.
          this.nmcWave_ValueChanged(sender, e);
        }
        else
        {
          Global.Variables.isBlankData = true;
          this.CleanUp_Spectrum_Data();
        }
      }
      // In multi-line mode the checkbox column replaces the blank first column.
      this.gridRecord.Columns[0].Visible = this.chkMultiLine.Checked;
      this.gridRecord.Columns[1].Visible = !this.chkMultiLine.Checked;
    }

    /// <summary>
    /// Starts or stops cuvette heating. It also runs when leaving Cuvette mode unchecks the box in
    /// code.
    /// </summary>
    private void chkTemperature_CheckedChanged(object sender, EventArgs e)
    {
      this.Cursor = Cursors.WaitCursor;
      Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
      Global.Functions.LOG(Global.Variables.nameCurrentMethod);
      // The start time is reset on every toggle; only a toggle that turns heating on makes use of
      // it.
      this.m_HeatingTime = DateAndTime.Now;
      this.lblAction.Text = "Heating cuvette, Please wait ... (00 : 00 : 00)";
      this.lblScanType.Text = "Un-check the Heat to stop.";
      // Centres the hint line in the overlay.
      this.lblScanType.Left = this.pnlMessage.Width / 2 - this.lblScanType.Width / 2;
      this.lblScanType.Visible = this.chkTemperature.Checked;
      this.tmrThermalMonitor.Enabled = this.chkTemperature.Checked;
      // Turning heat off hides the overlay at once. Turning it on leaves the overlay to the first
      // timer tick.
      if (!this.tmrThermalMonitor.Enabled)
        this.pnlMessage.Visible = false;
      // While heating, Blank and Measure are off. Measure comes back only if a blank exists.
      this.btnBlank.Enabled = !this.chkTemperature.Checked;
      this.btnMeasure.Enabled = !this.chkTemperature.Checked && this.m_isBlankDone;
      Application.DoEvents();
      // The heater command is sent last, after DoEvents has repainted the controls.
      Global.Variables.myGPIO.ThermalControl(this.chkTemperature.Checked);
      this.Cursor = Cursors.Arrow;
    }

    /// <summary>
    /// Ticks or unticks a record in multi-line mode and redraws the ticked curves.
    /// </summary>
    private void gridRecord_CellClick(object sender, DataGridViewCellEventArgs e)
    {
      Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
      // Only a click in the checkbox column of a data row toggles it. Filler rows have no No.
      // value, which Convert.ToInt32 turns into 0.
      if (e.RowIndex == -1 || e.ColumnIndex != 0 || Convert.ToInt32(this.gridRecord.Rows[e.RowIndex].Cells[2].Value) <= 0)
        return;
      if (e.ColumnIndex != 0)
        return;
      // The value is flipped in code because the column is read-only to the user.
      this.gridRecord.Rows[e.RowIndex].Cells[0].Value = !Convert.ToBoolean(this.gridRecord.Rows[e.RowIndex].Cells[0].Value);
      Global.Variables.isBlankData = false;
      if (!Convert.ToBoolean(this.gridRecord.Rows[e.RowIndex].Cells[0].Value))
      {
        this.CleanUp_Spectrum_Data();
        Global.Variables.isBlankData = true;
      }
      // The multi-line redraw runs after every toggle, whichever way it went.
      this.Prepare_Spectrum_Curve(0);
      // myCurveArray is pointed at the clicked row's curve, which the dye handlers read. Only a
      // checked row moves the wavelength to that row's SW nm.
      Global.Variables.myCurveArray = Global.Variables.curveDictionary[this.m_numberRecords - e.RowIndex].Data_1;
      if (!Convert.ToBoolean(this.gridRecord.Rows[e.RowIndex].Cells[0].Value))
        return;
      // Setting Value to the number it already holds raises no ValueChanged, so the handler is
      // also called directly.
      this.nmcWave.Value = Convert.ToInt32(this.gridRecord.Rows[e.RowIndex].Cells[6].Value);
      this.nmcWave_ValueChanged(sender, e);
    }

    /// <summary>
    /// An empty handler keeps the grid from showing its default error dialog when a cell value
    /// can't be formatted or parsed.
    /// </summary>
    private void gridRecord_DataError(object sender, DataGridViewDataErrorEventArgs e)
    {
    }

    /// <summary>
    /// Updates the plot and readouts for the newly selected row. A data row shows its curve and its
    /// stored wavelength; a filler row, or an unticked row in multi-line mode, clears the plot.
    /// Curve Data Export is enabled only for data rows.
    /// </summary>
    private void gridRecord_SelectionChanged(object sender, EventArgs e)
    {
      Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
      if (this.m_numberRecords == 0 || this.gridRecord.SelectedRows.Count == 0)
        return;
      int index = this.gridRecord.SelectedRows[0].Index;
      Global.Variables.isBlankData = false;
      // A filler row, or an unchecked row in multi-line mode, clears the plot and readouts.
      // isBlankData then makes nmcWave_ValueChanged leave the panel alone.
      if (index >= this.m_numberRecords || this.chkMultiLine.Checked && this.gridRecord.Rows[index].Cells[0].Value != null && !Convert.ToBoolean(this.gridRecord.Rows[index].Cells[0].Value))
      {
        Global.Variables.isBlankData = true;
        this.CleanUp_Spectrum_Data();
      }
      // Example: with 3 records, selecting row 2 gives curve 1. On a filler row the id is 0 or
      // less and is not used.
      int curveID = this.m_numberRecords - index;
      // In multi-line mode the ticked curves are drawn first, then the selected one.
      if (this.chkMultiLine.Checked)
        this.Prepare_Spectrum_Curve(0);
      if (index < this.m_numberRecords)
      {
        this.Prepare_Spectrum_Curve(curveID);
        // The dye handlers read the selected record's curve from here.
        Global.Variables.myCurveArray = Global.Variables.curveDictionary[curveID].Data_1;
        // Setting the stored wavelength raises nmcWave_ValueChanged when it differs. The call at
        // the end covers the case where it doesn't.
        if (this.gridRecord.Rows[index].Cells[6].Value != null)
          this.nmcWave.Value = Convert.ToInt32(this.gridRecord.Rows[index].Cells[6].Value);
      }
      // Export acts on the selected row, so it is offered only for data rows.
      this.btnCurveDataExport.Enabled = index < this.m_numberRecords;
      this.nmcWave_ValueChanged(sender, e);
    }

    /// <summary>
    /// Adjusts the spinner's step to the band the new ceiling falls in. It then stores the value,
    /// rebuilds the axes at that ceiling and redraws the selected record. Other handlers call it
    /// directly to force a redraw without a value change.
    /// </summary>
    private void nmcMaxAbsorbance_ValueChanged(object sender, EventArgs e)
    {
      Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
      if (Global.Variables.isFormLoading)
        return;
      // The handler changes Value itself, which raises ValueChanged again. m_ChangeSteps is set
      // before such a change, so the next nested call only clears the flag and returns instead of
      // re-running the stepping and redraw.
      if (this.m_ChangeSteps)
      {
        this.m_ChangeSteps = !this.m_ChangeSteps;
      }
      else
      {
        // Going down, the step follows the band the new value lands in: 0.5 below 10, 1 below 30,
        // 2 below 60, 5 below 90, 10 below 200 and 20 below 500. A value that falls between steps
        // is snapped to a step multiple.
        if ((double) this.m_nmcMaxAbsorbanceValue > Convert.ToDouble(this.nmcMaxAbsorbance.Value))
        {
          this.m_ChangeSteps = true;
          if (this.nmcMaxAbsorbance.Value < new Decimal(10))
          {
            // Example: from 10 with step 1, one click down gives 9. That is below 10 − 0.5, so the
            // step becomes 0.5 and the next click gives 8.5.
            if ((double) Convert.ToSingle(this.nmcMaxAbsorbance.Value) < (double) this.m_nmcMaxAbsorbanceValue - 0.5)
              this.nmcMaxAbsorbance.Increment = new Decimal(5, 0, 0, false, (byte) 1);
            else if (this.nmcMaxAbsorbance.Value % this.nmcMaxAbsorbance.Increment > this.nmcMaxAbsorbance.Value && this.nmcMaxAbsorbance.Value % this.nmcMaxAbsorbance.Increment != new Decimal(0))
            {
              NumericUpDown nmcMaxAbsorbance = this.nmcMaxAbsorbance;
              Decimal num = nmcMaxAbsorbance.Value - this.nmcMaxAbsorbance.Value % this.nmcMaxAbsorbance.Increment;
              nmcMaxAbsorbance.Value = num;
              this.nmcMaxAbsorbance.Value += this.nmcMaxAbsorbance.Increment;
            }
          }
          else if ((double) this.m_nmcMaxAbsorbanceValue == 10.0 && (double) this.m_nmcMaxAbsorbanceValue - (double) Convert.ToSingle(this.nmcMaxAbsorbance.Value) == (double) Convert.ToSingle(this.nmcMaxAbsorbance.Increment))
          {
            this.nmcMaxAbsorbance.Value = new Decimal(95, 0, 0, false, (byte) 1);
            this.nmcMaxAbsorbance.Increment = new Decimal(5, 0, 0, false, (byte) 1);
          }
          else if (this.nmcMaxAbsorbance.Value < new Decimal(30))
          {
            // Example: from 30 with step 2, one click down gives 28. That is below 30 − 1, so the
            // step becomes 1 and the next click gives 27.
            if ((double) Convert.ToSingle(this.nmcMaxAbsorbance.Value) < (double) this.m_nmcMaxAbsorbanceValue - 1.0)
              this.nmcMaxAbsorbance.Increment = new Decimal(1);
            else if (this.nmcMaxAbsorbance.Value % this.nmcMaxAbsorbance.Increment > this.nmcMaxAbsorbance.Value && this.nmcMaxAbsorbance.Value % this.nmcMaxAbsorbance.Increment != new Decimal(0))
            {
              NumericUpDown nmcMaxAbsorbance = this.nmcMaxAbsorbance;
              Decimal num = nmcMaxAbsorbance.Value - this.nmcMaxAbsorbance.Value % this.nmcMaxAbsorbance.Increment;
              nmcMaxAbsorbance.Value = num;
              this.nmcMaxAbsorbance.Value += this.nmcMaxAbsorbance.Increment;
            }
          }
          else if ((double) this.m_nmcMaxAbsorbanceValue == 30.0 && (double) this.m_nmcMaxAbsorbanceValue - (double) Convert.ToSingle(this.nmcMaxAbsorbance.Value) == (double) Convert.ToSingle(this.nmcMaxAbsorbance.Increment))
          {
            this.nmcMaxAbsorbance.Value = new Decimal(29);
            this.nmcMaxAbsorbance.Increment = new Decimal(1);
          }
          else if (this.nmcMaxAbsorbance.Value < new Decimal(60))
          {
            if ((double) Convert.ToSingle(this.nmcMaxAbsorbance.Value) < (double) this.m_nmcMaxAbsorbanceValue - 2.0)
              this.nmcMaxAbsorbance.Increment = new Decimal(2);
            else if (this.nmcMaxAbsorbance.Value % this.nmcMaxAbsorbance.Increment > this.nmcMaxAbsorbance.Value && this.nmcMaxAbsorbance.Value % this.nmcMaxAbsorbance.Increment != new Decimal(0))
            {
              NumericUpDown nmcMaxAbsorbance = this.nmcMaxAbsorbance;
              Decimal num = nmcMaxAbsorbance.Value - this.nmcMaxAbsorbance.Value % this.nmcMaxAbsorbance.Increment;
              nmcMaxAbsorbance.Value = num;
              this.nmcMaxAbsorbance.Value += this.nmcMaxAbsorbance.Increment;
            }
          }
          else if ((double) this.m_nmcMaxAbsorbanceValue == 60.0 && (double) this.m_nmcMaxAbsorbanceValue - (double) Convert.ToSingle(this.nmcMaxAbsorbance.Value) == (double) Convert.ToSingle(this.nmcMaxAbsorbance.Increment))
          {
            this.nmcMaxAbsorbance.Value = new Decimal(58);
            this.nmcMaxAbsorbance.Increment = new Decimal(2);
          }
          else if (this.nmcMaxAbsorbance.Value < new Decimal(90))
          {
            if ((double) Convert.ToSingle(this.nmcMaxAbsorbance.Value) < (double) this.m_nmcMaxAbsorbanceValue - 5.0)
              this.nmcMaxAbsorbance.Increment = new Decimal(5);
            else if (this.nmcMaxAbsorbance.Value % this.nmcMaxAbsorbance.Increment > this.nmcMaxAbsorbance.Value && this.nmcMaxAbsorbance.Value % this.nmcMaxAbsorbance.Increment != new Decimal(0))
            {
              NumericUpDown nmcMaxAbsorbance = this.nmcMaxAbsorbance;
              Decimal num = nmcMaxAbsorbance.Value - this.nmcMaxAbsorbance.Value % this.nmcMaxAbsorbance.Increment;
              nmcMaxAbsorbance.Value = num;
              this.nmcMaxAbsorbance.Value += this.nmcMaxAbsorbance.Increment;
            }
          }
          else if ((double) this.m_nmcMaxAbsorbanceValue == 90.0 && (double) this.m_nmcMaxAbsorbanceValue - (double) Convert.ToSingle(this.nmcMaxAbsorbance.Value) == (double) Convert.ToSingle(this.nmcMaxAbsorbance.Increment))
          {
            this.nmcMaxAbsorbance.Value = new Decimal(85);
            this.nmcMaxAbsorbance.Increment = new Decimal(5);
          }
          else if (this.nmcMaxAbsorbance.Value < new Decimal(200))
          {
            if ((double) Convert.ToSingle(this.nmcMaxAbsorbance.Value) < (double) this.m_nmcMaxAbsorbanceValue - 10.0)
              this.nmcMaxAbsorbance.Increment = new Decimal(10);
            else if (this.nmcMaxAbsorbance.Value % this.nmcMaxAbsorbance.Increment > this.nmcMaxAbsorbance.Value && this.nmcMaxAbsorbance.Value % this.nmcMaxAbsorbance.Increment != new Decimal(0))
            {
              NumericUpDown nmcMaxAbsorbance = this.nmcMaxAbsorbance;
              Decimal num = nmcMaxAbsorbance.Value - this.nmcMaxAbsorbance.Value % this.nmcMaxAbsorbance.Increment;
              nmcMaxAbsorbance.Value = num;
              this.nmcMaxAbsorbance.Value += this.nmcMaxAbsorbance.Increment;
            }
          }
          else if ((double) this.m_nmcMaxAbsorbanceValue == 200.0 && (double) this.m_nmcMaxAbsorbanceValue - (double) Convert.ToSingle(this.nmcMaxAbsorbance.Value) == (double) Convert.ToSingle(this.nmcMaxAbsorbance.Increment))
          {
            this.nmcMaxAbsorbance.Value = new Decimal(190);
            this.nmcMaxAbsorbance.Increment = new Decimal(10);
          }
          else if (this.nmcMaxAbsorbance.Value < new Decimal(500))
          {
            if ((double) Convert.ToSingle(this.nmcMaxAbsorbance.Value) < (double) this.m_nmcMaxAbsorbanceValue - 20.0)
              this.nmcMaxAbsorbance.Increment = new Decimal(20);
            else if (this.nmcMaxAbsorbance.Value % this.nmcMaxAbsorbance.Increment > this.nmcMaxAbsorbance.Value && this.nmcMaxAbsorbance.Value % this.nmcMaxAbsorbance.Increment != new Decimal(0))
            {
              NumericUpDown nmcMaxAbsorbance = this.nmcMaxAbsorbance;
              Decimal num = nmcMaxAbsorbance.Value - this.nmcMaxAbsorbance.Value % this.nmcMaxAbsorbance.Increment;
              nmcMaxAbsorbance.Value = num;
              this.nmcMaxAbsorbance.Value += this.nmcMaxAbsorbance.Increment;
            }
          }
          else if ((double) this.m_nmcMaxAbsorbanceValue == 500.0 && (double) this.m_nmcMaxAbsorbanceValue - (double) Convert.ToSingle(this.nmcMaxAbsorbance.Value) == (double) Convert.ToSingle(this.nmcMaxAbsorbance.Increment))
          {
            this.nmcMaxAbsorbance.Value = new Decimal(480);
            this.nmcMaxAbsorbance.Increment = new Decimal(20);
          }
          this.m_ChangeSteps = false;
        }
        else if ((double) this.m_nmcMaxAbsorbanceValue < Convert.ToDouble(this.nmcMaxAbsorbance.Value))
        {
          // Going up, the step grows with the band: 1 above 10, 2 above 30, 5 above 60, 10 above
          // 90 and 20 above 200. One step past a band's top edge jumps to the first value of the
          // next band: from 10 to 11, 30 to 32, 60 to 65, 90 to 100 and 200 to 220.
          this.m_ChangeSteps = true;
          if ((double) this.m_nmcMaxAbsorbanceValue == 200.0 && (double) Convert.ToSingle(this.nmcMaxAbsorbance.Value - this.nmcMaxAbsorbance.Increment) == (double) this.m_nmcMaxAbsorbanceValue)
          {
            this.nmcMaxAbsorbance.Value = new Decimal(220);
            this.nmcMaxAbsorbance.Increment = new Decimal(20);
          }
          else if (this.nmcMaxAbsorbance.Value > new Decimal(200))
          {
            // Example: btnMeasure_Click setting 250 while the ceiling is 100 lands here. 230 is
            // above 100, so only the step changes, to 20.
            if ((double) Convert.ToSingle(this.nmcMaxAbsorbance.Value - new Decimal(20)) > (double) this.m_nmcMaxAbsorbanceValue)
              this.nmcMaxAbsorbance.Increment = new Decimal(20);
            else if (this.nmcMaxAbsorbance.Value % this.nmcMaxAbsorbance.Increment > this.nmcMaxAbsorbance.Value && this.nmcMaxAbsorbance.Value % this.nmcMaxAbsorbance.Increment != new Decimal(0))
            {
              NumericUpDown nmcMaxAbsorbance = this.nmcMaxAbsorbance;
              Decimal num = nmcMaxAbsorbance.Value - this.nmcMaxAbsorbance.Value % this.nmcMaxAbsorbance.Increment;
              nmcMaxAbsorbance.Value = num;
            }
          }
          else if ((double) this.m_nmcMaxAbsorbanceValue == 90.0 && (double) Convert.ToSingle(this.nmcMaxAbsorbance.Value - this.nmcMaxAbsorbance.Increment) == (double) this.m_nmcMaxAbsorbanceValue)
          {
            this.nmcMaxAbsorbance.Value = new Decimal(100);
            this.nmcMaxAbsorbance.Increment = new Decimal(10);
          }
          else if (this.nmcMaxAbsorbance.Value > new Decimal(90))
          {
            if ((double) Convert.ToSingle(this.nmcMaxAbsorbance.Value - new Decimal(10)) > (double) this.m_nmcMaxAbsorbanceValue)
              this.nmcMaxAbsorbance.Increment = new Decimal(10);
            else if (this.nmcMaxAbsorbance.Value % this.nmcMaxAbsorbance.Increment > this.nmcMaxAbsorbance.Value && this.nmcMaxAbsorbance.Value % this.nmcMaxAbsorbance.Increment != new Decimal(0))
            {
              NumericUpDown nmcMaxAbsorbance = this.nmcMaxAbsorbance;
              Decimal num = nmcMaxAbsorbance.Value - this.nmcMaxAbsorbance.Value % this.nmcMaxAbsorbance.Increment;
              nmcMaxAbsorbance.Value = num;
            }
          }
          else if ((double) this.m_nmcMaxAbsorbanceValue == 60.0 && (double) Convert.ToSingle(this.nmcMaxAbsorbance.Value - this.nmcMaxAbsorbance.Increment) == (double) this.m_nmcMaxAbsorbanceValue)
          {
            this.nmcMaxAbsorbance.Value = new Decimal(65);
            this.nmcMaxAbsorbance.Increment = new Decimal(5);
          }
          else if (this.nmcMaxAbsorbance.Value > new Decimal(60))
          {
            if ((double) Convert.ToSingle(this.nmcMaxAbsorbance.Value - new Decimal(5)) > (double) this.m_nmcMaxAbsorbanceValue)
              this.nmcMaxAbsorbance.Increment = new Decimal(5);
            else if (this.nmcMaxAbsorbance.Value % this.nmcMaxAbsorbance.Increment > this.nmcMaxAbsorbance.Value && this.nmcMaxAbsorbance.Value % this.nmcMaxAbsorbance.Increment != new Decimal(0))
            {
              NumericUpDown nmcMaxAbsorbance = this.nmcMaxAbsorbance;
              Decimal num = nmcMaxAbsorbance.Value - this.nmcMaxAbsorbance.Value % this.nmcMaxAbsorbance.Increment;
              nmcMaxAbsorbance.Value = num;
            }
          }
          else if ((double) this.m_nmcMaxAbsorbanceValue == 30.0 && (double) Convert.ToSingle(this.nmcMaxAbsorbance.Value - this.nmcMaxAbsorbance.Increment) == (double) this.m_nmcMaxAbsorbanceValue)
          {
            this.nmcMaxAbsorbance.Value = new Decimal(32);
            this.nmcMaxAbsorbance.Increment = new Decimal(2);
          }
          else if (this.nmcMaxAbsorbance.Value > new Decimal(30))
          {
            if ((double) Convert.ToSingle(this.nmcMaxAbsorbance.Value - new Decimal(2)) > (double) this.m_nmcMaxAbsorbanceValue)
              this.nmcMaxAbsorbance.Increment = new Decimal(2);
            else if (this.nmcMaxAbsorbance.Value % this.nmcMaxAbsorbance.Increment > this.nmcMaxAbsorbance.Value && this.nmcMaxAbsorbance.Value % this.nmcMaxAbsorbance.Increment != new Decimal(0))
            {
              NumericUpDown nmcMaxAbsorbance = this.nmcMaxAbsorbance;
              Decimal num = nmcMaxAbsorbance.Value - this.nmcMaxAbsorbance.Value % this.nmcMaxAbsorbance.Increment;
              nmcMaxAbsorbance.Value = num;
            }
          }
          else if ((double) this.m_nmcMaxAbsorbanceValue == 10.0 && (double) Convert.ToSingle(this.nmcMaxAbsorbance.Value - this.nmcMaxAbsorbance.Increment) == (double) this.m_nmcMaxAbsorbanceValue)
          {
            this.nmcMaxAbsorbance.Value = new Decimal(11);
            this.nmcMaxAbsorbance.Increment = new Decimal(1);
          }
          else if (this.nmcMaxAbsorbance.Value > new Decimal(10))
          {
            if ((double) Convert.ToSingle(this.nmcMaxAbsorbance.Value - Decimal.One) > (double) this.m_nmcMaxAbsorbanceValue)
              this.nmcMaxAbsorbance.Increment = new Decimal(1);
            else if (this.nmcMaxAbsorbance.Value % this.nmcMaxAbsorbance.Increment > this.nmcMaxAbsorbance.Value && this.nmcMaxAbsorbance.Value % this.nmcMaxAbsorbance.Increment != new Decimal(0))
            {
              NumericUpDown nmcMaxAbsorbance = this.nmcMaxAbsorbance;
              Decimal num = nmcMaxAbsorbance.Value - this.nmcMaxAbsorbance.Value % this.nmcMaxAbsorbance.Increment;
              nmcMaxAbsorbance.Value = num;
            }
          }
          else if ((double) this.m_nmcMaxAbsorbanceValue == 1.0 && (double) Convert.ToSingle(this.nmcMaxAbsorbance.Value - this.nmcMaxAbsorbance.Increment) == (double) this.m_nmcMaxAbsorbanceValue)
          {
            this.nmcMaxAbsorbance.Value = new Decimal(15, 0, 0, false, (byte) 1);
            this.nmcMaxAbsorbance.Increment = new Decimal(5, 0, 0, false, (byte) 1);
          }
          this.m_ChangeSteps = false;
        }
        // The value is stored so the next change can tell its direction. The axes are then rebuilt
        // at the new ceiling and the selected data row's curve is redrawn onto them.
        this.m_nmcMaxAbsorbanceValue = Convert.ToSingle(this.nmcMaxAbsorbance.Value);
        Global.Variables.bgImage_Blank = Global.Functions.Coordinate_System((float) this.nmcMaxAbsorbance.Value);
        this.picSpectrum.Image = Global.Variables.bgImage_Blank;
        Global.Variables.bgImage_Chart = Global.Variables.bgImage_Blank;
        int index = this.gridRecord.SelectedRows[0].Index;
        int curveID = 0;
        // With no records, or with a filler row selected, only the empty axes are shown.
        if (this.m_numberRecords > 0 && index < this.m_numberRecords)
        {
          curveID = this.m_numberRecords - index;
          this.Prepare_Spectrum_Curve(curveID);
          Global.Variables.myCurveArray = Global.Variables.curveDictionary[curveID].Data_1;
        }
        // Refresh raises Paint, which draws the crosshair over the new image.
        this.picSpectrum.Refresh();
      }
    }

    /// <summary>
    /// Refreshes the readout panel from the selected record at the chosen wavelength, then repaints
    /// the crosshair. With no sample curve shown it only repaints.
    /// </summary>
    private void nmcWave_ValueChanged(object sender, EventArgs e)
    {
      Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
      // The panel is refreshed only while a sample curve is shown and only from a data row whose
      // Sample Type cell (5) is filled. The shown wavelength and its absorbance are written back
      // into cells 6 and 7.
      if (this.m_numberRecords > 0 && !Global.Variables.isBlankData)
      {
        int rowIndex = this.gridRecord.SelectedRows[0].Index;
        if (this.m_numberRecords > rowIndex && this.gridRecord.Rows[rowIndex].Cells[5].Value != null)
        {
          int curveID = this.m_numberRecords - rowIndex;
          // Example: at 260 nm the absorbance is the stored curve value at WavelengthToPixel(260),
          // shown with three decimals.
          double absorbance = Global.Variables.curveDictionary[curveID].Data_1[Global.Functions.WavelengthToPixel(Convert.ToInt32(this.nmcWave.Value))];
          this.txtAbsorbance.Text = string.Format("{0:F3}", absorbance);
          // txtSampleID is set before txtIDNumber because its TextChanged handler rewrites the ID
          // box from row 0, or to 0. The next line then puts this row's ID back.
          this.txtSampleID.Text = this.gridRecord.Rows[rowIndex].Cells[3].Value.ToString();
          this.txtIDNumber.Text = this.gridRecord.Rows[rowIndex].Cells[4].Value.ToString();
          this.cboSampleType.Text = this.gridRecord.Rows[rowIndex].Cells[5].Value.ToString();
          this.gridRecord.Rows[rowIndex].Cells[6].Value = this.nmcWave.Value;
          this.gridRecord.Rows[rowIndex].Cells[7].Value = this.txtAbsorbance.Text;
          this.txtAbsorbance_260.Text = this.gridRecord.Rows[rowIndex].Cells[8].Value.ToString();
          this.txtAbsorbance_280.Text = this.gridRecord.Rows[rowIndex].Cells[9].Value.ToString();
          this.txtAbsorbance_260vs280.Text = this.gridRecord.Rows[rowIndex].Cells[10].Value.ToString();
          this.txtConcentration.Text = this.gridRecord.Rows[rowIndex].Cells[11].Value.ToString();
          // Dye2 is read from the row before anything else, because setting cboDye2 to "None"
          // fires cboDye2_SelectedIndexChanged, which overwrites cells 16–19 of this row. With
          // Dye2 parked at "None", the cboDye1 handler does not reject the row's Dye1 as equal to
          // Dye2. Restoring Dye2 afterwards recomputes its absorbance and concentration from the
          // current curve.
          string dye2Name = this.gridRecord.Rows[rowIndex].Cells[16].Value.ToString();
          this.cboDye2.Text = "None";
          this.cboDye1.Text = this.gridRecord.Rows[rowIndex].Cells[12].Value.ToString();
          this.txtWave_Dye1.Text = this.gridRecord.Rows[rowIndex].Cells[13].Value.ToString();
          this.txtAbsorbance_Dye1.Text = this.gridRecord.Rows[rowIndex].Cells[14].Value.ToString();
          this.txtConcentration_Dye1.Text = this.gridRecord.Rows[rowIndex].Cells[15].Value.ToString();
          this.cboDye2.Text = dye2Name;
        }
      }
      this.picSpectrum.Refresh();
    }

    private void optStirSpeed_Changed(object sender, EventArgs e)
    {
      // Example: going from None to Low raises the event for both buttons. When None's event runs,
      // Low is already checked and the sender isn't Low, so StirControl(1) is sent; Low's own
      // event is skipped.
      Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
      // Each selection change raises CheckedChanged on both the old and the new button. A command
      // is sent only when the sender is not the button now checked, so StirControl runs once per
      // change: 1 is Low, 2 is High, 0 is None.
      if (this.optStirSpeed_Low.Checked && ((Control) sender).Text != this.optStirSpeed_Low.Text)
        Global.Variables.myGPIO.StirControl(1);
      else if (this.optStirSpeed_High.Checked && ((Control) sender).Text != this.optStirSpeed_High.Text)
        Global.Variables.myGPIO.StirControl(2);
      else
      {
        if (!this.optStirSpeed_None.Checked || ((Control) sender).Text == this.optStirSpeed_None.Text)
          return;
        Global.Variables.myGPIO.StirControl(0);
      }
    }

    /// <summary>
    /// Handles dragging the wavelength indicator across the chart.
    /// </summary>
    private void picSpectrum_MouseMove(object sender, MouseEventArgs e)
    {
      Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
      Point mousePos = new Point(e.X, e.Y);
      // Outside a drag, the cursor becomes a splitter when it is over the wavelength indicator.
      // During a left-button drag started there, the wavelength follows the mouse.
      if (!Global.Variables.isInNavigationMode)
      {
        Global.Variables.isNavigationAvailable = Global.Functions.IsMouseOnIndication(mousePos, (float) this.nmcWave.Value);
      }
      else
      {
        float wave = Global.Functions.Get_Wavelength(mousePos);
        // Setting the spinner raises nmcWave_ValueChanged, which refreshes the readouts and
        // repaints the crosshair at the new wavelength.
        this.nmcWave.Value = (Decimal) wave;
      }
      if (Global.Variables.isNavigationAvailable)
        this.picSpectrum.Cursor = Cursors.VSplit;
      else
        this.picSpectrum.Cursor = Cursors.Default;
    }

    private void picSpectrum_MouseDown(object sender, MouseEventArgs e)
    {
      // A drag starts only with the left button, and only when the last mouse move found the
      // cursor over the indicator.
      if (e.Button != MouseButtons.Left || !Global.Variables.isNavigationAvailable)
        return;
      Global.Variables.isLeftButtonDown = true;
      Global.Variables.isInNavigationMode = true;
    }

    private void picSpectrum_MouseUp(object sender, MouseEventArgs e)
    {
      // Releasing any button ends a drag.
      Global.Variables.isLeftButtonDown = false;
      Global.Variables.isInNavigationMode = false;
    }

    private void picSpectrum_Paint(object sender, PaintEventArgs e)
    {
      // The crosshair is drawn at the current wavelength and ceiling on every paint; the Refresh
      // calls elsewhere trigger it.
      Global.Functions.Cross_Indication(e.Graphics, (float) this.nmcWave.Value, (float) this.nmcMaxAbsorbance.Value);
    }

    private void tmrBlank_TimeOut_Tick(object sender, EventArgs e)
    {
      // The reminder appears once more than 30 minutes have passed since the last blank. The timer
      // stops so the check runs only until then.
      if (30 >= Global.Functions.Diff_Time(DateInterval.Minute, this.m_blankTime))
        return;
      this.tmrBlank_TimeOut.Enabled = false;
      this.lblBlank_TimeOut.Visible = true;
    }

    private void tmrClock_Tick(object sender, EventArgs e)
    {
      // The clock shows date and time to the second, year first.
      this.lblClock.Text = DateAndTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
    }

    private void tmrThermalMonitor_Tick(object sender, EventArgs e)
    {
      // Elapse formats the time since heating started, and the overlay shows it on each tick.
      string elapsed = Global.Functions.Elapse(this.m_HeatingTime);
      this.lblAction.Text = "Heating cuvette, Please wait ... (" + elapsed + ")";
      this.pnlMessage.Visible = true;
      // Heating ends when bit 0 of the GPIO controller reads 1. The timer then stops and Blank is
      // enabled again. Until that happens each tick refreshes the elapsed time at the timer's
      // default interval.
      if (1 != Convert.ToInt32(Global.Variables.gpioController.getValueBit(0)))
        return;
      // Once heating completes, Blank is enabled again. Measure is left as the heat handler set
      // it.
      this.tmrThermalMonitor.Enabled = false;
      this.btnBlank.Enabled = true;
      this.pnlMessage.Visible = false;
    }

    /// <summary>
    /// Proposes the ID# for the next measurement of the name being typed.
    /// </summary>
    private void txtSampleID_TextChanged(object sender, EventArgs e)
    {
      Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
      if (this.gridRecord.Rows.Count == 0 || this.m_numberRecords == 0 || Global.Variables.viewHistory)
        return;
      // Only row 0, the newest record, is compared. A name that appears only on older rows
      // therefore gets 0 and restarts at ID# 1.
      if (this.txtSampleID.Text == this.gridRecord.Rows[0].Cells[3].Value.ToString())
        this.txtIDNumber.Text = this.gridRecord.Rows[0].Cells[4].Value.ToString();
      else
        this.txtIDNumber.Text = "0";
    }

    /// <summary>
    /// Key filter for decimal boxes. In InitializeComponent only txtDilutionRate has this handler,
    /// together with Decimal_TextBox_Leave.
    /// </summary>
    private void Decimal_TextBox_KeyPress(object sender, KeyPressEventArgs e)
    {
      Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
      // Only digits, '.' and backspace are accepted, and a '.' is refused if the text already has
      // one.
      if (!Information.IsNumeric(e.KeyChar) && e.KeyChar.ToString() != "." && (e.KeyChar != '.' && e.KeyChar != '\b'))
        e.Handled = true;
      // Example: with '1.5' in the box another '.' is swallowed; with '15' it is accepted.
      if (!(e.KeyChar.ToString() == ".") || (((Control) sender).Text.IndexOf(".") == -1))
        return;

      e.Handled = true;
    }

    private void Decimal_TextBox_Leave(object sender, EventArgs e)
    {
      // On leaving the box, text that doesn't parse, or parses to 0, is replaced with 1.
      float value;
      try
      {
        // Example: an empty box or 'abc' throws FormatException and becomes '1', '0' becomes '1',
        // and '2.50' is written back as '2.5'.
        value = Convert.ToSingle(((Control) sender).Text);
        if (value == 0.0)
          value = 1f;
      }
      catch (FormatException)
      {
        value = 1f;
      }
      ((Control) sender).Text = value.ToString();
    }

    /// <summary>
    /// Used by FormClosing. It resets the record count by ref together with the panels, grid and
    /// picture.
    /// </summary>
    private void formInitialization()
    {
      Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
      Global.Functions.DataPresentation_Form_Initialization(ref this.m_numberRecords, this.panelButton, this.panelData, this.gridRecord, this.picSpectrum);
    }

    /// <summary>
    /// Fills the grid row and readout panel for curveID from its record, using the current
    /// wavelength and dye names.
    /// </summary>
    private bool Update_Displaying(int curveID)
    {
      // The returned flag is what btnMeasure_Click uses to decide whether to show the
      // recommendation.
      return Global.Functions.DataPresentation_Refresh_Data(curveID, this.m_numberRecords, (int) this.nmcWave.Value, this.panelData, this.gridRecord, this.cboDye1.Text, this.cboDye2.Text, this);
    }

    /// <summary>
    /// Draws curveID onto the chart through the shared helper. With no records it draws nothing.
    /// </summary>
    private void Prepare_Spectrum_Curve(int curveID)
    {
      Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
      if (this.m_numberRecords == 0)
        return;
      Global.Functions.DataPresentation_Refresh_Curve(curveID, this.m_numberRecords, this.chkMultiLine.Checked, this.pnlMessage, this.picSpectrum, this.gridRecord);
    }

    private void CleanUp_Spectrum_Data()
    {
      // The plot is reset to the empty axes and all readouts are cleared. DoEvents lets the
      // cleared display paint before a scan starts.
      this.picSpectrum.Image = Global.Variables.bgImage_Blank;
      Global.Variables.bgImage_Chart = this.picSpectrum.Image;
      this.txtAbsorbance.Text = "";
      this.txtAbsorbance_260.Text = "";
      this.txtAbsorbance_280.Text = "";
      this.txtAbsorbance_260vs280.Text = "";
      this.txtConcentration.Text = "";
      this.txtAbsorbance_Dye1.Text = "";
      this.txtConcentration_Dye1.Text = "";
      this.txtAbsorbance_Dye2.Text = "";
      this.txtConcentration_Dye2.Text = "";
      this.cboSampleType.DropDownStyle = ComboBoxStyle.Simple;
      Application.DoEvents();
    }

    /// <summary>
    /// Releases the component container, which holds the three timers.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds and lays out the controls and attaches most event handlers; the KeyDown handler is
    /// attached in formMicroArray_Load. formMicroArray_Load replaces the wavelength bounds set here
    /// with 220–750 and adds the grid's columns itself.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
      ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof (formMicroArray));
      this.spcRecord = new SplitContainer();
      this.panelChart = new Panel();
      this.pnlMessage = new Panel();
      this.lblScanType = new Label();
      this.lblAction = new Label();
      this.lblBlank_TimeOut = new Label();
      this.nmcMaxAbsorbance = new NumericUpDown();
      this.lblClock = new Label();
      this.CheckHelpOn = new CheckBox();
      this.picSpectrum = new PictureBox();
      this.panelData = new Panel();
      this.txtConcentration_Dye2 = new TextBox();
      this.cboDye2 = new ComboBox();
      this.txtAbsorbance_Dye2 = new TextBox();
      this.txtWave_Dye2 = new TextBox();
      this.txtConcentration_Dye1 = new TextBox();
      this.Label4 = new Label();
      this.cboDye1 = new ComboBox();
      this.txtAbsorbance_Dye1 = new TextBox();
      this.txtWave_Dye1 = new TextBox();
      this.Label42 = new Label();
      this.Label7 = new Label();
      this.Label8 = new Label();
      this.Label5 = new Label();
      this.txtConcentration = new TextBox();
      this.Label1 = new Label();
      this.txtSampleID = new TextBox();
      this.txtAbsorbance_260vs280 = new TextBox();
      this.cboSampleType = new ComboBox();
      this.txtAbsorbance_280 = new TextBox();
      this.txtIDNumber = new TextBox();
      this.lblAbsorbance_260v280 = new Label();
      this.Label35 = new Label();
      this.lblAbsorbance_280 = new Label();
      this.nmcWave = new NumericUpDown();
      this.lblWave = new Label();
      this.txtAbsorbance_260 = new TextBox();
      this.lblAbsorbance = new Label();
      this.txtAbsorbance = new TextBox();
      this.lblAbsorbance_260 = new Label();
      this.panelButton = new Panel();
      this.btnCurveDataExport = new Button();
      this.chkMultiLine = new CheckBox();
      this.pnlCuvette = new Panel();
      this.grpCuvette = new GroupBox();
      this.txtDilutionRate = new TextBox();
      this.label2 = new Label();
      this.cboOpticPath = new ComboBox();
      this.groupBox2 = new GroupBox();
      this.optStirSpeed_None = new RadioButton();
      this.optStirSpeed_Low = new RadioButton();
      this.optStirSpeed_High = new RadioButton();
      this.label6 = new Label();
      this.chkTemperature = new CheckBox();
      this.chkCuvette = new CheckBox();
      this.grpDilutionEdit = new GroupBox();
      this.txtDilutionRate_New = new TextBox();
      this.btnReCalculate = new Button();
      this.btnMeasure = new Button();
      this.btnSaveGraphic = new Button();
      this.btnClearData = new Button();
      this.btnReport = new Button();
      this.btnExit = new Button();
      this.btnBlank = new Button();
      this.pnlHigh_Concentration = new Panel();
      this.lblHighConc_Recommention = new Label();
      this.chkHigh_Concentration = new CheckBox();
      this.gridRecord = new DataGridView();
      this.tmrClock = new System.Windows.Forms.Timer(this.components);
      this.tmrBlank_TimeOut = new System.Windows.Forms.Timer(this.components);
      this.tmrThermalMonitor = new System.Windows.Forms.Timer(this.components);
      this.spcRecord.Panel1.SuspendLayout();
      this.spcRecord.Panel2.SuspendLayout();
      this.spcRecord.SuspendLayout();
      this.panelChart.SuspendLayout();
      this.pnlMessage.SuspendLayout();
      ((ISupportInitialize) this.nmcMaxAbsorbance).BeginInit();
      ((ISupportInitialize) this.picSpectrum).BeginInit();
      this.panelData.SuspendLayout();
      ((ISupportInitialize) this.nmcWave).BeginInit();
      this.panelButton.SuspendLayout();
      this.pnlCuvette.SuspendLayout();
      this.grpCuvette.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.grpDilutionEdit.SuspendLayout();
      this.pnlHigh_Concentration.SuspendLayout();
      ((ISupportInitialize) this.gridRecord).BeginInit();
      this.SuspendLayout();
      this.spcRecord.BorderStyle = BorderStyle.FixedSingle;
      this.spcRecord.Dock = DockStyle.Fill;
      this.spcRecord.IsSplitterFixed = true;
      this.spcRecord.Location = new Point(0, 0);
      this.spcRecord.Name = "spcRecord";
      this.spcRecord.Orientation = Orientation.Horizontal;
      this.spcRecord.Panel1.Controls.Add(this.panelChart);
      this.spcRecord.Panel1.Controls.Add(this.panelData);
      this.spcRecord.Panel1.Controls.Add(this.panelButton);
      this.spcRecord.Panel2.Controls.Add(this.gridRecord);
      this.spcRecord.Size = new Size(1018, 737);
      this.spcRecord.SplitterDistance = 620;
      this.spcRecord.TabIndex = 0;
      this.panelChart.Controls.Add(this.pnlMessage);
      this.panelChart.Controls.Add(this.lblBlank_TimeOut);
      this.panelChart.Controls.Add(this.nmcMaxAbsorbance);
      this.panelChart.Controls.Add(this.lblClock);
      this.panelChart.Controls.Add(this.CheckHelpOn);
      this.panelChart.Controls.Add(this.picSpectrum);
      this.panelChart.Dock = DockStyle.Fill;
      this.panelChart.Location = new Point(240, 0);
      this.panelChart.Name = "panelChart";
      this.panelChart.Size = new Size(536, 618);
      this.panelChart.TabIndex = 2;
      this.pnlMessage.BackColor = Color.Cyan;
      this.pnlMessage.Controls.Add(this.lblScanType);
      this.pnlMessage.Controls.Add(this.lblAction);
      this.pnlMessage.Location = new Point(30, 160);
      this.pnlMessage.Name = "pnlMessage";
      this.pnlMessage.Size = new Size(480, 120);
      this.pnlMessage.TabIndex = 166;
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
      this.lblAction.BackColor = Color.Transparent;
      this.lblAction.Font = new Font("Arial", 12f, FontStyle.Bold);
      this.lblAction.ForeColor = Color.Black;
      this.lblAction.Location = new Point(3, 44);
      this.lblAction.Name = "lblAction";
      this.lblAction.Size = new Size(475, 30);
      this.lblAction.TabIndex = 119;
      this.lblAction.Text = "Collecting Data ...";
      this.lblAction.TextAlign = ContentAlignment.MiddleCenter;
      this.lblBlank_TimeOut.AutoSize = true;
      this.lblBlank_TimeOut.BackColor = Color.Aqua;
      this.lblBlank_TimeOut.Font = new Font("Arial", 9f);
      this.lblBlank_TimeOut.Location = new Point(109, 15);
      this.lblBlank_TimeOut.Name = "lblBlank_TimeOut";
      this.lblBlank_TimeOut.Size = new Size(351, 15);
      this.lblBlank_TimeOut.TabIndex = 130;
      this.lblBlank_TimeOut.Text = "It is recommended that a new blank be taken every 30 minutes.";
      this.lblBlank_TimeOut.Visible = false;
      this.nmcMaxAbsorbance.DecimalPlaces = 1;
      this.nmcMaxAbsorbance.Font = new Font("Arial", 9f);
      NumericUpDown nmcMaxAbsorbance1 = this.nmcMaxAbsorbance;
      int[] bits1 = new int[4];
      bits1[0] = 5;
      bits1[3] = 65536;
      Decimal num1 = new Decimal(bits1);
      nmcMaxAbsorbance1.Increment = num1;
      this.nmcMaxAbsorbance.Location = new Point(21, 7);
      NumericUpDown nmcMaxAbsorbance2 = this.nmcMaxAbsorbance;
      int[] bits2 = new int[4];
      bits2[0] = 1;
      bits2[3] = 65536;
      Decimal num2 = new Decimal(bits2);
      nmcMaxAbsorbance2.Minimum = num2;
      this.nmcMaxAbsorbance.Name = "nmcMaxAbsorbance";
      this.nmcMaxAbsorbance.Size = new Size(54, 21);
      this.nmcMaxAbsorbance.TabIndex = 119;
      this.nmcMaxAbsorbance.Value = new Decimal(new int[4]
      {
        100,
        0,
        0,
        0
      });
      this.nmcMaxAbsorbance.ValueChanged += new EventHandler(this.nmcMaxAbsorbance_ValueChanged);
      this.lblClock.AutoSize = true;
      this.lblClock.BackColor = SystemColors.Window;
      this.lblClock.Font = new Font("Arial", 9f);
      this.lblClock.Location = new Point(470, 15);
      this.lblClock.Name = "lblClock";
      this.lblClock.Size = new Size(38, 15);
      this.lblClock.TabIndex = 118;
      this.lblClock.Text = "Clock";
      this.lblClock.TextAlign = ContentAlignment.MiddleRight;
      this.CheckHelpOn.AutoSize = true;
      this.CheckHelpOn.BackColor = SystemColors.Window;
      this.CheckHelpOn.Font = new Font("Arial", 9f);
      this.CheckHelpOn.Location = new Point(21, 34);
      this.CheckHelpOn.Name = "CheckHelpOn";
      this.CheckHelpOn.Size = new Size(71, 19);
      this.CheckHelpOn.TabIndex = 117;
      this.CheckHelpOn.Text = "Help On";
      this.CheckHelpOn.UseVisualStyleBackColor = false;
      this.CheckHelpOn.Visible = false;
      this.picSpectrum.BackColor = SystemColors.Window;
      this.picSpectrum.BorderStyle = BorderStyle.FixedSingle;
      this.picSpectrum.Dock = DockStyle.Fill;
      this.picSpectrum.Location = new Point(0, 0);
      this.picSpectrum.Name = "picSpectrum";
      this.picSpectrum.Size = new Size(536, 618);
      this.picSpectrum.SizeMode = PictureBoxSizeMode.StretchImage;
      this.picSpectrum.TabIndex = 116;
      this.picSpectrum.TabStop = false;
      this.picSpectrum.MouseMove += new MouseEventHandler(this.picSpectrum_MouseMove);
      this.picSpectrum.MouseDown += new MouseEventHandler(this.picSpectrum_MouseDown);
      this.picSpectrum.Paint += new PaintEventHandler(this.picSpectrum_Paint);
      this.picSpectrum.MouseUp += new MouseEventHandler(this.picSpectrum_MouseUp);
      this.panelData.BorderStyle = BorderStyle.FixedSingle;
      this.panelData.Controls.Add(this.txtConcentration_Dye2);
      this.panelData.Controls.Add(this.cboDye2);
      this.panelData.Controls.Add(this.txtAbsorbance_Dye2);
      this.panelData.Controls.Add(this.txtWave_Dye2);
      this.panelData.Controls.Add(this.txtConcentration_Dye1);
      this.panelData.Controls.Add(this.Label4);
      this.panelData.Controls.Add(this.cboDye1);
      this.panelData.Controls.Add(this.txtAbsorbance_Dye1);
      this.panelData.Controls.Add(this.txtWave_Dye1);
      this.panelData.Controls.Add(this.Label42);
      this.panelData.Controls.Add(this.Label7);
      this.panelData.Controls.Add(this.Label8);
      this.panelData.Controls.Add(this.Label5);
      this.panelData.Controls.Add(this.txtConcentration);
      this.panelData.Controls.Add(this.Label1);
      this.panelData.Controls.Add(this.txtSampleID);
      this.panelData.Controls.Add(this.txtAbsorbance_260vs280);
      this.panelData.Controls.Add(this.cboSampleType);
      this.panelData.Controls.Add(this.txtAbsorbance_280);
      this.panelData.Controls.Add(this.txtIDNumber);
      this.panelData.Controls.Add(this.lblAbsorbance_260v280);
      this.panelData.Controls.Add(this.Label35);
      this.panelData.Controls.Add(this.lblAbsorbance_280);
      this.panelData.Controls.Add(this.nmcWave);
      this.panelData.Controls.Add(this.lblWave);
      this.panelData.Controls.Add(this.txtAbsorbance_260);
      this.panelData.Controls.Add(this.lblAbsorbance);
      this.panelData.Controls.Add(this.txtAbsorbance);
      this.panelData.Controls.Add(this.lblAbsorbance_260);
      this.panelData.Dock = DockStyle.Right;
      this.panelData.Location = new Point(776, 0);
      this.panelData.Name = "panelData";
      this.panelData.Size = new Size(240, 618);
      this.panelData.TabIndex = 1;
      this.txtConcentration_Dye2.BackColor = SystemColors.Window;
      this.txtConcentration_Dye2.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.txtConcentration_Dye2.Location = new Point(152, 377);
      this.txtConcentration_Dye2.Name = "txtConcentration_Dye2";
      this.txtConcentration_Dye2.ReadOnly = true;
      this.txtConcentration_Dye2.Size = new Size(68, 21);
      this.txtConcentration_Dye2.TabIndex = 85;
      this.cboDye2.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.cboDye2.FormattingEnabled = true;
      this.cboDye2.Location = new Point(152, 287);
      this.cboDye2.Name = "cboDye2";
      this.cboDye2.Size = new Size(68, 23);
      this.cboDye2.TabIndex = 84;
      this.cboDye2.Text = "Dye2";
      this.cboDye2.SelectedIndexChanged += new EventHandler(this.cboDye2_SelectedIndexChanged);
      this.cboDye2.TextUpdate += new EventHandler(this.cboDye2_TextUpdate);
      this.txtAbsorbance_Dye2.BackColor = SystemColors.Window;
      this.txtAbsorbance_Dye2.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.txtAbsorbance_Dye2.Location = new Point(152, 347);
      this.txtAbsorbance_Dye2.Name = "txtAbsorbance_Dye2";
      this.txtAbsorbance_Dye2.ReadOnly = true;
      this.txtAbsorbance_Dye2.Size = new Size(68, 21);
      this.txtAbsorbance_Dye2.TabIndex = 83;
      this.txtWave_Dye2.BackColor = SystemColors.Window;
      this.txtWave_Dye2.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.txtWave_Dye2.Location = new Point(152, 317);
      this.txtWave_Dye2.Name = "txtWave_Dye2";
      this.txtWave_Dye2.ReadOnly = true;
      this.txtWave_Dye2.Size = new Size(68, 21);
      this.txtWave_Dye2.TabIndex = 82;
      this.txtConcentration_Dye1.BackColor = SystemColors.Window;
      this.txtConcentration_Dye1.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.txtConcentration_Dye1.Location = new Point(75, 377);
      this.txtConcentration_Dye1.Name = "txtConcentration_Dye1";
      this.txtConcentration_Dye1.ReadOnly = true;
      this.txtConcentration_Dye1.Size = new Size(68, 21);
      this.txtConcentration_Dye1.TabIndex = 81;
      this.Label4.AutoSize = true;
      this.Label4.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.Label4.Location = new Point(43, 378);
      this.Label4.Name = "Label4";
      this.Label4.Size = new Size(23, 15);
      this.Label4.TabIndex = 80;
      this.Label4.Text = "uM";
      this.cboDye1.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.cboDye1.FormattingEnabled = true;
      this.cboDye1.Location = new Point(75, 287);
      this.cboDye1.Name = "cboDye1";
      this.cboDye1.Size = new Size(68, 23);
      this.cboDye1.TabIndex = 79;
      this.cboDye1.Text = "Dye1";
      this.cboDye1.SelectedIndexChanged += new EventHandler(this.cboDye1_SelectedIndexChanged);
      this.cboDye1.TextUpdate += new EventHandler(this.cboDye1_TextUpdate);
      this.txtAbsorbance_Dye1.BackColor = SystemColors.Window;
      this.txtAbsorbance_Dye1.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.txtAbsorbance_Dye1.Location = new Point(75, 347);
      this.txtAbsorbance_Dye1.Name = "txtAbsorbance_Dye1";
      this.txtAbsorbance_Dye1.ReadOnly = true;
      this.txtAbsorbance_Dye1.Size = new Size(68, 21);
      this.txtAbsorbance_Dye1.TabIndex = 78;
      this.txtWave_Dye1.BackColor = SystemColors.Window;
      this.txtWave_Dye1.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.txtWave_Dye1.Location = new Point(75, 317);
      this.txtWave_Dye1.Name = "txtWave_Dye1";
      this.txtWave_Dye1.ReadOnly = true;
      this.txtWave_Dye1.Size = new Size(68, 21);
      this.txtWave_Dye1.TabIndex = 77;
      this.Label42.AutoSize = true;
      this.Label42.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.Label42.Location = new Point(65, 267);
      this.Label42.Name = "Label42";
      this.Label42.Size = new Size(123, 15);
      this.Label42.TabIndex = 76;
      this.Label42.Text = "   Dye 1               Dye 2";
      this.Label7.AutoSize = true;
      this.Label7.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.Label7.Location = new Point(43, 350);
      this.Label7.Name = "Label7";
      this.Label7.Size = new Size(28, 15);
      this.Label7.TabIndex = 75;
      this.Label7.Text = "Abs";
      this.Label8.AutoSize = true;
      this.Label8.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.Label8.Location = new Point(43, 320);
      this.Label8.Name = "Label8";
      this.Label8.Size = new Size(25, 15);
      this.Label8.TabIndex = 74;
      this.Label8.Text = "nm";
      this.Label5.AutoSize = true;
      this.Label5.Font = new Font("Arial", 9f);
      this.Label5.Location = new Point(21, 233);
      this.Label5.Name = "Label5";
      this.Label5.Size = new Size(128, 15);
      this.Label5.TabIndex = 72;
      this.Label5.Text = "Concentration (ng / ul)";
      this.txtConcentration.BackColor = SystemColors.Window;
      this.txtConcentration.Font = new Font("Arial", 9f);
      this.txtConcentration.Location = new Point(160, 230);
      this.txtConcentration.Name = "txtConcentration";
      this.txtConcentration.ReadOnly = true;
      this.txtConcentration.Size = new Size(60, 21);
      this.txtConcentration.TabIndex = 73;
      this.txtConcentration.TabStop = false;
      this.Label1.AutoSize = true;
      this.Label1.Font = new Font("Arial", 9f);
      this.Label1.Location = new Point(53, 53);
      this.Label1.Name = "Label1";
      this.Label1.Size = new Size(75, 15);
      this.Label1.TabIndex = 70;
      this.Label1.Text = "Sample type";
      this.txtSampleID.Font = new Font("Arial", 9f);
      this.txtSampleID.Location = new Point(84, 20);
      this.txtSampleID.Name = "txtSampleID";
      this.txtSampleID.Size = new Size(90, 21);
      this.txtSampleID.TabIndex = 57;
      this.txtSampleID.Text = "My Sample";
      this.txtSampleID.TextChanged += new EventHandler(this.txtSampleID_TextChanged);
      this.txtAbsorbance_260vs280.BackColor = SystemColors.Window;
      this.txtAbsorbance_260vs280.Font = new Font("Arial", 9f);
      this.txtAbsorbance_260vs280.Location = new Point(160, 200);
      this.txtAbsorbance_260vs280.Name = "txtAbsorbance_260vs280";
      this.txtAbsorbance_260vs280.ReadOnly = true;
      this.txtAbsorbance_260vs280.Size = new Size(60, 21);
      this.txtAbsorbance_260vs280.TabIndex = 71;
      this.txtAbsorbance_260vs280.TabStop = false;
      this.cboSampleType.Font = new Font("Arial", 9f);
      this.cboSampleType.FormattingEnabled = true;
      this.cboSampleType.Items.AddRange(new object[3]
      {
        "dsDNA",
        "ssDNA",
        "RNA"
      });
      this.cboSampleType.Location = new Point(140, 50);
      this.cboSampleType.Name = "cboSampleType";
      this.cboSampleType.Size = new Size(80, 23);
      this.cboSampleType.TabIndex = 68;
      this.cboSampleType.Text = "dsDNA";
      this.cboSampleType.SelectedIndexChanged += new EventHandler(this.cboSampleType_SelectedIndexChanged);
      this.cboSampleType.Leave += new EventHandler(this.cboSampleType_Leave);
      this.cboSampleType.TextChanged += new EventHandler(this.cboSampleType_TextChanged);
      this.txtAbsorbance_280.BackColor = SystemColors.Window;
      this.txtAbsorbance_280.Font = new Font("Arial", 9f);
      this.txtAbsorbance_280.Location = new Point(160, 170);
      this.txtAbsorbance_280.Name = "txtAbsorbance_280";
      this.txtAbsorbance_280.ReadOnly = true;
      this.txtAbsorbance_280.Size = new Size(60, 21);
      this.txtAbsorbance_280.TabIndex = 69;
      this.txtAbsorbance_280.TabStop = false;
      this.txtIDNumber.BackColor = SystemColors.Window;
      this.txtIDNumber.Font = new Font("Arial", 9f);
      this.txtIDNumber.Location = new Point(180, 20);
      this.txtIDNumber.Name = "txtIDNumber";
      this.txtIDNumber.ReadOnly = true;
      this.txtIDNumber.Size = new Size(40, 21);
      this.txtIDNumber.TabIndex = 59;
      this.txtIDNumber.Text = "0";
      this.lblAbsorbance_260v280.AutoSize = true;
      this.lblAbsorbance_260v280.Font = new Font("Arial", 9f);
      this.lblAbsorbance_260v280.Location = new Point(91, 203);
      this.lblAbsorbance_260v280.Name = "lblAbsorbance_260v280";
      this.lblAbsorbance_260v280.Size = new Size(58, 15);
      this.lblAbsorbance_260v280.TabIndex = 67;
      this.lblAbsorbance_260v280.Text = "260 / 280";
      this.Label35.AutoSize = true;
      this.Label35.Font = new Font("Arial", 9f);
      this.Label35.Location = new Point(13, 23);
      this.Label35.Name = "Label35";
      this.Label35.Size = new Size(65, 15);
      this.Label35.TabIndex = 60;
      this.Label35.Text = "Sample ID";
      this.lblAbsorbance_280.AutoSize = true;
      this.lblAbsorbance_280.Font = new Font("Arial", 9f);
      this.lblAbsorbance_280.Location = new Point(27, 173);
      this.lblAbsorbance_280.Name = "lblAbsorbance_280";
      this.lblAbsorbance_280.Size = new Size(122, 15);
      this.lblAbsorbance_280.TabIndex = 66;
      this.lblAbsorbance_280.Text = "280 nm Abs (10 mm)";
      this.nmcWave.Font = new Font("Arial", 9f);
      this.nmcWave.Location = new Point(160, 80);
      NumericUpDown nmcWave1 = this.nmcWave;
      int[] bits3 = new int[4];
      bits3[0] = 360;
      Decimal num3 = new Decimal(bits3);
      nmcWave1.Maximum = num3;
      NumericUpDown nmcWave2 = this.nmcWave;
      int[] bits4 = new int[4];
      bits4[0] = 200;
      Decimal num4 = new Decimal(bits4);
      nmcWave2.Minimum = num4;
      this.nmcWave.Name = "nmcWave";
      this.nmcWave.Size = new Size(60, 21);
      this.nmcWave.TabIndex = 65;
      this.nmcWave.Value = new Decimal(new int[4]
      {
        260,
        0,
        0,
        0
      });
      this.nmcWave.ValueChanged += new EventHandler(this.nmcWave_ValueChanged);
      this.lblWave.AutoSize = true;
      this.lblWave.Font = new Font("Arial", 9f);
      this.lblWave.Location = new Point(102, 83);
      this.lblWave.Name = "lblWave";
      this.lblWave.Size = new Size(47, 15);
      this.lblWave.TabIndex = 58;
      this.lblWave.Text = "SW nm";
      this.txtAbsorbance_260.BackColor = SystemColors.Window;
      this.txtAbsorbance_260.Font = new Font("Arial", 9f);
      this.txtAbsorbance_260.Location = new Point(160, 140);
      this.txtAbsorbance_260.Name = "txtAbsorbance_260";
      this.txtAbsorbance_260.ReadOnly = true;
      this.txtAbsorbance_260.Size = new Size(60, 21);
      this.txtAbsorbance_260.TabIndex = 64;
      this.txtAbsorbance_260.TabStop = false;
      this.lblAbsorbance.AutoSize = true;
      this.lblAbsorbance.Font = new Font("Arial", 9f);
      this.lblAbsorbance.Location = new Point(50, 114);
      this.lblAbsorbance.Name = "lblAbsorbance";
      this.lblAbsorbance.Size = new Size(99, 15);
      this.lblAbsorbance.TabIndex = 61;
      this.lblAbsorbance.Text = "SW Abs (10 mm)";
      this.txtAbsorbance.BackColor = SystemColors.Window;
      this.txtAbsorbance.Font = new Font("Arial", 9f);
      this.txtAbsorbance.Location = new Point(160, 110);
      this.txtAbsorbance.Name = "txtAbsorbance";
      this.txtAbsorbance.ReadOnly = true;
      this.txtAbsorbance.Size = new Size(60, 21);
      this.txtAbsorbance.TabIndex = 63;
      this.txtAbsorbance.TabStop = false;
      this.lblAbsorbance_260.AutoSize = true;
      this.lblAbsorbance_260.Font = new Font("Arial", 9f);
      this.lblAbsorbance_260.Location = new Point(27, 143);
      this.lblAbsorbance_260.Name = "lblAbsorbance_260";
      this.lblAbsorbance_260.Size = new Size(122, 15);
      this.lblAbsorbance_260.TabIndex = 62;
      this.lblAbsorbance_260.Text = "260 nm Abs (10 mm)";
      this.panelButton.BorderStyle = BorderStyle.FixedSingle;
      this.panelButton.Controls.Add(this.btnCurveDataExport);
      this.panelButton.Controls.Add(this.chkMultiLine);
      this.panelButton.Controls.Add(this.pnlCuvette);
      this.panelButton.Controls.Add(this.btnMeasure);
      this.panelButton.Controls.Add(this.btnSaveGraphic);
      this.panelButton.Controls.Add(this.btnClearData);
      this.panelButton.Controls.Add(this.btnReport);
      this.panelButton.Controls.Add(this.btnExit);
      this.panelButton.Controls.Add(this.btnBlank);
      this.panelButton.Controls.Add(this.pnlHigh_Concentration);
      this.panelButton.Dock = DockStyle.Left;
      this.panelButton.Location = new Point(0, 0);
      this.panelButton.Name = "panelButton";
      this.panelButton.Size = new Size(240, 618);
      this.panelButton.TabIndex = 0;
      this.btnCurveDataExport.Font = new Font("Arial", 9f);
      this.btnCurveDataExport.Location = new Point(3, 585);
      this.btnCurveDataExport.Name = "btnCurveDataExport";
      this.btnCurveDataExport.Size = new Size(232, 36);
      this.btnCurveDataExport.TabIndex = 149;
      this.btnCurveDataExport.Text = "Curve Data Export";
      this.btnCurveDataExport.UseVisualStyleBackColor = true;
      this.btnCurveDataExport.Click += new EventHandler(this.btnCurveDataExport_Click);
      this.chkMultiLine.AutoSize = true;
      this.chkMultiLine.BackColor = SystemColors.Control;
      this.chkMultiLine.Font = new Font("Arial", 9f);
      this.chkMultiLine.Location = new Point(15, 555);
      this.chkMultiLine.Name = "chkMultiLine";
      this.chkMultiLine.Size = new Size(203, 19);
      this.chkMultiLine.TabIndex = 138;
      this.chkMultiLine.Text = "Multiple Sample Spectra Display";
      this.chkMultiLine.UseVisualStyleBackColor = false;
      this.chkMultiLine.CheckedChanged += new EventHandler(this.chkMultiLine_CheckedChanged);
      this.pnlCuvette.BorderStyle = BorderStyle.FixedSingle;
      this.pnlCuvette.Controls.Add(this.grpCuvette);
      this.pnlCuvette.Controls.Add(this.chkCuvette);
      this.pnlCuvette.Controls.Add(this.grpDilutionEdit);
      this.pnlCuvette.Location = new Point(5, 252);
      this.pnlCuvette.Name = "pnlCuvette";
      this.pnlCuvette.Size = new Size(228, 295);
      this.pnlCuvette.TabIndex = 136;
      this.grpCuvette.Controls.Add(this.txtDilutionRate);
      this.grpCuvette.Controls.Add(this.label2);
      this.grpCuvette.Controls.Add(this.cboOpticPath);
      this.grpCuvette.Controls.Add(this.groupBox2);
      this.grpCuvette.Controls.Add(this.label6);
      this.grpCuvette.Controls.Add(this.chkTemperature);
      this.grpCuvette.Enabled = false;
      this.grpCuvette.Location = new Point(5, 25);
      this.grpCuvette.Name = "grpCuvette";
      this.grpCuvette.Size = new Size(215, 205);
      this.grpCuvette.TabIndex = 129;
      this.grpCuvette.TabStop = false;
      this.txtDilutionRate.BackColor = SystemColors.Window;
      this.txtDilutionRate.Font = new Font("Arial", 9f);
      this.txtDilutionRate.Location = new Point(105, 45);
      this.txtDilutionRate.Name = "txtDilutionRate";
      this.txtDilutionRate.Size = new Size(100, 21);
      this.txtDilutionRate.TabIndex = 132;
      this.txtDilutionRate.Text = "1";
      this.txtDilutionRate.Leave += new EventHandler(this.Decimal_TextBox_Leave);
      this.txtDilutionRate.KeyPress += new KeyPressEventHandler(this.Decimal_TextBox_KeyPress);
      this.label2.AutoSize = true;
      this.label2.Font = new Font("Arial", 9f);
      this.label2.Location = new Point(20, 48);
      this.label2.Name = "label2";
      this.label2.Size = new Size(78, 15);
      this.label2.TabIndex = 131;
      this.label2.Text = "Dilution Rate";
      this.cboOpticPath.Enabled = false;
      this.cboOpticPath.Font = new Font("Arial", 9f);
      this.cboOpticPath.FormattingEnabled = true;
      this.cboOpticPath.Items.AddRange(new object[4]
      {
        "10 mm",
        "  5 mm",
        "  2 mm",
        "  1 mm"
      });
      this.cboOpticPath.Location = new Point(105, 15);
      this.cboOpticPath.Name = "cboOpticPath";
      this.cboOpticPath.Size = new Size(100, 23);
      this.cboOpticPath.TabIndex = 124;
      this.cboOpticPath.Text = "10 mm";
      this.cboOpticPath.SelectedIndexChanged += new EventHandler(this.cboOpticPath_SelectedIndexChanged);
      this.cboOpticPath.TextChanged += new EventHandler(this.cboOpticPath_TextChanged);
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
      this.optStirSpeed_Low.AutoSize = true;
      this.optStirSpeed_Low.Font = new Font("Arial", 9f);
      this.optStirSpeed_Low.Location = new Point(15, 41);
      this.optStirSpeed_Low.Name = "optStirSpeed_Low";
      this.optStirSpeed_Low.Size = new Size(148, 19);
      this.optStirSpeed_Low.TabIndex = 124;
      this.optStirSpeed_Low.Text = "Low Speed (150 RPM)";
      this.optStirSpeed_Low.UseVisualStyleBackColor = true;
      this.optStirSpeed_Low.CheckedChanged += new EventHandler(this.optStirSpeed_Changed);
      this.optStirSpeed_High.AutoSize = true;
      this.optStirSpeed_High.Font = new Font("Arial", 9f);
      this.optStirSpeed_High.Location = new Point(15, 60);
      this.optStirSpeed_High.Name = "optStirSpeed_High";
      this.optStirSpeed_High.Size = new Size(151, 19);
      this.optStirSpeed_High.TabIndex = 125;
      this.optStirSpeed_High.Text = "High Speed (600 RPM)";
      this.optStirSpeed_High.UseVisualStyleBackColor = true;
      this.optStirSpeed_High.CheckedChanged += new EventHandler(this.optStirSpeed_Changed);
      this.label6.AutoSize = true;
      this.label6.Font = new Font("Arial", 9f);
      this.label6.Location = new Point(20, 19);
      this.label6.Name = "label6";
      this.label6.Size = new Size(63, 15);
      this.label6.TabIndex = 123;
      this.label6.Text = "Optic Path";
      this.chkTemperature.AutoSize = true;
      this.chkTemperature.Font = new Font("Arial", 9f);
      this.chkTemperature.Location = new Point(9, 80);
      this.chkTemperature.Name = "chkTemperature";
      this.chkTemperature.Size = new Size(94, 19);
      this.chkTemperature.TabIndex = 72;
      this.chkTemperature.Text = "Heat (37 °C)";
      this.chkTemperature.UseVisualStyleBackColor = true;
      this.chkTemperature.CheckedChanged += new EventHandler(this.chkTemperature_CheckedChanged);
      this.chkCuvette.AutoSize = true;
      this.chkCuvette.Font = new Font("Arial", 9f);
      this.chkCuvette.Location = new Point(10, 7);
      this.chkCuvette.Name = "chkCuvette";
      this.chkCuvette.Size = new Size(93, 19);
      this.chkCuvette.TabIndex = 127;
      this.chkCuvette.Text = "Cuvette Mod";
      this.chkCuvette.UseVisualStyleBackColor = true;
      this.chkCuvette.CheckedChanged += new EventHandler(this.chkCuvette_CheckedChanged);
      this.grpDilutionEdit.Controls.Add(this.txtDilutionRate_New);
      this.grpDilutionEdit.Controls.Add(this.btnReCalculate);
      this.grpDilutionEdit.Font = new Font("Arial", 9f);
      this.grpDilutionEdit.Location = new Point(5, 236);
      this.grpDilutionEdit.Name = "grpDilutionEdit";
      this.grpDilutionEdit.Size = new Size(215, 50);
      this.grpDilutionEdit.TabIndex = 137;
      this.grpDilutionEdit.TabStop = false;
      this.grpDilutionEdit.Text = "Apply  New  Dilution  Rate";
      this.txtDilutionRate_New.Font = new Font("Arial", 9f);
      this.txtDilutionRate_New.Location = new Point(143, 20);
      this.txtDilutionRate_New.Name = "txtDilutionRate_New";
      this.txtDilutionRate_New.Size = new Size(62, 21);
      this.txtDilutionRate_New.TabIndex = 137;
      this.txtDilutionRate_New.Text = "1";
      this.btnReCalculate.Font = new Font("Arial", 9f);
      this.btnReCalculate.Location = new Point(11, 19);
      this.btnReCalculate.Name = "btnReCalculate";
      this.btnReCalculate.Size = new Size(126, 25);
      this.btnReCalculate.TabIndex = 136;
      this.btnReCalculate.Text = "Re-Calculate";
      this.btnReCalculate.UseVisualStyleBackColor = true;
      this.btnReCalculate.Click += new EventHandler(this.btnReCalculate_Click);
      this.btnMeasure.BackColor = SystemColors.Control;
      this.btnMeasure.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.btnMeasure.Location = new Point(3, 140);
      this.btnMeasure.Name = "btnMeasure";
      this.btnMeasure.Size = new Size(230, 36);
      this.btnMeasure.TabIndex = 135;
      this.btnMeasure.Text = "Measure";
      this.btnMeasure.UseVisualStyleBackColor = true;
      this.btnMeasure.Click += new EventHandler(this.btnMeasure_Click);
      this.btnSaveGraphic.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.btnSaveGraphic.Location = new Point(123, 45);
      this.btnSaveGraphic.Name = "btnSaveGraphic";
      this.btnSaveGraphic.Size = new Size(112, 36);
      this.btnSaveGraphic.TabIndex = 134;
      this.btnSaveGraphic.Text = "Save Graph";
      this.btnSaveGraphic.UseVisualStyleBackColor = true;
      this.btnSaveGraphic.Click += new EventHandler(this.btnSaveGraphic_Click);
      this.btnClearData.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.btnClearData.Location = new Point(123, 5);
      this.btnClearData.Name = "btnClearData";
      this.btnClearData.Size = new Size(112, 36);
      this.btnClearData.TabIndex = 132;
      this.btnClearData.Text = "Clear Data Table";
      this.btnClearData.UseVisualStyleBackColor = true;
      this.btnClearData.Click += new EventHandler(this.btnClearData_Click);
      this.btnReport.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.btnReport.Location = new Point(5, 45);
      this.btnReport.Name = "btnReport";
      this.btnReport.Size = new Size(112, 36);
      this.btnReport.TabIndex = 133;
      this.btnReport.Text = "Export to Excel ";
      this.btnReport.UseVisualStyleBackColor = true;
      this.btnReport.Click += new EventHandler(this.btnReport_Click);
      this.btnExit.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.btnExit.Location = new Point(5, 5);
      this.btnExit.Name = "btnExit";
      this.btnExit.Size = new Size(112, 36);
      this.btnExit.TabIndex = 130;
      this.btnExit.Text = "Exit";
      this.btnExit.UseVisualStyleBackColor = true;
      this.btnExit.Click += new EventHandler(this.btnExit_Click);
      this.btnBlank.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.btnBlank.Location = new Point(5, 85);
      this.btnBlank.Name = "btnBlank";
      this.btnBlank.Size = new Size(112, 36);
      this.btnBlank.TabIndex = 131;
      this.btnBlank.Text = "Blank";
      this.btnBlank.UseVisualStyleBackColor = true;
      this.btnBlank.Click += new EventHandler(this.btnBlank_Click);
      this.pnlHigh_Concentration.BorderStyle = BorderStyle.FixedSingle;
      this.pnlHigh_Concentration.Controls.Add(this.lblHighConc_Recommention);
      this.pnlHigh_Concentration.Controls.Add(this.chkHigh_Concentration);
      this.pnlHigh_Concentration.Location = new Point(5, 190);
      this.pnlHigh_Concentration.Name = "pnlHigh_Concentration";
      this.pnlHigh_Concentration.Size = new Size(228, 55);
      this.pnlHigh_Concentration.TabIndex = 128;
      this.lblHighConc_Recommention.AutoSize = true;
      this.lblHighConc_Recommention.Font = new Font("Arial", 9f);
      this.lblHighConc_Recommention.Location = new Point(27, 25);
      this.lblHighConc_Recommention.Name = "lblHighConc_Recommention";
      this.lblHighConc_Recommention.Size = new Size(174, 15);
      this.lblHighConc_Recommention.TabIndex = 70;
      this.lblHighConc_Recommention.Text = "1000 ng/uL or higher (dsDNA) \r\n";
      this.chkHigh_Concentration.AutoSize = true;
      this.chkHigh_Concentration.Font = new Font("Arial", 9f);
      this.chkHigh_Concentration.Location = new Point(11, 5);
      this.chkHigh_Concentration.Name = "chkHigh_Concentration";
      this.chkHigh_Concentration.Size = new Size(135, 19);
      this.chkHigh_Concentration.TabIndex = 70;
      this.chkHigh_Concentration.Text = "High Concentration ";
      this.chkHigh_Concentration.UseVisualStyleBackColor = true;
      this.chkHigh_Concentration.CheckedChanged += new EventHandler(this.chkHigh_Concentration_CheckedChanged);
      this.gridRecord.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
      dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle1.BackColor = SystemColors.Control;
      dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25f);
      dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
      dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
      dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
      dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
      this.gridRecord.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
      dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle2.BackColor = SystemColors.Window;
      dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25f);
      dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
      dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
      dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
      dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
      this.gridRecord.DefaultCellStyle = dataGridViewCellStyle2;
      this.gridRecord.Dock = DockStyle.Fill;
      this.gridRecord.Location = new Point(0, 0);
      this.gridRecord.Name = "gridRecord";
      dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle3.BackColor = SystemColors.Control;
      dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25f);
      dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
      dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
      dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
      dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
      this.gridRecord.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
      dataGridViewCellStyle4.Format = "N0";
      dataGridViewCellStyle4.NullValue = null;
      this.gridRecord.RowsDefaultCellStyle = dataGridViewCellStyle4;
      this.gridRecord.RowTemplate.Height = 23;
      this.gridRecord.Size = new Size(1016, 111);
      this.gridRecord.TabIndex = 1;
      this.gridRecord.CellClick += new DataGridViewCellEventHandler(this.gridRecord_CellClick);
      this.gridRecord.DataError += new DataGridViewDataErrorEventHandler(this.gridRecord_DataError);
      this.gridRecord.SelectionChanged += new EventHandler(this.gridRecord_SelectionChanged);
      this.tmrClock.Enabled = true;
      this.tmrClock.Interval = 1000;
      this.tmrClock.Tick += new EventHandler(this.tmrClock_Tick);
      this.tmrBlank_TimeOut.Interval = 1000;
      this.tmrBlank_TimeOut.Tick += new EventHandler(this.tmrBlank_TimeOut_Tick);
      this.tmrThermalMonitor.Tick += new EventHandler(this.tmrThermalMonitor_Tick);
      this.AutoScaleMode = AutoScaleMode.None;
      this.ClientSize = new Size(1018, 737);
      this.Controls.Add(this.spcRecord);
      this.DoubleBuffered = true;
      this.FormBorderStyle = FormBorderStyle.FixedSingle;
      this.Icon = (Icon) componentResourceManager.GetObject("$this.Icon");
      this.MaximizeBox = false;
      this.MinimumSize = new Size(1024, 726);
      this.Name = "formMicroArray";
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "Micro Array";
      this.WindowState = FormWindowState.Maximized;
      this.Load += new EventHandler(this.formMicroArray_Load);
      this.FormClosing += new FormClosingEventHandler(this.formMicroArray_FormClosing);
      this.Resize += new EventHandler(this.formMicroArray_Resize);
      this.spcRecord.Panel1.ResumeLayout(false);
      this.spcRecord.Panel2.ResumeLayout(false);
      this.spcRecord.ResumeLayout(false);
      this.panelChart.ResumeLayout(false);
      this.panelChart.PerformLayout();
      this.pnlMessage.ResumeLayout(false);
      this.pnlMessage.PerformLayout();
      ((ISupportInitialize) this.nmcMaxAbsorbance).EndInit();
      ((ISupportInitialize) this.picSpectrum).EndInit();
      this.panelData.ResumeLayout(false);
      this.panelData.PerformLayout();
      ((ISupportInitialize) this.nmcWave).EndInit();
      this.panelButton.ResumeLayout(false);
      this.panelButton.PerformLayout();
      this.pnlCuvette.ResumeLayout(false);
      this.pnlCuvette.PerformLayout();
      this.grpCuvette.ResumeLayout(false);
      this.grpCuvette.PerformLayout();
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.grpDilutionEdit.ResumeLayout(false);
      this.grpDilutionEdit.PerformLayout();
      this.pnlHigh_Concentration.ResumeLayout(false);
      this.pnlHigh_Concentration.PerformLayout();
      ((ISupportInitialize) this.gridRecord).EndInit();
      this.ResumeLayout(false);
    }
  }
}
