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
}
