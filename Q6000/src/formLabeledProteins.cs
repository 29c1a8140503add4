using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging; //for saving form graphics
using Excel = Microsoft.Office.Interop.Excel; //to introduce a Excel to module's nameplace with an alias
using Microsoft.VisualBasic;

using Global;

namespace Q6000
{
	/// <summary>
	/// Form for the Labeled Proteins module. The grid shows the newest record in row 0, and record
	/// keys in Global.Variables.curveDictionary start at 1. A grid row therefore maps to key
	/// m_numberRecords - rowIndex. Rows at or beyond m_numberRecords are empty placeholders.
	/// </summary>
	public class formLabeledProteins : System.Windows.Forms.Form
	{
		//Add number count to indicate the number of the records.
		private int m_numberRecords = 0;
		//Add to hold the previous value of the comboCuvette while it changes.
		private int m_indexOpticPath;
		//Mark the time when executing blank function
		private DateTime m_blankTime;
		//Mark the heating time
		private DateTime m_HeatingTime;
		//Add flag indictating that the dialog is canceled.
		private bool m_cancel = false;
		//Add value that its event of changed is handled by the program itself.
		private DialogResult m_dialogResult = DialogResult.Yes;
		//Add to mark that the blank has been done while the cuvette is changed.
		private bool m_isBlankDone;
		//Add to store the system's atHome local value.
		private bool m_atHome = true;
		//Add value to display the recommendation message
		private bool m_showRecommendation = false;
		//Add recommendation message
		private string m_recommendation = string.Empty;
		//Mark the current sample type while the blank data is collecting.
		private string m_sampleType_Blank;

		//Add to hold the previous value of the comboDye1 while it changes.
		private int m_indexDye1;
		//Add to hold the previous value of the comboDye2 while it changes.
		private int m_indexDye2;
		//Mark the selected name of Dye1.
		private string m_nameDye1;
		//Mark the selected name of Dye2.
		private string m_nameDye2;
		//Add an single type value to hold the previous value of the numUpDownAbsorbance so that user can enter a new value if that is different to old one.
		private float m_nmcMaxAbsorbanceValue = 10;

		//Add to hold the blank data for mormal module's measuring
		private double[] m_Blank_Normal;
		//Add to hold the blank data for cuvette module's measuring
		private double[] m_Blank_02mm;

		//Add to check if the NumericUpDown is running in events.
		private bool m_ChangeSteps;

		//Situation when this module starts.
		public formLabeledProteins()
		{
			// Both flags are set before InitializeComponent because the designer code assigns
			// control values that raise ValueChanged and SelectedIndexChanged. Handlers that test
			// isFormLoading return early until Load clears it.
			Global.Variables.isFormLoading = true;
			Global.Variables.isBlankData = true;
			InitializeComponent();
			// strTestMode is appended to the designer caption; the closing prompt, the Excel
			// export and saved file names all reuse this.Text.
			this.Text = this.Text + Global.Variables.strTestMode;
			Global.Variables.nameCurrentClass = this.GetType().Name;

			// The form is sized to the desktop working area, so the taskbar stays visible.
			this.Height = SystemInformation.WorkingArea.Height;
			this.Width = SystemInformation.WorkingArea.Width;
			this.Icon = Global.Variables.icon;
		}

		//Clean up work of this module before closing.
		private void formLabeledProteins_FormClosing(object sender, FormClosingEventArgs e)
		{
			// nameCurrentMethod is written at the top of most handlers and is overwritten by each
			// one; it only holds the most recently entered method.
			Global.Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;

			//If user click "exit" button, then ask to make sure.
			if (MessageBox.Show("Are you sure to exit " + this.Text + " application?", "Exit", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				//Clean the variables in array.
				Global.Functions.Array_CleanUp(Global.Variables.MODULE_CLOSE);
				// Array cleanup happens only after the user confirms. Answering No cancels the
				// close and leaves every variable and the hardware as they are.
				e.Cancel = false;
			}
			else
			{
				e.Cancel = true;
				return;
			}

			//Clean up work of this module's form before closing.
			formInitialization();

			// In history view no motor was moved and no measurement was counted, so every hardware
			// step and the demo upload are skipped.
			if (!Global.Variables.viewHistory)
			{
				//Move the measure path back to its home position.
				if (!m_atHome)
				{
					// The message panel is shown and the form repainted before the motor move,
					// because MoveTo blocks the UI thread.
					this.Cursor = Cursors.WaitCursor;
					lblAction.Text = "Please wait ...";
					lblScanType.Visible = false;
					pnlMessage.Visible = true;
					this.Refresh();

					// The home position differs by mode: 2 with auto-detect and 1 without. The
					// measure and blank paths in this form also return to position 2.
					if (Global.Variables.controlParameter.isAutoDetectMode)
					{
						Global.Variables.myGPIO.MoveTo(2);
					}
					else
					{
						Global.Variables.myGPIO.MoveTo(1);
					}
				}

				//If a tip is still on the wheel, then reset system motors.
				Global.Variables.myGPIO.Reset("Initial");

				//Call data upload to counter if this is a demo system.
				if (Global.Variables.isDemoSystem && Global.Variables.numberMeasurementsAllowed > 0 && (Global.Variables.numberMeasurementsAllowed - Global.Variables.numberMeasurementsPreformed) <= 0)
				{
					// The demo block runs only when a limit is set (allowed > 0) and no
					// measurements are left. For example, allowed 20 and performed 20 gives 0
					// remaining. Zeroing the limit and clearing isUsbUpdateCompleted precede
					// RunWorkerAsync; the close then waits in a DoEvents loop until the worker
					// sets the flag back to true.
					this.Cursor = Cursors.WaitCursor;
					lblAction.Text = "Please wait ...";
					lblScanType.Visible = false;
					pnlMessage.Visible = true;
					this.Refresh();

					//We force the demo type meet the upload requirement here.
					Global.Variables.numberMeasurementsAllowed = 0;

					//Tell others backGround process that updation is required.
					Global.Variables.isUsbUpdateCompleted = false;

					//Reset the background process
					Global.Variables.bgwUsbUpdate.RunWorkerAsync();

					//Wait background process to be completed.
					while (!Global.Variables.isUsbUpdateCompleted) Application.DoEvents();
				}
			}

			this.Cursor = Cursors.Arrow;
			// viewHistory is reset so the next module opened from the main form starts in
			// measuring mode.
			Global.Variables.viewHistory = false;

			//Clean up the variable that holds the last graphic data.
			Global.Variables.myCurveArray = null;

			//Re-access to main form.
			Global.Variables.mainForm.Show();
		}

		/// <summary>
		/// The F2 and F8 shortcuts check the same Enabled state as the buttons, so a key press
		/// cannot start a blank or measurement the UI would refuse.
		/// </summary>
		private void formLabeledProteins_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				btnExit_Click(sender, e);
			}
			if (e.KeyCode == Keys.F2 && btnBlank.Enabled)
			{
				btnBlank_Click(sender, e);
			}
			if (e.KeyCode == Keys.F8 && btnMeasure.Enabled)
			{
				btnMeasure_Click(sender, e);
			}
		}

		//Module initialization 
		private void formLabeledProteins_Load(object sender, EventArgs e)
		{
			//Variables and functions offered.
			Global.Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
			Global.Functions.LOG(Global.Variables.nameCurrentMethod);

			// KeyPreview lets the form see Esc, F2 and F8 even when a text box or the grid has
			// focus.
			this.KeyPreview = true;
			this.KeyDown += new KeyEventHandler(formLabeledProteins_KeyDown);

			// The tool tips advertise the same keys that formLabeledProteins_KeyDown handles.
			ToolTip toolTip = new ToolTip();
			toolTip.SetToolTip(btnBlank, "Solution (F2)");
			toolTip.SetToolTip(btnMeasure, "Sample (F8)");

			//Show current time.
			lblClock.Text = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");

			//Initialize the spectrum picture box.
			//We don't want the spectrum area to touce on ledges, and it will make coordinate area more accurately
			//colMargin = 30 is width of left label area of y-axix; so when selected wave is undermin 300, the wave label can display properly.

			Global.Variables.myWindow.Width = picSpectrum.Width;
			Global.Variables.myWindow.Height = picSpectrum.Height;
			Global.Variables.myWindow.MinWave = 220;
			Global.Variables.myWindow.MaxWave = 750;
			Global.Variables.myWindow.MarginLeft = 30;
			Global.Variables.myWindow.MarginRight = 10;
			Global.Variables.myWindow.MarginTop = 5;
			Global.Variables.myWindow.MarginBottom = 25;
			Global.Variables.myWindow.FrameEdge = 30;
			// The drawing area is the box minus FrameEdge on both sides. With the designer width
			// of 536 this gives 536 - 2 × 30 = 476 pixels.
			Global.Variables.myWindow.DrawingWidth = Global.Variables.myWindow.Width - 2 * Global.Variables.myWindow.FrameEdge;
			Global.Variables.myWindow.DrawingHeight = Global.Variables.myWindow.Height - 2 * Global.Variables.myWindow.FrameEdge;

			//Set some UI control's range
			nmcMaxAbsorbance.Maximum = 100;
			// The scale starts at 10 to match the initial m_nmcMaxAbsorbanceValue of 10. The
			// assignment runs while isFormLoading is true, so the change handler returns without
			// redrawing.
			nmcMaxAbsorbance.Value = 10;

			// The designer range (200–360) is replaced with the window range 220–750. The existing
			// value of 280 lies inside both ranges, so no clamping occurs.
			nmcWave.Minimum = Global.Variables.myWindow.MinWave;
			nmcWave.Maximum = Global.Variables.myWindow.MaxWave;
			nmcWave.Value = 280;

			//Note: All UI positions we used above represent the left-up corner of UI.
			lblBlank_TimeOut.Left = picSpectrum.Left + (picSpectrum.Width - lblBlank_TimeOut.Width) / 2;
			lblBlank_TimeOut.BackColor = Color.LightBlue;

			//The concentration mode is only available while a motor is detected.
			pnlHigh_Concentration.Visible = (!Global.Variables.isWithoutMotor);
			
			//The cuvette mode is only available while a cuvette is detected.
			pnlCuvette.Visible = (!Global.Variables.isWithoutCuvette);

			//Twice adjust if there is not a cuvette
			if (Global.Variables.isWithoutCuvette)
			{
				// When the cuvette panel is hidden, the multi-line check box and the export button
				// move up into the space left by the hidden panels. With both panels hidden: 555 -
				// 190 = 365, so the check box lands at y = 190. With only the cuvette hidden: 555
				// - 252 = 303, so it lands at y = 252.
				int offsetY = this.chkMultiLine.Location.Y;
				
				//If motor is not detected too.
				if (Global.Variables.isWithoutMotor)
				{
					offsetY = offsetY - this.pnlHigh_Concentration.Location.Y;
				}
				else
				{
					offsetY = offsetY - this.pnlCuvette.Location.Y;
				}

				this.chkMultiLine.Top = this.chkMultiLine.Top - offsetY;
				this.btnCurveDataExport.Top = this.btnCurveDataExport.Top - offsetY;
			}
			else if (Global.Variables.isWithoutMotor)
			{
				//If there is a cuvette, but the motor(that means no OD600 mesure) is disabled, the cuvette module sholud start to use.
				int iYcoord = this.pnlCuvette.Location.Y;

				// With the motor missing but a cuvette present, the cuvette panel moves into the
				// high-concentration slot. 252 - 190 = 62, so the panel goes to 190, the check box
				// to 493 and the export button to 513.
				iYcoord = iYcoord - this.pnlHigh_Concentration.Location.Y;

				this.pnlCuvette.Top = this.pnlCuvette.Top - iYcoord;
				this.chkMultiLine.Top = this.chkMultiLine.Top - iYcoord;
				this.btnCurveDataExport.Top = this.btnCurveDataExport.Top - iYcoord;
			}

			// Clear, export, measure and report stay disabled until there is data. Measure in
			// particular needs a successful blank first.
			btnClearData.Enabled = false;
			btnCurveDataExport.Enabled = false;
			btnMeasure.Enabled = false;
			btnReport.Enabled = false;

			pnlMessage.Visible = false;

			// Selecting index 0 here does not reset the blank, because
			// cboOpticPath_SelectedIndexChanged returns while isFormLoading is true.
			cboOpticPath.SelectedIndex = 0;

			this.grpDilutionEdit.Enabled = false;

			//Initialize some variables.
			Global.Variables.interestWave = (int)nmcWave.Value;
			//The light should be switch on normally when this module is selected.
			Global.Variables.lightIntegrationTime = Global.Variables.controlParameter.IntegrationTime850;
			//The optic defaults the 10 mm path which is design for these three modules.
			Global.Variables.opticPath = "10 mm";
			//This for reporting data inversion
			Global.Variables.convertTo_10mm = 1;
			// A dilution rate of 1 leaves concentrations unchanged. Only cuvette mode replaces it
			// with the text box value.
			Global.Variables.dilutionRate = 1;
			Global.Variables.fileExtension = "6.labeled";

			//Initialize the archiveCurve structure.
			Global.Variables.archiveCurve.Acquisition_Mod = "Normal";
			Global.Variables.archiveCurve.Acquisition_Module = this.Text;
			Global.Variables.archiveCurve.Baseline = 0;
			// Item 0 of cboSampleType is "BSA", and 1.49 must stay equal to the "BSA" case in
			// cboSampleType_SelectedIndexChanged. The designer text "BSA" does not raise
			// SelectedIndexChanged at load, so this line is the only thing that sets the factor.
			Global.Variables.archiveCurve.SampleType = cboSampleType.Items[0].ToString();
			Global.Variables.archiveCurve.SampleTypeValue = 1.49f;
			Global.Functions.Apply_Control_Parameters();
			Global.Variables.archiveCurve.SerialNumber = Global.Variables.controlParameter.SystemSerialNumber;
			Global.Variables.archiveCurve.Wave_Begin = Global.Variables.myWindow.MinWave;
			Global.Variables.archiveCurve.Wave_End = Global.Variables.myWindow.MaxWave;

			//For some label contents those are initialized with some values.
			Global.Variables.intRecommention = Convert.ToInt16(60 * Global.Variables.archiveCurve.SampleTypeValue);
			// intRecommention is 60 × SampleTypeValue rounded by Convert.ToInt16. For BSA, 60 ×
			// 1.49 = 89.4, so the label reads "89 (mg / mL) or higher".
			lblHighConc_Recommention.Text = Global.Variables.intRecommention.ToString() + " (mg / mL) or higher";

			//Coordinate system needs max absorbance represents the max value of Y-axis value.
			Global.Variables.bgImage_Blank = Global.Functions.Coordinate_System((float)nmcMaxAbsorbance.Value);
			// The same blank axis image serves as both the empty background and the chart base.
			// CleanUp_Spectrum_Data restores the picture box to it.
			picSpectrum.Image = Global.Variables.bgImage_Blank;
			Global.Variables.bgImage_Chart = Global.Variables.bgImage_Blank;

			//Excel's look and feel
			gridRecord.Font = new Font("Arial", 9);
			gridRecord.EditMode =DataGridViewEditMode.EditProgrammatically;
			gridRecord.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			gridRecord.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			
			//Add a check box header cell to record table.
			DataGridViewCheckBoxColumn chkHeader = new DataGridViewCheckBoxColumn();
			chkHeader.FlatStyle = FlatStyle.Standard;
			chkHeader.FalseValue = false;
			chkHeader.TrueValue = true;
			chkHeader.ReadOnly = true;
			gridRecord.Columns.Add(chkHeader);
			
			// Column indexes used throughout the form: 0 check box, 1 unnamed, 2 No., 3 Sample ID,
			// 4 ID#, 5 Sample Type, 6 SW nm, 7 SW Abs, 8 260 nm, 9 280 nm, 10 260/280, 11 Conc.,
			// 12–15 Dye1 name/wave/abs/conc, 16–19 the same for Dye2, 20 Dilution Rate, 21 Time.
			// Adding a column here shifts every Cells[n] lookup in this form.
			gridRecord.Columns.Add("abc0", "");
			gridRecord.Columns.Add("abc1", "No.");
			gridRecord.Columns.Add("abc2", "Sample ID");
			gridRecord.Columns.Add("abc3", "ID#");
			gridRecord.Columns.Add("abc4", "Sample Type");
			gridRecord.Columns.Add("abc5", "SW nm");
			gridRecord.Columns.Add("abc6", "SW Abs(10 mm)");
			gridRecord.Columns.Add("abc7", "260nm Abs (10 mm)");
			gridRecord.Columns.Add("abc8", "280nm Abs (10 mm)");
			gridRecord.Columns.Add("abc9", "260 / 280");
			gridRecord.Columns.Add("abc10", "Conc. (ng / ul)");
			gridRecord.Columns.Add("abc11", "Dye1");
			gridRecord.Columns.Add("abc12", "Wave(nm)");
			gridRecord.Columns.Add("abc13", "Abs (10 mm)");
			gridRecord.Columns.Add("abc14", "Conc. uM");
			gridRecord.Columns.Add("abc15", "Dye2");
			gridRecord.Columns.Add("abc16", "Wave(nm)");
			gridRecord.Columns.Add("abc17", "Abs (10 mm)");
			gridRecord.Columns.Add("abc18", "Conc. uM");
			gridRecord.Columns.Add("abc19", "Dilution Rate");
			gridRecord.Columns.Add("abc20", "Time");

			gridRecord.Columns[0].Width = 32;
			gridRecord.Columns[1].Width = 32;
			gridRecord.Columns[2].Width = 40;
			gridRecord.Columns[3].Width = 100;
			gridRecord.Columns[4].Width = 40;
			gridRecord.Columns[5].Width = 100;
			gridRecord.Columns[6].Width = 70;
			gridRecord.Columns[7].Width = 130;
			gridRecord.Columns[8].Width = 130;
			gridRecord.Columns[9].Width = 130;
			gridRecord.Columns[10].Width = 100;
			gridRecord.Columns[11].Width = 110;
			gridRecord.Columns[12].Width = 100;
			gridRecord.Columns[13].Width = 80;
			gridRecord.Columns[14].Width = 100;
			gridRecord.Columns[15].Width = 80;
			gridRecord.Columns[16].Width = 100;
			gridRecord.Columns[17].Width = 80;
			gridRecord.Columns[18].Width = 100;
			gridRecord.Columns[19].Width = 80;
			gridRecord.Columns[20].Width = 100;
			gridRecord.Columns[21].Width = 80;

			//Shut down sorting.
			for(int i =0;i<=21;i++)
			{
				gridRecord.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
			}
			//Hide the check box column, it will display while multi-line display is enabled.
			gridRecord.Columns[0].Visible = false;

			//Eliminate the headers of rows.
			gridRecord.RowHeadersVisible = false;
			//Prevent Grid data to be accidentally altered when user clicks the DatagridView.
			gridRecord.AllowUserToAddRows = false;
			gridRecord.AllowUserToDeleteRows = false;
			gridRecord.AllowUserToResizeColumns = false;
			gridRecord.AllowUserToResizeRows = false;
			gridRecord.AllowUserToOrderColumns = false;
			gridRecord.MultiSelect = false;

			//Make data grid can select by full row.
			gridRecord.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

			//Add 4 rows into table.
			gridRecord.Rows.Add();
			// These four rows are empty placeholders. Each measurement inserts a new row at index
			// 0 above them, and the handlers treat any row index >= m_numberRecords as empty.
			gridRecord.Rows.Add();
			gridRecord.Rows.Add();
			gridRecord.Rows.Add();

			//Set first row not to be selected.
			gridRecord.CurrentRow.Selected = false;

			//load color dyes to comboDye1 and comboDye2.
			cboDye1.Items.Clear();
			cboDye2.Items.Clear();

			// The loop walks strDyeArray until the first entry whose name is null. The array must
			// contain such an entry, because the index has no other bound. "None" is appended
			// last, so its index equals the number of dyes found.
			int dyeIndex = 0;
			do
			{
				if (Global.Variables.strDyeArray[dyeIndex].name != null)
				{
					cboDye1.Items.Add(Global.Variables.strDyeArray[dyeIndex].name);
					cboDye2.Items.Add(Global.Variables.strDyeArray[dyeIndex].name);

					dyeIndex++;
				}
				else //If reached the last one
				{
					cboDye1.Items.Add("None");
					cboDye2.Items.Add("None");

					//Initial comboDye1's and comboDye2's selection.
					cboDye1.SelectedIndex = 0;
					m_indexDye1 = cboDye1.SelectedIndex;
					txtWave_Dye1.Text = Global.Variables.strDyeArray[cboDye1.SelectedIndex].wave.ToString();
					m_nameDye1 = Global.Variables.strDyeArray[cboDye1.SelectedIndex].name;

					// Dye2 defaults to the second dye only when at least two dyes exist. Otherwise
					// it keeps the designer text.
					if (dyeIndex > 1)
					{
						cboDye2.SelectedIndex = 1;
						m_indexDye2 = cboDye2.SelectedIndex;
						txtWave_Dye2.Text = Global.Variables.strDyeArray[cboDye2.SelectedIndex].wave.ToString();
						m_nameDye2 = Global.Variables.strDyeArray[cboDye2.SelectedIndex].name;
					}

					//Using this form to break dowhile
					dyeIndex = -1;
				}

			} while (dyeIndex != -1);

			//---------------------Data Reading (After Every Parameters have be initialized)----------------------
			//Options that leads to enter view history module.
			if (Global.Variables.viewHistory)
			{
				//Some display adjustments while in view history module.
				int nameLength = Global.Variables.curveNameList[0].Length;
				// The last character of the first file name gives the mode it was saved in: "5"
				// for High Concentration and "c" for Cuvette, matching the fileExtension values
				// set by the check-box handlers. All listed files are assumed to share that mode.
				string strMark = Global.Variables.curveNameList[0].Substring(nameLength - 1);
				if (strMark == "5")
				{
					chkHigh_Concentration.Checked = true;
					chkHigh_Concentration.Enabled = false;
				}
				else if (strMark == "c")
				{
					chkCuvette.Checked = true;
					grpCuvette.Enabled = false;
					chkCuvette.Enabled = false;
				}
				else
				{
					chkCuvette.Enabled = false;
					chkHigh_Concentration.Enabled = false;
				}

				btnBlank.Enabled = false;
				btnReport.Enabled = true;


				txtIDNumber.Enabled = false;
				txtSampleID.Enabled = false;
				cboSampleType.Enabled = false;

				for (int i = 1; i <= Global.Variables.curveNameList.Count; i++)
				{
					string strCurveName = Global.Variables.curveNameList[i-1];
					// Data_Read stores each curve in curveDictionary under the next count. A file
					// that fails to read does not use up a key, so the keys stay contiguous from
					// 1.
					if (Global.Functions.Data_Read(strCurveName))
					{
						m_numberRecords += 1;

						//Data have be read into .archiveCurve structure.
						Global.Variables.archiveCurve = Global.Variables.curveDictionary[m_numberRecords];

						// Each loaded record is inserted on top, so the last file read ends up in
						// row 0 with the highest key.
						gridRecord.Rows.Insert(0);
						Update_Displaying(m_numberRecords);
					}
					else
					{
						MessageBox.Show(Global.Variables.curveNameList[i - 1] + " is failed to open.");
					}
				}

				if (m_numberRecords != 0)
				{
					string strSampleType = Global.Variables.curveDictionary[m_numberRecords].SampleType;
					
					cboSampleType.SelectedIndex = cboSampleType.Items.IndexOf(strSampleType);

					// The chart shows the record with the highest key, the one in row 0.
					Prepare_Spectrum_Curve(m_numberRecords);
				}
			}

			//Finish some states flag
			Global.Variables.isFormLoading = false;

			// The Dilution Rate column is displayed right after Conc. and stays hidden until
			// cuvette mode is switched on.
			gridRecord.Columns[20].DisplayIndex = 12;
			//hide "dilution rate" column
			gridRecord.Columns[20].Visible = false;

			//default select the top row
			gridRecord.Rows[0].Selected = true;
		}

		//Control this module's appearance
		private void formLabeledProteins_Resize(object sender, EventArgs e)
		{
			Global.Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;

			//Move the Panel and reset splitter's distance
			if (90 < this.spcRecord.Height)
			{
				// The grid pane is kept at a fixed 128 pixels. The guard skips this when the
				// container is too small for the split.
				this.spcRecord.SplitterDistance = this.spcRecord.Height - 128;
			}

			//Make time displayed at the image bottom.
			lblClock.Text = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
			lblClock.Left = picSpectrum.Left + picSpectrum.Width - lblClock.Width - 25;

			pnlMessage.Left = (picSpectrum.Width - pnlMessage.Width) / 2;

			//To make sure the picture box has diplay according.
			Global.Variables.myWindow.Width = picSpectrum.Width;
			Global.Variables.myWindow.Height = picSpectrum.Height;

			// Resize reuses the scale handler only to redraw. The value has not changed, so
			// neither step-adjusting branch runs.
			nmcMaxAbsorbance_ValueChanged(sender, e);

		}

		//Doing the blank
		private void btnBlank_Click(object sender, EventArgs e)
		{
			//To make sure there is only one data collecting process entering.
			if (Global.Variables.isInProcessing) return;
			// isInProcessing is a global shared with btnMeasure_Click. It is cleared at the end of
			// this method, and a second click or F2 during the scan returns immediately.
			Global.Variables.isInProcessing = true;

			this.Cursor = Cursors.WaitCursor;

			Global.Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
			Global.Functions.LOG(Global.Variables.nameCurrentMethod);

			lblAction.Text = "Collecting Data ...";
			lblScanType.Text = "Blank Scan";
			lblScanType.Left = 10;
			lblScanType.Visible = true;
			pnlMessage.Visible = true;
			pnlMessage.BringToFront();
			Application.DoEvents();

			//--------------------------------------
			//For normal situation we only do a blank on the current position (not the blank of the normal and the cuvette).
			Global.Variables.isBlankData = true;
			// Starting a new blank hides the 30-minute reminder. The timer is restarted below.
			lblBlank_TimeOut.Visible = false;

			//To make sure every variable for collecting data is putting into default
			Global.Functions.Array_CleanUp(Global.Variables.MEASURE_SCAN);

			CleanUp_Spectrum_Data();

			// The sample type in effect at blank time is remembered.
			// cboSampleType_SelectedIndexChanged only re-enables Measure when the type matches it
			// again.
			m_sampleType_Blank = cboSampleType.Text;

			bool bSuccess = false;
			string strErrMsg = string.Empty;

			//counts if failed
			bSuccess = Global.Functions.DataScan_Measure(Global.Variables.BLANK_SCAN, Global.Variables.lightIntegrationTime, Global.Variables.BOXCAR_WIDTH, Global.Variables.SCANS_TO_AVERAGE_MEASURE);

			//failed
			if (!bSuccess)
			{
				strErrMsg = "Failed on data collection.";
				strErrMsg += " (" + Global.Variables.archiveCurve.Acquisition_Mod + ")";

				Global.Functions.LOG(strErrMsg);
				MessageBox.Show(strErrMsg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else
			{
				//If the device detects the light path automatically and user selects normal measuring.
				if (Global.Variables.controlParameter.isAutoDetectMode && Global.Variables.archiveCurve.Acquisition_Mod == "Normal")
				{
					//Store the blank date of the light path of 10 mm.
					m_Blank_Normal = Global.Variables.tempDataBlank;

					//Move the sample to 2 mm position to get a blank data of this position.
					Global.Variables.myGPIO.MoveTo(9);

					//Collect blank data
					bSuccess = Global.Functions.DataScan_Measure(Global.Variables.BLANK_SCAN, Global.Variables.lightIntegrationTime, Global.Variables.BOXCAR_WIDTH, Global.Variables.SCANS_TO_AVERAGE_MEASURE);

					//failed
					if (!bSuccess)
					{
						strErrMsg = "Failed on data collection.";
						strErrMsg += " (" + Global.Variables.archiveCurve.Acquisition_Mod + ")";

						Global.Functions.LOG(strErrMsg);
						MessageBox.Show(strErrMsg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
					else
					{
						//Store the blank date of the light path of 2 mm.
						m_Blank_02mm = Global.Variables.tempDataBlank;
					}

					//Move sample back to its home position.
					Global.Variables.myGPIO.MoveTo(2);

				}
			}

			//--------------------------------------

			m_isBlankDone = bSuccess; //It still uses this boolean value.
			// Measure is enabled only after a successful blank. The failure path still restarts
			// the timer.
			btnMeasure.Enabled = bSuccess; //Just for blank, we only allow measure button for a blank operating (to make sure the UI design logic).
			m_blankTime = DateTime.Now; //Record the time at this moment.
			// The timer checks once a second whether 30 minutes have passed since m_blankTime.
			tmrBlank_TimeOut.Enabled = true;

			pnlMessage.Visible = false;

			Global.Variables.isInProcessing = false;
			this.Cursor = Cursors.Arrow;

			Global.Functions.LOG("Blank is complated!");
		}

		private void btnClearData_Click(object sender, EventArgs e)
		{
			Global.Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
			//Clear the record table 
			if (m_numberRecords == 0)
			{
				return;
			}
			// DataPresentation_Data_Clear takes the record count by reference. If the count is
			// still non-zero afterwards, the clear was declined.
			Global.Functions.DataPresentation_Data_Clear(ref m_numberRecords, panelButton, panelData, gridRecord, picSpectrum);
			// The mode-change handlers read m_dialogResult after calling this method. Cancel tells
			// them to undo the user's change.
			m_dialogResult = (m_numberRecords == 0) ? DialogResult.Yes : DialogResult.Cancel;
		}

		private void btnCurveDataExport_Click(object sender, EventArgs e)
		{
			//Export dictionary data
			if (m_numberRecords == 0)
			{
				return;
			}

			// Rows past the last record are placeholders with no curve behind them.
			int iSelectedRow = gridRecord.SelectedRows[0].Index;

			if (iSelectedRow < 0 || iSelectedRow >= m_numberRecords)
			{
				return;
			}

			string strFilePath = string.Empty;
			ArchiveCurve curveToExport = new ArchiveCurve();

			// The newest record sits in row 0 and has the highest key. With 3 records, row 0 maps
			// to key 3 and row 2 maps to key 1.
			curveToExport = Global.Variables.curveDictionary[(m_numberRecords - iSelectedRow)];

			//Open a file dialog box to select the save path and file name
			if (!Directory.Exists(Global.Variables.archiveFolder_Out))
			{
				Directory.CreateDirectory(Global.Variables.archiveFolder_Out);
			}

			SaveFileDialog saveDialog = new SaveFileDialog();
			saveDialog.InitialDirectory = Global.Variables.archiveFolder_Out;
			saveDialog.Filter = "*.csv|*.csv|*.txt|*.txt|all(*.*)|*.*";
			// The suggested file name is module caption, sample type, sample name, ID number and
			// acquisition time, joined by underscores.
			saveDialog.FileName = this.Text + "_" + curveToExport.SampleType + "_" + curveToExport.SampleName + "_" + curveToExport.SampleID.ToString() + "_" + curveToExport.Acquisition_Date.ToString("yyyyMMddHHmmss");

			//Collect Data
			if (saveDialog.ShowDialog() == DialogResult.OK)
			{
				strFilePath = saveDialog.FileName;
				//Call export curve to ascii function
				Global.Functions.ExportCurve(strFilePath, curveToExport);
			}
		}

		//Quit 
		private void btnExit_Click(object sender, EventArgs e)
		{
			Close();
		}

		//Take the measurement
		private void btnMeasure_Click(object sender, EventArgs e)
		{
			if (Global.Variables.isInProcessing) return;

			// On a demo system the allowance check runs before any UI change, so a refused
			// measurement leaves the form untouched.
			if (Global.Variables.isDemoSystem && !Global.Functions.IsAllowed_DoMeasure(m_numberRecords)) return;

			if (txtSampleID.Text.Trim() == string.Empty)
			{
				MessageBox.Show("Please enter the Sample ID.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				txtSampleID.Text = "";
				txtSampleID.Select();
				return;
			}

			if (Global.Variables.archiveCurve.Acquisition_Mod == "Cuvette")
			{
				// TryParse writes 0 when the text does not parse, so the zero check also catches
				// unparsable text.
				float.TryParse(txtDilutionRate.Text.Trim(), out Global.Variables.dilutionRate);

				if (Global.Variables.dilutionRate == 0)
				{
					MessageBox.Show("The dilution rate must be great than 0.", "Wrong Dilution Rate !", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					txtDilutionRate.SelectionStart = 0;
					txtDilutionRate.SelectAll();
					txtDilutionRate.Select();
					return;
				}
			}

			//Set this boolean variable to make sure there is only one data collecting process entering.
			Global.Variables.isInProcessing = true;

			this.Cursor = Cursors.WaitCursor;

			Global.Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
			Global.Functions.LOG(Global.Variables.nameCurrentMethod);

			//Notice we ignore the blank while system is in the normal measuring mode with X.5mm opticpath.
			Global.Variables.isBlankData = false;

			//To make sure every variable for collecting data is putting into default.
			Global.Functions.Array_CleanUp(Global.Variables.MEASURE_SCAN);

			CleanUp_Spectrum_Data();

			bool bSuccess = false;
			double dblValue;
			// These defaults (CCE05mm and factor 2) apply only to modes that none of the branches
			// below match.
			double dataFactor = Global.Variables.controlParameter.CCE05mm;
			double logFactor = 2;
			double highestValue = 0;
			string strErrMsg = string.Empty;

			Global.Variables.archiveCurve.Acquisition_Date = DateTime.Now;
			Global.Variables.myCurveArray = new double[Global.Variables.DataSize];

			lblAction.Text = "Collecting Data ...";
			lblScanType.Text = "Measure Scan";
			lblScanType.Left = 10;
			lblScanType.Visible = true;
			pnlMessage.Visible = true;
			pnlMessage.BringToFront();
			Application.DoEvents();

			//---------------------------------------------------------

			//We judge the cuvette and concentration mode at first at the section of measurer, no matter actimeter has cuvette or not
			if (Global.Variables.controlParameter.isAutoDetectMode && Global.Variables.archiveCurve.Acquisition_Mod == "Normal")
			{
				// The auto-detect Normal measurement subtracts the blank taken at the home
				// position.
				Global.Variables.tempDataBlank = m_Blank_Normal;
			}
	
			//counts if failed
			bSuccess = Global.Functions.DataScan_Measure(Global.Variables.MEASURE_SCAN, Global.Variables.lightIntegrationTime, Global.Variables.BOXCAR_WIDTH, Global.Variables.SCANS_TO_AVERAGE_MEASURE);

			//andling failed
			if (!bSuccess)
			{
				strErrMsg = "Failed on data collection.";
				strErrMsg += " (" + Global.Variables.archiveCurve.Acquisition_Mod + ")";

				Global.Functions.LOG(strErrMsg);
				MessageBox.Show(strErrMsg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else
			{
				//Only applation on the normal mesuring light path automation.
				if (Global.Variables.controlParameter.isAutoDetectMode && Global.Variables.archiveCurve.Acquisition_Mod == "Normal")
				{
					// A 280 nm reading that reaches 1 after path conversion triggers a rescan at
					// position 9 with the second blank. For example, 0.06 × 20 = 1.2 means the
					// path is switched.
					int iPixel280 = Global.Functions.WavelengthToPixel(280);//280 nm
					dataFactor = Global.Variables.controlParameter.CCE05mm; //10 mm / 0.5 mm
					logFactor = 20;//Use this divide the factor to enlarger value out of Log()'s criticle point.

					//Convert the current Absorbance value into 10 mm light path.
					dblValue = Global.Variables.tempDataAbsorbance[iPixel280];
					dblValue = dblValue * dataFactor;

					//This is a detection of actimeter overlimited
					if (dblValue >= 1)
					{
						//Try to use light path of 2mm to get another one .
						Global.Variables.myGPIO.MoveTo(9);

						//Change the path factor.
						dataFactor = Global.Variables.controlParameter.CCE02mm;
						// The rescan doubles the multiplier from 20 to 40 and uses CCE02mm.
						logFactor = 40;

						// The second blank must be in place before the rescan; otherwise the first
						// blank would be subtracted from data taken at the other position.
						Global.Variables.tempDataBlank = m_Blank_02mm;

						//Collect data.
						bSuccess = Global.Functions.DataScan_Measure(Global.Variables.MEASURE_SCAN, Global.Variables.lightIntegrationTime, Global.Variables.BOXCAR_WIDTH, Global.Variables.SCANS_TO_AVERAGE_MEASURE);

						//Handling failed
						if (!bSuccess)
						{
							strErrMsg = "Failed on data collection.";
							strErrMsg += " (" + Global.Variables.archiveCurve.Acquisition_Mod + ")";

							Global.Functions.LOG(strErrMsg);
							MessageBox.Show(strErrMsg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}

						// The motor returns home whether or not the rescan succeeded. A failed
						// rescan leaves bSuccess false, so no record is added.
						Global.Variables.myGPIO.MoveTo(2);
					}
				}

				//If the measuring is acceptable
				if (bSuccess)
				{
					//We don't concern the eliminating invailid or noise data in this module.
					m_numberRecords += 1;

					//Handling Cuvette mode data.
					if (Global.Variables.archiveCurve.Acquisition_Mod == "Cuvette")
					{
						// In cuvette mode the multiplier is convertTo_10mm (1, 2, 5 or 10 from the
						// optic path box), so the data is rescaled to a 10 mm path.
						dataFactor = Global.Variables.controlParameter.CCECuvette;
						logFactor = Global.Variables.convertTo_10mm;
						m_recommendation = "The concentration is reaching to the limited.";

						//Using txtDilutionRate to calculate the concentration
						Global.Variables.dilutionRate = Convert.ToSingle(txtDilutionRate.Text.Trim());
					}
					else if (Global.Variables.archiveCurve.Acquisition_Mod == "Normal" && !Global.Variables.controlParameter.isAutoDetectMode)
					{
						// These branches apply only without auto-detect. With auto-detect, the
						// factors chosen above (20 or 40) carry through unchanged.
						if (Global.Variables.controlParameter.FixedOpticPath == 0.5f) //A.5 Mode
						{
							dataFactor = Global.Variables.controlParameter.CCE05mm;
							logFactor = 20;
						}
						else //A.2 Mode
						{
							dataFactor = Global.Variables.controlParameter.CCE02mm;
							logFactor = 40;
							m_recommendation = "The concentration is reaching to the limited of normal mode, ";
							m_recommendation = m_recommendation + "please using the High Concentration mode and making measurement again.";
						}
					}
					else if (Global.Variables.archiveCurve.Acquisition_Mod == "High Concentration")
					{
						// High Concentration uses the largest multiplier, 200.
						dataFactor = Global.Variables.controlParameter.CCE005mm;
						logFactor = 200;
						m_recommendation = "The concentration is too low.\r\r";
						m_recommendation = m_recommendation + "Please un-check the High Concentration selection and make measurement again.";
					}

					// The factors are logged so that a stored curve can be traced back to the
					// scaling it received.
					Global.Functions.LOG("_adjustment", dataFactor.ToString());
					Global.Functions.LOG("_factor", logFactor.ToString());

					//Calculate measured value to 10 mm and to (Log(1 / T)).
					for (int i = 0; i < Global.Variables.DataSize; i++)
					{
						dblValue = Global.Variables.tempDataAbsorbance[i];
						// Each point becomes raw × dataFactor × logFactor. For example, 0.05 × 1 ×
						// 20 = 1.0.
						dblValue = dblValue * dataFactor * logFactor;

						if (highestValue < dblValue)
						{
							//In this module we don't care the negative data, because normally they mostly comes from edage area.
							//And if they are inside of the interest coating range, the data still be used normaly.
							if (Global.Functions.PixelToWavelength(i) >= Global.Variables.myWindow.MinWave && Global.Functions.PixelToWavelength(i) <= Global.Variables.myWindow.MaxWave)
							{
								// Only points inside 220–750 nm set the scale top. Convert.ToInt32
								// rounds to nearest, then 1 is added: 7.3 gives 8 and 7.6 gives 9.
								highestValue = Convert.ToInt32(dblValue) + 1;
							}
						}

						//Add this current measuring data to archive curve.
						Global.Variables.myCurveArray[i] = dblValue;
					}
	
					// Data_1 receives myCurveArray, a new array allocated earlier in this method
					// for this measurement.
					Global.Variables.archiveCurve.Data_1 = Global.Variables.myCurveArray;

					//Confirm sample ID number when we add the measure to record table.
					if (txtIDNumber.Text.Trim() == string.Empty)
					{
						// The first ever measurement gets ID 1 without incrementing.
						// txtSampleID_TextChanged sets "0" for a new sample name, so the increment
						// below also produces 1.
						txtIDNumber.Text = "1";
					}
					else
					{
						// Row 0 still holds the previous record, because the new row is inserted
						// further down. m_numberRecords > 1 guarantees that row has values.
						if (m_numberRecords > 1)
						{
							//using last number as ID whenever sample ID does not changed
							if (txtSampleID.Text.Trim() == gridRecord.Rows[0].Cells[3].Value.ToString())
							{
								// Repeating the previous sample name continues its numbering. If
								// the last row was "A" #3, the next "A" becomes #4.
								txtIDNumber.Text = gridRecord.Rows[0].Cells[4].Value.ToString();
							}
						}

						//ID number plus one
						txtIDNumber.Text = (Convert.ToInt32(txtIDNumber.Text) + 1).ToString();
					}

					//Update curv data
					Global.Variables.archiveCurve.SampleName = txtSampleID.Text;
					Global.Variables.archiveCurve.SampleID = Convert.ToInt32(txtIDNumber.Text);

					//Save the data of this measurement.
					try
					{
						// The count was incremented before this call, so the record is written
						// under the new key. A write failure is reported but the record still
						// appears in the grid.
						Global.Functions.Data_Write(m_numberRecords);
					}
					catch (Exception exp)
					{
						Global.Functions.LOG(exp.Message);
						MessageBox.Show(exp.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}

					//Insert an new row for current measuring.
					gridRecord.Rows.Insert(0);

					// Update_Displaying fills the new row 0. Its return value decides whether the
					// recommendation is shown at the end of this method.
					m_showRecommendation = Update_Displaying(m_numberRecords);

					//Default select first row.
					gridRecord.Rows[0].Selected = true;

					//Adjust upper limited of the scale of Y in coordinate.
					//And this should not be static after adjustmens.
					//Set an limition to maintain the picture has a acceptable measuring deepth
					if (highestValue > Convert.ToDouble(nmcMaxAbsorbance.Maximum))
					{
						// The scale top is kept between 5 and the current maximum (100, or 500 in
						// High Concentration mode).
						highestValue = Convert.ToDouble(nmcMaxAbsorbance.Maximum);
					}

					if (highestValue < 5)
					{
						highestValue = 5;
					}

					// Assigning an equal value raises no ValueChanged event, so the handler is
					// called directly to redraw with the new curve.
					if (nmcMaxAbsorbance.Value == Convert.ToDecimal(highestValue))
					{
						//leave the daily data serials and chart unchange.
						nmcMaxAbsorbance_ValueChanged(sender, e);
					}
					else
					{
						//nmcMaxAbsorbance.ValueChanged event handler will be executed while the value has changed.
						nmcMaxAbsorbance.Value = Convert.ToDecimal(highestValue);
					}

					//To make sure the form will be closed without saving
					Global.Variables.isGraphicArchived = false;
					Global.Variables.isDataArchived = false;
				}
			}

			//---------------------------------------------------------

			//The following procedures are not concern the data collect result.
			//Reset some UI Status no matter measuring is success.
			btnClearData.Enabled = true;
			// Measure stays enabled after a failed scan as well; the last blank is still
			// considered valid.
			btnMeasure.Enabled = true;
			btnReport.Enabled = true;

			pnlMessage.Visible = false;

			Global.Variables.isInProcessing = false; 

			this.Cursor = Cursors.Arrow;
			
			Global.Functions.LOG("Measure is complated!");

			// Without a motor the alternative modes do not exist, so the recommendation is
			// suppressed.
			if (m_showRecommendation && !Global.Variables.isWithoutMotor)
			{
				MessageBox.Show(m_recommendation, "Recommendation !", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		//Recalculate concentration due to the change of mode
		private void btnReCalculate_Click(object sender, EventArgs e)
		{
			//Invoke by applying a new dilution rate.
			if (gridRecord.SelectedRows.Count == 0)
				return;

			int iSelectedRow = gridRecord.SelectedRows[0].Index;

			// Placeholder rows have no record, so recalculation only applies to real rows.
			if (m_numberRecords > iSelectedRow)
			{
				//Check dilution rate
				float fNewRate;
				if (!float.TryParse(txtDilutionRate_New.Text.Trim(), out fNewRate) || fNewRate == 0)
				{
					MessageBox.Show("The dilution rate must be great than 0.", "Wrong Dilution Rate !", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					txtDilutionRate_New.SelectionStart = 0;
					txtDilutionRate_New.SelectAll();
					txtDilutionRate_New.Select();
					return;
				}

				// The accepted rate is copied into txtDilutionRate, so later cuvette measurements
				// use it too.
				txtDilutionRate.Text = txtDilutionRate_New.Text.Trim();
				Global.Variables.dilutionRate = Convert.ToSingle(txtDilutionRate_New.Text.Trim());

				//Update The Conc. value
				double dOD280 = Convert.ToDouble(txtAbsorbance_280.Text);
				// Concentration = A280 × sample factor × dilution. For example, 0.500 × 1.49 × 2 =
				// 1.49. The factor comes from the currently selected sample type.
				double concentration = dOD280 * Global.Variables.archiveCurve.SampleTypeValue;
				concentration = concentration * Global.Variables.dilutionRate;
				txtConcentration.Text = String.Format("{0:F2}", concentration);

				//Also update the Conc. and Dilution Rate value on the gridRecord
				//index 11 is the column of Conc of the mode sample

				gridRecord.Rows[iSelectedRow].Cells[11].Value = txtConcentration.Text;
				// Only the Conc. and Dilution Rate cells of the selected row change; the stored
				// curve is untouched.
				gridRecord.Rows[iSelectedRow].Cells[20].Value = Global.Variables.dilutionRate.ToString();
			}
		}

		//Export to excel doc.
		private void btnReport_Click(object sender, EventArgs e)
		{
			//Assect the data collecting status 
			Global.Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
			if (m_numberRecords == 0)
			{
				return;
			}
			Global.Functions.DataPresentation_Data_Export(m_numberRecords, pnlMessage, gridRecord, this);
		}

		//Save data form to image file
		private void btnSaveGraphic_Click(object sender, EventArgs e)
		{
			Global.Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;

			Bitmap formImage;
			Graphics formGraphics;
			string saveFilePath;

			//Build bitmap size to the form size
			formImage = new Bitmap(this.Bounds.Width, this.Bounds.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);

			//Link graphicform with this bitmap
			formGraphics = Graphics.FromImage(formImage);

			//Copy the screen area of the form into the bitmap
			formGraphics.CopyFromScreen(this.Bounds.X, this.Bounds.Y, 0, 0, this.Size, CopyPixelOperation.SourceCopy);
		
			// CopyFromScreen grabs whatever is visible at the form's screen bounds, so other
			// windows covering it appear in the image. Passing true keeps the image on the
			// clipboard after the program exits.
			Clipboard.SetDataObject(formImage, true);

			saveFilePath = Path.Combine(Global.Variables.archiveFolder_Out, Global.Variables.controlParameter.SystemSerialNumber);
			if (!(Directory.Exists(saveFilePath)))
			{
				Directory.CreateDirectory(saveFilePath);
			}

			// Images go to a per-serial-number subfolder of archiveFolder_Out, named after the
			// caption and the current time.
			saveFilePath = Path.Combine(saveFilePath, this.Text + "_" + System.DateTime.Now.ToString("yyyyMMddhhmmss") + ".png");
			formImage.Save(saveFilePath, ImageFormat.Png);
			// The saved image is opened in Paint for the user.
			System.Diagnostics.Process.Start("mspaint.exe", "\"" + saveFilePath + "\"");

			formImage.Dispose();
			formGraphics.Dispose();
		}

		//Control Dye 1 select
		private void cboDye1_SelectedIndexChanged(object sender, EventArgs e)
		{
			Global.Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
			//Prevent same selection from Dye1 and Dye2
			if (cboDye1.SelectedIndex == cboDye2.SelectedIndex && cboDye1.Text != "None")
			{
				// Dye1 and Dye2 may not name the same dye, except both "None". Restoring the old
				// index raises SelectedIndexChanged again, and that nested call takes the else
				// branch.
				cboDye1.SelectedIndex = m_indexDye1;
			}
			else
			{
				txtWave_Dye1.Text = Global.Variables.strDyeArray[cboDye1.SelectedIndex].wave.ToString();
				m_indexDye1 = cboDye1.SelectedIndex;
			}

			// Absorbance and concentration are only filled in once a curve has been loaded or
			// measured.
			if (Global.Variables.myCurveArray != null)
			{
				if (cboDye1.Text == "None")
				{
					txtAbsorbance_Dye1.Text = "";
					txtConcentration_Dye1.Text = "";
				}
				else
				{
					int iWaveLength = Convert.ToInt32(txtWave_Dye1.Text);
                    int iPixel = Global.Functions.WavelengthToPixel(iWaveLength);
					// myCurveArray holds values already scaled to 10 mm, as stored in the curve.
					double dMeasurValue = Global.Variables.myCurveArray[iPixel];
					txtAbsorbance_Dye1.Text = String.Format("{0:F3}", dMeasurValue);

					long extinction = Global.Variables.strDyeArray[cboDye1.SelectedIndex].extinction;
					// A tenth of that value is passed with the dye's extinction coefficient; the
					// result is shown as uM.
					float uM = Global.Functions.Get_Fluorescence((dMeasurValue / 10), extinction);
					txtConcentration_Dye1.Text = String.Format("{0:F3}", uM);
				}

				//Update to the Record Table as well.
				int iSelectedRow = gridRecord.SelectedRows[0].Index;
				// Columns 12–15 hold the Dye1 fields of the selected row.
				gridRecord.Rows[iSelectedRow].Cells[12].Value = cboDye1.Text;
				gridRecord.Rows[iSelectedRow].Cells[13].Value = txtWave_Dye1.Text;
				gridRecord.Rows[iSelectedRow].Cells[14].Value = txtAbsorbance_Dye1.Text;
				gridRecord.Rows[iSelectedRow].Cells[15].Value = txtConcentration_Dye1.Text;
			}
		}

		//Control Dye 2 select
		private void cboDye2_SelectedIndexChanged(object sender, EventArgs e)
		{
			Global.Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
			//Prevent same selection from Dye1 and Dye2
			if (cboDye2.SelectedIndex == cboDye1.SelectedIndex && cboDye1.Text != "None")
			{
				// Same rule as for Dye1; the check reads cboDye1.Text, which is "None" exactly
				// when both indexes point at "None".
				cboDye2.SelectedIndex = m_indexDye2;
			}
			else
			{
				txtWave_Dye2.Text = Global.Variables.strDyeArray[cboDye2.SelectedIndex].wave.ToString();
				m_indexDye2 = cboDye2.SelectedIndex;
			}

			if (Global.Variables.myCurveArray != null)
			{
				if (cboDye2.Text == "None")
				{
					txtAbsorbance_Dye2.Text = "";
					txtConcentration_Dye2.Text = "";
				}
				else
				{
				
					int iWaveLength = Convert.ToInt32(txtWave_Dye2.Text);
	                int iPixel = Global.Functions.WavelengthToPixel(iWaveLength);
					double dMeasurValue = Global.Variables.myCurveArray[iPixel];
					txtAbsorbance_Dye2.Text = String.Format("{0:F3}", dMeasurValue);

					long extinction = Global.Variables.strDyeArray[cboDye2.SelectedIndex].extinction;
					float uM = Global.Functions.Get_Fluorescence((dMeasurValue / 10), extinction);
					txtConcentration_Dye2.Text = String.Format("{0:F3}", uM);
				}

				//Update to the Record Table as well.
				int iSelectedRow = gridRecord.SelectedRows[0].Index;
				gridRecord.Rows[iSelectedRow].Cells[16].Value = cboDye2.Text;
				gridRecord.Rows[iSelectedRow].Cells[17].Value = txtWave_Dye2.Text;
				gridRecord.Rows[iSelectedRow].Cells[18].Value = txtAbsorbance_Dye2.Text;
				gridRecord.Rows[iSelectedRow].Cells[19].Value = txtConcentration_Dye2.Text;
			}
		}

		//Control dye1 texts change
		private void cboDye1_TextUpdate(object sender, EventArgs e)
		{
			// Any typed text is replaced with the selected item, so the combo only accepts list
			// choices.
			cboDye1.Text = cboDye1.Items[m_indexDye1].ToString();
		}

		//Control dye2 texts change
		private void cboDye2_TextUpdate(object sender, EventArgs e)
		{
			cboDye2.Text = cboDye2.Items[m_indexDye2].ToString();
		}

		//Change the data inversion rate
		private void cboOpticPath_SelectedIndexChanged(object sender, EventArgs e)
		{
			Global.Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
			// The SelectedIndex assignment in Load must not clear the blank or redraw.
			if (Global.Variables.isFormLoading) 
				return;

			if (m_numberRecords != 0)
			{
				// m_cancel is true only while this handler reverts its own selection. The nested
				// event raised by that revert returns here.
				if (m_cancel) return;

				//Prompt to asker.
				btnClearData_Click(sender, e);

				if (m_dialogResult == DialogResult.Cancel)
				{
					//To skip the changed event while the user cancel the change.
					m_cancel = true;

					// Factor to index mapping: 1→0 (10 mm), 2→1 (5 mm), 5→2 (2 mm), 10→3 (1 mm).
					if (Global.Variables.convertTo_10mm == 1)
					{
						cboOpticPath.SelectedIndex = 0;
					}
					else if (Global.Variables.convertTo_10mm == 2)
					{
						cboOpticPath.SelectedIndex = 1;
					}
					else if (Global.Variables.convertTo_10mm == 5)
					{
						cboOpticPath.SelectedIndex = 2;
					}
					else if (Global.Variables.convertTo_10mm == 10)
					{
						cboOpticPath.SelectedIndex = 3;
					}

					m_cancel = false;
					return;
				}
			}

			//If an optic path have be changed,while a datas are cleaned up, the blank have to be done again.
			m_isBlankDone = false;
			// Changing the optic path invalidates the blank and stops the 30-minute reminder until
			// the next blank.
			btnMeasure.Enabled = m_isBlankDone;
			tmrBlank_TimeOut.Enabled = false;

			// cboOpticPath_TextChanged reverts to this index when the text matches no item.
			m_indexOpticPath = cboOpticPath.SelectedIndex;

			// convertTo_10mm is 10 divided by the path in mm. For example, 2 mm gives 5, so
			// cuvette readings are multiplied by 5.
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

			Global.Variables.bgImage_Blank = Global.Functions.Coordinate_System((float)nmcMaxAbsorbance.Value);
			picSpectrum.Image = Global.Variables.bgImage_Blank;
			Global.Variables.bgImage_Chart = Global.Variables.bgImage_Blank;
		}

		//Prevent the comboCuvette accepting non-standard caption.
		private void cboOpticPath_TextChanged(object sender, EventArgs e)
		{
			string strSelectedText = cboOpticPath.Text;
			// IndexOf needs an exact match, including the leading spaces in "  5 mm".
			if (cboOpticPath.Items.IndexOf(strSelectedText) == -1)
			{
				cboOpticPath.SelectedIndex = m_indexOpticPath;
			}

		}

		//Prevent the cbosampleType accepting non-standard caption.
		private void cboSampleType_Leave(object sender, EventArgs e)
		{
			string strText = cboSampleType.Text;
			if (!cboSampleType.Items.Contains(strText))
			{
				// On leaving the box, free text is replaced with the type last applied to
				// archiveCurve.
				cboSampleType.Text = Global.Variables.archiveCurve.SampleType;
			}
		}

		//Change the sample sample type
		private void cboSampleType_SelectedIndexChanged(object sender, EventArgs e)
		{
			//Recalculate the concentration value while user change the sample type.
			//The data do not need to recollect.
			Global.Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
			Global.Variables.archiveCurve.SampleType = cboSampleType.Text;
			// These cases must match the designer items exactly. Any other text leaves the
			// previous factor in place.
			switch (Global.Variables.archiveCurve.SampleType)
			{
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
				default:
					break;
			}

			//For some label contents those are initialized with some values.
			Global.Variables.intRecommention = Convert.ToInt16(60 * Global.Variables.archiveCurve.SampleTypeValue);
			// Recommendation threshold: BSA 89, "1Abs=1mg/ml" 60, IgG 44 (43.8 rounded) and
			// Lysozyme 23 (22.74 rounded).
			lblHighConc_Recommention.Text = Global.Variables.intRecommention.ToString() + " (mg / mL) or higher";

			//If sample type has been changed by the user, then the blank is neccessary to redo.
			//This issue would has something different while in other modules.
		    if (m_isBlankDone)
            {
		        // Measure is re-enabled only when the type returns to the one the blank was taken
		        // with.
		        if (Global.Variables.archiveCurve.SampleType != m_sampleType_Blank)
		        {
		            btnMeasure.Enabled = false;
		            MessageBox.Show("SampleType has been changed, please re-do Blank", "Warnning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
		        }
		        else
		        {
		            btnMeasure.Enabled = true;
		        }
            }
		}

		//Prevent the cbosampleType accepting non-standard caption.
		private void cboSampleType_TextChanged(object sender, EventArgs e)
		{
			string strText = cboSampleType.Text;
			if (!cboSampleType.Items.Contains(strText))
			{
				cboSampleType.Text = Global.Variables.archiveCurve.SampleType;
			}
		}

		//Control Cuvette Mod selection.
		private void chkCuvette_CheckedChanged(object sender, EventArgs e)
		{
			Global.Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
			if (m_numberRecords != 0)
			{
				// Same re-entry guard as in cboOpticPath_SelectedIndexChanged; flipping Checked
				// below raises this event again.
				if (m_cancel) return;

				//Prompt to asker.
				btnClearData_Click(sender, e);

				if (m_dialogResult == DialogResult.Cancel)
				{
					//To skip the changed event while the user cancel the change.
					m_cancel = true;

					chkCuvette.Checked = !chkCuvette.Checked;

					// Records are still present when the revert's nested event arrives, so
					// m_cancel is what stops that call from clearing anything.
					m_cancel = false;
					return;
				}
			}

			//This situation needs changes for the spectrum chart, so change the mouse icon at start.
			this.Cursor = Cursors.WaitCursor;

			//--------

			//Reset blank enable to display the user to do a collecting blank for the system
			m_isBlankDone = false;
			btnMeasure.Enabled = false;
			tmrBlank_TimeOut.Enabled = false;

			if (chkCuvette.Checked)
			{
				Global.Variables.archiveCurve.Acquisition_Mod = "Cuvette";
				grpCuvette.Enabled = true;
				pnlHigh_Concentration.Enabled = false;

				//Show denominator out to the datagrife
				gridRecord.Columns[20].Visible = true;
				// txtDilutionRate is kept numeric by Decimal_TextBox_KeyPress and
				// Decimal_TextBox_Leave.
				Global.Variables.dilutionRate = Convert.ToSingle(txtDilutionRate.Text.Trim());
				// The "c" suffix of the file extension set next is how Load recognises a cuvette
				// file in history view.
				gridRecord.Refresh();

				//Show the fileExtension to cuvette mode.
				Global.Variables.fileExtension = "6.labeledc";
			}
			else
			{
				Global.Variables.archiveCurve.Acquisition_Mod = "Normal";
				grpCuvette.Enabled = false;
				pnlHigh_Concentration.Enabled = true;

				//Hide the denominator out to the datagrife
				gridRecord.Columns[20].Visible = false;
				Global.Variables.dilutionRate = 1;
				gridRecord.Refresh();

				Global.Variables.fileExtension = "6.labeled";

				//Clean up All Cuvette Operation.
				tmrThermalMonitor.Enabled = false;
				// Unchecking chkTemperature raises its handler, which switches the heater off.
				// Checking "None" sends stir speed 0 through optStirSpeed_Changed.
				btnBlank.Enabled = true;
				chkTemperature.Checked = false;
				optStirSpeed_None.Checked = true;
				pnlMessage.Visible = false;
			}

			// Redrawing the axes also clears any curve from the previous mode.
			Global.Variables.bgImage_Blank = Global.Functions.Coordinate_System((float)nmcMaxAbsorbance.Value);
			picSpectrum.Image = Global.Variables.bgImage_Blank;
			Global.Variables.bgImage_Chart = Global.Variables.bgImage_Blank;

			//Enable or disable user control of some sub-mode
			cboOpticPath.Enabled = chkCuvette.Checked;
			// Optic path and dilution editing only apply to cuvette measurements.
			grpDilutionEdit.Enabled = chkCuvette.Checked;

			this.Cursor = Cursors.Arrow;
		}

		//Control Concentration Mod
		private void chkHigh_Concentration_CheckedChanged(object sender, EventArgs e)
		{
			Global.Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
			if (m_numberRecords != 0)
			{
				if (m_cancel) return;

				//Prompt to asker.
				btnClearData_Click(sender, e);

				if (m_dialogResult == DialogResult.Cancel)
				{
					//To skip the changed event while the user cancel the change.
					m_cancel = true;

					// Reverting Checked raises this handler again, and the m_cancel test above
					// stops that call.
					chkHigh_Concentration.Checked = !chkHigh_Concentration.Checked;

					m_cancel = false;
					return;
				}
			}

			this.Cursor = Cursors.WaitCursor;

			//--------

			//The blank has to be done again after the measuring mode changes.
			m_isBlankDone = false;
			btnMeasure.Enabled = false;

			if (chkHigh_Concentration.Checked)
			{
				Global.Variables.archiveCurve.Acquisition_Mod = "High Concentration";

				// History view only re-labels the data; the motor is not moved.
				if(!Global.Variables.viewHistory) 
				{
					//Move the measuring position to the high concentration position.
					lblAction.Text = "Change measure path, please wait...";
					lblScanType.Visible = false;
					pnlMessage.Visible = true;
					Application.DoEvents();
					Global.Variables.myGPIO.MoveTo(5);
					// m_atHome false makes formLabeledProteins_FormClosing return the motor home
					// on exit.
					m_atHome = false;
				}

				chkCuvette.Enabled = false;

				// The "5" suffix is what Load tests to restore High Concentration in history view.
				Global.Variables.fileExtension = "6.labeled5";

				//Limit the scale up size to satisfy the measurement propose.
				nmcMaxAbsorbance.Maximum = 500;
				// Maximum is raised before Value so the larger scale range is available. Each
				// assignment raises ValueChanged and redraws.
				nmcMaxAbsorbance.Value = 100;
			}
			else
			{
				Global.Variables.archiveCurve.Acquisition_Mod = "Normal";
				if(!Global.Variables.viewHistory) 
				{
					//Move the measuring position back to the normal position.
					this.lblAction.Text = "Change measure path, please wait...";
					this.lblScanType.Visible = false;
					this.pnlMessage.Visible = true;
					Application.DoEvents();
					Global.Variables.myGPIO.MoveTo(2);
					m_atHome = true;
				}
				chkCuvette.Enabled = true;

				Global.Variables.fileExtension = "6.labeled";

				//Limit the scale up size to satisfy the measurement propose.
				nmcMaxAbsorbance.Maximum = 100;
				// Lowering Maximum below the current value clamps it first, which raises
				// ValueChanged once more before the value becomes 10.
				nmcMaxAbsorbance.Value = 10;
			}

			pnlMessage.Visible = false;

			this.Cursor = Cursors.Arrow;
		}

		//Detect a single row or multiple rows for the spectrum curve plot.
		private void chkMultiLine_CheckedChanged(object sender, EventArgs e)
		{
			Global.Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
			// A row is always selected here because Load selects row 0.
			int iSelectedRow = gridRecord.SelectedRows[0].Index;

			//Update the chart using group of selected data or single data set selected
			if (chkMultiLine.Checked)
			{
				//We don't want to droup the blank line.
				if (!System.Convert.ToBoolean(gridRecord.Rows[iSelectedRow].Cells[0].Value))
				{
					// An unticked selected row is not part of the group, so its single curve is
					// cleared before the group is drawn.
					Global.Variables.isBlankData = true;
					CleanUp_Spectrum_Data();
				}

				Prepare_Spectrum_Curve(0);
			}
			else
			{
				Global.Variables.isBlankData = false;
				if (m_numberRecords > 0 && m_numberRecords > iSelectedRow)
				{
					// Placeholder rows fall to the else branch and only clear the chart.
					int iCurveID = m_numberRecords - iSelectedRow;
					Prepare_Spectrum_Curve(iCurveID);
					//This update the coordinate data display matching to the scanning
					nmcWave_ValueChanged(sender, e);
				}
				else
				{
					Global.Variables.isBlankData = true;
					CleanUp_Spectrum_Data();
				}
			}

			//If user apply the multi-rows column then show the check box column, vise visa.
			gridRecord.Columns[0].Visible = chkMultiLine.Checked;
			//Keep the index column invisible if the chek box column is displaying.
			gridRecord.Columns[1].Visible = !chkMultiLine.Checked;
		}

		//Control the temperature system.
		private void chkTemperature_CheckedChanged(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;

			Global.Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
			Global.Functions.LOG(Global.Variables.nameCurrentMethod);

			//Mark the start time.
			m_HeatingTime = System.DateTime.Now;

			//Prevent the user manipulate.
			lblAction.Text = "Heating cuvette, Please wait ... (00 : 00 : 00)";
			lblScanType.Text = "Un-check the Heat to stop.";
			// The label is centred in the message panel.
			lblScanType.Left = pnlMessage.Width / 2 - lblScanType.Width / 2;

			//If checked heat button, then message display, otherwise message will be disable.
			lblScanType.Visible = chkTemperature.Checked;
			//May have problem due to the variable setting by reaching 37 degree.
			tmrThermalMonitor.Enabled = chkTemperature.Checked;
		

			//To avoid message display after reaching temperature.
			if (!tmrThermalMonitor.Enabled) pnlMessage.Visible = false;

			// While heating, neither a blank nor a measurement can start. The tick handler
			// re-enables only Blank, so Measure waits for a new blank.
			if (chkTemperature.Checked)
			{
				//To make sure no more blank collection during the heating.
				btnBlank.Enabled = false;

				//No blank no chance to measure.
				btnMeasure.Enabled = false;
			}
			else
			{
				//If the blank has ever done, the measure btn will not be disable
				btnBlank.Enabled = true;

				// After heating stops, Measure is available again only if a blank is still valid.
				btnMeasure.Enabled = m_isBlankDone;
			}

			//Call it once the controls status has be changed
			Application.DoEvents();

			// The UI is updated and repainted before the heater call, because that call runs on
			// the UI thread.
			Global.Variables.myGPIO.ThermalControl(chkTemperature.Checked);

			this.Cursor = Cursors.Arrow;
		}

		//Move the specified wave length indicator along with spectrum data.
		private void gridRecord_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			Global.Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
			// Only clicks in the check-box column of a real row toggle the group selection; header
			// clicks give RowIndex -1.
			if (e.RowIndex == -1 || e.ColumnIndex != 0)
			{
				return;
			}

			// Placeholder rows have no record number. Convert.ToInt32 of a null cell gives 0, so
			// they are ignored.
			if(System.Convert.ToInt32(gridRecord.Rows[e.RowIndex].Cells[2].Value) <= 0)
			{
					return;
			}

			//We won't concern any data changes of Wave Length or absorption.
			if (e.ColumnIndex != 0) return;

			//Invert the value of the cell.
			gridRecord.Rows[e.RowIndex].Cells[0].Value = !System.Convert.ToBoolean(gridRecord.Rows[e.RowIndex].Cells[0].Value);

			//Only for multi-lines (recover blank lines and add select lines for multi-lines display). The single graphics we don't have to do this.
			Global.Variables.isBlankData = false;

			// Unticking removes the single-curve overlay before the group is redrawn.
			if (!Convert.ToBoolean(gridRecord.Rows[e.RowIndex].Cells[0].Value))
			{
				CleanUp_Spectrum_Data();
				Global.Variables.isBlankData = true;
			}

			Prepare_Spectrum_Curve(0);//Using 0 to display group graphic.

			//Prepare the curves data for coordinates.
			Global.Variables.myCurveArray = Global.Variables.curveDictionary[(m_numberRecords - e.RowIndex)].Data_1;

			//Synchronize with the corresponding wave length value to record.
			if (Convert.ToBoolean(gridRecord.Rows[e.RowIndex].Cells[0].Value))
			{
				// The row's stored wavelength is restored. The handler is also called directly,
				// since an unchanged value raises no event.
				nmcWave.Value = Convert.ToInt32(gridRecord.Rows[e.RowIndex].Cells[6].Value);
				nmcWave_ValueChanged(sender, e);
			}
		}

		//Hande the user check data error in the table
		private void gridRecord_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{

		}

		//Wave labels and data changes according with spectrum row selected.
		private void gridRecord_SelectionChanged(object sender, EventArgs e)
		{
			//We won't occurr any action on exception conditions.
			Global.Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
			if (m_numberRecords == 0 || gridRecord.SelectedRows.Count == 0)
			{
				return;
			}

			//Adjustment for display the right data set while reading prior records.

			//The dictionary's key[index] always starting at 1, the data record's index alway start at 0.
			int iSelectedRow = gridRecord.SelectedRows[0].Index;
			int iCurveIndex = 0;
			Global.Variables.isBlankData = false;
			// A placeholder row selected means only the empty axes are shown.
			if (iSelectedRow >= m_numberRecords)//Only blank
			{
				Global.Variables.isBlankData = true;
				CleanUp_Spectrum_Data();
			}
			else
			{
				// A check-box cell that was never clicked is null and keeps the curve. Only an
				// explicit untick in multi-line mode clears it.
				if (chkMultiLine.Checked && gridRecord.Rows[iSelectedRow].Cells[0].Value != null && !System.Convert.ToBoolean(gridRecord.Rows[iSelectedRow].Cells[0].Value))
				{
					Global.Variables.isBlankData = true;
					CleanUp_Spectrum_Data();
				}
			}

			//Update the display according to the selected row.
			//The dictionary's key[index] always starting at 1, the data record's index alway start at 0.
			iCurveIndex = m_numberRecords - iSelectedRow;
			
			//Update the curves data display while the multi-curve selecting display button is on.
			if (chkMultiLine.Checked)
			{
				Prepare_Spectrum_Curve(0);//Using 0 to display group graphic.
			}

			//To avoid an exceptions while there is first empty row in the panle
			if (iSelectedRow < m_numberRecords)
			{
				// The group is drawn first and the selected curve after it, so the selected curve
				// is the last one drawn.
				Prepare_Spectrum_Curve(iCurveIndex);
				//Prepare the curves data for coordinates.
				Global.Variables.myCurveArray = Global.Variables.curveDictionary[iCurveIndex].Data_1;

				//We use this wy for cleaner structured codes.
				if (gridRecord.Rows[iSelectedRow].Cells[6].Value != null)
				{
					// Setting nmcWave may raise its handler; the explicit call at the end covers
					// an unchanged value.
					nmcWave.Value = Convert.ToInt32(gridRecord.Rows[iSelectedRow].Cells[6].Value);
				}
			}

            // Export is possible only for a real record.
            this.btnCurveDataExport.Enabled = !(iSelectedRow >= m_numberRecords);

			nmcWave_ValueChanged(sender, e);

		}

		//For y - axis's scale-down. This is the scale-down handle by detecting the scale up.
		private void nmcMaxAbsorbance_ValueChanged(object sender, EventArgs e)
		{
			//To prevent this event from triger up preparation
			Global.Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
			// During Load the designer and Load itself set Value before the chart is ready.
			if (Global.Variables.isFormLoading) return;

			//Scale steps change when system reaches to the boundry value.
			if (m_ChangeSteps)
			{
				// When this handler changes Value itself, the nested ValueChanged call lands here,
				// clears the flag and returns. The outer call then finishes the redraw.
				m_ChangeSteps = !m_ChangeSteps;
				return;
			}

			// Scaling down picks the step from the band the new value falls in: below 10 → 0.5,
			// below 30 → 1, below 60 → 2, below 90 → 5, below 200 → 10, below 500 → 20. The step
			// changes only if the value dropped by more than that band's step. For example, 30
			// down by 2 gives 28, which is below 29, so the step becomes 1.
			if (m_nmcMaxAbsorbanceValue > (float)nmcMaxAbsorbance.Value)
			{
				//To pretend panel change loop triged by itemchage event.
				m_ChangeSteps = true;

				if (nmcMaxAbsorbance.Value < 10)
				{
					if ((float)nmcMaxAbsorbance.Value < (m_nmcMaxAbsorbanceValue - Convert.ToSingle(0.5)))
					{
						nmcMaxAbsorbance.Increment = (decimal)0.5;
					}
					else if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment > nmcMaxAbsorbance.Value && nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment != 0)
					{
						nmcMaxAbsorbance.Value = nmcMaxAbsorbance.Value - (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment);
						nmcMaxAbsorbance.Value = nmcMaxAbsorbance.Value + nmcMaxAbsorbance.Increment;
					}
				}
				else if (m_nmcMaxAbsorbanceValue == 10 && (decimal)(m_nmcMaxAbsorbanceValue - (float)nmcMaxAbsorbance.Value) == nmcMaxAbsorbance.Increment)
				{
					nmcMaxAbsorbance.Value = (decimal)Convert.ToSingle(9.5);
					nmcMaxAbsorbance.Increment = (decimal)0.5;
				}
				else if (nmcMaxAbsorbance.Value < 30)
				{
					if ((float)nmcMaxAbsorbance.Value < (m_nmcMaxAbsorbanceValue - 1))
					{
						nmcMaxAbsorbance.Increment = 1;
					}
					else if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment > nmcMaxAbsorbance.Value && nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment != 0)
					{
						nmcMaxAbsorbance.Value = nmcMaxAbsorbance.Value - (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment);
						nmcMaxAbsorbance.Value = nmcMaxAbsorbance.Value + nmcMaxAbsorbance.Increment;
					}
				}
				else if (m_nmcMaxAbsorbanceValue == 30 && (decimal)(m_nmcMaxAbsorbanceValue - (float)nmcMaxAbsorbance.Value) == nmcMaxAbsorbance.Increment)
				{
					nmcMaxAbsorbance.Value = 29;
					nmcMaxAbsorbance.Increment = 1;
				}
				else if (nmcMaxAbsorbance.Value < 60)
				{
					if ((float)nmcMaxAbsorbance.Value < (m_nmcMaxAbsorbanceValue - 2))
					{
						nmcMaxAbsorbance.Increment = 2;
					}
					else if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment > nmcMaxAbsorbance.Value && nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment != 0)
					{
						nmcMaxAbsorbance.Value = nmcMaxAbsorbance.Value - (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment);
						nmcMaxAbsorbance.Value = nmcMaxAbsorbance.Value + nmcMaxAbsorbance.Increment;
					}
				}
				else if (m_nmcMaxAbsorbanceValue == 60 && (decimal)(m_nmcMaxAbsorbanceValue - (float)nmcMaxAbsorbance.Value) == nmcMaxAbsorbance.Increment)
				{
					nmcMaxAbsorbance.Value = 58;
					nmcMaxAbsorbance.Increment = 2;
				}
				else if (nmcMaxAbsorbance.Value < 90)
				{
					if ((float)nmcMaxAbsorbance.Value < (m_nmcMaxAbsorbanceValue - 5))
					{
						nmcMaxAbsorbance.Increment = 5;
					}
					else if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment > nmcMaxAbsorbance.Value && nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment != 0)
					{
						nmcMaxAbsorbance.Value = nmcMaxAbsorbance.Value - (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment);
						nmcMaxAbsorbance.Value = nmcMaxAbsorbance.Value + nmcMaxAbsorbance.Increment;
					}
				}
				else if (m_nmcMaxAbsorbanceValue == 90 && (decimal)(m_nmcMaxAbsorbanceValue - (float)nmcMaxAbsorbance.Value) == nmcMaxAbsorbance.Increment)
				{
					nmcMaxAbsorbance.Value = 85;
					nmcMaxAbsorbance.Increment = 5;
				}
				else if (nmcMaxAbsorbance.Value < 200)
				{
					if ((float)nmcMaxAbsorbance.Value < (m_nmcMaxAbsorbanceValue - 10))
					{
						nmcMaxAbsorbance.Increment = 10;
					}
					else if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment > nmcMaxAbsorbance.Value && nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment != 0)
					{
						nmcMaxAbsorbance.Value = nmcMaxAbsorbance.Value - (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment);
						nmcMaxAbsorbance.Value = nmcMaxAbsorbance.Value + nmcMaxAbsorbance.Increment;
					}
				}
				else if (m_nmcMaxAbsorbanceValue == 200 && (decimal)(m_nmcMaxAbsorbanceValue - (float)nmcMaxAbsorbance.Value) == nmcMaxAbsorbance.Increment)
				{
					nmcMaxAbsorbance.Value = 190;
					nmcMaxAbsorbance.Increment = 10;
				}
				else if (nmcMaxAbsorbance.Value < 500)
				{
					if ((float)nmcMaxAbsorbance.Value < (m_nmcMaxAbsorbanceValue - 20))
					{
						nmcMaxAbsorbance.Increment = 20;
					}
					else if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment > nmcMaxAbsorbance.Value && nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment != 0)
					{
						nmcMaxAbsorbance.Value = nmcMaxAbsorbance.Value - (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment);
						nmcMaxAbsorbance.Value = nmcMaxAbsorbance.Value + nmcMaxAbsorbance.Increment;
					}
				}
				else if (m_nmcMaxAbsorbanceValue == 500 && (decimal)(m_nmcMaxAbsorbanceValue - (float)nmcMaxAbsorbance.Value) == nmcMaxAbsorbance.Increment)
				{
					nmcMaxAbsorbance.Value = 480;
					nmcMaxAbsorbance.Increment = 20;
				}

				m_ChangeSteps = false;
			}

			//For y - axis's scale-up
			else if (m_nmcMaxAbsorbanceValue < (float)nmcMaxAbsorbance.Value)
			{
				//To pretend panel change loop triged by itemchage event.
				m_ChangeSteps = true;

				// Scaling up from exactly 200, 90, 60, 30, 10 or 1 by one step snaps to the next
				// band's first value and step. For example, 30 up by 1 gives 31, which is replaced
				// with 32 and step 2; 200 up by 10 becomes 220 with step 20.
				if ((m_nmcMaxAbsorbanceValue == 200 && (m_nmcMaxAbsorbanceValue + (float)nmcMaxAbsorbance.Increment) == (float)nmcMaxAbsorbance.Value))
				{
					nmcMaxAbsorbance.Value = 220;
					nmcMaxAbsorbance.Increment = 20;

				}
				else if (nmcMaxAbsorbance.Value > 200)
				{
					// A jump of more than one step above a band edge, such as a measurement
					// setting 300, just sets that band's step.
					if ((float)(nmcMaxAbsorbance.Value - 20) > m_nmcMaxAbsorbanceValue)
					{
						nmcMaxAbsorbance.Increment = 20;
					}
					else if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment > nmcMaxAbsorbance.Value && nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment != 0)
					{
						nmcMaxAbsorbance.Value = nmcMaxAbsorbance.Value - (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment);
					}
				}
				else if (m_nmcMaxAbsorbanceValue == 90 && (m_nmcMaxAbsorbanceValue + (float)nmcMaxAbsorbance.Increment) == (float)nmcMaxAbsorbance.Value)
				{
					nmcMaxAbsorbance.Value = 100;
					nmcMaxAbsorbance.Increment = 10;

				}
				else if (nmcMaxAbsorbance.Value > 90)
				{
					if ((float)(nmcMaxAbsorbance.Value - 10) > m_nmcMaxAbsorbanceValue)
					{
						nmcMaxAbsorbance.Increment = 10;
					}
					else if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment > nmcMaxAbsorbance.Value && nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment != 0)
					{
						nmcMaxAbsorbance.Value = nmcMaxAbsorbance.Value - (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment);
					}
				}
				else if (m_nmcMaxAbsorbanceValue == 60 && (m_nmcMaxAbsorbanceValue + (float)nmcMaxAbsorbance.Increment) == (float)nmcMaxAbsorbance.Value)
				{
					nmcMaxAbsorbance.Value = 65;
					nmcMaxAbsorbance.Increment = 5;

				}
				else if (nmcMaxAbsorbance.Value > 60)
				{
					if ((float)(nmcMaxAbsorbance.Value - 5) > m_nmcMaxAbsorbanceValue)
					{
						nmcMaxAbsorbance.Increment = 5;
					}
					else if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment > nmcMaxAbsorbance.Value && nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment != 0)
					{
						nmcMaxAbsorbance.Value = nmcMaxAbsorbance.Value - (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment);
					}
				}
				else if (m_nmcMaxAbsorbanceValue == 30 && (m_nmcMaxAbsorbanceValue + (float)nmcMaxAbsorbance.Increment) == (float)nmcMaxAbsorbance.Value)
				{
					nmcMaxAbsorbance.Value = 32;
					nmcMaxAbsorbance.Increment = 2;

				}
				else if (nmcMaxAbsorbance.Value > 30)
				{
					if ((float)(nmcMaxAbsorbance.Value - 2) > m_nmcMaxAbsorbanceValue)
					{
						nmcMaxAbsorbance.Increment = 2;
					}
					else if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment > nmcMaxAbsorbance.Value && nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment != 0)
					{
						nmcMaxAbsorbance.Value = nmcMaxAbsorbance.Value - (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment);
					}
				}
				else if (m_nmcMaxAbsorbanceValue == 10 && (m_nmcMaxAbsorbanceValue + (float)nmcMaxAbsorbance.Increment) == (float)nmcMaxAbsorbance.Value)
				{
					nmcMaxAbsorbance.Value = 11;
					nmcMaxAbsorbance.Increment = 1;

				}
				else if (nmcMaxAbsorbance.Value > 10)
				{
					if ((float)(nmcMaxAbsorbance.Value - 1) > m_nmcMaxAbsorbanceValue)
					{
						nmcMaxAbsorbance.Increment = 1;
					}
					else if (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment > nmcMaxAbsorbance.Value && nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment != 0)
					{
						nmcMaxAbsorbance.Value = nmcMaxAbsorbance.Value - (nmcMaxAbsorbance.Value % nmcMaxAbsorbance.Increment);
					}
				}
				else if (m_nmcMaxAbsorbanceValue == 1 && (m_nmcMaxAbsorbanceValue + (float)nmcMaxAbsorbance.Increment) == (float)nmcMaxAbsorbance.Value)
				{
					nmcMaxAbsorbance.Value = (decimal)1.5;
					nmcMaxAbsorbance.Increment = (decimal)0.5;
				}

				m_ChangeSteps = false;
			}

			// The accepted value becomes the reference for the next up/down comparison.
			m_nmcMaxAbsorbanceValue = (float)nmcMaxAbsorbance.Value;


			//Redraw the plots panel 
			Global.Variables.bgImage_Blank = Global.Functions.Coordinate_System((float)nmcMaxAbsorbance.Value);
			picSpectrum.Image = Global.Variables.bgImage_Blank;
			Global.Variables.bgImage_Chart = Global.Variables.bgImage_Blank;

			//Prepare the curves data for coordinates.
			int iSelectedRow = gridRecord.SelectedRows[0].Index;
			int iCurveIndex = 0;
			// The selected record's curve is redrawn on the new axes; placeholder rows leave the
			// chart empty.
			if (m_numberRecords > 0 && iSelectedRow < m_numberRecords)
			{
				//The dictionary's key[index] I start at 1, the data record's index is 0.
				iCurveIndex = m_numberRecords - iSelectedRow;
				Prepare_Spectrum_Curve(iCurveIndex);//Prepare graphic data

				//Only in use of chart coordinate
				Global.Variables.myCurveArray = Global.Variables.curveDictionary[iCurveIndex].Data_1;
			}

			//To make sure the curve don't change to default while the cuvette mode changes its appearance.
			picSpectrum.Refresh();
		}

		//Waveleght's change will triger curve's index changed.
		private void nmcWave_ValueChanged(object sender, EventArgs e)
		{
			//Variables using
			Global.Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
			// Nothing is read while only the blank is shown, or from placeholder rows, whose
			// Sample Type cell is null.
			if (m_numberRecords > 0 && !Global.Variables.isBlankData) //Synchronize the value of Absorbance with character Data Array
			{
				int iSelectedRow = gridRecord.SelectedRows[0].Index;
				if (m_numberRecords > iSelectedRow && gridRecord.Rows[iSelectedRow].Cells[5].Value != null) //And the last one is selected.
				{
					//Using the prepared chart array
					int iSelectedCurveIndex = m_numberRecords - iSelectedRow;
					int BaseLine = Global.Variables.curveDictionary[iSelectedCurveIndex].Baseline;
					int iPixel = Global.Functions.WavelengthToPixel(Convert.ToInt32(nmcWave.Value));
					// The absorbance at the chosen wavelength is read from the stored curve of the
					// selected record.
					double dAbsorbance = Global.Variables.curveDictionary[iSelectedCurveIndex].Data_1[iPixel];

					//Update the value to text box
					txtAbsorbance.Text = String.Format("{0:F3}", dAbsorbance);

					//And update the table too
					txtSampleID.Text = gridRecord.Rows[iSelectedRow].Cells[3].Value.ToString();
					txtIDNumber.Text = gridRecord.Rows[iSelectedRow].Cells[4].Value.ToString();
					cboSampleType.Text = gridRecord.Rows[iSelectedRow].Cells[5].Value.ToString();

					//Update the data and the location of the reference line
					gridRecord.Rows[iSelectedRow].Cells[6].Value = nmcWave.Value;
					gridRecord.Rows[iSelectedRow].Cells[7].Value = txtAbsorbance.Text;

					txtAbsorbance_260.Text = gridRecord.Rows[iSelectedRow].Cells[8].Value.ToString();
					txtAbsorbance_280.Text = gridRecord.Rows[iSelectedRow].Cells[9].Value.ToString();
					txtAbsorbance_260vs280.Text = gridRecord.Rows[iSelectedRow].Cells[10].Value.ToString();

					txtConcentration.Text = gridRecord.Rows[iSelectedRow].Cells[11].Value.ToString();

					//We update comboDye2 in order to switch while Dye1 is changed.
					string strComboDye2Temp = gridRecord.Rows[iSelectedRow].Cells[16].Value.ToString();
					// Dye2 is first set to "None" so that putting the row's Dye1 into cboDye1
					// cannot match the current Dye2 and be undone by the duplicate check. Dye2 is
					// restored afterwards.
					cboDye2.Text = "None";

					cboDye1.Text = gridRecord.Rows[iSelectedRow].Cells[12].Value.ToString();
					txtWave_Dye1.Text = gridRecord.Rows[iSelectedRow].Cells[13].Value.ToString();
					txtAbsorbance_Dye1.Text = gridRecord.Rows[iSelectedRow].Cells[14].Value.ToString();
					txtConcentration_Dye1.Text = gridRecord.Rows[iSelectedRow].Cells[15].Value.ToString();

					cboDye2.Text = strComboDye2Temp;
				}
			}

			//Let the red line follow the change.
			picSpectrum.Refresh();
		}

		//Adjust value of value changed in panel of stirring speed
		private void optStirSpeed_Changed(object sender, EventArgs e)
		{
			Global.Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
			// Stir speed codes are 0 none, 1 low and 2 high. A command is sent only when the
			// checked button differs from the button that raised the event.
			if (optStirSpeed_Low.Checked && (((RadioButton)sender).Text != this.optStirSpeed_Low.Text))
			{
				//Low Speed = 1
				Global.Variables.myGPIO.StirControl(1);
			}
			else if (optStirSpeed_High.Checked && (((RadioButton)sender).Text != this.optStirSpeed_High.Text))
			{
				Global.Variables.myGPIO.StirControl(2);
			}
			else if (optStirSpeed_None.Checked && (((RadioButton)sender).Text != this.optStirSpeed_None.Text))
			{
				Global.Variables.myGPIO.StirControl(0);
			}
		}

		//The procedure will be applied to Y-axis value conversion.
		private void picSpectrum_MouseMove(object sender, MouseEventArgs e)
		{
			Global.Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
			Point p = new Point(e.X, e.Y);

			//The wave move indicator will be active only when mouse move management doen't detect the position ofthe navigation line.
			if (!Global.Variables.isInNavigationMode)
			{
				// Outside a drag, the pointer only tests whether it is over the wavelength line.
				Global.Variables.isNavigationAvailable = Global.Functions.IsMouseOnIndication(p, (float)nmcWave.Value);
			}
			else
			{
				float wave = Global.Functions.Get_Wavelength(p);
				// While dragging, the pointer position sets the wavelength. The result has to stay
				// within nmcWave's 220–750 range.
				nmcWave.Value =(decimal)wave;

			}

			//The mouse icon display management
			if (Global.Variables.isNavigationAvailable)
			{
				picSpectrum.Cursor = Cursors.VSplit;
			}
			else
			{
				picSpectrum.Cursor = Cursors.Default;
			}
		}

		//Consider that mouse down in plot panel will cause to move the indicator line.
		private void picSpectrum_MouseDown(object sender, MouseEventArgs e)
		{
			// Dragging starts only on a left press over the line; picSpectrum_MouseUp ends it.
			if (e.Button == MouseButtons.Left && Global.Variables.isNavigationAvailable)
			{
				Global.Variables.isLeftButtonDown = true;
				Global.Variables.isInNavigationMode = true;
			}
		}

		//Using to disable navigation in chart panel.
		private void picSpectrum_MouseUp(object sender, MouseEventArgs e)
		{
			Global.Variables.isLeftButtonDown = false;
			Global.Variables.isInNavigationMode = false;

		}

		//Wavelength marker painting
		private void picSpectrum_Paint(object sender, PaintEventArgs e)
		{
			// The cross marker uses the same wavelength and scale top as the axes so that it lines
			// up with them.
			Global.Functions.Cross_Indication(e.Graphics, (float)nmcWave.Value, (float)nmcMaxAbsorbance.Value);
		}

		//Manage the blank timeout event
		private void tmrBlank_TimeOut_Tick(object sender, EventArgs e)
		{
			// After 30 minutes the reminder is shown once and the timer stops; the next blank
			// restarts it.
			if (Global.Functions.Diff_Time(DateInterval.Minute, m_blankTime) > 30)
			{
				tmrBlank_TimeOut.Enabled = false;
				lblBlank_TimeOut.Visible = true;
			}
		}

		//Update the clock
		private void tmrClock_Tick(object sender, EventArgs e)
		{
			lblClock.Text = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
		}

		//Temperature control event, invert the input bit to stop heating.
		private void tmrThermalMonitor_Tick(object sender, EventArgs e)
		{
			//Refresh the heating time on every tick.
			string strTime = Global.Functions.Elapse(m_HeatingTime);
			// The elapsed time is refreshed on every tick.
			lblAction.Text = "Heating cuvette, Please wait ... (" + strTime + ")";

			pnlMessage.Visible = true;

			//Stop temperature control while the motor has report the overlimit information to the control system.
			if (1 == Global.Variables.gpioController.getValueBit(0))
			{
				// Input bit 0 reading 1 ends the monitoring: the panel is hidden and Blank is
				// re-enabled, while Measure stays off until a new blank.
				tmrThermalMonitor.Enabled = false;
				btnBlank.Enabled = true;
				pnlMessage.Visible = false;
			}
		}

		//Auto- number the ID number while an different sample id is entered in the text box.
		private void txtSampleID_TextChanged(object sender, EventArgs e)
		{
			Global.Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
			// Numbering is left alone with no records or in history view.
			if (gridRecord.Rows.Count == 0 || m_numberRecords == 0 || Global.Variables.viewHistory)
			{
				return;
			}

			//Detect has same sample Name
			if (this.txtSampleID.Text == gridRecord.Rows[0].Cells[3].Value.ToString())
			{
				// Reusing the previous sample name copies its last ID, and btnMeasure_Click adds
				// 1. A new name resets the ID to "0", so its first record becomes 1.
				txtIDNumber.Text = gridRecord.Rows[0].Cells[4].Value.ToString();
			}
			else
			{
				txtIDNumber.Text = "0";
			}
		}

		//Eliminate some sign-character from textbox that need to accept decimal.
		private void Decimal_TextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			Global.Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
			// Digits, "." and backspace (8) are allowed; every other key is discarded.
			if (!Information.IsNumeric(e.KeyChar))
			{
				if (e.KeyChar.ToString() != "." && e.KeyChar != '.' && e.KeyChar != 8)
				{
					e.Handled = true;
				}
			}

			// A second decimal point is rejected.
			if (e.KeyChar.ToString() == "." && ((TextBox)sender).Text.IndexOf(".") != -1)
			{
				e.Handled = true;
			}
		}

		//Apply the focusing value while the textbox accepting decimal revand the value is zero or almost zero.
		private void Decimal_TextBox_Leave(object sender, EventArgs e)
		{
			float fCurrentValue;
			try
			{
				// Text that cannot be parsed, or that parses to 0, is replaced with 1. For
				// example, "abc" and "0.0" become "1", while "2.50" becomes "2.5".
				fCurrentValue = Convert.ToSingle(((TextBox)sender).Text);

				if (fCurrentValue == 0)
				{
					fCurrentValue = 1;
				}
			}
			catch (FormatException)
			{
				fCurrentValue = 1;
				
			}
			//Clean the out of boundary value.
			((TextBox)sender).Text = fCurrentValue.ToString();
		}

		//Reset the datagrid.
		private void formInitialization()
		{
			Global.Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
			// DataPresentation_Form_Initialization takes the record count by reference.
			Global.Functions.DataPresentation_Form_Initialization(ref m_numberRecords, panelButton, panelData, gridRecord, picSpectrum);
		}

		//display record's value
		private bool Update_Displaying(int curveID)
		{
			// Passes the current wavelength and dye names; a true result asks btnMeasure_Click to
			// show the recommendation.
			return Global.Functions.DataPresentation_Refresh_Data(curveID, m_numberRecords, (int)nmcWave.Value, panelData, gridRecord, cboDye1.Text, cboDye2.Text, this);
		}

		//Redraw the spectrum curve
		private void Prepare_Spectrum_Curve(int curveID)
		{
			Global.Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;

			// With no records there is nothing to draw, and the chart keeps its current image.
			if (m_numberRecords == 0) return;

			Global.Functions.DataPresentation_Refresh_Curve(curveID, m_numberRecords, chkMultiLine.Checked, pnlMessage, picSpectrum, gridRecord);
		}

		//Clean up graphics
		private void CleanUp_Spectrum_Data()
		{
			// The picture box falls back to the blank axis image, and the chart base is reset to
			// it.
			picSpectrum.Image = Global.Variables.bgImage_Blank;
			Global.Variables.bgImage_Chart = picSpectrum.Image;
			txtAbsorbance.Text = "";
			txtAbsorbance_260.Text = "";
			txtAbsorbance_280.Text = "";
			txtAbsorbance_260vs280.Text = "";
			txtConcentration.Text = "";
			txtAbsorbance_Dye1.Text = "";
			txtConcentration_Dye1.Text = "";
			txtAbsorbance_Dye2.Text = "";
			txtConcentration_Dye2.Text = "";
			cboSampleType.DropDownStyle = ComboBoxStyle.Simple;

			//Forcing the operation is going on going.
			Application.DoEvents();

		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formLabeledProteins));
			this.tmrClock = new System.Windows.Forms.Timer(this.components);
			this.spcRecord = new System.Windows.Forms.SplitContainer();
			this.panelChart = new System.Windows.Forms.Panel();
			this.pnlMessage = new System.Windows.Forms.Panel();
			this.lblScanType = new System.Windows.Forms.Label();
			this.lblAction = new System.Windows.Forms.Label();
			this.lblBlank_TimeOut = new System.Windows.Forms.Label();
			this.nmcMaxAbsorbance = new System.Windows.Forms.NumericUpDown();
			this.lblClock = new System.Windows.Forms.Label();
			this.CheckHelpOn = new System.Windows.Forms.CheckBox();
			this.picSpectrum = new System.Windows.Forms.PictureBox();
			this.panelData = new System.Windows.Forms.Panel();
			this.txtConcentration_Dye2 = new System.Windows.Forms.TextBox();
			this.cboDye2 = new System.Windows.Forms.ComboBox();
			this.txtAbsorbance_Dye2 = new System.Windows.Forms.TextBox();
			this.txtWave_Dye2 = new System.Windows.Forms.TextBox();
			this.txtConcentration_Dye1 = new System.Windows.Forms.TextBox();
			this.Label4 = new System.Windows.Forms.Label();
			this.cboDye1 = new System.Windows.Forms.ComboBox();
			this.txtAbsorbance_Dye1 = new System.Windows.Forms.TextBox();
			this.txtWave_Dye1 = new System.Windows.Forms.TextBox();
			this.Label42 = new System.Windows.Forms.Label();
			this.Label7 = new System.Windows.Forms.Label();
			this.Label8 = new System.Windows.Forms.Label();
			this.Label5 = new System.Windows.Forms.Label();
			this.txtConcentration = new System.Windows.Forms.TextBox();
			this.Label1 = new System.Windows.Forms.Label();
			this.txtSampleID = new System.Windows.Forms.TextBox();
			this.txtAbsorbance_260vs280 = new System.Windows.Forms.TextBox();
			this.cboSampleType = new System.Windows.Forms.ComboBox();
			this.txtAbsorbance_280 = new System.Windows.Forms.TextBox();
			this.txtIDNumber = new System.Windows.Forms.TextBox();
			this.lblAbsorbance_260v280 = new System.Windows.Forms.Label();
			this.Label35 = new System.Windows.Forms.Label();
			this.lblAbsorbance_280 = new System.Windows.Forms.Label();
			this.nmcWave = new System.Windows.Forms.NumericUpDown();
			this.lblWave = new System.Windows.Forms.Label();
			this.txtAbsorbance_260 = new System.Windows.Forms.TextBox();
			this.lblAbsorbance = new System.Windows.Forms.Label();
			this.txtAbsorbance = new System.Windows.Forms.TextBox();
			this.lblAbsorbance_260 = new System.Windows.Forms.Label();
			this.panelButton = new System.Windows.Forms.Panel();
			this.btnCurveDataExport = new System.Windows.Forms.Button();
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
			this.grpDilutionEdit = new System.Windows.Forms.GroupBox();
			this.txtDilutionRate_New = new System.Windows.Forms.TextBox();
			this.btnReCalculate = new System.Windows.Forms.Button();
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
			((System.ComponentModel.ISupportInitialize)(this.nmcWave)).BeginInit();
			this.panelButton.SuspendLayout();
			this.pnlCuvette.SuspendLayout();
			this.grpCuvette.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.grpDilutionEdit.SuspendLayout();
			this.pnlHigh_Concentration.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridRecord)).BeginInit();
			this.SuspendLayout();
			// 
			// tmrClock
			// 
			this.tmrClock.Enabled = true;
			this.tmrClock.Interval = 1000;
			this.tmrClock.Tick += new System.EventHandler(this.tmrClock_Tick);
			// 
			// spcRecord
			// 
			this.spcRecord.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.spcRecord.Dock = System.Windows.Forms.DockStyle.Fill;
			this.spcRecord.IsSplitterFixed = true;
			this.spcRecord.Location = new System.Drawing.Point(0, 0);
			this.spcRecord.Margin = new System.Windows.Forms.Padding(4);
			this.spcRecord.Name = "spcRecord";
			this.spcRecord.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.spcRecord.Panel1.Controls.Add(this.panelChart);
			this.spcRecord.Panel1.Controls.Add(this.panelData);
			this.spcRecord.Panel1.Controls.Add(this.panelButton);
			this.spcRecord.Panel2.Controls.Add(this.gridRecord);
			this.spcRecord.Size = new System.Drawing.Size(1018, 737);
			this.spcRecord.SplitterDistance = 620;
			this.spcRecord.TabIndex = 114;
			// 
			// panelChart
			// 
			this.panelChart.Controls.Add(this.pnlMessage);
			this.panelChart.Controls.Add(this.lblBlank_TimeOut);
			this.panelChart.Controls.Add(this.nmcMaxAbsorbance);
			this.panelChart.Controls.Add(this.lblClock);
			this.panelChart.Controls.Add(this.CheckHelpOn);
			this.panelChart.Controls.Add(this.picSpectrum);
			this.panelChart.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelChart.Location = new System.Drawing.Point(240, 0);
			this.panelChart.Name = "panelChart";
			this.panelChart.Size = new System.Drawing.Size(536, 618);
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
			// lblBlank_TimeOut
			// 
			this.lblBlank_TimeOut.AutoSize = true;
			this.lblBlank_TimeOut.BackColor = System.Drawing.Color.Aqua;
			this.lblBlank_TimeOut.Font = new System.Drawing.Font("Arial", 9F);
			this.lblBlank_TimeOut.Location = new System.Drawing.Point(109, 15);
			this.lblBlank_TimeOut.Name = "lblBlank_TimeOut";
			this.lblBlank_TimeOut.Size = new System.Drawing.Size(351, 15);
			this.lblBlank_TimeOut.TabIndex = 145;
			this.lblBlank_TimeOut.Text = "It is recommended that a new blank be taken every 30 minutes.";
			this.lblBlank_TimeOut.Visible = false;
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
            65536});
			this.nmcMaxAbsorbance.Name = "nmcMaxAbsorbance";
			this.nmcMaxAbsorbance.Size = new System.Drawing.Size(54, 21);
			this.nmcMaxAbsorbance.TabIndex = 144;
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
			this.lblClock.BackColor = System.Drawing.SystemColors.Window;
			this.lblClock.Font = new System.Drawing.Font("Arial", 9F);
			this.lblClock.Location = new System.Drawing.Point(470, 15);
			this.lblClock.Name = "lblClock";
			this.lblClock.Size = new System.Drawing.Size(38, 15);
			this.lblClock.TabIndex = 143;
			this.lblClock.Text = "Clock";
			this.lblClock.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// CheckHelpOn
			// 
			this.CheckHelpOn.AutoSize = true;
			this.CheckHelpOn.BackColor = System.Drawing.SystemColors.Window;
			this.CheckHelpOn.Font = new System.Drawing.Font("Arial", 9F);
			this.CheckHelpOn.Location = new System.Drawing.Point(21, 34);
			this.CheckHelpOn.Name = "CheckHelpOn";
			this.CheckHelpOn.Size = new System.Drawing.Size(71, 19);
			this.CheckHelpOn.TabIndex = 142;
			this.CheckHelpOn.Text = "Help On";
			this.CheckHelpOn.UseVisualStyleBackColor = false;
			this.CheckHelpOn.Visible = false;
			// 
			// picSpectrum
			// 
			this.picSpectrum.BackColor = System.Drawing.SystemColors.Window;
			this.picSpectrum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picSpectrum.Dock = System.Windows.Forms.DockStyle.Fill;
			this.picSpectrum.Location = new System.Drawing.Point(0, 0);
			this.picSpectrum.Name = "picSpectrum";
			this.picSpectrum.Size = new System.Drawing.Size(536, 618);
			this.picSpectrum.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picSpectrum.TabIndex = 141;
			this.picSpectrum.TabStop = false;
			this.picSpectrum.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picSpectrum_MouseMove);
			this.picSpectrum.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picSpectrum_MouseDown);
			this.picSpectrum.Paint += new System.Windows.Forms.PaintEventHandler(this.picSpectrum_Paint);
			this.picSpectrum.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picSpectrum_MouseUp);
			// 
			// panelData
			// 
			this.panelData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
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
			this.panelData.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelData.Location = new System.Drawing.Point(776, 0);
			this.panelData.Name = "panelData";
			this.panelData.Size = new System.Drawing.Size(240, 618);
			this.panelData.TabIndex = 1;
			// 
			// txtConcentration_Dye2
			// 
			this.txtConcentration_Dye2.BackColor = System.Drawing.SystemColors.Window;
			this.txtConcentration_Dye2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtConcentration_Dye2.Location = new System.Drawing.Point(152, 377);
			this.txtConcentration_Dye2.Name = "txtConcentration_Dye2";
			this.txtConcentration_Dye2.ReadOnly = true;
			this.txtConcentration_Dye2.Size = new System.Drawing.Size(68, 21);
			this.txtConcentration_Dye2.TabIndex = 114;
			// 
			// cboDye2
			// 
			this.cboDye2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboDye2.FormattingEnabled = true;
			this.cboDye2.Location = new System.Drawing.Point(152, 287);
			this.cboDye2.Name = "cboDye2";
			this.cboDye2.Size = new System.Drawing.Size(68, 23);
			this.cboDye2.TabIndex = 113;
			this.cboDye2.Text = "Dye2";
			this.cboDye2.SelectedIndexChanged += new System.EventHandler(this.cboDye2_SelectedIndexChanged);
			this.cboDye2.TextUpdate += new System.EventHandler(this.cboDye2_TextUpdate);
			// 
			// txtAbsorbance_Dye2
			// 
			this.txtAbsorbance_Dye2.BackColor = System.Drawing.SystemColors.Window;
			this.txtAbsorbance_Dye2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtAbsorbance_Dye2.Location = new System.Drawing.Point(152, 347);
			this.txtAbsorbance_Dye2.Name = "txtAbsorbance_Dye2";
			this.txtAbsorbance_Dye2.ReadOnly = true;
			this.txtAbsorbance_Dye2.Size = new System.Drawing.Size(68, 21);
			this.txtAbsorbance_Dye2.TabIndex = 112;
			// 
			// txtWave_Dye2
			// 
			this.txtWave_Dye2.BackColor = System.Drawing.SystemColors.Window;
			this.txtWave_Dye2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtWave_Dye2.Location = new System.Drawing.Point(152, 317);
			this.txtWave_Dye2.Name = "txtWave_Dye2";
			this.txtWave_Dye2.ReadOnly = true;
			this.txtWave_Dye2.Size = new System.Drawing.Size(68, 21);
			this.txtWave_Dye2.TabIndex = 111;
			// 
			// txtConcentration_Dye1
			// 
			this.txtConcentration_Dye1.BackColor = System.Drawing.SystemColors.Window;
			this.txtConcentration_Dye1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtConcentration_Dye1.Location = new System.Drawing.Point(75, 377);
			this.txtConcentration_Dye1.Name = "txtConcentration_Dye1";
			this.txtConcentration_Dye1.ReadOnly = true;
			this.txtConcentration_Dye1.Size = new System.Drawing.Size(68, 21);
			this.txtConcentration_Dye1.TabIndex = 110;
			// 
			// Label4
			// 
			this.Label4.AutoSize = true;
			this.Label4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label4.Location = new System.Drawing.Point(43, 378);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(23, 15);
			this.Label4.TabIndex = 109;
			this.Label4.Text = "uM";
			// 
			// cboDye1
			// 
			this.cboDye1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboDye1.FormattingEnabled = true;
			this.cboDye1.Location = new System.Drawing.Point(75, 287);
			this.cboDye1.Name = "cboDye1";
			this.cboDye1.Size = new System.Drawing.Size(68, 23);
			this.cboDye1.TabIndex = 108;
			this.cboDye1.Text = "Dye1";
			this.cboDye1.SelectedIndexChanged += new System.EventHandler(this.cboDye1_SelectedIndexChanged);
			this.cboDye1.TextUpdate += new System.EventHandler(this.cboDye1_TextUpdate);
			// 
			// txtAbsorbance_Dye1
			// 
			this.txtAbsorbance_Dye1.BackColor = System.Drawing.SystemColors.Window;
			this.txtAbsorbance_Dye1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtAbsorbance_Dye1.Location = new System.Drawing.Point(75, 347);
			this.txtAbsorbance_Dye1.Name = "txtAbsorbance_Dye1";
			this.txtAbsorbance_Dye1.ReadOnly = true;
			this.txtAbsorbance_Dye1.Size = new System.Drawing.Size(68, 21);
			this.txtAbsorbance_Dye1.TabIndex = 107;
			// 
			// txtWave_Dye1
			// 
			this.txtWave_Dye1.BackColor = System.Drawing.SystemColors.Window;
			this.txtWave_Dye1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtWave_Dye1.Location = new System.Drawing.Point(75, 317);
			this.txtWave_Dye1.Name = "txtWave_Dye1";
			this.txtWave_Dye1.ReadOnly = true;
			this.txtWave_Dye1.Size = new System.Drawing.Size(68, 21);
			this.txtWave_Dye1.TabIndex = 106;
			// 
			// Label42
			// 
			this.Label42.AutoSize = true;
			this.Label42.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label42.Location = new System.Drawing.Point(65, 267);
			this.Label42.Name = "Label42";
			this.Label42.Size = new System.Drawing.Size(123, 15);
			this.Label42.TabIndex = 105;
			this.Label42.Text = "   Dye 1               Dye 2";
			// 
			// Label7
			// 
			this.Label7.AutoSize = true;
			this.Label7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label7.Location = new System.Drawing.Point(43, 350);
			this.Label7.Name = "Label7";
			this.Label7.Size = new System.Drawing.Size(28, 15);
			this.Label7.TabIndex = 104;
			this.Label7.Text = "Abs";
			// 
			// Label8
			// 
			this.Label8.AutoSize = true;
			this.Label8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label8.Location = new System.Drawing.Point(43, 320);
			this.Label8.Name = "Label8";
			this.Label8.Size = new System.Drawing.Size(25, 15);
			this.Label8.TabIndex = 103;
			this.Label8.Text = "nm";
			// 
			// Label5
			// 
			this.Label5.AutoSize = true;
			this.Label5.Font = new System.Drawing.Font("Arial", 9F);
			this.Label5.Location = new System.Drawing.Point(9, 233);
			this.Label5.Name = "Label5";
			this.Label5.Size = new System.Drawing.Size(140, 15);
			this.Label5.TabIndex = 101;
			this.Label5.Text = "Concentration (mg / mL)";
			// 
			// txtConcentration
			// 
			this.txtConcentration.BackColor = System.Drawing.SystemColors.Window;
			this.txtConcentration.Font = new System.Drawing.Font("Arial", 9F);
			this.txtConcentration.Location = new System.Drawing.Point(160, 230);
			this.txtConcentration.Name = "txtConcentration";
			this.txtConcentration.ReadOnly = true;
			this.txtConcentration.Size = new System.Drawing.Size(60, 21);
			this.txtConcentration.TabIndex = 102;
			this.txtConcentration.TabStop = false;
			// 
			// Label1
			// 
			this.Label1.AutoSize = true;
			this.Label1.Font = new System.Drawing.Font("Arial", 9F);
			this.Label1.Location = new System.Drawing.Point(40, 53);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(78, 15);
			this.Label1.TabIndex = 99;
			this.Label1.Text = "Sample Type";
			// 
			// txtSampleID
			// 
			this.txtSampleID.Font = new System.Drawing.Font("Arial", 9F);
			this.txtSampleID.Location = new System.Drawing.Point(84, 20);
			this.txtSampleID.Name = "txtSampleID";
			this.txtSampleID.Size = new System.Drawing.Size(90, 21);
			this.txtSampleID.TabIndex = 86;
			this.txtSampleID.Text = "My Sample";
			this.txtSampleID.TextChanged += new System.EventHandler(this.txtSampleID_TextChanged);
			// 
			// txtAbsorbance_260vs280
			// 
			this.txtAbsorbance_260vs280.BackColor = System.Drawing.SystemColors.Window;
			this.txtAbsorbance_260vs280.Font = new System.Drawing.Font("Arial", 9F);
			this.txtAbsorbance_260vs280.Location = new System.Drawing.Point(160, 200);
			this.txtAbsorbance_260vs280.Name = "txtAbsorbance_260vs280";
			this.txtAbsorbance_260vs280.ReadOnly = true;
			this.txtAbsorbance_260vs280.Size = new System.Drawing.Size(60, 21);
			this.txtAbsorbance_260vs280.TabIndex = 100;
			this.txtAbsorbance_260vs280.TabStop = false;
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
			this.cboSampleType.TabIndex = 97;
			this.cboSampleType.Text = "BSA";
			this.cboSampleType.SelectedIndexChanged += new System.EventHandler(this.cboSampleType_SelectedIndexChanged);
			this.cboSampleType.Leave += new System.EventHandler(this.cboSampleType_Leave);
			this.cboSampleType.TextChanged += new System.EventHandler(this.cboSampleType_TextChanged);
			// 
			// txtAbsorbance_280
			// 
			this.txtAbsorbance_280.BackColor = System.Drawing.SystemColors.Window;
			this.txtAbsorbance_280.Font = new System.Drawing.Font("Arial", 9F);
			this.txtAbsorbance_280.Location = new System.Drawing.Point(160, 170);
			this.txtAbsorbance_280.Name = "txtAbsorbance_280";
			this.txtAbsorbance_280.ReadOnly = true;
			this.txtAbsorbance_280.Size = new System.Drawing.Size(60, 21);
			this.txtAbsorbance_280.TabIndex = 98;
			this.txtAbsorbance_280.TabStop = false;
			// 
			// txtIDNumber
			// 
			this.txtIDNumber.BackColor = System.Drawing.SystemColors.Window;
			this.txtIDNumber.Font = new System.Drawing.Font("Arial", 9F);
			this.txtIDNumber.Location = new System.Drawing.Point(180, 20);
			this.txtIDNumber.Name = "txtIDNumber";
			this.txtIDNumber.ReadOnly = true;
			this.txtIDNumber.Size = new System.Drawing.Size(40, 21);
			this.txtIDNumber.TabIndex = 88;
			this.txtIDNumber.Text = "0";
			// 
			// lblAbsorbance_260v280
			// 
			this.lblAbsorbance_260v280.AutoSize = true;
			this.lblAbsorbance_260v280.Font = new System.Drawing.Font("Arial", 9F);
			this.lblAbsorbance_260v280.Location = new System.Drawing.Point(91, 203);
			this.lblAbsorbance_260v280.Name = "lblAbsorbance_260v280";
			this.lblAbsorbance_260v280.Size = new System.Drawing.Size(58, 15);
			this.lblAbsorbance_260v280.TabIndex = 96;
			this.lblAbsorbance_260v280.Text = "260 / 280";
			// 
			// Label35
			// 
			this.Label35.AutoSize = true;
			this.Label35.Font = new System.Drawing.Font("Arial", 9F);
			this.Label35.Location = new System.Drawing.Point(13, 23);
			this.Label35.Name = "Label35";
			this.Label35.Size = new System.Drawing.Size(65, 15);
			this.Label35.TabIndex = 89;
			this.Label35.Text = "Sample ID";
			// 
			// lblAbsorbance_280
			// 
			this.lblAbsorbance_280.AutoSize = true;
			this.lblAbsorbance_280.Font = new System.Drawing.Font("Arial", 9F);
			this.lblAbsorbance_280.Location = new System.Drawing.Point(27, 173);
			this.lblAbsorbance_280.Name = "lblAbsorbance_280";
			this.lblAbsorbance_280.Size = new System.Drawing.Size(122, 15);
			this.lblAbsorbance_280.TabIndex = 95;
			this.lblAbsorbance_280.Text = "280 nm Abs (10 mm)";
			// 
			// nmcWave
			// 
			this.nmcWave.Font = new System.Drawing.Font("Arial", 9F);
			this.nmcWave.Location = new System.Drawing.Point(160, 80);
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
			this.nmcWave.TabIndex = 94;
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
			this.lblWave.Location = new System.Drawing.Point(102, 83);
			this.lblWave.Name = "lblWave";
			this.lblWave.Size = new System.Drawing.Size(47, 15);
			this.lblWave.TabIndex = 87;
			this.lblWave.Text = "SW nm";
			// 
			// txtAbsorbance_260
			// 
			this.txtAbsorbance_260.BackColor = System.Drawing.SystemColors.Window;
			this.txtAbsorbance_260.Font = new System.Drawing.Font("Arial", 9F);
			this.txtAbsorbance_260.Location = new System.Drawing.Point(160, 140);
			this.txtAbsorbance_260.Name = "txtAbsorbance_260";
			this.txtAbsorbance_260.ReadOnly = true;
			this.txtAbsorbance_260.Size = new System.Drawing.Size(60, 21);
			this.txtAbsorbance_260.TabIndex = 93;
			this.txtAbsorbance_260.TabStop = false;
			// 
			// lblAbsorbance
			// 
			this.lblAbsorbance.AutoSize = true;
			this.lblAbsorbance.Font = new System.Drawing.Font("Arial", 9F);
			this.lblAbsorbance.Location = new System.Drawing.Point(50, 113);
			this.lblAbsorbance.Name = "lblAbsorbance";
			this.lblAbsorbance.Size = new System.Drawing.Size(99, 15);
			this.lblAbsorbance.TabIndex = 90;
			this.lblAbsorbance.Text = "SW Abs (10 mm)";
			// 
			// txtAbsorbance
			// 
			this.txtAbsorbance.BackColor = System.Drawing.SystemColors.Window;
			this.txtAbsorbance.Font = new System.Drawing.Font("Arial", 9F);
			this.txtAbsorbance.Location = new System.Drawing.Point(160, 110);
			this.txtAbsorbance.Name = "txtAbsorbance";
			this.txtAbsorbance.ReadOnly = true;
			this.txtAbsorbance.Size = new System.Drawing.Size(60, 21);
			this.txtAbsorbance.TabIndex = 92;
			this.txtAbsorbance.TabStop = false;
			// 
			// lblAbsorbance_260
			// 
			this.lblAbsorbance_260.AutoSize = true;
			this.lblAbsorbance_260.Font = new System.Drawing.Font("Arial", 9F);
			this.lblAbsorbance_260.Location = new System.Drawing.Point(27, 143);
			this.lblAbsorbance_260.Name = "lblAbsorbance_260";
			this.lblAbsorbance_260.Size = new System.Drawing.Size(122, 15);
			this.lblAbsorbance_260.TabIndex = 91;
			this.lblAbsorbance_260.Text = "260 nm Abs (10 mm)";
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
			this.panelButton.Size = new System.Drawing.Size(240, 618);
			this.panelButton.TabIndex = 0;
			// 
			// btnCurveDataExport
			// 
			this.btnCurveDataExport.Font = new System.Drawing.Font("Arial", 9F);
			this.btnCurveDataExport.Location = new System.Drawing.Point(3, 575);
			this.btnCurveDataExport.Name = "btnCurveDataExport";
			this.btnCurveDataExport.Size = new System.Drawing.Size(230, 36);
			this.btnCurveDataExport.TabIndex = 148;
			this.btnCurveDataExport.Text = "Curve Data Export";
			this.btnCurveDataExport.UseVisualStyleBackColor = true;
			this.btnCurveDataExport.Click += new System.EventHandler(this.btnCurveDataExport_Click);
			// 
			// pnlCuvette
			// 
			this.pnlCuvette.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlCuvette.Controls.Add(this.chkCuvette);
			this.pnlCuvette.Controls.Add(this.grpCuvette);
			this.pnlCuvette.Controls.Add(this.grpDilutionEdit);
			this.pnlCuvette.Location = new System.Drawing.Point(5, 252);
			this.pnlCuvette.Name = "pnlCuvette";
			this.pnlCuvette.Size = new System.Drawing.Size(228, 295);
			this.pnlCuvette.TabIndex = 145;
			// 
			// chkCuvette
			// 
			this.chkCuvette.AutoSize = true;
			this.chkCuvette.Font = new System.Drawing.Font("Arial", 9F);
			this.chkCuvette.Location = new System.Drawing.Point(10, 7);
			this.chkCuvette.Name = "chkCuvette";
			this.chkCuvette.Size = new System.Drawing.Size(93, 19);
			this.chkCuvette.TabIndex = 136;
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
			this.grpCuvette.TabIndex = 138;
			this.grpCuvette.TabStop = false;
			// 
			// txtDilutionRate
			// 
			this.txtDilutionRate.BackColor = System.Drawing.SystemColors.Window;
			this.txtDilutionRate.Font = new System.Drawing.Font("Arial", 9F);
			this.txtDilutionRate.Location = new System.Drawing.Point(105, 45);
			this.txtDilutionRate.Name = "txtDilutionRate";
			this.txtDilutionRate.Size = new System.Drawing.Size(100, 21);
			this.txtDilutionRate.TabIndex = 129;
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
			this.label2.TabIndex = 128;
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
			// grpDilutionEdit
			// 
			this.grpDilutionEdit.Controls.Add(this.txtDilutionRate_New);
			this.grpDilutionEdit.Controls.Add(this.btnReCalculate);
			this.grpDilutionEdit.Font = new System.Drawing.Font("Arial", 9F);
			this.grpDilutionEdit.Location = new System.Drawing.Point(5, 236);
			this.grpDilutionEdit.Name = "grpDilutionEdit";
			this.grpDilutionEdit.Size = new System.Drawing.Size(215, 50);
			this.grpDilutionEdit.TabIndex = 146;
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
			// chkMultiLine
			// 
			this.chkMultiLine.AutoSize = true;
			this.chkMultiLine.BackColor = System.Drawing.SystemColors.Control;
			this.chkMultiLine.Font = new System.Drawing.Font("Arial", 9F);
			this.chkMultiLine.Location = new System.Drawing.Point(15, 555);
			this.chkMultiLine.Name = "chkMultiLine";
			this.chkMultiLine.Size = new System.Drawing.Size(203, 19);
			this.chkMultiLine.TabIndex = 147;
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
			this.btnMeasure.TabIndex = 144;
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
			this.btnSaveGraphic.TabIndex = 143;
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
			this.btnClearData.TabIndex = 141;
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
			this.btnReport.TabIndex = 142;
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
			this.btnExit.TabIndex = 139;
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
			this.btnBlank.TabIndex = 140;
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
			this.pnlHigh_Concentration.TabIndex = 137;
			// 
			// lblHighConc_Recommention
			// 
			this.lblHighConc_Recommention.AutoSize = true;
			this.lblHighConc_Recommention.Font = new System.Drawing.Font("Arial", 9F);
			this.lblHighConc_Recommention.Location = new System.Drawing.Point(27, 25);
			this.lblHighConc_Recommention.Name = "lblHighConc_Recommention";
			this.lblHighConc_Recommention.Size = new System.Drawing.Size(182, 15);
			this.lblHighConc_Recommention.TabIndex = 70;
			this.lblHighConc_Recommention.Text = "1000 mg/mL or higher (dsDNA) \r\n";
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
			// gridRecord
			// 
			this.gridRecord.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
			this.gridRecord.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridRecord.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridRecord.Location = new System.Drawing.Point(0, 0);
			this.gridRecord.Name = "gridRecord";
			dataGridViewCellStyle1.Format = "N0";
			dataGridViewCellStyle1.NullValue = null;
			this.gridRecord.RowsDefaultCellStyle = dataGridViewCellStyle1;
			this.gridRecord.RowTemplate.Height = 23;
			this.gridRecord.Size = new System.Drawing.Size(1016, 111);
			this.gridRecord.TabIndex = 0;
			this.gridRecord.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridRecord_CellClick);
			this.gridRecord.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.gridRecord_DataError);
			this.gridRecord.SelectionChanged += new System.EventHandler(this.gridRecord_SelectionChanged);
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
			// formLabeledProteins
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(1018, 737);
			this.Controls.Add(this.spcRecord);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MinimumSize = new System.Drawing.Size(1024, 726);
			this.Name = "formLabeledProteins";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Labeled Proteins";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.formLabeledProteins_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formLabeledProteins_FormClosing);
			this.Resize += new System.EventHandler(this.formLabeledProteins_Resize);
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
			((System.ComponentModel.ISupportInitialize)(this.nmcWave)).EndInit();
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
			((System.ComponentModel.ISupportInitialize)(this.gridRecord)).EndInit();
			this.ResumeLayout(false);

		}

		private System.ComponentModel.IContainer components;
		internal System.Windows.Forms.Timer tmrClock;
		private System.Windows.Forms.SplitContainer spcRecord;
		private System.Windows.Forms.DataGridView gridRecord;
		private System.Windows.Forms.Panel panelButton;
		private System.Windows.Forms.Panel panelChart;
		private System.Windows.Forms.Panel panelData;
		private System.Windows.Forms.PictureBox picSpectrum;
		internal System.Windows.Forms.TextBox txtConcentration_Dye2;
		internal System.Windows.Forms.ComboBox cboDye2;
		internal System.Windows.Forms.TextBox txtAbsorbance_Dye2;
		internal System.Windows.Forms.TextBox txtWave_Dye2;
		internal System.Windows.Forms.TextBox txtConcentration_Dye1;
		internal System.Windows.Forms.Label Label4;
		internal System.Windows.Forms.ComboBox cboDye1;
		internal System.Windows.Forms.TextBox txtAbsorbance_Dye1;
		internal System.Windows.Forms.TextBox txtWave_Dye1;
		internal System.Windows.Forms.Label Label42;
		internal System.Windows.Forms.Label Label7;
		internal System.Windows.Forms.Label Label8;
		internal System.Windows.Forms.Label Label5;
		internal System.Windows.Forms.TextBox txtConcentration;
		internal System.Windows.Forms.Label Label1;
		internal System.Windows.Forms.TextBox txtSampleID;
		internal System.Windows.Forms.TextBox txtAbsorbance_260vs280;
		internal System.Windows.Forms.ComboBox cboSampleType;
		internal System.Windows.Forms.TextBox txtAbsorbance_280;
		internal System.Windows.Forms.TextBox txtIDNumber;
		internal System.Windows.Forms.Label lblAbsorbance_260v280;
		internal System.Windows.Forms.Label Label35;
		internal System.Windows.Forms.Label lblAbsorbance_280;
		internal System.Windows.Forms.NumericUpDown nmcWave;
		internal System.Windows.Forms.Label lblWave;
		internal System.Windows.Forms.TextBox txtAbsorbance_260;
		internal System.Windows.Forms.Label lblAbsorbance;
		internal System.Windows.Forms.TextBox txtAbsorbance;
		internal System.Windows.Forms.Label lblAbsorbance_260;
		internal System.Windows.Forms.NumericUpDown nmcMaxAbsorbance;
		internal System.Windows.Forms.Label lblClock;
		internal System.Windows.Forms.CheckBox CheckHelpOn;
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
		private System.Windows.Forms.Label lblBlank_TimeOut;
		internal System.Windows.Forms.Timer tmrBlank_TimeOut;
		internal System.Windows.Forms.Panel pnlMessage;
		internal System.Windows.Forms.Label lblScanType;
		internal System.Windows.Forms.Label lblAction;
		private System.Windows.Forms.ComboBox cboOpticPath;
		private System.Windows.Forms.Timer tmrThermalMonitor;
		internal System.Windows.Forms.TextBox txtDilutionRate;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel pnlCuvette;
		private System.Windows.Forms.GroupBox grpDilutionEdit;
		private System.Windows.Forms.TextBox txtDilutionRate_New;
		private System.Windows.Forms.Button btnReCalculate;
		internal System.Windows.Forms.CheckBox chkMultiLine;
		private System.Windows.Forms.Button btnCurveDataExport;
	}
}
