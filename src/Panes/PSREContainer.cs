/*
 * Binds one symbology's code-parsing settings in a SetupTree to a pair of radio buttons, two text
 * boxes and a check box. Init must run first: it builds the parameter paths from the symbology
 * name, looks the parameters up, hides the controls whose parameter is absent, fills the rest, and
 * subscribes to each parameter's ValueChanged. UnInit later removes those same subscriptions.
 * Values flow both ways: parameter changes update the controls, and Enter, focus loss or toggling
 * writes the control values back. Visibility and enabled state come from each parameter's Show and
 * State expressions, evaluated by the manager. They are re-evaluated whenever a parameter those
 * expressions depend on changes, and whenever the control becomes visible.
 */
namespace Cognex.GalnoRia.DataMan.UI.Panes {
	using System;
	using System.Drawing;
	using System.Collections;
	using System.Windows.Forms;
	using System.Data;
	
	using Cognex.GalnoRia.DataMan.Utils;
	using Cognex.GalnoRia.DataMan.DataObjects;
	using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
	using Cognex.GalnoRia.DataMan.UIBase;
	using Cognex.GalnoRia.DataMan.UI.Resources;

	/// <summary>
	/// Pane that chooses between basic and regular-expression code parsing and edits the match and
	/// output patterns.
	/// </summary>
	public class PSREContainer : System.Windows.Forms.UserControl {
		/// <summary>
		/// Set by Init and used to find and evaluate the Show and State expressions, so Init must
		/// precede any dependency subscription.
		/// </summary>
		private ManagerBase mManager;
		private SetupTree mSetup ;
		
		/// <summary>
		/// Each path id is the symbology name plus a fixed suffix; for symbology "QR" this gives
		/// "QR/Code parsing/Mode".
		/// </summary>
		private String codeParsingModePathId;
		/// <summary>
		/// Null when the setup has no mode entry; Init then hides both radio buttons.
		/// </summary>
		private EnumerationParameter codeParsingModeParameter;
		private String matchPatternPathId;		
		/// <summary>
		/// Alternate key tried for the match pattern when the "Match pattern" entry is absent.
		/// </summary>
		private String regexpPathId;
		private TextParameter matchPatternParameter;
		private String substitutePatternPathId;
		private TextParameter substitutePatternParameter;
		private String discardUnmatchedDataPathId;
		private BooleanParameter discardUnmatchedDataParameter;
		private Panel panelBack;
		private GroupBox groupBoxPSRE;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBoxMatchPattern;
		private System.Windows.Forms.RadioButton radioButtonBasic;
		/// <summary>
		/// This button has no caption and is 16 pixels wide; the group box caption beside it serves
		/// as its label.
		/// </summary>
		private System.Windows.Forms.RadioButton radioButtonPSRE;
		private System.Windows.Forms.TextBox textBoxSubstitutePattern;
		private System.Windows.Forms.CheckBox checkBoxDiscardUnmatchedData;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public PSREContainer() {
			InitializeComponent();
		}

		/// <summary>
		/// performs the initial settings for the language
		/// </summary>
		public void SetLanguage() {
			// The leading spaces are kept from the designer text so this caption stays indented
			// like the group box caption next to the regex button.
			this.radioButtonBasic.Text = "      " + UIResources.GetString("rbBasicFormatting");
			this.groupBoxPSRE.Text = UIResources.GetString("rbPSREFormatting");
			this.label1.Text = UIResources.GetString("lblMatchPattern");
			this.label2.Text = UIResources.GetString("lblOutputString");
			this.checkBoxDiscardUnmatchedData.Text = UIResources.GetString("cbDiscardUnmatchedData");
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing && components != null ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}


		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.panelBack = new System.Windows.Forms.Panel();
			this.radioButtonBasic = new System.Windows.Forms.RadioButton();
			this.groupBoxPSRE = new System.Windows.Forms.GroupBox();
			this.checkBoxDiscardUnmatchedData = new System.Windows.Forms.CheckBox();
			this.textBoxSubstitutePattern = new System.Windows.Forms.TextBox();
			this.textBoxMatchPattern = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.radioButtonPSRE = new System.Windows.Forms.RadioButton();
			this.panelBack.SuspendLayout();
			this.groupBoxPSRE.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelBack
			// 
			this.panelBack.Controls.Add(this.radioButtonBasic);
			this.panelBack.Controls.Add(this.groupBoxPSRE);
			this.panelBack.Controls.Add(this.radioButtonPSRE);
			this.panelBack.Location = new System.Drawing.Point(8, 0);
			this.panelBack.Name = "panelBack";
			this.panelBack.Size = new System.Drawing.Size(328, 232);
			this.panelBack.TabIndex = 0;
			// 
			// radioButtonBasic
			// 
			this.radioButtonBasic.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButtonBasic.Location = new System.Drawing.Point(8, 8);
			this.radioButtonBasic.Name = "radioButtonBasic";
			this.radioButtonBasic.Size = new System.Drawing.Size(312, 16);
			this.radioButtonBasic.TabIndex = 1;
			this.radioButtonBasic.Text = "      Use basic formatting";
			this.radioButtonBasic.CheckedChanged += new System.EventHandler(this.radioButtonBasic_CheckedChanged);
			// 
			// groupBoxPSRE
			// 
			this.groupBoxPSRE.Controls.Add(this.checkBoxDiscardUnmatchedData);
			this.groupBoxPSRE.Controls.Add(this.textBoxSubstitutePattern);
			this.groupBoxPSRE.Controls.Add(this.textBoxMatchPattern);
			this.groupBoxPSRE.Controls.Add(this.label2);
			this.groupBoxPSRE.Controls.Add(this.label1);
			this.groupBoxPSRE.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxPSRE.Location = new System.Drawing.Point(32, 40);
			this.groupBoxPSRE.Name = "groupBoxPSRE";
			this.groupBoxPSRE.Size = new System.Drawing.Size(288, 184);
			this.groupBoxPSRE.TabIndex = 0;
			this.groupBoxPSRE.TabStop = false;
			this.groupBoxPSRE.Text = "Use regular expression formatting";
			// 
			// checkBoxDiscardUnmatchedData
			// 
			this.checkBoxDiscardUnmatchedData.Location = new System.Drawing.Point(16, 144);
			this.checkBoxDiscardUnmatchedData.Name = "checkBoxDiscardUnmatchedData";
			this.checkBoxDiscardUnmatchedData.Size = new System.Drawing.Size(256, 24);
			this.checkBoxDiscardUnmatchedData.TabIndex = 5;
			this.checkBoxDiscardUnmatchedData.CheckedChanged += new System.EventHandler(this.checkBoxDiscardUnmatchedData_CheckedChanged);
			// 
			// textBoxSubstitutePattern
			// 
			this.textBoxSubstitutePattern.Location = new System.Drawing.Point(16, 120);
			this.textBoxSubstitutePattern.Name = "textBoxSubstitutePattern";
			this.textBoxSubstitutePattern.Size = new System.Drawing.Size(256, 20);
			this.textBoxSubstitutePattern.TabIndex = 4;
			this.textBoxSubstitutePattern.Leave += new System.EventHandler(this.textBoxSubstitutePattern_Leave);
			this.textBoxSubstitutePattern.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxSubstitutePattern_KeyDown);
			// 
			// textBoxMatchPattern
			// 
			this.textBoxMatchPattern.Location = new System.Drawing.Point(16, 56);
			this.textBoxMatchPattern.Name = "textBoxMatchPattern";
			this.textBoxMatchPattern.Size = new System.Drawing.Size(256, 20);
			this.textBoxMatchPattern.TabIndex = 3;
			this.textBoxMatchPattern.Leave += new System.EventHandler(this.textBoxMatchPattern_Leave);
			this.textBoxMatchPattern.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxMatchPattern_KeyDown);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 96);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(256, 23);
			this.label2.TabIndex = 1;
			this.label2.Text = "Output string:";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 32);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(256, 23);
			this.label1.TabIndex = 0;
			this.label1.Text = "Match pattern:";
			// 
			// radioButtonPSRE
			// 
			this.radioButtonPSRE.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButtonPSRE.Location = new System.Drawing.Point(8, 40);
			this.radioButtonPSRE.Name = "radioButtonPSRE";
			this.radioButtonPSRE.Size = new System.Drawing.Size(16, 16);
			this.radioButtonPSRE.TabIndex = 2;
			this.radioButtonPSRE.CheckedChanged += new System.EventHandler(this.radioButtonPSRE_CheckedChanged);
			// 
			// PSREContainer
			// 
			this.Controls.Add(this.panelBack);
			this.Name = "PSREContainer";
			this.Size = new System.Drawing.Size(344, 240);
			this.VisibleChanged += new System.EventHandler(this.PSREContainer_VisibleChanged);
			this.panelBack.ResumeLayout(false);
			this.groupBoxPSRE.ResumeLayout(false);
			this.groupBoxPSRE.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// returns the parameter used in this container
		/// </summary>
		public ArrayList GetParameter() {			
			// Order is fixed: mode, match, substitute, discard. Any entry is null when its
			// parameter is missing from the setup, so callers must skip nulls.
			ArrayList al = new ArrayList();
			al.Add(codeParsingModeParameter);
			al.Add(matchPatternParameter);
			al.Add(substitutePatternParameter);
			al.Add(discardUnmatchedDataParameter);
			return al;
		}

		/// <summary>
		/// performs the inicilization of the container
		/// </summary>
		public bool Init(SetupTree setup, String symbology, ManagerBase manager) {		
			mManager = manager;
			// All five paths are recomputed on every Init, so a later Init with another symbology
			// rebinds the pane to that symbology's parameters.
			codeParsingModePathId = symbology + "/Code parsing/Mode";			
			matchPatternPathId = symbology + "/Code parsing/Match pattern";
			regexpPathId = symbology + "/Code parsing/Regexp";			
			substitutePatternPathId = symbology + "/Code parsing/Substitute pattern";
			discardUnmatchedDataPathId = symbology + "/Code parsing/Discard unmatched data";
			mSetup = setup;

			// see if code parsing parameters (including PSRE stuff) appear in this Setup
			codeParsingModeParameter = (EnumerationParameter)setup.ContentDataObjects[codeParsingModePathId]; 
			if (codeParsingModeParameter == null) {
				radioButtonBasic.Visible = false;  
				radioButtonPSRE.Visible = false;
				Debug.print(this, 1, "code parsing mode parameter not present in Setup!!");
			}else {
				radioButtonBasic.Visible = true;
				radioButtonPSRE.Visible = true;
				// Only the "Advanced" description selects the regex button; any other value, such
				// as "OFF", selects basic. Assigning Checked raises the radio handlers, which
				// write back a mode that already matches.
				if(codeParsingModeParameter.ValueDescription == "Advanced") {
					radioButtonPSRE.Checked = true;
					radioButtonBasic.Checked = false;					
				}else {
					radioButtonBasic.Checked = true;
					radioButtonPSRE.Checked = false;						
				}
				
				codeParsingModeParameter.ValueChanged += new ParameterValueChangedHandler(codeParsingModeParameter_ValueChanged);
			}
			// Whichever key is found, the parameter is kept in the same field, so the rest of the
			// class treats both alike.
			matchPatternParameter = (TextParameter)setup.ContentDataObjects[matchPatternPathId];
			if (matchPatternParameter == null) // try to get T50 regexp parameter
				matchPatternParameter = (TextParameter)setup.ContentDataObjects[regexpPathId];
			
			if(matchPatternParameter ==  null) {
				textBoxMatchPattern.Visible = false;  
				Debug.print(this, 2, "match pattern parameter not present for Setup");
			}else {
				textBoxMatchPattern.Visible = true;  
				textBoxMatchPattern.Text =  matchPatternParameter.Value;
				matchPatternParameter.ValueChanged += new ParameterValueChangedHandler(matchPatternParameter_ValueChanged);
			}
			substitutePatternParameter = (TextParameter)setup.ContentDataObjects[substitutePatternPathId]; 
			if (substitutePatternParameter == null) { 
				// The chained assignment hides the output label and its text box together.
				label2.Visible =  textBoxSubstitutePattern.Visible = false;  
				Debug.print(this, 2, "substitute pattern parameter not present for Setup");
			}else {
				label2.Visible =  textBoxSubstitutePattern.Visible = true;  
				textBoxSubstitutePattern.Text = substitutePatternParameter.Value;
				substitutePatternParameter.ValueChanged += new ParameterValueChangedHandler(substitutePatternParameter_ValueChanged);
			}
			discardUnmatchedDataParameter = (BooleanParameter)setup.ContentDataObjects[discardUnmatchedDataPathId]; 
			if (discardUnmatchedDataParameter == null) { 
				checkBoxDiscardUnmatchedData.Visible = false;  
				Debug.print(this, 2, "discardUnmatchedData parameter not present for Setup");
			}else {
				checkBoxDiscardUnmatchedData.Visible = true;  
				// Assigning Checked raises checkBoxDiscardUnmatchedData_CheckedChanged, which
				// writes the same value back to the parameter.
				checkBoxDiscardUnmatchedData.Checked =discardUnmatchedDataParameter.Value;
				discardUnmatchedDataParameter.ValueChanged += new ParameterValueChangedHandler(discardUnmatchedDataParameter_ValueChanged);
			}
			
			// Must follow all four lookups, because GetParameter reads the fields they fill.
			SubscribeDependentParams();		
						
			return true;
		}

		/// <summary>
		/// subscribe dependent params
		/// </summary>
		private void SubscribeDependentParams() {
			// For each present parameter, collects the parameters its Show and State expressions
			// refer to and subscribes to them. A parameter found for several of the four is
			// subscribed once per find; the handler only recomputes visibility, so repeat calls
			// give the same result.
			ArrayList alParam = GetParameter();			
			foreach(ContentParameter cp in alParam) {
				if(cp != null) {
					ContentParameterCollection cpc = new ContentParameterCollection();
					mManager.ExpressionDependsOn(cp.Show, cp, cpc);
					mManager.ExpressionDependsOn(cp.State, cp, cpc);				
					foreach (ContentParameter cp2 in cpc.ToArray()) {
						if(cp2 != null) {
							cp2.ValueChanged += new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
						}
					}
				}
			}
			
			// Initial evaluation, so the controls reflect the expressions at once rather than
			// after the first change.
			paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
		}

		/// <summary>
		/// performs the uninicilization of the container
		/// </summary>
		public bool UnInit(SetupTree setup, String symbology, ManagerBase manager) {
			// The arguments are not used; the fields stored by Init decide what is unsubscribed.
			// Removing with a new delegate works because delegates compare equal by target and
			// method.
			if(codeParsingModeParameter != null) {				
				codeParsingModeParameter.ValueChanged -= new ParameterValueChangedHandler(codeParsingModeParameter_ValueChanged);				
			}
			
			if(matchPatternParameter != null) {				
				matchPatternParameter.ValueChanged -= new ParameterValueChangedHandler(matchPatternParameter_ValueChanged);
			}
			if(substitutePatternParameter != null) {				
				substitutePatternParameter.ValueChanged -= new ParameterValueChangedHandler(substitutePatternParameter_ValueChanged);
			}
			if(discardUnmatchedDataParameter != null) {				
				discardUnmatchedDataParameter.ValueChanged -= new ParameterValueChangedHandler(discardUnmatchedDataParameter_ValueChanged);
			}
			// Recomputes the dependency lists in the same way as SubscribeDependentParams. It
			// removes exactly the handlers added earlier as long as the expressions still name the
			// same parameters.
			UnSubscribeDependentParams();		
			return true;
		}

		/// <summary>
		/// unsubscribe dependent params
		/// </summary>
		private void UnSubscribeDependentParams() {
			ArrayList alParam = GetParameter();			
			foreach(ContentParameter cp in alParam) {
				if(cp != null) {
					ContentParameterCollection cpc = new ContentParameterCollection();
					mManager.ExpressionDependsOn(cp.Show, cp, cpc);
					mManager.ExpressionDependsOn(cp.State, cp, cpc);				
					foreach (ContentParameter cp2 in cpc.ToArray()) {
						if(cp2 != null) {
							cp2.ValueChanged -= new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
						}
					}
				}
			}
		}
		
		// parameter--object: value changed event handlers
		private void codeParsingModeParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e) {
			// Changes made while hidden are skipped here; PSREContainer_VisibleChanged re-reads
			// the mode when the pane is shown again.
			if(!Visible)
				return;

			if (codeParsingModeParameter.ValueDescription == "Advanced") {
				radioButtonPSRE.Checked = true;
				radioButtonBasic.Checked = false;
			}else {
				radioButtonBasic.Checked = true;
				radioButtonPSRE.Checked = false;			
			}
		}
		
		private void matchPatternParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e) {
			// Assigning Text does not touch the parameter; the value is only written back on
			// Enter, Leave or EnsureTransmitParams.
			textBoxMatchPattern.Text = matchPatternParameter.Value;
		}
		
		private void substitutePatternParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e) {
			textBoxSubstitutePattern.Text = substitutePatternParameter.Value;
		}
		
		// object--parameter: value changed commands..
		private void textBoxMatchPattern_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			// Enter commits the text immediately, and Handled stops further handling of the key;
			// otherwise the text is committed only when focus leaves.
			if (e.KeyCode == Keys.Return) {	
				matchPatternParameter.Value = textBoxMatchPattern.Text;
				e.Handled = true;
			}
		}
		
		private void textBoxMatchPattern_Leave(object sender, System.EventArgs e) {
			matchPatternParameter.Value = textBoxMatchPattern.Text;
		}
		
		private void textBoxSubstitutePattern_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == Keys.Return) {	
				substitutePatternParameter.Value = textBoxSubstitutePattern.Text;
				e.Handled = true;
			}
		}		
		private void textBoxSubstitutePattern_Leave(object sender, System.EventArgs e) {
			substitutePatternParameter.Value = textBoxSubstitutePattern.Text;
		}
		
		/// <summary>
		/// If the regex button is checked and the enumeration offers "Advanced", the mode becomes
		/// Advanced. Otherwise a mode that is currently Advanced drops to "OFF" when that item
		/// exists, and any other mode is left unchanged.
		/// </summary>
		private void radioButtonPSRE_CheckedChanged(object sender, System.EventArgs e) {
			if (radioButtonPSRE.Checked && codeParsingModeParameter.Items2Val.Contains("Advanced"))
				codeParsingModeParameter.Value = (int)codeParsingModeParameter.Items2Val["Advanced"];
			else
				if (codeParsingModeParameter.ValueDescription == "Advanced") // user unchecked it
					if (codeParsingModeParameter.Items2Val.Contains("OFF"))
						codeParsingModeParameter.Value = (int)codeParsingModeParameter.Items2Val["OFF"];
			// Forces the sibling to the opposite state. Its handler runs the same test on the
			// regex button, so both handlers agree on the mode.
			radioButtonBasic.Checked = !radioButtonPSRE.Checked;							
		}
		
		private void radioButtonBasic_CheckedChanged(object sender, System.EventArgs e) {
			// Decides on the regex button's state, not this button's, so both radio handlers share
			// a single rule.
			if (radioButtonPSRE.Checked && codeParsingModeParameter.Items2Val.Contains("Advanced")) {
				codeParsingModeParameter.Value = (int)codeParsingModeParameter.Items2Val["Advanced"];
			}else {
				if (codeParsingModeParameter.ValueDescription == "Advanced") // user unchecked it
					if (codeParsingModeParameter.Items2Val.Contains("OFF")) {
						codeParsingModeParameter.Value = (int)codeParsingModeParameter.Items2Val["OFF"];
					}
			}
			// Keeps the two buttons mutually exclusive even when one is set from code.
			radioButtonPSRE.Checked = !radioButtonBasic.Checked;							
		}

		/// <summary>
		/// Looks whether there is a selection in the text box controls belonging to this container
		/// If yes it copies it into the clipboard and deletes it from the original place..
		/// </summary>
		public void Cut() {
			if(!Visible)
				return;

			// Only the selection in the text box that has focus is cut.
			if (textBoxMatchPattern.Focused && textBoxMatchPattern.SelectionLength > 0) {
				textBoxMatchPattern.Cut();
			}
			if (textBoxSubstitutePattern.Focused && textBoxSubstitutePattern.SelectionLength > 0) {
				textBoxSubstitutePattern.Cut();
			}
		}

		/// <summary>
		/// Looks whether there is a selection in the text box controls belonging to this container
		/// If yes it copies it into the clipboard
		/// </summary>
		public void Copy() {
			if(!Visible)
				return;

			// Copy needs no focus; when both boxes hold a selection, the output string is copied
			// last and replaces the match pattern on the clipboard.
			if (textBoxMatchPattern.SelectionLength > 0) {
				textBoxMatchPattern.Copy();
			}

			if (textBoxSubstitutePattern.SelectionLength > 0) {
				textBoxSubstitutePattern.Copy();
			}
		}

		/// <summary>
		/// Looks whether there is available format of clipboard for textboxes
		/// If yes it tries to paste it from the clipboard into the textbox..
		/// </summary>
		public void Paste() {
			if(!Visible)
				return;
			// Only text data triggers a paste, and it goes to whichever pattern box has focus.
			if (Clipboard.GetDataObject().GetDataPresent(DataFormats.Text)) {
				if (textBoxMatchPattern.Focused) {
					textBoxMatchPattern.Paste();
				}
			
				if (textBoxSubstitutePattern.Focused) {
					textBoxSubstitutePattern.Paste();
				}
			}
		}

		/// <summary>
		/// Send the parameters assocaited with this container.
		/// </summary>
		public void EnsureTransmitParams() {
			// Pushes the current text of both boxes even if it was never committed by Enter or
			// Leave.
			if(matchPatternParameter != null) {
				matchPatternParameter.Value = textBoxMatchPattern.Text;
			}
			if(substitutePatternParameter != null) {
				substitutePatternParameter.Value = textBoxSubstitutePattern.Text;
			}
		}
		
		/// <summary>
		/// param has been changed 
		/// </summary>
		private void paramToSubscribe_ValueChanged(object sender, ParameterValueChangedEventArgs e) {
			// Show drives visibility and State drives enabled state; each label follows its text
			// box.
			if(codeParsingModeParameter != null) {				
				radioButtonPSRE.Visible = radioButtonBasic.Visible = mManager.EvaluateExpression(codeParsingModeParameter.Show, codeParsingModeParameter);			
				radioButtonBasic.Enabled = radioButtonPSRE.Enabled = mManager.EvaluateExpression(codeParsingModeParameter.State, codeParsingModeParameter);											
			}
			
			if(matchPatternParameter != null) {
				textBoxMatchPattern.Visible = label1.Visible = mManager.EvaluateExpression(matchPatternParameter.Show, matchPatternParameter);				
				textBoxMatchPattern.Enabled = label1.Enabled = mManager.EvaluateExpression(matchPatternParameter.State, matchPatternParameter);											
			}
			if(substitutePatternParameter != null) {
				textBoxSubstitutePattern.Visible = label2.Visible = mManager.EvaluateExpression(substitutePatternParameter.Show, substitutePatternParameter);				
				textBoxSubstitutePattern.Enabled = label2.Enabled = mManager.EvaluateExpression(substitutePatternParameter.State, substitutePatternParameter);											
			}
			if(discardUnmatchedDataParameter != null) {
				checkBoxDiscardUnmatchedData.Visible = mManager.EvaluateExpression(discardUnmatchedDataParameter.Show, discardUnmatchedDataParameter);				
				checkBoxDiscardUnmatchedData.Enabled = mManager.EvaluateExpression(discardUnmatchedDataParameter.State, discardUnmatchedDataParameter);											
			}
		}

		/// <summary>
		/// Because the mode handler ignores changes while hidden, showing the pane re-syncs the
		/// radios and re-evaluates every Show and State expression.
		/// </summary>
		private void PSREContainer_VisibleChanged(object sender, System.EventArgs e) {
			if(Visible && codeParsingModeParameter != null) {
				if (codeParsingModeParameter.ValueDescription == "Advanced") {
					radioButtonPSRE.Checked = true;
					radioButtonBasic.Checked = false;
				}else {
					radioButtonBasic.Checked = true;
					radioButtonPSRE.Checked = false;			
				}

				paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
			}
		}

		private void discardUnmatchedDataParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e) {
			// Assigning Checked raises checkBoxDiscardUnmatchedData_CheckedChanged, which writes
			// this same value back.
			checkBoxDiscardUnmatchedData.Checked = discardUnmatchedDataParameter.Value;
		}

		private void checkBoxDiscardUnmatchedData_CheckedChanged(object sender, System.EventArgs e) {
			// Each toggle writes the parameter, whether the user clicked the box or the
			// parameter's own change updated it.
			discardUnmatchedDataParameter.Value = checkBoxDiscardUnmatchedData.Checked;
		}
	}
}
