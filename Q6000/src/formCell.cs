/*
 * Runs the "Cell Culture" measurement window: it takes blank and sample absorbance scans through
 * Global.Functions, scales each spectrum by a correction coefficient and a path factor chosen by
 * the current mode, saves each result as a numbered record, and shows records in a spectrum chart
 * and in a grid with the newest row on top. The Normal, Cuvette and High Concentration modes and
 * the optic path list each change the scaling, the file extension and, in some cases, the GPIO
 * position, and each change first asks to clear any records already taken. Most state is shared
 * through Global.Variables, and grid row index i always refers to curveDictionary key
 * m_numberRecords − i. Measure stays disabled until a blank succeeds, isInProcessing blocks
 * overlapping scans, and isFormLoading makes the value-change handlers return early while the
 * window is being built. Closing the window returns the hardware to its home position, can trigger
 * a USB update on demo systems, and shows the main form again.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Collections.Generic;

namespace Q6000
{
	public class formCell : Form
	{
		/// <summary>
		/// Sets isFormLoading before InitializeComponent so that handlers fired during construction
		/// and Load return early; formCell_Load clears the flag at its end. isBlankData starts true
		/// so that nmcWave_ValueChanged reads no record until one is selected.
		/// </summary>
		public formCell ()
		{
			Global.Variables.isFormLoading = true;
			Global.Variables.isBlankData = true;
			InitializeComponent ();
			this.Text += Global.Variables.strTestMode;
			Global.Variables.nameCurrentClass = this.GetType ().Name;
			// Sizes the window to the screen's working area instead of the designer's 1018×737
			// client size; WindowState is also Maximized in the designer.
			this.Height = SystemInformation.WorkingArea.Height;
			this.Width = SystemInformation.WorkingArea.Width;
			this.Icon = Global.Variables.icon;
		}

		#region Variable

		/// <summary>
		/// Number of records currently held. Grid rows are inserted at index 0, so row i holds
		/// curveDictionary key m_numberRecords − i: with 3 records, row 0 is key 3 and row 2 is key
		/// 1. Rows at index m_numberRecords or higher are empty placeholders.
		/// </summary>
		private int m_numberRecords = 0;
		/// <summary>
		/// Last optic path index that was accepted. cboOpticPath_TextChanged restores it when typed
		/// text matches no list item.
		/// </summary>
		private int m_indexOpticPath;

		/// <summary>
		/// Time of the last blank. tmrBlank_TimeOut_Tick compares against it and shows the
		/// 30-minute notice.
		/// </summary>
		private DateTime m_blankTime;
		private DateTime m_HeatingTime;
		/// <summary>
		/// Result of the last clear request: Yes when btnClearData_Click left zero records, Cancel
		/// when records remain. The mode handlers read it to decide whether to undo the user's
		/// change.
		/// </summary>
		private DialogResult m_dialogResult = DialogResult.Yes;

		/// <summary>
		/// Set while a mode handler puts its control back after a refused clear. Putting the
		/// control back raises the same event again, and this flag makes that second call return at
		/// once.
		/// </summary>
		private bool m_cancel = false;
		/// <summary>
		/// True only after the last blank scan succeeded. Changing a mode resets it, and
		/// chkTemperature uses it to decide whether Measure may be re-enabled after heating.
		/// </summary>
		private bool m_isBlankDone = false;

		/// <summary>
		/// False after High Concentration has called MoveTo(5). formCell_FormClosing then moves
		/// back before it resets the GPIO.
		/// </summary>
		private bool m_atHome = true;

		/// <summary>
		/// Message shown after a measurement when Update_Displaying returns true. Its text depends
		/// on the mode used for that measurement.
		/// </summary>
		private string m_recommendation = string.Empty;
		private bool m_showRecommendation = false;

		/// <summary>
		/// Blanks kept in auto-detect Normal mode: the first is taken at the current position and
		/// the second after MoveTo(9). btnMeasure_Click puts one of them back into tempDataBlank
		/// before each scan.
		/// </summary>
		private double[] m_Blank_Normal;
		private double[] m_Blank_02mm;

		/// <summary>
		/// Previous value of the max-absorbance control, used to tell whether the user stepped up
		/// or down. It starts at 10, the same value Load assigns, so the first real change is
		/// measured from 10.
		/// </summary>
		private float m_nmcMaxAbsorbanceValue = 10f;
		/// <summary>
		/// Guards against re-entry while nmcMaxAbsorbance_ValueChanged changes the control's own
		/// Value, which raises the event again.
		/// </summary>
		private bool m_ChangeSteps = false;

		#endregion

		#region Global event handler

		/// <summary>
		/// Asks for confirmation first, so "No" cancels the close before any hardware or data is
		/// touched. After "Yes" it cleans up arrays, resets the presentation, returns the hardware
		/// to its start position unless only history was viewed, and shows the main form again.
		/// </summary>
		private void formCell_FormClosing (object sender, FormClosingEventArgs e)
		{
			Global.Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod ().Name;

			if (MessageBox.Show ("Are you sure to exit " + this.Text +
					" application?",
					"Exit",
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question) == DialogResult.Yes) {
				// Runs only after the user confirms. Cleanup happens here, before the hardware
				// steps below.
				Global.Functions.Array_CleanUp (Global.Variables.MODULE_CLOSE);
				e.Cancel = false;
			} else {
				e.Cancel = true;
				return;
			}

			// Resets the record count, grid and chart through the shared presentation routine
			// before the window goes away.
			formInitialization ();

			if (!Global.Variables.viewHistory) {
				// Only when High Concentration moved away from home. The return target depends on
				// the mode: MoveTo(2) in auto-detect mode and MoveTo(1) otherwise.
				if (!m_atHome) {
					this.Cursor = Cursors.WaitCursor;
					lblAction.Text = "Please wait ...";
					lblScanType.Visible = false;
					pnlMessage.Visible = true;
					this.Refresh ();

					if (Global.Variables.controlParameter.isAutoDetectMode)
						Global.Variables.myGPIO.MoveTo (2);
					else
						Global.Variables.myGPIO.MoveTo (1);
				}

				// Reset("Initial") runs on every close that is not a history view, whether or not
				// a move was needed.
				Global.Variables.myGPIO.Reset ("Initial");

				if (Global.Variables.isDemoSystem) {
					// A demo system with a positive allowance and no measurements left sets the
					// allowance to 0 and starts the USB update worker. Example: allowed 20 and
					// performed 20 gives 0 remaining, which triggers the update; an allowance of 0
					// never triggers it.
					if (Global.Variables.numberMeasurementsAllowed > 0 &&
					    (Global.Variables.numberMeasurementsAllowed - Global.Variables.numberMeasurementsPreformed) <= 0) {
						this.Cursor = Cursors.WaitCursor;
						lblAction.Text = "Please wait ...";
						lblScanType.Visible = false;
						pnlMessage.Visible = true;
						this.Refresh ();

						Global.Variables.numberMeasurementsAllowed = 0;
						Global.Variables.isUsbUpdateCompleted = false;
						Global.Variables.bgwUsbUpdate.RunWorkerAsync ();

						// Keeps processing window messages until the background worker sets
						// isUsbUpdateCompleted. This blocks the close while still letting the
						// window repaint.
						while (!Global.Variables.isUsbUpdateCompleted)
							Application.DoEvents ();
					}
				}
			}

			this.Cursor = Cursors.Arrow;
			// Clears the history flag and the current curve so that the next module starts without
			// leftover data.
			Global.Variables.viewHistory = false;
			Global.Variables.myCurveArray = null;
			Global.Variables.mainForm.Show ();
		}

		/// <summary>
		/// Keyboard shortcuts. Esc closes the window, F2 runs a blank and F8 runs a measurement. F2
		/// and F8 check the button's Enabled state, so a shortcut cannot bypass a disabled button.
		/// </summary>
		void formCell_KeyDown (object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape) {
				btnExit_Click (sender, e);
			} else if (e.KeyCode == Keys.F2 && btnBlank.Enabled) {
				btnBlank_Click (sender, e);
			} else if (e.KeyCode == Keys.F8 && btnMeasure.Enabled) {
				btnMeasure_Click (sender, e);
			}
		}

		/// <summary>
		/// Sets up the chart geometry, the control ranges, the grid columns and the default
		/// Normal-mode settings. In history mode it also loads the saved curves listed in
		/// curveNameList into records. isFormLoading stays true until near the end, so the value
		/// changes made here do not run the full handlers.
		/// </summary>
		private void formCell_Load (object sender, EventArgs e)
		{
			Global.Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod ().Name;
			Global.Functions.LOG (Global.Variables.nameCurrentMethod);

			// KeyPreview lets the form receive key presses before the focused control, which
			// formCell_KeyDown needs for the shortcuts.
			KeyPreview = true;
			KeyDown += new KeyEventHandler (formCell_KeyDown);

			ToolTip myToolTip = new ToolTip ();
			myToolTip.SetToolTip (btnBlank, "Solution (F2)");
			myToolTip.SetToolTip (btnMeasure, "Sample (F8)");

			//update clock
			lblClock.Text = DateTime.Now.ToString ("yyyy/MM/dd HH:mm:ss");

			//initialize wavelength scale
			Global.Variables.myWindow.Width = picSpectrum.Width;
			// The chart window spans 220–850 nm. The drawing area below is the picture size minus
			// twice FrameEdge: a 538-pixel-wide picture gives 538 − 60 = 478.
			Global.Variables.myWindow.Height = picSpectrum.Height;
			Global.Variables.myWindow.MinWave = 220;
			Global.Variables.myWindow.MaxWave = 850;
			Global.Variables.myWindow.MarginLeft = 30;
			Global.Variables.myWindow.MarginRight = 10;
			Global.Variables.myWindow.MarginTop = 5;
			Global.Variables.myWindow.MarginBottom = 25;
			Global.Variables.myWindow.FrameEdge = 30;

			Global.Variables.myWindow.DrawingWidth = Global.Variables.myWindow.Width -
			                                         2 * Global.Variables.myWindow.FrameEdge;
			Global.Variables.myWindow.DrawingHeight = Global.Variables.myWindow.Height -
			                                          2 * Global.Variables.myWindow.FrameEdge;
			// Normal mode allows up to 100 on the absorbance axis and starts at 10. The
			// ValueChanged handler returns early here because isFormLoading is still true.
			nmcMaxAbsorbance.Maximum = 100;
			nmcMaxAbsorbance.Value = 10;

			// Replaces the designer's 200–800 range with the chart's 220–850 range. Minimum is set
			// first, which is valid while the value is still 600.
			nmcWave.Minimum = Global.Variables.myWindow.MinWave;
			nmcWave.Maximum = Global.Variables.myWindow.MaxWave;
			nmcWave.Value = 600;

			lblBlank_TimeOut.Left = picSpectrum.Left + (picSpectrum.Width - lblBlank_TimeOut.Width) / 2;
			lblBlank_TimeOut.BackColor = Color.LightBlue;

			// Hides the High Concentration panel when there is no motor and the cuvette panel when
			// there is no cuvette. The controls below are then moved up to fill the gap.
			pnlHigh_Concentration.Visible = !Global.Variables.isWithoutMotor;
			pnlCuvette.Visible = !Global.Variables.isWithoutCuvette;

			// Without the cuvette panel, the multi-line checkbox and the export button move up by
			// the gap between them and the panel. With the designer positions, 555 − 252 = 303
			// moves the checkbox to 252 and the export button from 585 to 282.
			if (!pnlCuvette.Visible) {
				int shift = chkMultiLine.Location.Y;
				shift = shift - pnlCuvette.Location.Y;
				chkMultiLine.Top -= shift;
				btnCurveDataExport.Top -= shift;
			} else {
				// With the cuvette panel but without a motor, everything below moves up into the
				// hidden High Concentration slot. With the designer positions, 252 − 188 = 64
				// moves pnlCuvette to 188.
				if (Global.Variables.isWithoutMotor) 
				{
					int shift = pnlCuvette.Location.Y;
					shift = shift - pnlHigh_Concentration.Location.Y;
					pnlCuvette.Top -= shift;
					chkMultiLine.Top -= shift;
					btnCurveDataExport.Top -= shift;
				}
			}


			// These buttons need records or a blank. Measure is enabled only by a successful
			// blank, and the others are enabled by a measurement or a history load.
			btnClearData.Enabled = false;
			btnCurveDataExport.Enabled = false;
			btnMeasure.Enabled = false;
			btnReport.Enabled = false;

			pnlMessage.Visible = false;

			// Raises SelectedIndexChanged, which returns at once because isFormLoading is set.
			// This selects 10 mm without clearing anything.
			cboOpticPath.SelectedIndex = 0;

			grpDilutionEdit.Enabled = false;

			// Normal-mode defaults: 10 mm path with factor 1, dilution 1 and extension "6.cell".
			// The last character of the extension ("l", "c" or "5") is what the history branch
			// below reads to pick the mode.
			Global.Variables.interestWave = (int)nmcWave.Value;

			Global.Variables.lightIntegrationTime = Global.Variables.controlParameter.IntegrationTime850;
			Global.Variables.opticPath = "10 mm";
			Global.Variables.convertTo_10mm = 1;
			Global.Variables.dilutionRate = 1;
			Global.Variables.fileExtension = "6.cell";
			Global.Variables.archiveCurve.Acquisition_Mod = "Normal";
			Global.Variables.archiveCurve.Acquisition_Module = this.Text;
			Global.Variables.archiveCurve.Baseline = 0;
			Global.Variables.archiveCurve.SampleType = "null";
			Global.Variables.archiveCurve.SampleTypeValue = 0;

			// Called after these defaults are set and before SerialNumber is copied from
			// controlParameter.
			Global.Functions.Apply_Control_Parameters ();

			Global.Variables.archiveCurve.SerialNumber = Global.Variables.controlParameter.SystemSerialNumber;
			Global.Variables.archiveCurve.Wave_Begin = Global.Variables.myWindow.MinWave;
			Global.Variables.archiveCurve.Wave_End = Global.Variables.myWindow.MaxWave;

			// The label text built from this value replaces the designer's "20 Abs or higher".
			Global.Variables.intRecommention = 60;
			lblHighConc_Recommention.Text = Global.Variables.intRecommention.ToString () +
			" Abs or higher";
			// Builds the empty axes for the current maximum. The same image is used as both the
			// blank background and the chart background until a curve is drawn.
			Global.Variables.bgImage_Blank = Global.Functions.Coordinate_System ((float)nmcMaxAbsorbance.Value);
			picSpectrum.Image = Global.Variables.bgImage_Blank;
			Global.Variables.bgImage_Chart = Global.Variables.bgImage_Blank;

			//arrangement DataGridView
			gridRecord.Font = new Font ("Arial", 9);
			gridRecord.EditMode = DataGridViewEditMode.EditProgrammatically;
			gridRecord.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			gridRecord.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

			// Ten columns. Index 0 is the multi-line checkbox, 2 is "No.", 3 is the sample ID, 4
			// is the ID#, 5 is the wavelength, 6 is the absorbance, 7 is Abs 600, 8 is the
			// dilution rate and 9 is the time. Other methods address cells by these indexes, so
			// the column order must not change.
			DataGridViewCheckBoxColumn myColumnChk = new DataGridViewCheckBoxColumn ();
			myColumnChk.FlatStyle = FlatStyle.Standard;
			myColumnChk.FalseValue = false;
			myColumnChk.TrueValue = true;
			myColumnChk.ReadOnly = true;
			gridRecord.Columns.Add (myColumnChk);
			gridRecord.Columns.Add ("abc0", "");
			gridRecord.Columns.Add ("abc1", "No.");
			gridRecord.Columns.Add ("abc2", "Sample ID");
			gridRecord.Columns.Add ("abc3", "ID#");
			gridRecord.Columns.Add ("abc4", "WaveLength (nm)");
			gridRecord.Columns.Add ("abc5", "Absorbance (10 mm)");
			gridRecord.Columns.Add ("abc6", "Abs 600 nm");
			gridRecord.Columns.Add ("abc7", "Dilution Rate");
			gridRecord.Columns.Add ("abc8", "Time");
			gridRecord.Columns [0].Width = 22;
			gridRecord.Columns [1].Width = 22;
			gridRecord.Columns [2].Width = 35;
			gridRecord.Columns [3].Width = 150;
			gridRecord.Columns [4].Width = 120;
			gridRecord.Columns [5].Width = 120;
			gridRecord.Columns [6].Width = 120;
			gridRecord.Columns [7].Width = 120;
			gridRecord.Columns [8].Width = 120;
			gridRecord.Columns [9].Width = 120;
			// Sorting is turned off so that row order always stays newest first, which the key =
			// m_numberRecords − index mapping depends on.
			for (int i = 0; i < 10; i++) // Disable sortable of columns on grid
				gridRecord.Columns [i].SortMode = DataGridViewColumnSortMode.NotSortable;
			// The checkbox column appears only when multi-line display is turned on; see
			// chkMultiLine_CheckedChanged.
			gridRecord.Columns [0].Visible = false;

			gridRecord.RowHeadersVisible = false;
			gridRecord.AllowUserToAddRows = false;
			gridRecord.AllowUserToDeleteRows = false;
			gridRecord.AllowUserToResizeColumns = false;
			gridRecord.AllowUserToResizeRows = false;
			gridRecord.AllowUserToOrderColumns = false;
			gridRecord.MultiSelect = false;
			gridRecord.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

			// Four placeholder rows keep the grid from looking empty. Their index is at least
			// m_numberRecords, which is how the handlers recognize them.
			gridRecord.Rows.Add ();
			gridRecord.Rows.Add ();
			gridRecord.Rows.Add ();
			gridRecord.Rows.Add ();

			// Clears the grid's default selection so that no row is selected before records exist.
			gridRecord.CurrentRow.Selected = false;
			// History mode is read-only: blank and sample ID entry are disabled and the mode is
			// fixed by the file type. Setting Checked here runs the mode handlers with zero
			// records, so no clear prompt appears, and in history mode no GPIO move is made.
			if (Global.Variables.viewHistory) {
				int nameLength = Global.Variables.curveNameList [0].Length;
				// The mode comes from the last character of the first curve path: "5" matches the
				// "6.cell5" High Concentration extension and "c" matches "6.cellc" for Cuvette.
				// Anything else is treated as Normal, and both mode checkboxes are locked.
				string dataKind = Global.Variables.curveNameList [0].Substring (nameLength - 1);
				if (dataKind == "5") {
					chkHigh_Concentration.Checked = true;
					chkHigh_Concentration.Enabled = false;
				} else if (dataKind == "c") {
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

				//read old data from shelf
				for (int loop = 1; loop <= Global.Variables.curveNameList.Count; loop++) {
					string curvePath = Global.Variables.curveNameList [loop - 1];
					if (Global.Functions.Data_Read (curvePath)) {
						m_numberRecords += 1;
						Global.Variables.archiveCurve = Global.Variables.curveDictionary [m_numberRecords];

						gridRecord.Rows.Insert (0);
						Update_Displaying (m_numberRecords);
					} else {
						MessageBox.Show (Global.Variables.curveNameList [loop - 1] + " is failed to open.");
					}
				}
				// Draws the newest loaded record, if any were loaded.
				if (m_numberRecords != 0) {
					Prepare_Spectrum_Curve (m_numberRecords);
				}
			}

			// From here on the value-change handlers run in full.
			Global.Variables.isFormLoading = false;

			// Hides the dilution rate column at the end of loading.
			gridRecord.Columns [8].Visible = false;
			// Selecting row 0 raises SelectionChanged, which draws and reads out the newest record
			// when one exists.
			gridRecord.Rows [0].Selected = true;
		}

		/// <summary>
		/// Keeps the grid pane 109 pixels tall, right-aligns the clock 25 pixels from the chart
		/// edge, centres the message panel and redraws the chart at the new size.
		/// </summary>
		private void formCell_Resize (object sender, EventArgs e)
		{
			Global.Variables.nameCurrentMethod = System.Reflection.
				MethodBase.GetCurrentMethod ().Name;

			// The splitter is moved only when the container is taller than 90 pixels.
			if (spcRecord.Height > 90) {
				spcRecord.SplitterDistance = spcRecord.Height - 109;
			}
			lblClock.Text = DateTime.Now.ToString ("yyyy/MM/dd HH:mm:ss");
			lblClock.Left = picSpectrum.Left + picSpectrum.Width - lblClock.Width - 25;

			pnlMessage.Left = (picSpectrum.Width - pnlMessage.Width) / 2;

			Global.Variables.myWindow.Width = picSpectrum.Width;
			Global.Variables.myWindow.Height = picSpectrum.Height;
			// Calling the max-absorbance handler directly rebuilds the axes for the new picture
			// size. If the value has not changed, neither step branch runs and only the redraw
			// happens.
			nmcMaxAbsorbance_ValueChanged (sender, e);

		}

		#endregion

		#region Specific event handler

		/// <summary>
		/// Takes a blank scan. In auto-detect Normal mode it takes a second blank after MoveTo(9)
		/// and then calls MoveTo(2). Measure is enabled only if the last scan succeeded, and the
		/// 30-minute blank timer restarts either way.
		/// </summary>
		private void btnBlank_Click (object sender, EventArgs e)
		{
			// isInProcessing is shared with btnMeasure_Click, so a blank and a measurement never
			// overlap.
			if (Global.Variables.isInProcessing) {
				return;
			}
			Global.Variables.isInProcessing = true;
			this.Cursor = Cursors.WaitCursor;

			Global.Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod ().Name;
			Global.Functions.LOG (Global.Variables.nameCurrentMethod);


			lblAction.Text = "Collecting Data ...";
			lblScanType.Text = "Blank Scan";
			lblScanType.Left = 10;
			lblScanType.Visible = true;

			pnlMessage.Visible = true;
			pnlMessage.BringToFront ();

			// Lets the message panel paint before the blocking scan call.
			Application.DoEvents ();
			Global.Variables.isBlankData = true;
			lblBlank_TimeOut.Visible = false;

			// Clears the measurement arrays and the chart so that an earlier sample curve is not
			// shown over the new blank.
			Global.Functions.Array_CleanUp (Global.Variables.MEASURE_SCAN);

			CleanUp_Spectrum_Data ();

			bool success = false;
			string errMessage = string.Empty;
			success = Global.Functions.DataScan_Measure (Global.Variables.BLANK_SCAN,
				                    Global.Variables.lightIntegrationTime, Global.Variables.BOXCAR_WIDTH,
				                    Global.Variables.SCANS_TO_AVERAGE_MEASURE);
			if (!success) {
				errMessage = "Failed on data collection.";
				errMessage = errMessage + " (" + Global.Variables.archiveCurve.
					Acquisition_Mod + ")";
				Global.Functions.LOG (errMessage);
				MessageBox.Show (errMessage,
					"Error",
					MessageBoxButtons.OK,
					MessageBoxIcon.Information);
			} else {
				// Keeps the first blank in m_Blank_Normal, calls MoveTo(9) for a second blank kept
				// in m_Blank_02mm, then calls MoveTo(2). MoveTo(2) runs even if the second scan
				// failed.
				if (Global.Variables.controlParameter.isAutoDetectMode) {
					if (Global.Variables.archiveCurve.Acquisition_Mod == "Normal") {

						m_Blank_Normal = Global.Variables.tempDataBlank;

						Global.Variables.myGPIO.MoveTo (9);

						success = Global.Functions.DataScan_Measure (Global.Variables.BLANK_SCAN,
							Global.Variables.lightIntegrationTime, Global.Variables.BOXCAR_WIDTH,
							Global.Variables.SCANS_TO_AVERAGE_MEASURE);
						if (!success) {
							errMessage = "Failed on data collection.";
							errMessage = errMessage + " (" + Global.Variables.archiveCurve.
								Acquisition_Mod + ")";
							Global.Functions.LOG (errMessage);
							MessageBox.Show (errMessage,
								"Error",
								MessageBoxButtons.OK,
								MessageBoxIcon.Information);
						} else {
							m_Blank_02mm = Global.Variables.tempDataBlank;
						}
						Global.Variables.myGPIO.MoveTo (2);
					}
				}
			}

			// Only the last scan's result counts: if the second auto-detect blank fails, Measure
			// stays disabled even though the first blank succeeded.
			m_isBlankDone = success;
			btnMeasure.Enabled = success;

			//hold start point of blank time
			m_blankTime = System.DateTime.Now;
			tmrBlank_TimeOut.Enabled = true;

			pnlMessage.Visible = false;

			Global.Variables.isInProcessing = false;
			this.Cursor = Cursors.Arrow;
			Global.Functions.LOG ("Blank is complated!");
		}

		/// <summary>
		/// Passes the record count by reference so that the shared clear routine can set it to 0.
		/// What is stored afterwards tells the mode handlers whether the clear happened.
		/// </summary>
		private void btnClearData_Click (object sender, EventArgs e)
		{
			Global.Variables.nameCurrentMethod = System.Reflection.
				MethodBase.GetCurrentMethod ().Name;
			if (m_numberRecords == 0) {
				return;
			}
			Global.Functions.DataPresentation_Data_Clear (ref m_numberRecords,
				panelButton, panelData, gridRecord, picSpectrum);
			// A count still above 0 means the clear did not happen, which is stored as Cancel.
			m_dialogResult = (m_numberRecords == 0) ? DialogResult.Yes : DialogResult.Cancel;
		}

		/// <summary>
		/// Exports the selected record's curve to a file chosen in a save dialog that opens in
		/// archiveFolder_Out. Nothing happens when there are no records or when a placeholder row
		/// is selected.
		/// </summary>
		private void btnCurveDataExport_Click (object sender, EventArgs e)
		{
			if (m_numberRecords == 0) {
				return;
			}

			// Rows at index m_numberRecords or higher are placeholders and have no record.
			int index = gridRecord.SelectedRows [0].Index;
			if ((index < 0) || (index >= m_numberRecords)) {
				return;
			}
			string savePath = string.Empty;
			Global.ArchiveCurve outputData = new Global.ArchiveCurve ();

			// Converts the row index to a record key: with 5 records, row 1 maps to key 4.
			outputData = Global.Variables.curveDictionary [m_numberRecords - index];
			if (!Directory.Exists (Global.Variables.archiveFolder_Out)) {
				Directory.CreateDirectory (Global.Variables.archiveFolder_Out);
			}
			SaveFileDialog saveDialog = new SaveFileDialog ();
			saveDialog.InitialDirectory = Global.Variables.archiveFolder_Out;
			saveDialog.Filter = "*.csv|*.csv|*.txt|*.txt|all(*.*)|*.*";
			// The suggested file name is built from the window title, the sample name, the sample
			// ID and the acquisition time as yyyyMMddHHmmss.
			saveDialog.FileName = this.Text + "_" +
			outputData.SampleName + "_" +
			outputData.SampleID.ToString () + "_" +
			outputData.Acquisition_Date.ToString ("yyyyMMddHHmmss");

			if (saveDialog.ShowDialog () == DialogResult.OK) {
				savePath = saveDialog.FileName;
				Global.Functions.ExportCurve (savePath, outputData);
			}
		}

		/// <summary>
		/// Keeps the ID# in step with the sample name. Typing the newest record's name restores its
		/// ID# so that the next measurement continues the count; any other name resets it to "0",
		/// so the next measurement gets 1.
		/// </summary>
		private void txtSampleID_TextChanged (object sender, EventArgs e)
		{
			Global.Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod ().Name;
			if ((gridRecord.Rows.Count == 0) || (m_numberRecords == 0) ||
			    Global.Variables.viewHistory) {
				return;
			}
			if (txtSampleID.Text == gridRecord.Rows [0].Cells [3].Value.ToString ()) {
				txtIDNumber.Text = gridRecord.Rows [0].Cells [4].Value.ToString ();
			} else {
				txtIDNumber.Text = "0";
			}
		}

		private void btnExit_Click (object sender, EventArgs e)
		{
			Close ();
		}

		/// <summary>
		/// Runs a sample scan, scales it into an absorbance curve, saves it as the next record, and
		/// updates the grid, the readouts and the axis maximum. An empty sample ID, or a zero or
		/// non-numeric dilution rate in Cuvette mode, stops it before any scan starts.
		/// </summary>
		private void btnMeasure_Click (object sender, System.EventArgs e)
		{
			if (Global.Variables.isInProcessing) {
				return;
			}

			// On a demo system, IsAllowed_DoMeasure decides from the record count whether another
			// measurement may run.
			if (Global.Variables.isDemoSystem) {
				if (!Global.Functions.IsAllowed_DoMeasure (m_numberRecords))
					return;
			}

			//Sample ID control
			if (txtSampleID.Text.Trim () == string.Empty) {
				MessageBox.Show ("Please enter the Sample ID.", "Warning",
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning);
				// Whitespace-only text is cleared and focus goes back to the field.
				txtSampleID.Text = "";
				txtSampleID.Select ();
				return;
			}

			if (Global.Variables.archiveCurve.Acquisition_Mod == "Cuvette") {
				// TryParse sets the rate to 0 when parsing fails, so text that is not a number
				// produces the same message as a typed 0.
				float.TryParse (txtDilutionRate.Text.Trim (), out Global.Variables.dilutionRate);
				if (Global.Variables.dilutionRate == 0) {
					MessageBox.Show ("The dilution rate must be great than 0.",
						"Wrong Dilution Rate !",
						MessageBoxButtons.OK,
						MessageBoxIcon.Information);
					txtDilutionRate.SelectionStart = 0;
					txtDilutionRate.SelectAll ();
					txtDilutionRate.Select ();
					return;
				}
			}

			// Everything above returns without setting the busy flag. From here on the flag is
			// set, and it is cleared at the end whether or not the scan succeeds.
			Global.Variables.isInProcessing = true;
			this.Cursor = Cursors.WaitCursor;

			Global.Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod ().Name;
			Global.Functions.LOG (Global.Variables.nameCurrentMethod);

			// Tells later handlers that the data on screen is now a sample scan, not a blank.
			Global.Variables.isBlankData = false;

			//data initializtion
			Global.Functions.Array_CleanUp (Global.Variables.MEASURE_SCAN);

			//modify UI
			CleanUp_Spectrum_Data ();

			bool success = false;
			double absorbance = 0;
			double maxAbsorbance = 0;
			// Fallback values. Every mode branch below replaces them, except non-auto Normal with
			// a fixed path other than 0.5, which uses CCE02mm and factor 40.
			double adjustment = Global.Variables.controlParameter.CCE05mm;
			double factor = 2;
			double abs600 = 0;
			string errMessage = string.Empty;
			Global.Variables.archiveCurve.Acquisition_Date = DateTime.Now;
			// A new array for each measurement, so the record saved below gets its own curve
			// buffer.
			Global.Variables.myCurveArray = new double[Global.Variables.DataSize];

			lblAction.Text = "Collecting Data ...";
			lblScanType.Text = "Measure Scan";
			lblScanType.Left = 10;
			lblScanType.Visible = true;

			pnlMessage.Visible = true;
			pnlMessage.BringToFront ();
			Application.DoEvents ();

			// In auto-detect Normal mode, the blank from the first position is put back before the
			// first scan.
			if (Global.Variables.controlParameter.isAutoDetectMode) {
				if (Global.Variables.archiveCurve.Acquisition_Mod == "Normal") {
					Global.Variables.tempDataBlank = m_Blank_Normal;
				}
			}

			success = Global.Functions.DataScan_Measure (Global.Variables.MEASURE_SCAN,
				Global.Variables.lightIntegrationTime, Global.Variables.BOXCAR_WIDTH,
				Global.Variables.SCANS_TO_AVERAGE_MEASURE);
			if (!success) {
				errMessage = "Failed on data collection.";
				errMessage = errMessage + " (" + Global.Variables.archiveCurve.
					Acquisition_Mod + ")";
				Global.Functions.LOG (errMessage);
				MessageBox.Show (errMessage,
					"Error",
					MessageBoxButtons.OK,
					MessageBoxIcon.Information);
			} else {
				if (Global.Variables.controlParameter.isAutoDetectMode) {
					if (Global.Variables.archiveCurve.Acquisition_Mod == "Normal") {

						// Measures at the first position, then checks the 600 nm value scaled by
						// CCE05mm. Below 1 the scan is kept with factor 20. At 1 or above it
						// rescans after MoveTo(9) against m_Blank_02mm with CCE02mm and factor 40.
						// Example: raw 0.8 with CCE05mm 1.5 gives 1.2, which triggers the second
						// scan.
						int pixel600 = Global.Functions.WavelengthToPixel (600);
						adjustment = Global.Variables.controlParameter.CCE05mm;
						factor = 20;
						abs600 = Global.Variables.tempDataAbsorbance [pixel600];
						abs600 = abs600 * adjustment;

						if (abs600 >= 1) {
							Global.Variables.myGPIO.MoveTo (9);

							Global.Variables.tempDataBlank = m_Blank_02mm;

							adjustment = Global.Variables.controlParameter.CCE02mm;
							factor = 40;

							success = Global.Functions.DataScan_Measure (Global.Variables.MEASURE_SCAN,
								Global.Variables.lightIntegrationTime, Global.Variables.BOXCAR_WIDTH,
								Global.Variables.SCANS_TO_AVERAGE_MEASURE);
							if (!success) {
								errMessage = "Failed on data collection.";
								errMessage = errMessage + " (" + Global.Variables.archiveCurve.
									Acquisition_Mod + ")";
								Global.Functions.LOG (errMessage);
								MessageBox.Show (errMessage,
									"Error",
									MessageBoxButtons.OK,
									MessageBoxIcon.Information);
							}
							// MoveTo(2) runs even when the second scan fails; success then stays
							// false and no record is added.
							Global.Variables.myGPIO.MoveTo (2);
						}
					}
				}
			}

			// The record counter goes up only on success, so a failed scan leaves the keys
			// unchanged.
			if (success) {
				m_numberRecords += 1;
				// Cuvette mode scales by CCECuvette and by the path factor from cboOpticPath (1,
				// 2, 5 or 10). It also reads the dilution rate again from the text box.
				if (Global.Variables.archiveCurve.Acquisition_Mod == "Cuvette") {
					adjustment = Global.Variables.controlParameter.CCECuvette;
					factor = Global.Variables.convertTo_10mm;
					m_recommendation = "The concentration is reaching to the limited.";
					Global.Variables.dilutionRate = System.Convert.ToSingle (txtDilutionRate.Text.Trim ());
				} else if (Global.Variables.archiveCurve.Acquisition_Mod == "Normal") {
					// In non-auto Normal mode, FixedOpticPath selects the coefficient: 0.5 gives
					// CCE05mm with factor 20, and any other value gives CCE02mm with factor 40
					// plus the advice to switch to High Concentration.
					if (!Global.Variables.controlParameter.isAutoDetectMode) {
						if (Global.Variables.controlParameter.FixedOpticPath == 0.5f) {
							adjustment = Global.Variables.controlParameter.CCE05mm;
							factor = 20;
						} else {
							adjustment = Global.Variables.controlParameter.CCE02mm;
							factor = 40;
							m_recommendation = "The concentration is reaching to the limited of normal mode, ";
							m_recommendation = m_recommendation + "please using the High Concentration mode and making measurement again.";
						}
					}
				} else if (Global.Variables.archiveCurve.Acquisition_Mod == "High Concentration") {
					// High Concentration uses CCE005mm with factor 200; the advice for this mode
					// is to turn High Concentration off.
					adjustment = Global.Variables.controlParameter.CCE005mm;
					factor = 200;
					m_recommendation = "The concentration is too low.\r" + "\r" + "Please un-check the High Concentration " +
						"selection and make measurement again.";
				}
				Global.Functions.LOG ("_adjustment", adjustment.ToString ());
				Global.Functions.LOG ("_factor", factor.ToString ());

				// Each point is scaled by the mode's correction and its path factor. A raw 0.05
				// with a correction of 1 and a factor of 20 becomes 1.0. maxAbsorbance keeps the
				// largest scaled value between MinWave and MaxWave, rounded to the nearest integer
				// plus one: a peak of 3.4 gives 4, and 3.6 gives 5.
				for (int pixel = 0; pixel < Global.Variables.DataSize; pixel++) {
					absorbance = Global.Variables.tempDataAbsorbance [pixel];
					absorbance = absorbance * adjustment * factor;
					if (maxAbsorbance < absorbance &&
					    Global.Functions.PixelToWavelength (pixel) >= Global.Variables.myWindow.MinWave &&
					    Global.Functions.PixelToWavelength (pixel) <= Global.Variables.myWindow.MaxWave) {
						maxAbsorbance = System.Convert.ToInt32 (absorbance) + 1;
					}
					Global.Variables.myCurveArray [pixel] = absorbance;
				}

				// The scaled curve becomes the record's Data_1; the readouts and
				// btnReCalculate_Click read from it later.
				Global.Variables.archiveCurve.Data_1 = Global.Variables.myCurveArray;

				if (txtIDNumber.Text.Trim () == string.Empty)
					txtIDNumber.Text = "1";
				else {
					// m_numberRecords has already been incremented, so a value above 1 means an
					// earlier record exists in row 0. When the sample name matches row 0, its ID#
					// is copied and then incremented: "A" with ID# 3 gives 4. A new name has ID#
					// "0" from txtSampleID_TextChanged and gets 1.
					if ((m_numberRecords > 1) &&
					    (txtSampleID.Text.Trim () == gridRecord.Rows [0].Cells [3].Value.ToString ())) {
						txtIDNumber.Text = gridRecord.Rows [0].Cells [4].Value.ToString ();
					}
					txtIDNumber.Text = (System.Convert.ToInt32 (txtIDNumber.Text) + 1).ToString ();
				}

				// The sample name and ID# are stored on the record before it is written.
				Global.Variables.archiveCurve.SampleName = txtSampleID.Text;
				Global.Variables.archiveCurve.SampleID = Convert.ToInt32 (txtIDNumber.Text);

				//Save the data
				try
				{
					// A write error is logged and shown, but the record still appears in the grid
					// and the counter keeps its new value.
					Global.Functions.Data_Write (m_numberRecords);
				}
				catch(Exception ex)
				{
					Global.Functions.LOG(ex.Message);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}

				// The new row goes on top, which keeps the newest-first order that the key mapping
				// depends on. Update_Displaying's result decides whether the advice message is
				// shown.
				gridRecord.Rows.Insert (0);
				m_showRecommendation = Update_Displaying (m_numberRecords);
				gridRecord.Rows [0].Selected = true;

				//Maximum of Absorbance control
				if (maxAbsorbance > Convert.ToDouble (nmcMaxAbsorbance.Maximum)) {
					// The axis maximum is clamped between 5 and the control's Maximum, which is
					// 100 in Normal and Cuvette modes and 500 in High Concentration. A peak of 3
					// becomes 5, and a peak of 140 in Normal mode becomes 100.
					maxAbsorbance = Convert.ToDouble (nmcMaxAbsorbance.Maximum);
				}
				if (maxAbsorbance < 5) {
					maxAbsorbance = 5;
				}
				// When the value would not change, ValueChanged does not fire, so the handler is
				// called directly to redraw with the new curve.
				if (nmcMaxAbsorbance.Value == Convert.ToDecimal (maxAbsorbance)) {
					nmcMaxAbsorbance_ValueChanged (sender, e);
				} else {
					nmcMaxAbsorbance.Value = Convert.ToDecimal (maxAbsorbance);
				}

				// Marks the new data and graph as not yet archived.
				Global.Variables.isGraphicArchived = false;
				Global.Variables.isDataArchived = false;
			}
			// These run on both success and failure. After a failed scan Measure stays usable,
			// since the blank is still valid.
			btnClearData.Enabled = true;
			btnMeasure.Enabled = true;
			btnReport.Enabled = true;
			pnlMessage.Visible = false;
			Global.Variables.isInProcessing = false;
			this.Cursor = Cursors.Arrow;
			Global.Functions.LOG ("Measure is complated!");

			// The advice box is skipped on systems without a motor, because the mode changes it
			// suggests need one.
			if (m_showRecommendation) {
				if (!Global.Variables.isWithoutMotor)
				MessageBox.Show (m_recommendation,
					"Recommendation !",
				MessageBoxButtons.OK,
				MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// Applies a new dilution rate to the selected record's displayed Abs 600 value. The stored
		/// curve is left unchanged: only the text box and grid cells 7 and 8 change.
		/// </summary>
		private void btnReCalculate_Click (object sender, EventArgs e)
		{
			#region ReCalculate the  Abs (λ1)  and  Abs 600 nm  readout

			if (gridRecord.SelectedRows.Count == 0) {
				return;
			}

			int index = gridRecord.SelectedRows [0].Index;

			// Placeholder rows (index at least m_numberRecords) are ignored.
			if (m_numberRecords > index) {
				float newRate;
				if (!float.TryParse (txtDilutionRate_New.Text.Trim (), out newRate) || newRate == 0) {
					MessageBox.Show ("The dilution rate must be great than 0.",
						"Wrong Dilution Rate !",
						MessageBoxButtons.OK,
						MessageBoxIcon.Information);
					txtDilutionRate_New.SelectionStart = 0;
					txtDilutionRate_New.SelectAll ();
					txtDilutionRate_New.Select ();
					return;
				}
				txtDilutionRate.Text = txtDilutionRate_New.Text.Trim ();
				Global.Variables.dilutionRate = System.Convert.ToSingle (txtDilutionRate_New.Text.Trim ());

				int pixel = Global.Functions.WavelengthToPixel (600);
				// The new value is the stored 600 nm absorbance times the new rate: 0.420 with
				// rate 5 shows as 2.100. The rate also goes into txtDilutionRate and the global
				// setting, so later measurements use it.
				double abs_600nm = Global.Variables.curveDictionary [m_numberRecords - index].Data_1 [pixel];
				abs_600nm = abs_600nm * Global.Variables.dilutionRate;
				txtAbsorbance_600.Text = string.Format ("{0:F3}", abs_600nm);
				gridRecord.Rows [index].Cells [7].Value = txtAbsorbance_600.Text;
				gridRecord.Rows [index].Cells [8].Value = Global.Variables.dilutionRate.ToString ();
			}

			#endregion
		}

		/// <summary>
		/// Exports the whole record table through the shared export routine, which also gets the
		/// message panel and this form. Nothing happens with zero records.
		/// </summary>
		private void btnReport_Click (object sender, EventArgs e)
		{
			Global.Variables.nameCurrentMethod = System.Reflection.
				MethodBase.GetCurrentMethod ().Name;
			if (m_numberRecords == 0) {
				return;
			}
			Global.Functions.DataPresentation_Data_Export (m_numberRecords,
				pnlMessage, gridRecord, this);
		}

		/// <summary>
		/// Captures the window's screen area as a 32-bit bitmap, copies it to the clipboard, saves
		/// it as a PNG under archiveFolder_Out in a subfolder named after the system serial number,
		/// and opens the PNG in Paint.
		/// </summary>
		private void btnSaveGraphic_Click (object sender, EventArgs e)
		{
			Global.Variables.nameCurrentMethod = System.Reflection.
				MethodBase.GetCurrentMethod ().Name;
			Bitmap bitMap = new Bitmap (this.Bounds.Width, this.Bounds.Height,
				                System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			Graphics gp = Graphics.FromImage (bitMap);
			// CopyFromScreen copies whatever is on screen inside the window bounds, so anything
			// covering the window ends up in the image.
			gp.CopyFromScreen (this.Bounds.X, this.Bounds.Y, 0, 0, this.Size,
				CopyPixelOperation.SourceCopy);
			Clipboard.SetDataObject (bitMap, true);
			// The folder is created when missing, so the save below does not fail on a fresh
			// install.
			string path = Path.Combine (Global.Variables.archiveFolder_Out, Global.Variables.controlParameter.SystemSerialNumber);
			if (!Directory.Exists (path)) {
				Directory.CreateDirectory (path);
			}
			path = Path.Combine (path, this.Text + "_" + DateTime.Now.ToString ("yyyyMMddhhmmss") + ".png");
			bitMap.Save (path, ImageFormat.Png);
			// Paint gets the path in quotes, so spaces in the title or folder are kept.
			System.Diagnostics.Process.Start ("mspaint.exe", "\"" + path + "\"");
			bitMap.Dispose ();
			gp.Dispose ();
		}

		/// <summary>
		/// Changes the cuvette optic path and its conversion factor to 10 mm. When records exist,
		/// the user is first asked to clear them; if they refuse, the previous path is put back. A
		/// successful change invalidates the blank and redraws empty axes.
		/// </summary>
		private void cboOpticPath_SelectedIndexChanged (object sender, EventArgs e)
		{
			Global.Variables.nameCurrentMethod = System.Reflection.
				MethodBase.GetCurrentMethod ().Name;
			if (Global.Variables.isFormLoading) {
				return;
			}
			// m_cancel is set while the old index is put back. That raises this event again, and
			// the flag makes the second call return without prompting again.
			if (m_numberRecords != 0) {
				if (m_cancel) {
					return;
				}
				btnClearData_Click (sender, e);
				if (m_dialogResult == DialogResult.Cancel) {
					m_cancel = true;
					// Works out the previous index from the current factor, the reverse of the
					// switch below: factor 5 returns to index 2.
					if (Global.Variables.convertTo_10mm == 1) {
						cboOpticPath.SelectedIndex = 0;
					} else if (Global.Variables.convertTo_10mm == 2) {
						cboOpticPath.SelectedIndex = 1;
					} else if (Global.Variables.convertTo_10mm == 5) {
						cboOpticPath.SelectedIndex = 2;
					} else if (Global.Variables.convertTo_10mm == 10) {
						cboOpticPath.SelectedIndex = 3;
					}
					m_cancel = false;
					return;
				}
			}
			// A new path needs a new blank, so Measure is disabled and the blank timer stops.
			m_isBlankDone = false;
			btnMeasure.Enabled = m_isBlankDone;
			tmrBlank_TimeOut.Enabled = false;

			m_indexOpticPath = cboOpticPath.SelectedIndex;
			// The factor is 10 divided by the path in mm: "10 mm" gives 1, "5 mm" 2, "2 mm" 5 and
			// "1 mm" 10. btnMeasure_Click multiplies Cuvette-mode absorbance by it.
			switch (cboOpticPath.SelectedIndex) {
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

			// Redraws empty axes so that no curve from the old path stays on screen.
			Global.Variables.bgImage_Blank = Global.Functions.Coordinate_System ((float)nmcMaxAbsorbance.Value);
			picSpectrum.Image = Global.Variables.bgImage_Blank;
			Global.Variables.bgImage_Chart = Global.Variables.bgImage_Blank;
		}

		/// <summary>
		/// Typed text that matches no list item exactly, leading spaces included, is replaced by
		/// the last accepted index.
		/// </summary>
		private void cboOpticPath_TextChanged (object sender, EventArgs e)
		{
			string myPath = cboOpticPath.Text;
			if (cboOpticPath.Items.IndexOf (myPath) == -1) {
				cboOpticPath.SelectedIndex = m_indexOpticPath;
			}
		}

		/// <summary>
		/// Switches between Cuvette and Normal mode, with the same clear-or-revert step as the
		/// optic path handler. Each switch invalidates the blank, relabels the readouts and grid
		/// columns, sets the file extension and rebuilds the axes.
		/// </summary>
		private void chkCuvette_CheckedChanged (object sender, EventArgs e)
		{
			Global.Variables.nameCurrentMethod = System.Reflection.
				MethodBase.GetCurrentMethod ().Name;
			if (m_numberRecords != 0) {
				if (m_cancel) {
					return;
				}
				btnClearData_Click (sender, e);
				if (m_dialogResult == DialogResult.Cancel) {
					m_cancel = true;
					// Flipping Checked back raises this handler again; m_cancel makes that call
					// return without prompting.
					chkCuvette.Checked = !chkCuvette.Checked;
					m_cancel = false;
					return;
				}
			}
			this.Cursor = Cursors.WaitCursor;
			m_isBlankDone = false;
			btnMeasure.Enabled = false;
			tmrBlank_TimeOut.Enabled = false;

			Global.Variables.opticPath = "10 mm";

			// Cuvette mode enables its own controls, disables High Concentration and shows the
			// dilution column. The dilution rate is read from the text box, whose Leave handler
			// turns empty or zero text into 1.
			if (chkCuvette.Checked) {
				Global.Variables.archiveCurve.Acquisition_Mod = "Cuvette";
				grpCuvette.Enabled = true;
				pnlHigh_Concentration.Enabled = false;

				lblAbsorbance.Text = "Abs (λ1) (10 mm)";
				lblAbsorbance.Left = lblWave.Right - lblAbsorbance.PreferredWidth;
				gridRecord.Columns [6].HeaderText = "Abs (λ1) (10 mm) - Cuvette";
				lblAbsorbance_600.Text = "Abs 600 nm (10 mm)";
				lblAbsorbance_600.Left = lblWave.Right - lblAbsorbance_600.PreferredWidth;
				gridRecord.Columns [7].HeaderText = "Abs 600 nm (10 mm) - Cuvette";

				gridRecord.Columns [8].Visible = true;

				Global.Variables.dilutionRate = System.Convert.ToSingle (txtDilutionRate.Text.Trim ());
				gridRecord.Refresh ();
				Global.Variables.fileExtension = "6.cellc";
			} else {
				Global.Variables.archiveCurve.Acquisition_Mod = "Normal";
				grpCuvette.Enabled = false;
				pnlHigh_Concentration.Enabled = true;
				lblAbsorbance.Text = "Abs (λ1) (10 mm)";
				lblAbsorbance.Left = lblWave.Right - lblAbsorbance.PreferredWidth;
				gridRecord.Columns [6].HeaderText = "Abs (λ1) (10 mm)";
				lblAbsorbance_600.Text = "Abs 600 nm (10 mm)";
				lblAbsorbance_600.Left = lblWave.Right - lblAbsorbance_600.PreferredWidth;
				gridRecord.Columns [7].HeaderText = "Abs 600 nm (10 mm)";

				gridRecord.Columns [8].Visible = false;

				Global.Variables.dilutionRate = 1;
				gridRecord.Refresh ();
				Global.Variables.fileExtension = "6.cell";

				//initial
				tmrThermalMonitor.Enabled = false;
				// Leaving Cuvette mode stops heating monitoring and resets heat and stirring.
				// Setting these controls raises chkTemperature_CheckedChanged and
				// optStirSpeed_Changed, which send the off commands to the hardware.
				btnBlank.Enabled = true;
				chkTemperature.Checked = false;
				optStirSpeed_None.Checked = true;
				pnlMessage.Visible = false;
			}

			Global.Variables.bgImage_Blank = Global.Functions.Coordinate_System ((float)nmcMaxAbsorbance.Value);
			picSpectrum.Image = Global.Variables.bgImage_Blank;
			Global.Variables.bgImage_Chart = Global.Variables.bgImage_Blank;
			// The optic path list and the dilution edit group work only in Cuvette mode.
			cboOpticPath.Enabled = chkCuvette.Checked;
			grpDilutionEdit.Enabled = chkCuvette.Checked;
			this.Cursor = Cursors.Arrow;

		}

		/// <summary>
		/// Switches between High Concentration and Normal mode with the same clear-or-revert step
		/// as the other mode handlers. Outside history view it calls MoveTo(5) or MoveTo(2) and
		/// records the result in m_atHome. It also changes the axis range: Maximum 500 with value
		/// 100 in High Concentration, and Maximum 100 with value 10 in Normal.
		/// </summary>
		private void chkHigh_Concentration_CheckedChanged (object sender, EventArgs e)
		{
			Global.Variables.nameCurrentMethod = System.Reflection.
				MethodBase.GetCurrentMethod ().Name;
			if (m_numberRecords != 0) {
				if (m_cancel) {
					return;
				}
				btnClearData_Click (sender, e);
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

			if (chkHigh_Concentration.Checked) {
				Global.Variables.archiveCurve.Acquisition_Mod = "High Concentration";
				if (!Global.Variables.viewHistory) {
					lblAction.Text = "Change measure path, please wait...";
					lblScanType.Visible = false;
					pnlMessage.Visible = true;
					Application.DoEvents ();
					// The message panel is painted before the move because MoveTo blocks the UI.
					Global.Variables.myGPIO.MoveTo (5);

					m_atHome = false;
				}

				chkCuvette.Enabled = false;
				gridRecord.Columns [6].HeaderText = "Abs (λ1) (10 mm) - High";
				gridRecord.Columns [7].HeaderText = "Abs 600 nm (10 mm) - High";
				gridRecord.Refresh ();
				Global.Variables.fileExtension = "6.cell5";

				//high conc mode modify max abs to 100
				nmcMaxAbsorbance.Maximum = 500;
				// Maximum is raised before Value is set, so 100 is accepted. Each assignment
				// raises nmcMaxAbsorbance_ValueChanged, which rebuilds the axes.
				nmcMaxAbsorbance.Value = 100;
			} else {
				Global.Variables.archiveCurve.Acquisition_Mod = "Normal";

				if (!Global.Variables.viewHistory) {
					//resume the position sample with different optic path as normal mode in home position.
					lblAction.Text = "Change measure path, please wait...";
					lblScanType.Visible = false;
					pnlMessage.Visible = true;
					Application.DoEvents ();
					// Returns to position 2; m_atHome then tells the closing handler that no extra
					// move is needed.
					Global.Variables.myGPIO.MoveTo (2);

					m_atHome = true;
				}

				chkCuvette.Enabled = true;
				gridRecord.Columns [6].HeaderText = "Abs (λ1) (10 mm)";
				gridRecord.Columns [7].HeaderText = "Abs 600 nm (10 mm)";
				gridRecord.Refresh ();
				Global.Variables.fileExtension = "6.cell";

				//back to normal mode, modify the max abs to 10
				nmcMaxAbsorbance.Maximum = 100;
				nmcMaxAbsorbance.Value = 10;
			}

			pnlMessage.Visible = false;
			this.Cursor = Cursors.Arrow;
		}

		/// <summary>
		/// Switches between one-curve and overlay display. With overlay on, the checkbox column
		/// appears and Prepare_Spectrum_Curve gets 0 instead of a record key, so the choice of
		/// curves is left to the shared routine together with the multi-line flag. With overlay
		/// off, the selected record is drawn alone.
		/// </summary>
		private void chkMultiLine_CheckedChanged (object sender, EventArgs e)
		{
			Global.Variables.nameCurrentMethod = System.Reflection.
				MethodBase.GetCurrentMethod ().Name;
			// Reads the selected row index; every path below uses it.
			int index = gridRecord.SelectedRows [0].Index;
			if (chkMultiLine.Checked) {
				if (!Convert.ToBoolean (gridRecord.Rows [index].Cells [0].Value)) {
					Global.Variables.isBlankData = true;
					CleanUp_Spectrum_Data ();
				}
				Prepare_Spectrum_Curve (0);
			} else {
				Global.Variables.isBlankData = false;
				// The selected row must be a real record; otherwise the chart is reset to the
				// blank background.
				if ((m_numberRecords > 0) && (m_numberRecords > index)) {
					int id = m_numberRecords - index;
					Prepare_Spectrum_Curve (id);
					// Called directly so that the readouts refresh for the record just drawn.
					nmcWave_ValueChanged (sender, e);
				} else {
					Global.Variables.isBlankData = true;
					CleanUp_Spectrum_Data ();
				}
			}
			// The checkbox column replaces the unnamed column 1 while overlay is on.
			gridRecord.Columns [0].Visible = chkMultiLine.Checked;
			gridRecord.Columns [1].Visible = !chkMultiLine.Checked;
		}

		/// <summary>
		/// Starts or stops cuvette heating. While heating is on, Blank is disabled, Measure is
		/// disabled, and tmrThermalMonitor shows the elapsed time until bit 0 of the GPIO
		/// controller reads 1.
		/// </summary>
		private void chkTemperature_CheckedChanged (object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;

			Global.Variables.nameCurrentMethod = System.Reflection.
				MethodBase.GetCurrentMethod ().Name;
			Global.Functions.LOG (Global.Variables.nameCurrentMethod);

			m_HeatingTime = System.DateTime.Now;
			lblAction.Text = "Heating cuvette, Please wait ... (00 : 00 : 00)";
			lblScanType.Text = "Un-check the Heat to stop.";
			lblScanType.Left = pnlMessage.Width / 2 - lblScanType.Width / 2;
			lblScanType.Visible = chkTemperature.Checked;
			tmrThermalMonitor.Enabled = chkTemperature.Checked;
			if (!tmrThermalMonitor.Enabled) {
				pnlMessage.Visible = false;
			}
			// Measure returns only when heating is off and a blank has already succeeded.
			btnBlank.Enabled = !chkTemperature.Checked;
			btnMeasure.Enabled = !chkTemperature.Checked && m_isBlankDone;

			Application.DoEvents ();
			// The message is painted before ThermalControl is called.
			Global.Variables.myGPIO.ThermalControl (chkTemperature.Checked);
			this.Cursor = Cursors.Arrow;
		}

		/// <summary>
		/// Handles clicks on the overlay checkbox column. Each click toggles that row's inclusion,
		/// redraws the overlay and, when the row is now included, moves the wavelength to that
		/// row's stored value.
		/// </summary>
		private void gridRecord_CellClick (object sender, DataGridViewCellEventArgs e)
		{
			Global.Variables.nameCurrentMethod = System.Reflection.
				MethodBase.GetCurrentMethod ().Name;
			if ((e.RowIndex == -1) || (e.ColumnIndex != 0)) {
				return;
			} else {
				// Placeholder rows have an empty "No." cell; Convert.ToInt32 turns null into 0, so
				// those rows are ignored.
				if (Convert.ToInt32 (gridRecord.Rows [e.RowIndex].Cells [2].Value) <= 0) {
					return;
				}
			}
			if (e.ColumnIndex != 0) {
				return;
			}
			// The checkbox column is read-only, so its value is toggled in code here.
			gridRecord.Rows [e.RowIndex].Cells [0].Value =
				!Convert.ToBoolean (gridRecord.Rows [e.RowIndex].Cells [0].Value);

			Global.Variables.isBlankData = false;
			if (!Convert.ToBoolean (gridRecord.Rows [e.RowIndex].Cells [0].Value)) {
				CleanUp_Spectrum_Data ();
				Global.Variables.isBlankData = true;
			}
			// The overlay is redrawn after every toggle, and the clicked record becomes the
			// current curve.
			Prepare_Spectrum_Curve (0);
			Global.Variables.myCurveArray = Global.Variables.curveDictionary [m_numberRecords - e.RowIndex].Data_1;

			// Convert.ToInt32 turns the stored wavelength cell into a whole number for the
			// control. The readout handler is then called explicitly in case the value did not
			// change.
			if (Convert.ToBoolean (gridRecord.Rows [e.RowIndex].Cells [0].Value)) {
				nmcWave.Value = Convert.ToInt32 (gridRecord.Rows [e.RowIndex].Cells [5].Value);
				nmcWave_ValueChanged (sender, e);
			}
		}

		/// <summary>
		/// Handling DataError keeps the grid from showing its default error dialog; with an empty
		/// body, cell format errors are ignored.
		/// </summary>
		private void gridRecord_DataError (object sender, DataGridViewDataErrorEventArgs e)
		{

		}

		/// <summary>
		/// Draws and reads out the newly selected record. A placeholder row, or a row left out of
		/// the overlay, resets the chart first; export is enabled only for real records.
		/// </summary>
		private void gridRecord_SelectionChanged (object sender, EventArgs e)
		{
			Global.Variables.nameCurrentMethod = System.Reflection.
				MethodBase.GetCurrentMethod ().Name;
			if (m_numberRecords == 0 || gridRecord.SelectedRows.Count == 0) {
				return;
			}


			int index = gridRecord.SelectedRows [0].Index;
			int id = 0;
			Global.Variables.isBlankData = false;

			// Resets the chart when the row is a placeholder, or when overlay is on and this row's
			// box is unchecked.
			if ((index >= m_numberRecords) ||
			    (chkMultiLine.Checked &&
			    (gridRecord.Rows [index].Cells [0].Value != null) &&
			    !Convert.ToBoolean (gridRecord.Rows [index].Cells [0].Value))) {
				Global.Variables.isBlankData = true;
				CleanUp_Spectrum_Data ();
			}

			// Converts the row index to a record key; for a placeholder row the key is 0 or
			// negative and is not used below.
			id = m_numberRecords - index;
			if (chkMultiLine.Checked) {
				Prepare_Spectrum_Curve (0);
			}
			if (index < m_numberRecords) {
				Prepare_Spectrum_Curve (id);
				Global.Variables.myCurveArray = Global.Variables.curveDictionary [id].Data_1;
				if (gridRecord.Rows [index].Cells [5].Value != null) {
					nmcWave.Value = Convert.ToInt32 (gridRecord.Rows [index].Cells [5].Value);
				}
			}

			btnCurveDataExport.Enabled = index < m_numberRecords;
			// Called explicitly because setting nmcWave.Value to its current value raises no
			// event.
			nmcWave_ValueChanged (sender, e);

		}

		/// <summary>
		/// Keeps the axis step suited to the scale. Steps are 0.5 below 10, 1 up to 30, 2 up to 60,
		/// 5 up to 90, 10 up to 200 and 20 above. Stepping up from a tier edge jumps to the next
		/// tier's step: at 10 with step 0.5, pressing up gives 10.5, which is replaced by 11 with
		/// step 1. The axes are then rebuilt and the selected record redrawn.
		/// </summary>
		private void nmcMaxAbsorbance_ValueChanged (object sender, EventArgs e)
		{
			Global.Variables.nameCurrentMethod = System.Reflection.
				MethodBase.GetCurrentMethod ().Name;
			if (Global.Variables.isFormLoading) {
				return;
			}
			//auto adjust
			if (m_ChangeSteps == true) {
				// A nested event from this handler changing Value clears the flag and returns, so
				// the outer call finishes the adjustment.
				m_ChangeSteps = !m_ChangeSteps;
				return;
			}
			// Going down, the tier of the new value sets the step. Example: 10 with step 1 goes
			// down to 9, and 9 < 10 − 0.5 switches the step to 0.5, so the next press gives 8.5.
			if (m_nmcMaxAbsorbanceValue > (float)nmcMaxAbsorbance.Value) {
				m_ChangeSteps = true;
				if (nmcMaxAbsorbance.Value < 10) {
					if ((float)nmcMaxAbsorbance.Value < (m_nmcMaxAbsorbanceValue - 0.5f)) {
						nmcMaxAbsorbance.Increment = 0.5M;
					} else if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment > nmcMaxAbsorbance.Value &&
					           nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment != 0) {
						nmcMaxAbsorbance.Value -= nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment;
						nmcMaxAbsorbance.Value += nmcMaxAbsorbance.Increment;
					}
				} else if ((m_nmcMaxAbsorbanceValue == 10) &&
				           (m_nmcMaxAbsorbanceValue - (float)nmcMaxAbsorbance.Value == (float)nmcMaxAbsorbance.Increment)) {
					nmcMaxAbsorbance.Value = 9.5M;
					nmcMaxAbsorbance.Increment = 0.5M;
				} else if (nmcMaxAbsorbance.Value < 30) {
					if ((float)nmcMaxAbsorbance.Value < (m_nmcMaxAbsorbanceValue - 1.0)) {
						nmcMaxAbsorbance.Increment = 1.0M;
					} else if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment > nmcMaxAbsorbance.Value &&
					           nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment != 0) {
						nmcMaxAbsorbance.Value -= nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment;
						nmcMaxAbsorbance.Value += nmcMaxAbsorbance.Increment;
					}
				} else if ((m_nmcMaxAbsorbanceValue == 30) &&
				           (m_nmcMaxAbsorbanceValue - (float)nmcMaxAbsorbance.Value == (float)nmcMaxAbsorbance.Increment)) {
					nmcMaxAbsorbance.Value = 29.0M;
					nmcMaxAbsorbance.Increment = 1.0M;
				} else if (nmcMaxAbsorbance.Value < 60) {
					if ((float)nmcMaxAbsorbance.Value < (m_nmcMaxAbsorbanceValue - 2.0)) {
						nmcMaxAbsorbance.Increment = 2.0M;
					} else if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment > nmcMaxAbsorbance.Value &&
					           nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment != 0) {
						nmcMaxAbsorbance.Value -= nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment;
						nmcMaxAbsorbance.Value += nmcMaxAbsorbance.Increment;
					}
				} else if ((m_nmcMaxAbsorbanceValue == 60) &&
				           (m_nmcMaxAbsorbanceValue - (float)nmcMaxAbsorbance.Value == (float)nmcMaxAbsorbance.Increment)) {
					nmcMaxAbsorbance.Value = 58.0M;
					nmcMaxAbsorbance.Increment = 2.0M;
				} else if (nmcMaxAbsorbance.Value < 90) {
					if ((float)nmcMaxAbsorbance.Value < (m_nmcMaxAbsorbanceValue - 5.0)) {
						nmcMaxAbsorbance.Increment = 5.0M;
					} else if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment > nmcMaxAbsorbance.Value &&
					           nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment != 0) {
						nmcMaxAbsorbance.Value -= nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment;
						nmcMaxAbsorbance.Value += nmcMaxAbsorbance.Increment;
					}
				} else if ((m_nmcMaxAbsorbanceValue == 90) &&
				           (m_nmcMaxAbsorbanceValue - (float)nmcMaxAbsorbance.Value == (float)nmcMaxAbsorbance.Increment)) {
					nmcMaxAbsorbance.Value = 85.0M;
					nmcMaxAbsorbance.Increment = 5.0M;
				} else if (nmcMaxAbsorbance.Value < 200) {
					if ((float)nmcMaxAbsorbance.Value < (m_nmcMaxAbsorbanceValue - 10.0)) {
						nmcMaxAbsorbance.Increment = 10.0M;
					} else if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment > nmcMaxAbsorbance.Value &&
					           nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment != 0) {
						nmcMaxAbsorbance.Value -= nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment;
						nmcMaxAbsorbance.Value += nmcMaxAbsorbance.Increment;
					}
				} else if ((m_nmcMaxAbsorbanceValue == 200) &&
				           (m_nmcMaxAbsorbanceValue - (float)nmcMaxAbsorbance.Value == (float)nmcMaxAbsorbance.Increment)) {
					nmcMaxAbsorbance.Value = 190.0M;
					nmcMaxAbsorbance.Increment = 10.0M;
				} else if (nmcMaxAbsorbance.Value < 500) {
					if ((float)nmcMaxAbsorbance.Value < (m_nmcMaxAbsorbanceValue - 20.0)) {
						nmcMaxAbsorbance.Increment = 20.0M;
					} else if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment > nmcMaxAbsorbance.Value &&
					           nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment != 0) {
						nmcMaxAbsorbance.Value -= nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment;
						nmcMaxAbsorbance.Value += nmcMaxAbsorbance.Increment;
					}
				} else if ((m_nmcMaxAbsorbanceValue == 500) &&
				           (m_nmcMaxAbsorbanceValue - (float)nmcMaxAbsorbance.Value == (float)nmcMaxAbsorbance.Increment)) {
					nmcMaxAbsorbance.Value = 480.0M;
					nmcMaxAbsorbance.Increment = 20.0M;
				}
				m_ChangeSteps = false;
			} else if (m_nmcMaxAbsorbanceValue < (float)nmcMaxAbsorbance.Value) {
				m_ChangeSteps = true;
				if ((m_nmcMaxAbsorbanceValue == 200) &&
				    ((float)(nmcMaxAbsorbance.Value - nmcMaxAbsorbance.Increment) == m_nmcMaxAbsorbanceValue)) {
					nmcMaxAbsorbance.Value = 220M;
					nmcMaxAbsorbance.Increment = 20.0M;
				} else if (nmcMaxAbsorbance.Value > 200) {
					if ((float)(nmcMaxAbsorbance.Value - 20) > m_nmcMaxAbsorbanceValue) {
						nmcMaxAbsorbance.Increment = 20.0M;
					} else if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment > nmcMaxAbsorbance.Value &&
					           nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment != 0) {
						nmcMaxAbsorbance.Value -= nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment;
					}
				} else if ((m_nmcMaxAbsorbanceValue == 90) &&
				           ((float)(nmcMaxAbsorbance.Value - nmcMaxAbsorbance.Increment) == m_nmcMaxAbsorbanceValue)) {
					nmcMaxAbsorbance.Value = 100M;
					nmcMaxAbsorbance.Increment = 10.0M;
				} else if (nmcMaxAbsorbance.Value > 90) {
					if ((float)(nmcMaxAbsorbance.Value - 10) > m_nmcMaxAbsorbanceValue) {
						nmcMaxAbsorbance.Increment = 10.0M;
					} else if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment > nmcMaxAbsorbance.Value &&
					           nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment != 0) {
						nmcMaxAbsorbance.Value -= nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment;
					}
				} else if ((m_nmcMaxAbsorbanceValue == 60) &&
				           ((float)(nmcMaxAbsorbance.Value - nmcMaxAbsorbance.Increment) == m_nmcMaxAbsorbanceValue)) {
					nmcMaxAbsorbance.Value = 65M;
					nmcMaxAbsorbance.Increment = 5.0M;
				} else if (nmcMaxAbsorbance.Value > 60) {
					if ((float)(nmcMaxAbsorbance.Value - 5) > m_nmcMaxAbsorbanceValue) {
						nmcMaxAbsorbance.Increment = 5.0M;
					} else if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment > nmcMaxAbsorbance.Value &&
					           nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment != 0) {
						nmcMaxAbsorbance.Value -= nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment;
					}
				} else if ((m_nmcMaxAbsorbanceValue == 30) &&
				           ((float)(nmcMaxAbsorbance.Value - nmcMaxAbsorbance.Increment) == m_nmcMaxAbsorbanceValue)) {
					nmcMaxAbsorbance.Value = 32M;
					nmcMaxAbsorbance.Increment = 2.0M;
				} else if (nmcMaxAbsorbance.Value > 30) {
					if ((float)(nmcMaxAbsorbance.Value - 2) > m_nmcMaxAbsorbanceValue) {
						nmcMaxAbsorbance.Increment = 2.0M;
					} else if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment > nmcMaxAbsorbance.Value &&
					           nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment != 0) {
						nmcMaxAbsorbance.Value -= nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment;
					}
				} else if ((m_nmcMaxAbsorbanceValue == 10) &&
				           ((float)(nmcMaxAbsorbance.Value - nmcMaxAbsorbance.Increment) == m_nmcMaxAbsorbanceValue)) {
					nmcMaxAbsorbance.Value = 11M;
					nmcMaxAbsorbance.Increment = 1.0M;
				} else if (nmcMaxAbsorbance.Value > 10) {
					if ((float)(nmcMaxAbsorbance.Value - 1.0M) > m_nmcMaxAbsorbanceValue) {
						nmcMaxAbsorbance.Increment = 1.0M;
					} else if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment > nmcMaxAbsorbance.Value &&
					           nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment != 0) {
						nmcMaxAbsorbance.Value -= nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment;
					}
				} else if ((m_nmcMaxAbsorbanceValue == 1) &&
				           ((float)(nmcMaxAbsorbance.Value - nmcMaxAbsorbance.Increment) == m_nmcMaxAbsorbanceValue)) {
					nmcMaxAbsorbance.Value = 1.5M;
					nmcMaxAbsorbance.Increment = 0.5M;
				}
				m_ChangeSteps = false;
			}

			// The final value, after any snapping, becomes the reference for the next direction
			// check.
			m_nmcMaxAbsorbanceValue = (float)nmcMaxAbsorbance.Value;

			// The axes are rebuilt for every value change, so the scale on screen always matches
			// the control.
			Global.Variables.bgImage_Blank =
				Global.Functions.Coordinate_System (Convert.ToSingle (nmcMaxAbsorbance.Value));
			picSpectrum.Image = Global.Variables.bgImage_Blank;
			Global.Variables.bgImage_Chart = Global.Variables.bgImage_Blank;

			// Redraws the selected record on the new axes, if it is a real record.
			int index = gridRecord.SelectedRows [0].Index;
			int id = 0;

			if ((m_numberRecords > 0) && (m_numberRecords > index)) {
				id = m_numberRecords - index;
				Prepare_Spectrum_Curve (id);
				Global.Variables.myCurveArray = Global.Variables.curveDictionary [id].Data_1;
			}

			picSpectrum.Refresh ();

		}

		/// <summary>
		/// Reads the selected record's absorbance at the chosen wavelength, shows it to three
		/// decimals, and writes the wavelength and value back to grid cells 5 and 6. The chart is
		/// always repainted so that the cross marker moves even when no record is shown.
		/// </summary>
		private void nmcWave_ValueChanged (object sender, EventArgs e)
		{
			Global.Variables.nameCurrentMethod = System.Reflection.
				MethodBase.GetCurrentMethod ().Name;
			if ((m_numberRecords > 0) && (!Global.Variables.isBlankData)) {
				int index = gridRecord.SelectedRows [0].Index;
				if ((m_numberRecords > index) && (gridRecord.Rows [index].Cells [3].Value != null)) {
					// WavelengthToPixel converts nm to a curve index; the value comes from the
					// stored Data_1, not from the chart.
					int pixelIndex = Global.Functions.WavelengthToPixel (Convert.ToInt32 (nmcWave.Value));
					double absValue = Global.Variables.curveDictionary [m_numberRecords - index].Data_1 [pixelIndex];
					txtAbsorbance.Text = string.Format ("{0:F3}", absValue);
					txtSampleID.Text = gridRecord.Rows [index].Cells [3].Value.ToString ();
					txtIDNumber.Text = gridRecord.Rows [index].Cells [4].Value.ToString ();

					// Writing back keeps the grid row's wavelength and Abs (λ1) in step with the
					// readouts. Abs 600 is only read, because btnReCalculate_Click may have
					// changed it.
					gridRecord.Rows [index].Cells [5].Value = nmcWave.Value;
					gridRecord.Rows [index].Cells [6].Value = txtAbsorbance.Text;
					txtAbsorbance_600.Text = gridRecord.Rows [index].Cells [7].Value.ToString ();
				}
			}
			picSpectrum.Refresh ();
		}

		void optStirSpeed_Changed (object sender, EventArgs e)
		{
			Global.Variables.nameCurrentMethod = System.Reflection.
				MethodBase.GetCurrentMethod ().Name;
			// One handler serves all three stir buttons. Each test acts only when the event came
			// from a button other than the checked one, so the command follows the button that is
			// now checked: Low sends 1, High sends 2 and None sends 0.
			if (optStirSpeed_Low.Checked && (((RadioButton)sender).Text != optStirSpeed_Low.Text)) {
				Global.Variables.myGPIO.StirControl (1);
				return;
			}
			if (optStirSpeed_High.Checked && (((RadioButton)sender).Text != optStirSpeed_High.Text)) {
				Global.Variables.myGPIO.StirControl (2);
				return;
			}
			if (optStirSpeed_None.Checked && (((RadioButton)sender).Text != optStirSpeed_None.Text)) {
				Global.Variables.myGPIO.StirControl (0);
				return;
			}
		}

		/// <summary>
		/// Outside a drag, it tests whether the pointer is on the wavelength marker and shows a
		/// split cursor when it is. During a drag, the pointer position sets the wavelength, which
		/// raises nmcWave_ValueChanged.
		/// </summary>
		private void picSpectrum_MouseMove (object sender, MouseEventArgs e)
		{
			Global.Variables.nameCurrentMethod = System.Reflection.
				MethodBase.GetCurrentMethod ().Name;
			Point mousePoint = new Point (e.X, e.Y);
			if (!Global.Variables.isInNavigationMode) {
				Global.Variables.isNavigationAvailable =
					Global.Functions.IsMouseOnIndication (mousePoint, (float)nmcWave.Value);
			} else {
				float newWave = Global.Functions.Get_Wavelength (mousePoint);
				nmcWave.Value = (decimal)newWave;
			}
			if (Global.Variables.isNavigationAvailable) {
				picSpectrum.Cursor = Cursors.VSplit;
			} else {
				picSpectrum.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// A drag starts only with the left button while the pointer is on the marker.
		/// </summary>
		private void picSpectrum_MouseDown (object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left && Global.Variables.isNavigationAvailable) {
				Global.Variables.isLeftButtonDown = true;
				Global.Variables.isInNavigationMode = true;
			}
		}

		/// <summary>
		/// Any button release ends the drag.
		/// </summary>
		private void picSpectrum_MouseUp (object sender, MouseEventArgs e)
		{
			Global.Variables.isLeftButtonDown = false;
			Global.Variables.isInNavigationMode = false;
		}

		/// <summary>
		/// Draws the cross marker over the chart at the current wavelength and axis maximum on
		/// every repaint.
		/// </summary>
		private void picSpectrum_Paint (object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Global.Functions.Cross_Indication (e.Graphics,
				(float)nmcWave.Value, (float)nmcMaxAbsorbance.Value);
		}

		/// <summary>
		/// Shows the new-blank notice once more than 30 minutes have passed since m_blankTime, then
		/// stops the timer until the next blank restarts it.
		/// </summary>
		private void tmrBlank_TimeOut_Tick (object sender, EventArgs e)
		{
			if (Global.Functions.Diff_Time (Microsoft.VisualBasic.DateInterval.Minute, m_blankTime) > 30) {
				tmrBlank_TimeOut.Enabled = false;
				lblBlank_TimeOut.Visible = true;

			}
		}

		private void tmrClock_Tick (object sender, EventArgs e)
		{
			lblClock.Text = DateTime.Now.ToString ("yyyy/MM/dd HH:mm:ss");
		}

		/// <summary>
		/// Updates the elapsed heating time on each tick. When bit 0 of the GPIO controller reads
		/// 1, it stops, hides the panel and re-enables Blank. Measure stays disabled until the next
		/// blank.
		/// </summary>
		private void tmrThermalMonitor_Tick (object sender, EventArgs e)
		{
			string timeString = Global.Functions.Elapse (m_HeatingTime);
			lblAction.Text = "Heating cuvette, Please wait ... (" + timeString + ")";
			pnlMessage.Visible = true;
			if (Global.Variables.gpioController.getValueBit (0) == 1)
			{
				tmrThermalMonitor.Enabled = false;
				btnBlank.Enabled = true;
				pnlMessage.Visible = false;
			}
		}

		#endregion

		#region Checking valid data

		/// <summary>
		/// Allows only digits, one decimal point and backspace (char 8) in the dilution rate box.
		/// </summary>
		private void Decimal_TextBox_KeyPress (object sender, KeyPressEventArgs e)
		{
			Global.Variables.nameCurrentMethod = System.Reflection.
				MethodBase.GetCurrentMethod ().Name;
			if (!Microsoft.VisualBasic.Information.IsNumeric (e.KeyChar)) {
				if (e.KeyChar.ToString () != "." && e.KeyChar != '.' && e.KeyChar != 8)
					e.Handled = true;
			}
			// A second "." is rejected when the text already has one.
			if (e.KeyChar.ToString () == "." && ((TextBox)sender).Text.IndexOf (".") != -1)
				e.Handled = true;
		}

		/// <summary>
		/// Normalizes the dilution rate when focus leaves the box: text that does not parse,
		/// including an empty box, becomes 1, and so does 0. "2.50" is written back as "2.5".
		/// </summary>
		private void Decimal_TextBox_Leave (object sender, EventArgs e)
		{
			float rate;
			try {
				rate = Convert.ToSingle (((TextBox)sender).Text);
				if (rate == 0)
					rate = 1;
			} catch (FormatException) {
				rate = 1;
			}
			((TextBox)sender).Text = rate.ToString ();
		}

		#endregion

		#region Data process functions

		/// <summary>
		/// Resets the record count (passed by reference), the grid panels and the chart through the
		/// shared presentation routine.
		/// </summary>
		void formInitialization ()
		{
			Global.Variables.nameCurrentMethod = System.Reflection.
				MethodBase.GetCurrentMethod ().Name;
			Global.Functions.DataPresentation_Form_Initialization (ref m_numberRecords,
				panelButton, panelData, gridRecord, picSpectrum);
		}

		/// <summary>
		/// Fills the grid row and readouts for one record at the current wavelength. The bool
		/// result becomes m_showRecommendation in btnMeasure_Click.
		/// </summary>
		private bool Update_Displaying (int curveID)
		{
			return Global.Functions.DataPresentation_Refresh_Data (curveID,
				m_numberRecords, (int)nmcWave.Value, panelData,
				gridRecord, "None", "None", this);
		}

		/// <summary>
		/// Passes the overlay state to the shared curve drawing routine. It does nothing when there
		/// are no records, so callers need not check.
		/// </summary>
		private void Prepare_Spectrum_Curve (int curveID)
		{
			Global.Variables.nameCurrentMethod = System.Reflection.
				MethodBase.GetCurrentMethod ().Name;
			if (m_numberRecords == 0) {
				return;
			}
			Global.Functions.DataPresentation_Refresh_Curve (curveID,
				m_numberRecords, chkMultiLine.Checked, pnlMessage,
				picSpectrum, gridRecord);
		}

		#endregion

		#region Graphics components

		/// <summary>
		/// Puts the empty axes back, clears both absorbance readouts and lets the window repaint at
		/// once.
		/// </summary>
		private	void CleanUp_Spectrum_Data ()
		{
			picSpectrum.Image = Global.Variables.bgImage_Blank;
			Global.Variables.bgImage_Chart = picSpectrum.Image;
			txtAbsorbance.Text = "";
			txtAbsorbance_600.Text = "";
			Application.DoEvents ();
		}

		#endregion

		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The horizontal split container: the chart, data and button panels are in the top pane
		/// and the record grid is in the bottom pane.
		/// </summary>
		private System.Windows.Forms.SplitContainer spcRecord;
		internal System.Windows.Forms.DataGridView gridRecord;
		private System.Windows.Forms.Panel panelChart;
		private System.Windows.Forms.Panel panelData;
		private System.Windows.Forms.Panel panelButton;
		internal System.Windows.Forms.PictureBox picSpectrum;
		internal System.Windows.Forms.Label lblClock;
		internal System.Windows.Forms.NumericUpDown nmcMaxAbsorbance;
		internal System.Windows.Forms.CheckBox CheckHelpOn;
		internal System.Windows.Forms.Button btnExit;
		internal System.Windows.Forms.Button btnClearData;
		internal System.Windows.Forms.Button btnBlank;
		internal System.Windows.Forms.Button btnSaveGraphic;
		internal System.Windows.Forms.Button btnReport;
		internal System.Windows.Forms.Button btnMeasure;
		internal System.Windows.Forms.NumericUpDown nmcWave;
		internal System.Windows.Forms.Label Label35;
		internal System.Windows.Forms.Label lblWave;
		internal System.Windows.Forms.TextBox txtAbsorbance_600;
		internal System.Windows.Forms.Label lblAbsorbance;
		internal System.Windows.Forms.TextBox txtIDNumber;
		internal System.Windows.Forms.TextBox txtSampleID;
		internal System.Windows.Forms.TextBox txtAbsorbance;
		internal System.Windows.Forms.Label lblAbsorbance_600;
		private System.Windows.Forms.CheckBox chkCuvette;
		private System.Windows.Forms.CheckBox chkHigh_Concentration;
		private System.Windows.Forms.Panel pnlHigh_Concentration;
		internal System.Windows.Forms.Label lblHighConc_Recommention;
		private System.Windows.Forms.GroupBox grpCuvette;
		private System.Windows.Forms.GroupBox groupBox2;
		internal System.Windows.Forms.RadioButton optStirSpeed_None;
		internal System.Windows.Forms.RadioButton optStirSpeed_Low;
		internal System.Windows.Forms.RadioButton optStirSpeed_High;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckBox chkTemperature;
		private System.Windows.Forms.Label lblBlank_TimeOut;
		internal System.Windows.Forms.Panel pnlMessage;
		internal System.Windows.Forms.Label lblScanType;
		internal System.Windows.Forms.Label lblAction;
		private System.Windows.Forms.ComboBox cboOpticPath;
		private System.Windows.Forms.Timer tmrClock;
		private System.Windows.Forms.Timer tmrBlank_TimeOut;
		private System.Windows.Forms.Timer tmrThermalMonitor;
		internal System.Windows.Forms.TextBox txtDilutionRate;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel pnlCuvette;
		private System.Windows.Forms.GroupBox grpDilutionEdit;
		private System.Windows.Forms.TextBox txtDilutionRate_New;
		private System.Windows.Forms.Button btnReCalculate;
		internal System.Windows.Forms.CheckBox chkMultiLine;
		private System.Windows.Forms.Button btnCurveDataExport;

		/// <summary>
		/// Disposes the designer's component container, which holds the three timers, and then the
		/// base form.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose ();
			}
			base.Dispose (disposing);
		}

		/// <summary>
		/// Builds and lays out every control and wires its events. Layout is suspended and
		/// initialization opened first, then resumed and closed at the end, so positions and values
		/// are applied in one pass.
		/// </summary>
		private void InitializeComponent ()
		{
			this.components = new System.ComponentModel.Container ();
			System.Windows.Forms.DataGridViewCellStyle rowHeadersStyle = new System.Windows.Forms.DataGridViewCellStyle ();
			System.Windows.Forms.DataGridViewCellStyle rowsStyle = new System.Windows.Forms.DataGridViewCellStyle ();
			this.spcRecord = new System.Windows.Forms.SplitContainer ();
			this.panelChart = new System.Windows.Forms.Panel ();
			this.pnlMessage = new System.Windows.Forms.Panel ();
			this.lblScanType = new System.Windows.Forms.Label ();
			this.lblAction = new System.Windows.Forms.Label ();
			this.lblBlank_TimeOut = new System.Windows.Forms.Label ();
			this.lblClock = new System.Windows.Forms.Label ();
			this.nmcMaxAbsorbance = new System.Windows.Forms.NumericUpDown ();
			this.CheckHelpOn = new System.Windows.Forms.CheckBox ();
			this.picSpectrum = new System.Windows.Forms.PictureBox ();
			this.panelData = new System.Windows.Forms.Panel ();
			this.nmcWave = new System.Windows.Forms.NumericUpDown ();
			this.Label35 = new System.Windows.Forms.Label ();
			this.lblWave = new System.Windows.Forms.Label ();
			this.txtAbsorbance_600 = new System.Windows.Forms.TextBox ();
			this.lblAbsorbance = new System.Windows.Forms.Label ();
			this.txtIDNumber = new System.Windows.Forms.TextBox ();
			this.txtSampleID = new System.Windows.Forms.TextBox ();
			this.txtAbsorbance = new System.Windows.Forms.TextBox ();
			this.lblAbsorbance_600 = new System.Windows.Forms.Label ();
			this.panelButton = new System.Windows.Forms.Panel ();
			this.btnCurveDataExport = new System.Windows.Forms.Button ();
			this.chkMultiLine = new System.Windows.Forms.CheckBox ();
			this.pnlCuvette = new System.Windows.Forms.Panel ();
			this.chkCuvette = new System.Windows.Forms.CheckBox ();
			this.grpCuvette = new System.Windows.Forms.GroupBox ();
			this.txtDilutionRate = new System.Windows.Forms.TextBox ();
			this.label2 = new System.Windows.Forms.Label ();
			this.cboOpticPath = new System.Windows.Forms.ComboBox ();
			this.groupBox2 = new System.Windows.Forms.GroupBox ();
			this.optStirSpeed_None = new System.Windows.Forms.RadioButton ();
			this.optStirSpeed_Low = new System.Windows.Forms.RadioButton ();
			this.optStirSpeed_High = new System.Windows.Forms.RadioButton ();
			this.label3 = new System.Windows.Forms.Label ();
			this.chkTemperature = new System.Windows.Forms.CheckBox ();
			this.grpDilutionEdit = new System.Windows.Forms.GroupBox ();
			this.txtDilutionRate_New = new System.Windows.Forms.TextBox ();
			this.btnReCalculate = new System.Windows.Forms.Button ();
			this.pnlHigh_Concentration = new System.Windows.Forms.Panel ();
			this.lblHighConc_Recommention = new System.Windows.Forms.Label ();
			this.chkHigh_Concentration = new System.Windows.Forms.CheckBox ();
			this.btnMeasure = new System.Windows.Forms.Button ();
			this.btnSaveGraphic = new System.Windows.Forms.Button ();
			this.btnReport = new System.Windows.Forms.Button ();
			this.btnClearData = new System.Windows.Forms.Button ();
			this.btnBlank = new System.Windows.Forms.Button ();
			this.btnExit = new System.Windows.Forms.Button ();
			this.gridRecord = new System.Windows.Forms.DataGridView ();
			this.tmrClock = new System.Windows.Forms.Timer (this.components);
			this.tmrBlank_TimeOut = new System.Windows.Forms.Timer (this.components);
			this.tmrThermalMonitor = new System.Windows.Forms.Timer (this.components);
			this.spcRecord.Panel1.SuspendLayout ();
			this.spcRecord.Panel2.SuspendLayout ();
			this.spcRecord.SuspendLayout ();
			this.panelChart.SuspendLayout ();
			this.pnlMessage.SuspendLayout ();
			((System.ComponentModel.ISupportInitialize)(this.nmcMaxAbsorbance)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.picSpectrum)).BeginInit ();
			this.panelData.SuspendLayout ();
			((System.ComponentModel.ISupportInitialize)(this.nmcWave)).BeginInit ();
			this.panelButton.SuspendLayout ();
			this.pnlCuvette.SuspendLayout ();
			this.grpCuvette.SuspendLayout ();
			this.groupBox2.SuspendLayout ();
			this.grpDilutionEdit.SuspendLayout ();
			this.pnlHigh_Concentration.SuspendLayout ();
			((System.ComponentModel.ISupportInitialize)(this.gridRecord)).BeginInit ();
			this.SuspendLayout ();
			// 
			// spcRecord
			// 
			this.spcRecord.Dock = System.Windows.Forms.DockStyle.Fill;
			// A fixed splitter keeps the user from resizing the grid pane; formCell_Resize sets
			// its size instead.
			this.spcRecord.IsSplitterFixed = true;
			this.spcRecord.Location = new System.Drawing.Point (0, 0);
			this.spcRecord.Name = "spcRecord";
			this.spcRecord.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.spcRecord.Panel1.Controls.Add (this.panelChart);
			this.spcRecord.Panel1.Controls.Add (this.panelData);
			this.spcRecord.Panel1.Controls.Add (this.panelButton);
			this.spcRecord.Panel2.Controls.Add (this.gridRecord);
			this.spcRecord.Size = new System.Drawing.Size (1018, 737);
			this.spcRecord.SplitterDistance = 620;
			this.spcRecord.TabIndex = 0;
			// 
			// panelChart
			// 
			this.panelChart.Controls.Add (this.pnlMessage);
			this.panelChart.Controls.Add (this.lblBlank_TimeOut);
			this.panelChart.Controls.Add (this.lblClock);
			this.panelChart.Controls.Add (this.nmcMaxAbsorbance);
			this.panelChart.Controls.Add (this.CheckHelpOn);
			this.panelChart.Controls.Add (this.picSpectrum);
			this.panelChart.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelChart.Location = new System.Drawing.Point (240, 0);
			this.panelChart.Name = "panelChart";
			this.panelChart.Size = new System.Drawing.Size (538, 620);
			this.panelChart.TabIndex = 2;
			// 
			// pnlMessage
			// 
			this.pnlMessage.BackColor = System.Drawing.Color.Cyan;
			// The cyan message panel covers the chart while scans, moves or heating run. The
			// handlers show and hide it and change its two labels.
			this.pnlMessage.Controls.Add (this.lblScanType);
			this.pnlMessage.Controls.Add (this.lblAction);
			this.pnlMessage.Location = new System.Drawing.Point (30, 160);
			this.pnlMessage.Name = "pnlMessage";
			this.pnlMessage.Size = new System.Drawing.Size (480, 120);
			this.pnlMessage.TabIndex = 166;
			// 
			// lblScanType
			// 
			this.lblScanType.AutoSize = true;
			this.lblScanType.BackColor = System.Drawing.Color.Transparent;
			this.lblScanType.Font = new System.Drawing.Font ("Arial", 9F);
			this.lblScanType.ForeColor = System.Drawing.Color.Black;
			this.lblScanType.Location = new System.Drawing.Point (14, 93);
			this.lblScanType.Name = "lblScanType";
			this.lblScanType.Size = new System.Drawing.Size (69, 15);
			this.lblScanType.TabIndex = 121;
			this.lblScanType.Text = "Blank Scan";
			this.lblScanType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblScanType.Visible = false;
			// 
			// lblAction
			// 
			this.lblAction.BackColor = System.Drawing.Color.Transparent;
			this.lblAction.Font = new System.Drawing.Font ("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.lblAction.ForeColor = System.Drawing.Color.Black;
			this.lblAction.Location = new System.Drawing.Point (3, 44);
			this.lblAction.Name = "lblAction";
			this.lblAction.Size = new System.Drawing.Size (475, 30);
			this.lblAction.TabIndex = 119;
			this.lblAction.Text = "Collecting Data ...";
			this.lblAction.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblBlank_TimeOut
			// 
			this.lblBlank_TimeOut.AutoSize = true;
			this.lblBlank_TimeOut.BackColor = System.Drawing.Color.Aqua;
			this.lblBlank_TimeOut.Location = new System.Drawing.Point (109, 15);
			this.lblBlank_TimeOut.Name = "lblBlank_TimeOut";
			this.lblBlank_TimeOut.Size = new System.Drawing.Size (351, 15);
			this.lblBlank_TimeOut.TabIndex = 127;
			this.lblBlank_TimeOut.Text = "It is recommended that a new blank be taken every 30 minutes.";
			this.lblBlank_TimeOut.Visible = false;
			// 
			// lblClock
			// 
			this.lblClock.AutoSize = true;
			this.lblClock.BackColor = System.Drawing.SystemColors.Window;
			this.lblClock.Font = new System.Drawing.Font ("Arial", 9F);
			this.lblClock.Location = new System.Drawing.Point (470, 15);
			this.lblClock.Name = "lblClock";
			this.lblClock.Size = new System.Drawing.Size (38, 15);
			this.lblClock.TabIndex = 126;
			this.lblClock.Text = "Clock";
			this.lblClock.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// nmcMaxAbsorbance
			// 
			this.nmcMaxAbsorbance.DecimalPlaces = 1;
			this.nmcMaxAbsorbance.Font = new System.Drawing.Font ("Arial", 9F);
			this.nmcMaxAbsorbance.Increment = new decimal (new int[] { 5, 0, 0, 65536 });
			this.nmcMaxAbsorbance.Location = new System.Drawing.Point (21, 7);
			// Minimum 1 is the lowest value for the absorbance axis maximum.
			this.nmcMaxAbsorbance.Minimum = new decimal (new int[] { 1, 0, 0, 0 });
			this.nmcMaxAbsorbance.Name = "nmcMaxAbsorbance";
			this.nmcMaxAbsorbance.Size = new System.Drawing.Size (51, 21);
			this.nmcMaxAbsorbance.TabIndex = 124;
			// The designer value is assigned before the handler is wired, so it causes no axis
			// rebuild; Load then sets 10 with the loading guard active.
			this.nmcMaxAbsorbance.Value = new decimal (new int[] { 100, 0, 0, 0 });
			this.nmcMaxAbsorbance.ValueChanged += new System.EventHandler (this.nmcMaxAbsorbance_ValueChanged);
			// 
			// CheckHelpOn
			// 
			this.CheckHelpOn.AutoSize = true;
			this.CheckHelpOn.BackColor = System.Drawing.SystemColors.Window;
			this.CheckHelpOn.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F);
			this.CheckHelpOn.Location = new System.Drawing.Point (21, 34);
			this.CheckHelpOn.Name = "CheckHelpOn";
			this.CheckHelpOn.Size = new System.Drawing.Size (65, 17);
			this.CheckHelpOn.TabIndex = 125;
			this.CheckHelpOn.Text = "Help On";
			this.CheckHelpOn.UseVisualStyleBackColor = false;
			this.CheckHelpOn.Visible = false;
			// 
			// picSpectrum
			// 
			this.picSpectrum.BackColor = System.Drawing.SystemColors.Window;
			this.picSpectrum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			// The chart fills the chart panel, so its size follows the window and formCell_Resize
			// reads it to size the drawing window.
			this.picSpectrum.Dock = System.Windows.Forms.DockStyle.Fill;
			this.picSpectrum.Location = new System.Drawing.Point (0, 0);
			this.picSpectrum.Name = "picSpectrum";
			this.picSpectrum.Size = new System.Drawing.Size (538, 620);
			this.picSpectrum.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picSpectrum.TabIndex = 123;
			this.picSpectrum.TabStop = false;
			// Mouse events drive the marker drag, and Paint draws the marker.
			this.picSpectrum.MouseMove += new System.Windows.Forms.MouseEventHandler (this.picSpectrum_MouseMove);
			this.picSpectrum.MouseDown += new System.Windows.Forms.MouseEventHandler (this.picSpectrum_MouseDown);
			this.picSpectrum.Paint += new System.Windows.Forms.PaintEventHandler (this.picSpectrum_Paint);
			this.picSpectrum.MouseUp += new System.Windows.Forms.MouseEventHandler (this.picSpectrum_MouseUp);
			// 
			// panelData
			// 
			this.panelData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelData.Controls.Add (this.nmcWave);
			this.panelData.Controls.Add (this.Label35);
			this.panelData.Controls.Add (this.lblWave);
			this.panelData.Controls.Add (this.txtAbsorbance_600);
			this.panelData.Controls.Add (this.lblAbsorbance);
			this.panelData.Controls.Add (this.txtIDNumber);
			this.panelData.Controls.Add (this.txtSampleID);
			this.panelData.Controls.Add (this.txtAbsorbance);
			this.panelData.Controls.Add (this.lblAbsorbance_600);
			// The data panel is docked to the right and the button panel to the left, each 240
			// wide, so the chart gets the rest of the width.
			this.panelData.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelData.Location = new System.Drawing.Point (778, 0);
			this.panelData.Name = "panelData";
			this.panelData.Size = new System.Drawing.Size (240, 620);
			this.panelData.TabIndex = 1;
			// 
			// nmcWave
			// 
			this.nmcWave.Font = new System.Drawing.Font ("Arial", 9F);
			this.nmcWave.Location = new System.Drawing.Point (160, 60);
			// These bounds are replaced in Load with the chart's 220–850 nm range.
			this.nmcWave.Maximum = new decimal (new int[] { 800, 0, 0, 0 });
			this.nmcWave.Minimum = new decimal (new int[] { 200, 0, 0, 0 });
			this.nmcWave.Name = "nmcWave";
			this.nmcWave.Size = new System.Drawing.Size (60, 21);
			this.nmcWave.TabIndex = 69;
			this.nmcWave.Value = new decimal (new int[] { 600, 0, 0, 0 });
			this.nmcWave.ValueChanged += new System.EventHandler (this.nmcWave_ValueChanged);
			// 
			// Label35
			// 
			this.Label35.AutoSize = true;
			this.Label35.Font = new System.Drawing.Font ("Arial", 9F);
			this.Label35.Location = new System.Drawing.Point (13, 23);
			this.Label35.Name = "Label35";
			this.Label35.Size = new System.Drawing.Size (65, 15);
			this.Label35.TabIndex = 64;
			this.Label35.Text = "Sample ID";
			// 
			// lblWave
			// 
			this.lblWave.AutoSize = true;
			this.lblWave.Font = new System.Drawing.Font ("Arial", 9F);
			this.lblWave.Location = new System.Drawing.Point (102, 62);
			this.lblWave.Name = "lblWave";
			this.lblWave.Size = new System.Drawing.Size (48, 15);
			this.lblWave.TabIndex = 63;
			this.lblWave.Text = "(λ1) nm";
			// 
			// txtAbsorbance_600
			// 
			this.txtAbsorbance_600.BackColor = System.Drawing.SystemColors.Window;
			this.txtAbsorbance_600.Font = new System.Drawing.Font ("Arial", 9F);
			this.txtAbsorbance_600.Location = new System.Drawing.Point (160, 140);
			this.txtAbsorbance_600.Name = "txtAbsorbance_600";
			// The readouts are read-only; only the code fills them.
			this.txtAbsorbance_600.ReadOnly = true;
			this.txtAbsorbance_600.Size = new System.Drawing.Size (60, 21);
			this.txtAbsorbance_600.TabIndex = 68;
			// 
			// lblAbsorbance
			// 
			this.lblAbsorbance.AutoSize = true;
			this.lblAbsorbance.Font = new System.Drawing.Font ("Arial", 9F);
			this.lblAbsorbance.Location = new System.Drawing.Point (49, 103);
			this.lblAbsorbance.Name = "lblAbsorbance";
			this.lblAbsorbance.Size = new System.Drawing.Size (101, 15);
			this.lblAbsorbance.TabIndex = 65;
			this.lblAbsorbance.Text = "Abs (λ1) (10 mm)";
			// 
			// txtIDNumber
			// 
			this.txtIDNumber.BackColor = System.Drawing.SystemColors.Window;
			this.txtIDNumber.Font = new System.Drawing.Font ("Arial", 9F);
			this.txtIDNumber.Location = new System.Drawing.Point (180, 20);
			this.txtIDNumber.Name = "txtIDNumber";
			// The ID# box is read-only: its value comes from txtSampleID_TextChanged and from the
			// numbering in btnMeasure_Click.
			this.txtIDNumber.ReadOnly = true;
			this.txtIDNumber.Size = new System.Drawing.Size (40, 21);
			this.txtIDNumber.TabIndex = 62;
			this.txtIDNumber.Text = "0";
			// 
			// txtSampleID
			// 
			this.txtSampleID.Font = new System.Drawing.Font ("Arial", 9F);
			this.txtSampleID.Location = new System.Drawing.Point (84, 20);
			this.txtSampleID.Name = "txtSampleID";
			this.txtSampleID.Size = new System.Drawing.Size (90, 21);
			this.txtSampleID.TabIndex = 61;
			// The default sample name means the Sample ID check in btnMeasure_Click passes without
			// typing.
			this.txtSampleID.Text = "My Sample";
			this.txtSampleID.TextChanged += new System.EventHandler (this.txtSampleID_TextChanged);
			// 
			// txtAbsorbance
			// 
			this.txtAbsorbance.BackColor = System.Drawing.SystemColors.Window;
			this.txtAbsorbance.Font = new System.Drawing.Font ("Arial", 9F);
			this.txtAbsorbance.Location = new System.Drawing.Point (160, 100);
			this.txtAbsorbance.Name = "txtAbsorbance";
			this.txtAbsorbance.ReadOnly = true;
			this.txtAbsorbance.Size = new System.Drawing.Size (60, 21);
			this.txtAbsorbance.TabIndex = 67;
			// 
			// lblAbsorbance_600
			// 
			this.lblAbsorbance_600.AutoSize = true;
			this.lblAbsorbance_600.Font = new System.Drawing.Font ("Arial", 9F);
			this.lblAbsorbance_600.Location = new System.Drawing.Point (27, 143);
			this.lblAbsorbance_600.Name = "lblAbsorbance_600";
			this.lblAbsorbance_600.Size = new System.Drawing.Size (123, 15);
			this.lblAbsorbance_600.TabIndex = 66;
			this.lblAbsorbance_600.Text = "Abs 600 nm (10 mm)";
			// 
			// panelButton
			// 
			this.panelButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelButton.Controls.Add (this.btnCurveDataExport);
			this.panelButton.Controls.Add (this.chkMultiLine);
			this.panelButton.Controls.Add (this.pnlCuvette);
			this.panelButton.Controls.Add (this.pnlHigh_Concentration);
			this.panelButton.Controls.Add (this.btnMeasure);
			this.panelButton.Controls.Add (this.btnSaveGraphic);
			this.panelButton.Controls.Add (this.btnReport);
			this.panelButton.Controls.Add (this.btnClearData);
			this.panelButton.Controls.Add (this.btnBlank);
			this.panelButton.Controls.Add (this.btnExit);
			// Buttons and mode panels are docked to the left; Load shifts the lower controls up
			// when panels are hidden.
			this.panelButton.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelButton.Location = new System.Drawing.Point (0, 0);
			this.panelButton.Name = "panelButton";
			this.panelButton.Size = new System.Drawing.Size (240, 620);
			this.panelButton.TabIndex = 0;
			// 
			// btnCurveDataExport
			// 
			this.btnCurveDataExport.Font = new System.Drawing.Font ("Arial", 9F);
			this.btnCurveDataExport.Location = new System.Drawing.Point (3, 585);
			this.btnCurveDataExport.Name = "btnCurveDataExport";
			this.btnCurveDataExport.Size = new System.Drawing.Size (232, 36);
			this.btnCurveDataExport.TabIndex = 137;
			this.btnCurveDataExport.Text = "Curve Data Export";
			this.btnCurveDataExport.UseVisualStyleBackColor = true;
			this.btnCurveDataExport.Click += new System.EventHandler (this.btnCurveDataExport_Click);
			// 
			// chkMultiLine
			// 
			this.chkMultiLine.AutoSize = true;
			this.chkMultiLine.BackColor = System.Drawing.SystemColors.Control;
			this.chkMultiLine.Font = new System.Drawing.Font ("Arial", 9F);
			this.chkMultiLine.Location = new System.Drawing.Point (15, 555);
			this.chkMultiLine.Name = "chkMultiLine";
			this.chkMultiLine.Size = new System.Drawing.Size (203, 19);
			this.chkMultiLine.TabIndex = 128;
			this.chkMultiLine.Text = "Multiple Sample Spectra Display";
			this.chkMultiLine.UseVisualStyleBackColor = false;
			this.chkMultiLine.CheckedChanged += new System.EventHandler (this.chkMultiLine_CheckedChanged);
			// 
			// pnlCuvette
			// 
			this.pnlCuvette.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlCuvette.Controls.Add (this.chkCuvette);
			this.pnlCuvette.Controls.Add (this.grpCuvette);
			this.pnlCuvette.Controls.Add (this.grpDilutionEdit);
			this.pnlCuvette.Location = new System.Drawing.Point (5, 252);
			this.pnlCuvette.Name = "pnlCuvette";
			this.pnlCuvette.Size = new System.Drawing.Size (228, 295);
			this.pnlCuvette.TabIndex = 125;
			// 
			// chkCuvette
			// 
			this.chkCuvette.AutoSize = true;
			this.chkCuvette.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F);
			this.chkCuvette.Location = new System.Drawing.Point (10, 7);
			this.chkCuvette.Name = "chkCuvette";
			this.chkCuvette.Size = new System.Drawing.Size (87, 17);
			this.chkCuvette.TabIndex = 54;
			this.chkCuvette.Text = "Cuvette Mod";
			this.chkCuvette.UseVisualStyleBackColor = true;
			this.chkCuvette.CheckedChanged += new System.EventHandler (this.chkCuvette_CheckedChanged);
			// 
			// grpCuvette
			// 
			this.grpCuvette.Controls.Add (this.txtDilutionRate);
			this.grpCuvette.Controls.Add (this.label2);
			this.grpCuvette.Controls.Add (this.cboOpticPath);
			this.grpCuvette.Controls.Add (this.groupBox2);
			this.grpCuvette.Controls.Add (this.label3);
			this.grpCuvette.Controls.Add (this.chkTemperature);
			// Cuvette controls start disabled; chkCuvette_CheckedChanged enables them.
			this.grpCuvette.Enabled = false;
			this.grpCuvette.Location = new System.Drawing.Point (5, 25);
			this.grpCuvette.Name = "grpCuvette";
			this.grpCuvette.Size = new System.Drawing.Size (215, 205);
			this.grpCuvette.TabIndex = 124;
			this.grpCuvette.TabStop = false;
			// 
			// txtDilutionRate
			// 
			this.txtDilutionRate.BackColor = System.Drawing.SystemColors.Window;
			this.txtDilutionRate.Font = new System.Drawing.Font ("Arial", 9F);
			this.txtDilutionRate.Location = new System.Drawing.Point (105, 45);
			this.txtDilutionRate.Name = "txtDilutionRate";
			this.txtDilutionRate.Size = new System.Drawing.Size (100, 21);
			this.txtDilutionRate.TabIndex = 126;
			this.txtDilutionRate.Text = "1";
			this.txtDilutionRate.Leave += new System.EventHandler (this.Decimal_TextBox_Leave);
			this.txtDilutionRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler (this.Decimal_TextBox_KeyPress);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font ("Arial", 9F);
			this.label2.Location = new System.Drawing.Point (20, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size (78, 15);
			this.label2.TabIndex = 125;
			this.label2.Text = "Dilution Rate";
			// 
			// cboOpticPath
			// 
			this.cboOpticPath.Enabled = false;
			this.cboOpticPath.Font = new System.Drawing.Font ("Arial", 9F);
			this.cboOpticPath.FormattingEnabled = true;
			// The item order must match the switch in cboOpticPath_SelectedIndexChanged (index 0 =
			// 10 mm … 3 = 1 mm). TextChanged compares against these strings exactly, leading
			// spaces included.
			this.cboOpticPath.Items.AddRange (new object[] {
				"10 mm",
				"  5 mm",
				"  2 mm",
				"  1 mm"});
			this.cboOpticPath.Location = new System.Drawing.Point (105, 15);
			this.cboOpticPath.Name = "cboOpticPath";
			this.cboOpticPath.Size = new System.Drawing.Size (100, 23);
			this.cboOpticPath.TabIndex = 124;
			this.cboOpticPath.Text = "10 mm";
			this.cboOpticPath.SelectedIndexChanged += new System.EventHandler (this.cboOpticPath_SelectedIndexChanged);
			this.cboOpticPath.TextChanged += new System.EventHandler (this.cboOpticPath_TextChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add (this.optStirSpeed_None);
			this.groupBox2.Controls.Add (this.optStirSpeed_Low);
			this.groupBox2.Controls.Add (this.optStirSpeed_High);
			this.groupBox2.Font = new System.Drawing.Font ("Arial", 9F);
			this.groupBox2.Location = new System.Drawing.Point (12, 105);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size (190, 90);
			this.groupBox2.TabIndex = 123;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Stir Control";
			// 
			// optStirSpeed_None
			// 
			this.optStirSpeed_None.AutoSize = true;
			// None starts checked, so stirring is off when the form opens.
			this.optStirSpeed_None.Checked = true;
			this.optStirSpeed_None.Font = new System.Drawing.Font ("Arial", 9F);
			this.optStirSpeed_None.Location = new System.Drawing.Point (15, 23);
			this.optStirSpeed_None.Name = "optStirSpeed_None";
			this.optStirSpeed_None.Size = new System.Drawing.Size (55, 19);
			this.optStirSpeed_None.TabIndex = 126;
			this.optStirSpeed_None.TabStop = true;
			this.optStirSpeed_None.Text = "None";
			this.optStirSpeed_None.UseVisualStyleBackColor = true;
			// All three radio buttons share optStirSpeed_Changed.
			this.optStirSpeed_None.CheckedChanged += new System.EventHandler (this.optStirSpeed_Changed);
			// 
			// optStirSpeed_Low
			// 
			this.optStirSpeed_Low.AutoSize = true;
			this.optStirSpeed_Low.Font = new System.Drawing.Font ("Arial", 9F);
			this.optStirSpeed_Low.Location = new System.Drawing.Point (15, 41);
			this.optStirSpeed_Low.Name = "optStirSpeed_Low";
			this.optStirSpeed_Low.Size = new System.Drawing.Size (148, 19);
			this.optStirSpeed_Low.TabIndex = 124;
			this.optStirSpeed_Low.Text = "Low Speed (150 RPM)";
			this.optStirSpeed_Low.UseVisualStyleBackColor = true;
			this.optStirSpeed_Low.CheckedChanged += new System.EventHandler (this.optStirSpeed_Changed);
			// 
			// optStirSpeed_High
			// 
			this.optStirSpeed_High.AutoSize = true;
			this.optStirSpeed_High.Font = new System.Drawing.Font ("Arial", 9F);
			this.optStirSpeed_High.Location = new System.Drawing.Point (15, 60);
			this.optStirSpeed_High.Name = "optStirSpeed_High";
			this.optStirSpeed_High.Size = new System.Drawing.Size (151, 19);
			this.optStirSpeed_High.TabIndex = 125;
			// The High label ends in a line break. optStirSpeed_Changed compares this same Text
			// property, so the comparison still matches.
			this.optStirSpeed_High.Text = "High Speed (600 RPM)\r\n";
			this.optStirSpeed_High.UseVisualStyleBackColor = true;
			this.optStirSpeed_High.CheckedChanged += new System.EventHandler (this.optStirSpeed_Changed);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font ("Arial", 9F);
			this.label3.Location = new System.Drawing.Point (20, 19);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size (63, 15);
			this.label3.TabIndex = 123;
			this.label3.Text = "Optic Path";
			// 
			// chkTemperature
			// 
			this.chkTemperature.AutoSize = true;
			this.chkTemperature.Font = new System.Drawing.Font ("Arial", 9F);
			this.chkTemperature.Location = new System.Drawing.Point (9, 80);
			this.chkTemperature.Name = "chkTemperature";
			this.chkTemperature.Size = new System.Drawing.Size (94, 19);
			this.chkTemperature.TabIndex = 72;
			this.chkTemperature.Text = "Heat (37 °C)";
			this.chkTemperature.UseVisualStyleBackColor = true;
			this.chkTemperature.CheckedChanged += new System.EventHandler (this.chkTemperature_CheckedChanged);
			// 
			// grpDilutionEdit
			// 
			this.grpDilutionEdit.Controls.Add (this.txtDilutionRate_New);
			this.grpDilutionEdit.Controls.Add (this.btnReCalculate);
			this.grpDilutionEdit.Font = new System.Drawing.Font ("Arial", 9F);
			this.grpDilutionEdit.Location = new System.Drawing.Point (5, 236);
			this.grpDilutionEdit.Name = "grpDilutionEdit";
			this.grpDilutionEdit.Size = new System.Drawing.Size (215, 50);
			this.grpDilutionEdit.TabIndex = 127;
			this.grpDilutionEdit.TabStop = false;
			this.grpDilutionEdit.Text = "Apply  New  Dilution  Rate";
			// 
			// txtDilutionRate_New
			// 
			this.txtDilutionRate_New.Font = new System.Drawing.Font ("Arial", 9F);
			this.txtDilutionRate_New.Location = new System.Drawing.Point (143, 20);
			this.txtDilutionRate_New.Name = "txtDilutionRate_New";
			this.txtDilutionRate_New.Size = new System.Drawing.Size (62, 21);
			this.txtDilutionRate_New.TabIndex = 137;
			// The new-rate box has no KeyPress or Leave handlers; btnReCalculate_Click checks its
			// text with TryParse.
			this.txtDilutionRate_New.Text = "1";
			// 
			// btnReCalculate
			// 
			this.btnReCalculate.Font = new System.Drawing.Font ("Arial", 9F);
			this.btnReCalculate.Location = new System.Drawing.Point (11, 19);
			this.btnReCalculate.Name = "btnReCalculate";
			this.btnReCalculate.Size = new System.Drawing.Size (126, 25);
			this.btnReCalculate.TabIndex = 136;
			this.btnReCalculate.Text = "Re-Calculate";
			this.btnReCalculate.UseVisualStyleBackColor = true;
			this.btnReCalculate.Click += new System.EventHandler (this.btnReCalculate_Click);
			// 
			// pnlHigh_Concentration
			// 
			this.pnlHigh_Concentration.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlHigh_Concentration.Controls.Add (this.lblHighConc_Recommention);
			this.pnlHigh_Concentration.Controls.Add (this.chkHigh_Concentration);
			this.pnlHigh_Concentration.Location = new System.Drawing.Point (4, 188);
			this.pnlHigh_Concentration.Name = "pnlHigh_Concentration";
			this.pnlHigh_Concentration.Size = new System.Drawing.Size (228, 55);
			this.pnlHigh_Concentration.TabIndex = 72;
			// 
			// lblHighConc_Recommention
			// 
			this.lblHighConc_Recommention.AutoSize = true;
			this.lblHighConc_Recommention.Font = new System.Drawing.Font ("Arial", 9F);
			this.lblHighConc_Recommention.Location = new System.Drawing.Point (27, 25);
			this.lblHighConc_Recommention.Name = "lblHighConc_Recommention";
			this.lblHighConc_Recommention.Size = new System.Drawing.Size (96, 15);
			this.lblHighConc_Recommention.TabIndex = 71;
			// Load replaces this text with one built from intRecommention.
			this.lblHighConc_Recommention.Text = "20 Abs or higher";
			// 
			// chkHigh_Concentration
			// 
			this.chkHigh_Concentration.AutoSize = true;
			this.chkHigh_Concentration.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F);
			this.chkHigh_Concentration.Location = new System.Drawing.Point (11, 5);
			this.chkHigh_Concentration.Name = "chkHigh_Concentration";
			this.chkHigh_Concentration.Size = new System.Drawing.Size (120, 17);
			this.chkHigh_Concentration.TabIndex = 55;
			this.chkHigh_Concentration.Text = "High Concentration ";
			this.chkHigh_Concentration.UseVisualStyleBackColor = true;
			this.chkHigh_Concentration.CheckedChanged += new System.EventHandler (this.chkHigh_Concentration_CheckedChanged);
			// 
			// btnMeasure
			// 
			this.btnMeasure.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.btnMeasure.Font = new System.Drawing.Font ("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnMeasure.Location = new System.Drawing.Point (3, 146);
			this.btnMeasure.Name = "btnMeasure";
			this.btnMeasure.Size = new System.Drawing.Size (232, 36);
			this.btnMeasure.TabIndex = 53;
			this.btnMeasure.Text = "Measure";
			this.btnMeasure.UseVisualStyleBackColor = true;
			this.btnMeasure.Click += new System.EventHandler (this.btnMeasure_Click);
			// 
			// btnSaveGraphic
			// 
			this.btnSaveGraphic.Font = new System.Drawing.Font ("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSaveGraphic.Location = new System.Drawing.Point (123, 45);
			this.btnSaveGraphic.Name = "btnSaveGraphic";
			this.btnSaveGraphic.Size = new System.Drawing.Size (112, 36);
			this.btnSaveGraphic.TabIndex = 51;
			this.btnSaveGraphic.Text = "Save Graph";
			this.btnSaveGraphic.UseVisualStyleBackColor = true;
			this.btnSaveGraphic.Click += new System.EventHandler (this.btnSaveGraphic_Click);
			// 
			// btnReport
			// 
			this.btnReport.Font = new System.Drawing.Font ("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnReport.Location = new System.Drawing.Point (5, 45);
			this.btnReport.Name = "btnReport";
			this.btnReport.Size = new System.Drawing.Size (112, 36);
			this.btnReport.TabIndex = 52;
			this.btnReport.Text = "Export to Excel ";
			this.btnReport.UseVisualStyleBackColor = true;
			this.btnReport.Click += new System.EventHandler (this.btnReport_Click);
			// 
			// btnClearData
			// 
			this.btnClearData.Font = new System.Drawing.Font ("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnClearData.Location = new System.Drawing.Point (123, 5);
			this.btnClearData.Name = "btnClearData";
			this.btnClearData.Size = new System.Drawing.Size (112, 36);
			this.btnClearData.TabIndex = 50;
			this.btnClearData.Text = "Clear Data Table";
			this.btnClearData.UseVisualStyleBackColor = true;
			this.btnClearData.Click += new System.EventHandler (this.btnClearData_Click);
			// 
			// btnBlank
			// 
			this.btnBlank.Font = new System.Drawing.Font ("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnBlank.Location = new System.Drawing.Point (5, 85);
			this.btnBlank.Name = "btnBlank";
			this.btnBlank.Size = new System.Drawing.Size (112, 36);
			this.btnBlank.TabIndex = 49;
			this.btnBlank.Text = "Blank";
			this.btnBlank.UseVisualStyleBackColor = true;
			this.btnBlank.Click += new System.EventHandler (this.btnBlank_Click);
			// 
			// btnExit
			// 
			this.btnExit.Font = new System.Drawing.Font ("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnExit.Location = new System.Drawing.Point (5, 5);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size (112, 36);
			this.btnExit.TabIndex = 47;
			this.btnExit.Text = "Exit";
			this.btnExit.UseVisualStyleBackColor = true;
			this.btnExit.Click += new System.EventHandler (this.btnExit_Click);
			// 
			// gridRecord
			// 
			this.gridRecord.AllowDrop = true;
			// Fill mode spreads the columns across the grid width, with the widths set in Load as
			// starting proportions.
			this.gridRecord.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.gridRecord.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
			this.gridRecord.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridRecord.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridRecord.Location = new System.Drawing.Point (0, 0);
			this.gridRecord.Name = "gridRecord";
			rowHeadersStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			rowHeadersStyle.BackColor = System.Drawing.SystemColors.Control;
			rowHeadersStyle.Font = new System.Drawing.Font ("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			rowHeadersStyle.ForeColor = System.Drawing.SystemColors.WindowText;
			rowHeadersStyle.Format = "N0";
			rowHeadersStyle.NullValue = null;
			rowHeadersStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			rowHeadersStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			rowHeadersStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.gridRecord.RowHeadersDefaultCellStyle = rowHeadersStyle;
			// N0 applies only to numeric cell values such as the wavelength. The absorbance cells
			// are filled with already formatted strings, which it leaves as they are.
			rowsStyle.Format = "N0";
			rowsStyle.NullValue = null;
			this.gridRecord.RowsDefaultCellStyle = rowsStyle;
			this.gridRecord.RowTemplate.Height = 23;
			this.gridRecord.Size = new System.Drawing.Size (1018, 113);
			this.gridRecord.TabIndex = 122;
			// CellClick drives the overlay toggling and SelectionChanged drives which record is
			// shown.
			this.gridRecord.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler (this.gridRecord_CellClick);
			this.gridRecord.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler (this.gridRecord_DataError);
			this.gridRecord.SelectionChanged += new System.EventHandler (this.gridRecord_SelectionChanged);
			// 
			// tmrClock
			// 
			this.tmrClock.Enabled = true;
			// The clock timer starts with the form at the default interval; the blank and heating
			// timers stay off until code enables them.
			this.tmrClock.Tick += new System.EventHandler (this.tmrClock_Tick);
			// 
			// tmrBlank_TimeOut
			// 
			this.tmrBlank_TimeOut.Tick += new System.EventHandler (this.tmrBlank_TimeOut_Tick);
			// 
			// tmrThermalMonitor
			// 
			this.tmrThermalMonitor.Tick += new System.EventHandler (this.tmrThermalMonitor_Tick);
			// 
			// formCell
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			// No auto scaling, a fixed border and no maximize box, but the window opens maximized
			// and the constructor sizes it to the working area.
			this.AutoSize = true;
			this.ClientSize = new System.Drawing.Size (1018, 737);
			this.Controls.Add (this.spcRecord);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font ("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimumSize = new System.Drawing.Size (1024, 726);
			this.Name = "formCell";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Cell Culture";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			// Load runs before the first display, FormClosing can cancel the close, and Resize
			// keeps the layout and chart scale in step with the size.
			this.Load += new System.EventHandler (this.formCell_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler (this.formCell_FormClosing);
			this.Resize += new System.EventHandler (this.formCell_Resize);
			// Resumes layout in reverse order of suspension. Panels whose children changed also
			// call PerformLayout so that the children are placed once.
			this.spcRecord.Panel1.ResumeLayout (false);
			this.spcRecord.Panel2.ResumeLayout (false);
			this.spcRecord.ResumeLayout (false);
			this.panelChart.ResumeLayout (false);
			this.panelChart.PerformLayout ();
			this.pnlMessage.ResumeLayout (false);
			this.pnlMessage.PerformLayout ();
			((System.ComponentModel.ISupportInitialize)(this.nmcMaxAbsorbance)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.picSpectrum)).EndInit ();
			this.panelData.ResumeLayout (false);
			this.panelData.PerformLayout ();
			((System.ComponentModel.ISupportInitialize)(this.nmcWave)).EndInit ();
			this.panelButton.ResumeLayout (false);
			this.panelButton.PerformLayout ();
			this.pnlCuvette.ResumeLayout (false);
			this.pnlCuvette.PerformLayout ();
			this.grpCuvette.ResumeLayout (false);
			this.grpCuvette.PerformLayout ();
			this.groupBox2.ResumeLayout (false);
			this.groupBox2.PerformLayout ();
			this.grpDilutionEdit.ResumeLayout (false);
			this.grpDilutionEdit.PerformLayout ();
			this.pnlHigh_Concentration.ResumeLayout (false);
			this.pnlHigh_Concentration.PerformLayout ();
			((System.ComponentModel.ISupportInitialize)(this.gridRecord)).EndInit ();
			this.ResumeLayout (false);
		}

		#endregion
	}
}
