/*
 * Form laid out with a table panel that holds a TabPerCore control from Plf.Controls and a Close
 * button. It also keeps a logging service in a readonly field. The designer container holds its
 * components.
 */
#region Using Directives

using System.ComponentModel;
using System.Windows.Forms;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.Controls;
using Selronex.Toolkit.Plf.MessageParser;

#endregion Using Directives

namespace Selronex.Toolkit.Addins.ConfigHandler
{
    /// <summary>
    ///     Class used to handle the Recipe Handler form
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.DocumentationRules",
        "SA1623:PropertySummaryDocumentationMustMatchAccessors")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.DocumentationRules",
        "SA1649:FileHeaderFileNameDocumentationMustMatchTypeName")]
    public class RecipeHandlerForm : Form
    {
        #region Private Members

        /// <summary>
        /// Readonly, so it can be assigned only in a constructor.
        /// </summary>
        private readonly ILoggingService r_logging;

        #endregion Private Members

        #region Designer Members

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel;
        /// <summary>
        /// TabPerCore comes from Plf.Controls and is placed in the table layout.
        /// </summary>
        private TabPerCore tabPerCore;
        private Button buttonClose;

        #endregion Designer Members
    }
}
