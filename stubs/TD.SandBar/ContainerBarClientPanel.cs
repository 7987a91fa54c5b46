// Stand-in for TD.SandBar.ContainerBarClientPanel: the panel inside a ContainerBar that holds its controls.
using System.Windows.Forms;

namespace TD.SandBar
{
	/// <summary>
	/// The client panel of a container bar. Its Text is shown in the bar's caption.
	/// </summary>
	public class ContainerBarClientPanel : Panel
	{
	}
}
