/*
 * Hosts four PSREContainer editors for Data Matrix, QR, 1D barcode and Decoder settings, and shows
 * one at a time according to a drop-down selection. Assigning a Manager that has a setup container
 * runs Init. Init binds each container to its path in the main setup tree, lists the containers
 * that accept, maps each combo index to its container in indexToControl, and collects their
 * parameters. Changing the selection hides every mapped container, shows the chosen one and raises
 * comboBoxPSREChanged. The developerMode flag, set by AddSecret and cleared by RemoveSecret,
 * decides whether the Decoder entry is listed when SetLanguage or Init rebuilds the combo.
 */
namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;

	using Cognex.GalnoRia.DataMan.DataObjects;
	using Cognex.GalnoRia.DataMan.UIBase;
	using Cognex.GalnoRia.DataMan.UI.Resources;

	public class PSREDialog : PaneDialogBase
	{
		//---------------------------------------------------------------------
		#region Designer Members

		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.Panel panelBack;
		private Panel panelSetups;
		private Label labelSetups;
		private ComboBox comboBoxCodeType;
		/// <summary>
		/// The four containers below get the same location and size, so the Visible flags set by
		/// the selection handler decide which one is seen.
		/// </summary>
		private PSREContainer psreContainerDM;
		private PSREContainer psreContainer1D;
		private PSREContainer psreContainerQR;
		private PSREContainer psreContainerDecoder;

		#endregion

		//---------------------------------------------------------------------
		#region Constructor / Destructor

		/// <summary>
		/// Initializes a new instance of the <see cref="PSREDialog"/> class.
		/// </summary>
		public PSREDialog()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// description text for forms language catalog (e.g. documentation)
			Text = TitleText = UIResources.GetString("PSREDialogName");
			
			// Replaces the "PSREDialog" name that InitializeComponent assigned with the resource
			// string.
			Name = UIResources.GetString("PSREDialogNameEnglish");
		}

		#endregion
		
		//---------------------------------------------------------------------
		#region Methods

		/// <summary>
		/// Sets the language.
		/// </summary>
		public override void SetLanguage()
		{
			Text = TitleText = UIResources.GetString("PSREDialogName");
			Name = UIResources.GetString("PSREDialogNameEnglish");

			this.labelSetups.Text = UIResources.GetString("lblSymbology");

			psreContainer1D.SetLanguage();
			psreContainerDM.SetLanguage();
			psreContainerQR.SetLanguage();
			psreContainerDecoder.SetLanguage();

			// The index is saved before Items.Clear so the same entry can be reselected after the
			// rebuild.
			int currentItem = comboBoxCodeType.SelectedIndex;
			comboBoxCodeType.BeginUpdate();
			comboBoxCodeType.Items.Clear();

			string[] a;

			// With developerMode the list has four entries ending in Decoder; without it, three.
			if (developerMode)
				a = new string[] {UIResources.GetString("gbDataMatrix"),
									 UIResources.GetString("gbQR"),
									 UIResources.GetString("gb1DBarcode"),
									 UIResources.GetString("gbDecoder")};
			else
				a = new string[] {UIResources.GetString("gbDataMatrix"),
									 UIResources.GetString("gbQR"),
									 UIResources.GetString("gb1DBarcode")};

			for (int i = 0; i < a.Length; i++)
				comboBoxCodeType.Items.Add(a[i]);

			comboBoxCodeType.EndUpdate();

			// A saved index past the new list falls back to 0, so Decoder at 3 becomes Data Matrix
			// when only three entries remain. A saved -1 passes this test and leaves nothing
			// selected.
			if (currentItem < comboBoxCodeType.Items.Count)
			{
				comboBoxCodeType.SelectedIndex = currentItem;
			}
			else
			{
				comboBoxCodeType.SelectedIndex = 0;
			}
		}

		#endregion
		
		//---------------------------------------------------------------------
		#region Overrides

		/// <summary>
		/// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.Control"></see> and optionally releases the managed resources.
		/// </summary>
		/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion
		
		//---------------------------------------------------------------------
		#region Designer code

		/// <summary>
		/// Required method for Designer support - do not modify the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PSREDialog));
      this.panelBack = new System.Windows.Forms.Panel();
      this.psreContainerQR = new Cognex.GalnoRia.DataMan.UI.Panes.PSREContainer();
      this.psreContainer1D = new Cognex.GalnoRia.DataMan.UI.Panes.PSREContainer();
      this.psreContainerDM = new Cognex.GalnoRia.DataMan.UI.Panes.PSREContainer();
      this.psreContainerDecoder = new Cognex.GalnoRia.DataMan.UI.Panes.PSREContainer();
      this.panelSetups = new System.Windows.Forms.Panel();
      this.labelSetups = new System.Windows.Forms.Label();
      this.comboBoxCodeType = new System.Windows.Forms.ComboBox();
      this.helpProvider1 = new System.Windows.Forms.HelpProvider();
      this.panelBack.SuspendLayout();
      this.panelSetups.SuspendLayout();
      this.SuspendLayout();
      // 
      // panelBack
      // 
      this.panelBack.Controls.Add(this.psreContainerQR);
      this.panelBack.Controls.Add(this.psreContainer1D);
      this.panelBack.Controls.Add(this.psreContainerDM);
      this.panelBack.Controls.Add(this.psreContainerDecoder);
      this.panelBack.Controls.Add(this.panelSetups);
      this.panelBack.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelBack.Location = new System.Drawing.Point(0, 32);
      this.panelBack.Name = "panelBack";
      this.panelBack.Size = new System.Drawing.Size(496, 317);
      this.panelBack.TabIndex = 2;
      this.panelBack.Layout += new System.Windows.Forms.LayoutEventHandler(this.panelBack_Layout);
      // 
      // psreContainerQR
      // 
      this.helpProvider1.SetHelpString(this.psreContainerQR, "This is just a dummy text");
      this.psreContainerQR.Location = new System.Drawing.Point(72, 64);
      this.psreContainerQR.Name = "psreContainerQR";
      this.helpProvider1.SetShowHelp(this.psreContainerQR, true);
      this.psreContainerQR.Size = new System.Drawing.Size(352, 240);
      this.psreContainerQR.TabIndex = 8;
      // 
      // psreContainer1D
      // 
      this.psreContainer1D.Location = new System.Drawing.Point(72, 64);
      this.psreContainer1D.Name = "psreContainer1D";
      this.psreContainer1D.Size = new System.Drawing.Size(352, 240);
      this.psreContainer1D.TabIndex = 7;
      // 
      // psreContainerDM
      // 
      this.psreContainerDM.Location = new System.Drawing.Point(72, 64);
      this.psreContainerDM.Name = "psreContainerDM";
      this.psreContainerDM.Size = new System.Drawing.Size(352, 240);
      this.psreContainerDM.TabIndex = 6;
      // 
      // psreContainerDecoder
      // 
      this.psreContainerDecoder.Location = new System.Drawing.Point(72, 64);
      this.psreContainerDecoder.Name = "psreContainerDecoder";
      this.psreContainerDecoder.Size = new System.Drawing.Size(352, 240);
      this.psreContainerDecoder.TabIndex = 9;
      // 
      // panelSetups
      // 
      this.panelSetups.Controls.Add(this.labelSetups);
      this.panelSetups.Controls.Add(this.comboBoxCodeType);
      this.panelSetups.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelSetups.Location = new System.Drawing.Point(0, 0);
      this.panelSetups.Name = "panelSetups";
      this.panelSetups.Size = new System.Drawing.Size(496, 48);
      this.panelSetups.TabIndex = 5;
      // 
      // labelSetups
      // 
      this.labelSetups.Location = new System.Drawing.Point(24, 18);
      this.labelSetups.Name = "labelSetups";
      this.labelSetups.Size = new System.Drawing.Size(100, 16);
      this.labelSetups.TabIndex = 1;
      this.labelSetups.Text = "Symbology";
      // 
      // comboBoxCodeType
      // 
      this.comboBoxCodeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.helpProvider1.SetHelpString(this.comboBoxCodeType, "This is just a dummy text");
      this.comboBoxCodeType.Location = new System.Drawing.Point(144, 16);
      this.comboBoxCodeType.Name = "comboBoxCodeType";
      this.helpProvider1.SetShowHelp(this.comboBoxCodeType, true);
      this.comboBoxCodeType.Size = new System.Drawing.Size(192, 21);
      this.comboBoxCodeType.TabIndex = 0;
      this.comboBoxCodeType.SelectedIndexChanged += new System.EventHandler(this.comboBoxCodeType_SelectedIndexChanged);
      // 
      // PSREDialog
      // 
      this.Controls.Add(this.panelBack);
      this.MenuItemImage = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImage")));
      this.MenuItemImageGr = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImageGr")));
      this.Name = "PSREDialog";
      this.Size = new System.Drawing.Size(496, 349);
      this.VisibleChanged += new System.EventHandler(this.PSREDialog_VisibleChanged);
      this.Layout += new System.Windows.Forms.LayoutEventHandler(this.panelBack_Layout);
      this.Controls.SetChildIndex(this.panelBack, 0);
      this.panelBack.ResumeLayout(false);
      this.panelSetups.ResumeLayout(false);
      this.ResumeLayout(false);

		}
		#endregion
		
		//---------------------------------------------------------------------
		#region Private Methods

		private void Init()
		{
			// Cleared so that a repeated Manager assignment does not keep indexes from an earlier
			// combo list.
			indexToControl.Clear();
			SetupTree se = mManager.SetupContainer.MainSetup;
			PSREContainer[] containers =
				new PSREContainer[] { psreContainerDM,
										psreContainerQR,
										psreContainer1D,
										psreContainerDecoder};
			// xPaths and comboBoxEntries run parallel to containers, so the same i picks the
			// container, its tree path and its label.
			string[] xPaths = { "/Data Matrix", "/QR", "/1D Barcode", "/Decoder"};
			string[] comboBoxEntries = new string[] {UIResources.GetString("gbDataMatrix"),
														UIResources.GetString("gbQR"),
														UIResources.GetString("gb1DBarcode"),
														UIResources.GetString("gbDecoder")};


			comboBoxCodeType.BeginUpdate();
			comboBoxCodeType.Items.Clear();
			mContentParameters.Clear();
			for (int i = 0; i < containers.Length; i++)
			{
				PSREContainer c = containers[i];
				// A null setup tree or container ends the loop early. Any entries already added
				// stay in the combo.
				if (se == null || c == null)
					break;
				// Only containers whose Init returns true get an entry. The map key is the index
				// that Add returns, so if QR is refused, 1D gets index 1 and maps to
				// psreContainer1D.
				if (c.Init(se, xPaths[i], mManager))
				{
					int id = 0;
					id = comboBoxCodeType.Items.Add(comboBoxEntries[i]);
					indexToControl.Add(id, c);
					// mContentParameters was cleared before the loop, so running Init again does
					// not duplicate parameters.
					mContentParameters.AddRange(c.GetParameter().ToArray());
				}
			}
			// Decoder is added last, so removing it by text shifts no other index. Its
			// indexToControl entry stays, so the selection handler still hides that container.
			if (!developerMode)
			{
				if(comboBoxCodeType.Items.Contains(UIResources.GetString("gbDecoder")))
				{
					comboBoxCodeType.Items.Remove(UIResources.GetString("gbDecoder"));
				}
			}

			comboBoxCodeType.EndUpdate();
			if (comboBoxCodeType.Items.Count > 0)
			{
				// Setting index 0 fires SelectedIndexChanged, which makes the first accepted
				// container visible.
				comboBoxCodeType.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Calls UnInit on all four containers with a null tree, whether or not their Init
		/// succeeded.
		/// </summary>
		private void UnInit()
		{
			PSREContainer[] containers =
				new PSREContainer[] { psreContainerDM,
										psreContainerQR,
										psreContainer1D,
										psreContainerDecoder};
			string[] xPaths =
				{
					"/Data Matrix",
					"/QR",
					"/1D Barcode",
					"/Decoder"
				};
			for (int i = 0; i < containers.Length; i++)
			{
				PSREContainer c = containers[i];
				c.UnInit(null, xPaths[i], mManager);
			}
		}

		#endregion

		//---------------------------------------------------------------------
		#region Events

		/// <summary>
		/// Occurs when [combo box PSRE changed].
		/// </summary>
		public event System.EventHandler comboBoxPSREChanged;
		/// <summary>
		/// Called when [combo box changed].
		/// </summary>
		/// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
		protected void OnComboBoxChanged(System.EventArgs e)
		{
			if(comboBoxPSREChanged != null)
				comboBoxPSREChanged(this, e);
		}
		#endregion
		//---------------------------------------------------------------------
		#region Public Properties

		/// <summary>
		/// Gets or sets the tab page.
		/// </summary>
		/// <value>The tab page.</value>
		public int TabPage
		{
			get
			{
				// Returns -1 when nothing is selected.
				return comboBoxCodeType.SelectedIndex;
			}
			set
			{
				// Only indexes 0 to 2 that the combo holds are accepted, so Decoder (3) cannot be
				// selected through this property even in developer mode.
				if ((-1 < value && value < 3) && value < comboBoxCodeType.Items.Count)
				{
					comboBoxCodeType.SelectedIndex = value;
				}
			}
		}

		#endregion

		//---------------------------------------------------------------------
		#region Private / Protected Members

		private Hashtable indexToControl = new Hashtable();

		private void comboBoxCodeType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int index = comboBoxCodeType.SelectedIndex;
			// The Hashtable indexer returns null for a missing key such as -1, so in that case
			// every container stays hidden.
			PSREContainer contol = (PSREContainer)indexToControl[index];

			foreach (PSREContainer item in indexToControl.Values)
			{
				item.Visible = false;
			}
			if (contol != null)
				contol.Visible = true;
			// Raised even when no container matched the index.
			OnComboBoxChanged(e);
		}

		#endregion
		
		private void panelBack_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{
		
		}

		#region Inherited from PaneDialogBase

		Cognex.GalnoRia.DataMan.UIBase.ManagerBase mManager;

		public override ManagerBase Manager
		{
			set
			{
				// A null value with a manager already set runs UnInit and keeps mManager, which
				// UnInit passes on to the containers.
				if (value != null)
				{
					mManager = value;
					// Without a setup container the manager is stored but the combo and map are
					// left as they were.
					if (mManager.SetupContainer != null)
						Init();
				}
				else if (mManager != null)
					UnInit();
			}
			get
			{
				return mManager;
			}
		}

		#endregion

		#region ICutCopyPaste Members

		/// <summary>
		/// Cuts in all symbology containers while the pane is visible.
		/// </summary>
		[Browsable(false),
		ReadOnly(true),
		Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
		public override void Cut()
		{
			// A hidden pane ignores Cut. Otherwise the call goes to all four containers, not only
			// the visible one.
			if(!Visible)
				return;

			psreContainer1D.Cut();
			psreContainerDM.Cut();
			psreContainerQR.Cut();
			psreContainerDecoder.Cut();
		}

		/// <summary>
		/// Copies in all symbology containers while the pane is visible.
		/// </summary>
		[Browsable(false),
		ReadOnly(true),
		Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
		public override void Copy()
		{
			if(!Visible) 
				return;

			psreContainer1D.Copy();
			psreContainerDM.Copy();
			psreContainerQR.Copy();
			psreContainerDecoder.Copy();
		}

		/// <summary>
		/// Pastes in all symbology containers while the pane is visible.
		/// </summary>
		[Browsable(false),
		ReadOnly(true),
		Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
		public override void Paste()
		{
			if(!Visible)
				return;
			
			psreContainer1D.Paste();
			psreContainerDM.Paste();
			psreContainerQR.Paste();
			psreContainerDecoder.Paste();
		}


		#endregion
		/// <summary>
		/// Read by SetLanguage and Init to decide whether the Decoder entry appears.
		/// </summary>
		bool developerMode = false;

		private void PSREDialog_VisibleChanged(object sender, EventArgs e)
		{
			// Runs only when the pane becomes hidden, and calls EnsureTransmitParams on each
			// container.
			if(!this.Visible)
			{
				psreContainerDM.EnsureTransmitParams();
				psreContainerQR.EnsureTransmitParams();
				psreContainer1D.EnsureTransmitParams();
				psreContainerDecoder.EnsureTransmitParams();
			}
		}
		/// <summary>
		/// Adds the secret.
		/// </summary>
		public void AddSecret()
		{
			// The flag is set before rebuilding the combo with four entries. indexToControl is not
			// touched, so the fixed order here is what the combo shows.
			developerMode = true;

			int currentItem = comboBoxCodeType.SelectedIndex;
			comboBoxCodeType.BeginUpdate();
			comboBoxCodeType.Items.Clear();

			string[] a;
			a = new string[] {UIResources.GetString("gbDataMatrix"),
								 UIResources.GetString("gbQR"),
								 UIResources.GetString("gb1DBarcode"),
								 UIResources.GetString("gbDecoder")};

			for (int i = 0; i < a.Length; i++)
				comboBoxCodeType.Items.Add(a[i]);

			comboBoxCodeType.EndUpdate();

			if (currentItem < comboBoxCodeType.Items.Count)
			{
				comboBoxCodeType.SelectedIndex = currentItem;
			}
			else
			{
				comboBoxCodeType.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Removes the secret.
		/// </summary>
		public void RemoveSecret()
		{
			// After clearing the flag, the combo is rebuilt with three entries, so a selected
			// Decoder (index 3) falls back to 0.
			developerMode = false;

			int currentItem = comboBoxCodeType.SelectedIndex;
			comboBoxCodeType.BeginUpdate();
			comboBoxCodeType.Items.Clear();

			string[] a;

			a = new string[] {UIResources.GetString("gbDataMatrix"),
								 UIResources.GetString("gbQR"),
								 UIResources.GetString("gb1DBarcode")};

			for (int i = 0; i < a.Length; i++)
				comboBoxCodeType.Items.Add(a[i]);

			comboBoxCodeType.EndUpdate();

			if (currentItem < comboBoxCodeType.Items.Count)
			{
				comboBoxCodeType.SelectedIndex = currentItem;
			}
			else
			{
				comboBoxCodeType.SelectedIndex = 0;
			}
		}
	}
}
