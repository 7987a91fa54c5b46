/*
 * Implements the main window's menu and toolbar commands against the connected device manager,
 * mManager, and the UI updates for the background workers those commands start. Most commands do
 * nothing unless mManager exists and is connected. Each command gets a worker from mManager,
 * attaches this form's progress, completion and failure handlers, and starts it. Long uploads also
 * show a modal progress dialog that those handlers fill in and close. Folder fields such as
 * mCurFirmwareFolder, mCurImageFolder and mCurConfigFoler remember the last folder used, so each
 * file dialog reopens where the user left off.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using TD.SandBar;
using Cognex.GalnoRia.DataMan.Business;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.Utils;
using Cognex.GalnoRia.DataMan.UI.Panes;
using Cognex.GalnoRia.DataMan.UI.Resources;
using System.IO;
using System.Threading;


namespace Cognex.GalnoRia.DataMan.UI
{
	public partial class FormMain: System.Windows.Forms.Form , IOleClientSite, IDocHostUIHandler, IOleDocumentSite, IDocHostShowUI
	{
		/// <summary>
		/// Sends a serial trigger on or off as a worker; without a live connection the call does
		/// nothing.
		/// </summary>
		private void TriggerF( bool on )
		{
			TriggerState triggerState;
			if( on )
				triggerState = TriggerState.On;
			else
                triggerState = TriggerState.Off;

            if( mManager != null && mManager.Connected )
                mManager.GetSerialTriggerWorker( triggerState ).StartWorker();
		}

        #region Control Event Handlers

        /// <summary>
        /// Lets the user pick a firmware file and runs the firmware update worker behind the modal
        /// progressDialog, whose handlers below update or close it.
        /// </summary>
        private void menuButtonItemFirmwareUpdate_Activate( object sender, System.EventArgs e )
		{
			if( mManager != null && mManager.Connected )
			{
				// Unapplied parameter edits are offered for apply first: Yes applies them and
				// blocks until the apply worker finishes, No goes on without applying, and Cancel
				// aborts the whole update.
				if( mManager.AnyParameterChanges )
				{
					DialogResult		result;
					ManagerBase.ApplyWorker			applyWorker;

					result = MessageBox.Show( this, UIResources.GetString( "MessageBoxApplySettings" ), UIResources.GetString( "MessageBoxApplySettingsCaption" ), MessageBoxButtons.YesNoCancel );
					if( result == DialogResult.Yes )
					{
						applyWorker = mManager.GetApplyWorker();
						applyWorker.StartWorker();
						applyWorker.WaitForFinish();
					}
					else if( result == DialogResult.Cancel )
					{
						return;
					}				
				}

				// Filter index 2 preselects the "*.bin.gz" entry, because index 1 is the all-files
				// entry.
				OpenFileDialog		openFileDialog = new OpenFileDialog();

				openFileDialog.Filter = UIResources.GetString( "FileDialogAllFiles" ) + "|*.*|" + UIResources.GetString( "FileDialogFirmwareBinGz" ) + "|*.bin.gz";
				openFileDialog.FilterIndex = 2;
				
				// Builds the default firmware folder as common program files, then the branded
				// subfolder if one is set or else the resource subfolder, then "Firmware".
				string folder = Environment.GetFolderPath( Environment.SpecialFolder.CommonProgramFiles ) + Path.DirectorySeparatorChar;

				string msg = CompanySpecificResources.ProgramFilesSubFolder;
				if( msg != null ) 
					folder += msg;
				else
					folder += UIResources.GetString( "ProgramFilesSubFolder" );

				folder += Path.DirectorySeparatorChar + "Firmware";

				

                // Device type and ID are read from the setup's info entries so the dialog can
                // start in a per-model subfolder of the firmware folder.
                Cognex.GalnoRia.DataMan.DataObjects.Parameters.DisplayParameter devType = (Cognex.GalnoRia.DataMan.DataObjects.Parameters.DisplayParameter)mManager.SetupContainer.MainSetup.ContentDataObjects["/Info/Device"];
				Cognex.GalnoRia.DataMan.DataObjects.Parameters.DisplayParameter devIdParam = (Cognex.GalnoRia.DataMan.DataObjects.Parameters.DisplayParameter)mManager.SetupContainer.MainSetup.ContentDataObjects["/Info/DeviceID"];
				// This branch needs both parameters. If only the ID is present and the type is
				// missing, neither branch runs and the base folder is kept.
				if( (devIdParam != null) && (devType != null ))
				{
					string devName = devType.Value;
					// Int32.Parse expects the ID parameter's value to be a plain integer string.
					int devId = Int32.Parse(devIdParam.Value);
					// Folds the listed model names into one family name. For example, "DM7550"
					// becomes "DM7500" and then "DM7500 Series", so the subfolder searched is
					// "Firmware\DM7500 Series".
					if ((devName.Equals("DM7550")) || (devName.Equals("DM7500LR")) || (devName.Equals("DM7550LR"))) {
						devName = "DM7500";
					}
					if ((devName.Equals("6320")) || (devName.Equals("6300ILR")) || (devName.Equals("6320ILR"))) {
						devName = "6300";
					}
					devName = devName + " Series";
					if ((devId == 14)) //DM100
					{
						devName = "DM100";
					}
					// The subfolder is used only if it exists on disk, so a missing model folder
					// falls back to the base firmware folder.
					if (Directory.Exists(folder + Path.DirectorySeparatorChar + devName)) 
					{
						folder = folder + Path.DirectorySeparatorChar + devName;
					}
				}
				else if( devType != null )
				{
					string devName = devType.Value;
					if ((devName.Equals("DM7550")) || (devName.Equals("DM7500LR")) || (devName.Equals("DM7550LR"))) {
						devName = "DM7500";
					}
					if ((devName.Equals("6320")) || (devName.Equals("6300ILR")) || (devName.Equals("6320ILR"))) {
						devName = "6300";
					}
					devName = devName + " Series";
					if (Directory.Exists(folder + Path.DirectorySeparatorChar + devName)) 
					{
						folder = folder + Path.DirectorySeparatorChar + devName;
					}
				}
                Debug.print( this, 3, folder);
				// Until one file has been picked, the computed device folder is used. After that
				// the flag is false and the last folder the user chose wins.
				if( openupdatefirmwaredialogonlyoncestartingwithcorrectfirmwarefolder )
                    openFileDialog.InitialDirectory = folder;
				else
					openFileDialog.InitialDirectory = mCurFirmwareFolder;

				if( openFileDialog.ShowDialog( this ) == DialogResult.OK )
				{
					// These fields are set only after OK, so cancelling the file dialog keeps the
					// computed starting folder for the next attempt.
					openupdatefirmwaredialogonlyoncestartingwithcorrectfirmwarefolder = false;
					mCurFirmwareFolder = Path.GetDirectoryName( openFileDialog.FileName );
					firmwareUpdateCompleted = false;
					ManagerBase.FirmwareUpdateWorker firmwareUpdateWorker = mManager.GetFirmwareUpdateWorker( openFileDialog.FileName );
					// The worker is kept in lastFirmwareUpdateWorker so the Cancel button handler
					// can stop it later.
					lastFirmwareUpdateWorker = firmwareUpdateWorker;
					firmwareUpdateWorker.ProgressChanged += new Cognex.GalnoRia.DataMan.DataObjects.ProgressReportHandler( this.firmwareUpdateWorker_ProgressChanged );
					firmwareUpdateWorker.Completed += new EventHandler( this.firmwareUpdateWorker_Completed );
					firmwareUpdateWorker.Failed += new Cognex.GalnoRia.DataMan.DataObjects.TaskMessageHandler( this.firmwareUpdateWorker_Failed );
                    this.progressDialog.Cancelled += new EventHandler( this.firmwareUpdateWorker_Canceled );

					progressDialog.Text = UIResources.GetString( "ProgressDialogCaption" );
					progressDialog.LabelFilename.Text = UIResources.GetString( "ProgressDialogLabelFilenameText" ) + "\n" + Path.GetFileName( openFileDialog.FileName );
					// The worker starts before ShowDialog because ShowDialog blocks this handler
					// until a worker handler or the cancel handler hides the dialog. The dialog's
					// labels and button are reset each time, since Completed leaves them in their
					// finished state.
					firmwareUpdateWorker.StartWorker();
                    progressDialog.LabelPercent.Visible = true;
                    progressDialog.LabelMessages.Visible = false;
                    progressDialog.ButtonCancel.Enabled = true;  
                    progressDialog.LabelFilename.Visible = true; 
                    progressDialog.ButtonCancel.Text = UIResources.GetString("ProgressBarCancelButtonCancelText");  
                    progressDialog.Value = 0;
                    progressDialog.LabelMessages.Text = "";  
					progressDialog.ShowDialog();
				}
			}
		}

        
        /// <summary>
        /// Runs when the progress dialog's Cancel is pressed. It hides the dialog, zeroes both
        /// bars, cancels the last firmware worker and unsubscribes itself from the dialog's
        /// Cancelled event.
        /// </summary>
        private void firmwareUpdateWorker_Canceled( object sender, EventArgs e )
        {
            connectionPane.ShowMessageBoxes = true;
            this.progressDialog.Hide();
            this.statusBar.Value = this.progressDialog.Value = 0;
            if (lastFirmwareUpdateWorker != null)
            {
                this.lastFirmwareUpdateWorker.Cancel();
                this.progressDialog.Cancelled -= new EventHandler(this.firmwareUpdateWorker_Canceled);
            }
        }

		/// <summary>
		/// Leaves the dialog open but switches it to its message view with Cancel disabled. It also
		/// records a firmware upload as the reason for the next reboot.
		/// </summary>
		private void firmwareUpdateWorker_Completed( object sender, EventArgs e )
		{
			statusBar.Value = 0;
            progressDialog.Value = 0;  
            progressDialog.LabelPercent.Visible = false;  
            progressDialog.LabelFilename.Visible = false;  
            progressDialog.LabelMessages.Visible = true;  
            progressDialog.ButtonCancel.Enabled = false;  
			firmwareUpdateCompleted = true;
			lastRebootReason = LastRebootReason.FirmwareUpload;
		}

		/// <summary>
		/// Failure closes the dialog and zeroes both progress bars, without changing the dialog's
		/// labels.
		/// </summary>
		private void firmwareUpdateWorker_Failed( object sender, TaskMessageArgs e )
		{
			progressDialog.Hide();
			statusBar.Value = 0;
            progressDialog.Value = 0;
		}

		/// <summary>
		/// Copies the worker's range and value into both the status bar and the dialog. Minimum and
		/// Maximum are set before Value so the value lands inside the new range.
		/// </summary>
		private void firmwareUpdateWorker_ProgressChanged( object sender, TaskProgressArgs e )
		{
			statusBar.Minimum = e.Minimum;
			statusBar.Maximum = e.Maximum;
			statusBar.Value = e.Value;
            progressDialog.Minimum = e.Minimum;
            progressDialog.Maximum = e.Maximum;
            progressDialog.Value = e.Value;
		}

		/// <summary>
		/// Does the same as the firmware progress handler and also drives progressDialog.
		/// </summary>
		private void lbuw_ProgressChanged( object sender, TaskProgressArgs e )
		{
			statusBar.Minimum = e.Minimum;
			statusBar.Maximum = e.Maximum;
			statusBar.Value = e.Value;
            progressDialog.Minimum = e.Minimum;
            progressDialog.Maximum = e.Maximum;
            progressDialog.Value = e.Value;
		}

		/// <summary>
		/// Uploads an image file to the device. If the grabber is not already disabled, it freezes
		/// the live image and turns on single step first.
		/// </summary>
		private void menuButtonItemLoadImage_Activate( object sender, System.EventArgs e )
		{
			if( mManager != null && mManager.Connected )
			{
				OpenFileDialog openFileDialog = new OpenFileDialog();
				openFileDialog.Filter = 
					UIResources.GetString( "FileDialogAllFiles" ) + "|*.*|" + 
					UIResources.GetString( "FileDialogBitmap" ) + "|*.bmp|" + 
					UIResources.GetString( "FileDialogJpg" ) + "|*.jpg";
				// Filter index 1 is the all-files entry.
				openFileDialog.FilterIndex = 1;
				openFileDialog.InitialDirectory = mCurImageFolder;
				if( openFileDialog.ShowDialog( this ) == DialogResult.OK )
				{
					mCurImageFolder = Path.GetDirectoryName( openFileDialog.FileName );
					// Automatic parameter transmission is switched off while the two values are
					// set. The values are then sent by explicit workers, and both are awaited
					// before automatic transmission is turned back on.
					if( !menuButtonItemDisableGrabber.Checked )
					{
						menuButtonItemDisableGrabber.Checked = true;
						mManager.AutoTransmitParameterChanges = false;

						freezeImageParameter.Value = true;
						singleStepParameter.Value = true;
						lastFreezeImageParamUpdateWorker = mManager.GetParameterValueUpdateWorker( freezeImageParameter );
						lastSingleStepParamUpdateWorker = mManager.GetParameterValueUpdateWorker( singleStepParameter );
						lastFreezeImageParamUpdateWorker.StartWorker();
						lastSingleStepParamUpdateWorker.StartWorker();

						lastFreezeImageParamUpdateWorker.WaitForFinish();
						lastSingleStepParamUpdateWorker.WaitForFinish();

						mManager.AutoTransmitParameterChanges = true;
					}
					// The worker is started before the modal ShowDialog call; Completed or Failed
					// hides the dialog again.
					ManagerBase.ImageUploadWorker imageUploadWorker = mManager.GetImageUploadWorker( openFileDialog.FileName );
					lastImageUploadWorker = imageUploadWorker;
					imageUploadWorker.ProgressChanged += new Cognex.GalnoRia.DataMan.DataObjects.ProgressReportHandler( this.imageUploadWorker_ProgressChanged );
					imageUploadWorker.Completed += new EventHandler( this.imageUploadWorker_Completed );
					imageUploadWorker.Failed += new Cognex.GalnoRia.DataMan.DataObjects.TaskMessageHandler( this.imageUploadWorker_Failed );
					progressDialogImgUpload.Cancelled += new EventHandler(this.progressDialogImgUpload_Cancelled);

					progressDialogImgUpload.Text = UIResources.GetString( "ProgressDialogImgUploadCaption" );
					imageUploadWorker.StartWorker();
                    progressDialogImgUpload.LabelPercent.Visible = true;
                    progressDialogImgUpload.LabelMessages.Visible = false;
                    progressDialogImgUpload.ButtonCancel.Enabled = true;  
                    progressDialogImgUpload.ButtonCancel.Text = UIResources.GetString("ProgressBarCancelButtonCancelText");  
                    progressDialogImgUpload.Value = 0;
                    progressDialogImgUpload.LabelMessages.Text = "";  
					progressDialogImgUpload.ShowDialog();
				}
			}
		}

		/// <summary>
		/// Completion and failure both close the image upload dialog and zero the dialog and the
		/// status bar.
		/// </summary>
		private void imageUploadWorker_Completed( object sender, EventArgs e )
		{
			// make sure that the dialog disappears.  It may not if the image
			// upload worker's Completed event is fired by some other thread
			progressDialogImgUpload.Hide();
			progressDialogImgUpload.Value = 0;
			statusBar.Value = 0;
		}

		private void imageUploadWorker_Failed( object sender, TaskMessageArgs e )
		{
			progressDialogImgUpload.Hide();
			progressDialogImgUpload.Value = 0;
			statusBar.Value = 0;
		}

		/// <summary>
		/// Mirrors upload progress into the status bar and the image upload dialog, range first.
		/// </summary>
		private void imageUploadWorker_ProgressChanged( object sender, TaskProgressArgs e )
		{
			statusBar.Minimum = e.Minimum;
			statusBar.Maximum = e.Maximum;
			statusBar.Value = e.Value;
            progressDialogImgUpload.Minimum = e.Minimum;
            progressDialogImgUpload.Maximum = e.Maximum;
            progressDialogImgUpload.Value = e.Value;
		}

		/// <summary>
		/// Detaches all three handlers from lastImagesUploadWorker and clears it, so that field
		/// must still point at the running worker when this fires.
		/// </summary>
		private void imagesUploadWorker_Completed(object sender, EventArgs e)
		{
			progressDialogImagesUpload.Value = 0;
			statusBar.Value = 0;
			lastImagesUploadWorker.ProgressChanged -= new ProgressReportHandler( this.imagesUploadWorker_ProgressChanged );
			lastImagesUploadWorker.Completed -= new EventHandler( this.imagesUploadWorker_Completed );
			lastImagesUploadWorker.Failed -= new TaskMessageHandler( this.imagesUploadWorker_Failed );
			lastImagesUploadWorker = null;
		}

		/// <summary>
		/// Detaches and clears like Completed, and also sets codeArrivedForContinuingLoadImages so
		/// whatever waits on that flag can continue after a failure.
		/// </summary>
		private void imagesUploadWorker_Failed(object sender, TaskMessageArgs e)
		{
			progressDialogImagesUpload.Value = 0;
			statusBar.Value = 0;
			lastImagesUploadWorker.ProgressChanged -= new ProgressReportHandler( this.imagesUploadWorker_ProgressChanged );
			lastImagesUploadWorker.Completed -= new EventHandler( this.imagesUploadWorker_Completed );
			lastImagesUploadWorker.Failed -= new TaskMessageHandler( this.imagesUploadWorker_Failed );
			lastImagesUploadWorker = null;
			codeArrivedForContinuingLoadImages = true;
		}

		private void imagesUploadWorker_ProgressChanged(object sender, TaskProgressArgs e)
		{
			statusBar.Minimum = e.Minimum;
			statusBar.Maximum = e.Maximum;
			statusBar.Value = e.Value;
			progressDialogImagesUpload.Minimum = e.Minimum;
			progressDialogImagesUpload.Maximum = e.Maximum;
			progressDialogImagesUpload.Value = e.Value;
		}


		/// <summary>
		/// Keeps the Help menu check mark in step with the help container, and hides the right help
		/// dock when the container is hidden.
		/// </summary>
		private void containerBarHelp_VisibleChanged(object sender, EventArgs e)
		{
			menuButtonItemHelp.Checked = containerBarHelp.Visible;
			if( !containerBarHelp.Visible )
				rightSandBarDockHelp.Hide();
		}

		private void menuButtonItemExit_Activate(object sender, System.EventArgs e)
		{
            // Exceptions are ignored from here on, so failures raised while the connection is torn
            // down during Close are not reported.
            UnhandledExceptionHandler.IgnoreExceptions = true; // to prevent exceptions while disconnecting
            Close();
		}

		/// <summary>
		/// On the results pane the help dock and the results dock share the right side. If results
		/// are showing, help replaces them and helpCurrentlyOpen is set; otherwise help is toggled.
		/// On other panes help is simply toggled.
		/// </summary>
		private void menuButtonItemHelp_Activate(object sender, System.EventArgs e)
		{
			if (currentPane.MenuItemName.Equals(UIResources.GetString("ResultsPaneName")))
			{
				if( rightSandBarDockResults.Visible )
				{
					helpCurrentlyOpen = true;
					rightSandBarDockHelp.Show();
					rightSandBarDockResults.Hide();
				}
				else if (rightSandBarDockHelp.Visible)
				{
					rightSandBarDockHelp.Hide();
				}
				else
				{
					rightSandBarDockHelp.Show();
				}
			}
			else
			{
				if (rightSandBarDockHelp.Visible)
					rightSandBarDockHelp.Hide();
				else
					rightSandBarDockHelp.Show();
			}
		}

		private void menuButtonItemAbout_Activate(object sender, System.EventArgs e)
		{
			AboutDialog	aboutDialog = new Cognex.GalnoRia.DataMan.UI.Panes.AboutDialog( aboutText, versionString, aboutCopyrightText, aboutLinkText );
			aboutDialog.ShowDialog( this );
		}

		/// <summary>
		/// Saves the device configuration to a ".cfg" file, passing whether the ViewSecret menu
		/// item is visible as the worker's second argument.
		/// </summary>
		private void menuButtonItemSaveConfig_Activate(object sender, System.EventArgs e)
		{
			if( mManager != null && mManager.Connected )
			{
				SaveFileDialog saveFileDialog = new SaveFileDialog();
				saveFileDialog.Filter = UIResources.GetString( "FileDialogAllFiles" ) + "|*.*|"+ UIResources.GetString( "FileDialogConfiguration" ) + "|*.cfg";
				saveFileDialog.FilterIndex = 2;
				saveFileDialog.InitialDirectory = mCurConfigFoler;
				if( saveFileDialog.ShowDialog( this ) == DialogResult.OK )
				{
					mCurConfigFoler = Path.GetDirectoryName( saveFileDialog.FileName );
					mManager.GetSaveConfigWorker( saveFileDialog.FileName, this.menuButtonItemViewSecret.Visible ).StartWorker();
				}
			}
		}

		/// <summary>
		/// Loads a ".cfg" configuration into the device. Only failure is handled here, with an
		/// error message box showing the worker's message.
		/// </summary>
		private void menuButtonItemOpenConfig_Activate(object sender, System.EventArgs e)
		{
			if( mManager != null && mManager.Connected )
			{
				OpenFileDialog openFileDialog = new OpenFileDialog();
				openFileDialog.Filter = UIResources.GetString( "FileDialogAllFiles" ) + "|*.*|" + UIResources.GetString( "FileDialogConfiguration" ) + "|*.cfg";
				openFileDialog.FilterIndex = 2;
				openFileDialog.InitialDirectory = mCurConfigFoler;
				if( openFileDialog.ShowDialog( this ) == DialogResult.OK )
				{
					mCurConfigFoler = Path.GetDirectoryName( openFileDialog.FileName );
					ManagerBase.OpenConfigWorker	openConfigWorker		; 

					openConfigWorker	= mManager.GetOpenConfigWorker( openFileDialog.FileName )	;
										
					openConfigWorker.Failed += new Cognex.GalnoRia.DataMan.DataObjects.TaskMessageHandler( this.openConfigWorker_Failed );

					openConfigWorker.StartWorker();
				}
			}
		}

		private void openConfigWorker_Failed( object sender, TaskMessageArgs e )
		{
			MessageBox.Show( this, e.Message, UIResources.GetString( "Error" ), MessageBoxButtons.OK );
		}

		private void menuButtonItemApply_Activate(object sender, System.EventArgs e)
		{
			if( mManager != null && mManager.Connected )
			{
                // The change flag is cleared before the apply worker starts, so the firmware
                // update prompt above no longer asks to apply these edits.
                mManager.AnyParameterChanges = false;
				mManager.GetApplyWorker().StartWorker();                
			}
		}

		/// <summary>
		/// Restores defaults with an empty argument, then returns the data formatting and data
		/// validation panes, where present, to their first tab.
		/// </summary>
		private void menuButtonItemDefaultAll_Activate(object sender, System.EventArgs e)
		{
			if( mManager != null && mManager.Connected )
			{
				mManager.GetDefaultWorker( String.Empty ).StartWorker();

				if( panes.Contains( UIResources.GetString( "DataFormattingPaneName" ) ) )
					( (DataFormattingPane)panes[ UIResources.GetString( "DataFormattingPaneName" )] ).TabPage = 0;
				if( panes.Contains( UIResources.GetString( "DataValidationPaneName" ) ) )
					( (DataValidationPane)panes[ UIResources.GetString( "DataValidationPaneName" )] ).TabPage = 0;
			}
		}

		private void menuButtonItemGetAll_Activate(object sender, System.EventArgs e)
		{
			if( mManager != null && mManager.Connected )
			{
				mManager.GetGetAllWorker().StartWorker();
			}
		}

		/// <summary>
		/// Toggles the menu check and writes the new state into both the freeze image and single
		/// step parameters.
		/// </summary>
		private void menuButtonItemDisableGrabber_Activate(object sender, System.EventArgs e)
		{
			if( mManager != null && mManager.Connected )
			{
				menuButtonItemDisableGrabber.Checked = !menuButtonItemDisableGrabber.Checked;
				freezeImageParameter.Value = menuButtonItemDisableGrabber.Checked;
				singleStepParameter.Value = menuButtonItemDisableGrabber.Checked;
			}
		}

		#endregion

		#region Helper Methods

		private void connectionPane_ConnectClicked( object sender, EventArgs e )
		{
            statusBarPanelStatus.Text = UIResources.GetString("connectingString");
		}
                

		/// <summary>
		/// A failure while progressDialog is visible happens during a firmware upload. About one
		/// second passes (10 × 100 ms) while pending messages are pumped, and a reconnect is
		/// requested only if the connection pane still reports disconnected.
		/// </summary>
		private void connectionPane_ConnectFailed( object sender, EventArgs e )
		{
			statusBarPanelStatus.Text = UIResources.GetString( "FormMainDisconnected" );
            if( this.progressDialog.Visible ) // firmware upload in progress
			{
                // allow firmware upload message queue to finish pending socket calls
                for (int i = 0; i < 10; ++i)
                {
                    Thread.Sleep(100);
                    System.Windows.Forms.Application.DoEvents();
                }  
                if (connectionPane.IsDisconnected())
                    OnConnectionWanted(EventArgs.Empty);
                // don't set ShowMessageBoxes = true here.  When the DataManSystem has a connection failure,
                // it will call ConnectFailed in the firmware update transport layer handler.  The firmware update
                // worker will then call Completed as well, which triggers this event handler to be called again,
                // but with the firmware upload message handler instead of the firmware update handler.
            }
		}

		/// <summary>
		/// Clears the connection-specific status bar text and the code tooltip. Any exception is
		/// only logged at debug level 3.
		/// </summary>
		private void ResetStatusBarFields()
		{
			// initialize status bar fields that do not change while connected to the DataMan
			try
			{
				statusBarPanelStatus.Text = UIResources.GetString( "FormMainDisconnected" );
				statusBarPanelArrival.Text = "";
				statusBarPanelCode.Text = "";
				mCodeStringOrig = "";
				toolTip1.SetToolTip(statusBar, mCodeStringOrig);
				waitingInfoTxt = null;
				statusBarPanelSetup.Text = "";
				statusBarPanelTrain.Text = "";
			}
			catch(Exception e)
			{
				Debug.print( this, 3, e );
			}
		}

		/// <summary>
		/// Applies branded title, icon, about texts, knowledge base file and application data
		/// folder. Each one overrides the current value only when the branding resource is
		/// non-null.
		/// </summary>
		private void BrandForm()
		{
			string title = CompanySpecificResources.ApplicationTitle;
			if( title != null)
				Text = title;

			Icon icon = CompanySpecificResources.ApplicationIcon;
			if( icon != null )
				Icon = icon;

			string aboutText = CompanySpecificResources.AboutText;
			if( aboutText != null )
				this.aboutText = aboutText;

			string aboutCopyrightText = CompanySpecificResources.AboutCopyrightText;
			if( aboutCopyrightText != null )
				this.aboutCopyrightText = UIResources.GetString( "AboutCopyrightFirst" ) + " " + aboutCopyrightText;

			string aboutLinkText = CompanySpecificResources.AboutLinkText;
			if( aboutLinkText != null )
				this.aboutLinkText = aboutLinkText;

			string knowledgebaseLocation = CompanySpecificResources.KnowledgebaseLocation;
			if( knowledgebaseLocation != null )
				mKnowledgeBaseFile = knowledgebaseLocation;

			// Application Data folder and debug logger file are using this global
			string applicationDataFolder = CompanySpecificResources.ApplicationDataFolder;
			if( applicationDataFolder != null )
			{
				mApplicationDataFolder = applicationDataFolder;
				// The debug logger's branding folder is set two levels above the application data
				// folder.
				Cognex.GalnoRia.DataMan.Utils.Debug.BrandingFolder = applicationDataFolder + "\\..\\..";
			}
		}


		private void SetVersionString()
		{
			// With developmentVersion false, the fixed release string is used. When true, the
			// string is built from the executable's last write time.
			bool	developmentVersion = false;

			// English-only mode hides the language menu.
			mOnlyEnglish = true;
			menuBarItemLanguage.Visible = !mOnlyEnglish;

			if ( developmentVersion )
			{
				versionString = "Development: ";
				FileInfo info = new FileInfo( Application.ExecutablePath );
				versionString += info.LastWriteTime.ToString();
			}
			else
			{
				versionString = "Version 3.1.0_rc3";
			}
			
			// Print version info for debug purposes
			Debug.print( this, 3, "Executable Path: " + Application.ExecutablePath );
			Debug.print( this, 1, "SetupTool Version: " + versionString );
			Debug.print( this, 3, "Win Version: " + Environment.OSVersion.Platform.ToString() + " "
												   + Environment.OSVersion.Version.Major.ToString() + " "
												   + Environment.OSVersion.Version.Minor.ToString() + " "
												   + Environment.OSVersion.Version.Revision.ToString() + " "
												   + Environment.OSVersion.Version.Build.ToString() );
		}

		private void buttonItemSave_Activate(object sender, System.EventArgs e)
		{
			SaveImage();
		}


		private void menuButtonItemSaveImage_Activate(object sender, System.EventArgs e)
		{
			SaveImage();
		}

		/// <summary>
		/// Saves the results pane's current image. It needs the results pane, an image in it, and a
		/// live connection.
		/// </summary>
		private void SaveImage()
		{
			ResultsPane tempResultsPane;
			if(panes[UIResources.GetString("ResultsPaneName")] != null)
			{
				tempResultsPane = (ResultsPane)panes[UIResources.GetString("ResultsPaneName")];

				Image newImage;

				if( tempResultsPane.GetPictureBoxImage != null )
				{
					if( mManager.Connected )
					{
						SaveFileDialog newSaveFileDialog = new SaveFileDialog();
						newImage = tempResultsPane.GetPictureBoxImage;

						// The save filter matches the image's raw format, JPEG or BMP. For any
						// other format no filter is set.
						if( newImage.RawFormat.Guid == System.Drawing.Imaging.ImageFormat.Jpeg.Guid )
							newSaveFileDialog.Filter = UIResources.GetString( "FileDialogJpg" ) + "|*.jpg";
						else if( newImage.RawFormat.Guid == System.Drawing.Imaging.ImageFormat.Bmp.Guid )
							newSaveFileDialog.Filter = UIResources.GetString( "FileDialogBitmap" ) + "|*.bmp";

						newSaveFileDialog.FilterIndex = 1;
						newSaveFileDialog.InitialDirectory = mCurImageFolder;
						if( newSaveFileDialog.ShowDialog( this ) == DialogResult.OK  )
						{
							mCurImageFolder = Path.GetDirectoryName( newSaveFileDialog.FileName );
							newImage.Save( newSaveFileDialog.FileName );
						}
					}
				}
			}
		}

		/// <summary>
		/// Save is enabled on a snapshot event only while the results pane is current. Every
		/// code-read event disables it again.
		/// </summary>
		private void mManagerSaveImage_Enabled(object sender, SetupToolBusinessLayer.SnapShotEventArgs e)
		{		
			if (this.currentPane.MenuItemName.Equals(UIResources.GetString("ResultsPaneName")))
				buttonItemSave.Enabled = menuButtonItemSaveImage.Enabled = true;
		}

		private void mManagerSaveImage_Disabled(object sender, SetupToolBusinessLayer.CodeReadEventArgs e)
		{		
			buttonItemSave.Enabled = menuButtonItemSaveImage.Enabled = false;
		}

		/// <summary>
		/// The grabber menu check mirrors whichever of the two parameters changed last, so it stays
		/// correct when the values change from outside the menu.
		/// </summary>
		private void freezeImageParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			menuButtonItemDisableGrabber.Checked = freezeImageParameter.Value;
		}

		private void singleStepParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			menuButtonItemDisableGrabber.Checked = singleStepParameter.Value;
		}

		#endregion
	}
}
