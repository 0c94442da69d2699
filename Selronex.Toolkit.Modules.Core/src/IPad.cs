namespace Selronex.Toolkit.Modules.Core
{
    /// <summary>
    /// The content of a pad that the workbench shows. A pad may also have
    /// <c>RegisterResources()</c> and <c>StartUp()</c>; the workbench calls them where present.
    /// </summary>
    public interface IPad
    {
        PadPosition DefaultPadPosition { get; }

        string PadTitle { get; }

        bool ShowSizeButton { get; }

        bool ShowCloseButton { get; }

        bool SafeToClose { get; }

        int MinimisedHeight { get; }

        int MinimisedWidth { get; }
    }
}
