using System.Globalization;
using System.Windows.Forms;

namespace Jalterex.Windows.Forms
{
    /// <summary>
    /// MessageBox.Show that reads and aligns its text right to left when the owner, or with no
    /// owner control the current UI culture, is right to left.
    /// </summary>
    public static class RtlAwareMessageBox
    {
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            MessageBoxOptions options = 0;
            if (IsRightToLeft(owner))
            {
                options = MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign;
            }
            return MessageBox.Show(owner, text, caption, buttons, icon, MessageBoxDefaultButton.Button1, options);
        }

        /// <summary>
        /// A Control's RightToLeft already resolves Inherit through its parents.
        /// </summary>
        private static bool IsRightToLeft(IWin32Window owner)
        {
            var control = owner as Control;
            if (control != null)
            {
                return control.RightToLeft == RightToLeft.Yes;
            }
            return CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft;
        }
    }
}
