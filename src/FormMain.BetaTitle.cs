using System.Windows.Forms;

namespace Cognex.GalnoRia.DataMan.UI
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Marks the title bar with the word BETA while expert access is on (needToAddBeta).
        /// </summary>
        private void addBetaToTitle()
        {
            Text = Text + " BETA";
        }
    }
}
