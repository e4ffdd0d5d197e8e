/*
 * Holds one study's descriptive fields (ID, name, date, user name and remark), all as plain
 * strings behind pass-through properties that neither check nor convert values, so the date is
 * kept exactly as given.
 */
#region "使用する名前空間"
#endregion

namespace prineRix
{
    /// <summary>
    /// Because this is a struct, assignment copies all five fields, and setting a property on a
    /// copy leaves the original unchanged. Every field of a default instance is null.
    /// </summary>
    public struct StudyInformation
    {
        #region var宣言

        //スタディID
        private string m_StudyID;
        //スタディ名
        private string m_StudyName;
        //スタディ日付
        private string m_StudyDate;
        //氏名
        private string m_UserName;
        //備考
        private string m_Remark;

        #endregion

        #region プロパティ

        //スタディID
        public string StudyID
        {
            get
            {
                return m_StudyID;
            }
            set
            {
                m_StudyID = value;
            }
        }

        //スタディ名
        public string StudyName
        {
            get {
                return m_StudyName;
            }
            set
            {
                m_StudyName = value;
            }
        }

        //スタディ日付
        public string StudyDate
        {
            get
            {
                return m_StudyDate;
            }
            set
            {
                m_StudyDate = value;
            }
        }

        //氏名
        public string UserName
        {
            get
            {
                return m_UserName;
            }
            set
            {
                m_UserName = value;
            }
        }

        //備考
        public string Remark
        {
            get
            {
                return m_Remark;
            }
            set
            {
                m_Remark = value;
            }
        }

        #endregion
    }
}
