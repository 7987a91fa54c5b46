// Stand-in for PinkieControls.ButtonXP, a styled push button: here a plain Windows Forms Button that keeps its
// colour scheme settings and hint.
using System.Windows.Forms;

namespace PinkieControls
{
	/// <summary>
	/// A push button with a colour scheme.
	/// </summary>
	public class ButtonXP : Button
	{
		#region Nested types

		/// <summary>
		/// The colour schemes of the button.
		/// </summary>
		public enum Schemes
		{
			/// <summary>Blue.</summary>
			Blue
		}

		#endregion

		#region Fields

		private Schemes mScheme = Schemes.Blue;
		private bool mDefaultScheme;
		private string mHint = "";

		#endregion

		#region Constructor

		/// <summary>
		/// Creates the button; like its original it accepts a transparent BackColor.
		/// </summary>
		public ButtonXP()
		{
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
		}

		#endregion

		#region Properties

		/// <summary>
		/// The colour scheme (the button is drawn as a plain button here).
		/// </summary>
		public Schemes Scheme
		{
			get { return mScheme; }
			set { mScheme = value; }
		}

		/// <summary>
		/// Whether the button uses the scheme's default colours.
		/// </summary>
		public bool DefaultScheme
		{
			get { return mDefaultScheme; }
			set { mDefaultScheme = value; }
		}

		/// <summary>
		/// The button's hint text.
		/// </summary>
		public string Hint
		{
			get { return mHint; }
			set { mHint = value; }
		}

		#endregion
	}
}
