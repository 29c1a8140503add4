/*
 * Runs the application start-up. The constructor picks an icon from the executing assembly's name.
 * On load, the form decides engineer or customer mode, then on a background worker opens the
 * spectrometers and reads the controller's irradiance calibration factor array into
 * Global.Variables.memoryUSB. SystemConfiguration_Get decodes that array by fixed indices into
 * Global.Variables.controlParameter and related flags, checking the model name and number against
 * the assembly name. In customer mode an old control version sets m_needCalibration, while a model
 * mismatch or read failure ends the process. When the worker completes, the form closes with a
 * message, runs a second worker that writes the array back as version 607, or opens frmMain and
 * hides itself.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.ComponentModel;

namespace Q6000
{
    /// <summary>
    /// Borderless start-up form that shows "Starting ..." and, only on the auto update path, is
    /// resized to show pnlMessage instead.
    /// </summary>
    public class frmStartup : Form
    {
        /// <summary>
        /// Records this class name as the current class in Global.Variables and chooses the
        /// application icon before any other form is created.
        /// </summary>
        public frmStartup()
        {
            InitializeComponent();

            Global.Variables.nameCurrentClass = this.GetType().Name;

            // m_assemblyName can be used here because field initializers run before the
            // constructor body; any assembly name other than the one tested gets icon2.
            if ( m_assemblyName == "Welsalor100" )
                Global.Variables.icon = Q6000.Properties.Resources.Picon;
            else
                Global.Variables.icon = Q6000.Properties.Resources.icon2;
        }

        /// <summary>
        /// Name of the running assembly; it selects the icon, the model name expected in
        /// SystemConfiguration_Get, the engineer-mode fallbacks and the defaults passed to
        /// SystemConfiguration_SetDefault.
        /// </summary>
        private string m_assemblyName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
        /// <summary>
        /// Set by SystemConfiguration_Get in customer mode when the stored control version is too
        /// old; the completion handler checks it first, so it wins over m_autoUpdate.
        /// </summary>
        private bool m_needCalibration = false;
        /// <summary>
        /// Set when the model number shows no motor and the control version is exactly 605; the
        /// completion handler then runs bgwUpdate before opening frmMain.
        /// </summary>
        private bool m_autoUpdate = false;
        /// <summary>
        /// Mode is decided synchronously on the UI thread, device reading runs on bgw, and the
        /// completion handlers run back on the UI thread because the workers are started from it;
        /// they choose between closing, updating and opening frmMain.
        /// </summary>
        private void frmStartup_Load( object sender, EventArgs e )
        {
            //
            // Unlike other applications launched in other classes, only this class is launched as a background thread to support the animation effect.
            //
            BackgroundWorker bgwUpdate = new BackgroundWorker();
            // bgw opens the spectrometers and reads configuration; bgwUpdate writes the stored
            // factors back and is started only from bgw's completion handler.
            BackgroundWorker bgw = new BackgroundWorker();

            //
            // If the value of the intOperatingMode variable is 1, run in "ENGINEER_MODE", otherwise run in "CUSTOMER_MODE".
            //
            OperatingMode_Determine();

            //
            // Obtain general device information though spectrometer
            // If abnormal, end the program;
            //
            bgw.DoWork += delegate(object ss,
                       DoWorkEventArgs ee)
            {
                // A non-zero count clears noDetector; with zero spectrometers noDetector keeps its
                // earlier value, and the configuration is read only when it is false.
                int spectrometerCnt = Global.Variables.wrapper.openAllSpectrometers( );
                if ( spectrometerCnt != 0 )
                    Global.Variables.noDetector = false;

                // Skipping SystemConfiguration_Get leaves memoryUSB and controlParameter as they
                // were, so frmMain opens without decoded device data.
                if ( Global.Variables.noDetector == false ) {
                    SystemConfiguration_Get( );
                }
            };


            // The order of checks matters: a calibration need closes the form even when an auto
            // update is also pending, and frmMain opens only when neither flag is set.
            bgw.RunWorkerCompleted += delegate(object ss,
                       RunWorkerCompletedEventArgs ee)
            {
                if ( m_needCalibration ) {
                    string str = "The current software is not compatible with your system. \r\n\r";
                    str += "Inorder to use the newer version software, your system need calibration ";
                    // ControlVersion here is the value SystemConfiguration_Get decoded, so the old
                    // software version offered in the message follows the stored version.
                    if (Global.Variables.controlParameter.ControlVersion < 604)
                        str += "or using the old version software (V1.0.5 or older). \r\n\r";
                    else
                        str += "or using the old version software (V1.0.6). \r\n\r";

                    str += "For more information about this issue, please contact your service representative.";
                    MessageBox.Show(str, "Version  Compatible  Issue", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Returns after closing so frmMain is never opened for a system that needs
                    // calibration.
                    this.Close();
                    return;
                }
                if (m_autoUpdate)
                {
                    // The form takes the panel's size and is centred on the primary working area,
                    // so only the update message shows while bgwUpdate runs. Example: a 1920 by
                    // 1040 working area and the 320 by 130 panel put the form at (800, 455).
                    this.SuspendLayout();
                    pnlMessage.Location = new System.Drawing.Point( 0,0);
                    this.Size = pnlMessage.Size;
                    this.Location = new System.Drawing.Point((Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2, (Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2);
                    this.ResumeLayout();

                    // bgwUpdate's handlers are attached later in the Load handler, which has
                    // returned by the time this completion handler runs on the UI thread.
                    bgwUpdate.RunWorkerAsync();
                    return;
                }

                // frmMain is shown and this form is hidden rather than closed, so the start-up
                // form object stays alive.
                Form frmMenu = new frmMain();
                frmMenu.Show();
                this.Hide();
            };

            // Returns at once; the Load handler goes on to wire bgwUpdate while bgw works.
            bgw.RunWorkerAsync( );
     
            //
            // Prepare calibrating control EPPROM area for new software 
            //
            bgwUpdate.DoWork += delegate(object ss,
                       DoWorkEventArgs ee)
            {
                // Raises the in-memory version to 607 and stores it at index 0, so code that reads
                // ControlVersion afterwards sees 607.
                Global.Variables.controlParameter.ControlVersion = 607;
                Global.Variables.memoryUSB[0] = Convert.ToDouble(Global.Variables.controlParameter.ControlVersion);

                // The model number is padded with spaces to ten characters, and indices 21 to 30
                // take the first ten codes. Example: "AB12C" writes A, B, 1, 2 and C at 21 to 25
                // and 32 (space) at 26 to 30; on the next read, Trim removes the spaces again.
                char[] ac = Global.Variables.strModelNumber.PadRight(10, ' ').ToCharArray();
                for (int i = 0; i < 10; i++)
                {
                    Global.Variables.memoryUSB[i + 21] = Convert.ToInt32(ac[i]);
                }
                // On this path SystemConfiguration_Get has already set FixedOpticPath to 0.5 or
                // 0.25, so that value is what gets stored at index 67.
                Global.Variables.memoryUSB[67] = Convert.ToDouble(Global.Variables.controlParameter.FixedOpticPath);
                Global.Variables.memoryUSB[69] = Convert.ToDouble(0);

                // The whole array is written, so every index not set above keeps the value read at
                // start-up.
                Global.Variables.wrapper.getFeatureControllerIrradianceCalibrationFactor(0).setIrradianceCalibrationFactors(Global.Variables.memoryUSB);
            };

            bgwUpdate.RunWorkerCompleted += delegate(object ss,
                       RunWorkerCompletedEventArgs ee)
            {
                // After the write, control takes the same hand-off to frmMain as the normal path.
                Form frmMenu = new frmMain();
                frmMenu.Show();
                this.Hide();
            };
        }

        /// <summary>
        /// To determine the mode of operation.
        /// Select "Operation mode value" according to the connected USB drive:
        ///  - 1:Engineer mode
        ///  - 2:Normal perform mode
        /// </summary>
        private void OperatingMode_Determine()
        {
            // Records the method name in Global.Variables before deciding the mode.
            Global.Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;

            //
            // By Using the "key.dat" file on the USB drive, the runtime mode mode is determined as "Engineer mode".
            //
            foreach (System.IO.DriveInfo di in System.IO.DriveInfo.GetDrives())
            {
                // Only removable drives are searched, in the order GetDrives returns them; the
                // first one with key.dat at its root selects engineer mode, and the method returns
                // without reading TEST_MODE.
                if (di.DriveType == System.IO.DriveType.Removable)
                {
                    // di.Name already ends in a separator, for example "E:\", which gives
                    // "E:\key.dat".
                    string chkPath = di.Name + "key.dat";
                    if (System.IO.File.Exists(chkPath))
                    {
                        Global.Variables.intOperatingMode = 1;
                        Global.Variables.isEngineerMode = true;
                        Global.Functions.LOG("Running in ENGINEER_MODE");
                        return;
                    }
                }
            }

            //
            // Check the environment variable "TEST_MODE",
            // it can be set outside the program to "1", check whether it was correctly retrieved and applied to the "Engineer mode value".
            // Otherwise set to "Normal perform mode".
            //
            // Set "TEST_MODE" Environment variable as "1"
            //
            string env = "TEST_MODE";
            int testMode = 0;
            try
            {
                // An unset variable yields null, which Convert.ToInt32 turns into 0; non-numeric
                // or out-of-range text throws, and both catch blocks fall back to 0.
                testMode = Convert.ToInt32(Environment.GetEnvironmentVariable(env));
            }
            catch (System.ApplicationException) { testMode = 0; }
            catch (Exception)
            {
                testMode = 0;   
            }

            // Only the value 1 selects engineer mode; for example "2", "yes" or an unset variable
            // all end in customer mode with intOperatingMode 2.
            if (testMode == 1)
            {
                Global.Variables.intOperatingMode = 1;
                Global.Variables.isEngineerMode = true;
                Global.Functions.LOG("Running in ENGINEER_MODE");
            }
            else
            {
                Global.Variables.intOperatingMode = 2;
                Global.Variables.isEngineerMode = false;
                Global.Functions.LOG("Running in CUSTOMER_MODE");
            }
        }

        /// <summary>
        /// System Configuration
        /// </summary>
        private void SystemConfiguration_Get()
        {
            // Any exception inside the try, including the one thrown on purpose for version 0,
            // falls to the catch block, which loads defaults in engineer mode or ends the process
            // in customer mode.
            Global.Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
            Global.Functions.LOG(Global.Variables.nameCurrentMethod);

            try
            {
                Global.Variables.DataSize = Global.Variables.wrapper.getNumberOfPixels(0);
                Global.Variables.memoryUSB = new double[Global.Variables.DataSize];

                //
                // Get the whole control EEPROM values into Global.Variables.memoryUSB[n]
                //
                Global.Variables.memoryUSB = Global.Variables.wrapper.getFeatureControllerIrradianceCalibrationFactor(0).getIrradianceCalibrationFactors();

                string strTemp = string.Empty;

                //Control Version (1byte):      0x0000
                Global.Variables.controlParameter.ControlVersion = Convert.ToInt32(Global.Variables.memoryUSB[0]);
                // A stored version of 0 means the array holds no configuration; throwing sends it
                // down the same path as a failed read, error 2016 in customer mode.
                if (Global.Variables.controlParameter.ControlVersion == 0)
                {
                    throw new Exception();
                }

                // Below 605, engineer mode flags wrongUSBdata and keeps decoding, while customer
                // mode sets m_needCalibration and returns, leaving the rest of controlParameter
                // undecoded.
                if (Global.Variables.controlParameter.ControlVersion < 605)
                {
                    if (Global.Variables.isEngineerMode)
                        Global.Variables.wrongUSBdata = true;
                    else
                    {
                        m_needCalibration = true;
                        return;
                    }
                }

                //SystemModelName: 0x0001 ~ 0x0014
                for (int i = 1; i <= 20; i++)
                {
                    // Each element holds one character code, and a 0 ends the string early, so a
                    // name shorter than twenty characters needs a zero after it.
                    if (Global.Variables.memoryUSB[i] == 0)
                        break;

                    strTemp += Convert.ToChar(Convert.ToInt32(Global.Variables.memoryUSB[i]));
                }
                // A name containing "_DEMO" marks a demo system, and the last five characters of
                // the trimmed text are dropped; for example "ABC_DEMO" becomes "ABC".
                if (strTemp.ToString().Contains("_DEMO"))
                {
                    Global.Variables.isDemoSystem = true;
                    int L = strTemp.Trim().Length;
                    strTemp = strTemp.Trim().Substring(0, L - 5);
                }

                Global.Variables.controlParameter.SystemModelName = strTemp.Trim();
                Global.Variables.strModelName = Global.Variables.controlParameter.SystemModelName;
                // Because && binds tighter than ||, each line pairs one assembly name with its
                // accepted model names, with two names accepted for the last assembly. An assembly
                // name not listed passes this check.
                if ((m_assemblyName == "Welsalor100") && (Global.Variables.strModelName != "Welsalor") ||
                    (m_assemblyName == "SMA5000") && (Global.Variables.strModelName != "Alrevex") ||
                    (m_assemblyName == "MD3000") && (Global.Variables.strModelName != "Torviren") ||
                    (m_assemblyName == "Q6000") && (Global.Variables.strModelName != "Galtadex") && (Global.Variables.strModelName != "Belbedor") )
                {
                    // Engineer mode records the mismatch and continues; customer mode shows error
                    // 2017 and kills the process, so nothing after it runs.
                    if (Global.Variables.isEngineerMode)
                        Global.Variables.wrongModelName = true;
                    else
                    {
                        string Message;
                        Message = "Error Code: 2017 \r\r";
                        Message += "This instrument does not config properly. \r";
                        Message += "For more information, please contact your service representative.";

                        Global.Functions.LOG(Message);
                        MessageBox.Show(Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        Global.Functions.LOG("Process", "Killed");
                        Global.Functions.LOG(DateTime.Now, "Eed");
                        System.Diagnostics.Process.GetCurrentProcess().Kill();
                    }
                }

                //SystemModelNumber (10bytes): 0x0015 ~ 0x001E = 21~30
                strTemp = string.Empty;
                // Uses the same zero-terminated decoding as the model name, over indices 21 to 30,
                // the indices bgwUpdate writes back.
                for (int i = 21; i <= 30; i++)
                {
                    if (Global.Variables.memoryUSB[i] == 0)
                        break;

                    strTemp += Convert.ToChar(Convert.ToInt32(Global.Variables.memoryUSB[i]));
                }
                Global.Variables.controlParameter.SystemModelNumber = strTemp.Trim();
                Global.Variables.strModelNumber = Global.Variables.controlParameter.SystemModelNumber;

                Global.Variables.wrongModelNumber = false;
                // Each known model name requires a given substring in the model number, and the
                // default case marks any other name as wrong.
                switch (Global.Variables.strModelName)
                {
                    case "Welsalor":
                        if (!Global.Variables.strModelNumber.Contains("P100"))
                            Global.Variables.wrongModelNumber = true;
                        break;
                    case "Alrevex":
                        if (!Global.Variables.strModelNumber.Contains("SMA5000"))
                            Global.Variables.wrongModelNumber = true;
                        break;
                    case "Torviren":
                        if (!Global.Variables.strModelNumber.Contains("MD3000"))
                            Global.Variables.wrongModelNumber = true;
                        break;
                    case "Galtadex":
                    case "Belbedor":
                        if (!Global.Variables.strModelNumber.Contains("Q6000"))
                            Global.Variables.wrongModelNumber = true;
                        break;
                    default:
                        Global.Variables.wrongModelNumber = true;
                        break;
                }
                if (Global.Variables.wrongModelNumber)
                {
                    // In engineer mode a known name gets a fixed model number ending in "B". An
                    // unknown name takes both name and number from the assembly name, and an
                    // unlisted assembly leaves them unchanged. Auto-detect is switched off and
                    // controlParameter is made to match.
                    if (Global.Variables.isEngineerMode)
                    {
                        switch (Global.Variables.strModelName)
                        {
                            case "Galtadex":
                            case "Belbedor":
                                Global.Variables.strModelNumber = "Q6000B";
                                break;
                            case "Alrevex":
                                Global.Variables.strModelNumber = "SMA5000B";
                                break;
                            case "Welsalor":
                                Global.Variables.strModelNumber = "P100B";
                                break;
                            case "Torviren":
                                Global.Variables.strModelNumber = "MD3000B";
                                break;
                            default:
                                if (m_assemblyName == "Welsalor100")
                                {
                                    Global.Variables.strModelName = "Welsalor";
                                    Global.Variables.strModelNumber = "P100B";
                                }
                                else if (m_assemblyName == "SMA5000")
                                {
                                    Global.Variables.strModelName = "Alrevex";
                                    Global.Variables.strModelNumber = "SMA5000B";
                                }
                                else if (m_assemblyName == "MD3000")
                                {
                                    Global.Variables.strModelName = "Torviren";
                                    Global.Variables.strModelNumber = "MD3000B";
                                }
                                else if (m_assemblyName == "Q6000")
                                {
                                    Global.Variables.strModelName = "Galtadex";
                                    Global.Variables.strModelNumber = "Q6000B";
                                }
                                break;
                        }

                        Global.Variables.controlParameter.isAutoDetectMode = false;
                        Global.Variables.controlParameter.SystemModelName = Global.Variables.strModelName;
                        Global.Variables.controlParameter.SystemModelNumber = Global.Variables.strModelNumber;
                    }
                    else
                    {
                        // Customer mode ends here with error 2018 and a killed process.
                        string Message;
                        Message = "Error Code: 2018 \r\r";
                        Message += "This instrument does not config properly. \r";
                        Message += "For more information, please contact your service representative.";

                        Global.Functions.LOG(Message);
                        MessageBox.Show(Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        Global.Functions.LOG("Process", "Killed");
                        Global.Functions.LOG(DateTime.Now, "Eed");
                        System.Diagnostics.Process.GetCurrentProcess().Kill();
                    }
                }

                //SystemSerialNumber (10bytes): 0x001F ~ 0x0028 = 31~40
                strTemp = string.Empty;
                // The serial number is decoded like the other strings, over indices 31 to 40.
                for (int i = 31; i <= 40; i++)
                {
                    if (Global.Variables.memoryUSB[i] == 0)
                        break;

                    strTemp += Convert.ToChar(Convert.ToInt32(Global.Variables.memoryUSB[i]));
                }
                Global.Variables.controlParameter.SystemSerialNumber = strTemp.Trim();

                //PCB Version (1bytes): 0x0029 = 41
                Global.Variables.controlParameter.PCBVersion = Convert.ToInt32(Global.Variables.memoryUSB[41]);

                //Firmware Version (3bytes): 0x002A - 0x002C = 42, 43, 44
                int versionPart = 0;
                // Three stored values are joined with dots; for example 1, 2 and 3 give "1.2.3".
                // Convert.ToInt32 rounds each double to the nearest integer.
                versionPart = Convert.ToInt32(Global.Variables.memoryUSB[42]);
                Global.Variables.controlParameter.FirmwareVersion = versionPart.ToString();
                versionPart = Convert.ToInt32(Global.Variables.memoryUSB[43]);
                Global.Variables.controlParameter.FirmwareVersion += "." + versionPart.ToString();
                versionPart = Convert.ToInt32(Global.Variables.memoryUSB[44]);
                Global.Variables.controlParameter.FirmwareVersion += "." + versionPart.ToString();

                //Manufactured Date (3bytes): 0x002D - 0x002F = 45, 46, 47
                int yy = (int)Global.Variables.memoryUSB[45];
                int mm = (int)Global.Variables.memoryUSB[46];
                int dd = (int)Global.Variables.memoryUSB[47];
                // The year is used as stored, so a stored 24 means year 24. The (int) casts
                // truncate, and a zero or out-of-range month or day makes the DateTime constructor
                // throw into the catch block.
                Global.Variables.controlParameter.DateManufactured = new DateTime(yy, mm, dd);

                //Calibrated Date (3bytes): 0x0030 - 0x0032 = 48, 49, 50
                yy = (int)Global.Variables.memoryUSB[48];
                mm = (int)Global.Variables.memoryUSB[49];
                dd = (int)Global.Variables.memoryUSB[50];
                // Decoded the same way as the manufactured date, so the same throwing rules apply.
                Global.Variables.controlParameter.DateCalibrated = new DateTime(yy, mm, dd);

                //Light Integration Time (2bytes):  0x0033 - 0x0034 = 51, 52
                Global.Variables.controlParameter.IntegrationTime360 = Convert.ToInt32(Global.Variables.memoryUSB[51]);
                Global.Variables.controlParameter.IntegrationTime850 = Convert.ToInt32(Global.Variables.memoryUSB[52]);
                // The integration times are also copied into engineerData, so both structures
                // start from the same stored values.
                Global.Variables.engineerData.lightIntegrationTime360 = Global.Variables.controlParameter.IntegrationTime360;
                Global.Variables.engineerData.lightIntegrationTime850 = Global.Variables.controlParameter.IntegrationTime850;

                //CCE Values (4bytes): 0x0037 - 0x003A = 55, 56, 57, 58
                Global.Variables.controlParameter.CCE02mm = Convert.ToSingle(Global.Variables.memoryUSB[55]);
                // Each CCE factor and the target absorbance below fall back to 1.0 when stored as
                // zero or NaN, so a missing value becomes 1.0 rather than 0 or NaN.
                if ((Global.Variables.controlParameter.CCE02mm == 0) || (Single.IsNaN(Global.Variables.controlParameter.CCE02mm)))
                    Global.Variables.controlParameter.CCE02mm = 1.0f;

                Global.Variables.controlParameter.CCE05mm = Convert.ToSingle(Global.Variables.memoryUSB[56]);
                if ((Global.Variables.controlParameter.CCE05mm == 0) || (Single.IsNaN(Global.Variables.controlParameter.CCE05mm)))
                    Global.Variables.controlParameter.CCE05mm = 1.0f;

                Global.Variables.controlParameter.CCE005mm = Convert.ToSingle(Global.Variables.memoryUSB[57]);
                if ((Global.Variables.controlParameter.CCE005mm == 0) || (Single.IsNaN(Global.Variables.controlParameter.CCE005mm)))
                    Global.Variables.controlParameter.CCE005mm = 1.0f;

                Global.Variables.controlParameter.CCECuvette = Convert.ToSingle(Global.Variables.memoryUSB[58]);
                if ( (Global.Variables.controlParameter.CCECuvette == 0) || (Single.IsNaN(Global.Variables.controlParameter.CCECuvette)))
                    Global.Variables.controlParameter.CCECuvette = 1.0f;


                //Target Absorbance (1byte): 0x003D = 61
                Global.Variables.controlParameter.targetAbsorbance_1mm = Convert.ToSingle(Global.Variables.memoryUSB[61]);
                if ((Global.Variables.controlParameter.targetAbsorbance_1mm == 0) || (Single.IsNaN(Global.Variables.controlParameter.targetAbsorbance_1mm)))
                    Global.Variables.controlParameter.targetAbsorbance_1mm = 1.0f;


                //Continuous Strobe Delay (1byte): 0x003E = 62
                Global.Variables.controlParameter.continuousStrobeDelay = Convert.ToInt32(Global.Variables.memoryUSB[62]);

                //Wave Being Shifted (1byte): 0x003F = 63
                Global.Variables.controlParameter.waveBeingShifted = Convert.ToSingle(Global.Variables.memoryUSB[63]);
                // Only NaN is replaced here, with 0; a stored zero is kept as it is.
                if (Single.IsNaN(Global.Variables.controlParameter.waveBeingShifted))
                    Global.Variables.controlParameter.waveBeingShifted = 0;

                //Fixed Optic Path (1byte): 0x0043 = 67
                Global.Variables.controlParameter.FixedOpticPath = Convert.ToSingle(Global.Variables.memoryUSB[67]);

                // Index 69 is read only from version 607 on; below that, numberMeasurementsAllowed
                // keeps its earlier value.
                if (Global.Variables.controlParameter.ControlVersion >= 607)
                {
                    Global.Variables.numberMeasurementsAllowed = Convert.ToInt32(Global.Variables.memoryUSB[69]);
                }


                // For a version below 604 whose model number passed the check, "+" becomes "C" and
                // "M" is appended; for example "AB12+3" becomes "AB12C3M".
                if ((Global.Variables.wrongModelNumber == false) && (Global.Variables.controlParameter.ControlVersion < 604))
                {
                    if ( Global.Variables.strModelNumber.Contains('+') )
                        Global.Variables.strModelNumber = Global.Variables.strModelNumber.Replace('+', 'C');

                    Global.Variables.strModelNumber += "M";
                    Global.Variables.controlParameter.SystemModelNumber = Global.Variables.strModelNumber;
                    if (Global.Variables.isEngineerMode)
                        Global.Variables.wrongUSBdata = true;
                    else
                    {
                        m_needCalibration = true;
                    }
                }
                // The search starts at index 3, so the first three characters never count; "C"
                // marks a cuvette and "M" a motor. For "XYZ0B" the tail "0B" has neither, so both
                // flags are true, and a model number shorter than three characters throws into the
                // catch block.
                Global.Variables.isWithoutCuvette = !Global.Variables.controlParameter.SystemModelNumber.Substring(3).Contains('C');
                Global.Variables.isWithoutMotor = !Global.Variables.controlParameter.SystemModelNumber.Substring(3).Contains('M');

                // Auto-detect is reset here, so it ends up true only through the index 64 check
                // below.
                Global.Variables.controlParameter.isAutoDetectMode = false;
                if (Global.Variables.isWithoutMotor)
                {
                    // A motorless system at exactly version 605 is scheduled for the write-back.
                    // "B-1" in the tail gives a fixed optic path of 0.5 and cuts the last two
                    // characters, so "XYZ0B-1" (length 7) becomes "XYZ0B"; any other tail gives
                    // 0.25.
                    if (Global.Variables.controlParameter.ControlVersion == 605)
                    {
                        m_autoUpdate = true;
                        if (Global.Variables.controlParameter.SystemModelNumber.Substring(3).Contains("B-1"))
                        {
                            int L = Global.Variables.strModelNumber.Length;
                            Global.Variables.strModelNumber = Global.Variables.controlParameter.SystemModelNumber.Substring(0, L - 2);
                            Global.Variables.controlParameter.SystemModelNumber = Global.Variables.strModelNumber;
                            Global.Variables.controlParameter.FixedOpticPath = 0.5f;
                         }
                        else
                        {
                            Global.Variables.controlParameter.FixedOpticPath = 0.25f;
                        }
                    }
                }
                else if (Global.Variables.controlParameter.ControlVersion >= 603)
                {
                    //Auto Detect Mode (1byte): 0x0040 = 64
                    strTemp = string.Empty;
                    strTemp += Convert.ToChar(Convert.ToInt32(Global.Variables.memoryUSB[64]));
                    // With a motor and version 603 or newer, auto-detect turns on only when index
                    // 64 holds the character code for "T"; otherwise it stays off from the reset
                    // above.
                    if (strTemp == "T")
                        Global.Variables.controlParameter.isAutoDetectMode = true;
                }
            }
            catch (Exception ex)
            {
                // Any failure sets both noUSBdata and wrongUSBdata. Engineer mode then loads
                // defaults chosen by the assembly name and carries on, while customer mode shows
                // error 2016 and kills the process.
                Global.Variables.noUSBdata = true;
                Global.Variables.wrongUSBdata = true;
                Global.Functions.LOG(ex.StackTrace);

                if ( Global.Variables.isEngineerMode )
                {
                    Global.Functions.SystemConfiguration_SetDefault( m_assemblyName );
                    return;
                }
                else
                {
                    string Message;
                    Message = "Error Code: 2016 \r\r";
                    Message += "This instrument does not config properly. \r";
                    Message += "For more information, please contact your service representative.";

                    Global.Functions.LOG(Message);
                    MessageBox.Show(Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    Global.Functions.LOG("Process", "Killed");
                    Global.Functions.LOG(DateTime.Now, "Eed");
                    System.Diagnostics.Process.GetCurrentProcess().Kill();
                }
            }
        }


        #region Disposable
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The container is disposed only on an explicit Dispose call, not from finalization,
            // per the standard dispose pattern.
            if ( disposing && ( components != null ) )
            {
                components.Dispose( );
            }
            base.Dispose( disposing );
        }
        #endregion

        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent( )
        {
            this.label1 = new System.Windows.Forms.Label();
            this.pnlMessage = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.lblAction = new System.Windows.Forms.Label();
            this.pnlMessage.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(49, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 20);
            this.label1.TabIndex = 0;
            this.label1.Tag = "";
            this.label1.Text = "Starting ...";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlMessage
            // 
            this.pnlMessage.BackColor = System.Drawing.SystemColors.Control;
            this.pnlMessage.Controls.Add(this.label2);
            this.pnlMessage.Controls.Add(this.lblAction);
            this.pnlMessage.Location = new System.Drawing.Point(80, 92);
            this.pnlMessage.Name = "pnlMessage";
            this.pnlMessage.Size = new System.Drawing.Size(320, 130);
            this.pnlMessage.TabIndex = 165;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Arial", 12F);
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(10, 70);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(300, 30);
            this.label2.TabIndex = 120;
            this.label2.Text = "Please wait .";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAction
            // 
            this.lblAction.BackColor = System.Drawing.Color.Transparent;
            this.lblAction.Font = new System.Drawing.Font("Arial", 12F);
            this.lblAction.ForeColor = System.Drawing.Color.Black;
            this.lblAction.Location = new System.Drawing.Point(10, 30);
            this.lblAction.Name = "lblAction";
            this.lblAction.Size = new System.Drawing.Size(300, 30);
            this.lblAction.TabIndex = 119;
            this.lblAction.Text = "System Data Updating ....";
            this.lblAction.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmStartup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(175, 46);
            this.Controls.Add(this.pnlMessage);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmStartup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmStartup";
            this.Load += new System.EventHandler(this.frmStartup_Load);
            this.pnlMessage.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Shows "Starting ..." inside the small 175 by 46 initial form.
        /// </summary>
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Placed at (80, 92), outside the 175 by 46 client area, so it stays out of view until the
        /// auto update path moves it to (0, 0) and sizes the form to it.
        /// </summary>
        internal System.Windows.Forms.Panel pnlMessage;
        /// <summary>
        /// Fixed "System Data Updating ...." text inside pnlMessage.
        /// </summary>
        internal System.Windows.Forms.Label lblAction;
        /// <summary>
        /// Fixed "Please wait ." text under lblAction inside pnlMessage.
        /// </summary>
        internal System.Windows.Forms.Label label2;
    }
}
