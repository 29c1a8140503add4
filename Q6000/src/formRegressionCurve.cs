/*
 * Shows up to eight protein standards, plus a calibration row in archived mode, each with an
 * average and up to five absorbance readings, and plots the averages against concentration with a
 * fitted line. Every value lives in shared arrays in Global.Variables: regression_OpticalDensity
 * holds the average in column 0 and readings 1 to 5 in columns 1 to 5, and regression_availableOD
 * holds a 1 for each ignored entry. Load fills the grid from those arrays and calls Chart_Plot,
 * which draws axes, fits through Get_Fittings, then plots points and the line. The Delete and
 * Ignore handlers edit the arrays, recompute averages with Get_Average or Adjust_Standard, and
 * redraw. CellClick sets which button is enabled and whether the Ignore button reads Ignore or
 * Restore, and the Ignore handler branches on that label.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using Excel = Microsoft.Office.Interop.Excel;
using System.Reflection;
using System.IO;
using Microsoft.VisualBasic;
using System.Diagnostics;

namespace Q6000
{
	public partial class formRegressionCurve : System.Windows.Forms.Form
	{	
		#region "Constructors"

		/// <summary>
		/// Top of the absorbance axis. Load compares averages against it, and
		/// nmcMaxAbsorbance_ValueChanged copies the spin box value into it.
		/// </summary>
		private float m_maximumAbsorbance = 2.0f;
		/// <summary>
		/// Only ever set to false, just before CellClick copies it into a row's check box.
		/// </summary>
		private bool m_selected;
		/// <summary>
		/// Copy of regressionPoints taken after the fit; it decides whether Chart_Plot draws
		/// points, a line, or clears the results.
		/// </summary>
		private int m_activePoints;

		/// <summary>
		/// Empty axes image returned by Coordinate_System for the current axis maximum.
		/// </summary>
		private Image m_bgImage_Blank;
		/// <summary>
		/// Image the points are drawn onto. Plot_Points replaces it with its own bitmap, so
		/// Plot_RegressionLine can draw over the points.
		/// </summary>
		private Image m_bgImage_Chart;

		/// <summary>
		/// Builds the controls, then sets the title suffix, the shared class name and the icon.
		/// </summary>
		public formRegressionCurve()
		{
			// '''Constructor code

			// '''InitializeComponent>>>>>>>>>>>>>>>>>>>>>>>>>>>

			InitializeComponent();

			// The title is appended to, not replaced, and the export file names are built from
			// Text, so they carry the mode suffix too.
			this.Text += Global.Variables.strTestMode;

			Global.Variables.nameCurrentClass = this.GetType().Name;
			this.Icon = Global.Variables.icon;

		}

		#endregion

		#region "Constructors & Main Methords"

		private void formRegressionCurve_Load(System.Object sender, System.EventArgs e)
		{
			// Every method here writes its name into the same global before logging, so the global
			// holds whichever method ran last.
			Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
			Global.Functions.LOG(Global.Variables.nameCurrentMethod);

			this.MaximizeBox = false;
			// The shared window takes the picture box size and an x range of 0 to 200.
			// Plot_RegressionLine also uses MaxWave as the right end of the fitted line.
			Global.Variables.myWindow.Width = picRegressionCurve.Width;
			Global.Variables.myWindow.Height = picRegressionCurve.Height;

			Global.Variables.myWindow.MinWave = 0;
			Global.Variables.myWindow.MaxWave = 200;

			// Replaces the designer value of 100 with the field's starting value of 2.0.
			nmcMaxAbsorbance.Value = System.Convert.ToDecimal(m_maximumAbsorbance);

			btnIgnoreSelected.Enabled = false;

			// '''For gridAbaorbance>>>>>>>>>>>>>>>>>>>>>>>>>>>>
			gridAbaorbance.Font = new Font("Arial", 9.0f);
			gridAbaorbance.MultiSelect = false;
			gridAbaorbance.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

			// The designer adds no rows, so this grows the grid from empty to eight rows, one per
			// standard, numbered 0 to 7.
			do {
				gridAbaorbance.Rows.Add();
			} while (!(gridAbaorbance.RowCount == 8));

			// Archived mode needs a ninth row, index 8, for the calibration readings.
			if ((Global.Variables.useArchivedCurve))
			{
				gridAbaorbance.Rows.Add();
			}

			int x, y;
			// Column layout: 0 is the check box, 1 the name, 2 the concentration, 3 the average,
			// and 4 to 8 readings 1 to 5. Array column y therefore shows in grid column y + 3.
			for (x = 0; x <= 7; x++)
			{
				gridAbaorbance.Rows[x].Resizable = DataGridViewTriState.False;
				gridAbaorbance.Rows[x].Cells[1].Value = ("Standard " + x.ToString());
				for (y = 0; y <= 5; y++)
				{
					// A zero in the array means an empty slot. The one exception is a zero average
					// whose first reading exists: for example, readings that are all ignored give
					// an average of 0, and the cell shows 0 instead of a blank.
					if (Global.Variables.regression_OpticalDensity[x, y] == 0)
					{
						if (y == 0 && Global.Variables.regression_OpticalDensity[x, y + 1] != 0)
						{
							gridAbaorbance.Rows[x].Cells[y + 3].Value = 0;
						}
						else
						{
							gridAbaorbance.Rows[x].Cells[y + 3].Value = "";
						}
					}
					else
					{
						gridAbaorbance.Rows[x].Cells[y + 3].Value = String.Format("{0:F3}", Global.Variables.regression_OpticalDensity[x, y]);
					}
				}

				// Standard 0 always shows its concentration. The others show it only when it is
				// positive, and otherwise stay blank.
				if (Global.Variables.regression_Concentration[x] > 0 || x == 0)
				{
					gridAbaorbance.Rows[x].Cells[2].Value = Global.Variables.regression_Concentration[x];
				}
				else
				{
					gridAbaorbance.Rows[x].Cells[2].Value = null;
				}
			}

			// The calibration row always shows its average formatted, even when it is zero. Its
			// readings fill columns 4 to 8.
			if ((Global.Variables.useArchivedCurve))
			{
				gridAbaorbance.Rows[8].Cells[1].Value = ("Calibration");
				gridAbaorbance.Rows[8].Cells[2].Value = Global.Variables.regression_Concentration[8];
				gridAbaorbance.Rows[8].Cells[3].Value = String.Format("{0:F3}", Global.Variables.regression_OpticalDensity[8,0]);

				// y counts 0 to 4, so array slot y + 1 (reading 1 to 5) lands in grid column y +
				// 4.
				for (y = 0; y <= 4; y++)
				{
					if (Global.Variables.regression_OpticalDensity[8, y + 1] != 0)
					{
						gridAbaorbance.Rows[8].Cells[y + 4].Value = String.Format("{0:F3}", Global.Variables.regression_OpticalDensity[8,y + 1]);
					}
					else if (y == 0 && Global.Variables.regression_OpticalDensity[8, y + 1] != 0)
					{
						gridAbaorbance.Rows[8].Cells[y + 4].Value = 0;
					}
					else
					{
						gridAbaorbance.Rows[8].Cells[y + 4].Value = "";
					}
				}
			}

			gridAbaorbance.RowHeadersVisible = false;
			// Only standard mode lets the user click cells; otherwise the grid is read-only as a
			// whole.
			gridAbaorbance.Enabled = Global.Variables.isStandardMod;

			// The current cell after filling decides the Ignore button's starting state. For a
			// reading column, ColumnIndex - 3 gives the array slot, and an empty slot is
			// deselected.
			if (gridAbaorbance.CurrentCell.ColumnIndex > 3)
			{
				if (Global.Variables.regression_OpticalDensity[gridAbaorbance.CurrentCell.RowIndex, gridAbaorbance.CurrentCell.ColumnIndex - 3] == 0)
				{
					gridAbaorbance.Rows[gridAbaorbance.CurrentCell.RowIndex].Cells[gridAbaorbance.CurrentCell.ColumnIndex].Selected = false;
				}
				else
				{
					btnIgnoreSelected.Enabled = true;
				}
			}

			// Sorting is turned off so grid row x keeps matching array row x, which every handler
			// here relies on.
			for (x = 0; x <= (gridAbaorbance.ColumnCount - 1); x++)
			{
				gridAbaorbance.Columns[x].Resizable = DataGridViewTriState.False;
				gridAbaorbance.Columns[x].SortMode = DataGridViewColumnSortMode.NotSortable;
			}

			// The chart is drawn before the axis maximum is raised below. Changing the spin box
			// then redraws through ValueChanged, unless isFormLoading suppresses it.
			Chart_Plot();

			btnIgnoreSelected.Enabled = false;
			btnDeleteSelected.Enabled = false;

			// Clears every check box, then looks at each nonzero average. An average above
			// m_maximumAbsorbance but below the spin box maximum becomes the axis top: with the
			// field at 2.0 and an average of 2.7, the value becomes 2.7. Anything at or past the
			// spin box maximum is clamped to that maximum.
			for (x = 0; x < gridAbaorbance.RowCount; x++)
			{
				gridAbaorbance.Rows[x].Cells[0].Value = false;

				if (Global.Variables.regression_OpticalDensity[x, 0] != 0)
				{
					if (Global.Variables.regression_OpticalDensity[x, 0] > m_maximumAbsorbance && Global.Variables.regression_OpticalDensity[x, 0] < System.Convert.ToDouble(nmcMaxAbsorbance.Maximum))
					{
						nmcMaxAbsorbance.Value = System.Convert.ToDecimal(Global.Variables.regression_OpticalDensity[x, 0]);
					}
					else if (Global.Variables.regression_OpticalDensity[x, 0] >= System.Convert.ToDouble(nmcMaxAbsorbance.Maximum))
					{
						nmcMaxAbsorbance.Value = nmcMaxAbsorbance.Maximum;
					}
				}
			}

			if (Global.Variables.isStandardMod)
			{
				// With no points the method returns and leaves both buttons disabled.
				if (Global.Variables.regressionPoints == 0)
				{
					return;
				}
				y = gridAbaorbance.CurrentRow.Index;
				x = gridAbaorbance.CurrentCell.ColumnIndex;
				if (x == 0)
				{
					// This cast cannot meet a null, because the loop above set every row's check
					// box to false.
					if ((bool)(gridAbaorbance.Rows[y].Cells[x].Value))
					{
						btnIgnoreSelected.Enabled = true;
						btnDeleteSelected.Enabled = true;
					}
				}
				else if (x > 3)
				{
					// A reading column enables the buttons only when its slot holds a value.
					if (Global.Variables.regression_OpticalDensity[y, x - 3] != 0)
					{
						btnIgnoreSelected.Enabled = true;
						btnDeleteSelected.Enabled = true;
					}
				}
			}

		}

		/// <summary>
		/// Keeps the right-hand data panel and the left-hand button panel at 242 px. The grid panel
		/// is taller in archived mode to fit the ninth row. A container narrower than 242 px would
		/// give a negative splitter distance, so the method returns first.
		/// </summary>
		private void formRegressionCurve_Resize(System.Object sender, System.EventArgs e)
		{
			if (this.SplitContainerA.Width < 242)
			{
				return;
			}

			SplitContainerA.SplitterDistance = SplitContainerA.Width - 242;
			splitContainer1.SplitterDistance = 242;

			if (Global.Variables.useArchivedCurve)
			{
				splitContainer2.SplitterDistance = 230;
			}
			else
			{
				splitContainer2.SplitterDistance = 210;
			}
		}

		private void btnDeleteSelected_Click(System.Object sender, System.EventArgs e)
		{
			Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

			double dOD;
			int rs, ct;
			// A checked box in column 0 deletes the whole standard, and a reading column (4 to 8)
			// deletes one reading. Any other column returns without redrawing.
			rs = gridAbaorbance.CurrentRow.Index;
			ct = gridAbaorbance.CurrentCell.ColumnIndex;

			if ((ct == 0) && ((bool)(gridAbaorbance.Rows[rs].Cells[ct].Value)))
			{
				// '''Row Selected >>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>
				for (int i = 0; i <= 5; i++)
				{
					// Clears the average and all five readings of the standard together with their
					// ignore flags. The decrement is only provisional, because Chart_Plot's fit
					// rewrites regressionPoints whenever at least one point remains.
					Global.Variables.regression_availableOD[rs, i] = 0;
					Global.Variables.regression_OpticalDensity[rs, i] = 0;
					gridAbaorbance.Rows[rs].Cells[i + 3].Value = "";
				}

				gridAbaorbance.Rows[rs].Cells[ct].Value = false;
				btnDeleteSelected.Enabled = false;
				btnIgnoreSelected.Enabled = false;
				Global.Variables.regressionPoints -= 1;

				// Deleting the calibration row in archived mode puts each standard's loaded
				// average back, which undoes the calibration scaling. It also re-adds the point
				// just subtracted.
				if ((Global.Variables.useArchivedCurve && ct == 0 && rs == 8))
				{
					for (int i = 0; i <= 7; i++)
					{
						gridAbaorbance.Rows[i].Cells[3].Value = Global.Variables.regression_OpticalDensity_Load[i, 0].ToString("0.000");
						Global.Variables.regression_OpticalDensity[i, 0] = Global.Variables.regression_OpticalDensity_Load[i, 0];
					}
					Global.Variables.regressionPoints += 1;
				}

			}
			else if (ct > 3)
			{
				// '''Column Selected >>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>

				if (!(Global.Variables.useArchivedCurve))
				{
					int m;
					// m is the reading slot (1 to 5). Each pass pulls slot m + 1 into slot m,
					// moving right until m reaches 5 or the slot after next is empty. m == 5 is
					// tested first, so slot 6 is never read. Example: readings 0.2, 0.4, 0.6 with
					// reading 1 deleted become 0.4, 0.6, and slot 3 is cleared below.
					m = ct - 3;
					if (m < 5)
					{
						do
						{
							Global.Variables.regression_availableOD[rs, m] = Global.Variables.regression_availableOD[rs, m + 1];
							Global.Variables.regression_OpticalDensity[rs, m] = Global.Variables.regression_OpticalDensity[rs, m + 1];
							// The raw double goes into the cell, so a shifted-in zero prints as
							// "0" and is blanked on the next line.
							gridAbaorbance.Rows[rs].Cells[m + 3].Value = Global.Variables.regression_OpticalDensity[rs, m];

							if ((gridAbaorbance.Rows[rs].Cells[m + 3].Value.ToString() == "0"))
							{
								gridAbaorbance.Rows[rs].Cells[m + 3].Value = "";
							}

							m = m + 1;
						} while (!(m == 5 || Global.Variables.regression_OpticalDensity[rs, m + 1] == 0));

					}
					if (m > 5)
					{
						m = 5;
					}

					// After the shift m points at the last slot that held a value, and that slot
					// is now a duplicate, so it is emptied.
					Global.Variables.regression_OpticalDensity[rs, m] = 0;
					Global.Variables.regression_availableOD[rs, m] = 0;
					gridAbaorbance.Rows[rs].Cells[m + 3].Value = "";
					// The average is recomputed from what is left. An average of 0 with reading 1
					// still present shows as 0, while a standard with no readings left shows blank
					// and loses a point.
					dOD = Get_Average(rs);
					Global.Variables.regression_OpticalDensity[rs, 0] = dOD;

					if ((dOD == 0))
					{
						if ((Global.Variables.regression_OpticalDensity[rs, 1] == 0))
						{
							gridAbaorbance.Rows[rs].Cells[3].Value = "";
							Global.Variables.regressionPoints -= 1;
						}
						else
						{
							gridAbaorbance.Rows[rs].Cells[3].Value = 0;
						}
					}
					else
					{
						gridAbaorbance.Rows[rs].Cells[3].Value = (dOD).ToString("0.000");
					}
				}
				else
				{
					// '''useArchivedCurve Start>>>>>>>>>>>>>>>>

					int m;
					// In archived mode the readings live in row 8, whatever grid row is selected.
					// Adjust_Standard then rescales all standards from the new calibration
					// average.
					m = ct - 3;
					// The same left shift as the non-archived branch, applied to the calibration
					// readings in row 8.
					if (m < 5)
					{
						do
						{
							Global.Variables.regression_availableOD[8, m] = Global.Variables.regression_availableOD[8, m + 1];
							Global.Variables.regression_OpticalDensity[8, m] = Global.Variables.regression_OpticalDensity[8, m + 1];
							gridAbaorbance.Rows[rs].Cells[m + 3].Value = Global.Variables.regression_OpticalDensity[8, m];

							if ((gridAbaorbance.Rows[rs].Cells[m + 3].Value.ToString() == "0"))
							{
								gridAbaorbance.Rows[rs].Cells[m + 3].Value = "";
							}

							m = m + 1;
						} while (!(m == 5 || Global.Variables.regression_OpticalDensity[rs, m + 1] == 0));

					}
					if (m > 5)
					{
						m = 5;
					}

					Global.Variables.regression_availableOD[8, m] = 0;
					Global.Variables.regression_OpticalDensity[8, m] = 0;
					gridAbaorbance.Rows[rs].Cells[m + 3].Value = "";

					Adjust_Standard();
					// '''useArchivedCurve End <<<<<<<<<<<<<<<<<
				}
			}
			else
			{
				return;
			}

			// After a reading is deleted, the current cell holds the value shifted in from the
			// right. The button label and enabled state follow that slot's flag and value.
			if (ct == 0)
			{
				btnDeleteSelected.Enabled = false;
				btnIgnoreSelected.Enabled = false;
			}
			else
			{
				if (Global.Variables.regression_availableOD[rs, ct - 3] == 0)
				{
					btnIgnoreSelected.Text = "Ignore";
				}
				else
				{
					btnIgnoreSelected.Text = "Restore";
				}

				if (Global.Variables.regression_OpticalDensity[rs, ct - 3] == 0)
				{
					btnDeleteSelected.Enabled = false;
					btnIgnoreSelected.Enabled = false;
				}
				else
				{
					btnIgnoreSelected.Enabled = true;
					btnDeleteSelected.Enabled = true;
				}
			}

			this.Refresh();
			// Refits and redraws so the chart matches the edited arrays.
			Chart_Plot();

		}

		private void btnExit_Click(System.Object sender, System.EventArgs e)
		{
			Close();
		}

		private void btnExportData_Click(System.Object sender, System.EventArgs e)
		{
			Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

			// With no fitted points there is nothing to export.
			if ((Global.Variables.regressionPoints == 0))
			{
				return;
			}

			// Output goes to a folder named after the system serial number under
			// archiveFolder_Out, and the folder is created if it is missing. The file name is the
			// form title plus a timestamp.
			string fileName = Path.Combine(Global.Variables.archiveFolder_Out, Global.Variables.controlParameter.SystemSerialNumber);

			if (!(System.IO.Directory.Exists(fileName)))
			{
				System.IO.Directory.CreateDirectory(fileName);
			}

			fileName = Path.Combine(fileName, Text + "_" + System.DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls");

			try
			{
				// Excel is driven through COM interop. Rows 1 to 3 hold R-squared, intercept and
				// slope, and rows 4 and 5 hold one column per exported standard, starting at
				// column 2.
				Excel.Application excelApp = new Excel.ApplicationClass();
				Excel.Workbook wBook = excelApp.Workbooks.Add(System.Reflection.Missing.Value);

				// '''Put Name>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>
				excelApp.Cells[1, 1] = "R-squared";
				excelApp.Cells[1, 2] = Global.Variables.regressionCoefficient.ToString("0.000");

				excelApp.Cells[2, 1] = "Intercept";
				excelApp.Cells[2, 2] = Global.Variables.regressionIntercept.ToString("0.000");

				excelApp.Cells[3, 1] = "Slope ";
				excelApp.Cells[3, 2] = Global.Variables.regressionSlope.ToString("0.000");


				excelApp.Cells[4, 1] = "Concentration";

				excelApp.Cells[5, 1] = "Ave Absorbance";

				// index packs the exported standards into adjacent columns. A standard is exported
				// when it is not ignored and is either standard 0 or has a nonzero concentration.
				// For example, standards 0, 1 and 3 land in columns 2, 3 and 4.
				int index = 0;
				for (int i = 0; i <= 7; i++)
				{
					if ((Global.Variables.regression_availableOD[i, 0] == 0))
					{
						if ((i == 0 || i > 0 && Global.Variables.regression_Concentration[i] != 0))
						{
							excelApp.Cells[4, index + 2] = Global.Variables.regression_Concentration[i];
							excelApp.Cells[5, index + 2] = Global.Variables.regression_OpticalDensity[i, 0].ToString("0.000");
							index += 1;
						}
					}
				}
				// '''Put Name<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<

				excelApp.Visible = true;
				
				// The workbook is saved in xlWorkbookNormal format with shared access. On success
				// the method returns here, so the text export below runs only after an exception
				// from Excel, which is logged.
				wBook.SaveAs(fileName, Excel.XlFileFormat.xlWorkbookNormal, System.Reflection.Missing.Value, System.Reflection.Missing.Value, false, false, Excel.XlSaveAsAccessMode.xlShared, false, false, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);

				excelApp = null;

				Global.Functions.LOG(Global.Variables.nameCurrentMethod, fileName);

				Global.Variables.isDataArchived = true;
				this.Enabled = true;
				return;

			}
			catch (Exception ex)
			{
				Global.Functions.LOG(Global.Variables.nameCurrentMethod, ex.Message + "\n\r" + ex.StackTrace);
			}

			//' ' Save as text>>>>>>>>>>>>>>>>>>>>>>>>

			fileName = Path.Combine(Global.Variables.archiveFolder_Out, Global.Variables.controlParameter.SystemSerialNumber);
			// The fallback text file uses the same folder and name, with a .txt extension.
			// FileMode.CreateNew throws if that file already exists, and the catch below logs the
			// error.
			fileName = Path.Combine(fileName, Text + "_" + System.DateTime.Now.ToString("yyyyMMddhhmmss") + ".txt");

			try
			{
				System.IO.FileStream f = System.IO.File.Open(fileName, System.IO.FileMode.CreateNew);
				System.IO.StreamWriter sw = new System.IO.StreamWriter(f);

				string sData1 = "";
				string sData2 = "";

				sData1 = "R-squared," + Global.Variables.regressionCoefficient.ToString("0.000");
				sw.WriteLine(sData1);

				sData1 = "Intercept," + Global.Variables.regressionIntercept.ToString("0.000");
				sw.WriteLine(sData1);

				// The extra "\r\n" plus WriteLine's own newline leaves a blank line between the
				// fit values and the table.
				sData1 = "Slope," + Global.Variables.regressionSlope.ToString("0.000") + "\r\n";
				sw.WriteLine(sData1);

				sData1 = "Concentration";
				sData2 = "Ave Absorbance";

				// Uses the same standard filter as the Excel export, written as two
				// comma-separated rows.
				for (int i = 0; i <= 7; i++)
				{
					if ((Global.Variables.regression_availableOD[i, 0] == 0))
					{
						if ((i == 0 || i > 0 && Global.Variables.regression_Concentration[i] != 0))
						{
							sData1 = sData1 + "," + Global.Variables.regression_Concentration[i].ToString();
							sData2 = sData2 + "," + Global.Variables.regression_OpticalDensity[i, 0].ToString("0.000");
						}
					}
				}
				
				sw.WriteLine(sData1);
				sw.WriteLine(sData2);
				sw.Close();

				// The writer is closed first so Notepad opens a file whose contents have been
				// flushed.
				Process.Start("notepad.exe", fileName);

				sw.Dispose();

			}
			catch (Exception ex)
			{
				Global.Functions.LOG(Global.Variables.nameCurrentMethod, ex.Message + "\n\r" + ex.StackTrace);
			}

			Global.Variables.isDataArchived = true;
			this.Enabled = true;
			//' ' Save as text<<<<<<<<<<<<<<<<<<<<<<<<<<

		}

		private void btnIgnoreSelected_Click(System.Object sender, System.EventArgs e)
		{
			Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

			double dOD;
			int rs, ct;
			rs = gridAbaorbance.CurrentRow.Index;
			ct = gridAbaorbance.CurrentCell.ColumnIndex;

			// The action follows the button label set by CellClick. With "Restore" the flag is
			// cleared to 0, and otherwise it is set to 1. A checked row in column 0 toggles the
			// whole standard through flag slot 0.
			if ((ct == 0) && ((bool)(gridAbaorbance.Rows[rs].Cells[ct].Value)))
			{

				// In archived mode only the calibration row responds. Restoring it reruns
				// Adjust_Standard to rescale the standards, and ignoring it shows 0 in its average
				// cell.
				if (Global.Variables.useArchivedCurve)
				{
					if ((gridAbaorbance.CurrentRow.Index == 8))
					{
						if ((btnIgnoreSelected.Text == "Restore"))
						{
							Adjust_Standard();
							gridAbaorbance.Rows[8].Cells[3].Value = Global.Variables.regression_OpticalDensity[8, 0].ToString("0.000");
							Global.Variables.regression_availableOD[8, 0] = 0;
							btnIgnoreSelected.Text = "Ignore";
						}
						else
						{
							gridAbaorbance.Rows[8].Cells[3].Value = "0";
							Global.Variables.regression_availableOD[8, 0] = 1;
							btnIgnoreSelected.Text = "Restore";
						}

						// ct is reused as a row counter here. Each non-ignored standard's average
						// is shown again, and a zero average shows as "0".
						for (ct = 0; ct < 8; ct++)
						{
							if (Global.Variables.regression_availableOD[ct, 0] == 0)
							{
								if (Global.Variables.regression_OpticalDensity[ct, 0] == 0)
								{
									gridAbaorbance.Rows[ct].Cells[3].Value = "0";
								}
								else
								{
									gridAbaorbance.Rows[ct].Cells[3].Value = Global.Variables.regression_OpticalDensity[ct, 0].ToString("0.000");
								}
							}
						}
					}
				}
				else if ((btnIgnoreSelected.Text == "Restore"))
				{
					gridAbaorbance.Rows[rs].Cells[3].Value = Global.Variables.regression_OpticalDensity[rs, 0].ToString("0.000");
					Global.Variables.regression_availableOD[rs, 0] = 0;
					btnIgnoreSelected.Text = "Ignore";
				}
				else
				{
					// An ignored standard shows 0 as its average, but the real average stays in
					// the array so Restore can show it again.
					gridAbaorbance.Rows[rs].Cells[3].Value = "0";
					Global.Variables.regression_availableOD[rs, 0] = 1;
					btnIgnoreSelected.Text = "Restore";
				}
			}
			else if (ct > 3)
			{
				//' '>>>>>Single alone>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>

				if (Global.Variables.useArchivedCurve)
				{
					// In archived mode a single reading can be ignored only in the calibration
					// row. Only the flag and the cell text change here, and no average is
					// recomputed.
					if ((gridAbaorbance.CurrentRow.Index == 8))
					{
						if ((btnIgnoreSelected.Text == "Restore"))
						{
							gridAbaorbance.Rows[8].Cells[ct].Value = Global.Variables.regression_OpticalDensity[8,ct - 3].ToString("0.000");
							Global.Variables.regression_availableOD[8,ct - 3] = 0;
							btnIgnoreSelected.Text = "Ignore";
						}
						else
						{
							gridAbaorbance.Rows[8].Cells[ct].Value = "0";
							Global.Variables.regression_availableOD[8,ct - 3] = 1;
							btnIgnoreSelected.Text = "Restore";
						}
					}
				}
				else
				{
					// Toggling a reading's flag changes which readings Get_Average counts. For
					// example, ignoring the 0.4 in 0.2, 0.4, 0.6 moves the average from 0.4 to
					// 0.4, while ignoring the 0.6 gives 0.3.
					if ((btnIgnoreSelected.Text == "Restore"))
					{
						Global.Variables.regression_availableOD[rs, ct - 3] = 0;
						btnIgnoreSelected.Text = "Ignore";
					}
					else
					{
						Global.Variables.regression_availableOD[rs, ct - 3] = 1;
						btnIgnoreSelected.Text = "Restore";
					}

					// The new average is stored in slot 0, so the fit in Chart_Plot uses it.
					// Ignoring every reading gives 0, which the grid shows as "0".
					dOD =Get_Average(rs);
					Global.Variables.regression_OpticalDensity[rs, 0] = dOD;

					if ((dOD == 0))
					{
						gridAbaorbance.Rows[rs].Cells[3].Value = "0";
					}
					else
					{
						gridAbaorbance.Rows[rs].Cells[3].Value = (dOD).ToString("0.000");
					}

				}
			}
			//' '<<<<<Single alone<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<

			gridAbaorbance.Refresh();
			Chart_Plot();

		}

		private void btnStandard_Archive_Click(System.Object sender, System.EventArgs e)
		{
			// Saves the curve as a binary array of floats, named with a protein-type suffix.
			Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

			saveFileDialog1.Filter = "STD(*.std)|*.std|TXT(*.txt)|*.txt|All Files(*.*)|*.*";
			saveFileDialog1.Title = "Save Standard Curve";
			saveFileDialog1.RestoreDirectory = true;

			if (saveFileDialog1.ShowDialog() == DialogResult.OK)
			{

				string fileName = string.Empty;
				if ((Global.Variables.proteinType == Global.Variables.PROTEIN_BCA))
				{
					fileName = "_BCA";
				}
				else if ((Global.Variables.proteinType == Global.Variables.PROTEIN_BRADFORD))
				{
					fileName = "_Bradford";
				}
				else if ((Global.Variables.proteinType == Global.Variables.PROTEIN_LOWRY))
				{
					fileName = "_Lowry";
				}
				// The suffix goes in before the last four characters, so "curve.std" with a BCA
				// type becomes "curve_BCA.std". When no protein type matches, the suffix is empty,
				// and because every string contains "", the name is used as chosen.
				if ((!(saveFileDialog1.FileName.Contains(fileName))))
				{
					fileName = saveFileDialog1.FileName.Insert(saveFileDialog1.FileName.Length - 4, fileName);
				}
				else
				{
					fileName = saveFileDialog1.FileName;
				}

				// Any acquisition mode not listed keeps code 11.
				int modeCode = 11;
				if ((Global.Variables.archiveCurve.Acquisition_Mod == "Normal"))
				{
					modeCode = 11;
				}
				else if ((Global.Variables.archiveCurve.Acquisition_Mod == "Cuvette"))
				{
					modeCode = 22;
				}
				else if ((Global.Variables.archiveCurve.Acquisition_Mod == "High Concentration"))
				{
					modeCode = 33;
				}

				if (System.IO.File.Exists(fileName))
				{
					string sMessage = "There is already a file with the same name.";
					sMessage += "\n\rContinur to replace it with the new file?";

					if (System.Windows.Forms.MessageBox.Show(sMessage, "File exist!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
					{
						return;
					}
				}

				
				try
				{
					// Layout: row 0 holds the mode code and protein type, row 1 holds the curve
					// type in column 1 (column 0 stays 0), and rows 2 to 9 hold the concentration
					// and average of standards 0 to 7. An ignored standard leaves its row at 0, 0,
					// so each standard keeps a fixed row.
					float[,] curveData = new float[10,2];

					curveData[0,0] = modeCode;
					curveData[0,1] = System.Convert.ToSingle(Global.Variables.proteinType);
					curveData[1, 1] = System.Convert.ToSingle(Global.Variables.curveType);

					int i;
					for (i = 0; i < 8; i++)
					{
						if (Global.Variables.regression_availableOD[i, 0] == 0)
						{
							curveData[i + 2,0] = System.Convert.ToSingle(Global.Variables.regression_Concentration[i]);
							curveData[i + 2,1] = System.Convert.ToSingle(Global.Variables.regression_OpticalDensity[i, 0]);
						}
					}

					//' 'Push array(curveData) into a file>>>>>>>>>>>>>>>

					int fileNumber = FileSystem.FreeFile();

					// Visual Basic file I/O is used here. FreeFile gives an unused file number,
					// RecordNumber -1 writes at the current position, and ArrayIsDynamic false
					// writes the elements without a bounds header. FileClose with no arguments
					// closes every file opened through FileOpen.
					FileSystem.FileOpen(fileNumber, fileName, OpenMode.Binary, OpenAccess.Write, OpenShare.LockRead, 1);
					FileSystem.FilePut(fileNumber, curveData, -1, false, false);
					FileSystem.FileClose();

					//' 'Push array(curveData) into a file<<<<<<<<<<<<<<<

					System.Windows.Forms.MessageBox.Show("Standard Curve has been archived.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				catch (Exception ex)
				{
					System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		#endregion

		private void gridAbaorbance_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

			// A RowIndex of -1 is the header row.
			if (e.RowIndex == -1)
			{
				// RowIndex -1 is the header row, which selects nothing.
				return;
			}

			if (Global.Variables.useArchivedCurve)
			{
				// In archived mode only the calibration row can be edited, and only once it has a
				// concentration. A click anywhere else clears that row's check box and stops.
				if ((gridAbaorbance.CurrentRow.Index == 8 && Global.Variables.regression_Concentration[8] != 0))
				{
					gridAbaorbance.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
				}
				else
				{
					gridAbaorbance.EditMode = DataGridViewEditMode.EditProgrammatically;
					gridAbaorbance.Rows[e.RowIndex].Cells[0].Value = false;
					return;
				}
			}
			else
			{
				gridAbaorbance.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
			}

			int rs;
			int ct;
			rs = gridAbaorbance.CurrentRow.Index;
			ct = gridAbaorbance.CurrentCell.ColumnIndex;

			if ((rs == -1))
			{
				return;
			}

			bool bRow_Checked;

			// Convert.ToBoolean reads a null cell value as false, so an unset check box counts as
			// unchecked.
			bRow_Checked = System.Convert.ToBoolean(gridAbaorbance.Rows[rs].Cells[0].Value);

			btnDeleteSelected.Enabled = false;
			btnIgnoreSelected.Enabled = false;

			// Column 0 toggles the row's check box, but only for a standard that has a first
			// reading. Checking one row unchecks the first other checked row it finds, which keeps
			// a single row checked. Unchecking leaves both buttons disabled, as set just above.
			if ((ct == 0) && Global.Variables.regression_OpticalDensity[rs, 1] != 0)
			{
				if (bRow_Checked)
				{
					gridAbaorbance.Rows[rs].Cells[0].Value = false;
				}
				else
				{
					int i;
					for (i = 0; i != gridAbaorbance.RowCount; i++)
					{
						if (System.Convert.ToBoolean(gridAbaorbance.Rows[i].Cells[0].Value))
						{
							gridAbaorbance.Rows[i].Cells[0].Value = false;
							break;
						}
					}

					gridAbaorbance.Rows[rs].Cells[0].Value = true;
					btnDeleteSelected.Enabled = true;
					btnIgnoreSelected.Enabled = true;
					if (Global.Variables.regression_availableOD[rs, 0] == 0)
					{
						btnIgnoreSelected.Text = "Ignore";
					}
					else
					{
						btnIgnoreSelected.Text = "Restore";
					}

				}
				return;
			}
			else if (ct > 3)
			{
				// A flagged reading offers Restore, and a present reading offers Ignore. Either
				// way the row's check box is cleared, so Delete and Ignore act on the reading
				// instead of the whole standard.
				if (Global.Variables.regression_availableOD[rs, ct - 3] == 1)
				{
					btnIgnoreSelected.Text = "Restore";
					btnIgnoreSelected.Enabled = true;
					btnDeleteSelected.Enabled = true;
					if (bRow_Checked)
					{
						m_selected = false;
						gridAbaorbance.Rows[rs].Cells[0].Value = m_selected;
					}

				}
				else if (Global.Variables.regression_OpticalDensity[rs, ct - 3] != 0)
				{
					btnIgnoreSelected.Text = "Ignore";
					btnIgnoreSelected.Enabled = true;
					btnDeleteSelected.Enabled = true;
					if (bRow_Checked)
					{
						m_selected = false;
						gridAbaorbance.Rows[rs].Cells[0].Value = m_selected;
					}

				}
				else if (bRow_Checked)
				{
					btnIgnoreSelected.Enabled = true;
					btnDeleteSelected.Enabled = true;
				}
			}
		}

		private void gridAbaorbance_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{

			// Only the nine possible array rows are checked. A reading cell is drawn as ignored
			// when its own flag is 1, and the name cell when the standard's flag in slot 0 is 1.
			// Other cells get the default painting.
			if ((e.RowIndex >= 0) && (e.RowIndex < 9))
			{
				// 'To ignored cells' Back color
				bool isIgnored = false;
				if ((e.ColumnIndex > 3) && Global.Variables.regression_availableOD[e.RowIndex,e.ColumnIndex - 3] == 1)
				{
					isIgnored = true;
				}
				else if ((e.ColumnIndex == 1) && Global.Variables.regression_availableOD[e.RowIndex,e.ColumnIndex - 1] == 1)
				{
					isIgnored = true;
				}

				if (isIgnored == true)
				{

					Rectangle newRect = new Rectangle(e.CellBounds.X - 1, e.CellBounds.Y - 1, e.CellBounds.Width, e.CellBounds.Height);
					SolidBrush backColorBrush = new SolidBrush(e.CellStyle.BackColor);
					SolidBrush gridBrush = new SolidBrush(gridAbaorbance.GridColor);
					SolidBrush forcolorBrush = new SolidBrush(e.CellStyle.ForeColor);

					Pen gridLinePen = new Pen(gridBrush);
					gridLinePen.Width = .5f;

					Pen gridLinePenX = new Pen(Color.Red);
					gridLinePen.Width = .5f;

					// The current cell keeps the selection colors even when it is drawn as
					// ignored.
					if ((e.ColumnIndex == this.gridAbaorbance.CurrentCell.ColumnIndex) && (e.RowIndex == this.gridAbaorbance.CurrentCell.RowIndex))
					{
						backColorBrush.Color = e.CellStyle.SelectionBackColor;
						forcolorBrush.Color = e.CellStyle.SelectionForeColor;
					}

					try
					{
						e.Graphics.FillRectangle(backColorBrush, e.CellBounds);
						// Two red diagonals cross the cell to mark it as ignored. The -1 offsets
						// line them up with the border rectangle.
						e.Graphics.DrawLine(gridLinePenX, e.CellBounds.Left - 1, e.CellBounds.Top - 1, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
						e.Graphics.DrawLine(gridLinePenX, e.CellBounds.Left - 1, e.CellBounds.Bottom - 1, e.CellBounds.Right - 1, e.CellBounds.Top - 1);

						e.Graphics.DrawRectangle(gridLinePen, newRect);

						// paint the text, we need to center it and make sure it is not clipped
						if (e.Value != null)
						{
							PointF pt = new PointF();

							// Centers the text as left + (cell width − text width) / 2. For
							// example, a 60 px cell with 30 px of text starts 15 px in.
							pt.X = e.CellBounds.Width;

							pt.X -= e.Graphics.MeasureString(e.Value.ToString(), e.CellStyle.Font).Width;
							pt.X /= 2;
							pt.X += (e.CellBounds.X - 1);

							pt.Y = e.CellBounds.Height;

							pt.Y -= e.Graphics.MeasureString(e.Value.ToString(), e.CellStyle.Font).Height;
							pt.Y /= 2;
							pt.Y += (e.CellBounds.Y - 1);

							e.Graphics.DrawString(e.Value.ToString(), e.CellStyle.Font, forcolorBrush, pt, StringFormat.GenericDefault);
						}
						// Handled stops the grid from painting the cell again over the custom
						// drawing.
						e.Handled = true;

					}
					finally
					{
						gridLinePen.Dispose();
						gridBrush.Dispose();
						backColorBrush.Dispose();
					}
				}
			}
		}

		private void nmcMaxAbsorbance_ValueChanged(object sender, EventArgs e)
		{
			Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

			// Skipped while isFormLoading is set, so the values set during loading do not trigger
			// extra redraws.
			if (Global.Variables.isFormLoading)
			{
				return;
			}

			// At exactly 1.0 the step size changes. A step down lands on 0.9 with 0.1 steps, and a
			// step up lands on 1.5 with 0.5 steps. Setting Value fires this handler again, but the
			// value does not change again, so the recursion stops after one more pass.
			if ((m_maximumAbsorbance == 1))
			{
				if ((m_maximumAbsorbance > System.Convert.ToSingle(nmcMaxAbsorbance.Value)))
				{
					nmcMaxAbsorbance.Increment = 0.1M;
					nmcMaxAbsorbance.Value = System.Convert.ToDecimal(m_maximumAbsorbance - 0.1);
				}
				else
				{
					nmcMaxAbsorbance.Increment = 0.5M;
					nmcMaxAbsorbance.Value = System.Convert.ToDecimal(m_maximumAbsorbance + 0.5);
				}
			}

			this.m_maximumAbsorbance = System.Convert.ToSingle(nmcMaxAbsorbance.Value);
			Chart_Plot();
		}

		private void Chart_Plot()
		{
			Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

			// Every redraw starts from fresh axes scaled to the spin box value, so points and
			// lines from earlier drawings do not stay on the chart.
			this.m_bgImage_Blank = Global.Functions.Coordinate_System(System.Convert.ToSingle(nmcMaxAbsorbance.Value));

			picRegressionCurve.Image = m_bgImage_Blank;

			m_bgImage_Chart = m_bgImage_Blank;

			// The fit must run first, because it sets regressionPoints and the slope and intercept
			// that the drawing below reads.
			Get_Fittings(Global.Variables.curveType);

			m_activePoints = Global.Variables.regressionPoints;

			txtPoints.Text = m_activePoints.ToString();
			if ((m_activePoints == 0))
			{
				btnExportData.Enabled = false;
			}

			if ((m_activePoints >= 1))
			{
				Plot_Points();
			}

			// A line needs at least two points. With fewer, the results are cleared to 0 and the
			// text boxes emptied, so the export writes zeros.
			if ((m_activePoints >= 2))
			{
				Plot_RegressionLine();
			}

			if ((m_activePoints < 2))
			{
				Global.Variables.regressionCoefficient = 0;
				txtCoefficientDetermination.Text = "";
				Global.Variables.regressionIntercept = 0;
				txtIntercept.Text = "";
				Global.Variables.regressionSlope = 0;
				txtSlope.Text = "";
				txtRegressionEquation.Text = "";
			}

		}

		private void Plot_Points()
		{
			Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

			// Draws onto a copy of the current chart image and then shows the copy. The 1/1000
			// scale transform applies to everything Draw_Point draws through gg.
			Bitmap bm = new Bitmap(m_bgImage_Chart);
			Graphics gg = Graphics.FromImage(bm);

			// '''Set up the ViewPort coordinates>>>>>>>>>>>>>>>>>>>>
			gg.ResetTransform();
			gg.ScaleTransform(0.001f, 0.001f);
			// '''Set up the ViewPort coordinates<<<<<<<<<<<<<<<<<<<<

			Pen blackPen = new Pen(Brushes.Black);
			blackPen.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;

			float x = 0, y = 0;

			int i;
			for (i = 0; i <= 7; i++)
			{
				if ((Global.Variables.regression_availableOD[i, 0] != 1))
				{
					x = System.Convert.ToSingle(Global.Variables.regression_Concentration[i]);
					y = System.Convert.ToSingle(Global.Variables.regression_OpticalDensity[i, 0]);
					// && binds tighter than ||. A point is drawn when its average is nonzero and
					// it is either standard 0 or has a nonzero concentration.
					if (y != 0 && i == 0 || y != 0 && i > 0 && x != 0)
					{
						Global.Functions.Draw_Point(ref gg, System.Convert.ToSingle(nmcMaxAbsorbance.Value), ref blackPen, x, y);
					}
				}
			}

			picRegressionCurve.Image = bm;
			m_bgImage_Chart = picRegressionCurve.Image;
		}

		private void Plot_RegressionLine()
		{
			Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

			txtIntercept.Text = Global.Variables.regressionIntercept.ToString("0.000");
			txtSlope.Text = Global.Variables.regressionSlope.ToString("0.000");
			txtCoefficientDetermination.Text = Global.Variables.regressionCoefficient.ToString("0.000");

			// A slope of 0 gives just "Y = ". A negative intercept has its leading minus sign cut
			// from the text and is written as a subtraction, so -0.050 gives "Y = 1.234 X -
			// 0.050".
			if ((Global.Variables.regressionSlope == 0))
			{
				txtRegressionEquation.Text = "Y = ";
			}
			else if ((Global.Variables.regressionIntercept == 0))
			{
				txtRegressionEquation.Text = "Y = " + txtSlope.Text + " X";
			}
			else if ((Global.Variables.regressionIntercept > 0))
			{
				txtRegressionEquation.Text = "Y = " + txtSlope.Text + " X + " + txtIntercept.Text;
			}
			else
			{
				txtRegressionEquation.Text = "Y = " + txtSlope.Text + " X - " + txtIntercept.Text.Substring(1);
			}

			// '''Draw a regression line>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>
			Bitmap bm = new Bitmap(picRegressionCurve.Image);
			Graphics gg = Graphics.FromImage(bm);

			// '''Set up the ViewPort coordinates>>>>>>>>>>>>>>>>>>>>
			gg.ResetTransform();
			//changed for scaling abs values
			gg.ScaleTransform(0.001F, 0.001F);
			// '''Set up the ViewPort coordinates<<<<<<<<<<<<<<<<<<<<

			Pen linePen = new Pen(Brushes.YellowGreen);
			linePen.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;

			float x1 = 0, y1 = 0;
			// The line starts at x = 0 and y = intercept. If that point lies outside 0 to the axis
			// maximum, it moves to where the line crosses the edge. For example, an intercept of
			// -0.1 with a slope of 0.01 starts at x = 10, y = 0.
			y1 = System.Convert.ToSingle(Global.Variables.regressionIntercept);
			if (y1 < 0)
			{
				y1 = 0;
				x1 = System.Convert.ToSingle((y1 - Global.Variables.regressionIntercept) / Global.Variables.regressionSlope);
			}
			else if (y1 > System.Convert.ToSingle(nmcMaxAbsorbance.Value))
			{
				y1 = System.Convert.ToSingle(nmcMaxAbsorbance.Value);
				x1 = System.Convert.ToSingle((y1 - Global.Variables.regressionIntercept) / Global.Variables.regressionSlope);
			}

			// The line ends at MaxWave (200) and is clipped the same way. For example, an
			// intercept of 0.05 with a slope of 0.02 and an axis top of 2 gives y = 4.05, so the
			// end moves to x = (2 − 0.05) / 0.02 = 97.5.
			float x2 = Global.Variables.myWindow.MaxWave, y2;
			y2 = System.Convert.ToSingle(Global.Variables.regressionIntercept + Global.Variables.regressionSlope * x2);
			if (y2 < 0)
			{
				y2 = 0;
				x2 = System.Convert.ToSingle((y2 - Global.Variables.regressionIntercept) / Global.Variables.regressionSlope);
			}
			else if (y2 > System.Convert.ToSingle(nmcMaxAbsorbance.Value))
			{
				y2 = System.Convert.ToSingle(nmcMaxAbsorbance.Value);
				x2 = System.Convert.ToSingle((y2 - Global.Variables.regressionIntercept) / Global.Variables.regressionSlope);
			}

			Global.Functions.Draw_Line(ref gg, System.Convert.ToSingle(nmcMaxAbsorbance.Value), ref linePen, x1, y1, x2, y2);

			picRegressionCurve.Image = bm;
		}

		/// <summary>
		/// Averages the readings in slots 1 to 5 of a standard, skipping ignored ones (flag 1). A
		/// zero reading marks the end of the list, so the scan stops there. In archived mode it
		/// always reads the calibration readings in row 8 and does not use iRow. For example,
		/// readings 0.2, 0.4 and 0.6 with the 0.4 ignored give (0.2 + 0.6) / 2 = 0.4. If no reading
		/// counts, it returns 0, and callers take 0 to mean the standard has no usable average.
		/// </summary>
		private double Get_Average(int iRow)
		{
			Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

			double dSum = 0;
			int cnt = 0;

			if (Global.Variables.useArchivedCurve)
			{
				for (int i = 1; i <= 5; i++)
				{
					if ((Global.Variables.regression_OpticalDensity[8, i] == 0))
					{
						break;
					}
					if ((Global.Variables.regression_availableOD[8, i] == 0))
					{
						dSum = dSum + Global.Variables.regression_OpticalDensity[8, i];
						cnt = cnt + 1;
					}
				}
			}
			else
			{
				for (int i = 1; i <= 5; i++)
				{
					if ((Global.Variables.regression_OpticalDensity[iRow, i] == 0))
					{
						break;
					}
					if ((Global.Variables.regression_availableOD[iRow, i] == 0))
					{
						dSum = dSum + Global.Variables.regression_OpticalDensity[iRow, i];
						cnt = cnt + 1;
					}
				}
			}

			if ((cnt == 0))
			{
				return 0;
			}

			return dSum / cnt;

		}

		private void Adjust_Standard()
		{
			Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

			int i = 0;
			double factor;
			// The factor works out to dAbs / L, where L is the loaded average of the standard
			// whose concentration matches the calibration's. A calibration average of 0.55 against
			// L = 0.50 gives 1.1, and every loaded average is multiplied by 1.1. If no
			// concentration matches, the loop ends with i = 8, and row 8 of the loaded values
			// becomes L.
			double dAbs = Get_Average(8);
			// With a calibration average of 0 the factor stays 1, which puts the loaded averages
			// back unchanged.
			factor = 1;
			if ((dAbs != 0))
			{
				//' 'Current standard curve>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>
				for (i = 0; i < 8; i++)
				{
					if (Global.Variables.regression_Concentration[i] == Global.Variables.regression_Concentration[8])
					{
						break;
					}
				}

				factor = dAbs - Global.Variables.regression_OpticalDensity_Load[i, 0];
				factor = factor / Global.Variables.regression_OpticalDensity_Load[i, 0];
				factor = factor + 1;
			}

			// Einstellung auf die Kalibration basierende Kurve
			for (int j = 0; j <= 7; j++)
			{
				Global.Variables.regression_OpticalDensity[j, 0] = factor * Global.Variables.regression_OpticalDensity_Load[j, 0];
				// A zero result is not written, so that cell keeps its earlier text.
				if (Global.Variables.regression_OpticalDensity[j, 0] != 0)
				{
					gridAbaorbance.Rows[j].Cells[3].Value = Global.Variables.regression_OpticalDensity[j, 0].ToString("0.000");
				}
			}

		}

		/// <summary>
		/// Collects each standard that has a nonzero average and is not ignored, packed from index
		/// 0 so the fitter sees pointCount points with no gaps. With no such standard it returns early,
		/// and regressionPoints, slope and intercept keep their previous values.
		/// </summary>
		private void Get_Fittings(int fit)
		{
			Global.Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

			// Only standards 0 to 7 take part in the fit; the calibration row never does.
			double[] x = new double[8];
			double[] y = new double[8];

			int pointCount = 0;

			for (int index = 0; index < 8; index++)
			{
				if (Global.Variables.regression_OpticalDensity[index, 0] != 0 && Global.Variables.regression_availableOD[index, 0] != 1)
				{
					x[pointCount] = Global.Variables.regression_Concentration[index];
					y[pointCount] = Global.Variables.regression_OpticalDensity[index, 0];
					pointCount += 1;
				}
			}

			if ((pointCount == 0))
			{
				return;
			}

			// The fitter fills the intercept, slope and R-squared through ref, and its return
			// value becomes regressionPoints, which Chart_Plot reads next.
			Global.Variables.regressionPoints = Global.Variables.myFitting.Fitting_Contents(fit, pointCount, x, y, ref Global.Variables.regressionIntercept, ref Global.Variables.regressionSlope, ref Global.Variables.regressionCoefficient);

		}

		#region " Windows Form Designer generated code "

		/// <summary>
		/// Releases the component container together with the timer it owns.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components = null;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		private System.Windows.Forms.SplitContainer SplitContainerA;
		/// <summary>
		/// Enabled in the designer. No Tick handler is attached in this form.
		/// </summary>
		internal System.Windows.Forms.Timer ConnectionMonitor;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.Panel panelButton;
		internal System.Windows.Forms.Button btnStandard_Archive;
		internal System.Windows.Forms.Button btnExportData;
		internal System.Windows.Forms.Button btnIgnoreSelected;
		internal System.Windows.Forms.Button btnDeleteSelected;
		internal System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.Panel panelData;
		internal System.Windows.Forms.Panel Panel10;
		internal System.Windows.Forms.Label Label5;
		internal System.Windows.Forms.TextBox txtRegressionEquation;
		internal System.Windows.Forms.Panel Panel9;
		internal System.Windows.Forms.Label Label2;
		internal System.Windows.Forms.TextBox txtSlope;
		internal System.Windows.Forms.Panel Panel8;
		internal System.Windows.Forms.Label Label1;
		internal System.Windows.Forms.TextBox txtIntercept;
		internal System.Windows.Forms.Panel Panel7;
		internal System.Windows.Forms.Label Label3;
		internal System.Windows.Forms.TextBox txtCoefficientDetermination;
		internal System.Windows.Forms.Panel Panel6;
		internal System.Windows.Forms.Label Label6;
		internal System.Windows.Forms.TextBox txtPoints;
		private System.Windows.Forms.SplitContainer splitContainer2;
		internal System.Windows.Forms.DataGridView gridAbaorbance;
		/// <summary>
		/// The check box column is read-only, so it changes only when CellClick sets its values in
		/// code.
		/// </summary>
		private System.Windows.Forms.DataGridViewCheckBoxColumn Column;
		private System.Windows.Forms.DataGridViewTextBoxColumn clmNumber;
		private System.Windows.Forms.DataGridViewTextBoxColumn clmWaveLength;
		private System.Windows.Forms.DataGridViewTextBoxColumn clmAverageAbsorbance;
		private System.Windows.Forms.DataGridViewTextBoxColumn clmAbsorbance1;
		private System.Windows.Forms.DataGridViewTextBoxColumn clmAbsorbance2;
		private System.Windows.Forms.DataGridViewTextBoxColumn clmAbsorbance3;
		private System.Windows.Forms.DataGridViewTextBoxColumn clmAbsorbance4;
		private System.Windows.Forms.DataGridViewTextBoxColumn clmAbsorbance5;
		/// <summary>
		/// The designer sets a 0.5 increment, a 0.1 minimum and one decimal place. Load replaces
		/// the designer value of 100.
		/// </summary>
		internal System.Windows.Forms.NumericUpDown nmcMaxAbsorbance;
		private System.Windows.Forms.PictureBox picRegressionCurve;
		/// <summary>
		/// AddExtension is off, so the chosen name is used exactly as typed.
		/// </summary>
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		/// <summary>
		/// Nests the layout. SplitContainerA splits the form into a left part and the right-hand
		/// results panel. splitContainer1 splits the left part into the button panel and
		/// splitContainer2, which holds the grid on top and the spin box over the chart below. The
		/// picture box stretches its image to fit, and the grid, spin box, buttons and form events
		/// are wired to the handlers in this class.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formRegressionCurve));
			this.SplitContainerA = new System.Windows.Forms.SplitContainer();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.panelButton = new System.Windows.Forms.Panel();
			this.btnStandard_Archive = new System.Windows.Forms.Button();
			this.btnExportData = new System.Windows.Forms.Button();
			this.btnIgnoreSelected = new System.Windows.Forms.Button();
			this.btnDeleteSelected = new System.Windows.Forms.Button();
			this.btnExit = new System.Windows.Forms.Button();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.gridAbaorbance = new System.Windows.Forms.DataGridView();
			this.Column = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.clmNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clmWaveLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clmAverageAbsorbance = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clmAbsorbance1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clmAbsorbance2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clmAbsorbance3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clmAbsorbance4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clmAbsorbance5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.nmcMaxAbsorbance = new System.Windows.Forms.NumericUpDown();
			this.picRegressionCurve = new System.Windows.Forms.PictureBox();
			this.panelData = new System.Windows.Forms.Panel();
			this.Panel10 = new System.Windows.Forms.Panel();
			this.Label5 = new System.Windows.Forms.Label();
			this.txtRegressionEquation = new System.Windows.Forms.TextBox();
			this.Panel9 = new System.Windows.Forms.Panel();
			this.Label2 = new System.Windows.Forms.Label();
			this.txtSlope = new System.Windows.Forms.TextBox();
			this.Panel8 = new System.Windows.Forms.Panel();
			this.Label1 = new System.Windows.Forms.Label();
			this.txtIntercept = new System.Windows.Forms.TextBox();
			this.Panel7 = new System.Windows.Forms.Panel();
			this.Label3 = new System.Windows.Forms.Label();
			this.txtCoefficientDetermination = new System.Windows.Forms.TextBox();
			this.Panel6 = new System.Windows.Forms.Panel();
			this.Label6 = new System.Windows.Forms.Label();
			this.txtPoints = new System.Windows.Forms.TextBox();
			this.ConnectionMonitor = new System.Windows.Forms.Timer(this.components);
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.SplitContainerA.Panel1.SuspendLayout();
			this.SplitContainerA.Panel2.SuspendLayout();
			this.SplitContainerA.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.panelButton.SuspendLayout();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.gridAbaorbance).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.nmcMaxAbsorbance).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.picRegressionCurve).BeginInit();
			this.panelData.SuspendLayout();
			this.Panel10.SuspendLayout();
			this.Panel9.SuspendLayout();
			this.Panel8.SuspendLayout();
			this.Panel7.SuspendLayout();
			this.Panel6.SuspendLayout();
			this.SuspendLayout();
			//
			//SplitContainerA
			//
			this.SplitContainerA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.SplitContainerA.Dock = System.Windows.Forms.DockStyle.Fill;
			this.SplitContainerA.IsSplitterFixed = true;
			this.SplitContainerA.Location = new System.Drawing.Point(0, 0);
			this.SplitContainerA.Name = "SplitContainerA";
			//
			//SplitContainerA.Panel1
			//
			this.SplitContainerA.Panel1.Controls.Add(this.splitContainer1);
			//
			//SplitContainerA.Panel2
			//
			this.SplitContainerA.Panel2.Controls.Add(this.panelData);
			this.SplitContainerA.Size = new System.Drawing.Size(1018, 730);
			this.SplitContainerA.SplitterDistance = 795;
			this.SplitContainerA.TabIndex = 0;
			//
			//splitContainer1
			//
			this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.IsSplitterFixed = true;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			//
			//splitContainer1.Panel1
			//
			this.splitContainer1.Panel1.Controls.Add(this.panelButton);
			//
			//splitContainer1.Panel2
			//
			this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
			this.splitContainer1.Size = new System.Drawing.Size(795, 730);
			this.splitContainer1.SplitterDistance = 243;
			this.splitContainer1.TabIndex = 0;
			//
			//panelButton
			//
			this.panelButton.Controls.Add(this.btnStandard_Archive);
			this.panelButton.Controls.Add(this.btnExportData);
			this.panelButton.Controls.Add(this.btnIgnoreSelected);
			this.panelButton.Controls.Add(this.btnDeleteSelected);
			this.panelButton.Controls.Add(this.btnExit);
			this.panelButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelButton.Location = new System.Drawing.Point(0, 0);
			this.panelButton.Name = "panelButton";
			this.panelButton.Size = new System.Drawing.Size(241, 728);
			this.panelButton.TabIndex = 0;
			//
			//btnStandard_Archive
			//
			this.btnStandard_Archive.Font = new System.Drawing.Font("Arial", 9.0f);
			this.btnStandard_Archive.Location = new System.Drawing.Point(12, 138);
			this.btnStandard_Archive.Name = "btnStandard_Archive";
			this.btnStandard_Archive.Size = new System.Drawing.Size(214, 35);
			this.btnStandard_Archive.TabIndex = 188;
			this.btnStandard_Archive.Text = "Save Standard Curve";
			this.btnStandard_Archive.UseVisualStyleBackColor = true;
			this.btnStandard_Archive.Click += new System.EventHandler(this.btnStandard_Archive_Click);
			//
			//btnExportData
			//
			this.btnExportData.Font = new System.Drawing.Font("Arial", 9.0f);
			this.btnExportData.Location = new System.Drawing.Point(12, 96);
			this.btnExportData.Name = "btnExportData";
			this.btnExportData.Size = new System.Drawing.Size(214, 36);
			this.btnExportData.TabIndex = 36;
			this.btnExportData.Text = "Export to Excel";
			this.btnExportData.UseVisualStyleBackColor = true;
			this.btnExportData.Click += new System.EventHandler(this.btnExportData_Click);
			//
			//btnIgnoreSelected
			//
			this.btnIgnoreSelected.Font = new System.Drawing.Font("Arial", 9.0f);
			this.btnIgnoreSelected.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnIgnoreSelected.Location = new System.Drawing.Point(12, 12);
			this.btnIgnoreSelected.Name = "btnIgnoreSelected";
			this.btnIgnoreSelected.Size = new System.Drawing.Size(214, 36);
			this.btnIgnoreSelected.TabIndex = 32;
			this.btnIgnoreSelected.Text = "Ignore";
			this.btnIgnoreSelected.UseVisualStyleBackColor = true;
			this.btnIgnoreSelected.Click += new System.EventHandler(this.btnIgnoreSelected_Click);
			//
			//btnDeleteSelected
			//
			this.btnDeleteSelected.Font = new System.Drawing.Font("Arial", 9.0f);
			this.btnDeleteSelected.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnDeleteSelected.Location = new System.Drawing.Point(12, 54);
			this.btnDeleteSelected.Name = "btnDeleteSelected";
			this.btnDeleteSelected.Size = new System.Drawing.Size(214, 36);
			this.btnDeleteSelected.TabIndex = 33;
			this.btnDeleteSelected.Text = "Delete";
			this.btnDeleteSelected.UseVisualStyleBackColor = true;
			this.btnDeleteSelected.Click += new System.EventHandler(this.btnDeleteSelected_Click);
			//
			//btnExit
			//
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnExit.Font = new System.Drawing.Font("Arial", 9.0f);
			this.btnExit.Location = new System.Drawing.Point(12, 179);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(214, 36);
			this.btnExit.TabIndex = 34;
			this.btnExit.Text = "Exit";
			this.btnExit.UseVisualStyleBackColor = true;
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			//
			//splitContainer2
			//
			this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer2.IsSplitterFixed = true;
			this.splitContainer2.Location = new System.Drawing.Point(0, 0);
			this.splitContainer2.Name = "splitContainer2";
			this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
			//
			//splitContainer2.Panel1
			//
			this.splitContainer2.Panel1.Controls.Add(this.gridAbaorbance);
			//
			//splitContainer2.Panel2
			//
			this.splitContainer2.Panel2.Controls.Add(this.nmcMaxAbsorbance);
			this.splitContainer2.Panel2.Controls.Add(this.picRegressionCurve);
			this.splitContainer2.Size = new System.Drawing.Size(546, 728);
			this.splitContainer2.SplitterDistance = 190;
			this.splitContainer2.TabIndex = 0;
			//
			//gridAbaorbance
			//
			this.gridAbaorbance.AllowUserToAddRows = false;
			this.gridAbaorbance.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.gridAbaorbance.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridAbaorbance.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			DataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			DataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			DataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			DataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			DataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			DataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			DataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.gridAbaorbance.ColumnHeadersDefaultCellStyle = DataGridViewCellStyle1;
			this.gridAbaorbance.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.gridAbaorbance.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.Column,
			this.clmNumber,
			this.clmWaveLength,
			this.clmAverageAbsorbance,
			this.clmAbsorbance1,
			this.clmAbsorbance2,
			this.clmAbsorbance3,
			this.clmAbsorbance4,
			this.clmAbsorbance5
			});
			this.gridAbaorbance.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridAbaorbance.Location = new System.Drawing.Point(0, 0);
			this.gridAbaorbance.MultiSelect = false;
			this.gridAbaorbance.Name = "gridAbaorbance";
			this.gridAbaorbance.RowHeadersVisible = false;
			DataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			this.gridAbaorbance.RowsDefaultCellStyle = DataGridViewCellStyle2;
			this.gridAbaorbance.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.gridAbaorbance.RowTemplate.Height = 23;
			this.gridAbaorbance.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.gridAbaorbance.Size = new System.Drawing.Size(546, 190);
			this.gridAbaorbance.TabIndex = 121;
			this.gridAbaorbance.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.gridAbaorbance_CellPainting);
			this.gridAbaorbance.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridAbaorbance_CellClick);
			//
			//Column
			//
			this.Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.Column.FillWeight = 205.5837f;
			this.Column.HeaderText = " ";
			this.Column.Name = "Column";
			this.Column.ReadOnly = true;
			this.Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.Column.Width = 35;
			//
			//clmNumber
			//
			this.clmNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			DataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.clmNumber.DefaultCellStyle = DataGridViewCellStyle3;
			this.clmNumber.FillWeight = 287.8173f;
			this.clmNumber.HeaderText = "Name";
			this.clmNumber.Name = "clmNumber";
			this.clmNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.clmNumber.Width = 70;
			//
			//clmWaveLength
			//
			this.clmWaveLength.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			DataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.clmWaveLength.DefaultCellStyle = DataGridViewCellStyle4;
			this.clmWaveLength.FillWeight = 53.29949f;
			this.clmWaveLength.HeaderText = "Concentration";
			this.clmWaveLength.Name = "clmWaveLength";
			//
			//clmAverageAbsorbance
			//
			this.clmAverageAbsorbance.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			DataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.clmAverageAbsorbance.DefaultCellStyle = DataGridViewCellStyle5;
			this.clmAverageAbsorbance.FillWeight = 86.80203f;
			this.clmAverageAbsorbance.HeaderText = "Average Absorbance";
			this.clmAverageAbsorbance.Name = "clmAverageAbsorbance";
			this.clmAverageAbsorbance.Width = 130;
			//
			//clmAbsorbance1
			//
			this.clmAbsorbance1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			DataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.clmAbsorbance1.DefaultCellStyle = DataGridViewCellStyle6;
			this.clmAbsorbance1.FillWeight = 53.29949f;
			this.clmAbsorbance1.HeaderText = "Absorbance1";
			this.clmAbsorbance1.Name = "clmAbsorbance1";
			//
			//clmAbsorbance2
			//
			this.clmAbsorbance2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			DataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.clmAbsorbance2.DefaultCellStyle = DataGridViewCellStyle7;
			this.clmAbsorbance2.FillWeight = 53.29949f;
			this.clmAbsorbance2.HeaderText = "Absorbance2";
			this.clmAbsorbance2.Name = "clmAbsorbance2";
			//
			//clmAbsorbance3
			//
			this.clmAbsorbance3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			DataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.clmAbsorbance3.DefaultCellStyle = DataGridViewCellStyle8;
			this.clmAbsorbance3.FillWeight = 53.29949f;
			this.clmAbsorbance3.HeaderText = "Absorbance3";
			this.clmAbsorbance3.Name = "clmAbsorbance3";
			//
			//clmAbsorbance4
			//
			this.clmAbsorbance4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			DataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.clmAbsorbance4.DefaultCellStyle = DataGridViewCellStyle9;
			this.clmAbsorbance4.FillWeight = 53.29949f;
			this.clmAbsorbance4.HeaderText = "Absorbance4";
			this.clmAbsorbance4.Name = "clmAbsorbance4";
			//
			//clmAbsorbance5
			//
			this.clmAbsorbance5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			DataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.clmAbsorbance5.DefaultCellStyle = DataGridViewCellStyle10;
			this.clmAbsorbance5.FillWeight = 53.29949f;
			this.clmAbsorbance5.HeaderText = "Absorbance5";
			this.clmAbsorbance5.Name = "clmAbsorbance5";
			//
			//nmcMaxAbsorbance
			//
			this.nmcMaxAbsorbance.DecimalPlaces = 1;
			this.nmcMaxAbsorbance.Font = new System.Drawing.Font("Arial", 9.0f);
			this.nmcMaxAbsorbance.Increment = new decimal(new int[] {
			5,
			0,
			0,
			65536
			});
			this.nmcMaxAbsorbance.Location = new System.Drawing.Point(21, 9);
			this.nmcMaxAbsorbance.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			65536
			});
			this.nmcMaxAbsorbance.Name = "nmcMaxAbsorbance";
			this.nmcMaxAbsorbance.Size = new System.Drawing.Size(61, 21);
			this.nmcMaxAbsorbance.TabIndex = 125;
			this.nmcMaxAbsorbance.Value = new decimal(new int[] {
			100,
			0,
			0,
			0
			});
			this.nmcMaxAbsorbance.ValueChanged += new System.EventHandler(this.nmcMaxAbsorbance_ValueChanged);
			//
			//picRegressionCurve
			//
			this.picRegressionCurve.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picRegressionCurve.Dock = System.Windows.Forms.DockStyle.Fill;
			this.picRegressionCurve.Location = new System.Drawing.Point(0, 0);
			this.picRegressionCurve.Name = "picRegressionCurve";
			this.picRegressionCurve.Size = new System.Drawing.Size(546, 534);
			this.picRegressionCurve.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picRegressionCurve.TabIndex = 124;
			this.picRegressionCurve.TabStop = false;
			//
			//panelData
			//
			this.panelData.Controls.Add(this.Panel10);
			this.panelData.Controls.Add(this.Panel9);
			this.panelData.Controls.Add(this.Panel8);
			this.panelData.Controls.Add(this.Panel7);
			this.panelData.Controls.Add(this.Panel6);
			this.panelData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelData.Location = new System.Drawing.Point(0, 0);
			this.panelData.Name = "panelData";
			this.panelData.Size = new System.Drawing.Size(217, 728);
			this.panelData.TabIndex = 0;
			//
			//Panel10
			//
			this.Panel10.Controls.Add(this.Label5);
			this.Panel10.Controls.Add(this.txtRegressionEquation);
			this.Panel10.Dock = System.Windows.Forms.DockStyle.Top;
			this.Panel10.Location = new System.Drawing.Point(0, 216);
			this.Panel10.Name = "Panel10";
			this.Panel10.Padding = new System.Windows.Forms.Padding(5, 9, 5, 5);
			this.Panel10.Size = new System.Drawing.Size(217, 54);
			this.Panel10.TabIndex = 45;
			//
			//Label5
			//
			this.Label5.AutoSize = true;
			this.Label5.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.Label5.Font = new System.Drawing.Font("Arial", 9.0f);
			this.Label5.Location = new System.Drawing.Point(5, 8);
			this.Label5.Name = "Label5";
			this.Label5.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
			this.Label5.Size = new System.Drawing.Size(127, 20);
			this.Label5.TabIndex = 16;
			this.Label5.Text = "Regression Equation:";
			//
			//txtRegressionEquation
			//
			this.txtRegressionEquation.BackColor = System.Drawing.SystemColors.Window;
			this.txtRegressionEquation.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.txtRegressionEquation.Font = new System.Drawing.Font("Arial", 9.0f);
			this.txtRegressionEquation.Location = new System.Drawing.Point(5, 28);
			this.txtRegressionEquation.Name = "txtRegressionEquation";
			this.txtRegressionEquation.ReadOnly = true;
			this.txtRegressionEquation.Size = new System.Drawing.Size(207, 21);
			this.txtRegressionEquation.TabIndex = 24;
			this.txtRegressionEquation.Text = "Y = Intercept + Slope + X";
			//
			//Panel9
			//
			this.Panel9.Controls.Add(this.Label2);
			this.Panel9.Controls.Add(this.txtSlope);
			this.Panel9.Dock = System.Windows.Forms.DockStyle.Top;
			this.Panel9.Location = new System.Drawing.Point(0, 162);
			this.Panel9.Name = "Panel9";
			this.Panel9.Padding = new System.Windows.Forms.Padding(5, 9, 5, 5);
			this.Panel9.Size = new System.Drawing.Size(217, 54);
			this.Panel9.TabIndex = 44;
			//
			//Label2
			//
			this.Label2.AutoSize = true;
			this.Label2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.Label2.Font = new System.Drawing.Font("Arial", 9.0f);
			this.Label2.Location = new System.Drawing.Point(5, 8);
			this.Label2.Name = "Label2";
			this.Label2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
			this.Label2.Size = new System.Drawing.Size(39, 20);
			this.Label2.TabIndex = 16;
			this.Label2.Text = "Slope";
			//
			//txtSlope
			//
			this.txtSlope.BackColor = System.Drawing.SystemColors.Window;
			this.txtSlope.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.txtSlope.Font = new System.Drawing.Font("Arial", 9.0f);
			this.txtSlope.Location = new System.Drawing.Point(5, 28);
			this.txtSlope.Name = "txtSlope";
			this.txtSlope.ReadOnly = true;
			this.txtSlope.Size = new System.Drawing.Size(207, 21);
			this.txtSlope.TabIndex = 15;
			//
			//Panel8
			//
			this.Panel8.Controls.Add(this.Label1);
			this.Panel8.Controls.Add(this.txtIntercept);
			this.Panel8.Dock = System.Windows.Forms.DockStyle.Top;
			this.Panel8.Location = new System.Drawing.Point(0, 108);
			this.Panel8.Name = "Panel8";
			this.Panel8.Padding = new System.Windows.Forms.Padding(5, 9, 5, 5);
			this.Panel8.Size = new System.Drawing.Size(217, 54);
			this.Panel8.TabIndex = 43;
			//
			//Label1
			//
			this.Label1.AutoSize = true;
			this.Label1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.Label1.Font = new System.Drawing.Font("Arial", 9.0f);
			this.Label1.Location = new System.Drawing.Point(5, 8);
			this.Label1.Name = "Label1";
			this.Label1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
			this.Label1.Size = new System.Drawing.Size(54, 20);
			this.Label1.TabIndex = 14;
			this.Label1.Text = "Intercept";
			//
			//txtIntercept
			//
			this.txtIntercept.BackColor = System.Drawing.SystemColors.Window;
			this.txtIntercept.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.txtIntercept.Font = new System.Drawing.Font("Arial", 9.0f);
			this.txtIntercept.Location = new System.Drawing.Point(5, 28);
			this.txtIntercept.Name = "txtIntercept";
			this.txtIntercept.ReadOnly = true;
			this.txtIntercept.Size = new System.Drawing.Size(207, 21);
			this.txtIntercept.TabIndex = 13;
			//
			//Panel7
			//
			this.Panel7.Controls.Add(this.Label3);
			this.Panel7.Controls.Add(this.txtCoefficientDetermination);
			this.Panel7.Dock = System.Windows.Forms.DockStyle.Top;
			this.Panel7.Location = new System.Drawing.Point(0, 54);
			this.Panel7.Name = "Panel7";
			this.Panel7.Padding = new System.Windows.Forms.Padding(5, 9, 5, 5);
			this.Panel7.Size = new System.Drawing.Size(217, 54);
			this.Panel7.TabIndex = 42;
			//
			//Label3
			//
			this.Label3.AutoSize = true;
			this.Label3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.Label3.Font = new System.Drawing.Font("Arial", 9.0f);
			this.Label3.Location = new System.Drawing.Point(5, 8);
			this.Label3.Margin = new System.Windows.Forms.Padding(0);
			this.Label3.Name = "Label3";
			this.Label3.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
			this.Label3.Size = new System.Drawing.Size(66, 20);
			this.Label3.TabIndex = 18;
			this.Label3.Text = "R-squared";
			//
			//txtCoefficientDetermination
			//
			this.txtCoefficientDetermination.BackColor = System.Drawing.SystemColors.Window;
			this.txtCoefficientDetermination.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.txtCoefficientDetermination.Font = new System.Drawing.Font("Arial", 9.0f);
			this.txtCoefficientDetermination.Location = new System.Drawing.Point(5, 28);
			this.txtCoefficientDetermination.Name = "txtCoefficientDetermination";
			this.txtCoefficientDetermination.ReadOnly = true;
			this.txtCoefficientDetermination.Size = new System.Drawing.Size(207, 21);
			this.txtCoefficientDetermination.TabIndex = 17;
			//
			//Panel6
			//
			this.Panel6.Controls.Add(this.Label6);
			this.Panel6.Controls.Add(this.txtPoints);
			this.Panel6.Dock = System.Windows.Forms.DockStyle.Top;
			this.Panel6.Location = new System.Drawing.Point(0, 0);
			this.Panel6.Name = "Panel6";
			this.Panel6.Padding = new System.Windows.Forms.Padding(5, 9, 5, 5);
			this.Panel6.Size = new System.Drawing.Size(217, 54);
			this.Panel6.TabIndex = 41;
			//
			//Label6
			//
			this.Label6.AutoSize = true;
			this.Label6.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.Label6.Font = new System.Drawing.Font("Arial", 9.0f);
			this.Label6.Location = new System.Drawing.Point(5, 8);
			this.Label6.Name = "Label6";
			this.Label6.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
			this.Label6.Size = new System.Drawing.Size(42, 20);
			this.Label6.TabIndex = 21;
			this.Label6.Text = "Points";
			//
			//txtPoints
			//
			this.txtPoints.BackColor = System.Drawing.SystemColors.Window;
			this.txtPoints.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.txtPoints.Font = new System.Drawing.Font("Arial", 9.0f);
			this.txtPoints.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtPoints.Location = new System.Drawing.Point(5, 28);
			this.txtPoints.Name = "txtPoints";
			this.txtPoints.ReadOnly = true;
			this.txtPoints.Size = new System.Drawing.Size(207, 21);
			this.txtPoints.TabIndex = 20;
			//
			//ConnectionMonitor
			//
			this.ConnectionMonitor.Enabled = true;
			//
			//saveFileDialog1
			//
			this.saveFileDialog1.AddExtension = false;
			this.saveFileDialog1.DefaultExt = "std";
			//
			//formRegressionCurve
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoSize = true;
			this.ClientSize = new System.Drawing.Size(1018, 730);
			this.Controls.Add(this.SplitContainerA);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.MinimumSize = new System.Drawing.Size(1024, 726);
			this.Name = "formRegressionCurve";
			this.Text = "formRegressionCurve";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.formRegressionCurve_Load);
			this.Resize += new System.EventHandler(this.formRegressionCurve_Resize);
			this.SplitContainerA.Panel1.ResumeLayout(false);
			this.SplitContainerA.Panel2.ResumeLayout(false);
			this.SplitContainerA.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.panelButton.ResumeLayout(false);
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel2.ResumeLayout(false);
			this.splitContainer2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.gridAbaorbance).EndInit();
			((System.ComponentModel.ISupportInitialize)this.nmcMaxAbsorbance).EndInit();
			((System.ComponentModel.ISupportInitialize)this.picRegressionCurve).EndInit();
			this.panelData.ResumeLayout(false);
			this.Panel10.ResumeLayout(false);
			this.Panel10.PerformLayout();
			this.Panel9.ResumeLayout(false);
			this.Panel9.PerformLayout();
			this.Panel8.ResumeLayout(false);
			this.Panel8.PerformLayout();
			this.Panel7.ResumeLayout(false);
			this.Panel7.PerformLayout();
			this.Panel6.ResumeLayout(false);
			this.Panel6.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

	}
}
