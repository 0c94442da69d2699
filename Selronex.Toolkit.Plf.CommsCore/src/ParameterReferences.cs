using System.Collections.Generic;

namespace Selronex.Toolkit.Plf.CommsCore
{
    /// <summary>
    /// A list of parameters of devices on comms cores.
    /// </summary>
    public class ParameterReferences : List<ParameterReference>
    {
    }
}
