#region Using Directives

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
}
