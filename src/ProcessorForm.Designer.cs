namespace Amadeus
{
    partial class ProcessorForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.patternTextBox = new System.Windows.Forms.TextBox();
            this.playerGroupBox = new System.Windows.Forms.GroupBox();
            this.moduleComboBox = new System.Windows.Forms.ComboBox();
            this.playButton = new System.Windows.Forms.Button();
            this.pauseButton = new System.Windows.Forms.Button();
            this.stopButton = new System.Windows.Forms.Button();
            this.parameterGrid = new System.Windows.Forms.DataGridView();
            this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.parameterMessageLabel = new System.Windows.Forms.Label();
            this.processorGroupBox = new System.Windows.Forms.GroupBox();
            this.openButton = new System.Windows.Forms.Button();
            this.processPlayButton = new System.Windows.Forms.Button();
            this.processStopButton = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.playerGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.parameterGrid)).BeginInit();
            this.processorGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // patternTextBox
            // 
            this.patternTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.patternTextBox.Font = new System.Drawing.Font("Courier New", 9F);
            this.patternTextBox.Location = new System.Drawing.Point(270, 12);
            this.patternTextBox.Multiline = true;
            this.patternTextBox.Name = "patternTextBox";
            this.patternTextBox.ReadOnly = true;
            this.patternTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.patternTextBox.Size = new System.Drawing.Size(722, 536);
            this.patternTextBox.TabIndex = 0;
            this.patternTextBox.WordWrap = false;
            // 
            // playerGroupBox
            // 
            this.playerGroupBox.Controls.Add(this.moduleComboBox);
            this.playerGroupBox.Controls.Add(this.playButton);
            this.playerGroupBox.Controls.Add(this.pauseButton);
            this.playerGroupBox.Controls.Add(this.stopButton);
            this.playerGroupBox.Controls.Add(this.parameterGrid);
            this.playerGroupBox.Controls.Add(this.parameterMessageLabel);
            this.playerGroupBox.Location = new System.Drawing.Point(12, 12);
            this.playerGroupBox.Name = "playerGroupBox";
            this.playerGroupBox.Size = new System.Drawing.Size(246, 290);
            this.playerGroupBox.TabIndex = 1;
            this.playerGroupBox.TabStop = false;
            this.playerGroupBox.Text = "Player";
            // 
            // moduleComboBox
            // 
            this.moduleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.moduleComboBox.FormattingEnabled = true;
            this.moduleComboBox.Items.AddRange(new object[] {
            "Module1",
            "Module2",
            "Module3"});
            this.moduleComboBox.Location = new System.Drawing.Point(6, 19);
            this.moduleComboBox.Name = "moduleComboBox";
            this.moduleComboBox.Size = new System.Drawing.Size(234, 21);
            this.moduleComboBox.TabIndex = 0;
            this.moduleComboBox.SelectedIndexChanged += new System.EventHandler(this.moduleComboBox_SelectedIndexChanged);
            // 
            // playButton
            // 
            this.playButton.Location = new System.Drawing.Point(6, 46);
            this.playButton.Name = "playButton";
            this.playButton.Size = new System.Drawing.Size(75, 23);
            this.playButton.TabIndex = 1;
            this.playButton.Text = "Play";
            this.playButton.UseVisualStyleBackColor = true;
            this.playButton.Click += new System.EventHandler(this.playButton_Click);
            // 
            // pauseButton
            // 
            this.pauseButton.Location = new System.Drawing.Point(85, 46);
            this.pauseButton.Name = "pauseButton";
            this.pauseButton.Size = new System.Drawing.Size(75, 23);
            this.pauseButton.TabIndex = 2;
            this.pauseButton.Text = "Pause";
            this.pauseButton.UseVisualStyleBackColor = true;
            this.pauseButton.Click += new System.EventHandler(this.pauseButton_Click);
            // 
            // stopButton
            // 
            this.stopButton.Location = new System.Drawing.Point(165, 46);
            this.stopButton.Name = "stopButton";
            this.stopButton.Size = new System.Drawing.Size(75, 23);
            this.stopButton.TabIndex = 3;
            this.stopButton.Text = "Stop";
            this.stopButton.UseVisualStyleBackColor = true;
            this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
            // 
            // parameterGrid
            // 
            this.parameterGrid.AllowUserToAddRows = false;
            this.parameterGrid.AllowUserToDeleteRows = false;
            this.parameterGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.parameterGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameColumn,
            this.valueColumn});
            this.parameterGrid.Location = new System.Drawing.Point(6, 75);
            this.parameterGrid.Name = "parameterGrid";
            this.parameterGrid.RowHeadersVisible = false;
            this.parameterGrid.Size = new System.Drawing.Size(234, 160);
            this.parameterGrid.TabIndex = 4;
            this.parameterGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.parameterGrid_CellValueChanged);
            // 
            // nameColumn
            // 
            this.nameColumn.HeaderText = "Name";
            this.nameColumn.Name = "nameColumn";
            this.nameColumn.ReadOnly = true;
            // 
            // valueColumn
            // 
            this.valueColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.valueColumn.HeaderText = "Value";
            this.valueColumn.Name = "valueColumn";
            // 
            // parameterMessageLabel
            // 
            this.parameterMessageLabel.ForeColor = System.Drawing.Color.Red;
            this.parameterMessageLabel.Location = new System.Drawing.Point(6, 241);
            this.parameterMessageLabel.Name = "parameterMessageLabel";
            this.parameterMessageLabel.Size = new System.Drawing.Size(234, 40);
            this.parameterMessageLabel.TabIndex = 5;
            // 
            // processorGroupBox
            // 
            this.processorGroupBox.Controls.Add(this.openButton);
            this.processorGroupBox.Controls.Add(this.processPlayButton);
            this.processorGroupBox.Controls.Add(this.processStopButton);
            this.processorGroupBox.Location = new System.Drawing.Point(12, 308);
            this.processorGroupBox.Name = "processorGroupBox";
            this.processorGroupBox.Size = new System.Drawing.Size(246, 52);
            this.processorGroupBox.TabIndex = 2;
            this.processorGroupBox.TabStop = false;
            this.processorGroupBox.Text = "Processor";
            // 
            // openButton
            // 
            this.openButton.Location = new System.Drawing.Point(6, 19);
            this.openButton.Name = "openButton";
            this.openButton.Size = new System.Drawing.Size(75, 23);
            this.openButton.TabIndex = 0;
            this.openButton.Text = "Open...";
            this.openButton.UseVisualStyleBackColor = true;
            this.openButton.Click += new System.EventHandler(this.openButton_Click);
            // 
            // processPlayButton
            // 
            this.processPlayButton.Location = new System.Drawing.Point(85, 19);
            this.processPlayButton.Name = "processPlayButton";
            this.processPlayButton.Size = new System.Drawing.Size(75, 23);
            this.processPlayButton.TabIndex = 1;
            this.processPlayButton.Text = "Play";
            this.processPlayButton.UseVisualStyleBackColor = true;
            this.processPlayButton.Click += new System.EventHandler(this.processPlayButton_Click);
            // 
            // processStopButton
            // 
            this.processStopButton.Location = new System.Drawing.Point(165, 19);
            this.processStopButton.Name = "processStopButton";
            this.processStopButton.Size = new System.Drawing.Size(75, 23);
            this.processStopButton.TabIndex = 2;
            this.processStopButton.Text = "Stop";
            this.processStopButton.UseVisualStyleBackColor = true;
            this.processStopButton.Click += new System.EventHandler(this.processStopButton_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "Audio files (*.wav;*.aif;*.aiff;*.mp3)|*.wav;*.aif;*.aiff;*.mp3|All files (*.*)|*.*";
            // 
            // ProcessorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1004, 560);
            this.Controls.Add(this.patternTextBox);
            this.Controls.Add(this.playerGroupBox);
            this.Controls.Add(this.processorGroupBox);
            this.Name = "ProcessorForm";
            this.Text = "Amadeus";
            this.playerGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.parameterGrid)).EndInit();
            this.processorGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.TextBox patternTextBox;
        private System.Windows.Forms.GroupBox playerGroupBox;
        internal System.Windows.Forms.ComboBox moduleComboBox;
        internal System.Windows.Forms.Button playButton;
        internal System.Windows.Forms.Button pauseButton;
        internal System.Windows.Forms.Button stopButton;
        internal System.Windows.Forms.DataGridView parameterGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn valueColumn;
        internal System.Windows.Forms.Label parameterMessageLabel;
        private System.Windows.Forms.GroupBox processorGroupBox;
        private System.Windows.Forms.Button openButton;
        internal System.Windows.Forms.Button processPlayButton;
        internal System.Windows.Forms.Button processStopButton;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
    }
}
