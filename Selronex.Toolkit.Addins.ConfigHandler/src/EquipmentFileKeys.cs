/// <summary>
/// Private equipment key names, identical to those in EquipmentXmlKeys and ConfigNodeKeys.
/// </summary>
internal static class EquipmentFileKeys
{
    private const string kEquipment = "Equipment";
    private const string kEType = "EType";
    private const string kSetName = "SetName";
    private const string kParameterOffset = "ParameterOffset";
}
