namespace prineRix
{
    partial class CustomizeForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を  
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxPullDownMenu = new System.Windows.Forms.GroupBox();
            this.buttonAdministrationRouteDelete = new System.Windows.Forms.Button();
            this.buttonAnimalStrainDelete = new System.Windows.Forms.Button();
            this.buttonAnimalSpeciesDelete = new System.Windows.Forms.Button();
            this.buttonAdministrationRouteAdd = new System.Windows.Forms.Button();
            this.textBoxAdministrationRoute = new System.Windows.Forms.TextBox();
            this.buttonAnimalStrainAdd = new System.Windows.Forms.Button();
            this.textBoxAnimalStrain = new System.Windows.Forms.TextBox();
            this.buttonAnimalSpeciesAdd = new System.Windows.Forms.Button();
            this.textBoxAnimalSpecies = new System.Windows.Forms.TextBox();
            this.listBoxAdministrationRoute = new System.Windows.Forms.ListBox();
            this.listBoxAnimalStrain = new System.Windows.Forms.ListBox();
            this.listBoxAnimalSpecies = new System.Windows.Forms.ListBox();
            this.labelAdministrationRoute = new System.Windows.Forms.Label();
            this.labelAnimalStrain = new System.Windows.Forms.Label();
            this.labelAnimalSpecies = new System.Windows.Forms.Label();
            this.groupBoxKVOSetting = new System.Windows.Forms.GroupBox();
            this.numericUpDownKVODuration = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownKVOFlowRate = new System.Windows.Forms.NumericUpDown();
            this.labelKVODurationUnit = new System.Windows.Forms.Label();
            this.labelDuration = new System.Windows.Forms.Label();
            this.labelKVOFlowrateUnit = new System.Windows.Forms.Label();
            this.labelKVOFlowrate = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxPullDownMenu.SuspendLayout();
            this.groupBoxKVOSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownKVODuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownKVOFlowRate)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxPullDownMenu
            // 
            this.groupBoxPullDownMenu.Controls.Add(this.buttonAdministrationRouteDelete);
            this.groupBoxPullDownMenu.Controls.Add(this.buttonAnimalStrainDelete);
            this.groupBoxPullDownMenu.Controls.Add(this.buttonAnimalSpeciesDelete);
            this.groupBoxPullDownMenu.Controls.Add(this.buttonAdministrationRouteAdd);
            this.groupBoxPullDownMenu.Controls.Add(this.textBoxAdministrationRoute);
            this.groupBoxPullDownMenu.Controls.Add(this.buttonAnimalStrainAdd);
            this.groupBoxPullDownMenu.Controls.Add(this.textBoxAnimalStrain);
            this.groupBoxPullDownMenu.Controls.Add(this.buttonAnimalSpeciesAdd);
            this.groupBoxPullDownMenu.Controls.Add(this.textBoxAnimalSpecies);
            this.groupBoxPullDownMenu.Controls.Add(this.listBoxAdministrationRoute);
            this.groupBoxPullDownMenu.Controls.Add(this.listBoxAnimalStrain);
            this.groupBoxPullDownMenu.Controls.Add(this.listBoxAnimalSpecies);
            this.groupBoxPullDownMenu.Controls.Add(this.labelAdministrationRoute);
            this.groupBoxPullDownMenu.Controls.Add(this.labelAnimalStrain);
            this.groupBoxPullDownMenu.Controls.Add(this.labelAnimalSpecies);
            this.groupBoxPullDownMenu.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.groupBoxPullDownMenu.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.groupBoxPullDownMenu.Location = new System.Drawing.Point(12, 8);
            this.groupBoxPullDownMenu.Name = "groupBoxPullDownMenu";
            this.groupBoxPullDownMenu.Size = new System.Drawing.Size(448, 301);
            this.groupBoxPullDownMenu.TabIndex = 0;
            this.groupBoxPullDownMenu.TabStop = false;
            this.groupBoxPullDownMenu.Text = "Study Information Lists";
            // 
            // buttonAdministrationRouteDelete
            // 
            this.buttonAdministrationRouteDelete.Font = new System.Drawing.Font("Arial", 9F);
            this.buttonAdministrationRouteDelete.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonAdministrationRouteDelete.Location = new System.Drawing.Point(171, 266);
            this.buttonAdministrationRouteDelete.Name = "buttonAdministrationRouteDelete";
            this.buttonAdministrationRouteDelete.Size = new System.Drawing.Size(36, 23);
            this.buttonAdministrationRouteDelete.TabIndex = 14;
            this.buttonAdministrationRouteDelete.Text = "Del";
            this.buttonAdministrationRouteDelete.UseVisualStyleBackColor = true;
            this.buttonAdministrationRouteDelete.Click += new System.EventHandler(this.buttonAdministrationRouteDelete_Click);
            // 
            // buttonAnimalStrainDelete
            // 
            this.buttonAnimalStrainDelete.Font = new System.Drawing.Font("Arial", 9F);
            this.buttonAnimalStrainDelete.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonAnimalStrainDelete.Location = new System.Drawing.Point(386, 124);
            this.buttonAnimalStrainDelete.Name = "buttonAnimalStrainDelete";
            this.buttonAnimalStrainDelete.Size = new System.Drawing.Size(36, 23);
            this.buttonAnimalStrainDelete.TabIndex = 9;
            this.buttonAnimalStrainDelete.Text = "Del";
            this.buttonAnimalStrainDelete.UseVisualStyleBackColor = true;
            this.buttonAnimalStrainDelete.Click += new System.EventHandler(this.buttonAnimalStrainDelete_Click);
            // 
            // buttonAnimalSpeciesDelete
            // 
            this.buttonAnimalSpeciesDelete.Font = new System.Drawing.Font("Arial", 9F);
            this.buttonAnimalSpeciesDelete.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonAnimalSpeciesDelete.Location = new System.Drawing.Point(171, 124);
            this.buttonAnimalSpeciesDelete.Name = "buttonAnimalSpeciesDelete";
            this.buttonAnimalSpeciesDelete.Size = new System.Drawing.Size(36, 23);
            this.buttonAnimalSpeciesDelete.TabIndex = 6;
            this.buttonAnimalSpeciesDelete.Text = "Del";
            this.buttonAnimalSpeciesDelete.UseVisualStyleBackColor = true;
            this.buttonAnimalSpeciesDelete.Click += new System.EventHandler(this.buttonAnimalSpeciesDelete_Click);
            // 
            // buttonAdministrationRouteAdd
            // 
            this.buttonAdministrationRouteAdd.Font = new System.Drawing.Font("Arial", 9F);
            this.buttonAdministrationRouteAdd.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonAdministrationRouteAdd.Location = new System.Drawing.Point(133, 266);
            this.buttonAdministrationRouteAdd.Name = "buttonAdministrationRouteAdd";
            this.buttonAdministrationRouteAdd.Size = new System.Drawing.Size(36, 23);
            this.buttonAdministrationRouteAdd.TabIndex = 13;
            this.buttonAdministrationRouteAdd.Text = "Add";
            this.buttonAdministrationRouteAdd.UseVisualStyleBackColor = true;
            this.buttonAdministrationRouteAdd.Click += new System.EventHandler(this.buttonAdministrationRouteAdd_Click);
            // 
            // textBoxAdministrationRoute
            // 
            this.textBoxAdministrationRoute.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxAdministrationRoute.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxAdministrationRoute.Location = new System.Drawing.Point(27, 268);
            this.textBoxAdministrationRoute.MaxLength = 50;
            this.textBoxAdministrationRoute.Name = "textBoxAdministrationRoute";
            this.textBoxAdministrationRoute.Size = new System.Drawing.Size(100, 21);
            this.textBoxAdministrationRoute.TabIndex = 12;
            this.textBoxAdministrationRoute.TextChanged += new System.EventHandler(this.textBoxAdministrationRoute_TextChanged);
            this.textBoxAdministrationRoute.Leave += new System.EventHandler(this.textBoxAdministrationRoute_Leave);
            // 
            // buttonAnimalStrainAdd
            // 
            this.buttonAnimalStrainAdd.Font = new System.Drawing.Font("Arial", 9F);
            this.buttonAnimalStrainAdd.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonAnimalStrainAdd.Location = new System.Drawing.Point(347, 124);
            this.buttonAnimalStrainAdd.Name = "buttonAnimalStrainAdd";
            this.buttonAnimalStrainAdd.Size = new System.Drawing.Size(36, 23);
            this.buttonAnimalStrainAdd.TabIndex = 8;
            this.buttonAnimalStrainAdd.Text = "Add";
            this.buttonAnimalStrainAdd.UseVisualStyleBackColor = true;
            this.buttonAnimalStrainAdd.Click += new System.EventHandler(this.buttonAnimalStrainAdd_Click);
            // 
            // textBoxAnimalStrain
            // 
            this.textBoxAnimalStrain.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxAnimalStrain.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxAnimalStrain.Location = new System.Drawing.Point(241, 126);
            this.textBoxAnimalStrain.MaxLength = 50;
            this.textBoxAnimalStrain.Name = "textBoxAnimalStrain";
            this.textBoxAnimalStrain.Size = new System.Drawing.Size(100, 21);
            this.textBoxAnimalStrain.TabIndex = 7;
            this.textBoxAnimalStrain.TextChanged += new System.EventHandler(this.textBoxAnimalStrain_TextChanged);
            this.textBoxAnimalStrain.Leave += new System.EventHandler(this.textBoxAnimalStrain_Leave);
            // 
            // buttonAnimalSpeciesAdd
            // 
            this.buttonAnimalSpeciesAdd.Font = new System.Drawing.Font("Arial", 9F);
            this.buttonAnimalSpeciesAdd.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonAnimalSpeciesAdd.Location = new System.Drawing.Point(132, 124);
            this.buttonAnimalSpeciesAdd.Name = "buttonAnimalSpeciesAdd";
            this.buttonAnimalSpeciesAdd.Size = new System.Drawing.Size(36, 23);
            this.buttonAnimalSpeciesAdd.TabIndex = 5;
            this.buttonAnimalSpeciesAdd.Text = "Add";
            this.buttonAnimalSpeciesAdd.UseVisualStyleBackColor = true;
            this.buttonAnimalSpeciesAdd.Click += new System.EventHandler(this.buttonAnimalSpeciesAdd_Click);
            // 
            // textBoxAnimalSpecies
            // 
            this.textBoxAnimalSpecies.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxAnimalSpecies.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxAnimalSpecies.Location = new System.Drawing.Point(26, 126);
            this.textBoxAnimalSpecies.MaxLength = 50;
            this.textBoxAnimalSpecies.Name = "textBoxAnimalSpecies";
            this.textBoxAnimalSpecies.Size = new System.Drawing.Size(100, 21);
            this.textBoxAnimalSpecies.TabIndex = 4;
            this.textBoxAnimalSpecies.TextChanged += new System.EventHandler(this.textBoxAnimalSpecies_TextChanged);
            this.textBoxAnimalSpecies.Leave += new System.EventHandler(this.textBoxAnimalSpecies_Leave);
            // 
            // listBoxAdministrationRoute
            // 
            this.listBoxAdministrationRoute.Font = new System.Drawing.Font("Arial", 9F);
            this.listBoxAdministrationRoute.ForeColor = System.Drawing.SystemColors.ControlText;
            this.listBoxAdministrationRoute.FormattingEnabled = true;
            this.listBoxAdministrationRoute.ItemHeight = 15;
            this.listBoxAdministrationRoute.Location = new System.Drawing.Point(27, 174);
            this.listBoxAdministrationRoute.Name = "listBoxAdministrationRoute";
            this.listBoxAdministrationRoute.Size = new System.Drawing.Size(181, 79);
            this.listBoxAdministrationRoute.TabIndex = 11;
            this.listBoxAdministrationRoute.SelectedIndexChanged += new System.EventHandler(this.listBoxAdministrationRoute_SelectedIndexChanged);
            // 
            // listBoxAnimalStrain
            // 
            this.listBoxAnimalStrain.Font = new System.Drawing.Font("Arial", 9F);
            this.listBoxAnimalStrain.ForeColor = System.Drawing.SystemColors.ControlText;
            this.listBoxAnimalStrain.FormattingEnabled = true;
            this.listBoxAnimalStrain.ItemHeight = 15;
            this.listBoxAnimalStrain.Location = new System.Drawing.Point(241, 32);
            this.listBoxAnimalStrain.Name = "listBoxAnimalStrain";
            this.listBoxAnimalStrain.Size = new System.Drawing.Size(181, 79);
            this.listBoxAnimalStrain.TabIndex = 3;
            this.listBoxAnimalStrain.SelectedIndexChanged += new System.EventHandler(this.listBoxAnimalStrain_SelectedIndexChanged);
            // 
            // listBoxAnimalSpecies
            // 
            this.listBoxAnimalSpecies.Font = new System.Drawing.Font("Arial", 9F);
            this.listBoxAnimalSpecies.ForeColor = System.Drawing.SystemColors.ControlText;
            this.listBoxAnimalSpecies.FormattingEnabled = true;
            this.listBoxAnimalSpecies.ItemHeight = 15;
            this.listBoxAnimalSpecies.Location = new System.Drawing.Point(26, 32);
            this.listBoxAnimalSpecies.Name = "listBoxAnimalSpecies";
            this.listBoxAnimalSpecies.Size = new System.Drawing.Size(181, 79);
            this.listBoxAnimalSpecies.TabIndex = 1;
            this.listBoxAnimalSpecies.SelectedIndexChanged += new System.EventHandler(this.listBoxAnimalSpecies_SelectedIndexChanged);
            // 
            // labelAdministrationRoute
            // 
            this.labelAdministrationRoute.AutoSize = true;
            this.labelAdministrationRoute.Font = new System.Drawing.Font("Arial", 9F);
            this.labelAdministrationRoute.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelAdministrationRoute.Location = new System.Drawing.Point(30, 159);
            this.labelAdministrationRoute.Name = "labelAdministrationRoute";
            this.labelAdministrationRoute.Size = new System.Drawing.Size(122, 15);
            this.labelAdministrationRoute.TabIndex = 10;
            this.labelAdministrationRoute.Text = "Administration Route";
            this.labelAdministrationRoute.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAnimalStrain
            // 
            this.labelAnimalStrain.AutoSize = true;
            this.labelAnimalStrain.Font = new System.Drawing.Font("Arial", 9F);
            this.labelAnimalStrain.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelAnimalStrain.Location = new System.Drawing.Point(239, 15);
            this.labelAnimalStrain.Name = "labelAnimalStrain";
            this.labelAnimalStrain.Size = new System.Drawing.Size(80, 15);
            this.labelAnimalStrain.TabIndex = 2;
            this.labelAnimalStrain.Text = "Animal Strain";
            this.labelAnimalStrain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAnimalSpecies
            // 
            this.labelAnimalSpecies.AutoSize = true;
            this.labelAnimalSpecies.Font = new System.Drawing.Font("Arial", 9F);
            this.labelAnimalSpecies.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelAnimalSpecies.Location = new System.Drawing.Point(24, 17);
            this.labelAnimalSpecies.Name = "labelAnimalSpecies";
            this.labelAnimalSpecies.Size = new System.Drawing.Size(93, 15);
            this.labelAnimalSpecies.TabIndex = 0;
            this.labelAnimalSpecies.Text = "Animal Species";
            this.labelAnimalSpecies.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBoxKVOSetting
            // 
            this.groupBoxKVOSetting.Controls.Add(this.numericUpDownKVODuration);
            this.groupBoxKVOSetting.Controls.Add(this.numericUpDownKVOFlowRate);
            this.groupBoxKVOSetting.Controls.Add(this.labelKVODurationUnit);
            this.groupBoxKVOSetting.Controls.Add(this.labelDuration);
            this.groupBoxKVOSetting.Controls.Add(this.labelKVOFlowrateUnit);
            this.groupBoxKVOSetting.Controls.Add(this.labelKVOFlowrate);
            this.groupBoxKVOSetting.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.groupBoxKVOSetting.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.groupBoxKVOSetting.Location = new System.Drawing.Point(492, 270);
            this.groupBoxKVOSetting.Name = "groupBoxKVOSetting";
            this.groupBoxKVOSetting.Size = new System.Drawing.Size(447, 39);
            this.groupBoxKVOSetting.TabIndex = 1;
            this.groupBoxKVOSetting.TabStop = false;
            this.groupBoxKVOSetting.Text = "KVO";
            this.groupBoxKVOSetting.Visible = false;
            // 
            // numericUpDownKVODuration
            // 
            this.numericUpDownKVODuration.DecimalPlaces = 1;
            this.numericUpDownKVODuration.Font = new System.Drawing.Font("Arial", 9F);
            this.numericUpDownKVODuration.ForeColor = System.Drawing.SystemColors.ControlText;
            this.numericUpDownKVODuration.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownKVODuration.Location = new System.Drawing.Point(326, 13);
            this.numericUpDownKVODuration.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.numericUpDownKVODuration.Name = "numericUpDownKVODuration";
            this.numericUpDownKVODuration.ReadOnly = true;
            this.numericUpDownKVODuration.Size = new System.Drawing.Size(64, 21);
            this.numericUpDownKVODuration.TabIndex = 4;
            this.numericUpDownKVODuration.Value = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            // 
            // numericUpDownKVOFlowRate
            // 
            this.numericUpDownKVOFlowRate.DecimalPlaces = 1;
            this.numericUpDownKVOFlowRate.Font = new System.Drawing.Font("Arial", 9F);
            this.numericUpDownKVOFlowRate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.numericUpDownKVOFlowRate.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownKVOFlowRate.Location = new System.Drawing.Point(103, 13);
            this.numericUpDownKVOFlowRate.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            65536});
            this.numericUpDownKVOFlowRate.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownKVOFlowRate.Name = "numericUpDownKVOFlowRate";
            this.numericUpDownKVOFlowRate.ReadOnly = true;
            this.numericUpDownKVOFlowRate.Size = new System.Drawing.Size(64, 21);
            this.numericUpDownKVOFlowRate.TabIndex = 1;
            this.numericUpDownKVOFlowRate.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            // 
            // labelKVODurationUnit
            // 
            this.labelKVODurationUnit.AutoSize = true;
            this.labelKVODurationUnit.Font = new System.Drawing.Font("Arial", 9F);
            this.labelKVODurationUnit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelKVODurationUnit.Location = new System.Drawing.Point(396, 15);
            this.labelKVODurationUnit.Name = "labelKVODurationUnit";
            this.labelKVODurationUnit.Size = new System.Drawing.Size(39, 15);
            this.labelKVODurationUnit.TabIndex = 5;
            this.labelKVODurationUnit.Text = "[hr(s)]";
            this.labelKVODurationUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelDuration
            // 
            this.labelDuration.AutoSize = true;
            this.labelDuration.Font = new System.Drawing.Font("Arial", 9F);
            this.labelDuration.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelDuration.Location = new System.Drawing.Point(245, 15);
            this.labelDuration.Name = "labelDuration";
            this.labelDuration.Size = new System.Drawing.Size(63, 15);
            this.labelDuration.TabIndex = 3;
            this.labelDuration.Text = "Duration : ";
            this.labelDuration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelKVOFlowrateUnit
            // 
            this.labelKVOFlowrateUnit.AutoSize = true;
            this.labelKVOFlowrateUnit.Font = new System.Drawing.Font("Arial", 9F);
            this.labelKVOFlowrateUnit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelKVOFlowrateUnit.Location = new System.Drawing.Point(173, 15);
            this.labelKVOFlowrateUnit.Name = "labelKVOFlowrateUnit";
            this.labelKVOFlowrateUnit.Size = new System.Drawing.Size(37, 15);
            this.labelKVOFlowrateUnit.TabIndex = 2;
            this.labelKVOFlowrateUnit.Text = "[ul/hr]";
            this.labelKVOFlowrateUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelKVOFlowrate
            // 
            this.labelKVOFlowrate.AutoSize = true;
            this.labelKVOFlowrate.Font = new System.Drawing.Font("Arial", 9F);
            this.labelKVOFlowrate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelKVOFlowrate.Location = new System.Drawing.Point(6, 15);
            this.labelKVOFlowrate.Name = "labelKVOFlowrate";
            this.labelKVOFlowrate.Size = new System.Drawing.Size(66, 15);
            this.labelKVOFlowrate.TabIndex = 0;
            this.labelKVOFlowrate.Text = "Flow rate : ";
            this.labelKVOFlowrate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonOK
            // 
            this.buttonOK.Font = new System.Drawing.Font("Arial", 9F);
            this.buttonOK.Location = new System.Drawing.Point(12, 322);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Font = new System.Drawing.Font("Arial", 9F);
            this.buttonCancel.Location = new System.Drawing.Point(384, 322);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // CustomizeForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(473, 353);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBoxKVOSetting);
            this.Controls.Add(this.groupBoxPullDownMenu);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomizeForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Customize";
            this.groupBoxPullDownMenu.ResumeLayout(false);
            this.groupBoxPullDownMenu.PerformLayout();
            this.groupBoxKVOSetting.ResumeLayout(false);
            this.groupBoxKVOSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownKVODuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownKVOFlowRate)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxPullDownMenu;
        private System.Windows.Forms.GroupBox groupBoxKVOSetting;
        private System.Windows.Forms.Label labelKVOFlowrate;
        private System.Windows.Forms.Label labelKVOFlowrateUnit;
        private System.Windows.Forms.Label labelDuration;
        private System.Windows.Forms.Label labelKVODurationUnit;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelAdministrationRoute;
        private System.Windows.Forms.Label labelAnimalStrain;
        private System.Windows.Forms.Label labelAnimalSpecies;
        private System.Windows.Forms.ListBox listBoxAdministrationRoute;
        private System.Windows.Forms.ListBox listBoxAnimalStrain;
        private System.Windows.Forms.ListBox listBoxAnimalSpecies;
        private System.Windows.Forms.Button buttonAdministrationRouteAdd;
        private System.Windows.Forms.TextBox textBoxAdministrationRoute;
        private System.Windows.Forms.Button buttonAnimalStrainAdd;
        private System.Windows.Forms.TextBox textBoxAnimalStrain;
        private System.Windows.Forms.Button buttonAnimalSpeciesAdd;
        private System.Windows.Forms.TextBox textBoxAnimalSpecies;
        private System.Windows.Forms.Button buttonAnimalSpeciesDelete;
        private System.Windows.Forms.Button buttonAnimalStrainDelete;
        private System.Windows.Forms.Button buttonAdministrationRouteDelete;
        private System.Windows.Forms.NumericUpDown numericUpDownKVOFlowRate;
        private System.Windows.Forms.NumericUpDown numericUpDownKVODuration;
        private string MsgBoxNoMoreRegistration_Caption = "Warning";
        private string MsgBoxNoMoreRegistration_Message = "No more registration allowed";
    }
}
