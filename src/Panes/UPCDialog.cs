/*
 * A settings pane that binds five decoder parameters to controls: four boolean parameters to check
 * boxes and one enumeration parameter to a label and drop-down combo. The parameters are looked up
 * by path in the main setup's content data objects. Setting Manager to a non-null manager that has
 * a setup container runs Init, which looks up each parameter, hides the controls of any that come
 * back null, copies values into the controls and subscribes to parameter changes. Setting Manager
 * to null later runs UnInit, which detaches those handlers. Values flow both ways: control events
 * write into parameters, and parameter ValueChanged events write back into controls while the pane
 * is visible. Each parameter's Show and State expressions drive its controls' Visible and Enabled,
 * and they are re-evaluated whenever a parameter they depend on changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.Utils;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.UIBase;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
    /// <summary>
    /// Pane for the UPC/EAN decoder settings.
    /// </summary>
    public class UPCDialog : PaneDialogBase
    {

        /// <summary>
        /// Parameter references filled by Init from the setup. Each may be null when the lookup
        /// finds nothing; every method except the control handlers checks for null before use.
        /// </summary>
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter expandedParameter;
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.EnumerationParameter supplementalsParameter;
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter deleteLeadingZerosParameter;
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter allowSuppParameter;
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter upce1Parameter;

        private System.Windows.Forms.HelpProvider helpProvider1;


        #region Windows Controls
        #endregion Windows Controls
        /// <summary>
        /// Each check box pairs with one boolean parameter. labelSupplementals and
        /// comboBoxSupplementals together belong to supplementalsParameter and always share its
        /// visibility and enabled state.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxExpanded;
        private System.Windows.Forms.Label labelSupplementals;
        private System.Windows.Forms.ComboBox comboBoxSupplementals;
        private System.Windows.Forms.CheckBox checkBoxDeleteLeadingZeros;
        private System.Windows.Forms.CheckBox checkBoxAllowSupp;
        private System.Windows.Forms.CheckBox checkBoxUPCE1;
        private System.ComponentModel.Container components = null;

        private System.Windows.Forms.Panel panelBack;

        /// <summary>
        /// Set only through the Manager property. Init, SubscribeDependentParams,
        /// UnSubscribeDependentParams and paramToSubscribe_ValueChanged all read it, so it must be
        /// assigned before any of them runs.
        /// </summary>
        private ManagerBase mManager;

        /// <summary>
        /// Keys into MainSetup.ContentDataObjects, one per parameter. Init treats a null lookup
        /// result as "parameter not present" and hides the matching control instead of failing.
        /// </summary>
        private string expandedPathId = "/1D Barcode/Decoder/UPC/EAN/Expanded";
        private string supplementalsPathId = "/1D Barcode/Decoder/UPC/EAN/Supplementals";
        private string deleteLeadingZerosPathId = "/1D Barcode/Decoder/UPC/EAN/Delete leading zeros";
        private string allowSuppPathId = "/1D Barcode/Decoder/UPC/EAN/Allow EAN8 Supplementals";
        private string UPCE1PathId = "/1D Barcode/Decoder/UPC/EAN/UPCE1 Enabled";

        #region Public Methods

        /// <summary>
        /// Only builds the controls. Nothing is bound until a manager is assigned through the
        /// Manager property.
        /// </summary>
        public UPCDialog()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Reloads the control captions from the resource table. The combo is rebuilt as well,
        /// because its items are localized strings that the handlers map to and from values through
        /// Val2ItemLocalized and ItemLocalizedToVal, so stale item texts would no longer match.
        /// </summary>
        public override void SetLanguage()
        {
            checkBoxExpanded.Text = UIResources.GetString("cbExpanded");
            labelSupplementals.Text = UIResources.GetString("lblSupplementals");
            checkBoxDeleteLeadingZeros.Text = UIResources.GetString("cbDeleteLeadingZeros");
            checkBoxAllowSupp.Text = UIResources.GetString("cbAllowSupp");
            checkBoxUPCE1.Text = UIResources.GetString("cbUPCE1");

            // Before Init, or when the setup lacks the parameter, there is nothing to fill the
            // combo from, so only the captions change.
            if (this.supplementalsParameter != null)
            {
                PaneUtils.InitEnumerationCombo(this.comboBoxSupplementals, this.supplementalsParameter);
            }
        }

        #endregion Public Methods

        #region Dispose overloads

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // True only for an explicit Dispose call, the one case where the component container
            // may be released here.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion Dispose overloads

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UPCDialog));
            this.panelBack = new System.Windows.Forms.Panel();
            this.checkBoxUPCE1 = new System.Windows.Forms.CheckBox();
            this.checkBoxAllowSupp = new System.Windows.Forms.CheckBox();
            this.checkBoxDeleteLeadingZeros = new System.Windows.Forms.CheckBox();
            this.comboBoxSupplementals = new System.Windows.Forms.ComboBox();
            this.labelSupplementals = new System.Windows.Forms.Label();
            this.checkBoxExpanded = new System.Windows.Forms.CheckBox();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.panelBack.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBack
            // 
            this.panelBack.Controls.Add(this.checkBoxUPCE1);
            this.panelBack.Controls.Add(this.checkBoxAllowSupp);
            this.panelBack.Controls.Add(this.checkBoxDeleteLeadingZeros);
            this.panelBack.Controls.Add(this.comboBoxSupplementals);
            this.panelBack.Controls.Add(this.labelSupplementals);
            this.panelBack.Controls.Add(this.checkBoxExpanded);
            this.panelBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBack.Location = new System.Drawing.Point(0, 32);
            this.panelBack.Name = "panelBack";
            this.panelBack.Size = new System.Drawing.Size(258, 287);
            this.panelBack.TabIndex = 2;
            this.panelBack.Layout += new System.Windows.Forms.LayoutEventHandler(this.panelBack_Layout);
            // 
            // checkBoxUPCE1
            // 
            this.checkBoxUPCE1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxUPCE1.Location = new System.Drawing.Point(24, 216);
            this.checkBoxUPCE1.Name = "checkBoxUPCE1";
            this.checkBoxUPCE1.Size = new System.Drawing.Size(192, 24);
            this.checkBoxUPCE1.TabIndex = 5;
            this.checkBoxUPCE1.CheckedChanged += new System.EventHandler(this.checkBoxUPCE1_CheckedChanged);
            // 
            // checkBoxAllowSupp
            // 
            this.checkBoxAllowSupp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxAllowSupp.Location = new System.Drawing.Point(24, 168);
            this.checkBoxAllowSupp.Name = "checkBoxAllowSupp";
            this.checkBoxAllowSupp.Size = new System.Drawing.Size(192, 32);
            this.checkBoxAllowSupp.TabIndex = 4;
            this.checkBoxAllowSupp.CheckedChanged += new System.EventHandler(this.checkBoxAllowSupp_CheckedChanged);
            // 
            // checkBoxDeleteLeadingZeros
            // 
            this.checkBoxDeleteLeadingZeros.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxDeleteLeadingZeros.Location = new System.Drawing.Point(24, 128);
            this.checkBoxDeleteLeadingZeros.Name = "checkBoxDeleteLeadingZeros";
            this.checkBoxDeleteLeadingZeros.Size = new System.Drawing.Size(192, 24);
            this.checkBoxDeleteLeadingZeros.TabIndex = 3;
            this.checkBoxDeleteLeadingZeros.CheckedChanged += new System.EventHandler(this.checkBoxDeleteLeadingZeros_CheckedChanged);
            // 
            // comboBoxSupplementals
            // 
            this.comboBoxSupplementals.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSupplementals.Location = new System.Drawing.Point(24, 88);
            this.comboBoxSupplementals.Name = "comboBoxSupplementals";
            this.comboBoxSupplementals.Size = new System.Drawing.Size(136, 21);
            this.comboBoxSupplementals.TabIndex = 2;
            this.comboBoxSupplementals.SelectedIndexChanged += new System.EventHandler(this.comboBoxSupplementals_SelectedIndexChanged);
            // 
            // labelSupplementals
            // 
            this.labelSupplementals.Location = new System.Drawing.Point(24, 64);
            this.labelSupplementals.Name = "labelSupplementals";
            this.labelSupplementals.Size = new System.Drawing.Size(192, 23);
            this.labelSupplementals.TabIndex = 1;
            this.labelSupplementals.Text = "Supplementals";
            // 
            // checkBoxExpanded
            // 
            this.checkBoxExpanded.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxExpanded.Location = new System.Drawing.Point(24, 24);
            this.checkBoxExpanded.Name = "checkBoxExpanded";
            this.checkBoxExpanded.Size = new System.Drawing.Size(192, 24);
            this.checkBoxExpanded.TabIndex = 0;
            this.checkBoxExpanded.CheckedChanged += new System.EventHandler(this.checkBoxExpanded_CheckedChanged);
            // 
            // UPCDialog
            // 
            this.Controls.Add(this.panelBack);
            this.MenuItemImage = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImage")));
            this.MenuItemImageGr = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImageGr")));
            this.Name = "UPCDialog";
            this.Size = new System.Drawing.Size(258, 319);
            this.VisibleChanged += new System.EventHandler(this.UPCDialog_VisibleChanged);
            this.Controls.SetChildIndex(this.panelBack, 0);
            this.panelBack.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion Component Designer generated code

        #region Class internals

        public void Init()
        {
            // Starts the list afresh so a repeated Init does not keep parameters from an earlier
            // run. The list is what SubscribeDependentParams and UnSubscribeDependentParams
            // iterate.
            mContentParameters.Clear();

            this.expandedParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[this.expandedPathId];
            // Added even when null, so the list always holds five entries in a fixed order. The
            // dependency loops skip null entries.
            this.mContentParameters.Add(this.expandedParameter);
            // An absent parameter hides its control and logs a message, and its ValueChanged is
            // not subscribed. UnInit's null checks match this.
            if (this.expandedParameter == null)
            {
                this.checkBoxExpanded.Visible = false;
                Debug.print(this, 2, "upc expanded parameter not present for Setup");
            }
            else
            {
                this.checkBoxExpanded.Visible = true;
                // Copied before subscribing. If the value differs from the box, CheckedChanged
                // fires and writes the same value back into the parameter.
                this.checkBoxExpanded.Checked = this.expandedParameter.Value;
                this.expandedParameter.ValueChanged += new Cognex.GalnoRia.DataMan.DataObjects.Parameters.ParameterValueChangedHandler(this.expandedParameter_ValueChanged); 
            }

            this.supplementalsParameter = (EnumerationParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[this.supplementalsPathId];
            this.mContentParameters.Add(this.supplementalsParameter);
            if (this.supplementalsParameter == null)
            {
                this.labelSupplementals.Visible = false;
                this.comboBoxSupplementals.Visible = false;
                Debug.print(this, 2, "supplementals parameter not present for Setup");
            }
            else
            {
                this.labelSupplementals.Visible = true;
                this.comboBoxSupplementals.Visible = true;
                // The combo is prepared here rather than by setting SelectedItem directly. Later
                // updates go through the Val2ItemLocalized and ItemLocalizedToVal maps in the
                // handlers.
                PaneUtils.InitEnumerationCombo(this.comboBoxSupplementals, this.supplementalsParameter);
                this.supplementalsParameter.ValueChanged += new Cognex.GalnoRia.DataMan.DataObjects.Parameters.ParameterValueChangedHandler(this.supplementalsParameter_ValueChanged); 
            }

            this.deleteLeadingZerosParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[this.deleteLeadingZerosPathId];
            this.mContentParameters.Add(this.deleteLeadingZerosParameter);
            if (this.deleteLeadingZerosParameter == null)
            {
                this.checkBoxDeleteLeadingZeros.Visible = false;
                Debug.print(this, 2, "upc delete leading zeros parameter not present for Setup");
            }
            else
            {
                this.checkBoxDeleteLeadingZeros.Visible = true;
                this.checkBoxDeleteLeadingZeros.Checked = this.deleteLeadingZerosParameter.Value; 
                this.deleteLeadingZerosParameter.ValueChanged += new Cognex.GalnoRia.DataMan.DataObjects.Parameters.ParameterValueChangedHandler(this.deleteLeadingZerosParameter_ValueChanged); 
            }

            this.allowSuppParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[this.allowSuppPathId];
            this.mContentParameters.Add(this.allowSuppParameter);
            if (this.allowSuppParameter == null)
            {
                this.checkBoxAllowSupp.Visible = false;
                Debug.print(this, 2, "upc allow supplementals parameter not present for Setup");
            }
            else
            {
                this.checkBoxAllowSupp.Visible = true;
                this.checkBoxAllowSupp.Checked = this.allowSuppParameter.Value;
                this.allowSuppParameter.ValueChanged += new Cognex.GalnoRia.DataMan.DataObjects.Parameters.ParameterValueChangedHandler(this.allowSuppParameter_ValueChanged); 
            }

            this.upce1Parameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[this.UPCE1PathId];
            this.mContentParameters.Add(this.upce1Parameter);
            if (this.upce1Parameter == null)
            {
                this.checkBoxUPCE1.Visible = false;
                Debug.print(this, 2, "upce1 enabled parameter not present for Setup");
            }
            else
            {
                this.checkBoxUPCE1.Visible = true;
                this.checkBoxUPCE1.Checked = this.upce1Parameter.Value;
                this.upce1Parameter.ValueChanged += new Cognex.GalnoRia.DataMan.DataObjects.Parameters.ParameterValueChangedHandler(this.upce1Parameter_ValueChanged); 
            }

            // Runs last because it iterates mContentParameters, which is only complete at this
            // point.
            SubscribeDependentParams();
        }

        /// <summary>
        /// For every non-null parameter in mContentParameters, it asks the manager which parameters
        /// its Show and State expressions depend on. Each one reported gets
        /// paramToSubscribe_ValueChanged, so a change to any of them re-evaluates visibility and
        /// enabled state for all five controls. After subscribing, the handler is invoked once
        /// directly so the controls reflect the current expressions.
        /// </summary>
        private void SubscribeDependentParams()
        {  //subscribe to dependent parameters
            foreach (ContentParameter mContentParameter in this.mContentParameters)
            {
                if (mContentParameter != null)
                {
                    // A fresh collection per parameter, which ExpressionDependsOn fills for both
                    // the Show and the State expression.
                    ContentParameterCollection somecollection = new ContentParameterCollection();
                    mManager.ExpressionDependsOn(mContentParameter.Show, mContentParameter,
                        somecollection);
                    mManager.ExpressionDependsOn(mContentParameter.State, mContentParameter,
                        somecollection);

                    // Iterates a snapshot array instead of the collection itself.
                    ContentParameter[] somelist = somecollection.ToArray();
                    foreach (ContentParameter somecollparam in somelist)
                    {
                        if (somecollparam != null)
                        {
                            somecollparam.ValueChanged += new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
                        }
                    }
                }
            }

            // synchronize panel display to parameters
            paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
        }

        /// <summary>
        /// Reverses Init. Removing with a new delegate instance works because C# delegates compare
        /// equal when they have the same target and method, so each -= removes the handler Init
        /// added.
        /// </summary>
        public void UnInit()
        {
            if (this.expandedParameter != null)
            {
                this.expandedParameter.ValueChanged -= new Cognex.GalnoRia.DataMan.DataObjects.Parameters.ParameterValueChangedHandler(this.expandedParameter_ValueChanged); 
            }

            if (this.supplementalsParameter != null)
            {
                this.supplementalsParameter.ValueChanged -= new Cognex.GalnoRia.DataMan.DataObjects.Parameters.ParameterValueChangedHandler(this.supplementalsParameter_ValueChanged); 
            }

            if (this.deleteLeadingZerosParameter != null)
            {
                this.deleteLeadingZerosParameter.ValueChanged -= new Cognex.GalnoRia.DataMan.DataObjects.Parameters.ParameterValueChangedHandler(this.deleteLeadingZerosParameter_ValueChanged); 
            }

            if (this.allowSuppParameter != null)
            {
                this.allowSuppParameter.ValueChanged -= new Cognex.GalnoRia.DataMan.DataObjects.Parameters.ParameterValueChangedHandler(this.allowSuppParameter_ValueChanged); 
            }

            if (this.upce1Parameter != null)
            {
                this.upce1Parameter.ValueChanged -= new Cognex.GalnoRia.DataMan.DataObjects.Parameters.ParameterValueChangedHandler(this.upce1Parameter_ValueChanged); 
            }

            // mContentParameters still holds the list built by Init. Unsubscribing recomputes the
            // dependency sets from it rather than storing them, so it reaches the same parameters
            // only if the expressions and the manager still report what they did at subscription.
            UnSubscribeDependentParams();
        }

        /// <summary>
        /// Mirrors SubscribeDependentParams step for step but removes
        /// paramToSubscribe_ValueChanged, and ends without resynchronizing the controls.
        /// </summary>
        private void UnSubscribeDependentParams()
        {  //unsubscribe from dependent parameters
            foreach (ContentParameter mContentParameter in this.mContentParameters)
            {
                if (mContentParameter != null)
                {
                    ContentParameterCollection somecollection = new ContentParameterCollection();
                    mManager.ExpressionDependsOn(mContentParameter.Show, mContentParameter,
                        somecollection);
                    mManager.ExpressionDependsOn(mContentParameter.State, mContentParameter,
                        somecollection);

                    ContentParameter[] somelist = somecollection.ToArray();
                    foreach (ContentParameter somecollparam in somelist)
                    {
                        if (somecollparam != null)
                        {
                            somecollparam.ValueChanged -= new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
                        }
                    }
                }
            }
        }

        private void panelBack_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
        {
        }

        #endregion Class internals

        #region Properties

        /// <summary>
        /// A non-null value is stored and Init runs only if it has a SetupContainer. A null value
        /// runs UnInit only if a manager was set before. mManager is not cleared on null, so UnInit
        /// and UnSubscribeDependentParams can still call the old manager. For example, assigning
        /// manager A binds to A's setup, and assigning null afterwards unbinds from A.
        /// </summary>
        public override ManagerBase Manager
        {
            set
            {
                if (value != null)
                {
                    // Stored before Init, because Init reads the setup through mManager.
                    this.mManager = value;
                    if (mManager.SetupContainer != null)
                    {
                        Init();
                    }
                }
                else if (this.mManager != null)
                {
                    UnInit();
                }
            }
            get
            {
                return this.mManager;
            }
        }

        #endregion Properties

        #region Event handlers

        /// <summary>
        /// Parameter-to-control sync is skipped while the pane is hidden, and
        /// UPCDialog_VisibleChanged catches up when it shows again. Setting Checked fires
        /// CheckedChanged, which writes the same value back. Because the box then already matches
        /// the parameter, a second round changes nothing and the exchange stops.
        /// </summary>
        private void expandedParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (this.Visible)
            {
                this.checkBoxExpanded.Checked = (bool)this.expandedParameter.Value;
            }
        }

        private void supplementalsParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (this.Visible)
            {
                // Maps the stored integer value to its localized display item so the combo shows
                // the matching entry.
                this.comboBoxSupplementals.SelectedItem = this.supplementalsParameter.Val2ItemLocalized[this.supplementalsParameter.Value];
            }
        }

        private void deleteLeadingZerosParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (this.Visible)
            {
                this.checkBoxDeleteLeadingZeros.Checked = (bool)this.deleteLeadingZerosParameter.Value;
            }
        }

        private void allowSuppParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (this.Visible)
            {
                this.checkBoxAllowSupp.Checked = (bool)this.allowSuppParameter.Value;
            }
        }

        private void upce1Parameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (this.Visible)
            {
                this.checkBoxUPCE1.Checked = (bool)this.upce1Parameter.Value;
            }
        }

        /// <summary>
        /// Writes the user's choice straight into the parameter with no null check. The box is
        /// expected to exist only alongside a present parameter, since Init hides it otherwise.
        /// </summary>
        private void checkBoxExpanded_CheckedChanged(object sender, System.EventArgs e)
        {
            this.expandedParameter.Value = this.checkBoxExpanded.Checked;
        }

        private void comboBoxSupplementals_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The reverse of Val2ItemLocalized: the selected localized item is looked up in
            // ItemLocalizedToVal and stored as the enumeration's integer value.
            this.supplementalsParameter.Value = (int)this.supplementalsParameter.ItemLocalizedToVal[this.comboBoxSupplementals.SelectedItem];
        }

        private void checkBoxDeleteLeadingZeros_CheckedChanged(object sender, System.EventArgs e)
        {
            this.deleteLeadingZerosParameter.Value = this.checkBoxDeleteLeadingZeros.Checked;
        }

        private void checkBoxAllowSupp_CheckedChanged(object sender, System.EventArgs e)
        {
            this.allowSuppParameter.Value = this.checkBoxAllowSupp.Checked;
        }

        private void checkBoxUPCE1_CheckedChanged(object sender, System.EventArgs e)
        {
            this.upce1Parameter.Value = this.checkBoxUPCE1.Checked;
        }

        /// <summary>
        /// Recomputes Visible from each parameter's Show expression and Enabled from its State
        /// expression, using the manager's evaluator. Controls for null parameters keep the hidden
        /// state Init gave them. For example, Show true and State false leaves a check box visible
        /// but greyed out. While the pane is hidden, the work is skipped and done again when it
        /// becomes visible.
        /// </summary>
        private void paramToSubscribe_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (!this.Visible)
            {
                return;  // no need to adjust parameter dependent panel entities (visible and enabled), as they cannot 
                // be seen by the user
            }
            // expression dependent visible and enable

            if (this.expandedParameter != null)
            {
                this.checkBoxExpanded.Visible = mManager.EvaluateExpression(this.expandedParameter.Show, this.expandedParameter);
                this.checkBoxExpanded.Enabled = mManager.EvaluateExpression(this.expandedParameter.State, this.expandedParameter);
            }

            if (this.supplementalsParameter != null)
            {
                // Chained assignment gives the label the same result as the combo, so the caption
                // never shows without its list.
                this.comboBoxSupplementals.Visible = this.labelSupplementals.Visible = mManager.EvaluateExpression(this.supplementalsParameter.Show, this.supplementalsParameter);
                this.comboBoxSupplementals.Enabled = this.labelSupplementals.Enabled = mManager.EvaluateExpression(this.supplementalsParameter.State, this.supplementalsParameter);
            }

            if (this.deleteLeadingZerosParameter != null)
            {
                this.checkBoxDeleteLeadingZeros.Visible = mManager.EvaluateExpression(this.deleteLeadingZerosParameter.Show, this.deleteLeadingZerosParameter);
                this.checkBoxDeleteLeadingZeros.Enabled = mManager.EvaluateExpression(this.deleteLeadingZerosParameter.State, this.deleteLeadingZerosParameter);
            }

            if (this.allowSuppParameter != null)
            {
                this.checkBoxAllowSupp.Visible = mManager.EvaluateExpression(this.allowSuppParameter.Show, this.allowSuppParameter);
                this.checkBoxAllowSupp.Enabled = mManager.EvaluateExpression(this.allowSuppParameter.State, this.allowSuppParameter);
            }

            if (this.upce1Parameter != null)
            {
                this.checkBoxUPCE1.Visible = mManager.EvaluateExpression(this.upce1Parameter.Show, this.upce1Parameter);
                this.checkBoxUPCE1.Enabled = mManager.EvaluateExpression(this.upce1Parameter.State, this.upce1Parameter);
            }
        }

        /// <summary>
        /// Updates skipped while the pane was hidden are caught up here. All present parameter
        /// values are copied into the controls first, then visibility and enabled state are
        /// recomputed. Becoming hidden does nothing.
        /// </summary>
        private void UPCDialog_VisibleChanged(object sender, System.EventArgs e)
        {
            if (this.Visible)
            {
                if (this.expandedParameter != null)
                {
                    this.checkBoxExpanded.Checked = (bool)this.expandedParameter.Value;
                }

                if (this.supplementalsParameter != null)
                {
                    this.comboBoxSupplementals.SelectedItem = this.supplementalsParameter.Val2ItemLocalized[this.supplementalsParameter.Value];
                }

                if (this.deleteLeadingZerosParameter != null)
                {
                    this.checkBoxDeleteLeadingZeros.Checked = (bool)this.deleteLeadingZerosParameter.Value;
                }

                if (this.allowSuppParameter != null)
                {
                    this.checkBoxAllowSupp.Checked = (bool)this.allowSuppParameter.Value;
                }

                if (this.upce1Parameter != null)
                {
                    this.checkBoxUPCE1.Checked = (bool)this.upce1Parameter.Value;
                }

                // Runs after the value copies and, now that the pane is visible, does not take the
                // early return.
                paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
            }
        }

        #endregion Event handlers
    }
}
