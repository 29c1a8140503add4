/*
 * Tests of the started program that share one frmMain and the static Variables fields, so each
 * test sees what the tests before it left behind. Start.Program runs the startup steps only on its
 * first call. Parallel runs are turned off for the assembly, so these tests run one at a time.
 */
using System.Windows.Forms;
using Global;
using Xunit;

namespace Q6000.Tests
{
    public class StartupTests
    {
        [Fact]
        public void Configuration_is_read_from_the_instrument_EEPROM()
        {
            // Only the first call anywhere runs startup; the expected values match the eeprom.txt
            // settings the driver builds its EEPROM cells from.
            Start.Program();
            Assert.False(Variables.noDetector);
            Assert.Equal(607, Variables.controlParameter.ControlVersion);
            Assert.Equal("Galtadex", Variables.strModelName);
            Assert.Equal("Q6000B", Variables.strModelNumber);
            Assert.Equal("Q6B1000001", Variables.controlParameter.SystemSerialNumber);
            Assert.Equal(0.5f, Variables.controlParameter.FixedOpticPath);
            Assert.True(Variables.isWithoutMotor);
        }

        [Fact]
        public void Menu_opens_a_screen_and_comes_back_when_it_closes()
        {
            frmMain menu = Start.Program();
            Form about = Start.Open("About");
            Assert.IsType<frmAbout>(about);
            // While a screen is open the menu is hidden; DoEvents lets the close handlers run
            // before its visibility is checked again.
            Assert.False(menu.Visible);
            Assert.Equal("Galtadex", Start.Field<Label>(about, "lblModelName").Text);
            about.Close();
            Application.DoEvents();
            Assert.True(menu.Visible);
            Assert.Same(menu, Variables.mainForm);
        }
    }

    public class DemoUnitTests
    {
        [Fact]
        public void Demo_unit_reads_its_stored_count_and_writes_a_used_up_allowance_to_the_EEPROM()
        {
            frmMain menu = Start.Program();
            // The count 7 sits under the model name key, in a value named by the USB serial
            // number, for System_Initialize to read.
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\" + Variables.controlParameter.SystemModelName);
            key.SetValue(Variables.engineerData.usbSerialNumber, 7);
            key.Close();
            // A new random file in the temp folder does not exist yet, so EEPROM reads still come
            // from eeprom.txt until the worker writes this file.
            string eeprom = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName());
            System.Environment.SetEnvironmentVariable("Q6000_EEPROM", eeprom);
            Variables.isDemoSystem = true;
            try
            {
                Start.Call(menu, "System_Initialize");
                Assert.Equal(7, Variables.numberMeasurementsPreformed);

                Variables.numberMeasurementsAllowed = 0;
                Variables.isUsbUpdateCompleted = false;
                Variables.bgwUsbUpdate.RunWorkerAsync();
                // Polls up to 500 times at 10 ms, about 5 seconds, and pumps messages between
                // checks.
                for (int i = 0; i < 500 && !Variables.isUsbUpdateCompleted; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
                Assert.True(Variables.isUsbUpdateCompleted);
                Assert.True(System.IO.File.Exists(eeprom));
                // Once the Q6000_EEPROM file exists, the driver reads it back, and cell 69 is the
                // MeasurementsAllowed field.
                Assert.Equal(0, Variables.wrapper.getFeatureControllerIrradianceCalibrationFactor(0).getIrradianceCalibrationFactors()[69]);
            }
            finally
            {
                Variables.isDemoSystem = false;
                Variables.numberMeasurementsPreformed = 0;
                System.Environment.SetEnvironmentVariable("Q6000_EEPROM", null);
            }
        }
    }

    public class FittingTests
    {
        [Fact]
        public void Least_squares_line_and_r_squared()
        {
            // Starting at 9 shows that the method overwrote each output.
            double intercept = 9, slope = 9, r2 = 9;
            // Count 3 fits only the first three points, so the 999 entries must not count. Traced:
            // the means are 100 and 0.3333, Sxy is 50 and Sxx is 20000, so the slope is 0.0025.
            // The total sum of squares is 0.126667 and the regression part is 0.125, so r² is
            // 0.98684.
            int n = new Fitting().Fitting_Contents(Variables.FIT_LINEAR, 3, new double[] { 0, 100, 200, 999 },
                new double[] { 0.1, 0.3, 0.6, 999 }, ref intercept, ref slope, ref r2);
            Assert.Equal(3, n);
            Assert.Equal(0.0025, slope, 10);
            Assert.Equal(0.3333333333 - 0.0025 * 100, intercept, 8);
            Assert.Equal(0.986842105, r2, 6);
        }

        [Fact]
        public void One_point_gives_no_line()
        {
            double intercept = 9, slope = 9, r2 = 9;
            new Fitting().Fitting_Contents(Variables.FIT_LINEAR, 1, new double[] { 5 }, new double[] { 1 }, ref intercept, ref slope, ref r2);
            Assert.Equal(0, intercept);
            Assert.Equal(0, slope);
            Assert.Equal(0, r2);
        }
    }

    public class GpioTests
    {
        [Fact]
        public void Heater_bit_follows_thermal_control_after_initial_reset()
        {
            // The driver keeps one static GPIO object, so bit 0 reads back whatever was last set
            // or cleared.
            Variables.myGPIO.Reset(Variables.GPIO_RESET_INITIAL);
            Assert.NotNull(Variables.gpioController);
            Variables.myGPIO.ThermalControl(true);
            Variables.myGPIO.MoveTo((int)MyEnum.BeamStatus.Normal_1);
            Assert.Equal(1, Variables.gpioController.getValueBit(0));
            Variables.myGPIO.Reset(Variables.GPIO_RESET_THERMAL);
            Assert.Equal(0, Variables.gpioController.getValueBit(0));
        }
    }
}
