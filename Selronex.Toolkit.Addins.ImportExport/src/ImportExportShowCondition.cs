using Selronex.Toolkit.Modules.Licensing;

namespace Selronex.Toolkit.Addins.ImportExport
{
    /// <summary>
    /// Condition checks for import export  - only displays if license is correct
    /// </summary>
    public class ImportExportShowCondition : AccessLevelConditionEvaluator
    {
        /// <summary>
        /// Determine required level
        /// </summary>
        protected override AccessLevel RequiredLevel
        {
            get { return AccessLevel.Professional; }
        }
    }
}
