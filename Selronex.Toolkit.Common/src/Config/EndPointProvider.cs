namespace Selronex.Toolkit.Common.Config
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// A fixed list of end points; keys are matched ignoring case.
    /// </summary>
    public class EndPointProvider : IEndPointProvider
    {
        private readonly List<KeyValuePair<string, string>> endPoints;

        public EndPointProvider(IEnumerable<KeyValuePair<string, string>> endPoints)
        {
            this.endPoints = endPoints.ToList();
        }

        public IEnumerable<KeyValuePair<string, string>> EndPoints => this.endPoints;

        public string this[string key] =>
            this.endPoints.FirstOrDefault(e => string.Equals(e.Key, key, StringComparison.OrdinalIgnoreCase)).Value;
    }
}
