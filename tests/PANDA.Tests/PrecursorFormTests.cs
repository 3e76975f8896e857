/*
 * Checks the precursor ion quantification form for a customized labeled design. The form reads the
 * modification names found in the single peptide list, and on OK it writes its edited grid of
 * label rows back to the parameter tab. An empty list stops the form with a message.
 * NewCustomizedView builds the design, and WritePeptideFile puts each list in its own temp folder.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PANDA.Tests
{
    public class PrecursorFormTests
    {
        // A labeled design with precursor ion quantification, Customized, and one peptide list.
        private static PandaView NewCustomizedView(string peptideFile)
        {
            // The caller owns the returned view and disposes it. It is shown so its controls
            // behave as they do in the running app.
            PandaView view = new PandaView();
            view.Show();
            TestUtil.GetField<RadioButton>(view.M_loadDataControl, "labeledRadioButton").Checked = true;
            TestUtil.GetField<RadioButton>(view.M_setParamControl, "precursorRadioButton").Checked = true;
            view.M_loadDataControl.dataSetPeptideFilesList(new List<string> { peptideFile });
            return view;
        }

        private static string WritePeptideFile(string name, string content)
        {
            string path = Path.Combine(TestUtil.CreateTempDirectory(), name);
            File.WriteAllText(path, content);
            return path;
        }

        [Fact]
        public void ModificationNamesAreReadFromPepListPepXmlAndMzid()
        {
            // The three list formats hold names differently. The .PepList file uses tab-separated
            // rows with number-prefixed names in the sixth column, the .pep.xml file uses
            // search_hit elements with bracketed residues, and the .mzid file uses Peptide
            // elements with a location and mass delta per Modification.
            Dictionary<string, string> files = new Dictionary<string, string>
            {
                { "s1.PepList", "header\n1\tPEPKTIDEK\t1\t2\t3\t2 Label:13C(6)15N(2) (K);1 Oxidation (M)\tx\n2\tMPEPK\t1\t2\t3\t3 Label:13C(6)15N(2) (K)\tx\n3\tPEPR\t1\n\n" },
                { "s1.pep.xml", "<search_hit peptide=\"PEPKTIDEK\" modified_peptide=\"PEPK[136]TIDEK[136]\"/>\n<search_hit peptide=\"MPEPR\" modified_peptide=\"M[147]PEPR\"/>\n" },
                { "s1.mzid", "<Peptide id=\"pep1\">\n<PeptideSequence>PEPKTIDE</PeptideSequence>\n<Modification location=\"4\" monoisotopicMassDelta=\"8.014199\"/>\n" +
                    "<Modification location=\"0\" monoisotopicMassDelta=\"42.010565\"/>\n</Peptide>\n" +
                    "<Peptide id=\"pep2\"><PeptideSequence>CPEPR</PeptideSequence><Modification location=\"1\" monoisotopicMassDelta=\"57.021464\"/></Peptide>\n" }
            };
            Dictionary<string, string> expected = new Dictionary<string, string>
            {
                { "s1.PepList", "Label:13C(6)15N(2) (K)=3 Oxidation (M)=1" },
                { "s1.pep.xml", "K[136]=2 M[147]=1" },
                { "s1.mzid", "K[136]=1 n[43]=1" }
            };
            foreach (KeyValuePair<string, string> file in files)
            {
                using (PandaView view = NewCustomizedView(WritePeptideFile(file.Key, file.Value)))
                using (PrecursorIonQuantificationForm form = new PrecursorIonQuantificationForm(view))
                {
                    // Reads the private name map and compares its entries, joined as name=number,
                    // in enumeration order.
                    Dictionary<string, int> names = TestUtil.GetField<Dictionary<string, int>>(form, "modificationNameMap");
                    Assert.Equal(expected[file.Key], string.Join(" ", names.Select(name => name.Key + "=" + name.Value)));
                    // A new form starts with a single label row.
                    Assert.Equal(1, TestUtil.GetField<DataGridView>(form, "selectLabelDataGridView").Rows.Count);
                }
            }
        }

        [Fact]
        public void OkStoresCompositionPositionsAndSites()
        {
            string peptideFile = WritePeptideFile("s1.PepList", "header\n1\tPEPKTIDEK\t1\t2\t3\t2 Label:13C(6)15N(2) (K);1 Oxidation (M)\tx\n");
            using (PandaView view = NewCustomizedView(peptideFile))
            {
                PrecursorIonQuantificationForm form = new PrecursorIonQuantificationForm(view);
                Assert.False(form.isNonPeptideListInFileList());
                form.Show();
                DataGridView grid = TestUtil.GetField<DataGridView>(form, "selectLabelDataGridView");
                // Row 0's name is already filled from the list. Only its site, mass and a number
                // are set here, and its position stays at anywhere.
                grid.Rows[0].Cells[2].Value = "K";
                grid.Rows[0].Cells[3].Value = "8.014199";
                grid.Rows[0].Cells[4].Value = "2";
                TestUtil.GetField<Button>(form, "addRowButton").PerformClick();
                grid.Rows[1].Cells[0].Value = "Oxidation (M)";
                grid.Rows[1].Cells[1].Value = "N-terminal";
                TestUtil.GetField<Button>(form, "addRowButton").PerformClick();
                grid.ClearSelection();
                grid.Rows[2].Selected = true;
                TestUtil.GetField<Button>(form, "deleteRowButton").PerformClick();
                // Deleting the third, empty row keeps it out of the stored strings. OK then closes
                // and disposes the form.
                TestUtil.GetField<Button>(form, "okButton").PerformClick();

                Assert.True(form.IsDisposed);
                SetParameterUserControl setParam = view.M_setParamControl;
                // Row 1 had only a name and a position set. It is stored with mass 0.0 and numbers
                // 1 and 1, and its N-terminal position also appears as its site.
                Assert.Equal(new[] { "Label:13C(6)15N(2) (K)@K@8.014199@2@2;Oxidation (M)@N-terminal@0.0@1@1;", "anywhere,N-terminal", "K,N-terminal" },
                    new[] { setParam.dataGetComposition(), setParam.dataGetPosition(), setParam.dataGetModiSites() });
            }
        }

        [Fact]
        public void NoIdentificationShowsAMessageAndClosesTheForm()
        {
            // A list with only a header line has no identification. Clicking the select button
            // shows one message, and no precursor form stays open.
            using (PandaView view = NewCustomizedView(WritePeptideFile("s1.PepList", "header\n")))
            using (MsgBoxAnswerer answerer = new MsgBoxAnswerer("OK"))
            {
                TestUtil.GetField<TabControl>(view, "configTabControl").SelectedIndex = 1;
                TestUtil.GetField<Button>(view.M_setParamControl, "selectLabelMethodButton").PerformClick();
                Assert.Equal(new[] { "No identification was found in the peptide lists." }, answerer.Texts);
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), form => form is PrecursorIonQuantificationForm);
            }
        }
    }
}
