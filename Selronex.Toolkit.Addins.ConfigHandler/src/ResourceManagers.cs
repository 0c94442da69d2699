#region Using Directives

using System.Resources;

#endregion Using Directives

/// <summary>
/// One ResourceManager per form area. These are static fields and stay null until they are
/// assigned.
/// </summary>
internal static class ResourceManagers
{
    private static ResourceManager s_mainResources;
    private static ResourceManager s_viewEditResources;
    private static ResourceManager s_newSetResources;
    private static ResourceManager s_compareResources;
    private static ResourceManager s_wizardResources;

    /// <summary>
    /// Gets the string of the add-in's resources with the given name.
    /// </summary>
    internal static string GetString(string name)
    {
        return Selronex.Toolkit.Addins.ConfigHandler.Strings.ResourceManager.GetString(name);
    }
}
