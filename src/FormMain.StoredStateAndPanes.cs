/*
 * Persists the main window's layout and the chosen UI language to files, and builds or tears down
 * the task panes shown in panelMain. FormState converts between the live window and a
 * MainFormState, which SaveFormState and LoadStoredFormState move through a DataContractSerializer
 * file; the language is stored as a single text line. AddPane keeps the panes table, four image
 * lists, both tree views, the task toolbar and the task menu in step. AddDynamicPanels,
 * InitDynamicPanels and RomoveAllDynamicPanes use the dynamicPanesAdded and panesInitialised flags
 * to add, wire and clear panes, and pane_ProgressChanged forwards pane progress to the status bar.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Runtime.Serialization;

using TD.SandBar;
using Microsoft.Win32;

using Cognex.GalnoRia.DataMan.UIBase.Controls;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.Business;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.Data;
using Cognex.GalnoRia.DataMan.Utils;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.UI.Panes;

namespace Cognex.GalnoRia.DataMan.UI
{
    public partial class FormMain : System.Windows.Forms.Form 
    {
        /// <summary>
        /// Saves and loads settings for the form from a file.
        /// Capable of recognizing if the location is not within the windows of the
        /// available monitors.
        /// </summary>
        private MainFormState FormState
        {
            // Builds a fresh snapshot on every read. Location and size are taken from the
            // formLocationX/Y and formSizeX/Y fields, not from this.Location and this.Size, so
            // whatever code keeps those fields current decides what gets stored.
            get
            {
                MainFormState state = new MainFormState();
                state.HelpPaneVisible = containerBarHelp.Visible;
                state.TaskPaneVisible = containerBarBasicView.Visible;
                //if on live mode, only keep the task pane open info and results pane open info if they are already visible
                if (menuButtonItemViewSecret.Checked)
                {
                    // Replaces the value just read from containerBarBasicView.Visible with the
                    // tasksCurrentlyOpen field.
                    state.TaskPaneVisible = tasksCurrentlyOpen;
                }
                state.TaskToolbarVisible = toolBarTasks.Visible;                
                // The help flag is likewise replaced by helpCurrentlyOpen when the menu item is
                // checked or the results container is visible; otherwise it keeps
                // containerBarHelp.Visible.
                if (menuButtonItemViewSecret.Checked || containerBarResults.Visible)
                {
                    state.HelpPaneVisible = helpCurrentlyOpen;
                }

                state.WindowState = this.WindowState;

                // Always stored as Manual, so that applying the state later uses the stored
                // Location instead of a position chosen by the system.
                state.StartPosition = FormStartPosition.Manual;
                state.FormLocation = new Point(formLocationX, formLocationY);
                state.FormSize = new Size(formSizeX, formSizeY);

                return state;
            }
            // Applies pane visibility first, then geometry and window state, and finally checks
            // the result against the connected screens.
            set
            {
                if (value.HelpPaneVisible == true)
                {
                    rightSandBarDockHelp.Show();
                }
                else
                {
                    rightSandBarDockHelp.Hide();
                }
                // The help menu check mark follows containerBarHelp.Visible as it stands after the
                // dock is shown or hidden, not value.HelpPaneVisible directly.
                menuButtonItemHelp.Checked = containerBarHelp.Visible;

                containerBarBasicView.Visible = value.TaskPaneVisible;
                toolBarTasks.Visible = value.TaskToolbarVisible;

                StartPosition = value.StartPosition;
                this.Location = value.FormLocation;
                this.Size = value.FormSize;
                // A stored Minimized state is restored as Normal, so the window never comes back
                // minimized.
                if (value.WindowState != FormWindowState.Minimized)
                {
                    this.WindowState = value.WindowState;
                }
                else
                {
                    this.WindowState = FormWindowState.Normal;
                }

                // Becomes true once the form's rectangle overlaps the working area of at least one
                // screen, which needs all four strict comparisons to hold. Example: a form with
                // Left 2000 and Right 2800 on one screen whose working area spans 0 to 1920 fails
                // the Left < Right test, so it is moved.
                bool locationOk = false;
                //Check that form will be visible
                foreach (Screen screen in Screen.AllScreens)
                {
                    if (this.Right > screen.WorkingArea.Left)
                    {
                        if (this.Left < screen.WorkingArea.Right)
                        {
                            if (this.Bottom > screen.WorkingArea.Top)
                            {
                                if (this.Top < screen.WorkingArea.Bottom)
                                {
                                    locationOk = true;
                                }
                            }
                        }
                    }
                }

                if (locationOk == false)
                {
                    // Only the location is reset; the stored size and window state are kept.
                    this.Location = Screen.PrimaryScreen.WorkingArea.Location;
                }
            }
        }

        /// <summary>
        /// Saves the size of each pane's dialog.
        /// It is called when we close down the application.
        /// </summary>
        private void SavePaneFormStates()
        {
            // Panes without a Dialogs collection are skipped; each dialog persists its own state
            // through its SaveFormState.
            foreach (PaneBase pane in this.panes.Values)
            {
                if (pane.Dialogs != null)
                {
                    foreach (Cognex.GalnoRia.DataMan.UI.Panes.PaneDialogBase dlg in pane.Dialogs.Values)
                    {
                        dlg.SaveFormState();
                    }
                }
            }
        }

        /// <summary>
        /// Saves the state of the form.
        /// </summary>
        public void SaveFormState()
        {
            // Creates the settings folder when needed, then writes the FormState snapshot to
            // filePath. Any exception goes to Debug.print and is swallowed, so the caller sees no
            // failure. The finally block closes the stream whether or not writing succeeded.
            DataContractSerializer formatter = new DataContractSerializer(typeof(MainFormState));
            FileStream s = null;

            try
            {
                //Check if path exists, if not, create it.
                if (!Directory.Exists(this.filePathWoName)) //If folder doesn't exist.
                    Directory.CreateDirectory(this.filePathWoName);
                // FileMode.Create replaces any existing file with the new content.
                s = new FileStream(this.filePath, FileMode.Create);
                formatter.WriteObject(s, this.FormState);
            }
            catch (SerializationException e)
            {
                // Both catch blocks log the same way, so serializer errors and I/O errors are
                // handled alike.
                Debug.print(this, 2, e);
            }
            catch (Exception e)
            {
                Debug.print(this, 2, e);
            }
            finally
            {
                if (s != null)
                    s.Close();
            }
        }

        /// <summary>
        /// Loads the stored form state form file.
        /// If no file exists, default values for all parameters are used.
        /// </summary>
        public void LoadStoredFormState()
        {
            // With no file, only the help dock is shown and the form's other settings stay as they
            // are. If the file cannot be deserialized, state stays null, nothing is applied, and
            // no log entry is written for that case.
            DataContractSerializer formatter = new DataContractSerializer(typeof(MainFormState));
            FileStream s = null;
            MainFormState state = null;

            try
            {
                if (File.Exists(this.filePath))
                {
                    // Errors from opening the file are caught by the outer handler and logged.
                    s = new FileStream(this.filePath, FileMode.Open);
                }
                else
                {
                    rightSandBarDockHelp.Show();
                    return;
                }
                try
                {
                    state = (MainFormState)formatter.ReadObject(s);
                }
                catch (Exception)
                {
                    // Any read or cast failure is treated as if no stored state existed.
                    state = null;
                }
            }
            catch (Exception e)
            {
                Debug.print(this, 2, e);
            }
            finally
            {
                if (s != null)
                    s.Close();
            }

            // Applying the state through the FormState setter also moves the window back onto a
            // screen if it would be off every monitor.
            if (state != null)
                this.FormState = state;
        }

        /// <summary>
        /// Saves the language set in the language cbx, so
        /// that we can continue using that language.
        /// It is called when we close down the application.
        /// </summary>
        public void SaveLanguageSetting()
        {
            // Writes CurLanguage as one line to languageSettingFileName inside filePathWoName,
            // replacing any earlier content. Errors are logged and swallowed.
            StreamWriter sw = null;

            try
            {
                //Check if path exists, if not, create it.
                if (!Directory.Exists(this.filePathWoName)) //If folder doesn't exist.
                    Directory.CreateDirectory(this.filePathWoName);

                // Construct file path.
                string strWritePath = Path.Combine(this.filePathWoName, languageSettingFileName);

                // Passing false for append overwrites the file.
                sw = new StreamWriter(strWritePath, false);

                // Write the line.
                sw.WriteLine(this.CurLanguage);
            }
            catch (Exception e)
            {
                Debug.print(this, 2, e);
            }
            finally
            {
                if (sw != null)
                    // Close the file.
                    sw.Close();
            }
        }

        /// <summary>
        /// Loads the language set in the language cbx.
        /// It is called when we start the application.
        /// </summary>
        public void LoadStoredLanguageSetting()
        {
            // Resolves CurLanguage and loads its strings through SetResourceBase. Sources are
            // checked in this order: mOnlyEnglish forces English; a language file next to the
            // executable is read, copied to the settings folder and deleted; otherwise the file in
            // filePathWoName is read; with no file at all, English is used.
            StreamReader sr = null;
            String strReadPath;

            try
            {
                if (this.mOnlyEnglish)
                {
                    // Returns before any file is touched, so stored language files are neither
                    // read nor moved in this mode.
                    this.CurLanguage = "en";
                    SetResourceBase("Strings_en");
                    return;
                }

                //Read in the Language ID: Look for legacy file.
                strReadPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), languageSettingFileName);
                // This branch handles a file in the executable's folder and always ends with a
                // return, so the settings folder file is not read in the same call.
                if (File.Exists(strReadPath))
                {
                    sr = new StreamReader(strReadPath);
                    try
                    {
                        // ReadLine returns null for an empty file; the null checks below handle
                        // that case.
                        this.CurLanguage = sr.ReadLine(); // Read the line.
                    }
                    catch (Exception)
                    {
                        this.CurLanguage = "en";
                    }
                    finally
                    {
                        // Close the file.
                        if (sr != null)
                            sr.Close();
                    }

                    //Set the current language.
                    if (this.CurLanguage != null && (this.CurLanguage.Equals("en") || this.CurLanguage.Equals("de") || this.CurLanguage.Equals("fr") || this.CurLanguage.Equals("es") || this.CurLanguage.Equals("ja") || this.CurLanguage.Equals("zh")))
                    {
                        // A code is accepted only if it is one of the six listed and
                        // AvailableLanguages holds it with a true value. Example: "de" present but
                        // mapped to false falls back to "en".
                        if (this.AvailableLanguages.Contains(this.CurLanguage) == true && (bool)AvailableLanguages[this.CurLanguage] == true)
                            SetResourceBase("Strings_" + this.CurLanguage);
                        else
                        {
                            this.CurLanguage = "en";
                            SetResourceBase("Strings_en");
                        }
                    }
                    else if (this.CurLanguage != null)
                    {
                        // Any other non-null code falls back to English. A null code matches
                        // neither branch, so no resource base is set on this path.
                        this.CurLanguage = "en";
                        SetResourceBase("Strings_en");
                    }
                    //Write out the line to the new file. 
                    SaveLanguageSetting();
                    // Deleting after the save means the next start finds no file next to the
                    // executable and reads from filePathWoName.
                    File.Delete(strReadPath);
                    //Finished setting current language --> EXIT function
                    return;
                }

                //Assemble file path to the language setting file.
                strReadPath = Path.Combine(this.filePathWoName, languageSettingFileName);
                if (File.Exists(strReadPath))
                {
                    // This reader is closed by the outer finally block.
                    sr = new StreamReader(strReadPath);
                }
                else
                {
                    //Set language to English and exit
                    this.CurLanguage = "en";
                    // No stored file in either place, so English is used.
                    SetResourceBase("Strings_" + this.CurLanguage);
                    return;
                }

                try
                {
                    this.CurLanguage = sr.ReadLine(); // Read the line.
                }
                catch (Exception)
                {
                    this.CurLanguage = "en";
                }
            }
            catch (Exception e)
            {
                // Any failure while opening or reading, including in the executable-folder branch,
                // is logged and the code reset to English. The validation below then loads the
                // English resources.
                Debug.print(this, 2, e);
                this.CurLanguage = "en";
            }
            finally
            {
                // Close the file.
                if (sr != null)
                    sr.Close();
            }

            //Set the current language.
            if (this.CurLanguage != null && (this.CurLanguage.Equals("en") || this.CurLanguage.Equals("de") || this.CurLanguage.Equals("fr") || this.CurLanguage.Equals("es") || this.CurLanguage.Equals("ja") || this.CurLanguage.Equals("zh")))
            {
                // Same validation as the executable-folder branch, except that here a null code
                // also falls back to English, because the final else has no null check.
                if (this.AvailableLanguages.Contains(this.CurLanguage) == true && (bool)AvailableLanguages[this.CurLanguage] == true)
                    SetResourceBase("Strings_" + this.CurLanguage);
                else
                {
                    this.CurLanguage = "en";
                    SetResourceBase("Strings_en");
                }
            }
            else
            {
                this.CurLanguage = "en";
                SetResourceBase("Strings_en");
            }
        }

        /// <summary>
        /// Initialises all of the panes that are created dynamically at run
        /// time (after the dll files are loaded for companion products)
        /// </summary>
        private void InitDynamicPanels()
        {
            // assign the manager object to all of the panes
            foreach (PaneBase pane in this.panes.Values)
            {
                // Every pane and each of its dialogs gets the same mManager. panesInitialised is
                // set only after all assignments are done.
                pane.Manager = this.mManager;
                if (pane.Dialogs != null)
                {
                    foreach (Cognex.GalnoRia.DataMan.UI.Panes.PaneDialogBase dlg in pane.Dialogs.Values)
                    {
                        dlg.Manager = this.mManager;
                    }
                }
            }
            this.panesInitialised = true;
        }

        /// <summary>
        /// Adds the panels that are created by companion products.
        /// </summary>
        private void AddDynamicPanels(PaneBase[] dynamicPanes)
        {
            // Runs once until RomoveAllDynamicPanes resets dynamicPanesAdded; later calls do
            // nothing. panesOrdered is rebuilt in the array's order.
            if (this.dynamicPanesAdded == false)
            {
                this.panesOrdered.Clear ();
                // DoEvents lets pending window messages be handled before and after the panes are
                // added.
                Application.DoEvents(); 
                for (int i = 0; i < dynamicPanes.Length; i++)
                {
                    PaneBase pane = dynamicPanes[i];
                    this.AddPane(pane, false);
                    this.panesOrdered.Add(pane);
                }

                Application.DoEvents(); 

                this.dynamicPanesAdded = true;

                // The results pane is found by its localized name, the same key AddPane takes from
                // MenuItemName, and cast to ResultsPane. Its handlers are attached only if it was
                // among the panes added.
                if (this.panes.Contains(UIResources.GetString("ResultsPaneName")) == true)
                    ((ResultsPane)this.panes[UIResources.GetString("ResultsPaneName")]).ZoomFacChanged += new EventHandler(this.FormMain_ZoomFacChanged);

                //Select the first item as default
                this.treeViewBasic.SelectedNode = this.treeViewBasic.Nodes[0];
                // Selecting node 0 in each tree makes the first pane in the trees the initial
                // selection.
                this.treeViewAdvanced.SelectedNode = this.treeViewAdvanced.Nodes[0];

                if (this.panes.Contains(UIResources.GetString("ResultsPaneName")) == true)
                {
                    ((ResultsPane)this.panes[UIResources.GetString("ResultsPaneName")]).ImageHistoryChanged += new Cognex.GalnoRia.DataMan.Business.SetupToolBusinessLayer.CodeHandler(this.FormMain_ImageHistoryChanged);
                    ((ResultsPane)this.panes[UIResources.GetString("ResultsPaneName")]).ImageHistoryCleared += new EventHandler(this.FormMain_ImageHistoryCleared);
                }
            }
        }

        /// <summary>
        /// Adds icons for the subpanes (dialogs)
        /// </summary>
        private void AddSubPaneIcons()
        {
            // For each child node in the advanced tree, appends the matching dialog's images to
            // all four image lists and points the node at the new last index. The parent pane is
            // looked up by the root node's text.
            foreach (TreeNode node in this.treeViewAdvanced.Nodes)
            {
                PaneBase pane = (PaneBase)this.panes[node.Text];

                if (node.Nodes != null)
                {
                    if (node.Nodes.Count > 0)
                    {
                        foreach (TreeNode childNode in node.Nodes)
                        {
                            try
                            {
                                // The dialog is looked up by the child node's text. If the lookup,
                                // the cast or an image access throws, the node gets index 255, the
                                // same placeholder AddPane gives to children.
                                PaneDialogBase dlg = (PaneDialogBase)pane.Dialogs[childNode.Text];
                                // Inactive dialogs show their gray image even in the main image
                                // list.
                                if (dlg.Active == false)
                                    this.imageListTreeViewIcons.Images.Add(dlg.MenuItemImageGr);
                                else
                                    this.imageListTreeViewIcons.Images.Add(dlg.MenuItemImage);

                                this.imageListTreeViewIconsGr.Images.Add(dlg.MenuItemImageGr);

                                // The process monitor list shows only that pane's dialogs in
                                // color. The live mode list shows results and light/camera dialogs
                                // in color, except the one named by ROIDialogNameEnglish.
                                if (pane.MenuItemName.Equals(UIResources.GetString("ProcessMonitorPaneName")) == true)
                                    this.imageListTreeViewIconsGrForProcessMonitor.Images.Add(dlg.MenuItemImage);
                                else
                                    this.imageListTreeViewIconsGrForProcessMonitor.Images.Add(dlg.MenuItemImageGr);

                                if ((pane.MenuItemName.Equals(UIResources.GetString("ResultsPaneName")) == true || pane.MenuItemName.Equals(UIResources.GetString("LightAndCameraSettingsPaneName")) == true)
                                && (dlg.Name.Equals(UIResources.GetString ("ROIDialogNameEnglish")) == false))
                                    this.imageListTreeViewIconsGrForLiveMode.Images.Add(dlg.MenuItemImage);
                                else
                                    this.imageListTreeViewIconsGrForLiveMode.Images.Add(dlg.MenuItemImageGr);

                                // Each iteration that succeeds adds one image to each list, so
                                // this index refers to the same dialog in all four lists.
                                childNode.ImageIndex = this.imageListTreeViewIcons.Images.Count - 1;
                                childNode.SelectedImageIndex = this.imageListTreeViewIcons.Images.Count - 1;
                            }
                            catch (Exception)
                            {
                                childNode.ImageIndex = 255;
                                childNode.SelectedImageIndex = 255;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes all dynamically added panes and adds back the connection pane.
        /// </summary>
        private void RomoveAllDynamicPanes()
        {
            // Clearing both flags lets AddDynamicPanels and InitDynamicPanels run again. Handlers
            // are detached before the panes are dropped; removing a newly created delegate works
            // because delegates with the same target and method compare equal.
            this.panesInitialised = false;
            this.dynamicPanesAdded = false;

            if (this.panes.Contains(Cognex.GalnoRia.DataMan.UI.Resources.UIResources.GetString("ResultsPaneName")) == true)
                ((ResultsPane)this.panes[Cognex.GalnoRia.DataMan.UI.Resources.UIResources.GetString("ResultsPaneName")]).ZoomFacChanged -= new EventHandler(this.FormMain_ZoomFacChanged);

            if (this.panes.Contains(Cognex.GalnoRia.DataMan.UI.Resources.UIResources.GetString("ResultsPaneName")) == true)
            {
                ((ResultsPane)this.panes[Cognex.GalnoRia.DataMan.UI.Resources.UIResources.GetString("ResultsPaneName")]).ImageHistoryChanged -= new Cognex.GalnoRia.DataMan.Business.SetupToolBusinessLayer.CodeHandler(this.FormMain_ImageHistoryChanged);
                ((ResultsPane)this.panes[Cognex.GalnoRia.DataMan.UI.Resources.UIResources.GetString("ResultsPaneName")]).ImageHistoryCleared -= new EventHandler(this.FormMain_ImageHistoryCleared);
            }

            foreach (Cognex.GalnoRia.DataMan.UI.Panes.PaneBase pane in this.panes.Values)
            {
                // Undoes the ProgressChanged subscription that AddPane, AddBetaPane and
                // AddLicenseBitPane make.
                pane.ProgressChanged -= new ProgressReportHandler(this.pane_ProgressChanged);
            }

            //Clear out the tasks
            this.panes.Clear();

            // Toolbar buttons and menu items are rebuilt by AddPane, so they are cleared together
            // with the panes.
            this.toolBarTasks.Items.Clear();
            this.menuBarItemTasks.Items.Clear();

            //Clear the list of the ordered panes to ensure that the right panes
            //are reloaded
            this.panesOrdered.Clear();

            // Under Mono a tree selects the next node when its selected node is removed, which
            // the BeforeSelect handlers refuse while disconnected; no node is selected while clearing.
            this.treeViewBasic.SelectedNode = null;
            this.treeViewAdvanced.SelectedNode = null;
            this.treeViewBasic.Nodes.Clear();
            this.treeViewAdvanced.Nodes.Clear();

            // All four lists are cleared together, so the indices AddPane assigns start from zero
            // again, beginning with the connection pane.
            this.imageListTreeViewIcons.Images.Clear();
            this.imageListTreeViewIconsGr.Images.Clear();
            this.imageListTreeViewIconsGrForProcessMonitor.Images.Clear();
            this.imageListTreeViewIconsGrForLiveMode.Images.Clear();

            // The connection pane is added back as the start pane, the only one made visible. It
            // becomes node 0 in both trees, which the selection below depends on.
            this.AddPane(connectionPane, true);

            //Select the first item as default
            this.treeViewBasic.SelectedNode = this.treeViewBasic.Nodes[0];
            this.treeViewAdvanced.SelectedNode = this.treeViewAdvanced.Nodes[0];
            this.treeViewBasic.Focus();
            // The advanced tree receives focus last.
            this.treeViewAdvanced.Focus();
        }

        /// <summary>
        /// Adds a given pane dynamically
        /// </summary>
        /// <param name="pane">The pane to be added</param>
        private void AddPane(PaneBase pane, bool isStartPane)
        {
            // Keyed by MenuItemName. Adding a name that is already present fails here, before any
            // other list is changed.
            this.panes.Add(pane.MenuItemName, pane);
           
            // Each of the four lists receives exactly one image for the pane, so Count - 1 of
            // imageListTreeViewIcons is a valid index in every list. The lists differ only in
            // which variant they hold: the connection pane stays colored in the gray list, the
            // process monitor in its own list, and results and light/camera in the live mode list.
            this.imageListTreeViewIcons.Images.Add(pane.MenuItemImage);
            if (pane.MenuItemName.Equals(UIResources.GetString("ConnectionPaneName")) == true)
                this.imageListTreeViewIconsGr.Images.Add(pane.MenuItemImage);
            else
                this.imageListTreeViewIconsGr.Images.Add(pane.MenuItemImageGr);

            if (pane.MenuItemName.Equals(UIResources.GetString("ProcessMonitorPaneName")) == true)
                this.imageListTreeViewIconsGrForProcessMonitor.Images.Add(pane.MenuItemImage);
            else
                this.imageListTreeViewIconsGrForProcessMonitor.Images.Add(pane.MenuItemImageGr);

            if (pane.MenuItemName.Equals(UIResources.GetString("ResultsPaneName")) == true || pane.MenuItemName.Equals(UIResources.GetString("LightAndCameraSettingsPaneName")) == true)
                this.imageListTreeViewIconsGrForLiveMode.Images.Add(pane.MenuItemImage);
            else
                this.imageListTreeViewIconsGrForLiveMode.Images.Add(pane.MenuItemImageGr);

            // Both tree nodes and the toolbar button share that index. bi_Activate and
            // mbi_Activate are shared by all buttons and menu items.
            TreeNode treeNodeBasic = new TreeNode(pane.MenuItemName, this.imageListTreeViewIcons.Images.Count - 1, this.imageListTreeViewIcons.Images.Count - 1);
            this.treeViewBasic.Nodes.Add(treeNodeBasic);

            TreeNode treeNodeAdvanced = new TreeNode(pane.MenuItemName, this.imageListTreeViewIcons.Images.Count - 1, this.imageListTreeViewIcons.Images.Count - 1);
            this.treeViewAdvanced.Nodes.Add(treeNodeAdvanced);

            ButtonItem bi = new ButtonItem();
            bi.ImageIndex = this.imageListTreeViewIcons.Images.Count - 1;
            bi.ToolTipText = pane.MenuItemName;
            this.toolBarTasks.Items.Add(bi);
            bi.Activate += new EventHandler(bi_Activate);

            MenuButtonItem mbi = new MenuButtonItem();
            mbi.Text = pane.MenuItemName;
            this.menuBarItemTasks.Items.Add(mbi);
            mbi.Activate += new EventHandler(mbi_Activate);
           
            // Child nodes come from DialogNamesOrdered when present, otherwise from each dialog's
            // Text in dictionary order. They use image 255 until AddSubPaneIcons assigns real
            // indices, and they attach to the last root node, which is the one just added.
            if (pane.DialogNamesOrdered != null)
            {       
                foreach (object dlgNameObj in pane.DialogNamesOrdered)
                {
                    string dialogName = dlgNameObj as string;

                    TreeNode childNode = new TreeNode(dialogName, 255, 255);
                    this.treeViewAdvanced.Nodes[this.treeViewAdvanced.Nodes.Count - 1].Nodes.Add(childNode);
                }
            }
            else if (pane.Dialogs != null)
            {
                foreach (object dlgObj in pane.Dialogs.Values)
                {
                    Cognex.GalnoRia.DataMan.UI.Panes.PaneDialogBase dlg = dlgObj as Cognex.GalnoRia.DataMan.UI.Panes.PaneDialogBase;

                    TreeNode childNode = new TreeNode(dlg.Text, 255, 255);
                    this.treeViewAdvanced.Nodes[this.treeViewAdvanced.Nodes.Count - 1].Nodes.Add(childNode);
                }
            }

            // Only the start pane is shown. Every dialog is hidden but placed in panelMain, so
            // changing the current pane only needs visibility changes. The Contains checks stop a
            // control from being added twice when a pane is added again after
            // RomoveAllDynamicPanes.
            pane.Visible = (isStartPane == true);
            pane.Dock = pane.RecommendedDockStyle;

            pane.ProgressChanged += new ProgressReportHandler(this.pane_ProgressChanged);

            if (this.panelMain.Controls.Contains(pane) == false)
                this.panelMain.Controls.Add(pane);
            if (pane.Dialogs != null)
            {
                foreach (Cognex.GalnoRia.DataMan.UI.Panes.PaneDialogBase dlg in pane.Dialogs.Values)
                {
                    dlg.Visible = false;
                    if (this.panelMain.Controls.Contains(dlg) == false)
                        this.panelMain.Controls.Add(dlg);
                }
            }

        }

        /// <summary>
        /// Adds a beta pane dynamically on the setup tool
        /// </summary>
        private void AddBetaPane(PaneBase pane)
        {
            // A pane whose name is already present is ignored. Unlike AddPane, this adds only to
            // imageListTreeViewIcons and the advanced tree, with no basic node, toolbar button or
            // menu item, and it calls SetLanguage and assigns mManager itself.
            if (this.panes.Contains(pane.MenuItemName) == true)
                return;

            this.panes.Add(pane.MenuItemName, pane);
            pane.SetLanguage();

            this.imageListTreeViewIcons.Images.Add(pane.MenuItemImage);
            
            TreeNode treeNodeAdvanced = new TreeNode(pane.MenuItemName, this.imageListTreeViewIcons.Images.Count - 1, this.imageListTreeViewIcons.Images.Count - 1);
            this.treeViewAdvanced.Nodes.Add(treeNodeAdvanced);

            if (pane.DialogNamesOrdered != null)
            {
                foreach (object dlgNameObj in pane.DialogNamesOrdered)
                {
                    string dialogName = dlgNameObj as string;

                    TreeNode childNode = new TreeNode(dialogName, 255, 255);
                    this.treeViewAdvanced.Nodes[this.treeViewAdvanced.Nodes.Count - 1].Nodes.Add(childNode);
                }
            }
            else if (pane.Dialogs != null)
            {
                foreach (object dlgObj in pane.Dialogs.Values)
                {
                    // Dialogs are read as Form only to get their Text; they are not added to
                    // panelMain here.
                    System.Windows.Forms.Form dlg = dlgObj as System.Windows.Forms.Form;

                    TreeNode childNode = new TreeNode(dlg.Text, 255, 255);
                    this.treeViewAdvanced.Nodes[this.treeViewAdvanced.Nodes.Count - 1].Nodes.Add(childNode);
                }
            }

            // A beta pane always starts hidden.
            pane.Visible = (false);
            pane.Dock = pane.RecommendedDockStyle;

            pane.ProgressChanged += new ProgressReportHandler(this.pane_ProgressChanged);

            if (this.panelMain.Controls.Contains(pane) == false)
                this.panelMain.Controls.Add(pane);

            pane.Manager = this.mManager;
        }

        /// <summary>
        /// Removes a beta pane.
        /// </summary>
        private void RemoveBetaPane(string paneName)
        {
            // Unknown names are ignored. If the removed pane is current, the connection pane is
            // shown first; this compares the current control's Name against the table key.
            if (this.panes.Contains(paneName) == false)
                return;

            try
            {
                if (this.currentPane.Name.Equals(paneName) == true)
                    this.SetCurrentPane(this.connectionPane, false);

                // The image and the advanced tree node are removed by position 7, not by name, and
                // only when more than seven exist.
                if (this.imageListTreeViewIcons.Images.Count > 7)
                    this.imageListTreeViewIcons.Images.RemoveAt(7);

                if (this.treeViewAdvanced.Nodes.Count > 7)
                    this.treeViewAdvanced.Nodes.Remove(this.treeViewAdvanced.Nodes[7]);

                if (this.panelMain.Controls.Contains((PaneBase)this.panes[paneName]) == true)
                    this.panelMain.Controls.Remove((PaneBase)this.panes[paneName]);

                this.panes.Remove(paneName);
            }
            catch (ObjectDisposedException)
            {
                //Ignore
            }
        }

        /// <summary>
        /// Adds a license bit pane dynamically on the setup tool
        /// </summary>
        private void AddLicenseBitPane(PaneBase pane)
        {
            // Besides the duplicate check, SetLanguage and mManager are applied before the nodes
            // are built.
            if (this.panes.Contains(pane.MenuItemName) == true)
                return;

            this.panes.Add(pane.MenuItemName, pane);
            pane.SetLanguage();
            pane.Manager = this.mManager;

            this.imageListTreeViewIcons.Images.Add(pane.MenuItemImage);

            TreeNode treeNodeBasic = new TreeNode(pane.MenuItemName, this.imageListTreeViewIcons.Images.Count - 1, this.imageListTreeViewIcons.Images.Count - 1);
            treeNodeBasic.ForeColor = Color.Black;
            if (pane.Active == false)
                treeNodeBasic.ForeColor = Color.Gray;
            // Inserted at position 5 in both trees instead of appended, so the pane sits at a
            // fixed slot. Gray text marks an inactive pane.
            this.treeViewBasic.Nodes.Insert(5, treeNodeBasic);

            TreeNode treeNodeAdvanced = new TreeNode(pane.MenuItemName, this.imageListTreeViewIcons.Images.Count - 1, this.imageListTreeViewIcons.Images.Count - 1);
            treeNodeAdvanced.ForeColor = Color.Black;
            if (pane.Active == false)
                treeNodeAdvanced.ForeColor = Color.Gray;
            this.treeViewAdvanced.Nodes.Insert(5, treeNodeAdvanced);

            if (pane.DialogNamesOrdered != null)
            {
                foreach (object dlgNameObj in pane.DialogNamesOrdered)
                {
                    string dialogName = dlgNameObj as string;

                    TreeNode childNode = new TreeNode(dialogName, 255, 255);
                    // Children go under Nodes[5], the node inserted above.
                    this.treeViewAdvanced.Nodes[5].Nodes.Add(childNode);
                }
            }
            else if (pane.Dialogs != null)
            {
                foreach (object dlgObj in pane.Dialogs.Values)
                {
                    System.Windows.Forms.Form dlg = dlgObj as System.Windows.Forms.Form;

                    TreeNode childNode = new TreeNode(dlg.Text, 255, 255);
                    this.treeViewAdvanced.Nodes[5].Nodes.Add(childNode);
                }
            }

            pane.Visible = (false);
            pane.Dock = pane.RecommendedDockStyle;

            pane.ProgressChanged += new ProgressReportHandler(this.pane_ProgressChanged);

            if (this.panelMain.Controls.Contains(pane) == false)
                this.panelMain.Controls.Add(pane);
        }

        /// <summary>
        /// Removes a license bit pane.
        /// </summary>
        private void RemoveLicenseBitPane(string paneName)
        {
            // All three removals need more than eight entries. They take out image 8 and node 5
            // from both trees by position; node 5 is the slot AddLicenseBitPane inserts into.
            if (this.panes.Contains(paneName) == false)
                return;

            try
            {
                if (this.currentPane.Name.Equals(paneName) == true)
                    this.SetCurrentPane(this.connectionPane, false);

                if (this.imageListTreeViewIcons.Images.Count > 8)
                    this.imageListTreeViewIcons.Images.RemoveAt(8);

                if (this.treeViewBasic.Nodes.Count > 8)
                    this.treeViewBasic.Nodes.Remove(this.treeViewBasic.Nodes[5]);

                if (this.treeViewAdvanced.Nodes.Count > 8)
                    this.treeViewAdvanced.Nodes.Remove(this.treeViewAdvanced.Nodes[5]);

                // Removing the control from panelMain detaches it from the form; the table entry
                // is dropped last.
                if (this.panelMain.Controls.Contains((PaneBase)this.panes[paneName]) == true)
                    this.panelMain.Controls.Remove((PaneBase)this.panes[paneName]);

                this.panes.Remove(paneName);
            }
            catch (ObjectDisposedException)
            {
                //Ignore
            }
        }

        /// <summary>
        /// Callback function for handling progress info routed from management layer.
        /// </summary>
        private void pane_ProgressChanged(object sender, TaskProgressArgs e)
        {
            // Progress reaches the status bar only when the sender is visible or is the results
            // pane, so hidden panes cannot move it. Only ResultsPane updates the status text, and
            // only ConnectionPane drives progressDialog, and only while that dialog is visible.
            try
            {
                PaneBase pane = sender as PaneBase;
                if (pane != null)
                {
                    //We let the status bar keep control if one of certain panes are active
                    if (pane.Visible == true || pane.MenuItemName.Equals(UIResources.GetString("ResultsPaneName")) == true)
                    {
                        // Minimum and Maximum are set before Value so the new value is checked
                        // against the new range.
                        this.statusBar.Minimum = e.Minimum;
                        this.statusBar.Maximum = e.Maximum;
                        this.statusBar.Value = e.Value;
                        
                        if (sender is ResultsPane)
                            this.statusBarPanelStatus.Text = e.Message;

                        if (sender is ConnectionPane && this.progressDialog.Visible == true)
                        {
                            this.progressDialog.Minimum = e.Minimum;
                            this.progressDialog.Maximum = e.Maximum;
                            this.progressDialog.Value = e.Value;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Any exception from applying these values is logged at level 3 and not passed
                // back to the sending pane.
                Debug.print(this, 3, exc);
            }
        }
    }
}
