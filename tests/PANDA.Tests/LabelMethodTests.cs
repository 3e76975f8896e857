/*
 * Checks how the product and precursor method lists on the parameter tab set the quantification
 * method, sites, positions and composition, and how they drive the layer number on the load-data
 * tab. One labeled view goes through a product choice and several precursor choices under two
 * peptide list types, then ends on the customized entry at index 0.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace PANDA.Tests
{
    public class LabelMethodTests
    {
        [Fact]
        public void ProductAndPrecursorChoicesGiveLabelMethodSitesPositionAndComposition()
        {
            using (PandaView view = new PandaView())
            {
                view.Show();
                LoadDataUserControl2 loadData = view.M_loadDataControl;
                SetParameterUserControl setParam = view.M_setParamControl;
                NumericUpDown layerNumber = loadData.getLayerNumNumericUpDown();
                TestUtil.GetField<RadioButton>(loadData, "labeledRadioButton").Checked = true;
                // A peptide list is set before any method is chosen. The later switch to a
                // .pep.xml list changes the expected composition names, so the list's type feeds
                // into these strings.
                loadData.dataSetPeptideFilesList(new List<string> { "/data/s1.PepList" });

                TestUtil.GetField<RadioButton>(setParam, "productRadioButton").Checked = true;
                TestUtil.GetField<ListBox>(setParam, "productListBox").SelectedItem = "iTRAQ 8-plex";
                Assert.Equal(new[] { "iTRAQ", "any", "anywhere", "113.107324;114.110679;115.107714;116.111069;117.114424;118.111459;119.114814;121.121523" },
                    new[] { setParam.dataGetQuantificationMethod(), setParam.dataGetModiSites(), setParam.dataGetPosition(), setParam.dataGetComposition() });
                // The 8-plex product method fixes the layer number at 8 and disables that control.
                Assert.Equal(8, layerNumber.Value);
                Assert.False(layerNumber.Enabled);

                TestUtil.GetField<RadioButton>(setParam, "precursorRadioButton").Checked = true;
                Assert.False(TestUtil.GetField<ListBox>(setParam, "productListBox").Enabled);
                ListBox precursorListBox = TestUtil.GetField<ListBox>(setParam, "precursorListBox");
                precursorListBox.SelectedItem = "SILAC-K6R10";
                // Each composition entry is name@site@mass@number@number and ends in a semicolon.
                // Sites and positions are comma-joined, one item per entry, in the same order.
                Assert.Equal(new[] { "SILAC-K6R10", "K,R", "anywhere,anywhere", "Label:13C(6) (K)@K@6.020129@2@2;Label:13C(6)15N(4) (R)@R@10.008269@2@2;" },
                    new[] { setParam.dataGetQuantificationMethod(), setParam.dataGetModiSites(), setParam.dataGetPosition(), setParam.dataGetComposition() });
                Assert.Equal(2, layerNumber.Value);

                // With a .pep.xml list the expected entries use bracketed names rather than the
                // textual names seen with a .PepList file.
                loadData.dataSetPeptideFilesList(new List<string> { "/data/s1.pep.xml" });
                precursorListBox.SelectedItem = "18O";
                Assert.Equal(new[] { "C-terminal,C-terminal", "C-terminal,C-terminal", "c[21]@C-terminal@4.008491@2@2;c[19]@C-terminal@2.004246@2@2;" },
                    new[] { setParam.dataGetModiSites(), setParam.dataGetPosition(), setParam.dataGetComposition() });
                precursorListBox.SelectedItem = "15N";
                Assert.Equal(new[] { "X", "anywhere" }, new[] { setParam.dataGetModiSites(), setParam.dataGetPosition() });

                // Index 0 is Customized. Its values come from what was stored in the M_
                // properties, here one K entry, and both the layer number and the select-method
                // button become editable again.
                precursorListBox.SelectedIndex = 0;
                setParam.M_composition = "K[136]@K@8.014199@2@0;";
                setParam.M_modiSites = "K";
                setParam.M_position = "anywhere";
                Assert.Equal(new[] { "Customized", "K", "anywhere", "K[136]@K@8.014199@2@0;" },
                    new[] { setParam.dataGetQuantificationMethod(), setParam.dataGetModiSites(), setParam.dataGetPosition(), setParam.dataGetComposition() });
                Assert.True(layerNumber.Enabled);
                Assert.True(TestUtil.GetField<Button>(setParam, "selectLabelMethodButton").Enabled);
            }
        }
    }
}
