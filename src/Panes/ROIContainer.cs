/*
 * Edits a rectangular region of interest through four integer parameters, Left, Top, Right and
 * Bottom, found by path in a setup tree. Init binds each parameter to a text box and subscribes to
 * parameter changes, to snapshot images and to the parameters that the Show and State expressions
 * depend on; UnInit removes those subscriptions. The text boxes hold the working values. Typing,
 * dragging corners or edges on the picture box, and the full-image button all write them, and the
 * paint and mouse code parse them again. Values reach the parameters one at a time on Enter or on
 * leaving a box, or as a batch sent by EnsureTransmitParams. The picture shows the latest snapshot
 * with a 20-pixel margin on each side, and the rectangle is drawn in that same scaled space.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using Cognex.GalnoRia.DataMan.Utils;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.Business;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.UI.Resources ;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;

namespace Cognex.GalnoRia.DataMan.UI.Panes {
	public class ROIContainer : System.Windows.Forms.UserControl {
		/// <summary>
		/// Manager supplied by Init. It evaluates Show and State expressions, raises snapshot
		/// events and sends parameter batches. It stays null until Init runs, which
		/// EnsureTransmitParams and UnInit check for.
		/// </summary>
		Cognex.GalnoRia.DataMan.UIBase.ManagerBase mManager;
		
		/// <summary>
		/// Any of the four ROI parameters is null when the setup has no entry under its path. The
		/// text-box and transmit code checks for null, while the drawing and mouse code relies on
		/// its try blocks.
		/// </summary>
		private Cognex.GalnoRia.DataMan.DataObjects.Parameters.IntegerParameter roiLeftParameter;
		private Cognex.GalnoRia.DataMan.DataObjects.Parameters.IntegerParameter roiTopParameter; 
		private Cognex.GalnoRia.DataMan.DataObjects.Parameters.IntegerParameter roiRightParameter;
        private Cognex.GalnoRia.DataMan.DataObjects.Parameters.IntegerParameter roiBottomParameter;
		private System.Windows.Forms.Panel panelBack;
		/// <summary>
		/// Keys into setup.ContentDataObjects that Init uses to find each ROI parameter.
		/// </summary>
		private string roiLeftPathId = "/ROI/Left";
		private string roiTopPathId = "/ROI/Top";
		private string roiRightPathId = "/ROI/Right";
		private string roiBottomPathId = "/ROI/Bottom";
		private System.Windows.Forms.Label labelLeft;
		private System.Windows.Forms.Label labelRight;
		private System.Windows.Forms.Label labelTop;
		private System.Windows.Forms.Label labelBottom;
		private System.Windows.Forms.TextBox textBoxLeft;
		private System.Windows.Forms.TextBox textBoxRight;
		private System.Windows.Forms.TextBox textBoxTop;
		private System.Windows.Forms.TextBox textBoxBottom;
		private System.Windows.Forms.PictureBox pictureBox;
        private Button buttonFullImage;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;

		/// <summary>
		/// Only builds the controls; nothing is bound until Init is called with a setup and a
		/// manager.
		/// </summary>
		public ROIContainer() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        /// <summary>
        /// Replaces the designer's placeholder texts, including the button's "button1", with
        /// localized strings looked up by resource key. It does not depend on Init and only sets
        /// control texts.
        /// </summary>
        public void SetLanguage()
        {
            labelBottom.Text = UIResources.GetString("lblBottom");
            labelLeft.Text = UIResources.GetString("lblLeft");
            labelRight.Text = UIResources.GetString("lblRight");
            labelTop.Text = UIResources.GetString("lblTop");
            buttonFullImage.Text = UIResources.GetString("btnFullImage");
        }

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.panelBack = new System.Windows.Forms.Panel();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.textBoxBottom = new System.Windows.Forms.TextBox();
            this.textBoxTop = new System.Windows.Forms.TextBox();
            this.textBoxRight = new System.Windows.Forms.TextBox();
            this.textBoxLeft = new System.Windows.Forms.TextBox();
            this.labelBottom = new System.Windows.Forms.Label();
            this.labelTop = new System.Windows.Forms.Label();
            this.labelRight = new System.Windows.Forms.Label();
            this.labelLeft = new System.Windows.Forms.Label();
            this.buttonFullImage = new System.Windows.Forms.Button();
            this.panelBack.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBack
            // 
            this.panelBack.Controls.Add(this.buttonFullImage);
            this.panelBack.Controls.Add(this.pictureBox);
            this.panelBack.Controls.Add(this.textBoxBottom);
            this.panelBack.Controls.Add(this.textBoxTop);
            this.panelBack.Controls.Add(this.textBoxRight);
            this.panelBack.Controls.Add(this.textBoxLeft);
            this.panelBack.Controls.Add(this.labelBottom);
            this.panelBack.Controls.Add(this.labelTop);
            this.panelBack.Controls.Add(this.labelRight);
            this.panelBack.Controls.Add(this.labelLeft);
            this.panelBack.Location = new System.Drawing.Point(8, 8);
            this.panelBack.Name = "panelBack";
            this.panelBack.Size = new System.Drawing.Size(312, 360);
            this.panelBack.TabIndex = 0;
            // 
            // pictureBox
            // 
            this.pictureBox.Location = new System.Drawing.Point(8, 8);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(296, 224);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox.TabIndex = 9;
            this.pictureBox.TabStop = false;
            this.pictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_Paint);
            this.pictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseUp);
            this.pictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseMove);
            this.pictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseDown);
            // 
            // textBoxBottom
            // 
            this.textBoxBottom.Location = new System.Drawing.Point(224, 288);
            this.textBoxBottom.Name = "textBoxBottom";
            this.textBoxBottom.Size = new System.Drawing.Size(64, 20);
            this.textBoxBottom.TabIndex = 8;
            this.textBoxBottom.Text = "";
            this.textBoxBottom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxBottom_KeyDown);
            this.textBoxBottom.Leave += new System.EventHandler(this.textBoxBottom_Leave);
            // 
            // textBoxTop
            // 
            this.textBoxTop.Location = new System.Drawing.Point(72, 288);
            this.textBoxTop.Name = "textBoxTop";
            this.textBoxTop.Size = new System.Drawing.Size(64, 20);
            this.textBoxTop.TabIndex = 7;
            this.textBoxTop.Text = "";
            this.textBoxTop.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxTop_KeyDown);
            this.textBoxTop.Leave += new System.EventHandler(this.textBoxTop_Leave);
            // 
            // textBoxRight
            // 
            this.textBoxRight.Location = new System.Drawing.Point(224, 248);
            this.textBoxRight.Name = "textBoxRight";
            this.textBoxRight.Size = new System.Drawing.Size(64, 20);
            this.textBoxRight.TabIndex = 6;
            this.textBoxRight.Text = "";
            this.textBoxRight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxRight_KeyDown);
            this.textBoxRight.Leave += new System.EventHandler(this.textBoxRight_Leave);
            // 
            // textBoxLeft
            // 
            this.textBoxLeft.Location = new System.Drawing.Point(72, 248);
            this.textBoxLeft.Name = "textBoxLeft";
            this.textBoxLeft.Size = new System.Drawing.Size(64, 20);
            this.textBoxLeft.TabIndex = 5;
            this.textBoxLeft.Text = "";
            this.textBoxLeft.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxLeft_KeyDown);
            this.textBoxLeft.Leave += new System.EventHandler(this.textBoxLeft_Leave);
            // 
            // labelBottom
            // 
            this.labelBottom.Location = new System.Drawing.Point(160, 288);
            this.labelBottom.Name = "labelBottom";
            this.labelBottom.Size = new System.Drawing.Size(64, 16);
            this.labelBottom.TabIndex = 3;
            this.labelBottom.Text = "Bottom:";
            // 
            // labelTop
            // 
            this.labelTop.Location = new System.Drawing.Point(8, 288);
            this.labelTop.Name = "labelTop";
            this.labelTop.Size = new System.Drawing.Size(56, 16);
            this.labelTop.TabIndex = 2;
            this.labelTop.Text = "Top:";
            // 
            // labelRight
            // 
            this.labelRight.Location = new System.Drawing.Point(160, 248);
            this.labelRight.Name = "labelRight";
            this.labelRight.Size = new System.Drawing.Size(64, 16);
            this.labelRight.TabIndex = 1;
            this.labelRight.Text = "Right:";
            // 
            // labelLeft
            // 
            this.labelLeft.Location = new System.Drawing.Point(8, 248);
            this.labelLeft.Name = "labelLeft";
            this.labelLeft.Size = new System.Drawing.Size(64, 16);
            this.labelLeft.TabIndex = 0;
            this.labelLeft.Text = "Left:";
            // 
            // buttonFullImage
            // 
            this.buttonFullImage.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonFullImage.Location = new System.Drawing.Point(16, 328);
            this.buttonFullImage.Name = "buttonFullImage";
            this.buttonFullImage.Size = new System.Drawing.Size(272, 23);
            this.buttonFullImage.TabIndex = 10;
            this.buttonFullImage.Text = "button1";
            this.buttonFullImage.Click += new System.EventHandler(this.buttonFullImage_Click);
            // 
            // ROIContainer
            // 
            this.Controls.Add(this.panelBack);
            this.Name = "ROIContainer";
            this.Size = new System.Drawing.Size(328, 376);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.ROIContainer_Layout);
            this.panelBack.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Returns the four parameters in the order Bottom, Right, Top, Left, including null
        /// entries for any the setup lacks, so callers must skip nulls as the subscribe methods do.
        /// The list is new on each call but holds the same parameter objects as the fields.
        /// </summary>
        public ArrayList GetParameters()
        {
            ArrayList list = new ArrayList();

            list.Add(roiBottomParameter );
            list.Add(roiRightParameter);
            list.Add(roiTopParameter);
            list.Add(roiLeftParameter);

            return list;
        }


		/// <summary>
		/// Must run before any other member that uses the parameters or the manager. For each path,
		/// a missing parameter hides its text box and label and logs a warning, while a present one
		/// gets a ValueChanged handler and its current value as text. The dependency step runs last
		/// because it reads the four fields through GetParameters, and it may then override the
		/// visibility set here with the Show expression result.
		/// </summary>
		public void Init(SetupTree setup, ManagerBase manager) 
		{
			mManager = manager;
			// A null result from the lookup takes the hidden branch below; a non-null entry is
			// cast to IntegerParameter.
			roiLeftParameter = (IntegerParameter)setup.ContentDataObjects[roiLeftPathId];
			if(roiLeftParameter == null) {
				textBoxLeft.Visible = false;
				labelLeft.Visible = false;
				Debug.print(this, Debug.DebugLevel.WARNING, "Setup missing Left parameter");
			} else {
				roiLeftParameter.ValueChanged += new ParameterValueChangedHandler(roiLeftParameter_ValueChanged);
				textBoxLeft.Visible = true;
				labelLeft.Visible = true;
				textBoxLeft.Text = roiLeftParameter.ValueString;
			}

			roiRightParameter = (IntegerParameter)setup.ContentDataObjects[roiRightPathId];
			if(roiRightParameter == null) {
				textBoxRight.Visible = false;
				labelRight.Visible = false;
				Debug.print(this, Debug.DebugLevel.WARNING, "Setup missing roi Right Parameter");
			} else {
				roiRightParameter.ValueChanged += new ParameterValueChangedHandler(roiRightParameter_ValueChanged);
				textBoxRight.Visible = true;
				labelRight.Visible = true;
				textBoxRight.Text = roiRightParameter.ValueString;
			}
			
			roiTopParameter = (IntegerParameter)setup.ContentDataObjects[roiTopPathId];
			if(roiTopParameter == null) {
				textBoxTop.Visible = false;
				labelTop.Visible = false;
				Debug.print(this, Debug.DebugLevel.WARNING, "Setup missing top roi Parameter");
			} else {
				roiTopParameter.ValueChanged += new ParameterValueChangedHandler(roiTopParameter_ValueChanged);
				textBoxTop.Visible = true;
				labelTop.Visible = true;
				textBoxTop.Text = roiTopParameter.ValueString;
			}

			roiBottomParameter= (IntegerParameter)setup.ContentDataObjects[roiBottomPathId];
			if(roiBottomParameter == null) {
				textBoxBottom.Visible = false;
				labelBottom.Visible = false;
				Debug.print(this, Debug.DebugLevel.WARNING, "Setup missing bottom ROI parameter");
			} else {
				roiBottomParameter.ValueChanged += new ParameterValueChangedHandler(roiBottomParameter_ValueChanged);
				textBoxBottom.Visible = true;
				labelBottom.Visible = true;
				textBoxBottom.Text = roiBottomParameter.ValueString;
			}
			// Snapshots are received even when some ROI parameters are missing, so the picture
			// still updates.
			mManager.SnapshotArrived += new SetupToolBusinessLayer.SnapShotHandler(mManager_SnapshotArrived);

			SubscribeDependentParams();
		}
		/// <summary>
		/// For each present parameter, asks the manager which parameters its Show and State
		/// expressions read, gathering both into one collection, and subscribes to each. A change
		/// in any of them then reevaluates visibility and enabled state. A dependency read by
		/// several ROI parameters gets one handler for each ROI parameter that reads it.
		/// </summary>
		private void SubscribeDependentParams()
		{
			ArrayList paramArrayList = this.GetParameters();
			foreach (ContentParameter param in paramArrayList)
			{
                if (param != null)
                {
                    ContentParameterCollection paramsToSubscribe = new ContentParameterCollection();

                    mManager.ExpressionDependsOn(((ElementParameter)param).Show, param, paramsToSubscribe);
                    mManager.ExpressionDependsOn(((ElementParameter)param).State, param, paramsToSubscribe);

                    //Subscribe to all the params that may affect this param.
                    foreach (ContentParameter paramToSubscribe in paramsToSubscribe.ToArray())
                    {
                        if (paramToSubscribe != null)
                        {
                            paramToSubscribe.ValueChanged +=
                                new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
                        }
                    }
                }
			}

			//Force expression evaluation
			paramToSubscribe_ValueChanged(this, new ParameterValueChangedEventArgs(false));
		}

		/// <summary>
		/// Undoes Init by removing the four ValueChanged handlers, the snapshot handler and the
		/// dependency handlers. Removing with a new delegate works because delegate removal matches
		/// by target and method. The setup and manager arguments are not used; everything comes
		/// from the fields set by Init.
		/// </summary>
		public void UnInit(SetupTree setup, ManagerBase manager) 
		{
			if(roiLeftParameter != null) {
				roiLeftParameter.ValueChanged -= new ParameterValueChangedHandler(roiLeftParameter_ValueChanged);
			}

			if(roiRightParameter != null) {
				roiRightParameter.ValueChanged -= new ParameterValueChangedHandler(roiRightParameter_ValueChanged);
			}

			if(roiTopParameter != null) {
				roiTopParameter.ValueChanged -= new ParameterValueChangedHandler(roiTopParameter_ValueChanged);
			}

			if(roiBottomParameter != null) {
				roiBottomParameter.ValueChanged -= new ParameterValueChangedHandler(roiBottomParameter_ValueChanged);
			}

			// ROIDialog releases all four containers, also those that Init never gave a manager.
			if (mManager != null) {
				mManager.SnapshotArrived -= new SetupToolBusinessLayer.SnapShotHandler(mManager_SnapshotArrived);
			}

			UnSubscribeDependentParams();
		}
		/// <summary>
		/// Rebuilds the dependency collections the same way SubscribeDependentParams does and
		/// removes one handler per entry. The counts therefore match as long as the expressions
		/// still reference the same parameters.
		/// </summary>
		private void UnSubscribeDependentParams()
		{
			ArrayList paramArrayList = this.GetParameters();
			foreach (ContentParameter param in paramArrayList)
			{
                if (param != null)
                {
                    ContentParameterCollection paramsToSubscribe = new ContentParameterCollection();

                    mManager.ExpressionDependsOn(((ElementParameter)param).Show, param, paramsToSubscribe);
                    mManager.ExpressionDependsOn(((ElementParameter)param).State, param, paramsToSubscribe);

                    //Unsubscribe from all the params that may affect this param.
                    foreach (ContentParameter paramToSubscribe in paramsToSubscribe.ToArray())
                    {
                        if (paramToSubscribe != null)
                        {
                            paramToSubscribe.ValueChanged -= new ParameterValueChangedHandler(paramToSubscribe_ValueChanged);
                        }
                    }
                }
			}
		}

        /// <summary>
        /// A change made elsewhere overwrites the text box, discarding any unsent typing, and
        /// repaints so the rectangle follows the new value.
        /// </summary>
        private void roiLeftParameter_ValueChanged(Object sender, ParameterValueChangedEventArgs e) {
            textBoxLeft.Text = roiLeftParameter.ValueString;
			pictureBox.Refresh();
		}
		private void roiRightParameter_ValueChanged(Object sender, ParameterValueChangedEventArgs e) {
            textBoxRight.Text = roiRightParameter.ValueString;
			pictureBox.Refresh();
		}
		private void roiTopParameter_ValueChanged(Object sender, ParameterValueChangedEventArgs e) {
            textBoxTop.Text = roiTopParameter.ValueString;
			pictureBox.Refresh();
		}

		private void roiBottomParameter_ValueChanged(Object sender, ParameterValueChangedEventArgs e) {
            textBoxBottom.Text = roiBottomParameter.ValueString;
			pictureBox.Refresh();
		}

		/// <summary>
		/// Commits one text box to its parameter and ignores absent parameters. If the text is not
		/// an integer, or the parameter's setter throws, the box is reset to the parameter's
		/// current value, so it never keeps rejected text. Example: typing 12a into Left and
		/// pressing Enter restores the previous Left value.
		/// </summary>
		private void UpdateIntParameter(TextBox intTextBox,IntegerParameter parameter) {
			if(parameter == null) {
				return;
			}

			try {
                parameter.Value = Int32.Parse(intTextBox.Text);
			} catch (Exception) {
                intTextBox.Text = parameter.ValueString;
			}
			pictureBox.Refresh();
		}

		/// <summary>
		/// Enter commits at once, and Handled stops the control from processing that key further;
		/// every other key goes to the text box as usual.
		/// </summary>
		private void textBoxLeft_KeyDown(object sender, KeyEventArgs e) {
			if(e.KeyCode == Keys.Return) {
				UpdateIntParameter(textBoxLeft,roiLeftParameter);
				e.Handled = true;
			}	
		}
		/// <summary>
		/// Leaving the box commits too, so a value typed without Enter is not lost when focus
		/// moves.
		/// </summary>
		private void textBoxLeft_Leave(object sender, System.EventArgs e) {
			UpdateIntParameter(textBoxLeft,roiLeftParameter);
		}

		private void textBoxRight_KeyDown(object sender, KeyEventArgs e) {
			if(e.KeyCode == Keys.Return) {
				UpdateIntParameter(textBoxRight,roiRightParameter);
				e.Handled = true;
			}
		}
		private void textBoxRight_Leave(object sender, System.EventArgs e) {
			UpdateIntParameter(textBoxRight,roiRightParameter);
		}

		private void textBoxTop_KeyDown(object sender, KeyEventArgs e) {
			if(e.KeyCode == Keys.Return) {
				UpdateIntParameter(textBoxTop,roiTopParameter);
				e.Handled = true;
			}
		}
		private void textBoxTop_Leave(object sender, System.EventArgs e) {
			UpdateIntParameter(textBoxTop,roiTopParameter);
		}
		private void textBoxBottom_KeyDown(object sender, KeyEventArgs e) {
			if(e.KeyCode == Keys.Return) {
				UpdateIntParameter(textBoxBottom,roiBottomParameter);
				e.Handled = true;
			}
		}
		private void textBoxBottom_Leave(object sender, System.EventArgs e) {
			UpdateIntParameter(textBoxBottom,roiBottomParameter);
		}

		/// <summary>
		/// Cuts only from the focused text box when it has a non-empty selection; only one control
		/// has focus, so at most one cut happens. Does nothing while the container is hidden.
		/// </summary>
		public void Cut()
		{
			if(!this.Visible) {
				return;
			}

			if(textBoxBottom.SelectionLength > 0 && textBoxBottom.Focused) {
				textBoxBottom.Cut();
			}
			if(textBoxLeft.SelectionLength > 0 && textBoxLeft.Focused) {
				textBoxLeft.Cut();
			}
			if(textBoxRight.SelectionLength > 0 && textBoxRight.Focused) {
				textBoxRight.Cut();
			}
			if(textBoxTop.SelectionLength > 0 && textBoxTop.Focused) {
				textBoxTop.Cut();
			}
		}
		/// <summary>
		/// Follows the same focus and selection rules as Cut but leaves the text in place.
		/// </summary>
		public void Copy()
		{
			if(!this.Visible) {
				return;
			}

			if(textBoxBottom.SelectionLength > 0 && textBoxBottom.Focused){ 
				textBoxBottom.Copy();
			}
			if(textBoxLeft.SelectionLength > 0 && textBoxLeft.Focused){
				textBoxLeft.Copy();
			}
			if(textBoxRight.SelectionLength > 0 && textBoxRight.Focused){
				textBoxRight.Copy();
			}
			if(textBoxTop.SelectionLength > 0 && textBoxTop.Focused){
				textBoxTop.Copy();
			}
		}
		/// <summary>
		/// Pastes only when the clipboard holds text, into whichever box has focus. Unlike Cut and
		/// Copy it needs no selection: it replaces a selection if there is one and otherwise
		/// inserts at the caret.
		/// </summary>
		public void Paste()
		{
			if(!this.Visible) {
				return;
			}

			if(Clipboard.GetDataObject().GetDataPresent(DataFormats.Text)){
				if(textBoxBottom.Focused){
					textBoxBottom.Paste();
				}
				if(textBoxLeft.Focused){
					textBoxLeft.Paste();
				}
				if(textBoxRight.Focused){
					textBoxRight.Paste();
				}
				if(textBoxTop.Focused){
					textBoxTop.Paste();
				}
			}
		}

		/// <summary>
		/// On every layout pass, keeps the panel at the control's origin and sizes the control to
		/// the panel, 312 by 360 from the designer, so the container's size always follows the
		/// panel.
		/// </summary>
		private void ROIContainer_Layout(object sender, LayoutEventArgs e)
		{
			panelBack.Location = new Point(0,0);
			this.Size = panelBack.Size;
		}


		//Force a transmit of parameter values when the user makes one or more changes.
		public void  EnsureTransmitParams()
		{
			// Without Init there is no manager to send through, so nothing is parsed or written.
			if (mManager == null)
			{
				return;
			}

			//Attempt to assign new values to parameters and add all succeeded params to a change list.
			ContentParameterCollection paramsList = new ContentParameterCollection();

			// Automatic transmission stays off while the values are assigned and the batch is
			// sent. Only worker_Completed or worker_Failed turns it back on.
			mManager.AutoTransmitParameterChanges = false;

			// Each box is parsed and assigned independently, in the order Left, Right, Bottom,
			// Top. A box that fails reverts its text and is left out of the batch, while the
			// others are still sent.
			if(roiLeftParameter != null) {
				try {
					roiLeftParameter.Value = Int32.Parse(textBoxLeft.Text);
					paramsList.Add(roiLeftParameter);
				}catch(Exception){
					textBoxLeft.Text = roiLeftParameter.ValueString;
				}
			}

			if(roiRightParameter != null) {
				try {
					roiRightParameter.Value = Int32.Parse(textBoxRight.Text);
					paramsList.Add(roiRightParameter);
				}catch(Exception){
					textBoxRight.Text = roiRightParameter.ValueString;
				}
			}

			if(roiBottomParameter != null) {
				try {
					roiBottomParameter.Value = Int32.Parse(textBoxBottom.Text);
					paramsList.Add(roiBottomParameter);
				}catch(Exception){
                    textBoxBottom.Text = roiBottomParameter.ValueString;
				}
			}

			if(roiTopParameter != null) {
				try {
					roiTopParameter.Value = Int32.Parse(textBoxTop.Text);
					paramsList.Add(roiTopParameter);
				}catch(Exception){
					textBoxTop.Text = roiTopParameter.ValueString;
				}
			}

			// The worker receives only the parameters whose assignment succeeded, possibly none.
			// Its handlers are attached before StartWorker so an early completion is not missed.
			ManagerBase.ParameterValueUpdateWorkerM parameterValueUpdateWorker =
				mManager.GetParameterValueUpdateWorkerM(paramsList);
			parameterValueUpdateWorker.Completed += new EventHandler(worker_Completed);
			parameterValueUpdateWorker.Failed += new TaskMessageHandler(worker_Failed);
			parameterValueUpdateWorker.StartWorker();

			// Repaints so the rectangle shows any text reverted above.
			pictureBox.Refresh();
		}

		/// <summary>
		/// Restores automatic transmission after the batch. worker_Failed does the same after
		/// logging, so a failed send does not leave it off.
		/// </summary>
		private void worker_Completed(object sender, EventArgs e)
		{
			mManager.AutoTransmitParameterChanges = true;
		}
		private void worker_Failed(object sender, TaskMessageArgs e)
		{
			Debug.print(this, Debug.DebugLevel.INFO, e.Message);
			mManager.AutoTransmitParameterChanges = true;
		}

		/// <summary>
		/// Evaluates Show into Visible and State into Enabled for each present parameter's text box
		/// and label. It runs on any dependency change and once at the end of
		/// SubscribeDependentParams, and it ignores its sender and arguments. Missing parameters
		/// keep the hidden state set by Init.
		/// </summary>
		private void paramToSubscribe_ValueChanged(Object sender, ParameterValueChangedEventArgs e)
		{
			//Run evaluation of Show and State expressions.
			if (roiLeftParameter != null)
			{
				textBoxLeft.Visible = labelLeft.Visible = 
					mManager.EvaluateExpression(((ElementParameter)roiLeftParameter).Show, roiLeftParameter);
				textBoxLeft.Enabled = labelLeft.Enabled = 
					mManager.EvaluateExpression(((ElementParameter)roiLeftParameter).State, roiLeftParameter);
			}

			if (roiRightParameter != null)
			{
				textBoxRight.Visible = labelRight.Visible =
					mManager.EvaluateExpression(((ElementParameter)roiRightParameter).Show, roiRightParameter);
				textBoxRight.Enabled = labelRight.Enabled =
					mManager.EvaluateExpression(((ElementParameter)roiRightParameter).State, roiRightParameter);
			}

			if (roiTopParameter != null)
			{
                textBoxTop.Visible = labelTop.Visible =
                    mManager.EvaluateExpression(((ElementParameter)roiTopParameter).Show, roiTopParameter);
                textBoxTop.Enabled = labelTop.Enabled =
					mManager.EvaluateExpression(((ElementParameter)roiTopParameter).State, roiTopParameter);
			}

			if (roiBottomParameter != null)
			{
                textBoxBottom.Visible = labelBottom.Visible =
                    mManager.EvaluateExpression(((ElementParameter)roiBottomParameter).Show, roiBottomParameter);
                textBoxBottom.Enabled = labelBottom.Enabled =
					mManager.EvaluateExpression(((ElementParameter)roiBottomParameter).State, roiBottomParameter);
			}
		}

		/// <summary>
		/// Ignores events that carry no image. Builds a bitmap larger than the snapshot by a border
		/// sized so that, once StretchImage scales it to the picture box, the border is 20 pixels
		/// on each side, matching the drawing and mouse code. Example: a 640-wide snapshot in a
		/// 296-wide box gets 40*640/256 = 100 extra pixels and is drawn at x = 50; scaled from 740
		/// to 296, those 50 pixels become 20.
		/// </summary>
		private void mManager_SnapshotArrived(object sender, SetupToolBusinessLayer.SnapShotEventArgs e)
		{
            if (e == null || e.Snapshot == null || e.Snapshot.SnapshotImage == null)
            {
                return;
            }

            // The clone is used only for its size and is disposed after drawing; the original
            // snapshot image is the one drawn.
            Image img = (Image)e.Snapshot.SnapshotImage.Clone();

			Image img2 = new Bitmap(img.Width + 40*img.Width/(pictureBox.Width-40),img.Height + 40*img.Height/(pictureBox.Height-40));
			Graphics newGraphics = Graphics.FromImage(img2);
			newGraphics.DrawImage(e.Snapshot.SnapshotImage, 20*img.Width/(pictureBox.Width-40), 20*img.Height/(pictureBox.Height-40), 
				e.Snapshot.SnapshotImage.Width, e.Snapshot.SnapshotImage.Height);
			newGraphics.Dispose();
			img.Dispose();

			// The old image is disposed only after the new one is assigned, so the picture box
			// never holds a disposed image.
			Image oldImage = pictureBox.Image;
			pictureBox.Image = img2;
			if (oldImage != null) {
				oldImage.Dispose();
			}
		}
		/// <summary>
		/// Draws the ROI as a closed outline with a 6-by-6 handle at each corner. Values come from
		/// the text boxes, not the parameters, so unsent typing and drag positions show at once. A
		/// value v maps to pixels as v*(size-40)/Max + 20: with width 296 and Max 640, Left 320
		/// gives 320*256/640 + 20 = 148. A parse failure or a missing parameter skips drawing
		/// entirely.
		/// </summary>
		private void pictureBox_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			System.Drawing.Brush b = new SolidBrush(Color.DarkSeaGreen);
			System.Drawing.Pen pen = new Pen(b,1);
			
			int left, top, right, bottom;

			try
			{
				left = Int32.Parse(textBoxLeft.Text);
				top = Int32.Parse(textBoxTop.Text);
				right = Int32.Parse(textBoxRight.Text);
				bottom = Int32.Parse(textBoxBottom.Text);
			
				// Horizontal values all scale by the Left parameter's Max, and vertical ones by
				// the Top parameter's Max.
				left = left*(pictureBox.Width-40)/roiLeftParameter.Max + 20;
				top = top*(pictureBox.Height-40)/roiTopParameter.Max + 20;
				right = right*(pictureBox.Width-40)/roiLeftParameter.Max + 20;
				bottom = bottom*(pictureBox.Height-40)/roiTopParameter.Max + 20;
			}
			catch (Exception)
			{
				return;
			}
			Point[] points = new Point[5];

			points[0] = new Point(left,top);
			points[1] = new Point(left,bottom);
			points[2] = new Point(right,bottom);
			points[3] = new Point(right,top);
			// Repeating the first point closes the outline.
			points[4] = points[0];

			g.DrawLines(pen,points);

			g.FillRectangle(b,left-3,top-3,6,6);
			g.FillRectangle(b,left-3,bottom-3,6,6);
			g.FillRectangle(b,right-3,bottom-3,6,6);
			g.FillRectangle(b,right-3,top-3,6,6);
		}

		/// <summary>
		/// Drag state. mMouseDownX and mMouseDownY hold the press position in picture-box pixels.
		/// mMouseDownLeft through mMouseDownBottom hold the rectangle edges in pixels at that press
		/// and are used to move the whole rectangle.
		/// </summary>
		bool mMouseDown = false;
		int mMouseDownX = 0;
		int mMouseDownY = 0;
		int mMouseDownTop = 0;
		int mMouseDownLeft = 0;
		int mMouseDownRight = 0;
		int mMouseDownBottom = 0;
		/// <summary>
		/// Part pressed: 0 top-left, 1 bottom-left, 2 bottom-right and 3 top-right corner, 4 any
		/// edge (move), 5 nothing.
		/// </summary>
		int mClickedCorner = 5;

		/// <summary>
		/// Records the press and hit-tests it against the rectangle in pixels. A hit means strictly
		/// within 3 pixels of a corner, or within 3 pixels of an edge and between its ends. Corners
		/// are tested first, so they win where they overlap an edge. Example: with left 148 and top
		/// 112, a press at (150, 110) selects corner 0.
		/// </summary>
		private void pictureBox_MouseDown(object sender, MouseEventArgs e)
		{
			mMouseDown = true;
			mMouseDownX = e.X;
			mMouseDownY = e.Y;

			int left, top, right, bottom;
			try
			{
				left = Int32.Parse(textBoxLeft.Text);
				top = Int32.Parse(textBoxTop.Text);
				right = Int32.Parse(textBoxRight.Text);
				bottom = Int32.Parse(textBoxBottom.Text);
			
				left = left*(pictureBox.Width-40)/roiLeftParameter.Max + 20;
				top = top*(pictureBox.Height-40)/roiTopParameter.Max + 20;
				right = right*(pictureBox.Width-40)/roiLeftParameter.Max + 20;
				bottom = bottom*(pictureBox.Height-40)/roiTopParameter.Max + 20;
			}
			catch (Exception)
			{
				return;
			}
			mMouseDownLeft = left;
			mMouseDownTop = top;
			mMouseDownRight = right;
			mMouseDownBottom = bottom;

			if(left-3 < e.X && e.X < left+3 && top-3 < e.Y && e.Y < top+3)
			{
				mClickedCorner = 0;
			}
			else if(left-3 < e.X && e.X < left+3 && bottom-3 < e.Y && e.Y < bottom+3)
			{
				mClickedCorner = 1;
			}
			else if(right-3 < e.X && e.X < right+3 && bottom-3 < e.Y && e.Y < bottom+3)
			{
				mClickedCorner = 2;
			}
			else if(right-3 < e.X && e.X < right+3 && top-3 < e.Y && e.Y < top+3)
			{
				mClickedCorner = 3;
			}
			else if(left-3 < e.X && e.X < left+3 && top < e.Y && e.Y < bottom)
			{
				mClickedCorner = 4;
			}
			else if(bottom-3 < e.Y && e.Y < bottom+3 && left < e.X && e.X < right)
			{
				mClickedCorner = 4;
			}
			else if(right-3 < e.X && e.X < right+3 && top < e.Y && e.Y < bottom)
			{
				mClickedCorner = 4;
			}
			else if(top-3 < e.Y && e.Y < top+3 && left < e.X && e.X < right)
			{
				mClickedCorner = 4;
			}
			else
			{
				mClickedCorner = 5;
			}
		}

		/// <summary>
		/// With no button held, it only sets the cursor using the same hit test as MouseDown:
		/// diagonal sizing cursors on corners and the move cursor on edges. While dragging, it
		/// writes new values into the text boxes, clamps them and repaints; nothing reaches the
		/// parameters until MouseUp.
		/// </summary>
		private void pictureBox_MouseMove(object sender, MouseEventArgs e)
		{
			int left, top, right, bottom;
			
			try
			{
				left = Int32.Parse(textBoxLeft.Text);
				top = Int32.Parse(textBoxTop.Text);
				right = Int32.Parse(textBoxRight.Text);
				bottom = Int32.Parse(textBoxBottom.Text);
			
				left = left*(pictureBox.Width-40)/roiLeftParameter.Max + 20;
				top = top*(pictureBox.Height-40)/roiTopParameter.Max + 20;
				right = right*(pictureBox.Width-40)/roiLeftParameter.Max + 20;
				bottom = bottom*(pictureBox.Height-40)/roiTopParameter.Max + 20;
			}
			catch (Exception)
			{
				return;
			}
			
			if(!mMouseDown)
			{
				if(left-3 < e.X && e.X < left+3 && top-3 < e.Y && e.Y < top+3)
				{
					pictureBox.Cursor = Cursors.SizeNWSE;
				}
				else if(left-3 < e.X && e.X < left+3 && bottom-3 < e.Y && e.Y < bottom+3)
				{
					pictureBox.Cursor = Cursors.SizeNESW;
				}
				else if(right-3 < e.X && e.X < right+3 && bottom-3 < e.Y && e.Y < bottom+3)
				{
					pictureBox.Cursor = Cursors.SizeNWSE;
				}
				else if(right-3 < e.X && e.X < right+3 && top-3 < e.Y && e.Y < top+3)
				{
					pictureBox.Cursor = Cursors.SizeNESW;
				}
				else if(left-3 < e.X && e.X < left+3 && top < e.Y && e.Y < bottom)
				{
					pictureBox.Cursor = Cursors.SizeAll;
				}
				else if(bottom-3 < e.Y && e.Y < bottom+3 && left < e.X && e.X < right)
				{
					pictureBox.Cursor = Cursors.SizeAll;
				}
				else if(right-3 < e.X && e.X < right+3 && top < e.Y && e.Y < bottom)
				{
					pictureBox.Cursor = Cursors.SizeAll;
				}
				else if(top-3 < e.Y && e.Y < top+3 && left < e.X && e.X < right)
				{
					pictureBox.Cursor = Cursors.SizeAll;
				}
				else
				{
					pictureBox.Cursor = Cursors.Default;
				}
				return;
			}
			
			if(mClickedCorner == 0)
			{
				// Pixel to value is the inverse of the paint mapping: x = 148 in a 296-wide box
				// with Max 640 gives (148-20)*640/256 = 320. Positions in the margin give values
				// below zero, which the clamping below limits.
				textBoxLeft.Text = ((e.X-20)*roiLeftParameter.Max/(pictureBox.Width-40)).ToString();
				textBoxTop.Text =  ((e.Y-20)*roiTopParameter.Max/(pictureBox.Height-40)).ToString();
			}
			else if(mClickedCorner == 1)
			{
				textBoxLeft.Text = ((e.X-20)*roiLeftParameter.Max/(pictureBox.Width-40)).ToString();
				textBoxBottom.Text = ((e.Y-20)*roiTopParameter.Max/(pictureBox.Height-40)).ToString();
			}
			else if(mClickedCorner == 2)
			{
				textBoxRight.Text = ((e.X-20)*roiLeftParameter.Max/(pictureBox.Width-40)).ToString();
				textBoxBottom.Text =((e.Y-20)*roiTopParameter.Max/(pictureBox.Height-40)).ToString();
			}
			else if(mClickedCorner == 3)
			{
				textBoxRight.Text = ((e.X-20)*roiLeftParameter.Max/(pictureBox.Width-40)).ToString();
				textBoxTop.Text = ((e.Y-20)*roiTopParameter.Max/(pictureBox.Height-40)).ToString();
			}
			else if(mClickedCorner == 4)
			{
				// Shifts every edge by the mouse offset from the press, starting from the pixel
				// edges saved at MouseDown, so the rectangle keeps its pixel size until a clamp
				// stops an edge.
				textBoxLeft.Text =   ((mMouseDownLeft+e.X-mMouseDownX-20)  *roiLeftParameter.Max/(pictureBox.Width-40)).ToString();
				textBoxTop.Text =    ((mMouseDownTop+e.Y-mMouseDownY-20)   *roiTopParameter.Max/(pictureBox.Height-40)).ToString();
				textBoxRight.Text =  ((mMouseDownRight+e.X-mMouseDownX-20) *roiLeftParameter.Max/(pictureBox.Width-40)).ToString();
				textBoxBottom.Text = ((mMouseDownBottom+e.Y-mMouseDownY-20)*roiTopParameter.Max/(pictureBox.Height-40)).ToString();
			}

			try
			{
				// Keeps Left and Top within Min to Max-48 and Right and Bottom within Min+48 to
				// Max, so there is room for a 48-unit region. Each check parses again the text
				// just written.
				if(Int32.Parse(textBoxLeft.Text) < (roiLeftParameter.Min))
				{
					textBoxLeft.Text = roiLeftParameter.Min.ToString();
				}
				if(Int32.Parse(textBoxTop.Text) < (roiTopParameter.Min))
				{
					textBoxTop.Text = roiTopParameter.Min.ToString();
				}
				if(Int32.Parse(textBoxRight.Text) < (roiRightParameter.Min+48))
				{
					textBoxRight.Text = (roiRightParameter.Min+48).ToString();
				}
				if(Int32.Parse(textBoxBottom.Text) < (roiBottomParameter.Min+48))
				{
					textBoxBottom.Text = (roiBottomParameter.Min+48).ToString();
				}
				if(Int32.Parse(textBoxLeft.Text) > (roiLeftParameter.Max-48))
				{
					textBoxLeft.Text = (roiLeftParameter.Max-48).ToString();
				}
				if(Int32.Parse(textBoxTop.Text) > (roiTopParameter.Max-48))
				{
					textBoxTop.Text = (roiTopParameter.Max-48).ToString();
				}
				if(Int32.Parse(textBoxRight.Text) > roiRightParameter.Max)
				{
					textBoxRight.Text = roiRightParameter.Max.ToString();
				}
				if(Int32.Parse(textBoxBottom.Text) > roiBottomParameter.Max)
				{
					textBoxBottom.Text = roiBottomParameter.Max.ToString();
				}

				// Values after clamping, used below to keep at least 48 units between opposite
				// edges.
				int height_left = Int32.Parse(textBoxLeft.Text);
				int width_right = Int32.Parse(textBoxRight.Text);
				int width_bottom = Int32.Parse(textBoxBottom.Text);
				int height_top = Int32.Parse(textBoxTop.Text);

				// For a corner drag, only the dragged edges give way. With corner 2 and Left 100,
				// pulling Right to 120 sets it to 148. A move (4) is not checked here.
				if(mClickedCorner == 0)
				{
					if(width_right - height_left < 48)
					{
						textBoxLeft.Text = (width_right - 48).ToString();
					}
					if(width_bottom - height_top < 48)
					{
						textBoxTop.Text = (width_bottom - 48).ToString();
					}
				}
				else if(mClickedCorner == 1)
				{
					if(width_right - height_left < 48)
					{
						textBoxLeft.Text = (width_right - 48).ToString();
					}
					if(width_bottom - height_top < 48)
					{
						textBoxBottom.Text = (height_top + 48).ToString();
					}
				}
				else if(mClickedCorner == 2)
				{
					if(width_right - height_left < 48)
					{
						textBoxRight.Text = (height_left + 48).ToString();
					}
					if(width_bottom - height_top < 48)
					{
						textBoxBottom.Text = (height_top + 48).ToString();
					}
				}
				else if(mClickedCorner == 3)
				{
					if(width_right - height_left < 48)
					{
						textBoxRight.Text = (height_left + 48).ToString();
					}
					if(width_bottom - height_top < 48)
					{
						textBoxTop.Text = (width_bottom - 48).ToString();
					}
				}
			}
			catch (Exception)
			{
			}
			// Repaints with the current text values even when the block above threw.
			pictureBox.Refresh();
		}

		/// <summary>
		/// Ending any press, even one that hit nothing, sends all four text values as one batch.
		/// </summary>
		private void pictureBox_MouseUp(object sender, MouseEventArgs e)
		{
			mMouseDown = false;

			EnsureTransmitParams();
		}

		/// <summary>
		/// Sets the boxes to the full range, Min for Left and Top and Max for Right and Bottom,
		/// then sends them. A missing parameter leaves its box untouched.
		/// </summary>
		private void buttonFullImage_Click(object sender, EventArgs e)
		{
			if (roiLeftParameter != null) textBoxLeft.Text   = roiLeftParameter.Min.ToString();
			if (roiTopParameter != null) textBoxTop.Text    = roiTopParameter.Min.ToString();
			if (roiRightParameter != null) textBoxRight.Text  = roiRightParameter.Max.ToString();
			if (roiBottomParameter != null) textBoxBottom.Text = roiBottomParameter.Max.ToString();
			EnsureTransmitParams();
		}
	}
}
