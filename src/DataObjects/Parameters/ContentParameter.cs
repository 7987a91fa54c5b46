using System;

namespace Cognex.GalnoRia.DataMan.DataObjects.Parameters
{
	/// <summary>
	/// A parameter with a value, found in its tree by its path.
	/// </summary>
	public abstract class ContentParameter : ElementParameter
	{
		#region Data Members

		private string mParameterPathIdentifier;
		private ParameterTree mTree;

		#endregion

		#region Constructor

		/// <summary>
		/// Creates a parameter with the given path.
		/// </summary>
		protected ContentParameter(string path)
		{
			mParameterPathIdentifier = path;
		}

		#endregion

		#region Events

		/// <summary>
		/// Raised at once, inside the setter, whenever the value changes.
		/// </summary>
		public event ParameterValueChangedHandler ValueChanged;

		/// <summary>
		/// Raises ValueChanged.
		/// </summary>
		protected void OnValueChanged(bool fromDevice)
		{
			ParameterValueChangedHandler handler = ValueChanged;
			if (handler != null)
			{
				handler(this, new ParameterValueChangedEventArgs(fromDevice));
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// The parameter's path, e.g. "/Decoder/QR".
		/// </summary>
		public string ParameterPathIdentifier
		{
			get { return mParameterPathIdentifier; }
		}

		/// <summary>
		/// The tree (setup or device info) the parameter belongs to.
		/// </summary>
		public ParameterTree Tree
		{
			get { return mTree; }
			internal set { mTree = value; }
		}

		/// <summary>
		/// The current value as protocol text.
		/// </summary>
		public abstract string ValueString { get; }

		#endregion

		#region Public Methods

		/// <summary>
		/// Sets the value from its protocol text. Invalid text throws ArgumentException; an unchanged
		/// value does nothing; otherwise the value is stored and ValueChanged is raised.
		/// </summary>
		public abstract void SetValueString(string text, bool fromDevice);

		#endregion
	}
}
