using System;
using System.Drawing;

namespace Cognex.GalnoRia.DataMan.UIBase
{
	/// <summary>
	/// The event types nested in the manager.
	/// </summary>
	public partial class ManagerBase
	{
		#region Nested event types
		/// <summary>
		/// Handles one live frame.
		/// </summary>
		public delegate void LiveStreamFrameHandler(LiveStreamFrameArgs e);

		/// <summary>
		/// Carries one live frame of the camera.
		/// </summary>
		public class LiveStreamFrameArgs : EventArgs
		{
			private Image mLiveStreamFrame;

			/// <summary>
			/// Creates the event arguments for the given frame (null allowed).
			/// </summary>
			public LiveStreamFrameArgs(Image liveStreamFrame)
			{
				mLiveStreamFrame = liveStreamFrame;
			}

			/// <summary>
			/// The frame; may be null.
			/// </summary>
			public Image LiveStreamFrame
			{
				get { return mLiveStreamFrame; }
			}
		}

		/// <summary>
		/// Handles the configuration-code bitmap.
		/// </summary>
		public delegate void vsBmpHandler(object sender, vsBmpEventArgs e);

		/// <summary>
		/// Carries the configuration-code bitmap of the reader.
		/// </summary>
		public class vsBmpEventArgs : EventArgs
		{
			private Bitmap mVsBmp;

			/// <summary>
			/// Creates the event arguments for the given bitmap.
			/// </summary>
			public vsBmpEventArgs(Bitmap vsBmp)
			{
				mVsBmp = vsBmp;
			}

			/// <summary>
			/// The configuration-code bitmap.
			/// </summary>
			public Bitmap vsBmp
			{
				get { return mVsBmp; }
			}
		}
		#endregion
	}
}
