/*
 * A user control that keeps eight radio buttons in step with four boolean parameters, one per
 * direction, which it looks up in a SetupTree by path. Init must run first: it fetches the
 * parameters, subscribes to their ValueChanged events, hides the buttons whose directions are
 * absent, and then checks the button that matches the current values. Checking a button writes a
 * fixed on/off pattern to the parameters through SetParameters. A parameter changed elsewhere
 * re-runs SetRadioButtons. The static Updating flag stops the two directions from triggering each
 * other without end.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.Utils;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	/// <summary>
	/// Summary description for LightPipeRadioButtons.
	/// </summary>
	public class LightPipeRadioButtons : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Assigned by Init and left null when the setup has no object at the matching path; every
		/// later use checks for null first.
		/// </summary>
		private Cognex.GalnoRia.DataMan.DataObjects.Parameters.BooleanParameter northParameter, eastParameter, 
			southParameter, westParameter;
		/// <summary>
		/// Keys passed to setup.ContentDataObjects to find each direction's parameter.
		/// </summary>
		private string 
			northPathId = "/Camera/North", eastPathId = "/Camera/East", 
			southPathId = "/Camera/South", westPathId = "/Camera/West";
		private System.Windows.Forms.Panel panelBack;
		private System.Windows.Forms.RadioButton radioButtonNone;
		private System.Windows.Forms.Label labelLightPipe;
		private System.Windows.Forms.RadioButton radioButtonNorth;
		private System.Windows.Forms.RadioButton radioButtonEast;
		private System.Windows.Forms.RadioButton radioButtonSouth;
		private System.Windows.Forms.RadioButton radioButtonWest;
		private System.Windows.Forms.RadioButton radioButtonAll;
		private System.Windows.Forms.RadioButton radioButtonNorthSouth;
		private System.Windows.Forms.RadioButton radioButtonEastWest;
		private System.ComponentModel.Container components = null;

		private SetupTree setup;

		/// <summary>
		/// Backing field for Updating. Because it is static, it is shared by every instance of this
		/// control, not kept per control.
		/// </summary>
		private static bool mUpdating = false;

		#region Constructor and destructor
		public LightPipeRadioButtons() 
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Designer code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelBack = new System.Windows.Forms.Panel();
			this.radioButtonAll = new System.Windows.Forms.RadioButton();
			this.radioButtonNone = new System.Windows.Forms.RadioButton();
			this.radioButtonEastWest = new System.Windows.Forms.RadioButton();
			this.radioButtonNorthSouth = new System.Windows.Forms.RadioButton();
			this.radioButtonSouth = new System.Windows.Forms.RadioButton();
			this.radioButtonWest = new System.Windows.Forms.RadioButton();
			this.radioButtonEast = new System.Windows.Forms.RadioButton();
			this.radioButtonNorth = new System.Windows.Forms.RadioButton();
			this.labelLightPipe = new System.Windows.Forms.Label();
			this.panelBack.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelBack
			// 
			this.panelBack.Controls.Add(this.radioButtonAll);
			this.panelBack.Controls.Add(this.radioButtonNone);
			this.panelBack.Controls.Add(this.radioButtonEastWest);
			this.panelBack.Controls.Add(this.radioButtonNorthSouth);
			this.panelBack.Controls.Add(this.radioButtonSouth);
			this.panelBack.Controls.Add(this.radioButtonWest);
			this.panelBack.Controls.Add(this.radioButtonEast);
			this.panelBack.Controls.Add(this.radioButtonNorth);
			this.panelBack.Controls.Add(this.labelLightPipe);
			this.panelBack.Location = new System.Drawing.Point(0, 0);
			this.panelBack.Name = "panelBack";
			this.panelBack.Size = new System.Drawing.Size(336, 56);
			this.panelBack.TabIndex = 0;
			// 
			// radioButtonAll
			// 
			this.radioButtonAll.Location = new System.Drawing.Point(96, 32);
			this.radioButtonAll.Name = "radioButtonAll";
			this.radioButtonAll.Size = new System.Drawing.Size(56, 24);
			this.radioButtonAll.TabIndex = 28;
			this.radioButtonAll.Text = "All";
			this.radioButtonAll.CheckedChanged += new System.EventHandler(this.radioButtonAll_CheckedChanged);
			// 
			// radioButtonNone
			// 
			this.radioButtonNone.Location = new System.Drawing.Point(264, 32);
			this.radioButtonNone.Name = "radioButtonNone";
			this.radioButtonNone.Size = new System.Drawing.Size(56, 24);
			this.radioButtonNone.TabIndex = 27;
			this.radioButtonNone.Text = "None";
			this.radioButtonNone.CheckedChanged += new System.EventHandler(this.radioButtonNone_CheckedChanged);
			// 
			// radioButtonEastWest
			// 
			this.radioButtonEastWest.Location = new System.Drawing.Point(208, 32);
			this.radioButtonEastWest.Name = "radioButtonEastWest";
			this.radioButtonEastWest.Size = new System.Drawing.Size(56, 24);
			this.radioButtonEastWest.TabIndex = 26;
			this.radioButtonEastWest.Text = "E/W";
			this.radioButtonEastWest.CheckedChanged += new System.EventHandler(this.radioButtonEastWest_CheckedChanged);
			// 
			// radioButtonNorthSouth
			// 
			this.radioButtonNorthSouth.Location = new System.Drawing.Point(152, 32);
			this.radioButtonNorthSouth.Name = "radioButtonNorthSouth";
			this.radioButtonNorthSouth.Size = new System.Drawing.Size(48, 24);
			this.radioButtonNorthSouth.TabIndex = 25;
			this.radioButtonNorthSouth.Text = "N/S";
			this.radioButtonNorthSouth.CheckedChanged += new System.EventHandler(this.radioButtonNorthSouth_CheckedChanged);
			// 
			// radioButtonSouth
			// 
			this.radioButtonSouth.Location = new System.Drawing.Point(208, 8);
			this.radioButtonSouth.Name = "radioButtonSouth";
			this.radioButtonSouth.Size = new System.Drawing.Size(56, 24);
			this.radioButtonSouth.TabIndex = 24;
			this.radioButtonSouth.Text = "South";
			this.radioButtonSouth.CheckedChanged += new System.EventHandler(this.radioButtonSouth_CheckedChanged);
			// 
			// radioButtonWest
			// 
			this.radioButtonWest.Location = new System.Drawing.Point(264, 8);
			this.radioButtonWest.Name = "radioButtonWest";
			this.radioButtonWest.Size = new System.Drawing.Size(48, 24);
			this.radioButtonWest.TabIndex = 23;
			this.radioButtonWest.Text = "West";
			this.radioButtonWest.CheckedChanged += new System.EventHandler(this.radioButtonWest_CheckedChanged);
			// 
			// radioButtonEast
			// 
			this.radioButtonEast.Location = new System.Drawing.Point(152, 8);
			this.radioButtonEast.Name = "radioButtonEast";
			this.radioButtonEast.Size = new System.Drawing.Size(48, 24);
			this.radioButtonEast.TabIndex = 22;
			this.radioButtonEast.Text = "East";
			this.radioButtonEast.CheckedChanged += new System.EventHandler(this.radioButtonEast_CheckedChanged);
			// 
			// radioButtonNorth
			// 
			this.radioButtonNorth.Location = new System.Drawing.Point(96, 8);
			this.radioButtonNorth.Name = "radioButtonNorth";
			this.radioButtonNorth.Size = new System.Drawing.Size(56, 24);
			this.radioButtonNorth.TabIndex = 21;
			this.radioButtonNorth.Text = "North";
			this.radioButtonNorth.CheckedChanged += new System.EventHandler(this.radioButtonNorth_CheckedChanged);
			// 
			// labelLightPipe
			// 
			this.labelLightPipe.Location = new System.Drawing.Point(8, 16);
			this.labelLightPipe.Name = "labelLightPipe";
			this.labelLightPipe.Size = new System.Drawing.Size(80, 16);
			this.labelLightPipe.TabIndex = 20;
			this.labelLightPipe.Text = "Light Pipe:";
			// 
			// LightPipeRadioButtons
			// 
			this.Controls.Add(this.panelBack);
			this.Name = "LightPipeRadioButtons";
			this.Size = new System.Drawing.Size(336, 56);
			this.panelBack.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Public interface

		/// <summary>
		/// Must be called before the control does anything useful, since until then all four
		/// parameters are null and SetRadioButtons returns at once.
		/// </summary>
		public void Init(SetupTree setup)
		{
			this.setup = setup;
			// While this is set, Parameter_ValueChanged and SetParameters do nothing, so no button
			// is synced and no parameter is written until all four lookups are done.
			Updating = true;

			// If all of the parameters are missing, hide the entire group
			bool hideGroup = false;
			bool hasNorth, hasEast, hasSouth, hasWest;

			hasNorth = hasEast = hasSouth = hasWest = false;

			// A null result counts as a missing direction. A non-null object of another type would
			// make this cast throw.
			northParameter = (BooleanParameter) setup.ContentDataObjects[northPathId];

			if (northParameter == null)
			{
				hasNorth = false;
				Debug.print(this, 2, "Setup missing north quadrant darkfield parameter");
			}
			else
			{
				hasNorth = true;
				// hideGroup becomes true as soon as any one direction is found. The control is
				// hidden only if it stays false, that is, when none of the four exist.
				hideGroup = true;
				northParameter.ValueChanged += new Cognex.GalnoRia.DataMan.DataObjects.Parameters.ParameterValueChangedHandler(Parameter_ValueChanged);
			}

			southParameter = (BooleanParameter) setup.ContentDataObjects[southPathId];

			if (southParameter == null)
			{
				hasSouth = false;
				Debug.print(this, 2, "Setup missing south quadrant darkfield parameter");
			}
			else
			{
				hasSouth = true;
				hideGroup = true;
				southParameter.ValueChanged += new Cognex.GalnoRia.DataMan.DataObjects.Parameters.ParameterValueChangedHandler(Parameter_ValueChanged);
			}



			eastParameter = (BooleanParameter) setup.ContentDataObjects[eastPathId];

			if (eastParameter == null)
			{
				hasEast = false;
				Debug.print(this, 2, "Setup missing east quadrant darkfield parameter");

			}
			else
			{
				hasEast = true;
				hideGroup = true;
				eastParameter.ValueChanged += new Cognex.GalnoRia.DataMan.DataObjects.Parameters.ParameterValueChangedHandler(Parameter_ValueChanged);
			}


			westParameter = (BooleanParameter) setup.ContentDataObjects[westPathId];

			if (westParameter == null)
			{
				hasWest = false;
				Debug.print(this, 2, "Setup missing west quadrant darkfield parameter");
			}
			else
			{
				hasWest = true;
				hideGroup = true;
				westParameter.ValueChanged += new Cognex.GalnoRia.DataMan.DataObjects.Parameters.ParameterValueChangedHandler(Parameter_ValueChanged);
			}


			if (!hideGroup)
			{
				this.Visible = false;
			}

			// Hide radio buttons if not supported
			if (hasNorth && hasEast && hasSouth && hasWest)
			{
				// A combined button is shown only when all of its directions exist. For example,
				// with North and South present and East missing, N/S is visible while All and E/W
				// are hidden.
				radioButtonAll.Visible = true;
			}
			else
			{
				radioButtonAll.Visible = false;
			}

			if (hasNorth && hasSouth)
			{
				radioButtonNorthSouth.Visible = true;
			}
			else
			{
				radioButtonNorthSouth.Visible = false;
			}

			if (hasEast && hasWest)
			{
				radioButtonEastWest.Visible = true;
			}
			else
			{
				radioButtonEastWest.Visible = false;
			}

			if (hideGroup)
			{
				// None is offered whenever at least one direction exists.
				radioButtonNone.Visible = true;
			}
			else
			{
				radioButtonNone.Visible = false;
			}

			if (hasNorth)
			{
				radioButtonNorth.Visible = true;
			}
			else
			{
				radioButtonNorth.Visible = false;
			}

			if (hasEast)
			{
				radioButtonEast.Visible = true;
			}
			else
			{
				radioButtonEast.Visible = false;
			}

			if (hasSouth)
			{
				radioButtonSouth.Visible = true;
			}
			else
			{
				radioButtonSouth.Visible = false;
			}

			if (hasWest)
			{
				radioButtonWest.Visible = true;
			}
			else
			{
				radioButtonWest.Visible = false;
			}


	
			// Cleared before SetRadioButtons so the button it checks runs its handler. That
			// handler writes the same pattern back, e.g. North alone on gives SetParameters(true,
			// false, false, false).
			Updating = false;

	
			// If any of the four parameters is missing, this leaves every button as it was.
			SetRadioButtons();

		}

		#endregion
	
		#region Private interface

		// Class-wide static Flag to prevent infinite loop caused by parameters
		// changing radio buttons changing parameters
		private static bool Updating
		{
			get
			{
				return mUpdating;
			}
			set
			{
				mUpdating = value;
			}
		}

		/// <summary>
		/// Pattern arguments are in N, E, S, W order. Missing parameters are skipped, so partial
		/// setups still work.
		/// </summary>
		private void SetParameters(bool north, bool east, bool south, bool west)
		{
			// The whole call is ignored while Updating is already set, including when another
			// instance set it, since the flag is static.
			if (!Updating)
			{
				// Set during the writes so each write's ValueChanged does not re-sync the buttons
				// halfway through. Otherwise, after North is written but before East, the buttons
				// would be matched against a mixed state.
				Updating = true;

				if (northParameter != null) northParameter.Value = north;
				if (eastParameter != null) eastParameter.Value = east;
				if (southParameter != null) southParameter.Value = south;
				if (westParameter != null) westParameter.Value = west;

				Updating = false;
			}

		}

		/// <summary>
		/// Maps the four values to the one button whose pattern they match. It acts only when all
		/// four parameters exist.
		/// </summary>
		private void SetRadioButtons()
		{
			if (northParameter == null || southParameter == null ||
				eastParameter == null || westParameter == null)
			{
				return;
			}

			// The eight patterns tested here are mutually exclusive, so the order of the tests
			// does not change the result.
			if (northParameter.Value && southParameter.Value &&
				eastParameter.Value && westParameter.Value)
			{
				radioButtonAll.Checked = true;
				return;
			}

			if (!northParameter.Value && !southParameter.Value &&
				!eastParameter.Value && !westParameter.Value)
			{
				radioButtonNone.Checked = true;
				return;
			}

			if (northParameter.Value && !southParameter.Value &&
				!eastParameter.Value && !westParameter.Value)
			{
				radioButtonNorth.Checked = true;
				return;
			}

			if (!northParameter.Value && !southParameter.Value &&
				eastParameter.Value && !westParameter.Value)
			{
				radioButtonEast.Checked = true;
				return;
			}

			if (!northParameter.Value && southParameter.Value &&
				!eastParameter.Value && !westParameter.Value)
			{
				radioButtonSouth.Checked = true;
				return;
			}

			if (!northParameter.Value && !southParameter.Value &&
				!eastParameter.Value && westParameter.Value)
			{
				radioButtonWest.Checked = true;
				return;
			}

			if (northParameter.Value && southParameter.Value &&
				!eastParameter.Value && !westParameter.Value)
			{
				radioButtonNorthSouth.Checked = true;
				return;
			}

			if (!northParameter.Value && !southParameter.Value &&
				eastParameter.Value && westParameter.Value)

			{
				radioButtonEastWest.Checked = true;
				return;
			}

			// Leave every button unchecked for any other combination
			radioButtonAll.Checked = false;
			// Example: North and East on, South and West off matches no button, so all are
			// cleared. Clearing raises CheckedChanged, but the handlers act only on a button
			// becoming checked, so nothing is written.
			radioButtonNone.Checked = false;
			radioButtonNorth.Checked = false;
			radioButtonEast.Checked = false;
			radioButtonSouth.Checked = false;
			radioButtonWest.Checked = false;
			radioButtonNorthSouth.Checked = false;
			radioButtonEastWest.Checked = false;
		}

		/// <summary>
		/// The buttons share one panel, so checking one unchecks the previous one. Both raise
		/// CheckedChanged, and only the newly checked button writes its pattern.
		/// </summary>
		private void radioButtonNorth_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioButtonNorth.Checked)
			{
				SetParameters(true, false, false, false);
			}
		}

		private void radioButtonEast_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioButtonEast.Checked)
			{
				SetParameters(false, true, false, false);
			}
		}

		private void radioButtonSouth_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioButtonSouth.Checked)
			{
				SetParameters(false, false, true, false);
			}
		}

		private void radioButtonWest_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioButtonWest.Checked)
			{
				SetParameters(false, false, false, true);
			}
		}

		private void radioButtonAll_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioButtonAll.Checked)
			{
				SetParameters(true, true, true, true);
			}
		}

		private void radioButtonNorthSouth_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioButtonNorthSouth.Checked)
			{
				SetParameters(true, false, true, false);
			}
		}

		private void radioButtonEastWest_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioButtonEastWest.Checked)
			{
				SetParameters(false, true, false, true);
			}
		}

		private void radioButtonNone_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioButtonNone.Checked)
			{
				SetParameters(false, false, false, false);
			}
		}

		/// <summary>
		/// Reflects changes made outside this control. It is skipped while SetParameters is
		/// writing, so the control's own writes do not re-check buttons and loop back into the
		/// handlers.
		/// </summary>
		private void Parameter_ValueChanged(object sender, Cognex.GalnoRia.DataMan.DataObjects.Parameters.ParameterValueChangedEventArgs e)
		{
			if (!Updating)
			{
				SetRadioButtons();
			}
		}



		#endregion


	}
}
