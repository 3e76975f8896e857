/*
 * A text box that filters key presses so the typed text stays parseable as a Double.
 */
using System;
using System.Windows.Forms;

namespace Panda_WindowsFormsControlLibrary
{
    /// <summary>
    /// 只能输入数字的文本框
    /// </summary>
    public class NumberTextBox : TextBox
    {
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)32)//空格
            {
                e.KeyChar = (char)0;
            }
            // A lone minus sign would fail Double.Parse, so it is let through only while the box
            // is empty.
            if (e.KeyChar == '-' && this.Text.Length == 0)//负号
            {
                base.OnKeyPress(e);
                return;
            }
            // Control keys such as backspace pass unchecked; a printable key is kept only if the
            // text plus that key still parses, otherwise it becomes a null character.
            if (e.KeyChar > 32)
            {
                try
                {
                    Double.Parse(this.Text + e.KeyChar.ToString());
                }
                catch
                {
                    e.KeyChar = (char)0;
                }
            }
            base.OnKeyPress(e);
        }
    }
}
