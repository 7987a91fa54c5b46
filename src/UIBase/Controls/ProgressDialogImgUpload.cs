namespace Cognex.GalnoRia.DataMan.UIBase.Controls
{
	/// <summary>
	/// Progress of an image transfer: the <see cref="ProgressDialog"/> without the file name.
	/// </summary>
	public class ProgressDialogImgUpload : ProgressDialog
	{
		#region Constructor
		/// <summary>
		/// Creates the dialog with the file-name label hidden.
		/// </summary>
		public ProgressDialogImgUpload()
		{
			LabelFilename.Visible = false;
		}
		#endregion
	}
}
