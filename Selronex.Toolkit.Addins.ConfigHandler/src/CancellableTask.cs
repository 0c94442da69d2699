#region Using Directives

using System;
using System.Threading;
using System.Threading.Tasks;

#endregion Using Directives

/// <summary>
/// Pairs a task with the token source used to cancel it. CancellationTokenSource is IDisposable.
/// </summary>
internal class CancellableTask
{
    #region Private Members

    private Task m_task;
    private CancellationTokenSource m_cancellationTokenSource;

    #endregion Private Members

    /// <summary>
    /// Starts the work on a worker thread with a new token source.
    /// </summary>
    internal void Run(Action<CancellationToken> work)
    {
        m_cancellationTokenSource = new CancellationTokenSource();
        CancellationToken token = m_cancellationTokenSource.Token;
        m_task = Task.Run(() => work(token), token);
    }

    internal void Cancel()
    {
        m_cancellationTokenSource?.Cancel();
    }
}
