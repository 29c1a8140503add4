/*
 * Holds the program's shared state as public static fields of one class: fixed settings as
 * constants, mutable defaults, device and GPIO handles, form references, blank spectra per optic
 * path, regression tables and archive folders. Static initializers run top to bottom the first
 * time any member of Variables is touched, and they build the GPIO, Fitting and OmniDriver wrapper
 * objects, two Forms and a BackgroundWorker at that moment. Fields of struct types such as
 * SystemParameter are held by value, so reading one into a local gives a separate copy. No field
 * is guarded by a lock.
 */
namespace Global
{
    using Microsoft.VisualBasic;
    using OmniDriver;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class Variables
    {
        /// <summary>
        /// Constants are compiled into every caller, so changing one needs the callers rebuilt.
        /// SCANS_TO_AVERAGE_MEASURE further down is a mutable static that starts at 60.
        /// </summary>
        public const int SCANS_TO_AVERAGE_COMMON = 60;
        public const int SCANS_TO_AVERAGE_MEASURE_PRE = 30;
        public const float VARIATION_INTENSITY = 0.2f;
        /// <summary>
        /// In decimal these limits are 10000 and 50000 for 260, and 3000 and 50000 for 550.
        /// </summary>
        public const int INTENSITY_MINIMUM_260 = 0x2710;
        public const int INTENSITY_MAXIMUM_260 = 0xc350;
        public const int INTENSITY_MINIMUM_550 = 0xbb8;
        public const int INTENSITY_MAXIMUM_550 = 0xc350;
        public const string GPIO_RESET_INITIAL = "Initial";
        public const string GPIO_RESET_MOTOR = "Motor";
        public const string GPIO_RESET_STIR = "Stir";
        public const string GPIO_RESET_THERMAL = "Thermal";
        public const int ENGINEER_MODE = 1;
        public const int CUSTOMER_MODE = 2;
        public const int SERVICE_MODE = 3;
        /// <summary>
        /// These scan codes are 17, 18 and 19; scanType below starts at 0, which matches none of
        /// them.
        /// </summary>
        public const int BLANK_SCAN = 0x11;
        public const int MEASURE_SCAN = 0x12;
        public const int MODULE_CLOSE = 0x13;
        /// <summary>
        /// The protein ids are 1011, 1022 and 1033, and the fit ids run from 2011 to 2077 in steps
        /// of 11. Every id is distinct, so proteinType and curveType can be compared directly
        /// against them.
        /// </summary>
        public const int PROTEIN_BCA = 0x3f3;
        public const int PROTEIN_BRADFORD = 0x3fe;
        public const int PROTEIN_LOWRY = 0x409;
        public const int FIT_LINEAR = 0x7db;
        public const int FIT_EXPONENT = 0x7e6;
        public const int FIT_LOGARITHMIC = 0x7f1;
        public const int FIT_QUAdRATIC_POLYNOMIAL = 0x7fc;
        public const int FIT_CUBIC_POLYNOMIAL = 0x807;
        public const int FIT_SPLINE = 0x812;
        public const int FIT_LOGISTIC4P = 0x81d;
        /// <summary>
        /// Comparing these strings is exact, so case and spacing count.
        /// </summary>
        public const string CUVETTE_MOD = "Cuvette";
        public const string NORMAL_MOD = "Normal";
        public const string HIGH_CONCENTRATION_MOD = "High Concentration";
        public const string ONLY_AT_1MM = "Only at 1 mm";
        public const string ONLY_AT_02MM = "Only at 0.2 mm";
        public const string ENGINEER_PASSWORD = "ENGINEER_PASSWORD_PLACEHOLDER";
        public const string SERVICE_PASSWORD = "SERVICE_PASSWORD_PLACEHOLDER";
        public const string CALIBRATION = "Calibration";
        public const string DIAGNOSTIC = "Diagnostic";
        public const string ACTION_MOVE = "Path Changing";
        public const string ACTION_MEASURE = "Data Collecting";
        public const float FIXED_OPTIC_PATH_025MM = 0.25f;
        public const float FIXED_OPTIC_PATH_050MM = 0.5f;
        public const int MIN_ABSORBANCE_005MM = 60;
        public const double maxVariation = 0.03999999910593033;
        public static int SCANS_TO_AVERAGE_MEASURE = 60;
        public static int BOXCAR_WIDTH = 15;
        /// <summary>
        /// Both paths start as empty strings, not null.
        /// </summary>
        public static string kspPath = string.Empty;
        public static string kspPath_Current = string.Empty;
        public static bool isModified_CKSP = false;
        /// <summary>
        /// In its default state the method and wavelength lists are null until a procedure is
        /// assigned.
        /// </summary>
        public static Kinetics_Procedure kineticsProcedure;
        /// <summary>
        /// myGPIO, myFitting and wrapper are created during type initialization. If one of these
        /// constructors throws, the exception surfaces as a TypeInitializationException and
        /// Variables can't be used afterwards.
        /// </summary>
        public static GPIO myGPIO = new GPIO();
        public static Fitting myFitting = new Fitting();
        public static string nameCurrentMethod = string.Empty;
        public static string nameCurrentClass = string.Empty;
        public static Form frmRegressionCurve;
        public static Form frmMyForm;
        /// <summary>
        /// mainForm and dyeForm start as plain empty Forms, created on whichever thread first
        /// touches Variables, while frmRegressionCurve and frmMyForm start null.
        /// </summary>
        public static Form mainForm = new Form();
        public static Form dyeForm = new Form();
        public static bool isFormLoading = true;
        public static bool isNavigationAvailable = false;
        public static bool isLeftButtonDown = false;
        public static bool isInNavigationMode = false;
        public static bool isValidIntensity = true;
        public static bool isInProcessing = false;
        public static Image bgImage_Blank;
        public static Image bgImage_Chart;
        public static GraphicWindow myWindow;
        public static int scanType = 0;
        public static int lightIntegrationTime = 0x2710;
        public static int interestWave = 260;
        public static int moveTarget = 0;
        public static string fileExtension = ".dat";
        public static bool viewHistory = false;
        /// <summary>
        /// numberOfCurves is a separate counter and is not derived from curveDictionary.Count.
        /// </summary>
        public static int numberOfCurves = 0;
        public static ArchiveCurve archiveCurve;
        /// <summary>
        /// Storing archiveCurve here copies the struct, but its Data_1 and Data_2 arrays stay
        /// shared with the source. Add with an existing key throws, while the indexer overwrites.
        /// </summary>
        public static Dictionary<int, ArchiveCurve> curveDictionary = new Dictionary<int, ArchiveCurve>();
        /// <summary>
        /// These two start null, unlike wrapper, and stay null until assigned.
        /// </summary>
        public static CCoBitSet gpioBitSet;
        public static CCoGPIO gpioController;
        public static string strModelNumber = "Q6000";
        public static string strModelName;
        /// <summary>
        /// Read once at type initialization and not refreshed afterwards.
        /// </summary>
        public static string strSoftwareVersion = Application.ProductVersion;
        /// <summary>
        /// Starts at 1, the value of ENGINEER_MODE; isEngineerMode is a separate flag and is not
        /// computed from it.
        /// </summary>
        public static int intOperatingMode = 1;
        public static bool isEngineerMode = false;
        public static string strTestMode = string.Empty;
        public static bool inSimulationMode = false;
        public static CCoWrapper wrapper = new CCoWrapper();
        /// <summary>
        /// InterceptUSB and Intercept start equal but are separate variables, so one can change
        /// while the other keeps its starting value.
        /// </summary>
        public static double InterceptUSB = 177.079986572267;
        public static double Intercept = 177.079986572267;
        public static double Coefficient_1 = 0.220384657382966;
        public static double Coefficient_2 = -5.31421983396285E-06;
        public static double Coefficient_3 = -3.64258012641727E-10;
        /// <summary>
        /// 0x800 is 2048. The arrays below are not sized from it here and stay null until assigned.
        /// </summary>
        public static int DataSize = 0x800;
        public static bool noDetector = true;
        public static bool noUSBdata = false;
        public static bool wrongUSBdata = false;
        public static bool wrongModelName = false;
        public static bool wrongModelNumber = false;
        public static int intTimeOut = 20;
        public static double[] pixels;
        public static double[] memoryUSB;
        public static double[] wavelengths;
        public static double[] tempDataBlank;
        public static double[] tempDataMeasure;
        public static double[] tempDataAbsorbance;
        public static double[] tempDataNoise;
        public static double[] myCurveArray;
        public static SystemParameter controlParameter;
        public static CalibrationInfo engineerData;
        public static bool isUpdateCCE = false;
        public static object[,] dataForExport;
        /// <summary>
        /// curveNameList starts null, unlike curveDictionary, so calling Add before it is assigned
        /// throws a NullReferenceException.
        /// </summary>
        public static List<string> curveNameList;
        public static bool isGraphicArchived = true;
        public static bool isDataArchived = true;
        /// <summary>
        /// C:\Spdat on Windows; under Mono, where a drive letter can't be used, Spdat in the user's
        /// home. Every path below it is joined with Path.Combine.
        /// </summary>
        public static string archiveFolder_Root = Environment.OSVersion.Platform == PlatformID.Unix
            ? System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Spdat") : @"C:\Spdat";
        /// <summary>
        /// Static initializers run in declaration order, so these paths see archiveFolder_Root only
        /// because it is declared above them. Declared after it, they would see null, Path.Combine
        /// would throw, and Variables would fail to initialize. They are computed once, so a later
        /// change to archiveFolder_Root does not move them.
        /// </summary>
        public static string archiveFolder_Data = System.IO.Path.Combine(archiveFolder_Root, "Data");
        public static string archiveFolder_Source = System.IO.Path.Combine(archiveFolder_Root, "Source");
        public static string archiveFolder_Out = System.IO.Path.Combine(archiveFolder_Root, "Out");
        public static string archiveFolder_Procedure = System.IO.Path.Combine(archiveFolder_Root, "Procedure");
        public static bool isDyeChanged = false;
        public static int currentRowCount = 0;
        public static int currentRowIndex = 0;
        public static CompanyInfo myCompany;
        public static SystemConfig mySystemInfo;
        /// <summary>
        /// Defaults: an error limit of 0.05 and an absorbance window from 1 to 10.
        /// </summary>
        public static float maxError = 0.05f;
        public static float UpperAbsorbance = 10f;
        public static float LowerAbsorbance = 1f;
        /// <summary>
        /// 0x65 gives 101 entries, each a default FluorescentDye with null strings and zero
        /// numbers.
        /// </summary>
        public static FluorescentDye[] strDyeArray = new FluorescentDye[0x65];
        public static bool isReportCanceled = false;
        public static int intReportType = 0;
        public static PASSWORD strPassword;
        public static DiagnosticInfo myReportData;
        /// <summary>
        /// The defaults are PROTEIN_BCA and FIT_LINEAR; proteinWave 0x232 is 562.
        /// </summary>
        public static int proteinType = PROTEIN_BCA;
        public static int curveType = FIT_LINEAR;
        public static int proteinWave = 0x232;
        public static bool isSampleMod = false;
        public static bool isStandardMod = true;
        public static bool useArchivedCurve = false;
        public static int regressionPoints = 0;
        /// <summary>
        /// The four regression arrays share 9 rows, so a row index addresses the same row in each.
        /// The three 2-D arrays also share 6 columns, so one index pair points to matching cells.
        /// </summary>
        public static double[] regression_Concentration = new double[9];
        public static double[,] regression_OpticalDensity = new double[9, 6];
        public static double[,] regression_OpticalDensity_Load = new double[9, 6];
        public static int[,] regression_availableOD = new int[9, 6];
        public static double regressionSlope = 0.0;
        public static double regressionIntercept = 0.0;
        public static double regressionCoefficient = 0.0;
        public static string firmware = string.Empty;
        public static bool isWithoutCuvette = true;
        public static bool isWithoutMotor = true;
        public static bool isBlankData = true;
        public static int intRecommention = 60;
        public static bool isDemoSystem = false;
        /// <summary>
        /// Both counters start at 0.
        /// </summary>
        public static int numberMeasurementsAllowed = 0;
        public static int numberMeasurementsPreformed = 0;
        public static Icon icon;
        /// <summary>
        /// Created with no handlers attached here; isUsbUpdateCompleted starts false.
        /// </summary>
        public static BackgroundWorker bgwUsbUpdate = new BackgroundWorker();
        public static bool isUsbUpdateCompleted = false;
        public static int waveBasedOn = 0;
        /// <summary>
        /// Each optic path keeps three fields in step: the blank spectrum, null until stored; a
        /// done flag, starting false; and a time. The time starts as the moment Variables was
        /// initialized, not as a real blank time, so read it only when the flag is true.
        /// </summary>
        public static double[] dataBlank_005mm;
        public static bool isBlankDone_005mm = false;
        public static DateTime timeBlankDone_005mm = DateTime.Now;
        public static double[] dataBlank_025mm;
        public static bool isBlankDone_025mm = false;
        public static DateTime timeBlankDone_025mm = DateTime.Now;
        public static double[] dataBlank_05mm;
        public static bool isBlankDone_05mm = false;
        public static DateTime timeBlankDone_05mm = DateTime.Now;
        public static double[] dataBlank_1mmC;
        public static bool isBlankDone_1mmC = false;
        public static DateTime timeBlankDone_1mmC = DateTime.Now;
        public static double[] dataBlank_2mmC;
        public static bool isBlankDone_2mmC = false;
        public static DateTime timeBlankDone_2mmC = DateTime.Now;
        public static double[] dataBlank_5mmC;
        public static bool isBlankDone_5mmC = false;
        public static DateTime timeBlankDone_5mmC = DateTime.Now;
        public static double[] dataBlank_10mmC;
        public static bool isBlankDone_10mmC = false;
        public static DateTime timeBlankDone_10mmC = DateTime.Now;
        public static string opticPath;
        public static int convertTo_10mm;
        /// <summary>
        /// dilutionRate defaults to 0, not 1; opticPath starts null and convertTo_10mm starts at 0.
        /// </summary>
        public static float dilutionRate;
    }
}
