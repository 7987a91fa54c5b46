/*
 * Handles events raised by the device manager on the main form and switches between the basic,
 * advanced and hidden views. Code reads can be appended to a log in the user's documents folder
 * and are shown in the status bar. Info, message and error notifications go to the setup label,
 * the progress dialog, a load-images result file or a message box, depending on which of these is
 * active. A Ctrl+Alt key combination unlocks hidden menu items, and Ctrl+T sends a serial trigger.
 * The view methods use the toggle menu's text as the record of the current mode: ToggleViewMode
 * switches the mode, while leaving the hidden view applies the same mode again.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using System.Data;

using System.IO;
using System.Security.Cryptography;

using Cognex.GalnoRia.DataMan.Utils;
using Cognex.GalnoRia.DataMan.Data;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.Business;
using Cognex.GalnoRia.DataMan.Business.SetupToolBusinessLayer;
using Cognex.GalnoRia.DataMan.UI.Panes;
using Cognex.GalnoRia.DataMan.UI.Resources;


namespace Cognex.GalnoRia.DataMan.UI
{
	public partial class FormMain : System.Windows.Forms.Form
	{
        #region Methods
        /// <summary>
        /// Runs when a subscribed parameter changes. It evaluates the code quality parameter's Show
        /// and State expressions through the manager, so the code quality button's visibility and
        /// enabled state follow the device settings. It does nothing while that parameter has not
        /// been resolved (null).
        /// </summary>
        private void paramToSubscribe_ValueChanged(Object sender, ParameterValueChangedEventArgs e)
		{
			if((codeQualityModeParameter != null))
			{
				buttonItemCodeQuality.Visible = mManager.EvaluateExpression(codeQualityModeParameter.Show,codeQualityModeParameter);
				buttonItemCodeQuality.Enabled = mManager.EvaluateExpression(codeQualityModeParameter.State,codeQualityModeParameter); 
			}
		}
		#endregion


		#region EventHandler

		/// <summary>
		/// Runs once for each code read result. It first logs the read according to the autosave
		/// menu options, then may bring up the results dock, and records the result. Only reads
		/// with no error update the status bar.
		/// </summary>
		private void mManager_CodeReadArrived(object sender, CodeReadEventArgs e)
		{
            // The log file sits in the user's Personal (documents) folder and is opened in append
            // mode for each read, so entries build up across sessions. Each line is the local time
            // with milliseconds, a space, then the code string, for example "14:03:27.512 ABC123".
            string codesLogPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\codes.log";
            DateTime tspedzial = DateTime.Now;
            string currenttimestamp = tspedzial.ToString("HH:mm:ss.fff");

            // The options are checked as an else-if chain, so "all" takes precedence and a read is
            // written at most once even if several options are checked. "Good read" means
            // GeneralStatus is NoError, and "bad read" means any other status.
            if (menuButtonItemAutosaveCodesAll.Checked == true)
            {

                StreamWriter w = new StreamWriter(codesLogPath, true);
                w.WriteLine(currenttimestamp + " " + e.Result.CodeString);
                w.Close();
            }
            else if ((menuButtonItemAutosaveCodesGoodRead.Checked == true) && (e.Result.GeneralStatus == DataManResultAvailability.NoError))
            {
                StreamWriter w = new StreamWriter(codesLogPath, true);
                w.WriteLine(currenttimestamp + " " + e.Result.CodeString);
                w.Close();
            }
            else if ((menuButtonItemAutosaveCodesBadRead.Checked == true) && (e.Result.GeneralStatus != DataManResultAvailability.NoError))
            {
                StreamWriter w = new StreamWriter(codesLogPath, true);
                w.WriteLine(currenttimestamp + " " + e.Result.CodeString);
                w.Close();
            }

            // If any DoD UID, ISO, pattern match, match string or code quality option is active
            // for 1D, DataMatrix or QR, the read carries result details worth showing. A null
            // parameter counts as off.
            if ((dodUid1DParameter != null && dodUid1DParameter.Value) ||
            (dodUidDMParameter != null && dodUidDMParameter.Value) ||
            (dodUidQRParameter != null && dodUidQRParameter.Value) ||
            (iso1DParameter != null && iso1DParameter.Value) ||
            (isoDMParameter != null && isoDMParameter.Value) ||
            (isoQRParameter != null && isoQRParameter.Value) ||
            (paternMatch1DParameter != null && paternMatch1DParameter.Value) ||
            (paternMatchDMParameter != null && paternMatchDMParameter.Value) ||
            (paternMatchQRParameter != null && paternMatchQRParameter.Value) ||
            (matchStringValidation1DParameter != null && matchStringValidation1DParameter.Value) ||
            (matchStringValidationDMParameter != null && matchStringValidationDMParameter.Value) ||
            (matchStringValidationQRParameter != null && matchStringValidationQRParameter.Value) ||
            (codeQualityModeParameter != null && codeQualityModeParameter.Value))
            {
                // The results dock is only forced open while the Results pane is current and the
                // results bar is hidden. The help dock's visibility is saved first so that it can
                // be restored later, because the help dock is hidden to make room.
                if (currentPane.MenuItemName.Equals(UIResources.GetString("ResultsPaneName")))
                {
                    if (!containerBarResults.Visible)
                    {
                        helpCurrentlyOpen = containerBarHelp.Visible;
                        rightSandBarDockResults.Show();
                        rightSandBarDockHelp.Hide();
                        menuButtonItemRAResults.Enabled = true;
                    }
                }
            }

            // Recorded for every read, good or bad, before the error check below. This keeps the
            // image loading loop informed even about failed reads.
            lastGoodBadCodeReadResult = e.Result;
            codeArrivedForContinuingLoadImages = true;

            // Failed reads stop here, so lastCodeReadResult and the status bar only ever reflect
            // successful reads.
            if (e.Result.GeneralStatus != DataManResultAvailability.NoError)
                return;
			try
			{
				lastCodeReadResult = e.Result;
                statusBarPanelArrival.Text = UIResources.GetString("StatusBarHeadingTimeStamp") + " " + lastCodeReadResult.TimeStamp.ToLongTimeString();
                mCodeStringOrig = UIResources.GetString("StatusBarHeadingReadCode") + " " + lastCodeReadResult.CodeString;
				// The full code string goes into the tooltip. The resize handler is then called by
				// hand so that the status bar panels are laid out again for the new text.
				toolTip1.SetToolTip(statusBar,mCodeStringOrig);
				statusBar_Resize(this,EventArgs.Empty);
			}
			catch(Exception ex)
			{	
				// Any failure while updating the status bar is only written to the debug log, so a
				// bad result never interrupts event delivery.
				Debug.print(this,3,ex);
			}		
		}

		/// <summary>
		/// Turns the device's info notification into the name shown in the setup panel of the
		/// status bar.
		/// </summary>
		private void mManager_InfoArrived(object sender, HttpPutCodeResult e)
		{
			lastInfoTxt = e.Content;

			// detect, whether setups are still constructing (e. g. startup > no connection and so)
			if ((mManager.SetupContainer == null) || (mManager.SetupContainer.MainSetup == null) || (mManager.SetupContainer.AdditionalSetups == null))
			{
				// While the main or additional setups are still being built, the content is parked
				// in waitingInfoTxt and nothing else happens. Setting waitingInfoTxt to null
				// afterwards marks that no info is pending.
				waitingInfoTxt = e.Content;
				return; // DO NOT DO ANYTHING IF SETUPS ARE STILL CREATING !!
			}
			waitingInfoTxt = null;

            // A missing /Info/BaseVersion entry selects the legacy scheme, where the content is a
            // setup index. Otherwise the content is a name or resource key.
            if (mManager.SetupContainer.MainSetup.ContentDataObjects["/Info/BaseVersion"] == null)
            {
                if (e.Content == "0") // legacy firmware behaviour
                {
                    //if info = 0 -> setup.xml
                    if (mManager.SetupContainer.MainSetup.NameTranslated != null)
                        statusBarPanelSetup.Text = mManager.SetupContainer.MainSetup.NameTranslated;
                    else
                        statusBarPanelSetup.Text = UIResources.GetString("MainSetupName");
                }
                else
                {
                    try
                    {
                        // A content such as "2" picks AdditionalSetups[2]. A missing entry is
                        // logged and leaves the label unchanged.
                        if (mManager.SetupContainer.AdditionalSetups[Int32.Parse(e.Content)] == null)
                        {
                            Debug.print(this, 3, e.Content);
                            return;
                        }
                        else
                        {//if info = 1..n -> setup_1..n.xml
                            if (mManager.SetupContainer.AdditionalSetups[Int32.Parse(e.Content)].NameTranslated != null)
                            {// remote name
                                statusBarPanelSetup.Text = mManager.SetupContainer.AdditionalSetups[Int32.Parse(e.Content)].NameTranslated;
                            }
                            else
                            { // no remote name defined in file
                                // Without a translated name, the label is the DefaultSetupName
                                // resource followed by the raw index text.
                                statusBarPanelSetup.Text = UIResources.GetString("DefaultSetupName") + e.Content;
                            }
                        }
                    }
                    catch (Exception) // parse exception - I don't know anything about the content!
                    {
                        // Non-numeric content, or any other failure while looking up the setup,
                        // lands here. The label then keeps its previous text.
                        Debug.print(this, 3, "mManager_infoarrived info wasn't good");
                    }
                }
            }
            else // new firmware behaviour
            {
                if (e.Content == null)
                {
                    return;
                }

                // Select only alphanumeric characters and concatenate them
                string content = e.Content;
                // The pattern also matches empty strings, but these add nothing, so the key is
                // just the alphanumeric characters in order. For example, "Setup 1-A" becomes
                // "Setup1A".
                System.Text.RegularExpressions.Regex rgx = new System.Text.RegularExpressions.Regex("[A-Za-z0-9]*");
                System.Text.RegularExpressions.MatchCollection matchResult = rgx.Matches(content);
                string resourceKey = "";
                for (int i = 0; i < matchResult.Count; i++)
                {
                    resourceKey += matchResult[i].Value;
                }

                // Try to get a translation but if not then just use original content
                string translation;
                try
                {
                    // A missing resource can either throw or return null. Both cases fall back to
                    // the untranslated content.
                    translation = UIResources.GetString(resourceKey);
                }
                catch (Exception)
                {
                    translation = null;
                }
                if (translation == null)
                {
                    translation = content;
                }
                statusBarPanelSetup.Text = translation;

            }  
		}


        /// <summary>
        /// Sends a device message to the first target that applies: the progress dialog's message
        /// list, then the load-images result file, and otherwise a modal information box. Nothing
        /// happens once the setup container is gone.
        /// </summary>
        private void mManager_MessageArrived(object sender, HttpPutCodeResult e)
        {
            if ((mManager.SetupContainer == null) ) // protection on disconnect
                return;
            
            if(progressDialog.Visible)
            {
                // Each message goes on its own line, so a long operation shows its whole history
                // in the dialog.
                progressDialog.LabelMessages.Text += e.Content + "\n";
                return;
            }
            if (loadImagesRunning)
			{
                StreamWriter w = null;
                try
                {
                    // Messages are appended to load_images_result.txt in the user's documents
                    // folder so that a batch image load is not halted by dialogs. Write failures
                    // are ignored, and the finally block closes the writer whenever it was opened.
                    w = new System.IO.StreamWriter(System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + System.IO.Path.DirectorySeparatorChar + "load_images_result.txt", true);
			        w.WriteLine(e.Content);
                }
                catch (Exception)
                {                
                }finally {
                    if (w != null)
                        w.Close();
                }
			}
			else
			{
				MessageBox.Show(this,e.Content,UIResources.GetString("MessageBoxMessageCaption"),MessageBoxButtons.OK,MessageBoxIcon.Information);
            }
        }

        private void mManager_ErrorArrived(object sender, HttpPutCodeResult e)
        {
			// Set before anything else so that the image retrieval loop can see an error happened
			// even when no dialog is shown.
			mErrorArrivedDuringVsBmpDownload = true; // For continuing retrieving vs-images after upload err and so on...

			if (loadImagesRunning)
			{
                StreamWriter w = null;
                try
                {
                    w = new System.IO.StreamWriter(System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + System.IO.Path.DirectorySeparatorChar + "load_images_result.txt", true);
			        w.WriteLine(e.Content);
                }
                catch (Exception)
                {
                }finally {
                    if (w != null)
                        w.Close();
                }
			}
			else
			{
                // Unlike messages, errors still go to the file or to a box when the progress
                // dialog is open. The dialog is handled afterwards.
                MessageBox.Show(this,e.Content,UIResources.GetString("MessageBoxErrorCaption"),MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
            if (progressDialog.Visible)
            {
                progressDialog.Hide();
                // An error closes the progress dialog and zeroes both progress bars. A running
                // firmware update worker is cancelled and its cancel handler is detached, so
                // closing the dialog later does not cancel it again.
                progressDialog.Value = statusBar.Value = 0;

                if (lastFirmwareUpdateWorker != null)
                {
                    lastFirmwareUpdateWorker.Cancel();
                    progressDialog.Cancelled -= new EventHandler(firmwareUpdateWorker_Canceled);
                }
            }
        }
		
		/// <summary>
		/// Shows the wait cursor while the manager reports busy and the default cursor otherwise.
		/// It is ignored when no setup container exists.
		/// </summary>
		private void mManager_BusyChanged(object sender, System.EventArgs e)
		{
			if((mManager.SetupContainer == null))
				return;
			if(mManager.Busy)
			{
				this.Cursor = Cursors.WaitCursor;
			}
			else
			{
				this.Cursor = Cursors.Default;
			}
		}



		private void mManager_ConnectionLost(object sender, System.EventArgs e)
		{
			// During an operation that has not finished, losing the connection just hides the
			// progress dialog without cancelling it. The dialog stays visible only when a firmware
			// update or feature key upload has completed, where a reconnect is expected.
			if( ( ! firmwareUpdateCompleted ) && ( ! featurekeyUploadCompleted ) && progressDialog.Visible )
				progressDialog.Hide();																						// only hide - not cancel

			if(progressDialog.Visible)
			{
				// From here on the dialog is still visible, so the connection pane's message boxes
				// are switched off while the connection is re-established.
				connectionPane.ShowMessageBoxes=false; // prevent a flood of message boxes while the connection is being re-established

				// wait for 5 secs to give the connection the possibility to be built up again
				for(int i=0; i<50; i++)
				{
					// 50 passes of 100 ms give about 5 seconds. DoEvents keeps the form
					// responsive, and lets the connection pane react, while this handler blocks.
					System.Threading.Thread.Sleep(100);
					Application.DoEvents();
				}
				if(connectionPane.IsDisconnected())
				{
					// The reconnect notice is appended only if it is not already the last line, so
					// repeated losses do not stack duplicates. A connection is then requested.
					if(!(progressDialog.LabelMessages.Text.EndsWith(UIResources.GetString("ProgressBarReconnectMessage") + "\n")))
						progressDialog.LabelMessages.Text += UIResources.GetString("ProgressBarReconnectMessage") + "\n";
					OnConnectionWanted(EventArgs.Empty);
				}
				progressDialog.ButtonCancel.Enabled = true;
				// The cancel button is relabelled as a close button, so the user can dismiss the
				// finished operation.
				progressDialog.ButtonCancel.Text = UIResources.GetString("ProgressDialogCancelButtonCloseText");
			}
			else
			{
				Debug.print(this, 3, "LOST CONNECTION DISPLAYS MB");
				// mSuspend silences the lost-connection box. The box text depends on whether
				// unsaved parameter changes existed.
				if(!mSuspend)
				{
					if (mManager.AnyParameterChanges)
					{
						MessageBox.Show(this,UIResources.GetString("ConnectionLostAndParameterChangesPresentText"),UIResources.GetString("ConnectionLostCaption"),MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					else
					{                                                    
						MessageBox.Show(this,UIResources.GetString("ConnectionLostText"),UIResources.GetString("ConnectionLostCaption"),MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
				}
			}
			// The change flag is cleared only when not suspended. The hidden advanced pane and the
			// results pane then drop their manager reference in every case.
			if(!mSuspend)
				mManager.AnyParameterChanges=false;
			((AdvancedPane)viewModes[UIResources.GetString("MenuButtonItemViewSecret")]).Manager = null;
			raResultsPane.Manager = null;
        }  
        #endregion  
		

        #region Handle VisualStyle       
        private void buttonItemViewSecret_Activate(object sender, System.EventArgs e)
		{
            SecretViewMode();
		}
        private void menuButtonItemViewSecret_Activate(object sender, System.EventArgs e)
		{
			SecretViewMode();
		}

        /// <summary>
        /// Ctrl+Alt plus the key parsed from mDevModeKey toggles access to the hidden menus. If the
        /// string cannot be converted, the key defaults to G.
        /// </summary>
        private void FormMain_KeyDown(object sender, KeyEventArgs e)
		{
			// [CTRL] - [ALT] - [G] or other key combination to switch into hidden "Expert mode" - passkey asked

            System.Windows.Forms.Keys current;
            try
			{
				System.Windows.Forms.KeysConverter kc = new KeysConverter();
				current = (Keys) kc.ConvertFrom(mDevModeKey);
			}
			catch (Exception)
			{
				current = System.Windows.Forms.Keys.G;
			}
			if (e.KeyCode.Equals(current) && e.Control && e.Alt )
			{
				SwitchPaneAccessMethod();
			}
			// trigger key (serial only)
            if ((e.KeyCode.Equals(Keys.T)) && e.Control && !mProcessMonitorOn) 
			{
				if (!currentTriggerState)
					currentPane.Focus();
				// Serial trigger request. Focus first moves to the current pane when the trigger
				// is off, and marking the key handled stops the T from reaching the focused
				// control.
				Trigger(true); // => toggle
				e.Handled = true; // to prevent this keypress to be written to the box that has focus
			}
            
		}



		/// <summary>
		/// Switches between showing and hiding the hidden menu items and commands. viewMenuMode
		/// true means they are hidden.
		/// </summary>
		private void SwitchPaneAccessMethod()
		{
			bool hacky = false;
			if(viewMenuMode)
			{
				// With a connected device (DeviceInfo present) the items unlock without a
				// password. If the form is not initialised yet, needToAddBeta is set instead of
				// enabling the commands directly.
				if ((mManager != null) && (mManager.SetupContainer != null) && (mManager.SetupContainer.DeviceInfo != null) )
				{
					// no hack, device connected
					hacky = true;
					if (mInitialized)
					{
						menuButtonItemTriggerOn.Enabled = menuButtonItemTriggerOff.Enabled = menuButtonItemGetAll.Enabled =
							menuButtonItemLoadImage.Enabled = menuButtonItemGetAndSaveImage.Enabled = menuButtonItemGetDebugLog.Enabled = true;
					}
					else
						needToAddBeta = true;
				}

				if(!hacky)
				{
					// With no device connected, a password dialog is shown. Cancel aborts
					// silently, and a password rejected by mManager.Check shows a message and
					// leaves everything hidden.
					PasswordDialog passwordDialog = new PasswordDialog();
					passwordDialog.LabelPassword = UIResources.GetString("lblPasswordDialogPassword");
					System.Windows.Forms.DialogResult r = passwordDialog.ShowDialog(this);
					if (r == DialogResult.Cancel)
						return;
					if(mManager.Check(passwordDialog.Password))
					{
						hacky = true;
						if (mInitialized)
						{
							menuButtonItemTriggerOn.Enabled = menuButtonItemTriggerOff.Enabled = menuButtonItemGetAll.Enabled =
								menuButtonItemLoadImage.Enabled = menuButtonItemGetAndSaveImage.Enabled = menuButtonItemGetDebugLog.Enabled = true;
						}
						else
							needToAddBeta = true;
					}
					else
					{
						MessageBox.Show(this, UIResources.GetString("WrongPasswd"));
						this.Focus();
						return;
					}
				}
                        // Reached only after access was granted. It shows the hidden menu entries
                        // and lets the connection and data formatting panes add their hidden
                        // controls.
                        menuButtonItemViewSecret.Visible = true;
						buttonItemViewSecret.Visible= true;
						buttonItemZoomNone.Visible = true;
						menuBarItemCognex.Visible = true;
						connectionPane.AddSecret();
						if(panes.Contains(UIResources.GetString("DataFormattingPaneName")))
							((DataFormattingPane)panes[UIResources.GetString("DataFormattingPaneName")]).AddSecret();
						viewMenuMode = false;
			}
			else // if the menu is active and the shortcut ist pressed, the menu will be hidden 
			{
				string currentsettings;
				// If the hidden view is currently shown, it is left first. The current basic or
				// advanced mode is applied again (the text names the opposite mode, so "Basic"
				// means advanced is active), and the docks, help and task bar are restored.
				if(menuButtonItemViewSecret.Checked)
				{
					// re-show the dock if it was hidden before
					if(!leftSandBarDock.Visible)
						leftSandBarDock.Show();

					// update this menu --> will be necessary after showing the view menu
					currentViewMode = 0;
					currentsettings =  menuButtonItemViewToggle.Text;
					if ( currentsettings.Equals(UIResources.GetString("MenuButtonItemViewBasic")) )
					{
						currentViewMode = 1;						
					}
					if ( currentsettings.Equals(UIResources.GetString("MenuButtonItemViewAdvanced")) )
					{
						currentViewMode = 2;						
					}
					switch (currentViewMode) 
					{
						case 1: SetAdvancedView(); break;
						case 2: SetBasicView(); break;
						default:
							Debug.print(this,5,"Unknown view mode in ToggleViewMode()"); throw new InvalidExpressionException("Unknown view mode in ToggleViewMode()"); 
					}

					// restore the Help Page if one was open before
					menuButtonItemHelp.Enabled = true;
					if(helpCurrentlyOpen)
						rightSandBarDockHelp.Show();
					else
						rightSandBarDockHelp.Hide();
					// restore the Container Bar if one was visible before
					containerBarBasicView.Visible = tasksCurrentlyOpen; 

                    // hide Secret
					menuButtonItemViewSecret.Checked = false;
					buttonItemViewSecret.Checked = false;
					menuButtonItemViewToggle.Enabled = true;
					buttonItemViewToggle.Enabled = true;
				}
                // Visibility stuff
				menuButtonItemViewSecret.Visible = false;
				buttonItemViewSecret.Visible= false;                
				buttonItemZoomNone.Visible = false;
				menuBarItemCognex.Visible = false;
				// The connection pane keeps its hidden controls when mShowConnect is set. All
				// hidden commands are disabled again at the end.
				if (!mShowConnect)
					connectionPane.RemoveSecret();
				if(panes.Contains(UIResources.GetString("DataFormattingPaneName")))
					((DataFormattingPane)panes[UIResources.GetString("DataFormattingPaneName")]).RemoveSecret();
				viewMenuMode = true;	

                // secret commands
				menuButtonItemTriggerOn.Enabled = menuButtonItemTriggerOff.Enabled = menuButtonItemGetAll.Enabled = 
					menuButtonItemLoadImage.Enabled = menuButtonItemGetAndSaveImage.Enabled = menuButtonItemGetDebugLog.Enabled = false;
			}
		}


		
	
		/// <summary>
		/// Enters or leaves the hidden view, using the checked state of the menu item as the
		/// current state.
		/// </summary>
		private void SecretViewMode()
		{
            if(menuButtonItemViewSecret.Checked)
			{
				// possibility to toggle basic/advanced is now being added again
				menuButtonItemViewToggle.Enabled = true;
				buttonItemViewToggle.Enabled = true;
				menuButtonItemViewSecret.Checked = false;
				buttonItemViewSecret.Checked = false;
				
				// re-show the dock if it was hidden before
				leftSandBarDock.Show();
				// restore the Help Page if one was open before
				rightSandBarDockHelp.Show();
				menuButtonItemHelp.Enabled = true;
				if(helpCurrentlyOpen)
					rightSandBarDockHelp.Show();
				else
					rightSandBarDockHelp.Hide();
				// restore the Container Bar if one was visible before
				containerBarBasicView.Visible = tasksCurrentlyOpen; 

				// update this menu --> will be necessary after showing the view menu
				currentViewMode = 0;
				// The toggle text names the mode that the toggle would switch to. So "Basic" maps
				// to 1 and re-applies SetAdvancedView, and "Advanced" maps to 2 and re-applies
				// SetBasicView. Any other text throws.
				string currentsettings =  menuButtonItemViewToggle.Text;
				if ( currentsettings.Equals(UIResources.GetString("MenuButtonItemViewBasic")) )
				{
					currentViewMode = 1;						
				}
				if ( currentsettings.Equals(UIResources.GetString("MenuButtonItemViewAdvanced")) )
				{
					currentViewMode = 2;						
				}
				switch (currentViewMode) 
				{
					case 1: SetAdvancedView(); break;
					case 2: SetBasicView(); break;
					default:
						Debug.print(this,5,"Unknown view mode in ToggleViewMode()"); throw new InvalidExpressionException("Unknown view mode in ToggleViewMode()"); 
				}
				return;
			}

			// Entering the hidden view hides every pane and every pane dialog, then records the
			// help and task bar visibility for later restoring.
			foreach(PaneBase pane in panes.Values)
			{
				pane.Visible = false;
				if (pane.Dialogs != null)
					foreach(PaneDialogBase dialog in pane.Dialogs.Values)
					{
						dialog.Visible = false;
					}
			}
			//hide left and right Panes
                if (!containerBarResults.Visible)
                {
                    helpCurrentlyOpen = containerBarHelp.Visible;
                }
			rightSandBarDockHelp.Hide();
			menuButtonItemHelp.Enabled = false; // now deactivated	
			menuButtonItemViewToggle.Enabled = false;
			buttonItemViewToggle.Enabled = false;
			menuButtonItemViewSecret.Checked = true;
			buttonItemViewSecret.Checked = true;
            // Besides hiding the docks, it disables the help and view toggle, checks both
            // hidden-view buttons and shows only the hidden pane.
            tasksCurrentlyOpen = containerBarBasicView.Visible;
			containerBarBasicView.Visible = false;
			rightSandBarDockResults.Hide();
			leftSandBarDock.Hide();
            ((viewModes[UIResources.GetString("MenuButtonItemViewSecret")]) as PaneBase).Visible = true;

		}
		
		
		private void buttonItemViewToggle_Activate(object sender, System.EventArgs e)
		{
			ToggleViewMode();
		}

		private void menuButtonItemViewAdvanced_Activate(object sender, System.EventArgs e)
		{
			ToggleViewMode();
		}



		// TOGGLE VIEW MODE (ADVANCED - BASIC)
		private void ToggleViewMode()
		{
			// update local state information because this is ONLY used in the next statement
			currentViewMode = 0; // error
			// Same mapping as in the hidden view, but here the mode is switched: "Basic" (1) calls
			// SetBasicView and "Advanced" (2) calls SetAdvancedView. Any other text throws
			// InvalidExpressionException.
			string currentsettings =  menuButtonItemViewToggle.Text;
			if ( currentsettings.Equals(UIResources.GetString("MenuButtonItemViewBasic")) )
			{
				currentViewMode = 1;						
			}
			if ( currentsettings.Equals(UIResources.GetString("MenuButtonItemViewAdvanced")) )
			{
				currentViewMode = 2;						
			}
			switch (currentViewMode) 
			{
				case 2: SetAdvancedView(); break;
				case 1: SetBasicView(); break;
				default:
					Debug.print(this,5,"Unknown view mode in ToggleViewMode()"); throw new InvalidExpressionException("Unknown view mode in ToggleViewMode()"); 
			}
		}



		/// <summary>
		/// Shows the advanced tree and panel and hides the basic and hidden panels. The toggle text
		/// becomes "Basic", which is how the other methods read the current mode.
		/// </summary>
		private void SetAdvancedView()
		{
			// remove TreeSelectionEvents that would cause a trigger
			this.treeViewBasic.BeforeSelect -= new TreeViewCancelEventHandler(this.treeViewBasic_BeforeSelect);   
			// The BeforeSelect handlers are detached so that the programmatic node selection below
			// does not run them. They are attached again at the end, and each detach pairs with
			// one attach so handlers are not duplicated.
			this.treeViewAdvanced.BeforeSelect -= new TreeViewCancelEventHandler(this.treeViewAdvanced_BeforeSelect);
		
			//Make the change of panes, that is the presentation of them, begin in the mode that is needed to display them
			System.Windows.Forms.Control startupPane;
			try
			{
				startupPane = currentPane;
			}
			catch (System.NullReferenceException)
			{
                startupPane = connectionPane;
			}
			//If alt g "hack" has been used, this might not be true this way ...
            if (panesInitialised){
                // The current pane is only redrawn for the advanced mode (true) once the panes
                // have been initialised. Before that point only the menus and panels change.
                SetCurrentPane(startupPane, true);}


			menuButtonItemViewToggle.Text = UIResources.GetString("MenuButtonItemViewBasic");

			// Apply the icons for advanced mode
			buttonItemViewToggle.Icon = buttonItemBasic.Icon;
			menuButtonItemViewToggle.Icon = buttonItemBasic.Icon; // same icon for both

			((Panel)viewModes[UIResources.GetString("MenuButtonItemViewAdvanced")]).Visible = true;
			((Panel)viewModes[UIResources.GetString("MenuButtonItemViewBasic")]).Visible = false;
			((PaneBase)viewModes[UIResources.GetString("MenuButtonItemViewSecret")]).Visible = false;

			containerBarBasicView.SelectedClientPanel.Text = UIResources.GetString("MenuButtonItemViewAdvanced");

			treeViewAdvanced.Focus();
			// Only top-level nodes are compared with the current pane's menu name. Without a
			// break, the last match wins.
			foreach (TreeNode node in treeViewAdvanced.Nodes)
			{
				if (node.Text == currentPane.MenuItemName)
				{
					treeViewAdvanced.SelectedNode = node;
					// no break here because the closed node will be found twice
				}
			}
		
			// re-attach the selection events
			this.treeViewBasic.BeforeSelect += new TreeViewCancelEventHandler(this.treeViewBasic_BeforeSelect);
			this.treeViewAdvanced.BeforeSelect += new TreeViewCancelEventHandler(this.treeViewAdvanced_BeforeSelect);   
		}
		
		
		
		/// <summary>
		/// Mirror of SetAdvancedView for the basic tree. It passes false to SetCurrentPane and sets
		/// the toggle text to "Advanced".
		/// </summary>
		private void SetBasicView()
		{
			// remove TreeSelectionEvents that would cause a trigger
			this.treeViewBasic.BeforeSelect -= new TreeViewCancelEventHandler(this.treeViewBasic_BeforeSelect);   
			this.treeViewAdvanced.BeforeSelect -= new TreeViewCancelEventHandler(this.treeViewAdvanced_BeforeSelect);
		
			//Make the change of panes, that is the presentation of them, begin in the mode that is needed to display them
			System.Windows.Forms.Control startupPane;
			try
			{
				startupPane = currentPane;
			}
			catch (System.NullReferenceException)
			{
				startupPane = connectionPane; 
			}
			//If alt g "hack" has been used, this might not be true this way ...
			if (panesInitialised)
				SetCurrentPane(startupPane, false);
		

			menuButtonItemViewToggle.Text = UIResources.GetString("MenuButtonItemViewAdvanced");

            // Apply the icons for basic mode
			buttonItemViewToggle.Icon = buttonItemAdvanced.Icon;
			menuButtonItemViewToggle.Icon = buttonItemAdvanced.Icon; // same icon for both
			
			((Panel)viewModes[UIResources.GetString("MenuButtonItemViewBasic")]).Visible = true;
			((Panel)viewModes[UIResources.GetString("MenuButtonItemViewAdvanced")]).Visible = false;
			((PaneBase)viewModes[UIResources.GetString("MenuButtonItemViewSecret")]).Visible = false;

			// The container bar gets focus before its panel title is set, then focus moves on to
			// the basic tree for the node selection.
			containerBarBasicView.Focus();
			containerBarBasicView.SelectedClientPanel.Text=UIResources.GetString("MenuButtonItemViewBasic");
			treeViewBasic.Focus();
			foreach (TreeNode node in treeViewBasic.Nodes)
			{
				if (node.Text == currentPane.MenuItemName)
				{
					treeViewBasic.SelectedNode = node;
					// no break here because the closed node will be found twice
				}
			}
		
			// re-attach the selection events
			this.treeViewBasic.BeforeSelect += new TreeViewCancelEventHandler(this.treeViewBasic_BeforeSelect);   
			this.treeViewAdvanced.BeforeSelect += new TreeViewCancelEventHandler(this.treeViewAdvanced_BeforeSelect);   
		}
		#endregion


        #region Trigger
        // TRIGGER (for trigger mode EXTERNAL - SERIAL !!)----------------
        private void Trigger(bool on)
        {
            // Nothing happens when the requested state equals the current one. Otherwise a serial
            // trigger worker is started for On or Off.
            if (on == currentTriggerState) return;
            TriggerState t;

            if (on)
                t = TriggerState.On;
            else
                t = TriggerState.Off;

            if ((mManager != null) && mManager.Connected)
            {
                mManager.GetSerialTriggerWorker(t).StartWorker();

                // The state is updated only when a connected manager started the worker, so a
                // request made while disconnected leaves currentTriggerState unchanged and can be
                // tried again.
                currentTriggerState = on;
            }
        }
        #endregion
	}
}
