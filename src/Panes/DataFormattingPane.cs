/*
 * A Windows Forms pane where the user picks a symbology in a combo box and sees the data
 * formatting settings control for it. Assigning a Manager that has a setup container runs Init,
 * which binds the four settings controls to paths under the main setup tree. It lists a combo item
 * only for each control that binds, and records in indexToControl which control each item index
 * shows. Changing the selection shows the mapped control and copies the index into the PSRE
 * dialog, whose own change event copies its page back. Clipboard actions, Clear and Advanced are
 * passed to all four controls.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.UIBase;


namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	/// <summary>
	/// <para>Summary description for DataFormattingPane.</para>
	/// </summary>
	public class DataFormattingPane : PaneBase
	{
		// Attributes
		private string mMenuItemName;
	
		// UserControl Variables
		private System.Windows.Forms.Panel		panelDataFormattingSettings;
		private DataFormattingSettings			dataFormattingSettingsQRCode;
		private DataFormattingSettings			dataFormattingSettingsDataMatrix;
		private DataFormattingSettings			dataFormattingSettingsDecoder;

		// Links
		private Cognex.GalnoRia.DataMan.UIBase.ManagerBase				mManager;

		private System.Windows.Forms.Panel panelBack;
		private System.Windows.Forms.Panel panelSetups;
		private System.Windows.Forms.Label labelSetups;
		private System.Windows.Forms.ComboBox comboBoxCodeType;
		private DataFormattingSettings dataFormattingSettings1DBarcode;
		private System.Windows.Forms.PictureBox pictureBoxDM;
		private System.Windows.Forms.PictureBox pictureBoxQR;
		private System.Windows.Forms.PictureBox pictureBox1D;
		private System.Windows.Forms.PictureBox pictureBoxDecoder;
		// Container
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// When false, the Decoder entry is left out of the combo list; AddSecret sets it,
		/// RemoveSecret clears it, and SetLanguage and Init read it.
		/// </summary>
		private bool developerMode = false;

		/// <summary>
		/// Maps a boxed combo item index to the settings control that Init bound for it; only Init
		/// fills it, and rebuilding the combo items elsewhere leaves it as it is.
		/// </summary>
		private Hashtable indexToControl = new Hashtable();
		/// <summary>
		/// Symbology picture boxes, filled by Init; every selection change hides each of them.
		/// </summary>
		private ArrayList icons = new ArrayList();

		public DataFormattingPane() {
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
            string name = UIResources.GetString("DataFormattingPaneName");
			mMenuItemName = name;
			Text = name;
            this.Name = UIResources.GetString("DataFormattingPaneNameEnglish");
			// Dialogs is keyed by dialog Text, while later lookups use the "PSREDialogName"
			// resource string, so they find the dialog only when its Text equals that string.
			Dialogs = new Hashtable();
			PSREDialog psreDialog = new PSREDialog();
			// Lets the dialog's own symbology combo drive this pane's selection through
			// dialog_comboBoxPSREChanged.
			psreDialog.comboBoxPSREChanged+=new EventHandler(dialog_comboBoxPSREChanged);
			Dialogs.Add(psreDialog.Text, psreDialog);

		}

		/// <summary>
		/// Reloads the localized strings and rebuilds the combo with three or four items, depending
		/// on developerMode. It keeps the previous index if it is still in range and otherwise
		/// falls back to 0. Example: index 3 (Decoder) with developerMode false gives 3 items; 3 is
		/// not below 3, so index 0 is selected. An index of -1 is below Count, so no selection
		/// stays no selection.
		/// </summary>
		public override void SetLanguage() {
            String name = UIResources.GetString("DataFormattingPaneName");
			mMenuItemName = name;
			Text = name;
            this.Name = UIResources.GetString("DataFormattingPaneNameEnglish");
			PSREDialog psreDialog = null;
			foreach (PaneDialogBase pd in Dialogs.Values) { 
				if (pd is PSREDialog) { psreDialog = pd as PSREDialog; psreDialog.SetLanguage(); }
			}
			// The PSRE dialog's Text can change with the language, so it is re-added under its new
			// Text to keep its key current.
			Dialogs.Clear();
			Dialogs.Add(psreDialog.Text, psreDialog);
			labelSetups.Text  = UIResources.GetString("lblSymbology");
			dataFormattingSettingsDataMatrix.SetLanguage();
			dataFormattingSettingsQRCode.SetLanguage();
			dataFormattingSettings1DBarcode.SetLanguage();
			dataFormattingSettingsDecoder.SetLanguage();

			int index = comboBoxCodeType.SelectedIndex;
			comboBoxCodeType.BeginUpdate();
			comboBoxCodeType.Items.Clear();
			string[] items;
			if (this.developerMode)
				items = new string[]{UIResources.GetString("gbDataMatrix"), UIResources.GetString("gbQR"), UIResources.GetString("gb1DBarcode"), UIResources.GetString("gbDecoder")};
			else
				items = new string[]{UIResources.GetString("gbDataMatrix"), UIResources.GetString("gbQR"), UIResources.GetString("gb1DBarcode")};
			for (int i = 0; i < items.Length; i++){
				comboBoxCodeType.Items.Add(items[i]);
			}
			comboBoxCodeType.EndUpdate();
			// Setting SelectedIndex raises SelectedIndexChanged, which shows the mapped control
			// again and syncs the dialog.
			if (index < comboBoxCodeType.Items.Count) comboBoxCodeType.SelectedIndex = index;
			else comboBoxCodeType.SelectedIndex = 0;
		}

		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if( components != null ) components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Designer Generated Code
		// Method contents may be altered with the IDE Form Designer
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DataFormattingPane));
			this.panelDataFormattingSettings = new System.Windows.Forms.Panel();
			this.dataFormattingSettingsQRCode = new Cognex.GalnoRia.DataMan.UI.Panes.DataFormattingSettings();
			this.dataFormattingSettingsDataMatrix = new Cognex.GalnoRia.DataMan.UI.Panes.DataFormattingSettings();
			this.dataFormattingSettings1DBarcode = new Cognex.GalnoRia.DataMan.UI.Panes.DataFormattingSettings();
			this.dataFormattingSettingsDecoder = new Cognex.GalnoRia.DataMan.UI.Panes.DataFormattingSettings();
			this.panelBack = new System.Windows.Forms.Panel();
			this.panelSetups = new System.Windows.Forms.Panel();
			this.pictureBox1D = new System.Windows.Forms.PictureBox();
			this.pictureBoxQR = new System.Windows.Forms.PictureBox();
			this.pictureBoxDM = new System.Windows.Forms.PictureBox();
			this.labelSetups = new System.Windows.Forms.Label();
			this.comboBoxCodeType = new System.Windows.Forms.ComboBox();
			this.pictureBoxDecoder = new System.Windows.Forms.PictureBox();
			this.panelDataFormattingSettings.SuspendLayout();
			this.panelBack.SuspendLayout();
			this.panelSetups.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelDataFormattingSettings
			// 
			this.panelDataFormattingSettings.Controls.Add(this.dataFormattingSettingsQRCode);
			this.panelDataFormattingSettings.Controls.Add(this.dataFormattingSettingsDataMatrix);
			this.panelDataFormattingSettings.Controls.Add(this.dataFormattingSettings1DBarcode);
			this.panelDataFormattingSettings.Controls.Add(this.dataFormattingSettingsDecoder);
			this.panelDataFormattingSettings.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDataFormattingSettings.Location = new System.Drawing.Point(0, 48);
			this.panelDataFormattingSettings.Name = "panelDataFormattingSettings";
			this.panelDataFormattingSettings.Size = new System.Drawing.Size(464, 560);
			this.panelDataFormattingSettings.TabIndex = 3;
			// 
			// dataFormattingSettingsQRCode
			// 
			this.dataFormattingSettingsQRCode.Advanced = false;
			this.dataFormattingSettingsQRCode.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataFormattingSettingsQRCode.Location = new System.Drawing.Point(0, 0);
			this.dataFormattingSettingsQRCode.Name = "dataFormattingSettingsQRCode";
			this.dataFormattingSettingsQRCode.Size = new System.Drawing.Size(464, 560);
			this.dataFormattingSettingsQRCode.TabIndex = 1;
			// 
			// dataFormattingSettingsDataMatrix
			// 
			this.dataFormattingSettingsDataMatrix.Advanced = false;
			this.dataFormattingSettingsDataMatrix.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataFormattingSettingsDataMatrix.Location = new System.Drawing.Point(0, 0);
			this.dataFormattingSettingsDataMatrix.Name = "dataFormattingSettingsDataMatrix";
			this.dataFormattingSettingsDataMatrix.Size = new System.Drawing.Size(464, 560);
			this.dataFormattingSettingsDataMatrix.TabIndex = 0;
			// 
			// dataFormattingSettings1DBarcode
			// 
			this.dataFormattingSettings1DBarcode.Advanced = false;
			this.dataFormattingSettings1DBarcode.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataFormattingSettings1DBarcode.Location = new System.Drawing.Point(0, 0);
			this.dataFormattingSettings1DBarcode.Name = "dataFormattingSettings1DBarcode";
			this.dataFormattingSettings1DBarcode.Size = new System.Drawing.Size(464, 560);
			this.dataFormattingSettings1DBarcode.TabIndex = 2;
			// 
			// dataFormattingSettingsDecoder
			// 
			this.dataFormattingSettingsDecoder.Advanced = false;
			this.dataFormattingSettingsDecoder.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataFormattingSettingsDecoder.Location = new System.Drawing.Point(0, 0);
			this.dataFormattingSettingsDecoder.Name = "dataFormattingSettingsDecoder";
			this.dataFormattingSettingsDecoder.Size = new System.Drawing.Size(464, 560);
			this.dataFormattingSettingsDecoder.TabIndex = 5;
			// 
			// panelBack
			// 
			this.panelBack.Controls.Add(this.panelDataFormattingSettings);
			this.panelBack.Controls.Add(this.panelSetups);
			this.panelBack.Location = new System.Drawing.Point(0, 0);
			this.panelBack.Name = "panelBack";
			this.panelBack.Size = new System.Drawing.Size(464, 528);
			this.panelBack.TabIndex = 4;
			// 
			// panelSetups
			// 
			this.panelSetups.Controls.Add(this.pictureBoxDecoder);
			this.panelSetups.Controls.Add(this.pictureBox1D);
			this.panelSetups.Controls.Add(this.pictureBoxQR);
			this.panelSetups.Controls.Add(this.pictureBoxDM);
			this.panelSetups.Controls.Add(this.labelSetups);
			this.panelSetups.Controls.Add(this.comboBoxCodeType);
			this.panelSetups.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSetups.Location = new System.Drawing.Point(0, 0);
			this.panelSetups.Name = "panelSetups";
			this.panelSetups.Size = new System.Drawing.Size(464, 48);
			this.panelSetups.TabIndex = 4;
			// 
			// pictureBox1D
			// 
			this.pictureBox1D.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1D.Image")));
			this.pictureBox1D.Location = new System.Drawing.Point(360, 8);
			this.pictureBox1D.Name = "pictureBox1D";
			this.pictureBox1D.Size = new System.Drawing.Size(60, 30);
			this.pictureBox1D.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1D.TabIndex = 4;
			this.pictureBox1D.TabStop = false;
			this.pictureBox1D.Visible = false;
			// 
			// pictureBoxQR
			// 
			this.pictureBoxQR.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxQR.Image")));
			this.pictureBoxQR.Location = new System.Drawing.Point(360, 8);
			this.pictureBoxQR.Name = "pictureBoxQR";
			this.pictureBoxQR.Size = new System.Drawing.Size(30, 30);
			this.pictureBoxQR.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxQR.TabIndex = 3;
			this.pictureBoxQR.TabStop = false;
			this.pictureBoxQR.Visible = false;
			// 
			// pictureBoxDM
			// 
			this.pictureBoxDM.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDM.Image")));
			this.pictureBoxDM.Location = new System.Drawing.Point(360, 8);
			this.pictureBoxDM.Name = "pictureBoxDM";
			this.pictureBoxDM.Size = new System.Drawing.Size(30, 30);
			this.pictureBoxDM.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxDM.TabIndex = 2;
			this.pictureBoxDM.TabStop = false;
			this.pictureBoxDM.Visible = false;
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
			this.comboBoxCodeType.Location = new System.Drawing.Point(144, 16);
			this.comboBoxCodeType.Name = "comboBoxCodeType";
			this.comboBoxCodeType.Size = new System.Drawing.Size(192, 21);
			this.comboBoxCodeType.TabIndex = 0;
			this.comboBoxCodeType.SelectedIndexChanged += new System.EventHandler(this.comboBoxCodeType_SelectedIndexChanged);
			// 
			// pictureBoxDecoder
			// 
			this.pictureBoxDecoder.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDecoder.Image")));
			this.pictureBoxDecoder.Location = new System.Drawing.Point(360, 9);
			this.pictureBoxDecoder.Name = "pictureBoxDecoder";
			this.pictureBoxDecoder.Size = new System.Drawing.Size(60, 30);
			this.pictureBoxDecoder.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxDecoder.TabIndex = 5;
			this.pictureBoxDecoder.TabStop = false;
			this.pictureBoxDecoder.Visible = false;
			// 
			// DataFormattingPane
			// 
			this.AutoScroll = true;
			this.Controls.Add(this.panelBack);
			this.MenuItemImage = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImage")));
			this.MenuItemImageGr = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImageGr")));
			this.Name = "DataFormattingPane";
			this.Size = new System.Drawing.Size(536, 656);
			this.Layout += new System.Windows.Forms.LayoutEventHandler(this.DataFormattingPane_Layout);
			this.Controls.SetChildIndex(this.panelBack, 0);
			this.panelDataFormattingSettings.ResumeLayout(false);
			this.panelBack.ResumeLayout(false);
			this.panelSetups.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Properties

		/// <summary>
		/// Name of the pane as i should appear in the applications menu.
		/// </summary>
		public override string	MenuItemName 
		{ 
			get { return mMenuItemName; }
		}

		/// <summary>
		/// This object provides all the actual background funtionality of the Setup Tool.
		/// It is analgous to the Model from the MVC pattern.
		/// </summary>
		[Browsable(false)]
		[ReadOnly(true)]
		[Description("This object provides all the actual background funtionality of the Setup Tool.\n" +
			"It is analgous to the Modem from teh MVC pattern.") ] 
		public override ManagerBase Manager                     
		{
			get 
			{ 
				return mManager; 
			}
			// A non-null value is stored, and Init runs only when it already has a SetupContainer.
			// A null value calls UnInit with the manager still held, and mManager is left
			// unchanged.
			set 
			{
				if (value != null)
				{
					mManager = value;
					if (mManager.SetupContainer != null)
						Init();
				}
				else if (mManager != null)
				{
					UnInit();
				}
			}
		}

		/// <summary>
		/// This is the dockstyle that the pane was designed to have
		/// </summary>
		[Category("Layout")]
		[Browsable(true)]
		[Description("This is the dockstyle that the pane was designed to have") ] 
		public override DockStyle RecommendedDockStyle                     
		{
			get 
			{ 
				return DockStyle.None; 
			}
		}
		#endregion

		/// <summary>
		/// Cuts from the settings controls unless the pane is hidden or a dialog is open.
		/// </summary>
		[Browsable(false)]
		[ReadOnly(true)]
		[Description("This object provides all the actual background funtionality of the Setup Tool.\n" +
			"It is analgous to the Model from the MVC pattern.") ] 
		public override void Cut()
		{
			// Returns without acting while the pane is hidden or any of its dialogs is visible.
			// The action then goes to all four settings controls, not only the visible one; Copy
			// and Paste follow the same pattern.
			if (!Visible) return;
			if (Dialogs != null) {
				foreach (PaneDialogBase pd in Dialogs.Values) if (pd.Visible) return;
			}
			dataFormattingSettings1DBarcode.Cut();
			dataFormattingSettingsDataMatrix.Cut();
			dataFormattingSettingsQRCode.Cut();
			dataFormattingSettingsDecoder.Cut();
		}

		/// <summary>
		/// Copies from the settings controls unless the pane is hidden or a dialog is open.
		/// </summary>
		[Browsable(false)]
		[ReadOnly(true)]
		[Description("This object provides all the actual background funtionality of the Setup Tool.\n" +
			"It is analgous to the Model from the MVC pattern.") ] 
		public override void Copy()
		{
			if (!Visible) return;
			if (Dialogs != null) {
				foreach (PaneDialogBase pd in Dialogs.Values) if (pd.Visible) return;
			}
			dataFormattingSettings1DBarcode.Copy();
			dataFormattingSettingsDataMatrix.Copy();
			dataFormattingSettingsQRCode.Copy();
			dataFormattingSettingsDecoder.Copy();
		}

		/// <summary>
		/// Pastes into the settings controls unless the pane is hidden or a dialog is open.
		/// </summary>
		[Browsable(false)]
		[ReadOnly(true)]
		[Description("This object provides all the actual background funtionality of the Setup Tool.\n" +
			"It is analgous to the Model from the MVC pattern.") ] 
		public override void Paste()
		{
			if (!Visible) return;
			if (Dialogs != null) {
				foreach (PaneDialogBase pd in Dialogs.Values) if (pd.Visible) return;
			}
			dataFormattingSettings1DBarcode.Paste();
			dataFormattingSettingsDataMatrix.Paste();
			dataFormattingSettingsQRCode.Paste();
			dataFormattingSettingsDecoder.Paste();
		}

		/// <summary>
		/// Shows or hides the advanced settings of all settings controls.
		/// </summary>
		[Category("Appearance")]
		[Description("This is the Image of the pane as it shold appear in the applications menu")] 
		public override bool Advanced
		{
			// Reads only the Data Matrix control; the setter writes the same value to all four, so
			// it stands for them all.
			get {return dataFormattingSettingsDataMatrix.Advanced;}
			set {
				dataFormattingSettingsDataMatrix.Advanced = value;
				dataFormattingSettingsQRCode.Advanced = value;
				dataFormattingSettings1DBarcode.Advanced = value;
				dataFormattingSettingsDecoder.Advanced = value;
			}
		}

		/// <summary>
		/// Copies the dialog's TabPage into the combo, which raises SelectedIndexChanged and writes
		/// that index back to the dialog's TabPage.
		/// </summary>
		private void dialog_comboBoxPSREChanged(object sender, EventArgs e) {
			if (Dialogs.Contains(UIResources.GetString("PSREDialogName")))
				comboBoxCodeType.SelectedIndex = (Dialogs[UIResources.GetString("PSREDialogName")] as PSREDialog).TabPage;
		}

		/// <summary>
		/// Binds the four controls in a fixed order (Data Matrix, QR, 1D, Decoder), each to its
		/// path under the main setup. A control that fails to bind gets no item. Items.Add returns
		/// the new item's index, so if QR fails, 1D gets index 1 and the map is {0: Data Matrix, 1:
		/// 1D}.
		/// </summary>
		private void Init() {
			indexToControl.Clear();
			icons.Add(pictureBoxDM);
			icons.Add(pictureBoxQR);
			icons.Add(pictureBox1D);
			icons.Add(pictureBoxDecoder);
			SetupTree root = mManager.SetupContainer.MainSetup;
			DataFormattingSettings[] settings = new DataFormattingSettings[]{dataFormattingSettingsDataMatrix, dataFormattingSettingsQRCode, dataFormattingSettings1DBarcode, dataFormattingSettingsDecoder};
			string[] localpath = new string[]{"/Data Matrix", "/QR", "/1D Barcode", "/Decoder"};
			string[] items = new string[]{UIResources.GetString("gbDataMatrix"), UIResources.GetString("gbQR"), UIResources.GetString("gb1DBarcode"), UIResources.GetString("gbDecoder")};
			comboBoxCodeType.BeginUpdate();
			comboBoxCodeType.Items.Clear();
			for (int i = 0; i < settings.Length; i++){
				DataFormattingSettings dfs = settings[i];
				// Returns at once when the main setup is null, before any item is added.
				if (root == null || dfs == null) return;
				if (dfs.Init(root, localpath[i], mManager)) {
					int index = 0;
					index = comboBoxCodeType.Items.Add(items[i]);
					indexToControl.Add(index, dfs);
				}
			}
			// Outside developer mode the Decoder item is removed from the list, but its map entry
			// stays. Because it was added last, its index lies past the remaining items.
			if (!developerMode)
				if (comboBoxCodeType.Items.Contains(UIResources.GetString("gbDecoder")))
					comboBoxCodeType.Items.Remove(UIResources.GetString("gbDecoder"));

			comboBoxCodeType.EndUpdate();
			// Selecting the first item fires the change handler, so the first bound control
			// becomes visible.
			if (comboBoxCodeType.Items.Count > 0) comboBoxCodeType.SelectedIndex = 0;
		}		

		/// <summary>
		/// Passes a null root and each control's own path, along with the manager still held.
		/// </summary>
		private void UnInit() {
			DataFormattingSettings[] settings = new DataFormattingSettings[]{dataFormattingSettingsDataMatrix, dataFormattingSettingsQRCode, dataFormattingSettings1DBarcode, dataFormattingSettingsDecoder};
			string[] localpath = new string[]{"/Data Matrix", "/QR", "/1D Barcode", "/Decoder"};
			for (int i = 0; i < settings.Length; i++){
				DataFormattingSettings dfs = settings[i];
				dfs.UnInit(null, localpath[i], mManager);
			}
		}

		/// <summary>
		/// Hides every mapped control and every icon, then shows only the control mapped to the
		/// selected index.
		/// </summary>
		private void comboBoxCodeType_SelectedIndexChanged(object sender, System.EventArgs e) {
			int index = comboBoxCodeType.SelectedIndex;
			// indexToControl only holds entries for sections whose Init succeeded, so an index
			// with no entry yields null here and no section is shown.
			DataFormattingSettings dfs = (DataFormattingSettings)indexToControl[index];
			foreach (DataFormattingSettings dfset in indexToControl.Values) {
				dfset.Visible = false;
			}
			if (dfs != null) dfs.Visible = true;
			for (int i = 0; i < icons.Count; i++) {
				((PictureBox)icons[i]).Visible = false;
			}
			// Keeps the dialog's page in step with the combo selection.
			if (Dialogs.Contains(UIResources.GetString("PSREDialogName")))
				(Dialogs[UIResources.GetString("PSREDialogName")] as PSREDialog).TabPage = index;
		}

		/// <summary>
		/// Turns AutoScroll off and places panelBack 8 pixels below the title bottom. It sets the
		/// pane's width to the largest right edge among its children and fixes both heights at 620.
		/// </summary>
		private void DataFormattingPane_Layout(object sender, System.Windows.Forms.LayoutEventArgs e) {
			this.AutoScroll = false;
			int top = GetTitleBottom();
			panelBack.Location = new Point(0, top+8);
			int right = GetLargestRightValue(this);
			int bottom = GetLargestBottomValue(this);
			this.Size = new Size(right, 620);
			panelBack.Height = 620;
		}

		/// <summary>
		/// Index of the code type whose settings are active.
		/// </summary>
		public int TabPage {
			get {return comboBoxCodeType.SelectedIndex;}
			set {
				// Accepts only 0 to 2 and does nothing when the combo is empty, so the Decoder
				// index 3 cannot be chosen here. Example: a value of 3 is ignored and the
				// selection stays as it is.
				if (-1 < value && value < 3 && comboBoxCodeType.Items.Count > 0) comboBoxCodeType.SelectedIndex = value;
			}
		}

		/// <summary>
		/// Clears all four settings controls, whichever one is visible.
		/// </summary>
		public void Clear() {
			dataFormattingSettings1DBarcode.Clear();
			dataFormattingSettingsDataMatrix.Clear();
			dataFormattingSettingsQRCode.Clear();
			dataFormattingSettingsDecoder.Clear();
		}

		/// <summary>
		/// Turns developer mode on and rebuilds the combo with all four items. Any previous index
		/// is below 4, so it is kept. The dialog is told to switch as well.
		/// </summary>
		public void AddSecret() {
			this.developerMode = true;
			int index = comboBoxCodeType.SelectedIndex;
			comboBoxCodeType.BeginUpdate();
			comboBoxCodeType.Items.Clear();
			string[] items = new string[]{UIResources.GetString("gbDataMatrix"), UIResources.GetString("gbQR"), UIResources.GetString("gb1DBarcode"), UIResources.GetString("gbDecoder")};
			for (int i = 0; i < items.Length; i++){
				comboBoxCodeType.Items.Add(items[i]);
			}
			comboBoxCodeType.EndUpdate();
			if (index <  comboBoxCodeType.Items.Count) comboBoxCodeType.SelectedIndex = index;
			else comboBoxCodeType.SelectedIndex = 0;

			if (Dialogs.Contains(UIResources.GetString("PSREDialogName"))) {
				(Dialogs[UIResources.GetString("PSREDialogName")] as PSREDialog).AddSecret();
			}
		}
		/// <summary>
		/// Turns developer mode off and rebuilds the combo with three items. A previous index of 3
		/// (Decoder) is not below 3, so selection falls back to 0. The dialog is told to switch as
		/// well.
		/// </summary>
		public void RemoveSecret() {
			this.developerMode = false;
			int index = comboBoxCodeType.SelectedIndex;
			comboBoxCodeType.BeginUpdate();
			comboBoxCodeType.Items.Clear();
			string[] items = new string[]{UIResources.GetString("gbDataMatrix"), UIResources.GetString("gbQR"), UIResources.GetString("gb1DBarcode")};
			for (int i = 0; i < items.Length; i++){
				comboBoxCodeType.Items.Add(items[i]);
			}
			comboBoxCodeType.EndUpdate();
			if (index < comboBoxCodeType.Items.Count) comboBoxCodeType.SelectedIndex = index;
			else comboBoxCodeType.SelectedIndex = 0;
			if (Dialogs.Contains(UIResources.GetString("PSREDialogName"))) {
				(Dialogs[UIResources.GetString("PSREDialogName")] as PSREDialog).RemoveSecret();
			}
		}
	}
}
