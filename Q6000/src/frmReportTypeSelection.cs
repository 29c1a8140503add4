/*
 * Picks the report's optic paths. The constructor marks the report as canceled and preselects the
 * option at `Variables.intReportType`, and only the OK handler writes a new index back.
 */
using System;
using System.Windows.Forms;
using Global;

namespace Q6000
{
    /// <summary>
    /// Asks which optic paths the diagnostic report holds. OK sets Variables.intReportType (0 = 0.5 + 0.25 +
    /// 0.05 mm, 1 = 0.25 + 0.05 mm, 2 = 0.25 mm, 3 = 0.5 mm) and clears Variables.isReportCanceled;
    /// any other way out leaves it set.
    /// </summary>
    public class frmReportTypeSelection : Form
    {
        public frmReportTypeSelection()
        {
            InitializeComponent();

            Variables.isReportCanceled = true;
            // The array order is what maps option positions to report type indexes.
            m_options = new RadioButton[] { this.optType0, this.optType1, this.optType2, this.optType3 };
            // `intReportType` must be 0 to 3, or this index throws.
            m_options[Variables.intReportType].Checked = true;
        }

        private RadioButton[] m_options;

        private void btnOK_Click(object sender, EventArgs e)
        {
            // `FindIndex` returns the checked option's position. One option is checked from the
            // constructor on, so the result stays 0 to 3.
            Variables.intReportType = Array.FindIndex(m_options, delegate(RadioButton option) { return option.Checked; });
            Variables.isReportCanceled = false;
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.optType0 = new System.Windows.Forms.RadioButton();
            this.optType1 = new System.Windows.Forms.RadioButton();
            this.optType2 = new System.Windows.Forms.RadioButton();
            this.optType3 = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // optType0
            // 
            this.optType0.Location = new System.Drawing.Point(12, 12);
            this.optType0.Name = "optType0";
            this.optType0.Size = new System.Drawing.Size(200, 20);
            this.optType0.TabIndex = 0;
            this.optType0.Text = "0.5 mm + 0.25 mm + 0.05 mm";
            // 
            // optType1
            // 
            this.optType1.Location = new System.Drawing.Point(12, 36);
            this.optType1.Name = "optType1";
            this.optType1.Size = new System.Drawing.Size(200, 20);
            this.optType1.TabIndex = 1;
            this.optType1.Text = "0.25 mm + 0.05 mm";
            // 
            // optType2
            // 
            this.optType2.Location = new System.Drawing.Point(12, 60);
            this.optType2.Name = "optType2";
            this.optType2.Size = new System.Drawing.Size(200, 20);
            this.optType2.TabIndex = 2;
            this.optType2.Text = "0.25 mm";
            // 
            // optType3
            // 
            this.optType3.Location = new System.Drawing.Point(12, 84);
            this.optType3.Name = "optType3";
            this.optType3.Size = new System.Drawing.Size(200, 20);
            this.optType3.TabIndex = 3;
            this.optType3.Text = "0.5 mm";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(56, 116);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(137, 116);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            // 
            // frmReportTypeSelection
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(224, 151);
            this.Controls.Add(this.optType0);
            this.Controls.Add(this.optType1);
            this.Controls.Add(this.optType2);
            this.Controls.Add(this.optType3);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReportTypeSelection";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Report Type";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RadioButton optType0;
        private System.Windows.Forms.RadioButton optType1;
        private System.Windows.Forms.RadioButton optType2;
        private System.Windows.Forms.RadioButton optType3;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
