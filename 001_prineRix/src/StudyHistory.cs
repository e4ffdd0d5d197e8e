/*
 * Bundles one study: its StudyInformation, the groups, one KVO setting, the animals and per-animal
 * remark strings, with flags for completion and for a study-wide start. The constructor creates
 * every member empty.
 */
using System;
using System.Collections.Generic;

namespace prineRix
{
    public class StudyHistory : IDisposable
    {
        public StudyInformation StudyInfo;
        public List<GroupInformation> GroupInfos;    // グループ情報
        public KVOSetting KVOInfo;                  // KVO情報
        public List<AnimalInformation> AnimalInfos;  // 動物情報
        public List<String> Remarks;                 // 動物ごとの備考情報

        private bool m_IsStudyComplete;
        private bool m_IsStartWithStudyAll;

        public bool IsStudyComplete
        {
            get { return m_IsStudyComplete; }
            set { m_IsStudyComplete = value; }
        }

        public bool IsStartWithStudyAll
        {
            get { return m_IsStartWithStudyAll; }
            set { m_IsStartWithStudyAll = value; }
        }

        public StudyHistory()
        {
            StudyInfo = new StudyInformation();
            GroupInfos = new List<GroupInformation>();
            KVOInfo = new KVOSetting();
            AnimalInfos = new List<AnimalInformation>();
            Remarks = new List<string>();
            m_IsStudyComplete = false;
            m_IsStartWithStudyAll = false;
        }

        /// <summary>
        /// Only removes list entries; the groups and animals they held are not disposed here.
        /// </summary>
        public void Dispose()
        {
            GroupInfos.Clear();
            AnimalInfos.Clear();
            Remarks.Clear();
        }

        /// <summary>
        /// 各データを初期化する。
        /// </summary>
        private void initParams()
        {
            // Works because KVOInfo is a field; sets both values to -1 and clears both flags,
            // whereas the constructor leaves them 0 and false.
            KVOInfo.Duration = (decimal)-1.0;
            KVOInfo.FlowRate = (decimal)-1.0;
            KVOInfo.InfusionProtcolButton = false;
            KVOInfo.KVOFinished = false;
        }
    }
}
