/*
 * Thin wrappers over MessageBox.Show. When topMost is set, the box gets a temporary TopMost form
 * as owner so it opens above other windows, and that form is disposed once the box closes.
 */
using System.Windows.Forms;

namespace RegServerControl
{
    /// <summary>
    /// 消息框
    /// </summary>
    public static class ShowMsgbox
    {
        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text);
        }

        /// <summary>
        /// 显示消息框，topMost为真时置于最前
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, bool topMost)
        {
            if (!topMost) return MessageBox.Show(text, caption, buttons, icon);
            using (Form owner = new Form() { TopMost = true })
            {
                return MessageBox.Show(owner, text, caption, buttons, icon);
            }
        }
    }
}
