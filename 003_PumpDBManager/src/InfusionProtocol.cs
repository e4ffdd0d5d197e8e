/*
 * Holds a dosing protocol of up to 16 steps as six parallel arrays indexed by step, plus a dose
 * range, units and the count of steps in use. Both constructors always allocate full 16-element
 * arrays, and UseSteps, not the array length, says how many leading steps are set. The default
 * constructor and resetParams write the unset markers through initParams, and the copy constructor
 * copies every slot from another protocol. Dispose nulls most of the arrays, after which neither
 * resetParams nor copying from this instance can run.
 */
using System;

namespace PumpDBManager
{
	/// <summary>
	/// 投与プロトコル情報取扱いクラス
	/// </summary>
	public class InfusionProtocol : IDisposable
	{

		/// <summary>
		/// 投与プロトコル最大ステップ数
		/// </summary>
		private const int INFUSIONSTEP_MAX = 16;
		public int InfusionStepMax
		{
			get
			{
				return INFUSIONSTEP_MAX;
			}
		}

		/// <summary>
		/// 繰り返し回数最大値
		/// </summary>
		private const byte REPEATETIMES_MAX = 250;
		public byte RepeateTimesMax
		{
			get
			{
				return REPEATETIMES_MAX;
			}
		}

		/// <summary>
		/// 最終プログラム（繰り返しの終了）
		/// </summary>
		private const byte REPEAT_END = 255;
		/// <summary>
		/// 255 lies above RepeateTimesMax (250), so this end marker stays distinct from any repeat
		/// count within that limit.
		/// </summary>
		public byte RepeatEnd
		{
			get
			{
				return REPEAT_END;
			}
		}

		/// <summary>
		/// 未登録、未使用時の初期値
		/// </summary>
		private const int NULL_VALUE = -1;
		public int NullValue
		{
			get
			{
				return NULL_VALUE;
			}
		}

		/// <summary>
		/// 投与量レンジの下限値
		/// </summary>
		private decimal m_DoseRangeLower;
		public decimal DoseRangeLower
		{
			get
			{
				return m_DoseRangeLower;
			}
			set
			{
				m_DoseRangeLower = value;
			}
		}

		/// <summary>
		/// 投与量レンジの上限値
		/// </summary>
		private decimal m_DoseRangeUpper;
		public decimal DoseRangeUpper
		{
			get
			{
				return m_DoseRangeUpper;
			}
			set
			{
				m_DoseRangeUpper = value;
			}
		}

		private InfusionUnitType m_InfUnit;
		/// <summary>
		/// 単位
		/// </summary>
		public InfusionUnitType InfUnit
		{
			get
			{
				return m_InfUnit;
			}
			set
			{
				m_InfUnit = value;
			}
		}

		/// <summary>
		/// 時間単位
		/// </summary>
		private TimeUnitType m_TUnit;
		public TimeUnitType TUnit
		{
			get
			{
				return m_TUnit;
			}
			set
			{
				m_TUnit = value;
			}
		}

		/// <summary>
		/// 投与設定プログラム数
		/// </summary>
		private int m_UseSteps;
		/// <summary>
		/// Nothing here limits UseSteps to INFUSIONSTEP_MAX; it is only a count stored alongside
		/// the arrays.
		/// </summary>
		public int UseSteps
		{
			get
			{
				return m_UseSteps;
			}
			set
			{
				m_UseSteps = value;
			}
		}


		/// <summary>
		/// 投与量
		/// </summary>
		public decimal[] InfusionAmount;

		/// <summary>
		/// 投与時間
		/// </summary>
		public decimal[] Duration;

		/// <summary>
		/// 投与プログラム番号
		/// </summary>
		public int[] ProgramID;

		/// <summary>
		/// 投与レート繰返し回数
		/// </summary>
		public byte[] RepeatTimes;

		/// <summary>
		/// プログラム開始時間
		/// </summary>
		public double[] StartTime;

		/// <summary>
		/// プログラム終了時間
		/// </summary>
		public double[] EndTime;

		/// <summary>
		/// クラスの新しいインスタンスを初期化します。
		/// </summary>
		public InfusionProtocol()
		{
			//## プロトコルパラメータ初期化 ##
			m_DoseRangeLower = -1;									//投与量レンジ下限値最大値
			m_DoseRangeUpper = -1;									//投与量レンジ上限値最大値
			m_InfUnit = InfusionUnitType.ul_hr;						//投与量単位は、(μl/hr)初期化
			m_TUnit = TimeUnitType.hr;								//時間単位は(hr)初期化
			m_UseSteps = 0;											//設定プログラム数 = 0


			//## プログラム累積データ初期化 ##
			InfusionAmount = new decimal[INFUSIONSTEP_MAX];
			Duration = new decimal[INFUSIONSTEP_MAX];
			ProgramID = new int[INFUSIONSTEP_MAX];
			RepeatTimes = new byte[INFUSIONSTEP_MAX];
			StartTime = new double[INFUSIONSTEP_MAX];
			EndTime = new double[INFUSIONSTEP_MAX];

			//初期化
			initParams();
		}

		/// <summary>
		/// クラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="srcInfusionProtocol">初期化データ元</param>
		public InfusionProtocol(InfusionProtocol srcInfusionProtocol)
		{

            //##プロトコルパラメータ取得##
			m_DoseRangeLower = srcInfusionProtocol.DoseRangeLower;		//投与量レンジ下限値
			// A null source throws NullReferenceException at the first property read.
			m_DoseRangeUpper = srcInfusionProtocol.DoseRangeUpper;		//投与量レンジ上限値
			m_InfUnit = srcInfusionProtocol.InfUnit;					//投与量単位
			m_TUnit = srcInfusionProtocol.TUnit;						//時間単位
			m_UseSteps = srcInfusionProtocol.UseSteps;					//投与プログラム数

			//## プログラム累積データ初期化 ##
			InfusionAmount = new decimal[INFUSIONSTEP_MAX];
			Duration = new decimal[INFUSIONSTEP_MAX];
			ProgramID = new int[INFUSIONSTEP_MAX];
			RepeatTimes = new byte[INFUSIONSTEP_MAX];
			StartTime = new double[INFUSIONSTEP_MAX];
			EndTime = new double[INFUSIONSTEP_MAX];

			//## プログラム累積データ取得 ##
			for (int pIdx = 0; pIdx < INFUSIONSTEP_MAX; pIdx++)
			{
				// The new arrays are filled element by element, so the new protocol shares no
				// array with the source and later edits to either stay separate. A source whose
				// arrays are null after its Dispose, or shorter than 16, throws here.
				InfusionAmount[pIdx] = srcInfusionProtocol.InfusionAmount[pIdx];
				Duration[pIdx] = srcInfusionProtocol.Duration[pIdx];
				ProgramID[pIdx] = srcInfusionProtocol.ProgramID[pIdx];
				RepeatTimes[pIdx] = srcInfusionProtocol.RepeatTimes[pIdx];
				StartTime[pIdx] = srcInfusionProtocol.StartTime[pIdx];
				EndTime[pIdx] = srcInfusionProtocol.EndTime[pIdx];
			}
		}


		/// <summary>
		/// リソースを、破棄に関連付けられているデータの消失を伴わずにアプリケーションで
		///  使用できる状態のままにしておくかどうかを指示します。
		/// </summary>
		public void Dispose()
		{
			// With these references cleared, a later call to initParams, resetParams or the copy
			// constructor using this instance as the source throws NullReferenceException.
			InfusionAmount = null;
			Duration = null;
			ProgramID = null;
			RepeatTimes = null;
		}

		#region ****** メンバ定義 ******

		/// <summary>
		/// パラメータ初期化
		/// </summary>
		private void initParams()
		{
			//プログラム累積データを初期化 
			for (int pIdx = 0; pIdx < INFUSIONSTEP_MAX; pIdx++)
			{
				InfusionAmount[pIdx] = -1;		//投与量：	-1(未設定)
				Duration[pIdx] = -1;			//投与時間：-1(未設定)
				ProgramID[pIdx] = -1;			//投与IDNo：-1(未設定)
				// RepeatTimes is a byte and cannot hold -1, so 0 is its unset value; StartTime and
				// EndTime likewise use 0.
				RepeatTimes[pIdx] = 0;			//繰り返し回数:   0(未設定)
				StartTime[pIdx] = 0;			//開始時間 = 0.00（未設定）
				EndTime[pIdx] = 0;				//終了時間 = 0.00（未設定）
			}
		}

		/// <summary>
		/// 保有プロトコルパラメータ初期化
		/// </summary>
		public void resetParams()
		{
			// Restores the same state as a new instance but refills the existing arrays in place,
			// so any code holding references to these arrays sees the reset values.
			m_DoseRangeLower = -1;			//投与量レンジ下限値最大値
			m_DoseRangeUpper = -1;			//投与量レンジ上限値最大値
			m_InfUnit = InfusionUnitType.ul_hr;		//投与量単位は、(μl/hr)初期化
			m_TUnit = TimeUnitType.hr;				//時間単位は(hr)初期化
			m_UseSteps = 0;				//設定プログラム数 = 0

            initParams();		//プログラム累積データ初期化
		}
		#endregion
	}
}
