/*
 * Refreshes the main form after the manager reports that setups have arrived from a connected
 * device. The handler rebuilds the title bar, picks and initializes the pane set from the device
 * ID and enabled licenses, and clears the tree icon lists. It then binds form fields to parameters
 * in the main setup and attaches change handlers, enables the menus, and fills the progress dialog
 * and status bar. It ends by subscribing to the parameters that the content parameters' Show and
 * State expressions depend on. UnInit and UnSubscribeDependentParams undo those subscriptions, so
 * they must see the same parameter fields and the same mContentParameters list.
 */
using System;
using System.IO;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Text.RegularExpressions;
using System.Net.NetworkInformation;

using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.Utils;
using Cognex.GalnoRia.DataMan.Business;
using Cognex.GalnoRia.DataMan.UI.Panes;
using Cognex.GalnoRia.DataMan.UI.Resources;

using TD.SandBar;

using AxSHDocVw;
using System.Runtime;

using PinkieControls;


namespace Cognex.GalnoRia.DataMan.UI
{
    public partial class FormMain : Form, IOleClientSite, IDocHostUIHandler, IOleDocumentSite, IDocHostShowUI
    {
        #region manager events
        /// <summary>
        /// An event handler that applies GUI changes based on the result of the manager's ApplyChanges
        /// </summary>
        /// <param name="e"></param>
        private void mManager_SetupsArrived(SetupEventArgs e)
        {
            // Shared loop counter reused by the image-list loops and later as the separator
            // counter for the license list.
            int z = 0;
            // The title is rebuilt from scratch on every arrival, so earlier port, device or
            // simulation suffixes are not carried over.
            if (CompanySpecificResources.ApplicationTitle != null)
            {
                Text = CompanySpecificResources.ApplicationTitle;
            }
            else
            {
                Text = "DataMan Setup Tool";
            }

            // Example: a port named COM3 on the default title gives "DataMan Setup Tool - COM3",
            // before any device name is appended.
            Text = Text + " - " + mManager.ConnectionParameters.PortName;
            // ContentDataObjects lookups can return null when the device does not expose a path,
            // so each optional value below is checked before use.
            DisplayParameter deviceName = (DisplayParameter)mManager.SetupContainer.MainSetup.ContentDataObjects["/Info/Device"];
            if (deviceName != null)
            {
                Text = Text + " (" + deviceName.Value + ")";
            }
            DisplayParameter simulationparameter = (DisplayParameter)mManager.SetupContainer.MainSetup.ContentDataObjects["/Info/Simulation"];
            if ((null != simulationparameter) && !simulationparameter.Value.Equals(""))
            {
                // Every match of this pattern is a run of ASCII letters and digits, possibly
                // empty, so joining the matches strips spaces and punctuation. For example, "Demo
                // Mode-1" becomes "DemoMode1", which is then used as a resource key.
                Regex rgx = new Regex("[A-Za-z0-9]*");
                MatchCollection matches = rgx.Matches(simulationparameter.Value);
                string translatableResourceString = "";
                for (z = 0; z < matches.Count; z++)
                {
                    translatableResourceString += matches[z].Value;
                }
                string translation;

                // A failed lookup or an exception both fall back to the raw parameter value, so
                // the title always gets some bracketed text.
                try
                {
                    translation = UIResources.GetString(translatableResourceString);
                }
                catch (Exception)
                {
                    translation = null;
                }

                if (translation == null)
                {                      
                    translation = simulationparameter.Value;                       
                }
                Text = Text + " [" + translation + "]";
            }

            // The setup pane is sized to 95% of the main panel width minus a 10-pixel margin. For
            // example, a 1010-pixel panel gives (1010 - 10) * 0.95 = 950.
            if (panes.Contains(UIResources.GetString("SetupPaneName")))
            {
                ((SetupSettingsPane)panes[UIResources.GetString("SetupPaneName")]).Width = (int)((panelMain.Width - 10) * 0.95);
            }

            // Images are removed from index 1 onward, so the image at index 0 survives in every
            // list while the icons added for the previous device are dropped.
            while (imageListTreeViewIcons.Images.Count > 1)
            {
                imageListTreeViewIcons.Images.RemoveAt(1);
            }

            // Removing from the highest index down keeps each remaining index valid while the list
            // shrinks.
            if (imageListTreeViewIconsGr.Images.Count > 1)
            {
                //remove all images except of the first one
                for (z = imageListTreeViewIconsGr.Images.Count - 1; z >= 1; z--)
                {
                    imageListTreeViewIconsGr.Images.RemoveAt(z);
                }
            }
            // The outer while re-checks the count after the inner loop, so this list ends with
            // exactly one image.
            while (imageListTreeViewIconsGrForProcessMonitor.Images.Count > 1)
            {
                //remove all images except of the first one
                for (z = imageListTreeViewIconsGrForProcessMonitor.Images.Count - 1; z >= 1; z--)
                {
                    imageListTreeViewIconsGrForProcessMonitor.Images.RemoveAt(z);
                }
            }
            while (imageListTreeViewIconsGrForLiveMode.Images.Count > 1)
            {
                //remove all images except of the first one
                for (z = imageListTreeViewIconsGrForLiveMode.Images.Count - 1; z >= 1; z--)
                {
                    imageListTreeViewIconsGrForLiveMode.Images.RemoveAt(z);
                }
            }

            // The license regex is unanchored, so it matches when either name appears anywhere in
            // the enabled-licenses text.
            enabledLicensesParameter = (DisplayParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[enabledLicensesPathId];
            Regex DMCQLicense = new Regex("HHMQA|HHVerification");
            PaneBase[] allPanes = null;
            // When mAllPanes is set, the device ID and licenses are ignored and every pane is
            // shown.
            if (!mAllPanes)
            {
                // With no device ID the default pane set is used. The IDs "14" and "19" select
                // their own sets, and for "14" the choice also depends on the license match.
                if (e.SetupContainer.MainSetup.ContentDataObjects["/Info/DeviceID"] == null)
                {
                    allPanes = PaneManager.GetPanes();
                }
                else if (e.SetupContainer.MainSetup.ContentDataObjects["/Info/DeviceID"].ValueString.Equals("14"))
                {
                    if (enabledLicensesParameter != null && DMCQLicense.IsMatch(enabledLicensesParameter.Value))
                    {
                        allPanes = PaneManager.GetPanesForDM100_CQ();
                    }
                    else
                    {
                        allPanes = PaneManager.GetPanesForDM100();
                    }
                }
                else if (e.SetupContainer.MainSetup.ContentDataObjects["/Info/DeviceID"].ValueString.Equals("19"))
                {
                    allPanes = PaneManager.GetPanesForDM700();
                }
                else if (enabledLicensesParameter != null && DMCQLicense.IsMatch(enabledLicensesParameter.Value))
                {
                    allPanes = PaneManager.GetPanesForDM75x0_CQ();
                }
                else
                {
                    allPanes = PaneManager.GetPanes();
                }
            }
            else
            {
                allPanes = PaneManager.GetPanesAll();
            }

            // The order matters: panels are added, then initialized, then given sub-pane icons,
            // and only then is each pane's language applied.
            AddDynamicPanels(allPanes);
            
            InitDynamicPanels();
            AddSubPaneIcons();
            foreach (PaneBase pane in allPanes)
            {
                pane.SetLanguage();  //Panes which might be added dynamically need to be set up after initialization
            }

            // A device ID that differs from the one stored at the previous arrival re-arms the
            // firmware-update dialog flag. The stored ID is then updated so the next arrival
            // compares against this device.
            if (e.SetupContainer.MainSetup.ContentDataObjects["/Info/DeviceID"] != null)
            {
                if (!e.SetupContainer.MainSetup.ContentDataObjects["/Info/DeviceID"].ValueString.Equals(lastDeviceId))
                    openupdatefirmwaredialogonlyoncestartingwithcorrectfirmwarefolder = true;
                lastDeviceId = e.SetupContainer.MainSetup.ContentDataObjects["/Info/DeviceID"].ValueString;
            }

            // The code-quality toolbar is only made visible here, never hidden, so it stays shown
            // after a later device without the license.
            if ((null != enabledLicensesParameter) && (DMCQLicense.IsMatch(enabledLicensesParameter.Value)))
            {
                toolBarCodeQuality.Visible = true;
            }

            ((AdvancedPane)viewModes[UIResources.GetString("MenuButtonItemViewSecret")]).Visible = false;
            ((AdvancedPane)viewModes[UIResources.GetString("MenuButtonItemViewSecret")]).Dock = ((AdvancedPane)viewModes[UIResources.GetString("MenuButtonItemViewSecret")]).RecommendedDockStyle;
            ((AdvancedPane)viewModes[UIResources.GetString("MenuButtonItemViewSecret")]).ProgressChanged += pane_ProgressChanged;

            // The pane keyed by the MenuButtonItemViewSecret resource is added to the main panel
            // only once, so repeated arrivals do not add duplicate controls. Its progress handler,
            // however, is attached on every arrival.
            if ((false == panelMain.Controls.Contains((AdvancedPane)viewModes[UIResources.GetString("MenuButtonItemViewSecret")])))
            {
                panelMain.Controls.Add((AdvancedPane)viewModes[UIResources.GetString("MenuButtonItemViewSecret")]);
            }
            ((AdvancedPane)viewModes[UIResources.GetString("MenuButtonItemViewSecret")]).Manager = mManager;
            // The results pane and the hidden advanced pane are pointed at the current manager so
            // they read the newly arrived setup.
            raResultsPane.Manager = mManager;

            // The setup pane's tab selection is reset so it does not keep a tab index from the
            // previous device.
            if (panes.Contains(UIResources.GetString("SetupPaneName")))
            {
                ((SetupSettingsPane)panes[UIResources.GetString("SetupPaneName")]).ResetTabControlIndex();
            }

            ChangeTreeNodeColor(Color.Black);

            // Each bound parameter gets its ValueChanged handler attached, and the menu item is
            // first set from the current value so the UI matches the device before any change
            // event fires.
            freezeImageParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[freezeImageId];
            if (freezeImageParameter != null)
            {
                freezeImageParameter.ValueChanged += freezeImageParameter_ValueChanged;
                menuButtonItemDisableGrabber.Checked = freezeImageParameter.Value;
            }

            singleStepParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[singleStepId];
            if (singleStepParameter != null)
            {
                singleStepParameter.ValueChanged += singleStepParameter_ValueChanged;
            }

            liveDisplayEnabledParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[liveDisplayEnabledPathId];
            if (liveDisplayEnabledParameter != null)
            {
                liveDisplayEnabledParameter.ValueChanged += liveDisplayEnabledParameter_ValueChanged;
                // HandleLiveMode runs once with the current value, because the handler only reacts
                // to later changes.
                HandleLiveMode((bool)liveDisplayEnabledParameter.Value);
            }


            // These per-symbology fields are only stored here with no handlers attached. A path
            // the device lacks leaves its field null.
            dodUidDMParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[dodUidDMPathId];
            isoDMParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[isoDMPathId];
            paternMatchDMParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[patternMatchDMPathId];
            matchStringValidationDMParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[matchStringValidationDMPathId];


            dodUidQRParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[dodUidQRPathId];
            isoQRParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[isoQRPathId];
            paternMatchQRParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[patternMatchQRPathId];
            matchStringValidationQRParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[matchStringValidationQRPathId];

            dodUid1DParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[dodUid1DPathId];
            iso1DParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[iso1DPathId];
            paternMatch1DParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[patternMatch1DPathId];
            matchStringValidation1DParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[matchStringValidation1DPathId];

            codeQualityModeParameter = (BooleanParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[codeQualityModePathId];
            // The code-quality parameter is added to mContentParameters even when null.
            // SubscribeDependentParams skips null entries, and the list is what both subscribe and
            // unsubscribe walk.
            mContentParameters.Add(codeQualityModeParameter);
            if (codeQualityModeParameter != null)
            {
                bool CQModeValue = (bool)codeQualityModeParameter.Value;
                buttonItemCodeQuality.Checked = CQModeValue;
                // The button icon is copied from the matching on or off item so the toggle shows
                // the current mode.
                if (CQModeValue)
                {
                    buttonItemCodeQuality.Icon = buttonItemCodeQualityOn.Icon;
                }
                else
                {
                    buttonItemCodeQuality.Icon = buttonItemCodeQualityOff.Icon;
                }
                codeQualityModeParameter.ValueChanged += codeQualityModeParameter_ValueChanged;
            }
            learnedInfoParameter = (TextParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[learnedInfoPathId];
            learnedSymbologyParameter = (EnumerationParameter)mManager.SetupContainer.MainSetup.ContentDataObjects[learnedSymbologyPathId];
            if (learnedSymbologyParameter != null)
            {
                learnedSymbologyParameter.ValueChanged += learnedSymbologyParameter_ValueChanged;
            }
            // The learned-info text parameter shares the learned-symbology handler, so a change to
            // either one refreshes the learn status.
            if (learnedInfoParameter != null)
            {
                learnedInfoParameter.ValueChanged += learnedSymbologyParameter_ValueChanged;
            }
            // Called after the handlers are attached so the learn status shows the values just
            // read.
            SetLearnCodeStatus();

            // The freshly arrived setups are treated as unmodified, so no pending-change state
            // carries over from loading.
            mManager.AnyParameterChanges = false;
            statusBarPanelStatus.Text = UIResources.GetString("FormMainConnected");

            menuButtonItemFirmwareUpdate.Enabled = true;
            // Comm tools
            if (buttonItemViewSecret.Visible)
            {
                // Communication tools are enabled only when the MenuButtonItemViewSecret button is
                // visible.
                menuButtonItemTriggerOn.Enabled = menuButtonItemTriggerOff.Enabled = menuButtonItemGetAll.Enabled = menuButtonItemLoadImage.Enabled = menuButtonItemGetAndSaveImage.Enabled =  menuButtonItemGetDebugLog.Enabled  = true;
            }
            // File
            buttonItemTrigger.Enabled = buttonItemCodeQuality.Enabled = menuButtonItemOpenConfig.Enabled = menuButtonItemSaveConfig.Enabled = menuButtonItemApply.Enabled = true;
            // Printing a configuration code is enabled only when a device ID exists and it is
            // neither "14" nor "19". Otherwise the item keeps whatever state it already had.
            if (mManager.SetupContainer.MainSetup.ContentDataObjects["/Info/DeviceID"] != null && !mManager.SetupContainer.MainSetup.ContentDataObjects["/Info/DeviceID"].ValueString.Equals("14") && !mManager.SetupContainer.MainSetup.ContentDataObjects["/Info/DeviceID"].ValueString.Equals("19"))
                menuButtonItemPrintConfigurationCode.Enabled = true;
            // Utility
            menuButtonItemUploadLicenseFile.Enabled = menuButtonItemDefaultAll.Enabled = true;
            // Scanner configuration
            menuButtonItemNoAliveTimeout.Enabled = menuButtonItemDisableGrabber.Enabled = true;
            // Help
            menuButtonItemSystemInfo.Enabled = true;
            menuButtonItemSaveDeviceInfo.Enabled = true;

            // Set after all menus are enabled, so other handlers checking mInitialized see a fully
            // wired form.
            mInitialized = true;

            // Inserting the BETA word in the title bar if the beta flag has been set up
            if (needToAddBeta)
            {
                // Runs after the title has been rebuilt above, so the beta marker is appended to
                // the current title.
                addBetaToTitle();
            }

            // AfterConnect Dialog
            if ((true == progressDialog.Visible))
            {
                // The dialog text depends on why the device last rebooted. NotSet appends the
                // version lines, FeatureKeyUpload lists the enabled licenses, and any other reason
                // leaves the dialog unchanged.
                if (lastRebootReason == LastRebootReason.NotSet)
                {
                    // Relabels the cancel button with the OK text and turns connection message
                    // boxes back on before the closing text is appended.
                    progressDialog.ButtonCancel.Text = UIResources.GetString("ProgressBarCancelButtonOkText");
                    connectionPane.ShowMessageBoxes = true;
                    progressDialog.LabelMessages.Text += (UIResources.GetString("ProgressBarVersionMessage") + " " + mManager.SetupContainer.MainSetup.ContentDataObjects["/Info/Version"].ValueString + "\n");
                    progressDialog.LabelMessages.Text += (UIResources.GetString("ProgressBarBootloaderVersionMessage") + " " + mManager.SetupContainer.MainSetup.ContentDataObjects["/Info/Bootloader version"].ValueString + "\n");
                    // The startup version line is optional and appears only when the device
                    // reports that path.
                    if (mManager.SetupContainer.MainSetup.ContentDataObjects["/Info/Startup version"] != null)
                    {
                        progressDialog.LabelMessages.Text += (UIResources.GetString("ProgressBarStartupVersionMessage") + " " + mManager.SetupContainer.MainSetup.ContentDataObjects["/Info/Startup version"].ValueString + "\n");
                    }
                    progressDialog.LabelMessages.Text += ("\n" + UIResources.GetString("ProgressDialogFinishedMessage"));
                }
                else if (lastRebootReason == LastRebootReason.FeatureKeyUpload)
                {
                    progressDialog.ButtonCancel.Text = UIResources.GetString("ProgressBarCancelButtonOkText");
                    connectionPane.ShowMessageBoxes = true;

                    if (mManager.SetupContainer.MainSetup.ContentDataObjects["/Info/Software/Enabled licenses"] != null)
                    {
                        progressDialog.LabelMessages.Text += UIResources.GetString("ProgressDialogNewFeatureKey") + " ";
                        // The license list is split on commas, and each non-empty entry is reduced
                        // to alphanumerics and looked up as a resource, falling back to the raw
                        // entry.
                        string[] arrStrings = mManager.SetupContainer.MainSetup.ContentDataObjects["/Info/Software/Enabled licenses"].ValueString.Split(',');
                        var rgx = new Regex("[A-Za-z0-9]*");
                        z = 0;
                        if (arrStrings.Length > 0)
                        {
                            foreach (string s in arrStrings)
                            {
                                if ((null != s) && !string.Equals(s, ""))
                                {
                                    var matches = rgx.Matches(s);
                                    string translatableResourceString = "";
                                    for (int zz = 0; zz < matches.Count; zz++)
                                    {
                                        translatableResourceString += matches[zz].Value;
                                    }
                                    string translation = UIResources.GetString(translatableResourceString);

                                    if (translation == null)
                                    {
                                        translation = s;
                                    }

                                    // z counts printed entries, so only the entries after the
                                    // first get a comma prefix. For example, "A,,B" prints "A, B"
                                    // because the empty entry is skipped and does not advance z.
                                    if (z++ != 0)
                                    {
                                        translation = ", " + translation;
                                    }
                                    progressDialog.LabelMessages.Text += translation;
                                }
                            }
                        }
                    }
                    progressDialog.LabelMessages.Text += ("\n\n" + UIResources.GetString("ProgressDialogFinishedFeatureKeys"));
                }
            }

            // Without "/Info/BaseVersion", waitingInfoTxt is read as a setup index. With it, the
            // text is read as a resource key.
            if (waitingInfoTxt != null)
            {
                if (mManager.SetupContainer.MainSetup.ContentDataObjects["/Info/BaseVersion"] == null)
                {

                    // "0" names the main setup, using its translated name or the MainSetupName
                    // resource.
                    if (waitingInfoTxt == "0")
                    {
                        if (mManager.SetupContainer.MainSetup.NameTranslated != null)
                        {
                            statusBarPanelSetup.Text = mManager.SetupContainer.MainSetup.NameTranslated;
                        }
                        else
                        {
                            statusBarPanelSetup.Text = UIResources.GetString("MainSetupName");
                        }
                    }
                    else
                    {
                        try
                        {
                            // A non-numeric text or an index outside AdditionalSetups throws and
                            // is caught below. A null entry logs and returns early, which also
                            // skips SubscribeDependentParams at the end.
                            if (mManager.SetupContainer.AdditionalSetups[int.Parse(waitingInfoTxt)] == null)
                            {
                                Debug.print(this, 3, waitingInfoTxt);
                                return;
                            }


                            if (mManager.SetupContainer.AdditionalSetups[int.Parse(waitingInfoTxt)].NameTranslated != null)
                            {
                                statusBarPanelSetup.Text = mManager.SetupContainer.AdditionalSetups[int.Parse(waitingInfoTxt)].NameTranslated;
                            }
                            else
                            {
                                // Example: index text "2" with no translated name shows the
                                // DefaultSetupName text followed by "2".
                                statusBarPanelSetup.Text = UIResources.GetString("DefaultSetupName") + waitingInfoTxt;
                            }
                        }
                        catch (Exception)
                        {
                            Debug.print(this, 3, "mManager_infoarrived info wasn't good");
                        }
                    }
                }
                else
                {
                    if (waitingInfoTxt == null) return;
                    // The same alphanumeric reduction as for the simulation title is applied, and
                    // the untrimmed text is shown if no resource is found.
                    string translatableResourceString = waitingInfoTxt;
                    var rgx = new Regex("[A-Za-z0-9]*");
                    var matches = rgx.Matches(translatableResourceString);
                    string translatableResourceString2 = "";
                    for (int zz = 0; zz < matches.Count; zz++)
                    {
                        translatableResourceString2 += matches[zz].Value;
                    }
                    string translation;

                    try
                    {
                        translation = UIResources.GetString(translatableResourceString2);
                    }
                    catch (Exception)
                    {
                        translation = null;
                    }

                    if (translation == null)
                    {
                        translation = translatableResourceString;
                    }

                    statusBarPanelSetup.Text = translation;
                }
            }
            // Runs last, after the content parameters have been bound, so every dependency is
            // subscribed and the initial state is applied.
            SubscribeDependentParams();
        }
        /// <summary>
        /// For each non-null content parameter, asks the manager which parameters its Show and
        /// State expressions depend on. Both calls add to one shared collection per parameter. A
        /// change in any of those parameters then raises paramToSubscribe_ValueChanged.
        /// </summary>
        private void SubscribeDependentParams()
        {
            foreach (ContentParameter parameterToSubscribe in mContentParameters)
            {
                if (parameterToSubscribe != null)
                {
                    ContentParameterCollection collect = new ContentParameterCollection();
                    mManager.ExpressionDependsOn(parameterToSubscribe.Show, parameterToSubscribe, collect);
                    mManager.ExpressionDependsOn(parameterToSubscribe.State, parameterToSubscribe, collect);
                    foreach (ContentParameter itemParam in collect.ToArray())
                    {
                        if (itemParam != null)
                        {
                            itemParam.ValueChanged += paramToSubscribe_ValueChanged;
                        }
                    }
                }
            }
            // Calls the handler once directly so the dependent visibility and state are applied
            // now rather than waiting for the first change.
            paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
        }


        /// <summary>
        /// Unsubscribes the handlers from the parameter change events.
        /// </summary>
        private void UnInit()
        {
            // Each handler is removed only when its field is non-null, which mirrors the null
            // checks used when it was attached.
            if (freezeImageParameter != null)
            {
                freezeImageParameter.ValueChanged -= freezeImageParameter_ValueChanged;
            }
            if (singleStepParameter != null)
            {
                singleStepParameter.ValueChanged -= singleStepParameter_ValueChanged;
            }
            if (codeQualityModeParameter != null)
            {
                codeQualityModeParameter.ValueChanged -= codeQualityModeParameter_ValueChanged;
            }
            if (learnedSymbologyParameter != null)
            {
                learnedSymbologyParameter.ValueChanged -= learnedSymbologyParameter_ValueChanged;
            }
            if (learnedInfoParameter != null)
            {
                learnedInfoParameter.ValueChanged -= learnedSymbologyParameter_ValueChanged;
            }
            // Dependent subscriptions are removed last, using the same mContentParameters list
            // that was used to add them.
            UnSubscribeDependentParams();
        }
        /// <summary>
        /// Recomputes the dependency set instead of storing it, so it detaches from the same
        /// parameters only when the Show and State expressions yield the same set as they did when
        /// the handlers were subscribed.
        /// </summary>
        private void UnSubscribeDependentParams()
        {
            foreach (ContentParameter parameterToSubscribe in mContentParameters)
            {
                if (parameterToSubscribe != null)
                {
                    ContentParameterCollection collect = new ContentParameterCollection();
                    mManager.ExpressionDependsOn(parameterToSubscribe.Show, parameterToSubscribe, collect);
                    mManager.ExpressionDependsOn(parameterToSubscribe.State, parameterToSubscribe, collect);
                    foreach (ContentParameter itemParam in collect.ToArray())
                    {
                        if (itemParam != null)
                        {
                            itemParam.ValueChanged -= paramToSubscribe_ValueChanged;
                        }
                    }
                }
            }
        }
        #endregion
    }
}
