/*
 * Saves reader output from a settings pane: the user picks a folder and an optional prefix for
 * decoded snapshots, failed-read snapshots, buffered images and HTML quality/validation reports.
 * Assigning Manager runs Init, which arranges the panels from the device ID and subscribes three
 * manager events; UnInit unsubscribes them. The code-read handler stores each result in a six-slot
 * array, writes a text-only report whose base name it keeps in mLastFileName, and leaves the
 * result in mLastCode. The snapshot handler checks that latest mLastCode to choose decoded or
 * failed saving and rewrites the same report with the image. Settings persist in a serialized file
 * under application data.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using System.IO;
using System.Xml.Serialization;

using System.Text.RegularExpressions;

using Cognex.GalnoRia.DataMan.Utils;
using Cognex.GalnoRia.DataMan.Business;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.UI.Resources;

using System.Runtime.Serialization;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UI.Panes;
using Cognex.GalnoRia.DataMan.UIBase;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
  public class ResultsLoggingDialog : PaneDialogBase
  {
    /// <summary>
    /// Key into the main setup's ContentDataObjects, read in Init to find the licences parameter
    /// whose changes make the code-quality panel visible.
    /// </summary>
    string enabledLicensesPathId = "/Info/Software/Enabled licenses";
    /// <summary>
    /// Key for the device ID parameter; Init compares its value with "14" to decide whether the
    /// failed-image and buffered-image panels are shown.
    /// </summary>
    string deviceIdPathId = "/Info/DeviceID";

    /// <summary>
    /// Subfolder of the roaming application data folder that holds the saved form state; it starts
    /// from the resource string, and the constructor replaces it with
    /// CompanySpecificResources.ApplicationDataFolder when that value is not null.
    /// </summary>
    string mApplicationDataFolder = UIResources.GetString("ApplicationDataFolder");

    /// <summary>
    /// Both parameters are looked up in Init; each use checks them for null first.
    /// </summary>
    private DisplayParameter enabledLicensesParameter;
    private DisplayParameter deviceIdParameter;

    /// <summary>
    /// Each of the four sections is a Panel wrapping a docked GroupBox, so Init can hide or move a
    /// whole section by changing only the Panel's Visible or Top. The designer places them at Top
    /// 24, 128, 232 and 336, 104 pixels apart.
    /// </summary>
    private System.Windows.Forms.Panel panelDecodedImages;
    private System.Windows.Forms.GroupBox groupBoxDecodedImages;
    private System.Windows.Forms.CheckBox checkBoxSaveDecodedImages;
    private System.Windows.Forms.TextBox textBoxSaveDecodedImagesPath;
    private System.Windows.Forms.Button buttonSelect;
    private System.Windows.Forms.CheckBox checkBoxSaveDecodedImagesPrefix;
    private System.Windows.Forms.TextBox textBoxSaveDecodedImagesPrefix;
    private System.Windows.Forms.Panel panelCodeQuality;
    private System.Windows.Forms.GroupBox groupBoxCodeQuality;
    private System.Windows.Forms.TextBox textBoxSaveCodeQualityPrefix;
    private System.Windows.Forms.CheckBox checkBoxSaveCodeQualityPrefix;
    private System.Windows.Forms.Button buttonSelectCodeQualityPath;
    private System.Windows.Forms.TextBox textBoxSaveCodeQualityPath;
    private System.Windows.Forms.Panel panelFailedImages;
    private System.Windows.Forms.TextBox textBoxSaveFailedImagesPrefix;
    private System.Windows.Forms.CheckBox checkBoxSaveFailedImagesPrefix;
    private System.Windows.Forms.Button buttonSelectFailedImagesPath;
    private System.Windows.Forms.TextBox textBoxSaveFailedImagesPath;
    private System.Windows.Forms.CheckBox checkBoxSaveFailedImages;
    private System.Windows.Forms.Panel panelBufferedImages;
    private System.Windows.Forms.TextBox textBoxSaveBufferedImagesPrefix;
    private System.Windows.Forms.CheckBox checkBoxSaveBufferedImagesPrefix;
    private System.Windows.Forms.Button buttonSelectBufferedImagesPath;
    private System.Windows.Forms.TextBox textBoxSaveBufferedImagesPath;
    private System.Windows.Forms.GroupBox groupBoxFailedImages;
    private System.Windows.Forms.GroupBox groupBoxBufferedImages;
    /// <summary>
    /// The buffered-image section has a label where the other sections have a Save checkbox, so
    /// buffered images are written whenever their path names an existing folder.
    /// </summary>
    private System.Windows.Forms.Label labelSaveBufferedImages;
    private System.Windows.Forms.CheckBox checkBoxSaveCodeQuality;
    /// <summary>
    /// Designer container for non-control components; Dispose releases it when it is not null.
    /// </summary>
    private System.ComponentModel.Container components = null;
    /// <summary>
    /// Filename structure for quality reports: index 0 timestamp, 1 decoded code, 2 decoded code
    /// plus counter, in the order the constructor and SetLanguage add the items. The code-read
    /// handler reads only the index, so the item order must not change.
    /// </summary>
    private System.Windows.Forms.ComboBox comboBoxCQFilenameStructure;
    private System.Windows.Forms.Label labelCQFilenameStructure;
    /// <summary>
    /// When checked, the snapshot handler saves the report image without drawing the SVG overlay on
    /// it.
    /// </summary>
    private System.Windows.Forms.CheckBox checkBoxDisableOverlayGraphics;
    private System.Windows.Forms.Panel panelBack;

    /// <summary>
    /// Order matters: the controls must exist before texts and items are set, and the combo box
    /// must hold its three items before LoadStoredFormState assigns the stored SelectedIndex, since
    /// an index beyond the item count makes that setter throw.
    /// </summary>
    public ResultsLoggingDialog()
    {
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();

      // Text and TitleText share one resource key, while Name comes from a separate key.
      this.Text = this.TitleText = UIResources.GetString("ResultsLoggingDialogName"); //I18N
      this.Name = UIResources.GetString("ResultsLoggingDialogNameEnglish"); //I18N
      string str = Cognex.GalnoRia.DataMan.Utils.CompanySpecificResources.ApplicationDataFolder;
      if (str != null)
      {
        mApplicationDataFolder = str;
      }
      // Path.Combine joins the folder with the file name, giving
      // <ApplicationData>\<folder>\rlFormState with no extension; the same folder string is kept
      // in filePathWoName so SaveFormState2 can create it.
      filePath = Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" +
                              mApplicationDataFolder, formStateFileName);
      filePathWoName = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" +
                       mApplicationDataFolder;
      // Filled here as well as in SetLanguage so the list already exists when the stored state is
      // applied just below.
      comboBoxCQFilenameStructure.Items.Clear();
      comboBoxCQFilenameStructure.Items.AddRange(new object[]
        { UIResources.GetString("cbFS_Timestamp"), UIResources.GetString("cbFS_Code_overwrite"), UIResources.GetString("cbFS_Code_inc") });
      // Applies saved settings, or the defaults of ResultsLogFormState when no file exists or it
      // can't be read.
      LoadStoredFormState();
    }

    /// <summary>
    /// Reapplies every localized caption after a language switch. The combo items are rebuilt in
    /// the same order, so the selected index keeps its meaning.
    /// </summary>
    public override void SetLanguage()
    {
      this.Text = this.TitleText = UIResources.GetString("ResultsLoggingDialogName"); //I18N
      this.Name = UIResources.GetString("ResultsLoggingDialogNameEnglish"); //I18N
      groupBoxDecodedImages.Text = UIResources.GetString("gbDecodedImages");
      checkBoxSaveDecodedImages.Text = UIResources.GetString("cbSaveDecodedImages");
      buttonSelect.Text = UIResources.GetString("btnSelect");
      checkBoxSaveDecodedImagesPrefix.Text = UIResources.GetString("cbSaveDecodedImagesPrefix");
      groupBoxCodeQuality.Text = UIResources.GetString("gbCodeQuality");
      checkBoxSaveCodeQuality.Text = UIResources.GetString("cbSaveCodeQuality");
      buttonSelectCodeQualityPath.Text = UIResources.GetString("btnSelectCodeQualityPath");
      checkBoxSaveCodeQualityPrefix.Text = UIResources.GetString("cbSaveCodeQualityPrefix");
      groupBoxFailedImages.Text = UIResources.GetString("gbFailedImages");
      checkBoxSaveFailedImages.Text = UIResources.GetString("cbSaveFailedImages");
      checkBoxSaveFailedImagesPrefix.Text = UIResources.GetString("cbSaveFailedImagesPrefix");
      buttonSelectFailedImagesPath.Text = UIResources.GetString("btnSelectCFailedImagesPath");
      groupBoxBufferedImages.Text = UIResources.GetString("gbBufferedImages");
      labelSaveBufferedImages.Text = UIResources.GetString("cbSaveBufferedImages");
      checkBoxSaveBufferedImagesPrefix.Text = UIResources.GetString("cbSaveBufferedImagesPrefix");
      buttonSelectBufferedImagesPath.Text = UIResources.GetString("btnSelectBufferedImagesPath");
      checkBoxDisableOverlayGraphics.Text = UIResources.GetString("cbDisableOverlayInReport");
      labelCQFilenameStructure.Text = UIResources.GetString("lblFilenameStructure");
      // Clearing the items resets SelectedIndex to -1, so the selection is saved here and put back
      // after the refill; a saved -1 is restored as no selection.
      int tmp = comboBoxCQFilenameStructure.SelectedIndex;
      comboBoxCQFilenameStructure.Items.Clear();
      comboBoxCQFilenameStructure.Items.AddRange(new object[]
        { UIResources.GetString("cbFS_Timestamp"), UIResources.GetString("cbFS_Code_overwrite"), UIResources.GetString("cbFS_Code_inc") });
      comboBoxCQFilenameStructure.SelectedIndex = tmp;
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Managed components are released only on an explicit Dispose call; base.Dispose then
      // handles the controls.
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources =
        new System.ComponentModel.ComponentResourceManager(typeof(ResultsLoggingDialog));
      this.panelBack = new System.Windows.Forms.Panel();
      this.panelFailedImages = new System.Windows.Forms.Panel();
      this.groupBoxFailedImages = new System.Windows.Forms.GroupBox();
      this.textBoxSaveFailedImagesPrefix = new System.Windows.Forms.TextBox();
      this.checkBoxSaveFailedImagesPrefix = new System.Windows.Forms.CheckBox();
      this.buttonSelectFailedImagesPath = new System.Windows.Forms.Button();
      this.textBoxSaveFailedImagesPath = new System.Windows.Forms.TextBox();
      this.checkBoxSaveFailedImages = new System.Windows.Forms.CheckBox();
      this.panelDecodedImages = new System.Windows.Forms.Panel();
      this.groupBoxDecodedImages = new System.Windows.Forms.GroupBox();
      this.textBoxSaveDecodedImagesPrefix = new System.Windows.Forms.TextBox();
      this.checkBoxSaveDecodedImagesPrefix = new System.Windows.Forms.CheckBox();
      this.buttonSelect = new System.Windows.Forms.Button();
      this.textBoxSaveDecodedImagesPath = new System.Windows.Forms.TextBox();
      this.checkBoxSaveDecodedImages = new System.Windows.Forms.CheckBox();
      this.panelCodeQuality = new System.Windows.Forms.Panel();
      this.groupBoxCodeQuality = new System.Windows.Forms.GroupBox();
      this.checkBoxDisableOverlayGraphics = new System.Windows.Forms.CheckBox();
      this.labelCQFilenameStructure = new System.Windows.Forms.Label();
      this.comboBoxCQFilenameStructure = new System.Windows.Forms.ComboBox();
      this.textBoxSaveCodeQualityPrefix = new System.Windows.Forms.TextBox();
      this.checkBoxSaveCodeQualityPrefix = new System.Windows.Forms.CheckBox();
      this.buttonSelectCodeQualityPath = new System.Windows.Forms.Button();
      this.textBoxSaveCodeQualityPath = new System.Windows.Forms.TextBox();
      this.checkBoxSaveCodeQuality = new System.Windows.Forms.CheckBox();
      this.panelBufferedImages = new System.Windows.Forms.Panel();
      this.groupBoxBufferedImages = new System.Windows.Forms.GroupBox();
      this.textBoxSaveBufferedImagesPrefix = new System.Windows.Forms.TextBox();
      this.checkBoxSaveBufferedImagesPrefix = new System.Windows.Forms.CheckBox();
      this.buttonSelectBufferedImagesPath = new System.Windows.Forms.Button();
      this.textBoxSaveBufferedImagesPath = new System.Windows.Forms.TextBox();
      this.labelSaveBufferedImages = new System.Windows.Forms.Label();
      this.panelBack.SuspendLayout();
      this.panelFailedImages.SuspendLayout();
      this.groupBoxFailedImages.SuspendLayout();
      this.panelDecodedImages.SuspendLayout();
      this.groupBoxDecodedImages.SuspendLayout();
      this.panelCodeQuality.SuspendLayout();
      this.groupBoxCodeQuality.SuspendLayout();
      this.panelBufferedImages.SuspendLayout();
      this.groupBoxBufferedImages.SuspendLayout();
      this.SuspendLayout();
      // 
      // panelBack
      // 
      this.panelBack.Controls.Add(this.panelFailedImages);
      this.panelBack.Controls.Add(this.panelDecodedImages);
      this.panelBack.Controls.Add(this.panelCodeQuality);
      this.panelBack.Controls.Add(this.panelBufferedImages);
      this.panelBack.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelBack.Location = new System.Drawing.Point(0, 32);
      this.panelBack.Name = "panelBack";
      this.panelBack.Size = new System.Drawing.Size(448, 496);
      this.panelBack.TabIndex = 2;
      this.panelBack.Layout += new System.Windows.Forms.LayoutEventHandler(this.panelBack_Layout);
      // 
      // panelFailedImages
      // 
      this.panelFailedImages.Controls.Add(this.groupBoxFailedImages);
      this.panelFailedImages.Location = new System.Drawing.Point(24, 128);
      this.panelFailedImages.Name = "panelFailedImages";
      this.panelFailedImages.Size = new System.Drawing.Size(400, 104);
      this.panelFailedImages.TabIndex = 2;
      // 
      // groupBoxFailedImages
      // 
      this.groupBoxFailedImages.Controls.Add(this.textBoxSaveFailedImagesPrefix);
      this.groupBoxFailedImages.Controls.Add(this.checkBoxSaveFailedImagesPrefix);
      this.groupBoxFailedImages.Controls.Add(this.buttonSelectFailedImagesPath);
      this.groupBoxFailedImages.Controls.Add(this.textBoxSaveFailedImagesPath);
      this.groupBoxFailedImages.Controls.Add(this.checkBoxSaveFailedImages);
      this.groupBoxFailedImages.Dock = System.Windows.Forms.DockStyle.Fill;
      this.groupBoxFailedImages.ForeColor = System.Drawing.SystemColors.ControlText; 
      this.groupBoxFailedImages.Location = new System.Drawing.Point(0, 0);
      this.groupBoxFailedImages.Name = "groupBoxFailedImages";
      this.groupBoxFailedImages.Size = new System.Drawing.Size(400, 104);
      this.groupBoxFailedImages.TabIndex = 0;
      this.groupBoxFailedImages.TabStop = false;
      // 
      // textBoxSaveFailedImagesPrefix
      // 
      this.textBoxSaveFailedImagesPrefix.Location = new System.Drawing.Point(208, 64);
      this.textBoxSaveFailedImagesPrefix.MaxLength = 32;
      this.textBoxSaveFailedImagesPrefix.Name = "textBoxSaveFailedImagesPrefix";
      this.textBoxSaveFailedImagesPrefix.Size = new System.Drawing.Size(168, 20);
      this.textBoxSaveFailedImagesPrefix.TabIndex = 4;
      this.textBoxSaveFailedImagesPrefix.TextChanged += new System.EventHandler(this.textBoxSaveFailedImagesPrefix_TextChanged);
      // 
      // checkBoxSaveFailedImagesPrefix
      // 
      this.checkBoxSaveFailedImagesPrefix.Location = new System.Drawing.Point(48, 64);
      this.checkBoxSaveFailedImagesPrefix.Name = "checkBoxSaveFailedImagesPrefix";
      this.checkBoxSaveFailedImagesPrefix.Size = new System.Drawing.Size(176, 24);
      this.checkBoxSaveFailedImagesPrefix.TabIndex = 3;
      this.checkBoxSaveFailedImagesPrefix.Text = "checkBox1";
      // 
      // buttonSelectFailedImagesPath
      // 
      this.buttonSelectFailedImagesPath.Location = new System.Drawing.Point(304, 24);
      this.buttonSelectFailedImagesPath.Name = "buttonSelectFailedImagesPath";
      this.buttonSelectFailedImagesPath.Size = new System.Drawing.Size(75, 23);
      this.buttonSelectFailedImagesPath.TabIndex = 2;
      this.buttonSelectFailedImagesPath.Text = "button1";
      this.buttonSelectFailedImagesPath.Click += new System.EventHandler(this.buttonSelectFailedImagesPath_Click);
      // 
      // textBoxSaveFailedImagesPath
      // 
      this.textBoxSaveFailedImagesPath.Location = new System.Drawing.Point(128, 24);
      this.textBoxSaveFailedImagesPath.Name = "textBoxSaveFailedImagesPath";
      this.textBoxSaveFailedImagesPath.Size = new System.Drawing.Size(168, 20);
      this.textBoxSaveFailedImagesPath.TabIndex = 1;
      this.textBoxSaveFailedImagesPath.Leave += new System.EventHandler(this.textBoxSaveFailedImagesPath_Leave);
      this.textBoxSaveFailedImagesPath.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxSaveFailedImagesPath_KeyDown);
      // 
      // checkBoxSaveFailedImages
      // 
      this.checkBoxSaveFailedImages.Location = new System.Drawing.Point(24, 24);
      this.checkBoxSaveFailedImages.Name = "checkBoxSaveFailedImages";
      this.checkBoxSaveFailedImages.Size = new System.Drawing.Size(112, 24);
      this.checkBoxSaveFailedImages.TabIndex = 0;
      this.checkBoxSaveFailedImages.Text = "Save in:";
      // 
      // panelDecodedImages
      // 
      this.panelDecodedImages.Controls.Add(this.groupBoxDecodedImages);
      this.panelDecodedImages.Location = new System.Drawing.Point(24, 24);
      this.panelDecodedImages.Name = "panelDecodedImages";
      this.panelDecodedImages.Size = new System.Drawing.Size(400, 104);
      this.panelDecodedImages.TabIndex = 0;
      // 
      // groupBoxDecodedImages
      // 
      this.groupBoxDecodedImages.Controls.Add(this.textBoxSaveDecodedImagesPrefix);
      this.groupBoxDecodedImages.Controls.Add(this.checkBoxSaveDecodedImagesPrefix);
      this.groupBoxDecodedImages.Controls.Add(this.buttonSelect);
      this.groupBoxDecodedImages.Controls.Add(this.textBoxSaveDecodedImagesPath);
      this.groupBoxDecodedImages.Controls.Add(this.checkBoxSaveDecodedImages);
      this.groupBoxDecodedImages.Dock = System.Windows.Forms.DockStyle.Fill;
      this.groupBoxDecodedImages.ForeColor = System.Drawing.SystemColors.ControlText;
      this.groupBoxDecodedImages.Location = new System.Drawing.Point(0, 0);
      this.groupBoxDecodedImages.Name = "groupBoxDecodedImages";
      this.groupBoxDecodedImages.Size = new System.Drawing.Size(400, 104);
      this.groupBoxDecodedImages.TabIndex = 0;
      this.groupBoxDecodedImages.TabStop = false;
      // 
      // textBoxSaveDecodedImagesPrefix
      // 
      this.textBoxSaveDecodedImagesPrefix.Location = new System.Drawing.Point(208, 64);
      this.textBoxSaveDecodedImagesPrefix.MaxLength = 32;
      this.textBoxSaveDecodedImagesPrefix.Name = "textBoxSaveDecodedImagesPrefix";
      this.textBoxSaveDecodedImagesPrefix.Size = new System.Drawing.Size(168, 20);
      this.textBoxSaveDecodedImagesPrefix.TabIndex = 4;
      this.textBoxSaveDecodedImagesPrefix.TextChanged += new System.EventHandler(this.textBoxSaveDecodedImagesPrefix_TextChanged);
      // 
      // checkBoxSaveDecodedImagesPrefix
      // 
      this.checkBoxSaveDecodedImagesPrefix.Location = new System.Drawing.Point(48, 64);
      this.checkBoxSaveDecodedImagesPrefix.Name = "checkBoxSaveDecodedImagesPrefix";
      this.checkBoxSaveDecodedImagesPrefix.Size = new System.Drawing.Size(176, 24);
      this.checkBoxSaveDecodedImagesPrefix.TabIndex = 3;
      this.checkBoxSaveDecodedImagesPrefix.Text = "checkBox1";
      // 
      // buttonSelect
      // 
      this.buttonSelect.Location = new System.Drawing.Point(304, 24);
      this.buttonSelect.Name = "buttonSelect";
      this.buttonSelect.Size = new System.Drawing.Size(75, 23);
      this.buttonSelect.TabIndex = 2;
      this.buttonSelect.Text = "button1";
      this.buttonSelect.Click += new System.EventHandler(this.buttonSelect_Click);
      // 
      // textBoxSaveDecodedImagesPath
      // 
      this.textBoxSaveDecodedImagesPath.Location = new System.Drawing.Point(128, 24);
      this.textBoxSaveDecodedImagesPath.Name = "textBoxSaveDecodedImagesPath";
      this.textBoxSaveDecodedImagesPath.Size = new System.Drawing.Size(168, 20);
      this.textBoxSaveDecodedImagesPath.TabIndex = 1;
      this.textBoxSaveDecodedImagesPath.Leave += new System.EventHandler(this.textBoxSaveDecodedImagesPath_Leave);
      this.textBoxSaveDecodedImagesPath.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxSaveDecodedImagesPath_KeyDown);
      // 
      // checkBoxSaveDecodedImages
      // 
      this.checkBoxSaveDecodedImages.Location = new System.Drawing.Point(24, 24);
      this.checkBoxSaveDecodedImages.Name = "checkBoxSaveDecodedImages";
      this.checkBoxSaveDecodedImages.Size = new System.Drawing.Size(112, 24);
      this.checkBoxSaveDecodedImages.TabIndex = 0;
      this.checkBoxSaveDecodedImages.Text = "Save in:";
      // 
      // panelCodeQuality
      // 
      this.panelCodeQuality.Controls.Add(this.groupBoxCodeQuality);
      this.panelCodeQuality.Location = new System.Drawing.Point(24, 336);
      this.panelCodeQuality.Name = "panelCodeQuality";
      this.panelCodeQuality.Size = new System.Drawing.Size(400, 144);
      this.panelCodeQuality.TabIndex = 1;
      // 
      // groupBoxCodeQuality
      // 
      this.groupBoxCodeQuality.Controls.Add(this.checkBoxDisableOverlayGraphics);
      this.groupBoxCodeQuality.Controls.Add(this.labelCQFilenameStructure);
      this.groupBoxCodeQuality.Controls.Add(this.comboBoxCQFilenameStructure);
      this.groupBoxCodeQuality.Controls.Add(this.textBoxSaveCodeQualityPrefix);
      this.groupBoxCodeQuality.Controls.Add(this.checkBoxSaveCodeQualityPrefix);
      this.groupBoxCodeQuality.Controls.Add(this.buttonSelectCodeQualityPath);
      this.groupBoxCodeQuality.Controls.Add(this.textBoxSaveCodeQualityPath);
      this.groupBoxCodeQuality.Controls.Add(this.checkBoxSaveCodeQuality);
      this.groupBoxCodeQuality.Dock = System.Windows.Forms.DockStyle.Fill;
      this.groupBoxCodeQuality.ForeColor = System.Drawing.SystemColors.ControlText;
      this.groupBoxCodeQuality.Location = new System.Drawing.Point(0, 0);
      this.groupBoxCodeQuality.Name = "groupBoxCodeQuality";
      this.groupBoxCodeQuality.Size = new System.Drawing.Size(400, 144);
      this.groupBoxCodeQuality.TabIndex = 0;
      this.groupBoxCodeQuality.TabStop = false;
      // 
      // checkBoxDisableOverlayGraphics
      // 
      this.checkBoxDisableOverlayGraphics.Location = new System.Drawing.Point(48, 112);
      this.checkBoxDisableOverlayGraphics.Name = "checkBoxDisableOverlayGraphics";
      this.checkBoxDisableOverlayGraphics.Size = new System.Drawing.Size(232, 24);
      this.checkBoxDisableOverlayGraphics.TabIndex = 7;
      this.checkBoxDisableOverlayGraphics.Text = "checkBox1";
      // 
      // labelCQFilenameStructure
      // 
      this.labelCQFilenameStructure.Location = new System.Drawing.Point(64, 56);
      this.labelCQFilenameStructure.Name = "labelCQFilenameStructure";
      this.labelCQFilenameStructure.Size = new System.Drawing.Size(136, 23);
      this.labelCQFilenameStructure.TabIndex = 6;
      // 
      // comboBoxCQFilenameStructure
      // 
      this.comboBoxCQFilenameStructure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxCQFilenameStructure.Location = new System.Drawing.Point(200, 56);
      this.comboBoxCQFilenameStructure.Name = "comboBoxCQFilenameStructure";
      this.comboBoxCQFilenameStructure.Size = new System.Drawing.Size(176, 21);
      this.comboBoxCQFilenameStructure.TabIndex = 5;
      //
      // textBoxSaveCodeQualityPrefix
      // 
      this.textBoxSaveCodeQualityPrefix.Location = new System.Drawing.Point(200, 88);
      this.textBoxSaveCodeQualityPrefix.MaxLength = 32;
      this.textBoxSaveCodeQualityPrefix.Name = "textBoxSaveCodeQualityPrefix";
      this.textBoxSaveCodeQualityPrefix.Size = new System.Drawing.Size(176, 20);
      this.textBoxSaveCodeQualityPrefix.TabIndex = 4;
      this.textBoxSaveCodeQualityPrefix.TextChanged += new System.EventHandler(this.textBoxSaveCodeQualityPrefix_TextChanged);
      // 
      // checkBoxSaveCodeQualityPrefix
      // 
      this.checkBoxSaveCodeQualityPrefix.Location = new System.Drawing.Point(48, 88);
      this.checkBoxSaveCodeQualityPrefix.Name = "checkBoxSaveCodeQualityPrefix";
      this.checkBoxSaveCodeQualityPrefix.Size = new System.Drawing.Size(176, 24);
      this.checkBoxSaveCodeQualityPrefix.TabIndex = 3;
      this.checkBoxSaveCodeQualityPrefix.Text = "checkBox1";
      // 
      // buttonSelectCodeQualityPath
      // 
      this.buttonSelectCodeQualityPath.Location = new System.Drawing.Point(304, 24);
      this.buttonSelectCodeQualityPath.Name = "buttonSelectCodeQualityPath";
      this.buttonSelectCodeQualityPath.Size = new System.Drawing.Size(75, 23);
      this.buttonSelectCodeQualityPath.TabIndex = 2;
      this.buttonSelectCodeQualityPath.Text = "button1";
      this.buttonSelectCodeQualityPath.Click += new System.EventHandler(this.buttonSelectCodeQualityPath_Click);
      // 
      // textBoxSaveCodeQualityPath
      // 
      this.textBoxSaveCodeQualityPath.Location = new System.Drawing.Point(128, 24);
      this.textBoxSaveCodeQualityPath.Name = "textBoxSaveCodeQualityPath";
      this.textBoxSaveCodeQualityPath.Size = new System.Drawing.Size(168, 20);
      this.textBoxSaveCodeQualityPath.TabIndex = 1;
      this.textBoxSaveCodeQualityPath.Leave += new System.EventHandler(this.textBoxSaveCodeQualityPath_Leave);
      this.textBoxSaveCodeQualityPath.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxSaveCodeQualityPath_KeyDown);
      // 
      // checkBoxSaveCodeQuality
      // 
      this.checkBoxSaveCodeQuality.Location = new System.Drawing.Point(24, 24);
      this.checkBoxSaveCodeQuality.Name = "checkBoxSaveCodeQuality";
      this.checkBoxSaveCodeQuality.Size = new System.Drawing.Size(112, 24);
      this.checkBoxSaveCodeQuality.TabIndex = 0;
      this.checkBoxSaveCodeQuality.Text = "Save in:";
      // 
      // panelBufferedImages
      // 
      this.panelBufferedImages.Controls.Add(this.groupBoxBufferedImages);
      this.panelBufferedImages.Location = new System.Drawing.Point(24, 232);
      this.panelBufferedImages.Name = "panelBufferedImages";
      this.panelBufferedImages.Size = new System.Drawing.Size(400, 104);
      this.panelBufferedImages.TabIndex = 1;
      // 
      // groupBoxBufferedImages
      // 
      this.groupBoxBufferedImages.Controls.Add(this.textBoxSaveBufferedImagesPrefix);
      this.groupBoxBufferedImages.Controls.Add(this.checkBoxSaveBufferedImagesPrefix);
      this.groupBoxBufferedImages.Controls.Add(this.buttonSelectBufferedImagesPath);
      this.groupBoxBufferedImages.Controls.Add(this.textBoxSaveBufferedImagesPath);
      this.groupBoxBufferedImages.Controls.Add(this.labelSaveBufferedImages);
      this.groupBoxBufferedImages.Dock = System.Windows.Forms.DockStyle.Fill;
      this.groupBoxBufferedImages.ForeColor = System.Drawing.SystemColors.ControlText;
      this.groupBoxBufferedImages.Location = new System.Drawing.Point(0, 0);
      this.groupBoxBufferedImages.Name = "groupBoxBufferedImages";
      this.groupBoxBufferedImages.Size = new System.Drawing.Size(400, 104);
      this.groupBoxBufferedImages.TabIndex = 0;
      this.groupBoxBufferedImages.TabStop = false;
      // 
      // textBoxSaveBufferedImagesPrefix
      // 
      this.textBoxSaveBufferedImagesPrefix.Location = new System.Drawing.Point(208, 64);
      this.textBoxSaveBufferedImagesPrefix.MaxLength = 32;
      this.textBoxSaveBufferedImagesPrefix.Name = "textBoxSaveBufferedImagesPrefix";
      this.textBoxSaveBufferedImagesPrefix.Size = new System.Drawing.Size(168, 20);
      this.textBoxSaveBufferedImagesPrefix.TabIndex = 4;
      this.textBoxSaveBufferedImagesPrefix.TextChanged += new System.EventHandler(this.textBoxSaveBufferedImagesPrefix_TextChanged);
      // 
      // checkBoxSaveBufferedImagesPrefix
      // 
      this.checkBoxSaveBufferedImagesPrefix.Location = new System.Drawing.Point(48, 64);
      this.checkBoxSaveBufferedImagesPrefix.Name = "checkBoxSaveBufferedImagesPrefix";
      this.checkBoxSaveBufferedImagesPrefix.Size = new System.Drawing.Size(176, 24);
      this.checkBoxSaveBufferedImagesPrefix.TabIndex = 3;
      this.checkBoxSaveBufferedImagesPrefix.Text = "checkBox1";
      // 
      // buttonSelectBufferedImagesPath
      // 
      this.buttonSelectBufferedImagesPath.Location = new System.Drawing.Point(304, 24);
      this.buttonSelectBufferedImagesPath.Name = "buttonSelectBufferedImagesPath";
      this.buttonSelectBufferedImagesPath.Size = new System.Drawing.Size(75, 23);
      this.buttonSelectBufferedImagesPath.TabIndex = 2;
      this.buttonSelectBufferedImagesPath.Text = "button1";
      this.buttonSelectBufferedImagesPath.Click += new System.EventHandler(this.buttonSelectBufferedImagesPath_Click);
      // 
      // textBoxSaveBufferedImagesPath
      // 
      this.textBoxSaveBufferedImagesPath.Location = new System.Drawing.Point(128, 24);
      this.textBoxSaveBufferedImagesPath.Name = "textBoxSaveBufferedImagesPath";
      this.textBoxSaveBufferedImagesPath.Size = new System.Drawing.Size(168, 20);
      this.textBoxSaveBufferedImagesPath.TabIndex = 1;
      this.textBoxSaveBufferedImagesPath.Leave += new System.EventHandler(this.textBoxSaveBufferedImagesPath_Leave);
      this.textBoxSaveBufferedImagesPath.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxSaveBufferedImagesPath_KeyDown);
      // 
      // labelSaveBufferedImages
      // 
      this.labelSaveBufferedImages.Location = new System.Drawing.Point(40, 24);
      this.labelSaveBufferedImages.Name = "labelSaveBufferedImages";
      this.labelSaveBufferedImages.Size = new System.Drawing.Size(100, 23);
      this.labelSaveBufferedImages.TabIndex = 5;
      this.labelSaveBufferedImages.Text = "Sa";
      this.labelSaveBufferedImages.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // ResultsLoggingDialog
      // 
      this.Controls.Add(this.panelBack);
      this.MenuItemImage = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImage")));
      this.MenuItemImageGr = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImageGr")));
      this.Name = "ResultsLoggingDialog";
      this.Size = new System.Drawing.Size(448, 528);
      this.VisibleChanged += new System.EventHandler(this.StartupMessageDialog_VisibleChanged);
      this.Layout += new System.Windows.Forms.LayoutEventHandler(this.panelBack_Layout);
      this.Controls.SetChildIndex(this.panelBack, 0);
      this.panelBack.ResumeLayout(false);
      this.panelFailedImages.ResumeLayout(false);
      this.groupBoxFailedImages.ResumeLayout(false);
      this.groupBoxFailedImages.PerformLayout();
      this.panelDecodedImages.ResumeLayout(false);
      this.groupBoxDecodedImages.ResumeLayout(false);
      this.groupBoxDecodedImages.PerformLayout();
      this.panelCodeQuality.ResumeLayout(false);
      this.groupBoxCodeQuality.ResumeLayout(false);
      this.groupBoxCodeQuality.PerformLayout();
      this.panelBufferedImages.ResumeLayout(false);
      this.groupBoxBufferedImages.ResumeLayout(false);
      this.groupBoxBufferedImages.PerformLayout();
      this.ResumeLayout(false);

    }


    #endregion

    /// <summary>
    /// Manager that raises the code-read, snapshot and buffered-image events; it is set through the
    /// Manager property, which calls Init or UnInit.
    /// </summary>
    private ManagerBase mManager;
    /// <summary>
    /// Set at the end of Init so that UnInit removes handlers only after Init has added them.
    /// </summary>
    private bool initialized = false;

    /// <summary>
    /// Name of the settings file, combined with the application data folder in the constructor.
    /// </summary>
    private static string formStateFileName = "rlFormState";
    /// <summary>
    /// Full path of the settings file, read by LoadStoredFormState and written by SaveFormState2.
    /// </summary>
    private string filePath;
    /// <summary>
    /// Folder part of filePath; SaveFormState2 creates it when it is missing before writing.
    /// </summary>
    private string filePathWoName;

    /// <summary>
    /// Requires mManager with a non-null SetupContainer, which the Manager setter checks before
    /// calling. Looks up the two parameters, sets panel visibility and position, and subscribes the
    /// three handlers last, after the panels are arranged.
    /// </summary>
    public void Init()
    {
      // The cast assumes the entry is a DisplayParameter; the null check below skips the
      // subscription when the lookup gives null.
      this.enabledLicensesParameter =
        (DisplayParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[enabledLicensesPathId];
      new Regex(@"HHMQA|HHVerification");
      // The code-quality section is made visible unconditionally here and again whenever the
      // licences parameter changes.
      panelCodeQuality.Visible = true;
      if (this.enabledLicensesParameter != null)
      {
        // Keeps the code-quality panel visible after later licence changes.
        this.enabledLicensesParameter.ValueChanged +=
          new ParameterValueChangedHandler(enabledLicensesParameter_ValueChanged);
      }
      // The device ID decides how many sections the pane shows.
      deviceIdParameter = (DisplayParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[deviceIdPathId];
      // check type of barcode reader to hide controls for failed images and code in image about not wanted types
      if (deviceIdParameter != null && deviceIdParameter.Value.Equals("14")) {
        // When the device ID value equals "14", all four sections show and the code-quality panel
        // sits at 336, below the buffered-images panel (232 + 104).
        panelBufferedImages.Visible = true;
        panelFailedImages.Visible = true;
        panelCodeQuality.Top = 336;
      }
      else {
        // Otherwise the failed and buffered sections are hidden and the code-quality panel moves
        // up to 128, directly under the decoded-images panel (24 + 104), so no gap is left.
        panelBufferedImages.Visible = false;
        panelFailedImages.Visible = false;
        panelCodeQuality.Top = 128;
      }
      // The code-read and snapshot handlers take writerSyncObj around their work; the
      // buffered-image handler takes no lock.
      mManager.CodeReadArrived += new SetupToolBusinessLayer.CodeHandler(mManager_CodeReadArrived);
      mManager.SnapshotArrived += new SetupToolBusinessLayer.SnapShotHandler(mManager_SnapshotArrived);
      mManager.BufferedImageArrived += new BufferedImageHandler(mManager_BufferedImageArrived);
      initialized = true;
    }

    /// <summary>
    /// Removes the handlers Init added. A new delegate built from the same instance method compares
    /// equal to the subscribed one, so -= finds and removes it.
    /// </summary>
    public void UnInit()
    {
      if (initialized)
      {
        mManager.CodeReadArrived -= new SetupToolBusinessLayer.CodeHandler(mManager_CodeReadArrived);
        mManager.SnapshotArrived -= new SetupToolBusinessLayer.SnapShotHandler(mManager_SnapshotArrived);
        mManager.BufferedImageArrived -= new BufferedImageHandler(mManager_BufferedImageArrived);
      }
    }

    #region IStoredFormStateSupport Members

    /// <summary>
    /// Persistence entry point called through the base class; the work is done in SaveFormState2.
    /// </summary>
    public override void SaveFormState()
    {
      this.SaveFormState2();
    }

    /// <summary>
    /// Plain data holder for the persisted settings. Its field initializers give the defaults used
    /// when no settings file exists: all four paths point at the user's Personal folder, prefixes
    /// are empty, checkboxes unchecked, and the filename structure is 0 (timestamp). It has no
    /// field for a buffered-images Save checkbox because that section has none.
    /// </summary>
    [Serializable]
    class ResultsLogFormState
    {
      public string tbSaveDecodedImagesPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
      public string tbSaveFailedImagesPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
      public string tbSaveBufferedImagesPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
      public string tbSaveCodeQualityPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
      public bool cbSaveDecodedImages;
      public bool cbSaveFailedImages;
      public bool cbSaveCodeQuality;

      public string tbSaveDecodedImagesPrefix = "";
      public string tbSaveFailedImagesPrefix = "";
      public string tbSaveBufferedImagesPrefix = "";
      public string tbSaveCodeQualityPrefix = "";
      public bool cbSaveDecodedImagesPrefix = false;
      public bool cbSaveFailedImagesPrefix = false;
      public bool cbSaveBufferedImagesPrefix = false;
      public bool cbSaveCodeQualityPrefix = false;

      /// <summary>
      /// SelectedIndex of comboBoxCQFilenameStructure; restoring it requires a value from -1 to 2.
      /// </summary>
      public int cbCQFilenameStructure = 0;
      public bool cbCQDisableOverlayGraphics = false;
    }

    /// <summary>
    /// Converts between the controls and a ResultsLogFormState: the getter builds a fresh snapshot
    /// of every control, and the setter writes each field back.
    /// </summary>
    private ResultsLogFormState FormState
    {
      get
      {
        // A new instance on each call; its initializer values are all overwritten by the control
        // values below.
        ResultsLogFormState formState = new ResultsLogFormState();
        formState.cbSaveDecodedImages = this.checkBoxSaveDecodedImages.Checked;
        formState.cbSaveFailedImages = this.checkBoxSaveFailedImages.Checked;
        formState.cbSaveCodeQuality = this.checkBoxSaveCodeQuality.Checked;
        formState.tbSaveDecodedImagesPath = this.textBoxSaveDecodedImagesPath.Text;
        formState.tbSaveFailedImagesPath = this.textBoxSaveFailedImagesPath.Text;
        formState.tbSaveBufferedImagesPath = this.textBoxSaveBufferedImagesPath.Text;
        formState.tbSaveCodeQualityPath = this.textBoxSaveCodeQualityPath.Text;

        formState.cbSaveDecodedImagesPrefix = this.checkBoxSaveDecodedImagesPrefix.Checked;
        formState.cbSaveFailedImagesPrefix = this.checkBoxSaveFailedImagesPrefix.Checked;
        formState.cbSaveBufferedImagesPrefix = this.checkBoxSaveBufferedImagesPrefix.Checked;
        formState.cbSaveCodeQualityPrefix = this.checkBoxSaveCodeQualityPrefix.Checked;
        formState.tbSaveDecodedImagesPrefix = this.textBoxSaveDecodedImagesPrefix.Text;
        formState.tbSaveFailedImagesPrefix = this.textBoxSaveFailedImagesPrefix.Text;
        formState.tbSaveBufferedImagesPrefix = this.textBoxSaveBufferedImagesPrefix.Text;
        formState.tbSaveCodeQualityPrefix = this.textBoxSaveCodeQualityPrefix.Text;

        formState.cbCQFilenameStructure = this.comboBoxCQFilenameStructure.SelectedIndex;
        formState.cbCQDisableOverlayGraphics = this.checkBoxDisableOverlayGraphics.Checked;
        return formState;
      }
      set
      {
        // Setting Text from code raises TextChanged, so restored prefixes pass through
        // ValidatePrefixTextbox, but it does not raise Leave, so a stored path whose folder no
        // longer exists stays shown until the user leaves the box or presses Return in it.
        ResultsLogFormState formState = value;
        this.checkBoxSaveDecodedImages.Checked = formState.cbSaveDecodedImages;
        this.checkBoxSaveFailedImages.Checked = formState.cbSaveFailedImages;
        this.checkBoxSaveCodeQuality.Checked = formState.cbSaveCodeQuality;
        this.textBoxSaveDecodedImagesPath.Text = formState.tbSaveDecodedImagesPath;
        this.textBoxSaveFailedImagesPath.Text = formState.tbSaveFailedImagesPath;
        this.textBoxSaveBufferedImagesPath.Text = formState.tbSaveBufferedImagesPath;
        this.textBoxSaveCodeQualityPath.Text = formState.tbSaveCodeQualityPath;

        this.checkBoxSaveDecodedImagesPrefix.Checked = formState.cbSaveDecodedImagesPrefix;
        this.checkBoxSaveFailedImagesPrefix.Checked = formState.cbSaveFailedImagesPrefix;
        this.checkBoxSaveBufferedImagesPrefix.Checked = formState.cbSaveBufferedImagesPrefix;
        this.checkBoxSaveCodeQualityPrefix.Checked = formState.cbSaveCodeQualityPrefix;
        this.textBoxSaveDecodedImagesPrefix.Text = formState.tbSaveDecodedImagesPrefix;
        this.textBoxSaveFailedImagesPrefix.Text = formState.tbSaveFailedImagesPrefix;
        this.textBoxSaveBufferedImagesPrefix.Text = formState.tbSaveBufferedImagesPrefix;
        this.textBoxSaveCodeQualityPrefix.Text = formState.tbSaveCodeQualityPrefix;

        // The stored index must lie from -1 to 2; any other value makes the SelectedIndex setter
        // throw.
        this.comboBoxCQFilenameStructure.SelectedIndex = formState.cbCQFilenameStructure;
        this.checkBoxDisableOverlayGraphics.Checked = formState.cbCQDisableOverlayGraphics;
      }
    }

    /// <summary>
    /// Writes the current FormState as XML with DataContractSerializer, which accepts the
    /// [Serializable] class by serializing its fields. The folder is created first, any exception
    /// is logged through Debug.print at level 2 and not rethrown, and the finally block closes the
    /// stream even after a failed write.
    /// </summary>
    public void SaveFormState2()
    {
      DataContractSerializer serializer = new DataContractSerializer(typeof(ResultsLogFormState));
      Stream stream = null;
      try
      {
        //if directory exists do nothing, else create new folder in appdata folder
        if (!System.IO.Directory.Exists(filePathWoName))
        {
          System.IO.Directory.CreateDirectory(filePathWoName);
        }

        // FileMode.Create truncates an existing file, so a shorter XML leaves no trailing bytes
        // from the previous save.
        stream = new FileStream(filePath, FileMode.Create);

        // The snapshot of the controls is taken at this moment, after the folder and file are
        // ready.
        serializer.WriteObject(stream, (ResultsLogFormState)this.FormState);
      }
      catch (System.Runtime.Serialization.SerializationException e)
      {
        Debug.print(this, 2, e);
      }
      catch (Exception e)
      {
        Debug.print(this, 2, e);
      }
      finally
      {
        if (null != stream)
          stream.Close();
      }
    }

    /// <summary>
    /// Reads the settings file into FormState. A missing file applies the defaults and returns at
    /// once; a file that can't be deserialized is replaced by fresh defaults; an open failure is
    /// logged and the default instance created at the start is applied.
    /// </summary>
    public void LoadStoredFormState()
    {


      DataContractSerializer serializer = new DataContractSerializer(typeof(ResultsLogFormState));
      Stream stream = null;
      ResultsLogFormState formState = new ResultsLogFormState();

      try
      {
        // FileMode.Open needs the file to exist, hence the existence check first.
        if (System.IO.File.Exists(filePath))
        {
          stream = new FileStream(filePath, FileMode.Open);
        }
        else
        {
          // The stream is still null here, so the finally block has nothing to close.
          this.FormState = formState;
          return;
        }
        try
        {
          // Any read or cast failure falls back to defaults instead of leaving the form unset.
          formState = (ResultsLogFormState)serializer.ReadObject(stream);
        }
        catch (Exception)
        {
          formState = new ResultsLogFormState();
        }
      }
      catch (Exception e)
      {
        Debug.print(this, 2, e);
      }
      finally
      {
        if (stream != null)
          stream.Close();
      }

      // Skips applying when the deserializer returned null.
      if (formState != null)
      {
        this.FormState = formState;
      }
    }
    #endregion

    #region IScriptable Members

    /// <summary>
    /// Cut currently selected items.
    /// </summary>
    [Browsable(false), ReadOnly(true),
    Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
    public override void Cut()
    {
      // Returns at once while the pane is hidden. It cuts from whichever path or prefix box has
      // focus and a non-empty selection; since only one control holds focus at a time, at most one
      // branch runs.
      if (!this.Visible)
      {
        return;
      }
      if (textBoxSaveDecodedImagesPath.Focused && textBoxSaveDecodedImagesPath.SelectionLength > 0)
      {
        textBoxSaveDecodedImagesPath.Cut();
      }
      if (textBoxSaveDecodedImagesPrefix.Focused && textBoxSaveDecodedImagesPrefix.SelectionLength > 0)
      {
        textBoxSaveDecodedImagesPrefix.Cut();
      }
      if (textBoxSaveFailedImagesPath.Focused && textBoxSaveFailedImagesPath.SelectionLength > 0)
      {
        textBoxSaveFailedImagesPath.Cut();
      }
      if (textBoxSaveFailedImagesPrefix.Focused && textBoxSaveFailedImagesPrefix.SelectionLength > 0)
      {
        textBoxSaveFailedImagesPrefix.Cut();
      }
      if (textBoxSaveBufferedImagesPath.Focused && textBoxSaveBufferedImagesPath.SelectionLength > 0)
      {
        textBoxSaveBufferedImagesPath.Cut();
      }
      if (textBoxSaveBufferedImagesPrefix.Focused && textBoxSaveBufferedImagesPrefix.SelectionLength > 0)
      {
        textBoxSaveBufferedImagesPrefix.Cut();
      }
      if (textBoxSaveCodeQualityPath.Focused && textBoxSaveCodeQualityPath.SelectionLength > 0)
      {
        textBoxSaveCodeQualityPath.Cut();
      }
      if (textBoxSaveCodeQualityPrefix.Focused && textBoxSaveCodeQualityPrefix.SelectionLength > 0)
      {
        textBoxSaveCodeQualityPrefix.Cut();
      }
    }

    /// <summary>
    /// Copy currently selected items.
    /// </summary>
    [Browsable(false), ReadOnly(true),
    Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
    public override void Copy()
    {
      // Same focus and selection checks as Cut, but the text is left unchanged; a hidden pane
      // copies nothing.
      if (!this.Visible)
      {
        return;
      }
      if (textBoxSaveDecodedImagesPath.Focused && textBoxSaveDecodedImagesPath.SelectionLength > 0)
      {
        textBoxSaveDecodedImagesPath.Copy();
      }
      if (textBoxSaveDecodedImagesPrefix.Focused && textBoxSaveDecodedImagesPrefix.SelectionLength > 0)
      {
        textBoxSaveDecodedImagesPrefix.Copy();
      }
      if (textBoxSaveFailedImagesPath.Focused && textBoxSaveFailedImagesPath.SelectionLength > 0)
      {
        textBoxSaveFailedImagesPath.Copy();
      }
      if (textBoxSaveFailedImagesPrefix.Focused && textBoxSaveFailedImagesPrefix.SelectionLength > 0)
      {
        textBoxSaveFailedImagesPrefix.Copy();
      }
      if (textBoxSaveBufferedImagesPath.Focused && textBoxSaveBufferedImagesPath.SelectionLength > 0)
      {
        textBoxSaveBufferedImagesPath.Copy();
      }
      if (textBoxSaveBufferedImagesPrefix.Focused && textBoxSaveBufferedImagesPrefix.SelectionLength > 0)
      {
        textBoxSaveBufferedImagesPrefix.Copy();
      }
      if (textBoxSaveCodeQualityPath.Focused && textBoxSaveCodeQualityPath.SelectionLength > 0)
      {
        textBoxSaveCodeQualityPath.Copy();
      }
      if (textBoxSaveCodeQualityPrefix.Focused && textBoxSaveCodeQualityPrefix.SelectionLength > 0)
      {
        textBoxSaveCodeQualityPrefix.Copy();
      }
    }

    /// <summary>
    /// Paste in clipboard content.
    /// </summary>
    [Browsable(false), ReadOnly(true),
    Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
    public override void Paste()
    {
      // Returns while hidden and pastes only when the clipboard holds text. No selection check is
      // needed, because Paste inserts at the caret or replaces the current selection.
      if (!this.Visible)
      {
        return;
      }
      if (Clipboard.GetDataObject().GetDataPresent(DataFormats.Text))
      {
        if (textBoxSaveDecodedImagesPath.Focused)
        {
          textBoxSaveDecodedImagesPath.Paste();
        }
        // Pasting into a prefix box raises TextChanged, so characters not allowed in file names
        // are stripped right after the paste.
        if (textBoxSaveDecodedImagesPrefix.Focused)
        {
          textBoxSaveDecodedImagesPrefix.Paste();
        }
        if (textBoxSaveFailedImagesPath.Focused)
        {
          textBoxSaveFailedImagesPath.Paste();
        }
        if (textBoxSaveFailedImagesPrefix.Focused)
        {
          textBoxSaveFailedImagesPrefix.Paste();
        }
        if (textBoxSaveBufferedImagesPath.Focused)
        {
          textBoxSaveBufferedImagesPath.Paste();
        }
        if (textBoxSaveBufferedImagesPrefix.Focused)
        {
          textBoxSaveBufferedImagesPrefix.Paste();
        }
        if (textBoxSaveCodeQualityPath.Focused)
        {
          textBoxSaveCodeQualityPath.Paste();
        }
        if (textBoxSaveCodeQualityPrefix.Focused)
        {
          textBoxSaveCodeQualityPrefix.Paste();
        }
      }
    }
    #endregion

    /// <summary>
    /// Attached to both panelBack.Layout and the pane's own Layout event; with an empty body,
    /// positions come only from the designer values and Init's Top changes.
    /// </summary>
    private void panelBack_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
    {

    }

    /// <summary>
    /// Assigning a non-null manager stores it and runs Init once its SetupContainer exists;
    /// assigning null while a manager is held runs UnInit but keeps the reference in mManager.
    /// </summary>
    public override ManagerBase Manager
    {
      get { return mManager; }
      set
      {
        if (value != null)
        {
          mManager = value;
          // Without a SetupContainer, Init is skipped and no handlers are subscribed, so nothing
          // is logged.
          if (mManager.SetupContainer != null)
          {
            this.Init();
          }

        }
        else if (mManager != null)
        {
          this.UnInit();
        }
      }
    }

    /// <summary>
    /// Empty handler wired to VisibleChanged in InitializeComponent.
    /// </summary>
    private void StartupMessageDialog_VisibleChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Handles one snapshot in three steps under writerSyncObj: save it as a decoded image when the
    /// last read succeeded, save it as a failed image when the last read failed, and rewrite the
    /// last quality report with this image. mLastCode is whatever the most recent code read stored,
    /// so the snapshot is judged by that read.
    /// </summary>
    private void mManager_SnapshotArrived(Object sender, SetupToolBusinessLayer.SnapShotEventArgs e)
    {
      lock (writerSyncObj)
      {
        // Needs the Save decoded images checkbox and a last read whose GeneralStatus is Success.
        if (e.Snapshot != null && e.Snapshot.SnapshotImage != null &&
            this.checkBoxSaveDecodedImages.Checked && mLastCode != null &&
            mLastCode.GeneralStatus == DataManResultAvailability.Success)
        {
          try
          {
            Image tmpImage = e.Snapshot.SnapshotImage;

            String folderPath = this.textBoxSaveDecodedImagesPath.Text;
            // An empty or missing folder ends the whole handler here, so the code-quality step
            // further down is also skipped for this snapshot.
            if (!System.IO.Directory.Exists(folderPath))
            {
              return;
            }
            // File name: folder, separator, optional prefix, then a 23-character local timestamp
            // with milliseconds. With folder D:\logs and prefix A_, the result is D:\logs\A_
            // followed by the timestamp and the extension chosen below.
            String path = folderPath + Path.DirectorySeparatorChar;

            if (this.checkBoxSaveDecodedImagesPrefix.Checked == true)
            {
              path += this.textBoxSaveDecodedImagesPrefix.Text;
            }

            path += System.DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss-fff");

            // The extension follows the image's RawFormat: .jpg for JPEG, .bmp for BMP and .img
            // for any other format.
            if (tmpImage.RawFormat.Guid == System.Drawing.Imaging.ImageFormat.Jpeg.Guid)
            {
              path += ".jpg";
            }
            else if (tmpImage.RawFormat.Guid == System.Drawing.Imaging.ImageFormat.Bmp.Guid)
            {
              path += ".bmp";
            }
            else
            {
              path += ".img";
            }
            tmpImage.Save(path);
          }
          catch (Exception snapshotEx)
          {
            // Save errors are logged at level 3 and swallowed, so the following steps still run.
            Debug.print(this, 3, snapshotEx);
          }
        }

        // Mirror of the decoded-image step for reads whose GeneralStatus is Failed, using the
        // failed-images folder, prefix and checkbox. Because the two status checks exclude each
        // other, at most one of the two steps saves a given snapshot.
        if (e.Snapshot != null && e.Snapshot.SnapshotImage != null &&
            this.checkBoxSaveFailedImages.Checked == true && mLastCode != null &&
            mLastCode.GeneralStatus == DataManResultAvailability.Failed)
        {
          try
          {
            Image tmpImage = e.Snapshot.SnapshotImage;

            String folderPath = this.textBoxSaveFailedImagesPath.Text;
            // A missing failed-images folder also returns from the handler before the report step.
            if (!System.IO.Directory.Exists(folderPath))
            {
              return;
            }
            String path = folderPath + Path.DirectorySeparatorChar;

            if (this.checkBoxSaveFailedImagesPrefix.Checked == true)
            {
              path += this.textBoxSaveFailedImagesPrefix.Text;
            }

            path += System.DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss-fff");

            if (tmpImage.RawFormat.Guid == System.Drawing.Imaging.ImageFormat.Jpeg.Guid)
            {
              path += ".jpg";
            }
            else if (tmpImage.RawFormat.Guid == System.Drawing.Imaging.ImageFormat.Bmp.Guid)
            {
              path += ".bmp";
            }
            else
            {
              path += ".img";
            }
            tmpImage.Save(path);
          }
          catch (Exception snapshotEx)
          {
            Debug.print(this, 3, snapshotEx);
          }
        }

        // Report step: runs when the last read carried quality or validation data and Save is
        // checked. It reuses mLastFileName, so it overwrites the HTML file the code-read handler
        // wrote for the same read and adds the image beside it.
        if (e.Snapshot != null && e.Snapshot.SnapshotImage != null &&
            mLastCode != null)
        {
          if (mLastCode.CodeQualityStatus != DataManResultAvailability.NotAvailable || mLastCode.ValidationStatus != DataManResultAvailability.NotAvailable)
          {
            if (this.checkBoxSaveCodeQuality.Checked)
            {
              StreamWriter file = null;
              Bitmap image = null;
              DataManReadResult readResult = mLastCode;
              try
              {
                String folderPath = this.textBoxSaveCodeQualityPath.Text;
                if (!System.IO.Directory.Exists(folderPath))
                {
                  // Returning here skips the report when its folder has been removed or cleared
                  // since the code read.
                  return;
                }

                // Base name without extension, for example D:\q\P_item_3 when the code-read
                // handler used prefix P_ and the code-plus-counter structure for code item; .img
                // and .html are appended below.
                String path = mLastFileName;

                // new Bitmap(Image) makes a separate copy, so the overlay is drawn on the copy and
                // the snapshot image itself is not changed; the copy is disposed in finally.
                image = new System.Drawing.Bitmap(e.Snapshot.SnapshotImage);

                // Overlay drawing is skipped when the disable checkbox is checked or the snapshot
                // has no SVG data.
                if (!this.checkBoxDisableOverlayGraphics.Checked)
                {
                  SvgData data = e.Snapshot.SvgData;
                  if (data != null)
                  {
                    //Saving and displaying Hotkey Report with Overlay if Overlay graphics exist:

                    using (Graphics graphics = Graphics.FromImage(image))
                    {
                      // Each top-level group is drawn by PaintGroups, which recurses into its
                      // subgroups with the same Graphics.
                      foreach (SvgGroup group in data.Groups)
                      {
                        PaintGroups(group, graphics, data, image);
                      }
                    }
                  }
                }
                string imgFormat = ".img";

                // The image goes next to the report with a .img extension.
                image.Save(path + imgFormat);
                string imagePath = path + imgFormat;

                // append false replaces the text-only report written at code-read time with this
                // fuller version.
                file = new StreamWriter(path + ".html", false, System.Text.Encoding.UTF8);

                // Unlike the code-read version, this report starts with an HTML 4.01 Transitional
                // doctype.
                file.WriteLine("<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.01 Transitional//EN\"\r\n \"http://www.w3.org/TR/html4/loose.dtd\">");
                file.WriteLine("<html>");
                file.WriteLine("  <head>");
                file.WriteLine("    <title>" + UIResources.GetString("htmlTitle") +
                               "</title>");
                file.WriteLine("  </head>");
                file.WriteLine("  <body bgcolor=\"#eeeeff\" text=\"000000\">");
                file.WriteLine("    <h2 align=\"center\">" + UIResources.GetString("htmlTitle") +
                               "</h2>");
                file.WriteLine("    <br><br>");

                string copyCodeString = readResult.CodeString;
                // Markup characters and spaces in the decoded data are escaped, so "a<b c" becomes
                // "a&lt;b&nbsp;c".
                copyCodeString = copyCodeString.Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;")
                                               .Replace(" ", "&nbsp;");

                // This version prints the read result's own TimeStamp, while the code-read version
                // prints the local time the report was written, so the two can differ.
                file.WriteLine("    <p align=\"center\">" +
                               UIResources.GetString("lblData") + " " + copyCodeString +
                               "<br>" +
                               UIResources.GetString("lblTimeStamp") + " " +
                               readResult.TimeStamp.ToString() + "<br>" +
                               UIResources.GetString("htmlSymbology") + " " + readResult.Symbology +
                               "</p>");
                // src holds only the file name of the .img saved above, so a browser resolves it
                // relative to the report's folder and both files must stay together.
                file.WriteLine("    <p align=\"center\"><img src=\"" + System.IO.Path.GetFileName(imagePath) +
                               "\" alt=\"image\"></p>");
                file.WriteLine("    <p align=\"center\"><u>" +
                               UIResources.GetString("htmlQualityMetrics") +
                               "</u></p>");

                // Picks the first non-null of five quality data sets, in the order contract
                // compliant verification, mark quality assessment, process control metrics,
                // calibrate system, custom. With the first null and the second set, the mark
                // quality assessment data is used; with all five null, maindata stays null and the
                // quality table is left out.
                CodeQualityMainData maindata = readResult.CodeQualityContractCompliantVerification;
                if (readResult.CodeQualityContractCompliantVerification != null)
                {
                  maindata = readResult.CodeQualityContractCompliantVerification;
                }
                else if (readResult.CodeQualityMarkQualityAssessment != null)
                {
                  maindata = readResult.CodeQualityMarkQualityAssessment;
                }
                else if (readResult.CodeQualityProcessControlMetrics != null)
                {
                  maindata = readResult.CodeQualityProcessControlMetrics;
                }
                else if (readResult.CodeQualityCalibrateSystem != null)
                {
                  maindata = readResult.CodeQualityCalibrateSystem;
                }
                else if (readResult.CodeQualityCustom != null)
                {
                  maindata = readResult.CodeQualityCustom;
                }

                // Mode and Method each go on their own line, followed by the Valid or Invalid
                // caption taken from CodeQualityStatus.
                file.WriteLine("    <p align=\"center\">");
                if (maindata != null && maindata.Mode != null)
                {
                  file.WriteLine(maindata.Mode);
                }
                if (maindata != null && maindata.Method != null)
                {
                  file.WriteLine("  " + maindata.Method);
                }
                // Other statuses, such as NotAvailable when only validation data exists, add no
                // caption line.
                if (readResult.CodeQualityStatus == DataManResultAvailability.Valid)
                {
                  file.WriteLine("  " + UIResources.GetString("Valid") +
                                 "<br><br>");
                }
                else if (readResult.CodeQualityStatus == DataManResultAvailability.Invalid)
                {
                  file.WriteLine("  " + UIResources.GetString("Invalid") +
                                 "<br><br></p>");
                }

                // The grade paragraph is written only for a non-null, non-empty AimDpmGrade.
                if (maindata != null && maindata.AimDpmGrade != null && !maindata.AimDpmGrade.Equals(""))
                {
                  file.WriteLine("    <br><p align=\"center\">" + maindata.AimDpmGrade +
                                 "<br><br></p>");
                }

                // Quality table: a header row, then the rows chosen by Method, then the print
                // growth rows when present.
                if (maindata != null)
                {
                  //including table element
                  file.WriteLine("    <center>");
                  file.WriteLine("      <table border=\"1\">");
                  file.WriteLine("        <tr>");
                  file.WriteLine("          <th>" + UIResources.GetString("htmlQualityParameter") + "</th>");
                  file.WriteLine("          <th>" + UIResources.GetString("htmlResult") + "</th>");
                  file.WriteLine("          <th>" + UIResources.GetString("htmlGrade") + "</th>");
                  file.WriteLine("        </tr>");

                  // Methods ending in "15415" list symbol grade, modulation, fpd and rd with an
                  // empty result cell and a grade, then contrast, axial and grid non-uniformity
                  // and unused error correction with value and grade, and finally extreme
                  // reflectance as a single value.
                  if (maindata.Method.Trim().EndsWith("15415"))
                  {
                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" + UIResources.GetString("lblSymbolGrade") +
                                   "</td>");

                    file.WriteLine("          <td></td>");
                    file.WriteLine("          <td>" + maindata.SymbolGrade + "</td>");
                    file.WriteLine("        </tr>");

                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" + UIResources.GetString("lbl15415M") +
                                   "</td>");
                    file.WriteLine("          <td></td>");
                    file.WriteLine("          <td>" + maindata.Modulation + "</td>");
                    file.WriteLine("        </tr>");

                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" + UIResources.GetString("lblfpd") +
                                   "</td>");
                    file.WriteLine("          <td></td>");
                    file.WriteLine("          <td>" + maindata.Fpd + "</td>");
                    file.WriteLine("        </tr>");

                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" + UIResources.GetString("lblRd") + "</td>");
                    file.WriteLine("          <td></td>");
                    file.WriteLine("          <td>" + maindata.Rd + "</td>");
                    file.WriteLine("        </tr>");

                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" + UIResources.GetString("lbl15415SC") +
                                   "</td>");
                    file.WriteLine("          <td>" + maindata.SymbolContrast.Value + "</td>");
                    file.WriteLine("          <td>" + maindata.SymbolContrast.Grade + "</td>");
                    file.WriteLine("        </tr>");

                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" + UIResources.GetString("lblAxialNonUnifomity") + "</td>");
                    file.WriteLine("          <td>" + maindata.AxialNonUniformity.Value + "</td>");
                    file.WriteLine("          <td>" + maindata.AxialNonUniformity.Grade + "</td>");
                    file.WriteLine("        </tr>");

                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" + UIResources.GetString("lblUnusedErrorCorrection") +
                                   "</td>");
                    file.WriteLine("          <td>" + maindata.UnusedErrorCorrection.Value +
                                   "</td>");
                    file.WriteLine("          <td>" + maindata.UnusedErrorCorrection.Grade +
                                   "</td>");
                    file.WriteLine("        </tr>");

                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" + UIResources.GetString("lblGridNonUniformity") +
                                   "</td>");
                    file.WriteLine("          <td>" + maindata.GridNonUniformity.Value +
                                   "</td>");
                    file.WriteLine("          <td>" + maindata.GridNonUniformity.Grade +
                                   "</td>");
                    file.WriteLine("        </tr>");

                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" + UIResources.GetString("ve_extrfg") + "</td>");
                    file.WriteLine("          <td>" + maindata.ExtremeReflectance + "</td>");
                    file.WriteLine("        </tr>");
                  }
                  else if (maindata.Method.Trim().Equals("AS9132-LaserEtch"))
                  {
                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" + UIResources.GetString("lblLEDA") + "</td>");
                    file.WriteLine("          <td>" + maindata.AngleOfDistortion.Value + "</td>");
                    file.WriteLine("          <td>" + maindata.AngleOfDistortion.Grade + "</td>");
                    file.WriteLine("        </tr>");

                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" + UIResources.GetString("lblLECC") + "</td>");
                    file.WriteLine("          <td>" + maindata.SymbolContrast.Value + "</td>");
                    file.WriteLine("          <td>" + maindata.SymbolContrast.Grade + "</td>");
                    file.WriteLine("        </tr>");

                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" + UIResources.GetString("lblLECFH") + "</td>");
                    file.WriteLine("          <td>" + maindata.CellFillX.Value + "</td>");
                    file.WriteLine("          <td>" + maindata.CellFillX.Grade + "</td>");
                    file.WriteLine("        </tr>");

                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" + UIResources.GetString("lblLECFV") + "</td>");
                    file.WriteLine("          <td>" + maindata.CellFillY.Value + "</td>");
                    file.WriteLine("          <td>" + maindata.CellFillY.Grade + "</td>");
                    file.WriteLine("        </tr>");
                  }
                  else if (maindata.Method.Trim().Equals("AS9132-Dotpeen"))
                  {
                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" + UIResources.GetString("lblDPDA") + "</td>");
                    file.WriteLine("          <td>" + maindata.AngleOfDistortion.Value + "</td>");
                    file.WriteLine("          <td>" + maindata.AngleOfDistortion.Grade + "</td>");
                    file.WriteLine("        </tr>");

                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" + UIResources.GetString("lblDPSOF") + "</td>");
                    file.WriteLine("          <td>" + maindata.SizeOvalityFailed.Value + "</td>");
                    file.WriteLine("          <td>" + maindata.SizeOvalityFailed.Grade + "</td>");
                    file.WriteLine("        </tr>");

                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" + UIResources.GetString("lblDPPF") + "</td>");
                    file.WriteLine("          <td>" + maindata.PositionFailed.Value + "</td>");
                    file.WriteLine("          <td>" + maindata.PositionFailed.Grade + "</td>");
                    file.WriteLine("        </tr>");
                  }
                  else
                  {
                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" + UIResources.GetString("lblSymbolGrade") +
                                   "</td>");
                    file.WriteLine("          <td></td>");
                    file.WriteLine("          <td>" + maindata.SymbolGrade + "</td>");
                    file.WriteLine("        </tr>");

                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" + UIResources.GetString("lblModulation") +
                                   "</td>");
                    file.WriteLine("          <td></td>");
                    file.WriteLine("          <td>" + maindata.Modulation + "</td>");
                    file.WriteLine("        </tr>");

                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" + UIResources.GetString("lblfpd") +
                                   "</td>");
                    file.WriteLine("          <td></td>");
                    file.WriteLine("          <td>" + maindata.Fpd + "</td>");
                    file.WriteLine("        </tr>");

                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" + UIResources.GetString("lblRd") + "</td>");
                    file.WriteLine("          <td></td>");
                    file.WriteLine("          <td>" + maindata.Rd + "</td>");
                    file.WriteLine("        </tr>");

                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" + UIResources.GetString("lblLMin") + "</td>");
                    file.WriteLine("          <td>" + maindata.LMin.Value + "</td>");
                    file.WriteLine("          <td>" + maindata.LMin.Grade + "</td>");
                    file.WriteLine("        </tr>");

                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" + UIResources.GetString("lblSymbolContrast") + "</td>");
                    file.WriteLine("          <td>" + maindata.SymbolContrast.Value + "</td>");
                    file.WriteLine("          <td>" + maindata.SymbolContrast.Grade + "</td>");
                    file.WriteLine("        </tr>");

                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" + UIResources.GetString("lblAxialNonUnifomity") + "</td>");
                    file.WriteLine("          <td>" + maindata.AxialNonUniformity.Value + "</td>");
                    file.WriteLine("          <td>" + maindata.AxialNonUniformity.Grade + "</td>");
                    file.WriteLine("        </tr>");

                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" + UIResources.GetString("lblUnusedErrorCorrection") +
                                   "</td>");
                    file.WriteLine("          <td>" + maindata.UnusedErrorCorrection.Value +
                                   "</td>");
                    file.WriteLine("          <td>" + maindata.UnusedErrorCorrection.Grade +
                                   "</td>");
                    file.WriteLine("        </tr>");

                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" + UIResources.GetString("lblGridNonUniformity") +
                                   "</td>");
                    file.WriteLine("          <td>" + maindata.GridNonUniformity.Value +
                                   "</td>");
                    file.WriteLine("          <td>" + maindata.GridNonUniformity.Grade +
                                   "</td>");
                    file.WriteLine("        </tr>");
                  }

                  // Print growth rows are added only when all four strings, value and units for
                  // both directions, are non-null and non-empty.
                  if (maindata.PrintGrowthHorizontal.Value != null
                      && maindata.PrintGrowthHorizontal.Value != ""
                      && maindata.PrintGrowthHorizontal.Units != null
                      && maindata.PrintGrowthHorizontal.Units != ""
                      && maindata.PrintGrowthVertical.Value != null
                      && maindata.PrintGrowthVertical.Value != ""
                      && maindata.PrintGrowthVertical.Units != null
                      && maindata.PrintGrowthVertical.Units != "")
                  {
                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" + UIResources.GetString("lblPrintGrowthHorizontal") +
                                   "</td>");
                    file.WriteLine("          <td>" + maindata.PrintGrowthHorizontal.Value + " " +
                                   maindata.PrintGrowthHorizontal.Units + "</td>");
                    file.WriteLine("          <td></td>");
                    file.WriteLine("        </tr>");

                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" + UIResources.GetString("lblPrintGrowthVertical") +
                                   "</td>");
                    file.WriteLine("          <td>" + maindata.PrintGrowthVertical.Value + " " +
                                   maindata.PrintGrowthVertical.Units + "</td>");
                    file.WriteLine("          <td></td>");
                    file.WriteLine("        </tr>");
                  }

                  file.WriteLine("      </table>");
                  file.WriteLine("    </center>");
                }

                // Supplemental measurements get their own six-row table when the read result
                // provides them.
                CodeQualitySupplemental supplementals = readResult.CodeQualitySupplementals;
                if (supplementals != null)
                {
                  //including table element
                  file.WriteLine("    <p align=\"center\">" +
                                 UIResources.GetString("lblSupplementals") + "<br><br></p>");
                  file.WriteLine("    <center>");
                  file.WriteLine("      <table border=\"1\">");
                  file.WriteLine("        <tr>");
                  file.WriteLine("          <th>" + UIResources.GetString("htmlQualityParameter") + "</th>");
                  file.WriteLine("          <th>" + UIResources.GetString("htmlResult") + "</th>");
                  file.WriteLine("          <th>" + UIResources.GetString("htmlGrade") + "</th>");
                  file.WriteLine("        </tr>");

                  file.WriteLine("        <tr>");
                  file.WriteLine("          <td>" + UIResources.GetString("lblBackgroundUniformity") +
                                 "</td>");
                  file.WriteLine("          <td>" + supplementals.BackgroundUniformity.Value +
                                 "</td>");
                  file.WriteLine("          <td>" + supplementals.BackgroundUniformity.Grade +
                                 "</td>");
                  file.WriteLine("        </tr>");

                  file.WriteLine("        <tr>");
                  file.WriteLine("          <td>" + UIResources.GetString("lblSymbolSeparability") +
                                 "</td>");
                  file.WriteLine("          <td>" + supplementals.SymbolSeparability.Value +
                                 "</td>");
                  file.WriteLine("          <td>" + supplementals.SymbolSeparability.Grade +
                                 "</td>");
                  file.WriteLine("        </tr>");

                  file.WriteLine("        <tr>");
                  file.WriteLine("          <td>" + UIResources.GetString("lblModuleSeparability") +
                                 "</td>");
                  file.WriteLine("          <td>" + supplementals.ModuleSeparability.Value +
                                 "</td>");
                  file.WriteLine("          <td>" + supplementals.ModuleSeparability.Grade +
                                 "</td>");
                  file.WriteLine("        </tr>");

                  file.WriteLine("        <tr>");
                  file.WriteLine("          <td>" + UIResources.GetString("lblFinderPatternContinuous") +
                                 "</td>");
                  file.WriteLine("          <td>" + supplementals.FinderPatternContinuous.Value +
                                 "</td>");
                  file.WriteLine("          <td>" + supplementals.FinderPatternContinuous.Grade +
                                 "</td>");
                  file.WriteLine("        </tr>");

                  file.WriteLine("        <tr>");
                  file.WriteLine("          <td>" + UIResources.GetString("lblFinderPatternDotMatrix") +
                                 "</td>");
                  file.WriteLine("          <td>" + supplementals.FinderPatternDotMatrix.Value +
                                 "</td>");
                  file.WriteLine("          <td>" + supplementals.FinderPatternDotMatrix.Grade +
                                 "</td>");
                  file.WriteLine("        </tr>");

                  file.WriteLine("        <tr>");
                  file.WriteLine("          <td>" + UIResources.GetString("lblImageSharpness") +
                                 "</td>");
                  file.WriteLine("          <td>" + supplementals.ImageSharpness.Value + "</td>");
                  file.WriteLine("          <td>" + supplementals.ImageSharpness.Grade + "</td>");
                  file.WriteLine("        </tr>");

                  file.WriteLine("      </table>");
                  file.WriteLine("    </center>");
                }

                // Valid data validation: at most one identifier row, chosen as the first non-empty
                // of ConcatenatedUID, ValidationISO and ValidationMatchPattern, then the format
                // header row and one cell listing the data elements; these values go through
                // HtmlEncode.
                if (readResult.ValidationStatus == DataManResultAvailability.Valid)
                {
                  //including table element
                  file.WriteLine("    <p align=\"center\"><u>" +
                                 UIResources.GetString("DataValidationPaneName") + "</u></p>");
                  file.WriteLine("    <p align=\"center\">");
                  file.WriteLine("  " + UIResources.GetString("Valid") + "<br><br></p>");
                  file.WriteLine("    <center>");
                  file.WriteLine("      <table border=\"1\">");
                  file.WriteLine("        <tr>");
                  file.WriteLine("          <th>" + UIResources.GetString("htmlValidationParameter") + "</th>");
                  file.WriteLine("          <th>" + UIResources.GetString("htmlResult") + "</th>");
                  file.WriteLine("        </tr>");

                  if (!readResult.ConcatenatedUID.Equals(""))
                  {
                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" +
                                   UIResources.GetString("lblConcatenatedUII") + "</td>");
                    file.WriteLine("          <td>" + System.Net.WebUtility.HtmlEncode(readResult.ConcatenatedUID) + "</td>");
                    file.WriteLine("        </tr>");
                  }
                  else if (!readResult.ValidationISO.Equals(""))
                  {
                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" +
                                   UIResources.GetString("lblVaISO") + "</td>");
                    file.WriteLine("          <td>" + System.Net.WebUtility.HtmlEncode(readResult.ValidationISO) + "</td>");
                    file.WriteLine("        </tr>");
                  }
                  else if (!readResult.ValidationMatchPattern.Equals(""))
                  {
                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" +
                                   UIResources.GetString("lblVaMatchPattern") + "</td>");
                    file.WriteLine("          <td>" + System.Net.WebUtility.HtmlEncode(readResult.ValidationMatchPattern) + "</td>");
                    file.WriteLine("        </tr>");
                  }

                  // An empty format header still gets a row, with both cells empty; a non-empty
                  // one is labelled.
                  if (readResult.FormatHeader.Equals(""))
                  {
                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td></td>");
                    file.WriteLine("          <td>" + System.Net.WebUtility.HtmlEncode(readResult.FormatHeader) + "</td>");
                    file.WriteLine("        </tr>");
                  }
                  else
                  {
                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" +
                                   UIResources.GetString("lblFormatHeader") + "</td>");
                    file.WriteLine("          <td>" + System.Net.WebUtility.HtmlEncode(readResult.FormatHeader) + "</td>");
                    file.WriteLine("        </tr>");
                  }

                  // The label cell is left empty when there are no data elements; the value cell
                  // is written either way.
                  if (readResult.DataElements.Length == 0)
                  {
                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td></td>");
                  }
                  else
                  {
                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" +
                                   UIResources.GetString("lblDataElements") + "</td>");
                  }

                  file.WriteLine("          <td>");
                  // Each element is HTML-encoded and followed by <br>, so elements A and B give
                  // the lines A<br> and B<br> inside one cell.
                  foreach (string de in readResult.DataElements)
                  {
                    file.WriteLine(System.Net.WebUtility.HtmlEncode(de) + "<br>");
                  }

                  file.WriteLine("</td>");
                  file.WriteLine("        </tr>");
                  file.WriteLine("      </table>");
                  file.WriteLine("    </center>");
                }
                else if (readResult.ValidationStatus == DataManResultAvailability.Invalid)
                {
                  //including table element
                  file.WriteLine("    <p align=\"center\"><u>" +
                                 UIResources.GetString("DataValidationPaneName") + "</u></p>");
                  file.WriteLine("    <p align=\"center\">");
                  file.WriteLine("  " + UIResources.GetString("Invalid") +
                                 "<br><br></p>");
                  file.WriteLine("    <center>");
                  file.WriteLine("      <table border=\"1\">");
                  file.WriteLine("        <tr>");
                  file.WriteLine("          <th>" + UIResources.GetString("htmlValidationParameter") + "</th>");
                  file.WriteLine("          <th>" + UIResources.GetString("htmlResult") + "</th>");
                  file.WriteLine("        </tr>");

                  file.WriteLine("        <tr>");
                  file.WriteLine("          <td>" + UIResources.GetString("lblVaErrorPos") +
                                 "</td>");
                  file.WriteLine("          <td>" +
                                 readResult.ValidationErrorPosition.ToString() + "</td>");
                  file.WriteLine("        </tr>");

                  file.WriteLine("        <tr>");
                  file.WriteLine("          <td>" + UIResources.GetString("lblVaErrorCode") +
                                 "</td>");
                  file.WriteLine("          <td>" + readResult.ValidationErrorCode.ToString() +
                                 "</td>");
                  file.WriteLine("        </tr>");

                  file.WriteLine("        <tr>");
                  file.WriteLine("          <td>" + UIResources.GetString("lblVaErrorString") +
                                 "</td>");
                  file.WriteLine("          <td>" + System.Net.WebUtility.HtmlEncode(readResult.ValidationErrorString) +
                                 "</td>");
                  file.WriteLine("        </tr>");

                  file.WriteLine("      </table>");
                  file.WriteLine("    </center>");
                }

                file.WriteLine("  </body>");
                file.WriteLine("</html>");
              }
              catch (Exception mareportEx)
              {
                Debug.print(this, 3, mareportEx);
              }
              finally
              {
                // Runs after success, caught errors and the early return alike, closing the report
                // and disposing the bitmap copy when they were created.
                if (file != null)
                  file.Close();
                if (image != null)
                  image.Dispose();
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Empties the six read-result slots; buffered images saved afterwards are named by slot number
    /// alone until new reads fill the slots.
    /// </summary>
    public void Clear()
    {
      for (int i = 0; i < mLast6ReadResults.Length; i++)
      {
        mLast6ReadResults[i] = null;
      }
    }

    /// <summary>
    /// Handles one read result under writerSyncObj: files it in its image slot, writes a text-only
    /// report when the result has quality or validation data and Save is checked, and finally
    /// stores it in mLastCode for the snapshot handler. The report's base name goes into
    /// mLastFileName so the snapshot handler can rewrite the same file.
    /// </summary>
    private void mManager_CodeReadArrived(Object sender, SetupToolBusinessLayer.CodeReadEventArgs e)
    {
      lock (writerSyncObj)
      {
        DataManReadResult readResult = e.Result;
        // ImageSlot -1 leaves the result out of the array; any other value indexes the six-entry
        // array, so it must be 0 to 5.
        if (readResult != null && readResult.ImageSlot != -1)
        {
          mLast6ReadResults[readResult.ImageSlot] = readResult;
        }

        if (readResult != null)
        {
          if (readResult.CodeQualityStatus != DataManResultAvailability.NotAvailable
              || readResult.ValidationStatus != DataManResultAvailability.NotAvailable)
          {
            if (this.checkBoxSaveCodeQuality.Checked)
            {
              StreamWriter file = null;
              try
              {
                String folderPath = this.textBoxSaveCodeQualityPath.Text;
                if (!Directory.Exists(folderPath))
                {
                  // mLastCode is set before this return because the assignment at the end of the
                  // method would otherwise be skipped.
                  mLastCode = e.Result;
                  return;
                }

                // Base name: folder, separator, optional prefix, then the part chosen by the
                // filename structure below.
                String fileNameStart = folderPath + Path.DirectorySeparatorChar;

                if (checkBoxSaveCodeQualityPrefix.Checked == true)
                {
                  fileNameStart += this.textBoxSaveCodeQualityPrefix.Text;
                }

                //File naming
                DateTime timeStamp = System.DateTime.Now;
                // Index 1 appends the decoded text with \ / : * ? " < > | removed and cut to 64
                // characters. Code AB:C/12 becomes ABC12, giving <folder>\<prefix>ABC12; a later
                // read of the same code writes over that report.
                if (comboBoxCQFilenameStructure.SelectedIndex == 1) //Code
                {
                  string newString = readResult.CodeString;
                  Regex removeNotAllowedCharacters = new Regex("[\\\\/:\\*\\?\"<>\\|]");
                  newString = removeNotAllowedCharacters.Replace(newString, "");
                  if (newString.Length > 64) //A decoded value can be up to 512 characters, for the file name we need to truncate
                    newString = newString.Substring(0, 64);
                  fileNameStart += newString;
                }
                else if (comboBoxCQFilenameStructure.SelectedIndex == 2) //Code + counter
                {
                  // Index 2 cleans and cuts the code the same way, then counts up from 1 until no
                  // <base><code>_<n>.html exists. If X_1.html and X_2.html are present, the name
                  // becomes X_3. Only .html files are checked.
                  int i = 1;
                  string newString = readResult.CodeString;
                  Regex removeNotAllowedCharacters = new Regex("[\\\\/:\\*\\?\"<>\\|]");
                  newString = removeNotAllowedCharacters.Replace(newString, "");
                  if (newString.Length > 64) //A decoded value can be up to 512 characters, for the file name we need to truncate
                    newString = newString.Substring(0, 64);
                  while (File.Exists(fileNameStart + newString + "_" + i.ToString() + ".html"))
                  {
                    i++;
                  }
                  fileNameStart = fileNameStart + newString + "_" + i.ToString();
                }
                else
                {
                  // Index 0, and -1 when nothing is selected, use the local timestamp with
                  // milliseconds.
                  fileNameStart += timeStamp.ToString("yyyy-MM-dd_HH-mm-ss-fff");
                }
                // Stored without extension; the snapshot handler appends .img and .html to it.
                mLastFileName = fileNameStart;

                // First version of the report, without image or doctype; the snapshot handler may
                // overwrite it.
                file = new StreamWriter(fileNameStart + ".html", false, System.Text.Encoding.UTF8);

                file.WriteLine("<html>");
                file.WriteLine("  <head>");
                file.WriteLine("    <title>" + UIResources.GetString("htmlTitle") + "</title>");
                file.WriteLine("  </head>");
                file.WriteLine("  <body bgcolor=\"#eeeeff\" text=\"000000\">");
                file.WriteLine("    <h2 align=\"center\">" + UIResources.GetString("htmlTitle") + "</h2>");
                file.WriteLine("    <br><br>");

                string copyCodeString = readResult.CodeString;
                copyCodeString = copyCodeString.Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;")
                                               .Replace(" ", "&nbsp;");

                // Prints timeStamp, the local time this report was named, not the reader's
                // TimeStamp.
                file.WriteLine("    <p align=\"center\">" +
                               UIResources.GetString("lblData") + " " + copyCodeString +
                               "<br>" +
                               UIResources.GetString("lblTimeStamp") + " " +
                               timeStamp.ToString() + "<br>" +
                               UIResources.GetString("htmlSymbology") + " " + readResult.Symbology +
                               "</p>");
                file.WriteLine("    <p align=\"center\"><u>" +
                               UIResources.GetString("htmlQualityMetrics") +
                               "</u></p>");

                // Same five-way choice of quality data as in the snapshot report; all null leaves
                // out the table.
                CodeQualityMainData maindata = readResult.CodeQualityContractCompliantVerification;
                if (readResult.CodeQualityContractCompliantVerification != null)
                {
                  maindata = readResult.CodeQualityContractCompliantVerification;
                }
                else if (readResult.CodeQualityMarkQualityAssessment != null)
                {
                  maindata = readResult.CodeQualityMarkQualityAssessment;
                }
                else if (readResult.CodeQualityProcessControlMetrics != null)
                {
                  maindata = readResult.CodeQualityProcessControlMetrics;
                }
                else if (readResult.CodeQualityCalibrateSystem != null)
                {
                  maindata = readResult.CodeQualityCalibrateSystem;
                }
                else if (readResult.CodeQualityCustom != null)
                {
                  maindata = readResult.CodeQualityCustom;
                }

                file.WriteLine("    <p align=\"center\">");
                if (maindata != null && maindata.Mode != null)
                {
                  file.WriteLine(maindata.Mode);
                }
                if (maindata != null && maindata.Method != null)
                {
                  file.WriteLine("  " + maindata.Method);
                }
                // As in the snapshot report, statuses other than Valid and Invalid add no caption
                // line.
                if (readResult.CodeQualityStatus == DataManResultAvailability.Valid)
                {
                  file.WriteLine("  " + UIResources.GetString("Valid") +
                                 "<br><br>");
                }
                else if (readResult.CodeQualityStatus == DataManResultAvailability.Invalid)
                {
                  file.WriteLine("  " + UIResources.GetString("Invalid") +
                                 "<br><br></p>");
                }

                // The grade paragraph needs a non-empty AimDpmGrade, as in the snapshot report.
                if (maindata != null && maindata.AimDpmGrade != null && !maindata.AimDpmGrade.Equals(""))
                {
                  file.WriteLine("    <br><p align=\"center\">" + maindata.AimDpmGrade +
                                 "<br><br></p>");
                }

                // The table is written only when one of the five quality data sets was found.
                if (maindata != null)
                {
                  //including table element
                  file.WriteLine("    <center>");
                  file.WriteLine("      <table border=\"1\">");
                  file.WriteLine("        <tr>");
                  file.WriteLine("          <th>" + UIResources.GetString("htmlQualityParameter") + "</th>");
                  file.WriteLine("          <th>" + UIResources.GetString("htmlResult") + "</th>");
                  file.WriteLine("          <th>" + UIResources.GetString("htmlGrade") + "</th>");
                  file.WriteLine("        </tr>");

                  // Row sets per Method match the snapshot report: the "15415" suffix, the two
                  // AS9132 methods, or the general set.
                  if (maindata.Method.Trim().EndsWith("15415"))
                  {
                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" + UIResources.GetString("lblSymbolGrade") +
                                   "</td>");
                    file.WriteLine("          <td></td>");
                    file.WriteLine("          <td>" + maindata.SymbolGrade + "</td>");
                    file.WriteLine("        </tr>");

                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" + UIResources.GetString("lbl15415M") +
                                   "</td>");
                    file.WriteLine("          <td></td>");
                    file.WriteLine("          <td>" + maindata.Modulation + "</td>");
                    file.WriteLine("        </tr>");

                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" + UIResources.GetString("lblfpd") +
                                   "</td>");
                    file.WriteLine("          <td></td>");
                    file.WriteLine("          <td>" + maindata.Fpd + "</td>");
                    file.WriteLine("        </tr>");

                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" + UIResources.GetString("lblRd") + "</td>");
                    file.WriteLine("          <td></td>");
                    file.WriteLine("          <td>" + maindata.Rd + "</td>");
                    file.WriteLine("        </tr>");

                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" + UIResources.GetString("lbl15415SC") +
                                   "</td>");
                    file.WriteLine("          <td>" + maindata.SymbolContrast.Value + "</td>");
                    file.WriteLine("          <td>" + maindata.SymbolContrast.Grade + "</td>");
                    file.WriteLine("        </tr>");

                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" + UIResources.GetString("lblAxialNonUnifomity") + "</td>");
                    file.WriteLine("          <td>" + maindata.AxialNonUniformity.Value + "</td>");
                    file.WriteLine("          <td>" + maindata.AxialNonUniformity.Grade + "</td>");
                    file.WriteLine("        </tr>");

                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" + UIResources.GetString("lblUnusedErrorCorrection") +
                                   "</td>");
                    file.WriteLine("          <td>" + maindata.UnusedErrorCorrection.Value +
                                   "</td>");
                    file.WriteLine("          <td>" + maindata.UnusedErrorCorrection.Grade +
                                   "</td>");
                    file.WriteLine("        </tr>");

                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" + UIResources.GetString("lblGridNonUniformity") +
                                   "</td>");
                    file.WriteLine("          <td>" + maindata.GridNonUniformity.Value +
                                   "</td>");
                    file.WriteLine("          <td>" + maindata.GridNonUniformity.Grade +
                                   "</td>");
                    file.WriteLine("        </tr>");

                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" + UIResources.GetString("ve_extrfg") + "</td>");
                    file.WriteLine("          <td>" + maindata.ExtremeReflectance + "</td>");
                    file.WriteLine("        </tr>");
                  }
                  else if (maindata.Method.Trim().Equals("AS9132-LaserEtch"))
                  {
                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" + UIResources.GetString("lblLEDA") + "</td>");
                    file.WriteLine("          <td>" + maindata.AngleOfDistortion.Value + "</td>");
                    file.WriteLine("          <td>" + maindata.AngleOfDistortion.Grade + "</td>");
                    file.WriteLine("        </tr>");

                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" + UIResources.GetString("lblLECC") + "</td>");
                    file.WriteLine("          <td>" + maindata.SymbolContrast.Value + "</td>");
                    file.WriteLine("          <td>" + maindata.SymbolContrast.Grade + "</td>");
                    file.WriteLine("        </tr>");

                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" + UIResources.GetString("lblLECFH") + "</td>");
                    file.WriteLine("          <td>" + maindata.CellFillX.Value + "</td>");
                    file.WriteLine("          <td>" + maindata.CellFillX.Grade + "</td>");
                    file.WriteLine("        </tr>");

                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" + UIResources.GetString("lblLECFV") + "</td>");
                    file.WriteLine("          <td>" + maindata.CellFillY.Value + "</td>");
                    file.WriteLine("          <td>" + maindata.CellFillY.Grade + "</td>");
                    file.WriteLine("        </tr>");
                  }
                  else if (maindata.Method.Trim().Equals("AS9132-Dotpeen"))
                  {
                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" + UIResources.GetString("lblDPDA") + "</td>");
                    file.WriteLine("          <td>" + maindata.AngleOfDistortion.Value + "</td>");
                    file.WriteLine("          <td>" + maindata.AngleOfDistortion.Grade + "</td>");
                    file.WriteLine("        </tr>");

                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" + UIResources.GetString("lblDPSOF") + "</td>");
                    file.WriteLine("          <td>" + maindata.SizeOvalityFailed.Value + "</td>");
                    file.WriteLine("          <td>" + maindata.SizeOvalityFailed.Grade + "</td>");
                    file.WriteLine("        </tr>");

                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" + UIResources.GetString("lblDPPF") + "</td>");
                    file.WriteLine("          <td>" + maindata.PositionFailed.Value + "</td>");
                    file.WriteLine("          <td>" + maindata.PositionFailed.Grade + "</td>");
                    file.WriteLine("        </tr>");
                  }
                  else
                  {
                    // General set for every method not matched above, with the same rows as the
                    // snapshot report's general set.
                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" + UIResources.GetString("lblSymbolGrade") +
                                   "</td>");
                    file.WriteLine("          <td></td>");
                    file.WriteLine("          <td>" + maindata.SymbolGrade + "</td>");
                    file.WriteLine("        </tr>");

                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" + UIResources.GetString("lblModulation") +
                                   "</td>");
                    file.WriteLine("          <td></td>");
                    file.WriteLine("          <td>" + maindata.Modulation + "</td>");
                    file.WriteLine("        </tr>");

                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" + UIResources.GetString("lblfpd") +
                                   "</td>");
                    file.WriteLine("          <td></td>");
                    file.WriteLine("          <td>" + maindata.Fpd + "</td>");
                    file.WriteLine("        </tr>");

                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" + UIResources.GetString("lblRd") + "</td>");
                    file.WriteLine("          <td></td>");
                    file.WriteLine("          <td>" + maindata.Rd + "</td>");
                    file.WriteLine("        </tr>");

                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" + UIResources.GetString("lblLMin") + "</td>");
                    file.WriteLine("          <td>" + maindata.LMin.Value + "</td>");
                    file.WriteLine("          <td>" + maindata.LMin.Grade + "</td>");
                    file.WriteLine("        </tr>");

                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" + UIResources.GetString("lblSymbolContrast") + "</td>");
                    file.WriteLine("          <td>" + maindata.SymbolContrast.Value + "</td>");
                    file.WriteLine("          <td>" + maindata.SymbolContrast.Grade + "</td>");
                    file.WriteLine("        </tr>");

                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" + UIResources.GetString("lblAxialNonUnifomity") + "</td>");
                    file.WriteLine("          <td>" + maindata.AxialNonUniformity.Value + "</td>");
                    file.WriteLine("          <td>" + maindata.AxialNonUniformity.Grade + "</td>");
                    file.WriteLine("        </tr>");

                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" + UIResources.GetString("lblUnusedErrorCorrection") +
                                   "</td>");
                    file.WriteLine("          <td>" + maindata.UnusedErrorCorrection.Value +
                                   "</td>");
                    file.WriteLine("          <td>" + maindata.UnusedErrorCorrection.Grade +
                                   "</td>");
                    file.WriteLine("        </tr>");

                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" + UIResources.GetString("lblGridNonUniformity") +
                                   "</td>");
                    file.WriteLine("          <td>" + maindata.GridNonUniformity.Value +
                                   "</td>");
                    file.WriteLine("          <td>" + maindata.GridNonUniformity.Grade +
                                   "</td>");
                    file.WriteLine("        </tr>");
                  }

                  // Print growth needs all four value and unit strings non-empty.
                  if (maindata.PrintGrowthHorizontal.Value != null
                      && maindata.PrintGrowthHorizontal.Value != ""
                      && maindata.PrintGrowthHorizontal.Units != null
                      && maindata.PrintGrowthHorizontal.Units != ""
                      && maindata.PrintGrowthVertical.Value != null
                      && maindata.PrintGrowthVertical.Value != ""
                      && maindata.PrintGrowthVertical.Units != null
                      && maindata.PrintGrowthVertical.Units != "")
                  {
                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" + UIResources.GetString("lblPrintGrowthHorizontal") +
                                   "</td>");
                    file.WriteLine("          <td>" + maindata.PrintGrowthHorizontal.Value + " " +
                                   maindata.PrintGrowthHorizontal.Units + "</td>");
                    file.WriteLine("          <td></td>");
                    file.WriteLine("        </tr>");

                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" + UIResources.GetString("lblPrintGrowthVertical") +
                                   "</td>");
                    file.WriteLine("          <td>" + maindata.PrintGrowthVertical.Value + " " +
                                   maindata.PrintGrowthVertical.Units + "</td>");
                    file.WriteLine("          <td></td>");
                    file.WriteLine("        </tr>");
                  }

                  file.WriteLine("      </table>");
                  file.WriteLine("    </center>");
                }

                // Supplementals table, written the same way as in the snapshot report.
                CodeQualitySupplemental supplementals = readResult.CodeQualitySupplementals;
                if (supplementals != null)
                {
                  //including table element
                  file.WriteLine("    <p align=\"center\">" +
                                 UIResources.GetString("lblSupplementals") +
                                 "<br><br></p>");
                  file.WriteLine("    <center>");
                  file.WriteLine("      <table border=\"1\">");
                  file.WriteLine("        <tr>");
                  file.WriteLine("          <th>" + UIResources.GetString("htmlQualityParameter") + "</th>");
                  file.WriteLine("          <th>" + UIResources.GetString("htmlResult") + "</th>");
                  file.WriteLine("          <th>" + UIResources.GetString("htmlGrade") + "</th>");
                  file.WriteLine("        </tr>");

                  file.WriteLine("        <tr>");
                  file.WriteLine("          <td>" + UIResources.GetString("lblBackgroundUniformity") +
                                 "</td>");
                  file.WriteLine("          <td>" + supplementals.BackgroundUniformity.Value +
                                 "</td>");
                  file.WriteLine("          <td>" + supplementals.BackgroundUniformity.Grade +
                                 "</td>");
                  file.WriteLine("        </tr>");

                  file.WriteLine("        <tr>");
                  file.WriteLine("          <td>" + UIResources.GetString("lblSymbolSeparability") +
                                 "</td>");
                  file.WriteLine("          <td>" + supplementals.SymbolSeparability.Value +
                                 "</td>");
                  file.WriteLine("          <td>" + supplementals.SymbolSeparability.Grade +
                                 "</td>");
                  file.WriteLine("        </tr>");

                  file.WriteLine("        <tr>");
                  file.WriteLine("          <td>" + UIResources.GetString("lblModuleSeparability") +
                                 "</td>");
                  file.WriteLine("          <td>" + supplementals.ModuleSeparability.Value +
                                 "</td>");
                  file.WriteLine("          <td>" + supplementals.ModuleSeparability.Grade +
                                 "</td>");
                  file.WriteLine("        </tr>");

                  file.WriteLine("        <tr>");
                  file.WriteLine("          <td>" + UIResources.GetString("lblFinderPatternContinuous") +
                                 "</td>");
                  file.WriteLine("          <td>" + supplementals.FinderPatternContinuous.Value +
                                 "</td>");
                  file.WriteLine("          <td>" + supplementals.FinderPatternContinuous.Grade +
                                 "</td>");
                  file.WriteLine("        </tr>");

                  file.WriteLine("        <tr>");
                  file.WriteLine("          <td>" + UIResources.GetString("lblFinderPatternDotMatrix") +
                                 "</td>");
                  file.WriteLine("          <td>" + supplementals.FinderPatternDotMatrix.Value +
                                 "</td>");
                  file.WriteLine("          <td>" + supplementals.FinderPatternDotMatrix.Grade +
                                 "</td>");
                  file.WriteLine("        </tr>");

                  file.WriteLine("        <tr>");
                  file.WriteLine("          <td>" + UIResources.GetString("lblImageSharpness") +
                                 "</td>");
                  file.WriteLine("          <td>" + supplementals.ImageSharpness.Value + "</td>");
                  file.WriteLine("          <td>" + supplementals.ImageSharpness.Grade + "</td>");
                  file.WriteLine("        </tr>");

                  file.WriteLine("      </table>");
                  file.WriteLine("    </center>");
                }

                // Validation section identical to the snapshot report's: identifiers, header,
                // elements and error strings are HTML-encoded, while the decoded text above has
                // only <, >, quotes and spaces replaced.
                if (readResult.ValidationStatus == DataManResultAvailability.Valid)
                {
                  //including table element
                  file.WriteLine("    <p align=\"center\"><u>" +
                                 UIResources.GetString("DataValidationPaneName") + "</u></p>");
                  file.WriteLine("    <p align=\"center\">");
                  file.WriteLine("  " + UIResources.GetString("Valid") + "<br><br></p>");
                  file.WriteLine("    <center>");
                  file.WriteLine("      <table border=\"1\">");
                  file.WriteLine("        <tr>");
                  file.WriteLine("          <th>" + UIResources.GetString("htmlValidationParameter") + "</th>");
                  file.WriteLine("          <th>" + UIResources.GetString("htmlResult") + "</th>");
                  file.WriteLine("        </tr>");

                  // Only the first non-empty identifier gets a row.
                  if (!readResult.ConcatenatedUID.Equals(""))
                  {
                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" +
                                   UIResources.GetString("lblConcatenatedUII") + "</td>");
                    file.WriteLine("          <td>" + System.Net.WebUtility.HtmlEncode(readResult.ConcatenatedUID) + "</td>");
                    file.WriteLine("        </tr>");
                  }
                  else if (!readResult.ValidationISO.Equals(""))
                  {
                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" +
                                   UIResources.GetString("lblVaISO") + "</td>");
                    file.WriteLine("          <td>" + System.Net.WebUtility.HtmlEncode(readResult.ValidationISO) + "</td>");
                    file.WriteLine("        </tr>");
                  }
                  else if (!readResult.ValidationMatchPattern.Equals(""))
                  {
                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" +
                                   UIResources.GetString("lblVaMatchPattern") + "</td>");
                    file.WriteLine("          <td>" + System.Net.WebUtility.HtmlEncode(readResult.ValidationMatchPattern) + "</td>");
                    file.WriteLine("        </tr>");
                  }

                  if (readResult.FormatHeader.Equals(""))
                  {
                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td></td>");
                    file.WriteLine("          <td>" + System.Net.WebUtility.HtmlEncode(readResult.FormatHeader) + "</td>");
                    file.WriteLine("        </tr>");
                  }
                  else
                  {
                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" +
                                   UIResources.GetString("lblFormatHeader") + "</td>");
                    file.WriteLine("          <td>" + System.Net.WebUtility.HtmlEncode(readResult.FormatHeader) + "</td>");
                    file.WriteLine("        </tr>");
                  }

                  // An empty DataElements array gives an unlabelled row with an empty value cell.
                  if (readResult.DataElements.Length == 0)
                  {
                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td></td>");
                  }
                  else
                  {
                    file.WriteLine("        <tr>");
                    file.WriteLine("          <td>" +
                                   UIResources.GetString("lblDataElements") + "</td>");
                  }

                  file.WriteLine("          <td>");
                  foreach (string de in readResult.DataElements)
                  {
                    file.WriteLine(System.Net.WebUtility.HtmlEncode(de) + "<br>");
                  }

                  file.WriteLine("</td>");
                  file.WriteLine("        </tr>");
                  file.WriteLine("      </table>");
                  file.WriteLine("    </center>");
                }
                else if (readResult.ValidationStatus == DataManResultAvailability.Invalid)
                {
                  //including table element
                  file.WriteLine("    <p align=\"center\"><u>" +
                                 UIResources.GetString("DataValidationPaneName") + "</u></p>");
                  file.WriteLine("    <p align=\"center\">");
                  file.WriteLine("  " + UIResources.GetString("Invalid") +
                                 "<br><br></p>");
                  file.WriteLine("    <center>");
                  file.WriteLine("      <table border=\"1\">");
                  file.WriteLine("        <tr>");
                  file.WriteLine("          <th>" + UIResources.GetString("htmlValidationParameter") + "</th>");
                  file.WriteLine("          <th>" + UIResources.GetString("htmlResult") + "</th>");
                  file.WriteLine("        </tr>");

                  // Position and code are written with ToString; only the error string is
                  // HTML-encoded.
                  file.WriteLine("        <tr>");
                  file.WriteLine("          <td>" + UIResources.GetString("lblVaErrorPos") +
                                 "</td>");
                  file.WriteLine("          <td>" +
                                 readResult.ValidationErrorPosition.ToString() + "</td>");
                  file.WriteLine("        </tr>");

                  file.WriteLine("        <tr>");
                  file.WriteLine("          <td>" + UIResources.GetString("lblVaErrorCode") +
                                 "</td>");
                  file.WriteLine("          <td>" + readResult.ValidationErrorCode.ToString() +
                                 "</td>");
                  file.WriteLine("        </tr>");

                  file.WriteLine("        <tr>");
                  file.WriteLine("          <td>" + UIResources.GetString("lblVaErrorString") +
                                 "</td>");
                  file.WriteLine("          <td>" + System.Net.WebUtility.HtmlEncode(readResult.ValidationErrorString) +
                                 "</td>");
                  file.WriteLine("        </tr>");

                  file.WriteLine("      </table>");
                  file.WriteLine("    </center>");
                }

                file.WriteLine("  </body>");
                file.WriteLine("</html>");
              }
              catch (Exception codeQualityException)
              {
                Debug.print(this, 3, codeQualityException);
              }
              finally
              {
                // Closes the report whether or not writing completed.
                if (file != null)
                  file.Close();
              }
            }
          }
        }
        // Stored after the report so the next snapshot pairs with this read; a null result is
        // stored too, and the snapshot handler then skips all three steps.
        mLastCode = e.Result;
      }
    }

    /// <summary>
    /// Opens a folder picker starting at the current path; only OK changes the text box, so Cancel
    /// keeps the old path.
    /// </summary>
    private void buttonSelect_Click(object sender, EventArgs e)
    {
      FolderBrowserDialog dialog = new FolderBrowserDialog();
      dialog.SelectedPath = this.textBoxSaveDecodedImagesPath.Text;
      DialogResult result = dialog.ShowDialog();
      if (result == DialogResult.OK)
      {
        this.textBoxSaveDecodedImagesPath.Text = dialog.SelectedPath;
      }
    }

    /// <summary>
    /// Return validates the typed path the same way leaving the box does.
    /// </summary>
    private void textBoxSaveDecodedImagesPath_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      if (e.KeyCode == System.Windows.Forms.Keys.Return)
      {
        CheckPath();
      }
    }

    /// <summary>
    /// Clears the decoded-images path when it names no existing folder. An empty box then makes the
    /// snapshot handler return before saving, since Directory.Exists returns false for an empty
    /// string.
    /// </summary>
    private void CheckPath()
    {
      if (!Directory.Exists(textBoxSaveDecodedImagesPath.Text))
      {
        textBoxSaveDecodedImagesPath.Clear();
      }
    }

    private void textBoxSaveDecodedImagesPath_Leave(object sender, EventArgs e)
    {
      CheckPath();
    }

    /// <summary>
    /// Folder picker for the report folder; Cancel leaves the path unchanged.
    /// </summary>
    private void buttonSelectCodeQualityPath_Click(object sender, EventArgs e)
    {
      FolderBrowserDialog dialog = new FolderBrowserDialog();
      dialog.SelectedPath = this.textBoxSaveCodeQualityPath.Text;
      DialogResult result = dialog.ShowDialog();
      if (result == DialogResult.OK)
      {
        this.textBoxSaveCodeQualityPath.Text = dialog.SelectedPath;
      }
    }

    /// <summary>
    /// Base name of the newest report, set by the code-read handler and read by the snapshot
    /// handler, both under writerSyncObj. It starts empty and keeps its old value when a code read
    /// writes no report.
    /// </summary>
    private string mLastFileName = "";

    /// <summary>
    /// Most recent read result; it starts as a non-null result built from NotAvailable and empty
    /// values, and each code read replaces it.
    /// </summary>
    private DataManReadResult mLastCode = new DataManReadResult(DataManResultAvailability.NotAvailable, null, "", 0, 0, "", DateTime.Now);

    /// <summary>
    /// Lock shared by the code-read and snapshot handlers, so a snapshot never sees mLastCode and
    /// mLastFileName partly updated.
    /// </summary>
    private object writerSyncObj = new object();

    /// <summary>
    /// Latest result per image slot, filled by slot number in the code-read handler and read by
    /// image number in the buffered-image handler; six entries cover slots 0 to 5.
    /// </summary>
    private DataManReadResult[] mLast6ReadResults = new DataManReadResult[6];

    /// <summary>
    /// The getter returns true whatever was last assigned; the setter passes each value to the base
    /// class.
    /// </summary>
    public override bool Active
    {
      get { return true; }
      set
      {
        if (value == true)
        {
          base.Active = value;
        }
        else
        {
          base.Active = value;
        }

      }
    }

    /// <summary>
    /// Draws one SVG overlay group onto the report image. Coordinates are scaled from SVG units to
    /// pixels: for a 1280-pixel-wide image and an SVG width of 640, scaleWidth is 2, so a line
    /// starting at X 100 is drawn from pixel 200. Subgroups are drawn recursively with the same
    /// scale and Graphics.
    /// </summary>
    private void PaintGroups(SvgGroup group, Graphics graphics, SvgData data, Image image)
    {
      Color myColor = Color.LawnGreen;

      if (data != null)
      {
        float scaleHeight = (float)image.Height / (float)data.SvgHeight;
        float scaleWidth = (float)image.Width / (float)data.SvgWidth;

        // The stroke is an RGB integer split into bytes: 0xFF8000 gives red 255, green 128, blue
        // 0, and bits above the low 24 are ignored.
        int red   = (group.Stroke & 0xff0000) >> 16;
        int green = (group.Stroke & 0x00ff00) >> 8;
        int blue  = (group.Stroke & 0x0000ff);
        myColor = Color.FromArgb(red, green, blue);
        Pen pen = new Pen(myColor);
        foreach (SvgLine line in group.Lines)
        {
          // Scaled coordinates are truncated to whole pixels by the int cast.
          Point p1 = new Point((int)(line.X1 * scaleWidth), (int)(line.Y1 * scaleHeight));
          Point p2 = new Point((int)(line.X2 * scaleWidth), (int)(line.Y2 * scaleHeight));
          graphics.DrawLine(pen, p1, p2);
        }

        float x, y,  size;
        string family, text;
        Font font;
        Brush brush;
        foreach (SvgText svgText in group.Texts)
        {
          x = svgText.X * scaleWidth;
          y = svgText.Y * scaleHeight;
          // Font size is scaled by the height factor only, so text follows vertical stretching.
          size = svgText.Size * scaleHeight;
          family = svgText.Family;
          text = svgText.Text;
          font = new Font(family, size);
          // Text is drawn in the group's stroke color, the same as its lines.
          brush = new SolidBrush(myColor);
          graphics.DrawString(text, font, brush, x, y);
        }

        foreach (SvgGroup subGroup in group.SubGroups)
        {
          PaintGroups(subGroup, graphics, data, image);
        }
      }
    }

    /// <summary>
    /// Any change to the licences parameter makes the code-quality section visible.
    /// </summary>
    private void enabledLicensesParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
    {
      new Regex(@"HHMQA|HHVerification");
      panelCodeQuality.Visible = true;
    }

    /// <summary>
    /// Saves a buffered image to the buffered folder whenever that folder exists; there is no
    /// enable checkbox and no lock here. The name uses the timestamp of the read stored in the same
    /// slot, or just the slot number when the slot is empty.
    /// </summary>
    private void mManager_BufferedImageArrived(Object sender, BufferedImageEventArgs e)
    {
      if (e.Image != null)
      {
        try
        {
          Image tmpImage = e.Image;

          String folderPath = this.textBoxSaveBufferedImagesPath.Text;
          if (!System.IO.Directory.Exists(folderPath))
          {
            return;
          }
          String path = folderPath + Path.DirectorySeparatorChar;

          if (this.checkBoxSaveBufferedImagesPrefix.Checked == true)
          {
            path += this.textBoxSaveBufferedImagesPrefix.Text;
          }

          // e.Num indexes the six slots; a value outside 0 to 5 throws inside the try and is
          // logged.
          if (mLast6ReadResults[e.Num] != null)
          {
            // With prefix B_ and slot 2 filled, the name is B_ plus the read's 23-character
            // timestamp plus _slot2; with slot 2 empty it is B_2. The extension is added below.
            path += mLast6ReadResults[e.Num].TimeStamp.ToString("yyyy-MM-dd_HH-mm-ss-fff")
                    + "_slot" + e.Num.ToString();
          }
          else
          {
            path += e.Num.ToString();
          }

          if (tmpImage.RawFormat.Guid == System.Drawing.Imaging.ImageFormat.Jpeg.Guid)
          {
            path += ".jpg";
          }
          else if (tmpImage.RawFormat.Guid == System.Drawing.Imaging.ImageFormat.Bmp.Guid)
          {
            path += ".bmp";
          }
          else
          {
            path += ".img";
          }
          tmpImage.Save(path);
        }
        catch (Exception snapshotEx)
        {
          Debug.print(this, 3, snapshotEx);
        }
      }
    }

    /// <summary>
    /// Return clears the report path when its folder is missing, so both report writers skip
    /// writing.
    /// </summary>
    private void textBoxSaveCodeQualityPath_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      if (e.KeyCode == System.Windows.Forms.Keys.Return)
      {
        if (!Directory.Exists(textBoxSaveCodeQualityPath.Text))
        {
          textBoxSaveCodeQualityPath.Clear();
        }
      }
    }

    /// <summary>
    /// Same folder check when focus leaves the report path box.
    /// </summary>
    private void textBoxSaveCodeQualityPath_Leave(object sender, EventArgs e)
    {
      if (!Directory.Exists(textBoxSaveCodeQualityPath.Text))
      {
        textBoxSaveCodeQualityPath.Clear();
      }
    }

    /// <summary>
    /// Each prefix box strips characters that are not allowed in file names as the user types.
    /// </summary>
    private void textBoxSaveDecodedImagesPrefix_TextChanged(object sender, EventArgs e)
    {
      ValidatePrefixTextbox(textBoxSaveDecodedImagesPrefix);

    }

    private void textBoxSaveCodeQualityPrefix_TextChanged(object sender, EventArgs e)
    {
      ValidatePrefixTextbox(textBoxSaveCodeQualityPrefix);
    }

    private void textBoxSaveFailedImagesPrefix_TextChanged(object sender, EventArgs e)
    {
      ValidatePrefixTextbox(textBoxSaveFailedImagesPrefix);
    }

    /// <summary>
    /// Return clears a failed-images path whose folder is missing, which makes the failed-image
    /// step return early.
    /// </summary>
    private void textBoxSaveFailedImagesPath_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      if (e.KeyCode == System.Windows.Forms.Keys.Return)
      {
        if (!Directory.Exists(textBoxSaveFailedImagesPath.Text))
        {
          textBoxSaveFailedImagesPath.Clear();
        }
      }
    }

    /// <summary>
    /// Same folder check when focus leaves the failed-images path box.
    /// </summary>
    private void textBoxSaveFailedImagesPath_Leave(object sender, EventArgs e)
    {
      if (!Directory.Exists(textBoxSaveFailedImagesPath.Text))
      {
        textBoxSaveFailedImagesPath.Clear();
      }
    }

    /// <summary>
    /// Same check for the buffered-images path; an empty path stops all buffered saves.
    /// </summary>
    private void textBoxSaveBufferedImagesPath_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      if (e.KeyCode == System.Windows.Forms.Keys.Return)
      {
        if (!Directory.Exists(textBoxSaveBufferedImagesPath.Text))
        {
          textBoxSaveBufferedImagesPath.Clear();
        }
      }
    }

    /// <summary>
    /// Same folder check when focus leaves the buffered-images path box.
    /// </summary>
    private void textBoxSaveBufferedImagesPath_Leave(object sender, EventArgs e)
    {
      if (!Directory.Exists(textBoxSaveBufferedImagesPath.Text))
      {
        textBoxSaveBufferedImagesPath.Clear();
      }
    }

    /// <summary>
    /// Folder picker for failed images; Cancel leaves the path unchanged.
    /// </summary>
    private void buttonSelectFailedImagesPath_Click(object sender, EventArgs e)
    {
      FolderBrowserDialog dialog = new FolderBrowserDialog();
      dialog.SelectedPath = this.textBoxSaveFailedImagesPath.Text;
      DialogResult result = dialog.ShowDialog();
      if (result == DialogResult.OK)
      {
        this.textBoxSaveFailedImagesPath.Text = dialog.SelectedPath;
      }
    }

    /// <summary>
    /// Folder picker for buffered images; Cancel leaves the path unchanged.
    /// </summary>
    private void buttonSelectBufferedImagesPath_Click(object sender, EventArgs e)
    {
      FolderBrowserDialog dialog = new FolderBrowserDialog();
      dialog.SelectedPath = this.textBoxSaveBufferedImagesPath.Text;
      DialogResult result = dialog.ShowDialog();
      if (result == DialogResult.OK)
      {
        this.textBoxSaveBufferedImagesPath.Text = dialog.SelectedPath;
      }
    }

    private void textBoxSaveBufferedImagesPrefix_TextChanged(object sender, EventArgs e)
    {
      ValidatePrefixTextbox(textBoxSaveBufferedImagesPrefix);
    }

    /// <summary>
    /// Removes \ / : * ? " &lt; &gt; | from the box and puts the caret back at its old index.
    /// Setting Text can raise TextChanged again, but that pass finds nothing left to remove, so it
    /// ends there. Typing ? after ab leaves ab.
    /// </summary>
    private void ValidatePrefixTextbox(TextBox box)
    {
      int pos = box.SelectionStart;

      Regex removeNotAllowedCharacters = new Regex("[\\\\/:\\*\\?\"<>\\|]");
      box.Text = removeNotAllowedCharacters.Replace(box.Text, "");

      // Restoring the caret matters because assigning Text moves it to the start of the box.
      if (pos != -1)
        box.SelectionStart = pos;
    }
  }
}
