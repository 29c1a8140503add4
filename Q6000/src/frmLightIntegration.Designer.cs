namespace Q6000
{
    partial class frmLightIntegration
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLightIntegration));
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.SystemTimer = new System.Windows.Forms.Timer(this.components);
            this.panelButton = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnClearCheck = new System.Windows.Forms.Button();
            this.btnReport = new System.Windows.Forms.Button();
            this.buttonGraph = new System.Windows.Forms.Button();
            this.btnCheck = new System.Windows.Forms.Button();
            this.panelData = new System.Windows.Forms.Panel();
            this.grpEngineerControl = new System.Windows.Forms.GroupBox();
            this.grpIntensity_Engineer = new System.Windows.Forms.GroupBox();
            this.nmcWave = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.txtIntensity = new System.Windows.Forms.TextBox();
            this.grpScanParameter = new System.Windows.Forms.GroupBox();
            this.nmcScanToAverage = new System.Windows.Forms.NumericUpDown();
            this.nmcBoxcarWidth = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblClock = new System.Windows.Forms.Label();
            this.grpCheckingResults = new System.Windows.Forms.GroupBox();
            this.textboxIntensity = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textboxReproducibility = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.grpIntensity = new System.Windows.Forms.GroupBox();
            this.gridRecord = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpWavelengthAccuracy = new System.Windows.Forms.GroupBox();
            this.tblWaveAccuracy = new System.Windows.Forms.TableLayoutPanel();
            this.lblWaveA1 = new System.Windows.Forms.Label();
            this.lblWaveA2 = new System.Windows.Forms.Label();
            this.lblWaveA3 = new System.Windows.Forms.Label();
            this.lblWaveA4 = new System.Windows.Forms.Label();
            this.lblWaveA5 = new System.Windows.Forms.Label();
            this.lblWave1 = new System.Windows.Forms.Label();
            this.lblWave2 = new System.Windows.Forms.Label();
            this.lblWave3 = new System.Windows.Forms.Label();
            this.lblWave4 = new System.Windows.Forms.Label();
            this.lblWave5 = new System.Windows.Forms.Label();
            this.grpIntensity_Customer = new System.Windows.Forms.GroupBox();
            this.tblIntensity_Customer = new System.Windows.Forms.TableLayoutPanel();
            this.lblWaveI1 = new System.Windows.Forms.Label();
            this.lblWaveI2 = new System.Windows.Forms.Label();
            this.lblWaveI3 = new System.Windows.Forms.Label();
            this.lblWaveI4 = new System.Windows.Forms.Label();
            this.lblWaveI5 = new System.Windows.Forms.Label();
            this.lblIntensity1 = new System.Windows.Forms.Label();
            this.lblIntensity2 = new System.Windows.Forms.Label();
            this.lblIntensity3 = new System.Windows.Forms.Label();
            this.lblIntensity4 = new System.Windows.Forms.Label();
            this.lblIntensity5 = new System.Windows.Forms.Label();
            this.TabControl = new System.Windows.Forms.TabControl();
            this.tabNucleic = new System.Windows.Forms.TabPage();
            this.pnl360 = new System.Windows.Forms.Panel();
            this.LabelLowTarget = new System.Windows.Forms.Label();
            this.pnl360Time = new System.Windows.Forms.Panel();
            this.textboxCurrent360 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textbox360 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnApply360 = new System.Windows.Forms.Button();
            this.pic360 = new System.Windows.Forms.PictureBox();
            this.tabUV_VIS = new System.Windows.Forms.TabPage();
            this.pnl850Time = new System.Windows.Forms.Panel();
            this.textboxCurrent850 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textbox850 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.btnApply850 = new System.Windows.Forms.Button();
            this.LabelFullReference = new System.Windows.Forms.Label();
            this.LabelFullTarget = new System.Windows.Forms.Label();
            this.pic850 = new System.Windows.Forms.PictureBox();
            this.panelButton.SuspendLayout();
            this.panelData.SuspendLayout();
            this.grpEngineerControl.SuspendLayout();
            this.grpIntensity_Engineer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmcWave)).BeginInit();
            this.grpScanParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmcScanToAverage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmcBoxcarWidth)).BeginInit();
            this.grpCheckingResults.SuspendLayout();
            this.grpIntensity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridRecord)).BeginInit();
            this.grpWavelengthAccuracy.SuspendLayout();
            this.tblWaveAccuracy.SuspendLayout();
            this.grpIntensity_Customer.SuspendLayout();
            this.tblIntensity_Customer.SuspendLayout();
            this.TabControl.SuspendLayout();
            this.tabNucleic.SuspendLayout();
            this.pnl360.SuspendLayout();
            this.pnl360Time.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic360)).BeginInit();
            this.tabUV_VIS.SuspendLayout();
            this.pnl850Time.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic850)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel3.ColumnCount = 5;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(200, 100);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // SystemTimer
            // 
            this.SystemTimer.Enabled = true;
            this.SystemTimer.Interval = 1000;
            this.SystemTimer.Tick += new System.EventHandler(this.tmrClock);
            // 
            // panelButton
            // 
            this.panelButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelButton.Controls.Add(this.btnExit);
            this.panelButton.Controls.Add(this.btnClearCheck);
            this.panelButton.Controls.Add(this.btnReport);
            this.panelButton.Controls.Add(this.buttonGraph);
            this.panelButton.Controls.Add(this.btnCheck);
            this.panelButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelButton.Location = new System.Drawing.Point(0, 0);
            this.panelButton.Name = "panelButton";
            this.panelButton.Size = new System.Drawing.Size(229, 740);
            this.panelButton.TabIndex = 0;
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Font = new System.Drawing.Font("Arial", 9F);
            this.btnExit.Location = new System.Drawing.Point(12, 12);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(102, 36);
            this.btnExit.TabIndex = 14;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnClearCheck
            // 
            this.btnClearCheck.Font = new System.Drawing.Font("Arial", 9F);
            this.btnClearCheck.Location = new System.Drawing.Point(120, 12);
            this.btnClearCheck.Name = "btnClearCheck";
            this.btnClearCheck.Size = new System.Drawing.Size(102, 36);
            this.btnClearCheck.TabIndex = 13;
            this.btnClearCheck.Text = "Clear Check";
            this.btnClearCheck.UseVisualStyleBackColor = true;
            this.btnClearCheck.Click += new System.EventHandler(this.btnClearCheck_Click);
            // 
            // btnReport
            // 
            this.btnReport.Font = new System.Drawing.Font("Arial", 9F);
            this.btnReport.Location = new System.Drawing.Point(120, 52);
            this.btnReport.Name = "btnReport";
            this.btnReport.Size = new System.Drawing.Size(102, 36);
            this.btnReport.TabIndex = 12;
            this.btnReport.Text = "Export Data";
            this.btnReport.UseVisualStyleBackColor = true;
            this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
            // 
            // buttonGraph
            // 
            this.buttonGraph.Font = new System.Drawing.Font("Arial", 9F);
            this.buttonGraph.Location = new System.Drawing.Point(12, 52);
            this.buttonGraph.Name = "buttonGraph";
            this.buttonGraph.Size = new System.Drawing.Size(102, 36);
            this.buttonGraph.TabIndex = 11;
            this.buttonGraph.Text = "Save Graph";
            this.buttonGraph.UseVisualStyleBackColor = true;
            this.buttonGraph.Click += new System.EventHandler(this.btnGraph_Click);
            // 
            // btnCheck
            // 
            this.btnCheck.Font = new System.Drawing.Font("Arial", 9F);
            this.btnCheck.Location = new System.Drawing.Point(12, 92);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(102, 36);
            this.btnCheck.TabIndex = 10;
            this.btnCheck.Text = "Check";
            this.btnCheck.UseVisualStyleBackColor = true;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // panelData
            // 
            this.panelData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelData.Controls.Add(this.grpEngineerControl);
            this.panelData.Controls.Add(this.lblClock);
            this.panelData.Controls.Add(this.grpCheckingResults);
            this.panelData.Controls.Add(this.grpIntensity);
            this.panelData.Controls.Add(this.grpWavelengthAccuracy);
            this.panelData.Controls.Add(this.grpIntensity_Customer);
            this.panelData.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelData.Location = new System.Drawing.Point(713, 0);
            this.panelData.Name = "panelData";
            this.panelData.Size = new System.Drawing.Size(305, 740);
            this.panelData.TabIndex = 110;
            // 
            // grpEngineerControl
            // 
            this.grpEngineerControl.Controls.Add(this.grpIntensity_Engineer);
            this.grpEngineerControl.Controls.Add(this.grpScanParameter);
            this.grpEngineerControl.Font = new System.Drawing.Font("Arial", 9F);
            this.grpEngineerControl.Location = new System.Drawing.Point(4, 514);
            this.grpEngineerControl.Name = "grpEngineerControl";
            this.grpEngineerControl.Size = new System.Drawing.Size(300, 110);
            this.grpEngineerControl.TabIndex = 110;
            this.grpEngineerControl.TabStop = false;
            this.grpEngineerControl.Text = "Engineer Control";
            // 
            // grpIntensity_Engineer
            // 
            this.grpIntensity_Engineer.Controls.Add(this.nmcWave);
            this.grpIntensity_Engineer.Controls.Add(this.label3);
            this.grpIntensity_Engineer.Controls.Add(this.txtIntensity);
            this.grpIntensity_Engineer.Font = new System.Drawing.Font("Arial", 9F);
            this.grpIntensity_Engineer.Location = new System.Drawing.Point(12, 25);
            this.grpIntensity_Engineer.Name = "grpIntensity_Engineer";
            this.grpIntensity_Engineer.Size = new System.Drawing.Size(114, 75);
            this.grpIntensity_Engineer.TabIndex = 0;
            this.grpIntensity_Engineer.TabStop = false;
            this.grpIntensity_Engineer.Text = "Intensity";
            // 
            // nmcWave
            // 
            this.nmcWave.Font = new System.Drawing.Font("Arial", 8F);
            this.nmcWave.Location = new System.Drawing.Point(50, 49);
            this.nmcWave.Maximum = new decimal(new int[] {
            800,
            0,
            0,
            0});
            this.nmcWave.Minimum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.nmcWave.Name = "nmcWave";
            this.nmcWave.Size = new System.Drawing.Size(38, 20);
            this.nmcWave.TabIndex = 2;
            this.nmcWave.Value = new decimal(new int[] {
            350,
            0,
            0,
            0});
            this.nmcWave.ValueChanged += new System.EventHandler(this.nmcWave_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 8F);
            this.label3.Location = new System.Drawing.Point(3, 51);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 14);
            this.label3.TabIndex = 1;
            this.label3.Text = "(λ1) nm";
            // 
            // txtIntensity
            // 
            this.txtIntensity.Font = new System.Drawing.Font("Arial", 9F);
            this.txtIntensity.Location = new System.Drawing.Point(6, 20);
            this.txtIntensity.Name = "txtIntensity";
            this.txtIntensity.ReadOnly = true;
            this.txtIntensity.Size = new System.Drawing.Size(82, 21);
            this.txtIntensity.TabIndex = 0;
            this.txtIntensity.TabStop = false;
            this.txtIntensity.Text = "0";
            this.txtIntensity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // grpScanParameter
            // 
            this.grpScanParameter.Controls.Add(this.nmcScanToAverage);
            this.grpScanParameter.Controls.Add(this.nmcBoxcarWidth);
            this.grpScanParameter.Controls.Add(this.label5);
            this.grpScanParameter.Controls.Add(this.label4);
            this.grpScanParameter.Font = new System.Drawing.Font("Arial", 9F);
            this.grpScanParameter.Location = new System.Drawing.Point(132, 25);
            this.grpScanParameter.Name = "grpScanParameter";
            this.grpScanParameter.Size = new System.Drawing.Size(154, 75);
            this.grpScanParameter.TabIndex = 106;
            this.grpScanParameter.TabStop = false;
            this.grpScanParameter.Text = "Scan Parameter";
            // 
            // nmcScanToAverage
            // 
            this.nmcScanToAverage.Font = new System.Drawing.Font("Arial", 8F);
            this.nmcScanToAverage.Location = new System.Drawing.Point(105, 46);
            this.nmcScanToAverage.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.nmcScanToAverage.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmcScanToAverage.Name = "nmcScanToAverage";
            this.nmcScanToAverage.Size = new System.Drawing.Size(38, 20);
            this.nmcScanToAverage.TabIndex = 2;
            this.nmcScanToAverage.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            // 
            // nmcBoxcarWidth
            // 
            this.nmcBoxcarWidth.Font = new System.Drawing.Font("Arial", 8F);
            this.nmcBoxcarWidth.Location = new System.Drawing.Point(105, 20);
            this.nmcBoxcarWidth.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nmcBoxcarWidth.Name = "nmcBoxcarWidth";
            this.nmcBoxcarWidth.Size = new System.Drawing.Size(38, 20);
            this.nmcBoxcarWidth.TabIndex = 2;
            this.nmcBoxcarWidth.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 8F);
            this.label5.Location = new System.Drawing.Point(6, 48);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(90, 14);
            this.label5.TabIndex = 1;
            this.label5.Text = "scansToAverage";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 8F);
            this.label4.Location = new System.Drawing.Point(24, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 14);
            this.label4.TabIndex = 0;
            this.label4.Text = "boxcarWidth";
            // 
            // lblClock
            // 
            this.lblClock.AutoSize = true;
            this.lblClock.BackColor = System.Drawing.SystemColors.Control;
            this.lblClock.Font = new System.Drawing.Font("Arial", 9F);
            this.lblClock.Location = new System.Drawing.Point(13, 6);
            this.lblClock.Name = "lblClock";
            this.lblClock.Size = new System.Drawing.Size(38, 15);
            this.lblClock.TabIndex = 109;
            this.lblClock.Text = "Clock";
            this.lblClock.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpCheckingResults
            // 
            this.grpCheckingResults.Controls.Add(this.textboxIntensity);
            this.grpCheckingResults.Controls.Add(this.label2);
            this.grpCheckingResults.Controls.Add(this.textboxReproducibility);
            this.grpCheckingResults.Controls.Add(this.label1);
            this.grpCheckingResults.Font = new System.Drawing.Font("Arial", 9F);
            this.grpCheckingResults.Location = new System.Drawing.Point(3, 203);
            this.grpCheckingResults.Name = "grpCheckingResults";
            this.grpCheckingResults.Size = new System.Drawing.Size(297, 65);
            this.grpCheckingResults.TabIndex = 0;
            this.grpCheckingResults.TabStop = false;
            this.grpCheckingResults.Text = "Checking Results";
            // 
            // textboxIntensity
            // 
            this.textboxIntensity.BackColor = System.Drawing.Color.LightGreen;
            this.textboxIntensity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textboxIntensity.Font = new System.Drawing.Font("Arial", 8.5F);
            this.textboxIntensity.Location = new System.Drawing.Point(223, 27);
            this.textboxIntensity.Name = "textboxIntensity";
            this.textboxIntensity.Size = new System.Drawing.Size(50, 21);
            this.textboxIntensity.TabIndex = 3;
            this.textboxIntensity.Text = "Pass";
            this.textboxIntensity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 9F);
            this.label2.Location = new System.Drawing.Point(159, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "Intensity:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textboxReproducibility
            // 
            this.textboxReproducibility.BackColor = System.Drawing.Color.LightGreen;
            this.textboxReproducibility.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textboxReproducibility.Font = new System.Drawing.Font("Arial", 8.5F);
            this.textboxReproducibility.Location = new System.Drawing.Point(103, 28);
            this.textboxReproducibility.Name = "textboxReproducibility";
            this.textboxReproducibility.ReadOnly = true;
            this.textboxReproducibility.Size = new System.Drawing.Size(50, 21);
            this.textboxReproducibility.TabIndex = 1;
            this.textboxReproducibility.TabStop = false;
            this.textboxReproducibility.Text = "Pass";
            this.textboxReproducibility.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 9F);
            this.label1.Location = new System.Drawing.Point(6, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Reproducibility:";
            // 
            // grpIntensity
            // 
            this.grpIntensity.Controls.Add(this.gridRecord);
            this.grpIntensity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.grpIntensity.Location = new System.Drawing.Point(3, 274);
            this.grpIntensity.Name = "grpIntensity";
            this.grpIntensity.Size = new System.Drawing.Size(297, 90);
            this.grpIntensity.TabIndex = 105;
            this.grpIntensity.TabStop = false;
            this.grpIntensity.Text = "Intensity value";
            this.grpIntensity.Visible = false;
            // 
            // gridRecord
            // 
            this.gridRecord.AllowDrop = true;
            this.gridRecord.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridRecord.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.gridRecord.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gridRecord.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridRecord.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6});
            this.gridRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridRecord.Location = new System.Drawing.Point(3, 18);
            this.gridRecord.Name = "gridRecord";
            this.gridRecord.RowTemplate.Height = 23;
            this.gridRecord.Size = new System.Drawing.Size(291, 69);
            this.gridRecord.TabIndex = 0;
            // 
            // Column1
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column1.HeaderText = "230";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column2.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column2.HeaderText = "260";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column3.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column3.HeaderText = "280";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column4.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column4.HeaderText = "350";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // Column5
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column5.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column5.HeaderText = "550";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // Column6
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column6.DefaultCellStyle = dataGridViewCellStyle6;
            this.Column6.HeaderText = "Error";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            // 
            // grpWavelengthAccuracy
            // 
            this.grpWavelengthAccuracy.Controls.Add(this.tblWaveAccuracy);
            this.grpWavelengthAccuracy.Font = new System.Drawing.Font("Arial", 9F);
            this.grpWavelengthAccuracy.Location = new System.Drawing.Point(3, 117);
            this.grpWavelengthAccuracy.Name = "grpWavelengthAccuracy";
            this.grpWavelengthAccuracy.Size = new System.Drawing.Size(297, 80);
            this.grpWavelengthAccuracy.TabIndex = 0;
            this.grpWavelengthAccuracy.TabStop = false;
            this.grpWavelengthAccuracy.Text = "Wavelength Accuracy";
            // 
            // tblWaveAccuracy
            // 
            this.tblWaveAccuracy.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tblWaveAccuracy.ColumnCount = 5;
            this.tblWaveAccuracy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblWaveAccuracy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblWaveAccuracy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblWaveAccuracy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblWaveAccuracy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblWaveAccuracy.Controls.Add(this.lblWaveA1, 0, 0);
            this.tblWaveAccuracy.Controls.Add(this.lblWaveA2, 1, 0);
            this.tblWaveAccuracy.Controls.Add(this.lblWaveA3, 2, 0);
            this.tblWaveAccuracy.Controls.Add(this.lblWaveA4, 3, 0);
            this.tblWaveAccuracy.Controls.Add(this.lblWaveA5, 4, 0);
            this.tblWaveAccuracy.Controls.Add(this.lblWave1, 0, 1);
            this.tblWaveAccuracy.Controls.Add(this.lblWave2, 1, 1);
            this.tblWaveAccuracy.Controls.Add(this.lblWave3, 2, 1);
            this.tblWaveAccuracy.Controls.Add(this.lblWave4, 3, 1);
            this.tblWaveAccuracy.Controls.Add(this.lblWave5, 4, 1);
            this.tblWaveAccuracy.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tblWaveAccuracy.Location = new System.Drawing.Point(4, 20);
            this.tblWaveAccuracy.Name = "tblWaveAccuracy";
            this.tblWaveAccuracy.RowCount = 2;
            this.tblWaveAccuracy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblWaveAccuracy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblWaveAccuracy.Size = new System.Drawing.Size(290, 54);
            this.tblWaveAccuracy.TabIndex = 0;
            // 
            // lblWaveA1
            // 
            this.lblWaveA1.AutoSize = true;
            this.lblWaveA1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWaveA1.Font = new System.Drawing.Font("Arial", 8.5F);
            this.lblWaveA1.Location = new System.Drawing.Point(4, 1);
            this.lblWaveA1.Name = "lblWaveA1";
            this.lblWaveA1.Size = new System.Drawing.Size(50, 25);
            this.lblWaveA1.TabIndex = 0;
            this.lblWaveA1.Text = "230";
            this.lblWaveA1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblWaveA2
            // 
            this.lblWaveA2.AutoSize = true;
            this.lblWaveA2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWaveA2.Font = new System.Drawing.Font("Arial", 8.5F);
            this.lblWaveA2.Location = new System.Drawing.Point(61, 1);
            this.lblWaveA2.Name = "lblWaveA2";
            this.lblWaveA2.Size = new System.Drawing.Size(50, 25);
            this.lblWaveA2.TabIndex = 1;
            this.lblWaveA2.Text = "260";
            this.lblWaveA2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblWaveA3
            // 
            this.lblWaveA3.AutoSize = true;
            this.lblWaveA3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWaveA3.Font = new System.Drawing.Font("Arial", 8.5F);
            this.lblWaveA3.Location = new System.Drawing.Point(118, 1);
            this.lblWaveA3.Name = "lblWaveA3";
            this.lblWaveA3.Size = new System.Drawing.Size(50, 25);
            this.lblWaveA3.TabIndex = 2;
            this.lblWaveA3.Text = "280";
            this.lblWaveA3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblWaveA4
            // 
            this.lblWaveA4.AutoSize = true;
            this.lblWaveA4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWaveA4.Font = new System.Drawing.Font("Arial", 8.5F);
            this.lblWaveA4.Location = new System.Drawing.Point(175, 1);
            this.lblWaveA4.Name = "lblWaveA4";
            this.lblWaveA4.Size = new System.Drawing.Size(50, 25);
            this.lblWaveA4.TabIndex = 3;
            this.lblWaveA4.Text = "350";
            this.lblWaveA4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblWaveA5
            // 
            this.lblWaveA5.AutoSize = true;
            this.lblWaveA5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWaveA5.Font = new System.Drawing.Font("Arial", 8.5F);
            this.lblWaveA5.Location = new System.Drawing.Point(232, 1);
            this.lblWaveA5.Name = "lblWaveA5";
            this.lblWaveA5.Size = new System.Drawing.Size(54, 25);
            this.lblWaveA5.TabIndex = 4;
            this.lblWaveA5.Text = "550";
            this.lblWaveA5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblWave1
            // 
            this.lblWave1.AutoSize = true;
            this.lblWave1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWave1.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblWave1.Location = new System.Drawing.Point(4, 27);
            this.lblWave1.Name = "lblWave1";
            this.lblWave1.Size = new System.Drawing.Size(50, 26);
            this.lblWave1.TabIndex = 5;
            this.lblWave1.Text = "label1";
            this.lblWave1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblWave2
            // 
            this.lblWave2.AutoSize = true;
            this.lblWave2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWave2.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblWave2.Location = new System.Drawing.Point(61, 27);
            this.lblWave2.Name = "lblWave2";
            this.lblWave2.Size = new System.Drawing.Size(50, 26);
            this.lblWave2.TabIndex = 6;
            this.lblWave2.Text = "label2";
            this.lblWave2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblWave3
            // 
            this.lblWave3.AutoSize = true;
            this.lblWave3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWave3.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblWave3.Location = new System.Drawing.Point(118, 27);
            this.lblWave3.Name = "lblWave3";
            this.lblWave3.Size = new System.Drawing.Size(50, 26);
            this.lblWave3.TabIndex = 7;
            this.lblWave3.Text = "label3";
            this.lblWave3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblWave4
            // 
            this.lblWave4.AutoSize = true;
            this.lblWave4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWave4.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblWave4.Location = new System.Drawing.Point(175, 27);
            this.lblWave4.Name = "lblWave4";
            this.lblWave4.Size = new System.Drawing.Size(50, 26);
            this.lblWave4.TabIndex = 8;
            this.lblWave4.Text = "label4";
            this.lblWave4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblWave5
            // 
            this.lblWave5.AutoSize = true;
            this.lblWave5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWave5.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblWave5.Location = new System.Drawing.Point(232, 27);
            this.lblWave5.Name = "lblWave5";
            this.lblWave5.Size = new System.Drawing.Size(54, 26);
            this.lblWave5.TabIndex = 9;
            this.lblWave5.Text = "label5";
            this.lblWave5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grpIntensity_Customer
            // 
            this.grpIntensity_Customer.Controls.Add(this.tblIntensity_Customer);
            this.grpIntensity_Customer.Font = new System.Drawing.Font("Arial", 9F);
            this.grpIntensity_Customer.Location = new System.Drawing.Point(3, 25);
            this.grpIntensity_Customer.Name = "grpIntensity_Customer";
            this.grpIntensity_Customer.Size = new System.Drawing.Size(297, 86);
            this.grpIntensity_Customer.TabIndex = 0;
            this.grpIntensity_Customer.TabStop = false;
            this.grpIntensity_Customer.Text = "Intensity";
            // 
            // tblIntensity_Customer
            // 
            this.tblIntensity_Customer.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tblIntensity_Customer.ColumnCount = 5;
            this.tblIntensity_Customer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblIntensity_Customer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblIntensity_Customer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblIntensity_Customer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblIntensity_Customer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblIntensity_Customer.Controls.Add(this.lblWaveI1, 0, 0);
            this.tblIntensity_Customer.Controls.Add(this.lblWaveI2, 1, 0);
            this.tblIntensity_Customer.Controls.Add(this.lblWaveI3, 2, 0);
            this.tblIntensity_Customer.Controls.Add(this.lblWaveI4, 3, 0);
            this.tblIntensity_Customer.Controls.Add(this.lblWaveI5, 4, 0);
            this.tblIntensity_Customer.Controls.Add(this.lblIntensity1, 0, 1);
            this.tblIntensity_Customer.Controls.Add(this.lblIntensity2, 1, 1);
            this.tblIntensity_Customer.Controls.Add(this.lblIntensity3, 2, 1);
            this.tblIntensity_Customer.Controls.Add(this.lblIntensity4, 3, 1);
            this.tblIntensity_Customer.Controls.Add(this.lblIntensity5, 4, 1);
            this.tblIntensity_Customer.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tblIntensity_Customer.Location = new System.Drawing.Point(4, 21);
            this.tblIntensity_Customer.Name = "tblIntensity_Customer";
            this.tblIntensity_Customer.RowCount = 2;
            this.tblIntensity_Customer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblIntensity_Customer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblIntensity_Customer.Size = new System.Drawing.Size(290, 51);
            this.tblIntensity_Customer.TabIndex = 0;
            // 
            // lblWaveI1
            // 
            this.lblWaveI1.AutoSize = true;
            this.lblWaveI1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWaveI1.Font = new System.Drawing.Font("Arial", 8.5F);
            this.lblWaveI1.Location = new System.Drawing.Point(4, 1);
            this.lblWaveI1.Name = "lblWaveI1";
            this.lblWaveI1.Size = new System.Drawing.Size(50, 24);
            this.lblWaveI1.TabIndex = 0;
            this.lblWaveI1.Text = "230";
            this.lblWaveI1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblWaveI2
            // 
            this.lblWaveI2.AutoSize = true;
            this.lblWaveI2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWaveI2.Font = new System.Drawing.Font("Arial", 8.5F);
            this.lblWaveI2.Location = new System.Drawing.Point(61, 1);
            this.lblWaveI2.Name = "lblWaveI2";
            this.lblWaveI2.Size = new System.Drawing.Size(50, 24);
            this.lblWaveI2.TabIndex = 1;
            this.lblWaveI2.Text = "260";
            this.lblWaveI2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblWaveI3
            // 
            this.lblWaveI3.AutoSize = true;
            this.lblWaveI3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWaveI3.Font = new System.Drawing.Font("Arial", 8.5F);
            this.lblWaveI3.Location = new System.Drawing.Point(118, 1);
            this.lblWaveI3.Name = "lblWaveI3";
            this.lblWaveI3.Size = new System.Drawing.Size(50, 24);
            this.lblWaveI3.TabIndex = 1;
            this.lblWaveI3.Text = "280";
            this.lblWaveI3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblWaveI4
            // 
            this.lblWaveI4.AutoSize = true;
            this.lblWaveI4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWaveI4.Font = new System.Drawing.Font("Arial", 8.5F);
            this.lblWaveI4.Location = new System.Drawing.Point(175, 1);
            this.lblWaveI4.Name = "lblWaveI4";
            this.lblWaveI4.Size = new System.Drawing.Size(50, 24);
            this.lblWaveI4.TabIndex = 1;
            this.lblWaveI4.Text = "340";
            this.lblWaveI4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblWaveI5
            // 
            this.lblWaveI5.AutoSize = true;
            this.lblWaveI5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWaveI5.Font = new System.Drawing.Font("Arial", 8.5F);
            this.lblWaveI5.Location = new System.Drawing.Point(232, 1);
            this.lblWaveI5.Name = "lblWaveI5";
            this.lblWaveI5.Size = new System.Drawing.Size(54, 24);
            this.lblWaveI5.TabIndex = 1;
            this.lblWaveI5.Text = "350";
            this.lblWaveI5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblIntensity1
            // 
            this.lblIntensity1.AutoSize = true;
            this.lblIntensity1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblIntensity1.Font = new System.Drawing.Font("Arial", 8.5F);
            this.lblIntensity1.Location = new System.Drawing.Point(4, 26);
            this.lblIntensity1.Name = "lblIntensity1";
            this.lblIntensity1.Size = new System.Drawing.Size(50, 24);
            this.lblIntensity1.TabIndex = 2;
            this.lblIntensity1.Text = "label1";
            this.lblIntensity1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblIntensity2
            // 
            this.lblIntensity2.AutoSize = true;
            this.lblIntensity2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblIntensity2.Font = new System.Drawing.Font("Arial", 8.5F);
            this.lblIntensity2.Location = new System.Drawing.Point(61, 26);
            this.lblIntensity2.Name = "lblIntensity2";
            this.lblIntensity2.Size = new System.Drawing.Size(50, 24);
            this.lblIntensity2.TabIndex = 3;
            this.lblIntensity2.Text = "label2";
            this.lblIntensity2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblIntensity3
            // 
            this.lblIntensity3.AutoSize = true;
            this.lblIntensity3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblIntensity3.Font = new System.Drawing.Font("Arial", 8.5F);
            this.lblIntensity3.Location = new System.Drawing.Point(118, 26);
            this.lblIntensity3.Name = "lblIntensity3";
            this.lblIntensity3.Size = new System.Drawing.Size(50, 24);
            this.lblIntensity3.TabIndex = 4;
            this.lblIntensity3.Text = "label3";
            this.lblIntensity3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblIntensity4
            // 
            this.lblIntensity4.AutoSize = true;
            this.lblIntensity4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblIntensity4.Font = new System.Drawing.Font("Arial", 8.5F);
            this.lblIntensity4.Location = new System.Drawing.Point(175, 26);
            this.lblIntensity4.Name = "lblIntensity4";
            this.lblIntensity4.Size = new System.Drawing.Size(50, 24);
            this.lblIntensity4.TabIndex = 5;
            this.lblIntensity4.Text = "label4";
            this.lblIntensity4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblIntensity5
            // 
            this.lblIntensity5.AutoSize = true;
            this.lblIntensity5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblIntensity5.Font = new System.Drawing.Font("Arial", 8.5F);
            this.lblIntensity5.Location = new System.Drawing.Point(232, 26);
            this.lblIntensity5.Name = "lblIntensity5";
            this.lblIntensity5.Size = new System.Drawing.Size(54, 24);
            this.lblIntensity5.TabIndex = 6;
            this.lblIntensity5.Text = "label5";
            this.lblIntensity5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TabControl
            // 
            this.TabControl.Controls.Add(this.tabNucleic);
            this.TabControl.Controls.Add(this.tabUV_VIS);
            this.TabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControl.Font = new System.Drawing.Font("Arial", 9F);
            this.TabControl.Location = new System.Drawing.Point(229, 0);
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedIndex = 0;
            this.TabControl.Size = new System.Drawing.Size(484, 740);
            this.TabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.TabControl.TabIndex = 111;
            this.TabControl.SelectedIndexChanged += new System.EventHandler(this.TabControl_SelectedIndexChanged);
            // 
            // tabNucleic
            // 
            this.tabNucleic.BackColor = System.Drawing.Color.White;
            this.tabNucleic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabNucleic.Controls.Add(this.pnl360);
            this.tabNucleic.Location = new System.Drawing.Point(4, 24);
            this.tabNucleic.Name = "tabNucleic";
            this.tabNucleic.Padding = new System.Windows.Forms.Padding(3);
            this.tabNucleic.Size = new System.Drawing.Size(476, 712);
            this.tabNucleic.TabIndex = 0;
            this.tabNucleic.Text = "220 - 360 nm";
            // 
            // pnl360
            // 
            this.pnl360.AutoSize = true;
            this.pnl360.BackColor = System.Drawing.Color.Transparent;
            this.pnl360.Controls.Add(this.LabelLowTarget);
            this.pnl360.Controls.Add(this.pnl360Time);
            this.pnl360.Controls.Add(this.pic360);
            this.pnl360.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl360.Location = new System.Drawing.Point(3, 3);
            this.pnl360.Name = "pnl360";
            this.pnl360.Size = new System.Drawing.Size(468, 704);
            this.pnl360.TabIndex = 0;
            // 
            // LabelLowTarget
            // 
            this.LabelLowTarget.AutoSize = true;
            this.LabelLowTarget.Location = new System.Drawing.Point(229, 70);
            this.LabelLowTarget.Name = "LabelLowTarget";
            this.LabelLowTarget.Size = new System.Drawing.Size(275, 15);
            this.LabelLowTarget.TabIndex = 2;
            this.LabelLowTarget.Text = "Targer Intensity Value ( @ 260 )  :  29000 -- 33000";
            this.LabelLowTarget.Visible = false;
            // 
            // pnl360Time
            // 
            this.pnl360Time.Controls.Add(this.textboxCurrent360);
            this.pnl360Time.Controls.Add(this.label7);
            this.pnl360Time.Controls.Add(this.textbox360);
            this.pnl360Time.Controls.Add(this.label6);
            this.pnl360Time.Controls.Add(this.btnApply360);
            this.pnl360Time.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl360Time.Location = new System.Drawing.Point(0, 0);
            this.pnl360Time.Name = "pnl360Time";
            this.pnl360Time.Size = new System.Drawing.Size(468, 30);
            this.pnl360Time.TabIndex = 1;
            // 
            // textboxCurrent360
            // 
            this.textboxCurrent360.BackColor = System.Drawing.SystemColors.Window;
            this.textboxCurrent360.Font = new System.Drawing.Font("Arial", 9F);
            this.textboxCurrent360.Location = new System.Drawing.Point(351, 8);
            this.textboxCurrent360.Name = "textboxCurrent360";
            this.textboxCurrent360.ReadOnly = true;
            this.textboxCurrent360.Size = new System.Drawing.Size(52, 21);
            this.textboxCurrent360.TabIndex = 4;
            this.textboxCurrent360.Text = "0";
            this.textboxCurrent360.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Arial", 9F);
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(416, 12);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(66, 15);
            this.label7.TabIndex = 3;
            this.label7.Text = "New Time:";
            // 
            // textbox360
            // 
            this.textbox360.Font = new System.Drawing.Font("Arial", 9F);
            this.textbox360.Location = new System.Drawing.Point(488, 8);
            this.textbox360.Name = "textbox360";
            this.textbox360.Size = new System.Drawing.Size(53, 21);
            this.textbox360.TabIndex = 2;
            this.textbox360.Text = "0";
            this.textbox360.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 9F);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label6.Location = new System.Drawing.Point(267, 12);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(82, 15);
            this.label6.TabIndex = 1;
            this.label6.Text = "Current Time:";
            // 
            // btnApply360
            // 
            this.btnApply360.BackColor = System.Drawing.Color.LightSalmon;
            this.btnApply360.Font = new System.Drawing.Font("Arial", 9F);
            this.btnApply360.Location = new System.Drawing.Point(172, 7);
            this.btnApply360.Name = "btnApply360";
            this.btnApply360.Size = new System.Drawing.Size(75, 23);
            this.btnApply360.TabIndex = 0;
            this.btnApply360.Text = "< Apply <";
            this.btnApply360.UseVisualStyleBackColor = false;
            this.btnApply360.Click += new System.EventHandler(this.MixedControls_Click);
            this.btnApply360.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mixControl_KeyDown);
            // 
            // pic360
            // 
            this.pic360.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pic360.Location = new System.Drawing.Point(0, 82);
            this.pic360.Name = "pic360";
            this.pic360.Size = new System.Drawing.Size(468, 622);
            this.pic360.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pic360.TabIndex = 0;
            this.pic360.TabStop = false;
            this.pic360.MouseMove += new System.Windows.Forms.MouseEventHandler(this.mixPicture_MouseMove);
            this.pic360.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mixPicture_MouseDown);
            this.pic360.Paint += new System.Windows.Forms.PaintEventHandler(this.mixPicture_Paint);
            this.pic360.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mixPicture_MouseUp);
            // 
            // tabUV_VIS
            // 
            this.tabUV_VIS.BackColor = System.Drawing.Color.White;
            this.tabUV_VIS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabUV_VIS.Controls.Add(this.pnl850Time);
            this.tabUV_VIS.Controls.Add(this.LabelFullReference);
            this.tabUV_VIS.Controls.Add(this.LabelFullTarget);
            this.tabUV_VIS.Controls.Add(this.pic850);
            this.tabUV_VIS.Location = new System.Drawing.Point(4, 24);
            this.tabUV_VIS.Name = "tabUV_VIS";
            this.tabUV_VIS.Padding = new System.Windows.Forms.Padding(3);
            this.tabUV_VIS.Size = new System.Drawing.Size(476, 712);
            this.tabUV_VIS.TabIndex = 1;
            this.tabUV_VIS.Text = "200 - 850 nm";
            // 
            // pnl850Time
            // 
            this.pnl850Time.AutoSize = true;
            this.pnl850Time.Controls.Add(this.textboxCurrent850);
            this.pnl850Time.Controls.Add(this.label8);
            this.pnl850Time.Controls.Add(this.textbox850);
            this.pnl850Time.Controls.Add(this.label9);
            this.pnl850Time.Controls.Add(this.btnApply850);
            this.pnl850Time.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl850Time.Location = new System.Drawing.Point(3, 3);
            this.pnl850Time.Name = "pnl850Time";
            this.pnl850Time.Size = new System.Drawing.Size(468, 33);
            this.pnl850Time.TabIndex = 4;
            // 
            // textboxCurrent850
            // 
            this.textboxCurrent850.BackColor = System.Drawing.SystemColors.Window;
            this.textboxCurrent850.Font = new System.Drawing.Font("Arial", 9F);
            this.textboxCurrent850.Location = new System.Drawing.Point(351, 8);
            this.textboxCurrent850.Name = "textboxCurrent850";
            this.textboxCurrent850.ReadOnly = true;
            this.textboxCurrent850.Size = new System.Drawing.Size(52, 21);
            this.textboxCurrent850.TabIndex = 8;
            this.textboxCurrent850.Text = "0";
            this.textboxCurrent850.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Arial", 9F);
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(416, 12);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(66, 15);
            this.label8.TabIndex = 7;
            this.label8.Text = "New Time:";
            // 
            // textbox850
            // 
            this.textbox850.Font = new System.Drawing.Font("Arial", 9F);
            this.textbox850.Location = new System.Drawing.Point(488, 8);
            this.textbox850.Name = "textbox850";
            this.textbox850.Size = new System.Drawing.Size(53, 21);
            this.textbox850.TabIndex = 6;
            this.textbox850.Text = "0";
            this.textbox850.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Arial", 9F);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label9.Location = new System.Drawing.Point(267, 12);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(82, 15);
            this.label9.TabIndex = 5;
            this.label9.Text = "Current Time:";
            // 
            // btnApply850
            // 
            this.btnApply850.BackColor = System.Drawing.Color.LightSalmon;
            this.btnApply850.Font = new System.Drawing.Font("Arial", 9F);
            this.btnApply850.Location = new System.Drawing.Point(172, 7);
            this.btnApply850.Name = "btnApply850";
            this.btnApply850.Size = new System.Drawing.Size(75, 23);
            this.btnApply850.TabIndex = 3;
            this.btnApply850.Text = "< Apply <";
            this.btnApply850.UseVisualStyleBackColor = false;
            this.btnApply850.Click += new System.EventHandler(this.MixedControls_Click);
            this.btnApply850.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mixControl_KeyDown);
            // 
            // LabelFullReference
            // 
            this.LabelFullReference.AutoSize = true;
            this.LabelFullReference.Location = new System.Drawing.Point(213, 77);
            this.LabelFullReference.Name = "LabelFullReference";
            this.LabelFullReference.Size = new System.Drawing.Size(264, 15);
            this.LabelFullReference.TabIndex = 2;
            this.LabelFullReference.Text = "Reference Intensity Value ( @ 350 )  :  >  10000 ";
            this.LabelFullReference.Visible = false;
            // 
            // LabelFullTarget
            // 
            this.LabelFullTarget.AutoSize = true;
            this.LabelFullTarget.Location = new System.Drawing.Point(213, 63);
            this.LabelFullTarget.Name = "LabelFullTarget";
            this.LabelFullTarget.Size = new System.Drawing.Size(275, 15);
            this.LabelFullTarget.TabIndex = 1;
            this.LabelFullTarget.Text = "Targer Intensity Value ( @ 260 )  :  29000 -- 33000";
            this.LabelFullTarget.Visible = false;
            // 
            // pic850
            // 
            this.pic850.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pic850.Location = new System.Drawing.Point(3, 85);
            this.pic850.Name = "pic850";
            this.pic850.Size = new System.Drawing.Size(468, 622);
            this.pic850.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pic850.TabIndex = 0;
            this.pic850.TabStop = false;
            this.pic850.MouseMove += new System.Windows.Forms.MouseEventHandler(this.mixPicture_MouseMove);
            this.pic850.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mixPicture_MouseDown);
            this.pic850.Paint += new System.Windows.Forms.PaintEventHandler(this.mixPicture_Paint);
            this.pic850.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mixPicture_MouseUp);
            // 
            // frmLightIntegration
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1018, 740);
            this.Controls.Add(this.TabControl);
            this.Controls.Add(this.panelData);
            this.Controls.Add(this.panelButton);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1022, 726);
            this.Name = "frmLightIntegration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LightIntegration";
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmLightIntegration_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmLightIntegration_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLightIntegration_FormClosing);
            this.Resize += new System.EventHandler(this.frmLightIntegration_Resize);
            this.panelButton.ResumeLayout(false);
            this.panelData.ResumeLayout(false);
            this.panelData.PerformLayout();
            this.grpEngineerControl.ResumeLayout(false);
            this.grpIntensity_Engineer.ResumeLayout(false);
            this.grpIntensity_Engineer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmcWave)).EndInit();
            this.grpScanParameter.ResumeLayout(false);
            this.grpScanParameter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmcScanToAverage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmcBoxcarWidth)).EndInit();
            this.grpCheckingResults.ResumeLayout(false);
            this.grpCheckingResults.PerformLayout();
            this.grpIntensity.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridRecord)).EndInit();
            this.grpWavelengthAccuracy.ResumeLayout(false);
            this.tblWaveAccuracy.ResumeLayout(false);
            this.tblWaveAccuracy.PerformLayout();
            this.grpIntensity_Customer.ResumeLayout(false);
            this.tblIntensity_Customer.ResumeLayout(false);
            this.tblIntensity_Customer.PerformLayout();
            this.TabControl.ResumeLayout(false);
            this.tabNucleic.ResumeLayout(false);
            this.tabNucleic.PerformLayout();
            this.pnl360.ResumeLayout(false);
            this.pnl360.PerformLayout();
            this.pnl360Time.ResumeLayout(false);
            this.pnl360Time.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic360)).EndInit();
            this.tabUV_VIS.ResumeLayout(false);
            this.tabUV_VIS.PerformLayout();
            this.pnl850Time.ResumeLayout(false);
            this.pnl850Time.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic850)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        internal System.Windows.Forms.Timer SystemTimer;
        private System.Windows.Forms.Panel panelButton;
        private System.Windows.Forms.Button btnExit;
        internal System.Windows.Forms.Button btnClearCheck;
        internal System.Windows.Forms.Button btnReport;
        internal System.Windows.Forms.Button buttonGraph;
        internal System.Windows.Forms.Button btnCheck;
        internal System.Windows.Forms.Panel panelData;
        internal System.Windows.Forms.GroupBox grpScanParameter;
        internal System.Windows.Forms.NumericUpDown nmcScanToAverage;
        internal System.Windows.Forms.NumericUpDown nmcBoxcarWidth;
        internal System.Windows.Forms.Label label5;
        internal System.Windows.Forms.Label label4;
        internal System.Windows.Forms.GroupBox grpIntensity_Engineer;
        internal System.Windows.Forms.NumericUpDown nmcWave;
        internal System.Windows.Forms.Label label3;
        internal System.Windows.Forms.TextBox txtIntensity;
        internal System.Windows.Forms.GroupBox grpCheckingResults;
        private System.Windows.Forms.TextBox textboxIntensity;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.GroupBox grpIntensity;
        internal System.Windows.Forms.DataGridView gridRecord;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.Label lblWaveA1;
        private System.Windows.Forms.Label lblWaveA2;
        private System.Windows.Forms.Label lblWaveA3;
        private System.Windows.Forms.Label lblWave2;
        private System.Windows.Forms.Label lblWave5;
        internal System.Windows.Forms.GroupBox grpIntensity_Customer;
        internal System.Windows.Forms.TableLayoutPanel tblIntensity_Customer;
        internal System.Windows.Forms.Label lblWaveI1;
        private System.Windows.Forms.Label lblWaveI2;
        private System.Windows.Forms.Label lblWaveI3;
        private System.Windows.Forms.Label lblWaveI4;
        private System.Windows.Forms.Label lblWaveI5;
        private System.Windows.Forms.Label lblIntensity1;
        internal System.Windows.Forms.Label lblIntensity2;
        internal System.Windows.Forms.Label lblIntensity3;
        private System.Windows.Forms.Label lblIntensity4;
        internal System.Windows.Forms.Label lblIntensity5;
        internal System.Windows.Forms.TabControl TabControl;
        internal System.Windows.Forms.TabPage tabNucleic;
        internal System.Windows.Forms.Panel pnl360;
        internal System.Windows.Forms.Label LabelLowTarget;
        internal System.Windows.Forms.Panel pnl360Time;
        internal System.Windows.Forms.TextBox textboxCurrent360;
        private System.Windows.Forms.Label label7;
        internal System.Windows.Forms.TextBox textbox360;
        internal System.Windows.Forms.Label label6;
        internal System.Windows.Forms.Button btnApply360;
        internal System.Windows.Forms.PictureBox pic360;
        internal System.Windows.Forms.TabPage tabUV_VIS;
        private System.Windows.Forms.Panel pnl850Time;
        internal System.Windows.Forms.Label lblClock;
        internal System.Windows.Forms.TextBox textboxCurrent850;
        private System.Windows.Forms.Label label8;
        internal System.Windows.Forms.TextBox textbox850;
        internal System.Windows.Forms.Label label9;
        internal System.Windows.Forms.Button btnApply850;
        internal System.Windows.Forms.Label LabelFullReference;
        internal System.Windows.Forms.Label LabelFullTarget;
        internal System.Windows.Forms.PictureBox pic850;
        private System.Windows.Forms.GroupBox grpEngineerControl;
        private System.Windows.Forms.TableLayoutPanel tblWaveAccuracy;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textboxReproducibility;
        private System.Windows.Forms.GroupBox grpWavelengthAccuracy;
        private System.Windows.Forms.Label lblWaveA4;
        private System.Windows.Forms.Label lblWaveA5;
        private System.Windows.Forms.Label lblWave1;
        private System.Windows.Forms.Label lblWave3;
        private System.Windows.Forms.Label lblWave4;
    }
}
