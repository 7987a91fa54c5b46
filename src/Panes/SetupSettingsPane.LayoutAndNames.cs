using System;
using System.Drawing;
using System.Windows.Forms;

using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.UI.Resources;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
    public partial class SetupSettingsPane
    {
        /// <summary>
        /// Places the contents: panelBack below the title; the tab control as large as the setup
        /// container of the shown tab (its standard or advanced view), the image display as wide as
        /// the tab control with the viewer centred in it.
        /// </summary>
        private void SetupSettingsPane_Layout(object sender, LayoutEventArgs e)
        {
            if (this.Disposing || this.IsDisposed)
            {
                return;
            }
            SetupControlContainer shown = setupContainerControlMain;
            if (tabControlSetups.SelectedTab != null && tabControlSetups.SelectedTab.Controls.Count > 0)
            {
                shown = (SetupControlContainer)tabControlSetups.SelectedTab.Controls[0];
            }
            tabControlSetups.Size = new Size(shown.Width + 8, shown.Height + tabControlSetups.ItemSize.Height + 12);
            panelMid.Height = tabControlSetups.Bottom + 8;
            groupBox1.Width = tabControlSetups.Width;
            panelViewer.Left = (groupBox1.Width - panelViewer.Width) / 2;

            panelBack.Location = new Point(0, GetTitleBottom() + 8);
            panelBack.Size = new Size(tabControlSetups.Right + 8, panelTop.Height + panelMid.Height);
        }

        /// <summary>
        /// Shows a setup's name on its tab: "number: " and the first five characters, the whole
        /// name as the tooltip. A setup without a translated name shows the main or default setup
        /// name.
        /// </summary>
        private void Setup_NameChanged(object sender, EventArgs e)
        {
            SetupTree setup = sender as SetupTree;
            if (this.IsDisposed || setup == null || !setupToTagPage.Contains(setup))
            {
                return;
            }
            string name = setup.NameTranslated;
            if (name == null)
            {
                name = UIResources.GetString(setup.IsMainSetup ? "MainSetupName" : "DefaultSetupName");
            }
            TabPage tabPage = (TabPage)setupToTagPage[setup];
            tabPage.ToolTipText = name;
            tabPage.Text = (setup.Id + 1).ToString() + ": " + (name.Length > 5 ? name.Substring(0, 5) + "..." : name);
        }
    }
}
