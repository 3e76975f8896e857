/*
 * Writes an extra empty skin file into skins_all. Then checks that the Theme menu lists one item
 * per skin and follows the language switch, and that picking a skin points the engine at that file
 * under skins and keeps it active.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PANDA.Tests
{
    public class ThemeTests
    {
        [Fact]
        public void ThemeMenuListsSkinsIsLabelledAndSetsTheSkinFile()
        {
            string extraSkin = Path.Combine(Environment.CurrentDirectory, "skins_all", "Office.ssk");
            // The skins_all directory must already exist under the working directory, or
            // WriteAllText throws.
            File.WriteAllText(extraSkin, "");
            try
            {
                using (PandaView view = new PandaView())
                {
                    ToolStripMenuItem themeMenu = (ToolStripMenuItem)TestUtil.GetField<MenuStrip>(view, "pandaViewMenuStrip").Items[1];
                    Assert.Equal("Theme", themeMenu.Text);
                    // The texts are sorted before comparing, so the test does not depend on the
                    // order the items were added in.
                    Assert.Equal(new[] { "MSN", "Office" }, themeMenu.DropDownItems.Cast<ToolStripItem>().Select(item => item.Text).OrderBy(text => text));

                    TestUtil.GetField<ToolStripMenuItem>(view, "simpleChineseToolStripMenuItem").PerformClick();
                    Assert.Equal("主题", themeMenu.Text);
                    TestUtil.GetField<ToolStripMenuItem>(view, "englishToolStripMenuItem").PerformClick();
                    Assert.Equal("Theme", themeMenu.Text);

                    themeMenu.DropDownItems.Cast<ToolStripItem>().Single(item => item.Text == "Office").PerformClick();
                    Sunisoft.IrisSkin.SkinEngine skin = TestUtil.GetField<Sunisoft.IrisSkin.SkinEngine>(view, "skin");
                    Assert.Equal(Environment.CurrentDirectory + "\\skins\\Office.ssk", skin.SkinFile);
                    Assert.True(skin.Active);
                }
            }
            finally
            {
                // Deleting in finally removes the extra skin even when an assertion fails.
                File.Delete(extraSkin);
            }
        }
    }
}
