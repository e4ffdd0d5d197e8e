/*
 * Edits one UserInformation record: institution and department, an administrator in account slot
 * 0, operators in the slots after it, and the access-control flag. The constructor copies the
 * record into text boxes and a read-only grid whose row i stands for account i+1. Each operator's
 * password is kept in TmpPassword, because the grid has no password column. Selecting a row loads
 * it into the operator edit boxes, and Add and Delete write back into that row. OK copies
 * everything into the record, validates it with checkUserInformation, and raises clickOK only if
 * it passes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace prineRix
{
    /// <summary>
    /// Registration User Informaton
    /// </summary>
    public partial class UserRegistrationControl : UserControl
    {
        /// <summary>
        /// ClickOKボタンを押されたとき
        /// </summary>
        public event delegateEventHandler clickOK;

        /// <summary>
        /// ClickCancelボタンを押されたとき
        /// </summary>
        public event delegateEventHandler clickCancel;

        /// <summary>
        /// Column positions follow the order the designer adds the grid columns: the row number,
        /// the operator name, then the login ID. Reordering those columns means changing these
        /// values too.
        /// </summary>
        const int COL_INDEX              = 0;
        const int COL_USER_NAME          = 1;
        const int COL_USER_ID            = 2;
        /// <summary>
        /// Slot 0 of the UserName, UserID and Password arrays holds the administrator, and
        /// operators start at slot 1.
        /// </summary>
        const int ADMIN_INDEX            = 0;

        /// <summary>
        /// Holds operator passwords by grid row, so TmpPassword[i] belongs to account i+1. Add and
        /// Delete update it together with the grid cells, and OK copies it back into the record.
        /// </summary>
        private string[] TmpPassword;
        /// <summary>
        /// The record passed to the second constructor, or an empty one from the default
        /// constructor. OK writes the edits into it, and checkUserInformation validates it.
        /// </summary>
        private UserInformation LocalUserInfo;

        #region Constructor

        /// <summary>
        /// Default Constructor
        /// </summary>
        public UserRegistrationControl()
        {
            this.InitializeComponent();

            // Overrides the length limits set by the designer. Only this constructor does this;
            // the record-based constructor keeps the designer's limits.
            this.textBoxConfirmation.MaxLength = UserDef.TextLengthMax;
            this.textBoxDepartment.MaxLength = UserDef.TextLengthMax;
            this.textBoxInstitution.MaxLength = UserDef.TextLengthMax;
            this.textBoxLoginID.MaxLength = UserDef.TextLengthMax;
            this.textBoxName.MaxLength = UserDef.TextLengthMax;
            this.textBoxOperatorConfirmation.MaxLength = UserDef.TextLengthMax;
            this.textBoxOperatorID.MaxLength = UserDef.TextLengthMax;
            this.textBoxOperatorName.MaxLength = UserDef.TextLengthMax;
            this.textBoxOperatorPassword.MaxLength = UserDef.TextLengthMax;
            this.textBoxPassword.MaxLength = UserDef.TextLengthMax;

            // Ten numbered rows with empty name and ID cells and an empty TmpPassword, and an empty
            // record for OK to fill.
            this.dataGridViewOperatorList.RowCount = 10;
            this.TmpPassword = new string[10];
            this.LocalUserInfo = new UserInformation();
            for (int index=0; index < 10; index++)
            {
                this.dataGridViewOperatorList.Rows[index].Cells[COL_INDEX].Value = index + 1;
                this.dataGridViewOperatorList.Rows[index].Cells[COL_USER_NAME].Value = string.Empty;
                this.dataGridViewOperatorList.Rows[index].Cells[COL_USER_ID].Value = string.Empty;
            }
            // Subscribed after the rows are built, so any current-cell change raised while the
            // rows are created does not reach the handler.
            this.dataGridViewOperatorList.CurrentCellChanged += new EventHandler(dataGridViewOperatorList_CurrentCellChanged);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="userinfo"></param>
        public UserRegistrationControl(ref UserInformation userinfo)
        {
            this.InitializeComponent();

            this.LocalUserInfo = userinfo;
            // One grid row per operator slot, leaving out the administrator. For example,
            // MaxAccounts 11 gives 10 rows and a 10-entry TmpPassword, with row 0 showing account
            // 1.
            this.dataGridViewOperatorList.RowCount = userinfo.MaxAccounts - 1;
            this.TmpPassword = new string[userinfo.MaxAccounts - 1];

            this.textBoxInstitution.Text = userinfo.Institution;
            this.textBoxDepartment.Text = userinfo.Department;

            this.textBoxName.Text = userinfo.UserName[ADMIN_INDEX];
            this.textBoxLoginID.Text = userinfo.UserID[ADMIN_INDEX];
            this.textBoxPassword.Text = userinfo.Password[ADMIN_INDEX];
            // The confirmation box starts equal to the stored password, so pressing OK without
            // touching either box passes the match check.
            this.textBoxConfirmation.Text = userinfo.Password[ADMIN_INDEX];
            this.checkBoxEnableAccessControl.Checked = userinfo.EnableAccessControl;

            for (int index = 0; index < this.dataGridViewOperatorList.RowCount; index++)
            {
                this.dataGridViewOperatorList.Rows[index].Cells[COL_INDEX].Value    = index + 1;
                // Row index plus one skips the administrator slot. The same offset is used when OK
                // writes the rows back.
                this.dataGridViewOperatorList.Rows[index].Cells[COL_USER_NAME].Value = userinfo.UserName[index + 1];
                this.dataGridViewOperatorList.Rows[index].Cells[COL_USER_ID].Value   = userinfo.UserID[index + 1];
                this.TmpPassword[index] = userinfo.Password[index + 1];
            }

            // Attached only after every row has its values, because the handler calls ToString on
            // cell values.
            this.dataGridViewOperatorList.CurrentCellChanged += new EventHandler(dataGridViewOperatorList_CurrentCellChanged);
        }
        #endregion

        #region Private Method

        /// <summary>
        /// セルが選択された時にオペレータの情報を画面・変数に反映させる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewOperatorList_CurrentCellChanged(object sender, EventArgs e)
        {
            // Loads the selected row into the operator edit boxes, so Add then acts on that row.
            int _select = this.dataGridViewOperatorList.CurrentCellAddress.Y;

            // Returns without changing the edit boxes when the index falls outside the grid's
            // rows, or is -1 while the grid has no current cell (as during a rebind).
            if ((_select < 0) || (_select >= this.dataGridViewOperatorList.Rows.Count))
            {
                return;
            }

            if (string.IsNullOrEmpty(this.dataGridViewOperatorList.Rows[_select].Cells[COL_USER_NAME].Value.ToString()))
            {
                this.textBoxOperatorName.Text = string.Empty;
            }
            else
            {
                this.textBoxOperatorName.Text = this.dataGridViewOperatorList.Rows[_select].Cells[COL_USER_NAME].Value.ToString();
            }

            if (string.IsNullOrEmpty(this.dataGridViewOperatorList.Rows[_select].Cells[COL_USER_ID].Value.ToString()))
            {
                this.textBoxOperatorID.Text = string.Empty;
            }
            else
            {
                this.textBoxOperatorID.Text = this.dataGridViewOperatorList.Rows[_select].Cells[COL_USER_ID].Value.ToString();
            }

            // Both password boxes get the same stored value, so the operator confirmation check in
            // Add passes unless the user edits one of them.
            if (string.IsNullOrEmpty(this.TmpPassword[_select]))
            {
                this.textBoxOperatorPassword.Text = string.Empty;
                this.textBoxOperatorConfirmation.Text = string.Empty;
            }
            else
            {
                this.textBoxOperatorPassword.Text = this.TmpPassword[_select];
                this.textBoxOperatorConfirmation.Text = this.TmpPassword[_select];
            }
        }

        /// <summary>
        /// 「OK」ボタン押下時イベント処理。
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Checked before anything is copied, so a mismatch leaves the record untouched.
            if (this.textBoxPassword.Text != this.textBoxConfirmation.Text)
            {
                MessageBox.Show("Administrator Password Error!", "Error Message");
                return;
            }

            // The values are copied into the record before validation because checkUserInformation
            // reads from the record, not from the controls. If validation fails, the copied values
            // remain in LocalUserInfo, but clickOK is not raised.
            this.LocalUserInfo.Institution = this.textBoxInstitution.Text;
            this.LocalUserInfo.Department = this.textBoxDepartment.Text;
            this.LocalUserInfo.EnableAccessControl = this.checkBoxEnableAccessControl.Checked;
            this.LocalUserInfo.UserName[ADMIN_INDEX] = this.textBoxName.Text;
            this.LocalUserInfo.UserID[ADMIN_INDEX] = this.textBoxLoginID.Text;
            this.LocalUserInfo.Password[ADMIN_INDEX] = this.textBoxPassword.Text;

            // Grid row index maps to account index+1, the reverse of the constructor's mapping.
            for(int index=0; index<this.dataGridViewOperatorList.RowCount; index++)
            {
                this.LocalUserInfo.UserName[index + 1] = this.dataGridViewOperatorList.Rows[index].Cells[COL_USER_NAME].Value.ToString();
                this.LocalUserInfo.UserID[index + 1] = this.dataGridViewOperatorList.Rows[index].Cells[COL_USER_ID].Value.ToString();
                this.LocalUserInfo.Password[index + 1] = this.TmpPassword[index];
            }

            if (!this.checkUserInformation(this.LocalUserInfo))
            {
                return;
            }

            // clickOK is raised only after both the password match and checkUserInformation
            // succeed, and it passes on the OK button's sender and arguments.
            if (this.clickOK != null)
            {
                this.clickOK(sender, e);
            }
        }

        /// <summary>
        /// 「Cancel」ボタン押下時イベント処理。
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            if (this.clickCancel != null)
            {
                this.clickCancel(sender, e);
            }
        }

        /// <summary>
        /// 「Add」ボタン押下時イベント処理。
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // "Add" stores into whichever row is selected, replacing what it held. The checks run
            // in order, and the first failure shows its message and stops.
            if (string.IsNullOrEmpty(this.textBoxOperatorName.Text))
            {
                MessageBox.Show("Please input : Unique Oprator's Name", "Error Message");
                return;
            }
            if (string.IsNullOrEmpty(this.textBoxOperatorID.Text))
            {
                MessageBox.Show("Please input : Unique Login ID", "Error Message");
                return;
            }
            // Only the administrator's login ID is compared here. A clash with the administrator's
            // name is caught later by checkUserInformation when OK is pressed.
            if (this.textBoxLoginID.Text == this.textBoxOperatorID.Text)
            {
                MessageBox.Show("Please input : Unique Login ID", "Error Message");
                return;
            }

            for(int index=0; index<this.dataGridViewOperatorList.RowCount; index++)
            {
                // The selected row itself is skipped, so saving a row again under its own name is
                // allowed. Blank rows are skipped as well. Example: with "A" in row 0 and row 2
                // selected, entering "A" is rejected; with row 0 selected, it is accepted.
                if ((index != this.dataGridViewOperatorList.CurrentRow.Index) &&
                    !string.IsNullOrEmpty(this.dataGridViewOperatorList.Rows[index].Cells[COL_USER_NAME].Value.ToString()) &&
                    (this.dataGridViewOperatorList.Rows[index].Cells[COL_USER_NAME].Value.ToString() == this.textBoxOperatorName.Text))
                {
                    MessageBox.Show("Please input : Unique Oprator's Name", "Error Message");
                    return;
                }
            }
            for (int index = 0; index < this.dataGridViewOperatorList.RowCount; index++)
            {
                if ((index != this.dataGridViewOperatorList.CurrentRow.Index) &&
                    !string.IsNullOrEmpty(this.dataGridViewOperatorList.Rows[index].Cells[COL_USER_ID].Value.ToString()) &&
                    (this.dataGridViewOperatorList.Rows[index].Cells[COL_USER_ID].Value.ToString() == this.textBoxOperatorID.Text))
                {
                    MessageBox.Show("Please input : Unique Login ID", "Error Message");
                    return;
                }
            }
            // Only a mismatch is rejected here; an empty password with an empty confirmation
            // passes.
            if (this.textBoxOperatorPassword.Text != this.textBoxOperatorConfirmation.Text)
            {
                MessageBox.Show("Operator Password Error!", "Error Message");
                return;
            }

            // The name, ID and password are written only after every check has passed, so a
            // rejected entry leaves the row as it was.
            this.dataGridViewOperatorList.Rows[this.dataGridViewOperatorList.CurrentRow.Index].Cells[COL_USER_NAME].Value = this.textBoxOperatorName.Text;
            this.dataGridViewOperatorList.Rows[this.dataGridViewOperatorList.CurrentRow.Index].Cells[COL_USER_ID].Value = this.textBoxOperatorID.Text;
            this.TmpPassword[this.dataGridViewOperatorList.CurrentRow.Index] = this.textBoxOperatorPassword.Text;
        }

        /// <summary>
        /// 「Delete」ボタン押下時イベント処理。
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // The row is blanked rather than removed, so the grid always keeps one row per
            // operator slot. An empty ID marks the slot as unused in checkUserInformation.
            this.dataGridViewOperatorList.Rows[this.dataGridViewOperatorList.CurrentRow.Index].Cells[COL_USER_NAME].Value = string.Empty;
            this.dataGridViewOperatorList.Rows[this.dataGridViewOperatorList.CurrentRow.Index].Cells[COL_USER_ID].Value = string.Empty;
            this.TmpPassword[this.dataGridViewOperatorList.CurrentRow.Index] = string.Empty;
        }

        /// <summary>
        /// ユーザー情報の妥当性をチェックする
        /// </summary>
        /// <param name="userinfo">ユーザ情報</param>
        /// <returns>妥当性</returns>
        private bool checkUserInformation(UserInformation userinfo)
        {
            // 所属チェック
            {
                if (userinfo.Institution.Length <= 0)
                {
                    MessageBox.Show("Please input : Institution Name", "Error Message");
                    return false;
                }
                if (userinfo.Department.Length <= 0)
                {
                    MessageBox.Show("Please input : Department Name", "Error Message");
                    return false;
                }
            }

            // 管理者情報チェック
            {

                if (userinfo.UserName[ADMIN_INDEX].Length <= 0)
                {
                    MessageBox.Show("Please input : Administrator's Name", "Error Message");
                    return false;
                }
                if (userinfo.UserID[ADMIN_INDEX].Length <= 0)
                {
                    MessageBox.Show("Please input : Administrator's Login ID", "Error Message");
                    return false;
                }
                if (userinfo.Password[ADMIN_INDEX].Length <= 0)
                {
                    MessageBox.Show("Please input : Administrator's Password", "Error Message");
                    return false;
                }

                // Compares the administrator with every operator slot. Blank slots hold empty
                // strings, and they cannot match because the administrator's name and ID were
                // already required to be non-empty.
                for(int index=1; index<userinfo.MaxAccounts; index++)
                {
                    if (userinfo.UserName[ADMIN_INDEX] == userinfo.UserName[index])
                    {
                        MessageBox.Show("Please input : Unique Oprator's Name", "Error Message");
                        return false;
                    }

                    if (userinfo.UserID[ADMIN_INDEX] == userinfo.UserID[index])
                    {
                        MessageBox.Show("Please input : Unique Operator's Login ID", "ErrorMessage");
                        return false;
                    }
                }
            }

            // オペレータ情報チェック
            {
                // Starts at 1 to count the administrator slot, so an all-blank operator list
                // reaches MaxAccounts. Example: with MaxAccounts 11 and all 10 IDs empty, the
                // count is 11 and the record is rejected; with one ID filled, the count is 10 and
                // it passes.
                int blank_count = 1;

                for (int i = 1; i < userinfo.MaxAccounts; i++) 
                {
                    // A slot counts as blank by its login ID alone. Its name is not examined, and
                    // it takes no part in the uniqueness checks that follow.
                    if (userinfo.UserID[i].Length <= 0)
                    {
                        blank_count++;
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(userinfo.UserName[i]))
                        {
                            MessageBox.Show("Please input : Unique Oprator's Name", "Error Message");
                            return false;
                        }

                        // Each filled slot is compared only with the slots after it, so every pair
                        // is tested once. A blank later slot holds empty strings and cannot match
                        // a filled slot's non-empty ID.
                        for (int j = i + 1; j < userinfo.MaxAccounts; j++)
                        {
                            if (userinfo.UserName[i] == userinfo.UserName[j])
                            {
                                MessageBox.Show("Please input : Unique Oprator's Name", "Error Message");
                                return false;
                            }

                            if (userinfo.UserID[i] == userinfo.UserID[j])
                            {
                                MessageBox.Show("Please input : Unique Operator's Login ID", "ErrorMessage");
                                return false;
                            }
                        }
                    }
                }
                if (blank_count >= userinfo.MaxAccounts)
                {
                    MessageBox.Show("Please input : 1 or more Operator Account", "ErrorMessage");
                    return false;
                }
            }

            return true;
        }
        #endregion

        #region Public Method
        /// <summary>
        /// 使用しているフォントを変更する
        /// </summary>
        /// <param name="langTitle">言語名</param>
        public void setDisplayFont(string langTitle)
        {
            string targetFont;
            // Only the exact title "日本語" selects the Japanese font. Every other title, including
            // null, "Default" and "English", gets Arial.
            if (langTitle == "Default" ||
                langTitle == "English" ||
                langTitle != "日本語")
            {
                targetFont = "Arial";
            }
            else
            {
                targetFont = "ＭＳ Ｐゴシック";
            }

            // Group box captions are bold at size 9 and all other controls are regular at size 9,
            // matching the designer's Arial settings. This means switching back to English
            // restores the original look.
            this.groupBoxBelong.Font = new Font(targetFont, 9, FontStyle.Bold);
            this.textBoxDepartment.Font = new Font(targetFont, 9);
            this.textBoxInstitution.Font = new Font(targetFont, 9);
            this.labelDepartment.Font = new Font(targetFont, 9);
            this.labelInstitution.Font = new Font(targetFont, 9);

            this.groupBoxAdministratorRegistration.Font = new Font(targetFont, 9, FontStyle.Bold);
            this.textBoxConfirmation.Font = new Font(targetFont, 9);
            this.textBoxPassword.Font = new Font(targetFont, 9);
            this.textBoxLoginID.Font = new Font(targetFont, 9);
            this.textBoxName.Font = new Font(targetFont, 9);
            this.labelMessage.Font = new Font(targetFont, 9);
            this.labelConfirmation.Font = new Font(targetFont, 9);
            this.labelPassword.Font = new Font(targetFont, 9);
            this.labelLoginID.Font = new Font(targetFont, 9);
            this.labelName.Font = new Font(targetFont, 9);

            this.groupRegisteredOperators.Font = new Font(targetFont, 9, FontStyle.Bold);
            this.buttonAdd.Font = new Font(targetFont, 9);
            this.buttonDelete.Font = new Font(targetFont, 9);
            this.textBoxOperatorConfirmation.Font = new Font(targetFont, 9);
            this.textBoxOperatorPassword.Font = new Font(targetFont, 9);
            this.labelInputMessage.Font = new Font(targetFont, 9);
            this.label4.Font = new Font(targetFont, 9);
            this.textBoxOperatorID.Font = new Font(targetFont, 9);
            this.label3.Font = new Font(targetFont, 9);
            this.textBoxOperatorName.Font = new Font(targetFont, 9);
            this.label1.Font = new Font(targetFont, 9);
            this.label2.Font = new Font(targetFont, 9);

            this.groupBoxAccessControl.Font = new Font(targetFont, 9, FontStyle.Bold);
            this.checkBoxEnableAccessControl.Font = new Font(targetFont, 9);

            this.buttonOK.Font = new Font(targetFont, 9);
            this.buttonCancel.Font = new Font(targetFont, 9);

            // The control's own font is set last, after the font of every child that has its own
            // font has been set individually.
            this.Font = new Font(targetFont, 9);
        }
        #endregion
    }
}
