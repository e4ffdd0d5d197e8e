/*
 * Shows a read-only view of the registered institution, department and one table row per account
 * slot, taken from a UserInformation object. Each row holds its zero-based slot number, the
 * account type and the user name. The type is shown only for slots that have a name, so empty
 * slots appear blank. Texts and fonts switch to the given language, and the designer's English
 * texts stay when no message list is passed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using PumpDBManager;

namespace prineRix
{
	public partial class RegistInfoForm : Form
	{


		/// <summary>
		/// UserName and UserType must each hold at least MaxAccounts entries, and every UserName
		/// entry must be non-null.
		/// </summary>
		public RegistInfoForm(UserInformation userinfo, MessageList msglst = null)
		{
			InitializeComponent();
			Icon = UserDef.AppIcon;


			// The rows are created before filling, so the loops below can index up to MaxAccounts
			// - 1.
			this.dataGridViewUserInfos.RowCount = userinfo.MaxAccounts;
			for (int i = 0; i < this.dataGridViewUserInfos.RowCount; i++)
			{
				this.dataGridViewUserInfos.Rows[i].Cells[0].Value = i.ToString();
			}

			this.textBoxInstitution.Text = userinfo.Institution;
			this.textBoxDepartment.Text = userinfo.Department;
			for (int i = 0; i < userinfo.MaxAccounts; i++)
			{
				this.dataGridViewUserInfos.Rows[i].Cells[2].Value = userinfo.UserName[i];
				// An empty name marks an unused slot; for example a slot with UserName "" shows a
				// blank type, whatever value its UserType holds.
				if (userinfo.UserName[i].Length > 0)
				{
					this.dataGridViewUserInfos.Rows[i].Cells[1].Value = userinfo.UserType[i].ToString();
				}
				else
				{
					this.dataGridViewUserInfos.Rows[i].Cells[1].Value = string.Empty;
				}
			}
			drawText(msglst);
			// With no message list the font lookup gets null, which falls through to Arial.
			setDisplayFont(msglst != null ? msglst.LanguageTitle : null);
		}

		#region Controler Event Functions
		private void buttonOK_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		#endregion
		private void drawText(MessageList msglst)
		{
			if (msglst != null)
			{
				this.AccountType.HeaderText = msglst.RegistInfo.UserListAccountTypeHeaderText;
				this.UserName.HeaderText = msglst.RegistInfo.UserListUserNameHeaderText;
				this.buttonOK.Text = msglst.Button.OK;
				this.labelInstitution.Text = msglst.RegistInfo.LabelInstitution;
				this.labelDepartment.Text = msglst.RegistInfo.LabelDepartment;
				this.Text = msglst.RegistInfo.TitleBar;
			}
		}

		public void setDisplayFont(string langTitle)
		{
			string fontName = "Arial";
			if (langTitle == "Default" || langTitle == "English")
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
			this.buttonOK.Font = new Font(fontName, 9);
			this.labelInstitution.Font = new Font(fontName, 9);
			this.labelDepartment.Font = new Font(fontName, 9);
			this.textBoxDepartment.Font = new Font(fontName, 9);
			this.textBoxInstitution.Font = new Font(fontName, 9);
			this.Font = new Font(fontName, 9);
		}

	}
}
