using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.Business;


namespace Cognex.GalnoRia.DataMan.UI.Panes
{
    public partial class SystemSettingsOutput : UserControl
    {
            // this method is called when one of the parameters subscribed to by this Control is reporting a change
        void paramToSubscribe_ValueChanged(object sender, ParameterValueChangedEventArgs e)
        {
			// If the ParameterValue is ESC_out0_RES_FOR_EXT_ILLU, check the state.
			if (out0_ResForExtIlluParameter != null)
			{
				// reset UI visibility.
				checkBoxOut0_ResForExtIllu.Visible = mManager.EvaluateExpression(out0_ResForExtIlluParameter.Show, (ContentParameter)out0_ResForExtIlluParameter);

				// Every change to any subscribed parameter re-evaluates every rule below, whatever
				// the sender or event args. A rule that depends on some other parameter therefore
				// stays current without tracking which value changed.
				checkBoxOut0_ResForExtIllu.Enabled = mManager.EvaluateExpression(out0_ResForExtIlluParameter.State, (ContentParameter)out0_ResForExtIlluParameter);
			}
			
			// If the ParameterValue is ESC_out0_READ, check the state.
			if (out0_ReadParameter != null)
			{
				// reset UI visibility.
				checkBoxOut0_Read.Visible = mManager.EvaluateExpression(out0_ReadParameter.Show, (ContentParameter)out0_ReadParameter);

				checkBoxOut0_Read.Enabled = mManager.EvaluateExpression(out0_ReadParameter.State, (ContentParameter)out0_ReadParameter);
			}
			
			// If the ParameterValue is ESC_out0_NOREAD, check the state.
			if (out0_NoReadParameter != null)
			{
				// reset UI visibility.
				checkBoxOut0_NoRead.Visible = mManager.EvaluateExpression(out0_NoReadParameter.Show, (ContentParameter)out0_NoReadParameter);

				checkBoxOut0_NoRead.Enabled = mManager.EvaluateExpression(out0_NoReadParameter.State, (ContentParameter)out0_NoReadParameter);
			}
			
			// When a parameter field is null, its block is skipped and its controls keep whatever
			// Visible and Enabled values they already had. This handler never hides them for that
			// reason.
			if (out0_ValidationFailureParameter != null)
			{
				// reset UI visibility.
				checkBoxOut0_ValidationFailure.Visible = mManager.EvaluateExpression(out0_ValidationFailureParameter.Show, (ContentParameter)out0_ValidationFailureParameter);

				// Each call hands the parameter itself to EvaluateExpression as the context for
				// its own expression.
				checkBoxOut0_ValidationFailure.Enabled = mManager.EvaluateExpression(out0_ValidationFailureParameter.State, (ContentParameter)out0_ValidationFailureParameter);
			}
			
			// The TriggerOverrun blocks assign Enabled straight after Visible with no blank line.
			// The order between the two assignments does not matter because neither reads the
			// other.
			if (out0_TriggerOverrunParameter != null)
			{
				// reset UI visibility.
				checkBoxOut0_TriggerOverrun.Visible = mManager.EvaluateExpression(out0_TriggerOverrunParameter.Show, (ContentParameter)out0_TriggerOverrunParameter);
				// The cast to ContentParameter is unchecked. If the field holds another type, it
				// throws InvalidCastException here and the rest of the controls are not updated
				// for this change.
				checkBoxOut0_TriggerOverrun.Enabled = mManager.EvaluateExpression(out0_TriggerOverrunParameter.State, (ContentParameter)out0_TriggerOverrunParameter);
			}

			// If the ParameterValue is ESC_out0_BUFFER_OVERFLOW, check the state.
			if (out0_BufferOverflowParameter != null)
			{
				// reset UI visibility.
				checkBoxOut0_BufferOverflow.Visible = mManager.EvaluateExpression(out0_BufferOverflowParameter.Show, (ContentParameter)out0_BufferOverflowParameter);

				checkBoxOut0_BufferOverflow.Enabled = mManager.EvaluateExpression(out0_BufferOverflowParameter.State, (ContentParameter)out0_BufferOverflowParameter);
			}
			
			// If the ParameterValue is ESC_out0_VERIFICATIONFAILURE, check the state.
			if (out0_VerificationFailureParameter != null)
			{
				// reset UI visibility.
				checkBoxOut0_VerificationFailure.Visible = mManager.EvaluateExpression(out0_VerificationFailureParameter.Show, (ContentParameter)out0_VerificationFailureParameter);

				checkBoxOut0_VerificationFailure.Enabled = mManager.EvaluateExpression(out0_VerificationFailureParameter.State, (ContentParameter)out0_VerificationFailureParameter);
			}
			
			// If the ParameterValue is ESC_out0_ACTION, check the state.
			if (out0_ActionParameter != null)
			{
				// reset UI visibility.
                radioButtonOut0_Open.Visible = radioButtonOut0_Closed.Visible = mManager.EvaluateExpression(out0_ActionParameter.Show, (ContentParameter)out0_ActionParameter);

                // Open and Closed are set from one chained assignment. Both radio buttons of a
                // line always share the same Visible and Enabled value, so one can never be usable
                // without the other.
                radioButtonOut0_Open.Enabled = radioButtonOut0_Closed.Enabled = mManager.EvaluateExpression(out0_ActionParameter.State, (ContentParameter)out0_ActionParameter);
			}
			
			// Pulse width follows its own parameter's rules, not the Action parameter's. It can be
			// shown or enabled independently of the Open and Closed choice.
			if (out0_PulseWidthParameter != null)
            {
				// reset UI visibility.
				textBoxOut0_PulseWidth.Visible = mManager.EvaluateExpression(out0_PulseWidthParameter.Show, (ContentParameter)out0_PulseWidthParameter);
				// Disabling the text box stops editing, but its current text stays on screen.
				textBoxOut0_PulseWidth.Enabled = mManager.EvaluateExpression(out0_PulseWidthParameter.State, (ContentParameter)out0_PulseWidthParameter);
            }
			
			// If the ParameterValue is ESC_out1_RES_FOR_EXT_ILLU, check the state.
			if (out1_ResForExtIlluParameter != null)
			{
				// reset UI visibility.
				checkBoxOut1_ResForExtIllu.Visible = mManager.EvaluateExpression(out1_ResForExtIlluParameter.Show, (ContentParameter)out1_ResForExtIlluParameter);

				// Line 1 repeats the line 0 pattern with its own parameter fields and controls. A
				// change to one line's rules must be repeated in all eight blocks, out0 through
				// out7.
				checkBoxOut1_ResForExtIllu.Enabled = mManager.EvaluateExpression(out1_ResForExtIlluParameter.State, (ContentParameter)out1_ResForExtIlluParameter);
			}
			
			// If the ParameterValue is ESC_out1_READ, check the state.
			if (out1_ReadParameter != null)
			{
				// reset UI visibility.
				checkBoxOut1_Read.Visible = mManager.EvaluateExpression(out1_ReadParameter.Show, (ContentParameter)out1_ReadParameter);

				checkBoxOut1_Read.Enabled = mManager.EvaluateExpression(out1_ReadParameter.State, (ContentParameter)out1_ReadParameter);
			}
			
			// If the ParameterValue is ESC_out1_NOREAD, check the state.
			if (out1_NoReadParameter != null)
			{
				// reset UI visibility.
				checkBoxOut1_NoRead.Visible = mManager.EvaluateExpression(out1_NoReadParameter.Show, (ContentParameter)out1_NoReadParameter);

				checkBoxOut1_NoRead.Enabled = mManager.EvaluateExpression(out1_NoReadParameter.State, (ContentParameter)out1_NoReadParameter);
			}
			
			if (out1_ValidationFailureParameter != null)
			{
				// reset UI visibility.
				checkBoxOut1_ValidationFailure.Visible = mManager.EvaluateExpression(out1_ValidationFailureParameter.Show, (ContentParameter)out1_ValidationFailureParameter);

				checkBoxOut1_ValidationFailure.Enabled = mManager.EvaluateExpression(out1_ValidationFailureParameter.State, (ContentParameter)out1_ValidationFailureParameter);
			}
			
			// If the ParameterValue is ESC_out1_TRIGGEROVERRUN, check the state.
			if (out1_TriggerOverrunParameter != null)
			{
				// reset UI visibility.
				checkBoxOut1_TriggerOverrun.Visible = mManager.EvaluateExpression(out1_TriggerOverrunParameter.Show, (ContentParameter)out1_TriggerOverrunParameter);
				checkBoxOut1_TriggerOverrun.Enabled = mManager.EvaluateExpression(out1_TriggerOverrunParameter.State, (ContentParameter)out1_TriggerOverrunParameter);
			}

			// If the ParameterValue is ESC_out1_BUFFER_OVERFLOW, check the state.
			if (out1_BufferOverflowParameter != null)
			{
				// reset UI visibility.
				checkBoxOut1_BufferOverflow.Visible = mManager.EvaluateExpression(out1_BufferOverflowParameter.Show, (ContentParameter)out1_BufferOverflowParameter);

				checkBoxOut1_BufferOverflow.Enabled = mManager.EvaluateExpression(out1_BufferOverflowParameter.State, (ContentParameter)out1_BufferOverflowParameter);
			}
			
			// If the ParameterValue is ESC_out1_VERIFICATIONFAILURE, check the state.
			if (out1_VerificationFailureParameter != null)
			{
				// reset UI visibility.
				checkBoxOut1_VerificationFailure.Visible = mManager.EvaluateExpression(out1_VerificationFailureParameter.Show, (ContentParameter)out1_VerificationFailureParameter);

				checkBoxOut1_VerificationFailure.Enabled = mManager.EvaluateExpression(out1_VerificationFailureParameter.State, (ContentParameter)out1_VerificationFailureParameter);
			}
			
			// If the ParameterValue is ESC_out1_ACTION, check the state.
			if (out1_ActionParameter != null)
			{
				// reset UI visibility.
                radioButtonOut1_Open.Visible = radioButtonOut1_Closed.Visible = mManager.EvaluateExpression(out1_ActionParameter.Show, (ContentParameter)out1_ActionParameter);

                // Same shared assignment as line 0. The out1 radio pair always agrees on Visible
                // and Enabled.
                radioButtonOut1_Open.Enabled = radioButtonOut1_Closed.Enabled = mManager.EvaluateExpression(out1_ActionParameter.State, (ContentParameter)out1_ActionParameter);
			}
			
			// Line 1 pulse width is evaluated separately from its Action parameter.
			if (out1_PulseWidthParameter != null)
            {
				// reset UI visibility.
				textBoxOut1_PulseWidth.Visible = mManager.EvaluateExpression(out1_PulseWidthParameter.Show, (ContentParameter)out1_PulseWidthParameter);
				textBoxOut1_PulseWidth.Enabled = mManager.EvaluateExpression(out1_PulseWidthParameter.State, (ContentParameter)out1_PulseWidthParameter);
            }
			
			// If the ParameterValue is ESC_out2_RES_FOR_EXT_ILLU, check the state.
			if (out2_ResForExtIlluParameter != null)
			{
				// reset UI visibility.
				checkBoxOut2_ResForExtIllu.Visible = mManager.EvaluateExpression(out2_ResForExtIlluParameter.Show, (ContentParameter)out2_ResForExtIlluParameter);

				checkBoxOut2_ResForExtIllu.Enabled = mManager.EvaluateExpression(out2_ResForExtIlluParameter.State, (ContentParameter)out2_ResForExtIlluParameter);
			}
			
			// If the ParameterValue is ESC_out2_READ, check the state.
			if (out2_ReadParameter != null)
			{
				// reset UI visibility.
				checkBoxOut2_Read.Visible = mManager.EvaluateExpression(out2_ReadParameter.Show, (ContentParameter)out2_ReadParameter);

				checkBoxOut2_Read.Enabled = mManager.EvaluateExpression(out2_ReadParameter.State, (ContentParameter)out2_ReadParameter);
			}
			
			// If the ParameterValue is ESC_out2_NOREAD, check the state.
			if (out2_NoReadParameter != null)
			{
				// reset UI visibility.
				checkBoxOut2_NoRead.Visible = mManager.EvaluateExpression(out2_NoReadParameter.Show, (ContentParameter)out2_NoReadParameter);

				checkBoxOut2_NoRead.Enabled = mManager.EvaluateExpression(out2_NoReadParameter.State, (ContentParameter)out2_NoReadParameter);
			}
			
			if (out2_ValidationFailureParameter != null)
			{
				// reset UI visibility.
				checkBoxOut2_ValidationFailure.Visible = mManager.EvaluateExpression(out2_ValidationFailureParameter.Show, (ContentParameter)out2_ValidationFailureParameter);

				checkBoxOut2_ValidationFailure.Enabled = mManager.EvaluateExpression(out2_ValidationFailureParameter.State, (ContentParameter)out2_ValidationFailureParameter);
			}
			
			if (out2_TriggerOverrunParameter != null)
			{
				// reset UI visibility.
				checkBoxOut2_TriggerOverrun.Visible = mManager.EvaluateExpression(out2_TriggerOverrunParameter.Show, (ContentParameter)out2_TriggerOverrunParameter);
				checkBoxOut2_TriggerOverrun.Enabled = mManager.EvaluateExpression(out2_TriggerOverrunParameter.State, (ContentParameter)out2_TriggerOverrunParameter);
			}

			// If the ParameterValue is ESC_out2_BUFFER_OVERFLOW, check the state.
			if (out2_BufferOverflowParameter != null)
			{
				// reset UI visibility.
				checkBoxOut2_BufferOverflow.Visible = mManager.EvaluateExpression(out2_BufferOverflowParameter.Show, (ContentParameter)out2_BufferOverflowParameter);

				checkBoxOut2_BufferOverflow.Enabled = mManager.EvaluateExpression(out2_BufferOverflowParameter.State, (ContentParameter)out2_BufferOverflowParameter);
			}
			
			// If the ParameterValue is ESC_out2_VERIFICATIONFAILURE, check the state.
			if (out2_VerificationFailureParameter != null)
			{
				// reset UI visibility.
				checkBoxOut2_VerificationFailure.Visible = mManager.EvaluateExpression(out2_VerificationFailureParameter.Show, (ContentParameter)out2_VerificationFailureParameter);

				checkBoxOut2_VerificationFailure.Enabled = mManager.EvaluateExpression(out2_VerificationFailureParameter.State, (ContentParameter)out2_VerificationFailureParameter);
			}
			
			// If the ParameterValue is ESC_out2_ACTION, check the state.
			if (out2_ActionParameter != null)
			{
				// reset UI visibility.
                radioButtonOut2_Open.Visible = radioButtonOut2_Closed.Visible = mManager.EvaluateExpression(out2_ActionParameter.Show, (ContentParameter)out2_ActionParameter);

                // The out2 Open and Closed buttons are kept in step by the chained assignment.
                radioButtonOut2_Open.Enabled = radioButtonOut2_Closed.Enabled = mManager.EvaluateExpression(out2_ActionParameter.State, (ContentParameter)out2_ActionParameter);
			}
			
			if (out2_PulseWidthParameter != null)
            {
				// reset UI visibility.
				textBoxOut2_PulseWidth.Visible = mManager.EvaluateExpression(out2_PulseWidthParameter.Show, (ContentParameter)out2_PulseWidthParameter);
				textBoxOut2_PulseWidth.Enabled = mManager.EvaluateExpression(out2_PulseWidthParameter.State, (ContentParameter)out2_PulseWidthParameter);
            }
			
			// If the ParameterValue is ESC_out3_RES_FOR_EXT_ILLU, check the state.
			if (out3_ResForExtIlluParameter != null)
			{
				// reset UI visibility.
				checkBoxOut3_ResForExtIllu.Visible = mManager.EvaluateExpression(out3_ResForExtIlluParameter.Show, (ContentParameter)out3_ResForExtIlluParameter);

				checkBoxOut3_ResForExtIllu.Enabled = mManager.EvaluateExpression(out3_ResForExtIlluParameter.State, (ContentParameter)out3_ResForExtIlluParameter);
			}
			
			// If the ParameterValue is ESC_out3_READ, check the state.
			if (out3_ReadParameter != null)
			{
				// reset UI visibility.
				checkBoxOut3_Read.Visible = mManager.EvaluateExpression(out3_ReadParameter.Show, (ContentParameter)out3_ReadParameter);

				checkBoxOut3_Read.Enabled = mManager.EvaluateExpression(out3_ReadParameter.State, (ContentParameter)out3_ReadParameter);
			}
			
			// If the ParameterValue is ESC_out3_NOREAD, check the state.
			if (out3_NoReadParameter != null)
			{
				// reset UI visibility.
				checkBoxOut3_NoRead.Visible = mManager.EvaluateExpression(out3_NoReadParameter.Show, (ContentParameter)out3_NoReadParameter);

				checkBoxOut3_NoRead.Enabled = mManager.EvaluateExpression(out3_NoReadParameter.State, (ContentParameter)out3_NoReadParameter);
			}
			
			if (out3_ValidationFailureParameter != null)
			{
				// reset UI visibility.
				checkBoxOut3_ValidationFailure.Visible = mManager.EvaluateExpression(out3_ValidationFailureParameter.Show, (ContentParameter)out3_ValidationFailureParameter);

				checkBoxOut3_ValidationFailure.Enabled = mManager.EvaluateExpression(out3_ValidationFailureParameter.State, (ContentParameter)out3_ValidationFailureParameter);
			}
			
			if (out3_TriggerOverrunParameter != null)
			{
				// reset UI visibility.
				checkBoxOut3_TriggerOverrun.Visible = mManager.EvaluateExpression(out3_TriggerOverrunParameter.Show, (ContentParameter)out3_TriggerOverrunParameter);
				checkBoxOut3_TriggerOverrun.Enabled = mManager.EvaluateExpression(out3_TriggerOverrunParameter.State, (ContentParameter)out3_TriggerOverrunParameter);
			}

			// If the ParameterValue is ESC_out3_BUFFER_OVERFLOW, check the state.
			if (out3_BufferOverflowParameter != null)
			{
				// reset UI visibility.
				checkBoxOut3_BufferOverflow.Visible = mManager.EvaluateExpression(out3_BufferOverflowParameter.Show, (ContentParameter)out3_BufferOverflowParameter);

				checkBoxOut3_BufferOverflow.Enabled = mManager.EvaluateExpression(out3_BufferOverflowParameter.State, (ContentParameter)out3_BufferOverflowParameter);
			}
			
			// If the ParameterValue is ESC_out3_VERIFICATIONFAILURE, check the state.
			if (out3_VerificationFailureParameter != null)
			{
				// reset UI visibility.
				checkBoxOut3_VerificationFailure.Visible = mManager.EvaluateExpression(out3_VerificationFailureParameter.Show, (ContentParameter)out3_VerificationFailureParameter);

				checkBoxOut3_VerificationFailure.Enabled = mManager.EvaluateExpression(out3_VerificationFailureParameter.State, (ContentParameter)out3_VerificationFailureParameter);
			}
			
			// If the ParameterValue is ESC_out3_ACTION, check the state.
			if (out3_ActionParameter != null)
			{
				// reset UI visibility.
                radioButtonOut3_Open.Visible = radioButtonOut3_Closed.Visible = mManager.EvaluateExpression(out3_ActionParameter.Show, (ContentParameter)out3_ActionParameter);

                // The out3 Open and Closed buttons are kept in step by the chained assignment.
                radioButtonOut3_Open.Enabled = radioButtonOut3_Closed.Enabled = mManager.EvaluateExpression(out3_ActionParameter.State, (ContentParameter)out3_ActionParameter);
			}
			
			if (out3_PulseWidthParameter != null)
            {
				// reset UI visibility.
				textBoxOut3_PulseWidth.Visible = mManager.EvaluateExpression(out3_PulseWidthParameter.Show, (ContentParameter)out3_PulseWidthParameter);
				textBoxOut3_PulseWidth.Enabled = mManager.EvaluateExpression(out3_PulseWidthParameter.State, (ContentParameter)out3_PulseWidthParameter);
            }
			
			// If the ParameterValue is ESC_out4_RES_FOR_EXT_ILLU, check the state.
			if (out4_ResForExtIlluParameter != null)
			{
				// reset UI visibility.
				checkBoxOut4_ResForExtIllu.Visible = mManager.EvaluateExpression(out4_ResForExtIlluParameter.Show, (ContentParameter)out4_ResForExtIlluParameter);

				checkBoxOut4_ResForExtIllu.Enabled = mManager.EvaluateExpression(out4_ResForExtIlluParameter.State, (ContentParameter)out4_ResForExtIlluParameter);
			}
			
			// If the ParameterValue is ESC_out4_READ, check the state.
			if (out4_ReadParameter != null)
			{
				// reset UI visibility.
				checkBoxOut4_Read.Visible = mManager.EvaluateExpression(out4_ReadParameter.Show, (ContentParameter)out4_ReadParameter);

				checkBoxOut4_Read.Enabled = mManager.EvaluateExpression(out4_ReadParameter.State, (ContentParameter)out4_ReadParameter);
			}
			
			// If the ParameterValue is ESC_out4_NOREAD, check the state.
			if (out4_NoReadParameter != null)
			{
				// reset UI visibility.
				checkBoxOut4_NoRead.Visible = mManager.EvaluateExpression(out4_NoReadParameter.Show, (ContentParameter)out4_NoReadParameter);

				checkBoxOut4_NoRead.Enabled = mManager.EvaluateExpression(out4_NoReadParameter.State, (ContentParameter)out4_NoReadParameter);
			}
			
			if (out4_ValidationFailureParameter != null)
			{
				// reset UI visibility.
				checkBoxOut4_ValidationFailure.Visible = mManager.EvaluateExpression(out4_ValidationFailureParameter.Show, (ContentParameter)out4_ValidationFailureParameter);

				checkBoxOut4_ValidationFailure.Enabled = mManager.EvaluateExpression(out4_ValidationFailureParameter.State, (ContentParameter)out4_ValidationFailureParameter);
			}
			
			if (out4_TriggerOverrunParameter != null)
			{
				// reset UI visibility.
				checkBoxOut4_TriggerOverrun.Visible = mManager.EvaluateExpression(out4_TriggerOverrunParameter.Show, (ContentParameter)out4_TriggerOverrunParameter);
				checkBoxOut4_TriggerOverrun.Enabled = mManager.EvaluateExpression(out4_TriggerOverrunParameter.State, (ContentParameter)out4_TriggerOverrunParameter);
			}

			// If the ParameterValue is ESC_out4_BUFFER_OVERFLOW, check the state.
			if (out4_BufferOverflowParameter != null)
			{
				// reset UI visibility.
				checkBoxOut4_BufferOverflow.Visible = mManager.EvaluateExpression(out4_BufferOverflowParameter.Show, (ContentParameter)out4_BufferOverflowParameter);

				checkBoxOut4_BufferOverflow.Enabled = mManager.EvaluateExpression(out4_BufferOverflowParameter.State, (ContentParameter)out4_BufferOverflowParameter);
			}
			
			// If the ParameterValue is ESC_out4_VERIFICATIONFAILURE, check the state.
			if (out4_VerificationFailureParameter != null)
			{
				// reset UI visibility.
				checkBoxOut4_VerificationFailure.Visible = mManager.EvaluateExpression(out4_VerificationFailureParameter.Show, (ContentParameter)out4_VerificationFailureParameter);

				checkBoxOut4_VerificationFailure.Enabled = mManager.EvaluateExpression(out4_VerificationFailureParameter.State, (ContentParameter)out4_VerificationFailureParameter);
			}
			
			// If the ParameterValue is ESC_out4_ACTION, check the state.
			if (out4_ActionParameter != null)
			{
				// reset UI visibility.
                radioButtonOut4_Open.Visible = radioButtonOut4_Closed.Visible = mManager.EvaluateExpression(out4_ActionParameter.Show, (ContentParameter)out4_ActionParameter);

                // The out4 Open and Closed buttons are kept in step by the chained assignment.
                radioButtonOut4_Open.Enabled = radioButtonOut4_Closed.Enabled = mManager.EvaluateExpression(out4_ActionParameter.State, (ContentParameter)out4_ActionParameter);
			}
			
			if (out4_PulseWidthParameter != null)
            {
				// reset UI visibility.
				textBoxOut4_PulseWidth.Visible = mManager.EvaluateExpression(out4_PulseWidthParameter.Show, (ContentParameter)out4_PulseWidthParameter);
				textBoxOut4_PulseWidth.Enabled = mManager.EvaluateExpression(out4_PulseWidthParameter.State, (ContentParameter)out4_PulseWidthParameter);
            }
			
			// If the ParameterValue is ESC_out5_RES_FOR_EXT_ILLU, check the state.
			if (out5_ResForExtIlluParameter != null)
			{
				// reset UI visibility.
				checkBoxOut5_ResForExtIllu.Visible = mManager.EvaluateExpression(out5_ResForExtIlluParameter.Show, (ContentParameter)out5_ResForExtIlluParameter);

				checkBoxOut5_ResForExtIllu.Enabled = mManager.EvaluateExpression(out5_ResForExtIlluParameter.State, (ContentParameter)out5_ResForExtIlluParameter);
			}
			
			// If the ParameterValue is ESC_out5_READ, check the state.
			if (out5_ReadParameter != null)
			{
				// reset UI visibility.
				checkBoxOut5_Read.Visible = mManager.EvaluateExpression(out5_ReadParameter.Show, (ContentParameter)out5_ReadParameter);

				checkBoxOut5_Read.Enabled = mManager.EvaluateExpression(out5_ReadParameter.State, (ContentParameter)out5_ReadParameter);
			}
			
			// If the ParameterValue is ESC_out5_NOREAD, check the state.
			if (out5_NoReadParameter != null)
			{
				// reset UI visibility.
				checkBoxOut5_NoRead.Visible = mManager.EvaluateExpression(out5_NoReadParameter.Show, (ContentParameter)out5_NoReadParameter);

				checkBoxOut5_NoRead.Enabled = mManager.EvaluateExpression(out5_NoReadParameter.State, (ContentParameter)out5_NoReadParameter);
			}
			
			if (out5_ValidationFailureParameter != null)
			{
				// reset UI visibility.
				checkBoxOut5_ValidationFailure.Visible = mManager.EvaluateExpression(out5_ValidationFailureParameter.Show, (ContentParameter)out5_ValidationFailureParameter);

				checkBoxOut5_ValidationFailure.Enabled = mManager.EvaluateExpression(out5_ValidationFailureParameter.State, (ContentParameter)out5_ValidationFailureParameter);
			}
			
			if (out5_TriggerOverrunParameter != null)
			{
				// reset UI visibility.
				checkBoxOut5_TriggerOverrun.Visible = mManager.EvaluateExpression(out5_TriggerOverrunParameter.Show, (ContentParameter)out5_TriggerOverrunParameter);
				checkBoxOut5_TriggerOverrun.Enabled = mManager.EvaluateExpression(out5_TriggerOverrunParameter.State, (ContentParameter)out5_TriggerOverrunParameter);
			}

			// If the ParameterValue is ESC_out5_BUFFER_OVERFLOW, check the state.
			if (out5_BufferOverflowParameter != null)
			{
				// reset UI visibility.
				checkBoxOut5_BufferOverflow.Visible = mManager.EvaluateExpression(out5_BufferOverflowParameter.Show, (ContentParameter)out5_BufferOverflowParameter);

				checkBoxOut5_BufferOverflow.Enabled = mManager.EvaluateExpression(out5_BufferOverflowParameter.State, (ContentParameter)out5_BufferOverflowParameter);
			}
			
			// If the ParameterValue is ESC_out5_VERIFICATIONFAILURE, check the state.
			if (out5_VerificationFailureParameter != null)
			{
				// reset UI visibility.
				checkBoxOut5_VerificationFailure.Visible = mManager.EvaluateExpression(out5_VerificationFailureParameter.Show, (ContentParameter)out5_VerificationFailureParameter);

				checkBoxOut5_VerificationFailure.Enabled = mManager.EvaluateExpression(out5_VerificationFailureParameter.State, (ContentParameter)out5_VerificationFailureParameter);
			}
			
			// If the ParameterValue is ESC_out5_ACTION, check the state.
			if (out5_ActionParameter != null)
			{
				// reset UI visibility.
                radioButtonOut5_Open.Visible = radioButtonOut5_Closed.Visible = mManager.EvaluateExpression(out5_ActionParameter.Show, (ContentParameter)out5_ActionParameter);

                // The out5 Open and Closed buttons are kept in step by the chained assignment.
                radioButtonOut5_Open.Enabled = radioButtonOut5_Closed.Enabled = mManager.EvaluateExpression(out5_ActionParameter.State, (ContentParameter)out5_ActionParameter);
			}
			
			if (out5_PulseWidthParameter != null)
            {
				// reset UI visibility.
				textBoxOut5_PulseWidth.Visible = mManager.EvaluateExpression(out5_PulseWidthParameter.Show, (ContentParameter)out5_PulseWidthParameter);
				textBoxOut5_PulseWidth.Enabled = mManager.EvaluateExpression(out5_PulseWidthParameter.State, (ContentParameter)out5_PulseWidthParameter);
            }
			
			// If the ParameterValue is ESC_out6_RES_FOR_EXT_ILLU, check the state.
			if (out6_ResForExtIlluParameter != null)
			{
				// reset UI visibility.
				checkBoxOut6_ResForExtIllu.Visible = mManager.EvaluateExpression(out6_ResForExtIlluParameter.Show, (ContentParameter)out6_ResForExtIlluParameter);

				checkBoxOut6_ResForExtIllu.Enabled = mManager.EvaluateExpression(out6_ResForExtIlluParameter.State, (ContentParameter)out6_ResForExtIlluParameter);
			}
			
			// If the ParameterValue is ESC_out6_READ, check the state.
			if (out6_ReadParameter != null)
			{
				// reset UI visibility.
				checkBoxOut6_Read.Visible = mManager.EvaluateExpression(out6_ReadParameter.Show, (ContentParameter)out6_ReadParameter);

				checkBoxOut6_Read.Enabled = mManager.EvaluateExpression(out6_ReadParameter.State, (ContentParameter)out6_ReadParameter);
			}
			
			// If the ParameterValue is ESC_out6_NOREAD, check the state.
			if (out6_NoReadParameter != null)
			{
				// reset UI visibility.
				checkBoxOut6_NoRead.Visible = mManager.EvaluateExpression(out6_NoReadParameter.Show, (ContentParameter)out6_NoReadParameter);

				checkBoxOut6_NoRead.Enabled = mManager.EvaluateExpression(out6_NoReadParameter.State, (ContentParameter)out6_NoReadParameter);
			}
			
			if (out6_ValidationFailureParameter != null)
			{
				// reset UI visibility.
				checkBoxOut6_ValidationFailure.Visible = mManager.EvaluateExpression(out6_ValidationFailureParameter.Show, (ContentParameter)out6_ValidationFailureParameter);

				checkBoxOut6_ValidationFailure.Enabled = mManager.EvaluateExpression(out6_ValidationFailureParameter.State, (ContentParameter)out6_ValidationFailureParameter);
			}
			
			if (out6_TriggerOverrunParameter != null)
			{
				// reset UI visibility.
				checkBoxOut6_TriggerOverrun.Visible = mManager.EvaluateExpression(out6_TriggerOverrunParameter.Show, (ContentParameter)out6_TriggerOverrunParameter);
				checkBoxOut6_TriggerOverrun.Enabled = mManager.EvaluateExpression(out6_TriggerOverrunParameter.State, (ContentParameter)out6_TriggerOverrunParameter);
			}

			// If the ParameterValue is ESC_out6_BUFFER_OVERFLOW, check the state.
			if (out6_BufferOverflowParameter != null)
			{
				// reset UI visibility.
				checkBoxOut6_BufferOverflow.Visible = mManager.EvaluateExpression(out6_BufferOverflowParameter.Show, (ContentParameter)out6_BufferOverflowParameter);

				checkBoxOut6_BufferOverflow.Enabled = mManager.EvaluateExpression(out6_BufferOverflowParameter.State, (ContentParameter)out6_BufferOverflowParameter);
			}
			
			// If the ParameterValue is ESC_out6_VERIFICATIONFAILURE, check the state.
			if (out6_VerificationFailureParameter != null)
			{
				// reset UI visibility.
				checkBoxOut6_VerificationFailure.Visible = mManager.EvaluateExpression(out6_VerificationFailureParameter.Show, (ContentParameter)out6_VerificationFailureParameter);

				checkBoxOut6_VerificationFailure.Enabled = mManager.EvaluateExpression(out6_VerificationFailureParameter.State, (ContentParameter)out6_VerificationFailureParameter);
			}
			
			// If the ParameterValue is ESC_out6_ACTION, check the state.
			if (out6_ActionParameter != null)
			{
				// reset UI visibility.
                radioButtonOut6_Open.Visible = radioButtonOut6_Closed.Visible = mManager.EvaluateExpression(out6_ActionParameter.Show, (ContentParameter)out6_ActionParameter);

                // The out6 Open and Closed buttons are kept in step by the chained assignment.
                radioButtonOut6_Open.Enabled = radioButtonOut6_Closed.Enabled = mManager.EvaluateExpression(out6_ActionParameter.State, (ContentParameter)out6_ActionParameter);
			}
			
			if (out6_PulseWidthParameter != null)
            {
				// reset UI visibility.
				textBoxOut6_PulseWidth.Visible = mManager.EvaluateExpression(out6_PulseWidthParameter.Show, (ContentParameter)out6_PulseWidthParameter);
				textBoxOut6_PulseWidth.Enabled = mManager.EvaluateExpression(out6_PulseWidthParameter.State, (ContentParameter)out6_PulseWidthParameter);
            }
			
			// If the ParameterValue is ESC_out7_RES_FOR_EXT_ILLU, check the state.
			if (out7_ResForExtIlluParameter != null)
			{
				// reset UI visibility.
				checkBoxOut7_ResForExtIllu.Visible = mManager.EvaluateExpression(out7_ResForExtIlluParameter.Show, (ContentParameter)out7_ResForExtIlluParameter);

				checkBoxOut7_ResForExtIllu.Enabled = mManager.EvaluateExpression(out7_ResForExtIlluParameter.State, (ContentParameter)out7_ResForExtIlluParameter);
			}
			
			// If the ParameterValue is ESC_out7_READ, check the state.
			if (out7_ReadParameter != null)
			{
				// reset UI visibility.
				checkBoxOut7_Read.Visible = mManager.EvaluateExpression(out7_ReadParameter.Show, (ContentParameter)out7_ReadParameter);

				checkBoxOut7_Read.Enabled = mManager.EvaluateExpression(out7_ReadParameter.State, (ContentParameter)out7_ReadParameter);
			}
			
			// If the ParameterValue is ESC_out7_NOREAD, check the state.
			if (out7_NoReadParameter != null)
			{
				// reset UI visibility.
				checkBoxOut7_NoRead.Visible = mManager.EvaluateExpression(out7_NoReadParameter.Show, (ContentParameter)out7_NoReadParameter);

				checkBoxOut7_NoRead.Enabled = mManager.EvaluateExpression(out7_NoReadParameter.State, (ContentParameter)out7_NoReadParameter);
			}
			
			if (out7_ValidationFailureParameter != null)
			{
				// reset UI visibility.
				checkBoxOut7_ValidationFailure.Visible = mManager.EvaluateExpression(out7_ValidationFailureParameter.Show, (ContentParameter)out7_ValidationFailureParameter);

				checkBoxOut7_ValidationFailure.Enabled = mManager.EvaluateExpression(out7_ValidationFailureParameter.State, (ContentParameter)out7_ValidationFailureParameter);
			}
			
			if (out7_TriggerOverrunParameter != null)
			{
				// reset UI visibility.
				checkBoxOut7_TriggerOverrun.Visible = mManager.EvaluateExpression(out7_TriggerOverrunParameter.Show, (ContentParameter)out7_TriggerOverrunParameter);
				checkBoxOut7_TriggerOverrun.Enabled = mManager.EvaluateExpression(out7_TriggerOverrunParameter.State, (ContentParameter)out7_TriggerOverrunParameter);
			}

			// If the ParameterValue is ESC_out7_BUFFER_OVERFLOW, check the state.
			if (out7_BufferOverflowParameter != null)
			{
				// reset UI visibility.
				checkBoxOut7_BufferOverflow.Visible = mManager.EvaluateExpression(out7_BufferOverflowParameter.Show, (ContentParameter)out7_BufferOverflowParameter);

				checkBoxOut7_BufferOverflow.Enabled = mManager.EvaluateExpression(out7_BufferOverflowParameter.State, (ContentParameter)out7_BufferOverflowParameter);
			}
			
			// If the ParameterValue is ESC_out7_VERIFICATIONFAILURE, check the state.
			if (out7_VerificationFailureParameter != null)
			{
				// reset UI visibility.
				checkBoxOut7_VerificationFailure.Visible = mManager.EvaluateExpression(out7_VerificationFailureParameter.Show, (ContentParameter)out7_VerificationFailureParameter);

				checkBoxOut7_VerificationFailure.Enabled = mManager.EvaluateExpression(out7_VerificationFailureParameter.State, (ContentParameter)out7_VerificationFailureParameter);
			}
			
			// If the ParameterValue is ESC_out7_ACTION, check the state.
			if (out7_ActionParameter != null)
			{
				// reset UI visibility.
                radioButtonOut7_Open.Visible = radioButtonOut7_Closed.Visible = mManager.EvaluateExpression(out7_ActionParameter.Show, (ContentParameter)out7_ActionParameter);

                // The out7 Open and Closed buttons are kept in step by the chained assignment.
                // This is the last of the eight output lines.
                radioButtonOut7_Open.Enabled = radioButtonOut7_Closed.Enabled = mManager.EvaluateExpression(out7_ActionParameter.State, (ContentParameter)out7_ActionParameter);
			}
			
			if (out7_PulseWidthParameter != null)
            {
				// reset UI visibility.
				textBoxOut7_PulseWidth.Visible = mManager.EvaluateExpression(out7_PulseWidthParameter.Show, (ContentParameter)out7_PulseWidthParameter);
				textBoxOut7_PulseWidth.Enabled = mManager.EvaluateExpression(out7_PulseWidthParameter.State, (ContentParameter)out7_PulseWidthParameter);
            }
			
            // If the ParameterValue is ESC_ENABLE_BEEPER, check the state.
            if (enableBeeperParameter != null)
            {
				// reset UI visibility.
                checkBoxEnableBeeper.Visible= mManager.EvaluateExpression(enableBeeperParameter.Show, (ContentParameter) enableBeeperParameter);

                // The beeper is a single control, outside the per-line blocks, and has its own
                // Show and State rules.
                checkBoxEnableBeeper.Enabled = mManager.EvaluateExpression(enableBeeperParameter.State, (ContentParameter) enableBeeperParameter);
            }

            // The label and text box for the output string share one parameter. They appear,
            // disappear and grey out together.
            if (outputStringParameter != null)
            {
                // reset UI visibility.
                labelOutputString.Visible = textBoxOutputString.Visible = mManager.EvaluateExpression(outputStringParameter.Show, (ContentParameter)outputStringParameter);

                // The chained assignment gives the label and the text box the same Enabled value,
                // so the caption never looks active beside a disabled box.
                labelOutputString.Enabled = textBoxOutputString.Enabled = mManager.EvaluateExpression(outputStringParameter.State, (ContentParameter)outputStringParameter);
            }
        }
    }
}
