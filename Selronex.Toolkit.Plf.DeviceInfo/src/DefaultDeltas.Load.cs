using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using Selronex.Toolkit.Logging;

namespace Selronex.Toolkit.Plf.DeviceInfo
{
    public partial class DefaultDeltas
    {
        internal const string DefaultDeltasTag = "DEFAULT_DELTAS";

        private const string DeltaTag = "Delta";

        /// <summary>
        /// Reads the "Delta" nodes (Gen, PNum, Val) of the content file's section; none when it is absent.
        /// </summary>
        internal DefaultDeltas(XmlNode section, ILoggingService logger)
        {
            this.logger = logger;
            this.defaultDeltas = new Dictionary<string, DefaultDelta>();
            if (section != null)
            {
                foreach (XmlNode node in section.SelectNodes(DeltaTag))
                {
                    var delta = new DefaultDelta(node, logger);
                    this.defaultDeltas[Key(delta.Generation, delta.Parameter)] = delta;
                }
            }
        }

        /// <summary>
        /// Retrieves the default delta of a parameter in a generation
        /// </summary>
        /// <param name="generation">The configuration generation</param>
        /// <param name="parameter">The parameter ID</param>
        /// <returns>The default delta, or null if there is none</returns>
        public DefaultDelta this[int generation, int parameter]
        {
            get
            {
                DefaultDelta delta;
                return this.defaultDeltas.TryGetValue(Key(generation, parameter), out delta) ? delta : null;
            }
        }

        private static string Key(int generation, int parameter)
        {
            return generation.ToString(CultureInfo.InvariantCulture) + ":" + parameter.ToString(CultureInfo.InvariantCulture);
        }
    }

    public partial class DefaultDelta
    {
        private const string GenerationTag = "Gen";

        private const string ParameterTag = "PNum";

        private const string DeltaTag = "Val";

        internal DefaultDelta(XmlNode node, ILoggingService logger)
        {
            this.logger = logger;
            this.generation = RepositoryXml.Int(node, GenerationTag, null, -1);
            this.parameter = RepositoryXml.Int(node, ParameterTag, null, -1);
            this.delta = double.Parse(RepositoryXml.Text(node, DeltaTag, null), CultureInfo.InvariantCulture);
        }
    }
}
