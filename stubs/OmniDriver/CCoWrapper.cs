// Stand-in for the OmniDriver spectrometer driver (the real instrument is not available).
// It simulates one spectrometer with 3648 pixels, in plain code:
// - wavelength of pixel i = Intercept + C1*i + C2*i^2 + C3*i^3 (the defaults of Variables.cs);
// - spectrum = dark level 1000 counts with the strobe (lamp) off; with the strobe on
//   dark + lamp * 10^(-a), lamp = 30000 counts per 10000 us of integration time, capped at 65535,
//   a = absorbance read at each call from the text file named by env var Q6000_SAMPLE
//   ("wavelength absorbance" lines, linear interpolation; no file = blank, a = 0);
// - EEPROM (irradiance calibration factors) = built from eeprom.txt next to this assembly;
//   writes go to the file named by env var Q6000_EEPROM (default ~/.q6000/eeprom.dat),
//   which is read instead of eeprom.txt once it exists;
// - GPIO bits are just stored; bit 0 (cuvette heater) reads back the value last written.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace OmniDriver
{
    public class CCoWrapper
    {
        private const int Pixels = 3648;
        private const double Dark = 1000.0;
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        private static readonly CCoGPIO gpio = new CCoGPIO();
        private int integrationTime = 10000;
        private bool strobeOn;

        public int openAllSpectrometers() => 1;
        public int getNumberOfPixels(int spectrometerIndex) => Pixels;
        public string getSerialNumber(int spectrometerIndex) => CCoEEPROM.ReadSettings()["UsbSerialNumber"];
        public int getMinimumIntegrationTime(int spectrometerIndex) => 1000;
        public int getMaximumIntegrationTime(int spectrometerIndex) => 65000000;
        public void setIntegrationTime(int spectrometerIndex, int microseconds) => integrationTime = microseconds;
        // Boxcar, averaging and the corrections are accepted but do not change the simulated spectrum.
        public void setBoxcarWidth(int spectrometerIndex, int width)
        {
        }
        public void setScansToAverage(int spectrometerIndex, int scans)
        {
        }
        public void setCorrectForElectricalDark(int spectrometerIndex, int enable)
        {
        }
        public void setCorrectForDetectorNonlinearity(int spectrometerIndex, int enable)
        {
        }
        public void setStrobeEnable(int spectrometerIndex, int enable) => strobeOn = enable != 0;
        public CCoEEPROM getFeatureControllerIrradianceCalibrationFactor(int spectrometerIndex) => new CCoEEPROM();
        public CCoGPIO getFeatureControllerGPIO(int spectrometerIndex) => gpio;

        public double getWavelength(int spectrometerIndex, int pixel)
        {
            double i = pixel;
            return 177.079986572267 + 0.220384657382966 * i - 5.31421983396285E-06 * i * i - 3.64258012641727E-10 * i * i * i;
        }

        public double[] getSpectrum(int spectrometerIndex)
        {
            double[] counts = new double[Pixels];
            List<double[]> sample = strobeOn ? ReadSample() : null;
            double lamp = 30000.0 * integrationTime / 10000.0;
            for (int i = 0; i < Pixels; i++)
            {
                counts[i] = strobeOn ? Math.Min(65535.0, Dark + lamp * Math.Pow(10.0, -Absorbance(sample, getWavelength(0, i)))) : Dark;
            }
            return counts;
        }

        // Sorted (wavelength, absorbance) points from the file named by Q6000_SAMPLE; empty = blank.
        private static List<double[]> ReadSample()
        {
            List<double[]> points = new List<double[]>();
            string path = Environment.GetEnvironmentVariable("Q6000_SAMPLE");
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return points;
            }
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                string[] parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                double wl, a;
                if (line.StartsWith("#") || parts.Length < 2
                    || !double.TryParse(parts[0], NumberStyles.Float, Inv, out wl)
                    || !double.TryParse(parts[1], NumberStyles.Float, Inv, out a))
                {
                    continue;
                }
                points.Add(new[] { wl, a });
            }
            points.Sort((p, q) => p[0].CompareTo(q[0]));
            return points;
        }

        private static double Absorbance(List<double[]> points, double wl)
        {
            if (points.Count == 0)
            {
                return 0.0;
            }
            if (wl <= points[0][0])
            {
                return points[0][1];
            }
            for (int k = 1; k < points.Count; k++)
            {
                if (wl <= points[k][0])
                {
                    double[] p = points[k - 1], q = points[k];
                    return p[1] + (q[1] - p[1]) * (wl - p[0]) / (q[0] - p[0]);
                }
            }
            return points[points.Count - 1][1];
        }
    }

    // The control EEPROM, kept in the irradiance calibration factors (one double per cell).
    public class CCoEEPROM
    {
        private const int Size = 3648;

        // key -> "index length kind": n = number, t = text (char codes, 0 padded),
        // p = 3 parts of "y-m-d" or "a.b.c". Index 53, 54, 59, 60, 65, 66, 68 are unused (0).
        private static readonly Dictionary<string, string> Fields = new Dictionary<string, string>
        {
            { "ControlVersion", "0 1 n" }, { "ModelName", "1 20 t" }, { "ModelNumber", "21 10 t" },
            { "SerialNumber", "31 10 t" }, { "PcbVersion", "41 1 n" }, { "FirmwareVersion", "42 3 p" },
            { "ManufactureDate", "45 3 p" }, { "CalibrationDate", "48 3 p" },
            { "IntegrationTime360", "51 1 n" }, { "IntegrationTime850", "52 1 n" },
            { "CCE02mm", "55 1 n" }, { "CCE05mm", "56 1 n" }, { "CCE005mm", "57 1 n" }, { "CCECuvette", "58 1 n" },
            { "TargetAbsorbance", "61 1 n" }, { "ContinuousStrobeDelay", "62 1 n" }, { "WaveShift", "63 1 n" },
            { "AutoDetectMode", "64 1 t" }, { "FixedOpticPath", "67 1 n" }, { "MeasurementsAllowed", "69 1 n" }
        };

        private static string CopyPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("Q6000_EEPROM");
                return string.IsNullOrEmpty(path)
                    ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".q6000", "eeprom.dat")
                    : path;
            }
        }

        // key = value lines of the shipped eeprom.txt (# comments and blank lines ignored).
        internal static Dictionary<string, string> ReadSettings()
        {
            Dictionary<string, string> settings = new Dictionary<string, string>();
            string path = Path.Combine(Path.GetDirectoryName(typeof(CCoEEPROM).Assembly.Location), "eeprom.txt");
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                int eq = line.IndexOf('=');
                if (line.StartsWith("#") || eq < 0)
                {
                    continue;
                }
                settings[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }
            return settings;
        }

        public double[] getIrradianceCalibrationFactors()
        {
            if (File.Exists(CopyPath))
            {
                List<double> stored = new List<double>();
                foreach (string line in File.ReadAllLines(CopyPath))
                {
                    if (line.Trim().Length > 0)
                    {
                        stored.Add(double.Parse(line, CultureInfo.InvariantCulture));
                    }
                }
                return stored.ToArray();
            }
            double[] memory = new double[Size];
            foreach (KeyValuePair<string, string> setting in ReadSettings())
            {
                string field;
                if (!Fields.TryGetValue(setting.Key, out field))
                {
                    continue;
                }
                string[] f = field.Split(' ');
                int index = int.Parse(f[0]), length = int.Parse(f[1]);
                if (f[2] == "t")
                {
                    for (int i = 0; i < length && i < setting.Value.Length; i++)
                    {
                        memory[index + i] = setting.Value[i];
                    }
                }
                else
                {
                    string[] parts = f[2] == "p" ? setting.Value.Split('-', '.') : new[] { setting.Value };
                    for (int i = 0; i < length; i++)
                    {
                        memory[index + i] = double.Parse(parts[i], CultureInfo.InvariantCulture);
                    }
                }
            }
            return memory;
        }

        public void setIrradianceCalibrationFactors(double[] factors)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(CopyPath)));
            string[] lines = new string[factors.Length];
            for (int i = 0; i < factors.Length; i++)
            {
                lines[i] = factors[i].ToString("R", CultureInfo.InvariantCulture);
            }
            File.WriteAllLines(CopyPath, lines);
        }
    }

    // GPIO controller: bits are only stored; bit 0 is the cuvette heater (1 = on).
    public class CCoGPIO
    {
        private CCoBitSet bits = new CCoBitSet();

        public void setValueBit(int bit) => bits.set(bit);
        public void clearValueBit(int bit) => bits.clear(bit);
        public int getValueBit(int bit) => bits.get(bit) ? 1 : 0;
        public CCoBitSet getValueBits() => bits.copy();
        public void setValueAllBits(CCoBitSet values) => bits = values.copy();
    }

    public class CCoBitSet
    {
        private int value;

        public void set(int bit) => value |= 1 << bit;
        public void clear(int bit) => value &= ~(1 << bit);
        public bool get(int bit) => (value & (1 << bit)) != 0;
        internal CCoBitSet copy() => new CCoBitSet { value = value };
    }
}

// frmKinetics.cs only names this namespace in a using directive; nothing in it is used.
namespace NETOmniDriver_NET
{
    internal static class Namespace { }
}
