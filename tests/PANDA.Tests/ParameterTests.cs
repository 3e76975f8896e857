/*
 * Checks the parameter tab's validation and reset. It covers key filtering in a numeric box,
 * messages raised when focus leaves a box holding an out-of-range value or a missing working path,
 * and the defaults the reset button restores.
 */
using System.Windows.Forms;
using Xunit;

namespace PANDA.Tests
{
    public class ParameterTests
    {
        [Fact]
        public void BadValuesAreRefusedOnLeavingAndResetRestoresDefaults()
        {
            string workPath = TestUtil.CreateTempDirectory();
            using (PandaView view = new PandaView())
            using (MsgBoxAnswerer answerer = new MsgBoxAnswerer("OK"))
            {
                view.Show();
                // Selects the parameter tab so its text boxes can actually take focus, which the
                // leave checks below depend on.
                TestUtil.GetField<TabControl>(view, "configTabControl").SelectedIndex = 1;
                SetParameterUserControl setParam = view.M_setParamControl;
                TextBox peakMin = TestUtil.GetField<TextBox>(setParam, "peakMinNumberTextBox");
                TextBox peptideFDR = TestUtil.GetField<TextBox>(setParam, "peptideFDRNumberTextBox");
                TextBox workingPath = TestUtil.GetField<TextBox>(setParam, "workingPathTextBox");

                KeyPressEventArgs letter = new KeyPressEventArgs('a');
                TestUtil.CallPrivate(peakMin, "OnKeyPress", letter);
                // A letter is swallowed: the handler sets KeyChar to the null character.
                Assert.Equal('\0', letter.KeyChar);

                peakMin.Focus();
                peakMin.Text = "5";
                peptideFDR.Focus();
                // A minimum of 5 is refused because it must be below 0, and focus returns to that
                // box.
                TestUtil.WaitUntil(() => answerer.Texts.Count == 1, 5000);
                Assert.Equal("The minimum must be a number less than 0.", answerer.Texts[0]);
                Assert.Same(peakMin, setParam.ActiveControl);

                peakMin.Text = "-3";
                peptideFDR.Focus();
                peptideFDR.Text = "1.5";
                // An FDR of 1.5 is outside the open range from 0 to 1.
                workingPath.Focus();
                TestUtil.WaitUntil(() => answerer.Texts.Count == 2, 5000);
                Assert.Equal("Peptide FDR must be a number greater than 0 and less than 1.", answerer.Texts[1]);

                peptideFDR.Text = "0.02";
                workingPath.Focus();
                DataObject drop = new DataObject(DataFormats.FileDrop, new string[] { workPath + "/missing" });
                TestUtil.CallPrivate(workingPath, "OnDragDrop", new DragEventArgs(drop, 0, 0, 0, DragDropEffects.Link, DragDropEffects.Link));
                // The dropped path is accepted as is even though it does not exist. The check only
                // runs when the box loses focus, and the earlier minimum of -3 is kept.
                Assert.Equal(workPath + "/missing", setParam.dataGetWorkingPath());
                peakMin.Focus();
                TestUtil.WaitUntil(() => answerer.Texts.Count == 3, 5000);
                Assert.Equal("The working path does not exist.", answerer.Texts[2]);
                Assert.Equal("-3", setParam.dataGetXICPeakToleranceMin());

                TestUtil.GetField<Button>(setParam, "resetButton").PerformClick();
                // Reset restores the six-decimal defaults and sets the working path to the
                // application's startup folder.
                Assert.Equal(new[] { "-10.000000", "0.010000", Application.StartupPath },
                    new[] { setParam.dataGetXICPeakToleranceMin(), setParam.dataGetPeptideFDR(), setParam.dataGetWorkingPath() });
            }
        }
    }
}
