/*
 * Runs the screen on which a study's infusions are started, watched and aborted, with one grid row
 * per animal and one tab per group. setStudyData must run first: it binds the study history, pump
 * list, data manager and link, registers pumpManagementProccess as the receive callback, builds
 * the rows and starts the timer. The button handlers only change each row's PumpStateType in
 * m_AnimalTable. timerStudyStart_Tick then walks the rows round-robin and starts at most one
 * scheduling exchange per tick. pumpManagementProccess advances each row's SchedulingState from
 * the pumps' replies and adds log events to the animal's InfusionHistory, and updatePumpCondition
 * writes each row's state to the saved pump state file after almost every change.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Threading;
using Action;
using PumpDBManager;

namespace prineRix
{
    /// <summary>
    /// Rows are tied together by index: m_AnimalTable[i] always describes
    /// m_StudyHist.AnimalInfos[i]. The visible grid row is reached through that entry's TabNumber
    /// and RowNumber. Pump records are found by comparing AnimalInfos[i].PumpID with
    /// PumpSerialNumber. Any code that adds or reorders animals must keep these lists aligned.
    /// </summary>
    public class StudyStartControl : UserControl
    {
        /// <summary>
        /// Column indexes into each group's grid. They must follow the order in which setTabs adds
        /// the columns, because cells are read and written through these numbers and the click
        /// handler switches on the clicked column index.
        /// </summary>
        private const int COL_ANIMAL_ID	 = 0;
        private const int COL_WEIGHT	 = 1;
        private const int COL_PUMP_ID	 = 2;
        private const int COL_PUMP_STIME = 3;
        private const int COL_BUTTON_START = 4;
        private const int COL_BUTTON_STOP = 5;
        private const int COL_STATUS = 6;
        /// <summary>
        /// Status texts are written into the status cell and also compared back. The timer treats a
        /// row whose cell reads STR_FINISHED or STR_ABORTED as done, and several paths skip a row
        /// whose cell already reads STR_ABORTED, so changing one of these strings changes those
        /// checks as well.
        /// </summary>
        private const string STR_STANDBY = "Stand-by";
        private const string STR_INIT = "Initializing";
        private const string STR_PROGRAMING = "Programming";
        private const string STR_PROGRAMED = "Programmed";
        private const string STR_ADMIN = "Programmed";
        private const string STR_FINISHED = "Finished";
        private const string STR_ABORTING = "Aborting";
        private const string STR_ABORTED = "Aborted";
		private const string STR_DELAYED = "delayed";
        /// <summary>
        /// Status colours are read back as well as painted. The administering branch of the tick
        /// picks the plain or the delayed label by comparing the cell's BackColor with
        /// COLOR_PROGRAMED and COLOR_PROGRAMED_DELAYED, so those two must stay different colours.
        /// </summary>
        private Color COLOR_STANDBY = Color.White;
        private Color COLOR_INIT = Color.White;
        private Color COLOR_PROGRAMING = Color.Yellow;
        private Color COLOR_PROGRAMED = Color.LightGreen;
		private Color COLOR_PROGRAMED_DELAYED = Color.LightSkyBlue;
        private Color COLOR_ADMIN = Color.Green;
        private Color COLOR_ADMIN_DELAYED = Color.DeepSkyBlue;
        private Color COLOR_FINISHED = Color.White;
        private Color COLOR_ABORTING = Color.White;
        private Color COLOR_ABORTED = Color.White;
        /// <summary>
        /// Round-robin cursor into m_AnimalTable that is kept between timer ticks. Each tick
        /// resumes from here and wraps to 0 at the end of the table, so every row gets a turn at
        /// the link.
        /// </summary>
        private int m_AnimalCounter;
        /// <summary>
        /// Study history shared by reference with the caller; stop reasons, start times and
        /// infusion history are written straight into its AnimalInfos.
        /// </summary>
        private StudyHistory m_StudyHist;
        /// <summary>
        /// These counts are captured by setStudyData and buttonAddPump_Click, and most loops use
        /// them instead of the lists' own counts, so they must be refreshed whenever animals, pumps
        /// or groups are added.
        /// </summary>
        private int m_CurrentAnimalCount;
        private int m_CurrentPumpCount;
        private int m_CurrentGroupCount;
        /// <summary>
        /// Runtime state for one animal. Because this is a struct, every loop copies an element
        /// into a local, changes it and writes it back with m_AnimalTable[i] = ...; a change made
        /// without that write-back is lost. SWatch, LogTimeStamp and Schedule are references, so
        /// calls on them act on the shared object even before the write-back.
        /// </summary>
        private struct AnimalTable
        {
            public bool IsEnable;
            public int TabNumber;
            public int RowNumber;
            public bool EnableStartButton;
            public bool EnableStopButton;
            /// <summary>
            /// Set by the tick the first time a row is seen in STATE_ADMINISTERING, so the button
            /// changes for that state happen once. The finish handling in the tick runs only for
            /// rows that had this set.
            /// </summary>
            public bool IsAdministration;
            public PumpStateType Status;
            /// <summary>
            /// Set by updatePumpCondition the first time it marks an aborted row's pump as
            /// STATE_ERROR; after that the row's pump record is left unchanged by that method.
            /// </summary>
            public bool fStatusChange;
            /// <summary>
            /// Four bytes sent with getPumpLog as the position to read from. Log replies overwrite
            /// them with the event's first four bytes, and they are zeroed when a schedule write
            /// completes.
            /// </summary>
            public byte[] LogTimeStamp;
            /// <summary>
            /// Time of the last log reply that counted. Log requests are throttled by comparing its
            /// age with UserDef.timerGetPumpLogInterval or timerGetPumpLogIntervalUnderScheduling.
            /// </summary>
            public DateTime DoGetLog;
            /// <summary>
            /// These are per-row counts of SETINFUSIONSCHEDULE replies and end-code log events;
            /// buttonFinish_Click adds them into the matching pump record.
            /// </summary>
            public int SetScheduleCount;
            public int GetEndCodeCount;
            public System.Diagnostics.Stopwatch SWatch;
            /// <summary>
            /// Progress of the start or stop sequence. The tick moves PREPARED to DONE, and
            /// pumpManagementProccess moves INIT to PREPARED and DONE to WRITE_COMPLETE.
            /// </summary>
            public SchedulingStateType SchedulingState;
            /// <summary>
            /// Millisecond budget. It starts negative (-INIT_WAIT or -INIT_WAIT2), the tick adds
            /// the stopwatch's elapsed time to it on each turn, and a log request is allowed only
            /// once it reaches INTERVAL. With INIT_WAIT 3000 and INTERVAL 1000, the first request
            /// can go out after about 4000 ms.
            /// </summary>
            public long CurrentTime;
            /// <summary>
            /// DummyRead0 makes the first log read of the start sequence use a zeroed timestamp
            /// instead of LogTimeStamp. DummyReadDone lets the START_INIT to START_PREPARED step in
            /// the 0xF1 handler happen only once. The _Stop fields play the same roles for the stop
            /// sequence.
            /// </summary>
            public bool DummyRead0;
            public bool DummyReadDone;
            /// <summary>
            /// Raised when a start schedule write completes and cleared after the next log event is
            /// processed, so that first event cannot mark the row finished.
            /// </summary>
            public bool IgnoreFlag;
            /// <summary>
            /// Copy of the last 144-byte schedule sent to the pump. The end-code check reads bytes
            /// 1 to 4 of it as a big-endian time.
            /// </summary>
            public byte[] Schedule;
            /// <summary>
            /// Set when a row is stopped before its start schedule was written; it puts 1 into byte
            /// 6 of the stop schedule.
            /// </summary>
            public bool ForceResetLog;
            public bool DummyRead0_Stop;
            public bool DummyReadDone_Stop;
            public bool IgnoreFlag_Stop;
            /// <summary>
            /// When true, a stopping row goes back through STATE_SETSCHEDULE, shown as Aborting,
            /// after the 0xF2 reply. When false, the row goes to STATE_ABORT.
            /// </summary>
            public bool IsAbortStopAll;
            /// <summary>
            /// Stored log stamps are rebuilt as StartEpochTime + (StartTime - StartOffset).
            /// StartEpochTime comes from the 0xF9 reply, StartOffset from the first schedule event
            /// logged for the animal, and StartTime from the latest one. For example, 1000000 +
            /// (110 - 50) gives 1000060.
            /// </summary>
            public long StartEpochTime;
            public long StartTime;
            public long StartOffset;
            /// <summary>
            /// Stays false until the 0xF9 reply stores StartEpochTime; while it is false, the
            /// administering branch of the tick keeps requesting the start time.
            /// </summary>
            public bool GetStartTimeFlag;
            /// <summary>
            /// Set when a schedule log event has byte 9 equal to 1. Until then the administering
            /// branch leaves the Programmed label as it is.
            /// </summary>
            public bool RecASchflag;
			/// <summary>
			/// Seconds by which the start time reported by the pump is later than PumpStartTime.
			/// The 0xF9 handler saves it, and the administering label reuses it.
			/// </summary>
			public long diffTimeSec;
        }
        /// <summary>
        /// One entry per AnimalInfos entry, at the same index. Entries for animals without a group
        /// stay in the list, disabled, so the indexes keep lining up.
        /// </summary>
        private List<AnimalTable> m_AnimalTable;
        /// <summary>
        /// Per-group controls, indexed by tab number. setTabs appends to all nine lists together,
        /// so index i of each list belongs to the same tab.
        /// </summary>
        private List<TabPage> m_Tabpage;
        private List<DataGridView> m_DataGridView;
        private List<DataGridViewDisableButtonColumn> m_AbortButtonColumn;
        private List<DataGridViewDisableButtonColumn> m_StartButtonColumn;
        private List<DataGridViewTextBoxColumn> m_AnimalIDColumn;
        private List<DataGridViewTextBoxColumn> m_WeightColumn;
        private List<DataGridViewTextBoxColumn> m_PumpIDColumn;
        private List<DataGridViewTextBoxColumn> m_StartTimeColumn;
        private List<DataGridViewTextBoxColumn> m_StatusColumn;
        /// <summary>
        /// Link used to send commands. Its replies arrive in pumpManagementProccess, which
        /// setStudyData registers.
        /// </summary>
        private Communication m_Communication;
        /// <summary>
        /// Shared between the tick and pumpManagementProccess. While it is true, a log reply only
        /// updates LogTimeStamp and records no history. pumpManagementProccess sets it false at the
        /// end of every call, and that is what the wait in the START_PREPARED branch loops on.
        /// </summary>
        private bool m_IsClearLog;
        /// <summary>
        /// Pump records. updatePumpCondition replaces this with the list freshly reloaded from the
        /// saved state file, so it may be a different object from the one passed to setStudyData.
        /// </summary>
        private List<PumpDB> m_PumpList;
        private DataManagement m_DM;
        public event delegateEventHandler clickButtonExit;
        public event delegateEventHandler clickButtonFinish;
        public event delegateEventHandler clickButtonBack;
        public event delegateEventHandlerAlt clickButtonAddPump;
        public event delegateEventHandler clickButtonAbortAll;
        public event delegateEventHandler clickButtonStartAll;
        /// <summary>
        /// Mirrors the sleep state; toggled by the button and overwritten by the 0xFD reply.
        /// </summary>
        private bool m_UCDSleepOn;
        /// <summary>
        /// Exposed as IsStudyStart. It is false after setStudyData and becomes true after any row
        /// button click, Start All or Abort All.
        /// </summary>
        private bool m_IsStudyStart;
        /// <summary>
        /// Public. While it is false, the first row found in STATE_SETSCHEDULE makes the tick send
        /// setTime with the current epoch time instead of a command for that row; after that it
        /// stays true.
        /// </summary>
        public bool setTimeFlag;
        /// <summary>
        /// While this is true every tick returns at once, so no command is sent while
        /// buttonAddPump_Click rebuilds the table.
        /// </summary>
        private bool m_IsAddPump;
        private Object m_parent;
        /// <summary>
        /// Header and message texts; these are defaults that drawText replaces. setTabs reads the
        /// header fields when it builds columns, so tabs created later get the current language.
        /// </summary>
        private string ListColumnAnimalIDHeaderText = "Animal ID";
        private string ListColumnWeightHeaderText = "Weight [g]";
        private string ListColumnPumpIDHeaderText = "Pump ID";
        private string ListColumnStartTimeHeaderText = "Pump Start Time";
        private string ListColumnButtonStartHeaderText = "Start";
        private string ListColumnButtonStartText = "Start";
        private string ListColumnButtonAbortHeaderText = "Abort";
        private string ListColumnButtonAbortText = "Abort";
        private string ListColumnStatusHeaderText = "Status";
        private string MsgBoxStudyComplete_Caption = "Complete";
        private string MsgBoxStudyComplete_Message = "Study Complete";
        private string MsgBoxStudyAbortAll_Caption = "Study All Abort";
        private string MsgBoxStudyAbortAll_Message = "Are you sure you want to abort this study?";
        private string MsgBoxStudyAbort_Caption = "Study Abort";
        private string MsgBoxStudyAbort_Message = "Are you sure you want to abort a pump?";
        private string MsgBoxStudyStartAll_PumpCheck_Caption = "Activation Error";
        private string MsgBoxStudyStartAll_PumpCheck_Message = "Some Pump not Activated";
        /// <summary>
        /// Milliseconds. A start or stop sequence waits about INIT_WAIT + INTERVAL before its first
        /// log read, and about INIT_WAIT2 + INTERVAL (11000 ms) after a schedule is sent before
        /// polling again.
        /// </summary>
        private long INIT_WAIT = 3000;
        private long INIT_WAIT2 = 10000;
        private long INTERVAL = 1000;
        private static Mutex mx = new Mutex();

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonBack;
        private System.Windows.Forms.Button buttonComplete;
        private System.Windows.Forms.Label labelStudyName;
        private System.Windows.Forms.TextBox textBoxStudyName;
        private System.Windows.Forms.Label labelStudyID;
        private System.Windows.Forms.TextBox textBoxStudyID;
        private System.Windows.Forms.Button buttonStartAll;
        private System.Windows.Forms.Button buttonAbortAll;
        private System.Windows.Forms.Label labelStudyStart;
        private System.Windows.Forms.Label labelStudyStop;
        private System.Windows.Forms.Timer timerStudyStart;
        private System.Windows.Forms.TabControl tabControlGroups;
        private System.Windows.Forms.Button buttonAddPump;
        private System.Windows.Forms.Button buttonUCDSleep;
        private System.Windows.Forms.Button buttonExit;

        /// <summary>
        /// The placeholder tabs built here for UserDef.GroupMax groups are replaced when
        /// setStudyData runs. The timer gets its interval here but only starts in setStudyData.
        /// parent is kept for buttonAddPump_Click, which casts it to MainForm.
        /// </summary>
        public StudyStartControl(Object parent)
        {
            InitializeComponent();
            m_Tabpage = new List<TabPage>();
            m_DataGridView = new List<DataGridView>();
            m_AbortButtonColumn= new List<DataGridViewDisableButtonColumn>();
            m_StartButtonColumn = new List<DataGridViewDisableButtonColumn>();
            m_AnimalIDColumn = new List<DataGridViewTextBoxColumn>();
            m_WeightColumn = new List<DataGridViewTextBoxColumn>();
            m_PumpIDColumn = new List<DataGridViewTextBoxColumn>();
            m_StartTimeColumn = new List<DataGridViewTextBoxColumn>();
            m_StatusColumn = new List<DataGridViewTextBoxColumn>();
            setTabs(0, UserDef.GroupMax, true);
            timerStudyStart.Interval = UserDef.timerPumpManagement;
            
            m_AnimalCounter = 0;
            m_IsStudyStart = false;
            setTimeFlag = false;     
            m_parent = parent;
        }
        public bool IsStudyStart
        {
            get
            {
                return m_IsStudyStart;
            }
        }
        /// <summary>
        /// Handles the Start and Abort buttons of every grid. It reads the row and column from the
        /// selected tab's current cell, not from e. It finds the animal by comparing the grid's
        /// Pump ID text with each AnimalInfos.PumpID masked the same way the grid shows it.
        /// </summary>
        private void StudyStartControl_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            int tabnum = tabControlGroups.SelectedIndex;
            int rownum = m_DataGridView[tabControlGroups.SelectedIndex].CurrentCell.RowIndex;
            switch (m_DataGridView[tabControlGroups.SelectedIndex].CurrentCell.ColumnIndex)
            {
                case COL_BUTTON_START:                //----- start -----
                    // Acts only while the row's Start button is enabled. setStudyData enables it
                    // only for rows whose PumpStartTime had already passed.
                    if (checkButtonState(tabnum, rownum, true))
                    {
						for (int i = 0; i < m_AnimalTable.Count; i++)
                        {
                            AnimalTable animaltable = m_AnimalTable[i];
                            if (animaltable.IsEnable)
                            {
                                    // Before the clicked row is started, every enabled row whose
                                    // pump record is STATE_ERROR is aborted, just as
                                    // buttonStartAll_Click does.
                                    for (int j = 0; j < m_CurrentPumpCount; j++)
                                    {
                                        if ((m_StudyHist.AnimalInfos[i].PumpID == m_PumpList[j].PumpSerialNumber) &&
                                            (m_StudyHist.AnimalInfos[i].AdministrationReasonOfStop == null))
                                        {
                                            if (m_PumpList[j].PumpCondition == PumpConditionType.STATE_ERROR)
                                            {
                                                animaltable.IsEnable = false;
                                                animaltable.Status = PumpStateType.STATE_ABORT;
                                                // A row that already reads Aborted is skipped, so
                                                // its IsStudy, buttons and stop reason are not
                                                // changed twice.
                                                if (m_DataGridView[animaltable.TabNumber].Rows[animaltable.RowNumber].Cells[COL_STATUS].Value.ToString() != STR_ABORTED)
                                                {
                                                    m_StudyHist.AnimalInfos[i].IsStudy = false;
                                                    animaltable.IsAdministration = false;
                                                    if (animaltable.EnableStartButton)
                                                    {
                                                        // changeButtonState toggles the button and returns
                                                        // the new state. Calling it only while the flag is
                                                        // true therefore leaves the button disabled and the
                                                        // flag false.
                                                        animaltable.EnableStartButton = changeButtonState(animaltable.TabNumber, animaltable.RowNumber, true);
                                                    }
                                                    if (animaltable.EnableStopButton)
                                                    {
                                                        animaltable.EnableStopButton = changeButtonState(animaltable.TabNumber, animaltable.RowNumber, false);
                                                    }
                                                    m_DataGridView[animaltable.TabNumber].Rows[animaltable.RowNumber].Cells[COL_STATUS].Value = STR_ABORTED;
                                                    m_StudyHist.AnimalInfos[i].AdministrationReasonOfStop = STR_ABORTED;
                                                }
                                            }
                                        }
                                    }
                            }
                            m_AnimalTable[i] = animaltable;
                        }
                        // Second pass: starts the animal whose pump matches the clicked row.
                        for (int i = 0; i < m_CurrentAnimalCount; i++)
                        {
                            AnimalTable animaltable = m_AnimalTable[i];
                            // The first character of the stored pump ID is masked with 0x3f, which
                            // clears its top two bits; for example 0x71 becomes 0x31. The Pump ID
                            // column was filled with the same masking, so only the masked form
                            // matches.
                            char[] pumpID_arr = m_StudyHist.AnimalInfos[i].PumpID.ToCharArray();
                            pumpID_arr[0] = (char)(pumpID_arr[0] & 0x3f);
                            if (new string(pumpID_arr) == m_DataGridView[tabnum].Rows[rownum].Cells[COL_PUMP_ID].Value.ToString())
                            {
                                // KVOStartTime and PumpStartTime become the current time, and the
                                // exchange, flushing and administration start times keep their
                                // distance from the KVO start. DateTime.Parse throws if any of
                                // those strings is empty or cannot be parsed.
                                if (m_StudyHist.AnimalInfos[i].UseKVO)
                                {
                                    DateTime sTime = DateTime.Now;
                                    TimeSpan timeOffsetExchange = DateTime.Parse(m_StudyHist.AnimalInfos[i].ExchangeStartTime) - DateTime.Parse(m_StudyHist.AnimalInfos[i].KVOStartTime);
                                    TimeSpan timeOffsetFlushing = DateTime.Parse(m_StudyHist.AnimalInfos[i].FlushingStartTime) - DateTime.Parse(m_StudyHist.AnimalInfos[i].KVOStartTime);
                                    TimeSpan timeOffsetAdmin = DateTime.Parse(m_StudyHist.AnimalInfos[i].AdministrationStartTime) - DateTime.Parse(m_StudyHist.AnimalInfos[i].KVOStartTime);

                                    m_StudyHist.AnimalInfos[i].KVOStartTime =
                                        sTime.ToString(UserDef.DateTimeFormat);
                                    m_StudyHist.AnimalInfos[i].ExchangeStartTime =
                                        (sTime + timeOffsetExchange).ToString(UserDef.DateTimeFormat);
                                    m_StudyHist.AnimalInfos[i].FlushingStartTime =
                                        (sTime + timeOffsetFlushing).ToString(UserDef.DateTimeFormat);
                                    m_StudyHist.AnimalInfos[i].AdministrationStartTime =
                                        (sTime + timeOffsetAdmin).ToString(UserDef.DateTimeFormat);
                                    m_StudyHist.AnimalInfos[i].PumpStartTime = m_StudyHist.AnimalInfos[i].KVOStartTime;
                                }
                                else
                                {
                                    // Without KVO, the administration and pump start are both set
                                    // to now. createScheduleData later builds the schedule header
                                    // from PumpStartTime, so the schedule starts from this moment.
                                    m_StudyHist.AnimalInfos[i].AdministrationStartTime = DateTime.Now.ToString(UserDef.DateTimeFormat);
                                    m_StudyHist.AnimalInfos[i].PumpStartTime = m_StudyHist.AnimalInfos[i].AdministrationStartTime;
                                }
                                // Only a stand-by row is moved to STATE_SETSCHEDULE; the tick
                                // picks it up once the INIT_WAIT budget has run out. A row in any
                                // other state keeps its state.
                                if (animaltable.Status == PumpStateType.STATE_STANDBY)
                                {
                                    animaltable.Status = PumpStateType.STATE_SETSCHEDULE;
                                    animaltable.CurrentTime = -INIT_WAIT;
                                    animaltable.SWatch.Start();
                                    m_StudyHist.AnimalInfos[i].IndividualStartTime = DateTime.Now.ToString(UserDef.DateTimeFormat);
                                }
                            }
                            m_AnimalTable[i] = animaltable;
                        }
                        // Back is disabled once any pump has been started and Add Pump becomes
                        // available. The clickButtonStartAll event is raised for a single-row
                        // start as well.
                        buttonBack.Enabled = false;
                        buttonAddPump.Enabled = true;
                        if (clickButtonStartAll != null)
                        {
                            clickButtonStartAll(sender, e);
                        }
                        updatePumpCondition();
                    }
                    break;
                case COL_BUTTON_STOP:               //----- stop -----
                    // Acts only while the row's Abort button is enabled.
                    if (checkButtonState(tabnum, rownum, false))
                    {
                        for (int i = 0; i < m_CurrentAnimalCount; i++)
                        {
                            AnimalTable animaltable = m_AnimalTable[i];
                            char[] pumpID_arr = m_StudyHist.AnimalInfos[i].PumpID.ToCharArray();
                            pumpID_arr[0] = (char)(pumpID_arr[0] & 0x3f);
                            if (new string(pumpID_arr) == m_DataGridView[tabnum].Rows[rownum].Cells[COL_PUMP_ID].Value.ToString())
                            {
                                // Rows that have not started, or are already aborted or finished,
                                // need no stop and are left as they are.
                                if(animaltable.Status == PumpStateType.STATE_STANDBY ||
                                    animaltable.Status == PumpStateType.STATE_ABORT ||
                                    animaltable.Status == PumpStateType.STATE_FINISH){
                                    m_AnimalTable[i] = animaltable;
                                    continue;
                                }
                                // Cancel leaves the whole handler, so m_IsStudyStart and the pump
                                // state file are not updated for this click.
                                if (MessageBox.Show(MsgBoxStudyAbort_Message, MsgBoxStudyAbort_Caption,MessageBoxButtons.OKCancel) == DialogResult.Cancel){
                                    m_AnimalTable[i] = animaltable;
                                    return;
                                }
                                // An administering pump goes to STATE_STOP so that the tick sends
                                // it the stop schedule. A row still in scheduling or stopping goes
                                // straight to STATE_ABORT, which the next tick shows as Aborted.
                                if (animaltable.Status == PumpStateType.STATE_ADMINISTERING)
                                {
                                    animaltable.Status = PumpStateType.STATE_STOP;
                                    animaltable.IsAbortStopAll = false;
                                }
                                else if (animaltable.Status != PumpStateType.STATE_FINISH){
                                    animaltable.Status = PumpStateType.STATE_ABORT;
                                }
                                m_StudyHist.AnimalInfos[i].IndividualAbortTime = DateTime.Now.ToString(UserDef.DateTimeFormat);
                            }
                            m_AnimalTable[i] = animaltable;
                        }
                    }
                    break;
            }
            // Reached after a click on any cell's content, whatever its column.
            m_IsStudyStart = true;
            updatePumpCondition();
        }
        /// <summary>
        /// Must be called before the timer runs or any button is used. It keeps references to the
        /// caller's objects, attaches pumpManagementProccess to the link, creates one table entry
        /// per animal, rebuilds one tab per group and fills the rows. It returns false, changing
        /// nothing, when studyhist or pumplist is null. dm is used at the end by
        /// updatePumpCondition.
        /// </summary>
        public bool setStudyData(ref StudyHistory studyhist, ref Communication communication, ref List<PumpDB> pumplist, ref DataManagement dm)
        {
            if(studyhist == null) return false;
            if (pumplist == null) return false;
            m_DM = dm;
            m_PumpList = pumplist;

            m_Communication = communication;
            if (m_Communication != null)
            {
                // From here on, replies for StudyStatus.StudyStart are delivered to
                // pumpManagementProccess.
                m_Communication.setRecvProcess(pumpManagementProccess, StudyStatus.StudyStart);
            }
			
            m_StudyHist = studyhist;
            this.textBoxStudyID.Text = m_StudyHist.StudyInfo.StudyID;
            this.textBoxStudyName.Text = m_StudyHist.StudyInfo.StudyName;
            // The study's counts are captured here; later loops rely on them.
            m_CurrentAnimalCount = m_StudyHist.AnimalInfos.Count;
            m_CurrentPumpCount = m_PumpList.Count;
            m_CurrentGroupCount = m_StudyHist.GroupInfos.Count;

            m_AnimalTable = new List<AnimalTable>();
            for (int i = 0; i < m_CurrentAnimalCount; i++)
            {
                m_AnimalTable.Add(new AnimalTable());
            }
            // setTabs with fClear true throws away the previous tab and column objects.
            // tabControlGroups then gets exactly one page per group, titled with its GroupID, and
            // animals are matched to tabs by that title.
            setTabs(0, m_CurrentGroupCount, true);
            tabControlGroups.Controls.Clear();
            for (int i = 0; i < m_CurrentGroupCount; i++)
            {
                tabControlGroups.Controls.Add(m_Tabpage[i]);
                m_Tabpage[i].Text = m_StudyHist.GroupInfos[i].GroupID;
                m_DataGridView[i].RowCount = 0;
            }
            for (int i = 0; i < m_CurrentAnimalCount; i++)
            {
                AnimalTable animaltable = m_AnimalTable[i];
                m_StudyHist.AnimalInfos[i].IsStudy = false;
                // An animal with an empty GroupID gets no row and stays disabled. Its entry
                // remains in the table so indexes still match AnimalInfos.
                if (m_StudyHist.AnimalInfos[i].GroupID == string.Empty)
                {
                    animaltable.IsEnable = false;
                    m_AnimalTable[i] = animaltable;
                    continue;
                }
                animaltable.IsEnable = true;
                animaltable.Status = PumpStateType.STATE_STANDBY;
                // All per-row state is reset here: a zero log timestamp, counters at zero,
                // START_INIT, a stopped stopwatch with the INIT_WAIT budget, the dummy-read flags
                // armed, and an empty 144-byte schedule.
                animaltable.LogTimeStamp = new byte[4];
                animaltable.LogTimeStamp[0] = 0;
                animaltable.LogTimeStamp[1] = 0;
                animaltable.LogTimeStamp[2] = 0;
                animaltable.LogTimeStamp[3] = 0;
                animaltable.DoGetLog = DateTime.Now;
                animaltable.GetEndCodeCount = 0;
                animaltable.SetScheduleCount = 0;
                animaltable.SchedulingState = SchedulingStateType.START_INIT;
                animaltable.SWatch = new System.Diagnostics.Stopwatch();
                animaltable.CurrentTime = -INIT_WAIT;
                animaltable.SWatch.Stop();
                animaltable.DummyRead0 = true;
                animaltable.DummyReadDone = false;
                animaltable.IgnoreFlag = false;
                animaltable.Schedule = new byte[144];
                animaltable.ForceResetLog = false;
                animaltable.DummyRead0_Stop = true;
                animaltable.DummyReadDone_Stop = false;
                animaltable.IgnoreFlag_Stop = false;
                animaltable.IsAbortStopAll = false;
                animaltable.RecASchflag = false;
                // The row goes on the tab whose title equals the animal's GroupID. RowNumber is
                // the row's index in that grid and is used for the rest of the study.
                for (int j = 0; j < m_CurrentGroupCount; j++)
                {
                    if (m_StudyHist.AnimalInfos[i].GroupID == m_Tabpage[j].Text)
                    {
                        animaltable.TabNumber = j;
                        animaltable.RowNumber = m_DataGridView[j].RowCount;
                        m_DataGridView[j].RowCount++;
                        m_DataGridView[j].Rows[m_DataGridView[j].RowCount - 1].Cells[COL_ANIMAL_ID].Value = m_StudyHist.AnimalInfos[i].AnimalID;
                        m_DataGridView[j].Rows[m_DataGridView[j].RowCount - 1].Cells[COL_WEIGHT].Value = m_StudyHist.AnimalInfos[i].AnimalWeight.ToString();
                        char[] pumpID_arr = m_StudyHist.AnimalInfos[i].PumpID.ToCharArray();
                        pumpID_arr[0] = (char)(pumpID_arr[0] & 0x3f);
                        m_DataGridView[j].Rows[m_DataGridView[j].RowCount - 1].Cells[COL_PUMP_ID].Value = new string(pumpID_arr);
                        m_DataGridView[j].Rows[m_DataGridView[j].RowCount - 1].Cells[COL_PUMP_STIME].Value = m_StudyHist.AnimalInfos[i].PumpStartTime;
                        // Positive while the pump start time is still ahead. When it is zero or
                        // negative the time has passed and the row's Start button is enabled;
                        // otherwise the button is disabled and the row is left for Start All. For
                        // example, a start time 90 s ahead gives 90 and a disabled Start button.
                        TimeSpan timeoffset = DateTime.Parse(m_StudyHist.AnimalInfos[i].PumpStartTime) - DateTime.Now;
                        for (int k = 0; k < m_CurrentPumpCount; k++)
                        {
                            if (m_PumpList[k].PumpSerialNumber == m_StudyHist.AnimalInfos[i].PumpID)
                            {
                                // Usable pump: the Start button follows the time check, the Abort
                                // button is forced on and the status reads Stand-by. Each
                                // checkButtonState and changeButtonState pair forces the wanted
                                // state, because changeButtonState only toggles.
                                if (m_PumpList[k].PumpCondition != PumpConditionType.STATE_ERROR)
                                {
                                    if (timeoffset.TotalSeconds <= 0)
                                    {
                                        if (!checkButtonState(j, m_DataGridView[j].RowCount - 1, true))
                                        {
                                            animaltable.EnableStartButton = changeButtonState(j, m_DataGridView[j].RowCount - 1, true);
                                        }
                                        else
                                        {
                                            animaltable.EnableStartButton = true;
                                        }
                                    }
                                    else
                                    {
                                        if (checkButtonState(j, m_DataGridView[j].RowCount - 1, true))
                                        {
                                            animaltable.EnableStartButton = changeButtonState(j, m_DataGridView[j].RowCount - 1, true);
                                        }
                                        else
                                        {
                                            animaltable.EnableStartButton = false;
                                        }
                                    }

                                    if (!checkButtonState(j, m_DataGridView[j].RowCount - 1, false))
                                    {
                                        changeButtonState(j, m_DataGridView[j].RowCount - 1, false);
                                    }
                                    animaltable.EnableStopButton = checkButtonState(j, m_DataGridView[j].RowCount - 1, false);
                                    m_DataGridView[j].Rows[m_DataGridView[j].RowCount - 1].Cells[COL_STATUS].Value = STR_STANDBY;
                                    m_DataGridView[j].Rows[m_DataGridView[j].RowCount - 1].Cells[COL_STATUS].Style.BackColor = COLOR_STANDBY;
                                }
                                else
                                {
                                    // Pump already in error: both buttons are forced off, the row
                                    // reads Aborted and a stop reason is recorded. The stop reason
                                    // excludes the animal from updatePumpCondition and from reply
                                    // matching.
                                    if (checkButtonState(j, m_DataGridView[j].RowCount - 1, true))
                                    {
                                        animaltable.EnableStartButton = changeButtonState(j, m_DataGridView[j].RowCount - 1, true);
                                    }
                                    else
                                    {
                                        animaltable.EnableStartButton = false;
                                    }
                                    if (checkButtonState(j, m_DataGridView[j].RowCount - 1, false))
                                    {
                                        changeButtonState(j, m_DataGridView[j].RowCount - 1, false);
                                    }
                                    animaltable.EnableStopButton = false;
                                    m_DataGridView[j].Rows[m_DataGridView[j].RowCount - 1].Cells[COL_STATUS].Value = STR_ABORTED;
                                    m_StudyHist.AnimalInfos[i].AdministrationReasonOfStop = STR_ABORTED;
                                }
                            }
                        }
                    }
                }
                m_AnimalTable[i] = animaltable;
            }
            // Grids are repainted after all rows are filled.
            for (int i = 0; i < m_CurrentGroupCount; i++)
            {
                m_DataGridView[i].Refresh();
            }
            // Complete stays disabled until the tick finds every row finished or aborted. Add Pump
            // stays disabled until something has been started.
            this.buttonComplete.Enabled = false;
            this.buttonAbortAll.Enabled = true;
            this.buttonBack.Enabled = true;
            this.buttonStartAll.Enabled = true;
            this.buttonAddPump.Enabled = false;
            m_IsStudyStart = false;
            // Timer starts here; until now no command is sent.
            timerStudyStart.Start();
            updatePumpCondition();
            // The caller's reference gets the same list object back.
            pumplist = m_PumpList;
            return true;
        }
        /// <summary>
        /// Returns whether the Start button (IsStartButton true) or the Abort button of a row is
        /// enabled. The cast needs the cell to be a DataGridViewDisableButtonCell, which setTabs
        /// ensures by placing disable-button columns at those indexes.
        /// </summary>
        private bool checkButtonState(int TabNumber, int RowNumber, bool IsStartButton)
        {
            DataGridViewDisableButtonCell disableButtonCell;
            if (IsStartButton)
            {
                disableButtonCell = (DataGridViewDisableButtonCell)
                        m_DataGridView[TabNumber].Rows[RowNumber].Cells[COL_BUTTON_START];
            }
            else
            {
                disableButtonCell = (DataGridViewDisableButtonCell)
                        m_DataGridView[TabNumber].Rows[RowNumber].Cells[COL_BUTTON_STOP];
            }
            return disableButtonCell.Enabled;
        }
        /// <summary>
        /// Toggles the enabled state of the Start or Abort cell, repaints the grid and returns the
        /// new state. Callers store the result in EnableStartButton or EnableStopButton to keep
        /// each flag matching its cell.
        /// </summary>
        private bool changeButtonState(int TabNumber, int RowNumber, bool IsStartButton)
        {
            DataGridViewDisableButtonCell disableButtonCell;
            if (IsStartButton)
            {
                disableButtonCell = (DataGridViewDisableButtonCell)
                        m_DataGridView[TabNumber].Rows[RowNumber].Cells[COL_BUTTON_START];
            }
            else
            {
                disableButtonCell = (DataGridViewDisableButtonCell)
                        m_DataGridView[TabNumber].Rows[RowNumber].Cells[COL_BUTTON_STOP];
            }
            if (disableButtonCell.Enabled)
            {
                disableButtonCell.Enabled = false;
            }
            else
            {
                disableButtonCell.Enabled = true;
            }
            m_DataGridView[TabNumber].Refresh();
            return disableButtonCell.Enabled;
        }
        /// <summary>
        /// Reloads the saved pump list, stamps each matched pump with its row's Status, saves the
        /// list and keeps it as m_PumpList. Only animals without a stop reason are matched. A pump
        /// is therefore marked STATE_ERROR only if this runs while its row is in STATE_ABORT and
        /// before the tick records STR_ABORTED as the reason; the STOP branch of the tick calls it
        /// within that window.
        /// </summary>
        private void updatePumpCondition()
        {
            List<PumpDB> pumplist = new List<PumpDB>(); 
            // The saved file, not m_PumpList, is the starting point, so edits made only in memory
            // elsewhere are not carried over.
            m_DM.loadPumpActStateData(ref pumplist,m_DM.BaseDirectory);
            PumpDB[] pumparr = pumplist.ToArray();
            for (int i = 0; i < m_AnimalTable.Count; i++)
            {
                AnimalTable animaltable = m_AnimalTable[i];
                for (int j = 0; j < pumparr.Length; j++)
                {
                    // The first pump whose serial number matches ends the inner search for this
                    // animal.
                    if ((m_StudyHist.AnimalInfos[i].PumpID == pumparr[j].PumpSerialNumber) && (m_StudyHist.AnimalInfos[i].AdministrationReasonOfStop == null))
                    {
                        if (animaltable.Status == PumpStateType.STATE_ABORT)
                        {
                            // Once a row's pump has been marked as error, later calls leave that
                            // pump record unchanged.
                            if (animaltable.fStatusChange) {break;}            //stop update state
                            pumparr[j].PumpState = animaltable.Status;
                            pumparr[j].PumpCondition = PumpConditionType.STATE_ERROR;
                            animaltable.fStatusChange = true;
                        }
                        else
                        {
                            pumparr[j].PumpState = animaltable.Status;
                        }
                        break;
                    }
                }
                m_AnimalTable[i] = animaltable;
            }
            // The reloaded list, with the edited entries, becomes m_PumpList, so a reference held
            // to the previous list does not see these updates.
            pumplist.Clear();
            pumplist.AddRange(pumparr);
            m_PumpList = pumplist;

            m_DM.savePumpActStateData(m_PumpList,m_DM.BaseDirectory);
        }

		/// <summary>
		/// Marks the study complete and writes each animal's final state into its pump record.
		/// Counters are added, pumps of aborted rows become STATE_ERROR and all others STATE_USED.
		/// The list is then saved and clickButtonFinish raised. The button is enabled only after
		/// the tick reports the study complete.
		/// </summary>
		private void buttonFinish_Click(object sender, EventArgs e)
		{
			m_StudyHist.IsStudyComplete = true;
            PumpDB[] pumparr = m_PumpList.ToArray();
			//check PumpList fo Pumpid
			for (int i = 0; i < m_AnimalTable.Count; i++)
			{
				for (int j = 0; j < pumparr.Length; j++)
				{
					if (m_StudyHist.AnimalInfos[i].PumpID == pumparr[j].PumpSerialNumber)
					{
						// Counts are added to the pump's running totals, so a pump used in several
						// studies accumulates them.
						pumparr[j].PumpState = m_AnimalTable[i].Status;
						pumparr[j].SetScheduleCount += m_AnimalTable[i].SetScheduleCount;
						pumparr[j].GetEndCodeCount += m_AnimalTable[i].GetEndCodeCount;
						if (m_AnimalTable[i].Status == PumpStateType.STATE_ABORT) {
							pumparr[j].PumpCondition = PumpConditionType.STATE_ERROR;
							break;
						}
						pumparr[j].PumpCondition = PumpConditionType.STATE_USED;
						break;
					}
				}
			}
            m_PumpList.Clear();
            m_PumpList.AddRange(pumparr);
			m_DM.savePumpActStateData(m_PumpList,m_DM.BaseDirectory);
            if (clickButtonFinish != null)
            {
                clickButtonFinish(sender, e);
            }
		}


        /// <summary>
        /// Acts only when a clickButtonBack handler is attached. It reloads the saved pump states,
        /// returns any pump still in STATE_STANDBY to STATE_IDLE, saves, and raises the event. Back
        /// is disabled once a row or Start All has started pumps.
        /// </summary>
        private void buttonBack_Click(object sender, EventArgs e)
        {
            if (clickButtonBack != null)
            {
                // clear pump status state
                m_DM.loadPumpActStateData(ref m_PumpList, m_DM.BaseDirectory);
                for (int i = 0; i < m_PumpList.Count; i++)
                {
                    PumpDB tPumpList = m_PumpList[i];
                    if (tPumpList.PumpState == PumpStateType.STATE_STANDBY)
                    {
                        tPumpList.PumpState = PumpStateType.STATE_IDLE;
                    }
                    m_PumpList[i] = tPumpList;
                }
                m_DM.savePumpActStateData(m_PumpList, m_DM.BaseDirectory);
                clickButtonBack(sender, e);
            }
        }
        /// <summary>
        /// Toggles the sleep request and sends it over the link. The button starts hidden in
        /// InitializeComponent. The 0xFD reply later sets m_UCDSleepOn from the reply data.
        /// </summary>
        private void buttonUCDSleep_Click(object sender, EventArgs e)
        {
            m_UCDSleepOn = (m_UCDSleepOn == true) ? false : true;
            if (m_UCDSleepOn)
            {
                buttonUCDSleep.Text = "UCD Sleep OFF";
                m_Communication.ucdSleepON(true, StudyStatus.StudyStart);
            }
            else
            {
                buttonUCDSleep.Text = "UCD Sleep ON";
                m_Communication.ucdSleepON(false, StudyStatus.StudyStart);
            }
        }
        /// <summary>
        /// Pauses the tick through m_IsAddPump, saves current states, gives the pump list to the
        /// MainForm in m_parent and raises clickButtonAddPump with it. If AnimalInfos has the same
        /// count afterwards it just returns. Otherwise it adds table entries, tabs and rows for the
        /// new animals only, leaving existing rows and their running state untouched.
        /// </summary>
        private void buttonAddPump_Click(object sender, EventArgs e)
        {
            m_IsAddPump = true;

            updatePumpCondition();

            if (clickButtonAddPump != null)
            {
                // The cast throws if the constructor's parent is not a MainForm.
                MainForm cMainForm = (MainForm)m_parent;
                cMainForm.m_PumpList = m_PumpList;
                clickButtonAddPump(sender, e, cMainForm);
            }
            // No animal was added, so only the pause flag is cleared.
            if (m_StudyHist.AnimalInfos.Count == m_CurrentAnimalCount) {
                m_IsAddPump = false;
                return;
            }

            updatePumpCondition();

            // The old counts mark where the new animals and groups begin; everything below them is
            // left as it is.
            int old_m_CurrentAnimalCount = m_CurrentAnimalCount;
            int old_m_CurrentGroupCount = m_CurrentGroupCount;
            m_CurrentAnimalCount = m_StudyHist.AnimalInfos.Count;
            m_CurrentPumpCount = m_PumpList.Count;
            m_CurrentGroupCount = m_StudyHist.GroupInfos.Count;

            // New entries are appended, so the indexes still match AnimalInfos.
            for (int i = old_m_CurrentAnimalCount; i < m_CurrentAnimalCount; i++)
            {
                m_AnimalTable.Add(new AnimalTable());
            }

            // Add Tab
            if(old_m_CurrentGroupCount < m_CurrentGroupCount){
                // Called with fClear false, so setTabs appends. Its loop addresses the lists with
                // i from old_m_CurrentGroupCount, which only matches while the lists hold exactly
                // that many tabs.
                setTabs(old_m_CurrentGroupCount, m_CurrentGroupCount, false);
            }
            for (int i = old_m_CurrentGroupCount; i < m_CurrentGroupCount; i++)
            {
                tabControlGroups.Controls.Add(m_Tabpage[i]);
                m_Tabpage[i].Text = m_StudyHist.GroupInfos[i].GroupID;
                m_DataGridView[i].RowCount = 0;
            }

            // Update Table
            for (int i = old_m_CurrentAnimalCount; i < m_CurrentAnimalCount; i++)
            {                
                // Sets up each new animal's start-sequence fields as setStudyData does.
                AnimalTable animaltable = m_AnimalTable[i];
                m_StudyHist.AnimalInfos[i].IsStudy = false;
                if (m_StudyHist.AnimalInfos[i].GroupID == string.Empty)
                {
                    animaltable.IsEnable = false;
                    m_AnimalTable[i] = animaltable;
                    continue;
                }
                animaltable.IsEnable = true;
                animaltable.Status = PumpStateType.STATE_STANDBY;
                animaltable.LogTimeStamp = new byte[4];
                animaltable.LogTimeStamp[0] = 0;
                animaltable.LogTimeStamp[1] = 0;
                animaltable.LogTimeStamp[2] = 0;
                animaltable.LogTimeStamp[3] = 0;
                animaltable.DoGetLog = DateTime.Now;
                animaltable.GetEndCodeCount = 0;
                animaltable.SetScheduleCount = 0;
                animaltable.SchedulingState = SchedulingStateType.START_INIT;
                animaltable.SWatch = new System.Diagnostics.Stopwatch();
                animaltable.CurrentTime = -INIT_WAIT;
                animaltable.SWatch.Stop();
                animaltable.DummyRead0 = true;
                animaltable.DummyReadDone = false;
                animaltable.IgnoreFlag = false;
                animaltable.Schedule = new byte[144];
                animaltable.RecASchflag = false;
                for (int j = 0; j < m_CurrentGroupCount; j++)
                {
                    if (m_StudyHist.AnimalInfos[i].GroupID == m_Tabpage[j].Text)
                    {
                        animaltable.TabNumber = j;
                        animaltable.RowNumber = m_DataGridView[j].RowCount;
                        m_DataGridView[j].RowCount++;
                        m_DataGridView[j].Rows[m_DataGridView[j].RowCount - 1].Cells[COL_ANIMAL_ID].Value = m_StudyHist.AnimalInfos[i].AnimalID;
                        m_DataGridView[j].Rows[m_DataGridView[j].RowCount - 1].Cells[COL_WEIGHT].Value = m_StudyHist.AnimalInfos[i].AnimalWeight.ToString();
                        char[] pumpID_arr = m_StudyHist.AnimalInfos[i].PumpID.ToCharArray();
                        pumpID_arr[0] = (char)(pumpID_arr[0] & 0x3f);
                        m_DataGridView[j].Rows[m_DataGridView[j].RowCount - 1].Cells[COL_PUMP_ID].Value = new string(pumpID_arr);
                        m_DataGridView[j].Rows[m_DataGridView[j].RowCount - 1].Cells[COL_PUMP_STIME].Value = m_StudyHist.AnimalInfos[i].PumpStartTime;
                        TimeSpan timeoffset = DateTime.Parse(m_StudyHist.AnimalInfos[i].PumpStartTime) - DateTime.Now;
                        for (int k = 0; k < m_CurrentPumpCount; k++)
                        {
                            // Here an animal that already has a stop reason is not matched to any
                            // pump, so its row is neither enabled nor marked aborted.
                            if (m_PumpList[k].PumpSerialNumber == m_StudyHist.AnimalInfos[i].PumpID && (m_StudyHist.AnimalInfos[i].AdministrationReasonOfStop == null))
                            {
                                if (m_PumpList[k].PumpCondition != PumpConditionType.STATE_ERROR)
                                {
                                    if (timeoffset.TotalSeconds <= 0)
                                    {
                                        if (!checkButtonState(j, m_DataGridView[j].RowCount - 1, true))
                                        {
                                            animaltable.EnableStartButton = changeButtonState(j, m_DataGridView[j].RowCount - 1, true);
                                        }
                                        else
                                        {
                                            animaltable.EnableStartButton = true;
                                        }
                                    }
                                    else
                                    {
                                        if (checkButtonState(j, m_DataGridView[j].RowCount - 1, true))
                                        {
                                            animaltable.EnableStartButton = changeButtonState(j, m_DataGridView[j].RowCount - 1, true);
                                        }
                                        else
                                        {
                                            animaltable.EnableStartButton = false;
                                        }
                                    }

                                    if (!checkButtonState(j, m_DataGridView[j].RowCount - 1, false))
                                    {
                                        changeButtonState(j, m_DataGridView[j].RowCount - 1, false);
                                    }
                                    animaltable.EnableStopButton = checkButtonState(j, m_DataGridView[j].RowCount - 1, false);
                                    m_DataGridView[j].Rows[m_DataGridView[j].RowCount - 1].Cells[COL_STATUS].Value = STR_STANDBY;
                                    m_DataGridView[j].Rows[m_DataGridView[j].RowCount - 1].Cells[COL_STATUS].Style.BackColor = COLOR_STANDBY;
                                }
                                else
                                {
                                    if (checkButtonState(j, m_DataGridView[j].RowCount - 1, true))
                                    {
                                        animaltable.EnableStartButton = changeButtonState(j, m_DataGridView[j].RowCount - 1, true);
                                    }
                                    else
                                    {
                                        animaltable.EnableStartButton = false;
                                    }
                                    if (checkButtonState(j, m_DataGridView[j].RowCount - 1, false))
                                    {
                                        changeButtonState(j, m_DataGridView[j].RowCount - 1, false);
                                    }
                                    animaltable.EnableStopButton = false;
                                    m_DataGridView[j].Rows[m_DataGridView[j].RowCount - 1].Cells[COL_STATUS].Value = STR_ABORTED;
                                    m_StudyHist.AnimalInfos[i].AdministrationReasonOfStop = STR_ABORTED;
                                }
                            }
                        }
                    }
                }
                m_AnimalTable[i] = animaltable;
            }
            for (int i = 0; i < m_CurrentGroupCount; i++)
            {
                m_DataGridView[i].Refresh();
            }

            // New rows are saved to the pump state file before the tick resumes. Start All is
            // enabled again so new rows whose start time is ahead can be started.
            updatePumpCondition();

            m_IsAddPump = false;

            buttonStartAll.Enabled=true;
        }
        /// <summary>
        /// First aborts every enabled row whose pump record is STATE_ERROR. Then it starts every
        /// enabled stand-by row whose Start button is disabled, that is, rows whose pump start time
        /// was still ahead when they were built; rows with an enabled Start button must be started
        /// with their own button. Start All is then disabled and Abort All enabled.
        /// </summary>
        private void buttonStartAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < m_AnimalTable.Count; i++)
            {
                AnimalTable animaltable = m_AnimalTable[i];
                if (animaltable.IsEnable)
                {
                    for (int j = 0; j < m_CurrentPumpCount; j++)
                    {
                        if ((m_StudyHist.AnimalInfos[i].PumpID == m_PumpList[j].PumpSerialNumber) &&
                            (m_StudyHist.AnimalInfos[i].AdministrationReasonOfStop == null))
                        {
                            if (m_PumpList[j].PumpCondition == PumpConditionType.STATE_ERROR)
                            {
                                animaltable.IsEnable = false;
                                animaltable.Status = PumpStateType.STATE_ABORT;
                                // A row already reading Aborted keeps its buttons and stop reason.
                                if (m_DataGridView[animaltable.TabNumber].Rows[animaltable.RowNumber].Cells[COL_STATUS].Value.ToString() != STR_ABORTED)
                                {
                                    m_StudyHist.AnimalInfos[i].IsStudy = false;
                                    animaltable.IsAdministration = false;
                                    if (animaltable.EnableStartButton)
                                    {
                                        animaltable.EnableStartButton = changeButtonState(animaltable.TabNumber, animaltable.RowNumber, true);
                                    }
                                    if (animaltable.EnableStopButton)
                                    {
                                        animaltable.EnableStopButton = changeButtonState(animaltable.TabNumber, animaltable.RowNumber, false);
                                    }
                                    m_DataGridView[animaltable.TabNumber].Rows[animaltable.RowNumber].Cells[COL_STATUS].Value = STR_ABORTED;
                                    m_StudyHist.AnimalInfos[i].AdministrationReasonOfStop = STR_ABORTED;
                                }
                            }
                        }
                    }
                }
                m_AnimalTable[i] = animaltable;
            }
            this.buttonAbortAll.Enabled = true;
            this.buttonStartAll.Enabled = false;
            this.buttonBack.Enabled = false;
            this.buttonAddPump.Enabled = true;
            if (clickButtonStartAll != null)
            {
                clickButtonStartAll(sender, e);
            }
            m_StudyHist.IsStartWithStudyAll=true;
            m_IsStudyStart = true;
            // Each started row enters STATE_SETSCHEDULE with the INIT_WAIT budget and a running
            // stopwatch, and gets StartAllTime stamped.
            for (int i = 0; i < m_AnimalTable.Count; i++){
                AnimalTable animaltable = m_AnimalTable[i];
                if(animaltable.IsEnable && !animaltable.EnableStartButton &&
                    animaltable.Status == PumpStateType.STATE_STANDBY)
                {
                    animaltable.Status = PumpStateType.STATE_SETSCHEDULE;
                    animaltable.CurrentTime = -INIT_WAIT;
                    animaltable.SWatch.Start();
                    m_StudyHist.AnimalInfos[i].StartAllTime = DateTime.Now.ToString(UserDef.DateTimeFormat);
                }
                m_AnimalTable[i] = animaltable;
            }
            updatePumpCondition();
        }
        /// <summary>
        /// After confirmation, stops every enabled row. Rows in scheduling or administering go to
        /// STATE_STOP so the tick sends the stop schedule. Stand-by rows are closed at once and
        /// shown Finished, and rows in other states only lose their Start button. AbortAllTime is
        /// stamped on every enabled row.
        /// </summary>
        private void buttonStopAll_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(MsgBoxStudyAbortAll_Message, MsgBoxStudyAbortAll_Caption,MessageBoxButtons.OKCancel) == DialogResult.Cancel){
                return;
            }
            for (int i = 0; i < m_AnimalTable.Count; i++)
            {
                AnimalTable animaltable = m_AnimalTable[i];
                if (animaltable.IsEnable)
                {
                    // Start is disabled for every enabled row first, so no row can be started
                    // after Abort All.
                    if (animaltable.EnableStartButton)
                    {
                        animaltable.EnableStartButton = changeButtonState(animaltable.TabNumber, animaltable.RowNumber, true);
                    }
                    if (animaltable.Status == PumpStateType.STATE_SETSCHEDULE ||
                        animaltable.Status == PumpStateType.STATE_ADMINISTERING)
                    {
                        animaltable.Status = PumpStateType.STATE_STOP;
                    }
                    else if (animaltable.Status == PumpStateType.STATE_STANDBY)
                    {
                        animaltable.Status = PumpStateType.STATE_ABORT;
                        if (animaltable.EnableStopButton)
                        {
                            animaltable.EnableStopButton = changeButtonState(animaltable.TabNumber, animaltable.RowNumber, false);
                        }
                        // Setting the stop reason here means updatePumpCondition no longer matches
                        // this animal, so its pump record is not marked as error.
                        m_DataGridView[animaltable.TabNumber].Rows[animaltable.RowNumber].Cells[COL_STATUS].Value = STR_FINISHED;
                        m_StudyHist.AnimalInfos[i].AdministrationReasonOfStop = STR_FINISHED;
                        animaltable.IsAdministration = false;
                    }
                    m_StudyHist.AnimalInfos[i].AbortAllTime = DateTime.Now.ToString(UserDef.DateTimeFormat);

                }
                m_AnimalTable[i] = animaltable;
            }
            this.buttonAbortAll.Enabled = false;
            m_IsStudyStart = true;
            buttonAddPump.Enabled = false;
            updatePumpCondition();
            if (clickButtonAbortAll != null)
            {
                clickButtonAbortAll(sender, e);
            }
        }
        /// <summary>
        /// The first pass brings each enabled row's buttons, IsStudy, label and stop reason in line
        /// with its Status and notes whether any row is still open. If none is, the timer stops and
        /// Complete is enabled. Otherwise, when the link can send, a second pass walks rows from
        /// m_AnimalCounter; the scheduling and stopping branches return after one row, so at most
        /// one such exchange starts per tick.
        /// </summary>
        private void timerStudyStart_Tick(object sender, EventArgs e)
        {
            bool fAdmin = false;
            // Does nothing while buttonAddPump_Click is rebuilding the table.
            if (m_IsAddPump) { return; }
            for (int i = 0; i < m_AnimalTable.Count; i++)
            {
                AnimalTable animaltable = m_AnimalTable[i];
                if (animaltable.IsEnable)
                {
                    // The first time a row is seen administering, Start is disabled, Abort enabled
                    // and IsStudy set.
                    if (animaltable.Status == PumpStateType.STATE_ADMINISTERING && !animaltable.IsAdministration)
                    {
                        m_StudyHist.AnimalInfos[i].IsStudy = true;
                        animaltable.IsAdministration = true;
                        if (animaltable.EnableStartButton)
                        {
                            animaltable.EnableStartButton = changeButtonState(animaltable.TabNumber, animaltable.RowNumber, true);
                        }
                        if (!animaltable.EnableStopButton)
                        {
                            animaltable.EnableStopButton = changeButtonState(animaltable.TabNumber, animaltable.RowNumber, false);
                        }
                    }
                    // A finished row that had been administering gets both buttons off, the
                    // Finished label and colour, and STR_FINISHED as its stop reason.
                    if (animaltable.Status == PumpStateType.STATE_FINISH && animaltable.IsAdministration)
                    {
                        m_StudyHist.AnimalInfos[i].IsStudy = false;
                        animaltable.IsAdministration = false;
                        if (animaltable.EnableStartButton)
                        {
                            animaltable.EnableStartButton = changeButtonState(animaltable.TabNumber, animaltable.RowNumber, true);
                        }
                        if (animaltable.EnableStopButton)
                        {
                            animaltable.EnableStopButton = changeButtonState(animaltable.TabNumber, animaltable.RowNumber, false);
                        }
                        m_DataGridView[animaltable.TabNumber].Rows[animaltable.RowNumber].Cells[COL_STATUS].Value = STR_FINISHED;
                        m_StudyHist.AnimalInfos[i].AdministrationReasonOfStop = STR_FINISHED;
                        m_DataGridView[animaltable.TabNumber].Rows[animaltable.RowNumber].Cells[COL_STATUS].Style.BackColor = COLOR_FINISHED;
                    }
                    // The status text doubles as a done marker: an aborted row is handled here
                    // only until its cell reads Aborted.
                    if (animaltable.Status == PumpStateType.STATE_ABORT &&
                        m_DataGridView[animaltable.TabNumber].Rows[animaltable.RowNumber].Cells[COL_STATUS].Value.ToString() != STR_ABORTED)
                    {
                        m_StudyHist.AnimalInfos[i].IsStudy = false;
                        animaltable.IsAdministration = false;
                        if (animaltable.EnableStartButton)
                        {
                            animaltable.EnableStartButton = changeButtonState(animaltable.TabNumber, animaltable.RowNumber, true);
                        }
                        if (animaltable.EnableStopButton)
                        {
                            animaltable.EnableStopButton = changeButtonState(animaltable.TabNumber, animaltable.RowNumber, false);
                        }
                        m_DataGridView[animaltable.TabNumber].Rows[animaltable.RowNumber].Cells[COL_STATUS].Value = STR_ABORTED;
                        m_StudyHist.AnimalInfos[i].AdministrationReasonOfStop = STR_ABORTED;
                        m_DataGridView[animaltable.TabNumber].Rows[animaltable.RowNumber].Cells[COL_STATUS].Style.BackColor = COLOR_ABORTED;
                    }
                    // A row counts as open until its cell shows Finished or Aborted. Disabled rows
                    // never count, so a study with no enabled rows completes on the first tick.
                    if (!m_DataGridView[animaltable.TabNumber].Rows[animaltable.RowNumber].Cells[COL_STATUS].Value.ToString().Equals(STR_FINISHED) &&
                        !m_DataGridView[animaltable.TabNumber].Rows[animaltable.RowNumber].Cells[COL_STATUS].Value.ToString().Equals(STR_ABORTED))
                    {
                        fAdmin = true;
                    }

                }
                m_AnimalTable[i] = animaltable;
            }
            if (fAdmin)
            {
                // If the link cannot send, this tick sends nothing and the cursor stays where it
                // is.
                if (m_Communication.IsSendable)
                {
                    int count = 0;
                    // count limits the walk to one lap of the table. m_AnimalCounter wraps to 0
                    // and keeps its position for the next tick.
                    do
                    {
                        if (m_AnimalCounter >= m_AnimalTable.Count)
                        {
                            m_AnimalCounter = 0;
                        }
                        AnimalTable animaltable = m_AnimalTable[m_AnimalCounter];
                        //send command to pump
                        if (animaltable.IsEnable)
                        {
                            switch (animaltable.Status)
                            {
                                case PumpStateType.STATE_SETSCHEDULE:
                                    {
                                        // The first scheduling row of the study triggers one
                                        // setTime with the current epoch time. The cursor still
                                        // moves past that row, which is handled on a later lap.
                                        if (false == setTimeFlag)
                                        {
                                            m_Communication.setTime(UnixEpochTime.covertDateTimeToUxitEpoch(DateTime.Now), StudyStatus.StudyStart);
                                            setTimeFlag = true;
                                            m_AnimalTable[m_AnimalCounter] = animaltable;
                                            m_AnimalCounter++;
                                            return;
                                        }
                                        //Status Text
                                        if (animaltable.SchedulingState == SchedulingStateType.START_INIT)
                                        {
                                            m_DataGridView[animaltable.TabNumber].Rows[animaltable.RowNumber].Cells[COL_STATUS].Value = STR_INIT;
                                            m_DataGridView[animaltable.TabNumber].Rows[animaltable.RowNumber].Cells[COL_STATUS].Style.BackColor = COLOR_INIT;
                                            if (animaltable.EnableStartButton)
                                            {
                                                animaltable.EnableStartButton = changeButtonState(animaltable.TabNumber, animaltable.RowNumber, true);
                                            }
                                            if (!animaltable.EnableStopButton)
                                            {
                                                animaltable.EnableStopButton = changeButtonState(animaltable.TabNumber, animaltable.RowNumber, false);
                                            }

                                            // The stopwatch is stopped, its time is added, and it
                                            // is restarted below, so CurrentTime collects the time
                                            // between this row's turns. For example, starting from
                                            // -3000 with turns 2500 ms and 1600 ms apart, it
                                            // reaches 1100 and a read is allowed.
                                            animaltable.SWatch.Stop();
                                            animaltable.CurrentTime += animaltable.SWatch.ElapsedMilliseconds;
                                            if (animaltable.CurrentTime >= INTERVAL)
                                            {
                                                if ((DateTime.Now - animaltable.DoGetLog).TotalSeconds  > UserDef.timerGetPumpLogIntervalUnderScheduling)
                                                {
                                                    m_IsClearLog = true;
                                                    if (animaltable.DummyRead0)
                                                    {
                                                        byte[] tempTimeStamp = new byte[4];
                                                        m_Communication.getPumpLog(m_StudyHist.AnimalInfos[m_AnimalCounter].PumpID, tempTimeStamp, StudyStatus.StudyStart);
                                                        animaltable.DummyRead0 = false;
                                                    }
                                                    else
                                                    {
                                                        m_Communication.getPumpLog(m_StudyHist.AnimalInfos[m_AnimalCounter].PumpID, animaltable.LogTimeStamp, StudyStatus.StudyStart);
                                                    }
                                                    animaltable.CurrentTime = 0;
                                                }
                                            }
                                            animaltable.SWatch.Restart();
                                        }
                                        else if (animaltable.SchedulingState == SchedulingStateType.START_PREPARED)
                                        {
                                            // START_PREPARED: the schedule is built from the
                                            // animal's protocol and kept in Schedule, and the
                                            // start-time capture is reset. The log is read with
                                            // m_IsClearLog set, so the reply only moves
                                            // LogTimeStamp, and the schedule is sent after that.
                                            // A schedule that could not be built is not sent: the
                                            // row is aborted, as Abort does for a scheduling row.
                                            byte[] schedule = new byte[144];
                                            if (!createScheduleData(ref schedule, m_StudyHist.AnimalInfos[m_AnimalCounter]))
                                            {
                                                animaltable.Status = PumpStateType.STATE_ABORT;
                                                m_StudyHist.AnimalInfos[m_AnimalCounter].IndividualAbortTime = DateTime.Now.ToString(UserDef.DateTimeFormat);
                                            }
                                            animaltable.StartEpochTime = 0;
                                            animaltable.GetStartTimeFlag = false;
                                            animaltable.Schedule = schedule;
                                            m_IsClearLog = true;
                                            if (animaltable.Status == PumpStateType.STATE_SETSCHEDULE &&
                                                m_Communication.getPumpLog(m_StudyHist.AnimalInfos[m_AnimalCounter].PumpID, animaltable.LogTimeStamp, StudyStatus.StudyStart))
                                            {
                                                // Blocks until pumpManagementProccess has handled a
                                                // reply and cleared m_IsClearLog, so setSchedule is
                                                // sent after the log position is updated. If
                                                // getPumpLog returns false, the flag is cleared and
                                                // the row stays START_PREPARED for another try.
                                                while (m_IsClearLog) { Thread.Sleep(10); }
                                                m_Communication.setSchedule(m_StudyHist.AnimalInfos[m_AnimalCounter].PumpID, schedule, StudyStatus.StudyStart);
                                                if (animaltable.EnableStartButton)
                                                {
                                                    animaltable.EnableStartButton = changeButtonState(animaltable.TabNumber, animaltable.RowNumber, true);
                                                }
                                                if (!animaltable.EnableStopButton)
                                                {
                                                    animaltable.EnableStopButton = changeButtonState(animaltable.TabNumber, animaltable.RowNumber, false);
                                                }
                                                // START_DONE with the INIT_WAIT2 budget, about 11000
                                                // ms before the first poll. An 0xF1 reply whose byte
                                                // 9 is 0 then makes the row administering.
                                                animaltable.SchedulingState = SchedulingStateType.START_DONE;
                                                animaltable.CurrentTime = -INIT_WAIT2;
                                                animaltable.SWatch.Restart();
                                            }
                                            else
                                            {
                                                m_IsClearLog = false;
                                            }
                                        }
                                        else if (animaltable.SchedulingState == SchedulingStateType.START_DONE ||
                                            animaltable.SchedulingState == SchedulingStateType.STOP_DONE)
                                        {
                                            // START_DONE or STOP_DONE: the log is polled with a
                                            // zeroed timestamp on the same budget and interval
                                            // rule until the write-complete reply arrives.
                                            animaltable.SWatch.Stop();
                                            animaltable.CurrentTime += animaltable.SWatch.ElapsedMilliseconds;
                                            if (animaltable.CurrentTime >= INTERVAL)
                                            {                                                            
                                                if ((DateTime.Now - animaltable.DoGetLog).TotalSeconds> UserDef.timerGetPumpLogIntervalUnderScheduling)
                                                {                                                            
                                                    byte[] tempTimeStamp = new byte[4];
                                                    m_Communication.getPumpLog(m_StudyHist.AnimalInfos[m_AnimalCounter].PumpID, tempTimeStamp, StudyStatus.StudyStart);
                                                    animaltable.CurrentTime = 0;
                                                }
                                            }
                                            animaltable.SWatch.Restart();
                                        }
                                        m_AnimalTable[m_AnimalCounter] = animaltable;
                                        m_AnimalCounter++;
                                        return;
                                    }
                                // Administering: when the log interval has passed, the log is read
                                // from LogTimeStamp. Once RecASchflag is set, a Programmed label
                                // is replaced by the administering one, keeping any delay from
                                // diffTimeSec in minutes; 150 s gives "(2.5m delayed)". This path
                                // returns after one row.
                                case PumpStateType.STATE_ADMINISTERING:
                                    if ((DateTime.Now - animaltable.DoGetLog).TotalSeconds  > UserDef.timerGetPumpLogInterval)
                                    {
                                        m_Communication.getPumpLog(m_StudyHist.AnimalInfos[m_AnimalCounter].PumpID, animaltable.LogTimeStamp, StudyStatus.StudyStart);
                                        if ((m_DataGridView[animaltable.TabNumber].Rows[animaltable.RowNumber].Cells[COL_STATUS].Style.BackColor == COLOR_PROGRAMED) 
                                            && (animaltable.RecASchflag == true)) {
                                            m_DataGridView[animaltable.TabNumber].Rows[animaltable.RowNumber].Cells[COL_STATUS].Value = STR_ADMIN;
                                            m_DataGridView[animaltable.TabNumber].Rows[animaltable.RowNumber].Cells[COL_STATUS].Style.BackColor = COLOR_ADMIN;
                                        }
                                        else if ((m_DataGridView[animaltable.TabNumber].Rows[animaltable.RowNumber].Cells[COL_STATUS].Style.BackColor == COLOR_PROGRAMED_DELAYED)
                                            && (animaltable.RecASchflag == true))
                                        {
                                            m_DataGridView[animaltable.TabNumber].Rows[animaltable.RowNumber].Cells[COL_STATUS].Value = STR_ADMIN 
                                                + " (" + (animaltable.diffTimeSec / 60.0).ToString("F1") + "m " + STR_DELAYED + ")";
                                            m_DataGridView[animaltable.TabNumber].Rows[animaltable.RowNumber].Cells[COL_STATUS].Style.BackColor = COLOR_ADMIN_DELAYED;
                                        }
                                        m_AnimalTable[m_AnimalCounter] = animaltable;
                                        m_AnimalCounter++;
                                        return;
                                    }
                                    // Otherwise the start time is requested until the 0xF9 reply
                                    // has stored StartEpochTime. This case breaks instead of
                                    // returning, so the walk goes on to other rows in the same
                                    // tick.
                                    if (!animaltable.GetStartTimeFlag)
                                    {
                                        if (animaltable.SchedulingState == SchedulingStateType.START_WRITE_COMPLETE ||
                                            animaltable.SchedulingState == SchedulingStateType.STOP_WRITE_COMPLETE)
                                        {
                                            m_Communication.getStartTime(m_StudyHist.AnimalInfos[m_AnimalCounter].PumpID, StudyStatus.StudyStart);
                                        }
                                    }
                                    break;
                                case PumpStateType.STATE_STOP:
                                    {
                                        // A row stopped before START_DONE, compared by the enum's
                                        // values, is moved to STOP_INIT. ForceResetLog is also set
                                        // if the row was before START_WRITE_COMPLETE.
                                        if (animaltable.SchedulingState < SchedulingStateType.START_DONE)
                                        {
                                            if (animaltable.SchedulingState < SchedulingStateType.START_WRITE_COMPLETE)
                                            {
                                                animaltable.ForceResetLog = true;
                                            }
                                            animaltable.SchedulingState = SchedulingStateType.STOP_INIT;
                                        }
                                        // STOP_INIT polls exactly as START_INIT does, using the
                                        // _Stop dummy-read flag; the ten-byte 0xF1 reply moves the
                                        // row to STOP_PREPARED.
                                        if (animaltable.SchedulingState == SchedulingStateType.STOP_INIT)
                                        {
                                            animaltable.SWatch.Stop();
                                            animaltable.CurrentTime += animaltable.SWatch.ElapsedMilliseconds;
                                            if (animaltable.CurrentTime >= INTERVAL)
                                            {
                                                if ((DateTime.Now - animaltable.DoGetLog).TotalSeconds > UserDef.timerGetPumpLogIntervalUnderScheduling)
                                                {
                                                    m_IsClearLog = true;
                                                    if (animaltable.DummyRead0_Stop)
                                                    {
                                                        byte[] tempTimeStamp = new byte[4];
                                                        m_Communication.getPumpLog(m_StudyHist.AnimalInfos[m_AnimalCounter].PumpID, tempTimeStamp, StudyStatus.StudyStart);
                                                        animaltable.DummyRead0_Stop = false;
                                                    }
                                                    else
                                                    {
                                                        m_Communication.getPumpLog(m_StudyHist.AnimalInfos[m_AnimalCounter].PumpID, animaltable.LogTimeStamp, StudyStatus.StudyStart);
                                                    }
                                                    animaltable.CurrentTime = 0;
                                                }
                                            }
                                            animaltable.SWatch.Restart();
                                        }
                                        else if (animaltable.SchedulingState == SchedulingStateType.STOP_PREPARED)
                                        {
                                            // Stop schedule: 144 bytes in groups of 8. The first
                                            // byte of each group holds the group index 0 to 17, so
                                            // byte 8 holds 1 and byte 136 holds 17. Every other
                                            // byte is zero except byte 6, which is 1 when
                                            // ForceResetLog is set.
                                            byte[] schedule = new byte[144];
                                            //schedule 1 - 720
                                            for (int j = 0; j < schedule.Length; j++)
                                            {
                                                if (j % 8 == 0)
                                                {
                                                    schedule[j] = (byte)(j / 8);
                                                }
                                                else
                                                {
                                                    schedule[j] = 0;
                                                    if (j == 6)
                                                    {
                                                        if (animaltable.ForceResetLog)
                                                        {
                                                            schedule[j] = 1;
                                                        }
                                                        else
                                                        {
                                                            schedule[j] = 0;
                                                        }
                                                    }
                                                }
                                            }
                                            // The stop schedule is sent without the clear read
                                            // that precedes a start schedule.
                                            m_Communication.setSchedule(m_StudyHist.AnimalInfos[m_AnimalCounter].PumpID, schedule, StudyStatus.StudyStart);
                                            if (animaltable.IsAbortStopAll)
                                            {
                                            }
                                            else
                                            {
                                                animaltable.Status = PumpStateType.STATE_ABORT;
                                            }
                                            // With IsAbortStopAll the row stays in STATE_STOP
                                            // until the 0xF2 reply moves it to STATE_SETSCHEDULE,
                                            // whose branch then polls in STOP_DONE. Without it the
                                            // row is already STATE_ABORT.
                                            animaltable.SchedulingState = SchedulingStateType.STOP_DONE;
                                        }
                                        else
                                        {
                                            if (animaltable.IsAbortStopAll)
                                            {
                                            }
                                            else
                                            {
                                                animaltable.Status = PumpStateType.STATE_ABORT;
                                            }
                                        }
                                        m_AnimalTable[m_AnimalCounter] = animaltable;
                                        m_AnimalCounter++;
                                        // Called right after STATE_ABORT is set and before the
                                        // next tick gives the animal a stop reason, which is when
                                        // its pump can still be marked as error.
                                        updatePumpCondition();
                                        return;
                                    }

                            }
                        }
                        m_AnimalTable[m_AnimalCounter] = animaltable;
                        m_AnimalCounter++;
                        count++;
                    }while (count < m_AnimalTable.Count);
                }
            }
            else
            {
                // No open rows remain: the study is complete, so the timer stops and only Complete
                // (or Exit) is left to use.
                timerStudyStart.Stop();
                MessageBox.Show(MsgBoxStudyComplete_Message, MsgBoxStudyComplete_Caption);
                this.buttonComplete.Enabled = true;
                this.buttonAbortAll.Enabled = false;
                this.buttonStartAll.Enabled = false;
                this.buttonAddPump.Enabled = false;
                updatePumpCondition();
            }
        }
        /// <summary>
        /// Applies a message list to labels, buttons, column headers and message boxes; null leaves
        /// every text unchanged. The UCD Sleep button takes its OFF or ON text from m_UCDSleepOn.
        /// Only tabs that already exist get new headers here; later tabs read the stored fields in
        /// setTabs.
        /// </summary>
        public void drawText(MessageList msglst)
        {
            if(msglst != null)
            {
                this.buttonBack.Text = msglst.Button.Back;
                this.buttonComplete.Text = msglst.Button.Complete;
                this.labelStudyName.Text = msglst.StudyStart.LabelStudyName;
                this.labelStudyID.Text = msglst.StudyStart.LabelStudyID;
                this.buttonStartAll.Text = msglst.Button.StartAll;
                this.buttonAbortAll.Text = msglst.Button.StopAll;
                this.labelStudyStart.Text = msglst.StudyStart.LabelStudyStart;
                this.labelStudyStop.Text = msglst.StudyStart.LabelStudyStop;
                if (m_UCDSleepOn)
                {
                    this.buttonUCDSleep.Text = msglst.Button.UCDSleepOFF;
                }
                else
                {
                    this.buttonUCDSleep.Text = msglst.Button.UCDSleepON;
                }
                this.buttonAddPump.Text = msglst.Button.AddPump;

                ListColumnAnimalIDHeaderText = msglst.StudyStart.ListColumnAnimalIDHeaderText;
                ListColumnWeightHeaderText = msglst.StudyStart.ListColumnWeightHeaderText;
                ListColumnPumpIDHeaderText = msglst.StudyStart.ListColumnPumpIDHeaderText;
                ListColumnStartTimeHeaderText = msglst.StudyStart.ListColumnStartTimeHeaderText;
                ListColumnButtonStartHeaderText = msglst.StudyStart.ListColumnButtonStartHeaderText;
                ListColumnButtonStartText = msglst.StudyStart.ListColumnButtonStartText;
                ListColumnButtonAbortHeaderText = msglst.StudyStart.ListColumnButtonAbortHeaderText;
                ListColumnButtonAbortText = msglst.StudyStart.ListColumnButtonAbortText;
                ListColumnStatusHeaderText = msglst.StudyStart.ListColumnStatusHeaderText;

                for (int i = 0; i < m_Tabpage.Count; i++)
                {
                    m_AnimalIDColumn[i].HeaderText = msglst.StudyStart.ListColumnAnimalIDHeaderText;
                    m_WeightColumn[i].HeaderText = msglst.StudyStart.ListColumnWeightHeaderText;
                    m_PumpIDColumn[i].HeaderText = msglst.StudyStart.ListColumnPumpIDHeaderText;
                    m_StartTimeColumn[i].HeaderText = msglst.StudyStart.ListColumnStartTimeHeaderText;
                    m_StartButtonColumn[i].HeaderText = msglst.StudyStart.ListColumnButtonStartHeaderText;
                    m_StartButtonColumn[i].Text = msglst.StudyStart.ListColumnButtonStartText;
                    m_AbortButtonColumn[i].HeaderText = msglst.StudyStart.ListColumnButtonAbortHeaderText;
                    m_AbortButtonColumn[i].Text = msglst.StudyStart.ListColumnButtonAbortText;
                    m_StatusColumn[i].HeaderText = msglst.StudyStart.ListColumnStatusHeaderText;
                }

                MsgBoxStudyComplete_Caption = msglst.StudyStart.MsgBoxStudyComplete_Caption;
                MsgBoxStudyComplete_Message = msglst.StudyStart.MsgBoxStudyComplete_Message;
                MsgBoxStudyAbortAll_Caption = msglst.StudyStart.MsgBoxStudyAbortAll_Caption;
                MsgBoxStudyAbortAll_Message = msglst.StudyStart.MsgBoxStudyAbortAll_Message;
                MsgBoxStudyAbort_Caption = msglst.StudyStart.MsgBoxStudyAbort_Caption;
                MsgBoxStudyAbort_Message = msglst.StudyStart.MsgBoxStudyAbort_Message;
                MsgBoxStudyStartAll_PumpCheck_Caption  = msglst.StudyStart.MsgBoxStudyStartAll_PumpCheck_Caption ;
                MsgBoxStudyStartAll_PumpCheck_Message  = msglst.StudyStart.MsgBoxStudyStartAll_PumpCheck_Message ;
            }
        }
        /// <summary>
        /// Callback for replies from the link. recvdata[0] is the command and bytes 1 and 2 a
        /// big-endian address. Pump replies carry the six-character pump ID in bytes 3 to 8, used
        /// to find the animal, and only animals without a stop reason are matched. Unless a branch
        /// returns early, every call ends by clearing m_IsClearLog and saving pump states; replies
        /// other than RECV_NOERROR do only that.
        /// </summary>
        private void pumpManagementProccess(byte[] recvdata, Communication.RecvCode code)
        {
            if (code == Communication.RecvCode.RECV_NOERROR)
            {
                // Too short to hold a command and an address: only m_IsClearLog is cleared, which
                // releases the START_PREPARED wait.
                if (recvdata.Length < 3)
                {
                    m_IsClearLog = false;
                    return;
                }
                // For example, bytes 0x00 and 0x12 give address 0x12.
                int adr = recvdata[1] * 0x100 + recvdata[2];
                byte cmd = recvdata[0];
                switch (cmd)
                {
                    case 0xF8:                          //-----  GETPUMPLIST -----
                        break;
                    case 0xF0:                          //-----  GETPUMPLIST -----
                        {
                            System.Windows.Forms.MessageBox.Show("Received GETPUMPLIST response", "Message");
                        }
                        break;
                    case 0xF1:                          //-----  dummy read -----
                        // A reply of exactly ten bytes moves the first matching row from
                        // START_INIT to START_PREPARED, or from STOP_INIT to STOP_PREPARED, once
                        // per sequence.
                        if (recvdata.Length==10) {
                            string pumpID = string.Empty;
                            for (int i = 3; i < 9; i++) {
                                pumpID += (char)recvdata[i];
                            }
                            for (int i = 0; i < m_CurrentAnimalCount; i++) {
                                AnimalTable tAniTable = m_AnimalTable[i];
                                if (m_StudyHist.AnimalInfos[i].PumpID == pumpID &&   
                                    m_StudyHist.AnimalInfos[i].AdministrationReasonOfStop == null)
                                {
                                    if (!tAniTable.DummyReadDone && tAniTable.SchedulingState == SchedulingStateType.START_INIT)
                                    {
                                        tAniTable.SchedulingState = SchedulingStateType.START_PREPARED;
                                        tAniTable.DummyReadDone = true;
                                        m_AnimalTable[i] = tAniTable;
                                        break;
                                    }
                                    if (!tAniTable.DummyReadDone_Stop && tAniTable.SchedulingState == SchedulingStateType.STOP_INIT)
                                    {
                                        tAniTable.SchedulingState = SchedulingStateType.STOP_PREPARED;
                                        tAniTable.DummyReadDone_Stop = true;
                                        m_AnimalTable[i] = tAniTable;
                                        break;
                                    }
                                }
                                m_AnimalTable[i] = tAniTable;
                            }
                        }
                        // Byte 9 equal to 0 completes a schedule write. START_DONE becomes
                        // administering with START_WRITE_COMPLETE, and STOP_DONE becomes
                        // administering with STOP_WRITE_COMPLETE. The log position is zeroed and
                        // an ignore flag raised, so the next event cannot finish the row.
                        if (recvdata.Length > 9 && recvdata[9] == 0)
                        {
                            string pumpID = string.Empty;
                            for (int i = 3; i < 9; i++) {
                                pumpID += (char)recvdata[i];
                            }
                            for (int i = 0; i < m_CurrentAnimalCount; i++) {
                                AnimalTable tAniTable = m_AnimalTable[i];
                                if (m_StudyHist.AnimalInfos[i].PumpID == pumpID &&
                                    m_StudyHist.AnimalInfos[i].AdministrationReasonOfStop == null)
                                {
                                    if (tAniTable.SchedulingState == SchedulingStateType.START_DONE)
                                    {
                                        tAniTable.Status = PumpStateType.STATE_ADMINISTERING;
                                        tAniTable.SchedulingState = SchedulingStateType.START_WRITE_COMPLETE;
                                        tAniTable.LogTimeStamp[0] = 0;
                                        tAniTable.LogTimeStamp[1] = 0;
                                        tAniTable.LogTimeStamp[2] = 0;
                                        tAniTable.LogTimeStamp[3] = 0;
                                        tAniTable.IgnoreFlag = true;
                                        m_AnimalTable[i] = tAniTable;
                                        break;
                                    }
                                    if (tAniTable.SchedulingState == SchedulingStateType.STOP_DONE)
                                    {
                                        tAniTable.Status = PumpStateType.STATE_ADMINISTERING;
                                        tAniTable.SchedulingState = SchedulingStateType.STOP_WRITE_COMPLETE;
                                        tAniTable.LogTimeStamp[0] = 0;
                                        tAniTable.LogTimeStamp[1] = 0;
                                        tAniTable.LogTimeStamp[2] = 0;
                                        tAniTable.LogTimeStamp[3] = 0;
                                        tAniTable.IgnoreFlag_Stop = true;
                                        m_AnimalTable[i] = tAniTable;
                                        break;
                                    }
                                }
                                m_AnimalTable[i] = tAniTable;
                            }
                        }
                        //eventlist 1 - 11 and schedule
                        if ((adr == 0x12 || adr == 0x13) && recvdata.Length > 20 + (adr - 0x12))
                        {
                            // Log event from address 0x12 or 0x13: shift is 0 or 1 and the 12-byte
                            // event starts at byte 9 + shift. The length check guarantees byte 20
                            // + shift exists, so for 0x13 the reply must be at least 22 bytes
                            // long.
                            int shift = adr - 0x12;
                            string pumpID = string.Empty;
                            for (int i = 3; i < 9; i++) {
                                pumpID += (char)recvdata[i];
                            }
                            for (int i = 0; i < m_CurrentAnimalCount; i++)
                            {
                                AnimalTable tAniTable = m_AnimalTable[i];
                                if ( m_StudyHist.AnimalInfos[i].PumpID == pumpID &&
                                    m_StudyHist.AnimalInfos[i].AdministrationReasonOfStop == null)
                                {
                                    // LogTimeStamp always follows the event's first four bytes,
                                    // even on a clear read, so the next request continues from
                                    // here.
                                    tAniTable.LogTimeStamp[0] = recvdata[9 + shift];
                                    tAniTable.LogTimeStamp[1] = recvdata[10 + shift];
                                    tAniTable.LogTimeStamp[2] = recvdata[11 + shift];
                                    tAniTable.LogTimeStamp[3] = recvdata[12 + shift];
                                    if (!m_IsClearLog)
                                    {
                                        //judge programid is false and process end?
                                        if (recvdata[14 + shift] == 0xff && recvdata[15 + shift] == 0xff &&
                                                recvdata[16 + shift] == 0xff && recvdata[17 + shift] == 0xff)
                                        {
                                            // Bytes 14 to 17 of the event all 0xff count as an end
                                            // code.
                                            tAniTable.GetEndCodeCount++;
                                            if (tAniTable.Status == PumpStateType.STATE_ADMINISTERING &&
                                                 tAniTable.SchedulingState == SchedulingStateType.START_WRITE_COMPLETE &&
                                                (!tAniTable.IgnoreFlag))
                                            {
                                                // After a start write, with IgnoreFlag already
                                                // cleared, the event time in bytes 9 to 12 must be
                                                // later than the time in bytes 1 to 4 of the
                                                // schedule sent. Only then does the row finish;
                                                // otherwise a warning is shown and the row keeps
                                                // administering.
                                                long tCompTime = 0;
                                                tCompTime = (recvdata[9 + shift] << 24) |
                                                            (recvdata[10 + shift] << 16) |
                                                            (recvdata[11 + shift] << 8) |
                                                             recvdata[12 + shift];
                                                if (((m_AnimalTable[i].Schedule[1] << 24) |
                                                    (m_AnimalTable[i].Schedule[2] << 16) |
                                                    (m_AnimalTable[i].Schedule[3] << 8) |
                                                    (m_AnimalTable[i].Schedule[4])) < tCompTime)
                                                {
                                                    tAniTable.Status = PumpStateType.STATE_FINISH;
                                                }
                                                else
                                                {
                                                    System.Windows.Forms.MessageBox.Show("Invalid completion time.", "Warning");
                                                }
                                            }
                                            // After a stop write, an end code finishes the row
                                            // with no time check.
                                            if (tAniTable.Status == PumpStateType.STATE_ADMINISTERING &&
                                                tAniTable.SchedulingState == SchedulingStateType.STOP_WRITE_COMPLETE &&
                                                (!tAniTable.IgnoreFlag_Stop))
                                            {
                                                tAniTable.Status = PumpStateType.STATE_FINISH;
                                            }
                                            // Every end-code event is stored with its first four
                                            // bytes replaced by the translated stamp in big-endian
                                            // order. DoGetLog is reset, which delays the next
                                            // administering log read by a full interval.
                                            byte[] eventtemp = new byte[12];
                                            for (int j = 0; j < eventtemp.Length; j++)
                                            {
                                                eventtemp[j] = recvdata[j + 9 + shift];
                                            }
                                            //translate stamp
                                            long temp = tAniTable.StartEpochTime + 
                                                       (tAniTable.StartTime - 
                                                        tAniTable.StartOffset);
                                            eventtemp[0] = (byte)((temp >> 24) & 0xff);
                                            eventtemp[1] = (byte)((temp >> 16) & 0xff);
                                            eventtemp[2] = (byte)((temp >> 8) & 0xff);
                                            eventtemp[3] = (byte)((temp >> 0) & 0xff);
                                            m_StudyHist.AnimalInfos[i].InfusionHistory.Add(eventtemp);
                                            tAniTable.DoGetLog = DateTime.Now;
                                        }
                                        else if (recvdata[14 + shift] == 0xff && recvdata[15 + shift] == 0xff &&
                                                 recvdata[16 + shift] == 0xff && recvdata[17 + shift] == 0xfe)
                                        {
                                            // An event ending 0xff 0xff 0xff 0xfe is counted and
                                            // stored the same way, but without a finish check and
                                            // without resetting DoGetLog.
                                            tAniTable.GetEndCodeCount++;
                                                byte[] eventtemp = new byte[12];
                                                for (int j = 0; j < eventtemp.Length; j++)
                                                {
                                                    eventtemp[j] = recvdata[j + 9 + shift];
                                                }
                                                //translate stamp
                                                long temp = tAniTable.StartEpochTime + 
                                                           (tAniTable.StartTime - 
                                                            tAniTable.StartOffset);
                                                eventtemp[0] = (byte)((temp >> 24) & 0xff);
                                                eventtemp[1] = (byte)((temp >> 16) & 0xff);
                                                eventtemp[2] = (byte)((temp >> 8) & 0xff);
                                                eventtemp[3] = (byte)((temp >> 0) & 0xff);
                                                m_StudyHist.AnimalInfos[i].InfusionHistory.Add(eventtemp);
                                        }
                                        else       //schedule finish
                                        {
                                            // Any other event is treated as a schedule event: byte
                                            // 9 equal to 1 sets RecASchflag, and bytes 5 to 8 give
                                            // StartTime, and also StartOffset while the history is
                                            // empty.
                                            byte[] eventtemp = new byte[12];
                                            for (int j = 0; j < eventtemp.Length; j++)
                                            {
                                                eventtemp[j] = recvdata[j + 9 + shift];
                                            }
                                            if (eventtemp[9]==1) {
                                                tAniTable.RecASchflag = true;
                                            }
                                            // With an empty history StartOffset equals StartTime,
                                            // so the first stored stamp is StartEpochTime itself.
                                            if (m_StudyHist.AnimalInfos[i].InfusionHistory.Count == 0)
                                            {
                                                tAniTable.StartOffset = (eventtemp[5] << 24) | 
                                                                       (eventtemp[6] << 16) | 
                                                                       (eventtemp[7] << 8) |
                                                                        eventtemp[8];
                                            }
                                            tAniTable.StartTime = (eventtemp[5] << 24) | 
                                                                 (eventtemp[6] << 16) | 
                                                                 (eventtemp[7] << 8) |
                                                                  eventtemp[8];
                                            //translate stamp
                                            long temp = tAniTable.StartEpochTime +
                                                       (tAniTable.StartTime - 
                                                        tAniTable.StartOffset);
                                            eventtemp[0] = (byte)((temp >> 24) & 0xff);
                                            eventtemp[1] = (byte)((temp >> 16) & 0xff);
                                            eventtemp[2] = (byte)((temp >> 8) & 0xff);
                                            eventtemp[3] = (byte)((temp >> 0) & 0xff);
                                            // Stored only while administering after a write, and
                                            // only if no identical 12-byte entry is already in the
                                            // history, so re-reading the same event adds nothing.
                                            if (tAniTable.Status == PumpStateType.STATE_ADMINISTERING &&
                                                 tAniTable.SchedulingState == SchedulingStateType.START_WRITE_COMPLETE)
                                            {
                                                if (m_StudyHist.AnimalInfos[i].InfusionHistory.Count == 0)
                                                {
                                                    m_StudyHist.AnimalInfos[i].InfusionHistory.Add(eventtemp);
                                                }
                                                else
                                                {
                                                    bool fSame = false;
                                                    for (int j = 0; j < m_StudyHist.AnimalInfos[i].InfusionHistory.Count; j++)
                                                    {
                                                        if (eventtemp.SequenceEqual(m_StudyHist.AnimalInfos[i].InfusionHistory[j]))
                                                        {
                                                            fSame = true;
                                                            break;
                                                        }
                                                    }
                                                    if (!fSame)
                                                    {
                                                        m_StudyHist.AnimalInfos[i].InfusionHistory.Add(eventtemp);
                                                    }
                                                }
                                            }
                                            if (tAniTable.Status == PumpStateType.STATE_ADMINISTERING &&
                                                 tAniTable.SchedulingState == SchedulingStateType.STOP_WRITE_COMPLETE)
                                            {
                                                if (m_StudyHist.AnimalInfos[i].InfusionHistory.Count == 0)
                                                {
                                                    m_StudyHist.AnimalInfos[i].InfusionHistory.Add(eventtemp);
                                                }
                                                else
                                                {
                                                    bool fSame = false;
                                                    for (int j = 0; j < m_StudyHist.AnimalInfos[i].InfusionHistory.Count; j++)
                                                    {
                                                        if (eventtemp.SequenceEqual(m_StudyHist.AnimalInfos[i].InfusionHistory[j]))
                                                        {
                                                            fSame = true;
                                                            break;
                                                        }
                                                    }
                                                    if (!fSame)
                                                    {
                                                        m_StudyHist.AnimalInfos[i].InfusionHistory.Add(eventtemp);
                                                    }
                                                }
                                            }
                                        }
                                        // Each ignore flag lasts for exactly one processed event.
                                        if (tAniTable.IgnoreFlag)
                                        {
                                            tAniTable.IgnoreFlag = false;
                                        }
                                        if (tAniTable.IgnoreFlag_Stop)
                                        {
                                            tAniTable.IgnoreFlag_Stop = false;
                                        }
                                        m_AnimalTable[i] = tAniTable;
                                    }
                                    else
                                    {
                                        // A read made with m_IsClearLog set records nothing. It
                                        // returns at once after clearing the flag, which skips the
                                        // pump state save at the end.
                                        m_AnimalTable[i] = tAniTable;
                                        m_IsClearLog = false;
                                        return;
                                    }
                                    break;
                                }
                                m_AnimalTable[i] = tAniTable;
                            }
                        }
                        else if ((adr == 0x6 || adr == 0x7) && recvdata.Length >= 9){
                            // Address 0x6 or 0x7 replies are skipped while a clear read is
                            // pending. Otherwise the matching animal's DoGetLog is refreshed,
                            // which restarts its log interval.
                            string pumpID = string.Empty;
                            for (int i = 3; i < 9; i++) {
                                pumpID += (char)recvdata[i];
                            }
                            //setting log has been performed.
                            if (m_IsClearLog) { break; }

                            for (int i = 0; i < m_CurrentAnimalCount; i++)
                            {
                                AnimalTable tAniTable = m_AnimalTable[i];
                                if (m_StudyHist.AnimalInfos[i].PumpID == pumpID &&
                                    m_StudyHist.AnimalInfos[i].AdministrationReasonOfStop == null)
                                {
                                    tAniTable.DoGetLog = DateTime.Now;
                                    m_AnimalTable[i] = tAniTable;
                                    break;
                                }
                                m_AnimalTable[i] = tAniTable;
                            }
                        }
                        break;
                    // Each acknowledged schedule write is counted. A row in scheduling now reads
                    // Programming. A row being stopped either goes back to scheduling, with a
                    // -3000 ms budget (INIT_WAIT's value) and the Aborting label, when
                    // IsAbortStopAll is set, or goes to STATE_ABORT.
                    case 0xF2:                          //-----  SETINFUSIONSCHEDULE -----
                        if (adr == 0x6 && recvdata.Length >= 9)
                        {
                            string pumpID = string.Empty;
                            for (int i = 3; i < 9; i++) {
                                pumpID += (char)recvdata[i];
                            }
                            for (int i = 0; i < m_CurrentAnimalCount; i++)
                            {
                                AnimalTable tAniTable = m_AnimalTable[i];
                                if (m_StudyHist.AnimalInfos[i].PumpID == pumpID &&
                                    m_StudyHist.AnimalInfos[i].AdministrationReasonOfStop == null)
                                {
                                    tAniTable.SetScheduleCount++;
                                    if (tAniTable.Status == PumpStateType.STATE_SETSCHEDULE)
                                    {
                                        m_DataGridView[tAniTable.TabNumber].Rows[tAniTable.RowNumber].Cells[COL_STATUS].Value = STR_PROGRAMING;
                                        m_DataGridView[tAniTable.TabNumber].Rows[tAniTable.RowNumber].Cells[COL_STATUS].Style.BackColor = COLOR_PROGRAMING;
                                        m_AnimalTable[i] = tAniTable;
                                        break;
                                    }
                                    else if(tAniTable.Status == PumpStateType.STATE_STOP)
                                    {
                                        if(tAniTable.IsAbortStopAll)
                                        {
                                            tAniTable.Status = PumpStateType.STATE_SETSCHEDULE;
                                            tAniTable.CurrentTime = -3000;
                                            tAniTable.SWatch.Start();
                                            m_DataGridView[tAniTable.TabNumber].Rows[tAniTable.RowNumber].Cells[COL_STATUS].Value = STR_ABORTING;
                                            m_DataGridView[tAniTable.TabNumber].Rows[tAniTable.RowNumber].Cells[COL_STATUS].Style.BackColor = COLOR_ABORTING;
                                        }
                                        else
                                        {
                                            tAniTable.Status = PumpStateType.STATE_ABORT;
                                        }
                                    }
                                }
                                m_AnimalTable[i] = tAniTable;
                            }
                        }
                        break;
                    // Byte 3 equal to zero clears m_UCDSleepOn and any other value sets it; the
                    // button text is then set.
                    case 0xFD:                          //-----  UCD SLEEP -----
                        if (adr == 0x1 && recvdata.Length >= 4)
                        {
                            if (recvdata[3] == 0)
                            {
                                m_UCDSleepOn = false;
                                this.buttonUCDSleep.Text = "UCD Sleep OFF";
                            }
                            else
                            {
                                m_UCDSleepOn = true;
                                this.buttonUCDSleep.Text = "UCD Sleep ON";
                            }
                        }
                        break;
                    case 0xFF:                          //-----  ERROR RESPONSE -----
                        // Any error reply shows a message box; no row state changes.
                        System.Windows.Forms.MessageBox.Show("Command Error!", "Error");
                        break;
                    // Needs at least 13 bytes. Bytes 9 to 12 hold the pump's start time,
                    // big-endian, and the first matching animal's row is updated according to its
                    // write state.
                    case 0xF9:                          //-----  SETTIME -----
                            if (recvdata.Length < 13)
                            {
                                break;
                            }
                            string pumpID_F9 = string.Empty;
                            int tempStamp = 0;
                            for (int i = 3; i < 9; i++) {
                                pumpID_F9 += (char)recvdata[i];
                            }
                            
                            tempStamp = (recvdata[9] << 24) + 
                                                  (recvdata[10] << 16) + 
                                                  (recvdata[11] << 8) + 
                                                  (recvdata[12]);
                            for (int i = 0; i < m_CurrentAnimalCount; i++)
                            {
                                AnimalTable tAniTable = m_AnimalTable[i];
                                if (m_StudyHist.AnimalInfos[i].PumpID == pumpID_F9 &&
                                    m_StudyHist.AnimalInfos[i].AdministrationReasonOfStop == null)
                                {
                                    // After a start write, the time becomes StartEpochTime and
                                    // RealAdministrationStartEpochTime and is compared with
                                    // PumpStartTime. A positive difference is shown as a delay in
                                    // minutes in the delayed colour; for example, 90 s gives
                                    // "Programmed (1.5m delayed)".
                                    if (tAniTable.SchedulingState == SchedulingStateType.START_WRITE_COMPLETE)
                                    {
                                        long tStartTime = 0;
                                        long tOffsetTime = 0;
                                        tAniTable.StartEpochTime = tempStamp;
                                        tAniTable.GetStartTimeFlag = true;
                                        m_StudyHist.AnimalInfos[i].RealAdministrationStartEpochTime = tempStamp;

                                        tStartTime = UnixEpochTime.covertDateTimeToUxitEpoch(DateTime.Parse(m_StudyHist.AnimalInfos[i].PumpStartTime));
                                        tOffsetTime = tAniTable.StartEpochTime - tStartTime;
                                        if (tOffsetTime > 0)
                                        {
                                            tAniTable.diffTimeSec = tOffsetTime;
                                            m_DataGridView[tAniTable.TabNumber].Rows[tAniTable.RowNumber].Cells[COL_STATUS].Value = STR_PROGRAMED
                                                + " (" + (tOffsetTime / 60.0).ToString("F1") + "m " + STR_DELAYED + ")";
                                            m_DataGridView[tAniTable.TabNumber].Rows[tAniTable.RowNumber].Cells[COL_STATUS].Style.BackColor = COLOR_PROGRAMED_DELAYED;
                                        }
                                        else
                                        {
                                            m_DataGridView[tAniTable.TabNumber].Rows[tAniTable.RowNumber].Cells[COL_STATUS].Value = STR_PROGRAMED;
                                            m_DataGridView[tAniTable.TabNumber].Rows[tAniTable.RowNumber].Cells[COL_STATUS].Style.BackColor = COLOR_PROGRAMED;
                                        }
                                        m_AnimalTable[i] = tAniTable;
                                        break;
                                    }
                                    else if (tAniTable.SchedulingState == SchedulingStateType.STOP_WRITE_COMPLETE)
                                    {
                                        tAniTable.StartEpochTime = tempStamp;
                                        tAniTable.GetStartTimeFlag = true;
                                        m_AnimalTable[i] = tAniTable;
                                        break;
                                    }
                                }
                                m_AnimalTable[i] = tAniTable;
                            }
                        break;
                }
            }
            // Reached on every path except the early returns; this is what releases the wait in
            // START_PREPARED.
            m_IsClearLog = false;
            updatePumpCondition();
        }
        /// <summary>
        /// Fills schedule from index 0: the header from Calc.createPumpScheduleHeader, then a fixed
        /// step numbered 1, then one step per protocol step numbered j + 2. Each step's flow is
        /// converted to pulses and its duration to whole seconds. Any exception, including one from
        /// writing past the end of the 144-byte buffer, is shown in a message box and makes the
        /// method return false.
        /// </summary>
        private bool createScheduleData(ref byte[] schedule, AnimalInformation animalinfo)
        {
            try
            {
                decimal flow = 0.0M;
                decimal time = 0.0M;
                //Header
                int offset = 2;
                byte[] temp;
                // Without a pump start time the header uses now. time is still zero here, so
                // otherwise the header gets PumpStartTime itself.
                if (string.IsNullOrEmpty(animalinfo.PumpStartTime))
                {
                    temp = Calc.createPumpScheduleHeader(DateTime.Now, false, false, false, animalinfo.UseActivation, animalinfo.ActivationStartTime,animalinfo.m_InfusionProtocol.WakeupIntervalSelect);
                }
                else
                {
                    temp = Calc.createPumpScheduleHeader(DateTime.Parse(animalinfo.PumpStartTime) - TimeSpan.FromSeconds(Convert.ToDouble(time)), false, false, false, animalinfo.UseActivation, animalinfo.ActivationStartTime,animalinfo.m_InfusionProtocol.WakeupIntervalSelect);
                }
                int i;
                for (i = 0; i < temp.Length; i++)
                {
                    schedule[i] = temp[i];
                }
                int tempoffset = i;
                //Start infusion, set 1ul per 1hour
                temp = Calc.calcSendBytesFromPulseDurationRepeatByte(1, 65535, 1, 0, 0);
                // The fixed first step is copied directly after the header, and tempoffset then
                // points past it.
                for (i = 0; i < temp.Length; i++)
                {
                    schedule[i + tempoffset] = temp[i];
                }
                tempoffset += i;
                //Convert to by information
                for (int j = 0; j < animalinfo.m_InfusionProtocol.InfusionStepMax; j++)
                {
                    //evaluate infusion
                    flow = Calc.calcPulseFromFlowrate(animalinfo.m_InfusionProtocol.InfusionAmount[j]);

                    // Durations become seconds rounded half away from zero. For KVO steps (j below
                    // UserDef.KVOShift), steps 0 and 1 are read as hours and later ones as
                    // minutes, so 2.5 min gives 150 s. Other steps are first converted from the
                    // protocol's TUnit to hours, so 1.2345 h gives 4444.2 and then 4444 s.
                    if ((animalinfo.UseKVO) && (j < UserDef.KVOShift))
                    {
                        if (j<2)
                        {
                            time = animalinfo.m_InfusionProtocol.Duration[j];
                            time = Math.Round((decimal)(time * 3600),0,MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            time = animalinfo.m_InfusionProtocol.Duration[j];
                            time = Math.Round((decimal)(time * 60),0,MidpointRounding.AwayFromZero);
                        }
                    }
                    else
                    {
                        time = animalinfo.m_InfusionProtocol.Duration[j];
                        time = Calc.convertTimeUnit(time, animalinfo.m_InfusionProtocol.TUnit, TimeUnitType.hr);
                        time = Math.Round((decimal)(time * 3600),0,MidpointRounding.AwayFromZero);
                    }

                    byte programid = (byte)animalinfo.m_InfusionProtocol.ProgramID[j];

                    //prohibit changing prgram id
                    temp = Calc.calcSendBytesFromPulseDurationRepeatByte((byte)(j + offset), flow, time, animalinfo.m_InfusionProtocol.RepeatTimes[j], programid);
                    for (i = 0; i < temp.Length; i++)
                    {
                        schedule[i + tempoffset] = temp[i];
                    }
                    tempoffset += i;
                }
            }
            catch (Exception except)
            {
                MessageBox.Show("setInfusionScheduleBytes : " + except.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Public. It aborts every enabled row whose pump record in m_PumpList is STATE_ERROR and
        /// has no stop reason yet, updating buttons, label and reason as the start handlers do, and
        /// then saves the states.
        /// </summary>
        public void updatePumpState()
        {
            for (int i = 0; i < m_AnimalTable.Count; i++)
            {
                AnimalTable animaltable = m_AnimalTable[i];
                if (animaltable.IsEnable)
                {
                    for (int j = 0; j < m_CurrentPumpCount; j++)
                    {
                        if ((m_StudyHist.AnimalInfos[i].PumpID == m_PumpList[j].PumpSerialNumber) &&
                            (m_StudyHist.AnimalInfos[i].AdministrationReasonOfStop == null) &&
                             (m_PumpList[j].PumpCondition == PumpConditionType.STATE_ERROR))
                        {
                            animaltable.IsEnable = false;
                            animaltable.Status = PumpStateType.STATE_ABORT;
                            if (m_DataGridView[animaltable.TabNumber].Rows[animaltable.RowNumber].Cells[COL_STATUS].Value.ToString() != STR_ABORTED)
                            {
                                m_StudyHist.AnimalInfos[i].IsStudy = false;
                                animaltable.IsAdministration = false;
                                if (animaltable.EnableStartButton)
                                {
                                    animaltable.EnableStartButton = changeButtonState(animaltable.TabNumber, animaltable.RowNumber, true);
                                }
                                if (animaltable.EnableStopButton)
                                {
                                    animaltable.EnableStopButton = changeButtonState(animaltable.TabNumber, animaltable.RowNumber, false);
                                }
                                m_DataGridView[animaltable.TabNumber].Rows[animaltable.RowNumber].Cells[COL_STATUS].Value = STR_ABORTED;
                                m_StudyHist.AnimalInfos[i].AdministrationReasonOfStop = STR_ABORTED;
                            }
                            break;
                        }
                    }
                }
                m_AnimalTable[i] = animaltable;
            }
            this.updatePumpCondition();
        }

        /// <summary>
        /// Creates tab pages, grids and columns for indexes tabmin to tabmax - 1 and hooks each
        /// grid to StudyStartControl_CellContentClick. With fClear the lists are emptied first, so
        /// tabmin must then be 0. Without fClear, tabmin must equal the current list length,
        /// because each new control is appended and then addressed by i. The pages are not added to
        /// tabControlGroups here.
        /// </summary>
        private bool setTabs(int tabmin, int tabmax, bool fClear)
        {
            // Nothing is built, and nothing is cleared, when tabmin is not below tabmax.
            if (tabmin >= tabmax) { return true; }
            this.SuspendLayout();
            this.tabControlGroups.SuspendLayout();
            if (fClear)
            {
                m_Tabpage.Clear();
                m_DataGridView.Clear();
                m_AbortButtonColumn.Clear();
                m_StartButtonColumn.Clear();
                m_AnimalIDColumn.Clear();
                m_WeightColumn.Clear();
                m_PumpIDColumn.Clear();
                m_StartTimeColumn.Clear();
                m_StatusColumn.Clear();
            }
            for (int i = tabmin; i < tabmax; i++)
            {
                m_Tabpage.Add(new System.Windows.Forms.TabPage());
                m_DataGridView.Add(new System.Windows.Forms.DataGridView());
                m_AbortButtonColumn.Add(new DataGridViewDisableButtonColumn());
                m_StartButtonColumn.Add(new DataGridViewDisableButtonColumn());
                m_AnimalIDColumn.Add(new DataGridViewTextBoxColumn());
                m_WeightColumn.Add(new DataGridViewTextBoxColumn());
                m_PumpIDColumn.Add(new DataGridViewTextBoxColumn());
                m_StartTimeColumn.Add(new DataGridViewTextBoxColumn());
                m_StatusColumn.Add(new DataGridViewTextBoxColumn());

                // Layout is suspended and the grid put into initialisation while its properties
                // and columns are set.
                this.m_Tabpage[i].SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(m_DataGridView[i])).BeginInit();

                // 
                // tabPage
                // 
                this.m_Tabpage[i].BackColor = System.Drawing.Color.Transparent;
                this.m_Tabpage[i].Controls.Add(this.m_DataGridView[i]);
                this.m_Tabpage[i].ForeColor = System.Drawing.SystemColors.WindowText;
                this.m_Tabpage[i].Location = new System.Drawing.Point(4, 29);
                this.m_Tabpage[i].Name = "tabPage" + i;
                this.m_Tabpage[i].Padding = new System.Windows.Forms.Padding(3);
                this.m_Tabpage[i].Size = new System.Drawing.Size(696, 392);
                this.m_Tabpage[i].TabIndex = i;
                this.m_Tabpage[i].Text = "tabPage" + i;
                this.m_Tabpage[i].UseVisualStyleBackColor = true;
                // 
                // dataGridView
                // 
                this.m_DataGridView[i].AllowUserToAddRows = false;
                this.m_DataGridView[i].AllowUserToDeleteRows = false;
                this.m_DataGridView[i].AllowUserToResizeColumns = true;
                this.m_DataGridView[i].AllowUserToResizeRows = false;
                this.m_DataGridView[i].BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.m_DataGridView[i].ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                // This order defines the COL_ constants, from animal ID at index 0 to status at
                // index 6.
                this.m_DataGridView[i].Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                    this.m_AnimalIDColumn[i],
                    this.m_WeightColumn[i],
                    this.m_PumpIDColumn[i],
                    this.m_StartTimeColumn[i],
                    this.m_StartButtonColumn[i],
                    this.m_AbortButtonColumn[i],
                    this.m_StatusColumn[i]});
                // Cells enter edit mode on focus; the text columns are read-only, so only the
                // button columns respond to clicks.
                this.m_DataGridView[i].EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
                this.m_DataGridView[i].Location = new System.Drawing.Point(5, 12);
                this.m_DataGridView[i].MultiSelect = false;
                this.m_DataGridView[i].Name = "dataGridView" + i;
                this.m_DataGridView[i].RowHeadersVisible = false;
                this.m_DataGridView[i].RowTemplate.Height = 21;
                this.m_DataGridView[i].Size = new System.Drawing.Size(687, 368);
                this.m_DataGridView[i].TabIndex = 9 + i;

                // 
                // dataGridViewTextBoxAnimalIDColumn
                // 
                this.m_AnimalIDColumn[i].FillWeight = 61.54822F;
                this.m_AnimalIDColumn[i].HeaderText = ListColumnAnimalIDHeaderText;
                this.m_AnimalIDColumn[i].Name = "dataGridViewTextBoxAnimalIDColumn" + i;
                this.m_AnimalIDColumn[i].ReadOnly = true;
                this.m_AnimalIDColumn[i].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
                this.m_AnimalIDColumn[i].Width = 96;
                this.m_AnimalIDColumn[i].Resizable = System.Windows.Forms.DataGridViewTriState.False;
                // 
                // dataGridViewTextBoxWeightColumn
                // 
                this.m_WeightColumn[i].HeaderText = ListColumnWeightHeaderText;
                this.m_WeightColumn[i].Name = "dataGridViewTextBoxWeightColumn" + i;
                this.m_WeightColumn[i].ReadOnly = true;
                this.m_WeightColumn[i].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
                this.m_WeightColumn[i].Width = 64;
                System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
                dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                this.m_WeightColumn[i].DefaultCellStyle = dataGridViewCellStyle1;
                // 
                // dataGridViewTextBoxPumpIDColumn
                // 
                this.m_PumpIDColumn[i].FillWeight = 61.54822F;
                this.m_PumpIDColumn[i].HeaderText = ListColumnPumpIDHeaderText;
                this.m_PumpIDColumn[i].Name = "dataGridViewTextBoxPumpIDColumn" + i;
                this.m_PumpIDColumn[i].ReadOnly = true;
                this.m_PumpIDColumn[i].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
                this.m_PumpIDColumn[i].Width = 64;
                System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
                dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                this.m_PumpIDColumn[i].DefaultCellStyle = dataGridViewCellStyle2;
                // 
                // dataGridViewTextBoxStartTimeColumn
                // 
                this.m_StartTimeColumn[i].FillWeight = 61.54822F;
                this.m_StartTimeColumn[i].HeaderText = ListColumnStartTimeHeaderText;
                this.m_StartTimeColumn[i].Name = "dataGridViewTextBoxStartTimeColumn" + i;
                this.m_StartTimeColumn[i].ReadOnly = true;
                this.m_StartTimeColumn[i].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
                this.m_StartTimeColumn[i].Width = 128;
                // 
                // dataGridViewButtonStartColumn
                // 
                this.m_StartButtonColumn[i].HeaderText = ListColumnButtonStartHeaderText;
                this.m_StartButtonColumn[i].Name = "dataGridViewButtonStartColumn" + i;
                this.m_StartButtonColumn[i].Text = ListColumnButtonStartText;
                this.m_StartButtonColumn[i].UseColumnTextForButtonValue = true;
                this.m_StartButtonColumn[i].Width = 64;
                // 
                // dataGridViewButtonAbortColumn
                // 
                this.m_AbortButtonColumn[i].HeaderText = ListColumnButtonAbortHeaderText;
                this.m_AbortButtonColumn[i].Name = "dataGridViewButtonAbortColumn" + i;
                this.m_AbortButtonColumn[i].Text = ListColumnButtonAbortText;
                this.m_AbortButtonColumn[i].UseColumnTextForButtonValue = true;
                this.m_AbortButtonColumn[i].Width = 64;
                // 
                // dataGridViewTextBoxStatusColumn
                // 
                this.m_StatusColumn[i].HeaderText = ListColumnStatusHeaderText;
                this.m_StatusColumn[i].Name = "dataGridViewTextBoxStatusColumn";
                this.m_StatusColumn[i].ReadOnly = true;
                this.m_StatusColumn[i].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
                this.m_StatusColumn[i].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;

                this.m_Tabpage[i].ResumeLayout(false);
                ((System.ComponentModel.ISupportInitialize)(m_DataGridView[i])).EndInit();
                // Every grid shares one click handler, which works out the tab from
                // tabControlGroups.SelectedIndex.
                this.m_DataGridView[i].CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.StudyStartControl_CellContentClick);
            }
            this.tabControlGroups.ResumeLayout(false);            
            this.ResumeLayout(false);
            this.PerformLayout();
            return true;
        }
        /// <summary>
        /// Clicks Complete when it is enabled, that is once the study is done, and Exit otherwise;
        /// both buttons sit at the same place on the screen.
        /// </summary>
        public void doComplete()
        {
            if (buttonComplete.Enabled)
            {
                buttonComplete.PerformClick();
            }
            else
            {
                buttonExit.PerformClick();
            }
        }
        /// <summary>
        /// Arial is used for "Default", "English" and any unknown title; "日本語" selects the Japanese
        /// font named in the code. The size is always 9.
        /// </summary>
        public void setDisplayFont(string langTitle)        //----- set font -----
        {
            string fontname = "Arial";
            switch (langTitle)
            {
                case "Default":
                case "English":
                    fontname = "Arial";
                    break;
                case "日本語":
                    fontname = "ＭＳ Ｐゴシック";
                    break;
            }
            this.Font = new System.Drawing.Font(fontname, 9);
        }
        /// <summary>
        /// Raises clickButtonExit only when a handler is attached.
        /// </summary>
        private void buttonExit_Click(object sender, EventArgs e)
        {
            if (clickButtonExit != null)
            {
                clickButtonExit(sender, e);
            }
        }

        /// <summary>
        /// Disposes the designer's component container, which holds timerStudyStart.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The 1000 ms timer interval set here is replaced by
        /// UserDef.timerPumpManagement in the constructor. The UCD Sleep button starts hidden, and
        /// Complete and Exit share the same position.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonBack = new System.Windows.Forms.Button();
            this.buttonComplete = new System.Windows.Forms.Button();
            this.labelStudyName = new System.Windows.Forms.Label();
            this.textBoxStudyName = new System.Windows.Forms.TextBox();
            this.labelStudyID = new System.Windows.Forms.Label();
            this.textBoxStudyID = new System.Windows.Forms.TextBox();
            this.buttonStartAll = new System.Windows.Forms.Button();
            this.buttonAbortAll = new System.Windows.Forms.Button();
            this.labelStudyStart = new System.Windows.Forms.Label();
            this.labelStudyStop = new System.Windows.Forms.Label();
            this.timerStudyStart = new System.Windows.Forms.Timer(this.components);
            this.tabControlGroups = new System.Windows.Forms.TabControl();
            this.buttonAddPump = new System.Windows.Forms.Button();
            this.buttonUCDSleep = new System.Windows.Forms.Button();
            this.buttonExit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buttonBack
            // 
            this.buttonBack.Location = new System.Drawing.Point(46, 494);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new System.Drawing.Size(75, 23);
            this.buttonBack.TabIndex = 11;
            this.buttonBack.Text = "<< Back";
            this.buttonBack.UseVisualStyleBackColor = true;
            this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
            // 
            // buttonComplete
            // 
            this.buttonComplete.Location = new System.Drawing.Point(671, 494);
            this.buttonComplete.Name = "buttonComplete";
            this.buttonComplete.Size = new System.Drawing.Size(75, 23);
            this.buttonComplete.TabIndex = 14;
            this.buttonComplete.Text = "Complete";
            this.buttonComplete.UseVisualStyleBackColor = true;
            this.buttonComplete.Click += new System.EventHandler(this.buttonFinish_Click);
            // 
            // labelStudyName
            // 
            this.labelStudyName.AutoSize = true;
            this.labelStudyName.Location = new System.Drawing.Point(39, 34);
            this.labelStudyName.Name = "labelStudyName";
            this.labelStudyName.Size = new System.Drawing.Size(74, 15);
            this.labelStudyName.TabIndex = 0;
            this.labelStudyName.Text = "Study Name";
            this.labelStudyName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxStudyName
            // 
            this.textBoxStudyName.Location = new System.Drawing.Point(115, 31);
            this.textBoxStudyName.Name = "textBoxStudyName";
            this.textBoxStudyName.ReadOnly = true;
            this.textBoxStudyName.Size = new System.Drawing.Size(140, 21);
            this.textBoxStudyName.TabIndex = 1;
            this.textBoxStudyName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelStudyID
            // 
            this.labelStudyID.AutoSize = true;
            this.labelStudyID.Location = new System.Drawing.Point(257, 34);
            this.labelStudyID.Name = "labelStudyID";
            this.labelStudyID.Size = new System.Drawing.Size(52, 15);
            this.labelStudyID.TabIndex = 2;
            this.labelStudyID.Text = "Study ID";
            this.labelStudyID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxStudyID
            // 
            this.textBoxStudyID.Location = new System.Drawing.Point(312, 31);
            this.textBoxStudyID.Name = "textBoxStudyID";
            this.textBoxStudyID.ReadOnly = true;
            this.textBoxStudyID.Size = new System.Drawing.Size(120, 21);
            this.textBoxStudyID.TabIndex = 3;
            this.textBoxStudyID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // buttonStartAll
            // 
            this.buttonStartAll.Location = new System.Drawing.Point(513, 29);
            this.buttonStartAll.Name = "buttonStartAll";
            this.buttonStartAll.Size = new System.Drawing.Size(75, 23);
            this.buttonStartAll.TabIndex = 5;
            this.buttonStartAll.Text = "StartAll";
            this.buttonStartAll.UseVisualStyleBackColor = true;
            this.buttonStartAll.Click += new System.EventHandler(this.buttonStartAll_Click);
            // 
            // buttonAbortAll
            // 
            this.buttonAbortAll.Location = new System.Drawing.Point(667, 29);
            this.buttonAbortAll.Name = "buttonAbortAll";
            this.buttonAbortAll.Size = new System.Drawing.Size(75, 23);
            this.buttonAbortAll.TabIndex = 7;
            this.buttonAbortAll.Text = "AbortAll";
            this.buttonAbortAll.UseVisualStyleBackColor = true;
            this.buttonAbortAll.Click += new System.EventHandler(this.buttonStopAll_Click);
            // 
            // labelStudyStart
            // 
            this.labelStudyStart.AutoSize = true;
            this.labelStudyStart.Location = new System.Drawing.Point(444, 34);
            this.labelStudyStart.Name = "labelStudyStart";
            this.labelStudyStart.Size = new System.Drawing.Size(65, 15);
            this.labelStudyStart.TabIndex = 4;
            this.labelStudyStart.Text = "Study Start";
            this.labelStudyStart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelStudyStop
            // 
            this.labelStudyStop.AutoSize = true;
            this.labelStudyStop.Location = new System.Drawing.Point(597, 34);
            this.labelStudyStop.Name = "labelStudyStop";
            this.labelStudyStop.Size = new System.Drawing.Size(67, 15);
            this.labelStudyStop.TabIndex = 6;
            this.labelStudyStop.Text = "Study Abort";
            this.labelStudyStop.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // timerStudyStart
            // 
            this.timerStudyStart.Interval = 1000;
            this.timerStudyStart.Tick += new System.EventHandler(this.timerStudyStart_Tick);
            // 
            // tabControlGroups
            // 
            this.tabControlGroups.Location = new System.Drawing.Point(42, 58);
            this.tabControlGroups.Name = "tabControlGroups";
            this.tabControlGroups.SelectedIndex = 0;
            this.tabControlGroups.ShowToolTips = true;
            this.tabControlGroups.Size = new System.Drawing.Size(704, 430);
            this.tabControlGroups.TabIndex = 10;
            // 
            // buttonAddPump
            // 
            this.buttonAddPump.Location = new System.Drawing.Point(510, 494);
            this.buttonAddPump.Name = "buttonAddPump";
            this.buttonAddPump.Size = new System.Drawing.Size(88, 23);
            this.buttonAddPump.TabIndex = 13;
            this.buttonAddPump.Text = "Add Pump";
            this.buttonAddPump.UseVisualStyleBackColor = true;
            this.buttonAddPump.Click += new System.EventHandler(this.buttonAddPump_Click);
            // 
            // buttonUCDSleep
            // 
            this.buttonUCDSleep.Location = new System.Drawing.Point(193, 494);
            this.buttonUCDSleep.Name = "buttonUCDSleep";
            this.buttonUCDSleep.Size = new System.Drawing.Size(116, 23);
            this.buttonUCDSleep.TabIndex = 12;
            this.buttonUCDSleep.Text = "UCD Sleep ON";
            this.buttonUCDSleep.UseVisualStyleBackColor = true;
            this.buttonUCDSleep.Visible = false;
            this.buttonUCDSleep.Click += new System.EventHandler(this.buttonUCDSleep_Click);
            // 
            // buttonExit
            // 
            this.buttonExit.Location = new System.Drawing.Point(671, 494);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(75, 23);
            this.buttonExit.TabIndex = 15;
            this.buttonExit.Text = "Exit";
            this.buttonExit.UseVisualStyleBackColor = true;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // StudyStartControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.tabControlGroups);
            this.Controls.Add(this.buttonUCDSleep);
            this.Controls.Add(this.buttonAddPump);
            this.Controls.Add(this.labelStudyStop);
            this.Controls.Add(this.labelStudyStart);
            this.Controls.Add(this.buttonAbortAll);
            this.Controls.Add(this.buttonStartAll);
            this.Controls.Add(this.textBoxStudyID);
            this.Controls.Add(this.labelStudyID);
            this.Controls.Add(this.textBoxStudyName);
            this.Controls.Add(this.labelStudyName);
            this.Controls.Add(this.buttonComplete);
            this.Controls.Add(this.buttonBack);
            this.Controls.Add(this.buttonExit);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.Name = "StudyStartControl";
            this.Size = new System.Drawing.Size(790, 520);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
