/*
 * Implements a results pane that shows decoded reads arriving from a manager object. Each read is
 * inserted at the top of a two-column grid, newest first and capped at 100 rows, while parallel
 * lists keep the full result, a second result object and an optional image snapshot in
 * oldest-first order. Assigning the Manager property subscribes to read, snapshot and progress
 * events and runs Init, which looks up device parameters by path, shows or hides the setup, learn,
 * brightness, transfer-image and live-display controls, and wires their change handlers; UnInit
 * and Dispose remove those handlers again. Selecting a grid row maps it back to list indices and
 * redisplays that read's text, time and stored image in a zoomable viewer. Checkbox and button
 * handlers write device parameters, and parameter change handlers update the controls in return.
 * Clearing the history is deferred while the pane is hidden.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Diagnostics;
using System.Windows.Forms;
using System.Data;

using Cognex.GalnoRia.DataMan.Business.SetupToolBusinessLayer;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.UIBase.Controls;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
    public partial class ResultsPane : PaneBase
    {
        #region Member Variables

        /// <summary>
        /// Parameter objects fetched by path from the setup container in Init; each may stay null
        /// when the connected device's setup has no entry at that path, so every use below checks
        /// for null first.
        /// </summary>
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter presentationModeParameter;
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter transferImageParameter;
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter setup1EnabledParameter;
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter setup2EnabledParameter;
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter setup3EnabledParameter;
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter setup4EnabledParameter;
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.EnumerationParameter learnedSymbologyParameter;
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.TextParameter learnedInfoParameter;
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter dmParameter;
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter qrParameter;
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter upcParameter;
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter code39Parameter;
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter code93Parameter;
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter code128Parameter;
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter interleaved2of5Parameter;
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.EnumerationParameter optimizeDecoderParameter;
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.EnumerationParameter optimizeBrightnessParameter;
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.EnumerationParameter exposureParameter;
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter orientation1DParameter;
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter liveDisplayEnabledParameter;

        /// <summary>
        /// Lookup keys into the setups' ContentDataObjects; Init casts whatever the lookup returns
        /// to the parameter type declared for the matching field above.
        /// </summary>
        private string presentationModePathId = "/Communication/Interfaces/Input/Presentation mode";
        private string transferImagePathId = "/Communication/Transfer and display images";
        /// <summary>
        /// All four setup keys are the same path; Init looks the first up in MainSetup and the
        /// other three in AdditionalSetups[1], [2] and [3], so they address different setup
        /// objects.
        /// </summary>
        private string setup1EnabledPathId = "/Setup control/Enabled";
        private string setup2EnabledPathId = "/Setup control/Enabled";
        private string setup3EnabledPathId = "/Setup control/Enabled";
        private string setup4EnabledPathId = "/Setup control/Enabled";
        private string learnedSymbologyPathId = "/Decoder/Learned symbology";
        private string learnedInfoPathId = "/Decoder/Learned info";
        private string dmPathId = "/Decoder/Data Matrix";
        private string qrPathId = "/Decoder/QR";
        private string upcPathId = "/1D Barcode/Decoder/UPC/EAN/Enabled";
        private string code39PathId = "/1D Barcode/Decoder/Code 39/Enabled";
        private string code93PathId = "/1D Barcode/Decoder/Code 93/Enabled";
        private string code128PathId = "/1D Barcode/Decoder/Code 128/Enabled";
        private string interleaved2of5PathId = "/1D Barcode/Decoder/Interleaved 2 of 5/Enabled";
        private string optimizeDecoderPathId = "/Decoder/Optimize decoder";
        private string optimizeBrightnessPathId = "/Decoder/Optimize brightness";
        private string exposurePathId = "/Camera/Exposure [s]";
        private string orientation1DPathId = "/1D Barcode/Learning/Learn Orientation";
        private string liveDisplayEnabledPathId = "/Communication/Interfaces/Input/Live image display";

        /// <summary>
        /// Share of the width beyond the 100-pixel timestamp minimum that the data column takes;
        /// ResizeGrid records it after a user resize and ResizeGrid2 reapplies it when the grid
        /// width changes. 1.0 gives the data column all of that width.
        /// </summary>
        private double dgRatio = 1.0;

        #region Sub-Classes

        /// <summary>
        /// Immutable pair of the code text and the short timestamp of one read, stored in
        /// readHistory; its Count is the one ExecuteHistoryChange checks row indices against.
        /// </summary>
        internal class ShortReadResult
            {
                private string mCodeString;
                private string mTimeStampShort;

                public ShortReadResult(string codeString, string timeStampShort)
                {
                    mCodeString = codeString;
                    mTimeStampShort = timeStampShort;
                }

                public string CodeString
                {
                    get { return mCodeString; }
                }

                public string TimeStampShort
                {
                    get { return mTimeStampShort; }
                }
            }

        #endregion Sub-Classes

        Queue codeReads = new Queue();
        /// <summary>
        /// Four parallel lists, oldest read at index 0, that mManager_CodeReadArrived appends to
        /// and trims together so one index addresses the same read in each; grid row r matches list
        /// index Count - 1 - r because the grid is filled newest first.
        /// </summary>
        ArrayList readHistory = new ArrayList();
        ArrayList readHistoryL = new ArrayList();
        ArrayList readHistoryOrig = new ArrayList();
        ArrayList imageHistory = new ArrayList();

        /// <summary>
        /// Set to false while mManager_CodeReadArrived is adding a read and back to true once it is
        /// done.
        /// </summary>
        bool mUpdateCurrentReadResult = true;

        /// <summary>
        /// Text shown in the Data and Time Stamp labels when a read has no code string.
        /// </summary>
        string emptyFieldText = "";

        /// <summary>
        /// Current viewer zoom factor; ZoomIn doubles it, ZoomOut halves it and FitImage and
        /// presentation SVGs reset it to 1.
        /// </summary>
        float zoomFac = 1.0F;
        /// <summary>
        /// Grid row of the read last shown; -1 after the history is cleared.
        /// </summary>
        int lastSelectedRow = -1;

        /// <summary>
        /// Cursor position in screen coordinates, captured when the viewer's context menu opens so
        /// zoom commands centre on the point that was right-clicked.
        /// </summary>
        Point lastMousePos = new System.Drawing.Point(0, 0);

        private string mMenuItemName = null;
        private System.Windows.Forms.Panel panelClearHistory;
        private System.Windows.Forms.Button buttonClearHistory;
        
        private System.Windows.Forms.Panel panelTransferImage;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;

        private System.Windows.Forms.ToolTip toolTipCode;

        /// <summary>
        /// Manager whose events feed this pane; replaced only through the Manager property setter,
        /// which also moves the event subscriptions.
        /// </summary>
        private ManagerBase mManager = null;
        private System.Windows.Forms.Panel panelSetups;
        private PinkieControls.ButtonXP buttonXP1;
        private PinkieControls.ButtonXP buttonXP2;
        private PinkieControls.ButtonXP buttonXP3;
        private PinkieControls.ButtonXP buttonXP4;
        private System.Windows.Forms.ImageList imageListEnabled;
        private PinkieControls.ButtonXP buttonXPLearnCode;
        private PinkieControls.ButtonXP buttonXPOptBrightness;
        private Cognex.GalnoRia.DataMan.UIBase.Controls.CustomDataGridView dataGridResultHistory;
        private System.Windows.Forms.Label labelCode;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripCopy;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripPB;
        private System.Windows.Forms.ToolStripMenuItem zoomInToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomOutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fitImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.CheckBox checkBoxTransferImage;
        private System.Windows.Forms.CheckBox checkBoxLiveDisplayEnabled;
        private System.Windows.Forms.ToolTip toolTipButtons;
        /// <summary>
        /// Number of setups whose enabled parameter Init found; it picks between a single
        /// setup-button row, two rows or a hidden button panel.
        /// </summary>
        private int mNumSetupsPresent = 0;

        /// <summary>
        /// Set when a presentation SVG arrives; the next code read then keeps that overlay instead
        /// of clearing it, and resets the flag.
        /// </summary>
        private bool mPresentationSvgPresent;
        /// <summary>
        /// Snapshot worker started for the latest read; its progress handler is detached before a
        /// new worker starts so only the newest transfer reports progress.
        /// </summary>
        private ManagerBase.SnapshotWorker lastSnapshotWorker;
        private bool mAdvanced;
        /// <summary>
        /// True when ClearHistory was asked for while the pane was hidden; the clear then runs on
        /// becoming visible or at the next read.
        /// </summary>
        private bool clearHistoryPending;
        /// <summary>
        /// Grid width at the last column resize; 0 until ResizeGrid first runs, and ResizeGrid2
        /// skips work when the width has not changed since.
        /// </summary>
        private int prevWidth;
        /// <summary>
        /// Last presentation-mode value handled, so repeated change notifications carrying the same
        /// value are ignored.
        /// </summary>
        private bool lastPresentationModeState;
        /// <summary>
        /// Set when the user clicks the transfer-image checkbox while presentation mode is on; it
        /// stops the saved transfer state from being restored when presentation mode ends.
        /// </summary>
        private bool presModeOverridden;
        /// <summary>
        /// Transfer-image value saved when presentation mode switched on, restored when it switches
        /// off unless the user changed it meanwhile.
        /// </summary>
        private bool formerTransferStatus = true;

        #endregion Member Variables

        #region Constructor

        /// <summary>
        /// Builds the designer controls, binds the history grid to a fresh two-column DataTable,
        /// sets the localized pane name and registers the image-quality dialog. No manager is
        /// attached yet; that happens through the Manager property.
        /// </summary>
        public ResultsPane()
        {
            InitializeComponent();

            // Replaces the viewer's picture box with the overlay-capable type, which later code
            // relies on when it casts PictureBox to SvgOverlayPicutreBox to set or clear the SVG
            // overlay.
            viewer.PictureBox = new SvgOverlayPicutreBox();

            // create datagrid
            System.Data.DataTable resultHistoryTable = new System.Data.DataTable();
            resultHistoryTable.Columns.Clear();
            resultHistoryTable.Rows.Clear();
            DataColumn dataColumn = new DataColumn("Data");
            resultHistoryTable.Columns.Add(dataColumn);
            DataColumn timeColumn = new DataColumn("Time Stamp");
            resultHistoryTable.Columns.Add(timeColumn);
            // Binding the DataTable creates the grid columns from its two DataColumns, so
            // Columns[0] and Columns[1] exist from here on; rows are later added through the
            // table, not the grid.
            dataGridResultHistory.DataSource = resultHistoryTable;
            dataGridResultHistory.Columns[0].ReadOnly = true;
            dataGridResultHistory.Columns[0].Width = 130;
            dataGridResultHistory.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridResultHistory.Columns[1].ReadOnly = true;
            dataGridResultHistory.Columns[1].Width = 75;
            dataGridResultHistory.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            // Makes the data column exactly as wide as the grid minus the scroll bar, 5 pixels and
            // the 100-pixel timestamp minimum, which is the same value ResizeGrid computes as
            // sumMinimum, so the ratio it records starts at 1.0.
            dataGridResultHistory.Columns[0].Width = dataGridResultHistory.Width - 5 - SystemInformation.VerticalScrollBarWidth - 100;
            ResizeGrid();

            // Create Name
            string itemName = UI.Resources.UIResources.GetString("ResultsPaneName");
            mMenuItemName = itemName;
            this.Text = itemName;

            // Name comes from a separate resource than Text; Init may replace it with a
            // device-specific name once a manager is attached.
            this.Name = UI.Resources.UIResources.GetString("ResultsPaneNameEnglish"); ;

            // Initialize members
            mManager = null;

            // Create dialog collection
            Dialogs = new Hashtable();
            // create image quality dialog
            ImageQualityDialog imageQualityDialog = new ImageQualityDialog();
            // Dialogs is keyed by the dialog's Text, so the key depends on the current language;
            // SetLanguage rebuilds the table for that reason.
            Dialogs.Add(imageQualityDialog.Text, imageQualityDialog);       
        }

        /// <summary>
        /// Fires when the user drags a column border and also when ResizeGrid itself sets a width;
        /// the re-entered pass computes the same widths, so it settles.
        /// </summary>
        private void dataGridResultHistory_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            ResizeGrid();
        }

        /// <summary>
        /// Reapplies every localized caption after a language switch and re-keys the image-quality
        /// dialog under its new title.
        /// </summary>
        public override void SetLanguage()
        {
            // set title bar items
            string itemName = UI.Resources.UIResources.GetString("ResultsPaneName");
            mMenuItemName = itemName;
            this.Text = itemName;
            ImageQualityDialog imageQualityDialog = null;
            foreach (PaneDialogBase dialog in Dialogs.Values)
            {
                if (dialog is ImageQualityDialog)
                {
                    imageQualityDialog = dialog as ImageQualityDialog;
                    imageQualityDialog.SetLanguage();
                }
            }
            // The dialog's Text may have changed in its own SetLanguage, so the table is emptied
            // and the dialog re-added under the new key; this assumes an ImageQualityDialog was
            // present, as the constructor adds one.
            Dialogs.Clear();
            Dialogs.Add(imageQualityDialog.Text, imageQualityDialog);
            zoomInToolStripMenuItem.Text = UI.Resources.UIResources.GetString("tttButtonItemZoomIn");
            zoomOutToolStripMenuItem.Text = UI.Resources.UIResources.GetString("tttButtonItemZoomOut");
            fitImageToolStripMenuItem.Text = UI.Resources.UIResources.GetString("tttButtonItemFitImage");
            copyToolStripMenuItem.Text = UI.Resources.UIResources.GetString("MenuButtonItemCopy");

            checkBoxTransferImage.Text = UI.Resources.UIResources.GetString("cbTransferImage");
            checkBoxLiveDisplayEnabled.Text = UI.Resources.UIResources.GetString("cbLiveDisplayEnabled");
            groupBoxLastRead.Text = UI.Resources.UIResources.GetString("gbSelectedReadResult");
            labelDataTitle.Text = Resources.UIResources.GetString("lblData");
            labelArrivalTimeTitle.Text = Resources.UIResources.GetString("lblTimeStamp");

            groupBoxResultHistory.Text = UI.Resources.UIResources.GetString("gbReadResultHistory");
            buttonClearHistory.Text = UI.Resources.UIResources.GetString("btnClearHistory");

            dataGridResultHistory.Columns[0].HeaderText = UI.Resources.UIResources.GetString("dgData");
            dataGridResultHistory.Columns[1].HeaderText = UI.Resources.UIResources.GetString("dgTimeStamp");


            // Caption depends on the decoder optimization state, the same rule Init and
            // optimizeDecoderParameter_ValueChanged apply: "off" shows the learn caption, any
            // other value the learned caption.
            if (optimizeDecoderParameter != null && optimizeDecoderParameter.ValueDescription.Equals("off"))
            {
                buttonXPLearnCode.Text = UI.Resources.UIResources.GetString("bxpLearnCodeType");
            }
            else
            {
                buttonXPLearnCode.Text = UI.Resources.UIResources.GetString("bxpCodeTypeLearned");
            }
            buttonXPOptBrightness.Text = UI.Resources.UIResources.GetString("bxpOptimizeBrightness");

            // Refreshes the setup button captions, which come from the translated setup names.
            MainSetup_NameTranslatedChanged(this, System.EventArgs.Empty);

        }

        #endregion Constructor

        #region Methods

        /// <summary>
        /// Releases designer components and detaches every manager and parameter handler so the
        /// pane is not kept reachable or called after disposal. Any failure is only logged, and the
        /// finally block makes sure the base class still disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }

                // Removing a newly created delegate works because delegates compare equal when
                // they wrap the same method on the same instance.
                if (mManager != null)
                {
                    mManager.CodeReadArrived -= new CodeHandler(mManager_CodeReadArrived);
                    mManager.SnapshotArrived -= new SnapShotHandler(mManager_SnapshotArrived);
                    mManager.SnapshotCanceled -= new System.EventHandler(mManager_SnapshotCanceled);
                    mManager.PresentationSvgArrived -= new SnapShotHandler(mManager_PresentationSvgArrived);
                    mManager.IncomingDataProgressChanged -= new Cognex.GalnoRia.DataMan.DataObjects.ProgressReportHandler(mManager_IncomingDataProgressChanged);
                    UnInit();
                }

            }
            catch (Exception e)
            {
                Utils.Debug.print(this, Utils.DebugLevel.TRACE, e);
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

                /// <summary>
                /// Called from the Manager setter once a setup container exists. It resolves each
                /// parameter by path, records those whose Show and State expressions matter in
                /// mContentParameters, sets the initial visibility, state and captions of the
                /// controls, subscribes change handlers and lays out the setup button panel
                /// according to how many setups and optimize parameters exist.
                /// </summary>
                private void Init()
        {

            // Cleared first so a second Init for a new manager does not keep parameters of the
            // previous one.
            mContentParameters.Clear();

            // Picks the pane's English name from the device ID string: a missing ID and
            // unrecognized IDs give the default name, two specific ID values give alternative
            // names.
            if (mManager.SetupContainer.MainSetup.ContentDataObjects["/Info/DeviceID"] == null)
            {
                this.Name = UI.Resources.UIResources.GetString("ResultsPaneNameEnglish");
            }
            else if (((DisplayParameter)mManager.SetupContainer.MainSetup.ContentDataObjects["/Info/DeviceID"]).ValueString.Equals("14")) // DM100
            {
                this.Name = UI.Resources.UIResources.GetString("ResultsPaneNameEnglishForDM100");
            }
            else if (((DisplayParameter)mManager.SetupContainer.MainSetup.ContentDataObjects["/Info/DeviceID"]).ValueString.Equals("19")) // DM700
            {
                this.Name = UI.Resources.UIResources.GetString("ResultsPaneNameEnglishForDM700");
            }
            else
            {
                this.Name = UI.Resources.UIResources.GetString("ResultsPaneNameEnglish");
            }

            // Presentation mode has no control of its own; only its changes are watched, to switch
            // image transfer off and back on.
            presentationModeParameter = (Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[presentationModePathId];
            if (presentationModeParameter != null)
            {
                lastPresentationModeState = (bool) presentationModeParameter.Value;
                presentationModeParameter.ValueChanged += new ParameterValueChangedHandler(presentationModeParameter_ValueChanged);
            }

            // Added to mContentParameters even when null; SubscribeDependentParams skips null
            // entries.
            transferImageParameter = (Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[transferImagePathId];
            mContentParameters.Add(transferImageParameter);
            if (transferImageParameter == null)
            {
                checkBoxTransferImage.Visible = false;
                Utils.Debug.print(this, Utils.DebugLevel.TRACE, "transferImageParameter not present for setup");
            }
            else
            {
                checkBoxTransferImage.Visible = true;
                checkBoxTransferImage.Checked = (bool)transferImageParameter.Value;
                transferImageParameter.ValueChanged += new ParameterValueChangedHandler(transferImageParameter_ValueChanged);
            }


            // Counts the setups found; the first comes from MainSetup, the rest from
            // AdditionalSetups below.
            mNumSetupsPresent = 0;
            if (mManager.SetupContainer.MainSetup != null)
            {
                setup1EnabledParameter = (Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[setup1EnabledPathId];
            }
            else
            {
                setup1EnabledParameter = null;
            }
            
            if (setup1EnabledParameter == null)
            {
                buttonXP1.Visible = false;
                Utils.Debug.print(this, Utils.DebugLevel.TRACE, "setup1Enabled parameter not present for setup");
            }
            else
            {   
                mNumSetupsPresent++;
                buttonXP1.Visible = true;
                // Image 1 is shown by default and image 0 replaces it when the setup is enabled;
                // the setup value handlers use the same mapping.
                buttonXP1.Image = imageListEnabled.Images[1];
                if ((bool)setup1EnabledParameter.Value == true)
                {
                    buttonXP1.Image = imageListEnabled.Images[0];
                }
                setup1EnabledParameter.ValueChanged += new ParameterValueChangedHandler(setup1EnabledParameter_ValueChanged);
                // Each found setup's name change is routed to MainSetup_NameTranslatedChanged so
                // button captions follow renamed or retranslated setups.
                mManager.SetupContainer.MainSetup.NameTranslatedChanged += new System.EventHandler(this.MainSetup_NameTranslatedChanged);
            }

            // Index 1 of AdditionalSetups belongs to the second button; if the collection is too
            // short or the lookup fails, the exception is swallowed and the button is hidden.
            try
            {
                setup2EnabledParameter = (Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter) mManager.SetupContainer.AdditionalSetups[1].ContentDataObjects[setup2EnabledPathId];
                if (setup2EnabledParameter == null)
                {
                    buttonXP2.Visible = false;
                    Utils.Debug.print(this, Utils.DebugLevel.TRACE, "setup2Enabled parameter not present for setup");
                }
                else
                {
                    mNumSetupsPresent++;
                    buttonXP2.Visible = true;
                    buttonXP2.Image = imageListEnabled.Images[1];
                    if ((bool)setup2EnabledParameter.Value == true)
                    {
                        buttonXP2.Image = imageListEnabled.Images[0];
                    }
                    setup2EnabledParameter.ValueChanged += new ParameterValueChangedHandler(setup2EnabledParameter_ValueChanged);
                    mManager.SetupContainer.AdditionalSetups[1].NameTranslatedChanged += new System.EventHandler(this.MainSetup_NameTranslatedChanged);
                }
            }
            catch (Exception e)
            {
                buttonXP2.Visible = false;
            }

            try
            {
                setup3EnabledParameter = (Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter)mManager.SetupContainer.AdditionalSetups[2].ContentDataObjects[setup3EnabledPathId];
                if (setup3EnabledParameter == null)
                {
                    buttonXP3.Visible = false;
                    Utils.Debug.print(this, Utils.DebugLevel.TRACE, "setup3Enabled parameter not present for setup");
                }
                else
                {
                    mNumSetupsPresent++;
                    buttonXP3.Visible = true;
                    buttonXP3.Image = imageListEnabled.Images[1];
                    if ((bool)setup3EnabledParameter.Value == true)
                    {
                        buttonXP3.Image = imageListEnabled.Images[0];
                    }
                    setup3EnabledParameter.ValueChanged += new ParameterValueChangedHandler(setup3EnabledParameter_ValueChanged);
                    mManager.SetupContainer.AdditionalSetups[2].NameTranslatedChanged += new System.EventHandler(this.MainSetup_NameTranslatedChanged);
                }
            }
            catch (Exception e)
            {
                buttonXP3.Visible = false;
            }

            try
            {
                setup4EnabledParameter = (Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter)mManager.SetupContainer.AdditionalSetups[3].ContentDataObjects[setup4EnabledPathId];
                if (setup4EnabledParameter == null)
                {
                    buttonXP4.Visible = false;
                    Utils.Debug.print(this, Utils.DebugLevel.TRACE, "setup4Enabled parameter not present for setup");
                }
                else
                {
                    mNumSetupsPresent++;
                    buttonXP4.Visible = true;
                    buttonXP4.Image = imageListEnabled.Images[1];
                    if ((bool)setup4EnabledParameter.Value == true)
                    {
                        buttonXP4.Image = imageListEnabled.Images[0];
                    }
                    setup4EnabledParameter.ValueChanged += new ParameterValueChangedHandler(setup4EnabledParameter_ValueChanged);
                    mManager.SetupContainer.AdditionalSetups[3].NameTranslatedChanged += new System.EventHandler(this.MainSetup_NameTranslatedChanged);
                }
            }
            catch (Exception e)
            {
                buttonXP4.Visible = false;
            }

            // The learned symbology and info feed the learn button's tooltip; the symbology
            // parameter's change handler rebuilds that tooltip.
            learnedInfoParameter = (Cognex.GalnoRia.DataMan.DataObjects.Parameters.TextParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[learnedInfoPathId];
            learnedSymbologyParameter = (Cognex.GalnoRia.DataMan.DataObjects.Parameters.EnumerationParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[learnedSymbologyPathId];
            if (learnedSymbologyParameter != null)
            {
                learnedSymbologyParameter.ValueChanged += new ParameterValueChangedHandler(learnedSymbologyParameter_ValueChanged);
            }


            if (mNumSetupsPresent == 1)
            {
                buttonXP1.Visible = false;
                buttonXPOptBrightness.Top = 4;
                buttonXPLearnCode.Top = 4;
                SetLearnCodeToolTip();
                panelSetups.Height = 32;
                panelPicBox.DockPadding.Top = 32;
            }
            else
            {
                panelSetups.Height = 32;
                panelPicBox.DockPadding.Top = 32;
                buttonXPLearnCode.Visible = false;
                buttonXPOptBrightness.Visible = false;
            }

            // Changes to any of the enabled-symbology switches re-run the learned-symbology
            // handler, so the learn tooltip is rebuilt whenever one of them changes.
            dmParameter = (Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[dmPathId];
            if (dmParameter != null)
            {
                dmParameter.ValueChanged += new ParameterValueChangedHandler(learnedSymbologyParameter_ValueChanged);
            }
            qrParameter = (Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[qrPathId];
            if (qrParameter != null)
            {
                qrParameter.ValueChanged += new ParameterValueChangedHandler(learnedSymbologyParameter_ValueChanged);
            }
            upcParameter = (Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[upcPathId];
            if (upcParameter != null)
            {
                upcParameter.ValueChanged += new ParameterValueChangedHandler(learnedSymbologyParameter_ValueChanged);
            }
            code39Parameter = (Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[code39PathId];
            if (code39Parameter != null)
            {
                code39Parameter.ValueChanged += new ParameterValueChangedHandler(learnedSymbologyParameter_ValueChanged);
            }
            code93Parameter = (Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[code93PathId];
            if (code93Parameter != null)
            {
                code93Parameter.ValueChanged += new ParameterValueChangedHandler(learnedSymbologyParameter_ValueChanged);
            }
            code128Parameter = (Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[code128PathId];
            if (code128Parameter != null)
            {
                code128Parameter.ValueChanged += new ParameterValueChangedHandler(learnedSymbologyParameter_ValueChanged);
            }
            interleaved2of5Parameter = (Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[interleaved2of5PathId];
            if (interleaved2of5Parameter != null)
            {
                interleaved2of5Parameter.ValueChanged += new ParameterValueChangedHandler(learnedSymbologyParameter_ValueChanged);
            }

            // The brightness button's tooltip shows the current exposure and is refreshed by
            // exposureParameter_ValueChanged.
            exposureParameter = (Cognex.GalnoRia.DataMan.DataObjects.Parameters.EnumerationParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[exposurePathId];
            if (exposureParameter != null)
            {
                toolTipButtons.SetToolTip(this.buttonXPOptBrightness, UI.Resources.UIResources.GetString("lblExposure") + ": " + exposureParameter.ValueDescription);
                exposureParameter.ValueChanged += new ParameterValueChangedHandler(exposureParameter_ValueChanged);
            } 
            orientation1DParameter = (Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[orientation1DPathId];

            // Missing decoder optimization hides the learn button; otherwise its caption starts
            // from the current value and follows later changes.
            optimizeDecoderParameter = (Cognex.GalnoRia.DataMan.DataObjects.Parameters.EnumerationParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[optimizeDecoderPathId];
            mContentParameters.Add(optimizeDecoderParameter);
            if (optimizeDecoderParameter == null)
            {
                buttonXPLearnCode.Visible = false;
                Utils.Debug.print(this, Utils.DebugLevel.TRACE, "optimizeDecoder parameter not present for setup");
            }
            else
            {
                if (optimizeDecoderParameter.ValueDescription == "off")
                {
                    buttonXPLearnCode.Text = UI.Resources.UIResources.GetString("bxpLearnCodeType");
                }
                else
                {
                    buttonXPLearnCode.Text = UI.Resources.UIResources.GetString("bxpCodeTypeLearned");
                }
                optimizeDecoderParameter.ValueChanged +=new ParameterValueChangedHandler(optimizeDecoderParameter_ValueChanged);
            }

            optimizeBrightnessParameter = (Cognex.GalnoRia.DataMan.DataObjects.Parameters.EnumerationParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[optimizeBrightnessPathId];
            mContentParameters.Add(optimizeBrightnessParameter);
            if (optimizeBrightnessParameter == null)
            {
                buttonXPOptBrightness.Visible = false;
                Utils.Debug.print(this, Utils.DebugLevel.TRACE, "optimizeBrightnessParameter not present for setup");
            }
            else
            {
                optimizeBrightnessParameter.ValueChanged +=new ParameterValueChangedHandler(optimizeBrightnessParameter_ValueChanged);
            }

            // Final layout: one setup with at least one optimize parameter puts the two buttons in
            // a 32-pixel row at y 4; one setup with neither collapses the panel to 0; several or
            // no setups with neither keep a 32-pixel row for the setup buttons; otherwise the
            // optimize buttons form a second row at y 32 in a 64-pixel panel. Their visibility is
            // then set by paramToSubscribe_ValueChanged.
            if (mNumSetupsPresent == 1)
            {
                if (optimizeDecoderParameter != null || optimizeBrightnessParameter != null)
                {
                    buttonXP1.Visible = false;
                    buttonXPOptBrightness.Top = 4;
                    buttonXPLearnCode.Top = 4;
                    SetLearnCodeToolTip();
                    panelSetups.Height = 32;
                    panelPicBox.DockPadding.Top = 32;
                }
                else
                {
                    buttonXP1.Visible = false;
                    panelSetups.Height = 0;
                    panelPicBox.DockPadding.Top = 0;
                }
            }
            else if (optimizeDecoderParameter == null && optimizeBrightnessParameter == null)
            {
                panelSetups.Height = 32;
                panelPicBox.DockPadding.Top = 32;
            }
            else
            {
                // Example: three setups and decoder optimization present give setup buttons at y
                // 4, learn and brightness buttons at y 32, and the viewer padded 64 pixels down so
                // the panel does not cover it.
                buttonXPOptBrightness.Top = 32;
                buttonXPLearnCode.Top = 32;
                SetLearnCodeToolTip();
                panelSetups.Height = 64;
                panelPicBox.DockPadding.Top = 64;
            }

            // The history grid starts enabled and is disabled while live display is on, so rows
            // cannot be picked while live frames overwrite the viewer.
            liveDisplayEnabledParameter = (Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[liveDisplayEnabledPathId];
            mContentParameters.Add(liveDisplayEnabledParameter);
            dataGridResultHistory.Enabled = true;
            if (liveDisplayEnabledParameter == null)
            {
                checkBoxLiveDisplayEnabled.Visible = false;
                Utils.Debug.print(this, Utils.DebugLevel.WARNING, "liveDisplayEnabledParameter not present for Setup");
            }
            else
            {
                checkBoxLiveDisplayEnabled.Visible = true;
                checkBoxLiveDisplayEnabled.Checked = (bool)liveDisplayEnabledParameter.Value;
                dataGridResultHistory.Enabled = !(bool)liveDisplayEnabledParameter.Value;
                liveDisplayEnabledParameter.ValueChanged +=new ParameterValueChangedHandler(liveDisplayEnabledParameter_ValueChanged);
            }

            // Subscribed regardless of the live display parameter; the frame handler itself checks
            // that parameter.
            mManager.LiveStreamFrameArrived +=new ManagerBase.LiveStreamFrameHandler(mManager_LiveStreamFrameArrived);
 
            MainSetup_NameTranslatedChanged(this, System.EventArgs.Empty);

            // Must come after every parameter has been added to mContentParameters, since it
            // subscribes to their dependencies and applies the first Show and State evaluation.
            SubscribeDependentParams();

            ResizeGrid2();
        }

        /// <summary>
        /// For each recorded parameter, asks the manager which parameters its Show and State
        /// expressions refer to, subscribes to changes of those, then evaluates all expressions
        /// once so the controls start in the right visible and enabled state.
        /// </summary>
        private void SubscribeDependentParams()
        {
            foreach (ContentParameter contentParameter in mContentParameters)
            {
                if (contentParameter != null)
                {
                    ContentParameterCollection contentParameterCollection = new ContentParameterCollection();
                    // Both calls fill the same collection, so a parameter that appears in Show and
                    // in State is collected for both.
                    mManager.ExpressionDependsOn(contentParameter.Show, contentParameter, contentParameterCollection);
                    mManager.ExpressionDependsOn(contentParameter.State, contentParameter, contentParameterCollection);

                    foreach (ContentParameter paramToSubscribeTo in contentParameterCollection.ToArray())
                    {
                        if (paramToSubscribeTo != null)
                        {
                            paramToSubscribeTo.ValueChanged += new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
                        }
                    }
                }
            }
            // A direct call with a synthetic event argument applies the initial state without
            // waiting for any parameter to change.
            paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
        }

        /// <summary>
        /// Undoes the parameter and live-stream subscriptions made by Init. The four setup-enabled
        /// handlers and the setup name handlers are not part of this list.
        /// </summary>
        private void UnInit()
        {
            if (learnedSymbologyParameter != null)
            {
                learnedSymbologyParameter.ValueChanged -= new ParameterValueChangedHandler(learnedSymbologyParameter_ValueChanged);
            }
            if (dmParameter != null)
            {
                dmParameter.ValueChanged -= new ParameterValueChangedHandler(learnedSymbologyParameter_ValueChanged);
            }
            if (qrParameter != null)
            {
                qrParameter.ValueChanged -= new ParameterValueChangedHandler(learnedSymbologyParameter_ValueChanged);
            }
            if (upcParameter != null)
            {
                upcParameter.ValueChanged -= new ParameterValueChangedHandler(learnedSymbologyParameter_ValueChanged);
            }
            if (code39Parameter != null)
            {
                code39Parameter.ValueChanged -= new ParameterValueChangedHandler(learnedSymbologyParameter_ValueChanged);
            }
            if (code93Parameter != null)
            {
                code93Parameter.ValueChanged -= new ParameterValueChangedHandler(learnedSymbologyParameter_ValueChanged);
            }
            if (code128Parameter != null)
            {
                code128Parameter.ValueChanged -= new ParameterValueChangedHandler(learnedSymbologyParameter_ValueChanged);
            }
            if (interleaved2of5Parameter != null)
            {
                interleaved2of5Parameter.ValueChanged -= new ParameterValueChangedHandler(learnedSymbologyParameter_ValueChanged);
            }
            if (exposureParameter != null)
            {
                exposureParameter.ValueChanged -= new ParameterValueChangedHandler(exposureParameter_ValueChanged);
            }
            if (optimizeDecoderParameter != null)
            {
                optimizeDecoderParameter.ValueChanged -= new ParameterValueChangedHandler(optimizeDecoderParameter_ValueChanged);
            }
            if (optimizeBrightnessParameter != null)
            {
                optimizeBrightnessParameter.ValueChanged -= new ParameterValueChangedHandler(optimizeBrightnessParameter_ValueChanged);
            }
            if (liveDisplayEnabledParameter != null)
            {
                liveDisplayEnabledParameter.ValueChanged -= new ParameterValueChangedHandler(liveDisplayEnabledParameter_ValueChanged);
            }
            if (transferImageParameter != null)
            {
                transferImageParameter.ValueChanged -= new ParameterValueChangedHandler(transferImageParameter_ValueChanged);
            }
            if (presentationModeParameter != null)
            {
                presentationModeParameter.ValueChanged -= new ParameterValueChangedHandler(presentationModeParameter_ValueChanged);
            }
            
            // mManager must still be the manager Init subscribed to; the Manager setter calls this
            // before replacing the field.
            mManager.LiveStreamFrameArrived -= new ManagerBase.LiveStreamFrameHandler(mManager_LiveStreamFrameArrived);

            UnSubscribeDependentParams();
        }

        /// <summary>
        /// Recomputes the dependency sets the same way SubscribeDependentParams did and removes the
        /// handler from each; this matches the earlier subscriptions only if the expressions still
        /// refer to the same parameters.
        /// </summary>
        private void UnSubscribeDependentParams()
        {
            foreach (ContentParameter contentParameter in mContentParameters)
            {
                if (contentParameter != null)
                {
                    ContentParameterCollection contentParameterCollection = new ContentParameterCollection();
                    mManager.ExpressionDependsOn(contentParameter.Show, contentParameter, contentParameterCollection);
                    mManager.ExpressionDependsOn(contentParameter.State, contentParameter, contentParameterCollection);

                    foreach (ContentParameter paramToSubscribeTo in contentParameterCollection.ToArray())
                    {
                        if (paramToSubscribeTo != null)
                        {
                            paramToSubscribeTo.ValueChanged -= new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows live frames only while the live display parameter is true; a frame without image
        /// content is ignored.
        /// </summary>
        void mManager_LiveStreamFrameArrived(ManagerBase.LiveStreamFrameArgs e)
        {
            if (liveDisplayEnabledParameter != null && (bool)liveDisplayEnabledParameter.Value)
            {
                if (e.LiveStreamFrame != null)
                {
                    // Clears the grid selection so no history row looks selected while the viewer
                    // shows a live frame.
                    this.dataGridResultHistory.ClearSelection();
                    DisplaySnapshot(new Snapshot(e.LiveStreamFrame, null));
                }
            }
        }

        #region Events

        /// <summary>
        /// Raised with the read result whose row was selected, or with null when the history is
        /// cleared by the button.
        /// </summary>
        public event CodeHandler ImageHistoryChanged;

        private void OnImageHistoryChanged(CodeReadEventArgs e)
        {
            if (ImageHistoryChanged != null)
                ImageHistoryChanged(this, e);
        }

        /// <summary>
        /// Raised after ClearHistory has emptied all lists and the grid.
        /// </summary>
        public event EventHandler ImageHistoryCleared;

        private void OnImageHistoryCleared(EventArgs e)
        {
            if (ImageHistoryCleared != null)
                ImageHistoryCleared(this, e);
        }

        /// <summary>
        /// Handles a new read: adds it to the parallel lists and at the top of the grid, selects
        /// and displays it, and, when image transfer is on and the device does not push images
        /// itself, starts a snapshot worker whose result arrives later through
        /// mManager_SnapshotArrived.
        /// </summary>
        private void mManager_CodeReadArrived(object sender, CodeReadEventArgs e)
        {
            if (this.IsDisposed)
            {
                return;
            }

            // A clear deferred while the pane was hidden runs now, before the new read is added,
            // so the new read survives it.
            if (clearHistoryPending)
            {
                ClearHistory(true);
            }
            mUpdateCurrentReadResult = false;
           
            // Holds the code string and short timestamp; readHistoryOrig and readHistoryL both
            // receive the full result object.
            ShortReadResult shortCodeRead = new ShortReadResult( e.Result.CodeString, e.Result.TimeStampShort);
            readHistory.Add(shortCodeRead);
            readHistoryOrig.Add(e.Result);
            readHistoryL.Add(e.Result);       
            Snapshot img = null;
            // Placeholder slot for this read's image; mManager_SnapshotArrived later stores the
            // snapshot in the last slot.
            imageHistory.Add(img);
            // Keeps at most 100 reads: the 101st append removes index 0 of each list, and since
            // the grid is newest first its last row is the oldest and is removed too, leaving 100
            // rows after the insert below.
            if ( readHistory.Count > 100)
            {
                readHistory.RemoveAt(0);
                readHistoryOrig.RemoveAt(0);
                readHistoryL.RemoveAt(0);
                imageHistory.RemoveAt(0);
                ((DataTable)dataGridResultHistory.DataSource).Rows.RemoveAt(((DataTable)dataGridResultHistory.DataSource).Rows.Count - 1);
            }

            // The row is built from the full timestamp formatted as a long time string, while
            // ShortReadResult keeps the short timestamp.
            DataRow newRow = ((DataTable)dataGridResultHistory.DataSource).NewRow();
            String dateString = e.Result.TimeStamp.ToLongTimeString();
            newRow[0] = e.Result.CodeString;
            newRow[1] = dateString;
            ((DataTable)dataGridResultHistory.DataSource).Rows.InsertAt(newRow, 0);
            // Plain black-on-white style marks a row without an image; mManager_SnapshotArrived
            // switches row 0 to blue text once an image arrives.
            dataGridResultHistory.Rows[0].DefaultCellStyle.BackColor = System.Drawing.Color.White;
            dataGridResultHistory.Rows[0].DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            dataGridResultHistory.Rows[0].DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Blue;
            dataGridResultHistory.Rows[0].DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;

            // Old labels and image are cleared before the new read is shown, so nothing from the
            // previous read lingers if this one has no image.
            ClearCurrentCodeRead();
            viewer.PictureBox.Image = null;
            // A presentation SVG that arrived just before this read is kept once; otherwise the
            // previous overlay is removed. The flag is reset either way.
            if (!mPresentationSvgPresent)
            {
                ((SvgOverlayPicutreBox) viewer.PictureBox).SvgOverlay = null;
            }
            mPresentationSvgPresent = false;

            // Selecting row 0 and setting it as current cell may raise CurrentCellChanged, which
            // the designer wires to dataGridResultHistory_Click.
            this.dataGridResultHistory.ClearSelection();
            dataGridResultHistory.SetSelectedRow(0, true);
            dataGridResultHistory.CurrentCell = dataGridResultHistory.Rows[0].Cells[0];
            lastSelectedRow = 0;
            // The last list entries are the read just added, which sits in grid row 0.
            DisplayCurrentCodeRead((DataManReadResult)readHistoryOrig[readHistoryOrig.Count-1], (DataManReadResult)readHistoryL[readHistoryL.Count-1]);
            this.viewer.BackColor = Color.Black;
            // Image requests need the whole chain from manager to content parameters; any missing
            // link skips the request.
            if ( mManager != null && mManager.SetupContainer != null && mManager.SetupContainer.MainSetup != null &&  mManager.SetupContainer.MainSetup.ContentDataObjects != null)
            {
                // A missing active-transfer parameter counts as false; when it is true no snapshot
                // worker is started here.
                if (mManager.SetupContainer.MainSetup.ContentDataObjects["/Communication/Active image transfer"] == null
                    || !((BooleanParameter) mManager.SetupContainer.MainSetup.ContentDataObjects["/Communication/Active image transfer"]).Value)
                {
                    if (this.checkBoxTransferImage.Checked)
                    {
                        // Detaches the progress handler from the previous worker so an older
                        // transfer still running no longer updates the status.
                        if (lastSnapshotWorker != null)
                        {
                            lastSnapshotWorker.ProgressChanged -= new ProgressReportHandler(this.snapshotWorker_ProgressChanged);
                        }
                        ManagerBase.SnapshotWorker snapshotWorker = mManager.GetSnapshotWorker();
                        this.lastSnapshotWorker = snapshotWorker;
                        snapshotWorker.ProgressChanged += new ProgressReportHandler(this.snapshotWorker_ProgressChanged);
                        snapshotWorker.StartWorker();
                    }
                }
            }
            // Without image transfer the viewer turns blue and any overlay is dropped, showing
            // that no image will follow.
            if (!this.checkBoxTransferImage.Checked)
            {
                this.viewer.BackColor = Color.Blue;
                ((SvgOverlayPicutreBox) viewer.PictureBox).SvgOverlay = null;
            }
            mUpdateCurrentReadResult = true;
        }

        /// <summary>
        /// Image currently shown in the viewer's picture box; null when none is shown.
        /// </summary>
        public System.Drawing.Image GetPictureBoxImage
        {
            get
            {
                return viewer.PictureBox.Image;
            }
        }

        /// <summary>
        /// Shows an arriving snapshot, marks the newest grid row as having an image and stores the
        /// snapshot in the newest image slot so selecting that row later can show it again.
        /// </summary>
        private void mManager_SnapshotArrived(object sender, SnapShotEventArgs e)
        {
            if (this.IsDisposed)
            {
                return;
            }

            // No current row means the history is empty, so there is no read to attach the image
            // to.
            if (dataGridResultHistory.CurrentRow == null)
            {
                return;
            }

            DisplaySnapshot(e.Snapshot);

            if (e.Snapshot != null)
            {
                if (e.Snapshot.SnapshotImage != null)
                {
                    // Blue text on row 0 marks the newest read as having an image; it assumes the
                    // snapshot belongs to the newest read.
                    this.dataGridResultHistory.Rows[0].DefaultCellStyle.BackColor = System.Drawing.Color.White;
                    this.dataGridResultHistory.Rows[0].DefaultCellStyle.ForeColor = System.Drawing.Color.Blue;
                    this.dataGridResultHistory.Rows[0].DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Blue;
                    this.dataGridResultHistory.Rows[0].DefaultCellStyle.SelectionForeColor = System.Drawing.Color.White;
                }
            }

            // The last slot belongs to the newest read, matching grid row 0.
            if (imageHistory.Count != 0)
            {
                imageHistory[imageHistory.Count - 1] = e.Snapshot;
            }
            this.dataGridResultHistory.Refresh();

            // Transfer has finished, so the status bar returns to the connected message.
            OnProgressChanged(new TaskProgressArgs(0, 0, 0, UI.Resources.UIResources.GetString("FormMainConnected")));
        }

        private void ClearCurrentCodeRead()
        {
            labelCode.Text = "";
            labelArrivalTime.Text = "";
        }

        /// <summary>
        /// Fills the Data and Time Stamp labels of the selected-read box. codeRead is required and
        /// throws if null; its code string decides whether the data label is empty, but the label
        /// text comes from codeReadShort while the tooltip shows codeRead's full code string.
        /// </summary>
        private void DisplayCurrentCodeRead(DataManReadResult codeRead, DataManReadResult codeReadShort)
        {
            if (codeRead == null)
            {
                throw new ArgumentNullException("codeRead");
            }

            string cs = codeRead.CodeString;
            if (cs == null)
            {
                labelCode.Text = emptyFieldText;
            }
            else
            {
                // Stretches the label to the group box width minus its left offset and a 16-pixel
                // margin so AutoEllipsis shortens long codes at the box edge.
                labelCode.Width = this.groupBoxLastRead.Width - labelCode.Location.X - 16;
                labelCode.Text = codeReadShort.CodeString; 
            	// The tooltip shows the complete code text that the label may cut off with an
            	// ellipsis.
            	toolTipCode.SetToolTip(this.labelCode, codeRead.CodeString);
            }

            string ArrTime = codeRead.DecodeTime.ToString();
            string aTime = codeRead.TimeStamp.ToLongTimeString();
            if (aTime == null)
            {
                labelArrivalTime.Text = emptyFieldText;
            }
            else
            {
                labelArrivalTime.Text = aTime; 
            }
            toolTipCode.SetToolTip(this.labelArrivalTime, labelArrivalTime.Text);
            string Symb = codeRead.Symbology;
        }
        
        /// <summary>
        /// Custom painting that cuts the label text to its clip width and ends it with "...". It
        /// only draws when the measured text is wider than the label; otherwise default painting
        /// stands.
        /// </summary>
        private void labelCode_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        // show text ...... at end if text to long
        {
            Utils.Debug.print(this, Utils.DebugLevel.TRACE, " painting painting painting");
            string text = labelCode.Text;
            System.Drawing.Size size = labelCode.Size;
            System.Drawing.Size stringSize = e.Graphics.MeasureString(text, labelCode.Font).ToSize();
            // Clears the clip area with the back colour first so the shortened text is not drawn
            // over the full text.
            if (labelCode.Size.Width < stringSize.Width)
            {
                System.Drawing.Brush backBrush = new System.Drawing.SolidBrush(labelCode.BackColor);
                try
                {
                    e.Graphics.FillRectangle(backBrush, e.ClipRectangle);
                }
                finally
                {
                    if (backBrush != null)
                        ((IDisposable)backBrush).Dispose();
                }
                System.Text.StringBuilder croppedText = new StringBuilder();
                int i = 0;
                Size stringSize2 = new Size();
                croppedText.Length = 0;
                // Adds characters until the measured text reaches the clip width or the text runs
                // out; the last character added is the one that made it too wide.
                while (stringSize2.Width < e.ClipRectangle.Width && i < text.Length)
                {
                    croppedText.Append(text[i++]);
                    stringSize2 = e.Graphics.MeasureString(croppedText.ToString(), labelCode.Font).ToSize();
                }
                // When text remains, the overflowing character is replaced by "..."; failures are
                // only logged.
                if (i < text.Length)
                {
                    try
                    {
                        croppedText.Remove(croppedText.Length - 1, 1);
                        croppedText.Append("...");
                    }
                    catch (Exception ex)
                    {
                        Utils.Debug.print(this, Utils.DebugLevel.TRACE, ex);
                    }
                }
                if (croppedText.ToString() != "")
                {
                    System.Drawing.Brush foreBrush = new System.Drawing.SolidBrush(labelCode.ForeColor);
                    try
                    {
                        e.Graphics.DrawString(croppedText.ToString(), labelCode.Font, foreBrush, new PointF(e.ClipRectangle.X, e.ClipRectangle.Y));
                    }
                    finally
                    {
                        if (foreBrush != null)
                            ((IDisposable)foreBrush).Dispose();
                    }
                }
            }
        }

        private void UpdateDataGridContents()
        {
        }

        /// <summary>
        /// Shows a snapshot's image and SVG overlay. A null snapshot throws. The background is blue
        /// when there is no image and black when there is an image or at least an SVG, so blue
        /// marks "nothing to show".
        /// </summary>
        private void DisplaySnapshot(Snapshot snapshot)
        {
            if (snapshot == null)
            {
                throw new ArgumentNullException("snapshot");
            }
            
            viewer.Image = snapshot.SnapshotImage;

            if (viewer.Image == null)
            {
                this.viewer.BackColor = Color.Blue;
            }
            else
            {
                this.viewer.BackColor = Color.Black;
            }

          // An SVG without an image still gets a black background so the overlay is drawn on the
          // same background as with an image.
          if (viewer.Image == null && snapshot.SvgData != null)
            {
                this.viewer.BackColor = Color.Black;
            }

            ((SvgOverlayPicutreBox) viewer.PictureBox).SvgOverlay = snapshot.SvgData;
        }

        /// <summary>
        /// Forwards a snapshot transfer's progress under a localized transferring-image message.
        /// </summary>
        private void snapshotWorker_ProgressChanged(object sender, TaskProgressArgs e)
        {
            if (this.IsDisposed)
            {
                return;
            }

            TaskProgressArgs newEventArgs = new TaskProgressArgs(e.Minimum, e.Maximum, e.Value, UI.Resources.UIResources.GetString("StatusBarStatusTransferringImage"));
            OnProgressChanged(newEventArgs);
        }

        /// <summary>
        /// A cancelled snapshot resets the status bar to the connected message with zero progress.
        /// </summary>
        private void mManager_SnapshotCanceled(object sender, EventArgs e)
        {
            if (this.IsDisposed)
            {
                return;
            }

            TaskProgressArgs newEventArgs = new TaskProgressArgs(0, 0, 0, UI.Resources.UIResources.GetString("connectedString"));
            OnProgressChanged(newEventArgs);
        }

        private void dataGridResultHistory_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
        {
            
        }

        private void MakeColumnsEffectDirectNeighbour()
        {
         }
        public event EventHandler ZoomFacChanged;
        private void OnZoomFacChanged(EventArgs e)
        {
            if (ZoomFacChanged != null)
                ZoomFacChanged(this, e);
        }

        /// <summary>
        /// Doubles the zoom factor while it is below 5, so from 1 it goes 2, 4, 8. Zoom in is
        /// disabled once the factor passes 7, which after a fit means the third step, and zoom out
        /// is enabled again. Nothing happens without an image.
        /// </summary>
        public void ZoomIn(System.Drawing.Point centerPos)
        {

            if (viewer.PictureBox.Image == null)
            {
                return;
            }
            // Example: at 4 the test passes and zoomFac becomes 8; at 8 it fails, so the factor
            // never exceeds 8 from the fitted start of 1.
            if (zoomFac < 5.00)
            {
                zoomFac *= 2;
            }
            if (zoomFac > 7.0)
            {
                zoomInToolStripMenuItem.Enabled = false;
            }

            if (!zoomOutToolStripMenuItem.Enabled )
            {
                zoomOutToolStripMenuItem.Enabled = true;
            }

            viewer.Zoom(centerPos, zoomFac);
            OnZoomFacChanged(EventArgs.Empty);

        }
        /// <summary>
        /// Halves the factor while it is above 0.2: 1, 0.5, 0.25, 0.125. Zoom out is disabled once
        /// it falls below 0.15, that is at 0.125, and zoom in is enabled again. Nothing happens
        /// without an image.
        /// </summary>
        public void ZoomOut(System.Drawing.Point centerPos)
        {
            if (viewer.PictureBox.Image == null)
            {
                return;
            }
            
            if (zoomFac > 0.20)
            {
                zoomFac /= 2;
            }
            if (zoomFac < 0.15)
            {
                zoomOutToolStripMenuItem.Enabled = false;
            }

            if (!zoomInToolStripMenuItem.Enabled)
            {
                zoomInToolStripMenuItem.Enabled = true;
            }

            viewer.Zoom(centerPos, zoomFac);
            OnZoomFacChanged(EventArgs.Empty);

        }
        /// <summary>
        /// Resets the factor to 1, enables both zoom commands and zooms the viewer around the given
        /// point; unlike ZoomIn and ZoomOut it runs even without an image.
        /// </summary>
        public void FitImage(System.Drawing.Point centerPos)
        {
            zoomFac = 1.0F;
            
            if (!zoomInToolStripMenuItem.Enabled)
            {
                zoomInToolStripMenuItem.Enabled = true;
            }
            if (!zoomOutToolStripMenuItem.Enabled)
            {
                zoomOutToolStripMenuItem.Enabled = true;
            }

            viewer.Zoom(centerPos, zoomFac);
            OnZoomFacChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Passes through to the viewer, which the designer sets to fit mode.
        /// </summary>
        public Cognex.GalnoRia.DataMan.UIBase.Controls.SizeMode ImageSizeMode
        {
            get
            {
                return viewer.ImageSizeMode;
            }

            set
            {
                viewer.ImageSizeMode = value;
            }
        }

        /// <summary>
        /// Whether zoom out is currently allowed, as tracked by ZoomIn, ZoomOut and FitImage.
        /// </summary>
        public bool ZOEnabled
        {
            get
            {
                return zoomOutToolStripMenuItem.Enabled;
            }
        }
        public bool ZIEnabled
        {
            get
            {
                return zoomInToolStripMenuItem.Enabled;
            }
        }

        /// <summary>
        /// Converts the screen position captured when the menu opened into a position relative to
        /// the viewer by subtracting the screen origin that RectangleToScreen returns for the
        /// viewer's bounds.
        /// </summary>
        private void menuItemZI_Click(object sender, EventArgs e)
        {
            Point pos = new System.Drawing.Point(lastMousePos.X - viewer.RectangleToScreen(new Rectangle(viewer.Location, viewer.Size)).X, lastMousePos.Y - viewer.RectangleToScreen(new Rectangle(viewer.Location, viewer.Size)).Y);

            this.ZoomIn(pos);
        }

        private void menuItemZO_Click(object sender, EventArgs e)
        {
            Point pos = new System.Drawing.Point(lastMousePos.X - viewer.RectangleToScreen(new Rectangle(viewer.Location, viewer.Size)).X, lastMousePos.Y - viewer.RectangleToScreen(new Rectangle(viewer.Location, viewer.Size)).Y);

            this.ZoomOut(pos);

        }

        private void menuItemFI_Click(object sender, EventArgs e)
        {
            Point pos = new System.Drawing.Point(lastMousePos.X - viewer.RectangleToScreen(new Rectangle(viewer.Location, viewer.Size)).X, lastMousePos.Y - viewer.RectangleToScreen(new Rectangle(viewer.Location, viewer.Size)).Y);

            this.FitImage(pos);
        }


        #endregion Events

        #region Properties

        [Description("This is the name of the pane as it shold appear in the applications menu")]
        [Browsable(true)]
        [Category("Appearance")]
        public override string MenuItemName
        {
            get
            {
                return mMenuItemName;
            }
        }

        #endregion Properties

        /// <summary>
        /// Wired to both Click and CurrentCellChanged, so keyboard navigation and programmatic
        /// selection redisplay the read as well as mouse clicks.
        /// </summary>
        private void dataGridResultHistory_Click(object sender, EventArgs e)
        {
            DataManReadResult res  = this.ExecuteHistoryChange();
            OnImageHistoryChanged(new CodeReadEventArgs(res));
        }

        public override bool Advanced
        {
            get
            {
                return mAdvanced;
            }

            set
            {
                mAdvanced = value;
            }
        }

        /// <summary>
        /// Setting a manager moves all event subscriptions: old handlers and Init subscriptions are
        /// removed, new ones attached, and Init runs only when the new manager already has a setup
        /// container.
        /// </summary>
        [Browsable(false)]
        [Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
        [ReadOnly(true)]
        public override Cognex.GalnoRia.DataMan.UIBase.ManagerBase Manager
        {
            get
            {
                return mManager;
            }

            set
            {

                if (mManager != null)
                {
                    mManager.CodeReadArrived -= new CodeHandler(mManager_CodeReadArrived);
                    mManager.SnapshotArrived -= new SnapShotHandler(mManager_SnapshotArrived);
                    mManager.SnapshotCanceled -= new System.EventHandler(mManager_SnapshotCanceled);
                    mManager.PresentationSvgArrived -= new SnapShotHandler(mManager_PresentationSvgArrived);
                    mManager.IncomingDataProgressChanged -= new Cognex.GalnoRia.DataMan.DataObjects.ProgressReportHandler(mManager_IncomingDataProgressChanged);
                    UnInit();
                }

                // The same handler methods are attached to the new manager; removing them first
                // prevents a handler from being attached twice when the same manager is assigned
                // again.
                if (value != null)
                {
                    mManager = value;
                    mManager.CodeReadArrived += new CodeHandler(mManager_CodeReadArrived);
                    mManager.SnapshotArrived += new SnapShotHandler(mManager_SnapshotArrived);
                    mManager.SnapshotCanceled += new EventHandler(mManager_SnapshotCanceled);
                    mManager.PresentationSvgArrived += new SnapShotHandler(mManager_PresentationSvgArrived);
                    mManager.IncomingDataProgressChanged += new ProgressReportHandler(mManager_IncomingDataProgressChanged);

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

        [Browsable(true)]
        [Category("Layout")]
        [Description("This is the dockstyle that the pane was designed to have")]
        public override System.Windows.Forms.DockStyle RecommendedDockStyle
        {
            get
            {
                return System.Windows.Forms.DockStyle.Fill;
            }
        }



        /// <summary>
        /// Shows the read of the grid's current row and returns its full result, or null when the
        /// grid is empty or the index is outside the history. Example with 5 reads: row 0 maps to
        /// list index 4, the newest, and row 4 to index 0, the oldest.
        /// </summary>
        DataManReadResult ExecuteHistoryChange()
        {
            if (dataGridResultHistory.Rows.Count == 0)
                return null;
            int newIndex = 0;
            
           // If there is no current row the access throws and the index falls back to 0, the
           // newest read.
           try
           {
               newIndex = (int)dataGridResultHistory.CurrentRow.Index;
           }
           catch (Exception e)
           {
               newIndex = 0;
           }
            // Checked against readHistory, which is kept the same length as the grid.
            if (newIndex < 0 || newIndex >= readHistory.Count)
            {
                return null;
            }
            lastSelectedRow = newIndex;

            this.dataGridResultHistory.ClearSelection();
            dataGridResultHistory.SetSelectedRow(newIndex, true);
            // Converts the newest-first row index into the oldest-first list index used by all
            // four lists.
            newIndex = imageHistory.Count - 1 - newIndex;
            // A null slot means no image arrived for this read, so the viewer is cleared to the
            // blue "no image" state.
            if (imageHistory[newIndex] == null)
            {
                viewer.Image = null;
                ((SvgOverlayPicutreBox) viewer.PictureBox).SvgOverlay = null;
                this.viewer.BackColor = System.Drawing.Color.Blue;
            }
            else
            {
                this.viewer.BackColor = Color.Black;
                DisplaySnapshot((Snapshot)imageHistory[newIndex]);
            }
            DisplayCurrentCodeRead((DataManReadResult)readHistoryOrig[newIndex], (DataManReadResult)readHistoryL[newIndex]);

            return (DataManReadResult)readHistoryOrig[newIndex];
        }

        /// <summary>
        /// Runs a clear that was deferred while the pane was hidden as soon as it becomes visible.
        /// </summary>
        private void ResultsPane_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible && clearHistoryPending)
            {
                ClearHistory(true);
            }
        }

        /// <summary>
        /// The button clears at once (the pane is visible when clicked) and tells listeners no read
        /// is selected by raising ImageHistoryChanged with null.
        /// </summary>
        private void buttonClearHistory_Click(object sender, EventArgs e)
        {
            ClearHistory(false);
            this.viewer.BackColor = Color.Black;
            viewer.PictureBox.Image = null;
            OnImageHistoryChanged(new CodeReadEventArgs(null));
        }

        /// <summary>
        /// Empties all four lists, the grid, the labels and the viewer when the pane is visible or
        /// force is true; otherwise only marks the clear as pending for the visibility handler or
        /// the next read.
        /// </summary>
        public void ClearHistory(bool force)
        {
            if (Visible || force)
            {
                clearHistoryPending = false;
                lastSelectedRow = -1;
                imageHistory.Clear();
                readHistory.Clear();
                readHistoryOrig.Clear();
                readHistoryL.Clear();
                ClearCurrentCodeRead();
                ((DataTable) dataGridResultHistory.DataSource).Clear();
                this.viewer.BackColor = Color.Black;
                viewer.PictureBox.Image = null;
                ((SvgOverlayPicutreBox) viewer.PictureBox).SvgOverlay = null;
                OnImageHistoryCleared(EventArgs.Empty);
            }
            else
            {
                // Deferring keeps a hidden pane from reworking its grid; the pending flag
                // guarantees the clear happens before more reads are shown.
                clearHistoryPending = true;
            }
        }


        #region Copy & Paste

        /// <summary>
        /// Copies the current grid cell's text to the clipboard, only while the pane is visible,
        /// holds reads, the grid has focus and the cell is not an empty string.
        /// </summary>
        [Browsable(false)]
        [ReadOnly(true)]
        [Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
        public override void Copy()
        {
            if (!Visible || (readHistoryOrig.Count == 0))
            {
                return;
            }
            
            // The cell value is cast to string, the type stored by mManager_CodeReadArrived for
            // both columns.
            if (dataGridResultHistory.Focused && (string) dataGridResultHistory.CurrentCell.Value != "")
            {
                System.Windows.Forms.Clipboard.SetText((string) dataGridResultHistory.CurrentCell.Value);
            }
        }

        /// <summary>
        /// Behaves exactly like Copy: the history is read-only, so nothing is removed.
        /// </summary>
        [Browsable(false)]
        [ReadOnly(true)]
        [Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern.")]
        public override void Cut()
        {
            if (!Visible || (readHistoryOrig.Count == 0))
            {
                return;
            }
            
            if (dataGridResultHistory.Focused && (string) dataGridResultHistory.CurrentCell.Value != "")
            {
                System.Windows.Forms.Clipboard.SetText((string) dataGridResultHistory.CurrentCell.Value);
            }
        }


        #endregion Copy & Paste
        
        /// <summary>
        /// Re-centres the checkboxes and spreads the buttons across the current width on each
        /// layout pass, then lets UpdateSetupSelectionButtons adjust the setup buttons.
        /// </summary>
        private void ResultsPane_Layout(object sender, LayoutEventArgs e)
        {
            int left;
            if (liveDisplayEnabledParameter == null)
            {
                checkBoxTransferImage.Location = new System.Drawing.Point((int)((float)(this.Width - checkBoxTransferImage.Width) / 2.0f), 8);
            }
            else 
            {
                // Splits the free width into three equal gaps around the two checkboxes. Example:
                // width 544 with checkboxes 142 and 167 wide gives (544 - 167 - 142) / 3 = 78, so
                // they start at 78 and 298. Gaps never drop below 10.
                left = (int)((float)(this.Width - checkBoxLiveDisplayEnabled.Width - checkBoxTransferImage.Width) / 3.0f);
                if (left < 10)
                {
                    left = 10;
                }
                checkBoxTransferImage.Location = new System.Drawing.Point(left, 8);
                checkBoxLiveDisplayEnabled.Location = new System.Drawing.Point(2 * left + checkBoxTransferImage.Width, 8);
            }

            // Four equal slots for the setup buttons, each at least 30 wide, with 10 pixels inset
            // on each side. Example: width 544 gives slots of 136, buttons 116 wide at x 10, 146,
            // 282 and 418.
            int width = this.Width / 4;
            if (width < 30)
            {
                width = 30;
            }
            buttonXP1.Location = new System.Drawing.Point(10, 4);
            buttonXP1.Size = new System.Drawing.Size(width - 20, 24);
            buttonXP2.Location = new System.Drawing.Point(width+10, 4);
            buttonXP2.Size = new System.Drawing.Size(width - 20, 24);
            buttonXP3.Location = new System.Drawing.Point(2*width + 10, 4);
            buttonXP3.Size = new System.Drawing.Size(width - 20, 24);
            buttonXP4.Location = new System.Drawing.Point(3*width + 10, 4);
            buttonXP4.Size = new System.Drawing.Size(width - 20, 24);

            // Same three-gap rule for the learn and brightness buttons, keeping the rows Init
            // chose. Example: width 544 with two 152-pixel buttons gives sep 80, so they sit at 80
            // and 312.
            int sep = (this.Width - buttonXPLearnCode.Width - buttonXPOptBrightness.Width)/3;
            if (sep < 10)
            {
                sep = 10;
            }
            buttonXPLearnCode.Location = new System.Drawing.Point(sep, buttonXPLearnCode.Top);
            buttonXPOptBrightness.Location = new System.Drawing.Point(2 * sep + buttonXPLearnCode.Width, buttonXPOptBrightness.Top);

            UpdateSetupSelectionButtons();
        }
        
        private void menuItemCopy_Click(object sender, EventArgs e)
        {
            Copy();
        }

        /// <summary>
        /// Records the cursor's screen position, as contextMenuStripPB_Opening does for the
        /// designer-wired menu.
        /// </summary>
        private void contextMenuPB_Popup(object sender, EventArgs e)
        {
            this.lastMousePos.X = System.Windows.Forms.Cursor.Position.X;
            this.lastMousePos.Y = System.Windows.Forms.Cursor.Position.Y;
        }

        /// <summary>
        /// Keeps the checkbox and the grid's enabled state in step with the device value; the grid
        /// is locked while live display is on.
        /// </summary>
        private void liveDisplayEnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            this.checkBoxLiveDisplayEnabled.Checked = (bool)liveDisplayEnabledParameter.Value;
            dataGridResultHistory.Enabled = !(bool)liveDisplayEnabledParameter.Value;
        }

        /// <summary>
        /// Writes the checkbox state to the device; transferImageParameter_ValueChanged sets the
        /// checkbox back, and since Checked only raises CheckedChanged on an actual change, the
        /// round trip stops there.
        /// </summary>
        private void checkBoxTransferImage_CheckedChanged(object sender, EventArgs e)
        {
                if (transferImageParameter != null)
                {
                    transferImageParameter.Value = checkBoxTransferImage.Checked;
                }
        }

        /// <summary>
        /// Relays manager transfer progress to the status bar, but only for the SVG image transfer.
        /// </summary>
        private void mManager_IncomingDataProgressChanged(object sender, TaskProgressArgs e)
        {
            if (this.IsDisposed)
            {
                return;
            }

            // Exact message match: progress for any other incoming item is ignored.
            if (e.Message != "/svg_image.img")
            {
                return;
            }

            TaskProgressArgs newEventArgs = new TaskProgressArgs(e.Minimum, e.Maximum, e.Value, UI.Resources.UIResources.GetString("StatusBarStatusTransferringImage"));

            // A value of 0 is reported with the connected message instead of the transferring
            // message.
            if (e.Value == 0)
            {
                newEventArgs.Message = UI.Resources.UIResources.GetString("FormMainConnected");
            }
            
            OnProgressChanged(newEventArgs);

        }

        /// <summary>
        /// Shows image 0 when the setup is enabled and image 1 when it is disabled, the same
        /// mapping Init uses.
        /// </summary>
        private void setup1EnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if ((bool)setup1EnabledParameter.Value == true)
            {
                this.buttonXP1.Image = imageListEnabled.Images[0];
            }
            else
            {
                this.buttonXP1.Image = imageListEnabled.Images[1];
            }
        }

        private void setup2EnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if ((bool)setup2EnabledParameter.Value == true)
            {
                this.buttonXP2.Image = imageListEnabled.Images[0];
            }
            else
            {
                this.buttonXP2.Image = imageListEnabled.Images[1];
            }
        }

        private void setup3EnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if ((bool)setup3EnabledParameter.Value == true)
            {
                this.buttonXP3.Image = imageListEnabled.Images[0];
            }
            else
            {
                this.buttonXP3.Image = imageListEnabled.Images[1];
            }
        }

        private void setup4EnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if ((bool)setup4EnabledParameter.Value == true)
            {
                this.buttonXP4.Image = imageListEnabled.Images[0];
            }
            else
            {
                this.buttonXP4.Image = imageListEnabled.Images[1];
            }
        }

        /// <summary>
        /// Plain click makes this setup the active one: it is enabled first, then about 200 ms of
        /// 20 ms sleeps with message pumping follow, then every other known setup is disabled.
        /// Enabling before disabling means all found setups are never off at the same time.
        /// </summary>
        private void buttonXP1_Click(object sender, EventArgs e)
        {
            // if CONTROL is pressed change state
            // Ctrl+click only toggles this setup and leaves the others alone.
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                setup1EnabledParameter.Value = !(bool)setup1EnabledParameter.Value; // always change state
                return;
            }
            // Set active setup only (do not change state!)

            setup1EnabledParameter.Value = true;
            // DoEvents lets pending window messages, such as parameter change notifications, be
            // handled during the pause; the UI thread is otherwise blocked for the whole loop.
            for (int i = 0; i < 10; i++)
            {
                System.Threading.Thread.Sleep(20);
                System.Windows.Forms.Application.DoEvents();
            }
            // Setups that Init did not find stay null and are skipped.
            if (setup2EnabledParameter != null)
            {
                setup2EnabledParameter.Value = false;
            }
            if (setup3EnabledParameter != null)
            {
                setup3EnabledParameter.Value = false;
            }
            if (setup4EnabledParameter != null)
            {
                setup4EnabledParameter.Value = false;
            }
        }

        /// <summary>
        /// Same activate-or-toggle behaviour as buttonXP1_Click, for the second setup.
        /// </summary>
        private void buttonXP2_Click(object sender, EventArgs e)
        {
            // if CONTROL is pressed change state
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                setup2EnabledParameter.Value = !(bool)setup2EnabledParameter.Value; // always change state
                return;
            }
            // Set active setup only (do not change state!)
            setup2EnabledParameter.Value = true;
            for (int i = 0; i < 10; i++)
            {
                System.Threading.Thread.Sleep(20);
                System.Windows.Forms.Application.DoEvents();
            }
            if (setup1EnabledParameter != null)
            {
                setup1EnabledParameter.Value = false;
            }
            if (setup3EnabledParameter != null)
            {
                setup3EnabledParameter.Value = false;
            }
            if (setup4EnabledParameter != null)
            {
                setup4EnabledParameter.Value = false;
            }
        }

        /// <summary>
        /// Same activate-or-toggle behaviour as buttonXP1_Click, for the third setup.
        /// </summary>
        private void buttonXP3_Click(object sender, EventArgs e)
        {
            // if CONTROL is pressed change state
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                setup3EnabledParameter.Value = !(bool)setup3EnabledParameter.Value; // always change state
                return;
            }
            // Set active setup only (do not change state!)
            setup3EnabledParameter.Value = true;
            for (int i = 0; i < 10; i++)
            {
                System.Threading.Thread.Sleep(20);
                System.Windows.Forms.Application.DoEvents();
            }
            if (setup1EnabledParameter != null)
            {
                setup1EnabledParameter.Value = false;
            }
            if (setup2EnabledParameter != null)
            {
                setup2EnabledParameter.Value = false;
            }
            if (setup4EnabledParameter != null)
            {
                setup4EnabledParameter.Value = false;
            }
        }

        /// <summary>
        /// Same activate-or-toggle behaviour as buttonXP1_Click, for the fourth setup.
        /// </summary>
        private void buttonXP4_Click(object sender, EventArgs e)
        {
            // if CONTROL is pressed change state
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                setup4EnabledParameter.Value = !(bool)setup4EnabledParameter.Value; // always change state
                return;
            }
            // Set active setup only (do not change state!)
            setup4EnabledParameter.Value = true;
            for (int i = 0; i < 10; i++)
            {
                System.Threading.Thread.Sleep(20);
                System.Windows.Forms.Application.DoEvents();
            }
            if (setup1EnabledParameter != null)
            {
                setup1EnabledParameter.Value = false;
            }
            if (setup2EnabledParameter != null)
            {
                setup2EnabledParameter.Value = false;
            }
            if (setup3EnabledParameter != null)
            {
                setup3EnabledParameter.Value = false;
            }
        }

        /// <summary>
        /// Shows an SVG pushed in presentation mode, clears the grid selection because it belongs
        /// to no history row, resets zoom to 1 and sets the flag that lets the next read keep this
        /// overlay.
        /// </summary>
        private void mManager_PresentationSvgArrived(object sender, SnapShotEventArgs e)
        {
            if (this.IsDisposed)
            {
                return;
            }
           

            DisplaySnapshot(e.Snapshot);

            this.dataGridResultHistory.ClearSelection();

            zoomFac = 1.0F;
            zoomInToolStripMenuItem.Enabled = true;
            zoomOutToolStripMenuItem.Enabled = true;
            // Resets the zoom commands and factor the same way FitImage does, but through Zoom2
            // with the point (-1, -1).
            viewer.Zoom2(new Point(-1, -1), zoomFac);
            OnZoomFacChanged(EventArgs.Empty);

            mPresentationSvgPresent = true;
            this.dataGridResultHistory.Refresh();

        }

        /// <summary>
        /// Rescales the columns by the stored ratio and stretches both labels to the group box
        /// width minus their left offset and a 16-pixel margin.
        /// </summary>
        private void dataGridResultHistory_SizeChanged(object sender, EventArgs e)
        {
            ResizeGrid2();
            this.labelCode.Width = this.groupBoxLastRead.Width - labelCode.Location.X - 16;
            this.labelArrivalTime.Width = this.groupBoxLastRead.Width - labelArrivalTime.Location.X - 16;
        }

        /// <summary>
        /// Run after the user changes a column width: clamps the data column to the usable width,
        /// gives the timestamp column the rest and records the data column's share in dgRatio.
        /// Example with grid width 534 and a 17-pixel scroll bar: repair 22, usable 512, sumMinimum
        /// 412; dragging the data column to 300 sets the timestamp column to 212 and dgRatio to
        /// 300/412, about 0.73.
        /// </summary>
        private void ResizeGrid()
        {
            if (prevWidth == 0)
            {
                prevWidth = this.dataGridResultHistory.Width;
            }

           // width of scrolbar + 5
            int repair = SystemInformation.VerticalScrollBarWidth + 5;
            int dataGridCorrectedWidth = this.dataGridResultHistory.Width - repair;
            int ratio = ( 100* (this.dataGridResultHistory.Width - repair ) ) / (prevWidth - repair);

            int sumMinimum;
            int sumAvailable;
            int offsetEquals=0;
            DataGridViewColumn colEquals=null;

            // The timestamp column keeps at least 100 pixels, so the data column's flexible range
            // is the usable width minus 100.
            sumMinimum = dataGridCorrectedWidth - 100; // 100 = minimum width of "TimeStamp"-column
            if (dataGridResultHistory.Columns[0].Width > dataGridCorrectedWidth)
            {
                dataGridResultHistory.Columns[0].Width = dataGridCorrectedWidth;
            }
            int data = dataGridResultHistory.Columns[0].Width;
            // sumMinimum - data + 100 equals the usable width minus the data column, so both
            // columns exactly fill it.
            dataGridResultHistory.Columns[1].Width = sumMinimum - data + 100;
            // The share is recorded against the flexible range, not the whole width, so
            // ResizeGrid2 can rescale only that part.
            dgRatio = (double)data / (double)sumMinimum;
            
            sumAvailable = dataGridResultHistory.Columns[0].Width + dataGridResultHistory.Columns[1].Width;
            colEquals = dataGridResultHistory.Columns[1];
            // Sets the timestamp column once more so the two columns end exactly at grid width
            // minus repair; with the example values this gives 534 - 512 + 212 - 22 = 212, the
            // width already set.
            offsetEquals = dataGridResultHistory.Width - sumAvailable + colEquals.Width - repair;

            colEquals.Width = offsetEquals;
            prevWidth = this.dataGridResultHistory.Width;
         }

        /// <summary>
        /// Run when the grid is resized: keeps the data column at dgRatio of the flexible width and
        /// gives the timestamp column the remainder. Example: grid grows to 634 with repair 22, so
        /// usable is 612 and sumMinimum 512; with dgRatio 0.5 the columns become 256 and 356.
        /// </summary>
        private void ResizeGrid2()
        {
            if (dataGridResultHistory.Width == 0)
        	{
				return;
        	}
        	
            // Nothing to rescale when the width matches the last resize; a zero width returns
            // earlier, before layout has given the grid a size.
            if (prevWidth == this.dataGridResultHistory.Width)
            {
                return;
            }
            
            int repair = SystemInformation.VerticalScrollBarWidth + 5;
            int dataGridCorrectedWidth = this.dataGridResultHistory.Width - repair;
            int ratio = ( 100* (this.dataGridResultHistory.Width - repair ) ) / (prevWidth - repair);

            int sumMinimum;
            int sumAvailable;
            int offsetEquals = 0;
            DataGridViewColumn colEquals = null;

            sumMinimum = dataGridCorrectedWidth - 100; // 100 = minimum width of "TimeStamp"-column
            // Truncating the product to int can lose a pixel, which the timestamp column absorbs
            // in the next line.
            dataGridResultHistory.Columns[0].Width = (int) (sumMinimum * dgRatio);
            dataGridResultHistory.Columns[1].Width = dataGridCorrectedWidth - dataGridResultHistory.Columns[0].Width;

            sumAvailable = dataGridResultHistory.Columns[0].Width + dataGridResultHistory.Columns[1].Width;
            colEquals = dataGridResultHistory.Columns[1];
            offsetEquals = dataGridResultHistory.Width - sumAvailable + colEquals.Width - repair;

            colEquals.Width = offsetEquals;
            prevWidth = dataGridResultHistory.Width;
        }

        /// <summary>
        /// Toggles brightness optimization between the parameter's "on" and "off" items: from "off"
        /// it switches on if an "on" item exists, and from any other value it switches off if an
        /// "off" item exists; otherwise nothing changes.
        /// </summary>
        private void buttonXPOptBrightness_Click(object sender, EventArgs e)
        {
            if (optimizeBrightnessParameter.ValueDescription == "off" && optimizeBrightnessParameter.Items2Val.Contains("on"))
            {
                optimizeBrightnessParameter.Value = (int) optimizeBrightnessParameter.Items2Val["on"];
            }
            else if (optimizeBrightnessParameter.Items2Val.Contains("off"))
            {
                optimizeBrightnessParameter.Value = (int) optimizeBrightnessParameter.Items2Val["off"];
            }
        }

        /// <summary>
        /// Same toggle as the brightness button, applied to decoder optimization; the resulting
        /// change updates the button caption through optimizeDecoderParameter_ValueChanged.
        /// </summary>
        private void buttonXPLearnCode_Click(object sender, EventArgs e)
        {
            if (optimizeDecoderParameter.ValueDescription == "off" && optimizeDecoderParameter.Items2Val.Contains("on"))
            {
                optimizeDecoderParameter.Value = (int) optimizeDecoderParameter.Items2Val["on"];
            }    
            else if (optimizeDecoderParameter.Items2Val.Contains("off"))
            {
                optimizeDecoderParameter.Value = (int) optimizeDecoderParameter.Items2Val["off"];
            }    
        }

        /// <summary>
        /// Tooltip is the learned symbology's description followed by the learned info, or empty
        /// when no symbology parameter exists or its description is "None".
        /// </summary>
        private void SetLearnCodeToolTip()
        {
            if (learnedSymbologyParameter == null)
            {
                toolTipButtons.SetToolTip(this.buttonXPLearnCode, "");
                return;
            }
            if (learnedSymbologyParameter.ValueDescription != "None")
            {
                string tt = (string)learnedSymbologyParameter.ValueDescription;
                if (learnedInfoParameter != null)
                {
                    tt += " " + learnedInfoParameter.Value;
                }
                toolTipButtons.SetToolTip(this.buttonXPLearnCode, tt);
            }
            else
            {
                toolTipButtons.SetToolTip(this.buttonXPLearnCode, "");
            }
        }

        /// <summary>
        /// Also subscribed to each enabled-symbology switch, so the learn tooltip is rebuilt when
        /// any of them changes.
        /// </summary>
        private void learnedSymbologyParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            SetLearnCodeToolTip();
        }

        /// <summary>
        /// "off" shows the learn caption and every other value the learned caption, matching Init
        /// and SetLanguage.
        /// </summary>
        private void optimizeDecoderParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (optimizeDecoderParameter.ValueDescription == "off")
            {
                buttonXPLearnCode.Text = UI.Resources.UIResources.GetString("bxpLearnCodeType");
            }
            else
            {
                buttonXPLearnCode.Text = UI.Resources.UIResources.GetString("bxpCodeTypeLearned");
            }
        }

        private void optimizeBrightnessParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
        }

        /// <summary>
        /// Keeps the brightness button's tooltip showing the current exposure description.
        /// </summary>
        private void exposureParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            toolTipButtons.SetToolTip(this.buttonXPOptBrightness, UI.Resources.UIResources.GetString("lblExposure") + ": " + exposureParameter.ValueDescription);
        }

        /// <summary>
        /// Called for any change of a parameter that a Show or State expression depends on, and
        /// once directly at the end of SubscribeDependentParams. It evaluates each expression again
        /// and maps Show to Visible and State to Enabled for the four controls whose parameters
        /// exist.
        /// </summary>
        private void paramToSubscribe_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // from here show/state will be ensured
            if (optimizeDecoderParameter != null)
            {
                buttonXPLearnCode.Visible = mManager.EvaluateExpression(optimizeDecoderParameter.Show, optimizeDecoderParameter);
                buttonXPLearnCode.Enabled = mManager.EvaluateExpression(optimizeDecoderParameter.State, optimizeDecoderParameter);
            }
            if (optimizeBrightnessParameter != null)
            {
                buttonXPOptBrightness.Visible = mManager.EvaluateExpression(optimizeBrightnessParameter.Show, optimizeBrightnessParameter);
                buttonXPOptBrightness.Enabled = mManager.EvaluateExpression(optimizeBrightnessParameter.State, optimizeBrightnessParameter);
            }
            if (liveDisplayEnabledParameter != null)
            {
                checkBoxLiveDisplayEnabled.Visible = mManager.EvaluateExpression(liveDisplayEnabledParameter.Show, liveDisplayEnabledParameter);
                checkBoxLiveDisplayEnabled.Enabled = mManager.EvaluateExpression(liveDisplayEnabledParameter.State, liveDisplayEnabledParameter);
            }
            if (transferImageParameter != null)
            {
                checkBoxTransferImage.Visible = mManager.EvaluateExpression(transferImageParameter.Show, transferImageParameter);
                checkBoxTransferImage.Enabled = mManager.EvaluateExpression(transferImageParameter.State, transferImageParameter);
            }
        }

        /// <summary>
        /// Turning process monitoring on detaches the read handler so new reads stop reaching this
        /// pane; turning it off attaches it again. Both need a manager.
        /// </summary>
        public void SetProcessMonitorState(bool on)
        {
            if (!on && mManager!= null)
            {
                mManager.CodeReadArrived += new CodeHandler(mManager_CodeReadArrived);
            }
            else if (on && mManager != null)
            {   
                mManager.CodeReadArrived -= new CodeHandler(mManager_CodeReadArrived);
            }
        }

        /// <summary>
        /// Stores the cursor's screen position when the viewer menu opens, for the zoom commands'
        /// centre point.
        /// </summary>
        private void contextMenuStripPB_Opening(object sender, CancelEventArgs e)
        {
            this.lastMousePos.X = System.Windows.Forms.Cursor.Position.X;
            this.lastMousePos.Y = System.Windows.Forms.Cursor.Position.Y;
        }

        /// <summary>
        /// Writes the checkbox to the live display parameter and locks the history grid while live
        /// display is on.
        /// </summary>
        private void checkBoxLiveDisplayEnabled_CheckedChanged(object sender, EventArgs e)
        {
            liveDisplayEnabledParameter.Value = this.checkBoxLiveDisplayEnabled.Checked;
            dataGridResultHistory.Enabled = !this.checkBoxLiveDisplayEnabled.Checked;
        }

        /// <summary>
        /// Mirrors the device's transfer-image value into the checkbox; CheckedChanged then writes
        /// the same value back, which ends the exchange.
        /// </summary>
        private void transferImageParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            this.checkBoxTransferImage.Checked = transferImageParameter.Value;
        }

        /// <summary>
        /// Switches image transfer off while presentation mode is on and restores the previous
        /// transfer state when it ends, unless the user clicked the transfer checkbox in between.
        /// Nothing happens without a transfer parameter.
        /// </summary>
        private void presentationModeParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (transferImageParameter == null)
            {
                return;
            }
            // A notification carrying the value already handled is ignored, so the saved transfer
            // state is not overwritten by a repeat.
            if (lastPresentationModeState == presentationModeParameter.Value)
            {
                return;
            }
            lastPresentationModeState = presentationModeParameter.Value;

            // Entering presentation mode saves the current transfer state before clearing it and
            // resets the override flag, so only a click made during this presentation period
            // counts.
            if (presentationModeParameter.Value)
            {
                formerTransferStatus = transferImageParameter.Value;
                transferImageParameter.Value = false;
                presModeOverridden = false;
            }
            else
            {
                // Example: transfer on, presentation on (transfer goes off), presentation off:
                // transfer returns to on; if the user had clicked the checkbox meanwhile, the
                // user's choice is kept.
                if (!presModeOverridden)
                {
                    transferImageParameter.Value = formerTransferStatus;
                }
            }
        }

        /// <summary>
        /// Click is raised by a user click and not by the programmatic Checked assignments in this
        /// class, so only a user choice sets the override.
        /// </summary>
        private void checkBoxTransferImage_Click(object sender, EventArgs e)
        {
            presModeOverridden = true;
        }

        #endregion Methods
    }
}
