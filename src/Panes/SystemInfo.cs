/*
 * Shows a device's system information, read from the setup parameter tree of the manager passed to
 * Init, as pairs of caption and value labels. Init looks up each entry by path, fills the value
 * label and hides both labels of any pair whose entry is absent. It also derives a latest allowed
 * version from the shipped and base versions in the tree and from a matching upgrade key file
 * under the common program files folder. SetText puts localized captions and the dialog title over
 * the designer defaults. The Layout handler then shrinks the back panel and the pane to fit their
 * visible children and centres the OK button.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.Utils;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	#region SystemInfo Pane Class

	/// <summary>
	/// This class shows the device's system information.
	/// </summary>
	public class SystemInfo : DialogBase
	{
		private Cognex.GalnoRia.DataMan.UIBase.ManagerBase mManager;

		/// <summary>
		/// Each parameter holds the result of the last Init lookup of its path, and is null when
		/// the tree has no entry there.
		/// </summary>
		private Cognex.GalnoRia.DataMan.DataObjects.Parameters.DisplayParameter deviceParameter;
		private Cognex.GalnoRia.DataMan.DataObjects.Parameters.DisplayParameter SNParameter;
		private Cognex.GalnoRia.DataMan.DataObjects.Parameters.DisplayParameter versionParameter;
		private Cognex.GalnoRia.DataMan.DataObjects.Parameters.DisplayParameter bootloaderVersionParameter;
		private Cognex.GalnoRia.DataMan.DataObjects.Parameters.DisplayParameter licenseBitParameter;
		private Cognex.GalnoRia.DataMan.DataObjects.Parameters.DisplayParameter startupVersionParameter;
		/// <summary>
		/// Path keys into ContentDataObjects; each one feeds one caption and value label pair.
		/// </summary>
		private string devicePathId = "/Info/Device";
		private string SNPathId = "/Info/Serial number";
		private string versionPathId = "/Info/Version";
		private string bootloaderVersionPathId = "/Info/Bootloader version";
		private string licenseBitPathId = "/Info/Software/Enabled licenses";
		private string startupVersionPathId = "/Info/Startup version";
		private System.Windows.Forms.Label labelDevice;
		private System.Windows.Forms.Label labelSN;
		private System.Windows.Forms.Label labelVersion;
		private System.Windows.Forms.Label labelBootloader;
		private System.Windows.Forms.Label labelDeviceVal;
		private System.Windows.Forms.Label labelSNVal;
		private System.Windows.Forms.Label labelVersionVal;
		private System.Windows.Forms.Label labelBootloaderVal;
		private System.Windows.Forms.Panel panelBack;
		private System.Windows.Forms.Label labelStartupVersion;
		private System.Windows.Forms.Label labelStartupVersionVal;
		private System.Windows.Forms.Label labelLatestAllowedVersion;
		private System.Windows.Forms.Label labelLatestAllowedVersionVal;
		private System.Windows.Forms.Label labelLicenseBitVal;
		private System.Windows.Forms.Label labelLicenseBit;
		/// <summary>
		/// Stays null unless components are added to it; Dispose checks for that before disposing
		/// it.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public SystemInfo()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Overwrites the English captions set in InitializeComponent with resource strings, and
		/// gives Text and TitleText the same dialog name.
		/// </summary>
		public void SetText()
		{
			labelLatestAllowedVersion.Text = UIResources.GetString("lblLatestAllowedVersion");
			labelLicenseBit.Text = UIResources.GetString("lblLicenseBits");
			labelDevice.Text = UIResources.GetString("lblSystemInfoDialogDevice");
			labelSN.Text = UIResources.GetString("lblSystemInfoDialogSerialNumber");
			labelVersion.Text = UIResources.GetString("lblSystemInfoDialogVersion");
			labelBootloader.Text = UIResources.GetString("lblSystemInfoDialogBootloaderVersion");
			labelStartupVersion.Text = UIResources.GetString("lblSystemInfoDialogStartupVersion");

			Text = UIResources.GetString("SystemInfoDialogName");
			TitleText = UIResources.GetString("SystemInfoDialogName");
			
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Lays out two columns inside panelBack: captions at x 16, 176 wide, and values at x 192,
		/// 232 wide, in rows 24 apart. The license value label is 48 tall so that a long list can
		/// wrap, and the startup row sits below it at y 176.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelDevice = new System.Windows.Forms.Label();
			this.labelSN = new System.Windows.Forms.Label();
			this.labelVersion = new System.Windows.Forms.Label();
			this.labelBootloader = new System.Windows.Forms.Label();
			this.labelDeviceVal = new System.Windows.Forms.Label();
			this.labelSNVal = new System.Windows.Forms.Label();
			this.labelVersionVal = new System.Windows.Forms.Label();
			this.labelBootloaderVal = new System.Windows.Forms.Label();
			this.panelBack = new System.Windows.Forms.Panel();
			this.labelLicenseBit = new System.Windows.Forms.Label();
			this.labelLicenseBitVal = new System.Windows.Forms.Label();
			this.labelLatestAllowedVersionVal = new System.Windows.Forms.Label();
			this.labelLatestAllowedVersion = new System.Windows.Forms.Label();
			this.labelStartupVersionVal = new System.Windows.Forms.Label();
			this.labelStartupVersion = new System.Windows.Forms.Label();
			this.panelBack.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelDevice
			// 
			this.labelDevice.Location = new System.Drawing.Point(16, 8);
			this.labelDevice.Name = "labelDevice";
			this.labelDevice.Size = new System.Drawing.Size(176, 23);
			this.labelDevice.TabIndex = 5;
			this.labelDevice.Text = "Device";
			// 
			// labelSN
			// 
			this.labelSN.Location = new System.Drawing.Point(16, 32);
			this.labelSN.Name = "labelSN";
			this.labelSN.Size = new System.Drawing.Size(176, 23);
			this.labelSN.TabIndex = 6;
			this.labelSN.Text = "Serial number";
			// 
			// labelVersion
			// 
			this.labelVersion.Location = new System.Drawing.Point(16, 56);
			this.labelVersion.Name = "labelVersion";
			this.labelVersion.Size = new System.Drawing.Size(176, 23);
			this.labelVersion.TabIndex = 7;
			this.labelVersion.Text = "Version";
			// 
			// labelBootloader
			// 
			this.labelBootloader.Location = new System.Drawing.Point(16, 104);
			this.labelBootloader.Name = "labelBootloader";
			this.labelBootloader.Size = new System.Drawing.Size(176, 24);
			this.labelBootloader.TabIndex = 8;
			this.labelBootloader.Text = "Bootloader version";
			// 
			// labelDeviceVal
			// 
			this.labelDeviceVal.Location = new System.Drawing.Point(192, 8);
			this.labelDeviceVal.Name = "labelDeviceVal";
			this.labelDeviceVal.Size = new System.Drawing.Size(232, 23);
			this.labelDeviceVal.TabIndex = 1;
			// 
			// labelSNVal
			// 
			this.labelSNVal.Location = new System.Drawing.Point(192, 32);
			this.labelSNVal.Name = "labelSNVal";
			this.labelSNVal.Size = new System.Drawing.Size(232, 23);
			this.labelSNVal.TabIndex = 2;
			// 
			// labelVersionVal
			// 
			this.labelVersionVal.Location = new System.Drawing.Point(192, 56);
			this.labelVersionVal.Name = "labelVersionVal";
			this.labelVersionVal.Size = new System.Drawing.Size(232, 23);
			this.labelVersionVal.TabIndex = 3;
			// 
			// labelBootloaderVal
			// 
			this.labelBootloaderVal.Location = new System.Drawing.Point(192, 104);
			this.labelBootloaderVal.Name = "labelBootloaderVal";
			this.labelBootloaderVal.Size = new System.Drawing.Size(232, 23);
			this.labelBootloaderVal.TabIndex = 4;
			// 
			// panelBack
			// 
			this.panelBack.Controls.Add(this.labelLicenseBit);
			this.panelBack.Controls.Add(this.labelLicenseBitVal);
			this.panelBack.Controls.Add(this.labelLatestAllowedVersionVal);
			this.panelBack.Controls.Add(this.labelLatestAllowedVersion);
			this.panelBack.Controls.Add(this.labelStartupVersionVal);
			this.panelBack.Controls.Add(this.labelStartupVersion);
			this.panelBack.Controls.Add(this.labelDevice);
			this.panelBack.Controls.Add(this.labelSN);
			this.panelBack.Controls.Add(this.labelDeviceVal);
			this.panelBack.Controls.Add(this.labelSNVal);
			this.panelBack.Controls.Add(this.labelBootloaderVal);
			this.panelBack.Controls.Add(this.labelVersionVal);
			this.panelBack.Controls.Add(this.labelVersion);
			this.panelBack.Controls.Add(this.labelBootloader);
			this.panelBack.Location = new System.Drawing.Point(16, 40);
			this.panelBack.Name = "panelBack";
			this.panelBack.Size = new System.Drawing.Size(432, 208);
			this.panelBack.TabIndex = 14;
			// 
			// labelLicenseBit
			// 
			this.labelLicenseBit.Location = new System.Drawing.Point(16, 128);
			this.labelLicenseBit.Name = "labelLicenseBit";
			this.labelLicenseBit.Size = new System.Drawing.Size(176, 24);
			this.labelLicenseBit.TabIndex = 14;
			this.labelLicenseBit.Text = "License Bits";
			// 
			// labelLicenseBitVal
			// 
			this.labelLicenseBitVal.Location = new System.Drawing.Point(192, 128);
			this.labelLicenseBitVal.Name = "labelLicenseBitVal";
			this.labelLicenseBitVal.Size = new System.Drawing.Size(232, 48);
			this.labelLicenseBitVal.TabIndex = 13;
			// 
			// labelLatestAllowedVersionVal
			// 
			this.labelLatestAllowedVersionVal.Location = new System.Drawing.Point(192, 80);
			this.labelLatestAllowedVersionVal.Name = "labelLatestAllowedVersionVal";
			this.labelLatestAllowedVersionVal.Size = new System.Drawing.Size(232, 23);
			this.labelLatestAllowedVersionVal.TabIndex = 12;
			// 
			// labelLatestAllowedVersion
			// 
			this.labelLatestAllowedVersion.Location = new System.Drawing.Point(16, 80);
			this.labelLatestAllowedVersion.Name = "labelLatestAllowedVersion";
			this.labelLatestAllowedVersion.Size = new System.Drawing.Size(176, 24);
			this.labelLatestAllowedVersion.TabIndex = 11;
			this.labelLatestAllowedVersion.Text = "Latest allowed Version";
			// 
			// labelStartupVersionVal
			// 
			this.labelStartupVersionVal.Location = new System.Drawing.Point(192, 176);
			this.labelStartupVersionVal.Name = "labelStartupVersionVal";
			this.labelStartupVersionVal.Size = new System.Drawing.Size(232, 23);
			this.labelStartupVersionVal.TabIndex = 10;
			// 
			// labelStartupVersion
			// 
			this.labelStartupVersion.Location = new System.Drawing.Point(16, 176);
			this.labelStartupVersion.Name = "labelStartupVersion";
			this.labelStartupVersion.Size = new System.Drawing.Size(176, 24);
			this.labelStartupVersion.TabIndex = 9;
			this.labelStartupVersion.Text = "Startup";
			// 
			// SystemInfo
			// 
			this.Controls.Add(this.panelBack);
			this.Name = "SystemInfo";
			this.Size = new System.Drawing.Size(456, 264);
			this.Layout += new System.Windows.Forms.LayoutEventHandler(this.SystemInfo_Layout);
			this.Controls.SetChildIndex(this.panelBack, 0);
			this.panelBack.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#region Initializing controls values

		/// <summary>
		/// Must be given a manager whose MainSetup is a ParameterTree, since every lookup casts to
		/// it. The entries used for the latest allowed version are read with defaults, so only the
		/// display rows can be hidden.
		/// </summary>
		public void Init(ManagerBase manager)
		{
			mManager = manager;
		
			//update device
			deviceParameter = (DisplayParameter) ((ParameterTree)manager.SetupContainer.MainSetup).ContentDataObjects[devicePathId];
			if (deviceParameter == null)
			{
				labelDevice.Visible = false;
				labelDeviceVal.Visible = false;
				Debug.print(this, 2, "Device parameter not present for Setup");
			}
			else
			{
				// The chained assignment shows both labels again, in case an earlier Init on
				// another setup hid them.
				labelDeviceVal.Visible = labelDevice.Visible = true;
				labelDeviceVal.Text = deviceParameter.Value;
			}

			//update Serial Number
			SNParameter = (DisplayParameter) ((ParameterTree)manager.SetupContainer.MainSetup).ContentDataObjects[SNPathId];
			if (SNParameter == null)
			{
				labelSN.Visible = labelSNVal.Visible = false;
				Debug.print(this, 2, "SN parameter not present for Setup");
			}
			else
			{
				labelSN.Visible = labelSNVal.Visible = true;
				labelSNVal.Text = SNParameter.Value;
			}
		
			//update Version
			versionParameter = (DisplayParameter) ((ParameterTree)manager.SetupContainer.MainSetup).ContentDataObjects[versionPathId];
			if (versionParameter == null)
			{
				labelVersion.Visible = labelVersionVal.Visible = false;
				Debug.print(this, 2, "version parameter not present for Setup");
			}
			else
			{
				labelVersion.Visible = labelVersionVal.Visible = true;
				labelVersionVal.Text = versionParameter.Value;
			}

			/*based on version numbers from /Info/ShippedVersion and /Info/License/upgradekey.txt*/
			#region determine current version
			string license_folder = Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles);
			// With no company-specific subfolder, a fixed vendor and product folder pair is used;
			// otherwise the subfolder is appended as is, with no separator inserted.
			if (CompanySpecificResources.ProgramFilesSubFolder == null)
			{
				license_folder = license_folder + Path.DirectorySeparatorChar + @"Cognex" + Path.DirectorySeparatorChar + @"DataMan";
			}
			else
			{
				license_folder = license_folder + CompanySpecificResources.ProgramFilesSubFolder;
			}

			// The final string is the full path of upgradekey.txt, not a folder.
			license_folder = license_folder + Path.DirectorySeparatorChar + @"License"+Path.DirectorySeparatorChar+"upgradekey.txt";
			bool keyStoreFound = true ; //default to keyfile found
			// keyStoreFound stays true only when both the License directory and the key file
			// exist.
			if(!Directory.Exists(Path.GetDirectoryName(license_folder)))
			{
				keyStoreFound = false ; //No license directory  exists
			}
			if(!File.Exists(license_folder))
			{
				keyStoreFound = false ; //No License file exists
			}

			string ShippedVersion = null ;
			// Each optional Info entry is read only when present, so the variable stays null
			// otherwise and the defaults below apply.
			if (((ParameterTree)manager.SetupContainer.MainSetup).ContentDataObjects["/Info/Shipped version"] != null)
				ShippedVersion = ((ParameterTree)manager.SetupContainer.MainSetup).ContentDataObjects["/Info/Shipped version"].ValueString;
			
			string BaseVersion  = null ;
			if (((ParameterTree)manager.SetupContainer.MainSetup).ContentDataObjects["/Info/BaseVersion"] != null)
				BaseVersion = ((ParameterTree)manager.SetupContainer.MainSetup).ContentDataObjects["/Info/BaseVersion"].ValueString;

			string manufacturerId = null;
			if (((ParameterTree)manager.SetupContainer.MainSetup).ContentDataObjects["/Info/ManufacturerID"] != null)
				manufacturerId = ((ParameterTree)manager.SetupContainer.MainSetup).ContentDataObjects["/Info/ManufacturerID"].ValueString;

			string deviceId = null ;
			if (((ParameterTree)manager.SetupContainer.MainSetup).ContentDataObjects["/Info/DeviceID"] != null)
				deviceId = ((ParameterTree)manager.SetupContainer.MainSetup).ContentDataObjects["/Info/DeviceID"].ValueString;

			// With the defaults, shipped 2.1 and base 2.0 give a derived version of 2.1.
			if(ShippedVersion == null)
				ShippedVersion = "2.1";
			if (BaseVersion == null)
				BaseVersion = "2.0";
			if (manufacturerId == null)
			{
				// Falls back to "1", and to "4" when the device name does not start with "DM".
				manufacturerId ="1"; //default manufacturer ID is Cognex
				if(!((ParameterTree)manager.SetupContainer.MainSetup).ContentDataObjects["/Info/Device"].ValueString.StartsWith("DM"))
					manufacturerId = "4"; //HHS - we assume that since it's not a DM unit it is an HHS unit..
			}
			// Without a DeviceID entry the id is derived from the device name. Each known name
			// maps to a fixed id and any other name maps to "0".
			if (deviceId == null) // firmware is below 2.2 
			{
				try
				{
					string device = ((ParameterTree)manager.SetupContainer.MainSetup).ContentDataObjects["/Info/Device"].ValueString;
					if(device.Equals("DM7500") || device.Equals("6300")) 
					{
						deviceId = "13";
					}
					else if (device.Equals("DM7550") || device.Equals("6320"))
					{
						deviceId = "12";
					}
					else if (device.Equals("DM7500LR")|| device.Equals("6300ILR")) 
					{
						deviceId = "18";
					}
					else if (device.Equals("DM7550LR")|| device.Equals("6320ILR"))
					{
						deviceId = "17";
					}
					else 
					{
						deviceId = "0";
						//device not a 7500 or 7550.. we know nothing about this - assume everything is allowed
						labelLatestAllowedVersionVal.Text = "All";
					}
				}
				catch (Exception ) //key not present for some reason - we must be below 2.2 firmware.  
				{
					// If the lookup throws, deviceId stays null. No upgrade key can then match it,
					// because Equals(null) on a string is false.
					Debug.print(this, 3, "No Device Id on uploading Firmware");
				}
			}

			// A zero key version never beats the shipped and base maximum unless that maximum is
			// also 0.0, so with no matching key the hardware versions decide.
			int upgradeKeyMajor = 0; // assume versions present in upgrade.txt are zero..
			int upgradeKeyMinor = 0;
			if(keyStoreFound)
			{
				Cognex.GalnoRia.DataMan.Utils.UpgradeKeyStore upgradeStore = new UpgradeKeyStore(license_folder);
				// Every key is checked and a later match overwrites an earlier one, so the last
				// matching key in the store wins.
				foreach(UpgradeKey upgradeKey in upgradeStore)
				{
					// A key must match both the device id and the manufacturer id.
					if(upgradeKey.Device.Equals(deviceId)!=false &&
						manufacturerId.Equals(upgradeKey.Vendor)!=false)
					{
						// Only the first two runs of digits are used: "3.4.1" gives major 3 and
						// minor 4. A version with fewer than two digit runs makes matches[1]
						// throw.
						Regex expression = new Regex(@"\d+");
						MatchCollection matches;
						matches = expression.Matches(upgradeKey.Version);
						//can assume that all upgrade key versions are numbers
						upgradeKeyMajor = int.Parse(matches[0].Value);
						upgradeKeyMinor = int.Parse(matches[1].Value);
						labelLatestAllowedVersionVal.Text = upgradeKey.Version;
					}
				}
			}

			//extract major and minor versions from shipped and base version numbers - just assume that it is always of the format
			//blah.blahblahinteger.blahblahinteger.blah
			Regex exp = new Regex(@"\d+");
			MatchCollection ms;
			ms = exp.Matches(ShippedVersion);
			// The same first two digit runs are taken from the shipped and base versions, as for
			// the key.
			int ShippedMajor = int.Parse(ms[0].Value);
			int ShippedMinor = int.Parse(ms[1].Value);
			ms = exp.Matches(BaseVersion );
			int BaseMajor = int.Parse(ms[0].Value);
			int BaseMinor = int.Parse(ms[1].Value);

			int maxMajor = 0;
			int maxMinor = 0;
			// The higher major wins with its own minor. When the majors are equal the larger minor
			// is taken: base 2.0 and shipped 2.1 give 2.1.
			if(BaseMajor > ShippedMajor )
			{
				maxMajor = BaseMajor ;
				maxMinor = BaseMinor ;
			}
			else if(BaseMajor < ShippedMajor )
			{
				maxMajor = ShippedMajor ;
				maxMinor = ShippedMinor ;
			}
			else // not less..not greater - must be equal.. assume that equal means greater or equal..i.e. we will take a greater shipped part if the 
				// hw is the same for some reason.
			{
				maxMajor = ShippedMajor;
				maxMinor = System.Math.Max(BaseMinor, ShippedMinor) ;
			}

			int maxVersionMajor = 0;
			int maxVersionMinor = 0;
			// Compared again with the key version in the same way. Key 3.0 against 2.1 gives 3.0,
			// key 2.3 gives 2.3, and no key (0.0) leaves 2.1.
			if(maxMajor > upgradeKeyMajor)
			{
				maxVersionMajor = maxMajor;
				maxVersionMinor = maxMinor ;
			}
			else if (maxMajor < upgradeKeyMajor )
			{
				maxVersionMajor = upgradeKeyMajor ;
				maxVersionMinor = upgradeKeyMinor ;
			}
			else  // not less..not greater - must be equal.. assume that equal means greater or equal..i.e. we will take the greater of
				// key and  hw is the same for some reason.
			{
				maxVersionMajor = upgradeKeyMajor;
				maxVersionMinor = System.Math.Max(maxMinor, upgradeKeyMinor ) ;
			}

			// Replaces whatever text the key loop or the device fallback put in the label.
			labelLatestAllowedVersionVal.Text = maxVersionMajor.ToString() + "." + maxVersionMinor.ToString() ;
			#endregion

			//update bootloader version
			bootloaderVersionParameter = (DisplayParameter) ((ParameterTree)manager.SetupContainer.MainSetup).ContentDataObjects[bootloaderVersionPathId];
			if (bootloaderVersionParameter == null)
			{
				labelBootloader.Visible = labelBootloaderVal.Visible = false;
				Debug.print(this, 2, "Bootloader parameter not present for Setup");
			}
			else
			{
				labelBootloader.Visible = labelBootloaderVal.Visible = true;
				labelBootloaderVal.Text = bootloaderVersionParameter.Value;
			}

			//update licence bit
			licenseBitParameter = (DisplayParameter) ((ParameterTree)manager.SetupContainer.MainSetup).ContentDataObjects[licenseBitPathId];
			if (licenseBitParameter == null)
			{
				labelLicenseBit.Visible = labelLicenseBitVal.Visible = false;
				Debug.print(this, 2, "licenseBitParameter not present for Setup");
			}
			else
			{
				labelLicenseBit.Visible = labelLicenseBitVal.Visible = true;
				labelLicenseBitVal.Text = "";
				// Each comma-separated entry is reduced to its letters and digits and used as a
				// resource key: " Code-128" becomes "Code128". When no resource string is found,
				// the raw entry is shown instead.
				string[] licenses = licenseBitParameter.Value.Split(',');
				Regex expressionL = new Regex(@"[A-Za-z0-9]*"); 
				int index = 0;
				if (licenses.Length > 0)
				{
					foreach (string license in licenses)
					{                                   
						// Empty entries, from ",," or a trailing comma, are skipped and do not
						// advance index, so no stray ", " separators appear.
						if (license != null && ! license.Equals(""))
						{
							MatchCollection matches = expressionL.Matches(license);									
							string s = "";
							for (int i = 0; i < matches.Count; i++)
							{
								s = s + matches[i].Value;	
							}					
				
							string display = UIResources.GetString(s);
							
							if (display == null)
							{
								display = license;
							}
							// Only the first displayed entry goes without a leading ", ".
							if (index++ != 0) 
								display = ", " + display;
							labelLicenseBitVal.Text += display;										
						}
					}
				}

			}
			//update startup version
			startupVersionParameter = (DisplayParameter) ((ParameterTree)manager.SetupContainer.MainSetup).ContentDataObjects[startupVersionPathId];
			if (startupVersionParameter == null)
			{
				labelStartupVersion.Visible = labelStartupVersionVal.Visible = false;
				Debug.print(this, 2, "startup version parameter not present for Setup");
			}
			else
			{
				labelStartupVersion.Visible = labelStartupVersionVal.Visible = true;
				labelStartupVersionVal.Text = startupVersionParameter.Value;
			}
		}

		#endregion

		/// <summary>
		/// Panel size is measured from panelBack's children plus a 2 pixel right margin and a 5
		/// pixel bottom margin, so hidden rows are not counted if the helpers skip them. The panel
		/// is then moved under the title.
		/// </summary>
		private void SystemInfo_Layout(object sender, LayoutEventArgs e)
		{		
			// calculates the new pane's size
			int newLargestBottomValue = 0;
			int newLargestRightValue = 0;
			int residualMargin = 2;
			int bottomMargin = 5;

			// Adjust the background panel size to contain all the children of the
			// background panel
			newLargestBottomValue = GetLargestBottomValue(panelBack);
			newLargestRightValue = GetLargestRightValue(panelBack);
			panelBack.Size = new Size(newLargestRightValue+residualMargin,
				newLargestBottomValue+bottomMargin);

			// Adjust the top of the background panel to lie just below the parameter name
			int titleBottom = GetTitleBottom();
			panelBack.Location = new Point(0, titleBottom);

			// Adjust the size of the pane to contain the OK button well and the background panel
			newLargestBottomValue = GetLargestBottomValue(this);
			newLargestRightValue = GetLargestRightValue(this);
			this.Size = new Size(newLargestRightValue+residualMargin,
				newLargestBottomValue + panelOK.Height + titleBottom);
			
			// Position the OK button well just below the children
			panelOK.Location = new Point(0, newLargestBottomValue);
			// Centres the button horizontally: a 456 wide pane and an 80 wide button put it at x
			// 188, 8 below the top of the well.
			buttonOK.Location = new Point((int) (this.Width-buttonOK.Width)/2, 8);
		}
	}
	
	#endregion
}
