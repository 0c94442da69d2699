/*
 * Binds the generic PadShower base to FEUUPad and adds no members of its own.
 */
using Selronex.Toolkit.Modules.Core;


namespace Selronex.Toolkit.Addins.Feuu
{
    public class ShowFEUUPad : PadShower<FEUUPad>
    {
    }
}
