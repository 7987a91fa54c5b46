/*
 * Hosts an embedded web browser inside the main form and handles many of the form's menu, toolbar
 * and window events. The COM interface members answer the browser's host callbacks, mostly by
 * returning fixed results, and they intercept keystrokes to toggle the pane access method and
 * drive the trigger. The remaining handlers route zoom, clipboard and image commands to the panes,
 * start manager workers and show modal progress dialogs that the workers' events update, hide and
 * reset. On power suspend the device configuration is saved to a temporary file; on resume the
 * device is reconnected and a timer reloads that file once the connection is initialised again.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.UI.Panes;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.Business;
using Cognex.GalnoRia.DataMan.UIBase.Controls;
using Cognex.GalnoRia.DataMan.Business.SetupToolBusinessLayer;
using System.IO;
using System.Resources;
using System.Threading;

using TD.SandBar;

using Microsoft.Win32;
using Cognex.GalnoRia.DataMan.Utils;
using System.Xml;
using System.Text.RegularExpressions;
using System.Security.Principal;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

namespace Cognex.GalnoRia.DataMan.UI
{
    public partial class FormMain : Form  , IOleClientSite, IDocHostUIHandler, IOleDocumentSite, IDocHostShowUI
    {
#region IOleClientSite
        /// <summary>
        /// Only GetContainer gives the browser anything back (this form); the other client-site
        /// calls are accepted and ignored.
        /// </summary>
        void IOleClientSite.SaveObject() { }
        void IOleClientSite.GetMoniker(uint dwAssign, uint dwWhichMoniker, ref object ppmk) { }
        void IOleClientSite.GetContainer(ref object ppContainer) { ppContainer = this; }
        void IOleClientSite.ShowObject() { }
        void IOleClientSite.OnShowWindow(bool fShow) { }
        void IOleClientSite.RequestNewObjectLayout() { }
#endregion


#region IDocHostUIHandler
        // From IDocHostShowUI
        public uint ShowContextMenu(uint dwID, ref mshtml.tagPOINT ppt, object /*mshtml.IOleCommandTarget*/ pcmdtReserved, object /*mshtml.IDispatch*/ pdispReserved)
        {
            throw new System.Runtime.InteropServices.COMException("", 0);
        }

        public void GetHostInfo(ref DOCHOSTUIINFO theHostUIInfo)
        {
            // The flags are ORed into those already set, so the browser's default flags are kept:
            // NO3DBORDER drops the sunken border around the page and DISABLE_SCRIPT_INACTIVE stops
            // scripts while the browser is not active.
            theHostUIInfo.dwFlags |= (uint)(DOCHOSTUIINFOFLAG.DOCHOSTUIFLAG_NO3DBORDER | DOCHOSTUIINFOFLAG.DOCHOSTUIFLAG_DISABLE_SCRIPT_INACTIVE);
        }

        public void ShowUI(uint dwID, ref object pActiveObject, ref object pCommandTarget, ref object pFrame, ref object pDoc)
        {
        }

        public void HideUI()
        {
            // We do nothing to hide the UI because
            // our window doesn't have any. If you need some
            // you would implement it here.
        }

        public void UpdateUI()
        {
            // Currently does nothing but could be used at 
            // some point to deal with menu or toolbar changes.
            // This is the equivalent to Trident's
            // OLECMDID_UPDATECOMMANDS event.
        }

        public void EnableModeless(int fEnable)
        {	// Again not originally implemented.
        }

        public void OnDocWindowActivate(int fActivate)
        {	// Again not originally implemented.
        }

        public void OnFrameWindowActivate(int fActivate)
        {	// Again not originally implemented.
        }

        public void ResizeBorder(ref mshtml.tagRECT prcBorder, int pUIWindow, int fRameWindow)
        {	// Again not originally implemented.
        }

        // From IDocHostUIHandler
        public uint TranslateAccelerator(ref tagMSG lpMsg, ref Guid pguidCmdGroup, uint nCmdID)
        {
            // An mDevModeKey of exactly one character overrides the default; any other length,
            // including empty, keeps 'G'.
            uint ke = 71;  // 71 = 'G'
            if (mDevModeKey.Length == 1)
            {
                ke = mDevModeKey.ToCharArray()[0];
            }
            if (lpMsg.message == 0x0100)
            { //WM_KEYDOWN
                // Only the low byte of wParam is kept, so the comparisons below work on the
                // virtual-key code alone.
                lpMsg.wParam = lpMsg.wParam & 0xFF;
                // GetAsyncKeyState is negative while a key is held down, so this needs Ctrl, Alt
                // (Keys.Menu) and the mode key pressed together; with the default 'G', Ctrl+Alt+G
                // switches the pane access method.
                if (lpMsg.wParam == (uint)ke && GetAsyncKeyState((int)Keys.ControlKey) < 0 && GetAsyncKeyState((int)Keys.Menu) < 0)
                {
                    SwitchPaneAccessMethod();
                }
                // Pressing Ctrl+T starts a trigger, but not while the process monitor is on.
                if (lpMsg.wParam == (uint)Keys.T && GetAsyncKeyState((int)Keys.ControlKey) < 0 && !mProcessMonitorOn)
                {
                    Trigger(true);
                }
            }
            else if (lpMsg.message == 0x0101)
            { //WM_KEYUP
                // The trigger stops only if Ctrl is still held when T is released; FormMain_KeyUp
                // below also stops it on a bare T release while the trigger is active.
                if (lpMsg.wParam == (uint)Keys.T && GetAsyncKeyState((int)Keys.ControlKey) < 0 && !mProcessMonitorOn)
                {
                    Trigger(false);
                }
            }



            // Zero is returned whether or not one of the shortcuts above ran.
            return (uint)0;
        }

        public void GetOptionKeyPath(ref string pchKey, uint dw)
        {	// Originally the internet ZoneStr.  Change if you need to control 
            // where the Options for the WebBrowser come from.
        }

        public int GetDropTarget(IDropTarget pDropTarget, out IDropTarget ppDropTarget)
        {
            // The browser's own drop target is ignored and the form's myDropTarget is handed back
            // in its place; returning 0 (S_OK) tells the browser to use it.
            ppDropTarget = myDropTarget;

            return 0;
        }

        public object GetExternal()
        {	// Originally nothing.
            // Null gives page script no host object through window.external.
            return null;
        }

        public uint TranslateUrl(uint dwTranslate, string URLIn, ref string URLOut)
        {	// Not impelmented originally.
            // URLOut is left unchanged, and 1 (S_FALSE) tells the browser that no translation was
            // made, so it keeps URLIn.
            return (uint)1;
        }

        public System.Windows.Forms.IDataObject FilterDataObject(System.Windows.Forms.IDataObject pDO)
        {	// Not originally implemented
            // Null means no replacement data object is supplied for the browser's clipboard and
            // drag operations.
            return null;
        }
        #endregion

        #region IDocHostShowUI
        public void ActivateMe(ref object pViewToActivate)
        {
            
        }

        public uint ShowMessage(IntPtr hwnd, string msgText, string msgCaption, uint dwType, string lpstrHelpFile, uint dwHelpContext, out int lpResult)
        {
            // Returning 1 (S_FALSE) tells the browser that the host showed nothing, so it displays
            // its own message box.
            lpResult = 0;

            return 1;
        }

        public uint ShowHelp(IntPtr hwnd, string pszHelpFile, uint uCommand, uint dwData, mshtml.tagPOINT ptMouse, object /*mshtml.IDispatch*/ pDispatchObjectHit)
        {
            // As with ShowMessage, 1 (S_FALSE) leaves the help display to the browser.
            return 1;
        }
        #endregion
        
        private void buttonItemZoomIn_Activate(object sender, EventArgs e)
        {
            // Panes are looked up by their localised display name, so the key must match the one
            // used when the results pane was added to panes.
            ResultsPane ri = panes[UIResources.GetString("ResultsPaneName")] as ResultsPane;

            ri.ZoomIn(new System.Drawing.Point(-1, -1));
            
            // After each zoom step the pane reports whether further zooming in or out is possible,
            // and the buttons are enabled to match.
            buttonItemZoomIn.Enabled = ri.ZIEnabled;
            buttonItemZoomOut.Enabled = ri.ZOEnabled;
        }

        private void buttonItemZoomOut_Activate(object sender, EventArgs e)
        {
            ResultsPane ri = panes[UIResources.GetString("ResultsPaneName")] as ResultsPane;

            ri.ZoomOut(new System.Drawing.Point(-1, -1));
            
            buttonItemZoomIn.Enabled = ri.ZIEnabled;
            buttonItemZoomOut.Enabled = ri.ZOEnabled;
        }

        private void buttonItemFitImage_Activate(object sender, EventArgs e)
        {
            ResultsPane ri = panes[UIResources.GetString("ResultsPaneName")] as ResultsPane;

            ri.FitImage(new System.Drawing.Point(-1, -1));
            
            buttonItemZoomIn.Enabled = ri.ZIEnabled;
            buttonItemZoomOut.Enabled = ri.ZOEnabled;
        }

        private void buttonItemZoomNone_Activate(object sender, EventArgs e)
        {
            ResultsPane ri = panes[UIResources.GetString("ResultsPaneName")] as ResultsPane;

            // The button's checked state records the current mode: checking it shows the image at
            // full size, unchecking it returns to expanding the image to fit.
            if (!buttonItemZoomNone.Checked)
            {
                // Activate one-to-one behavior
                buttonItemZoomNone.Checked = true;
                ri.ImageSizeMode = SizeMode.DisplayFullImage;
            }
            else
            {
                // Activate expand-to-fit behavior
                buttonItemZoomNone.Checked = false;
                ri.ImageSizeMode = SizeMode.ExpandImageToFit;
            }
        }
        
        private void FormMain_ZoomFacChanged(object sender, EventArgs e)
        {
            ResultsPane ri = panes[UIResources.GetString("ResultsPaneName")] as ResultsPane;
            
            // Keeps the zoom buttons in step when the zoom factor changes from somewhere other
            // than these buttons.
            buttonItemZoomIn.Enabled = ri.ZIEnabled;
            buttonItemZoomOut.Enabled = ri.ZOEnabled;
        }

        private void menuButtonItemSystemInfo_Activate(object sender, EventArgs e)
        {
            try
            {
                // Init must run before SetText so the dialog text is built from the current
                // manager.
                systemInfo.Init(mManager);
                
                systemInfo.SetText();
                systemInfo.ShowDialog(this);
            }
            catch (Exception ex)
            {
                // Any failure while preparing or showing the dialog is logged at level 3 and
                // reported with a generic message instead of being rethrown.
                Cognex.GalnoRia.DataMan.Utils.Debug.print(this, 3, ex);
                MessageBox.Show(this, UIResources.GetString("SystemInfoError"));
            }
        }

        private void FormMain_ImageHistoryChanged(object sender, Cognex.GalnoRia.DataMan.Business.SetupToolBusinessLayer.CodeReadEventArgs e)
        {
            ResultsPane ri = panes[UIResources.GetString("ResultsPaneName")] as ResultsPane;

            // The save commands are enabled only while the results pane holds an image.
            if (ri.GetPictureBoxImage == null)
            {
                menuButtonItemSaveImage.Enabled = false;
                buttonItemSave.Enabled = false;
            }
            else
            {
                menuButtonItemSaveImage.Enabled = true;
                buttonItemSave.Enabled = true;
                
            }
            
            // The new read result is also passed to the results pane on the right.
            raResultsPane.DoCurrentCode(e.Result);
            
        }

        private void menuButtonItemKnowledgebase_Activate(object sender, EventArgs e)
        {
            Help.ShowHelp(this, mKnowledgeBaseFile);
        }

        private void menuButtonItemSaveDeviceInfo_Activate(object sender, EventArgs e)
        { 
            // Does nothing unless a manager exists and is connected; the worker is started without
            // waiting for it to finish.
            if (mManager != null && mManager.Connected)
            {
                mManager.GetSaveDeviceInfoWorker().StartWorker();
            }
        }

        private void statusBar_Resize(object sender, EventArgs e)
        {
            // With no code string there is nothing to fit, and the panel text is left as it is.
            if (mCodeStringOrig.Equals(""))
                return;

            // set up some vars
            int widthAvail = statusBarPanelCode.Width;
            Graphics g = ((Control)statusBar).CreateGraphics();
            Font f = ((Control)statusBar).Font;
            // The leading "W" is measured but never shown; it reserves the width of one wide
            // character, so the text fits with some margin.
            SizeF sz = g.MeasureString("W" + mCodeStringOrig + "...", f); // buffer char before
            
            // Test original string for width
            if (sz.Width >= widthAvail)
            {
                string suspensionStr = mCodeStringOrig;
                // Characters are dropped from the end one at a time until the text, with the "W"
                // and the ellipsis, is narrower than the panel. For example, if it measures 130
                // pixels in a 100-pixel panel, trimming continues until the measurement drops
                // below 100. If even an empty string does not fit, the loop stops and the panel
                // shows only "...".
                while (g.MeasureString("W" + suspensionStr + "...", f).Width >= widthAvail)
                {
                    if (suspensionStr.Length == 0)
                        break;

                    suspensionStr = suspensionStr.Substring(0, suspensionStr.Length - 1);
                }
                suspensionStr += "...";
                statusBarPanelCode.Text = suspensionStr;
            }
            else
            {
                statusBarPanelCode.Text = mCodeStringOrig;
            }
        }

        private void menuButtonItemCut_Activate(object sender, EventArgs e)
        {
            // The command goes to every pane, to every dialog of each pane that has any, and then
            // to the results pane; which of them actually acts depends on their own Cut
            // implementations.
            foreach (PaneBase pane in panes.Values)
            {
                pane.Cut();
                if (pane.Dialogs != null)
                {
                    foreach (PaneDialogBase pdb in pane.Dialogs.Values)
                    {
                        pdb.Cut();
                    }
                }
            }
            raResultsPane.Cut();
        }
        
        private void menuButtonItemCopy_Activate(object sender, EventArgs e)
        {
            // Broadcast in the same order as Cut: each pane, then its dialogs, then the results
            // pane.
            foreach (PaneBase pane in panes.Values)
            {
                pane.Copy();
                if (pane.Dialogs != null)
                {
                    foreach (PaneDialogBase pdb in pane.Dialogs.Values)
                    {
                        pdb.Copy();
                    }
                }
            }
            raResultsPane.Copy();
        }
        
        private void menuButtonItemPaste_Activate(object sender, EventArgs e)
        {
            // Broadcast in the same order as Cut: each pane, then its dialogs, then the results
            // pane.
            foreach (PaneBase pane in panes.Values)
            {
                pane.Paste();
                if (pane.Dialogs != null)
                {
                    foreach (PaneDialogBase pdb in pane.Dialogs.Values)
                    {
                        pdb.Paste();
                    }
                }
            }
            raResultsPane.Paste();
        }
        
        private void panelMain_Resize(object sender, EventArgs e)
        {
            // The setup pane is sized only if it has been created; its width is 95 percent of the
            // panel width less 10, so an 810-pixel panel gives (810 - 10) * 0.95 = 760.
            if (panes.Contains(UIResources.GetString("SetupPaneName")))
                ((SetupSettingsPane)(panes[UIResources.GetString("SetupPaneName")])).Width = (int)((panelMain.Width - 10) * 0.95);
        }

        private void FormMain_Activated(object sender, EventArgs e)
        {
            this.PerformLayout();
        }

        private void progressDialogImgUpload_Cancelled(object sender, EventArgs e)
        {
            progressDialogImgUpload.Hide();
            // The status bar and the dialog share one progress value, and both are reset to 0.
            statusBar.Value = progressDialogImgUpload.Value = 0;
            if (lastImageUploadWorker != null)
            {
                lastImageUploadWorker.Cancel();
                // Removing a newly created delegate works because delegates compare equal by
                // target and method; after this, the dialog's cancel is no longer handled here.
                progressDialogImgUpload.Cancelled -= new EventHandler(progressDialogImgUpload_Cancelled);
            }
        }

        private void progressDialogImagesUpload_Cancelled(object sender, EventArgs e)
        {
            // Only a flag is set; no worker is cancelled in this handler.
            progressDialogImagesUploadCanceled = true;
        }

        private void menuButtonItemGetAndSaveImage_Activate(object sender, EventArgs e)
        {
            //Create worker and run it

            ManagerBase.GetAndSaveSnapshotWorker worker = mManager.GetGetAndSaveSnapshotWorker();
            // Kept so that the cancel handler can reach the worker that is currently running.
            lastGetAndSaveSnapshotWorker = worker;

            worker.ProgressChanged += new ProgressReportHandler(getAndSaveSnapshotWorker_ProgressChanged);
            worker.Completed += new EventHandler(getAndSaveSnapshotWorker_Completed);
            worker.Failed += new TaskMessageHandler(getAndSaveSnapshotWorker_Failed);
            // The cancel handler is attached again on each run; it detaches itself when a cancel
            // is handled.
            getAndSaveSnapshotDialog.Cancelled += new EventHandler(getAndSaveSnapshotDialog_Cancelled);

            getAndSaveSnapshotDialog.Text = UIResources.GetString("GetAndSaveSnapshotDialogCaption");

            // The worker starts before the dialog is set up and shown; ShowDialog then blocks here
            // until the Completed, Failed or Cancelled handler hides the dialog.
            worker.StartWorker();

            getAndSaveSnapshotDialog.LabelPercent.Visible = true;
            getAndSaveSnapshotDialog.LabelMessages.Visible = false;
            getAndSaveSnapshotDialog.ButtonCancel.Enabled = true;
            getAndSaveSnapshotDialog.ButtonCancel.Text = UIResources.GetString("ProgressBarCancelButtonCancelText");
            getAndSaveSnapshotDialog.Value = 0;
            getAndSaveSnapshotDialog.LabelMessages.Text = "";

            getAndSaveSnapshotDialog.ShowDialog();
        }

        private void getAndSaveSnapshotWorker_ProgressChanged(object sender, TaskProgressArgs e)
        {
            //Update Progress bar
            this.statusBar.Minimum = e.Minimum;
            this.statusBar.Maximum = e.Maximum;
            this.statusBar.Value = e.Value;

            this.getAndSaveSnapshotDialog.Minimum = e.Minimum;
            this.getAndSaveSnapshotDialog.Maximum = e.Maximum;
            this.getAndSaveSnapshotDialog.Value = e.Value;
        }

        private void getAndSaveSnapshotWorker_Completed(object sender, EventArgs e)
        {
            //Hide progress bar, reset status bar
            this.getAndSaveSnapshotDialog.Hide();
            this.getAndSaveSnapshotDialog.Value = 0;
            this.statusBar.Value = 0;
        }

        private void getAndSaveSnapshotWorker_Failed(object sender, TaskMessageArgs e)
        {
            //Hide progress bar, reset status bar
            this.getAndSaveSnapshotDialog.Hide();
            this.getAndSaveSnapshotDialog.Value = 0;
            this.statusBar.Value = 0;

            // The worker's own message is shown after the dialog is closed and the progress
            // displays are reset.
            MessageBox.Show(this, e.Message, Resources.UIResources.GetString("Error"));
        }

        private void getAndSaveSnapshotDialog_Cancelled(object sender, EventArgs e)
        {
            getAndSaveSnapshotDialog.Hide();

            statusBar.Value = getAndSaveSnapshotDialog.Value = 0;

            if (lastGetAndSaveSnapshotWorker != null)
            {
                // Cancelling hides the dialog first, which lets ShowDialog in the menu handler
                // return.
                lastGetAndSaveSnapshotWorker.Cancel();
                getAndSaveSnapshotDialog.Cancelled -= new EventHandler(getAndSaveSnapshotDialog_Cancelled);
            }
        }

        private void menuButtonItemAutosaveCodesAll_Activate(object sender, EventArgs e)
        {
            // The four autosave items act as a radio group; the parent item stays checked for
            // every choice except None.
            menuButtonItemAutosaveCodesAll.Checked = true;
            menuButtonItemAutosaveCodesGoodRead.Checked = false;
            menuButtonItemAutosaveCodesBadRead.Checked = false;
            menuButtonItemAutosaveCodesNone.Checked = false;
            menuButtonItemAutosaveCodes.Checked = true;
        }
        private void menuButtonItemAutosaveCodesGoodRead_Activate(object sender, EventArgs e)
        {
            menuButtonItemAutosaveCodesAll.Checked = false;
            menuButtonItemAutosaveCodesGoodRead.Checked = true;
            menuButtonItemAutosaveCodesBadRead.Checked = false;
            menuButtonItemAutosaveCodesNone.Checked = false;
            menuButtonItemAutosaveCodes.Checked = true;
        }
        private void menuButtonItemAutosaveCodesBadRead_Activate(object sender, EventArgs e)
        {
            menuButtonItemAutosaveCodesAll.Checked = false;
            menuButtonItemAutosaveCodesGoodRead.Checked = false;
            menuButtonItemAutosaveCodesBadRead.Checked = true;
            menuButtonItemAutosaveCodesNone.Checked = false;
            menuButtonItemAutosaveCodes.Checked = true;
        }
        private void menuButtonItemAutosaveCodesNone_Activate(object sender, EventArgs e)
        {
            menuButtonItemAutosaveCodesAll.Checked = false;
            menuButtonItemAutosaveCodesGoodRead.Checked = false;
            menuButtonItemAutosaveCodesBadRead.Checked = false;
            menuButtonItemAutosaveCodesNone.Checked = true;
            menuButtonItemAutosaveCodes.Checked = false;
        }

        private void mManager_vsBmpArrived(object sender, ManagerBase.vsBmpEventArgs e)
        {
            printConfigurationCodeDialog.Image = e.vsBmp;
            // The dialog opens only if no error was flagged while the bitmap was downloading; the
            // flag is cleared when the download is started.
            if (!mErrorArrivedDuringVsBmpDownload)
                printConfigurationCodeDialog.ShowDialog();
        }

        private void menuButtonItemPrintConfigurationCode_Activate(object sender, EventArgs e)
        {
            // The worker runs asynchronously, so the dialog text and manager set below are ready
            // before mManager_vsBmpArrived shows the dialog.
            mErrorArrivedDuringVsBmpDownload = false;
            mManager.GetVsBmpWorker().StartWorker();

            printConfigurationCodeDialog.SetText();

            printConfigurationCodeDialog.Manager = mManager;
        }

        private void menuButtonItemConfigureUltraLight_Activate(object sender, EventArgs e)
        {
            string dmanPath = Path.GetDirectoryName(Application.ExecutablePath);
            // The executable is looked for under Media/Help next to the application's executable,
            // and nothing happens if it is missing.
            string dmanRegurl = Path.Combine(dmanPath, "Media" + Path.DirectorySeparatorChar + "Help" + Path.DirectorySeparatorChar + "Dataman.exe");
            if (File.Exists(dmanRegurl))
                Process.Start(dmanRegurl);

        }

        private void FormMain_KeyUp(object sender, KeyEventArgs e)
        {
            // Releasing T stops an active trigger whether or not Ctrl is still down.
            if (e.KeyCode.Equals(Keys.T) && currentTriggerState)
                Trigger(false);
        }

        private void menuBarItemCognex_BeforePopup(object sender, MenuPopupEventArgs e)
        {
        }


        ////////////////////////////////////////////////////////////
        // Results Pane Show/Hide events
        //

        private void containerBarResults_VisibleChanged(object sender, EventArgs e)
        {
            // When the results container is closed, its dock is hidden too, so the menu check
            // below reads false.
            if (!containerBarResults.Visible)
            {
                rightSandBarDockResults.Hide();
            }
                        
            menuButtonItemRAResults.Checked = rightSandBarDockResults.Visible;

            // With the results hidden while the results pane is current and the secret view is
            // off, the help dock goes back to the state recorded in helpCurrentlyOpen.
            if (!rightSandBarDockResults.Visible 
                && currentPane.MenuItemName.Equals(UIResources.GetString("ResultsPaneName"))
                && !buttonItemViewSecret.Checked)
            {
                if (helpCurrentlyOpen)
                {
                    rightSandBarDockHelp.Show();
                }
                else
                {
                    rightSandBarDockHelp.Hide();
                }
            }
        }

        private void menuButtonItemRAResults_Activate(object sender, EventArgs e)
        {
            // Hiding the results restores the help dock to whatever state it had when the results
            // were shown.
            if (rightSandBarDockResults.Visible)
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

            }
            else
            {
                // Remembered before help is hidden, because the results and help share the
                // right-hand dock area.
                helpCurrentlyOpen = containerBarHelp.Visible;

                rightSandBarDockResults.Show();         // show RA Results

                rightSandBarDockHelp.Hide();            // temporarily hide help
            }
        }

        private void menuButtonItemTriggerOn_Activate(object sender, EventArgs e)
        {
            TriggerF(true);
        }

        private void menuButtonItemTriggerOff_Activate(object sender, EventArgs e)
        {
            TriggerF(false);
        }

        private void menuButtonItemUploadLicenseFile_Activate(object sender, EventArgs e)
        {
            if (mManager != null && mManager.Connected)
            {
                if (mManager.AnyParameterChanges)
                {
                    // Unapplied parameter changes must be settled first: Yes applies them and
                    // blocks until the apply worker finishes, No continues without applying, and
                    // Cancel abandons the upload.
                    DialogResult rs = MessageBox.Show(this, UIResources.GetString("MessageBoxApplySettings"), UIResources.GetString("MessageBoxApplySettingsCaption") , MessageBoxButtons.YesNoCancel);
                    if (rs == DialogResult.Yes)
                    {
                        ManagerBase.ApplyWorker applyWorker = mManager.GetApplyWorker();
                        applyWorker.StartWorker();
                        applyWorker.WaitForFinish();
                    }
                    else if (rs == DialogResult.Cancel)
                    {
                        return;
                    }
                }

                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Filter = UIResources.GetString("FileDialogLicenseBit") + "|*.xml";
                dlg.FilterIndex = 1;
                DialogResult rslt = dlg.ShowDialog(this);

                if (rslt != DialogResult.OK)
                    return;

                try
                {
                        XmlDocument xmldoc = new XmlDocument();
                        // With no resolver, the XML document does not fetch external resources
                        // such as DTDs or entities while it loads.
                        xmldoc.XmlResolver = null;

                        StreamReader streamReader = new StreamReader(dlg.FileName);
                        string tempXMLString = streamReader.ReadToEnd();

                        // Any read or parse error, like any other exception in this block, ends in
                        // the catch below with the invalid-file message.
                        xmldoc.LoadXml(tempXMLString);

                        XmlElement elem = xmldoc.DocumentElement;

                        string licensekey = "";

                        // Every direct child of the root named LicenseKey starts its own upload
                        // worker and modal progress dialog, so several keys are uploaded one after
                        // another, each waiting for its dialog to close; a file without one does
                        // nothing.
                        foreach (XmlNode xn in elem.ChildNodes)
                        {
                            if (xn.Name.Equals("LicenseKey"))
                            {
                                licensekey = xn.InnerText;

                                lbuw = mManager.GetLicenseBitUploadWorker(licensekey);
                                lbuw.Completed += new EventHandler(lbuw_Completed);
                                lbuw.ProgressChanged += new ProgressReportHandler(lbuw_ProgressChanged);

                                featurekeyUploadCompleted = false;
                                progressDialog = new ProgressDialog();
                                progressDialog.Cancelled += new EventHandler(progressDialog_Cancelled);
                                progressDialog.Text = UIResources.GetString("ProgressDialogCaptionFK");
                                progressDialog.LabelFilename.Text = UIResources.GetString("ProgressDialogLabelFilenameText") + "\n" + Path.GetFileName(dlg.FileName);
                                progressDialog.LabelPercent.Visible = true;
                                progressDialog.LabelMessages.Visible = false;
                                progressDialog.ButtonCancel.Enabled = true;
                                progressDialog.LabelFilename.Visible = true;
                                progressDialog.ButtonCancel.Text = UIResources.GetString("ProgressBarCancelButtonCancelText");
                                progressDialog.Value = 0;
                                progressDialog.LabelMessages.Text = "";

                                // The worker is started before ShowDialog, which blocks until the
                                // dialog is closed.
                                lbuw.StartWorker();

                                progressDialog.ShowDialog();
                            }
                        }
                }
                catch (Exception ex)
                {
                    Cognex.GalnoRia.DataMan.Utils.Debug.print(this, 3, ex);
                    MessageBox.Show(this, UIResources.GetString("InvalidLicenseBitXmlFile"));
                }
            }
        }

        private void lbuw_Completed(object sender, EventArgs e)
        {
            // The dialog is not hidden; it switches to showing messages with cancel disabled, and
            // the reboot reason is recorded as a feature key upload.
            statusBar.Value = 0;
            progressDialog.Value = 0;
            progressDialog.LabelPercent.Visible = false;
            progressDialog.LabelFilename.Visible = false;
            progressDialog.LabelMessages.Visible = true;

            progressDialog.ButtonCancel.Enabled = false;

            featurekeyUploadCompleted = true;

            lastRebootReason = LastRebootReason.FeatureKeyUpload;
        }

        private void menuButtonItemImageArea_Activate(object sender, EventArgs e)
        {
            ImageAreaDialog imageAreaDialog = new ImageAreaDialog();
            // A new dialog is created each time and bound to the current manager before being
            // shown modally.
            imageAreaDialog.Manager = this.mManager;
            imageAreaDialog.ShowDialog(this);
        }

        private void FormMain_ImageHistoryCleared(object sender, EventArgs e)
        {
            raResultsPane.Clear();
        }

        private void toolBarCodeQuality_VisibleChanged(object sender, EventArgs e)
        {
            if (!toolBarCodeQuality.Visible)
                return;

            // The regex matches if either name appears anywhere in the enabled licenses value.
            Regex licRegEx = new Regex("HHMQA|HHVerification");
            if (enabledLicensesParameter == null || !licRegEx.IsMatch(enabledLicensesParameter.Value) || !(panesInitialised))
            {
                MessageBox.Show(this, UIResources.GetString("Unavailable"));
                // Hiding the toolbar raises this event again, and that call returns at the first
                // check because the toolbar is then invisible.
                toolBarCodeQuality.Visible = false;
                return;
            }
        }

        private void FormMain_SizeChanged(object sender, EventArgs e)
        {
            // Only the normal window state is recorded, so maximising or minimising keeps the last
            // restored size.
            if (this.WindowState == FormWindowState.Maximized || this.WindowState == FormWindowState.Minimized)
                return;

            formSizeX = this.Width;
            formSizeY = this.Height;
        }
        private void FormMain_LocationChanged(object sender, EventArgs e)
        {//if minimized, X and Y are large negative numbers
            // Only the normal window state is recorded, so the saved position never takes the
            // large negative values a minimised window reports.
            if (this.WindowState == FormWindowState.Maximized || this.WindowState == FormWindowState.Minimized)
                return;

            formLocationX = this.Location.X;
            formLocationY = this.Location.Y;
        }

        private void SystemEvents_PowerModeChanged(object sender, PowerModeChangedEventArgs e)
        {
            // The same file path in the Personal folder is rebuilt in resumeRestoreTimer_Tick, and
            // both must match for the restore to find the saved configuration.
            string tmpCfgPath = Path.Combine(
                                    Environment.GetFolderPath(Environment.SpecialFolder.Personal), "tmp.cfg");
            if (e.Mode == PowerModes.Suspend)
            {
                mSuspend = true;
                // The connection state at suspend decides whether a reconnect is attempted on
                // resume.
                mConnectedOnSuspend = mManager.Connected;
                if (mConnectedOnSuspend)
                {
                    // The configuration is saved asynchronously; the visibility of the secret view
                    // item is passed to the worker along with the file path.
                    saveCfgWrkForSuspendResume = mManager.GetSaveConfigWorker(tmpCfgPath, this.menuButtonItemViewSecret.Visible);
                    saveCfgWrkForSuspendResume.Completed += new EventHandler(saveCfgWrkForSuspendResume_Completed);
                    saveCfgWrkForSuspendResume.StartWorker();
                }

                Utils.Debug.print(this, 3, "SUSPENDED");
            }
            else if (e.Mode == PowerModes.Resume)
            {

                // The device is reconnected only if it was connected at suspend and is
                // disconnected now.
                if (connectionPane.IsDisconnected() && mConnectedOnSuspend)
                {
                    connectionPane.DoConnectDisconnect();
                    if (System.IO.File.Exists(tmpCfgPath))
                    {
                        // A timer checks every 20 ms whether connection events have set
                        // mInitialized, so the UI thread keeps running while it waits. The
                        // configuration saved at suspend is restored only after the device is
                        // initialized again.
                        if (resumeRestoreTimer != null)
                            resumeRestoreTimer.Dispose();
                        resumeRestoreTimer = new System.Windows.Forms.Timer();
                        resumeRestoreTimer.Interval = 20;
                        resumeRestoreTimer.Tick += new EventHandler(resumeRestoreTimer_Tick);
                        resumeRestoreTimer.Start();

                        Utils.Debug.print(this, 3, "RESUMED");
                        // Returning early leaves mSuspend true until the timer has restored the
                        // configuration.
                        return;
                    }
                }

                // With no reconnect or no saved file, suspend handling ends right away.
                mSuspend = false;

                Utils.Debug.print(this, 3, "RESUMED");
            }
        }

        /// <summary>
        /// Created on each resume that needs a restore; any earlier instance is disposed at that
        /// point.
        /// </summary>
        private System.Windows.Forms.Timer resumeRestoreTimer;

        private void resumeRestoreTimer_Tick(object sender, EventArgs e)
        {
            // Returns on each tick until the connection is initialised; a one-second
            // initialisation lets about 50 ticks pass before the restore starts.
            if (!mInitialized)
                return;
            // Stopped first so that later ticks cannot start a second open worker.
            resumeRestoreTimer.Stop();

            string tmpCfgPath = Path.Combine(
                                    Environment.GetFolderPath(Environment.SpecialFolder.Personal), "tmp.cfg");
            openCfgWrkForSuspendResume = mManager.GetOpenConfigWorker(tmpCfgPath);
            openCfgWrkForSuspendResume.Completed += new EventHandler(openCfgWrkForSuspendResume_Completed);

            openCfgWrkForSuspendResume.StartWorker();

            // Cleared once the restore worker has been started, without waiting for it to
            // complete.
            mSuspend = false;
        }
    }
}
