/// <summary>
/// The same four private equipment key names as in EquipmentFileKeys, usable only within this
/// class.
/// </summary>
internal static class EquipmentXmlKeys
{
    private const string kEquipment = "Equipment";
    private const string kEType = "EType";
    private const string kSetName = "SetName";
    private const string kParameterOffset = "ParameterOffset";
}
