/*
 * Exercises the six measuring screens and the History screen through their private handlers. The
 * instrument reads the Spectrum text from a sample file in a temporary folder. The static
 * constructor puts two shell scripts there, named like the viewers, and each one records the path
 * it is handed. Blank measures an empty sample and then restores Spectrum, so every later
 * measurement sees the known peaks. Handed waits for a script's record and deletes it. Most tests
 * clear myCurveArray and curveDictionary before opening a screen, and Close clears them again,
 * because those shared Variables outlive each form.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Global;
using Xunit;

namespace Q6000.Tests
{
    /// <summary>
    /// The measuring screens' jobs through their own handlers, and the rules they rest on.
    /// Message boxes (empty Sample ID, Exit's question) and save dialogs are left out.
    /// </summary>
    public class MeasuringTests
    {
        // 1.0 at 230-265 nm, 0.5 at 275-285, 0.25 at 350, 0.15 at 550 (Cy3), 0.1 at 600,
        // 0.25 at 649 (Cy5), 0 at the baselines (340, 750 nm).
        const string Spectrum = "220 1\n265 1\n275 .5\n285 .5\n300 0\n342 0\n347 .25\n355 .25\n360 0\n540 0\n545 .15\n555 .15\n"
            + "560 0\n590 0\n595 .1\n605 .1\n610 0\n640 0\n645 .25\n653 .25\n658 0\n1100 0\n";

        // Viewers ahead of stubs/bin on PATH that write down the file they are handed.
        static readonly string bin = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

        /// <summary>
        /// Runs once, before the first test in this class touches the bin folder or the sample
        /// variable.
        /// </summary>
        static MeasuringTests()
        {
            foreach (string viewer in new[] { "mspaint.exe", "excel.exe" })
            {
                // Each script echoes its first argument into a file beside itself, so mspaint.exe
                // writes mspaint.exe.txt.
                File.WriteAllText(Path.Combine(bin, viewer), "#!/bin/sh\necho \"$1\" > \"$0.txt\"\n");
            }
            // The scripts need the execute bit before the shell can run them as viewers.
            Process.Start("chmod", "+x " + bin + "/mspaint.exe " + bin + "/excel.exe").WaitForExit();
            // Prepending the folder, with the Unix colon separator, makes these scripts the first
            // match for the viewer names.
            Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));
            Environment.SetEnvironmentVariable("Q6000_SAMPLE", Path.Combine(bin, "sample.txt"));
        }

        static void Click(Form form, string handler, object sender = null)
        {
            Start.Call(form, handler, sender, EventArgs.Empty);
        }

        // Blank with no sample, then the instrument reads Spectrum.
        static void Blank(Form form)
        {
            File.WriteAllText(Path.Combine(bin, "sample.txt"), "");
            Click(form, "btnBlank_Click");
            File.WriteAllText(Path.Combine(bin, "sample.txt"), Spectrum);
        }

        static void Key(Form form, Keys key)
        {
            // OnKeyDown is invoked directly, so the key reaches the form whichever control has
            // focus.
            Start.Call(form, "OnKeyDown", new KeyEventArgs(key));
        }

        // What Exit does once its question is answered, without the hardware reset.
        static void Close(Form form)
        {
            // Runs the screen's own reset, then drops the shared history flag and curve array so
            // the next screen starts empty.
            Start.Call(form, "formInitialization");
            form.Dispose();
            Variables.viewHistory = false;
            Variables.myCurveArray = null;
        }

        static string Handed(string viewer)
        {
            string record = Path.Combine(bin, viewer + ".txt");
            // Polls up to 100 times at 50 ms, about 5 s in all. It stops once the record exists
            // and ends with echo's newline, so a half-written path is never read. If no record
            // appears, the read below throws.
            for (int i = 0; i < 100 && !(File.Exists(record) && File.ReadAllText(record).EndsWith("\n")); i++)
            {
                Thread.Sleep(50);
            }
            string file = File.ReadAllText(record).Trim();
            // Deleting the record makes the next Handed wait for a new export instead of reading
            // this one again.
            File.Delete(record);
            return file;
        }

        [Theory]
        [InlineData("Nucleic Acid", 12, "1000")]      // 1.0 at 260 nm x 20 (0.5 mm path) x 50 (dsDNA)
        [InlineData("UV-VIS", 6, "5.000")]            // 0.25 at 350 nm x 20
        [InlineData("Cell Cultures", 6, "2.000")]     // 0.1 at 600 nm x 20
        [InlineData("Micro Array", 19, "20.000")]     // Dye 2 Cy5: 0.25 x 20 / 10 x 10^7 / 250000 uM
        [InlineData("Labeled Proteins", 11, "14.9")]  // 0.5 at 280 nm x 20 x 1.49 (BSA)
        [InlineData("Protein A280", 11, "14.9")]
        public void Blank_measure_save_export_clear_and_open_again_from_History(string screen, int column, string value)
        {
            Variables.myCurveArray = null;
            Variables.curveDictionary.Clear();
            Form form = Start.Open(screen);
            DataGridView grid = Start.Field<DataGridView>(form, "gridRecord");
            TextBox dilution = Start.Field<TextBox>(form, "txtDilutionRate");
            // "x" is not a decimal, and leaving the box puts the default rate of 1 back.
            dilution.Text = "x";
            Click(form, "Decimal_TextBox_Leave", dilution);
            Assert.Equal("1", dilution.Text);

            Blank(form);
            Click(form, "btnMeasure_Click");
            // Row 0 holds the newest record. The column index differs per screen, as the
            // InlineData gives it.
            Assert.Equal(value, grid.Rows[0].Cells[column].Value.ToString());
            Click(form, "btnMeasure_Click");
            // Column 2 holds the record numbers, newest first.
            Assert.Equal(new[] { "2", "1" }, new[] { grid.Rows[0].Cells[2].Value.ToString(), grid.Rows[1].Cells[2].Value.ToString() });

            string outFolder = Path.Combine(Variables.archiveFolder_Out, Variables.controlParameter.SystemSerialNumber);
            Click(form, "btnSaveGraphic_Click");
            string png = Handed("mspaint.exe");
            Assert.Equal(outFolder, Path.GetDirectoryName(png));
            Assert.True(File.Exists(png));
            // Clear Data Table's Yes exports (Report) and then clears.
            Start.Modal(() => Click(form, "btnClearData_Click"), "Yes");
            string csv = Handed("excel.exe");
            Assert.Equal(outFolder, Path.GetDirectoryName(csv));
            // Three lines for a table of two measurements.
            Assert.Equal(3, File.ReadAllLines(csv).Length);
            Assert.Equal(0, Start.Field<int>(form, "m_numberRecords"));
            Assert.DoesNotContain(grid.Rows.Cast<DataGridViewRow>(), row => row.Cells[2].Value != null);
            Assert.Equal("0", Start.Field<TextBox>(form, "txtIDNumber").Text);
            Close(form);

            Form history = Start.Open("History");
            Start.Field<ComboBox>(history, "cboApplications").SelectedItem = screen;
            // Setting Checked does not raise Click in WinForms, so the click handler is called
            // separately.
            Start.Field<CheckBox>(history, "chkSelectAll").Checked = true;
            Click(history, "chkSelectAll_Click");
            Click(history, "btnOpen_Click");
            // History leaves the screen it opens in frmMyForm.
            Form opened = Variables.frmMyForm;
            Assert.IsType(form.GetType(), opened);
            DataGridView curves = Start.Field<DataGridView>(opened, "gridRecord");
            // Contains is used because History may also list curves from earlier runs of the same
            // application.
            Assert.Contains(value, curves.Rows.Cast<DataGridViewRow>().Select(row => Convert.ToString(row.Cells[column].Value)));
            // A click on each row shows that curve alone.
            for (int i = 2; i >= 0; i--)
            {
                // Rows 2, 1 and 0 are clicked in turn, and after each click that row is the only
                // one selected.
                Start.ClickCell(curves, 3, i);
                Assert.Equal(new[] { i }, curves.SelectedRows.Cast<DataGridViewRow>().Select(row => row.Index));
            }
            Close(opened);
        }

        [Theory]
        [InlineData("Nucleic Acid")]
        [InlineData("UV-VIS")]
        [InlineData("Cell Cultures")]
        [InlineData("Micro Array")]
        [InlineData("Labeled Proteins")]
        [InlineData("Protein A280")]
        public void Five_measurements_with_a_sample_type_change_show_the_newest_alone_on_top(string screen)
        {
            Variables.myCurveArray = null;
            Variables.curveDictionary.Clear();
            Form form = Start.Open(screen);
            DataGridView grid = Start.Field<DataGridView>(form, "gridRecord");
            // Read through reflection because some screens have no cboSampleType. It is then null
            // and the sample-type steps are skipped.
            ComboBox sampleType = form.GetType().GetField("cboSampleType", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(form) as ComboBox;
            for (int i = 1; i <= 5; i++)
            {
                if (i == 3 && sampleType != null)
                {
                    // 1 - index flips between 0 and 1, and the change must bring up exactly the
                    // re-blank message.
                    Assert.Equal(new[] { "SampleType has been changed, please re-do Blank" }, Start.Modal(() => sampleType.SelectedIndex = 1 - sampleType.SelectedIndex, "OK"));
                }
                // && binds tighter than ||, so this blanks on the first pass and, where there is a
                // sample type, on the third.
                if (i == 1 || i == 3 && sampleType != null)
                {
                    Blank(form);
                }
                if (i == 5)
                {
                    Start.ClickCell(grid, 2, 1);    // record 3, of the type now chosen
                }
                // No message box comes up during Measure: Modal fails on any window.
                Start.Modal(() => Click(form, "btnMeasure_Click"));
            }
            Assert.Equal(new[] { "5", "4", "3", "2", "1" }, grid.Rows.Cast<DataGridViewRow>().Take(5).Select(row => Convert.ToString(row.Cells[2].Value)));
            // Although an older row was selected before the fifth measure, only the new top row is
            // selected afterwards.
            Assert.Equal(new[] { 0 }, grid.SelectedRows.Cast<DataGridViewRow>().Select(row => row.Index));
            if (sampleType != null)
            {
                Assert.Equal(1, sampleType.SelectedIndex);
            }
            Close(form);
        }

        [Theory]
        [InlineData("Nucleic Acid")]
        [InlineData("UV-VIS")]
        [InlineData("Cell Cultures")]
        [InlineData("Micro Array")]
        [InlineData("Labeled Proteins")]
        [InlineData("Protein A280")]
        public void F8_waits_for_a_blank_Cancel_keeps_the_records_and_mode_and_an_empty_dilution_is_refused(string screen)
        {
            Variables.myCurveArray = null;
            Variables.curveDictionary.Clear();
            Form form = Start.Open(screen);
            CheckBox cuvette = Start.Field<CheckBox>(form, "chkCuvette");
            // Without a blank, F8 must show no window and record nothing.
            Start.Modal(() => Key(form, Keys.F8));
            Assert.Equal(0, Start.Field<int>(form, "m_numberRecords"));
            Blank(form);
            Key(form, Keys.F8);
            // Cancel on the cuvette question puts the tick back and keeps the one record.
            Start.Modal(() => cuvette.Checked = true, "Cancel");
            Assert.False(cuvette.Checked);
            Assert.Equal(1, Start.Field<int>(form, "m_numberRecords"));
            // Answering No leaves no records.
            Start.Modal(() => cuvette.Checked = true, "No");
            Assert.Equal(0, Start.Field<int>(form, "m_numberRecords"));

            string refused = "The dilution rate must be great than 0.";
            Blank(form);
            // An empty rate counts as not greater than 0 and is refused before measuring.
            Start.Field<TextBox>(form, "txtDilutionRate").Text = "";
            Assert.Equal(new[] { refused }, Start.Modal(() => Key(form, Keys.F8), "OK"));
            Start.Field<TextBox>(form, "txtDilutionRate").Text = "2";
            Key(form, Keys.F8);
            // Nucleic Acid's new-rate box puts 1 back when it is left empty, as a click on Re-Calculate does.
            if (screen != "Nucleic Acid")
            {
                Start.Field<TextBox>(form, "txtDilutionRate_New").Text = "";
                Assert.Equal(new[] { refused }, Start.Modal(() => Click(form, "btnReCalculate_Click"), "OK"));
            }
            // The refusals add nothing, so the F8 at rate 2 is the only record.
            Assert.Equal(1, Start.Field<int>(form, "m_numberRecords"));
            Close(form);
        }

        [Fact]
        public void Multiple_Sample_Spectra_Display_toggles_a_curve_once_a_click()
        {
            Variables.myCurveArray = null;
            Variables.curveDictionary.Clear();
            Form form = Start.Open("Nucleic Acid");
            DataGridView grid = Start.Field<DataGridView>(form, "gridRecord");
            Blank(form);
            Click(form, "btnMeasure_Click");
            Click(form, "btnMeasure_Click");
            // Multi-line display must be on for clicks in column 0 to toggle a curve.
            Start.Field<CheckBox>(form, "chkMultiLine").Checked = true;
            // Untick, tick again, untick: each click toggles the tick once.
            var ticks = new System.Collections.Generic.List<bool>();
            for (int i = 0; i < 3; i++)
            {
                // Each click is on the older row 1, so the newest row 0 keeps its tick throughout.
                Start.ClickCell(grid, 0, 1);
                ticks.Add((bool)grid.Rows[1].Cells[0].Value);
            }
            Assert.Equal(new[] { false, true, false }, ticks);
            Assert.True((bool)grid.Rows[0].Cells[0].Value);
            Close(form);
        }

        [Fact]
        public void Absorbance_axis_numbers_are_drawn_left_of_the_axis()
        {
            Form form = Start.Open("Nucleic Acid");
            System.Drawing.Bitmap chart = (System.Drawing.Bitmap)Start.Field<PictureBox>(form, "picSpectrum").Image;
            int dark = 0;
            // Only the strip left of the axis is scanned, which is FrameEdge + MarginLeft less 8
            // pixels. More than 50 pixels darker than half brightness count as drawn numbers.
            for (int x = 0; x < Variables.myWindow.FrameEdge + Variables.myWindow.MarginLeft - 8; x++)
            {
                for (int y = 0; y < chart.Height; y++)
                {
                    dark += chart.GetPixel(x, y).GetBrightness() < 0.5f ? 1 : 0;
                }
            }
            Close(form);
            Assert.True(dark > 50, dark + " dark pixels");
        }

        [Fact]
        public void Absorbance_is_log_of_blank_over_sample_and_0_for_a_zero_reading()
        {
            // log10(10000 / 1000) = 1, compared to five decimal places.
            Assert.Equal(1.0f, Functions.Get_Absorbance(10000, 1000), 5);
            // A zero reading gives 0 instead of the infinity the logarithm would give.
            Assert.Equal(0f, Functions.Get_Absorbance(10000, 0));
        }

        [Fact]
        public void A_curve_file_is_named_by_its_24_hour_time()
        {
            Start.Program();
            Variables.curveDictionary.Clear();
            Variables.archiveCurve.SerialNumber = "T24";
            // At 15:04:05 the name carries 150405, the hour as 15 and not 03, so with extension
            // "6.dna" the file is 20260102150405 followed by 6.dna.
            Variables.archiveCurve.Acquisition_Date = new DateTime(2026, 1, 2, 15, 4, 5);
            Variables.archiveCurve.Acquisition_Mod = Variables.archiveCurve.Acquisition_Module = Variables.archiveCurve.SampleName = Variables.archiveCurve.SampleType = "";
            // Data_1 is sized to DataSize so the write has a full array.
            Variables.archiveCurve.Data_1 = new double[Variables.archiveCurve.DataSize];
            Variables.fileExtension = "6.dna";
            Functions.Data_Write(1);
            Assert.True(File.Exists(Path.Combine(Variables.archiveFolder_Data, "T24", "202601021504056.dna")));
            Variables.curveDictionary.Clear();
            Directory.Delete(Path.Combine(Variables.archiveFolder_Data, "T24"), true);
        }

        [Fact]
        public void History_lists_Lowry_curves_and_a_second_click_unticks_one()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Variables.archiveFolder_Data, "TLowry")).FullName;
            // Both files share a name stem, and Single below proves only the .lowry one is listed
            // for this application.
            File.WriteAllText(Path.Combine(folder, "202601021504056.lowry"), "");
            File.WriteAllText(Path.Combine(folder, "202601021504056.dna"), "");
            Form history = Start.Open("History");
            Start.Field<ComboBox>(history, "cboUSB_List").SelectedItem = "TLowry";
            Start.Field<ComboBox>(history, "cboApplications").SelectedItem = "Protein Loway";
            DataGridView files = Start.Field<DataGridView>(history, "gridList_FileNames");
            // The date column shows the time read from the file name, formatted by
            // DateTime.ToString in the current culture.
            Assert.Equal(new DateTime(2026, 1, 2, 15, 4, 5).ToString(), files.Rows.Cast<DataGridViewRow>().Single().Cells[1].Value);

            Start.ClickCell(files, 0, 0);
            // Another application lists its own files unticked, and Open waits for a tick.
            Start.Field<ComboBox>(history, "cboApplications").SelectedItem = "Nucleic Acid";
            Assert.False(Start.Field<Button>(history, "btnOpen").Enabled);
            // Open with an application typed that no screen has leaves History open.
            Start.Field<ComboBox>(history, "cboApplications").Text = "Lowry";
            Click(history, "btnOpen_Click");
            Assert.True(history.Visible);
            Start.Field<ComboBox>(history, "cboApplications").SelectedItem = "Protein Loway";
            // Back on this application the file is listed unticked again, so the first click ticks
            // it and the second unticks it, leaving the count at 0.
            Start.ClickCell(files, 0, 0);
            Start.ClickCell(files, 0, 0);
            Assert.False((bool)files.Rows[0].Cells[0].Value);
            Assert.Equal("0", Start.Field<Label>(history, "lblSelectedFiles").Text);
            Click(history, "btnCancel_Click");
            Directory.Delete(folder, true);
        }
    }
}
