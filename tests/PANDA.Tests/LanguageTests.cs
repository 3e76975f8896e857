/*
 * Checks that the language menu relabels the main window's tabs and menus and controls on all
 * three user controls, and switches the form font. It then checks that choosing English puts the
 * English text and font back.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace PANDA.Tests
{
    public class LanguageTests
    {
        [Fact]
        public void MenuLanguageRelabelsTabsMenuAndControls()
        {
            using (PandaView view = new PandaView())
            {
                TabControl tabs = TestUtil.GetField<TabControl>(view, "configTabControl");
                // The English item is clicked in finally, so the view returns to English even when
                // an assertion fails.
                try
                {
                    TestUtil.GetField<ToolStripMenuItem>(view, "simpleChineseToolStripMenuItem").PerformClick();
                    Assert.Equal(new[] { "加载数据", "设置参数", "运行状态" },
                        new[] { tabs.TabPages[0].Text, tabs.TabPages[1].Text, tabs.TabPages[2].Text });
                    Assert.Equal("菜单", TestUtil.GetField<ToolStripMenuItem>(view, "menuToolStripMenuItem").Text);
                    Assert.Equal("语言", TestUtil.GetField<ToolStripMenuItem>(view, "languageToolStripMenuItem").Text);
                    Assert.Equal("设置", TestUtil.GetField<Button>(view.M_loadDataControl, "setButton").Text);
                    Assert.Equal("样本ID", TestUtil.GetField<DataGridView>(view.M_loadDataControl, "configDataGridView").Columns["SampleID"].HeaderText);
                    Assert.Equal("工作目录", TestUtil.GetField<Button>(view.M_setParamControl, "workingPathButton").Text);
                    Assert.Equal("运行", TestUtil.GetField<Button>(view.M_runningStateControl, "runButton").Text);
                    // Only the name and size are compared, so the font's style and other
                    // properties don't affect the result.
                    Font chineseFont = new Font("宋体", 9F);
                    Assert.Equal(chineseFont.Name, view.Font.Name);
                    Assert.Equal(chineseFont.Size, view.Font.Size);
                    // The parameter control is checked too, which shows that the new font reaches
                    // the child user controls.
                    Assert.Equal(chineseFont.Name, view.M_setParamControl.Font.Name);
                }
                finally
                {
                    TestUtil.GetField<ToolStripMenuItem>(view, "englishToolStripMenuItem").PerformClick();
                }
                Assert.Equal("Load Data", tabs.TabPages[0].Text);
                Assert.Equal("Run", TestUtil.GetField<Button>(view.M_runningStateControl, "runButton").Text);
                // After switching back only the font name is compared.
                Assert.Equal(new Font("Microsoft Sans Serif", 9F).Name, view.Font.Name);
            }
        }
    }
}
