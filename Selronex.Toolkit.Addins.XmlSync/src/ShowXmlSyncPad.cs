/*
 * Shows the XMLSyncPad through the generic PadShower base and adds no members of its own.
 */
using Selronex.Toolkit.Modules.Core;

namespace Selronex.Toolkit.Addins.XmlSync
{
	public class ShowXMLSyncPad : PadShower<XMLSyncPad>
	{
	}
}
