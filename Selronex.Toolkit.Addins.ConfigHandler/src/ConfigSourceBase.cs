/*
 * Abstract base for configuration sources. It gives subclasses a revision counter and a logger,
 * and requires each subclass to expose a settable Index.
 */
#region Using Directives

using Selronex.Toolkit.Logging;

#endregion Using Directives

internal abstract class ConfigSourceBase
{
    #region Protected Members

    protected int revision;
    /// <summary>
    /// Readonly, so it can be assigned only in a constructor.
    /// </summary>
    protected readonly ILoggingService logger;

    #endregion Protected Members

    #region Private Members

    private int m_sourceId;

    #endregion Private Members

    #region Public Properties

    public abstract int Index { get; set; }

    #endregion Public Properties
}
