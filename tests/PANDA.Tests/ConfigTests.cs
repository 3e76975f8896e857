/*
 * Checks that loading a config file, by dropping it or by typing its path, fills all three tabs of
 * PandaView and sets the switches a run passes on. WriteConfig builds each file as tab-separated
 * key and value lines, then a marker line and one tab-separated line per experiment, which is the
 * same layout PANDAcmd reads after its marker. The first test reads every value back through the
 * user controls' getters and checks which controls are locked. The second test rewrites the file
 * and checks the process switches and the working path check.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PANDA.Tests
{
    public class ConfigTests
    {
        /// <summary>
        /// Writes a config with two samples, one fraction and one replicate, and returns its path.
        /// Only labelMethod and maxFSetThread vary, so a test can flip the label mode and the
        /// thread mode. Working_path is workPath itself, so it exists until a test edits that line.
        /// </summary>
        private static string WriteConfig(string workPath, string labelMethod, string maxFSetThread)
        {
            string configPath = Path.Combine(workPath, "test.config");
            File.WriteAllText(configPath,
                "Sample_num\t2\nFraction_num\t1\nReplicate_num\t1\nMaxFSetThread\t" + maxFSetThread + "\nMaxFractionThread\t2\n" +
                "CrossQuantMaxThread\t2\nCachedSize\t2\nisDoCrossQuant\t0\nPeptide_FDR\t0.050000\nPeak_ppm_min\t-8.000000\n" +
                "Peak_ppm_max\t8.000000\nSN_cutoff\t3.000000\nGoodness_Fit\t0.700000\nRT_min\t-4.000000\nRT_max\t4.000000\n" +
                "RT_gap\t0.300000\nInput_File_Type\tPepDistiller\nLabel_Method\t" + labelMethod + "\nWorking_path\t" + workPath + "\n" +
                "---Experiment ID---\nS1_F1_R1\t/data/a.raw\t/data/a.PepList\nS2_F1_R1\t/data/b.raw\t/data/b.PepList\n");
            return configPath;
        }

        [Fact]
        public void DroppedConfigFillsEveryTabAndLocksEditing()
        {
            string workPath = TestUtil.CreateTempDirectory();
            string configPath = WriteConfig(workPath, "LabelFree", "1");
            using (PandaView view = new PandaView())
            {
                view.Show();
                LoadDataUserControl2 loadData = view.M_loadDataControl;
                TestUtil.GetField<RadioButton>(loadData, "loadConfigFileRadioButton").Checked = true;
                TextBox configFilePathTextBox = TestUtil.GetField<TextBox>(loadData, "configFilePathTextBox");
                DataObject drop = new DataObject(DataFormats.FileDrop, new string[] { configPath });
                // Calls the protected OnDragDrop through reflection with a FileDrop object holding
                // one path, which raises the same DragDrop event a real drop would, with no mouse
                // input.
                TestUtil.CallPrivate(configFilePathTextBox, "OnDragDrop", new DragEventArgs(drop, 0, 0, 0, DragDropEffects.Link, DragDropEffects.Link));

                Assert.Equal(configPath, loadData.DataGetConfigFilePath());
                Assert.Equal("2", loadData.dataGetSampleNumber());
                Assert.Equal(new[] { "S1_F1_R1", "S2_F1_R1" }, loadData.dataGetExpIdList());
                Assert.Equal(new[] { "/data/a.raw", "/data/b.raw" }, loadData.dataGetRawFilesList());
                Assert.Equal(new[] { "/data/a.PepList", "/data/b.PepList" }, loadData.dataGetPeptideFilesList());
                SetParameterUserControl setParam = view.M_setParamControl;
                // The ten expected strings are copied from the file's lines, six-decimal
                // formatting included, so the values stay as the file's text and are not reparsed.
                // isDoCrossQuant 0 and the working path end the list.
                Assert.Equal(new[] { "0.050000", "-8.000000", "8.000000", "3.000000", "0.700000", "-4.000000", "4.000000", "0.300000", "0", workPath },
                    new[] { setParam.dataGetPeptideFDR(), setParam.dataGetXICPeakToleranceMin(), setParam.dataGetXICPeakToleranceMax(),
                        setParam.dataGetXICPeakToleranceSN_Cutoff(), setParam.dataGetXICPeakToleranceGoodnessFit(), setParam.dataGetXIC_RT_TruncationMin(),
                        setParam.dataGetXIC_RT_TruncationMax(), setParam.dataGetXIC_RT_TruncationGap(), setParam.dataGetIsDoCrossQuant(), setParam.dataGetWorkingPath() });
                RunningStateUserControl runningState = view.M_runningStateControl;
                // MaxFSetThread 1 and the three values of 2 from the file land in the
                // running-state getters in this order.
                Assert.Equal(new[] { "1", "2", "2", "2" }, new[] { runningState.dataGetMaxFractionSetThread(), runningState.dataGetMaxFractionThread(),
                    runningState.dataGetCrossSearchMaxThread(), runningState.dataGetCachedFileNumber() });

                // After a load only the path box stays enabled, while the design, file and
                // parameter controls on all three tabs are disabled.
                Assert.True(configFilePathTextBox.Enabled);
                Assert.False(TestUtil.GetField<Button>(loadData, "setButton").Enabled);
                Assert.False(TestUtil.GetField<Button>(loadData, "addRawFilesButton").Enabled);
                Assert.False(TestUtil.GetField<RadioButton>(loadData, "labeledRadioButton").Enabled);
                Assert.False(TestUtil.GetField<TextBox>(setParam, "peakMinNumberTextBox").Enabled);
                Assert.False(TestUtil.GetField<Button>(setParam, "workingPathButton").Enabled);
                Assert.False(TestUtil.GetField<ComboBox>(runningState, "maxFractionThreadComboBox").Enabled);
            }
        }

        [Fact]
        public void LoadedConfigGivesProcessParamsAndNeedsItsWorkingPath()
        {
            string workPath = TestUtil.CreateTempDirectory();
            using (PandaView view = new PandaView())
            using (MsgBoxAnswerer answerer = new MsgBoxAnswerer("OK"))
            {
                TestUtil.GetField<RadioButton>(view.M_loadDataControl, "loadConfigFileRadioButton").Checked = true;
                TextBox configFilePathTextBox = TestUtil.GetField<TextBox>(view.M_loadDataControl, "configFilePathTextBox");

                // Assigning Text with no drop is enough to load the config. LabelFree with
                // MaxFSetThread 1 maps to -f and -s.
                configFilePathTextBox.Text = WriteConfig(workPath, "LabelFree", "1");
                Assert.Equal(new[] { "-f", "-s" }, new[] { view.getIsLabelFreeProcessParam(), view.getIsParallelProcessParam() });
                Assert.Equal(configFilePathTextBox.Text, view.GetConfigFilePath());

                // A labeled method with MaxFSetThread 2 gives -l and -p. PANDAcmd prints these as
                // labeled and parallel, because any second or third argument other than -f or -s
                // counts that way.
                configFilePathTextBox.Text = WriteConfig(workPath, "SILAC-K6R10", "2");
                Assert.Equal(new[] { "-l", "-p" }, new[] { view.getIsLabelFreeProcessParam(), view.getIsParallelProcessParam() });

                // Points Working_path at a subfolder that was never created. GetConfigFilePath
                // then returns null, and exactly one message is recorded.
                File.WriteAllText(configFilePathTextBox.Text, File.ReadAllText(configFilePathTextBox.Text).Replace(workPath, workPath + "/missing"));
                Assert.Null(view.GetConfigFilePath());
                Assert.Equal(new[] { "The working path does not exist." }, answerer.Texts);
            }
        }
    }
}
