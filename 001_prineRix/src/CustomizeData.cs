/*
 * Holds user-adjustable KVO flow rate and duration defaults, plus editable lists of animal
 * species, strains and administration routes. The constructor creates empty lists and then loads
 * the presets. resetKVOSetting reuses that same step, so the presets are set in one place. Dispose
 * only empties the lists, so the object stays usable afterwards.
 */
using System;
using System.Collections.Generic;

namespace prineRix
{
    public class CustomizeData : System.IDisposable
    {
        /// <summary>
        /// Preset rate in uL/min, applied on construction and on reset.
        /// </summary>
        private static readonly decimal KVO_FRATE = 0.1m; // KVO 流速のプリセット値（0.1uL/min）
        private static readonly decimal KVO_DUR = 72.0m; // KVO 持続時間のプリセット値
        private decimal m_DefaultKVOFlowRate; // KVO 流速デフォルト値（uL/min）
        private decimal m_DefaultKVODuration; // KVO 持続時間デフォルト値（min）
        /// <summary>
        /// No range check: zero or negative values are stored unchanged.
        /// </summary>
        public decimal DefaultKVOFlowRate { get { return m_DefaultKVOFlowRate; } set { m_DefaultKVOFlowRate = value; } }
        public decimal DefaultKVODuration { get { return m_DefaultKVODuration; } set { m_DefaultKVODuration = value; } }
        public List<string> AnimalSpecies;
        public List<string> AnimalStrain; // AnimalStrain
        public List<string> AdministrationRoute; // AdministrationRoute
        
        public CustomizeData()
        {
            AnimalSpecies = new List<string>();
            AnimalStrain = new List<string>();
            AdministrationRoute = new List<string>();

            initParams();
        }

        public void Dispose()
        {
            // Clear keeps the lists non-null, so later Add calls still work.
            AnimalSpecies.Clear();
            AnimalStrain.Clear();
            AdministrationRoute.Clear();
        }

        private void initParams()
        {
            m_DefaultKVOFlowRate = KVO_FRATE;
            m_DefaultKVODuration = KVO_DUR;
        }

        /// <summary>
        /// KVO の持続時間と流速をプリセット値に戻す。
        /// </summary>
        public void resetKVOSetting()
        {
            // Only the rate and duration revert; the three lists keep their entries.
            initParams();
        }
    }
}
