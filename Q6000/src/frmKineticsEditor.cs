/*
 * Load copies the current procedure into the text boxes and two grids, and Save builds a fresh
 * procedure from them. Save checks each part in turn and stops at the first problem with a message
 * in lblMessage. The .ksp file is opened only once everything passes, so a refused save creates or
 * overwrites no file. The file holds a leading Int32 0, then the name, the description and the
 * time unit. Next come the section count with its interval and repeat pairs, then the wave count
 * with the wavelengths. After writing, the new procedure and its path are published through
 * Variables and the form returns OK.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Global;
using VB = Microsoft.VisualBasic;

namespace Q6000
{
    /// <summary>
    /// Edits a copy of Variables.kineticsProcedure (name, description, time unit, sections as
    /// interval and repeats, up to six monitored wavelengths). Save writes the .ksp in the order
    /// frmKinetics.Deserialize reads it and makes it the current procedure; Cancel changes nothing.
    /// </summary>
    public class frmKineticsEditor : Form
    {
        public frmKineticsEditor()
        {
            InitializeComponent();
            Icon = Variables.icon;
        }

        private void frmKineticsEditor_Load(object sender, EventArgs e)
        {
            Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            Functions.LOG(Variables.nameCurrentMethod);

            // Before any procedure is read, kineticsProcedure is a default struct with null lists.
            Kinetics_Procedure procedure = Variables.kineticsProcedure;
            txtName.Text = procedure.name;
            txtDescription.Text = procedure.description;
            // Only Minute selects index 1, so any other DateInterval shows as Second, and a later
            // Save writes Second.
            cboTimeUnit.SelectedIndex = procedure.timeInterval == VB.DateInterval.Minute ? 1 : 0;
            if (procedure.method != null)
                foreach (Kinetics_Method section in procedure.method)
                    gridSection.Rows.Add(section.interval, section.repeatation);
            if (procedure.wavelength != null)
                foreach (int wave in procedure.wavelength)
                    gridWave.Rows.Add((object)wave);     // Add(int) would add that many empty rows.
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            // New lists: frmKinetics shares the wavelength list of the current procedure.
            Kinetics_Procedure procedure = new Kinetics_Procedure();
            // Trimmed because the name becomes the file name, while the description is kept as
            // typed.
            procedure.name = txtName.Text.Trim();
            procedure.description = txtDescription.Text;
            procedure.timeInterval = cboTimeUnit.SelectedIndex == 1 ? VB.DateInterval.Minute : VB.DateInterval.Second;
            procedure.method = new List<Kinetics_Method>();
            procedure.wavelength = new List<int>();

            // What frmKinetics can't run is refused here, and lblMessage says why.
            if (procedure.name == string.Empty)
            {
                lblMessage.Text = "The procedure name can not be empty.";
                return;
            }
            // For example, a name containing a slash is refused here.
            if (procedure.name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                lblMessage.Text = "The procedure name can not be used as a file name.";
                return;
            }
            foreach (DataGridViewRow row in gridSection.Rows)
            {
                // The blank row for entering new lines is skipped, so it is neither saved nor
                // rejected.
                if (row.IsNewRow) continue;
                Kinetics_Method section;
                // A blank cell converts to an empty string and fails TryParse, and 2.5 fails too,
                // while 0 parses but fails the lower bound. Repeats are read only once the
                // interval passes.
                if (!int.TryParse(Convert.ToString(row.Cells[0].Value), out section.interval) || section.interval < 1
                    || !int.TryParse(Convert.ToString(row.Cells[1].Value), out section.repeatation) || section.repeatation < 1)
                {
                    // Row.Index is zero-based, so the first section is reported as Section 1.
                    lblMessage.Text = "Section " + (row.Index + 1) + ": interval and repeats must be whole numbers of 1 or more.";
                    return;
                }
                procedure.method.Add(section);
            }
            if (procedure.method.Count == 0)
            {
                lblMessage.Text = "The procedure needs at least one section.";
                return;
            }
            foreach (DataGridViewRow row in gridWave.Rows)
            {
                if (row.IsNewRow) continue;
                int wave;
                // The spectrum chart of frmKinetics spans 200 to 800 nm.
                if (!int.TryParse(Convert.ToString(row.Cells[0].Value), out wave) || wave < 200 || wave > 800)
                {
                    lblMessage.Text = "Wavelength " + (row.Index + 1) + " must be a whole number from 200 to 800 nm.";
                    return;
                }
                // Entering 260, 400, 260 stops at the third row, before anything is written.
                if (procedure.wavelength.Contains(wave))
                {
                    lblMessage.Text = "Wavelength " + wave + " nm is listed twice.";
                    return;
                }
                procedure.wavelength.Add(wave);
            }
            // Six is the number of marker shapes frmKinetics draws.
            if (procedure.wavelength.Count > 6)
            {
                // The count is checked after the loop, so a bad or repeated entry is reported
                // before an excess count.
                lblMessage.Text = "At most six wavelengths can be monitored.";
                return;
            }
            // frmKinetics keeps its wavelength list in ascending order.
            procedure.wavelength.Sort();
            // These counts are the length prefixes written before each list.
            procedure.stages = procedure.method.Count;
            procedure.waves = procedure.wavelength.Count;

            string kspPath = Path.Combine(Variables.archiveFolder_Procedure, procedure.name + ".ksp");
            // FileMode.Create replaces any earlier procedure file of the same name without asking.
            BinaryWriter objWriter = new BinaryWriter(new FileStream(kspPath, FileMode.Create));
            objWriter.Write(0);     // Deserialize reads this Int32 and does not use it.
            // BinaryWriter writes each string with a length prefix, and the field order here must
            // match what Deserialize reads.
            objWriter.Write(procedure.name);
            objWriter.Write(procedure.description);
            // Writes the enum name, Second or Minute, not its number.
            objWriter.Write(procedure.timeInterval.ToString());
            objWriter.Write(procedure.stages);
            foreach (Kinetics_Method section in procedure.method)
            {
                objWriter.Write(section.interval);
                objWriter.Write(section.repeatation);
            }
            objWriter.Write(procedure.waves);
            foreach (int wave in procedure.wavelength)
                objWriter.Write(wave);
            // Closing flushes the writer and releases the file.
            objWriter.Close();
            Functions.LOG(Variables.nameCurrentMethod, kspPath);

            // Variables change only after the file is written, so an exception while writing
            // leaves the previous procedure current.
            Variables.kineticsProcedure = procedure;
            Variables.kspPath = kspPath;
            Variables.kspPath_Current = kspPath;
            Variables.isModified_CKSP = true;
            // Setting DialogResult closes the form when it is shown with ShowDialog. Cancel
            // reaches the caller through CancelButton without touching Variables.
            this.DialogResult = DialogResult.OK;
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cboTimeUnit = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.gridSection = new System.Windows.Forms.DataGridView();
            this.colInterval = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRepeats = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label5 = new System.Windows.Forms.Label();
            this.gridWave = new System.Windows.Forms.DataGridView();
            this.colWave = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridSection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridWave)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Name";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(100, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(300, 20);
            this.txtName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "Description";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(100, 38);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(300, 20);
            this.txtDescription.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "Time Unit";
            // 
            // cboTimeUnit
            // 
            this.cboTimeUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTimeUnit.Items.AddRange(new object[] {
            "Second",
            "Minute"});
            this.cboTimeUnit.Location = new System.Drawing.Point(100, 64);
            this.cboTimeUnit.Name = "cboTimeUnit";
            this.cboTimeUnit.Size = new System.Drawing.Size(100, 21);
            this.cboTimeUnit.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 95);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(200, 20);
            this.label4.TabIndex = 6;
            this.label4.Text = "Sections";
            // 
            // gridSection
            // 
            this.gridSection.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colInterval,
            this.colRepeats});
            this.gridSection.Location = new System.Drawing.Point(12, 118);
            this.gridSection.Name = "gridSection";
            this.gridSection.RowHeadersVisible = false;
            this.gridSection.Size = new System.Drawing.Size(230, 180);
            this.gridSection.TabIndex = 7;
            // 
            // colInterval
            // 
            this.colInterval.HeaderText = "Interval";
            this.colInterval.Name = "colInterval";
            this.colInterval.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colRepeats
            // 
            this.colRepeats.HeaderText = "Repeats";
            this.colRepeats.Name = "colRepeats";
            this.colRepeats.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(260, 95);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(140, 20);
            this.label5.TabIndex = 8;
            this.label5.Text = "Wavelengths (up to 6)";
            // 
            // gridWave
            // 
            this.gridWave.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colWave});
            this.gridWave.Location = new System.Drawing.Point(260, 118);
            this.gridWave.Name = "gridWave";
            this.gridWave.RowHeadersVisible = false;
            this.gridWave.Size = new System.Drawing.Size(140, 180);
            this.gridWave.TabIndex = 9;
            // 
            // colWave
            // 
            this.colWave.HeaderText = "Wave (nm)";
            this.colWave.Name = "colWave";
            this.colWave.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colWave.Width = 120;
            // 
            // lblMessage
            // 
            this.lblMessage.ForeColor = System.Drawing.Color.Red;
            this.lblMessage.Location = new System.Drawing.Point(12, 305);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(388, 32);
            this.lblMessage.TabIndex = 10;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(244, 342);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 11;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(325, 342);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "Cancel";
            // 
            // frmKineticsEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(412, 377);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cboTimeUnit);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.gridSection);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.gridWave);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmKineticsEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Kinetics Procedure";
            this.Load += new System.EventHandler(this.frmKineticsEditor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridSection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridWave)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cboTimeUnit;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridView gridSection;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInterval;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRepeats;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DataGridView gridWave;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWave;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
