namespace prineRix
{
    partial class AnimalGroupControl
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle weightCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle pumpIDCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle flushingFlowRateCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle totalDeadVolumeCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle kvoStartTimeCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle exchangeStartTimeCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle flushingStartTimeCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle fixedStartTimeCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBoxStudyInformation = new System.Windows.Forms.GroupBox();
            this.textBoxNumberOfGroups = new System.Windows.Forms.TextBox();
            this.labelNumberOfGroups = new System.Windows.Forms.Label();
            this.textBoxStudyID = new System.Windows.Forms.TextBox();
            this.labelStudyID = new System.Windows.Forms.Label();
            this.textBoxStudyName = new System.Windows.Forms.TextBox();
            this.labelStudyName = new System.Windows.Forms.Label();
            this.groupBoxGroupInformation = new System.Windows.Forms.GroupBox();
            this.textBoxDoseUnit = new System.Windows.Forms.TextBox();
            this.textBoxGroupID = new System.Windows.Forms.TextBox();
            this.textBoxWeightRangeHigh = new System.Windows.Forms.TextBox();
            this.labelWeightRangeFromTo = new System.Windows.Forms.Label();
            this.textBoxWeightRangeLow = new System.Windows.Forms.TextBox();
            this.labelWeightRane = new System.Windows.Forms.Label();
            this.textBoxDoseRangeHigh = new System.Windows.Forms.TextBox();
            this.labelDoseRangeFromTo = new System.Windows.Forms.Label();
            this.textBoxDoseRangeLow = new System.Windows.Forms.TextBox();
            this.labelDoseRange = new System.Windows.Forms.Label();
            this.textBoxConcentrationUnit = new System.Windows.Forms.TextBox();
            this.textBoxConcentration = new System.Windows.Forms.TextBox();
            this.labelConcentration = new System.Windows.Forms.Label();
            this.textBoxCompoundID = new System.Windows.Forms.TextBox();
            this.labelCompoundID = new System.Windows.Forms.Label();
            this.labelGroupID = new System.Windows.Forms.Label();
            this.buttonBack = new System.Windows.Forms.Button();
            this.buttonNext = new System.Windows.Forms.Button();
            this.dataGridViewAnimalGroup = new System.Windows.Forms.DataGridView();
            this.AnimalID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Weight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PumpID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GroupID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FulishingFlowRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TotalDeadVolume = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.KVOStartTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExchangeStartTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FlushingStartTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FixedStartTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ListIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.comboBoxGroupID = new System.Windows.Forms.ComboBox();
            this.labelSelectGroupID = new System.Windows.Forms.Label();
            this.buttonSetParams = new System.Windows.Forms.Button();
            this.labelAdministrationStartTime = new System.Windows.Forms.Label();
            this.buttonClear = new System.Windows.Forms.Button();
            this.buttonStagger = new System.Windows.Forms.Button();
            this.numericUpDownStagger = new System.Windows.Forms.NumericUpDown();
            this.labelStaggerTimeUnit = new System.Windows.Forms.Label();
            this.timerCheckStartTime = new System.Windows.Forms.Timer(this.components);
            this.dateTimePickerAdministrationStartTime = new MyDateTimePicker();
            this.groupBoxStudyInformation.SuspendLayout();
            this.groupBoxGroupInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAnimalGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStagger)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxStudyInformation
            // 
            this.groupBoxStudyInformation.Controls.Add(this.textBoxNumberOfGroups);
            this.groupBoxStudyInformation.Controls.Add(this.labelNumberOfGroups);
            this.groupBoxStudyInformation.Controls.Add(this.textBoxStudyID);
            this.groupBoxStudyInformation.Controls.Add(this.labelStudyID);
            this.groupBoxStudyInformation.Controls.Add(this.textBoxStudyName);
            this.groupBoxStudyInformation.Controls.Add(this.labelStudyName);
            this.groupBoxStudyInformation.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.groupBoxStudyInformation.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.groupBoxStudyInformation.Location = new System.Drawing.Point(15, 15);
            this.groupBoxStudyInformation.Name = "groupBoxStudyInformation";
            this.groupBoxStudyInformation.Size = new System.Drawing.Size(760, 52);
            this.groupBoxStudyInformation.TabIndex = 0;
            this.groupBoxStudyInformation.TabStop = false;
            this.groupBoxStudyInformation.Text = "Study Information";
            // 
            // textBoxNumberOfGroups
            // 
            this.textBoxNumberOfGroups.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxNumberOfGroups.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxNumberOfGroups.Location = new System.Drawing.Point(557, 23);
            this.textBoxNumberOfGroups.MaximumSize = new System.Drawing.Size(45, 45);
            this.textBoxNumberOfGroups.Name = "textBoxNumberOfGroups";
            this.textBoxNumberOfGroups.ReadOnly = true;
            this.textBoxNumberOfGroups.Size = new System.Drawing.Size(45, 21);
            this.textBoxNumberOfGroups.TabIndex = 5;
            this.textBoxNumberOfGroups.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelNumberOfGroups
            // 
            this.labelNumberOfGroups.AutoSize = true;
            this.labelNumberOfGroups.Font = new System.Drawing.Font("Arial", 9F);
            this.labelNumberOfGroups.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelNumberOfGroups.Location = new System.Drawing.Point(448, 26);
            this.labelNumberOfGroups.Name = "labelNumberOfGroups";
            this.labelNumberOfGroups.Size = new System.Drawing.Size(109, 15);
            this.labelNumberOfGroups.TabIndex = 4;
            this.labelNumberOfGroups.Text = "Number of Groups";
            this.labelNumberOfGroups.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxStudyID
            // 
            this.textBoxStudyID.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxStudyID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxStudyID.Location = new System.Drawing.Point(309, 23);
            this.textBoxStudyID.Name = "textBoxStudyID";
            this.textBoxStudyID.ReadOnly = true;
            this.textBoxStudyID.Size = new System.Drawing.Size(105, 21);
            this.textBoxStudyID.TabIndex = 3;
            this.textBoxStudyID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelStudyID
            // 
            this.labelStudyID.AutoSize = true;
            this.labelStudyID.Font = new System.Drawing.Font("Arial", 9F);
            this.labelStudyID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelStudyID.Location = new System.Drawing.Point(254, 26);
            this.labelStudyID.Name = "labelStudyID";
            this.labelStudyID.Size = new System.Drawing.Size(52, 15);
            this.labelStudyID.TabIndex = 2;
            this.labelStudyID.Text = "Study ID";
            this.labelStudyID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxStudyName
            // 
            this.textBoxStudyName.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxStudyName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxStudyName.Location = new System.Drawing.Point(79, 23);
            this.textBoxStudyName.Name = "textBoxStudyName";
            this.textBoxStudyName.ReadOnly = true;
            this.textBoxStudyName.Size = new System.Drawing.Size(160, 21);
            this.textBoxStudyName.TabIndex = 1;
            this.textBoxStudyName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelStudyName
            // 
            this.labelStudyName.AutoSize = true;
            this.labelStudyName.Font = new System.Drawing.Font("Arial", 9F);
            this.labelStudyName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelStudyName.Location = new System.Drawing.Point(6, 26);
            this.labelStudyName.Name = "labelStudyName";
            this.labelStudyName.Size = new System.Drawing.Size(74, 15);
            this.labelStudyName.TabIndex = 0;
            this.labelStudyName.Text = "Study Name";
            this.labelStudyName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBoxGroupInformation
            // 
            this.groupBoxGroupInformation.Controls.Add(this.textBoxDoseUnit);
            this.groupBoxGroupInformation.Controls.Add(this.textBoxGroupID);
            this.groupBoxGroupInformation.Controls.Add(this.textBoxWeightRangeHigh);
            this.groupBoxGroupInformation.Controls.Add(this.labelWeightRangeFromTo);
            this.groupBoxGroupInformation.Controls.Add(this.textBoxWeightRangeLow);
            this.groupBoxGroupInformation.Controls.Add(this.labelWeightRane);
            this.groupBoxGroupInformation.Controls.Add(this.textBoxDoseRangeHigh);
            this.groupBoxGroupInformation.Controls.Add(this.labelDoseRangeFromTo);
            this.groupBoxGroupInformation.Controls.Add(this.textBoxDoseRangeLow);
            this.groupBoxGroupInformation.Controls.Add(this.labelDoseRange);
            this.groupBoxGroupInformation.Controls.Add(this.textBoxConcentrationUnit);
            this.groupBoxGroupInformation.Controls.Add(this.textBoxConcentration);
            this.groupBoxGroupInformation.Controls.Add(this.labelConcentration);
            this.groupBoxGroupInformation.Controls.Add(this.textBoxCompoundID);
            this.groupBoxGroupInformation.Controls.Add(this.labelCompoundID);
            this.groupBoxGroupInformation.Controls.Add(this.labelGroupID);
            this.groupBoxGroupInformation.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.groupBoxGroupInformation.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.groupBoxGroupInformation.Location = new System.Drawing.Point(15, 73);
            this.groupBoxGroupInformation.Name = "groupBoxGroupInformation";
            this.groupBoxGroupInformation.Size = new System.Drawing.Size(760, 72);
            this.groupBoxGroupInformation.TabIndex = 1;
            this.groupBoxGroupInformation.TabStop = false;
            this.groupBoxGroupInformation.Text = "Group Information";
            // 
            // textBoxDoseUnit
            // 
            this.textBoxDoseUnit.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxDoseUnit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxDoseUnit.Location = new System.Drawing.Point(573, 47);
            this.textBoxDoseUnit.MaximumSize = new System.Drawing.Size(64, 19);
            this.textBoxDoseUnit.Name = "textBoxDoseUnit";
            this.textBoxDoseUnit.ReadOnly = true;
            this.textBoxDoseUnit.Size = new System.Drawing.Size(64, 19);
            this.textBoxDoseUnit.TabIndex = 15;
            this.textBoxDoseUnit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxGroupID
            // 
            this.textBoxGroupID.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxGroupID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxGroupID.Location = new System.Drawing.Point(79, 16);
            this.textBoxGroupID.MaximumSize = new System.Drawing.Size(180, 19);
            this.textBoxGroupID.Name = "textBoxGroupID";
            this.textBoxGroupID.ReadOnly = true;
            this.textBoxGroupID.Size = new System.Drawing.Size(180, 19);
            this.textBoxGroupID.TabIndex = 1;
            this.textBoxGroupID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxWeightRangeHigh
            // 
            this.textBoxWeightRangeHigh.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxWeightRangeHigh.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxWeightRangeHigh.Location = new System.Drawing.Point(190, 46);
            this.textBoxWeightRangeHigh.MaximumSize = new System.Drawing.Size(50, 19);
            this.textBoxWeightRangeHigh.Name = "textBoxWeightRangeHigh";
            this.textBoxWeightRangeHigh.ReadOnly = true;
            this.textBoxWeightRangeHigh.Size = new System.Drawing.Size(50, 19);
            this.textBoxWeightRangeHigh.TabIndex = 10;
            this.textBoxWeightRangeHigh.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelWeightRangeFromTo
            // 
            this.labelWeightRangeFromTo.AutoSize = true;
            this.labelWeightRangeFromTo.Font = new System.Drawing.Font("Arial", 9F);
            this.labelWeightRangeFromTo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelWeightRangeFromTo.Location = new System.Drawing.Point(169, 49);
            this.labelWeightRangeFromTo.Name = "labelWeightRangeFromTo";
            this.labelWeightRangeFromTo.Size = new System.Drawing.Size(17, 15);
            this.labelWeightRangeFromTo.TabIndex = 9;
            this.labelWeightRangeFromTo.Text = " - ";
            // 
            // textBoxWeightRangeLow
            // 
            this.textBoxWeightRangeLow.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxWeightRangeLow.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxWeightRangeLow.Location = new System.Drawing.Point(115, 46);
            this.textBoxWeightRangeLow.MaximumSize = new System.Drawing.Size(50, 19);
            this.textBoxWeightRangeLow.Name = "textBoxWeightRangeLow";
            this.textBoxWeightRangeLow.ReadOnly = true;
            this.textBoxWeightRangeLow.Size = new System.Drawing.Size(50, 19);
            this.textBoxWeightRangeLow.TabIndex = 8;
            this.textBoxWeightRangeLow.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelWeightRane
            // 
            this.labelWeightRane.AutoSize = true;
            this.labelWeightRane.Font = new System.Drawing.Font("Arial", 9F);
            this.labelWeightRane.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelWeightRane.Location = new System.Drawing.Point(11, 49);
            this.labelWeightRane.Name = "labelWeightRane";
            this.labelWeightRane.Size = new System.Drawing.Size(96, 15);
            this.labelWeightRane.TabIndex = 7;
            this.labelWeightRane.Text = "Weight range [g]";
            this.labelWeightRane.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxDoseRangeHigh
            // 
            this.textBoxDoseRangeHigh.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxDoseRangeHigh.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxDoseRangeHigh.Location = new System.Drawing.Point(471, 46);
            this.textBoxDoseRangeHigh.MaximumSize = new System.Drawing.Size(100, 0);
            this.textBoxDoseRangeHigh.Name = "textBoxDoseRangeHigh";
            this.textBoxDoseRangeHigh.ReadOnly = true;
            this.textBoxDoseRangeHigh.Size = new System.Drawing.Size(100, 21);
            this.textBoxDoseRangeHigh.TabIndex = 14;
            this.textBoxDoseRangeHigh.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelDoseRangeFromTo
            // 
            this.labelDoseRangeFromTo.AutoSize = true;
            this.labelDoseRangeFromTo.Font = new System.Drawing.Font("Arial", 9F);
            this.labelDoseRangeFromTo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelDoseRangeFromTo.Location = new System.Drawing.Point(448, 49);
            this.labelDoseRangeFromTo.Name = "labelDoseRangeFromTo";
            this.labelDoseRangeFromTo.Size = new System.Drawing.Size(17, 15);
            this.labelDoseRangeFromTo.TabIndex = 13;
            this.labelDoseRangeFromTo.Text = " - ";
            // 
            // textBoxDoseRangeLow
            // 
            this.textBoxDoseRangeLow.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxDoseRangeLow.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxDoseRangeLow.Location = new System.Drawing.Point(345, 46);
            this.textBoxDoseRangeLow.MaximumSize = new System.Drawing.Size(100, 0);
            this.textBoxDoseRangeLow.Name = "textBoxDoseRangeLow";
            this.textBoxDoseRangeLow.ReadOnly = true;
            this.textBoxDoseRangeLow.Size = new System.Drawing.Size(100, 21);
            this.textBoxDoseRangeLow.TabIndex = 12;
            this.textBoxDoseRangeLow.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelDoseRange
            // 
            this.labelDoseRange.AutoSize = true;
            this.labelDoseRange.Font = new System.Drawing.Font("Arial", 9F);
            this.labelDoseRange.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelDoseRange.Location = new System.Drawing.Point(269, 49);
            this.labelDoseRange.Name = "labelDoseRange";
            this.labelDoseRange.Size = new System.Drawing.Size(72, 15);
            this.labelDoseRange.TabIndex = 11;
            this.labelDoseRange.Text = "Dose range";
            this.labelDoseRange.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxConcentrationUnit
            // 
            this.textBoxConcentrationUnit.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxConcentrationUnit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxConcentrationUnit.Location = new System.Drawing.Point(699, 16);
            this.textBoxConcentrationUnit.Name = "textBoxConcentrationUnit";
            this.textBoxConcentrationUnit.ReadOnly = true;
            this.textBoxConcentrationUnit.Size = new System.Drawing.Size(50, 21);
            this.textBoxConcentrationUnit.TabIndex = 6;
            this.textBoxConcentrationUnit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxConcentration
            // 
            this.textBoxConcentration.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxConcentration.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxConcentration.Location = new System.Drawing.Point(597, 16);
            this.textBoxConcentration.MaximumSize = new System.Drawing.Size(100, 19);
            this.textBoxConcentration.Name = "textBoxConcentration";
            this.textBoxConcentration.ReadOnly = true;
            this.textBoxConcentration.Size = new System.Drawing.Size(100, 21);
            this.textBoxConcentration.TabIndex = 5;
            this.textBoxConcentration.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelConcentration
            // 
            this.labelConcentration.AutoSize = true;
            this.labelConcentration.Font = new System.Drawing.Font("Arial", 9F);
            this.labelConcentration.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelConcentration.Location = new System.Drawing.Point(510, 19);
            this.labelConcentration.Name = "labelConcentration";
            this.labelConcentration.Size = new System.Drawing.Size(84, 15);
            this.labelConcentration.TabIndex = 4;
            this.labelConcentration.Text = "Concentration";
            this.labelConcentration.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxCompoundID
            // 
            this.textBoxCompoundID.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxCompoundID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxCompoundID.Location = new System.Drawing.Point(395, 16);
            this.textBoxCompoundID.MaximumSize = new System.Drawing.Size(100, 19);
            this.textBoxCompoundID.Name = "textBoxCompoundID";
            this.textBoxCompoundID.ReadOnly = true;
            this.textBoxCompoundID.Size = new System.Drawing.Size(100, 19);
            this.textBoxCompoundID.TabIndex = 3;
            this.textBoxCompoundID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelCompoundID
            // 
            this.labelCompoundID.AutoSize = true;
            this.labelCompoundID.Font = new System.Drawing.Font("Arial", 9F);
            this.labelCompoundID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelCompoundID.Location = new System.Drawing.Point(266, 19);
            this.labelCompoundID.Name = "labelCompoundID";
            this.labelCompoundID.Size = new System.Drawing.Size(127, 15);
            this.labelCompoundID.TabIndex = 2;
            this.labelCompoundID.Text = "Compound ID / Name";
            this.labelCompoundID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelGroupID
            // 
            this.labelGroupID.AutoSize = true;
            this.labelGroupID.Font = new System.Drawing.Font("Arial", 9F);
            this.labelGroupID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelGroupID.Location = new System.Drawing.Point(9, 19);
            this.labelGroupID.Name = "labelGroupID";
            this.labelGroupID.Size = new System.Drawing.Size(56, 15);
            this.labelGroupID.TabIndex = 0;
            this.labelGroupID.Text = "Group ID";
            this.labelGroupID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // buttonBack
            // 
            this.buttonBack.Font = new System.Drawing.Font("Arial", 9F);
            this.buttonBack.Location = new System.Drawing.Point(41, 494);
            this.buttonBack.MaximumSize = new System.Drawing.Size(75, 23);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new System.Drawing.Size(75, 23);
            this.buttonBack.TabIndex = 14;
            this.buttonBack.Text = "<< Back";
            this.buttonBack.UseVisualStyleBackColor = true;
            this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
            // 
            // buttonNext
            // 
            this.buttonNext.Font = new System.Drawing.Font("Arial", 9F);
            this.buttonNext.Location = new System.Drawing.Point(669, 494);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(75, 23);
            this.buttonNext.TabIndex = 15;
            this.buttonNext.Text = "Next >>";
            this.buttonNext.UseVisualStyleBackColor = true;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // dataGridViewAnimalGroup
            // 
            this.dataGridViewAnimalGroup.AllowUserToAddRows = false;
            this.dataGridViewAnimalGroup.AllowUserToDeleteRows = false;
            this.dataGridViewAnimalGroup.AllowUserToResizeRows = false;
            this.dataGridViewAnimalGroup.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridViewAnimalGroup.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewAnimalGroup.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewAnimalGroup.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.AnimalID,
            this.Weight,
            this.PumpID,
            this.GroupID,
            this.FulishingFlowRate,
            this.TotalDeadVolume,
            this.KVOStartTime,
            this.ExchangeStartTime,
            this.FlushingStartTime,
            this.FixedStartTime,
            this.ListIndex});
            this.dataGridViewAnimalGroup.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewAnimalGroup.Location = new System.Drawing.Point(15, 197);
            this.dataGridViewAnimalGroup.MaximumSize = new System.Drawing.Size(760, 292);
            this.dataGridViewAnimalGroup.MultiSelect = false;
            this.dataGridViewAnimalGroup.Name = "dataGridViewAnimalGroup";
            this.dataGridViewAnimalGroup.RowHeadersVisible = false;
            this.dataGridViewAnimalGroup.RowTemplate.Height = 21;
            this.dataGridViewAnimalGroup.Size = new System.Drawing.Size(760, 292);
            this.dataGridViewAnimalGroup.TabIndex = 13;
            // 
            // AnimalID
            // 
            this.AnimalID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.AnimalID.FillWeight = 80F;
            this.AnimalID.HeaderText = "Animal ID";
            this.AnimalID.MaxInputLength = 80;
            this.AnimalID.MinimumWidth = 84;
            this.AnimalID.Name = "AnimalID";
            this.AnimalID.ReadOnly = true;
            this.AnimalID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Weight
            // 
            this.Weight.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            weightCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Weight.DefaultCellStyle = weightCellStyle;
            this.Weight.FillWeight = 65F;
            this.Weight.HeaderText = "Weight [g]";
            this.Weight.MaxInputLength = 80;
            this.Weight.Name = "Weight";
            this.Weight.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Weight.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // PumpID
            // 
            this.PumpID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            pumpIDCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.PumpID.DefaultCellStyle = pumpIDCellStyle;
            this.PumpID.FillWeight = 70F;
            this.PumpID.HeaderText = "Pump ID";
            this.PumpID.MaxInputLength = 80;
            this.PumpID.Name = "PumpID";
            this.PumpID.ReadOnly = true;
            this.PumpID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.PumpID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // GroupID
            // 
            this.GroupID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.GroupID.HeaderText = "Group ID";
            this.GroupID.MaxInputLength = 80;
            this.GroupID.Name = "GroupID";
            this.GroupID.ReadOnly = true;
            this.GroupID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // FulishingFlowRate
            // 
            this.FulishingFlowRate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            flushingFlowRateCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.FulishingFlowRate.DefaultCellStyle = flushingFlowRateCellStyle;
            this.FulishingFlowRate.HeaderText = "Flow Rate[ul/hr]";
            this.FulishingFlowRate.MaxInputLength = 80;
            this.FulishingFlowRate.Name = "FulishingFlowRate";
            this.FulishingFlowRate.ReadOnly = true;
            this.FulishingFlowRate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.FulishingFlowRate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FulishingFlowRate.Visible = false;
            // 
            // TotalDeadVolume
            // 
            this.TotalDeadVolume.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            totalDeadVolumeCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.TotalDeadVolume.DefaultCellStyle = totalDeadVolumeCellStyle;
            this.TotalDeadVolume.HeaderText = "Total Dead Volume[ul]";
            this.TotalDeadVolume.MaxInputLength = 80;
            this.TotalDeadVolume.Name = "TotalDeadVolume";
            this.TotalDeadVolume.ReadOnly = true;
            this.TotalDeadVolume.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.TotalDeadVolume.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TotalDeadVolume.Visible = false;
            // 
            // KVOStartTime
            // 
            this.KVOStartTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            kvoStartTimeCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.KVOStartTime.DefaultCellStyle = kvoStartTimeCellStyle;
            this.KVOStartTime.HeaderText = "KVO Start Time";
            this.KVOStartTime.MaxInputLength = 80;
            this.KVOStartTime.Name = "KVOStartTime";
            this.KVOStartTime.ReadOnly = true;
            // 
            // ExchangeStartTime
            // 
            this.ExchangeStartTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            exchangeStartTimeCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ExchangeStartTime.DefaultCellStyle = exchangeStartTimeCellStyle;
            this.ExchangeStartTime.HeaderText = "Drag Exchange Period";
            this.ExchangeStartTime.MaxInputLength = 80;
            this.ExchangeStartTime.Name = "ExchangeStartTime";
            this.ExchangeStartTime.ReadOnly = true;
            // 
            // FlushingStartTime
            // 
            this.FlushingStartTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            flushingStartTimeCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.FlushingStartTime.DefaultCellStyle = flushingStartTimeCellStyle;
            this.FlushingStartTime.HeaderText = "Flushing Start Time";
            this.FlushingStartTime.MaxInputLength = 80;
            this.FlushingStartTime.Name = "FlushingStartTime";
            this.FlushingStartTime.ReadOnly = true;
            // 
            // FixedStartTime
            // 
            this.FixedStartTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            fixedStartTimeCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.FixedStartTime.DefaultCellStyle = fixedStartTimeCellStyle;
            this.FixedStartTime.HeaderText = "Administraiton Start Time";
            this.FixedStartTime.MaxInputLength = 80;
            this.FixedStartTime.Name = "FixedStartTime";
            this.FixedStartTime.ReadOnly = true;
            // 
            // ListIndex
            // 
            this.ListIndex.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ListIndex.HeaderText = "ListIndex";
            this.ListIndex.Name = "ListIndex";
            this.ListIndex.ReadOnly = true;
            this.ListIndex.Visible = false;
            // 
            // comboBoxGroupID
            // 
            this.comboBoxGroupID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGroupID.Font = new System.Drawing.Font("Arial", 9F);
            this.comboBoxGroupID.FormattingEnabled = true;
            this.comboBoxGroupID.Location = new System.Drawing.Point(170, 168);
            this.comboBoxGroupID.MaximumSize = new System.Drawing.Size(180, 0);
            this.comboBoxGroupID.Name = "comboBoxGroupID";
            this.comboBoxGroupID.Size = new System.Drawing.Size(180, 23);
            this.comboBoxGroupID.TabIndex = 5;
            // 
            // labelSelectGroupID
            // 
            this.labelSelectGroupID.AutoSize = true;
            this.labelSelectGroupID.Font = new System.Drawing.Font("Arial", 9F);
            this.labelSelectGroupID.Location = new System.Drawing.Point(169, 153);
            this.labelSelectGroupID.Name = "labelSelectGroupID";
            this.labelSelectGroupID.Size = new System.Drawing.Size(56, 15);
            this.labelSelectGroupID.TabIndex = 4;
            this.labelSelectGroupID.Text = "Group ID";
            // 
            // buttonSetParams
            // 
            this.buttonSetParams.Font = new System.Drawing.Font("Arial", 9F);
            this.buttonSetParams.Location = new System.Drawing.Point(86, 166);
            this.buttonSetParams.MaximumSize = new System.Drawing.Size(64, 23);
            this.buttonSetParams.Name = "buttonSetParams";
            this.buttonSetParams.Size = new System.Drawing.Size(64, 23);
            this.buttonSetParams.TabIndex = 3;
            this.buttonSetParams.Text = "Set";
            this.buttonSetParams.UseVisualStyleBackColor = true;
            this.buttonSetParams.Click += new System.EventHandler(this.buttonSetParams_Click);
            // 
            // labelAdministrationStartTime
            // 
            this.labelAdministrationStartTime.AutoSize = true;
            this.labelAdministrationStartTime.Font = new System.Drawing.Font("Arial", 9F);
            this.labelAdministrationStartTime.Location = new System.Drawing.Point(424, 153);
            this.labelAdministrationStartTime.Name = "labelAdministrationStartTime";
            this.labelAdministrationStartTime.Size = new System.Drawing.Size(145, 15);
            this.labelAdministrationStartTime.TabIndex = 8;
            this.labelAdministrationStartTime.Text = "Administration Start Time";
            // 
            // buttonClear
            // 
            this.buttonClear.Font = new System.Drawing.Font("Arial", 9F);
            this.buttonClear.Location = new System.Drawing.Point(16, 166);
            this.buttonClear.MaximumSize = new System.Drawing.Size(64, 23);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(64, 23);
            this.buttonClear.TabIndex = 2;
            this.buttonClear.Text = "Clear";
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // buttonStagger
            // 
            this.buttonStagger.Font = new System.Drawing.Font("Arial", 9F);
            this.buttonStagger.Location = new System.Drawing.Point(594, 167);
            this.buttonStagger.MaximumSize = new System.Drawing.Size(85, 23);
            this.buttonStagger.Name = "buttonStagger";
            this.buttonStagger.Size = new System.Drawing.Size(85, 23);
            this.buttonStagger.TabIndex = 10;
            this.buttonStagger.Text = "Stagger";
            this.buttonStagger.UseVisualStyleBackColor = true;
            this.buttonStagger.Click += new System.EventHandler(this.buttonStagger_Click);
            // 
            // numericUpDownStagger
            // 
            this.numericUpDownStagger.Font = new System.Drawing.Font("Arial", 9F);
            this.numericUpDownStagger.Location = new System.Drawing.Point(683, 169);
            this.numericUpDownStagger.Maximum = new decimal(new int[] {
            2880,
            0,
            0,
            0});
            this.numericUpDownStagger.MaximumSize = new System.Drawing.Size(56, 0);
            this.numericUpDownStagger.Name = "numericUpDownStagger";
            this.numericUpDownStagger.Size = new System.Drawing.Size(56, 21);
            this.numericUpDownStagger.TabIndex = 11;
            this.numericUpDownStagger.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelStaggerTimeUnit
            // 
            this.labelStaggerTimeUnit.AutoSize = true;
            this.labelStaggerTimeUnit.Font = new System.Drawing.Font("Arial", 9F);
            this.labelStaggerTimeUnit.Location = new System.Drawing.Point(739, 172);
            this.labelStaggerTimeUnit.Name = "labelStaggerTimeUnit";
            this.labelStaggerTimeUnit.Size = new System.Drawing.Size(34, 15);
            this.labelStaggerTimeUnit.TabIndex = 12;
            this.labelStaggerTimeUnit.Text = "[min]";
            // 
            // timerCheckStartTime
            // 
            this.timerCheckStartTime.Tick += new System.EventHandler(this.timerCheckStartTime_Tick);
            // 
            // dateTimePickerAdministrationStartTime
            // 
            this.dateTimePickerAdministrationStartTime.CustomFormat = "yyy/MM/dd HH:mm";
            this.dateTimePickerAdministrationStartTime.Font = new System.Drawing.Font("Arial", 9F);
            this.dateTimePickerAdministrationStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerAdministrationStartTime.Location = new System.Drawing.Point(426, 169);
            this.dateTimePickerAdministrationStartTime.MaximumSize = new System.Drawing.Size(122, 21);
            this.dateTimePickerAdministrationStartTime.Name = "dateTimePickerAdministrationStartTime";
            this.dateTimePickerAdministrationStartTime.ShowUpDown = true;
            this.dateTimePickerAdministrationStartTime.Size = new System.Drawing.Size(122, 21);
            this.dateTimePickerAdministrationStartTime.TabIndex = 9;
            this.dateTimePickerAdministrationStartTime.ValueChanged += new System.EventHandler(this.dateTimePickerAdministrationStartTime_ValueChanged);
            // 
            // AnimalGroupControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.labelStaggerTimeUnit);
            this.Controls.Add(this.numericUpDownStagger);
            this.Controls.Add(this.buttonStagger);
            this.Controls.Add(this.buttonClear);
            this.Controls.Add(this.dateTimePickerAdministrationStartTime);
            this.Controls.Add(this.labelAdministrationStartTime);
            this.Controls.Add(this.buttonSetParams);
            this.Controls.Add(this.labelSelectGroupID);
            this.Controls.Add(this.comboBoxGroupID);
            this.Controls.Add(this.dataGridViewAnimalGroup);
            this.Controls.Add(this.buttonNext);
            this.Controls.Add(this.buttonBack);
            this.Controls.Add(this.groupBoxGroupInformation);
            this.Controls.Add(this.groupBoxStudyInformation);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.MaximumSize = new System.Drawing.Size(1014, 520);
            this.Name = "AnimalGroupControl";
            this.Size = new System.Drawing.Size(790, 520);
            this.groupBoxStudyInformation.ResumeLayout(false);
            this.groupBoxStudyInformation.PerformLayout();
            this.groupBoxGroupInformation.ResumeLayout(false);
            this.groupBoxGroupInformation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAnimalGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStagger)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox groupBoxStudyInformation;
        private System.Windows.Forms.TextBox textBoxNumberOfGroups;
        private System.Windows.Forms.Label labelNumberOfGroups;
        private System.Windows.Forms.TextBox textBoxStudyID;
        private System.Windows.Forms.Label labelStudyID;
        private System.Windows.Forms.TextBox textBoxStudyName;
        private System.Windows.Forms.Label labelStudyName;
        private System.Windows.Forms.GroupBox groupBoxGroupInformation;
        private System.Windows.Forms.TextBox textBoxDoseRangeHigh;
        private System.Windows.Forms.Label labelDoseRangeFromTo;
        private System.Windows.Forms.TextBox textBoxDoseRangeLow;
        private System.Windows.Forms.Label labelDoseRange;
        private System.Windows.Forms.TextBox textBoxConcentrationUnit;
        private System.Windows.Forms.TextBox textBoxConcentration;
        private System.Windows.Forms.Label labelConcentration;
        private System.Windows.Forms.TextBox textBoxCompoundID;
        private System.Windows.Forms.Label labelCompoundID;
        private System.Windows.Forms.Label labelGroupID;
        private System.Windows.Forms.Label labelWeightRane;
        private System.Windows.Forms.TextBox textBoxWeightRangeLow;
        private System.Windows.Forms.Label labelWeightRangeFromTo;
        private System.Windows.Forms.TextBox textBoxWeightRangeHigh;
        public System.Windows.Forms.Button buttonNext;
        private System.Windows.Forms.DataGridView dataGridViewAnimalGroup;
        private System.Windows.Forms.ComboBox comboBoxGroupID;
        private System.Windows.Forms.Label labelSelectGroupID;
        private System.Windows.Forms.Button buttonSetParams;
        private System.Windows.Forms.Label labelAdministrationStartTime;
        private System.Windows.Forms.TextBox textBoxGroupID;
        private System.Windows.Forms.Button buttonClear;
        private System.Windows.Forms.TextBox textBoxDoseUnit;
        private System.Windows.Forms.Button buttonStagger;
        private System.Windows.Forms.NumericUpDown numericUpDownStagger;
        private System.Windows.Forms.Label labelStaggerTimeUnit;
        public System.Windows.Forms.Button buttonBack;
        private System.Windows.Forms.Timer timerCheckStartTime;
        private MyDateTimePicker dateTimePickerAdministrationStartTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn AnimalID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Weight;
        private System.Windows.Forms.DataGridViewTextBoxColumn PumpID;
        private System.Windows.Forms.DataGridViewTextBoxColumn GroupID;
        private System.Windows.Forms.DataGridViewTextBoxColumn FulishingFlowRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn TotalDeadVolume;
        private System.Windows.Forms.DataGridViewTextBoxColumn KVOStartTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExchangeStartTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn FlushingStartTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn FixedStartTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn ListIndex;
    }
}
