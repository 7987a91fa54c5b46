/*
 * Binds device settings, looked up by path in the manager's main setup, to check boxes, combo
 * boxes and a text box, and keeps both sides in step. Assigning a Manager runs Init. Init fetches
 * each parameter, hides the controls of any parameter it cannot find, fills the rest and
 * subscribes to their value changes. Assigning null runs UnInit, which detaches those handlers.
 * Control events write the user's choices into the parameters, and parameter events write new
 * values back into the controls. A shared handler re-evaluates each parameter's Show and State
 * expressions to decide visibility and enabling, and the Layout handler stacks the three section
 * panels.
 */
using System;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using Cognex.GalnoRia.DataMan.DataObjects;

using Cognex.GalnoRia.DataMan.Utils;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.UI.Resources;


namespace Cognex.GalnoRia.DataMan.UI.Panes
{
    /// <summary>
    /// Pane for read-result indicators, presentation mode and the no-read output string. It also
    /// owns four dialogs, registered in Dialogs under their display Text and listed in
    /// DialogNamesOrdered in a fixed order. mMenuItemName holds the localized pane name, which
    /// MenuItemName returns.
    /// </summary>
    public class SystemSettingsPane : Cognex.GalnoRia.DataMan.UI.Panes.PaneBase
    {
        ///Private GUI Member variables
        private string mMenuItemName;

        /// <summary>
        /// Root container for the three section panels. The Layout handler moves it below the title
        /// and resizes it to fit whichever children are placed.
        /// </summary>
        private System.Windows.Forms.Panel panelBack;
        private System.Windows.Forms.CheckBox checkBoxPresentationMode;
        private System.Windows.Forms.GroupBox groupBoxGoodReadIndicators;
        private System.Windows.Forms.ComboBox comboBoxGoodLEDColor;
        private System.Windows.Forms.ComboBox comboBoxGoodNumBeeps;
        private System.Windows.Forms.ComboBox comboBoxGoodBeepTone;
        private System.Windows.Forms.GroupBox groupBoxBadReadIndicators;
        private System.Windows.Forms.ComboBox comboBoxBadLedColor;
        private System.Windows.Forms.ComboBox comboBoxBadNumBeeps;
        private System.Windows.Forms.ComboBox comboBoxBadBeepTone;
        private System.Windows.Forms.Label labelGoodBeepTone;
        private System.Windows.Forms.Label labelGoodBeepNo;
        private System.Windows.Forms.Label labelGoodLedColor;
        private System.Windows.Forms.Label labelBadBeepTone;
        private System.Windows.Forms.Label labelBadBeepNo;
        private System.Windows.Forms.Label labelBadLedColor;

        /// <summary>
        /// Init shows this panel only when the presentation mode parameter exists. The Layout
        /// handler then uses its Visible state to decide whether panelAction starts at y 16 or y
        /// 88.
        /// </summary>
        private System.Windows.Forms.Panel panelPresentationMode;
        private System.Windows.Forms.Panel panelAction;
        /// <summary>
        /// Holds the validation failure and verification failure group boxes. The Layout handler
        /// always places it directly under panelAction.
        /// </summary>
        private System.Windows.Forms.Panel panelVVAction;
        private System.Windows.Forms.GroupBox groupBoxValidationFailureAction;
        private System.Windows.Forms.Label labelValidationLedColor;
        private System.Windows.Forms.Label labelValidationBeepNo;
        private System.Windows.Forms.Label labelValidationBeepTone;
        private System.Windows.Forms.ComboBox comboBoxValidationLedColor;
        private System.Windows.Forms.ComboBox comboBoxValidationBeepNo;
        private System.Windows.Forms.ComboBox comboBoxValidationBeepTone;
        private System.Windows.Forms.GroupBox groupBoxVerificationFailureAction;
        private System.Windows.Forms.Label labelVerificationLedColor;
        private System.Windows.Forms.Label labelVerificationBeepNo;
        private System.Windows.Forms.Label labelVerificationBeepTone;
        private System.Windows.Forms.ComboBox comboBoxVerificationLedColor;
        private System.Windows.Forms.ComboBox comboBoxVerificationBeepNo;
        private System.Windows.Forms.ComboBox comboBoxVerificationBeepTone;		

        /// <summary>
        /// Edits the error code text parameter. Typing does not update the parameter; the value is
        /// committed on Leave, on the Return key, or when the pane becomes hidden.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxNoRead;		
        private System.Windows.Forms.Label labelNoRead;
        /// <summary>
        /// Has no label of its own and sits in the good-read group. When its parameter exists, it
        /// alone is enough to keep that group visible.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxEnableVibration;
        private GroupBox groupBoxPresentationMode;

        /// <summary>
        /// Backing store for the Advanced property.
        /// </summary>
        private bool mAdvanced;

        /// Private Manager Member variables
        private BooleanParameter 
            presentationModeParameter;
        /// <summary>
        /// This path and each path below is a key into the main setup's ContentDataObjects, looked
        /// up in Init. When a lookup returns null, that setting is treated as absent on the device
        /// and its controls are hidden.
        /// </summary>
        private string 
            presentationModePathId = "/Communication/Interfaces/Input/Presentation mode";

        /// <summary>
        /// The inclusive Min..Max range of this integer parameter becomes the item list of
        /// comboBoxGoodNumBeeps, one boxed int per value.
        /// </summary>
        private IntegerParameter 
            goodBeepNumParameter;
        private string 
            goodReadBeepNumberPathId = "/Communication/Interfaces/Output/Good read/Number of beeps";

        private IntegerParameter 
            badBeepNumParameter;
        private string 
            badReadBeepNumberPathId = "/Communication/Interfaces/Output/Bad read/Number of beeps";

        /// <summary>
        /// Enumeration parameters are shown through localized items. ItemLocalizedToVal turns a
        /// selected item into the stored int, and Val2ItemLocalized turns the stored int back into
        /// the item to select.
        /// </summary>
        private EnumerationParameter 
            goodBeepToneParameter;
        private string 
            goodReadBeepTonePathId = "/Communication/Interfaces/Output/Good read/Beep tone";

        private EnumerationParameter 
            goodColorParameter;
        private string 
            goodReadLedColorPathId = "/Communication/Interfaces/Output/Good read/LED color action";

        /// <summary>
        /// Bound to checkBoxEnableVibration in both directions.
        /// </summary>
        private BooleanParameter 
            goodVibrationParameter;
        private string goodVibrationPathId = "/Communication/Interfaces/Output/Good read/Vibrator enabled";

		
        private EnumerationParameter 
            badBeepToneParameter;
        private string 
            badReadBeepTonePathId = "/Communication/Interfaces/Output/Bad read/Beep tone";

        private EnumerationParameter 
            badColorParameter;
        private string 
            badReadLedColorPathId = "/Communication/Interfaces/Output/Bad read/LED color action";

        private IntegerParameter
            validationBeepNumParameter;
        private string
            validationBeepNumberPathId = "/Communication/Interfaces/Output/Validation failure/Number of beeps";

        private EnumerationParameter
            validationBeepToneParameter;
        private string
            validationBeepTonePathId = "/Communication/Interfaces/Output/Validation failure/Beep tone";

        private EnumerationParameter
            validationColorParameter;
        private string
            validationLedColorPathId = "/Communication/Interfaces/Output/Validation failure/LED color action";

        private IntegerParameter
            verificationBeepNumParameter;
        private string
            verificationBeepNumberPathId = "/Communication/Interfaces/Output/Verification failure/Number of beeps";

        private EnumerationParameter
            verificationBeepToneParameter;
        private string
            verificationBeepTonePathId = "/Communication/Interfaces/Output/Verification failure/Beep tone";

        private EnumerationParameter
            verificationColorParameter;
        private string
            verificationLedColorPathId = "/Communication/Interfaces/Output/Verification failure/LED color action";

        /// <summary>
        /// Text shown in textBoxNoRead. Its Length becomes the text box's MaxLength in Init.
        /// </summary>
        private TextParameter 
            errorCodeParameter;
        private string 
            errorCodePathId = "/Communication/Protocols/raw/Error code";

        /// <summary>
        /// Source of every parameter on this pane and evaluator of their Show and State
        /// expressions. Assigning null to Manager leaves this field set, because UnInit still needs
        /// it to recompute dependencies.
        /// </summary>
        private ManagerBase 
            mManager;

        /// <summary>
        /// Designer component container, disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.Container 
            components = null;


        #region Component Designer generated code
        /// <summary>
        /// Builds the controls, sets the pane's names and registers the dialogs. No parameters are
        /// bound until a Manager is assigned.
        /// </summary>
        public SystemSettingsPane()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Text shows the localized name. Name is read from a separate English resource key, so
            // Name does not follow the display language; Init may later replace it with a
            // device-specific English name.
            string paneName = UIResources.GetString("SystemSettingsPaneName");
            mMenuItemName = paneName;
            this.Text = paneName;

            this.Name = UIResources.GetString("SystemSettingsPaneNameEnglish");
			
            //
            //Set up the dialogs that can be shown by this pane 
            //
            Dialogs = new Hashtable();
            // Dialogs maps each dialog's Text to its instance. DialogNamesOrdered keeps the order
            // of insertion, which a Hashtable's enumeration does not.
            DialogNamesOrdered = new ArrayList();
            
            // These four additions set the order of DialogNamesOrdered: timeouts, presentation
            // mode, startup message, results logging. SetLanguage rebuilds both collections in
            // this same order.
            TimeoutsDialog td = new TimeoutsDialog();
            Dialogs.Add(td.Text, td);
            DialogNamesOrdered.Add(td.Text);

            PresentationModeDialog pmd = new PresentationModeDialog();
            Dialogs.Add(pmd.Text, pmd);
            DialogNamesOrdered.Add(pmd.Text);

            StartupMessageDialog smd = new StartupMessageDialog();
            Dialogs.Add(smd.Text, smd);
            DialogNamesOrdered.Add(smd.Text);

            ResultsLoggingDialog lsd = new ResultsLoggingDialog();
            Dialogs.Add(lsd.Text, lsd);
            DialogNamesOrdered.Add(lsd.Text);
        }


        /// <summary>
        /// Reapplies localized strings to the pane, its dialogs and all captions. It then refreshes
        /// the enumeration combos, whose items are localized text.
        /// </summary>
        public override void SetLanguage()
        {
            string paneName = UIResources.GetString("SystemSettingsPaneName");
            mMenuItemName = paneName;
            this.Text = paneName;

            TimeoutsDialog timeoutsDialog = null;
            PresentationModeDialog presentationModeDialog = null;
            StartupMessageDialog startupMessageDialog = null;
            ResultsLoggingDialog resultsLoggingDialog = null;

            // Dialogs is keyed by each dialog's Text, which can change when that dialog's
            // SetLanguage runs, so the old keys would no longer match. The loop therefore finds
            // each dialog by its type instead of by key, localizing it and keeping a reference.
            foreach (PaneDialogBase pd in Dialogs.Values)
            {
                if (pd is TimeoutsDialog)
                {
                    timeoutsDialog = pd as TimeoutsDialog;
                    timeoutsDialog.SetLanguage();
                }
                else if (pd is PresentationModeDialog)
                {
                    presentationModeDialog = pd as PresentationModeDialog;
                    presentationModeDialog.SetLanguage();
                }
                else if (pd is StartupMessageDialog)
                {
                    startupMessageDialog = pd as StartupMessageDialog;
                    startupMessageDialog.SetLanguage();
                }
                else if (pd is ResultsLoggingDialog)
                {
                    resultsLoggingDialog = pd as ResultsLoggingDialog;
                    resultsLoggingDialog.SetLanguage();
                }
            }

            //add back in the dialogs
            Dialogs.Clear();
            // Both collections are emptied and refilled under the new Text keys, in the same order
            // as the constructor, so callers using DialogNamesOrdered see an unchanged sequence.
            DialogNamesOrdered.Clear();
            Dialogs.Add(timeoutsDialog.Text, timeoutsDialog);
            DialogNamesOrdered.Add(timeoutsDialog.Text);
            Dialogs.Add(presentationModeDialog.Text, presentationModeDialog);
            DialogNamesOrdered.Add(presentationModeDialog.Text);
            Dialogs.Add(startupMessageDialog.Text, startupMessageDialog);
            DialogNamesOrdered.Add(startupMessageDialog.Text);
            Dialogs.Add(resultsLoggingDialog.Text, resultsLoggingDialog);
            DialogNamesOrdered.Add(resultsLoggingDialog.Text);


            // The designer captions are placeholders; these assignments are what the user actually
            // sees.
            groupBoxPresentationMode.Text = UIResources.GetString("gbPresentationMode");
            this.checkBoxPresentationMode.Text = UIResources.GetString("cbPresentationMode");


            //No-read outputs
            this.groupBoxBadReadIndicators.Text = UIResources.GetString("gbBadReadAction");
            this.labelBadBeepTone.Text = UIResources.GetString("lblBadBeepTone");
            this.labelBadBeepNo.Text = UIResources.GetString("lblBadBeepNo");
            this.labelBadLedColor.Text = UIResources.GetString("lblBadLEDColor");

            //Good read outputs
            this.groupBoxGoodReadIndicators.Text = UIResources.GetString("gbGoodReadAction");
            this.labelGoodBeepTone.Text = UIResources.GetString("lblGoodBeepTone");
            this.labelGoodBeepNo.Text = UIResources.GetString("lblGoodBeepNo");
            this.labelGoodLedColor.Text = UIResources.GetString("lblGoodLEDColor");
            this.checkBoxEnableVibration.Text = UIResources.GetString("cbEnableVibration");

            this.labelNoRead.Text = UIResources.GetString("lblNoReadOutputString");

            // Validation failure outputs
            this.groupBoxValidationFailureAction.Text = UIResources.GetString("gbValidationFailureAction");
            // The validation failure and verification failure groups reuse the bad-read resource
            // keys for their three labels, so all three groups use the same wording for tone,
            // count and LED color.
            this.labelValidationBeepTone.Text = UIResources.GetString("lblBadBeepTone");
            this.labelValidationBeepNo.Text = UIResources.GetString("lblBadBeepNo");
            this.labelValidationLedColor.Text = UIResources.GetString("lblBadLEDColor");

            // Verification failure outputs
            this.groupBoxVerificationFailureAction.Text = UIResources.GetString("gbVerificationFailureAction");
            this.labelVerificationBeepTone.Text = UIResources.GetString("lblBadBeepTone");
            this.labelVerificationBeepNo.Text = UIResources.GetString("lblBadBeepNo");
            this.labelVerificationLedColor.Text = UIResources.GetString("lblBadLEDColor");

            // Only parameters that Init found are non-null, so combos for absent settings, or
            // every combo before a Manager is assigned, are skipped. The number-of-beeps combos
            // hold plain ints and need no refresh.
            if (goodBeepToneParameter != null)
            {
                PaneUtils.InitEnumerationCombo(comboBoxGoodBeepTone, goodBeepToneParameter);
            }
            if (goodColorParameter != null)
            {
                PaneUtils.InitEnumerationCombo(comboBoxGoodLEDColor, goodColorParameter);
            }

            if (badBeepToneParameter != null)
            {
                PaneUtils.InitEnumerationCombo(comboBoxBadBeepTone, badBeepToneParameter);
            }
            if (badColorParameter != null)
            {
                PaneUtils.InitEnumerationCombo(comboBoxBadLedColor, badColorParameter);
            }

            if (validationBeepToneParameter != null)
            {
                PaneUtils.InitEnumerationCombo(comboBoxValidationBeepTone, validationBeepToneParameter);
            }
            if (validationColorParameter != null)
            {
                PaneUtils.InitEnumerationCombo(comboBoxValidationLedColor, validationColorParameter);
            }

            if (verificationBeepToneParameter != null)
            {
                PaneUtils.InitEnumerationCombo(comboBoxVerificationBeepTone, verificationBeepToneParameter);
            }
            if (verificationColorParameter != null)
            {
                PaneUtils.InitEnumerationCombo(comboBoxVerificationLedColor, verificationColorParameter);
            }
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // disposing is true only on an explicit Dispose call, the only case in which the
            // designer components are released. The base class is called in both cases.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }


        /// <summary>
        /// Designer-built layout. It nests panelBack, then the three section panels, then the group
        /// boxes and their labels and editors, and wires every editor's change event to a handler
        /// in this class. Init and the shared expression handler later override the captions and
        /// visibility set here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Cognex.GalnoRia.DataMan.UI.Panes.SystemSettingsPane));
            this.panelBack = new System.Windows.Forms.Panel();
            this.panelAction = new System.Windows.Forms.Panel();
            this.groupBoxBadReadIndicators = new System.Windows.Forms.GroupBox();
            this.textBoxNoRead = new System.Windows.Forms.TextBox();
            this.labelNoRead = new System.Windows.Forms.Label();
            this.labelBadLedColor = new System.Windows.Forms.Label();
            this.labelBadBeepNo = new System.Windows.Forms.Label();
            this.labelBadBeepTone = new System.Windows.Forms.Label();
            this.comboBoxBadLedColor = new System.Windows.Forms.ComboBox();
            this.comboBoxBadNumBeeps = new System.Windows.Forms.ComboBox();
            this.comboBoxBadBeepTone = new System.Windows.Forms.ComboBox();
            this.groupBoxGoodReadIndicators = new System.Windows.Forms.GroupBox();
            this.checkBoxEnableVibration = new System.Windows.Forms.CheckBox();
            this.labelGoodLedColor = new System.Windows.Forms.Label();
            this.labelGoodBeepNo = new System.Windows.Forms.Label();
            this.labelGoodBeepTone = new System.Windows.Forms.Label();
            this.comboBoxGoodLEDColor = new System.Windows.Forms.ComboBox();
            this.comboBoxGoodNumBeeps = new System.Windows.Forms.ComboBox();
            this.comboBoxGoodBeepTone = new System.Windows.Forms.ComboBox();
            this.panelPresentationMode = new System.Windows.Forms.Panel();
            this.groupBoxPresentationMode = new System.Windows.Forms.GroupBox();
            this.checkBoxPresentationMode = new System.Windows.Forms.CheckBox();
            this.panelVVAction = new System.Windows.Forms.Panel();
            this.groupBoxValidationFailureAction = new System.Windows.Forms.GroupBox();
            this.labelValidationLedColor = new System.Windows.Forms.Label();
            this.labelValidationBeepNo = new System.Windows.Forms.Label();
            this.labelValidationBeepTone = new System.Windows.Forms.Label();
            this.comboBoxValidationLedColor = new System.Windows.Forms.ComboBox();
            this.comboBoxValidationBeepNo = new System.Windows.Forms.ComboBox();
            this.comboBoxValidationBeepTone = new System.Windows.Forms.ComboBox();
            this.groupBoxVerificationFailureAction = new System.Windows.Forms.GroupBox();
            this.labelVerificationLedColor = new System.Windows.Forms.Label();
            this.labelVerificationBeepNo = new System.Windows.Forms.Label();
            this.labelVerificationBeepTone = new System.Windows.Forms.Label();
            this.comboBoxVerificationLedColor = new System.Windows.Forms.ComboBox();
            this.comboBoxVerificationBeepNo = new System.Windows.Forms.ComboBox();
            this.comboBoxVerificationBeepTone = new System.Windows.Forms.ComboBox();
            this.panelBack.SuspendLayout();
            this.panelAction.SuspendLayout();
            this.groupBoxBadReadIndicators.SuspendLayout();
            this.groupBoxGoodReadIndicators.SuspendLayout();
            this.panelPresentationMode.SuspendLayout();
            this.groupBoxPresentationMode.SuspendLayout();
            this.panelVVAction.SuspendLayout();
            this.groupBoxValidationFailureAction.SuspendLayout();
            this.groupBoxVerificationFailureAction.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBack
            // 
            this.panelBack.Controls.Add(this.panelAction);
            this.panelBack.Controls.Add(this.panelPresentationMode);
            this.panelBack.Controls.Add(this.panelVVAction);
            this.panelBack.Location = new System.Drawing.Point(0, 0);
            this.panelBack.Name = "panelBack";
            this.panelBack.Size = new System.Drawing.Size(464, 480);
            this.panelBack.TabIndex = 0;
            // 
            // panelAction
            // 
            this.panelAction.Controls.Add(this.groupBoxBadReadIndicators);
            this.panelAction.Controls.Add(this.groupBoxGoodReadIndicators);
            this.panelAction.Location = new System.Drawing.Point(16, 88);
            this.panelAction.Name = "panelAction";
            this.panelAction.Size = new System.Drawing.Size(432, 208);
            this.panelAction.TabIndex = 18;
            // 
            // groupBoxBadReadIndicators
            // 
            this.groupBoxBadReadIndicators.Controls.Add(this.textBoxNoRead);
            this.groupBoxBadReadIndicators.Controls.Add(this.labelNoRead);
            this.groupBoxBadReadIndicators.Controls.Add(this.labelBadLedColor);
            this.groupBoxBadReadIndicators.Controls.Add(this.labelBadBeepNo);
            this.groupBoxBadReadIndicators.Controls.Add(this.labelBadBeepTone);
            this.groupBoxBadReadIndicators.Controls.Add(this.comboBoxBadLedColor);
            this.groupBoxBadReadIndicators.Controls.Add(this.comboBoxBadNumBeeps);
            this.groupBoxBadReadIndicators.Controls.Add(this.comboBoxBadBeepTone);
            this.groupBoxBadReadIndicators.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxBadReadIndicators.Location = new System.Drawing.Point(0, 0);
            this.groupBoxBadReadIndicators.Name = "groupBoxBadReadIndicators";
            this.groupBoxBadReadIndicators.Size = new System.Drawing.Size(432, 120);
            this.groupBoxBadReadIndicators.TabIndex = 16;
            this.groupBoxBadReadIndicators.TabStop = false;
            this.groupBoxBadReadIndicators.Text = "No-read Action";
            // 
            // textBoxNoRead
            // 
            this.textBoxNoRead.Location = new System.Drawing.Point(152, 88);
            this.textBoxNoRead.Name = "textBoxNoRead";
            this.textBoxNoRead.Size = new System.Drawing.Size(264, 20);
            this.textBoxNoRead.TabIndex = 28;
            this.textBoxNoRead.Leave += new System.EventHandler(this.textBoxNoRead_Leave);
            this.textBoxNoRead.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxNoRead_KeyDown);
            // 
            // labelNoRead
            // 
            this.labelNoRead.Location = new System.Drawing.Point(24, 88);
            this.labelNoRead.Name = "labelNoRead";
            this.labelNoRead.Size = new System.Drawing.Size(128, 16);
            this.labelNoRead.TabIndex = 27;
            this.labelNoRead.Text = "Output string";
            // 
            // labelBadLedColor
            // 
            this.labelBadLedColor.Location = new System.Drawing.Point(248, 24);
            this.labelBadLedColor.Name = "labelBadLedColor";
            this.labelBadLedColor.Size = new System.Drawing.Size(88, 16);
            this.labelBadLedColor.TabIndex = 21;
            this.labelBadLedColor.Text = "LED color";
            // 
            // labelBadBeepNo
            // 
            this.labelBadBeepNo.Location = new System.Drawing.Point(24, 56);
            this.labelBadBeepNo.Name = "labelBadBeepNo";
            this.labelBadBeepNo.Size = new System.Drawing.Size(128, 16);
            this.labelBadBeepNo.TabIndex = 20;
            this.labelBadBeepNo.Text = "Number of tones";
            // 
            // labelBadBeepTone
            // 
            this.labelBadBeepTone.Location = new System.Drawing.Point(24, 24);
            this.labelBadBeepTone.Name = "labelBadBeepTone";
            this.labelBadBeepTone.Size = new System.Drawing.Size(128, 16);
            this.labelBadBeepTone.TabIndex = 19;
            this.labelBadBeepTone.Text = "Sound level";
            // 
            // comboBoxBadLedColor
            // 
            this.comboBoxBadLedColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBadLedColor.Location = new System.Drawing.Point(336, 24);
            this.comboBoxBadLedColor.Name = "comboBoxBadLedColor";
            this.comboBoxBadLedColor.Size = new System.Drawing.Size(80, 21);
            this.comboBoxBadLedColor.TabIndex = 10;
            this.comboBoxBadLedColor.SelectedIndexChanged += new System.EventHandler(this.comboBoxBadLedColor_SelectedIndexChanged);
            // 
            // comboBoxBadNumBeeps
            // 
            this.comboBoxBadNumBeeps.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBadNumBeeps.Location = new System.Drawing.Point(152, 56);
            this.comboBoxBadNumBeeps.Name = "comboBoxBadNumBeeps";
            this.comboBoxBadNumBeeps.Size = new System.Drawing.Size(80, 21);
            this.comboBoxBadNumBeeps.TabIndex = 9;
            this.comboBoxBadNumBeeps.SelectedIndexChanged += new System.EventHandler(this.comboBoxBadNumBeeps_SelectedIndexChanged);
            // 
            // comboBoxBadBeepTone
            // 
            this.comboBoxBadBeepTone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBadBeepTone.Location = new System.Drawing.Point(152, 24);
            this.comboBoxBadBeepTone.Name = "comboBoxBadBeepTone";
            this.comboBoxBadBeepTone.Size = new System.Drawing.Size(80, 21);
            this.comboBoxBadBeepTone.TabIndex = 8;
            this.comboBoxBadBeepTone.SelectedIndexChanged += new System.EventHandler(this.comboBoxBadBeepTone_SelectedIndexChanged);
            // 
            // groupBoxGoodReadIndicators
            // 
            this.groupBoxGoodReadIndicators.Controls.Add(this.checkBoxEnableVibration);
            this.groupBoxGoodReadIndicators.Controls.Add(this.labelGoodLedColor);
            this.groupBoxGoodReadIndicators.Controls.Add(this.labelGoodBeepNo);
            this.groupBoxGoodReadIndicators.Controls.Add(this.labelGoodBeepTone);
            this.groupBoxGoodReadIndicators.Controls.Add(this.comboBoxGoodLEDColor);
            this.groupBoxGoodReadIndicators.Controls.Add(this.comboBoxGoodNumBeeps);
            this.groupBoxGoodReadIndicators.Controls.Add(this.comboBoxGoodBeepTone);
            this.groupBoxGoodReadIndicators.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxGoodReadIndicators.Location = new System.Drawing.Point(0, 120);
            this.groupBoxGoodReadIndicators.Name = "groupBoxGoodReadIndicators";
            this.groupBoxGoodReadIndicators.Size = new System.Drawing.Size(432, 88);
            this.groupBoxGoodReadIndicators.TabIndex = 15;
            this.groupBoxGoodReadIndicators.TabStop = false;
            this.groupBoxGoodReadIndicators.Text = "Read Action";
            // 
            // checkBoxEnableVibration
            // 
            this.checkBoxEnableVibration.AutoSize = true;
            this.checkBoxEnableVibration.Location = new System.Drawing.Point(251, 59);
            this.checkBoxEnableVibration.Name = "checkBoxEnableVibration";
            this.checkBoxEnableVibration.Size = new System.Drawing.Size(15, 14);
            this.checkBoxEnableVibration.TabIndex = 17;
            this.checkBoxEnableVibration.UseVisualStyleBackColor = true;
            this.checkBoxEnableVibration.CheckedChanged += new System.EventHandler(this.checkBoxEnableVibration_CheckedChanged);
            // 
            // labelGoodLedColor
            // 
            this.labelGoodLedColor.Location = new System.Drawing.Point(248, 24);
            this.labelGoodLedColor.Name = "labelGoodLedColor";
            this.labelGoodLedColor.Size = new System.Drawing.Size(88, 16);
            this.labelGoodLedColor.TabIndex = 16;
            this.labelGoodLedColor.Text = "LED color";
            // 
            // labelGoodBeepNo
            // 
            this.labelGoodBeepNo.Location = new System.Drawing.Point(24, 56);
            this.labelGoodBeepNo.Name = "labelGoodBeepNo";
            this.labelGoodBeepNo.Size = new System.Drawing.Size(128, 16);
            this.labelGoodBeepNo.TabIndex = 15;
            this.labelGoodBeepNo.Text = "Number of tones";
            // 
            // labelGoodBeepTone
            // 
            this.labelGoodBeepTone.Location = new System.Drawing.Point(24, 24);
            this.labelGoodBeepTone.Name = "labelGoodBeepTone";
            this.labelGoodBeepTone.Size = new System.Drawing.Size(128, 16);
            this.labelGoodBeepTone.TabIndex = 14;
            this.labelGoodBeepTone.Text = "Sound level";
            // 
            // comboBoxGoodLEDColor
            // 
            this.comboBoxGoodLEDColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGoodLEDColor.Location = new System.Drawing.Point(336, 24);
            this.comboBoxGoodLEDColor.Name = "comboBoxGoodLEDColor";
            this.comboBoxGoodLEDColor.Size = new System.Drawing.Size(80, 21);
            this.comboBoxGoodLEDColor.TabIndex = 13;
            this.comboBoxGoodLEDColor.SelectedIndexChanged += new System.EventHandler(this.comboBoxGoodLEDColor_SelectedIndexChanged);
            // 
            // comboBoxGoodNumBeeps
            // 
            this.comboBoxGoodNumBeeps.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGoodNumBeeps.Location = new System.Drawing.Point(152, 56);
            this.comboBoxGoodNumBeeps.Name = "comboBoxGoodNumBeeps";
            this.comboBoxGoodNumBeeps.Size = new System.Drawing.Size(80, 21);
            this.comboBoxGoodNumBeeps.TabIndex = 12;
            this.comboBoxGoodNumBeeps.SelectedIndexChanged += new System.EventHandler(this.comboBoxGoodNumBeeps_SelectedIndexChanged);
            // 
            // comboBoxGoodBeepTone
            // 
            this.comboBoxGoodBeepTone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGoodBeepTone.Location = new System.Drawing.Point(152, 24);
            this.comboBoxGoodBeepTone.Name = "comboBoxGoodBeepTone";
            this.comboBoxGoodBeepTone.Size = new System.Drawing.Size(80, 21);
            this.comboBoxGoodBeepTone.TabIndex = 11;
            this.comboBoxGoodBeepTone.SelectedIndexChanged += new System.EventHandler(this.comboBoxGoodBeepTone_SelectedIndexChanged);
            // 
            // panelPresentationMode
            // 
            this.panelPresentationMode.Controls.Add(this.groupBoxPresentationMode);
            this.panelPresentationMode.Location = new System.Drawing.Point(16, 16);
            this.panelPresentationMode.Name = "panelPresentationMode";
            this.panelPresentationMode.Size = new System.Drawing.Size(432, 64);
            this.panelPresentationMode.TabIndex = 17;
            // 
            // groupBoxPresentationMode
            // 
            this.groupBoxPresentationMode.Controls.Add(this.checkBoxPresentationMode);
            this.groupBoxPresentationMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxPresentationMode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxPresentationMode.Location = new System.Drawing.Point(0, 0);
            this.groupBoxPresentationMode.Name = "groupBoxPresentationMode";
            this.groupBoxPresentationMode.Size = new System.Drawing.Size(432, 64);
            this.groupBoxPresentationMode.TabIndex = 18;
            this.groupBoxPresentationMode.TabStop = false;
            this.groupBoxPresentationMode.Text = "Presentation Mode";
            // 
            // checkBoxPresentationMode
            // 
            this.checkBoxPresentationMode.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxPresentationMode.Location = new System.Drawing.Point(24, 24);
            this.checkBoxPresentationMode.Name = "checkBoxPresentationMode";
            this.checkBoxPresentationMode.Size = new System.Drawing.Size(200, 24);
            this.checkBoxPresentationMode.TabIndex = 0;
            this.checkBoxPresentationMode.Text = "Enabled";
            this.checkBoxPresentationMode.CheckedChanged += new System.EventHandler(this.checkBoxPresentationMode_CheckedChanged);
            // 
            // panelVVAction
            // 
            this.panelVVAction.Controls.Add(this.groupBoxValidationFailureAction);
            this.panelVVAction.Controls.Add(this.groupBoxVerificationFailureAction);
            this.panelVVAction.Location = new System.Drawing.Point(16, 296);
            this.panelVVAction.Name = "panelVVAction";
            this.panelVVAction.Size = new System.Drawing.Size(432, 176);
            this.panelVVAction.TabIndex = 19;
            // 
            // groupBoxValidationFailureAction
            // 
            this.groupBoxValidationFailureAction.Controls.Add(this.labelValidationLedColor);
            this.groupBoxValidationFailureAction.Controls.Add(this.labelValidationBeepNo);
            this.groupBoxValidationFailureAction.Controls.Add(this.labelValidationBeepTone);
            this.groupBoxValidationFailureAction.Controls.Add(this.comboBoxValidationLedColor);
            this.groupBoxValidationFailureAction.Controls.Add(this.comboBoxValidationBeepNo);
            this.groupBoxValidationFailureAction.Controls.Add(this.comboBoxValidationBeepTone);
            this.groupBoxValidationFailureAction.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxValidationFailureAction.Location = new System.Drawing.Point(0, 0);
            this.groupBoxValidationFailureAction.Name = "groupBoxValidationFailureAction";
            this.groupBoxValidationFailureAction.Size = new System.Drawing.Size(432, 88);
            this.groupBoxValidationFailureAction.TabIndex = 16;
            this.groupBoxValidationFailureAction.TabStop = false;
            this.groupBoxValidationFailureAction.Text = "No-read Action";
            // 
            // labelValidationLedColor
            // 
            this.labelValidationLedColor.Location = new System.Drawing.Point(248, 24);
            this.labelValidationLedColor.Name = "labelValidationLedColor";
            this.labelValidationLedColor.Size = new System.Drawing.Size(88, 16);
            this.labelValidationLedColor.TabIndex = 21;
            this.labelValidationLedColor.Text = "LED color";
            // 
            // labelValidationBeepNo
            // 
            this.labelValidationBeepNo.Location = new System.Drawing.Point(24, 56);
            this.labelValidationBeepNo.Name = "labelValidationBeepNo";
            this.labelValidationBeepNo.Size = new System.Drawing.Size(128, 16);
            this.labelValidationBeepNo.TabIndex = 20;
            this.labelValidationBeepNo.Text = "Number of tones";
            // 
            // labelValidationBeepTone
            // 
            this.labelValidationBeepTone.Location = new System.Drawing.Point(24, 24);
            this.labelValidationBeepTone.Name = "labelValidationBeepTone";
            this.labelValidationBeepTone.Size = new System.Drawing.Size(128, 16);
            this.labelValidationBeepTone.TabIndex = 19;
            this.labelValidationBeepTone.Text = "Sound level";
            // 
            // comboBoxValidationLedColor
            // 
            this.comboBoxValidationLedColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxValidationLedColor.Location = new System.Drawing.Point(336, 24);
            this.comboBoxValidationLedColor.Name = "comboBoxValidationLedColor";
            this.comboBoxValidationLedColor.Size = new System.Drawing.Size(80, 21);
            this.comboBoxValidationLedColor.TabIndex = 10;
            this.comboBoxValidationLedColor.SelectedIndexChanged += new System.EventHandler(this.comboBoxValidationLedColor_SelectedIndexChanged);
            // 
            // comboBoxValidationBeepNo
            // 
            this.comboBoxValidationBeepNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxValidationBeepNo.Location = new System.Drawing.Point(152, 56);
            this.comboBoxValidationBeepNo.Name = "comboBoxValidationBeepNo";
            this.comboBoxValidationBeepNo.Size = new System.Drawing.Size(80, 21);
            this.comboBoxValidationBeepNo.TabIndex = 9;
            this.comboBoxValidationBeepNo.SelectedIndexChanged += new System.EventHandler(this.comboBoxValidationBeepNo_SelectedIndexChanged);
            // 
            // comboBoxValidationBeepTone
            // 
            this.comboBoxValidationBeepTone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxValidationBeepTone.Location = new System.Drawing.Point(152, 24);
            this.comboBoxValidationBeepTone.Name = "comboBoxValidationBeepTone";
            this.comboBoxValidationBeepTone.Size = new System.Drawing.Size(80, 21);
            this.comboBoxValidationBeepTone.TabIndex = 8;
            this.comboBoxValidationBeepTone.SelectedIndexChanged += new System.EventHandler(this.comboBoxValidationBeepTone_SelectedIndexChanged);
            // 
            // groupBoxVerificationFailureAction
            // 
            this.groupBoxVerificationFailureAction.Controls.Add(this.labelVerificationLedColor);
            this.groupBoxVerificationFailureAction.Controls.Add(this.labelVerificationBeepNo);
            this.groupBoxVerificationFailureAction.Controls.Add(this.labelVerificationBeepTone);
            this.groupBoxVerificationFailureAction.Controls.Add(this.comboBoxVerificationLedColor);
            this.groupBoxVerificationFailureAction.Controls.Add(this.comboBoxVerificationBeepNo);
            this.groupBoxVerificationFailureAction.Controls.Add(this.comboBoxVerificationBeepTone);
            this.groupBoxVerificationFailureAction.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxVerificationFailureAction.Location = new System.Drawing.Point(0, 88);
            this.groupBoxVerificationFailureAction.Name = "groupBoxVerificationFailureAction";
            this.groupBoxVerificationFailureAction.Size = new System.Drawing.Size(432, 88);
            this.groupBoxVerificationFailureAction.TabIndex = 15;
            this.groupBoxVerificationFailureAction.TabStop = false;
            this.groupBoxVerificationFailureAction.Text = "Read Action";
            this.groupBoxVerificationFailureAction.Visible = false;
            // 
            // labelVerificationLedColor
            // 
            this.labelVerificationLedColor.Location = new System.Drawing.Point(248, 24);
            this.labelVerificationLedColor.Name = "labelVerificationLedColor";
            this.labelVerificationLedColor.Size = new System.Drawing.Size(88, 16);
            this.labelVerificationLedColor.TabIndex = 16;
            this.labelVerificationLedColor.Text = "LED color";
            // 
            // labelVerificationBeepNo
            // 
            this.labelVerificationBeepNo.Location = new System.Drawing.Point(24, 56);
            this.labelVerificationBeepNo.Name = "labelVerificationBeepNo";
            this.labelVerificationBeepNo.Size = new System.Drawing.Size(128, 16);
            this.labelVerificationBeepNo.TabIndex = 15;
            this.labelVerificationBeepNo.Text = "Number of tones";
            // 
            // labelVerificationBeepTone
            // 
            this.labelVerificationBeepTone.Location = new System.Drawing.Point(24, 24);
            this.labelVerificationBeepTone.Name = "labelVerificationBeepTone";
            this.labelVerificationBeepTone.Size = new System.Drawing.Size(128, 16);
            this.labelVerificationBeepTone.TabIndex = 14;
            this.labelVerificationBeepTone.Text = "Sound level";
            // 
            // comboBoxVerificationLedColor
            // 
            this.comboBoxVerificationLedColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVerificationLedColor.Location = new System.Drawing.Point(336, 24);
            this.comboBoxVerificationLedColor.Name = "comboBoxVerificationLedColor";
            this.comboBoxVerificationLedColor.Size = new System.Drawing.Size(80, 21);
            this.comboBoxVerificationLedColor.TabIndex = 13;
            this.comboBoxVerificationLedColor.SelectedIndexChanged += new System.EventHandler(this.comboBoxVerificationLedColor_SelectedIndexChanged);
            // 
            // comboBoxVerificationBeepNo
            // 
            this.comboBoxVerificationBeepNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVerificationBeepNo.Location = new System.Drawing.Point(152, 56);
            this.comboBoxVerificationBeepNo.Name = "comboBoxVerificationBeepNo";
            this.comboBoxVerificationBeepNo.Size = new System.Drawing.Size(80, 21);
            this.comboBoxVerificationBeepNo.TabIndex = 12;
            this.comboBoxVerificationBeepNo.SelectedIndexChanged += new System.EventHandler(this.comboBoxVerificationBeepNo_SelectedIndexChanged);
            // 
            // comboBoxVerificationBeepTone
            // 
            this.comboBoxVerificationBeepTone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVerificationBeepTone.Location = new System.Drawing.Point(152, 24);
            this.comboBoxVerificationBeepTone.Name = "comboBoxVerificationBeepTone";
            this.comboBoxVerificationBeepTone.Size = new System.Drawing.Size(80, 21);
            this.comboBoxVerificationBeepTone.TabIndex = 11;
            this.comboBoxVerificationBeepTone.SelectedIndexChanged += new System.EventHandler(this.comboBoxVerificationBeepTone_SelectedIndexChanged);
            // 
            // SystemSettingsPane
            // 
            this.Controls.Add(this.panelBack);
            this.AutoScroll = true;
            this.MenuItemImage = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImage")));
            this.MenuItemImageGr = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImageGr")));
            this.Name = "SystemSettingsPane";
            this.Size = new System.Drawing.Size(464, 488);
            this.VisibleChanged += new System.EventHandler(this.SystemSettingsPane_VisibleChanged);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.SystemSettingsPane_Layout);
            this.Controls.SetChildIndex(this.panelBack, 0);
            this.panelBack.ResumeLayout(false);
            this.panelAction.ResumeLayout(false);
            this.groupBoxBadReadIndicators.ResumeLayout(false);
            this.groupBoxBadReadIndicators.PerformLayout();
            this.groupBoxGoodReadIndicators.ResumeLayout(false);
            this.groupBoxGoodReadIndicators.PerformLayout();
            this.panelPresentationMode.ResumeLayout(false);
            this.groupBoxPresentationMode.ResumeLayout(false);
            this.panelVVAction.ResumeLayout(false);
            this.groupBoxValidationFailureAction.ResumeLayout(false);
            this.groupBoxVerificationFailureAction.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Init/uninit
        /// <summary>
        /// After the Manager is set we bring up this control,
        /// so this function will be called to init the control with data from the Manager
        /// </summary>
        private void Init() 
        {
            // Starts a fresh list of this pane's parameters, which SubscribeDependentParams and
            // UnSubscribeDependentParams both iterate. Absent parameters are added as nulls, and
            // both loops skip them.
            mContentParameters.Clear();

            // The pane's English Name depends on the /Info/DeviceID entry. A missing entry, or any
            // value other than the two compared strings, keeps the default resource; each of those
            // two strings selects its own resource name. The entry is cast to DisplayParameter to
            // read ValueString.
            if (mManager.SetupContainer.MainSetup.ContentDataObjects["/Info/DeviceID"] == null)
            {
                this.Name = UIResources.GetString("SystemSettingsPaneNameEnglish");
			}
			else if (((DisplayParameter)mManager.SetupContainer.MainSetup.ContentDataObjects["/Info/DeviceID"]).ValueString.Equals("14"))
			{
				this.Name = UIResources.GetString("SystemSettingsPaneNameEnglishForDM100");
			}
			else if (((DisplayParameter)mManager.SetupContainer.MainSetup.ContentDataObjects["/Info/DeviceID"]).ValueString.Equals("19"))
			{
				this.Name = UIResources.GetString("SystemSettingsPaneNameEnglishForDM700");
			}
			else
			{
                this.Name = UIResources.GetString("SystemSettingsPaneNameEnglish");
			}

            // If the presentation mode setting is absent, the whole panel is hidden, which also
            // makes the Layout handler move the indicator panels up.
            presentationModeParameter = 
                (BooleanParameter) mManager.SetupContainer.MainSetup.ContentDataObjects[presentationModePathId];
            mContentParameters.Add(presentationModeParameter);
            if (presentationModeParameter == null)
            {
                panelPresentationMode.Visible = false;
            }
            else
            {
                panelPresentationMode.Visible = true;
                // The check box is set before the handler is subscribed. If this changes the check
                // state, CheckedChanged writes the same value back into the parameter.
                checkBoxPresentationMode.Checked = presentationModeParameter.Value;
                presentationModeParameter.ValueChanged += 
                    new ParameterValueChangedHandler(presentationModeParameter_ValueChanged);
            }

            #region size the panel
            // Each flag stays true until at least one parameter of its group is found. A group
            // whose parameters are all missing is then hidden entirely, not just its individual
            // controls.
            bool goodReadActionEmpty = true;
            bool badReadActionEmpty = true;
            bool validationFailureActionEmpty = true;
            bool verificationFailureActionEmpty = true;
            
            // The same steps repeat for every parameter below: look it up, record it in
            // mContentParameters, hide its label and editor if it is null, otherwise show them,
            // fill the editor, mark its group non-empty and subscribe its ValueChanged handler.
            goodBeepToneParameter =
                (EnumerationParameter) mManager.SetupContainer.MainSetup.ContentDataObjects[goodReadBeepTonePathId];
            mContentParameters.Add(goodBeepToneParameter);
            if (goodBeepToneParameter == null)
            {
                labelGoodBeepTone.Visible = false;
                comboBoxGoodBeepTone.Visible = false;
            }
            else
            {
                labelGoodBeepTone.Visible = true;
                comboBoxGoodBeepTone.Visible = true;
                PaneUtils.InitEnumerationCombo(comboBoxGoodBeepTone, goodBeepToneParameter);
                goodReadActionEmpty = false;
                goodBeepToneParameter.ValueChanged += 
                    new ParameterValueChangedHandler(goodBeepToneParameter_ValueChanged);
            }

            goodBeepNumParameter =
                (IntegerParameter) mManager.SetupContainer.MainSetup.ContentDataObjects[goodReadBeepNumberPathId];
            mContentParameters.Add(goodBeepNumParameter);
            if (goodBeepNumParameter == null)
            {
                labelGoodBeepNo.Visible = false;
                comboBoxGoodNumBeeps.Visible = false;
            }
            else
            {
                labelGoodBeepNo.Visible = true;
                comboBoxGoodNumBeeps.Visible = true;
                comboBoxGoodNumBeeps.Items.Clear();
                // Worked example: Min 1 and Max 5 give the items 1, 2, 3, 4, 5. A Value of 3 is
                // found at index 2. A Value outside the range gives index -1, so index 0, the Min
                // entry, is selected instead.
                for (int i = goodBeepNumParameter.Min; i <= goodBeepNumParameter.Max; i++)
                {
                    comboBoxGoodNumBeeps.Items.Add(i);
                }
                int index = comboBoxGoodNumBeeps.Items.IndexOf(
                    goodBeepNumParameter.Value);

                // Setting SelectedIndex raises SelectedIndexChanged, whose handler stores the
                // selected item into the parameter. When the fallback to index 0 is taken, the
                // parameter therefore receives Min.
                if (index >= 0)
                {
                    comboBoxGoodNumBeeps.SelectedIndex = index;
                }
                else
                {
                    comboBoxGoodNumBeeps.SelectedIndex = 0;
                }

                goodReadActionEmpty = false;
                goodBeepNumParameter.ValueChanged +=
                    new ParameterValueChangedHandler(goodBeepNumParameter_ValueChanged);

            }

            goodColorParameter =
                (EnumerationParameter) mManager.SetupContainer.MainSetup.ContentDataObjects[goodReadLedColorPathId];
            mContentParameters.Add(goodColorParameter);
            if (goodColorParameter == null)
            {				
                labelGoodLedColor.Visible = false;
                comboBoxGoodLEDColor.Visible = false;
            }
            else
            {
                labelGoodLedColor.Visible = true;
                comboBoxGoodLEDColor.Visible = true;
                PaneUtils.InitEnumerationCombo(comboBoxGoodLEDColor, goodColorParameter);
                goodReadActionEmpty = false;
                goodColorParameter.ValueChanged += 
                    new ParameterValueChangedHandler(goodColorParameter_ValueChanged);
            }

            // The vibration flag belongs to the good-read group, so a device offering only
            // vibration still shows that group.
            goodVibrationParameter =
                (BooleanParameter) mManager.SetupContainer.MainSetup.ContentDataObjects[goodVibrationPathId];
            mContentParameters.Add(goodVibrationParameter);
            if (goodVibrationParameter == null)
            {
                checkBoxEnableVibration.Visible = false;
            }
            else
            {
                checkBoxEnableVibration.Visible = true;
                checkBoxEnableVibration.Checked = goodVibrationParameter.Value;
                goodReadActionEmpty = false;
                goodVibrationParameter.ValueChanged += 
                    new ParameterValueChangedHandler(goodVibrationParameter_ValueChanged);
            }



            // Group visibility is decided once here. The shared expression handler later toggles
            // individual controls but never these group boxes.
            if (goodReadActionEmpty)
            {
                groupBoxGoodReadIndicators.Visible = false;
            }
            else
            {
                groupBoxGoodReadIndicators.Visible = true;
            }

            // The bad-read group covers the three indicator settings below plus the error code
            // text, so any one of the four keeps the group visible.
            badBeepToneParameter = 
                (EnumerationParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[badReadBeepTonePathId];
            mContentParameters.Add(badBeepToneParameter);
            if (badBeepToneParameter == null)
            {
                labelBadBeepTone.Visible = false;
                comboBoxBadBeepTone.Visible = false;
            }
            else
            {
                labelBadBeepTone.Visible = true;
                comboBoxBadBeepTone.Visible = true;
                PaneUtils.InitEnumerationCombo(comboBoxBadBeepTone, badBeepToneParameter);
                badReadActionEmpty = false;
                badBeepToneParameter.ValueChanged +=
                    new ParameterValueChangedHandler(badBeepToneParameter_ValueChanged);
            }

            badBeepNumParameter = 
                (IntegerParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[badReadBeepNumberPathId];
            mContentParameters.Add(badBeepNumParameter);
            if (badBeepNumParameter == null)
            {
                labelBadBeepNo.Visible = false;
                comboBoxBadNumBeeps.Visible = false;
            }
            else
            {
                labelBadBeepNo.Visible = true;
                comboBoxBadNumBeeps.Visible = true;
                comboBoxBadNumBeeps.Items.Clear();
                for (int i = badBeepNumParameter.Min; i <= badBeepNumParameter.Max; i++)
                {
                    comboBoxBadNumBeeps.Items.Add(i);
                }
                int index = comboBoxBadNumBeeps.Items.IndexOf(
                    badBeepNumParameter.Value);
                
                if (index >= 0)
                {
                    comboBoxBadNumBeeps.SelectedIndex = index;
                }
                else
                {
                    comboBoxBadNumBeeps.SelectedIndex = 0;
                }
                badReadActionEmpty = false;
                badBeepNumParameter.ValueChanged +=
                    new ParameterValueChangedHandler(badBeepNumParameter_ValueChanged);
            }

            badColorParameter = 
                (EnumerationParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[badReadLedColorPathId];
            mContentParameters.Add(badColorParameter);
            if (badColorParameter == null)
            {
                labelBadLedColor.Visible = false;
                comboBoxBadLedColor.Visible = false;
            }
            else
            {
                labelBadLedColor.Visible = true;
                comboBoxBadLedColor.Visible = true;
                PaneUtils.InitEnumerationCombo(comboBoxBadLedColor, badColorParameter);
                badReadActionEmpty = false;
                badColorParameter.ValueChanged += 
                    new ParameterValueChangedHandler(badColorParameter_ValueChanged);
            }

            // The error code text sits in the bad-read group and counts toward its visibility,
            // just like the beep and LED settings.
            errorCodeParameter = 
                (TextParameter) mManager.SetupContainer.MainSetup.ContentDataObjects[errorCodePathId];
            mContentParameters.Add(errorCodeParameter);
            if (errorCodeParameter == null)
            {
                labelNoRead.Visible = false;
                textBoxNoRead.Visible = false;
                // Absence of this parameter is also logged through Debug.print, unlike the other
                // parameters.
                Debug.print(this, 2, "Error Code parameter not present for Setup");
            }
            else
            {
                labelNoRead.Visible = true;
                textBoxNoRead.Visible = true;
                // MaxLength makes the text box refuse input longer than the parameter's Length.
                // Text is assigned after MaxLength is set.
                textBoxNoRead.MaxLength = errorCodeParameter.Length;
                textBoxNoRead.Text = errorCodeParameter.Value;
                badReadActionEmpty = false;
                errorCodeParameter.ValueChanged +=
                    new ParameterValueChangedHandler(errorCodeParameter_ValueChanged);

            }
            if (badReadActionEmpty)
            {
                groupBoxBadReadIndicators.Visible = false;
            }
            else
            {
                groupBoxBadReadIndicators.Visible = true;
            }

            // The validation failure group follows the same lookup, fill and subscribe steps as
            // the read groups, with its own emptiness flag.
            validationBeepToneParameter =
                (EnumerationParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[validationBeepTonePathId];
            mContentParameters.Add(validationBeepToneParameter);
            if (validationBeepToneParameter == null)
            {
                labelValidationBeepTone.Visible = false;
                comboBoxValidationBeepTone.Visible = false;
            }
            else
            {
                labelValidationBeepTone.Visible = true;
                comboBoxValidationBeepTone.Visible = true;
                PaneUtils.InitEnumerationCombo(comboBoxValidationBeepTone, validationBeepToneParameter);
                validationFailureActionEmpty = false;
                validationBeepToneParameter.ValueChanged +=
                    new ParameterValueChangedHandler(validationBeepToneParameter_ValueChanged);
            }

            validationBeepNumParameter =
                (IntegerParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[validationBeepNumberPathId];
            mContentParameters.Add(validationBeepNumParameter);
            if (validationBeepNumParameter == null)
            {
                labelValidationBeepNo.Visible = false;
                comboBoxValidationBeepNo.Visible = false;
            }
            else
            {
                labelValidationBeepNo.Visible = true;
                comboBoxValidationBeepNo.Visible = true;
                comboBoxValidationBeepNo.Items.Clear();
                for (int i = validationBeepNumParameter.Min; i <= validationBeepNumParameter.Max; i++)
                {
                    comboBoxValidationBeepNo.Items.Add(i);
                }
                int index = comboBoxValidationBeepNo.Items.IndexOf(
                    validationBeepNumParameter.Value);

                if (index >= 0)
                {
                    comboBoxValidationBeepNo.SelectedIndex = index;
                }
                else
                {
                    comboBoxValidationBeepNo.SelectedIndex = 0;
                }
                validationFailureActionEmpty = false;
                validationBeepNumParameter.ValueChanged +=
                    new ParameterValueChangedHandler(validationBeepNumParameter_ValueChanged);
            }

            validationColorParameter =
                (EnumerationParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[validationLedColorPathId];
            mContentParameters.Add(validationColorParameter);
            if (validationColorParameter == null)
            {
                labelValidationLedColor.Visible = false;
                comboBoxValidationLedColor.Visible = false;
            }
            else
            {
                labelValidationLedColor.Visible = true;
                comboBoxValidationLedColor.Visible = true;
                PaneUtils.InitEnumerationCombo(comboBoxValidationLedColor, validationColorParameter);
                validationFailureActionEmpty = false;
                validationColorParameter.ValueChanged +=
                    new ParameterValueChangedHandler(validationColorParameter_ValueChanged);
            }

            if (validationFailureActionEmpty)
            {
                groupBoxValidationFailureAction.Visible = false;
            }
            else
            {
                groupBoxValidationFailureAction.Visible = true;
            }

            // The designer starts this group hidden. It becomes visible only here, when at least
            // one verification parameter is found.
            verificationBeepToneParameter =
                (EnumerationParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[verificationBeepTonePathId];
            mContentParameters.Add(verificationBeepToneParameter);
            if (verificationBeepToneParameter == null)
            {
                labelVerificationBeepTone.Visible = false;
                comboBoxVerificationBeepTone.Visible = false;
            }
            else
            {
                labelVerificationBeepTone.Visible = true;
                comboBoxVerificationBeepTone.Visible = true;
                PaneUtils.InitEnumerationCombo(comboBoxVerificationBeepTone, verificationBeepToneParameter);
                verificationFailureActionEmpty = false;
                verificationBeepToneParameter.ValueChanged +=
                    new ParameterValueChangedHandler(verificationBeepToneParameter_ValueChanged);
            }

            verificationBeepNumParameter =
                (IntegerParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[verificationBeepNumberPathId];
            mContentParameters.Add(verificationBeepNumParameter);
            if (verificationBeepNumParameter == null)
            {
                labelVerificationBeepNo.Visible = false;
                comboBoxVerificationBeepNo.Visible = false;
            }
            else
            {
                labelVerificationBeepNo.Visible = true;
                comboBoxVerificationBeepNo.Visible = true;
                comboBoxVerificationBeepNo.Items.Clear();
                for (int i = verificationBeepNumParameter.Min; i <= verificationBeepNumParameter.Max; i++)
                {
                    comboBoxVerificationBeepNo.Items.Add(i);
                }
                int index = comboBoxVerificationBeepNo.Items.IndexOf(
                    verificationBeepNumParameter.Value);

                if (index >= 0)
                {
                    comboBoxVerificationBeepNo.SelectedIndex = index;
                }
                else
                {
                    comboBoxVerificationBeepNo.SelectedIndex = 0;
                }
                verificationFailureActionEmpty = false;
                verificationBeepNumParameter.ValueChanged +=
                    new ParameterValueChangedHandler(verificationBeepNumParameter_ValueChanged);
            }

            verificationColorParameter =
                (EnumerationParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[verificationLedColorPathId];
            mContentParameters.Add(verificationColorParameter);
            if (verificationColorParameter == null)
            {
                labelVerificationLedColor.Visible = false;
                comboBoxVerificationLedColor.Visible = false;
            }
            else
            {
                labelVerificationLedColor.Visible = true;
                comboBoxVerificationLedColor.Visible = true;
                PaneUtils.InitEnumerationCombo(comboBoxVerificationLedColor, verificationColorParameter);
                verificationFailureActionEmpty = false;
                verificationColorParameter.ValueChanged +=
                    new ParameterValueChangedHandler(verificationColorParameter_ValueChanged);
            }

            if (verificationFailureActionEmpty)
            {
                groupBoxVerificationFailureAction.Visible = false;
            }
            else
            {
                groupBoxVerificationFailureAction.Visible = true;
            }
            #endregion

            // Runs after every lookup so that mContentParameters is complete. It also performs the
            // first Show and State evaluation, which can hide controls that the code above made
            // visible.
            SubscribeDependentParams();
        }

        /// <summary>
        /// For each recorded parameter, asks the manager which parameters its Show and State
        /// expressions depend on and hooks the shared handler to each of them. A new collection is
        /// built per parameter, so a dependency shared by several parameters gets one subscription
        /// per parameter and can trigger the handler several times for one change.
        /// </summary>
        private void SubscribeDependentParams()
        {
            ContentParameterCollection parameterCollection;

            foreach (ContentParameter parameter in mContentParameters)
            {
                if (parameter != null)
                {
                    parameterCollection = new ContentParameterCollection();

                    // Both expressions add to the same collection, so visibility and enabling
                    // dependencies are subscribed together.
                    mManager.ExpressionDependsOn(parameter.Show, parameter, parameterCollection);
                    mManager.ExpressionDependsOn(parameter.State, parameter, parameterCollection);

                    foreach (ContentParameter paramToSubscribe in parameterCollection.ToArray())
                    {
                        if (paramToSubscribe != null)
                        {
                            paramToSubscribe.ValueChanged +=
                                new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
                        }
                    }
                }
            }

            //Call the dialog or page changed function to get an initial set of display/state data
            paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
        }

        /// <summary>
        /// This is done when the Manager is about to be changed,
        /// it takes the place of aDestructor function that would like call uninit anyway
        /// </summary>
        private void UnInit() 
        {
            // Detaches each handler Init attached. Removing with a new delegate works because C#
            // delegates compare equal by target and method. The null checks match Init, which
            // subscribes only parameters it found.
            if (presentationModeParameter != null)
                presentationModeParameter.ValueChanged -= 
                    new ParameterValueChangedHandler(presentationModeParameter_ValueChanged);
            if (goodBeepToneParameter != null)
                goodBeepToneParameter.ValueChanged -= 
                    new ParameterValueChangedHandler(goodBeepToneParameter_ValueChanged); 
            if (goodBeepNumParameter != null)
                goodBeepNumParameter.ValueChanged -=
                    new ParameterValueChangedHandler(goodBeepNumParameter_ValueChanged);
            if (goodColorParameter != null)
                goodColorParameter.ValueChanged -= 
                    new ParameterValueChangedHandler(goodColorParameter_ValueChanged);
            if (badBeepToneParameter != null)
                badBeepToneParameter.ValueChanged -= 
                    new ParameterValueChangedHandler(badBeepToneParameter_ValueChanged);
            if (badBeepNumParameter != null)
                badBeepNumParameter.ValueChanged -= 
                    new ParameterValueChangedHandler(badBeepNumParameter_ValueChanged);
            if (badColorParameter != null)
                badColorParameter.ValueChanged -= 
                    new ParameterValueChangedHandler(badColorParameter_ValueChanged);
            if (errorCodeParameter != null)
                errorCodeParameter.ValueChanged -=
                    new ParameterValueChangedHandler(errorCodeParameter_ValueChanged);
            if (validationBeepToneParameter != null)
                validationBeepToneParameter.ValueChanged -=
                    new ParameterValueChangedHandler(validationBeepToneParameter_ValueChanged);
            if (validationBeepNumParameter != null)
                validationBeepNumParameter.ValueChanged -=
                    new ParameterValueChangedHandler(validationBeepNumParameter_ValueChanged);
            if (validationColorParameter != null)
                validationColorParameter.ValueChanged -=
                    new ParameterValueChangedHandler(validationColorParameter_ValueChanged);
            if (verificationBeepToneParameter != null)
                verificationBeepToneParameter.ValueChanged -=
                    new ParameterValueChangedHandler(verificationBeepToneParameter_ValueChanged);
            if (verificationBeepNumParameter != null)
                verificationBeepNumParameter.ValueChanged -=
                    new ParameterValueChangedHandler(verificationBeepNumParameter_ValueChanged);
            if (verificationColorParameter != null)
                verificationColorParameter.ValueChanged -=
                    new ParameterValueChangedHandler(verificationColorParameter_ValueChanged);
            if (goodVibrationParameter != null)
                goodVibrationParameter.ValueChanged -=
                    new ParameterValueChangedHandler(goodVibrationParameter_ValueChanged);

            // Runs while mManager still refers to the manager being detached, which it needs in
            // order to recompute the dependency sets.
            UnSubscribeDependentParams();
        }

        /// <summary>
        /// Rebuilds each dependency set with the same ExpressionDependsOn calls used when
        /// subscribing and removes the shared handler from each. It removes exactly what was added
        /// only if mContentParameters and the expressions are unchanged since
        /// SubscribeDependentParams.
        /// </summary>
        private void UnSubscribeDependentParams()
        {
            ContentParameterCollection
                parameterCollection;

            foreach (ContentParameter parameter in mContentParameters)
            {
                if (parameter != null)
                {
                    parameterCollection = new ContentParameterCollection();

                    mManager.ExpressionDependsOn(parameter.Show, parameter, parameterCollection);
                    mManager.ExpressionDependsOn(parameter.State, parameter, parameterCollection);

                    foreach (ContentParameter paramToSubscribe in parameterCollection.ToArray())
                    {
                        if (paramToSubscribe != null)
                        {
                            paramToSubscribe.ValueChanged -=
                                new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
                        }
                    }
                }
            }
        }
        #endregion

        #region Edit menu items
        /// <summary>
        /// Performs a cut on the selected text in editing fields.
        /// </summary>
        [Browsable(false), Description("This object provides all the actual background funtionality of the Setup Tool.\n" +
             "It is analgous to the Model from the MVC pattern."), ReadOnly(true)]
        public override void Cut()
        {
            // Edit commands do nothing while the pane is hidden. textBoxNoRead is the only text
            // field, so only its selection is cut, and nothing happens when the selection is
            // empty.
            if (!Visible) return;
            

            if (textBoxNoRead.SelectionLength > 0)
                textBoxNoRead.Cut();
        }

        /// <summary>
        /// Performs a copy on the selected text in editing fields.
        /// </summary>
        [Browsable(false), Description("This object provides all the actual background funtionality of the Setup Tool.\n" +
             "It is analgous to the Model from the MVC pattern."), ReadOnly(true)]
        public override void Copy()
        {
            // Same rule as Cut: visible pane and a non-empty selection in textBoxNoRead.
            if (!Visible) return;

            if (textBoxNoRead.SelectionLength > 0)
                textBoxNoRead.Copy();
        }

        /// <summary>
        /// Pastes from the clipboard into editing fields.
        /// </summary>
        [Browsable(false), Description("This object provides all the actual background funtionality of the Setup Tool.\n" +
             "It is analgous to the Model from the MVC pattern."), ReadOnly(true)]
        public override void Paste()
        {
            if (!Visible) return;

            // Pastes only when the clipboard holds text and the text box has focus. The pasted
            // text reaches the parameter later, on Leave, Return or hiding.
            if (System.Windows.Forms.Clipboard.GetDataObject().GetDataPresent(System.Windows.Forms.DataFormats.Text))
            {
                if (textBoxNoRead.Focused)
                    textBoxNoRead.Paste();
            }
        }

        #endregion

        private void checkBoxPresentationMode_CheckedChanged(object sender, System.EventArgs e)
        {
            // Fires both for user clicks and for programmatic changes from Init or
            // presentationModeParameter_ValueChanged; in the latter case it writes back the value
            // just read.
            presentationModeParameter.Value = checkBoxPresentationMode.Checked;
        }

        #region Comboboxes
        private void comboBoxGoodBeepTone_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // ItemLocalizedToVal turns the selected localized item back into the stored
            // enumeration value, which the cast unboxes to int. The same pattern serves every
            // enumeration combo below.
            goodBeepToneParameter.Value = (int) goodBeepToneParameter.ItemLocalizedToVal[comboBoxGoodBeepTone.SelectedItem]; 
        }

        private void comboBoxGoodNumBeeps_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Items were added in Init as ints, so the selected entry unboxes directly to the beep
            // count. For example, index 2 of the items 1..5 stores 3.
            int selectedIndex = comboBoxGoodNumBeeps.SelectedIndex;
            goodBeepNumParameter.Value = (int) comboBoxGoodNumBeeps.Items[selectedIndex];
        }

        private void comboBoxGoodLEDColor_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            goodColorParameter.Value = (int) goodColorParameter.ItemLocalizedToVal[comboBoxGoodLEDColor.SelectedItem];
        }

        private void comboBoxBadBeepTone_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            badBeepToneParameter.Value = (int) badBeepToneParameter.ItemLocalizedToVal[comboBoxBadBeepTone.SelectedItem]; 
        }

        private void comboBoxBadNumBeeps_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int selectedIndex = comboBoxBadNumBeeps.SelectedIndex;
            badBeepNumParameter.Value = (int) comboBoxBadNumBeeps.Items[selectedIndex];
        }

        private void comboBoxBadLedColor_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            badColorParameter.Value = (int) badColorParameter.ItemLocalizedToVal[comboBoxBadLedColor.SelectedItem];
        }
        #endregion
        private void textBoxNoRead_Leave(object sender, System.EventArgs e)
        {
            // Leaving the text box commits its contents to the error code parameter.
            errorCodeParameter.Value = textBoxNoRead.Text;
        }

        private void textBoxNoRead_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Return commits without leaving the box. Other keys only edit the text.
            if (e.KeyCode == Keys.Return)
            {
                errorCodeParameter.Value = textBoxNoRead.Text;
            }
        }

        /// <summary>
        /// Stacks the section panels under the title and resizes the pane to its content.
        /// panelAction is 208 high: at y 16 its bottom is 224, that is 144 + 80, and at y 88 its
        /// bottom is 296, that is 144 + 152. So panelVVAction always starts right under it.
        /// </summary>
        private void SystemSettingsPane_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
        {
            int titleBottom = GetTitleBottom();
            // Keeps an 8-pixel gap between the value GetTitleBottom returns and the content.
            this.panelBack.Location = new System.Drawing.Point(0, titleBottom + 8);

            if (!panelPresentationMode.Visible)
            {
                panelAction.Location = new System.Drawing.Point(16, 16);
                panelVVAction.Location = new System.Drawing.Point(16, 144 + 80);
            }
            else
            {
                // With presentation mode shown, its 64-high panel at y 16 ends at 80, so
                // panelAction starts 8 pixels lower, at 88.
                panelAction.Location = new System.Drawing.Point(16, 88);
                panelVVAction.Location = new System.Drawing.Point(16, 144 + 152);
            }

            int largestBottom = GetLargestBottomValue(this.panelBack);
            int largestRight = GetLargestRightValue(this.panelBack);
            // panelBack is sized from the extents GetLargestRightValue and GetLargestBottomValue
            // return for its children, and the pane is then sized the same way from its own
            // children. With AutoScroll set, content taller than the host scrolls.
            this.panelBack.Size = new System.Drawing.Size(largestRight, largestBottom);


            largestBottom = GetLargestBottomValue(this);
            largestRight = GetLargestRightValue(this);
            this.Size = new System.Drawing.Size(largestRight, largestBottom);
		}

		#region Properties
        /// <summary>
        /// The dock style for this pane, every class that implements IPane (PaneBase) must implement this
        /// </summary>
        [Category("Layout"), Browsable(true), Description("This is the dockstyle that the pane was designed to have")]
        public override System.Windows.Forms.DockStyle RecommendedDockStyle
		{
			// No docking is recommended, so the pane keeps the size computed in the Layout
			// handler.
			get	{return System.Windows.Forms.DockStyle.None;}
		}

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

		#region Get Methods
        /// <summary>
        /// This is the name of the pane as it shold appear in the applications menu
        /// </summary>
        [Category("Appearance"), Browsable(true),
         Description("This is the name of the pane as it shold appear in the applications menu")]
        public override string MenuItemName
		{
			get{ return mMenuItemName; }
		}
		#endregion
		#region Set Methods
        /// <summary>
        /// The manager is a background object that will manage two of this same object (that is the GUI)
        /// And keep them syncronized of what information they are displaying,
        /// The GUI displays the information, but manipulates the manager which in turn manipulates the GUI
        /// </summary>
        [Browsable(false), Description("This object provides all the actual background funtionality of the Setup Tool.\n" +
             "It is analgous to the Model from the MVC pattern."), ReadOnly(true)]
        public override ManagerBase Manager
		{
			set
			{
				// A non-null value is stored and bound at once through Init. Null only unbinds,
				// and only when a manager was set before.
				if(value!=null) //checks if trying to set to null
				{
					mManager = value; 
					Init();
				}
				else
				{
					if(mManager != null)
					{
						// mManager is left set after this call, because UnInit and
						// UnSubscribeDependentParams call it.
						UnInit();
					}
				}
			}
			get
			{
				return mManager;
			}
		}
        #endregion
        #endregion

        #region Control Events

        #region Manager Events
        private void presentationModeParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // Pushes external changes into the check box. If the state differs, CheckedChanged
            // writes the same value back.
            checkBoxPresentationMode.Checked = presentationModeParameter.Value;
        }

        private void goodBeepToneParameter_ValueChanged(object sender, Cognex.GalnoRia.DataMan.DataObjects.Parameters.ParameterValueChangedEventArgs e)
		{
            // Val2ItemLocalized maps the stored value to its localized item. If that item differs
            // from the current selection, SelectedIndexChanged fires and stores the equivalent
            // value back.
            comboBoxGoodBeepTone.SelectedItem = goodBeepToneParameter.Val2ItemLocalized[goodBeepToneParameter.Value]; 
		}

        private void goodBeepNumParameter_ValueChanged(object sender, Cognex.GalnoRia.DataMan.DataObjects.Parameters.ParameterValueChangedEventArgs e)
		{
			// Same lookup as in Init: a value not in the Min..Max item list selects the first
			// entry.
			int index = comboBoxGoodNumBeeps.Items.IndexOf(
                goodBeepNumParameter.Value); 

			if (index >= 0)
			{
				comboBoxGoodNumBeeps.SelectedIndex = index;
			}
			else
			{
				comboBoxGoodNumBeeps.SelectedIndex = 0;
			}

		}

        private void goodColorParameter_ValueChanged(object sender, Cognex.GalnoRia.DataMan.DataObjects.Parameters.ParameterValueChangedEventArgs e)
		{
            comboBoxGoodLEDColor.SelectedItem = goodColorParameter.Val2ItemLocalized[goodColorParameter.Value]; 
		}

        private void badBeepToneParameter_ValueChanged(object sender, Cognex.GalnoRia.DataMan.DataObjects.Parameters.ParameterValueChangedEventArgs e)
		{
            // Mirrors goodBeepToneParameter_ValueChanged for the bad-read tone combo.
            comboBoxBadBeepTone.SelectedItem = badBeepToneParameter.Val2ItemLocalized[badBeepToneParameter.Value]; 
		}

        private void badBeepNumParameter_ValueChanged(object sender, Cognex.GalnoRia.DataMan.DataObjects.Parameters.ParameterValueChangedEventArgs e)
		{
			// Same index lookup and first-entry fallback as in Init, for the bad-read beep count.
			int index = comboBoxBadNumBeeps.Items.IndexOf(
                badBeepNumParameter.Value); 

			if (index >= 0)
			{
				comboBoxBadNumBeeps.SelectedIndex = index;
			}
			else
			{
				comboBoxBadNumBeeps.SelectedIndex = 0;
			}

		}

        private void badColorParameter_ValueChanged(object sender, Cognex.GalnoRia.DataMan.DataObjects.Parameters.ParameterValueChangedEventArgs e)
		{
            comboBoxBadLedColor.SelectedItem = badColorParameter.Val2ItemLocalized[badColorParameter.Value]; 
		}

        private void errorCodeParameter_ValueChanged(object sender, Cognex.GalnoRia.DataMan.DataObjects.Parameters.ParameterValueChangedEventArgs e)
		{
            // An external change replaces any text typed into the box that has not yet been
            // committed.
            textBoxNoRead.Text = errorCodeParameter.Value;
		}
		#endregion
        /// <summary>
        /// Recomputes visibility from each parameter's Show expression and enabling from its State
        /// expression, for every parameter Init found. Labels follow their editors.
        /// SubscribeDependentParams calls it once directly, and any dependency change calls it
        /// again. Group boxes and panels are left as Init set them.
        /// </summary>
        private void paramToSubscribe_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (presentationModeParameter != null)
            {
                // Only the check box is toggled here; panelPresentationMode's visibility, which
                // the Layout handler uses, is set only in Init.
                checkBoxPresentationMode.Visible = mManager.EvaluateExpression(presentationModeParameter.Show, presentationModeParameter);
                checkBoxPresentationMode.Enabled = mManager.EvaluateExpression(presentationModeParameter.State, presentationModeParameter);
            }

            if (badBeepToneParameter != null)
            {
                labelBadBeepTone.Visible =
                    comboBoxBadBeepTone.Visible =
                    mManager.EvaluateExpression(badBeepToneParameter.Show, badBeepToneParameter);
                labelBadBeepTone.Enabled =
                    comboBoxBadBeepTone.Enabled =
                    mManager.EvaluateExpression(badBeepToneParameter.State, badBeepToneParameter);
            }

            if (badBeepNumParameter != null)
            {
                labelBadBeepNo.Visible =
                    comboBoxBadNumBeeps.Visible =
                    mManager.EvaluateExpression(badBeepNumParameter.Show, badBeepNumParameter);
                labelBadBeepNo.Enabled =
                    comboBoxBadNumBeeps.Enabled =
                    mManager.EvaluateExpression(badBeepNumParameter.State, badBeepNumParameter);
            }

            if (badColorParameter != null)
            {
                labelBadLedColor.Visible =
                    comboBoxBadLedColor.Visible =
                    mManager.EvaluateExpression(badColorParameter.Show, badColorParameter);
                labelBadLedColor.Enabled =
                    comboBoxBadLedColor.Enabled =
                    mManager.EvaluateExpression(badColorParameter.State, badColorParameter);
            }

            if (errorCodeParameter != null)
            {
                labelNoRead.Visible =
                    textBoxNoRead.Visible =
                    mManager.EvaluateExpression(errorCodeParameter.Show, errorCodeParameter);
                labelNoRead.Enabled =
                    textBoxNoRead.Enabled =
                    mManager.EvaluateExpression(errorCodeParameter.State, errorCodeParameter);
            }

            if (goodBeepToneParameter != null)
            {
                labelGoodBeepTone.Visible =
                    comboBoxGoodBeepTone.Visible =
                    mManager.EvaluateExpression(goodBeepToneParameter.Show, goodBeepToneParameter);
                labelGoodBeepTone.Enabled =
                    comboBoxGoodBeepTone.Enabled =
                    mManager.EvaluateExpression(goodBeepToneParameter.State, goodBeepToneParameter);
            }

            if (goodBeepNumParameter != null)
            {
                labelGoodBeepNo.Visible =
                    comboBoxGoodNumBeeps.Visible =
                    mManager.EvaluateExpression(goodBeepNumParameter.Show, goodBeepNumParameter);
                labelGoodBeepNo.Enabled =
                    comboBoxGoodNumBeeps.Enabled =
                    mManager.EvaluateExpression(goodBeepNumParameter.State, goodBeepNumParameter);
            }

            if (goodColorParameter != null)
            {
                labelGoodLedColor.Visible =
                    comboBoxGoodLEDColor.Visible =
                    mManager.EvaluateExpression(goodColorParameter.Show, goodColorParameter);
                labelGoodLedColor.Enabled =
                    comboBoxGoodLEDColor.Enabled =
                    mManager.EvaluateExpression(goodColorParameter.State, goodColorParameter);
            }

            if (goodVibrationParameter != null)
            {
                // The vibration check box has no label, so only the box itself is toggled.
                checkBoxEnableVibration.Visible =
                    mManager.EvaluateExpression(goodVibrationParameter.Show, goodVibrationParameter);
                checkBoxEnableVibration.Enabled =
                    mManager.EvaluateExpression(goodVibrationParameter.State, goodVibrationParameter);
            }

            // The validation and verification blocks apply the same Show and State rules as the
            // read groups above.
            if (validationBeepToneParameter != null)
            {
                labelValidationBeepTone.Visible =
                    comboBoxValidationBeepTone.Visible =
                    mManager.EvaluateExpression(validationBeepToneParameter.Show, validationBeepToneParameter);
                labelValidationBeepTone.Enabled =
                    comboBoxValidationBeepTone.Enabled =
                    mManager.EvaluateExpression(validationBeepToneParameter.State, validationBeepToneParameter);
            }

            if (validationBeepNumParameter != null)
            {
                labelValidationBeepNo.Visible =
                    comboBoxValidationBeepNo.Visible =
                    mManager.EvaluateExpression(validationBeepNumParameter.Show, validationBeepNumParameter);
                labelValidationBeepNo.Enabled =
                    comboBoxValidationBeepNo.Enabled =
                    mManager.EvaluateExpression(validationBeepNumParameter.State, validationBeepNumParameter);
            }

            if (validationColorParameter != null)
            {
                labelValidationLedColor.Visible =
                    comboBoxValidationLedColor.Visible =
                    mManager.EvaluateExpression(validationColorParameter.Show, validationColorParameter);
                labelValidationLedColor.Enabled =
                    comboBoxValidationLedColor.Enabled =
                    mManager.EvaluateExpression(validationColorParameter.State, validationColorParameter);
            }

            if (verificationBeepToneParameter != null)
            {
                labelVerificationBeepTone.Visible =
                    comboBoxVerificationBeepTone.Visible =
                    mManager.EvaluateExpression(verificationBeepToneParameter.Show, verificationBeepToneParameter);
                labelVerificationBeepTone.Enabled =
                    comboBoxVerificationBeepTone.Enabled =
                    mManager.EvaluateExpression(verificationBeepToneParameter.State, verificationBeepToneParameter);
            }

            if (verificationBeepNumParameter != null)
            {
                labelVerificationBeepNo.Visible =
                    comboBoxVerificationBeepNo.Visible =
                    mManager.EvaluateExpression(verificationBeepNumParameter.Show, verificationBeepNumParameter);
                labelVerificationBeepNo.Enabled =
                    comboBoxVerificationBeepNo.Enabled =
                    mManager.EvaluateExpression(verificationBeepNumParameter.State, verificationBeepNumParameter);
            }

            if (verificationColorParameter != null)
            {
                labelVerificationLedColor.Visible =
                    comboBoxVerificationLedColor.Visible =
                    mManager.EvaluateExpression(verificationColorParameter.Show, verificationColorParameter);
                labelVerificationLedColor.Enabled =
                    comboBoxVerificationLedColor.Enabled =
                    mManager.EvaluateExpression(verificationColorParameter.State, verificationColorParameter);
            }
        }

        /// <summary>
        /// The validation handlers below follow the same parameter-to-combo and combo-to-parameter
        /// mapping as the good and bad read handlers.
        /// </summary>
        private void validationBeepToneParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            comboBoxValidationBeepTone.SelectedItem = validationBeepToneParameter.Val2ItemLocalized[validationBeepToneParameter.Value];
        }

        /// <summary>
        /// Same lookup and first-entry fallback as the other beep-count combos.
        /// </summary>
        private void validationBeepNumParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            int index = comboBoxValidationBeepNo.Items.IndexOf(
                validationBeepNumParameter.Value);

            if (index >= 0)
            {
                comboBoxValidationBeepNo.SelectedIndex = index;
            }
            else
            {
                comboBoxValidationBeepNo.SelectedIndex = 0;
            }
        }

        private void validationColorParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            comboBoxValidationLedColor.SelectedItem = validationColorParameter.Val2ItemLocalized[validationColorParameter.Value];
        }

        private void comboBoxValidationBeepTone_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            validationBeepToneParameter.Value = (int)validationBeepToneParameter.ItemLocalizedToVal[comboBoxValidationBeepTone.SelectedItem];
        }

        private void comboBoxValidationBeepNo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int selectedIndex = comboBoxValidationBeepNo.SelectedIndex;
            // Items hold the ints added in Init, so the selected entry unboxes straight to the
            // count.
            validationBeepNumParameter.Value = (int)comboBoxValidationBeepNo.Items[selectedIndex];
        }

        private void comboBoxValidationLedColor_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            validationColorParameter.Value = (int)validationColorParameter.ItemLocalizedToVal[comboBoxValidationLedColor.SelectedItem];
        }

        /// <summary>
        /// The verification handlers mirror the validation ones for the verification failure group.
        /// </summary>
        private void verificationBeepToneParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            comboBoxVerificationBeepTone.SelectedItem = verificationBeepToneParameter.Val2ItemLocalized[verificationBeepToneParameter.Value];
        }

        private void verificationBeepNumParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            int index = comboBoxVerificationBeepNo.Items.IndexOf(
                verificationBeepNumParameter.Value);

            if (index >= 0)
            {
                comboBoxVerificationBeepNo.SelectedIndex = index;
            }
            else
            {
                comboBoxVerificationBeepNo.SelectedIndex = 0;
            }
        }

        private void verificationColorParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            comboBoxVerificationLedColor.SelectedItem = verificationColorParameter.Val2ItemLocalized[verificationColorParameter.Value];
        }

        private void comboBoxVerificationBeepTone_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            verificationBeepToneParameter.Value = (int)verificationBeepToneParameter.ItemLocalizedToVal[comboBoxVerificationBeepTone.SelectedItem];
        }

        private void comboBoxVerificationBeepNo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int selectedIndex = comboBoxVerificationBeepNo.SelectedIndex;
            verificationBeepNumParameter.Value = (int)comboBoxVerificationBeepNo.Items[selectedIndex];
        }

        private void comboBoxVerificationLedColor_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            verificationColorParameter.Value = (int)verificationColorParameter.ItemLocalizedToVal[comboBoxVerificationLedColor.SelectedItem];
        }

        /// <summary>
        /// Hiding the pane commits any text typed into the no-read box but not yet committed by
        /// Leave or Return. The null check covers panes without a bound error code parameter,
        /// including before a Manager is assigned.
        /// </summary>
        private void SystemSettingsPane_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.Visible && errorCodeParameter != null)
            {
                errorCodeParameter.Value = this.textBoxNoRead.Text;
            }
        }

        #endregion

        /// <summary>
        /// Keeps the vibration check box in step with external changes. If the state differs,
        /// CheckedChanged writes the value back.
        /// </summary>
        private void goodVibrationParameter_ValueChanged(
            object sender, ParameterValueChangedEventArgs e)
        {
            checkBoxEnableVibration.Checked = goodVibrationParameter.Value;
        }

        private void checkBoxEnableVibration_CheckedChanged(object sender, EventArgs e)
        {
            // Writes the user's choice into the vibration parameter, both for clicks and for
            // programmatic changes made by Init or the handler above.
            goodVibrationParameter.Value = checkBoxEnableVibration.Checked;
        }
    }
}
