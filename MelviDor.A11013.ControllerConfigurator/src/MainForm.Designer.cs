namespace MelviDor.A11013.ControllerConfigurator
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
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.comboBoxPort = new System.Windows.Forms.ComboBox();
            this.buttonStart = new System.Windows.Forms.Button();
            this.trackBarCurrent = new System.Windows.Forms.TrackBar();
            this.label1 = new System.Windows.Forms.Label();
            this.trackBarVoltage = new System.Windows.Forms.TrackBar();
            this.label2 = new System.Windows.Forms.Label();
            this.labelCurrent = new System.Windows.Forms.Label();
            this.labelVoltage = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.trackBarAccel = new System.Windows.Forms.TrackBar();
            this.label3 = new System.Windows.Forms.Label();
            this.labelAccelValue = new System.Windows.Forms.Label();
            this.groupBoxEditedElements = new System.Windows.Forms.GroupBox();
            this.buttonInterlockType = new System.Windows.Forms.Button();
            this.buttonMaxFieldCurrent = new System.Windows.Forms.Button();
            this.label23 = new System.Windows.Forms.Label();
            this.textBoxMaxFieldCurrent = new System.Windows.Forms.TextBox();
            this.textBoxInterlockType = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.trackBarAccelValSet = new System.Windows.Forms.TrackBar();
            this.label1AccelValSet = new System.Windows.Forms.Label();
            this.buttonAccelType = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.textBoxAccelType = new System.Windows.Forms.TextBox();
            this.buttonMainContactor = new System.Windows.Forms.Button();
            this.textBoxMainContactor = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.buttonMaxCurrent = new System.Windows.Forms.Button();
            this.buttonTimeStamp = new System.Windows.Forms.Button();
            this.buttonFreq = new System.Windows.Forms.Button();
            this.buttonDecreaseTemp = new System.Windows.Forms.Button();
            this.buttonMaxTemp = new System.Windows.Forms.Button();
            this.buttonVoltageMaxCutoff = new System.Windows.Forms.Button();
            this.buttonVoltageDecrease = new System.Windows.Forms.Button();
            this.buttonVoltageMin = new System.Windows.Forms.Button();
            this.buttonAccelOverVal = new System.Windows.Forms.Button();
            this.buttonAccelMaxVal = new System.Windows.Forms.Button();
            this.buttonAccelMin = new System.Windows.Forms.Button();
            this.textBoxVoltageMin = new System.Windows.Forms.TextBox();
            this.textBoxVoltageDecreasePower = new System.Windows.Forms.TextBox();
            this.textBoxMaxTemp = new System.Windows.Forms.TextBox();
            this.textBoxDecreaseTemp = new System.Windows.Forms.TextBox();
            this.textBoxFreq = new System.Windows.Forms.TextBox();
            this.textBoxTimeStamp = new System.Windows.Forms.TextBox();
            this.textBoxMaxCurrent = new System.Windows.Forms.TextBox();
            this.textBoxAccelOverVal = new System.Windows.Forms.TextBox();
            this.textBoxAccelMaxVal = new System.Windows.Forms.TextBox();
            this.textBoxAccelMin = new System.Windows.Forms.TextBox();
            this.textBoxVoltageMaxCutoff = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.labelMaxCurrent = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.richTextBoxLog = new System.Windows.Forms.RichTextBox();
            this.checkBoxBreak = new System.Windows.Forms.CheckBox();
            this.trackBarFieldCurrent = new System.Windows.Forms.TrackBar();
            this.label9 = new System.Windows.Forms.Label();
            this.label1FieldCurrent = new System.Windows.Forms.Label();
            this.textBoxState = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.trackBarThermo = new System.Windows.Forms.TrackBar();
            this.label1Thermo = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelVersion = new System.Windows.Forms.ToolStripStatusLabel();
            this.label19 = new System.Windows.Forms.Label();
            this.textBoxVelocity = new System.Windows.Forms.TextBox();
            this.textBoxVelocityMin = new System.Windows.Forms.TextBox();
            this.contextMenuStripVelocity = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemVelocityEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.labelVelocityMin = new System.Windows.Forms.Label();
            this.textBoxVelocityMax = new System.Windows.Forms.TextBox();
            this.labelVelocityMax = new System.Windows.Forms.Label();
            this.buttonStartCalibration = new System.Windows.Forms.Button();
            this.textBoxLastErrors = new System.Windows.Forms.TextBox();
            this.buttonTestFieldCurrent = new System.Windows.Forms.Button();
            this.checkBoxInterlock = new System.Windows.Forms.CheckBox();
            this.textBoxFieldWeaking = new System.Windows.Forms.TextBox();
            this.labelFieldWeaking = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarCurrent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarAccel)).BeginInit();
            this.groupBoxEditedElements.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarAccelValSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarFieldCurrent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarThermo)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.contextMenuStripVelocity.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxPort
            // 
            this.comboBoxPort.FormattingEnabled = true;
            this.comboBoxPort.Location = new System.Drawing.Point(13, 13);
            this.comboBoxPort.Name = "comboBoxPort";
            this.comboBoxPort.Size = new System.Drawing.Size(91, 21);
            this.comboBoxPort.TabIndex = 0;
            // 
            // buttonStart
            // 
            this.buttonStart.Location = new System.Drawing.Point(110, 10);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(89, 23);
            this.buttonStart.TabIndex = 1;
            this.buttonStart.Text = "Подключится";
            this.buttonStart.UseVisualStyleBackColor = true;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // trackBarCurrent
            // 
            this.trackBarCurrent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.trackBarCurrent.Enabled = false;
            this.trackBarCurrent.Location = new System.Drawing.Point(657, 41);
            this.trackBarCurrent.Maximum = 2048;
            this.trackBarCurrent.Minimum = -2048;
            this.trackBarCurrent.Name = "trackBarCurrent";
            this.trackBarCurrent.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBarCurrent.Size = new System.Drawing.Size(45, 462);
            this.trackBarCurrent.TabIndex = 2;
            this.trackBarCurrent.TickFrequency = 63;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(654, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(26, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Ток";
            // 
            // trackBarVoltage
            // 
            this.trackBarVoltage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.trackBarVoltage.Enabled = false;
            this.trackBarVoltage.Location = new System.Drawing.Point(752, 41);
            this.trackBarVoltage.Maximum = 1023;
            this.trackBarVoltage.Name = "trackBarVoltage";
            this.trackBarVoltage.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBarVoltage.Size = new System.Drawing.Size(45, 462);
            this.trackBarVoltage.TabIndex = 4;
            this.trackBarVoltage.TickFrequency = 31;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(736, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Напряжение";
            // 
            // labelCurrent
            // 
            this.labelCurrent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCurrent.AutoSize = true;
            this.labelCurrent.Location = new System.Drawing.Point(654, 506);
            this.labelCurrent.Name = "labelCurrent";
            this.labelCurrent.Size = new System.Drawing.Size(13, 13);
            this.labelCurrent.TabIndex = 7;
            this.labelCurrent.Text = "0";
            // 
            // labelVoltage
            // 
            this.labelVoltage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelVoltage.AutoSize = true;
            this.labelVoltage.Location = new System.Drawing.Point(749, 506);
            this.labelVoltage.Name = "labelVoltage";
            this.labelVoltage.Size = new System.Drawing.Size(13, 13);
            this.labelVoltage.TabIndex = 12;
            this.labelVoltage.Text = "0";
            // 
            // timer1
            // 
            this.timer1.Interval = 200;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // trackBarAccel
            // 
            this.trackBarAccel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.trackBarAccel.Enabled = false;
            this.trackBarAccel.Location = new System.Drawing.Point(613, 41);
            this.trackBarAccel.Maximum = 6000;
            this.trackBarAccel.Name = "trackBarAccel";
            this.trackBarAccel.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBarAccel.Size = new System.Drawing.Size(45, 462);
            this.trackBarAccel.TabIndex = 13;
            this.trackBarAccel.TickFrequency = 1000;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(589, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(73, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = "Акселератор";
            // 
            // labelAccelValue
            // 
            this.labelAccelValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelAccelValue.AutoSize = true;
            this.labelAccelValue.Location = new System.Drawing.Point(610, 506);
            this.labelAccelValue.Name = "labelAccelValue";
            this.labelAccelValue.Size = new System.Drawing.Size(13, 13);
            this.labelAccelValue.TabIndex = 15;
            this.labelAccelValue.Text = "0";
            // 
            // groupBoxEditedElements
            // 
            this.groupBoxEditedElements.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxEditedElements.Controls.Add(this.buttonInterlockType);
            this.groupBoxEditedElements.Controls.Add(this.buttonMaxFieldCurrent);
            this.groupBoxEditedElements.Controls.Add(this.label23);
            this.groupBoxEditedElements.Controls.Add(this.textBoxMaxFieldCurrent);
            this.groupBoxEditedElements.Controls.Add(this.textBoxInterlockType);
            this.groupBoxEditedElements.Controls.Add(this.label20);
            this.groupBoxEditedElements.Controls.Add(this.groupBox1);
            this.groupBoxEditedElements.Controls.Add(this.buttonMainContactor);
            this.groupBoxEditedElements.Controls.Add(this.textBoxMainContactor);
            this.groupBoxEditedElements.Controls.Add(this.label17);
            this.groupBoxEditedElements.Controls.Add(this.buttonMaxCurrent);
            this.groupBoxEditedElements.Controls.Add(this.buttonTimeStamp);
            this.groupBoxEditedElements.Controls.Add(this.buttonFreq);
            this.groupBoxEditedElements.Controls.Add(this.buttonDecreaseTemp);
            this.groupBoxEditedElements.Controls.Add(this.buttonMaxTemp);
            this.groupBoxEditedElements.Controls.Add(this.buttonVoltageMaxCutoff);
            this.groupBoxEditedElements.Controls.Add(this.buttonVoltageDecrease);
            this.groupBoxEditedElements.Controls.Add(this.buttonVoltageMin);
            this.groupBoxEditedElements.Controls.Add(this.buttonAccelOverVal);
            this.groupBoxEditedElements.Controls.Add(this.buttonAccelMaxVal);
            this.groupBoxEditedElements.Controls.Add(this.buttonAccelMin);
            this.groupBoxEditedElements.Controls.Add(this.textBoxVoltageMin);
            this.groupBoxEditedElements.Controls.Add(this.textBoxVoltageDecreasePower);
            this.groupBoxEditedElements.Controls.Add(this.textBoxMaxTemp);
            this.groupBoxEditedElements.Controls.Add(this.textBoxDecreaseTemp);
            this.groupBoxEditedElements.Controls.Add(this.textBoxFreq);
            this.groupBoxEditedElements.Controls.Add(this.textBoxTimeStamp);
            this.groupBoxEditedElements.Controls.Add(this.textBoxMaxCurrent);
            this.groupBoxEditedElements.Controls.Add(this.textBoxAccelOverVal);
            this.groupBoxEditedElements.Controls.Add(this.textBoxAccelMaxVal);
            this.groupBoxEditedElements.Controls.Add(this.textBoxAccelMin);
            this.groupBoxEditedElements.Controls.Add(this.textBoxVoltageMaxCutoff);
            this.groupBoxEditedElements.Controls.Add(this.label16);
            this.groupBoxEditedElements.Controls.Add(this.label15);
            this.groupBoxEditedElements.Controls.Add(this.label7);
            this.groupBoxEditedElements.Controls.Add(this.label14);
            this.groupBoxEditedElements.Controls.Add(this.label13);
            this.groupBoxEditedElements.Controls.Add(this.label12);
            this.groupBoxEditedElements.Controls.Add(this.label8);
            this.groupBoxEditedElements.Controls.Add(this.labelMaxCurrent);
            this.groupBoxEditedElements.Controls.Add(this.label6);
            this.groupBoxEditedElements.Controls.Add(this.label5);
            this.groupBoxEditedElements.Controls.Add(this.label4);
            this.groupBoxEditedElements.Enabled = false;
            this.groupBoxEditedElements.Location = new System.Drawing.Point(13, 41);
            this.groupBoxEditedElements.Name = "groupBoxEditedElements";
            this.groupBoxEditedElements.Size = new System.Drawing.Size(446, 509);
            this.groupBoxEditedElements.TabIndex = 19;
            this.groupBoxEditedElements.TabStop = false;
            // 
            // buttonInterlockType
            // 
            this.buttonInterlockType.Location = new System.Drawing.Point(363, 350);
            this.buttonInterlockType.Name = "buttonInterlockType";
            this.buttonInterlockType.Size = new System.Drawing.Size(61, 23);
            this.buttonInterlockType.TabIndex = 79;
            this.buttonInterlockType.Text = "Change";
            this.buttonInterlockType.UseVisualStyleBackColor = true;
            this.buttonInterlockType.Click += new System.EventHandler(this.buttonInterlockType_Click);
            // 
            // buttonMaxFieldCurrent
            // 
            this.buttonMaxFieldCurrent.Location = new System.Drawing.Point(363, 140);
            this.buttonMaxFieldCurrent.Name = "buttonMaxFieldCurrent";
            this.buttonMaxFieldCurrent.Size = new System.Drawing.Size(61, 23);
            this.buttonMaxFieldCurrent.TabIndex = 77;
            this.buttonMaxFieldCurrent.Text = "Change";
            this.buttonMaxFieldCurrent.UseVisualStyleBackColor = true;
            this.buttonMaxFieldCurrent.Click += new System.EventHandler(this.buttonMaxFieldCurrent_Click);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(13, 355);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(89, 13);
            this.label23.TabIndex = 77;
            this.label23.Text = "Тип блокировки";
            // 
            // textBoxMaxFieldCurrent
            // 
            this.textBoxMaxFieldCurrent.Enabled = false;
            this.textBoxMaxFieldCurrent.Location = new System.Drawing.Point(257, 142);
            this.textBoxMaxFieldCurrent.Name = "textBoxMaxFieldCurrent";
            this.textBoxMaxFieldCurrent.Size = new System.Drawing.Size(100, 20);
            this.textBoxMaxFieldCurrent.TabIndex = 76;
            // 
            // textBoxInterlockType
            // 
            this.textBoxInterlockType.Enabled = false;
            this.textBoxInterlockType.Location = new System.Drawing.Point(257, 352);
            this.textBoxInterlockType.Name = "textBoxInterlockType";
            this.textBoxInterlockType.Size = new System.Drawing.Size(100, 20);
            this.textBoxInterlockType.TabIndex = 78;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(13, 145);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(135, 13);
            this.label20.TabIndex = 75;
            this.label20.Text = "Максимальный ток ОВ %";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.trackBarAccelValSet);
            this.groupBox1.Controls.Add(this.label1AccelValSet);
            this.groupBox1.Controls.Add(this.buttonAccelType);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.textBoxAccelType);
            this.groupBox1.Location = new System.Drawing.Point(6, 388);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(459, 90);
            this.groupBox1.TabIndex = 74;
            this.groupBox1.TabStop = false;
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // trackBarAccelValSet
            // 
            this.trackBarAccelValSet.Location = new System.Drawing.Point(10, 39);
            this.trackBarAccelValSet.Maximum = 32767;
            this.trackBarAccelValSet.Name = "trackBarAccelValSet";
            this.trackBarAccelValSet.Size = new System.Drawing.Size(364, 45);
            this.trackBarAccelValSet.TabIndex = 76;
            this.trackBarAccelValSet.Scroll += new System.EventHandler(this.trackBarAccelValSet_Scroll);
            // 
            // label1AccelValSet
            // 
            this.label1AccelValSet.AutoSize = true;
            this.label1AccelValSet.Location = new System.Drawing.Point(402, 49);
            this.label1AccelValSet.Name = "label1AccelValSet";
            this.label1AccelValSet.Size = new System.Drawing.Size(13, 13);
            this.label1AccelValSet.TabIndex = 75;
            this.label1AccelValSet.Text = "0";
            // 
            // buttonAccelType
            // 
            this.buttonAccelType.Location = new System.Drawing.Point(357, 9);
            this.buttonAccelType.Name = "buttonAccelType";
            this.buttonAccelType.Size = new System.Drawing.Size(61, 23);
            this.buttonAccelType.TabIndex = 73;
            this.buttonAccelType.Text = "Change";
            this.buttonAccelType.UseVisualStyleBackColor = true;
            this.buttonAccelType.Click += new System.EventHandler(this.buttonAccelType_Click);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(7, 14);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(100, 13);
            this.label18.TabIndex = 71;
            this.label18.Text = "Тип акселератора";
            // 
            // textBoxAccelType
            // 
            this.textBoxAccelType.Enabled = false;
            this.textBoxAccelType.Location = new System.Drawing.Point(251, 11);
            this.textBoxAccelType.Name = "textBoxAccelType";
            this.textBoxAccelType.Size = new System.Drawing.Size(100, 20);
            this.textBoxAccelType.TabIndex = 72;
            // 
            // buttonMainContactor
            // 
            this.buttonMainContactor.Location = new System.Drawing.Point(363, 324);
            this.buttonMainContactor.Name = "buttonMainContactor";
            this.buttonMainContactor.Size = new System.Drawing.Size(61, 23);
            this.buttonMainContactor.TabIndex = 70;
            this.buttonMainContactor.Text = "Change";
            this.buttonMainContactor.UseVisualStyleBackColor = true;
            this.buttonMainContactor.Click += new System.EventHandler(this.buttonMainContactor_Click);
            // 
            // textBoxMainContactor
            // 
            this.textBoxMainContactor.Enabled = false;
            this.textBoxMainContactor.Location = new System.Drawing.Point(257, 326);
            this.textBoxMainContactor.Name = "textBoxMainContactor";
            this.textBoxMainContactor.Size = new System.Drawing.Size(100, 20);
            this.textBoxMainContactor.TabIndex = 69;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(13, 329);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(106, 13);
            this.label17.TabIndex = 68;
            this.label17.Text = "Главный контактор";
            // 
            // buttonMaxCurrent
            // 
            this.buttonMaxCurrent.Location = new System.Drawing.Point(363, 89);
            this.buttonMaxCurrent.Name = "buttonMaxCurrent";
            this.buttonMaxCurrent.Size = new System.Drawing.Size(61, 23);
            this.buttonMaxCurrent.TabIndex = 67;
            this.buttonMaxCurrent.Text = "Change";
            this.buttonMaxCurrent.UseVisualStyleBackColor = true;
            this.buttonMaxCurrent.Click += new System.EventHandler(this.buttonMaxCurrent_Click);
            // 
            // buttonTimeStamp
            // 
            this.buttonTimeStamp.Location = new System.Drawing.Point(363, 115);
            this.buttonTimeStamp.Name = "buttonTimeStamp";
            this.buttonTimeStamp.Size = new System.Drawing.Size(61, 23);
            this.buttonTimeStamp.TabIndex = 66;
            this.buttonTimeStamp.Text = "Change";
            this.buttonTimeStamp.UseVisualStyleBackColor = true;
            // 
            // buttonFreq
            // 
            this.buttonFreq.Location = new System.Drawing.Point(363, 167);
            this.buttonFreq.Name = "buttonFreq";
            this.buttonFreq.Size = new System.Drawing.Size(61, 23);
            this.buttonFreq.TabIndex = 65;
            this.buttonFreq.Text = "Change";
            this.buttonFreq.UseVisualStyleBackColor = true;
            this.buttonFreq.Click += new System.EventHandler(this.buttonFreq_Click);
            // 
            // buttonDecreaseTemp
            // 
            this.buttonDecreaseTemp.Location = new System.Drawing.Point(363, 193);
            this.buttonDecreaseTemp.Name = "buttonDecreaseTemp";
            this.buttonDecreaseTemp.Size = new System.Drawing.Size(61, 23);
            this.buttonDecreaseTemp.TabIndex = 64;
            this.buttonDecreaseTemp.Text = "Change";
            this.buttonDecreaseTemp.UseVisualStyleBackColor = true;
            this.buttonDecreaseTemp.Click += new System.EventHandler(this.buttonDecreaseTemp_Click);
            // 
            // buttonMaxTemp
            // 
            this.buttonMaxTemp.Location = new System.Drawing.Point(363, 219);
            this.buttonMaxTemp.Name = "buttonMaxTemp";
            this.buttonMaxTemp.Size = new System.Drawing.Size(61, 23);
            this.buttonMaxTemp.TabIndex = 63;
            this.buttonMaxTemp.Text = "Change";
            this.buttonMaxTemp.UseVisualStyleBackColor = true;
            this.buttonMaxTemp.Click += new System.EventHandler(this.buttonMaxTemp_Click);
            // 
            // buttonVoltageMaxCutoff
            // 
            this.buttonVoltageMaxCutoff.Location = new System.Drawing.Point(363, 245);
            this.buttonVoltageMaxCutoff.Name = "buttonVoltageMaxCutoff";
            this.buttonVoltageMaxCutoff.Size = new System.Drawing.Size(61, 23);
            this.buttonVoltageMaxCutoff.TabIndex = 62;
            this.buttonVoltageMaxCutoff.Text = "Change";
            this.buttonVoltageMaxCutoff.UseVisualStyleBackColor = true;
            this.buttonVoltageMaxCutoff.Visible = false;
            this.buttonVoltageMaxCutoff.Click += new System.EventHandler(this.buttonVoltageMaxCutoff_Click);
            // 
            // buttonVoltageDecrease
            // 
            this.buttonVoltageDecrease.Location = new System.Drawing.Point(363, 271);
            this.buttonVoltageDecrease.Name = "buttonVoltageDecrease";
            this.buttonVoltageDecrease.Size = new System.Drawing.Size(61, 23);
            this.buttonVoltageDecrease.TabIndex = 61;
            this.buttonVoltageDecrease.Text = "Change";
            this.buttonVoltageDecrease.UseVisualStyleBackColor = true;
            this.buttonVoltageDecrease.Click += new System.EventHandler(this.buttonVoltageDecrease_Click);
            // 
            // buttonVoltageMin
            // 
            this.buttonVoltageMin.Location = new System.Drawing.Point(363, 297);
            this.buttonVoltageMin.Name = "buttonVoltageMin";
            this.buttonVoltageMin.Size = new System.Drawing.Size(61, 23);
            this.buttonVoltageMin.TabIndex = 60;
            this.buttonVoltageMin.Text = "Change";
            this.buttonVoltageMin.UseVisualStyleBackColor = true;
            this.buttonVoltageMin.Click += new System.EventHandler(this.buttonVoltageMin_Click);
            // 
            // buttonAccelOverVal
            // 
            this.buttonAccelOverVal.Location = new System.Drawing.Point(363, 63);
            this.buttonAccelOverVal.Name = "buttonAccelOverVal";
            this.buttonAccelOverVal.Size = new System.Drawing.Size(61, 23);
            this.buttonAccelOverVal.TabIndex = 59;
            this.buttonAccelOverVal.Text = "Change";
            this.buttonAccelOverVal.UseVisualStyleBackColor = true;
            this.buttonAccelOverVal.Click += new System.EventHandler(this.buttonAccelOverVal_Click);
            // 
            // buttonAccelMaxVal
            // 
            this.buttonAccelMaxVal.Location = new System.Drawing.Point(363, 37);
            this.buttonAccelMaxVal.Name = "buttonAccelMaxVal";
            this.buttonAccelMaxVal.Size = new System.Drawing.Size(61, 23);
            this.buttonAccelMaxVal.TabIndex = 58;
            this.buttonAccelMaxVal.Text = "Change";
            this.buttonAccelMaxVal.UseVisualStyleBackColor = true;
            this.buttonAccelMaxVal.Click += new System.EventHandler(this.buttonAccelMaxVal_Click);
            // 
            // buttonAccelMin
            // 
            this.buttonAccelMin.Location = new System.Drawing.Point(363, 11);
            this.buttonAccelMin.Name = "buttonAccelMin";
            this.buttonAccelMin.Size = new System.Drawing.Size(61, 23);
            this.buttonAccelMin.TabIndex = 57;
            this.buttonAccelMin.Text = "Change";
            this.buttonAccelMin.UseVisualStyleBackColor = true;
            this.buttonAccelMin.Click += new System.EventHandler(this.buttonAccelMin_Click);
            // 
            // textBoxVoltageMin
            // 
            this.textBoxVoltageMin.Enabled = false;
            this.textBoxVoltageMin.Location = new System.Drawing.Point(257, 299);
            this.textBoxVoltageMin.Name = "textBoxVoltageMin";
            this.textBoxVoltageMin.Size = new System.Drawing.Size(100, 20);
            this.textBoxVoltageMin.TabIndex = 56;
            // 
            // textBoxVoltageDecreasePower
            // 
            this.textBoxVoltageDecreasePower.Enabled = false;
            this.textBoxVoltageDecreasePower.Location = new System.Drawing.Point(257, 273);
            this.textBoxVoltageDecreasePower.Name = "textBoxVoltageDecreasePower";
            this.textBoxVoltageDecreasePower.Size = new System.Drawing.Size(100, 20);
            this.textBoxVoltageDecreasePower.TabIndex = 55;
            // 
            // textBoxMaxTemp
            // 
            this.textBoxMaxTemp.Enabled = false;
            this.textBoxMaxTemp.Location = new System.Drawing.Point(257, 221);
            this.textBoxMaxTemp.Name = "textBoxMaxTemp";
            this.textBoxMaxTemp.Size = new System.Drawing.Size(100, 20);
            this.textBoxMaxTemp.TabIndex = 54;
            // 
            // textBoxDecreaseTemp
            // 
            this.textBoxDecreaseTemp.Enabled = false;
            this.textBoxDecreaseTemp.Location = new System.Drawing.Point(257, 195);
            this.textBoxDecreaseTemp.Name = "textBoxDecreaseTemp";
            this.textBoxDecreaseTemp.Size = new System.Drawing.Size(100, 20);
            this.textBoxDecreaseTemp.TabIndex = 53;
            // 
            // textBoxFreq
            // 
            this.textBoxFreq.Enabled = false;
            this.textBoxFreq.Location = new System.Drawing.Point(257, 169);
            this.textBoxFreq.Name = "textBoxFreq";
            this.textBoxFreq.Size = new System.Drawing.Size(100, 20);
            this.textBoxFreq.TabIndex = 52;
            // 
            // textBoxTimeStamp
            // 
            this.textBoxTimeStamp.Enabled = false;
            this.textBoxTimeStamp.Location = new System.Drawing.Point(257, 117);
            this.textBoxTimeStamp.Name = "textBoxTimeStamp";
            this.textBoxTimeStamp.Size = new System.Drawing.Size(100, 20);
            this.textBoxTimeStamp.TabIndex = 51;
            // 
            // textBoxMaxCurrent
            // 
            this.textBoxMaxCurrent.Enabled = false;
            this.textBoxMaxCurrent.Location = new System.Drawing.Point(257, 91);
            this.textBoxMaxCurrent.Name = "textBoxMaxCurrent";
            this.textBoxMaxCurrent.Size = new System.Drawing.Size(100, 20);
            this.textBoxMaxCurrent.TabIndex = 50;
            // 
            // textBoxAccelOverVal
            // 
            this.textBoxAccelOverVal.Enabled = false;
            this.textBoxAccelOverVal.Location = new System.Drawing.Point(257, 65);
            this.textBoxAccelOverVal.Name = "textBoxAccelOverVal";
            this.textBoxAccelOverVal.Size = new System.Drawing.Size(100, 20);
            this.textBoxAccelOverVal.TabIndex = 49;
            // 
            // textBoxAccelMaxVal
            // 
            this.textBoxAccelMaxVal.Enabled = false;
            this.textBoxAccelMaxVal.Location = new System.Drawing.Point(257, 39);
            this.textBoxAccelMaxVal.Name = "textBoxAccelMaxVal";
            this.textBoxAccelMaxVal.Size = new System.Drawing.Size(100, 20);
            this.textBoxAccelMaxVal.TabIndex = 48;
            // 
            // textBoxAccelMin
            // 
            this.textBoxAccelMin.Enabled = false;
            this.textBoxAccelMin.Location = new System.Drawing.Point(257, 13);
            this.textBoxAccelMin.Name = "textBoxAccelMin";
            this.textBoxAccelMin.Size = new System.Drawing.Size(100, 20);
            this.textBoxAccelMin.TabIndex = 47;
            // 
            // textBoxVoltageMaxCutoff
            // 
            this.textBoxVoltageMaxCutoff.Enabled = false;
            this.textBoxVoltageMaxCutoff.Location = new System.Drawing.Point(257, 247);
            this.textBoxVoltageMaxCutoff.Name = "textBoxVoltageMaxCutoff";
            this.textBoxVoltageMaxCutoff.Size = new System.Drawing.Size(100, 20);
            this.textBoxVoltageMaxCutoff.TabIndex = 46;
            this.textBoxVoltageMaxCutoff.TextChanged += new System.EventHandler(this.textBoxVoltageMaxCutoff_TextChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(13, 302);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(237, 13);
            this.label16.TabIndex = 43;
            this.label16.Text = "Напряжение отключения контроллера, вольт";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(13, 276);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(214, 13);
            this.label15.TabIndex = 42;
            this.label15.Text = "Напряжение снижения мощности, вольт";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(13, 250);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(184, 13);
            this.label7.TabIndex = 41;
            this.label7.Text = "Максимальное напряжение, вольт";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(13, 224);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(186, 13);
            this.label14.TabIndex = 36;
            this.label14.Text = "Температура отключения нагрузки";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(13, 198);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(182, 13);
            this.label13.TabIndex = 35;
            this.label13.Text = "Температура снижения мощности";
            this.label13.Click += new System.EventHandler(this.label13_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(13, 172);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(91, 13);
            this.label12.TabIndex = 34;
            this.label12.Text = "Рабочая частота";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(13, 120);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(154, 13);
            this.label8.TabIndex = 32;
            this.label8.Text = "Скорость нарастания тока %";
            this.label8.Click += new System.EventHandler(this.label8_Click);
            // 
            // labelMaxCurrent
            // 
            this.labelMaxCurrent.AutoSize = true;
            this.labelMaxCurrent.Location = new System.Drawing.Point(13, 94);
            this.labelMaxCurrent.Name = "labelMaxCurrent";
            this.labelMaxCurrent.Size = new System.Drawing.Size(117, 13);
            this.labelMaxCurrent.TabIndex = 20;
            this.labelMaxCurrent.Text = "Максимальный ток %";
            this.labelMaxCurrent.Click += new System.EventHandler(this.labelMaxCurrent_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(13, 68);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(145, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "Ошибка акселератора (mV)";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(13, 42);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(159, 13);
            this.label5.TabIndex = 1;
            this.label5.Text = "Максимум акселератора (mV)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(153, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Минимум акселератора (mV)";
            // 
            // richTextBoxLog
            // 
            this.richTextBoxLog.Enabled = false;
            this.richTextBoxLog.Location = new System.Drawing.Point(469, 288);
            this.richTextBoxLog.Name = "richTextBoxLog";
            this.richTextBoxLog.Size = new System.Drawing.Size(138, 215);
            this.richTextBoxLog.TabIndex = 28;
            this.richTextBoxLog.Text = "";
            this.richTextBoxLog.Visible = false;
            // 
            // checkBoxBreak
            // 
            this.checkBoxBreak.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxBreak.AutoSize = true;
            this.checkBoxBreak.Enabled = false;
            this.checkBoxBreak.Location = new System.Drawing.Point(781, 49);
            this.checkBoxBreak.Name = "checkBoxBreak";
            this.checkBoxBreak.Size = new System.Drawing.Size(65, 17);
            this.checkBoxBreak.TabIndex = 20;
            this.checkBoxBreak.Text = "Тормоз";
            this.checkBoxBreak.UseVisualStyleBackColor = true;
            // 
            // trackBarFieldCurrent
            // 
            this.trackBarFieldCurrent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.trackBarFieldCurrent.Enabled = false;
            this.trackBarFieldCurrent.Location = new System.Drawing.Point(701, 41);
            this.trackBarFieldCurrent.Maximum = 2048;
            this.trackBarFieldCurrent.Minimum = -2048;
            this.trackBarFieldCurrent.Name = "trackBarFieldCurrent";
            this.trackBarFieldCurrent.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBarFieldCurrent.Size = new System.Drawing.Size(45, 462);
            this.trackBarFieldCurrent.TabIndex = 21;
            this.trackBarFieldCurrent.TickFrequency = 63;
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(686, 25);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(44, 13);
            this.label9.TabIndex = 22;
            this.label9.Text = "Ток ОВ";
            // 
            // label1FieldCurrent
            // 
            this.label1FieldCurrent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label1FieldCurrent.AutoSize = true;
            this.label1FieldCurrent.Location = new System.Drawing.Point(698, 506);
            this.label1FieldCurrent.Name = "label1FieldCurrent";
            this.label1FieldCurrent.Size = new System.Drawing.Size(13, 13);
            this.label1FieldCurrent.TabIndex = 23;
            this.label1FieldCurrent.Text = "0";
            // 
            // textBoxState
            // 
            this.textBoxState.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxState.Enabled = false;
            this.textBoxState.Location = new System.Drawing.Point(291, 12);
            this.textBoxState.Name = "textBoxState";
            this.textBoxState.Size = new System.Drawing.Size(292, 20);
            this.textBoxState.TabIndex = 24;
            this.textBoxState.Text = "not connected";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(230, 16);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(44, 13);
            this.label10.TabIndex = 25;
            this.label10.Text = "Статус:";
            // 
            // trackBarThermo
            // 
            this.trackBarThermo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.trackBarThermo.Enabled = false;
            this.trackBarThermo.Location = new System.Drawing.Point(803, 130);
            this.trackBarThermo.Maximum = 1023;
            this.trackBarThermo.Name = "trackBarThermo";
            this.trackBarThermo.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBarThermo.Size = new System.Drawing.Size(45, 373);
            this.trackBarThermo.TabIndex = 26;
            this.trackBarThermo.TickFrequency = 31;
            // 
            // label1Thermo
            // 
            this.label1Thermo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label1Thermo.AutoSize = true;
            this.label1Thermo.Location = new System.Drawing.Point(800, 506);
            this.label1Thermo.Name = "label1Thermo";
            this.label1Thermo.Size = new System.Drawing.Size(13, 13);
            this.label1Thermo.TabIndex = 27;
            this.label1Thermo.Text = "0";
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(800, 110);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(74, 13);
            this.label11.TabIndex = 28;
            this.label11.Text = "Температура";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "emk";
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "Emk|*.emk";
            this.openFileDialog1.ReadOnlyChecked = true;
            this.openFileDialog1.ShowReadOnly = true;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelVersion});
            this.statusStrip1.Location = new System.Drawing.Point(0, 540);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(876, 22);
            this.statusStrip1.TabIndex = 29;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabelVersion
            // 
            this.toolStripStatusLabelVersion.Name = "toolStripStatusLabelVersion";
            this.toolStripStatusLabelVersion.Size = new System.Drawing.Size(0, 17);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(466, 61);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(55, 13);
            this.label19.TabIndex = 30;
            this.label19.Text = "Скорость";
            // 
            // textBoxVelocity
            // 
            this.textBoxVelocity.Enabled = false;
            this.textBoxVelocity.Location = new System.Drawing.Point(550, 58);
            this.textBoxVelocity.Name = "textBoxVelocity";
            this.textBoxVelocity.Size = new System.Drawing.Size(57, 20);
            this.textBoxVelocity.TabIndex = 31;
            this.textBoxVelocity.DoubleClick += new System.EventHandler(this.textBoxVelocity_DoubleClick);
            // 
            // textBoxVelocityMin
            // 
            this.textBoxVelocityMin.ContextMenuStrip = this.contextMenuStripVelocity;
            this.textBoxVelocityMin.Enabled = false;
            this.textBoxVelocityMin.Location = new System.Drawing.Point(550, 84);
            this.textBoxVelocityMin.Name = "textBoxVelocityMin";
            this.textBoxVelocityMin.Size = new System.Drawing.Size(57, 20);
            this.textBoxVelocityMin.TabIndex = 33;
            this.textBoxVelocityMin.DoubleClick += new System.EventHandler(this.textBoxVelocityMin_DoubleClick);
            // 
            // contextMenuStripVelocity
            // 
            this.contextMenuStripVelocity.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemVelocityEdit});
            this.contextMenuStripVelocity.Name = "contextMenuStripVelocity";
            this.contextMenuStripVelocity.Size = new System.Drawing.Size(95, 26);
            // 
            // toolStripMenuItemVelocityEdit
            // 
            this.toolStripMenuItemVelocityEdit.Name = "toolStripMenuItemVelocityEdit";
            this.toolStripMenuItemVelocityEdit.Size = new System.Drawing.Size(94, 22);
            this.toolStripMenuItemVelocityEdit.Text = "Edit";
            // 
            // labelVelocityMin
            // 
            this.labelVelocityMin.AutoSize = true;
            this.labelVelocityMin.Location = new System.Drawing.Point(466, 87);
            this.labelVelocityMin.Name = "labelVelocityMin";
            this.labelVelocityMin.Size = new System.Drawing.Size(78, 13);
            this.labelVelocityMin.TabIndex = 32;
            this.labelVelocityMin.Text = "Скорость мин";
            this.labelVelocityMin.DoubleClick += new System.EventHandler(this.labelVelocityMin_DoubleClick);
            // 
            // textBoxVelocityMax
            // 
            this.textBoxVelocityMax.Enabled = false;
            this.textBoxVelocityMax.Location = new System.Drawing.Point(550, 110);
            this.textBoxVelocityMax.Name = "textBoxVelocityMax";
            this.textBoxVelocityMax.Size = new System.Drawing.Size(57, 20);
            this.textBoxVelocityMax.TabIndex = 35;
            this.textBoxVelocityMax.TextChanged += new System.EventHandler(this.textBoxVelocityMax_TextChanged);
            // 
            // labelVelocityMax
            // 
            this.labelVelocityMax.AutoSize = true;
            this.labelVelocityMax.Location = new System.Drawing.Point(466, 113);
            this.labelVelocityMax.Name = "labelVelocityMax";
            this.labelVelocityMax.Size = new System.Drawing.Size(84, 13);
            this.labelVelocityMax.TabIndex = 34;
            this.labelVelocityMax.Text = "Скорость макс";
            this.labelVelocityMax.DoubleClick += new System.EventHandler(this.labelVelocityMax_DoubleClick);
            // 
            // buttonStartCalibration
            // 
            this.buttonStartCalibration.Location = new System.Drawing.Point(469, 135);
            this.buttonStartCalibration.Name = "buttonStartCalibration";
            this.buttonStartCalibration.Size = new System.Drawing.Size(138, 23);
            this.buttonStartCalibration.TabIndex = 36;
            this.buttonStartCalibration.Text = "Start Calibration";
            this.buttonStartCalibration.UseVisualStyleBackColor = true;
            this.buttonStartCalibration.Click += new System.EventHandler(this.buttonStartCalibration_Click);
            // 
            // textBoxLastErrors
            // 
            this.textBoxLastErrors.Enabled = false;
            this.textBoxLastErrors.Location = new System.Drawing.Point(469, 165);
            this.textBoxLastErrors.Name = "textBoxLastErrors";
            this.textBoxLastErrors.Size = new System.Drawing.Size(138, 20);
            this.textBoxLastErrors.TabIndex = 37;
            // 
            // buttonTestFieldCurrent
            // 
            this.buttonTestFieldCurrent.Location = new System.Drawing.Point(469, 191);
            this.buttonTestFieldCurrent.Name = "buttonTestFieldCurrent";
            this.buttonTestFieldCurrent.Size = new System.Drawing.Size(138, 23);
            this.buttonTestFieldCurrent.TabIndex = 38;
            this.buttonTestFieldCurrent.Text = "Test обмотки возб.";
            this.buttonTestFieldCurrent.UseVisualStyleBackColor = true;
            this.buttonTestFieldCurrent.Click += new System.EventHandler(this.buttonTestFieldCurrent_Click);
            // 
            // checkBoxInterlock
            // 
            this.checkBoxInterlock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxInterlock.AutoSize = true;
            this.checkBoxInterlock.Enabled = false;
            this.checkBoxInterlock.Location = new System.Drawing.Point(781, 72);
            this.checkBoxInterlock.Name = "checkBoxInterlock";
            this.checkBoxInterlock.Size = new System.Drawing.Size(67, 17);
            this.checkBoxInterlock.TabIndex = 39;
            this.checkBoxInterlock.Text = "Interlock";
            this.checkBoxInterlock.UseVisualStyleBackColor = true;
            // 
            // textBoxFieldWeaking
            // 
            this.textBoxFieldWeaking.Enabled = false;
            this.textBoxFieldWeaking.Location = new System.Drawing.Point(550, 232);
            this.textBoxFieldWeaking.Name = "textBoxFieldWeaking";
            this.textBoxFieldWeaking.Size = new System.Drawing.Size(57, 20);
            this.textBoxFieldWeaking.TabIndex = 41;
            // 
            // labelFieldWeaking
            // 
            this.labelFieldWeaking.AutoSize = true;
            this.labelFieldWeaking.Location = new System.Drawing.Point(466, 235);
            this.labelFieldWeaking.Name = "labelFieldWeaking";
            this.labelFieldWeaking.Size = new System.Drawing.Size(78, 13);
            this.labelFieldWeaking.TabIndex = 40;
            this.labelFieldWeaking.Text = "Ослабл. возб.";
            this.labelFieldWeaking.DoubleClick += new System.EventHandler(this.labelFieldWeaking_DoubleClick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(876, 562);
            this.Controls.Add(this.textBoxFieldWeaking);
            this.Controls.Add(this.labelFieldWeaking);
            this.Controls.Add(this.checkBoxInterlock);
            this.Controls.Add(this.buttonTestFieldCurrent);
            this.Controls.Add(this.textBoxLastErrors);
            this.Controls.Add(this.buttonStartCalibration);
            this.Controls.Add(this.textBoxVelocityMax);
            this.Controls.Add(this.labelVelocityMax);
            this.Controls.Add(this.textBoxVelocityMin);
            this.Controls.Add(this.labelVelocityMin);
            this.Controls.Add(this.textBoxVelocity);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label1Thermo);
            this.Controls.Add(this.trackBarThermo);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.textBoxState);
            this.Controls.Add(this.label1FieldCurrent);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.trackBarFieldCurrent);
            this.Controls.Add(this.checkBoxBreak);
            this.Controls.Add(this.labelAccelValue);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.trackBarAccel);
            this.Controls.Add(this.labelVoltage);
            this.Controls.Add(this.labelCurrent);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.trackBarVoltage);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.trackBarCurrent);
            this.Controls.Add(this.buttonStart);
            this.Controls.Add(this.comboBoxPort);
            this.Controls.Add(this.groupBoxEditedElements);
            this.Controls.Add(this.richTextBoxLog);
            this.MinimumSize = new System.Drawing.Size(759, 472);
            this.Name = "MainForm";
            this.Text = "A11013 - конфигуратор";
            this.Load += new System.EventHandler(this.MainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarCurrent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarAccel)).EndInit();
            this.groupBoxEditedElements.ResumeLayout(false);
            this.groupBoxEditedElements.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarAccelValSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarFieldCurrent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarThermo)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.contextMenuStripVelocity.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox comboBoxPort;
        private System.Windows.Forms.Button buttonStart;
        private System.Windows.Forms.TrackBar trackBarCurrent;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TrackBar trackBarVoltage;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelCurrent;
        private System.Windows.Forms.Label labelVoltage;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TrackBar trackBarAccel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelAccelValue;
        private System.Windows.Forms.GroupBox groupBoxEditedElements;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox checkBoxBreak;
        private System.Windows.Forms.Label labelMaxCurrent;
        private System.Windows.Forms.TrackBar trackBarFieldCurrent;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label1FieldCurrent;
        private System.Windows.Forms.TextBox textBoxState;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TrackBar trackBarThermo;
        private System.Windows.Forms.Label label1Thermo;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.RichTextBox richTextBoxLog;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelVersion;
        private System.Windows.Forms.TextBox textBoxVoltageMaxCutoff;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBoxTimeStamp;
        private System.Windows.Forms.TextBox textBoxMaxCurrent;
        private System.Windows.Forms.TextBox textBoxAccelOverVal;
        private System.Windows.Forms.TextBox textBoxAccelMaxVal;
        private System.Windows.Forms.TextBox textBoxAccelMin;
        private System.Windows.Forms.Button buttonAccelMin;
        private System.Windows.Forms.TextBox textBoxVoltageMin;
        private System.Windows.Forms.TextBox textBoxVoltageDecreasePower;
        private System.Windows.Forms.TextBox textBoxMaxTemp;
        private System.Windows.Forms.TextBox textBoxDecreaseTemp;
        private System.Windows.Forms.TextBox textBoxFreq;
        private System.Windows.Forms.Button buttonMaxCurrent;
        private System.Windows.Forms.Button buttonTimeStamp;
        private System.Windows.Forms.Button buttonFreq;
        private System.Windows.Forms.Button buttonDecreaseTemp;
        private System.Windows.Forms.Button buttonMaxTemp;
        private System.Windows.Forms.Button buttonVoltageMaxCutoff;
        private System.Windows.Forms.Button buttonVoltageDecrease;
        private System.Windows.Forms.Button buttonVoltageMin;
        private System.Windows.Forms.Button buttonAccelOverVal;
        private System.Windows.Forms.Button buttonAccelMaxVal;
        private System.Windows.Forms.Button buttonMainContactor;
        private System.Windows.Forms.TextBox textBoxMainContactor;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button buttonAccelType;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox textBoxAccelType;
        private System.Windows.Forms.Label label1AccelValSet;
        private System.Windows.Forms.TrackBar trackBarAccelValSet;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox textBoxVelocity;
        private System.Windows.Forms.Button buttonMaxFieldCurrent;
        private System.Windows.Forms.TextBox textBoxMaxFieldCurrent;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox textBoxVelocityMin;
        private System.Windows.Forms.Label labelVelocityMin;
        private System.Windows.Forms.TextBox textBoxVelocityMax;
        private System.Windows.Forms.Label labelVelocityMax;
        private System.Windows.Forms.Button buttonStartCalibration;
        private System.Windows.Forms.TextBox textBoxLastErrors;
        private System.Windows.Forms.Button buttonTestFieldCurrent;
        private System.Windows.Forms.Button buttonInterlockType;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox textBoxInterlockType;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripVelocity;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemVelocityEdit;
        private System.Windows.Forms.CheckBox checkBoxInterlock;
        private System.Windows.Forms.TextBox textBoxFieldWeaking;
        private System.Windows.Forms.Label labelFieldWeaking;
    }
}
