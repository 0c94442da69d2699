/*
 * Dialog form with a display name, an integer current value and an OK button. A designer container
 * holds its components.
 */
#region Using Directives

using System.ComponentModel;
using System.Windows.Forms;

#endregion Using Directives

namespace Selronex.Toolkit.Addins.ConfigHandler
{
    public class ConfigHandlerCategoryValue : Form
    {
        #region Private Members

        private string m_DisplayName;
        /// <summary>
        /// An int field, so a new form starts with the value zero until it is set.
        /// </summary>
        private int m_CurrentValue;

        #endregion Private Members

        #region Designer Members

        private IContainer components;
        private Button buttonOk;

        #endregion Designer Members
    }
}
