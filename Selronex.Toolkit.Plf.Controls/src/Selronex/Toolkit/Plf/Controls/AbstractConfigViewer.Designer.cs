using System.ComponentModel;
using System.Windows.Forms;
using Selronex.Toolkit.Plf.MessageParser;

namespace Selronex.Toolkit.Plf.Controls
{
    partial class AbstractConfigViewer
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The DataGridView the editor is displayed in.
        /// </summary>
        internal System.Windows.Forms.DataGridView configGrid;
    }
}
