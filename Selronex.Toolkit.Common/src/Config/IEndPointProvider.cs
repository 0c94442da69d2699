namespace Selronex.Toolkit.Common.Config
{
    using System.Collections.Generic;

    /// <summary>
    /// The end points of one sync service: each address under its key.
    /// </summary>
    public interface IEndPointProvider
    {
        /// <summary>Gets the address under the key, or null.</summary>
        string this[string key] { get; }

        /// <summary>Gets the end points as key and address, in the order of the settings.</summary>
        IEnumerable<KeyValuePair<string, string>> EndPoints { get; }
    }
}
