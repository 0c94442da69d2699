using System;

namespace Selronex.Toolkit.Plf.DeviceIdentifier
{
    /// <summary>
    /// Encapsulates a PollForConfiguration()
    /// event sent by a <see cref="DeviceIdentifier"/>
    /// </summary>
    public class PollConfigurationEventArgs : EventArgs
    {
        readonly int ActivityID;
        readonly int _ParameterId;
        public PollConfigurationEventArgs(int parameterId, int configurationType)
        {
            _ParameterId = parameterId;
            ActivityID = configurationType;
        }
        /// <summary>
        /// Gets the parameter ID
        /// </summary>
        public int ParameterId
        {
            get
            {
                return _ParameterId;
            }
        }
        /// <summary>
        /// Gets the configuration type
        /// </summary>
        public int ConfigurationType
        {
            get
            {
                return ActivityID;
            }
        }
    }
}
