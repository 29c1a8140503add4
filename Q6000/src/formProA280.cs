/*
 * Drives a protein absorbance measurement screen. A blank scan comes first; each Measure scan is
 * then turned into a 10 mm equivalent absorbance curve, stored in Global.Variables.curveDictionary
 * under a running record number, inserted at the top of gridRecord and drawn on picSpectrum. The
 * acquisition mode (Normal, Cuvette, High Concentration, or auto-detect inside Normal) chooses the
 * calibration adjustment, path factor, motor positions and file extension. Changing the mode or
 * optic path clears the blank, and choosing a sample type other than the blanked one disables
 * Measure. Grid row r holds curve m_numberRecords - r because new rows go to index 0, while rows
 * at or past m_numberRecords are the empty rows added in formProA280_Load. Global.Variables flags
 * such as isFormLoading, isInProcessing and isBlankData are shared with the Global.Functions
 * helpers and decide what each handler does.
 */
#define Debug_TIME
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Q6000
{
    public partial class formProA280 : Form
    {
        #region Define variables

        /// <summary>
        /// Outcome of the last btnClearData_Click: Yes when no records remain and Cancel when
        /// records are still there. The mode and optic path handlers read it to decide whether to
        /// undo the user's change. It starts as Yes, so nothing is undone before any clear.
        /// </summary>
        System.Windows.Forms.DialogResult m_dialogResult = System.Windows.Forms.DialogResult.Yes;

        /// <summary>
        /// Count of measured or loaded records, which is also the highest key used in
        /// curveDictionary. The newest curve is therefore m_numberRecords, and grid row r holds
        /// curve m_numberRecords - r; with 3 records, row 0 is curve 3 and row 2 is curve 1.
        /// </summary>
        private int m_numberRecords = 0;
        /// <summary>
        /// Index of the last accepted optic path; cboOpticPath_TextChanged re-selects it when typed
        /// text matches no list item.
        /// </summary>
        private int m_indexOpticPath;
        /// <summary>
        /// False while the High Concentration path is selected (after MoveTo(5)). FormClosing
        /// checks it to decide whether the motor has to be moved back before the GPIO reset.
        /// </summary>
        private bool m_atHome = true;

        /// <summary>
        /// Time of the last blank; tmrBlank_TimeOut_Tick measures the 30 minute reminder from it.
        /// </summary>
        private DateTime m_blankTime;
        /// <summary>
        /// Start of heating, shown as elapsed time by tmrThermalMonitor_Tick.
        /// </summary>
        private DateTime m_HeatingTime;

        /// <summary>
        /// Text shown after a measurement when Update_Displaying reports that a recommendation
        /// applies; the Cuvette, fixed-path Normal and High Concentration branches of
        /// btnMeasure_Click each set their own text.
        /// </summary>
        private string m_recommendation = string.Empty;
        /// <summary>
        /// Re-entrancy guard. It is set while a handler flips its control back after records were
        /// not cleared, so the handler raised by that flip returns at once instead of asking again.
        /// </summary>
        private bool m_cancel = false;
        /// <summary>
        /// True after a successful blank scan. Changing the mode or optic path sets it back to
        /// false, and cboSampleType_SelectedIndexChanged and chkTemperature_CheckedChanged consult
        /// it before enabling Measure.
        /// </summary>
        private bool m_isBlankDone = false;
        /// <summary>
        /// Result of Update_Displaying for the newest record; decides whether m_recommendation is
        /// shown at the end of btnMeasure_Click.
        /// </summary>
        private bool m_showRecommendation = false;
        /// <summary>
        /// Sample type text at the time of the last blank; while the chosen type differs from it,
        /// cboSampleType_SelectedIndexChanged keeps Measure disabled.
        /// </summary>
        private string m_sampleType_Blank = string.Empty;

        /// <summary>
        /// Blank spectra for auto-detect mode: one taken on the normal path and one taken after
        /// MoveTo(9). Before each scan, btnMeasure_Click puts the matching one into
        /// Global.Variables.tempDataBlank.
        /// </summary>
        private double[] m_Blank_Normal;
        private double[] m_Blank_02mm;

        /// <summary>
        /// Chart maximum left by the last completed nmcMaxAbsorbance_ValueChanged. Comparing it
        /// with the new value tells the handler whether the user stepped up or down; it starts at
        /// 10 to match the value set in formProA280_Load.
        /// </summary>
        private float m_nmcMaxAbsorbanceValue = 10;
        /// <summary>
        /// Set just before nmcMaxAbsorbance_ValueChanged changes the spinner itself, so the nested
        /// ValueChanged this raises clears the flag and returns without reworking the step.
        /// </summary>
        private bool m_ChangeSteps = false;

        public formProA280()
        {
            // isFormLoading stays true until the end of formProA280_Load, so handlers raised by
            // setting control values during setup (chart scale, optic path index) return early.
            // isBlankData true means no sample curve is shown yet.
            Global.Variables.isFormLoading = true;
            Global.Variables.isBlankData = true;

            InitializeComponent();

            // The title, with the test-mode text appended, is reused in export and screenshot file
            // names and as the archived Acquisition_Module.
            this.Text += Global.Variables.strTestMode;

            // Record the name of current class
            Global.Variables.nameCurrentClass = this.GetType().Name;

            // The form takes the size of the screen's working area, which is the desktop without
            // the taskbar.
            this.Height = SystemInformation.WorkingArea.Height;
            this.Width = SystemInformation.WorkingArea.Width;

            // loads the icon in to the form
            this.Icon = Global.Variables.icon;
        }

        #endregion

        #region Form events

        private void formProA280_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Handlers store their own name in nameCurrentMethod; the LOG calls in this file pass
            // that name on.
            Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            // Answering No cancels the close and leaves every setting and the hardware untouched.
            // Answering Yes goes on to the cleanup steps below and finally shows the main form
            // again.
            DialogResult answer = MessageBox.Show("Are you sure to exit " + this.Text + " application?", "Exit", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (answer == DialogResult.Yes)
            {
                // The MODULE_CLOSE cleanup runs only after the user has confirmed.
                Global.Functions.Array_CleanUp(Global.Variables.MODULE_CLOSE);
                e.Cancel = false;
            }
            else
            {
                e.Cancel = true;
                return;
            }

            // The grid and chart are reset after confirmation and before the hardware is returned
            // to its start state.
            formInitialization();

            if (!Global.Variables.viewHistory)
            {
                // bring the optic path back to its home position
                if (!m_atHome)
                {
                    // The wait message is shown and the form repainted with Refresh because the
                    // motor calls below run on the UI thread, so nothing else paints until they
                    // return.
                    this.Cursor = Cursors.WaitCursor;
                    lblAction.Text = "Please wait ...";
                    lblScanType.Visible = false;
                    pnlMessage.Visible = true;
                    this.Refresh();

                    // The position the path returns to depends on the setup: auto-detect mode uses
                    // position 2 and other setups use position 1.
                    if (Global.Variables.controlParameter.isAutoDetectMode)
                        Global.Variables.myGPIO.MoveTo(2);
                    else
                        Global.Variables.myGPIO.MoveTo(1);
                }

                // The GPIO reset runs whenever history is not being viewed, whether or not the
                // path had to be moved.
                Global.Variables.myGPIO.Reset("Initial");

                // demo system without remaining measurements: update the key
                if (Global.Variables.isDemoSystem
                    && Global.Variables.numberMeasurementsAllowed > 0
                    && Global.Variables.numberMeasurementsAllowed - Global.Variables.numberMeasurementsPreformed <= 0)
                {
                    // Reached on a demo system that has a non-zero allowance with nothing left,
                    // e.g. 20 measurements allowed and 20 performed leaves 0.
                    this.Cursor = Cursors.WaitCursor;
                    lblAction.Text = "Please wait ...";
                    lblScanType.Visible = false;
                    pnlMessage.Visible = true;
                    this.Refresh();

                    // The allowance is zeroed before the background update starts. The loop then
                    // pumps window messages with DoEvents and ends only once isUsbUpdateCompleted
                    // becomes true, so the form keeps painting while closing waits.
                    Global.Variables.numberMeasurementsAllowed = 0;
                    Global.Variables.isUsbUpdateCompleted = false;
                    Global.Variables.bgwUsbUpdate.RunWorkerAsync();
                    while (!Global.Variables.isUsbUpdateCompleted)
                    {
                        Application.DoEvents();
                    }
                }
            }

            // The view-history flag and the current curve array are cleared so the next module
            // starts without this session's state, then the main form is shown.
            this.Cursor = Cursors.Arrow;
            Global.Variables.viewHistory = false;
            Global.Variables.myCurveArray = null;
            Global.Variables.mainForm.Show();
        }

        private void formProA280_KeyDown(object sender, KeyEventArgs e)
        {
            // F2 and F8 call the same handlers as the buttons while those are enabled, and
            // isInProcessing guards both.
            switch (e.KeyCode)
            {
                // Escape goes through btnExit_Click, which calls Close, so the FormClosing
                // confirmation still applies.
                case Keys.Escape:
                    btnExit_Click(sender, e);
                    break;
                case Keys.F2:
                    if (btnBlank.Enabled)
                        btnBlank_Click(sender, e);
                    break;
                case Keys.F8:
                    if (btnMeasure.Enabled)
                        btnMeasure_Click(sender, e);
                    break;
            }
        }

        private void formProA280_Load(object sender, EventArgs e)
        {
            Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            Global.Functions.LOG(Global.Variables.nameCurrentMethod);

            // shortcut keys
            this.KeyPreview = true;
            // KeyPreview, set just above, lets the form see key presses before the focused control
            // does, so F2, F8 and Escape work from any field.
            this.KeyDown += new KeyEventHandler(formProA280_KeyDown);

            // The tooltips show the shortcut keys handled in formProA280_KeyDown.
            ToolTip toolTip = new ToolTip();
            toolTip.SetToolTip(btnBlank, "Solution (F2)");
            toolTip.SetToolTip(btnMeasure, "Sample (F8)");

            lblClock.Text = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");

            // chart window
            Global.Variables.myWindow.Width = picSpectrum.Width;
            // Chart geometry shared with the Global.Functions drawing code. The wavelength axis
            // runs from 220 to 360 nm, and the drawing area is the picture size minus a 30 pixel
            // frame on each side; for example, a 538 × 620 picture gives a 478 × 560 drawing area.
            Global.Variables.myWindow.Height = picSpectrum.Height;
            Global.Variables.myWindow.MinWave = 220;
            Global.Variables.myWindow.MaxWave = 360;
            Global.Variables.myWindow.MarginLeft = 30;
            Global.Variables.myWindow.MarginRight = 10;
            Global.Variables.myWindow.MarginTop = 5;
            Global.Variables.myWindow.MarginBottom = 25;
            Global.Variables.myWindow.FrameEdge = 30;
            Global.Variables.myWindow.DrawingWidth = Global.Variables.myWindow.Width - 2 * Global.Variables.myWindow.FrameEdge;
            Global.Variables.myWindow.DrawingHeight = Global.Variables.myWindow.Height - 2 * Global.Variables.myWindow.FrameEdge;

            // Setting Value here raises nmcMaxAbsorbance_ValueChanged, which returns early because
            // isFormLoading is still true.
            nmcMaxAbsorbance.Maximum = 100;
            nmcMaxAbsorbance.Value = 10;

            // The wavelength and baseline spinners are limited to the chart's wavelength range,
            // which raises the designer minimum of 200 to 220.
            nmcWave.Minimum = Global.Variables.myWindow.MinWave;
            nmcWave.Maximum = Global.Variables.myWindow.MaxWave;
            nmcWave.Value = 280;

            nmcBaseline.Minimum = nmcWave.Minimum;
            nmcBaseline.Maximum = nmcWave.Maximum;

            // Centres the blank reminder horizontally over the chart.
            lblBlank_TimeOut.Left = picSpectrum.Left + (picSpectrum.Width - lblBlank_TimeOut.Width) / 2;
            lblBlank_TimeOut.BackColor = Color.LightBlue;

            // High Concentration controls are hidden when isWithoutMotor is set, and cuvette
            // controls when isWithoutCuvette is set; the block below moves the lower controls up
            // to close the gap.
            pnlHigh_Concentration.Visible = !Global.Variables.isWithoutMotor;
            pnlCuvette.Visible = !Global.Variables.isWithoutCuvette;

            // close the gaps left by the hidden panels
            if (!pnlCuvette.Visible)
            {
                // Without the cuvette panel, the multi-line check box and the export button move
                // up to where the cuvette panel started.
                int shift = chkMultiLine.Location.Y - pnlCuvette.Location.Y;
                chkMultiLine.Top -= shift;
                btnCurveDataExport.Top -= shift;
            }
            else if (Global.Variables.isWithoutMotor)
            {
                // With the cuvette panel kept but no motor, the cuvette panel and everything below
                // it move up by the distance between the two panels, taking the High Concentration
                // panel's place.
                int shift = pnlCuvette.Location.Y - pnlHigh_Concentration.Location.Y;
                pnlCuvette.Top -= shift;
                chkMultiLine.Top -= shift;
                btnCurveDataExport.Top -= shift;
            }

            // Clearing, export, report and measuring stay off until records or a blank exist;
            // history mode enables Report again below.
            btnClearData.Enabled = false;
            btnCurveDataExport.Enabled = false;
            btnMeasure.Enabled = false;
            btnReport.Enabled = false;
            pnlMessage.Visible = false;
            // Selecting index 0 raises cboOpticPath_SelectedIndexChanged, which returns at once
            // while loading, so the path globals are set directly below.
            cboOpticPath.SelectedIndex = 0;
            grpDilutionEdit.Enabled = false;

            // Starting values for the measurement globals: the 10 mm path with conversion factor
            // 1, dilution rate 1 and the '6.pro' extension of Normal mode.
            Global.Variables.interestWave = (int)nmcWave.Value;
            Global.Variables.lightIntegrationTime = Global.Variables.controlParameter.IntegrationTime360;
            Global.Variables.opticPath = "10 mm";
            Global.Variables.convertTo_10mm = 1;
            Global.Variables.dilutionRate = 1f;
            Global.Variables.fileExtension = "6.pro";

            Global.Variables.archiveCurve.Acquisition_Mod = "Normal";
            Global.Variables.archiveCurve.Acquisition_Module = this.Text;
            // The default sample type is the first list item, BSA, and its factor 1.49 matches the
            // BSA case in cboSampleType_SelectedIndexChanged.
            Global.Variables.archiveCurve.SampleType = cboSampleType.Items[0].ToString();
            Global.Variables.archiveCurve.SampleTypeValue = 1.49f;

            Global.Functions.Apply_Control_Parameters();

            Global.Variables.archiveCurve.SerialNumber = Global.Variables.controlParameter.SystemSerialNumber;
            Global.Variables.archiveCurve.Wave_Begin = Global.Variables.myWindow.MinWave;
            Global.Variables.archiveCurve.Wave_End = Global.Variables.myWindow.MaxWave;

            // The High Concentration hint is 60 times the sample factor, rounded by
            // Convert.ToInt16. For BSA, 60 × 1.49 = 89.4 gives 89, shown as '89 (mg / mL) or
            // higher'.
            Global.Variables.intRecommention = Convert.ToInt16(60f * Global.Variables.archiveCurve.SampleTypeValue);
            lblHighConc_Recommention.Text = Global.Variables.intRecommention.ToString() + " (mg / mL) or higher";

            // Coordinate_System renders empty axes for the current scale, and the same image
            // serves as both the blank background and the chart background until a curve is drawn.
            Global.Variables.bgImage_Blank = Global.Functions.Coordinate_System((float)nmcMaxAbsorbance.Value);
            picSpectrum.Image = Global.Variables.bgImage_Blank;
            Global.Variables.bgImage_Chart = Global.Variables.bgImage_Blank;

            // record table
            gridRecord.Font = new Font("Arial", 9f);
            // Cells are changed only by code; users cannot type into the table.
            gridRecord.EditMode = DataGridViewEditMode.EditProgrammatically;
            gridRecord.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridRecord.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            // Column 0 is a tick box used in multi-line display to pick the curves to overlay. It
            // is read-only, so gridRecord_CellClick toggles it itself.
            DataGridViewCheckBoxColumn checkColumn = new DataGridViewCheckBoxColumn();
            checkColumn.FlatStyle = FlatStyle.Standard;
            checkColumn.FalseValue = false;
            checkColumn.TrueValue = true;
            checkColumn.ReadOnly = true;
            gridRecord.Columns.Add(checkColumn);

            // Column indices used throughout: 2 No., 3 Sample ID, 4 ID#, 5 Sample Type, 6 SW (nm),
            // 7 SW Abs, 8 260 Abs, 9 280 Abs, 10 260/280, 11 concentration, 12 dilution rate, 13
            // time; column 1 has an empty header.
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
            gridRecord.Columns.Add("abc10", "Conc. (mg / ml)");
            gridRecord.Columns.Add("abc11", "Dilution Rate");
            gridRecord.Columns.Add("abc12", "Time");

            // One width per column, 14 in all, covering the tick column and the 13 text columns.
            // Sorting is turned off because row position is what maps a row to its curve ID.
            int[] columnWidths = { 22, 22, 40, 60, 45, 90, 80, 90, 100, 100, 70, 70, 100, 80 };
            for (int column = 0; column < columnWidths.Length; column++)
            {
                gridRecord.Columns[column].Width = columnWidths[column];
                gridRecord.Columns[column].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            gridRecord.Columns[0].Visible = false;
            gridRecord.RowHeadersVisible = false;
            gridRecord.AllowUserToAddRows = false;
            gridRecord.AllowUserToDeleteRows = false;
            gridRecord.AllowUserToResizeColumns = false;
            gridRecord.AllowUserToResizeRows = false;
            gridRecord.AllowUserToOrderColumns = false;
            gridRecord.MultiSelect = false;
            gridRecord.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // Four empty rows fill the table before any measurement. Records are inserted at index
            // 0, so these rows stay below them and are recognised by a row index of
            // m_numberRecords or more.
            for (int row = 0; row < 4; row++)
            {
                gridRecord.Rows.Add();
            }
            // Clears the automatic selection of the first row; the end of loading selects row 0
            // again.
            gridRecord.CurrentRow.Selected = false;

            // history review: load the archived curves
            if (Global.Variables.viewHistory)
            {
                // A history session takes its mode from the last character of the first curve
                // name: '5' means High Concentration and 'c' means Cuvette. These match the
                // endings of the '6.pro5' and '6.proc' extensions set by this form; any other
                // character is treated as Normal.
                string firstCurveName = Global.Variables.curveNameList[0];
                string modeFlag = firstCurveName.Substring(firstCurveName.Length - 1);

                if (modeFlag == "5")
                {
                    // Checking the box runs chkHigh_Concentration_CheckedChanged while
                    // m_numberRecords is still 0. In history mode that handler changes the grid
                    // headers and the chart range but skips the motor move.
                    chkHigh_Concentration.Checked = true;
                    chkHigh_Concentration.Enabled = false;
                }
                else if (modeFlag == "c")
                {
                    // In the same way, chkCuvette_CheckedChanged switches the form to Cuvette mode
                    // before its controls are locked.
                    chkCuvette.Checked = true;
                    grpCuvette.Enabled = false;
                    chkCuvette.Enabled = false;
                }
                else
                {
                    chkCuvette.Enabled = false;
                    chkHigh_Concentration.Enabled = false;
                }

                // History is read-only: blanking and editing the sample fields are disabled, and
                // Report is enabled for the loaded curves.
                btnBlank.Enabled = false;
                btnReport.Enabled = true;
                txtIDNumber.Enabled = false;
                txtSampleID.Enabled = false;
                cboSampleType.Enabled = false;
                nmcBaseline.Enabled = false;
                ckBaseline.Enabled = false;

                // Each curve that Data_Read loads takes the next record number and its row is
                // inserted at the top, so the last curve in the list ends up in row 0. A curve
                // that fails to load is reported and skipped without using a number.
                for (int index = 0; index < Global.Variables.curveNameList.Count; index++)
                {
                    string curveName = Global.Variables.curveNameList[index];
                    if (Global.Functions.Data_Read(curveName))
                    {
                        m_numberRecords++;
                        // The loaded curve becomes the current archiveCurve before
                        // Update_Displaying fills the new top row from it.
                        Global.Variables.archiveCurve = Global.Variables.curveDictionary[m_numberRecords];
                        gridRecord.Rows.Insert(0, new object[0]);
                        Update_Displaying(m_numberRecords);
                    }
                    else
                    {
                        MessageBox.Show(curveName + " is failed to open.");
                    }
                }

                // After loading, the sample type box follows the newest curve, and that curve is
                // drawn.
                if (m_numberRecords != 0)
                {
                    string sampleType = Global.Variables.curveDictionary[m_numberRecords].SampleType;
                    cboSampleType.SelectedIndex = cboSampleType.Items.IndexOf(sampleType);
                    Prepare_Spectrum_Curve(m_numberRecords);
                }
            }

            // From here on the value-changed handlers do their work. Column 12 (dilution rate) is
            // hidden and row 0, the newest record when any exist, is selected.
            Global.Variables.isFormLoading = false;
            gridRecord.Columns[12].Visible = false;
            gridRecord.Rows[0].Selected = true;
        }

        private void formProA280_Resize(object sender, EventArgs e)
        {
            Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            // Keeps the record table as a fixed strip at the bottom: the splitter sits 109 pixels
            // above the bottom edge, so a 737 pixel tall container gives 628 for the upper area.
            // The height check skips very small sizes.
            if (spcRecord.Height > 90)
            {
                spcRecord.SplitterDistance = spcRecord.Height - 109;
            }

            lblClock.Text = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            // The clock sits 25 pixels in from the chart's right edge, and the message panel is
            // centred on the chart.
            lblClock.Left = picSpectrum.Left + picSpectrum.Width - lblClock.Width - 25;
            pnlMessage.Left = (picSpectrum.Width - pnlMessage.Width) / 2;

            // The chart window size is updated first, then the scale handler is called directly to
            // redraw the axes and the selected curve at the new size.
            Global.Variables.myWindow.Width = picSpectrum.Width;
            Global.Variables.myWindow.Height = picSpectrum.Height;

            nmcMaxAbsorbance_ValueChanged(sender, e);
        }

        #endregion

        #region Buttons

        private void btnBlank_Click(object sender, EventArgs e)
        {
            // isInProcessing blocks a second scan while one is running, including one started by
            // F2 or F8 during the DoEvents calls.
            if (Global.Variables.isInProcessing)
                return;

            Global.Variables.isInProcessing = true;
            this.Cursor = Cursors.WaitCursor;

            Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            Global.Functions.LOG(Global.Variables.nameCurrentMethod);

            lblAction.Text = "Collecting Data ...";
            lblScanType.Text = "Blank Scan";
            lblScanType.Left = 10;
            lblScanType.Visible = true;
            pnlMessage.Visible = true;
            pnlMessage.BringToFront();
            // DoEvents lets the message panel paint before the blocking scan starts.
            Application.DoEvents();

            // isBlankData marks that no sample curve is shown, and the chart and readouts are
            // cleared before scanning.
            Global.Variables.isBlankData = true;
            lblBlank_TimeOut.Visible = false;

            Global.Functions.Array_CleanUp(Global.Variables.MEASURE_SCAN);
            CleanUp_Spectrum_Data();

            // Records which sample type this blank belongs to.
            m_sampleType_Blank = cboSampleType.Text;

            string message;
            // After each successful scan, the auto-detect branch below reads the blank from
            // Global.Variables.tempDataBlank.
            bool isSuccess = Global.Functions.DataScan_Measure(Global.Variables.BLANK_SCAN, Global.Variables.lightIntegrationTime, Global.Variables.BOXCAR_WIDTH, Global.Variables.SCANS_TO_AVERAGE_MEASURE);
            if (!isSuccess)
            {
                message = "Failed on data collection." + " (" + Global.Variables.archiveCurve.Acquisition_Mod + ")";
                Global.Functions.LOG(message);
                MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (Global.Variables.controlParameter.isAutoDetectMode && Global.Variables.archiveCurve.Acquisition_Mod == "Normal")
            {
                // auto detect mode also needs the blank of the short optic path
                m_Blank_Normal = Global.Variables.tempDataBlank;
                // In auto-detect Normal mode, a second blank is taken at motor position 9 and the
                // motor then returns to position 2. Both spectra are kept so each measurement can
                // use the blank that matches its path.
                Global.Variables.myGPIO.MoveTo(9);

                isSuccess = Global.Functions.DataScan_Measure(Global.Variables.BLANK_SCAN, Global.Variables.lightIntegrationTime, Global.Variables.BOXCAR_WIDTH, Global.Variables.SCANS_TO_AVERAGE_MEASURE);
                if (!isSuccess)
                {
                    message = "Failed on data collection." + " (" + Global.Variables.archiveCurve.Acquisition_Mod + ")";
                    Global.Functions.LOG(message);
                    MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    m_Blank_02mm = Global.Variables.tempDataBlank;
                }

                Global.Variables.myGPIO.MoveTo(2);
            }

            // Measure becomes available when the last scan succeeded; in auto-detect mode that is
            // the second blank scan.
            m_isBlankDone = isSuccess;
            btnMeasure.Enabled = isSuccess;

            // The 30 minute reminder timer restarts with each blank.
            m_blankTime = DateTime.Now;
            tmrBlank_TimeOut.Enabled = true;

            pnlMessage.Visible = false;
            Global.Variables.isInProcessing = false;
            this.Cursor = Cursors.Arrow;

            Global.Functions.LOG("Blank is complated!");
        }

        private void btnClearData_Click(object sender, EventArgs e)
        {
            Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            // Nothing happens without records. Otherwise the shared helper clears the table and
            // chart, and m_dialogResult tells the mode handlers whether any records were left in
            // place.
            if (m_numberRecords == 0)
                return;

            Global.Functions.DataPresentation_Data_Clear(ref m_numberRecords, panelButton, panelData, gridRecord, picSpectrum);
            m_dialogResult = m_numberRecords == 0 ? DialogResult.Yes : DialogResult.Cancel;
        }

        private void btnCurveDataExport_Click(object sender, EventArgs e)
        {
            if (m_numberRecords == 0)
                return;

            // Maps the selected row to its curve; with 5 records, row 1 is curve 4. Placeholder
            // rows below the records are ignored.
            int rowIndex = gridRecord.SelectedRows[0].Index;
            if (rowIndex < 0 || rowIndex >= m_numberRecords)
                return;

            Global.ArchiveCurve curve = Global.Variables.curveDictionary[m_numberRecords - rowIndex];

            // The export folder is created when missing. The suggested file name joins the title,
            // sample type, sample name, ID number and the acquisition time as yyyyMMddHHmmss.
            string exportFolder = Global.Variables.archiveFolder_Out;
            if (!Directory.Exists(exportFolder))
            {
                Directory.CreateDirectory(exportFolder);
            }

            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.InitialDirectory = exportFolder;
            saveDialog.Filter = "*.csv|*.csv|*.txt|*.txt|all(*.*)|*.*";
            saveDialog.FileName = this.Text + "_" + curve.SampleType + "_" + curve.SampleName + "_" + curve.SampleID.ToString() + "_" + curve.Acquisition_Date.ToString("yyyyMMddHHmmss");

            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                // ExportCurve writes to whatever path the user confirmed; cancelling the dialog
                // writes nothing.
                Global.Functions.ExportCurve(saveDialog.FileName, curve);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Close raises formProA280_FormClosing, which asks for confirmation.
            Close();
        }

        private void btnMeasure_Click(object sender, EventArgs e)
        {
            if (Global.Variables.isInProcessing)
                return;

            // Demo systems check their remaining allowance before anything else changes.
            if (Global.Variables.isDemoSystem && !Global.Functions.IsAllowed_DoMeasure(m_numberRecords))
                return;

            // A blank sample ID is refused; the field is emptied and focused.
            if (txtSampleID.Text.Trim() == string.Empty)
            {
                MessageBox.Show("Please enter the Sample ID.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtSampleID.Text = "";
                txtSampleID.Select();
                return;
            }

            // In Cuvette mode the dilution rate is read first. Text that fails to parse leaves 0,
            // which the check below rejects.
            if (Global.Variables.archiveCurve.Acquisition_Mod == "Cuvette")
            {
                float.TryParse(txtDilutionRate.Text.Trim(), out Global.Variables.dilutionRate);
                if (Global.Variables.dilutionRate == 0f)
                {
                    MessageBox.Show("The dilution rate must be great than 0.", "Wrong Dilution Rate !", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtDilutionRate.SelectionStart = 0;
                    txtDilutionRate.SelectAll();
                    txtDilutionRate.Select();
                    return;
                }
            }

            Global.Variables.isInProcessing = true;
            this.Cursor = Cursors.WaitCursor;

            Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            Global.Functions.LOG(Global.Variables.nameCurrentMethod);

            // From here the chart shows sample data, and the previous readouts and curve are
            // cleared.
            Global.Variables.isBlankData = false;
            Global.Functions.Array_CleanUp(Global.Variables.MEASURE_SCAN);
            CleanUp_Spectrum_Data();

            double absorbance;
            double adjustment = 1d;
            double factor = 1d;
            double maxAbsorbance = 0d;
            double baseline;
            // Pixel of the baseline wavelength. Its absorbance is subtracted from every pixel when
            // Baseline is checked; multiplying by Convert.ToInt32 of the check box makes the
            // baseline 0 otherwise.
            int baselinePixel = Global.Functions.WavelengthToPixel((int)nmcBaseline.Value);
            string message;

            Global.Variables.archiveCurve.Acquisition_Date = DateTime.Now;
            // A fresh array receives the converted curve and becomes the archived curve's Data_1.
            Global.Variables.myCurveArray = new double[Global.Variables.DataSize];

            lblAction.Text = "Collecting Data ...";
            lblScanType.Text = "Measure Scan";
            lblScanType.Left = 10;
            lblScanType.Visible = true;
            pnlMessage.Visible = true;
            pnlMessage.BringToFront();
            Application.DoEvents();

            // In auto-detect Normal mode, the first scan uses the blank taken on the normal path.
            bool isAutoDetectNormal = Global.Variables.controlParameter.isAutoDetectMode && Global.Variables.archiveCurve.Acquisition_Mod == "Normal";
            if (isAutoDetectNormal)
            {
                Global.Variables.tempDataBlank = m_Blank_Normal;
            }

            bool isSuccess = Global.Functions.DataScan_Measure(Global.Variables.MEASURE_SCAN, Global.Variables.lightIntegrationTime, Global.Variables.BOXCAR_WIDTH, Global.Variables.SCANS_TO_AVERAGE_MEASURE);
            if (!isSuccess)
            {
                message = "Failed on data collection." + " (" + Global.Variables.archiveCurve.Acquisition_Mod + ")";
                Global.Functions.LOG(message);
                MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (Global.Variables.controlParameter.isAutoDetectMode && Global.Variables.archiveCurve.Acquisition_Mod == "Normal")
            {
                // too strong for the 0.5 mm path: measure again on the 0.2 mm path
                baseline = Global.Variables.tempDataAbsorbance[baselinePixel] * Convert.ToInt32(ckBaseline.Checked);
                // The decision uses the 280 nm absorbance after the baseline and the CCE05mm
                // adjustment, before the path factor. A value of 1 or more triggers a second scan
                // at motor position 9 with the second blank, using CCE02mm and factor 40 in place
                // of CCE05mm and 20.
                int pixel280 = Global.Functions.WavelengthToPixel(280);

                // These adjustment and factor values carry into the conversion loop, because the
                // later Normal branch runs only when auto-detect is off.
                adjustment = Global.Variables.controlParameter.CCE05mm;
                factor = 20d;

                absorbance = (Global.Variables.tempDataAbsorbance[pixel280] - baseline) * adjustment;
                if (absorbance >= 1d)
                {
                    Global.Variables.myGPIO.MoveTo(9);
                    Global.Variables.tempDataBlank = m_Blank_02mm;
                    adjustment = Global.Variables.controlParameter.CCE02mm;
                    factor = 40d;

                    isSuccess = Global.Functions.DataScan_Measure(Global.Variables.MEASURE_SCAN, Global.Variables.lightIntegrationTime, Global.Variables.BOXCAR_WIDTH, Global.Variables.SCANS_TO_AVERAGE_MEASURE);
                    if (!isSuccess)
                    {
                        message = "Failed on data collection." + " (" + Global.Variables.archiveCurve.Acquisition_Mod + ")";
                        Global.Functions.LOG(message);
                        MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }

                    // The motor returns to position 2 whether or not the second scan succeeded.
                    Global.Variables.myGPIO.MoveTo(2);
                }
            }

            // Records are numbered and stored only after a successful scan, but a failed scan
            // still re-enables the buttons further down.
            if (isSuccess)
            {
                m_numberRecords++;

                // The baseline is read again from the final scan, which in auto-detect mode may be
                // the second one.
                baseline = Global.Variables.tempDataAbsorbance[baselinePixel] * Convert.ToInt32(ckBaseline.Checked);

                // The mode picks the calibration and the path factor. Cuvette uses CCECuvette with
                // the optic path conversion (a 2 mm cell gives factor 5). Normal with a fixed path
                // uses CCE05mm × 20 for 0.5 mm and CCE02mm × 40 otherwise, and High Concentration
                // uses CCE005mm × 200.
                if (Global.Variables.archiveCurve.Acquisition_Mod == "Cuvette")
                {
                    adjustment = Global.Variables.controlParameter.CCECuvette;
                    factor = Global.Variables.convertTo_10mm;
                    m_recommendation = "The concentration is reaching to the limited.";
                    // The dilution rate is read again from the box, which was already checked to
                    // be non-zero above.
                    Global.Variables.dilutionRate = Convert.ToSingle(txtDilutionRate.Text.Trim());
                }
                else if (Global.Variables.archiveCurve.Acquisition_Mod == "Normal" && !Global.Variables.controlParameter.isAutoDetectMode)
                {
                    if (Global.Variables.controlParameter.FixedOpticPath == 0.5f)
                    {
                        adjustment = Global.Variables.controlParameter.CCE05mm;
                        factor = 20d;
                    }
                    else
                    {
                        adjustment = Global.Variables.controlParameter.CCE02mm;
                        factor = 40d;
                        m_recommendation = "The concentration is reaching to the limited of normal mode, ";
                        m_recommendation += "please using the High Concentration mode and making measurement again.";
                    }
                }
                else if (Global.Variables.archiveCurve.Acquisition_Mod == "High Concentration")
                {
                    adjustment = Global.Variables.controlParameter.CCE005mm;
                    factor = 200d;
                    m_recommendation = "The concentration is too low.\r\r";
                    m_recommendation += "Please un-check the High Concentration selection and make measurement again.";
                }

                Global.Functions.LOG("_adjustment", adjustment.ToString());
                Global.Functions.LOG("_factor", factor.ToString());

                // convert to the 10 mm absorbance curve and find the chart maximum
                for (int pixel = 0; pixel < Global.Variables.DataSize; pixel++)
                {
                    // Converted value = (raw − baseline) × adjustment × factor; for example, raw
                    // 0.30, baseline 0.02, adjustment 1 and factor 20 give 5.6.
                    absorbance = (Global.Variables.tempDataAbsorbance[pixel] - baseline) * (adjustment * factor);

                    // The chart maximum follows the largest converted value inside the 220–360 nm
                    // window, rounded by Convert.ToInt32 and raised by 1, so 5.6 becomes 7.
                    if (maxAbsorbance < absorbance
                        && Global.Functions.PixelToWavelength(pixel) >= Global.Variables.myWindow.MinWave
                        && Global.Functions.PixelToWavelength(pixel) <= Global.Variables.myWindow.MaxWave)
                    {
                        maxAbsorbance = Convert.ToInt32(absorbance) + 1;
                    }

                    Global.Variables.myCurveArray[pixel] = absorbance;
                }

                Global.Variables.archiveCurve.Data_1 = Global.Variables.myCurveArray;

                // next ID number of the sample
                if (txtIDNumber.Text.Trim() == string.Empty)
                {
                    // ID numbers: an empty box starts at 1. Otherwise, when an earlier record
                    // exists and the sample ID equals the newest row's Sample ID, counting
                    // continues from that row's ID#, and the box value is then increased by 1.
                    // Since txtSampleID_TextChanged sets the box to 0 for a new ID, its first
                    // measurement gets 1, and the next measurement of an ID whose latest ID# is 2
                    // gets 3.
                    txtIDNumber.Text = "1";
                }
                else
                {
                    // m_numberRecords has already been increased, so a value above 1 means row 0
                    // still holds the previous record.
                    if (m_numberRecords > 1 && txtSampleID.Text.Trim() == gridRecord.Rows[0].Cells[3].Value.ToString())
                    {
                        txtIDNumber.Text = gridRecord.Rows[0].Cells[4].Value.ToString();
                    }
                    txtIDNumber.Text = (Convert.ToInt32(txtIDNumber.Text) + 1).ToString();
                }

                Global.Variables.archiveCurve.SampleName = txtSampleID.Text;
                Global.Variables.archiveCurve.SampleID = Convert.ToInt32(txtIDNumber.Text);
                // The stored baseline is the wavelength, or 0 when Baseline is unchecked;
                // nmcWave_ValueChanged reads 0 as unchecked when restoring the display.
                Global.Variables.archiveCurve.Baseline = (int)nmcBaseline.Value * Convert.ToInt32(ckBaseline.Checked);
                Global.Variables.archiveCurve.SampleType = cboSampleType.Text;

                // A failed write is logged and shown, but the record is still added to the table
                // and the count stays increased.
                try
                {
                    Global.Functions.Data_Write(m_numberRecords);
                }
                catch (Exception ex)
                {
                    Global.Functions.LOG(ex.Message);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                // The new row goes to the top, so curve m_numberRecords sits in row 0.
                // Update_Displaying fills that row and reports whether a recommendation applies.
                gridRecord.Rows.Insert(0, new object[0]);
                m_showRecommendation = Update_Displaying(m_numberRecords);
                gridRecord.Rows[0].Selected = true;

                // The scale is kept between 5 and the spinner's Maximum (100, or 500 in High
                // Concentration): a peak of 7 stays 7, 3 becomes 5, and 600 becomes 500.
                if (maxAbsorbance > Convert.ToDouble(nmcMaxAbsorbance.Maximum))
                    maxAbsorbance = Convert.ToDouble(nmcMaxAbsorbance.Maximum);
                if (maxAbsorbance < 5d)
                    maxAbsorbance = 5d;

                // Setting Value to the number it already holds raises no ValueChanged, so the
                // handler is called directly to redraw.
                if (nmcMaxAbsorbance.Value == Convert.ToDecimal(maxAbsorbance))
                    nmcMaxAbsorbance_ValueChanged(sender, e);
                else
                    nmcMaxAbsorbance.Value = Convert.ToDecimal(maxAbsorbance);

                Global.Variables.isGraphicArchived = false;
                Global.Variables.isDataArchived = false;
            }

            // The buttons and the busy flag are restored whether or not the scan succeeded.
            btnClearData.Enabled = true;
            btnMeasure.Enabled = true;
            btnReport.Enabled = true;
            pnlMessage.Visible = false;
            Global.Variables.isInProcessing = false;
            this.Cursor = Cursors.Arrow;

            Global.Functions.LOG("Measure is complated!");

            // The recommendation appears after the busy state ends, and never on systems without a
            // motor.
            if (m_showRecommendation && !Global.Variables.isWithoutMotor)
            {
                MessageBox.Show(m_recommendation, "Recommendation !", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void btnReCalculate_Click(object sender, EventArgs e)
        {
            // Works on the selected row and ignores placeholder rows.
            if (gridRecord.SelectedRows.Count == 0)
                return;

            int rowIndex = gridRecord.SelectedRows[0].Index;
            if (m_numberRecords <= rowIndex)
                return;

            float newDilutionRate;
            // A rate that does not parse, or that equals 0, is refused and the field is selected
            // for correction.
            if (!float.TryParse(txtDilutionRate_New.Text.Trim(), out newDilutionRate) || newDilutionRate == 0f)
            {
                MessageBox.Show("The dilution rate must be great than 0.", "Wrong Dilution Rate !", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtDilutionRate_New.SelectionStart = 0;
                txtDilutionRate_New.SelectAll();
                txtDilutionRate_New.Select();
                return;
            }

            // The new rate also becomes the rate used for later measurements.
            txtDilutionRate.Text = txtDilutionRate_New.Text.Trim();
            Global.Variables.dilutionRate = newDilutionRate;

            // Concentration = displayed 280 nm absorbance × current sample type factor × dilution
            // rate; for example, 0.500 × 1.49 × 2 = 1.49. It is written with two decimals to the
            // readout and to columns 11 and 12 of the selected row.
            double absorbance280 = Convert.ToDouble(txtAbsorbance_280.Text);
            double concentration = absorbance280 * Global.Variables.archiveCurve.SampleTypeValue * Global.Variables.dilutionRate;

            txtConcentration.Text = string.Format("{0:F2}", concentration);
            gridRecord.Rows[rowIndex].Cells[11].Value = txtConcentration.Text;
            gridRecord.Rows[rowIndex].Cells[12].Value = Global.Variables.dilutionRate.ToString();
        }

        private void btnReport_Click(object sender, EventArgs e)
        {
            Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            // Nothing happens without records; otherwise the shared helper exports the table,
            // given the message panel and this form.
            if (m_numberRecords == 0)
                return;

            Global.Functions.DataPresentation_Data_Export(m_numberRecords, pnlMessage, gridRecord, this);
        }

        private void btnSaveGraphic_Click(object sender, EventArgs e)
        {
            Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            // capture the form from the screen
            Rectangle bounds = this.Bounds;
            // Copies the form's area of the screen, so any window covering the form is captured
            // too. The image goes on the clipboard, where it stays after the program exits, and is
            // saved as PNG.
            Bitmap screenShot = new Bitmap(bounds.Width, bounds.Height, PixelFormat.Format32bppArgb);
            Graphics graphics = Graphics.FromImage(screenShot);
            graphics.CopyFromScreen(bounds.X, bounds.Y, 0, 0, this.Size, CopyPixelOperation.SourceCopy);

            Clipboard.SetDataObject(screenShot, true);

            // Screenshots go to a subfolder named after the system serial number, created when
            // missing. The file name ends in yyyyMMddhhmmss, and the saved file is opened in
            // Paint.
            string filePath = Path.Combine(Global.Variables.archiveFolder_Out, Global.Variables.controlParameter.SystemSerialNumber);
            if (!Directory.Exists(filePath))
            {
                Directory.CreateDirectory(filePath);
            }

            filePath = Path.Combine(filePath, this.Text + "_" + DateTime.Now.ToString("yyyyMMddhhmmss") + ".png");
            screenShot.Save(filePath, ImageFormat.Png);
            Process.Start("mspaint.exe", "\"" + filePath + "\"");

            screenShot.Dispose();
            graphics.Dispose();
        }

        #endregion

        #region Settings

        private void cboOpticPath_SelectedIndexChanged(object sender, EventArgs e)
        {
            Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            // Ignored while loading, when Load selects index 0.
            if (Global.Variables.isFormLoading)
                return;

            // With records present, the path can change only if the records are cleared. If
            // records remain, the previous path is re-selected from convertTo_10mm (1, 2, 5, 10 →
            // index 0–3) with m_cancel set, so the nested event returns at once.
            if (m_numberRecords != 0)
            {
                if (m_cancel)
                    return;

                btnClearData_Click(sender, e);

                if (m_dialogResult == DialogResult.Cancel)
                {
                    // restore the previous optic path
                    m_cancel = true;
                    if (Global.Variables.convertTo_10mm == 1)
                        cboOpticPath.SelectedIndex = 0;
                    else if (Global.Variables.convertTo_10mm == 2)
                        cboOpticPath.SelectedIndex = 1;
                    else if (Global.Variables.convertTo_10mm == 5)
                        cboOpticPath.SelectedIndex = 2;
                    else if (Global.Variables.convertTo_10mm == 10)
                        cboOpticPath.SelectedIndex = 3;
                    m_cancel = false;
                    return;
                }
            }

            // A new path needs a new blank: Measure is disabled and the reminder timer is stopped.
            m_isBlankDone = false;
            btnMeasure.Enabled = m_isBlankDone;
            tmrBlank_TimeOut.Enabled = false;

            m_indexOpticPath = cboOpticPath.SelectedIndex;
            // convertTo_10mm is 10 divided by the path in mm: 10 mm gives 1, 5 mm gives 2, 2 mm
            // gives 5 and 1 mm gives 10. Cuvette measurements multiply by it to report 10 mm
            // absorbance.
            switch (cboOpticPath.SelectedIndex)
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

            // The axes are redrawn on an empty chart for the new setting.
            Global.Variables.bgImage_Blank = Global.Functions.Coordinate_System((float)nmcMaxAbsorbance.Value);
            picSpectrum.Image = Global.Variables.bgImage_Blank;
            Global.Variables.bgImage_Chart = Global.Variables.bgImage_Blank;
        }

        private void cboOpticPath_TextChanged(object sender, EventArgs e)
        {
            // Typed text that is not one of the four paths is replaced by re-selecting the last
            // accepted index.
            if (cboOpticPath.Items.IndexOf(cboOpticPath.Text) == -1)
            {
                cboOpticPath.SelectedIndex = m_indexOpticPath;
            }
        }

        private void cboSampleType_Leave(object sender, EventArgs e)
        {
            // Free text is not kept: leaving the box with text outside the list restores the
            // current archived sample type.
            if (!cboSampleType.Items.Contains(cboSampleType.Text))
            {
                cboSampleType.Text = Global.Variables.archiveCurve.SampleType;
            }
        }

        private void cboSampleType_SelectedIndexChanged(object sender, EventArgs e)
        {
            Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            // The archived sample type and its factor are updated first, so Re-Calculate and later
            // measurements use them.
            Global.Variables.archiveCurve.SampleType = cboSampleType.Text;

            // mass extinction factor of the sample type
            switch (Global.Variables.archiveCurve.SampleType)
            {
                // Factors per type: 1Abs=1mg/ml 1, BSA 1.49, IgG 0.73, Lysozyme 0.379. Text
                // outside the list keeps the previous factor.
                case "1Abs=1mg/ml":
                    Global.Variables.archiveCurve.SampleTypeValue = 1f;
                    break;
                case "BSA":
                    Global.Variables.archiveCurve.SampleTypeValue = 1.49f;
                    break;
                case "IgG":
                    Global.Variables.archiveCurve.SampleTypeValue = 0.73f;
                    break;
                case "Lysozyme":
                    Global.Variables.archiveCurve.SampleTypeValue = 0.379f;
                    break;
            }

            // The hint becomes 60 × factor, rounded: 60 for 1Abs=1mg/ml, 89 for BSA, 44 for IgG
            // and 23 for Lysozyme.
            Global.Variables.intRecommention = Convert.ToInt16(60f * Global.Variables.archiveCurve.SampleTypeValue);
            lblHighConc_Recommention.Text = Global.Variables.intRecommention.ToString() + " (mg / mL) or higher";

            // After a blank, a type different from the blanked one disables Measure and shows a
            // warning; going back to the blanked type enables Measure again.
            if (m_isBlankDone)
            {
                if (Global.Variables.archiveCurve.SampleType != m_sampleType_Blank)
                {
                    btnMeasure.Enabled = false;
                    MessageBox.Show("SampleType has been changed, please re-do Blank", "Warnning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                btnMeasure.Enabled = true;
            }
        }

        private void cboSampleType_TextChanged(object sender, EventArgs e)
        {
            // The same rule applies on each text change, so typed characters that do not form a
            // list item are replaced at once.
            if (!cboSampleType.Items.Contains(cboSampleType.Text))
            {
                cboSampleType.Text = Global.Variables.archiveCurve.SampleType;
            }
        }

        private void chkCuvette_CheckedChanged(object sender, EventArgs e)
        {
            Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            // Same clear-or-undo pattern as the optic path: if the records stay, the box is
            // flipped back with m_cancel set and nothing else changes.
            if (m_numberRecords != 0)
            {
                if (m_cancel)
                    return;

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

            // Any mode change invalidates the blank and stops the reminder timer.
            m_isBlankDone = false;
            btnMeasure.Enabled = false;
            tmrBlank_TimeOut.Enabled = false;

            if (chkCuvette.Checked)
            {
                // Cuvette mode enables the cuvette settings, shows the dilution rate column (12),
                // disables High Concentration and saves with the '6.proc' extension.
                Global.Variables.archiveCurve.Acquisition_Mod = "Cuvette";
                grpCuvette.Enabled = true;
                pnlHigh_Concentration.Enabled = false;
                gridRecord.Columns[12].Visible = true;
                gridRecord.Refresh();
                Global.Variables.fileExtension = "6.proc";
            }
            else
            {
                // Leaving Cuvette mode stops the heating timer and clears Heat and stirring. Where
                // those controls were set, this raises chkTemperature_CheckedChanged, which
                // switches heating off, and optStirSpeed_Changed, which sends the stir command.
                Global.Variables.archiveCurve.Acquisition_Mod = "Normal";
                grpCuvette.Enabled = false;
                pnlHigh_Concentration.Enabled = true;
                gridRecord.Refresh();
                gridRecord.Columns[12].Visible = false;
                Global.Variables.fileExtension = "6.pro";

                // stop heating and stirring
                tmrThermalMonitor.Enabled = false;
                btnBlank.Enabled = true;
                chkTemperature.Checked = false;
                optStirSpeed_None.Checked = true;
                pnlMessage.Visible = false;
            }

            Global.Variables.bgImage_Blank = Global.Functions.Coordinate_System((float)nmcMaxAbsorbance.Value);
            picSpectrum.Image = Global.Variables.bgImage_Blank;
            Global.Variables.bgImage_Chart = Global.Variables.bgImage_Blank;

            // The optic path list and the dilution edit group follow the check box.
            cboOpticPath.Enabled = chkCuvette.Checked;
            grpDilutionEdit.Enabled = chkCuvette.Checked;

            this.Cursor = Cursors.Arrow;
        }

        private void chkHigh_Concentration_CheckedChanged(object sender, EventArgs e)
        {
            Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            if (m_numberRecords != 0)
            {
                if (m_cancel)
                    return;

                // Same clear-or-undo pattern as the other mode switches.
                btnClearData_Click(sender, e);

                if (m_dialogResult == DialogResult.Cancel)
                {
                    m_cancel = true;
                    chkHigh_Concentration.Checked = !chkHigh_Concentration.Checked;
                    m_cancel = false;
                    return;
                }
            }

            this.Cursor = Cursors.WaitCursor;

            m_isBlankDone = false;
            btnMeasure.Enabled = false;

            // High Concentration moves the motor to position 5 outside history mode, locks
            // Cuvette, labels the SW columns '- High', uses '6.pro5' and widens the chart scale to
            // a maximum of 500 starting at 100. Unchecking moves back to position 2 and restores
            // the Normal settings.
            if (chkHigh_Concentration.Checked)
            {
                Global.Variables.archiveCurve.Acquisition_Mod = "High Concentration";

                if (!Global.Variables.viewHistory)
                {
                    lblAction.Text = "Change measure path, please wait...";
                    lblScanType.Visible = false;
                    pnlMessage.Visible = true;
                    // DoEvents paints the wait message before the blocking motor move.
                    Application.DoEvents();

                    Global.Variables.myGPIO.MoveTo(5);
                    m_atHome = false;
                }

                chkCuvette.Enabled = false;
                gridRecord.Columns[6].HeaderText = "SW (nm) - High";
                gridRecord.Columns[7].HeaderText = "SW Abs - High";
                gridRecord.Refresh();
                Global.Variables.fileExtension = "6.pro5";

                nmcMaxAbsorbance.Maximum = 500;
                // Setting Value raises nmcMaxAbsorbance_ValueChanged, which redraws the axes for
                // the new range.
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
                    Application.DoEvents();

                    Global.Variables.myGPIO.MoveTo(2);
                    m_atHome = true;
                }

                chkCuvette.Enabled = true;
                gridRecord.Columns[6].HeaderText = "SW (nm)";
                gridRecord.Columns[7].HeaderText = "SW Abs";
                gridRecord.Refresh();
                Global.Variables.fileExtension = "6.pro";

                // Lowering Maximum first pulls any larger Value down to 100 before Value is set to
                // 10.
                nmcMaxAbsorbance.Maximum = 100;
                nmcMaxAbsorbance.Value = 10;
            }

            pnlMessage.Visible = false;
            this.Cursor = Cursors.Arrow;
        }

        private void chkMultiLine_CheckedChanged(object sender, EventArgs e)
        {
            Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            // Turning multi-line on clears the chart when the selected row is not ticked, then
            // redraws with curve ID 0 and the multi-line flag. Turning it off redraws the selected
            // record alone and refreshes its readouts, or clears the chart when a placeholder row
            // is selected.
            int rowIndex = gridRecord.SelectedRows[0].Index;

            if (chkMultiLine.Checked)
            {
                if (!Convert.ToBoolean(gridRecord.Rows[rowIndex].Cells[0].Value))
                {
                    Global.Variables.isBlankData = true;
                    CleanUp_Spectrum_Data();
                }
                Prepare_Spectrum_Curve(0);
            }
            else
            {
                Global.Variables.isBlankData = false;
                if (m_numberRecords > 0 && m_numberRecords > rowIndex)
                {
                    Prepare_Spectrum_Curve(m_numberRecords - rowIndex);
                    nmcWave_ValueChanged(sender, e);
                }
                else
                {
                    Global.Variables.isBlankData = true;
                    CleanUp_Spectrum_Data();
                }
            }

            // Multi-line mode shows the tick column in place of column 1.
            gridRecord.Columns[0].Visible = chkMultiLine.Checked;
            gridRecord.Columns[1].Visible = !chkMultiLine.Checked;
        }

        private void chkTemperature_CheckedChanged(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            Global.Functions.LOG(Global.Variables.nameCurrentMethod);

            // Marks the heating start for the elapsed display. tmrThermalMonitor_Tick shows the
            // message panel, and this handler hides it when heating is switched off.
            m_HeatingTime = DateTime.Now;
            lblAction.Text = "Heating cuvette, Please wait ... (00 : 00 : 00)";
            lblScanType.Text = "Un-check the Heat to stop.";
            lblScanType.Left = pnlMessage.Width / 2 - lblScanType.Width / 2;
            lblScanType.Visible = chkTemperature.Checked;

            tmrThermalMonitor.Enabled = chkTemperature.Checked;
            if (!tmrThermalMonitor.Enabled)
            {
                pnlMessage.Visible = false;
            }

            // Blank stays disabled while heating, and Measure needs heating off plus a valid
            // blank. tmrThermalMonitor_Tick enables Blank again once the target is reached.
            btnBlank.Enabled = !chkTemperature.Checked;
            btnMeasure.Enabled = !chkTemperature.Checked && m_isBlankDone;
            Application.DoEvents();

            // The heater command is sent after DoEvents has applied the interface changes.
            Global.Variables.myGPIO.ThermalControl(chkTemperature.Checked);

            this.Cursor = Cursors.Arrow;
        }

        private void optStirSpeed_Changed(object sender, EventArgs e)
        {
            Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            // CheckedChanged fires for both the button being checked and the one being unchecked,
            // and the buttons are told apart by their Text. Each branch skips the event whose
            // sender is the checked button itself; for example, sender None with Low checked sends
            // StirControl(1), High gives 2 and None gives 0.
            string senderText = ((RadioButton)sender).Text;

            if (optStirSpeed_Low.Checked && senderText != optStirSpeed_Low.Text)
            {
                Global.Variables.myGPIO.StirControl(1);
            }
            else if (optStirSpeed_High.Checked && senderText != optStirSpeed_High.Text)
            {
                Global.Variables.myGPIO.StirControl(2);
            }
            else if (optStirSpeed_None.Checked && senderText != optStirSpeed_None.Text)
            {
                Global.Variables.myGPIO.StirControl(0);
            }
        }

        #endregion

        #region Record table

        private void gridRecord_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            // Only clicks in the tick column of a record row count. Placeholder rows have no
            // number in column 2, and Convert.ToInt32 turns that null into 0.
            if (e.RowIndex == -1 || e.ColumnIndex != 0)
                return;

            if (Convert.ToInt32(gridRecord.Rows[e.RowIndex].Cells[2].Value) <= 0)
                return;

            DataGridViewCell checkCell = gridRecord.Rows[e.RowIndex].Cells[0];
            // The tick is toggled in code because the column is read-only. Unticking clears the
            // chart before redrawing with curve ID 0; ticking moves the wavelength spinner to the
            // row's stored SW and refreshes the readouts.
            checkCell.Value = !Convert.ToBoolean(checkCell.Value);

            Global.Variables.isBlankData = false;
            if (!Convert.ToBoolean(checkCell.Value))
            {
                CleanUp_Spectrum_Data();
                Global.Variables.isBlankData = true;
            }

            Prepare_Spectrum_Curve(0);
            // Row index r corresponds to curve m_numberRecords − r.
            Global.Variables.myCurveArray = Global.Variables.curveDictionary[m_numberRecords - e.RowIndex].Data_1;

            if (Convert.ToBoolean(checkCell.Value))
            {
                nmcWave.Value = Convert.ToInt32(gridRecord.Rows[e.RowIndex].Cells[6].Value);
                nmcWave_ValueChanged(sender, e);
            }
        }

        /// <summary>
        /// Handling the grid's DataError event keeps the grid from showing its default error
        /// dialog.
        /// </summary>
        private void gridRecord_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void gridRecord_SelectionChanged(object sender, EventArgs e)
        {
            Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            if (m_numberRecords == 0 || gridRecord.SelectedRows.Count == 0)
                return;

            int rowIndex = gridRecord.SelectedRows[0].Index;
            object checkValue = gridRecord.Rows[rowIndex].Cells[0].Value;

            Global.Variables.isBlankData = false;
            // A placeholder row, or an unticked row in multi-line mode, clears the chart and marks
            // blank data, so nmcWave_ValueChanged leaves the readouts empty.
            if (rowIndex >= m_numberRecords
                || (chkMultiLine.Checked && checkValue != null && !Convert.ToBoolean(checkValue)))
            {
                Global.Variables.isBlankData = true;
                CleanUp_Spectrum_Data();
            }

            int curveID = m_numberRecords - rowIndex;

            // Multi-line mode first redraws the ticked set with curve ID 0, then the selected
            // curve is drawn.
            if (chkMultiLine.Checked)
            {
                Prepare_Spectrum_Curve(0);
            }

            if (rowIndex < m_numberRecords)
            {
                Prepare_Spectrum_Curve(curveID);
                Global.Variables.myCurveArray = Global.Variables.curveDictionary[curveID].Data_1;

                if (gridRecord.Rows[rowIndex].Cells[6].Value != null)
                {
                    // Restores the row's SW wavelength; a changed value raises
                    // nmcWave_ValueChanged, and the handler is called again below in any case.
                    nmcWave.Value = Convert.ToInt32(gridRecord.Rows[rowIndex].Cells[6].Value);
                }
            }

            // Curve export is enabled for record rows and disabled for placeholder rows.
            btnCurveDataExport.Enabled = rowIndex < m_numberRecords;
            nmcWave_ValueChanged(sender, e);
        }

        #endregion

        #region Chart

        private void nmcMaxAbsorbance_ValueChanged(object sender, EventArgs e)
        {
            Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            if (Global.Variables.isFormLoading)
                return;

            // a value set below is ignored once
            if (m_ChangeSteps)
            {
                // A nested call raised by the code below flips the flag back and leaves.
                m_ChangeSteps = !m_ChangeSteps;
                return;
            }

            decimal value = nmcMaxAbsorbance.Value;
            float current = (float)value;
            float previous = m_nmcMaxAbsorbanceValue;

            // Step sizes by range: below 10 the step is 0.5, then 1 up to 30, 2 up to 60, 5 up to
            // 90, 10 up to 200 and 20 up to 500. Moving down by more than one step of the lower
            // range sets that range's step; for example, 30 → 28 with step 2 sets step 1, and 10 →
            // 9 sets 0.5.
            if (previous > current)
            {
                // going down: use the finer step of the lower range
                m_ChangeSteps = true;

                if (value < 10)
                {
                    if (current < previous - 0.5)
                        nmcMaxAbsorbance.Increment = 0.5m;
                    else if (value % nmcMaxAbsorbance.Increment > value && value % nmcMaxAbsorbance.Increment != 0)
                    {
                        nmcMaxAbsorbance.Value -= nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment;
                        nmcMaxAbsorbance.Value += nmcMaxAbsorbance.Increment;
                    }
                }
                else if (previous == 10f && previous - current == (float)nmcMaxAbsorbance.Increment)
                {
                    nmcMaxAbsorbance.Value = 9.5m;
                    nmcMaxAbsorbance.Increment = 0.5m;
                }
                else if (value < 30)
                {
                    if (current < previous - 1f)
                        nmcMaxAbsorbance.Increment = 1;
                    else if (value % nmcMaxAbsorbance.Increment > value && value % nmcMaxAbsorbance.Increment != 0)
                    {
                        nmcMaxAbsorbance.Value -= nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment;
                        nmcMaxAbsorbance.Value += nmcMaxAbsorbance.Increment;
                    }
                }
                else if (previous == 30f && previous - current == (float)nmcMaxAbsorbance.Increment)
                {
                    nmcMaxAbsorbance.Value = 29;
                    nmcMaxAbsorbance.Increment = 1;
                }
                else if (value < 60)
                {
                    if (current < previous - 2f)
                        nmcMaxAbsorbance.Increment = 2;
                    else if (value % nmcMaxAbsorbance.Increment > value && value % nmcMaxAbsorbance.Increment != 0)
                    {
                        nmcMaxAbsorbance.Value -= nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment;
                        nmcMaxAbsorbance.Value += nmcMaxAbsorbance.Increment;
                    }
                }
                else if (previous == 60f && previous - current == (float)nmcMaxAbsorbance.Increment)
                {
                    nmcMaxAbsorbance.Value = 58;
                    nmcMaxAbsorbance.Increment = 2;
                }
                else if (value < 90)
                {
                    if (current < previous - 5f)
                        nmcMaxAbsorbance.Increment = 5;
                    else if (value % nmcMaxAbsorbance.Increment > value && value % nmcMaxAbsorbance.Increment != 0)
                    {
                        nmcMaxAbsorbance.Value -= nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment;
                        nmcMaxAbsorbance.Value += nmcMaxAbsorbance.Increment;
                    }
                }
                else if (previous == 90f && previous - current == (float)nmcMaxAbsorbance.Increment)
                {
                    nmcMaxAbsorbance.Value = 85;
                    nmcMaxAbsorbance.Increment = 5;
                }
                else if (value < 200)
                {
                    if (current < previous - 10f)
                        nmcMaxAbsorbance.Increment = 10;
                    else if (value % nmcMaxAbsorbance.Increment > value && value % nmcMaxAbsorbance.Increment != 0)
                    {
                        nmcMaxAbsorbance.Value -= nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment;
                        nmcMaxAbsorbance.Value += nmcMaxAbsorbance.Increment;
                    }
                }
                else if (previous == 200f && previous - current == (float)nmcMaxAbsorbance.Increment)
                {
                    nmcMaxAbsorbance.Value = 190;
                    nmcMaxAbsorbance.Increment = 10;
                }
                else if (value < 500)
                {
                    if (current < previous - 20f)
                        nmcMaxAbsorbance.Increment = 20;
                    else if (value % nmcMaxAbsorbance.Increment > value && value % nmcMaxAbsorbance.Increment != 0)
                    {
                        nmcMaxAbsorbance.Value -= nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment;
                        nmcMaxAbsorbance.Value += nmcMaxAbsorbance.Increment;
                    }
                }
                else if (previous == 500f && previous - current == (float)nmcMaxAbsorbance.Increment)
                {
                    nmcMaxAbsorbance.Value = 480;
                    nmcMaxAbsorbance.Increment = 20;
                }

                m_ChangeSteps = false;
            }
            else if (previous < current)
            {
                // going up: use the coarser step of the higher range
                m_ChangeSteps = true;

                // Going up across a boundary by exactly one step jumps to the next value on the
                // coarser grid: 10 → 10.5 becomes 11 with step 1, 30 → 31 becomes 32 with step 2,
                // and 200 → 210 becomes 220 with step 20. A larger jump, such as 10 → 80, keeps 80
                // and sets step 5.
                if (previous == 200f && (float)(value - nmcMaxAbsorbance.Increment) == previous)
                {
                    nmcMaxAbsorbance.Value = 220;
                    nmcMaxAbsorbance.Increment = 20;
                }
                else if (value > 200)
                {
                    if ((float)(value - 20) > previous)
                        nmcMaxAbsorbance.Increment = 20;
                    else if (value % nmcMaxAbsorbance.Increment > value && value % nmcMaxAbsorbance.Increment != 0)
                        nmcMaxAbsorbance.Value -= nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment;
                }
                else if (previous == 90f && (float)(value - nmcMaxAbsorbance.Increment) == previous)
                {
                    nmcMaxAbsorbance.Value = 100;
                    nmcMaxAbsorbance.Increment = 10;
                }
                else if (value > 90)
                {
                    if ((float)(value - 10) > previous)
                        nmcMaxAbsorbance.Increment = 10;
                    else if (value % nmcMaxAbsorbance.Increment > value && value % nmcMaxAbsorbance.Increment != 0)
                        nmcMaxAbsorbance.Value -= nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment;
                }
                else if (previous == 60f && (float)(value - nmcMaxAbsorbance.Increment) == previous)
                {
                    nmcMaxAbsorbance.Value = 65;
                    nmcMaxAbsorbance.Increment = 5;
                }
                else if (value > 60)
                {
                    if ((float)(value - 5) > previous)
                        nmcMaxAbsorbance.Increment = 5;
                    else if (value % nmcMaxAbsorbance.Increment > value && value % nmcMaxAbsorbance.Increment != 0)
                        nmcMaxAbsorbance.Value -= nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment;
                }
                else if (previous == 30f && (float)(value - nmcMaxAbsorbance.Increment) == previous)
                {
                    nmcMaxAbsorbance.Value = 32;
                    nmcMaxAbsorbance.Increment = 2;
                }
                else if (value > 30)
                {
                    if ((float)(value - 2) > previous)
                        nmcMaxAbsorbance.Increment = 2;
                    else if (value % nmcMaxAbsorbance.Increment > value && value % nmcMaxAbsorbance.Increment != 0)
                        nmcMaxAbsorbance.Value -= nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment;
                }
                else if (previous == 10f && (float)(value - nmcMaxAbsorbance.Increment) == previous)
                {
                    nmcMaxAbsorbance.Value = 11;
                    nmcMaxAbsorbance.Increment = 1;
                }
                else if (value > 10)
                {
                    if ((float)(value - 1) > previous)
                        nmcMaxAbsorbance.Increment = 1;
                    else if (value % nmcMaxAbsorbance.Increment > value && value % nmcMaxAbsorbance.Increment != 0)
                        nmcMaxAbsorbance.Value -= nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment;
                }
                else if (previous == 1f && (float)(value - nmcMaxAbsorbance.Increment) == previous)
                {
                    nmcMaxAbsorbance.Value = 1.5m;
                    nmcMaxAbsorbance.Increment = 0.5m;
                }

                m_ChangeSteps = false;
            }

            // The final value becomes the reference for the next change, and the axes are redrawn
            // for it.
            m_nmcMaxAbsorbanceValue = (float)nmcMaxAbsorbance.Value;

            Global.Variables.bgImage_Blank = Global.Functions.Coordinate_System((float)nmcMaxAbsorbance.Value);
            picSpectrum.Image = Global.Variables.bgImage_Blank;
            Global.Variables.bgImage_Chart = Global.Variables.bgImage_Blank;

            // The selected record, if any, is redrawn on the new axes.
            int rowIndex = gridRecord.SelectedRows[0].Index;
            if (m_numberRecords > 0 && rowIndex < m_numberRecords)
            {
                int curveID = m_numberRecords - rowIndex;
                Prepare_Spectrum_Curve(curveID);
                Global.Variables.myCurveArray = Global.Variables.curveDictionary[curveID].Data_1;
            }

            picSpectrum.Refresh();
        }

        private void nmcWave_ValueChanged(object sender, EventArgs e)
        {
            Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            // The readouts are filled only when sample data is shown and the selected row is a
            // record with a Sample ID.
            if (m_numberRecords > 0 && !Global.Variables.isBlankData)
            {
                int rowIndex = gridRecord.SelectedRows[0].Index;
                DataGridViewRow row = gridRecord.Rows[rowIndex];

                if (m_numberRecords > rowIndex && row.Cells[3].Value != null)
                {
                    int curveID = m_numberRecords - rowIndex;
                    int baselineWave = Global.Variables.curveDictionary[curveID].Baseline;
                    // Absorbance at the selected wavelength is read from the stored converted
                    // curve and shown with three decimals (0.4567 → 0.457). It is also written to
                    // the row's SW columns 6 and 7.
                    int pixel = Global.Functions.WavelengthToPixel(Convert.ToInt32(nmcWave.Value));
                    double absorbance = Global.Variables.curveDictionary[curveID].Data_1[pixel];

                    txtAbsorbance.Text = string.Format("{0:F3}", absorbance);

                    // The sample fields and the 260, 280, ratio and concentration readouts are
                    // copied back from the row, so selecting a row restores what was measured.
                    txtSampleID.Text = row.Cells[3].Value.ToString();
                    txtIDNumber.Text = row.Cells[4].Value.ToString();
                    cboSampleType.Text = row.Cells[5].Value.ToString();
                    row.Cells[6].Value = nmcWave.Value;
                    row.Cells[7].Value = txtAbsorbance.Text;
                    txtAbsorbance_260.Text = row.Cells[8].Value.ToString();
                    txtAbsorbance_280.Text = row.Cells[9].Value.ToString();
                    txtAbsorbance_260vs280.Text = row.Cells[10].Value.ToString();
                    txtConcentration.Text = row.Cells[11].Value.ToString();

                    // A stored baseline of 0 means Baseline was unchecked; otherwise the check box
                    // is set and the spinner gets the stored wavelength.
                    if (baselineWave == 0)
                    {
                        ckBaseline.Checked = false;
                    }
                    else
                    {
                        ckBaseline.Checked = true;
                        nmcBaseline.Value = baselineWave;
                    }
                }
            }

            picSpectrum.Refresh();
        }

        private void picSpectrum_MouseMove(object sender, MouseEventArgs e)
        {
            Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            Point mousePosition = new Point(e.X, e.Y);

            // Outside navigation, hovering near the wavelength indicator makes dragging available
            // and shows a split cursor. While dragging, the wavelength under the mouse becomes the
            // spinner value, which raises nmcWave_ValueChanged.
            if (!Global.Variables.isInNavigationMode)
            {
                Global.Variables.isNavigationAvailable = Global.Functions.IsMouseOnIndication(mousePosition, (float)nmcWave.Value);
            }
            else
            {
                float wavelength = Global.Functions.Get_Wavelength(mousePosition);
                nmcWave.Value = (decimal)wavelength;
            }

            picSpectrum.Cursor = Global.Variables.isNavigationAvailable ? Cursors.VSplit : Cursors.Default;
        }

        private void picSpectrum_MouseDown(object sender, MouseEventArgs e)
        {
            // Dragging starts only with the left button while the cursor is over the indicator.
            if (e.Button == MouseButtons.Left && Global.Variables.isNavigationAvailable)
            {
                Global.Variables.isLeftButtonDown = true;
                Global.Variables.isInNavigationMode = true;
            }
        }

        private void picSpectrum_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing any button ends dragging.
            Global.Variables.isLeftButtonDown = false;
            Global.Variables.isInNavigationMode = false;
        }

        private void picSpectrum_Paint(object sender, PaintEventArgs e)
        {
            // On each paint, the cross indicator for the current wavelength and scale is drawn
            // over the chart image, so each Refresh shows the new position.
            Global.Functions.Cross_Indication(e.Graphics, (float)nmcWave.Value, (float)nmcMaxAbsorbance.Value);
        }

        #endregion

        #region Timers

        private void tmrBlank_TimeOut_Tick(object sender, EventArgs e)
        {
            // a new blank is recommended every 30 minutes
            if (Global.Functions.Diff_Time(Microsoft.VisualBasic.DateInterval.Minute, m_blankTime) > 30)
            {
                // Checked every second. Once more than 30 minutes have passed since m_blankTime,
                // the timer stops and the reminder stays visible until the next blank hides it.
                tmrBlank_TimeOut.Enabled = false;
                lblBlank_TimeOut.Visible = true;
            }
        }

        private void tmrClock_Tick(object sender, EventArgs e)
        {
            // Updates the clock once a second (1000 ms interval).
            lblClock.Text = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
        }

        private void tmrThermalMonitor_Tick(object sender, EventArgs e)
        {
            // Runs at the Timer default interval of 100 ms while heating is on, showing the time
            // elapsed since m_HeatingTime.
            string elapsed = Global.Functions.Elapse(m_HeatingTime);
            lblAction.Text = "Heating cuvette, Please wait ... (" + elapsed + ")";
            pnlMessage.Visible = true;

            // target temperature reached
            if (Global.Variables.gpioController.getValueBit(0) == 1)
            {
                // When bit 0 of the GPIO input reads 1, the wait ends: the timer stops, Blank is
                // enabled and the message hides, while Heat stays checked.
                tmrThermalMonitor.Enabled = false;
                btnBlank.Enabled = true;
                pnlMessage.Visible = false;
            }
        }

        #endregion

        #region Text boxes

        private void txtSampleID_TextChanged(object sender, EventArgs e)
        {
            Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            // Skipped before any record exists and in history mode.
            if (gridRecord.Rows.Count == 0 || m_numberRecords == 0 || Global.Variables.viewHistory)
                return;

            // Typing the newest record's Sample ID restores its ID#, so the next measurement
            // continues from it; any other ID sets 0, which btnMeasure_Click turns into 1.
            if (txtSampleID.Text == gridRecord.Rows[0].Cells[3].Value.ToString())
                txtIDNumber.Text = gridRecord.Rows[0].Cells[4].Value.ToString();
            else
                txtIDNumber.Text = "0";
        }

        private void Decimal_TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            // digits, one decimal point and backspace only
            if (!Microsoft.VisualBasic.Information.IsNumeric(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != '\b')
            {
                e.Handled = true;
            }

            // A second decimal point is refused: with '1.5' in the box, a typed '.' is dropped.
            if (e.KeyChar == '.' && ((TextBox)sender).Text.IndexOf(".") != -1)
            {
                e.Handled = true;
            }
        }

        private void Decimal_TextBox_Leave(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            float rate;

            // The box is never left empty, zero or unparsable, because these cases become 1: '' or
            // '.' gives 1, '0' gives 1, and '2.50' gives 2.5.
            try
            {
                rate = Convert.ToSingle(textBox.Text);
                if (rate == 0f)
                    rate = 1f;
            }
            catch (FormatException)
            {
                rate = 1f;
            }

            textBox.Text = rate.ToString();
        }

        #endregion

        #region Helpers

        private void formInitialization()
        {
            Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            // Hands the record count by reference to the shared reset helper, which can change it.
            Global.Functions.DataPresentation_Form_Initialization(ref m_numberRecords, panelButton, panelData, gridRecord, picSpectrum);
        }

        private bool Update_Displaying(int curveID)
        {
            // Refreshes the readouts and grid row of curveID at the current wavelength;
            // btnMeasure_Click stores the returned bool as m_showRecommendation.
            return Global.Functions.DataPresentation_Refresh_Data(curveID, m_numberRecords, (int)nmcWave.Value, panelData, gridRecord, "None", "None", this);
        }

        private void Prepare_Spectrum_Curve(int curveID)
        {
            Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            // Nothing is drawn before the first record; otherwise the curve ID and the multi-line
            // flag go to the shared drawer, and the multi-line callers pass 0.
            if (m_numberRecords == 0)
                return;

            Global.Functions.DataPresentation_Refresh_Curve(curveID, m_numberRecords, chkMultiLine.Checked, pnlMessage, picSpectrum, gridRecord);
        }

        private void CleanUp_Spectrum_Data()
        {
            // Puts the blank axes back as the chart and background image and empties the result
            // boxes. DoEvents then lets the cleared chart paint before the caller carries on.
            picSpectrum.Image = Global.Variables.bgImage_Blank;
            Global.Variables.bgImage_Chart = picSpectrum.Image;

            txtAbsorbance.Text = "";
            txtAbsorbance_260.Text = "";
            txtAbsorbance_280.Text = "";
            txtAbsorbance_260vs280.Text = "";
            txtConcentration.Text = "";

            cboSampleType.DropDownStyle = ComboBoxStyle.Simple;
            Application.DoEvents();
        }

        #endregion
    }
}
