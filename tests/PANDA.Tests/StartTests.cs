/*
 * Builds a PandaView and reads its private fields by reflection to check the three configuration
 * tabs and the controls they host, the Menu and Theme entries, and that the skin engine starts
 * active with the MSN skin.
 */
using System.Windows.Forms;
using Xunit;

namespace PANDA.Tests
{
    public class StartTests
    {
        [Fact]
        public void PandaViewOpensWithThreeTabsAndMenu()
        {
            using (PandaView view = new PandaView())
            {
                // GetField throws if this private field is renamed, so a rename fails the test
                // here rather than at an assertion.
                TabControl tabs = TestUtil.GetField<TabControl>(view, "configTabControl");
                Assert.Equal(new[] { "Load Data", "Set Parameters", "Running State" },
                    new[] { tabs.TabPages[0].Text, tabs.TabPages[1].Text, tabs.TabPages[2].Text });
                // Each page must host its user control as its first child, and it must be the same
                // instance the view exposes.
                Assert.Same(view.M_loadDataControl, tabs.TabPages["loadDataPage"].Controls[0]);
                Assert.Same(view.M_setParamControl, tabs.TabPages["setParamPage"].Controls[0]);
                Assert.Same(view.M_runningStateControl, tabs.TabPages["runningStatePage"].Controls[0]);

                ToolStripMenuItem menu = TestUtil.GetField<ToolStripMenuItem>(view, "menuToolStripMenuItem");
                Assert.Equal("Menu", menu.Text);
                Assert.Equal(new[] { "Language", "Help", "About", "Exit" },
                    new[] { menu.DropDownItems[0].Text, menu.DropDownItems[1].Text, menu.DropDownItems[2].Text, menu.DropDownItems[3].Text });

                Assert.Equal("Theme", TestUtil.GetField<MenuStrip>(view, "pandaViewMenuStrip").Items[1].Text);

                Sunisoft.IrisSkin.SkinEngine skin = TestUtil.GetField<Sunisoft.IrisSkin.SkinEngine>(view, "skin");
                // Only the tail of the path is checked, because the directory in front of skins
                // depends on where the test runs.
                Assert.EndsWith("\\skins\\MSN.ssk", skin.SkinFile);
                Assert.True(skin.Active);
            }
        }
    }
}
