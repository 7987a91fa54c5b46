/*
 * A WinForms user control that edits one setup: its name, an enabled check box bound to a boolean
 * parameter, and a basic or advanced lighting settings pane placed below them. Init binds the
 * control to a SetupTree and a manager. It subscribes to name changes, to enabled-parameter
 * changes and to every parameter that the enabled parameter's Show and State expressions depend
 * on; UnInit removes these handlers again. Name edits are written back to the setup on Enter, on
 * leaving the text box, after a cut, or through EnsureTransmittingSetupName. ViewState chooses
 * which pane is shown, and the Layout handler shrinks the control to end just below that pane.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.UI.Resources;


using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.Utils;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	public class SetupControlContainer : System.Windows.Forms.UserControl
	{
		#region Main Setup Code

        #region Member Variables

        private SetupTree mSetup;
		/// <summary>
		/// Stays -1 until Init, so SetLanguage called earlier shows the display number 0.
		/// </summary>
		private int mId = -1;
		private BooleanParameter enabledParameter;
		/// <summary>
		/// Parameters whose Show/State dependencies get subscribed; it is cleared on each Init and
		/// may hold a null entry, which both subscribe loops skip.
		/// </summary>
		private ArrayList mContentParameters = new ArrayList(); 
		/// <summary>
		/// Key used to look up the enabled parameter in the setup's ContentDataObjects.
		/// </summary>
		private string setupEnabledPathId = "/Setup control/Enabled";
		/// <summary>
		/// Shown when the setup has no translated name; UpdateSetupName also refuses to send a name
		/// equal to this text.
		/// </summary>
		string mSetupDefaultName = UIResources.GetString("DefaultSetupName");
		private System.Windows.Forms.Panel panelBack;
		private System.Windows.Forms.Panel panelSetupName;
		private System.Windows.Forms.TextBox textBoxSetupName;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label labelName;
        private LightSettingsBasic setupStandard;
        private LightSettingsAdvanced setupAdvanced;
        private System.Windows.Forms.CheckBox checkBoxEnabled;
        private ManagerBase mManager;
        private ViewState mViewState = ViewState.Standard;

        #endregion

        #region Constructor & Destructor

        public SetupControlContainer()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            // The designer places both panes at y=72, but the name panel is only 64 tall, so both
            // are moved to sit directly under it. They overlap, and ViewState shows only one of
            // them.
            setupAdvanced.Top = panelSetupName.Bottom;
            setupAdvanced.Left = panelSetupName.Left;

            setupStandard.Top = panelSetupName.Bottom;
            setupStandard.Left = panelSetupName.Left;
		}

        #endregion

        #region Control Methods

        public void SetLanguage()
		{
			// The display number is one-based, e.g. Id 0 gives "1".
			string stInd = (mId + 1).ToString();
			groupBox1.Text = UIResources.FormatString("gbSetupName", stInd);
			labelName.Text =  UIResources.GetString("lblName");
			checkBoxEnabled.Text = UIResources.GetString("cbEnabled");
            UpdatedTextBoxText();

            setupStandard.SetLanguage();
            setupAdvanced.SetLanguage();
        }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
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
            this.setupAdvanced = new Cognex.GalnoRia.DataMan.UI.Panes.LightSettingsAdvanced();
            this.setupStandard = new Cognex.GalnoRia.DataMan.UI.Panes.LightSettingsBasic();
            this.panelSetupName = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxEnabled = new System.Windows.Forms.CheckBox();
            this.labelName = new System.Windows.Forms.Label();
            this.textBoxSetupName = new System.Windows.Forms.TextBox();
            this.panelBack.SuspendLayout();
            this.panelSetupName.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBack
            // 
            this.panelBack.Controls.Add(this.setupAdvanced);
            this.panelBack.Controls.Add(this.setupStandard);
            this.panelBack.Controls.Add(this.panelSetupName);
            this.panelBack.Location = new System.Drawing.Point(0, 0);
            this.panelBack.Name = "panelBack";
            this.panelBack.Size = new System.Drawing.Size(400, 512);
            this.panelBack.TabIndex = 0;
            // 
            // setupAdvanced
            // 
            this.setupAdvanced.Location = new System.Drawing.Point(0, 72);
            this.setupAdvanced.Name = "setupAdvanced";
            this.setupAdvanced.Size = new System.Drawing.Size(400, 312);
            this.setupAdvanced.TabIndex = 3;
            // 
            // setupStandard
            // 
            this.setupStandard.Location = new System.Drawing.Point(0, 72);
            this.setupStandard.Name = "setupStandard";
            this.setupStandard.Size = new System.Drawing.Size(400, 256);
            this.setupStandard.TabIndex = 2;
            // 
            // panelSetupName
            // 
            this.panelSetupName.Controls.Add(this.groupBox1);
            this.panelSetupName.Location = new System.Drawing.Point(0, 0);
            this.panelSetupName.Name = "panelSetupName";
            this.panelSetupName.Size = new System.Drawing.Size(400, 64);
            this.panelSetupName.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBoxEnabled);
            this.groupBox1.Controls.Add(this.labelName);
            this.groupBox1.Controls.Add(this.textBoxSetupName);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(400, 64);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Setup Name";
            // 
            // checkBoxEnabled
            // 
            this.checkBoxEnabled.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxEnabled.Location = new System.Drawing.Point(16, 40);
            this.checkBoxEnabled.Name = "checkBoxEnabled";
            this.checkBoxEnabled.Size = new System.Drawing.Size(104, 16);
            this.checkBoxEnabled.TabIndex = 7;
            this.checkBoxEnabled.Text = "Enabled";
            this.checkBoxEnabled.CheckedChanged += new System.EventHandler(this.checkBoxEnabled_CheckedChanged);
            // 
            // labelName
            // 
            this.labelName.Location = new System.Drawing.Point(8, 16);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(56, 23);
            this.labelName.TabIndex = 6;
            this.labelName.Text = "Name:";
            // 
            // textBoxSetupName
            // 
            this.textBoxSetupName.Location = new System.Drawing.Point(72, 16);
            this.textBoxSetupName.MaxLength = 32;
            this.textBoxSetupName.Name = "textBoxSetupName";
            this.textBoxSetupName.Size = new System.Drawing.Size(216, 20);
            this.textBoxSetupName.TabIndex = 5;
            this.textBoxSetupName.Leave += new System.EventHandler(this.textBoxSetupName_Leave);
            this.textBoxSetupName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxSetupName_KeyDown);
            // 
            // SetupControlContainer
            // 
            this.Controls.Add(this.panelBack);
            this.Name = "SetupControlContainer";
            this.Size = new System.Drawing.Size(552, 656);
            this.VisibleChanged += new System.EventHandler(this.SetupContainerControl_VisibleChanged);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.SetupContainerControl_Layout);
            this.panelBack.ResumeLayout(false);
            this.panelSetupName.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        #endregion

        #region Setup Init Methods
        public event EnabledChangedEventHandler SetupEnabledChanged;

        /// <summary>
        /// Carries the check box state to SetupEnabledChanged subscribers.
        /// </summary>
        public class EnabledChangedEventArgs
        {
            bool mEnabled = false;

            public EnabledChangedEventArgs(bool enabled)
            {
                mEnabled = enabled;
            }

            public bool Enabled
            {
                get { return mEnabled; }
            }
        }

        public delegate void EnabledChangedEventHandler(
            object sender,
            EnabledChangedEventArgs e);

        private void OnEnabledChanged(EnabledChangedEventArgs e)
        {
            if (SetupEnabledChanged != null)
            {
                SetupEnabledChanged(this, e);
            }
        }

        /// <summary>
        /// The list is cleared before the null check, so a null setupTree still empties it before
        /// the ArgumentNullException.
        /// </summary>
        public void Init(SetupTree setupTree, ManagerBase manager)
        {
            mContentParameters.Clear();
            if (setupTree == null)
            {
                throw new System.ArgumentNullException("setupTree");
            }

            this.mSetup = setupTree;
            this.mId = mSetup.Id;
            this.mManager = manager;
           
            groupBox1.Text = UIResources.FormatString("gbSetupName", 
                (mSetup.Id + 1).ToString());
            
            setupTree.NameTranslatedChanged += 
                new System.EventHandler(this.Setup_NameChanged);

            UpdatedTextBoxText();
           
            string id = this.setupEnabledPathId;
            // A missing entry leaves the field null and hides the check box; a non-null entry of
            // another type would throw InvalidCastException at this cast.
            this.enabledParameter = 
                (BooleanParameter) 
                mSetup.ContentDataObjects[ id ];
            // Added before the null check, so the list can hold null.
            mContentParameters.Add(enabledParameter);

            if (enabledParameter == null)
            {
                checkBoxEnabled.Visible = false;
                Debug.print(this, 2, "enabled parameter not present for setup");
            }
            else
            {
                checkBoxEnabled.Visible = true;
                // If the value differs, setting Checked fires checkBoxEnabled_CheckedChanged,
                // which writes the same value back and raises the event. The explicit raise below
                // makes sure listeners always get the initial state, even when Checked did not
                // change.
                checkBoxEnabled.Checked = enabledParameter.Value;
                OnEnabledChanged(new EnabledChangedEventArgs(checkBoxEnabled.Checked));
                enabledParameter.ValueChanged += 
                    new Cognex.GalnoRia.DataMan.DataObjects.Parameters.ParameterValueChangedHandler(this.enabledParameter_ValueChanged);
            } 

            setupStandard.Init(setupTree, manager);
            setupAdvanced.Init(setupTree, manager);

            SubscribeDependentParams();
        }

        /// <summary>
        /// For each tracked parameter, asks the manager for the parameters its Show and State
        /// expressions refer to, gathers both into one collection, and hooks each one's
        /// ValueChanged.
        /// </summary>
        private void SubscribeDependentParams()
        {
            ContentParameterCollection dependencies;
            foreach (ContentParameter param in mContentParameters)
            {
                if (param != null)
                {
                    dependencies = new ContentParameterCollection();
                    mManager.ExpressionDependsOn(param.Show, param, dependencies);
                    mManager.ExpressionDependsOn(param.State, param, dependencies);
                    foreach (ContentParameter dependency in dependencies.ToArray())
                    {
                        if (dependency != null)
                        {
                            dependency.ValueChanged +=
                                new ParameterValueChangedHandler(
                                this.paramToSubscribe_ValueChanged);
                        }
                    }
                }
            }
            // Applies the current Show/State results at once; otherwise the check box keeps its
            // designer visibility until some dependency changes.
            paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
        }

        /// <summary>
        /// Works from the stored mSetup, enabledParameter and mManager. Removing a freshly built
        /// delegate works because delegates with the same target and method compare equal.
        /// </summary>
        public void UnInit(SetupTree setupTree, ManagerBase manager)
        {
            if (this.mSetup != null)
            {
                mSetup.NameTranslatedChanged -=
                    new System.EventHandler(this.Setup_NameChanged);
            }
            if (this.enabledParameter != null)
            {
                enabledParameter.ValueChanged -=
                    new Cognex.GalnoRia.DataMan.DataObjects.Parameters.ParameterValueChangedHandler(this.enabledParameter_ValueChanged);
            }

            setupStandard.UnInit(setupTree, manager);
            setupAdvanced.UnInit(setupTree, manager);

            UnSubscribeDependentParams();
        }

        /// <summary>
        /// Rebuilds the dependency set the same way as SubscribeDependentParams instead of storing
        /// it, so it relies on the manager returning the same parameters.
        /// </summary>
        private void UnSubscribeDependentParams()
        {
            ContentParameterCollection dependencies;
            foreach (ContentParameter param in mContentParameters)
            {
                if (param != null)
                {
                    dependencies = new ContentParameterCollection();
                    mManager.ExpressionDependsOn(param.Show, param, dependencies);
                    mManager.ExpressionDependsOn(param.State, param, dependencies);
                    foreach (ContentParameter dependency in dependencies.ToArray())
                    {
                        if (dependency != null)
                        {
                            dependency.ValueChanged -=
                                new ParameterValueChangedHandler(
                                this.paramToSubscribe_ValueChanged);
                        }
                    }
                }
            }
        }

        #endregion

        #region Properties and Exposed Methods

        public int Id
		{
			get { return mId; }
		}

		void UpdatedTextBoxText()
		{
			if (mSetup != null)
			{
			    if (mSetup.NameTranslated == null)
			    {
			        textBoxSetupName.Text = mSetupDefaultName;
			    }
			    else
			    {
			        textBoxSetupName.Text = mSetup.NameTranslated;
			    }
			}
		}

		public string  SetupDefaultName
		{
			get { return mSetupDefaultName; }
			set {
				   mSetupDefaultName = value;
				   UpdatedTextBoxText();
			    }
		}

		/// <summary>
		/// Nothing is sent before Init, or when the text equals the default name. A setup with no
		/// SetupContainer throws InvalidOperationException.
		/// </summary>
		private void UpdateSetupName(string newName)
		{
			if (mSetup != null)
			{
			    if (newName != this.SetupDefaultName)
			    {
			        if (mSetup.SetupContainer == null)
			        {
			            throw new InvalidOperationException();
			        }

			        mSetup.Name = newName;
			    }
			}
		}

		private void textBoxSetupName_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter commits the name; Handled stops further processing of the key.
			if (e.KeyCode == Keys.Return)
			{
				UpdateSetupName(textBoxSetupName.Text);
				e.Handled = true;
			}
		}

		/// <summary>
		/// Lets callers commit text the user typed but has not confirmed with Enter or by leaving
		/// the box.
		/// </summary>
		public void EnsureTransmittingSetupName()
		{
			UpdateSetupName(textBoxSetupName.Text);
		}

		private void textBoxSetupName_Leave(object sender, System.EventArgs e)
		{
			UpdateSetupName(textBoxSetupName.Text);
		}

		private void Setup_NameChanged(object sender, EventArgs e)
		{
			UpdatedTextBoxText();
		}

        public ViewState ViewState
        {
            get { return mViewState; }
            // Values other than Standard and Advanced leave the visibility of both panes
            // unchanged. PerformLayout runs SetupContainerControl_Layout, which resizes the
            // control to the shown pane.
            set
            {
                mViewState = value;
                if (mViewState == ViewState.Standard)
                {
                    setupStandard.Visible = true;
                    setupAdvanced.Visible = false;
                }
                else if (mViewState == ViewState.Advanced)
                {
                    setupStandard.Visible = false;
                    setupAdvanced.Visible = true;
                }

                this.PerformLayout(); // re-layout since height changes
            }
        }
		#endregion

		#region Events
		private void SetupContainerControl_VisibleChanged(object sender, System.EventArgs e)
		{
			this.PerformLayout(); // re-arrange everything since our visible state changed
		}

        /// <summary>
        /// Example with the moved panes at top 64: Standard is 256 tall, so Bottom is 320 and the
        /// control becomes 400x325; Advanced is 312 tall, so it becomes 400x381. The width is fixed
        /// at 400, and a Bottom of 0 leaves the size unchanged.
        /// </summary>
        private void SetupContainerControl_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
        {
            int lastControlY = 0;
            int lastControlX = 0;

            if (mViewState == ViewState.Standard)
            {
                lastControlY = setupStandard.Bottom;
                lastControlX = setupStandard.Right;
            }
            else
            {
                lastControlY = setupAdvanced.Bottom;
                lastControlX = setupAdvanced.Right;
            }

            int padding = 5;
            panelBack.Location = new Point(0, 0);
            if (lastControlY != 0)
            {
                panelBack.Size = new Size(400, lastControlY + padding);
                this.Size = panelBack.Size;
            }
        }

		private void enabledParameter_ValueChanged(object sender, Cognex.GalnoRia.DataMan.DataObjects.Parameters.ParameterValueChangedEventArgs e)
		{
			// When the value differs, setting Checked triggers checkBoxEnabled_CheckedChanged,
			// which raises SetupEnabledChanged too, so listeners may get the event twice.
			checkBoxEnabled.Checked = enabledParameter.Value;
			OnEnabledChanged(new EnabledChangedEventArgs(checkBoxEnabled.Checked));
		}

		private void checkBoxEnabled_CheckedChanged(object sender, System.EventArgs e)
		{
			// Writing the parameter can raise its ValueChanged back into
			// enabledParameter_ValueChanged. Checked already equals the value then, so
			// CheckedChanged does not fire again and the loop ends.
			enabledParameter.Value = checkBoxEnabled.Checked;
			OnEnabledChanged(new EnabledChangedEventArgs(checkBoxEnabled.Checked));
		}
		#endregion

		#region Main window commands processing (for the main menu)

		public void Cut()
		{
			// Menu commands are ignored while the control is hidden.
			if (!Visible) return;

			if (textBoxSetupName.SelectionLength > 0)
			{
				// A cut changes the name, so it is committed right away; a copy leaves the name
				// alone.
				textBoxSetupName.Cut();
				UpdateSetupName(textBoxSetupName.Text);
			}
		}

		public void Copy()
		{
			if (!Visible) return;

			if (textBoxSetupName.SelectionLength > 0)
			{
				textBoxSetupName.Copy();
			}
		}

		public void Paste()
		{
			if (!Visible) return;

			// Pastes only text, and only into a focused box. The pasted name is sent later on
			// Enter or Leave.
			if (Clipboard.GetDataObject().GetDataPresent(DataFormats.Text))
			{
				if (textBoxSetupName.Focused)
				{
					textBoxSetupName.Paste();
				}
			}
		}


        /// <summary>
        /// Refreshes the name box; its EventHandler signature lets it be attached to an event.
        /// </summary>
        public void setupStandard_DefaultArrived(object sender, EventArgs e)
        {
            UpdatedTextBoxText();
        }
		#endregion


        /// <summary>
        /// Ignores sender and arguments and re-evaluates both expressions against the enabled
        /// parameter: Show sets the check box's visibility and State sets whether it can be
        /// clicked.
        /// </summary>
        private void paramToSubscribe_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (enabledParameter != null)
            {
                checkBoxEnabled.Visible = mManager.EvaluateExpression(enabledParameter.Show, enabledParameter);
                checkBoxEnabled.Enabled = mManager.EvaluateExpression(enabledParameter.State, enabledParameter);
            }
        }
	}
	#endregion

}
