/*
 * Hosts three ValidationSettings editors (Data Matrix, QR and 1D / stacked / postal) that sit at
 * the same spot, with a drop-down list choosing which one is visible. Assigning a non-null Manager
 * runs Init, which initializes each editor against the main setup tree at its navigation path and
 * lists only the editors whose Init returned true. indexToControl maps each list position to its
 * editor so the selection handler can show the right one. Assigning null after a manager was set
 * runs UnInit on all three editors. Cut, Copy and Paste go to all three editors unless the pane is
 * hidden or one of its dialogs is showing.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Windows.Forms;

using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.DataObjects;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
    public class DataValidationPane : PaneBase
    {
        private System.Windows.Forms.Panel panelBack;
        private System.Windows.Forms.Panel panelValidationSettings;
        private ValidationSettings validationSettingsDataMatrix;
        private ValidationSettings validationSettingsQRCode;
        private ValidationSettings validationSettingsUPC;
        /// <summary>
        /// Localized pane name returned by MenuItemName; set in the constructor and again in
        /// SetLanguage.
        /// </summary>
        private string mMenuItemName;
        private ManagerBase mManager;
        private Panel panelSetups;
        private Label labelSetups;
        private ComboBox comboBoxCodeType;
        private System.ComponentModel.Container components;
        /// <summary>
        /// Keys are boxed combo box indices and values are editors; Init clears and refills it in
        /// step with the combo items, so a key always matches the position of the listed entry.
        /// </summary>
        private Hashtable indexToControl = new Hashtable();

        public DataValidationPane()
        {
            InitializeComponent();
            string name = Resources.UIResources.GetString("DataValidationPaneName");
            mMenuItemName = name;
            this.Text = name;
            // Replaces the "DataValidationPane" name assigned inside InitializeComponent with the
            // resource string.
            this.Name = Resources.UIResources.GetString("DataValidationPaneNameEnglish");
        }

        /// <summary>
        /// Repeats the constructor's naming so a language switch also updates the menu name, then
        /// passes the switch on to each editor.
        /// </summary>
        public override void SetLanguage()
        {
            string name = Resources.UIResources.GetString("DataValidationPaneName");
            mMenuItemName = name;
            this.Text = name;
            this.Name = Resources.UIResources.GetString("DataValidationPaneNameEnglish");

            labelSetups.Text = Resources.UIResources.GetString("lblSymbology");

            validationSettingsUPC.SetLanguage();
            validationSettingsQRCode.SetLanguage();
            validationSettingsDataMatrix.SetLanguage();
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DataValidationPane));
            this.panelBack = new System.Windows.Forms.Panel();
            this.panelValidationSettings = new System.Windows.Forms.Panel();
            this.panelSetups = new System.Windows.Forms.Panel();
            this.labelSetups = new System.Windows.Forms.Label();
            this.comboBoxCodeType = new System.Windows.Forms.ComboBox();
            this.validationSettingsDataMatrix = new Cognex.GalnoRia.DataMan.UI.Panes.ValidationSettings();
            this.validationSettingsQRCode = new Cognex.GalnoRia.DataMan.UI.Panes.ValidationSettings();
            this.validationSettingsUPC = new Cognex.GalnoRia.DataMan.UI.Panes.ValidationSettings();
            this.panelBack.SuspendLayout();
            this.panelValidationSettings.SuspendLayout();
            this.panelSetups.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBack
            // 
            this.panelBack.Controls.Add(this.panelValidationSettings);
            this.panelBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBack.Location = new System.Drawing.Point(0, 32);
            this.panelBack.Name = "panelBack";
            this.panelBack.Size = new System.Drawing.Size(432, 592);
            this.panelBack.TabIndex = 0;
            // 
            // panelValidationSettings
            // 
            this.panelValidationSettings.Controls.Add(this.panelSetups);
            this.panelValidationSettings.Controls.Add(this.validationSettingsDataMatrix);
            this.panelValidationSettings.Controls.Add(this.validationSettingsQRCode);
            this.panelValidationSettings.Controls.Add(this.validationSettingsUPC);
            this.panelValidationSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelValidationSettings.Location = new System.Drawing.Point(0, 0);
            this.panelValidationSettings.Name = "panelValidationSettings";
            this.panelValidationSettings.Size = new System.Drawing.Size(432, 592);
            this.panelValidationSettings.TabIndex = 10;
            // 
            // panelSetups
            // 
            this.panelSetups.Controls.Add(this.labelSetups);
            this.panelSetups.Controls.Add(this.comboBoxCodeType);
            this.panelSetups.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSetups.Location = new System.Drawing.Point(0, 0);
            this.panelSetups.Name = "panelSetups";
            this.panelSetups.Size = new System.Drawing.Size(432, 48);
            this.panelSetups.TabIndex = 9;
            // 
            // labelSetups
            // 
            this.labelSetups.Location = new System.Drawing.Point(24, 18);
            this.labelSetups.Name = "labelSetups";
            this.labelSetups.Size = new System.Drawing.Size(100, 16);
            this.labelSetups.TabIndex = 1;
            this.labelSetups.Text = "Symbology";
            // 
            // comboBoxCodeType
            // 
            this.comboBoxCodeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCodeType.Location = new System.Drawing.Point(144, 16);
            this.comboBoxCodeType.Name = "comboBoxCodeType";
            this.comboBoxCodeType.Size = new System.Drawing.Size(192, 21);
            this.comboBoxCodeType.TabIndex = 0;
            this.comboBoxCodeType.SelectedIndexChanged += new System.EventHandler(this.comboBoxCodeType_SelectedIndexChanged);
            // 
            // validationSettingsDataMatrix
            // 
            this.validationSettingsDataMatrix.Location = new System.Drawing.Point(0, 48);
            this.validationSettingsDataMatrix.Name = "validationSettingsDataMatrix";
            this.validationSettingsDataMatrix.Size = new System.Drawing.Size(416, 552);
            this.validationSettingsDataMatrix.TabIndex = 7;
            // 
            // validationSettingsQRCode
            // 
            this.validationSettingsQRCode.Location = new System.Drawing.Point(0, 48);
            this.validationSettingsQRCode.Name = "validationSettingsQRCode";
            this.validationSettingsQRCode.Size = new System.Drawing.Size(416, 552);
            this.validationSettingsQRCode.TabIndex = 6;
            // 
            // validationSettingsUPC
            // 
            this.validationSettingsUPC.Location = new System.Drawing.Point(0, 48);
            this.validationSettingsUPC.Name = "validationSettingsUPC";
            this.validationSettingsUPC.Size = new System.Drawing.Size(424, 552);
            this.validationSettingsUPC.TabIndex = 5;
            // 
            // DataValidationPane
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.panelBack);
            this.MenuItemImage = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImage")));
            this.MenuItemImageGr = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImageGr")));
            this.Name = "DataValidationPane";
            this.Size = new System.Drawing.Size(432, 624);
            this.Controls.SetChildIndex(this.panelBack, 0);
            this.panelBack.ResumeLayout(false);
            this.panelValidationSettings.ResumeLayout(false);
            this.panelSetups.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private void Init()
        {
            // Returns without touching the combo box or the map, so entries from an earlier Init
            // stay in place.
            if (Manager == null || Manager.SetupContainer == null || Manager.SetupContainer.MainSetup == null)
                return;
            
            indexToControl.Clear();
            SetupTree setup = Manager.SetupContainer.MainSetup;
            ValidationSettings[] validationSettings = new ValidationSettings[] { validationSettingsDataMatrix, validationSettingsQRCode, validationSettingsUPC };
            // Indexed in parallel with validationSettings: navigation is the path handed to each
            // editor's Init, while names supplies the text shown in the list.
            string[] navigation = new string[] { "/Data Matrix", "/QR", "/1D Barcode" };
            string[] names = new string[] { "/Data Matrix", "/QR", "/1D / Stacked / Postal" };

            comboBoxCodeType.BeginUpdate();
            comboBoxCodeType.Items.Clear();
		    
            for (int i = 0; i < validationSettings.Length; i++ )
            {
                ValidationSettings validationManager = validationSettings[i];
                if (setup == null || validationManager == null)
                    return;

                // An editor whose Init returns false gets no entry, so later positions shift; if
                // QR is skipped, the list holds "Data Matrix" at 0 and "1D / Stacked / Postal" at
                // 1, and key 1 maps to the UPC editor.
                if (validationManager.Init(setup, navigation[i], Manager))
                {
                    int index = 0;
                    // The Substring drops the leading '/', turning "/QR" into "QR"; Add returns
                    // the new item's position, which becomes the map key.
                    index = comboBoxCodeType.Items.Add(names[i].Substring(1, names[i].Length - 1));
                    
                    indexToControl.Add(index, validationManager);
                }
            }
            comboBoxCodeType.EndUpdate();

            // Items.Clear left SelectedIndex at -1, so setting 0 raises SelectedIndexChanged and
            // shows the first listed editor.
            if (comboBoxCodeType.Items.Count > 0)
                comboBoxCodeType.SelectedIndex = 0;
        }

        /// <summary>
        /// Calls UnInit on all three editors with a null setup, whether or not Init listed them.
        /// </summary>
        private void UnInit()
        {
            ValidationSettings[] validationSettings = new ValidationSettings[] { validationSettingsDataMatrix, validationSettingsQRCode, validationSettingsUPC };
            string[] navigation = new string[] { "/Data Matrix", "/QR", "/1D Barcode" };

            for (int i = 0; i < validationSettings.Length; i++)
            {
                ValidationSettings validationManager = validationSettings[i];
                validationManager.UnInit(null, navigation[i], Manager);
            }
        }

        private void comboBoxCodeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = comboBoxCodeType.SelectedIndex;
            // The combo index is looked up in the map built by Init, which matters once an editor
            // has been skipped and list positions no longer match the order of the fields.
            ValidationSettings validationSettings = (ValidationSettings)indexToControl[index];

            // The settings controls share one location and size, so every one is hidden
            // before the selected one is shown.
            foreach (ValidationSettings v in new ValidationSettings[] { validationSettingsDataMatrix, validationSettingsQRCode, validationSettingsUPC })
            {
                v.Visible = false;
            }

            validationSettings.Visible = true;
        }

        /// <summary>
        /// Reports and sets a list position, not a fixed symbology, and reads -1 when nothing is
        /// selected.
        /// </summary>
        public int TabPage
        {
            get
            {
                return comboBoxCodeType.SelectedIndex;
            }
            set
            {
                // The upper bound is the number of listed entries, which can be fewer than the
                // number of symbologies after a skipped one.
                if (0 <= value && value < comboBoxCodeType.Items.Count && comboBoxCodeType.Items.Count > 0)
                {
                    // Out-of-range values are ignored silently; an accepted value goes through
                    // SelectedIndexChanged like a user pick.
                    comboBoxCodeType.SelectedIndex = value;
                }
            }
        }

        #region PaneBase overrides
        [Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern."), ReadOnly(true), Browsable(false)]
        public override void Cut()
        {
            // Nothing happens while the pane is hidden or while any dialog in Dialogs is visible.
            if (!Visible)
                return;

            if (Dialogs != null)
            {
                foreach (PaneDialogBase pane in Dialogs.Values)
                {
                    if (pane.Visible)
                        return;
                }
            }

            // All three editors receive the call, hidden ones included, in the order UPC, Data
            // Matrix, QR.
            validationSettingsUPC.Cut();
            validationSettingsDataMatrix.Cut();
            validationSettingsQRCode.Cut();
        }

        [Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern."), ReadOnly(true), Browsable(false)]
        public override void Copy()
        {
            if (!Visible)
                return;

            if (Dialogs != null)
            {
                foreach (PaneDialogBase pane in Dialogs.Values)
                {
                    if (pane.Visible)
                        return;
                }
            }

            // Same visibility checks as Cut, then the same fan-out to all three editors.
            validationSettingsUPC.Copy();
            validationSettingsDataMatrix.Copy();
            validationSettingsQRCode.Copy();
        }

        [Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern."), ReadOnly(true), Browsable(false)]
        public override void Paste()
        {
            if (!Visible)
                return;

            if (Dialogs != null)
            {
                foreach (PaneDialogBase pane in Dialogs.Values)
                {
                    if (pane.Visible)
                        return;
                }
            }
            
            // Same visibility checks as Cut, then the same fan-out to all three editors.
            validationSettingsUPC.Paste();
            validationSettingsDataMatrix.Paste();
            validationSettingsQRCode.Paste();
        }

        /// <summary>
        /// Only stored and returned by Advanced; nothing else in the pane reads it.
        /// </summary>
        bool mAdvanced;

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

        [Description("This is the name of the pane as it shold appear in the applications menu"), Category("Appearance"), Browsable(true)]
        public override string MenuItemName
        {
            get
            {
                return mMenuItemName;
            }
        }

        [Description("This object provides all the actual background funtionality of the Setup Tool.\nIt is analgous to the Model from the MVC pattern."), ReadOnly(true), Browsable(false)]
        public override ManagerBase Manager
        {
            get
            {
                return mManager;
            }
            set
            {
                // Each non-null assignment reruns Init and rebuilds the list. A null assignment
                // calls UnInit but leaves mManager as it was, so the getter still returns the
                // previous manager.
                if (value != null)
                {
                    mManager = value;
                    Init();
                }
                else
                {
                    if (mManager != null)
                        UnInit();
                }
            }
        }

        [Description("This is the dockstyle that the pane was designed to have"), Category("Layout"), Browsable(true)]
        public override DockStyle RecommendedDockStyle
        {
            get
            {
                return DockStyle.None;
            }
        }

        public override bool Active
        {
            get
            {
                // The getter reflects only the Data Matrix editor, while the setter passes the
                // value to the base class alone.
                return validationSettingsDataMatrix.Active;
            }
            set
            {
                base.Active = value;
            }
        }
        #endregion

    }
}
