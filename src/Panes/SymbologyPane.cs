/*
 * Binds a Windows Forms pane of symbology checkboxes and two algorithm radio buttons to boolean
 * and enumeration setup parameters, fetched by path from the manager's main setup. Assigning
 * Manager runs InitControlValues. It looks up each parameter and hides controls whose parameter is
 * absent. It copies values into the controls while the initializing flag blocks write-back, and it
 * subscribes handlers in both directions. Parameter changes flow into the controls; user changes
 * flow into the parameters, force autodiscrimination on and may switch the 1D decoder on. A second
 * subscription layer re-evaluates each control's Visible and Enabled from the parameter's Show and
 * State expressions, and SetLanguage re-titles the pane, its controls and its twelve property
 * dialogs.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UI.Panes;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.Utils;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	/// <summary>
	/// Pane that owns the symbology controls and twelve property dialogs; it does nothing with the
	/// device until Manager is set to an object whose SetupContainer is non-null, because every
	/// parameter field stays null until InitControlValues runs.
	/// </summary>
	public class SymbologyPane : PaneBase
	{
		/// <summary>
		/// Source of SetupContainer, EvaluateExpression and ExpressionDependsOn; it is replaced
		/// only by a non-null assignment in the Manager setter and kept when null is assigned.
		/// </summary>
		private ManagerBase mManager;
		private Panel panelBack;
        private CheckBox checkBoxQRCode;
        private CheckBox checkBoxCode128;
        private CheckBox checkBoxUPCCode;
        /// <summary>
        /// Localized pane name returned by MenuItemName; written in the constructor and again in
        /// SetLanguage so the menu follows the current language.
        /// </summary>
        private string mMenuItemName;
        /// <summary>
        /// Each parameter field holds the object found at its matching path, or null when the setup
        /// has no such entry; a null field leaves its control hidden and without a
        /// device-to-control subscription.
        /// </summary>
        BooleanParameter dataMatrixEnabledParameter;
        BooleanParameter qrCodeEnabledParameter;
        /// <summary>
        /// Enumeration behind the two radio buttons; its item names are tested against the strings
        /// "IDMax" and "IDQuick".
        /// </summary>
        EnumerationParameter usageTypeParameter;
        BooleanParameter code128EnabledParameter;
        BooleanParameter code39EnabledParameter;
        BooleanParameter interleaved2of5EnabledParameter;
        BooleanParameter pharmacodeEnabledParameter;
        BooleanParameter upcCodeEnabledParameter;
        BooleanParameter code93EnabledParameter;
        BooleanParameter codabarEnabledParameter;
        BooleanParameter pdf417EnabledParameter;
        BooleanParameter microPDF417EnabledParameter;
        BooleanParameter rssEnabledParameter;
        BooleanParameter eanUccCompositeEnabledParameter;
        BooleanParameter postnetEnabledParameter;
        BooleanParameter planetEnabledParameter;
        BooleanParameter japanPostEnabledParameter;
        BooleanParameter australiaPostEnabledParameter;
        BooleanParameter upuEnabledParameter;
        BooleanParameter uspsOneCodeEnabledParameter;
        /// <summary>
        /// Set to true during InitControlValues and again on every accepted symbology checkbox
        /// change; this pane never writes false to it.
        /// </summary>
        BooleanParameter autoDiscriminationParameter;
        /// <summary>
        /// String of enabled licenses, used only to enable or disable groupBoxAlgorithm.
        /// </summary>
        DisplayParameter enabledLicensesParameter;
        /// <summary>
        /// Receives true whenever at least one linear, stacked or postal box is checked at bind
        /// time or after a user change; clearing all of those boxes does not write false here.
        /// </summary>
        BooleanParameter oneDBarcodeEnabledParameter;
        private CheckBox checkBoxCode39;
        private CheckBox checkBoxCode93;
        private CheckBox checkBoxInterleaved2of5;
        private CheckBox checkBoxDataMatrix;
        private Panel panel2D;
        private GroupBox groupBox2D;
        private Panel panel1D;
        private GroupBox groupBox1D;
        private Panel panelAlgorithm;
        private GroupBox groupBoxAlgorithm;
        private RadioButton radioButtonIDMax;
        private RadioButton radioButtonIDQuick;
        private CheckBox checkBoxCodabar;
        private CheckBox checkBoxPharmacode;
        private Panel panelStacked;
        private GroupBox groupBoxStacked;
        private CheckBox checkBoxPDF417;
        private CheckBox checkBoxMicroPDF417;
        private CheckBox checkBoxRSS;
        private Panel panelPostal;
        private GroupBox groupBoxPostal;
        private CheckBox checkBoxUSPSOneCode;
        private CheckBox checkBoxPostnet;
        private CheckBox checkBoxPlanet;
        private CheckBox checkBoxJapanPost;
        private CheckBox checkBoxAustraliaPost;
        private CheckBox checkBoxUPU;
        private Panel panel4StateCode;
        private GroupBox groupBox4StateCode;
        private CheckBox checkBoxOrientation1D;
        private CheckBox checkBoxEANUCCComposite;
        /// <summary>
        /// Designer component container, disposed in Dispose only when non-null.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// True only while InitControlValues copies parameter values into the checkboxes, so the
        /// CheckedChanged handlers return early instead of echoing those values back to the setup
        /// and forcing autodiscrimination on for every box.
        /// </summary>
        private bool initializing;
        /// <summary>
        /// Paths used as keys into MainSetup.ContentDataObjects; 2D options sit under "/Decoder",
        /// while linear, stacked and postal options all sit under "/1D Barcode/Decoder", matching
        /// TurnOn1D, which counts stacked and postal boxes along with the linear ones.
        /// </summary>
        string dataMatrixEnabledPathId = @"/Decoder/Data Matrix";
        string qrCodeEnabledPathId = @"/Decoder/QR";
        string usageTypePathId = @"/Decoder/Algorithm";
        string code128EnabledPathId = @"/1D Barcode/Decoder/Code 128/Enabled";
        string code39EnabledPathId = @"/1D Barcode/Decoder/Code 39/Enabled";
        string interleaved2of5EnabledPathId = @"/1D Barcode/Decoder/Interleaved 2 of 5/Enabled";
        string pharmacodeEnabledPathId = @"/1D Barcode/Decoder/Pharmacode/Enabled";
        string upcCodeEnabledPathId = @"/1D Barcode/Decoder/UPC/EAN/Enabled";
        string code93EnabledPathId = @"/1D Barcode/Decoder/Code 93/Enabled";
        string codabarEnabledPathId = @"/1D Barcode/Decoder/Codabar/Enabled";
        string pdf417EnabledPathId = @"/1D Barcode/Decoder/PDF417/Enabled";
        string microPDF417EnabledPathId = @"/1D Barcode/Decoder/Micro PDF417/Enabled";
        string rssEnabledPathId = @"/1D Barcode/Decoder/RSS/Enabled";
        string eanUccCompositeEnabledPathId = @"/1D Barcode/Decoder/EAN.UCC Composite/Enabled";
        string postnetEnabledPathId = @"/1D Barcode/Decoder/POSTNET/Enabled";
        string planetEnabledPathId = @"/1D Barcode/Decoder/PLANET/Enabled";
        /// <summary>
        /// The four paths under "4 State" drive the nested four-state group, whose panel is shown
        /// when at least one of them exists.
        /// </summary>
        string japanPostEnabledPathId = @"/1D Barcode/Decoder/4 State/Japan Post";
        string australiaPostEnabledPathId = @"/1D Barcode/Decoder/4 State/Australia Post";
        string upuEnabledPathId = @"/1D Barcode/Decoder/4 State/UPU";
        string uspsOneCodeEnabledPathId = @"/1D Barcode/Decoder/4 State/USPS OneCode";
        /// <summary>
        /// Autodiscrimination switch; it is looked up and written but has no checkbox of its own.
        /// </summary>
        string autoDiscriminationPathId = @"/Decoder/Autodiscrimination";
        /// <summary>
        /// Path of the licenses display value; looked up once per InitControlValues and subscribed
        /// for later changes.
        /// </summary>
        string enabledLicensesPathId = @"/Info/Software/Enabled licenses";
        /// <summary>
        /// Master 1D decoder switch path, written only by InitControlValues and TurnOn1D.
        /// </summary>
        string oneDBarcodeEnabledPathId = @"/Decoder/1D Barcode";
        BooleanParameter orientation1DParameter;
        /// <summary>
        /// Training option rather than a decoder switch; its checkbox sits below the groups at the
        /// bottom of panelBack and does not count toward any group's visibility.
        /// </summary>
        string orientation1DPathId = @"/1D Barcode/Learning/Learn Orientation";

        /// <summary>
        /// Builds the controls, sets the localized and English names, then creates one instance of
        /// each of the twelve property dialogs, giving each a localized Text and TitleText and an
        /// English Name.
        /// </summary>
        public SymbologyPane()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
            // The localized text serves both as the menu item name and as the control Text, while
            // Name below takes the English resource string.
            string name = UIResources.GetString("SymbologyPaneName");
            mMenuItemName = name;
            this.Text = name;
            this.Name = UIResources.GetString("SymbologyPaneNameEnglish");

            // Dialogs maps each dialog's localized title to the dialog; DialogNamesOrdered keeps
            // the same titles in display order, since Hashtable enumeration has no defined order.
            this.Dialogs = new Hashtable();
            this.DialogNamesOrdered = new ArrayList();
            DataMatrixDialog dataMatrixDialog = new DataMatrixDialog();
            // The chained assignment sets Text first and then copies the same string into
            // TitleText, so both are identical after construction.
            dataMatrixDialog.TitleText = dataMatrixDialog.Text = UIResources.GetString("DataMatrixProperties");
            dataMatrixDialog.Name = UIResources.GetString("DataMatrixPropertiesEnglish");
            // Hashtable.Add throws ArgumentException on a duplicate key, so two dialogs whose
            // localized titles come out equal would stop the constructor.
            Dialogs.Add(dataMatrixDialog.Text, dataMatrixDialog);
            // The first four titles are queued as their dialogs are created; the remaining eight
            // are queued after the whole block, in a different order from their creation.
            DialogNamesOrdered.Add(dataMatrixDialog.Text);
            QRDialog qrCodeDialog = new QRDialog();
            qrCodeDialog.TitleText = qrCodeDialog.Text = UIResources.GetString("QrCodeProperties");
            qrCodeDialog.Name = UIResources.GetString("QrCodePropertiesEnglish");
            Dialogs.Add(qrCodeDialog.Text, qrCodeDialog);
            DialogNamesOrdered.Add(qrCodeDialog.Text);
            SymbologySettingsDialog1D sdbarcodeDialog = new SymbologySettingsDialog1D();
            sdbarcodeDialog.TitleText = sdbarcodeDialog.Text = UIResources.GetString("SymbologySettingsDialog1DName");
            sdbarcodeDialog.Name = UIResources.GetString("SymbologySettingsDialog1DNameEnglish");
            Dialogs.Add(sdbarcodeDialog.Text, sdbarcodeDialog);
            DialogNamesOrdered.Add(sdbarcodeDialog.Text);
            Code128Dialog code128Dialog = new Code128Dialog();
            code128Dialog.TitleText = code128Dialog.Text = UIResources.GetString("Code128Properties");
            code128Dialog.Name = UIResources.GetString("Code128PropertiesEnglish");
            Dialogs.Add(code128Dialog.Text, code128Dialog);
            DialogNamesOrdered.Add(code128Dialog.Text);
            Code39Dialog code39Dialog = new Code39Dialog();
            code39Dialog.TitleText = code39Dialog.Text = UIResources.GetString("Code39Properties");
            code39Dialog.Name = UIResources.GetString("Code39PropertiesEnglish");
            Dialogs.Add(code39Dialog.Text, code39Dialog);
            Code93Dialog code93Dialog = new Code93Dialog();
            code93Dialog.TitleText = code93Dialog.Text = UIResources.GetString("Code93Properties");
            code93Dialog.Name = UIResources.GetString("Code93PropertiesEnglish");
            Dialogs.Add(code93Dialog.Text, code93Dialog);
            Interleaved2of5Dialog interleaved2of5Dialog = new Interleaved2of5Dialog();
            interleaved2of5Dialog.TitleText = interleaved2of5Dialog.Text = UIResources.GetString("Interleaved2of5Properties");
            interleaved2of5Dialog.Name = UIResources.GetString("Interleaved2of5PropertiesEnglish");
            Dialogs.Add(interleaved2of5Dialog.Text, interleaved2of5Dialog);
            CodabarDialog codabarDialog = new CodabarDialog();
            codabarDialog.TitleText = codabarDialog.Text = UIResources.GetString("CodabarProperties");
            codabarDialog.Name = UIResources.GetString("CodabarPropertiesEnglish");
            Dialogs.Add(codabarDialog.Text, codabarDialog);
            UPCDialog upcDialog = new UPCDialog();
            upcDialog.TitleText = upcDialog.Text = UIResources.GetString("UpcProperties");
            upcDialog.Name = UIResources.GetString("UpcPropertiesEnglish");
            Dialogs.Add(upcDialog.Text, upcDialog);
            RSSDialog rssDialog = new RSSDialog();
            rssDialog.TitleText = rssDialog.Text = UIResources.GetString("RSSPropertiesDialogName");
            rssDialog.Name = UIResources.GetString("RSSPropertiesDialogNameEnglish");
            Dialogs.Add(rssDialog.Text, rssDialog);
            EANUCCDialog eanuccDialog = new EANUCCDialog();
            eanuccDialog.TitleText = eanuccDialog.Text = UIResources.GetString("EANUCCCompositePropertiesDialogName");
            eanuccDialog.Name = UIResources.GetString("EANUCCCompositePropertiesDialogNameEnglish");
            Dialogs.Add(eanuccDialog.Text, eanuccDialog);
            PostalDialog postalDialog = new PostalDialog();
            postalDialog.TitleText = postalDialog.Text = UIResources.GetString("PostalPropertiesDialogName");
            postalDialog.Name = UIResources.GetString("PostalPropertiesDialogNameEnglish");
            Dialogs.Add(postalDialog.Text, postalDialog);

            // Completes the display order: DataMatrix, QR, 1D settings, Code 128, then UPC ahead
            // of Code 39, Code 93, Interleaved 2 of 5, Codabar, RSS, EAN.UCC composite and Postal;
            // SetLanguage rebuilds the list in this same sequence.
            DialogNamesOrdered.Add(upcDialog.Text);
            DialogNamesOrdered.Add(code39Dialog.Text);
            DialogNamesOrdered.Add(code93Dialog.Text);
            DialogNamesOrdered.Add(interleaved2of5Dialog.Text);
            DialogNamesOrdered.Add(codabarDialog.Text);
            DialogNamesOrdered.Add(rssDialog.Text);
            DialogNamesOrdered.Add(eanuccDialog.Text);
            DialogNamesOrdered.Add(postalDialog.Text);
		}
        /// <summary>
        /// Re-reads every localized string after a language switch. This covers the pane names,
        /// each dialog's titles (and its own SetLanguage), the dictionary keys that depend on those
        /// titles, and the texts of the group boxes, checkboxes and radio buttons.
        /// </summary>
        public override void SetLanguage()
        {
            // Same name assignments as the constructor, re-read from the resources for the new
            // language.
            string name = UIResources.GetString("SymbologyPaneName");
            mMenuItemName = name;
            this.Text = name;
            this.Name = UIResources.GetString("SymbologyPaneNameEnglish");

            // Locals capture each dialog by type during the scan, because the dictionary can only
            // be rebuilt after enumeration ends; each of the twelve must be found, or the Add
            // calls below dereference null.
            DataMatrixDialog dataMatrixDialog = null;
            QRDialog qrCodeDialog = null;
            SymbologySettingsDialog1D sdbarcodeDialog = null;
            Code128Dialog code128Dialog = null;
            Code39Dialog code39Dialog = null;
            Code93Dialog code93Dialog = null;
            UPCDialog upcDialog = null;
            Interleaved2of5Dialog interleaved2of5Dialog = null;
            CodabarDialog codabarDialog = null;
            RSSDialog rssDialog = null;
            EANUCCDialog eanuccDialog = null;
            PostalDialog postalDialog = null;
            // Values come back in Hashtable order, which is arbitrary, so the dialog's type, not
            // its position, decides which branch runs.
            foreach (PaneDialogBase dialog in Dialogs.Values)
            {
                if (dialog is DataMatrixDialog)
                {
                    dataMatrixDialog = dialog as DataMatrixDialog;
                    dataMatrixDialog.TitleText = dataMatrixDialog.Text = UIResources.GetString("DataMatrixProperties");
                    dataMatrixDialog.Name = UIResources.GetString("DataMatrixPropertiesEnglish");
                    // Each dialog refreshes its own inner texts after its titles have been set
                    // here.
                    dataMatrixDialog.SetLanguage();
                }
                else if (dialog is QRDialog)
                {
                    qrCodeDialog = dialog as QRDialog;
                    qrCodeDialog.TitleText = qrCodeDialog.Text = UIResources.GetString("QrCodeProperties");
                    qrCodeDialog.Name = UIResources.GetString("QrCodePropertiesEnglish");
                    qrCodeDialog.SetLanguage();
                }
                else if (dialog is SymbologySettingsDialog1D)
                {
                    sdbarcodeDialog = dialog as SymbologySettingsDialog1D;
                    sdbarcodeDialog.TitleText = sdbarcodeDialog.Text = UIResources.GetString("SymbologySettingsDialog1DName");
                    sdbarcodeDialog.Name = UIResources.GetString("SymbologySettingsDialog1DNameEnglish");
                    sdbarcodeDialog.SetLanguage();
                }
                else if (dialog is Code128Dialog)
                {
                    code128Dialog = dialog as Code128Dialog;
                    code128Dialog.TitleText = code128Dialog.Text = UIResources.GetString("Code128Properties");
                    code128Dialog.Name = UIResources.GetString("Code128PropertiesEnglish");
                    code128Dialog.SetLanguage();
                }
                else if (dialog is Code39Dialog)
                {
                    code39Dialog = dialog as Code39Dialog;
                    code39Dialog.TitleText = code39Dialog.Text = UIResources.GetString("Code39Properties");
                    code39Dialog.Name = UIResources.GetString("Code39PropertiesEnglish");
                    code39Dialog.SetLanguage();
                }
                else if (dialog is Code93Dialog)
                {
                    code93Dialog = dialog as Code93Dialog;
                    code93Dialog.TitleText = code93Dialog.Text = UIResources.GetString("Code93Properties");
                    code93Dialog.Name = UIResources.GetString("Code93PropertiesEnglish");
                    code93Dialog.SetLanguage();
                }
                else if (dialog is Interleaved2of5Dialog)
                {
                    interleaved2of5Dialog = dialog as Interleaved2of5Dialog;
                    interleaved2of5Dialog.TitleText = interleaved2of5Dialog.Text = UIResources.GetString("Interleaved2of5Properties");
                    interleaved2of5Dialog.Name = UIResources.GetString("Interleaved2of5PropertiesEnglish");
                    interleaved2of5Dialog.SetLanguage();
                }
                else if (dialog is UPCDialog)
                {
                    upcDialog = dialog as UPCDialog;
                    upcDialog.TitleText = upcDialog.Text = UIResources.GetString("UpcProperties");
                    upcDialog.Name = UIResources.GetString("UpcPropertiesEnglish");
                    upcDialog.SetLanguage();
                }
                else if (dialog is CodabarDialog)
                {
                    codabarDialog = dialog as CodabarDialog;
                    codabarDialog.TitleText = codabarDialog.Text = UIResources.GetString("CodabarProperties");
                    codabarDialog.Name = UIResources.GetString("CodabarPropertiesEnglish");
                    codabarDialog.SetLanguage();
                }
                else if (dialog is RSSDialog)
                {
                    rssDialog = dialog as RSSDialog;
                    rssDialog.TitleText = rssDialog.Text = UIResources.GetString("RSSPropertiesDialogName");
                    rssDialog.Name = UIResources.GetString("RSSPropertiesDialogNameEnglish");
                    rssDialog.SetLanguage();
                }
                else if (dialog is EANUCCDialog)
                {
                    eanuccDialog = dialog as EANUCCDialog;
                    eanuccDialog.TitleText = eanuccDialog.Text = UIResources.GetString("EANUCCCompositePropertiesDialogName");
                    eanuccDialog.Name = UIResources.GetString("EANUCCCompositePropertiesDialogNameEnglish");
                    eanuccDialog.SetLanguage();
                }
                else if (dialog is PostalDialog)
                {
                    postalDialog = dialog as PostalDialog;
                    postalDialog.TitleText = postalDialog.Text = UIResources.GetString("PostalPropertiesDialogName");
                    postalDialog.Name = UIResources.GetString("PostalPropertiesDialogNameEnglish");
                    postalDialog.SetLanguage();
                }
            }
            // The keys are the previous language's titles, which cannot be changed in place and
            // cannot be edited while the foreach above enumerates the table, so both collections
            // are emptied and refilled after the loop.
            Dialogs.Clear();
            DialogNamesOrdered.Clear();
            // Re-keys by the new TitleText, which equals the new Text because of the chained
            // assignment in the loop.
            Dialogs.Add(dataMatrixDialog.TitleText, dataMatrixDialog);
            Dialogs.Add(qrCodeDialog.TitleText, qrCodeDialog);
            Dialogs.Add(sdbarcodeDialog.TitleText, sdbarcodeDialog);
            Dialogs.Add(code128Dialog.TitleText, code128Dialog);
            Dialogs.Add(code39Dialog.TitleText, code39Dialog);
            Dialogs.Add(code93Dialog.TitleText, code93Dialog);
            Dialogs.Add(upcDialog.TitleText, upcDialog);
            Dialogs.Add(interleaved2of5Dialog.TitleText, interleaved2of5Dialog);
            Dialogs.Add(codabarDialog.TitleText, codabarDialog);
            Dialogs.Add(rssDialog.TitleText, rssDialog);
            Dialogs.Add(eanuccDialog.TitleText, eanuccDialog);
            Dialogs.Add(postalDialog.TitleText, postalDialog);

            // Same display order as the constructor, so the dialog list reads the same before and
            // after a language switch.
            DialogNamesOrdered.Add(dataMatrixDialog.TitleText);
            DialogNamesOrdered.Add(qrCodeDialog.TitleText);
            DialogNamesOrdered.Add(sdbarcodeDialog.TitleText);
            DialogNamesOrdered.Add(code128Dialog.TitleText);
            DialogNamesOrdered.Add(upcDialog.TitleText);
            DialogNamesOrdered.Add(code39Dialog.TitleText);
            DialogNamesOrdered.Add(code93Dialog.TitleText);
            DialogNamesOrdered.Add(interleaved2of5Dialog.TitleText);
            DialogNamesOrdered.Add(codabarDialog.TitleText);
            DialogNamesOrdered.Add(rssDialog.TitleText);
            DialogNamesOrdered.Add(eanuccDialog.TitleText);
            DialogNamesOrdered.Add(postalDialog.TitleText);

            // Replaces the designer's placeholder texts such as "checkBox1", "Max" and "Quick"
            // with localized strings.
            checkBoxDataMatrix.Text = UIResources.GetString("gbDataMatrix");
            checkBoxQRCode.Text = UIResources.GetString("gbQR");
            groupBoxAlgorithm.Text = UIResources.GetString("gbAlgorithm");
            radioButtonIDMax.Text = UIResources.GetString("rbIDMax");
            radioButtonIDQuick.Text = UIResources.GetString("rbIDQuick");
            checkBoxCode128.Text = UIResources.GetString("gb128");
            checkBoxCode39.Text = UIResources.GetString("gb39");
            checkBoxInterleaved2of5.Text = UIResources.GetString("gb2of5");
            checkBoxPharmacode.Text = UIResources.GetString("cbPharmacode");
            checkBoxUPCCode.Text = UIResources.GetString("gbUPC");
            checkBoxCode93.Text = UIResources.GetString("gb93");
            checkBoxCodabar.Text = UIResources.GetString("gbCodabar");
            groupBoxStacked.Text = UIResources.GetString("gbStacked");
            checkBoxPDF417.Text = UIResources.GetString("cbPDF417");
            checkBoxMicroPDF417.Text = UIResources.GetString("cbMicroPDF417");
            checkBoxRSS.Text = UIResources.GetString("cbRSS");
            checkBoxEANUCCComposite.Text = UIResources.GetString("cbEANUCCComposite");
            groupBoxPostal.Text = UIResources.GetString("gbPostal");
            checkBoxPostnet.Text = UIResources.GetString("cbPostnet");
            checkBoxPlanet.Text = UIResources.GetString("cbPlanet");
            groupBox4StateCode.Text = UIResources.GetString("gb4StateCode");
            checkBoxJapanPost.Text = UIResources.GetString("cbJapanPost");
            checkBoxAustraliaPost.Text = UIResources.GetString("cbAustraliaPost");
            checkBoxUPU.Text = UIResources.GetString("cbUPU");
            checkBoxUSPSOneCode.Text = UIResources.GetString("cbUSPSOneCode");
            checkBoxOrientation1D.Text = UIResources.GetString("cbTrainOrientation");
        }
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose call, not when disposing
			// is false.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Called whether or not disposing is true, so the base class always gets its turn.
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SymbologyPane));
            this.panelBack = new System.Windows.Forms.Panel();
            this.checkBoxOrientation1D = new System.Windows.Forms.CheckBox();
            this.panelPostal = new System.Windows.Forms.Panel();
            this.groupBoxPostal = new System.Windows.Forms.GroupBox();
            this.panel4StateCode = new System.Windows.Forms.Panel();
            this.groupBox4StateCode = new System.Windows.Forms.GroupBox();
            this.checkBoxAustraliaPost = new System.Windows.Forms.CheckBox();
            this.checkBoxJapanPost = new System.Windows.Forms.CheckBox();
            this.checkBoxUSPSOneCode = new System.Windows.Forms.CheckBox();
            this.checkBoxUPU = new System.Windows.Forms.CheckBox();
            this.checkBoxPostnet = new System.Windows.Forms.CheckBox();
            this.checkBoxPlanet = new System.Windows.Forms.CheckBox();
            this.panelStacked = new System.Windows.Forms.Panel();
            this.groupBoxStacked = new System.Windows.Forms.GroupBox();
            this.checkBoxEANUCCComposite = new System.Windows.Forms.CheckBox();
            this.checkBoxPDF417 = new System.Windows.Forms.CheckBox();
            this.checkBoxMicroPDF417 = new System.Windows.Forms.CheckBox();
            this.checkBoxRSS = new System.Windows.Forms.CheckBox();
            this.panel2D = new System.Windows.Forms.Panel();
            this.groupBox2D = new System.Windows.Forms.GroupBox();
            this.panelAlgorithm = new System.Windows.Forms.Panel();
            this.groupBoxAlgorithm = new System.Windows.Forms.GroupBox();
            this.radioButtonIDQuick = new System.Windows.Forms.RadioButton();
            this.radioButtonIDMax = new System.Windows.Forms.RadioButton();
            this.checkBoxDataMatrix = new System.Windows.Forms.CheckBox();
            this.checkBoxQRCode = new System.Windows.Forms.CheckBox();
            this.panel1D = new System.Windows.Forms.Panel();
            this.groupBox1D = new System.Windows.Forms.GroupBox();
            this.checkBoxPharmacode = new System.Windows.Forms.CheckBox();
            this.checkBoxCode128 = new System.Windows.Forms.CheckBox();
            this.checkBoxCode39 = new System.Windows.Forms.CheckBox();
            this.checkBoxInterleaved2of5 = new System.Windows.Forms.CheckBox();
            this.checkBoxUPCCode = new System.Windows.Forms.CheckBox();
            this.checkBoxCode93 = new System.Windows.Forms.CheckBox();
            this.checkBoxCodabar = new System.Windows.Forms.CheckBox();
            this.panelBack.SuspendLayout();
            this.panelPostal.SuspendLayout();
            this.groupBoxPostal.SuspendLayout();
            this.panel4StateCode.SuspendLayout();
            this.groupBox4StateCode.SuspendLayout();
            this.panelStacked.SuspendLayout();
            this.groupBoxStacked.SuspendLayout();
            this.panel2D.SuspendLayout();
            this.groupBox2D.SuspendLayout();
            this.panelAlgorithm.SuspendLayout();
            this.groupBoxAlgorithm.SuspendLayout();
            this.panel1D.SuspendLayout();
            this.groupBox1D.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBack
            // 
            this.panelBack.Controls.Add(this.checkBoxOrientation1D);
            this.panelBack.Controls.Add(this.panelPostal);
            this.panelBack.Controls.Add(this.panelStacked);
            this.panelBack.Controls.Add(this.panel2D);
            this.panelBack.Controls.Add(this.panel1D);
            this.panelBack.Location = new System.Drawing.Point(0, 0);
            this.panelBack.Name = "panelBack";
            this.panelBack.Size = new System.Drawing.Size(368, 592);
            this.panelBack.TabIndex = 13;
            //
            // checkBoxOrientation1D
            //
            this.checkBoxOrientation1D.AutoSize = true;
            this.checkBoxOrientation1D.Location = new System.Drawing.Point(80, 560);
            this.checkBoxOrientation1D.Name = "checkBoxOrientation1D";
            this.checkBoxOrientation1D.Size = new System.Drawing.Size(80, 17);
            this.checkBoxOrientation1D.TabIndex = 17;
            this.checkBoxOrientation1D.Text = "checkBox1";
            this.checkBoxOrientation1D.UseVisualStyleBackColor = true;
            this.checkBoxOrientation1D.CheckedChanged += new System.EventHandler(this.checkBoxOrientation1D_CheckedChanged);
            //
            // panelPostal
            //
            this.panelPostal.Controls.Add(this.groupBoxPostal);
            this.panelPostal.Location = new System.Drawing.Point(0, 408);
            this.panelPostal.Name = "panelPostal";
            this.panelPostal.Size = new System.Drawing.Size(368, 144);
            this.panelPostal.TabIndex = 16;
            //
            // groupBoxPostal
            //
            this.groupBoxPostal.Controls.Add(this.panel4StateCode);
            this.groupBoxPostal.Controls.Add(this.checkBoxPostnet);
            this.groupBoxPostal.Controls.Add(this.checkBoxPlanet);
            this.groupBoxPostal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxPostal.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxPostal.Location = new System.Drawing.Point(0, 0);
            this.groupBoxPostal.Name = "groupBoxPostal";
            this.groupBoxPostal.Size = new System.Drawing.Size(368, 144);
            this.groupBoxPostal.TabIndex = 0;
            this.groupBoxPostal.TabStop = false;
            this.groupBoxPostal.Text = "Postal";
            //
            // panel4StateCode
            //
            this.panel4StateCode.Controls.Add(this.groupBox4StateCode);
            this.panel4StateCode.Location = new System.Drawing.Point(192, 16);
            this.panel4StateCode.Name = "panel4StateCode";
            this.panel4StateCode.Size = new System.Drawing.Size(168, 120);
            this.panel4StateCode.TabIndex = 24;
            //
            // groupBox4StateCode
            //
            this.groupBox4StateCode.Controls.Add(this.checkBoxAustraliaPost);
            this.groupBox4StateCode.Controls.Add(this.checkBoxJapanPost);
            this.groupBox4StateCode.Controls.Add(this.checkBoxUSPSOneCode);
            this.groupBox4StateCode.Controls.Add(this.checkBoxUPU);
            this.groupBox4StateCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4StateCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox4StateCode.Location = new System.Drawing.Point(0, 0);
            this.groupBox4StateCode.Name = "groupBox4StateCode";
            this.groupBox4StateCode.Size = new System.Drawing.Size(168, 120);
            this.groupBox4StateCode.TabIndex = 12;
            this.groupBox4StateCode.TabStop = false;
            this.groupBox4StateCode.Text = "4";
            //
            // checkBoxAustraliaPost
            //
            this.checkBoxAustraliaPost.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxAustraliaPost.Location = new System.Drawing.Point(24, 40);
            this.checkBoxAustraliaPost.Name = "checkBoxAustraliaPost";
            this.checkBoxAustraliaPost.Size = new System.Drawing.Size(128, 24);
            this.checkBoxAustraliaPost.TabIndex = 6;
            this.checkBoxAustraliaPost.CheckedChanged += new System.EventHandler(this.checkBoxAustraliaPost_CheckedChanged);
            //
            // checkBoxJapanPost
            //
            this.checkBoxJapanPost.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxJapanPost.Location = new System.Drawing.Point(24, 16);
            this.checkBoxJapanPost.Name = "checkBoxJapanPost";
            this.checkBoxJapanPost.Size = new System.Drawing.Size(128, 24);
            this.checkBoxJapanPost.TabIndex = 4;
            this.checkBoxJapanPost.CheckedChanged += new System.EventHandler(this.checkBoxJapanPost_CheckedChanged);
            //
            // checkBoxUSPSOneCode
            //
            this.checkBoxUSPSOneCode.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxUSPSOneCode.Location = new System.Drawing.Point(24, 88);
            this.checkBoxUSPSOneCode.Name = "checkBoxUSPSOneCode";
            this.checkBoxUSPSOneCode.Size = new System.Drawing.Size(128, 24);
            this.checkBoxUSPSOneCode.TabIndex = 23;
            this.checkBoxUSPSOneCode.CheckedChanged += new System.EventHandler(this.checkBoxUSPSOneCode_CheckedChanged);
            //
            // checkBoxUPU
            //
            this.checkBoxUPU.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxUPU.Location = new System.Drawing.Point(24, 64);
            this.checkBoxUPU.Name = "checkBoxUPU";
            this.checkBoxUPU.Size = new System.Drawing.Size(128, 24);
            this.checkBoxUPU.TabIndex = 7;
            this.checkBoxUPU.CheckedChanged += new System.EventHandler(this.checkBoxUPU_CheckedChanged);
            //
            // checkBoxPostnet
            //
            this.checkBoxPostnet.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxPostnet.Location = new System.Drawing.Point(24, 32);
            this.checkBoxPostnet.Name = "checkBoxPostnet";
            this.checkBoxPostnet.Size = new System.Drawing.Size(128, 24);
            this.checkBoxPostnet.TabIndex = 3;
            this.checkBoxPostnet.CheckedChanged += new System.EventHandler(this.checkBoxPostnet_CheckedChanged);
            //
            // checkBoxPlanet
            //
            this.checkBoxPlanet.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxPlanet.Location = new System.Drawing.Point(24, 64);
            this.checkBoxPlanet.Name = "checkBoxPlanet";
            this.checkBoxPlanet.Size = new System.Drawing.Size(128, 24);
            this.checkBoxPlanet.TabIndex = 5;
            this.checkBoxPlanet.CheckedChanged += new System.EventHandler(this.checkBoxPlanet_CheckedChanged);
            //
            // panelStacked
            //
            this.panelStacked.Controls.Add(this.groupBoxStacked);
            this.panelStacked.Location = new System.Drawing.Point(0, 296);
            this.panelStacked.Name = "panelStacked";
            this.panelStacked.Size = new System.Drawing.Size(368, 104);
            this.panelStacked.TabIndex = 15;
            //
            // groupBoxStacked
            //
            this.groupBoxStacked.Controls.Add(this.checkBoxEANUCCComposite);
            this.groupBoxStacked.Controls.Add(this.checkBoxPDF417);
            this.groupBoxStacked.Controls.Add(this.checkBoxMicroPDF417);
            this.groupBoxStacked.Controls.Add(this.checkBoxRSS);
            this.groupBoxStacked.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxStacked.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxStacked.Location = new System.Drawing.Point(0, 0);
            this.groupBoxStacked.Name = "groupBoxStacked";
            this.groupBoxStacked.Size = new System.Drawing.Size(368, 104);
            this.groupBoxStacked.TabIndex = 0;
            this.groupBoxStacked.TabStop = false;
            this.groupBoxStacked.Text = "Stacked";
            //
            // checkBoxEANUCCComposite
            //
            this.checkBoxEANUCCComposite.AutoSize = true;
            this.checkBoxEANUCCComposite.Location = new System.Drawing.Point(216, 66);
            this.checkBoxEANUCCComposite.Name = "checkBoxEANUCCComposite";
            this.checkBoxEANUCCComposite.Size = new System.Drawing.Size(15, 14);
            this.checkBoxEANUCCComposite.TabIndex = 6;
            this.checkBoxEANUCCComposite.UseVisualStyleBackColor = true;
            this.checkBoxEANUCCComposite.CheckedChanged += new System.EventHandler(this.checkBoxEANUCCComposite_CheckedChanged);
            //
            // checkBoxPDF417
            //
            this.checkBoxPDF417.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxPDF417.Location = new System.Drawing.Point(24, 32);
            this.checkBoxPDF417.Name = "checkBoxPDF417";
            this.checkBoxPDF417.Size = new System.Drawing.Size(128, 24);
            this.checkBoxPDF417.TabIndex = 3;
            this.checkBoxPDF417.CheckedChanged += new System.EventHandler(this.checkBoxPDF417_CheckedChanged);
            //
            // checkBoxMicroPDF417
            //
            this.checkBoxMicroPDF417.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxMicroPDF417.Location = new System.Drawing.Point(24, 64);
            this.checkBoxMicroPDF417.Name = "checkBoxMicroPDF417";
            this.checkBoxMicroPDF417.Size = new System.Drawing.Size(128, 24);
            this.checkBoxMicroPDF417.TabIndex = 5;
            this.checkBoxMicroPDF417.CheckedChanged += new System.EventHandler(this.checkBoxMicroPDF417_CheckedChanged);
            //
            // checkBoxRSS
            //
            this.checkBoxRSS.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxRSS.Location = new System.Drawing.Point(216, 32);
            this.checkBoxRSS.Name = "checkBoxRSS";
            this.checkBoxRSS.Size = new System.Drawing.Size(128, 24);
            this.checkBoxRSS.TabIndex = 4;
            this.checkBoxRSS.CheckedChanged += new System.EventHandler(this.checkBoxRSS_CheckedChanged);
            //
            // panel2D
            //
            this.panel2D.Controls.Add(this.groupBox2D);
            this.panel2D.Location = new System.Drawing.Point(0, 8);
            this.panel2D.Name = "panel2D";
            this.panel2D.Size = new System.Drawing.Size(368, 104);
            this.panel2D.TabIndex = 14;
            //
            // groupBox2D
            //
            this.groupBox2D.Controls.Add(this.panelAlgorithm);
            this.groupBox2D.Controls.Add(this.checkBoxDataMatrix);
            this.groupBox2D.Controls.Add(this.checkBoxQRCode);
            this.groupBox2D.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2D.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox2D.Location = new System.Drawing.Point(0, 0);
            this.groupBox2D.Name = "groupBox2D";
            this.groupBox2D.Size = new System.Drawing.Size(368, 104);
            this.groupBox2D.TabIndex = 0;
            this.groupBox2D.TabStop = false;
            this.groupBox2D.Text = "2D";
            //
            // panelAlgorithm
            //
            this.panelAlgorithm.Controls.Add(this.groupBoxAlgorithm);
            this.panelAlgorithm.Location = new System.Drawing.Point(192, 16);
            this.panelAlgorithm.Name = "panelAlgorithm";
            this.panelAlgorithm.Size = new System.Drawing.Size(160, 72);
            this.panelAlgorithm.TabIndex = 13;
            //
            // groupBoxAlgorithm
            //
            this.groupBoxAlgorithm.Controls.Add(this.radioButtonIDQuick);
            this.groupBoxAlgorithm.Controls.Add(this.radioButtonIDMax);
            this.groupBoxAlgorithm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxAlgorithm.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxAlgorithm.Location = new System.Drawing.Point(0, 0);
            this.groupBoxAlgorithm.Name = "groupBoxAlgorithm";
            this.groupBoxAlgorithm.Size = new System.Drawing.Size(160, 72);
            this.groupBoxAlgorithm.TabIndex = 12;
            this.groupBoxAlgorithm.TabStop = false;
            this.groupBoxAlgorithm.Text = "Algo";
            //
            // radioButtonIDQuick
            //
            this.radioButtonIDQuick.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioButtonIDQuick.Location = new System.Drawing.Point(24, 40);
            this.radioButtonIDQuick.Name = "radioButtonIDQuick";
            this.radioButtonIDQuick.Size = new System.Drawing.Size(104, 24);
            this.radioButtonIDQuick.TabIndex = 1;
            this.radioButtonIDQuick.Text = "Quick";
            this.radioButtonIDQuick.CheckedChanged += new System.EventHandler(this.radioButtonAlgorithm_CheckedChanged);
            //
            // radioButtonIDMax
            //
            this.radioButtonIDMax.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.radioButtonIDMax.Location = new System.Drawing.Point(24, 16);
            this.radioButtonIDMax.Name = "radioButtonIDMax";
            this.radioButtonIDMax.Size = new System.Drawing.Size(104, 24);
            this.radioButtonIDMax.TabIndex = 0;
            this.radioButtonIDMax.Text = "Max";
            this.radioButtonIDMax.CheckedChanged += new System.EventHandler(this.radioButtonAlgorithm_CheckedChanged);
            //
            // checkBoxDataMatrix
            //
            this.checkBoxDataMatrix.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxDataMatrix.Location = new System.Drawing.Point(24, 32);
            this.checkBoxDataMatrix.Name = "checkBoxDataMatrix";
            this.checkBoxDataMatrix.Size = new System.Drawing.Size(128, 24);
            this.checkBoxDataMatrix.TabIndex = 1;
            this.checkBoxDataMatrix.CheckedChanged += new System.EventHandler(this.checkBoxDataMatrix_CheckedChanged);
            //
            // checkBoxQRCode
            //
            this.checkBoxQRCode.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxQRCode.Location = new System.Drawing.Point(24, 64);
            this.checkBoxQRCode.Name = "checkBoxQRCode";
            this.checkBoxQRCode.Size = new System.Drawing.Size(128, 24);
            this.checkBoxQRCode.TabIndex = 2;
            this.checkBoxQRCode.CheckedChanged += new System.EventHandler(this.checkBoxQRCode_CheckedChanged);
            //
            // panel1D
            //
            this.panel1D.Controls.Add(this.groupBox1D);
            this.panel1D.Location = new System.Drawing.Point(0, 120);
            this.panel1D.Name = "panel1D";
            this.panel1D.Size = new System.Drawing.Size(368, 168);
            this.panel1D.TabIndex = 14;
            //
            // groupBox1D
            //
            this.groupBox1D.Controls.Add(this.checkBoxPharmacode);
            this.groupBox1D.Controls.Add(this.checkBoxCode128);
            this.groupBox1D.Controls.Add(this.checkBoxCode39);
            this.groupBox1D.Controls.Add(this.checkBoxInterleaved2of5);
            this.groupBox1D.Controls.Add(this.checkBoxUPCCode);
            this.groupBox1D.Controls.Add(this.checkBoxCode93);
            this.groupBox1D.Controls.Add(this.checkBoxCodabar);
            this.groupBox1D.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1D.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox1D.Location = new System.Drawing.Point(0, 0);
            this.groupBox1D.Name = "groupBox1D";
            this.groupBox1D.Size = new System.Drawing.Size(368, 168);
            this.groupBox1D.TabIndex = 0;
            this.groupBox1D.TabStop = false;
            this.groupBox1D.Text = "1D";
            //
            // checkBoxPharmacode
            //
            this.checkBoxPharmacode.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxPharmacode.Location = new System.Drawing.Point(24, 128);
            this.checkBoxPharmacode.Name = "checkBoxPharmacode";
            this.checkBoxPharmacode.Size = new System.Drawing.Size(128, 24);
            this.checkBoxPharmacode.TabIndex = 23;
            this.checkBoxPharmacode.CheckedChanged += new System.EventHandler(this.checkBoxPharmacode_CheckedChanged);
            //
            // checkBoxCode128
            //
            this.checkBoxCode128.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxCode128.Location = new System.Drawing.Point(24, 32);
            this.checkBoxCode128.Name = "checkBoxCode128";
            this.checkBoxCode128.Size = new System.Drawing.Size(128, 24);
            this.checkBoxCode128.TabIndex = 3;
            this.checkBoxCode128.CheckedChanged += new System.EventHandler(this.checkBoxCode128_CheckedChanged);
            //
            // checkBoxCode39
            //
            this.checkBoxCode39.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxCode39.Location = new System.Drawing.Point(24, 64);
            this.checkBoxCode39.Name = "checkBoxCode39";
            this.checkBoxCode39.Size = new System.Drawing.Size(128, 24);
            this.checkBoxCode39.TabIndex = 5;
            this.checkBoxCode39.CheckedChanged += new System.EventHandler(this.checkBoxCode39_CheckedChanged);
            //
            // checkBoxInterleaved2of5
            //
            this.checkBoxInterleaved2of5.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxInterleaved2of5.Location = new System.Drawing.Point(24, 96);
            this.checkBoxInterleaved2of5.Name = "checkBoxInterleaved2of5";
            this.checkBoxInterleaved2of5.Size = new System.Drawing.Size(128, 24);
            this.checkBoxInterleaved2of5.TabIndex = 7;
            this.checkBoxInterleaved2of5.CheckedChanged += new System.EventHandler(this.checkBoxInterleaved2of5_CheckedChanged);
            //
            // checkBoxUPCCode
            //
            this.checkBoxUPCCode.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxUPCCode.Location = new System.Drawing.Point(216, 32);
            this.checkBoxUPCCode.Name = "checkBoxUPCCode";
            this.checkBoxUPCCode.Size = new System.Drawing.Size(128, 24);
            this.checkBoxUPCCode.TabIndex = 4;
            this.checkBoxUPCCode.CheckedChanged += new System.EventHandler(this.checkBoxUPCCode_CheckedChanged);
            //
            // checkBoxCode93
            //
            this.checkBoxCode93.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxCode93.Location = new System.Drawing.Point(216, 64);
            this.checkBoxCode93.Name = "checkBoxCode93";
            this.checkBoxCode93.Size = new System.Drawing.Size(128, 24);
            this.checkBoxCode93.TabIndex = 6;
            this.checkBoxCode93.CheckedChanged += new System.EventHandler(this.checkBoxCode93_CheckedChanged);
            //
            // checkBoxCodabar
            //
            this.checkBoxCodabar.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxCodabar.Location = new System.Drawing.Point(216, 96);
            this.checkBoxCodabar.Name = "checkBoxCodabar";
            this.checkBoxCodabar.Size = new System.Drawing.Size(128, 24);
            this.checkBoxCodabar.TabIndex = 7;
            this.checkBoxCodabar.CheckedChanged += new System.EventHandler(this.checkBoxCodabar_CheckedChanged);
            //
            // SymbologyPane
            //
            this.Controls.Add(this.panelBack);
            this.MenuItemImage = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImage")));
            this.MenuItemImageGr = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImageGr")));
            this.Name = "SymbologyPane";
            this.Size = new System.Drawing.Size(376, 592);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.SymbologyPane_Layout);
            this.Controls.SetChildIndex(this.panelBack, 0);
            this.panelBack.ResumeLayout(false);
            this.panelBack.PerformLayout();
            this.panelPostal.ResumeLayout(false);
            this.groupBoxPostal.ResumeLayout(false);
            this.panel4StateCode.ResumeLayout(false);
            this.groupBox4StateCode.ResumeLayout(false);
            this.panelStacked.ResumeLayout(false);
            this.groupBoxStacked.ResumeLayout(false);
            this.groupBoxStacked.PerformLayout();
            this.panel2D.ResumeLayout(false);
            this.groupBox2D.ResumeLayout(false);
            this.panelAlgorithm.ResumeLayout(false);
            this.groupBoxAlgorithm.ResumeLayout(false);
            this.panel1D.ResumeLayout(false);
            this.groupBox1D.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
        /// <summary>
        /// Binds every control to its parameter in four groups: 2D, 1D, stacked and postal. Each
        /// lookup is cast and recorded in mContentParameters; it then either hides its control or
        /// shows it with the current value and subscribes its ValueChanged handler. Afterwards the
        /// method sizes the pane, clears initializing, forces autodiscrimination on and may switch
        /// 1D on. It then binds the orientation box and finally hooks the Show/State dependencies.
        /// </summary>
        private void InitControlValues()	
		{
            // Emptied first so the list reflects only this binding; absent parameters are still
            // added as null entries, and both dependency loops skip them.
            mContentParameters.Clear();
            // Must be set before any Checked assignment below, or each one would raise
            // CheckedChanged and write the value straight back to its parameter.
            initializing = true;
            // The direct cast lets a missing entry through as null but throws InvalidCastException
            // if the object at the path has another type.
            autoDiscriminationParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[autoDiscriminationPathId];
            oneDBarcodeEnabledParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[oneDBarcodeEnabledPathId];
            // Tracks whether the current group has at least one present parameter; it is assigned
            // to the group's panel and reset before the next group, so a group with nothing to
            // show disappears entirely.
            bool someThingDisplayed = false;
            dataMatrixEnabledParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[dataMatrixEnabledPathId];
            mContentParameters.Add(dataMatrixEnabledParameter);
            // A missing parameter hides only its own checkbox; the group stays visible if a
            // sibling is present.
            if (this.dataMatrixEnabledParameter == null)
            {
                this.checkBoxDataMatrix.Visible = false;
                Debug.print(this, 2, "DataMatrix enable parameter not present");
            }
            else
            {
                someThingDisplayed = true;
                this.checkBoxDataMatrix.Visible = true;
                // Assigned while initializing is true, so the box mirrors the setup without
                // checkBoxDataMatrix_CheckedChanged writing anything back.
                this.checkBoxDataMatrix.Checked = this.dataMatrixEnabledParameter.Value;
                // Setup-to-control direction; the control-to-setup direction is the designer-wired
                // CheckedChanged handler. A CheckBox raises CheckedChanged only when its value
                // actually changes, which keeps an echo from looping.
                dataMatrixEnabledParameter.ValueChanged += new ParameterValueChangedHandler(this.dataMatrixEnabledParameter_ValueChanged);
                
            }
            qrCodeEnabledParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[qrCodeEnabledPathId];
            mContentParameters.Add(qrCodeEnabledParameter);

            if (this.qrCodeEnabledParameter == null)
            {
                this.checkBoxQRCode.Visible = false;
                Debug.print(this, 2, "QR enable parameter not present");
            }
            else
            {
                someThingDisplayed = true;
                this.checkBoxQRCode.Visible = true;
                this.checkBoxQRCode.Checked = this.qrCodeEnabledParameter.Value;
                this.qrCodeEnabledParameter.ValueChanged += new ParameterValueChangedHandler(this.qrCodeEnabledParameter_ValueChanged);
            }
            // The enumeration controls the algorithm panel rather than a checkbox, but it still
            // counts toward the 2D group's visibility.
            usageTypeParameter = (EnumerationParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[usageTypePathId];
            mContentParameters.Add(usageTypeParameter);
            if (this.usageTypeParameter == null)
            {
                this.panelAlgorithm.Visible = false;
                Debug.print(this, 3, "UsageTypeParameter not present for setup");
            }
            else
            {
                someThingDisplayed = true;
                this.panelAlgorithm.Visible = true;
                // Each radio button is shown only when the enumeration offers that item name, so a
                // setup listing only "IDQuick" shows a single button.
                radioButtonIDMax.Visible = usageTypeParameter.Items2Val.Contains("IDMax");
                radioButtonIDQuick.Visible = usageTypeParameter.Items2Val.Contains("IDQuick");
                // ValueDescription is the current item name: "IDMax" or "IDQuick" checks the
                // matching button, and the radio group clears the other; any other name clears
                // both buttons.
                switch (usageTypeParameter.ValueDescription)
                {
                    case "IDMax":
                        radioButtonIDMax.Checked = true;
                        break;
                    case "IDQuick":
                        radioButtonIDQuick.Checked = true;
                        break;
                    default:
                        radioButtonIDMax.Checked = radioButtonIDQuick.Checked = false;
                        break;
                }

                // The inner algorithm group box depends on a separate "/Info/DeviceID" entry. If
                // that entry is absent, the box is hidden. If it is present, the box is visible
                // only when its string value equals "14" exactly, even though the surrounding
                // panelAlgorithm is shown.
                if (mManager.SetupContainer.MainSetup.ContentDataObjects["/Info/DeviceID"] == null)
                    groupBoxAlgorithm.Visible = false;
                else
                {
                    if (!mManager.SetupContainer.MainSetup.ContentDataObjects["/Info/DeviceID"].ValueString.Equals("14"))
                        groupBoxAlgorithm.Visible = false;
                    else
                        groupBoxAlgorithm.Visible = true;
                }
                // Keeps the radio buttons in step with later setup changes through
                // usageTypeParameter_ValueChanged, which repeats the switch above.
                usageTypeParameter.ValueChanged += new ParameterValueChangedHandler(this.usageTypeParameter_ValueChanged);
            }
            // Not added to mContentParameters, unlike the others, and a missing entry leaves
            // groupBoxAlgorithm's Enabled state as it was.
            enabledLicensesParameter = (DisplayParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[enabledLicensesPathId];
            
            if (this.enabledLicensesParameter != null)
            {
                // Regex.Match with this literal pattern acts as a substring test: a value such as
                // "A,DPM_IDMax,B" enables the group and "A,B" disables it; Regex.Match throws on a
                // null input, so Value must be non-null.
                if (Regex.Match(enabledLicensesParameter.Value, "DPM_IDMax").Success)
                {
                    groupBoxAlgorithm.Enabled = true;
                }
                else
                {
                    groupBoxAlgorithm.Enabled = false;
                }
                this.enabledLicensesParameter.ValueChanged += new ParameterValueChangedHandler(this.enabledLicensesParameter_ValueChanged);
            }
            // panel2D shows if DataMatrix, QR or the algorithm enumeration exists; the license
            // check above does not count toward it.
            this.panel2D.Visible = someThingDisplayed;
            // Reset so the 1D group starts with nothing found.
            someThingDisplayed = false;
            code128EnabledParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[code128EnabledPathId];
            mContentParameters.Add(code128EnabledParameter);
            if (this.code128EnabledParameter == null)
            {
                this.checkBoxCode128.Visible = false;
                Debug.print(this, 2, "Code 128 enable parameter not present");
            }
            else
            {
                someThingDisplayed = true;
                this.checkBoxCode128.Visible = true;
                this.checkBoxCode128.Checked = this.code128EnabledParameter.Value;
                this.code128EnabledParameter.ValueChanged += new ParameterValueChangedHandler(this.code128EnabledParameter_ValueChanged);
            }
            code39EnabledParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[code39EnabledPathId];
            mContentParameters.Add(code39EnabledParameter);
            if (this.code39EnabledParameter == null)
            {
                this.checkBoxCode39.Visible = false;
                Debug.print(this, 2, "Code 39 enable parameter not present");
            }
            else
            {
                someThingDisplayed = true;
                this.checkBoxCode39.Visible = true;
                this.checkBoxCode39.Checked = this.code39EnabledParameter.Value;
                this.code39EnabledParameter.ValueChanged += new ParameterValueChangedHandler(this.code39EnabledParameter_ValueChanged);
            }
            interleaved2of5EnabledParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[interleaved2of5EnabledPathId];
            mContentParameters.Add(interleaved2of5EnabledParameter);
            if (this.interleaved2of5EnabledParameter == null)
            {
                this.checkBoxInterleaved2of5.Visible = false;
                Debug.print(this, 2, "nterleaved 2 of 5 section enable parameter not present");
            }
            else
            {
                someThingDisplayed = true;
                this.checkBoxInterleaved2of5.Visible = true;
                this.checkBoxInterleaved2of5.Checked = this.interleaved2of5EnabledParameter.Value;
                this.interleaved2of5EnabledParameter.ValueChanged += new ParameterValueChangedHandler(this.interleaved2of5EnabledParameter_ValueChanged);
            }
            pharmacodeEnabledParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[pharmacodeEnabledPathId];
            mContentParameters.Add(pharmacodeEnabledParameter);
            if (this.pharmacodeEnabledParameter == null)
            {
                this.checkBoxPharmacode.Visible = false;
                Debug.print(this, 2, "Pharmacode enable parameter not present");
            }
            else
            {
                someThingDisplayed = true;
                this.checkBoxPharmacode.Visible = true;
                this.checkBoxPharmacode.Checked = this.pharmacodeEnabledParameter.Value;
                this.pharmacodeEnabledParameter.ValueChanged += new ParameterValueChangedHandler(this.pharmacodeEnabledParameter_ValueChanged);
            }
            upcCodeEnabledParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[upcCodeEnabledPathId];
            mContentParameters.Add(upcCodeEnabledParameter);
            if (this.upcCodeEnabledParameter == null)
            {
                this.checkBoxUPCCode.Visible = false;
                Debug.print(this, 2, "UPC enable parameter not present");
            }
            else
            {
                someThingDisplayed = true;
                this.checkBoxUPCCode.Visible = true;
                this.checkBoxUPCCode.Checked = this.upcCodeEnabledParameter.Value;
                this.upcCodeEnabledParameter.ValueChanged += new ParameterValueChangedHandler(this.upcCodeEnabledParameter_ValueChanged);
            }
            code93EnabledParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[code93EnabledPathId];
            mContentParameters.Add(code93EnabledParameter);
            if (this.code93EnabledParameter == null)
            {
                this.checkBoxCode93.Visible = false;
                Debug.print(this, 2, "Code 93 enable parameter not present");
            }
            else
            {
                someThingDisplayed = true;
                this.checkBoxCode93.Visible = true;
                this.checkBoxCode93.Checked = this.code93EnabledParameter.Value;
                this.code93EnabledParameter.ValueChanged += new ParameterValueChangedHandler(this.code93EnabledParameter_ValueChanged);
            }
            codabarEnabledParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[codabarEnabledPathId];
            mContentParameters.Add(codabarEnabledParameter);
            if (this.codabarEnabledParameter == null)
            {
                this.checkBoxCodabar.Visible = false;
                Debug.print(this, 2, "Codabar enable parameter not present");
            }
            else
            {
                someThingDisplayed = true;
                this.checkBoxCodabar.Visible = true;
                this.checkBoxCodabar.Checked = this.codabarEnabledParameter.Value;
                this.codabarEnabledParameter.ValueChanged += new ParameterValueChangedHandler(this.codabarEnabledParameter_ValueChanged);
            }
            // panel1D shows when any of the seven linear symbology parameters exists.
            this.panel1D.Visible = someThingDisplayed;
            someThingDisplayed = false;
            // Stacked group: PDF417, MicroPDF417, RSS and EAN.UCC composite.
            pdf417EnabledParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[pdf417EnabledPathId];
            mContentParameters.Add(pdf417EnabledParameter);
            if (this.pdf417EnabledParameter == null)
            {
                this.checkBoxPDF417.Visible = false;
                Debug.print(this, 2, "pdf417EnabledParameter not present");
            }
            else
            {
                someThingDisplayed = true;
                this.checkBoxPDF417.Visible = true;
                this.checkBoxPDF417.Checked = this.pdf417EnabledParameter.Value;
                this.pdf417EnabledParameter.ValueChanged += new ParameterValueChangedHandler(this.pdf417EnabledParameter_ValueChanged);
            }
            microPDF417EnabledParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[microPDF417EnabledPathId];
            mContentParameters.Add(microPDF417EnabledParameter);
            if (this.microPDF417EnabledParameter == null)
            {
                this.checkBoxMicroPDF417.Visible = false;
                Debug.print(this, 2, "microPDF417EnabledParameter not present");
            }
            else
            {
                someThingDisplayed = true;
                this.checkBoxMicroPDF417.Visible = true;
                this.checkBoxMicroPDF417.Checked = this.microPDF417EnabledParameter.Value;
                this.microPDF417EnabledParameter.ValueChanged += new ParameterValueChangedHandler(this.microPDF417EnabledParameter_ValueChanged);
            }
            rssEnabledParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[rssEnabledPathId];
            mContentParameters.Add(rssEnabledParameter);
            if (this.rssEnabledParameter == null)
            {
                this.checkBoxRSS.Visible = false;
                Debug.print(this, 2, "rssEnabledParameter not present");
            }
            else
            {
                someThingDisplayed = true;
                this.checkBoxRSS.Visible = true;
                this.checkBoxRSS.Checked = this.rssEnabledParameter.Value;
                this.rssEnabledParameter.ValueChanged += new ParameterValueChangedHandler(this.rssEnabledParameter_ValueChanged);
            }
            eanUccCompositeEnabledParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[eanUccCompositeEnabledPathId];
            mContentParameters.Add(eanUccCompositeEnabledParameter);
            if (this.eanUccCompositeEnabledParameter == null)
            {
                this.checkBoxEANUCCComposite.Visible = false;
                Debug.print(this, 2, "eanUccCompositeEnabledParameter not present");
            }
            else
            {
                someThingDisplayed = true;
                this.checkBoxEANUCCComposite.Visible = true;
                this.checkBoxEANUCCComposite.Checked = this.eanUccCompositeEnabledParameter.Value;
                this.eanUccCompositeEnabledParameter.ValueChanged += new ParameterValueChangedHandler(this.eanUccCompositeEnabledParameter_ValueChanged);
            }
            // panelStacked hides only when all four stacked parameters are missing.
            panelStacked.Visible = someThingDisplayed;
            someThingDisplayed = false;
            // Postal group: POSTNET and PLANET sit directly in groupBoxPostal, while the
            // four-state boxes are nested inside panel4StateCode.
            postnetEnabledParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[postnetEnabledPathId];
            mContentParameters.Add(postnetEnabledParameter);
            if (this.postnetEnabledParameter == null)
            {
                this.checkBoxPostnet.Visible = false;
                Debug.print(this, 2, "postnetEnabledParameter not present");
            }
            else
            {
                someThingDisplayed = true;
                this.checkBoxPostnet.Visible = true;
                this.checkBoxPostnet.Checked = this.postnetEnabledParameter.Value;
                this.postnetEnabledParameter.ValueChanged += new ParameterValueChangedHandler(this.postnetEnabledParameter_ValueChanged);
            }
            planetEnabledParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[planetEnabledPathId];
            mContentParameters.Add(planetEnabledParameter);
            if (this.planetEnabledParameter == null)
            {
                this.checkBoxPlanet.Visible = false;
                Debug.print(this, 2, "planetEnabledParameter not present");
            }
            else
            {
                someThingDisplayed = true;
                this.checkBoxPlanet.Visible = true;
                this.checkBoxPlanet.Checked = this.planetEnabledParameter.Value;
                this.planetEnabledParameter.ValueChanged += new ParameterValueChangedHandler(this.planetEnabledParameter_ValueChanged);
            }
            // Separate flag for the nested four-state subgroup; each four-state parameter also
            // sets someThingDisplayed, so the postal panel appears even when only four-state
            // parameters exist and POSTNET and PLANET are missing.
            bool fourStatedCode = false;
            japanPostEnabledParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[japanPostEnabledPathId];
            mContentParameters.Add(japanPostEnabledParameter);
            if (this.japanPostEnabledParameter == null)
            {
                this.checkBoxJapanPost.Visible = false;
                Debug.print(this, 2, "japanPostEnabledParameter not present");
            }
            else
            {
                fourStatedCode = true;
                someThingDisplayed = true;
                this.checkBoxJapanPost.Visible = true;
                this.checkBoxJapanPost.Checked = this.japanPostEnabledParameter.Value;
                this.japanPostEnabledParameter.ValueChanged += new ParameterValueChangedHandler(this.japanPostEnabledParameter_ValueChanged);
            }
            
            australiaPostEnabledParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[australiaPostEnabledPathId];
            mContentParameters.Add(australiaPostEnabledParameter);
            if (this.australiaPostEnabledParameter == null)
            {
                this.checkBoxAustraliaPost.Visible = false;
                Debug.print(this, 2, "australiaPostEnabledParameter not present");
            }
            else
            {
                fourStatedCode = true;
                someThingDisplayed = true;
                this.checkBoxAustraliaPost.Visible = true;
                this.checkBoxAustraliaPost.Checked = this.australiaPostEnabledParameter.Value;
                this.australiaPostEnabledParameter.ValueChanged += new ParameterValueChangedHandler(this.australiaPostEnabledParameter_ValueChanged);
            }
            upuEnabledParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[upuEnabledPathId];
            mContentParameters.Add(upuEnabledParameter);
            if (this.upuEnabledParameter == null)
            {
                this.checkBoxUPU.Visible = false;
                Debug.print(this, 2, "upuEnabledParameter not present");
            }
            else
            {
                fourStatedCode = true;
                someThingDisplayed = true;
                this.checkBoxUPU.Visible = true;
                this.checkBoxUPU.Checked = this.upuEnabledParameter.Value;
                this.upuEnabledParameter.ValueChanged += new ParameterValueChangedHandler(this.upuEnabledParameter_ValueChanged);
            }
            uspsOneCodeEnabledParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[uspsOneCodeEnabledPathId];
            mContentParameters.Add(uspsOneCodeEnabledParameter);
            if (this.uspsOneCodeEnabledParameter == null)
            {
                this.checkBoxUSPSOneCode.Visible = false;
                Debug.print(this, 2, "uspsOneCodeEnabledParameter not present");
            }
            else
            {
                fourStatedCode = true;
                someThingDisplayed = true;
                this.checkBoxUSPSOneCode.Visible = true;
                this.checkBoxUSPSOneCode.Checked = this.uspsOneCodeEnabledParameter.Value;
                this.uspsOneCodeEnabledParameter.ValueChanged += new ParameterValueChangedHandler(this.uspsOneCodeEnabledParameter_ValueChanged);
            }
            // panel4StateCode sits inside groupBoxPostal, so it appears on screen only when
            // panelPostal does; with no four-state parameters it hides while POSTNET and PLANET
            // remain.
            panel4StateCode.Visible = fourStatedCode;
            panelPostal.Visible = someThingDisplayed;
            // Initial size taken from panelBack; SymbologyPane_Layout later recomputes it once the
            // panel is shifted down.
            this.Size = panelBack.Size;
            // Cleared before the parameter writes below; those writes touch parameters, not
            // checkboxes, so they do not depend on the flag.
            initializing = false;
            // Autodiscrimination is forced on every time the pane binds, without any user action.
            if (autoDiscriminationParameter != null)
            {
                autoDiscriminationParameter.Value = true;
            }
            // Boxes whose parameter is absent keep their previous Checked state; on a first bind
            // that is the unchecked designer default. Example: with only Codabar checked on the
            // setup the test is true and 1D is switched on; with nothing checked the 1D parameter
            // is left unchanged.
            if (oneDBarcodeEnabledParameter != null)
            {
                if (
                    checkBoxCode128.Checked ||
                    checkBoxCode39.Checked ||
                    checkBoxInterleaved2of5.Checked ||
                    checkBoxPharmacode.Checked ||
                    checkBoxUPCCode.Checked ||
                    checkBoxCode93.Checked ||
                    checkBoxCodabar.Checked ||
                    checkBoxPDF417.Checked ||
                    checkBoxMicroPDF417.Checked ||
                    checkBoxRSS.Checked ||
                    checkBoxEANUCCComposite.Checked ||
                    checkBoxPostnet.Checked ||
                    checkBoxPlanet.Checked ||
                    checkBoxJapanPost.Checked ||
                    checkBoxAustraliaPost.Checked ||
                    checkBoxUPU.Checked ||
                    checkBoxUSPSOneCode.Checked)
                {
                    // This branch only ever writes true; no path in this class writes false to the
                    // 1D switch.
                    oneDBarcodeEnabledParameter.Value = true;
                }
            }

            //Symbology training
            orientation1DParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[orientation1DPathId];
            // Added to mContentParameters so its Show and State expressions are watched like the
            // others.
            mContentParameters.Add(orientation1DParameter);
            if (this.orientation1DParameter == null)
            {
                checkBoxOrientation1D.Visible = false;
                Debug.print(this, 3, "orientation1DParameter not present for Setup");
            }
            else
            {
                checkBoxOrientation1D.Visible = true;
                // Assigned after initializing was cleared, and
                // checkBoxOrientation1D_CheckedChanged has no initializing test, so a change here
                // is written back to orientation1DParameter with the value it already holds.
                checkBoxOrientation1D.Checked = this.orientation1DParameter.Value;
                this.orientation1DParameter.ValueChanged += new ParameterValueChangedHandler(this.orientation1DParameter_ValueChanged);
            }
            // Must come last: it reads every parameter field, and its final call overrides the
            // Visible values set above with the results of the Show expressions.
            SubscribeDependentParams();
        }
        /// <summary>
        /// For each bound parameter, collects the parameters that its Show and State expressions
        /// refer to and subscribes paramToSubscribe_ValueChanged to each of them. It then runs that
        /// handler once, so the initial Visible and Enabled states come from the expressions.
        /// </summary>
        private void SubscribeDependentParams()
        {
            foreach (ContentParameter paramToSubscribe in mContentParameters)
            {
                // Null entries stand for absent parameters and have no expressions to inspect.
                if (paramToSubscribe != null)
                {
                    // A fresh collection per parameter, so a dependency shared by several
                    // parameters receives one subscription per dependent parameter and the handler
                    // then runs that many times per change; each run gives the same result.
                    ContentParameterCollection dependsOn = new ContentParameterCollection();
                    // Show and State feed the same collection, and dependsOn is then iterated as
                    // the set of parameters to watch.
                    mManager.ExpressionDependsOn(paramToSubscribe.Show, paramToSubscribe, dependsOn);
                    mManager.ExpressionDependsOn(paramToSubscribe.State, paramToSubscribe, dependsOn);
                    // ToArray gives a snapshot, so the loop does not enumerate the collection
                    // itself.
                    foreach (ContentParameter subParam in dependsOn.ToArray())
                    {
                        // Entries that come back null are skipped.
                        if (subParam != null)
                        {
                            subParam.ValueChanged += new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
                        }
                    }
                }
            }
            // Invoked directly with this pane as sender; the handler ignores both arguments.
            paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
        }
        /// <summary>
        /// Detaches the setup-to-control handlers attached by InitControlValues, using the same
        /// null tests, then removes the dependency subscriptions.
        /// </summary>
        private void UnInitControlValues()
		{
            if (this.dataMatrixEnabledParameter != null)
            {
                // Removing a delegate built from the same method and target removes one matching
                // subscription; removing one that was never added does nothing.
                this.dataMatrixEnabledParameter.ValueChanged -= new ParameterValueChangedHandler(this.dataMatrixEnabledParameter_ValueChanged);
            }
            if (this.qrCodeEnabledParameter != null)
            {
                this.qrCodeEnabledParameter.ValueChanged -= new ParameterValueChangedHandler(this.qrCodeEnabledParameter_ValueChanged);
            }
            if (this.usageTypeParameter != null)
            {
                this.usageTypeParameter.ValueChanged -= new ParameterValueChangedHandler(this.usageTypeParameter_ValueChanged);
            }
            if (this.code128EnabledParameter != null)
            {
                this.code128EnabledParameter.ValueChanged -= new ParameterValueChangedHandler(this.code128EnabledParameter_ValueChanged);
            }
            if (this.code39EnabledParameter != null)
            {
                this.code39EnabledParameter.ValueChanged -= new ParameterValueChangedHandler(this.code39EnabledParameter_ValueChanged);
            }
            if (this.interleaved2of5EnabledParameter != null)
            {
                this.interleaved2of5EnabledParameter.ValueChanged -= new ParameterValueChangedHandler(this.interleaved2of5EnabledParameter_ValueChanged);
            }
            if (this.pharmacodeEnabledParameter != null)
            {
                this.pharmacodeEnabledParameter.ValueChanged -= new ParameterValueChangedHandler(this.pharmacodeEnabledParameter_ValueChanged);
            }
            if (this.upcCodeEnabledParameter != null)
            {
                this.upcCodeEnabledParameter.ValueChanged -= new ParameterValueChangedHandler(this.upcCodeEnabledParameter_ValueChanged);
            }
            if (this.code93EnabledParameter != null)
            {
                this.code93EnabledParameter.ValueChanged -= new ParameterValueChangedHandler(this.code93EnabledParameter_ValueChanged);
            }
            if (this.codabarEnabledParameter != null)
            {
                this.codabarEnabledParameter.ValueChanged -= new ParameterValueChangedHandler(this.codabarEnabledParameter_ValueChanged);
            }
            if (this.pdf417EnabledParameter != null)
            {
                this.pdf417EnabledParameter.ValueChanged -= new ParameterValueChangedHandler(this.pdf417EnabledParameter_ValueChanged);
            }
            if (this.microPDF417EnabledParameter != null)
            {
                this.microPDF417EnabledParameter.ValueChanged -= new ParameterValueChangedHandler(this.microPDF417EnabledParameter_ValueChanged);
            }          
            if (this.rssEnabledParameter != null)
            {
                this.rssEnabledParameter.ValueChanged -= new ParameterValueChangedHandler(this.rssEnabledParameter_ValueChanged);
            }
            if (this.eanUccCompositeEnabledParameter != null)
            {
                this.eanUccCompositeEnabledParameter.ValueChanged -= new ParameterValueChangedHandler(this.eanUccCompositeEnabledParameter_ValueChanged);
            }
            if (this.postnetEnabledParameter != null)
            {
                this.postnetEnabledParameter.ValueChanged -= new ParameterValueChangedHandler(this.postnetEnabledParameter_ValueChanged);
            }
            if (this.planetEnabledParameter != null)
            {
                this.planetEnabledParameter.ValueChanged -= new ParameterValueChangedHandler(this.planetEnabledParameter_ValueChanged);
            }
            if (this.japanPostEnabledParameter != null)
            {
                this.japanPostEnabledParameter.ValueChanged -= new ParameterValueChangedHandler(this.japanPostEnabledParameter_ValueChanged);
            }
            if (this.australiaPostEnabledParameter != null)
            {
                this.australiaPostEnabledParameter.ValueChanged -= new ParameterValueChangedHandler(this.australiaPostEnabledParameter_ValueChanged);
            }
            if (this.upuEnabledParameter != null)
            {
                this.upuEnabledParameter.ValueChanged -= new ParameterValueChangedHandler(this.upuEnabledParameter_ValueChanged);
            }
            if (this.uspsOneCodeEnabledParameter != null)
            {
                this.uspsOneCodeEnabledParameter.ValueChanged -= new ParameterValueChangedHandler(this.uspsOneCodeEnabledParameter_ValueChanged);
            }
            if (this.orientation1DParameter != null)
            {
                this.orientation1DParameter.ValueChanged -= new ParameterValueChangedHandler(this.orientation1DParameter_ValueChanged);
            }
            // Relies on mContentParameters still holding the list from the last InitControlValues.
            UnSubscribeDependentParams();
        }
        /// <summary>
        /// Recomputes each parameter's dependency list the same way as SubscribeDependentParams and
        /// removes one handler per entry. Duplicate subscriptions are therefore removed one for
        /// one, as long as the Show and State expressions still name the same parameters.
        /// </summary>
        private void UnSubscribeDependentParams()
        {
            foreach (ContentParameter paramToSubscribe in mContentParameters)
            {
                if (paramToSubscribe != null)
                {
                    ContentParameterCollection dependsOn = new ContentParameterCollection();
                    mManager.ExpressionDependsOn(paramToSubscribe.Show, paramToSubscribe, dependsOn);
                    mManager.ExpressionDependsOn(paramToSubscribe.State, paramToSubscribe, dependsOn);
                    foreach (ContentParameter subParam in dependsOn.ToArray())
                    {
                        if (subParam != null)
                        {
                            subParam.ValueChanged -= new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Runs on every layout pass: it moves panelBack to the vertical offset returned by
        /// GetTitleBottom, then sets the pane's Size from the right and bottom values measured over
        /// the pane itself.
        /// </summary>
        private void SymbologyPane_Layout(object sender, LayoutEventArgs e)
		{
			int lowestValue=GetLargestBottomValue(this.panelBack);
			int mostRightValue=GetLargestRightValue(this.panelBack);
			int top;
			
			top=GetTitleBottom();
			
			// adjust the panel to be lower
			panelBack.Location = new Point(0, top);	

			// compute the new size
			lowestValue=GetLargestBottomValue(this);
			// Measured over the pane after the move, so the new size already includes the top
			// offset of panelBack.
			mostRightValue=GetLargestRightValue(this);
			this.Size=new Size(mostRightValue,lowestValue);
		}
        /// <summary>
        /// Setup-to-control mirror for DataMatrix. If the value differs from the box, setting
        /// Checked raises CheckedChanged, whose handler writes the same value back, forces
        /// autodiscrimination on and calls TurnOn1D. The IsDisposed test covers events that arrive
        /// after the pane is disposed, since the subscription lasts until UnInitControlValues runs.
        /// </summary>
        private void dataMatrixEnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (!this.IsDisposed)
            {
                this.checkBoxDataMatrix.Checked = dataMatrixEnabledParameter.Value;
            }
        }
        /// <summary>
        /// Same pattern as the DataMatrix mirror, for QR.
        /// </summary>
        private void qrCodeEnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (!this.IsDisposed)
            {
                this.checkBoxQRCode.Checked = qrCodeEnabledParameter.Value;
            }
        }
        /// <summary>
        /// Repeats the initial switch for later setup changes; unlike the checkbox mirrors it has
        /// no IsDisposed test. Checking a radio button here raises
        /// radioButtonAlgorithm_CheckedChanged, which writes back the value of the item just
        /// selected.
        /// </summary>
        private void usageTypeParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            switch (usageTypeParameter.ValueDescription)
            {
                case "IDMax":
                    radioButtonIDMax.Checked = true;
                    break;
                case "IDQuick":
                    radioButtonIDQuick.Checked = true;
                    break;
                default:
                    radioButtonIDMax.Checked = radioButtonIDQuick.Checked = false;
                    break;
            }
        }
        /// <summary>
        /// Mirrors Code 128; a changed value goes on through checkBoxCode128_CheckedChanged to
        /// TurnOn1D, so a setup-side enable of Code 128 also switches the 1D decoder on.
        /// </summary>
        private void code128EnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (!this.IsDisposed)
            {
                this.checkBoxCode128.Checked = code128EnabledParameter.Value;
            }
        }
        /// <summary>
        /// Mirrors Code 39 into its checkbox under the same IsDisposed test.
        /// </summary>
        private void code39EnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (!this.IsDisposed)
            {
                this.checkBoxCode39.Checked = code39EnabledParameter.Value;
            }
        }
        /// <summary>
        /// Mirrors Interleaved 2 of 5 into its checkbox.
        /// </summary>
        private void interleaved2of5EnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (!this.IsDisposed)
            {
                this.checkBoxInterleaved2of5.Checked = interleaved2of5EnabledParameter.Value;
            }
        }
        /// <summary>
        /// Mirrors Pharmacode; this symbology has no property dialog among the twelve in Dialogs.
        /// </summary>
        private void pharmacodeEnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (!this.IsDisposed)
            {
                this.checkBoxPharmacode.Checked = pharmacodeEnabledParameter.Value;
            }
        }
        /// <summary>
        /// Mirrors the UPC/EAN enable value.
        /// </summary>
        private void upcCodeEnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (!this.IsDisposed)
            {
                this.checkBoxUPCCode.Checked = upcCodeEnabledParameter.Value;
            }
        }
        /// <summary>
        /// Mirrors Code 93 into its checkbox.
        /// </summary>
        private void code93EnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (!this.IsDisposed)
            {
                this.checkBoxCode93.Checked = code93EnabledParameter.Value;
            }
        }
        /// <summary>
        /// Mirrors Codabar into its checkbox.
        /// </summary>
        private void codabarEnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (!this.IsDisposed)
            {
                this.checkBoxCodabar.Checked = codabarEnabledParameter.Value;
            }
        }
        /// <summary>
        /// Stacked-group mirror for PDF417.
        /// </summary>
        private void pdf417EnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (!this.IsDisposed)
            {
                this.checkBoxPDF417.Checked = pdf417EnabledParameter.Value;
            }
        }
        /// <summary>
        /// Stacked-group mirror for MicroPDF417.
        /// </summary>
        private void microPDF417EnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (!this.IsDisposed)
            {
                this.checkBoxMicroPDF417.Checked = microPDF417EnabledParameter.Value;
            }
        }

        /// <summary>
        /// Stacked-group mirror for RSS.
        /// </summary>
        private void rssEnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (!this.IsDisposed)
            {
                this.checkBoxRSS.Checked = rssEnabledParameter.Value;
            }
        }
        /// <summary>
        /// Stacked-group mirror for the EAN.UCC composite box.
        /// </summary>
        private void eanUccCompositeEnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (!this.IsDisposed)
            {
                this.checkBoxEANUCCComposite.Checked = eanUccCompositeEnabledParameter.Value;
            }
        }
        /// <summary>
        /// Postal-group mirror for POSTNET.
        /// </summary>
        private void postnetEnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (!this.IsDisposed)
            {
                this.checkBoxPostnet.Checked = postnetEnabledParameter.Value;
            }
        }
        /// <summary>
        /// Postal-group mirror for PLANET.
        /// </summary>
        private void planetEnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (!this.IsDisposed)
            {
                this.checkBoxPlanet.Checked = planetEnabledParameter.Value;
            }
        }
        /// <summary>
        /// First of the four four-state mirrors, same IsDisposed pattern.
        /// </summary>
        private void japanPostEnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (!this.IsDisposed)
            {
                this.checkBoxJapanPost.Checked = japanPostEnabledParameter.Value;
            }
        }
        /// <summary>
        /// Four-state mirror.
        /// </summary>
        private void australiaPostEnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (!this.IsDisposed)
            {
                this.checkBoxAustraliaPost.Checked = australiaPostEnabledParameter.Value;
            }
        }

        /// <summary>
        /// Four-state mirror.
        /// </summary>
        private void upuEnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (!this.IsDisposed)
            {
                this.checkBoxUPU.Checked = upuEnabledParameter.Value;
            }
        }
        /// <summary>
        /// Four-state mirror; like the others, a changed value reaches TurnOn1D through the
        /// checkbox handler.
        /// </summary>
        private void uspsOneCodeEnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (!this.IsDisposed)
            {
                this.checkBoxUSPSOneCode.Checked = uspsOneCodeEnabledParameter.Value;
            }
        }
        /// <summary>
        /// Re-runs the license substring test from InitControlValues whenever the license string
        /// changes; it changes only Enabled, never the DeviceID-driven Visible state.
        /// </summary>
        private void enabledLicensesParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (Regex.Match(enabledLicensesParameter.Value, "DPM_IDMax").Success)
            {
                groupBoxAlgorithm.Enabled = true;
            }
            else
            {
                groupBoxAlgorithm.Enabled = false;
            }
        }
        /// <summary>
        /// Mirrors the training flag, without an IsDisposed test; setting Checked to a new value
        /// raises checkBoxOrientation1D_CheckedChanged, which writes the same value back.
        /// </summary>
        private void orientation1DParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            checkBoxOrientation1D.Checked = orientation1DParameter.Value;
        }
        #region Pane Overides

        /// <summary>
		/// This is the name that will be shown on the menu item that 
		/// controls the visibility of this pane as well as the initial Description 
		/// for the shortcut created when this pane is turned off
		/// </summary>
		[Browsable(true),
		 Description("This is the name of the pane as it shold appear in the applications menu"),
		 Category("Appearance")]
		public override string MenuItemName
		{
			// Returns the localized name cached by the constructor or by the last SetLanguage
			// call.
			get
			{
				return mMenuItemName;
			}
		}
        /// <summary>
        /// Stored flag with no effect inside this class beyond being read back by the getter.
        /// </summary>
        private bool mAdvanced = false;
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

		/// <summary>
		/// The core application logic for the Setup Tool 
		/// </summary>
		[Browsable(false),
		 ReadOnly(true),
		 Description("This object provides all the actual background funtionality of the Setup Tool.\n"+
			"It is analgous to the Model from the MVC pattern.")]
		public override ManagerBase Manager
		{
			get{return mManager;}
			// A non-null manager is stored and, when it has a setup container, bound at once; a
			// non-null manager without one is stored but left unbound. Assigning null unbinds the
			// current manager but keeps it in mManager, so the getter still returns it.
			set
			{
				if(value != null)
				{
					this.mManager = value;
					if(this.mManager.SetupContainer != null)
					{
						// Every non-null assignment with a setup container re-runs the full
						// binding, including the dependency subscriptions.
						InitControlValues();
					}
				}
                else if (mManager != null)
                {
                    UnInitControlValues();
                }
			}
		}

        /// <summary>
		/// Indicates other component the type of dock style that this pane is designed to use
		/// </summary>
		[Description("This is the dockstyle that the pane was designed to have"),
		 Category("Layout"),
		 Browsable(true)]
		public override DockStyle RecommendedDockStyle
		{
			get
			{
				// Recommends no docking, in keeping with the pane sizing itself in
				// SymbologyPane_Layout.
				return DockStyle.None;
			}
		}
        #endregion

        /// <summary>
        /// Runs whenever any watched dependency changes, and once at the end of
        /// SubscribeDependentParams. It ignores which parameter changed and re-evaluates all of
        /// them: for each bound parameter, Show decides the control's Visible and State decides its
        /// Enabled. The group panels keep the visibility that InitControlValues gave them.
        /// </summary>
        private void paramToSubscribe_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (dataMatrixEnabledParameter != null)
            {
                // Example: if the DataMatrix Show expression evaluates false after a dependency
                // changes, the box hides even though the parameter exists, while panel2D stays
                // visible.
                this.checkBoxDataMatrix.Visible = mManager.EvaluateExpression(dataMatrixEnabledParameter.Show, dataMatrixEnabledParameter);
                this.checkBoxDataMatrix.Enabled = mManager.EvaluateExpression(dataMatrixEnabledParameter.State, dataMatrixEnabledParameter);
            }
            if (qrCodeEnabledParameter != null)
            {
                this.checkBoxQRCode.Visible = mManager.EvaluateExpression(qrCodeEnabledParameter.Show, qrCodeEnabledParameter);
                this.checkBoxQRCode.Enabled = mManager.EvaluateExpression(qrCodeEnabledParameter.State, qrCodeEnabledParameter);
            }
            if (usageTypeParameter != null)
            {
                // Acts on panelAlgorithm only; groupBoxAlgorithm's DeviceID-driven Visible and
                // license-driven Enabled are left untouched.
                this.panelAlgorithm.Visible = mManager.EvaluateExpression(usageTypeParameter.Show, usageTypeParameter);
                this.panelAlgorithm.Enabled = mManager.EvaluateExpression(usageTypeParameter.State, usageTypeParameter);
            }
            if (code128EnabledParameter != null)
            {
                this.checkBoxCode128.Visible = mManager.EvaluateExpression(code128EnabledParameter.Show, code128EnabledParameter);
                this.checkBoxCode128.Enabled = mManager.EvaluateExpression(code128EnabledParameter.State, code128EnabledParameter);
            }
            if (code39EnabledParameter != null)
            {
                this.checkBoxCode39.Visible = mManager.EvaluateExpression(code39EnabledParameter.Show, code39EnabledParameter);
                this.checkBoxCode39.Enabled = mManager.EvaluateExpression(code39EnabledParameter.State, code39EnabledParameter);
            }
            if (interleaved2of5EnabledParameter != null)
            {
                this.checkBoxInterleaved2of5.Visible = mManager.EvaluateExpression(interleaved2of5EnabledParameter.Show, interleaved2of5EnabledParameter);
                this.checkBoxInterleaved2of5.Enabled = mManager.EvaluateExpression(interleaved2of5EnabledParameter.State, interleaved2of5EnabledParameter);
            }
            if (pharmacodeEnabledParameter != null)
            {
                this.checkBoxPharmacode.Visible = mManager.EvaluateExpression(pharmacodeEnabledParameter.Show, pharmacodeEnabledParameter);
                this.checkBoxPharmacode.Enabled = mManager.EvaluateExpression(pharmacodeEnabledParameter.State, pharmacodeEnabledParameter);
            }
            if (upcCodeEnabledParameter != null)
            {
                this.checkBoxUPCCode.Visible = mManager.EvaluateExpression(upcCodeEnabledParameter.Show, upcCodeEnabledParameter);
                this.checkBoxUPCCode.Enabled = mManager.EvaluateExpression(upcCodeEnabledParameter.State, upcCodeEnabledParameter);
            }
            if (code93EnabledParameter != null)
            {
                this.checkBoxCode93.Visible = mManager.EvaluateExpression(code93EnabledParameter.Show, code93EnabledParameter);
                this.checkBoxCode93.Enabled = mManager.EvaluateExpression(code93EnabledParameter.State, code93EnabledParameter);
            }
            if (codabarEnabledParameter != null)
            {
                this.checkBoxCodabar.Visible = mManager.EvaluateExpression(codabarEnabledParameter.Show, codabarEnabledParameter);
                this.checkBoxCodabar.Enabled = mManager.EvaluateExpression(codabarEnabledParameter.State, codabarEnabledParameter);
            }
            if (pdf417EnabledParameter != null)
            {
                this.checkBoxPDF417.Visible = mManager.EvaluateExpression(pdf417EnabledParameter.Show, pdf417EnabledParameter);
                this.checkBoxPDF417.Enabled = mManager.EvaluateExpression(pdf417EnabledParameter.State, pdf417EnabledParameter);
            }
            if (microPDF417EnabledParameter != null)
            {
                this.checkBoxMicroPDF417.Visible = mManager.EvaluateExpression(microPDF417EnabledParameter.Show, microPDF417EnabledParameter);
                this.checkBoxMicroPDF417.Enabled = mManager.EvaluateExpression(microPDF417EnabledParameter.State, microPDF417EnabledParameter);
            }
            if (rssEnabledParameter != null)
            {
                this.checkBoxRSS.Visible = mManager.EvaluateExpression(rssEnabledParameter.Show, rssEnabledParameter);
                this.checkBoxRSS.Enabled = mManager.EvaluateExpression(rssEnabledParameter.State, rssEnabledParameter);
            }
            if (eanUccCompositeEnabledParameter != null)
            {
                this.checkBoxEANUCCComposite.Visible = mManager.EvaluateExpression(eanUccCompositeEnabledParameter.Show, eanUccCompositeEnabledParameter);
                this.checkBoxEANUCCComposite.Enabled = mManager.EvaluateExpression(eanUccCompositeEnabledParameter.State, eanUccCompositeEnabledParameter);
            }
            if (postnetEnabledParameter != null)
            {
                this.checkBoxPostnet.Visible = mManager.EvaluateExpression(postnetEnabledParameter.Show, postnetEnabledParameter);
                this.checkBoxPostnet.Enabled = mManager.EvaluateExpression(postnetEnabledParameter.State, postnetEnabledParameter);
            }
            if (planetEnabledParameter != null)
            {
                this.checkBoxPlanet.Visible = mManager.EvaluateExpression(planetEnabledParameter.Show, planetEnabledParameter);
                this.checkBoxPlanet.Enabled = mManager.EvaluateExpression(planetEnabledParameter.State, planetEnabledParameter);
            }
            if (japanPostEnabledParameter != null)
            {
                this.checkBoxJapanPost.Visible = mManager.EvaluateExpression(japanPostEnabledParameter.Show, japanPostEnabledParameter);
                this.checkBoxJapanPost.Enabled = mManager.EvaluateExpression(japanPostEnabledParameter.State, japanPostEnabledParameter);
            }
            if (australiaPostEnabledParameter != null)
            {
                this.checkBoxAustraliaPost.Visible = mManager.EvaluateExpression(australiaPostEnabledParameter.Show, australiaPostEnabledParameter);
                this.checkBoxAustraliaPost.Enabled = mManager.EvaluateExpression(australiaPostEnabledParameter.State, australiaPostEnabledParameter);
            }
            if (upuEnabledParameter != null)
            {
                this.checkBoxUPU.Visible = mManager.EvaluateExpression(upuEnabledParameter.Show, upuEnabledParameter);
                this.checkBoxUPU.Enabled = mManager.EvaluateExpression(upuEnabledParameter.State, upuEnabledParameter);
            }
            if (uspsOneCodeEnabledParameter != null)
            {
                this.checkBoxUSPSOneCode.Visible = mManager.EvaluateExpression(uspsOneCodeEnabledParameter.Show, uspsOneCodeEnabledParameter);
                this.checkBoxUSPSOneCode.Enabled = mManager.EvaluateExpression(uspsOneCodeEnabledParameter.State, uspsOneCodeEnabledParameter);
            }
            if (orientation1DParameter != null)
            {
                this.checkBoxOrientation1D.Visible = mManager.EvaluateExpression(orientation1DParameter.Show, orientation1DParameter);
                this.checkBoxOrientation1D.Enabled = mManager.EvaluateExpression(orientation1DParameter.State, orientation1DParameter);
            }
        }
        /// <summary>
        /// Control-to-setup path for DataMatrix: ignored while initializing; otherwise
        /// autodiscrimination is forced on, the box state is written to the parameter and TurnOn1D
        /// re-checks the 1D boxes. DataMatrix is not among TurnOn1D's boxes, yet the call still
        /// switches 1D on if any of them is checked.
        /// </summary>
        private void checkBoxDataMatrix_CheckedChanged(object sender, EventArgs e)
        {
            if (initializing)
            {
                return;
            }
            // Written before the symbology value, so autodiscrimination is already on when the new
            // enable reaches the setup.
            if (autoDiscriminationParameter != null)
            {
                autoDiscriminationParameter.Value = true;
            }
            if (dataMatrixEnabledParameter != null)
            {
                dataMatrixEnabledParameter.Value = checkBoxDataMatrix.Checked;
            }
            TurnOn1D();
        }
        /// <summary>
        /// QR follows the same sequence as DataMatrix.
        /// </summary>
        private void checkBoxQRCode_CheckedChanged(object sender, EventArgs e)
        {
            if (initializing)
            {
                return;
            }
            if (autoDiscriminationParameter != null)
            {
                autoDiscriminationParameter.Value = true;
            }
            if (qrCodeEnabledParameter != null)
            {
                qrCodeEnabledParameter.Value = checkBoxQRCode.Checked;
            }
            TurnOn1D();
        }

        /// <summary>
        /// Code 128 change: clearing it does not turn the 1D decoder off, even when it was the last
        /// checked 1D box.
        /// </summary>
        private void checkBoxCode128_CheckedChanged(object sender, EventArgs e)
        {
            if (initializing)
            {
                return;
            }
            if (autoDiscriminationParameter != null)
            {
                autoDiscriminationParameter.Value = true;
            }
            if (code128EnabledParameter != null)
            {
                code128EnabledParameter.Value = checkBoxCode128.Checked;
            }
            TurnOn1D();
        }
        /// <summary>
        /// UPC/EAN change, same sequence of guard, autodiscrimination, write and TurnOn1D.
        /// </summary>
        private void checkBoxUPCCode_CheckedChanged(object sender, EventArgs e)
        {
            if (initializing)
            {
                return;
            }
            if (autoDiscriminationParameter != null)
            {
                autoDiscriminationParameter.Value = true;
            }
            if (upcCodeEnabledParameter != null)
            {
                upcCodeEnabledParameter.Value = checkBoxUPCCode.Checked;
            }
            TurnOn1D();
        }
        /// <summary>
        /// Code 39 change, same sequence.
        /// </summary>
        private void checkBoxCode39_CheckedChanged(object sender, EventArgs e)
        {
            if (initializing)
            {
                return;
            }
            if (autoDiscriminationParameter != null)
            {
                autoDiscriminationParameter.Value = true;
            }
            if (code39EnabledParameter != null)
            {
                code39EnabledParameter.Value = checkBoxCode39.Checked;
            }
            TurnOn1D();
        }

        /// <summary>
        /// Code 93 change, same sequence.
        /// </summary>
        private void checkBoxCode93_CheckedChanged(object sender, EventArgs e)
        {
            if (initializing)
            {
                return;
            }
            if (autoDiscriminationParameter != null)
            {
                autoDiscriminationParameter.Value = true;
            }
            if (code93EnabledParameter != null)
            {
                code93EnabledParameter.Value = checkBoxCode93.Checked;
            }
            TurnOn1D();
        }

        /// <summary>
        /// Interleaved 2 of 5 change, same sequence.
        /// </summary>
        private void checkBoxInterleaved2of5_CheckedChanged(object sender, EventArgs e)
        {
            if (initializing)
            {
                return;
            }
            if (autoDiscriminationParameter != null)
            {
                autoDiscriminationParameter.Value = true;
            }
            if (interleaved2of5EnabledParameter != null)
            {
                interleaved2of5EnabledParameter.Value = checkBoxInterleaved2of5.Checked;
            }
            TurnOn1D();
        }
        /// <summary>
        /// Raised by both radio buttons, including when one is unchecked as the other gets checked,
        /// so one switch can run this twice. Each run writes the item value for whichever button is
        /// checked at that moment; if neither is checked, nothing is written. It has no
        /// initializing test and relies on usageTypeParameter being non-null.
        /// </summary>
        private void radioButtonAlgorithm_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonIDMax.Checked && usageTypeParameter.Items2Val.Contains("IDMax"))
            {
                // The boxed map entry is unboxed with a direct int cast, so Items2Val must hold
                // int values for these names.
                usageTypeParameter.Value = (int)usageTypeParameter.Items2Val["IDMax"];
            }
            else if (radioButtonIDQuick.Checked && usageTypeParameter.Items2Val.Contains("IDQuick"))
            {
                usageTypeParameter.Value = (int)usageTypeParameter.Items2Val["IDQuick"];
            }

        }
        /// <summary>
        /// Writes the training flag directly, with no initializing or null test, so it relies on
        /// orientation1DParameter being present.
        /// </summary>
        private void checkBoxOrientation1D_CheckedChanged(object sender, EventArgs e)
        {
            orientation1DParameter.Value = checkBoxOrientation1D.Checked;
        }

        /// <summary>
        /// Codabar change, same sequence as the other symbology boxes.
        /// </summary>
        private void checkBoxCodabar_CheckedChanged(object sender, EventArgs e)
        {
            if (initializing)
            {
                return;
            }
            if (autoDiscriminationParameter != null)
            {
                autoDiscriminationParameter.Value = true;
            }
            if (codabarEnabledParameter != null)
            {
                codabarEnabledParameter.Value = checkBoxCodabar.Checked;
            }
            TurnOn1D();
        }
        /// <summary>
        /// Writes true to the 1D master switch when any of the seventeen linear, stacked or postal
        /// boxes is checked; DataMatrix, QR and the orientation box are not considered. Example:
        /// with only PLANET checked the test passes and 1D is switched on; with none checked
        /// nothing is written, so 1D keeps its current value. Hidden boxes take part with their
        /// last Checked state.
        /// </summary>
        private void TurnOn1D()
        {
            if (oneDBarcodeEnabledParameter != null)
            {
                if (checkBoxCode128.Checked ||
                    checkBoxCode39.Checked ||
                    checkBoxInterleaved2of5.Checked ||
                    checkBoxPharmacode.Checked ||
                    checkBoxUPCCode.Checked ||
                    checkBoxCode93.Checked ||
                    checkBoxCodabar.Checked ||
                    checkBoxPDF417.Checked ||
                    checkBoxMicroPDF417.Checked ||
                    checkBoxRSS.Checked ||
                    checkBoxEANUCCComposite.Checked ||
                    checkBoxPostnet.Checked ||
                    checkBoxPlanet.Checked ||
                    checkBoxJapanPost.Checked ||
                    checkBoxAustraliaPost.Checked ||
                    checkBoxUPU.Checked ||
                    checkBoxUSPSOneCode.Checked)
                {
                    oneDBarcodeEnabledParameter.Value = true;
                }
            }
        }
        /// <summary>
        /// Pharmacode change; Pharmacode is in TurnOn1D's list, so checking it alone is enough to
        /// switch 1D on.
        /// </summary>
        private void checkBoxPharmacode_CheckedChanged(object sender, EventArgs e)
        {
            if (initializing)
            {
                return;
            }
            if (autoDiscriminationParameter != null)
            {
                autoDiscriminationParameter.Value = true;
            }
            if (pharmacodeEnabledParameter != null)
            {
                pharmacodeEnabledParameter.Value = checkBoxPharmacode.Checked;
            }
            TurnOn1D();
        }
        /// <summary>
        /// PDF417 is a stacked symbology but is listed in TurnOn1D, so checking it also switches
        /// the 1D decoder on.
        /// </summary>
        private void checkBoxPDF417_CheckedChanged(object sender, EventArgs e)
        {
            if (initializing)
            {
                return;
            }
            if (autoDiscriminationParameter != null)
            {
                autoDiscriminationParameter.Value = true;
            }
            if (pdf417EnabledParameter != null)
            {
                pdf417EnabledParameter.Value = checkBoxPDF417.Checked;
            }
            TurnOn1D();
        }
        /// <summary>
        /// MicroPDF417 change, same sequence.
        /// </summary>
        private void checkBoxMicroPDF417_CheckedChanged(object sender, EventArgs e)
        {
            if (initializing)
            {
                return;
            }
            if (autoDiscriminationParameter != null)
            {
                autoDiscriminationParameter.Value = true;
            }
            if (microPDF417EnabledParameter != null)
            {
                microPDF417EnabledParameter.Value = checkBoxMicroPDF417.Checked;
            }
            TurnOn1D();
        }
        /// <summary>
        /// RSS change, same sequence.
        /// </summary>
        private void checkBoxRSS_CheckedChanged(object sender, EventArgs e)
        {
            if (initializing)
            {
                return;
            }
            if (autoDiscriminationParameter != null)
            {
                autoDiscriminationParameter.Value = true;
            }
            if (rssEnabledParameter != null)
            {
                rssEnabledParameter.Value = checkBoxRSS.Checked;
            }
            TurnOn1D();
        }
        /// <summary>
        /// EAN.UCC composite change, same sequence.
        /// </summary>
        private void checkBoxEANUCCComposite_CheckedChanged(object sender, EventArgs e)
        {
            if (initializing)
            {
                return;
            }
            if (autoDiscriminationParameter != null)
            {
                autoDiscriminationParameter.Value = true;
            }
            if (eanUccCompositeEnabledParameter != null)
            {
                eanUccCompositeEnabledParameter.Value = checkBoxEANUCCComposite.Checked;
            }
            TurnOn1D();
        }
        /// <summary>
        /// POSTNET change; postal boxes count toward TurnOn1D as well.
        /// </summary>
        private void checkBoxPostnet_CheckedChanged(object sender, EventArgs e)
        {
            if (initializing)
            {
                return;
            }
            if (autoDiscriminationParameter != null)
            {
                autoDiscriminationParameter.Value = true;
            }
            if (postnetEnabledParameter != null)
            {
                postnetEnabledParameter.Value = checkBoxPostnet.Checked;
            }
            TurnOn1D();
        }
        /// <summary>
        /// PLANET change, same sequence.
        /// </summary>
        private void checkBoxPlanet_CheckedChanged(object sender, EventArgs e)
        {
            if (initializing)
            {
                return;
            }
            if (autoDiscriminationParameter != null)
            {
                autoDiscriminationParameter.Value = true;
            }
            if (planetEnabledParameter != null)
            {
                planetEnabledParameter.Value = checkBoxPlanet.Checked;
            }
            TurnOn1D();
        }
        /// <summary>
        /// First of the four four-state box handlers, same sequence.
        /// </summary>
        private void checkBoxJapanPost_CheckedChanged(object sender, EventArgs e)
        {
            if (initializing)
            {
                return;
            }
            if (autoDiscriminationParameter != null)
            {
                autoDiscriminationParameter.Value = true;
            }
            if (japanPostEnabledParameter != null)
            {
                japanPostEnabledParameter.Value = checkBoxJapanPost.Checked;
            }
            TurnOn1D();
        }
        /// <summary>
        /// Four-state box change, same sequence.
        /// </summary>
        private void checkBoxAustraliaPost_CheckedChanged(object sender, EventArgs e)
        {
            if (initializing)
            {
                return;
            }
            if (autoDiscriminationParameter != null)
            {
                autoDiscriminationParameter.Value = true;
            }
            if (australiaPostEnabledParameter != null)
            {
                australiaPostEnabledParameter.Value = checkBoxAustraliaPost.Checked;
            }
            TurnOn1D();
        }
        /// <summary>
        /// Four-state box change, same sequence.
        /// </summary>
        private void checkBoxUPU_CheckedChanged(object sender, EventArgs e)
        {
            if (initializing)
            {
                return;
            }
            if (autoDiscriminationParameter != null)
            {
                autoDiscriminationParameter.Value = true;
            }
            if (upuEnabledParameter != null)
            {
                upuEnabledParameter.Value = checkBoxUPU.Checked;
            }
            TurnOn1D();
        }
        /// <summary>
        /// Last four-state box; its handler follows the same guard, autodiscrimination, write and
        /// TurnOn1D sequence as every symbology checkbox in this class.
        /// </summary>
        private void checkBoxUSPSOneCode_CheckedChanged(object sender, EventArgs e)
        {
            if (initializing)
            {
                return;
            }
            if (autoDiscriminationParameter != null)
            {
                autoDiscriminationParameter.Value = true;
            }
            if (uspsOneCodeEnabledParameter != null)
            {
                uspsOneCodeEnabledParameter.Value = checkBoxUSPSOneCode.Checked;
            }
            TurnOn1D();
        }
	}
}
