/*
 * Drives whole runs from the running-state tab. Run writes a PANDA_*.config file into the working
 * path, starts PANDAcmd with that file and the label and thread switches, shows its output in the
 * log list, and unlocks the controls when it ends. PANDAcmd prints its modes and a line per
 * experiment, then an n/total line after each wait of about a second, so tests can follow progress
 * and stop a run midway. Other tests cover log folding and the checks and lines of the written
 * config.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PANDA.Tests
{
    public class RunTests
    {
        // A new label-free design with one experiment per fraction, its files and an existing working path.
        private static void SetLabelFreeDesign(PandaView view, int experimentCount, string workPath)
        {
            LoadDataUserControl2 loadData = view.M_loadDataControl;
            TestUtil.GetField<NumericUpDown>(loadData, "fractionNumberNumericUpDown").Value = experimentCount;
            TestUtil.GetField<Button>(loadData, "setButton").PerformClick();
            List<string> rawFiles = new List<string>();
            List<string> peptideFiles = new List<string>();
            for (int i = 1; i <= experimentCount; i++)
            {
                rawFiles.Add(workPath + "/f" + i + ".raw");
                peptideFiles.Add(workPath + "/f" + i + ".PepList");
            }
            loadData.dataSetRawFilesList(rawFiles);
            loadData.dataSetPeptideFilesList(peptideFiles);
            view.M_setParamControl.dataSetWorkingPath(workPath);
        }

        private static List<string> LogMessages(PandaView view)
        {
            ListBox log = TestUtil.GetField<ListBox>(view.M_runningStateControl, "logListBox");
            // Drops the first 20 characters of each log entry, so only the printed text is
            // compared.
            return log.Items.Cast<object>().Select(item => item.ToString().Substring(20)).ToList();
        }

        [Fact]
        public void RunWritesConfigStartsPandaCmdShowsLogAndUnlocks()
        {
            string workPath = TestUtil.CreateTempDirectory();
            using (PandaView view = new PandaView())
            using (MsgBoxAnswerer answerer = new MsgBoxAnswerer("OK"))
            {
                view.Show();
                SetLabelFreeDesign(view, 2, workPath);
                TestUtil.GetField<TabControl>(view, "configTabControl").SelectedIndex = 2;
                Button runButton = TestUtil.GetField<Button>(view.M_runningStateControl, "runButton");
                Button setButton = TestUtil.GetField<Button>(view.M_loadDataControl, "setButton");

                runButton.PerformClick();
                // While the process runs, both the run button and the set button are disabled.
                Assert.False(runButton.Enabled);
                Assert.False(setButton.Enabled);

                // Waits up to 20 seconds for the finish message and the last progress line. Two
                // experiments take about two seconds.
                TestUtil.WaitUntil(() => answerer.Texts.Count > 0 && LogMessages(view).Contains("2/2"), 20000);
                Assert.Equal(new[] { "Quantification finished." }, answerer.Texts);
                Assert.Equal(new[] {
                    "Label mode: label free",
                    "Thread mode: serial",
                    "Experiment S1_F1_R1: raw file " + workPath + "/f1.raw, peptide list " + workPath + "/f1.PepList",
                    "Experiment S1_F2_R1: raw file " + workPath + "/f2.raw, peptide list " + workPath + "/f2.PepList",
                    "2/2" }, LogMessages(view));
                // The run writes exactly one config file into the working path.
                Assert.Single(Directory.GetFiles(workPath, "PANDA_*.config"));
                Assert.True(runButton.Enabled);
                Assert.True(setButton.Enabled);
            }
        }

        [Fact]
        public void StopKillsTheRunningQuantification()
        {
            string workPath = TestUtil.CreateTempDirectory();
            using (PandaView view = new PandaView())
            using (MsgBoxAnswerer answerer = new MsgBoxAnswerer("OK"))
            {
                view.Show();
                // Eight experiments at about a second each would take about eight seconds.
                // Stopping after 1/8 and finishing in under 8 seconds shows the process was killed
                // rather than left to end.
                SetLabelFreeDesign(view, 8, workPath);
                TestUtil.GetField<TabControl>(view, "configTabControl").SelectedIndex = 2;
                Button runButton = TestUtil.GetField<Button>(view.M_runningStateControl, "runButton");
                Stopwatch watch = Stopwatch.StartNew();
                runButton.PerformClick();
                TestUtil.WaitUntil(() => LogMessages(view).Contains("1/8"), 20000);

                TestUtil.GetField<Button>(view.M_runningStateControl, "stopButton").PerformClick();
                TestUtil.WaitUntil(() => runButton.Enabled, 5000);
                Assert.True(watch.ElapsedMilliseconds < 8000);
                Assert.DoesNotContain("8/8", LogMessages(view));
                // With nothing left running, StopProcess returns false.
                Assert.False(view.M_runningStateControl.StopProcess());
            }
        }
    
        [Fact]
        public void LogFoldsRepeatedProgressAndNumberLines()
        {
            using (PandaView view = new PandaView())
            {
                // Consecutive n/m lines, bare number lines and Added/Merged/All lines each replace
                // the previous line of the same kind, so only the last of each run is kept. The
                // Chinese prompt line is dropped.
                foreach (string line in new[] { "start", "1/3", "2/3", "3/3", "7", "8", "Added/Merged/All: 1/0/1", "Added/Merged/All: 2/1/3", "请按任意键继续. . .", "end" })
                {
                    TestUtil.CallPrivate(view.M_runningStateControl, "AddLogToListBox", line);
                }
                Assert.Equal(new[] { "start", "3/3", "8", "Added/Merged/All: 2/1/3", "end" }, LogMessages(view));
            }
        }

        [Fact]
        public void ConfigIsRefusedWithoutWorkingPathOrWithTooFewFiles()
        {
            string workPath = TestUtil.CreateTempDirectory();
            using (PandaView view = new PandaView())
            using (MsgBoxAnswerer answerer = new MsgBoxAnswerer("OK"))
            {
                view.Show();
                SetLabelFreeDesign(view, 2, workPath);
                view.M_setParamControl.dataSetWorkingPath(Path.Combine(workPath, "missing"));
                // A missing working path is refused first, with a message, and null is returned.
                Assert.Null(view.CreateTempConfigFile());

                view.M_setParamControl.dataSetWorkingPath(workPath);
                // One raw file for two experiments is also refused. Neither refusal leaves any
                // file in workPath.
                view.M_loadDataControl.dataSetRawFilesList(new List<string> { workPath + "/f1.raw" });
                Assert.Null(view.CreateTempConfigFile());

                Assert.Equal(new[] { "The working path does not exist.", "There are fewer raw files or peptide lists than experiments." }, answerer.Texts);
                Assert.Empty(Directory.GetFiles(workPath));
            }
        }

        [Fact]
        public void LabeledConfigHasLayerModificationAndWorkPathLines()
        {
            string workPath = TestUtil.CreateTempDirectory();
            using (PandaView view = new PandaView())
            {
                TestUtil.GetField<RadioButton>(view.M_loadDataControl, "labeledRadioButton").Checked = true;
                TestUtil.GetField<RadioButton>(view.M_setParamControl, "productRadioButton").Checked = true;
                TestUtil.GetField<ListBox>(view.M_setParamControl, "productListBox").SelectedItem = "TMT 6-plex";
                view.M_loadDataControl.dataSetRawFilesList(new List<string> { workPath + "/f1.raw" });
                view.M_loadDataControl.dataSetPeptideFilesList(new List<string> { workPath + "/f1.PepList" });
                view.M_setParamControl.dataSetWorkingPath(workPath);

                // A labeled design writes LayerNum plus the ModiSites, Position and Composition
                // lines of the chosen 6-plex method. It uses WorkPath instead of Working_path and
                // leaves out isDoCrossQuant. The single experiment line ends the file and carries
                // the hyphenated labeled ID.
                List<string> lines = File.ReadAllLines(view.CreateTempConfigFile()).ToList();
                Assert.Contains("Sample_num\t1", lines);
                Assert.Contains("Label_Method\tTMT", lines);
                Assert.Contains("LayerNum\t6", lines);
                Assert.Contains("ModiSites\tany", lines);
                Assert.Contains("Position\tanywhere", lines);
                Assert.Contains("Composition\t126.127726;127.131080;128.134435;129.137790;130.141145;131.138180", lines);
                Assert.Contains("WorkPath\t" + workPath, lines);
                Assert.DoesNotContain(lines, line => line.StartsWith("Working_path") || line.StartsWith("isDoCrossQuant"));
                Assert.Equal("F1-R1\t" + workPath + "/f1.raw\t" + workPath + "/f1.PepList", lines.Last());
            }
        }
    }
}
