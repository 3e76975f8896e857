/*
 * Backs the parameter page of the quantification setup: it holds XIC peak and retention-time
 * limits, peptide FDR, working path, cross-quant flag and the labeling choice. The constructor
 * builds fixed label tables, fills the two list boxes from them, picks a label-free or labeled
 * enable state from pandaView.M_loadDataControl, localizes captions and loads defaults.
 * Radio-button and list-box events then move the control through product or precursor modes, and
 * the list-box handlers also lock or unlock the layer-number spinner owned by the load-data
 * control. Callers read and write values through the dataGet/dataSet methods, which return raw
 * text or codes derived from the selected label entry. saveControlEnable and recoverControlEnable
 * must be called as a pair to disable every input and later put back its earlier state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;

using Utility;

namespace PANDA
{
    public partial class SetParameterUserControl : UserControl
    {
        /// <summary>
        /// Owning view; its M_loadDataControl is queried for config source, label-free mode,
        /// peptide file type and the layer-number spinner.
        /// </summary>
        private PandaView pandaView;

        #region private parameter not in ui

        /// <summary>
        /// Custom composition, modification sites and position, returned by the dataGet methods
        /// only when the "Customized" precursor entry is selected; they start as empty strings and
        /// are set from outside through the properties below.
        /// </summary>
        private String m_composition;
        private String m_modiSites;
        private String m_position;
        /// <summary>
        /// Only stored and handed back through its property; nothing in this class reads it.
        /// </summary>
        private Dictionary<string, int> m_lastModificationNameMap;
        private List<string> m_lastPeptideFileList;

        /// <summary>
        /// Maps each product list box entry to a semicolon-separated list of numbers; the key must
        /// match the list item text exactly, since dataGetComposition looks it up by
        /// SelectedItem.ToString().
        /// </summary>
        private Dictionary<string, string> m_productDefine;
        /// <summary>
        /// Each value is a semicolon-separated list of labels whose fields are split by '@'; the
        /// second field is a residue letter, a terminal name or X, which dataGetModiSites and
        /// dataGetPosition read.
        /// </summary>
        private Dictionary<string, string> m_precursorDefine;
        /// <summary>
        /// Same keys as m_precursorDefine and used instead of it for xml and mzid peptide files;
        /// the SILAC and 18O entries differ only in their first field, the others are identical.
        /// </summary>
        private Dictionary<string, string> m_precursorDefineForPepXMLAndMZID;

        #endregion

        /// <summary>
        /// Plain pass-through accessor for the customized composition used when the precursor
        /// "Customized" entry is chosen.
        /// </summary>
        public String M_composition
        {
            set { this.m_composition = value; }
            get { return this.m_composition; }
        }

        public String M_modiSites
        {
            set { this.m_modiSites = value; }
            get { return this.m_modiSites; }
        }

        public String M_position
        {
            set { this.m_position = value; }
            get { return this.m_position; }
        }

        /// <summary>
        /// Plain accessor; the map is kept here for other code and is never used inside this class.
        /// </summary>
        public Dictionary<string, int> M_lastModificationNameMap
        {
            get { return m_lastModificationNameMap; }
            set { m_lastModificationNameMap = value; }
        }

        public List<string> M_lastPeptideFileList
        {
            get { return m_lastPeptideFileList; }
            set { m_lastPeptideFileList = value; }
        }

        /// <summary>
        /// The label tables are filled before InitializeComponent but the list boxes only after it,
        /// because the designer creates the list box objects; the dictionary for saved enable
        /// states is also created here so recoverControlEnable can run on an empty map before any
        /// save.
        /// </summary>
        public SetParameterUserControl(PandaView pandaView)
        {
            this.pandaView = pandaView;
            this.m_composition = "";
            this.m_modiSites = "";
            this.m_position = "";

            saveControlEnabledDic = new Dictionary<Control, bool>();

            #region init m_productDefine
            m_productDefine = new Dictionary<string, string>();
            m_productDefine["iTRAQ 4-plex"] = "114.110679;115.107714;116.111069;117.114424";
            m_productDefine["iTRAQ 8-plex"] = "113.107324;114.110679;115.107714;116.111069;117.114424;118.111459;119.114814;121.121523";
            m_productDefine["TMT 2-plex"] = "126.127726;127.131080";
            m_productDefine["TMT 6-plex"] = "126.127726;127.131080;128.134435;129.137790;130.141145;131.138180";
            m_productDefine["TMT 10-plex"] = "126.127725;127.124760;127.131079;128.128114;128.134433;129.131468;129.137787;130.134822;130.141141;131.138176";
            #endregion


            #region init m_precursorDefine m_precursorDefineForPepXMLAndMZID
            m_precursorDefine = new Dictionary<string, string>();
            m_precursorDefine["SILAC-K6"] = "Label:13C(6) (K)@K@6.020129@2@2;";
            m_precursorDefine["SILAC-K6R6"] = "Label:13C(6) (K)@K@6.020129@2@2;Label:13C(6) (R)@R@6.020129@2@2;";
            m_precursorDefine["SILAC-K6R10"] = "Label:13C(6) (K)@K@6.020129@2@2;Label:13C(6)15N(4) (R)@R@10.008269@2@2;";
            m_precursorDefine["SILAC-K8R10"] = "Label:13C(6)15N(2) (K)@K@8.014199@2@2;Label:13C(6)15N(4) (R)@R@10.008269@2@2;";
            m_precursorDefine["18O"] = "Label:18O(2) (C-term)@C-terminal@4.008491@2@2;Label:18O(1) (C-term)@C-terminal@2.004246@2@2;";
            m_precursorDefine["15N"] = "15N@X@0@0@0";
            m_precursorDefine["ICAT-C:13C(9)"] = "ICAT-C (C)@C@227.126991@1@2;ICAT-C:13C(9) (C)@C@236.157185@2@2;";
            m_precursorDefine["ICAT-D:2H(8)"] = "ICAT-D (C)@C@442.224991@1@2;ICAT-D:2H(8) (C)@C@450.275205@2@2;";
            m_precursorDefine["ICAT-G:2H(8)"] = "ICAT-G (C)@C@486.251206@1@2;ICAT-G:2H(8) (C)@C@494.301420@2@2;";
            m_precursorDefine["ICAT-H:13C(6)"] = "ICAT-H (C)@C@345.097915@1@2;ICAT-H:13C(6) (C)@C@351.118044@2@2;";
            m_precursorDefine["ICPL:13C(6)"] = "ICPL (K)@K@105.021464@1@2;ICPL (N-term)@N-terminal@105.021464@1@2;ICPL:13C(6) (K)@K@111.041593@2@2;ICPL:13C(6) (N-term)@N-terminal@111.041593@2@2;";
            m_precursorDefine["ICPL:13C(6)2H(4)"] = "ICPL (K)@K@105.021464@1@2;ICPL (N-term)@N-terminal@105.021464@1@2;ICPL:13C(6)2H(4) (K)@K@115.066700@2@2;ICPL:13C(6)2H(4) (N-term)@N-terminal@115.066700@2@2;";
            m_precursorDefine["ICPL:2H(4)"] = "ICPL (K)@K@105.021464@1@2;ICPL (N-term)@N-terminal@105.021464@1@2;ICPL:2H(4) (K)@K@109.046571@2@2;ICPL:2H(4) (N-term)@N-terminal@109.046571@2@2;";

            m_precursorDefineForPepXMLAndMZID = new Dictionary<string, string>();
            m_precursorDefineForPepXMLAndMZID["SILAC-K6"] = "K[134]@K@6.020129@2@2;";
            m_precursorDefineForPepXMLAndMZID["SILAC-K6R6"] = "K[134]@K@6.020129@2@2;R[162]@R@6.020129@2@2;";
            m_precursorDefineForPepXMLAndMZID["SILAC-K6R10"] = "K[134]@K@6.020129@2@2;R[166]@R@10.008269@2@2;";
            m_precursorDefineForPepXMLAndMZID["SILAC-K8R10"] = "K[136]@K@8.014199@2@2;R[166]@R@10.008269@2@2;";
            m_precursorDefineForPepXMLAndMZID["18O"] = "c[21]@C-terminal@4.008491@2@2;c[19]@C-terminal@2.004246@2@2;";
            m_precursorDefineForPepXMLAndMZID["15N"] = "15N@X@0@0@0";
            m_precursorDefineForPepXMLAndMZID["ICAT-C:13C(9)"] = "ICAT-C (C)@C@227.126991@1@2;ICAT-C:13C(9) (C)@C@236.157185@2@2;";
            m_precursorDefineForPepXMLAndMZID["ICAT-D:2H(8)"] = "ICAT-D (C)@C@442.224991@1@2;ICAT-D:2H(8) (C)@C@450.275205@2@2;";
            m_precursorDefineForPepXMLAndMZID["ICAT-G:2H(8)"] = "ICAT-G (C)@C@486.251206@1@2;ICAT-G:2H(8) (C)@C@494.301420@2@2;";
            m_precursorDefineForPepXMLAndMZID["ICAT-H:13C(6)"] = "ICAT-H (C)@C@345.097915@1@2;ICAT-H:13C(6) (C)@C@351.118044@2@2;";
            m_precursorDefineForPepXMLAndMZID["ICPL:13C(6)"] = "ICPL (K)@K@105.021464@1@2;ICPL (N-term)@N-terminal@105.021464@1@2;ICPL:13C(6) (K)@K@111.041593@2@2;ICPL:13C(6) (N-term)@N-terminal@111.041593@2@2;";
            m_precursorDefineForPepXMLAndMZID["ICPL:13C(6)2H(4)"] = "ICPL (K)@K@105.021464@1@2;ICPL (N-term)@N-terminal@105.021464@1@2;ICPL:13C(6)2H(4) (K)@K@115.066700@2@2;ICPL:13C(6)2H(4) (N-term)@N-terminal@115.066700@2@2;";
            m_precursorDefineForPepXMLAndMZID["ICPL:2H(4)"] = "ICPL (K)@K@105.021464@1@2;ICPL (N-term)@N-terminal@105.021464@1@2;ICPL:2H(4) (K)@K@109.046571@2@2;ICPL:2H(4) (N-term)@N-terminal@109.046571@2@2;";
            #endregion

            // Creates every child control; any access to them above this line would hit null
            // fields.
            InitializeComponent();

            #region init productListBox precursorListBox

            // Each product key becomes one list entry, so product list indices line up with the
            // dictionary keys.
            foreach (String key in m_productDefine.Keys)
            {
                productListBox.Items.Add(key);
            }

            // "Customized" is added before the predefined keys so it always sits at index 0;
            // getLabeledParameterSource and precursorListBox_SelectedIndexChanged treat index 0 as
            // customized and any higher index as predefined.
            precursorListBox.Items.Add("Customized");
            foreach (String key in m_precursorDefine.Keys)
            {
                precursorListBox.Items.Add(key);
            }
            #endregion
            
            this.workingPathTextBox.Text = Application.StartupPath;

            // A config loaded from file always gets the label-free layout; a new config chooses by
            // pandaView.isLabelFreeQuantificationWhenNewConfig, the same rule SetAllControlEnabled
            // applies later.
            if (pandaView.M_loadDataControl.IsLoadConfigFromFile())
            {
                setLabelFreeControlEnabled();
            }
            else
            {
                if (pandaView.isLabelFreeQuantificationWhenNewConfig())
                {
                    setLabelFreeControlEnabled();
                }
                else
                {
                    setLabeledControlEnabled();
                }
            }


            // Localizes captions after the enable state is set; setDefautValueToControl runs last
            // so the cross-quant box ends up checked and all fields hold their default text.
            SetLanguage();

            setDefautValueToControl();
        }

        /// <summary>
        /// Restores every numeric field to the same text the designer assigns, checks cross quant
        /// and points the working path back to the application folder; resetButton_Click reuses it,
        /// so defaults are kept in this one place besides the designer.
        /// </summary>
        private void setDefautValueToControl()
        {

            this.doCrossQuantCheckBox.Checked = true;

            this.peakMinNumberTextBox.Text = "-10.000000";
            this.peakMaxNumberTextBox.Text = "10.000000";
            this.peakSNcutoff_NumberTextBox.Text = "2.000000";
            this.goodnessFitNumberTextBox.Text = "0.600000";

            this.rtMinNumberTextBox.Text = "-5.000000";
            this.rtMaxNumberTextBox.Text = "5.000000";
            this.rtGapNumberTextBox.Text = "0.200000";
            this.peptideFDRNumberTextBox.Text = "0.010000";

            this.workingPathTextBox.Text = Application.StartupPath;
        }

        /// <summary>
        /// Exposes the precursor list box itself, so callers can read or change its selection
        /// directly.
        /// </summary>
        public ListBox getPrecursorListBox()
        {
            return this.precursorListBox;
        }

        /// <summary>
        /// Unchecks and disables both mode radio buttons and empties both list selections so no
        /// label entry can be reported; getLabeledParameterSource then yields 0. Cross quant is
        /// editable only for a new config, not for one loaded from file.
        /// </summary>
        public void setLabelFreeControlEnabled()
        {
            this.productRadioButton.Checked = false;
            this.productRadioButton.Enabled = false;
            this.precursorRadioButton.Checked = false;
            this.precursorRadioButton.Enabled = false;
            this.selectLabelMethodButton.Enabled = false;
            this.productListBox.Enabled = false;
            this.productListBox.SelectedItems.Clear();
            this.precursorListBox.Enabled = false;
            this.precursorListBox.SelectedItems.Clear();
            // Same config-source test as the constructor; a loaded config keeps the cross-quant
            // box locked.
            if (pandaView.M_loadDataControl.IsLoadConfigFromFile())
            {
                doCrossQuantCheckBox.Enabled = false;
            }
            else
            {
                doCrossQuantCheckBox.Enabled = true;
            }
        }

        /// <summary>
        /// Leaves both radio buttons enabled but unchecked, so the user must pick product or
        /// precursor before either list becomes usable; cross quant is locked in every labeled
        /// mode.
        /// </summary>
        public void setLabeledControlEnabled()
        {
            this.productRadioButton.Checked = false;
            this.productRadioButton.Enabled = true;
            this.precursorRadioButton.Checked = false;
            this.precursorRadioButton.Enabled = true;
            this.selectLabelMethodButton.Enabled = false;
            this.productListBox.Enabled = false;
            this.productListBox.SelectedItems.Clear();
            this.precursorListBox.Enabled = false;
            this.precursorListBox.SelectedItems.Clear();
            this.doCrossQuantCheckBox.Enabled = false;
        }

        /// <summary>
        /// Setting SelectedIndex to 0 raises productListBox_SelectedIndexChanged, which, while the
        /// product radio is checked, locks the layer spinner to the plex count of the first entry.
        /// </summary>
        public void setLabeledProductControlEnabled()
        {
            this.selectLabelMethodButton.Enabled = false;
            this.productListBox.Enabled = true;
            this.productListBox.SelectedIndex = 0;
            this.precursorListBox.Enabled = false;
            this.precursorListBox.SelectedItems.Clear();
            this.doCrossQuantCheckBox.Enabled = false;
        }

        /// <summary>
        /// Selecting index 0 picks "Customized"; its SelectedIndexChanged handler enables the
        /// label-method button and the layer spinner when the precursor radio is checked.
        /// </summary>
        public void setLabeledPrecursorControlEnabled()
        {
            this.selectLabelMethodButton.Enabled = true;
            this.productListBox.Enabled = false;
            this.productListBox.SelectedItems.Clear();
            this.precursorListBox.Enabled = true;
            this.precursorListBox.SelectedIndex = 0;
            this.doCrossQuantCheckBox.Enabled = false;
        }

        /// <summary>
        /// A loaded config makes all numeric fields, reset and working-path controls read-only,
        /// then the label controls are set by the same rule as in the constructor.
        /// </summary>
        public void SetAllControlEnabled(bool isLoadFromConfigFile)
        {
            this.peakMinNumberTextBox.Enabled = !isLoadFromConfigFile;
            this.peakMaxNumberTextBox.Enabled = !isLoadFromConfigFile;
            this.peakSNcutoff_NumberTextBox.Enabled = !isLoadFromConfigFile;
            this.goodnessFitNumberTextBox.Enabled = !isLoadFromConfigFile;

            this.rtMinNumberTextBox.Enabled = !isLoadFromConfigFile;
            this.rtMaxNumberTextBox.Enabled = !isLoadFromConfigFile;
            this.rtGapNumberTextBox.Enabled = !isLoadFromConfigFile;
            this.peptideFDRNumberTextBox.Enabled = !isLoadFromConfigFile;

            this.resetButton.Enabled = !isLoadFromConfigFile;
            this.workingPathButton.Enabled = !isLoadFromConfigFile;
            this.workingPathTextBox.Enabled = !isLoadFromConfigFile;

            if (isLoadFromConfigFile)
            {
                setLabelFreeControlEnabled();
            }
            else
            {
                if (pandaView.isLabelFreeQuantificationWhenNewConfig())
                {
                    setLabelFreeControlEnabled();
                }
                else
                {
                    setLabeledControlEnabled();
                }
            }
        }

        /// <summary>
        /// Replaces the designer captions with strings from LanguageManage by numeric id; the two
        /// ppm labels share one id and the three minute labels share another, so each unit text is
        /// defined once.
        /// </summary>
        public void SetLanguage()
        {
            this.doCrossQuantCheckBox.Text = LanguageManage.GetString(3025);

            this.xicPeakGroupBox.Text = LanguageManage.GetString(3002);
            this.xicRTGroupBox.Text = LanguageManage.GetString(3003);

            this.peakMinLabel.Text = LanguageManage.GetString(3004);
            this.rtMinLabel.Text = LanguageManage.GetString(3014);

            this.peakMaxlabel.Text = LanguageManage.GetString(3005);
            this.rtMaxLabel.Text = LanguageManage.GetString(3015);

            this.peakMax_ppmLabel.Text = LanguageManage.GetString(3006);
            this.peakMin_ppmLabel.Text = LanguageManage.GetString(3006);

            this.rtMinMinuteLabel.Text = LanguageManage.GetString(3007);
            this.rtMaxMinutelabel.Text = LanguageManage.GetString(3007);
            this.rtGapMinuteLabel.Text = LanguageManage.GetString(3007);

            this.peakSNCutOffLabel.Text = LanguageManage.GetString(3008);
            this.goodnessFitLabel.Text = LanguageManage.GetString(3009);

            this.rtGapLabel.Text = LanguageManage.GetString(3010);
            this.resetButton.Text = LanguageManage.GetString(3011);
            this.peptideFDRLabel.Text = LanguageManage.GetString(3012);
            this.workingPathButton.Text = LanguageManage.GetString(3013);

            this.productRadioButton.Text = LanguageManage.GetString(3021);
            this.precursorRadioButton.Text = LanguageManage.GetString(3022);
            this.selectLabelMethodButton.Text = LanguageManage.GetString(3023);
        }

        /// <summary>
        /// Only text fields and the cross-quant box are reset; the label mode and list selections
        /// are left as they are.
        /// </summary>
        private void resetButton_Click(object sender, EventArgs e)
        {
            setDefautValueToControl();
        }

        /// <summary>
        /// The working path changes only when the dialog returns OK; Cancel keeps the old text, and
        /// the dialog is disposed in both cases.
        /// </summary>
        private void workingPathButton_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.ShowNewFolderButton = true;
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                workingPathTextBox.Text = fbd.SelectedPath;
            }
            fbd.Dispose();
        }

        /// <summary>
        /// Uses only the first dropped item even if several paths are dropped; the item may be a
        /// file, and workingPathTextBox_Validated will warn if it is not an existing directory. The
        /// I-beam cursor is restored here because DragEnter switched it to an arrow.
        /// </summary>
        private void workingPathTextBox_DragDrop(object sender, DragEventArgs e)
        {
            String path = ((System.Array)e.Data.GetData(DataFormats.FileDrop)).GetValue(0).ToString();
            workingPathTextBox.Text = path;
            workingPathTextBox.Cursor = Cursors.IBeam;
        }

        /// <summary>
        /// Only file-drop data is accepted, with a Link effect; any other data shows the no-drop
        /// effect, so DragDrop is never reached for it.
        /// </summary>
        private void workingPathTextBox_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Link;
                workingPathTextBox.Cursor = Cursors.Arrow;
            }
            else e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Fills the group box surface with the user control's back color on every paint, which
        /// hides the group box frame and caption while its radio buttons still paint themselves.
        /// </summary>
        private void productOrFrecursorGroupBox_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.Clear(this.BackColor);
        }

        /// <summary>
        /// A switch between the radio buttons raises CheckedChanged on both of them; both handlers
        /// test the current Checked states rather than the sender, so each event applies the mode
        /// of whichever button is checked at that moment and does nothing while neither is.
        /// </summary>
        private void productRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (isProductIonQuantification())
            {
                setLabeledProductControlEnabled();
            }
            if (isPrecursorIonQuantification())
            {
                setLabeledPrecursorControlEnabled();
            }
        }

        private void precursorRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (isProductIonQuantification())
            {
                setLabeledProductControlEnabled();
            }
            if (isPrecursorIonQuantification())
            {
                setLabeledPrecursorControlEnabled();
            }
        }

        /// <summary>
        /// Product mode is read straight from the radio button, not from any stored state.
        /// </summary>
        private Boolean isProductIonQuantification()
        {
            return productRadioButton.Checked;
        }

        private Boolean isPrecursorIonQuantification()
        {
            return precursorRadioButton.Checked;
        }

        /// <summary>
        /// Codes the current label source: 1 for product with a selected item, 2 for a predefined
        /// precursor (index above 0), 3 for the customized precursor (index 0), 0 otherwise. For
        /// example, precursor checked with no selection has index -1 and yields 0, as does product
        /// checked with nothing selected.
        /// </summary>
        private int getLabeledParameterSource()
        {
            if ((productRadioButton.Checked == true) && (productListBox.SelectedItem != null))
            {
                //查询product   selectedItem不为空
                return 1;
            }
            else if (precursorRadioButton.Checked  == true)
            {
                //查询precursor
                if (precursorListBox.SelectedIndex > 0)
                {
                    //precursor 选择了 predefine
                    return 2;
                }
                else if (precursorListBox.SelectedIndex == 0)
                {
                    //precursor 选择了 customized
                    return 3;
                }
            }
            // Label-free, no radio checked or no usable selection all end here; every dataGet
            // method maps 0 to an empty string.
            return 0;
        }

        /// <summary>
        /// Label-free mode wins over any list selection because the load-data control is asked
        /// first.
        /// </summary>
        public String dataGetQuantificationMethod()
        {
            if (pandaView.M_loadDataControl.IsLabelFreeQuantification())
            {
                return "LabelFree";
            }
            int labeledParameterSource = getLabeledParameterSource();
            if (labeledParameterSource == 1)
            {
                // Keeps the text before the first space, e.g. "iTRAQ 4-plex" returns "iTRAQ" and
                // "TMT 10-plex" returns "TMT", so the plex size is dropped.
                string[] splitedValue = Regex.Split(productListBox.SelectedItem.ToString(), " ", RegexOptions.IgnoreCase);
                return splitedValue[0];
            }
            else if (labeledParameterSource == 2)
            {
                // Predefined precursor entries are returned whole, e.g. "SILAC-K6R10".
                return precursorListBox.SelectedItem.ToString();
            }
            else if (labeledParameterSource == 3)
            {
                return "Customized";
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Returns the label definition string for the current source; for predefined precursors
        /// the table is chosen by the peptide file suffix.
        /// </summary>
        public String dataGetComposition()
        {
            int labeledParameterSource = getLabeledParameterSource();

            //得到peptide的类型
            string peptideFilePostfix = pandaView.M_loadDataControl.GetPeptideFilePostfix();
            // A null or unrecognized suffix leaves the type at 0, so the plain m_precursorDefine
            // table is used.
            int peptideFileType = 0;
            if (peptideFilePostfix != null)
            {
                // Suffixes are compared case-insensitively, so "XML" and "MzId" map to type 1 as
                // well.
                if(peptideFilePostfix.Equals("peplist", StringComparison.CurrentCultureIgnoreCase))
                {
                    peptideFileType = 0;
                }
                else if(peptideFilePostfix.Equals("xml", StringComparison.CurrentCultureIgnoreCase))
                {
                    peptideFileType = 1;
                }
                else if(peptideFilePostfix.Equals("mzid", StringComparison.CurrentCultureIgnoreCase))
                {
                    peptideFileType = 1;
                }
            }

            // Product entries use the same table for every file type.
            if (labeledParameterSource == 1)
            {
                return m_productDefine[productListBox.SelectedItem.ToString()];
            }
            else if (labeledParameterSource == 2)
            {
                if (peptideFileType == 0)
                {
                    return m_precursorDefine[precursorListBox.SelectedItem.ToString()];
                }
                else
                {
                    return m_precursorDefineForPepXMLAndMZID[precursorListBox.SelectedItem.ToString()];
                }
            }
            else if (labeledParameterSource == 3)
            {
                return m_composition;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Product mode always reports "any"; predefined precursors list the second '@' field of
        /// each label; customized returns m_modiSites. The lookup here always uses
        /// m_precursorDefine, whatever the peptide file type.
        /// </summary>
        public String dataGetModiSites()
        {
            int labeledParameterSource = getLabeledParameterSource();
            if (labeledParameterSource == 1)
            {
                return "any";
            }
            else if (labeledParameterSource == 2)
            {
                String ret = "";
                /* 例如:Label:13C(6)15N(2)(K)@K@8.014199@2@2;Label:13C(6)15N(4)(R)@R@10.008269@2@2;
                    里面包含两对标记，中间用;分离。每个标记的字段以@为分隔符，第二个字段为氨基酸。
                        If the tag belongs to the N-term, the value will be either N-terminal or X.
                        If the tag belongs to the C-term, the value will be either C-terminal or X. */

                string[] stringSeparators = new string[] { ";" };
                // Values end with ';', so splitting leaves a trailing empty item, which the loop
                // skips.
                string[] labelInfo = m_precursorDefine[precursorListBox.SelectedItem.ToString()].Split(stringSeparators, StringSplitOptions.None);
                foreach (string item in labelInfo)
                {
                    if (item != "")
                    {
                        // Worked example: "SILAC-K6R10" gives items with second fields K and R,
                        // building "K,R," which the trim below turns into "K,R"; "18O" gives
                        // "C-terminal,C-terminal" and "15N", which has no ';', gives "X".
                        string[] item_split = item.Split(new char[] { '@' });
                        ret = ret + item_split[1] + ",";
                    }
                }

                //去除最后的逗号
                ret = ret.Substring(0, ret.Length - 1);
                return ret;
            }
            else if (labeledParameterSource == 3)
            {
                return m_modiSites;
            }

            return "";
        }

        /// <summary>
        /// Product mode always reports "anywhere"; predefined precursors give one comma-separated
        /// position per label; customized returns m_position.
        /// </summary>
        public String dataGetPosition()
        {
            int labeledParameterSource = getLabeledParameterSource();
            if (labeledParameterSource == 1)
            {
                return "anywhere";
            }
            else if (labeledParameterSource == 2)
            {
                String ret = "";
                /* 例如:Label:13C(6)15N(2)(K)@K@8.014199@2@2;Label:13C(6)15N(4)(R)@R@10.008269@2@2;
                    里面包含两对标记，中间用;分离。每个标记的字段以@为分隔符：
                 * 第二个字段如果是X，那么返回anywhere
                 * 如果是N-terminal和C-terminal中的一个 返回相应的字符
                 * 其他情况 返回anywhere */

                string[] stringSeparators = new string[] { ";" };
                string[] labelInfo = m_precursorDefine[precursorListBox.SelectedItem.ToString()].Split(stringSeparators, StringSplitOptions.None);
                // The 15N entry is one label with no trailing ';', so its first item is the whole
                // value and the method returns "anywhere" at once.
                if (labelInfo[0].Equals("15N@X@0@0@0"))
                {
                    return "anywhere";
                }

                foreach (string item in labelInfo)
                {
                    if (item != "")
                    {
                        string[] item_split = item.Split(new char[] { '@' });
                        // A second field longer than one character is a terminal name and is
                        // passed through; a single residue letter becomes "anywhere". For
                        // "ICPL:13C(6)" the result is "anywhere,N-terminal,anywhere,N-terminal".
                        if (item_split[1].Length > 1)
                        {
                            ret = ret + item_split[1] + ",";
                        }
                        else
                        {
                            ret += "anywhere,";
                        }
                    }
                }

                //去除最后的逗号
                ret = ret.Substring(0, ret.Length - 1);
                return ret;
            }
            else if (labeledParameterSource == 3)
            {
                return m_position;
            }
            return "";
        }

        /// <summary>
        /// The getters and setters below pass raw text through without parsing; setting Text from
        /// code does not raise the Validating checks, which run only when focus leaves the box.
        /// </summary>
        public String dataGetXICPeakToleranceMin()
        {
            return peakMinNumberTextBox.Text;
        }

        public void dataSetXICPeakToleranceMin(String data)
        {
            this.peakMinNumberTextBox.Text = data;
        }

        public String dataGetXICPeakToleranceMax()
        {
            return peakMaxNumberTextBox.Text;
        }

        public void dataSetXICPeakToleranceMax(String data)
        {
            this.peakMaxNumberTextBox.Text = data;
        }

        public String dataGetXICPeakToleranceSN_Cutoff()
        {
            return peakSNcutoff_NumberTextBox.Text;
        }

        public void dataSetXICPeakToleranceSN_Cutoff(String data)
        {
            this.peakSNcutoff_NumberTextBox.Text = data;
        }

        public String dataGetXICPeakToleranceGoodnessFit()
        {
            return goodnessFitNumberTextBox.Text;
        }

        public void dataSetXICPeakToleranceGoodnessFit(String data)
        {
            this.goodnessFitNumberTextBox.Text = data;
        }

        public String dataGetXIC_RT_TruncationMin()
        {
            return rtMinNumberTextBox.Text;
        }

        public void dataSetXIC_RT_TruncationMin(String data)
        {
            this.rtMinNumberTextBox.Text = data;
        }

        public String dataGetXIC_RT_TruncationMax()
        {
            return rtMaxNumberTextBox.Text;
        }

        public void dataSetXIC_RT_TruncationMax(String data)
        {
            this.rtMaxNumberTextBox.Text = data;
        }

        public String dataGetXIC_RT_TruncationGap()
        {
            return rtGapNumberTextBox.Text;
        }

        public void dataSetXIC_RT_TruncationGap(String data)
        {
            this.rtGapNumberTextBox.Text = data;
        }

        public String dataGetPeptideFDR()
        {
            return peptideFDRNumberTextBox.Text;
        }

        public void dataSetPeptideFDR(String data)
        {
            this.peptideFDRNumberTextBox.Text = data;
        }

        public String dataGetWorkingPath()
        {
            return workingPathTextBox.Text;
        }

        public void dataSetWorkingPath(String data)
        {
            this.workingPathTextBox.Text = data;
        }

        /// <summary>
        /// Encodes the cross-quant flag as "1" or "0" text.
        /// </summary>
        public String dataGetIsDoCrossQuant()
        {
            if (this.doCrossQuantCheckBox.Checked)
            {
                return "1";
            }
            else
            {
                return "0";
            }
        }

        /// <summary>
        /// Only the exact string "1" checks the box; any other value, including null or "true",
        /// unchecks it.
        /// </summary>
        public void dataSetIsDoCrossQuant(String isDoCrossQuant)
        {
            if (isDoCrossQuant == "1")
            {
                this.doCrossQuantCheckBox.Checked = true;
            }
            else
            {
                this.doCrossQuantCheckBox.Checked = false;
            }
        }

        /// <summary>
        /// Shows msg in a MsgBox using the current language's font family and size, with two
        /// further language strings passed alongside it.
        /// </summary>
        private void showTextBoxValideMessage(string msg)
        {
            MsgBox.Show(LanguageManage.GetLanguageFontFamilyName(), LanguageManage.GetLanguageFontSize(),
                msg, LanguageManage.GetString(1016), LanguageManage.GetString(1013));
        }

        /// <summary>
        /// Peak minimum must parse as a number below zero; setting e.Cancel keeps focus in the box
        /// until the value is fixed. Double.Parse follows the current culture, and text that fails
        /// to parse lands in the catch with the same message.
        /// </summary>
        private void peakMinNumberTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            try
            {
                double value = Double.Parse(textBox.Text);
                if (value >= 0)
                {
                    e.Cancel = true;
                    showTextBoxValideMessage(LanguageManage.GetString(3016));

                }
            }
            catch (Exception)
            {
                e.Cancel = true;
                showTextBoxValideMessage(LanguageManage.GetString(3016));
            }
        }

        /// <summary>
        /// Peak maximum must be greater than zero; zero, negatives and unparsable text cancel the
        /// focus change.
        /// </summary>
        private void peakMaxNumberTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            try
            {
                double value = Double.Parse(textBox.Text);
                if (value <= 0)
                {
                    e.Cancel = true;
                    showTextBoxValideMessage(LanguageManage.GetString(3017));

                }
            }
            catch (Exception)
            {
                e.Cancel = true;
                showTextBoxValideMessage(LanguageManage.GetString(3017));
            }
        }

        /// <summary>
        /// S/N cutoff must be greater than zero.
        /// </summary>
        private void peakSNcutoff_NumberTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            try
            {
                double value = Double.Parse(textBox.Text);
                if (value <= 0)
                {
                    e.Cancel = true;
                    showTextBoxValideMessage(LanguageManage.GetString(3018));

                }
            }
            catch (Exception)
            {
                e.Cancel = true;
                showTextBoxValideMessage(LanguageManage.GetString(3018));
            }
        }

        /// <summary>
        /// Goodness of fit is accepted in the half-open range [0, 1): 0 passes, 1 is rejected.
        /// </summary>
        private void goodnessFitNumberTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            try
            {
                double value = Double.Parse(textBox.Text);
                if (value < 0 || value >= 1)
                {
                    e.Cancel = true;
                    showTextBoxValideMessage(LanguageManage.GetString(3019));

                }
            }
            catch (Exception)
            {
                e.Cancel = true;
                showTextBoxValideMessage(LanguageManage.GetString(3019));
            }
        }

        /// <summary>
        /// RT minimum must be below zero and shares its message id with the peak minimum check.
        /// </summary>
        private void rtMinNumberTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            try
            {
                double value = Double.Parse(textBox.Text);
                if (value >= 0)
                {
                    e.Cancel = true;
                    showTextBoxValideMessage(LanguageManage.GetString(3016));

                }
            }
            catch (Exception)
            {
                e.Cancel = true;
                showTextBoxValideMessage(LanguageManage.GetString(3016));
            }
        }

        /// <summary>
        /// RT maximum must be greater than zero and shares its message id with the peak maximum
        /// check.
        /// </summary>
        private void rtMaxNumberTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            try
            {
                double value = Double.Parse(textBox.Text);
                if (value <= 0)
                {
                    e.Cancel = true;
                    showTextBoxValideMessage(LanguageManage.GetString(3017));

                }
            }
            catch (Exception)
            {
                e.Cancel = true;
                showTextBoxValideMessage(LanguageManage.GetString(3017));
            }
        }

        /// <summary>
        /// Peptide FDR must lie strictly between 0 and 1, e.g. the default 0.01 passes while 0 and
        /// 1 are both rejected.
        /// </summary>
        private void peptideFDRNumberTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            try
            {
                double value = Double.Parse(textBox.Text);
                if (value <= 0 || value >= 1)
                {
                    e.Cancel = true;
                    showTextBoxValideMessage(LanguageManage.GetString(3020));

                }
            }
            catch (Exception)
            {
                e.Cancel = true;
                showTextBoxValideMessage(LanguageManage.GetString(3020));
            }
        }

        /// <summary>
        /// The form is built from this.ParentForm cast to PandaView rather than from the stored
        /// pandaView field, so the control must be hosted on a PandaView form when clicked.
        /// </summary>
        private void selectLabelMethodButton_Click(object sender, EventArgs e)
        {
            PrecursorIonQuantificationForm labelMethodStructForm = new PrecursorIonQuantificationForm((PandaView)this.ParentForm);
            labelMethodStructForm.StartPosition = FormStartPosition.CenterParent;

            // The dialog opens modally only when isNonPeptideListInFileList returns false;
            // otherwise the click does nothing visible here.
            if (!labelMethodStructForm.isNonPeptideListInFileList())
            {
                labelMethodStructForm.ShowDialog();
            }
        }

        /// <summary>
        /// Runs after focus leaves the box; it only warns when the text is not an existing
        /// directory and does not cancel or change the value.
        /// </summary>
        private void workingPathTextBox_Validated(object sender, EventArgs e)
        {
            TextBox workingPathTextBox = (TextBox)sender;
            if (!Directory.Exists(workingPathTextBox.Text))
            {
                MsgBox.Show(LanguageManage.GetLanguageFontFamilyName(), LanguageManage.GetLanguageFontSize(),
                    LanguageManage.GetString(3024), LanguageManage.GetString(1017),
                    LanguageManage.GetString(1013));
            }
        }

        /// <summary>
        /// Acts only in precursor mode, so selection changes caused by clearing the list in other
        /// modes are ignored.
        /// </summary>
        private void precursorListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.precursorRadioButton.Checked)
            {
                // "Customized" at index 0 lets the user open the label-method dialog and edit the
                // layer count; any predefined entry locks the spinner at 2.
                if(((ListBox)sender).SelectedIndex == 0)
                {
                    this.selectLabelMethodButton.Enabled = true;
                    this.pandaView.M_loadDataControl.getLayerNumNumericUpDown().Enabled = true;
                }
                else
                {
                    this.selectLabelMethodButton.Enabled = false;
                    NumericUpDown layerNumNumericUpDown = this.pandaView.M_loadDataControl.getLayerNumNumericUpDown();
                    layerNumNumericUpDown.Enabled = false;
                    layerNumNumericUpDown.Value = 2;
                }
            }
        }

        /// <summary>
        /// In product mode the layer count comes from the plex size in the item text: "iTRAQ
        /// 4-plex" splits on the space to "4-plex", then on '-' to "4", giving 4; "TMT 10-plex"
        /// gives 10. The spinner is then locked so that count cannot be edited.
        /// </summary>
        private void productListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.productRadioButton.Checked)
            {
                string[] splitedValue = Regex.Split(Regex.Split(productListBox.SelectedItem.ToString(), " ", RegexOptions.IgnoreCase)[1], "-", RegexOptions.IgnoreCase);
                int chargeLayerNum = int.Parse(splitedValue[0]);
                NumericUpDown layerNumNumericUpDown = this.pandaView.M_loadDataControl.getLayerNumNumericUpDown();
                layerNumNumericUpDown.Enabled = false;
                layerNumNumericUpDown.Value = chargeLayerNum;
            }
        }

        /// <summary>
        /// Clears the previous snapshot, records the Enabled state of 17 inputs, then disables them
        /// all. A second call before recoverControlEnable would record the already-disabled states,
        /// so the two calls must alternate.
        /// </summary>
        public void saveControlEnable()
        {
            this.saveControlEnabledDic.Clear();
            this.saveControlEnabledDic.Add(this.productRadioButton, productRadioButton.Enabled);
            this.saveControlEnabledDic.Add(this.precursorRadioButton, precursorRadioButton.Enabled);
            this.saveControlEnabledDic.Add(this.selectLabelMethodButton, selectLabelMethodButton.Enabled);
            this.saveControlEnabledDic.Add(this.productListBox, productListBox.Enabled);
            this.saveControlEnabledDic.Add(this.precursorListBox, precursorListBox.Enabled);
            this.saveControlEnabledDic.Add(this.peakMinNumberTextBox, peakMinNumberTextBox.Enabled);
            this.saveControlEnabledDic.Add(this.peakMaxNumberTextBox, peakMaxNumberTextBox.Enabled);
            this.saveControlEnabledDic.Add(this.peakSNcutoff_NumberTextBox, peakSNcutoff_NumberTextBox.Enabled);
            this.saveControlEnabledDic.Add(this.goodnessFitNumberTextBox, goodnessFitNumberTextBox.Enabled);
            this.saveControlEnabledDic.Add(this.rtMinNumberTextBox, rtMinNumberTextBox.Enabled);
            this.saveControlEnabledDic.Add(this.rtMaxNumberTextBox, rtMaxNumberTextBox.Enabled);
            this.saveControlEnabledDic.Add(this.rtGapNumberTextBox, rtGapNumberTextBox.Enabled);
            this.saveControlEnabledDic.Add(this.peptideFDRNumberTextBox, peptideFDRNumberTextBox.Enabled);
            this.saveControlEnabledDic.Add(this.doCrossQuantCheckBox, doCrossQuantCheckBox.Enabled);
            this.saveControlEnabledDic.Add(this.resetButton, resetButton.Enabled);
            this.saveControlEnabledDic.Add(this.workingPathButton, workingPathButton.Enabled);
            this.saveControlEnabledDic.Add(this.workingPathTextBox, workingPathTextBox.Enabled);

            foreach (Control control in this.saveControlEnabledDic.Keys)
            {
                control.Enabled = false;
            }
        }

        /// <summary>
        /// Puts back each control's Enabled value from the last saveControlEnable snapshot; with no
        /// snapshot yet the map is empty and nothing changes.
        /// </summary>
        public void recoverControlEnable()
        {
            foreach (Control control in this.saveControlEnabledDic.Keys)
            {
                control.Enabled = this.saveControlEnabledDic[control];
            }
        }

        /// <summary>
        /// Control-to-Enabled map filled by saveControlEnable and read by recoverControlEnable;
        /// created in the constructor.
        /// </summary>
        private Dictionary<Control, bool> saveControlEnabledDic;
    }
}
