/*
 * Applies one font to a control and, recursively, to every control nested inside it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Utility
{
    public class ControlManage
    {
        /// <summary>
        /// 设置控件及其所有子控件的字体
        /// </summary>
        public static void SetControlsFont(Control control, string fontFamilyName, float fontSize)
        {
            // Each control in the tree gets its own new Font object.
            control.Font = new Font(fontFamilyName, fontSize);
            foreach (Control child in control.Controls)
            {
                SetControlsFont(child, fontFamilyName, fontSize);
            }
        }
    }
}
