/*
 * A dialog that shows live reader images while the code quality mode is switched to calibration,
 * and closes itself once a read with a successful code quality result arrives. The constructor
 * subscribes to the manager's read, snapshot and connection-lost events. It then saves the current
 * mode value, switches the mode to "Calibrate System" if that item exists, and turns code quality
 * on. Holding Ctrl+T starts a serial trigger and releasing T stops it. The dialog cancels if the
 * mode leaves calibration or the connection drops, and closing removes the read, snapshot and
 * mode-change handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.UIBase.Controls;
using Cognex.GalnoRia.DataMan.Business;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{	
	/// <summary>
	/// Dialog to show the picture during calibration. Closing the dialog leads
	/// to ending the calibration.
	/// </summary>
	public class CalibrationDialog : System.Windows.Forms.Form
	{
		private EnumerationParameter codeQualityModeParameter;
		private BooleanParameter codeQualityEnabledParameter;
		private int currentModeVal;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.Label labelText;
		private Viewer viewer;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private ManagerBase mManager;

		private string codeQualityModePathId = "/Code Quality Settings/Code Quality Mode"; 
		private string codeQualityEnabledPathId = "/Code Quality Settings/Enabled"; 
		/// <summary>
		/// Last trigger state sent to the reader; it changes only when a worker was actually
		/// started, so a call made while disconnected leaves it as it was.
		/// </summary>
		private bool currentTriggerState;

		/// <summary>
		/// CalibrationDialog constructor
		/// </summary>
		public CalibrationDialog (ManagerBase manager)
		{
			InitializeComponent();
		
			// Without a manager the form hides and returns before any subscription, leaving
			// mManager null; Closing and Trigger check for that.
			if (manager == null)
			{
				Hide();
				return;
			}
			mManager = manager;

			this.Text  = UIResources.GetString("CalibrationDialogName"); 
			this.buttonClose.Text  = UIResources.GetString("ProgressBarCancelButtonCancelText");  
			labelText.Text = UIResources.GetString("CalibrationDialogText");
			
			manager.CodeReadArrived += new SetupToolBusinessLayer.CodeHandler(manager_CodeReadArrived);

			viewer = new Viewer();
			viewer.PictureBox = new Cognex.GalnoRia.DataMan.UIBase.Controls.SvgOverlayPicutreBox();
			viewer.Image = null;					   
			viewer.BackColor = Color.Black;
			viewer.Location = new Point(24,24);
			viewer.Size = new Size(232,176);
			Controls.Add(viewer);

			manager.PresentationSvgArrived += new SetupToolBusinessLayer.SnapShotHandler(manager_PresentationSvgArrived);

			// Both parameters are looked up by path in the main setup tree; an entry of another
			// type makes the cast throw, while a missing entry is caught by the null check below.
			codeQualityModeParameter = (EnumerationParameter)((ParameterTree)manager.SetupContainer.MainSetup).ContentDataObjects[codeQualityModePathId];
			codeQualityEnabledParameter = (BooleanParameter)((ParameterTree)manager.SetupContainer.MainSetup).ContentDataObjects[codeQualityEnabledPathId];
			
			// When either parameter is missing the dialog hides but keeps its read and snapshot
			// subscriptions, so a good read can still close it.
			if ((codeQualityModeParameter == null) || (codeQualityEnabledParameter == null))
			{
				Hide();
			}
			else
			{
				// store current code quality mode
				currentModeVal = codeQualityModeParameter.Value;

				// activate the calibrate state
				if (codeQualityModeParameter.Items2Val.Contains("Calibrate System"))
				{
					// The mode is switched before ValueChanged is subscribed, so this change does
					// not reach the handler that cancels on any mode other than calibration.
					codeQualityModeParameter.Value = (int) codeQualityModeParameter.Items2Val["Calibrate System"];
				}
				Utils.Debug.print(this, Utils.DebugLevel.DebugUI, System.Environment.StackTrace);
				// observe changes
				codeQualityModeParameter.ValueChanged += new ParameterValueChangedHandler(this.codeQualityModeParameter_ValueChanged);
				// enable code quality validation
				codeQualityEnabledParameter.Value = true ;
			}

			manager.ConnectionLost += new EventHandler(this.manager_ConnectionLost);
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}


		private void InitializeComponent()
		{
			// create all controls
			this.buttonClose = new System.Windows.Forms.Button();
			this.labelText = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// buttonClose
			// 
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Location = new System.Drawing.Point(104, 296);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.TabIndex = 0;
			this.buttonClose.Text = "C";
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			this.buttonClose.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CalibrationDialog_KeyUp);
			this.buttonClose.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CalibrationDialog_KeyDown);
			// 
			// labelText
			// 
			this.labelText.Location = new System.Drawing.Point(24, 224);
			this.labelText.Name = "labelText";
			this.labelText.Size = new System.Drawing.Size(232, 64);
			this.labelText.TabIndex = 1;
			this.labelText.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// CalibrationDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(274, 335);
			this.Controls.Add(this.labelText);
			this.Controls.Add(this.buttonClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CalibrationDialog";
			this.ShowInTaskbar = false;
			this.Text = "DataMatrixDialog";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CalibrationDialog_KeyDown);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.CalibrationDialog_Closing);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CalibrationDialog_KeyUp);
			this.ResumeLayout(false);
		}

		private void panelBack_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{
		
		}

		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void manager_CodeReadArrived(object sender, SetupToolBusinessLayer.CodeReadEventArgs e)
		{
			// Only a Success code quality status ends the dialog with OK; any other status keeps
			// it waiting for the next read.
			DataManReadResult result = e.Result;
			// check the code quality of the result
			if (result.CodeQualityStatus != DataManResultAvailability.Success)
				return;
			
			DialogResult = DialogResult.OK;
			Close();
		}

		private void manager_PresentationSvgArrived(object sender, SetupToolBusinessLayer.SnapShotEventArgs e)
		{
			// Each snapshot replaces both the image and its SVG overlay; the as-cast relies on the
			// SvgOverlayPicutreBox assigned in the constructor.
			viewer.Image = e.Snapshot.SnapshotImage ;
			viewer.BackColor = Color.Black;
			(viewer.PictureBox as SvgOverlayPicutreBox).SvgOverlay = e.Snapshot.SvgData;
		}
		
		private void CalibrationDialog_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (mManager != null)
			{
				// Removing a newly created delegate works because delegate removal matches on
				// target and method, not on the instance.
				mManager.CodeReadArrived -= new SetupToolBusinessLayer.CodeHandler(manager_CodeReadArrived);
				mManager.PresentationSvgArrived -= new SetupToolBusinessLayer.SnapShotHandler(manager_PresentationSvgArrived);
				if (codeQualityModeParameter != null)
				{
					codeQualityModeParameter.ValueChanged -= new ParameterValueChangedHandler(this.codeQualityModeParameter_ValueChanged);
				}
			}
		}

		/// <summary>
		/// Attached to both the form and the close button, so Ctrl+T works while the button has
		/// focus.
		/// </summary>
		private void CalibrationDialog_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// check whether ctrl + T was pressed
            if (e.KeyCode.Equals(Keys.T) && e.Control)
			{
				Trigger(true);
				e.Handled = true;
			}
		}

		private void CalibrationDialog_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Only T is checked here, so releasing T stops the trigger even if Ctrl was released
			// first.
			if (e.KeyCode.Equals(Keys.T) && currentTriggerState)
				Trigger(false);
		}

		/// <summary>
		/// Returns early when the requested state equals the last one sent. For example, key repeat
		/// while Ctrl+T is held calls Trigger(true) again with currentTriggerState already true, so
		/// the worker starts only once.
		/// </summary>
		private void Trigger(bool on)
		{
			// check old state
			if (on == currentTriggerState)
				return;

			// calculate the new trigger state
			TriggerState newState = on ? TriggerState.On : TriggerState.Off;
			if ((mManager != null) && mManager.Connected)
			{
				// trigger using serial port
				mManager.GetSerialTriggerWorker(newState).StartWorker();
				currentTriggerState = on; 
			}
		}
		private void codeQualityModeParameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			// The mode is compared by its description text; a change by anything else to a
			// different mode cancels the dialog.
			if (codeQualityModeParameter.ValueDescription != "Calibrate System")
			{
				DialogResult = DialogResult.Cancel;
				Close();
			}
		}

		private void manager_ConnectionLost(object sender, EventArgs e)
		{
			// A lost connection ends calibration with Cancel, and closing runs the unsubscribe in
			// CalibrationDialog_Closing.
			DialogResult = DialogResult.Cancel;
			Close();
		}

	}
}
