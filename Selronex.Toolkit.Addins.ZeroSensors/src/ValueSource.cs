/*
 * Declares a value source's state: a status parameter reference, a scale-range configuration
 * reference, a correction factor, the current status value, stored zero success and failure
 * handlers, and two events.
 */
using System;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.CommsCore;

internal sealed class ValueSource
{
    private readonly ParameterReference m_StatusRef;
    private readonly ConfigurationReference m_ScaleRangeRef;
    private readonly ILoggingService m_Log;
    private float m_CorrectionFactor;
    private string m_Resource;
    private int m_StatusValue;
    private EventHandler<EventArgs> m_ZeroSuccessHandler;
    private EventHandler<EventArgs> m_ZeroFailedHandler;

    public event EventHandler<EventArgs> ValueUpdated;
    public event EventHandler<EventArgs> StateReset;
}
