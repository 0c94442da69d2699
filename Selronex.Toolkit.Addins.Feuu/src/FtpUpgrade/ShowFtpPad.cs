/*
 * Specialises the generic pad shower for FtpPad and adds no members of its own.
 */
using Selronex.Toolkit.Modules.Core;

namespace Selronex.Toolkit.Addins.Feuu.FtpUpgrade
{
    public class ShowFtpPad : PadShower<FtpPad>
    {
    }

}
