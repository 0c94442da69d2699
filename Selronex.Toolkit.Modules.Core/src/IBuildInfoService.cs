namespace Selronex.Toolkit
{
    /// <summary>
    /// Facts about the running build, handed to the pads that show them.
    /// </summary>
    public interface IBuildInfoService
    {
    }
}
