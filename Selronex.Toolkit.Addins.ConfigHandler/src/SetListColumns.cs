/*
 * A list view with name, value and detail columns and a column sorter. SelectedName has only a
 * getter, so only a constructor can assign it.
 */
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Modules.Licensing;
using System.ComponentModel;
using System.Windows.Forms;

internal partial class SetListColumns : UserControl
{
    #region [ ===== Class - Member Accessors, Gets, Sets ==== ]


    public string SelectedName
    {
        get;
    }

    #endregion


    #region [==== Member Variables ====]

    /// <summary>
    /// The sorter that orders the details list by the chosen column.
    /// </summary>
    private Selronex.Toolkit.Addins.ConfigHandler.ConfigHandlerListViewSorter sorter;

    private IContainer components;
    #endregion

    private ColumnHeader nameColumn;

    private ColumnHeader valueColumn;

    private ColumnHeader detailColumn;

    private ListView detailsListView;
}
