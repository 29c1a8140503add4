/*
 * Runs a spectrometer light-intensity check in a form with two tabs, one for 220–360 nm and one
 * for 200–850 nm. Check scans with the chosen integration time, subtracts the stored noise
 * spectrum, plots the net curve and grades it. Load builds, for each range, an axes-only bitmap
 * and a copy with the standard curve drawn on it. formInitialization copies one of these into a
 * working bitmap that Draw_Curve paints on, and Show_Wavelength_Indications draws the draggable
 * marker on a throwaway copy of that working bitmap. Data_Displaying reads intensities at fixed
 * wavelengths, fills the grid and labels, and keeps a running max and min to grade
 * reproducibility. Plot geometry lives in the m_converter and m_drawing fields, recomputed from
 * Variables.myWindow, and state such as myCurveArray and intOperatingMode (1 engineer, 2 customer)
 * is shared through the Variables class.
 */
using Global;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

using OmniDriver;

namespace Q6000
{
    public partial class frmLightIntegration : Form
    {
        #region == Variable ==
        /// <summary>
        /// Horizontal scale in pixels per nanometre: the plot width minus the left and right
        /// margins, divided by the wavelength span. With a 468 px wide picture, drawingWidth is
        /// 408, so on the 220–360 tab this is (408 - 40 - 10) / 140 ≈ 2.56 px/nm; over the 650 nm
        /// of the other tab it is about 0.55 px/nm.
        /// </summary>
        private float m_converterX;
        /// <summary>
        /// Vertical scale in pixels per intensity unit. It is negative, so larger intensities move
        /// up the bitmap, and it maps the fixed full scale of 90000 onto the drawing height less
        /// the top and bottom margins.
        /// </summary>
        private float m_converterY;
        /// <summary>
        /// Picture size less one frame edge on each side. It is set together with the converters in
        /// BGW_LightIntegration and in TabControl_SelectedIndexChanged, and the two formulas must
        /// stay identical.
        /// </summary>
        private int m_drawingWidth;
        private int m_drawingHeight;

        /// <summary>
        /// Margins and frame edge in pixels. Every coordinate formula in this class puts the left
        /// axis at frameEdge + marginLeft and the zero-intensity baseline at frameEdge +
        /// drawingHeight - marginBottom. Changing one of these values moves the axes, curves,
        /// marker and mouse hit-testing together.
        /// </summary>
        private int m_marginLeft = 40;
        private int m_marginRight = 10;
        private int m_marginTop = 5;
        private int m_marginBottom = 25;
        private int m_frameEdge = 30;

        /// <summary>
        /// Standard curves filled on Load from files in archiveFolder_Source. Unlike the measured
        /// curve, which is indexed by detector pixel, these are indexed directly by whole
        /// nanometre, so they need at least MaxWave + 1 entries.
        /// </summary>
        private double[] m_standard360;
        private double[] m_standard850;

        /// <summary>
        /// Three images per range. Blank holds only the axes. StandardCurve is a copy of Blank with
        /// the standard curve added. Curve is the working copy made by formInitialization that
        /// Draw_Curve paints measurements onto. The marker is never drawn onto any of these.
        /// </summary>
        private Bitmap Background_Image_Blank360;
        private Bitmap Background_Image_Blank850;
        private Bitmap Background_Image_StandardCurve360;
        private Bitmap Background_Image_StandardCurve850;
        private Bitmap Background_Image_Curve360;
        private Bitmap Background_Image_Curve850;

        /// <summary>
        /// Largest and smallest graded intensity since the last reset, seeded from the first check.
        /// Reproducibility is computed from them as (max - min) / max.
        /// </summary>
        private float maxIntensity;
        private float minIntensity;
        /// <summary>
        /// Checks run since the last formInitialization. A value of zero makes Data_Displaying
        /// reseed max and min and makes btnReport_Click export nothing. It also gives the number of
        /// newest grid rows that btnReport_Click exports.
        /// </summary>
        private int intNumberOfMeasurement;
        /// <summary>
        /// Cached tab index, 0 for 220–360 nm and 1 for 200–850 nm. Data_Displaying,
        /// Show_Wavelength_Indications and MixedControls_Click choose their branch from it rather
        /// than from the TabControl.
        /// </summary>
        private int intTabPagesIndex;
        #endregion

        #region == Constructor ==
        //****************************************//
        public frmLightIntegration()
        {
            InitializeComponent();

            this.Text += Variables.strTestMode;
            Variables.nameCurrentClass = this.GetType().Name;
            // Sizes the form to the screen's working area; the designer also starts it maximized
            // and TopMost.
            this.Height = System.Windows.Forms.SystemInformation.WorkingArea.Height;    // Get PC Monitor Height.
            this.Width = System.Windows.Forms.SystemInformation.WorkingArea.Width;      // Get PC Monitor Width.

            Icon = Variables.icon;
        }
        #endregion

        #region == Form methods ==
        //****************************************//
        private void frmLightIntegration_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Brings the main form back once this window has closed; FormClosing has already shown
            // it as well.
            Variables.mainForm.Show();
        }
        //**********************************************//
        private void frmLightIntegration_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stores the running method's name in the shared Variables.nameCurrentMethod; most
            // methods here overwrite it on entry.
            Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;

            // Escape, the Exit button and the X shortcut all reach this prompt through Close.
            // Answering No cancels the close and skips all the cleanup below.
            if (MessageBox.Show("Are you sure to exit " + this.Text + " application?", 
                "Exit", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Only engineer mode writes the scan parameters back into Variables. The control
                // ranges of 0–50 and 1–300 fit in Int16.
                if (Variables.isEngineerMode)
                {
                    Variables.BOXCAR_WIDTH = System.Convert.ToInt16(nmcBoxcarWidth.Value);
                    Variables.SCANS_TO_AVERAGE_MEASURE = System.Convert.ToInt16(nmcScanToAverage.Value);
                }

                e.Cancel = false;
            }
            else
            {
                e.Cancel = true;
                return;
            }

            // Clears measurements, grid and curve state before control returns to the main form.
            formInitialization();

            Variables.myCurveArray = null;
            Variables.mainForm.Show();
        }
        //**********************************************//
        private void frmLightIntegration_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys reach this handler from any focused control because Load turns on KeyPreview.
            if (e.KeyCode == Keys.Escape)   // Esc
            {
                btnExit_Click(sender, e);
            }
            else if (e.KeyCode == Keys.F8)  // Check
            {
                btnCheck_Click(sender, e);
            }
        }
        //**********************************************//
        private void frmLightIntegration_Load(object sender, EventArgs e)
        {
            Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
            Functions.LOG(Variables.nameCurrentMethod);

            // KeyPreview lets the form see key presses before the focused control does. The
            // handler is attached here instead of in the designer.
            KeyPreview = true;
            this.KeyDown += new KeyEventHandler(frmLightIntegration_KeyDown);

            ToolTip tipOptimizing = new ToolTip();
            tipOptimizing.SetToolTip(this.btnCheck, "Check Intensity (F8)");

            //--- 32Bpp
            Variables.myWindow.Width = pic360.Width;
            Variables.myWindow.Height = pic360.Height;

            // BGW_LightIntegration takes its geometry and wavelength range from
            // Variables.myWindow, so size and range must be set before each call. The same order
            // repeats for the 850 picture below.
            Variables.myWindow.MaxWave = 360;
            Variables.myWindow.MinWave = 220;
            // 90000 is the full-scale intensity. It must match the 90000 divisor used wherever
            // m_converterY is computed.
            Background_Image_Blank360 = BGW_LightIntegration(pic360, 90000);
            string strMyPath = Path.Combine(Variables.archiveFolder_Source, "StandardLow.cs.dat");
            Functions.Deserialize_StandardCurve(ref m_standard360, strMyPath);
            // The standard curve is drawn on a copy so that Background_Image_Blank360 keeps only
            // the axes for customer mode.
            Background_Image_StandardCurve360 =
                new System.Drawing.Bitmap(Background_Image_Blank360);
            Background_Image_StandardCurve360 =
                Draw_StanderdCuver(Background_Image_StandardCurve360, 90000, m_standard360);

            Variables.myWindow.Width = pic850.Width;
            Variables.myWindow.Height = pic850.Height;
            Variables.myWindow.MaxWave = 850;
            Variables.myWindow.MinWave = 200;
            // This call leaves m_converterX, m_converterY and the drawing size set for the 850
            // picture. The direct call to the tab handler further down resets them for the
            // selected tab.
            Background_Image_Blank850 = BGW_LightIntegration(pic850, 90000);
            strMyPath = Path.Combine(Variables.archiveFolder_Source, "StandardFull.cs.dat");
            Functions.Deserialize_StandardCurve(ref m_standard850, strMyPath);
            Background_Image_StandardCurve850 =
                new System.Drawing.Bitmap(Background_Image_Blank850);
            Background_Image_StandardCurve850 =
                Draw_StanderdCuver(Background_Image_StandardCurve850, 90000, m_standard850);

            //====
            grpIntensity_Engineer.Visible = Variables.isEngineerMode;
            grpScanParameter.Visible = Variables.isEngineerMode;

            // Customer mode disables export and hides the intensity table. Engineer mode shows the
            // target labels and the table, and moves three result groups down by 20 px.
            if (Variables.intOperatingMode == 2) // Customer Mode
            {
                btnReport.Enabled = false;
                grpIntensity_Customer.Visible = false;
            }
            else if (Variables.intOperatingMode == 1) // Engineer Mode
            {
                LabelLowTarget.Visible = true;
                LabelFullTarget.Visible = true;
                LabelFullReference.Visible = true;

                grpIntensity_Customer.Visible = true;

                grpIntensity.Top = grpIntensity.Top + 20;
                grpCheckingResults.Top = grpCheckingResults.Top + 20;
                grpWavelengthAccuracy.Top = grpWavelengthAccuracy.Top + 20;
            }

            //====
            nmcBoxcarWidth.Value = Variables.BOXCAR_WIDTH;
            // As with the boxcar width above, NumericUpDown throws ArgumentOutOfRangeException for
            // a value outside its bounds. The stored settings must therefore lie in 0–50 for
            // boxcar width and 1–300 for scans to average.
            nmcScanToAverage.Value = Variables.SCANS_TO_AVERAGE_MEASURE;
            
            // These replace the designer texts. They are display only; Data_Displaying grades
            // against the INTENSITY limits in Variables.
            LabelLowTarget.Text =
                "Targer Intensity Value ( @ 260 )  :  10000  --  50000";

            LabelFullTarget.Text =
                "Targer Intensity Value ( @ 550 )  :  3000  --  50000";

            //====
            gridRecord.RowHeadersVisible = false;

            // The grid is display only: no adding, deleting, reordering or input. This keeps rows
            // in the newest-first order that Data_Displaying inserts them in, which the export
            // depends on.
            gridRecord.AllowUserToAddRows = false;
            gridRecord.AllowUserToDeleteRows = false;
            gridRecord.AllowUserToOrderColumns = false;
            gridRecord.AllowUserToResizeRows = false;
            gridRecord.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            gridRecord.Enabled = false;

            // Setting SelectedIndex to its current value raises no SelectedIndexChanged, so the
            // handler is called directly. It must run after the bitmaps above exist, because it
            // calls formInitialization, and it recomputes the converters for tab 0.
            TabControl.SelectedIndex = 0;
            intTabPagesIndex = TabControl.SelectedIndex;

            TabControl_SelectedIndexChanged(this, e);

            // Current times come from controlParameter, and the New boxes start out equal to them.
            // Check scans with whatever is in the New box, whether or not Apply was pressed.
            textboxCurrent360.Text = Variables.controlParameter.IntegrationTime360.ToString();
            textboxCurrent850.Text = Variables.controlParameter.IntegrationTime850.ToString();

            textbox360.Text = textboxCurrent360.Text;
            textbox850.Text = textboxCurrent850.Text;

            //===
            lblWaveA1.Text = "230";
            lblWaveA2.Text = "260";
            lblWaveA3.Text = "280";

            int iWave;
            // Each target wavelength is converted to a detector pixel and back, so the label shows
            // the wavelength that pixel measures, to three decimals.
            iWave = Functions.WavelengthToPixel(230);
            lblWave1.Text = (Functions.PixelToWavelength(iWave)).ToString("F3");

            iWave = Functions.WavelengthToPixel(260);
            lblWave2.Text = (Functions.PixelToWavelength(iWave)).ToString("F3");

            iWave = Functions.WavelengthToPixel(280);
            lblWave3.Text = (Functions.PixelToWavelength(iWave)).ToString("F3");
            //===

            btnClearCheck.Enabled = false;
            // Nothing can be cleared or exported until a check has run.
            btnReport.Enabled = false;

            TopMost = true;
            // Draws the marker on the first image; outside engineer mode this does nothing.
            Show_Wavelength_Indications();
        }
        //**********************************************//
        private void frmLightIntegration_Resize(object sender, EventArgs e)
        {
            //--- 32Bpp
            Variables.myWindow.Width = pic360.Width;
            // Only the window size is updated, and always from pic360 whichever tab is shown. The
            // converters and axes bitmaps keep their old geometry until the next tab change.
            Variables.myWindow.Height = pic360.Height;
        }
        #endregion

        #region == Button Event methods ==
        //**********************************************//
        private void btnCheck_Click(object sender, EventArgs e)
        {
            Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;

            // The form stays disabled for the whole scan so no second check or tab change can
            // start. Each early return re-enables it.
            this.Enabled = false;

            int intExposureTime;
            int intNumberAverage = Convert.ToInt32(nmcScanToAverage.Value);
            int intBoxCar = Convert.ToInt32(nmcBoxcarWidth.Value);

            // Fresh buffer sized to the detector; it is filled only after a successful scan.
            Variables.myCurveArray = new double[Variables.DataSize];

            //-- get integration time
            intTabPagesIndex = TabControl.SelectedIndex;

            // Both cases follow the same steps, each using its own range's text box, picture and
            // bitmaps.
            switch (intTabPagesIndex)
            {
                case 0: // 220 - 360 nm
                    //-- get integration time
                    if (!int.TryParse(textbox360.Text, out intExposureTime)) intExposureTime = int.MinValue;

                    // Text that failed to parse became int.MinValue above, so it fails this test.
                    // The limits are read from the device wrapper for index 0.
                    if (intExposureTime < Variables.wrapper.getMinimumIntegrationTime(0) ||
                        intExposureTime > Variables.wrapper.getMaximumIntegrationTime(0))
                    {
                        string strMessage = "NEW Integration Value is out of range. ("
                            + Variables.wrapper.getMinimumIntegrationTime(0).ToString()
                            + " - "
                            + Variables.wrapper.getMaximumIntegrationTime(0).ToString()
                            + ")";

                        MessageBox.Show(strMessage, 
                            "Error",MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                        this.Enabled = true;

                        return;
                    }

                    // 1. Integration Data Save
                    if (!Functions.Scan_Integration(intExposureTime, intBoxCar, intNumberAverage))
                    {
                        // A failed scan clears the shared curve, so the marker and readouts fall
                        // back to their no-data paths.
                        MessageBox.Show("Data Scan was failed.", "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                        Variables.myCurveArray = null;

                        this.Enabled = true;

                        return;
                    }

                    // Net intensity per pixel is the raw scan minus the stored noise spectrum.
                    // Both arrays must hold at least DataSize values.
                    for (int i = 0; i < Variables.DataSize; i++)
                    {
                        Variables.myCurveArray[i] = Variables.pixels[i] -
                                                    Variables.tempDataNoise[i];
                    }

                    // Engineer mode draws onto the existing working bitmap, so successive curves
                    // pile up over the standard curve until a reset. Customer mode first restarts
                    // from a copy of the blank axes, so only the latest curve is shown.
                    if (Variables.intOperatingMode == 1) // Engineer Mode
                    {
                        Draw_Curve(Background_Image_Curve360);

                        pic360.Image = Background_Image_Curve360;
                    }
                    else // Customer Mode
                    {
                        pic360.Image = Background_Image_Blank360;
                        Background_Image_Curve360 =
                                new System.Drawing.Bitmap(pic360.Image);

                        Draw_Curve(Background_Image_Curve360);

                        pic360.Image = Background_Image_Curve360;
                    }

                    break;

                case 1: // 200 - 850 nm
                    //-- get integration time
                    if (!int.TryParse(textbox850.Text, out intExposureTime)) intExposureTime = int.MinValue;

                    if (intExposureTime < Variables.wrapper.getMinimumIntegrationTime(0) ||
                        intExposureTime > Variables.wrapper.getMaximumIntegrationTime(0))
                    {
                        string strMessage = "NEW Integration Value is out of range. ("
                            + Variables.wrapper.getMinimumIntegrationTime(0).ToString()
                            + " - "
                            + Variables.wrapper.getMaximumIntegrationTime(0).ToString()
                            + ")";

                        MessageBox.Show(strMessage, 
                            "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                        this.Enabled = true;

                        return;
                    }

                    // Repaints the form before the scan starts.
                    this.Refresh();
                    // 1. Integration Data Save
                    if (!Functions.Scan_Integration(intExposureTime, intBoxCar, intNumberAverage))
                    {
                        MessageBox.Show("Data Scan was failed.", "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                        Variables.myCurveArray = null;

                        this.Enabled = true;

                        return;
                    }

                    Variables.myCurveArray = new double[Variables.DataSize];
                    for (int i = 0; i < Variables.DataSize; i++)
                    {
                        Variables.myCurveArray[i] = Variables.pixels[i] -
                                                    Variables.tempDataNoise[i];
                    }

                    if (Variables.intOperatingMode == 1) // Engineer Mode
                    {
                        Draw_Curve(Background_Image_Curve850);

                        pic850.Image = Background_Image_Curve850;
                    }
                    else // Customer Mode
                    {
                        pic850.Image = Background_Image_Blank850;
                        Background_Image_Curve850 =
                                new System.Drawing.Bitmap(pic850.Image);

                        Draw_Curve(Background_Image_Curve850);

                        pic850.Image = Background_Image_Curve850;
                    }

                    break;
            }

            // 3. Data Displaying
            Data_Displaying();

            // 4. Clear Check Button, Report Button Enable

            intNumberOfMeasurement = intNumberOfMeasurement + 1;

            // The count above is raised only after Data_Displaying, which treats 0 as the first
            // check and seeds max and min from it. The new plot is also flagged as not yet saved.
            Variables.isGraphicArchived = false;

            //===
            btnClearCheck.Enabled = true;
            btnReport.Enabled = true;

            // Redraws the marker last so that it sits on top of the new curve.
            Show_Wavelength_Indications();

            // Shows the net value at the marker wavelength's pixel, rounded to a whole number.
            int iWave = Functions.WavelengthToPixel(Convert.ToInt32(nmcWave.Value));
            if (Variables.myCurveArray != null)
            {
                double dIntensity = Variables.myCurveArray[iWave];
                txtIntensity.Text = string.Format("{0:F0}", dIntensity);
            }

            this.Enabled = true;
        }
        //**********************************************//
        private void btnClearCheck_Click(object sender, EventArgs e)
        {
            // formInitialization discards the measurements, clears the grid in engineer mode and
            // restores the clean images. The marker is then redrawn on top of them.
            formInitialization();

            int iWave = Functions.WavelengthToPixel(Convert.ToInt32(nmcWave.Value));
            if (Variables.myCurveArray != null)
            {
                double dIntensity = Variables.myCurveArray[iWave];
                txtIntensity.Text = string.Format("{0:F0}", dIntensity);
            }

            Show_Wavelength_Indications();
        }
        //**********************************************//
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        //**********************************************//
        private void btnGraph_Click(object sender, EventArgs e)
        {
            Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;

            // Captures the form's rectangle from the screen, so anything shown over it would be
            // captured too. The form's TopMost setting keeps it in front.
            Bitmap bmp = new Bitmap(this.Bounds.Width, this.Bounds.Height,
                                    System.Drawing.Imaging.PixelFormat.Format32bppArgb);

            Graphics graph = Graphics.FromImage(bmp);

            graph.CopyFromScreen(this.Bounds.X, this.Bounds.Y, 0, 0, this.Size,
                                 System.Drawing.CopyPixelOperation.SourceCopy);

            // Passing true keeps the image on the clipboard after the application exits.
            Clipboard.SetDataObject(bmp, true);

            // Files are saved under archiveFolder_Out, in a folder per system serial number that
            // is created on first use.
            string strPath = Path.Combine(Variables.archiveFolder_Out, Variables.controlParameter.SystemSerialNumber);
            if (!System.IO.Directory.Exists(strPath))
            {
                System.IO.Directory.CreateDirectory(strPath);
            }

            // The file name is the window title plus a timestamp. "hh" is the 12-hour hour and has
            // no AM/PM marker.
            strPath = Path.Combine(strPath, this.Text + "_"
                    + DateTime.Now.ToString("yyyyMMddhhmmss") + ".png");
            bmp.Save(strPath, System.Drawing.Imaging.ImageFormat.Png);
            // Opens the saved image in Paint.
            System.Diagnostics.Process.Start("mspaint.exe", "\"" + strPath + "\"");

            bmp.Dispose();
            graph.Dispose();
        }
        //**********************************************//
        private void btnReport_Click(object sender, EventArgs e)
        {
            Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;

            // With no checks there is nothing to export, and the form is left enabled.
            if (intNumberOfMeasurement == 0)
            {
                return;
            }

            this.Enabled = false;

            //=============
            int intColumns = gridRecord.Columns.Count;
            int intRows = intNumberOfMeasurement;

            // Row 0 holds the column headers and rows 1..N hold the measurements. The same array
            // is published through Variables.dataForExport.
            object[,] dataForExport = new object[intRows + 1, intColumns];
            Variables.dataForExport = dataForExport;

            for (int i = 0; i < intColumns; i++)
            {
                dataForExport[0, i] = gridRecord.Columns[i].HeaderText;
            }

            // Grid rows are newest first, so export row i takes grid row N - i, giving oldest
            // first. With 3 checks, export rows 1, 2 and 3 come from grid rows 2, 1 and 0.
            for (int i = 1; i <= intRows; i++)
            {
                for (int j = 0; j < intColumns; j++)
                {
                    dataForExport[i, j] = gridRecord.Rows[intRows - i].Cells[j].Value;
                }
            }
            //=============
            string strPath = Path.Combine(Variables.archiveFolder_Out, Variables.controlParameter.SystemSerialNumber);

            if (!System.IO.Directory.Exists(strPath))
            {
                System.IO.Directory.CreateDirectory(strPath);
            }
            // Same folder and naming as the graph capture, but with .xls.
            strPath = Path.Combine(strPath, this.Text + "_"
                        + DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls");

            // Any failure while driving Excel, including Excel being unavailable, lands in the
            // catch below, which writes the same table to a text file instead.
            try
            {
                Microsoft.Office.Interop.Excel.Application objExcel =
                    new Microsoft.Office.Interop.Excel.Application();

                object missing = System.Reflection.Missing.Value;

                Microsoft.Office.Interop.Excel.Workbook objWorkbook =
                    objExcel.Workbooks.Add(missing);

                // データ量が多いと時間を要する
                for (int i = 0; i <= intRows; i++)
                {
                    for (int j = 0; j < intColumns; j++)
                    {
                        // Excel cells are 1-based, hence the +1 on both indices.
                        objExcel.Cells[i + 1, j + 1] = dataForExport[i, j];
                    }
                }

                // Excelを表示してみます
                objExcel.Visible = true;

                // Saves in the older .xls workbook format with shared access mode; the Excel
                // window stays open for the user.
                objWorkbook.SaveAs(strPath,
                Microsoft.Office.Interop.Excel.XlFileFormat.xlWorkbookNormal, Missing.Value, Missing.Value, false,
                false, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlShared,
                false, false, Missing.Value, Missing.Value, Missing.Value);

                objExcel = null;

                Functions.LOG(Variables.nameCurrentMethod, strPath);

                Variables.isDataArchived = true;

                this.Enabled = true;
            }
            catch (Exception objException)
            {
                // Logs the Excel failure with its stack trace before writing the text file.
                Functions.LOG(Variables.nameCurrentMethod, objException.Message +
                                                           "\n\r" + objException.StackTrace);

                //----------------
                strPath = Path.Combine(Variables.archiveFolder_Out, Variables.controlParameter.SystemSerialNumber);

                // テキストファイルへの出力用のFileStreamを作成する
                strPath = Path.Combine(strPath, this.Text + "_"
                        + DateTime.Now.ToString("yyyyMMddhhmmss") + ".txt");
                try
                {
                    // CreateNew throws if a file with this name already exists. That and any other
                    // write failure are only logged by the inner catch.
                    System.IO.FileStream objStreamWriter =
                        System.IO.File.Open(strPath, System.IO.FileMode.CreateNew);

                    // StreamWriterのインスタンスを作成する
                    System.IO.StreamWriter objFileWriter =
                        new System.IO.StreamWriter(objStreamWriter);

                    // 1行ずつ書き込む
                    for (int i = 0; i <= intRows; i++)
                    {
                        string strOut = "";

                        for (int j = 0; j < intColumns; j++)
                        {
                            // Each field is followed by a comma, so every line ends with one.
                            strOut += (Convert.ToString(dataForExport[i, j]) + ",");
                        }

                        objFileWriter.WriteLine(strOut);
                    }

                    // 閉じる
                    objFileWriter.Close();
                    objFileWriter.Dispose();

                    //-- LOG
                    Global.Functions.LOG(Variables.nameCurrentMethod, strPath);

                    // Opens the written file in Notepad.
                    System.Diagnostics.Process.Start("notepad.exe", strPath);
                }
                catch (Exception ex)
                {
                    Functions.LOG(Variables.nameCurrentMethod, ex.Message +
                                  "\n\r" + ex.StackTrace);
                }

                // Both paths end by marking data as archived and re-enabling the form.
                Variables.isDataArchived = true;

                this.Enabled = true;
            }
        }
        #endregion

        #region == Control Event methods ==
        //**********************************************//
        private void nmcWave_ValueChanged(object sender, EventArgs e)
        {
            // Redraws the marker at the new wavelength, then updates the readout if a curve
            // exists. This also runs whenever code sets nmcWave.Value, as tab changes and marker
            // dragging do.
            Show_Wavelength_Indications();

            int iWave = Functions.WavelengthToPixel(Convert.ToInt32(nmcWave.Value));
            if (Variables.myCurveArray != null)
            {
                double dIntensity = Variables.myCurveArray[iWave];
                txtIntensity.Text = string.Format("{0:F0}", dIntensity);
            }
        }
        //**********************************************//
        private void tmrClock(Object sender, EventArgs e)
        {
            // Runs every second (the designer sets a 1000 ms interval) and shows a 24-hour clock.
            lblClock.Text = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
        }
        #endregion

        #region == TabPage Events ==
        //**********************************************//
        private void TabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;

            int intPixels;

            intTabPagesIndex = TabControl.SelectedIndex;

            // Switching tabs discards every measurement and curve from the previous range.
            formInitialization();

            switch (intTabPagesIndex)
            {
                case 0: // 220 - 360 nm
                    // Tab 0 hides the 550 nm column and tab 1 hides the 230 nm column, matching
                    // the cells Data_Displaying fills for each tab.
                    gridRecord.Columns[0].Visible = true;
                    gridRecord.Columns[4].Visible = false;

                    //===
                    lblWaveA4.Text = "340";
                    // The last two columns of the accuracy and intensity tables depend on the
                    // range: 340 and 350 nm here, 350 and 550 nm on the other tab.
                    lblWaveI4.Text = "340";
                    intPixels = Functions.WavelengthToPixel(340);
                    lblWave4.Text = (Functions.PixelToWavelength(intPixels)).ToString("0.000");

                    lblWaveA5.Text = "350";
                    lblWaveI5.Text = "350";
                    intPixels = Functions.WavelengthToPixel(350);
                    lblWave5.Text = (Functions.PixelToWavelength(intPixels)).ToString("0.000");
                    //===

                    nmcWave.Minimum = 220;
                    // Lowering Maximum below the current Value clamps that value, so a leftover
                    // 550 becomes 360 before 260 is assigned.
                    nmcWave.Maximum = 360;
                    nmcWave.Value = 260;

                    // Variables.myWindow holds the active range and picture size, which the
                    // formulas below, Draw_Curve, Indication and the mouse methods all read.
                    Variables.myWindow.MinWave = 220;
                    Variables.myWindow.MaxWave = 360;

                    Variables.myWindow.Width = pic360.Width;
                    Variables.myWindow.Height = pic360.Height;
                    break;

                case 1: // 200 - 850 nm
                    gridRecord.Columns[0].Visible = false;
                    gridRecord.Columns[4].Visible = true;

                    //===
                    lblWaveA4.Text = "350";
                    lblWaveI4.Text = "350";
                    intPixels = Functions.WavelengthToPixel(350);
                    lblWave4.Text = (Functions.PixelToWavelength(intPixels)).ToString("0.000");

                    lblWaveA5.Text = "550";
                    lblWaveI5.Text = "550";
                    intPixels = Functions.WavelengthToPixel(550);
                    lblWave5.Text = (Functions.PixelToWavelength(intPixels)).ToString("0.000");
                    //===

                    nmcWave.Minimum = 200;
                    nmcWave.Maximum = 850;
                    // Value is assigned after the bounds because NumericUpDown throws on an
                    // out-of-range value; 550 against the 360 maximum left by the other tab would
                    // throw.
                    nmcWave.Value = 550;

                    Variables.myWindow.MinWave = 200;
                    Variables.myWindow.MaxWave = 850;

                    Variables.myWindow.Width = pic850.Width;
                    Variables.myWindow.Height = pic850.Height;
                    break;

                default :
                    break;
            }

            // Same geometry as BGW_LightIntegration used when drawing the axes; the two must match
            // or curves and marker drift off the axes. For a 622 px high picture, drawingHeight is
            // 562 and m_converterY = (5 + 25 - 562) / 90000 ≈ -0.00591. Intensity 90000 then lands
            // 532 px above the baseline at y 567, that is at y 35.
            m_drawingWidth = Variables.myWindow.Width - 2 * m_frameEdge;
            m_converterX = m_drawingWidth - m_marginLeft - m_marginRight;
            m_converterX /= (Variables.myWindow.MaxWave - Variables.myWindow.MinWave);

            m_drawingHeight = Variables.myWindow.Height - (2 * m_frameEdge);
            m_converterY = (m_marginTop + m_marginBottom - m_drawingHeight) / 90000f;
    
            Show_Wavelength_Indications();

            int iWave = Functions.WavelengthToPixel(Convert.ToInt32(nmcWave.Value));
            // With no curve, the readout shows 0.
            if (Variables.myCurveArray == null)
            {
                txtIntensity.Text = "0";
                return;
            }

            double dIntensity = Variables.myCurveArray[iWave];
            txtIntensity.Text = string.Format("{0:F0}", dIntensity);
        }
        #endregion

        #region == Mixed Events ==
        //**********************************************//
        private void MixedControls_Click(object sender, EventArgs e)
        {
            Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
            // Uses the cached tab index to copy the New time into Current and store it in
            // engineerData. Convert.ToInt32 throws FormatException on non-numeric text.
            switch (intTabPagesIndex)
            {
                case 0: // 220 - 360 nm
                    textboxCurrent360.Text = textbox360.Text;
                    Variables.engineerData.lightIntegrationTime360 = Convert.ToInt32(textboxCurrent360.Text);
                    break;

                case 1: // 200 - 850 nm
                    textboxCurrent850.Text = textbox850.Text;
                    Variables.engineerData.lightIntegrationTime850 = Convert.ToInt32(textboxCurrent850.Text);
                    break;

                default :
                    break;
            }
        }
        //**********************************************//
        private void mixControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Attached only to the two Apply buttons, so these shortcuts work while one of those
            // buttons has focus.
            Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
            if (ModifierKeys == Keys.Shift)
            {
                // Shift+E toggles between engineer and customer mode. Leaving engineer mode needs
                // no password.
                if (e.KeyCode == Keys.E)
                {
                    if (Variables.isEngineerMode)
                    {
                        Variables.isEngineerMode = !Variables.isEngineerMode;
                        Variables.intOperatingMode = 2;
                    }
                    else
                    {
                        // Entering engineer mode asks for a password. Cancel returns with nothing
                        // changed. OK with a wrong entry keeps the mode unchanged but still resets
                        // the form below.
                        string strPassword = "";

                        Form objPassword = new dlgPassword();
                        DialogResult objDialog = objPassword.ShowDialog();

                        if (objDialog == DialogResult.OK)
                        {
                            strPassword = ((dlgPassword)objPassword).MaskedTextBox1.Text;
                            if (strPassword == "<ENGINEER_PASSWORD>")
                            {
                                Variables.isEngineerMode = !Variables.isEngineerMode;
                                Variables.intOperatingMode = 1;
                            }
                        }
                        else
                        {
                            return;
                        }
                    }

                    // Resets measurements and images for the mode now in force, then shows or
                    // hides the engineer-only panels, labels and grid.
                    this.formInitialization();

                    pnl360Time.Visible = Variables.isEngineerMode;
                    pnl850Time.Visible = Variables.isEngineerMode;

                    LabelLowTarget.Visible = Variables.isEngineerMode;
                    LabelFullTarget.Visible = Variables.isEngineerMode;
                    LabelFullReference.Visible = Variables.isEngineerMode;

                    grpIntensity.Visible = Variables.isEngineerMode;

                    gridRecord.Visible = Variables.isEngineerMode;

                    this.Refresh();
                }
            }
            else if (ModifierKeys == Keys.None) // SingleKey
            {
                // Single unmodified letters: C clears, X exits, M checks, E exports and G saves
                // the graph.
                if (e.KeyCode == Keys.C)
                {
                    btnClearCheck_Click(sender, e);
                }
                else if (e.KeyCode == Keys.X)
                {
                    btnExit_Click(sender, e);
                }
                else if (e.KeyCode == Keys.M)
                {
                    btnCheck_Click(sender, e);
                }
                else if (e.KeyCode == Keys.E)
                {
                    btnReport_Click(sender, e);
                }
                else if (e.KeyCode == Keys.G)
                {
                    btnGraph_Click(sender, e);
                }
            }
        }
        //**********************************************//
        private void mixPicture_MouseMove(object sender, MouseEventArgs e)
        {
            Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
            PictureBox pic = (PictureBox)sender;
            System.Drawing.Point mouse = new Point(e.X, e.Y);

            // Outside a drag, this only tests whether the pointer is near the marker. During a
            // drag it moves the marker to the pointer's wavelength, which Get_Wavelength clamps to
            // the range nmcWave accepts.
            if (Variables.isInNavigationMode == false)
            {
                Variables.isNavigationAvailable = IsMouseOnIndication(mouse,
                                                        (float)nmcWave.Value);
            }
            else
            {
                float curWave = Get_Wavelength(mouse);
                nmcWave.Value = (decimal)curWave;
            }

            // The split cursor shows that the marker can be grabbed.
            if (Variables.isNavigationAvailable == true)
            {
                pic.Cursor = Cursors.VSplit;
            }
            else
            {
                pic.Cursor = Cursors.Default;
            }

            // Refresh raises Paint, which draws the marker again.
            pic.Refresh();
        }
        //**********************************************//
        private void mixPicture_MouseDown(object sender, MouseEventArgs e)
        {
            // A drag starts only if the last mouse move found the pointer on the marker.
            if (e.Button == MouseButtons.Left &&
                Variables.isNavigationAvailable == true)
            {
                Variables.isLeftButtonDown = true;
                Variables.isInNavigationMode = true;
            }
        }
        //**********************************************//
        private void mixPicture_MouseUp(object sender, MouseEventArgs e)
        {
            // Any button release ends the drag.
            Variables.isLeftButtonDown = false;
            Variables.isInNavigationMode = false;
        }
        //**********************************************//
        private void mixPicture_Paint(object sender, PaintEventArgs e)
        {
            // Draws the marker for the current nmcWave value on each repaint.
            Indication(e.Graphics, (float)nmcWave.Value);
        }
        #endregion

        #region == others Event methods ==
        //**********************************************//
        private void CloseAppToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region == Class methods ==
        //*****************************************//
        private Bitmap BGW_LightIntegration(PictureBox objPicture, float sngMaxAbsorbance)
        {
            // Draws axes, grid lines and tick labels for the range in Variables.myWindow onto a
            // new white bitmap the size of objPicture, and also sets m_drawingWidth,
            // m_drawingHeight and both converters. The vertical scale always uses 90000;
            // sngMaxAbsorbance sets only how far the grid lines go.
            Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;

            m_drawingWidth = Variables.myWindow.Width - 2 * m_frameEdge;
            m_converterX = m_drawingWidth - m_marginLeft - m_marginRight;
            m_converterX /= (Variables.myWindow.MaxWave - Variables.myWindow.MinWave);

            m_drawingHeight = Variables.myWindow.Height - (2 * m_frameEdge);
            m_converterY = (m_marginTop + m_marginBottom - m_drawingHeight) / 90000f;
    
            Bitmap objImage = new Bitmap(objPicture.Width, objPicture.Height);
            Graphics objGraphics = Graphics.FromImage(objImage);

            objGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            objGraphics.Clear(Color.Transparent);
            objGraphics.Clear(Color.White);

            objGraphics.ResetTransform();
            objGraphics.PageUnit = GraphicsUnit.Pixel;
            // Everything below is drawn in thousandths of a pixel. Coordinates and pen widths are
            // multiplied by intScale (1000) and this transform scales them back, so a pen width
            // of 2 * 1000 draws 2 px wide.
            objGraphics.ScaleTransform(0.001f, 0.001f);

            // Horizontal Axis lines.
            float sngX1, sngY1, sngX2, sngY2;
            int intScale = 1000;
            string strLabel = "0.0";
            
            Font objFont = new System.Drawing.Font("Gulim", 8, FontStyle.Regular);
            Point objPoint = new Point();
            Pen myPen = new Pen(Brushes.DeepSkyBlue);
            myPen.Width = 1;

            // One grid line per 10000 intensity units, from 0 up to sngMaxAbsorbance. With 90000
            // that gives ten lines, 0 through 90000.
            float sngInterval = 10000f;
            int iCounter = 0;

            for (; iCounter * sngInterval <= sngMaxAbsorbance; iCounter++)
            {
                sngX1 = (m_frameEdge + m_marginLeft - 7) * intScale;
                // Grid line y is the baseline plus iCounter × 10000 × m_converterY. Because the
                // converter is negative, each step moves about 59 px up when drawingHeight is 562.
                sngY1 = (m_frameEdge + (m_drawingHeight - m_marginBottom) + iCounter * sngInterval * m_converterY) * intScale;
                sngX2 = (m_frameEdge + m_drawingWidth) * intScale;
                sngY2 = sngY1;

                // The zero line is drawn 2 px wide across the plot. Other levels get a 0.5 px grid
                // line plus a 2 px tick running from 7 px left of the axis to the axis.
                if (iCounter == 0)
                {
                    myPen.Width = 2 * intScale;
                    objGraphics.DrawLine(myPen, sngX1, sngY1, sngX2, sngY2);
                }
                else
                {
                    // 薄い譜線
                    myPen.Width = 0.5f * intScale;
                    objGraphics.DrawLine(myPen, sngX1, sngY1, sngX2, sngY2);

                    //Benchmark
                    myPen.Width = (2) * intScale;

                    sngX2 = (m_frameEdge + m_marginLeft) * intScale;
                    objGraphics.DrawLine(myPen, sngX1, sngY1, sngX2, sngY2);
                }

                //  文字の記入
                if (iCounter == 0)
                {
                    strLabel = iCounter.ToString();
                }
                else if (sngMaxAbsorbance >= 0.2)
                {
                    float x = iCounter * sngInterval;
                    strLabel = x.ToString("#0.0");
                }
                else
                {
                    strLabel = (iCounter * sngInterval).ToString("#0.00");
                }
                // The drawn label is iCounter × 10000 as a whole number, so it is "0" or five
                // digits. Its x offset is chosen by length: 39 px left of the axis for five
                // characters, 19.5 px for one.
                strLabel = (iCounter * 10000).ToString();
                if (strLabel.Length == 5)
                {
                    objPoint.X = (m_frameEdge + m_marginLeft) - 39;
                }
                else if (strLabel.Length == 3)
                {
                    objPoint.X = (m_frameEdge + m_marginLeft) - 30;
                }
                else if (strLabel.Length == 1)
                {
                    objPoint.X = (int)(m_frameEdge + m_marginLeft - 19.5);
                }
                else
                {
                    objPoint.X = (m_frameEdge + m_marginLeft) - 36;
                }

                // Raises the text 5 px so it is centred on its line.
                objPoint.Y = (int)(sngY1 / intScale - 5);
                Functions.DrawText(objGraphics, strLabel, objFont,
                                      objPoint, Color.Black);
            }

            // Adds a labelled line at sngMaxAbsorbance itself when it falls between grid steps.
            // With the 90000 that both callers pass, neither test holds and no extra line is
            // drawn.
            if ((((iCounter - 1) * sngInterval) < sngMaxAbsorbance && sngMaxAbsorbance - Convert.ToSingle(strLabel) > sngInterval / 2.5) |
                    iCounter * sngInterval < sngMaxAbsorbance)
            {
                sngX1 = (m_frameEdge + (float)(m_marginLeft - 0.01)) * intScale;
                sngY1 = (m_frameEdge + (m_drawingHeight - m_marginBottom) + sngMaxAbsorbance * m_converterY) * intScale;
                sngX2 = (m_frameEdge + m_drawingWidth) * intScale;
                sngY2 = sngY1;

                // 薄い譜線
                myPen.Width = 0.5f * intScale;
                objGraphics.DrawLine(myPen, sngX1, sngY1, sngX2, sngY2);

                //Benchmark
                myPen.Width = (2) * intScale;
                sngX2 = (m_frameEdge + 500 * m_marginLeft) * intScale;
                objGraphics.DrawLine(myPen, sngX1, sngY1, sngX2, sngY2);

                strLabel = sngMaxAbsorbance.ToString("#0.0");

                if (strLabel.Length == 5)
                {
                    objPoint.X = (m_frameEdge + m_marginLeft) - 39;
                }
                else if (strLabel.Length == 3)
                {
                    objPoint.X = (m_frameEdge + m_marginLeft) - 30;
                }
                else if (strLabel.Length == 1)
                {
                    objPoint.X = (int)(m_frameEdge + m_marginLeft - 19.5);
                }
                else
                {
                    objPoint.X = (m_frameEdge + m_marginLeft) - 36;
                }

                objPoint.Y = (int)(sngY1 / intScale - 5);
                Functions.DrawText(objGraphics, strLabel, objFont,
                                      objPoint, Color.Black);
            }

            //-------------
            float sngHorizontalInterval = 0;

            // Tick spacing is the span divided by 120, rounded to a whole number and multiplied by
            // 10. A 140 nm span gives 10 nm and a 650 nm span gives 50 nm.
            sngHorizontalInterval = Variables.myWindow.MaxWave - Variables.myWindow.MinWave;
            sngHorizontalInterval = Convert.ToInt32(sngHorizontalInterval / 120f) * 10;

            int intPosition = Variables.myWindow.MinWave;
            int i = 0;

            // The vertical axis runs from the top frame edge to 5 px below the baseline, with
            // MinWave written at its foot.
            sngX1 = (m_frameEdge + m_marginLeft) * intScale;
            sngX2 = sngX1;
            sngY1 = m_frameEdge * intScale;
            sngY2 = (m_frameEdge + (m_drawingHeight - m_marginBottom + 5)) * intScale;

            myPen.Width = 2 * intScale;
            objGraphics.DrawLine(myPen, sngX1, sngY1, sngX2, sngY2);

            strLabel = Variables.myWindow.MinWave.ToString();
            if (strLabel.Length == 0)
            {
                objPoint.X = (int)(m_frameEdge + sngX1 / intScale - 5);
            }
            else if (strLabel.Length == 1)
            {
                if (strLabel == "0")
                {
                    objPoint.X = (int)(sngX1 / intScale - 5);
                }
                else
                    objPoint.X = (int)(m_frameEdge + sngX1 / intScale - 5);
            }
            else
            {
                objPoint.X = (int)(sngX1 / intScale - 11);
            }

            objPoint.Y = (int)(m_frameEdge + (m_drawingHeight - m_marginBottom) + 12.55);
            Functions.DrawText(objGraphics, strLabel, objFont,
                                  objPoint, Color.Black);

            i = 1;
            // Finds the first multiple of the spacing above MinWave: 230 for 220–360 at 10 nm, and
            // 250 for 200–850 at 50 nm.
            while (intPosition <= Variables.myWindow.MinWave)
            {
                intPosition = (int)(i * sngHorizontalInterval);
                i = i + 1;
            }

            i = 0;
            // Places ticks every spacing up to MaxWave, each at x = frameEdge + marginLeft + (wave
            // - MinWave) × m_converterX. Labels of two or more characters sit 11 px left of their
            // tick.
            while (sngHorizontalInterval * i + intPosition <= Variables.myWindow.MaxWave)
            {
                sngX1 = intPosition + sngHorizontalInterval * i;
                sngX1 = (sngX1 - Variables.myWindow.MinWave) * m_converterX;
                sngX1 = sngX1 + m_frameEdge + m_marginLeft;
                sngX1 = sngX1 * intScale;
                sngX2 = sngX1;

                if (i == 0 & intPosition == Variables.myWindow.MinWave)
                {
                    sngY1 = m_frameEdge * intScale;
                }
                else
                {
                    sngY1 = (m_frameEdge + (m_drawingHeight - m_marginBottom)) * intScale;
                }

                sngY2 = (m_frameEdge + (m_drawingHeight - m_marginBottom + 5)) * intScale;

                myPen.Width = 2 * intScale;
                objGraphics.DrawLine(myPen, sngX1, sngY1, sngX2, sngY2);

                strLabel = Convert.ToString(intPosition + (i * sngHorizontalInterval));
                if (strLabel.Length == 0)
                {
                    objPoint.X = (int)(m_frameEdge + sngX1 / intScale - 5);
                }
                else if (strLabel.Length == 1)
                {
                    objPoint.X = (int)(m_frameEdge + sngX1 / intScale - 5);
                }
                else
                {
                    objPoint.X = (int)(sngX1 / intScale - 11);
                }

                objPoint.Y = (int)(m_frameEdge + (m_drawingHeight - m_marginBottom) + 12.55);
                Functions.DrawText(objGraphics, strLabel, objFont,
                                      objPoint, Color.Black);

                i = i + 1;
            }

            // Adds a MaxWave tick when the last regular tick falls short of it by at least half a
            // spacing. Both ranges used here end on a regular tick (360 and 850), so this is not
            // drawn for them.
            if (sngHorizontalInterval * (i - 1) + intPosition != Variables.myWindow.MaxWave &&
                sngHorizontalInterval / 2 <= Variables.myWindow.MaxWave -
                (sngHorizontalInterval * (i - 1) + intPosition))
            {
                sngX1 = Variables.myWindow.MaxWave;
                sngX1 = (m_frameEdge + m_marginLeft + (sngX1 - Variables.myWindow.MinWave) * m_converterX) * intScale;
                sngX2 = sngX1;
                sngY1 = (m_frameEdge + (m_drawingHeight - m_marginBottom)) * intScale;
                sngY2 = (m_frameEdge + (m_drawingHeight - m_marginBottom + 5)) * intScale;

                myPen.Width = 2 * intScale;
                objGraphics.DrawLine(myPen, sngX1, sngY1, sngX2, sngY2);

                strLabel = Variables.myWindow.MaxWave.ToString();
                if (strLabel.Length == 0)
                {
                    objPoint.X = (int)(m_frameEdge + sngX1 / intScale - 5);
                }
                else if (strLabel.Length == 1)
                {
                    objPoint.X = (int)(m_frameEdge + sngX1 / intScale - 5);
                }
                else
                {
                    objPoint.X = (int)(sngX1 / intScale - 11);
                }

                objPoint.Y = (int)(m_frameEdge + (m_drawingHeight - m_marginBottom) + 12.55);
                Functions.DrawText(objGraphics, strLabel, objFont,
                                      objPoint, Color.Black);
            }

            if (Variables.myWindow.MaxWave < 360)
            {
                strLabel = "Concentration (ug/ml)";
            }
            else
            {
                strLabel = "Wavelength (nm)";
            }

            objPoint.X = Variables.myWindow.Width / 2 - m_frameEdge;
            objPoint.Y = (int)(Variables.myWindow.Height * 0.96);
            
            myPen.Dispose();

            return objImage;
        }
        //*****************************************//
        private Bitmap Draw_StanderdCuver(Bitmap bgBmp,
                                          int intMaxIntensity, double[] Standard_Data)
        {
            // Draws Standard_Data as a blue line on bgBmp and returns the same bitmap. x is
            // computed from the array index taken as a wavelength in nm, and the converters come
            // from the BGW_LightIntegration call made just before on Load.
            Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;

            Graphics gBmp = Graphics.FromImage(bgBmp);

            gBmp.ResetTransform();
            gBmp.PageUnit = GraphicsUnit.Pixel;
            gBmp.ScaleTransform(0.001f, 0.001f);

            // An index past the end of the array or missing data is caught here, logged and shown
            // as a warning. The bitmap is returned with whatever was drawn before the failure.
            try
            {
                float x1, x2;
                float y1, y2;

                x2 = (m_frameEdge + m_marginLeft) * (float)1000;
                // The line starts on the left axis at the MinWave value.
                y2 = Convert.ToSingle(Standard_Data[Variables.myWindow.MinWave]);
                y2 = y2 * m_converterY;
                y2 = y2 + m_frameEdge + m_drawingHeight - m_marginBottom;
                y2 = y2 * (float)1000;

                for (int i = Variables.myWindow.MinWave - 1; i <= Variables.myWindow.MaxWave; i++)
                {
                    x1 = x2;
                    y1 = y2;

                    x2 = (i - Variables.myWindow.MinWave) * m_converterX;
                    x2 = x2 + (m_frameEdge + m_marginLeft);
                    x2 = x2 * (float)1000;

                    y2 = Convert.ToSingle(Standard_Data[i]);
                    y2 = y2 * m_converterY;
                    y2 = y2 + m_frameEdge + m_drawingHeight - m_marginBottom;
                    y2 = y2 * (float)1000; ;

                    gBmp.DrawLine(new Pen(Brushes.Blue), x1, y1, x2, y2);
                }
            }
            catch (Exception err)
            {
                string strExceptionMessage = "Draw_Curve - " + err.Message;

                Global.Functions.LOG("Err", strExceptionMessage);

                MessageBox.Show(strExceptionMessage, "Warning",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return bgBmp;
        }
        //*****************************************//
        private Bitmap Draw_Curve(Bitmap bgBmp)
        {
            // Plots myCurveArray, which is indexed by detector pixel, in black on bgBmp and
            // returns that bitmap. The pixel range comes from WavelengthToPixel of MinWave and
            // MaxWave, and each point's x comes from PixelToWavelength, so points follow the
            // calibration rather than even spacing.
            Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;

            Graphics gBmp = Graphics.FromImage(bgBmp);
            
            gBmp.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

            gBmp.ResetTransform();
            gBmp.PageUnit = GraphicsUnit.Pixel;
            gBmp.ScaleTransform(0.001f, 0.001f);

            int iIndication = Functions.WavelengthToPixel(Convert.ToInt32(nmcWave.Value));

            try
            {
                float x1 = 0, x2, y1, y2;
                int j, k;

                j = Functions.WavelengthToPixel(Variables.myWindow.MaxWave);
                // Segments are drawn only when MinWave's pixel k is below MaxWave's pixel j.
                k = Functions.WavelengthToPixel(Variables.myWindow.MinWave);

                x2 = (m_frameEdge + m_marginLeft) * (float)1000;
                // The first point is placed on the left axis at the intensity of pixel k.
                y2 = (float)Variables.myCurveArray[k];
                y2 = y2 * m_converterY;
                y2 = y2 + m_frameEdge + m_drawingHeight - m_marginBottom;
                y2 = y2 * (float)1000; ;

                for (int i = k + 1; i <= j; i++)
                {
                    x1 = x2;
                    y1 = y2;

                    x2 = (float)(Functions.PixelToWavelength(i) - Variables.myWindow.MinWave);
                    x2 = x2 * m_converterX;
                    x2 = x2 + m_frameEdge + m_marginLeft;
                    x2 = x2 * (float)1000;

                    // y = baseline + intensity × m_converterY. With the 562 px example, an
                    // intensity of 45000 lands 266 px above the baseline.
                    y2 = (float)Variables.myCurveArray[i];
                    y2 = y2 * m_converterY;
                    y2 = y2 + m_frameEdge + m_drawingHeight - m_marginBottom;
                    y2 = y2 * (float)1000; ;

                    gBmp.DrawLine(new Pen(Brushes.Black), x1, y1, x2, y2);
                }
            }
            catch (Exception err)
            {
                // A null curve or an out-of-range pixel is reported here and the partly drawn
                // bitmap is returned.
                string strExceptionMessage = "Draw_Curve - " + err.Message;

                Global.Functions.LOG("Err", strExceptionMessage);

                MessageBox.Show(strExceptionMessage, "Warning",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return bgBmp;
        }
        //*****************************************//
        private void Indication(Graphics objImage, float wave)
        {
            // Draws the marker as a vertical line at wave and a horizontal line at an intensity
            // chosen below. Coordinates are in thousandths of a pixel, so they assume a Graphics
            // scaled by 0.001, as Show_Wavelength_Indications sets up.
            Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;

            objImage.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

            float x1, x2;
            float y1, y2;

            // x = frameEdge + marginLeft + (wave - MinWave) × m_converterX. On 220–360 at 2.56
            // px/nm, 290 nm lands about 179 px right of the axis.
            x1 = wave - Variables.myWindow.MinWave;
            x1 = x1 * m_converterX;
            x1 = x1 + m_frameEdge + m_marginLeft;
            x1 = x1 * (float)1000;
            x2 = x1;

            y1 = 0;
            // Height minus frame edge and bottom margin equals the zero-intensity baseline, so the
            // vertical line runs from the top of the image down to the baseline.
            y2 = Variables.myWindow.Height - m_frameEdge - m_marginBottom;
            y2 = y2 * 1000;
            objImage.DrawLine(new Pen(Brushes.Black), x1, y1, x2, y2);

            // The horizontal line spans from the left axis to the right margin.
            x1 = (m_frameEdge + m_marginLeft) * (float)1000;
            x2 = (Variables.myWindow.Width - m_frameEdge - m_marginRight) * (float)1000;

            // With a measured curve, the line sits at the measured value for the marker's pixel.
            // nmcWave.Value is truncated to an integer for the lookup.
            if (Variables.myCurveArray != null)
            {
                y1 = (float)Variables.myCurveArray[Functions.WavelengthToPixel((int)nmcWave.Value)];
                y1 = y1 * m_converterY;
                y1 = y1 + m_frameEdge + m_drawingHeight - m_marginBottom;
                y1 = y1 * (float)1000;
                y2 = y1;

                objImage.DrawLine(new Pen(Brushes.Black), x1, y1, x2, y2);
            }
            else if (Variables.intOperatingMode == 1)
            {
                // In engineer mode with no data, the standard curve for the selected tab is used,
                // indexed by whole nanometre.
                if (TabControl.SelectedIndex == 0)
                {
                    y1 = (float)m_standard360[(int)nmcWave.Value];
                }
                else
                {
                    y1 = (float)m_standard850[(int)nmcWave.Value];
                }

                y1 = y1 * m_converterY;
                y1 = y1 + m_frameEdge + m_drawingHeight - m_marginBottom;
                y1 = y1 * (float)1000;
                y2 = y1;

                objImage.DrawLine(new Pen(Brushes.Black), x1, y1, x2, y2);
            }
            else // for operater mode
            {
                // Otherwise the height rises linearly with the wavelength's position in the range.
                // For example, 290 nm on 220–360 is halfway, 45000 of 90000, so the line crosses
                // at mid-plot.
                y1 = (float)((decimal)wave - Variables.myWindow.MinWave);
                y1 = y1 / (Variables.myWindow.MaxWave - Variables.myWindow.MinWave);
                y1 = y1 * 90000;
                y1 = y1 * m_converterY;
                y1 = y1 + m_frameEdge + m_drawingHeight - m_marginBottom;
                y1 = y1 * (float)1000;
                y2 = y1;

                objImage.DrawLine(new Pen(Brushes.Black), x1, y1, x2, y2);
            }
        }
        //*****************************************//
        private void Data_Displaying()
        {
            // Reads net intensities at 230, 260, 280, 340, 350 and 550 nm via WavelengthToPixel,
            // adds a grid row, fills the intensity labels, and grades intensity and
            // reproducibility. It needs a non-null curve into which all six wavelengths map.
            Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;

            int intMinimum, intMaximum;
            float sngDifference = 0;
            int i230, i260, i280, i340, i350, i550;
            double d230, d260, d280, d340, d350, d550;

            i230 = Functions.WavelengthToPixel(230);
            i260 = Functions.WavelengthToPixel(260);
            i280 = Functions.WavelengthToPixel(280);
            i340 = Functions.WavelengthToPixel(340);
            i350 = Functions.WavelengthToPixel(350);
            i550 = Functions.WavelengthToPixel(550);

            d230 = Variables.myCurveArray[i230];
            d260 = Variables.myCurveArray[i260];
            d280 = Variables.myCurveArray[i280];
            d340 = Variables.myCurveArray[i340];
            d350 = Variables.myCurveArray[i350];
            d550 = Variables.myCurveArray[i550];

            // New rows go on top, so the grid lists the newest check first.
            gridRecord.Rows.Insert(0);
            double dIntensity;
            // Tab 0 fills all five wavelength cells and grades the 260 nm value. Tab 1 leaves the
            // 230 nm cell empty and grades 550 nm against its own limits.
            if (intTabPagesIndex == 0)
            {
                //=== 20110909
                gridRecord.Rows[0].Cells[0].Value = (int)d230;
                gridRecord.Rows[0].Cells[1].Value = (int)d260;
                gridRecord.Rows[0].Cells[2].Value = (int)d280;
                gridRecord.Rows[0].Cells[3].Value = (int)d350;
                gridRecord.Rows[0].Cells[4].Value = (int)d550;

                // The labels follow the headers set on tab change: 230, 260, 280, 340 and 350 nm
                // here.
                lblIntensity1.Text = (d230).ToString("0");
                lblIntensity2.Text = (d260).ToString("0");
                lblIntensity3.Text = (d280).ToString("0");
                lblIntensity4.Text = (d340).ToString("0");
                lblIntensity5.Text = (d350).ToString("0");
                //===

                dIntensity = d260;

                intMinimum = Variables.INTENSITY_MINIMUM_260;
                intMaximum = Variables.INTENSITY_MAXIMUM_260;
            }
            else
            {
                //=== 20110909
                gridRecord.Rows[0].Cells[1].Value = (int)d260;
                gridRecord.Rows[0].Cells[2].Value = (int)d280;
                gridRecord.Rows[0].Cells[3].Value = (int)d350;
                gridRecord.Rows[0].Cells[4].Value = (int)d550;

                lblIntensity1.Text = (d230).ToString("0");
                lblIntensity2.Text = (d260).ToString("0");
                lblIntensity3.Text = (d280).ToString("0");
                // On this tab the last two labels show 350 and 550 nm.
                lblIntensity4.Text = (d350).ToString("0");
                lblIntensity5.Text = (d550).ToString("0");
                //===

                dIntensity = d550;

                intMinimum = Variables.INTENSITY_MINIMUM_550;
                intMaximum = Variables.INTENSITY_MAXIMUM_550;
            }

            // compare the absorbance and calculate the repeatability
            if (intNumberOfMeasurement == 0)
            {
                // On the first check since a reset, max and min both start at this value, so
                // reproducibility begins at 0.
                maxIntensity = Convert.ToSingle(dIntensity);
                minIntensity = Convert.ToSingle(dIntensity);
            }
            else
            {
                if (dIntensity > maxIntensity)
                {
                    maxIntensity = Convert.ToSingle(dIntensity);
                }
                if (dIntensity < minIntensity)
                {
                    minIntensity = Convert.ToSingle(dIntensity);
                }
            }

            // Intensity
            if (dIntensity > intMaximum || dIntensity < intMinimum)
            {
                // Bounds are inclusive: a value equal to the minimum or the maximum passes.
                textboxIntensity.Text = "Fail";
                textboxIntensity.BackColor = System.Drawing.Color.Red;
            }
            else
            {
                textboxIntensity.Text = "Pass";
                textboxIntensity.BackColor = System.Drawing.Color.LightGreen;
            }

            // Reproducibility
            if (maxIntensity != 0)
            {
                // Spread relative to the highest reading. For example, readings of 30000 and 27000
                // give 3000 / 30000 = 0.10.
                sngDifference = Math.Abs(maxIntensity - minIntensity) / maxIntensity;
            }
            else
            {
                // A zero maximum would divide by zero, so the spread is taken as 0.
                sngDifference = 0;
            }

            if (sngDifference > Variables.VARIATION_INTENSITY) // IC indicates 0.20
            {
                textboxReproducibility.Text = "Fail";
                textboxReproducibility.BackColor = System.Drawing.Color.Red;
            }
            else
            {
                textboxReproducibility.Text = "Pass";
                textboxReproducibility.BackColor = System.Drawing.Color.LightGreen;
            }

            // The spread goes into the Error column as a percentage, so 0.10 shows as about 10.00
            // % in the current culture's format.
            gridRecord.Rows[0].Cells[5].Value =
                string.Format("{0:P}", sngDifference);
        }
        //*****************************************//
        private void formInitialization()
        {
            // Puts the form back in its no-measurement state for the current mode: count 0, Clear
            // and Export disabled, curve null. It then sets group layout and shows the
            // standard-curve images (engineer) or blank axes (customer). Finally it copies
            // whatever each picture shows into the working Curve bitmaps.
            Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;

            // Initialize variables.
            intNumberOfMeasurement = 0;

            btnClearCheck.Enabled = false;
            btnReport.Enabled = false;

            Variables.myCurveArray = null;

            // Initialize picture UI.
            if (Variables.intOperatingMode == 1) // Engineer Mode
            {
                grpIntensity_Customer.Visible = false;
                grpIntensity_Engineer.Visible = true;
                
                // The engineer control group takes the place of the customer intensity table.
                grpEngineerControl.Location = grpIntensity_Customer.Location;
                grpScanParameter.Visible = true;
                grpScanParameter.Top = grpIntensity_Engineer.Top;

                grpIntensity.Visible = true;
                grpIntensity.Size = new System.Drawing.Size(311, 223);

                btnApply360.Visible = true;
                btnApply850.Visible = true;
                // Grid rows are cleared only here, in engineer mode.
                gridRecord.Rows.Clear();

                pic360.Image = Background_Image_StandardCurve360;
                pic850.Image = Background_Image_StandardCurve850;
            }
            else if (Variables.intOperatingMode == 2) // Customer Mode
            {
                grpEngineerControl.Visible = false;
                grpIntensity_Customer.Visible = true;
                
                grpIntensity_Engineer.Visible = false;
                grpIntensity.Visible = false;

                lblIntensity1.Text = "0";
                lblIntensity2.Text = "0";
                lblIntensity3.Text = "0";
                lblIntensity4.Text = "0";
                lblIntensity5.Text = "0";

                btnApply360.Visible = false;
                btnApply850.Visible = false;

                // A customer reset also drops the exported data, marks graph and data as archived,
                // and puts Pass back in both result boxes.
                Variables.dataForExport = null;

                Variables.isGraphicArchived = true;
                Variables.isDataArchived = true;

                textboxIntensity.Text = "Pass";
                textboxIntensity.BackColor = System.Drawing.Color.LightGreen;

                textboxReproducibility.Text = "Pass";
                textboxReproducibility.BackColor = System.Drawing.Color.LightGreen;

                //--- 32Bpp
                pic360.Image = Background_Image_Blank360;
                pic850.Image = Background_Image_Blank850;
            }

            //--- 32Bpp
            Background_Image_Curve360 =
                new System.Drawing.Bitmap(pic360.Image);
            // The working bitmaps are new copies, so curves drawn on them never alter the Blank or
            // StandardCurve images. pic360.Image and pic850.Image must be set by this point.
            Background_Image_Curve850 =
                new System.Drawing.Bitmap(pic850.Image);
            //===
        }
        //*****************************************//
        private void Show_Wavelength_Indications()
        {
            // In engineer mode only, shows the working curve bitmap, copies it, draws the marker
            // on the copy and displays the copy. This way a moving marker leaves no trail on
            // Background_Image_Curve.
            Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;

            if (Variables.isEngineerMode == false)
            {
                return;
            }

            Bitmap imageBmp;
            Graphics objImage;

            //--- 32Bpp
            if (intTabPagesIndex == 0)
            {
                pic360.Image = Background_Image_Curve360;

                imageBmp = new Bitmap(pic360.Image);

                objImage = Graphics.FromImage(imageBmp);
                objImage.ResetTransform();
                // Scaled to thousandths of a pixel to match the coordinates Indication uses.
                objImage.ScaleTransform(0.001f, 0.001f);
                Indication(objImage, (float)nmcWave.Value);

                pic360.Image = imageBmp;
            }
            else
            {
                pic850.Image = Background_Image_Curve850;

                imageBmp = new Bitmap(pic850.Image);

                objImage = Graphics.FromImage(imageBmp);
                objImage.ResetTransform();
                objImage.ScaleTransform(0.001f, 0.001f);
                Indication(objImage, (float)nmcWave.Value);

                pic850.Image = imageBmp;
            }
            //===
        }
        //**********************************************//
        private bool IsMouseOnIndication(Point mouse, float indication)
        {
            // Returns true when the pointer's wavelength lies within span / 300 of the marker:
            // about 0.47 nm on 220–360 and 2.2 nm on 200–850.
            Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
            
            float distance = (Variables.myWindow.MaxWave - Variables.myWindow.MinWave) / 300f;

            // Same mapping as Get_Wavelength, written out with the plot width. With drawingWidth
            // 408, x = 249 gives (249 - 70) × 140 / 358 + 220 = 290 nm.
            float wavelength = mouse.X - m_frameEdge - m_marginLeft;
            wavelength = wavelength *
                        (Variables.myWindow.MaxWave - Variables.myWindow.MinWave);
            wavelength = wavelength / (m_drawingWidth - m_marginLeft - m_marginRight);
            wavelength = wavelength + Variables.myWindow.MinWave;

            if (distance > Math.Abs(indication - wavelength))
            {
                return true;
            }

            return false;
        }
        //**********************************************//
        private float Get_Wavelength(Point mouse)
        {
            // Inverts the x mapping using m_converterX, rounds to two decimals and clamps to
            // MinWave..MaxWave. This keeps nmcWave inside the bounds set on tab change.
            Variables.nameCurrentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;

            float wavelength = mouse.X - m_frameEdge - m_marginLeft;
            wavelength = wavelength / m_converterX;
            wavelength = wavelength + Variables.myWindow.MinWave;
            wavelength = (float)Math.Round(wavelength, 2);

            if (Variables.myWindow.MinWave > wavelength)
            {
                wavelength = Variables.myWindow.MinWave;
            }
            else if (Variables.myWindow.MaxWave < wavelength)
            {
                wavelength = Variables.myWindow.MaxWave;
            }

            return wavelength;
        }
        #endregion
    }
}
