namespace prineRix
{
    partial class AnimalRegistrationControl
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を、破棄しない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBoxStudyInformation = new System.Windows.Forms.GroupBox();
            this.textBoxStudyID = new System.Windows.Forms.TextBox();
            this.labelStudyID = new System.Windows.Forms.Label();
            this.textBoxStudyName = new System.Windows.Forms.TextBox();
            this.labelStudyName = new System.Windows.Forms.Label();
            this.dataGridViewAnimals = new System.Windows.Forms.DataGridView();
            this.AnimalID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Weight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PumpID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CalFactor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sex = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Age = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AnimalSpecies = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.AnimalStrain = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.AdministrationRoute = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.RawPumpID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonNext = new System.Windows.Forms.Button();
            this.labelAnimals = new System.Windows.Forms.Label();
            this.buttonPumpDetect = new System.Windows.Forms.Button();
            this.labelNumberOfAnimals = new System.Windows.Forms.Label();
            this.buttonSetNumberOfAnimals = new System.Windows.Forms.Button();
            this.labelAgeUnit = new System.Windows.Forms.Label();
            this.comboBoxAgeUnit = new System.Windows.Forms.ComboBox();
            this.buttonBack = new System.Windows.Forms.Button();
            this.buttonCopy = new System.Windows.Forms.Button();
            this.buttonPaste = new System.Windows.Forms.Button();
            this.numericUpDownNumberOfAnimals = new System.Windows.Forms.NumericUpDown();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonSetDummyPump = new System.Windows.Forms.Button();
            this.groupBoxStudyInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAnimals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNumberOfAnimals)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxStudyInformation
            // 
            this.groupBoxStudyInformation.Controls.Add(this.textBoxStudyID);
            this.groupBoxStudyInformation.Controls.Add(this.labelStudyID);
            this.groupBoxStudyInformation.Controls.Add(this.textBoxStudyName);
            this.groupBoxStudyInformation.Controls.Add(this.labelStudyName);
            this.groupBoxStudyInformation.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.groupBoxStudyInformation.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.groupBoxStudyInformation.Location = new System.Drawing.Point(3, 15);
            this.groupBoxStudyInformation.MaximumSize = new System.Drawing.Size(703, 52);
            this.groupBoxStudyInformation.Name = "groupBoxStudyInformation";
            this.groupBoxStudyInformation.Size = new System.Drawing.Size(703, 52);
            this.groupBoxStudyInformation.TabIndex = 0;
            this.groupBoxStudyInformation.TabStop = false;
            this.groupBoxStudyInformation.Text = "Study Information";
            // 
            // textBoxStudyID
            // 
            this.textBoxStudyID.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxStudyID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxStudyID.Location = new System.Drawing.Point(305, 23);
            this.textBoxStudyID.Name = "textBoxStudyID";
            this.textBoxStudyID.ReadOnly = true;
            this.textBoxStudyID.Size = new System.Drawing.Size(140, 21);
            this.textBoxStudyID.TabIndex = 3;
            this.textBoxStudyID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelStudyID
            // 
            this.labelStudyID.AutoSize = true;
            this.labelStudyID.Font = new System.Drawing.Font("Arial", 9F);
            this.labelStudyID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelStudyID.Location = new System.Drawing.Point(251, 26);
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
            // dataGridViewAnimals
            // 
            this.dataGridViewAnimals.AllowUserToAddRows = false;
            this.dataGridViewAnimals.AllowUserToDeleteRows = false;
            this.dataGridViewAnimals.AllowUserToResizeColumns = false;
            this.dataGridViewAnimals.AllowUserToResizeRows = false;
            this.dataGridViewAnimals.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridViewAnimals.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewAnimals.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewAnimals.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.AnimalID,
            this.Weight,
            this.PumpID,
            this.CalFactor,
            this.Sex,
            this.Age,
            this.AnimalSpecies,
            this.AnimalStrain,
            this.AdministrationRoute,
            this.RawPumpID});
            this.dataGridViewAnimals.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewAnimals.Location = new System.Drawing.Point(3, 142);
            this.dataGridViewAnimals.MaximumSize = new System.Drawing.Size(784, 348);
            this.dataGridViewAnimals.MultiSelect = false;
            this.dataGridViewAnimals.Name = "dataGridViewAnimals";
            this.dataGridViewAnimals.RowHeadersVisible = false;
            this.dataGridViewAnimals.RowHeadersWidth = 24;
            this.dataGridViewAnimals.RowTemplate.Height = 21;
            this.dataGridViewAnimals.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewAnimals.Size = new System.Drawing.Size(784, 334);
            this.dataGridViewAnimals.TabIndex = 11;
            // 
            // AnimalID
            // 
            this.AnimalID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.AnimalID.FillWeight = 80F;
            this.AnimalID.HeaderText = "Animal ID (*)";
            this.AnimalID.MaxInputLength = 40;
            this.AnimalID.Name = "AnimalID";
            // 
            // Weight
            // 
            this.Weight.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Weight.DefaultCellStyle = dataGridViewCellStyle1;
            this.Weight.FillWeight = 70F;
            this.Weight.HeaderText = "Weight[g] (*)";
            this.Weight.MaxInputLength = 8;
            this.Weight.Name = "Weight";
            this.Weight.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // PumpID
            // 
            this.PumpID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.PumpID.DefaultCellStyle = dataGridViewCellStyle2;
            this.PumpID.FillWeight = 65F;
            this.PumpID.HeaderText = "Pump ID";
            this.PumpID.MaxInputLength = 8;
            this.PumpID.Name = "PumpID";
            this.PumpID.ReadOnly = true;
            // 
            // CalFactor
            // 
            this.CalFactor.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.CalFactor.DefaultCellStyle = dataGridViewCellStyle3;
            this.CalFactor.FillWeight = 70F;
            this.CalFactor.HeaderText = "Cal. value";
            this.CalFactor.MaxInputLength = 8;
            this.CalFactor.Name = "CalFactor";
            this.CalFactor.ReadOnly = true;
            this.CalFactor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Sex
            // 
            this.Sex.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Sex.FillWeight = 70F;
            this.Sex.HeaderText = "Sex";
            this.Sex.Items.AddRange(new object[] {
            "Male",
            "Female",
            "Other"});
            this.Sex.MaxDropDownItems = 3;
            this.Sex.Name = "Sex";
            // 
            // Age
            // 
            this.Age.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Age.DefaultCellStyle = dataGridViewCellStyle4;
            this.Age.FillWeight = 40F;
            this.Age.HeaderText = "Age";
            this.Age.MaxInputLength = 8;
            this.Age.Name = "Age";
            this.Age.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Age.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // AnimalSpecies
            // 
            this.AnimalSpecies.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.AnimalSpecies.HeaderText = "Animal Species";
            this.AnimalSpecies.Name = "AnimalSpecies";
            // 
            // AnimalStrain
            // 
            this.AnimalStrain.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.AnimalStrain.HeaderText = "Animal Strain";
            this.AnimalStrain.Name = "AnimalStrain";
            // 
            // AdministrationRoute
            // 
            this.AdministrationRoute.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.AdministrationRoute.HeaderText = "Administration Route";
            this.AdministrationRoute.Name = "AdministrationRoute";
            // 
            // RawPumpID
            // 
            this.RawPumpID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.RawPumpID.HeaderText = "Raw Pump ID";
            this.RawPumpID.MaxInputLength = 8;
            this.RawPumpID.Name = "RawPumpID";
            this.RawPumpID.ReadOnly = true;
            this.RawPumpID.Visible = false;
            // 
            // buttonNext
            // 
            this.buttonNext.Font = new System.Drawing.Font("Arial", 9F);
            this.buttonNext.Location = new System.Drawing.Point(681, 494);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(75, 23);
            this.buttonNext.TabIndex = 13;
            this.buttonNext.Text = "Next >>";
            this.buttonNext.UseVisualStyleBackColor = true;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // labelAnimals
            // 
            this.labelAnimals.AutoSize = true;
            this.labelAnimals.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.labelAnimals.Location = new System.Drawing.Point(9, 82);
            this.labelAnimals.Name = "labelAnimals";
            this.labelAnimals.Size = new System.Drawing.Size(53, 15);
            this.labelAnimals.TabIndex = 1;
            this.labelAnimals.Text = "Animals";
            // 
            // buttonPumpDetect
            // 
            this.buttonPumpDetect.Font = new System.Drawing.Font("Arial", 9F);
            this.buttonPumpDetect.Location = new System.Drawing.Point(213, 113);
            this.buttonPumpDetect.MaximumSize = new System.Drawing.Size(82, 23);
            this.buttonPumpDetect.Name = "buttonPumpDetect";
            this.buttonPumpDetect.Size = new System.Drawing.Size(82, 23);
            this.buttonPumpDetect.TabIndex = 10;
            this.buttonPumpDetect.Text = "Detect Pump";
            this.buttonPumpDetect.UseVisualStyleBackColor = true;
            this.buttonPumpDetect.Click += new System.EventHandler(this.buttonPumpDetect_Click);
            // 
            // labelNumberOfAnimals
            // 
            this.labelNumberOfAnimals.AutoSize = true;
            this.labelNumberOfAnimals.Font = new System.Drawing.Font("Arial", 9F);
            this.labelNumberOfAnimals.Location = new System.Drawing.Point(99, 82);
            this.labelNumberOfAnimals.Name = "labelNumberOfAnimals";
            this.labelNumberOfAnimals.Size = new System.Drawing.Size(112, 15);
            this.labelNumberOfAnimals.TabIndex = 2;
            this.labelNumberOfAnimals.Text = "Number of Animals";
            this.labelNumberOfAnimals.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // buttonSetNumberOfAnimals
            // 
            this.buttonSetNumberOfAnimals.Font = new System.Drawing.Font("Arial", 9F);
            this.buttonSetNumberOfAnimals.Location = new System.Drawing.Point(290, 76);
            this.buttonSetNumberOfAnimals.MaximumSize = new System.Drawing.Size(48, 23);
            this.buttonSetNumberOfAnimals.Name = "buttonSetNumberOfAnimals";
            this.buttonSetNumberOfAnimals.Size = new System.Drawing.Size(48, 23);
            this.buttonSetNumberOfAnimals.TabIndex = 4;
            this.buttonSetNumberOfAnimals.Text = "Set";
            this.buttonSetNumberOfAnimals.UseVisualStyleBackColor = true;
            this.buttonSetNumberOfAnimals.Click += new System.EventHandler(this.buttonSetNumberOfAnimals_Click);
            // 
            // labelAgeUnit
            // 
            this.labelAgeUnit.AutoSize = true;
            this.labelAgeUnit.Font = new System.Drawing.Font("Arial", 9F);
            this.labelAgeUnit.Location = new System.Drawing.Point(386, 81);
            this.labelAgeUnit.Name = "labelAgeUnit";
            this.labelAgeUnit.Size = new System.Drawing.Size(53, 15);
            this.labelAgeUnit.TabIndex = 5;
            this.labelAgeUnit.Text = "Age Unit";
            this.labelAgeUnit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxAgeUnit
            // 
            this.comboBoxAgeUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAgeUnit.Font = new System.Drawing.Font("Arial", 9F);
            this.comboBoxAgeUnit.FormattingEnabled = true;
            this.comboBoxAgeUnit.Items.AddRange(new object[] {
            "day(s)",
            "week(s)",
            "month(s)"});
            this.comboBoxAgeUnit.Location = new System.Drawing.Point(442, 77);
            this.comboBoxAgeUnit.MaximumSize = new System.Drawing.Size(96, 0);
            this.comboBoxAgeUnit.Name = "comboBoxAgeUnit";
            this.comboBoxAgeUnit.Size = new System.Drawing.Size(96, 23);
            this.comboBoxAgeUnit.TabIndex = 6;
            // 
            // buttonBack
            // 
            this.buttonBack.Font = new System.Drawing.Font("Arial", 9F);
            this.buttonBack.Location = new System.Drawing.Point(30, 494);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new System.Drawing.Size(75, 23);
            this.buttonBack.TabIndex = 12;
            this.buttonBack.Text = "<< Back";
            this.buttonBack.UseVisualStyleBackColor = true;
            this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
            // 
            // buttonCopy
            // 
            this.buttonCopy.Font = new System.Drawing.Font("Arial", 9F);
            this.buttonCopy.Location = new System.Drawing.Point(3, 113);
            this.buttonCopy.MaximumSize = new System.Drawing.Size(60, 23);
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Size = new System.Drawing.Size(60, 23);
            this.buttonCopy.TabIndex = 7;
            this.buttonCopy.Text = "Copy";
            this.buttonCopy.UseVisualStyleBackColor = true;
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // buttonPaste
            // 
            this.buttonPaste.Font = new System.Drawing.Font("Arial", 9F);
            this.buttonPaste.Location = new System.Drawing.Point(69, 113);
            this.buttonPaste.MaximumSize = new System.Drawing.Size(60, 23);
            this.buttonPaste.Name = "buttonPaste";
            this.buttonPaste.Size = new System.Drawing.Size(60, 23);
            this.buttonPaste.TabIndex = 8;
            this.buttonPaste.Text = "Paste";
            this.buttonPaste.UseVisualStyleBackColor = true;
            this.buttonPaste.Click += new System.EventHandler(this.buttonPaste_Click);
            // 
            // numericUpDownNumberOfAnimals
            // 
            this.numericUpDownNumberOfAnimals.Font = new System.Drawing.Font("Arial", 9F);
            this.numericUpDownNumberOfAnimals.Location = new System.Drawing.Point(213, 78);
            this.numericUpDownNumberOfAnimals.MaximumSize = new System.Drawing.Size(71, 0);
            this.numericUpDownNumberOfAnimals.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownNumberOfAnimals.Name = "numericUpDownNumberOfAnimals";
            this.numericUpDownNumberOfAnimals.Size = new System.Drawing.Size(71, 21);
            this.numericUpDownNumberOfAnimals.TabIndex = 3;
            this.numericUpDownNumberOfAnimals.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownNumberOfAnimals.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // buttonDelete
            // 
            this.buttonDelete.Font = new System.Drawing.Font("Arial", 9F);
            this.buttonDelete.Location = new System.Drawing.Point(135, 113);
            this.buttonDelete.MaximumSize = new System.Drawing.Size(60, 23);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(60, 23);
            this.buttonDelete.TabIndex = 9;
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonSetDummyPump
            // 
            this.buttonSetDummyPump.Font = new System.Drawing.Font("Arial", 9F);
            this.buttonSetDummyPump.Location = new System.Drawing.Point(667, 113);
            this.buttonSetDummyPump.MaximumSize = new System.Drawing.Size(150, 23);
            this.buttonSetDummyPump.Name = "buttonSetDummyPump";
            this.buttonSetDummyPump.Size = new System.Drawing.Size(120, 23);
            this.buttonSetDummyPump.TabIndex = 14;
            this.buttonSetDummyPump.Text = "Set Dummy Pump";
            this.buttonSetDummyPump.UseVisualStyleBackColor = true;
            this.buttonSetDummyPump.Visible = false;
            this.buttonSetDummyPump.Click += new System.EventHandler(this.buttonSetDummyPump_Click);
            // 
            // AnimalRegistrationControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.buttonSetDummyPump);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.numericUpDownNumberOfAnimals);
            this.Controls.Add(this.buttonPaste);
            this.Controls.Add(this.buttonCopy);
            this.Controls.Add(this.buttonBack);
            this.Controls.Add(this.comboBoxAgeUnit);
            this.Controls.Add(this.labelAgeUnit);
            this.Controls.Add(this.buttonSetNumberOfAnimals);
            this.Controls.Add(this.labelNumberOfAnimals);
            this.Controls.Add(this.buttonPumpDetect);
            this.Controls.Add(this.labelAnimals);
            this.Controls.Add(this.buttonNext);
            this.Controls.Add(this.dataGridViewAnimals);
            this.Controls.Add(this.groupBoxStudyInformation);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.Name = "AnimalRegistrationControl";
            this.Size = new System.Drawing.Size(790, 520);
            this.groupBoxStudyInformation.ResumeLayout(false);
            this.groupBoxStudyInformation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAnimals)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNumberOfAnimals)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        //グループボックス　StudyInformation
        private System.Windows.Forms.GroupBox groupBoxStudyInformation;            // グループボックスStudyInformation
        private System.Windows.Forms.TextBox textBoxStudyID;                       // テキストボックス　StudyID
        private System.Windows.Forms.Label labelStudyID;                           //ラベル　StudyID
        private System.Windows.Forms.TextBox textBoxStudyName;                     //テキストボックス　StudyName
        private System.Windows.Forms.Label labelStudyName;                         //ラベル　StudyName
        //表
        private System.Windows.Forms.DataGridView dataGridViewAnimals;             //表
        private System.Windows.Forms.DataGridViewTextBoxColumn AnimalID;           //列　Animal ID
        private System.Windows.Forms.DataGridViewTextBoxColumn Weight;             //列　Weight
        private System.Windows.Forms.DataGridViewTextBoxColumn PumpID;             //列　Pump ID
        private System.Windows.Forms.DataGridViewTextBoxColumn CalFactor;          //列　Cal.Factor
        private System.Windows.Forms.DataGridViewComboBoxColumn Sex;               //列　Sex
        private System.Windows.Forms.DataGridViewTextBoxColumn Age;                //列　Age
        private System.Windows.Forms.DataGridViewComboBoxColumn AnimalSpecies;     //列　animal species
        private System.Windows.Forms.DataGridViewComboBoxColumn AnimalStrain;      //列　animal strain
        private System.Windows.Forms.DataGridViewComboBoxColumn AdministrationRoute;      //列　administration route
        private System.Windows.Forms.DataGridViewTextBoxColumn RawPumpID;          // 列 見えないポンプID
        //各ボタン
        public System.Windows.Forms.Button buttonNext;                             // ボタンNext
        //その他
        private System.Windows.Forms.Label labelAnimals;                           // ラベルAnimals
        private System.Windows.Forms.Button buttonPumpDetect;                      // ボタンPumpDetect
        private System.Windows.Forms.Label labelNumberOfAnimals;                   //   ラベル　Number of Animals
        private System.Windows.Forms.Button buttonSetNumberOfAnimals;              // ボタン　Set
        private System.Windows.Forms.Label labelAgeUnit;                           //ラベル　Age Unit
        private System.Windows.Forms.ComboBox comboBoxAgeUnit;                     //コンボボックス
        public System.Windows.Forms.Button buttonBack;                             // ボタンBack
        private System.Windows.Forms.Button buttonCopy;                            // ボタン　Copy
        private System.Windows.Forms.Button buttonPaste;                           // ボタン　Paste
        private System.Windows.Forms.NumericUpDown numericUpDownNumberOfAnimals;   // 数値UpDown Number of Animals
        private System.Windows.Forms.Button buttonDelete;                          // ボタンDelete
        private System.Windows.Forms.Button buttonSetDummyPump;
    }
}
