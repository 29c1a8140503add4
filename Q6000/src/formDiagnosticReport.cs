/*
 * Builds a read-only grid from the report in Variables.myReportData when the form loads. Load
 * fills the four header labels, adds a caption column and creates every row first: five summary
 * rows followed by one row per replicate. Path_Show then appends one column per optic path chosen
 * by Variables.intReportType and fills its cells by fixed row index, so it depends on those rows
 * already existing in that order.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Global;

namespace Q6000
{
    /// <summary>
    /// Shows the diagnostic report that Functions.Report_LoadFromExcel put into Variables.myReportData:
    /// one column for each optic path of Variables.intReportType, graded Pass when the measured standard
    /// deviation is within the acceptable one.
    /// </summary>
    public class formDiagnosticReport : Form
    {
        /// <summary>
        /// Only used to tag the log entry written on load.
        /// </summary>
        private string m_callerName;

        public formDiagnosticReport(string callerName)
        {
            InitializeComponent();

            m_callerName = callerName;
            this.Icon = Variables.icon;
        }

        private void formDiagnosticReport_Load(object sender, EventArgs e)
        {
            Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            Functions.LOG(Variables.nameCurrentMethod, m_callerName);

            DiagnosticInfo report = Variables.myReportData;
            lblProductSerialNumber.Text = report.productSerialNumber;
            lblDetectorSerialNumber.Text = report.detectorSerialNumber;
            lblReplicates.Text = report.Replicates.ToString();
            lblCCE.Text = report.CCE;

            // The first column holds the row captions, and its header text is empty.
            gridReport.Columns.Add("item", "");
            foreach (string item in new string[] { "Target", "Average", "STD DEV", "Acceptable STD DEV", "Result" })
            {
                gridReport.Rows.Add(item);
            }
            // Replicate rows are numbered from 1, so with Replicates = 3 the grid has rows 0 to 7.
            for (int i = 1; i <= report.Replicates; i++)
            {
                gridReport.Rows.Add(i.ToString());
            }

            // 0 = 0.5 + 0.25 + 0.05 mm, 1 = 0.25 + 0.05 mm, 2 = 0.25 mm, 3 = 0.5 mm.
            if (Variables.intReportType == 0 || Variables.intReportType == 3)
            {
                Path_Show("0.5 mm", report.targetAbsorbance05mm, report.averageAbsorbance05mm, report.measurementStdDeviation05mm, report.acceptableStdDeviation05mm, report.absorbance05mm);
            }
            // Example: intReportType 1 gives the 0.25 mm and 0.05 mm columns, while 2 or any value
            // above 3 gives only the 0.25 mm column.
            if (Variables.intReportType != 3)
            {
                Path_Show("0.25 mm", report.targetAbsorbance02mm, report.averageAbsorbance02mm, report.measurementStdDeviation02mm, report.acceptableStdDeviation02mm, report.absorbance02mm);
            }
            if (Variables.intReportType <= 1)
            {
                Path_Show("0.05 mm", report.targetAbsorbance005mm, report.averageAbsorbance005mm, report.measurementStdDeviation005mm, report.acceptableStdDeviation005mm, report.absorbance005mm);
            }
        }

        private void Path_Show(string path, float target, float average, float stdDeviation, float acceptableStdDeviation, float[] absorbance)
        {
            // Columns.Add returns the new column's index, which addresses this path's cells in
            // every row.
            int column = gridReport.Columns.Add(path, path);
            gridReport.Rows[0].Cells[column].Value = target.ToString("0.0000");
            gridReport.Rows[1].Cells[column].Value = average.ToString("0.0000");
            gridReport.Rows[2].Cells[column].Value = stdDeviation.ToString("0.0000");
            gridReport.Rows[3].Cells[column].Value = acceptableStdDeviation.ToString("0.0000");
            // The test uses the raw floats, so equal values pass, and a value that prints the same
            // as its limit at four decimals can still fail.
            gridReport.Rows[4].Cells[column].Value = stdDeviation <= acceptableStdDeviation ? "Pass" : "Fail";
            // Replicate i goes to row 4 + i and reads absorbance[i], so the array needs Replicates
            // + 1 entries and element 0 is never shown.
            for (int i = 1; i <= Variables.myReportData.Replicates; i++)
            {
                gridReport.Rows[4 + i].Cells[column].Value = absorbance[i].ToString("0.0000");
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblProductSerialNumber1 = new System.Windows.Forms.Label();
            this.lblProductSerialNumber = new System.Windows.Forms.Label();
            this.lblDetectorSerialNumber1 = new System.Windows.Forms.Label();
            this.lblDetectorSerialNumber = new System.Windows.Forms.Label();
            this.lblReplicates1 = new System.Windows.Forms.Label();
            this.lblReplicates = new System.Windows.Forms.Label();
            this.lblCCE1 = new System.Windows.Forms.Label();
            this.lblCCE = new System.Windows.Forms.Label();
            this.gridReport = new System.Windows.Forms.DataGridView();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridReport)).BeginInit();
            this.SuspendLayout();
            // 
            // lblProductSerialNumber1
            // 
            this.lblProductSerialNumber1.Location = new System.Drawing.Point(12, 12);
            this.lblProductSerialNumber1.Name = "lblProductSerialNumber1";
            this.lblProductSerialNumber1.Size = new System.Drawing.Size(130, 20);
            this.lblProductSerialNumber1.TabIndex = 0;
            this.lblProductSerialNumber1.Text = "Serial Number :";
            // 
            // lblProductSerialNumber
            // 
            this.lblProductSerialNumber.Location = new System.Drawing.Point(148, 12);
            this.lblProductSerialNumber.Name = "lblProductSerialNumber";
            this.lblProductSerialNumber.Size = new System.Drawing.Size(200, 20);
            this.lblProductSerialNumber.TabIndex = 1;
            // 
            // lblDetectorSerialNumber1
            // 
            this.lblDetectorSerialNumber1.Location = new System.Drawing.Point(12, 36);
            this.lblDetectorSerialNumber1.Name = "lblDetectorSerialNumber1";
            this.lblDetectorSerialNumber1.Size = new System.Drawing.Size(130, 20);
            this.lblDetectorSerialNumber1.TabIndex = 2;
            this.lblDetectorSerialNumber1.Text = "Detector S/N :";
            // 
            // lblDetectorSerialNumber
            // 
            this.lblDetectorSerialNumber.Location = new System.Drawing.Point(148, 36);
            this.lblDetectorSerialNumber.Name = "lblDetectorSerialNumber";
            this.lblDetectorSerialNumber.Size = new System.Drawing.Size(200, 20);
            this.lblDetectorSerialNumber.TabIndex = 3;
            // 
            // lblReplicates1
            // 
            this.lblReplicates1.Location = new System.Drawing.Point(12, 60);
            this.lblReplicates1.Name = "lblReplicates1";
            this.lblReplicates1.Size = new System.Drawing.Size(130, 20);
            this.lblReplicates1.TabIndex = 4;
            this.lblReplicates1.Text = "Replicates :";
            // 
            // lblReplicates
            // 
            this.lblReplicates.Location = new System.Drawing.Point(148, 60);
            this.lblReplicates.Name = "lblReplicates";
            this.lblReplicates.Size = new System.Drawing.Size(200, 20);
            this.lblReplicates.TabIndex = 5;
            // 
            // lblCCE1
            // 
            this.lblCCE1.Location = new System.Drawing.Point(12, 84);
            this.lblCCE1.Name = "lblCCE1";
            this.lblCCE1.Size = new System.Drawing.Size(130, 20);
            this.lblCCE1.TabIndex = 6;
            this.lblCCE1.Text = "CCE :";
            // 
            // lblCCE
            // 
            this.lblCCE.Location = new System.Drawing.Point(148, 84);
            this.lblCCE.Name = "lblCCE";
            this.lblCCE.Size = new System.Drawing.Size(200, 20);
            this.lblCCE.TabIndex = 7;
            // 
            // gridReport
            // 
            this.gridReport.AllowUserToAddRows = false;
            this.gridReport.AllowUserToDeleteRows = false;
            this.gridReport.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridReport.Location = new System.Drawing.Point(12, 112);
            this.gridReport.Name = "gridReport";
            this.gridReport.ReadOnly = true;
            this.gridReport.RowHeadersVisible = false;
            this.gridReport.Size = new System.Drawing.Size(460, 360);
            this.gridReport.TabIndex = 8;
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Arial", 9F);
            this.btnClose.Location = new System.Drawing.Point(382, 482);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 26);
            this.btnClose.TabIndex = 9;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // formDiagnosticReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 520);
            this.Controls.Add(this.lblProductSerialNumber1);
            this.Controls.Add(this.lblProductSerialNumber);
            this.Controls.Add(this.lblDetectorSerialNumber1);
            this.Controls.Add(this.lblDetectorSerialNumber);
            this.Controls.Add(this.lblReplicates1);
            this.Controls.Add(this.lblReplicates);
            this.Controls.Add(this.lblCCE1);
            this.Controls.Add(this.lblCCE);
            this.Controls.Add(this.gridReport);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "formDiagnosticReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Diagnostic Report";
            this.Load += new System.EventHandler(this.formDiagnosticReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridReport)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblProductSerialNumber1;
        private System.Windows.Forms.Label lblProductSerialNumber;
        private System.Windows.Forms.Label lblDetectorSerialNumber1;
        private System.Windows.Forms.Label lblDetectorSerialNumber;
        private System.Windows.Forms.Label lblReplicates1;
        private System.Windows.Forms.Label lblReplicates;
        private System.Windows.Forms.Label lblCCE1;
        private System.Windows.Forms.Label lblCCE;
        private System.Windows.Forms.DataGridView gridReport;
        private System.Windows.Forms.Button btnClose;
    }
}
