using System;

namespace Cognex.GalnoRia.DataMan.UIBase.Controls
{
	/// <summary>
	/// How a <see cref="Viewer"/> sizes its image.
	/// </summary>
	public enum SizeMode
	{
		/// <summary>Scaled down to fit the viewer (keeping the aspect ratio); never enlarged.</summary>
		Fit,
		/// <summary>Actual size, centred in the viewer (clipped when larger).</summary>
		Center,
		/// <summary>Actual size, centred when smaller than the viewer, scrollable when larger.</summary>
		NormalAndCenter,
		/// <summary>Actual size from the top left corner, scrollable.</summary>
		DisplayFullImage,
		/// <summary>Scaled up or down to fit the viewer (keeping the aspect ratio).</summary>
		ExpandImageToFit
	}
}
