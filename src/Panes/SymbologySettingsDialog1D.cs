/*
 * A settings pane that binds a checkbox to a boolean setup parameter and two radio buttons to an
 * enumeration parameter, each found by path in the main setup's content objects. Assigning Manager
 * drives the lifecycle: it unbinds from the previous manager, then runs Init once a SetupContainer
 * exists. Init loads each parameter into its control, or hides the control when the parameter is
 * absent, and subscribes so that edits flow both ways. It also subscribes to the parameters named
 * in each one's Show and State expressions, and re-evaluates those expressions to set visibility
 * and enabled state whenever they change or the pane becomes visible.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.Utils;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
    public class SymbologySettingsDialog1D : PaneDialogBase
    {
        /// <summary>
        /// Bound to checkBoxLaserScanning; null after Init when its path is not in the setup.
        /// </summary>
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter targetDecodingParameter;
        /// <summary>
        /// Bound to the two radio buttons; null after Init when its path is not in the setup.
        /// </summary>
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.EnumerationParameter usageTypeParameter;

        /// <summary>
        /// Keys into ContentDataObjects used by Init.
        /// </summary>
        private string targetDecodingPathId = "/1D Barcode/Decoder/Target decoding";
        private string usageTypePathId = "/1D Barcode/Decoder/Usage type";

        private HelpProvider helpProvider1;
        private CheckBox checkBoxLaserScanning;
        private GroupBox groupBoxNote;
        private Label labelNote;
        private RadioButton radioButtonExtended;
        private RadioButton radioButtonStandard;
        private Panel panelUsageType;
        private GroupBox groupBoxUsageType;

        /// <summary>
        /// Designer component container, released by Dispose only when disposing is true.
        /// </summary>
        private Container components = null;
        private Panel panelBack;
        /// <summary>
        /// Backing field of Manager, written only by its setter.
        /// </summary>
        private Cognex.GalnoRia.DataMan.UIBase.ManagerBase mManager;

        /// <summary>
        /// Construktor.
        /// </summary>
        public SymbologySettingsDialog1D()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Performs translation of GUI elements.
        /// </summary>
        public override void SetLanguage()
        {
            // These resource texts replace the designer defaults, such as "Usage Type" and
            // "Standard".
            checkBoxLaserScanning.Text = UIResources.GetString("cbLaserScanningSimulation");
            groupBoxNote.Text = UIResources.GetString("gbNote");
            labelNote.Text = UIResources.GetString("lblSymbologySettingsDialog1DNote");
            groupBoxUsageType.Text = UIResources.GetString("gbUsageType");
            radioButtonStandard.Text = UIResources.GetString("rbUsageTypeStandard");
            radioButtonExtended.Text = UIResources.GetString("rbUsageTypeExtended");
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls: panelBack fills the pane and holds the checkbox at the top, with
        /// the usage type group and the note group below it. It also wires every control event
        /// handler used below.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SymbologySettingsDialog1D));
            this.panelBack = new System.Windows.Forms.Panel();
            this.panelUsageType = new System.Windows.Forms.Panel();
            this.groupBoxUsageType = new System.Windows.Forms.GroupBox();
            this.radioButtonExtended = new System.Windows.Forms.RadioButton();
            this.radioButtonStandard = new System.Windows.Forms.RadioButton();
            this.groupBoxNote = new System.Windows.Forms.GroupBox();
            this.labelNote = new System.Windows.Forms.Label();
            this.checkBoxLaserScanning = new System.Windows.Forms.CheckBox();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.panelBack.SuspendLayout();
            this.panelUsageType.SuspendLayout();
            this.groupBoxUsageType.SuspendLayout();
            this.groupBoxNote.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBack
            // 
            this.panelBack.Controls.Add(this.panelUsageType);
            this.panelBack.Controls.Add(this.groupBoxNote);
            this.panelBack.Controls.Add(this.checkBoxLaserScanning);
            this.panelBack.Dock = DockStyle.Fill;
            this.panelBack.Location = new System.Drawing.Point(0, 32);
            this.panelBack.Name = "panelBack";
            this.panelBack.Size = new System.Drawing.Size(296, 208);
            this.panelBack.TabIndex = 2;
            this.panelBack.Layout += new System.Windows.Forms.LayoutEventHandler(this.panelBack_Layout);
            // 
            // panelUsageType
            // 
            this.panelUsageType.Controls.Add(this.groupBoxUsageType);
            this.panelUsageType.Location = new System.Drawing.Point(16, 62);
            this.panelUsageType.Name = "panelUsageType";
            this.panelUsageType.Size = new System.Drawing.Size(272, 72);
            this.panelUsageType.TabIndex = 2;
            // 
            // groupBoxUsageType
            // 
            this.groupBoxUsageType.Controls.Add(this.radioButtonExtended);
            this.groupBoxUsageType.Controls.Add(this.radioButtonStandard);
            this.groupBoxUsageType.Dock = DockStyle.Fill;
            this.groupBoxUsageType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxUsageType.Location = new System.Drawing.Point(0, 0);
            this.groupBoxUsageType.Name = "groupBoxUsageType";
            this.groupBoxUsageType.Size = new System.Drawing.Size(272, 72);
            this.groupBoxUsageType.TabIndex = 0;
            this.groupBoxUsageType.TabStop = false;
            this.groupBoxUsageType.Text = "Usage Type";
            // 
            // radioButtonExtended
            // 
            this.radioButtonExtended.FlatStyle = FlatStyle.System;
            this.helpProvider1.SetHelpString(this.radioButtonExtended, "This is just a dummy text");
            this.radioButtonExtended.Location = new System.Drawing.Point(24, 40);
            this.radioButtonExtended.Name = "radioButtonExtended";
            this.helpProvider1.SetShowHelp(this.radioButtonExtended, true);
            this.radioButtonExtended.Size = new System.Drawing.Size(104, 24);
            this.radioButtonExtended.TabIndex = 1;
            this.radioButtonExtended.Text = "Extended";
            this.radioButtonExtended.CheckedChanged += new System.EventHandler(this.radioButtonExtended_CheckedChanged);
            // 
            // radioButtonStandard
            // 
            this.radioButtonStandard.FlatStyle = FlatStyle.System;
            this.helpProvider1.SetHelpString(this.radioButtonStandard, "This is just a dummy text");
            this.radioButtonStandard.Location = new System.Drawing.Point(24, 16);
            this.radioButtonStandard.Name = "radioButtonStandard";
            this.helpProvider1.SetShowHelp(this.radioButtonStandard, true);
            this.radioButtonStandard.Size = new System.Drawing.Size(104, 24);
            this.radioButtonStandard.TabIndex = 0;
            this.radioButtonStandard.Text = "Standard";
            this.radioButtonStandard.CheckedChanged += new System.EventHandler(this.radioButtonStandard_CheckedChanged);
            // 
            // groupBoxNote
            // 
            this.groupBoxNote.Controls.Add(this.labelNote);
            this.groupBoxNote.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxNote.Location = new System.Drawing.Point(16, 136);
            this.groupBoxNote.Name = "groupBoxNote";
            this.groupBoxNote.Size = new System.Drawing.Size(272, 58);
            this.groupBoxNote.TabIndex = 1;
            this.groupBoxNote.TabStop = false;
            // 
            // labelNote
            // 
            this.labelNote.Location = new System.Drawing.Point(16, 24);
            this.labelNote.Name = "labelNote";
            this.labelNote.Size = new System.Drawing.Size(240, 31);
            this.labelNote.TabIndex = 0;
            this.labelNote.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // checkBoxLaserScanning
            // 
            this.checkBoxLaserScanning.FlatStyle = FlatStyle.System;
            this.checkBoxLaserScanning.Location = new System.Drawing.Point(24, 24);
            this.checkBoxLaserScanning.Name = "checkBoxLaserScanning";
            this.checkBoxLaserScanning.Size = new System.Drawing.Size(264, 32);
            this.checkBoxLaserScanning.TabIndex = 0;
            this.checkBoxLaserScanning.CheckedChanged += new System.EventHandler(this.checkBoxLaserScanning_CheckedChanged);
            // 
            // SymbologySettingsDialog1D
            // 
            this.Controls.Add(this.panelBack);
            MenuItemImage = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImage")));
            MenuItemImageGr = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImageGr")));
            this.Name = "SymbologySettingsDialog1D";
            this.Size = new System.Drawing.Size(296, 240);
            this.VisibleChanged += new System.EventHandler(this.UPCDialog_VisibleChanged);
            this.Controls.SetChildIndex(this.panelBack, 0);
            this.panelBack.ResumeLayout(false);
            this.panelUsageType.ResumeLayout(false);
            this.groupBoxUsageType.ResumeLayout(false);
            this.groupBoxNote.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Initializes object.
        /// </summary>
        public void Init()
        {
            // Cleared so that a second Init, after a manager change, starts from the new setup's
            // parameters only.
            mContentParameters.Clear();

            // targetDecoding parameter
            targetDecodingParameter = (BooleanParameter)Manager.SetupContainer.MainSetup.ContentDataObjects[targetDecodingPathId];
            // Added even when null; both dependency loops skip null entries.
            mContentParameters.Add(targetDecodingParameter);
            // A missing parameter hides only its own control, so the rest of the pane stays
            // usable.
            if (targetDecodingParameter == null)
            {
                checkBoxLaserScanning.Visible = false;
                Debug.print(this, Debug.Level.Alert, "targetDecoding parameter not present for Setup");
            }
            else
            {
                checkBoxLaserScanning.Visible = true;
                checkBoxLaserScanning.Checked = targetDecodingParameter.Value;
                // Subscribed only after the initial value is loaded, so that load does not come
                // back through targetDecodingParameter_ValueChanged.
                targetDecodingParameter.ValueChanged += new ParameterValueChangedHandler(targetDecodingParameter_ValueChanged);
            }

            // usageType parameter
            usageTypeParameter = (EnumerationParameter)Manager.SetupContainer.MainSetup.ContentDataObjects[usageTypePathId];
            mContentParameters.Add(usageTypeParameter);
            if (usageTypeParameter == null)
            {
                panelUsageType.Visible = false;
                Debug.print(this, Debug.Level.Alert, "usageTypeParameter not present for Setup");
            }
            else
            {
                panelUsageType.Visible = true;
                // Each button is shown only if the enumeration offers that item name; with only
                // "Standard" offered, Extended is hidden.
                radioButtonStandard.Visible = usageTypeParameter.Items2Val.Contains("Standard");
                radioButtonExtended.Visible = usageTypeParameter.Items2Val.Contains("Extended");
                // ValueDescription is matched as the current item name; any other name leaves both
                // buttons unchanged and logs a requirement message.
                switch (usageTypeParameter.ValueDescription)
                {
                    case "Standard":
                        radioButtonStandard.Checked = true;
                        break;
                    case "Extended":
                        radioButtonExtended.Checked = true;
                        break;
                    default:
                        Debug.print(this, Debug.Level.Requirement, "Unexpected value in usageTypeParameter");
                        break;
                }

                usageTypeParameter.ValueChanged += new ParameterValueChangedHandler(usageTypeParameter_ValueChanged);
            }




            // Runs after both parameters are in mContentParameters, so the dependencies of both
            // are collected.
            SubscribeDependentParams();
        }

        /// <summary>
        /// For each non-null parameter, gathers into one collection the parameters that its Show
        /// and State expressions depend on, as reported by Manager.ExpressionDependsOn. It then
        /// hooks paramToSubscribe_ValueChanged to each of them.
        /// </summary>
        private void SubscribeDependentParams()
        {
            foreach (ContentParameter item in mContentParameters)
            {
                if (item != null)
                {
                    ContentParameterCollection collectionDepandon = new ContentParameterCollection();
                    Manager.ExpressionDependsOn(item.Show, item, collectionDepandon);
                    Manager.ExpressionDependsOn(item.State, item, collectionDepandon);
                    foreach (ContentParameter parameterDepandon in collectionDepandon.ToArray())
                    {
                        if (parameterDepandon != null)
                        {
                            parameterDepandon.ValueChanged += new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
                        }
                    }
                }
            }

            //initial call for paramToSubscribe_ValueChanged to check show and state
            paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
        }

        /// <summary>
        /// Delete object.
        /// </summary>
        public void UnInit()
        {
            // Delegate removal matches on target and method, so the new delegate instances here
            // detach the handlers that Init added.
            if (targetDecodingParameter != null)
            {
                targetDecodingParameter.ValueChanged -= new ParameterValueChangedHandler(targetDecodingParameter_ValueChanged);
            }

            if (usageTypeParameter != null)
            {
                usageTypeParameter.ValueChanged -= new ParameterValueChangedHandler(usageTypeParameter_ValueChanged);
            }

            UnSubscribeDependentParams();
        }

        /// <summary>
        /// Rebuilds the dependency collections the same way as SubscribeDependentParams, so it
        /// relies on mContentParameters still holding the parameters from Init.
        /// </summary>
        private void UnSubscribeDependentParams()
        {
            foreach (ContentParameter item in mContentParameters)
            {
                if (item != null)
                {
                    ContentParameterCollection collectionDepandon = new ContentParameterCollection();
                    Manager.ExpressionDependsOn(item.Show, item, collectionDepandon);
                    Manager.ExpressionDependsOn(item.State, item, collectionDepandon);
                    foreach (ContentParameter parameterDepandon in collectionDepandon.ToArray())
                    {
                        if (parameterDepandon != null)
                        {
                            parameterDepandon.ValueChanged -= new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
                        }
                    }
                }
            }
        }

        private void panelBack_Layout(object sender, LayoutEventArgs e)
        {

        }

        public override Cognex.GalnoRia.DataMan.UIBase.ManagerBase Manager
        {
            get
            {
                return this.mManager; ;
            }
            set
            {
                // A non-null Manager is stored after UnInit against the previous one, but Init runs
                // only once it has a SetupContainer. A null value calls UnInit against the previous
                // manager, which stays stored.
                if (value != null)
                {
                    if (this.mManager != null)
                        UnInit();
                    this.mManager = value;

                    // Init reads Manager.SetupContainer.MainSetup, so it is skipped without a
                    // container and the pane then stays unbound until Manager is set again.
                    if (Manager.SetupContainer != null)
                        Init();
                }
                else
                    if (this.mManager != null)
                        UnInit();
            }
        }

        /// <summary>
        /// Show sets whether a control is visible and State sets whether it is enabled, each
        /// evaluated by the manager for the bound parameter. For usage type this targets
        /// groupBoxUsageType, separate from the panelUsageType visibility that Init sets.
        /// </summary>
        private void paramToSubscribe_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // Evaluation is skipped while the pane is hidden; UPCDialog_VisibleChanged catches up
            // when it is shown.
            if (!this.Visible)
                return;

            if (targetDecodingParameter != null)
            {
                checkBoxLaserScanning.Visible = Manager.EvaluateExpression(targetDecodingParameter.Show, targetDecodingParameter);
                checkBoxLaserScanning.Enabled = Manager.EvaluateExpression(targetDecodingParameter.State, targetDecodingParameter);
            }

            if (usageTypeParameter != null)
            {
                groupBoxUsageType.Visible = Manager.EvaluateExpression(usageTypeParameter.Show, usageTypeParameter);
                groupBoxUsageType.Enabled = Manager.EvaluateExpression(usageTypeParameter.State, usageTypeParameter);
            }

        }

        private void UPCDialog_VisibleChanged(object sender, EventArgs e)
        {
            // On becoming visible, reloads the checkbox to pick up parameter changes made while
            // hidden, then redoes the expression evaluation that was skipped.
            if (this.Visible)
            {
                if (targetDecodingParameter != null)
                {
                    checkBoxLaserScanning.Checked = targetDecodingParameter.Value;
                }
                paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
            }
        }

        /// <summary>
        /// Mirrors parameter changes into the checkbox; CheckedChanged fires only when the state
        /// differs, so the write back to the parameter ends the loop.
        /// </summary>
        private void targetDecodingParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            checkBoxLaserScanning.Checked = targetDecodingParameter.Value;
        }

        /// <summary>
        /// Writes the user's choice into the parameter.
        /// </summary>
        private void checkBoxLaserScanning_CheckedChanged(object sender, System.EventArgs e)
        {
            targetDecodingParameter.Value = checkBoxLaserScanning.Checked;
        }

        /// <summary>
        /// Same mapping as in Init; checking one button clears the other because both sit in
        /// groupBoxUsageType.
        /// </summary>
        private void usageTypeParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            switch (usageTypeParameter.ValueDescription)
            {
                case "Standard":
                    radioButtonStandard.Checked = true;
                    break;
                case "Extended":
                    radioButtonExtended.Checked = true;
                    break;
                default:
                    Debug.print(this, Debug.Level.Requirement, "Unexpected value in usageTypeParameter");
                    break;
            }
        }

        /// <summary>
        /// Fires on both checking and unchecking; only a checked button with a "Standard" entry
        /// writes the value. Items2Val maps an item name to its value, which is cast to int.
        /// Exceptions from the lookup or the assignment are logged as warnings instead of reaching
        /// the UI event.
        /// </summary>
        private void radioButtonStandard_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (radioButtonStandard.Checked && usageTypeParameter.Items2Val.Contains("Standard"))
                {
                    usageTypeParameter.Value = (int)usageTypeParameter.Items2Val["Standard"];
                }
            }
            catch (Exception ex)
            {
                Debug.print(this, Debug.Level.Warning, ex);
            }
        }

        /// <summary>
        /// When the user picks Extended, the Standard handler also fires with Checked false and
        /// does nothing, so only this write happens.
        /// </summary>
        private void radioButtonExtended_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (radioButtonExtended.Checked && usageTypeParameter.Items2Val.Contains("Extended"))
                {
                    usageTypeParameter.Value = (int)usageTypeParameter.Items2Val["Extended"];
                }
            }
            catch (Exception ex)
            {
                Debug.print(this, Debug.Level.Warning, ex);
            }
        }
    }
}
