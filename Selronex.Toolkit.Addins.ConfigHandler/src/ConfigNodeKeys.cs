/// <summary>
/// Names of nodes and attributes in configuration data. They run from equipment-level entries
/// (Equipment, EType, SetName, ParameterOffset) to item-level ones such as CfItem, Val, Desc, Min,
/// Max and Un. Every constant is private, so only code inside this class can use them. The first
/// four have the same values as those in EquipmentFileKeys and EquipmentXmlKeys, and kPumpSet
/// matches the PUMP-SET constants in the forms. Each copy is separate, so a change must be repeated
/// in each place to keep them equal.
/// </summary>
internal static class ConfigNodeKeys
{
    private const string kEquipment = "Equipment";
    private const string kEType = "EType";
    private const string kSetName = "SetName";
    private const string kParameterOffset = "ParameterOffset";
    private const string kPumpSet = "PUMP-SET";
    private const string kEqVariant = "EqVariant";
    private const string kEqConfiguration = "EqConfiguration";
    private const string kNode = "Node";
    private const string kModule = "Module";
    private const string kCfItem = "CfItem";
    private const string kCfEl = "CfEl";
    private const string kVal = "Val";
    private const string kDesc = "Desc";
    private const string kVMap = "vMap";
    private const string kOpt = "Opt";
    private const string kValCase = "ValCase";
    private const string kCat = "Cat";
    private const string kId = "ID";
    private const string kPNum = "PNum";
    private const string kCTp = "CTp";
    private const string kName = "Name";
    private const string kMin = "Min";
    private const string kMax = "Max";
    private const string kUn = "Un";
}
