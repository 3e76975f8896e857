namespace PANDA
{
    partial class LoadDataUserControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.loadConfigFileRadioButton = new System.Windows.Forms.RadioButton();
            this.newConfigFileRadioButton = new System.Windows.Forms.RadioButton();
            this.selectConfigFileGroupBox = new System.Windows.Forms.GroupBox();
            this.configFilePathTextBox = new System.Windows.Forms.TextBox();
            this.loadConfigFileButton = new System.Windows.Forms.Button();
            this.sampleNumberLabel = new System.Windows.Forms.Label();
            this.sampleNumberNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.fractionNumberLabel = new System.Windows.Forms.Label();
            this.fractionNumberNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.replicateNumberLabel = new System.Windows.Forms.Label();
            this.replicateNumberNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.setButton = new System.Windows.Forms.Button();
            this.configDataGridView = new System.Windows.Forms.DataGridView();
            this.configDataGridViewID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SampleID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FractionID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReplicateID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rawFilesDataGridView = new System.Windows.Forms.DataGridView();
            this.rawFilesDataGridViewID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RawFiles = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.peptideListsDataGridView = new System.Windows.Forms.DataGridView();
            this.peptideListsDataGridViewID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PeptideLists = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.addRawFilesButton = new System.Windows.Forms.Button();
            this.removeRawFilesButton = new System.Windows.Forms.Button();
            this.upRawFilesButton = new System.Windows.Forms.Button();
            this.downRawFilesButton = new System.Windows.Forms.Button();
            this.downPeptidesButton = new System.Windows.Forms.Button();
            this.upPeptidesButton = new System.Windows.Forms.Button();
            this.removePeptidesButton = new System.Windows.Forms.Button();
            this.addPeptidesButton = new System.Windows.Forms.Button();
            this.resetButton = new System.Windows.Forms.Button();
            this.labelOrLabelFreeSelectGroupBox = new System.Windows.Forms.GroupBox();
            this.labeledRadioButton = new System.Windows.Forms.RadioButton();
            this.labelFreeRadioButton = new System.Windows.Forms.RadioButton();
            this.selectConfigFileGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sampleNumberNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fractionNumberNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.replicateNumberNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.configDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rawFilesDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peptideListsDataGridView)).BeginInit();
            this.labelOrLabelFreeSelectGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // loadConfigFileRadioButton
            // 
            this.loadConfigFileRadioButton.AutoSize = true;
            this.loadConfigFileRadioButton.Location = new System.Drawing.Point(18, 20);
            this.loadConfigFileRadioButton.Name = "loadConfigFileRadioButton";
            this.loadConfigFileRadioButton.Size = new System.Drawing.Size(119, 16);
            this.loadConfigFileRadioButton.TabIndex = 0;
            this.loadConfigFileRadioButton.TabStop = true;
            this.loadConfigFileRadioButton.Text = "load config file";
            this.loadConfigFileRadioButton.UseVisualStyleBackColor = true;
            this.loadConfigFileRadioButton.CheckedChanged += new System.EventHandler(this.LoadConfigFileRadioButton_CheckedChanged);
            // 
            // newConfigFileRadioButton
            // 
            this.newConfigFileRadioButton.AutoSize = true;
            this.newConfigFileRadioButton.Location = new System.Drawing.Point(18, 52);
            this.newConfigFileRadioButton.Name = "newConfigFileRadioButton";
            this.newConfigFileRadioButton.Size = new System.Drawing.Size(113, 16);
            this.newConfigFileRadioButton.TabIndex = 1;
            this.newConfigFileRadioButton.TabStop = true;
            this.newConfigFileRadioButton.Text = "new config file";
            this.newConfigFileRadioButton.UseVisualStyleBackColor = true;
            // 
            // selectConfigFileGroupBox
            // 
            this.selectConfigFileGroupBox.Controls.Add(this.newConfigFileRadioButton);
            this.selectConfigFileGroupBox.Controls.Add(this.loadConfigFileRadioButton);
            this.selectConfigFileGroupBox.Location = new System.Drawing.Point(28, 30);
            this.selectConfigFileGroupBox.MaximumSize = new System.Drawing.Size(155, 93);
            this.selectConfigFileGroupBox.MinimumSize = new System.Drawing.Size(155, 93);
            this.selectConfigFileGroupBox.Name = "selectConfigFileGroupBox";
            this.selectConfigFileGroupBox.Size = new System.Drawing.Size(155, 93);
            this.selectConfigFileGroupBox.TabIndex = 2;
            this.selectConfigFileGroupBox.TabStop = false;
            this.selectConfigFileGroupBox.Paint += new System.Windows.Forms.PaintEventHandler(this.SelectConfigFileGroupBox_Paint);
            // 
            // configFilePathTextBox
            // 
            this.configFilePathTextBox.AllowDrop = true;
            this.configFilePathTextBox.Location = new System.Drawing.Point(215, 50);
            this.configFilePathTextBox.Name = "configFilePathTextBox";
            this.configFilePathTextBox.Size = new System.Drawing.Size(380, 21);
            this.configFilePathTextBox.TabIndex = 3;
            this.configFilePathTextBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.ConfigFilePathTextBox_DragDrop);
            this.configFilePathTextBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.ConfigFilePathTextBox_DragEnter);
            // 
            // loadConfigFileButton
            // 
            this.loadConfigFileButton.Location = new System.Drawing.Point(652, 50);
            this.loadConfigFileButton.Name = "loadConfigFileButton";
            this.loadConfigFileButton.Size = new System.Drawing.Size(75, 23);
            this.loadConfigFileButton.TabIndex = 4;
            this.loadConfigFileButton.Text = "load file";
            this.loadConfigFileButton.UseVisualStyleBackColor = true;
            this.loadConfigFileButton.Click += new System.EventHandler(this.LoadConfigFileButton_Click);
            // 
            // sampleNumberLabel
            // 
            this.sampleNumberLabel.AutoSize = true;
            this.sampleNumberLabel.Location = new System.Drawing.Point(46, 217);
            this.sampleNumberLabel.Name = "sampleNumberLabel";
            this.sampleNumberLabel.Size = new System.Drawing.Size(83, 12);
            this.sampleNumberLabel.TabIndex = 5;
            this.sampleNumberLabel.Text = "Sample number";
            // 
            // sampleNumberNumericUpDown
            // 
            this.sampleNumberNumericUpDown.Location = new System.Drawing.Point(142, 215);
            this.sampleNumberNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.sampleNumberNumericUpDown.Name = "sampleNumberNumericUpDown";
            this.sampleNumberNumericUpDown.Size = new System.Drawing.Size(41, 21);
            this.sampleNumberNumericUpDown.TabIndex = 6;
            this.sampleNumberNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // fractionNumberLabel
            // 
            this.fractionNumberLabel.AutoSize = true;
            this.fractionNumberLabel.Location = new System.Drawing.Point(213, 217);
            this.fractionNumberLabel.Name = "fractionNumberLabel";
            this.fractionNumberLabel.Size = new System.Drawing.Size(95, 12);
            this.fractionNumberLabel.TabIndex = 7;
            this.fractionNumberLabel.Text = "Fraction number";
            // 
            // fractionNumberNumericUpDown
            // 
            this.fractionNumberNumericUpDown.Location = new System.Drawing.Point(314, 215);
            this.fractionNumberNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.fractionNumberNumericUpDown.Name = "fractionNumberNumericUpDown";
            this.fractionNumberNumericUpDown.Size = new System.Drawing.Size(40, 21);
            this.fractionNumberNumericUpDown.TabIndex = 8;
            this.fractionNumberNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // replicateNumberLabel
            // 
            this.replicateNumberLabel.AutoSize = true;
            this.replicateNumberLabel.Location = new System.Drawing.Point(391, 217);
            this.replicateNumberLabel.Name = "replicateNumberLabel";
            this.replicateNumberLabel.Size = new System.Drawing.Size(101, 12);
            this.replicateNumberLabel.TabIndex = 9;
            this.replicateNumberLabel.Text = "Replicate number";
            // 
            // replicateNumberNumericUpDown
            // 
            this.replicateNumberNumericUpDown.Location = new System.Drawing.Point(498, 217);
            this.replicateNumberNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.replicateNumberNumericUpDown.Name = "replicateNumberNumericUpDown";
            this.replicateNumberNumericUpDown.Size = new System.Drawing.Size(40, 21);
            this.replicateNumberNumericUpDown.TabIndex = 10;
            this.replicateNumberNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // setButton
            // 
            this.setButton.Location = new System.Drawing.Point(560, 215);
            this.setButton.Name = "setButton";
            this.setButton.Size = new System.Drawing.Size(75, 23);
            this.setButton.TabIndex = 11;
            this.setButton.Text = "Set";
            this.setButton.UseVisualStyleBackColor = true;
            this.setButton.Click += new System.EventHandler(this.SetButton_Click);
            // 
            // configDataGridView
            // 
            this.configDataGridView.AllowUserToAddRows = false;
            this.configDataGridView.AllowUserToDeleteRows = false;
            this.configDataGridView.AllowUserToResizeColumns = false;
            this.configDataGridView.AllowUserToResizeRows = false;
            this.configDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.configDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.configDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.configDataGridViewID,
            this.SampleID,
            this.FractionID,
            this.ReplicateID});
            this.configDataGridView.Location = new System.Drawing.Point(28, 284);
            this.configDataGridView.MultiSelect = false;
            this.configDataGridView.Name = "configDataGridView";
            this.configDataGridView.ReadOnly = true;
            this.configDataGridView.RowHeadersWidth = 20;
            this.configDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.configDataGridView.RowTemplate.Height = 23;
            this.configDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.configDataGridView.Size = new System.Drawing.Size(241, 142);
            this.configDataGridView.TabIndex = 12;
            // 
            // configDataGridViewID
            // 
            this.configDataGridViewID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.configDataGridViewID.Frozen = true;
            this.configDataGridViewID.HeaderText = "";
            this.configDataGridViewID.Name = "configDataGridViewID";
            this.configDataGridViewID.ReadOnly = true;
            this.configDataGridViewID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.configDataGridViewID.Width = 19;
            // 
            // SampleID
            // 
            this.SampleID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.SampleID.HeaderText = "Sample ID";
            this.SampleID.Name = "SampleID";
            this.SampleID.ReadOnly = true;
            this.SampleID.Width = 84;
            // 
            // FractionID
            // 
            this.FractionID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.FractionID.HeaderText = "Fraction ID";
            this.FractionID.Name = "FractionID";
            this.FractionID.ReadOnly = true;
            this.FractionID.Width = 96;
            // 
            // ReplicateID
            // 
            this.ReplicateID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ReplicateID.HeaderText = "Replicate ID";
            this.ReplicateID.Name = "ReplicateID";
            this.ReplicateID.ReadOnly = true;
            this.ReplicateID.Width = 102;
            // 
            // rawFilesDataGridView
            // 
            this.rawFilesDataGridView.AllowUserToAddRows = false;
            this.rawFilesDataGridView.AllowUserToResizeColumns = false;
            this.rawFilesDataGridView.AllowUserToResizeRows = false;
            this.rawFilesDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.rawFilesDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.rawFilesDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.rawFilesDataGridViewID,
            this.RawFiles});
            this.rawFilesDataGridView.Location = new System.Drawing.Point(299, 284);
            this.rawFilesDataGridView.Name = "rawFilesDataGridView";
            this.rawFilesDataGridView.ReadOnly = true;
            this.rawFilesDataGridView.RowHeadersWidth = 20;
            this.rawFilesDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.rawFilesDataGridView.RowTemplate.Height = 23;
            this.rawFilesDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.rawFilesDataGridView.Size = new System.Drawing.Size(204, 142);
            this.rawFilesDataGridView.TabIndex = 13;
            this.rawFilesDataGridView.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.RawFilesDataGridView_UserDeletingRow);
            // 
            // rawFilesDataGridViewID
            // 
            this.rawFilesDataGridViewID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.rawFilesDataGridViewID.Frozen = true;
            this.rawFilesDataGridViewID.HeaderText = "";
            this.rawFilesDataGridViewID.Name = "rawFilesDataGridViewID";
            this.rawFilesDataGridViewID.ReadOnly = true;
            this.rawFilesDataGridViewID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.rawFilesDataGridViewID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.rawFilesDataGridViewID.Width = 5;
            // 
            // RawFiles
            // 
            this.RawFiles.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.RawFiles.HeaderText = "Raw Files";
            this.RawFiles.Name = "RawFiles";
            this.RawFiles.ReadOnly = true;
            this.RawFiles.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // peptideListsDataGridView
            // 
            this.peptideListsDataGridView.AllowUserToAddRows = false;
            this.peptideListsDataGridView.AllowUserToResizeColumns = false;
            this.peptideListsDataGridView.AllowUserToResizeRows = false;
            this.peptideListsDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.peptideListsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.peptideListsDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.peptideListsDataGridViewID,
            this.PeptideLists});
            this.peptideListsDataGridView.Location = new System.Drawing.Point(523, 284);
            this.peptideListsDataGridView.Name = "peptideListsDataGridView";
            this.peptideListsDataGridView.ReadOnly = true;
            this.peptideListsDataGridView.RowHeadersWidth = 20;
            this.peptideListsDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.peptideListsDataGridView.RowTemplate.Height = 23;
            this.peptideListsDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.peptideListsDataGridView.Size = new System.Drawing.Size(204, 142);
            this.peptideListsDataGridView.TabIndex = 14;
            this.peptideListsDataGridView.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.PeptideListsDataGridView_UserDeletingRow);
            // 
            // peptideListsDataGridViewID
            // 
            this.peptideListsDataGridViewID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.peptideListsDataGridViewID.Frozen = true;
            this.peptideListsDataGridViewID.HeaderText = "";
            this.peptideListsDataGridViewID.Name = "peptideListsDataGridViewID";
            this.peptideListsDataGridViewID.ReadOnly = true;
            this.peptideListsDataGridViewID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.peptideListsDataGridViewID.Width = 19;
            // 
            // PeptideLists
            // 
            this.PeptideLists.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.PeptideLists.HeaderText = "Peptide Lists";
            this.PeptideLists.Name = "PeptideLists";
            this.PeptideLists.ReadOnly = true;
            // 
            // addRawFilesButton
            // 
            this.addRawFilesButton.Location = new System.Drawing.Point(299, 445);
            this.addRawFilesButton.Name = "addRawFilesButton";
            this.addRawFilesButton.Size = new System.Drawing.Size(75, 23);
            this.addRawFilesButton.TabIndex = 15;
            this.addRawFilesButton.Text = "Add";
            this.addRawFilesButton.UseVisualStyleBackColor = true;
            this.addRawFilesButton.Click += new System.EventHandler(this.AddRawFilesButton_Click);
            // 
            // removeRawFilesButton
            // 
            this.removeRawFilesButton.Location = new System.Drawing.Point(428, 445);
            this.removeRawFilesButton.Name = "removeRawFilesButton";
            this.removeRawFilesButton.Size = new System.Drawing.Size(75, 23);
            this.removeRawFilesButton.TabIndex = 16;
            this.removeRawFilesButton.Text = "Remove";
            this.removeRawFilesButton.UseVisualStyleBackColor = true;
            this.removeRawFilesButton.Click += new System.EventHandler(this.RemoveRawFilesButton_Click);
            // 
            // upRawFilesButton
            // 
            this.upRawFilesButton.Location = new System.Drawing.Point(299, 485);
            this.upRawFilesButton.Name = "upRawFilesButton";
            this.upRawFilesButton.Size = new System.Drawing.Size(75, 23);
            this.upRawFilesButton.TabIndex = 17;
            this.upRawFilesButton.Text = "Up";
            this.upRawFilesButton.UseVisualStyleBackColor = true;
            this.upRawFilesButton.Click += new System.EventHandler(this.UpRawFilesButton_Click);
            // 
            // downRawFilesButton
            // 
            this.downRawFilesButton.Location = new System.Drawing.Point(428, 485);
            this.downRawFilesButton.Name = "downRawFilesButton";
            this.downRawFilesButton.Size = new System.Drawing.Size(75, 23);
            this.downRawFilesButton.TabIndex = 18;
            this.downRawFilesButton.Text = "Down";
            this.downRawFilesButton.UseVisualStyleBackColor = true;
            this.downRawFilesButton.Click += new System.EventHandler(this.DownRawFilesButton_Click);
            // 
            // downPeptidesButton
            // 
            this.downPeptidesButton.Location = new System.Drawing.Point(652, 485);
            this.downPeptidesButton.Name = "downPeptidesButton";
            this.downPeptidesButton.Size = new System.Drawing.Size(75, 23);
            this.downPeptidesButton.TabIndex = 22;
            this.downPeptidesButton.Text = "Down";
            this.downPeptidesButton.UseVisualStyleBackColor = true;
            this.downPeptidesButton.Click += new System.EventHandler(this.DownPeptidesButton_Click);
            // 
            // upPeptidesButton
            // 
            this.upPeptidesButton.Location = new System.Drawing.Point(523, 485);
            this.upPeptidesButton.Name = "upPeptidesButton";
            this.upPeptidesButton.Size = new System.Drawing.Size(75, 23);
            this.upPeptidesButton.TabIndex = 21;
            this.upPeptidesButton.Text = "Up";
            this.upPeptidesButton.UseVisualStyleBackColor = true;
            this.upPeptidesButton.Click += new System.EventHandler(this.UpPeptidesButton_Click);
            // 
            // removePeptidesButton
            // 
            this.removePeptidesButton.Location = new System.Drawing.Point(652, 445);
            this.removePeptidesButton.Name = "removePeptidesButton";
            this.removePeptidesButton.Size = new System.Drawing.Size(75, 23);
            this.removePeptidesButton.TabIndex = 20;
            this.removePeptidesButton.Text = "Remove";
            this.removePeptidesButton.UseVisualStyleBackColor = true;
            this.removePeptidesButton.Click += new System.EventHandler(this.RemovePeptidesButton_Click);
            // 
            // addPeptidesButton
            // 
            this.addPeptidesButton.Location = new System.Drawing.Point(523, 445);
            this.addPeptidesButton.Name = "addPeptidesButton";
            this.addPeptidesButton.Size = new System.Drawing.Size(75, 23);
            this.addPeptidesButton.TabIndex = 19;
            this.addPeptidesButton.Text = "Add";
            this.addPeptidesButton.UseVisualStyleBackColor = true;
            this.addPeptidesButton.Click += new System.EventHandler(this.AddPeptidesButton_Click);
            // 
            // resetButton
            // 
            this.resetButton.Location = new System.Drawing.Point(652, 215);
            this.resetButton.Name = "resetButton";
            this.resetButton.Size = new System.Drawing.Size(75, 23);
            this.resetButton.TabIndex = 23;
            this.resetButton.Text = "Reset";
            this.resetButton.UseVisualStyleBackColor = true;
            this.resetButton.Click += new System.EventHandler(this.ResetButton_Click);
            // 
            // labelOrLabelFreeSelectGroupBox
            // 
            this.labelOrLabelFreeSelectGroupBox.Controls.Add(this.labeledRadioButton);
            this.labelOrLabelFreeSelectGroupBox.Controls.Add(this.labelFreeRadioButton);
            this.labelOrLabelFreeSelectGroupBox.Location = new System.Drawing.Point(28, 129);
            this.labelOrLabelFreeSelectGroupBox.Name = "labelOrLabelFreeSelectGroupBox";
            this.labelOrLabelFreeSelectGroupBox.Size = new System.Drawing.Size(699, 52);
            this.labelOrLabelFreeSelectGroupBox.TabIndex = 24;
            this.labelOrLabelFreeSelectGroupBox.TabStop = false;
            this.labelOrLabelFreeSelectGroupBox.Paint += new System.Windows.Forms.PaintEventHandler(this.LabelOrLabelFreeSelectGroupBox_Paint);
            // 
            // labeledRadioButton
            // 
            this.labeledRadioButton.AutoSize = true;
            this.labeledRadioButton.Location = new System.Drawing.Point(365, 20);
            this.labeledRadioButton.Name = "labeledRadioButton";
            this.labeledRadioButton.Size = new System.Drawing.Size(155, 16);
            this.labeledRadioButton.TabIndex = 1;
            this.labeledRadioButton.TabStop = true;
            this.labeledRadioButton.Text = "Labeled quantification";
            this.labeledRadioButton.UseVisualStyleBackColor = true;
            // 
            // labelFreeRadioButton
            // 
            this.labelFreeRadioButton.AutoSize = true;
            this.labelFreeRadioButton.Location = new System.Drawing.Point(18, 20);
            this.labelFreeRadioButton.Name = "labelFreeRadioButton";
            this.labelFreeRadioButton.Size = new System.Drawing.Size(173, 16);
            this.labelFreeRadioButton.TabIndex = 0;
            this.labelFreeRadioButton.TabStop = true;
            this.labelFreeRadioButton.Text = "Label free quantification";
            this.labelFreeRadioButton.UseVisualStyleBackColor = true;
            this.labelFreeRadioButton.CheckedChanged += new System.EventHandler(this.LabelFreeRadioButton_CheckedChanged);
            // 
            // LoadDataUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.labelOrLabelFreeSelectGroupBox);
            this.Controls.Add(this.resetButton);
            this.Controls.Add(this.downPeptidesButton);
            this.Controls.Add(this.upPeptidesButton);
            this.Controls.Add(this.removePeptidesButton);
            this.Controls.Add(this.addPeptidesButton);
            this.Controls.Add(this.downRawFilesButton);
            this.Controls.Add(this.upRawFilesButton);
            this.Controls.Add(this.removeRawFilesButton);
            this.Controls.Add(this.addRawFilesButton);
            this.Controls.Add(this.peptideListsDataGridView);
            this.Controls.Add(this.rawFilesDataGridView);
            this.Controls.Add(this.configDataGridView);
            this.Controls.Add(this.setButton);
            this.Controls.Add(this.replicateNumberNumericUpDown);
            this.Controls.Add(this.replicateNumberLabel);
            this.Controls.Add(this.fractionNumberNumericUpDown);
            this.Controls.Add(this.fractionNumberLabel);
            this.Controls.Add(this.sampleNumberNumericUpDown);
            this.Controls.Add(this.sampleNumberLabel);
            this.Controls.Add(this.loadConfigFileButton);
            this.Controls.Add(this.configFilePathTextBox);
            this.Controls.Add(this.selectConfigFileGroupBox);
            this.Name = "LoadDataUserControl";
            this.Size = new System.Drawing.Size(760, 580);
            this.selectConfigFileGroupBox.ResumeLayout(false);
            this.selectConfigFileGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sampleNumberNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fractionNumberNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.replicateNumberNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.configDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rawFilesDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peptideListsDataGridView)).EndInit();
            this.labelOrLabelFreeSelectGroupBox.ResumeLayout(false);
            this.labelOrLabelFreeSelectGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton loadConfigFileRadioButton;
        private System.Windows.Forms.RadioButton newConfigFileRadioButton;
        private System.Windows.Forms.GroupBox selectConfigFileGroupBox;
        private System.Windows.Forms.TextBox configFilePathTextBox;
        private System.Windows.Forms.Button loadConfigFileButton;
        private System.Windows.Forms.Label sampleNumberLabel;
        private System.Windows.Forms.NumericUpDown sampleNumberNumericUpDown;
        private System.Windows.Forms.Label fractionNumberLabel;
        private System.Windows.Forms.NumericUpDown fractionNumberNumericUpDown;
        private System.Windows.Forms.Label replicateNumberLabel;
        private System.Windows.Forms.NumericUpDown replicateNumberNumericUpDown;
        private System.Windows.Forms.Button setButton;
        private System.Windows.Forms.DataGridView configDataGridView;
        private System.Windows.Forms.DataGridView rawFilesDataGridView;
        private System.Windows.Forms.DataGridView peptideListsDataGridView;
        private System.Windows.Forms.Button addRawFilesButton;
        private System.Windows.Forms.Button removeRawFilesButton;
        private System.Windows.Forms.Button upRawFilesButton;
        private System.Windows.Forms.Button downRawFilesButton;
        private System.Windows.Forms.Button downPeptidesButton;
        private System.Windows.Forms.Button upPeptidesButton;
        private System.Windows.Forms.Button removePeptidesButton;
        private System.Windows.Forms.Button addPeptidesButton;
        private System.Windows.Forms.Button resetButton;
        private System.Windows.Forms.DataGridViewTextBoxColumn rawFilesDataGridViewID;
        private System.Windows.Forms.DataGridViewTextBoxColumn RawFiles;
        private System.Windows.Forms.DataGridViewTextBoxColumn peptideListsDataGridViewID;
        private System.Windows.Forms.DataGridViewTextBoxColumn PeptideLists;
        private System.Windows.Forms.DataGridViewTextBoxColumn configDataGridViewID;
        private System.Windows.Forms.DataGridViewTextBoxColumn SampleID;
        private System.Windows.Forms.DataGridViewTextBoxColumn FractionID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReplicateID;
        private System.Windows.Forms.GroupBox labelOrLabelFreeSelectGroupBox;
        private System.Windows.Forms.RadioButton labeledRadioButton;
        private System.Windows.Forms.RadioButton labelFreeRadioButton;
    }
}
