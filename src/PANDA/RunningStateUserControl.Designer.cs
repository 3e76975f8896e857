namespace PANDA
{
    partial class RunningStateUserControl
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

        private void InitializeComponent()
        {
            this.maxFractionSetThreadLabel = new System.Windows.Forms.Label();
            this.maxFractionThreadLabel = new System.Windows.Forms.Label();
            this.maxFractionSetThreadComboBox = new System.Windows.Forms.ComboBox();
            this.maxFractionThreadComboBox = new System.Windows.Forms.ComboBox();
            this.crossSearchMaxThreadComboBox = new System.Windows.Forms.ComboBox();
            this.crossSearchMaxThreadLabel = new System.Windows.Forms.Label();
            this.cachedFileNumberComboBox = new System.Windows.Forms.ComboBox();
            this.cachedFileNumberLabel = new System.Windows.Forms.Label();
            this.runButton = new System.Windows.Forms.Button();
            this.stopButton = new System.Windows.Forms.Button();
            this.quantificationProgressLabel = new System.Windows.Forms.Label();
            this.logListBox = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // maxFractionSetThreadLabel
            // 
            this.maxFractionSetThreadLabel.AutoSize = true;
            this.maxFractionSetThreadLabel.Location = new System.Drawing.Point(61, 57);
            this.maxFractionSetThreadLabel.Name = "maxFractionSetThreadLabel";
            this.maxFractionSetThreadLabel.Size = new System.Drawing.Size(143, 12);
            this.maxFractionSetThreadLabel.TabIndex = 0;
            this.maxFractionSetThreadLabel.Text = "Max fraction set thread";
            // 
            // maxFractionThreadLabel
            // 
            this.maxFractionThreadLabel.AutoSize = true;
            this.maxFractionThreadLabel.Location = new System.Drawing.Point(61, 98);
            this.maxFractionThreadLabel.Name = "maxFractionThreadLabel";
            this.maxFractionThreadLabel.Size = new System.Drawing.Size(119, 12);
            this.maxFractionThreadLabel.TabIndex = 1;
            this.maxFractionThreadLabel.Text = "Max fraction thread";
            // 
            // maxFractionSetThreadComboBox
            // 
            this.maxFractionSetThreadComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.maxFractionSetThreadComboBox.FormattingEnabled = true;
            this.maxFractionSetThreadComboBox.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.maxFractionSetThreadComboBox.Location = new System.Drawing.Point(244, 54);
            this.maxFractionSetThreadComboBox.Name = "maxFractionSetThreadComboBox";
            this.maxFractionSetThreadComboBox.Size = new System.Drawing.Size(121, 20);
            this.maxFractionSetThreadComboBox.TabIndex = 2;
            // 
            // maxFractionThreadComboBox
            // 
            this.maxFractionThreadComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.maxFractionThreadComboBox.FormattingEnabled = true;
            this.maxFractionThreadComboBox.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.maxFractionThreadComboBox.Location = new System.Drawing.Point(244, 95);
            this.maxFractionThreadComboBox.Name = "maxFractionThreadComboBox";
            this.maxFractionThreadComboBox.Size = new System.Drawing.Size(121, 20);
            this.maxFractionThreadComboBox.TabIndex = 3;
            // 
            // crossSearchMaxThreadComboBox
            // 
            this.crossSearchMaxThreadComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.crossSearchMaxThreadComboBox.FormattingEnabled = true;
            this.crossSearchMaxThreadComboBox.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.crossSearchMaxThreadComboBox.Location = new System.Drawing.Point(244, 137);
            this.crossSearchMaxThreadComboBox.Name = "crossSearchMaxThreadComboBox";
            this.crossSearchMaxThreadComboBox.Size = new System.Drawing.Size(121, 20);
            this.crossSearchMaxThreadComboBox.TabIndex = 5;
            // 
            // crossSearchMaxThreadLabel
            // 
            this.crossSearchMaxThreadLabel.AutoSize = true;
            this.crossSearchMaxThreadLabel.Location = new System.Drawing.Point(61, 140);
            this.crossSearchMaxThreadLabel.Name = "crossSearchMaxThreadLabel";
            this.crossSearchMaxThreadLabel.Size = new System.Drawing.Size(143, 12);
            this.crossSearchMaxThreadLabel.TabIndex = 4;
            this.crossSearchMaxThreadLabel.Text = "Cross-search max thread";
            // 
            // cachedFileNumberComboBox
            // 
            this.cachedFileNumberComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cachedFileNumberComboBox.FormattingEnabled = true;
            this.cachedFileNumberComboBox.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16"});
            this.cachedFileNumberComboBox.Location = new System.Drawing.Point(244, 182);
            this.cachedFileNumberComboBox.Name = "cachedFileNumberComboBox";
            this.cachedFileNumberComboBox.Size = new System.Drawing.Size(121, 20);
            this.cachedFileNumberComboBox.TabIndex = 7;
            // 
            // cachedFileNumberLabel
            // 
            this.cachedFileNumberLabel.AutoSize = true;
            this.cachedFileNumberLabel.Location = new System.Drawing.Point(61, 185);
            this.cachedFileNumberLabel.Name = "cachedFileNumberLabel";
            this.cachedFileNumberLabel.Size = new System.Drawing.Size(113, 12);
            this.cachedFileNumberLabel.TabIndex = 6;
            this.cachedFileNumberLabel.Text = "Cached file number";
            // 
            // runButton
            // 
            this.runButton.Location = new System.Drawing.Point(62, 236);
            this.runButton.Name = "runButton";
            this.runButton.Size = new System.Drawing.Size(75, 23);
            this.runButton.TabIndex = 8;
            this.runButton.Text = "Run";
            this.runButton.UseVisualStyleBackColor = true;
            this.runButton.Click += new System.EventHandler(this.runButton_Click);
            // 
            // stopButton
            // 
            this.stopButton.Location = new System.Drawing.Point(276, 236);
            this.stopButton.Name = "stopButton";
            this.stopButton.Size = new System.Drawing.Size(75, 23);
            this.stopButton.TabIndex = 9;
            this.stopButton.Text = "Stop";
            this.stopButton.UseVisualStyleBackColor = true;
            this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
            // 
            // quantificationProgressLabel
            // 
            this.quantificationProgressLabel.AutoSize = true;
            this.quantificationProgressLabel.Location = new System.Drawing.Point(61, 292);
            this.quantificationProgressLabel.Name = "quantificationProgressLabel";
            this.quantificationProgressLabel.Size = new System.Drawing.Size(143, 12);
            this.quantificationProgressLabel.TabIndex = 10;
            this.quantificationProgressLabel.Text = "Quantification progress";
            // 
            // logListBox
            // 
            this.logListBox.FormattingEnabled = true;
            this.logListBox.HorizontalScrollbar = true;
            this.logListBox.ItemHeight = 12;
            this.logListBox.Location = new System.Drawing.Point(63, 319);
            this.logListBox.Name = "logListBox";
            this.logListBox.Size = new System.Drawing.Size(641, 184);
            this.logListBox.TabIndex = 11;
            // 
            // RunningStateUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.logListBox);
            this.Controls.Add(this.quantificationProgressLabel);
            this.Controls.Add(this.stopButton);
            this.Controls.Add(this.runButton);
            this.Controls.Add(this.cachedFileNumberComboBox);
            this.Controls.Add(this.cachedFileNumberLabel);
            this.Controls.Add(this.crossSearchMaxThreadComboBox);
            this.Controls.Add(this.crossSearchMaxThreadLabel);
            this.Controls.Add(this.maxFractionThreadComboBox);
            this.Controls.Add(this.maxFractionSetThreadComboBox);
            this.Controls.Add(this.maxFractionThreadLabel);
            this.Controls.Add(this.maxFractionSetThreadLabel);
            this.Name = "RunningStateUserControl";
            this.Size = new System.Drawing.Size(760, 580);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label maxFractionSetThreadLabel;
        private System.Windows.Forms.Label maxFractionThreadLabel;
        private System.Windows.Forms.ComboBox maxFractionSetThreadComboBox;
        private System.Windows.Forms.ComboBox maxFractionThreadComboBox;
        private System.Windows.Forms.ComboBox crossSearchMaxThreadComboBox;
        private System.Windows.Forms.Label crossSearchMaxThreadLabel;
        private System.Windows.Forms.ComboBox cachedFileNumberComboBox;
        private System.Windows.Forms.Label cachedFileNumberLabel;
        private System.Windows.Forms.Button runButton;
        private System.Windows.Forms.Button stopButton;
        private System.Windows.Forms.Label quantificationProgressLabel;
        private System.Windows.Forms.ListBox logListBox;
    }
}
