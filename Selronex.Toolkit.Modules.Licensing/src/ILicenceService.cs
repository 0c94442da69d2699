namespace Selronex.Toolkit.Modules.Licensing
{
    /// <summary>
    /// Answers what the installed licence allows.
    /// </summary>
    public interface ILicenceService
    {
        bool HasAccess(AccessLevel level);
    }
}
