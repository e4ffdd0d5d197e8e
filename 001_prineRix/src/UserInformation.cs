/*
 * Keeps up to eleven accounts in four parallel arrays, where index i of UserName, UserID, Password
 * and UserType together form one account, plus an access-control switch and institution and
 * department text.
 */
using System;
using PumpDBManager;

namespace prineRix
{
    public class UserInformation : IDisposable
    {
        private const int MAX_ACCOUNTS = 11;	// ユーザー管理の個数

        private bool m_EnableAccessControl;
        private string m_Institution;	// 所属先
        private string m_Department;	// 部署
        public string[] UserName;  // ユーザー名
        public string[] UserID;     // ユーザーID
        public string[] Password;       // パスワード
        public AccountType[] UserType;  // ユーザータイプ（０：管理者、1:オペレーター、2:オブザーバー）

        public int MaxAccounts
        {
            get { return MAX_ACCOUNTS; }
        }

        public bool EnableAccessControl
        {
            get { return m_EnableAccessControl; }
            set { m_EnableAccessControl = value; }
        }

        public string Institution
        {
            get { return m_Institution; }
            set { m_Institution = value; }
        }

        public string Department
        {
            get { return m_Department; }
            set { m_Department = value; }
        }

        /// <summary>
        /// Allocates all arrays with MAX_ACCOUNTS entries before initParams fills them; access
        /// control starts off.
        /// </summary>
        public UserInformation()
        {
            m_Institution = String.Empty;
            m_Department = String.Empty;

            UserName = new string[MAX_ACCOUNTS];
            UserID = new string[MAX_ACCOUNTS];
            Password = new string[MAX_ACCOUNTS];
            UserType = new AccountType[MAX_ACCOUNTS];

            initParams();
        }

        public void Dispose()
        {
        }

        private void initParams()
        {
            for (int i = 0; i < MAX_ACCOUNTS; i++)
            {
                UserName[i] = String.Empty;
                UserID[i] = String.Empty;
                Password[i] = String.Empty;

                // Slot 0 defaults to Administrator and every other slot to Operator, with all text
                // fields empty rather than null.
                if (i == 0)
                    UserType[i] = AccountType.Administrator;
                else
                    UserType[i] = AccountType.Operator;
            }
        }
    }
}
