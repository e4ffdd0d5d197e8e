/*
 * Static, read-only settings shared across the program: file-name characters to reject, display
 * formats, unit and step title lists, file extensions and folder names, study size and text
 * limits, timer periods, pump and battery figures, and alert timings. Every member is a getter
 * that returns a fixed value. Array getters build a new array on each call, so a caller that edits
 * the result changes only its own copy. Paired lists hold the same entries in the same order, one
 * bracketed for display and one plain, so a single index serves both.
 */
#region "使用する名前空間"
using System.Drawing;
#endregion

namespace prineRix
{
    public static class UserDef
    {
        #region "定義"

        //文字列制御
        public static char[] TrapChars
        {
            // These are the characters that Windows forbids in file names, in a form that
            // string.IndexOfAny accepts directly.
            get { return new char[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' };}
        }

        //メッセージなし
        public static string NoMessage { get { return @"---"; } }

        //画面表示文字列
        public static string DateTimeFormat { get { return @"yyyy/MM/dd HH:mm"; } }
        public static string TimeSpanFormat { get { return string.Empty; } }
        /// <summary>
        /// A custom TimeSpan format with escaped separators; 1 day 2 hours 30 minutes formats as
        /// 01.02:30.
        /// </summary>
        public static string TimeSpanFormatAlt { get { return @"dd\.hh\:mm"; } }

        //輸液単位
        public static string[] InfusionUnitList
        {
            get
            {
                // Index-aligned with InfusionUnitList2, so entry 0 is "[ul/hr]" here and "ul/hr"
                // there; rate units come first, then the per-kg forms per hour and per day.
                return new string[] { "[ul/hr]", "[ug/kg/hr]", "[mg/kg/hr]", "[ug/kg/day]", "[mg/kg/day]" };
            }
        }

        //輸液単位
        public static string[] InfusionUnitList2
        {
            get
            {
                return new string[] { "ul/hr", "ug/kg/hr", "mg/kg/hr", "ug/kg/day", "mg/kg/day" };
            }
        }

        //濃度単位
        public static string[] ConcentrationUnitList
        {
            get
            {
                // Index-aligned with ConcentrationUnitList2, with units in rising size: ug, mg,
                // then g per ml.
                return new string[] { "[ug/ml]", "[mg/ml]", "[g/ml]" };
            }
        }

        //濃度単位
        public static string[] ConcentrationUnitList2
        {
            get
            {
                return new string[] { "ug/ml", "mg/ml", "g/ml" };
            }
        }

        //時間単位
        public static string[] TimeUnitList
        {
            get
            {
                // Index-aligned with TimeUnitList2, with units ordered from minutes up to weeks.
                return new string[] { "[min(s)]", "[hr(s)]", "[day(s)]", "[week(s)]" };
            }
        }

        //時間単位
        public static string[] TimeUnitList2
        {
            get
            {
                return new string[] { "min(s)", "hr(s)", "day(s)", "week(s)" };
            }
        }

        //ステップタイトル（Development）
        public static string[] StepTitleList
        {
            get
            {
                // Index-aligned with StepShortTitleList, so index 1 gives "Exchange" here and
                // "Ex." there.
                return new string[] { "KVO", "Exchange", "Flushing", "Step" };
            }
        }

        //ステップタイトル（Development）短縮成
        public static string[] StepShortTitleList
        {
            get
            {
                return new string[] { "KVO", "Ex.", "Flush", string.Empty };
            }
        }

        //CSVファイルの拡張子
        public static string CsvExtension
        {
            get
            {
                return ".csv";
            }
        }

        //Studyファイルの拡張子
        public static string StudyExtension
        {
            get
            {
                return ".std";
            }
        }

        //Languageファイルの拡張子
        public static string LanguageExtension
        {
            get
            {
                return ".lng";
            }
        }

        //GroupProfileファイルの拡張子
        public static string GroupProfileExtension
        {
            get
            { 
                return ".gpf";
            }
        }

        //ログファイルの拡張子
        public static string LogDataExtension
        {
            get
            {
                // This suffix already ends in ".csv", so appending it to a base name such as "A01"
                // gives "A01_log.csv".
                return "_log.csv";
            }
        }

        //メインディレクトリ
        public static string MainDirectory
        {
            get
            {
                // Folder names are bare names with no path separators, so each one serves as a
                // single path segment.
                return @"torbeNia2";
            }
        }

        //Studyサブディレクトリ
        public static string StudySubDirectory
        {
            get
            {
                return @"study310";
            }
        }
        //Languageサブディレクトリ
        public static string LanguageSubDirectory
        {
            get
            {
                return @"language";
            }
        }
        //GroupProfileサブディレクトリ
        public static string GroupProfileSubDirectory
        {
            get
            {
                return @"group310";
            }
        }
        //ログディレクトリ
        public static string LogDataSubDirectory
        {
            get
            {
                return @"log";
            }
        }

        //グループ最大数
        public static int GroupMax
        {
            get
            {
                // Upper bounds for the number of groups (50) and animals (100) in a study.
                return 50;
            }
        }

        //設置最大数
        public static int AnimalMax
        {
            get
            {
                return 100;
            }
        }

        //文字列最大数
        public static int TextLengthMax
        {
            get
            {
                return 40;
            }
        }

        //文字列最大数
        public static int LongTextLengthMax
        {
            get
            {
                return 256;
            }
        }

        //Pump Communication タイマー時間封度
        public static int timerPumpManagement
        {
            get
            {
                // The period is in milliseconds, as the note says, so 100 ms gives ten ticks a
                // second.
                return 100;     //ms
            }
        }

        //ログ読み出し間隔時間（秒）
        public static int timerGetPumpLogInterval
        {
            get
            {
                // The log read period is in seconds; while scheduling is under way,
                // timerGetPumpLogIntervalUnderScheduling cuts it to 5 s, so logs are read twelve
                // times as often.
                return 60;     //(s)
            }
        }

        //ログ読み出し間隔時間（秒）投与中
        public static int timerGetPumpLogIntervalUnderScheduling
        {
            get
            {
                return 5;     //(s)
            }
        }

        //ポンプ1キックの注入量
        public static decimal PumpFlowPerCycle
        {
            get
            {
                // These figures are decimal rather than double so that sums and products built
                // from them keep exact decimal fractions.
                return 3.20m;
            }
        }

        //ポンプ一回転あたりのパルス数
        public static decimal PumpPulsePerCycle
        {
            get
            {
                return 43200m;
            }
        }

        //PD動作連続時間（秒）
        public static int ActivationDuration
        {
            get
            {
                // 120 seconds is two minutes of continuous operation.
                return 120;
            }
        }

        //モータドライブ時定数（μS）
        public static decimal MotorDriveFreq
        {
            get
            {
                return 45m;
            }
        }

        //フォーム背景色
        public static System.Drawing.Color FormColor
        {
            get
            {
                return System.Drawing.Color.WhiteSmoke;
            }
        }

        //リソース
        public static System.Drawing.Icon AppIcon
        {
            get
            {
                return Properties.Resources.ims_x10r_128px;
            }
        }
        #endregion

        #region "リセットとの整合合わせ"

        //ポンプ処置抜けアラート時間（分）
        public static double PumpCommAlartTimeMin
        {
            get
            {
                // 43200 divided by 1440 minutes per day gives the 30 days named in the note.
                return 43200;       //インフュージョン開始後30日
            }
        }

        //ポンプ処置抜けアボート時間（分）
        public static double PumpCommAbortTimeMin
        {
            get
            {
                return 240;     //アラート発生後4時間
            }
        }

        //リフィルワーニング注入量デフォルト値（ml）
        public static decimal DefaultRefillAlertVol
        {
            get
            {
                return 0m;
            }
        }

        //通信タイムアウト（ｍｓ）5分
        public static int CommunicationTimeOut
        {
            get
            {
                // 30 * 10 * 1000 = 300,000 ms, which is the five minutes given in the heading.
                return 30 * 10 * 1000;
            }
        }

        //ポンプ駆動スリープ時の消費電流
        public static decimal PumpSleepAmp
        {
            get
            {
                // Currents here are in mA: 0.0160 mA is the 16 uA in the note, and the RF figures
                // below use the same scale.
                return 0.0160m;   //16uA
            }
        }

        //ポンプ着火時の消費電流
        public static decimal PumpDriveAmp
        {
            get
            {
                return 0.1390m;   //139uA
            }
        }

        //RF待機時の消費電流
        public static decimal RFSleepAmp
        {
            get
            {
                return 0.0050m;   //5uA
            }
        }

        //RFポーリング時の消費電流
        public static decimal RFPollingAmp
        {
            get
            {
                return 0.7500m;   //750uA
            }
        }

        //RF受信時の消費電流
        public static decimal RFRecvAmp
        {
            get
            {
                return 2.0000m;   //2000uA
            }
        }

        //RF送信時の消費電流
        public static decimal RFSendAmp
        {
            get
            {
                // Sending draws the most current here, 2.6 mA, which is 162.5 times the pump sleep
                // current.
                return 2.6000m;   //2600uA
            }
        }

        //バッテリ総容量
        public static decimal BatteryCapacity
        {
            get
            {
                return 23.71880m;
            }
        }

        //KVO補正時間（分）
        public static int KVOShift
        {
            get
            {
                // The number of KVO rows (StepTitleList's first three) ahead of the protocol
                // steps; callers number the later steps from it.
                return 3;
            }
        }


        #endregion
    }
}
