using Selronex.Toolkit.Logging;

namespace Selronex.Toolkit.Plf.DeviceInfo
{
   /// <summary>
    /// The default delta value for a parameter in a configuration generation
    /// </summary>
    public partial class DefaultDelta
    {
        #region Fields

        /// <summary>
        /// Generation and parameter together identify one delta.
        /// </summary>
        private int generation;

        private readonly ILoggingService logger;

        private int parameter;

        /// <summary>
        /// Stored as double so that every native type it stands for fits without loss.
        /// </summary>
        private double delta;
        #endregion

        /// <summary>
        /// The configuration generation
        /// </summary>
        public int Generation
        {
            get { return this.generation; }
        }

        /// <summary>
        /// The parameter ID
        /// </summary>
        public int Parameter
        {
            get { return this.parameter; }
        }

        /// <summary>
        /// The default delta value for this parameter in the configuration given by the generation property (must
        /// cast to the correct type as needed, which will be unsigned byte, signed byte, unsigned short, signed
        /// short or float)
        /// </summary>
        public double Delta
        {
            get { return this.delta; }
        }
    }
}
