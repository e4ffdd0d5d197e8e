using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace prineRix
{
	partial class UserRegistrationControl : UserControl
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
            this.groupBoxBelong = new System.Windows.Forms.GroupBox();
            this.textBoxDepartment = new System.Windows.Forms.TextBox();
            this.textBoxInstitution = new System.Windows.Forms.TextBox();
            this.labelDepartment = new System.Windows.Forms.Label();
            this.labelInstitution = new System.Windows.Forms.Label();
            this.groupBoxAdministratorRegistration = new System.Windows.Forms.GroupBox();
            this.textBoxConfirmation = new System.Windows.Forms.TextBox();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.textBoxLoginID = new System.Windows.Forms.TextBox();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.labelMessage = new System.Windows.Forms.Label();
            this.labelConfirmation = new System.Windows.Forms.Label();
            this.labelPassword = new System.Windows.Forms.Label();
            this.labelLoginID = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.groupRegisteredOperators = new System.Windows.Forms.GroupBox();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.textBoxOperatorConfirmation = new System.Windows.Forms.TextBox();
            this.dataGridViewOperatorList = new System.Windows.Forms.DataGridView();
            this.Index = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OperatorName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OperaorID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.textBoxOperatorPassword = new System.Windows.Forms.TextBox();
            this.labelInputMessage = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxOperatorID = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxOperatorName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBoxAccessControl = new System.Windows.Forms.GroupBox();
            this.checkBoxEnableAccessControl = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxBelong.SuspendLayout();
            this.groupBoxAdministratorRegistration.SuspendLayout();
            this.groupRegisteredOperators.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOperatorList)).BeginInit();
            this.groupBoxAccessControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxBelong
            // 
            this.groupBoxBelong.Controls.Add(this.textBoxDepartment);
            this.groupBoxBelong.Controls.Add(this.textBoxInstitution);
            this.groupBoxBelong.Controls.Add(this.labelDepartment);
            this.groupBoxBelong.Controls.Add(this.labelInstitution);
            this.groupBoxBelong.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.groupBoxBelong.ForeColor = Color.DarkSlateBlue;
            this.groupBoxBelong.Location = new System.Drawing.Point(3, 3);
            this.groupBoxBelong.MaximumSize = new System.Drawing.Size(448, 83);
            this.groupBoxBelong.Name = "groupBoxBelong";
            this.groupBoxBelong.Size = new System.Drawing.Size(448, 83);
            this.groupBoxBelong.TabIndex = 0;
            this.groupBoxBelong.TabStop = false;
            this.groupBoxBelong.Text = "Institution && Department";
            // 
            // textBoxDepartment
            // 
            this.textBoxDepartment.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxDepartment.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxDepartment.Location = new System.Drawing.Point(126, 51);
            this.textBoxDepartment.MaximumSize = new System.Drawing.Size(300, 19);
            this.textBoxDepartment.MaxLength = 50;
            this.textBoxDepartment.Name = "textBoxDepartment";
            this.textBoxDepartment.Size = new System.Drawing.Size(300, 19);
            this.textBoxDepartment.TabIndex = 3;
            // 
            // textBoxInstitution
            // 
            this.textBoxInstitution.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxInstitution.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxInstitution.Location = new System.Drawing.Point(126, 18);
            this.textBoxInstitution.MaximumSize = new System.Drawing.Size(300, 19);
            this.textBoxInstitution.MaxLength = 50;
            this.textBoxInstitution.Name = "textBoxInstitution";
            this.textBoxInstitution.Size = new System.Drawing.Size(300, 19);
            this.textBoxInstitution.TabIndex = 1;
            // 
            // labelDepartment
            // 
            this.labelDepartment.AutoSize = true;
            this.labelDepartment.Font = new System.Drawing.Font("Arial", 9F);
            this.labelDepartment.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelDepartment.Location = new System.Drawing.Point(16, 54);
            this.labelDepartment.Name = "labelDepartment";
            this.labelDepartment.Size = new System.Drawing.Size(88, 15);
            this.labelDepartment.TabIndex = 2;
            this.labelDepartment.Text = "Department (*)";
            this.labelDepartment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelInstitution
            // 
            this.labelInstitution.AutoSize = true;
            this.labelInstitution.Font = new System.Drawing.Font("Arial", 9F);
            this.labelInstitution.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelInstitution.Location = new System.Drawing.Point(16, 21);
            this.labelInstitution.Name = "labelInstitution";
            this.labelInstitution.Size = new System.Drawing.Size(76, 15);
            this.labelInstitution.TabIndex = 0;
            this.labelInstitution.Text = "Institution (*)";
            this.labelInstitution.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBoxAdministratorRegistration
            // 
            this.groupBoxAdministratorRegistration.Controls.Add(this.textBoxConfirmation);
            this.groupBoxAdministratorRegistration.Controls.Add(this.textBoxPassword);
            this.groupBoxAdministratorRegistration.Controls.Add(this.textBoxLoginID);
            this.groupBoxAdministratorRegistration.Controls.Add(this.textBoxName);
            this.groupBoxAdministratorRegistration.Controls.Add(this.labelMessage);
            this.groupBoxAdministratorRegistration.Controls.Add(this.labelConfirmation);
            this.groupBoxAdministratorRegistration.Controls.Add(this.labelPassword);
            this.groupBoxAdministratorRegistration.Controls.Add(this.labelLoginID);
            this.groupBoxAdministratorRegistration.Controls.Add(this.labelName);
            this.groupBoxAdministratorRegistration.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.groupBoxAdministratorRegistration.ForeColor = Color.DarkSlateBlue;
            this.groupBoxAdministratorRegistration.Location = new System.Drawing.Point(3, 92);
            this.groupBoxAdministratorRegistration.MaximumSize = new System.Drawing.Size(672, 121);
            this.groupBoxAdministratorRegistration.Name = "groupBoxAdministratorRegistration";
            this.groupBoxAdministratorRegistration.Size = new System.Drawing.Size(672, 121);
            this.groupBoxAdministratorRegistration.TabIndex = 2;
            this.groupBoxAdministratorRegistration.TabStop = false;
            this.groupBoxAdministratorRegistration.Text = "Administrator (*)";
            // 
            // textBoxConfirmation
            // 
            this.textBoxConfirmation.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxConfirmation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxConfirmation.Location = new System.Drawing.Point(478, 84);
            this.textBoxConfirmation.MaximumSize = new System.Drawing.Size(135, 19);
            this.textBoxConfirmation.MaxLength = 50;
            this.textBoxConfirmation.Name = "textBoxConfirmation";
            this.textBoxConfirmation.PasswordChar = '*';
            this.textBoxConfirmation.Size = new System.Drawing.Size(135, 19);
            this.textBoxConfirmation.TabIndex = 8;
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxPassword.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxPassword.Location = new System.Drawing.Point(478, 53);
            this.textBoxPassword.MaximumSize = new System.Drawing.Size(135, 19);
            this.textBoxPassword.MaxLength = 50;
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.Size = new System.Drawing.Size(135, 19);
            this.textBoxPassword.TabIndex = 6;
            // 
            // textBoxLoginID
            // 
            this.textBoxLoginID.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxLoginID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxLoginID.Location = new System.Drawing.Point(126, 88);
            this.textBoxLoginID.MaximumSize = new System.Drawing.Size(135, 19);
            this.textBoxLoginID.MaxLength = 50;
            this.textBoxLoginID.Name = "textBoxLoginID";
            this.textBoxLoginID.Size = new System.Drawing.Size(135, 19);
            this.textBoxLoginID.TabIndex = 4;
            // 
            // textBoxName
            // 
            this.textBoxName.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxName.Location = new System.Drawing.Point(126, 53);
            this.textBoxName.MaximumSize = new System.Drawing.Size(135, 19);
            this.textBoxName.MaxLength = 50;
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(135, 19);
            this.textBoxName.TabIndex = 2;
            // 
            // labelMessage
            // 
            this.labelMessage.AutoSize = true;
            this.labelMessage.Font = new System.Drawing.Font("Arial", 9F);
            this.labelMessage.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelMessage.Location = new System.Drawing.Point(124, 15);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(266, 15);
            this.labelMessage.TabIndex = 0;
            this.labelMessage.Text = "Input a Administrator\'s Name, ID and Password";
            this.labelMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelConfirmation
            // 
            this.labelConfirmation.AutoSize = true;
            this.labelConfirmation.Font = new System.Drawing.Font("Arial", 9F);
            this.labelConfirmation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelConfirmation.Location = new System.Drawing.Point(394, 91);
            this.labelConfirmation.Name = "labelConfirmation";
            this.labelConfirmation.Size = new System.Drawing.Size(78, 15);
            this.labelConfirmation.TabIndex = 7;
            this.labelConfirmation.Text = "Confirmation";
            this.labelConfirmation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelPassword
            // 
            this.labelPassword.AutoSize = true;
            this.labelPassword.Font = new System.Drawing.Font("Arial", 9F);
            this.labelPassword.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelPassword.Location = new System.Drawing.Point(394, 56);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(63, 15);
            this.labelPassword.TabIndex = 5;
            this.labelPassword.Text = "Password";
            this.labelPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelLoginID
            // 
            this.labelLoginID.AutoSize = true;
            this.labelLoginID.Font = new System.Drawing.Font("Arial", 9F);
            this.labelLoginID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelLoginID.Location = new System.Drawing.Point(16, 91);
            this.labelLoginID.Name = "labelLoginID";
            this.labelLoginID.Size = new System.Drawing.Size(53, 15);
            this.labelLoginID.TabIndex = 3;
            this.labelLoginID.Text = "Login ID";
            this.labelLoginID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Font = new System.Drawing.Font("Arial", 9F);
            this.labelName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelName.Location = new System.Drawing.Point(16, 56);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(71, 15);
            this.labelName.TabIndex = 1;
            this.labelName.Text = "User Name";
            this.labelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupRegisteredOperators
            // 
            this.groupRegisteredOperators.Controls.Add(this.buttonAdd);
            this.groupRegisteredOperators.Controls.Add(this.buttonDelete);
            this.groupRegisteredOperators.Controls.Add(this.textBoxOperatorConfirmation);
            this.groupRegisteredOperators.Controls.Add(this.dataGridViewOperatorList);
            this.groupRegisteredOperators.Controls.Add(this.textBoxOperatorPassword);
            this.groupRegisteredOperators.Controls.Add(this.labelInputMessage);
            this.groupRegisteredOperators.Controls.Add(this.label4);
            this.groupRegisteredOperators.Controls.Add(this.textBoxOperatorID);
            this.groupRegisteredOperators.Controls.Add(this.label3);
            this.groupRegisteredOperators.Controls.Add(this.textBoxOperatorName);
            this.groupRegisteredOperators.Controls.Add(this.label1);
            this.groupRegisteredOperators.Controls.Add(this.label2);
            this.groupRegisteredOperators.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.groupRegisteredOperators.ForeColor = Color.DarkSlateBlue;
            this.groupRegisteredOperators.Location = new System.Drawing.Point(3, 219);
            this.groupRegisteredOperators.MaximumSize = new System.Drawing.Size(672, 290);
            this.groupRegisteredOperators.Name = "groupRegisteredOperators";
            this.groupRegisteredOperators.Size = new System.Drawing.Size(672, 290);
            this.groupRegisteredOperators.TabIndex = 3;
            this.groupRegisteredOperators.TabStop = false;
            this.groupRegisteredOperators.Text = "Operators";
            // 
            // buttonAdd
            // 
            this.buttonAdd.Font = new System.Drawing.Font("Arial", 9F);
            this.buttonAdd.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonAdd.Location = new System.Drawing.Point(15, 261);
            this.buttonAdd.MaximumSize = new System.Drawing.Size(75, 23);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(75, 23);
            this.buttonAdd.TabIndex = 9;
            this.buttonAdd.Text = "Add";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Font = new System.Drawing.Font("Arial", 9F);
            this.buttonDelete.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonDelete.Location = new System.Drawing.Point(581, 261);
            this.buttonDelete.MaximumSize = new System.Drawing.Size(75, 23);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(75, 23);
            this.buttonDelete.TabIndex = 11;
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // textBoxOperatorConfirmation
            // 
            this.textBoxOperatorConfirmation.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxOperatorConfirmation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxOperatorConfirmation.Location = new System.Drawing.Point(97, 207);
            this.textBoxOperatorConfirmation.MaximumSize = new System.Drawing.Size(135, 19);
            this.textBoxOperatorConfirmation.MaxLength = 50;
            this.textBoxOperatorConfirmation.Name = "textBoxOperatorConfirmation";
            this.textBoxOperatorConfirmation.PasswordChar = '*';
            this.textBoxOperatorConfirmation.Size = new System.Drawing.Size(125, 19);
            this.textBoxOperatorConfirmation.TabIndex = 8;
            // 
            // dataGridViewOperatorList
            // 
            this.dataGridViewOperatorList.AllowUserToAddRows = false;
            this.dataGridViewOperatorList.AllowUserToDeleteRows = false;
            this.dataGridViewOperatorList.AllowUserToResizeColumns = true;
            this.dataGridViewOperatorList.AllowUserToResizeRows = false;
            this.dataGridViewOperatorList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridViewOperatorList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewOperatorList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewOperatorList.Columns.AddRange(new DataGridViewColumn[] {
            this.Index,
            this.OperatorName,
            this.OperaorID});
            this.dataGridViewOperatorList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewOperatorList.Location = new System.Drawing.Point(286, 21);
            this.dataGridViewOperatorList.MultiSelect = false;
            this.dataGridViewOperatorList.Name = "dataGridViewOperatorList";
            this.dataGridViewOperatorList.ReadOnly = true;
            this.dataGridViewOperatorList.RowHeadersVisible = false;
            this.dataGridViewOperatorList.RowTemplate.Height = 21;
            this.dataGridViewOperatorList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewOperatorList.Size = new System.Drawing.Size(370, 233);
            this.dataGridViewOperatorList.TabIndex = 10;
            // 
            // Index
            // 
            this.Index.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Index.FillWeight = 30.45685F;
            this.Index.HeaderText = "";
            this.Index.MaxInputLength = 2;
            this.Index.Name = "Index";
            this.Index.ReadOnly = true;
            this.Index.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // OperatorName
            // 
            this.OperatorName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.OperatorName.FillWeight = 134.7716F;
            this.OperatorName.HeaderText = "User Name";
            this.OperatorName.MaxInputLength = 50;
            this.OperatorName.Name = "OperatorName";
            this.OperatorName.ReadOnly = true;
            this.OperatorName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // OperaorID
            // 
            this.OperaorID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.OperaorID.FillWeight = 134.7716F;
            this.OperaorID.HeaderText = "Login ID";
            this.OperaorID.MaxInputLength = 50;
            this.OperaorID.Name = "OperaorID";
            this.OperaorID.ReadOnly = true;
            this.OperaorID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // textBoxOperatorPassword
            // 
            this.textBoxOperatorPassword.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxOperatorPassword.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxOperatorPassword.Location = new System.Drawing.Point(97, 169);
            this.textBoxOperatorPassword.MaximumSize = new System.Drawing.Size(135, 19);
            this.textBoxOperatorPassword.MaxLength = 50;
            this.textBoxOperatorPassword.Name = "textBoxOperatorPassword";
            this.textBoxOperatorPassword.PasswordChar = '*';
            this.textBoxOperatorPassword.Size = new System.Drawing.Size(125, 19);
            this.textBoxOperatorPassword.TabIndex = 6;
            // 
            // labelInputMessage
            // 
            this.labelInputMessage.AutoSize = true;
            this.labelInputMessage.Font = new System.Drawing.Font("Arial", 9F);
            this.labelInputMessage.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelInputMessage.Location = new System.Drawing.Point(13, 25);
            this.labelInputMessage.Name = "labelInputMessage";
            this.labelInputMessage.Size = new System.Drawing.Size(232, 15);
            this.labelInputMessage.TabIndex = 0;
            this.labelInputMessage.Text = "Input Operator\'s Name, ID and Password";
            this.labelInputMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 9F);
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(13, 210);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(78, 15);
            this.label4.TabIndex = 7;
            this.label4.Text = "Confirmation";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxOperatorID
            // 
            this.textBoxOperatorID.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxOperatorID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxOperatorID.Location = new System.Drawing.Point(97, 113);
            this.textBoxOperatorID.MaximumSize = new System.Drawing.Size(135, 19);
            this.textBoxOperatorID.MaxLength = 50;
            this.textBoxOperatorID.Name = "textBoxOperatorID";
            this.textBoxOperatorID.Size = new System.Drawing.Size(125, 19);
            this.textBoxOperatorID.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Arial", 9F);
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(16, 172);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "Password";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxOperatorName
            // 
            this.textBoxOperatorName.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxOperatorName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxOperatorName.Location = new System.Drawing.Point(97, 71);
            this.textBoxOperatorName.MaximumSize = new System.Drawing.Size(135, 19);
            this.textBoxOperatorName.MaxLength = 50;
            this.textBoxOperatorName.Name = "textBoxOperatorName";
            this.textBoxOperatorName.Size = new System.Drawing.Size(125, 19);
            this.textBoxOperatorName.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 9F);
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(16, 74);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "User Name";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 9F);
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(16, 116);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 15);
            this.label2.TabIndex = 3;
            this.label2.Text = "Login ID";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBoxAccessControl
            // 
            this.groupBoxAccessControl.Controls.Add(this.checkBoxEnableAccessControl);
            this.groupBoxAccessControl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.groupBoxAccessControl.ForeColor = Color.DarkSlateBlue;
            this.groupBoxAccessControl.Location = new System.Drawing.Point(467, 3);
            this.groupBoxAccessControl.MaximumSize = new System.Drawing.Size(208, 83);
            this.groupBoxAccessControl.Name = "groupBoxAccessControl";
            this.groupBoxAccessControl.Size = new System.Drawing.Size(208, 83);
            this.groupBoxAccessControl.TabIndex = 1;
            this.groupBoxAccessControl.TabStop = false;
            this.groupBoxAccessControl.Text = "Access Control";
            // 
            // checkBoxEnableAccessControl
            // 
            this.checkBoxEnableAccessControl.Font = new System.Drawing.Font("Arial", 9F);
            this.checkBoxEnableAccessControl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxEnableAccessControl.Location = new System.Drawing.Point(14, 39);
            this.checkBoxEnableAccessControl.MaximumSize = new System.Drawing.Size(151, 16);
            this.checkBoxEnableAccessControl.Name = "checkBoxEnableAccessControl";
            this.checkBoxEnableAccessControl.Size = new System.Drawing.Size(151, 16);
            this.checkBoxEnableAccessControl.TabIndex = 0;
            this.checkBoxEnableAccessControl.Text = " : Enable Access Control";
            this.checkBoxEnableAccessControl.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Font = new System.Drawing.Font("Arial", 9F);
            this.buttonOK.Location = new System.Drawing.Point(6, 525);
            this.buttonOK.MaximumSize = new System.Drawing.Size(75, 23);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Font = new System.Drawing.Font("Arial", 9F);
            this.buttonCancel.Location = new System.Drawing.Point(600, 525);
            this.buttonCancel.MaximumSize = new System.Drawing.Size(75, 23);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // UserRegistrationControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBoxAccessControl);
            this.Controls.Add(this.groupRegisteredOperators);
            this.Controls.Add(this.groupBoxAdministratorRegistration);
            this.Controls.Add(this.groupBoxBelong);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.MaximumSize = new System.Drawing.Size(680, 560);
            this.Name = "UserRegistrationControl";
            this.Size = new System.Drawing.Size(680, 560);
            this.groupBoxBelong.ResumeLayout(false);
            this.groupBoxBelong.PerformLayout();
            this.groupBoxAdministratorRegistration.ResumeLayout(false);
            this.groupBoxAdministratorRegistration.PerformLayout();
            this.groupRegisteredOperators.ResumeLayout(false);
            this.groupRegisteredOperators.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOperatorList)).EndInit();
            this.groupBoxAccessControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.GroupBox groupBoxBelong;
        private System.Windows.Forms.TextBox textBoxDepartment;
        private System.Windows.Forms.TextBox textBoxInstitution;
        private System.Windows.Forms.Label labelDepartment;
        private System.Windows.Forms.Label labelInstitution;
        private System.Windows.Forms.GroupBox groupBoxAdministratorRegistration;
        private System.Windows.Forms.TextBox textBoxConfirmation;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.TextBox textBoxLoginID;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.Label labelConfirmation;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.Label labelLoginID;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.GroupBox groupRegisteredOperators;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.TextBox textBoxOperatorConfirmation;
        private System.Windows.Forms.DataGridView dataGridViewOperatorList;
        private System.Windows.Forms.DataGridViewTextBoxColumn Index;
        private System.Windows.Forms.DataGridViewTextBoxColumn OperatorName;
        private System.Windows.Forms.DataGridViewTextBoxColumn OperaorID;
        private System.Windows.Forms.TextBox textBoxOperatorPassword;
        private System.Windows.Forms.Label labelInputMessage;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxOperatorID;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxOperatorName;
        private Label label1;
        private Label label2;
        private GroupBox groupBoxAccessControl;
        private CheckBox checkBoxEnableAccessControl;
        private Button buttonOK;
        private Button buttonCancel;
	}
}
