using Selronex.Toolkit.Logging;

/// <summary>
/// Reads and writes configuration sets and groups as XML files built from the element and attribute
/// names below.
/// </summary>
internal static class ConfigSetFileHandler
{
    #region Constant

    private const string SHEBANG = "<?xml version=\"1.0\" encoding=\"UTF-8\" ?>";
    private const string ROOT = "PUMP-SET";
    /// <summary>
    /// Sets and groups differ only by file extension, so these two values must stay distinct.
    /// </summary>
    private const string SET_EXT = ".ConfigSet";
    private const string GROUP_EXT = ".ConfigGroup";
    private const string NODE_EQUIPMENT = "Equipment";
    private const string NODE_VARIANT = "EqVariant";
    private const string NODE_CONFIGURATION = "EqConfiguration";
    /// <summary>
    /// These names form the file schema; renaming one makes files written earlier unreadable.
    /// </summary>
    private const string NODE_NODE = "Node";
    private const string NODE_MODULE = "Module";
    private const string NODE_CITEM = "CfItem";
    private const string NODE_CELEMENT = "CfEl";
    private const string NODE_VALUE = "Val";
    private const string NODE_DESC = "Desc";
    private const string NODE_VALUE_MAP = "vMap";
    private const string NODE_OPTION = "Opt";
    private const string NODE_VALUE_CASE = "ValCase";
    private const string ATTR_ELEMENT_TYPE = "EType";
    private const string ATTR_SET_NAME = "SetName";
    private const string ATTR_OFFSET = "ParameterOffset";
    private const string ATTR_CATEGORY = "Cat";
    private const string ATTR_ID = "ID";
    private const string ATTR_PARAM_NUMBER = "PNum";
    private const string ATTR_CONFIG_TYPE = "CTp";
    private const string ATTR_NAME = "Name";
    private const string ATTR_MIN = "Min";
    private const string ATTR_MAX = "Max";
    private const string ATTR_UNIT = "Un";

    #endregion

    #region "Members"

    private static readonly ILoggingService _logging;

    #endregion

    #region "Properties"

    /// <summary>
    /// Read-only after type initialisation; callers cannot redirect the folders.
    /// </summary>
    public static string SetFolderPath { get; }

    public static string GroupFolderPath { get; }

    #endregion
}
