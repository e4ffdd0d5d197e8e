/*
 * Gathers one study: its header as a StudyInformation, the group and animal lists, the KVO
 * setting, free remarks and a completion flag. The constructor creates every container and sets
 * IsStudyComplete to false, so no member starts null. Dispose only empties the three lists. It
 * calls no Dispose on the GroupInformation or AnimalInformation objects they held, so their
 * protocols keep their arrays unless disposed elsewhere.
 */
using System;
using System.Collections.Generic;

namespace PumpDBManager
{
    /// <summary>
    /// 試験の経過を記録するクラス
    /// </summary>
    public class StudyHistory : IDisposable
    {
        #region '#### 各クラス格納用変数 ####'

        /// <summary>
        /// 試験ヘッダー情報
        /// </summary>
        public StudyInformation StudyInfo;

        /// <summary>
        /// グループ情報
        /// </summary>
        public List<GroupInformation> GroupInfos;

        /// <summary>
        /// ＫＶＯ設定
        /// </summary>
        public KVOSetting KVOInfo;

        /// <summary>
        /// 動物情報
        /// </summary>
        public List<AnimalInformation> AnimalInfos;

        /// <summary>
        /// 全体Memo
        /// </summary>
        public List<string> Remarks;
        #endregion

        #region '#### プロパティ ####'

        /// <summary>
        /// 試験が終了したかどうか
        /// </summary>
        bool m_IsStudyComplete;
        public bool IsStudyComplete
        {
            get
            {
                return m_IsStudyComplete;
            }
            set
            {
                m_IsStudyComplete = value;
            }
        }

        #endregion

        #region '#### コンストラクタ ####'

        /// <summary>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public StudyHistory()
        {
            StudyInfo = new StudyInformation();
            GroupInfos = new List<GroupInformation>();
            // new KVOSetting() leaves both flow rate and duration at 0, not at the -1 that
            // initParams writes.
            KVOInfo = new KVOSetting();
            AnimalInfos = new List<AnimalInformation>();
            Remarks = new List<string>();

            IsStudyComplete = false;
        }

        #endregion

        #region '#### メソッド ####'

        /// <summary>
        /// リソースを、破棄に関連付けられているデータの消失を伴わずにアプリケーションで使用できる状態のままにしておくかどうかを指示します。
        /// </summary>
        public void Dispose()
        {
            GroupInfos.Clear();
            AnimalInfos.Clear();
            Remarks.Clear();
        }

        #endregion

        #region '#### 内部で使われるメソッド ####'

        /// <summary>
        /// パラメータ初期化
        /// </summary>
        void initParams()
        {
            // KVOInfo is a struct field, so these assignments change the stored setting in place.
            this.KVOInfo.Duration = -1;
            this.KVOInfo.FlowRate = -1;
        }

        #endregion
    }
}
