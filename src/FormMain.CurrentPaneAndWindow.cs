/*
 * Switches the main panel between setup panes and their dialogs. It keeps the help browser on a
 * language-specific HTML page for whatever is shown, and enables the zoom, save and results-dock
 * controls according to the active pane. SetCurrentPane and SetCurrentDialog share the lastPane,
 * actPane and currentPane fields, and the help page is reloaded only when the shown item changes.
 * FormMain_Load wires the manager and tree events, restores stored state and opens the connection
 * pane first. Closing either refuses, applies pending parameter changes in the background and
 * closes again from the completion handler, or saves state and disconnects. The two colouring
 * methods grey out the tree nodes, buttons and menu items of inactive panes.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using AxSHDocVw;
using Cognex.GalnoRia.DataMan.Business;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.Utils;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.UIBase.Controls;
using Cognex.GalnoRia.DataMan.UI.Panes;
using Cognex.GalnoRia.DataMan.UI.Resources;
using TD.SandBar;

namespace Cognex.GalnoRia.DataMan.UI
{
	/// <summary>
	/// The main form of the SetupTool.
	/// </summary>
	public partial class FormMain : System.Windows.Forms.Form, IOleClientSite, IDocHostUIHandler, IOleDocumentSite, IDocHostShowUI
	{
        /// <summary>
        /// Showing the selected Tree node with selected color settings.
        /// </summary>
        /// <param name="currentPaneControl">the selected control</param>
        /// <param name="advanced">true if advanced pane shall be shown.</param>
        private void SetCurrentPane(Control currentPaneControl, bool advanced)
        {
            // Walks every registered pane once. The matching pane is shown and becomes the active
            // one, and every other pane is hidden. The dialogs of every pane are hidden, so only a
            // pane body stays visible. Layout is suspended across the loop so the many Visible
            // changes lead to one layout pass at the end.
            this.panelMain.SuspendLayout();

            foreach (PaneBase pane in panes.Values)
            {
                if (pane == currentPaneControl)
                {
                    // The previous active item is kept in lastPane before actPane moves on, and
                    // comparing the two below decides whether the help page is reloaded.
                    // Re-selecting the pane that is already active leaves both equal and skips
                    // navigation.
                    lastPane = actPane;
                    currentPane = pane;
                    actPane = pane;
                    pane.Advanced = advanced;
                    pane.Visible = true;

                    // The browser control's Navigate takes its optional arguments as object by
                    // ref, so local variables are needed. The same empty-string object is passed
                    // for the last three arguments.
                    object urlFlags = null;
                    object referer = "";

                    try
                    {
                        if (lastPane != actPane)
                        {
                            // Help pages are looked up per language, falling back to the English
                            // folder when the localized file is absent. For example, with
                            // CurLanguage "de" and a pane named X,
                            // StartupPath/HTML-Files/de/X.html is tried first, then
                            // StartupPath/HTML-Files/en/X.html. The fallback path is not checked
                            // for existence. Any exception from building the path or navigating is
                            // swallowed, so the pane switch still completes.
                            String mURLString = Application.StartupPath + "/HTML-Files/" + CurLanguage + "/" + pane.Name + ".html";
                            if (!System.IO.File.Exists(mURLString))
                            {
                                mURLString = Application.StartupPath + "/HTML-Files/en/" + pane.Name + ".html";
                            }
                            axWebBrowserHelp.Navigate(mURLString, ref urlFlags, ref referer, ref referer, ref referer);
                        }
                    }
                    catch (Exception)
                    {
                    }
                    //Zoom events on a results pane require an additional zoomactive check
                    if (pane.MenuItemName != UIResources.GetString("ResultsPaneName"))
                    {
                        // A non-results pane has no image, so the zoom, fit and save commands are
                        // all disabled together.
                        this.buttonItemZoomNone.Enabled = this.buttonItemZoomIn.Enabled = this.buttonItemZoomOut.Enabled = this.buttonItemFitImage.Enabled =
                            this.buttonItemSave.Enabled = this.menuButtonItemSaveImage.Enabled = false;
                        // If the results dock is open, it is closed. The help dock goes back to
                        // the state recorded in helpCurrentlyOpen when the results dock was
                        // opened, so leaving the results pane restores the help view.
                        if (containerBarResults.Visible)
                        {
                            if (helpCurrentlyOpen)
                            {
                                rightSandBarDockHelp.Show();
                            }
                            else
                            {
                                rightSandBarDockHelp.Hide();
                            }
                            rightSandBarDockResults.Hide();
                            this.menuButtonItemRAResults.Enabled = false;
                        }
                    }
                    else
                    {
                        // The results pane is recognised by comparing its menu name with the
                        // localized resource string, then cast. Save is enabled only when the
                        // picture box already holds an image, and zoom in and zoom out follow the
                        // pane's own ZIEnabled and ZOEnabled flags.
                        ResultsPane myResultsPane = pane as ResultsPane;

                        if (myResultsPane.GetPictureBoxImage != null)
                        {
                            this.buttonItemSave.Enabled = this.menuButtonItemSaveImage.Enabled = true;
                        }
                        this.buttonItemFitImage.Enabled = true;
                        this.buttonItemZoomNone.Enabled = true;
                        this.buttonItemZoomIn.Enabled = myResultsPane.ZIEnabled;
                        this.buttonItemZoomOut.Enabled = myResultsPane.ZOEnabled;
                        // The results dock opens only if at least one of these verification or
                        // code quality parameters exists and is switched on. A null parameter
                        // counts as off, and the && binds tighter than ||, so each null test
                        // guards only its own Value.
                        if (dodUid1DParameter != null && dodUid1DParameter.Value ||
                            dodUidDMParameter != null && dodUidDMParameter.Value ||
                            dodUidQRParameter != null && dodUidQRParameter.Value ||
                            iso1DParameter != null && iso1DParameter.Value ||
                            isoDMParameter != null && isoDMParameter.Value ||
                            isoQRParameter != null && isoQRParameter.Value ||
                            paternMatch1DParameter != null && paternMatch1DParameter.Value ||
                            paternMatchDMParameter != null && paternMatchDMParameter.Value ||
                            paternMatchQRParameter != null && paternMatchQRParameter.Value ||
                            matchStringValidation1DParameter != null && matchStringValidation1DParameter.Value ||
                            matchStringValidationDMParameter != null && matchStringValidationDMParameter.Value ||
                            matchStringValidationQRParameter != null && matchStringValidationQRParameter.Value ||
                            codeQualityModeParameter != null && codeQualityModeParameter.Value)
                        {
                            // Opening happens only while the dock is hidden. The help state is
                            // therefore captured once, before help is hidden, and a repeated visit
                            // to the results pane does not overwrite helpCurrentlyOpen.
                            if (!containerBarResults.Visible)
                            {
                                helpCurrentlyOpen = this.containerBarHelp.Visible;
                                rightSandBarDockResults.Show();
                                rightSandBarDockHelp.Hide();
                                this.menuButtonItemRAResults.Enabled = true;
                            }
                        }
                    }
                }
                else
                {
                    pane.Visible = false;
                }
                // Dialogs belong to panes and are hidden for every pane, including the one just
                // selected, so choosing a pane always leaves any dialog view.
                if (pane.Dialogs != null)
                {
                    foreach (PaneDialogBase dialog in pane.Dialogs.Values)
                    {
                        dialog.Visible = false;
                    }
                }
            }

            // Layout resumes once all visibility changes are done. PerformLayout then forces a
            // layout pass of the form so the newly visible pane is positioned.
            this.panelMain.ResumeLayout();
            this.PerformLayout();
        }

        /// <summary>
        /// Activating a the selected Dialog with selected color settings.
        /// </summary>
        /// <param name="currentPaneControl">the selected control</param>
        /// <param name="intendedDialog">the intended dialog</param>
        /// <param name="advanced">true if advanced pane shall be shown.</param>
        private void SetCurrentDialog(Control currentPaneControl, PaneDialogBase intendedDialog, bool advanced)
        {
            // Shows one dialog in place of a pane. The owning pane stays current for the toolbar
            // state, but its own body is hidden. Layout is suspended across the loop, as in
            // SetCurrentPane.
            this.panelMain.SuspendLayout();
            foreach (PaneBase pane in panes.Values)
            {
                if (pane == currentPaneControl)
                {
                    lastPane = actPane;
                    // actPane takes the dialog, not the pane. Moving later from this dialog back
                    // to its pane therefore counts as a change and reloads the pane's help page.
                    actPane = intendedDialog;
                    currentPane = pane;
                    pane.Advanced = advanced;
                    pane.Visible = false;
                    //Zoom events on a results pane require an additional zoomactive check
                    if (pane.MenuItemName != UIResources.GetString("ResultsPaneName"))
                    {
                    this.buttonItemZoomNone.Enabled = this.buttonItemZoomIn.Enabled = this.buttonItemZoomOut.Enabled = this.buttonItemFitImage.Enabled =
                        this.buttonItemSave.Enabled = this.menuButtonItemSaveImage.Enabled = false;
                    }
                    else
                    {
                        // The toolbar is set for a results pane as in SetCurrentPane, but this
                        // method never opens the results dock.
                        ResultsPane myResultsPane = pane as ResultsPane;

                        if (myResultsPane.GetPictureBoxImage != null)
                        {
                            this.buttonItemSave.Enabled = this.menuButtonItemSaveImage.Enabled = true;
                        }
                        this.buttonItemFitImage.Enabled = true;
                        this.buttonItemZoomNone.Enabled = true;
                        this.buttonItemZoomIn.Enabled = myResultsPane.ZIEnabled;
                        this.buttonItemZoomOut.Enabled = myResultsPane.ZOEnabled;
                    }
                }
                else
                {
                    pane.Visible = false;
                }
                if (pane.Dialogs != null)
                {
                    foreach (PaneDialogBase dialog in pane.Dialogs.Values)
                    {
                        // Dialogs are matched by title text rather than by reference, and the
                        // match runs over the dialogs of every pane. Any dialog in any pane with
                        // the same title is shown as well; all others are hidden.
                        if (dialog.TitleText.Equals(intendedDialog.TitleText))
                        {
                            dialog.Visible = true;
                        }
                        else
                        {
                            dialog.Visible = false;
                        }
                    }
                }
            }

            //check for result pane visibility and set visibility for resultpane and helppane appropriate
            if (containerBarResults.Visible)
            {
                // The results dock is closed whenever it is open while a dialog is chosen. The
                // help dock returns to the state saved when the results dock was opened.
                if (helpCurrentlyOpen)
                {
                    rightSandBarDockHelp.Show();
                }
                else
                {
                    rightSandBarDockHelp.Hide();
                }
                rightSandBarDockResults.Hide();
                this.menuButtonItemRAResults.Enabled = false;
            }

            this.panelMain.ResumeLayout();
            this.PerformLayout();

            //show HTML Text File of selected Dialogfields in helpcontainer
            object urlFlags = null;
            object referer = "";

            try
            {
                // Help navigation runs after layout has resumed and is keyed to the dialog's Name.
                // It uses the same language fallback and swallowed exceptions as for panes.
                if (lastPane != actPane)
                {
                    String mURLString = Application.StartupPath + "/HTML-Files/" + CurLanguage + "/" + intendedDialog.Name + ".html";
                    if (!System.IO.File.Exists(mURLString))
                    {
                        mURLString = Application.StartupPath + "/HTML-Files/en/" + intendedDialog.Name + ".html";
                    }

                    axWebBrowserHelp.Navigate(mURLString, ref urlFlags, ref referer, ref referer, ref referer);
                }
            }
            catch (Exception)
            {
            }
        }

		/// <summary>
		/// Application startup event handler method.
		/// </summary>
		/// <param name = "sender">The event sender.</param>
		/// <param name = "e">An empty event parameter set.</param>
		private void FormMain_Load(object sender, System.EventArgs e)
		{
			// Manager events are subscribed before any state is loaded or the connection pane gets
			// the manager. CodeReadArrived is subscribed twice with two different handlers, and
			// both run for each read.
			mManager.AutoTransmitParameterChanges = true;
			mManager.SetupsArrived += new SetupsArrivedHandler(mManager_SetupsArrived);
			mManager.ConnectedChanged += new EventHandler(mManager_ConnectedChanged);
			mManager.CodeReadArrived += new Cognex.GalnoRia.DataMan.Business.SetupToolBusinessLayer.CodeHandler(mManager_CodeReadArrived);
			mManager.InfoArrived += new Cognex.GalnoRia.DataMan.Data.HttpPutCodeHandler(mManager_InfoArrived);
			mManager.ConnectionLost += new EventHandler(mManager_ConnectionLost);
			mManager.BusyChanged += new EventHandler(mManager_BusyChanged);
			mManager.SnapshotArrived += new SetupToolBusinessLayer.SnapShotHandler(mManagerSaveImage_Enabled);
            mManager.GetSnapshotArrived += new SetupToolBusinessLayer.SnapShotHandler(mManager_GetSnapshotArrived);
			mManager.CodeReadArrived += new Cognex.GalnoRia.DataMan.Business.SetupToolBusinessLayer.CodeHandler(mManagerSaveImage_Disabled);
            mManager.MessageArrived += new Cognex.GalnoRia.DataMan.Data.HttpPutCodeHandler(mManager_MessageArrived);
            mManager.ErrorArrived += new Cognex.GalnoRia.DataMan.Data.HttpPutCodeHandler(mManager_ErrorArrived);
            mManager.vsBmpArrived += new ManagerBase.vsBmpHandler(mManager_vsBmpArrived);
            mManager.ProcessMonitorStateChanged += new BooleanHandler(mManager_ProcessMonitorStateChanged);

            // create the view modes list
            viewModes.Add(UIResources.GetString("MenuButtonItemViewBasic"), panelBasic);
            viewModes.Add(UIResources.GetString("MenuButtonItemViewAdvanced"), panelAdvanced);
            viewModes.Add(UIResources.GetString("MenuButtonItemViewSecret"), advancedPane);

            BrandForm();

            // Get the path of specified special folder
            filePath = System.IO.Path.Combine(System.Environment.GetFolderPath(
                System.Environment.SpecialFolder.ApplicationData) +
                "\\" +  mApplicationDataFolder, formStateFileName);
            // filePath is the stored form-state file inside the per-user application data folder,
            // and filePathWoName is that folder itself. For example, with folder name F, filePath
            // is AppData\F\ followed by formStateFileName, and filePathWoName is AppData\F.
            filePathWoName = System.Environment.GetFolderPath(
               System.Environment.SpecialFolder.ApplicationData) +
                "\\" + mApplicationDataFolder;

            // The connection pane receives the folder path. The key file checked next is named
            // .vsit and sits two directory levels above that folder.
            connectionPane.SetFilePath(filePathWoName);

            // Check and authorize optional Vsit Keyfile
            Cognex.GalnoRia.DataMan.Utils.Authorization.CheckVsitKeyfile(System.IO.Path.Combine(System.Environment.GetFolderPath(
                System.Environment.SpecialFolder.ApplicationData) +
                "\\" + mApplicationDataFolder + "\\..\\..", ".vsit"));
            // Check and authorize optional DeviceInfo.txt.
            Cognex.GalnoRia.DataMan.Utils.Authorization.AuthorizeDeviceInfo(true);

            // Form state is restored before the connection pane gets its manager. The help URL
            // built further down uses CurLanguage, so it is built only after the stored language
            // setting has been loaded.
            LoadStoredFormState();

			this.connectionPane.Manager = mManager;
			// show-connect=true shows the connection options (connection type, packet size, TCP/IP).
			if (mShowConnect)
				this.connectionPane.AddSecret();

            // SetVersionString runs before versionString is appended to aboutText below, so the
            // about text carries the current version.
            SetVersionString();

            CheckAvailableLanguages();

            //get the language of the settings file
            LoadStoredLanguageSetting();

            // The connection pane is the first pane shown. It is set directly, without
            // SetCurrentPane, so lastPane and actPane are not changed here and its help page is
            // loaded explicitly below.
            currentPane = this.connectionPane;
            this.connectionPane.Visible = true;

            this.aboutText = this.aboutText + "\n\n" + this.versionString;

			ResetStatusBarFields();

			treeViewBasic.BeforeSelect += new TreeViewCancelEventHandler(treeViewBasic_BeforeSelect);
			treeViewAdvanced.BeforeSelect += new TreeViewCancelEventHandler(treeViewAdvanced_BeforeSelect);
			
			treeViewBasic.AfterSelect += new TreeViewEventHandler(treeViewBasic_AfterSelect);
			treeViewAdvanced.AfterSelect += new TreeViewEventHandler(treeViewAdvanced_AfterSelect);

			connectionPane.ConnectClicked += new EventHandler(connectionPane_ConnectClicked);
			connectionPane.ConnectFailed += new EventHandler(connectionPane_ConnectFailed);
			Microsoft.Win32.SystemEvents.PowerModeChanged += new Microsoft.Win32.PowerModeChangedEventHandler(SystemEvents_PowerModeChanged);

            object urlFlags = null;
            object referer = "";

            try
            {
                // Uses the same language lookup with English fallback as SetCurrentPane, for the
                // connection pane's page, and ignores any failure.
                String mURLString = Application.StartupPath + "/HTML-Files/" + CurLanguage + "/" + connectionPane.Name + ".html";
                if (!System.IO.File.Exists(mURLString))
                {
                    mURLString = Application.StartupPath + "/HTML-Files/en/" + connectionPane.Name + ".html";
                }
                axWebBrowserHelp.Navigate(mURLString, ref urlFlags, ref referer, ref referer, ref referer);
            }
            catch (Exception)
            {
            }

            // Check for existing Configuration utility and show related menu item.
            string appPath = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
            string uiPath = System.IO.Path.Combine(appPath, "Media" + System.IO.Path.DirectorySeparatorChar + "Help" +
                    System.IO.Path.DirectorySeparatorChar + "Dataman.exe");
            // The configuration menu item is shown only when the helper executable exists in
            // Media/Help under the executable's folder. The check runs only at load, so a file
            // added later has no effect until the next start.
            if (System.IO.File.Exists(uiPath))
            {
                this.menuButtonItemConfigureUltraLight.Visible = true;
            }
            else
            {
                this.menuButtonItemConfigureUltraLight.Visible = false;
            }

            // A final layout pass positions the connection pane in the main panel.
            this.PerformLayout();
		}

		/// <summary>
		/// Form resize event handler method.
		/// </summary>
		/// <param name = "sender">The event sender.</param>
		/// <param name = "e">The resize event parameters.</param>
		private void MainForm_Resize(object sender, System.EventArgs e)
		{
			// The sizing grip is hidden only when the form's bounds exactly equal MaximizedBounds,
			// and shown for any other size.
			if (this.Bounds.Equals(this.MaximizedBounds))
			{
				this.statusBar.SizingGrip = false;
			}
			else
			{
				this.statusBar.SizingGrip = true;
			}
		}

        /// <summary>
        /// event handler
        /// centers the visible panes inside the main panel
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event parameters, not specified.</param>
        private void FormMain_Layout(object sender, LayoutEventArgs e)
        {
            // Each visible control in the main panel is centred horizontally with a minimum left
            // margin of 10 pixels and placed at the top. For example, a panel 800 wide and a pane
            // 600 wide give Left 100. A pane 790 wide gives 5, which is raised to 10, and a pane
            // wider than the panel gives a negative value that also ends at 10.
            int panelLeft;
            int panelTop;

            foreach (System.Windows.Forms.Control paneControl in panelMain.Controls)
            {
                if (paneControl.Visible)
                {
                    panelLeft = (panelMain.Width - paneControl.Width) / 2;
                    // panelTop is fixed at 0 here, so the test below always sets Top to 0.
                    panelTop = 0;

                    if (panelLeft > 10)
                    {
                        paneControl.Left = panelLeft;
                    }
                    else
                    {
                        paneControl.Left = 10;
                    }

                    if (panelTop > 0)
                    {
                        paneControl.Top = panelTop;
                    }
                    else
                    {
                        paneControl.Top = 0;
                    }

                    // Focus is moved to the basic tree for each visible control, so every layout
                    // pass takes keyboard focus there.
                    treeViewBasic.Focus();
                }
            }
        }

        /// <summary>
        /// Form closing event handler method. 
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">A CancelEventArgs that contains the event data. This object has one
        /// Cancel property (boolean) that allows closing the form to be cancelled.</param>
        private void FormMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // While connected with the process monitor on, closing is refused with a message. The
            // handler returns before any state is saved or mInitialized is cleared.
            if (mManager.Connected && mProcessMonitorOn == true)
            {
                MessageBox.Show(UIResources.GetString("MessageBoxOnProcessMonitorClose"));
                e.Cancel = true;
                Application.DoEvents();
                return;
            }

            // Pending parameter changes on a live connection lead to a Yes/No/Cancel prompt.
            // Without changes, or without a connection, the form closes through the last branch.
            if (mManager.AnyParameterChanges && mManager.Connected)
            {
                DialogResult result = MessageBox.Show(this,
                    UIResources.GetString("MessageBoxApplySettings"),
                    UIResources.GetString("MessageBoxApplySettingsCaption"), MessageBoxButtons.YesNoCancel);

                if (result == DialogResult.Yes)
                {
                    // Yes cancels this close and starts the apply worker. applyOnClosing_Completed
                    // later clears AnyParameterChanges and calls Close, which re-enters this
                    // handler and takes the no-changes branch.
                    e.Cancel = true;
                    // The worker is created and its Completed handler attached only once. Pressing
                    // Yes on a later close attempt restarts the same worker without attaching the
                    // handler a second time.
                    if (lastApplyWorker == null)
                    {
                        lastApplyWorker = mManager.GetApplyWorker();
                        lastApplyWorker.Completed += new EventHandler(applyOnClosing_Completed);
                    }

                    lastApplyWorker.StartWorker();
                    this.axWebBrowserHelp.Visible = false;
                    // Returns before the DoEvents below, so that the apply's Completed runs after
                    // this handler: a Close inside it is ignored under Mono.
                    return;
                }
                else if (result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
                else
                {
                    // No closes without applying. Form state and language are saved first, then
                    // the disconnect runs and WaitForFinish blocks the UI thread until it has
                    // ended.
                    SaveFormState();
                    SaveLanguageSetting();
                    if (mManager != null && mManager.Connected)
                    {
                        ManagerBase.DisconnectWorker dw = mManager.GetDisconnectWorker();
                        dw.StartWorker();
                        dw.WaitForFinish();
                    }
                    this.axWebBrowserHelp.Visible = false;
                }
            }
            else
            {
                SaveFormState();
                SaveLanguageSetting();
                if (mManager != null && mManager.Connected)
                {
                    ManagerBase.DisconnectWorker dw = mManager.GetDisconnectWorker();
                    dw.StartWorker();
                    dw.WaitForFinish();
                }
                this.axWebBrowserHelp.Visible = false;
            }

            // Cleared on every path that reaches here; on Yes, when the apply's Close comes back
            // through here.
            mInitialized = false;
            // DoEvents processes queued window messages before the close continues.
            Application.DoEvents();
        }

        /// <summary>
        /// Application closing after async applying of settings.
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">no used</param>
        private void applyOnClosing_Completed(object sender, EventArgs e)
        {
            // Runs when the apply worker finishes. AnyParameterChanges is cleared before Close, so
            // the re-entered FormMain_Closing skips the prompt and takes the plain branch, which
            // saves state again and disconnects. IgnoreExceptions is set before Close and
            // Application.Exit, so exceptions raised during shutdown are ignored by that handler.
            SaveFormState();
            SaveLanguageSetting();
            UnhandledExceptionHandler.IgnoreExceptions = true;
            mManager.AnyParameterChanges = false;
            Close();
            Application.Exit();
        }

        /// <summary>
        /// Changing the tree node color
        /// </summary>
        /// <param name="color">Color I should set</param>
        private void ChangeTreeNodeColor(Color color)
        {
            // The colorsetting should not have influence on the Interface setting tree Item
            foreach (System.Windows.Forms.TreeNode n in treeViewBasic.Nodes)
            {
                // Top-level basic nodes other than the connection pane's get the given colour. Any
                // node whose pane is inactive is then forced grey, with pane and node matched by
                // comparing MenuItemName with the node text. Until panesInitialised is set, only
                // the given colour is applied. The connection node keeps its colour in both trees.
                if (n.Text != connectionPane.MenuItemName)
                {
                    n.ForeColor = color;
                    
                    // Here I should have the same panel activation as in normal mode
                    if (panesInitialised)
                    {
                        //jump to active panes
                        foreach (PaneBase pDirect in panes.Values)
                        {
                            if (pDirect != null && pDirect.MenuItemName.Equals(n.Text))
                            {
                                if (!pDirect.Active)
                                {
                                    n.ForeColor = Color.Gray;
                                }
                            }
                        }
                    }
                }
            }

            // we paint all non passive panes in the advanced mode in grey
            foreach (System.Windows.Forms.TreeNode n in treeViewAdvanced.Nodes)
            {
                // The advanced tree follows the same rule for top-level nodes. Their child nodes
                // are matched to dialogs by looking up the node text as a key in each pane's
                // Dialogs collection, and an inactive dialog turns its node grey. Child nodes
                // under the connection node are not touched.
                if (n.Text != connectionPane.MenuItemName)
                {
                    n.ForeColor = color;
                    
                    if (panesInitialised)
                    {
                        //jump to active panes
                        foreach (PaneBase pDirect in panes.Values)
                        {
                            if (pDirect != null && pDirect.MenuItemName.Equals(n.Text))
                            {
                                if (!pDirect.Active)
                                {
                                    n.ForeColor = Color.Gray;
                                }
                            }
                        }
                    }

                    foreach (System.Windows.Forms.TreeNode n1 in n.Nodes)
                    {
                        n1.ForeColor = color;
                        
                        if (panesInitialised)
                        {
                            //jump to active panes
                            foreach (PaneBase pDirect in panes.Values)
                            {
                                if (pDirect.Dialogs != null)
                                {
                                    if (pDirect.Dialogs.Contains(n1.Text))
                                    {
                                        if (!((PaneDialogBase)pDirect.Dialogs[n1.Text]).Active)
                                        {
                                            n1.ForeColor = Color.Gray;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Gray selects the grey icon set for both trees, and any other colour restores the
            // normal icons. Only Color.Gray itself matches: a Color built from the same ARGB
            // values does not compare equal, because System.Drawing.Color equality also compares
            // whether the colour is named.
            if (color == Color.Gray)
            {
                this.treeViewAdvanced.ImageList = this.imageListTreeViewIconsGr;
                this.treeViewBasic.ImageList = this.imageListTreeViewIconsGr;
            }
            else
            {
                this.treeViewAdvanced.ImageList = this.imageListTreeViewIcons;
                this.treeViewBasic.ImageList = this.imageListTreeViewIcons;
            }
        }

        /// <summary>
        /// Changing the tree node color according to the Processmonitor button on the Toolbar
        /// </summary>
        /// <param name="color">Switch state of the Processmonitor button</param>
        private void ChangeTreeNodeColorForProcessMonitor(Color color)
        {
            // The colorsetting should not have influence on the Interface setting tree Item
            foreach (System.Windows.Forms.TreeNode n in treeViewBasic.Nodes)
            {
                // Works like ChangeTreeNodeColor, but exempts the process monitor pane's node
                // instead of the connection pane's, so the connection node is recoloured here. It
                // also enables or disables toolbar buttons and task menu items.
                if (n.Text != UIResources.GetString("ProcessMonitorPaneName"))
                {
                    n.ForeColor = color;

                    // Here I should have the same panel activation as in normal mode
                    if (panesInitialised)
                    {
                        //jump to active panes
                        foreach (PaneBase pDirect in panes.Values)
                        {
                            if (pDirect != null && pDirect.MenuItemName.Equals(n.Text))
                            {
                                if (!pDirect.Active)
                                {
                                    n.ForeColor = Color.Gray;
                                }
                            }
                        }
                    }
                }
            }

            // The colorsetting and the enable-state/color of the tool bar buttons should not have influence on the Processmonitor button
            foreach (TD.SandBar.ButtonItem button in this.toolBarTasks.Items)
            {
                // Toolbar buttons are identified by their tooltip text, which must equal a pane's
                // MenuItemName for the inactive check to match. The process monitor button is
                // skipped and keeps its enabled state. Gray disables every other button and any
                // other colour enables it, after which buttons of inactive panes are disabled.
                if (button.ToolTipText != UIResources.GetString("ProcessMonitorPaneName"))
                {
                    if (color == Color.Gray)
                    {
                        button.Enabled = false;
                    }
                    else
                    {
                        button.Enabled = true;
                    }

                    if (panesInitialised)
                    {
                        //jump to active panes
                        foreach (PaneBase pTool in panes.Values)
                        {
                            if (pTool != null && pTool.MenuItemName.Equals(button.ToolTipText))
                            {
                                if (!pTool.Active)
                                {
                                    button.Enabled = false;
                                }
                            }
                        }
                    }
                }
            }

            // The colorsetting should not have influence on the Processmonitor drop down button
            foreach (MenuButtonItem tasks in this.menuBarItemTasks.Items)
            {
                // Task menu items follow the same rule, matched by their Text instead of a
                // tooltip.
                if (tasks.Text != UIResources.GetString("ProcessMonitorPaneName"))
                {
                    if (color == Color.Gray)
                    {
                        tasks.Enabled = false;
                    }
                    else
                    {
                        tasks.Enabled = true;
                    }
                    
                    if (panesInitialised)
                    {
                        //jump to active panes
                        foreach (PaneBase pDirect in panes.Values)
                        {
                            if (pDirect != null && pDirect.MenuItemName.Equals(tasks.Text))
                            {
                                if (!pDirect.Active)
                                {
                                    tasks.Enabled = false;
                                }
                            }
                        }
                    }
                }
            }
            
            // we paint all non passive panes in the advanced mode in grey
            foreach (System.Windows.Forms.TreeNode n in treeViewAdvanced.Nodes)
            {
                // The advanced tree is handled as in ChangeTreeNodeColor, except that the exempt
                // node is the process monitor's.
                if (n.Text != UIResources.GetString("ProcessMonitorPaneName"))
                {
                    n.ForeColor = color;
                    
                    if (panesInitialised)
                    {
                        //jump to active panes
                        foreach (PaneBase pDirect in panes.Values)
                        {
                            if (pDirect != null && pDirect.MenuItemName.Equals(n.Text))
                            {
                                if (!pDirect.Active)
                                {
                                    n.ForeColor = Color.Gray;
                                }
                            }
                        }
                    }

                    foreach (System.Windows.Forms.TreeNode n1 in n.Nodes)
                    {
                        n1.ForeColor = color;
                        
                        if (panesInitialised)
                        {
                            //jump to active panes
                            foreach (PaneBase pDirect in panes.Values)
                            {
                                if (pDirect.Dialogs != null)
                                {
                                    if (pDirect.Dialogs.Contains(n1.Text))
                                    {
                                        if (!((PaneDialogBase)pDirect.Dialogs[n1.Text]).Active)
                                        {
                                            n1.ForeColor = Color.Gray;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Gray selects a separate grey icon list for this mode, distinct from the one
            // ChangeTreeNodeColor uses, and any other colour restores the normal icons.
            if (color == Color.Gray)
            {
                this.treeViewAdvanced.ImageList = this.imageListTreeViewIconsGrForProcessMonitor;
                this.treeViewBasic.ImageList = this.imageListTreeViewIconsGrForProcessMonitor;
            }
            else
            {
                this.treeViewAdvanced.ImageList = this.imageListTreeViewIcons;
                this.treeViewBasic.ImageList = this.imageListTreeViewIcons;
            }
        }
    }
}
