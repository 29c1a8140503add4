/*
 * Runs a timed kinetics measurement. A .ksp procedure gives stages of (span, repeats) and the
 * wavelengths to follow; a blank spectrum is taken; then a background worker takes one spectrum
 * per scheduled time and stores its absorbance against the blank as a numbered record. Each record
 * is drawn as a 200–800 nm curve on picSpectrum and as one marker per followed wavelength on the
 * time chart picWaveMonitor, where vectors get fits whose slope and coefficient fill gridVector.
 * Both charts are stacks of bitmaps, each layer drawn on a copy of the one below. Loading runs
 * Deserialize, Get_ScanDuration, Update_Coordinate_System and formInitialization in that order,
 * and Measure is enabled only by Blank.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Global;
using NETOmniDriver_NET;
using Excel = Microsoft.Office.Interop.Excel;
using VB = Microsoft.VisualBasic;

/**********************************************************************************
 * frmKineticss is used for performing the processes of preparing sample 
 * solutions, preforming measurements and previewing the resuts for kinetics 
 * in terms of severial wavelengths and different timing set.
 **********************************************************************************/

namespace Q6000
{

    public partial class frmKinetics : System.Windows.Forms.Form
    {
        /// <summary>
        /// Type keys for Coordinate_System and Update_Coordinate_System. Update_Coordinate_System
        /// treats any other string, such as "Both", as a request to rebuild both charts.
        /// </summary>
        private const string Window_CHART = "Window_Chart";
        private const string Window_MONITOR = "Window_Monitor";
        /***********************************************************************/
        private int m_numberRecords;            // The amount of records have been taken in current scan.
        /***********************************************************************/
        private DateTime m_HeatingTime;
        /// <summary>
        /// Cleared when heating is switched on. Set when heating is switched off, or when
        /// tmrThermalMonitor_Tick sees GPIO bit 0 read 1.
        /// </summary>
        private bool m_isHeatDone;
        /// <summary>
        /// Set by every Deserialize call. formInitialization enables the Blank button and the
        /// Monitor and Vector groups only while it is true.
        /// </summary>
        private bool m_isValidedKSP;                 // Keep the validation of seleccted kinetics parameter file.
        /// <summary>
        /// True from Measure until RunWorkerCompleted, and briefly during Blank. Measure, Open,
        /// closing the form and editing the procedure all check it.
        /// </summary>
        private bool m_isInScanning = false;         // Keep the state of processing.
        /// <summary>
        /// Polled by the worker after every record and inside its wait loop. It is raised by Stop,
        /// by Open and by closing the form, and reset before each run.
        /// </summary>
        private bool m_isScanCanceled;               // Keep the status of cancellation of data collection.
        /***********************************************************************/
        private double[,] m_Absorbance;         // The aray holds the absorbanse values of recorded records.
        /// <summary>
        /// One stage of the schedule built by formInitialization: _repeats records taken _spanTime
        /// units apart. The unit is _interval, which every stage shares.
        /// </summary>
        private struct My_Procedure
        {
            public int _repeats;
            public int _spanTime;
            /// <summary>
            /// Passed to DateDiff in the worker's wait loop, so spans count in the procedure's
            /// unit, seconds or minutes.
            /// </summary>
            public VB.DateInterval _interval;
        }
        /// <summary>
        /// Top of the Y axis on both charts and the scale for the cursor's horizontal line. It is
        /// only read in this form, so the axes always end at 1.0.
        /// </summary>
        private float m_maxAbsorbance = 1.0f;        // Maximum value of absorbance on Y axis.
        /// <summary>
        /// Pixels per nanometre on picSpectrum, written by Coordinate_System for Window_CHART.
        /// Cross_Indication, Draw_Curve, Navigation and the wavelength indicators all depend on it.
        /// </summary>
        private float m_converterX_Abs;
        /// <summary>
        /// Pixels per absorbance unit on picSpectrum. It is negative because screen Y grows
        /// downward: a 440 px drawing height gives (5 + 30 − 440) / 1.0 = −405, so absorbance 1.0
        /// sits 405 px above the baseline.
        /// </summary>
        private float m_converterY_Abs;
        /// <summary>
        /// Pixels per time unit on picWaveMonitor, written by Coordinate_System for Window_MONITOR.
        /// For example, a 495 px plotting width over an 800 s duration gives 0.61875 px per second.
        /// </summary>
        private float m_converterX_Wave;
        /// <summary>
        /// Negative pixels per absorbance unit on picWaveMonitor, read by Draw_Point and
        /// Show_Fitting_Curves.
        /// </summary>
        private float m_converterY_Wave;
        /// <summary>
        /// Plot frame width in pixels: the canvas width less two frame edges. It is computed only
        /// in Load and reused for both charts.
        /// </summary>
        private int m_drawingWidth;
        /// <summary>
        /// Plot frame height, computed the same way and only in Load.
        /// </summary>
        private int m_drawingHeight;
        /// <summary>
        /// Rebuilt from Variables.kineticsProcedure by formInitialization. The worker walks it
        /// stage by stage, so it must not be empty when a run starts.
        /// </summary>
        private List<My_Procedure> m_Procedure = new List<My_Procedure>();  // Save the structure of procedure.
        /// <summary>
        /// With these margins the plot's left edge lies at m_frameEdge + m_marginLeft = 55 px. Its
        /// baseline lies at m_frameEdge + m_drawingHeight − m_marginBottom.
        /// </summary>
        private int m_marginLeft = 25;     // Pixels
        private int m_marginRight = 20;    // Pixels
        private int m_marginTop = 5;       // Pixels
        private int m_marginBottom = 30;   // Pixels
        /// <summary>
        /// Blank border around the plot frame on every side. Every X coordinate adds it together
        /// with m_marginLeft.
        /// </summary>
        private int m_frameEdge = 30;      // Pixels
        /// <summary>
        /// Spectrum bitmap that Draw_Curve draws into. Measure recreates it from the axis layout so
        /// each run starts empty, and each record's curve is added on top of the earlier ones.
        /// </summary>
        private Bitmap m_bitmap_Chart;
        /// <summary>
        /// Graphics over m_bitmap_Chart with a 0.001 scale, so callers pass coordinates in
        /// thousandths of a pixel (pixel × 1000).
        /// </summary>
        private Graphics m_bgGraphic_Chart_Curve;
        /// <summary>
        /// Shared pen: the curve, indicator, marker, label and fit drawing each set its color just
        /// before use. The color comes from a slot n as (125n mod 255, 55n mod 255, 135n mod 255);
        /// slot 1 gives (125, 55, 135) and slot 2 gives (250, 110, 15).
        /// </summary>
        private Pen m_curvePen = new Pen(Brushes.Blue);
        /// <summary>
        /// Spectrum layers: layout holds the empty axes, curve the accumulated spectra, and wave
        /// the curves plus the vertical wavelength indicators. Each upper layer is drawn on a copy
        /// of the lower one.
        /// </summary>
        private Image m_bgImage_Chart_Curve;
        private Image m_bgImage_Chart_Layout;
        private Image m_bgImage_Chart_Wave;
        /// <summary>
        /// Marker bitmap for the time chart. Draw_Point adds to it, and btnWave_Add and
        /// btnWave_Remove rebuild it from the layout by replaying every record.
        /// </summary>
        private Bitmap m_bitmap_Monitor;
        /// <summary>
        /// Graphics over m_bitmap_Monitor, scaled by 0.001 like the spectrum one.
        /// </summary>
        private Graphics m_bgGraphic_Monitor_Curve;
        /// <summary>
        /// Time-chart layers in drawing order: layout (axes), curve (markers), wave (adds
        /// wavelength labels), vector (adds fit lines). Fitting_Process copies the wave layer, so
        /// old fit lines never pile up.
        /// </summary>
        private Image m_bgImage_Monitor_Curve;
        private Image m_bgImage_Monitor_Layout;
        private Image m_bgImage_Monitor_Wave;
        private Image m_bgImage_Monitor_Vector;
        /***********************************************************************/
        private float m_wave = 350;                 // Cross indication, it is ued to indicate the recorded data point.
        /// <summary>
        /// Scratch value reused by several methods, sometimes a 0-based position in m_waveMonitor
        /// and sometimes that position + 1 as a color slot. Every read follows an assignment in the
        /// same method.
        /// </summary>
        private int m_waveIndex;                    // To index wavelength in m_WaveList or m_QC_Element.
        /// <summary>
        /// Elapsed time of each record in the procedure's unit, indexed by record number from 1;
        /// index 0 is unused. formInitialization fills it before any measurement, so it holds the
        /// planned schedule, not clock readings.
        /// </summary>
        private int[] m_scanInterval;               // Data points collecting time, in second.
        /// <summary>
        /// Sum of span × repeats over all stages, used as the end of the time axis. Stages (5 s ×
        /// 3) and (10 s × 2) give 35, although the last record is scheduled at 30.
        /// </summary>
        private int m_scanDuration = 800;           // Scan duration, it is sum of total collecting time.
        /// <summary>
        /// Number of records the procedure asks for, shown as the denominator in the status text.
        /// </summary>
        private int m_scanPoints = 1;               // It is the total amount of data points in a procedure .
        /// <summary>
        /// Wavelengths currently followed, at most six, kept ascending by btnWave_Add.
        /// formInitialization assigns the procedure's own list object, so changes here are also
        /// seen through Variables.kineticsProcedure.wavelength.
        /// </summary>
        private List<int> m_waveList = new List<int>();         // Save all monitored Wavelengths those are assigned in procedure.
        /// <summary>
        /// Every wavelength followed since the last formInitialization, in first-use order. Removed
        /// wavelengths stay here, so a wavelength's position, used as its color slot, does not
        /// change.
        /// </summary>
        private List<int> m_waveMonitor = new List<int>();      // Save all monitored Wavelengths those are assigned in monitor.
        /// <summary>
        /// Parallel to m_waveMonitor. An entry is false for a wavelength that has been removed from
        /// m_waveList.
        /// </summary>
        private List<bool> m_waveMonitorPresented = new List<bool>(); // Indicate if the wavelength has been used or not.

        /***********************************************************************/
        private struct My_Vector
        {
            /// <summary>
            /// Wavelength the vector is fitted at, parsed from the wavelength combo text.
            /// </summary>
            public int _wavelength;
            /// <summary>
            /// 0-based positions in the Time combo boxes. Those boxes list one entry per scheduled
            /// record, so the record number is the position + 1.
            /// </summary>
            public int _indexTime1;
            public int _indexTime2;
        }
        /// <summary>
        /// Dark-subtracted blank spectrum taken by btnBlank_Click, the reference for every
        /// absorbance computed afterwards.
        /// </summary>
        private double[] m_Blank = new double[Variables.DataSize];     // Saving the blank data of instrument.
        /// <summary>
        /// Overwritten by the worker for every record, so it only ever holds the newest
        /// dark-subtracted counts.
        /// </summary>
        private double[] m_Measure = new double[Variables.DataSize];   // It is the last measurement without processing.
        /// <summary>
        /// Vector definitions in the same order as the top rows of gridVector. Row i of the grid
        /// shows vector i, and every insert or removal updates both together.
        /// </summary>
        private List<My_Vector> m_Vector = new List<My_Vector>();
        /// <summary>
        /// Last valid optic path text, put back by cboOpticPath_TextChanged when typed text matches
        /// no list item.
        /// </summary>
        private string m_opticPath = "10 mm";

        /***********************************************************************/

        public frmKinetics()
        {
            // Raised first so the optic-path selection handler ignores events fired while the form
            // is built and loaded. Load lowers it at its end.
            Variables.isFormLoading = true;
            InitializeComponent();

            // Appends Variables.strTestMode to the designer title. This title also prefixes the
            // names of saved reports and screenshots.
            this.Text += Variables.strTestMode;
            Variables.nameCurrentClass = this.GetType().Name;
            // Sizes the window to the screen's working area.
            this.Height = SystemInformation.WorkingArea.Height;
            this.Width = SystemInformation.WorkingArea.Width;

            Icon = Variables.icon;
        }

        private void frmKinetics_Load(Object sender, EventArgs e)
        {
            Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            Functions.LOG(Variables.nameCurrentMethod);

            // Lets the form see F2, F8 and Escape before the focused control does.
            KeyPreview = true;
            this.KeyDown += new KeyEventHandler(frmKineticss_KeyDown);

            ToolTip toolTip1 = new ToolTip();
            toolTip1.SetToolTip(btnBlank, "Solution (F2)");
            toolTip1.SetToolTip(btnMeasure, "Sample (F8)");

            m_curvePen.Width = 1;
            m_curvePen.LineJoin = LineJoin.Round;
            Variables.lightIntegrationTime = Variables.controlParameter.IntegrationTime850;   // Fixed 850 nm

            // Archive metadata describing this module's acquisitions.
            Variables.archiveCurve.Acquisition_Mod = "Cuvette";
            Variables.archiveCurve.Acquisition_Module = this.Text;
            Variables.archiveCurve.SampleType = "null";
            Variables.fileExtension = ".dat";

            btnWave_Remove.Enabled = false;

            // Cancellation actually travels through m_isScanCanceled, which the worker polls.
            // Progress reports drive the per-record UI update.
            bgwMeasure.WorkerSupportsCancellation = true;
            bgwMeasure.WorkerReportsProgress = true;
            // Both charts are drawn on canvases of picSpectrum's size.
            Variables.myWindow.Width = picSpectrum.Width;
            Variables.myWindow.Height = picSpectrum.Height;

            // Fixed 200–800 nm wavelength window. The spectrum X axis, cursor dragging and both
            // numeric boxes use it.
            Variables.myWindow.MinWave = 200;
            Variables.myWindow.MaxWave = 800;
            nmcWave.Minimum = Variables.myWindow.MinWave;
            nmcWave.Maximum = Variables.myWindow.MaxWave;
            nmcWave.Value = 350;
            nmcWave_Exported.Minimum = Variables.myWindow.MinWave;
            nmcWave_Exported.Maximum = Variables.myWindow.MaxWave;
            nmcWave_Exported.Value = 350;
            m_scanDuration = 800;

            MaximizeBox = false;

            // Measure stays disabled until a blank has been taken.
            btnMeasure.Enabled = false;
            btnWave_Exported.Enabled = false;
            pnlMessage.Visible = false;

            // Plot frame inside the canvas; a 600 × 500 canvas gives 540 × 440.
            m_drawingWidth = Variables.myWindow.Width - 2 * m_frameEdge;
            m_drawingHeight = Variables.myWindow.Height - 2 * m_frameEdge;


            // Fires SelectedIndexChanged, which returns early because isFormLoading is still set.
            cboOpticPath.SelectedIndex = 0;

 
            // Places the status label 30 px above the bottom of the chart panel.
            lblStatus.Location = new Point(15, spcChart.Panel1.Height - 30);

            gridVector.Font = new Font("Arial", 9, FontStyle.Regular);
            // Cells are changed only by code.
            gridVector.EditMode = DataGridViewEditMode.EditProgrammatically;
            gridVector.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Six columns: name, wavelength and the two time points, then slope and R², which
            // Fitting_Process writes into cells 4 and 5.
            gridVector.Columns.Add("abc0", "Vector Name");  // 0
            gridVector.Columns.Add("abc1", "Wave (nm)");    // 1
            gridVector.Columns.Add("abc2", "Time 1");       // 2
            gridVector.Columns.Add("abc3", "Time 2");              // 3
            gridVector.Columns.Add("abc4", "Slope");    // 4
            gridVector.Columns.Add("abc5", "R Squared");    // 5

            gridVector.Columns[0].Width = 80;
            gridVector.Columns[1].Width = 20;
            gridVector.Columns[2].Width = 20;
            gridVector.Columns[3].Width = 20;
            gridVector.Columns[4].Width = 20;
            gridVector.Columns[5].Width = 200;
            for (int i = 0; i <= 5; i++)
            {
                gridVector.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            gridVector.RowHeadersVisible = false;      // This will hide the left column(row header).
            gridVector.AllowUserToAddRows = false;     // This will hide the last row.
            gridVector.AllowUserToDeleteRows = false;  // This will hide the last row.
            gridVector.AllowUserToResizeColumns = false;
            gridVector.AllowUserToResizeRows = false;
            gridVector.AllowUserToOrderColumns = false;

            // Spectrometer channel 0 setup shared by Blank and the worker: 850 nm integration
            // time, boxcar width 10, 10 scans averaged, and electrical dark and nonlinearity
            // correction on.
            Variables.wrapper.setIntegrationTime(0, Variables.controlParameter.IntegrationTime850);
            Variables.wrapper.setBoxcarWidth(0, 10);
            Variables.wrapper.setScansToAverage(0, 10);
            Variables.wrapper.setCorrectForElectricalDark(0, 1);
            Variables.wrapper.setCorrectForDetectorNonlinearity(0, 1);

            // Default procedure in the Classic folder. When it is missing, m_isValidedKSP stays
            // false and formInitialization leaves Blank, Monitor and Vector disabled.
            String sampleKSP = Path.Combine(Variables.archiveFolder_Procedure, "Classic", "Sample Procedure.ksp");
            if (File.Exists(sampleKSP))
            {
                // Deserialize closes its BinaryReader, and with it this stream, in its finally
                // block.
                FileStream fs = new FileStream(sampleKSP, System.IO.FileMode.Open);
                m_isValidedKSP = Deserialize(fs);
                Variables.kspPath = sampleKSP;
                Variables.kspPath_Current = Variables.kspPath;
                this.txtProcedure.Text = Path.GetFileNameWithoutExtension(Variables.kspPath_Current);
                // Must run before Update_Coordinate_System, because the time axis ends at
                // m_scanDuration.
                Get_ScanDuration();
            }

            // The axis layouts must exist before formInitialization, which copies them into every
            // chart layer.
            Update_Coordinate_System("Both");
            formInitialization();
            // Ten blank grid rows; btnVector_Add fills the first empty one.
            for (int i = 0; i < 10; i++)
                gridVector.Rows.Add();
            // Removes the highlight from the first of those rows.
            gridVector.CurrentRow.Selected = false;

            this.btnExit.Select();

            Variables.isFormLoading = false;

        }

        private void frmKinetics_Resize(object sender, EventArgs e)
        {
            Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            // Fixed splitter positions applied on every resize.
            spcToolbox.SplitterDistance = 240;
            spcRightEdge.Panel2MinSize = 5;
            spcRightEdge.SplitterDistance = 1200;
            spcVector.SplitterDistance = 518;
            spcChart.IsSplitterFixed = true;

            // Each chart box takes half of the chart panel. With StretchImage set, existing
            // bitmaps are scaled to the new size rather than redrawn.
            picSpectrum.Width = spcChart.Width / 2;
            picWaveMonitor.Width = spcChart.Width / 2;
            Variables.myWindow.Width = picSpectrum.Width;
            Variables.myWindow.Height = picSpectrum.Height;

            lblClock.Text = System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            // Right-aligns the clock inside the frame edge of the chart panel.
            lblClock.Left = spcChart.Width - m_frameEdge;
            lblClock.Left -= lblClock.Width;
            lblClock.Top = 15;
            lblClock.BringToFront();

            // Centres the message panel over the area to the right of the toolbox.
            pnlMessage.Left = (this.Width - pnlMessage.Width) / 2 - spcToolbox.SplitterDistance;
            pnlMessage.Visible = false;
        }

        private void frmKineticss_FormClosing(Object sender, FormClosingEventArgs e)
        {
            Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            // Closing during a run needs confirmation. Yes raises the cancel flag that the worker
            // polls.
            if (m_isInScanning)
            {
                string strMessage = "The data collection is in processing. ";
                strMessage += "Close window will stop current collection.";

                System.Windows.Forms.DialogResult answer = System.Windows.Forms.DialogResult.No;

                strMessage += "\r\n\r";
                strMessage += "Would you like to continue?";
                answer = MessageBox.Show(strMessage, "In Processing!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                if (answer == System.Windows.Forms.DialogResult.No) { e.Cancel = true; return; }

                m_isScanCanceled = true;
            }

            // Pumps messages until the worker stops. The worker draws through Invoke, which waits
            // for this UI thread, so blocking here without DoEvents would leave both threads
            // waiting on each other.
            while (bgwMeasure.IsBusy)
            {
                System.Windows.Forms.Application.DoEvents();       // To avoid the cross thread error 
            }

            // After a confirmed stop, short-circuiting skips the second exit question.
            if (m_isScanCanceled || MessageBox.Show("Are you sure to exit " + this.Text + " application?", "Exit", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Functions.Array_CleanUp(Global.Variables.MODULE_CLOSE);
                e.Cancel = false;
            }
            else
            {
                e.Cancel = true;
                return;
            }

            // In demo mode, formInitialization also adds this session's records to the performed
            // count before clearing them.
            formInitialization();

            // In demo mode, once the allowed count is used up, the USB update worker is started
            // and messages are pumped until it sets isUsbUpdateCompleted.
            if (Variables.viewHistory == false)
            {
                Variables.myGPIO.Reset("Initial");
                if (Variables.isDemoSystem == true)
                {
                    if (Variables.numberMeasurementsAllowed > 0)
                    {
                        if ((Variables.numberMeasurementsAllowed - Variables.numberMeasurementsPreformed) <= 0)
                        {
                            this.Cursor = Cursors.WaitCursor;
                            this.lblAction.Text = "Please wait ...";
                            this.lblScanType.Visible = false;
                            this.pnlMessage.Visible = true;
                            Refresh();
                            /***************************************************/
                            Variables.numberMeasurementsAllowed = 0;    // Clear  Variables.numberMeasurementsAllowed
                            Variables.isUsbUpdateCompleted = false;
                            Variables.bgwUsbUpdate.RunWorkerAsync();
                            while (Variables.isUsbUpdateCompleted == false)
                            {
                                System.Windows.Forms.Application.DoEvents();       // To avoid the cross thread error 
                            }
                            /***************************************************/
                        }
                    }

                }
            }

            this.Cursor = Cursors.Arrow;

            Variables.myCurveArray = null;    // 2016-12-07 
            // Hands control back to the main form.
            Variables.mainForm.Show();

        }

        private void frmKineticss_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form; F2 takes a blank and F8 starts or stops a run, each only
            // while its button is enabled.
            if (e.KeyCode == Keys.Escape)
            {
                btnExit_Click(sender, e);
            }
            else if (e.KeyCode == Keys.F2 && btnBlank.Enabled)
            {
                btnBlank_Click(sender, e);
            }

            if (e.KeyCode == Keys.F8 && btnMeasure.Enabled)
            {
                btnMeasure_Click(sender, e);
            }
        }

        //++
        // Collect the data points according to the procedure.
        //--
        private void bgwMeasure_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs off the UI thread. Each pass takes one record, draws it on the UI thread,
            // advances the (stage, repeat) counters and busy-waits for the stage's span. With
            // stages (5 s × 3) and (10 s × 2), records fall at about 0, 5, 10, 20 and 30 s,
            // matching m_scanInterval; after the fifth, repeat equals the last stage's count and
            // the method returns.
            Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            BackgroundWorker worker = sender as BackgroundWorker;
            // Repeat within the current stage and stage number are both 1-based, so the current
            // stage is m_Procedure[section − 1].
            int repeat = 1;
            int section = 1;
            // Reads stage 1 without a check, so formInitialization must have filled m_Procedure.
            int spanTime = m_Procedure[0]._spanTime;
            long elapsed = 0;
            VB.DateInterval interval = m_Procedure[0]._interval;
            DateTime startTime;
            Action drawCurve = null;

            do
            {
                // Taken before the spectra, so each span runs from the start of one record to the
                // start of the next and includes acquisition time.
                startTime = System.DateTime.Now;

                Variables.pixels = null;
                // Same read order as btnBlank_Click: a dark read with the strobe off, a read with
                // the strobe on, then the strobe off and one more read whose result is discarded.
                Variables.tempDataNoise = Variables.wrapper.getSpectrum(0);
                Variables.wrapper.setStrobeEnable(0, 1);
                Variables.pixels = Variables.wrapper.getSpectrum(0);
                Variables.wrapper.setStrobeEnable(0, 0);
                Variables.wrapper.getSpectrum(0);

                // Incremented first, so records occupy rows 1..N of m_Absorbance.
                // formInitialization sizes the rows as the total repeats + 1, and the stage logic
                // stops at exactly that total.
                m_numberRecords++;
                for (int i = 0; i < Variables.DataSize; i++)
                {
                    // Per pixel: dark-subtracted counts, then absorbance against the blank via
                    // Functions.Get_Absorbance, scaled by CCECuvette. The result is copied into
                    // myCurveArray for Draw_Curve.
                    m_Measure[i] = Variables.pixels[i] - Variables.tempDataNoise[i];
                    m_Absorbance[m_numberRecords, i] = Functions.Get_Absorbance(m_Blank[i], m_Measure[i]);
                    m_Absorbance[m_numberRecords, i] *= Variables.controlParameter.CCECuvette;
                    Variables.myCurveArray[i] = m_Absorbance[m_numberRecords, i];
                }

                // ProgressChanged then runs on the UI thread and plots the wavelength markers and
                // fits.
                worker.ReportProgress(m_numberRecords);

                // The delegate is created once and reused. It reads m_numberRecords when it runs,
                // so each record's curve gets its own color; record 3 gives (120, 165, 150).
                if (drawCurve == null)
                {
                    drawCurve = new Action(() =>
                    {
                        m_curvePen.Color = Color.FromArgb((125 * m_numberRecords % 255), (55 * m_numberRecords % 255), (135 * m_numberRecords % 255));
                        Draw_Curve(m_maxAbsorbance, m_curvePen);
                        Show_Wave_Indicator_OnChart();
                    });
                }
                // Invoke blocks until the UI thread has drawn the curve, so the next record cannot
                // start before this one is on screen.
                this.Invoke(drawCurve);

                // At the last repeat of a stage, move to the next stage and load its span and
                // unit. After the last repeat of the last stage the run ends normally, with the
                // cancel flag still false.
                if (repeat == m_Procedure[section - 1]._repeats)
                {
                    if (section == m_Procedure.Count) return;

                    section++;
                    repeat = 1;
                    spanTime = m_Procedure[section - 1]._spanTime;
                    interval = m_Procedure[section - 1]._interval;
                }
                else
                {
                    repeat++;
                }

                // Wait for the next data point.
                do
                {
                    // Checked inside the wait, so Stop ends the run without waiting out the rest
                    // of the span; the outer loop then exits on the same flag.
                    if (m_isScanCanceled) break;
                    // DateDiff gives the time since startTime in the stage's unit. The loop spins
                    // without sleeping until that reaches the span.
                    elapsed = VB.DateAndTime.DateDiff(interval, startTime, System.DateTime.Now, VB.FirstDayOfWeek.Sunday, VB.FirstWeekOfYear.Jan1);
                } while (elapsed < spanTime);

            } while (!m_isScanCanceled);
        }

        private void bgwMeasure_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            // Shows the current record count against the planned total.
            lblStatus.Text = string.Format("Data Collecting . . . {0} / {1}", m_numberRecords, m_scanPoints);
            // With no followed wavelengths there is nothing to plot on the time chart.
            if (m_waveList.Count == 0) return;

            // Order matters: Draw_Point adds the new markers, Show_Wave_Label_OnMonitor copies
            // that layer and adds labels, and Fitting_Process copies the labelled layer and adds
            // fit lines.
            Draw_Point(m_numberRecords);
            Show_Wave_Label_OnMonitor();
            Fitting_Process();
        }

        private void bgwMeasure_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            string strMessage = string.Empty;
            // Runs on the UI thread after DoWork returns, whether the run finished or was stopped.
            // It turns back on the controls Measure disabled.
            this.Enabled = true;
            if (m_isScanCanceled)
            {
                strMessage = "Data collection is cancled.";
            }
            else
            {
                strMessage = "The Kinetics data collection has been completed!";
            }
            // The message depends only on the cancel flag.
            MessageBox.Show(strMessage, "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);

            grpCuvette.Enabled = true;
            m_isInScanning = false;
            btnMeasure.Text = "Measure";

            btnBlank.Enabled = !m_isInScanning;
            btnClearData.Enabled = !m_isInScanning;
            btnExit.Enabled = !m_isInScanning;
            btnOpen.Enabled = !m_isInScanning;
            btnReport.Enabled = !m_isInScanning;
            btnSaveGraphic.Enabled = !m_isInScanning;
            btnWave_Exported.Enabled = !m_isInScanning;
        }

        //++
        // Scan to record the absorbance in times .
        //--
        private void btnBlank_Click(System.Object sender, EventArgs e)
        {

            // Ignored while a run is active.
            if (m_isInScanning) return;

            Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            Functions.LOG(Variables.nameCurrentMethod);

            m_isInScanning = true;

            //++
            Variables.pixels = null;
            Variables.tempDataNoise = Variables.wrapper.getSpectrum(0);
            Variables.wrapper.setStrobeEnable(0, 1);
            Variables.pixels = Variables.wrapper.getSpectrum(0);
            Variables.wrapper.setStrobeEnable(0, 0);
            Variables.wrapper.getSpectrum(0);
            //--

            for (int i = 0; i < Variables.DataSize; i++)
            {
                // Blank = strobe-on counts − dark counts for each pixel. It becomes the reference
                // for every later record; records already stored keep their values.
                m_Blank[i] = ((Variables.pixels[i]) - (Variables.tempDataNoise[i]));
            }

            // This is the only place Measure gets enabled.
            btnMeasure.Enabled = true;
            m_isInScanning = false;

        }

        private void btnClearData_Click(System.Object sender, EventArgs e)
        {
            Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            // Nothing is asked when there are no records.
            if (m_numberRecords == 0) return;
            
            System.Windows.Forms.DialogResult result = System.Windows.Forms.DialogResult.Yes;
            bool clearTable = false;

            string strMessage = "The data in the table has not been saved.";
            strMessage += "\r\n";
            strMessage += "\r\nYes = save and clear,   No = clear without save,   Cancel = no action.";
            strMessage += "\r";
            // Yes exports through btnReport_Click and then clears, No clears without saving, and
            // Cancel leaves everything as it is.
            result = MessageBox.Show(strMessage, "Warning", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information);
            switch (result) {
                case System.Windows.Forms.DialogResult.Yes :
                    btnReport_Click(sender, e);
                    clearTable = true;
                    break;
                case System.Windows.Forms.DialogResult.No:
                    clearTable = true;
                    break;
                case System.Windows.Forms.DialogResult.Cancel:
                    clearTable = false;
                    break;
            }
            
            if (clearTable)
            {
                // Clearing redraws both empty axes and rebuilds the schedule and tables from the
                // loaded procedure. It then restores the ten blank grid rows, which
                // formInitialization removes.
                Update_Coordinate_System("Both"); 
                formInitialization();       

                for (int row = 0; row < 10; row++)
                    gridVector.Rows.Add();
                clearTable = false;
            }

        }

        private void btnExit_Click(System.Object sender, EventArgs e)
        {

            // Close raises FormClosing, which asks for confirmation and handles a running
            // measurement.
            Close();
        }

        private void btnMeasure_Click(System.Object sender, EventArgs e)
        {
            // During a run the button reads STOP. Confirming only raises the cancel flag; the
            // worker exits at its next check, and RunWorkerCompleted restores the button and
            // controls.
            if (m_isInScanning )
            {
                string strMessage = "Are you sure to STOP this data collection ?";

                System.Windows.Forms.DialogResult answer = System.Windows.Forms.DialogResult.No;

                answer = MessageBox.Show(strMessage, "Stop  Processing!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                if (answer == System.Windows.Forms.DialogResult.Yes)
                {
                    m_isScanCanceled = true;
                    btnMeasure.Text = "Measure";
                    lblStatus.Text = "Data Collecting . . . Was Canceled .";
                }

                return;

            }


            // On demo systems, Functions.IsAllowed_DoMeasure decides whether another run may
            // start.
            if (Variables.isDemoSystem == true)
                if (Functions.IsAllowed_DoMeasure(m_numberRecords) == false) return;   // This is done for demo only.

            Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            Functions.LOG(Variables.nameCurrentMethod);

            m_isInScanning = true;
            this.btnMeasure.Text = "STOP";
            this.lblStatus.Text = string.Format("Data Collecting . . . {0} / {1}", m_numberRecords, m_scanPoints);

            // Locks out the buttons that would change or read the data while the worker writes it.
            lblStatus.Visible = m_isInScanning;
            btnBlank.Enabled = !m_isInScanning;
            btnClearData.Enabled = !m_isInScanning;
            btnExit.Enabled = !m_isInScanning;
            btnOpen.Enabled = !m_isInScanning;
            btnReport.Enabled = !m_isInScanning;
            btnSaveGraphic.Enabled = !m_isInScanning;
            btnWave_Exported.Enabled = !m_isInScanning;

            // Copy Image to new image
            // After this, b won't be released until draw finish
            m_bgImage_Chart_Curve = m_bgImage_Chart_Layout;
            // The new spectrum bitmap starts from the empty axes, so an earlier run's spectra are
            // erased. Both graphics objects get the 0.001 scale that all drawing coordinates
            // assume.
            picSpectrum.Image = m_bgImage_Chart_Curve;
            m_bitmap_Chart = new Bitmap(m_bgImage_Chart_Layout);
            m_bgGraphic_Chart_Curve = Graphics.FromImage(m_bitmap_Chart);
            m_bgGraphic_Chart_Curve.ResetTransform();
            m_bgGraphic_Chart_Curve.ScaleTransform(0.001f, 0.001f);

            // The marker bitmap is likewise reset to the empty time axes.
            m_bitmap_Monitor = new Bitmap(m_bgImage_Monitor_Layout);
            m_bgGraphic_Monitor_Curve = Graphics.FromImage(m_bitmap_Monitor);
            m_bgGraphic_Monitor_Curve.ResetTransform();
            m_bgGraphic_Monitor_Curve.ScaleTransform(0.001f, 0.001f);

            grpCuvette.Enabled = false;
            Functions.Array_CleanUp(Global.Variables.MEASURE_SCAN);

            System.Windows.Forms.Application.DoEvents();

            Variables.myCurveArray = new double[Variables.DataSize];      // This step moved after clean up. 2013-03-11
            Variables.curveDictionary.Clear();

            // Restarts numbering at record 1. m_Absorbance keeps the size set by
            // formInitialization, and earlier rows are overwritten.
            m_numberRecords = 0;
            m_isScanCanceled = false;

            // DoWork reads m_Procedure, m_Blank and m_Absorbance, so they must all be ready before
            // this call.
            bgwMeasure.RunWorkerAsync();

        }

        //++
        //Open a file to preview.
        // -- // - //
        private void btnOpen_Click(System.Object sender, EventArgs e)
        {
            // Loading a procedure during a run needs confirmation, because it stops the run.
            if (m_isInScanning)
            {
                string strMessage = "The data collection is in processing. ";
                strMessage += "Open a procedure will stop current collection.";

                System.Windows.Forms.DialogResult answer = System.Windows.Forms.DialogResult.No;

                strMessage += "\r\n\r";
                strMessage += "Would you like to continue?";
                answer = MessageBox.Show(strMessage, "In Processing!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                if (answer == System.Windows.Forms.DialogResult.No) return;
            }

            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.Filter = "Kinetics Protocols (*.ksp)|*.ksp";
            openDialog.Title = "Select a Kinetics File";
            openDialog.RestoreDirectory = true;
            openDialog.FilterIndex = 1;
            openDialog.InitialDirectory = Variables.archiveFolder_Procedure;
            openDialog.DefaultExt = "ksp";

            // The run is stopped only once a file has been chosen. The cancel flag goes up before
            // loading, and the worker is awaited before the schedule and charts are rebuilt.
            if (openDialog.ShowDialog() == DialogResult.OK)
            {
                m_isScanCanceled = true;
                FileStream fs = new FileStream(openDialog.FileName, FileMode.Open);
                // Deserialize replaces Variables.kineticsProcedure only when the whole file reads.
                // A failed load makes formInitialization clear txtProcedure and disable Blank,
                // Monitor and Vector.
                m_isValidedKSP = Deserialize(fs);
                while (bgwMeasure.IsBusy)
                {
                    System.Windows.Forms.Application.DoEvents();       // To avoid the cross thread error 
                }

                Get_ScanDuration();

                Variables.kspPath = openDialog.FileName;
                Variables.kspPath_Current = Variables.kspPath;
                this.txtProcedure.Text = Path.GetFileNameWithoutExtension(Variables.kspPath_Current);

                // Redraws both axes for the new duration, then rebuilds the tables and the
                // schedule.
                Update_Coordinate_System("Both");
                formInitialization();
            }
        }

        //++
        // Export the procedure name, the records and the vector table to Excel, or to a
        // comma-separated text file when Excel can't be started.
        //--
        private void btnReport_Click(object sender, EventArgs e)
        {
            Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            // Nothing to export without records.
            if (m_numberRecords == 0) return;

            // The form stays disabled while the export runs.
            this.Enabled = false;
            // Row 0 holds the procedure name, row 1 the headers of the records, then one row per
            // record (time, then the absorbance at each monitored wavelength), an empty row, and
            // the vector table with its headers.
            int cols = Math.Max(m_waveList.Count + 1, gridVector.Columns.Count);
            // For example, 5 records and 2 vectors give 5 + 4 + 2 = 11 rows. With 3 wavelengths,
            // cols = max(4, 6) = 6; the vector header lands on row 8 and the vectors on rows 9 and
            // 10.
            int rows = m_numberRecords + 4 + m_Vector.Count;
            object[,] dataForExport = new object[rows, cols];
            // The table is also kept in Variables.dataForExport.
            Variables.dataForExport = dataForExport;

            dataForExport[0, 0] = Variables.kineticsProcedure.name;
            dataForExport[1, 0] = "Time(" + Variables.kineticsProcedure.timeInterval.ToString() + ")";
            for (int j = 0; j < m_waveList.Count; j++)
                dataForExport[1, j + 1] = m_waveList[j] + " nm";
            for (int record = 1; record <= m_numberRecords; record++)
            {
                /// <summary>
                /// Times come from the planned schedule in m_scanInterval. Absorbances are taken at
                /// the pixel Functions.WavelengthToPixel gives for each followed wavelength.
                /// </summary>
                dataForExport[record + 1, 0] = m_scanInterval[record];
                for (int j = 0; j < m_waveList.Count; j++)
                    dataForExport[record + 1, j + 1] = m_Absorbance[record, Functions.WavelengthToPixel(m_waveList[j])];
            }
            int first = m_numberRecords + 3;
            for (int j = 0; j < gridVector.Columns.Count; j++)
            {
                dataForExport[first, j] = gridVector.Columns[j].HeaderText;
                // Vectors fill the grid rows from the top.
                for (int i = 0; i < m_Vector.Count; i++)
                    dataForExport[first + 1 + i, j] = gridVector.Rows[i].Cells[j].Value;
            }

            // Output goes into a folder named after the system serial number, created on demand.
            // The file name is the window title plus a timestamp.
            string saveFile = Path.Combine(Variables.archiveFolder_Out, Variables.controlParameter.SystemSerialNumber);
            if (!Directory.Exists(saveFile))
            {
                Directory.CreateDirectory(saveFile);
            }
            saveFile = Path.Combine(saveFile, this.Text + "_" + System.DateTime.Now.ToString("yyyyMMddhhmmss"));

            try
            {
                // Excel is driven through COM interop and filled cell by cell with 1-based
                // indices. Any failure, including Excel not being available, falls through to the
                // text export below.
                Excel.Application objExcel = new Excel.Application();
                Excel.Workbook objWorkbook = objExcel.Workbooks.Add(Missing.Value);
                for (int i = 0; i < rows; i++)
                    for (int j = 0; j < cols; j++)
                        objExcel.Cells[i + 1, j + 1] = dataForExport[i, j];
                objExcel.Visible = true;
                objWorkbook.SaveAs(saveFile + ".xls", Excel.XlFileFormat.xlWorkbookNormal, Missing.Value, Missing.Value, false,
                    false, Excel.XlSaveAsAccessMode.xlShared, false, false, Missing.Value, Missing.Value, Missing.Value);
                Functions.LOG(Variables.nameCurrentMethod, saveFile + ".xls");
            }
            catch (Exception ex)
            {
                Functions.LOG(Variables.nameCurrentMethod, ex.Message + "\n\r" + ex.StackTrace);
                try
                {
                    // CreateNew throws if a file of that name already exists; the catch only logs it.
                    StreamWriter sw = new StreamWriter(File.Open(saveFile + ".txt", FileMode.CreateNew));
                    // Each row is written as its values, each followed by a comma; empty cells
                    // give empty fields.
                    for (int i = 0; i < rows; i++)
                    {
                        string stringText = string.Empty;
                        for (int j = 0; j < cols; j++)
                            stringText += Convert.ToString(dataForExport[i, j]) + ",";
                        sw.WriteLine(stringText);
                    }
                    sw.Close();
                    Functions.LOG(Variables.nameCurrentMethod, saveFile + ".txt");
                    Process.Start("notepad.exe", "\"" + saveFile + ".txt\"");
                }
                catch (Exception exText)
                {
                    Functions.LOG(Variables.nameCurrentMethod, exText.Message + "\n\r" + exText.StackTrace);
                }
            }

            // Marks the data as archived after either path.
            Variables.isDataArchived = true;
            this.Enabled = true;
        }

        private void btnSaveGraphic_Click(object sender, EventArgs e)
        {
            Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            Bitmap screenshot;
            Graphics g;
            string pathName;

            // Copies the form's area from the screen, so anything covering the window at that
            // moment is captured too.
            screenshot = new Bitmap(this.Bounds.Width, this.Bounds.Height, PixelFormat.Format32bppArgb);
            g = Graphics.FromImage(screenshot);
            g.CopyFromScreen(this.Bounds.X, this.Bounds.Y, 0, 0, this.Size, CopyPixelOperation.SourceCopy);

            // Also puts the image on the clipboard; true keeps it there after the program exits.
            System.Windows.Forms.Clipboard.SetDataObject(screenshot, true);

            pathName = Path.Combine(Variables.archiveFolder_Out, Variables.controlParameter.SystemSerialNumber);
            if (!Directory.Exists(pathName))
            {
                Directory.CreateDirectory(pathName);
            }
            pathName = Path.Combine(pathName, this.Text + "_" + System.DateTime.Now.ToString("yyyyMMddhhmmss") + ".png");
            screenshot.Save(pathName, ImageFormat.Png);
            Process.Start("mspaint.exe", "\"" + pathName + "\"");

            screenshot.Dispose();
            g.Dispose();
        }

        private void btnVector_Add_Click(object sender, EventArgs e)
        {
            int index = 0;
            string strMessage = string.Empty;
            // Checks run in order, and the first failure shows its message and returns: name not
            // blank, name not already used, wavelength chosen, both times chosen, and Time 1
            // before Time 2.
            if (txtVector_Name.Text.Trim() == string.Empty) // Drop all spce at left and right hands sides.
            {
                strMessage = "The vector name can not be empty.";
                MessageBox.Show(strMessage, "Wrong Vector Name!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtVector_Name.SelectAll();
                return;
            }
            // Names are compared only up to the first empty row, which is where the filled rows
            // end.
            for (index = 0; index < gridVector.Rows.Count; index++)
            {
                if (gridVector.Rows[index].Cells[0].Value == null || gridVector.Rows[index].Cells[0].Value.ToString() == string.Empty)
                    break;
                else if (gridVector.Rows[index].Cells[0].Value.ToString() == txtVector_Name.Text.Trim())
                {
                    strMessage = "The vector name is already in list.";
                    MessageBox.Show(strMessage, "Wrong Vector Name!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtVector_Name.SelectAll();
                    return;
                }
            }

            if (cboVector_Wave.Text == string.Empty)
            {
                strMessage = "The vector must be specific for a monitored wavelength.";
                MessageBox.Show(strMessage, "Wrong Wavelength!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (cboVector_Time1.Text == string.Empty)
            {
                strMessage = "The Time1 can not be empty.";
                MessageBox.Show(strMessage, "Wrong Time Point!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (cboVector_Time2.Text == string.Empty)
            {
                strMessage = "The Time2 can not be empty.";
                MessageBox.Show(strMessage, "Wrong Time Point!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Compares list positions, which follow the schedule's increasing times.
            if (cboVector_Time1.SelectedIndex >= cboVector_Time2.SelectedIndex)
            {
                strMessage = "The 'Time 1' must be less than the 'Time 2' .";
                MessageBox.Show(strMessage, "Wrong Time Point!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if ((cboVector_Time2.SelectedIndex - cboVector_Time1.SelectedIndex) == 0)
            {
                MessageBox.Show("There are at less two time points .", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            bool isNewLine = false;
            // Uses the first empty row, or a new row when all are filled, so vector i always sits
            // in row i, matching m_Vector.
            for (index = 0; index < gridVector.Rows.Count; index++)
                if (gridVector.Rows[index].Cells[0].Value == null || gridVector.Rows[index].Cells[0].Value.ToString() == string.Empty)
                {
                    isNewLine = true;
                    break;
                }
            if (!isNewLine) gridVector.Rows.Add();

            gridVector.Rows[index].Cells[0].Value = txtVector_Name.Text.Trim();
            gridVector.Rows[index].Cells[1].Value = cboVector_Wave.Text;
            gridVector.Rows[index].Cells[2].Value = cboVector_Time1.Text;
            gridVector.Rows[index].Cells[3].Value = cboVector_Time2.Text;

            My_Vector vector = new My_Vector();
            vector._wavelength = Convert.ToInt32(cboVector_Wave.Text);
            vector._indexTime1 = cboVector_Time1.SelectedIndex;
            vector._indexTime2 = cboVector_Time2.SelectedIndex;
            m_Vector.Add(vector);

            // Fits the new vector at once if records exist; Fitting_Process itself returns with
            // fewer than two.
            if (m_numberRecords > 0) Fitting_Process();
        }

        private void btnVector_New_Click(object sender, EventArgs e)
        {
            // Resets the vector inputs without touching the grid or m_Vector.
            txtVector_Name.Text = string.Empty;
            cboVector_Time1.SelectedIndex = -1;
            cboVector_Time2.SelectedIndex = -1;
            cboVector_Wave.SelectedIndex = -1;
        }

        private void btnWave_Add_Click(object sender, EventArgs e)
        {
            Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            // Capped at six because Drow_Shape has six marker shapes and the monitor labels are
            // stacked one per wavelength.
            if (m_waveList.Count == 6) return;

            int newWave = Convert.ToInt32(m_wave);
            int i;

            // Update list
            for (i = 0; i < m_waveList.Count; i++)
            {
                // Inserts in ascending order. With [300, 500], adding 400 stops at i = 1 and the
                // list becomes [300, 400, 500]. cboWaveList gets it at position 2 because its item
                // 0 is the empty entry; cboVector_Wave, which has no empty entry, gets it at
                // position 1.
                if (newWave < m_waveList[i])
                {
                    m_waveList.Insert(i, newWave);
                    cboWaveList.Items.Insert(i + 1, newWave);
                    cboVector_Wave.Items.Insert(i, newWave);
                    break;
                }
            }

            // A value larger than all others is appended. The empty first entry of cboWaveList is
            // created if the box is still empty, keeping the one-item offset.
            if (i == m_waveList.Count)
            {
                m_waveList.Add(newWave);
                if (cboWaveList.Items.Count == 0)
                    cboWaveList.Items.Add("");
                cboWaveList.Items.Add(newWave);
                cboVector_Wave.Items.Add(newWave);
            }

            // Update GUI
            cboWaveList.Text = newWave.ToString();
            btnWave_Add.Enabled = false;
            btnWave_Remove.Enabled = true;

            if (m_waveList.Count == 6)
                btnWave_Add.Enabled = false;

            // Update monitor if it is necessary
            if (m_waveMonitor.Count == 0 || !m_waveMonitor.Contains(newWave))
            {
                m_waveMonitor.Add(newWave);
                m_waveMonitorPresented.Add(true);
            }
            else
            {
                m_waveIndex = m_waveMonitor.IndexOf(newWave);
                m_waveMonitorPresented[m_waveIndex] = true;
            }
            
            Show_Wave_Indicator_OnChart();

            // Marker shapes follow list positions, which an insertion shifts, so the time chart is
            // rebuilt from the empty axes and every record is replotted.
            m_bitmap_Monitor = new Bitmap(m_bgImage_Monitor_Layout);      // Remove all drawing.
            m_bgGraphic_Monitor_Curve = Graphics.FromImage(m_bitmap_Monitor);
            m_bgGraphic_Monitor_Curve.ResetTransform();
            m_bgGraphic_Monitor_Curve.ScaleTransform(0.001f, 0.001f);
            for (int point = 1; point <= m_numberRecords; point++)
            {
                Draw_Point(point);
            }
            Show_Wave_Label_OnMonitor();
            Fitting_Process();


            btnWave_Remove.Enabled = true;
            btnWave_Add.Enabled = !btnWave_Remove.Enabled;
            
            
        }

        private void btnWave_Remove_Click(object sender, EventArgs e)
        {
            Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            // ' Update list
            int waveToRemove = 0;
            // Text that is not a whole number, such as the empty first entry, does nothing.
            try
            {
                waveToRemove = Convert.ToInt32(cboWaveList.Text);
            }
            catch (FormatException)
            {
                return;
            }

            // ' Update list
            if (m_waveList.Count == 0) return;
            // Only wavelengths currently followed can be removed.
            if (m_waveList.Contains(waveToRemove) == false) return;

            //==
            m_waveList.Remove(waveToRemove);
            cboWaveList.Items.Remove(waveToRemove);
            cboVector_Wave.Items.Remove(waveToRemove);

            // ' Update GUI
            cboWaveList.Text = string.Empty;
            btnWave_Add.Enabled = true;
            btnWave_Remove.Enabled = false;

            //===========================
            if (m_waveList.Count == 0)
            {
                // When none remain, the color slots are cleared too, so the next wavelength starts
                // again at slot 1.
                m_waveIndex = -1;
                m_waveMonitor.Clear();      // Clear Exported wave list
                m_waveMonitorPresented.Clear();
            }
            else
            {
                // Otherwise the slot is kept and only marked as not shown.
                m_waveIndex = m_waveMonitor.IndexOf(waveToRemove);      // Wavelength remains in Exported wave list
                m_waveMonitorPresented[m_waveIndex] = false;
            }

            Show_Wave_Indicator_OnChart();

            // Replots every record without the removed wavelength.
            m_bitmap_Monitor = new Bitmap(m_bgImage_Monitor_Layout);      // Remove all drawing.
            m_bgGraphic_Monitor_Curve = Graphics.FromImage(m_bitmap_Monitor);
            m_bgGraphic_Monitor_Curve.ResetTransform();
            m_bgGraphic_Monitor_Curve.ScaleTransform(0.001f, 0.001f);
            for (int point = 1; point <= m_numberRecords; point++)
            {
                Draw_Point(point);
            }
            Show_Wave_Label_OnMonitor();

            // ' Remove vector
            for (int row = 0; row < m_Vector.Count; row++)
            {
                if (waveToRemove.ToString() == gridVector.Rows[row].Cells[1].Value.ToString())
                {
                    gridVector.Rows.RemoveAt(row);

                    m_Vector.RemoveAt(row);
                    row -= 1;
                }
            }
            // Refitting draws on the labelled layer, so the lines of removed vectors disappear.
            Fitting_Process();

            btnWave_Remove.Enabled = false;
            btnWave_Add.Enabled = !btnWave_Remove.Enabled;
        }

        //'++
        //' Dump out the data as a csv or txt file
        //'--
        private void btnWave_Exported_Click(object sender, EventArgs e)
        {
            // Asks for a file name, suggesting "wave" plus the chosen wavelength, and asks again
            // while the name matches an existing file. An empty answer cancels.
            string defaultFileName = "wave" + nmcWave_Exported.Value.ToString();
            string csvPath = string.Empty ;

            do {
                if (csvPath != string.Empty)
                {
                    MessageBox.Show("This file is already existing. \r\r\t" + defaultFileName + "\r\r Please use a nother name and try again.", "Wrong file name", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                defaultFileName = Microsoft.VisualBasic.Interaction.InputBox("This will export the kinetics data for the selected wavelength (" + nmcWave_Exported.Value.ToString() + "). \r" + "\r" + "\rPlease entry a file name.", "File Name", defaultFileName, 420, 260);
                if (defaultFileName.Trim() == string.Empty) return;
                csvPath = Path.Combine(Variables.archiveFolder_Out, defaultFileName + ".csv");
            } while (File.Exists(csvPath) == true);
            Directory.CreateDirectory(Variables.archiveFolder_Out);

            try
            {
                // CreateNew fails if the file appeared in the meantime; that goes to the catch
                // below.
                FileStream fs = System.IO.File.Open(csvPath, System.IO.FileMode.CreateNew);
                StreamWriter sw = new System.IO.StreamWriter(fs);
                string stringText = string.Empty;

                stringText = "Time";
                stringText +=  "(" + Variables.kineticsProcedure.timeInterval.ToString () + "),";
                stringText += "Absorbance";
                sw.WriteLine(stringText);
                // One column of the record table: planned time and absorbance at the chosen
                // wavelength's pixel for records 1..N, each line ending in a comma.
                int currentPixel = Global.Functions.WavelengthToPixel((int)nmcWave_Exported.Value);
                for (int record = 1; record <= m_numberRecords; record++)
                {
                    stringText = m_scanInterval[record].ToString() + "," + m_Absorbance[record, currentPixel] + ",";
                    sw.WriteLine(stringText);
                }
                sw.Close();
                sw.Dispose();
                Functions.LOG(Variables.nameCurrentMethod, csvPath);

                Process.Start("Excel.exe", csvPath);
            }
            catch (Exception ex)
            {
                Functions.LOG(Variables.nameCurrentMethod, ex.Message + "\n\r" + ex.StackTrace);
                // Only a failure whose message reports a missing file opens the CSV in Notepad;
                // other failures are only logged.
                if (ex.Message == "The system cannot find the file specified")
                {
                    Process.Start("notepad.exe", csvPath);
                }
            }
        }

        private void cboOpticPath_SelectedIndexChanged(object sender, EventArgs e)
        {
            Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            Functions.LOG(Variables.nameCurrentMethod);

            // Skipped while the form is loading.
            if (Variables.isFormLoading) return;

            // Rebuilds both axes because the Y title shows the optic path. This puts empty axes
            // back into every chart layer; the indicators and labels are then drawn again.
            Update_Coordinate_System("Both");
            Show_Wave_Indicator_OnChart();
            Show_Wave_Label_OnMonitor();
        }

        private void cboOpticPath_TextChanged(object sender, EventArgs e)
        {
            // Typed text must match an item exactly, leading spaces included; otherwise the last
            // valid text is put back.
            if (cboOpticPath.Items.IndexOf(cboOpticPath.Text) < 0)
            {
                cboOpticPath.Text = m_opticPath;
            }
            else
            {
                m_opticPath = cboOpticPath.Text;
            }
            
        }

        private void cboWaveList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Remove works only on a real wavelength, not on the empty first item.
            btnWave_Remove.Enabled = cboWaveList.SelectedItem != null && !(cboWaveList.SelectedItem.ToString() == string.Empty);
        }

        private void chkTemperature_CheckedChanged(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            Functions.LOG(Variables.nameCurrentMethod);

            // Start of heating, from which the tick handler shows the elapsed time.
            m_HeatingTime = System.DateTime.Now;
            lblAction.Text = "Heating cuvette, Please wait ... (00 : 00 : 00)";
            lblScanType.Text = "Un-check the Heat to stop.";
            lblScanType.Left = pnlMessage.Width / 2 - lblScanType.Width / 2;

            // The hint and timer run only while heating; switching heat off hides the message
            // panel at once.
            lblScanType.Visible = chkTemperature.Checked; ;
            tmrThermalMonitor.Enabled = chkTemperature.Checked;
            if (!tmrThermalMonitor.Enabled)
            {
                pnlMessage.Visible = false;
            }
            
            // Blank is blocked while heating, and Measure is disabled either way, so a new blank
            // is needed after heat is switched on or off.
            btnBlank.Enabled = !chkTemperature.Checked;
            m_isHeatDone = !chkTemperature.Checked;         

            btnMeasure.Enabled = false;
            System.Windows.Forms.Application.DoEvents();  

            // The hardware command is sent after the UI updates and DoEvents, so the screen is
            // current first.
            Variables.myGPIO.ThermalControl(chkTemperature.Checked);

            this.Cursor = Cursors.Arrow;      
        }

        private void gridVector_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // Delete removes the vector in the current row only when that row holds a vector
                // whose first time point has already been recorded. The grid row and list entry go
                // together, then the fits are redrawn.
                int row = gridVector.CurrentRow.Index;
                if ((row >= m_Vector.Count) || (m_numberRecords <= m_Vector[row]._indexTime1)) return;

                m_Vector.RemoveAt(row);
                gridVector.Rows.RemoveAt(row);

                Fitting_Process();
            }
        }

        private void nmcWave_ValueChanged(object sender, EventArgs e)
        {
            // The cross follows the numeric box.
            m_wave = (float)nmcWave.Value;

            cboWaveList.Text = string.Empty;
            btnWave_Remove.Enabled = false;
            // Remove is offered when the value is already followed; Add is offered when it is not
            // and fewer than six are followed.
            if (m_waveList.Contains(Convert.ToInt32(m_wave)))
            {
                cboWaveList.Text = Convert.ToInt32(m_wave).ToString();
                btnWave_Remove.Enabled = true;
                btnWave_Add.Enabled = !btnWave_Remove.Enabled;
            }
            else
            {
                if (m_waveList.Count < 6)
                {
                    btnWave_Add.Enabled = !btnWave_Remove.Enabled;
                }
            }

            // Repainting draws the cross at the new wavelength.
            picSpectrum.Refresh();

        }

        private void optStirSpeed_Changed(object sender, EventArgs e)
        {

            Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            // CheckedChanged fires for both the cleared button and the newly set one. A branch
            // runs only when the sender differs from the checked button, so each change sends one
            // command: switching None to Low sends StirControl(1) from None's event, and Low's own
            // event matches no branch.
            if ((optStirSpeed_Low.Checked) && ((RadioButton)sender).Text != optStirSpeed_Low.Text)
            {
                Variables.myGPIO.StirControl(1);
            }
            else if ((optStirSpeed_High.Checked) && ((RadioButton)sender).Text != optStirSpeed_High.Text)
            {
                Variables.myGPIO.StirControl(2);
            }
            else if ((optStirSpeed_None.Checked) && ((RadioButton)sender).Text != optStirSpeed_None.Text)
            {
                Variables.myGPIO.StirControl(0);
            }
        }

        private void pictureChart_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Dragging starts only when MouseMove has found the pointer on the cursor line.
                if (Variables.isNavigationAvailable)
                {
                    Variables.isLeftButtonDown = true;
                    Variables.isInNavigationMode = true;            //  2020-05-11
                }
            }
        }

        private void pictureChart_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing any button ends the drag.
            Variables.isLeftButtonDown = false;
            Variables.isInNavigationMode = false;           //  2020-05-11
        }

        //' pictureBox1.MouseMove tracks the mouse position, 
        //' and the pictureBox1.Paint draw the static indication.
        private void pictureChart_MouseMove(object sender, MouseEventArgs e)
        {
            Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            Point mousePoint = new Point(e.X, e.Y);

            // Outside a drag, checks whether the pointer is on the cursor line; a split cursor
            // shows that it can be dragged.
            if (!Variables.isInNavigationMode)      //  2020-05-11
            {
                Variables.isNavigationAvailable = MouseOnIndication(mousePoint, m_wave);
            }

            if (Variables.isNavigationAvailable)
            {
                picSpectrum.Cursor = Cursors.VSplit;
            }
            else
            {
                picSpectrum.Cursor = Cursors.Default;
            }

            // During a drag the cross follows the pointer and the numeric box is updated to match.
            // Remove is enabled only if that wavelength is followed and currently shown.
            if (Variables.isInNavigationMode)
            {
                btnWave_Remove.Enabled = false;
                m_wave = Navigation(mousePoint);
                nmcWave.Value = (decimal)m_wave;
                cboWaveList.Text = string.Empty;
                if (m_waveList.Contains(Convert.ToInt32(m_wave)))
                {
                    m_waveIndex = m_waveMonitor.IndexOf(Convert.ToInt32(m_wave));
                    btnWave_Remove.Enabled = m_waveMonitorPresented[m_waveIndex];
                    cboWaveList.Text = Convert.ToInt32(m_wave).ToString();
                }
                btnWave_Add.Enabled = !btnWave_Remove.Enabled;
            }
            else
            {
                // Outside a drag the result is not used.
                Navigation(mousePoint);
            }

            // Repaints so the Paint handler draws the cross.
            Refresh();
        }

        private void pictureChart_Paint(object sender, PaintEventArgs e)
        {
            // The cross is drawn on the control's graphics at every paint, so it is never stored
            // in the chart bitmaps.
            Cross_Indication(e.Graphics, m_wave, m_maxAbsorbance);
        }
        
        private void txtProcedure_DoubleClick(object sender, EventArgs e)
        {
            // Editing is blocked during a run.
            if (m_isInScanning) return;
            Variables.isModified_CKSP = false;
            Form dlg = new frmKineticsEditor();
            dlg.ShowDialog();

            // The editor reports a change by setting isModified_CKSP. Only then are the duration,
            // axes and tables rebuilt from Variables.kineticsProcedure, and the name taken from
            // kspPath_Current.
            if (!Variables.isModified_CKSP) return;
            this.txtProcedure.Text = Path.GetFileNameWithoutExtension(Variables.kspPath_Current);
            Get_ScanDuration();
            Update_Coordinate_System("Both");
            formInitialization();
            for (int i = 0; i < 10; i++)
                gridVector.Rows.Add();
            gridVector.CurrentRow.Selected = false;
        }

        //++
        //Provied a timer for form to show the clock.
        //-- - - - - [ 2013-03-05 ] - - - - -- //
        private void tmrClock(System.Object sender, EventArgs e)
        {
            // SystemTimer ticks every 1000 ms.
            this.lblClock.Text = System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
        }
        //-- - - - - - [ 2013-04-02 ] - - - - -/
        private void tmrThermalMonitor_Tick(object sender, EventArgs e)
        {
            // No interval is set for this timer, so it runs at the Timer default. Each tick
            // refreshes the elapsed heating time.
            string elapsedTime;
            elapsedTime = Functions.Elapse(m_HeatingTime);
            lblAction.Text = "Heating cuvette, Please wait ... (" + elapsedTime + ")";
            pnlMessage.Visible = true;

            // When bit 0 of the GPIO controller reads 1, the wait ends: the timer stops, heating
            // counts as done and Blank is enabled.
            if (1 == Variables.gpioController.getValueBit(0))
            {
                tmrThermalMonitor.Enabled = false;
                m_isHeatDone = true;
                btnBlank.Enabled = true;            // This will let testing perform faster 02-01-2013
                pnlMessage.Visible = false;
            }
        }

        /***********************************************************************************
         * Draw the static cross indication on monitor and wave. 
         **********************************************************************************/
        private void Cross_Indication(Graphics objImage, float waveIndication, float maxAbsorbance)
        {
            Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            float coord_X1;
            float coord_Y1;
            float coord_X2;
            float coord_Y2;
            // The horizontal line's height is not a measured value but the cursor's position
            // across the wavelength window, scaled to the Y axis. For 350 nm in 200–800 with a
            // maximum of 1.0: 150 / 600 = 0.25, lifted by 0.5 % of the remaining 0.75 to 0.25375.
            float wave = waveIndication;
            float absorbance = wave - Variables.myWindow.MinWave;
            absorbance /= (Variables.myWindow.MaxWave - Variables.myWindow.MinWave);
            absorbance *= maxAbsorbance;

            Graphics graphics = objImage;
            graphics.SmoothingMode = SmoothingMode.HighQuality;

            // Same convention as the bitmaps: a 0.001 scale, with coordinates in thousandths of a
            // pixel.
            graphics.ResetTransform();
            graphics.PageUnit = GraphicsUnit.Pixel;
            graphics.ScaleTransform(0.001f, 0.001f);


            Pen pen = new Pen(Brushes.Black);
            pen.Width = 1;

            string strWave = string.Empty;
            Font stringFont = new Font("Arial", 9, FontStyle.Regular);
            Point stringLocation = new Point();

            strWave = "(" + wave.ToString("0") + " nm )";
            // Vertical line from the frame top to 2 px above the baseline at (wave − 200) ×
            // m_converterX_Abs + 55. For example, 150 nm × 0.825 + 55 = 178.75 px.
            coord_X1 = wave - Variables.myWindow.MinWave;
            coord_X1 *= m_converterX_Abs;
            coord_X1 += m_frameEdge + m_marginLeft;
            coord_X1 *= 1000;
            coord_Y1 = m_frameEdge;
            coord_Y1 *= 1000;
            coord_X2 = coord_X1;
            coord_Y2 = Variables.myWindow.Height - m_frameEdge - m_marginBottom - 2;
            coord_Y2 *= 1000;
            graphics.DrawLine(pen, coord_X1, coord_Y1, coord_X2, coord_Y2);
            // The label is centred on the vertical line, near the top of the chart.
            stringLocation.X = (int)graphics.MeasureString(strWave, stringFont).Width;
            stringLocation.X = (int)((coord_X1 / 1000) - (stringLocation.X / 2));

            // Horizontal line from the plot's left edge to the right frame edge.
            coord_X1 = m_frameEdge + m_marginLeft;
            coord_X1 *= 1000;
            coord_X2 = Variables.myWindow.Width - m_frameEdge;
            coord_X2 *= 1000;
            coord_Y1 = absorbance;
            coord_Y1 += (maxAbsorbance - absorbance) * 0.005f;
            coord_Y1 *= m_converterY_Abs;
            coord_Y1 += m_frameEdge + m_drawingHeight - m_marginBottom;
            coord_Y1 *= 1000;
            coord_Y2 = coord_Y1;
            graphics.DrawLine(pen, coord_X1, coord_Y1, coord_X2, coord_Y2);
            stringLocation.Y = m_marginTop + 10;
            Functions.DrawText(graphics, strWave, stringFont, stringLocation, Color.Black);

        }

        /// <summary>
        /// Draws empty axes on a new canvas-sized bitmap and stores the pixel-per-unit factors for
        /// the chart named by Type. Begining and Endding give the X range, and a Begining of 0
        /// labels the axis as time.
        /// </summary>
        private Bitmap Coordinate_System(string Type, float sngMaxAbsorbance, int Begining, int Endding)
        {
            Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            float scale = 1.0025f;
            // Rounds the end up to a multiple of 10: 805 becomes 810, and 800 stays 800.
            int times = Endding / 10;
            if (Endding > times * 10)
                Endding = (times + 1 )* 10;
                

            Bitmap objImage = new Bitmap(Variables.myWindow.Width, Variables.myWindow.Height);
            Graphics graphics;
            graphics = Graphics.FromImage(objImage);
            graphics.Clear(Color.Transparent);      //  2016-12-12
            graphics.Clear(Color.White);

            graphics.ResetTransform();
            graphics.PageUnit = GraphicsUnit.Pixel;
            graphics.ScaleTransform(0.001f, 0.001f);

            // A zero maximum would divide by zero in convertY, so it falls back to 1.
            if (sngMaxAbsorbance == 0) sngMaxAbsorbance = 1;
            float coord_X1;
            float coord_Y1;
            float coord_X2;
            float coord_Y2;

            //'Which proportion should be chosen for dividing.
            int scaling = 1000;        // For avoiding floating point error
            float gap_abs = 0.2f;       // For 0 to 1.00 absorbance double separate parts.    
            // Pixels per unit. A 540 × 440 frame over 200–800 nm gives 495 / 600 = 0.825 px/nm and
            // (35 − 440) / 1.0 = −405 px per absorbance unit.
            float convertX = (float)(m_drawingWidth - m_marginLeft - m_marginRight) / (Endding - Begining);
            float convertY = (m_marginTop + m_marginBottom - m_drawingHeight) / sngMaxAbsorbance;
            if (Type == Window_CHART)
            {
                m_converterX_Abs = convertX;
                m_converterY_Abs = convertY;
            }
            else if (Type == Window_MONITOR)
            {
                m_converterX_Wave = convertX;
                m_converterY_Wave = convertY;
            }
            /**************************************************************/

            string label = "0.0";
            Font labelFont = new Font("Gulim", 8, FontStyle.Regular);
            Point stringLocation = new Point();
            Pen pen = new Pen(Brushes.DeepSkyBlue);
            pen.Width = 2 * scaling;
            int count = 0;

            // Y ticks every 0.2 from 0 while the tick stays within the maximum. Tick 0 draws the
            // full-width baseline, the others a 5 px stub at the axis. Labels use two decimals
            // only when the maximum is below 0.2.
            while (!(count * gap_abs > sngMaxAbsorbance))
            {
                //'Draw and label on Y axis of coordinate with proper interval.
                coord_X1 = (m_frameEdge + m_marginLeft - 5) * scaling;
                coord_Y1 = count * gap_abs * convertY;
                coord_Y1 += (m_frameEdge + m_drawingHeight - m_marginBottom);
                coord_Y1 *= scaling;
                coord_X2 = (m_frameEdge + m_drawingWidth) * scaling;
                coord_Y2 = coord_Y1;
                if (count == 0)
                {
                    graphics.DrawLine(pen, coord_X1, coord_Y1, coord_X2, coord_Y2);
                }
                else
                {
                    coord_X2 = (m_frameEdge + m_marginLeft) * scaling;
                    graphics.DrawLine(pen, coord_X1, coord_Y1, coord_X2, coord_Y2);
                }

                if (count == 0)
                {
                    label = count.ToString();
                }
                else if (sngMaxAbsorbance >= 0.2)
                {
                    label = (count * gap_abs).ToString("#0.0");
                }
                else
                {
                    label = (count * gap_abs).ToString("#0.00");
                }
                stringLocation.X = m_frameEdge + m_marginLeft - 8;
                stringLocation.X -= (int)graphics.MeasureString(label, labelFont).Width;
                stringLocation.Y = (int)(coord_Y1 / scaling - 5);
                Functions.DrawText(graphics, label, labelFont, stringLocation, Color.Black);
                count++;
            }

            // An extra top tick labelled with the maximum is added when the last regular tick
            // falls short of it by more than 0.08. A maximum of 1.5 ends the loop at 1.4, leaving
            // 0.1, so 1.5 is drawn.
            if (((count - 1) * gap_abs < sngMaxAbsorbance && sngMaxAbsorbance - System.Convert.ToSingle(label) > gap_abs / 2.5) || count * gap_abs < sngMaxAbsorbance)
            {
                coord_X1 = (m_frameEdge + m_marginLeft - 5) * scaling;
                coord_Y1 = sngMaxAbsorbance * convertY;
                coord_Y1 = (m_frameEdge + (m_drawingHeight - m_marginBottom) + coord_Y1) * scaling;
                coord_X2 = (m_frameEdge + m_drawingWidth) * scaling;
                coord_Y2 = coord_Y1;
                coord_X2 = (m_frameEdge + m_marginLeft) * scaling;

                pen.Width = 2 * scaling;
                graphics.DrawLine(pen, coord_X1, coord_Y1, coord_X2, coord_Y2);

                label = sngMaxAbsorbance.ToString("#0.0");
                stringLocation.X = m_frameEdge + m_marginLeft - 8;
                stringLocation.X = stringLocation.X - (int)graphics.MeasureString(label, labelFont).Width;
                stringLocation.Y = (int)(coord_Y1 / scaling - 5);
                Functions.DrawText(graphics, label, labelFont, stringLocation, Color.Black);
            }

            //'Draw and label on X axis of coordinate with propoer interval.
            float step;
            // The X step is the smallest multiple of 10 giving at most 10 intervals up to the end;
            // 800 gives 80, with multi climbing to 8.
            int multi = 1;
            step = 10;
            while ((Endding / step) > 10.0)
            {
                multi = multi + 1;
                step = 10 * multi;
            }
            // Y axis line and the first X label at the plot's left edge.
            coord_X1 = (m_frameEdge + m_marginLeft) * scaling;
            coord_X2 = coord_X1;
            coord_Y1 = m_frameEdge + m_drawingHeight - m_marginBottom + 5;
            coord_Y1 *= scaling;
            coord_Y2 = m_frameEdge * scaling;
            pen.Width = 2 * scaling;
            graphics.DrawLine(pen, coord_X1, coord_Y1, coord_X2, coord_Y2);
            //For Get width of string
            label = Begining.ToString();
            stringLocation.X = (int)(coord_X1 / scaling);
            stringLocation.X = stringLocation.X - (int)(graphics.MeasureString(label, labelFont).Width / 2);
            stringLocation.Y = (int)(coord_Y1 / scaling + 5);
            Functions.DrawText(graphics, label, labelFont, stringLocation, Color.Black);

            int begin = Begining;
            count = 0;

            coord_Y2 = (coord_Y1 / scaling - 5) * scaling;
            // X ticks every step from Begining, with tick values stretched by 1.0025 before
            // conversion. For 200–800 with step 80 they fall at 200, 280, … 760.
            while (!(step * count + begin > Endding))
            {
                coord_X1 = begin + step * count;
                coord_X1 *= scale;
                coord_X1 = (m_frameEdge + m_marginLeft + (coord_X1 - Begining) * convertX) * scaling;
                coord_X2 = coord_X1;
                pen.Color = Color.SkyBlue;
                pen.DashStyle = DashStyle.Solid;
                graphics.DrawLine(pen, coord_X1, coord_Y1, coord_X2, coord_Y2);
                label = System.Convert.ToString(begin + count * step);

                stringLocation.X = (int)(coord_X1 / scaling);
                stringLocation.X = stringLocation.X - (int)(graphics.MeasureString(label, labelFont).Width / 2);
                stringLocation.Y = (int)(coord_Y1 / scaling + 5);
                Functions.DrawText(graphics, label, labelFont, stringLocation, Color.Black);
                count++;
            }

            // The end value gets its own tick when the last regular tick misses it by at least
            // half a step. Here 800 − 760 = 40 ≥ 40, so 800 is drawn; a 0–800 time axis ends
            // exactly on 800 and gets none.
            if (!(step * (count - 1) + begin == Endding) && step / 2 <= (Endding - (step * (count - 1) + begin)))
            {
                coord_X1 = Endding * scale;
                coord_X1 -= Begining;
                coord_X1 *= convertX;
                coord_X1 += m_frameEdge + m_marginLeft;
                coord_X1 *= scaling;
                coord_X2 = coord_X1;
                pen.Width = 2 * scaling;
                graphics.DrawLine(pen, coord_X1, coord_Y1, coord_X2, coord_Y2);
                label = Endding.ToString();
                stringLocation.X = (int)(coord_X1 / scaling);
                stringLocation.X = stringLocation.X - (int)(graphics.MeasureString(label, labelFont).Width / 2);
                stringLocation.Y = (int)(coord_Y1 / scaling + 5);
                Functions.DrawText(graphics, label, labelFont, stringLocation, Color.Black);
            }
            //'Put title on X and Y axises 
            if (Begining == 0)
            {
                label = "Time (seconds)";
            }
            else
            {
                label = "Wavelength (nm)";
            }

            stringLocation.X = (Variables.myWindow.Width / 2) - m_frameEdge;
            stringLocation.Y = (int)(Variables.myWindow.Height * 0.96);
            Functions.DrawText(graphics, label, labelFont, stringLocation, Color.Black);

            // Vertical Y title including the optic path. The transform is reset first because this
            // DrawString takes plain pixel coordinates.
            label = "Absorbance (" + cboOpticPath.Text + ")";

            coord_X1 = 5;
            coord_Y1 = Variables.myWindow.Height / 2 - graphics.MeasureString(label, labelFont).Width / 2f ; 
            StringFormat drawFormat = new StringFormat();
            drawFormat.FormatFlags = StringFormatFlags.DirectionVertical;
            SolidBrush drawBrush = new SolidBrush(Color.Black);
            graphics.ResetTransform();      // Without this line, the text will move to a wrong point.
            graphics.DrawString(label, labelFont, drawBrush, coord_X1, coord_Y1, drawFormat);

            pen.Dispose();
            return objImage;


        }

        private bool MouseOnIndication(Point mouse, float indication)
        {
            Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            // Converts the pointer X to a wavelength using the 600 nm window over the plotting
            // width, and reports a hit within 1 nm of the cursor. At 0.825 px/nm that band is
            // about 1.65 px wide.
            float wave = (float)(mouse.X - m_frameEdge - m_marginLeft);
            wave *= (Variables.myWindow.MaxWave - Variables.myWindow.MinWave);
            wave /= m_drawingWidth - m_marginLeft - m_marginRight;
            wave += Variables.myWindow.MinWave;

            // ' The way makes the navigation is so touchy to the wave index.
            if (1 >= Math.Abs(indication - wave)) { return true; } else { return false; }
        }

        private float Navigation(Point mouse)
        {
            Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            float wave;

            // Inverse of the cursor's X mapping, rounded to 0.01 nm and clamped to 200–800. For
            // example, x = 179 gives (179 − 55) / 0.825 + 200 ≈ 350.30 nm.
            wave = (float)(mouse.X - m_frameEdge - m_marginLeft);
            wave /= m_converterX_Abs;
            wave += Variables.myWindow.MinWave;
            wave = (float)Math.Round(wave, 2);

            if ((Variables.myWindow.MinWave > wave))
            {
                wave = Variables.myWindow.MinWave;
            }
            else if (Variables.myWindow.MaxWave < wave)
            {
                wave = Variables.myWindow.MaxWave;
            }
            return wave;
        }

        /***********************************************************************************
         * This process will update the user interface when the window size be changed.
         * Such as, SplitCotainer1,  SplitCotainer2, SplitCotainer3, Charts
         **********************************************************************************/
        private void Update_Coordinate_System(string Type)
        {
            Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            // For Window_CHART or any Type other than Window_MONITOR, builds the 200–800 nm axes
            // and points every spectrum layer at them, so drawn curves drop out of view.
            if (Type != Window_MONITOR)
            {
                m_bgImage_Chart_Layout = Coordinate_System(Window_CHART, m_maxAbsorbance, 200, 800);
                m_bgImage_Chart_Curve = m_bgImage_Chart_Layout;
                m_bgImage_Chart_Wave = m_bgImage_Chart_Layout;
                picSpectrum.Image = m_bgImage_Chart_Wave;
            }

            if (Type != Window_CHART)
            {
                // Time axes from 0 to m_scanDuration; every time-chart layer is reset to them.
                m_bgImage_Monitor_Layout = Coordinate_System(Window_MONITOR, m_maxAbsorbance, 0, m_scanDuration);
                m_bgImage_Monitor_Curve = m_bgImage_Monitor_Layout;
                m_bgImage_Monitor_Wave = m_bgImage_Monitor_Layout;
                m_bgImage_Monitor_Vector = m_bgImage_Monitor_Layout;
                picWaveMonitor.Image = m_bgImage_Monitor_Vector;
            }

        }

        /***********************************************************************************
        * This process to clear the charts, tables
        **********************************************************************************/
        private void formInitialization()
        {
            Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            // In demo mode, the records of the session being cleared are added to the performed
            // count and saved through Functions.RegKey_Update before the count is reset.
            if (Variables.isDemoSystem == true
                && m_numberRecords > 0
                && Variables.viewHistory == false
                && Variables.numberMeasurementsAllowed > 0)
            {
                Variables.numberMeasurementsPreformed += m_numberRecords;
                Functions.RegKey_Update();
            }
            m_numberRecords = 0;

            /******************************************************************/
            gridVector.Rows.Clear();

            // Drops export, curve and record data; both charts fall back to their empty axes.
            Variables.dataForExport = null;
            Variables.isDataArchived = true;
            Variables.myCurveArray = null;
            m_Absorbance = null;
            System.Array.Clear(m_Measure, 0, m_Measure.Length);

            m_waveMonitor.Clear();      // Clear Exported wave list
            m_waveMonitorPresented.Clear();

            m_Procedure.Clear();
            m_bgImage_Chart_Curve = m_bgImage_Chart_Layout;
            m_bgImage_Chart_Wave = m_bgImage_Chart_Layout;
            picSpectrum.Image = m_bgImage_Chart_Wave;

            m_bgImage_Monitor_Curve = m_bgImage_Monitor_Layout;
            m_bgImage_Monitor_Wave = m_bgImage_Monitor_Layout;
            m_bgImage_Monitor_Vector = m_bgImage_Monitor_Layout;
            picWaveMonitor.Image = m_bgImage_Monitor_Vector;

            // Without a valid procedure the method stops here, leaving m_Procedure empty and
            // m_Absorbance null.
            btnBlank.Enabled = m_isValidedKSP;
            grpMonitor.Enabled = m_isValidedKSP;
            grpVector.Enabled = m_isValidedKSP;
            if (!m_isValidedKSP)
            {
                txtProcedure.Text = string.Empty;
                return;
            }

            // Reorganized saved procedure
            My_Procedure member;
            // Every stage shares the procedure's single time unit.
            member._interval = Variables.kineticsProcedure.timeInterval;
            int IndexProcedure;
            for (IndexProcedure = 0; IndexProcedure < Variables.kineticsProcedure.method.Count; IndexProcedure++)
            {
                member._spanTime = Variables.kineticsProcedure.method[IndexProcedure].interval;
                member._repeats = Variables.kineticsProcedure.method[IndexProcedure].repeatation;
                m_Procedure.Add(member);
            }

            //'Get total data points
            int length = 0;
            m_Absorbance = null;
            m_scanInterval = null;
            // Total records is the sum of repeats. The arrays get one extra row because records
            // are numbered from 1.
            for (int i = 0; i < m_Procedure.Count; i++)
            {
                length += m_Procedure[i]._repeats;
            }
            m_Absorbance = new double[length + 1, Variables.DataSize];
            m_scanInterval = new int[length + 1];

            m_Vector.Clear();
            cboVector_Time1.Items.Clear();
            cboVector_Time2.Items.Clear();
            txtVector_Name.Text = string.Empty;
            cboVector_Wave.Text = string.Empty;
            cboVector_Time1.Text = string.Empty;
            cboVector_Time2.Text = string.Empty;

            int IndexPoints = 0;
            int timing = 0;
            // Builds the schedule: the first record at 0, and each later one adds its own stage's
            // span. (5 × 3) then (10 × 2) give 0, 5, 10, 20, 30, listed in both Time boxes so that
            // position i is record i + 1.
            for (int IndexSection = 0; IndexSection < m_Procedure.Count; IndexSection++)
            {
                for (int times = 0; times < m_Procedure[IndexSection]._repeats; times++)
                {
                    if (IndexPoints > 0) timing += m_Procedure[IndexSection]._spanTime;
                    m_scanInterval[IndexPoints + 1] = timing;
                    cboVector_Time1.Items.Add(timing);
                    cboVector_Time2.Items.Add(timing);
                    IndexPoints++;
                }
            }

            while (gridVector.Rows.Count > 0)
            {
                gridVector.Rows.RemoveAt(0);
            }

            //'Get wavelength list
            m_waveList = Variables.kineticsProcedure.wavelength;
            cboWaveList.Items.Clear();
            cboWaveList.Items.Add("");
            cboVector_Wave.Items.Clear();
            for (int element = 0; element < m_waveList.Count; element++)
            {
                m_waveMonitor.Add(m_waveList[element]);
                m_waveMonitorPresented.Add(true);
                cboWaveList.Items.Add(m_waveList[element]);
                cboVector_Wave.Items.Add(m_waveList[element]);
            }
            Show_Wave_Indicator_OnChart();
            Show_Wave_Label_OnMonitor();

            //' Initial the state of operation
            if (m_waveList.Contains(Convert.ToInt32(m_wave)))
            {
                cboWaveList.Text = Convert.ToInt32(m_wave).ToString();
            }
            btnWave_Remove.Enabled = m_waveList.Contains(Convert.ToInt32(m_wave));
            btnWave_Add.Enabled = !btnWave_Remove.Enabled;

            // 'For results
            lblStatus.Visible = false;
            btnWave_Exported.Enabled = false;
        }

        private void Draw_Curve(float maxAbsorbance, Pen penCurve)
        {
            Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            try
            {
                float coord_X1;
                float coord_X2;
                float coord_Y1;
                float coord_Y2;

                m_bgGraphic_Chart_Curve.SmoothingMode = SmoothingMode.HighQuality;

                // Plots myCurveArray over the pixels covering 200–800 nm, joining neighbouring
                // pixels with lines placed at their own wavelengths. Coordinates are ×1000 for the
                // 0.001 scale.
                int MaxWavePixel = Functions.WavelengthToPixel(Variables.myWindow.MaxWave);
                int MinWavePixel = Functions.WavelengthToPixel(Variables.myWindow.MinWave);
                coord_X1 = m_frameEdge + m_marginLeft;
                coord_X1 *= 1000;

                // Starts at the frame's left edge with the absorbance at the 200 nm pixel.
                coord_Y1 = (float)Variables.myCurveArray[MinWavePixel];
                coord_Y1 *= m_converterY_Abs;
                coord_Y1 += m_frameEdge + (m_drawingHeight - m_marginBottom);
                coord_Y1 *= 1000;

                for (int i = MinWavePixel + 1; i <= MaxWavePixel; i++)
                {
                    coord_X2 = coord_X1;
                    coord_Y2 = coord_Y1;

                    coord_X1 = (float)(Functions.PixelToWavelength(i) - Variables.myWindow.MinWave);
                    coord_X1 *= m_converterX_Abs;
                    coord_X1 += m_frameEdge + m_marginLeft;
                    coord_X1 *= 1000;

                    coord_Y1 = (float)Variables.myCurveArray[i];
                    coord_Y1 *= m_converterY_Abs;
                    coord_Y1 += m_frameEdge + (m_drawingHeight - m_marginBottom);
                    coord_Y1 *= 1000;

                    m_bgGraphic_Chart_Curve.DrawLine(penCurve, coord_X1, coord_Y1, coord_X2, coord_Y2);

                }

                // m_bitmap_Chart keeps every curve of the run. The picture shows it until
                // Show_Wave_Indicator_OnChart shows a copy with the indicators on top.
                m_bgImage_Chart_Curve = m_bitmap_Chart;
                picSpectrum.Image = m_bgImage_Chart_Curve;

            }
            catch (Exception ex)
            {
                // Errors are reported in a message box with the name of the throwing method.
                StackTrace trace = new StackTrace(ex, true);
                string errorStr = trace.GetFrame(0).GetMethod().Name;
                errorStr += "\n\r" + ex.Message;
                MessageBox.Show(errorStr, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void Show_Wave_Indicator_OnChart()
        {
            Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            //' Clear the red arrows, restore from background image.
            try
            {
                // Works on a copy of the curve layer, so indicator lines never accumulate in it
                // and vanish at the next redraw.
                Bitmap bitmap = new Bitmap(m_bgImage_Chart_Curve);
                Graphics graphics = Graphics.FromImage(bitmap);
                graphics.SmoothingMode = SmoothingMode.HighQuality;

                float X;
                float X1;
                float Y;
                float Y1;
                int n = 0;
                for (int i = 1; i <= m_waveList.Count; i++)
                {
                    // Plain pixel coordinates here (a new Graphics with no scale): x = (λ − 200) ×
                    // m_converterX_Abs + 55, stretched by 1.0025. For example, 400 nm gives (165 +
                    // 55) × 1.0025 ≈ 220.55 px.
                    X = (m_waveList[i - 1] - Variables.myWindow.MinWave) * m_converterX_Abs + m_frameEdge + m_marginLeft;
                    X *= 1.0025f;                   //  2019-10-05
                    X1 = X;
                    Y = m_frameEdge + m_drawingHeight - m_marginBottom;
                    Y1 = m_frameEdge;
                    // The color slot is the m_waveMonitor position + 1, the same slot the time
                    // chart uses, so a wavelength's indicator and its markers share a color.
                    n = m_waveMonitor.IndexOf(m_waveList[i-1]) + 1;         // 2016-03-03   
                    m_curvePen.Color = Color.FromArgb((125 * n % 255), (55 * n % 255), (135 * n % 255));        //  2016-03-03
                    graphics.DrawLine(m_curvePen, X, Y, X1, Y1);
                }

                m_bgImage_Chart_Wave = bitmap;
                picSpectrum.Image = m_bgImage_Chart_Wave;
            }
            catch (Exception ex)
            {
                StackTrace trace = new StackTrace(ex, true);
                MessageBox.Show(trace.GetFrame(0).GetMethod().Name);
                MessageBox.Show("Line: " + trace.GetFrame(0).GetFileLineNumber());
                MessageBox.Show("Column: " + trace.GetFrame(0).GetFileColumnNumber());
                string errorStr = trace.GetFrame(0).GetMethod().Name;
                errorStr += "\n\r" + ex.Message;
                Functions.LOG("Err", errorStr);
                MessageBox.Show(errorStr, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void Draw_Point(int point)
        {
            Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            float x;
            float y;
            // Making trends according to new monitored wavelength.
            int pixel_QC = 0;
            // For one record, draws a marker per followed wavelength on m_bitmap_Monitor. The
            // shape comes from the wavelength's list position and the color from its m_waveMonitor
            // slot.
            try
            {
                /********************************************************/
                for (int element = 0; element < m_waveList.Count; element++)
                {
                    /***************************************/
                    pixel_QC = Functions.WavelengthToPixel(m_waveList[element]);
                    //--
                    m_waveIndex = m_waveMonitor.IndexOf(m_waveList[element]) + 1;      
                    m_curvePen.Color = Color.FromArgb((125 * m_waveIndex % 255), (55 * m_waveIndex % 255), (135 * m_waveIndex % 255));
                    /***************************************/
                    x = m_scanInterval[point];
                    // For example, 20 s at 0.61875 px/s gives (12.375 + 55) × 1.0025 ≈ 67.54 px,
                    // passed as about 67544 for the 0.001 scale. Y maps absorbance the same way as
                    // on the spectrum chart.
                    y = (float)m_Absorbance[point, pixel_QC];
                    x *= m_converterX_Wave;
                    x += m_frameEdge + m_marginLeft;
                    x *= 1.0025f;           //  2019-10-05
                    x *= 1000;
                    y *= m_converterY_Wave;
                    y += m_frameEdge + (m_drawingHeight - m_marginBottom);
                    y *= 1000;
                    /******************************************************/
                    Drow_Shape(m_bgGraphic_Monitor_Curve, element, x, y);
                }
                // m_bitmap_Monitor keeps every record's markers; the picture shows it until the
                // label and fit layers are laid on copies.
                m_bgImage_Monitor_Curve = m_bitmap_Monitor;
                picWaveMonitor.Image = m_bgImage_Monitor_Curve;

            }
            catch (Exception ex)
            {
                StackTrace trace = new StackTrace(ex, true);
                MessageBox.Show(trace.GetFrame(0).GetMethod().Name);
                MessageBox.Show("Line: " + trace.GetFrame(0).GetFileLineNumber());
                MessageBox.Show("Column: " + trace.GetFrame(0).GetFileColumnNumber());
                string errorStr = trace.GetFrame(0).GetMethod().Name;
                errorStr += "\n\r" + ex.Message;
                Functions.LOG("Err", errorStr);
                MessageBox.Show(errorStr, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void Drow_Shape(Graphics _graphics, int i, float x, float y)
        {
            double angle;
            float sideLength;
            float edgeTop;
            PointF topPoint;
            PointF leftPoint;
            PointF rightPoint;
            PointF[] curvePoints;
            // Draws marker shape i centred on (x, y), with sizes in thousandths of a pixel: 0
            // circle 6 px across, 1 upward triangle, 2 square 6 px, 3 diamond 8 px across, 4
            // left-pointing and 5 right-pointing triangle. Any other i draws nothing.
            switch (i)
            {
                case 0:
                    _graphics.DrawEllipse(m_curvePen, x - 3000, y - 3000, 6000, 6000);
                    break;
                case 1:
                    // Equilateral triangle with an 8 px side centred on its centroid: apex 4 / sin
                    // 60° ≈ 4.62 px above, base 4 / tan 60° ≈ 2.31 px below. Together these make
                    // its 6.93 px height.
                    angle = (60 * Math.PI / 180);
                    sideLength = (float)(4000 / Math.Sin(angle));
                    edgeTop = (float)(4000 / Math.Tan(angle));
                    sideLength = (float)(4000 / Math.Sin(angle));
                    topPoint = new PointF(x, y - sideLength);
                    leftPoint = new PointF(x - 4000, y + edgeTop);
                    rightPoint = new PointF(x + 4000, y + edgeTop);
                    curvePoints = new PointF[3] { topPoint, leftPoint, rightPoint };
                    _graphics.DrawPolygon(m_curvePen, curvePoints);
                    break;
                case 2:
                    _graphics.DrawRectangle(m_curvePen, x - 3000, y - 3000, 6000, 6000);
                    break;
                case 3:
                    _graphics.DrawLine(m_curvePen, x - 4000, y, x, y - 4000);
                    _graphics.DrawLine(m_curvePen, x, y - 4000, x + 4000, y);
                    _graphics.DrawLine(m_curvePen, x - 4000, y, x, y + 4000);
                    _graphics.DrawLine(m_curvePen, x, y + 4000, x + 4000, y);
                    break;
                case 4:
                    angle = (60 * Math.PI / 180);
                    sideLength = (float)(4000 / Math.Sin(angle));
                    edgeTop = (float)(4000 / Math.Tan(angle));
                    // Same triangle turned: apex 4.62 px to the left, base 2.31 px to the right.
                    topPoint = new PointF(x - sideLength, y);
                    leftPoint = new PointF(x + edgeTop, y - 4000);
                    rightPoint = new PointF(x + edgeTop, y + 4000);
                    curvePoints = new PointF[3] { topPoint, leftPoint, rightPoint };
                    _graphics.DrawPolygon(m_curvePen, curvePoints);
                    break;
                case 5:
                    angle = (60 * Math.PI / 180);
                    sideLength = (float)(4000 / Math.Sin(angle));
                    edgeTop = (float)(4000 / Math.Tan(angle));
                    // Mirror of the left-pointing shape: base 2.31 px to the left, apex 4.62 px to
                    // the right.
                    topPoint = new PointF(x - edgeTop, y - 4000);
                    leftPoint = new PointF(x + sideLength, y);
                    rightPoint = new PointF(x - edgeTop, y + 4000);
                    curvePoints = new PointF[3] { topPoint, leftPoint, rightPoint };
                    _graphics.DrawPolygon(m_curvePen, curvePoints);
                    break;
            }
        }

        private void Show_Wave_Label_OnMonitor()
        {
            Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            try
            {
                // Draws on a copy of the marker layer. Each followed wavelength gets a colored
                // label in its own 20 px row and a sample marker at time 15 on the time axis.
                Bitmap bitmap = new Bitmap(m_bgImage_Monitor_Curve);
                Graphics graphics = Graphics.FromImage(bitmap);
                graphics.SmoothingMode = SmoothingMode.HighQuality;

                float X;
                float Y;

                for (int listIndex = 0; listIndex < m_waveList.Count; listIndex++)
                {
                    int wavelength = m_waveList[listIndex];
                    int pixel = Functions.WavelengthToPixel(wavelength);
                    m_waveIndex = m_waveMonitor.IndexOf(wavelength) + 1;      
                    m_curvePen.Color = Color.FromArgb((125 * m_waveIndex % 255), (55 * m_waveIndex % 255), (135 * m_waveIndex % 255));
                        
                    X = m_frameEdge + m_marginLeft + 5;
                    Y = m_frameEdge + m_marginTop + listIndex * 20;
                    Font stringFont = new Font("Gulim", 12, FontStyle.Regular);
                    Point stringLocation = new Point((int)X,(int)Y);
                    string strWave = wavelength.ToString() + " (nm)";
                    // Text uses plain pixel coordinates, so the transform is reset before each
                    // label and set back to 0.001 before each marker.
                    graphics.ResetTransform();      // Without this line, the text will move to a wrong point.
                    graphics.ScaleTransform(1, 1);
                    Functions.DrawText(graphics, strWave, stringFont, stringLocation, m_curvePen.Color);

                    // The marker's X uses the data mapping for time 15: 15 × m_converterX_Wave +
                    // 55, then ×1.0025 and ×1000.
                    X = 15;
                    X *= m_converterX_Wave;
                    X += m_frameEdge + m_marginLeft;
                    X *= 1.0025f;               //  2019-10-05
                    X *= 1000;

                    // The marker Y is multiplied by 500 under a 0.001 scale, so it lands at half
                    // of (label top + 50 + 20·listIndex). With frame edge 30 and top margin 5 that is
                    // 42.5 + 20·listIndex px, against a label top of 35 + 20·listIndex px.
                    Y += 50 + listIndex * 20;
                    Y *= 500;
                    graphics.ResetTransform();
                    graphics.ScaleTransform(0.001f, 0.001f);

                    Drow_Shape(graphics, listIndex, X, Y);

                }
                m_bgImage_Monitor_Wave = bitmap;
                picWaveMonitor.Image = m_bgImage_Monitor_Wave;

            }
            catch (Exception ex)
            {
                StackTrace trace = new StackTrace(ex, true);
                string errorStr = trace.GetFrame(0).GetMethod().Name;
                errorStr += "\n\r" + ex.Message;
                MessageBox.Show(errorStr, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        private void Show_Fitting_Curves(Graphics graphic, int point_Time1, int point_Time2, Pen pen)
        {
            Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            try
            {
                // Draws the fitted line y = intercept + slope·t between the fit's first and last
                // times, using the values Get_Fittings left in Variables and the same mapping as
                // Draw_Point.
                float x1 = m_scanInterval[point_Time1];
                float x2;
                float y1 = (float)(Variables.regressionIntercept + Variables.regressionSlope * x1);
                x1 *= m_converterX_Wave;
                x1 += m_frameEdge + m_marginLeft;
                x1 *= 1.0025f;          //   2019-10-05
                x1 *= 1000;
                y1 *= m_converterY_Wave;
                y1 += m_frameEdge + (m_drawingHeight - m_marginBottom);
                y1 *= 1000;

                // An end past the records taken is clamped to the newest record's time.
                if (point_Time2 > m_numberRecords) 
                {
                    x2 = m_scanInterval[m_numberRecords];
                }
                else
                {
                    x2 = m_scanInterval[point_Time2];
                }

                float y2 = (float)(Variables.regressionIntercept + Variables.regressionSlope * x2);
                x2 *= m_converterX_Wave;
                x2 += m_frameEdge + m_marginLeft;
                x2 *= 1.0025f;      //  2019-10-05
                x2 *= 1000;
                y2 *= m_converterY_Wave;
                y2 += m_frameEdge + (m_drawingHeight - m_marginBottom);
                y2 *= 1000;
                graphic.DrawLine(pen, x1, y1, x2, y2);
            }
            catch (Exception ex)
            {
                StackTrace trace = new StackTrace(ex, true);
                MessageBox.Show(trace.GetFrame(0).GetMethod().Name);
                MessageBox.Show("Line: " + trace.GetFrame(0).GetFileLineNumber());
                MessageBox.Show("Column: " + trace.GetFrame(0).GetFileColumnNumber());
                string errorStr = trace.GetFrame(0).GetMethod().Name;
                errorStr += "\n\r" + ex.Message;
                Functions.LOG("Err", errorStr);
                MessageBox.Show(errorStr, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void Fitting_Process()
        {
            Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            // Fewer than two records give nothing to fit.
            if (m_numberRecords < 2) return;      // At less two records

            // Starts from the labelled layer every time, so earlier fit lines are replaced rather
            // than stacked.
            Bitmap bitmap = new Bitmap(m_bgImage_Monitor_Wave);
            Graphics graphics = Graphics.FromImage(bitmap);
            graphics.ResetTransform();
            graphics.ScaleTransform(0.001f, 0.001f);
            graphics.SmoothingMode = SmoothingMode.HighQuality;

            for (int i = 0; i < m_Vector.Count; i++)
            {
                // A vector that starts beyond the records taken so far is skipped for now.
                if (m_numberRecords <= m_Vector[i]._indexTime1) continue;      // Down range

                int wavelength = m_Vector[i]._wavelength;
                // Combo positions are 0-based and records 1-based, hence the + 1.
                int point_Start = m_Vector[i]._indexTime1 + 1;
                int point_End = 0;
                // While the range is still being recorded, the fit ends one record before the
                // newest. With Time 2 at position 4 and 3 records taken it fits records 1 and 2;
                // once 5 records exist it uses records 1..5.
                if (m_numberRecords - 1 < m_Vector[i]._indexTime2)
                {
                    point_End = m_numberRecords - 1;
                }
                else
                {
                    point_End = m_Vector[i]._indexTime2 + 1;
                }

                // A single point cannot be fitted, so such a vector is skipped until more records
                // arrive.
                if (point_End <= point_Start) continue;      // At less two points

                // A failed fit shows a message and ends the method, leaving later vectors unfitted
                // and the picture unchanged.
                if (Get_Fittings(Variables.curveType, wavelength, point_Start, point_End) == false)
                {
                    MessageBox.Show("There are at less two time points .", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // The slope and coefficient are written to the grid row with the vector's own
                // index, five decimals each.
                gridVector.Rows[i].Cells[4].Value = Variables.regressionSlope.ToString("0.00000");
                gridVector.Rows[i].Cells[5].Value = Variables.regressionCoefficient.ToString("0.00000");

                // Colored by the wavelength's monitor slot, matching its markers.
                int n = m_waveMonitor.IndexOf(m_Vector[i]._wavelength) + 1;        
                m_curvePen.Color = Color.FromArgb((125 * n % 255), (55 * n % 255), (135 * n % 255));        
                Show_Fitting_Curves(graphics, point_Start, point_End, m_curvePen);
            }

            m_bgImage_Monitor_Vector = bitmap;
            picWaveMonitor.Image = m_bgImage_Monitor_Vector;
        }

        private bool Get_Fittings(int fit, int wave, int point_Time1, int point_Time2)
        {
            Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            // Covers records point_Time1..point_Time2 inclusive; 1..5 gives 5 points.
            int amount = point_Time2 - point_Time1 + 1;      // How many value will be used in fitting process.

            if (amount < 2) return false;

            double[] Xvalue = new double[amount];        // X coordinate value
            double[] Yvalue = new double[amount];        // Y coordinate value
            int currentPixel = Functions.WavelengthToPixel(wave);

            // X holds planned times and Y the absorbance at the wavelength's pixel.
            for (int i = 0; i < amount; i++)
            {
                Xvalue[i] = m_scanInterval[point_Time1 + i];
                Yvalue[i] = m_Absorbance[point_Time1 + i, currentPixel];
            }

            try
            {
                // Variables.myFitting.Fitting_Contents returns the intercept, slope and
                // coefficient through ref into shared Variables fields, which Fitting_Process and
                // Show_Fitting_Curves read straight afterwards.
                Variables.myFitting.Fitting_Contents(fit, amount, Xvalue, Yvalue, ref Variables.regressionIntercept, ref Variables.regressionSlope, ref Variables.regressionCoefficient);
                return true;
            }
            
            catch (Exception ex)
            {
                StackTrace trace = new StackTrace(ex, true);
                MessageBox.Show(trace.GetFrame(0).GetMethod().Name);
                MessageBox.Show("Line: " + trace.GetFrame(0).GetFileLineNumber());
                MessageBox.Show("Column: " + trace.GetFrame(0).GetFileColumnNumber());
                string errorStr = trace.GetFrame(0).GetMethod().Name;
                errorStr += "\n\r" + ex.Message;
                Functions.LOG("Err", errorStr);
                MessageBox.Show(errorStr, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

        }
        //++
        // Total time needed for collectiong all data points
        //--
        private void Get_ScanDuration()
        {
            // Stages (5 × 3) and (10 × 2) give a duration of 35 and 5 points.
            m_scanDuration = 0;
            m_scanPoints = 0;
            for (int i = 0; i < Variables.kineticsProcedure.method.Count; i++)
            {
                m_scanDuration += Variables.kineticsProcedure.method[i].interval * Variables.kineticsProcedure.method[i].repeatation;
                m_scanPoints += Variables.kineticsProcedure.method[i].repeatation;
            }
        }

        //++
        // Read the parameters from ".ksp" file
        //--
        private bool Deserialize(Stream stream)
        {
            //'Validation

            Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            // Reads the binary .ksp layout in order: an Int32 that is skipped; name, description
            // and time unit as length-prefixed strings; a stage count followed by an (interval,
            // repeats) Int32 pair per stage; then a wavelength count followed by one Int32 per
            // wavelength.
            BinaryReader objReader = new BinaryReader(stream);
            Global.Kinetics_Procedure curkineticsProcedure;
            curkineticsProcedure = new Kinetics_Procedure();
            Global.Kinetics_Method curkineticsMethod;
            curkineticsMethod = new Kinetics_Method();
            curkineticsProcedure.method = new List<Global.Kinetics_Method>();
            curkineticsProcedure.wavelength = new List<int>();
            try
            {
                objReader.ReadInt32();
                curkineticsProcedure.name = objReader.ReadString();
                curkineticsProcedure.description = objReader.ReadString();
                string strInterval = objReader.ReadString();
                // Only "Second" and "Minute" are recognised; any other text leaves timeInterval at
                // its initial value.
                if (strInterval == "Second")
                {
                    curkineticsProcedure.timeInterval = VB.DateInterval.Second;
                }
                else if (strInterval == "Minute")
                {
                    curkineticsProcedure.timeInterval = VB.DateInterval.Minute;
                }

                curkineticsProcedure.stages = objReader.ReadInt32();
                for (int i = 0; i < curkineticsProcedure.stages; i++)
                {
                    curkineticsMethod.interval = objReader.ReadInt32();
                    curkineticsMethod.repeatation = objReader.ReadInt32();
                    curkineticsProcedure.method.Add(curkineticsMethod);
                }
                curkineticsProcedure.waves = objReader.ReadInt32();
                for (int i = 0; i < curkineticsProcedure.waves; i++)
                {
                    curkineticsProcedure.wavelength.Add(objReader.ReadInt32());
                }
                // Published only after the whole file has been read. On an exception the previous
                // procedure stays in place and false is returned after the message.
                Variables.kineticsProcedure = curkineticsProcedure;       // 2017-02-12
            }
            catch (Exception)
            {
                string strMessage = "The procedure loading is failed.";
                MessageBox.Show(strMessage, "Failed on open!", MessageBoxButtons.OK, MessageBoxIcon.Information);

                return false;
            }

            finally
            {
                // Closing the reader also closes the stream passed in, on success or failure.
                objReader.Close();
            }

            return true;

        }

        /// <summary>
        /// Disposes the designer components, which include both timers.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the toolbox on the left, and on the right the two charts side by side
        /// above the vector grid. It wires the events, including SystemTimer at 1000 ms for the
        /// clock and the worker's DoWork, ProgressChanged and RunWorkerCompleted handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Q6000.frmKinetics));
            this.SystemTimer = new System.Windows.Forms.Timer(this.components);
            this.spcToolbox = new System.Windows.Forms.SplitContainer();
            this.grpCuvette = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.optStirSpeed_None = new System.Windows.Forms.RadioButton();
            this.optStirSpeed_Low = new System.Windows.Forms.RadioButton();
            this.optStirSpeed_High = new System.Windows.Forms.RadioButton();
            this.cboOpticPath = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.chkTemperature = new System.Windows.Forms.CheckBox();
            this.btnMeasure = new System.Windows.Forms.Button();
            this.btnSaveGraphic = new System.Windows.Forms.Button();
            this.btnReport = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnClearData = new System.Windows.Forms.Button();
            this.btnBlank = new System.Windows.Forms.Button();
            this.pnlToolbox = new System.Windows.Forms.Panel();
            this.grpVector = new System.Windows.Forms.GroupBox();
            this.btnVector_New = new System.Windows.Forms.Button();
            this.btnVector_Add = new System.Windows.Forms.Button();
            this.cboVector_Time2 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cboVector_Time1 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtVector_Name = new System.Windows.Forms.TextBox();
            this.cboVector_Wave = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnOpen = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.Label35 = new System.Windows.Forms.Label();
            this.txtProcedure = new System.Windows.Forms.TextBox();
            this.grpMonitor = new System.Windows.Forms.GroupBox();
            this.nmcWave = new System.Windows.Forms.NumericUpDown();
            this.cboWaveList = new System.Windows.Forms.ComboBox();
            this.btnWave_Remove = new System.Windows.Forms.Button();
            this.btnWave_Add = new System.Windows.Forms.Button();
            this.txtSampleID = new System.Windows.Forms.TextBox();
            this.spcRightEdge = new System.Windows.Forms.SplitContainer();
            this.spcVector = new System.Windows.Forms.SplitContainer();
            this.spcChart = new System.Windows.Forms.SplitContainer();
            this.lblStatus = new System.Windows.Forms.Label();
            this.pnlMessage = new System.Windows.Forms.Panel();
            this.lblScanType = new System.Windows.Forms.Label();
            this.lblAction = new System.Windows.Forms.Label();
            this.lblClock = new System.Windows.Forms.Label();
            this.picSpectrum = new System.Windows.Forms.PictureBox();
            this.picWaveMonitor = new System.Windows.Forms.PictureBox();
            this.gridVector = new System.Windows.Forms.DataGridView();
            this.bgwMeasure = new System.ComponentModel.BackgroundWorker();
            this.tmrThermalMonitor = new System.Windows.Forms.Timer(this.components);
            this.nmcWave_Exported = new System.Windows.Forms.NumericUpDown();
            this.btnWave_Exported = new System.Windows.Forms.Button();
            this.spcToolbox.Panel1.SuspendLayout();
            this.spcToolbox.Panel2.SuspendLayout();
            this.spcToolbox.SuspendLayout();
            this.grpCuvette.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.pnlToolbox.SuspendLayout();
            this.grpVector.SuspendLayout();
            this.grpMonitor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmcWave)).BeginInit();
            this.spcRightEdge.Panel1.SuspendLayout();
            this.spcRightEdge.SuspendLayout();
            this.spcVector.Panel1.SuspendLayout();
            this.spcVector.Panel2.SuspendLayout();
            this.spcVector.SuspendLayout();
            this.spcChart.Panel1.SuspendLayout();
            this.spcChart.SuspendLayout();
            this.pnlMessage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSpectrum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWaveMonitor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridVector)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmcWave_Exported)).BeginInit();
            this.SuspendLayout();
            // 
            // SystemTimer
            // 
            this.SystemTimer.Enabled = true;
            this.SystemTimer.Interval = 1000;
            this.SystemTimer.Tick += new System.EventHandler(this.tmrClock);
            // 
            // spcToolbox
            // 
            this.spcToolbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcToolbox.IsSplitterFixed = true;
            this.spcToolbox.Location = new System.Drawing.Point(0, 0);
            this.spcToolbox.Name = "spcToolbox";
            // 
            // spcToolbox.Panel1
            // 
            this.spcToolbox.Panel1.Controls.Add(this.grpCuvette);
            this.spcToolbox.Panel1.Controls.Add(this.btnMeasure);
            this.spcToolbox.Panel1.Controls.Add(this.btnSaveGraphic);
            this.spcToolbox.Panel1.Controls.Add(this.btnReport);
            this.spcToolbox.Panel1.Controls.Add(this.btnExit);
            this.spcToolbox.Panel1.Controls.Add(this.btnClearData);
            this.spcToolbox.Panel1.Controls.Add(this.btnBlank);
            this.spcToolbox.Panel1.Controls.Add(this.pnlToolbox);
            // 
            // spcToolbox.Panel2
            // 
            this.spcToolbox.Panel2.Controls.Add(this.spcRightEdge);
            this.spcToolbox.Size = new System.Drawing.Size(1018, 740);
            this.spcToolbox.SplitterDistance = 240;
            this.spcToolbox.TabIndex = 0;
            // 
            // grpCuvette
            // 
            this.grpCuvette.Controls.Add(this.groupBox2);
            this.grpCuvette.Controls.Add(this.cboOpticPath);
            this.grpCuvette.Controls.Add(this.label3);
            this.grpCuvette.Controls.Add(this.chkTemperature);
            this.grpCuvette.Location = new System.Drawing.Point(7, 240);
            this.grpCuvette.Name = "grpCuvette";
            this.grpCuvette.Size = new System.Drawing.Size(227, 165);
            this.grpCuvette.TabIndex = 151;
            this.grpCuvette.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.optStirSpeed_None);
            this.groupBox2.Controls.Add(this.optStirSpeed_Low);
            this.groupBox2.Controls.Add(this.optStirSpeed_High);
            this.groupBox2.Font = new System.Drawing.Font("Arial", 9F);
            this.groupBox2.Location = new System.Drawing.Point(12, 70);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(207, 86);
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
            this.optStirSpeed_Low.Size = new System.Drawing.Size(150, 19);
            this.optStirSpeed_Low.TabIndex = 124;
            this.optStirSpeed_Low.Text = "Low Speed (1000 pr/h)";
            this.optStirSpeed_Low.UseVisualStyleBackColor = true;
            this.optStirSpeed_Low.CheckedChanged += new System.EventHandler(this.optStirSpeed_Changed);
            // 
            // optStirSpeed_High
            // 
            this.optStirSpeed_High.AutoSize = true;
            this.optStirSpeed_High.Font = new System.Drawing.Font("Arial", 9F);
            this.optStirSpeed_High.Location = new System.Drawing.Point(15, 60);
            this.optStirSpeed_High.Name = "optStirSpeed_High";
            this.optStirSpeed_High.Size = new System.Drawing.Size(191, 19);
            this.optStirSpeed_High.TabIndex = 125;
            this.optStirSpeed_High.Text = "High Speed (1000 - 5000 pr/h)\r\n";
            this.optStirSpeed_High.UseVisualStyleBackColor = true;
            this.optStirSpeed_High.CheckedChanged += new System.EventHandler(this.optStirSpeed_Changed);
            // 
            // cboOpticPath
            // 
            this.cboOpticPath.Font = new System.Drawing.Font("Arial", 9F);
            this.cboOpticPath.FormattingEnabled = true;
            this.cboOpticPath.Items.AddRange(new object[] {
            "10 mm",
            "  5 mm",
            "  2 mm",
            "  1 mm"});
            this.cboOpticPath.Location = new System.Drawing.Point(81, 16);
            this.cboOpticPath.Name = "cboOpticPath";
            this.cboOpticPath.Size = new System.Drawing.Size(106, 23);
            this.cboOpticPath.TabIndex = 123;
            this.cboOpticPath.SelectedIndexChanged += new System.EventHandler(this.cboOpticPath_SelectedIndexChanged);
            this.cboOpticPath.TextChanged += new System.EventHandler(this.cboOpticPath_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 9F);
            this.label3.Location = new System.Drawing.Point(18, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 15);
            this.label3.TabIndex = 123;
            this.label3.Text = "Optic Path";
            // 
            // chkTemperature
            // 
            this.chkTemperature.AutoSize = true;
            this.chkTemperature.Font = new System.Drawing.Font("Arial", 9F);
            this.chkTemperature.Location = new System.Drawing.Point(20, 45);
            this.chkTemperature.Name = "chkTemperature";
            this.chkTemperature.Size = new System.Drawing.Size(94, 19);
            this.chkTemperature.TabIndex = 72;
            this.chkTemperature.Text = "Heat (37 °C)";
            this.chkTemperature.UseVisualStyleBackColor = true;
            this.chkTemperature.CheckedChanged += new System.EventHandler(this.chkTemperature_CheckedChanged);
            // 
            // btnMeasure
            // 
            this.btnMeasure.BackColor = System.Drawing.SystemColors.Control;
            this.btnMeasure.Enabled = false;
            this.btnMeasure.Font = new System.Drawing.Font("Arial", 9F);
            this.btnMeasure.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnMeasure.Location = new System.Drawing.Point(7, 136);
            this.btnMeasure.Name = "btnMeasure";
            this.btnMeasure.Size = new System.Drawing.Size(230, 36);
            this.btnMeasure.TabIndex = 150;
            this.btnMeasure.Text = "Measure";
            this.btnMeasure.UseVisualStyleBackColor = true;
            this.btnMeasure.Click += new System.EventHandler(this.btnMeasure_Click);
            // 
            // btnSaveGraphic
            // 
            this.btnSaveGraphic.Font = new System.Drawing.Font("Arial", 9F);
            this.btnSaveGraphic.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSaveGraphic.Location = new System.Drawing.Point(7, 94);
            this.btnSaveGraphic.Name = "btnSaveGraphic";
            this.btnSaveGraphic.Size = new System.Drawing.Size(112, 36);
            this.btnSaveGraphic.TabIndex = 148;
            this.btnSaveGraphic.Text = "Save Graph";
            this.btnSaveGraphic.UseVisualStyleBackColor = true;
            this.btnSaveGraphic.Click += new System.EventHandler(this.btnSaveGraphic_Click);
            // 
            // btnReport
            // 
            this.btnReport.Font = new System.Drawing.Font("Arial", 9F);
            this.btnReport.Location = new System.Drawing.Point(125, 94);
            this.btnReport.Name = "btnReport";
            this.btnReport.Size = new System.Drawing.Size(112, 36);
            this.btnReport.TabIndex = 149;
            this.btnReport.Text = "Export to Excel ";
            this.btnReport.UseVisualStyleBackColor = true;
            this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
            // 
            // btnExit
            // 
            this.btnExit.Font = new System.Drawing.Font("Arial", 9F);
            this.btnExit.Location = new System.Drawing.Point(7, 14);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(112, 36);
            this.btnExit.TabIndex = 147;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnClearData
            // 
            this.btnClearData.Font = new System.Drawing.Font("Arial", 9F);
            this.btnClearData.Location = new System.Drawing.Point(125, 54);
            this.btnClearData.Name = "btnClearData";
            this.btnClearData.Size = new System.Drawing.Size(112, 36);
            this.btnClearData.TabIndex = 146;
            this.btnClearData.Text = "Clear Data Table";
            this.btnClearData.UseVisualStyleBackColor = true;
            this.btnClearData.Click += new System.EventHandler(this.btnClearData_Click);
            // 
            // btnBlank
            // 
            this.btnBlank.Font = new System.Drawing.Font("Arial", 9F);
            this.btnBlank.Location = new System.Drawing.Point(7, 54);
            this.btnBlank.Name = "btnBlank";
            this.btnBlank.Size = new System.Drawing.Size(112, 36);
            this.btnBlank.TabIndex = 145;
            this.btnBlank.Text = "Blank";
            this.btnBlank.UseVisualStyleBackColor = true;
            this.btnBlank.Click += new System.EventHandler(this.btnBlank_Click);
            // 
            // pnlToolbox
            // 
            this.pnlToolbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlToolbox.Controls.Add(this.grpVector);
            this.pnlToolbox.Controls.Add(this.btnOpen);
            this.pnlToolbox.Controls.Add(this.label1);
            this.pnlToolbox.Controls.Add(this.Label35);
            this.pnlToolbox.Controls.Add(this.txtProcedure);
            this.pnlToolbox.Controls.Add(this.grpMonitor);
            this.pnlToolbox.Controls.Add(this.txtSampleID);
            this.pnlToolbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlToolbox.Location = new System.Drawing.Point(0, 0);
            this.pnlToolbox.Name = "pnlToolbox";
            this.pnlToolbox.Size = new System.Drawing.Size(240, 740);
            this.pnlToolbox.TabIndex = 152;
            // 
            // grpVector
            // 
            this.grpVector.Controls.Add(this.btnVector_New);
            this.grpVector.Controls.Add(this.btnVector_Add);
            this.grpVector.Controls.Add(this.cboVector_Time2);
            this.grpVector.Controls.Add(this.label6);
            this.grpVector.Controls.Add(this.cboVector_Time1);
            this.grpVector.Controls.Add(this.label5);
            this.grpVector.Controls.Add(this.txtVector_Name);
            this.grpVector.Controls.Add(this.cboVector_Wave);
            this.grpVector.Controls.Add(this.label4);
            this.grpVector.Controls.Add(this.label2);
            this.grpVector.Font = new System.Drawing.Font("Arial", 9F);
            this.grpVector.Location = new System.Drawing.Point(6, 540);
            this.grpVector.Name = "grpVector";
            this.grpVector.Size = new System.Drawing.Size(227, 168);
            this.grpVector.TabIndex = 172;
            this.grpVector.TabStop = false;
            this.grpVector.Text = "Vector";
            // 
            // btnVector_New
            // 
            this.btnVector_New.Location = new System.Drawing.Point(14, 135);
            this.btnVector_New.Name = "btnVector_New";
            this.btnVector_New.Size = new System.Drawing.Size(90, 23);
            this.btnVector_New.TabIndex = 133;
            this.btnVector_New.Text = "New";
            this.btnVector_New.UseVisualStyleBackColor = true;
            this.btnVector_New.Click += new System.EventHandler(this.btnVector_New_Click);
            // 
            // btnVector_Add
            // 
            this.btnVector_Add.Location = new System.Drawing.Point(131, 135);
            this.btnVector_Add.Name = "btnVector_Add";
            this.btnVector_Add.Size = new System.Drawing.Size(90, 23);
            this.btnVector_Add.TabIndex = 132;
            this.btnVector_Add.Text = "Add";
            this.btnVector_Add.UseVisualStyleBackColor = true;
            this.btnVector_Add.Click += new System.EventHandler(this.btnVector_Add_Click);
            // 
            // cboVector_Time2
            // 
            this.cboVector_Time2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVector_Time2.FormattingEnabled = true;
            this.cboVector_Time2.Location = new System.Drawing.Point(101, 106);
            this.cboVector_Time2.Name = "cboVector_Time2";
            this.cboVector_Time2.Size = new System.Drawing.Size(119, 23);
            this.cboVector_Time2.TabIndex = 131;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 9F);
            this.label6.Location = new System.Drawing.Point(21, 109);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(45, 15);
            this.label6.TabIndex = 130;
            this.label6.Text = "Time 2";
            // 
            // cboVector_Time1
            // 
            this.cboVector_Time1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVector_Time1.FormattingEnabled = true;
            this.cboVector_Time1.Location = new System.Drawing.Point(101, 77);
            this.cboVector_Time1.Name = "cboVector_Time1";
            this.cboVector_Time1.Size = new System.Drawing.Size(119, 23);
            this.cboVector_Time1.TabIndex = 129;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 9F);
            this.label5.Location = new System.Drawing.Point(21, 80);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 15);
            this.label5.TabIndex = 128;
            this.label5.Text = "Time 1:";
            // 
            // txtVector_Name
            // 
            this.txtVector_Name.Location = new System.Drawing.Point(101, 20);
            this.txtVector_Name.Name = "txtVector_Name";
            this.txtVector_Name.Size = new System.Drawing.Size(119, 21);
            this.txtVector_Name.TabIndex = 127;
            // 
            // cboVector_Wave
            // 
            this.cboVector_Wave.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVector_Wave.FormattingEnabled = true;
            this.cboVector_Wave.Location = new System.Drawing.Point(101, 48);
            this.cboVector_Wave.Name = "cboVector_Wave";
            this.cboVector_Wave.Size = new System.Drawing.Size(119, 23);
            this.cboVector_Wave.TabIndex = 126;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 9F);
            this.label4.Location = new System.Drawing.Point(21, 51);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 15);
            this.label4.TabIndex = 125;
            this.label4.Text = "Wavelength:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 9F);
            this.label2.Location = new System.Drawing.Point(20, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 15);
            this.label2.TabIndex = 124;
            this.label2.Text = "Vector Name:";
            // 
            // btnOpen
            // 
            this.btnOpen.Font = new System.Drawing.Font("Arial", 9F);
            this.btnOpen.Location = new System.Drawing.Point(11, 207);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(78, 23);
            this.btnOpen.TabIndex = 171;
            this.btnOpen.Text = "Procedure";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 9F);
            this.label1.Location = new System.Drawing.Point(16, 210);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 15);
            this.label1.TabIndex = 170;
            this.label1.Text = "Procedure";
            // 
            // Label35
            // 
            this.Label35.AutoSize = true;
            this.Label35.Font = new System.Drawing.Font("Arial", 9F);
            this.Label35.Location = new System.Drawing.Point(16, 183);
            this.Label35.Name = "Label35";
            this.Label35.Size = new System.Drawing.Size(65, 15);
            this.Label35.TabIndex = 168;
            this.Label35.Text = "Sample ID";
            // 
            // txtProcedure
            // 
            this.txtProcedure.Font = new System.Drawing.Font("Arial", 9F);
            this.txtProcedure.Location = new System.Drawing.Point(87, 207);
            this.txtProcedure.Name = "txtProcedure";
            this.txtProcedure.ReadOnly = true;
            this.txtProcedure.Size = new System.Drawing.Size(146, 21);
            this.txtProcedure.TabIndex = 169;
            this.txtProcedure.Text = "(Default)";
            this.txtProcedure.DoubleClick += new System.EventHandler(this.txtProcedure_DoubleClick);
            // 
            // grpMonitor
            // 
            this.grpMonitor.Controls.Add(this.nmcWave_Exported);
            this.grpMonitor.Controls.Add(this.btnWave_Exported);
            this.grpMonitor.Controls.Add(this.nmcWave);
            this.grpMonitor.Controls.Add(this.cboWaveList);
            this.grpMonitor.Controls.Add(this.btnWave_Remove);
            this.grpMonitor.Controls.Add(this.btnWave_Add);
            this.grpMonitor.Font = new System.Drawing.Font("Arial", 9F);
            this.grpMonitor.Location = new System.Drawing.Point(6, 410);
            this.grpMonitor.Name = "grpMonitor";
            this.grpMonitor.Size = new System.Drawing.Size(227, 120);
            this.grpMonitor.TabIndex = 0;
            this.grpMonitor.TabStop = false;
            this.grpMonitor.Text = "Monitor";
            // 
            // nmcWave
            // 
            this.nmcWave.Location = new System.Drawing.Point(142, 26);
            this.nmcWave.Name = "nmcWave";
            this.nmcWave.Size = new System.Drawing.Size(79, 21);
            this.nmcWave.TabIndex = 3;
            this.nmcWave.ValueChanged += new System.EventHandler(this.nmcWave_ValueChanged);
            // 
            // cboWaveList
            // 
            this.cboWaveList.FormattingEnabled = true;
            this.cboWaveList.Location = new System.Drawing.Point(142, 56);
            this.cboWaveList.Name = "cboWaveList";
            this.cboWaveList.Size = new System.Drawing.Size(79, 23);
            this.cboWaveList.TabIndex = 2;
            this.cboWaveList.SelectedIndexChanged += new System.EventHandler(this.cboWaveList_SelectedIndexChanged);
            // 
            // btnWave_Remove
            // 
            this.btnWave_Remove.Location = new System.Drawing.Point(14, 53);
            this.btnWave_Remove.Name = "btnWave_Remove";
            this.btnWave_Remove.Size = new System.Drawing.Size(122, 23);
            this.btnWave_Remove.TabIndex = 1;
            this.btnWave_Remove.Text = "Remove";
            this.btnWave_Remove.UseVisualStyleBackColor = true;
            this.btnWave_Remove.Click += new System.EventHandler(this.btnWave_Remove_Click);
            // 
            // btnWave_Add
            // 
            this.btnWave_Add.Location = new System.Drawing.Point(14, 24);
            this.btnWave_Add.Name = "btnWave_Add";
            this.btnWave_Add.Size = new System.Drawing.Size(122, 23);
            this.btnWave_Add.TabIndex = 0;
            this.btnWave_Add.Text = "Add";
            this.btnWave_Add.UseVisualStyleBackColor = true;
            this.btnWave_Add.Click += new System.EventHandler(this.btnWave_Add_Click);
            // 
            // txtSampleID
            // 
            this.txtSampleID.Font = new System.Drawing.Font("Arial", 9F);
            this.txtSampleID.Location = new System.Drawing.Point(87, 180);
            this.txtSampleID.Name = "txtSampleID";
            this.txtSampleID.Size = new System.Drawing.Size(146, 21);
            this.txtSampleID.TabIndex = 167;
            this.txtSampleID.Text = "My Sample";
            // 
            // spcRightEdge
            // 
            this.spcRightEdge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcRightEdge.IsSplitterFixed = true;
            this.spcRightEdge.Location = new System.Drawing.Point(0, 0);
            this.spcRightEdge.Name = "spcRightEdge";
            // 
            // spcRightEdge.Panel1
            // 
            this.spcRightEdge.Panel1.Controls.Add(this.spcVector);
            this.spcRightEdge.Panel2MinSize = 10;
            this.spcRightEdge.Size = new System.Drawing.Size(774, 740);
            this.spcRightEdge.SplitterDistance = 700;
            this.spcRightEdge.TabIndex = 0;
            // 
            // spcVector
            // 
            this.spcVector.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcVector.Location = new System.Drawing.Point(0, 0);
            this.spcVector.Name = "spcVector";
            this.spcVector.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spcVector.Panel1
            // 
            this.spcVector.Panel1.Controls.Add(this.spcChart);
            // 
            // spcVector.Panel2
            // 
            this.spcVector.Panel2.Controls.Add(this.gridVector);
            this.spcVector.Size = new System.Drawing.Size(700, 740);
            this.spcVector.SplitterDistance = 500;
            this.spcVector.TabIndex = 0;
            // 
            // spcChart
            // 
            this.spcChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcChart.Location = new System.Drawing.Point(0, 0);
            this.spcChart.Name = "spcChart";
            // 
            // spcChart.Panel1
            // 
            this.spcChart.Panel1.Controls.Add(this.lblStatus);
            this.spcChart.Panel1.Controls.Add(this.pnlMessage);
            this.spcChart.Panel1.Controls.Add(this.lblClock);
            this.spcChart.Panel1.Controls.Add(this.picSpectrum);
            this.spcChart.Panel1.Controls.Add(this.picWaveMonitor);
            this.spcChart.Panel2Collapsed = true;
            this.spcChart.Size = new System.Drawing.Size(700, 500);
            this.spcChart.SplitterDistance = 233;
            this.spcChart.TabIndex = 0;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.BackColor = System.Drawing.Color.Aqua;
            this.lblStatus.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblStatus.Location = new System.Drawing.Point(14, 482);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(139, 19);
            this.lblStatus.TabIndex = 167;
            this.lblStatus.Text = "Date Collecting . . . ";
            // 
            // pnlMessage
            // 
            this.pnlMessage.BackColor = System.Drawing.Color.Cyan;
            this.pnlMessage.Controls.Add(this.lblScanType);
            this.pnlMessage.Controls.Add(this.lblAction);
            this.pnlMessage.Location = new System.Drawing.Point(110, 190);
            this.pnlMessage.Name = "pnlMessage";
            this.pnlMessage.Size = new System.Drawing.Size(480, 120);
            this.pnlMessage.TabIndex = 166;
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
            // lblClock
            // 
            this.lblClock.AutoSize = true;
            this.lblClock.BackColor = System.Drawing.Color.White;
            this.lblClock.Font = new System.Drawing.Font("Arial", 9F);
            this.lblClock.Location = new System.Drawing.Point(294, 15);
            this.lblClock.Name = "lblClock";
            this.lblClock.Size = new System.Drawing.Size(119, 15);
            this.lblClock.TabIndex = 119;
            this.lblClock.Text = "04/10/2014 11:48:29";
            // 
            // picSpectrum
            // 
            this.picSpectrum.BackColor = System.Drawing.SystemColors.Window;
            this.picSpectrum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picSpectrum.Dock = System.Windows.Forms.DockStyle.Left;
            this.picSpectrum.Location = new System.Drawing.Point(0, 0);
            this.picSpectrum.Name = "picSpectrum";
            this.picSpectrum.Size = new System.Drawing.Size(277, 500);
            this.picSpectrum.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picSpectrum.TabIndex = 118;
            this.picSpectrum.TabStop = false;
            this.picSpectrum.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureChart_MouseMove);
            this.picSpectrum.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureChart_MouseDown);
            this.picSpectrum.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureChart_Paint);
            this.picSpectrum.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureChart_MouseUp);
            // 
            // picWaveMonitor
            // 
            this.picWaveMonitor.BackColor = System.Drawing.SystemColors.Window;
            this.picWaveMonitor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picWaveMonitor.Dock = System.Windows.Forms.DockStyle.Right;
            this.picWaveMonitor.Location = new System.Drawing.Point(430, 0);
            this.picWaveMonitor.Name = "picWaveMonitor";
            this.picWaveMonitor.Size = new System.Drawing.Size(270, 500);
            this.picWaveMonitor.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picWaveMonitor.TabIndex = 118;
            this.picWaveMonitor.TabStop = false;
            // 
            // gridVector
            // 
            this.gridVector.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridVector.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.gridVector.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridVector.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridVector.Location = new System.Drawing.Point(0, 0);
            this.gridVector.Name = "gridVector";
            dataGridViewCellStyle1.Format = "N0";
            dataGridViewCellStyle1.NullValue = null;
            this.gridVector.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gridVector.Size = new System.Drawing.Size(700, 236);
            this.gridVector.TabIndex = 0;
            this.gridVector.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridVector_KeyDown);
            // 
            // bgwMeasure
            // 
            this.bgwMeasure.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwMeasure_DoWork);
            this.bgwMeasure.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwMeasure_RunWorkerCompleted);
            this.bgwMeasure.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwMeasure_ProgressChanged);
            // 
            // tmrThermalMonitor
            // 
            this.tmrThermalMonitor.Tick += new System.EventHandler(this.tmrThermalMonitor_Tick);
            // 
            // nmcWave_Exported
            // 
            this.nmcWave_Exported.Location = new System.Drawing.Point(142, 93);
            this.nmcWave_Exported.Name = "nmcWave_Exported";
            this.nmcWave_Exported.Size = new System.Drawing.Size(79, 21);
            this.nmcWave_Exported.TabIndex = 5;
            // 
            // btnWave_Exported
            // 
            this.btnWave_Exported.Location = new System.Drawing.Point(14, 91);
            this.btnWave_Exported.Name = "btnWave_Exported";
            this.btnWave_Exported.Size = new System.Drawing.Size(122, 23);
            this.btnWave_Exported.TabIndex = 4;
            this.btnWave_Exported.Text = "Export  Wave";
            this.btnWave_Exported.UseVisualStyleBackColor = true;
            this.btnWave_Exported.Click += new System.EventHandler(this.btnWave_Exported_Click);
            // 
            // frmKinetics
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1018, 740);
            this.Controls.Add(this.spcToolbox);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1024, 726);
            this.Name = "frmKinetics";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Kinetics";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmKinetics_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmKineticss_FormClosing);
            this.Resize += new System.EventHandler(this.frmKinetics_Resize);
            this.spcToolbox.Panel1.ResumeLayout(false);
            this.spcToolbox.Panel2.ResumeLayout(false);
            this.spcToolbox.ResumeLayout(false);
            this.grpCuvette.ResumeLayout(false);
            this.grpCuvette.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.pnlToolbox.ResumeLayout(false);
            this.pnlToolbox.PerformLayout();
            this.grpVector.ResumeLayout(false);
            this.grpVector.PerformLayout();
            this.grpMonitor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nmcWave)).EndInit();
            this.spcRightEdge.Panel1.ResumeLayout(false);
            this.spcRightEdge.ResumeLayout(false);
            this.spcVector.Panel1.ResumeLayout(false);
            this.spcVector.Panel2.ResumeLayout(false);
            this.spcVector.ResumeLayout(false);
            this.spcChart.Panel1.ResumeLayout(false);
            this.spcChart.Panel1.PerformLayout();
            this.spcChart.ResumeLayout(false);
            this.pnlMessage.ResumeLayout(false);
            this.pnlMessage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSpectrum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWaveMonitor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridVector)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmcWave_Exported)).EndInit();
            this.ResumeLayout(false);

        }
        #region   Members
        /// <summary>
        /// Enabled from the start; drives the clock label through tmrClock every second.
        /// </summary>
        internal System.Windows.Forms.Timer SystemTimer;
        private System.Windows.Forms.SplitContainer spcToolbox;
        internal System.Windows.Forms.Button btnMeasure;
        internal System.Windows.Forms.Button btnSaveGraphic;
        internal System.Windows.Forms.Button btnReport;
        internal System.Windows.Forms.Button btnExit;
        internal System.Windows.Forms.Button btnClearData;
        internal System.Windows.Forms.Button btnBlank;
        private System.Windows.Forms.GroupBox grpCuvette;
        private System.Windows.Forms.GroupBox groupBox2;
        internal System.Windows.Forms.RadioButton optStirSpeed_None;
        internal System.Windows.Forms.RadioButton optStirSpeed_Low;
        internal System.Windows.Forms.RadioButton optStirSpeed_High;
        /// <summary>
        /// Optic path items padded with leading spaces; the selected text appears in the Y axis
        /// title of both charts.
        /// </summary>
        private System.Windows.Forms.ComboBox cboOpticPath;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chkTemperature;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer spcRightEdge;
        private System.Windows.Forms.SplitContainer spcVector;
        private System.Windows.Forms.SplitContainer spcChart;

        /// <summary>
        /// Columns are built in Load, and the top rows run parallel to m_Vector.
        /// </summary>
        private System.Windows.Forms.DataGridView gridVector;
       
        /// <summary>
        /// Spectrum chart; its paint and mouse handlers drive the cross cursor.
        /// </summary>
        internal System.Windows.Forms.PictureBox picSpectrum;
        /// <summary>
        /// Time chart; it always shows the top layer built so far.
        /// </summary>
        internal System.Windows.Forms.PictureBox picWaveMonitor;
        private System.Windows.Forms.Panel pnlToolbox;
        private System.Windows.Forms.GroupBox grpMonitor;
        private System.Windows.Forms.Button btnWave_Remove;
        private System.Windows.Forms.Button btnWave_Add;
        private System.Windows.Forms.Label lblClock;

        /// <summary>
        /// Runs bgwMeasure_DoWork. Its progress and completion handlers run on the UI thread.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgwMeasure;
        /// <summary>
        /// Enabled only while heating, to poll GPIO bit 0.
        /// </summary>
        private System.Windows.Forms.Timer tmrThermalMonitor;
        internal System.Windows.Forms.Panel pnlMessage;
        internal System.Windows.Forms.Label lblScanType;
        internal System.Windows.Forms.Label lblAction;
        internal System.Windows.Forms.Label Label35;
        internal System.Windows.Forms.TextBox txtSampleID;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.TextBox txtProcedure;
        private System.Windows.Forms.Button btnOpen;
        /// <summary>
        /// Cursor wavelength, limited to 200–800 nm in Load.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nmcWave;
        /// <summary>
        /// Item 0 is an empty entry, so positions are one more than in m_waveList.
        /// </summary>
        private System.Windows.Forms.ComboBox cboWaveList;
        private System.Windows.Forms.GroupBox grpVector;
        private System.Windows.Forms.Button btnVector_New;
        private System.Windows.Forms.Button btnVector_Add;
        /// <summary>
        /// Drop-down list of scheduled times, one per record.
        /// </summary>
        private System.Windows.Forms.ComboBox cboVector_Time2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cboVector_Time1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtVector_Name;
        /// <summary>
        /// Wavelengths in m_waveList order, with no empty entry.
        /// </summary>
        private System.Windows.Forms.ComboBox cboVector_Wave;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblStatus;
        /// <summary>
        /// Wavelength whose column btnWave_Exported writes, limited to 200–800 nm.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nmcWave_Exported;
        private System.Windows.Forms.Button btnWave_Exported;
        #endregion
    }
}
