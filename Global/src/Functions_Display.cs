/*
 * Draws the spectrum chart: the axis bitmap, the background and markers of the variation chart,
 * and the crosshair readout. It also turns a mouse x position back into a wavelength.
 * Coordinate_System stores DrawingWidth, DrawingHeight, ConverterX and ConverterY in
 * Variables.myWindow, and Cross_Indication, Get_Wavelength and the curve drawing later read them,
 * so it must run first. Each drawing method scales its Graphics by 0.001 and multiplies its
 * coordinates by 1000, while DrawText places text in device pixels. Most methods catch any
 * exception, log it and show it in message boxes, then return whatever was built so far.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.Reflection;

namespace Global
{
    public partial class Functions
    {
        /// <summary>
        /// TextRenderer.DrawText at a location in device pixels. The charts draw with a
        /// ScaleTransform and place their text in device pixels, as GDI ignores the transform on
        /// Windows; Mono's TextRenderer applies it, so the transform is reset while the text is drawn.
        /// </summary>
        public static void DrawText(Graphics graphics, string text, Font font, Point location, Color color)
        {
            // Putting this matrix back afterwards keeps the 0.001 scale in force for any lines the
            // caller draws after the text.
            System.Drawing.Drawing2D.Matrix transform = graphics.Transform;
            graphics.ResetTransform();
            TextRenderer.DrawText(graphics, text, font, location, color);
            graphics.Transform = transform;
        }

        #region Float Functions
        /// <summary>
        /// Builds the empty chart bitmap at window size: absorbance grid lines labelled on the
        /// left, wavelength ticks along the bottom, and both axis titles. As a side effect it
        /// writes the drawing size and both converters into Variables.myWindow. A maximum
        /// absorbance of 0 is treated as 1.
        /// </summary>
        public static Bitmap Coordinate_System(float sngMaxAbsorbance)
        {
            Variables.nameCurrentMethod = MethodInfo.GetCurrentMethod().Name;
            LOG(Variables.nameCurrentMethod);

            // The stretch multiplies the whole tick wavelength before MinWave is subtracted, so
            // with 1.0025 a tick at 300 nm is placed as 300.75 nm.
            m_dringRitoX = 1.0025f;

            if (Variables.myWindow.MaxWave < 400)
            {
                m_dringRitoX = 1.001f;
            }

            // The caller receives this bitmap, including after a caught exception.
            Bitmap bmLocal = new Bitmap(Variables.myWindow.Width, Variables.myWindow.Height);
            Graphics objImage = Graphics.FromImage(bmLocal);

            objImage.Clear(Color.Transparent);
            objImage.Clear(Color.White);
            objImage.ResetTransform();
            objImage.PageUnit = GraphicsUnit.Pixel;
            // Coordinates below are in thousandths of a pixel (intOffset = 1000), and this scale
            // maps them back to pixels.
            objImage.ScaleTransform(0.001f, 0.001f);

            float x1, x2, y1, y2;
            int intOffset;
            string strLabel;
            Font fontIndicator;
            Point txtLocation;
            Pen myPan;
            float fltDelta;
            int i;
            float fltDelta_2;
            int j;
            int k;
            StringFormat m_Format;
            SolidBrush m_Brush;

            try
            {
                // The drawing area is the window less one FrameEdge on each side.
                Variables.myWindow.DrawingWidth = Variables.myWindow.Width - 2 * Variables.myWindow.FrameEdge;
                Variables.myWindow.DrawingHeight = Variables.myWindow.Height - 2 * Variables.myWindow.FrameEdge;

                if (0 == sngMaxAbsorbance)
                    sngMaxAbsorbance = 1;

                intOffset = 1000;
                // ConverterX is pixels per nanometre. A plot width of 600 minus margins of 50 and
                // 30 over a 200 to 800 nm window gives 520 / 600 ≈ 0.867.
                Variables.myWindow.ConverterX = (float)(Variables.myWindow.DrawingWidth - Variables.myWindow.MarginLeft - Variables.myWindow.MarginRight);
                Variables.myWindow.ConverterX /= (float)(Variables.myWindow.MaxWave - Variables.myWindow.MinWave);
                // ConverterY is negative, so higher absorbance moves up. MarginTop 20,
                // MarginBottom 40 and DrawingHeight 400 give -340, which divided by a maximum of 2
                // is -170 pixels per unit.
                Variables.myWindow.ConverterY = (float)(Variables.myWindow.MarginTop + Variables.myWindow.MarginBottom - Variables.myWindow.DrawingHeight);
                Variables.myWindow.ConverterY = Variables.myWindow.ConverterY / sngMaxAbsorbance;
                strLabel = "0.0";

                fontIndicator = new Font("Gulim", 8, FontStyle.Regular);
                txtLocation = new System.Drawing.Point();
                myPan = new Pen(Brushes.DeepSkyBlue);
                myPan.Width = 1;
                myPan.LineJoin = System.Drawing.Drawing2D.LineJoin.Bevel;

                fltDelta = 0;

                // Picks the grid step from the maximum absorbance. A maximum of 2.5 falls in the 2
                // to 3 band, giving a step of 0.25 and lines at 0, 0.25, … 2.5.
                if (sngMaxAbsorbance < 0.2)
                    fltDelta = 0.01f;
                else if (sngMaxAbsorbance <= 1)
                    fltDelta = 0.1f;
                else if (sngMaxAbsorbance > 1 && sngMaxAbsorbance <= 2)
                    fltDelta = 0.2f;
                else if (sngMaxAbsorbance > 2 && sngMaxAbsorbance <= 3)
                    fltDelta = 0.25f;
                else if (sngMaxAbsorbance > 3 && sngMaxAbsorbance <= 5)
                    fltDelta = 0.5f;
                else if (sngMaxAbsorbance > 5 && sngMaxAbsorbance <= 15)
                    fltDelta = 1;
                else if (sngMaxAbsorbance > 15 && sngMaxAbsorbance <= 30)
                    fltDelta = 2;
                else if (sngMaxAbsorbance > 30 && sngMaxAbsorbance <= 45)
                    fltDelta = 3;
                else if (sngMaxAbsorbance > 45 && sngMaxAbsorbance <= 60)
                    fltDelta = 4;
                else if (sngMaxAbsorbance > 60 && sngMaxAbsorbance <= 75)
                    fltDelta = 5;
                else if (sngMaxAbsorbance > 75 && sngMaxAbsorbance <= 100)
                    fltDelta = 7.5f;
                else if (sngMaxAbsorbance > 100 && sngMaxAbsorbance <= 200)
                    fltDelta = 15;
                else if (sngMaxAbsorbance > 200 && sngMaxAbsorbance <= 300)
                    fltDelta = 20;
                else
                    fltDelta = 50;

                // The loop leaves i one past the last line drawn. For a maximum of 2.5 and a step
                // of 0.25 it draws i = 0 to 10 and exits with 11, which the extra-line test below
                // relies on.
                for (i = 0; (i * fltDelta) <= sngMaxAbsorbance; i++)
                {
                    // The line starts 5 px left of the plot area, so a short tick sticks out past
                    // the vertical axis.
                    x1 = (float)(Variables.myWindow.FrameEdge + Variables.myWindow.MarginLeft - 5) * intOffset;
                    // The baseline sits at FrameEdge + DrawingHeight - MarginBottom. With the
                    // numbers above, absorbance 1 lands at 370 - 170 = 200 px.
                    y1 = (float)(i * fltDelta) * Variables.myWindow.ConverterY;
                    y1 = y1 + Variables.myWindow.FrameEdge + Variables.myWindow.DrawingHeight - Variables.myWindow.MarginBottom;
                    y1 = y1 * intOffset;
                    x2 = (float)(Variables.myWindow.FrameEdge + Variables.myWindow.DrawingWidth) * intOffset;
                    y2 = y1;

                    // The zero line is the baseline and is drawn 2 px thick across the full width.
                    if (i == 0)
                    {
                        myPan.Width = 2 * intOffset;
                        objImage.DrawLine(myPan, x1, y1, x2, y2);
                    }
                    else
                    {
                        // Other values get a 0.5 px grid line, then a 2 px overdraw of just the 5
                        // px tick left of the axis.
                        myPan.Width = 0.5f * intOffset;
                        objImage.DrawLine(myPan, x1, y1, x2, y2);

                        myPan.Width = 2 * intOffset;
                        x2 = (float)(Variables.myWindow.FrameEdge + Variables.myWindow.MarginLeft) * intOffset;
                        objImage.DrawLine(myPan, x1, y1, x2, y2);
                    }

                    // Zero is labelled "0". With a maximum of 0.2 or more the labels carry one
                    // decimal, and below that two, so 0.01 steps stay distinct.
                    if (i == 0)
                        strLabel = i.ToString();
                    else if ((float)0.2 <= sngMaxAbsorbance)
                        strLabel = (i * fltDelta).ToString("#0.0");
                    else
                        strLabel = (i * fltDelta).ToString("#0.00");

                    // The label is right-aligned 8 px left of the axis by subtracting its measured
                    // width, and it is raised 5 px to sit beside its line.
                    txtLocation.X = Variables.myWindow.FrameEdge + Variables.myWindow.MarginLeft - 8;
                    txtLocation.X = txtLocation.X - (int)objImage.MeasureString(strLabel, fontIndicator).Width;
                    txtLocation.Y = (int)(y1 / intOffset - 5);

                    DrawText(objImage, strLabel, fontIndicator, txtLocation, Color.Black);
                }

                // If sngMaxAbsorbace value does not exceed the last Y-axis value.
                if (((i - 1) * fltDelta < sngMaxAbsorbance &&
                        (sngMaxAbsorbance - Convert.ToSingle(strLabel)) > fltDelta / 2.5) ||
                    (i * fltDelta < sngMaxAbsorbance))
                {
                    // This runs when the maximum sits more than 0.4 of a step above the last
                    // label. Take a maximum of 2.7 with step 0.25: the last label is 2.5, and 0.2
                    // > 0.1, so an extra line labelled "2.7" is drawn. A maximum of 2.55 gives
                    // only 0.05 and no extra line.
                    x1 = (float)(Variables.myWindow.FrameEdge + Variables.myWindow.MarginLeft - 5) * intOffset;
                    y1 = sngMaxAbsorbance * Variables.myWindow.ConverterY;
                    y1 = (float)(Variables.myWindow.FrameEdge + (Variables.myWindow.DrawingHeight - Variables.myWindow.MarginBottom) + y1) * intOffset;
                    x2 = (float)(Variables.myWindow.FrameEdge + Variables.myWindow.DrawingWidth) * intOffset;
                    y2 = y1;

                    myPan.Width = 0.5f * intOffset;
                    objImage.DrawLine(myPan, x1, y1, x2, y2);

                    x2 = (float)(Variables.myWindow.FrameEdge + Variables.myWindow.MarginLeft) * intOffset;
                    myPan.Width = 2 * intOffset;
                    objImage.DrawLine(myPan, x1, y1, x2, y2);

                    strLabel = sngMaxAbsorbance.ToString("#0.0");

                    txtLocation.X = Variables.myWindow.FrameEdge + Variables.myWindow.MarginLeft - 8;
                    txtLocation.X = txtLocation.X - (int)objImage.MeasureString(strLabel, fontIndicator).Width;
                    txtLocation.Y = (int)(y1 / intOffset - 5);

                    DrawText(objImage, strLabel, fontIndicator, txtLocation, Color.Black);
                }

                fltDelta_2 = 0;

                // Windows whose MaxWave is 10 or less use a step of 1. Otherwise the step is the
                // range divided by 120, rounded by Convert.ToInt32 (halves go to even), times 10.
                // A 220 to 750 nm window gives 530 / 120 ≈ 4.42, so 4 and a step of 40.
                if (Variables.myWindow.MaxWave <= 10)
                    fltDelta_2 = 1;
                else
                {
                    fltDelta_2 = Variables.myWindow.MaxWave - Variables.myWindow.MinWave;
                    fltDelta_2 = 10 * Convert.ToInt32(fltDelta_2 / 120.0f);
                }

                // The vertical axis runs from 5 px below the baseline up to the top frame edge.
                x1 = (float)(Variables.myWindow.FrameEdge + Variables.myWindow.MarginLeft) * intOffset;
                x2 = x1;
                y1 = (float)Variables.myWindow.FrameEdge + (float)Variables.myWindow.DrawingHeight - Variables.myWindow.MarginBottom + 5;
                y1 = y1 * intOffset;
                y2 = (float)Variables.myWindow.FrameEdge * intOffset;

                myPan.Width = 2 * intOffset;
                objImage.DrawLine(myPan, x1, y1, x2, y2);

                // MinWave is always labelled under the axis, centred by half its measured width.
                strLabel = Variables.myWindow.MinWave.ToString();

                txtLocation.X = (int)(x1 / intOffset);
                txtLocation.X = txtLocation.X - (int)objImage.MeasureString(strLabel, fontIndicator).Width / 2;
                txtLocation.Y = (int)(y1 / intOffset + 5);

                DrawText(objImage, strLabel, fontIndicator, txtLocation, Color.Black);

                // Finds the first multiple of the step strictly above MinWave, which is the first
                // regular tick. For MinWave 220 and a step of 40, j takes 40, 80, … 240 and stops
                // at 240.
                j = Variables.myWindow.MinWave;
                k = 1;

                while (j <= Variables.myWindow.MinWave)
                {
                    j = (int)(k * fltDelta_2);
                    k++;
                }

                // Ticks span the 5 px between the baseline and y1.
                y2 = (y1 / intOffset - 5) * intOffset;

                // With j = 240, step 40 and MaxWave 750, ticks fall at 240 to 720. The loop exits
                // with k = 13, so k - 1 below refers to the 720 tick.
                for (k = 0; (k * fltDelta_2 + j) <= Variables.myWindow.MaxWave; k++)
                {
                    // The tick x position is the stretched wavelength minus MinWave, times
                    // ConverterX, offset by FrameEdge and MarginLeft.
                    x1 = (float)(j + fltDelta_2 * k) * m_dringRitoX;
                    x1 = x1 - Variables.myWindow.MinWave;
                    x1 = x1 * Variables.myWindow.ConverterX;
                    x1 = (float)Variables.myWindow.FrameEdge + Variables.myWindow.MarginLeft + x1;
                    x1 = x1 * intOffset;

                    x2 = x1;
                    myPan.Width = 2 * intOffset;
                    objImage.DrawLine(myPan, x1, y1, x2, y2);

                    strLabel = Convert.ToString(j + k * fltDelta_2);

                    txtLocation.X = (int)(x1 / intOffset);
                    txtLocation.X = txtLocation.X - (int)objImage.MeasureString(strLabel, fontIndicator).Width / 2;
                    txtLocation.Y = (int)(y1 / intOffset + 5);

                    DrawText(objImage, strLabel, fontIndicator, txtLocation, Color.Black);
                }

                // MaxWave gets its own tick when the last regular tick misses it by at least half
                // a step. 750 - 720 = 30 ≥ 20, so "750" is added. With MaxWave 730 the gap is 10
                // and no tick is drawn.
                if ((fltDelta_2 * (k - 1) + j != Variables.myWindow.MaxWave) &&
                    ((fltDelta_2 / 2) <= Variables.myWindow.MaxWave - (fltDelta_2 * (k - 1) + j)))
                {
                    x1 = (float)(Variables.myWindow.MaxWave * m_dringRitoX);
                    x1 = x1 - Variables.myWindow.MinWave;
                    x1 = x1 * Variables.myWindow.ConverterX;
                    x1 = (float)Variables.myWindow.FrameEdge + Variables.myWindow.MarginLeft + x1;
                    x1 = x1 * intOffset;

                    x2 = x1;
                    myPan.Width = 2 * intOffset;
                    objImage.DrawLine(myPan, x1, y1, x2, y2);

                    strLabel = Variables.myWindow.MaxWave.ToString();

                    txtLocation.X = (int)(x1 / intOffset);
                    txtLocation.X = txtLocation.X - (int)objImage.MeasureString(strLabel, fontIndicator).Width / 2;
                    txtLocation.Y = (int)(y1 / intOffset + 5);

                    DrawText(objImage, strLabel, fontIndicator, txtLocation, Color.Black);
                }

                // A window ending below 360 is titled as a concentration axis rather than a
                // wavelength axis.
                if (Variables.myWindow.MaxWave < 360)
                    strLabel = "Concentration (ug/ml)";
                else
                    strLabel = "Wavelength (nm)";

                // The title's left edge is placed at half the width less FrameEdge, and its top at
                // 96% of the height.
                txtLocation.X = Variables.myWindow.Width / 2 - Variables.myWindow.FrameEdge;
                txtLocation.Y = (int)(Variables.myWindow.Height * 0.96);

                DrawText(objImage, strLabel, fontIndicator, txtLocation, Color.Black);

                // The y title carries the current optical path from Variables.opticPath.
                strLabel = "Absorbance (" + Variables.opticPath + ")";

                x1 = 5;
                // The title is drawn vertically, so its measured width becomes its height.
                // Subtracting half of it centres the title on the window height.
                y1 = Variables.myWindow.Height / 2 - objImage.MeasureString(strLabel, fontIndicator).Width / 2;
                m_Format = new StringFormat();
                m_Format.FormatFlags = StringFormatFlags.DirectionVertical;
                m_Brush = new SolidBrush(Color.Black);

                // The transform is reset so that DrawString uses plain pixel coordinates for the
                // rotated title. This is the last drawing, so the scale is not restored.
                objImage.ResetTransform();
                objImage.DrawString(strLabel, fontIndicator, m_Brush, x1, y1, m_Format);

                myPan.Dispose();
            }
            catch (Exception ex)
            {
                // Frame 0 is where the exception was thrown. Its method, line and column are shown
                // in three separate boxes, then logged and shown together.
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

            // After a caught exception this is the partly drawn bitmap.
            return bmLocal;
        }

        /// <summary>
        /// Show background with scale.
        /// </summary>
        public static Bitmap Variation_Background(PictureBox objPicture, string namePicture)
        {
            // Draws the deviation scale: five ticks at 10%, 30%, 50%, 70% and 90% of the height,
            // for 0.04, 0.02, 0.00, -0.02 and -0.04. Those positions match the marker mapping in
            // Variation_Show.
            float x1, x2, y1, y2, fltValue;
            float fltGap = 0.01f;

            Bitmap bmLocal = new Bitmap(objPicture.Width, objPicture.Height);
            Graphics objImage = Graphics.FromImage(bmLocal);
            objImage.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

            int intOffset = 1000;

            int intY;
            int intX;

            intY = objPicture.Height;
            intX = objPicture.Width;

            objImage.Clear(Color.Transparent);
            objImage.Clear(Color.White);
            objImage.ResetTransform();
            objImage.PageUnit = GraphicsUnit.Pixel;
            objImage.ScaleTransform(0.001f, 0.001f);

            // "-0.04" is the widest label, so its width fixes the label column.
            string strLabel = "-0.04";
            Font fontIndicator = new Font("Gulim", 8, FontStyle.Regular);
            Point txtLocation = new System.Drawing.Point();

            Pen myPan = new Pen(Brushes.SkyBlue);
            myPan.Width = 2;
            myPan.LineJoin = System.Drawing.Drawing2D.LineJoin.Bevel;

            float maxLableWidth;

            try
            {
                // The vertical axis sits 4 px right of the widest label.
                maxLableWidth = objImage.MeasureString(strLabel, fontIndicator).Width + 4;

                for (fltValue = 1; fltValue <= 9; fltValue = fltValue + 2)
                {
                    // Each tick is 3 px long and ends on the axis.
                    x1 = (float)(maxLableWidth - 3) * intOffset;
                    x2 = maxLableWidth * intOffset;
                    y1 = intY * fltValue / 10 * intOffset;
                    y2 = y1;

                    objImage.DrawLine(myPan, x1, y1, x2, y2);

                    // (5 - fltValue) × 0.01 gives 0.04 at the top down to -0.04 at the bottom. The
                    // middle value is forced to the text "0.00".
                    strLabel = ((5.0f - fltValue) * fltGap).ToString();

                    if (fltValue == 5)
                    {
                        strLabel = "0.00";
                    }

                    // The label is right-aligned 1 px left of the axis and raised by a third of
                    // its height.
                    txtLocation.X = (int)(maxLableWidth - objImage.MeasureString(strLabel, fontIndicator).Width - 1);
                    txtLocation.Y = (int)(y1 / intOffset - objImage.MeasureString(strLabel, fontIndicator).Height * 1 / 3);

                    DrawText(objImage, strLabel, fontIndicator, txtLocation, Color.Black);
                }

                x1 = maxLableWidth * intOffset;
                x2 = x1;

                // The axis spans 2% to 98% of the height.
                y1 = 0.02f * intY * intOffset;
                y2 = 0.98f * intY * intOffset;

                objImage.DrawLine(myPan, x1, y1, x2, y2);

                myPan.Dispose();

                // A non-empty name adds an "<name> mm" caption at (40, 10).
                if (namePicture != string.Empty)
                {
                    strLabel = namePicture + " mm";
                    txtLocation = new System.Drawing.Point(40, 10);
                    DrawText(objImage, strLabel, fontIndicator, txtLocation, Color.Black);
                }
            }
            catch (Exception ex)
            {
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

            return bmLocal;
        }

        /// <summary>
        /// Copies bmImage and draws one marker for Value against Target at column Index. Index 1 is
        /// centred at 1/20 of the width right of the label column and Index 10 at 19/20, giving ten
        /// evenly spaced slots.
        /// </summary>
        public static Bitmap Variation_Show(float Value, int Index, string Symbol, float Target, Bitmap bmImage)
        {
            float x, y, fltRito, fltBias;
            bool blnIsVariation = false;

            // Drawing goes on the copy, so the passed bitmap is left as it was.
            Bitmap bmOutput = new Bitmap(bmImage);

            Graphics objImage = Graphics.FromImage(bmOutput);
            objImage.ResetTransform();
            objImage.ScaleTransform(0.001f, 0.001f);

            string strLabel = "-0.04";
            Point txtLocation = new System.Drawing.Point();
            Font fontIndicator = new Font("Gulim", 8, FontStyle.Regular);
            Pen myPan = new Pen(Brushes.Black);
            myPan.Width = 1;
            myPan.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;

            try
            {
                // The label column is measured from the same "-0.04" text as in
                // Variation_Background.
                fltBias = objImage.MeasureString(strLabel, fontIndicator).Width;

                // A deviation beyond ±0.04 pins the marker to 3% of the height (above target) or
                // 97% (below target) and draws it in red.
                if (System.Math.Abs(Value - Target) > 0.04f)
                {
                    blnIsVariation = true;
                }

                x = (fltBias + (bmImage.Width - fltBias) * (Index * 2 - 1) / 20) * 1000;

                if (blnIsVariation == true)
                {
                    if (Value > Target)
                    {
                        fltRito = 0.03f;
                    }
                    else 
                    {
                        fltRito = 0.97f;
                    }

                    myPan.Color = Color.Red;
                }
                else
                {
                    // Within range, the height fraction is 0.5 - 10 × deviation. A deviation of
                    // +0.02 gives 0.3, level with the background tick for 0.02.
                    fltRito = Convert.ToSingle(0.5 - ((Value - Target) * 10));
                    myPan.Color = Color.Black;
                }


                // The marker's vertical position is that fraction of the image height.
                y = bmImage.Height * fltRito * 1000;
                strLabel = Symbol;

                // Font size and offsets are set per symbol to centre "+", "x" and "*". Any other
                // symbol is drawn in the 8 pt font at (0, 0).
                if (strLabel == "+")
                {
                    fontIndicator = new Font("Gulim", 10, FontStyle.Regular);
                    txtLocation.X = Convert.ToInt32(x / 1000 - 3);
                    txtLocation.Y = Convert.ToInt32(y / 1000 - 5);
                }
                else if (strLabel == "x")
                {
                    fontIndicator = new Font("Gulim", 8, FontStyle.Regular);
                    txtLocation.X = Convert.ToInt32(x / 1000 - 1);
                    txtLocation.Y = Convert.ToInt32(y / 1000 - 5.5);
                }
                else if (strLabel == "*")
                {
                    fontIndicator = new Font("Gulim", 14, FontStyle.Regular);
                    txtLocation.X = Convert.ToInt32(x / 1000 - 4);
                    txtLocation.Y = Convert.ToInt32(y / 1000 - 8);
                }

                DrawText(objImage, strLabel, fontIndicator, txtLocation, myPan.Color);
            }
            catch (Exception ex)
            {
                StackTrace trace = new StackTrace(ex, true);
                MessageBox.Show(trace.GetFrame(0).GetMethod().Name);
                MessageBox.Show("Line: " + trace.GetFrame(0).GetFileLineNumber());
                MessageBox.Show("Column: " + trace.GetFrame(0).GetFileColumnNumber());

                string strErrorMessage;
                strErrorMessage = trace.GetFrame(0).GetMethod().Name;
                strErrorMessage = strErrorMessage + "\n\r" + ex.Message;
                LOG("Err", strErrorMessage);
                MessageBox.Show(strErrorMessage, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            return bmOutput;
        }

        /// <summary>
        /// Show the wavelength and its corresponding absorbance.
        /// </summary>
        public static void Cross_Indication(Graphics objImage, float waveIndication, float maxAbsorbance)
        {
            // Draws a vertical line at the wavelength and a horizontal line at its absorbance,
            // labelled "(nm, Abs: value)".
            float x1, y1, x2, y2;
            float fltWave = waveIndication;
            float fltAbsorbance = 0;
            int intPixel;
            
            // With no curve, or blank data, the absorbance is interpolated linearly across the
            // window. Halfway along with a maximum of 2 gives 1.0.
            if (Variables.myCurveArray == null || Variables.isBlankData)
            {
                fltAbsorbance = (fltWave - Variables.myWindow.MinWave);
                fltAbsorbance = fltAbsorbance / (Variables.myWindow.MaxWave - Variables.myWindow.MinWave);
                fltAbsorbance = fltAbsorbance * maxAbsorbance;
            }
            else
            {
                // Otherwise the value is read from the nearest pixel. The cast truncates, so 260.7
                // nm is looked up as 260.
                intPixel = WavelengthToPixel((int)fltWave);
                fltAbsorbance = (float)Variables.myCurveArray[intPixel];
            }

            // The caller's transform is replaced with the 0.001 scale and left that way on return.
            Graphics g1 = objImage;
            g1.ResetTransform();
            g1.PageUnit = GraphicsUnit.Pixel;
            g1.ScaleTransform(0.001f, 0.001f);

            Pen myPan = new Pen(Brushes.Black);
            myPan.Width = 1;

            string strLabel = string.Empty;
            Font fontIndicator = new Font("Arial", 9, FontStyle.Regular);
            Point txtLocation = new System.Drawing.Point();

            strLabel = "(" + fltWave.ToString("0") + " nm, Abs: " + fltAbsorbance.ToString("0.00") + ")";

            try
            {
                // This x mapping has no stretch factor. Get_Wavelength inverts the same formula.
                x1 = fltWave - Variables.myWindow.MinWave;
                x1 = x1 * (Variables.myWindow.DrawingWidth - Variables.myWindow.MarginLeft - Variables.myWindow.MarginRight);
                x1 = x1 / (Variables.myWindow.MaxWave - Variables.myWindow.MinWave);
                x1 = x1 + Variables.myWindow.FrameEdge + Variables.myWindow.MarginLeft;
                x1 = x1 * 1000;

                // The vertical line runs from the top frame edge down to Height - FrameEdge -
                // MarginBottom.
                y1 = Variables.myWindow.FrameEdge;
                y1 = y1 * 1000;

                x2 = x1;
                y2 = Variables.myWindow.Height - Variables.myWindow.FrameEdge - Variables.myWindow.MarginBottom;
                y2 = y2 * 1000;

                g1.DrawLine(myPan, x1, y1, x2, y2);

                // The label goes 10 px right of the line if its measured width fits before the
                // right margin, and 10 px left of it otherwise.
                txtLocation.X = (int)g1.MeasureString(strLabel, fontIndicator).Width;

                if (x1 / 1000 < (Variables.myWindow.Width - Variables.myWindow.MarginRight - txtLocation.X - 10))
                { 
                    txtLocation.X = (int)(x1 / 1000 + 10);
                }
                else
                {
                    txtLocation.X = (int)(x1 / 1000 - txtLocation.X - 10);
                }

                // The distance between horizontal line and top line.
                float fltMargin = 0.005f;

                // The horizontal line spans from the plot's left edge to the right frame edge.
                x1 = Variables.myWindow.FrameEdge + Variables.myWindow.MarginLeft;
                x1 = x1 * 1000;

                x2 = Variables.myWindow.Width - Variables.myWindow.FrameEdge;
                x2 = x2 * 1000;

                y1 = fltAbsorbance; // y1 is absorbance.

                // Make sure the horizontal line does not reach the top line.
                y1 += (maxAbsorbance - fltAbsorbance) * fltMargin;

                // This relies on the ConverterY last stored by Coordinate_System or Draw_Line.
                // With maximum 2 and absorbance 1, the margin first lifts the value to 1.005.
                y1 = y1 * Variables.myWindow.ConverterY;
                y1 = y1 + Variables.myWindow.FrameEdge + Variables.myWindow.DrawingHeight - Variables.myWindow.MarginBottom;
                y1 = y1 * 1000;

                y2 = y1;

                g1.DrawLine(myPan, x1, y1, x2, y2);

                // The label goes 10 px below the horizontal line unless that is within 60 px of
                // the bottom margin, in which case it goes 25 px above.
                if (y1 / 1000 < (Variables.myWindow.Height - Variables.myWindow.MarginBottom - 60))
                {
                    txtLocation.Y = (int)(y1 / 1000 + 10);
                }
                else
                {
                    txtLocation.Y = (int)(y1 / 1000 - 25);
                }

                DrawText(g1, strLabel, fontIndicator, txtLocation, Color.Black);
            }
            catch (Exception ex)
            {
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
        }

        /// <summary>
        /// Wavelength value = record value + offset value.
        /// </summary>
        public static float Get_Wavelength(Point mouse)
        {
            // Inverts the chart's x mapping. With FrameEdge 10, MarginLeft 50, a plot width of 520
            // and a 200 to 800 nm window, mouse x 320 gives 260 × 600 / 520 + 200 = 500 nm.
            float wave = mouse.X  - Variables.myWindow.FrameEdge - Variables.myWindow.MarginLeft;

            try
            {
                wave = wave * (Variables.myWindow.MaxWave - Variables.myWindow.MinWave);
                wave = wave / (Variables.myWindow.DrawingWidth - Variables.myWindow.MarginLeft - Variables.myWindow.MarginRight);
                wave = wave + Variables.myWindow.MinWave;
                // The result is rounded to two decimals, then clamped to the MinWave to MaxWave
                // window, so clicks in the margins return an end value.
                wave = (float)Math.Round(wave, 2);

                // A click left of the plot, for example, returns MinWave.
                if (Variables.myWindow.MinWave > wave)
                {
                    wave = Variables.myWindow.MinWave;
                }
                else if (Variables.myWindow.MaxWave < wave)
                {
                    wave = Variables.myWindow.MaxWave;
                }
            }
            catch (Exception ex)
            {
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
            return wave;
        }

        /// <summary>
        /// The allowed distance from indicator line.
        /// </summary>
        public static bool IsMouseOnIndication(Point mouse, float indication)
        {
            float delta;
            float wave;

            try
            {
                // The hit tolerance is 1/300 of the window range, so 2 nm for a 600 nm range. The
                // mouse wavelength here is neither rounded nor clamped.
                delta = (Variables.myWindow.MaxWave - Variables.myWindow.MinWave) / 300f;
                wave = mouse.X - Variables.myWindow.FrameEdge - Variables.myWindow.MarginLeft;
                wave = wave * (Variables.myWindow.MaxWave - Variables.myWindow.MinWave);
                wave = wave / (Variables.myWindow.DrawingWidth - Variables.myWindow.MarginLeft - Variables.myWindow.MarginRight);
                wave = wave + Variables.myWindow.MinWave;

                // The distance must be strictly below the tolerance. An exception returns false
                // after it is reported.
                if (delta > Math.Abs(indication - wave))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                StackTrace trace = new StackTrace(ex, true);
                MessageBox.Show(trace.GetFrame(0).GetMethod().Name);
                MessageBox.Show("Line: " + trace.GetFrame(0).GetFileLineNumber());
                MessageBox.Show("Column: " + trace.GetFrame(0).GetFileColumnNumber());

                string strErrorMessage;
                strErrorMessage = trace.GetFrame(0).GetMethod().Name;
                strErrorMessage = strErrorMessage + "\n\r" + ex.Message;
                LOG("Err", strErrorMessage);
                MessageBox.Show(strErrorMessage, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                return false;
            }
        }
        #endregion
    }
}
