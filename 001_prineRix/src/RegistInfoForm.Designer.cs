using PumpDBManager;

namespace prineRix
{
	partial class RegistInfoForm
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle indexCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			this.dataGridViewUserInfos = new System.Windows.Forms.DataGridView();
			this.buttonOK = new System.Windows.Forms.Button();
			this.labelInstitution = new System.Windows.Forms.Label();
			this.labelDepartment = new System.Windows.Forms.Label();
			this.textBoxDepartment = new System.Windows.Forms.TextBox();
			this.textBoxInstitution = new System.Windows.Forms.TextBox();
			this.Index = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.AccountType = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.UserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewUserInfos)).BeginInit();
			this.SuspendLayout();
			// 
			// dataGridViewUserInfos
			// 
			this.dataGridViewUserInfos.AllowUserToAddRows = false;
			this.dataGridViewUserInfos.AllowUserToDeleteRows = false;
			this.dataGridViewUserInfos.AllowUserToResizeColumns = true;
			this.dataGridViewUserInfos.AllowUserToResizeRows = false;
			this.dataGridViewUserInfos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
			this.dataGridViewUserInfos.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dataGridViewUserInfos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewUserInfos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.Index,
			this.AccountType,
			this.UserName});
			this.dataGridViewUserInfos.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.dataGridViewUserInfos.Location = new System.Drawing.Point(28, 74);
			this.dataGridViewUserInfos.MultiSelect = false;
			this.dataGridViewUserInfos.Name = "dataGridViewUserInfos";
			this.dataGridViewUserInfos.ReadOnly = true;
			this.dataGridViewUserInfos.RowHeadersVisible = false;
			this.dataGridViewUserInfos.RowTemplate.Height = 21;
			this.dataGridViewUserInfos.Size = new System.Drawing.Size(415, 254);
			this.dataGridViewUserInfos.TabIndex = 4;
			// 
			// buttonOK
			// 
			this.buttonOK.Font = new System.Drawing.Font("Arial", 9F);
			this.buttonOK.Location = new System.Drawing.Point(368, 339);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 5;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// labelInstitution
			// 
			this.labelInstitution.AutoSize = true;
			this.labelInstitution.Font = new System.Drawing.Font("Arial", 9F);
			this.labelInstitution.Location = new System.Drawing.Point(26, 15);
			this.labelInstitution.Name = "labelInstitution";
			this.labelInstitution.Size = new System.Drawing.Size(60, 15);
			this.labelInstitution.TabIndex = 0;
			this.labelInstitution.Text = "Institution";
			this.labelInstitution.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelDepartment
			// 
			this.labelDepartment.AutoSize = true;
			this.labelDepartment.Font = new System.Drawing.Font("Arial", 9F);
			this.labelDepartment.Location = new System.Drawing.Point(26, 46);
			this.labelDepartment.Name = "labelDepartment";
			this.labelDepartment.Size = new System.Drawing.Size(72, 15);
			this.labelDepartment.TabIndex = 2;
			this.labelDepartment.Text = "Department";
			this.labelDepartment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxDepartment
			// 
			this.textBoxDepartment.Font = new System.Drawing.Font("Arial", 9F);
			this.textBoxDepartment.Location = new System.Drawing.Point(109, 43);
			this.textBoxDepartment.Name = "textBoxDepartment";
			this.textBoxDepartment.ReadOnly = true;
			this.textBoxDepartment.Size = new System.Drawing.Size(334, 21);
			this.textBoxDepartment.TabIndex = 3;
			// 
			// textBoxInstitution
			// 
			this.textBoxInstitution.Font = new System.Drawing.Font("Arial", 9F);
			this.textBoxInstitution.Location = new System.Drawing.Point(109, 12);
			this.textBoxInstitution.Name = "textBoxInstitution";
			this.textBoxInstitution.ReadOnly = true;
			this.textBoxInstitution.Size = new System.Drawing.Size(334, 21);
			this.textBoxInstitution.TabIndex = 1;
			// 
			// Index
			// 
			indexCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.Index.DefaultCellStyle = indexCellStyle;
			this.Index.Frozen = true;
			this.Index.HeaderText = "";
			this.Index.MaxInputLength = 2;
			this.Index.Name = "Index";
			this.Index.ReadOnly = true;
			this.Index.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Index.Width = 5;
			// 
			// AccountType
			// 
			this.AccountType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.AccountType.FillWeight = 100.2364F;
			this.AccountType.HeaderText = "Account Type";
			this.AccountType.Name = "AccountType";
			this.AccountType.ReadOnly = true;
			this.AccountType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// UserName
			// 
			this.UserName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.UserName.FillWeight = 99.7636F;
			this.UserName.HeaderText = "User Name";
			this.UserName.Name = "UserName";
			this.UserName.ReadOnly = true;
			this.UserName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// RegistInfoForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(474, 374);
			this.Controls.Add(this.textBoxInstitution);
			this.Controls.Add(this.textBoxDepartment);
			this.Controls.Add(this.labelDepartment);
			this.Controls.Add(this.labelInstitution);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.dataGridViewUserInfos);
			this.Font = new System.Drawing.Font("Arial", 9F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RegistInfoForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Registration Information";
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewUserInfos)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.DataGridView dataGridViewUserInfos;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Label labelInstitution;
		private System.Windows.Forms.Label labelDepartment;
		private System.Windows.Forms.TextBox textBoxDepartment;
		private System.Windows.Forms.TextBox textBoxInstitution;
		private System.Windows.Forms.DataGridViewTextBoxColumn Index;
		private System.Windows.Forms.DataGridViewTextBoxColumn AccountType;
		private System.Windows.Forms.DataGridViewTextBoxColumn UserName;
	}
}
