/*
 * Records one refill or drug exchange: the refilled volume, the new drug weight and concentration,
 * when it happened as a string, and a free remark. Entries are held in the SynchronizedCollection
 * lists on AnimalInformation. Being a struct, an element read from a list is a copy, so changing a
 * logged entry means writing the changed value back into the list.
 */
using System;

namespace PumpDBManager
{
    /// <summary>
    /// 投与注入器充填情報一時格納データ取扱いクラス
    /// </summary>
    public struct RefillLogs
    {
        /// <summary>
        /// 補充(充填)量（動物もしくはシステムが交換作業の前に補充した量）
        /// </summary>
        private decimal m_RefillVolume;
        public decimal RefillVolume
        {
            get
            {
                return m_RefillVolume;
            }
            set
            {
                m_RefillVolume = value;
            }
        }

        /// <summary>
        /// 交換後の薬剤の重量値
        /// </summary>
        private decimal m_NewWeight;
        public decimal NewWeight
        {
            get
            {
                return m_NewWeight;
            }
            set
            {
                m_NewWeight = value;
            }
        }

        /// <summary>
        /// 交換後の薬剤の濃度値
        /// </summary>
        private decimal m_NewConcentration;
        public decimal NewConcentration
        {
            get
            {
                return m_NewConcentration;
            }
            set
            {
                m_NewConcentration = value;
            }
        }

        /// <summary>
        /// 交換実施時の日時
        /// </summary>
        private string m_DateTime;
        /// <summary>
        /// Inside this struct the name DateTime means this string property, not System.DateTime, so
        /// using the system type here needs its full name.
        /// </summary>
        public string DateTime
        {
            get
            {
                return m_DateTime;
            }
            set
            {
                m_DateTime = value;
            }
        }

        /// <summary>
        /// 交換時の自由記入備考欄
        /// </summary>
        private string m_Remark;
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
    };
}
