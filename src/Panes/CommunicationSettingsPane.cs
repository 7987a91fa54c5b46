/*
 * Binds the communication settings controls to setup parameters that are looked up by path in the
 * manager's parameter tree. The serial port controls cover baud, parity, data bits, stop bits and
 * handshake, the PS/2 wedge controls cover language and zero padding, and there is a multi-port
 * checkbox. Assigning a non-null Manager runs InitControlValues, which looks up each path and
 * hides the controls for any path that is missing. For each parameter it finds, it fills the
 * control, subscribes to the parameter's ValueChanged event and watches the parameters named in
 * its Show and State expressions. Changes then flow both ways: control events write parameter
 * values, and parameter events move the controls. Assigning null to Manager runs
 * UnInitControlValues, which removes those subscriptions. When neither serial nor PS/2 parameters
 * exist, an informational panel replaces the settings.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.Utils;

#endregion Using Directives

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
    /// <summary>
    /// SetupToolMenu Class used for Communication Setting.
    /// </summary>
    public class CommunicationSettingsPane : PaneBase
    {

        #region Members
        /// <summary>
        /// panelBack holds two panels stacked at the same origin: panelActive with the editable
        /// settings and panelNonActive with informational text. InitControlValues makes one of them
        /// visible and hides the other.
        /// </summary>
        private System.Windows.Forms.Panel panelBack;
        private System.Windows.Forms.Panel panelSerialSettings;
        private System.Windows.Forms.GroupBox groupBoxSerialSettings;
        private System.Windows.Forms.Label labelBaud;
        private System.Windows.Forms.ComboBox comboBoxBaud;
        private System.Windows.Forms.ComboBox comboBoxParity;
        private System.Windows.Forms.Label labelParity;
        private System.Windows.Forms.Label labelProtocol;
        private System.Windows.Forms.ComboBox comboBoxProtocol;
        private System.Windows.Forms.Panel panelPS2Settings;
        private System.Windows.Forms.GroupBox groupBoxPS2Settings;
        private System.Windows.Forms.Label labelKeyboardLanguage;
        private System.Windows.Forms.ComboBox comboBoxStopBits;
        private System.Windows.Forms.Label labelStopBits;
        private System.Windows.Forms.ComboBox comboBoxKeyboardLanguage;
        private System.Windows.Forms.ComboBox comboBoxDataBits;
        private System.Windows.Forms.Label labelDataBits;
        /// <summary>
        /// Designer component container; Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Localized pane title, set in the constructor and in SetLanguage and returned by
        /// MenuItemName.
        /// </summary>
        private String mMenuItemName = null;
        /// <summary>
        /// Set through the Manager property. It supplies the parameter tree, dependency lookup and
        /// expression evaluation. It keeps its old value after Manager is assigned null.
        /// </summary>
        private ManagerBase mManager = null;
        /// <summary>
        /// Each parameter field holds what InitControlValues found under the matching path id, or
        /// null when the tree lacks that path. The control event handlers use these fields without
        /// a null check and rely on their controls being hidden when the parameter is missing.
        /// </summary>
        private BooleanParameter zeroPaddingParameter = null;
        private EnumerationParameter baudRateParameter;
        private BooleanParameter enableMultiPortParameter = null;
        private EnumerationParameter parityParameter = null;
        private EnumerationParameter protocolParameter = null;
        private IntegerParameter dataBitsParameter = null;
        private IntegerParameter stopBitsParameter = null;
        /// <summary>
        /// Backing value of the Advanced property; it is only stored and returned.
        /// </summary>
        private bool mAdvanced = false;
        private System.Windows.Forms.Panel panelActive;
        private System.Windows.Forms.Panel panelNonActive;
        private System.Windows.Forms.Panel panelBaseStationConnection;
        private System.Windows.Forms.GroupBox groupBoxBaseStationConnection;
        private System.Windows.Forms.Panel panelDirectBluetoothConnection;
        private System.Windows.Forms.GroupBox groupBoxDirectBluetoothConnection;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panelEnableMultiPort;
        private System.Windows.Forms.CheckBox checkBoxEnableMultiPort;
        private System.Windows.Forms.CheckBox checkBoxZeroPaddingEnabled;
        /// <summary>
        /// Backs the keyboard language combo in the PS/2 group.
        /// </summary>
        private EnumerationParameter countryCodeParameter;
       
        /// <summary>
        /// Keys into the setup tree's ContentDataObjects. A key absent from the tree yields null,
        /// which hides the matching control. The COM1 paths feed the serial group, the PS2 paths
        /// feed the PS/2 group, and the Multi-Port path feeds the checkbox panel.
        /// </summary>
        private string zeroPaddingPathId = "/Communication/Interfaces/PS2/Zero padding";
        private string baudRatePathId = "/Communication/Interfaces/COM1/Baud rate";
        private string enableMultiPortPathId = "/Communication/Enable Multi-Port (RS-232 Sharing)";
        private string parityPathId = "/Communication/Interfaces/COM1/Parity";
        private string protocolPathId = "/Communication/Interfaces/COM1/Protocol";
        private string databitsPathId = "/Communication/Interfaces/COM1/Databits";
        private string stopBitsPathId = "/Communication/Interfaces/COM1/Stopbits";
        private string countryCodePathId = "/Communication/Interfaces/PS2/Country code";
        #endregion Members

        #region Construction

        /// <summary>
        /// Builds the controls, applies localized text and registers the two sub-dialogs. No
        /// parameter binding happens until Manager is assigned.
        /// </summary>
        public CommunicationSettingsPane()
        {
            InitializeComponent();

            //
            // Set Text property and Name property and default language
            //
            String txt = UI.Resources.UIResources.GetString("CommunicationSettingsPaneName");
            this.mMenuItemName = txt;
            this.Text = txt;
            // Uses the generic English name resource; InitControlValues may later replace it with
            // a device-specific one.
            this.Name = UI.Resources.UIResources.GetString("CommunicationSettingsPaneNameEnglish");
            // Set up Dialog group.
            this.Dialogs = new System.Collections.Hashtable();
            // Each dialog is keyed by its own Text, so the key depends on the current language.
            // This is why SetLanguage rebuilds both collections.
            NonprintingCharactersDialog npcd = new NonprintingCharactersDialog();
            this.Dialogs.Add(npcd.Text, npcd);
            BluetoothDialog bd = new BluetoothDialog();
            this.Dialogs.Add(bd.Text, bd);

            // Dialogs in order
            this.DialogNamesOrdered = new System.Collections.ArrayList();
            // A Hashtable has no defined enumeration order, so this list records the order: the
            // nonprinting characters dialog first, then the Bluetooth dialog.
            this.DialogNamesOrdered.Add(npcd.Text);
            this.DialogNamesOrdered.Add(bd.Text);
        }



        #endregion Construction

        #region Set Language


        /// <summary>
        /// Re-reads every localized string for the title, the dialogs, the group boxes and the
        /// labels, then refills the combos whose items are localized text.
        /// </summary>
        public override void SetLanguage()
        {
            // Set the Language
            String txt = UI.Resources.UIResources.GetString("CommunicationSettingsPaneName");
            this.mMenuItemName = txt;
            this.Text = txt;

            NonprintingCharactersDialog npcd = null;
            BluetoothDialog bd = null;
            // Finds the two dialogs by type and relocalizes each one. Their Text values change, so
            // the existing Hashtable keys become stale.
            foreach (PaneDialogBase pd in Dialogs.Values)
            {
                if (pd is NonprintingCharactersDialog)
                { 
                    npcd = pd as NonprintingCharactersDialog;
                    npcd.SetLanguage();
                }
                else if (pd is BluetoothDialog)
                {
                    bd = pd as BluetoothDialog;
                    bd.SetLanguage();
                }
            }
            // Clears and re-adds the dialogs under their new Text, keeping keys and names in step
            // and the order the same as the constructor's. Both dialogs must have been found,
            // since npcd and bd are dereferenced without a check.
            Dialogs.Clear();
            DialogNamesOrdered.Clear();
            Dialogs.Add(npcd.Text, npcd);
            Dialogs.Add(bd.Text, bd);
            DialogNamesOrdered.Add(npcd.Text);
            DialogNamesOrdered.Add(bd.Text);

            // update the UI
            this.groupBoxBaseStationConnection.Text = 
                UI.Resources.UIResources.GetString("gbBaseStationConnection");

            this.label1.Text = 
                UI.Resources.UIResources.GetString("lblBaseStationConnection");

            this.groupBoxDirectBluetoothConnection.Text = 
                UI.Resources.UIResources.GetString("gbDirectBluetoothConnection");

            this.label2.Text = 
                UI.Resources.UIResources.GetString("lblDirectBluetoothConnection");

            // Replaces the designer's default texts, such as "Speed" and "Handshake", with
            // resource strings.
            this.groupBoxSerialSettings.Text = UI.Resources.UIResources.GetString("gbSerialPortSettings");
            this.labelBaud.Text = UI.Resources.UIResources.GetString("lblBaud");
            this.labelParity.Text = UI.Resources.UIResources.GetString("lblParity");
            this.labelProtocol.Text = UI.Resources.UIResources.GetString("lblProtocol");
            this.labelDataBits.Text = UI.Resources.UIResources.GetString("lblDataBits");
            this.labelStopBits.Text = UI.Resources.UIResources.GetString("lblStopBits");

            this.groupBoxPS2Settings.Text = UI.Resources.UIResources.GetString("gbPS2Settings");
            this.labelKeyboardLanguage.Text = UI.Resources.UIResources.GetString("lblKeyboardLanguage");
            this.checkBoxEnableMultiPort.Text = UI.Resources.UIResources.GetString("cbEnableMultiPort");
            this.checkBoxZeroPaddingEnabled.Text = UI.Resources.UIResources.GetString("cbZeroPaddingEnabled");


            // InitEnumerationCombo refills the parity, protocol and country code combos so their
            // items follow the new language. The data bits and stop bits combos hold plain
            // integers that need no translation.
            if (parityParameter != null)
            {
                // Initialize the control with parameter.
                PaneUtils.InitEnumerationCombo(this.comboBoxParity, parityParameter);
            }

            if (protocolParameter != null)
            {
                // Initialize the control with parameter.
                PaneUtils.InitEnumerationCombo(this.comboBoxProtocol, protocolParameter);
            }

            if (countryCodeParameter != null)
            {
                // Initialize the control with parameter.
                PaneUtils.InitEnumerationCombo(this.comboBoxKeyboardLanguage, countryCodeParameter);
            }
        }
        #endregion //Set Language

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on an explicit dispose; the base class is always
            // called.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        #endregion Dispose

        #region Code generated by the Windows Form Designer 
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager __resourceManager =
                new System.ComponentModel.ComponentResourceManager(typeof(CommunicationSettingsPane));
            this.panelBack = new System.Windows.Forms.Panel();
            this.panelActive = new System.Windows.Forms.Panel();
            this.panelSerialSettings = new System.Windows.Forms.Panel();
            this.groupBoxSerialSettings = new System.Windows.Forms.GroupBox();
            this.comboBoxStopBits = new System.Windows.Forms.ComboBox();
            this.labelStopBits = new System.Windows.Forms.Label();
            this.comboBoxDataBits = new System.Windows.Forms.ComboBox();
            this.labelDataBits = new System.Windows.Forms.Label();
            this.comboBoxProtocol = new System.Windows.Forms.ComboBox();
            this.labelProtocol = new System.Windows.Forms.Label();
            this.comboBoxParity = new System.Windows.Forms.ComboBox();
            this.labelParity = new System.Windows.Forms.Label();
            this.comboBoxBaud = new System.Windows.Forms.ComboBox();
            this.labelBaud = new System.Windows.Forms.Label();
            this.panelPS2Settings = new System.Windows.Forms.Panel();
            this.groupBoxPS2Settings = new System.Windows.Forms.GroupBox();
            this.checkBoxZeroPaddingEnabled = new System.Windows.Forms.CheckBox();
            this.comboBoxKeyboardLanguage = new System.Windows.Forms.ComboBox();
            this.labelKeyboardLanguage = new System.Windows.Forms.Label();
            this.panelEnableMultiPort = new System.Windows.Forms.Panel();
            this.checkBoxEnableMultiPort = new System.Windows.Forms.CheckBox();
            this.panelNonActive = new System.Windows.Forms.Panel();
            this.panelBaseStationConnection = new System.Windows.Forms.Panel();
            this.groupBoxBaseStationConnection = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panelDirectBluetoothConnection = new System.Windows.Forms.Panel();
            this.groupBoxDirectBluetoothConnection = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panelBack.SuspendLayout();
            this.panelActive.SuspendLayout();
            this.panelSerialSettings.SuspendLayout();
            this.groupBoxSerialSettings.SuspendLayout();
            this.panelPS2Settings.SuspendLayout();
            this.groupBoxPS2Settings.SuspendLayout();
            this.panelEnableMultiPort.SuspendLayout();
            this.panelNonActive.SuspendLayout();
            this.panelBaseStationConnection.SuspendLayout();
            this.groupBoxBaseStationConnection.SuspendLayout();
            this.panelDirectBluetoothConnection.SuspendLayout();
            this.groupBoxDirectBluetoothConnection.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBack
            // 
            this.panelBack.Controls.Add(this.panelActive);
            this.panelBack.Controls.Add(this.panelNonActive);
            this.panelBack.Location = new System.Drawing.Point(0, 56);
            this.panelBack.Name = "panelBack";
            this.panelBack.Size = new System.Drawing.Size(360, 360);
            this.panelBack.TabIndex = 15;
            // 
            // panelActive
            // 
            this.panelActive.Controls.Add(this.panelSerialSettings);
            this.panelActive.Controls.Add(this.panelPS2Settings);
            this.panelActive.Controls.Add(this.panelEnableMultiPort);
            this.panelActive.Location = new System.Drawing.Point(0, 0);
            this.panelActive.Name = "panelActive";
            this.panelActive.Size = new System.Drawing.Size(360, 360);
            this.panelActive.TabIndex = 14;
            // 
            // panelSerialSettings
            // 
            this.panelSerialSettings.Controls.Add(this.groupBoxSerialSettings);
            this.panelSerialSettings.Location = new System.Drawing.Point(0, 0);
            this.panelSerialSettings.Name = "panelSerialSettings";
            this.panelSerialSettings.Size = new System.Drawing.Size(360, 224);
            this.panelSerialSettings.TabIndex = 0;
            // 
            // groupBoxSerialSettings
            // 
            this.groupBoxSerialSettings.Controls.Add(this.comboBoxStopBits);
            this.groupBoxSerialSettings.Controls.Add(this.labelStopBits);
            this.groupBoxSerialSettings.Controls.Add(this.comboBoxDataBits);
            this.groupBoxSerialSettings.Controls.Add(this.labelDataBits);
            this.groupBoxSerialSettings.Controls.Add(this.comboBoxProtocol);
            this.groupBoxSerialSettings.Controls.Add(this.labelProtocol);
            this.groupBoxSerialSettings.Controls.Add(this.comboBoxParity);
            this.groupBoxSerialSettings.Controls.Add(this.labelParity);
            this.groupBoxSerialSettings.Controls.Add(this.comboBoxBaud);
            this.groupBoxSerialSettings.Controls.Add(this.labelBaud);
            this.groupBoxSerialSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxSerialSettings.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxSerialSettings.Location = new System.Drawing.Point(0, 0);
            this.groupBoxSerialSettings.Name = "groupBoxSerialSettings";
            this.groupBoxSerialSettings.Size = new System.Drawing.Size(360, 224);
            this.groupBoxSerialSettings.TabIndex = 12;
            this.groupBoxSerialSettings.TabStop = false;
            this.groupBoxSerialSettings.Text = "Serial Port Settings";
            // 
            // comboBoxStopBits
            // 
            this.comboBoxStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStopBits.Location = new System.Drawing.Point(176, 144);
            this.comboBoxStopBits.Name = "comboBoxStopBits";
            this.comboBoxStopBits.Size = new System.Drawing.Size(121, 21);
            this.comboBoxStopBits.TabIndex = 4;
            this.comboBoxStopBits.SelectedIndexChanged += new System.EventHandler(this.comboBoxStopBits_SelectedIndexChanged);
            // 
            // labelStopBits
            // 
            this.labelStopBits.Location = new System.Drawing.Point(32, 144);
            this.labelStopBits.Name = "labelStopBits";
            this.labelStopBits.Size = new System.Drawing.Size(136, 16);
            this.labelStopBits.TabIndex = 10;
            this.labelStopBits.Text = "Stop Bits";
            // 
            // comboBoxDataBits
            // 
            this.comboBoxDataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDataBits.Location = new System.Drawing.Point(176, 104);
            this.comboBoxDataBits.Name = "comboBoxDataBits";
            this.comboBoxDataBits.Size = new System.Drawing.Size(121, 21);
            this.comboBoxDataBits.TabIndex = 3;
            this.comboBoxDataBits.SelectedIndexChanged += new System.EventHandler(this.comboBoxDataBits_SelectedIndexChanged);
            // 
            // labelDataBits
            // 
            this.labelDataBits.Location = new System.Drawing.Point(32, 104);
            this.labelDataBits.Name = "labelDataBits";
            this.labelDataBits.Size = new System.Drawing.Size(136, 16);
            this.labelDataBits.TabIndex = 9;
            this.labelDataBits.Text = "Data Bits";
            // 
            // comboBoxProtocol
            // 
            this.comboBoxProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxProtocol.Location = new System.Drawing.Point(176, 184);
            this.comboBoxProtocol.Name = "comboBoxProtocol";
            this.comboBoxProtocol.Size = new System.Drawing.Size(121, 21);
            this.comboBoxProtocol.TabIndex = 2;
            this.comboBoxProtocol.SelectedIndexChanged += new System.EventHandler(this.comboBoxProtocol_SelectedIndexChanged);
            // 
            // labelProtocol
            // 
            this.labelProtocol.Location = new System.Drawing.Point(32, 184);
            this.labelProtocol.Name = "labelProtocol";
            this.labelProtocol.Size = new System.Drawing.Size(136, 16);
            this.labelProtocol.TabIndex = 8;
            this.labelProtocol.Text = "Handshake";
            // 
            // comboBoxParity
            // 
            this.comboBoxParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxParity.Location = new System.Drawing.Point(176, 64);
            this.comboBoxParity.Name = "comboBoxParity";
            this.comboBoxParity.Size = new System.Drawing.Size(121, 21);
            this.comboBoxParity.TabIndex = 1;
            this.comboBoxParity.SelectedIndexChanged += new System.EventHandler(this.comboBoxParity_SelectedIndexChanged);
            // 
            // labelParity
            // 
            this.labelParity.Location = new System.Drawing.Point(32, 64);
            this.labelParity.Name = "labelParity";
            this.labelParity.Size = new System.Drawing.Size(136, 16);
            this.labelParity.TabIndex = 7;
            this.labelParity.Text = "Parity";
            // 
            // comboBoxBaud
            // 
            this.comboBoxBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBaud.Location = new System.Drawing.Point(176, 24);
            this.comboBoxBaud.Name = "comboBoxBaud";
            this.comboBoxBaud.Size = new System.Drawing.Size(121, 21);
            this.comboBoxBaud.TabIndex = 0;
            this.comboBoxBaud.SelectedIndexChanged += new System.EventHandler(this.comboBoxBaud_SelectedIndexChanged);
            // 
            // labelBaud
            // 
            this.labelBaud.Location = new System.Drawing.Point(32, 24);
            this.labelBaud.Name = "labelBaud";
            this.labelBaud.Size = new System.Drawing.Size(136, 16);
            this.labelBaud.TabIndex = 6;
            this.labelBaud.Text = "Speed";
            // 
            // panelPS2Settings
            // 
            this.panelPS2Settings.Controls.Add(this.groupBoxPS2Settings);
            this.panelPS2Settings.Location = new System.Drawing.Point(0, 225);
            this.panelPS2Settings.Name = "panelPS2Settings";
            this.panelPS2Settings.Size = new System.Drawing.Size(360, 91);
            this.panelPS2Settings.TabIndex = 1;
            // 
            // groupBoxPS2Settings
            // 
            this.groupBoxPS2Settings.Controls.Add(this.checkBoxZeroPaddingEnabled);
            this.groupBoxPS2Settings.Controls.Add(this.comboBoxKeyboardLanguage);
            this.groupBoxPS2Settings.Controls.Add(this.labelKeyboardLanguage);
            this.groupBoxPS2Settings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxPS2Settings.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxPS2Settings.Location = new System.Drawing.Point(0, 0);
            this.groupBoxPS2Settings.Name = "groupBoxPS2Settings";
            this.groupBoxPS2Settings.Size = new System.Drawing.Size(360, 91);
            this.groupBoxPS2Settings.TabIndex = 13;
            this.groupBoxPS2Settings.TabStop = false;
            this.groupBoxPS2Settings.Text = "PS/2 Keyboard Wedge Settings";
            // 
            // checkBoxZeroPaddingEnabled
            // 
            this.checkBoxZeroPaddingEnabled.AutoSize = true;
            this.checkBoxZeroPaddingEnabled.Location = new System.Drawing.Point(176, 59);
            this.checkBoxZeroPaddingEnabled.Name = "checkBoxZeroPaddingEnabled";
            this.checkBoxZeroPaddingEnabled.Size = new System.Drawing.Size(80, 17);
            this.checkBoxZeroPaddingEnabled.TabIndex = 12;
            this.checkBoxZeroPaddingEnabled.Text = "checkBox1";
            this.checkBoxZeroPaddingEnabled.UseVisualStyleBackColor = true;
            this.checkBoxZeroPaddingEnabled.CheckedChanged += new System.EventHandler(this.checkBoxZeroPaddingEnabled_CheckedChanged);
            // 
            // comboBoxKeyboardLanguage
            // 
            this.comboBoxKeyboardLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxKeyboardLanguage.Location = new System.Drawing.Point(176, 32);
            this.comboBoxKeyboardLanguage.Name = "comboBoxKeyboardLanguage";
            this.comboBoxKeyboardLanguage.Size = new System.Drawing.Size(120, 21);
            this.comboBoxKeyboardLanguage.TabIndex = 5;
            this.comboBoxKeyboardLanguage.SelectedIndexChanged += new System.EventHandler(this.comboBoxKeyboardLanguage_SelectedIndexChanged);
            // 
            // labelKeyboardLanguage
            // 
            this.labelKeyboardLanguage.Location = new System.Drawing.Point(32, 32);
            this.labelKeyboardLanguage.Name = "labelKeyboardLanguage";
            this.labelKeyboardLanguage.Size = new System.Drawing.Size(136, 16);
            this.labelKeyboardLanguage.TabIndex = 11;
            this.labelKeyboardLanguage.Text = "Language";
            // 
            // panelEnableMultiPort
            // 
            this.panelEnableMultiPort.Controls.Add(this.checkBoxEnableMultiPort);
            this.panelEnableMultiPort.Location = new System.Drawing.Point(0, 322);
            this.panelEnableMultiPort.Name = "panelEnableMultiPort";
            this.panelEnableMultiPort.Size = new System.Drawing.Size(360, 28);
            this.panelEnableMultiPort.TabIndex = 15;
            // 
            // checkBoxEnableMultiPort
            // 
            this.checkBoxEnableMultiPort.Location = new System.Drawing.Point(88, 2);
            this.checkBoxEnableMultiPort.Name = "checkBoxEnableMultiPort";
            this.checkBoxEnableMultiPort.Size = new System.Drawing.Size(256, 24);
            this.checkBoxEnableMultiPort.TabIndex = 0;
            this.checkBoxEnableMultiPort.Text = "checkBox1";
            this.checkBoxEnableMultiPort.CheckedChanged += new System.EventHandler(this.checkBoxEnableMultiPort_CheckedChanged);
            // 
            // panelNonActive
            // 
            this.panelNonActive.Controls.Add(this.panelBaseStationConnection);
            this.panelNonActive.Controls.Add(this.panelDirectBluetoothConnection);
            this.panelNonActive.Location = new System.Drawing.Point(0, 0);
            this.panelNonActive.Name = "panelNonActive";
            this.panelNonActive.Size = new System.Drawing.Size(360, 192);
            this.panelNonActive.TabIndex = 2;
            // 
            // panelBaseStationConnection
            // 
            this.panelBaseStationConnection.Controls.Add(this.groupBoxBaseStationConnection);
            this.panelBaseStationConnection.Location = new System.Drawing.Point(0, 0);
            this.panelBaseStationConnection.Name = "panelBaseStationConnection";
            this.panelBaseStationConnection.Size = new System.Drawing.Size(360, 88);
            this.panelBaseStationConnection.TabIndex = 16;
            // 
            // groupBoxBaseStationConnection
            // 
            this.groupBoxBaseStationConnection.Controls.Add(this.label1);
            this.groupBoxBaseStationConnection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxBaseStationConnection.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxBaseStationConnection.Location = new System.Drawing.Point(0, 0);
            this.groupBoxBaseStationConnection.Name = "groupBoxBaseStationConnection";
            this.groupBoxBaseStationConnection.Size = new System.Drawing.Size(360, 88);
            this.groupBoxBaseStationConnection.TabIndex = 0;
            this.groupBoxBaseStationConnection.TabStop = false;
            this.groupBoxBaseStationConnection.Text = "Base Station Connection";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(328, 56);
            this.label1.TabIndex = 0;
            this.label1.Text = "Base station communication settings are automatically configured. Scan the codes " +
                "printed in the Quick Reference Guide to configure the base station connection.";
            // 
            // panelDirectBluetoothConnection
            // 
            this.panelDirectBluetoothConnection.Controls.Add(this.groupBoxDirectBluetoothConnection);
            this.panelDirectBluetoothConnection.Location = new System.Drawing.Point(0, 96);
            this.panelDirectBluetoothConnection.Name = "panelDirectBluetoothConnection";
            this.panelDirectBluetoothConnection.Size = new System.Drawing.Size(360, 88);
            this.panelDirectBluetoothConnection.TabIndex = 1;
            this.panelDirectBluetoothConnection.Visible = false;
            // 
            // groupBoxDirectBluetoothConnection
            // 
            this.groupBoxDirectBluetoothConnection.Controls.Add(this.label2);
            this.groupBoxDirectBluetoothConnection.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBoxDirectBluetoothConnection.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxDirectBluetoothConnection.Location = new System.Drawing.Point(0, 8);
            this.groupBoxDirectBluetoothConnection.Name = "groupBoxDirectBluetoothConnection";
            this.groupBoxDirectBluetoothConnection.Size = new System.Drawing.Size(360, 80);
            this.groupBoxDirectBluetoothConnection.TabIndex = 0;
            this.groupBoxDirectBluetoothConnection.TabStop = false;
            this.groupBoxDirectBluetoothConnection.Text = "Direct Bluetooth Connection";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(328, 48);
            this.label2.TabIndex = 0;
            this.label2.Text = "See the online documentation for information on connecting using a Bluetooth adap" +
                "ter.";
            // 
            // CommunicationSettingsPane
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.panelBack);
            this.MenuItemImage = ((System.Drawing.Icon)(__resourceManager.GetObject("$this.MenuItemImage")));
            this.MenuItemImageGr = ((System.Drawing.Icon)(__resourceManager.GetObject("$this.MenuItemImageGr")));
            this.Name = "CommunicationSettingsPane";
            this.Size = new System.Drawing.Size(552, 696);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.CommunicationSettingsPane_Layout);
            this.Controls.SetChildIndex(this.panelBack, 0);
            this.panelBack.ResumeLayout(false);
            this.panelActive.ResumeLayout(false);
            this.panelSerialSettings.ResumeLayout(false);
            this.groupBoxSerialSettings.ResumeLayout(false);
            this.panelPS2Settings.ResumeLayout(false);
            this.groupBoxPS2Settings.ResumeLayout(false);
            this.groupBoxPS2Settings.PerformLayout();
            this.panelEnableMultiPort.ResumeLayout(false);
            this.panelNonActive.ResumeLayout(false);
            this.panelBaseStationConnection.ResumeLayout(false);
            this.groupBoxBaseStationConnection.ResumeLayout(false);
            this.panelDirectBluetoothConnection.ResumeLayout(false);
            this.groupBoxDirectBluetoothConnection.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion Code generated by the Windows Form Designer 

        #region Parameter sensitive functions

        #region Init Parameters
        /// <summary>
        /// Runs from the Manager setter. For each path it looks up the parameter, records it in
        /// mContentParameters (null included), shows or hides and fills the controls, and
        /// subscribes to ValueChanged. It then decides group and panel visibility and finally wires
        /// the dependent parameters.
        /// </summary>
        private void InitControlValues()
        {
            // mContentParameters is rebuilt here and later walked by both SubscribeDependentParams
            // and UnSubscribeDependentParams. Unsubscribing must therefore happen before this
            // clear, or the previous dependency set can no longer be reached.
            this.mContentParameters.Clear();

            // set text according to the current device ID 
            if (((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects["/Info/DeviceID"] == null)
            {
                // With no DeviceID entry in the tree, the generic English name is used.
                this.Name = UI.Resources.UIResources.GetString("CommunicationSettingsPaneNameEnglish");
            }
            else
            {
                // Exact string comparison. A DeviceID of "14" selects the ForDM100 resource key,
                // "19" selects the ForDM700 key, and any other value falls back to the generic
                // key.
                if (((ContentParameter)((DisplayParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects["/Info/DeviceID"])).ValueString.Equals("14"))
                {
                    this.Name = UI.Resources.UIResources.GetString("CommunicationSettingsPaneNameEnglishForDM100");
                }
                else if (((ContentParameter)((DisplayParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects["/Info/DeviceID"])).ValueString.Equals("19"))
                {
                    this.Name = UI.Resources.UIResources.GetString("CommunicationSettingsPaneNameEnglishForDM700");
                }
                else
                {
                    this.Name = UI.Resources.UIResources.GetString("CommunicationSettingsPaneNameEnglish");
                }
            }

            //
            // serial Comm. 
            //
            bool isSerialCommAvailable = true;
            // init "baud rate" controls
            baudRateParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[baudRatePathId];
            // A null entry is added too; both dependency walks skip null items.
            // isSerialCommAvailable starts true and each serial parameter found clears it. It
            // stays true only when none of the five COM1 paths exist, and that case hides the
            // serial group box.
            this.mContentParameters.Add(baudRateParameter);

            if (baudRateParameter == null)
            {
                this.labelBaud.Visible = false;
                this.comboBoxBaud.Visible = false;
            }
            else
            {
                this.labelBaud.Visible = true;
                this.comboBoxBaud.Visible = true;

                // Initialize the control with parameter.
                PaneUtils.InitEnumerationCombo(this.comboBoxBaud, baudRateParameter);

                // Subscribe to changes.
                baudRateParameter.ValueChanged += new ParameterValueChangedHandler(baudRateParameter_ValueChanged);

                isSerialCommAvailable = false;
            }

            // init "parameter" controls
            parityParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[parityPathId];
            this.mContentParameters.Add(parityParameter);

            if (parityParameter == null)
            {
                this.labelParity.Visible = false;
                this.comboBoxParity.Visible = false;
            }
            else
            {
                this.labelParity.Visible = true;
                this.comboBoxParity.Visible = true;

                // Initialize the control with parameter.
                PaneUtils.InitEnumerationCombo(this.comboBoxParity, parityParameter);
                isSerialCommAvailable = false;
                // Subscribe to changes.
                parityParameter.ValueChanged += new ParameterValueChangedHandler(parityParameter_ValueChanged);
            }

            // init "stopbit" controls
            stopBitsParameter = (IntegerParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[stopBitsPathId];
            this.mContentParameters.Add(stopBitsParameter);
            if (stopBitsParameter == null)
            {
                this.labelStopBits.Visible = false;
                this.comboBoxStopBits.Visible = false;
            }
            else
            {
                this.labelStopBits.Visible = true;
                this.comboBoxStopBits.Visible = true;
                // Clearing first means a repeated init replaces the range instead of appending a
                // second copy.
                this.comboBoxStopBits.Items.Clear();
            
                //get stop bits values
                for(int i = stopBitsParameter.Min; i <= stopBitsParameter.Max; i++)
                {
                    // Adds one boxed integer item for each value from Min to Max inclusive; for
                    // example, Min 1 and Max 2 give the items 1 and 2.
                    this.comboBoxStopBits.Items.Add(i);
                }
                //compare stop bits items with current value
                int iStopBitsIndex = comboBoxStopBits.Items.IndexOf(stopBitsParameter.Value);
                // IndexOf compares boxed ints by value, so Value 2 against the items [1, 2] gives
                // index 1. A value outside the range gives -1, and the first item is chosen
                // instead. Setting SelectedIndex raises SelectedIndexChanged, whose handler writes
                // the selected item back to the parameter, so an out-of-range value ends up
                // replaced by Min.
                if (iStopBitsIndex >= 0)
                {
                    this.comboBoxStopBits.SelectedIndex = iStopBitsIndex;
                }
                else
                {
                    this.comboBoxStopBits.SelectedIndex = 0;
                }

                isSerialCommAvailable = false;

                // Subscribe to changes.
                stopBitsParameter.ValueChanged += new ParameterValueChangedHandler(stopBitsParameter_ValueChanged);
            }

            // init "databit" controls
            dataBitsParameter = (IntegerParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[databitsPathId];
            this.mContentParameters.Add(dataBitsParameter);
            if (dataBitsParameter == null)
            {
                this.labelDataBits.Visible = false;
                this.comboBoxDataBits.Visible = false;
            }
            else
            {
                this.labelDataBits.Visible = true;
                this.comboBoxDataBits.Visible = true;
                // Same scheme as stop bits.
                this.comboBoxDataBits.Items.Clear();

                //get data bits values
                for (int i = dataBitsParameter.Min; i <= dataBitsParameter.Max; i++)
                {
                    this.comboBoxDataBits.Items.Add(i);
                }
                //compare data bits items with current value
                int iDataBitsIndex = comboBoxDataBits.Items.IndexOf(dataBitsParameter.Value);
                // Same lookup and fallback as stop bits; for example, Min 5 and Max 8 give the
                // items 5 to 8, and Value 8 selects index 3.
                if (iDataBitsIndex >= 0)
                {
                    this.comboBoxDataBits.SelectedIndex = iDataBitsIndex;
                }
                else
                {
                    this.comboBoxDataBits.SelectedIndex = 0;
                }
                isSerialCommAvailable = false;

                // Subscribe to changes.
                dataBitsParameter.ValueChanged += new ParameterValueChangedHandler(dataBitsParameter_ValueChanged);
            }

            // init handshake
            protocolParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[protocolPathId];
            this.mContentParameters.Add(protocolParameter);

            if (protocolParameter == null)
            {
                this.labelProtocol.Visible = false;
                this.comboBoxProtocol.Visible = false;
            }
            else
            {
                this.labelProtocol.Visible = true;
                this.comboBoxProtocol.Visible = true;

                // Initialize the control with parameter.
                PaneUtils.InitEnumerationCombo(this.comboBoxProtocol, protocolParameter);
                isSerialCommAvailable = false;

                // Subscribe to changes.
                protocolParameter.ValueChanged += new ParameterValueChangedHandler(protocolParameter_ValueChanged);
            }

            // The serial group's visibility is decided only after all five lookups.
            if (isSerialCommAvailable)
            {
                groupBoxSerialSettings.Visible = false;
            }
            else
            {
                groupBoxSerialSettings.Visible = true;
            }

            //
            // PS/2
            //
            bool isPs2Available = true;
            // init keyboard country code	
            countryCodeParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[countryCodePathId];
            this.mContentParameters.Add(countryCodeParameter);

            // This hides the PS/2 group when country code is missing, but the isPs2Available check
            // below decides again. The group therefore still shows when only zero padding exists.
            if (countryCodeParameter == null)
            {
                this.groupBoxPS2Settings.Visible = false;
            }
            else
            {
                this.groupBoxPS2Settings.Visible = true;

                // Initialize the control with parameter.
                PaneUtils.InitEnumerationCombo(this.comboBoxKeyboardLanguage, countryCodeParameter);
                isPs2Available = false;
                // Subscribe to changes.
                countryCodeParameter.ValueChanged += new ParameterValueChangedHandler(countryCodeParameter_ValueChanged);
            }

            // init zero padding
            zeroPaddingParameter = (BooleanParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[zeroPaddingPathId];
            this.mContentParameters.Add(zeroPaddingParameter);

            if (zeroPaddingParameter == null)
            {
                this.checkBoxZeroPaddingEnabled.Visible = false;
            }
            else
            {
                this.checkBoxZeroPaddingEnabled.Visible = true;
                // Setting Checked can raise CheckedChanged, which is wired in InitializeComponent
                // and writes the same value back to the parameter.
                this.checkBoxZeroPaddingEnabled.Checked = zeroPaddingParameter.Value;
                isPs2Available = false;
                // Subscribe to changes.
                zeroPaddingParameter.ValueChanged += new ParameterValueChangedHandler(zeroPaddingParameter_ValueChanged);
            }
           
            if (isPs2Available)
            {
                groupBoxPS2Settings.Visible = false;
            }
            else
            {
                groupBoxPS2Settings.Visible = true;
            }

            //
            // MultiDrop
            //
            // init ps2 enbale multidrop 
            bool isMultidropAvailable = true;
            enableMultiPortParameter = (BooleanParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[enableMultiPortPathId];
            this.mContentParameters.Add(enableMultiPortParameter);

            if (enableMultiPortParameter == null)
            {
                this.checkBoxEnableMultiPort.Visible = false;
            }
            else
            {
                this.checkBoxEnableMultiPort.Visible = true;
                // Same write-back through CheckedChanged as zero padding.
                this.checkBoxEnableMultiPort.Checked = enableMultiPortParameter.Value;
                isMultidropAvailable = false;
                // Subscribe to changes.
                enableMultiPortParameter.ValueChanged += new ParameterValueChangedHandler(enableMultiPortParameter_ValueChanged);
            }

            if (isMultidropAvailable)
            {
                this.panelEnableMultiPort.Visible = false;
            }
            else
            {
                //the multidrop check box is actived.
                this.panelEnableMultiPort.Visible = true;
                // With the PS/2 group hidden, the multi-port panel moves up to the PS/2 panel's
                // spot at (0, 225). Otherwise it sits at (0, 322), just below the PS/2 panel,
                // which spans 225 to 316.
                if (isPs2Available)
                {
                    this.panelEnableMultiPort.Location = this.panelPS2Settings.Location;
                }
                else
                {
                    this.panelEnableMultiPort.Location = new System.Drawing.Point(0, 322);
                }
            }
            ///could not find any available seting at the current state 
            if ((isSerialCommAvailable == true) && (isPs2Available == true))
            {
                // With neither serial nor PS/2 parameters present, the informational panel is
                // shown instead. A multi-port parameter on its own does not keep panelActive
                // visible.
                this.panelActive.Visible = false;

                this.panelNonActive.Visible = true;
            }
            else
            {
                this.panelActive.Visible = true;

                this.panelNonActive.Visible = false;
            }

            //subscribe the dependent parameters
            SubscribeDependentParams();
        }
        #endregion //Init Parameters
        #region Uninit Parameters
        /// <summary>
        /// Reverses the subscriptions made in InitControlValues. Removing a freshly built delegate
        /// for the same method and target removes one matching subscription, so each -= undoes one
        /// +=.
        /// </summary>
        private void UnInitControlValues()
        {
            if (baudRateParameter != null)
            {
                this.baudRateParameter.ValueChanged -= new ParameterValueChangedHandler(this.baudRateParameter_ValueChanged);
            }
            if (parityParameter != null)
            {
                this.parityParameter.ValueChanged -= new ParameterValueChangedHandler(this.parityParameter_ValueChanged);
            }
            if (stopBitsParameter != null)
            {
                this.stopBitsParameter.ValueChanged -= new ParameterValueChangedHandler(this.stopBitsParameter_ValueChanged);
            }
            if (dataBitsParameter != null)
            {
                this.dataBitsParameter.ValueChanged -= new ParameterValueChangedHandler(this.dataBitsParameter_ValueChanged);
            }
            if (protocolParameter != null)
            {
                this.protocolParameter.ValueChanged -= new ParameterValueChangedHandler(this.protocolParameter_ValueChanged);
            }
            if (countryCodeParameter != null)
            {
                this.countryCodeParameter.ValueChanged -= new ParameterValueChangedHandler(this.countryCodeParameter_ValueChanged);
            }
            if (enableMultiPortParameter != null)
            {
                this.enableMultiPortParameter.ValueChanged -= new ParameterValueChangedHandler(this.enableMultiPortParameter_ValueChanged);
            }
            if (zeroPaddingParameter != null)
            {
                this.zeroPaddingParameter.ValueChanged -= new ParameterValueChangedHandler(this.zeroPaddingParameter_ValueChanged);
            }

            // Must run while mContentParameters still lists this pane's parameters, that is,
            // before the next InitControlValues clears it.
            UnSubscribeDependentParams();
        }
        #endregion //Uninit Parameters

        #region Subscribe the dependent parameters
        /// <summary>
        /// For every non-null bound parameter, collects the parameters its Show and State
        /// expressions depend on and subscribes the shared refresh handler to them. It then runs
        /// that handler once.
        /// </summary>
        private void SubscribeDependentParams()
        {
            ContentParameterCollection ContentParamList;
            foreach (ContentParameter item in mContentParameters)
            {
                if (item != null)
                {
                    // A fresh collection for each parameter means ExpressionDependsOn adds only
                    // that parameter's dependencies, first from Show and then from State.
                    ContentParamList = new ContentParameterCollection();
                    //the params are dependented by which params in "show" expression
                    this.mManager.ExpressionDependsOn(item.Show, item, ContentParamList);
                    // the params are dependented by which params in "state" expression
                    this.mManager.ExpressionDependsOn(item.State, item, ContentParamList);

                    //subscribe the dependent params of current params
                    foreach (ContentParameter tempitem in ContentParamList.ToArray())
                    {
                        if (tempitem != null)
                        {
                            // A parameter referenced by several expressions gets one subscription
                            // per reference, so the handler can run several times per change. It
                            // recomputes every control from current values, so the repeats end in
                            // the same state.
                            tempitem.ValueChanged += new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
                        }
                    }
                }
            }
            // Applies every Show and State result now rather than waiting for a dependency to
            // change; the handler ignores its sender and arguments.
            paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
        }

        /// <summary>
        /// Rebuilds the dependency sets the same way SubscribeDependentParams did and removes one
        /// subscription per reference. The removal matches only if the expressions still resolve to
        /// the same dependencies.
        /// </summary>
        private void UnSubscribeDependentParams()
        {
            ContentParameterCollection ContentCollection;
            foreach (ContentParameter item in mContentParameters)
            {
                if (item != null)
                {
                    ContentCollection = new ContentParameterCollection();
                    //the params are dependented by which params in "show" expression
                    this.mManager.ExpressionDependsOn(item.Show, item, ContentCollection);
                    // the params are dependented by which params in "state" expression
                    this.mManager.ExpressionDependsOn(item.State, item, ContentCollection);

                    //unsubscribe the dependent params of current params
                    foreach (ContentParameter tempitem in ContentCollection.ToArray())
                    {
                        if (tempitem != null)
                        {
                            tempitem.ValueChanged -= new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
                        }
                    }
                }
            }
        }

        #endregion //Subscribe the dependent parameters

        #endregion Parameter Sensitive functions

        #region Event handling
        /// <summary>
        /// Places panelBack below the pane title and sizes the pane to fit it.
        /// </summary>
        private void CommunicationSettingsPane_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
        {
            // get panel position
            int lowost = this.GetTitleBottom();
            // The settings start 24 pixels below the bottom of the title.
            this.panelBack.Location = new Point(0, lowost + 24);

            // update rectangles
            if (panelActive.Visible)
            {
                // Both inner panels overlap at the origin; only their visibility decides which one
                // is seen.
                this.panelActive.Location = new Point(0, 0);
                this.panelNonActive.Location = new Point(0, 0);

            }
            else if (panelNonActive.Visible)
            {
                this.panelNonActive.Location = new Point(0, 0);
                this.panelActive.Location = new Point(0, 0);
            }
            this.GetLargestBottomValue(this.panelBack);
            this.GetLargestRightValue(this.panelBack);

            // update control positions and sizes
            panelBack.Size = panelActive.Size;

            // panelBack takes panelActive's size even when panelNonActive is the one shown. For
            // example, a title bottom of 40 and a 360x360 panelActive put panelBack at y = 64 and
            // make the pane 360 by 424.
            this.Size = new Size(panelBack.Size.Width, this.GetTitleBottom() + panelBack.Height + 24);
        }
        #endregion Event handling

        #region selection change event
        /// <summary>
        /// ItemLocalizedToVal maps the displayed localized text back to the parameter's value,
        /// which is unboxed as int.
        /// </summary>
        private void comboBoxBaud_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            baudRateParameter.Value = (int)baudRateParameter.ItemLocalizedToVal[comboBoxBaud.SelectedItem];
        }

        private void comboBoxParity_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            parityParameter.Value = (int)parityParameter.ItemLocalizedToVal[comboBoxParity.SelectedItem];
        }

        private void comboBoxProtocol_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            protocolParameter.Value = (int)protocolParameter.ItemLocalizedToVal[comboBoxProtocol.SelectedItem];
        }

        /// <summary>
        /// Items here are the boxed ints added in InitControlValues, so the selected item is
        /// unboxed directly. SelectedIndex must point at an existing item.
        /// </summary>
        private void comboBoxDataBits_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int index = comboBoxDataBits.SelectedIndex;

            dataBitsParameter.Value = (int)comboBoxDataBits.Items[index];
        }

        /// <summary>
        /// Same direct unboxing as data bits.
        /// </summary>
        private void comboBoxStopBits_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int index = comboBoxStopBits.SelectedIndex;

            stopBitsParameter.Value = (int)comboBoxStopBits.Items[index];
        }

        private void comboBoxKeyboardLanguage_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            countryCodeParameter.Value = (int)countryCodeParameter.ItemLocalizedToVal[comboBoxKeyboardLanguage.SelectedItem];
        }
        #endregion //selection change event

        #region Properties
        #region ObjectModel RecommendedDockStyle
        /// <summary>
        /// Returns None because the Layout handler sets the pane's own size.
        /// </summary>
        [Browsable(true), Description("This is the dockstyle that the pane was designed to have"), Category("Layout")]
        public override DockStyle RecommendedDockStyle
        {
            get
            {
                return DockStyle.None;
            }
        }

        #endregion ObjectModel RecommendedDockStyle

        #region ObjectModel Advanced
        /// <summary>
        /// Stored and returned only; nothing in this pane reads it.
        /// </summary>
        public override bool Advanced
        {
            get
            {
                return mAdvanced;
            }
            set
            {
                mAdvanced = value;
            }
        }
        #endregion ObjectModel Advanced
        #region ObjectModel MenuItemName
        /// <summary>
        /// Returns the localized title kept in mMenuItemName.
        /// </summary>
        [Description("This is the name of the pane as it shold appear in the applications menu"), Browsable(true), Category("Appearance")]
        public override String MenuItemName
        {
            get
            {
                return mMenuItemName;
            }
        }
        #endregion ObjectModel MenuItemName

        #region ObjectModel Manager
        [Browsable(false), Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern."), ReadOnly(true)]
        public override ManagerBase Manager
        {
            get
            {
                return mManager;
            }
            // A non-null value is stored and bound. Null unbinds the stored manager's parameters
            // but keeps mManager. The expected order is to assign a manager, then null, then the
            // next manager, because unbinding relies on the previous init's mContentParameters.
            set
            {
                if (value != null)
                {
                    mManager = value;
                    InitControlValues();
                }
                else
                {
                    if (mManager != null)
                    {
                        UnInitControlValues();
                    }
                }

            }
        }

        #endregion ObjectModel Manager
        #endregion Properties

        #region parameter value changed event
        /// <summary>
        /// Moves the combo when the parameter changes. Val2ItemLocalized maps the value to its
        /// display text, which must equal one of the combo's items for the selection to move.
        /// </summary>
        private void baudRateParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            this.comboBoxBaud.SelectedItem = baudRateParameter.Val2ItemLocalized[baudRateParameter.Value];
        }
        private void parityParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            this.comboBoxParity.SelectedItem = parityParameter.Val2ItemLocalized[parityParameter.Value];
        }
        /// <summary>
        /// Uses the same lookup as init, falling back to the first item when the value is not in
        /// the Min to Max list.
        /// </summary>
        private void stopBitsParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            int iStopBitsIndex = comboBoxStopBits.Items.IndexOf(stopBitsParameter.Value);
            if (iStopBitsIndex >= 0)
            {
                this.comboBoxStopBits.SelectedIndex = iStopBitsIndex;
            }
            else
            {
                this.comboBoxStopBits.SelectedIndex = 0;
            }
        }
        private void dataBitsParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            int iBitsIndex = comboBoxDataBits.Items.IndexOf(dataBitsParameter.Value);
            if (iBitsIndex >= 0)
            {
                this.comboBoxDataBits.SelectedIndex = iBitsIndex;
            }
            else
            {
                this.comboBoxDataBits.SelectedIndex = 0;
            }
        }
        private void protocolParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            this.comboBoxProtocol.SelectedItem = protocolParameter.Val2ItemLocalized[protocolParameter.Value];
        }
        private void countryCodeParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            this.comboBoxKeyboardLanguage.SelectedItem = countryCodeParameter.Val2ItemLocalized[countryCodeParameter.Value];
        }
        /// <summary>
        /// Mirrors the parameter into the checkbox; a change raises CheckedChanged, which writes
        /// the value back.
        /// </summary>
        private void enableMultiPortParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            this.checkBoxEnableMultiPort.Checked = enableMultiPortParameter.Value;
        }
        private void zeroPaddingParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            this.checkBoxZeroPaddingEnabled.Checked = zeroPaddingParameter.Value;
        }

        #endregion //parameter value changed event

        #region checkbox change event
        /// <summary>
        /// Pushes the user's toggle into the boolean parameter.
        /// </summary>
        private void checkBoxEnableMultiPort_CheckedChanged(object sender, System.EventArgs e)
        {
            enableMultiPortParameter.Value = checkBoxEnableMultiPort.Checked;
        }

        private void checkBoxZeroPaddingEnabled_CheckedChanged(object sender, System.EventArgs e)
        {
            zeroPaddingParameter.Value = checkBoxZeroPaddingEnabled.Checked;
        }
        #endregion//checkbox change event

        /// <summary>
        ///  change the parameter accoring to the value of the other parameter 
        /// </summary>
        /// <param name="sender">thre origin of this event</param>
        /// <param name="e"></param>
        private void paramToSubscribe_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            //barud rate params
            if (baudRateParameter != null)
            {
                // The Show expression drives Visible and the State expression drives Enabled, for
                // the combo and its label together. This can hide a control inside a visible group
                // box and overrides the Visible = true set in InitControlValues. The group boxes
                // and panels are not re-evaluated here.
                this.comboBoxBaud.Visible = this.labelBaud.Visible = mManager.EvaluateExpression(baudRateParameter.Show, baudRateParameter);
                this.comboBoxBaud.Enabled = this.labelBaud.Enabled = mManager.EvaluateExpression(baudRateParameter.State, baudRateParameter);
            }
            // parity params
            if (parityParameter != null)
            {
                this.comboBoxParity.Visible = this.labelParity.Visible = mManager.EvaluateExpression(parityParameter.Show, parityParameter);
                this.comboBoxParity.Enabled = this.labelParity.Enabled = mManager.EvaluateExpression(parityParameter.State, parityParameter);
            }
            // protocol params
            if (protocolParameter != null)
            {
                this.comboBoxProtocol.Visible = this.labelProtocol.Visible = mManager.EvaluateExpression(protocolParameter.Show, protocolParameter);
                this.comboBoxProtocol.Enabled = this.labelProtocol.Enabled = mManager.EvaluateExpression(protocolParameter.State, protocolParameter);
            }
            // data bits params
            if (dataBitsParameter != null)
            {
                this.comboBoxDataBits.Visible = this.labelDataBits.Visible = mManager.EvaluateExpression(dataBitsParameter.Show, dataBitsParameter);
                this.comboBoxDataBits.Enabled = this.labelDataBits.Enabled = mManager.EvaluateExpression(dataBitsParameter.State, dataBitsParameter);
            }
            // stop bits params
            if (stopBitsParameter != null)
            {
                this.comboBoxStopBits.Visible = this.labelStopBits.Visible = mManager.EvaluateExpression(stopBitsParameter.Show, stopBitsParameter);
                this.comboBoxStopBits.Enabled = this.labelStopBits.Enabled = mManager.EvaluateExpression(stopBitsParameter.State, stopBitsParameter);
            }
            // contry code params
            if (countryCodeParameter != null)
            {
                // Same Show and State evaluation for the keyboard language combo and its label.
                this.comboBoxKeyboardLanguage.Visible = this.labelKeyboardLanguage.Visible = mManager.EvaluateExpression(countryCodeParameter.Show, countryCodeParameter);
                this.comboBoxKeyboardLanguage.Enabled = this.labelKeyboardLanguage.Enabled = mManager.EvaluateExpression(countryCodeParameter.State, countryCodeParameter);
            }
            // enable multi-port (RS-232 Sharing) params
            if (enableMultiPortParameter != null)
            {
                // The checkboxes carry their own text and have no separate label, so only the box
                // is updated.
                this.checkBoxEnableMultiPort.Visible = mManager.EvaluateExpression(enableMultiPortParameter.Show, enableMultiPortParameter);
                this.checkBoxEnableMultiPort.Enabled = mManager.EvaluateExpression(enableMultiPortParameter.State, enableMultiPortParameter);
            }
            // zero padding params
            if (zeroPaddingParameter != null)
            {
                this.checkBoxZeroPaddingEnabled.Visible = mManager.EvaluateExpression(zeroPaddingParameter.Show, zeroPaddingParameter);
                this.checkBoxZeroPaddingEnabled.Enabled = mManager.EvaluateExpression(zeroPaddingParameter.State, zeroPaddingParameter);
            }
        }
    }
}
