/*
 * Menu command whose Run creates a new OptionsForm and shows it as a modal dialog.
 */
using ICSharpCode.Core;

namespace Selronex.Toolkit.Addins.DataLogger.Engine
{
    public class ShowOptionsDialog : AbstractMenuCommand
    {
        public ShowOptionsDialog()
        {
        }

        public override void Run()
        {
            OptionsForm fm = new OptionsForm();        
            // ShowDialog blocks until the user closes the form.
            fm.ShowDialog();
        }
    }
}
