/*
 * Keeps the output settings pane in step with its device parameters through their ValueChanged
 * events. SubscribeDependentParams looks at each content parameter in mContentParameters and finds
 * the parameters that its Show and State expressions read. It attaches one shared handler to those
 * parameters and then runs that handler once. UnSubscribeDependentParams repeats the same lookup
 * to detach that handler. UnInit detaches the per-parameter handlers for outputs 0 to 7, the
 * beeper and the output string, and then the expression handlers. The per-parameter handlers
 * ignore sender and e, read the pane's own parameter fields and copy the value into a check box, a
 * pair of radio buttons or a text box.
 */
using System;
using System.Windows.Forms;

using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
    public partial class SystemSettingsOutput : UserControl
    {
        /// <summary>
        /// Subscribes all the parameters used in the UI Pane (include all the parameters) 
        /// involved in an expression
        /// </summary>
        private void SubscribeDependentParams()
        {
            // get the dependencies from Expressions and subscribe them
            foreach (ContentParameter paramToSubscribe in mContentParameters)
            {
                // Null entries in mContentParameters are skipped, so the list can hold empty slots
                // without breaking subscription.
                if (paramToSubscribe != null)
                {
                    // Each content parameter gets a fresh collection, so the dependencies of
                    // different content parameters are never merged. If two content parameters
                    // both read the same parameter, that parameter is subscribed once for each
                    // reader, and the shared handler is attached to it twice.
                    ContentParameterCollection dependsOn = new ContentParameterCollection();
                    // The Show expression's dependencies go into the collection first. The content
                    // parameter itself is passed along with the expression.
                    mManager.ExpressionDependsOn(paramToSubscribe.Show, paramToSubscribe, dependsOn);
                    // The State expression adds to the same collection as Show. The set gathered
                    // is therefore everything that either expression reads.
                    mManager.ExpressionDependsOn(paramToSubscribe.State, paramToSubscribe, dependsOn);
                    foreach (ContentParameter dependantParam in dependsOn.ToArray())
                    {
                        // A null entry among the gathered dependencies is passed over rather than
                        // subscribed.
                        if (dependantParam != null)
                        {
                            // Every dependency of every content parameter routes to the one
                            // paramToSubscribe_ValueChanged handler. After both loops, the method
                            // calls that handler once directly, with the pane as sender and an
                            // event argument built from false. The expression-driven state is
                            // therefore applied right away instead of waiting for the first real
                            // parameter change.
                            dependantParam.ValueChanged += new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
                        }
                    }
                }
            }
            // force a run of the effected parameters
            paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
        }

		/// <summary>
		/// Detaches every handler that this pane attached, so the parameters stop holding delegates
		/// that point back to the pane and no longer update its controls. Each removal builds a new
		/// delegate. It still matches the attached one because delegates compare equal when they
		/// have the same target object and method. The null checks let teardown run when only some
		/// of the parameter fields were set.
		/// </summary>
		public void UnInit()
		{
            // Each of outputs 0 to 7 has the same nine parameters in the same order, from
            // ResForExtIllu through PulseWidth. A parameter added to an output needs a matching
            // removal in that output's block, or its handler stays attached after teardown.
            if (out0_ResForExtIlluParameter != null)
            {
                out0_ResForExtIlluParameter.ValueChanged -= new ParameterValueChangedHandler(out0_ResForExtIlluParameter_ValueChanged);
            }

            if (out0_ReadParameter != null)
            {
                out0_ReadParameter.ValueChanged -= new ParameterValueChangedHandler(out0_ReadParameter_ValueChanged);
            }

            if (out0_NoReadParameter != null)
            {
                out0_NoReadParameter.ValueChanged -= new ParameterValueChangedHandler(out0_NoReadParameter_ValueChanged);
            }

            if (out0_ValidationFailureParameter != null)
            {
                out0_ValidationFailureParameter.ValueChanged -= new ParameterValueChangedHandler(out0_ValidationFailureParameter_ValueChanged);
            }

            if (out0_TriggerOverrunParameter != null)
            {
                out0_TriggerOverrunParameter.ValueChanged -= new ParameterValueChangedHandler(out0_TriggerOverrunParameter_ValueChanged);
            }

            if (out0_BufferOverflowParameter != null)
            {
                out0_BufferOverflowParameter.ValueChanged -= new ParameterValueChangedHandler(out0_BufferOverflowParameter_ValueChanged);
            }

            if (out0_VerificationFailureParameter != null)
            {
                out0_VerificationFailureParameter.ValueChanged -= new ParameterValueChangedHandler(out0_VerificationFailureParameter_ValueChanged);
            }

            // The Action handler is removed like the flag handlers, although it drives two radio
            // buttons rather than one check box.
            if (out0_ActionParameter != null)
            {
                out0_ActionParameter.ValueChanged -= new ParameterValueChangedHandler(out0_ActionParameter_ValueChanged);
            }

            // PulseWidth is the last of the nine per-output removals. Its handler writes to a text
            // box rather than a check box.
            if (out0_PulseWidthParameter != null)
            {
                out0_PulseWidthParameter.ValueChanged -= new ParameterValueChangedHandler(out0_PulseWidthParameter_ValueChanged);
            }

            // Output 1's block repeats output 0's block, with the field and handler prefix changed
            // from out0_ to out1_. The remaining blocks follow the same pattern through out7_.
            if (out1_ResForExtIlluParameter != null)
            {
                out1_ResForExtIlluParameter.ValueChanged -= new ParameterValueChangedHandler(out1_ResForExtIlluParameter_ValueChanged);
            }

            if (out1_ReadParameter != null)
            {
                out1_ReadParameter.ValueChanged -= new ParameterValueChangedHandler(out1_ReadParameter_ValueChanged);
            }

            if (out1_NoReadParameter != null)
            {
                out1_NoReadParameter.ValueChanged -= new ParameterValueChangedHandler(out1_NoReadParameter_ValueChanged);
            }

            if (out1_ValidationFailureParameter != null)
            {
                out1_ValidationFailureParameter.ValueChanged -= new ParameterValueChangedHandler(out1_ValidationFailureParameter_ValueChanged);
            }

            if (out1_TriggerOverrunParameter != null)
            {
                out1_TriggerOverrunParameter.ValueChanged -= new ParameterValueChangedHandler(out1_TriggerOverrunParameter_ValueChanged);
            }

            if (out1_BufferOverflowParameter != null)
            {
                out1_BufferOverflowParameter.ValueChanged -= new ParameterValueChangedHandler(out1_BufferOverflowParameter_ValueChanged);
            }

            if (out1_VerificationFailureParameter != null)
            {
                out1_VerificationFailureParameter.ValueChanged -= new ParameterValueChangedHandler(out1_VerificationFailureParameter_ValueChanged);
            }

            if (out1_ActionParameter != null)
            {
                out1_ActionParameter.ValueChanged -= new ParameterValueChangedHandler(out1_ActionParameter_ValueChanged);
            }

            if (out1_PulseWidthParameter != null)
            {
                out1_PulseWidthParameter.ValueChanged -= new ParameterValueChangedHandler(out1_PulseWidthParameter_ValueChanged);
            }

            // Output 2's removals, which match output 0's in content and order.
            if (out2_ResForExtIlluParameter != null)
            {
                out2_ResForExtIlluParameter.ValueChanged -= new ParameterValueChangedHandler(out2_ResForExtIlluParameter_ValueChanged);
            }

            if (out2_ReadParameter != null)
            {
                out2_ReadParameter.ValueChanged -= new ParameterValueChangedHandler(out2_ReadParameter_ValueChanged);
            }

            if (out2_NoReadParameter != null)
            {
                out2_NoReadParameter.ValueChanged -= new ParameterValueChangedHandler(out2_NoReadParameter_ValueChanged);
            }

            if (out2_ValidationFailureParameter != null)
            {
                out2_ValidationFailureParameter.ValueChanged -= new ParameterValueChangedHandler(out2_ValidationFailureParameter_ValueChanged);
            }

            if (out2_TriggerOverrunParameter != null)
            {
                out2_TriggerOverrunParameter.ValueChanged -= new ParameterValueChangedHandler(out2_TriggerOverrunParameter_ValueChanged);
            }

            if (out2_BufferOverflowParameter != null)
            {
                out2_BufferOverflowParameter.ValueChanged -= new ParameterValueChangedHandler(out2_BufferOverflowParameter_ValueChanged);
            }

            if (out2_VerificationFailureParameter != null)
            {
                out2_VerificationFailureParameter.ValueChanged -= new ParameterValueChangedHandler(out2_VerificationFailureParameter_ValueChanged);
            }

            if (out2_ActionParameter != null)
            {
                out2_ActionParameter.ValueChanged -= new ParameterValueChangedHandler(out2_ActionParameter_ValueChanged);
            }

            if (out2_PulseWidthParameter != null)
            {
                out2_PulseWidthParameter.ValueChanged -= new ParameterValueChangedHandler(out2_PulseWidthParameter_ValueChanged);
            }

            if (out3_ResForExtIlluParameter != null)
            {
                out3_ResForExtIlluParameter.ValueChanged -= new ParameterValueChangedHandler(out3_ResForExtIlluParameter_ValueChanged);
            }

            if (out3_ReadParameter != null)
            {
                out3_ReadParameter.ValueChanged -= new ParameterValueChangedHandler(out3_ReadParameter_ValueChanged);
            }

            if (out3_NoReadParameter != null)
            {
                out3_NoReadParameter.ValueChanged -= new ParameterValueChangedHandler(out3_NoReadParameter_ValueChanged);
            }

            if (out3_ValidationFailureParameter != null)
            {
                out3_ValidationFailureParameter.ValueChanged -= new ParameterValueChangedHandler(out3_ValidationFailureParameter_ValueChanged);
            }

            if (out3_TriggerOverrunParameter != null)
            {
                out3_TriggerOverrunParameter.ValueChanged -= new ParameterValueChangedHandler(out3_TriggerOverrunParameter_ValueChanged);
            }

            if (out3_BufferOverflowParameter != null)
            {
                out3_BufferOverflowParameter.ValueChanged -= new ParameterValueChangedHandler(out3_BufferOverflowParameter_ValueChanged);
            }

            if (out3_VerificationFailureParameter != null)
            {
                out3_VerificationFailureParameter.ValueChanged -= new ParameterValueChangedHandler(out3_VerificationFailureParameter_ValueChanged);
            }

            if (out3_ActionParameter != null)
            {
                out3_ActionParameter.ValueChanged -= new ParameterValueChangedHandler(out3_ActionParameter_ValueChanged);
            }

            if (out3_PulseWidthParameter != null)
            {
                out3_PulseWidthParameter.ValueChanged -= new ParameterValueChangedHandler(out3_PulseWidthParameter_ValueChanged);
            }

            // Output 4's removals follow the same nine-parameter pattern.
            if (out4_ResForExtIlluParameter != null)
            {
                out4_ResForExtIlluParameter.ValueChanged -= new ParameterValueChangedHandler(out4_ResForExtIlluParameter_ValueChanged);
            }

            if (out4_ReadParameter != null)
            {
                out4_ReadParameter.ValueChanged -= new ParameterValueChangedHandler(out4_ReadParameter_ValueChanged);
            }

            if (out4_NoReadParameter != null)
            {
                out4_NoReadParameter.ValueChanged -= new ParameterValueChangedHandler(out4_NoReadParameter_ValueChanged);
            }

            if (out4_ValidationFailureParameter != null)
            {
                out4_ValidationFailureParameter.ValueChanged -= new ParameterValueChangedHandler(out4_ValidationFailureParameter_ValueChanged);
            }

            if (out4_TriggerOverrunParameter != null)
            {
                out4_TriggerOverrunParameter.ValueChanged -= new ParameterValueChangedHandler(out4_TriggerOverrunParameter_ValueChanged);
            }

            if (out4_BufferOverflowParameter != null)
            {
                out4_BufferOverflowParameter.ValueChanged -= new ParameterValueChangedHandler(out4_BufferOverflowParameter_ValueChanged);
            }

            if (out4_VerificationFailureParameter != null)
            {
                out4_VerificationFailureParameter.ValueChanged -= new ParameterValueChangedHandler(out4_VerificationFailureParameter_ValueChanged);
            }

            if (out4_ActionParameter != null)
            {
                out4_ActionParameter.ValueChanged -= new ParameterValueChangedHandler(out4_ActionParameter_ValueChanged);
            }

            if (out4_PulseWidthParameter != null)
            {
                out4_PulseWidthParameter.ValueChanged -= new ParameterValueChangedHandler(out4_PulseWidthParameter_ValueChanged);
            }

            if (out5_ResForExtIlluParameter != null)
            {
                out5_ResForExtIlluParameter.ValueChanged -= new ParameterValueChangedHandler(out5_ResForExtIlluParameter_ValueChanged);
            }

            if (out5_ReadParameter != null)
            {
                out5_ReadParameter.ValueChanged -= new ParameterValueChangedHandler(out5_ReadParameter_ValueChanged);
            }

            if (out5_NoReadParameter != null)
            {
                out5_NoReadParameter.ValueChanged -= new ParameterValueChangedHandler(out5_NoReadParameter_ValueChanged);
            }

            if (out5_ValidationFailureParameter != null)
            {
                out5_ValidationFailureParameter.ValueChanged -= new ParameterValueChangedHandler(out5_ValidationFailureParameter_ValueChanged);
            }

            if (out5_TriggerOverrunParameter != null)
            {
                out5_TriggerOverrunParameter.ValueChanged -= new ParameterValueChangedHandler(out5_TriggerOverrunParameter_ValueChanged);
            }

            if (out5_BufferOverflowParameter != null)
            {
                out5_BufferOverflowParameter.ValueChanged -= new ParameterValueChangedHandler(out5_BufferOverflowParameter_ValueChanged);
            }

            if (out5_VerificationFailureParameter != null)
            {
                out5_VerificationFailureParameter.ValueChanged -= new ParameterValueChangedHandler(out5_VerificationFailureParameter_ValueChanged);
            }

            if (out5_ActionParameter != null)
            {
                out5_ActionParameter.ValueChanged -= new ParameterValueChangedHandler(out5_ActionParameter_ValueChanged);
            }

            if (out5_PulseWidthParameter != null)
            {
                out5_PulseWidthParameter.ValueChanged -= new ParameterValueChangedHandler(out5_PulseWidthParameter_ValueChanged);
            }

            if (out6_ResForExtIlluParameter != null)
            {
                out6_ResForExtIlluParameter.ValueChanged -= new ParameterValueChangedHandler(out6_ResForExtIlluParameter_ValueChanged);
            }

            if (out6_ReadParameter != null)
            {
                out6_ReadParameter.ValueChanged -= new ParameterValueChangedHandler(out6_ReadParameter_ValueChanged);
            }

            if (out6_NoReadParameter != null)
            {
                out6_NoReadParameter.ValueChanged -= new ParameterValueChangedHandler(out6_NoReadParameter_ValueChanged);
            }

            if (out6_ValidationFailureParameter != null)
            {
                out6_ValidationFailureParameter.ValueChanged -= new ParameterValueChangedHandler(out6_ValidationFailureParameter_ValueChanged);
            }

            if (out6_TriggerOverrunParameter != null)
            {
                out6_TriggerOverrunParameter.ValueChanged -= new ParameterValueChangedHandler(out6_TriggerOverrunParameter_ValueChanged);
            }

            if (out6_BufferOverflowParameter != null)
            {
                out6_BufferOverflowParameter.ValueChanged -= new ParameterValueChangedHandler(out6_BufferOverflowParameter_ValueChanged);
            }

            if (out6_VerificationFailureParameter != null)
            {
                out6_VerificationFailureParameter.ValueChanged -= new ParameterValueChangedHandler(out6_VerificationFailureParameter_ValueChanged);
            }

            if (out6_ActionParameter != null)
            {
                out6_ActionParameter.ValueChanged -= new ParameterValueChangedHandler(out6_ActionParameter_ValueChanged);
            }

            if (out6_PulseWidthParameter != null)
            {
                out6_PulseWidthParameter.ValueChanged -= new ParameterValueChangedHandler(out6_PulseWidthParameter_ValueChanged);
            }

            // Output 7 is the last per-output block. The parameters below are not tied to any
            // single output.
            if (out7_ResForExtIlluParameter != null)
            {
                out7_ResForExtIlluParameter.ValueChanged -= new ParameterValueChangedHandler(out7_ResForExtIlluParameter_ValueChanged);
            }

            if (out7_ReadParameter != null)
            {
                out7_ReadParameter.ValueChanged -= new ParameterValueChangedHandler(out7_ReadParameter_ValueChanged);
            }

            if (out7_NoReadParameter != null)
            {
                out7_NoReadParameter.ValueChanged -= new ParameterValueChangedHandler(out7_NoReadParameter_ValueChanged);
            }

            if (out7_ValidationFailureParameter != null)
            {
                out7_ValidationFailureParameter.ValueChanged -= new ParameterValueChangedHandler(out7_ValidationFailureParameter_ValueChanged);
            }

            if (out7_TriggerOverrunParameter != null)
            {
                out7_TriggerOverrunParameter.ValueChanged -= new ParameterValueChangedHandler(out7_TriggerOverrunParameter_ValueChanged);
            }

            if (out7_BufferOverflowParameter != null)
            {
                out7_BufferOverflowParameter.ValueChanged -= new ParameterValueChangedHandler(out7_BufferOverflowParameter_ValueChanged);
            }

            if (out7_VerificationFailureParameter != null)
            {
                out7_VerificationFailureParameter.ValueChanged -= new ParameterValueChangedHandler(out7_VerificationFailureParameter_ValueChanged);
            }

            if (out7_ActionParameter != null)
            {
                out7_ActionParameter.ValueChanged -= new ParameterValueChangedHandler(out7_ActionParameter_ValueChanged);
            }

            if (out7_PulseWidthParameter != null)
            {
                out7_PulseWidthParameter.ValueChanged -= new ParameterValueChangedHandler(out7_PulseWidthParameter_ValueChanged);
            }

            // The beeper parameter has one handler for the whole pane, so it is detached once,
            // after all eight output blocks.
            if (enableBeeperParameter != null)
            {
                enableBeeperParameter.ValueChanged -= new ParameterValueChangedHandler(enableBeeperParameter_ValueChanged);
            }

            // The output string parameter is also shared by the whole pane and is detached in the
            // same null-checked way.
            if (outputStringParameter != null)
            {
                outputStringParameter.ValueChanged -= new ParameterValueChangedHandler(outputStringParameter_ValueChanged);
            }

			// Expression handlers are removed last. UnSubscribeDependentParams recomputes the
			// dependencies instead of reading a stored list. Its removals match the earlier
			// additions only if the Show and State expressions still read the same parameters as
			// when SubscribeDependentParams ran.
			UnSubscribeDependentParams();
		}

        /// <summary>
        /// Unsubscribes all the parameters used in the UI Pane (include all the parameters) 
        /// involved in an expression
        /// </summary>
        private void UnSubscribeDependentParams()
        {
            // get the dependencies from Expressions and unsubscribe them
            foreach (ContentParameter paramToSubscribe in mContentParameters)
            {
                // Uses the same null skip as the subscribe loop. The two loops must gather
                // dependencies the same way so that each removal pairs with an earlier addition.
                if (paramToSubscribe != null)
                {
                    // Building one collection per content parameter mirrors subscription. A
                    // parameter that was subscribed twice because two content parameters read it
                    // is found twice here and detached twice, so the counts balance.
                    ContentParameterCollection dependsOn = new ContentParameterCollection();
                    mManager.ExpressionDependsOn(paramToSubscribe.Show, paramToSubscribe, dependsOn);
                    // State dependencies are added after Show dependencies, in the same order as
                    // during subscription.
                    mManager.ExpressionDependsOn(paramToSubscribe.State, paramToSubscribe, dependsOn);
                    foreach (ContentParameter dependantParam in dependsOn.ToArray())
                    {
                        if (dependantParam != null)
                        {
                            // Removes one occurrence of the shared handler for each gathered
                            // dependency.
                            dependantParam.ValueChanged -= new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes the ResForExtIllu check box from the parameter's Value. Unlike the other
        /// output flags, it uses the value directly instead of comparing a description string.
        /// Because the handler reads the field and ignores sender and e, it gives the same result
        /// whoever raises it.
        /// </summary>
        private void out0_ResForExtIlluParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // Copies the value on every change, so the box always mirrors the parameter, even when
            // a change arrives from outside the pane.
            checkBoxOut0_ResForExtIllu.Checked = out0_ResForExtIlluParameter.Value;
        }

        private void out0_ReadParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // The box is checked only when the description is exactly "Used". string.Equals
            // compares ordinally and is case-sensitive, so "used" or any other text leaves the box
            // unchecked.
            checkBoxOut0_Read.Checked = out0_ReadParameter.ValueDescription.Equals("Used");
        }

        private void out0_NoReadParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // NoRead follows the same exact "Used" rule as Read. The ValidationFailure,
            // TriggerOverrun, BufferOverflow and VerificationFailure handlers below work the same
            // way.
            checkBoxOut0_NoRead.Checked = out0_NoReadParameter.ValueDescription.Equals("Used");
        }

        private void out0_ValidationFailureParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            checkBoxOut0_ValidationFailure.Checked = out0_ValidationFailureParameter.ValueDescription.Equals("Used");
        }

        private void out0_TriggerOverrunParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            checkBoxOut0_TriggerOverrun.Checked = out0_TriggerOverrunParameter.ValueDescription.Equals("Used");
        }

        private void out0_BufferOverflowParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // Any description other than "Used", for example an empty string, unchecks the
            // BufferOverflow box.
            checkBoxOut0_BufferOverflow.Checked = out0_BufferOverflowParameter.ValueDescription.Equals("Used");
        }

        private void out0_VerificationFailureParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            checkBoxOut0_VerificationFailure.Checked = out0_VerificationFailureParameter.ValueDescription.Equals("Used");
        }

        /// <summary>
        /// Maps the action description onto two radio buttons. "Open" checks the Open button,
        /// "Closed" checks the Closed button, and any other description clears both.
        /// </summary>
        private void out0_ActionParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // The comparisons are exact and case-sensitive, in the same way as the "Used" checks.
            if (out0_ActionParameter.ValueDescription.Equals("Open"))
            {
                radioButtonOut0_Open.Checked = true;
                // Returning here stops the final line from clearing the button that was just set.
                // This handler writes only the matching button and leaves the other one as it was.
                return;
            }
            else if (out0_ActionParameter.ValueDescription.Equals("Closed"))
            {
                radioButtonOut0_Closed.Checked = true;
                // The same early return protects the Closed button from the clearing line below.
                return;
            }
            // Handles a description that is neither "Open" nor "Closed": both buttons are
            // unchecked so that neither choice appears selected. The chained assignment sets
            // Closed to false first and then assigns that same false to Open.
            radioButtonOut0_Open.Checked = radioButtonOut0_Closed.Checked = false;
        }

        private void out0_PulseWidthParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // Shows ValueString as plain text without parsing or reformatting. The text box
            // displays whatever string form the parameter gives, including an empty one.
            textBoxOut0_PulseWidth.Text = out0_PulseWidthParameter.ValueString;
        }

        /// <summary>
        /// Output 1's handlers repeat output 0's, bound to the out1_ fields and the checkBoxOut1_
        /// controls. ResForExtIllu again reads Value directly.
        /// </summary>
        private void out1_ResForExtIlluParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            checkBoxOut1_ResForExtIllu.Checked = out1_ResForExtIlluParameter.Value;
        }

        private void out1_ReadParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
            // Uses the same exact "Used" comparison as output 0's Read handler, so only that
            // description checks the box.
            checkBoxOut1_Read.Checked = out1_ReadParameter.ValueDescription.Equals("Used");
        }
    }
}
