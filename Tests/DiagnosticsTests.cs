/*
 * Drives the Diagnostics, report-type, diagnostic-report and Light Integration screens through
 * their private handlers. The instrument reads its spectrum from a text file named by the
 * Q6000_SAMPLE environment variable. Open shows the program form, sets engineer or operator mode
 * and a blank sample, then opens a screen by name. Leave undoes that mode and clears the variable,
 * so each test pairs the two or later tests would inherit engineer mode. Measured builds on Open
 * to take a blank, choose the Standard test and measure once per absorbance, and Cell reads grid
 * values back as text for the assertions.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Global;
using Xunit;

namespace Q6000.Tests
{
    public class DiagnosticsTests
    {
        // The instrument stand-in reads this absorbance up to 400 nm and none from 450 nm (Diagnostics'
        // baseline at 600 nm); null is a blank.
        private static void Sample(double? absorbance)
        {
            // Every call rewrites the same temporary file, so only the last Sample before a
            // handler runs is what that handler reads.
            string file = Path.Combine(Path.GetTempPath(), "q6000_diagnostics_sample.txt");
            // Invariant formatting keeps a decimal point in any culture, so 0.5 becomes the lines
            // "200 0.5", "400 0.5" and "450 0". A blank is an empty file.
            File.WriteAllText(file, absorbance == null ? "" : FormattableString.Invariant($"200 {absorbance}\n400 {absorbance}\n450 0\n"));
            Environment.SetEnvironmentVariable("Q6000_SAMPLE", file);
        }

        private static Form Open(string screen, bool engineer)
        {
            Start.Program().Show();
            Variables.isEngineerMode = engineer;
            // Engineer mode pairs with operating mode 1 and operator mode with 2. Leave puts 2
            // back.
            Variables.intOperatingMode = engineer ? 1 : 2;
            // Starting from a blank keeps a screen from reading a spectrum left by an earlier
            // test.
            Sample(null);
            return Start.Open(screen);
        }

        // Leaves the screen without its exit question (a message box) and shows the menu again.
        private static void Leave(Form form)
        {
            form.Hide();
            Variables.mainForm.Show();
            Variables.isEngineerMode = false;
            Variables.intOperatingMode = 2;
            // Clearing the variable keeps later code from reading this test's sample file.
            Environment.SetEnvironmentVariable("Q6000_SAMPLE", null);
        }

        // Diagnostics with a blank taken and the Standard test chosen, then one measurement per absorbance.
        private static Form Measured(bool engineer, params double[] absorbances)
        {
            Form form = Open("Diagnostics", engineer);
            Start.Call(form, "btnBlank_Click", form, EventArgs.Empty);
            // The blank comes first. The Standard radio button is passed as the sender because the
            // shared handler is given that button.
            Start.Call(form, "optBlankCycle_Click", Start.Field<RadioButton>(form, "optStandardTest"), EventArgs.Empty);
            foreach (double absorbance in absorbances)
            {
                // Each measurement reads the file written just before it, so the readings follow
                // the order of the arguments.
                Sample(absorbance);
                Start.Call(form, "btnMeasure_Click", form, EventArgs.Empty);
            }
            return form;
        }

        private static string Cell(Form form, string grid, int row, int column)
        {
            // Convert.ToString turns an empty cell's null into an empty string, so a missing value
            // fails the assertion instead of throwing.
            return Convert.ToString(Start.Field<DataGridView>(form, grid).Rows[row].Cells[column].Value);
        }

        [Fact]
        public void Diagnostics_grades_each_measurement_against_the_target_and_exports_them()
        {
            Form form = Measured(false, 0.5, 0.6);
            string records = string.Join(" ", Cell(form, "gridRecord", 0, 0), Cell(form, "gridRecord", 0, 1), Cell(form, "gridRecord", 0, 3),
                Cell(form, "gridRecord", 1, 0), Cell(form, "gridRecord", 1, 1), Cell(form, "gridRecord", 1, 3));
            // With readings 0.5 and 0.6 the average is 0.55, the error is 0.6 - 0.5 = 0.1, and the
            // deviation is 0.05, which is each reading's distance from the average. The sample
            // form would give 0.0707.
            string[] summary = new string[7];
            for (int i = 0; i < 7; i++)
            {
                summary[i] = Cell(form, "gridSummary", i, 1);
            }
            string folder = Path.Combine(Variables.archiveFolder_Out, Variables.controlParameter.SystemSerialNumber);
            // Files from earlier runs are counted first, and a missing folder counts as 0, so the
            // assertion checks for exactly one new export.
            int exported = Directory.Exists(folder) ? Directory.GetFiles(folder, "Diagnostics_*.xls").Length : 0;
            Start.Call(form, "btnReport_Click", form, EventArgs.Empty);
            Leave(form);

            // Target 1.0 / 2 at the fixed 0.5 mm path; within 3 % passes, 20 % off fails. Newest row first.
            Assert.Equal("2 Fail 0.6000 1 Pass 0.5000", records);
            // Target, current, average, maximum, minimum, error (max), standard deviation.
            Assert.Equal("0.5000 0.6000 0.5500 0.6000 0.5000 0.1000 0.0500", string.Join(" ", summary));
            Assert.Equal(exported + 1, Directory.GetFiles(folder, "Diagnostics_*.xls").Length);
        }

        [Fact]
        public void Report_type_is_set_by_OK_and_any_other_way_out_cancels()
        {
            for (int type = 0; type < 4; type++)
            {
                // Presetting 3 - type gives 3, 2, 1, 0 against the chosen 0, 1, 2, 3, so each
                // value read afterwards can only have been written by OK.
                Variables.intReportType = 3 - type;
                Form dialog = new frmReportTypeSelection();
                Start.Field<RadioButton>(dialog, "optType" + type).Checked = true;
                Start.Call(dialog, "btnOK_Click", dialog, EventArgs.Empty);
                Assert.False(Variables.isReportCanceled);
                Assert.Equal(type, Variables.intReportType);
            }
            // A dialog that is only constructed, with OK never pressed, already leaves
            // isReportCanceled true.
            new frmReportTypeSelection();
            Assert.True(Variables.isReportCanceled);
        }

        [Fact]
        public void Report_of_ten_measurements_is_written_and_read_back()
        {
            // Ten readings alternate 0.498 and 0.502. The average is 0.5000 and every reading is
            // 0.002 away from it, which gives the standard deviation of 0.0020 checked below.
            Form form = Measured(true, 0.498, 0.502, 0.498, 0.502, 0.498, 0.502, 0.498, 0.502, 0.498, 0.502);
            string cce = Cell(form, "gridSummary", 0, 1);
            Start.Call(form, "btnReport_Create_Click", form, EventArgs.Empty);
            // The report path is taken from the form's field before Leave hides the screen.
            string file = Start.Field<string>(form, "m_reportFile");
            Leave(form);
            Assert.Equal("1.000", cce);

            // Only the 0.5 mm column is filled, which is report type 3.
            Assert.Equal("100", Functions.Report_CheckStatus(file));
            // The type is set to 3 to match the single filled column before the file is loaded
            // into the report screen.
            Variables.intReportType = 3;
            Functions.Report_LoadFromExcel(file);
            Form report = new formDiagnosticReport("formDiagnostics");
            report.Show();
            Assert.Equal("Q6B1000001 USB4F00001 10 1000-1000010000", string.Join(" ", Start.Field<Label>(report, "lblProductSerialNumber").Text,
                Start.Field<Label>(report, "lblDetectorSerialNumber").Text, Start.Field<Label>(report, "lblReplicates").Text, Start.Field<Label>(report, "lblCCE").Text));
            // The column holds fifteen rows: five summary rows, then the ten absorbances. Only the
            // first eight are compared.
            string[] column = new string[15];
            for (int i = 0; i < 15; i++)
            {
                column[i] = Cell(report, "gridReport", i, 1);
            }
            // Target, average, standard deviation, acceptable standard deviation, result, the ten absorbances.
            Assert.Equal("0.5000 0.5000 0.0020 0.0050 Pass 0.4980 0.5020 0.4980", string.Join(" ", column, 0, 8));
            // Two columns means the row labels plus the one 0.5 mm column.
            Assert.Equal(2, Start.Field<DataGridView>(report, "gridReport").ColumnCount);
            report.Close();
        }

        [Fact]
        public void Light_integration_draws_both_reference_curves_and_checks_the_light()
        {
            Form form = Open("Light Integration", true);
            foreach (string curve in new string[] { "Background_Image_StandardCurve360", "Background_Image_StandardCurve850" })
            {
                Bitmap image = Start.Field<Bitmap>(form, curve);
                bool blue = false;
                for (int y = 0; y < image.Height; y++)
                {
                    // ToArgb is compared because Color equality also compares how the colour was
                    // named, so a pixel read from a bitmap never equals Color.Blue directly.
                    blue |= image.GetPixel(image.Width / 2, y).ToArgb() == Color.Blue.ToArgb();
                }
                Assert.True(blue, curve);
            }

            // The first check runs against the blank sample set by Open.
            Start.Call(form, "btnCheck_Click", form, EventArgs.Empty);
            string first = Start.Field<TextBox>(form, "textboxIntensity").Text + " " + Start.Field<TextBox>(form, "textboxReproducibility").Text;
            Sample(0.5);
            Start.Call(form, "btnCheck_Click", form, EventArgs.Empty);
            string second = Start.Field<TextBox>(form, "textboxIntensity").Text + " " + Start.Field<TextBox>(form, "textboxReproducibility").Text;
            // An empty integration time is out of range, and the screen is usable again.
            Start.Field<TextBox>(form, "textbox360").Text = "";
            // Modal answers the message with OK and returns its texts, and [0] is the first one.
            string refused = Start.Modal(() => Start.Call(form, "btnCheck_Click", form, EventArgs.Empty), "OK")[0];
            bool enabled = form.Enabled;

            // Shift+E leaves engineer mode, and again with the engineer password enters it.
            System.Diagnostics.Process.Start("xdotool", "keydown shift").WaitForExit();
            bool left;
            // Shift is also held down on the display, and DoEvents lets the form see it before the
            // handler runs. The finally releases it even when a call throws, so later tests do not
            // run with Shift stuck down.
            try
            {
                Application.DoEvents();
                Start.Call(form, "mixControl_KeyDown", form, new KeyEventArgs(Keys.Shift | Keys.E));
                left = !Variables.isEngineerMode;
                // The second press brings up the password dialog, which is filled in and confirmed
                // through its own OK button.
                Start.Modal(() => Start.Call(form, "mixControl_KeyDown", form, new KeyEventArgs(Keys.Shift | Keys.E)),
                    (Action<Form>)(d => { ((dlgPassword)d).MaskedTextBox1.Text = "<ENGINEER_PASSWORD>"; Start.Field<Button>(d, "btnOK").PerformClick(); }));
            }
            finally
            {
                System.Diagnostics.Process.Start("xdotool", "keyup shift").WaitForExit();
            }
            bool entered = Variables.isEngineerMode;
            Leave(form);
            // Both flags go into the failure message so it shows which step failed.
            Assert.True(left && entered, left + " " + entered);
            Assert.StartsWith("NEW Integration Value is out of range.", refused);
            Assert.True(enabled);
            Assert.Equal("Pass Pass", first);
            // A sample of absorbance 0.5 leaves 30000 * 10^-0.5 = 9487 counts at 260 nm: below 10000, and 68 % below the first check.
            Assert.Equal("Fail Fail", second);
        }
    }
}
