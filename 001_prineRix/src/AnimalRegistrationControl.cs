using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using PumpDBManager;

namespace prineRix
{
    /// <summary>
    ///     AnimalRegistrationControlクラスのコントロールを定義しています。
    /// </summary>
    public partial class AnimalRegistrationControl : UserControl
    {
        /// <summary>
        ///     検出した同じシリアル番号のポンプの検出した配列の順番を保持する構造体です。
        /// </summary>
        private struct PumpData
        {
            /// <summary>動物にひも付けるポンプのシリアル番号を格納します。</summary>
            public string PumpSerial;

            /// <summary>ポンプの校正値を格納します。</summary>
            public int CalibValue;
        }

        /// <summary>
        ///     一括設定の機能の為に、登録したコンボボックスの値を構造体に格納します。
        /// </summary>
        private struct CopyData
        {
            /// <summary>動物の識別IDを格納します。</summary>
            public string AnimalID;

            /// <summary>動物の体重を格納します。</summary>
            public string AnimalWeight;

            /// <summary>動物の性別を格納します。</summary>
            public string AnimalSex;

            /// <summary>動物の年齢を格納します。</summary>
            public string AnimalAge;

            /// <summary>動物の種類を格納します。</summary>
            public string AnimalSpecies;

            /// <summary>動物の系統を格納します。</summary>
            public string AnimalStrain;

            /// <summary>動物の投与経路を格納します。</summary>
            public string AdministrationRoute;
        }

        /// <summary>検出したポンプを画面に反映するためのデリゲートです。</summary>
        private delegate void RefreshDetectedPumpDelegate();

        /// <summary>ポンプ検出の中止時に画面のボタンを有効にするためのデリゲートです。</summary>
        private delegate void StopDetectPumpDelegate();

        /// <summary>「Next」ボタンが押された時のイベントです。</summary>
        public event delegateEventHandler clickNextButton;

        /// <summary>「Back」ボタンが押された時のイベントです。</summary>
        public event delegateEventHandler clickBackButton;

        /// <summary>ポンプ検出を開始した時のイベントです。</summary>
        public event delegateEventHandler clickDetectButton;

        /// <summary>ポンプ検出が終了した時のイベントです。</summary>
        public event delegateEventHandler clickDetectEnd;

        /// <summary>入力データをひも付けるStudyHistoryクラス。</summary>
        private StudyHistory m_StudyHist;

        /// <summary>非表示項目 デッドボリューム設定。</summary>
        private DeadVolumeSetting[] m_DVSettings;

        /// <summary>非表示項目 グループID。</summary>
        private string[] m_GroupIDs;

        /// <summary>非表示項目 投与開始時刻。</summary>
        private string[] m_AdminStartTimes;

        /// <summary>表の列番号 Animal ID</summary>
        private const int COL_ANIMAL_ID = 0;

        /// <summary>表の列番号 Weight</summary>
        private const int COL_WEIGHT = 1;

        /// <summary>表の列番号 Pump ID</summary>
        private const int COL_PUMP_ID = 2;

        /// <summary>表の列番号 Cal. value</summary>
        private const int COL_CAL_VAL = 3;

        /// <summary>表の列番号 Sex</summary>
        private const int COL_SEX = 4;

        /// <summary>表の列番号 Age</summary>
        private const int COL_AGE = 5;

        /// <summary>表の列番号 Animal Species</summary>
        private const int COL_SPECIES = 6;

        /// <summary>表の列番号 Animal Strain</summary>
        private const int COL_STRAIN = 7;

        /// <summary>表の列番号 Administration Route</summary>
        private const int COL_ROUTE = 8;

        /// <summary>表の列番号 見えないポンプID</summary>
        private const int COL_RAW_PUMP_ID = 9;

        /// <summary>動物数の初期値です。</summary>
        private const int INITIAL_NUMBEROFANIMALS = 20;

        /// <summary>ソートの向きを保持します。</summary>
        private bool IsSortReverse;

        /// <summary>検出したポンプのリストです。</summary>
        private List<PumpData> m_SelectedPumpList;

        /// <summary>ポンプの情報が入ったポンプリストです。</summary>
        private List<PumpDB> m_PumpList;

        /// <summary>ポンプの情報を保存、読み込みするDataManagementクラスです。</summary>
        private DataManagement m_DM;

        /// <summary>通信中に表示する画面です。</summary>
        private CommunicationForm m_CommunicationForm;

        /// <summary>コピーしたデータです。</summary>
        private CopyData m_CopyData;

        /// <summary>コピー済みかどうかのフラグです。</summary>
        private bool m_IsCopyed;

        /// <summary>通信で使用するCommunicationクラスのオブジェクトです。</summary>
        private Communication m_Communication;

        /// <summary>表示メッセージが含まれているMessageListクラスです。</summary>
        private MessageList m_msglst;

        /// <summary>表示するモードです。</summary>
        private PumpDetectMode m_PumpDetMode;

        /// <summary>ダミーポンプの登録中かどうかのフラグです。</summary>
        private bool m_DummyPumpMode;

        /// <summary>性別情報のコンボボックス中身のMaleの文字列。</summary>
        private string StrComboBoxSex_Male = "Male";

        /// <summary>性別情報のコンボボックス中身のFemaleの文字列。</summary>
        private string StrComboBoxSex_Female = "Female";

        /// <summary>入力チェック 
        ///     必須確認のメッセージボックスのキャプションです。
        /// </summary>
        private string MsgBoxButtonNext_Caption = "Animal Info : Line {0}";

        /// <summary>入力チェック 
        ///     必須確認のメッセージボックスのメッセージです。
        /// </summary>
        private string MsgBoxButtonNext_Message = "The essential information of animal is not entered";

        /// <summary>入力チェック 
        ///     動物数設定のメッセージボックスのキャプションです。
        /// </summary>
        private string MsgBoxSetNumberOfAnimals_Caption = "Error";

        /// <summary>入力チェック
        ///     動物数設定の数字で無い場合のメッセージ。
        /// </summary>
        private string MsgBoxSetNumberOfAnimals_InvalidValueMessage = "Invalid Value";

        /// <summary>入力チェック
        ///     動物数設定で1未満の数字が入力された場合のメッセージです。
        /// </summary>
        private string MsgBoxSetNumberOfAnimals_TooSmallMessage = "Please set 1 or more";

        /// <summary>入力チェック 
        ///     動物数設定で動物数設定の範囲外の数値が入力された場合のメッセージです。
        /// </summary>
        private string MsgBoxSetNumberOfAnimals_TooLargeMessage = "Please set {0} or less";

        /// <summary>入力チェック
        ///     表の値の入力チェックのメッセージボックスのキャプションです。
        /// </summary>
        private string MsgBoxCellValidation_Caption = "Error";

        /// <summary>入力チェック
        ///     表の体重のセルの値で数値でない場合のメッセージです。
        /// </summary>
        private string MsgBoxCellValidation_InvalidWeightRangeMessage = "Invalid Weight Value";

        /// <summary>入力チェック
        ///     表の体重のセルの値で範囲外の数値が入力された場合のメッセージです。
        /// </summary>
        private string MsgBoxCellValidation_InvalidWeightValueMessage = "Invalid Weight Value";

        /// <summary>入力チェック
        ///     表の年齢のセルの値で数値でない場合のメッセージです。
        /// </summary>
        private string MsgBoxCellValidation_InvalidAgeRangeMessage = "Invalid Age Value";

        /// <summary>入力チェック
        ///     表の年齢のセルの値で範囲外の数値が入力された場合のメッセージです。
        /// </summary>
        private string MsgBoxCellValidation_InvalidAgeValueMessage = "Invalid Age Value";

        /// <summary>入力チェック 
        ///     ポンプの状態取得の時に保持しているポンプの数が足りない場合のメッセージが入ります。
        /// </summary>
        private string MsgBoxPumpError_Message = "Some of pumps does not exist. Please Detect pump again.";

        /// <summary>入力チェック 
        ///     ポンプの状態取得の時に保持しているポンプの数が足りない場合のメッセージのキャプションが入ります。
        /// </summary>
        private string MsgBoxPumpError_Caption = "Pump Error";

        /// <summary>ポンプ状態取得の時に、1グループが登録できない場合のメッセージが入ります。</summary>
        private string MsgBoxNoPumpDetect_Message = "Detect No Pump";

        /// <summary>ポンプ状態取得の時に、1グループが登録できない場合のメッセージのキャプションが入ります。</summary>
        private string MsgBoxNoPumpDetect_Caption = "Result";

        /// <summary>
        ///     動物登録画面でポンプ状態取得した時に、ポンプが見つからない場合のメッセージが入ります。
        /// </summary>
        private string MsgBoxCommunicationError = "Communication Error! Check the Network Setting.";

        /// <summary>Pump Detection中止フラグ</summary>
        public static bool detectStopFlag = false;

        /// <summary>
        ///     コンストラクタです。画面の初期設定を行います。
        /// </summary>
        /// <param name="parent">
        ///     使用しません。
        /// </param>
        public AnimalRegistrationControl(object parent)
        {
            // Creates the grid columns in the order that the COL_* constants index, so a column
            // added in the designer must keep those indexes in line.
            InitializeComponent();

            // Paste stays a no-op until Copy has filled m_CopyData at least once.
            m_IsCopyed = false;

            // 動物数の初期設定
            dataGridViewAnimals.RowCount = INITIAL_NUMBEROFANIMALS;
            // Starts the spin box at the initial row count; its range is then fixed to 1 through
            // UserDef.AnimalMax, and buttonSetNumberOfAnimals_Click checks that same range again.
            numericUpDownNumberOfAnimals.Value = dataGridViewAnimals.RowCount;
            numericUpDownNumberOfAnimals.Maximum = UserDef.AnimalMax;
            numericUpDownNumberOfAnimals.Minimum = 1;

            // 年齢の単位のコンボボックスの中身
            comboBoxAgeUnit.Items.Clear();
            // The item order day, week, month matters: buttonNext_Click and writeInputData cast
            // SelectedIndex straight to AnimalAgeUnitType, and setStudyData selects an item by the
            // enum name plus "(s)", so the texts and the order must match the enum.
            comboBoxAgeUnit.Items.Add(AnimalAgeUnitType.day.ToString() + "(s)");
            comboBoxAgeUnit.Items.Add(AnimalAgeUnitType.week.ToString() + "(s)");
            comboBoxAgeUnit.Items.Add(AnimalAgeUnitType.month.ToString() + "(s)");
            comboBoxAgeUnit.SelectedIndex = 0;

            // 性別のコンボボックスの中身
            Sex.Items.Clear();
            // Replaces the designer's three Sex items with the two enum names; on save, any Sex
            // cell whose text is neither name is stored as AnimalSexType.Undefined.
            Sex.Items.Add(AnimalSexType.Male.ToString());
            Sex.Items.Add(AnimalSexType.Female.ToString());

            // Weight and Age cells are checked after the user leaves them, so bad text is cleared
            // before the Next handler converts it.
            dataGridViewAnimals.CellValidated += new DataGridViewCellEventHandler(dataGridViewAnimals_CellValidated);

            m_Communication = null;
            m_CommunicationForm = null;
            m_SelectedPumpList = new List<PumpData>();

            // Header clicks sort only the Animal ID and Pump ID columns; see
            // dataGridViewAnimals_ColumnHeaderMouseClick.
            dataGridViewAnimals.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(dataGridViewAnimals_ColumnHeaderMouseClick);

            // 読み取り専用の列の背景色
            dataGridViewAnimals.Columns[(int)COL_PUMP_ID].DefaultCellStyle.BackColor = Color.WhiteSmoke;
            // Pump ID and Cal. value are read-only in the designer and are written only by
            // RefreshDetectedPump, so they get a grey background to show they cannot be edited.
            dataGridViewAnimals.Columns[(int)COL_CAL_VAL].DefaultCellStyle.BackColor = Color.WhiteSmoke;

            // Delete is enabled later, and only while the grid has more than one row, so the grid
            // never drops below one row.
            buttonPaste.Enabled = false;
            buttonDelete.Enabled = false;
        }

        /// <summary>
        ///     起動後にFormsManagerから4番目に呼ばれ、FormsManagerからStudyHistoryとCustomizeDataを渡し、データ表示のための準備をするメソッドです。
        /// </summary>
        /// <param name="studyhist">
        ///     入力データをひも付けるStudyHistoryクラス。
        /// </param>
        /// <param name="customdata">
        ///     動物の種類、系統、性別、投与経路のコンボボックスの値の元になるCustomizeDataクラス。
        /// </param>
        /// <param name="communication">
        ///     通信で使用するCommunicationクラスのオブジェクトを渡します。
        /// </param>
        /// <param name="pumplist">
        ///     ポンプの情報が入ったList型のポンプリスト。ポンプリストはTop画面の時に生成されており、FormsManager内のメンバのポインタを引数に受ける。
        /// </param>
        /// <param name="dm">
        ///     ポンプの情報を保存、読み込みするメソッドを持っているDataManagementクラス。
        /// </param>
        /// <param name="mode">
        ///     表示するモードを指定します。
        /// </param>

        // 2013/07/19 V.3.1.0　試験領域拡大対応
        // 引数にmodeを追加
        public bool setStudyData(
            ref StudyHistory studyhist, CustomizeData customdata, ref Communication communication, ref List<PumpDB> pumplist, ref DataManagement dm,
            PumpDetectMode mode = PumpDetectMode.NORMAL)
        {
            // 2013/07/19 V.3.1.0　試験領域拡大対応
            // modeを入力
            m_PumpDetMode = mode;

            // Returns false before anything is stored, so the grid, the combo boxes and every
            // member keep their previous contents.
            if (studyhist == null)
            {
                return false;
            }

            // Restarts the dummy pump serial and calibration counters at 1000 for each study, so
            // the first dummy pump is serial "001000" again.
            m_TestPumpID = 1000;
            m_TestCalVal = 1000;

            // 2012/06/07 DataManagementを持っておくように変更
            m_DM = dm;

            // コンボボックスの中身の作成
            AnimalSpecies.Items.Clear();
            // Rebuilds the Species, Strain and Route drop-down lists from customdata; stored
            // values not in these lists are skipped further down, so a cell never holds text the
            // combo box lacks.
            for (int cnt = 0; cnt < customdata.AnimalSpecies.Count; cnt++)
            {
                AnimalSpecies.Items.Add(customdata.AnimalSpecies[cnt]);
            }

            AnimalStrain.Items.Clear();
            for (int cnt = 0; cnt < customdata.AnimalStrain.Count; cnt++)
            {
                AnimalStrain.Items.Add(customdata.AnimalStrain[cnt]);
            }

            AdministrationRoute.Items.Clear();
            for (int cnt = 0; cnt < customdata.AdministrationRoute.Count; cnt++)
            {
                AdministrationRoute.Items.Add(customdata.AdministrationRoute[cnt]);
            }

            try
            {
                // Empties the grid first so no row from an earlier study survives; the branches
                // below set the row count again.
                dataGridViewAnimals.RowCount = 0;

                m_Communication = communication;
                m_PumpList = pumplist;

                // 2011/10/18 ポンプ通信処理の際に、受信検出した時の処理を追加
                if (m_Communication != null)
                {
                    // From here on, pump list replies for the AnimalRegistration status are sent
                    // to getPumpListProcess.
                    m_Communication.setRecvProcess(getPumpListProcess, StudyStatus.AnimalRegistration);
                }

                m_StudyHist = studyhist;

                // Study Information

                // Study ID
                textBoxStudyID.Text = m_StudyHist.StudyInfo.StudyID;

                // Study Name
                textBoxStudyName.Text = m_StudyHist.StudyInfo.StudyName;

                // 2012/08/30 実験時に設定した動物登録情報を表示する
                m_DVSettings = null;
                // The hidden arrays stay null unless existing animals are loaded; buttonNext_Click
                // and writeInputData check for null before they read them.
                m_GroupIDs = null;
                m_AdminStartTimes = null;
                // 2013/07/19 V.3.1.0　試験領域拡大対応
                // modeがNORMALの時のみを追加
                if (m_StudyHist.AnimalInfos.Count > 0 && m_PumpDetMode == PumpDetectMode.NORMAL)
                {
                    // The three arrays line up with the grid rows by index: row i takes the hidden
                    // values of AnimalInfos[i] when the data is saved again.
                    m_DVSettings = new DeadVolumeSetting[m_StudyHist.AnimalInfos.Count];
                    m_GroupIDs = new string[m_StudyHist.AnimalInfos.Count];
                    m_AdminStartTimes = new string[m_StudyHist.AnimalInfos.Count];
                    dataGridViewAnimals.RowCount = m_StudyHist.AnimalInfos.Count;
                    numericUpDownNumberOfAnimals.Value = m_StudyHist.AnimalInfos.Count;
                    // One age unit applies to the whole study, so it is taken from the first
                    // animal only.
                    comboBoxAgeUnit.SelectedItem = m_StudyHist.AnimalInfos[0].AgeUnit.ToString() + "(s)";
                    for (int i = 0; i < m_StudyHist.AnimalInfos.Count; i++)
                    {
                        // Animal ID
                        if (!string.IsNullOrEmpty(m_StudyHist.AnimalInfos[i].AnimalID))
                        {
                            dataGridViewAnimals.Rows[i].Cells[(int)COL_ANIMAL_ID].Value = m_StudyHist.AnimalInfos[i].AnimalID;
                        }
                        // Weight
                        if (m_StudyHist.AnimalInfos[i].AnimalWeight > 0)
                        {
                            // Keeps one decimal place and rounds halves up in size, e.g. 12.35
                            // shows as 12.4; a weight of 0 or less leaves the cell empty.
                            dataGridViewAnimals.Rows[i].Cells[(int)COL_WEIGHT].Value
                                = Math.Round(m_StudyHist.AnimalInfos[i].AnimalWeight, 1, MidpointRounding.AwayFromZero);
                        }
                        // Sex
                        if (m_StudyHist.AnimalInfos[i].Sex != AnimalSexType.Undefined)
                        {
                            dataGridViewAnimals.Rows[i].Cells[(int)COL_SEX].Value = m_StudyHist.AnimalInfos[i].Sex.ToString();
                        }
                        // Age
                        if (m_StudyHist.AnimalInfos[i].AnimalAge > 0)
                        {
                            // Ages of 0 or less leave the cell empty, the same way as weight.
                            dataGridViewAnimals.Rows[i].Cells[(int)COL_AGE].Value = m_StudyHist.AnimalInfos[i].AnimalAge.ToString();
                        }
                        // (Animal Species)
                        if (!string.IsNullOrEmpty(m_StudyHist.AnimalInfos[i].AnimalSpecies) &&
                            customdata.AnimalSpecies.Contains(m_StudyHist.AnimalInfos[i].AnimalSpecies))
                        {
                            // コンボボックスの中に当該系統文字列が含まれている場合のみ項目設定する
                            dataGridViewAnimals.Rows[i].Cells[(int)COL_SPECIES].Value = m_StudyHist.AnimalInfos[i].AnimalSpecies;
                        }
                        // (Animal Strain)
                        if (!string.IsNullOrEmpty(m_StudyHist.AnimalInfos[i].AnimalStrain) &&
                            customdata.AnimalStrain.Contains(m_StudyHist.AnimalInfos[i].AnimalStrain))
                        {
                            // コンボボックスの中に当該系統文字列が含まれている場合のみ項目設定する
                            dataGridViewAnimals.Rows[i].Cells[(int)COL_STRAIN].Value = m_StudyHist.AnimalInfos[i].AnimalStrain;
                        }
                        // (Administration Route)
                        if (!string.IsNullOrEmpty(m_StudyHist.AnimalInfos[i].AdministrationRoute) &&
                            customdata.AdministrationRoute.Contains(m_StudyHist.AnimalInfos[i].AdministrationRoute))
                        {
                            // コンボボックスの中に当該系統文字列が含まれている場合のみ項目設定する
                            dataGridViewAnimals.Rows[i].Cells[(int)COL_ROUTE].Value = m_StudyHist.AnimalInfos[i].AdministrationRoute;
                        }
                        // 非表示項目の設定
                        m_DVSettings[i] = m_StudyHist.AnimalInfos[i].DVSetting;
                        // Group ID and administration start time have no column, so they are kept
                        // aside here and copied back into the rebuilt AnimalInformation objects.
                        m_GroupIDs[i] = m_StudyHist.AnimalInfos[i].GroupID;
                        m_AdminStartTimes[i] = m_StudyHist.AnimalInfos[i].AdministrationStartTime;
                    }
                }
                else
                {
                    // 2013/07/19 V.3.1.0　試験領域拡大対応
                    // modeがNORMALの場合のみ
                    if (m_PumpDetMode == PumpDetectMode.NORMAL)
                    {
                        // その他の条件では20件表示としています。
                        dataGridViewAnimals.RowCount = INITIAL_NUMBEROFANIMALS;
                    }
                    else
                    {
                        // 動物追加の場合は１としています。
                        dataGridViewAnimals.RowCount = 1;
                        // In append mode only one new row is shown, and the age unit stays at
                        // index 0 and cannot be changed.
                        comboBoxAgeUnit.Enabled = false;
                    }
                    // Keeps the spin box in step with the row count that was just chosen.
                    numericUpDownNumberOfAnimals.Value = dataGridViewAnimals.RowCount;
                    comboBoxAgeUnit.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                // Any exception while filling the grid returns false; whatever rows were filled up
                // to then stay in the grid.
                return false;
            }

            // Delete is allowed only when removing a row still leaves at least one.
            if (dataGridViewAnimals.RowCount > 1)
            {
                buttonDelete.Enabled = true;
            }
            else
            {
                buttonDelete.Enabled = false;
            }
            return true;
        }

        /// <summary>
        ///     「 Next >> 」ボタンが押された時の処理を定義しています。
        ///     次の画面(Volume Verification画面)へ遷移します。
        /// </summary>
        /// <param name="sender">
        ///     使用しません。
        /// </param>
        /// <param name="e">
        ///     使用しません。
        /// </param>
        private void buttonNext_Click(object sender, EventArgs e)
        {
            //データのクリア
            AnimalInformation addAnimal;

            // 2013/07/19 V.3.1.0　試験領域拡大対応
            // modeがAPENDの場合の処理を追加
            if (m_PumpDetMode == PumpDetectMode.APPEND)
            {
                // Append mode keeps the existing animals but removes each one whose pump is shown
                // in a grid row and that has no stop reason, because every grid row is added again
                // below.
                bool isEnd = false;
                for (int i = 0; i < m_StudyHist.AnimalInfos.Count; i++)
                {
                    for (int j = 0; j < dataGridViewAnimals.Rows.Count; j++)
                    {
                        if (dataGridViewAnimals.Rows[j].Cells[(int)COL_PUMP_ID].Value != null)
                        {
                            // 表示用のポンプIDに変換して比較する
                            char[] ch = m_StudyHist.AnimalInfos[i].PumpID.ToCharArray();
                            // Masks the first character of the stored serial to its low six bits
                            // so it matches the displayed Pump ID text; RefreshDetectedPump builds
                            // the displayed ID the same way.
                            ch[0] = (char)(ch[0] & 0x3F);
                            string dispPumpID = new string(ch);

                            // A match needs both the same displayed pump ID and a null
                            // AdministrationReasonOfStop; animals that have stopped are always
                            // kept.
                            if (dataGridViewAnimals.Rows[j].Cells[(int)COL_PUMP_ID].Value.ToString() == dispPumpID &&
                                m_StudyHist.AnimalInfos[i].AdministrationReasonOfStop == null)
                            {
                                // After a removal, isEnd ends both loops once i has reached the
                                // end of the shortened list.
                                m_StudyHist.AnimalInfos.RemoveAt(i);
                                if (i >= m_StudyHist.AnimalInfos.Count)
                                {
                                    isEnd = true;
                                    break;
                                }
                                // Steps back so the animal now at index i is checked against every row.
                                i--;
                                break;
                            }
                        }
                    }
                    if (isEnd)
                    {
                        break;
                    }
                }
            }
            else
            {
                // In normal mode the whole list is rebuilt from the grid.
                m_StudyHist.AnimalInfos.Clear();
            }

            try
            {
                // Each row is checked and converted in turn; the first row that fails stops the
                // handler with a message.
                for (int i = 0; i < dataGridViewAnimals.Rows.Count; i++)
                {
                    // 入力チェック
                    if (dataGridViewAnimals.Rows[i].Cells[(int)COL_ANIMAL_ID].Value == null ||
                        dataGridViewAnimals.Rows[i].Cells[(int)COL_WEIGHT].Value == null ||
                        dataGridViewAnimals.Rows[i].Cells[(int)COL_PUMP_ID].Value == null ||
                        dataGridViewAnimals.Rows[i].Cells[(int)COL_CAL_VAL].Value == null)
                    {
                        MessageBox.Show(MsgBoxButtonNext_Message, string.Format(MsgBoxButtonNext_Caption, i + 1));
                        return;
                    }

                    // A cell can hold an empty string rather than null after validation cleared it
                    // or after a pump refresh, so both cases are checked.
                    if (string.IsNullOrEmpty(dataGridViewAnimals.Rows[i].Cells[(int)COL_ANIMAL_ID].Value.ToString()) ||
                        string.IsNullOrEmpty(dataGridViewAnimals.Rows[i].Cells[(int)COL_WEIGHT].Value.ToString()) ||
                        string.IsNullOrEmpty(dataGridViewAnimals.Rows[i].Cells[(int)COL_PUMP_ID].Value.ToString()) ||
                        string.IsNullOrEmpty(dataGridViewAnimals.Rows[i].Cells[(int)COL_CAL_VAL].Value.ToString()))
                    {
                        MessageBox.Show(MsgBoxButtonNext_Message, string.Format(MsgBoxButtonNext_Caption, i + 1));
                        return;
                    }

                    addAnimal = new AnimalInformation();

                    addAnimal.AnimalID = dataGridViewAnimals.Rows[i].Cells[(int)COL_ANIMAL_ID].Value.ToString();
                    // Rounds the same way as the cell check, e.g. 0.05 is saved as 0.1.
                    addAnimal.AnimalWeight = Math.Round(Convert.ToDecimal(dataGridViewAnimals.Rows[i].Cells[(int)COL_WEIGHT].Value), 1, MidpointRounding.AwayFromZero);
                    // 2012/09/28 見えないポンプIDの情報を残して、表示している情報は先頭に'b'を付けて表示をします。
                    addAnimal.PumpID = dataGridViewAnimals.Rows[i].Cells[(int)COL_RAW_PUMP_ID].Value.ToString();
                    // ポンプの校正値を設定します。
                    addAnimal.PumpCalibrationFactor = Convert.ToInt32(dataGridViewAnimals.Rows[i].Cells[(int)COL_CAL_VAL].Value);

                    // FormattedValue gives the shown text, so a cell with no value maps to
                    // Undefined.
                    if ((string)dataGridViewAnimals.Rows[i].Cells[(int)COL_SEX].FormattedValue == AnimalSexType.Female.ToString())
                    {
                        addAnimal.Sex = AnimalSexType.Female;
                    }
                    else if ((string)dataGridViewAnimals.Rows[i].Cells[(int)COL_SEX].FormattedValue == AnimalSexType.Male.ToString())
                    {
                        addAnimal.Sex = AnimalSexType.Male;
                    }
                    else
                    {
                        addAnimal.Sex = AnimalSexType.Undefined;
                    }

                    // The cast depends on the item order set in the constructor.
                    addAnimal.AgeUnit = (AnimalAgeUnitType)comboBoxAgeUnit.SelectedIndex;
                    try
                    {
                        // Age is optional: an empty or non-numeric cell fails Convert.ToInt32 and
                        // is stored as -1.
                        addAnimal.AnimalAge = Convert.ToInt32(dataGridViewAnimals.Rows[i].Cells[(int)COL_AGE].FormattedValue);
                    }
                    catch (Exception exc)
                    {
                        addAnimal.AnimalAge = -1;
                    }

                    try
                    {
                        // The cast fails for a non-string formatted value; the catch stores an
                        // empty string instead.
                        addAnimal.AnimalSpecies = (string)dataGridViewAnimals.Rows[i].Cells[(int)COL_SPECIES].FormattedValue;
                    }
                    catch (Exception exc)
                    {
                        addAnimal.AnimalSpecies = string.Empty;
                    }

                    try
                    {
                        addAnimal.AnimalStrain = (string)dataGridViewAnimals.Rows[i].Cells[(int)COL_STRAIN].FormattedValue;
                    }
                    catch (Exception exc)
                    {
                        addAnimal.AnimalStrain = string.Empty;
                    }
                    try
                    {
                        addAnimal.AdministrationRoute = (string)dataGridViewAnimals.Rows[i].Cells[(int)COL_ROUTE].FormattedValue;
                    }
                    catch (Exception exc)
                    {
                        addAnimal.AdministrationRoute = string.Empty;
                    }

                    // 非表示項目の設定
                    if (m_DVSettings != null && (i < m_DVSettings.Length))
                    {
                        // Hidden values are matched by row position, so they follow row i of the
                        // grid as it is now.
                        addAnimal.DVSetting = m_DVSettings[i];
                    }
                    if (m_GroupIDs != null && (i < m_GroupIDs.Length))
                    {
                        addAnimal.GroupID = m_GroupIDs[i];
                    }
                    if (m_AdminStartTimes != null && (i < m_AdminStartTimes.Length))
                    {
                        addAnimal.AdministrationStartTime = m_AdminStartTimes[i];
                    }
                    // The dead-volume setting is switched off for every animal registered here.
                    addAnimal.DVSetting.EnableDVSetting = false;

                    // Rows are appended in grid order, after any animals that append mode kept.
                    m_StudyHist.AnimalInfos.Add(addAnimal);
                }

                int GroupAnimalCount;
                // 2011/10/25 保存、読み込みパスをDataManagementから引用するように変更
                // 2012/06/29 プログラム毎の展開先のパス取得を、DataManagementに情報を保持するように変更
                m_DM.loadPumpActStateData(ref m_PumpList, m_DM.BaseDirectory);
                // Counts the animals without a group ID; each one needs its own ready pump.
                GroupAnimalCount = 0;
                for (int i = 0; i < m_StudyHist.AnimalInfos.Count; i++)
                {
                    if (m_StudyHist.AnimalInfos[i].GroupID == null || m_StudyHist.AnimalInfos[i].GroupID == string.Empty)
                    {
                        GroupAnimalCount += 1;
                    }
                }
                // Counts the pumps whose loaded state is STATE_READY.
                int Pump_cnt = 0;
                for (int i = 0; i < m_PumpList.Count; i++)
                {
                    if (m_PumpList[i].PumpState == PumpStateType.STATE_READY)
                    {
                        Pump_cnt += 1;
                    }
                }

                // Stops when there are fewer ready pumps than ungrouped animals, e.g. 3 ungrouped
                // animals and 2 ready pumps shows the pump error; AnimalInfos keeps the rebuilt
                // list.
                if (Pump_cnt < GroupAnimalCount)
                {
                    MessageBox.Show(MsgBoxPumpError_Message, MsgBoxPumpError_Caption);
                    return;
                }
                // スタディで使用しているポンプが、ポンプ情報の中に含まれていない場合は、ポンプ未検出として表示
                int PumpMatch_cnt = 0;
                // Reloads the pump state before the serial check, so it sees the saved pump list.
                m_DM.loadPumpActStateData(ref m_PumpList, m_DM.BaseDirectory);
                for (int i = 0; i < m_StudyHist.AnimalInfos.Count; i++)
                {
                    for (int j = 0; j < m_PumpList.Count; j++)
                    {
                        // Compares the raw pump ID from the hidden column with the stored serial;
                        // every match counts, so two animals with the same serial add two.
                        if (m_StudyHist.AnimalInfos[i].PumpID == m_PumpList[j].PumpSerialNumber)
                        {
                            PumpMatch_cnt += 1;
                        }
                    }
                }
                // With 4 animals and only 3 matching serials, the pump error is shown and the
                // screen does not move on.
                if (PumpMatch_cnt < m_StudyHist.AnimalInfos.Count)
                {
                    MessageBox.Show(MsgBoxPumpError_Message, MsgBoxPumpError_Caption);
                    return;
                }
            }
            catch (Exception exc)
            {
                // Any conversion or load exception also keeps the user on this screen, without a
                // message.
                return;
            }

            // The hidden arrays are cleared only after every check has passed, so a failed attempt
            // can be retried with them still in place.
            m_DVSettings = null;
            m_GroupIDs = null;
            m_AdminStartTimes = null;
            // 次の画面に進ませるように処理する
            if (clickNextButton != null)
            {
                // The handler for this event moves on to the next screen; nothing happens if
                // nobody subscribed.
                clickNextButton(sender, e);
            }

            return; // 終了
        }

        /// <summary>
        ///     「   Back   」ボタンが押された時の処理を定義しています。
        ///     Top画面へ遷移します。
        /// </summary>
        /// <param name="sender">
        ///     使用しません。
        /// </param>
        /// <param name="e">
        ///     使用しません。
        /// </param>
        private void buttonBack_Click(object sender, EventArgs e)
        {
            // 2013/07/19 V.3.1.0　試験領域拡大対応
            // modeがNORMALの場合のみ
            if (m_PumpDetMode == PumpDetectMode.NORMAL)
            {
                // 今、作成中のデータを保存しておく
                writeInputData();
            }

            // The hidden arrays are dropped, so a later setStudyData reloads them from
            // AnimalInfos.
            m_DVSettings = null;
            m_GroupIDs = null;
            m_AdminStartTimes = null;
            // 前の画面に戻すように処理する
            if (clickBackButton != null)
            {
                // Append mode skips writeInputData above, so Cancel leaves AnimalInfos as it was.
                clickBackButton(sender, e);
            }

            return;
        }

        /// <summary>
        ///     「Set」ボタンが押された時の処理を定義しています。
        ///     動物数を指定した数に設定します。
        ///     設定する数は1～UserDef.AnimalMaxです。
        /// </summary>
        /// <param name="sender">
        ///     使用しません。
        /// </param>
        /// <param name="e">
        ///     使用しません。
        /// </param>
        private void buttonSetNumberOfAnimals_Click(object sender, EventArgs e)
        {
            // The spin box already limits the value to 1 through UserDef.AnimalMax; the checks
            // below show a message if a value outside that range still arrives.
            int num;

            try
            {
                //「Number of Animals」に入力されている値を変換してみる
                num = Convert.ToInt32(numericUpDownNumberOfAnimals.Value);
            }
            catch (Exception exc)
            {
                // Convert.ToInt32 on the decimal spin box value fails only when the value cannot
                // fit in an int.
                MessageBox.Show(MsgBoxSetNumberOfAnimals_InvalidValueMessage, MsgBoxSetNumberOfAnimals_Caption);
                return;
            }

            //入力された情報の適性を確認する
            if (num <= 0)
            {
                // A count of 0 or less is refused with a message and the grid is left unchanged.
                MessageBox.Show(MsgBoxSetNumberOfAnimals_TooSmallMessage, MsgBoxSetNumberOfAnimals_Caption);
                return;
            }
            else if (num > UserDef.AnimalMax)
            {
                // The limit is put into the {0} placeholder of the message.
                MessageBox.Show(string.Format(MsgBoxSetNumberOfAnimals_TooLargeMessage, UserDef.AnimalMax), MsgBoxSetNumberOfAnimals_Caption);
                return;
            }

            //動物登録数を指定した数に変更する
            dataGridViewAnimals.RowCount = num;

            // Setting RowCount adds empty rows at the bottom or removes rows from the bottom; the
            // Delete button then follows the new count.
            if (dataGridViewAnimals.RowCount > 1)
            {
                buttonDelete.Enabled = true;
            }
            else
            {
                buttonDelete.Enabled = false;
            }
        }

        /// <summary>
        ///     検出表示が表示され、ポンプ検出の中止のメッセージのキャラクタが定義されていたら、画面のボタンを有効にし、検出表示と一緒に終了させます。
        /// </summary>
        private void StopDetectPump()
        {
            // Runs on the UI thread through Invoke from getPumpListProcess; only re-enables the
            // buttons that buttonPumpDetect_Click turned off.
            buttonPumpDetect.Enabled = true;
            buttonBack.Enabled = true;
            buttonNext.Enabled = true;
        }

        /// <summary>
        ///     ポンプの検出が正常に終了した時に、ポンプの検出をしてきた配列を順番に画面に登録し、ポンプの状態をファイルに書き込む処理を行います。
        /// </summary>
        private void RefreshDetectedPump()
        {
            // Counts the rows that got a pump, to decide below whether detection is finished.
            int pump_cnt = 0;
            for (int i = 0; i < dataGridViewAnimals.RowCount; i++)
            {
                // Row i gets the i-th detected pump, in the order getPumpListProcess or the dummy
                // button added them; rows after the last pump are blanked.
                if (i < m_SelectedPumpList.Count)
                {
                    // 2012/09/28 内部処理用のポンプIDを文字列先頭に'b'が付いているので、文字列先頭の文字種を変換してから登録をします。
                    char[] ch = m_SelectedPumpList[i].PumpSerial.ToCharArray();
                    // Only the shown ID has its first character masked; the hidden RawPumpID
                    // column keeps the full serial, and buttonNext_Click saves that one.
                    ch[0] = (char)(ch[0] & 0x3F);
                    dataGridViewAnimals.Rows[i].Cells[(int)COL_PUMP_ID].Value = new string(ch);
                    dataGridViewAnimals.Rows[i].Cells[(int)COL_RAW_PUMP_ID].Value = m_SelectedPumpList[i].PumpSerial;
                    // The calibration value is stored as text, and buttonNext_Click converts it
                    // back with Convert.ToInt32.
                    dataGridViewAnimals.Rows[i].Cells[(int)COL_CAL_VAL].Value = m_SelectedPumpList[i].CalibValue.ToString();

                    pump_cnt++;
                }
                else
                {
                    // Blanked cells hold an empty string, which the Next handler reports as
                    // missing input.
                    dataGridViewAnimals.Rows[i].Cells[(int)COL_PUMP_ID].Value = string.Empty;
                    dataGridViewAnimals.Rows[i].Cells[(int)COL_CAL_VAL].Value = string.Empty;
                }
            }

            // Detection ends when the user asked to stop or when every row has a pump, e.g. 20
            // rows and 20 pumps; the flag is cleared here so the next detection starts fresh.
            if (detectStopFlag || pump_cnt == dataGridViewAnimals.RowCount)
            {
                detectStopFlag = false;
                buttonPumpDetect.Enabled = true;
                buttonBack.Enabled = true;
                buttonNext.Enabled = true;
                m_DummyPumpMode = false;
                if (clickDetectEnd != null)
                {
                    // Tells the owner detection is over; the event is raised with null arguments.
                    clickDetectEnd(null, null);
                }
            }
            else
            {
                if (m_DummyPumpMode)
                {
                    // In dummy mode the next dummy pump is added instead of asking the network
                    // again.
                    buttonSetDummyPump.PerformClick();
                }
                else
                {

                    // 2012/06/15 未検出のポンプがあるか、見つけ損ねている場合、自動でポンプ検出を延長する。
                    buttonPumpDetect.Enabled = true;
                    // PerformClick does nothing on a disabled button, so Detect is enabled just
                    // long enough to start the next round and then disabled again while it runs.
                    buttonPumpDetect.PerformClick();
                    buttonPumpDetect.Enabled = false;
                }
            }

            // 2012/06/07 DataManagementのパスをベースにするように変更
            // 2011/10/25 保存、読み込みパスをDataManagementから引用するように変更
            // 2012/06/29 プログラム毎の展開先のパス取得を、DataManagementに情報を保持するように変更
            m_DM.savePumpActStateData(m_PumpList, m_DM.BaseDirectory);
        }

        /// <summary>
        ///     「 Copy  」ボタンが押された時の処理を定義しています。
        ///     表の選択している行のデータをコピーします。
        /// </summary>
        /// <param name="sender">
        ///     使用しません。
        /// </param>
        /// <param name="e">
        ///     使用しません。
        /// </param>
        private void buttonCopy_Click(object sender, EventArgs e)
        {
            // コピーしていない状態 →「  Paste  」ボタンを使用できなくするフラグ＝false
            // フラグを立てる
            m_IsCopyed = true;
            // Paste is enabled before the row is read, and the flag stays set for the rest of the
            // screen's life.
            buttonPaste.Enabled = true;

            // 選択している行を求める
            int line = dataGridViewAnimals.CurrentCell.RowIndex;

            // 入力チェック
            if (dataGridViewAnimals.Rows[line].Cells[(int)COL_ANIMAL_ID].Value != null)
            {
                // Copies the seven user columns only; Pump ID, Cal. value and the raw ID are never
                // copied, so a pump cannot be given to two rows this way.
                m_CopyData.AnimalID = dataGridViewAnimals.Rows[line].Cells[(int)COL_ANIMAL_ID].Value.ToString();
            }
            else
            {
                // Empty cells are copied as empty strings so a paste clears the same cells in the
                // target row.
                m_CopyData.AnimalID = string.Empty;
            }

            if (dataGridViewAnimals.Rows[line].Cells[(int)COL_WEIGHT].Value != null)
            {
                m_CopyData.AnimalWeight = dataGridViewAnimals.Rows[line].Cells[(int)COL_WEIGHT].Value.ToString();
            }
            else
            {
                m_CopyData.AnimalWeight = string.Empty;
            }

            if (dataGridViewAnimals.Rows[line].Cells[(int)COL_SEX].Value != null)
            {
                m_CopyData.AnimalSex = dataGridViewAnimals.Rows[line].Cells[(int)COL_SEX].Value.ToString();
            }
            else
            {
                m_CopyData.AnimalSex = string.Empty;
            }

            if (dataGridViewAnimals.Rows[line].Cells[(int)COL_AGE].Value != null)
            {
                m_CopyData.AnimalAge = dataGridViewAnimals.Rows[line].Cells[(int)COL_AGE].Value.ToString();
            }
            else
            {
                m_CopyData.AnimalAge = string.Empty;
            }

            if (dataGridViewAnimals.Rows[line].Cells[(int)COL_SPECIES].Value != null)
            {
                m_CopyData.AnimalSpecies = dataGridViewAnimals.Rows[line].Cells[(int)COL_SPECIES].Value.ToString();
            }
            else
            {
                m_CopyData.AnimalSpecies = string.Empty;
            }

            if (dataGridViewAnimals.Rows[line].Cells[(int)COL_STRAIN].Value != null)
            {
                m_CopyData.AnimalStrain = dataGridViewAnimals.Rows[line].Cells[(int)COL_STRAIN].Value.ToString();
            }
            else
            {
                m_CopyData.AnimalStrain = string.Empty;
            }

            if (dataGridViewAnimals.Rows[line].Cells[(int)COL_ROUTE].Value != null)
            {
                m_CopyData.AdministrationRoute = dataGridViewAnimals.Rows[line].Cells[(int)COL_ROUTE].Value.ToString();
            }
            else
            {
                m_CopyData.AdministrationRoute = string.Empty;
            }
        }

        /// <summary>
        ///     「 Paste  」ボタンが押された時の処理を定義しています。
        ///     表のペースト先の行にデータをペーストします。
        /// </summary>
        /// <param name="sender">
        ///     使用しません。
        /// </param>
        /// <param name="e">
        ///     使用しません。
        /// </param>
        private void buttonPaste_Click(object sender, EventArgs e)
        {
            if (!m_IsCopyed)
            {
                // A paste before any copy does nothing.
                return;
            }

            // 選択している行を求める
            int line = dataGridViewAnimals.CurrentCell.RowIndex;

            // 選択している行に登録
            dataGridViewAnimals.Rows[line].Cells[(int)COL_ANIMAL_ID].Value = m_CopyData.AnimalID;
            dataGridViewAnimals.Rows[line].Cells[(int)COL_WEIGHT].Value = m_CopyData.AnimalWeight;
            dataGridViewAnimals.Rows[line].Cells[(int)COL_SEX].Value = m_CopyData.AnimalSex;
            dataGridViewAnimals.Rows[line].Cells[(int)COL_AGE].Value = m_CopyData.AnimalAge;
            dataGridViewAnimals.Rows[line].Cells[(int)COL_SPECIES].Value = m_CopyData.AnimalSpecies;
            dataGridViewAnimals.Rows[line].Cells[(int)COL_STRAIN].Value = m_CopyData.AnimalStrain;
            dataGridViewAnimals.Rows[line].Cells[(int)COL_ROUTE].Value = m_CopyData.AdministrationRoute;

            // ペーストしている行が表の最終行でなかったら、一つ下の行を選択状態にする
            if (line < dataGridViewAnimals.RowCount - 1)
            {
                // Selecting the cell below lets repeated pastes run down the grid; on the last row
                // the selection stays where it is.
                dataGridViewAnimals.Rows[line + 1].Cells[dataGridViewAnimals.CurrentCell.ColumnIndex].Selected = true;
            }
        }

        /// <summary>
        ///     「 Delete  」ボタンが押された時の処理を定義しています。
        ///     表の選択している行のデータを削除します。
        /// </summary>
        /// <param name="sender">
        ///     使用しません。
        /// </param>
        /// <param name="e">
        ///     使用しません。
        /// </param>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // The last remaining row is never deleted; at one row this handler only updates the
            // button state.
            if (dataGridViewAnimals.RowCount > 1)
            {
                // 選択している行を求める
                int line = dataGridViewAnimals.CurrentCell.RowIndex;

                // 選択している行を削除
                dataGridViewAnimals.Rows.RemoveAt(line);

                // 数値の設定
                numericUpDownNumberOfAnimals.Value = dataGridViewAnimals.RowCount;
            }

            if (dataGridViewAnimals.RowCount > 1)
            {
                buttonDelete.Enabled = true;
            }
            else
            {
                buttonDelete.Enabled = false;
            }
        }

        /// <summary>
        ///     体重のセルの値チェック
        /// </summary>
        /// <param name="sender">
        ///     使用しません。
        /// </param>
        /// <param name="e">
        ///     イベントの値
        /// </param>
        private void dataGridViewAnimals_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores events with a row index outside the grid, such as -1.
            if ((e.RowIndex < 0) || (e.RowIndex >= dataGridViewAnimals.RowCount))
            {
                return;
            }

            // Only Weight and Age are checked; other columns pass unchanged.
            switch (e.ColumnIndex)
            {
                // 動物の体重表

                case (int)COL_WEIGHT:
                    try
                    {
                        double convdata;
                        // A value that double.TryParse cannot read is cleared without a message.
                        if (dataGridViewAnimals.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null &&
                            !double.TryParse(dataGridViewAnimals.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString(), out convdata))
                        {
                            dataGridViewAnimals.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = string.Empty;
                        }

                        // An empty or cleared weight is allowed here; the Next handler reports it
                        // as missing.
                        if (dataGridViewAnimals.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
                        {
                            return;
                        }
                        if (string.IsNullOrEmpty(dataGridViewAnimals.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()))
                        {
                            return;
                        }

                        //入力された情報の適性を確認する
                        if (Math.Round(Convert.ToDecimal(dataGridViewAnimals.Rows[e.RowIndex].Cells[e.ColumnIndex].Value), 1, MidpointRounding.AwayFromZero) <= 0.0M)
                        {
                            // 入力チェック
                            MessageBox.Show(MsgBoxCellValidation_InvalidWeightRangeMessage, MsgBoxCellValidation_Caption);
                            dataGridViewAnimals.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = string.Empty;
                        }
                    }
                    catch (Exception exc)
                    {
                        // 入力チェック
                        MessageBox.Show(MsgBoxCellValidation_InvalidWeightValueMessage, MsgBoxCellValidation_Caption);
                        dataGridViewAnimals.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = string.Empty;
                    }
                    break;

                case (int)COL_AGE:
                    // 年齢の表
                    try
                    {
                        // 入力チェック
                        if (dataGridViewAnimals.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
                        {
                            // An empty age is allowed, since age is optional.
                            return;
                        }
                        if (string.IsNullOrEmpty(dataGridViewAnimals.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()))
                        {
                            return;
                        }

                        //入力された情報の適性を確認する
                        if (Math.Round(Convert.ToDecimal(dataGridViewAnimals.Rows[e.RowIndex].Cells[e.ColumnIndex].Value), 0, MidpointRounding.AwayFromZero) <= 0.0M)
                        {
                            // 入力チェック
                            MessageBox.Show(MsgBoxCellValidation_InvalidAgeRangeMessage, MsgBoxCellValidation_Caption);
                            dataGridViewAnimals.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = string.Empty;
                        }
                    }
                    catch (Exception exc)
                    {
                        // 入力チェック
                        MessageBox.Show(MsgBoxCellValidation_InvalidAgeValueMessage, MsgBoxCellValidation_Caption);
                        dataGridViewAnimals.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = string.Empty;
                    }
                    break;
            }
        }

        /// <summary>
        ///     動物登録画面で入力された値をクラスに保存する処理を定義しています。
        /// </summary>
        /// <returns>
        ///     入力データが正しく格納された場合は「true」、不正な値が含まれていた場合は「false」。
        /// </returns>
        private bool writeInputData()
        {
            //データのクリア
            m_StudyHist.AnimalInfos.Clear();

            try
            {
                AnimalInformation addAnimal;

                // Builds one AnimalInformation per row in grid order, with the same conversions as
                // buttonNext_Click but without the required-field check.
                for (int i = 0; i < dataGridViewAnimals.Rows.Count; i++)
                {
                    addAnimal = new AnimalInformation();

                    // (Animal ID)
                    if (dataGridViewAnimals.Rows[i].Cells[(int)COL_ANIMAL_ID].Value != null)
                    {
                        // AnimalID is set only when the cell is not null; a null cell leaves
                        // whatever default AnimalInformation gives.
                        if (!string.IsNullOrEmpty(dataGridViewAnimals.Rows[i].Cells[(int)COL_ANIMAL_ID].Value.ToString()))
                        {
                            addAnimal.AnimalID = dataGridViewAnimals.Rows[i].Cells[(int)COL_ANIMAL_ID].Value.ToString();
                        }
                        else
                        {
                            addAnimal.AnimalID = string.Empty;
                        }
                    }

                    // Weight
                    if (dataGridViewAnimals.Rows[i].Cells[(int)COL_WEIGHT].Value != null &&
                        !string.IsNullOrEmpty(dataGridViewAnimals.Rows[i].Cells[(int)COL_WEIGHT].Value.ToString()))
                    {
                        // Empty weight cells are skipped, so the default weight stays.
                        addAnimal.AnimalWeight = Math.Round(Convert.ToDecimal(dataGridViewAnimals.Rows[i].Cells[(int)COL_WEIGHT].Value), 1, MidpointRounding.AwayFromZero);
                    }

                    // Sex
                    if ((string)dataGridViewAnimals.Rows[i].Cells[(int)COL_SEX].FormattedValue == AnimalSexType.Female.ToString())
                    {
                        addAnimal.Sex = AnimalSexType.Female;
                    }
                    else if ((string)dataGridViewAnimals.Rows[i].Cells[(int)COL_SEX].FormattedValue == AnimalSexType.Male.ToString())
                    {
                        addAnimal.Sex = AnimalSexType.Male;
                    }
                    else
                    {
                        addAnimal.Sex = AnimalSexType.Undefined;
                    }

                    // (Age)
                    addAnimal.AgeUnit = (AnimalAgeUnitType)comboBoxAgeUnit.SelectedIndex;
                    try
                    {
                        // A failed age conversion stores addAnimal.NullValue here, whereas the
                        // Next handler stores -1.
                        addAnimal.AnimalAge = Convert.ToInt32(dataGridViewAnimals.Rows[i].Cells[(int)COL_AGE].FormattedValue);
                    }
                    catch (Exception exc)
                    {
                        addAnimal.AnimalAge = addAnimal.NullValue;
                    }

                    // (Animal Species)
                    try
                    {
                        // Combo cells with no choice give their formatted text, or an empty string
                        // if the cast fails.
                        addAnimal.AnimalSpecies = (string)dataGridViewAnimals.Rows[i].Cells[(int)COL_SPECIES].FormattedValue;
                    }
                    catch (Exception exc)
                    {
                        addAnimal.AnimalSpecies = string.Empty;
                    }

                    // (Animal Strain)
                    try
                    {
                        addAnimal.AnimalStrain = (string)dataGridViewAnimals.Rows[i].Cells[(int)COL_STRAIN].FormattedValue;
                    }
                    catch (Exception exc)
                    {
                        addAnimal.AnimalStrain = string.Empty;
                    }
                    // (Administration Route)
                    try
                    {
                        addAnimal.AdministrationRoute = (string)dataGridViewAnimals.Rows[i].Cells[(int)COL_ROUTE].FormattedValue;
                    }
                    catch (Exception exc)
                    {
                        addAnimal.AdministrationRoute = string.Empty;
                    }

                    // 非表示項目の設定
                    if (m_DVSettings != null && (i < m_DVSettings.Length))
                    {
                        // Hidden values go back to the same row index they were loaded from in
                        // setStudyData.
                        addAnimal.DVSetting = m_DVSettings[i];
                    }
                    if (m_GroupIDs != null && (i < m_GroupIDs.Length))
                    {
                        addAnimal.GroupID = m_GroupIDs[i];
                    }
                    if (m_AdminStartTimes != null && (i < m_AdminStartTimes.Length))
                    {
                        addAnimal.AdministrationStartTime = m_AdminStartTimes[i];
                    }

                    // Pump IDs are not saved here, so a later setStudyData shows rows without
                    // pumps.
                    m_StudyHist.AnimalInfos.Add(addAnimal);
                }
            }
            catch (Exception ex)
            {
                // Returns false on the first exception; AnimalInfos then holds only the rows added
                // before it.
                return false;
            }
            return true;
        }

        /// <summary>
        ///     起動後にFormsManagerから2番目に呼ばれ、表示テキストの変更を行うメソッドです。
        /// </summary>
        /// <param name="msglst">
        ///     表示メッセージが含まれているMessageListクラス。
        /// </param>
        /// <param name="mode">
        ///     表示するモードを指定します。
        /// </param>
        // 2013/07/19 V.3.1.0　試験領域拡大対応
        // mode追加
        public void drawText(MessageList msglst, PumpDetectMode mode = PumpDetectMode.NORMAL)
        {
            // With a null list nothing changes: the English defaults stay and m_msglst keeps its
            // earlier value.
            if (msglst != null)
            {
                // Study Information
                groupBoxStudyInformation.Text = msglst.ARegistration.GroupBoxStudyInformation;
                // Labels, buttons and column headers all take their text from the ARegistration
                // and Button groups of the list.
                labelStudyID.Text = msglst.ARegistration.LabelStudyID;
                labelStudyName.Text = msglst.ARegistration.LabelStudyName;

                // 各ボタン
                buttonNext.Text = msglst.Button.Next;

                labelAnimals.Text = msglst.ARegistration.LabelAnimals;
                buttonPumpDetect.Text = msglst.ARegistration.ButtonPumpDetect;
                labelNumberOfAnimals.Text = msglst.ARegistration.LabelNumberOfAnimals;
                buttonSetNumberOfAnimals.Text = msglst.Button.Set;
                labelAgeUnit.Text = msglst.ARegistration.LabelAgeUnit;

                // 2013/07/19 V.3.1.0　試験領域拡大対応
                // ボタンの表示切替
                if (mode == PumpDetectMode.APPEND)
                {
                    // Backボタン
                    buttonBack.Text = msglst.Button.Cancel;
                }
                else
                {
                    // 戻るボタン
                    buttonBack.Text = msglst.Button.Back;
                }
                buttonCopy.Text = msglst.Button.Copy;
                buttonPaste.Text = msglst.Button.Paste;
                buttonDelete.Text = msglst.Button.Delete;

                // 表ヘッダー

                AnimalID.HeaderText = msglst.ARegistration.ListAnimalIDHeaderText;
                // Only the visible columns get header text; the hidden raw pump ID column keeps
                // its designer text.
                Weight.HeaderText = msglst.ARegistration.ListWeightHeaderText;
                PumpID.HeaderText = msglst.ARegistration.ListPumpIDHeaderText;
                CalFactor.HeaderText = msglst.ARegistration.ListCalFactorHeaderText;
                Sex.HeaderText = msglst.ARegistration.ListSexHeaderText;
                Age.HeaderText = msglst.ARegistration.ListAgeHeaderText;
                AnimalSpecies.HeaderText = msglst.ARegistration.ListAnimalSpeciesHeaderText;
                AnimalStrain.HeaderText = msglst.ARegistration.ListAnimalStrainHeaderText;
                AdministrationRoute.HeaderText = msglst.ARegistration.ListAdministrationRouteHeaderText;

                // メッセージ等
                MsgBoxButtonNext_Caption = msglst.ARegistration.MsgBoxButtonNext_Caption;
                MsgBoxButtonNext_Message = msglst.ARegistration.MsgBoxButtonNext_Message;

                MsgBoxSetNumberOfAnimals_Caption = msglst.ARegistration.MsgBoxSetNumberOfAnimals_Caption;
                MsgBoxSetNumberOfAnimals_InvalidValueMessage = msglst.ARegistration.MsgBoxSetNumberOfAnimals_InvalidValueMessage;
                MsgBoxSetNumberOfAnimals_TooSmallMessage = msglst.ARegistration.MsgBoxSetNumberOfAnimals_TooSmallMessage;
                // This message keeps a {0} placeholder that buttonSetNumberOfAnimals_Click fills
                // with UserDef.AnimalMax.
                MsgBoxSetNumberOfAnimals_TooLargeMessage = msglst.ARegistration.MsgBoxSetNumberOfAnimals_TooLargeMessage;

                MsgBoxCellValidation_Caption = msglst.ARegistration.MsgBoxCellValidation_Caption;
                MsgBoxCellValidation_InvalidWeightRangeMessage = msglst.ARegistration.MsgBoxCellValidation_InvalidWeightRangeMessage;
                MsgBoxCellValidation_InvalidWeightValueMessage = msglst.ARegistration.MsgBoxCellValidation_InvalidWeightValueMessage;
                MsgBoxCellValidation_InvalidAgeRangeMessage = msglst.ARegistration.MsgBoxCellValidation_InvalidAgeRangeMessage;
                MsgBoxCellValidation_InvalidAgeValueMessage = msglst.ARegistration.MsgBoxCellValidation_InvalidAgeValueMessage;

                MsgBoxPumpError_Message = msglst.ARegistration.MsgBoxPumpError_Message;
                MsgBoxPumpError_Caption = msglst.ARegistration.MsgBoxPumpError_Caption;
                MsgBoxNoPumpDetect_Message = msglst.ARegistration.MsgBoxNoPumpDetect_Message;
                MsgBoxNoPumpDetect_Caption = msglst.ARegistration.MsgBoxNoPumpDetect_Caption;
                MsgBoxCommunicationError = msglst.ARegistration.MsgBoxCommunicationError;

                // 性別情報のコンボボックスの中身
                StrComboBoxSex_Male = msglst.ARegistration.StrComboBoxSex_Male;
                StrComboBoxSex_Female = msglst.ARegistration.StrComboBoxSex_Female;

                // Kept for the CommunicationForm and NetworkSettingForm that
                // buttonPumpDetect_Click creates.
                m_msglst = msglst;
            }

            return;
        }

        /// <summary>
        ///     ポンプ検出に成功して、ポンプのリストとして配列を保存し、detectstateのフレームを閉じるための情報を渡し、
        ///     検出情報を格納に成功した配列からポンプ検出画面に画面を渡します。
        /// </summary>
        /// <param name="pumplist">
        ///     ポンプ検出画面から受け取った、ポンプ検出の配列。
        /// </param>
        /// <param name="recvresult">
        ///     受信結果。
        /// </param>
        private void getPumpListProcess(byte[] pumplist, Communication.RecvCode recvresult)
        {
            // Runs in the Communication receive callback, which is why every grid update below
            // goes through Invoke to the control's thread.
            if (m_CommunicationForm != null)
            {
                // フレーム開いている場合のみclose
                if (!m_CommunicationForm.IsDisposed)
                {
                    // 条件を満たして閉じるかキャンセルで閉じる時、検出終了作業を行い、ポンプの検出の画面を閉じるためのtrueを渡します。
                    m_CommunicationForm.IsClose = true;

                    // Closes the wait dialog and re-enables the buttons for every reply, whether
                    // or not it is valid.
                    Invoke(new StopDetectPumpDelegate(StopDetectPump));
                }

                // 動物登録画面で通信中にCancel（detectStateが開いていると思い込んでいる）
                if (detectStopFlag)
                {
                    // A stop request also closes the dialog; RefreshDetectedPump sees the same
                    // flag and ends the detection loop.
                    m_CommunicationForm.IsClose = true;
                    Invoke(new StopDetectPumpDelegate(StopDetectPump));
                }
            }

            // Replies with any result code other than RECV_NOERROR are ignored apart from closing the
            // dialog above.
            if (recvresult == Communication.RecvCode.RECV_NOERROR)
            {
                // Each valid reply replaces the whole detected list, so rows are assigned from
                // this reply only.
                m_SelectedPumpList.Clear();
                // The reply must be at least three bytes and start with 0xF0; otherwise a "no
                // pump" message is shown and the grid is left unchanged.
                if (pumplist.Length >= 3 && pumplist[0] == 0xF0)
                {
                    // Bytes 1 and 2 give the payload length, high byte first: 0x00, 0x10 gives 16,
                    // which is two 8-byte pump records.
                    int PumpListLen = pumplist[1] * 256 + pumplist[2];

                    // A zero length or one that is not a multiple of 8, e.g. 20, is refused; the
                    // refresh then runs with an empty list and blanks every pump cell.
                    if (PumpListLen == 0 || (PumpListLen % 8) != 0)
                    {
                        this.Invoke(new RefreshDetectedPumpDelegate(RefreshDetectedPump));
                        return;
                    }

                    // Stops at the real end of the array, so if the length field is larger than
                    // the bytes received, only whole 8-byte records are read.
                    int pumpListEnd = Math.Min(pumplist.Length, 3 + PumpListLen);
                    for (int i = 3; i + 8 <= pumpListEnd; i += 8)
                    {
                        string PumpSerial = string.Empty;
                        // The first six bytes of each record are taken one byte per character as
                        // the serial.
                        for (int j = 0; j < 6; j++)
                        {
                            PumpSerial += ((char)pumplist[i + j]).ToString();
                        }

                        // The last two bytes give the calibration value, high byte first, e.g.
                        // 0x03, 0xE8 gives 1000.
                        int CalibValue = pumplist[i + 6] * 256 + pumplist[i + 7];

                        bool IsNewPump = true;
                        // Looks for the serial in the shared pump list; the first match decides
                        // whether the pump can be offered.
                        for (int j = 0; j < m_PumpList.Count; j++)
                        {
                            // ローカルポンプリストに存在するポンプはシリアルで判断する
                            if (m_PumpList[j].PumpSerialNumber == PumpSerial)
                            {
                                IsNewPump = false;

                                // 既存のポンプがEMPTYであれば登録できる条件とする
                                if (m_PumpList[j].PumpCondition == PumpConditionType.STATE_USED)
                                {
                                    // USEDならば登録不可
                                    break;
                                }
                                else if (m_PumpList[j].PumpCondition == PumpConditionType.STATE_ERROR)
                                {
                                    // 2012/11/29 動物と紐づいているポンプのエラーを新しいポンプと混ぜて管理してしまう。
                                    break;
                                }

                                // 2013/07/19 V.3.1.0　試験領域拡大対応
                                // 処理を追加。APPENDの場合はpumpが使われている場合は追加しない
                                if (m_PumpDetMode == PumpDetectMode.APPEND)
                                {
                                    // In append mode a known pump must also be in the ready state
                                    // to be offered.
                                    if (m_PumpList[j].PumpState != PumpStateType.STATE_READY)
                                    {
                                        break;
                                    }
                                }

                                PumpData working;
                                working.PumpSerial = PumpSerial;
                                working.CalibValue = CalibValue;
                                // The detected list keeps the order of the reply, which is the
                                // order rows receive pumps.
                                m_SelectedPumpList.Add(working);
                                break;
                            }
                        }

                        // A serial not yet known is added to the shared pump list with its
                        // calibration value and is always offered; RefreshDetectedPump saves the
                        // list afterwards.
                        if (IsNewPump)
                        {
                            // ローカルポンプリストの中には無いポンプなので追加
                            PumpDB workingPump = new PumpDB();
                            workingPump.PumpSerialNumber = PumpSerial;
                            workingPump.CalibrationFactor = CalibValue;
                            m_PumpList.Add(workingPump);

                            PumpData working;
                            working.PumpSerial = PumpSerial;
                            working.CalibValue = CalibValue;
                            m_SelectedPumpList.Add(working);
                        }
                    }

                    // Hands the new list to the UI thread, which fills the rows and either ends
                    // detection or starts another round.
                    this.Invoke(new RefreshDetectedPumpDelegate(RefreshDetectedPump));
                }
                else
                {
                    // 検出情報から初めのバイトが0xF0ではない場合に、ポンプが検出できないメッセージを表示させます。
                    MessageBox.Show(MsgBoxNoPumpDetect_Message, MsgBoxNoPumpDetect_Caption);
                }
            }
        }

        /// <summary>
        ///     ヘッダーをクリックしたとき、クリックされた列のソートを行います。
        /// </summary>
        /// <param name="sender">
        ///     使用しません。
        /// </param>
        /// <param name="e">
        ///     クリックされた列のインデックスです。
        /// </param>
        private void dataGridViewAnimals_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // ソートを行うかどうかをクリックした場所の列で判定する。
            if (e.ColumnIndex == COL_ANIMAL_ID || e.ColumnIndex == COL_PUMP_ID)
            {
                // One direction flag is shared by both sortable columns: the first click sorts
                // ascending, the next click on either column sorts descending, and so on.
                if (IsSortReverse == false)
                {
                    // Sorting moves whole rows, including their hidden raw pump ID cells.
                    dataGridViewAnimals.Sort(dataGridViewAnimals.Columns[e.ColumnIndex], ListSortDirection.Ascending);
                    IsSortReverse = true;
                }
                else
                {
                    dataGridViewAnimals.Sort(dataGridViewAnimals.Columns[e.ColumnIndex], ListSortDirection.Descending);
                    IsSortReverse = false;
                }
            }
        }

        /// <summary>
        ///      起動後にFormsManagerから数回呼ばれ、使用している言語の文字コードリソースからフォント設定の変更を行うメソッドです。
        /// </summary>
        /// <param name="langTitle">
        ///     langTitleには使用する言語のメニューの表示文言が入っています。
        /// </param>
        public void setDisplayFont(string langTitle)
        {
            // Arial is used for "Default", "English" and any other title; only "日本語" selects a
            // Japanese font.
            string mFont = "Arial";
            if (langTitle == "Default" || langTitle == "English")
            {
                mFont = "Arial";
            }
            else if (langTitle == "日本語")
            {
                mFont = "ＭＳ Ｐゴシック";
            }

            //フォント Font
            this.groupBoxStudyInformation.Font = new Font(mFont, 9, FontStyle.Bold);
            // Each control gets a new 9-point Font object in the chosen face; the group box and
            // the Animals label stay bold.
            this.textBoxStudyID.Font = new Font(mFont, 9);
            this.labelStudyID.Font = new Font(mFont, 9);
            this.textBoxStudyName.Font = new Font(mFont, 9);
            this.labelStudyName.Font = new Font(mFont, 9);

            this.buttonNext.Font = new Font(mFont, 9);
            this.labelAnimals.Font = new Font(mFont, 9, FontStyle.Bold);
            this.buttonPumpDetect.Font = new Font(mFont, 9);
            this.labelNumberOfAnimals.Font = new Font(mFont, 9);
            this.buttonSetNumberOfAnimals.Font = new Font(mFont, 9);
            this.labelAgeUnit.Font = new Font(mFont, 9);
            this.comboBoxAgeUnit.Font = new Font(mFont, 9);
            this.buttonBack.Font = new Font(mFont, 9);
            this.buttonCopy.Font = new Font(mFont, 9);
            this.buttonPaste.Font = new Font(mFont, 9);
            this.buttonDelete.Font = new Font(mFont, 9);
            this.numericUpDownNumberOfAnimals.Font = new Font(mFont, 9);

            // The control's own font covers children not listed above, such as the grid.
            this.Font = new Font(mFont, 9);

            return;
        }

        /// <summary>
        /// Counter for the next dummy pump serial, formatted with six digits, so 1000 gives
        /// "001000"; setStudyData resets it.
        /// </summary>
        private int m_TestPumpID = 1000;
        /// <summary>
        /// Calibration value for the next dummy pump; it goes up by one together with the serial
        /// counter.
        /// </summary>
        private int m_TestCalVal = 1000;

        /// <summary>
        ///     動物登録画面の中で、一定時間内にポンプの検出が出来ないことが想定される時に、ソフトウェアの動作確認の時に検出操作を補助するメソッドです。
        /// </summary>
        /// <param name="sender">
        ///     使用しません。
        /// </param>
        /// <param name="e">
        ///     使用しません。
        /// </param>
        private void buttonSetDummyPump_Click(object sender, EventArgs e)
        {
            // 2012/06/15 ダミーポンプを手動で入力するメソッド
            m_DummyPumpMode = true;

            // ポンプの情報をポンプリストから取り出し、検出したポンプの情報を更新します。
            bool IsNewPump = true;

            // Formats the counter to six digits so the dummy serial has the same length as a
            // serial read from the network.
            string PumpSerial = (m_TestPumpID).ToString("000000");
            int CalibValue = m_TestCalVal;
            // A dummy serial already in the shared list is not added again, but it is still
            // offered to the next row.
            for (int j = 0; j < m_PumpList.Count; j++)
            {
                // ローカルポンプリストに存在するポンプシリアルで判断する
                if (m_PumpList[j].PumpSerialNumber == PumpSerial)
                {
                    IsNewPump = false;
                    break;
                }
            }

            if (IsNewPump)
            {
                PumpDB workingPump = new PumpDB();
                workingPump.PumpSerialNumber = PumpSerial;
                workingPump.CalibrationFactor = CalibValue;
                m_PumpList.Add(workingPump);
            }

            PumpData work;
            work.PumpSerial = PumpSerial;
            work.CalibValue = CalibValue;
            // Appended after any pumps already detected, so each click fills the next empty row.
            m_SelectedPumpList.Add(work);

            // Both counters move on, so the next click gives "001001" with calibration 1001.
            m_TestPumpID = m_TestPumpID + 1;
            m_TestCalVal = m_TestCalVal + 1;

            // Fills the rows; RefreshDetectedPump clears dummy mode once every row has a pump.
            RefreshDetectedPump();

            buttonPumpDetect.Enabled = true;
        }


        /// <summary>
        ///     動物登録画面で動物登録時、あてはまるポンプを探し、見つかったら動物登録情報を登録できる状態にします。
        /// </summary>
        /// <param name="sender">
        ///     使用しません。
        /// </param>
        /// <param name="e">
        ///     使用しません。
        /// </param>
        private void buttonPumpDetect_Click(object sender, EventArgs e)
        {
            // ポンプ検出でのダイアログを表示する
            // 2012/06/29 プログラム毎の展開先のパス取得を、DataManagementに情報を保持するように変更
            m_DM.loadPumpActStateData(ref m_PumpList, m_DM.BaseDirectory);

            // Only one wait dialog exists at a time; an open one is disposed before a new one is
            // created.
            if (m_CommunicationForm != null && !m_CommunicationForm.IsDisposed)
            {
                // 表示中のフレームがあれば終了させる
                m_CommunicationForm.Dispose();
            }

            m_CommunicationForm = new CommunicationForm(ref m_Communication, m_msglst);
            // Sends the full pump-list request; a false result means it could not be sent, and the
            // user gets one chance to change the network settings.
            if (m_Communication.getPumpList(StudyStatus.AnimalRegistration, Communication.GetPumpListOption.FullList) == false)
            {
                MessageBox.Show(MsgBoxCommunicationError, MsgBoxSetNumberOfAnimals_Caption);
                // 通信エラー情報を保持する通信設定クラスを呼び出し、新たにポンプ検出を行ないます。
                NetworkSettingForm networkSettingForm = new NetworkSettingForm(m_msglst, ref m_Communication);
                // The settings dialog is modal, so the connection check below runs after the user
                // closes it.
                networkSettingForm.ShowDialog();
                networkSettingForm.Dispose();

                if (m_Communication.TcpClientIsConnect == true)
                {
                    // Retries once after reconnecting; a second failure ends the handler with an
                    // error.
                    if (m_Communication.getPumpList(StudyStatus.AnimalRegistration, Communication.GetPumpListOption.FullList) == false)
                    {
                        MessageBox.Show(MsgBoxCommunicationError, MsgBoxSetNumberOfAnimals_Caption);
                        return;
                    }
                }
                else
                {
                    // Without a connection the handler returns quietly and the buttons stay
                    // enabled.
                    return;
                }
            }

            // The reply may already have closed the dialog, in which case it is not shown and the
            // buttons stay enabled.
            if (!m_CommunicationForm.IsDisposed)
            {
                m_CommunicationForm.Show();

                // Detect, Back and Next stay disabled until StopDetectPump or RefreshDetectedPump
                // enables them again.
                buttonPumpDetect.Enabled = false;
                buttonBack.Enabled = false;
                buttonNext.Enabled = false;

                // 2011/10/18 ポンプリスト取得開始ボタンのイベント処理を追加
                if (clickDetectButton != null)
                {
                    // Tells the owner that detection has started.
                    clickDetectButton(sender, e);
                }
            }
        }
    }
}
