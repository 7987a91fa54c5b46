/*
 * Pushes edits from the output 7, beeper and output-string controls into their parameter objects,
 * and routes clipboard Cut, Copy and Paste to the output-string text box. Text boxes commit on
 * Return or when focus leaves. The pulse-width box parses an integer and, if that throws, restores
 * its text from the parameter's current ValueString. The clipboard methods do nothing while the
 * control is hidden.
 */
namespace Cognex.GalnoRia.DataMan.UI.Panes
{
    public partial class SystemSettingsOutput : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// radio button event handler.
        /// </summary>
        /// <param name="sender">not used.</param>
        /// <param name="e">not used.</param>
        private void radioButtonOut7_Open_CheckedChanged(object sender, System.EventArgs e)
        {
            // Items2Val maps names to values. If the needed key is missing, Value stays unchanged,
            // so checked sets "Open" and unchecked falls through to "Closed".
            if (radioButtonOut7_Open.Checked && out7_ActionParameter.Items2Val.Contains("Open"))
            {
                out7_ActionParameter.Value = (int)out7_ActionParameter.Items2Val["Open"];
                return;
            }
            if (!radioButtonOut7_Open.Checked && out7_ActionParameter.Items2Val.Contains("Closed"))
            {
                out7_ActionParameter.Value = (int)out7_ActionParameter.Items2Val["Closed"];
            }
        }

        /// <summary>
        /// handler.
        /// </summary>
        /// <param name="sender">not used.</param>
        /// <param name="e">key event args.</param>
        private void textBoxOut7_PulseWidth_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Only Return commits the text. Other keys just edit the box.
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                try
                {
                    // Input such as "abc", "" or "99999999999" makes int.Parse throw. The catch
                    // takes any exception, including one from the Value setter, and reverts the
                    // text.
                    out7_PulseWidthParameter.Value = int.Parse(textBoxOut7_PulseWidth.Text);
                }
                catch (System.Exception)
                {
                    textBoxOut7_PulseWidth.Text = out7_PulseWidthParameter.ValueString;
                }
            }
        }

        /// <summary>
        /// handler.
        /// </summary>
        /// <param name="sender">not used.</param>
        /// <param name="e">not used.</param>
        private void textBoxOut7_PulseWidth_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // This repeats the Return commit, so pressing Return and then leaving the box
                // writes the same value twice.
                out7_PulseWidthParameter.Value = int.Parse(textBoxOut7_PulseWidth.Text);
            }
            catch (System.Exception)
            {
                textBoxOut7_PulseWidth.Text = out7_PulseWidthParameter.ValueString;
            }
        }

        /// <summary>
        /// handler
        /// </summary>
        /// <param name="sender">not used.</param>
        /// <param name="e">not used.</param>
        private void checkBoxEnableBeeper_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBoxEnableBeeper.Checked)
            {
                enableBeeperParameter.Value = 1;
                return;
            }
            // Checked maps to 1 and unchecked to 0.
            enableBeeperParameter.Value = 0;
        }

        private void textBoxOutputString_Leave(object sender, System.EventArgs e)
        {
            // The text is stored as typed, empty included, with no check.
            outputStringParameter.Value = textBoxOutputString.Text;
        }

        private void textBoxOutputString_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                outputStringParameter.Value = textBoxOutputString.Text;
            }
        }

        /// <summary>
        /// Places the contained elements in the right spot.
        /// </summary>
        /// <param name="sender">not used.</param>
        /// <param name="e">not used.</param>
        private void SetupStandard_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
        {
            // Pinning the panel at the origin and copying its size keeps the control exactly the
            // panel's extent.
            panelBack.Location = new System.Drawing.Point(0, 0);
            this.Size = panelBack.Size;
        }

        /// <summary>
        /// Cut to clipboard if visible and has selection.
        /// </summary>
        public void Cut()
        {
            if (!this.Visible)
            {
                return;
            }
            // A SelectionLength of 0 means nothing is selected, so the call does nothing rather
            // than cutting an empty string.
            if (textBoxOutputString.SelectionLength > 0)
            {
                textBoxOutputString.Cut();
            }
        }

        /// <summary>
        /// Copy to clipboard if visible and has selection.
        /// </summary>
        public void Copy()
        {
            if (!this.Visible)
            {
                return;
            }
            if (textBoxOutputString.SelectionLength > 0)
            {
                textBoxOutputString.Copy();
            }
        }

        /// <summary>
        /// Paste from clipboard if visible.
        /// </summary>
        public void Paste()
        {
            if (!this.Visible)
            {
                return;
            }
            // Pasting needs text data on the clipboard and the box to hold focus, so a paste
            // command sent while another control is focused is ignored.
            if (System.Windows.Forms.Clipboard.GetDataObject().GetDataPresent(System.Windows.Forms.DataFormats.Text) && textBoxOutputString.Focused)
            {
                textBoxOutputString.Paste();
            }
        }
    }
}
