namespace PANDA
{
    partial class SetParameterUserControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.xicPeakGroupBox = new System.Windows.Forms.GroupBox();
            this.goodnessFitNumberTextBox = new Panda_WindowsFormsControlLibrary.NumberTextBox();
            this.goodnessFitLabel = new System.Windows.Forms.Label();
            this.peakSNcutoff_NumberTextBox = new Panda_WindowsFormsControlLibrary.NumberTextBox();
            this.peakSNCutOffLabel = new System.Windows.Forms.Label();
            this.peakMax_ppmLabel = new System.Windows.Forms.Label();
            this.peakMaxNumberTextBox = new Panda_WindowsFormsControlLibrary.NumberTextBox();
            this.peakMaxlabel = new System.Windows.Forms.Label();
            this.peakMin_ppmLabel = new System.Windows.Forms.Label();
            this.peakMinNumberTextBox = new Panda_WindowsFormsControlLibrary.NumberTextBox();
            this.peakMinLabel = new System.Windows.Forms.Label();
            this.xicRTGroupBox = new System.Windows.Forms.GroupBox();
            this.rtGapMinuteLabel = new System.Windows.Forms.Label();
            this.rtGapNumberTextBox = new Panda_WindowsFormsControlLibrary.NumberTextBox();
            this.rtGapLabel = new System.Windows.Forms.Label();
            this.rtMaxMinutelabel = new System.Windows.Forms.Label();
            this.rtMaxNumberTextBox = new Panda_WindowsFormsControlLibrary.NumberTextBox();
            this.rtMaxLabel = new System.Windows.Forms.Label();
            this.rtMinMinuteLabel = new System.Windows.Forms.Label();
            this.rtMinNumberTextBox = new Panda_WindowsFormsControlLibrary.NumberTextBox();
            this.rtMinLabel = new System.Windows.Forms.Label();
            this.peptideFDRNumberTextBox = new Panda_WindowsFormsControlLibrary.NumberTextBox();
            this.peptideFDRLabel = new System.Windows.Forms.Label();
            this.workingPathButton = new System.Windows.Forms.Button();
            this.workingPathTextBox = new System.Windows.Forms.TextBox();
            this.resetButton = new System.Windows.Forms.Button();
            this.productRadioButton = new System.Windows.Forms.RadioButton();
            this.precursorRadioButton = new System.Windows.Forms.RadioButton();
            this.selectLabelMethodButton = new System.Windows.Forms.Button();
            this.productOrFrecursorGroupBox = new System.Windows.Forms.GroupBox();
            this.productListBox = new System.Windows.Forms.ListBox();
            this.precursorListBox = new System.Windows.Forms.ListBox();
            this.doCrossQuantCheckBox = new System.Windows.Forms.CheckBox();
            this.xicPeakGroupBox.SuspendLayout();
            this.xicRTGroupBox.SuspendLayout();
            this.productOrFrecursorGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // xicPeakGroupBox
            // 
            this.xicPeakGroupBox.Controls.Add(this.goodnessFitNumberTextBox);
            this.xicPeakGroupBox.Controls.Add(this.goodnessFitLabel);
            this.xicPeakGroupBox.Controls.Add(this.peakSNcutoff_NumberTextBox);
            this.xicPeakGroupBox.Controls.Add(this.peakSNCutOffLabel);
            this.xicPeakGroupBox.Controls.Add(this.peakMax_ppmLabel);
            this.xicPeakGroupBox.Controls.Add(this.peakMaxNumberTextBox);
            this.xicPeakGroupBox.Controls.Add(this.peakMaxlabel);
            this.xicPeakGroupBox.Controls.Add(this.peakMin_ppmLabel);
            this.xicPeakGroupBox.Controls.Add(this.peakMinNumberTextBox);
            this.xicPeakGroupBox.Controls.Add(this.peakMinLabel);
            this.xicPeakGroupBox.Location = new System.Drawing.Point(33, 226);
            this.xicPeakGroupBox.Name = "xicPeakGroupBox";
            this.xicPeakGroupBox.Size = new System.Drawing.Size(243, 166);
            this.xicPeakGroupBox.TabIndex = 3;
            this.xicPeakGroupBox.TabStop = false;
            this.xicPeakGroupBox.Text = "xicPeakGroupBox";
            // 
            // goodnessFitNumberTextBox
            // 
            this.goodnessFitNumberTextBox.Location = new System.Drawing.Point(143, 133);
            this.goodnessFitNumberTextBox.Name = "goodnessFitNumberTextBox";
            this.goodnessFitNumberTextBox.Size = new System.Drawing.Size(90, 21);
            this.goodnessFitNumberTextBox.TabIndex = 10;
            this.goodnessFitNumberTextBox.Text = "0.600000";
            this.goodnessFitNumberTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.goodnessFitNumberTextBox_Validating);
            // 
            // goodnessFitLabel
            // 
            this.goodnessFitLabel.AutoSize = true;
            this.goodnessFitLabel.Location = new System.Drawing.Point(19, 136);
            this.goodnessFitLabel.Name = "goodnessFitLabel";
            this.goodnessFitLabel.Size = new System.Drawing.Size(83, 12);
            this.goodnessFitLabel.TabIndex = 9;
            this.goodnessFitLabel.Text = "Goodness_Fit:";
            // 
            // peakSNcutoff_NumberTextBox
            // 
            this.peakSNcutoff_NumberTextBox.Location = new System.Drawing.Point(143, 100);
            this.peakSNcutoff_NumberTextBox.Name = "peakSNcutoff_NumberTextBox";
            this.peakSNcutoff_NumberTextBox.Size = new System.Drawing.Size(90, 21);
            this.peakSNcutoff_NumberTextBox.TabIndex = 8;
            this.peakSNcutoff_NumberTextBox.Text = "2.000000";
            this.peakSNcutoff_NumberTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.peakSNcutoff_NumberTextBox_Validating);
            // 
            // peakSNCutOffLabel
            // 
            this.peakSNCutOffLabel.AutoSize = true;
            this.peakSNCutOffLabel.Location = new System.Drawing.Point(19, 103);
            this.peakSNCutOffLabel.Name = "peakSNCutOffLabel";
            this.peakSNCutOffLabel.Size = new System.Drawing.Size(101, 12);
            this.peakSNCutOffLabel.TabIndex = 7;
            this.peakSNCutOffLabel.Text = "peak S/N cutoff:";
            // 
            // peakMax_ppmLabel
            // 
            this.peakMax_ppmLabel.AutoSize = true;
            this.peakMax_ppmLabel.Location = new System.Drawing.Point(162, 67);
            this.peakMax_ppmLabel.Name = "peakMax_ppmLabel";
            this.peakMax_ppmLabel.Size = new System.Drawing.Size(23, 12);
            this.peakMax_ppmLabel.TabIndex = 6;
            this.peakMax_ppmLabel.Text = "ppm";
            // 
            // peakMaxNumberTextBox
            // 
            this.peakMaxNumberTextBox.Location = new System.Drawing.Point(54, 64);
            this.peakMaxNumberTextBox.Name = "peakMaxNumberTextBox";
            this.peakMaxNumberTextBox.Size = new System.Drawing.Size(90, 21);
            this.peakMaxNumberTextBox.TabIndex = 5;
            this.peakMaxNumberTextBox.Text = "10.000000";
            this.peakMaxNumberTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.peakMaxNumberTextBox_Validating);
            // 
            // peakMaxlabel
            // 
            this.peakMaxlabel.AutoSize = true;
            this.peakMaxlabel.Location = new System.Drawing.Point(19, 67);
            this.peakMaxlabel.Name = "peakMaxlabel";
            this.peakMaxlabel.Size = new System.Drawing.Size(29, 12);
            this.peakMaxlabel.TabIndex = 4;
            this.peakMaxlabel.Text = "max:";
            // 
            // peakMin_ppmLabel
            // 
            this.peakMin_ppmLabel.AutoSize = true;
            this.peakMin_ppmLabel.Location = new System.Drawing.Point(162, 30);
            this.peakMin_ppmLabel.Name = "peakMin_ppmLabel";
            this.peakMin_ppmLabel.Size = new System.Drawing.Size(23, 12);
            this.peakMin_ppmLabel.TabIndex = 3;
            this.peakMin_ppmLabel.Text = "ppm";
            // 
            // peakMinNumberTextBox
            // 
            this.peakMinNumberTextBox.Location = new System.Drawing.Point(54, 27);
            this.peakMinNumberTextBox.Name = "peakMinNumberTextBox";
            this.peakMinNumberTextBox.Size = new System.Drawing.Size(90, 21);
            this.peakMinNumberTextBox.TabIndex = 2;
            this.peakMinNumberTextBox.Text = "-10.000000";
            this.peakMinNumberTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.peakMinNumberTextBox_Validating);
            // 
            // peakMinLabel
            // 
            this.peakMinLabel.AutoSize = true;
            this.peakMinLabel.Location = new System.Drawing.Point(19, 30);
            this.peakMinLabel.Name = "peakMinLabel";
            this.peakMinLabel.Size = new System.Drawing.Size(29, 12);
            this.peakMinLabel.TabIndex = 0;
            this.peakMinLabel.Text = "min:";
            // 
            // xicRTGroupBox
            // 
            this.xicRTGroupBox.Controls.Add(this.rtGapMinuteLabel);
            this.xicRTGroupBox.Controls.Add(this.rtGapNumberTextBox);
            this.xicRTGroupBox.Controls.Add(this.rtGapLabel);
            this.xicRTGroupBox.Controls.Add(this.rtMaxMinutelabel);
            this.xicRTGroupBox.Controls.Add(this.rtMaxNumberTextBox);
            this.xicRTGroupBox.Controls.Add(this.rtMaxLabel);
            this.xicRTGroupBox.Controls.Add(this.rtMinMinuteLabel);
            this.xicRTGroupBox.Controls.Add(this.rtMinNumberTextBox);
            this.xicRTGroupBox.Controls.Add(this.rtMinLabel);
            this.xicRTGroupBox.Location = new System.Drawing.Point(365, 226);
            this.xicRTGroupBox.Name = "xicRTGroupBox";
            this.xicRTGroupBox.Size = new System.Drawing.Size(343, 166);
            this.xicRTGroupBox.TabIndex = 4;
            this.xicRTGroupBox.TabStop = false;
            this.xicRTGroupBox.Text = "xic";
            // 
            // rtGapMinuteLabel
            // 
            this.rtGapMinuteLabel.AutoSize = true;
            this.rtGapMinuteLabel.Location = new System.Drawing.Point(267, 103);
            this.rtGapMinuteLabel.Name = "rtGapMinuteLabel";
            this.rtGapMinuteLabel.Size = new System.Drawing.Size(41, 12);
            this.rtGapMinuteLabel.TabIndex = 19;
            this.rtGapMinuteLabel.Text = "minute";
            // 
            // rtGapNumberTextBox
            // 
            this.rtGapNumberTextBox.Location = new System.Drawing.Point(148, 100);
            this.rtGapNumberTextBox.Name = "rtGapNumberTextBox";
            this.rtGapNumberTextBox.Size = new System.Drawing.Size(90, 21);
            this.rtGapNumberTextBox.TabIndex = 18;
            this.rtGapNumberTextBox.Text = "0.200000";
            // 
            // rtGapLabel
            // 
            this.rtGapLabel.AutoSize = true;
            this.rtGapLabel.Location = new System.Drawing.Point(29, 103);
            this.rtGapLabel.Name = "rtGapLabel";
            this.rtGapLabel.Size = new System.Drawing.Size(47, 12);
            this.rtGapLabel.TabIndex = 17;
            this.rtGapLabel.Text = "RT gap:";
            // 
            // rtMaxMinutelabel
            // 
            this.rtMaxMinutelabel.AutoSize = true;
            this.rtMaxMinutelabel.Location = new System.Drawing.Point(267, 67);
            this.rtMaxMinutelabel.Name = "rtMaxMinutelabel";
            this.rtMaxMinutelabel.Size = new System.Drawing.Size(41, 12);
            this.rtMaxMinutelabel.TabIndex = 16;
            this.rtMaxMinutelabel.Text = "minute";
            // 
            // rtMaxNumberTextBox
            // 
            this.rtMaxNumberTextBox.Location = new System.Drawing.Point(148, 64);
            this.rtMaxNumberTextBox.Name = "rtMaxNumberTextBox";
            this.rtMaxNumberTextBox.Size = new System.Drawing.Size(90, 21);
            this.rtMaxNumberTextBox.TabIndex = 15;
            this.rtMaxNumberTextBox.Text = "5.000000";
            this.rtMaxNumberTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.rtMaxNumberTextBox_Validating);
            // 
            // rtMaxLabel
            // 
            this.rtMaxLabel.AutoSize = true;
            this.rtMaxLabel.Location = new System.Drawing.Point(29, 67);
            this.rtMaxLabel.Name = "rtMaxLabel";
            this.rtMaxLabel.Size = new System.Drawing.Size(29, 12);
            this.rtMaxLabel.TabIndex = 14;
            this.rtMaxLabel.Text = "max:";
            // 
            // rtMinMinuteLabel
            // 
            this.rtMinMinuteLabel.AutoSize = true;
            this.rtMinMinuteLabel.Location = new System.Drawing.Point(267, 30);
            this.rtMinMinuteLabel.Name = "rtMinMinuteLabel";
            this.rtMinMinuteLabel.Size = new System.Drawing.Size(41, 12);
            this.rtMinMinuteLabel.TabIndex = 13;
            this.rtMinMinuteLabel.Text = "minute";
            // 
            // rtMinNumberTextBox
            // 
            this.rtMinNumberTextBox.Location = new System.Drawing.Point(148, 27);
            this.rtMinNumberTextBox.Name = "rtMinNumberTextBox";
            this.rtMinNumberTextBox.Size = new System.Drawing.Size(90, 21);
            this.rtMinNumberTextBox.TabIndex = 12;
            this.rtMinNumberTextBox.Text = "-5.000000";
            this.rtMinNumberTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.rtMinNumberTextBox_Validating);
            // 
            // rtMinLabel
            // 
            this.rtMinLabel.AutoSize = true;
            this.rtMinLabel.Location = new System.Drawing.Point(29, 30);
            this.rtMinLabel.Name = "rtMinLabel";
            this.rtMinLabel.Size = new System.Drawing.Size(29, 12);
            this.rtMinLabel.TabIndex = 11;
            this.rtMinLabel.Text = "min:";
            // 
            // peptideFDRNumberTextBox
            // 
            this.peptideFDRNumberTextBox.Location = new System.Drawing.Point(159, 432);
            this.peptideFDRNumberTextBox.Name = "peptideFDRNumberTextBox";
            this.peptideFDRNumberTextBox.Size = new System.Drawing.Size(90, 21);
            this.peptideFDRNumberTextBox.TabIndex = 12;
            this.peptideFDRNumberTextBox.Text = "0.010000";
            this.peptideFDRNumberTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.peptideFDRNumberTextBox_Validating);
            // 
            // peptideFDRLabel
            // 
            this.peptideFDRLabel.AutoSize = true;
            this.peptideFDRLabel.Location = new System.Drawing.Point(52, 435);
            this.peptideFDRLabel.Name = "peptideFDRLabel";
            this.peptideFDRLabel.Size = new System.Drawing.Size(77, 12);
            this.peptideFDRLabel.TabIndex = 11;
            this.peptideFDRLabel.Text = "Peptide FDR:";
            // 
            // workingPathButton
            // 
            this.workingPathButton.Location = new System.Drawing.Point(39, 496);
            this.workingPathButton.Name = "workingPathButton";
            this.workingPathButton.Size = new System.Drawing.Size(99, 23);
            this.workingPathButton.TabIndex = 13;
            this.workingPathButton.Text = "Working path";
            this.workingPathButton.UseVisualStyleBackColor = true;
            this.workingPathButton.Click += new System.EventHandler(this.workingPathButton_Click);
            // 
            // workingPathTextBox
            // 
            this.workingPathTextBox.AllowDrop = true;
            this.workingPathTextBox.Location = new System.Drawing.Point(176, 498);
            this.workingPathTextBox.Name = "workingPathTextBox";
            this.workingPathTextBox.Size = new System.Drawing.Size(532, 21);
            this.workingPathTextBox.TabIndex = 14;
            this.workingPathTextBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.workingPathTextBox_DragDrop);
            this.workingPathTextBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.workingPathTextBox_DragEnter);
            this.workingPathTextBox.Validated += new System.EventHandler(this.workingPathTextBox_Validated);
            // 
            // resetButton
            // 
            this.resetButton.Location = new System.Drawing.Point(598, 430);
            this.resetButton.Name = "resetButton";
            this.resetButton.Size = new System.Drawing.Size(75, 23);
            this.resetButton.TabIndex = 15;
            this.resetButton.Text = "Reset";
            this.resetButton.UseVisualStyleBackColor = true;
            this.resetButton.Click += new System.EventHandler(this.resetButton_Click);
            // 
            // productRadioButton
            // 
            this.productRadioButton.AutoSize = true;
            this.productRadioButton.Location = new System.Drawing.Point(7, 19);
            this.productRadioButton.Name = "productRadioButton";
            this.productRadioButton.Size = new System.Drawing.Size(179, 16);
            this.productRadioButton.TabIndex = 16;
            this.productRadioButton.TabStop = true;
            this.productRadioButton.Text = "Product ion quantification";
            this.productRadioButton.UseVisualStyleBackColor = true;
            this.productRadioButton.CheckedChanged += new System.EventHandler(this.productRadioButton_CheckedChanged);
            // 
            // precursorRadioButton
            // 
            this.precursorRadioButton.AutoSize = true;
            this.precursorRadioButton.Location = new System.Drawing.Point(269, 19);
            this.precursorRadioButton.Name = "precursorRadioButton";
            this.precursorRadioButton.Size = new System.Drawing.Size(191, 16);
            this.precursorRadioButton.TabIndex = 17;
            this.precursorRadioButton.TabStop = true;
            this.precursorRadioButton.Text = "Precursor ion quantification";
            this.precursorRadioButton.UseVisualStyleBackColor = true;
            this.precursorRadioButton.CheckedChanged += new System.EventHandler(this.precursorRadioButton_CheckedChanged);
            // 
            // selectLabelMethodButton
            // 
            this.selectLabelMethodButton.Location = new System.Drawing.Point(588, 28);
            this.selectLabelMethodButton.Name = "selectLabelMethodButton";
            this.selectLabelMethodButton.Size = new System.Drawing.Size(147, 23);
            this.selectLabelMethodButton.TabIndex = 18;
            this.selectLabelMethodButton.Text = "Select label method";
            this.selectLabelMethodButton.UseVisualStyleBackColor = true;
            this.selectLabelMethodButton.Click += new System.EventHandler(this.selectLabelMethodButton_Click);
            // 
            // productOrFrecursorGroupBox
            // 
            this.productOrFrecursorGroupBox.Controls.Add(this.productRadioButton);
            this.productOrFrecursorGroupBox.Controls.Add(this.precursorRadioButton);
            this.productOrFrecursorGroupBox.Location = new System.Drawing.Point(33, 12);
            this.productOrFrecursorGroupBox.Name = "productOrFrecursorGroupBox";
            this.productOrFrecursorGroupBox.Size = new System.Drawing.Size(499, 50);
            this.productOrFrecursorGroupBox.TabIndex = 19;
            this.productOrFrecursorGroupBox.TabStop = false;
            this.productOrFrecursorGroupBox.Paint += new System.Windows.Forms.PaintEventHandler(this.productOrFrecursorGroupBox_Paint);
            // 
            // productListBox
            // 
            this.productListBox.FormattingEnabled = true;
            this.productListBox.ItemHeight = 12;
            this.productListBox.Location = new System.Drawing.Point(33, 68);
            this.productListBox.Name = "productListBox";
            this.productListBox.Size = new System.Drawing.Size(196, 136);
            this.productListBox.TabIndex = 20;
            this.productListBox.SelectedIndexChanged += new System.EventHandler(this.productListBox_SelectedIndexChanged);
            // 
            // precursorListBox
            // 
            this.precursorListBox.FormattingEnabled = true;
            this.precursorListBox.ItemHeight = 12;
            this.precursorListBox.Location = new System.Drawing.Point(297, 68);
            this.precursorListBox.Name = "precursorListBox";
            this.precursorListBox.Size = new System.Drawing.Size(196, 136);
            this.precursorListBox.TabIndex = 21;
            this.precursorListBox.SelectedIndexChanged += new System.EventHandler(this.precursorListBox_SelectedIndexChanged);
            // 
            // doCrossQuantCheckBox
            // 
            this.doCrossQuantCheckBox.AutoSize = true;
            this.doCrossQuantCheckBox.Location = new System.Drawing.Point(365, 434);
            this.doCrossQuantCheckBox.Name = "doCrossQuantCheckBox";
            this.doCrossQuantCheckBox.Size = new System.Drawing.Size(108, 16);
            this.doCrossQuantCheckBox.TabIndex = 22;
            this.doCrossQuantCheckBox.Text = "Do cross quant";
            this.doCrossQuantCheckBox.UseVisualStyleBackColor = true;
            // 
            // SetParameterUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.doCrossQuantCheckBox);
            this.Controls.Add(this.precursorListBox);
            this.Controls.Add(this.productListBox);
            this.Controls.Add(this.productOrFrecursorGroupBox);
            this.Controls.Add(this.selectLabelMethodButton);
            this.Controls.Add(this.resetButton);
            this.Controls.Add(this.workingPathTextBox);
            this.Controls.Add(this.workingPathButton);
            this.Controls.Add(this.peptideFDRNumberTextBox);
            this.Controls.Add(this.peptideFDRLabel);
            this.Controls.Add(this.xicRTGroupBox);
            this.Controls.Add(this.xicPeakGroupBox);
            this.Name = "SetParameterUserControl";
            this.Size = new System.Drawing.Size(760, 580);
            this.xicPeakGroupBox.ResumeLayout(false);
            this.xicPeakGroupBox.PerformLayout();
            this.xicRTGroupBox.ResumeLayout(false);
            this.xicRTGroupBox.PerformLayout();
            this.productOrFrecursorGroupBox.ResumeLayout(false);
            this.productOrFrecursorGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox xicPeakGroupBox;
        private System.Windows.Forms.GroupBox xicRTGroupBox;
        private System.Windows.Forms.Label peakMinLabel;
        private Panda_WindowsFormsControlLibrary.NumberTextBox goodnessFitNumberTextBox;
        private System.Windows.Forms.Label goodnessFitLabel;
        private Panda_WindowsFormsControlLibrary.NumberTextBox peakSNcutoff_NumberTextBox;
        private System.Windows.Forms.Label peakSNCutOffLabel;
        private System.Windows.Forms.Label peakMax_ppmLabel;
        private Panda_WindowsFormsControlLibrary.NumberTextBox peakMaxNumberTextBox;
        private System.Windows.Forms.Label peakMaxlabel;
        private System.Windows.Forms.Label peakMin_ppmLabel;
        private Panda_WindowsFormsControlLibrary.NumberTextBox peakMinNumberTextBox;
        private System.Windows.Forms.Label rtGapMinuteLabel;
        private Panda_WindowsFormsControlLibrary.NumberTextBox rtGapNumberTextBox;
        private System.Windows.Forms.Label rtGapLabel;
        private System.Windows.Forms.Label rtMaxMinutelabel;
        private Panda_WindowsFormsControlLibrary.NumberTextBox rtMaxNumberTextBox;
        private System.Windows.Forms.Label rtMaxLabel;
        private System.Windows.Forms.Label rtMinMinuteLabel;
        private Panda_WindowsFormsControlLibrary.NumberTextBox rtMinNumberTextBox;
        private System.Windows.Forms.Label rtMinLabel;
        private Panda_WindowsFormsControlLibrary.NumberTextBox peptideFDRNumberTextBox;
        private System.Windows.Forms.Label peptideFDRLabel;
        private System.Windows.Forms.Button workingPathButton;
        private System.Windows.Forms.TextBox workingPathTextBox;
        private System.Windows.Forms.Button resetButton;
        private System.Windows.Forms.RadioButton productRadioButton;
        private System.Windows.Forms.RadioButton precursorRadioButton;
        private System.Windows.Forms.Button selectLabelMethodButton;
        private System.Windows.Forms.GroupBox productOrFrecursorGroupBox;
        private System.Windows.Forms.ListBox productListBox;
        private System.Windows.Forms.ListBox precursorListBox;
        private System.Windows.Forms.CheckBox doCrossQuantCheckBox;
    }
}
