/*
 * Shows a Windows Forms message box, using a default caption when the given one is empty, and
 * returns the clicked button.
 */
using System.Windows.Forms;

namespace VelsaLio
{
    internal static class kDialog
    {
        public static DialogResult MessageDlg(string aMessage, string aCaption, MessageBoxButtons aButtons = MessageBoxButtons.OK)
        {
            // Only an exact empty string is replaced; a null caption passes through unchanged.
            if (aCaption == "")
                aCaption = "Informatie";
            DialogResult Result = MessageBox.Show(aMessage, aCaption, aButtons);
            return Result;
        }
    }
}
