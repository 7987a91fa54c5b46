using System;

using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.UI.Resources;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
    public partial class ResultsPane
    {
        /// <summary>
        /// A setup was renamed (or the language changed): the setup buttons show the new names.
        /// </summary>
        private void MainSetup_NameTranslatedChanged(object sender, EventArgs e)
        {
            UpdateSetupSelectionButtons();
        }

        /// <summary>
        /// Writes each setup's name on its selection button (buttonXP1 the main setup, buttonXP2
        /// to buttonXP4 the additional setups 1 to 3) and as the button's tooltip. A setup without
        /// a translated name shows the main setup name or the default setup name with its number.
        /// Does nothing before a setup container has arrived.
        /// </summary>
        private void UpdateSetupSelectionButtons()
        {
            if (mManager == null || mManager.SetupContainer == null || mManager.SetupContainer.MainSetup == null)
            {
                return;
            }
            PinkieControls.ButtonXP[] buttons = new PinkieControls.ButtonXP[] { buttonXP1, buttonXP2, buttonXP3, buttonXP4 };
            for (int i = 0; i < buttons.Length; i++)
            {
                SetupTree setup = (i == 0) ? mManager.SetupContainer.MainSetup : mManager.SetupContainer.AdditionalSetups[i];
                if (setup == null)
                {
                    continue;
                }
                string name = setup.NameTranslated;
                if (name == null)
                {
                    name = setup.IsMainSetup ? UIResources.GetString("MainSetupName") : UIResources.GetString("DefaultSetupName") + " " + (setup.Id + 1);
                }
                buttons[i].Text = name;
                toolTipButtons.SetToolTip(buttons[i], name);
            }
        }
    }
}
