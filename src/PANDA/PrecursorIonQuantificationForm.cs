/*
 * Collects the modification names found in the loaded peptide identification files and lets the
 * user turn them into quantification labels in a grid, then writes the choice back to pandaView's
 * parameter control. The constructor picks one reader by the peptide file extension. Each reader
 * scans every listed file into modificationNameMap and stores both the map and the file list on
 * the parameter control, so reopening the form with the same files reuses the stored map. Once the
 * designer has built the grid, one row is added if any name was found. OK joins all rows into
 * delimited strings, and the form then closes and disposes itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;

namespace PANDA
{
    public class PrecursorIonQuantificationForm : Form
    {
        /// <summary>
        /// Source of the peptide file list and the sample count, and the place where the cached map
        /// and the final selection are stored.
        /// </summary>
        private PandaView pandaView;
        /// <summary>
        /// Maps each modification name to a count: the largest number of times it occurs in one
        /// peptide for the pepList, pepXML and mzIdentML readers, and always 1 for the pFind
        /// readers. Its keys fill the name combo box, and okButton_Click appends the count for each
        /// row.
        /// </summary>
        private Dictionary<string, int> modificationNameMap;
        /// <summary>
        /// Per-residue masses keyed by one-letter code, plus "n" and "c" for the two peptide ends;
        /// the mzIdentML handler adds a delta mass to these to build names such as "M[147]".
        /// </summary>
        private Dictionary<string, double> massMap;

        private IContainer components;
        private Button okButton;
        private Button cancelButton;
        private DataGridView selectLabelDataGridView;
        private Button addRowButton;
        private Button deleteRowButton;
        private DataGridViewComboBoxColumn modificationNameColumn;
        private DataGridViewComboBoxColumn positionColumn;
        private DataGridViewComboBoxColumn modSiteColumn;
        private DataGridViewTextBoxColumn modMassColumn;
        private DataGridViewComboBoxColumn layerColumn;

        /// <summary>
        /// Applies the language font and localized header texts. The columns are addressed by index
        /// 0 to 4, which must match the order set in InitializeComponent, so this runs only after
        /// it.
        /// </summary>
        private void SetLanguage()
        {
            Utility.ControlManage.SetControlsFont(this, LanguageManage.GetLanguageFontFamilyName(), LanguageManage.GetLanguageFontSize());

            this.Text = LanguageManage.GetString((int)SID.SID_Precursor_Ion_Quantification);
            this.selectLabelDataGridView.Columns[0].HeaderText = LanguageManage.GetString((int)SID.SID_Modification_Name);
            this.selectLabelDataGridView.Columns[1].HeaderText = LanguageManage.GetString((int)SID.SID_Position);
            this.selectLabelDataGridView.Columns[2].HeaderText = LanguageManage.GetString((int)SID.SID_ModSite);
            this.selectLabelDataGridView.Columns[3].HeaderText = LanguageManage.GetString((int)SID.SID_ModMass);
            this.selectLabelDataGridView.Columns[4].HeaderText = LanguageManage.GetString((int)SID.SID_Layer);
        }


        /// <summary>
        /// The mass table is filled before any reader runs, because the mzIdentML handler looks
        /// residues up in it. The readers also run before InitializeComponent, because
        /// addRowButton_Click needs the finished map.
        /// </summary>
        public PrecursorIonQuantificationForm(PandaView pandaView)
        {
            this.pandaView = pandaView;
            modificationNameMap = new Dictionary<string, int>();
            massMap = new Dictionary<string, double>();

            initMassMap();
            // A null extension, or one that matches none of the branches below, leaves the map
            // empty, so no row is added.
            string ext = this.pandaView.M_loadDataControl.GetPeptideFilePostfix();
            if (ext != null)
            {
                // The comparison ignores case, so "XML" and "xml" pick the same reader.
                if(ext.Equals("peplist", StringComparison.CurrentCultureIgnoreCase))
                    readModificationNameFromPepListFile();
                else if (ext.Equals("xml", StringComparison.CurrentCultureIgnoreCase))
                    readModificationNameFromPepXMLFile();
                else if (ext.Equals("mzid", StringComparison.CurrentCultureIgnoreCase))
                    readModificationNameFromMZIdentMLFile();
                else if (ext.Equals("protein", StringComparison.CurrentCultureIgnoreCase))
                    readModificationNameFromProteinFile_pFind();
                else if (ext.Equals("spectra", StringComparison.CurrentCultureIgnoreCase))
                    readModificationNameFromSpectraFile_pFind();
            }

            InitializeComponent();

            this.selectLabelDataGridView.RowHeadersVisible = false;

            SetLanguage();

            //添加一行
            if (modificationNameMap.Count > 0)
            {
                // The first row is added through the Add button's handler, which also enables OK.
                // With an empty map no row is added.
                this.addRowButton_Click(this.addRowButton, null);
            }
        }


        /// <summary>
        /// Returns the sixth tab-separated field (index 5) of a pepList line, or "" if the line has
        /// fewer than seven fields. For example, "a\tb\tc\td\te\t2 X;Y\tg" gives "2 X;Y".
        /// </summary>
        private string getModificationNameStringFromLine(string line)
        {
            if (line.Split('\t').Length < 7)
                return "";
            // Each nested IndexOf finds the next tab after the previous one, five deep, and the
            // final +1 steps past the fifth tab. n2 is therefore the first character of field 5.
            int n2 = line.IndexOf('\t', line.IndexOf('\t', line.IndexOf('\t', line.IndexOf('\t', line.IndexOf('\t', 0) + 1) + 1) + 1) + 1) + 1;
            // n3 is the last character before the sixth tab, so the Substring takes exactly the
            // characters from n2 to n3.
            int n3 = line.IndexOf('\t', n2) - 1;
            return line.Substring(n2, n3-n2+1);
        }

        /// <summary>
        /// Parses a pFind modification list shaped as "pos,name;pos,name;". Each name in the second
        /// comma field is added with count 1, and a name that is already present keeps its stored
        /// count.
        /// </summary>
        private void splitModificationNameStringAndAddToMap_pFind(string modificationNameString)
        {
            if (modificationNameString == "")
                return;
            // Drops the final character, the trailing ';', so the split does not end with an empty
            // part. "2,A;5,B;" becomes "2,A;5,B", which splits into "2,A" and "5,B" and adds "A"
            // and "B".
            modificationNameString = modificationNameString.Substring(0, modificationNameString.Length-1);
            string[] parts = System.Text.RegularExpressions.Regex.Split(modificationNameString, @";", RegexOptions.IgnoreCase);
            foreach (string part in parts)
            {
                string[] fields = System.Text.RegularExpressions.Regex.Split(part, @",", RegexOptions.IgnoreCase);
                if (!modificationNameMap.ContainsKey(fields[1]))
                {
                    modificationNameMap.Add(fields[1], 1);
                }
            }

        }

        /// <summary>
        /// Parses a ';'-separated list in which each entry may start with an integer count, then
        /// merges it into the map and keeps the larger count for names already present.
        /// </summary>
        private void splitModificationNameStringAndAddToMap(string modificationNameString)
        {
            if (modificationNameString == "")
                return;
            string[] parts = System.Text.RegularExpressions.Regex.Split(modificationNameString, @";", RegexOptions.IgnoreCase);
            int[] counts = new int[parts.Length];
            for (int i = 0; i < parts.Length; i++)
            {
                // Splitting on single spaces leaves an empty first word when an entry begins with
                // a space. " 2 X (M)" becomes ["", "2", "X", "(M)"], so the count is looked for in
                // words[1].
                string[] words = System.Text.RegularExpressions.Regex.Split(parts[i], @" ", RegexOptions.IgnoreCase);
                int location = 0;
                counts[i] = 1;
                if (words[0] != "")
                {
                    // A leading integer is the count, and the name starts after it. "2 X (M)"
                    // gives count 2 and name "X (M)". Without an integer the count stays 1 and
                    // every word belongs to the name.
                    if (Utility.StringManage.isInteger(words[0]))
                    {
                        counts[i] = int.Parse(words[0]);
                        location = 1;
                    }
                }
                else if (Utility.StringManage.isInteger(words[1]))
                {
                    counts[i] = int.Parse(words[1]);
                    location = 2;
                }
                string modificationName = "";
                for(int j=location;j<words.Length;j++)
                {
                    modificationName += " " + words[j];
                }
                // Words are rejoined with single spaces, then trimmed to remove the leading space
                // added by the loop and any empty first word.
                modificationName = modificationName.Trim();
                parts[i] = modificationName;
            }

            // The parsing loop has already overwritten parts[i] with the bare name. Here the map
            // keeps the largest count seen for each name across all lines and files, so "X" seen
            // as 1 and later as 3 is stored as 3.
            for (int i = 0; i < parts.Length; i++)
            {
                if (!modificationNameMap.ContainsKey(parts[i]))
                {
                    modificationNameMap.Add(parts[i], counts[i]);
                }
                else
                {
                    if (counts[i] > modificationNameMap[parts[i]])
                        modificationNameMap[parts[i]] = counts[i];
                }
            }

        }

        /// <summary>
        /// Reads tab-separated pepList files and takes the modification field (index 5) of every
        /// line after the first.
        /// </summary>
        private void readModificationNameFromPepListFile()
        {
            string line_buffer;

            List<string> peptideFileList = pandaView.M_loadDataControl.dataGetPeptideFilesList();
            // The same file set as last time means the stored map is reused by reference, so later
            // changes to modificationNameMap also change the stored one. Note that isTwoListEqual
            // sorts both lists in place.
            if (isTwoListEqual(peptideFileList, pandaView.M_setParamControl.M_lastPeptideFileList))
            {
                modificationNameMap = pandaView.M_setParamControl.M_lastModificationNameMap;
                return;
            }
            // The file list is stored before parsing. An IOException clears it again, so the next
            // opening rereads the files instead of trusting a partial map.
            pandaView.M_setParamControl.M_lastPeptideFileList = peptideFileList;
            for (int i = 0; i < peptideFileList.Count; i++)
            {
                string peptideFile = peptideFileList[i];
                if (File.Exists(peptideFile))
                {
                    try
                    {
                        // Each file is read fully into memory first, so the file handle is
                        // released before parsing starts.
                        StreamReader sr = new StreamReader(readFileToMemory(peptideFile));

                        // The first line is read and discarded as a header; the loop starts with
                        // the second line.
                        line_buffer = sr.ReadLine();
                        line_buffer = sr.ReadLine();

                        while (line_buffer != null)
                        {
                            string modificationNameString = getModificationNameStringFromLine(line_buffer);
                            splitModificationNameStringAndAddToMap(modificationNameString);

                            line_buffer = sr.ReadLine();
                        }
                        sr.Close();
                    }
                    catch (IOException)
                    {
                        pandaView.M_setParamControl.M_lastPeptideFileList = null;
                    }
                }
            }

            // Stored even when some files were skipped or missing, so the map and file list are
            // reused together the next time.
            pandaView.M_setParamControl.M_lastModificationNameMap = modificationNameMap;
        }


        /// <summary>
        /// Reads pFind protein result files. Only rows with more than 18 tab fields and an empty
        /// second field are used, with the modification list taken from field 8, and reading stops
        /// at a line starting with "----Summary".
        /// </summary>
        private void readModificationNameFromProteinFile_pFind()
        {
            string line_buffer;

            List<string> peptideFileList = pandaView.M_loadDataControl.dataGetPeptideFilesList();
            if (isTwoListEqual(peptideFileList, pandaView.M_setParamControl.M_lastPeptideFileList))
            {
                modificationNameMap = pandaView.M_setParamControl.M_lastModificationNameMap;
                return;
            }
            pandaView.M_setParamControl.M_lastPeptideFileList = peptideFileList;
            for (int i = 0; i < peptideFileList.Count; i++)
            {
                string peptideFile = peptideFileList[i];
                if (File.Exists(peptideFile))
                {
                    try
                    {
                        StreamReader sr = new StreamReader(readFileToMemory(peptideFile));

                        // The two reads here, together with the read at the top of the loop, mean
                        // the first two lines are never parsed.
                        line_buffer = sr.ReadLine();
                        line_buffer = sr.ReadLine();

                        while (line_buffer != null)
                        {
                            line_buffer = sr.ReadLine();
                            // The read comes first in the loop, so the end of the file or the
                            // summary marker is caught before the line is split.
                            if (line_buffer == null || line_buffer.StartsWith("----Summary"))
                                break;
                            
                            string[] fields = System.Text.RegularExpressions.Regex.Split(line_buffer, @"\t", RegexOptions.IgnoreCase);

                            if (fields.Length > 18 && fields[1] == "")
                                splitModificationNameStringAndAddToMap_pFind(fields[8]);
                        }
                        sr.Close();
                    }
                    catch (IOException)
                    {
                        pandaView.M_setParamControl.M_lastPeptideFileList = null;
                    }
                }
            }

            pandaView.M_setParamControl.M_lastModificationNameMap = modificationNameMap;
        }



        /// <summary>
        /// Reads pFind spectra files: every line after the first with more than 18 tab fields gives
        /// its modification list from field 10.
        /// </summary>
        private void readModificationNameFromSpectraFile_pFind()
        {
            string line_buffer;

            List<string> peptideFileList = pandaView.M_loadDataControl.dataGetPeptideFilesList();
            if (isTwoListEqual(peptideFileList, pandaView.M_setParamControl.M_lastPeptideFileList))
            {
                modificationNameMap = pandaView.M_setParamControl.M_lastModificationNameMap;
                return;
            }
            pandaView.M_setParamControl.M_lastPeptideFileList = peptideFileList;
            for (int i = 0; i < peptideFileList.Count; i++)
            {
                string peptideFile = peptideFileList[i];
                if (File.Exists(peptideFile))
                {
                    try
                    {
                        
                        StreamReader sr = new StreamReader(readFileToMemory(peptideFile));

                        // Only this header line is skipped, because the loop reads the next line
                        // before parsing.
                        line_buffer = sr.ReadLine();

                        while (line_buffer != null)
                        {
                            line_buffer = sr.ReadLine();
                            if (line_buffer == null)
                                break; 
                            
                            string[] fields = System.Text.RegularExpressions.Regex.Split(line_buffer, @"\t", RegexOptions.IgnoreCase);

                            if (fields.Length > 18)
                                splitModificationNameStringAndAddToMap_pFind(fields[10]);
                        }
                        sr.Close();
                    }
                    catch (IOException)
                    {
                        pandaView.M_setParamControl.M_lastPeptideFileList = null;
                    }
                }
            }

            pandaView.M_setParamControl.M_lastModificationNameMap = modificationNameMap;
        }

        /// <summary>
        /// Reads pepXML text line by line and takes residue names with bracketed masses, such as
        /// "M[147]", from each modified_peptide attribute. For each name it keeps the largest
        /// number of occurrences in one peptide.
        /// </summary>
        private void readModificationNameFromPepXMLFile()
        {

            string line_buffer;

            List<string> peptideFileList = pandaView.M_loadDataControl.dataGetPeptideFilesList();
            if (isTwoListEqual(peptideFileList, pandaView.M_setParamControl.M_lastPeptideFileList))
            {
                modificationNameMap = pandaView.M_setParamControl.M_lastModificationNameMap;
                return;
            }
            pandaView.M_setParamControl.M_lastPeptideFileList = peptideFileList;
            for (int i = 0; i < peptideFileList.Count; i++)
            {
                string peptideFile = peptideFileList[i];
                if (File.Exists(peptideFile))
                {
                    try
                    {
                        StreamReader sr = new StreamReader(readFileToMemory(peptideFile));

                        line_buffer = sr.ReadLine();
                        int n1, n2;
                        string pstr;
                        int n3, n5;
                        // tmap counts the occurrences within one peptide only. It is cleared for
                        // each attribute and merged into the map afterwards.
                        Dictionary<string, int> tmap = new Dictionary<string, int>();
                        while (line_buffer != null)
                        {
                            n1 = line_buffer.IndexOf("modified_peptide=");
                            if (n1 >= 0)
                            {
                                // Skips the 17 characters of the attribute name plus the opening
                                // quote, so n1 points at the first character of the value, which
                                // ends at the next quote.
                                n1 += 18;
                                n2 = line_buffer.IndexOf("\"", n1);
                                pstr = line_buffer.Substring(n1, n2 - n1);
                                n5 = -1;
                                tmap.Clear();
                                // Each '[' must have a residue before it. A '[' at index 0 ends
                                // the scan, because the loop only continues while IndexOf returns
                                // a value greater than 0.
                                while ((n3 = pstr.IndexOf('[', n5 + 1)) > 0)
                                {
                                    n5 = pstr.IndexOf(']', n3);
                                    // Takes the character before '[' through the matching ']'. In
                                    // "PEM[147]TM[147]K" both matches give "M[147]", so tmap ends
                                    // as {"M[147]": 2}.
                                    string key = pstr.Substring(n3 - 1, n5 - n3 + 2);
                                    if (tmap.ContainsKey(key))
                                    {
                                        tmap[key]++;
                                    }
                                    else
                                    {
                                        tmap.Add(key, 1);
                                    }
                                }
                                foreach(var item in tmap)
                                {
                                    if (!modificationNameMap.ContainsKey(item.Key))
                                    {
                                        modificationNameMap.Add(item.Key, item.Value);
                                    }
                                    else
                                    {
                                        // A name already present keeps the larger of its stored
                                        // count and this peptide's count.
                                        if (item.Value > modificationNameMap[item.Key])
                                            modificationNameMap[item.Key] = item.Value;
                                    }
                                }
                            }
                            line_buffer = sr.ReadLine();
                        }
                        sr.Close();
                    }
                    catch (IOException)
                    {
                        pandaView.M_setParamControl.M_lastPeptideFileList = null;
                    }
                }
            }

            pandaView.M_setParamControl.M_lastModificationNameMap = modificationNameMap;

        }


        /// <summary>
        /// Filled once per form; the keys must cover every residue letter, plus "n" and "c", that
        /// can appear in an mzIdentML location, or the lookup throws.
        /// </summary>
        private void initMassMap()
        {
            massMap.Add("G", 57.021464);
            massMap.Add("A", 71.037114);
            massMap.Add("S", 87.032029);
            massMap.Add("P", 97.052764);
            massMap.Add("V", 99.068414);
            massMap.Add("T", 101.04768);
            massMap.Add("C", 160.030654);
            massMap.Add("L", 113.08406);
            massMap.Add("I", 113.08406);
            massMap.Add("N", 114.04293);
            massMap.Add("D", 115.02694);
            massMap.Add("Q", 128.05858);
            massMap.Add("K", 128.09496);
            massMap.Add("E", 129.04259);
            massMap.Add("M", 131.04048);
            massMap.Add("H", 137.05891);
            massMap.Add("F", 147.06841);
            massMap.Add("R", 156.10111);
            massMap.Add("Y", 163.06333);
            massMap.Add("W", 186.07931);
            massMap.Add("U", 150.95363);
            massMap.Add("c", 17.00274);
            massMap.Add("n", 1.007825);
        }

        private void handlePeptideXMLStrInMZIdentMLByResidues(string pstr)
        {
            string aminoAcid;
            double deltaMass;
            int mass;
            int n1, n2;
            Dictionary<string, int> tmap = new Dictionary<string, int>();
            //first get peptide sequence
            n1 = pstr.IndexOf("<PeptideSequence>");
            n1 += 17;
            n2 = pstr.IndexOf("</PeptideSequence>", n1);
            pstr.Substring(n1, n2 - n1);
            tmap.Clear();

            n1 = pstr.IndexOf("residues=", n2);
            while (n1 >= 0)
            {
                n1 += 10;
                aminoAcid = pstr.Substring(n1, 1);
                n1 = pstr.IndexOf("monoisotopicMassDelta=", n1);
                n1 += 23;
                n2 = pstr.IndexOf("\"", n1);
                deltaMass = double.Parse(pstr.Substring(n1, n2 - n1));
                if (deltaMass >= 0.001 && aminoAcid != "C")
                {
                    mass = (int)(massMap[aminoAcid] + deltaMass + 0.5);
                    aminoAcid = aminoAcid + "[" + mass.ToString() + "]";
                    if (tmap.ContainsKey(aminoAcid))
                    {
                        tmap[aminoAcid]++;
                    }
                    else
                    {
                        tmap.Add(aminoAcid, 1);
                    }
                }
                n1 = pstr.IndexOf("residues=", n2);
            }
            foreach (var item in tmap)
            {
                if (!modificationNameMap.ContainsKey(item.Key))
                {
                    modificationNameMap.Add(item.Key, item.Value);
                }
                else
                {
                    if (item.Value > modificationNameMap[item.Key])
                        modificationNameMap[item.Key] = item.Value;
                }
            }
        }

        /// <summary>
        /// Parses one Peptide element of an mzIdentML file. For each location attribute it resolves
        /// the residue, adds its table mass and the monoisotopicMassDelta value, and rounds the sum
        /// to build a name like "M[147]". It then merges the per-peptide counts into the map.
        /// </summary>
        private void handlePeptideXMLStrInMZIdentML(string pstr)
        {
            string sequenceStr, aminoAcid;
            double deltaMass;
            int mass;
            int n1, n2, n3;
            Dictionary<string, int> tmap = new Dictionary<string, int>();
            //first get peptide sequence
            n1 = pstr.IndexOf("<PeptideSequence>");
            // Moves past the 17-character opening tag, so the sequence runs from n1 up to the
            // closing tag.
            n1 += 17;
            n2 = pstr.IndexOf("</PeptideSequence>", n1);
            sequenceStr = pstr.Substring(n1, n2 - n1);
            tmap.Clear();

            // The search starts after the sequence, so only modification attributes are read. Each
            // value is taken from after the opening quote to the next quote.
            n1 = pstr.IndexOf("location=", n2);
            while (n1 >= 0)
            {
                n1 += 10;
                n2 = pstr.IndexOf("\"", n1);
                n3 = int.Parse(pstr.Substring(n1, n2 - n1));
                // Location 0 is the N-terminus ("n"), location length+1 is the C-terminus ("c"),
                // and any other value is a 1-based position in the sequence. In "PEMK", location 3
                // gives "M" and location 5 gives "c".
                if (n3 == 0)
                {
                    aminoAcid = "n";
                }
                else if (n3 == sequenceStr.Length + 1)
                {
                    aminoAcid = "c";
                }
                else
                {
                    aminoAcid = sequenceStr.Substring(n3 - 1, 1);
                }
                n1 = pstr.IndexOf("monoisotopicMassDelta=", n2);
                // Skips the 22-character attribute name and its opening quote.
                n1 += 23;
                n2 = pstr.IndexOf("\"", n1);
                deltaMass = double.Parse(pstr.Substring(n1, n2 - n1));
                // Deltas below 0.001 and every modification on "C" are skipped, so they never
                // become names.
                if (deltaMass >= 0.001 && aminoAcid != "C")
                {
                    // Adding 0.5 before the int cast rounds the positive sum to the nearest
                    // integer. 131.04048 + 15.9949 = 147.03538, plus 0.5 = 147.535, which
                    // truncates to 147 and gives the key "M[147]".
                    mass = (int)(massMap[aminoAcid] + deltaMass + 0.5);
                    aminoAcid = aminoAcid + "[" + mass.ToString() + "]";
                    if (tmap.ContainsKey(aminoAcid))
                    {
                        tmap[aminoAcid]++;
                    }
                    else
                    {
                        tmap.Add(aminoAcid, 1);
                    }
                }
                n1 = pstr.IndexOf("location=", n2);
            }
            foreach (var item in tmap)
            {
                if (!modificationNameMap.ContainsKey(item.Key))
                {
                    modificationNameMap.Add(item.Key, item.Value);
                }
                else
                {
                    if (item.Value > modificationNameMap[item.Key])
                        modificationNameMap[item.Key] = item.Value;
                }
            }
        }

        /// <summary>
        /// Scans mzIdentML text for Peptide elements, which may sit on one line, share a line with
        /// others, or span several lines, and passes each one to handlePeptideXMLStrInMZIdentML.
        /// </summary>
        private void readModificationNameFromMZIdentMLFile()
        {
            string line_buffer;

            List<string> peptideFileList = pandaView.M_loadDataControl.dataGetPeptideFilesList();
            if (isTwoListEqual(peptideFileList, pandaView.M_setParamControl.M_lastPeptideFileList))
            {
                modificationNameMap = pandaView.M_setParamControl.M_lastModificationNameMap;
                return;
            }
            pandaView.M_setParamControl.M_lastPeptideFileList = peptideFileList;
            for (int i = 0; i < peptideFileList.Count; i++)
            {
                string peptideFile = peptideFileList[i];
                if (File.Exists(peptideFile))
                {
                    try
                    {
                        StreamReader sr = new StreamReader(readFileToMemory(peptideFile));

                        line_buffer = sr.ReadLine();
                        int n1, n2;
                        string pstr;
                        while (line_buffer != null)
                        {
                            n1 = line_buffer.IndexOf("<Peptide id=");
                            if (n1 >= 0)
                            {
                                n2 = line_buffer.IndexOf("</Peptide>");
                                if (n2 >= 0)
                                {
                                    // Skips the 13 characters of `<Peptide id="`. The text taken
                                    // runs up to and including the '<' of the closing tag, which
                                    // the handler does not read.
                                    pstr = line_buffer.Substring(n1+13, n2 - n1-13+1);
                                    handlePeptideXMLStrInMZIdentML(pstr);
                                    // Continues with whatever follows the 10-character closing
                                    // tag, so a second Peptide on the same line is found on the
                                    // next pass.
                                    line_buffer =  line_buffer.Substring(n2 + 10);
                                }
                                else
                                {
                                    // The element continues on later lines. Each following line is
                                    // appended until one contains the closing tag, and only the
                                    // part before that tag is appended from that line.
                                    pstr = line_buffer.Substring(n1+13);
                                    line_buffer = sr.ReadLine();
                                    n2 = line_buffer.IndexOf("</Peptide>");
                                    while(n2<0)
                                    {
                                        pstr = pstr + line_buffer;
                                        line_buffer = sr.ReadLine();
                                        n2 = line_buffer.IndexOf("</Peptide>");
                                    }
                                    pstr = pstr + line_buffer.Substring(0,n2);
                                    handlePeptideXMLStrInMZIdentML(pstr);
                                    line_buffer = line_buffer.Substring(n2 + 10);
                                }
                            }
                            else
                            {
                                // Lines without a Peptide start are skipped. A line is only
                                // replaced by the rest of itself after a closing tag, so the scan
                                // moves forward.
                                line_buffer = sr.ReadLine();
                            }
                        }
                        sr.Close();
                    }
                    catch (IOException)
                    {
                        pandaView.M_setParamControl.M_lastPeptideFileList = null;
                    }
                }
            }
            pandaView.M_setParamControl.M_lastModificationNameMap = modificationNameMap;
        }


        /// <summary>
        /// True only when both lists are non-null, non-empty and hold the same strings in any
        /// order. It sorts both lists in place to compare them element by element, so the caller's
        /// list and the stored list are reordered.
        /// </summary>
        private bool isTwoListEqual(List<string> list1, List<string> list2)
        {
            if(list1 == null || list2 == null || list1.Count == 0 || list2.Count ==0 || list1.Count != list2.Count)
                return false;
            list1.Sort();
            list2.Sort();
            for (int i = 0; i < list1.Count; i++)
            {
                if (list1[i] != list2[i])
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Decodes the whole file with StreamReader's default detection and re-encodes it as UTF-8
        /// in a MemoryStream. The reader that wraps this stream then decodes it as UTF-8 by
        /// default, and the file itself is closed when the using block ends.
        /// </summary>
        private MemoryStream readFileToMemory(string fileName)
        {
            string outputStr = string.Empty;
            using (StreamReader sr = new StreamReader(fileName))
            {
                outputStr = sr.ReadToEnd();
            }
            return new MemoryStream(Encoding.UTF8.GetBytes(outputStr));
          
        }


        /// <summary>
        /// Public check for an empty modification map. If nothing was found it shows a prompt,
        /// closes and disposes this form, and returns true; otherwise it returns false and leaves
        /// the form untouched.
        /// </summary>
        public bool isNonPeptideListInFileList()
        {
            if (modificationNameMap.Count == 0)
            {
                Utility.MsgBox.Show(LanguageManage.GetLanguageFontFamilyName(), LanguageManage.GetLanguageFontSize(), LanguageManage.GetString((int)SID.SID_NoIdentification), LanguageManage.GetString((int)SID.SID_Prompt), LanguageManage.GetString((int)SID.SID_OK));
                this.cancelButton_Click(null, null);
                return true;
            }
            return false;
        }
        #region Events
        private void okButton_Click(object sender, EventArgs e)
        {
            string composition = "";
            string position = "";
            string modiSites = "";
            foreach (DataGridViewRow row in this.selectLabelDataGridView.Rows)
            {
                string name = row.Cells[0].Value.ToString();
                composition = composition + name + "@";
                string pos = row.Cells[1].Value.ToString();
                position = position + pos + ",";
                // When the position is "anywhere" the chosen ModSite cell gives the site.
                // Otherwise the position text itself is used, because the position handler clears
                // the ModSite cell for terminal positions.
                if (pos == "anywhere")
                {
                    composition = composition + row.Cells[2].Value.ToString() + "@";
                    modiSites = modiSites + row.Cells[2].Value.ToString() + ",";
                }
                else
                {
                    composition = composition + pos + "@";
                    modiSites = modiSites + pos + ",";
                }
                composition = composition + row.Cells[3].Value.ToString() + "@";
                composition = composition + row.Cells[4].Value.ToString()  + "@";
                // The name comes from a combo box filled with the map's keys, so this lookup finds
                // the count gathered by the readers.
                composition = composition + modificationNameMap[name]+";";
            }
            pandaView.M_setParamControl.M_composition = composition;
            // Removes the trailing comma. This needs at least one row; the delete handler disables
            // OK once the grid is empty.
            pandaView.M_setParamControl.M_position = position.Substring(0, position.Length-1);
            pandaView.M_setParamControl.M_modiSites = modiSites.Substring(0, modiSites.Length-1);

            cancelButton_Click(null, null);
        }

        /// <summary>
        /// Also called by okButton_Click and isNonPeptideListInFileList, so every way of leaving
        /// the form ends with it closed and disposed.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.Hide();
            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// Builds a one-column table with one row per value. The combo cells bind both ValueMember
        /// and DisplayMember to this column name.
        /// </summary>
        private DataTable createDataTableForComboBox(string name,List<string> valueList)
        {
            DataTable table = new DataTable();
            DataColumn column = new DataColumn(name);
            table.Columns.Add(column);
            for (int i = 0; i < valueList.Count; i++)
            {
                table.Rows.Add(new object[] { valueList[i] });
            }
            return table;
        }

        /// <summary>
        /// Creates the five cells in the grid's column order (name, position, site, mass, layer),
        /// and each combo box starts on its first choice. The site choices and the mass text box
        /// are editable, and OK is enabled once the row is added.
        /// </summary>
        private void addRowButton_Click(object sender, EventArgs e)
        {
            DataGridViewRow row = new DataGridViewRow();

            DataGridViewComboBoxCell cbx;
            List<string> list = new List<string>();


            cbx = new DataGridViewComboBoxCell();
            cbx.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            row.Cells.Add(cbx);
            list.Clear();
            list = modificationNameMap.Keys.ToList();
            // With no modification names the method returns before adding anything, and the
            // half-built row is discarded.
            if (list.Count == 0)
            {
                return;
            }
            DataTable table = createDataTableForComboBox("name",list);
            cbx.DataSource = table; //给单元格管理的数据表绑定 
            cbx.ValueMember = "name";
            cbx.DisplayMember = "name";
            cbx.Value = list[0];


            cbx = new DataGridViewComboBoxCell();
            cbx.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            row.Cells.Add(cbx);
            list.Clear();
            // The order matters: modPosition_SelectedIndexChanged treats index 0 ("anywhere") as
            // the only position with its own site, and it recognises this list by its four items.
            list.Add("anywhere");
            list.Add("C-terminal");
            list.Add("N-terminal");
            list.Add("NC-terminal");

            table = createDataTableForComboBox("name",list);
            cbx.DataSource = table; //给单元格管理的数据表绑定 
            cbx.ValueMember = "name";
            cbx.DisplayMember = "name";
            cbx.Value = list[0];

            cbx = new DataGridViewComboBoxCell();
            cbx.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            row.Cells.Add(cbx);
            list.Clear();
            string[] modSiteSelect = Regex.Split("A;C;D;E;F;G;H;I;K;L;M;N;P;Q;R;S;T;V;W;Y", @";", RegexOptions.IgnoreCase);
            foreach (string s in modSiteSelect)
            {
                list.Add(s);
            }
            table = createDataTableForComboBox("name",list);
            cbx.DataSource = table; //给单元格管理的数据表绑定 
            cbx.ValueMember = "name";
            cbx.DisplayMember = "name";
            cbx.Value = list[0];

            // The mass starts as "0.0"; modMassColumnTextBox_KeyPress keeps later typing parseable
            // as a double.
            var tbx = new DataGridViewTextBoxCell();
            row.Cells.Add(tbx);
            tbx.Value = "0.0";

            cbx = new DataGridViewComboBoxCell();
            cbx.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            row.Cells.Add(cbx);
            list.Clear();
            // Layer choices run from 1 up to the sample count reported by the load control, so 3
            // samples give "1", "2", "3".
            int sample_number = int.Parse(pandaView.M_loadDataControl.dataGetSampleNumber());
            for (int i = 1; i <= sample_number; i++)
            {
                list.Add(string.Format("{0}", i));
            }
            table = createDataTableForComboBox("name",list);
            cbx.DataSource = table; //给单元格管理的数据表绑定 
            cbx.ValueMember = "name";
            cbx.DisplayMember = "name";
            cbx.Value = list[0];

            this.selectLabelDataGridView.Rows.Add(row);

            if (!this.okButton.Enabled)
                this.okButton.Enabled = true;
        }

        private void deleteRowButton_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in this.selectLabelDataGridView.SelectedRows)
            {
                this.selectLabelDataGridView.Rows.Remove(row);
            }
            if (this.selectLabelDataGridView.Rows.Count == 0)
            {
                this.okButton.Enabled = false;
            }
        }

        /// <summary>
        /// The grid reuses its editing controls. Removing the handler before adding it keeps each
        /// control to one subscription, however often editing starts.
        /// </summary>
        private void selectLabelDataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (this.selectLabelDataGridView.CurrentCell.ColumnIndex == 3)
            {
                TextBox txt = e.Control as TextBox;
                txt.KeyPress -= new KeyPressEventHandler(modMassColumnTextBox_KeyPress);
                txt.KeyPress += new KeyPressEventHandler(modMassColumnTextBox_KeyPress);
            }
            else if(this.selectLabelDataGridView.CurrentCell.ColumnIndex == 1)
            {
                ComboBox cbx = e.Control as ComboBox;
                cbx.SelectedIndexChanged -= new EventHandler(modPosition_SelectedIndexChanged);
                cbx.SelectedIndexChanged += new EventHandler(modPosition_SelectedIndexChanged);
            }
        }

        private void modPosition_SelectedIndexChanged(object sender, System.EventArgs e)
        {
                // Acts only while the position column is being edited and the combo box holds the
                // four position choices.
                if (this.selectLabelDataGridView.CurrentCell.ColumnIndex == 1 && ((DataGridViewComboBoxEditingControl)this.selectLabelDataGridView.EditingControl).Items.Count == 4)
                {
                    DataGridViewComboBoxEditingControl cbx = (DataGridViewComboBoxEditingControl)sender;
                    object selectedValue = cbx.SelectedValue;

                    if (selectedValue != null && selectedValue.ToString().Length>1)
                    {
                        // "anywhere" resets the site cell to "A" and makes it editable. Any
                        // terminal position clears the site and locks it, because okButton_Click
                        // then uses the position text as the site.
                        if (cbx.SelectedIndex == 0)
                        {
                            DataGridViewComboBoxCell cell= (DataGridViewComboBoxCell)(this.selectLabelDataGridView.Rows[cbx.EditingControlRowIndex].Cells[2]);
                            cell.Value = "A";
                            cell.ReadOnly = false;
                        }
                        else if (cbx.SelectedIndex > 0)
                        {
                            DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)(this.selectLabelDataGridView.Rows[cbx.EditingControlRowIndex].Cells[2]);
                            cell.Value = null;
                            cell.ReadOnly = true;
                        }                      
                    }
                }
        }

        /// <summary>
        /// Filters keys typed into a ModMass cell so the text stays parseable as a double. Keys
        /// with codes up to 32, such as backspace, pass through unchanged.
        /// </summary>
        private void modMassColumnTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs  e)
        {
            TextBox txt = sender as TextBox;

            // A space is replaced by the null character, which cancels the key.
            if (e.KeyChar == (char)32)//空格
            {
                e.KeyChar = (char)0;
            }
            // A minus sign is accepted only as the first character of an empty cell.
            if (e.KeyChar == '-' && txt.Text.Length == 0)//负号
            {
                return;
            }
            if (e.KeyChar > 32)
            {
                try
                {
                    // The new character is tested as if appended at the end, whatever the caret
                    // position. With text "1.5", '2' gives "1.52" and is kept, while 'a' gives
                    // "1.5a" and is cancelled.
                    Double.Parse(txt.Text + e.KeyChar.ToString());
                }
                catch
                {
                    e.KeyChar = (char)0;
                }

            }
        }

        #endregion

        /// <summary>
        /// Disposes the designer container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the buttons and the five grid columns. Their order fixes the cell indices 0 to 4
        /// used by SetLanguage, addRowButton_Click, okButton_Click and the editing handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrecursorIonQuantificationForm));
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.selectLabelDataGridView = new System.Windows.Forms.DataGridView();
            this.addRowButton = new System.Windows.Forms.Button();
            this.deleteRowButton = new System.Windows.Forms.Button();
            this.modificationNameColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.positionColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.modSiteColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.modMassColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.layerColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.selectLabelDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(496, 302);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 10;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(663, 302);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 11;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // selectLabelDataGridView
            // 
            this.selectLabelDataGridView.AllowUserToAddRows = false;
            this.selectLabelDataGridView.AllowUserToDeleteRows = false;
            this.selectLabelDataGridView.AllowUserToResizeRows = false;
            this.selectLabelDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.selectLabelDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.selectLabelDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.modificationNameColumn,
            this.positionColumn,
            this.modSiteColumn,
            this.modMassColumn,
            this.layerColumn});
            this.selectLabelDataGridView.Location = new System.Drawing.Point(12, 12);
            this.selectLabelDataGridView.Name = "selectLabelDataGridView";
            this.selectLabelDataGridView.RowTemplate.Height = 23;
            this.selectLabelDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.selectLabelDataGridView.Size = new System.Drawing.Size(760, 273);
            this.selectLabelDataGridView.TabIndex = 12;
            this.selectLabelDataGridView.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.selectLabelDataGridView_EditingControlShowing);
            // 
            // addRowButton
            // 
            this.addRowButton.Location = new System.Drawing.Point(54, 302);
            this.addRowButton.Name = "addRowButton";
            this.addRowButton.Size = new System.Drawing.Size(75, 23);
            this.addRowButton.TabIndex = 13;
            this.addRowButton.Text = "Add";
            this.addRowButton.UseVisualStyleBackColor = true;
            this.addRowButton.Click += new System.EventHandler(this.addRowButton_Click);
            // 
            // deleteRowButton
            // 
            this.deleteRowButton.Location = new System.Drawing.Point(218, 302);
            this.deleteRowButton.Name = "deleteRowButton";
            this.deleteRowButton.Size = new System.Drawing.Size(75, 23);
            this.deleteRowButton.TabIndex = 14;
            this.deleteRowButton.Text = "Delete";
            this.deleteRowButton.UseVisualStyleBackColor = true;
            this.deleteRowButton.Click += new System.EventHandler(this.deleteRowButton_Click);
            // 
            // modificationNameColumn
            // 
            this.modificationNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.modificationNameColumn.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.modificationNameColumn.HeaderText = "Modification name";
            this.modificationNameColumn.Name = "modificationNameColumn";
            this.modificationNameColumn.Width = 113;
            // 
            // positionColumn
            // 
            this.positionColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.positionColumn.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.positionColumn.HeaderText = "Position";
            this.positionColumn.Name = "positionColumn";
            this.positionColumn.Width = 59;
            // 
            // modSiteColumn
            // 
            this.modSiteColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.modSiteColumn.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.modSiteColumn.HeaderText = "ModSite";
            this.modSiteColumn.Name = "modSiteColumn";
            this.modSiteColumn.Width = 53;
            // 
            // modMassColumn
            // 
            this.modMassColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.modMassColumn.HeaderText = "ModMass";
            this.modMassColumn.Name = "modMassColumn";
            this.modMassColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.modMassColumn.Width = 53;
            // 
            // layerColumn
            // 
            this.layerColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.layerColumn.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.layerColumn.HeaderText = "Layer";
            this.layerColumn.Name = "layerColumn";
            // 
            // PrecursorIonQuantificationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 337);
            this.Controls.Add(this.deleteRowButton);
            this.Controls.Add(this.addRowButton);
            this.Controls.Add(this.selectLabelDataGridView);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrecursorIonQuantificationForm";
            this.Text = "PrecursorIonQuantificationForm";
            ((System.ComponentModel.ISupportInitialize)(this.selectLabelDataGridView)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
