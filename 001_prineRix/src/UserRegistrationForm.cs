/*
 * A Windows Forms dialog that edits one UserInformation record: institution, department, an
 * access-control switch, an administrator in slot 0 and operators in the later slots. The
 * constructor copies the record into text boxes and into a grid whose row i stands for slot i+1.
 * Operator passwords are kept in a parallel array because the grid does not show them. Selecting a
 * row loads it into the operator editor, Add checks the editor and writes it back to that row, and
 * Delete blanks the row. OK validates a copy of the data and, only if it passes, writes into the
 * kept record, saves it and closes the form, while Cancel closes without writing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PumpDBManager;

namespace prineRix
{
	/// <summary>
	/// UserRegistrationForm の概要の説明です。
	/// </summary>
	public class UserRegistrationForm : System.Windows.Forms.Form
	{
		// メッセージボックス
		private string MsgBox_Caption = "Error Message";
		/// <summary>
		/// These English texts and the caption above are defaults; drawText replaces every one of
		/// them when the constructor receives a MessageList.
		/// </summary>
		private string MsgBoxButtonAdd_Message = "Operator Password Error!";
		private string MsgBoxButtonRegistry_Message = "Administrator Password Error!";
		private string MsgBoxCheckInstitution_Message = "Please input : Institution Name";
		private string MsgBoxCheckDepartment_Message = "Please input : Department Name";
		private string MsgBoxCheckAdminName_Message = "Please input : Administrator's Name";
		private string MsgBoxCheckAdminID_Message = "Please input : Administrator's Login ID";
		private string MsgBoxCheckAdminPassword_Message = "Please input : Administrator's Password";
		private string MsgBoxCheckOperatorName_Message = "Please input : Unique Operator's Name";
		private string MsgBoxCheckAdminOperatorID_Message = "Please input : Unique Operator's Login ID";
		private string MsgBoxCheckOperatorOperatorID_Message = "Please input : Unique Operator's Login ID";
		private string MsgBoxCheckOperatorID_Message = "Please input : Unique Login ID";
		private string MsgBoxCheckNoOperatorID_Message = "Please input : 1 or more Operator Account";

		// DEFINE
		private const int COL_INDEX			= 0;
		/// <summary>
		/// Column positions must match the order in which InitializeComponent adds the columns:
		/// Index, OperatorName, OperaorID.
		/// </summary>
		private const int COL_USER_NAME		= 1;
		private const int COL_USER_ID		= 2;

		/// <summary>
		/// The administrator always occupies slot 0 of the UserName, UserID and Password arrays;
		/// operators fill slots 1 to MaxAccounts - 1.
		/// </summary>
		private const int ADMIN_INDEX		= 0;

		// メンバー
		private string[] m_TmpPassword;
		/// <summary>
		/// The record passed to the constructor; buttonOK_Click writes accepted values into it and
		/// hands it to saveUserInfo.
		/// </summary>
		private UserInformation m_LocalUserInfo;
		/// <summary>
		/// Used only when OK is pressed, to save the record to its BaseDirectory.
		/// </summary>
		private DataManagement m_DM;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox groupBoxBelong;
		private System.Windows.Forms.GroupBox groupBoxAdministratorRegistration;
		private System.Windows.Forms.Label labelDepartment;
		private System.Windows.Forms.Label labelInstitution;
		private System.Windows.Forms.TextBox textBoxInstitution;
		private System.Windows.Forms.TextBox textBoxDepartment;
		private System.Windows.Forms.Label labelAdminName;
		private System.Windows.Forms.Label labelAdminPassword;
		private System.Windows.Forms.Label labelAdminID;
		private System.Windows.Forms.Label labelAdminConfirmation;
		private System.Windows.Forms.Label labelAdminMessage;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.TextBox textBoxLoginID;
		private System.Windows.Forms.TextBox textBoxConfirmation;
		private System.Windows.Forms.TextBox textBoxPassword;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.GroupBox groupRegisteredOperators;
		private System.Windows.Forms.Button buttonDelete;
		private System.Windows.Forms.DataGridView dataGridViewOperatorList;
		private System.Windows.Forms.Button buttonAdd;
		private System.Windows.Forms.TextBox textBoxOperatorConfirmation;
		private System.Windows.Forms.TextBox textBoxOperatorPassword;
		private System.Windows.Forms.TextBox textBoxOperatorName;
		private System.Windows.Forms.TextBox textBoxOperatorID;
		private System.Windows.Forms.Label labelOperatorConfirmation;
		private System.Windows.Forms.Label labelOperatorPassword;
		private System.Windows.Forms.Label labelOperatorID;
		private System.Windows.Forms.Label labelOperatorName;
		private System.Windows.Forms.Label labelOperatorMessage;
		private System.Windows.Forms.GroupBox groupBoxAccessControl;
		private System.Windows.Forms.CheckBox checkBoxEnableAccessControl;
		private System.Windows.Forms.DataGridViewTextBoxColumn Index;
		private System.Windows.Forms.DataGridViewTextBoxColumn OperatorName;
		private System.Windows.Forms.DataGridViewTextBoxColumn OperaorID;

		/// <summary>
		/// コポンストラクタ
		/// </summary>
		public UserRegistrationForm(ref UserInformation userinfo, AccountType accounttype, DataManagement dm, MessageList msglst = null )
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			
			// VersionInfo
			this.Icon = UserDef.AppIcon;
			
			// textBoxの文字数制限
			this.textBoxConfirmation.MaxLength		= UserDef.TextLengthMax;
			// These limits replace the MaxLength of 50 set by the designer, so
			// UserDef.TextLengthMax governs every entry box.
			this.textBoxDepartment.MaxLength		= UserDef.TextLengthMax;
			this.textBoxInstitution.MaxLength		= UserDef.TextLengthMax;
			this.textBoxLoginID.MaxLength			= UserDef.TextLengthMax;
			this.textBoxName.MaxLength				= UserDef.TextLengthMax;
			this.textBoxOperatorConfirmation.MaxLength	= UserDef.TextLengthMax;
			this.textBoxOperatorID.MaxLength		= UserDef.TextLengthMax;
			this.textBoxOperatorName.MaxLength		= UserDef.TextLengthMax;
			this.textBoxOperatorPassword.MaxLength	= UserDef.TextLengthMax;
			this.textBoxPassword.MaxLength			= UserDef.TextLengthMax;

			m_LocalUserInfo = userinfo;

			//----- リスト初期化
			this.dataGridViewOperatorList.RowCount = userinfo.MaxAccounts - 1;
			// Indexed like the grid rows, not like the account slots, so m_TmpPassword[0] holds
			// the password of slot 1.
			m_TmpPassword = new string[userinfo.MaxAccounts - 1];

			this.textBoxInstitution.Text = userinfo.Institution;
			this.textBoxDepartment.Text = userinfo.Department;

			this.textBoxName.Text = userinfo.UserName[0];
			this.textBoxLoginID.Text = userinfo.UserID[0];
			this.textBoxPassword.Text = userinfo.Password[0];
			// The confirmation is prefilled with the saved password, so OK's match check passes
			// unless one of the two boxes is edited.
			this.textBoxConfirmation.Text = userinfo.Password[0];
			this.checkBoxEnableAccessControl.Checked = userinfo.EnableAccessControl;

			for (int i = 0; i < this.dataGridViewOperatorList.RowCount; i++)
			{
				// The index cell shows a 1-based row number, which equals the account slot number.
				this.dataGridViewOperatorList.Rows[i].Cells[COL_INDEX].Value = i + 1;
				this.dataGridViewOperatorList.Rows[i].Cells[COL_USER_NAME].Value = userinfo.UserName[i + 1];
				this.dataGridViewOperatorList.Rows[i].Cells[COL_USER_ID].Value = userinfo.UserID[i + 1];
				m_TmpPassword[i] = userinfo.Password[i + 1];
			}

			// The handler is attached only after all cells are filled, so it does not run against
			// rows that have not yet been assigned values.
			this.dataGridViewOperatorList.CurrentCellChanged += new System.EventHandler(this.dataGridViewOperatorList_CurrentCellChanged);

			// For an operator session everything is locked: every box is read-only, and the
			// checkbox, Add, Delete and OK are disabled, so only Cancel closes the dialog.
			if (accounttype == AccountType.Operator)
			{
				// 操作者のみがログインしている状態
				// すべて書き込み禁止
				textBoxInstitution.ReadOnly = true;
				textBoxDepartment.ReadOnly = true;

				textBoxName.ReadOnly = true;
				textBoxLoginID.ReadOnly = true;
				textBoxPassword.ReadOnly = true;
				textBoxConfirmation.ReadOnly = true;

				textBoxOperatorName.ReadOnly = true;
				textBoxOperatorID.ReadOnly = true;
				textBoxOperatorPassword.ReadOnly = true;
				textBoxOperatorConfirmation.ReadOnly = true;
				checkBoxEnableAccessControl.Enabled = false;
				buttonAdd.Enabled = false;
				buttonDelete.Enabled = false;
				buttonOK.Enabled = false;
			}

			this.m_DM = dm;

			// This runs before setDisplayFont. With no message list, the English defaults stay and
			// the font choice falls back to "Default".
			drawText(msglst);

			// フォント
			setDisplayFont(msglst != null ? msglst.LanguageTitle : "Default");
		}

		/// <summary>
		/// グリッドビューのフォーカスが移動した時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dataGridViewOperatorList_CurrentCellChanged(object sender, EventArgs e)
		{
			// Fills the operator editor from the newly selected row so that Add can edit that row
			// in place.
			int RowIndex = dataGridViewOperatorList.CurrentCellAddress.Y;

			// Skips any position that lies outside the grid's rows, or -1 while the grid has no
			// current cell (as during a rebind).
			if(RowIndex < 0 || RowIndex >= dataGridViewOperatorList.Rows.Count)
			{
				return;
			}

			// テキストの設定
			if (string.IsNullOrEmpty(dataGridViewOperatorList.Rows[RowIndex].Cells[COL_USER_NAME].Value.ToString()))
			{
				textBoxOperatorName.Text = string.Empty;
			}
			else
			{
				textBoxOperatorName.Text = dataGridViewOperatorList.Rows[RowIndex].Cells[COL_USER_NAME].Value.ToString();
			}

			if (string.IsNullOrEmpty(dataGridViewOperatorList.Rows[RowIndex].Cells[COL_USER_ID].Value.ToString()))
			{
				textBoxOperatorID.Text = string.Empty;
			}
			else
			{
				textBoxOperatorID.Text = dataGridViewOperatorList.Rows[RowIndex].Cells[COL_USER_ID].Value.ToString();
			}

			// The password comes from m_TmpPassword, not the grid, and goes into both boxes, so
			// pressing Add without touching them passes the match check.
			if (string.IsNullOrEmpty(m_TmpPassword[RowIndex]))
			{
				textBoxOperatorPassword.Text = string.Empty;
				textBoxOperatorConfirmation.Text = string.Empty;
			}
			else
			{
				textBoxOperatorPassword.Text = m_TmpPassword[RowIndex];
				textBoxOperatorConfirmation.Text = m_TmpPassword[RowIndex];
			}
		}
		
		/// <summary>
		/// OperatorリストへAddボタンが押されたときの処理
		/// テキストボックスの内容をOperatorリストに反映
		///	Password の入力チェック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonAdd_Click(object sender, EventArgs e)
		{
			// 入力チェック
			// Nameをチェック
			if (string.IsNullOrEmpty(textBoxOperatorName.Text))
			{
				System.Windows.Forms.MessageBox.Show(MsgBoxCheckOperatorName_Message, MsgBox_Caption);
				return;
			}

			// IDをチェック
			if (string.IsNullOrEmpty(textBoxOperatorID.Text))
			{
				System.Windows.Forms.MessageBox.Show(MsgBoxCheckOperatorID_Message, MsgBox_Caption);
				return;
			}
			
			// Compared with the administrator name as it is currently typed, not the saved one.
			if (textBoxName.Text == textBoxOperatorName.Text)
			{
				//システム管理者名と同一
				System.Windows.Forms.MessageBox.Show(MsgBoxCheckOperatorName_Message, MsgBox_Caption);
				return;
			}

			// 操作者名重複
			int TmpRow = dataGridViewOperatorList.CurrentRow.Index;
			for (int i = 0; i < dataGridViewOperatorList.RowCount; i++)
			{
				if (i != TmpRow)
				{
					// Blank rows are unused slots and take no part in the duplicate check.
					if (string.IsNullOrEmpty(dataGridViewOperatorList.Rows[i].Cells[COL_USER_NAME].Value.ToString()))
					{
						continue;
					}

					if (dataGridViewOperatorList.Rows[i].Cells[COL_USER_NAME].Value.ToString() == textBoxOperatorName.Text)
					{
						System.Windows.Forms.MessageBox.Show(MsgBoxCheckOperatorName_Message, MsgBox_Caption);
						return;
					}
				}
			}

			// Like the name check, this uses the administrator ID currently in its text box.
			if (textBoxLoginID.Text == textBoxOperatorID.Text)
			{
				//システム管理者IDと同一
				System.Windows.Forms.MessageBox.Show(MsgBoxCheckOperatorID_Message, MsgBox_Caption);
				return;
			}

			// 操作者IDのチェック
			for (int i = 0; i < dataGridViewOperatorList.RowCount; i++)
			{
				if (i != TmpRow)
				{
					if (string.IsNullOrEmpty(dataGridViewOperatorList.Rows[i].Cells[COL_USER_ID].Value.ToString()))
					{
						continue;
					}

					if (dataGridViewOperatorList.Rows[i].Cells[COL_USER_ID].Value.ToString() == textBoxOperatorID.Text)
					{
						System.Windows.Forms.MessageBox.Show(MsgBoxCheckOperatorID_Message, MsgBox_Caption);
						return;
					}
				}
			}

			//Passwordが合うかどうかをチェック
			if (textBoxOperatorPassword.Text != textBoxOperatorConfirmation.Text)
			{
				// Only the match is checked here; an empty operator password is accepted.
				System.Windows.Forms.MessageBox.Show(MsgBoxButtonAdd_Message, MsgBox_Caption);
				return;
			}

			// The row and its password slot change only after every check has passed;
			// m_LocalUserInfo is not touched until OK.
			dataGridViewOperatorList.Rows[TmpRow].Cells[COL_USER_NAME].Value = this.textBoxOperatorName.Text;
			dataGridViewOperatorList.Rows[TmpRow].Cells[COL_USER_ID].Value = this.textBoxOperatorID.Text;
			m_TmpPassword[TmpRow] = this.textBoxOperatorPassword.Text;
		}		

		/// <summary>
		/// Blanks the selected row with empty strings, which checkUserInformation treats as an
		/// unused slot. The editor boxes keep showing the old values because the current cell does
		/// not change.
		/// </summary>
		private void buttonDelete_Click(object sender, EventArgs e)
		{
			//OperatorListの選択行をクリアする
			dataGridViewOperatorList.Rows[dataGridViewOperatorList.CurrentRow.Index].Cells[COL_USER_NAME].Value = string.Empty;
			dataGridViewOperatorList.Rows[dataGridViewOperatorList.CurrentRow.Index].Cells[COL_USER_ID].Value = string.Empty;
			// The password slot is cleared too, so reusing the row later starts without a stale
			// password.
			m_TmpPassword[dataGridViewOperatorList.CurrentRow.Index] = string.Empty;
		}

		/// <summary>
		/// Validates everything before anything is saved; each failure shows its own message and
		/// leaves the dialog open.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			// The administrator confirmation is checked first, so a mismatch stops before any copy
			// is built.
			if (textBoxPassword.Text != textBoxConfirmation.Text)
			{
				System.Windows.Forms.MessageBox.Show(MsgBoxButtonRegistry_Message, MsgBox_Caption);
				return;
			}

			// データ作成
			UserInformation TmpInfo = new UserInformation();
			// The values are gathered into a fresh object so that a rejected entry leaves
			// m_LocalUserInfo unchanged.
			TmpInfo.Institution = this.textBoxInstitution.Text;
			TmpInfo.Department = this.textBoxDepartment.Text;

			TmpInfo.EnableAccessControl = checkBoxEnableAccessControl.Checked;

			TmpInfo.UserName[ADMIN_INDEX] = this.textBoxName.Text;
			TmpInfo.UserID[ADMIN_INDEX] = this.textBoxLoginID.Text;
			TmpInfo.Password[ADMIN_INDEX] = this.textBoxPassword.Text;

			for (int i = 0; i < this.dataGridViewOperatorList.RowCount; i++)
			{
				// Grid row i goes back to slot i + 1, reversing the mapping used in the
				// constructor.
				TmpInfo.UserName[i + 1] = (string)(this.dataGridViewOperatorList.Rows[i].Cells[COL_USER_NAME].Value);
				TmpInfo.UserID[i + 1] = (string)(this.dataGridViewOperatorList.Rows[i].Cells[COL_USER_ID].Value);
				TmpInfo.Password[i + 1] = m_TmpPassword[i];
			}

			// チェック
			if (!(checkUserInformation(TmpInfo)))
			{
				// チェックNGの場合抜ける
				return;
			}

			// The same copy is repeated into the kept record, but only after checkUserInformation
			// has returned true.
			m_LocalUserInfo.Institution = this.textBoxInstitution.Text;
			m_LocalUserInfo.Department = this.textBoxDepartment.Text;

			m_LocalUserInfo.EnableAccessControl = checkBoxEnableAccessControl.Checked;

			m_LocalUserInfo.UserName[ADMIN_INDEX] = this.textBoxName.Text;
			m_LocalUserInfo.UserID[ADMIN_INDEX] = this.textBoxLoginID.Text;
			m_LocalUserInfo.Password[ADMIN_INDEX] = this.textBoxPassword.Text;

			for (int i = 0; i < this.dataGridViewOperatorList.RowCount; i++)
			{
				m_LocalUserInfo.UserName[i + 1] = (string)(this.dataGridViewOperatorList.Rows[i].Cells[COL_USER_NAME].Value);
				m_LocalUserInfo.UserID[i + 1] = (string)(this.dataGridViewOperatorList.Rows[i].Cells[COL_USER_ID].Value);
				m_LocalUserInfo.Password[i + 1] = m_TmpPassword[i];
			}
			// The record is saved to the DataManagement base directory before the form closes.
			m_DM.saveUserInfo(m_LocalUserInfo,m_DM.BaseDirectory);				// BaseDirectoryに保存
			
			// Closing ends the dialog and the caller disposes it; no DialogResult is set on this path.
			this.Close();
		}

		/// <summary>
		/// Closes without writing, so every edit made in the dialog, including rows changed by Add
		/// or Delete, is discarded.
		/// </summary>
		private void buttonCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// ユーザ情報のチェック
		/// </summary>
		/// <param name="userinfo"></param>
		/// <returns></returns>
		private bool checkUserInformation(UserInformation userinfo)
		{
			// システム管理者チェック
			if (userinfo.Institution.Length <= 0)
			{
				// エラーメッセージボックス
				System.Windows.Forms.MessageBox.Show(MsgBoxCheckInstitution_Message, MsgBox_Caption);
				// Each failed rule shows one message and returns false at once, so only the first
				// problem found is reported.
				return false;
			}

			if (userinfo.Department.Length <= 0)
			{
				// エラーメッセージボックス
				System.Windows.Forms.MessageBox.Show(MsgBoxCheckDepartment_Message, MsgBox_Caption);
				return false;
			}

			// The administrator's name, ID and password must all be non-empty; operator passwords
			// are never required.
			if (userinfo.UserName[ADMIN_INDEX].Length <= 0)
			{
				// エラーメッセージボックス
				System.Windows.Forms.MessageBox.Show(MsgBoxCheckAdminName_Message, MsgBox_Caption);
				return false;
			}

			if (userinfo.UserID[ADMIN_INDEX].Length <= 0)
			{
				// エラーメッセージボックス
				System.Windows.Forms.MessageBox.Show(MsgBoxCheckAdminID_Message, MsgBox_Caption);
				return false;
			}

			if (userinfo.Password[ADMIN_INDEX].Length <= 0)
			{
				// エラーメッセージボックス
				System.Windows.Forms.MessageBox.Show(MsgBoxCheckAdminPassword_Message, MsgBox_Caption);
				return false;
			}

			//----- 入力重複チェック
			for (int i = ADMIN_INDEX + 1; i < userinfo.MaxAccounts; i++)
			{
				// The administrator is compared against every operator slot, including blank ones.
				// The administrator fields are non-empty by this point, so a blank slot cannot
				// match.
				if (userinfo.UserName[ADMIN_INDEX] == userinfo.UserName[i])
				{
					//操作者名重複
					System.Windows.Forms.MessageBox.Show(MsgBoxCheckOperatorName_Message, MsgBox_Caption);
					return false;
				}

				if (userinfo.UserID[ADMIN_INDEX] == userinfo.UserID[i])
				{
					//操作者ID重複
					System.Windows.Forms.MessageBox.Show(MsgBoxCheckAdminOperatorID_Message, MsgBox_Caption);
					return false;
				}
			}

			// The count starts at 1 to stand for the administrator slot, so it reaches MaxAccounts
			// only when every operator ID is blank. Example: with MaxAccounts = 5 and four blank
			// IDs, the count is 1 + 4 = 5, and the check below rejects the entry.
			int cnt_nouser = ADMIN_INDEX + 1;
			for (int i = ADMIN_INDEX + 1; i < userinfo.MaxAccounts; i++)
			{
				// A slot counts as unused only by its ID. A slot with a name but no ID is counted
				// as empty and is not checked further.
				if (userinfo.UserID[i].Length <= 0)
				{
					//UserID が 空ならカウント
					cnt_nouser++;
				}
				else
				{
					// A slot that has an ID must also have a name.
					if (string.IsNullOrEmpty(userinfo.UserName[i]))
					{
						//操作者名未入力
						System.Windows.Forms.MessageBox.Show(MsgBoxCheckOperatorName_Message, MsgBox_Caption);
						return false;
					}

					//ユーザネーム、UserIDの重複チェック
					for (int j = i + 1; j < userinfo.MaxAccounts; j++)
					{
						// Each slot is compared only with later slots, so each pair is checked
						// once. Example: if slots 1 and 3 both hold the same name, the check fails
						// when i = 1 and j = 3.
						if (userinfo.UserName[i] == userinfo.UserName[j])
						{
							//操作者名重複
							System.Windows.Forms.MessageBox.Show(MsgBoxCheckOperatorName_Message, MsgBox_Caption);
							return false;
						}

						// A blank ID in a later slot never equals the non-empty ID of slot i, so
						// unused slots never cause a duplicate error.
						if (userinfo.UserID[i] == userinfo.UserID[j])
						{
							//操作者IDが重複
							System.Windows.Forms.MessageBox.Show(MsgBoxCheckAdminOperatorID_Message, MsgBox_Caption);
							return false;
						}
					}
				}
			}

			//全員が未登録ではないか
			if (cnt_nouser >= userinfo.MaxAccounts)
			{
				// Shown when no operator has an ID, so at least one operator account is required.
				System.Windows.Forms.MessageBox.Show(MsgBoxCheckNoOperatorID_Message, MsgBox_Caption);
				return false;
			}

			// Reached only when the administrator is complete, every used operator slot is named,
			// and all names and IDs are unique.
			return true;
		}

		/// <summary>
		/// Does nothing when the message list is null, which leaves the designer texts and the
		/// English messages above.
		/// </summary>
		private void drawText(MessageList msglst)
		{
			if (msglst != null)
			{
				this.groupBoxBelong.Text = msglst.UserRegist.GroupBoxBelong;
				this.labelDepartment.Text = msglst.UserRegist.LabelDepartment;
				this.labelInstitution.Text = msglst.UserRegist.LabelInstitution;
				this.groupBoxAdministratorRegistration.Text = msglst.UserRegist.GroupBoxAdministratorRegistration;
				this.labelAdminMessage.Text = msglst.UserRegist.LabelAdminMessage;
				this.labelAdminConfirmation.Text = msglst.UserRegist.LabelAdminConfirmation;
				this.labelAdminPassword.Text = msglst.UserRegist.LabelAdminPassword;
				this.labelAdminID.Text = msglst.UserRegist.LabelAdminID;
				this.labelAdminName.Text = msglst.UserRegist.LabelAdminName;
				this.buttonOK.Text = msglst.Button.OK;
				this.buttonCancel.Text = msglst.Button.Cancel;
				this.groupRegisteredOperators.Text = msglst.UserRegist.GroupRegisteredOperators;
				this.buttonAdd.Text = msglst.Button.Add;
				this.buttonDelete.Text = msglst.Button.Delete;
				// Only the name and ID column headers are localized; the index column header keeps
				// the empty text set by the designer.
				this.OperatorName.HeaderText = msglst.UserRegist.ListOperatorNameHeaderText;
				this.OperaorID.HeaderText = msglst.UserRegist.ListOperaorIDHeaderText;
				this.labelOperatorMessage.Text = msglst.UserRegist.LabelOperatorMessage;
				this.labelOperatorConfirmation.Text = msglst.UserRegist.LabelOperatorConfirmation;
				this.labelOperatorPassword.Text = msglst.UserRegist.LabelOperatorPassword;
				this.labelOperatorName.Text = msglst.UserRegist.LabelOperatorName;
				this.labelOperatorID.Text = msglst.UserRegist.LabelOperatorID;
				this.groupBoxAccessControl.Text = msglst.UserRegist.GroupBoxAccessControl;
				this.checkBoxEnableAccessControl.Text = msglst.UserRegist.CheckBoxEnableAccessControl;

				// The title bar is localized as well, from the same UserRegist section.
				this.Text = msglst.UserRegist.TitleBar;

				// エラーメッセージ
				MsgBox_Caption						= msglst.UserRegist.MsgBox_Caption;
				// The error messages are replaced too, so every later MessageBox in this form uses
				// the chosen language.
				MsgBoxButtonAdd_Message				= msglst.UserRegist.MsgBoxButtonAdd_Message;
				MsgBoxButtonRegistry_Message		= msglst.UserRegist.MsgBoxButtonRegistry_Message;
				MsgBoxCheckInstitution_Message		= msglst.UserRegist.MsgBoxCheckInstitution_Message;
				MsgBoxCheckDepartment_Message		= msglst.UserRegist.MsgBoxCheckDepartment_Message;
				MsgBoxCheckAdminName_Message		= msglst.UserRegist.MsgBoxCheckAdminName_Message;
				MsgBoxCheckAdminID_Message			= msglst.UserRegist.MsgBoxCheckAdminID_Message;
				MsgBoxCheckAdminPassword_Message	= msglst.UserRegist.MsgBoxCheckAdminPassword_Message;
				MsgBoxCheckOperatorName_Message		= msglst.UserRegist.MsgBoxCheckOperatorName_Message;
				MsgBoxCheckAdminOperatorID_Message	= msglst.UserRegist.MsgBoxCheckAdminOperatorID_Message;
				MsgBoxCheckOperatorOperatorID_Message= msglst.UserRegist.MsgBoxCheckOperatorOperatorID_Message;
				MsgBoxCheckOperatorID_Message		= msglst.UserRegist.MsgBoxCheckOperatorID_Message;
				MsgBoxCheckNoOperatorID_Message		= msglst.UserRegist.MsgBoxCheckNoOperatorID_Message;
			}
		}

		/// <summary>
		/// フォントを設定
		/// </summary>
		/// <param name="langTitle"></param>
		public void setDisplayFont(string langTitle)
		{
			// 言語でフォント切り替え
			string fontName = "Arial";		// 選択フォント

			// Only the Japanese language title selects a different font face; "Default", "English"
			// and any other title all use Arial.
			if (langTitle == "Default")
			{
				fontName = "Arial";
			}
			else if (langTitle == "English")
			{
				fontName = "Arial";
			}
			else if (langTitle == "日本語")
			{
				fontName = "ＭＳ Ｐゴシック";
			}
			else
			{
				fontName = "Arial";
			}

			// Font変更
			this.groupBoxBelong.Font = new Font(fontName, 9, FontStyle.Bold);
			// Every control is set to 9 points, and each group box caption is bold, matching the
			// designer's layout in the chosen face.
			this.textBoxDepartment.Font = new Font(fontName, 9);
			this.textBoxInstitution.Font = new Font(fontName, 9);
			this.labelDepartment.Font = new Font(fontName, 9);
			this.labelInstitution.Font = new Font(fontName, 9);

			// グループボックス||	管理者登録
			this.groupBoxAdministratorRegistration.Font = new Font(fontName, 9, FontStyle.Bold);
			this.textBoxConfirmation.Font = new Font(fontName, 9);
			this.textBoxPassword.Font = new Font(fontName, 9);
			this.textBoxLoginID.Font = new Font(fontName, 9);
			this.textBoxName.Font = new Font(fontName, 9);
			this.labelAdminMessage.Font = new Font(fontName, 9);
			this.labelAdminConfirmation.Font = new Font(fontName, 9);
			this.labelAdminPassword.Font = new Font(fontName, 9);
			this.labelAdminID.Font = new Font(fontName, 9);
			this.labelAdminName.Font = new Font(fontName, 9);
			this.buttonOK.Font = new Font(fontName, 9);
			this.buttonCancel.Font = new Font(fontName, 9);

			// グループボックス||	操作者登録
			this.groupRegisteredOperators.Font = new Font(fontName, 9, FontStyle.Bold);
			this.buttonAdd.Font = new Font(fontName, 9);
			this.buttonDelete.Font = new Font(fontName, 9);
			this.textBoxOperatorConfirmation.Font = new Font(fontName, 9);
			this.textBoxOperatorPassword.Font = new Font(fontName, 9);
			this.labelOperatorMessage.Font = new Font(fontName, 9);
			this.labelOperatorConfirmation.Font = new Font(fontName, 9);
			this.textBoxOperatorID.Font = new Font(fontName, 9);
			this.labelOperatorPassword.Font = new Font(fontName, 9);
			this.textBoxOperatorName.Font = new Font(fontName, 9);
			this.labelOperatorName.Font = new Font(fontName, 9);
			this.labelOperatorID.Font = new Font(fontName, 9);

			// グループボックス||	アクセス権設定
			this.groupBoxAccessControl.Font = new Font(fontName, 9, FontStyle.Bold);
			this.checkBoxEnableAccessControl.Font = new Font(fontName, 9);

			// The form's own font is set last, after each control has been given its font
			// explicitly.
			this.Font = new Font(fontName, 9);
		}

		/// <summary>
		/// 使用されているリソースに対してクリーンアップを実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Container components are released only on an explicit dispose; base.Dispose always
			// runs afterwards.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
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
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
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
			this.labelAdminMessage = new System.Windows.Forms.Label();
			this.labelAdminConfirmation = new System.Windows.Forms.Label();
			this.labelAdminPassword = new System.Windows.Forms.Label();
			this.labelAdminID = new System.Windows.Forms.Label();
			this.labelAdminName = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.groupRegisteredOperators = new System.Windows.Forms.GroupBox();
			this.buttonAdd = new System.Windows.Forms.Button();
			this.buttonDelete = new System.Windows.Forms.Button();
			this.textBoxOperatorConfirmation = new System.Windows.Forms.TextBox();
			this.dataGridViewOperatorList = new System.Windows.Forms.DataGridView();
			this.textBoxOperatorPassword = new System.Windows.Forms.TextBox();
			this.labelOperatorMessage = new System.Windows.Forms.Label();
			this.labelOperatorConfirmation = new System.Windows.Forms.Label();
			this.textBoxOperatorID = new System.Windows.Forms.TextBox();
			this.labelOperatorPassword = new System.Windows.Forms.Label();
			this.textBoxOperatorName = new System.Windows.Forms.TextBox();
			this.labelOperatorName = new System.Windows.Forms.Label();
			this.labelOperatorID = new System.Windows.Forms.Label();
			this.Index = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.OperatorName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.OperaorID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.groupBoxAccessControl = new System.Windows.Forms.GroupBox();
			this.checkBoxEnableAccessControl = new System.Windows.Forms.CheckBox();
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
			this.groupBoxBelong.ForeColor = System.Drawing.Color.DarkSlateBlue;
			this.groupBoxBelong.Location = new System.Drawing.Point(12, 12);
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
			this.textBoxDepartment.MaxLength = 50;
			this.textBoxDepartment.Name = "textBoxDepartment";
			this.textBoxDepartment.Size = new System.Drawing.Size(300, 21);
			this.textBoxDepartment.TabIndex = 3;
			// 
			// textBoxInstitution
			// 
			this.textBoxInstitution.Font = new System.Drawing.Font("Arial", 9F);
			this.textBoxInstitution.ForeColor = System.Drawing.SystemColors.ControlText;
			this.textBoxInstitution.Location = new System.Drawing.Point(126, 18);
			this.textBoxInstitution.MaxLength = 50;
			this.textBoxInstitution.Name = "textBoxInstitution";
			this.textBoxInstitution.Size = new System.Drawing.Size(300, 21);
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
			this.groupBoxAdministratorRegistration.Controls.Add(this.labelAdminMessage);
			this.groupBoxAdministratorRegistration.Controls.Add(this.labelAdminConfirmation);
			this.groupBoxAdministratorRegistration.Controls.Add(this.labelAdminPassword);
			this.groupBoxAdministratorRegistration.Controls.Add(this.labelAdminID);
			this.groupBoxAdministratorRegistration.Controls.Add(this.labelAdminName);
			this.groupBoxAdministratorRegistration.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.groupBoxAdministratorRegistration.ForeColor = System.Drawing.Color.DarkSlateBlue;
			this.groupBoxAdministratorRegistration.Location = new System.Drawing.Point(12, 101);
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
			this.textBoxConfirmation.MaxLength = 50;
			this.textBoxConfirmation.Name = "textBoxConfirmation";
			this.textBoxConfirmation.PasswordChar = '*';
			this.textBoxConfirmation.Size = new System.Drawing.Size(135, 21);
			this.textBoxConfirmation.TabIndex = 8;
			// 
			// textBoxPassword
			// 
			this.textBoxPassword.Font = new System.Drawing.Font("Arial", 9F);
			this.textBoxPassword.ForeColor = System.Drawing.SystemColors.ControlText;
			this.textBoxPassword.Location = new System.Drawing.Point(478, 53);
			this.textBoxPassword.MaxLength = 50;
			this.textBoxPassword.Name = "textBoxPassword";
			this.textBoxPassword.PasswordChar = '*';
			this.textBoxPassword.Size = new System.Drawing.Size(135, 21);
			this.textBoxPassword.TabIndex = 6;
			// 
			// textBoxLoginID
			// 
			this.textBoxLoginID.Font = new System.Drawing.Font("Arial", 9F);
			this.textBoxLoginID.ForeColor = System.Drawing.SystemColors.ControlText;
			this.textBoxLoginID.Location = new System.Drawing.Point(126, 88);
			this.textBoxLoginID.MaxLength = 50;
			this.textBoxLoginID.Name = "textBoxLoginID";
			this.textBoxLoginID.Size = new System.Drawing.Size(135, 21);
			this.textBoxLoginID.TabIndex = 4;
			// 
			// textBoxName
			// 
			this.textBoxName.Font = new System.Drawing.Font("Arial", 9F);
			this.textBoxName.ForeColor = System.Drawing.SystemColors.ControlText;
			this.textBoxName.Location = new System.Drawing.Point(126, 53);
			this.textBoxName.MaxLength = 50;
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(135, 21);
			this.textBoxName.TabIndex = 2;
			// 
			// labelAdminMessage
			// 
			this.labelAdminMessage.AutoSize = true;
			this.labelAdminMessage.Font = new System.Drawing.Font("Arial", 9F);
			this.labelAdminMessage.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelAdminMessage.Location = new System.Drawing.Point(124, 15);
			this.labelAdminMessage.Name = "labelAdminMessage";
			this.labelAdminMessage.Size = new System.Drawing.Size(266, 15);
			this.labelAdminMessage.TabIndex = 0;
			this.labelAdminMessage.Text = "Input a Administrator\'s Name, ID and Password";
			this.labelAdminMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelAdminConfirmation
			// 
			this.labelAdminConfirmation.AutoSize = true;
			this.labelAdminConfirmation.Font = new System.Drawing.Font("Arial", 9F);
			this.labelAdminConfirmation.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelAdminConfirmation.Location = new System.Drawing.Point(380, 88);
			this.labelAdminConfirmation.Name = "labelAdminConfirmation";
			this.labelAdminConfirmation.Size = new System.Drawing.Size(78, 15);
			this.labelAdminConfirmation.TabIndex = 7;
			this.labelAdminConfirmation.Text = "Confirmation";
			this.labelAdminConfirmation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelAdminPassword
			// 
			this.labelAdminPassword.AutoSize = true;
			this.labelAdminPassword.Font = new System.Drawing.Font("Arial", 9F);
			this.labelAdminPassword.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelAdminPassword.Location = new System.Drawing.Point(380, 57);
			this.labelAdminPassword.Name = "labelAdminPassword";
			this.labelAdminPassword.Size = new System.Drawing.Size(63, 15);
			this.labelAdminPassword.TabIndex = 5;
			this.labelAdminPassword.Text = "Password";
			this.labelAdminPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelAdminID
			// 
			this.labelAdminID.AutoSize = true;
			this.labelAdminID.Font = new System.Drawing.Font("Arial", 9F);
			this.labelAdminID.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelAdminID.Location = new System.Drawing.Point(16, 91);
			this.labelAdminID.Name = "labelAdminID";
			this.labelAdminID.Size = new System.Drawing.Size(53, 15);
			this.labelAdminID.TabIndex = 3;
			this.labelAdminID.Text = "Login ID";
			this.labelAdminID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelAdminName
			// 
			this.labelAdminName.AutoSize = true;
			this.labelAdminName.Font = new System.Drawing.Font("Arial", 9F);
			this.labelAdminName.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelAdminName.Location = new System.Drawing.Point(16, 56);
			this.labelAdminName.Name = "labelAdminName";
			this.labelAdminName.Size = new System.Drawing.Size(71, 15);
			this.labelAdminName.TabIndex = 1;
			this.labelAdminName.Text = "User Name";
			this.labelAdminName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// buttonOK
			// 
			this.buttonOK.Font = new System.Drawing.Font("Arial", 9F);
			this.buttonOK.Location = new System.Drawing.Point(12, 537);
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
			this.buttonCancel.Location = new System.Drawing.Point(607, 537);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 5;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// groupRegisteredOperators
			// 
			this.groupRegisteredOperators.Controls.Add(this.buttonAdd);
			this.groupRegisteredOperators.Controls.Add(this.buttonDelete);
			this.groupRegisteredOperators.Controls.Add(this.textBoxOperatorConfirmation);
			this.groupRegisteredOperators.Controls.Add(this.dataGridViewOperatorList);
			this.groupRegisteredOperators.Controls.Add(this.textBoxOperatorPassword);
			this.groupRegisteredOperators.Controls.Add(this.labelOperatorMessage);
			this.groupRegisteredOperators.Controls.Add(this.labelOperatorConfirmation);
			this.groupRegisteredOperators.Controls.Add(this.textBoxOperatorID);
			this.groupRegisteredOperators.Controls.Add(this.labelOperatorPassword);
			this.groupRegisteredOperators.Controls.Add(this.textBoxOperatorName);
			this.groupRegisteredOperators.Controls.Add(this.labelOperatorName);
			this.groupRegisteredOperators.Controls.Add(this.labelOperatorID);
			this.groupRegisteredOperators.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.groupRegisteredOperators.ForeColor = System.Drawing.Color.DarkSlateBlue;
			this.groupRegisteredOperators.Location = new System.Drawing.Point(12, 228);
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
			this.buttonDelete.Location = new System.Drawing.Point(582, 261);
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
			this.textBoxOperatorConfirmation.Location = new System.Drawing.Point(110, 207);
			this.textBoxOperatorConfirmation.MaxLength = 50;
			this.textBoxOperatorConfirmation.Name = "textBoxOperatorConfirmation";
			this.textBoxOperatorConfirmation.PasswordChar = '*';
			this.textBoxOperatorConfirmation.Size = new System.Drawing.Size(127, 21);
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
			this.dataGridViewOperatorList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Index,
            this.OperatorName,
            this.OperaorID});
			this.dataGridViewOperatorList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.dataGridViewOperatorList.Location = new System.Drawing.Point(284, 23);
			this.dataGridViewOperatorList.MultiSelect = false;
			this.dataGridViewOperatorList.Name = "dataGridViewOperatorList";
			this.dataGridViewOperatorList.ReadOnly = true;
			this.dataGridViewOperatorList.RowHeadersVisible = false;
			this.dataGridViewOperatorList.RowTemplate.Height = 21;
			this.dataGridViewOperatorList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewOperatorList.Size = new System.Drawing.Size(370, 233);
			this.dataGridViewOperatorList.TabIndex = 10;
			// 
			// textBoxOperatorPassword
			// 
			this.textBoxOperatorPassword.Font = new System.Drawing.Font("Arial", 9F);
			this.textBoxOperatorPassword.ForeColor = System.Drawing.SystemColors.ControlText;
			this.textBoxOperatorPassword.Location = new System.Drawing.Point(110, 169);
			this.textBoxOperatorPassword.MaxLength = 50;
			this.textBoxOperatorPassword.Name = "textBoxOperatorPassword";
			this.textBoxOperatorPassword.PasswordChar = '*';
			this.textBoxOperatorPassword.Size = new System.Drawing.Size(127, 21);
			this.textBoxOperatorPassword.TabIndex = 6;
			// 
			// labelOperatorMessage
			// 
			this.labelOperatorMessage.AutoSize = true;
			this.labelOperatorMessage.Font = new System.Drawing.Font("Arial", 9F);
			this.labelOperatorMessage.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelOperatorMessage.Location = new System.Drawing.Point(13, 25);
			this.labelOperatorMessage.Name = "labelOperatorMessage";
			this.labelOperatorMessage.Size = new System.Drawing.Size(232, 15);
			this.labelOperatorMessage.TabIndex = 0;
			this.labelOperatorMessage.Text = "Input Operator\'s Name, ID and Password";
			this.labelOperatorMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelOperatorConfirmation
			// 
			this.labelOperatorConfirmation.AutoSize = true;
			this.labelOperatorConfirmation.Font = new System.Drawing.Font("Arial", 9F);
			this.labelOperatorConfirmation.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelOperatorConfirmation.Location = new System.Drawing.Point(13, 210);
			this.labelOperatorConfirmation.Name = "labelOperatorConfirmation";
			this.labelOperatorConfirmation.Size = new System.Drawing.Size(78, 15);
			this.labelOperatorConfirmation.TabIndex = 7;
			this.labelOperatorConfirmation.Text = "Confirmation";
			this.labelOperatorConfirmation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxOperatorID
			// 
			this.textBoxOperatorID.Font = new System.Drawing.Font("Arial", 9F);
			this.textBoxOperatorID.ForeColor = System.Drawing.SystemColors.ControlText;
			this.textBoxOperatorID.Location = new System.Drawing.Point(110, 113);
			this.textBoxOperatorID.MaxLength = 50;
			this.textBoxOperatorID.Name = "textBoxOperatorID";
			this.textBoxOperatorID.Size = new System.Drawing.Size(127, 21);
			this.textBoxOperatorID.TabIndex = 4;
			// 
			// labelOperatorPassword
			// 
			this.labelOperatorPassword.AutoSize = true;
			this.labelOperatorPassword.Font = new System.Drawing.Font("Arial", 9F);
			this.labelOperatorPassword.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelOperatorPassword.Location = new System.Drawing.Point(16, 172);
			this.labelOperatorPassword.Name = "labelOperatorPassword";
			this.labelOperatorPassword.Size = new System.Drawing.Size(63, 15);
			this.labelOperatorPassword.TabIndex = 5;
			this.labelOperatorPassword.Text = "Password";
			this.labelOperatorPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxOperatorName
			// 
			this.textBoxOperatorName.Font = new System.Drawing.Font("Arial", 9F);
			this.textBoxOperatorName.ForeColor = System.Drawing.SystemColors.ControlText;
			this.textBoxOperatorName.Location = new System.Drawing.Point(110, 71);
			this.textBoxOperatorName.MaxLength = 50;
			this.textBoxOperatorName.Name = "textBoxOperatorName";
			this.textBoxOperatorName.Size = new System.Drawing.Size(127, 21);
			this.textBoxOperatorName.TabIndex = 2;
			// 
			// labelOperatorName
			// 
			this.labelOperatorName.AutoSize = true;
			this.labelOperatorName.Font = new System.Drawing.Font("Arial", 9F);
			this.labelOperatorName.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelOperatorName.Location = new System.Drawing.Point(16, 74);
			this.labelOperatorName.Name = "labelOperatorName";
			this.labelOperatorName.Size = new System.Drawing.Size(71, 15);
			this.labelOperatorName.TabIndex = 1;
			this.labelOperatorName.Text = "User Name";
			this.labelOperatorName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelOperatorID
			// 
			this.labelOperatorID.AutoSize = true;
			this.labelOperatorID.Font = new System.Drawing.Font("Arial", 9F);
			this.labelOperatorID.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelOperatorID.Location = new System.Drawing.Point(16, 116);
			this.labelOperatorID.Name = "labelOperatorID";
			this.labelOperatorID.Size = new System.Drawing.Size(53, 15);
			this.labelOperatorID.TabIndex = 3;
			this.labelOperatorID.Text = "Login ID";
			this.labelOperatorID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Index
			// 
			this.Index.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.Index.DefaultCellStyle = dataGridViewCellStyle1;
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
			// groupBoxAccessControl
			// 
			this.groupBoxAccessControl.Controls.Add(this.checkBoxEnableAccessControl);
			this.groupBoxAccessControl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.groupBoxAccessControl.ForeColor = System.Drawing.Color.DarkSlateBlue;
			this.groupBoxAccessControl.Location = new System.Drawing.Point(476, 12);
			this.groupBoxAccessControl.Name = "groupBoxAccessControl";
			this.groupBoxAccessControl.Size = new System.Drawing.Size(208, 83);
			this.groupBoxAccessControl.TabIndex = 1;
			this.groupBoxAccessControl.TabStop = false;
			this.groupBoxAccessControl.Text = "Access Control";
			// 
			// checkBoxEnableAccessControl
			// 
			this.checkBoxEnableAccessControl.AutoSize = true;
			this.checkBoxEnableAccessControl.Font = new System.Drawing.Font("Arial", 9F);
			this.checkBoxEnableAccessControl.ForeColor = System.Drawing.SystemColors.ControlText;
			this.checkBoxEnableAccessControl.Location = new System.Drawing.Point(14, 39);
			this.checkBoxEnableAccessControl.Name = "checkBoxEnableAccessControl";
			this.checkBoxEnableAccessControl.Size = new System.Drawing.Size(159, 19);
			this.checkBoxEnableAccessControl.TabIndex = 0;
			this.checkBoxEnableAccessControl.Text = " : Enable Access Control";
			this.checkBoxEnableAccessControl.UseVisualStyleBackColor = true;
			// 
			// UserRegistrationForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(694, 568);
			this.Controls.Add(this.groupBoxAccessControl);
			this.Controls.Add(this.groupRegisteredOperators);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.groupBoxAdministratorRegistration);
			this.Controls.Add(this.groupBoxBelong);
			this.Font = new System.Drawing.Font("Arial", 9F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UserRegistrationForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "User Registration";
			this.groupBoxBelong.ResumeLayout(false);
			this.groupBoxBelong.PerformLayout();
			this.groupBoxAdministratorRegistration.ResumeLayout(false);
			this.groupBoxAdministratorRegistration.PerformLayout();
			this.groupRegisteredOperators.ResumeLayout(false);
			this.groupRegisteredOperators.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewOperatorList)).EndInit();
			this.groupBoxAccessControl.ResumeLayout(false);
			this.groupBoxAccessControl.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
