/*
 * Event arguments carrying one ValueSource, fixed at construction and exposed read-only.
 */
using System;

internal sealed class SourceChangedEventArgs : EventArgs
{
    private ValueSource m_Source;
    public ValueSource Source => m_Source;

    public SourceChangedEventArgs(ValueSource source)
    {
        m_Source = source;
    }
}
