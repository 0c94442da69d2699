using System;

internal sealed class SourceChangedEventArgs : EventArgs
{
    private ValueSource m_Source;
    public ValueSource Source { get; }
}
