/*
 * Exercises the load-data tab. It covers building the experiment grid from the sample, fraction
 * and replicate counts, the experiment IDs for label-free and labeled designs, editing the raw
 * file and peptide list grids, and the input file type taken from the peptide lists. Rows flattens
 * a grid into text lines and Select sets an exact row selection, so each assertion compares plain
 * strings.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PANDA.Tests
{
    public class LoadDataTests
    {
        private static List<string> Rows(DataGridView grid)
        {
            // Joins each row's cell values with spaces, so a row holding a number and a file name
            // reads as "1 a.raw". A null cell adds an empty part.
            return grid.Rows.Cast<DataGridViewRow>().Select(row => string.Join(" ", row.Cells.Cast<DataGridViewCell>().Select(cell => cell.Value))).ToList();
        }

        private static void Select(DataGridView grid, params int[] rowIndexes)
        {
            // Clears first so that only the listed rows end up selected.
            grid.ClearSelection();
            foreach (int rowIndex in rowIndexes)
            {
                grid.Rows[rowIndex].Selected = true;
            }
        }

        [Fact]
        public void SetFillsExperimentGridResetRestoresDefaultsLabeledHidesSampleId()
        {
            using (PandaView view = new PandaView())
            {
                view.Show();
                LoadDataUserControl2 loadData = view.M_loadDataControl;
                DataGridView grid = TestUtil.GetField<DataGridView>(loadData, "configDataGridView");
                NumericUpDown sampleNumber = TestUtil.GetField<NumericUpDown>(loadData, "sampleNumberNumericUpDown");
                NumericUpDown replicateNumber = TestUtil.GetField<NumericUpDown>(loadData, "replicateNumberNumericUpDown");
                Button setButton = TestUtil.GetField<Button>(loadData, "setButton");

                sampleNumber.Value = 2;
                replicateNumber.Value = 2;
                setButton.PerformClick();
                // Rows run by sample, then fraction, then replicate. Two samples times one
                // fraction times two replicates gives four numbered rows, with the replicate
                // changing fastest.
                Assert.Equal(new[] { "1 S1 F1 R1", "2 S1 F1 R2", "3 S2 F1 R1", "4 S2 F1 R2" }, Rows(grid));

                TestUtil.GetField<Button>(loadData, "resetButton").PerformClick();
                Assert.Equal(new[] { "1 S1 F1 R1" }, Rows(grid));
                Assert.Equal(new[] { "1", "1", "1" }, new[] { loadData.dataGetSampleNumber(), loadData.dataGetFractionNumber(), loadData.dataGetReplicateNumber() });

                // Switching to labeled hides the SampleID column, renames the sample count to
                // layer number and sets it to 2. Set then builds rows from fractions and
                // replicates only, and the hidden cell still holds S1.
                TestUtil.GetField<RadioButton>(loadData, "labeledRadioButton").Checked = true;
                Assert.False(grid.Columns["SampleID"].Visible);
                Assert.Equal("Layer number", TestUtil.GetField<Label>(loadData, "sampleNumberLabel").Text);
                Assert.Equal(2, sampleNumber.Value);
                replicateNumber.Value = 2;
                setButton.PerformClick();
                Assert.Equal(new[] { "1 S1 F1 R1", "2 S1 F1 R2" }, Rows(grid));
            }
        }

        [Fact]
        public void ExperimentIdsForLabelFreeAndLabeledDesigns()
        {
            using (PandaView view = new PandaView())
            {
                view.Show();
                LoadDataUserControl2 loadData = view.M_loadDataControl;
                loadData.dataSetSampleNumber("2");
                loadData.dataSetFractionNumber("2");
                TestUtil.GetField<Button>(loadData, "setButton").PerformClick();
                // Label-free IDs join the S, F and R numbers with underscores, and the fraction
                // changes faster than the sample.
                Assert.Equal(new[] { "S1_F1_R1", "S1_F2_R1", "S2_F1_R1", "S2_F2_R1" }, loadData.dataGetExpIdList());

                TestUtil.GetField<RadioButton>(loadData, "labeledRadioButton").Checked = true;
                loadData.dataSetReplicateNumber("2");
                TestUtil.GetField<Button>(loadData, "setButton").PerformClick();
                // Labeled IDs drop the sample part and join fraction and replicate with a hyphen.
                // The fraction count of 2 set earlier carries over.
                Assert.Equal(new[] { "F1-R1", "F1-R2", "F2-R1", "F2-R2" }, loadData.dataGetExpIdList());
            }
        }

        [Fact]
        public void FileListsRemoveUpDownDeleteAndRenumber()
        {
            using (PandaView view = new PandaView())
            {
                view.Show();
                LoadDataUserControl2 loadData = view.M_loadDataControl;
                DataGridView rawGrid = TestUtil.GetField<DataGridView>(loadData, "rawFilesDataGridView");
                loadData.dataSetRawFilesList(new List<string> { "a.raw", "b.raw", "c.raw" });
                // Reflection calls the private lookup, which reports whether a file name is
                // already a row in the given grid.
                Assert.True((bool)TestUtil.CallPrivate(loadData, "isExitFileInDataGridView", rawGrid, "b.raw"));
                Assert.False((bool)TestUtil.CallPrivate(loadData, "isExitFileInDataGridView", rawGrid, "d.raw"));

                Select(rawGrid, 1);
                TestUtil.GetField<Button>(loadData, "removeRawFilesButton").PerformClick();
                // Removing a row renumbers the rest, so c.raw goes from 3 to 2.
                Assert.Equal(new[] { "1 a.raw", "2 c.raw" }, Rows(rawGrid));

                Select(rawGrid, 1);
                TestUtil.GetField<Button>(loadData, "upRawFilesButton").PerformClick();
                // Up swaps the row with the one above, renumbers, and keeps the moved row
                // selected, so the following down click acts on the same file.
                Assert.Equal(new[] { "1 c.raw", "2 a.raw" }, Rows(rawGrid));
                Assert.True(rawGrid.Rows[0].Selected);
                TestUtil.GetField<Button>(loadData, "downRawFilesButton").PerformClick();
                Assert.Equal(new[] { "1 a.raw", "2 c.raw" }, Rows(rawGrid));

                // the Delete key raises UserDeletingRow for the selected row
                Select(rawGrid, 0);
                DataGridViewRowCancelEventArgs deleting = new DataGridViewRowCancelEventArgs(rawGrid.Rows[0]);
                // The handler cancels the grid's own deletion and removes the row itself, as the
                // single renumbered row afterwards shows.
                TestUtil.CallPrivate(rawGrid, "OnUserDeletingRow", deleting);
                Assert.True(deleting.Cancel);
                Assert.Equal(new[] { "1 c.raw" }, Rows(rawGrid));

                loadData.dataSetPeptideFilesList(new List<string> { "/data/s1.pep.xml", "/data/s2.PepList" });
                // The type comes from the first list only. The second list's .PepList suffix does
                // not change it.
                Assert.Equal("PeptideProphet", loadData.DataGetInput_File_Type());
            }
        }

        [Fact]
        public void UpDownAndRemoveAtTheListEnds()
        {
            using (PandaView view = new PandaView())
            {
                view.Show();
                LoadDataUserControl2 loadData = view.M_loadDataControl;
                DataGridView peptideGrid = TestUtil.GetField<DataGridView>(loadData, "peptideListsDataGridView");
                Button upButton = TestUtil.GetField<Button>(loadData, "upPeptidesButton");
                Button downButton = TestUtil.GetField<Button>(loadData, "downPeptidesButton");
                loadData.dataSetPeptideFilesList(new List<string> { "a.PepList", "b.PepList", "c.PepList" });

                Select(peptideGrid, 0);
                // Up on the first row and down on the last row both leave the order unchanged.
                upButton.PerformClick();
                Select(peptideGrid, 2);
                downButton.PerformClick();
                Assert.Equal(new[] { "1 a.PepList", "2 b.PepList", "3 c.PepList" }, Rows(peptideGrid));

                Select(peptideGrid, 0, 2);
                // With rows 0 and 2 selected, up moves only c.PepList because a.PepList is already
                // at the top. The down click below then moves only a.PepList, and b.PepList stays
                // in the last row.
                upButton.PerformClick();
                Assert.Equal(new[] { "1 a.PepList", "2 c.PepList", "3 b.PepList" }, Rows(peptideGrid));
                Select(peptideGrid, 0, 2);
                downButton.PerformClick();
                Assert.Equal(new[] { "1 c.PepList", "2 a.PepList", "3 b.PepList" }, Rows(peptideGrid));

                Select(peptideGrid, 0, 1, 2);
                TestUtil.GetField<Button>(loadData, "removePeptidesButton").PerformClick();
                Assert.Empty(Rows(peptideGrid));
                // Removing every peptide list leaves the input file type empty.
                Assert.Equal("", loadData.DataGetInput_File_Type());
            }
        }

        [Fact]
        public void InputFileTypeFromFirstPeptideListName()
        {
            using (PandaView view = new PandaView())
            {
                LoadDataUserControl2 loadData = view.M_loadDataControl;
                // The longer suffix decides. .mzid.xml maps like .pep.xml, and .spectra.txt gets
                // its own type rather than the plain .txt one. Unknown suffixes such as .xml and
                // .csv give an empty type.
                Dictionary<string, string> types = new Dictionary<string, string>
                {
                    { "s.PepList", "PepDistiller" }, { "s.mzid", "mzIdentML" }, { "s.spectra", "pFind_spectra" },
                    { "s.protein", "pFind_protein" }, { "s.pep.xml", "PeptideProphet" }, { "s.mzid.xml", "PeptideProphet" },
                    { "s.spectra.txt", "Byonic_spectra" }, { "s.txt", "pGlyco" }, { "s.xml", "" }, { "s.csv", "" }
                };
                foreach (KeyValuePair<string, string> type in types)
                {
                    // Each pair adds a second list with another suffix, to show that only the
                    // first list's name is read.
                    loadData.dataSetPeptideFilesList(new List<string> { "/data/" + type.Key, "/data/other.mzid" });
                    Assert.Equal(type.Value, loadData.DataGetInput_File_Type());
                }
            }
        }
    }
}
