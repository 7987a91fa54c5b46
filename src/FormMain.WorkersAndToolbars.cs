/*
 * Event handlers behind the main form's menus, toolbars and device workers, plus COM drag-and-drop
 * declarations and a serializable record of window layout. Toolbar and menu pairs stay in step
 * because each menu item flips a bar's visibility and that bar's VisibleChanged handler copies the
 * result back into the item's Checked state. Shared flags tie the handlers together: mInitialized
 * and mProcessMonitorOn gate the trigger button, and mTriggerButtonPressed links MouseDown to
 * MouseUp. The image-upload loop is also driven by shared state: lastImagesUploadWorker and
 * codeArrivedForContinuingLoadImages are changed outside the loop while it pumps messages with
 * Application.DoEvents. Process-monitor and live-mode changes recolour the tree nodes and lock
 * parts of the UI.
 */
using PinkieControls;
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.Business;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.UI.Panes;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.Utils;

namespace Cognex.GalnoRia.DataMan.UI
{
  /// <summary>
  /// Summary description for FormMain.
  /// </summary>
  public partial class FormMain : Form, UCOM.IOleClientSite, UCOM.IDocHostUIHandler, UCOM.IOleDocumentSite, UCOM.IDocHostShowUI
  {
    #region nested enum, classes....

    private static string formStateFileName = "formState";
    private static string languageSettingFileName = "languageSetting";

    /// <summary>
    /// Marked Serializable so a formatter can write every public field. The initializers give a
    /// first-run layout: task and help panes shown, the task toolbar hidden, a normal window of
    /// 1024 by 768 at the system's default location.
    /// </summary>
    [Serializable]
    private class MainFormState
    {
      public bool TaskToolbarVisible;

      public bool TaskPaneVisible = true;

      public bool HelpPaneVisible = true;

      /// <summary>
      /// Left uninitialized, so it defaults to FormWindowState.Normal, the enum's zero value.
      /// </summary>
      public FormWindowState WindowState;

      public FormStartPosition StartPosition = FormStartPosition.WindowsDefaultLocation;

      public Point FormLocation = new Point(0, 0);

      public Size FormSize = new Size(1024, 768);
    }

    #region NativeMethods
    /// <summary>
    /// Direction argument passed to IDataObject.EnumFormatEtc.
    /// </summary>
    public enum DATADIR
    {
      DATADIR_GET = 1,
      DATADIR_SET = 2
    }

    /// <summary>
    /// OLE aspect flags; the values are distinct powers of two, so they can be combined bitwise.
    /// </summary>
    public enum DVASPECT
    {
      DVASPECT_CONTENT = 1,
      DVASPECT_THUMBNAIL = 2,
      DVASPECT_ICON = 4,
      DVASPECT_DOCPRINT = 8,
      DVASPECT_OPAQUE = 16,
      DVASPECT_TRANSPARENT = 32
    }

    /// <summary>
    /// Holds COM status codes as constants. The failure codes have the high bit set, so unchecked
    /// is needed to store them in a signed int.
    /// </summary>
    public struct HRESULT
    {
      public const int S_OK = 0;
      public const int S_FALSE = 1;
      public const int E_NOTIMPL = unchecked((int)0x80004001);
      public const int E_INVALIDARG = unchecked((int)0x80070057);
      public const Int32 E_NOINTERFACE = unchecked((int)0x80004002);
      public const Int32 E_FAIL = unchecked((int)0x80004005);
      public const int E_UNEXPECTED = unchecked((int)0x8000FFFF);
    }

    /// <summary>
    /// Drop effect flags passed by reference through the IDropTarget methods. DROPEFFECT_SCROLL
    /// uses the sign bit and therefore needs unchecked.
    /// </summary>
    public enum DROPEFFECTS
    {
      DROPEFFECT_NONE = 0,
      DROPEFFECT_COPY = 1,
      DROPEFFECT_MOVE = 2,
      DROPEFFECT_LINK = 4,
      DROPEFFECT_SCROLL = unchecked((int)0x80000000)
    }


    /// <summary>
    /// Sequential layout with 4-byte packing, so the fields are marshalled in declaration order.
    /// Reordering or retyping a field changes the native layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
      public struct FORMATETC
    {
      public Int16 cfFormat;
      public int pDVTARGETDEVICE;
      public DVASPECT dwAspect;
      public int lindex;
      public TYMED TYMED;
    }

    /// <summary>
    /// Imported COM interface derived from IUnknown. The runtime maps the methods onto vtable slots
    /// in declaration order, so the four methods must keep this order.
    /// </summary>
    [ComImport, Guid("00000122-0000-0000-C000-000000000046"),
       InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDropTarget
    {
      void DragEnter([MarshalAs(UnmanagedType.Interface)]IDataObject pDataObj, int grfKeyState, int ptX, int ptY, ref DROPEFFECTS pdwEffect);
      void DragOver(int grfKeyState, int ptX, int ptY, ref DROPEFFECTS pdwEffect);
      void DragLeave();
      void Drop([MarshalAs(UnmanagedType.Interface)]IDataObject pDataObj, int grfKeyState, int ptX, int ptY, ref DROPEFFECTS pdwEffect);
    }

    /// <summary>
    /// Imported IDataObject, also IUnknown-based. The methods are bound by slot order, so they must
    /// not be reordered, inserted or removed.
    /// </summary>
    [ComImport, Guid("0000010E-0000-0000-C000-000000000046"),
      InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDataObject
    {
      int GetData(ref FORMATETC pformatetcIn, ref STGMEDIUM pmedium);
      void GetDataHere(ref FORMATETC pformatetc, ref STGMEDIUM pmedium);
      int QueryGetData(ref FORMATETC pformatetc);
      void GetCanonicalFormatEtc(ref FORMATETC pformatectIn, ref FORMATETC pformatetcOut);
      /// <summary>
      /// fRelease is a Win32 BOOL, marshalled as a 32-bit int where nonzero means true.
      /// </summary>
      void SetData(ref FORMATETC pformatetc, ref STGMEDIUM pmedium,
        [ComAliasName("olelib.BOOL")]int fRelease);
      [return: MarshalAs(UnmanagedType.Interface)]
        IEnumFORMATETC EnumFormatEtc(DATADIR dwDirection);
      void DAdvise(ref FORMATETC pformatetc, int ADVF, int pAdvSink,
        ref int pdwConnection);
      void DUnadvise(int dwConnection);
      void EnumDAdvise(ref int pIEnumAdvise);
    }

    #endregion


    /// <summary>
    /// Summary description for YourIdochostUIHandler.
    /// </summary>
    public class YourIdochostUIHandler : IDropTarget
    {


      /// <summary>
      /// Each of the four members has an empty body, so pdwEffect goes back to the caller exactly
      /// as it arrived.
      /// </summary>
      public void DragEnter(IDataObject pDataObj, int grfKeyState, int ptX, int ptY, ref DROPEFFECTS pdwEffect)
      {}
      public void DragLeave()
      {}
      public void DragOver(int grfKeyState, int ptX, int ptY, ref DROPEFFECTS pdwEffect)
      {}
      public void Drop(IDataObject pDataObj, int grfKeyState, int ptX, int ptY, ref DROPEFFECTS pdwEffect)
      {}

    }

    #endregion

    #region WorkerMethods

    #region Threaded Worker methods
    /// <summary>
    /// Sizes the snapshot dialog to the image's pixel dimensions before assigning the image.
    /// BringToFront raises the dialog if it was already open behind other windows.
    /// </summary>
    private void mManager_GetSnapshotArrived(object sender, Cognex.GalnoRia.DataMan.Business.SetupToolBusinessLayer.SnapShotEventArgs e)
    {
      Image img = e.Snapshot.SnapshotImage;
      getSnapshotDialog.Width = img.Width;
      getSnapshotDialog.Height = img.Height;
      getSnapshotDialog.Image = img;
      getSnapshotDialog.Show();
      getSnapshotDialog.BringToFront();
    }
    #endregion

    #endregion


    #region EventMethods

    /// <summary>
    /// Disconnects once the configuration has been saved
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void saveCfgWrkForSuspendResume_Completed(object sender, EventArgs e)
    {
      (saveCfgWrkForSuspendResume as WorkerThreadBase).Completed -= new System.EventHandler(saveCfgWrkForSuspendResume_Completed);
      (mManager.GetDisconnectWorker() as WorkerThreadBase).StartWorker();
    }

    /// <summary>
    /// Unsubscribes itself first, so one subscription produces exactly one run.
    /// </summary>
    private void openCfgWrkForSuspendResume_Completed(object sender, EventArgs e)
    {
      (openCfgWrkForSuspendResume as WorkerThreadBase).Completed -= new System.EventHandler(openCfgWrkForSuspendResume_Completed);

      // Removes tmp.cfg from the user's Personal folder if it exists. The path is built the same
      // way for the check and the delete.
      if (File.Exists(Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "tmp.cfg")))
      {
        File.Delete(Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "tmp.cfg"));
      }
    }

    /// <summary>
    /// Basic mode bar item activate chande current pane
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void bi_Activate(object sender, EventArgs e)
    {
      // Pane navigation from the basic-mode bar is ignored while the secret view button is
      // checked.
      if (buttonItemViewSecret.Checked == true)
        return;

      // The button's tool tip text is the lookup key: it must equal a tree node's text and a key
      // in panes.
      TD.SandBar.ButtonItem bi = sender as TD.SandBar.ButtonItem;
      // The loop does not break, so if several nodes share the text, the last match stays
      // selected. The advanced tree is searched the same way, so both trees stay in step.
      foreach (TreeNode tn in treeViewBasic.Nodes)
      {
        if (tn.Text == bi.ToolTipText)
        {
          treeViewBasic.SelectedNode = tn;
        }
      }

      foreach (TreeNode tn in treeViewAdvanced.Nodes)
      {
        if (tn.Text == bi.ToolTipText)
        {
          treeViewAdvanced.SelectedNode = tn;
        }
      }
      // Passes whether the advanced view is active, so SetCurrentPane knows which mode the pane is
      // shown in.
      SetCurrentPane((Control)panes[bi.ToolTipText], currentViewMode == ViewMode.ADVANCED);
    }

    /// <summary>
    /// Options-Transmit command was pressed
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void menuButtonItemTransmitCommand_Activate(object sender, EventArgs e)
    {
      // Shown modally, so the form waits here until the dialog closes.
      Panes.TransmitCommandDialog tcd = new TransmitCommandDialog(mManager);
      tcd.ShowDialog();

    }

    /// <summary>
    /// Locks or unlocks the user interface while the process monitor runs
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void mManager_ProcessMonitorStateChanged(object sender, BooleanEventArgs e)
    {
      // Stored for the toolbar mouse handlers, which ignore trigger presses while this is true.
      mProcessMonitorOn = e.Value;
      if (mProcessMonitorOn == true)
      {
        ChangeTreeNodeColorForProcessMonitor(Color.Gray);

        // Hiding the control box removes the title bar buttons, so the window cannot be minimized,
        // maximized or closed from there while monitoring.
        ControlBox = false;
      }
      else
      {
        ChangeTreeNodeColorForProcessMonitor(Color.Black);
        ControlBox = true;
      }
      // The results pane is only told about the new state if it is registered under its localized
      // name.
      if (panes.Contains(UIResources.GetString("ResultsPaneName")))
      {
        ((ResultsPane)panes[UIResources.GetString("ResultsPaneName")]).SetProcessMonitorState(mProcessMonitorOn);
      }
      // Menus are disabled exactly while the monitor runs, and re-enabled when it stops.
      EnableMenus(!mProcessMonitorOn);
    }

    /// <summary>
    /// Enables/disables menus
    /// </summary>
    /// <param name="enable"></param>
    private void EnableMenus(bool enable)
    {
      // Items that need a device are only touched while connected. When disconnected, only the
      // System and Language menus change.
      if (mManager.Connected)
      {
        menuButtonItemOpenConfig.Enabled = enable;
        buttonItemTrigger.Enabled = enable;
        menuButtonItemSaveConfig.Enabled = enable;
       
        // The second if has no braces and nests under this one. The print item follows enable only
        // when a DeviceID entry exists and is neither "14" nor "19". For "19", or with no entry,
        // the item keeps its previous state.
        if(((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects["/Info/DeviceID"]!= null)
        if ((((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects["/Info/DeviceID"].ValueString.Equals("14")) == false)
        {
          if (((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects["/Info/DeviceID"].ValueString.Equals("19") == false)
          {
          menuButtonItemPrintConfigurationCode.Enabled = enable;
          }
        }

        buttonItemCodeQuality.Enabled = enable;
      }

      // These two menus follow enable whether or not a device is connected.
      menuBarItemSystem.Enabled = enable;
      menuBarItemLanguage.Enabled = enable;
    }

    /// <summary>
    /// keeps task menu in sync
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void containerBarBasicView_VisibleChanged(object sender, EventArgs e)
    {
      // Runs on every visibility change, so the menu check mark matches the pane however it was
      // shown or hidden.
      menuButtonItemTasks.Checked = containerBarBasicView.Visible;
    }

    /// <summary>
    /// Options - Tasks
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void menuButtonItemTasks_Activate(object sender, EventArgs e)
    {
      // Only flips visibility; the VisibleChanged handler above then updates the check mark.
      containerBarBasicView.Visible = !containerBarBasicView.Visible;
    }

    /// <summary>
    /// keeps taskbar menu in sync
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void toolBarTasks_VisibleChanged(object sender, EventArgs e)
    {
      // Mirrors the task toolbar's actual visibility into its menu item.
      menuButtonItemViewTaskToolBar.Checked = toolBarTasks.Visible;
    }

    /// <summary>
    /// Options - Tasks
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void menuButtonItemViewTaskToolBar_Activate(object sender, EventArgs e)
    {
      // Only flips visibility; toolBarTasks_VisibleChanged then sets Checked.
      toolBarTasks.Visible = !toolBarTasks.Visible;
    }

    /// <summary>
    /// Detects a press on the trigger button by its position on the toolbar.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void toolBarFile_MouseDown(object sender, MouseEventArgs e)
    {
      // Logs the click position and the toolbar position at debug level 3.
      Debug.print(this, 3, e.X + " " + e.Y + " ; " + toolBarFile.Left + " " + toolBarFile.Top);
      // Presses are ignored until initialization finishes and while the process monitor runs.
      if (mInitialized == false) { return; }
      if (mProcessMonitorOn == true) { return; }

      // The trigger button is found by position in toolbar client coordinates: x from 31 to 53 and
      // y from 2 to 23. A click at (40, 10) fires the trigger; one at (30, 10) does not.
      if ((e.X > 30 && e.X < 54) && (e.Y > 1 && e.Y < 24))
      {
        // Remembered so that MouseUp releases the trigger even if the pointer has left the button.
        mTriggerButtonPressed = true;
        Trigger(true);
        // If the button is still held when the timer ticks, timerLearnTrigger_Tick handles the
        // long press.
        timerLearnTrigger.Start();
      }
    }

    /// <summary>
    /// Set on a press inside the trigger button and cleared on release, so each press produces
    /// exactly one Trigger(false).
    /// </summary>
    private bool mTriggerButtonPressed = false;

    private void toolBarFile_MouseUp(object sender, MouseEventArgs e)
    {
      if (mInitialized == false) { return; }
      if (mProcessMonitorOn == true) { return; }

      // A press that started on the trigger button is released wherever the mouse goes up.
      if (mTriggerButtonPressed || ((e.X > 30 && e.X < 54) && (e.Y > 1 && e.Y < 24)))
      {
        // The timer is stopped on release, so a short press never reaches timerLearnTrigger_Tick.
        mTriggerButtonPressed = false;
        Trigger(false);
        timerLearnTrigger.Stop();
      }
    }

    /// <summary>
    /// Same navigation as bi_Activate, but the key is the menu item's Text rather than a tool tip.
    /// </summary>
    private void mbi_Activate(object sender, EventArgs e)
    {
      if (buttonItemViewSecret.Checked == true)
        return;

      TD.SandBar.MenuButtonItem bi = sender as TD.SandBar.MenuButtonItem;
      foreach (TreeNode tn in treeViewBasic.Nodes)
      {
        if (tn.Text == bi.Text)
        {
          treeViewBasic.SelectedNode = tn;
        }
      }

      foreach (TreeNode tn in treeViewAdvanced.Nodes)
      {
        if (tn.Text == bi.Text)
        {
          treeViewAdvanced.SelectedNode = tn;
        }
      }
      SetCurrentPane((Control)panes[bi.Text], (currentViewMode == ViewMode.ADVANCED));
    }

    /// <summary>
    /// Any change to the learned symbology refreshes the status bar text.
    /// </summary>
    private void learnedSymbologyParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
    {
      SetLearnCodeStatus();
    }

    /// <summary>
    /// Builds the train panel text. It is empty with no parameter, and the localized "sbUntrained"
    /// when the value is 0. Otherwise it is the value's description, followed by a space and the
    /// info value when that parameter exists; for example "QR" and 3 give "QR 3".
    /// </summary>
    private void SetLearnCodeStatus()
    {
      if (learnedSymbologyParameter == null)
      {
        statusBarPanelTrain.Text = "";
        return;
      }

      if (learnedSymbologyParameter.Value != 0)
      {
        string learnCodeValue = learnedSymbologyParameter.ValueDescription;
        if (learnedInfoParameter != null)
        {
          learnCodeValue = learnCodeValue + " " + learnedInfoParameter.Value.ToString();
        }
        statusBarPanelTrain.Text = learnCodeValue;
      }
      else
      {
        statusBarPanelTrain.Text = UIResources.GetString("sbUntrained");
      }
    }

    /// <summary>
    /// Toggles the device parameter only. The button's check mark and icon follow through
    /// codeQualityModeParameter_ValueChanged; with no parameter, nothing happens.
    /// </summary>
    private void buttonItemCodeQuality_Activate(object sender, System.EventArgs e)
    {
      if (codeQualityModeParameter != null)
      {
        if (codeQualityModeParameter.Value == true)
        {
          codeQualityModeParameter.Value = false;
        }
        else
        {
          codeQualityModeParameter.Value = true;
        }
      }
    }

    /// <summary>
    /// Reads the parameter once, then copies its state into the button's check mark and into the
    /// icon taken from the On or Off template item.
    /// </summary>
    private void codeQualityModeParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
    {
      bool codeModeParameterValue = codeQualityModeParameter.Value;
      buttonItemCodeQuality.Checked = codeModeParameterValue;
      if (codeModeParameterValue == true)
      {
        buttonItemCodeQuality.Icon = buttonItemCodeQualityOn.Icon;
      }
      else
      {
        buttonItemCodeQuality.Icon = buttonItemCodeQualityOff.Icon;
      }
      // Turning quality mode on opens the results dock only while the current pane is the results
      // pane.
      if (codeModeParameterValue == true)
      {
        foreach (PaneBase v in panes.Values)
        {
          if ((v.MenuItemName == UIResources.GetString("ResultsPaneName")) && (v == currentPane))
          {
            // The last term repeats the value already tested above, so within this branch the
            // condition holds whenever the results pane is current.
            if (((dodUid1DParameter != null) && (dodUid1DParameter.Value == true)) ||
              ((dodUidDMParameter != null) && (dodUidDMParameter.Value == true)) ||
              ((dodUidQRParameter != null) && (dodUidQRParameter.Value == true)) ||
              ((iso1DParameter != null) && (iso1DParameter.Value == true)) ||
              ((isoDMParameter != null) && (isoDMParameter.Value == true)) ||
              ((isoQRParameter != null) && (isoQRParameter.Value == true)) ||
              ((paternMatch1DParameter != null) && (paternMatch1DParameter.Value == true)) ||
              ((paternMatchDMParameter != null) && (paternMatchDMParameter.Value == true)) ||
              ((paternMatchQRParameter != null) && (paternMatchQRParameter.Value == true)) ||
              ((matchStringValidation1DParameter != null) && (matchStringValidation1DParameter.Value == true)) ||
              ((matchStringValidationDMParameter != null) && (matchStringValidationDMParameter.Value == true)) ||
              ((matchStringValidationQRParameter != null) && (matchStringValidationQRParameter.Value == true)) ||
              ((codeQualityModeParameter != null) && (codeQualityModeParameter.Value == true)))
            {
              // Saves whether help was open before hiding it, so turning the mode off later can
              // restore it.
              if (!containerBarResults.Visible)
              {
                helpCurrentlyOpen = containerBarHelp.Visible;
                rightSandBarDockResults.Show();
                rightSandBarDockHelp.Hide();
                menuButtonItemRAResults.Enabled = true;
              }
            }
          }
        }
      }
      else
      {
        // Only undoes the change if the results dock is showing. It restores help to its saved
        // state, hides results and disables the results menu item.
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
          menuButtonItemRAResults.Enabled = false;
        }
      }
    }

    /// <summary>
    /// After a long press on the trigger button starts the serial trigger
    /// </summary>     
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void timerLearnTrigger_Tick(object sender, EventArgs e)
    {
      // Stopped on the first tick, so each long press acts at most once.
      timerLearnTrigger.Stop();
       // Requires a DeviceID entry. The value is compared as text, and only "14" starts the serial
       // trigger.
       if (((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects["/Info/DeviceID"] != null)
       {
        bool isConcept = ((DisplayParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects["/Info/DeviceID"]).Value.Equals("14");
        if (isConcept)
        {
          // For other device IDs a long press does nothing beyond the ordinary trigger started in
          // MouseDown.
          mManager.GetSerialTriggerWorker(TriggerState.Enable).StartWorker();
        }
       }
    }

    /// <summary>
    /// Keeps general toolbar and menu in sync
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void menuButtonItemViewGeneralToolBar_Activate(object sender, EventArgs e)
    {
      // Only flips visibility; toolBarFile_VisibleChanged then updates the check mark.
      toolBarFile.Visible = !toolBarFile.Visible;
    }

    /// <summary>
    /// Keeps general toolbar and menu in sync
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void toolBarFile_VisibleChanged(object sender, EventArgs e)
    {
      // Mirrors the general toolbar's actual visibility into its menu item.
      menuButtonItemViewGeneralToolBar.Checked = toolBarFile.Visible;
    }

    private void menuButtonItemLoadImages_Activate(object sender, EventArgs e)
    {
      // Needs a live connection. Cancelling the folder dialog leaves everything unchanged.
      if (mManager != null && mManager.Connected == true)
      {
        System.Windows.Forms.FolderBrowserDialog folderDlg = new FolderBrowserDialog();
        if (folderDlg.ShowDialog(this) == DialogResult.OK)
        {
          // Freezes the image and switches on single step unless the grabber is already marked
          // disabled, so the device works only on uploaded images.
          if (!menuButtonItemDisableGrabber.Checked)
          {
            menuButtonItemDisableGrabber.Checked = true;

            //AutoTransmitParameterChanges will be set to false for regular flow of load images //
            mManager.AutoTransmitParameterChanges = false;
            // Set locally while auto-transmit is off, so the changes are sent only by the explicit
            // workers below.
            freezeImageParameter.Value = true;
            singleStepParameter.Value = true;
            lastFreezeImageParamUpdateWorker = mManager.GetParameterValueUpdateWorker(freezeImageParameter);
            lastSingleStepParamUpdateWorker = mManager.GetParameterValueUpdateWorker(singleStepParameter);

            // Both updates run together, and both must finish before auto-transmit returns and
            // before the first image is uploaded.
            lastFreezeImageParamUpdateWorker.StartWorker();
            lastSingleStepParamUpdateWorker.StartWorker();
            lastFreezeImageParamUpdateWorker.WaitForFinish();
            lastSingleStepParamUpdateWorker.WaitForFinish();

            mManager.AutoTransmitParameterChanges = true;
          }

          string folder = folderDlg.SelectedPath;

          ArrayList files = new ArrayList();
          // Set before the folder search and cleared only after the loop, so it covers the whole
          // batch.
          loadImagesRunning = true;
          // Collects matching files recursively into files, in the order the file system lists
          // them.
          SearchImageFiles(folder, files);

          // Attaches the cancel handler. The cancel branch in the loop removes it again.
          progressDialogImagesUpload.Cancelled += new EventHandler(progressDialogImagesUpload_Cancelled);
          progressDialogImagesUpload.LabelPercent.Visible = false;
          progressDialogImagesUpload.LabelMessages.Visible = true;
          progressDialogImagesUpload.ButtonCancel.Enabled = true;

          progressDialogImagesUpload.ButtonCancel.Text = UIResources.GetString("ProgressBarCancelButtonCancelText");
          progressDialogImagesUpload.Value = 0;
          progressDialogImagesUpload.LabelMessages.Text = "";

          progressDialogImagesUpload.Show();
          // Cleared after the dialog is shown. The loop checks it before each image, so an upload
          // already started always runs to the end.
          progressDialogImagesUploadCanceled = false;

          int imageCount = 0;
          // Iterates over a typed copy of the list.
          foreach (String image in files.ToArray(typeof(String)))
          {
            imageCount++;
            // On cancel, detaches the dialog handler and the last worker's three handlers, then
            // leaves the loop.
            if (progressDialogImagesUploadCanceled)
            {
              progressDialogImagesUpload.Cancelled -= new EventHandler(progressDialogImagesUpload_Cancelled);
              if (lastImagesUploadWorker == null)
              {
                break;
              }
              lastImagesUploadWorker.ProgressChanged -= new ProgressReportHandler(imagesUploadWorker_ProgressChanged);
              lastImagesUploadWorker.Completed -= new EventHandler(imagesUploadWorker_Completed);
              lastImagesUploadWorker.Failed -= new TaskMessageHandler(imagesUploadWorker_Failed);

              break;
            }
            // Each image gets its own worker. It is kept in lastImagesUploadWorker so the waits
            // below and the cancel branch can reach it.
            Cognex.GalnoRia.DataMan.UIBase.ManagerBase.ImageUploadWorker imageUploadWorker =
              mManager.GetImageUploadWorker(image);
            lastImagesUploadWorker = imageUploadWorker;
            imageUploadWorker.ProgressChanged += new ProgressReportHandler(imagesUploadWorker_ProgressChanged);
            imageUploadWorker.Completed += new EventHandler(imagesUploadWorker_Completed);
            imageUploadWorker.Failed += new TaskMessageHandler(imagesUploadWorker_Failed);

            progressDialogImagesUpload.Text = UIResources.GetString("ProgressDialogImgUploadCaption");
            progressDialogImagesUpload.LabelMessages.Text = "Uploading image " +
              imageCount.ToString() + " out of " + files.Count.ToString();

            // Cleared before each upload, so the second wait only ends on a code that arrives for
            // this image.
            codeArrivedForContinuingLoadImages = false;

            imageUploadWorker.StartWorker();
            // Polls every 200 ms until something outside the loop clears lastImagesUploadWorker.
            // DoEvents keeps the UI responsive and lets queued handlers run.
            while (lastImagesUploadWorker != null)
            {
              Thread.Sleep(200);
              Application.DoEvents();
            }
            // After the upload, waits in the same way until codeArrivedForContinuingLoadImages
            // becomes true.
            while (codeArrivedForContinuingLoadImages == false)
            {
              Thread.Sleep(200);
              Application.DoEvents();
            }
            // Three more 100 ms pumps, about 300 ms, before the result is read.
            for (int j = 0; j < 3; j++)
            {
              Thread.Sleep(100);
              Application.DoEvents();
            }
            // Appends one "path; timestamp; code" line per image to load_images_result.txt in the
            // Personal folder. Write errors are swallowed so the batch continues, and the writer
            // is closed in every case.
            StreamWriter sw = null;
            try
            {
              sw = new StreamWriter(Environment.GetFolderPath(Environment.SpecialFolder.Personal) +
                Path.DirectorySeparatorChar +
                "load_images_result.txt", true);
              sw.WriteLine(image + "; " + lastGoodBadCodeReadResult.TimeStamp +
                "; " + lastGoodBadCodeReadResult.CodeString);
            }
            catch (Exception)
            {
            }
            finally
            {
              if (sw != null)
              {
                sw.Close();
              }
            }

          }

          // Hidden both after the last image and after a cancel.
          progressDialogImagesUpload.Hide();

          
          loadImagesRunning = false;
        }
      }
    }

    /// <summary>
    /// Depth-first search: each subfolder is searched fully before the remaining entries. The
    /// extension test is case-insensitive, so "A.JPG" and "b.Bmp" are added and "c.png" is skipped.
    /// </summary>
    private void SearchImageFiles(String folder, ArrayList files)
    {
      String[] entries = Directory.GetFileSystemEntries(folder);
      foreach (String entry in entries)
      {
        if (Directory.Exists(entry))
        {
          SearchImageFiles(entry, files);
        }
        else
        {
          if (entry.ToLower().EndsWith(".jpg") ||
            entry.ToLower().EndsWith(".jpeg") ||
            entry.ToLower().EndsWith(".bmp"))
          {
            files.Add(entry);
          }
        }
      }
    }

    /// <summary>
    /// The cancel event for getting log files
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void progressDialog_Cancelled(object sender, EventArgs e)
    {
      // Turns the connection pane's message boxes back on, hides the dialog and resets both
      // progress values to 0 with one chained assignment.
      connectionPane.ShowMessageBoxes = true;
      progressDialog.Hide();
      statusBar.Value = progressDialog.Value = 0;
      // Cancels the worker and detaches this handler only if a worker exists; otherwise the
      // subscription stays.
      if (lbuw != null)
      {
        lbuw.Cancel();
        progressDialog.Cancelled -= new EventHandler(progressDialog_Cancelled);
      }
    }

    /// <summary>
    /// Swallows key character 20.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void FormMain_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Marks only this one character as handled, so it is not processed further; every other
      // character passes through.
      if (e.KeyChar == (char)20)
      {
        e.Handled = true;
      }
    }

    private void menuButtonItemNoAliveTimeout_Activate(object sender, EventArgs e)
    {
      // Flips the check mark first, and the worker is created with the new state.
      menuButtonItemNoAliveTimeout.Checked = !menuButtonItemNoAliveTimeout.Checked;
      // Each click replaces lastNoAliveTimeoutWorker with a new worker.
      lastNoAliveTimeoutWorker = mManager.GetNoAliveTimeoutWorker(menuButtonItemNoAliveTimeout.Checked);
      lastNoAliveTimeoutWorker.Completed += new EventHandler(lastNoAliveTimeoutWorker_Completed);
      lastNoAliveTimeoutWorker.Failed += new TaskMessageHandler(lastNoAliveTimeoutWorker_Failed);
      lastNoAliveTimeoutWorker.StartWorker();
    }

    /// <summary>
    /// The failure and completion handlers detach the same two handlers and clear the field, so
    /// cleanup is the same whichever event fires.
    /// </summary>
    private void lastNoAliveTimeoutWorker_Failed(object sender, TaskMessageArgs e)
    {
      lastNoAliveTimeoutWorker.Completed -= new EventHandler(lastNoAliveTimeoutWorker_Completed);
      lastNoAliveTimeoutWorker.Failed -= new TaskMessageHandler(lastNoAliveTimeoutWorker_Failed);
      lastNoAliveTimeoutWorker = null;
    }

    /// <summary>
    /// Cleans up exactly as the Failed handler does.
    /// </summary>
    private void lastNoAliveTimeoutWorker_Completed(object sender, EventArgs e)
    {
      lastNoAliveTimeoutWorker.Completed -= new EventHandler(lastNoAliveTimeoutWorker_Completed);
      lastNoAliveTimeoutWorker.Failed -= new TaskMessageHandler(lastNoAliveTimeoutWorker_Failed);
      lastNoAliveTimeoutWorker = null;
    }

    /// <summary>
    /// Forwards the device's live-display flag to HandleLiveMode.
    /// </summary>
    private void liveDisplayEnabledParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
    {
      HandleLiveMode(liveDisplayEnabledParameter.Value);
    }

    /// <summary>
    /// Switches to the results pane when live mode starts and recolors the tree nodes.
    /// </summary>
    /// <param name="on"></param>
    private void HandleLiveMode(bool on)
    {
      // Unless the secret view is checked, turning live mode on moves to the results pane and
      // selects its node in both trees. This is skipped if the current pane is already results or
      // light and camera settings. The tree nodes are recoloured in every case.
      mLiveModeOn = on;

      if (menuButtonItemViewSecret.Checked == false)
      {
        if (on == true)
        {
          if ((currentPane.Text.Equals(UIResources.GetString("ResultsPaneName")) == false) &&
            (currentPane.Text.Equals(UIResources.GetString("LightAndCameraSettingsPaneName")) == false))
          {
            SetCurrentPane((Control)panes[UIResources.GetString("ResultsPaneName")], currentPane.Advanced);
            foreach (TreeNode tn in treeViewAdvanced.Nodes)
            {
              if (tn.Text.Equals(UIResources.GetString("ResultsPaneName")))
              {
                treeViewAdvanced.SelectedNode = tn;
              }
            }
            foreach (TreeNode tn in treeViewBasic.Nodes)
            {
              if (tn.Text.Equals(UIResources.GetString("ResultsPaneName")))
              {
                treeViewBasic.SelectedNode = tn;
              }
            }
          }
        }
      }

      // Gray while live, black otherwise.
      Color newColor = Color.Black;
      if (on == true)
      {
        newColor = Color.Gray;
      }
      ChangeTreeNodeColorForLiveMode(newColor);
    }

    private void menuButtonItemGetDebugLog_Activate(object sender, EventArgs e)
    {
      // Asks the device for its debug log. A null stream means nothing is shown.
      Stream logContent = mManager.TransmitCommand("GET /debug_log.rtf");
      if (logContent != null)
      {
        Debug.print(this, 3, "Length of answer stream: " + logContent.Length);
        // The buffer is sized from the stream's Length and filled by a single Read call. An
        // InvalidOperationException during the read abandons the command silently.
        byte[] stream = new Byte[logContent.Length];
        try
        {
          logContent.Read(stream, 0, (int)logContent.Length);
        }
        catch (System.InvalidOperationException)
        {
          return;
        }
        // Decodes the bytes with the system's default ANSI code page.
        String logContentString = Encoding.Default.GetString(stream, 0, (int)logContent.Length);
        Debug.print(this, 3, "Answer stream content: " + logContentString);
        // Reuses the open dialog, and creates a new one only if none exists or the old one was
        // disposed after closing.
        if ((getDebugLogDialog == null) || (getDebugLogDialog.IsDisposed == true))
        {
          getDebugLogDialog = new Cognex.GalnoRia.DataMan.UI.GetDebugLogDialog();
          getDebugLogDialog.richTextBox1.Text = "";
        }
        // The text is assigned as RTF, so the device's answer must be RTF markup.
        getDebugLogDialog.richTextBox1.Rtf = logContentString;
        getDebugLogDialog.Show();
      }
    }

    private void menuButtonItemDeleteDebugLog_Activate(object sender, EventArgs e)
    {
      // The device's answer to the delete command is ignored.
      mManager.TransmitCommand("DELETE /debug_log.rtf");
    }

    private void rightSandBarDockHelp_VisibleChanged(object sender, EventArgs e)
    {
      // Runs on hide as well as show, so the help bar inside the dock stays visible and reappears
      // with the dock.
      this.containerBarHelp.Visible = true;   // always show if docking visible
    }

    private void rightSandBarDockResults_VisibleChanged(object sender, EventArgs e)
    {
      // Same as for help: the results bar always stays visible within its dock.
      this.containerBarResults.Visible = true;   // always show if docking visible
    }

    #endregion
  }
}
