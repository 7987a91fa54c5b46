/*
 * Keeps the output settings controls of this pane and their device parameters in step, in both
 * directions. The first set of handlers runs when a parameter raises ValueChanged and copies its
 * state into a check box, an Open/Closed radio pair or a text box. Flags are matched against the
 * exact description "Used", and actions against "Open" and "Closed". The second set runs on
 * control events and writes back: check boxes and the Open radio button look up codes in the
 * parameter's Items2Val table, and pulse-width text is parsed on Enter or when the box loses
 * focus. Setting Checked raises CheckedChanged only when the state really changes, so a display
 * update can pass through the write-back handler of the same control.
 */
namespace Cognex.GalnoRia.DataMan.UI.Panes
{
    using System;
    using System.Windows.Forms;
    using Cognex.GalnoRia.DataMan.DataObjects;
    using Cognex.GalnoRia.DataMan.DataObjects.Parameters;

    public partial class SystemSettingsOutput : UserControl
    {
        //Out1
        private void out1_NoReadParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // string.Equals here is an ordinal, case-sensitive match, so any other description,
            // such as "used" or "Unused", leaves the box unchecked.
            checkBoxOut1_NoRead.Checked = (out1_NoReadParameter.ValueDescription.Equals("Used"));
        }

        private void out1_ValidationFailureParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // Only the text the parameter reports is used; the numeric value behind the
            // description is not consulted.
            checkBoxOut1_ValidationFailure.Checked = (out1_ValidationFailureParameter.ValueDescription.Equals("Used"));
        }    

        private void out1_TriggerOverrunParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // The handler reads the parameter field, not the sender or the event arguments, so the
            // box shows the parameter's description as it is when the event runs.
            checkBoxOut1_TriggerOverrun.Checked = (out1_TriggerOverrunParameter.ValueDescription.Equals("Used"));
        }

        private void out1_BufferOverflowParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // A real change to Checked raises CheckedChanged, which can re-enter
            // checkBoxOut1_BufferOverflow_CheckedChanged further down and write the matching code
            // back to this same parameter.
            checkBoxOut1_BufferOverflow.Checked = (out1_BufferOverflowParameter.ValueDescription.Equals("Used"));
        }
        
        private void out1_VerificationFailureParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // "Unused" and any unrecognized text both clear the box; the two cannot be told apart
            // on screen.
            checkBoxOut1_VerificationFailure.Checked = (out1_VerificationFailureParameter.ValueDescription.Equals("Used"));
        }

        private void out1_ActionParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // Checking one radio button clears its siblings in the same container, so setting Open
            // here also unchecks Closed when they share a container.
            if (out1_ActionParameter.ValueDescription.Equals("Open"))
            {
                radioButtonOut1_Open.Checked = true;
            }
            else if(out1_ActionParameter.ValueDescription.Equals("Closed"))
            {
                // Example: a description of "Closed" fails the first test, lands here, checks
                // Closed and, through the group behavior, clears Open.
                radioButtonOut1_Closed.Checked = true;
            }
            else
            {
                // A chained assignment sets Closed to false first, then Open, leaving the pair
                // with no selection for any description other than the two known ones.
                radioButtonOut1_Open.Checked = radioButtonOut1_Closed.Checked = false;
            }
        }

        private void out1_PulseWidthParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // ValueString is shown as it is, so the box uses the parameter's own formatting; the
            // write-back handlers later parse this text with Int32.Parse.
            textBoxOut1_PulseWidth.Text = out1_PulseWidthParameter.ValueString;
        }

        //Out2
        private void out2_ResForExtIlluParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // Unlike the status flags, this parameter exposes a Boolean Value that is copied
            // straight into Checked with no description lookup.
            checkBoxOut2_ResForExtIllu.Checked = out2_ResForExtIlluParameter.Value;
        }

        private void out2_ReadParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // Out2 adds a Read flag that follows the same rule: only the exact description "Used"
            // checks the box.
            checkBoxOut2_Read.Checked = (out2_ReadParameter.ValueDescription.Equals("Used"));
        }

        private void out2_NoReadParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            checkBoxOut2_NoRead.Checked = (out2_NoReadParameter.ValueDescription.Equals("Used"));
        }

        private void out2_ValidationFailureParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            checkBoxOut2_ValidationFailure.Checked = (out2_ValidationFailureParameter.ValueDescription.Equals("Used"));
        }    

        private void out2_TriggerOverrunParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            checkBoxOut2_TriggerOverrun.Checked = (out2_TriggerOverrunParameter.ValueDescription.Equals("Used"));
        }

        private void out2_BufferOverflowParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            checkBoxOut2_BufferOverflow.Checked = (out2_BufferOverflowParameter.ValueDescription.Equals("Used"));
        }
        
        private void out2_VerificationFailureParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            checkBoxOut2_VerificationFailure.Checked = (out2_VerificationFailureParameter.ValueDescription.Equals("Used"));
        }

        private void out2_ActionParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // The Open test runs first, so a description that is exactly "Open" never reaches the
            // Closed comparison.
            if (out2_ActionParameter.ValueDescription.Equals("Open"))
            {
                radioButtonOut2_Open.Checked = true;
            }
            else if(out2_ActionParameter.ValueDescription.Equals("Closed"))
            {
                radioButtonOut2_Closed.Checked = true;
            }
            else
            {
                // Clearing both buttons shows that the device reported neither known action.
                radioButtonOut2_Open.Checked = radioButtonOut2_Closed.Checked = false;
            }
        }

        private void out2_PulseWidthParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // Assigning Text replaces whatever is in the box, so an edit not yet committed by
            // Enter or Leave is lost when the parameter changes.
            textBoxOut2_PulseWidth.Text = out2_PulseWidthParameter.ValueString;
        }

        //Out3
        private void out3_ResForExtIlluParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // Value is used as a Boolean here, so Out3 takes the external-illumination state
            // directly from the parameter.
            checkBoxOut3_ResForExtIllu.Checked = out3_ResForExtIlluParameter.Value;
        }

        private void out3_ReadParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            checkBoxOut3_Read.Checked = (out3_ReadParameter.ValueDescription.Equals("Used"));
        }

        private void out3_NoReadParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            checkBoxOut3_NoRead.Checked = (out3_NoReadParameter.ValueDescription.Equals("Used"));
        }

        private void out3_ValidationFailureParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            checkBoxOut3_ValidationFailure.Checked = (out3_ValidationFailureParameter.ValueDescription.Equals("Used"));
        }    

        private void out3_TriggerOverrunParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // Each flag handler touches only its own check box, so when several parameters change
            // together, the flags of one output update one by one.
            checkBoxOut3_TriggerOverrun.Checked = (out3_TriggerOverrunParameter.ValueDescription.Equals("Used"));
        }

        private void out3_BufferOverflowParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            checkBoxOut3_BufferOverflow.Checked = (out3_BufferOverflowParameter.ValueDescription.Equals("Used"));
        }
        
        private void out3_VerificationFailureParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            checkBoxOut3_VerificationFailure.Checked = (out3_VerificationFailureParameter.ValueDescription.Equals("Used"));
        }

        private void out3_ActionParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (out3_ActionParameter.ValueDescription.Equals("Open"))
            {
                // As for the other outputs, checking Open relies on the radio group to clear
                // Closed.
                radioButtonOut3_Open.Checked = true;
            }
            else if(out3_ActionParameter.ValueDescription.Equals("Closed"))
            {
                radioButtonOut3_Closed.Checked = true;
            }
            else
            {
                radioButtonOut3_Open.Checked = radioButtonOut3_Closed.Checked = false;
            }
        }

        private void out3_PulseWidthParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // For Out0 and Out1 this text is parsed back with Int32.Parse, so a ValueString that
            // does not parse as an integer fails on the next commit and is simply shown again.
            textBoxOut3_PulseWidth.Text = out3_PulseWidthParameter.ValueString;
        }

        //Out4
        private void out4_ResForExtIlluParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // Out4 uses the same two kinds of mapping: a direct Boolean for external illumination
            // and a "Used" text match for each status flag.
            checkBoxOut4_ResForExtIllu.Checked = out4_ResForExtIlluParameter.Value;
        }

        private void out4_ReadParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            checkBoxOut4_Read.Checked = (out4_ReadParameter.ValueDescription.Equals("Used"));
        }

        private void out4_NoReadParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            checkBoxOut4_NoRead.Checked = (out4_NoReadParameter.ValueDescription.Equals("Used"));
        }

        private void out4_ValidationFailureParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // ValueDescription must be non-null when this runs: Equals is called on it, so a null
            // would throw NullReferenceException inside the event handler.
            checkBoxOut4_ValidationFailure.Checked = (out4_ValidationFailureParameter.ValueDescription.Equals("Used"));
        }    

        private void out4_TriggerOverrunParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            checkBoxOut4_TriggerOverrun.Checked = (out4_TriggerOverrunParameter.ValueDescription.Equals("Used"));
        }

        private void out4_BufferOverflowParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            checkBoxOut4_BufferOverflow.Checked = (out4_BufferOverflowParameter.ValueDescription.Equals("Used"));
        }
        
        private void out4_VerificationFailureParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            checkBoxOut4_VerificationFailure.Checked = (out4_VerificationFailureParameter.ValueDescription.Equals("Used"));
        }

        private void out4_ActionParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (out4_ActionParameter.ValueDescription.Equals("Open"))
            {
                radioButtonOut4_Open.Checked = true;
            }
            else if(out4_ActionParameter.ValueDescription.Equals("Closed"))
            {
                radioButtonOut4_Closed.Checked = true;
            }
            else
            {
                // Closed is cleared first, then Open, so the Out4 pair ends with no selection.
                radioButtonOut4_Open.Checked = radioButtonOut4_Closed.Checked = false;
            }
        }

        private void out4_PulseWidthParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            textBoxOut4_PulseWidth.Text = out4_PulseWidthParameter.ValueString;
        }

        //Out5
        private void out5_ResForExtIlluParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // Out5's handlers mirror Out4's, each bound to its own parameter and control fields.
            checkBoxOut5_ResForExtIllu.Checked = out5_ResForExtIlluParameter.Value;
        }

        private void out5_ReadParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            checkBoxOut5_Read.Checked = (out5_ReadParameter.ValueDescription.Equals("Used"));
        }

        private void out5_NoReadParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            checkBoxOut5_NoRead.Checked = (out5_NoReadParameter.ValueDescription.Equals("Used"));
        }

        private void out5_ValidationFailureParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            checkBoxOut5_ValidationFailure.Checked = (out5_ValidationFailureParameter.ValueDescription.Equals("Used"));
        }    

        private void out5_TriggerOverrunParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // Example: a TriggerOverrun description of "Used" sets Checked to true, and "Unused"
            // sets it to false.
            checkBoxOut5_TriggerOverrun.Checked = (out5_TriggerOverrunParameter.ValueDescription.Equals("Used"));
        }

        private void out5_BufferOverflowParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            checkBoxOut5_BufferOverflow.Checked = (out5_BufferOverflowParameter.ValueDescription.Equals("Used"));
        }
        
        private void out5_VerificationFailureParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            checkBoxOut5_VerificationFailure.Checked = (out5_VerificationFailureParameter.ValueDescription.Equals("Used"));
        }

        private void out5_ActionParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (out5_ActionParameter.ValueDescription.Equals("Open"))
            {
                radioButtonOut5_Open.Checked = true;
            }
            else if(out5_ActionParameter.ValueDescription.Equals("Closed"))
            {
                radioButtonOut5_Closed.Checked = true;
            }
            else
            {
                radioButtonOut5_Open.Checked = radioButtonOut5_Closed.Checked = false;
            }
        }

        private void out5_PulseWidthParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            textBoxOut5_PulseWidth.Text = out5_PulseWidthParameter.ValueString;
        }

        //Out6
        private void out6_ResForExtIlluParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // Out6 follows the same order as the outputs before it: illumination reservation,
            // status flags, action pair, then pulse width.
            checkBoxOut6_ResForExtIllu.Checked = out6_ResForExtIlluParameter.Value;
        }

        private void out6_ReadParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            checkBoxOut6_Read.Checked = (out6_ReadParameter.ValueDescription.Equals("Used"));
        }

        private void out6_NoReadParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            checkBoxOut6_NoRead.Checked = (out6_NoReadParameter.ValueDescription.Equals("Used"));
        }

        private void out6_ValidationFailureParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            checkBoxOut6_ValidationFailure.Checked = (out6_ValidationFailureParameter.ValueDescription.Equals("Used"));
        }    

        private void out6_TriggerOverrunParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            checkBoxOut6_TriggerOverrun.Checked = (out6_TriggerOverrunParameter.ValueDescription.Equals("Used"));
        }

        private void out6_BufferOverflowParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            checkBoxOut6_BufferOverflow.Checked = (out6_BufferOverflowParameter.ValueDescription.Equals("Used"));
        }
        
        private void out6_VerificationFailureParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            checkBoxOut6_VerificationFailure.Checked = (out6_VerificationFailureParameter.ValueDescription.Equals("Used"));
        }

        private void out6_ActionParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (out6_ActionParameter.ValueDescription.Equals("Open"))
            {
                radioButtonOut6_Open.Checked = true;
            }
            else if(out6_ActionParameter.ValueDescription.Equals("Closed"))
            {
                radioButtonOut6_Closed.Checked = true;
            }
            else
            {
                // Reached for any description other than "Open" or "Closed"; both Out6 buttons end
                // up unchecked.
                radioButtonOut6_Open.Checked = radioButtonOut6_Closed.Checked = false;
            }
        }

        private void out6_PulseWidthParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // The Out6 pulse width is shown as the parameter's string form, with no parsing on the
            // way in.
            textBoxOut6_PulseWidth.Text = out6_PulseWidthParameter.ValueString;
        }

        //Out7
        private void out7_ResForExtIlluParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            checkBoxOut7_ResForExtIllu.Checked = out7_ResForExtIlluParameter.Value;
        }

        private void out7_ReadParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            checkBoxOut7_Read.Checked = (out7_ReadParameter.ValueDescription.Equals("Used"));
        }

        private void out7_NoReadParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            checkBoxOut7_NoRead.Checked = (out7_NoReadParameter.ValueDescription.Equals("Used"));
        }

        private void out7_ValidationFailureParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            checkBoxOut7_ValidationFailure.Checked = (out7_ValidationFailureParameter.ValueDescription.Equals("Used"));
        }    

        private void out7_TriggerOverrunParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // The Out7 flags use the same exact "Used" match, so a description that differs only
            // in letter case still shows unchecked.
            checkBoxOut7_TriggerOverrun.Checked = (out7_TriggerOverrunParameter.ValueDescription.Equals("Used"));
        }

        private void out7_BufferOverflowParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            checkBoxOut7_BufferOverflow.Checked = (out7_BufferOverflowParameter.ValueDescription.Equals("Used"));
        }
        
        private void out7_VerificationFailureParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            checkBoxOut7_VerificationFailure.Checked = (out7_VerificationFailureParameter.ValueDescription.Equals("Used"));
        }

        private void out7_ActionParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            if (out7_ActionParameter.ValueDescription.Equals("Open"))
            {
                radioButtonOut7_Open.Checked = true;
            }
            else if(out7_ActionParameter.ValueDescription.Equals("Closed"))
            {
                radioButtonOut7_Closed.Checked = true;
            }
            else
            {
                // Any unrecognized Out7 action clears both radio buttons rather than keeping the
                // earlier selection.
                radioButtonOut7_Open.Checked = radioButtonOut7_Closed.Checked = false;
            }
        }

        private void out7_PulseWidthParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            textBoxOut7_PulseWidth.Text = out7_PulseWidthParameter.ValueString;
        }

        private void enableBeeperParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // Any positive Value checks the beeper box: 2 shows as checked, while 0 or a negative
            // value leaves it clear.
            checkBoxEnableBeeper.Checked = enableBeeperParameter.Value > 0;
        }

        private void outputStringParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // The output string is copied into the text box as it is, with no parsing or trimming
            // on display.
            textBoxOutputString.Text = outputStringParameter.Value;
        }

        //Out0
        private void checkBoxOut0_ResForExtIllu_CheckedChanged(object sender, EventArgs e)
        {
            // The box state is written straight into the Boolean Value; unlike the status flags
            // below, no Items2Val lookup is needed.
            out0_ResForExtIlluParameter.Value = checkBoxOut0_ResForExtIllu.Checked;
        }

        private void checkBoxOut0_Read_CheckedChanged(object sender, EventArgs e)
        {
            // Items2Val maps a display name to the code the parameter stores, so the "Used"
            // matched by the display handlers and the entry written here refer to the same choice.
            if(checkBoxOut0_Read.Checked && out0_ReadParameter.Items2Val.Contains("Used"))
            {
                // The guard on the branch above skips the write when the parameter has no "Used"
                // entry, so the box can then show a state that was never stored.
                out0_ReadParameter.Value = (Int32)out0_ReadParameter.Items2Val["Used"];
            }
            else if(!checkBoxOut0_Read.Checked && out0_ReadParameter.Items2Val.Contains("Unused"))
            {
                // Unchecking writes the "Unused" code; if neither branch applies, the parameter
                // keeps its earlier value.
                out0_ReadParameter.Value = (Int32)out0_ReadParameter.Items2Val["Unused"];
            }
        }

        private void checkBoxOut0_NoRead_CheckedChanged(object sender, EventArgs e)
        {
            if(checkBoxOut0_NoRead.Checked && out0_NoReadParameter.Items2Val.Contains("Used"))
            {
                out0_NoReadParameter.Value = (Int32)out0_NoReadParameter.Items2Val["Used"];
            }
            else if(!checkBoxOut0_NoRead.Checked && out0_NoReadParameter.Items2Val.Contains("Unused"))
            {
                out0_NoReadParameter.Value = (Int32)out0_NoReadParameter.Items2Val["Unused"];
            }
        }

        private void checkBoxOut0_ValidationFailure_CheckedChanged(object sender, EventArgs e)
        {
            if(checkBoxOut0_ValidationFailure.Checked && out0_ValidationFailureParameter.Items2Val.Contains("Used"))
            {
                out0_ValidationFailureParameter.Value = (Int32)out0_ValidationFailureParameter.Items2Val["Used"];
            }
            else if(!checkBoxOut0_ValidationFailure.Checked && out0_ValidationFailureParameter.Items2Val.Contains("Unused"))
            {
                out0_ValidationFailureParameter.Value = (Int32)out0_ValidationFailureParameter.Items2Val["Unused"];
            }
        }

        private void checkBoxOut0_TriggerOverrun_CheckedChanged(object sender, EventArgs e)
        {
            if(checkBoxOut0_TriggerOverrun.Checked && out0_TriggerOverrunParameter.Items2Val.Contains("Used"))
            {
                out0_TriggerOverrunParameter.Value = (Int32)out0_TriggerOverrunParameter.Items2Val["Used"];
            }
            else if(!checkBoxOut0_TriggerOverrun.Checked && out0_TriggerOverrunParameter.Items2Val.Contains("Unused"))
            {
                out0_TriggerOverrunParameter.Value = (Int32)out0_TriggerOverrunParameter.Items2Val["Unused"];
            }
        }

        private void checkBoxOut0_BufferOverflow_CheckedChanged(object sender, EventArgs e)
        {
            if(checkBoxOut0_BufferOverflow.Checked && out0_BufferOverflowParameter.Items2Val.Contains("Used"))
            {
                // Example: checking the box while Items2Val holds "Used" writes that entry's code;
                // unchecking it when there is no "Unused" entry writes nothing.
                out0_BufferOverflowParameter.Value = (Int32)out0_BufferOverflowParameter.Items2Val["Used"];
            }
            else if(!checkBoxOut0_BufferOverflow.Checked && out0_BufferOverflowParameter.Items2Val.Contains("Unused"))
            {
                out0_BufferOverflowParameter.Value = (Int32)out0_BufferOverflowParameter.Items2Val["Unused"];
            }
        }
        
        private void checkBoxOut0_VerificationFailure_CheckedChanged(object sender, EventArgs e)
        {
            if(checkBoxOut0_VerificationFailure.Checked && out0_VerificationFailureParameter.Items2Val.Contains("Used"))
            {
                out0_VerificationFailureParameter.Value = (Int32)out0_VerificationFailureParameter.Items2Val["Used"];
            }
            else if(!checkBoxOut0_VerificationFailure.Checked && out0_VerificationFailureParameter.Items2Val.Contains("Unused"))
            {
                out0_VerificationFailureParameter.Value = (Int32)out0_VerificationFailureParameter.Items2Val["Unused"];
            }
        }
        
        private void radioButtonOut0_Open_CheckedChanged(object sender, EventArgs e)
        {
            // This one handler covers both choices: Open checked writes the "Open" code, and Open
            // unchecked writes the "Closed" code.
            if(radioButtonOut0_Open.Checked && out0_ActionParameter.Items2Val.Contains("Open"))
            {
                out0_ActionParameter.Value = (Int32)out0_ActionParameter.Items2Val["Open"];
            }
            else if(!radioButtonOut0_Open.Checked && out0_ActionParameter.Items2Val.Contains("Closed"))
            {
                // Selecting Closed in the same group unchecks Open, which raises this event with
                // Checked false, so the flow lands here.
                out0_ActionParameter.Value = (Int32)out0_ActionParameter.Items2Val["Closed"];
            }
        }
        
        private void textBoxOut0_PulseWidth_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys.Return is the same key code as Keys.Enter, so Enter commits the text; Tab and
            // other keys do nothing here and leave the commit to the Leave handler.
            if(e.KeyCode == Keys.Return)
            {
                try
                {
                    // Int32.Parse accepts surrounding white space and a leading sign under the
                    // current culture: " 25 " becomes 25, "25ms" throws FormatException and
                    // "3000000000" throws OverflowException.
                    out0_PulseWidthParameter.Value = Int32.Parse(textBoxOut0_PulseWidth.Text);
                }
                catch(Exception)
                {
                    // The catch covers parse errors and anything the Value setter throws, and puts
                    // the box back to the parameter's current ValueString.
                    textBoxOut0_PulseWidth.Text = out0_PulseWidthParameter.ValueString;
                }
            }
        }

        private void textBoxOut0_PulseWidth_Leave(object sender, EventArgs e)
        {
            try
            {   
                // Leaving the box also commits, so text typed before tabbing away is still
                // applied; after Enter, leaving parses and assigns the same value again.
                out0_PulseWidthParameter.Value = Int32.Parse(textBoxOut0_PulseWidth.Text);
            }
            catch(Exception)
            {
                // Same recovery as on Enter: after any failure the box shows the value the
                // parameter still holds.
                textBoxOut0_PulseWidth.Text = out0_PulseWidthParameter.ValueString;
            }           
        }

        //Out1
        private void checkBoxOut1_ResForExtIllu_CheckedChanged(object sender, EventArgs e)
        {
            // The Out1 write-back handlers work as Out0's do, bound to the Out1 parameters and
            // controls.
            out1_ResForExtIlluParameter.Value = checkBoxOut1_ResForExtIllu.Checked;
        }

        private void checkBoxOut1_Read_CheckedChanged(object sender, EventArgs e)
        {
            if(checkBoxOut1_Read.Checked && out1_ReadParameter.Items2Val.Contains("Used"))
            {
                out1_ReadParameter.Value = (Int32)out1_ReadParameter.Items2Val["Used"];
            }
            else if(!checkBoxOut1_Read.Checked && out1_ReadParameter.Items2Val.Contains("Unused"))
            {
                out1_ReadParameter.Value = (Int32)out1_ReadParameter.Items2Val["Unused"];
            }
        }

        private void checkBoxOut1_NoRead_CheckedChanged(object sender, EventArgs e)
        {
            // When the Out1 NoRead display handler has just changed this box, this handler writes
            // the matching code back; whether the parameter raises ValueChanged again depends on
            // its setter.
            if(checkBoxOut1_NoRead.Checked && out1_NoReadParameter.Items2Val.Contains("Used"))
            {
                out1_NoReadParameter.Value = (Int32)out1_NoReadParameter.Items2Val["Used"];
            }
            else if(!checkBoxOut1_NoRead.Checked && out1_NoReadParameter.Items2Val.Contains("Unused"))
            {
                out1_NoReadParameter.Value = (Int32)out1_NoReadParameter.Items2Val["Unused"];
            }
        }

        private void checkBoxOut1_ValidationFailure_CheckedChanged(object sender, EventArgs e)
        {
            if(checkBoxOut1_ValidationFailure.Checked && out1_ValidationFailureParameter.Items2Val.Contains("Used"))
            {
                out1_ValidationFailureParameter.Value = (Int32)out1_ValidationFailureParameter.Items2Val["Used"];
            }
            else if(!checkBoxOut1_ValidationFailure.Checked && out1_ValidationFailureParameter.Items2Val.Contains("Unused"))
            {
                out1_ValidationFailureParameter.Value = (Int32)out1_ValidationFailureParameter.Items2Val["Unused"];
            }
        }

        private void checkBoxOut1_TriggerOverrun_CheckedChanged(object sender, EventArgs e)
        {
            if(checkBoxOut1_TriggerOverrun.Checked && out1_TriggerOverrunParameter.Items2Val.Contains("Used"))
            {
                out1_TriggerOverrunParameter.Value = (Int32)out1_TriggerOverrunParameter.Items2Val["Used"];
            }
            else if(!checkBoxOut1_TriggerOverrun.Checked && out1_TriggerOverrunParameter.Items2Val.Contains("Unused"))
            {
                out1_TriggerOverrunParameter.Value = (Int32)out1_TriggerOverrunParameter.Items2Val["Unused"];
            }
        }

        private void checkBoxOut1_BufferOverflow_CheckedChanged(object sender, EventArgs e)
        {
            if(checkBoxOut1_BufferOverflow.Checked && out1_BufferOverflowParameter.Items2Val.Contains("Used"))
            {
                out1_BufferOverflowParameter.Value = (Int32)out1_BufferOverflowParameter.Items2Val["Used"];
            }
            else if(!checkBoxOut1_BufferOverflow.Checked && out1_BufferOverflowParameter.Items2Val.Contains("Unused"))
            {
                out1_BufferOverflowParameter.Value = (Int32)out1_BufferOverflowParameter.Items2Val["Unused"];
            }
        }
        
        private void checkBoxOut1_VerificationFailure_CheckedChanged(object sender, EventArgs e)
        {
            if(checkBoxOut1_VerificationFailure.Checked && out1_VerificationFailureParameter.Items2Val.Contains("Used"))
            {
                out1_VerificationFailureParameter.Value = (Int32)out1_VerificationFailureParameter.Items2Val["Used"];
            }
            else if(!checkBoxOut1_VerificationFailure.Checked && out1_VerificationFailureParameter.Items2Val.Contains("Unused"))
            {
                out1_VerificationFailureParameter.Value = (Int32)out1_VerificationFailureParameter.Items2Val["Unused"];
            }
        }
        
        private void radioButtonOut1_Open_CheckedChanged(object sender, EventArgs e)
        {
            // Same two-way mapping as for Out0: checked writes "Open", unchecked writes "Closed",
            // each guarded by Items2Val.Contains.
            if(radioButtonOut1_Open.Checked && out1_ActionParameter.Items2Val.Contains("Open"))
            {
                out1_ActionParameter.Value = (Int32)out1_ActionParameter.Items2Val["Open"];
            }
            else if(!radioButtonOut1_Open.Checked && out1_ActionParameter.Items2Val.Contains("Closed"))
            {
                out1_ActionParameter.Value = (Int32)out1_ActionParameter.Items2Val["Closed"];
            }
        }
        
        private void textBoxOut1_PulseWidth_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter commits from the keyboard, and the key is not suppressed, because
            // e.Handled and e.SuppressKeyPress are left unset.
            if(e.KeyCode == Keys.Return)
            {
                try
                {
                    out1_PulseWidthParameter.Value = Int32.Parse(textBoxOut1_PulseWidth.Text);
                }
                catch(Exception)
                {
                    // Example: typing "abc" and pressing Enter fails to parse, and the box goes
                    // back to the parameter's ValueString.
                    textBoxOut1_PulseWidth.Text = out1_PulseWidthParameter.ValueString;
                }
            }
        }

        private void textBoxOut1_PulseWidth_Leave(object sender, EventArgs e)
        {
            try
            {   
                // Runs on every loss of focus, edited or not, so leaving an untouched box parses
                // and assigns the current value again.
                out1_PulseWidthParameter.Value = Int32.Parse(textBoxOut1_PulseWidth.Text);
            }
            catch(Exception)
            {
                // Restoring from ValueString keeps the box and the parameter in agreement after a
                // failed edit.
                textBoxOut1_PulseWidth.Text = out1_PulseWidthParameter.ValueString;
            }           
        }
    }
}
