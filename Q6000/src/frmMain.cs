/*
 * Sets up the program's shared state once and then serves as the menu for every screen. The
 * constructor stores this form in `Variables`, sets the title and system label, and runs
 * `System_Initialize`. `System_Initialize` applies the control parameters, sizes the measurement
 * buffers and copies any missing shipped data files under the data root. It then loads the dye
 * table and the system info, and attaches the USB update work to `bgwUsbUpdate`. Every menu button
 * shares one click handler, which picks a screen by the button's caption. Closing the menu exits
 * the application.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Global;

namespace Q6000
{
    /// <summary>
    /// Main menu: opens each screen and hides itself until that screen closes and shows it again.
    /// Closing the menu ends the program.
    /// </summary>
    public class frmMain : Form
    {
        public frmMain()
        {
            InitializeComponent();

            Variables.nameCurrentClass = this.GetType().Name;
            // Kept in shared state so code outside this form can reach the menu.
            Variables.mainForm = this;
            this.Icon = Variables.icon;
            this.Text = Variables.strModelName + " " + Variables.strModelNumber + Variables.strTestMode;
            lblSystem.Text = "Model: " + Variables.controlParameter.SystemModelName + " " + Variables.controlParameter.SystemModelNumber
                + "    Serial Number: " + Variables.controlParameter.SystemSerialNumber;

            // Runs after `InitializeComponent` and the title. Missing `Spdat`, `Dyes.txt` or
            // `SystemInfo.txt` throws out of the constructor, and the menu is never shown.
            System_Initialize();
        }

        /// <summary>
        /// The shared state that every screen expects before its first Blank.
        /// </summary>
        private void System_Initialize()
        {
            Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            Functions.LOG(Variables.nameCurrentMethod);

            Functions.Apply_Control_Parameters();
            // Both buffers hold `DataSize` doubles and start at zero on every start.
            Variables.tempDataMeasure = new double[Variables.DataSize];
            Variables.tempDataAbsorbance = new double[Variables.DataSize];
            Variables.curveNameList = new System.Collections.Generic.List<string>();
            // The serial comes from device index 0 and is later the registry value name for a demo
            // unit's measurement count.
            Variables.engineerData.usbSerialNumber = Variables.wrapper.getSerialNumber(0);
            Variables.myGPIO.Reset(Variables.GPIO_RESET_INITIAL);

            // The folders and data files shipped beside the program (dyes, reference curves,
            // sample procedure, settings) are put under the data root where they are missing.
            string shipped = Path.Combine(Path.GetDirectoryName(typeof(frmMain).Assembly.Location), "Spdat");
            // The relative part is cut off after `shipped` and one separator. For example,
            // `<program>\Spdat\Sub\Dyes.txt` becomes `Sub\Dyes.txt` under `archiveFolder_Root`.
            foreach (string file in Directory.GetFiles(shipped, "*", SearchOption.AllDirectories))
            {
                string target = Path.Combine(Variables.archiveFolder_Root, file.Substring(shipped.Length + 1));
                // Files already present are never overwritten, so edited copies survive a restart;
                // only missing ones are copied.
                if (!File.Exists(target))
                {
                    // `CreateDirectory` does nothing when the folder already exists.
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    File.Copy(file, target);
                }
            }

            Directory.CreateDirectory(Variables.archiveFolder_Data);

            // Dyes.txt: one dye a line, "name, wave, extinction, correction 260, correction 280".
            int i = 0;
            // `i` counts lines, so `strDyeArray` must have at least as many entries as the file
            // has lines. A blank line or one with fewer than five fields throws. For example, `X,
            // 550, 150000, 0.08, 0.08` gives wave 550, extinction 150000 and both corrections
            // 0.08f.
            foreach (string line in File.ReadAllLines(Path.Combine(Variables.archiveFolder_Source, "Dyes.txt")))
            {
                string[] item = line.Split(',');
                Variables.strDyeArray[i].name = item[0].Trim();
                // Invariant culture makes `0.08` parse with a dot on any system locale.
                Variables.strDyeArray[i].wave = Convert.ToInt32(item[1], System.Globalization.CultureInfo.InvariantCulture);
                Variables.strDyeArray[i].extinction = Convert.ToInt64(item[2], System.Globalization.CultureInfo.InvariantCulture);
                Variables.strDyeArray[i].correction260 = Convert.ToSingle(item[3], System.Globalization.CultureInfo.InvariantCulture);
                Variables.strDyeArray[i].correction280 = Convert.ToSingle(item[4], System.Globalization.CultureInfo.InvariantCulture);
                i++;
            }

            // SystemInfo.txt: "report folder under the data root, acceptable standard deviation of
            // 0.5 mm, 0.25 mm, 0.05 mm".
            string[] info = File.ReadAllText(Path.Combine(Variables.archiveFolder_Source, "SystemInfo.txt")).Split(',');
            // The whole file is split on commas as one record. `info[0]` is trimmed and joined to
            // the root, so ` Reports` becomes `<root>\Reports`.
            Variables.mySystemInfo.Location = Path.Combine(Variables.archiveFolder_Root, info[0].Trim());
            Variables.mySystemInfo.SpecValue.acceptableStdDev05mm = Convert.ToSingle(info[1], System.Globalization.CultureInfo.InvariantCulture);
            Variables.mySystemInfo.SpecValue.acceptableStdDev02mm = Convert.ToSingle(info[2], System.Globalization.CultureInfo.InvariantCulture);
            Variables.mySystemInfo.SpecValue.acceptableStdDev005mm = Convert.ToSingle(info[3], System.Globalization.CultureInfo.InvariantCulture);

            // A demo unit keeps its count of measurements under HKCU\Software\<model name>, in a
            // value named by the USB serial (RegKey_Update writes it), and writes its used-up
            // allowance back to the EEPROM.
            if (Variables.isDemoSystem)
            {
                // `CreateSubKey` opens the key when it exists and creates it otherwise.
                Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\" + Variables.controlParameter.SystemModelName);
                // A missing value yields the default 0, so a first run counts no measurements.
                Variables.numberMeasurementsPreformed = Convert.ToInt32(key.GetValue(Variables.engineerData.usbSerialNumber, 0));
                key.Close();
            }
            // The handler only runs when something calls `RunWorkerAsync` on `bgwUsbUpdate`, and
            // it runs off the UI thread. Slot 69 gets the allowed count, then the whole
            // `memoryUSB` array is written as calibration factors. `isUsbUpdateCompleted` is set
            // only after that write returns; if the write throws, the flag stays as it was.
            Variables.bgwUsbUpdate.DoWork += delegate(object ss, DoWorkEventArgs ee)
            {
                Variables.memoryUSB[69] = Convert.ToDouble(Variables.numberMeasurementsAllowed);
                Variables.wrapper.getFeatureControllerIrradianceCalibrationFactor(0).setIrradianceCalibrationFactors(Variables.memoryUSB);
                Variables.isUsbUpdateCompleted = true;
            };
        }

        /// <summary>
        /// Wired to all fourteen buttons, so the choice rests on caption text. A caption that
        /// matches no case leaves `frmMyForm` as it was before `Show` is called.
        /// </summary>
        void btnScreen_Click(object sender, EventArgs e)
        {
            Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            Functions.LOG(Variables.nameCurrentMethod, ((Button)sender).Text);

            // Cleared before every screen opens.
            Variables.viewHistory = false;
            switch (((Button)sender).Text)
            {
                case "Nucleic Acid":
                    Variables.frmMyForm = new frmDNA();
                    break;
                case "UV-VIS":
                    Variables.frmMyForm = new formUV_VIS();
                    break;
                case "Cell Cultures":
                    Variables.frmMyForm = new formCell();
                    break;
                case "Micro Array":
                    Variables.frmMyForm = new formMicroArray();
                    break;
                case "Labeled Proteins":
                    Variables.frmMyForm = new formLabeledProteins();
                    break;
                case "Protein A280":
                    Variables.frmMyForm = new formProA280();
                    break;
                case "Protein BCA":
                    // `proteinType` is set before `formProteinAssay` is constructed, so the value
                    // is in place while its constructor runs. The title set afterwards replaces
                    // any title the constructor gave it.
                    Variables.proteinType = Variables.PROTEIN_BCA;
                    Variables.frmMyForm = new formProteinAssay();
                    Variables.frmMyForm.Text = "Protein BCA Assay";
                    break;
                case "Protein Bradford":
                    Variables.proteinType = Variables.PROTEIN_BRADFORD;
                    Variables.frmMyForm = new formProteinAssay();
                    Variables.frmMyForm.Text = "Protein Bradford Assay";
                    break;
                case "Protein Lowry":
                    Variables.proteinType = Variables.PROTEIN_LOWRY;
                    Variables.frmMyForm = new formProteinAssay();
                    Variables.frmMyForm.Text = "Protein Lowry Assay";
                    break;
                case "History":
                    Variables.frmMyForm = new formHistoryCurves();
                    break;
                case "Diagnostics":
                    Variables.frmMyForm = new formDiagnostics();
                    break;
                case "Light Integration":
                    Variables.frmMyForm = new frmLightIntegration();
                    break;
                case "About":
                    Variables.frmMyForm = new frmAbout();
                    break;
                case "Kinetics":
                    Variables.frmMyForm = new frmKinetics();
                    break;
            }
            // `Show` is modeless, so this handler returns at once. The menu is hidden, not closed,
            // because closing it runs `Application.Exit`.
            Variables.frmMyForm.Show();
            this.Hide();
        }

        void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            Functions.LOG(DateTime.Now, "Eed");
            // `Application.Exit` closes every open form, including any screen still shown.
            Application.Exit();
        }

        #region Disposable
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Each button's `Text` here is the key that `btnScreen_Click` switches on; changing a
        /// caption needs the matching case changed too.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSystem = new System.Windows.Forms.Label();
            this.btnNucleicAcid = new System.Windows.Forms.Button();
            this.btnUV_VIS = new System.Windows.Forms.Button();
            this.btnCell = new System.Windows.Forms.Button();
            this.btnMicroArray = new System.Windows.Forms.Button();
            this.btnLabeledProteins = new System.Windows.Forms.Button();
            this.btnProA280 = new System.Windows.Forms.Button();
            this.btnProteinBCA = new System.Windows.Forms.Button();
            this.btnProteinBradford = new System.Windows.Forms.Button();
            this.btnProteinLowry = new System.Windows.Forms.Button();
            this.btnHistory = new System.Windows.Forms.Button();
            this.btnLightIntegration = new System.Windows.Forms.Button();
            this.btnAbout = new System.Windows.Forms.Button();
            this.btnKinetics = new System.Windows.Forms.Button();
            this.btnDiagnostics = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblSystem
            // 
            this.lblSystem.Font = new System.Drawing.Font("Arial", 10F);
            this.lblSystem.Location = new System.Drawing.Point(12, 9);
            this.lblSystem.Name = "lblSystem";
            this.lblSystem.Size = new System.Drawing.Size(500, 24);
            this.lblSystem.TabIndex = 0;
            this.lblSystem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnNucleicAcid
            // 
            this.btnNucleicAcid.Font = new System.Drawing.Font("Arial", 10F);
            this.btnNucleicAcid.Location = new System.Drawing.Point(12, 40);
            this.btnNucleicAcid.Name = "btnNucleicAcid";
            this.btnNucleicAcid.Size = new System.Drawing.Size(160, 40);
            this.btnNucleicAcid.TabIndex = 1;
            this.btnNucleicAcid.Text = "Nucleic Acid";
            this.btnNucleicAcid.Click += new System.EventHandler(this.btnScreen_Click);
            // 
            // btnUV_VIS
            // 
            this.btnUV_VIS.Font = new System.Drawing.Font("Arial", 10F);
            this.btnUV_VIS.Location = new System.Drawing.Point(182, 40);
            this.btnUV_VIS.Name = "btnUV_VIS";
            this.btnUV_VIS.Size = new System.Drawing.Size(160, 40);
            this.btnUV_VIS.TabIndex = 2;
            this.btnUV_VIS.Text = "UV-VIS";
            this.btnUV_VIS.Click += new System.EventHandler(this.btnScreen_Click);
            // 
            // btnCell
            // 
            this.btnCell.Font = new System.Drawing.Font("Arial", 10F);
            this.btnCell.Location = new System.Drawing.Point(352, 40);
            this.btnCell.Name = "btnCell";
            this.btnCell.Size = new System.Drawing.Size(160, 40);
            this.btnCell.TabIndex = 3;
            this.btnCell.Text = "Cell Cultures";
            this.btnCell.Click += new System.EventHandler(this.btnScreen_Click);
            // 
            // btnMicroArray
            // 
            this.btnMicroArray.Font = new System.Drawing.Font("Arial", 10F);
            this.btnMicroArray.Location = new System.Drawing.Point(12, 90);
            this.btnMicroArray.Name = "btnMicroArray";
            this.btnMicroArray.Size = new System.Drawing.Size(160, 40);
            this.btnMicroArray.TabIndex = 4;
            this.btnMicroArray.Text = "Micro Array";
            this.btnMicroArray.Click += new System.EventHandler(this.btnScreen_Click);
            // 
            // btnLabeledProteins
            // 
            this.btnLabeledProteins.Font = new System.Drawing.Font("Arial", 10F);
            this.btnLabeledProteins.Location = new System.Drawing.Point(182, 90);
            this.btnLabeledProteins.Name = "btnLabeledProteins";
            this.btnLabeledProteins.Size = new System.Drawing.Size(160, 40);
            this.btnLabeledProteins.TabIndex = 5;
            this.btnLabeledProteins.Text = "Labeled Proteins";
            this.btnLabeledProteins.Click += new System.EventHandler(this.btnScreen_Click);
            // 
            // btnProA280
            // 
            this.btnProA280.Font = new System.Drawing.Font("Arial", 10F);
            this.btnProA280.Location = new System.Drawing.Point(352, 90);
            this.btnProA280.Name = "btnProA280";
            this.btnProA280.Size = new System.Drawing.Size(160, 40);
            this.btnProA280.TabIndex = 6;
            this.btnProA280.Text = "Protein A280";
            this.btnProA280.Click += new System.EventHandler(this.btnScreen_Click);
            // 
            // btnProteinBCA
            // 
            this.btnProteinBCA.Font = new System.Drawing.Font("Arial", 10F);
            this.btnProteinBCA.Location = new System.Drawing.Point(12, 140);
            this.btnProteinBCA.Name = "btnProteinBCA";
            this.btnProteinBCA.Size = new System.Drawing.Size(160, 40);
            this.btnProteinBCA.TabIndex = 7;
            this.btnProteinBCA.Text = "Protein BCA";
            this.btnProteinBCA.Click += new System.EventHandler(this.btnScreen_Click);
            // 
            // btnProteinBradford
            // 
            this.btnProteinBradford.Font = new System.Drawing.Font("Arial", 10F);
            this.btnProteinBradford.Location = new System.Drawing.Point(182, 140);
            this.btnProteinBradford.Name = "btnProteinBradford";
            this.btnProteinBradford.Size = new System.Drawing.Size(160, 40);
            this.btnProteinBradford.TabIndex = 8;
            this.btnProteinBradford.Text = "Protein Bradford";
            this.btnProteinBradford.Click += new System.EventHandler(this.btnScreen_Click);
            // 
            // btnProteinLowry
            // 
            this.btnProteinLowry.Font = new System.Drawing.Font("Arial", 10F);
            this.btnProteinLowry.Location = new System.Drawing.Point(352, 140);
            this.btnProteinLowry.Name = "btnProteinLowry";
            this.btnProteinLowry.Size = new System.Drawing.Size(160, 40);
            this.btnProteinLowry.TabIndex = 9;
            this.btnProteinLowry.Text = "Protein Lowry";
            this.btnProteinLowry.Click += new System.EventHandler(this.btnScreen_Click);
            // 
            // btnHistory
            // 
            this.btnHistory.Font = new System.Drawing.Font("Arial", 10F);
            this.btnHistory.Location = new System.Drawing.Point(12, 190);
            this.btnHistory.Name = "btnHistory";
            this.btnHistory.Size = new System.Drawing.Size(160, 40);
            this.btnHistory.TabIndex = 10;
            this.btnHistory.Text = "History";
            this.btnHistory.Click += new System.EventHandler(this.btnScreen_Click);
            // 
            // btnLightIntegration
            // 
            this.btnLightIntegration.Font = new System.Drawing.Font("Arial", 10F);
            this.btnLightIntegration.Location = new System.Drawing.Point(182, 190);
            this.btnLightIntegration.Name = "btnLightIntegration";
            this.btnLightIntegration.Size = new System.Drawing.Size(160, 40);
            this.btnLightIntegration.TabIndex = 11;
            this.btnLightIntegration.Text = "Light Integration";
            this.btnLightIntegration.Click += new System.EventHandler(this.btnScreen_Click);
            // 
            // btnAbout
            // 
            this.btnAbout.Font = new System.Drawing.Font("Arial", 10F);
            this.btnAbout.Location = new System.Drawing.Point(352, 190);
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.Size = new System.Drawing.Size(160, 40);
            this.btnAbout.TabIndex = 12;
            this.btnAbout.Text = "About";
            this.btnAbout.Click += new System.EventHandler(this.btnScreen_Click);
            // 
            // btnKinetics
            // 
            this.btnKinetics.Font = new System.Drawing.Font("Arial", 10F);
            this.btnKinetics.Location = new System.Drawing.Point(12, 240);
            this.btnKinetics.Name = "btnKinetics";
            this.btnKinetics.Size = new System.Drawing.Size(160, 40);
            this.btnKinetics.TabIndex = 13;
            this.btnKinetics.Text = "Kinetics";
            this.btnKinetics.Click += new System.EventHandler(this.btnScreen_Click);
            // btnDiagnostics
            // 
            this.btnDiagnostics.Font = new System.Drawing.Font("Arial", 10F);
            this.btnDiagnostics.Location = new System.Drawing.Point(182, 240);
            this.btnDiagnostics.Name = "btnDiagnostics";
            this.btnDiagnostics.Size = new System.Drawing.Size(160, 40);
            this.btnDiagnostics.TabIndex = 14;
            this.btnDiagnostics.Text = "Diagnostics";
            this.btnDiagnostics.Click += new System.EventHandler(this.btnScreen_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 300);
            this.Controls.Add(this.lblSystem);
            this.Controls.Add(this.btnNucleicAcid);
            this.Controls.Add(this.btnUV_VIS);
            this.Controls.Add(this.btnCell);
            this.Controls.Add(this.btnMicroArray);
            this.Controls.Add(this.btnLabeledProteins);
            this.Controls.Add(this.btnProA280);
            this.Controls.Add(this.btnProteinBCA);
            this.Controls.Add(this.btnProteinBradford);
            this.Controls.Add(this.btnProteinLowry);
            this.Controls.Add(this.btnHistory);
            this.Controls.Add(this.btnLightIntegration);
            this.Controls.Add(this.btnAbout);
            this.Controls.Add(this.btnKinetics);
            this.Controls.Add(this.btnDiagnostics);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmMain";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblSystem;
        private System.Windows.Forms.Button btnNucleicAcid;
        private System.Windows.Forms.Button btnUV_VIS;
        private System.Windows.Forms.Button btnCell;
        private System.Windows.Forms.Button btnMicroArray;
        private System.Windows.Forms.Button btnLabeledProteins;
        private System.Windows.Forms.Button btnProA280;
        private System.Windows.Forms.Button btnProteinBCA;
        private System.Windows.Forms.Button btnProteinBradford;
        private System.Windows.Forms.Button btnProteinLowry;
        private System.Windows.Forms.Button btnHistory;
        private System.Windows.Forms.Button btnLightIntegration;
        private System.Windows.Forms.Button btnAbout;
        private System.Windows.Forms.Button btnKinetics;
        private System.Windows.Forms.Button btnDiagnostics;
    }
}
