/*
 * Lets the user pick archived curve files from one instrument's folder, filtered by application
 * (file extension), by method (whether the extension tail has a C) and by a scan-date range, and
 * then opens the matching analysis window on them. The Load handler builds the grid and fills the
 * system list. Every change of system, application, method or date calls List_Curves, which clears
 * the grid and lists the files again. Ticks change only in the grid click and Select All handlers,
 * and the tick count written to lblSelectedFiles enables or disables Open. Open passes the chosen
 * paths through the shared Variables.curveNameList, shows the analysis form and closes;
 * FormClosing restores the main form unless Open succeeded.
 */
using Global;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Reflection;

namespace Q6000
{
    public class formHistoryCurves : Form
    {
        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;
        internal Label lblTotalFiles;
        internal Label Label5;
        internal Label lblSelectedFiles;
        internal Label Label3;
        internal CheckBox chkSelectAll;
        internal Button btnOpen;
        internal Button btnCancel;
        internal DataGridView gridList_FileNames;
        internal DateTimePicker dtpEnd;
        internal Label Label2;
        internal DateTimePicker dtpBegin;
        internal Label Label1;
        internal Label lblMethods;
        internal Label lblSystem;
        internal Label lblApplications;
        internal ComboBox cboApplications;
        internal ComboBox cboMethods;
        internal ComboBox cboUSB_List;
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formHistoryCurves));
            this.lblTotalFiles = new System.Windows.Forms.Label();
            this.Label5 = new System.Windows.Forms.Label();
            this.lblSelectedFiles = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.chkSelectAll = new System.Windows.Forms.CheckBox();
            this.btnOpen = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gridList_FileNames = new System.Windows.Forms.DataGridView();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.Label2 = new System.Windows.Forms.Label();
            this.dtpBegin = new System.Windows.Forms.DateTimePicker();
            this.Label1 = new System.Windows.Forms.Label();
            this.lblMethods = new System.Windows.Forms.Label();
            this.lblSystem = new System.Windows.Forms.Label();
            this.lblApplications = new System.Windows.Forms.Label();
            this.cboApplications = new System.Windows.Forms.ComboBox();
            this.cboMethods = new System.Windows.Forms.ComboBox();
            this.cboUSB_List = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.gridList_FileNames)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTotalFiles
            // 
            this.lblTotalFiles.AutoSize = true;
            this.lblTotalFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblTotalFiles.Location = new System.Drawing.Point(305, 362);
            this.lblTotalFiles.Name = "lblTotalFiles";
            this.lblTotalFiles.Size = new System.Drawing.Size(15, 16);
            this.lblTotalFiles.TabIndex = 35;
            this.lblTotalFiles.Text = "0";
            // 
            // Label5
            // 
            this.Label5.AutoSize = true;
            this.Label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.Label5.Location = new System.Drawing.Point(145, 362);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(134, 16);
            this.Label5.TabIndex = 34;
            this.Label5.Text = "Total Number of files:";
            // 
            // lblSelectedFiles
            // 
            this.lblSelectedFiles.AutoSize = true;
            this.lblSelectedFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblSelectedFiles.Location = new System.Drawing.Point(305, 379);
            this.lblSelectedFiles.Name = "lblSelectedFiles";
            this.lblSelectedFiles.Size = new System.Drawing.Size(15, 16);
            this.lblSelectedFiles.TabIndex = 33;
            this.lblSelectedFiles.Text = "0";
            this.lblSelectedFiles.TextChanged += new System.EventHandler(this.lblSelectedFiles_TextChanged);
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.Label3.Location = new System.Drawing.Point(145, 379);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(155, 16);
            this.Label3.TabIndex = 32;
            this.Label3.Text = "Number of files selected:";
            // 
            // chkSelectAll
            // 
            this.chkSelectAll.AutoSize = true;
            this.chkSelectAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.chkSelectAll.Location = new System.Drawing.Point(15, 362);
            this.chkSelectAll.Name = "chkSelectAll";
            this.chkSelectAll.Size = new System.Drawing.Size(83, 20);
            this.chkSelectAll.TabIndex = 31;
            this.chkSelectAll.Text = "Select All";
            this.chkSelectAll.UseVisualStyleBackColor = true;
            this.chkSelectAll.Click += new System.EventHandler(this.chkSelectAll_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.Enabled = false;
            this.btnOpen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnOpen.Location = new System.Drawing.Point(173, 415);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(75, 23);
            this.btnOpen.TabIndex = 30;
            this.btnOpen.Text = "Open";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnCancel.Location = new System.Drawing.Point(257, 415);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 29;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // gridList_FileNames
            // 
            this.gridList_FileNames.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridList_FileNames.Location = new System.Drawing.Point(12, 107);
            this.gridList_FileNames.Name = "gridList_FileNames";
            this.gridList_FileNames.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gridList_FileNames.Size = new System.Drawing.Size(320, 244);
            this.gridList_FileNames.TabIndex = 28;
            this.gridList_FileNames.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridList_FileNames_CellClick);
            // 
            // dtpEnd
            // 
            this.dtpEnd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpEnd.Location = new System.Drawing.Point(236, 79);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(96, 22);
            this.dtpEnd.TabIndex = 27;
            this.dtpEnd.ValueChanged += new System.EventHandler(this.dtpEnd_ValueChanged);
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.Label2.Location = new System.Drawing.Point(233, 60);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(101, 16);
            this.Label2.TabIndex = 26;
            this.Label2.Text = "Scan Date End:";
            // 
            // dtpBegin
            // 
            this.dtpBegin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.dtpBegin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBegin.Location = new System.Drawing.Point(236, 36);
            this.dtpBegin.Name = "dtpBegin";
            this.dtpBegin.Size = new System.Drawing.Size(96, 22);
            this.dtpBegin.TabIndex = 25;
            this.dtpBegin.ValueChanged += new System.EventHandler(this.dtpBegin_ValueChanged);
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.Label1.Location = new System.Drawing.Point(233, 19);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(104, 16);
            this.Label1.TabIndex = 24;
            this.Label1.Text = "Scan Date Start:";
            // 
            // lblMethods
            // 
            this.lblMethods.AutoSize = true;
            this.lblMethods.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblMethods.Location = new System.Drawing.Point(136, 61);
            this.lblMethods.Name = "lblMethods";
            this.lblMethods.Size = new System.Drawing.Size(97, 16);
            this.lblMethods.TabIndex = 23;
            this.lblMethods.Text = "Scan Methods:";
            // 
            // lblSystem
            // 
            this.lblSystem.AutoSize = true;
            this.lblSystem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblSystem.Location = new System.Drawing.Point(9, 18);
            this.lblSystem.Name = "lblSystem";
            this.lblSystem.Size = new System.Drawing.Size(56, 16);
            this.lblSystem.TabIndex = 22;
            this.lblSystem.Text = "System:";
            // 
            // lblApplications
            // 
            this.lblApplications.AutoSize = true;
            this.lblApplications.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblApplications.Location = new System.Drawing.Point(9, 61);
            this.lblApplications.Name = "lblApplications";
            this.lblApplications.Size = new System.Drawing.Size(85, 16);
            this.lblApplications.TabIndex = 21;
            this.lblApplications.Text = "Applications:";
            // 
            // cboApplications
            // 
            this.cboApplications.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.cboApplications.FormattingEnabled = true;
            this.cboApplications.Items.AddRange(new object[] {
            "Nucleic Acid",
            "UV-VIS",
            "Cell Cultures",
            "Micro Array",
            "Labeled Proteins",
            "Protein A280",
            "Protein BCA",
            "Protein Loway",
            "Protein Bradford"});
            this.cboApplications.Location = new System.Drawing.Point(12, 77);
            this.cboApplications.Name = "cboApplications";
            this.cboApplications.Size = new System.Drawing.Size(123, 24);
            this.cboApplications.TabIndex = 20;
            this.cboApplications.SelectedIndexChanged += new System.EventHandler(this.cboApplications_SelectedIndexChanged);
            // 
            // cboMethods
            // 
            this.cboMethods.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.cboMethods.FormattingEnabled = true;
            this.cboMethods.Location = new System.Drawing.Point(139, 77);
            this.cboMethods.Name = "cboMethods";
            this.cboMethods.Size = new System.Drawing.Size(91, 24);
            this.cboMethods.TabIndex = 19;
            this.cboMethods.SelectedIndexChanged += new System.EventHandler(this.cboMethods_SelectedIndexChanged);
            // 
            // cboUSB_List
            // 
            this.cboUSB_List.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.cboUSB_List.FormattingEnabled = true;
            this.cboUSB_List.Location = new System.Drawing.Point(12, 34);
            this.cboUSB_List.Name = "cboUSB_List";
            this.cboUSB_List.Size = new System.Drawing.Size(218, 24);
            this.cboUSB_List.TabIndex = 18;
            this.cboUSB_List.SelectedIndexChanged += new System.EventHandler(this.cboUSB_List_SelectedIndexChanged);
            // 
            // formHistoryCurves
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(344, 455);
            this.Controls.Add(this.lblTotalFiles);
            this.Controls.Add(this.Label5);
            this.Controls.Add(this.lblSelectedFiles);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.chkSelectAll);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.gridList_FileNames);
            this.Controls.Add(this.dtpEnd);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.dtpBegin);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.lblMethods);
            this.Controls.Add(this.lblSystem);
            this.Controls.Add(this.lblApplications);
            this.Controls.Add(this.cboApplications);
            this.Controls.Add(this.cboMethods);
            this.Controls.Add(this.cboUSB_List);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "formHistoryCurves";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "formHistoryCurves";
            this.Load += new System.EventHandler(this.formHistoryCurves_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formHistoryCurves_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.gridList_FileNames)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #region ROOT DECLARATIONS
        /// <summary>
        /// Base extension of the selected application, read again from Get_Basic_Extension for each
        /// file in List_Curves. It is empty when no application is selected.
        /// </summary>
        string m_extension = string.Empty;
        /// <summary>
        /// Set to true only by btnOpen_Click, after an analysis window has been shown. It starts
        /// false, so any other close brings the main form back.
        /// </summary>
        bool m_isOpen;
        #endregion
        #region FUNCTIONS
        public formHistoryCurves()
        {
            InitializeComponent();
            // Adds the shared test-mode text to the window title.
            this.Text += Variables.strTestMode;

            Variables.nameCurrentClass = this.GetType().Name;

            cboMethods.Items.Clear();
            cboMethods.Items.Add("MicroVol");
            // Cuvette is offered only when the instrument has one.
            if (Variables.isWithoutCuvette == false)
            {
                cboMethods.Items.Add("Cuvette");
            }
            // MicroVol is the starting method, so listing starts with files whose extension tail
            // has no C.
            cboMethods.Text = "MicroVol";
            // Replaces the icon loaded from resources in InitializeComponent with the shared
            // application icon.
            this.Icon = Variables.icon;
        }

        void formHistoryCurves_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Open sets m_isOpen and hands over to the analysis window. Cancel and the title-bar
            // close both bring the main form back.
            if (m_isOpen == false)
            {
                Variables.mainForm.Show();
                Variables.mainForm.BringToFront();
            }
        }

        void formHistoryCurves_Load(object sender, System.EventArgs e)
        {
            string archiveFolder;
            string folderName;
            string[] subDirs;

            Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            Functions.LOG(Variables.nameCurrentMethod);

            // With EditProgrammatically, and the check box column ReadOnly (Mono's check box cell
            // toggles itself on a click otherwise), check boxes change only in
            // gridList_FileNames_CellClick and chkSelectAll_Click.
            gridList_FileNames.EditMode = DataGridViewEditMode.EditProgrammatically;
            gridList_FileNames.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            gridList_FileNames.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            gridList_FileNames.Font = new Font("Serif", 9.75F);

            DataGridViewCheckBoxColumn checkColumn = new DataGridViewCheckBoxColumn();
            checkColumn.FlatStyle = FlatStyle.Standard;
            checkColumn.ReadOnly = true;

            gridList_FileNames.Columns.Add(checkColumn);
            // Other methods use these columns only by index: 0 is the tick, 1 is the date text and
            // 2 is the full file path.
            gridList_FileNames.Columns.Add("abc0", "Date Time");
            gridList_FileNames.Columns.Add("abc1", "File Name");

            // The width of column 1 is changed again by List_Curves to 275 or 293, depending on
            // the row count.
            gridList_FileNames.Columns[0].Width = 30;
            gridList_FileNames.Columns[1].Width = 330;
            gridList_FileNames.Columns[2].Width = 300;

            gridList_FileNames.Columns[2].Visible = false;

            // Rows cannot be re-sorted by clicking a header, so row order stays the insertion
            // order that btnOpen_Click relies on when it walks the rows bottom up.
            gridList_FileNames.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            gridList_FileNames.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;

            gridList_FileNames.RowHeadersVisible = false;

            gridList_FileNames.AllowUserToAddRows = false;
            gridList_FileNames.AllowUserToDeleteRows = false;
            gridList_FileNames.AllowUserToResizeColumns = false;
            gridList_FileNames.AllowUserToResizeRows = false;
            gridList_FileNames.AllowUserToOrderColumns = false;
            gridList_FileNames.MultiSelect = false;

            gridList_FileNames.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // Setting Value here raises dtpBegin_ValueChanged, so List_Curves runs before the
            // system list is filled. "1/1" reads the same whether the culture puts the month or
            // the day first.
            dtpBegin.Value = Convert.ToDateTime("1/1/2011");
            // dtpEnd still holds its default value, the time the picker was created, so this caps
            // the start date at that moment.
            dtpBegin.MaxDate = dtpEnd.Value;
            dtpEnd.MinDate = dtpBegin.Value;

            archiveFolder = Variables.archiveFolder_Data;
            folderName = string.Empty;

            // Each subfolder of the archive folder becomes one entry in the system list.
            // GetDirectories throws if the archive folder does not exist.
            subDirs = Directory.GetDirectories(archiveFolder);

            foreach (string subDir in subDirs)
            {
                folderName = Path.GetFileName(subDir);


                // The folder named after this instrument's serial number is marked and moved to
                // the top, so it is selected first.
                if (folderName == Variables.controlParameter.SystemSerialNumber)
                {
                    folderName += " (Current)";
                    // Only one folder can equal the serial number, so at most one entry is
                    // inserted at index 0.
                    cboUSB_List.Items.Insert(0, folderName);
                }
                else
                {
                    cboUSB_List.Items.Add(folderName);
                }

            }

            if (cboUSB_List.Items.Count > 0)
            {
                // Selecting an entry raises SelectedIndexChanged, which fills the grid. Selecting
                // the application below lists the files again with an extension set.
                cboUSB_List.SelectedIndex = 0;
            }

            // Selects "Nucleic Acid", which raises SelectedIndexChanged and lists ".dna" files. If
            // there are no subfolders, cboUSB_List.Text is empty and Path.Combine in List_Curves
            // returns the archive folder itself, so files are read from there.
            cboApplications.SelectedIndex = 0;
        }

        /// <summary>
        /// The system, application and method selectors all relist the grid, and each relist also
        /// clears every tick and the selected count.
        /// </summary>
        void cboUSB_List_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            List_Curves();
        }

        void cboApplications_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            List_Curves();
        }

        void cboMethods_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            List_Curves();
        }

        void dtpBegin_ValueChanged(object sender, System.EventArgs e)
        {
            // Each picker limits the other, so the start date can never pass the end date.
            dtpEnd.MinDate = dtpBegin.Value;
            List_Curves();
        }

        /// <summary>
        /// Mirror of dtpBegin_ValueChanged: moving the end date lowers the furthest date the start
        /// picker allows.
        /// </summary>
        void dtpEnd_ValueChanged(object sender, System.EventArgs e)
        {
            dtpBegin.MaxDate = dtpEnd.Value;
            List_Curves();
        }

        /// <summary>
        /// Uses Click rather than CheckedChanged, so it runs only on a user click, after Checked
        /// already holds the new state. Sets of Checked in code (List_Curves, the grid click) do
        /// not run these loops.
        /// </summary>
        void chkSelectAll_Click(object sender, System.EventArgs e)
        {
            Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            int i;

            if (chkSelectAll.Checked == true)
            {
                for (i = 0; i <= gridList_FileNames.Rows.Count - 1; i++)
                {
                    gridList_FileNames.Rows[i].Cells[0].Value = true;
                }

                // With no rows this shows 0, so Open stays disabled.
                lblSelectedFiles.Text = (gridList_FileNames.Rows.Count).ToString();
            }
            else
            {
                for (i = 0; i <= gridList_FileNames.Rows.Count - 1; i++)
                {
                    gridList_FileNames.Rows[i].Cells[0].Value = false;
                }
                // Setting the count to "0" disables Open through lblSelectedFiles_TextChanged.
                lblSelectedFiles.Text = "0";
            }

        }

        void btnOpen_Click(object sender, System.EventArgs e)
        {
            Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            // The shared curve state is reset before the analysis window is created, so it starts
            // from this selection only.
            Variables.viewHistory = true;
            // numberOfCurves, curveNameList and curveDictionary are reset here; this form adds
            // only file paths to curveNameList.
            Variables.numberOfCurves = 0;

            Variables.curveNameList.Clear();
            Variables.curveDictionary.Clear();

            // Walking the rows from the bottom up puts curveNameList back into Directory.GetFiles
            // order.
            for (int i = gridList_FileNames.Rows.Count - 1; i >= 0; i += -1)
            {
                // Rows inserted by List_Curves never set cell 0, so its Value is null until
                // ticked, and Convert.ToBoolean of a null object gives false, so untouched rows
                // count as unticked.
                if (Convert.ToBoolean(gridList_FileNames.Rows[i].Cells[0].Value) == true)
                {
                    // Column 2 is hidden and holds the full path. Column 1 only shows the parsed
                    // date.
                    Variables.curveNameList.Add(gridList_FileNames.Rows[i].Cells[2].Value.ToString());
                }

            }

            // These case labels must match the cboApplications items exactly, including the
            // "Protein Loway" spelling. Any other text opens no analysis window, and this form
            // stays open.
            switch (cboApplications.Text)
            {
                case "Nucleic Acid":
                    {
                        Variables.frmMyForm = new frmDNA();
                        Variables.frmMyForm.Show();
                        break;
                    }

                case "UV-VIS":
                    {
                        Variables.frmMyForm = new formUV_VIS();
                        Variables.frmMyForm.Show();
                        break;
                    }

                case "Cell Cultures":
                    {
                        Variables.frmMyForm = new formCell();
                        Variables.frmMyForm.Show();
                        break;
                    }

                case "Micro Array":
                    {
                        Variables.frmMyForm = new formMicroArray();
                        Variables.frmMyForm.Show();
                        break;
                    }

                case "Labeled Proteins":
                    {
                        Variables.frmMyForm = new formLabeledProteins();
                        Variables.frmMyForm.Show();
                        break;
                    }

                case "Protein A280":
                    {
                        Variables.frmMyForm = new formProA280();
                        Variables.frmMyForm.Show();
                        break;
                    }

                // The three protein assay cases share formProteinAssay and differ only in the
                // proteinType set before construction and in the window title.
                case "Protein BCA":
                    {
                        Variables.proteinType = Variables.PROTEIN_BCA;
                        Variables.frmMyForm = new formProteinAssay();
                        Variables.frmMyForm.Text = "Protein BCA Assay";
                        Variables.frmMyForm.Show();
                        break;
                    }

                case "Protein Loway":
                    {
                        Variables.proteinType = Variables.PROTEIN_LOWRY;
                        Variables.frmMyForm = new formProteinAssay();
                        Variables.frmMyForm.Text = "Protein Lowry Assay";
                        Variables.frmMyForm.Show();
                        break;
                    }

                case "Protein Bradford":
                    {
                        Variables.proteinType = Variables.PROTEIN_BRADFORD;
                        Variables.frmMyForm = new formProteinAssay();
                        Variables.frmMyForm.Text = "Protein Bradford Assay";
                        Variables.frmMyForm.Show();
                        break;
                    }

                default:
                    {
                        // Returning here leaves m_isOpen false, but viewHistory and curveNameList
                        // keep the values set above.
                        return;
                    }

            }

            // m_isOpen must be set before Close, because Close raises FormClosing, which reads it
            // to decide whether to show the main form.
            m_isOpen = true;
            this.Close();

        }

        void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Explicitly false so that FormClosing shows the main form again.
            m_isOpen = false;
            this.Close();
        }

        void List_Curves()
        {
            Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            // Every relist discards all ticks. The selected count goes back to "0", which disables
            // Open whenever the count was not already zero.
            gridList_FileNames.Rows.Clear();
            chkSelectAll.Checked = false;
            lblSelectedFiles.Text = "0";

            string location = Path.Combine(Variables.archiveFolder_Data, cboUSB_List.Text);
            int suffixIndex;

            // The " (Current)" suffix added in the Load handler must be stripped to get the real
            // folder name.
            if (location.Contains(" (Current)"))
            {
                suffixIndex = location.IndexOf(" (Current)");
                location = location.Remove(suffixIndex);
            }

            // Lists only the top level of the system folder; subfolders are not searched. Throws
            // if the folder named in cboUSB_List does not exist.
            string[] files = Directory.GetFiles(location);

            string extension;
            string fileName;
            DateTime fileDate;

            foreach (string file in files)
            {
                extension = Path.GetExtension(file);
                fileName = Path.GetFileName(file);
                // Returns the same value for every file in one call, because it depends only on
                // the application selection.
                m_extension = Get_Basic_Extension();

                // When no application is selected, this returns with the grid already cleared and
                // lblTotalFiles left unchanged.
                if (m_extension == string.Empty)
                {
                    return;
                }

                // Every file in the folder must have a name of at least 15 characters, or
                // Substring throws. Only names whose 15th character is "6" are listed.
                if (extension.Contains(m_extension) && fileName.Substring(14, 1) == "6")
                {
                    if (cboMethods.Text == "MicroVol")
                    {
                        // The shared acquisition mode is written once for each file that passes
                        // the extension and name test. If none pass, it keeps its earlier value.
                        Variables.archiveCurve.Acquisition_Mod = "Normal";

                        // The tail starts at the last character of the base extension. With
                        // ".dna", ".dna" gives "A" and ".dnac" gives "AC". MicroVol lists only
                        // tails without a C, and Cuvette lists only tails with one. Contains on
                        // the line above guarantees the extension is long enough for this
                        // Substring.
                        if (extension.Substring(m_extension.Length - 1).ToUpper().Contains("C") == false && Compare_Date(fileName, out fileDate))
                        {
                            // Each match is inserted at the top, so the grid shows files in the
                            // reverse of Directory.GetFiles order.
                            gridList_FileNames.Rows.Insert(0);

                            // The date is shown with the current culture's default DateTime
                            // format, while column 2 keeps the path used by Open.
                            gridList_FileNames.Rows[0].Cells[1].Value = fileDate.ToString();
                            gridList_FileNames.Rows[0].Cells[2].Value = file;
                        }

                    }
                    else if (cboMethods.Text == "Cuvette")
                    {
                        Variables.archiveCurve.Acquisition_Mod = "Cuvette";

                        // Same as the MicroVol branch except that the tail must contain a C, so
                        // ".dnac" is listed and ".dna" is not.
                        if (extension.Substring(m_extension.Length - 1).ToUpper().Contains("C") == true && Compare_Date(fileName, out fileDate))
                        {
                            gridList_FileNames.Rows.Insert(0);

                            gridList_FileNames.Rows[0].Cells[1].Value = fileDate.ToString();
                            gridList_FileNames.Rows[0].Cells[2].Value = file;
                        }
                    }
                }
            }

            // With no rows neither branch runs, and column 1 keeps its last width (330 on the
            // first listing).
            if (gridList_FileNames.Rows.Count >= 10)
            {
                gridList_FileNames.Columns[1].Width = 275;
            }
            else if (gridList_FileNames.Rows.Count > 0)
            {
                gridList_FileNames.Columns[1].Width = 293;
            }

            // Counts only the files that passed every filter, not every file in the folder.
            lblTotalFiles.Text = gridList_FileNames.Rows.Count.ToString();

        }

        /// <summary>
        /// Maps the application's list index to the base extension that List_Curves matches with
        /// Contains. For example, index 5 (Protein A280) gives ".pro". A SelectedIndex of -1
        /// (nothing selected) gives the empty string.
        /// </summary>
        string Get_Basic_Extension()
        {
            // These indexes follow the order of the cboApplications items. Reordering that list
            // changes which extension each application lists.
            switch (cboApplications.SelectedIndex)
            {
                case 0:
                    {
                        return ".dna";
                    }
                case 1:
                    {
                        return ".uv";
                    }
                case 2:
                    {
                        return ".cell";
                    }
                case 3:
                    {
                        return ".micro";
                    }
                case 4:
                    {
                        return ".labeled";
                    }
                case 5:
                    {
                        return ".pro";
                    }
                case 6:
                    {
                        return ".bca";
                    }
                case 7:
                    {
                        return ".lowry";
                    }
                case 8:
                    {
                        return ".bradford";
                    }
                default:
                    {
                        return string.Empty;
                    }
            }
        }

        /// <summary>
        /// Parses the time stamp at the start of the file name and reports whether it lies in the
        /// picker range. fileDate is always assigned before a return.
        /// </summary>
        bool Compare_Date(string fileName, out DateTime fileDate)
        {
            Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            string dateText = string.Empty;

            // The first 14 characters of the file name are read as yyyyMMddHHmmss. For example,
            // "20110315142530" becomes "03/15/2011 14:25:30". ParseExact throws if those
            // characters are not a valid date.
            dateText = fileName.Substring(4, 2) + "/" + fileName.Substring(6, 2) + "/" + fileName.Substring(0, 4) + " "
                + fileName.Substring(8, 2) + ":" + fileName.Substring(10, 2) + ":" + fileName.Substring(12, 2);
            fileDate = DateTime.ParseExact(dateText, "MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture.DateTimeFormat);


            // Example: with begin at 1/1/2011 00:00:00 and the file time 3/15/2011 14:25:30,
            // Compare(begin, file) is negative, so the first test passes. The file is then kept
            // only if the end value is at or after 14:25:30 on that day or on a later day.
            DateTime beginDate = dtpBegin.Value;
            DateTime endDate = dtpEnd.Value;

            // A file is kept only when begin <= file time <= end. Both bounds are inclusive, and
            // the picker values are compared with their time of day included.
            int comparison = DateTime.Compare(beginDate, fileDate);
            // A positive result means the start is later than the file time, so the file lies
            // before the range.
            if (comparison == 1)
            {
                return false;
            }

            comparison = DateTime.Compare(endDate, fileDate);
            // A negative result means the end is earlier than the file time, so the file lies
            // after the range.
            if (comparison == -1)
            {
                return false;
            }

            return true;

        }

        void gridList_FileNames_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;

            // Column 0 is the check box. A RowIndex of -1 is the header row.
            if (e.ColumnIndex != 0 || e.RowIndex == -1)
            {
                return;
            }

            // The grid is EditProgrammatically, so a click does not toggle the box by itself. It
            // is toggled here.
            gridList_FileNames.Rows[e.RowIndex].Cells[0].Value = !Convert.ToBoolean(gridList_FileNames.Rows[e.RowIndex].Cells[0].Value);

            // Recounts every row instead of adjusting a running total, so the count stays right
            // whatever the earlier state of the ticks.
            int selectedRows = 0;

            for (int i = 0; i <= gridList_FileNames.Rows.Count - 1; i++)
            {
                if (Convert.ToBoolean(gridList_FileNames.Rows[i].Cells[0].Value) == true)
                {
                    selectedRows += 1;
                }
            }

            // Keeps Select All in step with the rows. Select All uses the Click event, so setting
            // Checked here does not run its loop.
            if (selectedRows == gridList_FileNames.Rows.Count)
            {
                // Click can only reach this point on an existing row, so Rows.Count is at least 1
                // here, and ticking the last unticked row checks Select All.
                chkSelectAll.Checked = true;
            }
            else
            {
                chkSelectAll.Checked = false;
            }

            // Updating this label is what enables or disables Open through
            // lblSelectedFiles_TextChanged. Every path that changes the ticks must update it.
            lblSelectedFiles.Text = selectedRows.ToString();
        }

        /// <summary>
        /// Runs only when the label text actually changes. The label is set only to numbers in this
        /// form, so Convert.ToInt32 gets a count.
        /// </summary>
        void lblSelectedFiles_TextChanged(object sender, System.EventArgs e)
        {
            int selectedRows = 0;
            selectedRows = Convert.ToInt32(lblSelectedFiles.Text);

            // Any nonzero count enables Open. Zero disables it.
            btnOpen.Enabled = Convert.ToBoolean(selectedRows);
        }
        #endregion
    }
}
