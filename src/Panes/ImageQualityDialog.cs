/*
 * Binds a settings pane to setup parameters looked up by path in the manager's main setup: an
 * integer image quality, enumerated image size and format, and, for some devices, a live stream
 * size and integer live stream quality. Assigning a non-null Manager that has a setup container
 * runs Init, which fetches each parameter, hides the controls of any that are missing, loads track
 * bars and combo boxes from the parameter values and subscribes to parameter changes. Edits flow
 * both ways: control events write the parameter Value, and each parameter's ValueChanged event
 * moves its control. Parameters named in the Show and State expressions of the tracked parameters
 * are also watched, so the image controls' visibility and enabled state are re-evaluated when
 * those change.
 */
namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Cognex.GalnoRia.DataMan.DataObjects;
	using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
  using Cognex.GalnoRia.DataMan.UIBase;
  using Cognex.GalnoRia.DataMan.UI.Panes;
  using Cognex.GalnoRia.DataMan.UI.Resources;
  using Cognex.GalnoRia.DataMan.Utils;
  using System.Text.RegularExpressions;

  /// <summary>
  /// Pane dialog for the image and live display settings.
  /// </summary>
  public class ImageQualityDialog : PaneDialogBase
  {
    #region Class ImageQualityDialog : Variables

    //ElementParameters
    Cognex.GalnoRia.DataMan.DataObjects.Parameters.IntegerParameter imageQualityParameter  = null;
    /// <summary>
    /// Each of these stays null when Init finds nothing at its path; most handlers below test for
    /// null before use, and the matching controls are hidden in that case.
    /// </summary>
    Cognex.GalnoRia.DataMan.DataObjects.Parameters.EnumerationParameter imageSizeParameter = null;
    Cognex.GalnoRia.DataMan.DataObjects.Parameters.EnumerationParameter imageFormatParameter = null;
    Cognex.GalnoRia.DataMan.DataObjects.Parameters.EnumerationParameter livestreamSizeParameter = null;
    Cognex.GalnoRia.DataMan.DataObjects.Parameters.IntegerParameter livestreamQualityParameter = null;
    //PathIds
    string imageQualityPathId = "/Graphic/Image quality";
    /// <summary>
    /// Keys into the main setup's ContentDataObjects; Init casts the returned object straight to
    /// the field's parameter type, so an object of another type at one of these paths would throw
    /// an InvalidCastException.
    /// </summary>
    string imageSizePathId = "/Graphic/Image size";
    string imageFormatPathId = "/Graphic/Image format";
    string livestreamSizePathId = "/Graphic/Livestream size";
    string livestreamQualityPathId = "/Graphic/Livestream quality";

    /// <summary>
    /// Assigned only through the Manager property; Init, UnInit, SubscribeDependentParams and the
    /// expression handler all reach the setup and evaluate expressions through it, so none of them
    /// can run before a manager is set.
    /// </summary>
    private Cognex.GalnoRia.DataMan.UIBase.ManagerBase mManager;

    private System.Windows.Forms.TrackBar trackBarImageQuality;
    private System.Windows.Forms.Label labelLowest;
    private System.Windows.Forms.Label labelHighest;
    private System.Windows.Forms.HelpProvider helpProvider1;
    private System.Windows.Forms.Label labelImageQuality;
    private System.Windows.Forms.Label labelImageSize;
    private System.Windows.Forms.Label labelImageFormat;
    private System.Windows.Forms.ComboBox comboBoxImageSize;
    private System.Windows.Forms.ComboBox comboBoxImageFormat;
    private System.Windows.Forms.Panel panelImageFormat;
    private System.Windows.Forms.Panel panelImage;
    private System.Windows.Forms.GroupBox groupBoxImage;
    private System.Windows.Forms.Panel panelLiveDisplay;
    private System.Windows.Forms.GroupBox groupBoxDISLiveDisplay;
    private System.Windows.Forms.Label labelLiveDisplaySize;
    private System.Windows.Forms.TrackBar trackBarLiveDisplayQuality;
    private System.Windows.Forms.ComboBox comboBoxLiveDisplaySize;
    private System.Windows.Forms.Label labelLowest2;
    private System.Windows.Forms.Label labelHighest2;
    private System.Windows.Forms.Label labelLiveDisplayQuality;
    private System.ComponentModel.Container components = null;

		#endregion

		#region Class ImageQualityDialog : Constructors

		/// <summary>
		/// InitializeComponent has to run first so the controls exist; the resource texts set
		/// afterwards replace the designer's Text and Name values.
		/// </summary>
		public ImageQualityDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

      //Define Dialog Texts
      Text = UIResources.GetString("ImageSettingsDialogName");
      TitleText = UIResources.GetString("ImageSettingsDialogName");
      // Overrides the Name the designer assigns with a resource string that is looked up under an
      // English key rather than the localized one.
      this.Name = UIResources.GetString("ImageSettingsDialogNameEnglish");
		}

    #endregion

		#region Class ImageQualityDialog : Methods
    /// <summary>
    /// Reapplies every localized caption, then reloads the three enumeration combo boxes so their
    /// items are in the current language. A combo box whose parameter is still null, because Init
    /// has not run or the path was missing, keeps its old items. Each Lowest and Highest label pair
    /// shares one resource string through a chained assignment.
    /// </summary>
    public override void SetLanguage()
    {
      Text = UIResources.GetString("ImageSettingsDialogName");
      TitleText = UIResources.GetString("ImageSettingsDialogName");
      this.Name = UIResources.GetString("ImageSettingsDialogNameEnglish");
      
      groupBoxImage.Text = UIResources.GetString("gbDISImage");
      groupBoxDISLiveDisplay.Text = UIResources.GetString("gbDISLiveDisplay");

      labelLowest2.Text = labelLowest.Text = UIResources.GetString("lblLowest");
      labelHighest2.Text = labelHighest.Text = UIResources.GetString("lblHighest");
      labelImageSize.Text = UIResources.GetString("lblImageSize");
      labelImageFormat.Text = UIResources.GetString("lblImageFormat");
      labelImageQuality.Text= UIResources.GetString("lblImageQuality");
      labelLiveDisplaySize.Text = UIResources.GetString("lblLiveDisplaySize");
      labelLiveDisplayQuality.Text = UIResources.GetString("lblLiveDisplayQuality");

      if (imageSizeParameter != null)
      {
        PaneUtils.InitEnumerationCombo(comboBoxImageSize, imageSizeParameter);
      }

      if (imageFormatParameter != null)
      {
        PaneUtils.InitEnumerationCombo(comboBoxImageFormat, imageFormatParameter);
      }

      if (livestreamSizeParameter != null)
      {
        PaneUtils.InitEnumerationCombo(comboBoxLiveDisplaySize, livestreamSizeParameter);
      }
    }

    /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container is disposed only on an explicit Dispose call, not when
			// called from a finalizer.
			if( disposing )
			{
				if (components != null) 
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageQualityDialog));
      this.trackBarImageQuality = new System.Windows.Forms.TrackBar();
      this.labelLowest = new System.Windows.Forms.Label();
      this.labelHighest = new System.Windows.Forms.Label();
      this.helpProvider1 = new System.Windows.Forms.HelpProvider();
      this.trackBarLiveDisplayQuality = new System.Windows.Forms.TrackBar();
      this.labelLowest2 = new System.Windows.Forms.Label();
      this.labelHighest2 = new System.Windows.Forms.Label();
      this.labelImageQuality = new System.Windows.Forms.Label();
      this.labelImageSize = new System.Windows.Forms.Label();
      this.labelImageFormat = new System.Windows.Forms.Label();
      this.comboBoxImageFormat = new System.Windows.Forms.ComboBox();
      this.comboBoxImageSize = new System.Windows.Forms.ComboBox();
      this.panelImageFormat = new System.Windows.Forms.Panel();
      this.panelImage = new System.Windows.Forms.Panel();
      this.groupBoxImage = new System.Windows.Forms.GroupBox();
      this.panelLiveDisplay = new System.Windows.Forms.Panel();
      this.groupBoxDISLiveDisplay = new System.Windows.Forms.GroupBox();
      this.labelLiveDisplaySize = new System.Windows.Forms.Label();
      this.comboBoxLiveDisplaySize = new System.Windows.Forms.ComboBox();
      this.labelLiveDisplayQuality = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarImageQuality)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarLiveDisplayQuality)).BeginInit();
      this.panelImageFormat.SuspendLayout();
      this.panelImage.SuspendLayout();
      this.groupBoxImage.SuspendLayout();
      this.panelLiveDisplay.SuspendLayout();
      this.groupBoxDISLiveDisplay.SuspendLayout();
      this.SuspendLayout();
      // 
      // trackBarImageQuality
      // 
      this.helpProvider1.SetHelpString(this.trackBarImageQuality, "This is just a dummy text");
      this.trackBarImageQuality.Location = new System.Drawing.Point(107, 96);
      this.trackBarImageQuality.Name = "trackBarImageQuality";
      this.helpProvider1.SetShowHelp(this.trackBarImageQuality, true);
      this.trackBarImageQuality.Size = new System.Drawing.Size(192, 45);
      this.trackBarImageQuality.TabIndex = 4;
      this.trackBarImageQuality.TickStyle = System.Windows.Forms.TickStyle.None;
      this.trackBarImageQuality.KeyUp += new System.Windows.Forms.KeyEventHandler(this.trackBarImageQuality_KeyUp);
      this.trackBarImageQuality.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBarImageQuality_MouseUp);
      // 
      // labelLowest
      // 
      this.helpProvider1.SetHelpString(this.labelLowest, "");
      this.labelLowest.Location = new System.Drawing.Point(91, 144);
      this.labelLowest.Name = "labelLowest";
      this.helpProvider1.SetShowHelp(this.labelLowest, false);
      this.labelLowest.Size = new System.Drawing.Size(112, 32);
      this.labelLowest.TabIndex = 3;
      this.labelLowest.Text = "Lowest                 (fast display)";
      this.labelLowest.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // labelHighest
      // 
      this.helpProvider1.SetHelpString(this.labelHighest, "");
      this.labelHighest.Location = new System.Drawing.Point(203, 144);
      this.labelHighest.Name = "labelHighest";
      this.helpProvider1.SetShowHelp(this.labelHighest, false);
      this.labelHighest.Size = new System.Drawing.Size(112, 32);
      this.labelHighest.TabIndex = 2;
      this.labelHighest.Text = "Highest                (slow display)";
      this.labelHighest.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // trackBarLiveDisplayQuality
      // 
      this.helpProvider1.SetHelpString(this.trackBarLiveDisplayQuality, "This is just a dummy text");
      this.trackBarLiveDisplayQuality.Location = new System.Drawing.Point(107, 64);
      this.trackBarLiveDisplayQuality.Name = "trackBarLiveDisplayQuality";
      this.helpProvider1.SetShowHelp(this.trackBarLiveDisplayQuality, true);
      this.trackBarLiveDisplayQuality.Size = new System.Drawing.Size(192, 45);
      this.trackBarLiveDisplayQuality.TabIndex = 4;
      this.trackBarLiveDisplayQuality.TickStyle = System.Windows.Forms.TickStyle.None;
      this.trackBarLiveDisplayQuality.KeyUp += new System.Windows.Forms.KeyEventHandler(this.trackBarLiveDisplayQuality_KeyUp);
      this.trackBarLiveDisplayQuality.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBarLiveDisplayQuality_MouseUp);
      // 
      // labelLowest2
      // 
      this.helpProvider1.SetHelpString(this.labelLowest2, "");
      this.labelLowest2.Location = new System.Drawing.Point(91, 112);
      this.labelLowest2.Name = "labelLowest2";
      this.helpProvider1.SetShowHelp(this.labelLowest2, false);
      this.labelLowest2.Size = new System.Drawing.Size(112, 32);
      this.labelLowest2.TabIndex = 3;
      this.labelLowest2.Text = "Lowest                 (fast display)";
      this.labelLowest2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // labelHighest2
      // 
      this.helpProvider1.SetHelpString(this.labelHighest2, "");
      this.labelHighest2.Location = new System.Drawing.Point(203, 112);
      this.labelHighest2.Name = "labelHighest2";
      this.helpProvider1.SetShowHelp(this.labelHighest2, false);
      this.labelHighest2.Size = new System.Drawing.Size(112, 32);
      this.labelHighest2.TabIndex = 2;
      this.labelHighest2.Text = "Highest                (slow display)";
      this.labelHighest2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // labelImageQuality
      // 
      this.labelImageQuality.Location = new System.Drawing.Point(19, 96);
      this.labelImageQuality.Name = "labelImageQuality";
      this.labelImageQuality.Size = new System.Drawing.Size(88, 32);
      this.labelImageQuality.TabIndex = 5;
      this.labelImageQuality.Text = "label1";
      // 
      // labelImageSize
      // 
      this.labelImageSize.Location = new System.Drawing.Point(19, 28);
      this.labelImageSize.Name = "labelImageSize";
      this.labelImageSize.Size = new System.Drawing.Size(88, 32);
      this.labelImageSize.TabIndex = 6;
      this.labelImageSize.Text = "label1";
      // 
      // labelImageFormat
      // 
      this.labelImageFormat.Location = new System.Drawing.Point(0, 0);
      this.labelImageFormat.Name = "labelImageFormat";
      this.labelImageFormat.Size = new System.Drawing.Size(88, 32);
      this.labelImageFormat.TabIndex = 7;
      this.labelImageFormat.Text = "label1";
      // 
      // comboBoxImageFormat
      // 
      this.comboBoxImageFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxImageFormat.Location = new System.Drawing.Point(96, 0);
      this.comboBoxImageFormat.Name = "comboBoxImageFormat";
      this.comboBoxImageFormat.Size = new System.Drawing.Size(96, 21);
      this.comboBoxImageFormat.TabIndex = 8;
      this.comboBoxImageFormat.SelectedIndexChanged += new System.EventHandler(this.comboBoxImageFormat_SelectedIndexChanged);
      // 
      // comboBoxImageSize
      // 
      this.comboBoxImageSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxImageSize.Location = new System.Drawing.Point(115, 28);
      this.comboBoxImageSize.Name = "comboBoxImageSize";
      this.comboBoxImageSize.Size = new System.Drawing.Size(96, 21);
      this.comboBoxImageSize.TabIndex = 9;
      this.comboBoxImageSize.SelectedIndexChanged += new System.EventHandler(this.comboBoxImageSize_SelectedIndexChanged);
      // 
      // panelImageFormat
      // 
      this.panelImageFormat.Controls.Add(this.labelImageFormat);
      this.panelImageFormat.Controls.Add(this.comboBoxImageFormat);
      this.panelImageFormat.Location = new System.Drawing.Point(19, 60);
      this.panelImageFormat.Name = "panelImageFormat";
      this.panelImageFormat.Size = new System.Drawing.Size(192, 24);
      this.panelImageFormat.TabIndex = 10;
      // 
      // panelImage
      // 
      this.panelImage.Controls.Add(this.groupBoxImage);
      this.panelImage.Location = new System.Drawing.Point(1, 64);
      this.panelImage.Name = "panelImage";
      this.panelImage.Size = new System.Drawing.Size(318, 184);
      this.panelImage.TabIndex = 11;
      // 
      // groupBoxImage
      // 
      this.groupBoxImage.Controls.Add(this.labelImageSize);
      this.groupBoxImage.Controls.Add(this.panelImageFormat);
      this.groupBoxImage.Controls.Add(this.trackBarImageQuality);
      this.groupBoxImage.Controls.Add(this.comboBoxImageSize);
      this.groupBoxImage.Controls.Add(this.labelLowest);
      this.groupBoxImage.Controls.Add(this.labelHighest);
      this.groupBoxImage.Controls.Add(this.labelImageQuality);
      this.groupBoxImage.Dock = System.Windows.Forms.DockStyle.Fill;
      this.groupBoxImage.ForeColor = System.Drawing.SystemColors.ControlText;
      this.groupBoxImage.Location = new System.Drawing.Point(0, 0);
      this.groupBoxImage.Name = "groupBoxImage";
      this.groupBoxImage.Size = new System.Drawing.Size(318, 184);
      this.groupBoxImage.TabIndex = 0;
      this.groupBoxImage.TabStop = false;
      this.groupBoxImage.Text = "groupBox1";
      // 
      // panelLiveDisplay
      // 
      this.panelLiveDisplay.Controls.Add(this.groupBoxDISLiveDisplay);
      this.panelLiveDisplay.Location = new System.Drawing.Point(1, 254);
      this.panelLiveDisplay.Name = "panelLiveDisplay";
      this.panelLiveDisplay.Size = new System.Drawing.Size(318, 154);
      this.panelLiveDisplay.TabIndex = 12;
      // 
      // groupBoxDISLiveDisplay
      // 
      this.groupBoxDISLiveDisplay.Controls.Add(this.labelLiveDisplaySize);
      this.groupBoxDISLiveDisplay.Controls.Add(this.trackBarLiveDisplayQuality);
      this.groupBoxDISLiveDisplay.Controls.Add(this.comboBoxLiveDisplaySize);
      this.groupBoxDISLiveDisplay.Controls.Add(this.labelLowest2);
      this.groupBoxDISLiveDisplay.Controls.Add(this.labelHighest2);
      this.groupBoxDISLiveDisplay.Controls.Add(this.labelLiveDisplayQuality);
      this.groupBoxDISLiveDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
      this.groupBoxDISLiveDisplay.ForeColor = System.Drawing.SystemColors.ControlText;
      this.groupBoxDISLiveDisplay.Location = new System.Drawing.Point(0, 0);
      this.groupBoxDISLiveDisplay.Name = "groupBoxDISLiveDisplay";
      this.groupBoxDISLiveDisplay.Size = new System.Drawing.Size(318, 154);
      this.groupBoxDISLiveDisplay.TabIndex = 0;
      this.groupBoxDISLiveDisplay.TabStop = false;
      this.groupBoxDISLiveDisplay.Text = "groupBox1";
      // 
      // labelLiveDisplaySize
      // 
      this.labelLiveDisplaySize.Location = new System.Drawing.Point(19, 28);
      this.labelLiveDisplaySize.Name = "labelLiveDisplaySize";
      this.labelLiveDisplaySize.Size = new System.Drawing.Size(88, 32);
      this.labelLiveDisplaySize.TabIndex = 6;
      this.labelLiveDisplaySize.Text = "label1";
      // 
      // comboBoxLiveDisplaySize
      // 
      this.comboBoxLiveDisplaySize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxLiveDisplaySize.Location = new System.Drawing.Point(115, 28);
      this.comboBoxLiveDisplaySize.Name = "comboBoxLiveDisplaySize";
      this.comboBoxLiveDisplaySize.Size = new System.Drawing.Size(96, 21);
      this.comboBoxLiveDisplaySize.TabIndex = 9;
      this.comboBoxLiveDisplaySize.SelectedIndexChanged += new System.EventHandler(this.comboBoxLiveDisplaySize_SelectedIndexChanged);
      // 
      // labelLiveDisplayQuality
      // 
      this.labelLiveDisplayQuality.Location = new System.Drawing.Point(19, 64);
      this.labelLiveDisplayQuality.Name = "labelLiveDisplayQuality";
      this.labelLiveDisplayQuality.Size = new System.Drawing.Size(88, 32);
      this.labelLiveDisplayQuality.TabIndex = 5;
      this.labelLiveDisplayQuality.Text = "label1";
      // 
      // ImageQualityDialog
      // 
      this.Controls.Add(this.panelLiveDisplay);
      this.Controls.Add(this.panelImage);
      this.MenuItemImage = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImage")));
      this.MenuItemImageGr = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImageGr")));
      this.Name = "ImageQualityDialog";
      this.Size = new System.Drawing.Size(321, 414);
      this.Layout += new System.Windows.Forms.LayoutEventHandler(this.ImageQualityDialog_Layout);
      this.Controls.SetChildIndex(this.panelImage, 0);
      this.Controls.SetChildIndex(this.panelLiveDisplay, 0);
      ((System.ComponentModel.ISupportInitialize)(this.trackBarImageQuality)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarLiveDisplayQuality)).EndInit();
      this.panelImageFormat.ResumeLayout(false);
      this.panelImage.ResumeLayout(false);
      this.groupBoxImage.ResumeLayout(false);
      this.groupBoxImage.PerformLayout();
      this.panelLiveDisplay.ResumeLayout(false);
      this.groupBoxDISLiveDisplay.ResumeLayout(false);
      this.groupBoxDISLiveDisplay.PerformLayout();
      this.ResumeLayout(false);

    }
		#endregion

		#region Public Methods

    /// <summary>
    /// Rebuilds the tracked-parameter list, fetches each parameter, shows or hides its controls,
    /// loads the control values and subscribes to the parameter, then watches the parameters that
    /// the Show and State expressions depend on.
    /// </summary>
    public void Init()
    {
      // Clearing first keeps a repeated Init from adding the same parameters twice; the list may
      // hold nulls, which SubscribeDependentParams skips.
      mContentParameters.Clear();
      imageQualityParameter = (Cognex.GalnoRia.DataMan.DataObjects.Parameters.IntegerParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[imageQualityPathId];
      mContentParameters.Add(imageQualityParameter);
      if(imageQualityParameter == null)
      {
        labelImageQuality.Visible = false;
        labelLowest.Visible = false;
        labelHighest.Visible = false;
        trackBarImageQuality.Visible = false;
        Debug.print(this, 2, "Image Quality parameter not present for Setup");
      }
      else
      {
        labelImageQuality.Visible = true;
        labelLowest.Visible = true;
        labelHighest.Visible = true;
        trackBarImageQuality.Visible = true;
        // Value is assigned after Minimum and Maximum so it is checked against the parameter's
        // range and not the track bar's earlier one.
        trackBarImageQuality.Minimum=imageQualityParameter.Min;
        trackBarImageQuality.Maximum = imageQualityParameter.Max;
        trackBarImageQuality.Value=imageQualityParameter.Value;
        imageQualityParameter.ValueChanged +=new Cognex.GalnoRia.DataMan.DataObjects.Parameters.ParameterValueChangedHandler(this.imageQualityParameter_ValueChanged);
      }
     
      imageSizeParameter = (Cognex.GalnoRia.DataMan.DataObjects.Parameters.EnumerationParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[imageSizePathId];
      mContentParameters.Add(imageSizeParameter);
      if(imageSizeParameter == null)
      {
        labelImageSize.Visible = false;
        comboBoxImageSize.Visible = false;
      }
      else
      {
        labelImageSize.Visible = true;
        comboBoxImageSize.Visible = true;

        PaneUtils.InitEnumerationCombo(comboBoxImageSize, imageSizeParameter);
        imageSizeParameter.ValueChanged += new Cognex.GalnoRia.DataMan.DataObjects.Parameters.ParameterValueChangedHandler(this.imageSizeParameter_ValueChanged);
      }

      imageFormatParameter = (Cognex.GalnoRia.DataMan.DataObjects.Parameters.EnumerationParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[imageFormatPathId];
      mContentParameters.Add(imageFormatParameter);
      if (imageFormatParameter == null)
      {
        labelImageFormat.Visible = false;
        comboBoxImageFormat.Visible = false;
      }
      else
      {
        labelImageFormat.Visible = true;
        comboBoxImageFormat.Visible = true;
        PaneUtils.InitEnumerationCombo(comboBoxImageFormat, imageFormatParameter);
        imageFormatParameter.ValueChanged += new Cognex.GalnoRia.DataMan.DataObjects.Parameters.ParameterValueChangedHandler(this.imageFormatParameter_ValueChanged);
      }

      // The format panel is enabled only when the licenses object exists and its ValueString
      // contains "ImageDownload" anywhere, since a pattern without anchors matches a substring.
      // For example "Other,ImageDownload" enables it, and a missing object disables it. Because
      // this sets Enabled on the panel, the format combo is unusable whenever the panel is
      // disabled, whatever its own State expression gives.
      if (mManager.SetupContainer.MainSetup.ContentDataObjects["/Info/Software/Enabled licenses"] == null ||
        !Regex.IsMatch(mManager.SetupContainer.MainSetup.ContentDataObjects["/Info/Software/Enabled licenses"].ValueString, "ImageDownload"))
      {
        panelImageFormat.Enabled = false;

      }
      else
      {
        panelImageFormat.Enabled = true;
      }

      // The flag starts true and is cleared as soon as either live stream parameter is found, so
      // the whole live display group shows if at least one of them exists.
      bool hideLivestreamSettingsGrp;
      hideLivestreamSettingsGrp = true;
      // Resetting both fields keeps parameters from an earlier Init from lingering when the device
      // check below fails.
      livestreamQualityParameter = null;
      livestreamSizeParameter = null;

      if(mManager.SetupContainer.MainSetup.ContentDataObjects["/Info/DeviceID"]!=null)
      {
        // The live stream parameters are fetched only when the device ID string is exactly "14" or
        // "19"; for any other ID, or a missing ID object, both stay null and their controls are
        // hidden.
        if ((mManager.SetupContainer.MainSetup.ContentDataObjects["/Info/DeviceID"].ValueString.Equals("14")) || (mManager.SetupContainer.MainSetup.ContentDataObjects["/Info/DeviceID"].ValueString.Equals("19")))
        {
          livestreamQualityParameter = (Cognex.GalnoRia.DataMan.DataObjects.Parameters.IntegerParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[livestreamQualityPathId];
          livestreamSizeParameter = (Cognex.GalnoRia.DataMan.DataObjects.Parameters.EnumerationParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[livestreamSizePathId];
        }
      }

      mContentParameters.Add(livestreamQualityParameter);
      if (livestreamQualityParameter == null)
      {
        labelLiveDisplayQuality.Visible = false;
        labelLowest2.Visible = false;
        labelHighest2.Visible = false;
        trackBarLiveDisplayQuality.Visible = false;
        Debug.print(this, 2, "livestreamQualityParameter not present for Setup");
      }
      else
      {
        labelLiveDisplayQuality.Visible = true;
        labelLowest2.Visible = true;
        labelHighest2.Visible = true;
        trackBarLiveDisplayQuality.Visible = true;
        trackBarLiveDisplayQuality.Minimum = livestreamQualityParameter.Min;
        trackBarLiveDisplayQuality.Maximum = livestreamQualityParameter.Max;
        trackBarLiveDisplayQuality.Value = livestreamQualityParameter.Value;
        hideLivestreamSettingsGrp = false;
        livestreamQualityParameter.ValueChanged += new Cognex.GalnoRia.DataMan.DataObjects.Parameters.ParameterValueChangedHandler(this.livestreamQualityParameter_ValueChanged);
      }

      mContentParameters.Add(livestreamSizeParameter);
      if (livestreamSizeParameter == null)
      {
        labelLiveDisplaySize.Visible = false;
        comboBoxLiveDisplaySize.Visible = false;
      }
      else
      {
        labelLiveDisplaySize.Visible = true;
        comboBoxLiveDisplaySize.Visible = true;
        PaneUtils.InitEnumerationCombo(comboBoxLiveDisplaySize, livestreamSizeParameter);
        hideLivestreamSettingsGrp = false;
        livestreamSizeParameter.ValueChanged += new Cognex.GalnoRia.DataMan.DataObjects.Parameters.ParameterValueChangedHandler(this.livestreamSizeParameter_ValueChanged);
      }

      panelLiveDisplay.Visible=!hideLivestreamSettingsGrp;

      // Must run after all parameters are added, because it walks mContentParameters.
      SubscribeDependentParams();
	}

    /// <summary>
    /// For each non-null tracked parameter, asks the manager which parameters its Show and State
    /// expressions refer to and subscribes the refresh handler to each of them. It then calls the
    /// handler once directly so the controls reflect the current state before any change happens.
    /// The refresh handler evaluates only the three image parameters, so the live stream controls
    /// keep the visibility set in Init.
    /// </summary>
    private void SubscribeDependentParams()
    {
      foreach (ContentParameter parameter in mContentParameters)
      {
        if (parameter == null)
          continue;

        ContentParameterCollection contentParameterCollection = new ContentParameterCollection();
        mManager.ExpressionDependsOn(parameter.Show, parameter, contentParameterCollection);
        mManager.ExpressionDependsOn(parameter.State, parameter, contentParameterCollection);

        //Find Dependants
        foreach (ContentParameter t in contentParameterCollection.ToArray())
        {
          if (t == null)
            continue;

          t.ValueChanged += new ParameterValueChangedHandler(this.paramToSubscribe_ValueChanged);
        }
      }
      paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));      
    }

    /// <summary>
    /// Detaches the handlers from whatever parameters the fields hold now, so it must run before
    /// Init reassigns them. In C#, removing a delegate that was never added does nothing.
    /// </summary>
    public void UnInit()
    {
      if(imageQualityParameter!=null)
      {
        imageQualityParameter.ValueChanged -= new Cognex.GalnoRia.DataMan.DataObjects.Parameters.ParameterValueChangedHandler(this.imageQualityParameter_ValueChanged);
      }
      if (imageSizeParameter != null)
      {
        imageSizeParameter.ValueChanged -= new Cognex.GalnoRia.DataMan.DataObjects.Parameters.ParameterValueChangedHandler(this.imageSizeParameter_ValueChanged);
      }
      if (imageFormatParameter != null)
      {
        imageFormatParameter.ValueChanged -= new Cognex.GalnoRia.DataMan.DataObjects.Parameters.ParameterValueChangedHandler(this.imageFormatParameter_ValueChanged);
      }
      if (livestreamQualityParameter != null)
      {
        livestreamQualityParameter.ValueChanged -= new Cognex.GalnoRia.DataMan.DataObjects.Parameters.ParameterValueChangedHandler(this.livestreamQualityParameter_ValueChanged);
      }
      if (livestreamSizeParameter != null)
      {
        livestreamSizeParameter.ValueChanged -= new Cognex.GalnoRia.DataMan.DataObjects.Parameters.ParameterValueChangedHandler(this.livestreamSizeParameter_ValueChanged);
      }

      UnSubscribeDependentParams();
    }

    /// <summary>
    /// Rebuilds the dependency set exactly as SubscribeDependentParams does so that the same
    /// handlers are removed; this matches the original subscriptions only while the Show and State
    /// expressions are unchanged.
    /// </summary>
    private void UnSubscribeDependentParams()
    {
      foreach (ContentParameter parameter in mContentParameters)
      {
        if (parameter == null)
          continue;

        ContentParameterCollection contentParameterCollection = new ContentParameterCollection();
        mManager.ExpressionDependsOn(parameter.Show, parameter, contentParameterCollection);
        mManager.ExpressionDependsOn(parameter.State, parameter, contentParameterCollection);

        //Find Dependants
        foreach (ContentParameter t in contentParameterCollection.ToArray())
        {
          if (t == null)
            continue;

          t.ValueChanged -= new ParameterValueChangedHandler(this.paramToSubscribe_ValueChanged);
        }
      }
    }
		#endregion

		#region Public Properties

    [Browsable(false)]
    [Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from teh MVC pattern.")]
    [ReadOnly(true)]
    public override ManagerBase Manager
    {
        get { return mManager; }
        // A non-null value is stored, and Init runs only if it has a setup container. A null value
        // runs UnInit only when a manager was set before, and the field keeps that old manager so
        // UnInit can still reach the setup through it.
        set
        {
            if (value != null)
            {
                mManager = value;
                if (mManager.SetupContainer != null)
                {
                    Init();
                }
            }
            else if (mManager != null)
            {
                UnInit();
            }
        }
    }

    #endregion

    #region Event Handling

    /// <summary>
    /// Maps the parameter's numeric Value to its localized item through Val2ItemLocalized and
    /// selects that item in the combo box.
    /// </summary>
    private void livestreamSizeParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
    {
      comboBoxLiveDisplaySize.SelectedItem = livestreamSizeParameter.Val2ItemLocalized[livestreamSizeParameter.Value];
    }

    /// <summary>
    /// Copies the parameter into the track bar, which must lie within the Minimum and Maximum that
    /// Init took from the parameter.
    /// </summary>
    private void livestreamQualityParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
    {
      trackBarLiveDisplayQuality.Value = livestreamQualityParameter.Value;
    }

    private void imageQualityParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
    {
      trackBarImageQuality.Value=imageQualityParameter.Value;
    }

    /// <summary>
    /// The parameter is written only when the mouse button is released or a key is let go, so
    /// dragging the thumb does not store each value it passes.
    /// </summary>
    private void trackBarImageQuality_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      imageQualityParameter.Value=trackBarImageQuality.Value;
    }

    private void trackBarImageQuality_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      imageQualityParameter.Value=trackBarImageQuality.Value;
    }

		#endregion

    private void ImageQualityDialog_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
    {
    
    }
    private void imageSizeParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
    {
      comboBoxImageSize.SelectedItem = imageSizeParameter.Val2ItemLocalized[imageSizeParameter.Value];
    }

    /// <summary>
    /// For each non-null image parameter, its Show expression sets Visible and its State expression
    /// sets Enabled for its label, control and, for quality, the Lowest and Highest labels. The
    /// sender and event arguments are ignored, so a direct call with a synthetic event works the
    /// same as a real change.
    /// </summary>
    private void paramToSubscribe_ValueChanged(object sender, ParameterValueChangedEventArgs e)
    {
      if (imageQualityParameter != null)
      {
        labelImageQuality.Visible = trackBarImageQuality.Visible = labelLowest.Visible = labelHighest.Visible = mManager.EvaluateExpression(imageQualityParameter.Show, imageQualityParameter);
        labelImageQuality.Enabled = trackBarImageQuality.Enabled = labelLowest.Enabled = labelHighest.Enabled = mManager.EvaluateExpression(imageQualityParameter.State, imageQualityParameter);
      }

      if (imageSizeParameter != null)
      {
        comboBoxImageSize.Visible = labelImageSize.Visible = mManager.EvaluateExpression(imageSizeParameter.Show, imageSizeParameter);
        comboBoxImageSize.Enabled = labelImageSize.Enabled = mManager.EvaluateExpression(imageSizeParameter.State, imageSizeParameter);
      }
      if (imageFormatParameter != null)
      {
        comboBoxImageFormat.Visible = labelImageFormat.Visible = mManager.EvaluateExpression(imageFormatParameter.Show, imageFormatParameter);
        comboBoxImageFormat.Enabled = labelImageFormat.Enabled = mManager.EvaluateExpression(imageFormatParameter.State, imageFormatParameter);
      }
    }

    private void imageFormatParameter_ValueChanged(object sender, Cognex.GalnoRia.DataMan.DataObjects.Parameters.ParameterValueChangedEventArgs e)
    {
      comboBoxImageFormat.SelectedItem = imageFormatParameter.Val2ItemLocalized[imageFormatParameter.Value];
    }

    /// <summary>
    /// This is the reverse of Val2ItemLocalized: the selected localized item is looked up in
    /// ItemLocalizedToVal and cast to int before being written to the parameter.
    /// </summary>
    private void comboBoxImageSize_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      imageSizeParameter.Value = (int)imageSizeParameter.ItemLocalizedToVal[comboBoxImageSize.SelectedItem];
    }

    private void comboBoxImageFormat_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      imageFormatParameter.Value = (int)imageFormatParameter.ItemLocalizedToVal[comboBoxImageFormat.SelectedItem];
    }

    /// <summary>
    /// Works like the image size handler, converting the selected localized item back to a number
    /// for the live stream size parameter.
    /// </summary>
    private void comboBoxLiveDisplaySize_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      livestreamSizeParameter.Value = (int)livestreamSizeParameter.ItemLocalizedToVal[comboBoxLiveDisplaySize.SelectedItem];
    }

    /// <summary>
    /// Like the image quality track bar, the live stream quality is written only on key or mouse
    /// release.
    /// </summary>
    private void trackBarLiveDisplayQuality_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      livestreamQualityParameter.Value = trackBarLiveDisplayQuality.Value;
    }

    private void trackBarLiveDisplayQuality_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      livestreamQualityParameter.Value = trackBarLiveDisplayQuality.Value;
    }

    #endregion
  }
}
