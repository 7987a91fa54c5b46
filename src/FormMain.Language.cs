#region Using directives

using System;
using System.Drawing;
using System.IO;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Resources;
using System.Text;
using TD.SandBar;
using Cognex.GalnoRia.DataMan.Business;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.UI.Panes;
using Cognex.GalnoRia.DataMan.Utils;
using Cognex.GalnoRia.DataMan.UI.Resources;
using System.Xml.Serialization;
using System.Windows.Forms;

#endregion

namespace Cognex.GalnoRia.DataMan.UI
{
    public partial class FormMain : Form, IOleClientSite, IDocHostUIHandler, IOleDocumentSite, IDocHostShowUI
    {
        #region Interface
        /// <summary>
        /// The setter copies the current value into lastLanguage before overwriting it, so
        /// LastLanguage always holds the value from before the most recent assignment. Assigning
        /// the same code twice leaves both equal. The language handlers below assign two-letter
        /// codes such as "en", and SetLanguage uses this value as the folder name when it builds
        /// the help file path.
        /// </summary>
        public string CurLanguage
        {
            get
            {
                return curLanguage;
            }

            set
            {
                this.lastLanguage = curLanguage;
                curLanguage = value;
            }
        }

        /// <summary>
        /// Read-only. In this code lastLanguage only changes as a side effect of the CurLanguage
        /// setter.
        /// </summary>
        public string LastLanguage
        {
            get
            {
                return lastLanguage;
            }
        }

        /// <summary>
        /// Raised through OnConnectionWanted with this form as the sender.
        /// </summary>
        public event EventHandler ConnectionWanted;

        /// <summary>
        /// The null check skips the call when no handler is attached, which would otherwise throw a
        /// NullReferenceException.
        /// </summary>
        private void OnConnectionWanted(EventArgs e)
        {
            if (ConnectionWanted != null)
            {
                ConnectionWanted(this, e);
            }
        }
        #endregion Interface

        #region Private Methods

        /// <summary>
        /// Reapplies every caption from the current UIResources base and rebuilds the task
        /// navigation: the panes table, both tree views, both icon lists, the task toolbar and the
        /// Tasks menu. It then restores the current pane and refreshes the status bar, the help
        /// browser and the setup name. SetResourceBase calls it after switching the resource base,
        /// so every GetString here reads from the newly chosen language.
        /// </summary>
        private void SetLanguage()
        {
            this.menuBar1.Text = UIResources.GetString("MenuBarM");
            this.menuButtonItemTasks.Text = UIResources.GetString("MenuButtonItemTasks");
            this.menuButtonItemViewTaskToolBar.Text = UIResources.GetString("MenuButtonItemTaskToolBar");
            this.toolBarFile.Text = UIResources.GetString("ToolBarFileText");
            this.toolBarTasks.Text = UIResources.GetString("ToolBarTaskText");
            this.toolBarCodeQuality.Text = UIResources.GetString("ToolBarCodeQualityText");
            this.menuButtonItemRAResults.Text = UIResources.GetString("menuButtonItemRAResults");
            // The chained assignment gives the container bar and its selected client panel the
            // same caption.
            this.containerBarResults.Text = this.containerBarResults.SelectedClientPanel.Text = UIResources.GetString("containerBarResultsName");
            // A few captions are literal strings rather than resource lookups, so they read the
            // same in every language.
            menuBarItemCognex.Text = "&Developer-only";
            menuBarItemEdit.Text = UIResources.GetString("MenuButtonItemEdit");
            menuBarItemFile.Text = UIResources.GetString("MenuButtonItemFile");
            menuBarItemHelp.Text = UIResources.GetString("MenuButtonItemHelp");
            menuBarItemSystem.Text = UIResources.GetString("MenuButtonItemSystem");
            menuBarItemView.Text = UIResources.GetString("MenuButtonItemView");
            menuButtonItemAbout.Text = UIResources.GetString("MenuButtonItemAbout");
            menuButtonItemApply.Text = UIResources.GetString("MenuButtonItemSaveSettings");
            menuButtonItemCopy.Text = UIResources.GetString("MenuButtonItemCopy");
            menuButtonItemCut.Text = UIResources.GetString("MenuButtonItemCut");
            menuButtonItemDefaultAll.Text = UIResources.GetString("MenuButtonItemResetDevice");
            menuButtonItemDisableGrabber.Text = "Disable Grabber";
            menuButtonItemExit.Text = UIResources.GetString("MenuButtonItemExit");
            menuButtonItemFirmwareUpdate.Text = UIResources.GetString("MenuButtonItemUpdateFirmware");
            menuButtonItemGetAll.Text = "Get All Parameters";
            menuButtonItemHelp.Text = UIResources.GetString("MenuButtonItemQAHelp");
            menuButtonItemLoadImage.Text = "Load Image...";
            menuButtonItemOpenConfig.Text = UIResources.GetString("MenuButtonItemOpenConfig");
            menuButtonItemPaste.Text = UIResources.GetString("MenuButtonItemPaste");
            menuButtonItemSaveConfig.Text = UIResources.GetString("MenuButtonItemSaveConfig");
            menuButtonItemPrintConfigurationCode.Text = UIResources.GetString("MenuButtonItemPrintConfigurationCode");
            menuButtonItemSaveDeviceInfo.Text = "Save Device Info";
            menuButtonItemSaveImage.Text = UIResources.GetString("MenuButtonItemSaveImage");
            menuButtonItemSystemInfo.Text = UIResources.GetString("MenuButtonItemSystemInfo");
            menuButtonItemViewSecret.Text = UIResources.GetString("MenuButtonItemViewSecret");
            menuBarItemTasks.Text = UIResources.GetString("MenuBarItemTasks");
            menuButtonItemViewGeneralToolBar.Text = UIResources.GetString("MenuButtonItemGeneralToolBar");

            // Only view modes 1 and 2 are handled, captioned with the basic and advanced resource
            // strings. Any other value is logged and throws InvalidExpressionException, which
            // aborts the rest of this method. currentViewMode must therefore be 1 or 2 before this
            // runs.
            switch (currentViewMode)
            {
                case 1:
                    this.containerBarBasicView.SelectedClientPanel.Text = UIResources.GetString("MenuButtonItemViewBasic");
                    break;
                case 2:
                    this.containerBarBasicView.SelectedClientPanel.Text = UIResources.GetString("MenuButtonItemViewAdvanced");
                    break;
                default:
                    Debug.print(this, 5, "Unknown view mode in SetLanguage()");
                    throw new InvalidExpressionException("Unknown view mode in SetLanguage()");
            }
            this.containerBarBasicView.Text = UIResources.GetString("MenuButtonItemTasks");
            this.containerBarHelp.Text = this.containerBarHelp.SelectedClientPanel.Text = UIResources.GetString("MenuButtonItemQAHelp");
            menuButtonItemGetAndSaveImage.Text = "Get and Save Image...";
            buttonItemSave.ToolTipText = UIResources.GetString("tttButtonItemSaveImage");
            buttonItemViewToggle.ToolTipText = UIResources.GetString("tttButtonItemViewToggle");
            buttonItemViewSecret.ToolTipText = "Developer View Mode";

            buttonItemZoomIn.ToolTipText = UIResources.GetString("tttButtonItemZoomIn");
            buttonItemZoomOut.ToolTipText = UIResources.GetString("tttButtonItemZoomOut");
            buttonItemFitImage.ToolTipText = UIResources.GetString("tttButtonItemFitImage");
            menuBarItemLanguage.Text = UIResources.GetString("MenuButtonItemLanguage");
            menuButtonItemEnglish.Text = UIResources.GetString("MenuButtonItemEnglish");
            menuButtonItemGerman.Text = UIResources.GetString("MenuButtonItemGerman");
            menuButtonItemFrench.Text = UIResources.GetString("MenuButtonItemFrench");
            menuButtonItemSpanish.Text = UIResources.GetString("MenuButtonItemSpanish");
            menuButtonItemConfigureUltraLight.Text = UIResources.GetString("MenuButtonItemConfigureUltraLight");
            buttonItemCodeQuality.ToolTipText = UIResources.GetString("btnToolBarCodeQualityOn");
            menuButtonItemUploadLicenseFile.Text = UIResources.GetString("mbiUploadLicense");
            buttonItemTrigger.ToolTipText = UIResources.GetString("tbTrigger");

            // The Contains check comes first because the stored value is an object that is unboxed
            // to bool, and a missing key would fail the cast. When Japanese is not available, the
            // item takes its caption from the "InEn" key instead.
            if (AvailableLanguages.Contains("ja") && (bool)AvailableLanguages["ja"])
            {
                menuButtonItemJapanese.Text = UIResources.GetString("MenuButtonItemJapanese");
            }
            else
            {
                menuButtonItemJapanese.Text = UIResources.GetString("MenuButtonItemJapaneseInEn");
            }
            // Same choice as for Japanese, keyed on "zh" as set by CheckAvailableLanguages.
            if (AvailableLanguages.Contains("zh") && (bool)AvailableLanguages["zh"])
            {
                menuButtonItemChinese.Text = UIResources.GetString("MenuButtonItemSimplifiedChinese");
            }
            else
            {
                menuButtonItemChinese.Text = UIResources.GetString("MenuButtonItemSimplifiedChineseInEn");
            }

            // The toggle item names the mode you would switch to. In basic mode (1) it reads as
            // the advanced caption, and in any other mode it reads as basic.
            if (currentViewMode == 1)
            {
                menuButtonItemViewToggle.Text = UIResources.GetString("MenuButtonItemViewAdvanced");
            }
            else
            {
                menuButtonItemViewToggle.Text = UIResources.GetString("MenuButtonItemViewBasic");
            }

            // Each pane translates itself while panes still holds the entries registered under
            // their old names. raResultsPane is not in that table, so it is translated separately.
            foreach (PaneBase p in panes.Values)
            {
                p.SetLanguage();
            }
            raResultsPane.SetLanguage();

            // panes is keyed by MenuItemName, which changes with the language. It is cleared here
            // and refilled below, after the panes have translated themselves, so lookups use the
            // new names.
            panes.Clear();
            treeViewBasic.Nodes.Clear();
            treeViewAdvanced.Nodes.Clear();
            this.imageListTreeViewIcons.Images.Clear();
            this.imageListTreeViewIconsGr.Images.Clear();

            // Unsubscribing before Clear means the discarded buttons no longer call bi_Activate.
            // The foreach casts every item to ButtonItem, so the toolbar must hold only ButtonItem
            // entries.
            foreach (ButtonItem bi in this.toolBarTasks.Items)
            {
                bi.Activate -= new EventHandler(bi_Activate);
            }
            this.toolBarTasks.Items.Clear();

            // Same detach-then-clear step for the Tasks menu, which must hold only MenuButtonItem
            // entries.
            foreach (MenuButtonItem mbi in this.menuBarItemTasks.Items)
            {
                mbi.Activate -= new EventHandler(mbi_Activate);
            }
            this.menuBarItemTasks.Items.Clear();

            // The loop starts at -1 so that the connection pane comes first. It gets image index
            // 0, and panesOrdered[i] gets index i+1. Example: with three ordered panes the loop
            // runs four times, and panesOrdered[2] uses image 3. This works because the images are
            // added to both lists in the same order as the loop.
            if (panesInitialised)
            {
                for (int i = -1; i < panesOrdered.Count; i++)
                {
                    PaneBase pb;
                    if (i == -1)
                    {
                        pb = connectionPane;
                    }
                    else
                    {
                        // The as cast yields null for a non-PaneBase entry, and the property reads
                        // below would then throw. Every entry in panesOrdered must therefore be a
                        // PaneBase.
                        pb = panesOrdered[i] as PaneBase;
                    }

                    this.imageListTreeViewIcons.Images.Add(pb.MenuItemImage);
                    this.imageListTreeViewIconsGr.Images.Add(pb.MenuItemImageGr);

                    // MenuItemName is the key in panes, so names must be unique across the
                    // connection pane and panesOrdered.
                    panes.Add(pb.MenuItemName, pb);
                    // The node and button both use i+1 as their icon index, which matches the
                    // image just added for this pane.
                    TreeNode tn = new TreeNode(pb.MenuItemName, i + 1, i + 1);
                    this.treeViewBasic.Nodes.Add(tn);
                    // The previous selection is restored by comparing translated names with
                    // currentPane. currentPane must be non-null here, and it must already carry
                    // its new-language name.
                    if (pb.MenuItemName.Equals(currentPane.MenuItemName))
                    {
                        this.treeViewBasic.SelectedNode = tn;
                    }

                    // The advanced tree gets its own node, because one TreeNode cannot belong to
                    // two trees.
                    TreeNode tn2 = new TreeNode(pb.MenuItemName, i + 1, i + 1);
                    this.treeViewAdvanced.Nodes.Add(tn2);
                    if (pb.MenuItemName.Equals(currentPane.MenuItemName))
                    {
                        this.treeViewAdvanced.SelectedNode = tn2;
                    }

                    ButtonItem bi = new ButtonItem();
                    bi.ImageIndex = i + 1;
                    bi.ToolTipText = pb.MenuItemName;
                    this.toolBarTasks.Items.Add(bi);
                    bi.Activate += new EventHandler(bi_Activate);

                    MenuButtonItem mbi = new MenuButtonItem();
                    mbi.Text = pb.MenuItemName;
                    this.menuBarItemTasks.Items.Add(mbi);
                    mbi.Activate += new EventHandler(mbi_Activate);

                    //define the tasks for custom pane
                    if (pb.DialogNamesOrdered != null)
                    {
                        // Dialog child nodes go only into the advanced tree, under the node added
                        // for this pane, which is its last node. DialogNamesOrdered takes
                        // precedence. Only when it is null are the Dialogs values used, in their
                        // enumeration order.
                        foreach (object o in pb.DialogNamesOrdered)
                        {
                            string s = o as string;
                            TreeNode tn3 = new TreeNode(s, 255, 255);
                            this.treeViewAdvanced.Nodes[this.treeViewAdvanced.Nodes.Count - 1].Nodes.Add(tn3);
                        }
                    }
                    else if (pb.Dialogs != null)
                    {
                        foreach (object o in pb.Dialogs.Values)
                        {
                            // Each Dialogs value must be a PaneDialogBase, or the TitleText read
                            // throws.
                            PaneDialogBase pdb = o as PaneDialogBase;
                            TreeNode tn3 = new TreeNode(pdb.TitleText, 255, 255);
                            this.treeViewAdvanced.Nodes[this.treeViewAdvanced.Nodes.Count - 1].Nodes.Add(tn3);
                        }
                    }
                }
            }
            else
            {
                // Before the panes are initialised, only the connection pane is translated and
                // added, through AddPane.
                PaneBase pb = connectionPane;
                pb.SetLanguage();
                this.AddPane(connectionPane, true);
            }

            // Node colour is applied after the rebuild because all nodes are new.
            this.ChangeTreeNodeColor(Color.Black);

            // viewModes is keyed by translated captions, so it is rebuilt. advancedPane is
            // translated before its entry is added.
            viewModes.Clear();
            viewModes.Add(UIResources.GetString("MenuButtonItemViewBasic"), panelBasic);
            viewModes.Add(UIResources.GetString("MenuButtonItemViewAdvanced"), panelAdvanced);
            advancedPane.SetLanguage();
            viewModes.Add(UIResources.GetString("MenuButtonItemViewSecret"), advancedPane);

            // SetCurrentPane runs only outside developer view. In developer view, SecretViewMode
            // is reapplied near the end instead.
            if (!menuButtonItemViewSecret.Checked)
            {
                if (panesInitialised)
                {
                    SetCurrentPane(currentPane, currentPane.Advanced);
                }
            }

            // This fails, for example, while lastCodeReadResult is still null. The exception is
            // logged at level 3 and the remaining status bar and tooltip updates in this block are
            // skipped.
            try
            {
                this.statusBarPanelArrival.Text =
                    UIResources.GetString("StatusBarHeadingTimeStamp") + " " +
                    this.lastCodeReadResult.TimeStamp.ToLongTimeString();
                this.mCodeStringOrig =
                    UIResources.GetString("StatusBarHeadingReadCode") + " " +
                    this.lastCodeReadResult.CodeString;
                this.toolTip1.SetToolTip(this.statusBar, mCodeStringOrig);
                // The resize handler is called directly so the status bar lays out again with the
                // new text.
                this.statusBar_Resize(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                Debug.print(this, 3, ex);
            }
            // The status text follows the connection pane state, checking disconnected first, then
            // connecting, with connected as the remaining case.
            if (connectionPane.IsDisconnected())
            {
                this.statusBarPanelStatus.Text = UIResources.GetString("FormMainDisconnected");
            }
            else if (connectionPane.IsConnecting())
            {
                this.statusBarPanelStatus.Text = UIResources.GetString("connectingString");
            }
            else
            {
                this.statusBarPanelStatus.Text = UIResources.GetString("FormMainConnected");
            }

            // Help
            object remark1 = null;
            // The empty string and null are passed by ref to fill the browser's optional Navigate
            // arguments.
            object remarkString = "";
            try
            {
                // The help path is StartupPath/HTML-Files/<CurLanguage>/<pane Name>.html. Example:
                // "de" and a pane named PaneX give .../HTML-Files/de/PaneX.html. If that file is
                // missing, the path falls back to the en folder without a second existence check.
                // Any exception is swallowed, so the browser keeps its previous page.
                string path = Application.StartupPath + "/HTML-Files/" +
                    this.CurLanguage + "/" + currentPane.Name + ".html";
                if (File.Exists(path) == false)
                {
                    path = Application.StartupPath + "/HTML-Files/en/" +
                        currentPane.Name + ".html";
                }
                this.axWebBrowserHelp.Navigate(path, ref remark1, ref remarkString, ref remarkString, ref remarkString);
            }
            catch (Exception)
            {
            }

            // Developer view is reapplied after the navigation has been rebuilt.
            if (panesInitialised && this.menuButtonItemViewSecret.Checked)
            {
                this.SecretViewMode();
            }

            // The setup name goes last, once the resource base is in place.
            this.TranslateStatusBarPanelSetup();
        }

        /// <summary>
        /// Shows the active setup's name in the status bar. It returns early, leaving the text
        /// unchanged, if the setup container, its main or additional setups, or lastInfoTxt is
        /// null. When the main setup has no "/Info/BaseVersion" entry, lastInfoTxt is read as a
        /// setup index. Otherwise it is read as a device-reported name.
        /// </summary>
        private void TranslateStatusBarPanelSetup()
        {
            if (this.mManager.SetupContainer == null ||
                this.mManager.SetupContainer.MainSetup == null ||
                this.mManager.SetupContainer.AdditionalSetups == null ||
                this.lastInfoTxt == null)
                return;

            if (this.mManager.SetupContainer.MainSetup.ContentDataObjects["/Info/BaseVersion"] == null)
            {
                // "0" selects the main setup, which shows its translated name or the MainSetupName
                // resource.
                if (this.lastInfoTxt == "0")
                {
                    if (this.mManager.SetupContainer.MainSetup.NameTranslated != null)
                    {
                        this.statusBarPanelSetup.Text = this.mManager.SetupContainer.MainSetup.NameTranslated;
                    }
                    else
                    {
                        this.statusBarPanelSetup.Text = UIResources.GetString("MainSetupName");
                    }
                }
                else
                {
                    try
                    {
                        // Example: "2" with no translated name shows DefaultSetupName followed by
                        // "2". A non-numeric value makes int.Parse throw, and that or any indexer
                        // exception is caught and logged, leaving the panel text unchanged.
                        if (this.mManager.SetupContainer.AdditionalSetups[int.Parse(this.lastInfoTxt)] == null)
                        {
                            Debug.print(this, 3, this.lastInfoTxt);
                        }
                        else if (this.mManager.SetupContainer.AdditionalSetups[int.Parse(this.lastInfoTxt)].NameTranslated != null)
                        {
                            this.statusBarPanelSetup.Text = this.mManager.SetupContainer.AdditionalSetups[int.Parse(this.lastInfoTxt)].NameTranslated;
                        }
                        else
                        {
                            this.statusBarPanelSetup.Text = UIResources.GetString("DefaultSetupName") + this.lastInfoTxt;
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
                if (this.lastInfoTxt != null)
                {
                    string strDataManName = this.lastInfoTxt;
                    // The pattern matches runs of ASCII letters and digits, plus empty matches
                    // between them. Concatenating the matches strips every other character:
                    // "DM-100 X" becomes "DM100X", which is then used as the resource key.
                    System.Text.RegularExpressions.Regex r =
                        new System.Text.RegularExpressions.Regex("[A-Za-z0-9]*");
                    System.Text.RegularExpressions.MatchCollection mc = r.Matches(strDataManName);
                    string strOnlyLetterstrDataManName = "";
                    for (int i = 0; i < mc.Count; ++i)
                    {
                        strOnlyLetterstrDataManName += mc[i].Value;
                    }
                    string strResource;
                    try
                    {
                        strResource = UIResources.GetString(strOnlyLetterstrDataManName);
                    }
                    catch (Exception)
                    {
                        strResource = null;
                    }
                    // If the lookup throws or returns null, the raw reported name is shown
                    // unchanged.
                    if (strResource == null)
                    {
                        strResource = strDataManName;
                    }
                    this.statusBarPanelSetup.Text = strResource;
                }
            }
        }

        /// <summary>
        /// Pushes the same resource base name to UIResources, the manager, Debug and SetupContainer
        /// so they all share one language. It then refreshes the language menu and retranslates the
        /// form. Once CheckAvailableLanguages has added all six codes, every item is visible,
        /// because visibility tests only key presence and not the availability flag.
        /// </summary>
        private void SetResourceBase(string s)
        {
            UIResources.ResourceBase = s;
            mManager.SetResourceBase(s);
            Debug.SetResourceBase(s);
            SetupContainer.SetResourceBase(s);
            //set language action
            this.menuButtonItemEnglish.Enabled = true;
            menuButtonItemGerman.Enabled = true;
            menuButtonItemFrench.Enabled = true;
            menuButtonItemSpanish.Enabled = true;
            menuButtonItemJapanese.Enabled = true;
            menuButtonItemChinese.Enabled = true;
            this.menuButtonItemEnglish.Visible = AvailableLanguages.Contains("en");
            menuButtonItemGerman.Visible = AvailableLanguages.Contains("de");
            menuButtonItemFrench.Visible = AvailableLanguages.Contains("fr");
            menuButtonItemSpanish.Visible = AvailableLanguages.Contains("es");
            menuButtonItemJapanese.Visible = AvailableLanguages.Contains("ja");
            menuButtonItemChinese.Visible = AvailableLanguages.Contains("zh");
            // The item for the active language is disabled so it cannot be chosen again. An
            // unrecognised name leaves every item enabled.
            switch (s)
            {
                case "Strings_en":
                    menuButtonItemEnglish.Enabled = false;
                    break;
                case "Strings_de":
                    menuButtonItemGerman.Enabled = false;
                    break;
                case "Strings_fr":
                    menuButtonItemFrench.Enabled = false;
                    break;
                case "Strings_es":
                    menuButtonItemSpanish.Enabled = false;
                    break;
                case "Strings_ja":
                    menuButtonItemJapanese.Enabled = false;
                    break;
                case "Strings_zh":
                    menuButtonItemChinese.Enabled = false;
                    break;
            }

            this.SetLanguage();
        }
        /// <summary>
        /// Each language handler follows the same pattern. If the flag is true, it sets
        /// CurLanguage, which moves the old code into LastLanguage, then switches to the matching
        /// "Strings_xx" base. Otherwise it shows an error. Unboxing a missing key fails, so
        /// CheckAvailableLanguages must have run first.
        /// </summary>
        private void menuButtonItemEnglish_Activate(object sender, EventArgs e)
        {
            if ((bool)AvailableLanguages["en"])
            {
                this.CurLanguage = "en";
                SetResourceBase("Strings_en");
            }
            else
            {
                MessageBox.Show(this, UIResources.GetString("ErrorOnLanguageNotAllowed"));
            }
        }

        /// <summary>
        /// Same pattern for German.
        /// </summary>
        private void menuButtonItemGerman_Activate(object sender, EventArgs e)
        {
            if ((bool)AvailableLanguages["de"])
            {
                this.CurLanguage = "de";
                SetResourceBase("Strings_de");
            }
            else
            {
                MessageBox.Show(this, UIResources.GetString("ErrorOnLanguageNotAllowed"));
            }
        }

        /// <summary>
        /// Same pattern for French.
        /// </summary>
        private void menuButtonItemFrench_Activate(object sender, EventArgs e)
        {
            if ((bool)AvailableLanguages["fr"])
            {
                this.CurLanguage = "fr";
                SetResourceBase("Strings_fr");
            }
            else
            {
                MessageBox.Show(this, UIResources.GetString("ErrorOnLanguageNotAllowed"));
            }
        }

        /// <summary>
        /// Same pattern for Spanish.
        /// </summary>
        private void menuButtonItemSpanish_Activate(object sender, EventArgs e)
        {
            if ((bool)AvailableLanguages["es"])
            {
                this.CurLanguage = "es";
                SetResourceBase("Strings_es");
            }
            else
            {
                MessageBox.Show(this, UIResources.GetString("ErrorOnLanguageNotAllowed"));
            }
        }

        /// <summary>
        /// Same pattern for Japanese.
        /// </summary>
        private void menuButtonItemJapanese_Activate(object sender, EventArgs e)
        {
            if ((bool)AvailableLanguages["ja"])
            {
                this.CurLanguage = "ja";
                SetResourceBase("Strings_ja");
            }
            else
            {
                MessageBox.Show(this, UIResources.GetString("ErrorOnLanguageNotAllowed"));
            }
        }

        /// <summary>
        /// Same pattern for Chinese, whose availability was tested against "zh-CHS".
        /// </summary>
        private void menuButtonItemChinese_Activate(object sender, EventArgs e)
        {
            if ((bool)AvailableLanguages["zh"])
            {
                this.CurLanguage = "zh";
                SetResourceBase("Strings_zh");
            }
            else
            {
                MessageBox.Show(this, UIResources.GetString("ErrorOnLanguageNotAllowed"));
            }
        }

        /// <summary>
        /// Marks each of the six supported codes as available when the system has a matching
        /// installed Win32 culture. A code counts as available if it is the parent name of some
        /// installed culture, or else exactly matches an installed culture's name. Example: an
        /// installed "de-DE" has parent "de", so "de" becomes true.
        /// </summary>
        private void CheckAvailableLanguages()
        {
            CultureInfo[] cultures = CultureInfo.GetCultures(CultureTypes.InstalledWin32Cultures);
            //Create a string dictionary out of the name of the language to be able to do fast lookups

            System.Collections.Specialized.StringDictionary cultureNames = new System.Collections.Specialized.StringDictionary();
            foreach (CultureInfo ci in cultures)
            {
                // The StringDictionary serves as a set of parent names. The ContainsKey check
                // avoids adding a duplicate key, since many cultures share one parent.
                if (!cultureNames.ContainsKey(ci.Parent.Name))
                {
                    cultureNames.Add(ci.Parent.Name, null);
                }
            }
            AvailableLanguages.Add("en", false);
            AvailableLanguages.Add("de", false);
            AvailableLanguages.Add("fr", false);
            AvailableLanguages.Add("es", false);
            AvailableLanguages.Add("ja", false);
            AvailableLanguages.Add("zh", false);
            // The loop iterates a copy of the keys because changing values while enumerating the
            // table's own Keys would invalidate the enumerator.
            foreach (string culture in new ArrayList(AvailableLanguages.Keys))
            {
                bool value = true;
                string lookForCulture = culture;
                // Chinese is looked up as "zh-CHS" rather than "zh", while its availability is
                // still stored under "zh".
                if (culture.Equals("zh"))
                {
                    lookForCulture = "zh-CHS";
                }
                if (cultureNames.ContainsKey(lookForCulture))
                {
                    AvailableLanguages[culture] = value;
                }
                else
                {
                    // This fallback compares full culture names, for a lookup name that is not
                    // itself a parent of any installed culture.
                    foreach (CultureInfo ci in cultures)
                    {
                        if (lookForCulture == ci.Name)
                        {
                            AvailableLanguages[culture] = value;
                        }
                    }
                }
            }
        }

        #endregion Private Methods

        /// <summary>
        /// Disposes the designer components only when called from Dispose(). An
        /// InvalidOperationException from this or from the base class is logged at level 3 rather
        /// than rethrown, while other exceptions still propagate.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
            catch (InvalidOperationException ex)
            {
                Debug.print(this, 3, ex);
            }
        }
    }
}
