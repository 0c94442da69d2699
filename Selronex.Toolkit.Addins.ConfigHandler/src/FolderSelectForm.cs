/*
 * Holds a form's resource service and exposes one radio-button choice: GrandCentralPath is
 * FORMAT_OPTION_2_1 when rdo_Co2 is checked, else FORMAT_OPTION_2_2.
 */
using Selronex.Toolkit.Addins.ConfigHandler;
using Selronex.Toolkit.Logging;
using ICSharpCode.Core;
using System.Windows.Forms;

internal partial class FolderSelectForm : Form
{
    #region "Members"
    private readonly IResourceService _resourceService;
    #endregion
    #region "Components"

    
    #endregion
    #region Properties


    public string GrandCentralPath => rdo_Co2.Checked ? Strings.FORMAT_OPTION_2_1 : Strings.FORMAT_OPTION_2_2;

    #endregion

}
