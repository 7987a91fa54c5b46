/*
 * Copies each change on the output settings page into its own outN_ parameter field, one handler
 * per control and output, with no state shared between handlers. The ResForExtIllu check boxes
 * write their bool straight into the parameter. The event check boxes and the Open radio buttons
 * look up a named item in the parameter's Items2Val table and write the integer stored under it,
 * so the item's name, not a fixed number, decides what is written. Each pulse width box's KeyDown
 * handler forwards Enter to its Leave handler, so both paths use one parse-and-commit routine.
 */
namespace Cognex.GalnoRia.DataMan.UI.Panes
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// The control-to-parameter handlers of outputs 2 to 6 and the check box handlers of output 7,
    /// the same as those of outputs 0 and 1 (SystemSettingsOutput.ValueHandlers.cs): each event check box
    /// writes the "Used" or "Unused" item, the Open button writes "Open" or "Closed", and the
    /// pulse width is committed on Enter and on Leave and reverts to the parameter's text when it
    /// is refused.
    /// </summary>
    public partial class SystemSettingsOutput : UserControl
    {
        //Out2
        private void checkBoxOut2_ResForExtIllu_CheckedChanged(object sender, EventArgs e)
        {
            // The bool goes in as it is, with no item lookup. Any change of Checked raises
            // CheckedChanged and writes the parameter again, whether the user clicks or code sets
            // the property.
            out2_ResForExtIlluParameter.Value = checkBoxOut2_ResForExtIllu.Checked;
        }

        /// <summary>
        /// Each event check box handler tests Contains before it reads the indexer. If Items2Val
        /// has no entry for the key that matches the box's new state, nothing is written and the
        /// parameter keeps its old value.
        /// </summary>
        private void checkBoxOut2_Read_CheckedChanged(object sender, EventArgs e)
        {
            // The indexer returns an object, and the (Int32) cast unboxes it. The stored entry
            // must therefore be a boxed Int32, or the cast throws InvalidCastException. For
            // example, if the table held "Used" under 1 and "Unused" under 0, ticking would write
            // 1 and clearing would write 0.
            if (checkBoxOut2_Read.Checked && out2_ReadParameter.Items2Val.Contains("Used"))
                out2_ReadParameter.Value = (Int32)out2_ReadParameter.Items2Val["Used"];
            else if (!checkBoxOut2_Read.Checked && out2_ReadParameter.Items2Val.Contains("Unused"))
                out2_ReadParameter.Value = (Int32)out2_ReadParameter.Items2Val["Unused"];
        }

        /// <summary>
        /// The second test is an else-if on !Checked rather than a plain else. A ticked box with no
        /// "Used" entry therefore never falls through to the "Unused" write.
        /// </summary>
        private void checkBoxOut2_NoRead_CheckedChanged(object sender, EventArgs e)
        {
            // The handler reads its own check box field, not sender. It always acts on output 2's
            // NoRead box, whichever control raised the event.
            if (checkBoxOut2_NoRead.Checked && out2_NoReadParameter.Items2Val.Contains("Used"))
                out2_NoReadParameter.Value = (Int32)out2_NoReadParameter.Items2Val["Used"];
            else if (!checkBoxOut2_NoRead.Checked && out2_NoReadParameter.Items2Val.Contains("Unused"))
                out2_NoReadParameter.Value = (Int32)out2_NoReadParameter.Items2Val["Unused"];
        }

        private void checkBoxOut2_ValidationFailure_CheckedChanged(object sender, EventArgs e)
        {
            // The value written is whatever Items2Val holds at the moment of the event. Entries
            // that change later affect only the next click, not values already written.
            if (checkBoxOut2_ValidationFailure.Checked && out2_ValidationFailureParameter.Items2Val.Contains("Used"))
                out2_ValidationFailureParameter.Value = (Int32)out2_ValidationFailureParameter.Items2Val["Used"];
            else if (!checkBoxOut2_ValidationFailure.Checked && out2_ValidationFailureParameter.Items2Val.Contains("Unused"))
                out2_ValidationFailureParameter.Value = (Int32)out2_ValidationFailureParameter.Items2Val["Unused"];
        }

        private void checkBoxOut2_TriggerOverrun_CheckedChanged(object sender, EventArgs e)
        {
            // The handler only writes to the parameter and never sets the box from it. When no
            // matching key exists, the box shows its new tick while the parameter keeps its
            // earlier value.
            if (checkBoxOut2_TriggerOverrun.Checked && out2_TriggerOverrunParameter.Items2Val.Contains("Used"))
                out2_TriggerOverrunParameter.Value = (Int32)out2_TriggerOverrunParameter.Items2Val["Used"];
            else if (!checkBoxOut2_TriggerOverrun.Checked && out2_TriggerOverrunParameter.Items2Val.Contains("Unused"))
                out2_TriggerOverrunParameter.Value = (Int32)out2_TriggerOverrunParameter.Items2Val["Unused"];
        }

        private void checkBoxOut2_BufferOverflow_CheckedChanged(object sender, EventArgs e)
        {
            // Both keys are compared exactly as the literals "Used" and "Unused" appear. Every
            // event check box handler in this class uses the same pair.
            if (checkBoxOut2_BufferOverflow.Checked && out2_BufferOverflowParameter.Items2Val.Contains("Used"))
                out2_BufferOverflowParameter.Value = (Int32)out2_BufferOverflowParameter.Items2Val["Used"];
            else if (!checkBoxOut2_BufferOverflow.Checked && out2_BufferOverflowParameter.Items2Val.Contains("Unused"))
                out2_BufferOverflowParameter.Value = (Int32)out2_BufferOverflowParameter.Items2Val["Unused"];
        }

        private void checkBoxOut2_VerificationFailure_CheckedChanged(object sender, EventArgs e)
        {
            // Trace for a box that is cleared while both keys exist: the first test fails on
            // Checked, the second passes, and Value receives the integer stored under "Unused".
            if (checkBoxOut2_VerificationFailure.Checked && out2_VerificationFailureParameter.Items2Val.Contains("Used"))
                out2_VerificationFailureParameter.Value = (Int32)out2_VerificationFailureParameter.Items2Val["Used"];
            else if (!checkBoxOut2_VerificationFailure.Checked && out2_VerificationFailureParameter.Items2Val.Contains("Unused"))
                out2_VerificationFailureParameter.Value = (Int32)out2_VerificationFailureParameter.Items2Val["Unused"];
        }

        /// <summary>
        /// CheckedChanged fires on both transitions of this radio button. The handler writes "Open"
        /// when the button gains its check and "Closed" when it loses it. In WinForms it loses the
        /// check when another radio button in the same container is checked.
        /// </summary>
        private void radioButtonOut2_Open_CheckedChanged(object sender, EventArgs e)
        {
            // A switch inside a radio group raises CheckedChanged on both buttons. Only the Open
            // button is handled here, so after the switch away from it the parameter holds the
            // "Closed" item.
            if (radioButtonOut2_Open.Checked && out2_ActionParameter.Items2Val.Contains("Open"))
                out2_ActionParameter.Value = (Int32)out2_ActionParameter.Items2Val["Open"];
            else if (!radioButtonOut2_Open.Checked && out2_ActionParameter.Items2Val.Contains("Closed"))
                out2_ActionParameter.Value = (Int32)out2_ActionParameter.Items2Val["Closed"];
        }

        /// <summary>
        /// KeyCode leaves out the modifier keys, so Shift+Enter and Ctrl+Enter commit too.
        /// e.Handled stays false, so the key still goes on to the text box's own handling.
        /// </summary>
        private void textBoxOut2_PulseWidth_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys.Return has the same value as Keys.Enter. After an Enter commit, moving focus
            // runs Leave again, so the same text is parsed and written a second time.
            if (e.KeyCode == Keys.Return)
                textBoxOut2_PulseWidth_Leave(sender, e);
        }

        /// <summary>
        /// This is the single commit routine for output 2's pulse width. It ignores sender and e,
        /// which lets KeyDown pass its KeyEventArgs in unchanged.
        /// </summary>
        private void textBoxOut2_PulseWidth_Leave(object sender, EventArgs e)
        {
            // The try covers both the parse and the assignment. An exception from either one ends
            // in the same rollback.
            try
            {
                // Int32.Parse with its default style accepts surrounding white space and a leading
                // sign. " 250 " gives 250, and "-5" gives -5, which is handed to the setter. "",
                // "12ms" and "2.5" throw FormatException. "3000000000" is above 2147483647 and
                // throws OverflowException.
                out2_PulseWidthParameter.Value = Int32.Parse(textBoxOut2_PulseWidth.Text);
            }
            catch (Exception)
            {
                // Only the text changes here: it returns to the parameter's current ValueString,
                // and the parameter keeps the value it had before the rejected entry. Typing "abc"
                // therefore brings back the last accepted text.
                textBoxOut2_PulseWidth.Text = out2_PulseWidthParameter.ValueString;
            }
        }

        //Out3
        private void checkBoxOut3_ResForExtIllu_CheckedChanged(object sender, EventArgs e)
        {
            // Output 3's handlers repeat output 2's one for one; only the field prefixes differ.
            // Any change to the mapping rules has to be repeated in each output's block.
            out3_ResForExtIlluParameter.Value = checkBoxOut3_ResForExtIllu.Checked;
        }

        private void checkBoxOut3_Read_CheckedChanged(object sender, EventArgs e)
        {
            // Trace for a ticked box when Items2Val holds only "Unused": the first test fails on
            // Contains, the second fails on !Checked, and nothing is written.
            if (checkBoxOut3_Read.Checked && out3_ReadParameter.Items2Val.Contains("Used"))
                out3_ReadParameter.Value = (Int32)out3_ReadParameter.Items2Val["Used"];
            else if (!checkBoxOut3_Read.Checked && out3_ReadParameter.Items2Val.Contains("Unused"))
                out3_ReadParameter.Value = (Int32)out3_ReadParameter.Items2Val["Unused"];
        }

        private void checkBoxOut3_NoRead_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxOut3_NoRead.Checked && out3_NoReadParameter.Items2Val.Contains("Used"))
                out3_NoReadParameter.Value = (Int32)out3_NoReadParameter.Items2Val["Used"];
            else if (!checkBoxOut3_NoRead.Checked && out3_NoReadParameter.Items2Val.Contains("Unused"))
                out3_NoReadParameter.Value = (Int32)out3_NoReadParameter.Items2Val["Unused"];
        }

        private void checkBoxOut3_ValidationFailure_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxOut3_ValidationFailure.Checked && out3_ValidationFailureParameter.Items2Val.Contains("Used"))
                out3_ValidationFailureParameter.Value = (Int32)out3_ValidationFailureParameter.Items2Val["Used"];
            else if (!checkBoxOut3_ValidationFailure.Checked && out3_ValidationFailureParameter.Items2Val.Contains("Unused"))
                out3_ValidationFailureParameter.Value = (Int32)out3_ValidationFailureParameter.Items2Val["Unused"];
        }

        private void checkBoxOut3_TriggerOverrun_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxOut3_TriggerOverrun.Checked && out3_TriggerOverrunParameter.Items2Val.Contains("Used"))
                out3_TriggerOverrunParameter.Value = (Int32)out3_TriggerOverrunParameter.Items2Val["Used"];
            else if (!checkBoxOut3_TriggerOverrun.Checked && out3_TriggerOverrunParameter.Items2Val.Contains("Unused"))
                out3_TriggerOverrunParameter.Value = (Int32)out3_TriggerOverrunParameter.Items2Val["Unused"];
        }

        private void checkBoxOut3_BufferOverflow_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxOut3_BufferOverflow.Checked && out3_BufferOverflowParameter.Items2Val.Contains("Used"))
                out3_BufferOverflowParameter.Value = (Int32)out3_BufferOverflowParameter.Items2Val["Used"];
            else if (!checkBoxOut3_BufferOverflow.Checked && out3_BufferOverflowParameter.Items2Val.Contains("Unused"))
                out3_BufferOverflowParameter.Value = (Int32)out3_BufferOverflowParameter.Items2Val["Unused"];
        }

        private void checkBoxOut3_VerificationFailure_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxOut3_VerificationFailure.Checked && out3_VerificationFailureParameter.Items2Val.Contains("Used"))
                out3_VerificationFailureParameter.Value = (Int32)out3_VerificationFailureParameter.Items2Val["Used"];
            else if (!checkBoxOut3_VerificationFailure.Checked && out3_VerificationFailureParameter.Items2Val.Contains("Unused"))
                out3_VerificationFailureParameter.Value = (Int32)out3_VerificationFailureParameter.Items2Val["Unused"];
        }

        /// <summary>
        /// In WinForms, setting Checked to the value it already has raises no CheckedChanged. Code
        /// that loads the page from the parameters triggers a write back here only when the
        /// button's state actually changes.
        /// </summary>
        private void radioButtonOut3_Open_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonOut3_Open.Checked && out3_ActionParameter.Items2Val.Contains("Open"))
                out3_ActionParameter.Value = (Int32)out3_ActionParameter.Items2Val["Open"];
            else if (!radioButtonOut3_Open.Checked && out3_ActionParameter.Items2Val.Contains("Closed"))
                out3_ActionParameter.Value = (Int32)out3_ActionParameter.Items2Val["Closed"];
        }

        private void textBoxOut3_PulseWidth_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits without moving focus, so the typed value reaches output 3's parameter
            // while the caret stays in the box.
            if (e.KeyCode == Keys.Return)
                textBoxOut3_PulseWidth_Leave(sender, e);
        }

        private void textBoxOut3_PulseWidth_Leave(object sender, EventArgs e)
        {
            try
            {
                // The catch is not limited to parse errors. An exception thrown by the Value
                // setter, for example when it refuses a parsed number, ends in the same text
                // rollback.
                out3_PulseWidthParameter.Value = Int32.Parse(textBoxOut3_PulseWidth.Text);
            }
            catch (Exception)
            {
                // No message is shown. A rejected entry only shows up as the box's text jumping
                // back to the parameter's value.
                textBoxOut3_PulseWidth.Text = out3_PulseWidthParameter.ValueString;
            }
        }

        //Out4
        private void checkBoxOut4_ResForExtIllu_CheckedChanged(object sender, EventArgs e)
        {
            // Output 4 uses the same two write styles: a direct bool for ResForExtIllu and an
            // Items2Val lookup for each event box.
            out4_ResForExtIlluParameter.Value = checkBoxOut4_ResForExtIllu.Checked;
        }

        private void checkBoxOut4_Read_CheckedChanged(object sender, EventArgs e)
        {
            // Each event check box has a parameter of its own, so ticking Read for output 4
            // changes nothing on any other output.
            if (checkBoxOut4_Read.Checked && out4_ReadParameter.Items2Val.Contains("Used"))
                out4_ReadParameter.Value = (Int32)out4_ReadParameter.Items2Val["Used"];
            else if (!checkBoxOut4_Read.Checked && out4_ReadParameter.Items2Val.Contains("Unused"))
                out4_ReadParameter.Value = (Int32)out4_ReadParameter.Items2Val["Unused"];
        }

        private void checkBoxOut4_NoRead_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxOut4_NoRead.Checked && out4_NoReadParameter.Items2Val.Contains("Used"))
                out4_NoReadParameter.Value = (Int32)out4_NoReadParameter.Items2Val["Used"];
            else if (!checkBoxOut4_NoRead.Checked && out4_NoReadParameter.Items2Val.Contains("Unused"))
                out4_NoReadParameter.Value = (Int32)out4_NoReadParameter.Items2Val["Unused"];
        }

        private void checkBoxOut4_ValidationFailure_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxOut4_ValidationFailure.Checked && out4_ValidationFailureParameter.Items2Val.Contains("Used"))
                out4_ValidationFailureParameter.Value = (Int32)out4_ValidationFailureParameter.Items2Val["Used"];
            else if (!checkBoxOut4_ValidationFailure.Checked && out4_ValidationFailureParameter.Items2Val.Contains("Unused"))
                out4_ValidationFailureParameter.Value = (Int32)out4_ValidationFailureParameter.Items2Val["Unused"];
        }

        private void checkBoxOut4_TriggerOverrun_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxOut4_TriggerOverrun.Checked && out4_TriggerOverrunParameter.Items2Val.Contains("Used"))
                out4_TriggerOverrunParameter.Value = (Int32)out4_TriggerOverrunParameter.Items2Val["Used"];
            else if (!checkBoxOut4_TriggerOverrun.Checked && out4_TriggerOverrunParameter.Items2Val.Contains("Unused"))
                out4_TriggerOverrunParameter.Value = (Int32)out4_TriggerOverrunParameter.Items2Val["Unused"];
        }

        private void checkBoxOut4_BufferOverflow_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxOut4_BufferOverflow.Checked && out4_BufferOverflowParameter.Items2Val.Contains("Used"))
                out4_BufferOverflowParameter.Value = (Int32)out4_BufferOverflowParameter.Items2Val["Used"];
            else if (!checkBoxOut4_BufferOverflow.Checked && out4_BufferOverflowParameter.Items2Val.Contains("Unused"))
                out4_BufferOverflowParameter.Value = (Int32)out4_BufferOverflowParameter.Items2Val["Unused"];
        }

        private void checkBoxOut4_VerificationFailure_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxOut4_VerificationFailure.Checked && out4_VerificationFailureParameter.Items2Val.Contains("Used"))
                out4_VerificationFailureParameter.Value = (Int32)out4_VerificationFailureParameter.Items2Val["Used"];
            else if (!checkBoxOut4_VerificationFailure.Checked && out4_VerificationFailureParameter.Items2Val.Contains("Unused"))
                out4_VerificationFailureParameter.Value = (Int32)out4_VerificationFailureParameter.Items2Val["Unused"];
        }

        private void radioButtonOut4_Open_CheckedChanged(object sender, EventArgs e)
        {
            // The Open radio button's item pair is "Open" and "Closed", not "Used" and "Unused";
            // the Contains guards work the same way.
            if (radioButtonOut4_Open.Checked && out4_ActionParameter.Items2Val.Contains("Open"))
                out4_ActionParameter.Value = (Int32)out4_ActionParameter.Items2Val["Open"];
            else if (!radioButtonOut4_Open.Checked && out4_ActionParameter.Items2Val.Contains("Closed"))
                out4_ActionParameter.Value = (Int32)out4_ActionParameter.Items2Val["Closed"];
        }

        private void textBoxOut4_PulseWidth_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                textBoxOut4_PulseWidth_Leave(sender, e);
        }

        private void textBoxOut4_PulseWidth_Leave(object sender, EventArgs e)
        {
            try
            {
                // Trace: "0" parses to 0 and is assigned. Whether 0 is kept depends on the setter;
                // if the setter throws, the catch restores ValueString.
                out4_PulseWidthParameter.Value = Int32.Parse(textBoxOut4_PulseWidth.Text);
            }
            catch (Exception)
            {
                // Restoring from ValueString keeps the box in step with the parameter, so a later
                // Leave with no edits parses the accepted text again.
                textBoxOut4_PulseWidth.Text = out4_PulseWidthParameter.ValueString;
            }
        }

        //Out5
        private void checkBoxOut5_ResForExtIllu_CheckedChanged(object sender, EventArgs e)
        {
            // Output 5's handlers follow the same pattern; the notes on the guards, the radio
            // transitions and the parsing apply here too.
            out5_ResForExtIlluParameter.Value = checkBoxOut5_ResForExtIllu.Checked;
        }

        private void checkBoxOut5_Read_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxOut5_Read.Checked && out5_ReadParameter.Items2Val.Contains("Used"))
                out5_ReadParameter.Value = (Int32)out5_ReadParameter.Items2Val["Used"];
            else if (!checkBoxOut5_Read.Checked && out5_ReadParameter.Items2Val.Contains("Unused"))
                out5_ReadParameter.Value = (Int32)out5_ReadParameter.Items2Val["Unused"];
        }

        private void checkBoxOut5_NoRead_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxOut5_NoRead.Checked && out5_NoReadParameter.Items2Val.Contains("Used"))
                out5_NoReadParameter.Value = (Int32)out5_NoReadParameter.Items2Val["Used"];
            else if (!checkBoxOut5_NoRead.Checked && out5_NoReadParameter.Items2Val.Contains("Unused"))
                out5_NoReadParameter.Value = (Int32)out5_NoReadParameter.Items2Val["Unused"];
        }

        private void checkBoxOut5_ValidationFailure_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxOut5_ValidationFailure.Checked && out5_ValidationFailureParameter.Items2Val.Contains("Used"))
                out5_ValidationFailureParameter.Value = (Int32)out5_ValidationFailureParameter.Items2Val["Used"];
            else if (!checkBoxOut5_ValidationFailure.Checked && out5_ValidationFailureParameter.Items2Val.Contains("Unused"))
                out5_ValidationFailureParameter.Value = (Int32)out5_ValidationFailureParameter.Items2Val["Unused"];
        }

        private void checkBoxOut5_TriggerOverrun_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxOut5_TriggerOverrun.Checked && out5_TriggerOverrunParameter.Items2Val.Contains("Used"))
                out5_TriggerOverrunParameter.Value = (Int32)out5_TriggerOverrunParameter.Items2Val["Used"];
            else if (!checkBoxOut5_TriggerOverrun.Checked && out5_TriggerOverrunParameter.Items2Val.Contains("Unused"))
                out5_TriggerOverrunParameter.Value = (Int32)out5_TriggerOverrunParameter.Items2Val["Unused"];
        }

        private void checkBoxOut5_BufferOverflow_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxOut5_BufferOverflow.Checked && out5_BufferOverflowParameter.Items2Val.Contains("Used"))
                out5_BufferOverflowParameter.Value = (Int32)out5_BufferOverflowParameter.Items2Val["Used"];
            else if (!checkBoxOut5_BufferOverflow.Checked && out5_BufferOverflowParameter.Items2Val.Contains("Unused"))
                out5_BufferOverflowParameter.Value = (Int32)out5_BufferOverflowParameter.Items2Val["Unused"];
        }

        private void checkBoxOut5_VerificationFailure_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxOut5_VerificationFailure.Checked && out5_VerificationFailureParameter.Items2Val.Contains("Used"))
                out5_VerificationFailureParameter.Value = (Int32)out5_VerificationFailureParameter.Items2Val["Used"];
            else if (!checkBoxOut5_VerificationFailure.Checked && out5_VerificationFailureParameter.Items2Val.Contains("Unused"))
                out5_VerificationFailureParameter.Value = (Int32)out5_VerificationFailureParameter.Items2Val["Unused"];
        }

        private void radioButtonOut5_Open_CheckedChanged(object sender, EventArgs e)
        {
            // A programmatic Checked change on this radio button writes the parameter just as a
            // click does, since CheckedChanged cannot tell the two apart.
            if (radioButtonOut5_Open.Checked && out5_ActionParameter.Items2Val.Contains("Open"))
                out5_ActionParameter.Value = (Int32)out5_ActionParameter.Items2Val["Open"];
            else if (!radioButtonOut5_Open.Checked && out5_ActionParameter.Items2Val.Contains("Closed"))
                out5_ActionParameter.Value = (Int32)out5_ActionParameter.Items2Val["Closed"];
        }

        private void textBoxOut5_PulseWidth_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys other than Enter pass through untouched; only focus loss or Enter commits, so
            // typing alone writes nothing.
            if (e.KeyCode == Keys.Return)
                textBoxOut5_PulseWidth_Leave(sender, e);
        }

        private void textBoxOut5_PulseWidth_Leave(object sender, EventArgs e)
        {
            try
            {
                // The text is parsed as a plain integer with no unit suffix, so "100" is accepted
                // and "100 ms" is rejected and rolled back.
                out5_PulseWidthParameter.Value = Int32.Parse(textBoxOut5_PulseWidth.Text);
            }
            catch (Exception)
            {
                textBoxOut5_PulseWidth.Text = out5_PulseWidthParameter.ValueString;
            }
        }

        //Out6
        private void checkBoxOut6_ResForExtIllu_CheckedChanged(object sender, EventArgs e)
        {
            // Output 6 repeats the same handler set with out6_ fields, wired to its own controls.
            out6_ResForExtIlluParameter.Value = checkBoxOut6_ResForExtIllu.Checked;
        }

        private void checkBoxOut6_Read_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxOut6_Read.Checked && out6_ReadParameter.Items2Val.Contains("Used"))
                out6_ReadParameter.Value = (Int32)out6_ReadParameter.Items2Val["Used"];
            else if (!checkBoxOut6_Read.Checked && out6_ReadParameter.Items2Val.Contains("Unused"))
                out6_ReadParameter.Value = (Int32)out6_ReadParameter.Items2Val["Unused"];
        }

        private void checkBoxOut6_NoRead_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxOut6_NoRead.Checked && out6_NoReadParameter.Items2Val.Contains("Used"))
                out6_NoReadParameter.Value = (Int32)out6_NoReadParameter.Items2Val["Used"];
            else if (!checkBoxOut6_NoRead.Checked && out6_NoReadParameter.Items2Val.Contains("Unused"))
                out6_NoReadParameter.Value = (Int32)out6_NoReadParameter.Items2Val["Unused"];
        }

        private void checkBoxOut6_ValidationFailure_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxOut6_ValidationFailure.Checked && out6_ValidationFailureParameter.Items2Val.Contains("Used"))
                out6_ValidationFailureParameter.Value = (Int32)out6_ValidationFailureParameter.Items2Val["Used"];
            else if (!checkBoxOut6_ValidationFailure.Checked && out6_ValidationFailureParameter.Items2Val.Contains("Unused"))
                out6_ValidationFailureParameter.Value = (Int32)out6_ValidationFailureParameter.Items2Val["Unused"];
        }

        private void checkBoxOut6_TriggerOverrun_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxOut6_TriggerOverrun.Checked && out6_TriggerOverrunParameter.Items2Val.Contains("Used"))
                out6_TriggerOverrunParameter.Value = (Int32)out6_TriggerOverrunParameter.Items2Val["Used"];
            else if (!checkBoxOut6_TriggerOverrun.Checked && out6_TriggerOverrunParameter.Items2Val.Contains("Unused"))
                out6_TriggerOverrunParameter.Value = (Int32)out6_TriggerOverrunParameter.Items2Val["Unused"];
        }

        private void checkBoxOut6_BufferOverflow_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxOut6_BufferOverflow.Checked && out6_BufferOverflowParameter.Items2Val.Contains("Used"))
                out6_BufferOverflowParameter.Value = (Int32)out6_BufferOverflowParameter.Items2Val["Used"];
            else if (!checkBoxOut6_BufferOverflow.Checked && out6_BufferOverflowParameter.Items2Val.Contains("Unused"))
                out6_BufferOverflowParameter.Value = (Int32)out6_BufferOverflowParameter.Items2Val["Unused"];
        }

        private void checkBoxOut6_VerificationFailure_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxOut6_VerificationFailure.Checked && out6_VerificationFailureParameter.Items2Val.Contains("Used"))
                out6_VerificationFailureParameter.Value = (Int32)out6_VerificationFailureParameter.Items2Val["Used"];
            else if (!checkBoxOut6_VerificationFailure.Checked && out6_VerificationFailureParameter.Items2Val.Contains("Unused"))
                out6_VerificationFailureParameter.Value = (Int32)out6_VerificationFailureParameter.Items2Val["Unused"];
        }

        private void radioButtonOut6_Open_CheckedChanged(object sender, EventArgs e)
        {
            // When the Open button is checked but Items2Val lacks "Open", nothing is written, even
            // though the button shows as checked.
            if (radioButtonOut6_Open.Checked && out6_ActionParameter.Items2Val.Contains("Open"))
                out6_ActionParameter.Value = (Int32)out6_ActionParameter.Items2Val["Open"];
            else if (!radioButtonOut6_Open.Checked && out6_ActionParameter.Items2Val.Contains("Closed"))
                out6_ActionParameter.Value = (Int32)out6_ActionParameter.Items2Val["Closed"];
        }

        private void textBoxOut6_PulseWidth_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                textBoxOut6_PulseWidth_Leave(sender, e);
        }

        private void textBoxOut6_PulseWidth_Leave(object sender, EventArgs e)
        {
            try
            {
                // A leading plus sign is accepted: "+40" parses to 40 before it reaches the
                // setter.
                out6_PulseWidthParameter.Value = Int32.Parse(textBoxOut6_PulseWidth.Text);
            }
            catch (Exception)
            {
                // Because the catch covers all exception types, any failure while committing
                // leaves output 6's parameter with its earlier value and its box showing that
                // value.
                textBoxOut6_PulseWidth.Text = out6_PulseWidthParameter.ValueString;
            }
        }

        //Out7 (its action and pulse width handlers are in SystemSettingsOutput.Out7AndClipboard.cs)
        private void checkBoxOut7_ResForExtIllu_CheckedChanged(object sender, EventArgs e)
        {
            // Output 7's check boxes keep both write styles: the bool assignment here and the
            // guarded Items2Val lookups below.
            out7_ResForExtIlluParameter.Value = checkBoxOut7_ResForExtIllu.Checked;
        }

        private void checkBoxOut7_Read_CheckedChanged(object sender, EventArgs e)
        {
            // Output 7's Read box writes only to out7_ReadParameter. Its lookup, cast and guards
            // behave exactly as for the lower outputs.
            if (checkBoxOut7_Read.Checked && out7_ReadParameter.Items2Val.Contains("Used"))
                out7_ReadParameter.Value = (Int32)out7_ReadParameter.Items2Val["Used"];
            else if (!checkBoxOut7_Read.Checked && out7_ReadParameter.Items2Val.Contains("Unused"))
                out7_ReadParameter.Value = (Int32)out7_ReadParameter.Items2Val["Unused"];
        }

        private void checkBoxOut7_NoRead_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxOut7_NoRead.Checked && out7_NoReadParameter.Items2Val.Contains("Used"))
                out7_NoReadParameter.Value = (Int32)out7_NoReadParameter.Items2Val["Used"];
            else if (!checkBoxOut7_NoRead.Checked && out7_NoReadParameter.Items2Val.Contains("Unused"))
                out7_NoReadParameter.Value = (Int32)out7_NoReadParameter.Items2Val["Unused"];
        }

        private void checkBoxOut7_ValidationFailure_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxOut7_ValidationFailure.Checked && out7_ValidationFailureParameter.Items2Val.Contains("Used"))
                out7_ValidationFailureParameter.Value = (Int32)out7_ValidationFailureParameter.Items2Val["Used"];
            else if (!checkBoxOut7_ValidationFailure.Checked && out7_ValidationFailureParameter.Items2Val.Contains("Unused"))
                out7_ValidationFailureParameter.Value = (Int32)out7_ValidationFailureParameter.Items2Val["Unused"];
        }

        private void checkBoxOut7_TriggerOverrun_CheckedChanged(object sender, EventArgs e)
        {
            // As for every event box, the write happens on each Checked change, so toggling twice
            // writes the "Used" entry and then the "Unused" one.
            if (checkBoxOut7_TriggerOverrun.Checked && out7_TriggerOverrunParameter.Items2Val.Contains("Used"))
                out7_TriggerOverrunParameter.Value = (Int32)out7_TriggerOverrunParameter.Items2Val["Used"];
            else if (!checkBoxOut7_TriggerOverrun.Checked && out7_TriggerOverrunParameter.Items2Val.Contains("Unused"))
                out7_TriggerOverrunParameter.Value = (Int32)out7_TriggerOverrunParameter.Items2Val["Unused"];
        }

        private void checkBoxOut7_BufferOverflow_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxOut7_BufferOverflow.Checked && out7_BufferOverflowParameter.Items2Val.Contains("Used"))
                out7_BufferOverflowParameter.Value = (Int32)out7_BufferOverflowParameter.Items2Val["Used"];
            else if (!checkBoxOut7_BufferOverflow.Checked && out7_BufferOverflowParameter.Items2Val.Contains("Unused"))
                out7_BufferOverflowParameter.Value = (Int32)out7_BufferOverflowParameter.Items2Val["Unused"];
        }

        private void checkBoxOut7_VerificationFailure_CheckedChanged(object sender, EventArgs e)
        {
            // Trace for the last event box: ticked with both keys present, the first branch runs
            // and Value receives the integer stored under "Used", and the else-if is skipped.
            if (checkBoxOut7_VerificationFailure.Checked && out7_VerificationFailureParameter.Items2Val.Contains("Used"))
                out7_VerificationFailureParameter.Value = (Int32)out7_VerificationFailureParameter.Items2Val["Used"];
            else if (!checkBoxOut7_VerificationFailure.Checked && out7_VerificationFailureParameter.Items2Val.Contains("Unused"))
                out7_VerificationFailureParameter.Value = (Int32)out7_VerificationFailureParameter.Items2Val["Unused"];
        }
    }
}
