namespace Cognex.GalnoRia.DataMan.UI.Panes
{
	/// <summary>
	/// The code chosen in SymbologyChooser.
	/// </summary>
	public enum CodeType
	{
		/// <summary>Data Matrix (the spelling is the callers').</summary>
		DataMatrx,
		/// <summary>QR Code.</summary>
		QRCode,
		/// <summary>Code 128.</summary>
		Code128,
		/// <summary>UPC code.</summary>
		UPCCode
	}
}
