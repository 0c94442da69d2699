/// <summary>
/// Stages of a configuration transfer, from Idle through Complete, in ascending value order.
/// </summary>
internal enum ConfigPhase
{
    Idle = 0,
    Connecting = 1,
    Transferring = 2,
    Verifying = 3,
    Complete = 4
}
