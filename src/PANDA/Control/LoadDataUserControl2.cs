/*
 * Builds and reads the data-loading step of the PANDA window: either a config file path, or a
 * by-hand experiment layout with raw-file and peptide-list grids. The sample, fraction and
 * replicate spinners expand into rows of configDataGridView, and the label-free or labeled choice
 * changes both that expansion and the experiment ID format that dataGetExpIdList and
 * dataSetExpIdList use. The two file grids share one layout: column 0 is a 1-based row number and
 * column 1 is the full path. Those two grids use shared add, remove, up and down helpers.
 * Radio-button changes call back into PandaView, its M_setParamControl and the parent form, and
 * the data-interface methods let the owner read and refill every control. saveControlEnable and
 * recoverControlEnable must be called in pairs to lock the control and then unlock it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
namespace PANDA
{
    public partial class LoadDataUserControl2 : UserControl
    {
        /// <summary>
        /// Owning view. It is dereferenced without a null check inside
        /// SetLabelFreeRadioButtonChecked and SetLabeledRadioButtonChecked, so it must be set
        /// before any radio button changes state.
        /// </summary>
        private PandaView pandaView;
        /// <summary>
        /// Enabled state of each control captured by saveControlEnable, so that
        /// recoverControlEnable can put it back.
        /// </summary>
        private Dictionary<Control, bool> saveControlEnabledDic;
        public LoadDataUserControl2(PandaView pandaView)
        {
            // This must come before InitializeComponent and the Checked assignments below.
            // Checking labelFreeRadioButton raises LabelFreeRadioButton_CheckedChanged, which
            // reaches pandaView.M_setParamControl and pandaView.SetAllControlVisibled.
            this.pandaView = pandaView;
            saveControlEnabledDic = new Dictionary<Control, bool>();
            InitializeComponent();
            configFilePathTextBox.Text = "";
            newConfigFileRadioButton.Checked = true;
            // The designer leaves this unchecked, so this line raises CheckedChanged and runs
            // SetLabelFreeRadioButtonChecked. That sets the sample range to 1–100 and builds the
            // first config grid.
            labelFreeRadioButton.Checked = true;
            
            this.configDataGridView.RowHeadersVisible = false;
            // The grid is narrowed to exactly the sum of its column widths plus one pixel, so no
            // empty strip shows to the right. With the designer widths 19+84+96+102 = 301, the
            // grid becomes 302 wide.
            int configDataGridViewWidth = 0;
            for (int i = 0; i < configDataGridView.Columns.Count; i++)
            {
                this.configDataGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                configDataGridViewWidth += this.configDataGridView.Columns[i].Width;
            }
            this.configDataGridView.Width = configDataGridViewWidth + 1;

            this.rawFilesDataGridView.RowHeadersVisible = false;
            for (int i = 0; i < rawFilesDataGridView.Columns.Count; i++)
            {
                this.rawFilesDataGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            this.peptideListsDataGridView.RowHeadersVisible = false;
            for (int i = 0; i < peptideListsDataGridView.Columns.Count; i++)
            {
                this.peptideListsDataGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            // Reset comes last: it needs the label-free choice above to choose the default sample
            // count, and it leaves a single S1/F1/R1 row with both file grids empty.
            SetLanuage();
            resetButton_Click(this.resetButton,null);
        }
        /// <summary>
        /// In file mode only the path box and the load button stay usable. In manual mode every
        /// layout, file-list and quantification control is enabled and the path controls are
        /// disabled. The two radio buttons that pick between the modes are not changed here.
        /// </summary>
        public void SetAllControlEnabled(bool isLoadFromConfigFile)
        {
            this.configFilePathTextBox.Enabled = isLoadFromConfigFile;
            this.loadConfigFileButton.Enabled = isLoadFromConfigFile;
            this.sampleNumberNumericUpDown.Enabled = !isLoadFromConfigFile;
            this.fractionNumberNumericUpDown.Enabled = !isLoadFromConfigFile;
            this.replicateNumberNumericUpDown.Enabled = !isLoadFromConfigFile;
            this.setButton.Enabled = !isLoadFromConfigFile;
            this.resetButton.Enabled = !isLoadFromConfigFile;
            this.addRawFilesButton.Enabled = !isLoadFromConfigFile;
            this.removeRawFilesButton.Enabled = !isLoadFromConfigFile;
            this.upRawFilesButton.Enabled = !isLoadFromConfigFile;
            this.downRawFilesButton.Enabled = !isLoadFromConfigFile;
            this.addPeptidesButton.Enabled = !isLoadFromConfigFile;
            this.removePeptidesButton.Enabled = !isLoadFromConfigFile;
            this.upPeptidesButton.Enabled = !isLoadFromConfigFile;
            this.downPeptidesButton.Enabled = !isLoadFromConfigFile;
            this.labelFreeRadioButton.Enabled = !isLoadFromConfigFile;
            this.labeledRadioButton.Enabled = !isLoadFromConfigFile;
            if (!IsLoadConfigFromFile())
            {
                this.IsLabelFreeQuantification();
            }
        }

        public void SetLanuage()
        {
            this.loadConfigFileRadioButton.Text = LanguageManage.GetString(2001);
            this.newConfigFileRadioButton.Text = LanguageManage.GetString(2002);
            this.labelFreeRadioButton.Text = LanguageManage.GetString(2024);
            this.labeledRadioButton.Text = LanguageManage.GetString(2025);
            this.loadConfigFileButton.Text = LanguageManage.GetString(2003);
            // The sample label wording depends on the quantification mode, so calling this again
            // after a mode change keeps it consistent.
            if (IsLabelFreeQuantification())
            {
                this.sampleNumberLabel.Text = LanguageManage.GetString(2006);
            }
            else
            {
                this.sampleNumberLabel.Text = LanguageManage.GetString(2023);
            }
            this.fractionNumberLabel.Text = LanguageManage.GetString(2007);
            this.replicateNumberLabel.Text = LanguageManage.GetString(2008);
            this.setButton.Text = LanguageManage.GetString(2009);
            this.resetButton.Text = LanguageManage.GetString(2022);

            // Columns are found by their designer Name, so renaming a column in the designer
            // breaks these lookups.
            Utility.DataGridViewManage.GetColumn(this.configDataGridView, "SampleID").HeaderText = LanguageManage.GetString(2010);
            Utility.DataGridViewManage.GetColumn(this.configDataGridView, "FractionID").HeaderText = LanguageManage.GetString(2011);
            Utility.DataGridViewManage.GetColumn(this.configDataGridView, "ReplicateID").HeaderText = LanguageManage.GetString(2012);
            Utility.DataGridViewManage.GetColumn(this.rawFilesDataGridView, "RawFiles").HeaderText = LanguageManage.GetString(2013);
            Utility.DataGridViewManage.GetColumn(this.peptideListsDataGridView, "PeptideLists").HeaderText = LanguageManage.GetString(2014);
            this.addRawFilesButton.Text = LanguageManage.GetString(2015);
            this.removeRawFilesButton.Text = LanguageManage.GetString(2016);
            this.upRawFilesButton.Text = LanguageManage.GetString(2017);
            this.downRawFilesButton.Text = LanguageManage.GetString(2018);
            this.addPeptidesButton.Text = LanguageManage.GetString(2015);
            this.removePeptidesButton.Text = LanguageManage.GetString(2016);
            this.upPeptidesButton.Text = LanguageManage.GetString(2017);
            this.downPeptidesButton.Text = LanguageManage.GetString(2018);

            // Header text changes the column widths, so the fill or auto-size choice for the last
            // column is worked out again.
            autoSetDataGridViewColumnSizeMode(configDataGridView);
        }

        private void loadConfigFileButton_Click(object sender, EventArgs e)
        {
            // Picks a single config file. The path is shown in the text box and loaded only if the
            // user confirms the dialog.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Multiselect = false;
            ofd.Filter = LanguageManage.GetString(2004) + "(*.config;*.txt;)|*.config;*.txt;|" + LanguageManage.GetString(2005) + "(*.*)|*.*";
            ofd.FilterIndex = 0;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                configFilePathTextBox.Text = ofd.FileName;
                loadDataFromConfigFileToInterfaceControl(this.configFilePathTextBox.Text);
            }
        }
        /// <summary>
        /// Only file drops are accepted, shown as a link effect. The cursor is switched to an arrow
        /// during the drag and put back to an I-beam in the drop handler.
        /// </summary>
        private void configFilePathTextBox_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Link;
                this.configFilePathTextBox.Cursor = Cursors.Arrow;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void configFilePathTextBox_DragDrop(object sender, DragEventArgs e)
        {
            // Only the first dropped file is used; any others are ignored.
            string filename = ((System.Array)e.Data.GetData(DataFormats.FileDrop)).GetValue(0).ToString();
            configFilePathTextBox.Text = filename;
            this.configFilePathTextBox.Cursor = Cursors.IBeam;
            loadDataFromConfigFileToInterfaceControl(filename);
            // The cast gives null while this control is not yet placed on a form, so the form is
            // only updated when one exists.
            PandaView form = (PandaView)this.ParentForm;
            if (form != null)
            {
                form.SetAllControlEnabled(this.IsLoadConfigFromFile());
            }
        }
        /// <summary>
        /// Does nothing unless "load config file" is selected, so typing or dropping a path in
        /// manual mode never overwrites the by-hand layout. The actual parsing is done by
        /// PandaView.
        /// </summary>
        private void loadDataFromConfigFileToInterfaceControl(string path)
        {
            if (this.IsLoadConfigFromFile())
            {
                PandaView form = (PandaView)this.ParentForm;
                if (form != null)
                {                    
                    form.loadDataFromConfigFileToInterfaceControl(path);
                }
            }
        }


        private void setButton_Click(object sender, EventArgs e)
        {
            this.configDataGridView.Rows.Clear();
            int sampleNum = (int)sampleNumberNumericUpDown.Value;
            int fractionNum = (int)fractionNumberNumericUpDown.Value;
            int replicateNum = (int)replicateNumberNumericUpDown.Value;
            // Labeled mode keeps all its samples inside one experiment, so the grid is built for a
            // single sample and the spinner value only sets how many labels there are.
            if (!this.IsLabelFreeQuantification())
            {
                sampleNum = 1;
            }
            setDataToConfigDataGridView(sampleNum, fractionNum, replicateNum);
        }

        /// <summary>
        /// Adds sampleNum × fractionNum × replicateNum rows, with the replicate counting fastest,
        /// then the fraction, then the sample. For example, 2 samples, 1 fraction and 2 replicates
        /// give rows 1 S1 F1 R1, 2 S1 F1 R2, 3 S2 F1 R1, 4 S2 F1 R2. Callers clear the grid first;
        /// rows are only appended here.
        /// </summary>
        private void setDataToConfigDataGridView(int sampleNum, int fractionNum, int replicateNum)
        {
            // A zero or negative count would never move sampleIndex past the limit in a useful
            // way, so nothing is added.
            if (sampleNum <= 0 || fractionNum <= 0 || replicateNum <= 0)
            {
                return;
            }
            int sampleIndex = 1;
            int fractionIndex = 1;
            int replicateIndex = 1;
            int replicateID = 0;
            while (sampleIndex <= sampleNum)
            {
                // The first column is a running row number across all generated rows.
                replicateID++;
                this.configDataGridView.Rows.Add(new object[] { replicateID, String.Format("S{0}", sampleIndex), String.Format("F{0}", fractionIndex), String.Format("R{0}", replicateIndex) });
                replicateIndex++;
                if (replicateIndex > replicateNum)
                {
                    replicateIndex = 1;
                    fractionIndex++;
                    if (fractionIndex > fractionNum)
                    {
                        fractionIndex = 1;
                        sampleIndex++;
                    }
                }
            }
            autoSetDataGridViewColumnSizeMode(this.configDataGridView);
        }

        /// <summary>
        /// The last column is reset to size to its content, and only then are the visible column
        /// widths added up. If they fit within the grid width, the last column switches to Fill so
        /// it stretches over the spare space. If they do not fit, it stays content-sized and the
        /// grid can scroll sideways. Hidden columns, such as SampleID in labeled mode, are not
        /// counted.
        /// </summary>
        private void autoSetDataGridViewColumnSizeMode(DataGridView dataGridView)
        {
            DataGridViewColumnCollection cols = dataGridView.Columns;
            cols[cols.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            int colsTotalWith = 0;
            for (int i = 0; i < cols.Count; i++)
            {
                if (cols[i].Visible)
                {
                    colsTotalWith += cols[i].Width;
                }
            }
            if (colsTotalWith < dataGridView.Width+1)
            {
                cols[cols.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
        }

        /// <summary>
        /// Checks whether a path is already listed by exact, case-sensitive comparison with column
        /// 1. The add handlers use it to skip duplicates.
        /// </summary>
        private bool isExitFileInDataGridView(DataGridView dataGridView, string filename)
        {
            for (int i = 0; i < dataGridView.Rows.Count; i++)
            {
                if (dataGridView.Rows[i].Cells[1].Value.ToString() == filename)
                {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// After the selected rows are deleted, the remaining rows are renumbered 1..n in column 0
        /// so the numbers stay contiguous. An empty grid gets its path column set back to Fill. The
        /// sender and e arguments are not used.
        /// </summary>
        private void removeFiles(object sender, EventArgs e, DataGridView dataGridView)
        {
            foreach (DataGridViewRow row in dataGridView.SelectedRows)
            {
                dataGridView.Rows.Remove(row);
            }
            int id = 0;
            for (int i = 0; i < dataGridView.Rows.Count; i++)
            {
                id++;
                dataGridView.Rows[i].Cells[0].Value = id;
            }
            if (dataGridView.Rows.Count == 0)
            {
                dataGridView.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
        }

        /// <summary>
        /// Moves each selected row up one place by swapping only the path text in column 1. Row
        /// numbers stay where they are, and the selection follows the moved text.
        /// </summary>
        private void upFiles(object sender, EventArgs e, DataGridView dataGridView)
        { 
            if (dataGridView.SelectedRows.Count <= 0)
            {
                return;
            }
            List<int> rowsIndexList = new List<int>();
            for (int i = 0; i < dataGridView.SelectedRows.Count; i++)
            {
                rowsIndexList.Add(dataGridView.SelectedRows[i].Index);
            }
            rowsIndexList.Sort();
            // Selected indexs is 0, 1, 2, ..., Count-1, not need to up
            int firstSelectIndex = 0;
            for (firstSelectIndex = 0; firstSelectIndex < rowsIndexList.Count; firstSelectIndex++)
            {
                if (firstSelectIndex != rowsIndexList[firstSelectIndex])
                {
                    break;
                }
            }
            if (firstSelectIndex >= rowsIndexList.Count)
            {
                return;
            }
            // Working in ascending order lets a run of adjacent selected rows move together. With
            // rows 2 and 3 selected, row 2 swaps with 1, then row 3 swaps into the gap at 2.
            for (int i = firstSelectIndex; i < rowsIndexList.Count; i++)
            {
                int rowIndex = rowsIndexList[i];
                string tmp = dataGridView.Rows[rowIndex - 1].Cells[1].Value.ToString();
                dataGridView.Rows[rowIndex - 1].Cells[1].Value = dataGridView.Rows[rowIndex].Cells[1].Value.ToString();
                dataGridView.Rows[rowIndex].Cells[1].Value = tmp;
                dataGridView.Rows[rowIndex].Selected = false;
                dataGridView.Rows[rowIndex - 1].Selected = true;
            }
        }

        /// <summary>
        /// Mirror of upFiles: it moves the selected rows down one place, working from the bottom so
        /// that adjacent selected rows move as a block.
        /// </summary>
        private void downFiles(object sender, EventArgs e, DataGridView dataGridView)
        {
            if (dataGridView.SelectedRows.Count <= 0)
            {
                return;
            }
            List<int> rowsIndexList = new List<int>();
            for (int i = 0; i < dataGridView.SelectedRows.Count; i++)
            {
                rowsIndexList.Add(dataGridView.SelectedRows[i].Index);
            }
            rowsIndexList.Sort();
            // Selected indexs is N-1, N-2, ..., N-Count, not need to down
            int lastRowIndex = dataGridView.Rows.Count - 1;
            int lastSelectIndex = rowsIndexList.Count - 1;
            while (lastRowIndex >= 0 && lastSelectIndex >= 0 && lastRowIndex == rowsIndexList[lastSelectIndex])
            {
                lastRowIndex--;
                lastSelectIndex--;
            }
            for (int i = lastSelectIndex; i >= 0; i--)
            {
                int rowIndex = rowsIndexList[i];
                string tmp = dataGridView.Rows[rowIndex + 1].Cells[1].Value.ToString();
                dataGridView.Rows[rowIndex + 1].Cells[1].Value = dataGridView.Rows[rowIndex].Cells[1].Value.ToString();
                dataGridView.Rows[rowIndex].Cells[1].Value = tmp;
                dataGridView.Rows[rowIndex].Selected = false;
                dataGridView.Rows[rowIndex + 1].Selected = true;
            }
        }

        private void addRawFilesButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Multiselect = true;
            ofd.Filter = LanguageManage.GetString(2019)
                       + "(*.raw;*.mzML;*.mzXML)|*.raw;*.mzML;*.mzXML|" 
                       + LanguageManage.GetString(2005)+ "(*.*)|*.*";
            ofd.FilterIndex = 0;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // Numbering continues after the rows already present. Files already listed are
                // skipped without using a number, so IDs stay contiguous.
                int id = rawFilesDataGridView.Rows.Count;
                foreach (string file in ofd.FileNames)
                {
                    if (!(isExitFileInDataGridView(rawFilesDataGridView, file)))
                    {
                        id++;
                        rawFilesDataGridView.Rows.Add(new object[] { id, file });
                    }
                }
                // id is the total row count after adding. Once the grid has any row, the path
                // column sizes to its content, so long paths widen it instead of being cut off.
                if (id > 0)
                {
                    this.rawFilesDataGridView.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                }
            }
        }
        private void removeRawFilesButton_Click(object sender, EventArgs e)
        {
            removeFiles(sender, e, rawFilesDataGridView);
        }

        private void upRawFilesButton_Click(object sender, EventArgs e)
        {
            upFiles(sender, e, this.rawFilesDataGridView);
        }

        private void downRawFilesButton_Click(object sender, EventArgs e)
        {
            downFiles(sender, e, rawFilesDataGridView);
        }

        private void rawFilesDataGridView_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // The grid's own single-row delete is cancelled so that every selected row is removed
            // through removeFiles, which also renumbers the rows.
            e.Cancel = true;
            removeFiles(null, null, rawFilesDataGridView);
        }

        private void addPeptidesButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Multiselect = true;
            // Offers the peptide-result formats that DataGetInput_File_Type recognises, plus all
            // files.
            ofd.Filter = LanguageManage.GetString(2020) + "(*.PepList;*.xml;*.mzid;*.txt;*.spectra;*.protein)|*.PepList;*.xml;*.mzid;*.txt;*.spectra;*.protein|"
                        + LanguageManage.GetString(2005) + "(*.*)|*.*";
            ofd.FilterIndex = 0;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // Same numbering and duplicate rule as the raw-file add handler.
                int id = peptideListsDataGridView.Rows.Count;
                foreach (string file in ofd.FileNames)
                {
                    if (!(isExitFileInDataGridView(peptideListsDataGridView, file)))
                    {
                        id++;
                        peptideListsDataGridView.Rows.Add(new object[] { id, file });
                    }
                }
                if (id > 0)
                {
                    this.peptideListsDataGridView.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                }
            }
        }
        private void removePeptidesButton_Click(object sender, EventArgs e)
        {
            removeFiles(sender, e, peptideListsDataGridView);
        }

        private void upPeptidesButton_Click(object sender, EventArgs e)
        {
            upFiles(sender, e, this.peptideListsDataGridView);
        }

        private void downPeptidesButton_Click(object sender, EventArgs e)
        {
            downFiles(sender, e, peptideListsDataGridView);
        }
        private void peptideListsDataGridView_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // As for the raw-file grid: the built-in delete is replaced by removeFiles so the row
            // numbers are recalculated.
            e.Cancel = true;
            removeFiles(null, null, peptideListsDataGridView);
        }

        private void resetButton_Click(object sender, EventArgs e)
        {
            // The default sample count follows the mode's minimum: 1 for label-free, 2 for
            // labeled.
            if (this.IsLabelFreeQuantification())
            {
                this.sampleNumberNumericUpDown.Value = 1;
            }
            else
            {
                this.sampleNumberNumericUpDown.Value = 2;
            }
            fractionNumberNumericUpDown.Value = 1;
            replicateNumberNumericUpDown.Value = 1;
            configDataGridView.Rows.Clear();
            // The grid is always rebuilt as the single row S1 F1 R1, whatever the sample spinner
            // now shows.
            this.setDataToConfigDataGridView(1, 1, 1);
            autoSetDataGridViewColumnSizeMode(configDataGridView);
            // Both file lists are emptied, and their path columns go back to Fill to match an
            // empty grid.
            rawFilesDataGridView.Rows.Clear();
            this.rawFilesDataGridView.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            peptideListsDataGridView.Rows.Clear();
            this.peptideListsDataGridView.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            
        }

        /// <summary>
        /// CheckedChanged also fires when this button is unchecked, so this handler runs on every
        /// switch between the two config modes. The load call itself does nothing unless file mode
        /// is selected.
        /// </summary>
        private void loadConfigFileRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            string path = this.configFilePathTextBox.Text;
            this.loadDataFromConfigFileToInterfaceControl(path);
            PandaView form = (PandaView)this.ParentForm;
            if (form != null)
            {
                form.SetAllControlEnabled(this.IsLoadConfigFromFile());
            }
        }

        /// <summary>
        /// The two quantification radio buttons share a group box, so this handler also fires when
        /// labelFreeRadioButton is unchecked because the labeled option was chosen. That is why it
        /// handles both outcomes.
        /// </summary>
        private void LabelFreeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (this.IsLabelFreeQuantification())
            {
                this.SetLabelFreeRadioButtonChecked();
            }
            else
            {
                this.SetLabeledRadioButtonChecked();
            }
            if (this.pandaView != null)
            {
                this.pandaView.SetAllControlVisibled();
            }
            
        }

        /// <summary>
        /// Switches the layout to label-free: the sample count may range from 1 to 100 and resets
        /// to 1, the SampleID column is shown, and the grid is rebuilt from the current spinner
        /// values. The spinner stays disabled while a config file is in use.
        /// </summary>
        public void SetLabelFreeRadioButtonChecked()
        {
            this.labelFreeRadioButton.Checked = true;
            this.sampleNumberLabel.Text = LanguageManage.GetString(2006);
            if (this.IsLoadConfigFromFile())
            {
                this.sampleNumberNumericUpDown.Enabled = false;
            }
            else
            {
                this.sampleNumberNumericUpDown.Enabled = true;
            }
            // Minimum is lowered before Value is set to 1, because the spinner throws on a value
            // below its current Minimum, which is 2 after labeled mode.
            this.sampleNumberNumericUpDown.Minimum = 1;
            this.sampleNumberNumericUpDown.Maximum = 100;
            this.sampleNumberNumericUpDown.Value = 1;
            this.configDataGridView.Columns[1].Visible = true;
            this.setButton_Click(this.setButton, null);
            autoSetDataGridViewColumnSizeMode(this.configDataGridView);
            if (pandaView.M_setParamControl != null)
            {
                pandaView.M_setParamControl.setLabelFreeControlEnabled();
            }
        }
        /// <summary>
        /// Switches the layout to labeled: the sample count may range from 2 to 10, and the grid is
        /// rebuilt as one sample with the SampleID column hidden.
        /// </summary>
        public void SetLabeledRadioButtonChecked()
        {
            this.labeledRadioButton.Checked = true;
            this.sampleNumberLabel.Text = LanguageManage.GetString(2023);
            if (this.IsLoadConfigFromFile())
            {
                this.sampleNumberNumericUpDown.Enabled = false;
            }
            else
            {
                this.sampleNumberNumericUpDown.Enabled = true;
            }
            // Raising Minimum to 2 first makes the spinner lift any value of 1 to 2 on its own, so
            // the Value assignment after it is always in range.
            this.sampleNumberNumericUpDown.Minimum = 2;
            this.sampleNumberNumericUpDown.Maximum = 10;
            this.sampleNumberNumericUpDown.Value = 2;
            this.configDataGridView.Rows.Clear();
            // Built for one sample, as setButton_Click does in labeled mode. The sample count goes
            // to the output through dataGetSampleNumber instead of the grid rows.
            this.setDataToConfigDataGridView(1, (int)fractionNumberNumericUpDown.Value, (int)replicateNumberNumericUpDown.Value);
            this.configDataGridView.Columns[1].Visible = false;
            autoSetDataGridViewColumnSizeMode(this.configDataGridView);
            if (pandaView.M_setParamControl != null)
            {
                pandaView.M_setParamControl.setLabeledControlEnabled();
            }
        }

        public bool IsLabelFreeQuantification()
        {
            return this.labelFreeRadioButton.Checked;
        }

        public bool IsLoadConfigFromFile()
        {
            if (this.loadConfigFileRadioButton.Checked)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the text after the last dot of the first peptide file, for example "mzid" for
        /// "run.mzid". A name with no dot gives LastIndexOf -1, so Substring(0) returns the whole
        /// path. The result is null when no peptide file is listed.
        /// </summary>
        public string GetPeptideFilePostfix()
        {
            List<string> peptideFileList = dataGetPeptideFilesList();
            if (peptideFileList.Count > 0)
            {
                return peptideFileList[0].Substring(peptideFileList[0].LastIndexOf('.') + 1);
            }
            return null;
        }
        #region dataInterface

        public string DataGetConfigFilePath()
        {
            return this.configFilePathTextBox.Text;
        }

        /// <summary>
        /// Maps the first peptide file's extension to a format name. The format is taken from the
        /// first row alone, so the owner treats the whole list as that format.
        /// </summary>
        public string DataGetInput_File_Type()
        {
            if (peptideListsDataGridView.Rows.Count == 0)
            {
                return "";
            }
            string filepath = peptideListsDataGridView.Rows[0].Cells[1].Value.ToString();
            // The whole path is split on dots, so the last piece is the extension and the piece
            // before it allows two-part suffixes.
            string[] strs = Regex.Split(filepath, "[.]", RegexOptions.IgnoreCase);
            string type = strs[strs.Length - 1];
            if (type.Equals("PepList", StringComparison.CurrentCultureIgnoreCase))
            {
                return "PepDistiller";
            }
            else if (type.Equals("mzid", StringComparison.CurrentCultureIgnoreCase))
            {
                return "mzIdentML";
            }
            else if (type.Equals("spectra", StringComparison.CurrentCultureIgnoreCase))
            {
                return "pFind_spectra";
            }
            else if (type.Equals("protein", StringComparison.CurrentCultureIgnoreCase))
            {
                return "pFind_protein";
            }
            else
            {
                // Two-part suffixes are checked here. "x.pep.xml" and "x.mzid.xml" give
                // PeptideProphet, "x.spectra.txt" gives Byonic_spectra, and any other .txt gives
                // pGlyco. A plain .xml name with no recognised inner part falls through to an
                // empty string.
                if (strs.Length > 1)
                {
                    string latterTwo = strs[strs.Length - 2] + "." + type;
                    if (latterTwo.Equals("pep.xml", StringComparison.CurrentCultureIgnoreCase))
                    {
                        return "PeptideProphet";
                    }
                    else if (latterTwo.Equals("mzid.xml", StringComparison.CurrentCultureIgnoreCase))
                    {
                        return "PeptideProphet";
                    }
                    else if (latterTwo.Equals("spectra.txt", StringComparison.CurrentCultureIgnoreCase))
                    {
                        return "Byonic_spectra";
                    }
                    else if (type.Equals("txt", StringComparison.CurrentCultureIgnoreCase))
                    {
                        return "pGlyco";
                    }
                }
            }
            return "";
        }
        public string dataGetSampleNumber()
        {
            return this.sampleNumberNumericUpDown.Value.ToString();
        }

        public void dataSetSampleNumber(string data)
        {
            try
            {
                // A value that does not parse, or falls outside the current Minimum–Maximum range,
                // throws. Either way the value falls back to the mode's minimum, which is 1 or 2.
                this.sampleNumberNumericUpDown.Value = Decimal.Parse(data);
            }
            catch (Exception)
            {
                this.sampleNumberNumericUpDown.Value = this.sampleNumberNumericUpDown.Minimum;
            }
        }

        public string dataGetFractionNumber()
        {
            return this.fractionNumberNumericUpDown.Value.ToString();
        }

        public void dataSetFractionNumber(string data)
        {
            try
            {
                // The fallback on a parse or range error is 1, which is also the spinner's
                // minimum.
                this.fractionNumberNumericUpDown.Value = Decimal.Parse(data);
            }
            catch (Exception)
            {
                this.fractionNumberNumericUpDown.Value = 1;
            }
        }

        public string dataGetReplicateNumber()
        {
            return this.replicateNumberNumericUpDown.Value.ToString();
        }

        public void dataSetReplicateNumber(string data)
        {
            try
            {
                this.replicateNumberNumericUpDown.Value = Decimal.Parse(data);
            }
            catch (Exception)
            {
                this.replicateNumberNumericUpDown.Value = 1;
            }
        }
        /// <summary>
        /// The ID format depends on the mode. Label-free rows give "S1_F1_R1". Labeled rows give
        /// "F1-R1" with the sample left out, matching the hidden SampleID column. dataSetExpIdList
        /// reads both formats back.
        /// </summary>
        public List<string> dataGetExpIdList()
        {
            List<string> expIDList = new List<string>();
            if (this.IsLabelFreeQuantification())
            {
                for (int i = 0; i < configDataGridView.Rows.Count; i++)
                {
                    string expID = configDataGridView.Rows[i].Cells[1].Value.ToString() + "_" + 
                                 configDataGridView.Rows[i].Cells[2].Value.ToString() + "_" + 
                                 configDataGridView.Rows[i].Cells[3].Value.ToString();
                    expIDList.Add(expID);
                }
            }
            else
            {
                for (int i = 0; i < configDataGridView.Rows.Count; i++)
                {
                    string expID = configDataGridView.Rows[i].Cells[2].Value.ToString() + "-" + 
                                 configDataGridView.Rows[i].Cells[3].Value.ToString();
                    expIDList.Add(expID);
                }
            }
            return expIDList;
        }
        /// <summary>
        /// The quantification mode must already be set, because it decides whether IDs are split on
        /// "_" or "-". An ID with too few parts throws inside the loop, and the error is swallowed,
        /// leaving only the rows added before it. In labeled mode every row gets "S1", matching
        /// what setDataToConfigDataGridView builds.
        /// </summary>
        public void dataSetExpIdList(List<string> expIDList)
        {
            try
            {
                configDataGridView.Rows.Clear();
                if (this.IsLabelFreeQuantification())
                {
                    for (int i = 0; i < expIDList.Count; i++)
                    {
                        String[] strs = Regex.Split(expIDList[i], "_", RegexOptions.IgnoreCase);
                        configDataGridView.Rows.Add(new object[] { i + 1, strs[0], strs[1], strs[2] });
                    }
                }
                else
                {
                    for (int i = 0; i < expIDList.Count; i++)
                    {
                        String[] strs = Regex.Split(expIDList[i], "-", RegexOptions.IgnoreCase);
                        configDataGridView.Rows.Add(new object[] { i + 1, "S1", strs[0], strs[1] });
                    }
                }
                autoSetDataGridViewColumnSizeMode(configDataGridView);
            }
            catch (Exception)
            {
            }
        }

        public List<string> dataGetRawFilesList()
        {
            List<string> rawFiles = new List<string>();
            for (int i = 0; i < rawFilesDataGridView.Rows.Count; i++)
            {
                rawFiles.Add(rawFilesDataGridView.Rows[i].Cells[1].Value.ToString());
            }
            return rawFiles;
        }

        /// <summary>
        /// Replaces the list and numbers the rows 1..n in the given order, without the duplicate
        /// check used by the add button.
        /// </summary>
        public void dataSetRawFilesList(List<string> rawFiles)
        {
            try
            {
                rawFilesDataGridView.Rows.Clear();
                for (int i = 0; i < rawFiles.Count; i++)
                {
                    rawFilesDataGridView.Rows.Add(new object[] { i + 1, rawFiles[i] });
                }
                autoSetDataGridViewColumnSizeMode(rawFilesDataGridView);
            }
            catch (Exception)
            {
            }
        }

        public List<string> dataGetPeptideFilesList()
        {
            List<string> peptideFiles = new List<string>();
            for (int i = 0; i < peptideListsDataGridView.Rows.Count; i++)
            {
                peptideFiles.Add(peptideListsDataGridView.Rows[i].Cells[1].Value.ToString());
            }
            return peptideFiles;
        }

        /// <summary>
        /// Same behaviour as dataSetRawFilesList, applied to the peptide grid.
        /// </summary>
        public void dataSetPeptideFilesList(List<string> peptideFiles)
        {
            try
            {
                peptideListsDataGridView.Rows.Clear();
                for (int i = 0; i < peptideFiles.Count; i++)
                {
                    peptideListsDataGridView.Rows.Add(new object[] { i + 1, peptideFiles[i] });
                }
                autoSetDataGridViewColumnSizeMode(peptideListsDataGridView);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The product of samples and replicates; fractions are not counted. For example, 3 samples
        /// and 2 replicates give 6.
        /// </summary>
        public int dataGetMaxCachedFileNumber()
        {
            return (int)this.sampleNumberNumericUpDown.Value * (int)replicateNumberNumericUpDown.Value;
        }
        #endregion

        #region other interface
        /// <summary>
        /// Gives the owner direct access to the sample-count spinner.
        /// </summary>
        public NumericUpDown getLayerNumNumericUpDown()
        {
            return this.sampleNumberNumericUpDown;
        }
        #endregion
        /// <summary>
        /// Records the enabled state of the 22 listed controls and then disables them all. The
        /// dictionary is cleared first so repeated calls do not fail on duplicate keys. A second
        /// call before recoverControlEnable records them as already disabled, so recovery would
        /// then leave them disabled.
        /// </summary>
        public void saveControlEnable()
        {
            saveControlEnabledDic.Clear();
            saveControlEnabledDic.Add(loadConfigFileRadioButton, loadConfigFileRadioButton.Enabled);
            saveControlEnabledDic.Add(newConfigFileRadioButton, newConfigFileRadioButton.Enabled);
            saveControlEnabledDic.Add(configFilePathTextBox, configFilePathTextBox.Enabled);
            saveControlEnabledDic.Add(loadConfigFileButton, loadConfigFileButton.Enabled);
            saveControlEnabledDic.Add(labelFreeRadioButton, labelFreeRadioButton.Enabled);
            saveControlEnabledDic.Add(labeledRadioButton, labeledRadioButton.Enabled);
            saveControlEnabledDic.Add(sampleNumberNumericUpDown, sampleNumberNumericUpDown.Enabled);
            saveControlEnabledDic.Add(fractionNumberNumericUpDown, fractionNumberNumericUpDown.Enabled);
            saveControlEnabledDic.Add(replicateNumberNumericUpDown, replicateNumberNumericUpDown.Enabled);
            saveControlEnabledDic.Add(setButton, setButton.Enabled);
            saveControlEnabledDic.Add(resetButton, resetButton.Enabled);
            saveControlEnabledDic.Add(configDataGridView, configDataGridView.Enabled);
            saveControlEnabledDic.Add(rawFilesDataGridView, rawFilesDataGridView.Enabled);
            saveControlEnabledDic.Add(peptideListsDataGridView, peptideListsDataGridView.Enabled);
            saveControlEnabledDic.Add(addRawFilesButton, addRawFilesButton.Enabled);
            saveControlEnabledDic.Add(removeRawFilesButton, removeRawFilesButton.Enabled);
            saveControlEnabledDic.Add(addPeptidesButton, addPeptidesButton.Enabled);
            saveControlEnabledDic.Add(removePeptidesButton, removePeptidesButton.Enabled);
            saveControlEnabledDic.Add(upRawFilesButton, upRawFilesButton.Enabled);
            saveControlEnabledDic.Add(downRawFilesButton, downRawFilesButton.Enabled);
            saveControlEnabledDic.Add(upPeptidesButton, upPeptidesButton.Enabled);
            saveControlEnabledDic.Add(downPeptidesButton, downPeptidesButton.Enabled);
            
            foreach (Control item in saveControlEnabledDic.Keys)
            {
                item.Enabled = false;
            }
        }
        /// <summary>
        /// Puts back exactly the states recorded by the last saveControlEnable. It does nothing if
        /// that method has never been called.
        /// </summary>
        public void recoverControlEnable()
        {
            foreach (Control item in saveControlEnabledDic.Keys)
            {
                item.Enabled = saveControlEnabledDic[item];
            }
        }

      
    }
}
