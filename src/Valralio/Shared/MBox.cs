using System.Windows.Forms;

namespace Valralio.Shared
{
    /// <summary>
    /// Message boxes shown to the user.
    /// </summary>
    public static class MBox
    {
        /// <summary>
        /// Shows an information message with an OK button.
        /// </summary>
        public static void InfoMessage(string title, string text)
        {
            MessageBox.Show(text, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
