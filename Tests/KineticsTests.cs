/*
 * Drives the Kinetics screen through the menu with xUnit. Private fields and handlers are reached
 * by reflection through `Set` and `Start`. Modal dialogs are answered by a timer that acts once
 * one shows. Each test opens the screen with `Open`, acts on it and ends with `Close`.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Global;
using Xunit;

namespace Q6000.Tests
{
    public class KineticsTests
    {
        private static Form Open()
        {
            Start.Program();
            // The caption matches the "Kinetics" case of the menu's click handler.
            return Start.Open("Kinetics");
        }

        // Closes the screen past its exit question, as after a cancelled run.
        private static void Close(Form kinetics)
        {
            Set(kinetics, "m_isScanCanceled", true);
            kinetics.Close();
            // Processes pending window messages so the close finishes before the next test starts.
            Application.DoEvents();
        }

        private static void Set(object target, string name, object value)
        {
            // A renamed field makes `GetField` return null, and `SetValue` then throws here.
            target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
        }

        // Hands the next modal dialog (editor, message box, input box) to act once it shows.
        private static void OnDialog(Action<Form> act)
        {
            // A Forms timer ticks on the UI thread, which keeps pumping inside a modal dialog's
            // loop. So `act` runs while the call that opened the dialog is still blocked. It stops
            // after the first modal form, so it answers one dialog only.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialog == null) return;
                timer.Stop();
                act(dialog);
            };
            timer.Start();
        }

        // Records taken at times 0, 1, 2 with these absorbances at 260 nm.
        private static void Records(Form kinetics, params double[] values)
        {
            double[,] absorbance = Start.Field<double[,]>(kinetics, "m_Absorbance");
            for (int i = 0; i < values.Length; i++)
                absorbance[i + 1, Functions.WavelengthToPixel(260)] = values[i];
            Set(kinetics, "m_numberRecords", values.Length);
        }

        private static void Sample(string file, double a)
        {
            // With `a` = 0.1 the file reads `260 0.1`, `280 0.2`, `340 0.3`.
            File.WriteAllText(file, string.Format(System.Globalization.CultureInfo.InvariantCulture, "260 {0}\n280 {1}\n340 {2}\n", a, 2 * a, 3 * a));
        }

        [Fact]
        public void Menu_opens_Kinetics_with_the_sample_procedure()
        {
            Form kinetics = Open();
            Assert.IsType<frmKinetics>(kinetics);
            Assert.Equal("Sample Procedure", Start.Field<TextBox>(kinetics, "txtProcedure").Text);
            Assert.Equal(new[] { 260, 280, 340 }, Variables.kineticsProcedure.wavelength);
            // The list starts with an empty entry, then one entry per procedure wavelength.
            Assert.Equal(new[] { "", "260", "280", "340" }, Start.Field<ComboBox>(kinetics, "cboWaveList").Items.Cast<object>().Select(o => o.ToString()));
            Assert.True(Start.Field<Button>(kinetics, "btnBlank").Enabled);
            Close(kinetics);
        }

        [Fact]
        public void Editor_saves_a_ksp_that_Deserialize_reads_back()
        {
            Form kinetics = Open();
            OnDialog(dialog =>
            {
                Start.Field<TextBox>(dialog, "txtName").Text = "Round Trip";
                Start.Field<ComboBox>(dialog, "cboTimeUnit").SelectedIndex = 1;
                // The cast picks the `params object[]` overload, giving one row holding 450 rather
                // than 450 empty rows.
                Start.Field<DataGridView>(dialog, "gridWave").Rows.Add((object)450);
                // A click on the Repeats header leaves the sections in their order.
                Start.ClickCell(Start.Field<DataGridView>(dialog, "gridSection"), 1, -1);
                Start.Call(dialog, "btnSave_Click", null, EventArgs.Empty);
            });
            Start.Call(kinetics, "txtProcedure_DoubleClick", null, EventArgs.Empty);
            string ksp = Path.Combine(Variables.archiveFolder_Procedure, "Round Trip.ksp");
            Assert.Equal(ksp, Variables.kspPath_Current);
            Assert.Equal("Round Trip", Start.Field<TextBox>(kinetics, "txtProcedure").Text);
            // One empty entry plus the four wavelengths once 450 is added.
            Assert.Equal(5, Start.Field<ComboBox>(kinetics, "cboWaveList").Items.Count);

            // Reset first, so the checks below can pass only through what `Deserialize` reads.
            Variables.kineticsProcedure = default(Kinetics_Procedure);
            Assert.True((bool)Start.Call(kinetics, "Deserialize", new FileStream(ksp, FileMode.Open)));
            Kinetics_Procedure procedure = Variables.kineticsProcedure;
            Assert.Equal("Round Trip", procedure.name);
            Assert.Equal("Three records 1 s apart, then two 2 s apart", procedure.description);
            Assert.Equal(Microsoft.VisualBasic.DateInterval.Minute, procedure.timeInterval);
            // Interval and repeat pairs: three records 1 apart, then two records 2 apart.
            Assert.Equal(new[] { 1, 3, 2, 2 }, procedure.method.SelectMany(m => new[] { m.interval, m.repeatation }));
            Assert.Equal(new[] { 260, 280, 340, 450 }, procedure.wavelength);
            Assert.Equal(4, procedure.waves);
            Close(kinetics);
        }

        [Fact]
        public void Editor_refuses_a_name_no_file_can_have_and_a_wavelength_off_the_chart_and_Cancel_keeps_the_procedure()
        {
            Form kinetics = Open();
            Kinetics_Procedure before = Variables.kineticsProcedure;
            string message = null;
            string nameMessage = null;
            OnDialog(dialog =>
            {
                // The `/` is not allowed in a file name.
                Start.Field<TextBox>(dialog, "txtName").Text = "A/B";
                Start.Call(dialog, "btnSave_Click", null, EventArgs.Empty);
                nameMessage = Start.Field<Label>(dialog, "lblMessage").Text;
                Start.Field<TextBox>(dialog, "txtName").Text = "A";
                // Row 4 follows 260, 280 and 340, and 900 is above 800.
                Start.Field<DataGridView>(dialog, "gridWave").Rows.Add((object)900);
                Start.Call(dialog, "btnSave_Click", null, EventArgs.Empty);
                message = Start.Field<Label>(dialog, "lblMessage").Text;
                Start.Field<Button>(dialog, "btnCancel").PerformClick();
            });
            Start.Call(kinetics, "txtProcedure_DoubleClick", null, EventArgs.Empty);
            Assert.Equal("The procedure name can not be used as a file name.", nameMessage);
            Assert.Equal("Wavelength 4 must be a whole number from 200 to 800 nm.", message);
            Assert.False(Variables.isModified_CKSP);
            Assert.Equal(before, Variables.kineticsProcedure);
            Close(kinetics);
        }

        [Fact]
        public void Blank_then_Run_records_the_absorbance_of_each_wavelength_at_each_time()
        {
            Form kinetics = Open();
            string sample = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("Q6000_SAMPLE", sample);
            // Blank runs before `Sample` writes anything, while the file is still the empty one
            // `GetTempFileName` made.
            Start.Call(kinetics, "btnBlank_Click", null, EventArgs.Empty);
            Sample(sample, 0.1);
            string done = null;
            // Takes the title of the box shown at the end, then closes it with OK.
            OnDialog(box => { done = box.Text; box.DialogResult = DialogResult.OK; });
            Start.Call(kinetics, "btnMeasure_Click", null, EventArgs.Empty);
            // Pumps messages until the worker is idle and the box was seen. When record `seen`
            // arrives, the file is rewritten for the next record: after record 1, it holds 0.2,
            // 0.4, 0.6. No writes follow record 5.
            for (int seen = 1; Start.Field<BackgroundWorker>(kinetics, "bgwMeasure").IsBusy || done == null; Application.DoEvents())
            {
                // The sample changes after each record: record k reads 0.1 k, 0.2 k, 0.3 k.
                if (Start.Field<int>(kinetics, "m_numberRecords") == seen && seen < 5)
                    Sample(sample, 0.1 * ++seen);
            }
            Environment.SetEnvironmentVariable("Q6000_SAMPLE", null);

            Assert.Equal(5, Start.Field<int>(kinetics, "m_numberRecords"));
            double[,] absorbance = Start.Field<double[,]>(kinetics, "m_Absorbance");
            for (int k = 1; k <= 5; k++)
                for (int w = 1; w <= 3; w++)
                    Assert.Equal(0.1 * k * w, absorbance[k, Functions.WavelengthToPixel(new[] { 260, 280, 340 }[w - 1])], 2);
            // Records 1 to 5 at 0, 1, 2, 4 and 6; slot 0 is 0.
            Assert.Equal(new[] { 0, 0, 1, 2, 4, 6 }, Start.Field<int[]>(kinetics, "m_scanInterval"));
            Close(kinetics);
        }

        [Fact]
        public void Vector_shows_slope_and_r_squared_also_behind_a_vector_not_reached_yet()
        {
            Form kinetics = Open();
            Records(kinetics, 0.1, 0.3, 0.6);
            ComboBox wave = Start.Field<ComboBox>(kinetics, "cboVector_Wave");
            ComboBox time1 = Start.Field<ComboBox>(kinetics, "cboVector_Time1");
            ComboBox time2 = Start.Field<ComboBox>(kinetics, "cboVector_Time2");
            foreach (object[] vector in new[] { new object[] { "late", 3, 4 }, new object[] { "early", 0, 2 } })
            {
                Start.Field<TextBox>(kinetics, "txtVector_Name").Text = (string)vector[0];
                // "late" spans indexes 3 to 4, past the three records, and is added anyway.
                // "early" spans times 0 to 2.
                wave.SelectedIndex = 0;
                time1.SelectedIndex = (int)vector[1];
                time2.SelectedIndex = (int)vector[2];
                Start.Call(kinetics, "btnVector_Add_Click", null, EventArgs.Empty);
            }
            DataGridViewRow row = Start.Field<DataGridView>(kinetics, "gridVector").Rows[1];
            Assert.Equal("early", row.Cells[0].Value);
            // Least squares over (0, 0.1), (1, 0.3), (2, 0.6) gives Sxy 0.5 and Sxx 2, so slope
            // 0.25. With Syy 0.126667, R² is 0.25 / 0.253333, which is 0.98684.
            Assert.Equal("0.25000", row.Cells[4].Value);
            Assert.Equal("0.98684", row.Cells[5].Value);
            Close(kinetics);
        }

        [Fact]
        public void Exports_write_the_wavelength_csv_and_the_workbook()
        {
            Form kinetics = Open();
            Records(kinetics, 0.1, 0.3);
            // Ticks keep the name new, so an older csv is never read.
            string name = "kinetics" + DateTime.Now.Ticks;
            OnDialog(box =>
            {
                box.Controls.OfType<TextBox>().First().Text = name;
                box.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
            });
            Start.Field<NumericUpDown>(kinetics, "nmcWave_Exported").Value = 260;
            Start.Call(kinetics, "btnWave_Exported_Click", null, EventArgs.Empty);
            // Header, then one `time,absorbance` line per record, each with a trailing comma.
            Assert.Equal(new[] { "Time(Second),Absorbance", "0,0.1,", "1,0.3," }, File.ReadAllLines(Path.Combine(Variables.archiveFolder_Out, name + ".csv")));

            string folder = Path.Combine(Variables.archiveFolder_Out, Variables.controlParameter.SystemSerialNumber);
            // Files listed beforehand let `Except` find the new workbook; `Single` fails if not
            // exactly one appeared.
            string[] before = Directory.Exists(folder) ? Directory.GetFiles(folder, "Kinetics_*.xls") : new string[0];
            Start.Call(kinetics, "btnReport_Click", null, EventArgs.Empty);
            string[] lines = File.ReadAllLines(Directory.GetFiles(folder, "Kinetics_*.xls").Except(before).Single());
            // Tab-separated text. The 280 and 340 columns are 0 because `Records` sets only 260
            // nm, and the vector table has a header but no rows.
            Assert.Equal(new[] { "Sample Procedure", "Time(Second)\t260 nm\t280 nm\t340 nm", "0\t0.1\t0\t0", "1\t0.3\t0\t0", "",
                "Vector Name\tWave (nm)\tTime 1\tTime 2\tSlope\tR Squared" }, lines);
            Close(kinetics);
        }
    }
}
