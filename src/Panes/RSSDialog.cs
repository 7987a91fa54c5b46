using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	/// <summary>
	/// Summary description for RSSDialog.
	/// </summary>
	public class RSSDialog : PaneDialogBase
	{
		//Object references to the parameters in the DB
		DataMan.DataObjects.Parameters.BooleanParameter rssLimitedParameter = null;
		private Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter rss14GroupParameter = null;

        private System.Windows.Forms.HelpProvider helpProvider1;

		private System.Windows.Forms.CheckBox checkBoxRSS14Group;
		private System.Windows.Forms.CheckBox checkBoxRSSLimited;
		
		// Path IDs for 2 parameters this dialog accesses
		String rssLimitedPathId = @"/1D Barcode/Decoder/RSS/RSS Limited";
        String rss14GroupPathId = @"/1D Barcode/Decoder/RSS/RSS-14 Group";
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Panel panelBack;

		//Will hold the Manager for the Product
        private Cognex.GalnoRia.DataMan.UIBase.ManagerBase mManager = null;
		
		/// <summary>
		/// The object that gets instantiated in the static DialogHolder is
		/// used by DialogManager.
		/// </summary>
		public RSSDialog()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Set the texts on this dialog to the current language.
		/// </summary>
		public override void SetLanguage()
		{
            checkBoxRSSLimited.Text = DataMan.UI.Resources.UIResources.GetString("cbRSSLimited");
            checkBoxRSS14Group.Text = DataMan.UI.Resources.UIResources.GetString("cbRSS14Group");
		}


		protected override void Dispose( bool disposing )
		{
			// Only managed components are released, and only on an explicit Dispose; parameter
			// subscriptions are released in UnInit, not here.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        #region Windows Form Designer generated code
        private void InitializeComponent()
		{
			System.Resources.ResourceManager resources =
                new System.Resources.ResourceManager(typeof(RSSDialog));
			this.panelBack = new System.Windows.Forms.Panel();
			this.checkBoxRSS14Group = new System.Windows.Forms.CheckBox();
			this.checkBoxRSSLimited = new System.Windows.Forms.CheckBox();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.panelBack.SuspendLayout();
			this.SuspendLayout();
			
			// panelBack
			this.panelBack.Controls.Add(this.checkBoxRSS14Group);
			this.panelBack.Controls.Add(this.checkBoxRSSLimited);
			this.panelBack.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelBack.Location = new System.Drawing.Point(0, 32);
			this.panelBack.Name = "panelBack";
			this.panelBack.Size = new System.Drawing.Size(258, 120);
			this.panelBack.TabIndex = 2;
			this.panelBack.Layout += new System.Windows.Forms.LayoutEventHandler(this.panelBack_Layout);
			
			// checkBoxRSS14Group
			this.checkBoxRSS14Group.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxRSS14Group.Location = new System.Drawing.Point(24, 56);
			this.checkBoxRSS14Group.Name = "checkBoxRSS14Group";
			this.checkBoxRSS14Group.Size = new System.Drawing.Size(192, 24);
			this.checkBoxRSS14Group.TabIndex = 3;
			this.checkBoxRSS14Group.CheckedChanged += 
                new System.EventHandler(this.checkBoxRSS14Group_CheckedChanged);
			
			// checkBoxRSSLimited
			this.checkBoxRSSLimited.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxRSSLimited.Location = new System.Drawing.Point(24, 24);
			this.checkBoxRSSLimited.Name = "checkBoxRSSLimited";
			this.checkBoxRSSLimited.Size = new System.Drawing.Size(192, 24);
			this.checkBoxRSSLimited.TabIndex = 0;
			this.checkBoxRSSLimited.CheckedChanged += 
                new System.EventHandler(this.checkBoxRSSLimited_CheckedChanged);
			
			// RSSDialog
			this.Controls.Add(this.panelBack);
			this.MenuItemImage = (System.Drawing.Icon)resources.GetObject("$this.MenuItemImage");
			this.MenuItemImageGr = (System.Drawing.Icon)resources.GetObject("$this.MenuItemImageGr");
			this.Name = "RSSDialog";
			this.Size = new System.Drawing.Size(258, 152);
			this.VisibleChanged += new System.EventHandler(this.UPCDialog_VisibleChanged);
			this.Controls.SetChildIndex(this.panelBack, 0);
			this.panelBack.ResumeLayout(false);
			this.ResumeLayout(false);
		}
        #endregion

		/// <summary>
		/// Initializes any member variables that dialog may need. This function should must
		/// be called manually if object was created with the default constructor.
		/// </summary>
		public void Init()
		{
			// Clearing first makes the list hold only this setup's parameters, so a repeated Init
			// does not add a second pair that the subscribe and unsubscribe loops would walk.
			mContentParameters.Clear();

			////Put rssLimited setting on dialog
			rssLimitedParameter = 
                (DataMan.DataObjects.Parameters.BooleanParameter)((DataMan.DataObjects.ParameterTree)
                        (mManager.SetupContainer).MainSetup)
						.ContentDataObjects[rssLimitedPathId];
			// The entry is added even when null, so the list always has two slots; the dependency
			// loops skip null entries.
			mContentParameters.Add(rssLimitedParameter);

			// A parameter missing from the setup means this reader has no such setting, so its
			// checkbox stays hidden.
			if(rssLimitedParameter == null)
			{
				//rssLimited-Setting is turned off in this case
				this.checkBoxRSSLimited.Visible = false;
                DataMan.Utils.Debug.print(this, (int)DataMan.Utils.verbosity.DIALOG,
                    "rssLimitedParameter not present for Setup");
			}
			else
			{
				this.checkBoxRSSLimited.Visible = true;
				// Setting Checked here raises CheckedChanged, which writes the same value back to
				// the parameter. This happens before the ValueChanged subscription below, so that
				// write does not loop back into this dialog.
				this.checkBoxRSSLimited.Checked = rssLimitedParameter.Value;

				rssLimitedParameter.ValueChanged += 
                    new DataMan.DataObjects.Parameters.ParameterValueChangedHandler(
                    this.rssLimitedParameter_ValueChanged);
			}

			////Put rss14Group setting on dialog
			rss14GroupParameter = 
                (DataMan.DataObjects.Parameters.BooleanParameter)((DataMan.DataObjects.ParameterTree)
                            (mManager.SetupContainer).MainSetup)
                            .ContentDataObjects[rss14GroupPathId];
			// Same rule as the limited parameter: a null entry still takes its slot in the list.
			mContentParameters.Add(rss14GroupParameter);

			if(rss14GroupParameter == null)
			{
				//rss14Group-Setting is turned off in this case
				this.checkBoxRSS14Group.Visible = false;
                DataMan.Utils.Debug.print(this, (int)DataMan.Utils.verbosity.DIALOG,
                    "rss14GroupParameter not present for Setup");
			}
			else
			{
				this.checkBoxRSS14Group.Visible = true;
				this.checkBoxRSS14Group.Checked = rss14GroupParameter.Value;

				rss14GroupParameter.ValueChanged += 
                    new DataMan.DataObjects.Parameters.ParameterValueChangedHandler(
                    this.rss14GroupParameter_ValueChanged);
			}

            //update visibility/state/value of dependent parameters
            SubscribeDependentParams();
        }

        /// <summary>
        /// Subscribe to ValueChanged events of parameters on which
        /// parameters of this dialog depend.
        /// Calculate initial param settings by simulating an event.
        /// </summary>
        private void SubscribeDependentParams()
        {
            // Both this loop and the one in UnSubscribeDependentParams must build the dependency
            // set the same way, or handlers added here would never be removed.
            foreach (DataMan.DataObjects.Parameters.ContentParameter param in mContentParameters)
            {
                if (param != null)
                {
                    //Get the list of parameters in the Show and State of this param
                    DataMan.DataObjects.ContentParameterCollection paramCollection =
                        new DataMan.DataObjects.ContentParameterCollection();
                    // Show and State dependencies are collected into one set, because a change to
                    // either kind must re-evaluate both Visible and Enabled.
                    mManager.ExpressionDependsOn(param.Show, param, paramCollection);
                    mManager.ExpressionDependsOn(param.State, param, paramCollection);

                    foreach (DataMan.DataObjects.Parameters.ContentParameter dependeeParam in
                        paramCollection.ToArray())
                    {
                        // If both dialog parameters depend on the same setting, that setting gets
                        // this handler twice and it runs twice per change.
                        // UnSubscribeDependentParams removes it twice as well, so the counts stay
                        // balanced.
                        if (dependeeParam != null)
                        {
                            //Subscribe for the ValueChanged event of this param
                            dependeeParam.ValueChanged +=
                                new DataMan.DataObjects.Parameters.ParameterValueChangedHandler(
                                this.paramToSubscribe_ValueChanged);
                        }
                    }
                }
            }

            //Derive initial state of dependent parameters
            this.paramToSubscribe_ValueChanged(this,
                new DataMan.DataObjects.Parameters.ParameterValueChangedEventArgs(false));
        }

		/// <summary>
		/// Unsubscribes from the events of the parameters shown on this dialog.
		/// </summary>
		public void UnInit()
		{
            //Unsubscribe to events specified in the XML-Config
            //(keep separate, these can cease to exist while dialog is active)
            if (rssLimitedParameter != null)
                rssLimitedParameter.ValueChanged -=
                    new DataMan.DataObjects.Parameters.ParameterValueChangedHandler(
                    this.rssLimitedParameter_ValueChanged);
            // Removal with a new delegate works because delegates compare equal by target and
            // method, not by instance.
            if (rss14GroupParameter != null)
                rss14GroupParameter.ValueChanged -=
                    new DataMan.DataObjects.Parameters.ParameterValueChangedHandler(
                    this.rss14GroupParameter_ValueChanged);

            //Unsubscribe to events defined in 'Show' and 'State' of parameters on dialog
            this.UnSubscribeDependentParams();
        }

        /// <summary>
        /// Unsubscribe from ValueChanged events of parameters on which
        /// parameters of this dialog depend.
        /// </summary>
        private void UnSubscribeDependentParams()
        {
            // This uses the same parameter list and the same Show/State expressions as the
            // subscribe pass, so it removes exactly the handlers that were added.
            foreach (DataMan.DataObjects.Parameters.ContentParameter param in mContentParameters)
            {
                if (param != null)
                {
                    //Get the list of parameters in the Show and State of this param
                    DataMan.DataObjects.ContentParameterCollection paramCollection =
                        new DataMan.DataObjects.ContentParameterCollection();
                    mManager.ExpressionDependsOn(param.Show, param, paramCollection);
                    mManager.ExpressionDependsOn(param.State, param, paramCollection);

                    foreach (DataMan.DataObjects.Parameters.ContentParameter dependeeParam in
                        paramCollection.ToArray())
                    {
                        if (dependeeParam != null)
                        {
                            //Unsubscribe to the ValueChanged event of this param
                            dependeeParam.ValueChanged -=
                                new DataMan.DataObjects.Parameters.ParameterValueChangedHandler(
                                this.paramToSubscribe_ValueChanged);
                        }
                    }
                }
            }
        }

		// event handlers

		/// <summary>
		/// Handles the Layout event of the panel.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void panelBack_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{
		
		}

		/// <summary>
		/// Gets or sets the manager; setting it initializes the pane.
		/// </summary>
		public override DataMan.UIBase.ManagerBase Manager
		{
			get
			{
				return mManager;
			}
			set
			{
				// A non-null manager means a tool open; a null one means the tool is closing.
				if(value != null)
				{
					//Save pointer to manager on first iteration
					mManager = value;

                    // Without a setup container there are no parameters to look up, so Init is
                    // skipped and the boxes keep their designer state.
                    if (mManager.SetupContainer != null)
                    {
                        //Initialize parameter-holders
                        this.Init();
                    }
				}
				else if(mManager != null)
				{
					//This namber is null only on tool closings! so this elseif branch
					//is reached only once when the tool is closed.

					//Unsubscribe to events to avoid getting bugged on the next tool open
					this.UnInit();
				}
			}
		}

        /// <summary>
        /// Set visibility/ enable state of parameters shows on this dialog
        /// based on evaluation of their #Show/ #State.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void paramToSubscribe_ValueChanged(object sender,
                DataMan.DataObjects.Parameters.ParameterValueChangedEventArgs e)
        {
            // A null parameter is skipped, so a checkbox hidden in Init for a missing setting
            // stays hidden.
            if (rssLimitedParameter != null)
            {
                // This overrides the Visible = true set in Init. It is also called once directly
                // from SubscribeDependentParams with this dialog as sender and a false argument,
                // so the initial state is right before any dependee changes.
                this.checkBoxRSSLimited.Visible = mManager.EvaluateExpression(
                    rssLimitedParameter.Show, rssLimitedParameter);
                this.checkBoxRSSLimited.Enabled = mManager.EvaluateExpression(
                    rssLimitedParameter.State, rssLimitedParameter);
            }

            if (rss14GroupParameter != null)
            {
                this.checkBoxRSS14Group.Visible = mManager.EvaluateExpression(
                    rss14GroupParameter.Show, rss14GroupParameter);
                this.checkBoxRSS14Group.Enabled = mManager.EvaluateExpression(
                    rss14GroupParameter.State, rss14GroupParameter);
            }
        }

        private void UPCDialog_VisibleChanged(object sender, System.EventArgs e)
        {
      
        }

        /// <summary>
        /// If the rssLimitedParameter changes in any manner, we update the checkBoxRSSLimited's checked state to match the parameter.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void rssLimitedParameter_ValueChanged(object sender, DataMan.DataObjects.Parameters.ParameterValueChangedEventArgs e)
		{
			// The parameter is the source of truth; changes made elsewhere, such as loading a new
			// configuration, show up here. Setting Checked raises CheckedChanged, which writes the
			// value back to the parameter.
			this.checkBoxRSSLimited.Checked = rssLimitedParameter.Value;
		}

        /// <summary>
        /// If the rss14GroupParameter changes in any manner, we update the checkBoxRSS14Group's checked state to match the parameter.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void rss14GroupParameter_ValueChanged(object sender, DataMan.DataObjects.Parameters.ParameterValueChangedEventArgs e)
		{
			this.checkBoxRSS14Group.Checked = rss14GroupParameter.Value;
		}


        /// <summary>
        /// When the checkbox for Limited changes, we should update the rssLimitedParameter to match its check state.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void checkBoxRSSLimited_CheckedChanged(object sender, System.EventArgs e)
		{
			// This pushes the user's choice into the stored parameter. It also runs when Init or
			// the parameter handler sets Checked in code.
			rssLimitedParameter.Value = checkBoxRSSLimited.Checked;
		}

        /// <summary>
        /// When the checkbox for RSS14 changes, we should update the rss14GroupParameter to match its check state.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void checkBoxRSS14Group_CheckedChanged(object sender, System.EventArgs e)
		{
			// Same two-way sync as the limited checkbox: it runs for user clicks and for Checked
			// set in code.
			rss14GroupParameter.Value = checkBoxRSS14Group.Checked;
		}
    }
}
