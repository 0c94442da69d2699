using System;

namespace Selronex.Toolkit.Plf.DeviceIdentifier
{
    /// <summary>
    /// Encapsulates a pollparameter()
    /// event sent by a <see cref="DeviceIdentifier"/>
    /// </summary>
    public class PollParameterEventArgs : EventArgs
    {
        readonly int ActivityID;
        public PollParameterEventArgs(int parameterId)
        {
            ActivityID = parameterId;
        }
        /// <summary>
        /// Gets the parameter ID
        /// </summary>
        public int ParameterID
        {
            get
            {
                return ActivityID;
            }
        }
    }
}
