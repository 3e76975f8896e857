/*
 * Creates named tab pages that each host one fill-docked user control, and finds them again by
 * that name.
 */
using System.Windows.Forms;

namespace Utility
{
    public class TabControlManage
    {
        /// <summary>
        /// 新建一个名为name的标签页，把用户控件放进去，再加到tabControl中
        /// </summary>
        public static void addTabControl(string name, string text, TabControl tabControl, UserControl userControl)
        {
            TabPage tabPage = new TabPage(text);
            tabPage.Name = name;
            userControl.Dock = DockStyle.Fill;
            tabPage.Controls.Add(userControl);
            tabControl.TabPages.Add(tabPage);
        }

        public static TabPage getTabPage(string name, TabControl tabControl)
        {
            // The string indexer matches the Name set in addTabControl, not the tab's caption, and
            // returns null when no page has that name.
            return tabControl.TabPages[name];
        }
    }
}
