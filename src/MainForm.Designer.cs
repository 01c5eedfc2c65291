namespace dortator
{
    partial class MainForm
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            this.portBox = new System.Windows.Forms.ComboBox();
            this.statusLabel = new System.Windows.Forms.Label();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.connectTimer = new System.Windows.Forms.Timer(this.components);
            this.loggerPage = new System.Windows.Forms.TabPage();
            this.dataPage = new System.Windows.Forms.TabPage();
            this.registersPage = new System.Windows.Forms.TabPage();
            this.timeCaption = new System.Windows.Forms.Label();
            this.loggerTimeLabel = new System.Windows.Forms.Label();
            this.setTimeButton = new System.Windows.Forms.Button();
            this.tempCaption = new System.Windows.Forms.Label();
            this.tempLabel = new System.Windows.Forms.Label();
            this.storageCaption = new System.Windows.Forms.Label();
            this.storageBox = new System.Windows.Forms.ComboBox();
            this.enabledCaption = new System.Windows.Forms.Label();
            this.xCaption = new System.Windows.Forms.Label();
            this.yCaption = new System.Windows.Forms.Label();
            this.zCaption = new System.Windows.Forms.Label();
            this.pCaption = new System.Windows.Forms.Label();
            this.a0Caption = new System.Windows.Forms.Label();
            this.a0EnBox = new System.Windows.Forms.TextBox();
            this.a0XBox = new System.Windows.Forms.TextBox();
            this.a0YBox = new System.Windows.Forms.TextBox();
            this.a0ZBox = new System.Windows.Forms.TextBox();
            this.a0PBox = new System.Windows.Forms.TextBox();
            this.a1Caption = new System.Windows.Forms.Label();
            this.a1EnBox = new System.Windows.Forms.TextBox();
            this.a1XBox = new System.Windows.Forms.TextBox();
            this.a1YBox = new System.Windows.Forms.TextBox();
            this.a1ZBox = new System.Windows.Forms.TextBox();
            this.a1PBox = new System.Windows.Forms.TextBox();
            this.a2Caption = new System.Windows.Forms.Label();
            this.a2EnBox = new System.Windows.Forms.TextBox();
            this.a2XBox = new System.Windows.Forms.TextBox();
            this.a2YBox = new System.Windows.Forms.TextBox();
            this.a2ZBox = new System.Windows.Forms.TextBox();
            this.a2PBox = new System.Windows.Forms.TextBox();
            this.t0Caption = new System.Windows.Forms.Label();
            this.t0EnBox = new System.Windows.Forms.TextBox();
            this.thresholdCaption = new System.Windows.Forms.Label();
            this.tempThresholdBox = new System.Windows.Forms.TextBox();
            this.loggerReadButton = new System.Windows.Forms.Button();
            this.loggerWriteButton = new System.Windows.Forms.Button();
            this.downloadButton = new System.Windows.Forms.Button();
            this.openButton = new System.Windows.Forms.Button();
            this.saveButton = new System.Windows.Forms.Button();
            this.impactList = new System.Windows.Forms.ListView();
            this.a0Check = new System.Windows.Forms.CheckBox();
            this.a1Check = new System.Windows.Forms.CheckBox();
            this.a2Check = new System.Windows.Forms.CheckBox();
            this.t0Check = new System.Windows.Forms.CheckBox();
            this.axisCaption = new System.Windows.Forms.Label();
            this.axisBox = new System.Windows.Forms.ComboBox();
            this.scaleCaption = new System.Windows.Forms.Label();
            this.scaleBox = new System.Windows.Forms.NumericUpDown();
            this.accChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tempChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.regReadButton = new System.Windows.Forms.Button();
            this.regWriteButton = new System.Windows.Forms.Button();
            this.regDefaultsButton = new System.Windows.Forms.Button();
            this.regList = new System.Windows.Forms.ListView();
            this.valuesCaption = new System.Windows.Forms.Label();
            this.reg0Box = new System.Windows.Forms.TextBox();
            this.reg1Box = new System.Windows.Forms.TextBox();
            this.reg2Box = new System.Windows.Forms.TextBox();
            this.regSetButton = new System.Windows.Forms.Button();
            this.regColumn = new System.Windows.Forms.ColumnHeader();
            this.nameColumn = new System.Windows.Forms.ColumnHeader();
            this.a0Column = new System.Windows.Forms.ColumnHeader();
            this.a1Column = new System.Windows.Forms.ColumnHeader();
            this.a2Column = new System.Windows.Forms.ColumnHeader();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.tabControl.SuspendLayout();
            this.loggerPage.SuspendLayout();
            this.dataPage.SuspendLayout();
            this.registersPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scaleBox)).BeginInit();
            this.SuspendLayout();
            // 
            // portBox
            // 
            this.portBox.FormattingEnabled = true;
            this.portBox.Location = new System.Drawing.Point(12, 12);
            this.portBox.Name = "portBox";
            this.portBox.Size = new System.Drawing.Size(200, 21);
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = true;
            this.statusLabel.Location = new System.Drawing.Point(220, 15);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Text = "Not connected";
            // 
            // connectTimer
            // 
            this.connectTimer.Enabled = true;
            this.connectTimer.Interval = 1000;
            this.connectTimer.Tick += new System.EventHandler(this.connectTimer_Tick);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.loggerPage);
            this.tabControl.Controls.Add(this.dataPage);
            this.tabControl.Controls.Add(this.registersPage);
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Location = new System.Drawing.Point(12, 39);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(776, 549);
            // 
            // loggerPage
            // 
            this.loggerPage.Controls.Add(this.loggerWriteButton);
            this.loggerPage.Controls.Add(this.loggerReadButton);
            this.loggerPage.Controls.Add(this.tempThresholdBox);
            this.loggerPage.Controls.Add(this.thresholdCaption);
            this.loggerPage.Controls.Add(this.t0EnBox);
            this.loggerPage.Controls.Add(this.t0Caption);
            this.loggerPage.Controls.Add(this.a2PBox);
            this.loggerPage.Controls.Add(this.a2ZBox);
            this.loggerPage.Controls.Add(this.a2YBox);
            this.loggerPage.Controls.Add(this.a2XBox);
            this.loggerPage.Controls.Add(this.a2EnBox);
            this.loggerPage.Controls.Add(this.a2Caption);
            this.loggerPage.Controls.Add(this.a1PBox);
            this.loggerPage.Controls.Add(this.a1ZBox);
            this.loggerPage.Controls.Add(this.a1YBox);
            this.loggerPage.Controls.Add(this.a1XBox);
            this.loggerPage.Controls.Add(this.a1EnBox);
            this.loggerPage.Controls.Add(this.a1Caption);
            this.loggerPage.Controls.Add(this.a0PBox);
            this.loggerPage.Controls.Add(this.a0ZBox);
            this.loggerPage.Controls.Add(this.a0YBox);
            this.loggerPage.Controls.Add(this.a0XBox);
            this.loggerPage.Controls.Add(this.a0EnBox);
            this.loggerPage.Controls.Add(this.a0Caption);
            this.loggerPage.Controls.Add(this.pCaption);
            this.loggerPage.Controls.Add(this.zCaption);
            this.loggerPage.Controls.Add(this.yCaption);
            this.loggerPage.Controls.Add(this.xCaption);
            this.loggerPage.Controls.Add(this.enabledCaption);
            this.loggerPage.Controls.Add(this.storageBox);
            this.loggerPage.Controls.Add(this.storageCaption);
            this.loggerPage.Controls.Add(this.tempLabel);
            this.loggerPage.Controls.Add(this.tempCaption);
            this.loggerPage.Controls.Add(this.setTimeButton);
            this.loggerPage.Controls.Add(this.loggerTimeLabel);
            this.loggerPage.Controls.Add(this.timeCaption);
            this.loggerPage.Location = new System.Drawing.Point(4, 22);
            this.loggerPage.Name = "loggerPage";
            this.loggerPage.Padding = new System.Windows.Forms.Padding(3);
            this.loggerPage.Size = new System.Drawing.Size(768, 523);
            this.loggerPage.Text = "Logger";
            this.loggerPage.UseVisualStyleBackColor = true;
            // 
            // dataPage
            // 
            this.dataPage.Controls.Add(this.tempChart);
            this.dataPage.Controls.Add(this.accChart);
            this.dataPage.Controls.Add(this.scaleBox);
            this.dataPage.Controls.Add(this.scaleCaption);
            this.dataPage.Controls.Add(this.axisBox);
            this.dataPage.Controls.Add(this.axisCaption);
            this.dataPage.Controls.Add(this.t0Check);
            this.dataPage.Controls.Add(this.a2Check);
            this.dataPage.Controls.Add(this.a1Check);
            this.dataPage.Controls.Add(this.a0Check);
            this.dataPage.Controls.Add(this.impactList);
            this.dataPage.Controls.Add(this.saveButton);
            this.dataPage.Controls.Add(this.openButton);
            this.dataPage.Controls.Add(this.downloadButton);
            this.dataPage.Location = new System.Drawing.Point(4, 22);
            this.dataPage.Name = "dataPage";
            this.dataPage.Padding = new System.Windows.Forms.Padding(3);
            this.dataPage.Size = new System.Drawing.Size(768, 523);
            this.dataPage.Text = "Data";
            this.dataPage.UseVisualStyleBackColor = true;
            // 
            // registersPage
            // 
            this.registersPage.Controls.Add(this.regSetButton);
            this.registersPage.Controls.Add(this.reg2Box);
            this.registersPage.Controls.Add(this.reg1Box);
            this.registersPage.Controls.Add(this.reg0Box);
            this.registersPage.Controls.Add(this.valuesCaption);
            this.registersPage.Controls.Add(this.regList);
            this.registersPage.Controls.Add(this.regDefaultsButton);
            this.registersPage.Controls.Add(this.regWriteButton);
            this.registersPage.Controls.Add(this.regReadButton);
            this.registersPage.Location = new System.Drawing.Point(4, 22);
            this.registersPage.Name = "registersPage";
            this.registersPage.Padding = new System.Windows.Forms.Padding(3);
            this.registersPage.Size = new System.Drawing.Size(768, 523);
            this.registersPage.Text = "Registers";
            this.registersPage.UseVisualStyleBackColor = true;
            // 
            // timeCaption
            // 
            this.timeCaption.AutoSize = true;
            this.timeCaption.Location = new System.Drawing.Point(6, 11);
            this.timeCaption.Name = "timeCaption";
            this.timeCaption.Text = "Time";
            // 
            // loggerTimeLabel
            // 
            this.loggerTimeLabel.AutoSize = true;
            this.loggerTimeLabel.Location = new System.Drawing.Point(100, 11);
            this.loggerTimeLabel.Name = "loggerTimeLabel";
            this.loggerTimeLabel.Text = "";
            // 
            // setTimeButton
            // 
            this.setTimeButton.Location = new System.Drawing.Point(320, 6);
            this.setTimeButton.Name = "setTimeButton";
            this.setTimeButton.Size = new System.Drawing.Size(120, 23);
            this.setTimeButton.Text = "Set to PC time";
            this.setTimeButton.UseVisualStyleBackColor = true;
            this.setTimeButton.Click += new System.EventHandler(this.setTimeButton_Click);
            // 
            // tempCaption
            // 
            this.tempCaption.AutoSize = true;
            this.tempCaption.Location = new System.Drawing.Point(6, 41);
            this.tempCaption.Name = "tempCaption";
            this.tempCaption.Text = "Temperature";
            // 
            // tempLabel
            // 
            this.tempLabel.AutoSize = true;
            this.tempLabel.Location = new System.Drawing.Point(100, 41);
            this.tempLabel.Name = "tempLabel";
            this.tempLabel.Text = "";
            // 
            // storageCaption
            // 
            this.storageCaption.AutoSize = true;
            this.storageCaption.Location = new System.Drawing.Point(6, 71);
            this.storageCaption.Name = "storageCaption";
            this.storageCaption.Text = "Storage";
            // 
            // storageBox
            // 
            this.storageBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.storageBox.FormattingEnabled = true;
            this.storageBox.Items.AddRange(new object[] {
            "FLASH"});
            this.storageBox.Location = new System.Drawing.Point(100, 68);
            this.storageBox.Name = "storageBox";
            this.storageBox.Size = new System.Drawing.Size(100, 21);
            // 
            // enabledCaption
            // 
            this.enabledCaption.AutoSize = true;
            this.enabledCaption.Location = new System.Drawing.Point(100, 100);
            this.enabledCaption.Name = "enabledCaption";
            this.enabledCaption.Text = "Enabled";
            // 
            // xCaption
            // 
            this.xCaption.AutoSize = true;
            this.xCaption.Location = new System.Drawing.Point(210, 100);
            this.xCaption.Name = "xCaption";
            this.xCaption.Text = "X";
            // 
            // yCaption
            // 
            this.yCaption.AutoSize = true;
            this.yCaption.Location = new System.Drawing.Point(320, 100);
            this.yCaption.Name = "yCaption";
            this.yCaption.Text = "Y";
            // 
            // zCaption
            // 
            this.zCaption.AutoSize = true;
            this.zCaption.Location = new System.Drawing.Point(430, 100);
            this.zCaption.Name = "zCaption";
            this.zCaption.Text = "Z";
            // 
            // pCaption
            // 
            this.pCaption.AutoSize = true;
            this.pCaption.Location = new System.Drawing.Point(540, 100);
            this.pCaption.Name = "pCaption";
            this.pCaption.Text = "P";
            // 
            // a0Caption
            // 
            this.a0Caption.AutoSize = true;
            this.a0Caption.Location = new System.Drawing.Point(6, 123);
            this.a0Caption.Name = "a0Caption";
            this.a0Caption.Text = "A0";
            // 
            // a0EnBox
            // 
            this.a0EnBox.Location = new System.Drawing.Point(100, 120);
            this.a0EnBox.Name = "a0EnBox";
            // 
            // a0XBox
            // 
            this.a0XBox.Location = new System.Drawing.Point(210, 120);
            this.a0XBox.Name = "a0XBox";
            // 
            // a0YBox
            // 
            this.a0YBox.Location = new System.Drawing.Point(320, 120);
            this.a0YBox.Name = "a0YBox";
            // 
            // a0ZBox
            // 
            this.a0ZBox.Location = new System.Drawing.Point(430, 120);
            this.a0ZBox.Name = "a0ZBox";
            // 
            // a0PBox
            // 
            this.a0PBox.Location = new System.Drawing.Point(540, 120);
            this.a0PBox.Name = "a0PBox";
            // 
            // a1Caption
            // 
            this.a1Caption.AutoSize = true;
            this.a1Caption.Location = new System.Drawing.Point(6, 149);
            this.a1Caption.Name = "a1Caption";
            this.a1Caption.Text = "A1";
            // 
            // a1EnBox
            // 
            this.a1EnBox.Location = new System.Drawing.Point(100, 146);
            this.a1EnBox.Name = "a1EnBox";
            // 
            // a1XBox
            // 
            this.a1XBox.Location = new System.Drawing.Point(210, 146);
            this.a1XBox.Name = "a1XBox";
            // 
            // a1YBox
            // 
            this.a1YBox.Location = new System.Drawing.Point(320, 146);
            this.a1YBox.Name = "a1YBox";
            // 
            // a1ZBox
            // 
            this.a1ZBox.Location = new System.Drawing.Point(430, 146);
            this.a1ZBox.Name = "a1ZBox";
            // 
            // a1PBox
            // 
            this.a1PBox.Location = new System.Drawing.Point(540, 146);
            this.a1PBox.Name = "a1PBox";
            // 
            // a2Caption
            // 
            this.a2Caption.AutoSize = true;
            this.a2Caption.Location = new System.Drawing.Point(6, 175);
            this.a2Caption.Name = "a2Caption";
            this.a2Caption.Text = "A2";
            // 
            // a2EnBox
            // 
            this.a2EnBox.Location = new System.Drawing.Point(100, 172);
            this.a2EnBox.Name = "a2EnBox";
            // 
            // a2XBox
            // 
            this.a2XBox.Location = new System.Drawing.Point(210, 172);
            this.a2XBox.Name = "a2XBox";
            // 
            // a2YBox
            // 
            this.a2YBox.Location = new System.Drawing.Point(320, 172);
            this.a2YBox.Name = "a2YBox";
            // 
            // a2ZBox
            // 
            this.a2ZBox.Location = new System.Drawing.Point(430, 172);
            this.a2ZBox.Name = "a2ZBox";
            // 
            // a2PBox
            // 
            this.a2PBox.Location = new System.Drawing.Point(540, 172);
            this.a2PBox.Name = "a2PBox";
            // 
            // t0Caption
            // 
            this.t0Caption.AutoSize = true;
            this.t0Caption.Location = new System.Drawing.Point(6, 201);
            this.t0Caption.Name = "t0Caption";
            this.t0Caption.Text = "T0";
            // 
            // t0EnBox
            // 
            this.t0EnBox.Location = new System.Drawing.Point(100, 198);
            this.t0EnBox.Name = "t0EnBox";
            // 
            // thresholdCaption
            // 
            this.thresholdCaption.AutoSize = true;
            this.thresholdCaption.Location = new System.Drawing.Point(210, 201);
            this.thresholdCaption.Name = "thresholdCaption";
            this.thresholdCaption.Text = "Threshold";
            // 
            // tempThresholdBox
            // 
            this.tempThresholdBox.Location = new System.Drawing.Point(320, 198);
            this.tempThresholdBox.Name = "tempThresholdBox";
            // 
            // loggerReadButton
            // 
            this.loggerReadButton.Location = new System.Drawing.Point(6, 235);
            this.loggerReadButton.Name = "loggerReadButton";
            this.loggerReadButton.Text = "Read";
            this.loggerReadButton.UseVisualStyleBackColor = true;
            this.loggerReadButton.Click += new System.EventHandler(this.loggerReadButton_Click);
            // 
            // loggerWriteButton
            // 
            this.loggerWriteButton.Location = new System.Drawing.Point(100, 235);
            this.loggerWriteButton.Name = "loggerWriteButton";
            this.loggerWriteButton.Text = "Write";
            this.loggerWriteButton.UseVisualStyleBackColor = true;
            this.loggerWriteButton.Click += new System.EventHandler(this.loggerWriteButton_Click);
            // 
            // downloadButton
            // 
            this.downloadButton.Location = new System.Drawing.Point(6, 6);
            this.downloadButton.Name = "downloadButton";
            this.downloadButton.Text = "Download";
            this.downloadButton.UseVisualStyleBackColor = true;
            this.downloadButton.Click += new System.EventHandler(this.downloadButton_Click);
            // 
            // openButton
            // 
            this.openButton.Location = new System.Drawing.Point(87, 6);
            this.openButton.Name = "openButton";
            this.openButton.Text = "Open...";
            this.openButton.UseVisualStyleBackColor = true;
            this.openButton.Click += new System.EventHandler(this.openButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(168, 6);
            this.saveButton.Name = "saveButton";
            this.saveButton.Text = "Save...";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // impactList
            // 
            this.impactList.HideSelection = false;
            this.impactList.Location = new System.Drawing.Point(6, 35);
            this.impactList.MultiSelect = false;
            this.impactList.Name = "impactList";
            this.impactList.Size = new System.Drawing.Size(200, 482);
            this.impactList.UseCompatibleStateImageBehavior = false;
            this.impactList.View = System.Windows.Forms.View.List;
            this.impactList.SelectedIndexChanged += new System.EventHandler(this.chartSetting_Changed);
            // 
            // a0Check
            // 
            this.a0Check.AutoSize = true;
            this.a0Check.CheckState = System.Windows.Forms.CheckState.Checked;
            this.a0Check.Checked = true;
            this.a0Check.Location = new System.Drawing.Point(260, 10);
            this.a0Check.Name = "a0Check";
            this.a0Check.Text = "A0";
            this.a0Check.UseVisualStyleBackColor = true;
            this.a0Check.CheckedChanged += new System.EventHandler(this.channelCheck_CheckedChanged);
            // 
            // a1Check
            // 
            this.a1Check.AutoSize = true;
            this.a1Check.CheckState = System.Windows.Forms.CheckState.Checked;
            this.a1Check.Checked = true;
            this.a1Check.Location = new System.Drawing.Point(310, 10);
            this.a1Check.Name = "a1Check";
            this.a1Check.Text = "A1";
            this.a1Check.UseVisualStyleBackColor = true;
            this.a1Check.CheckedChanged += new System.EventHandler(this.channelCheck_CheckedChanged);
            // 
            // a2Check
            // 
            this.a2Check.AutoSize = true;
            this.a2Check.CheckState = System.Windows.Forms.CheckState.Checked;
            this.a2Check.Checked = true;
            this.a2Check.Location = new System.Drawing.Point(360, 10);
            this.a2Check.Name = "a2Check";
            this.a2Check.Text = "A2";
            this.a2Check.UseVisualStyleBackColor = true;
            this.a2Check.CheckedChanged += new System.EventHandler(this.channelCheck_CheckedChanged);
            // 
            // t0Check
            // 
            this.t0Check.AutoSize = true;
            this.t0Check.CheckState = System.Windows.Forms.CheckState.Checked;
            this.t0Check.Checked = true;
            this.t0Check.Location = new System.Drawing.Point(410, 10);
            this.t0Check.Name = "t0Check";
            this.t0Check.Text = "T0";
            this.t0Check.UseVisualStyleBackColor = true;
            this.t0Check.CheckedChanged += new System.EventHandler(this.chartSetting_Changed);
            // 
            // axisCaption
            // 
            this.axisCaption.AutoSize = true;
            this.axisCaption.Location = new System.Drawing.Point(465, 11);
            this.axisCaption.Name = "axisCaption";
            this.axisCaption.Text = "Axis";
            // 
            // axisBox
            // 
            this.axisBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.axisBox.FormattingEnabled = true;
            this.axisBox.Items.AddRange(new object[] {
            "X",
            "Y",
            "Z"});
            this.axisBox.Location = new System.Drawing.Point(500, 7);
            this.axisBox.Name = "axisBox";
            this.axisBox.Size = new System.Drawing.Size(50, 21);
            this.axisBox.SelectedIndexChanged += new System.EventHandler(this.chartSetting_Changed);
            // 
            // scaleCaption
            // 
            this.scaleCaption.AutoSize = true;
            this.scaleCaption.Location = new System.Drawing.Point(565, 11);
            this.scaleCaption.Name = "scaleCaption";
            this.scaleCaption.Text = "Scale ±";
            // 
            // scaleBox
            // 
            this.scaleBox.Location = new System.Drawing.Point(615, 8);
            this.scaleBox.Name = "scaleBox";
            this.scaleBox.Size = new System.Drawing.Size(50, 20);
            this.scaleBox.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.scaleBox.ValueChanged += new System.EventHandler(this.chartSetting_Changed);
            // 
            // accChart
            // 
            chartArea1.Name = "ChartArea1";
            this.accChart.ChartAreas.Add(chartArea1);
            this.accChart.Location = new System.Drawing.Point(212, 35);
            this.accChart.Name = "accChart";
            this.accChart.Size = new System.Drawing.Size(550, 300);
            // 
            // tempChart
            // 
            chartArea2.Name = "ChartArea1";
            this.tempChart.ChartAreas.Add(chartArea2);
            this.tempChart.Location = new System.Drawing.Point(212, 341);
            this.tempChart.Name = "tempChart";
            this.tempChart.Size = new System.Drawing.Size(550, 176);
            // 
            // regReadButton
            // 
            this.regReadButton.Location = new System.Drawing.Point(6, 6);
            this.regReadButton.Name = "regReadButton";
            this.regReadButton.Text = "Read";
            this.regReadButton.UseVisualStyleBackColor = true;
            this.regReadButton.Click += new System.EventHandler(this.regReadButton_Click);
            // 
            // regWriteButton
            // 
            this.regWriteButton.Location = new System.Drawing.Point(87, 6);
            this.regWriteButton.Name = "regWriteButton";
            this.regWriteButton.Text = "Write";
            this.regWriteButton.UseVisualStyleBackColor = true;
            this.regWriteButton.Click += new System.EventHandler(this.regWriteButton_Click);
            // 
            // regDefaultsButton
            // 
            this.regDefaultsButton.Location = new System.Drawing.Point(168, 6);
            this.regDefaultsButton.Name = "regDefaultsButton";
            this.regDefaultsButton.Text = "Defaults";
            this.regDefaultsButton.UseVisualStyleBackColor = true;
            this.regDefaultsButton.Click += new System.EventHandler(this.regDefaultsButton_Click);
            // 
            // regList
            // 
            this.regList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.regColumn,
            this.nameColumn,
            this.a0Column,
            this.a1Column,
            this.a2Column});
            this.regList.FullRowSelect = true;
            this.regList.HideSelection = false;
            this.regList.Location = new System.Drawing.Point(6, 35);
            this.regList.MultiSelect = false;
            this.regList.Name = "regList";
            this.regList.Size = new System.Drawing.Size(560, 482);
            this.regList.UseCompatibleStateImageBehavior = false;
            this.regList.View = System.Windows.Forms.View.Details;
            this.regList.SelectedIndexChanged += new System.EventHandler(this.regList_SelectedIndexChanged);
            // 
            // valuesCaption
            // 
            this.valuesCaption.AutoSize = true;
            this.valuesCaption.Location = new System.Drawing.Point(580, 38);
            this.valuesCaption.Name = "valuesCaption";
            this.valuesCaption.Text = "A0, A1, A2";
            // 
            // reg0Box
            // 
            this.reg0Box.Location = new System.Drawing.Point(580, 58);
            this.reg0Box.Name = "reg0Box";
            // 
            // reg1Box
            // 
            this.reg1Box.Location = new System.Drawing.Point(580, 84);
            this.reg1Box.Name = "reg1Box";
            // 
            // reg2Box
            // 
            this.reg2Box.Location = new System.Drawing.Point(580, 110);
            this.reg2Box.Name = "reg2Box";
            // 
            // regSetButton
            // 
            this.regSetButton.Location = new System.Drawing.Point(580, 136);
            this.regSetButton.Name = "regSetButton";
            this.regSetButton.Text = "Set";
            this.regSetButton.UseVisualStyleBackColor = true;
            this.regSetButton.Click += new System.EventHandler(this.regSetButton_Click);
            // 
            // regColumn
            // 
            this.regColumn.Text = "Reg";
            // 
            // nameColumn
            // 
            this.nameColumn.Text = "Name";
            this.nameColumn.Width = 140;
            // 
            // a0Column
            // 
            this.a0Column.Text = "A0";
            // 
            // a1Column
            // 
            this.a1Column.Text = "A1";
            // 
            // a2Column
            // 
            this.a2Column.Text = "A2";
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog_FileOk);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog_FileOk);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.portBox);
            this.Name = "MainForm";
            this.Text = "dortator";
            this.tabControl.ResumeLayout(false);
            this.loggerPage.ResumeLayout(false);
            this.loggerPage.PerformLayout();
            this.dataPage.ResumeLayout(false);
            this.dataPage.PerformLayout();
            this.registersPage.ResumeLayout(false);
            this.registersPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scaleBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.ComboBox portBox;
        internal System.Windows.Forms.Label statusLabel;
        internal System.Windows.Forms.Timer connectTimer;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage loggerPage;
        private System.Windows.Forms.TabPage dataPage;
        private System.Windows.Forms.TabPage registersPage;
        private System.Windows.Forms.Label timeCaption;
        internal System.Windows.Forms.Label loggerTimeLabel;
        private System.Windows.Forms.Button setTimeButton;
        private System.Windows.Forms.Label tempCaption;
        internal System.Windows.Forms.Label tempLabel;
        private System.Windows.Forms.Label storageCaption;
        internal System.Windows.Forms.ComboBox storageBox;
        private System.Windows.Forms.Label enabledCaption;
        private System.Windows.Forms.Label xCaption;
        private System.Windows.Forms.Label yCaption;
        private System.Windows.Forms.Label zCaption;
        private System.Windows.Forms.Label pCaption;
        private System.Windows.Forms.Label a0Caption;
        internal System.Windows.Forms.TextBox a0EnBox;
        internal System.Windows.Forms.TextBox a0XBox;
        internal System.Windows.Forms.TextBox a0YBox;
        internal System.Windows.Forms.TextBox a0ZBox;
        internal System.Windows.Forms.TextBox a0PBox;
        private System.Windows.Forms.Label a1Caption;
        internal System.Windows.Forms.TextBox a1EnBox;
        internal System.Windows.Forms.TextBox a1XBox;
        internal System.Windows.Forms.TextBox a1YBox;
        internal System.Windows.Forms.TextBox a1ZBox;
        internal System.Windows.Forms.TextBox a1PBox;
        private System.Windows.Forms.Label a2Caption;
        internal System.Windows.Forms.TextBox a2EnBox;
        internal System.Windows.Forms.TextBox a2XBox;
        internal System.Windows.Forms.TextBox a2YBox;
        internal System.Windows.Forms.TextBox a2ZBox;
        internal System.Windows.Forms.TextBox a2PBox;
        private System.Windows.Forms.Label t0Caption;
        internal System.Windows.Forms.TextBox t0EnBox;
        private System.Windows.Forms.Label thresholdCaption;
        internal System.Windows.Forms.TextBox tempThresholdBox;
        private System.Windows.Forms.Button loggerReadButton;
        private System.Windows.Forms.Button loggerWriteButton;
        private System.Windows.Forms.Button downloadButton;
        private System.Windows.Forms.Button openButton;
        private System.Windows.Forms.Button saveButton;
        internal System.Windows.Forms.ListView impactList;
        internal System.Windows.Forms.CheckBox a0Check;
        internal System.Windows.Forms.CheckBox a1Check;
        internal System.Windows.Forms.CheckBox a2Check;
        internal System.Windows.Forms.CheckBox t0Check;
        private System.Windows.Forms.Label axisCaption;
        internal System.Windows.Forms.ComboBox axisBox;
        private System.Windows.Forms.Label scaleCaption;
        internal System.Windows.Forms.NumericUpDown scaleBox;
        internal System.Windows.Forms.DataVisualization.Charting.Chart accChart;
        internal System.Windows.Forms.DataVisualization.Charting.Chart tempChart;
        private System.Windows.Forms.Button regReadButton;
        private System.Windows.Forms.Button regWriteButton;
        private System.Windows.Forms.Button regDefaultsButton;
        internal System.Windows.Forms.ListView regList;
        private System.Windows.Forms.Label valuesCaption;
        internal System.Windows.Forms.TextBox reg0Box;
        internal System.Windows.Forms.TextBox reg1Box;
        internal System.Windows.Forms.TextBox reg2Box;
        private System.Windows.Forms.Button regSetButton;
        private System.Windows.Forms.ColumnHeader regColumn;
        private System.Windows.Forms.ColumnHeader nameColumn;
        private System.Windows.Forms.ColumnHeader a0Column;
        private System.Windows.Forms.ColumnHeader a1Column;
        private System.Windows.Forms.ColumnHeader a2Column;
        internal System.Windows.Forms.OpenFileDialog openFileDialog;
        internal System.Windows.Forms.SaveFileDialog saveFileDialog;
    }
}
