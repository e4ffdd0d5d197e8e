/*
 * Holds the site's account table: institution and department names, an on/off flag for account
 * control, and up to 11 accounts kept as four parallel arrays. Index i of UserName, UserID,
 * Password and UserType describes the same account. The constructor allocates all four arrays at
 * that fixed size, and initParams fills every slot with empty strings, making slot 0 an
 * administrator and the others operators. Dispose does nothing.
 */
using System;

namespace PumpDBManager
{
	/// <summary>
	/// ユーザー操作権限定義データ取扱いクラス
	/// </summary>
	public class UserInformation : IDisposable
	{
		#region '#### 変数 ####'

		/// <summary>
		/// アカウント最大数
		/// </summary>
		private const int ACCOUNTS_MAX = 11;
		public int AccountMax
		{
			get
			{
				return ACCOUNTS_MAX;
			}
		}

		/// <summary>
		/// 制御権限の設定値
		/// </summary>
		private bool m_EnableAcountControl;
		/// <summary>
		/// Not set by the constructor, so it starts false.
		/// </summary>
		public bool EnableAccountControl
		{
			get
			{
				return m_EnableAcountControl;
			}
			set
			{
				m_EnableAcountControl = value;
			}
		}

		/// <summary>
		/// 所属施設名(20文字以下)
		/// </summary>
		private string m_Institution;
		public string Institution
		{
			get
			{
				return m_Institution;
			}
			set
			{
				m_Institution = value;
			}
		}

		/// <summary>
		/// 所属部署名(20文字以下)
		/// </summary>
		private string m_Department;
		public string Department
		{
			get
			{
				return m_Department;
			}
			set
			{
				m_Department = value;
			}
		}

		/// <summary>
		/// ユーザー名(全角10/半角20文字以下)
		/// </summary>
		public string[] UserName;

		/// <summary>
		/// ユーザーID(半角10文字以下)
		/// </summary>
		public string[] UserID;

		/// <summary>
		/// パスワード(半角10文字以下)
		/// </summary>
		public string[] Password;

		/// <summary>
		/// ユーザータイプ(管理者/ユーザー)
		/// </summary>
		public AccountType[] UserType;

		/// <summary>
		/// クラスの新しいインスタンスを初期化します。
		/// </summary>
		public UserInformation()
		{
			//初期化
			m_Institution = "";
			m_Department = "";
			// The array length is the account limit; nothing here grows the arrays, so a twelfth
			// account has no slot.
			UserName = new string[ACCOUNTS_MAX];
			UserID = new string[ACCOUNTS_MAX];
			Password = new string[ACCOUNTS_MAX];
			UserType = new AccountType[ACCOUNTS_MAX];

			initParams();
		}

		#endregion

		#region '#### メソッド ####'

		/// <summary>
		/// リソースを、破棄に関連付けられているデータの消失を伴わずにアプリケーションで
		///  使用できる状態のままにしておくかどうかを指示します。
		/// </summary>
		public void Dispose()
		{
			//特になし
		}

		#region '#### internal method ####'

		/// <summary>
		/// データの初期化
		/// </summary>
		private void initParams()
		{
			for (int uIdx = 0; uIdx < ACCOUNTS_MAX; uIdx++)
			{
				UserName[uIdx] = "";
				UserID[uIdx] = "";
				Password[uIdx] = "";

				// Only slot 0 starts as Administrator; slots 1 to 10 all start as Operator.
				if (0 == uIdx)
				{
					UserType[uIdx] = AccountType.Administrator;		//0:管理者
				}
				else
				{
					UserType[uIdx] = AccountType.Operator;			//1:操作者
				}
			}
		}

		#endregion

		#endregion
	}
}
