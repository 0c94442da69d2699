// Stand-in for SharpDevelop's ICSharpCode.Core message service (the library is not served): message boxes.
namespace ICSharpCode.Core
{
    using System.Windows.Forms;

    public interface IMessageService
    {
        bool AskQuestion(string question, string caption);

        void ShowMessage(string message, string caption);
    }

    public class MessageService : IMessageService
    {
        public bool AskQuestion(string question, string caption)
        {
            return MessageBox.Show(question, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        public void ShowMessage(string message, string caption)
        {
            MessageBox.Show(message, caption);
        }
    }
}
