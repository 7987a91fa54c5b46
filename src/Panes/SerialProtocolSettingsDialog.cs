/*
 * Edits one text setup parameter through a single text box inside a panel, and routes the cut,
 * copy and paste commands to that box. Assigning a manager that has a setup container runs Init.
 * Init looks the parameter up by path, limits and fills the text box, and subscribes to the
 * parameter and to every parameter its Show and State expressions depend on; assigning null runs
 * UnInit to remove them. Typed text reaches the parameter only when the box loses focus, when
 * Return is pressed or when the dialog is hidden. Parameter changes are copied into the box at
 * once, even while hidden, and changes to dependent parameters re-evaluate whether the panel is
 * shown and enabled.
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

   
public class SerialProtocolSettingsDialog : PaneDialogBase
{
        /// <summary>
        /// Set by Init and left null when the setup holds nothing at the path below; the panel is
        /// then hidden.
        /// </summary>
        TextParameter errorCodeParameter;
        /// <summary>
        /// Key into the main setup's ContentDataObjects. The entry found there is cast to
        /// TextParameter, so it must be one.
        /// </summary>
        private string errorCodePathId = "/Communication/Protocols/raw/Error code";

        /// <summary>
        /// Outer container that carries the Show and State results as its Visible and Enabled
        /// values.
        /// </summary>
        private System.Windows.Forms.Panel panelNoRead;
        private System.Windows.Forms.GroupBox groupBoxNoRead;
        private System.Windows.Forms.Label labelNoRead;
        private System.Windows.Forms.TextBox textBoxNoRead;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.ComponentModel.Container components;

        private System.Windows.Forms.Panel panelBack;


        /// <summary>a reference to the manager for this pane.</summary>
        private ManagerBase mManager= null;

        /// <summary>
        /// Builds the controls, then sets the localized title and name. The group box and label
        /// keep their designer texts until SetLanguage runs.
        /// </summary>
        public SerialProtocolSettingsDialog( )
            : base( )
        {
            this.InitializeComponent();
            Text=TitleText = Resources.UIResources.GetString("SerialProtocolSettingsDialogName");
            Name=Resources.UIResources.GetString("SerialProtocolSettingsDialogNameEnglish");

        }
        /// <summary>
        /// Re-reads all localized strings, so it can be called again after a language change.
        /// </summary>
        public override void SetLanguage()
        {
            Text=TitleText = Resources.UIResources.GetString("SerialProtocolSettingsDialogName");
            Name=Resources.UIResources.GetString("SerialProtocolSettingsDialogNameEnglish");
            this.groupBoxNoRead.Text=Resources.UIResources.GetString("gbNoRead");
            this.labelNoRead.Text=Resources.UIResources.GetString("lblNoRead");
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Owned components are released only on an explicit dispose; the base class is
            // disposed in both cases.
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
            this.panelBack = new System.Windows.Forms.Panel();
            this.panelNoRead = new System.Windows.Forms.Panel();
            this.groupBoxNoRead = new System.Windows.Forms.GroupBox();
            this.textBoxNoRead = new System.Windows.Forms.TextBox();
            this.labelNoRead = new System.Windows.Forms.Label();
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
            this.panelBack.Size = new System.Drawing.Size(354, 125);
            this.panelBack.TabIndex = 2;
            this.panelBack.Layout += new System.Windows.Forms.LayoutEventHandler(this.panelBack_Layout);
            // 
            // panelNoRead
            // 
            this.panelNoRead.Controls.Add(this.groupBoxNoRead);
            this.panelNoRead.Location = new System.Drawing.Point(24, 24);
            this.panelNoRead.Name = "panelNoRead";
            this.panelNoRead.Size = new System.Drawing.Size(312, 72);
            this.panelNoRead.TabIndex = 0;
            // 
            // groupBoxNoRead
            // 
            this.groupBoxNoRead.Controls.Add(this.textBoxNoRead);
            this.groupBoxNoRead.Controls.Add(this.labelNoRead);
            this.groupBoxNoRead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxNoRead.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxNoRead.Location = new System.Drawing.Point(0, 0);
            this.groupBoxNoRead.Name = "groupBoxNoRead";
            this.groupBoxNoRead.Size = new System.Drawing.Size(312, 72);
            this.groupBoxNoRead.TabIndex = 0;
            this.groupBoxNoRead.TabStop = false;
            this.groupBoxNoRead.Text = "No read";
            // 
            // textBoxNoRead
            // 
            this.helpProvider1.SetHelpString(this.textBoxNoRead, "This is just a dummy text");
            this.textBoxNoRead.Location = new System.Drawing.Point(160, 32);
            this.textBoxNoRead.Name = "textBoxNoRead";
            this.helpProvider1.SetShowHelp(this.textBoxNoRead, true);
            this.textBoxNoRead.Size = new System.Drawing.Size(128, 20);
            this.textBoxNoRead.TabIndex = 1;
            this.textBoxNoRead.Leave += new System.EventHandler(this.textBoxNoRead_Leave);
            this.textBoxNoRead.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxNoRead_KeyDown);
            // 
            // labelNoRead
            // 
            this.labelNoRead.Location = new System.Drawing.Point(24, 32);
            this.labelNoRead.Name = "labelNoRead";
            this.labelNoRead.Size = new System.Drawing.Size(128, 23);
            this.labelNoRead.TabIndex = 0;
            this.labelNoRead.Text = "Output string";
            // 
            // SerialProtocolSettingsDialog
            // 
            this.Controls.Add(this.panelBack);
            this.Name = "SerialProtocolSettingsDialog";
            this.Size = new System.Drawing.Size(354, 157);
            this.VisibleChanged += new System.EventHandler(this.SerialProtocolSettingsDialog_VisibleChanged);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.panelBack_Layout);


            this.Controls.SetChildIndex(this.panelBack, 0);
            this.panelBack.ResumeLayout(false);
            this.panelNoRead.ResumeLayout(false);
            this.groupBoxNoRead.ResumeLayout(false);
            this.groupBoxNoRead.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Requires mManager to be set with a setup container, as the Manager setter arranges.
        /// Clearing mContentParameters first keeps a repeated Init from adding the parameter twice.
        /// </summary>
        public void Init()
        {
            mContentParameters.Clear();

            // get the parameters
            errorCodeParameter=(TextParameter)((ParameterTree)mManager.SetupContainer.MainSetup).
                ContentDataObjects[errorCodePathId];

            //-----------------------------------------------------------------
            // Collect the parameters that are assigned to a control in this form into the 
            // mContentParameters array for later use use with the RestoreAll Functionality.
            // Please make sure that any new parameters added by a new control to be visible in this form
            // are added here too.
            //-----------------------------------------------------------------
            mContentParameters.Add(errorCodeParameter);
            // The null entry has already been added above; the subscription loops skip nulls.
            if(errorCodeParameter== null)
            {
                panelNoRead.Visible= false;
                Debug.print(this,2,"Error Code parameter not present for Setup");
            }
            else
            {
                panelNoRead.Visible= true;
                // The parameter's Length caps how many characters the user can type into the box.
                textBoxNoRead.MaxLength= errorCodeParameter.Length;
                textBoxNoRead.Text= errorCodeParameter.Value;
                errorCodeParameter.ValueChanged+= new ParameterValueChangedHandler(
                    errorCodeParameter_ValueChanged);
            }
               
            // Called after the parameter is loaded, because its closing evaluation of Show may
            // override the Visible value set just above.
            SubscribeDependentParams();

        }
        /// <summary>
        /// Hooks paramToSubscribe_ValueChanged to every parameter read by the Show and State
        /// expressions of each collected parameter; for example, a Show expression reading
        /// parameters A and B hooks both. That handler has no visibility check, so the closing call
        /// applies Show and State immediately.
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
        /// <summary>
        /// Must follow Init with the same expressions in place, since the dependent set is rebuilt
        /// here rather than stored.
        /// </summary>
        public void UnInit()
        {
            // unsubscribe from events
            if(errorCodeParameter != null)
                errorCodeParameter.ValueChanged-= new 
                    ParameterValueChangedHandler(errorCodeParameter_ValueChanged);
            //----------------------------------
            // unsubscribe the dependent parameters (parameters used in show state expressions)
            UnSubscribeDependentParams();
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
                    if(paramToSubscribe == null) continue;
                    // A freshly created delegate still matches the one added earlier, because
                    // delegates compare by target and method.
                    paramToSubscribe.ValueChanged-=new ParameterValueChangedHandler(
                        paramToSubscribe_ValueChanged);
                } 
            }
        }
        #region Menu Handlers
        [Browsable(false),  ReadOnly(true), Description(
        "This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")
        ]
        public override void Cut()
        {
            // A hidden pane ignores this command. Cut also needs a non-empty selection, so an
            // empty selection leaves the clipboard untouched.
            if(this.Visible == false) return;

            if( textBoxNoRead.SelectionLength > 0)
                textBoxNoRead.Cut();
        }
        [Browsable(false),  ReadOnly(true), Description(
        "This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")
        ]
        public override void Copy()
        {
            // Follows the same visibility and selection rules as Cut; the selected text is copied
            // and left in place.
            if(this.Visible == false) return;

            if( textBoxNoRead.SelectionLength > 0)
                textBoxNoRead.Copy();
        }

        [Browsable(false), ReadOnly(true), Description(          
         "This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")
         ]
        public override void Paste()
        {
            if(this.Visible == false) return;

            // Pastes only when the clipboard holds text and the box has focus, so the command
            // cannot change the box while the user works in another control.
            if( System.Windows.Forms.Clipboard.GetDataObject().GetDataPresent(System.Windows.Forms.DataFormats.Text) &&
                textBoxNoRead.Focused == true
                )
                textBoxNoRead.Paste();
        }
        #endregion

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
        private void errorCodeParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // Runs whether or not the dialog is visible and replaces the box contents. Text typed
            // but not yet committed is therefore overwritten by an outside change to the
            // parameter.
            textBoxNoRead.Text= errorCodeParameter.Value;
        }
        private void textBoxNoRead_Leave(object sender, System.EventArgs e)
        {
            // Losing focus commits whatever the box holds, including an empty string.
            errorCodeParameter.Value= textBoxNoRead.Text;
        }
        private void textBoxNoRead_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Return commits without moving focus. Other keys leave the parameter unchanged until
            // the box loses focus or the dialog is hidden.
            if(e.KeyCode == Keys.Return)
                errorCodeParameter.Value= textBoxNoRead.Text;
        }
        private void paramToSubscribe_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // The parameter itself is passed as context. Show sets whether the panel appears, and
            // State sets whether it accepts input.
            if(errorCodeParameter != null)
            {
                panelNoRead.Visible= mManager.EvaluateExpression(
                    errorCodeParameter.Show,errorCodeParameter);
                panelNoRead.Enabled= mManager.EvaluateExpression(
                    errorCodeParameter.State,errorCodeParameter);
            }
        }
        private void SerialProtocolSettingsDialog_VisibleChanged(object sender, System.EventArgs e)
        {
            // Only the change to hidden matters here, and it commits the current text. Nothing is
            // reloaded on show, since errorCodeParameter_ValueChanged keeps the box current while
            // hidden.
            if(this.Visible == false && errorCodeParameter != null)
            {
                errorCodeParameter.Value= textBoxNoRead.Text;
            }
        }
        #endregion


}
}
