/*
 * Drives the protein assay screens end to end by calling their private handlers through Start, the
 * way a user would click them. Assay opens a screen from the main menu and always exits it.
 * Absorbance sets what the instrument reports by rewriting one temp file named in the Q6000_SAMPLE
 * variable. The tests build on shared steps in a fixed order: a blank, then the standards, then
 * View, which opens the curve window, then Sample. The static Variables fields that hold the fit
 * are shared by every test, so Assay resets them before each screen is opened.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Global;
using Microsoft.VisualBasic;
using Xunit;

namespace Q6000.Tests
{
    /// <summary>
    /// The protein assays (BCA, Bradford, Lowry) and their standard curve, from the main menu. The
    /// screens ask through message boxes and file dialogs; Modal answers them as a user would.
    /// </summary>
    public class ProteinAssayTests
    {
        /// <summary>
        /// One file serves every test, and each Absorbance call overwrites it; the assembly turns
        /// off parallel test runs, so the readings cannot interleave.
        /// </summary>
        private static readonly string sample = Path.GetTempFileName();

        /// <summary>The instrument reads this absorbance at every wavelength (0 = blank).</summary>
        private static void Absorbance(double a)
        {
            // A nonzero reading gives two lines, pairing 400 and 800 with the same value. Zero
            // gives an empty file, which the summary treats as a blank.
            File.WriteAllText(sample, a == 0 ? "" : "400 " + a + "\n800 " + a + "\n");
            // Set on every call, so the variable points at the file even if something else changed
            // it.
            Environment.SetEnvironmentVariable("Q6000_SAMPLE", sample);
        }

        /// <summary>
        /// Columns as the export header shows them: 0 Name, 1 Conc., 2 the count (#), 3 the
        /// absorbance.
        /// </summary>
        private static DataGridView Grid(Form f)
        {
            return Start.Field<DataGridView>(f, "gridStandards");
        }

        /// <summary>Opens the assay from the menu, runs body, then Exit (answered Yes).</summary>
        private static void Assay(string button, Action<Form> body)
        {
            // Starts the program only on the first call. The two resets then make sure no fit or
            // archived curve left over from an earlier test reaches the new screen.
            Start.Program();
            Variables.regressionPoints = 0;
            Variables.useArchivedCurve = false;
            Form f = Start.Open(button);
            // Exit sits in finally, so a failed assertion still closes the screen and the next
            // test can open its own.
            try { body(f); }
            finally { Start.Modal(() => Start.Call(f, "btnExit_Click", f, EventArgs.Empty), "Yes"); }
        }

        /// <summary>Clicks the Conc. cell of a standard row, types conc (null keeps it) and measures a.</summary>
        private static void Standard(Form f, int row, string conc, double a)
        {
            DataGridView g = Grid(f);
            // CurrentCell is set before the handler runs, so the row it sees matches the event
            // arguments (column 1, this row).
            g.CurrentCell = g.Rows[row].Cells[1];
            Start.Call(f, "gridStandards_CellClick", g, new DataGridViewCellEventArgs(1, row));
            // Passing null keeps the typed concentration, so the same row can be measured again
            // and its readings averaged.
            if (conc != null) g.Rows[row].Cells[1].Value = conc;
            Absorbance(a);
            Start.Call(f, "btnMeasure_Click", f, EventArgs.Empty);
        }

        /// <summary>Blank, then 0, 12.5 and 25 ug/mL read (x20 for the 0.5 mm path) as 0.1, 0.2 and 0.32.</summary>
        private static void Standards(Form f)
        {
            // The blank must come first; the standards are read against it.
            Absorbance(0);
            Start.Call(f, "btnBlank_Click", f, EventArgs.Empty);
            // Each reading is multiplied by 20: 0.005, 0.01 and 0.016 become 0.1, 0.2 and 0.32.
            // Over x = 0, 12.5 and 25 this gives slope 0.22/25 = 0.0088 and intercept 0.20667 −
            // 0.11 = 0.09667.
            Standard(f, 0, "0", 0.005);
            Standard(f, 1, "12.5", 0.01);
            Standard(f, 2, "25", 0.016);
        }

        private static void View(Form f, Action<Form> inCurve)
        {
            // The single step runs inCurve on the modal curve window and then closes it, even when
            // an assertion throws, so the modal call returns.
            Start.Modal(() => Start.Call(f, "btnViewDetial_Click", f, EventArgs.Empty), (Action<Form>)(r => { try { inCurve(r); } finally { r.Close(); } }));
        }

        /// <summary>Switches to Sample (after View Standard Curve enabled it) and measures a.</summary>
        private static double Sample(Form f, double a)
        {
            // Measures with Sample selected and returns the concentration shown in row 0.
            Start.Field<RadioButton>(f, "optSample").Checked = true;
            Absorbance(a);
            Start.Call(f, "btnMeasure_Click", f, EventArgs.Empty);
            return Convert.ToDouble(Grid(f).Rows[0].Cells[1].Value);
        }

        private static void Select(Form r, int row, int column)
        {
            // The curve window's grid of points, selected and clicked the same way Standard does
            // it on the assay grid.
            DataGridView g = Start.Field<DataGridView>(r, "gridAbaorbance");
            g.CurrentCell = g.Rows[row].Cells[column];
            Start.Call(r, "gridAbaorbance_CellClick", g, new DataGridViewCellEventArgs(column, row));
        }

        [Fact]
        public void Standards_give_the_least_squares_line()
        {
            Assay("Protein BCA", f =>
            {
                Standards(f);
                Assert.Equal("1", Grid(f).Rows[1].Cells[2].Value.ToString());
                Assert.Equal("0.2", Grid(f).Rows[1].Cells[3].Value.ToString());
                Assert.Equal(3, Variables.regressionPoints);
                // Least squares for the three points: sum of (x−12.5)(y−0.2067) = 12.5 × 0.22 =
                // 2.75, divided by 312.5, gives 0.0088.
                Assert.Equal(0.0088, Variables.regressionSlope, 9);
                Assert.Equal(0.2066666667 - 0.0088 * 12.5, Variables.regressionIntercept, 9);
                // The residuals are 0.0033, −0.0067 and 0.0033, so SSres ≈ 6.7e-5 against SStot ≈
                // 0.0243, which gives R² ≈ 0.99725.
                Assert.Equal("0.997", Start.Field<Label>(f, "lblRsquared").Text);

                // A header click does nothing; High Concentration offers the reset also from a row not measured yet.
                Start.Call(f, "gridStandards_CellClick", Grid(f), new DataGridViewCellEventArgs(1, -1));
                Start.Call(f, "gridStandards_CellClick", Grid(f), new DataGridViewCellEventArgs(1, 3));
                CheckBox high = Start.Field<CheckBox>(f, "chkHigh_Concentration");
                // Modal returns the message texts it saw, so this checks that exactly one box, the
                // reset question, appeared. Answering No leaves the box unticked and keeps the
                // three points.
                Assert.Equal(new[] { "Are you sure to do this clean?" }, Start.Modal(() => high.Checked = true, "No"));
                Assert.False(high.Checked);
                Assert.Equal(3, Variables.regressionPoints);
            });
        }

        [Fact]
        public void Sample_concentration_comes_from_the_line_and_Exit_wipes_the_curve()
        {
            Assay("Protein BCA", f =>
            {
                Standards(f);
                View(f, r => { });
                // 0.0126 × 20 = 0.252, and (0.252 − 0.09667) / 0.0088 = 17.6515, which is shown
                // rounded to 17.652.
                Assert.Equal(17.652, Sample(f, 0.0126));
                Assert.Equal(Math.Round((0.252 - Variables.regressionIntercept) / Variables.regressionSlope, 3), Convert.ToDouble(Grid(f).Rows[0].Cells[1].Value));
                Assert.EndsWith("6.bca", Variables.curveNameList.Last());
                // Measuring after View leaves a curve file on disk, listed last in curveNameList.
                Assert.True(File.Exists(Variables.curveNameList.Last()));
                // A new blank over the fit, with the sample table not full, is confirmed twice.
                Start.Modal(() => Start.Call(f, "btnBlank_Click", f, EventArgs.Empty), "Yes", "Yes");
            });
            // Runs after Exit, which was answered Yes: the menu is back, the point count is zero
            // and the 25 ug/mL reading is cleared.
            Assert.True(Start.Program().Visible);
            Assert.Equal(0, Variables.regressionPoints);
            Assert.Equal(0, Variables.regression_OpticalDensity[2, 0]);
        }

        [Fact]
        public void View_Standard_Curve_ignore_and_restore_refit()
        {
            Assay("Protein Lowry", f =>
            {
                Standards(f);
                View(f, r =>
                {
                    // The text rounds the fit to three places: 0.0088 becomes 0.009 and 0.09667
                    // becomes 0.097.
                    Assert.Equal("Y = 0.009 X + 0.097", Start.Field<TextBox>(r, "txtRegressionEquation").Text);
                    // Tick, untick, tick again: each click on the box toggles it once.
                    var ticks = new List<bool>();
                    DataGridView g = Start.Field<DataGridView>(r, "gridAbaorbance");
                    for (int i = 0; i < 3; i++)
                    {
                        // ClickCell sends a real mouse click, so the toggling goes through the
                        // grid itself rather than a direct handler call.
                        Start.ClickCell(g, 0, 1);
                        ticks.Add((bool)g.Rows[1].Cells[0].Value);
                    }
                    Assert.Equal(new[] { true, false, true }, ticks);
                    // Ignoring row 1 leaves (0, 0.1) and (25, 0.32), which gives slope 0.22/25 =
                    // 0.0088 and intercept exactly 0.1.
                    Start.Call(r, "btnIgnoreSelected_Click", r, EventArgs.Empty);
                    Assert.Equal("2", Start.Field<TextBox>(r, "txtPoints").Text);
                    Assert.Equal(0.0088, Variables.regressionSlope, 9);
                    Assert.Equal(0.1, Variables.regressionIntercept, 9);
                    // A second click on the same button with the row still ticked brings the point
                    // back, and R² returns to 0.997.
                    Start.Call(r, "btnIgnoreSelected_Click", r, EventArgs.Empty);
                    Assert.Equal("0.997", Start.Field<TextBox>(r, "txtCoefficientDetermination").Text);
                });
                // Back on the assay, the row counts one reading, and a second one averages with it.
                Assert.Equal("1", Grid(f).Rows[1].Cells[2].Value.ToString());
                Standard(f, 1, null, 0.011);
                // The new reading, 0.011 × 20 = 0.22, averages with the earlier 0.2 to give 0.21.
                Assert.Equal(0.21, Variables.regression_OpticalDensity[1, 0], 9);
            });
        }

        [Fact]
        public void Saved_curve_loads_after_reopening_and_gives_the_same_concentration()
        {
            string std = Path.Combine(Path.GetTempPath(), "curve.std");
            string saved = Path.Combine(Path.GetTempPath(), "curve_BCA.std");
            // The archive writes to the typed name with "_BCA" before the extension. Deleting that
            // file first means the load reads only what this run wrote.
            File.Delete(saved);
            double first = 0;
            Assay("Protein BCA", f =>
            {
                Standards(f);
                // A file that can't be written (a folder has its name) is reported, and not as archived.
                string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "folder_BCA.std")).FullName;
                // A directory already holds the name the archive would write, so the save fails
                // and the message differs.
                View(f, r => Assert.NotEqual("Standard Curve has been archived.", Start.Modal(() => Start.Call(r, "btnStandard_Archive_Click", r, EventArgs.Empty), folder.Replace("_BCA", ""), "OK").Single()));
                View(f, r => Assert.Equal("Standard Curve has been archived.", Start.Modal(() => Start.Call(r, "btnStandard_Archive_Click", r, EventArgs.Empty), std, "OK").Single()));
                first = Sample(f, 0.0126);
            });
            Assay("Protein BCA", f =>
            {
                Start.Modal(() => Start.Call(f, "btnStandard_Loading_Click", f, EventArgs.Empty), saved, "OK");
                // After loading, row 8 holds the calibration entry.
                Assert.Equal("Calibriation", Grid(f).Rows[8].Cells[0].Value);
                Absorbance(0);
                // The reopened screen needs its own blank before samples can be read.
                Start.Call(f, "btnBlank_Click", f, EventArgs.Empty);
                Assert.Equal(first, Sample(f, 0.0126), 2);

                // One-point adjustment: the calibration row reads 12.5 ug/mL as 0.22 instead of 0.2.
                Start.Field<RadioButton>(f, "optStandard").Checked = true;
                // 0.011 × 20 = 0.22 against the 0.2 stored for 12.5 ug/mL, a ratio of 1.1.
                Standard(f, 8, "12.5", 0.011);
                View(f, r =>
                {
                    Start.Call(r, "gridAbaorbance_CellClick", Start.Field<DataGridView>(r, "gridAbaorbance"), new DataGridViewCellEventArgs(0, -1));
                    Select(r, 8, 0);
                    Start.Call(r, "btnIgnoreSelected_Click", r, EventArgs.Empty);
                    Start.Call(r, "btnIgnoreSelected_Click", r, EventArgs.Empty);
                    // With the calibration row in use, the slope is scaled by that ratio, 1.1.
                    Assert.Equal(0.0088 * 1.1, Variables.regressionSlope, 6);
                    Select(r, 8, 4);
                    Start.Call(r, "btnDeleteSelected_Click", r, EventArgs.Empty);
                    // Deleting the calibration point brings the unscaled slope back.
                    Assert.Equal(0.0088, Variables.regressionSlope, 6);
                });
            });
        }

        /// <summary>Writes a standard curve file of this mode code and assay, 0 and 25 ug/mL read as 0.1 and 0.3.</summary>
        private static string CurveFile(string name, float mode, int assay)
        {
            string file = Path.Combine(Path.GetTempPath(), name);
            // Row 0 holds the mode code and the assay. Rows 2 and 3 hold (concentration,
            // absorbance) pairs, and the rows left at zero add nothing.
            float[,] curve = new float[10, 2];
            curve[0, 0] = mode;
            curve[0, 1] = assay;
            curve[2, 1] = 0.1f;
            curve[3, 0] = 25;
            curve[3, 1] = 0.3f;
            // Binary mode writes over an existing file without truncating it, so deleting first
            // keeps no bytes of an older, longer file.
            File.Delete(file);
            int number = FileSystem.FreeFile();
            FileSystem.FileOpen(number, file, OpenMode.Binary, OpenAccess.Write, OpenShare.LockRead, 1);
            FileSystem.FilePut(number, curve, -1, false, false);
            FileSystem.FileClose(number);
            return file;
        }

        [Fact]
        public void BCA_refuses_a_Bradford_curve_and_loads_a_cuvette_curve_in_cuvette_mode()
        {
            string file = CurveFile("bradford.std", 11, Variables.PROTEIN_BRADFORD);
            Assay("Protein BCA", f =>
            {
                string message = Start.Modal(() => Start.Call(f, "btnStandard_Loading_Click", f, EventArgs.Empty), file, "OK").Single();
                // The refused file leaves the grid at eight rows and no archived curve in use.
                Assert.Equal("This standard file (bradford.std) is not for Protein_BCA.\r\n\nIt is for Protein_Bradford.", message);
                Assert.Equal(8, Grid(f).RowCount);
                Assert.False(Variables.useArchivedCurve);

                // The load sets the cuvette box without offering to reset the curve it loaded.
                Start.Modal(() => Start.Call(f, "btnStandard_Loading_Click", f, EventArgs.Empty), CurveFile("cuvette.std", 22, Variables.PROTEIN_BCA), "OK");
                Assert.True(Start.Field<CheckBox>(f, "chkCuvette").Checked);
                // (0.3 − 0.1) / 25 = 0.008 from the file's two points; the calibration row makes
                // nine grid rows.
                Assert.Equal(0.008, Variables.regressionSlope, 9);
                Assert.Equal(9, Grid(f).RowCount);
            });
        }

        [Fact]
        public void Exports_and_Save_Graph_write_their_files_under_Out()
        {
            // Every export lands in this folder, named after the system serial number.
            string output = Path.Combine(Variables.archiveFolder_Out, Variables.controlParameter.SystemSerialNumber);
            Assay("Protein BCA", f =>
            {
                Standards(f);
                View(f, r => Start.Call(r, "btnExportData_Click", r, EventArgs.Empty));
                Sample(f, 0.0126);
                Start.Call(f, "btnReport_Click", f, EventArgs.Empty);
                Start.Call(f, "btnSaveGraphic_Click", f, EventArgs.Empty);
                // Nine samples cleared without saving leave the eight rows empty.
                for (int i = 0; i < 8; i++)
                {
                    // With the standards already fitted, each call adds one more sample reading.
                    Start.Call(f, "btnMeasure_Click", f, EventArgs.Empty);
                }
                Start.Modal(() => Start.Call(f, "btnClearData_Click", f, EventArgs.Empty), "No");
                Assert.Equal(8, Grid(f).RowCount);
                Assert.All(Grid(f).Rows.Cast<DataGridViewRow>(), row => Assert.Equal("", row.Cells[0].Value));
            });
            // Ordered by write time, so Last picks the files written by this run over older ones.
            string[] files = Directory.GetFiles(output).OrderBy(File.GetLastWriteTime).ToArray();
            Assert.StartsWith("R-squared\t0.997\nIntercept\t0.097\nSlope \t0.009\nConcentration\t0\t12.5\t25\n", File.ReadAllText(files.Last(x => x.Contains("formRegressionCurve_"))));
            // One sample row: the name, 17.652, one reading and 0.252 (0.0126 × 20).
            Assert.Equal("Name\tConc.\t#\tA562\nMy Sample -1\t17.652\t1\t0.252\n", File.ReadAllText(files.Last(x => x.EndsWith(".xls") && x.Contains("Protein BCA Assay_"))));
            Assert.Contains(files, x => x.Contains("Protein BCA Assay_") && x.EndsWith(".png"));
        }

        [Fact]
        public void Cuvette_path_scales_the_absorbance_to_10_mm()
        {
            // Allows the cuvette option for this test only; the finally block sets it back for the
            // others.
            Variables.isWithoutCuvette = false;
            try
            {
                Assay("Protein Bradford", f =>
                {
                    Start.Field<CheckBox>(f, "chkCuvette").Checked = true;
                    Start.Field<ComboBox>(f, "cboOpticPath").SelectedIndex = 2;
                    Absorbance(0);
                    Start.Call(f, "btnBlank_Click", f, EventArgs.Empty);
                    Standard(f, 0, "0", 0.1);
                    // With option index 2, the reading 0.1 is shown as 0.5, five times larger.
                    Assert.Equal("0.5", Grid(f).Rows[0].Cells[3].Value.ToString());
                });
            }
            finally
            {
                Variables.isWithoutCuvette = true;
            }
        }
    }
}
