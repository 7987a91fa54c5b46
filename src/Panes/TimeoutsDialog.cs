/*
 * Edits two power-management parameters of the current setup: an integer idle timeout, shown on a
 * track bar with a read-only value box, and a boolean no-timeout flag, shown as a check box.
 * Assigning a manager that has a setup container runs Init, which looks up both parameters, loads
 * the controls and subscribes to changes; assigning null runs UnInit. Values flow both ways
 * between the controls and the parameters. Each control's visibility and enabled state follow its
 * parameter's Show and State expressions, which are re-evaluated whenever a parameter they depend
 * on changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.Utils;


namespace Cognex.GalnoRia.DataMan.UI.Panes {
    public class TimeoutsDialog : PaneDialogBase
    {
        IntegerParameter idleTimeoutParameter;
        BooleanParameter noTimeoutParameter;
        /// <summary>
        /// These paths are keys into the main setup's ContentDataObjects; Init handles a null
        /// result by hiding the matching controls.
        /// </summary>
        string idleTimeoutPathId = "/Power Management/Idle timeout";
        string noTimoutPathId =    "/Power Management/No timeout";

        public TimeoutsDialog() {

            InitializeComponent();
            // The title and name are read from localized resources both here and in SetLanguage,
            // so a language switch refreshes them.
            this.Text = TitleText = UIResources.GetString("TimeoutsDialogName");
            this.Name = UIResources.GetString("TimeoutsDialogNameEnglish");
        }

        /// <summary>
        /// Also relabels the group box and the check box, whose texts the constructor does not set.
        /// </summary>
        public override void SetLanguage()
        {
            this.Text = TitleText = UIResources.GetString("TimeoutsDialogName");
            this.Name = UIResources.GetString("TimeoutsDialogNameEnglish");
            groupBoxTimeout.Text = UIResources.GetString("gbTimeout");
            checkBoxNoTimeout.Text = UIResources.GetString("cbNoTimeout");
        }

        private System.ComponentModel.Container components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code.
        private System.Windows.Forms.Panel panelBack;
        private System.Windows.Forms.Panel panelTimeout;
        private System.Windows.Forms.GroupBox groupBoxTimeout;
        private System.Windows.Forms.TrackBar trackBarTimeout;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.TextBox textBoxTimeoutVal;
        private System.Windows.Forms.Label labelTimeoutMin;
        private System.Windows.Forms.Label labelTimeoutMax;
        private System.Windows.Forms.CheckBox checkBoxNoTimeout;
        /// <summary>
        /// Builds the control tree, in which a back panel holds the timeout panel and its group box
        /// holds the track bar, the value box, the min/max labels and the check box. It also wires
        /// the track bar's ValueChanged, KeyUp and MouseUp handlers and the check box's
        /// CheckedChanged handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimeoutsDialog));
            this.panelBack = new System.Windows.Forms.Panel();
            this.panelTimeout = new System.Windows.Forms.Panel();
            this.groupBoxTimeout = new System.Windows.Forms.GroupBox();
            this.checkBoxNoTimeout = new System.Windows.Forms.CheckBox();
            this.labelTimeoutMax = new System.Windows.Forms.Label();
            this.labelTimeoutMin = new System.Windows.Forms.Label();
            this.textBoxTimeoutVal = new System.Windows.Forms.TextBox();
            this.trackBarTimeout = new System.Windows.Forms.TrackBar();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.panelBack.SuspendLayout();
            this.panelTimeout.SuspendLayout();
            this.groupBoxTimeout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTimeout)).BeginInit();
            this.SuspendLayout();
            // 
            // panelBack
            // 
            this.panelBack.Controls.Add(this.panelTimeout);
            this.panelBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBack.Location = new System.Drawing.Point(0, 32);
            this.panelBack.Name = "panelBack";
            this.panelBack.Size = new System.Drawing.Size(330, 176);
            this.panelBack.TabIndex = 2;
            this.panelBack.Layout += new System.Windows.Forms.LayoutEventHandler(this.panelBack_Layout);
            // 
            // panelTimeout
            // 
            this.panelTimeout.Controls.Add(this.groupBoxTimeout);
            this.panelTimeout.Location = new System.Drawing.Point(24, 24);
            this.panelTimeout.Name = "panelTimeout";
            this.panelTimeout.Size = new System.Drawing.Size(288, 136);
            this.panelTimeout.TabIndex = 0;
            // 
            // groupBoxTimeout
            // 
            this.groupBoxTimeout.Controls.Add(this.checkBoxNoTimeout);
            this.groupBoxTimeout.Controls.Add(this.labelTimeoutMax);
            this.groupBoxTimeout.Controls.Add(this.labelTimeoutMin);
            this.groupBoxTimeout.Controls.Add(this.textBoxTimeoutVal);
            this.groupBoxTimeout.Controls.Add(this.trackBarTimeout);
            this.groupBoxTimeout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxTimeout.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxTimeout.Location = new System.Drawing.Point(0, 0);
            this.groupBoxTimeout.Name = "groupBoxTimeout";
            this.groupBoxTimeout.Size = new System.Drawing.Size(288, 136);
            this.groupBoxTimeout.TabIndex = 0;
            this.groupBoxTimeout.TabStop = false;
            this.groupBoxTimeout.Text = "Inactivity timeout";
            // 
            // checkBoxNoTimeout
            // 
            this.checkBoxNoTimeout.Location = new System.Drawing.Point(24, 96);
            this.checkBoxNoTimeout.Name = "checkBoxNoTimeout";
            this.checkBoxNoTimeout.Size = new System.Drawing.Size(256, 32);
            this.checkBoxNoTimeout.TabIndex = 5;
            this.checkBoxNoTimeout.Text = "checkBox1";
            this.checkBoxNoTimeout.CheckedChanged += new System.EventHandler(this.checkBoxNoTimeout_CheckedChanged);
            // 
            // labelTimeoutMax
            // 
            this.labelTimeoutMax.Location = new System.Drawing.Point(136, 72);
            this.labelTimeoutMax.Name = "labelTimeoutMax";
            this.labelTimeoutMax.Size = new System.Drawing.Size(88, 16);
            this.labelTimeoutMax.TabIndex = 4;
            this.labelTimeoutMax.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelTimeoutMin
            // 
            this.labelTimeoutMin.Location = new System.Drawing.Point(24, 72);
            this.labelTimeoutMin.Name = "labelTimeoutMin";
            this.labelTimeoutMin.Size = new System.Drawing.Size(88, 16);
            this.labelTimeoutMin.TabIndex = 3;
            // 
            // textBoxTimeoutVal
            // 
            this.textBoxTimeoutVal.Location = new System.Drawing.Point(240, 24);
            this.textBoxTimeoutVal.Name = "textBoxTimeoutVal";
            this.textBoxTimeoutVal.ReadOnly = true;
            this.textBoxTimeoutVal.Size = new System.Drawing.Size(40, 20);
            this.textBoxTimeoutVal.TabIndex = 2;
            this.textBoxTimeoutVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // trackBarTimeout
            // 
            this.helpProvider1.SetHelpString(this.trackBarTimeout, "This is just a dummy text");
            this.trackBarTimeout.Location = new System.Drawing.Point(16, 24);
            this.trackBarTimeout.Name = "trackBarTimeout";
            this.helpProvider1.SetShowHelp(this.trackBarTimeout, true);
            this.trackBarTimeout.Size = new System.Drawing.Size(216, 45);
            this.trackBarTimeout.TabIndex = 0;
            this.trackBarTimeout.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarTimeout.ValueChanged += new System.EventHandler(this.trackBarTimeout_ValueChanged);
            this.trackBarTimeout.KeyUp += new System.Windows.Forms.KeyEventHandler(this.trackBarTimeout_KeyUp);
            this.trackBarTimeout.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBarTimeout_MouseUp);
            // 
            // TimeoutsDialog
            // 
            this.Controls.Add(this.panelBack);
            this.MenuItemImage = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImage")));
            this.MenuItemImageGr = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImageGr")));
            this.Name = "TimeoutsDialog";
            this.Size = new System.Drawing.Size(330, 208);
            this.VisibleChanged += new System.EventHandler(this.TimeoutsDialog_VisibleChanged);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.panelBack_Layout);
            this.Controls.SetChildIndex(this.panelBack, 0);
            this.panelBack.ResumeLayout(false);
            this.panelTimeout.ResumeLayout(false);
            this.groupBoxTimeout.ResumeLayout(false);
            this.groupBoxTimeout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTimeout)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Initialize localized items and languages.
        /// </summary>
        public void Init()
        {
            // Clearing first stops a repeated Init, for example after a new manager is assigned,
            // from leaving the previous setup's parameters in the list that
            // SubscribeDependentParams walks.
            mContentParameters.Clear();
            idleTimeoutParameter = (IntegerParameter)Manager.SetupContainer.MainSetup.ContentDataObjects[idleTimeoutPathId];
            // The parameter is added even when it is null; the subscribe and unsubscribe loops
            // skip null entries.
            mContentParameters.Add(idleTimeoutParameter);
            bool anythingthere = false;

            if (idleTimeoutParameter == null)
            {
                trackBarTimeout.Visible = textBoxTimeoutVal.Visible = labelTimeoutMax.Visible = labelTimeoutMin.Visible = false;
                Debug.print(this, 2, "idle timeout parameter not present for Setup");
            }
            else
            {
                trackBarTimeout.Visible = textBoxTimeoutVal.Visible = labelTimeoutMax.Visible = labelTimeoutMin.Visible = true;
                anythingthere = true;

                // Minimum and Maximum are set before Value because TrackBar rejects a Value
                // outside its range. LargeChange is five steps, so a Step of 10 gives a page jump
                // of 50.
                trackBarTimeout.Minimum = idleTimeoutParameter.Min;
                trackBarTimeout.Maximum = idleTimeoutParameter.Max;
                trackBarTimeout.Value = idleTimeoutParameter.Value;
                trackBarTimeout.SmallChange = idleTimeoutParameter.Step;
                trackBarTimeout.LargeChange = 5 * idleTimeoutParameter.Step;

                // The box shows the parameter's own ValueString followed by its unit, so a value
                // formatted as "30" with unit "s" reads "30 s".
                textBoxTimeoutVal.Text = "" + ((ContentParameter)idleTimeoutParameter).ValueString + " " + idleTimeoutParameter.Unit;
                labelTimeoutMin.Text = "" + idleTimeoutParameter.Min;
                labelTimeoutMax.Text = "" + idleTimeoutParameter.Max;
                ((ContentParameter)idleTimeoutParameter).ValueChanged += new ParameterValueChangedHandler(idleTimeoutParameter_ValueChanged);
            }
            noTimeoutParameter = (BooleanParameter)Manager.SetupContainer.MainSetup.ContentDataObjects[noTimoutPathId];
            mContentParameters.Add(noTimeoutParameter);
            if (noTimeoutParameter == null)
            {
                checkBoxNoTimeout.Visible = false;
                Debug.print(this, 2, "no timeout parameter not present for Setup");
            }
            else
            {
                checkBoxNoTimeout.Visible = true;
                anythingthere = true;

                // If the state differs, setting Checked raises the check box's CheckedChanged,
                // which writes the same value back to the parameter; the parameter's own handler
                // is attached only after this.
                checkBoxNoTimeout.Checked = noTimeoutParameter.Value;
                ((ContentParameter)noTimeoutParameter).ValueChanged += new ParameterValueChangedHandler(noTimeoutParameter_ValueChanged);

            }
            // The whole timeout panel is hidden only when neither parameter was found.
            panelTimeout.Visible = anythingthere;
            // This runs last so that the Show/State evaluation it triggers overrides the
            // visibility set above.
            SubscribeDependentParams();
        }

       
        /// <summary>
        /// For each parameter found, gathers into dependParams whatever Manager.ExpressionDependsOn
        /// reports for its Show and State expressions, then hooks paramToSubscribe_ValueChanged to
        /// each of those, so a change to any of them re-evaluates visibility and enabled state.
        /// </summary>
        void SubscribeDependentParams()
        {
            foreach (ContentParameter parameter in mContentParameters)
            {
                if (parameter != null)
                {
                    ContentParameterCollection dependParams = new ContentParameterCollection();
                    Manager.ExpressionDependsOn(parameter.Show, parameter, dependParams);
                    Manager.ExpressionDependsOn(parameter.State, parameter, dependParams);

                    foreach (ContentParameter dependParam in dependParams.ToArray())
                    {
                        if (dependParam != null)
                        {                            
                            dependParam.ValueChanged += new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);                            
                        }
                    }
                }
            }
           // One direct call applies the current Show and State results at once instead of waiting
           // for a dependency to change; the handler reads neither the sender nor the event args.
           paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
        }

        /// <summary>
        /// Uninitialize handlers when the form is closed.
        /// </summary>
        public void UnInit()
        {
            if (idleTimeoutParameter != null)
            {
                ((ContentParameter)idleTimeoutParameter).ValueChanged -= new ParameterValueChangedHandler(idleTimeoutParameter_ValueChanged);
            }
            UnSubscribeDependentParams();
        }


        /// <summary>
        /// Recomputes the same dependency sets and detaches the handler from each. Delegate removal
        /// matches on target and method, so a new delegate instance removes the one added earlier,
        /// provided the expressions yield the same dependencies as at subscription.
        /// </summary>
        void UnSubscribeDependentParams()
        {
            foreach (ContentParameter parameter in mContentParameters)
            {
                if (parameter != null)
                {
                    ContentParameterCollection dependParams = new ContentParameterCollection();
                    Manager.ExpressionDependsOn(parameter.Show, parameter, dependParams);
                    Manager.ExpressionDependsOn(parameter.State, parameter, dependParams);

                    foreach (ContentParameter dependParam in dependParams.ToArray())
                    {
                        if (dependParam != null)
                        {
                            dependParam.ValueChanged -= new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
                        }
                    }
                }
            }
        }

        private void panelBack_Layout(object sender, System.Windows.Forms.LayoutEventArgs e) {
        }

        #region properties
        /// <summary>
        /// This form is accessing the current Manager of the current setup
        /// </summary>
        public override ManagerBase Manager
        {
            get
            {
                return mManager;
            }
            set
            {
                // A non-null manager is stored, and Init binds the controls only if it already has
                // a setup container. Assigning null unbinds from the manager still stored in
                // mManager.
                if (value != null)
                {
                    mManager = value;
                    if (mManager.SetupContainer != null)
                    {
                        Init();
                    }
                }
                else
                {
                    if (mManager != null)
                    { 
                        UnInit();
                    }
                }
            }
        }
        

        ManagerBase mManager;
        
        #endregion
        #region event handlers

        private void idleTimeoutParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // Mirrors changes made elsewhere into the track bar and the text box. TrackBar raises
            // ValueChanged only on a real change, so assigning the value just committed from the
            // track bar does not loop.
            trackBarTimeout.Value = idleTimeoutParameter.Value;
            textBoxTimeoutVal.Text = "" + ((ContentParameter)idleTimeoutParameter).ValueString + " " + idleTimeoutParameter.Unit;
        }        
        /// <summary>
        /// Updates only the display, using the raw track bar number while dragging or keying; the
        /// parameter itself is written on KeyUp or MouseUp.
        /// </summary>
        private void trackBarTimeout_ValueChanged(object sender, System.EventArgs e)
        {
            textBoxTimeoutVal.Text = "" + trackBarTimeout.Value.ToString() + " " + idleTimeoutParameter.Unit;
        }
        /// <summary>
        /// Commits the position on key release, then reformats the box from the parameter's
        /// ValueString.
        /// </summary>
        private void trackBarTimeout_KeyUp(object sender, KeyEventArgs e)
        {
            idleTimeoutParameter.Value = trackBarTimeout.Value;
            textBoxTimeoutVal.Text = "" + ((ContentParameter)idleTimeoutParameter).ValueString + " " + idleTimeoutParameter.Unit;
        }

        /// <summary>
        /// Makes the same commit on mouse release, so a drag writes the parameter once at the end
        /// rather than at every position it passes.
        /// </summary>
        private void trackBarTimeout_MouseUp(object sender, MouseEventArgs e)
        {
            idleTimeoutParameter.Value = trackBarTimeout.Value;
            textBoxTimeoutVal.Text = "" + ((ContentParameter)idleTimeoutParameter).ValueString + " " + idleTimeoutParameter.Unit;
        }

        /// <summary>
        /// Each control group follows its own parameter, with Show driving Visible and State
        /// driving Enabled, both evaluated by Manager against that parameter. A parameter not found
        /// in Init leaves its controls untouched here.
        /// </summary>
        private void paramToSubscribe_ValueChanged(object sender, ParameterValueChangedEventArgs e) {
            if (idleTimeoutParameter != null)
            {            
               trackBarTimeout.Visible = textBoxTimeoutVal.Visible = labelTimeoutMax.Visible = labelTimeoutMin.Visible =
                   Manager.EvaluateExpression(idleTimeoutParameter.Show, idleTimeoutParameter);
               trackBarTimeout.Enabled = textBoxTimeoutVal.Enabled = labelTimeoutMax.Enabled = labelTimeoutMin.Enabled =
                   Manager.EvaluateExpression(idleTimeoutParameter.State, idleTimeoutParameter);
            }
            if (noTimeoutParameter != null)
            {
                checkBoxNoTimeout.Visible = Manager.EvaluateExpression(noTimeoutParameter.Show, noTimeoutParameter);
                checkBoxNoTimeout.Enabled = Manager.EvaluateExpression(noTimeoutParameter.State, noTimeoutParameter);
            }       

        }

        #endregion    

        private void TimeoutsDialog_VisibleChanged(object sender, EventArgs e) {
        }

        private void noTimeoutParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // Mirrors changes made elsewhere to the flag into the check box.
            checkBoxNoTimeout.Checked = noTimeoutParameter.Value;
        }

        /// <summary>
        /// Writes the flag when the user toggles the box. Setting Checked to its current value
        /// raises no CheckedChanged, so this handler and the parameter's handler do not bounce.
        /// </summary>
        private void checkBoxNoTimeout_CheckedChanged(object sender, EventArgs e)
        {
            noTimeoutParameter.Value = checkBoxNoTimeout.Checked;
        }
    }
}
