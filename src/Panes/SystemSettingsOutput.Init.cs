/*
 * Builds the output settings pane from the main setup's parameter tree. For each of eight outputs,
 * numbered 0 to 7, and then for a beeper setting and an output string setting, Init looks up a
 * parameter by its path id and adds it to mContentParameters. If the parameter is missing, the
 * matching control is hidden; otherwise the control is shown with the parameter's current value
 * and the pane subscribes to that parameter's ValueChanged event. Enumeration parameters drive
 * check boxes only when they offer both "Used" and "Unused", and action parameters drive an
 * Open/Closed radio pair only when both words are offered. A per-output panel is shown when at
 * least one of that output's nine parameters exists, and one shared verification failure label is
 * shown when any output has a verification failure parameter. The method ends with
 * SubscribeDependentParams, once every parameter field has been assigned.
 */
using System;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.Business;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.Utils;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	public partial class SystemSettingsOutput : UserControl
	{
		#region Methods

		/// <summary>
		/// Rebuilds the pane's bindings for the given manager. manager must be non-null, and its
		/// SetupContainer.MainSetup must be a ParameterTree, because every lookup below casts it. A
		/// null or differently typed setup throws at the first lookup, before any control has been
		/// touched. The method writes to WinForms controls throughout, so it has to run on the
		/// thread that owns the pane.
		/// </summary>
		public void Init(ManagerBase manager)
		{
			// Clearing first means the list holds only the parameters looked up by this call, not
			// a mix with those from a setup passed to an earlier Init.
			mContentParameters.Clear();
			// Stored before any lookup, because every lookup below reads mManager rather than the
			// argument.
			mManager = manager;
			// Starts true, meaning "nothing found for output 0". Each of the nine output 0 blocks
			// that finds its parameter clears it, and panelOut0 is set from its inverse after the
			// last block. Example: if only the pulse width parameter exists, the flag ends false
			// and panelOut0 is shown.
			bool visibilityOut0 = true;
			// The lookup result goes through an explicit cast. A null result stays null and is
			// treated below as "absent", while an entry of a type other than BooleanParameter
			// throws InvalidCastException here. Each path id must therefore name a parameter of
			// the matching type, or nothing.
			out0_ResForExtIlluParameter = (BooleanParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out0_ResForExtIlluPathId];
			// Added before the null test, so the list also receives null entries for parameters
			// this setup lacks. Code that walks mContentParameters has to allow for them.
			mContentParameters.Add(out0_ResForExtIlluParameter);
			// A null result is the only "absent" case handled. The control is hidden and
			// visibilityOut0 is left as it was.
			if (out0_ResForExtIlluParameter == null)
			{
				// The control is hidden rather than disabled, so a setup without this parameter
				// shows no trace of the option.
				checkBoxOut0_ResForExtIllu.Visible = false;
				// Only logs a message naming the missing parameter. A missing parameter does not
				// stop the method, which goes on to the next lookup.
				Debug.print(this, 2, "out0_ResForExtIlluParameter parameter not present for Setup");
			}
			else
			{
				// Unlike the enumeration check boxes below, a boolean parameter needs no check of
				// its offered values, so finding it is enough to show the box.
				checkBoxOut0_ResForExtIllu.Visible = true;
				// The box takes the parameter's bool as it is: true checks it and false clears it.
				checkBoxOut0_ResForExtIllu.Checked = out0_ResForExtIlluParameter.Value;
				// Any parameter found for output 0 marks the output as having content. For the
				// enumeration parameters below, this holds even when the control itself ends up
				// hidden.
				visibilityOut0 = false;
				// Subscribed after the box has been filled, so the handler is attached only for
				// changes made to the parameter from this point on.
				out0_ResForExtIlluParameter.ValueChanged += new ParameterValueChangedHandler(out0_ResForExtIlluParameter_ValueChanged);
			}
			// Same lookup pattern, but this entry must be an EnumerationParameter. Its offered
			// value names are read from Items2Val and its current one from ValueDescription.
			out0_ReadParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out0_ReadPathId];
			mContentParameters.Add(out0_ReadParameter);
			if (out0_ReadParameter == null)
			{
				checkBoxOut0_Read.Visible = false;
				Debug.print(this, 2, "out0_ReadParameter parameter not present for Setup");
			}
			else
			{
				checkBoxOut0_Read.Visible = ((out0_ReadParameter.Items2Val.Contains("Used")) && (out0_ReadParameter.Items2Val.Contains("Unused")));
				// string.Equals(string) is ordinal and case-sensitive, so only the exact text
				// "Used" checks the box, and "Unused", "used" or any other text clears it. The
				// call is made on ValueDescription, so that value must not be null here.
				checkBoxOut0_Read.Checked = out0_ReadParameter.ValueDescription.Equals("Used");
				visibilityOut0 = false;
				// Each output and setting has its own handler method, so a change in this
				// parameter reaches only the read box of output 0.
				out0_ReadParameter.ValueChanged += new ParameterValueChangedHandler(out0_ReadParameter_ValueChanged);
			}
			// The no-read, validation failure, trigger overrun and buffer overflow entries below
			// follow the same Used/Unused rule as the read entry, each with its own check box,
			// field and handler.
			out0_NoReadParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out0_NoReadPathId];
			mContentParameters.Add(out0_NoReadParameter);
			if (out0_NoReadParameter == null)
			{
				checkBoxOut0_NoRead.Visible = false;
				Debug.print(this, 2, "out0_NoReadParameter parameter not present for Setup");
			}
			else
			{
				// Checked is set even when the line above hides the box, so a hidden box still
				// reflects whether the parameter is "Used" at this moment.
				checkBoxOut0_NoRead.Visible = ((out0_NoReadParameter.Items2Val.Contains("Used")) && (out0_NoReadParameter.Items2Val.Contains("Unused")));
				checkBoxOut0_NoRead.Checked = out0_NoReadParameter.ValueDescription.Equals("Used");
				visibilityOut0 = false;
				out0_NoReadParameter.ValueChanged += new ParameterValueChangedHandler(out0_NoReadParameter_ValueChanged);
			}
			// A cast failure on any one of these lookups throws out of Init, leaving the controls
			// handled so far already filled and later ones untouched.
			out0_ValidationFailureParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out0_ValidationFailurePathId];
			mContentParameters.Add(out0_ValidationFailureParameter);
			if (out0_ValidationFailureParameter == null)
			{
				checkBoxOut0_ValidationFailure.Visible = false;
				Debug.print(this, 2, "out0_ValidationFailureParameter parameter not present for Setup");
			}
			else
			{
				// Visibility depends only on the offered names, not on the current value. A
				// parameter currently at "Unused" still shows its box, unchecked.
				checkBoxOut0_ValidationFailure.Visible = ((out0_ValidationFailureParameter.Items2Val.Contains("Used")) && (out0_ValidationFailureParameter.Items2Val.Contains("Unused")));
				checkBoxOut0_ValidationFailure.Checked = out0_ValidationFailureParameter.ValueDescription.Equals("Used");
				visibilityOut0 = false;
				out0_ValidationFailureParameter.ValueChanged += new ParameterValueChangedHandler(out0_ValidationFailureParameter_ValueChanged);
			}
			// The trigger overrun entry uses the same cast, null test and Used/Unused rule as the
			// read entry above.
			out0_TriggerOverrunParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out0_TriggerOverrunPathId];
			mContentParameters.Add(out0_TriggerOverrunParameter);
			if (out0_TriggerOverrunParameter == null)
			{
				checkBoxOut0_TriggerOverrun.Visible = false;
				Debug.print(this, 2, "out0_TriggerOverrunParameter parameter not present for Setup");
			}
			else
			{
				// Both words must be present for the box to appear. Any other values the parameter
				// offers do not matter to this test.
				checkBoxOut0_TriggerOverrun.Visible = ((out0_TriggerOverrunParameter.Items2Val.Contains("Used")) && (out0_TriggerOverrunParameter.Items2Val.Contains("Unused")));
				checkBoxOut0_TriggerOverrun.Checked = out0_TriggerOverrunParameter.ValueDescription.Equals("Used");
				visibilityOut0 = false;
				out0_TriggerOverrunParameter.ValueChanged += new ParameterValueChangedHandler(out0_TriggerOverrunParameter_ValueChanged);
			}
			// The buffer overflow entry is the last of output 0's Used/Unused check boxes before
			// the verification failure entry.
			out0_BufferOverflowParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out0_BufferOverflowPathId];
			mContentParameters.Add(out0_BufferOverflowParameter);
			if (out0_BufferOverflowParameter == null)
			{
				checkBoxOut0_BufferOverflow.Visible = false;
				Debug.print(this, 2, "out0_BufferOverflowParameter parameter not present for Setup");
			}
			else
			{
				checkBoxOut0_BufferOverflow.Visible = ((out0_BufferOverflowParameter.Items2Val.Contains("Used")) && (out0_BufferOverflowParameter.Items2Val.Contains("Unused")));
				// Example: a ValueDescription of "Used" checks the box, and "Unused" clears it. A
				// description outside both also clears it, and the box cannot show that
				// difference.
				checkBoxOut0_BufferOverflow.Checked = out0_BufferOverflowParameter.ValueDescription.Equals("Used");
				visibilityOut0 = false;
				out0_BufferOverflowParameter.ValueChanged += new ParameterValueChangedHandler(out0_BufferOverflowParameter_ValueChanged);
			}
			// Holds one flag per output, indexed 0 to 7 by the verificationFailureNdx constants
			// declared before each output's verification failure lookup. Every slot starts false
			// and becomes true only when that output's verification failure parameter is found.
			// The array is read once, after all outputs, to set labelSysVerificationFailure.
			bool[] systemFailureParameterFound = new bool[8] { false, false, false, false, false, false, false, false };
			// Output 0's slot in systemFailureParameterFound. Each later output declares its own
			// constant whose value equals its output number.
			const int verificationFailureNdx0 = 0;
			// The verification failure entry is the only check box entry that also writes to
			// systemFailureParameterFound.
			out0_VerificationFailureParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out0_VerificationFailurePathId];
			mContentParameters.Add(out0_VerificationFailureParameter);
			if (out0_VerificationFailureParameter == null)
			{
				checkBoxOut0_VerificationFailure.Visible = false;
				Debug.print(this, 2, "out0_VerificationFailureParameter parameter not present for Setup");
			}
			else
			{
				// Uses the same Used/Unused visibility rule as the other enumeration boxes. The
				// flag set two lines below does not depend on whether this box ends up visible.
				checkBoxOut0_VerificationFailure.Visible = ((out0_VerificationFailureParameter.Items2Val.Contains("Used")) && (out0_VerificationFailureParameter.Items2Val.Contains("Unused")));
				checkBoxOut0_VerificationFailure.Checked = out0_VerificationFailureParameter.ValueDescription.Equals("Used");
				visibilityOut0 = false;
				// Records that output 0 has a verification failure parameter, which feeds the
				// shared label at the end of the method. It is set even when the parameter lacks
				// "Used" or "Unused" and the box is hidden.
				systemFailureParameterFound[verificationFailureNdx0] = true;
				out0_VerificationFailureParameter.ValueChanged += new ParameterValueChangedHandler(out0_VerificationFailureParameter_ValueChanged);
			}
			// The action entry is also an EnumerationParameter, but it drives a pair of radio
			// buttons instead of a check box.
			out0_ActionParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out0_ActionPathId];
			mContentParameters.Add(out0_ActionParameter);
			if (out0_ActionParameter == null)
			{
				// The chained assignment hides both buttons with one value: Closed's Visible is
				// set first and the same false is then assigned to Open.
				radioButtonOut0_Open.Visible = radioButtonOut0_Closed.Visible = false;
				Debug.print(this, 2, "out0_ActionParameter parameter not present for Setup");
			}
			else
			{
				// The pair is shown only when the parameter offers both "Open" and "Closed". If
				// either word is missing, both buttons are hidden together rather than one alone.
				radioButtonOut0_Open.Visible = radioButtonOut0_Closed.Visible = ((out0_ActionParameter.Items2Val.Contains("Open")) && (out0_ActionParameter.Items2Val.Contains("Closed")));
				// Handles three cases. "Open" checks the Open button, "Closed" checks the Closed
				// button, and any other description clears both so that neither state is shown.
				// Matching is exact and case-sensitive, as for the "Used" test.
				if (out0_ActionParameter.ValueDescription.Equals("Open")) radioButtonOut0_Open.Checked = true;
				else if (out0_ActionParameter.ValueDescription.Equals("Closed")) radioButtonOut0_Closed.Checked = true;
				else radioButtonOut0_Open.Checked = radioButtonOut0_Closed.Checked = false;
				// Cleared in all three cases above, including the one where neither button is
				// checked.
				visibilityOut0 = false;
				out0_ActionParameter.ValueChanged += new ParameterValueChangedHandler(out0_ActionParameter_ValueChanged);
			}
			// Looked up as an IntegerParameter. It is shown through ValueString rather than
			// through its numeric value.
			out0_PulseWidthParameter = (IntegerParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out0_PulseWidthPathId];
			mContentParameters.Add(out0_PulseWidthParameter);
			// If this parameter is absent and the other eight are also absent, visibilityOut0
			// stays true and the whole panel is hidden below.
			if (out0_PulseWidthParameter == null)
			{
				textBoxOut0_PulseWidth.Visible = false;
				Debug.print(this, 2, "out0_PulseWidthParameter parameter not present for Setup");
			}
			else
			{
				textBoxOut0_PulseWidth.Visible = true;
				// The text box gets the parameter's own string form. This assignment does not
				// parse or range-check it.
				textBoxOut0_PulseWidth.Text = out0_PulseWidthParameter.ValueString;
				visibilityOut0 = false;
				// Subscribed after the text has been written, following the same order as the
				// other entries.
				out0_PulseWidthParameter.ValueChanged += new ParameterValueChangedHandler(out0_PulseWidthParameter_ValueChanged);
			}
			// Inverts the flag: the panel is visible when at least one of output 0's nine lookups
			// succeeded, and hidden when all nine returned null.
			panelOut0.Visible = !visibilityOut0;
			// Output 1 starts its own flag. The sequence below repeats output 0's nine lookups
			// with out1 path ids, fields, controls and handlers, so any change to how one output
			// is handled has to be made in each of the eight copies.
			bool visibilityOut1 = true;
			out1_ResForExtIlluParameter = (BooleanParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out1_ResForExtIlluPathId];
			mContentParameters.Add(out1_ResForExtIlluParameter);
			if (out1_ResForExtIlluParameter == null)
			{
				checkBoxOut1_ResForExtIllu.Visible = false;
				Debug.print(this, 2, "out1_ResForExtIlluParameter parameter not present for Setup");
			}
			else
			{
				checkBoxOut1_ResForExtIllu.Visible = true;
				// Example: a BooleanParameter whose Value is false leaves the box visible but
				// unchecked.
				checkBoxOut1_ResForExtIllu.Checked = out1_ResForExtIlluParameter.Value;
				visibilityOut1 = false;
				out1_ResForExtIlluParameter.ValueChanged += new ParameterValueChangedHandler(out1_ResForExtIlluParameter_ValueChanged);
			}
			out1_ReadParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out1_ReadPathId];
			mContentParameters.Add(out1_ReadParameter);
			if (out1_ReadParameter == null)
			{
				checkBoxOut1_Read.Visible = false;
				Debug.print(this, 2, "out1_ReadParameter parameter not present for Setup");
			}
			else
			{
				// The same two-word test as output 0, applied to output 1's read parameter.
				checkBoxOut1_Read.Visible = ((out1_ReadParameter.Items2Val.Contains("Used")) && (out1_ReadParameter.Items2Val.Contains("Unused")));
				checkBoxOut1_Read.Checked = out1_ReadParameter.ValueDescription.Equals("Used");
				visibilityOut1 = false;
				out1_ReadParameter.ValueChanged += new ParameterValueChangedHandler(out1_ReadParameter_ValueChanged);
			}
			out1_NoReadParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out1_NoReadPathId];
			mContentParameters.Add(out1_NoReadParameter);
			if (out1_NoReadParameter == null)
			{
				checkBoxOut1_NoRead.Visible = false;
				Debug.print(this, 2, "out1_NoReadParameter parameter not present for Setup");
			}
			else
			{
				checkBoxOut1_NoRead.Visible = ((out1_NoReadParameter.Items2Val.Contains("Used")) && (out1_NoReadParameter.Items2Val.Contains("Unused")));
				checkBoxOut1_NoRead.Checked = out1_NoReadParameter.ValueDescription.Equals("Used");
				visibilityOut1 = false;
				out1_NoReadParameter.ValueChanged += new ParameterValueChangedHandler(out1_NoReadParameter_ValueChanged);
			}
			out1_ValidationFailureParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out1_ValidationFailurePathId];
			mContentParameters.Add(out1_ValidationFailureParameter);
			if (out1_ValidationFailureParameter == null)
			{
				checkBoxOut1_ValidationFailure.Visible = false;
				Debug.print(this, 2, "out1_ValidationFailureParameter parameter not present for Setup");
			}
			else
			{
				checkBoxOut1_ValidationFailure.Visible = ((out1_ValidationFailureParameter.Items2Val.Contains("Used")) && (out1_ValidationFailureParameter.Items2Val.Contains("Unused")));
				// Output 1's validation failure box is filled in the same way, using
				// ValueDescription and the exact text "Used".
				checkBoxOut1_ValidationFailure.Checked = out1_ValidationFailureParameter.ValueDescription.Equals("Used");
				visibilityOut1 = false;
				out1_ValidationFailureParameter.ValueChanged += new ParameterValueChangedHandler(out1_ValidationFailureParameter_ValueChanged);
			}
			out1_TriggerOverrunParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out1_TriggerOverrunPathId];
			mContentParameters.Add(out1_TriggerOverrunParameter);
			if (out1_TriggerOverrunParameter == null)
			{
				checkBoxOut1_TriggerOverrun.Visible = false;
				Debug.print(this, 2, "out1_TriggerOverrunParameter parameter not present for Setup");
			}
			else
			{
				checkBoxOut1_TriggerOverrun.Visible = ((out1_TriggerOverrunParameter.Items2Val.Contains("Used")) && (out1_TriggerOverrunParameter.Items2Val.Contains("Unused")));
				checkBoxOut1_TriggerOverrun.Checked = out1_TriggerOverrunParameter.ValueDescription.Equals("Used");
				visibilityOut1 = false;
				out1_TriggerOverrunParameter.ValueChanged += new ParameterValueChangedHandler(out1_TriggerOverrunParameter_ValueChanged);
			}
			out1_BufferOverflowParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out1_BufferOverflowPathId];
			mContentParameters.Add(out1_BufferOverflowParameter);
			if (out1_BufferOverflowParameter == null)
			{
				checkBoxOut1_BufferOverflow.Visible = false;
				Debug.print(this, 2, "out1_BufferOverflowParameter parameter not present for Setup");
			}
			else
			{
				checkBoxOut1_BufferOverflow.Visible = ((out1_BufferOverflowParameter.Items2Val.Contains("Used")) && (out1_BufferOverflowParameter.Items2Val.Contains("Unused")));
				checkBoxOut1_BufferOverflow.Checked = out1_BufferOverflowParameter.ValueDescription.Equals("Used");
				visibilityOut1 = false;
				out1_BufferOverflowParameter.ValueChanged += new ParameterValueChangedHandler(out1_BufferOverflowParameter_ValueChanged);
			}
			// Output 1's slot in systemFailureParameterFound. The final check only asks whether
			// any slot is true, so the label depends only on whether at least one output set its
			// slot.
			const int verificationFailureNdx1 = 1;
			out1_VerificationFailureParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out1_VerificationFailurePathId];
			mContentParameters.Add(out1_VerificationFailureParameter);
			if (out1_VerificationFailureParameter == null)
			{
				checkBoxOut1_VerificationFailure.Visible = false;
				Debug.print(this, 2, "out1_VerificationFailureParameter parameter not present for Setup");
			}
			else
			{
				checkBoxOut1_VerificationFailure.Visible = ((out1_VerificationFailureParameter.Items2Val.Contains("Used")) && (out1_VerificationFailureParameter.Items2Val.Contains("Unused")));
				checkBoxOut1_VerificationFailure.Checked = out1_VerificationFailureParameter.ValueDescription.Equals("Used");
				visibilityOut1 = false;
				// Example: if output 1 is the only output with a verification failure parameter,
				// only slot 1 becomes true, and labelSysVerificationFailure is still shown at the
				// end.
				systemFailureParameterFound[verificationFailureNdx1] = true;
				out1_VerificationFailureParameter.ValueChanged += new ParameterValueChangedHandler(out1_VerificationFailureParameter_ValueChanged);
			}
			out1_ActionParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out1_ActionPathId];
			mContentParameters.Add(out1_ActionParameter);
			if (out1_ActionParameter == null)
			{
				radioButtonOut1_Open.Visible = radioButtonOut1_Closed.Visible = false;
				Debug.print(this, 2, "out1_ActionParameter parameter not present for Setup");
			}
			else
			{
				// The Contains tests here run in the opposite order to output 0's, with "Closed"
				// first. With && the result is the same either way: true only when both names are
				// offered.
				radioButtonOut1_Open.Visible = radioButtonOut1_Closed.Visible = ((out1_ActionParameter.Items2Val.Contains("Closed")) && (out1_ActionParameter.Items2Val.Contains("Open")));
				// The else branches mean that at most one button is checked by this code. A
				// description of "Open" never touches the Closed button.
				if (out1_ActionParameter.ValueDescription.Equals("Open")) radioButtonOut1_Open.Checked = true;
				else if (out1_ActionParameter.ValueDescription.Equals("Closed")) radioButtonOut1_Closed.Checked = true;
				else radioButtonOut1_Open.Checked = radioButtonOut1_Closed.Checked = false;
				visibilityOut1 = false;
				out1_ActionParameter.ValueChanged += new ParameterValueChangedHandler(out1_ActionParameter_ValueChanged);
			}
			out1_PulseWidthParameter = (IntegerParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out1_PulseWidthPathId];
			mContentParameters.Add(out1_PulseWidthParameter);
			if (out1_PulseWidthParameter == null)
			{
				textBoxOut1_PulseWidth.Visible = false;
				Debug.print(this, 2, "out1_PulseWidthParameter parameter not present for Setup");
			}
			else
			{
				textBoxOut1_PulseWidth.Visible = true;
				// The same text form as output 0's pulse width. An empty ValueString leaves the
				// box visible but blank.
				textBoxOut1_PulseWidth.Text = out1_PulseWidthParameter.ValueString;
				visibilityOut1 = false;
				out1_PulseWidthParameter.ValueChanged += new ParameterValueChangedHandler(out1_PulseWidthParameter_ValueChanged);
			}
			// Example: a setup with only out1_ActionParameter present, offering only "Open", hides
			// both radio buttons but still clears the flag. panelOut1 is then shown with no
			// visible action controls.
			panelOut1.Visible = !visibilityOut1;
			// Outputs 2 to 7 below repeat output 1's sequence, including the "Closed"-then-"Open"
			// order of the action test.
			bool visibilityOut2 = true;
			out2_ResForExtIlluParameter = (BooleanParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out2_ResForExtIlluPathId];
			mContentParameters.Add(out2_ResForExtIlluParameter);
			if (out2_ResForExtIlluParameter == null)
			{
				checkBoxOut2_ResForExtIllu.Visible = false;
				Debug.print(this, 2, "out2_ResForExtIlluParameter parameter not present for Setup");
			}
			else
			{
				checkBoxOut2_ResForExtIllu.Visible = true;
				// Output 2's illumination box mirrors the bool directly, with no mapping from
				// text.
				checkBoxOut2_ResForExtIllu.Checked = out2_ResForExtIlluParameter.Value;
				visibilityOut2 = false;
				out2_ResForExtIlluParameter.ValueChanged += new ParameterValueChangedHandler(out2_ResForExtIlluParameter_ValueChanged);
			}
			out2_ReadParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out2_ReadPathId];
			mContentParameters.Add(out2_ReadParameter);
			if (out2_ReadParameter == null)
			{
				checkBoxOut2_Read.Visible = false;
				Debug.print(this, 2, "out2_ReadParameter parameter not present for Setup");
			}
			else
			{
				checkBoxOut2_Read.Visible = ((out2_ReadParameter.Items2Val.Contains("Used")) && (out2_ReadParameter.Items2Val.Contains("Unused")));
				// Example: if out2_ReadParameter offers "Used" and "Unused" and currently
				// describes "Unused", the box is shown and unchecked.
				checkBoxOut2_Read.Checked = out2_ReadParameter.ValueDescription.Equals("Used");
				visibilityOut2 = false;
				out2_ReadParameter.ValueChanged += new ParameterValueChangedHandler(out2_ReadParameter_ValueChanged);
			}
			out2_NoReadParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out2_NoReadPathId];
			mContentParameters.Add(out2_NoReadParameter);
			if (out2_NoReadParameter == null)
			{
				checkBoxOut2_NoRead.Visible = false;
				Debug.print(this, 2, "out2_NoReadParameter parameter not present for Setup");
			}
			else
			{
				checkBoxOut2_NoRead.Visible = ((out2_NoReadParameter.Items2Val.Contains("Used")) && (out2_NoReadParameter.Items2Val.Contains("Unused")));
				checkBoxOut2_NoRead.Checked = out2_NoReadParameter.ValueDescription.Equals("Used");
				visibilityOut2 = false;
				out2_NoReadParameter.ValueChanged += new ParameterValueChangedHandler(out2_NoReadParameter_ValueChanged);
			}
			out2_ValidationFailureParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out2_ValidationFailurePathId];
			mContentParameters.Add(out2_ValidationFailureParameter);
			if (out2_ValidationFailureParameter == null)
			{
				checkBoxOut2_ValidationFailure.Visible = false;
				Debug.print(this, 2, "out2_ValidationFailureParameter parameter not present for Setup");
			}
			else
			{
				checkBoxOut2_ValidationFailure.Visible = ((out2_ValidationFailureParameter.Items2Val.Contains("Used")) && (out2_ValidationFailureParameter.Items2Val.Contains("Unused")));
				// Output 2's validation failure box is checked only for the exact description
				// "Used".
				checkBoxOut2_ValidationFailure.Checked = out2_ValidationFailureParameter.ValueDescription.Equals("Used");
				visibilityOut2 = false;
				out2_ValidationFailureParameter.ValueChanged += new ParameterValueChangedHandler(out2_ValidationFailureParameter_ValueChanged);
			}
			out2_TriggerOverrunParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out2_TriggerOverrunPathId];
			mContentParameters.Add(out2_TriggerOverrunParameter);
			if (out2_TriggerOverrunParameter == null)
			{
				checkBoxOut2_TriggerOverrun.Visible = false;
				Debug.print(this, 2, "out2_TriggerOverrunParameter parameter not present for Setup");
			}
			else
			{
				checkBoxOut2_TriggerOverrun.Visible = ((out2_TriggerOverrunParameter.Items2Val.Contains("Used")) && (out2_TriggerOverrunParameter.Items2Val.Contains("Unused")));
				checkBoxOut2_TriggerOverrun.Checked = out2_TriggerOverrunParameter.ValueDescription.Equals("Used");
				visibilityOut2 = false;
				out2_TriggerOverrunParameter.ValueChanged += new ParameterValueChangedHandler(out2_TriggerOverrunParameter_ValueChanged);
			}
			out2_BufferOverflowParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out2_BufferOverflowPathId];
			mContentParameters.Add(out2_BufferOverflowParameter);
			if (out2_BufferOverflowParameter == null)
			{
				checkBoxOut2_BufferOverflow.Visible = false;
				Debug.print(this, 2, "out2_BufferOverflowParameter parameter not present for Setup");
			}
			else
			{
				checkBoxOut2_BufferOverflow.Visible = ((out2_BufferOverflowParameter.Items2Val.Contains("Used")) && (out2_BufferOverflowParameter.Items2Val.Contains("Unused")));
				checkBoxOut2_BufferOverflow.Checked = out2_BufferOverflowParameter.ValueDescription.Equals("Used");
				visibilityOut2 = false;
				out2_BufferOverflowParameter.ValueChanged += new ParameterValueChangedHandler(out2_BufferOverflowParameter_ValueChanged);
			}
			// Output 2's slot, matching its output number.
			const int verificationFailureNdx2 = 2;
			out2_VerificationFailureParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out2_VerificationFailurePathId];
			mContentParameters.Add(out2_VerificationFailureParameter);
			if (out2_VerificationFailureParameter == null)
			{
				checkBoxOut2_VerificationFailure.Visible = false;
				Debug.print(this, 2, "out2_VerificationFailureParameter parameter not present for Setup");
			}
			else
			{
				checkBoxOut2_VerificationFailure.Visible = ((out2_VerificationFailureParameter.Items2Val.Contains("Used")) && (out2_VerificationFailureParameter.Items2Val.Contains("Unused")));
				checkBoxOut2_VerificationFailure.Checked = out2_VerificationFailureParameter.ValueDescription.Equals("Used");
				visibilityOut2 = false;
				// Sets slot 2. Setting it again on a later Init is harmless, because the array is
				// created anew on each call.
				systemFailureParameterFound[verificationFailureNdx2] = true;
				out2_VerificationFailureParameter.ValueChanged += new ParameterValueChangedHandler(out2_VerificationFailureParameter_ValueChanged);
			}
			out2_ActionParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out2_ActionPathId];
			mContentParameters.Add(out2_ActionParameter);
			if (out2_ActionParameter == null)
			{
				radioButtonOut2_Open.Visible = radioButtonOut2_Closed.Visible = false;
				Debug.print(this, 2, "out2_ActionParameter parameter not present for Setup");
			}
			else
			{
				radioButtonOut2_Open.Visible = radioButtonOut2_Closed.Visible = ((out2_ActionParameter.Items2Val.Contains("Closed")) && (out2_ActionParameter.Items2Val.Contains("Open")));
				// Output 2's radio pair is checked by the same three-way choice as the other
				// outputs.
				if (out2_ActionParameter.ValueDescription.Equals("Open")) radioButtonOut2_Open.Checked = true;
				else if (out2_ActionParameter.ValueDescription.Equals("Closed")) radioButtonOut2_Closed.Checked = true;
				else radioButtonOut2_Open.Checked = radioButtonOut2_Closed.Checked = false;
				visibilityOut2 = false;
				out2_ActionParameter.ValueChanged += new ParameterValueChangedHandler(out2_ActionParameter_ValueChanged);
			}
			out2_PulseWidthParameter = (IntegerParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out2_PulseWidthPathId];
			mContentParameters.Add(out2_PulseWidthParameter);
			if (out2_PulseWidthParameter == null)
			{
				textBoxOut2_PulseWidth.Visible = false;
				Debug.print(this, 2, "out2_PulseWidthParameter parameter not present for Setup");
			}
			else
			{
				textBoxOut2_PulseWidth.Visible = true;
				// Example: a pulse width whose ValueString is "10" puts the text "10" in
				// textBoxOut2_PulseWidth.
				textBoxOut2_PulseWidth.Text = out2_PulseWidthParameter.ValueString;
				visibilityOut2 = false;
				out2_PulseWidthParameter.ValueChanged += new ParameterValueChangedHandler(out2_PulseWidthParameter_ValueChanged);
			}
			// panelOut2's visibility depends only on output 2's flag, so the presence of other
			// outputs' parameters does not affect it.
			panelOut2.Visible = !visibilityOut2;
			// Output 3's block starts with its own flag set to true.
			bool visibilityOut3 = true;
			out3_ResForExtIlluParameter = (BooleanParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out3_ResForExtIlluPathId];
			mContentParameters.Add(out3_ResForExtIlluParameter);
			if (out3_ResForExtIlluParameter == null)
			{
				checkBoxOut3_ResForExtIllu.Visible = false;
				Debug.print(this, 2, "out3_ResForExtIlluParameter parameter not present for Setup");
			}
			else
			{
				checkBoxOut3_ResForExtIllu.Visible = true;
				// The box is checked from output 3's boolean parameter Value.
				checkBoxOut3_ResForExtIllu.Checked = out3_ResForExtIlluParameter.Value;
				visibilityOut3 = false;
				out3_ResForExtIlluParameter.ValueChanged += new ParameterValueChangedHandler(out3_ResForExtIlluParameter_ValueChanged);
			}
			out3_ReadParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out3_ReadPathId];
			mContentParameters.Add(out3_ReadParameter);
			if (out3_ReadParameter == null)
			{
				checkBoxOut3_Read.Visible = false;
				Debug.print(this, 2, "out3_ReadParameter parameter not present for Setup");
			}
			else
			{
				checkBoxOut3_Read.Visible = ((out3_ReadParameter.Items2Val.Contains("Used")) && (out3_ReadParameter.Items2Val.Contains("Unused")));
				// Example: a description of "Used" checks checkBoxOut3_Read. A description of
				// "Unused", or a parameter that lacks one of the two names, leaves it unchecked or
				// hidden.
				checkBoxOut3_Read.Checked = out3_ReadParameter.ValueDescription.Equals("Used");
				visibilityOut3 = false;
				out3_ReadParameter.ValueChanged += new ParameterValueChangedHandler(out3_ReadParameter_ValueChanged);
			}
			out3_NoReadParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out3_NoReadPathId];
			mContentParameters.Add(out3_NoReadParameter);
			if (out3_NoReadParameter == null)
			{
				checkBoxOut3_NoRead.Visible = false;
				Debug.print(this, 2, "out3_NoReadParameter parameter not present for Setup");
			}
			else
			{
				checkBoxOut3_NoRead.Visible = ((out3_NoReadParameter.Items2Val.Contains("Used")) && (out3_NoReadParameter.Items2Val.Contains("Unused")));
				checkBoxOut3_NoRead.Checked = out3_NoReadParameter.ValueDescription.Equals("Used");
				visibilityOut3 = false;
				out3_NoReadParameter.ValueChanged += new ParameterValueChangedHandler(out3_NoReadParameter_ValueChanged);
			}
			out3_ValidationFailureParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out3_ValidationFailurePathId];
			mContentParameters.Add(out3_ValidationFailureParameter);
			if (out3_ValidationFailureParameter == null)
			{
				checkBoxOut3_ValidationFailure.Visible = false;
				Debug.print(this, 2, "out3_ValidationFailureParameter parameter not present for Setup");
			}
			else
			{
				checkBoxOut3_ValidationFailure.Visible = ((out3_ValidationFailureParameter.Items2Val.Contains("Used")) && (out3_ValidationFailureParameter.Items2Val.Contains("Unused")));
				checkBoxOut3_ValidationFailure.Checked = out3_ValidationFailureParameter.ValueDescription.Equals("Used");
				visibilityOut3 = false;
				out3_ValidationFailureParameter.ValueChanged += new ParameterValueChangedHandler(out3_ValidationFailureParameter_ValueChanged);
			}
			out3_TriggerOverrunParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out3_TriggerOverrunPathId];
			mContentParameters.Add(out3_TriggerOverrunParameter);
			if (out3_TriggerOverrunParameter == null)
			{
				checkBoxOut3_TriggerOverrun.Visible = false;
				Debug.print(this, 2, "out3_TriggerOverrunParameter parameter not present for Setup");
			}
			else
			{
				checkBoxOut3_TriggerOverrun.Visible = ((out3_TriggerOverrunParameter.Items2Val.Contains("Used")) && (out3_TriggerOverrunParameter.Items2Val.Contains("Unused")));
				checkBoxOut3_TriggerOverrun.Checked = out3_TriggerOverrunParameter.ValueDescription.Equals("Used");
				visibilityOut3 = false;
				out3_TriggerOverrunParameter.ValueChanged += new ParameterValueChangedHandler(out3_TriggerOverrunParameter_ValueChanged);
			}
			out3_BufferOverflowParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out3_BufferOverflowPathId];
			mContentParameters.Add(out3_BufferOverflowParameter);
			if (out3_BufferOverflowParameter == null)
			{
				checkBoxOut3_BufferOverflow.Visible = false;
				Debug.print(this, 2, "out3_BufferOverflowParameter parameter not present for Setup");
			}
			else
			{
				checkBoxOut3_BufferOverflow.Visible = ((out3_BufferOverflowParameter.Items2Val.Contains("Used")) && (out3_BufferOverflowParameter.Items2Val.Contains("Unused")));
				checkBoxOut3_BufferOverflow.Checked = out3_BufferOverflowParameter.ValueDescription.Equals("Used");
				visibilityOut3 = false;
				out3_BufferOverflowParameter.ValueChanged += new ParameterValueChangedHandler(out3_BufferOverflowParameter_ValueChanged);
			}
			// Output 3's slot in the shared array.
			const int verificationFailureNdx3 = 3;
			out3_VerificationFailureParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out3_VerificationFailurePathId];
			mContentParameters.Add(out3_VerificationFailureParameter);
			if (out3_VerificationFailureParameter == null)
			{
				checkBoxOut3_VerificationFailure.Visible = false;
				Debug.print(this, 2, "out3_VerificationFailureParameter parameter not present for Setup");
			}
			else
			{
				checkBoxOut3_VerificationFailure.Visible = ((out3_VerificationFailureParameter.Items2Val.Contains("Used")) && (out3_VerificationFailureParameter.Items2Val.Contains("Unused")));
				checkBoxOut3_VerificationFailure.Checked = out3_VerificationFailureParameter.ValueDescription.Equals("Used");
				visibilityOut3 = false;
				// Marks slot 3. Example: if outputs 3 and 6 are the only ones with verification
				// failure parameters, slots 3 and 6 end true and the label is shown.
				systemFailureParameterFound[verificationFailureNdx3] = true;
				out3_VerificationFailureParameter.ValueChanged += new ParameterValueChangedHandler(out3_VerificationFailureParameter_ValueChanged);
			}
			out3_ActionParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out3_ActionPathId];
			mContentParameters.Add(out3_ActionParameter);
			if (out3_ActionParameter == null)
			{
				radioButtonOut3_Open.Visible = radioButtonOut3_Closed.Visible = false;
				Debug.print(this, 2, "out3_ActionParameter parameter not present for Setup");
			}
			else
			{
				// Output 3's pair is shown only when both names are offered, whatever its current
				// description is.
				radioButtonOut3_Open.Visible = radioButtonOut3_Closed.Visible = ((out3_ActionParameter.Items2Val.Contains("Closed")) && (out3_ActionParameter.Items2Val.Contains("Open")));
				if (out3_ActionParameter.ValueDescription.Equals("Open")) radioButtonOut3_Open.Checked = true;
				else if (out3_ActionParameter.ValueDescription.Equals("Closed")) radioButtonOut3_Closed.Checked = true;
				else radioButtonOut3_Open.Checked = radioButtonOut3_Closed.Checked = false;
				visibilityOut3 = false;
				out3_ActionParameter.ValueChanged += new ParameterValueChangedHandler(out3_ActionParameter_ValueChanged);
			}
			out3_PulseWidthParameter = (IntegerParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out3_PulseWidthPathId];
			mContentParameters.Add(out3_PulseWidthParameter);
			if (out3_PulseWidthParameter == null)
			{
				textBoxOut3_PulseWidth.Visible = false;
				Debug.print(this, 2, "out3_PulseWidthParameter parameter not present for Setup");
			}
			else
			{
				textBoxOut3_PulseWidth.Visible = true;
				textBoxOut3_PulseWidth.Text = out3_PulseWidthParameter.ValueString;
				visibilityOut3 = false;
				out3_PulseWidthParameter.ValueChanged += new ParameterValueChangedHandler(out3_PulseWidthParameter_ValueChanged);
			}
			// Output 3's panel is hidden only when all nine of its lookups returned null.
			panelOut3.Visible = !visibilityOut3;
			// Output 4's block starts here with a fresh flag.
			bool visibilityOut4 = true;
			out4_ResForExtIlluParameter = (BooleanParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out4_ResForExtIlluPathId];
			mContentParameters.Add(out4_ResForExtIlluParameter);
			if (out4_ResForExtIlluParameter == null)
			{
				checkBoxOut4_ResForExtIllu.Visible = false;
				Debug.print(this, 2, "out4_ResForExtIlluParameter parameter not present for Setup");
			}
			else
			{
				checkBoxOut4_ResForExtIllu.Visible = true;
				// The bool is copied into checkBoxOut4_ResForExtIllu.Checked as it is.
				checkBoxOut4_ResForExtIllu.Checked = out4_ResForExtIlluParameter.Value;
				visibilityOut4 = false;
				out4_ResForExtIlluParameter.ValueChanged += new ParameterValueChangedHandler(out4_ResForExtIlluParameter_ValueChanged);
			}
			out4_ReadParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out4_ReadPathId];
			mContentParameters.Add(out4_ReadParameter);
			if (out4_ReadParameter == null)
			{
				checkBoxOut4_Read.Visible = false;
				Debug.print(this, 2, "out4_ReadParameter parameter not present for Setup");
			}
			else
			{
				checkBoxOut4_Read.Visible = ((out4_ReadParameter.Items2Val.Contains("Used")) && (out4_ReadParameter.Items2Val.Contains("Unused")));
				checkBoxOut4_Read.Checked = out4_ReadParameter.ValueDescription.Equals("Used");
				visibilityOut4 = false;
				out4_ReadParameter.ValueChanged += new ParameterValueChangedHandler(out4_ReadParameter_ValueChanged);
			}
			out4_NoReadParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out4_NoReadPathId];
			mContentParameters.Add(out4_NoReadParameter);
			if (out4_NoReadParameter == null)
			{
				checkBoxOut4_NoRead.Visible = false;
				Debug.print(this, 2, "out4_NoReadParameter parameter not present for Setup");
			}
			else
			{
				checkBoxOut4_NoRead.Visible = ((out4_NoReadParameter.Items2Val.Contains("Used")) && (out4_NoReadParameter.Items2Val.Contains("Unused")));
				checkBoxOut4_NoRead.Checked = out4_NoReadParameter.ValueDescription.Equals("Used");
				visibilityOut4 = false;
				out4_NoReadParameter.ValueChanged += new ParameterValueChangedHandler(out4_NoReadParameter_ValueChanged);
			}
			out4_ValidationFailureParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out4_ValidationFailurePathId];
			mContentParameters.Add(out4_ValidationFailureParameter);
			if (out4_ValidationFailureParameter == null)
			{
				checkBoxOut4_ValidationFailure.Visible = false;
				Debug.print(this, 2, "out4_ValidationFailureParameter parameter not present for Setup");
			}
			else
			{
				checkBoxOut4_ValidationFailure.Visible = ((out4_ValidationFailureParameter.Items2Val.Contains("Used")) && (out4_ValidationFailureParameter.Items2Val.Contains("Unused")));
				checkBoxOut4_ValidationFailure.Checked = out4_ValidationFailureParameter.ValueDescription.Equals("Used");
				visibilityOut4 = false;
				out4_ValidationFailureParameter.ValueChanged += new ParameterValueChangedHandler(out4_ValidationFailureParameter_ValueChanged);
			}
			out4_TriggerOverrunParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out4_TriggerOverrunPathId];
			mContentParameters.Add(out4_TriggerOverrunParameter);
			if (out4_TriggerOverrunParameter == null)
			{
				checkBoxOut4_TriggerOverrun.Visible = false;
				Debug.print(this, 2, "out4_TriggerOverrunParameter parameter not present for Setup");
			}
			else
			{
				checkBoxOut4_TriggerOverrun.Visible = ((out4_TriggerOverrunParameter.Items2Val.Contains("Used")) && (out4_TriggerOverrunParameter.Items2Val.Contains("Unused")));
				// Output 4's trigger overrun box is checked only for the exact text "Used".
				checkBoxOut4_TriggerOverrun.Checked = out4_TriggerOverrunParameter.ValueDescription.Equals("Used");
				visibilityOut4 = false;
				out4_TriggerOverrunParameter.ValueChanged += new ParameterValueChangedHandler(out4_TriggerOverrunParameter_ValueChanged);
			}
			out4_BufferOverflowParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out4_BufferOverflowPathId];
			mContentParameters.Add(out4_BufferOverflowParameter);
			if (out4_BufferOverflowParameter == null)
			{
				checkBoxOut4_BufferOverflow.Visible = false;
				Debug.print(this, 2, "out4_BufferOverflowParameter parameter not present for Setup");
			}
			else
			{
				checkBoxOut4_BufferOverflow.Visible = ((out4_BufferOverflowParameter.Items2Val.Contains("Used")) && (out4_BufferOverflowParameter.Items2Val.Contains("Unused")));
				checkBoxOut4_BufferOverflow.Checked = out4_BufferOverflowParameter.ValueDescription.Equals("Used");
				visibilityOut4 = false;
				out4_BufferOverflowParameter.ValueChanged += new ParameterValueChangedHandler(out4_BufferOverflowParameter_ValueChanged);
			}
			// Output 4's slot in the shared array.
			const int verificationFailureNdx4 = 4;
			out4_VerificationFailureParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out4_VerificationFailurePathId];
			mContentParameters.Add(out4_VerificationFailureParameter);
			if (out4_VerificationFailureParameter == null)
			{
				checkBoxOut4_VerificationFailure.Visible = false;
				Debug.print(this, 2, "out4_VerificationFailureParameter parameter not present for Setup");
			}
			else
			{
				checkBoxOut4_VerificationFailure.Visible = ((out4_VerificationFailureParameter.Items2Val.Contains("Used")) && (out4_VerificationFailureParameter.Items2Val.Contains("Unused")));
				checkBoxOut4_VerificationFailure.Checked = out4_VerificationFailureParameter.ValueDescription.Equals("Used");
				visibilityOut4 = false;
				// Marks slot 4 as present for the shared label.
				systemFailureParameterFound[verificationFailureNdx4] = true;
				out4_VerificationFailureParameter.ValueChanged += new ParameterValueChangedHandler(out4_VerificationFailureParameter_ValueChanged);
			}
			out4_ActionParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out4_ActionPathId];
			mContentParameters.Add(out4_ActionParameter);
			if (out4_ActionParameter == null)
			{
				radioButtonOut4_Open.Visible = radioButtonOut4_Closed.Visible = false;
				Debug.print(this, 2, "out4_ActionParameter parameter not present for Setup");
			}
			else
			{
				radioButtonOut4_Open.Visible = radioButtonOut4_Closed.Visible = ((out4_ActionParameter.Items2Val.Contains("Closed")) && (out4_ActionParameter.Items2Val.Contains("Open")));
				// Example: a description of "Closed" checks radioButtonOut4_Closed. A description
				// of "Open" checks radioButtonOut4_Open instead.
				if (out4_ActionParameter.ValueDescription.Equals("Open")) radioButtonOut4_Open.Checked = true;
				else if (out4_ActionParameter.ValueDescription.Equals("Closed")) radioButtonOut4_Closed.Checked = true;
				else radioButtonOut4_Open.Checked = radioButtonOut4_Closed.Checked = false;
				visibilityOut4 = false;
				out4_ActionParameter.ValueChanged += new ParameterValueChangedHandler(out4_ActionParameter_ValueChanged);
			}
			out4_PulseWidthParameter = (IntegerParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out4_PulseWidthPathId];
			mContentParameters.Add(out4_PulseWidthParameter);
			if (out4_PulseWidthParameter == null)
			{
				textBoxOut4_PulseWidth.Visible = false;
				Debug.print(this, 2, "out4_PulseWidthParameter parameter not present for Setup");
			}
			else
			{
				textBoxOut4_PulseWidth.Visible = true;
				textBoxOut4_PulseWidth.Text = out4_PulseWidthParameter.ValueString;
				visibilityOut4 = false;
				out4_PulseWidthParameter.ValueChanged += new ParameterValueChangedHandler(out4_PulseWidthParameter_ValueChanged);
			}
			// Example: all nine output 4 lookups returning null keep visibilityOut4 true, so
			// panelOut4 is hidden.
			panelOut4.Visible = !visibilityOut4;
			// Output 5's block starts here with a fresh flag.
			bool visibilityOut5 = true;
			out5_ResForExtIlluParameter = (BooleanParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out5_ResForExtIlluPathId];
			mContentParameters.Add(out5_ResForExtIlluParameter);
			if (out5_ResForExtIlluParameter == null)
			{
				checkBoxOut5_ResForExtIllu.Visible = false;
				Debug.print(this, 2, "out5_ResForExtIlluParameter parameter not present for Setup");
			}
			else
			{
				checkBoxOut5_ResForExtIllu.Visible = true;
				checkBoxOut5_ResForExtIllu.Checked = out5_ResForExtIlluParameter.Value;
				visibilityOut5 = false;
				out5_ResForExtIlluParameter.ValueChanged += new ParameterValueChangedHandler(out5_ResForExtIlluParameter_ValueChanged);
			}
			out5_ReadParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out5_ReadPathId];
			mContentParameters.Add(out5_ReadParameter);
			if (out5_ReadParameter == null)
			{
				checkBoxOut5_Read.Visible = false;
				Debug.print(this, 2, "out5_ReadParameter parameter not present for Setup");
			}
			else
			{
				checkBoxOut5_Read.Visible = ((out5_ReadParameter.Items2Val.Contains("Used")) && (out5_ReadParameter.Items2Val.Contains("Unused")));
				checkBoxOut5_Read.Checked = out5_ReadParameter.ValueDescription.Equals("Used");
				visibilityOut5 = false;
				out5_ReadParameter.ValueChanged += new ParameterValueChangedHandler(out5_ReadParameter_ValueChanged);
			}
			out5_NoReadParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out5_NoReadPathId];
			mContentParameters.Add(out5_NoReadParameter);
			if (out5_NoReadParameter == null)
			{
				checkBoxOut5_NoRead.Visible = false;
				Debug.print(this, 2, "out5_NoReadParameter parameter not present for Setup");
			}
			else
			{
				checkBoxOut5_NoRead.Visible = ((out5_NoReadParameter.Items2Val.Contains("Used")) && (out5_NoReadParameter.Items2Val.Contains("Unused")));
				checkBoxOut5_NoRead.Checked = out5_NoReadParameter.ValueDescription.Equals("Used");
				visibilityOut5 = false;
				out5_NoReadParameter.ValueChanged += new ParameterValueChangedHandler(out5_NoReadParameter_ValueChanged);
			}
			out5_ValidationFailureParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out5_ValidationFailurePathId];
			mContentParameters.Add(out5_ValidationFailureParameter);
			if (out5_ValidationFailureParameter == null)
			{
				checkBoxOut5_ValidationFailure.Visible = false;
				Debug.print(this, 2, "out5_ValidationFailureParameter parameter not present for Setup");
			}
			else
			{
				checkBoxOut5_ValidationFailure.Visible = ((out5_ValidationFailureParameter.Items2Val.Contains("Used")) && (out5_ValidationFailureParameter.Items2Val.Contains("Unused")));
				// Output 5's validation failure box follows the same rule as the other validation
				// failure boxes.
				checkBoxOut5_ValidationFailure.Checked = out5_ValidationFailureParameter.ValueDescription.Equals("Used");
				visibilityOut5 = false;
				out5_ValidationFailureParameter.ValueChanged += new ParameterValueChangedHandler(out5_ValidationFailureParameter_ValueChanged);
			}
			out5_TriggerOverrunParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out5_TriggerOverrunPathId];
			mContentParameters.Add(out5_TriggerOverrunParameter);
			if (out5_TriggerOverrunParameter == null)
			{
				checkBoxOut5_TriggerOverrun.Visible = false;
				Debug.print(this, 2, "out5_TriggerOverrunParameter parameter not present for Setup");
			}
			else
			{
				checkBoxOut5_TriggerOverrun.Visible = ((out5_TriggerOverrunParameter.Items2Val.Contains("Used")) && (out5_TriggerOverrunParameter.Items2Val.Contains("Unused")));
				checkBoxOut5_TriggerOverrun.Checked = out5_TriggerOverrunParameter.ValueDescription.Equals("Used");
				visibilityOut5 = false;
				out5_TriggerOverrunParameter.ValueChanged += new ParameterValueChangedHandler(out5_TriggerOverrunParameter_ValueChanged);
			}
			out5_BufferOverflowParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out5_BufferOverflowPathId];
			mContentParameters.Add(out5_BufferOverflowParameter);
			if (out5_BufferOverflowParameter == null)
			{
				checkBoxOut5_BufferOverflow.Visible = false;
				Debug.print(this, 2, "out5_BufferOverflowParameter parameter not present for Setup");
			}
			else
			{
				checkBoxOut5_BufferOverflow.Visible = ((out5_BufferOverflowParameter.Items2Val.Contains("Used")) && (out5_BufferOverflowParameter.Items2Val.Contains("Unused")));
				checkBoxOut5_BufferOverflow.Checked = out5_BufferOverflowParameter.ValueDescription.Equals("Used");
				visibilityOut5 = false;
				out5_BufferOverflowParameter.ValueChanged += new ParameterValueChangedHandler(out5_BufferOverflowParameter_ValueChanged);
			}
			// Output 5's slot in the shared array.
			const int verificationFailureNdx5 = 5;
			out5_VerificationFailureParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out5_VerificationFailurePathId];
			mContentParameters.Add(out5_VerificationFailureParameter);
			if (out5_VerificationFailureParameter == null)
			{
				checkBoxOut5_VerificationFailure.Visible = false;
				Debug.print(this, 2, "out5_VerificationFailureParameter parameter not present for Setup");
			}
			else
			{
				checkBoxOut5_VerificationFailure.Visible = ((out5_VerificationFailureParameter.Items2Val.Contains("Used")) && (out5_VerificationFailureParameter.Items2Val.Contains("Unused")));
				checkBoxOut5_VerificationFailure.Checked = out5_VerificationFailureParameter.ValueDescription.Equals("Used");
				visibilityOut5 = false;
				// Marks slot 5 as present for the shared label.
				systemFailureParameterFound[verificationFailureNdx5] = true;
				out5_VerificationFailureParameter.ValueChanged += new ParameterValueChangedHandler(out5_VerificationFailureParameter_ValueChanged);
			}
			out5_ActionParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out5_ActionPathId];
			mContentParameters.Add(out5_ActionParameter);
			if (out5_ActionParameter == null)
			{
				radioButtonOut5_Open.Visible = radioButtonOut5_Closed.Visible = false;
				Debug.print(this, 2, "out5_ActionParameter parameter not present for Setup");
			}
			else
			{
				radioButtonOut5_Open.Visible = radioButtonOut5_Closed.Visible = ((out5_ActionParameter.Items2Val.Contains("Closed")) && (out5_ActionParameter.Items2Val.Contains("Open")));
				// If the description is neither "Open" nor "Closed", both of output 5's buttons
				// are cleared by the last branch.
				if (out5_ActionParameter.ValueDescription.Equals("Open")) radioButtonOut5_Open.Checked = true;
				else if (out5_ActionParameter.ValueDescription.Equals("Closed")) radioButtonOut5_Closed.Checked = true;
				else radioButtonOut5_Open.Checked = radioButtonOut5_Closed.Checked = false;
				visibilityOut5 = false;
				out5_ActionParameter.ValueChanged += new ParameterValueChangedHandler(out5_ActionParameter_ValueChanged);
			}
			out5_PulseWidthParameter = (IntegerParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out5_PulseWidthPathId];
			mContentParameters.Add(out5_PulseWidthParameter);
			if (out5_PulseWidthParameter == null)
			{
				textBoxOut5_PulseWidth.Visible = false;
				Debug.print(this, 2, "out5_PulseWidthParameter parameter not present for Setup");
			}
			else
			{
				textBoxOut5_PulseWidth.Visible = true;
				textBoxOut5_PulseWidth.Text = out5_PulseWidthParameter.ValueString;
				visibilityOut5 = false;
				out5_PulseWidthParameter.ValueChanged += new ParameterValueChangedHandler(out5_PulseWidthParameter_ValueChanged);
			}
			// panelOut5's visibility is set from output 5's flag alone.
			panelOut5.Visible = !visibilityOut5;
			// Output 6's block starts here with a fresh flag.
			bool visibilityOut6 = true;
			out6_ResForExtIlluParameter = (BooleanParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out6_ResForExtIlluPathId];
			mContentParameters.Add(out6_ResForExtIlluParameter);
			if (out6_ResForExtIlluParameter == null)
			{
				checkBoxOut6_ResForExtIllu.Visible = false;
				Debug.print(this, 2, "out6_ResForExtIlluParameter parameter not present for Setup");
			}
			else
			{
				checkBoxOut6_ResForExtIllu.Visible = true;
				checkBoxOut6_ResForExtIllu.Checked = out6_ResForExtIlluParameter.Value;
				visibilityOut6 = false;
				out6_ResForExtIlluParameter.ValueChanged += new ParameterValueChangedHandler(out6_ResForExtIlluParameter_ValueChanged);
			}
			out6_ReadParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out6_ReadPathId];
			mContentParameters.Add(out6_ReadParameter);
			if (out6_ReadParameter == null)
			{
				checkBoxOut6_Read.Visible = false;
				Debug.print(this, 2, "out6_ReadParameter parameter not present for Setup");
			}
			else
			{
				checkBoxOut6_Read.Visible = ((out6_ReadParameter.Items2Val.Contains("Used")) && (out6_ReadParameter.Items2Val.Contains("Unused")));
				checkBoxOut6_Read.Checked = out6_ReadParameter.ValueDescription.Equals("Used");
				visibilityOut6 = false;
				out6_ReadParameter.ValueChanged += new ParameterValueChangedHandler(out6_ReadParameter_ValueChanged);
			}
			out6_NoReadParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out6_NoReadPathId];
			mContentParameters.Add(out6_NoReadParameter);
			if (out6_NoReadParameter == null)
			{
				checkBoxOut6_NoRead.Visible = false;
				Debug.print(this, 2, "out6_NoReadParameter parameter not present for Setup");
			}
			else
			{
				checkBoxOut6_NoRead.Visible = ((out6_NoReadParameter.Items2Val.Contains("Used")) && (out6_NoReadParameter.Items2Val.Contains("Unused")));
				checkBoxOut6_NoRead.Checked = out6_NoReadParameter.ValueDescription.Equals("Used");
				visibilityOut6 = false;
				out6_NoReadParameter.ValueChanged += new ParameterValueChangedHandler(out6_NoReadParameter_ValueChanged);
			}
			out6_ValidationFailureParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out6_ValidationFailurePathId];
			mContentParameters.Add(out6_ValidationFailureParameter);
			if (out6_ValidationFailureParameter == null)
			{
				checkBoxOut6_ValidationFailure.Visible = false;
				Debug.print(this, 2, "out6_ValidationFailureParameter parameter not present for Setup");
			}
			else
			{
				checkBoxOut6_ValidationFailure.Visible = ((out6_ValidationFailureParameter.Items2Val.Contains("Used")) && (out6_ValidationFailureParameter.Items2Val.Contains("Unused")));
				checkBoxOut6_ValidationFailure.Checked = out6_ValidationFailureParameter.ValueDescription.Equals("Used");
				visibilityOut6 = false;
				out6_ValidationFailureParameter.ValueChanged += new ParameterValueChangedHandler(out6_ValidationFailureParameter_ValueChanged);
			}
			out6_TriggerOverrunParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out6_TriggerOverrunPathId];
			mContentParameters.Add(out6_TriggerOverrunParameter);
			if (out6_TriggerOverrunParameter == null)
			{
				checkBoxOut6_TriggerOverrun.Visible = false;
				Debug.print(this, 2, "out6_TriggerOverrunParameter parameter not present for Setup");
			}
			else
			{
				checkBoxOut6_TriggerOverrun.Visible = ((out6_TriggerOverrunParameter.Items2Val.Contains("Used")) && (out6_TriggerOverrunParameter.Items2Val.Contains("Unused")));
				// Output 6's trigger overrun box is checked only for the exact text "Used".
				checkBoxOut6_TriggerOverrun.Checked = out6_TriggerOverrunParameter.ValueDescription.Equals("Used");
				visibilityOut6 = false;
				out6_TriggerOverrunParameter.ValueChanged += new ParameterValueChangedHandler(out6_TriggerOverrunParameter_ValueChanged);
			}
			out6_BufferOverflowParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out6_BufferOverflowPathId];
			mContentParameters.Add(out6_BufferOverflowParameter);
			if (out6_BufferOverflowParameter == null)
			{
				checkBoxOut6_BufferOverflow.Visible = false;
				Debug.print(this, 2, "out6_BufferOverflowParameter parameter not present for Setup");
			}
			else
			{
				checkBoxOut6_BufferOverflow.Visible = ((out6_BufferOverflowParameter.Items2Val.Contains("Used")) && (out6_BufferOverflowParameter.Items2Val.Contains("Unused")));
				checkBoxOut6_BufferOverflow.Checked = out6_BufferOverflowParameter.ValueDescription.Equals("Used");
				visibilityOut6 = false;
				out6_BufferOverflowParameter.ValueChanged += new ParameterValueChangedHandler(out6_BufferOverflowParameter_ValueChanged);
			}
			// Output 6's slot in the shared array.
			const int verificationFailureNdx6 = 6;
			out6_VerificationFailureParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out6_VerificationFailurePathId];
			mContentParameters.Add(out6_VerificationFailureParameter);
			if (out6_VerificationFailureParameter == null)
			{
				checkBoxOut6_VerificationFailure.Visible = false;
				Debug.print(this, 2, "out6_VerificationFailureParameter parameter not present for Setup");
			}
			else
			{
				checkBoxOut6_VerificationFailure.Visible = ((out6_VerificationFailureParameter.Items2Val.Contains("Used")) && (out6_VerificationFailureParameter.Items2Val.Contains("Unused")));
				checkBoxOut6_VerificationFailure.Checked = out6_VerificationFailureParameter.ValueDescription.Equals("Used");
				visibilityOut6 = false;
				// Marks slot 6 as present for the shared label.
				systemFailureParameterFound[verificationFailureNdx6] = true;
				out6_VerificationFailureParameter.ValueChanged += new ParameterValueChangedHandler(out6_VerificationFailureParameter_ValueChanged);
			}
			out6_ActionParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out6_ActionPathId];
			mContentParameters.Add(out6_ActionParameter);
			if (out6_ActionParameter == null)
			{
				radioButtonOut6_Open.Visible = radioButtonOut6_Closed.Visible = false;
				Debug.print(this, 2, "out6_ActionParameter parameter not present for Setup");
			}
			else
			{
				radioButtonOut6_Open.Visible = radioButtonOut6_Closed.Visible = ((out6_ActionParameter.Items2Val.Contains("Closed")) && (out6_ActionParameter.Items2Val.Contains("Open")));
				if (out6_ActionParameter.ValueDescription.Equals("Open")) radioButtonOut6_Open.Checked = true;
				else if (out6_ActionParameter.ValueDescription.Equals("Closed")) radioButtonOut6_Closed.Checked = true;
				else radioButtonOut6_Open.Checked = radioButtonOut6_Closed.Checked = false;
				visibilityOut6 = false;
				out6_ActionParameter.ValueChanged += new ParameterValueChangedHandler(out6_ActionParameter_ValueChanged);
			}
			out6_PulseWidthParameter = (IntegerParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out6_PulseWidthPathId];
			mContentParameters.Add(out6_PulseWidthParameter);
			if (out6_PulseWidthParameter == null)
			{
				textBoxOut6_PulseWidth.Visible = false;
				Debug.print(this, 2, "out6_PulseWidthParameter parameter not present for Setup");
			}
			else
			{
				textBoxOut6_PulseWidth.Visible = true;
				textBoxOut6_PulseWidth.Text = out6_PulseWidthParameter.ValueString;
				visibilityOut6 = false;
				out6_PulseWidthParameter.ValueChanged += new ParameterValueChangedHandler(out6_PulseWidthParameter_ValueChanged);
			}
			// panelOut6's visibility is set from output 6's flag alone.
			panelOut6.Visible = !visibilityOut6;
			// Output 7 is the last output block. Its flag and slot 7 complete the eight handled by
			// this method.
			bool visibilityOut7 = true;
			out7_ResForExtIlluParameter = (BooleanParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out7_ResForExtIlluPathId];
			mContentParameters.Add(out7_ResForExtIlluParameter);
			if (out7_ResForExtIlluParameter == null)
			{
				checkBoxOut7_ResForExtIllu.Visible = false;
				Debug.print(this, 2, "out7_ResForExtIlluParameter parameter not present for Setup");
			}
			else
			{
				checkBoxOut7_ResForExtIllu.Visible = true;
				checkBoxOut7_ResForExtIllu.Checked = out7_ResForExtIlluParameter.Value;
				visibilityOut7 = false;
				out7_ResForExtIlluParameter.ValueChanged += new ParameterValueChangedHandler(out7_ResForExtIlluParameter_ValueChanged);
			}
			out7_ReadParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out7_ReadPathId];
			mContentParameters.Add(out7_ReadParameter);
			if (out7_ReadParameter == null)
			{
				checkBoxOut7_Read.Visible = false;
				Debug.print(this, 2, "out7_ReadParameter parameter not present for Setup");
			}
			else
			{
				checkBoxOut7_Read.Visible = ((out7_ReadParameter.Items2Val.Contains("Used")) && (out7_ReadParameter.Items2Val.Contains("Unused")));
				checkBoxOut7_Read.Checked = out7_ReadParameter.ValueDescription.Equals("Used");
				visibilityOut7 = false;
				out7_ReadParameter.ValueChanged += new ParameterValueChangedHandler(out7_ReadParameter_ValueChanged);
			}
			out7_NoReadParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out7_NoReadPathId];
			mContentParameters.Add(out7_NoReadParameter);
			if (out7_NoReadParameter == null)
			{
				checkBoxOut7_NoRead.Visible = false;
				Debug.print(this, 2, "out7_NoReadParameter parameter not present for Setup");
			}
			else
			{
				checkBoxOut7_NoRead.Visible = ((out7_NoReadParameter.Items2Val.Contains("Used")) && (out7_NoReadParameter.Items2Val.Contains("Unused")));
				checkBoxOut7_NoRead.Checked = out7_NoReadParameter.ValueDescription.Equals("Used");
				visibilityOut7 = false;
				out7_NoReadParameter.ValueChanged += new ParameterValueChangedHandler(out7_NoReadParameter_ValueChanged);
			}
			out7_ValidationFailureParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out7_ValidationFailurePathId];
			mContentParameters.Add(out7_ValidationFailureParameter);
			if (out7_ValidationFailureParameter == null)
			{
				checkBoxOut7_ValidationFailure.Visible = false;
				Debug.print(this, 2, "out7_ValidationFailureParameter parameter not present for Setup");
			}
			else
			{
				checkBoxOut7_ValidationFailure.Visible = ((out7_ValidationFailureParameter.Items2Val.Contains("Used")) && (out7_ValidationFailureParameter.Items2Val.Contains("Unused")));
				checkBoxOut7_ValidationFailure.Checked = out7_ValidationFailureParameter.ValueDescription.Equals("Used");
				visibilityOut7 = false;
				out7_ValidationFailureParameter.ValueChanged += new ParameterValueChangedHandler(out7_ValidationFailureParameter_ValueChanged);
			}
			out7_TriggerOverrunParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out7_TriggerOverrunPathId];
			mContentParameters.Add(out7_TriggerOverrunParameter);
			if (out7_TriggerOverrunParameter == null)
			{
				checkBoxOut7_TriggerOverrun.Visible = false;
				Debug.print(this, 2, "out7_TriggerOverrunParameter parameter not present for Setup");
			}
			else
			{
				checkBoxOut7_TriggerOverrun.Visible = ((out7_TriggerOverrunParameter.Items2Val.Contains("Used")) && (out7_TriggerOverrunParameter.Items2Val.Contains("Unused")));
				checkBoxOut7_TriggerOverrun.Checked = out7_TriggerOverrunParameter.ValueDescription.Equals("Used");
				visibilityOut7 = false;
				out7_TriggerOverrunParameter.ValueChanged += new ParameterValueChangedHandler(out7_TriggerOverrunParameter_ValueChanged);
			}
			out7_BufferOverflowParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out7_BufferOverflowPathId];
			mContentParameters.Add(out7_BufferOverflowParameter);
			if (out7_BufferOverflowParameter == null)
			{
				checkBoxOut7_BufferOverflow.Visible = false;
				Debug.print(this, 2, "out7_BufferOverflowParameter parameter not present for Setup");
			}
			else
			{
				checkBoxOut7_BufferOverflow.Visible = ((out7_BufferOverflowParameter.Items2Val.Contains("Used")) && (out7_BufferOverflowParameter.Items2Val.Contains("Unused")));
				checkBoxOut7_BufferOverflow.Checked = out7_BufferOverflowParameter.ValueDescription.Equals("Used");
				visibilityOut7 = false;
				out7_BufferOverflowParameter.ValueChanged += new ParameterValueChangedHandler(out7_BufferOverflowParameter_ValueChanged);
			}
			// Slot 7 is the last index of the eight-element array, so any additional output would
			// need a larger array as well as a new constant.
			const int verificationFailureNdx7 = 7;
			out7_VerificationFailureParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out7_VerificationFailurePathId];
			mContentParameters.Add(out7_VerificationFailureParameter);
			if (out7_VerificationFailureParameter == null)
			{
				checkBoxOut7_VerificationFailure.Visible = false;
				Debug.print(this, 2, "out7_VerificationFailureParameter parameter not present for Setup");
			}
			else
			{
				checkBoxOut7_VerificationFailure.Visible = ((out7_VerificationFailureParameter.Items2Val.Contains("Used")) && (out7_VerificationFailureParameter.Items2Val.Contains("Unused")));
				checkBoxOut7_VerificationFailure.Checked = out7_VerificationFailureParameter.ValueDescription.Equals("Used");
				visibilityOut7 = false;
				// Marks slot 7 as present for the shared label.
				systemFailureParameterFound[verificationFailureNdx7] = true;
				out7_VerificationFailureParameter.ValueChanged += new ParameterValueChangedHandler(out7_VerificationFailureParameter_ValueChanged);
			}
			out7_ActionParameter = (EnumerationParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out7_ActionPathId];
			mContentParameters.Add(out7_ActionParameter);
			if (out7_ActionParameter == null)
			{
				radioButtonOut7_Open.Visible = radioButtonOut7_Closed.Visible = false;
				Debug.print(this, 2, "out7_ActionParameter parameter not present for Setup");
			}
			else
			{
				radioButtonOut7_Open.Visible = radioButtonOut7_Closed.Visible = ((out7_ActionParameter.Items2Val.Contains("Closed")) && (out7_ActionParameter.Items2Val.Contains("Open")));
				// Output 7's radio pair is set by the same three-way choice as the other outputs.
				if (out7_ActionParameter.ValueDescription.Equals("Open")) radioButtonOut7_Open.Checked = true;
				else if (out7_ActionParameter.ValueDescription.Equals("Closed")) radioButtonOut7_Closed.Checked = true;
				else radioButtonOut7_Open.Checked = radioButtonOut7_Closed.Checked = false;
				visibilityOut7 = false;
				out7_ActionParameter.ValueChanged += new ParameterValueChangedHandler(out7_ActionParameter_ValueChanged);
			}
			out7_PulseWidthParameter = (IntegerParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[out7_PulseWidthPathId];
			mContentParameters.Add(out7_PulseWidthParameter);
			if (out7_PulseWidthParameter == null)
			{
				textBoxOut7_PulseWidth.Visible = false;
				Debug.print(this, 2, "out7_PulseWidthParameter parameter not present for Setup");
			}
			else
			{
				textBoxOut7_PulseWidth.Visible = true;
				textBoxOut7_PulseWidth.Text = out7_PulseWidthParameter.ValueString;
				visibilityOut7 = false;
				out7_PulseWidthParameter.ValueChanged += new ParameterValueChangedHandler(out7_PulseWidthParameter_ValueChanged);
			}
			// Output 7's panel is the last one set. The remaining settings below sit outside every
			// output panel.
			panelOut7.Visible = !visibilityOut7;
			// The beeper setting is read as an IntegerParameter although it drives a check box. It
			// belongs to no output, so its presence does not affect any visibilityOut flag or
			// panel.
			enableBeeperParameter = (IntegerParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[enableBeeperPathId];
			mContentParameters.Add(enableBeeperParameter);
			if (enableBeeperParameter == null)
			{
				// Only the check box is hidden when the beeper parameter is absent. There is no
				// label to hide with it.
				checkBoxEnableBeeper.Visible = false;
				Debug.print(this, 2, "enableBeeperParameter parameter not present for Setup");
			}
			else
			{
				checkBoxEnableBeeper.Visible = true;
				// Any positive value checks the box, and zero or a negative value clears it.
				// Example: 1 or 2 gives checked, and 0 gives unchecked.
				checkBoxEnableBeeper.Checked = (enableBeeperParameter.Value > 0);
				// Subscribed after the box has been filled, following the same order as the output
				// entries.
				enableBeeperParameter.ValueChanged += new ParameterValueChangedHandler(enableBeeperParameter_ValueChanged);
			}
			// The output string setting is a TextParameter, shown through a label and a text box.
			outputStringParameter = (TextParameter)((ParameterTree)mManager.SetupContainer.MainSetup).ContentDataObjects[outputStringPathId];
			mContentParameters.Add(outputStringParameter);
			if (outputStringParameter == null)
			{
				// Hides the label and the text box as a pair, so the label never appears without
				// its box.
				labelOutputString.Visible = textBoxOutputString.Visible = false;
				Debug.print(this, 2, "outputStringParameter parameter not present for Setup");
			}
			else
			{
				// Shows both controls together, mirroring the hide branch above.
				labelOutputString.Visible = textBoxOutputString.Visible = true;
				// The parameter's Value is copied into the text box without any change.
				textBoxOutputString.Text = outputStringParameter.Value;
				outputStringParameter.ValueChanged += new ParameterValueChangedHandler(outputStringParameter_ValueChanged);
			}
			// Starts false and becomes true if any of the eight slots was set by an output's
			// verification failure block.
			bool anySystemFailurePresent = false;
			// Scans every slot, so the order in which outputs set their flags does not matter.
			// Example: slots 3 and 6 true gives true, and all eight false leaves the result false.
			for (int index = 0; index < systemFailureParameterFound.Length; ++index) if (systemFailureParameterFound[index]) anySystemFailurePresent = true;
			// Shown when at least one output has a verification failure parameter, whether or not
			// that output's own check box is visible.
			labelSysVerificationFailure.Visible = anySystemFailurePresent;
			// Runs last, after every field assignment and subscription in this call, so it sees
			// the parameter fields for the current setup, including null ones for absent
			// parameters.
			SubscribeDependentParams();
		}
		#endregion
	}
}
