using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Reflection;
using System.Diagnostics;
using System.Threading;
using Microsoft.VisualBasic;

namespace Global
{
    public partial class Functions
    {
        /// <summary>
        /// Horizontal stretch applied to curve x coordinates in Draw_Curve_Absorbance, which resets
        /// it to 1.0025 on each call and lowers it to 1.001 when the window's upper wavelength is
        /// below 400.
        /// </summary>
        private static float m_dringRitoX = 1.0025f;
        /// <summary>
        /// Set by any LOG overload when a log write throws; while it is true every LOG overload
        /// returns at once, so a failing log path is not retried on each message.
        /// </summary>
        private static bool m_isAccessDenied = false;
        private static int m_waveBaseline = 0;
        private static int m_waveObeserve = 0;
        private static string m_nameDye1 = "None";
        private static string m_nameDye2 = "None";

        /// <summary>
        /// Clear the temporary data arrays.
        /// </summary>
        /// <param name="intType"></param>
        public static void Array_CleanUp(int intType)
        {
            // Records the method name in shared state before logging; other methods, such as
            // DataPresentation_Data_Export, log under whatever name was stored here last.
            Variables.nameCurrentMethod = MethodInfo.GetCurrentMethod().Name;
            LOG("Functions", Variables.nameCurrentMethod);

            // A MEASURE_SCAN clean-up keeps tempDataBlank, which DataScan_Measure divides each
            // later sample by; any other type zeroes it too. Array.Clear sets every element to 0
            // but keeps the array and its length, so later scans can write into it without
            // allocating.
            if (Variables.MEASURE_SCAN != intType &&
                Variables.tempDataBlank != null)
            {
                Array.Clear(Variables.tempDataBlank, 0, Variables.tempDataBlank.Length);
            }

            // These two arrays have no null check, so they must already be allocated;
            // DataScan_Measure writes into them in place, while it replaces tempDataBlank with a
            // new array on each blank scan.
            Array.Clear(Variables.tempDataAbsorbance, 0, Variables.tempDataAbsorbance.Length);
            Array.Clear(Variables.tempDataMeasure, 0, Variables.tempDataMeasure.Length);

            // Closing the module also zeroes the stored blank for each path length and clears
            // every isBlankDone flag, so each path length then reads as having no blank recorded.
            if (Variables.MODULE_CLOSE == intType)
            {
                if (Variables.dataBlank_05mm != null)
                    Array.Clear(Variables.dataBlank_05mm, 0, Variables.dataBlank_05mm.Length);

                if (Variables.dataBlank_025mm != null)
                    Array.Clear(Variables.dataBlank_025mm, 0, Variables.dataBlank_025mm.Length);

                if (Variables.dataBlank_005mm != null)
                    Array.Clear(Variables.dataBlank_005mm, 0, Variables.dataBlank_005mm.Length);

                if (Variables.dataBlank_1mmC != null)
                    Array.Clear(Variables.dataBlank_1mmC, 0, Variables.dataBlank_1mmC.Length);

                if (Variables.dataBlank_2mmC != null)
                    Array.Clear(Variables.dataBlank_2mmC, 0, Variables.dataBlank_2mmC.Length);

                if (Variables.dataBlank_5mmC != null)
                    Array.Clear(Variables.dataBlank_5mmC, 0, Variables.dataBlank_5mmC.Length);

                if (Variables.dataBlank_10mmC != null)
                    Array.Clear(Variables.dataBlank_10mmC, 0, Variables.dataBlank_10mmC.Length);

                Variables.isBlankDone_05mm = false;
                Variables.isBlankDone_025mm = false;
                Variables.isBlankDone_005mm = false;
                Variables.isBlankDone_1mmC = false;
                Variables.isBlankDone_2mmC = false;
                Variables.isBlankDone_5mmC = false;
                Variables.isBlankDone_10mmC = false;
            }

        }

        /// <summary>
        /// Absorbance = - Math.Log10(Measure / Blank ).
        /// </summary>
        public static float Get_Absorbance(double dBlank, double dMeasure)
        {
            // A zero in either reading returns 0 instead of dividing by zero or taking the log of
            // zero; callers cannot tell this case from a real absorbance of 0.
            if (0 == dMeasure)
            {
                return 0;
            }
            else if (0 == dBlank)
            {
                return 0;
            }

            // Dark-subtracted counts from DataScan_Measure can be negative, and taking absolute
            // values keeps the ratio positive for the log. With blank 1000 and measure 100 the
            // result is log10(1000 / 100) = 1.0; a sample brighter than its blank, such as measure
            // 2000, gives log10(0.5), about -0.301.
            dMeasure = Math.Abs(dMeasure);
            dBlank = Math.Abs(dBlank);

            // Absorbance = -1 * Log(RawData / InputData).
            return (float)Math.Log10(dBlank / dMeasure);
        }
        
        /// <summary>
        /// Pull out the corresponding PIXEL value from a wavelength.
        /// It's a function of y=a+b*x+c*x^2+d*x^3.
        /// </summary>
        /// <param name="iWavelength"></param>
        /// <returns></returns>
        public static int WavelengthToPixel(int iWavelength)
        {
            // Walks pixels upward from 0, evaluating the calibration cubic at each, and stops at
            // the first pixel whose wavelength reaches the target; the answer is that pixel or the
            // one before it, whichever wavelength lies nearer. The search only gives a sensible
            // answer when wavelength rises with pixel number.
            int i = 0;
            double wavePrevious = 0;
            double waveCurrent = 0;
            int intLastOne = 0;
            bool isFound = false;

            try
            {
                do
                {
                    // The same cubic as PixelToWavelength, recomputed for every pixel, so one
                    // lookup can cost up to DataSize + 1 evaluations; callers such as the export
                    // loops repeat it once per wavelength.
                    waveCurrent = Variables.archiveCurve.Intercept;
                    waveCurrent += Variables.archiveCurve.Coefficient_1 * i;
                    waveCurrent += Variables.archiveCurve.Coefficient_2 * Math.Pow(i, 2);
                    waveCurrent += Variables.archiveCurve.Coefficient_3 * Math.Pow(i, 3);

                    // Pixels still below the target only move the record of the nearest lower
                    // pixel forward and keep its wavelength for the distance test.
                    if (waveCurrent < iWavelength)
                    {
                        wavePrevious = waveCurrent;
                        intLastOne = i;
                    }
                    else
                    {
                        // intLastOne holds the last pixel still below the target. wavePrevious
                        // stays 0 until such a pixel exists, so a match at pixel 0 keeps i at 0.
                        if (Math.Abs(iWavelength - waveCurrent) > Math.Abs(iWavelength - wavePrevious))
                        {
                            // With intercept 200, a linear coefficient 0.3, the other terms 0 and
                            // target 261, pixel 203 gives 260.9 and pixel 204 gives 261.2; 261.2
                            // is 0.2 away and 260.9 only 0.1, so pixel 203 is returned. An exact
                            // tie keeps the higher pixel.
                            i = intLastOne;
                        }
                        else if (i >= Variables.archiveCurve.DataSize)
                        {
                            // The loop runs up to i == DataSize, one past the last pixel, so a
                            // match there is pulled back to the last valid index DataSize - 1;
                            // this clamp is skipped when the lower pixel has already been chosen.
                            i = Variables.archiveCurve.DataSize - 1;
                        }

                        isFound = true;
                        break;
                    }

                    i++;
                }
                while (i <= Variables.archiveCurve.DataSize);

                // No pixel reached the target, so the wavelength lies above the calibrated range
                // and the last pixel, DataSize - 1, is returned. A target at or below pixel 0's
                // wavelength instead matches on the first pass and returns 0.
                if (!isFound)
                {
                    i = Variables.archiveCurve.DataSize - 1;
                }
            }
            catch (Exception ex)
            {
                // On an exception the failing method, line and column are shown in three separate
                // message boxes, the method name and message are logged and shown again, and the
                // method still returns whatever pixel i had reached. Line and column read as 0
                // when no debug symbols are loaded.
                StackTrace trace = new StackTrace(ex,true);
                MessageBox.Show(trace.GetFrame(0).GetMethod().Name);
                MessageBox.Show("Line: " + trace.GetFrame(0).GetFileLineNumber());
                MessageBox.Show("Column: " + trace.GetFrame(0).GetFileColumnNumber());

                string strErrorMessage;
                strErrorMessage = trace.GetFrame(0).GetMethod().Name;
                strErrorMessage = strErrorMessage + "\n\r" + ex.Message;
                LOG("Err", strErrorMessage);
                MessageBox.Show(strErrorMessage, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            return i;
        }

        public static double PixelToWavelength(int pixelValue)
        {
            // Evaluates wavelength = Intercept + C1*p + C2*p^2 + C3*p^3 from
            // Variables.archiveCurve. With intercept 200, C1 0.3 and the other terms 0, pixel 100
            // maps to 230. Any integer is accepted, including negatives and values past DataSize,
            // and is evaluated the same way.
            double wave = Variables.archiveCurve.Intercept;
            wave += Variables.archiveCurve.Coefficient_1 * pixelValue;
            wave += Variables.archiveCurve.Coefficient_2 * Math.Pow(pixelValue, 2);
            wave += Variables.archiveCurve.Coefficient_3 * Math.Pow(pixelValue, 3);

            return wave;
        }

        /// <summary>
        /// Set parameter and get spectrum data.
        /// </summary>
        /// <param name="integrationTimeMicroseconds"></param>
        /// <param name="boxcarWidth"></param>
        /// <param name="scansToAverage"></param>
        public static void wrapper_getSpectrum(int integrationTimeMicroseconds, int boxcarWidth, int scansToAverage)
        {
            Variables.nameCurrentMethod = MethodInfo.GetCurrentMethod().Name;
            LOG("Functions", Variables.nameCurrentMethod);

            // Both integration-time limits are queried from device index 0 on every call, so the
            // accepted range follows whichever spectrometer is attached.
            int maxIntegrationTime = 0;
            int minIntegrationTime = 0;
            string strWarning = "Check USB connection, restart program again.";

            minIntegrationTime = Variables.wrapper.getMinimumIntegrationTime(0);
            maxIntegrationTime = Variables.wrapper.getMaximumIntegrationTime(0);

            // An integration time outside the device's range, or a device serial number that
            // differs from Variables.engineerData.usbSerialNumber, logs and shows the USB warning
            // and then calls Application.Exit.
            if (integrationTimeMicroseconds < minIntegrationTime ||
                integrationTimeMicroseconds > maxIntegrationTime)
            {
                LOG("Err", strWarning);

                MessageBox.Show(strWarning, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                LOG(System.DateTime.Now, "Eed");
                Application.Exit();
            }

            if (Variables.wrapper.getSerialNumber(0) != Variables.engineerData.usbSerialNumber)
            {
                LOG("Err", strWarning);

                MessageBox.Show(strWarning, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                LOG(System.DateTime.Now, "Eed");
                Application.Exit();
            }

            // Settings are pushed to the device before the read; electrical-dark and
            // detector-nonlinearity correction are both switched on for every read made through
            // this method.
            Variables.wrapper.setIntegrationTime(0, integrationTimeMicroseconds);
            Variables.wrapper.setBoxcarWidth(0, boxcarWidth);
            Variables.wrapper.setScansToAverage(0, scansToAverage);
            Variables.wrapper.setCorrectForElectricalDark(0, 1);
            Variables.wrapper.setCorrectForDetectorNonlinearity(0, 1);

            // Variables.pixels is set to null before the read, so if getSpectrum throws, pixels is
            // left null rather than holding the previous spectrum.
            Variables.pixels = null;
            Variables.pixels = Variables.wrapper.getSpectrum(0);
        }

        public static void Draw_Curve_Absorbance(Graphics objImage,Pen penCurve)
        {
            Variables.nameCurrentMethod = MethodInfo.GetCurrentMethod().Name;
            LOG("Functions", Variables.nameCurrentMethod);

            try
            {
                objImage.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

                // The stretch factor is reset on each call so a setting chosen for an earlier
                // window does not carry over to this one.
                m_dringRitoX = 1.0025f;

                if (Variables.myWindow.MaxWave < 400)
                {
                    m_dringRitoX = 1.001f;
                }

                float x1;
                float y1;
                float x2;
                float y2;
                int i;
                int intPoint_1;
                int intPoint_2;

                // The pixel range spans MaxWave down to MinWave; intPoint_2 is the pixel for the
                // lower wavelength, and the loop below walks from it up to intPoint_1.
                intPoint_1 = WavelengthToPixel(Variables.myWindow.MaxWave);
                intPoint_2 = WavelengthToPixel(Variables.myWindow.MinWave);

                // The first point sits at an x offset of 0, MinWave minus itself, that is at the
                // left margin inside the frame. Every coordinate is multiplied by 1000 to cancel
                // the 0.001 scale that DataPresentation_Refresh_Curve sets on the Graphics.
                x1 = Variables.myWindow.MinWave;
                x1 = x1 - Variables.myWindow.MinWave;
                x1 = x1 * Variables.myWindow.ConverterX * m_dringRitoX;
                x1 = x1 + Variables.myWindow.FrameEdge + Variables.myWindow.MarginLeft;
                x1 = x1 * 1000;

                // ConverterX and ConverterY are not computed here; they hold whatever Draw_Line or
                // Draw_Point last stored in Variables.myWindow. ConverterY from those methods is
                // negative, so adding absorbance times it moves a point up from the bottom axis.
                y1 = (float)Variables.myCurveArray[intPoint_2];
                y1 = y1 * Variables.myWindow.ConverterY;
                y1 = y1 + Variables.myWindow.FrameEdge + (Variables.myWindow.DrawingHeight - Variables.myWindow.MarginBottom);
                y1 = y1 * 1000;

                // Each pass shifts the previous point into (x2, y2), computes the new point at
                // pixel i and joins the two, so the curve is drawn as intPoint_1 - intPoint_2
                // segments. Here x comes from the device's own wavelength for pixel i, while the
                // pixel bounds came from the archived cubic.
                for (i = intPoint_2 + 1; i <= intPoint_1; i++)
                {
                    x2 = x1;
                    y2 = y1;

                    x1 = (float)(Variables.wrapper.getWavelength(0, i) - Variables.myWindow.MinWave);
                    x1 = x1 * Variables.myWindow.ConverterX * m_dringRitoX;
                    x1 = x1 + Variables.myWindow.FrameEdge + Variables.myWindow.MarginLeft;
                    x1 = x1 * 1000;

                    y1 = (float)Variables.myCurveArray[i];
                    y1 = y1 * Variables.myWindow.ConverterY;
                    y1 = y1 + Variables.myWindow.FrameEdge + (Variables.myWindow.DrawingHeight - Variables.myWindow.MarginBottom);
                    y1 = y1 * 1000;
                    objImage.DrawLine(penCurve, x1, y1, x2, y2);
                }

            }
            catch (Exception ex)
            {
                // Errors are logged with the top frame's method, line and column and shown in one
                // box; drawing stops at the segment that failed and earlier segments stay on the
                // image.
                StackTrace trace = new StackTrace(ex, true);

                string strErrorMessageLine = "Line: " + trace.GetFrame(0).GetFileLineNumber();
                string strErrorMessageColumn = "Column: " + trace.GetFrame(0).GetFileColumnNumber();

                string strErrorMessage;
                strErrorMessage = trace.GetFrame(0).GetMethod().Name;
                strErrorMessage = strErrorMessage + "\n\r\r" + strErrorMessageLine + "; \t" + strErrorMessageColumn;
                strErrorMessage = strErrorMessage + "\n\r\r" + ex.Message;

                LOG("Err", strErrorMessage);
                MessageBox.Show(strErrorMessage, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
        }

        #region Serialize / Deserialize
        public static void Serialize_StandardCurve(double[] arrayList, string fileName)
        {
            // FileMode.Create truncates an existing file of the same name. BinaryFormatter writes
            // the array together with its type name, which the binder in Deserialize_StandardCurve
            // checks on the way back.
            FileStream fs = new FileStream(fileName, FileMode.Create);
            BinaryFormatter formatter = new BinaryFormatter();
            try
            {
                formatter.Serialize(fs, arrayList);
            }
            catch (System.Runtime.Serialization.SerializationException e)
            {
                string strErrorMessage = "Failed to deserialize. \n\rReason: " + e.Message;
                LOG("Err", strErrorMessage);
                MessageBox.Show(strErrorMessage, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            }
            finally
            {
                // The stream is closed in finally whether or not serialization threw; an exception
                // other than SerializationException still reaches the caller after the close.
                fs.Close();
            }
        }

        public static void Deserialize_StandardCurve(ref double[] arrayList, string fileName)
        {
            // FileMode.Open throws if the file does not exist; that happens before the try, so the
            // exception goes straight to the caller.
            FileStream fs = new FileStream(fileName, FileMode.Open);

            try
            {
                BinaryFormatter formatter = new BinaryFormatter();
                // The binder limits what the formatter may construct to a double array; any other
                // type in the stream raises SerializationException, which is logged and shown, and
                // arrayList keeps the value it had on entry.
                formatter.Binder = new StandardCurveBinder();

                // Deserialize the array from the file and 
                // assign the reference to the local variable.
                arrayList = (double[])formatter.Deserialize(fs);
            }
            catch (System.Runtime.Serialization.SerializationException e)
            {
                string strErrorMessage = "Failed to deserialize. \n\rReason: " + e.Message;

                LOG("Err", strErrorMessage);
                MessageBox.Show(strErrorMessage, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            }
            finally
            {
                fs.Close();
            }
        }

        /// <summary>
        /// Only a standard curve array may be read back from a file.
        /// </summary>
        private sealed class StandardCurveBinder : System.Runtime.Serialization.SerializationBinder
        {
            /// <summary>
            /// Compares only the type's full name, as typeof(double[]).FullName gives it, and
            /// ignores the assembly name; every other name throws, which ends the whole
            /// deserialization.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName == typeof(double[]).FullName)
                {
                    return typeof(double[]);
                }

                throw new System.Runtime.Serialization.SerializationException("Unexpected type: " + typeName);
            }
        }
        #endregion

        #region Curve & Data Session
        public static bool Scan_Integration(int integrationTime, int boxcarWidth, int scansToAverage)
        {
            Variables.nameCurrentMethod = MethodInfo.GetCurrentMethod().Name;
            LOG("Functions", Variables.nameCurrentMethod);

            // The first read, taken while the strobe is still off, is kept as the dark spectrum in
            // tempDataNoise.
            wrapper_getSpectrum(integrationTime, boxcarWidth, scansToAverage);
            Variables.tempDataNoise = Variables.pixels;

            // The strobe is switched on and the method waits 100 ms before the lit read, which
            // lands in Variables.pixels through the same parameter and serial checks.
            Variables.wrapper.setStrobeEnable(0, 1);
            Thread.Sleep(100);

            wrapper_getSpectrum(integrationTime, boxcarWidth, scansToAverage);

            // After the strobe is switched off, one more spectrum is read and its result is not
            // kept; the method returns true on every path that does not throw.
            Variables.wrapper.setStrobeEnable(0, 0);
            Variables.wrapper.getSpectrum(0);

            return true;
        }

        /// <summary>
        /// Before serialize, it must be add by Dictionary data
        /// </summary>
        /// <param name="dictionary"></param>
        /// <param name="stream"></param>
        public static void SerializeB(Dictionary<int, ArchiveCurve> dictionary, Stream stream)
        {
            // Writes a single record, the one stored under key dictionary.Count, so the keys are
            // expected to run from 1 to Count with the newest last; an empty dictionary has no key
            // 0 and the lookup throws KeyNotFoundException. The count is written twice;
            // DeserializeB reads the first as the record count and skips the second.
            BinaryWriter writer = new BinaryWriter(stream);

            writer.Write(dictionary.Count);

            writer.Write(dictionary.Count);
            // The field order here must match the reads in DeserializeB exactly; the date is
            // stored as its culture-formatted ToString text and parsed back with
            // Convert.ToDateTime.
            writer.Write(dictionary[dictionary.Count].Acquisition_Date.ToString());
            writer.Write(dictionary[dictionary.Count].Acquisition_Mod);
            writer.Write(dictionary[dictionary.Count].Acquisition_Module);
            writer.Write(dictionary[dictionary.Count].Baseline);
            writer.Write(dictionary[dictionary.Count].SampleName);
            writer.Write(dictionary[dictionary.Count].SampleID);
            writer.Write(dictionary[dictionary.Count].SampleType);
            writer.Write(dictionary[dictionary.Count].SampleTypeValue);
            writer.Write(dictionary[dictionary.Count].Intercept);
            writer.Write(dictionary[dictionary.Count].Coefficient_1);
            writer.Write(dictionary[dictionary.Count].Coefficient_2);
            writer.Write(dictionary[dictionary.Count].Coefficient_3);
            writer.Write(dictionary[dictionary.Count].Wave_Begin);
            writer.Write(dictionary[dictionary.Count].Wave_End);
            writer.Write(dictionary[dictionary.Count].DataSize);

            int i;

            // Data_1 is written as exactly DataSize doubles, so the array must hold at least
            // DataSize elements.
            for (i = 0; i < dictionary[dictionary.Count].DataSize; i++)
            {
                writer.Write(dictionary[dictionary.Count].Data_1[i]);
            }

            // A second array, Data_2, is stored only for Normal mode on the UV_Vis module;
            // DeserializeB applies the same test to decide whether to read it.
            if (dictionary[dictionary.Count].Acquisition_Mod == "Normal" &&
                dictionary[dictionary.Count].Acquisition_Module == "UV_Vis")
            {
                for (i = 0; i < dictionary[dictionary.Count].DataSize; i++)
                {
                    writer.Write(dictionary[dictionary.Count].Data_2[i]);
                }
            }

            // Closing the BinaryWriter also closes the underlying stream, which is how the
            // FileStream opened in Data_Write gets closed.
            writer.Flush();
            writer.Close();
        }

        public static Dictionary<int, ArchiveCurve> DeserializeB(Stream stream)
        {
            BinaryReader reader = new BinaryReader(stream);
            // A leading count of 0 yields null, which Data_Read reports as a failed read. A stream
            // shorter than four bytes throws here, before the try.
            int cnt = reader.ReadInt32();
            if (cnt == 0)
            {
                return null;
            }

            // numberOfCurves counts curves across reads; it is raised before the read and the new
            // record goes under that key, while keys 1 to numberOfCurves - 1 are copied from
            // Variables.curveDictionary, so every one of those keys must be present there.
            Variables.numberOfCurves++;
            Dictionary<int, ArchiveCurve> dictionary = new Dictionary<int, ArchiveCurve>(Variables.numberOfCurves);
            ArchiveCurve aCurve = new ArchiveCurve();

            int i;

            for (i = 1; i < Variables.numberOfCurves; i++)
            {
                aCurve = Variables.curveDictionary[i];
                dictionary.Add(i, aCurve);
            }

            try
            {
                // Skips the second copy of the count that SerializeB writes.
                reader.ReadInt32();

                // Fields are read in the order SerializeB writes them; a mismatch or a truncated
                // file throws and is handled by the catch below.
                aCurve.Acquisition_Date = Convert.ToDateTime(reader.ReadString());
                aCurve.Acquisition_Mod = reader.ReadString();
                aCurve.Acquisition_Module = reader.ReadString();
                aCurve.Baseline = reader.ReadInt32();
                aCurve.SampleName = reader.ReadString();
                aCurve.SampleID = reader.ReadInt32();
                aCurve.SampleType = reader.ReadString();
                aCurve.SampleTypeValue = reader.ReadSingle();
                aCurve.Intercept = reader.ReadDouble();
                aCurve.Coefficient_1 = reader.ReadDouble();
                aCurve.Coefficient_2 = reader.ReadDouble();
                aCurve.Coefficient_3 = reader.ReadDouble();
                aCurve.Wave_Begin = reader.ReadInt32();
                aCurve.Wave_End = reader.ReadInt32();
                aCurve.DataSize = reader.ReadInt32();
                aCurve.Data_1 = new double[aCurve.DataSize];

                for (i = 0; i < aCurve.DataSize; i++)
                {
                    aCurve.Data_1[i] = reader.ReadDouble();
                }

                // The same mode and module test as in SerializeB decides whether a Data_2 array
                // follows Data_1 in the stream.
                if (aCurve.Acquisition_Mod == "Normal" &&
                    aCurve.Acquisition_Module == "UV_Vis")
                {
                    aCurve.Data_2 = new double[aCurve.DataSize];

                    for (i = 0; i < aCurve.DataSize; i++)
                    {
                        aCurve.Data_2[i] = reader.ReadDouble();
                    }
                }

                dictionary.Add(Variables.numberOfCurves, aCurve);
            }
            catch (Exception)
            {
                // Any failure undoes the counter increment and returns null, so a bad file leaves
                // numberOfCurves as it was before the call.
                Variables.numberOfCurves--;
                dictionary = null;
            }
            finally
            {
                // Closing the reader also closes the stream passed in, on both the success and the
                // failure path.
                reader.Close();
            }

            return dictionary;
        }

        public static void Data_Write(int recordIndex)
        {
            Variables.nameCurrentMethod = MethodInfo.GetCurrentMethod().Name;
            LOG("Functions", Variables.nameCurrentMethod);

            // Files are grouped in a folder named after the curve's SerialNumber under
            // archiveFolder_Data.
            string fileName = Path.Combine(Variables.archiveFolder_Data, Variables.archiveCurve.SerialNumber);

            // Dictionary.Add throws ArgumentException if recordIndex is already a key. SerializeB
            // saves the entry under key Count, so recordIndex should equal the new Count for this
            // curve to be the one written.
            Variables.curveDictionary.Add(recordIndex, Variables.archiveCurve);

            // If folder doesn't exist, creat it!
            if (!Directory.Exists(fileName))
            {
                Directory.CreateDirectory(fileName);
            }

            // The file name is the acquisition time as yyyyMMddHHmmss (24-hour, as History reads
            // it) plus the extension. FileMode.Create below overwrites any file of the same name.
            fileName = Path.Combine(fileName, Variables.archiveCurve.Acquisition_Date.ToString("yyyyMMddHHmmss") + Variables.fileExtension);

            // The path is appended to curveNameList, which Data_Export_To_Text reads from index 0
            // while the dictionary keys start at 1.
            Variables.curveNameList.Add(fileName);

            // SerializeB closes this stream when it finishes writing.
            FileStream fileStream = new FileStream(fileName, FileMode.Create);
            SerializeB(Variables.curveDictionary, fileStream);
        }

        public static bool Data_Read(string file)
        {
            Variables.nameCurrentMethod = MethodInfo.GetCurrentMethod().Name;
            LOG("Functions", Variables.nameCurrentMethod);

            // FileMode.Open throws on a missing file before any check is made.
            FileStream fileStream = new FileStream(file, FileMode.Open);

            if (fileStream.CanRead)
            {
                Dictionary<int, ArchiveCurve> dictionary = new Dictionary<int, ArchiveCurve>();

                // On success the loaded dictionary, holding the earlier curves plus the file's
                // record, replaces Variables.curveDictionary; on a null result the old dictionary
                // stays in place.
                dictionary = DeserializeB(fileStream);
                fileStream.Close();

                if (dictionary == null)
                {
                    return false;
                }
                else
                {
                    Variables.curveDictionary = dictionary;
                    return true;
                }
            }
            else
            {
                return false;
            }
        }
        
        public static double Get_MaxAbsorbance(int numRecord, double[] data)
        {
            // The maximum starts at 0, so a range whose values are all negative returns 0, as does
            // null data. The pixel range comes from the record's Wave_Begin and Wave_End in
            // curveDictionary, while the values come from the data argument.
            double max_value = 0;
            int p_begin;
            int p_end;
            int i;

            p_begin = WavelengthToPixel(Variables.curveDictionary[numRecord].Wave_Begin);
            p_end = WavelengthToPixel(Variables.curveDictionary[numRecord].Wave_End);

            if(data != null)
            {
                // Both bounds are inclusive; WavelengthToPixel keeps them at or below DataSize -
                // 1, so data must have at least DataSize elements.
                for (i = p_begin; i <= p_end; i++)
                {
                    if (max_value < data[i])
                    {
                        max_value = data[i];
                    }
                }
            }
            return max_value;
        }
        #endregion

        #region General Function
        public static float Get_Fluorescence(double dAbsorbance, long lExtinction)
        {
            // Computes absorbance * 10^7 / extinction in float. With absorbance 0.05 and
            // extinction 250000, 10^7 / 250000 = 40 and 40 * 0.05 = 2.0. An extinction of 0 yields
            // infinity rather than an exception, because the division is done in float.
            float fluorescence = (float)Math.Pow(10, 7);

            fluorescence /= lExtinction;
            fluorescence *= (float)dAbsorbance;

            return fluorescence;
        }

        public static string File_SaveAs(string strFileName, string strInitialDirectory)
        {
            SaveFileDialog saveFiledialog = new SaveFileDialog();
            saveFiledialog.InitialDirectory = strInitialDirectory;
            saveFiledialog.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
            saveFiledialog.FilterIndex = 1;

            saveFiledialog.FileName = strFileName;

            if (saveFiledialog.ShowDialog() == DialogResult.OK)
            {
                // Keeps the text before the first ".xml" in the chosen path, so a chosen file
                // run.xml comes back as run; a name without ".xml" comes back whole, extension
                // included. Cancelling the dialog returns an empty string.
                string[] strResult = (saveFiledialog.FileName).Split(new string[] { ".xml" }, StringSplitOptions.None);
                strFileName = strResult[0];
            }
            else
            {
                strFileName = "";
            }

            saveFiledialog = null;

            return strFileName;
        }

        public static void Data_Export_To_Text(string sFileName, int iIndex)
        {
            Variables.nameCurrentMethod = MethodInfo.GetCurrentMethod().Name;
            LOG("Functions", Variables.nameCurrentMethod);

            string readFile;
            string line;
            int i;
            int intPixel;

            // curveNameList is indexed from 0 while record numbers start at 1, hence iIndex - 1.
            // Data_Read reloads curveDictionary from that file, and the values below are taken
            // from key iIndex of the reloaded dictionary.
            readFile = Variables.curveNameList[iIndex - 1];

            Functions.Data_Read(readFile);

            StreamWriter writer;
            writer = new StreamWriter(sFileName);
            line = "WaveLength" + '\t' + "Absorbance";
            writer.WriteLine(line);

            // One row per whole wavelength from MinWave to MaxWave inclusive, each value taken
            // from Data_1 at the nearest calibrated pixel as WavelengthToPixel picks it.
            for (i = Variables.myWindow.MinWave; i <= Variables.myWindow.MaxWave; i++)
            {
                intPixel = Functions.WavelengthToPixel(i);

                line =
                    i.ToString() + '\t' + '\t' +
                    Variables.curveDictionary[iIndex].Data_1[intPixel].ToString();

                writer.WriteLine(line);
            }

            writer.Close();
            writer.Dispose();
        }
        #endregion

        /// <summary>
        /// Draw a line.
        /// </summary>
        /// <param name="objImage"></param>
        /// <param name="sngMaxAbsorbance"></param>
        /// <param name="myPan"></param>
        /// <param name="intWave1"></param>
        /// <param name="sngValue1"></param>
        /// <param name="intWave2"></param>
        /// <param name="sngValue2"></param>
        public static void Draw_Line(ref Graphics objImage, float sngMaxAbsorbance, ref Pen myPan, float intWave1, float sngValue1, float intWave2, float sngValue2)
        {
            objImage.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

            // Recomputes the plot geometry from the window size on every call and stores it back
            // into Variables.myWindow, where Draw_Curve_Absorbance later reads ConverterX and
            // ConverterY.
            Variables.myWindow.DrawingWidth = Variables.myWindow.Width - 2 * Variables.myWindow.FrameEdge;
            Variables.myWindow.DrawingHeight = Variables.myWindow.Height - 2 * Variables.myWindow.FrameEdge;

            // ConverterX is pixels per wavelength unit across the area between the left and right
            // margins; ConverterY is pixels per absorbance unit and negative, so larger values go
            // up. With Height 400, FrameEdge 10, MarginTop 20, MarginBottom 40 and
            // sngMaxAbsorbance 2, DrawingHeight is 380 and ConverterY is (60 - 380) / 2 = -160.
            Variables.myWindow.ConverterX = (float)(Variables.myWindow.DrawingWidth - Variables.myWindow.MarginLeft - Variables.myWindow.MarginRight) / (float)(Variables.myWindow.MaxWave - Variables.myWindow.MinWave);
            Variables.myWindow.ConverterY = (float)(Variables.myWindow.MarginTop + Variables.myWindow.MarginBottom - Variables.myWindow.DrawingHeight) / sngMaxAbsorbance;

            // x is offset from the left margin by (wave - MinWave) * ConverterX. y starts at the
            // bottom axis, FrameEdge + DrawingHeight - MarginBottom; with the numbers above that
            // is 350, absorbance 1 lands at 190 and absorbance 2 at 30, the top margin. Both are
            // times 1000 for the 0.001-scaled Graphics.
            float x1 = (float)(Variables.myWindow.FrameEdge + Variables.myWindow.MarginLeft + (intWave1 - Variables.myWindow.MinWave) * Variables.myWindow.ConverterX) * 1000;
            float y1 = (float)(Variables.myWindow.FrameEdge + (Variables.myWindow.DrawingHeight - Variables.myWindow.MarginBottom) + sngValue1 * Variables.myWindow.ConverterY) * 1000;

            float x2 = (float)(Variables.myWindow.FrameEdge + Variables.myWindow.MarginLeft + (intWave2 - Variables.myWindow.MinWave) * Variables.myWindow.ConverterX) * 1000;
            float y2 = (float)(Variables.myWindow.FrameEdge + (Variables.myWindow.DrawingHeight - Variables.myWindow.MarginBottom) + sngValue2 * Variables.myWindow.ConverterY) * 1000;

            objImage.DrawLine(myPan, x1, y1, x2, y2);
        }

        public static void Draw_Point(ref Graphics objImage, float sngMaxAbsorbance, ref Pen myPan, float intWave, float sngValue)
        {
            // Uses the same geometry as Draw_Line and overwrites the same shared converters, so
            // whichever of the two ran last sets the scale Draw_Curve_Absorbance uses.
            Variables.myWindow.DrawingWidth = Variables.myWindow.Width - 2 * Variables.myWindow.FrameEdge;
            Variables.myWindow.DrawingHeight = Variables.myWindow.Height - 2 * Variables.myWindow.FrameEdge;

            Variables.myWindow.ConverterX = (float)(Variables.myWindow.DrawingWidth - Variables.myWindow.MarginLeft - Variables.myWindow.MarginRight) / (float)(Variables.myWindow.MaxWave - Variables.myWindow.MinWave);
            Variables.myWindow.ConverterY = (float)(Variables.myWindow.MarginTop + Variables.myWindow.MarginBottom - Variables.myWindow.DrawingHeight) / sngMaxAbsorbance;

            float x1 = (float)(Variables.myWindow.FrameEdge + Variables.myWindow.MarginLeft + (intWave - Variables.myWindow.MinWave) * Variables.myWindow.ConverterX) * 1000;
            float y1 = (float)(Variables.myWindow.FrameEdge + (Variables.myWindow.DrawingHeight - Variables.myWindow.MarginBottom) + sngValue * Variables.myWindow.ConverterY) * 1000;

            // The disc is 5000 units across and centred on the point, which is 5 pixels under the
            // 0.001 scale.
            objImage.FillEllipse(myPan.Brush, x1 - 2500, y1 - 2500, 5000, 5000);
        }

        #region Clinical report file
        public static string Report_Loading()
        {
            Variables.nameCurrentMethod = MethodInfo.GetCurrentMethod().Name;
            LOG("Functions", Variables.nameCurrentMethod);

            string fileName = string.Empty;

            // A cancelled dialog gives an empty name; LastIndexOf then returns -1, Substring(0)
            // yields the whole empty string and neither extension matches, so an empty string
            // comes back. Only names ending in xls or xlsx, compared case-sensitively, are
            // returned.
            fileName = File_Open("Excel 2007|*.xlsx|Excel 2003|*.xls", Variables.mySystemInfo.Location);

            if ("xls" == fileName.Substring(fileName.LastIndexOf(".") + 1) ||
                "xlsx" == fileName.Substring(fileName.LastIndexOf(".") + 1))
            {
                return fileName;
            }
            else
            {
                return string.Empty;
            }
        }

        public static void Report_LoadFromExcel(string FileName)
        {
            LOG("Functions", "Report_LoadFromExcel");

            // CCE
            float source05mm = 0f;
            float source025mm = 0f;
            float source005mm = 0f;

            // A fresh DiagnosticInfo replaces any earlier report data; the acceptable deviations
            // come from the system spec, everything else from Sheet1.
            Variables.myReportData = new DiagnosticInfo();

            int i;
            int j;

            Variables.myReportData.acceptableStdDeviation05mm = Variables.mySystemInfo.SpecValue.acceptableStdDev05mm;
            Variables.myReportData.acceptableStdDeviation02mm = Variables.mySystemInfo.SpecValue.acceptableStdDev02mm;
            Variables.myReportData.acceptableStdDeviation005mm = Variables.mySystemInfo.SpecValue.acceptableStdDev005mm;

            Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.Application();
            Microsoft.Office.Interop.Excel.Workbook workbook;
            Microsoft.Office.Interop.Excel.Worksheet sheet;

            object miss = System.Reflection.Missing.Value;

            excelApp = new Microsoft.Office.Interop.Excel.Application();

            // The workbook is opened read-only (third argument true) and only the sheet named
            // Sheet1 is read.
            workbook = excelApp.Workbooks.Open(FileName,
                                    0, true, 5, "", "",
                                    true,
                                    Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "\t",
                                    false, false, 0, true, 1, 0);

            sheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Worksheets["Sheet1"];

            string strA;
            string strB;
            string strC;
            string strD;

            // Rows are scanned from 1 by the label in column A. The limit starts at 20 and becomes
            // Replicates + 9 once the Replicates row is read, so that row must come before the
            // rows it bounds.
            int rows = 20;
            long truncated;
            for (i = 1; i < rows; i++)
            {
                strA = "A" + i.ToString();
                strB = "B" + i.ToString();
                strC = "C" + i.ToString();
                strD = "D" + i.ToString();

                switch (sheet.get_Range(strA, strA).Value2.ToString())
                {
                    #region SerialNumber
                    case "SerialNumber":
                        Variables.myReportData.productSerialNumber = sheet.get_Range(strB, strB).Value2.ToString();
                        break;
                    #endregion

                    #region Detector S/N
                    case "Detector S/N":
                        Variables.myReportData.detectorSerialNumber = sheet.get_Range(strB, strB).Value2.ToString();
                        break;
                    #endregion

                    #region Replicates
                    case "Replicates":
                        // More than 10 replicates is capped at 10 because the absorbance arrays
                        // below hold 11 slots: index 0 for the sum and 1 to 10 for the readings.
                        Variables.myReportData.Replicates = Convert.ToInt32(sheet.get_Range(strB, strB).Value2);

                        if (Variables.myReportData.Replicates > 10)
                        {
                            Variables.myReportData.Replicates = 10;
                        }

                        rows = Variables.myReportData.Replicates + 9;
                        break;
                    #endregion

                    #region Light Instensity
                    case "Light Instensity":
                        // Light values are the integration times in us as Report_Create writes
                        // them, truncated by the cast and left-padded to five digits, as About
                        // shows them. B = 1500 and C = 250 give "01500" + "00250" = "0150000250".
                        truncated = (long)(Convert.ToSingle(sheet.get_Range(strB, strB).Value2));
                        strA = truncated.ToString().PadLeft(5, '0');

                        truncated = (long)(Convert.ToSingle(sheet.get_Range(strC, strC).Value2));
                        strB = truncated.ToString().PadLeft(5, '0');

                        Variables.myReportData.CCE = strA + strB;

                        break;
                    #endregion

                    #region Target
                    case "Target":
                        // intReportType selects which path-length columns are read: 0 reads B, C
                        // and D (0.5, 0.2 and 0.05 mm targets), 1 reads C and D, 2 reads C only
                        // and 3 reads B only; any other value reads nothing.
                        switch (Variables.intReportType)
                        {
                            case 0:
                                Variables.myReportData.targetAbsorbance05mm = Convert.ToSingle(sheet.get_Range(strB, strB).Value2);
                                Variables.myReportData.targetAbsorbance02mm = Convert.ToSingle(sheet.get_Range(strC, strC).Value2);
                                Variables.myReportData.targetAbsorbance005mm = Convert.ToSingle(sheet.get_Range(strD, strD).Value2);
                                break;
                            case 1:
                                Variables.myReportData.targetAbsorbance02mm = Convert.ToSingle(sheet.get_Range(strC, strC).Value2);
                                Variables.myReportData.targetAbsorbance005mm = Convert.ToSingle(sheet.get_Range(strD, strD).Value2);
                                break;
                            case 2:
                                Variables.myReportData.targetAbsorbance02mm = Convert.ToSingle(sheet.get_Range(strC, strC).Value2);
                                break;
                            case 3:
                                Variables.myReportData.targetAbsorbance05mm = Convert.ToSingle(sheet.get_Range(strB, strB).Value2);
                                break;
                        }
                        break;
                    #endregion

                    #region CCE
                    case "CCE":
                        // Each CCE factor is multiplied by 1000, truncated and padded to four
                        // digits, and the codes are prefixed to the light code with a dash, so the
                        // Light Instensity row must come first. With type 0, factors 1.25, 0.5 and
                        // 0.125 and light code 0150000250, the result is 125005000125-0150000250.
                        switch (Variables.intReportType)
                        {
                            case 0:
                                source05mm = Convert.ToSingle(sheet.get_Range(strB, strB).Value2);
                                source025mm = Convert.ToSingle(sheet.get_Range(strC, strC).Value2);
                                source005mm = Convert.ToSingle(sheet.get_Range(strD, strD).Value2);

                                truncated = (long)(1000 * source05mm);
                                strA = truncated.ToString().PadLeft(4, '0');

                                truncated = (long)(1000 * source025mm);
                                strB = truncated.ToString().PadLeft(4, '0');

                                truncated = (long)(1000 * source005mm);
                                strC = truncated.ToString().PadLeft(4, '0');

                                Variables.myReportData.CCE = strA + strB + strC + "-" + Variables.myReportData.CCE;
                                break;
                            case 1:
                                source025mm = Convert.ToSingle(sheet.get_Range(strC, strC).Value2);
                                source005mm = Convert.ToSingle(sheet.get_Range(strD, strD).Value2);

                                truncated = (long)(1000 * source025mm);
                                strA = truncated.ToString().PadLeft(4, '0');

                                truncated = (long)(1000 * source005mm);
                                strB = truncated.ToString().PadLeft(4, '0');

                                Variables.myReportData.CCE = strA + strB + "-" + Variables.myReportData.CCE;
                                break;
                            case 2:
                                source025mm = Convert.ToSingle(sheet.get_Range(strC, strC).Value2);

                                truncated = (long)(1000 * source025mm);
                                strA = truncated.ToString().PadLeft(4, '0');

                                Variables.myReportData.CCE = strA + "-" + Variables.myReportData.CCE;
                                break;
                            case 3:
                                source05mm = Convert.ToSingle(sheet.get_Range(strB, strB).Value2);

                                truncated = (long)(1000 * source05mm);
                                strA = truncated.ToString().PadLeft(4, '0');

                                Variables.myReportData.CCE = strA + "-" + Variables.myReportData.CCE;
                                break;
                        }
                        break;
                    #endregion

                    #region Record No.
                    case "Record No.":
                        // Index 0 of each array collects the sum of the replicates and indexes 1
                        // to Replicates hold each reading, the layout Diagnostic_Analysis reads.
                        Variables.myReportData.absorbance05mm = new float[11];
                        Variables.myReportData.absorbance02mm = new float[11];
                        Variables.myReportData.absorbance005mm = new float[11];

                        for (j = 1; j <= Variables.myReportData.Replicates; j++)
                        {
                            // The data rows follow the Record No. row; advancing the outer counter
                            // i here makes the label scan resume after them instead of reading the
                            // numbers as labels.
                            i++;
                            strB = "B" + i.ToString();
                            strC = "C" + i.ToString();
                            strD = "D" + i.ToString();

                            switch (Variables.intReportType)
                            {
                                case 0:
                                    Variables.myReportData.absorbance05mm[j] = Convert.ToSingle(sheet.get_Range(strB, strB).Value2);
                                    Variables.myReportData.absorbance05mm[0] += Variables.myReportData.absorbance05mm[j];

                                    Variables.myReportData.absorbance02mm[j] = Convert.ToSingle(sheet.get_Range(strC, strC).Value2);
                                    Variables.myReportData.absorbance02mm[0] += Variables.myReportData.absorbance02mm[j];

                                    Variables.myReportData.absorbance005mm[j] = Convert.ToSingle(sheet.get_Range(strD, strD).Value2);
                                    Variables.myReportData.absorbance005mm[0] += Variables.myReportData.absorbance005mm[j];
                                    break;
                                case 1:
                                    Variables.myReportData.absorbance02mm[j] = Convert.ToSingle(sheet.get_Range(strC, strC).Value2);
                                    Variables.myReportData.absorbance02mm[0] += Variables.myReportData.absorbance02mm[j];

                                    Variables.myReportData.absorbance005mm[j] = Convert.ToSingle(sheet.get_Range(strD, strD).Value2);
                                    Variables.myReportData.absorbance005mm[0] += Variables.myReportData.absorbance005mm[j];
                                    break;
                                case 2:
                                    Variables.myReportData.absorbance02mm[j] = Convert.ToSingle(sheet.get_Range(strC, strC).Value2);
                                    Variables.myReportData.absorbance02mm[0] += Variables.myReportData.absorbance02mm[j];
                                    break;
                                case 3:
                                    Variables.myReportData.absorbance05mm[j] = Convert.ToSingle(sheet.get_Range(strB, strB).Value2);
                                    Variables.myReportData.absorbance05mm[0] += Variables.myReportData.absorbance05mm[j];
                                    break;
                            }
                        }
                        break;
                        #endregion
                }
            }

            // The statistics are computed before the workbook is closed, from the values already
            // copied into myReportData.
            Diagnostic_Analysis();

            //Saves and closes the file.
            workbook.Close(true, miss, miss);

            // Quit ends the Excel instance and Release_Object then releases the runtime's COM
            // reference to it.
            excelApp.Quit();

            Release_Object(excelApp);
        }

        private static void Diagnostic_Analysis()
        {
            Variables.nameCurrentMethod = MethodInfo.GetCurrentMethod().Name;
            LOG("Functions", Variables.nameCurrentMethod);

            float averageAbsorbance05mm;
            float averageAbsorbance02mm;
            float averageAbsorbance005mm;

            float info05mm = 0f;
            float info02mm = 0f;
            float info005mm = 0f;

            int replicates = Variables.myReportData.Replicates;
            int i;

            // Each mean is the sum in slot 0 divided by Replicates. With Replicates 0 the float
            // division gives NaN rather than throwing. Arrays not filled for the current report
            // type stay at zero and give a mean and deviation of 0.
            averageAbsorbance05mm = Variables.myReportData.absorbance05mm[0] / replicates;
            averageAbsorbance02mm = Variables.myReportData.absorbance02mm[0] / replicates;
            averageAbsorbance005mm = Variables.myReportData.absorbance005mm[0] / replicates;

            // The deviation is the population form, dividing by n rather than n - 1. Readings 0.9,
            // 1.0 and 1.1 give mean 1.0, squared deviations summing to 0.02, and sqrt(0.02 / 3),
            // about 0.0816.
            for (i = 1; i <= replicates; i++)
            {
                info05mm = info05mm + Convert.ToSingle(Math.Pow(Variables.myReportData.absorbance05mm[i] - averageAbsorbance05mm, 2));
                info02mm = info02mm + Convert.ToSingle(Math.Pow(Variables.myReportData.absorbance02mm[i] - averageAbsorbance02mm, 2));
                info005mm = info005mm + Convert.ToSingle(Math.Pow(Variables.myReportData.absorbance005mm[i] - averageAbsorbance005mm, 2));
            }

            Variables.myReportData.measurementStdDeviation05mm = Convert.ToSingle(Math.Sqrt(info05mm / replicates));
            Variables.myReportData.measurementStdDeviation02mm = Convert.ToSingle(Math.Sqrt(info02mm / replicates));
            Variables.myReportData.measurementStdDeviation005mm = Convert.ToSingle(Math.Sqrt(info005mm / replicates));

            Variables.myReportData.averageAbsorbance05mm = averageAbsorbance05mm;
            Variables.myReportData.averageAbsorbance02mm = averageAbsorbance02mm;
            Variables.myReportData.averageAbsorbance005mm = averageAbsorbance005mm;
        }
        
        public static string Report_CheckStatus(string FileName)
        {
            LOG("Functions", "Report_CheckStatus");

            Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.Application();
            Microsoft.Office.Interop.Excel.Workbook workbook;
            Microsoft.Office.Interop.Excel.Worksheet sheet;

            object miss = System.Reflection.Missing.Value;

            workbook = excelApp.Workbooks.Open(FileName,
                                    0, true, 5, "", "",
                                    true,
                                    Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "\t",
                                    false, false, 0, true, 1, 0);

            sheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Worksheets["Sheet1"];

            string result = string.Empty;

            // Builds a three-character flag string from cells B10, C10 and D10, one character
            // each, "1" for a non-empty cell and "0" otherwise. With B10 and C10 filled and D10
            // blank the result is 110.
            if(sheet.get_Range("B10", "B10").Value2 != null)
            {
                result = "1";    
            }
            else
            {
                result = "0";
            }

            if (sheet.get_Range("C10", "C10").Value2 != null)
            {
                result = result + "1";
            }
            else
            {
                result = result + "0";
            }

            if (sheet.get_Range("D10", "D10").Value2 != null)
            {
                result = result + "1";
            }
            else
            {
                result = result + "0";
            }

            //Saves and closes the file.
            workbook.Close(true, miss, miss);
            excelApp.Quit();
            Release_Object(excelApp);

            return result;
        }
        #endregion

        public static string File_Open(string strFilter, string strInitialDirectory)
        {
            string file = "";
            OpenFileDialog opendialog = new OpenFileDialog();

            opendialog.InitialDirectory = strInitialDirectory;
            opendialog.Filter = strFilter;
            opendialog.FilterIndex = 1;
            // RestoreDirectory puts the process's current directory back after the dialog closes,
            // so picking a file does not change relative paths elsewhere.
            opendialog.RestoreDirectory = true;

            if (opendialog.ShowDialog() == DialogResult.OK)
            {
                string[] filename = opendialog.FileName.Split("".ToCharArray());
                file = filename[0];
            }

            // The dialog's FileName is returned whether or not OK was pressed; a dialog cancelled
            // with no file name yields an empty string, which Report_Loading turns into its own
            // empty result.
            file = opendialog.FileName;
            opendialog = null;

            return file;
        }

        #region Control Releated
        public static void Release_Object(object obj)
        {
            try
            {
                // Decrements the runtime wrapper's reference count on the COM object; an argument
                // that is not a COM object throws ArgumentException, which is swallowed.
                // GC.Collect in finally runs a full collection on every call.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                obj = null;
            }
            catch (Exception)
            {
                obj = null;
            }
            finally
            {
                GC.Collect();
            }
        }

        public static bool IsPresent(TextBox obj, string name)
        {
            // Only an exactly empty string fails; whitespace counts as present. On failure the box
            // gets focus so the user can type straight into it.
            if (obj.Text == "")
            {
                Microsoft.VisualBasic.Interaction.Beep();
                MessageBox.Show(name + " is a required field.", "Entry Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                obj.Select();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Do measure and get datas, when measure is done and clear the background noise.
        /// </summary>
        /// <param name="scanType">17 -> Blank && 18 -> Measure</param>
        /// <param name="integrationTimeMicroseconds"></param>
        /// <param name="boxcarWidth"></param>
        /// <param name="scansToAverage"></param>
        public static bool DataScan_Measure(int scanType, int integrationTimeMicroseconds, int boxcarWidth, int scansToAverage)
        {
            Variables.nameCurrentMethod = MethodInfo.GetCurrentMethod().Name;
            LOG("Functions", Variables.nameCurrentMethod);

            // Unlike wrapper_getSpectrum, no integration-time range or serial number check is made
            // before these settings are applied.
            Variables.wrapper.setIntegrationTime(0, integrationTimeMicroseconds);
            Variables.wrapper.setBoxcarWidth(0, boxcarWidth);
            Variables.wrapper.setScansToAverage(0, scansToAverage);
            Variables.wrapper.setCorrectForElectricalDark(0, 1);
            Variables.wrapper.setCorrectForDetectorNonlinearity(0, 1);
          
            // The noise must be acquied, each time with light off.
            LOG("Get background noise.");
            Variables.tempDataNoise = null;
            Variables.tempDataNoise = Variables.wrapper.getSpectrum(0);

            int i = 0;

            // Enable pulse (turn the light on).
            Variables.wrapper.setStrobeEnable(0, 1);
            // The lit read goes into Variables.pixels after a 100 ms wait with the strobe enabled.
            Thread.Sleep(100);
            Variables.pixels = Variables.wrapper.getSpectrum(0);

            //TUrn off strobe light.
            Variables.wrapper.setStrobeEnable(0, 0);
            // One more read is taken with the strobe off and its result is not kept.
            Variables.wrapper.getSpectrum(0);

            LOG("Functions", "Transfering data.");

            // Any scanType other than BLANK_SCAN is handled as a measurement.
            if (scanType == Variables.BLANK_SCAN)
            {
                // A blank scan allocates a new tempDataBlank of DataSize elements, each holding
                // lit minus dark counts for that pixel.
                Variables.tempDataBlank = new double[Variables.DataSize];

                for (i = 0; i < Variables.DataSize; i++)
                {
                    Variables.tempDataBlank[i] = Variables.pixels[i] - Variables.tempDataNoise[i];
                }
            }
            else  // scanType == 18
            {
                //Computes net data.
                for (i = 0; i < Variables.DataSize; i++)
                {
                    // A measurement needs a blank from an earlier blank scan in tempDataBlank, and
                    // tempDataMeasure and tempDataAbsorbance allocated with at least DataSize
                    // elements. Blank 1000, lit 600 and dark 100 give net 500 and absorbance
                    // log10(1000 / 500), about 0.301.
                    Variables.tempDataMeasure[i] = Variables.pixels[i] - Variables.tempDataNoise[i];
                    Variables.tempDataAbsorbance[i] = Get_Absorbance(Variables.tempDataBlank[i], Variables.tempDataMeasure[i]);
                }
            }
            
            // Returns true on every path that does not throw; callers get no failure signal from
            // the return value.
            return true;
        }

        public static void Apply_Control_Parameters()
        {
            // Copies the calibration cubic into Variables.archiveCurve, which WavelengthToPixel
            // and PixelToWavelength read, and sets DataSize to the device's pixel count, the bound
            // those lookups use.
            Variables.archiveCurve.Coefficient_1 = Variables.Coefficient_1;
            Variables.archiveCurve.Coefficient_2 = Variables.Coefficient_2;
            Variables.archiveCurve.Coefficient_3 = Variables.Coefficient_3;
            Variables.archiveCurve.Intercept = Variables.Intercept;
            Variables.archiveCurve.DataSize = Variables.wrapper.getNumberOfPixels(0);
        }
        #endregion

        #region Log
        /// <summary>
        /// Write log with class name to log file.
        /// </summary>
        /// <param name="log">log message</param>
        public static void LOG(string log)
        {
            if (m_isAccessDenied)
            {
                return;
            }

            // The log lives in log.txt under the all-users application data folder, in a subfolder
            // per company name and product name.
            string allUserDataPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);

            string strCompany = Application.CompanyName;
            string strProductName = Application.ProductName;

            string strFolderPath;

            strFolderPath = Path.Combine(allUserDataPath, strCompany, strProductName);

            // The prefix holds minutes, seconds and milliseconds only, with no hour or date,
            // followed by the class name from Variables.nameCurrentClass; a line reads like
            // 07:05.042  [Functions] followed by the message.
            log = DateTime.Now.Minute.ToString().PadLeft(2, '0') + ":" +
                        DateTime.Now.Second.ToString().PadLeft(2, '0') + "." +
                        DateTime.Now.Millisecond.ToString().PadLeft(3, '0') + "  " +
                        "[" + Variables.nameCurrentClass + "] " + log;

            try
            {
                // A folder that can't be created switches logging off like a failed write.
                Directory.CreateDirectory(strFolderPath);
                // FileMode.Append creates the file if it is absent; the file is opened and closed
                // on every call, so no handle stays open between messages.
                FileStream fileStream = File.Open(Path.Combine(strFolderPath, "log.txt"), FileMode.Append);
                StreamWriter logWriter = new StreamWriter(fileStream);

                Console.WriteLine(log);
                logWriter.WriteLine(log);

                logWriter.Close();
                fileStream.Close();
            }
            catch (Exception)
            {
                // Any failure, from folder creation to the write itself, sets the flag that turns
                // every later log call into an immediate return.
                m_isAccessDenied = true;
            }
        }

        public static void LOG(string className, string log)
        {
            if (m_isAccessDenied)
            {
                return;
            }

            string allUserDataPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);

            string strCompany = Application.CompanyName;
            string strProductName = Application.ProductName;

            string strFolderPath;

            strFolderPath = Path.Combine(allUserDataPath, strCompany, strProductName);

            // Same as the one-argument overload except that the bracketed name comes from
            // className rather than Variables.nameCurrentClass.
            log = DateTime.Now.Minute.ToString().PadLeft(2,'0') + ":" +
                        DateTime.Now.Second.ToString().PadLeft(2,'0') + "." +
                        DateTime.Now.Millisecond.ToString().PadLeft(3,'0') + "  " +
                        "[" + className + "] " + log;

            try
            {
                // A folder that can't be created switches logging off like a failed write.
                Directory.CreateDirectory(strFolderPath);
                FileStream fileStream = File.Open(Path.Combine(strFolderPath, "log.txt"), FileMode.Append);
                StreamWriter logWriter = new StreamWriter(fileStream);

                Console.WriteLine(log);
                logWriter.WriteLine(log);

                logWriter.Close();
                fileStream.Close();
            }
            catch (Exception)
            {
                m_isAccessDenied = true;
            }
        }

        public static void LOG(DateTime timestamp, string log)
        {
            if (m_isAccessDenied)
            {
                return;
            }

            string allUserDataPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);

            string strCompany = Application.CompanyName;
            string strProductName = Application.ProductName;

            string strFolderPath;
            string logPath;

            strFolderPath = Path.Combine(allUserDataPath, strCompany, strProductName);
            logPath = Path.Combine(strFolderPath, "log.txt");

            // Rotation happens only when the file is over 1,000,000 bytes and the message is
            // exactly App started!, so that line begins a fresh log.txt. The old file is renamed
            // to its last write time formatted yyyyMMddhhmmss, a 12-hour clock, plus .bak.
            if (File.Exists(logPath))
            {
                FileInfo fInfo = new FileInfo(logPath);
                DateTime fileDateTime;
                string extendName;

                if (fInfo.Length > 1000000 && 
                    "App started!" == log)
                {
                    fileDateTime = fInfo.LastWriteTime;
                    extendName = fileDateTime.ToString("yyyyMMddhhmmss");
                    extendName = Path.Combine(strFolderPath, extendName + ".bak");

                    try
                    {
                        // If the rename fails, for example because a backup with that name already
                        // exists, the error is shown and the entry is still appended to the old
                        // file.
                        File.Move(fInfo.FullName, extendName);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }

            try
            {
                // A folder that can't be created switches logging off like a failed write.
                Directory.CreateDirectory(strFolderPath);
                // This overload prefixes a newline and the given timestamp in its default string
                // form instead of the minutes-seconds prefix the other overloads use.
                log = "\n" + timestamp + "  " + log;

                FileStream fileStream = File.Open(logPath, FileMode.Append);
                StreamWriter logWriter = new StreamWriter(fileStream);

                Console.WriteLine(log);
                logWriter.WriteLine(log);

                // Messages containing End are followed by a blank line, which separates one run
                // from the next in the file.
                if (log.Contains("End"))
                {
                    logWriter.WriteLine("");
                }

                logWriter.Close();
                fileStream.Close();
            }
            catch (Exception)
            {
                m_isAccessDenied = true;
            }
        }
        #endregion

        #region Time Related
        public static int Diff_Time(DateInterval _type, DateTime _time)
        {
            // DateAndTime.DateDiff counts the interval boundaries crossed from _time up to now,
            // with weeks starting on Sunday and the first week being the one holding January 1;
            // the long result is cast to int.
            long result = DateAndTime.DateDiff(_type, _time, DateTime.Now,
                                                FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1);

            return (int)result;
        }

        public static string Elapse(DateTime _time)
        {
            // Splits the seconds since _time into hours, minutes and seconds; 3725 seconds gives
            // 1, 2 and 5 and the text 01 : 02 : 05. Hours are padded to two digits but not capped,
            // so 100 hours prints as 100.
            int delta = Diff_Time(DateInterval.Second, _time);

            int hour;
            int minute;
            int second;

            hour = delta / 3600;
            minute = (delta - 3600 * hour) / 60;
            second = delta - 3600 * hour - 60 * minute;

            string str = hour.ToString().PadLeft(2, '0');
            str = str + " : " + minute.ToString().PadLeft(2, '0');
            str = str + " : " + second.ToString().PadLeft(2, '0');

            return str;
        }
        #endregion

        #region System Settings
        public static void SystemConfiguration_SetDefault(string _assemblyName)
        {
            LOG("Function", "SystemConfiguration_SetDefault");

            // Resets the control parameters to fixed defaults: CCE factors of 1.0, 10000 for both
            // integration times, today's date for calibration and manufacture, and fixed version
            // numbers.
            Variables.controlParameter.CCE02mm = 1.0f;
            Variables.controlParameter.CCE05mm = 1.0f;
            Variables.controlParameter.CCE005mm = 1.0f;
            Variables.controlParameter.CCECuvette = 1.0f;
            Variables.controlParameter.continuousStrobeDelay = 5000;
            Variables.controlParameter.ControlVersion = 605;
            Variables.controlParameter.DateCalibrated = DateTime.Today;
            Variables.controlParameter.DateManufactured = DateTime.Today;
            Variables.controlParameter.FirmwareVersion = "1.4.1";
            Variables.controlParameter.IntegrationTime360 = 10000;
            Variables.controlParameter.IntegrationTime850 = 10000;
            Variables.controlParameter.isAutoDetectMode = false;
            Variables.controlParameter.PCBVersion = 61;
            
            // The assembly name picks the model name and number; three names are recognised and
            // any other falls through to the default pair.
            switch (_assemblyName)
            { 
                case "Welsalor100":
                    Variables.strModelName = "Welsalor";
                    Variables.strModelNumber = "P100B";
                    break;

                case "SMA5000":
                    Variables.strModelName = "Alrevex";
                    Variables.strModelNumber = "SMA5000B";
                    break;

                 case "MD3000":
                    Variables.strModelName = "Torviren";
                    Variables.strModelNumber = "MD3000B";
                    break;

                default:
                    Variables.strModelName = "Galtadex";
                    Variables.strModelNumber = "Q6000B";
                    break;
            }

            Variables.controlParameter.SystemModelName = Variables.strModelName;
            Variables.controlParameter.SystemModelNumber = Variables.strModelNumber;
            Variables.controlParameter.SystemSerialNumber = "100000";
            Variables.controlParameter.targetAbsorbance_1mm = 0.674f;
            Variables.controlParameter.waveBeingShifted = 0;

            // engineerData's light integration times are copied from the defaults just set, so
            // both stay in step after a reset.
            Variables.engineerData.lightIntegrationTime360 = Variables.controlParameter.IntegrationTime360;
            Variables.engineerData.lightIntegrationTime850 = Variables.controlParameter.IntegrationTime850;
        }
        #endregion

        #region Export curve data
        public static bool ExportCurve(string destPath, ArchiveCurve curveInfo)
        {
            bool isExported = true;
            int indexPixel = 0;
            string contentLine = string.Empty;
            // FileMode.Create overwrites an existing file; the stream is opened before the try, so
            // a bad path throws to the caller instead of returning false.
            FileStream fileStream = new FileStream(destPath, FileMode.Create);
            StreamWriter writer = new StreamWriter(fileStream);

            try
            {
                LOG("Export Curve", "Writing data to: " + destPath);

                // The header is one "Name, value" line per field, written as comma-separated text
                // ahead of the data rows.
                contentLine = "SampleID, " + curveInfo.SampleName + "_" + curveInfo.SampleID.ToString();
                writer.WriteLine(contentLine);

                contentLine = "Date, " + curveInfo.Acquisition_Date.ToString();
                writer.WriteLine(contentLine);

                contentLine = "Module, " + curveInfo.Acquisition_Module;
                writer.WriteLine(contentLine);

                contentLine = "Mod, " + curveInfo.Acquisition_Mod;
                writer.WriteLine(contentLine);

                contentLine = "Sample Type, " + curveInfo.SampleType;
                writer.WriteLine(contentLine);

                contentLine = "Type Value, " + curveInfo.SampleTypeValue.ToString();
                writer.WriteLine(contentLine);

                contentLine = "Baseline, " + curveInfo.Baseline.ToString();
                writer.WriteLine(contentLine);

                // The values come from Variables.myCurveArray, not from curveInfo, so they belong
                // to whichever curve the display code last placed there; one line is written per
                // whole wavelength from MinWave to MaxWave.
                for (int i = Variables.myWindow.MinWave; i <= Variables.myWindow.MaxWave; i++)
                {
                    indexPixel = WavelengthToPixel(i);
                    contentLine = i.ToString() + ", " + Variables.myCurveArray[indexPixel];
                    writer.WriteLine(contentLine);
                }
            }
            catch (Exception ex)
            {
                LOG("Err: Export Curve", ex.Message + "\r" + ex.StackTrace);
                MessageBox.Show(ex.Message, "Err: Export Curve", MessageBoxButtons.OK, MessageBoxIcon.Error);
                isExported = false;
            }
            finally
            {
                // Writer and stream are closed on both the success and the error path before the
                // result is returned.
                writer.Close();
                fileStream.Close();
            }

            return isExported;
        }
        #endregion

        #region Measurement Session
        public static bool IsAllowed_DoMeasure(int times)
        {
            Variables.nameCurrentMethod = MethodInfo.GetCurrentMethod().Name;
            LOG("Functions", Variables.nameCurrentMethod);

            // The measurement is refused unless the remaining count exceeds times. With 100
            // allowed and 98 performed, times 2 leaves 0 and is refused, while times 1 leaves 1
            // and is allowed.
            if (Variables.numberMeasurementsAllowed - Variables.numberMeasurementsPreformed - times <= 0)
            {
                string err = "An unexpected error has occurred.\r\r";
                err += "Please contact your service representative for assistance.";

                MessageBox.Show(err, "Error Code: 1050", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Update the number of measurements preformed (stored in the registry).
        /// </summary>
        public static void RegKey_Update()
        {
            Variables.nameCurrentMethod = MethodInfo.GetCurrentMethod().Name;
            LOG("Functions", Variables.nameCurrentMethod);

            try
            {
                // Stores the performed count under HKEY_CURRENT_USER\Software\ plus the model
                // name, as a value named after the USB serial number. The subkey is only opened,
                // never created, so nothing is written when it is missing, and any registry error
                // is swallowed by the empty catch.
                Microsoft.Win32.RegistryKey localKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software", true);
                Microsoft.Win32.RegistryKey currentKey;

                string registryName = Variables.controlParameter.SystemModelName;
                string registryValue = Variables.engineerData.usbSerialNumber;

                if ((currentKey = localKey.OpenSubKey(registryName, true)) != null)
                {
                    currentKey.SetValue(registryValue, Variables.numberMeasurementsPreformed);
                }
            }
            catch
            {
            }
        }
        #endregion

        #region Data Presentation
        public static void DataPresentation_Refresh_Curve(int curveID, int numberRecords, bool isMultiLine,
                                                        Panel msgBoard, PictureBox spectrum, DataGridView table)
        {
            Variables.nameCurrentMethod = MethodInfo.GetCurrentMethod().Name;

            // With no records nothing is drawn and the picture box keeps its current image.
            if (numberRecords == 0)
            {
                return;
            }

            // Drawing goes onto a copy of the blank background scaled by 0.001, so the times-1000
            // coordinates from Draw_Curve_Absorbance land on whole pixels.
            Bitmap bmpLocal = new Bitmap(Variables.bgImage_Blank);
            Graphics objImage = Graphics.FromImage(bmpLocal);
            objImage.ResetTransform();
            objImage.ScaleTransform(0.001f, 0.001f);

            Pen myPan = new Pen(Brushes.Blue);
            myPan.Width = 1;
            myPan.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;

            // Single mode draws curveID's Data_1 in black; multi mode draws each checked record in
            // its own colour.
            if (!isMultiLine)
            {
                Variables.myCurveArray = Variables.curveDictionary[curveID].Data_1;
                myPan.Color = Color.Black;

                Functions.Draw_Curve_Absorbance(objImage, myPan);
            }
            else
            {
                msgBoard.Visible = true;
                msgBoard.BringToFront();

                foreach (Label label in msgBoard.Controls)
                {
                    if (label.Name == "lblAction")
                    {
                        label.Text = "Loading curves,  please wait . . .";
                    }

                    if (label.Name == "lblScanType")
                    {
                        label.Visible = false;
                    }
                }

                // DoEvents lets the message panel paint before the drawing loop, which can take a
                // while with many curves.
                Application.DoEvents();
                
                int index = 0;
                int i;

                for (i = 1; i <= numberRecords; i++)
                {
                    // Grid row 0 holds the newest record, so record i is expected at row
                    // numberRecords - i; it is drawn only if that row's column 2 holds i and its
                    // check box in column 0 is ticked.
                    index = numberRecords - i;
                    int recordIndex = Convert.ToInt32(table.Rows[index].Cells[2].Value);

                    if (recordIndex == i && Convert.ToBoolean(table.Rows[index].Cells[0].Value))
                    {
                        Variables.myCurveArray = Variables.curveDictionary[i].Data_1;
                        // The channels are (125i) mod 255, (55i) mod 255 and (135i) mod 255, the
                        // formula DataPresentation_Refresh_Data uses for the row's colour swatch;
                        // record 3 gives 120, 165 and 150.
                        myPan.Color = Color.FromArgb(125 * (i) % 255, 55 * (i) % 255, 135 * (i) % 255);
                        
                        Functions.Draw_Curve_Absorbance(objImage, myPan);
                    }
                }

                msgBoard.Visible = false;
            }

            // The finished bitmap becomes the shared chart image and is shown in the picture box.
            Variables.bgImage_Chart = bmpLocal;
            spectrum.Image = Variables.bgImage_Chart;
        }

        public static bool DataPresentation_Refresh_Data
            (int curveID, int numberRecords, int wave, Panel pnlData, DataGridView gridRecord,
            string nameDye1, string nameDye2, Form master)
        {
            Variables.nameCurrentMethod = MethodInfo.GetCurrentMethod().Name;
            // Values are read from the current archiveCurve's Data_1, which also becomes
            // myCurveArray for later drawing or export.
            Variables.myCurveArray = Variables.archiveCurve.Data_1;

            double dA;
            double dA_230 = 0.0;
            double dA_260 = 0.0;
            double dA_280 = 0.0;
            double dA_350 = 0.0;
            double dA_600 = 0.0;
            double dRatio1 = 0.0;
            double dRatio2 = 0.0;
            double dConcentration = 0.0;

            // Pixels for the chosen wavelength and the fixed 230, 260, 280, 350 and 600 marks are
            // looked up once; every absorbance is rounded to three decimals before the ratios are
            // formed.
            int intPixel = WavelengthToPixel(wave);
            int intWave_Dye1 = 260;
            int intWave_Dye2 = 260;
            int intPixel_230 = WavelengthToPixel(230);
            int intPixel_260 = WavelengthToPixel(260);
            int intPixel_280 = WavelengthToPixel(280);
            int intPixel_350 = WavelengthToPixel(350);
            int intPixel_600 = WavelengthToPixel(600);
            long lngExtinction;
            double dAbsDye1 = 0.0;
            double dAbsDye2 = 0.0;
            float sngFluorescenceDye1 = 0.0f;
            float sngFluorescenceDye2 = 0.0f;
            int i;

            dA = Math.Round(Variables.myCurveArray[intPixel], 3);
            dA_230 = Math.Round(Variables.myCurveArray[intPixel_230], 3);
            dA_260 = Math.Round(Variables.myCurveArray[intPixel_260], 3);
            dA_280 = Math.Round(Variables.myCurveArray[intPixel_280], 3);
            dA_350 = Math.Round(Variables.myCurveArray[intPixel_350], 3);
            dA_600 = Math.Round(Variables.myCurveArray[intPixel_600], 3);
            // Ratios are 260/230 and 260/280; a zero denominator gives infinity or NaN in double
            // arithmetic rather than an exception.
            dRatio1 = Math.Round(dA_260 / dA_230, 3);
            dRatio2 = Math.Round(dA_260 / dA_280, 3);

            // The dye name is looked up in strDyeArray; after the break i still indexes the
            // matched entry, which supplies the extinction. The dye absorbance is divided by 10
            // before Get_Fluorescence, so 0.5 with extinction 250000 gives 40 times 0.05 = 2.0.
            if (nameDye1 != "None")
            {
                for (i = 0; i < Variables.strDyeArray.Length; i++)
                {
                    if (Variables.strDyeArray[i].name == nameDye1)
                    {
                        intWave_Dye1 = Variables.strDyeArray[i].wave;
                        break;
                    }
                }

                intPixel = Functions.WavelengthToPixel(intWave_Dye1);
                dAbsDye1 = Math.Round(Variables.myCurveArray[intPixel], 3);
                lngExtinction = Variables.strDyeArray[i].extinction;
                sngFluorescenceDye1 = Functions.Get_Fluorescence(dAbsDye1/10, lngExtinction);
                sngFluorescenceDye1 = (float)Math.Round(sngFluorescenceDye1, 3);
            }

            // The same lookup and calculation for the second dye, leaving its values at 0 when the
            // name is None.
            if (nameDye2 != "None")
            {
                for (i = 0; i < Variables.strDyeArray.Length; i++)
                {
                    if (Variables.strDyeArray[i].name == nameDye2)
                    {
                        intWave_Dye2 = Variables.strDyeArray[i].wave;
                        break;
                    }
                }

                intPixel = Functions.WavelengthToPixel(intWave_Dye2);
                dAbsDye2 = Math.Round(Variables.myCurveArray[intPixel], 3);
                lngExtinction = Variables.strDyeArray[i].extinction;
                sngFluorescenceDye2 = Functions.Get_Fluorescence(dAbsDye2 / 10, lngExtinction);
                sngFluorescenceDye2 = (float)Math.Round(sngFluorescenceDye2, 3);
            }

            // The form name picks the absorbance that drives the concentration: 600 for the cell
            // screen, 260 for DNA and microarray, 280 for the protein screens and 350 for UV-Vis;
            // any other name leaves convertOD at its starting value of 260.
            double convertOD = 260;

            switch (master.Name)
            {
                case "formCell":
                    convertOD = dA_600;
                    break;
                case "formMicroArray":
                case "frmDNA":
                    convertOD = dA_260;
                    break;
                case "formLabeledProteins":
                case "formProA280":
                    convertOD = dA_280;
                    break;
                case "formUV_VIS":
                    convertOD = dA_350;
                    break;
                default:
                    break;
            }

            // A recommendation is raised when the reading falls outside the range of the
            // acquisition mode: Cuvette at or above twice convertTo_10mm, High Concentration below
            // 60, Normal at or above 60; any other mode never raises one.
            bool showRecommendation = false;

            if (Variables.archiveCurve.Acquisition_Mod == "Cuvette")
            {
                if (convertOD >=  2 * Variables.convertTo_10mm)
                {
                    showRecommendation = true;
                }
            }
            else if (Variables.archiveCurve.Acquisition_Mod == "High Concentration")
            {
                if (convertOD < 60)
                {
                    showRecommendation = true;
                }
            }
            else if (Variables.archiveCurve.Acquisition_Mod == "Normal")
            {
                if (convertOD >= 60)
                {
                    showRecommendation = true;
                }
            }

            // sample concentration
            dConcentration = Math.Round(convertOD * Variables.archiveCurve.SampleTypeValue, 3);

            // Concentration is convertOD times the sample type's factor, and in Cuvette mode also
            // times the dilution rate; OD 1.5 with factor 50 gives 75, or 150 with dilution 2.
            if (Variables.archiveCurve.Acquisition_Mod == "Cuvette")
            {
                dConcentration = dConcentration * Variables.dilutionRate;
            }

            dConcentration = Math.Round(dConcentration, 3);

            // Text boxes are matched by name, so each screen fills only the fields it has; sample
            // name, ID and type are filled only when viewing history.
            foreach (Control control in pnlData.Controls)
            {
                switch (control.Name)
                {
                    case "txtAbsorbance":
                        control.Text = string.Format("{0:F3}", dA);
                        break;
                    case "txtAbsorbance_230":
                        control.Text = string.Format("{0:F3}", dA_230);
                        break;
                    case "txtAbsorbance_260":
                        control.Text = string.Format("{0:F3}", dA_260);
                        break;
                    case "txtAbsorbance_280":
                        control.Text = string.Format("{0:F3}", dA_280);
                        break;
                    case "txtAbsorbance_350":
                        control.Text = string.Format("{0:F3}", dA_350);
                        break;
                    case "txtAbsorbance_600":
                        control.Text = string.Format("{0:F3}", dA_600);
                        break;
                    case "txtAbsorbance_260vs230":
                        control.Text = string.Format("{0:F3}", dRatio1);
                        break;
                    case "txtAbsorbance_260vs280":
                        control.Text = string.Format("{0:F3}", dRatio2);
                        break;
                    case "txtConcentration":
                        control.Text = string.Format("{0:F3}", dConcentration);
                        break;
                    case "txtAbsorbance_Dye1":
                        control.Text = string.Format("{0:F3}", dAbsDye1);
                        break;
                    case "txtConcentration_Dye1":
                        control.Text = string.Format("{0:F3}", sngFluorescenceDye1);
                        break;
                    case "txtAbsorbance_Dye2":
                        control.Text = string.Format("{0:F3}", dAbsDye2);
                        break;
                    case "txtConcentration_Dye2":
                        control.Text = string.Format("{0:F3}", sngFluorescenceDye2);
                        break;
                    case "txtSampleID":
                        if (Variables.viewHistory)
                        {
                            control.Text = Variables.archiveCurve.SampleName;
                        }
                        break;
                    case "txtIDNumber":
                        if (Variables.viewHistory)
                        {
                            control.Text = Variables.archiveCurve.SampleID.ToString();
                        }
                        break;
                    case "cboSampleType":
                        if (Variables.viewHistory)
                        {
                            control.Text = Variables.archiveCurve.SampleType;
                        }
                        break;
                    default:
                        break;
                }
            }

            {
                // Row 0 of the grid gets the current record: box ticked, a swatch coloured by
                // curveID, the record number in column 2, then a column layout chosen by form
                // name. columnIndex marks the next free column, where the acquisition time goes.
                int columnIndex = 0;

                gridRecord.Rows[0].Cells[0].Value = true;
                gridRecord.Rows[0].Cells[0].Style.BackColor = Color.FromArgb(125 * (curveID) % 255, 55 * (curveID) % 255, 135 * (curveID) % 255);
                gridRecord.Rows[0].Cells[2].Value = curveID;

                if (master.Name == "formUV_VIS")
                {
                    gridRecord.Rows[0].Cells[3].Value = Variables.archiveCurve.SampleName;
                    gridRecord.Rows[0].Cells[4].Value = Variables.archiveCurve.SampleID;
                    gridRecord.Rows[0].Cells[5].Value = wave.ToString();
                    gridRecord.Rows[0].Cells[6].Value = dA.ToString();
                    gridRecord.Rows[0].Cells[7].Value = Variables.dilutionRate.ToString();
                    columnIndex = 8;
                }
                else if (master.Name == "formCell")
                {
                    gridRecord.Rows[0].Cells[3].Value = Variables.archiveCurve.SampleName;
                    gridRecord.Rows[0].Cells[4].Value = Variables.archiveCurve.SampleID;
                    gridRecord.Rows[0].Cells[5].Value = wave;
                    gridRecord.Rows[0].Cells[6].Value = dA.ToString();
                    gridRecord.Rows[0].Cells[7].Value = dA_600.ToString();
                    gridRecord.Rows[0].Cells[8].Value = Variables.dilutionRate.ToString();
                    columnIndex = 9;
                }
                else if (master.Name == "frmDNA")
                {
                    gridRecord.Rows[0].Cells[3].Value = Variables.archiveCurve.SampleName;
                    gridRecord.Rows[0].Cells[4].Value = Variables.archiveCurve.SampleID;
                    gridRecord.Rows[0].Cells[5].Value = Variables.archiveCurve.SampleType;
                    gridRecord.Rows[0].Cells[6].Value = wave;
                    gridRecord.Rows[0].Cells[7].Value = dA.ToString();
                    gridRecord.Rows[0].Cells[8].Value = dA_260.ToString();
                    gridRecord.Rows[0].Cells[9].Value = dA_280.ToString();
                    gridRecord.Rows[0].Cells[10].Value = dRatio2.ToString();
                    gridRecord.Rows[0].Cells[11].Value = dRatio1.ToString();
                    gridRecord.Rows[0].Cells[12].Value = dConcentration.ToString();
                    gridRecord.Rows[0].Cells[13].Value = Variables.dilutionRate.ToString();
                    
                    columnIndex = 14;
                }
                else if (master.Name == "formProA280")
                {
                    gridRecord.Rows[0].Cells[3].Value = Variables.archiveCurve.SampleName;
                    gridRecord.Rows[0].Cells[4].Value = Variables.archiveCurve.SampleID;
                    gridRecord.Rows[0].Cells[5].Value = Variables.archiveCurve.SampleType;
                    gridRecord.Rows[0].Cells[6].Value = wave.ToString();
                    gridRecord.Rows[0].Cells[7].Value = dA.ToString();
                    gridRecord.Rows[0].Cells[8].Value = dA_260.ToString();
                    gridRecord.Rows[0].Cells[9].Value = dA_280.ToString();
                    gridRecord.Rows[0].Cells[10].Value = dRatio2.ToString();
                    gridRecord.Rows[0].Cells[11].Value = dConcentration.ToString();
                    gridRecord.Rows[0].Cells[12].Value = Variables.dilutionRate.ToString();
                    columnIndex = 13;
                }
                else
                {
                    gridRecord.Rows[0].Cells[3].Value = Variables.archiveCurve.SampleName;
                    gridRecord.Rows[0].Cells[4].Value = Variables.archiveCurve.SampleID;
                    gridRecord.Rows[0].Cells[5].Value = Variables.archiveCurve.SampleType;
                    gridRecord.Rows[0].Cells[6].Value = wave;
                    gridRecord.Rows[0].Cells[7].Value = dA.ToString();
                    gridRecord.Rows[0].Cells[8].Value = dA_260.ToString();
                    gridRecord.Rows[0].Cells[9].Value = dA_280.ToString();
                    gridRecord.Rows[0].Cells[10].Value = dRatio2.ToString();
                    gridRecord.Rows[0].Cells[11].Value = dConcentration.ToString();
                    gridRecord.Rows[0].Cells[12].Value = nameDye1;
                    gridRecord.Rows[0].Cells[13].Value = intWave_Dye1;
                    gridRecord.Rows[0].Cells[14].Value = dAbsDye1.ToString();
                    gridRecord.Rows[0].Cells[15].Value = sngFluorescenceDye1.ToString();
                    gridRecord.Rows[0].Cells[16].Value = nameDye2;
                    gridRecord.Rows[0].Cells[17].Value = intWave_Dye2;
                    gridRecord.Rows[0].Cells[18].Value = dAbsDye2.ToString();
                    gridRecord.Rows[0].Cells[19].Value = sngFluorescenceDye2.ToString();
                    gridRecord.Rows[0].Cells[20].Value = Variables.dilutionRate.ToString();
                    columnIndex = 21;
                }
                
                // History view shows date and time as yy/MM/dd  HH:mm:ss, while a live run shows
                // only the long time string.
                if (Variables.viewHistory == true)
                {
                    gridRecord.Rows[0].Cells[columnIndex].Value = Variables.archiveCurve.Acquisition_Date.ToString("yy/MM/dd  HH:mm:ss");
                }
                else
                {
                    gridRecord.Rows[0].Cells[columnIndex].Value = Variables.archiveCurve.Acquisition_Date.ToLongTimeString();
                }
                
                // With four or fewer records the grid is trimmed back to the four rows that
                // DataPresentation_Data_Clear adds. With no current cell, Mono's row removal
                // selects no older record on the way.
                if (numberRecords <= 4)
                {
                    gridRecord.CurrentCell = null;
                    while (gridRecord.RowCount > 4)
                    {
                        gridRecord.Rows.RemoveAt(gridRecord.RowCount - 1);
                    }
                }
                // The screens then select row 0 alone (Mono keeps other selected rows).
                gridRecord.ClearSelection();

                // The flag tells the caller whether the reading lies outside the expected range
                // for its acquisition mode.
                return showRecommendation;
            }
        }

        /// <summary>
        /// Clear the data on all modules even if user is viewing history.
        /// </summary>
        /// <param name="numberRecords"></param>
        /// <param name="pnlButton"></param>
        /// <param name="pnlData"></param>
        /// <param name="gridData"></param>
        /// <param name="picSpectrum"></param>
        public static void DataPresentation_Form_Initialization
            (ref int numberRecords, Panel pnlButton, Panel pnlData,
            DataGridView gridData, PictureBox picSpectrum)
        {
            // On a demo system, records from a live run are added to the performed count and
            // written to the registry before they are discarded; history viewing, or an allowed
            // count of 0 or less, skips the update.
            if (Variables.isDemoSystem && numberRecords > 0 && !Variables.viewHistory && 
                Variables.numberMeasurementsAllowed > 0)
            {
                Variables.numberMeasurementsPreformed = Variables.numberMeasurementsPreformed + numberRecords;
                RegKey_Update(); // Update registry for demo system only
            }

            // numberRecords is passed by ref, so the caller's count is reset to 0 here.
            numberRecords = 0;

            // In history view the file name list is kept; only a live session clears it along with
            // the curves.
            if (!Variables.viewHistory)
            {
                Variables.curveNameList.Clear();
            }

            Variables.curveDictionary.Clear();
            // Both archived flags are set true, so an empty screen counts as saved and
            // DataPresentation_Data_Clear asks with the OK/Cancel prompt.
            Variables.isGraphicArchived = true;
            Variables.isDataArchived = true;

            foreach (Control control in pnlButton.Controls)
            {
                switch (control.Name)
                {
                    case "btnClearData":
                        control.Enabled = false;
                        break;
                }
            }

            gridData.Rows.Clear();
            
            // A MEASURE_SCAN clean-up zeroes the measured and absorbance arrays but keeps the
            // blank reading.
            Array_CleanUp(Variables.MEASURE_SCAN);

            // Result boxes are emptied and the ID box is reset to 0.
            foreach (Control control in pnlData.Controls)
            {
                switch (control.Name)
                {
                    case "txtAbsorbance":
                    case "txtAbsorbance_230":
                    case "txtAbsorbance_260":
                    case "txtAbsorbance_280":
                    case "txtAbsorbance_350":
                    case "txtAbsorbance_600":
                    case "txtAbsorbance_260vs230":
                    case "txtAbsorbance_260vs280":
                    case "txtConcentration":
                    case "txtAbsorbance_Dye1":
                    case "txtConcentration_Dye1":
                    case "txtAbsorbance_Dye2":
                    case "txtConcentration_Dye2":
                        control.Text = string.Empty;
                        break;
                    case "txtIDNumber":
                        control.Text = "0";
                        break;
                    default:
                        break;
                }
            }

            // The blank background image replaces any drawn chart and the picture box is repainted
            // at once.
            picSpectrum.Image = Variables.bgImage_Blank;
            picSpectrum.Refresh();
        }

        /// <summary>
        /// Clear the data on current module when user is viewing history.
        /// </summary>
        /// <param name="numberRecords"></param>
        /// <param name="pnlButton"></param>
        /// <param name="pnlData"></param>
        /// <param name="gridData"></param>
        /// <param name="picSpectrum"></param>
        public static void DataPresentation_Data_Clear
            (ref int numberRecords, Panel pnlButton, Panel pnlData,
            DataGridView gridData, PictureBox picSpectrum)
        {
            Variables.nameCurrentMethod = MethodInfo.GetCurrentMethod().Name;

            // With zero records there is nothing to clear, so no prompt is shown.
            if (numberRecords == 0)
            {
                return;
            }

            DialogResult dlg = DialogResult.Yes;
            bool isClearConfirmed = false;

            string prompt1 = "Are you sure you want to clear the list?";
            string prompt2 = "The data in the table has not been saved.";

            prompt2 += "\r\n";
            prompt2 += "\r\nYes = save and clear," +
                        "   No = clear without save," +
                        "   Cancel = no action.";
            prompt2 += "\r";

            // Saved data gets an OK/Cancel prompt and unsaved data a Yes/No/Cancel one. Yes exports
            // through the screen's Report button before clearing, No clears, and Cancel keeps the data.
            if (Variables.isDataArchived)
            {
                dlg = MessageBox.Show(prompt1, "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);

                if (dlg == DialogResult.OK)
                {
                    isClearConfirmed = true;
                }
            }
            else
            {
                dlg = MessageBox.Show(prompt2, "Warning", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);

                switch (dlg)
                {
                    case DialogResult.Yes:
                        ((Button)pnlButton.Controls["btnReport"]).PerformClick();
                        isClearConfirmed = true;
                        break;
                    case DialogResult.No:
                        isClearConfirmed = true;
                        break;
                    case DialogResult.Cancel:
                        isClearConfirmed = false;
                        break;
                    default:
                        break;
                }
            }

            if (isClearConfirmed)
            {
                // After a confirmed clear, DataPresentation_Form_Initialization resets the counts
                // and controls, then four empty rows are added back with row 0 selected, the
                // layout DataPresentation_Refresh_Data fills.
                Functions.DataPresentation_Form_Initialization
                    (ref numberRecords, pnlButton, pnlData,
                    gridData, picSpectrum);

                gridData.Rows.Add();
                gridData.Rows.Add();
                gridData.Rows.Add();
                gridData.Rows.Add();
                gridData.Rows[0].Selected = true;

                // Export and Report are disabled until new data exists, and Measure is enabled.
                foreach (Control control in pnlButton.Controls)
                {
                    switch (control.Name)
                    {
                        case "btnCurveDataExport":
                        case "btnReport":
                            control.Enabled = false;
                            break;
                        case "btnMeasure":
                            control.Enabled = true;
                            break;
                    }
                }
                
                isClearConfirmed = false;
                // myCurveArray is set to null and curveDictionary is cleared once more after the
                // reset.
                Variables.myCurveArray = null;
                Variables.curveDictionary.Clear();
            }
        }

        public static void DataPresentation_Data_Export
            (int numberRecords, Panel pnlMessage,DataGridView gridFull, Form master)
        {
            Label lbAction = new Label();
            Label lbScanType = new Label();

            // Labels are located before the zero-record check; the foreach casts every control in
            // the panel to Label, so the panel must hold only labels.
            foreach (Label objLabel in pnlMessage.Controls)
            {
                if (objLabel.Name == "lblAction")
                {
                    lbAction = objLabel;
                }

                if (objLabel.Name == "lblScanType")
                {
                    lbScanType = objLabel;
                }
            }

            if (numberRecords == 0)
            {
                return;
            }

            int columnCount;

            // The form is disabled and the message panel shown while exporting; finally restores
            // both whatever happens.
            master.Enabled = false;
            pnlMessage.Visible = true;
            pnlMessage.BringToFront();

            lbAction.Text = "Export data to file, please wait ...";
            lbScanType.Visible = false;

            Application.DoEvents();

            columnCount = gridFull.Columns.Count;
            int rowCount = numberRecords + 1;

            // Row 0 of dataForExport holds the column headers and rows 1 to numberRecords the grid
            // rows in reverse, so row 1 takes grid row numberRecords - 1, the oldest record, and
            // the newest comes last.
            Variables.dataForExport = new object[rowCount, columnCount];

            int i;
            int j;

            for (i = 0; i < columnCount; i++)
            {
                Variables.dataForExport[0, i] = gridFull.Columns[i].HeaderText;
            }

            for (i = 1; i < rowCount; i++)
            {
                for (j = 0; j < columnCount; j++)
                {
                    Variables.dataForExport[i, j] = gridFull.Rows[rowCount-i-1].Cells[j].Value;
                }
            }

            // Output goes to a folder named after the system serial number under
            // archiveFolder_Out; the file name is the form's title plus the time as yyyyMMddhhmmss
            // (12-hour clock) and .csv. CreateNew throws if that file already exists, which lands
            // in the catch.
            string outputPath = Path.Combine(Variables.archiveFolder_Out, Variables.controlParameter.SystemSerialNumber);

            // If folder doesn't exist, creat it!
            if (!Directory.Exists(outputPath))
            {
                Directory.CreateDirectory(outputPath);
            }

            outputPath = Path.Combine(outputPath, master.Text + "_" + DateTime.Now.ToString("yyyyMMddhhmmss") + ".csv");

            try
            {
                FileStream fileStream = File.Open(outputPath, FileMode.CreateNew);
                StreamWriter writer = new StreamWriter(fileStream);

                string line;

                for (i = 0; i < rowCount; i++)
                {
                    line = "";

                    // Columns 0 and 1 are left out and every value, including the last, is
                    // followed by a comma. A null cell throws on ToString, which ends the export
                    // in the catch.
                    for (j = 2; j < columnCount; j++)
                    {
                        line = line + Variables.dataForExport[i, j].ToString() + ",";
                    }

                    writer.WriteLine(line);
                }

                //  字流关闭
                writer.Close();
                writer.Dispose();

                // The log entry is tagged with Variables.nameCurrentMethod, which this method does
                // not set, so it names the last method that did. The file is then opened in the
                // spreadsheet program; if that program cannot be found, the catch opens it in
                // Notepad instead.
                LOG(Variables.nameCurrentMethod, outputPath);
                System.Diagnostics.Process.Start("excel.exe", "\"" + outputPath + "\"");
            }
            catch (Exception ex)
            {
                LOG(Variables.nameCurrentMethod, ex.Message + "\n\r" + ex.StackTrace);

                if (ex.Message == "The system cannot find the file specified")
                {
                    System.Diagnostics.Process.Start("notepad.exe", "\"" + outputPath + "\"");
                }
            }
            finally
            {
                lbScanType.Visible = true;
                pnlMessage.Visible = false;
                master.Enabled = true;
            }
        }
        #endregion
    }
}
