/*
 * Declares the plain data structs the program passes around: kinetics procedure settings, device
 * parameters, calibration and diagnostic results, company and specification settings, archived
 * spectra, chart geometry and dye table rows. All are value types with public fields and no logic.
 * Assigning one copies every field, but array and List fields still point at the same objects. A
 * default instance leaves strings, arrays and lists null and numbers zero. Variables holds static
 * fields of most of these types.
 */
namespace Global
{
    using Microsoft.VisualBasic;
    using System;
    using System.Collections.Generic;

    public struct Kinetics_Method
    {
        public int interval;
        public int repeatation;
    }

    [Serializable]
    public struct Kinetics_Procedure
    {
        public string name;
        public string description;
        /// <summary>
        /// In a default instance this holds the enum's zero member, not a unit anyone chose.
        /// </summary>
        public Microsoft.VisualBasic.DateInterval timeInterval;
        /// <summary>
        /// stages is a separate count from method.Count, and waves from wavelength.Count. The
        /// struct doesn't tie them together, so code that edits either list has to update the
        /// matching count.
        /// </summary>
        public int stages;
        /// <summary>
        /// Copying a Kinetics_Procedure copies this List reference, not the list, so
        /// Variables.kineticsProcedure and any copy of it share one set of stages.
        /// </summary>
        public List<Kinetics_Method> method;
        public int waves;
        public List<int> wavelength;
    }

    public struct SystemParameter
    {
        public int ControlVersion;
        public string SystemModelName;
        public string SystemModelNumber;
        public string SystemSerialNumber;
        public int PCBVersion;
        /// <summary>
        /// The FirmwareVersion string is kept beside the three numeric parts below; nothing here
        /// derives one from the other.
        /// </summary>
        public string FirmwareVersion;
        public int FirmwareVersionMajor;
        public int FirmwareVersionMiner;
        public int FirmwareVersionRevision;
        public DateTime DateManufactured;
        public DateTime DateCalibrated;
        public int IntegrationTime360;
        public int IntegrationTime850;
        public float CCE05mm;
        public float CCE02mm;
        public float CCE005mm;
        public float CCECuvette;
        public int Frequence;
        public float targetAbsorbance_1mm;
        public int continuousStrobeDelay;
        public float waveBeingShifted;
        public bool isAutoDetectMode;
        public float FixedOpticPath;
    }

    /// <summary>
    /// Holds its own adjustment values and integration times, apart from the CCE and
    /// IntegrationTime fields of SystemParameter; updating one struct leaves the other unchanged.
    /// </summary>
    public struct CalibrationInfo
    {
        public string usbSerialNumber;
        public float valueAdjustment02mm;
        public float valueAdjustment005mm;
        public float valueAdjustment05mm;
        public float valueAdjustmentCuvette;
        public int lightIntegrationTime360;
        public int lightIntegrationTime850;
    }

    public struct CompanyInfo
    {
        public string Name;
        public string Address;
        public string Email;
        public string WebSite;
        public string Phone;
        public string Fax;
        public string OperatorName;
    }

    public struct SystemSpec
    {
        public float absAccurancy_BlankCycle;
        public float absAccurancy05mm;
        public float absAccurancy02mm;
        public float absAccurancy005mm;
        public float acceptableStdDev05mm;
        public float acceptableStdDev02mm;
        public float acceptableStdDev005mm;
    }

    public struct SystemConfig
    {
        /// <summary>
        /// Company and SpecValue are nested by value, so Variables.mySystemInfo.Company is its own
        /// copy and does not follow changes to Variables.myCompany.
        /// </summary>
        public Global.CompanyInfo Company;
        public Global.SystemSpec SpecValue;
        public string LogFileName;
        public string CalibrationPrefix;
        public string DiagnosticPrefix;
        public string Location;
    }

    [Serializable]
    public struct ArchiveCurve
    {
        public DateTime Acquisition_Date;
        public string Acquisition_Module;
        public string Acquisition_Mod;
        public int Baseline;
        public string SampleName;
        public int SampleID;
        public string SampleType;
        public float SampleTypeValue;
        public double Intercept;
        public double Coefficient_1;
        public double Coefficient_2;
        public double Coefficient_3;
        public int Wave_Begin;
        public int Wave_End;
        /// <summary>
        /// DataSize is stored apart from Data_1.Length and Data_2.Length, and the struct does not
        /// check that they agree. Both arrays are null in a default instance.
        /// </summary>
        public int DataSize;
        public double[] Data_1;
        public double[] Data_2;
        public string SerialNumber;
    }

    public struct GraphicWindow
    {
        public int Width;
        public int Height;
        public int MinWave;
        public int MaxWave;
        public int MarginLeft;
        public int MarginRight;
        public int MarginTop;
        public int MarginBottom;
        public int FrameEdge;
        /// <summary>
        /// DrawingWidth, DrawingHeight, ConverterX and ConverterY are stored values; nothing here
        /// recomputes them when Width, Height, the margins or the wave range change.
        /// </summary>
        public int DrawingWidth;
        public int DrawingHeight;
        public float ConverterX;
        public float ConverterY;
    }

    public struct FluorescentDye
    {
        public string asterisk;
        public string name;
        public int wave;
        public long extinction;
        public float correction260;
        public float correction280;
    }

    public struct PASSWORD
    {
        public string CCEPassword;
    }

    public struct DiagnosticInfo
    {
        public string productModel;
        public string productSerialNumber;
        public string detectorSerialNumber;
        public string lightSerialNumber;
        public string softwareVersion;
        public string operatorName;
        public DateTime testingDate;
        /// <summary>
        /// Replicates is not tied to the lengths of the three absorbance arrays below, which are
        /// null in a default instance.
        /// </summary>
        public int Replicates;
        public float targetAbsorbance02mm;
        public float averageAbsorbance02mm;
        public float acceptableStdDeviation02mm;
        public float measurementStdDeviation02mm;
        public float targetAbsorbance05mm;
        public float averageAbsorbance05mm;
        public float acceptableStdDeviation05mm;
        public float measurementStdDeviation05mm;
        public float targetAbsorbance005mm;
        public float averageAbsorbance005mm;
        public float acceptableStdDeviation005mm;
        public float measurementStdDeviation005mm;
        public float[] absorbance05mm;
        public float[] absorbance02mm;
        public float[] absorbance005mm;
        public string CCE;
    }
}
