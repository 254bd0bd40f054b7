/*
 * Shows a titled message box owned by a 1×1 form that is set TopMost and kept off the taskbar,
 * returns the button pressed, then disposes that owner.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Mbox2Pst
{
    public static class TopMostMessageBox
    {
        public static DialogResult Show(string message, string title)
        {
            using (Form topmostForm = new Form())
            {
                topmostForm.Size = new Size(1, 1);
                topmostForm.StartPosition = FormStartPosition.Manual;
                topmostForm.ShowInTaskbar = false;
                topmostForm.TopMost = true;
                return MessageBox.Show(topmostForm, message, title);
            }
        }
    }
}
