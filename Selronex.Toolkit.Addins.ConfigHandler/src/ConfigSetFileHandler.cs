/*
 * Converts between XML set or group files and ConfigSetMulti objects. Read turns each Equipment
 * element under the root into a ConfigSetSingle, and each of its CfItem children into a
 * ConfigurationMessage, adding the set's offset to the stored parameter number. Write builds the
 * same shape and subtracts the offset again. The logger and both folder properties, which take the
 * same ConfigSetsFolder value, are fixed once by the static constructor.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Selronex.Toolkit.Addins.ConfigHandler;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.MessageParser;

internal static class ConfigSetFileHandler
{
    #region Constant

    private const string SHEBANG = "<?xml version=\"1.0\" encoding=\"UTF-8\" ?>";
    /// <summary>
    /// Name of the root that Write creates; Read does not check the root's name and only looks at
    /// its Equipment children.
    /// </summary>
    private const string ROOT = "PUMP-SET";
    /// <summary>
    /// A path with this extension, in any letter case, makes Read name every set after the file and
    /// ignore SetName attributes.
    /// </summary>
    private const string SET_EXT = ".ConfigSet";
    private const string GROUP_EXT = ".ConfigGroup";
    private const string NODE_EQUIPMENT = "Equipment";
    private const string NODE_VARIANT = "EqVariant";
    private const string NODE_CONFIGURATION = "EqConfiguration";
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

    public static string SetFolderPath { get; }

    public static string GroupFolderPath { get; }

    #endregion

    static ConfigSetFileHandler()
    {
        _logging = LoggingService.Instance;
        SetFolderPath = ConfigHandlerFileManager.ConfigSetsFolder;
        GroupFolderPath = ConfigHandlerFileManager.ConfigSetsFolder;
    }

    /// <summary>
    /// Reads a set or group file: one set per Equipment element; a set file's set is named by the
    /// file. The configurations' parameter ids take the given offset, else the set's own.
    /// </summary>
    public static ConfigSetMulti Read(string path, int? parameterOffset = null)
    {
        var result = new ConfigSetMulti();
        foreach (XElement equipment in XDocument.Load(path).Root.Elements(NODE_EQUIPMENT))
        {
            // Example: in Pumps.ConfigSet every set is named Pumps; in Pumps.ConfigGroup a set
            // takes its SetName attribute, or Pumps without one. A missing EType makes the int
            // cast throw. ParameterOffset is read, and so must exist, only when no offset is
            // passed in.
            var set = new ConfigSetSingle
            {
                SetName = (path.EndsWith(SET_EXT, System.StringComparison.OrdinalIgnoreCase) ? null : (string)equipment.Attribute(ATTR_SET_NAME)) ?? Path.GetFileNameWithoutExtension(path),
                DeviceType = (int)equipment.Attribute(ATTR_ELEMENT_TYPE),
                ParameterOffset = parameterOffset ?? (int)equipment.Attribute(ATTR_OFFSET),
            };
            foreach (XElement item in equipment.Elements(NODE_CITEM))
            {
                // Maps each CfEl's Name attribute to the text of its Val child, or null without
                // one. Two CfEl with the same Name, or one without a Name, make ToDictionary throw
                // and abort the whole Read.
                Dictionary<string, string> values = item.Elements(NODE_CELEMENT)
                    .ToDictionary(e => (string)e.Attribute(ATTR_NAME), e => (string)e.Element(NODE_VALUE));
                // Example: PNum 5 in a set with offset 100 gives id 105. The ID, Name and Un
                // attributes that Write emits are not read back.
                set.Configurations.Add(new ConfigurationMessage(set.DeviceType, (int)item.Attribute(ATTR_PARAM_NUMBER) + set.ParameterOffset, (int)item.Attribute(ATTR_CONFIG_TYPE), values, _logging));
            }
            result.Sets.Add(set);
        }
        return result;
    }

    /// <summary>
    /// Writes the sets to a file; its extension says whether it is one set or a group.
    /// </summary>
    public static void Write(string path, ConfigSetMulti sets)
    {
        var root = new XElement(ROOT, new XAttribute(ATTR_SET_NAME, Path.GetFileNameWithoutExtension(path)));
        foreach (ConfigSetSingle set in sets.Sets)
        {
            var equipment = new XElement(NODE_EQUIPMENT,
                new XAttribute(ATTR_ELEMENT_TYPE, set.DeviceType),
                new XAttribute(ATTR_SET_NAME, set.SetName ?? Path.GetFileNameWithoutExtension(path)),
                new XAttribute(ATTR_OFFSET, set.ParameterOffset));
            foreach (ConfigurationMessage config in set.Configurations)
            {
                // PNum is stored relative to the set, so id 105 with offset 100 is written as 5.
                // Values use the invariant culture, so 1.5 is written as 1.5 in any locale.
                equipment.Add(new XElement(NODE_CITEM,
                    new XAttribute(ATTR_ID, config.Item?.ID ?? string.Empty),
                    new XAttribute(ATTR_PARAM_NUMBER, config.ParameterIdWithOffset - set.ParameterOffset),
                    new XAttribute(ATTR_CONFIG_TYPE, config.ConfigurationId),
                    new XAttribute(ATTR_NAME, config.Item?.Name ?? string.Empty),
                    config.FieldsOrGivenValues.Select(f => new XElement(NODE_CELEMENT,
                        new XAttribute(ATTR_NAME, f.Name),
                        new XAttribute(ATTR_UNIT, f.Units ?? string.Empty),
                        new XElement(NODE_VALUE, System.Convert.ToString((object)f.Value, CultureInfo.InvariantCulture))))));
            }
            root.Add(equipment);
        }
        File.WriteAllText(path, SHEBANG + "\r\n" + root);
        // Logged only after the write succeeded; an I/O exception reaches the caller with nothing
        // logged.
        _logging?.InfoFormatted("Configuration set written: {0}", path);
    }
}
