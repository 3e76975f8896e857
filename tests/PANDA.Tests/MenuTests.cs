/*
 * Checks the About and Exit menu items through an answerer that records each message text. About
 * shows one message. Exit and closing the window both ask for confirmation, and a Cancel answer
 * leaves the form visible and not disposed.
 */
using System.Windows.Forms;
using Xunit;

namespace PANDA.Tests
{
    public class MenuTests
    {
        [Fact]
        public void AboutShowsAMessage()
        {
            using (PandaView view = new PandaView())
            using (MsgBoxAnswerer answerer = new MsgBoxAnswerer("OK"))
            {
                view.Show();
                TestUtil.GetField<ToolStripMenuItem>(view, "aboutToolStripMenuItem").PerformClick();
                Assert.Equal(new[] { "PANDA: quantification of proteomics data. https://sourceforge.net/projects/panda-tools/" }, answerer.Texts);
            }
        }

        [Fact]
        public void ExitAndClosingAskAndCancelKeepsTheWindow()
        {
            using (PandaView view = new PandaView())
            using (MsgBoxAnswerer answerer = new MsgBoxAnswerer("Cancel"))
            {
                view.Show();
                TestUtil.GetField<ToolStripMenuItem>(view, "exitToolStripMenuItem").PerformClick();
                // Close raises the same confirmation as the Exit item, and Cancel keeps the window
                // open, so two identical prompts are recorded.
                view.Close();
                Assert.Equal(new[] { "Are you sure you want to exit PANDA?", "Are you sure you want to exit PANDA?" }, answerer.Texts);
                Assert.False(view.IsDisposed);
                Assert.True(view.Visible);
            }
        }
    }
}
