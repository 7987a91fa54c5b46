/*
 * Presents one boolean setup parameter as a check box inside a panel and keeps the two in step in
 * both directions. Assigning a manager that has a setup container runs Init. Init looks the
 * parameter up by path, loads the check box, and subscribes to the parameter and to every
 * parameter its Show and State expressions depend on. Assigning null later runs UnInit, which
 * removes those subscriptions. Changes to the dependent parameters re-evaluate whether the panel
 * is shown and enabled, but updates that arrive while the dialog is hidden are skipped; the
 * VisibleChanged handler reloads the box and re-evaluates both expressions when the dialog is
 * shown again.
 */
namespace Cognex.GalnoRia.DataMan.UI.Panes
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Cognex.GalnoRia.DataMan;
    using Cognex.GalnoRia.DataMan.UI;
    using Cognex.GalnoRia.DataMan.Utils;
    using Cognex.GalnoRia.DataMan.DataObjects;
    using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
    using Cognex.GalnoRia.DataMan.UIBase;

   
public class NonprintingCharactersDialog : PaneDialogBase
{
        /// <summary>
        /// Set by Init from the setup tree and left null when the setup has no entry at the path
        /// below; in that case the panel is hidden.
        /// </summary>
        BooleanParameter unprintableCharsParameter;
        /// <summary>
        /// Key into the main setup's ContentDataObjects. Init casts whatever it finds there to
        /// BooleanParameter, so the entry at this path must be a boolean parameter.
        /// </summary>
        private string unprintableCharsPathId = "/Communication/Protocols/raw/Translate unprintable chars";

        /// <summary>
        /// Outer container whose Visible and Enabled carry the results of the parameter's Show and
        /// State expressions; the group box fills it.
        /// </summary>
        private System.Windows.Forms.Panel panelNoRead;
        private System.Windows.Forms.GroupBox groupBoxNoRead;
        private System.Windows.Forms.CheckBox checkBoxUnprintableChars;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.Label label1;
        private System.ComponentModel.Container components;

        private System.Windows.Forms.Panel panelBack;


        /// <summary>a reference to the manager for this pane.</summary>
        private ManagerBase mManager= null;

        /// <summary>
        /// Builds the controls, then replaces the designer name with localized title and name
        /// strings. The group box, check box and label keep their designer texts until SetLanguage
        /// runs.
        /// </summary>
        public NonprintingCharactersDialog( )
            : base( )
        {
            this.InitializeComponent();
            Text=TitleText = Resources.UIResources.GetString("NonprintingCharactersDialogName");
            Name=Resources.UIResources.GetString("NonprintingCharactersDialogNameEnglish");

        }
        /// <summary>
        /// Re-reads every localized string, including the title and name set in the constructor, so
        /// it can be called again after the UI language changes.
        /// </summary>
        public override void SetLanguage()
        {
            Text=TitleText = Resources.UIResources.GetString("NonprintingCharactersDialogName");
            Name=Resources.UIResources.GetString("NonprintingCharactersDialogNameEnglish");
            this.groupBoxNoRead.Text=Resources.UIResources.GetString("gbUnprintableChars");
            this.checkBoxUnprintableChars.Text=Resources.UIResources.GetString("cbUnprintableChars");
            this.label1.Text = Resources.UIResources.GetString("lblUnprintableChars");
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Owned components are released only on an explicit dispose, not from a finalizer; the
            // base class is disposed in both cases.
            if ( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources=new ComponentResourceManager(typeof(NonprintingCharactersDialog));
            this.panelBack = new System.Windows.Forms.Panel();
            this.panelNoRead = new System.Windows.Forms.Panel();
            this.groupBoxNoRead = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxUnprintableChars = new System.Windows.Forms.CheckBox();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.panelBack.SuspendLayout();
            this.panelNoRead.SuspendLayout();
            this.groupBoxNoRead.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBack
            // 
            this.panelBack.Controls.Add(this.panelNoRead);
            this.panelBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBack.Location = new System.Drawing.Point(0, 32);
            this.panelBack.Name = "panelBack";
            this.panelBack.Size = new System.Drawing.Size(296, 128);
            this.panelBack.TabIndex = 4;
            this.panelBack.Layout += new System.Windows.Forms.LayoutEventHandler(this.panelBack_Layout);
            // 
            // panelNoRead
            // 
            this.panelNoRead.Controls.Add(this.groupBoxNoRead);
            this.panelNoRead.Location = new System.Drawing.Point(24, 24);
            this.panelNoRead.Name = "panelNoRead";
            this.panelNoRead.Size = new System.Drawing.Size(248, 88);
            this.panelNoRead.TabIndex = 0;
            // 
            // groupBoxNoRead
            // 
            this.groupBoxNoRead.Controls.Add(this.label1);
            this.groupBoxNoRead.Controls.Add(this.checkBoxUnprintableChars);
            this.groupBoxNoRead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxNoRead.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxNoRead.Location = new System.Drawing.Point(0, 0);
            this.groupBoxNoRead.Name = "groupBoxNoRead";
            this.groupBoxNoRead.Size = new System.Drawing.Size(248, 88);
            this.groupBoxNoRead.TabIndex = 2;
            this.groupBoxNoRead.TabStop = false;
            this.groupBoxNoRead.Text = "Translate unprintable chars";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(200, 16);
            this.label1.TabIndex = 3;
            this.label1.Text = "e.g. <0x0D> = Carriage Return";
            // 
            // checkBoxUnprintableChars
            // 
            this.checkBoxUnprintableChars.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.helpProvider1.SetHelpString(this.checkBoxUnprintableChars, "This is just a dummy text");
            this.checkBoxUnprintableChars.Location = new System.Drawing.Point(16, 24);
            this.checkBoxUnprintableChars.Name = "checkBoxUnprintableChars";
            this.helpProvider1.SetShowHelp(this.checkBoxUnprintableChars, true);
            this.checkBoxUnprintableChars.Size = new System.Drawing.Size(136, 24);
            this.checkBoxUnprintableChars.TabIndex = 1;
            this.checkBoxUnprintableChars.Text = "Enabled";
            this.checkBoxUnprintableChars.CheckedChanged += new System.EventHandler(this.checkBoxUnprintableChars_CheckedChanged);
            // 
            // NonprintingCharactersDialog
            // 
            this.Controls.Add(this.panelBack);

            this.MenuItemImage = (Icon)(resources.GetObject("$this.MenuItemImage"));
            this.MenuItemImageGr = (Icon)(resources.GetObject("$this.MenuItemImageGr"));
            this.Name = "NonprintingCharactersDialog";
            this.Size = new System.Drawing.Size(296, 160);
            this.VisibleChanged += new System.EventHandler(this.NonprintingCharactersDialog_VisibleChanged);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.panelBack_Layout);


            this.Controls.SetChildIndex(this.panelBack, 0);
            this.panelBack.ResumeLayout(false);
            this.panelNoRead.ResumeLayout(false);
            this.groupBoxNoRead.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Must run only after mManager holds a manager with a setup container, as the Manager
        /// setter arranges. Clearing mContentParameters first keeps a repeated Init from collecting
        /// the parameter twice.
        /// </summary>
        public void Init()
        {
            mContentParameters.Clear();

            // get the parameters
            unprintableCharsParameter=(BooleanParameter)((ParameterTree)mManager.SetupContainer.MainSetup).
                ContentDataObjects[unprintableCharsPathId];

            //-----------------------------------------------------------------
            // Collect the parameters that are assigned to a control in this form into the 
            // mContentParameters array for later use use with the RestoreAll Functionality.
            // Please make sure that any new parameters added by a new control to be visible in this form
            // are added here too.
            //-----------------------------------------------------------------
            mContentParameters.Add(unprintableCharsParameter);
            // The null entry has already been added above; the subscription loops skip nulls, so a
            // missing parameter just leaves the panel hidden.
            if(unprintableCharsParameter== null)
            {
                panelNoRead.Visible= false;
                Debug.print(this,2,"unprintable chars parameter not present for Setup");
            }
            else
            {
                panelNoRead.Visible= true;
                // If this changes the check box, its CheckedChanged handler writes the same value
                // straight back to the parameter.
                checkBoxUnprintableChars.Checked= unprintableCharsParameter.Value;
                unprintableCharsParameter.ValueChanged+= new ParameterValueChangedHandler(
                    unprintableCharsParameter_ValueChanged);
            }
               
            // Runs after the parameter is loaded because it ends by evaluating Show, which may
            // override the Visible value set just above.
            SubscribeDependentParams();

        }
        /// <summary>
        /// Removes what Init added. The dependent set is rebuilt from the current expressions
        /// rather than stored, so it matches Init's set only if those expressions have not changed
        /// since.
        /// </summary>
        public void UnInit()
        {
            // unsubscribe from events
            if(unprintableCharsParameter != null)
                unprintableCharsParameter.ValueChanged-= new 
                    ParameterValueChangedHandler(unprintableCharsParameter_ValueChanged);
            //----------------------------------
            // unsubscribe the dependent parameters (parameters used in show state expressions)
            UnSubscribeDependentParams();
        }


        /// <summary>
        /// For each collected parameter, asks the manager which parameters its Show and State
        /// expressions read and hooks each of them. For example, a Show expression reading
        /// parameters A and B hooks both. The closing call applies the current result at once, but
        /// it does nothing while the dialog is hidden.
        /// </summary>
        private void SubscribeDependentParams()
        {
            foreach(ContentParameter parameter in mContentParameters)
            {
                if(parameter == null) continue;

                // build a set of all parameter ids used in show and state expressions
                ContentParameterCollection paramSet= 
                    new ContentParameterCollection();
                mManager.ExpressionDependsOn(parameter.Show, parameter, paramSet);
                mManager.ExpressionDependsOn(parameter.State, parameter, paramSet);

                // subscribe
                foreach(ContentParameter paramToSubscribe in paramSet.ToArray())
                {
                    if(paramToSubscribe == null) continue;
                    paramToSubscribe.ValueChanged+=new ParameterValueChangedHandler(
                        paramToSubscribe_ValueChanged);
                } 
            }
            paramToSubscribe_ValueChanged(this,
                           new ParameterValueChangedEventArgs(false));

        }
        private void UnSubscribeDependentParams()
        {
            foreach(ContentParameter parameter in mContentParameters)
            {
                if(parameter == null) continue;

                // build a set of all parameter ids used in show and state expressions
                ContentParameterCollection paramSet= 
                    new ContentParameterCollection();
                mManager.ExpressionDependsOn(parameter.Show, parameter, paramSet);
                mManager.ExpressionDependsOn(parameter.State, parameter, paramSet);

                // unsubscribe
                foreach(ContentParameter paramToSubscribe in paramSet.ToArray())
                {
                    // Removing a freshly created delegate works because delegates compare by
                    // target and method, so it matches the one added in SubscribeDependentParams.
                    if(paramToSubscribe == null) continue;
                    paramToSubscribe.ValueChanged-=new ParameterValueChangedHandler(
                        paramToSubscribe_ValueChanged);
                } 
            }
        }
        private void panelBack_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
        {
        }


        /// <summary>
        /// A non-null manager is stored and initializes the pane only if its setup container
        /// exists. Setting null after a manager was set calls UnInit; setting null before any
        /// manager does nothing.
        /// </summary>
        public override ManagerBase Manager
        {
            get
            {
                return mManager;
            }
            set
            {
                if ((value!= null))
                {
                    mManager = value;
                    if ((mManager.SetupContainer != null))
                    {
                        Init();
                    }
                }
                else if ((mManager!= null))
                {
                    UnInit();
                }
            }
        }

        #region Event Handlers
        private void unprintableCharsParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // Values skipped here are not lost to the view, because the VisibleChanged handler
            // reloads the check box on show.
            if(this.Visible == false) return;

            checkBoxUnprintableChars.Checked= unprintableCharsParameter.Value;
        }
        private void checkBoxUnprintableChars_CheckedChanged(object sender, System.EventArgs e)
        {
            // Fires on user clicks and on programmatic Checked changes alike, so every reload of
            // the box also passes through here.
            unprintableCharsParameter.Value= checkBoxUnprintableChars.Checked;
        }
        private void paramToSubscribe_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if(this.Visible == false) return;


            if(unprintableCharsParameter != null)
            {
                // The parameter itself is passed as context for each expression. Show decides
                // whether the panel appears, and State decides whether it accepts input.
                panelNoRead.Visible= mManager.EvaluateExpression(
                    unprintableCharsParameter.Show,unprintableCharsParameter);
                panelNoRead.Enabled= mManager.EvaluateExpression(
                    unprintableCharsParameter.State,unprintableCharsParameter);
            }
        }
        private void NonprintingCharactersDialog_VisibleChanged(object sender, System.EventArgs e)
        {
            if(this.Visible == false) return;

            // request values of parameter from setup list box
            if(unprintableCharsParameter != null)
            {
                // The box is refreshed before Show and State are evaluated, so the panel reappears
                // already holding the current value.
                checkBoxUnprintableChars.Checked= unprintableCharsParameter.Value;
            }

            paramToSubscribe_ValueChanged(this,
                new ParameterValueChangedEventArgs(false));
        }
        #endregion


}
}
