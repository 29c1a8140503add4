/*
 * Fills the configuration dialog's value labels from Global.Variables.controlParameter when the
 * form loads, and shows the main form again when it closes. The constructor adds the test-mode
 * suffix to the title and records the class name in Global.Variables.nameCurrentClass. Outside
 * engineer mode some values are trimmed or replaced before display.
 */
using System;
using System.Windows.Forms;

namespace Q6000
{
	public partial class frmAbout : Form
	{
		#region Constructor

		public frmAbout()
		{
			InitializeComponent();
			// Appends to the caption set by InitializeComponent, so it must come after that call.
			this.Text += Global.Variables.strTestMode;
			Global.Variables.nameCurrentClass = this.GetType().Name;
		}
		#endregion

		#region Private methodes
		private void frmSystemConfiguration_Load(object sender, EventArgs e)
		{
			ShowSystermConfiguratin();
		}

		void frmSystemConfiguration_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Closing by any route, OK included, brings the main form back into view.
			Global.Variables.mainForm.Show();
		}

		private void ShowSystermConfiguratin()
		{
			string CCEWithType = string.Empty; 
			char versionSeparator = Convert.ToChar(".");
			string[] strSoftwareVersions = Global.Variables.strSoftwareVersion.Split(versionSeparator);
			labelControlVersion.Text = Convert.ToString(Global.Variables.controlParameter.ControlVersion);
			lblModelName.Text = Convert.ToString(Global.Variables.controlParameter.SystemModelName);
			lblModelNumber.Text = Global.Variables.controlParameter.SystemModelNumber;

			// Outside engineer mode, a model named "Torviren" shows "MD3000" in place of the
			// stored model number.
			if (!Global.Variables.isEngineerMode && lblModelName.Text == "Torviren")
			{
				lblModelNumber.Text = "MD3000";
			}

			lblSerialNumber.Text = Global.Variables.controlParameter.SystemSerialNumber;
			labelPCBVersion.Text = Convert.ToString(Global.Variables.controlParameter.PCBVersion);

			if (Global.Variables.isEngineerMode)
		    {
                 lblSoftwareVersion.Text = Global.Variables.strSoftwareVersion;
            }
           else
	       {
                 lblSoftwareVersion.Text = strSoftwareVersions[0] + versionSeparator + strSoftwareVersions[1] + versionSeparator + strSoftwareVersions[2];
            }

			lblTarget.Text = string.Format("{0:F3}", Global.Variables.controlParameter.targetAbsorbance_1mm);

			lblCCE.Text = CCEWithType;
			// Each CCE value is multiplied by 1000 and zero-padded to four digits, e.g. 0.5 gives
			// "0500". Without a motor one value is shown, chosen by whether the fixed optic path
			// equals 0.25; with a motor, CCE05mm leads only in auto-detect mode.
			if (Global.Variables.isWithoutMotor)
			{
				if (Global.Variables.controlParameter.FixedOpticPath == 0.25f)
				{
					CCEWithType = Convert.ToString(Global.Variables.controlParameter.CCE02mm * 1000).PadLeft(4, '0');
				}
				else
				{
					CCEWithType = Convert.ToString(Global.Variables.controlParameter.CCE05mm * 1000).PadLeft(4, '0');
				}
				lblCCE.Text += CCEWithType;
			}
			else
			{
				if (Global.Variables.controlParameter.isAutoDetectMode)
				{
					CCEWithType = Convert.ToString(Global.Variables.controlParameter.CCE05mm * 1000).PadLeft(4, '0');
					lblCCE.Text += CCEWithType;
				}

				CCEWithType = Convert.ToString(Global.Variables.controlParameter.CCE02mm * 1000).PadLeft(4, '0');
				lblCCE.Text += CCEWithType;

				CCEWithType = Convert.ToString(Global.Variables.controlParameter.CCE005mm * 1000).PadLeft(4, '0');
				lblCCE.Text += CCEWithType;
 
			}
	
			lblCCE.Text += " - ";
			// Both integration times are zero-padded to five digits after " - ", e.g. 850 gives
			// "00850".
			CCEWithType = Convert.ToString(Global.Variables.controlParameter.IntegrationTime360).PadLeft(5, '0');
			lblCCE.Text += CCEWithType;
			CCEWithType = Convert.ToString(Global.Variables.controlParameter.IntegrationTime850).PadLeft(5, '0');
			lblCCE.Text += CCEWithType;

			lblManufactureDate.Text = Global.Variables.controlParameter.DateManufactured.ToString("yyyy/MM/dd");
			lblCalibrationDate.Text = Global.Variables.controlParameter.DateCalibrated.ToString("yyyy/MM/dd");
			labelFirmwareVersion.Text = Global.Variables.controlParameter.FirmwareVersion.ToString();
		    lblStrobeDelay.Text = Global.Variables.controlParameter.continuousStrobeDelay.ToString();

			// Searches for "M" only from the fourth character of the model number onward; a match
			// shows "None" in place of the fixed optic path.
			if (Global.Variables.controlParameter.SystemModelNumber.Substring(3).Contains("M"))
			{
				lblFixedOpticPath.Text = "None";
			}
			else
			{
				lblFixedOpticPath.Text = Global.Variables.controlParameter.FixedOpticPath.ToString();
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		#endregion
	}
}
