/*
 * Code part of the document-files user control, whose grid, columns and binding source are
 * declared in its designer part.
 */
using System.Windows.Forms;

namespace Selronex.Toolkit.Addins.Feuu
{
	public partial class SoftwareFilesUI : UserControl
	{
		public SoftwareFilesUI()
		{
		}
	}
}
