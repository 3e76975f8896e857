/*
 * Provides a Windows Forms panel where the user either points at a config file or builds an
 * experiment layout by hand. In the manual path the sample, fraction and replicate counts expand
 * into an ID table, and two grids keep ordered, de-duplicated lists of raw-file and peptide-file
 * paths. The grids themselves are the state: column 0 holds a 1-based row number and column 1
 * holds the path or sample ID. The Data* and Get* methods read and write that state as strings and
 * lists. Two radio pairs drive everything else: the config-source choice is forwarded to the
 * hosting PandaView, which toggles enabled controls, and the label mode changes the sample-count
 * range, the Sample ID column and the ID format.
 */
using Utility;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace PANDA
{
    public partial class LoadDataUserControl : UserControl
    {
        /// <summary>
        /// View passed to the constructor. The label-mode paths use it to reach M_setParamControl
        /// and SetAllControlVisibled, while the config-file paths go through ParentForm instead.
        /// </summary>
        private PandaView pandaView;

        /// <summary>
        /// The order of steps matters: InitializeComponent wires the CheckedChanged handlers before
        /// the defaults below are assigned, so setting labelFreeRadioButton.Checked already runs
        /// the label-free setup through its handler.
        /// </summary>
        public LoadDataUserControl(PandaView pandaView)
        {
            this.pandaView = pandaView;
            InitializeComponent();

            //初始化running界面中的控件

            //选择配置文件方式中，默认是认为选择待处理文件方式（即new config file）
            configFilePathTextBox.Text = "";
            // Both radios share one group box, so checking this one leaves
            // loadConfigFileRadioButton unchecked. Its Checked value does not change from false,
            // so its CheckedChanged handler is not raised here.
            newConfigFileRadioButton.Checked = true;

            //实验是有无标记的，默认是无标记
            labelFreeRadioButton.Checked = true;

            // Row headers are hidden before the widths are summed, so the grid is sized to the
            // columns alone plus one pixel. With the designer widths 19+84+96+102 = 301, the grid
            // becomes 302 wide.
            configDataGridView.RowHeadersVisible = false;
            int width = 0;
            for (int i = 0; i < configDataGridView.Columns.Count; i++)
            {
                configDataGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                width += configDataGridView.Columns[i].Width;
            }
            configDataGridView.Width = width + 1;

            // Sorting is turned off on every file-grid column so that the row order the user sets
            // with Up/Down is never reshuffled by a header click.
            rawFilesDataGridView.RowHeadersVisible = false;
            for (int i = 0; i < rawFilesDataGridView.Columns.Count; i++)
            {
                rawFilesDataGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            peptideListsDataGridView.RowHeadersVisible = false;
            for (int i = 0; i < peptideListsDataGridView.Columns.Count; i++)
            {
                peptideListsDataGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            // Localized texts are set before the reset, because SetLanuage already reads the label
            // mode chosen above to pick the sample label.
            SetLanuage();
            // Leaves a single S1/F1/R1 row and empty file grids as the starting state, whatever
            // the label-free handler built earlier.
            ResetButton_Click(resetButton,null);
        }

        /// <summary>
        /// The path box and its load button are enabled only in config-file mode. Every
        /// manual-entry control gets the opposite state, so only one way of entering data is active
        /// at a time.
        /// </summary>
        public void SetAllControlEnabled(bool isLoadFromConfigFile)
        {
            configFilePathTextBox.Enabled = isLoadFromConfigFile;
            loadConfigFileButton.Enabled = isLoadFromConfigFile;
            sampleNumberNumericUpDown.Enabled = !isLoadFromConfigFile;
            fractionNumberNumericUpDown.Enabled = !isLoadFromConfigFile;
            replicateNumberNumericUpDown.Enabled = !isLoadFromConfigFile;
            setButton.Enabled = !isLoadFromConfigFile;
            resetButton.Enabled = !isLoadFromConfigFile;
            addRawFilesButton.Enabled = !isLoadFromConfigFile;
            removeRawFilesButton.Enabled = !isLoadFromConfigFile;
            upRawFilesButton.Enabled = !isLoadFromConfigFile;
            downRawFilesButton.Enabled = !isLoadFromConfigFile;
            addPeptidesButton.Enabled = !isLoadFromConfigFile;
            removePeptidesButton.Enabled = !isLoadFromConfigFile;
            upPeptidesButton.Enabled = !isLoadFromConfigFile;
            downPeptidesButton.Enabled = !isLoadFromConfigFile;
            labelFreeRadioButton.Enabled = !isLoadFromConfigFile;
            labeledRadioButton.Enabled = !isLoadFromConfigFile;

            if (!IsLoadConfigFromFile())
            {
                IsLabelFreeQuantification();
            }
        }

        /// <summary>
        /// The sample-count label text depends on the current label mode, so this must be called
        /// again if the mode may have changed.
        /// </summary>
        public void SetLanuage()
        {
            loadConfigFileRadioButton.Text = LanguageManage.GetString(2001);
            newConfigFileRadioButton.Text= LanguageManage.GetString(2002);
            labelFreeRadioButton.Text = LanguageManage.GetString(2024);
            labeledRadioButton.Text = LanguageManage.GetString(2025);
            loadConfigFileButton.Text = LanguageManage.GetString(2003);
            if (IsLabelFreeQuantification())
            {
                sampleNumberLabel.Text = LanguageManage.GetString(2006);
            }
            else {
                sampleNumberLabel.Text = LanguageManage.GetString(2023);
            }
            fractionNumberLabel.Text = LanguageManage.GetString(2007);
            replicateNumberLabel.Text = LanguageManage.GetString(2008);
            setButton.Text = LanguageManage.GetString(2009);
            resetButton.Text = LanguageManage.GetString(2022);
            DataGridViewManage.GetColumn(configDataGridView, "SampleID").HeaderText = LanguageManage.GetString(2010);
            DataGridViewManage.GetColumn(configDataGridView, "FractionID").HeaderText = LanguageManage.GetString(2011);
            DataGridViewManage.GetColumn(configDataGridView, "ReplicateID").HeaderText = LanguageManage.GetString(2012);
            DataGridViewManage.GetColumn(rawFilesDataGridView, "RawFiles").HeaderText = LanguageManage.GetString(2013);
            DataGridViewManage.GetColumn(peptideListsDataGridView, "PeptideLists").HeaderText = LanguageManage.GetString(2014);
            addRawFilesButton.Text = LanguageManage.GetString(2015);
            removeRawFilesButton.Text = LanguageManage.GetString(2016);
            upRawFilesButton.Text = LanguageManage.GetString(2017);
            downRawFilesButton.Text = LanguageManage.GetString(2018);
            addPeptidesButton.Text = LanguageManage.GetString(2015);
            removePeptidesButton.Text = LanguageManage.GetString(2016);
            upPeptidesButton.Text = LanguageManage.GetString(2017);
            downPeptidesButton.Text = LanguageManage.GetString(2018);

            // Header texts can change column widths under AllCells sizing, so the last column's
            // Fill/AllCells choice is recomputed afterwards.
            AutoSetDataGridViewColumnSizeMode(configDataGridView);
        }

        /// <summary>
        /// Clearing the whole client area with the control's back color paints over the group box
        /// frame and caption. The radio buttons are separate child controls and still draw on top.
        /// </summary>
        private void SelectConfigFileGroupBox_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
        }

        private void LabelOrLabelFreeSelectGroupBox_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
        }

        /// <summary>
        /// 加载配置文件按钮事件
        /// </summary>
        private void LoadConfigFileButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = false;
            // The first filter offers .config and .txt files and the second offers all files. Only
            // a single file can be picked.
            openFileDialog.Filter = LanguageManage.GetString(2004) + @"(*.config;*.txt;)|*.config;*.txt;|" + LanguageManage.GetString(2005) + @"(*.*)|*.*";
            openFileDialog.FilterIndex = 0;

            //点击OK按钮
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The path is shown in the box even when load mode is off. In that case the load
                // call below does nothing, but the text is reused when the load radio is checked
                // later.
                configFilePathTextBox.Text = openFileDialog.FileName;
                LoadDataFromConfigFileToInterfaceControl(configFilePathTextBox.Text);
            }
        }

        /// <summary>
        /// 拖着文件到textbox控件上时光标变化
        /// </summary>
        private void ConfigFilePathTextBox_DragEnter(object sender, DragEventArgs e)
        {
            // Only a file drop is accepted, with the Link effect. Any other data gets None, so no
            // drop takes place and DragDrop is never raised for it.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Link;
                configFilePathTextBox.Cursor = Cursors.Arrow;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// 拖文件到控件
        /// </summary>
        private void ConfigFilePathTextBox_DragDrop(object sender, DragEventArgs e)
        {
            // When several files are dropped, only the first one is used.
            string fileName = ((Array)e.Data.GetData(DataFormats.FileDrop)).GetValue(0).ToString();
            configFilePathTextBox.Text = fileName;
            // Restores the text cursor that DragEnter had changed to an arrow.
            configFilePathTextBox.Cursor = Cursors.IBeam;
            LoadDataFromConfigFileToInterfaceControl(fileName);

            // The cast expects the hosting form to be a PandaView. Before the control is placed on
            // a form ParentForm is null, and the call is skipped.
            PandaView pandaViewForm = (PandaView)this.ParentForm;
            if (pandaViewForm != null) { pandaViewForm.SetAllControlEnabled(IsLoadConfigFromFile()); }
        }

        /// <summary>
        /// 加载配置文件
        /// </summary>
        private void LoadDataFromConfigFileToInterfaceControl(string path)
        {
            // The path is forwarded to the parent form only in config-file mode. Otherwise the
            // call has no effect, and the path is passed on unchecked, empty text included.
            if (IsLoadConfigFromFile())
            {
                PandaView pandaViewForm = (PandaView)this.ParentForm;
                if (pandaViewForm != null)
                {
                    pandaViewForm.loadDataFromConfigFileToInterfaceControl(path);
                }
            }
        }

        /// <summary>
        /// Set按钮事件
        /// </summary>
        private void SetButton_Click(object sender, EventArgs e)
        {
            // Rows are cleared here because SetDataToConfigDataGridView only appends.
            configDataGridView.Rows.Clear();

            //获得用户设置的sample、fraction、replicate数
            int sampleNum = (int)sampleNumberNumericUpDown.Value;
            int fractionNum = (int)fractionNumberNumericUpDown.Value;
            int replicateNum = (int)replicateNumberNumericUpDown.Value;

            // In labeled mode the table always describes a single sample; the sample-count control
            // then holds a separate 2–10 value that is not expanded into rows.
            if (!IsLabelFreeQuantification())
            {
                sampleNum = 1;
            }

            SetDataToConfigDataGridView(sampleNum, fractionNum, replicateNum);
        }

        /// <summary>
        /// 设置数据表格confDataGridView的数据
        /// </summary>
        private void SetDataToConfigDataGridView(int sampleNum, int fractionNum, int replicateNum)
        {
            //不合法参数
            if (sampleNum <= 0 || fractionNum <= 0 || replicateNum <= 0)
            {
                // A zero or negative count adds no rows and leaves the grid as the caller left it.
                return;
            }
            // The counters work like an odometer, with the replicate turning fastest, then the
            // fraction, then the sample, giving sampleNum × fractionNum × replicateNum rows. For
            // example, 2,2,1 yields 1 S1 F1 R1, 2 S1 F2 R1, 3 S2 F1 R1, 4 S2 F2 R1.
            int currentSampleID = 1, currentFractionID = 1, currentReplicateID = 1;
            int id = 0;//ID号
            while (currentSampleID <= sampleNum)
            {
                id++;
                string sampleID = string.Format("S{0}", currentSampleID);
                string fractionID = string.Format("F{0}", currentFractionID);
                string replicateID = string.Format("R{0}", currentReplicateID);
                configDataGridView.Rows.Add(id, sampleID, fractionID, replicateID);
                currentReplicateID++;
                //更新replicateID
                if (currentReplicateID > replicateNum)
                {
                    currentReplicateID = 1;
                    currentFractionID++;

                    //更新fractionID
                    if (currentFractionID > fractionNum)
                    {
                        currentFractionID = 1;
                        currentSampleID++;
                    }
                }
            }

            AutoSetDataGridViewColumnSizeMode(configDataGridView);
        }

        /// <summary>
        /// 判断dataGridView表格的大小是否和控件大小一致，否者用自动填充方式
        /// </summary>
        /// <param name="dataGridView"></param>
        private void AutoSetDataGridViewColumnSizeMode(DataGridView dataGridView)
        {
            // The last column is first switched to AllCells so that its width reflects its content
            // before the widths are summed. Hidden columns, such as Sample ID in labeled mode, are
            // left out of the sum.
            DataGridViewColumnCollection columns = dataGridView.Columns;
            columns[columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            int width = 0;
            for (int i = 0; i < columns.Count; i++)
            {
                if (columns[i].Visible)
                {
                    width += columns[i].Width;
                }
            }

            // When the content is at least one pixel wider than the grid, the last column stays
            // content-sized and the grid scrolls sideways. Otherwise Fill stretches it over the
            // gap. For example, columns summing to 250 in a 302-wide grid switch to Fill, while
            // 400 stays AllCells.
            if (width >= dataGridView.Width + 1)
            {
                return;
            }
            else
            {
                columns[columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
        }

        /// <summary>
        /// 判断文件是否已经存在DataGridView中
        /// </summary>
        /// <param name="dataGridView"></param>
        /// <param name="filename"></param>
        /// <returns></returns>
        private bool IsExitFileInDataGridView(DataGridView dataGridView, string filename)
        {
            // Compares column 1 by exact, case-sensitive string equality. Rows added earlier in
            // the same batch count as well, so a file picked twice in one dialog is added only
            // once.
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
        /// 移除文件，remove按钮事件
        /// </summary>
        private void RemoveFiles(object sender, EventArgs e, DataGridView dataGridView)
        {
            // Removes every selected row, and several rows when multiple rows are selected. The
            // sender and e arguments are not used.
            foreach (DataGridViewRow row in dataGridView.SelectedRows)
            {
                dataGridView.Rows.Remove(row);
            }

            // Renumbers column 0 from 1 so the IDs stay contiguous after rows are removed from the
            // middle.
            int id = 0;
            for (int i = 0; i < dataGridView.Rows.Count; i++)
            {
                id++;
                dataGridView.Rows[i].Cells[0].Value = id;
            }

            // With no rows left, the path column goes back to Fill so that its header spans the
            // empty grid.
            if (dataGridView.Rows.Count == 0)
            {
                dataGridView.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
        }

        /// <summary>
        /// 上移文件，up按钮事件
        /// </summary>
        private void UpFiles(object sender, EventArgs e, DataGridView dataGridView)
        {
            //默认是选择多行，行是按顺序的
            if (dataGridView.SelectedRows.Count <= 0)
            {
                return;
            }
            // SelectedRows is not ordered by row index, so the indices are collected and sorted
            // ascending. This lets the swaps run top-down and a selected block move up as a unit.
            List<int> selectIndexList = new List<int>();
            for (int i = 0; i < dataGridView.SelectedRows.Count; i++)
            {
                selectIndexList.Add(dataGridView.SelectedRows[i].Index);
            }

            selectIndexList.Sort();
            int firstSelectIndex = 0;
            //找到第一行开始、连续选中的索引
            for (firstSelectIndex = 0; firstSelectIndex < selectIndexList.Count; firstSelectIndex++)
            {
                // Skips selected rows that already form a block starting at row 0, since they
                // cannot move up. For example, a selection of {0,1,4} gives firstSelectIndex 2, so
                // only row 4 moves.
                if (firstSelectIndex != selectIndexList[firstSelectIndex])
                {
                    break;
                }
            }

            //当选择中的第一行，有选中的第一行，则所有选中的向上移动不合法
            if (firstSelectIndex >= selectIndexList.Count)
            {
                return;
            }

            // Each swap exchanges only the path in column 1, so the ID numbers stay in place.
            // Moving the selection along with the path keeps the same files highlighted for the
            // next click. For {0,2,3} the result is that rows 0–2 are selected and the old row 1
            // ends up at row 3.
            for (int i = firstSelectIndex; i < selectIndexList.Count; i++)
            {
                int selectIndex = selectIndexList[i];
                //交换位置
                string path = dataGridView.Rows[selectIndex - 1].Cells[1].Value.ToString();
                dataGridView.Rows[selectIndex - 1].Cells[1].Value = dataGridView.Rows[selectIndex].Cells[1].Value.ToString();
                dataGridView.Rows[selectIndex].Cells[1].Value = path;

                //设置选中
                dataGridView.Rows[selectIndex].Selected = false;
                dataGridView.Rows[selectIndex - 1].Selected = true;
            }
        }
        /// <summary>
        /// 下移文件，down按钮事件
        /// </summary>
        private void DownFiles(object sender, EventArgs e, DataGridView dataGridView)
        {
            if (dataGridView.SelectedRows.Count <= 0)
            {
                return;
            }
            List<int> selectIndexList = new List<int>();
            for (int i = 0; i < dataGridView.SelectedRows.Count; i++)
            {
                selectIndexList.Add(dataGridView.SelectedRows[i].Index);
            }
            selectIndexList.Sort();

            // Walks backwards from the last row while it matches the largest selected indices.
            // Those rows already sit at the bottom and cannot move down. If every selected row is
            // in that bottom block, lastSelectIndex ends at -1 and nothing moves.
            int lastRowIndex = dataGridView.Rows.Count - 1;
            //找到最后行开始、连续选中的索引
            int lastSelectIndex = selectIndexList.Count - 1;
            for (; lastRowIndex >= 0 && lastSelectIndex >= 0; lastRowIndex--, lastSelectIndex--)
            {
                if (lastRowIndex != selectIndexList[lastSelectIndex])
                {
                    break;
                }
            }

            // Goes bottom-up so a selected block shifts down without overwriting itself. For
            // example, with 5 rows and {1,3,4} selected, rows 3 and 4 are skipped and only row 1
            // moves to 2.
            for (int i = lastSelectIndex; i >= 0; i--)
            {
                int selectIndex = selectIndexList[i];

                //交换位置
                string path = dataGridView.Rows[selectIndex + 1].Cells[1].Value.ToString();
                dataGridView.Rows[selectIndex + 1].Cells[1].Value = dataGridView.Rows[selectIndex].Cells[1].Value.ToString();
                dataGridView.Rows[selectIndex].Cells[1].Value = path;

                //设置选中
                dataGridView.Rows[selectIndex].Selected = false;
                dataGridView.Rows[selectIndex + 1].Selected = true;
            }
        }

        /// <summary>
        /// add按钮点击
        /// </summary>
        private void AddRawFilesButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = true;
            openFileDialog.Filter = LanguageManage.GetString(2019)+@"(*.raw;*.mzML;*.mzXML)|*.raw;*.mzML;*.mzXML|" + LanguageManage.GetString(2005) + @"(*.*)|*.*";
            openFileDialog.FilterIndex = 0;

            //点击OK按钮
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Numbering continues from the current row count, so new rows get the next IDs
                // after the existing ones.
                int id = rawFilesDataGridView.Rows.Count;
                foreach (string filename in openFileDialog.FileNames)
                {
                    //文件不存在
                    if (!IsExitFileInDataGridView(rawFilesDataGridView, filename))
                    {
                        id++;
                        rawFilesDataGridView.Rows.Add(id, filename);
                    }
                }

                //至少有一行
                if (id > 0)
                {
                    rawFilesDataGridView.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                }
            }
        }

        /// <summary>
        /// remove按钮点击
        /// </summary>
        private void RemoveRawFilesButton_Click(object sender, EventArgs e)
        {
            RemoveFiles(sender, e, rawFilesDataGridView);
        }

        /// <summary>
        /// up按钮点击
        /// </summary>
        private void UpRawFilesButton_Click(object sender, EventArgs e)
        {
            UpFiles(sender, e, rawFilesDataGridView);
        }

        /// <summary>
        /// down按钮点击
        /// </summary>
        private void DownRawFilesButton_Click(object sender, EventArgs e)
        {
            DownFiles(sender, e, rawFilesDataGridView);
        }

        /// <summary>
        /// 删除一些行记录
        /// </summary>
        private void RawFilesDataGridView_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            //屏蔽默认的删除行为
            e.Cancel = true;
            //设置ID
            RemoveFiles(null, null, rawFilesDataGridView);
        }

        /// <summary>
        /// 添加肽链文件
        /// </summary>
        private void AddPeptidesButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = true;
            // Offers PepList, xml, mzid, txt, spectra and protein files. These are the extensions
            // DataGetInput_File_Type maps to an input type.
            openFileDialog.Filter = LanguageManage.GetString(2020) + @"(*.PepList;*.xml;*.mzid;*.txt;*.spectra;*.protein)|*.PepList;*.xml;*.mzid;*.txt;*.spectra;*.protein|" + LanguageManage.GetString(2005) + @"(*.*)|*.*";
            openFileDialog.FilterIndex = 0;

            //点击OK按钮
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                int id = peptideListsDataGridView.Rows.Count;
                foreach (string path in openFileDialog.FileNames)
                {
                    //文件不存在
                    if (!IsExitFileInDataGridView(peptideListsDataGridView, path))
                    {
                        id++;
                        peptideListsDataGridView.Rows.Add(id, path);
                    }
                }

                //至少有一行
                if (id > 0)
                {
                    peptideListsDataGridView.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                }
            }
        }

        /// <summary>
        /// remove按钮点击
        /// </summary>
        private void RemovePeptidesButton_Click(object sender, EventArgs e)
        {
            RemoveFiles(sender, e, peptideListsDataGridView);
        }

        /// <summary>
        /// up按钮点击
        /// </summary>
        private void UpPeptidesButton_Click(object sender, EventArgs e)
        {
            UpFiles(sender, e, peptideListsDataGridView);
        }

        /// <summary>
        /// down按钮点击
        /// </summary>
        private void DownPeptidesButton_Click(object sender, EventArgs e)
        {
            DownFiles(sender, e, peptideListsDataGridView);
        }

        /// <summary>
        /// 删除一些行记录
        /// </summary>
        private void PeptideListsDataGridView_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            //屏蔽默认的删除行为
            e.Cancel = true;
            //设置ID
            RemoveFiles(null, null, peptideListsDataGridView);
        }

        /// <summary>
        /// reset按钮
        /// </summary>
        private void ResetButton_Click(object sender, EventArgs e)
        {
            // The value matches the lower bound each mode sets, 1 for label-free and 2 for
            // labeled. NumericUpDown throws when Value is set outside Minimum–Maximum, so 1 cannot
            // be used in labeled mode.
            if (IsLabelFreeQuantification())
            {
                sampleNumberNumericUpDown.Value = 1;
            }
            else {
                sampleNumberNumericUpDown.Value = 2;
            }
            fractionNumberNumericUpDown.Value = 1;
            replicateNumberNumericUpDown.Value = 1;
            configDataGridView.Rows.Clear();

            // Builds a single S1/F1/R1 row no matter which mode is active or what the controls
            // hold.
            SetDataToConfigDataGridView(1, 1, 1);
            AutoSetDataGridViewColumnSizeMode(configDataGridView);


            // Both file lists are emptied, and their path columns go back to Fill to match the
            // empty state.
            rawFilesDataGridView.Rows.Clear();
            rawFilesDataGridView.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            peptideListsDataGridView.Rows.Clear();
            peptideListsDataGridView.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Raised on both check and uncheck of the load radio, and so also when the new-file radio
        /// is chosen. The current path is reloaded, which takes effect only in load mode, and the
        /// parent form refreshes which controls are enabled.
        /// </summary>
        private void LoadConfigFileRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            string path = configFilePathTextBox.Text;
            LoadDataFromConfigFileToInterfaceControl(path);
            PandaView pandaViewForm = (PandaView)this.ParentForm;
            if (pandaViewForm != null) { pandaViewForm.SetAllControlEnabled(IsLoadConfigFromFile()); }
        }

        /// <summary>
        /// Only the label-free radio is wired, but checking the labeled radio unchecks it, so this
        /// runs for both mode changes. The setters assign Checked the value it already has, which
        /// does not raise the event again.
        /// </summary>
        private void LabelFreeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            //实验是无标记的
            if (IsLabelFreeQuantification())
            {
                SetLabelFreeRadioButtonChecked();
            }
            else
            {
                //实验是有标记
                SetLabeledRadioButtonChecked();
            }
            //set controls visibility
            if (pandaView != null) { pandaView.SetAllControlVisibled(); }
            
        }

        /// <summary>
        /// 设置无标记按钮，sampleNumber控件可使用
        /// </summary>
        /// <returns></returns>
        public void SetLabelFreeRadioButtonChecked()
        {
            labelFreeRadioButton.Checked = true;//无标记实验选中
            sampleNumberLabel.Text = LanguageManage.GetString(2006);

            // In config-file mode the count control stays disabled even after a mode change,
            // keeping manual entry locked.
            if (IsLoadConfigFromFile())
            {
                sampleNumberNumericUpDown.Enabled = false;
            }
            else
            {
                sampleNumberNumericUpDown.Enabled = true;
            }
            // Minimum is set before Maximum and Value, so every intermediate state stays within a
            // valid range when coming from the labeled 2–10 range.
            sampleNumberNumericUpDown.Minimum = 1;
            sampleNumberNumericUpDown.Maximum = 100;
            sampleNumberNumericUpDown.Value=1;
            configDataGridView.Columns[1].Visible = true;
            // Rebuilds the ID table from the current counts, with the sample count now 1 and the
            // fraction and replicate values kept, and with the Sample ID column visible again.
            SetButton_Click(setButton, null);
            AutoSetDataGridViewColumnSizeMode(configDataGridView);

            // The parameter control may not exist yet, for example during the constructor, so it
            // is updated only when present.
            if (pandaView.M_setParamControl != null)
            {
                pandaView.M_setParamControl.setLabelFreeControlEnabled();
            }
        }

        /// <summary>
        /// 设置有标记按钮，sampleNumber控件可使用，隐藏Sample ID列
        /// </summary>
        public void SetLabeledRadioButtonChecked()
        {
            labeledRadioButton.Checked = true;
            sampleNumberLabel.Text = LanguageManage.GetString(2023);
            if (IsLoadConfigFromFile())
            {
                sampleNumberNumericUpDown.Enabled = false;
            }
            else
            {
                sampleNumberNumericUpDown.Enabled = true;
            }
            // NumericUpDown pulls Value up to a raised Minimum and down to a lowered Maximum. For
            // example, a label-free value of 50 becomes 10 here before being set to 2, so no step
            // goes out of range.
            sampleNumberNumericUpDown.Minimum = 2;
            sampleNumberNumericUpDown.Maximum = 10;
            sampleNumberNumericUpDown.Value = 2;
            configDataGridView.Rows.Clear();
            // Rows for a single sample are built before the Sample ID column is hidden. The
            // following width check then ignores that column.
            SetDataToConfigDataGridView(1, (int)fractionNumberNumericUpDown.Value, (int)replicateNumberNumericUpDown.Value);
            configDataGridView.Columns[1].Visible = false;
            AutoSetDataGridViewColumnSizeMode(configDataGridView);

            if (pandaView.M_setParamControl != null)
            {
                pandaView.M_setParamControl.setLabeledControlEnabled();
            }
        }

        /// <summary>
        /// 是否无标记定量实验
        /// </summary>
        /// <returns></returns>
        public bool IsLabelFreeQuantification()
        {
            return labelFreeRadioButton.Checked;
        }

        /// <summary>
        /// 是否从文件加载配置信息
        /// </summary>
        /// <returns></returns>
        public bool IsLoadConfigFromFile()
        {
            if (loadConfigFileRadioButton.Checked)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获得肽链文件的后缀
        /// </summary>
        /// <returns></returns>
        public string GetPeptideFilePostfix()
        {
            // Takes everything after the last dot of the first peptide file. For example,
            // "a.pep.xml" gives "xml". A path with no dot is returned whole, because LastIndexOf
            // gives -1, and null is returned when the list is empty.
            List<string> peptideFilesList = dataGetPeptideFilesList();
            if (peptideFilesList.Count > 0)
            {
                string path = peptideFilesList[0];
                return path.Substring(path.LastIndexOf('.') + 1);
            }
            return null;
        }

        /// <summary>
        /// 获取配置文件路径
        /// </summary>
        /// <returns></returns>
        public string DataGetConfigFilePath()
        {
            return configFilePathTextBox.Text;
        }

        /// <summary>
        /// 根据第一个肽链文件获得文件的类型，如果没有文件返回空字符串
        /// </summary>
        /// <returns></returns>
        public string DataGetInput_File_Type()
        {
            if (peptideListsDataGridView.Rows.Count == 0)
            {
                return "";
            }

            string path = peptideListsDataGridView.Rows[0].Cells[1].Value.ToString();
            // Splits the whole path on literal dots, folder names included, so arr.Length is the
            // number of dots plus one. For example, "run.spectra.txt" gives run, spectra, txt.
            string[] arr = Regex.Split(path, @"[.]", RegexOptions.IgnoreCase);

            string fileExtension = arr[arr.Length - 1];
            //如果只有一个“.”
            if (fileExtension.Equals("PepList",StringComparison.CurrentCultureIgnoreCase))
            {
                // Single-extension types are checked first, so a ".mzid" file is reported as
                // mzIdentML before any two-part check is made.
                return "PepDistiller";
            }
            if (fileExtension.Equals("mzid", StringComparison.CurrentCultureIgnoreCase))
            {
                return "mzIdentML";
            }

            if (fileExtension.Equals("spectra", StringComparison.CurrentCultureIgnoreCase))
            {
                return "pFind_spectra";
            }

            if (fileExtension.Equals("protein", StringComparison.CurrentCultureIgnoreCase))
            {
                return "pFind_protein";
            }

            // With no dot in the path there is no second-to-last part to combine, and no single
            // extension above matched.
            if (arr.Length <= 1)
            {
                return "";
            }

            // Joins the last two parts. For example, "x.pep.xml" gives "pep.xml", which maps to
            // PeptideProphet. "x.spectra.txt" maps to Byonic_spectra here before the plain "txt"
            // check could map it to pGlyco.
            string fileExtension2 = arr[arr.Length - 2] + "." + fileExtension;
            if (fileExtension2.Equals("pep.xml", StringComparison.CurrentCultureIgnoreCase))
            {
                return "PeptideProphet";
            }
            if (fileExtension2.Equals("mzid.xml", StringComparison.CurrentCultureIgnoreCase))
            {
                return "PeptideProphet";
            }

            if (fileExtension2.Equals("spectra.txt", StringComparison.CurrentCultureIgnoreCase))
            {
                return "Byonic_spectra";
            }

            if (fileExtension.Equals("txt", StringComparison.CurrentCultureIgnoreCase))
            {
                return "pGlyco";
            }
            return "";
        }

        /// <summary>
        /// 获得Sample层数
        /// </summary>
        /// <returns></returns>
        public string DataGetSampleNumber()
        {
            // Returns the current value as text, whichever mode's range it belongs to.
            return sampleNumberNumericUpDown.Value.ToString();
        }

        /// <summary>
        /// 设置Sample层数
        /// </summary>
        /// <returns></returns>
        public void DataSetSampleNumber(string data)
        {
            try
            {
                // decimal.Parse uses the current culture. A value that fails to parse or lies
                // outside the range set for the mode falls back to that mode's Minimum, 1 or 2.
                sampleNumberNumericUpDown.Value = decimal.Parse(data);
            }
            catch (Exception ex)
            {
                sampleNumberNumericUpDown.Value = sampleNumberNumericUpDown.Minimum;
            }
        }

        /// <summary>
        /// 获得Fraction层数
        /// </summary>
        /// <returns></returns>
        public string dataGetFractionNumber()
        {
            return fractionNumberNumericUpDown.Value.ToString();
        }

        /// <summary>
        /// 设置Fraction层数
        /// </summary>
        /// <returns></returns>
        public void DataSetFractionNumber(string data)
        {
            try
            {
                // Unparsable or out-of-range text resets the count to 1, its lower bound.
                fractionNumberNumericUpDown.Value = decimal.Parse(data);
            }
            catch (Exception ex)
            {
                fractionNumberNumericUpDown.Value = 1;
            }
        }

        /// <summary>
        /// 获得Replicate层数
        /// </summary>
        /// <returns></returns>
        public string DataGetReplicateNumber()
        {
            return replicateNumberNumericUpDown.Value.ToString();
        }

        /// <summary>
        /// 设置Replicate层数
        /// </summary>
        /// <returns></returns>
        public void DataSetReplicateNumber(string data)
        {
            try
            {
                // Same fallback as the fraction count: invalid or out-of-range text gives 1.
                replicateNumberNumericUpDown.Value = decimal.Parse(data);
            }
            catch (Exception ex)
            {
                replicateNumberNumericUpDown.Value = 1;
            }
        }

        /// <summary>
        /// 获得实验ID列表
        /// </summary>
        /// <returns></returns>
        public List<string> DataGetExpIdList()
        {
            List<string> result = new List<string>();
            // The ID format depends on the mode. Label-free rows give "S1_F2_R3", and labeled rows
            // leave out the sample and give "F2-R3". dataSetExpIdList parses these two formats
            // back.
            if (IsLabelFreeQuantification())
            {
                for (int i = 0; i < configDataGridView.Rows.Count; i++)
                {
                    string expID = configDataGridView.Rows[i].Cells[1].Value.ToString() + "_"
                        + configDataGridView.Rows[i].Cells[2].Value.ToString() + "_"
                        + configDataGridView.Rows[i].Cells[3].Value.ToString();
                    result.Add(expID);
                }
            }
            else
            {
                for (int i = 0; i < configDataGridView.Rows.Count; i++)
                {
                    string expID = configDataGridView.Rows[i].Cells[2].Value.ToString() + "-"
                        + configDataGridView.Rows[i].Cells[3].Value.ToString();
                    result.Add(expID);
                }
            }
            return result;
        }




        /// <summary>
        /// 设置实验ID列表
        /// </summary>
        public void dataSetExpIdList(List<string> expIDList)
        {
            try
            {
                // The format is picked from the current mode, so the mode must be set before this
                // call. Entries with too few parts raise an exception that is caught, leaving only
                // the rows added before it. For example, "S2_F1_R3" becomes row (n, S2, F1, R3).
                configDataGridView.Rows.Clear();
                if (IsLabelFreeQuantification())
                {
                    for (int i = 0; i < expIDList.Count; i++)
                    {
                        string[] s = Regex.Split(expIDList[i], @"_", RegexOptions.IgnoreCase);
                        configDataGridView.Rows.Add(i + 1, s[0], s[1], s[2]);
                    }
                }
                else
                {
                    for (int i = 0; i < expIDList.Count; i++)
                    {
                        string[] s = Regex.Split(expIDList[i], @"-", RegexOptions.IgnoreCase);
                        // Labeled rows get "S1" in the hidden Sample ID column, matching the
                        // single-sample table that SetButton_Click builds in that mode.
                        configDataGridView.Rows.Add(i + 1, "S1", s[0], s[1]);
                    }
                }
                AutoSetDataGridViewColumnSizeMode(configDataGridView);
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// 获得原始文件路径列表
        /// </summary>
        /// <returns></returns>
        public List<string> DataGetRawFilesList()
        {
            List<string> result = new List<string>();

            // Paths are returned in grid order, so any Up/Down reordering is reflected.
            for (int i = 0; i < rawFilesDataGridView.Rows.Count; i++)
            {
                string path = rawFilesDataGridView.Rows[i].Cells[1].Value.ToString();
                result.Add(path);
            }
            return result;
        }

        /// <summary>
        /// 设置文件文件路径列表
        /// </summary>
        public void DataSetRawFilesList(List<string> rawFiles)
        {
            try
            {
                // Rows are renumbered from 1 in list order. Unlike the Add button, duplicates are
                // not filtered out here.
                rawFilesDataGridView.Rows.Clear();
                for (int i = 0; i < rawFiles.Count; i++)
                {
                    rawFilesDataGridView.Rows.Add(i + 1, rawFiles[i]);
                }
                AutoSetDataGridViewColumnSizeMode(rawFilesDataGridView);
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// 获得肽链文件路径列表
        /// </summary>
        /// <returns></returns>
        public List<string> dataGetPeptideFilesList()
        {
            List<string> result = new List<string>();

            // The first entry in this list decides the type reported by GetPeptideFilePostfix and
            // DataGetInput_File_Type.
            for (int i = 0; i < peptideListsDataGridView.Rows.Count; i++)
            {
                string path = peptideListsDataGridView.Rows[i].Cells[1].Value.ToString();
                result.Add(path);
            }
            return result;
        }

        /// <summary>
        /// 设置肽链文件文件路径列表
        /// </summary>
        public void DataSetPeptideFilesList(List<string> peptideFiles)
        {
            try
            {
                // Replaces the whole list and renumbers from 1, then recomputes whether the path
                // column fills the grid or sizes to its content.
                peptideListsDataGridView.Rows.Clear();
                for (int i = 0; i < peptideFiles.Count; i++)
                {
                    peptideListsDataGridView.Rows.Add(i + 1, peptideFiles[i]);
                }
                AutoSetDataGridViewColumnSizeMode(peptideListsDataGridView);
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// 获得层数控件
        /// </summary>
        /// <returns></returns>
        public NumericUpDown GetLayerNumNumericUpDown()
        {
            // Hands out the sample-count control itself, so a caller can read or change it
            // directly. Its allowed range is 1–100 in label-free mode and 2–10 in labeled mode.
            return sampleNumberNumericUpDown;
        }
    }
}
