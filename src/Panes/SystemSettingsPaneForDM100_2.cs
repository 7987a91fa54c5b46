/*
 * A settings pane that puts an IO module drop-down above Inputs and Outputs tabs, each hosting its
 * own child control. Assigning a non-null Manager runs Init, which reads the IO module enumeration
 * parameter from the manager's main setup tree, fills the combo and keeps combo and parameter in
 * step in both directions. Init also watches the parameters that the module's Show and State
 * expressions depend on, and passes the manager to both child controls. Assigning null runs
 * UnInit, which unhooks the same handlers. SetLanguage re-translates the labels and rebuilds the
 * dialog table, and Cut, Copy and Paste go to the output control only while the pane is visible.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.UIBase;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
    /// <summary>
    /// System settings pane with the IO module selection and the input and output settings.
    /// </summary>
    public class SystemSettingsPaneForDM100_2 : PaneBase
    {
        private System.Windows.Forms.Label labelIOModule;
        private System.Windows.Forms.ComboBox comboBoxIOModule;
        private System.Windows.Forms.TabControl tabControlIO;
        private System.Windows.Forms.TabPage tabPageInputs;
        private System.Windows.Forms.TabPage tabPageOutputs;
        /// <summary>
        /// Set only by the Manager setter; Init and the visibility handler dereference it, so they
        /// must not run before a manager is assigned.
        /// </summary>
        private ManagerBase mManager;


        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;

        /// <summary>
        /// Translated pane name returned by MenuItemName; written by the constructor and again by
        /// SetLanguage.
        /// </summary>
        private String mMenuItemName;

        private bool mAdvanced;

        /// <summary>
        /// Key that Init looks up in the main setup's ContentDataObjects to find the IO module
        /// parameter.
        /// </summary>
        private string ioModulePathId = "/Communication/IO Module";

        
        /// <summary>
        /// Null before Init, or when the lookup finds nothing; SetLanguage, UnInit and the
        /// visibility handler all check for null before using it.
        /// </summary>
        private EnumerationParameter ioModuleParameter;

        /// <summary>
        /// Child controls created in InitializeComponent; Init hands them the manager, and UnInit
        /// calls their UnInit.
        /// </summary>
        private SystemSettingsOutput systemSettingsOutput;
        private SystemSettingsInput systemSettingsInput;
        private System.Windows.Forms.Panel panelBack;
        
        /// <summary>
        /// Builds the dialog table keyed by each dialog's translated title, plus an ordered list of
        /// those titles that gives the display order: timeouts, presentation mode, startup message,
        /// results logging. Hashtable.Add throws if two dialogs share a title.
        /// </summary>
        public SystemSettingsPaneForDM100_2()
        {
            InitializeComponent();

            // Note: Labels all across the Setup Tool are case-sensitive
            string localLabel = UIResources.GetString("SystemSettingsPaneName");
            mMenuItemName = localLabel;
            Text = localLabel;

            // Overwrites the class name that InitializeComponent assigned; Name comes from the
            // English resource, while Text above is the translated label.
            Name = UIResources.GetString("SystemSettingsPaneNameEnglishForDM100");

            Dialogs = new Hashtable();
            DialogNamesOrdered = new ArrayList();

            TimeoutsDialog timeoutsDialog = new TimeoutsDialog();
            Dialogs.Add(timeoutsDialog.Text, timeoutsDialog);
            DialogNamesOrdered.Add(timeoutsDialog.Text);

            PresentationModeDialog presentationModeDialog = new PresentationModeDialog();
            Dialogs.Add(presentationModeDialog.Text, presentationModeDialog);
            DialogNamesOrdered.Add(presentationModeDialog.Text);

            StartupMessageDialog startupMessageDialog = new StartupMessageDialog();
            Dialogs.Add(startupMessageDialog.Text, startupMessageDialog);
            DialogNamesOrdered.Add(startupMessageDialog.Text);

            ResultsLoggingDialog loggingResultsDialog = new ResultsLoggingDialog();
            Dialogs.Add(loggingResultsDialog.Text, loggingResultsDialog);
            DialogNamesOrdered.Add(loggingResultsDialog.Text);
        }

        /// <summary>
        /// Used to provide a hook to enable translation of dynamic content of a Pane
        /// because we don't want to reload every Form.
        /// </summary>
        public override void SetLanguage()
        {
            string localLabel = UIResources.GetString("SystemSettingsPaneName");
            mMenuItemName = localLabel;
            Text = localLabel;

            Name = UIResources.GetString("SystemSettingsPaneNameEnglishForDM100");

            // These locals hold the existing dialog instances so they can be reinserted under
            // their new titles rather than recreated.
            TimeoutsDialog timeoutsDialog = null;
            PresentationModeDialog presentationModeDialog = null;
            StartupMessageDialog startupMessageDialog = null;
            ResultsLoggingDialog loggingResultsDialog = null;
                
            // The table is keyed by the old titles, and SetLanguage on each dialog can change its
            // Text, so the keys go stale and the table has to be rebuilt below.
            foreach (PaneDialogBase dlg in Dialogs.Values)
            {
                if (dlg is TimeoutsDialog)
                {
                    timeoutsDialog = dlg as TimeoutsDialog;
                    timeoutsDialog.SetLanguage();
                }
                else if (dlg is PresentationModeDialog)
                {
                    presentationModeDialog = dlg as PresentationModeDialog;
                    presentationModeDialog.SetLanguage();
                }
                else if (dlg is StartupMessageDialog)
                {
                    startupMessageDialog = dlg as StartupMessageDialog;
                    startupMessageDialog.SetLanguage();
                }
                else if (dlg is ResultsLoggingDialog)
                {
                    loggingResultsDialog = dlg as ResultsLoggingDialog;
                    loggingResultsDialog.SetLanguage();
                }
            }

            // Re-adding in a fixed order restores the display order, because Hashtable enumeration
            // order is not defined; this relies on all four dialogs being present, as the
            // constructor ensures.
            Dialogs.Clear();
            DialogNamesOrdered.Clear();

            Dialogs.Add(timeoutsDialog.Text, timeoutsDialog);
            DialogNamesOrdered.Add(timeoutsDialog.Text);

            Dialogs.Add(presentationModeDialog.Text, presentationModeDialog);
            DialogNamesOrdered.Add(presentationModeDialog.Text);

            Dialogs.Add(startupMessageDialog.Text, startupMessageDialog);
            DialogNamesOrdered.Add(startupMessageDialog.Text);

            Dialogs.Add(loggingResultsDialog.Text, loggingResultsDialog);
            DialogNamesOrdered.Add(loggingResultsDialog.Text);

            labelIOModule.Text = UIResources.GetString("lblIOModule");

            tabPageInputs.Text = UIResources.GetString("tcInputs");
            tabPageOutputs.Text = UIResources.GetString("tcOutputs");

            // Refills the combo so its items show the translated item names; this is skipped when
            // Init found no IO module parameter.
            if (ioModuleParameter != null)
            {
                PaneUtils.InitEnumerationCombo(comboBoxIOModule, ioModuleParameter);
            }

            // Each child control translates its own content.
            systemSettingsInput.SetLanguage();
            systemSettingsOutput.SetLanguage();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose; the base class is
            // always called.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemSettingsPaneForDM100_2));
            this.panelBack = new System.Windows.Forms.Panel();
            this.tabControlIO = new System.Windows.Forms.TabControl();
            this.tabPageInputs = new System.Windows.Forms.TabPage();
            this.systemSettingsInput = new Cognex.GalnoRia.DataMan.UI.Panes.SystemSettingsInput();
            this.tabPageOutputs = new System.Windows.Forms.TabPage();
            this.systemSettingsOutput = new Cognex.GalnoRia.DataMan.UI.Panes.SystemSettingsOutput();
            this.comboBoxIOModule = new System.Windows.Forms.ComboBox();
            this.labelIOModule = new System.Windows.Forms.Label();
            this.panelBack.SuspendLayout();
            this.tabControlIO.SuspendLayout();
            this.tabPageInputs.SuspendLayout();
            this.tabPageOutputs.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBack
            // 
            this.panelBack.Controls.Add(this.tabControlIO);
            this.panelBack.Controls.Add(this.comboBoxIOModule);
            this.panelBack.Controls.Add(this.labelIOModule);
            this.panelBack.Location = new System.Drawing.Point(0, 0);
            this.panelBack.Name = "panelBack";
            this.panelBack.Size = new System.Drawing.Size(480, 576);
            this.panelBack.TabIndex = 0;
            // 
            // tabControlIO
            // 
            this.tabControlIO.Controls.Add(this.tabPageInputs);
            this.tabControlIO.Controls.Add(this.tabPageOutputs);
            this.tabControlIO.Location = new System.Drawing.Point(8, 64);
            this.tabControlIO.Name = "tabControlIO";
            this.tabControlIO.SelectedIndex = 0;
            this.tabControlIO.Size = new System.Drawing.Size(464, 504);
            this.tabControlIO.TabIndex = 2;
            // 
            // tabPageInputs
            // 
            this.tabPageInputs.Controls.Add(this.systemSettingsInput);
            this.tabPageInputs.Location = new System.Drawing.Point(4, 25);
            this.tabPageInputs.Name = "tabPageInputs";
            this.tabPageInputs.Size = new System.Drawing.Size(456, 475);
            this.tabPageInputs.TabIndex = 0;
            this.tabPageInputs.Text = "In";
            // 
            // systemSettingsInput
            // 
            this.systemSettingsInput.Location = new System.Drawing.Point(0, 0);
            this.systemSettingsInput.Name = "systemSettingsInput";
            this.systemSettingsInput.Size = new System.Drawing.Size(456, 480);
            this.systemSettingsInput.TabIndex = 0;
            // 
            // tabPageOutputs
            // 
            this.tabPageOutputs.Controls.Add(this.systemSettingsOutput);
            this.tabPageOutputs.Location = new System.Drawing.Point(4, 25);
            this.tabPageOutputs.Name = "tabPageOutputs";
            this.tabPageOutputs.Size = new System.Drawing.Size(456, 475);
            this.tabPageOutputs.TabIndex = 1;
            this.tabPageOutputs.Text = "Out";
            // 
            // systemSettingsOutput
            // 
            this.systemSettingsOutput.Location = new System.Drawing.Point(0, 0);
            this.systemSettingsOutput.Name = "systemSettingsOutput";
            this.systemSettingsOutput.Size = new System.Drawing.Size(456, 480);
            this.systemSettingsOutput.TabIndex = 0;
            // 
            // comboBoxIOModule
            // 
            this.comboBoxIOModule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxIOModule.Location = new System.Drawing.Point(16, 32);
            this.comboBoxIOModule.Name = "comboBoxIOModule";
            this.comboBoxIOModule.Size = new System.Drawing.Size(121, 24);
            this.comboBoxIOModule.TabIndex = 1;
            this.comboBoxIOModule.SelectedIndexChanged += new System.EventHandler(this.comboBoxIOModule_SelectedIndexChanged);
            // 
            // labelIOModule
            // 
            this.labelIOModule.Location = new System.Drawing.Point(16, 8);
            this.labelIOModule.Name = "labelIOModule";
            this.labelIOModule.Size = new System.Drawing.Size(220, 23);
            this.labelIOModule.TabIndex = 0;
            this.labelIOModule.Text = "IOModule";
            this.labelIOModule.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // SystemSettingsPaneForDM100_2
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.panelBack);
            this.MenuItemImage = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImage")));
            this.MenuItemImageGr = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImageGr")));
            this.Name = "SystemSettingsPaneForDM100_2";
            this.Size = new System.Drawing.Size(480, 576);
            this.VisibleChanged += new System.EventHandler(this.SystemSettingsPaneForDM100_VisibleChanged);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.SystemSettingsPane_Layout);
            this.Controls.SetChildIndex(this.panelBack, 0);
            this.panelBack.ResumeLayout(false);
            this.tabControlIO.ResumeLayout(false);
            this.tabPageInputs.ResumeLayout(false);
            this.tabPageOutputs.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Initialization Methods
        /// <summary>
        /// Clears the content parameter list first, so repeated Manager assignments do not pile up
        /// entries.
        /// </summary>
        void Init()
        {
            mContentParameters.Clear();

            // IO Module
            ioModuleParameter = (EnumerationParameter)((ParameterTree)(mManager.SetupContainer.MainSetup)).ContentDataObjects[ioModulePathId];
            // A null parameter is still added to the list; SubscribeDependentParams skips nulls.
            mContentParameters.Add(ioModuleParameter);
            if (ioModuleParameter == null)
            {
                labelIOModule.Visible = false;
                comboBoxIOModule.Visible = false;
            }
            else
            {
                labelIOModule.Visible = true;
                comboBoxIOModule.Visible = true;

                // The combo is filled before the ValueChanged hook is added, so filling it does
                // not run the parameter handler.
                PaneUtils.InitEnumerationCombo(comboBoxIOModule, ioModuleParameter);

                // Paired with the removal in UnInit.
                ioModuleParameter.ValueChanged += new ParameterValueChangedHandler(ioModuleParameter_ValueChanged);
            }


            // Runs after the combo is made visible above, so the Show and State expressions can
            // then hide or disable it.
            SubscribeDependentParams();

            systemSettingsInput.Init(mManager);
            systemSettingsOutput.Init(mManager);

        }

        /// <summary>
        /// For each content parameter, collects into cpc the parameters referenced by its Show and
        /// State expressions, and hooks their ValueChanged so visibility and enablement are
        /// recalculated whenever any of them changes.
        /// </summary>
        void SubscribeDependentParams()
        {
            foreach (ContentParameter param in mContentParameters)
            {
                if (param == null)
                {
                    continue;
                }

                ContentParameterCollection cpc = new ContentParameterCollection();
                mManager.ExpressionDependsOn(param.Show, param, cpc);
                mManager.ExpressionDependsOn(param.State, param, cpc);
                foreach (ContentParameter cp in cpc.ToArray())
                {
                    if (cp != null)
                    {
                        cp.ValueChanged += new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
                    }
                }
            }

            // Make sure labelIOModule and comboBoxIOModule are enabled properly!
            paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
        }

        /// <summary>
        /// Undoes Init. Removal with a new delegate instance works because delegates compare equal
        /// when they share a target and method.
        /// </summary>
        void UnInit()
        {
            if (ioModuleParameter != null)
            {
                ioModuleParameter.ValueChanged -= new ParameterValueChangedHandler(ioModuleParameter_ValueChanged);
            }

            UnSubscribeDependentParams();

            systemSettingsInput.UnInit();
            systemSettingsOutput.UnInit();

        }

        /// <summary>
        /// Rebuilds the dependency set instead of storing it, so it unhooks the parameters that the
        /// expressions depend on at the time of the call.
        /// </summary>
        void UnSubscribeDependentParams()
        {
            foreach (ContentParameter param in mContentParameters)
            {
                if (param == null)
                {
                    continue;
                }
                ContentParameterCollection cpc = new ContentParameterCollection();
                mManager.ExpressionDependsOn(param.Show, param, cpc);
                mManager.ExpressionDependsOn(param.State, param, cpc);
                foreach (ContentParameter cp in cpc.ToArray())
                {
                    if (cp != null)
                    {
                        cp.ValueChanged -= new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Maps the selected translated text back to its integer value through ItemLocalizedToVal.
        /// WinForms also raises this event for programmatic changes, including those made by
        /// ioModuleParameter_ValueChanged. It assumes ioModuleParameter is not null; the combo is
        /// hidden when it is.
        /// </summary>
        void comboBoxIOModule_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ioModuleParameter.Value = (int)ioModuleParameter.ItemLocalizedToVal[comboBoxIOModule.SelectedItem];
        }

        /// <summary>
        /// Opposite direction: the parameter's value is turned into its translated item and shown
        /// as the combo selection.
        /// </summary>
        void ioModuleParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            comboBoxIOModule.SelectedItem = ioModuleParameter.Val2ItemLocalized[ioModuleParameter.Value];
        }
        /// <summary>
        /// Places panelBack 8 pixels below the title border, sizes it to fit its children, then
        /// sizes the pane to fit its own. The order matters because the pane's extent includes the
        /// panel's new size. Example: if GetTitleBottom returns 40, the panel's top edge goes to
        /// 48.
        /// </summary>
        private void SystemSettingsPane_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
        {
            // Setup the panelBack first, because we are going to use it's size
            // to set the Pane's size
            int bottomOfTitleBorder = GetTitleBottom();
            panelBack.Location = new System.Drawing.Point(0, bottomOfTitleBorder + 8);
            int bottomEdge = GetLargestBottomValue(panelBack);
            int rightEdge = GetLargestRightValue(panelBack);
            panelBack.Size = new System.Drawing.Size(rightEdge, bottomEdge);

            bottomEdge = GetLargestBottomValue(this);
            rightEdge = GetLargestRightValue(this);
            Size = new System.Drawing.Size(rightEdge, bottomEdge);
        }
        #region Cut, Copy, Paste Methods

        /// <summary>
        /// The client should be responsible for checking whether this functionality is enabled
        /// </summary>
        [Browsable(false),
        Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern."),
        ReadOnly(true)]
        public override void Cut()
        {
            // Clipboard commands are ignored while the pane is hidden.
            if (!this.Visible)
                return; // Disabled by right click

            // Only the output control takes part in clipboard operations; the input control is not
            // involved.
            systemSettingsOutput.Cut();
        }

        /// <summary>
        /// The client should be responsible for checking whether this functionality is enabled
        /// </summary>
        [Browsable(false),
        Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern."),
        ReadOnly(true)]
        public override void Copy()
        {
            if (!this.Visible)
                return; // Disabled by right click

            // Same visibility rule and output-only forwarding as Cut.
            systemSettingsOutput.Copy();
        }

        /// <summary>
        /// The client should be responsible for checking whether this functionality is enabled
        /// </summary>
        [Browsable(false),
        Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern."),
        ReadOnly(true)]
        public override void Paste()
        {
            if (!this.Visible)
                return; // Disabled by right click

            // Same visibility rule and output-only forwarding as Cut.
            systemSettingsOutput.Paste();
        }

        #endregion Cut, Copy, Paste Methods

        #region Properties

        /// <summary>
        /// This is the dockstyle that the pane was designed to have.
        /// </summary>
        [Browsable(true), Description("This is the dockstyle that the pane was designed to have")]
        [Category("Layout")]
        public override DockStyle RecommendedDockStyle
        {
            get
            {
                // None means the pane does not ask its host to dock it.
                return DockStyle.None;
            }
        }

        /// <summary>
        /// This property is only here for inheritence; the value is stored but not used.
        /// </summary>
        public override bool Advanced
        {
            get
            {
                // Returns whatever was last assigned; nothing in this pane reads the value.
                return mAdvanced;
            }
            set
            {
                mAdvanced = value;
            }
        }

        /// <summary>
        /// This simply returns the menu item name that was set in the constructor.
        /// </summary>
        [Browsable(true), Description("This is the name of the pane as it shold appear in the applications menu")]
        [Category("Appearance")]
        public override string MenuItemName
        {
            get
            {
                // Reflects the most recent constructor or SetLanguage call.
                return mMenuItemName;
            }
        }

        [Browsable(false),
        Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern."),
        ReadOnly(true)]
        public override ManagerBase Manager
        {
            get
            {
                return mManager;
            }

            // A non-null value replaces the manager and runs Init. Null runs UnInit only if a
            // manager was set before, and leaves mManager holding the old manager.
            set
            {
                // check for null (means it is being closed)
                if (value != null)
                {
                    mManager = value;
                    Init();
                }
                else
                {
                    if (mManager != null)
                    {
                        // cleanup events
                        UnInit();
                    }
                }
            }
        }

        #endregion

        #region utility methods

        /// <summary>
        /// Shared by every dependent parameter, and also called directly with a dummy argument; it
        /// ignores sender and e. It evaluates the IO module's Show expression for visibility and
        /// its State expression for enablement, and applies each result to both the label and the
        /// combo.
        /// </summary>
        private void paramToSubscribe_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (ioModuleParameter != null)
            {
                labelIOModule.Visible = comboBoxIOModule.Visible = mManager.EvaluateExpression(ioModuleParameter.Show, ioModuleParameter);
                labelIOModule.Enabled = comboBoxIOModule.Enabled = mManager.EvaluateExpression(ioModuleParameter.State, ioModuleParameter);
            }
        }

        void SystemSettingsPaneForDM100_VisibleChanged(object sender, EventArgs e)
        {
            
        }


        #endregion
    }
}
