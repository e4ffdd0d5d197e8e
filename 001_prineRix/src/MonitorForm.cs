/*
 * Displays one study's dosing schedules, refill logs and pump records for each group and animal,
 * and keeps the derived volumes up to date. The constructor expands every group's protocol into a
 * timeline of step segments with calcGroupTimeLine, maps animals to groups and fills the two combo
 * boxes. Choosing a group or an animal runs setGroupInfo and setAnimalInfos. These copy the group
 * timeline into m_AnimalTimeLine and redraw the schedule grid, refill log, chart, volume box and
 * latest-log fields, in that order. A timer repeats the redraw every few seconds through
 * updateAnimalInfos, leaving out the refill log. The study status fixed at construction (Non, KVO
 * or StudyStart) decides which lists and formulas apply, and drawGraph must run before
 * drawRefillAlert because drawGraph computes the infused and remaining volumes that
 * drawRefillAlert shows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DataPoint = System.Windows.Forms.DataVisualization.Charting.DataPoint;
using Action;
using PumpDBManager;

namespace prineRix
{
    /// <summary>
    /// Window whose controls come from InitializeComponent. All the working state lives in the
    /// fields below and is rebuilt from m_StudyHist whenever the group or animal changes, or when
    /// the timer fires.
    /// </summary>
    public class MonitorForm : System.Windows.Forms.Form
    {
        #region Members

        /// <summary>
        /// Column indexes into dataGridViewSchedule, in the same order as the columns
        /// InitializeComponent adds: Current, Step, InfusionAmount, Dose, Duration, DurationUnit,
        /// ProgramID, RepeatTimes, StartTime, EndTime.
        /// </summary>
        private const int COL_CURRENT_MARKER      = 0;
        private const int COL_STEP                = 1;
        private const int COL_INF_AMOUNT          = 2;
        private const int COL_DOSE                = 3;
        private const int COL_DURATION            = 4;
        private const int COL_DURATION_UNIT       = 5;
        private const int COL_PROGRAM_ID          = 6;
        private const int COL_REPEAT_TIMES        = 7;
        private const int COL_START_TIME          = 8;
        private const int COL_END_TIME            = 9;

        /// <summary>
        /// Column indexes into dataGridViewRefillLog, matching its RefillTime, Volume and Remark
        /// columns.
        /// </summary>
        private const int COL_REFILL_TIME = 0;
        private const int COL_REFILL_VOL  = 1;
        private const int COL_REFILL_REMARK  = 2;

        /// <summary>
        /// English defaults for the texts that change at run time; drawText replaces them when a
        /// message list is given.
        /// </summary>
        private string MsgButtonChangeScr_Graph    = "Graph";
        private string MsgButtonChangeScr_Schedule = "Schedule";

        /// <summary>
        /// Prefixes of the schedule column headers; drawSchedule appends a line break and a unit
        /// name to them.
        /// </summary>
        private string MsgScheduleHeaderText_InfAmount = "Infusion\nAmount";
        private string MsgScheduleHeaderText_Dose      = "Doses";
        private string MsgScheduleHeaderText_Duration  = "Duration";
        private string MsgScheduleCurrentRowMarker     = "-->";

        /// <summary>
        /// Caption and text of the box calcGroupTimeLine shows when a repeat block is left open.
        /// </summary>
        private string MsgBoxCalculationError_Caption  = "Error";
        private string MsgBoxCalculationError_Message  = "Calculation Error";

        /// <summary>
        /// The three chart backgrounds set by setColor: the normal one, the one drawGraph uses when
        /// a pump record's Idx reaches BATTERY_LOW_THRESHOLD, and the communication warning one.
        /// </summary>
        private Color m_ChartBackColorDefault;
        private Color m_ChartBackColorVolError;
        private Color m_ChartBackColorWarning;

        /// <summary>
        /// Width of the visible x window in hours, days or weeks. All three are 1, so the window
        /// spans one unit of whichever time unit is chosen.
        /// </summary>
        private const double RANGE_CHART_HOUR  = 1;
        private const double RANGE_CHART_DAY   = 1;
        private const double RANGE_CHART_WEEK  = 1;

        /// <summary>
        /// Grid spacing on the x axis for each time unit, giving five divisions across the one-unit
        /// window.
        /// </summary>
        private const double INTERVAL_CHART_HOUR  = 0.2;
        private const double INTERVAL_CHART_DAY   = 0.2;
        private const double INTERVAL_CHART_WEEK  = 0.2;

        /// <summary>
        /// Highest y value. It is also the top of the current-time line, and buttonMinus never
        /// raises the y maximum past it.
        /// </summary>
        private const double RANGE_CHART_Y = 11;
        /// <summary>
        /// Initial y grid spacing; the constructor writes the literal 2, and changeYscale picks the
        /// spacing afterwards.
        /// </summary>
        private const double INTERVAL_CHART_Y = 2;

        /// <summary>
        /// Refresh period in milliseconds; the constructor applies it in place of the 1000 set in
        /// InitializeComponent.
        /// </summary>
        private const int TIMER_UPDATE_STATUS_INTERVAL    = 5000; //[msec]
        /// <summary>
        /// drawGraph paints the error background when the newest pump record's Idx is at or above
        /// this value.
        /// </summary>
        private const byte BATTERY_LOW_THRESHOLD          = 0x80;

        /// <summary>
        /// Step value stored in the KVO timeline in place of a protocol step index.
        /// </summary>
        private const int TIMELINE_DV_STEP                = (-1);

        /// <summary>
        /// Back color restored on groupBoxCalculatedVolume after it has been painted red for low
        /// volume.
        /// </summary>
        private Color m_groupBoxDefaultColor;

        /// <summary>
        /// True while the chart panel is shown, false while the schedule grid is shown.
        /// </summary>
        private bool m_IsGraph;

        /// <summary>
        /// True between a left-button MouseDown on the chart and the following MouseUp or
        /// MouseLeave; MouseMove scrolls only while it is set.
        /// </summary>
        private bool m_IsMouseDown;

        /// <summary>
        /// Full chart extent in the current time unit, set by drawGraph. The scroll bar Maximum is
        /// ten times this value.
        /// </summary>
        private double m_AxisXMax;
        /// <summary>
        /// Last mouse x seen during a drag, so each move is compared only with the one before it.
        /// </summary>
        private int m_MouseX;

        /// <summary>
        /// m_CurrentGroupNumber indexes GroupInfos, m_GroupTimeLines and m_GroupTable;
        /// m_CurrentAnimalNumber indexes AnimalInfos.
        /// </summary>
        private int m_CurrentGroupNumber;
        private int m_CurrentAnimalNumber;

        /// <summary>
        /// Study data that every draw method reads; refill entries are added to and removed from
        /// its lists, and UseSteps is capped in place.
        /// </summary>
        private StudyHistory        m_StudyHist;

        /// <summary>
        /// Status passed to the constructor and never changed afterwards; it selects the KVO, study
        /// or idle behaviour of every draw method.
        /// </summary>
        private StudyStatus         m_StdStatus;
        private InfusionState       m_InfStatus;

        /// <summary>
        /// Sum of the volumes in the shown refill log, rebuilt by drawRefillLog and kept in step by
        /// the Enter and Delete buttons.
        /// </summary>
        private decimal m_TotalRefillVolume;  //[ul]
        /// <summary>
        /// Volume infused so far (or over the whole schedule in status Non); remaining = refill
        /// total minus this value.
        /// </summary>
        private decimal m_TotalInfusedVolume; //[ul]
        private decimal m_RemainingVolume;    //[ul]

        /// <summary>
        /// Alert settings object whose Volume follows numericUpDownAlarmSetting.
        /// </summary>
        private RefillAlertVol m_RefillAlertVolume;

        /// <summary>
        /// Chart series created in the constructor: planned rate, measured rate, gap overlay and
        /// current-time line.
        /// </summary>
        System.Windows.Forms.DataVisualization.Charting.Series m_SeriesScledule;
        System.Windows.Forms.DataVisualization.Charting.Series m_SeriesResult;
        System.Windows.Forms.DataVisualization.Charting.Series m_SeriesResultLack;
        System.Windows.Forms.DataVisualization.Charting.Series m_SeriasCurrentTime;

        /// <summary>
        /// Single chart area that all four series draw into, under the name "ChartArea".
        /// </summary>
        System.Windows.Forms.DataVisualization.Charting.ChartArea m_ChartArea;

        /// <summary>
        /// Scroll bar value saved so that drawGraph, which resets the axis, can restore the same
        /// position.
        /// </summary>
        private int m_ScrollBarPosigionX;

        /// <summary>
        /// Visible x window saved by the scroll handlers and restored by drawGraph.
        /// </summary>
        private double m_ChartMinX;
        private double m_ChartMaxX;

        /// <summary>
        /// Four parallel lists with one entry per executed step segment: the cumulative end time
        /// since the pump start, the protocol step index, the pass number within its repeat block
        /// and the total number of passes. A repeat block contributes one entry per step on every
        /// pass.
        /// </summary>
        struct stTimeLine
        {
            public List<TimeSpan> m_TimeLine;
            public List<int> m_StepLine;
            public List<int> m_RepeatCount;
            public List<int> m_RepeatTotalCount;
        }

        /// <summary>
        /// One timeline per group, in GroupInfos order; m_AnimalTimeLine holds a copy of the
        /// current group's timeline, or the single KVO segment.
        /// </summary>
        private stTimeLine[]        m_GroupTimeLines;
        private stTimeLine          m_AnimalTimeLine;

        /// <summary>
        /// Entry of m_GroupTable: an animal ID as shown in the combo box and the animal's index in
        /// AnimalInfos.
        /// </summary>
        public struct stAnimalList
        {
            public string   m_AnimalID;
            public int      m_AnimalIndex;
        }

        /// <summary>
        /// Animals of each group, indexed like GroupInfos. In KVO, or when no groups exist, there
        /// is one pseudo group at index 0 holding every animal.
        /// </summary>
        private List<stAnimalList>[]    m_GroupTable;
        /// <summary>
        /// m_GroupTableNumber is the position in comboBoxGroupID; m_GroupTableList maps each combo
        /// position to a GroupInfos index, because groups without animals are left out of the combo
        /// box.
        /// </summary>
        private int                     m_GroupTableNumber;
        private List<int>               m_GroupTableList;

        /// <summary>
        /// Current x unit; buttonChangeXRange_Click cycles it through hr, day and week.
        /// </summary>
        private TimeUnitType m_TimeUnitType;

        /// <summary>
        /// Factor that turns hours into the current unit: 1, 1/24 or 1/168.
        /// </summary>
        private double m_TimeLineGain;

        private System.ComponentModel.IContainer components;

        private GroupBox groupBoxStudyInfo;
        private GroupBox groupBoxGroup;
        private GroupBox groupBoxAnimal;

        private Label labelStudyName;
        private TextBox textBoxStudyName;

        private Label labelStudyID;
        private TextBox textBoxStudyID;

        private Label labelGroupID;
        private ComboBox comboBoxGroupID;

        private Label labelCompoundID;
        private TextBox textBoxCompoundID;

        private Label labelConcentration;
        private TextBox textBoxConcentration;
        private TextBox textBoxConcentrationUnit;

        private Label labelAnimalID;
        private ComboBox comboBoxAnimalID;

        private Label labelStartTime;
        private TextBox textBoxStartTime;

        private Label labelEndTime;
        private TextBox textBoxEndTime;

        private Label labelDoseRange;
        private TextBox textBoxDoseRangeLower;
        private Label labelDoseRangeFromTo;
        private TextBox textBoxDoseRangeUpper;

        private Panel panelRefill;
        private Label labelRefillLog;

        private Panel panelAdministration;

        private Label labelRefillTime;
        private Label labelRefillVolume;
        private Label labelNewWeight;
        private Label labelNewConcentration;
        private TextBox textBoxNewConcentration;
        private Button buttonCaluculate;

        private Label labelRefillLogRemark;
        private TextBox textBoxRefillLogRemark;

        private Button buttonDelete;
        private Button buttonEnter;

        private GroupBox groupBoxCalculatedVolume;

        private Label labelTotalInfusedVol;
        private TextBox textBoxTotalFilledVol;

        private System.Windows.Forms.DataVisualization.Charting.Chart chartInfusionResult;

        private Label labelWeigtRange;
        private TextBox textBoxWeightRangeLower;
        private Label labelWeightRangeFromTo;
        private TextBox textBoxWeightRangeUpper;

        private Label labelAxisY;
        private Label labelAxisX;

        private DataGridView dataGridViewSchedule;

        private Button buttonChangeScreen;
        private DataGridViewTextBoxColumn RefillTime;
        private DataGridViewTextBoxColumn Volume;
        private DataGridViewTextBoxColumn Remark;
        /// <summary>
        /// Refill time entered by the user; buttonEnter_Click stores it as text in
        /// UserDef.DateTimeFormat.
        /// </summary>
        private DateTimePicker dateTimePickerRefillTime;
        private Label labelRecalculate;
        private TextBox textBoxAnimalWeight;
        private Label labelAnimalWeight;
        private TextBox textBoxDoseUnit;
        private DataGridView dataGridViewRefillLog;
        private DataGridViewTextBoxColumn Current;
        private DataGridViewTextBoxColumn Step;
        private DataGridViewTextBoxColumn InfusionAmount;
        private DataGridViewTextBoxColumn Dose;
        private DataGridViewTextBoxColumn Duration;
        private DataGridViewTextBoxColumn DurationUnit;
        private DataGridViewTextBoxColumn ProgramID;
        private DataGridViewTextBoxColumn RepeatTimes;
        private DataGridViewTextBoxColumn StartTime;
        private DataGridViewTextBoxColumn EndTime;
        private Label labelWeightRangeUnit;
        /// <summary>
        /// Refill volume and new weight inputs. drawRefillLog seeds them, and their Validated
        /// handlers round them to one decimal.
        /// </summary>
        private NumericUpDown numericUpDownRefillVol;
        private NumericUpDown numericUpDownNewWeight;
        private HScrollBar hScrollBarChartMove;

        private Button buttonChangeTimeUnit;
        /// <summary>
        /// Drives timerUpdateStatus_Tick; setAnimalInfos starts it, and nothing in this form stops
        /// it.
        /// </summary>
        private Timer timerUpdateStatus;
        private TextBox textBoxTotalInfusedVol;
        private Label labelMinus;
        private Label labelTotalFilledVol;
        private Label labelEqual;
        private Label labelCalculatedRemainingVol;
        private TextBox textBoxRemainingVol;
        private Label labelAlarmSetting;
        /// <summary>
        /// Alarm threshold in ul. Remaining volume below it turns the volume box red, and
        /// drawRefillAlert also subtracts it when predicting the refill time.
        /// </summary>
        private NumericUpDown numericUpDownAlarmSetting;
        private TextBox textBoxLatestLog;
        private TextBox textBoxCurrentStep;
        private Label labelLatestLog;
        private Label labelCurrentStep;
        private Button buttonMinus;
        private Button buttonPlus;
        private Label labelExchangeTime;
        private TextBox textBoxExchangeTime;
        private Button buttonClose;
        private Label labelAnimalWeightUnit;

        #endregion Members

        #region Methods

        /// <summary>
        /// The status must be Non, KVO or StudyStart. msglst may be null, in which case the English
        /// texts set in InitializeComponent and in the fields stay in place.
        /// </summary>
        public MonitorForm(ref StudyHistory studyhist, ref RefillAlertVol refillalertvol, MessageList msglst = null, StudyStatus stdstatus = StudyStatus.Non, InfusionState infstatus = InfusionState.Non)
        {
            // Only Non, KVO and StudyStart are handled by the rest of the form; any other status
            // disposes the form here.
            switch (stdstatus)
            {
                case StudyStatus.Non:
                case StudyStatus.KVO:
                case StudyStatus.StudyStart:
                    // no work
                    break;
                default:
                    // EN: forced exit by illegal calling.
                    // JP: 不正な使い方による強制終了
                    this.Dispose();
                    break;
            }

            // Must run before everything below, because every following statement touches controls
            // it creates.
            this.InitializeComponent();

            // UserDef.AppIcon is used as the window icon.
            this.Icon = UserDef.AppIcon;

            //Graphical setting
            this.setColor();

            // No drag is in progress at the start.
            m_IsMouseDown = false;

            // The chart area and the four series are built in code rather than in
            // InitializeComponent; the series refer to the area through the name "ChartArea" set
            // below.
            m_ChartArea = new System.Windows.Forms.DataVisualization.Charting.ChartArea();

            m_SeriesScledule = new System.Windows.Forms.DataVisualization.Charting.Series();
            m_SeriesResult = new System.Windows.Forms.DataVisualization.Charting.Series();
            m_SeriesResultLack = new System.Windows.Forms.DataVisualization.Charting.Series();
            m_SeriasCurrentTime = new System.Windows.Forms.DataVisualization.Charting.Series();

            // The initial x window from 0 to 1 matches RANGE_CHART_HOUR for the starting hr unit;
            // the y axis starts at its widest value, RANGE_CHART_Y.
            this.m_ChartArea.AxisX.MajorGrid.Enabled  = false;
            this.m_ChartArea.AxisX.Maximum            = 1;
            this.m_ChartArea.AxisX.Minimum            = 0;
            this.m_ChartArea.AxisY.Maximum            = RANGE_CHART_Y;
            this.m_ChartArea.AxisY.Minimum            = 0;
            this.m_ChartArea.AxisY.Interval           = 2;

            // Depends on setColor having run above; drawGraph later switches this color between
            // the three chart colors.
            this.m_ChartArea.BackColor                = m_ChartBackColorDefault;
            //
            // chart area
            //
            this.m_ChartArea.Name                     = "ChartArea";
            // The area must be added before the series, which name it.
            this.chartInfusionResult.ChartAreas.Add(this.m_ChartArea);

            //
            // series
            //
            this.m_SeriesScledule.BorderWidth         = 2;
            // A step line keeps the planned rate flat until the next step's point.
            this.m_SeriesScledule.ChartArea           = "ChartArea";
            this.m_SeriesScledule.ChartType           = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StepLine;
            this.m_SeriesScledule.Color               = System.Drawing.Color.DarkOrange;
            this.m_SeriesScledule.EmptyPointStyle.MarkerBorderColor = System.Drawing.Color.Black;
            this.m_SeriesScledule.EmptyPointStyle.MarkerColor       = System.Drawing.Color.Black;
            this.m_SeriesScledule.EmptyPointStyle.MarkerImageTransparentColor = System.Drawing.Color.Black;
            this.m_SeriesScledule.Name                = "SeriesScedule";
            // YValuesPerPoint 2 is set, but drawGraph adds points with a single y value.
            this.m_SeriesScledule.YValuesPerPoint     = 2;

            this.m_SeriesResult.BorderWidth           = 2;
            this.m_SeriesResult.ChartArea             = "ChartArea";
            // Area series for the measured rate. drawGraph adds two points per pump record at the
            // same x, so the filled area forms steps.
            this.m_SeriesResult.ChartType             = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Area;
            this.m_SeriesResult.Color                 = System.Drawing.Color.LightSkyBlue;
            this.m_SeriesResult.BorderColor           = Color.Blue;
            this.m_SeriesResult.Name                  = "SeriesResult";

            this.m_SeriesResultLack.BorderWidth       = 0;
            this.m_SeriesResultLack.ChartArea         = "ChartArea";
            // Yellow area laid over the result wherever two consecutive pump records are not
            // consecutive in their Idx counter; elsewhere its points sit at zero height.
            this.m_SeriesResultLack.ChartType         = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Area;
            this.m_SeriesResultLack.Color             = Color.Yellow;
            this.m_SeriesResultLack.BorderColor       = Color.Blue;
            this.m_SeriesResultLack.Name              = "SeriesResultLack";

            this.m_SeriasCurrentTime.BorderWidth      = 1;
            this.m_SeriasCurrentTime.ChartArea        = "ChartArea";
            // Two points with the same x, from y 0 to RANGE_CHART_Y, make this series a vertical
            // line at the current time.
            this.m_SeriasCurrentTime.ChartType        = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StepLine;
            this.m_SeriasCurrentTime.Color            = Color.Red;
            this.m_SeriasCurrentTime.Name             = "CurrentTime";

            // The chart draws series in the order added, so the schedule line and the time line
            // appear above the two areas.
            chartInfusionResult.Series.Add(this.m_SeriesResult);
            chartInfusionResult.Series.Add(this.m_SeriesResultLack);
            chartInfusionResult.Series.Add(this.m_SeriesScledule);
            chartInfusionResult.Series.Add(this.m_SeriasCurrentTime);

            // Zero extent until drawGraph sets it from the timeline.
            m_AxisXMax = 0.0;
            m_MouseX = 0;

            // The chart panel is shown first; buttonChangeScreen_Click toggles this flag.
            m_IsGraph            = true;

            // Study ID and name below come from this object and do not change while the form is
            // open.
            m_StudyHist            = studyhist;

            m_StdStatus            = stdstatus;
            m_InfStatus            = infstatus;

            this.textBoxStudyID.Text   = m_StudyHist.StudyInfo.StudyID;
            this.textBoxStudyName.Text = m_StudyHist.StudyInfo.StudyName;
            
            // Fixed at 15 rows; calcGroupTimeLine and drawSchedule cap UseSteps at 15 to match.
            this.dataGridViewSchedule.RowCount = 15;

            //set the step number
            for (int rcnt = 0; rcnt < this.dataGridViewSchedule.RowCount; rcnt++)
            {
                // Plain numbers until drawSchedule rewrites them with the group's step titles.
                this.dataGridViewSchedule.Rows[rcnt].Cells[COL_STEP].Value = (rcnt+1).ToString();
            }

            // Placeholder marker; drawSchedule clears the column and drawGraph marks the running
            // step.
            this.dataGridViewSchedule.Rows[0].Cells[COL_CURRENT_MARKER].Value = this.MsgScheduleCurrentRowMarker;

            // Same format that buttonEnter_Click uses for the stored refill time, so the picker
            // shows what will be written.
            this.dateTimePickerRefillTime.CustomFormat = UserDef.DateTimeFormat;

            //for graph
            this.chartInfusionResult.MouseDown += new MouseEventHandler(this.chartInfusionResult_MouseDown);
            // Drag handlers: MouseDown starts a drag, MouseMove scrolls, and MouseUp or MouseLeave
            // ends it.
            this.chartInfusionResult.MouseUp += new MouseEventHandler(this.chartInfusionResult_MouseUp);
            this.chartInfusionResult.MouseLeave += new EventHandler(this.chartInfusionResult_MouseLeave);
            this.chartInfusionResult.MouseMove += new MouseEventHandler(this.chartInfusionResult_MouseMove);

            // Scroll value changes move the visible x window; see
            // hScrollBarChartMove_ValueChanged.
            this.hScrollBarChartMove.ValueChanged += new EventHandler(this.hScrollBarChartMove_ValueChanged);

            // In KVO drawSchedule only clears the grid, so switching to the schedule view is
            // disabled.
            if (m_StdStatus == StudyStatus.KVO)
            {
                this.buttonChangeScreen.Enabled = false;
            }

            // Volumes start at zero; drawRefillLog rebuilds the refill total and drawGraph the
            // infused and remaining volumes.
            m_TotalInfusedVolume = 0;
            m_TotalRefillVolume  = 0;
            m_RemainingVolume    = 0;

            // Starts in hours with a gain of 1, matching the 0 to 1 window set above.
            m_TimeUnitType            = TimeUnitType.hr;
            m_TimeLineGain            = 1.0;

            // The saved scroll position and window are restored by drawGraph on every redraw.
            m_ScrollBarPosigionX = 0;
            m_ChartMinX          = this.m_ChartArea.AxisX.Minimum;
            m_ChartMaxX          = this.m_ChartArea.AxisX.Maximum;

            // The y maximum starts at its ceiling RANGE_CHART_Y, so at first only zooming in with
            // buttonPlus is possible.
            this.buttonPlus.Enabled = true;
            this.buttonMinus.Enabled = false;

            // Empty scroll range until drawGraph sets it to ten steps per unit of extent.
            hScrollBarChartMove.Minimum   = 0;
            hScrollBarChartMove.Maximum   = 0;

            // The animal timeline lists are created once and then cleared and refilled by
            // setAnimalInfos, which needs them to exist.
            m_AnimalTimeLine.m_StepLine     = new List<int>();
            m_AnimalTimeLine.m_TimeLine     = new List<TimeSpan>();
            m_AnimalTimeLine.m_RepeatCount  = new List<int>();
            m_AnimalTimeLine.m_RepeatTotalCount = new List<int>();

            // Filled only on the group path below.
            m_GroupTableList                = new List<int>();

            // The group combo is enabled and the animal combo disabled until it is known that some
            // animal can be listed.
            this.comboBoxGroupID.Enabled    = true;
            this.comboBoxGroupID.Items.Clear();

            this.comboBoxAnimalID.Enabled    = false;
            this.comboBoxAnimalID.Items.Clear();

            //Render Text
            this.drawText(msglst);

            //EN: Group ID
            //JP: グループID
            if ((this.m_StudyHist.GroupInfos.Count > 0) && (m_StdStatus != StudyStatus.KVO))
            {
                // Group path, taken when groups exist and the status is not KVO. There is one
                // animal list per GroupInfos entry, in the same order, so a group's index here
                // equals its index in GroupInfos and m_GroupTimeLines.
                m_GroupTable          = new List<stAnimalList>[m_StudyHist.GroupInfos.Count];
                for (int i = 0; i < m_GroupTable.Length; i++)
                {
                    m_GroupTable[i]   = new List<stAnimalList>();
                }

                // Timelines for all groups are computed once here; setAnimalInfos only copies
                // them.
                m_GroupTimeLines      = new stTimeLine[m_StudyHist.GroupInfos.Count];

                //Calc the time line
                this.calcGroupTimeLine();

                //Association between "Group number" and "Animal ID"
                stAnimalList        animal;
                // Each animal goes into every group whose GroupID equals its own. An animal
                // matching no group is listed nowhere and never appears in the combo box.
                for (int i = 0; i < m_StudyHist.AnimalInfos.Count; i++)
                {
                    animal = new stAnimalList();
                    animal.m_AnimalID    = this.m_StudyHist.AnimalInfos[i].AnimalID;
                    animal.m_AnimalIndex = i;
                    for (int j = 0; j < m_StudyHist.GroupInfos.Count; j++)
                    {
                        if (m_StudyHist.GroupInfos[j].GroupID == m_StudyHist.AnimalInfos[i].GroupID)
                        {
                            this.m_GroupTable[j].Add(animal);
                        }
                    }
                }

                // Only groups with at least one animal reach the combo box, so combo positions and
                // GroupInfos indexes can differ. Example: if groups 0 and 2 have animals and group
                // 1 has none, combo items 0 and 1 map to GroupInfos indexes 0 and 2.
                for (int i = 0; i < m_GroupTable.Length; i++)
                {
                    //EN: Group Who belongs to the animal is displayed on the combo box.
                    //JP: 動物が所属しているグループのみをコンボボックスに表示する。
                    if (m_GroupTable[i].Count > 0)
                    {
                        this.comboBoxGroupID.Items.Add(m_StudyHist.GroupInfos[i].GroupID);
                        m_GroupTableList.Add(i);
                    }
                }


                if (m_GroupTableList.Count > 0)
                {
                    // The animal handler is attached before a group is selected, so the
                    // SelectedIndex set inside setGroupInfo already raises it.
                    this.comboBoxAnimalID.Enabled = true;
                    this.comboBoxAnimalID.SelectedIndexChanged += new EventHandler(comboBoxAnimalID_SelectedIndexChanged);

                    // Set before the group handler is attached, so this selection does not raise
                    // comboBoxGroupID_SelectedIndexChanged; setGroupInfo is called directly
                    // instead.
                    this.comboBoxGroupID.SelectedIndex      = 0;
                    m_GroupTableNumber                      = this.comboBoxGroupID.SelectedIndex;
                    m_CurrentGroupNumber                    = m_GroupTableList[m_GroupTableNumber];

                    this.setGroupInfo(m_CurrentGroupNumber);

                    // From here on, a user's group choice runs the handler.
                    this.comboBoxGroupID.SelectedIndexChanged += new EventHandler(this.comboBoxGroupID_SelectedIndexChanged);
                }
                else
                {
                    // No group has animals: both combo boxes stay empty, nothing is drawn and the
                    // timer never starts.
                    comboBoxGroupID.Enabled = false;
                    m_GroupTableNumber = 0;
                    m_CurrentGroupNumber = 0;
                }
            }
            else
            {
                // KVO path, or no groups: a single pseudo group at index 0 holds every animal,
                // whatever its GroupID, and m_GroupTimeLines stays unallocated.
                m_GroupTable          = new List<stAnimalList>[1];
                m_GroupTable[0]       = new List<stAnimalList>();

                m_GroupTableNumber    = 0;
                m_CurrentGroupNumber  = 0;
                stAnimalList            animal;
                for (int i = 0; i < this.m_StudyHist.AnimalInfos.Count; i++)
                {
                    animal                = new stAnimalList();
                    animal.m_AnimalID     = this.m_StudyHist.AnimalInfos[i].AnimalID;
                    animal.m_AnimalIndex  = i;
                    m_GroupTable[m_CurrentGroupNumber].Add(animal);
                }
                // With one pseudo group there is nothing to choose.
                this.comboBoxGroupID.Enabled = false;

                //EN: Animal ID who belongs to the animal is displayed on the combo box.
                //JP: コンボボックスに動物IDリストを表示する。
                if (this.m_StudyHist.AnimalInfos.Count > 0)
                {
                    // In this path the animal handler is attached after the first selection, so
                    // setAnimalInfos runs once, from the direct call.
                    this.comboBoxAnimalID.Enabled = true;
                    for (int i = 0; i < m_GroupTable[m_CurrentGroupNumber].Count; i++)
                    {
                        this.comboBoxAnimalID.Items.Add(m_GroupTable[m_CurrentGroupNumber][i].m_AnimalID);
                    }

                    // Needs at least one animal, which the surrounding check guarantees.
                    this.comboBoxAnimalID.SelectedIndex = 0;
                    m_CurrentAnimalNumber = m_GroupTable[m_CurrentGroupNumber][this.comboBoxAnimalID.SelectedIndex].m_AnimalIndex;
                    this.setAnimalInfos(m_CurrentAnimalNumber);
                    this.comboBoxAnimalID.SelectedIndexChanged += new EventHandler(this.comboBoxAnimalID_SelectedIndexChanged);
                }
            }

            //EN: Refill Valume
            //JP: 補充量
            m_RefillAlertVolume = refillalertvol;
            // The handler is attached afterwards, so this initial assignment does not write back
            // into the settings object or trigger a redraw.
            this.numericUpDownAlarmSetting.Value = refillalertvol.Volume;
            this.numericUpDownAlarmSetting.ValueChanged += new EventHandler(numericUpDownAlarmSetting_ValueChanged);

            // The alarm is editable only while a study or KVO run is active, which are the states
            // in which drawRefillAlert uses it.
            if ((m_StdStatus != StudyStatus.KVO) && (m_StdStatus != StudyStatus.StudyStart))
            {
                numericUpDownAlarmSetting.Enabled = false;
            }

            // The form's back color at this point, used to restore the volume group box after the
            // red warning.
            m_groupBoxDefaultColor = BackColor;

           
            // Both refill inputs are rounded to one decimal when they lose focus.
            this.numericUpDownRefillVol.Validated += new EventHandler(numericUpDownRefillVol_Validated);
            this.numericUpDownNewWeight.Validated += new EventHandler(numericUpDownNewWeight_Validated);

            // m_IsGraph was set to true above, so the start always shows the chart panel; the
            // branch mirrors buttonChangeScreen_Click.
            if (m_IsGraph)
            {
                this.panelAdministration.Visible = true;
                this.dataGridViewSchedule.Visible = false;
                buttonChangeScreen.Text = this.MsgButtonChangeScr_Schedule;
            }
            else
            {
                this.panelAdministration.Visible = false;
                this.dataGridViewSchedule.Visible = true;
                buttonChangeScreen.Text = this.MsgButtonChangeScr_Graph;
            }

            // Only the interval is set here; the timer starts in setAnimalInfos.
            timerUpdateStatus.Interval = TIMER_UPDATE_STATUS_INTERVAL;

            // With no message list the title is null, which setDisplayFont maps to Arial.
            setDisplayFont(msglst != null ? msglst.LanguageTitle : null);
        }

        /// <summary>
        /// Rounds half away from zero to one decimal, for example 12.35 to 12.4, so the stored
        /// Value equals what the one-decimal display shows.
        /// </summary>
        private void numericUpDownNewWeight_Validated(object sender, EventArgs e)
        {
            this.numericUpDownNewWeight.Value = Math.Round(this.numericUpDownNewWeight.Value, 1, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Same one-decimal rounding for the refill volume, which buttonEnter_Click copies into the
        /// log.
        /// </summary>
        private void numericUpDownRefillVol_Validated(object sender, EventArgs e)
        {
            this.numericUpDownRefillVol.Value = Math.Round(this.numericUpDownRefillVol.Value, 1, MidpointRounding.AwayFromZero);

        }

        /// <summary>
        /// Writes the rounded alarm into the alert settings object, then re-evaluates the
        /// low-volume color and refill time for the shown animal at once.
        /// </summary>
        private void numericUpDownAlarmSetting_ValueChanged(object sender, EventArgs e)
        {
            m_RefillAlertVolume.Volume = Math.Round(this.numericUpDownAlarmSetting.Value,1,MidpointRounding.AwayFromZero);
            drawRefillAlert(m_CurrentAnimalNumber);
        }

        /// <summary>
        /// Called once from the constructor before the chart area takes its default color.
        /// </summary>
        private void setColor()
        {
            m_ChartBackColorDefault        = Color.FromArgb(64, 64, 64);
            m_ChartBackColorVolError       = Color.FromArgb(128, 37, 18);
            m_ChartBackColorWarning        = Color.FromArgb(239, 195, 18);
        }


        /// <summary>
        /// The scroll value counts tenths of an axis unit: a value of 7 gives a window from 0.7 to
        /// 1.7.
        /// </summary>
        private void hScrollBarChartMove_ValueChanged(object sender, EventArgs e)
        {
            this.m_ChartArea.AxisX.Minimum = (double)this.hScrollBarChartMove.Value / 10.0;

            // The window keeps its one-unit width by adding the range for the current unit to the
            // new minimum.
            switch (this.m_TimeUnitType)
            {
                case TimeUnitType.hr:
                    this.m_ChartArea.AxisX.Maximum = this.m_ChartArea.AxisX.Minimum + RANGE_CHART_HOUR;
                    break;

                case TimeUnitType.day:
                    this.m_ChartArea.AxisX.Maximum = this.m_ChartArea.AxisX.Minimum + RANGE_CHART_DAY;
                    break;

                case TimeUnitType.week:
                    this.m_ChartArea.AxisX.Maximum = this.m_ChartArea.AxisX.Minimum + RANGE_CHART_WEEK;
                    break;
            }

            // Stored so that drawGraph, which rewrites the axis limits, can restore this window.
            m_ScrollBarPosigionX = this.hScrollBarChartMove.Value;
            m_ChartMinX = this.m_ChartArea.AxisX.Minimum;
            m_ChartMaxX = this.m_ChartArea.AxisX.Maximum;
        }

        /// <summary>
        /// While the left button is held, each mouse move shifts the window by one scroll step (0.1
        /// unit), whatever the distance moved. Dragging left moves toward later times, and dragging
        /// right toward earlier ones.
        /// </summary>
        private void chartInfusionResult_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (m_IsMouseDown == true)
            {
                if (m_MouseX > e.X)
                {
                    // Stops once the window's right edge reaches the extent m_AxisXMax.
                    if (this.m_ChartArea.AxisX.Maximum < m_AxisXMax)
                    {
                        // Clamped to the scroll bar Maximum. Setting Value raises ValueChanged,
                        // which moves the axis before the values below are stored.
                        if (hScrollBarChartMove.Value + 1 < hScrollBarChartMove.Maximum)
                        {
                            hScrollBarChartMove.Value = hScrollBarChartMove.Value + 1;
                        }
                        else
                        {
                            hScrollBarChartMove.Value = hScrollBarChartMove.Maximum;
                        }
                        m_ScrollBarPosigionX = this.hScrollBarChartMove.Value;
                        m_ChartMinX = this.m_ChartArea.AxisX.Minimum;
                        m_ChartMaxX = this.m_ChartArea.AxisX.Maximum;
                    }
                }
                else if ((m_MouseX < e.X) && (this.m_ChartArea.AxisX.Minimum > 0.0))
                {

                    // One step back, never below 0; the condition above already stops at a window
                    // starting at 0.
                    if (hScrollBarChartMove.Value - 1 > 0)
                    {
                        hScrollBarChartMove.Value = hScrollBarChartMove.Value - 1;
                    }
                    else
                    {
                        hScrollBarChartMove.Value = 0;
                    }

                    m_ScrollBarPosigionX = this.hScrollBarChartMove.Value;
                    m_ChartMinX = this.m_ChartArea.AxisX.Minimum;
                    m_ChartMaxX = this.m_ChartArea.AxisX.Maximum;
                }
                // Updated on every move, so the next comparison sees only the latest movement.
                m_MouseX = e.X;
            }
        }

        /// <summary>
        /// Ends a drag when the pointer leaves the chart, so a button release outside the chart
        /// cannot leave scrolling active.
        /// </summary>
        private void chartInfusionResult_MouseLeave(object sender, System.EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
            m_IsMouseDown = false;
        }

        /// <summary>
        /// Ends the drag and restores the normal cursor.
        /// </summary>
        private void chartInfusionResult_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
            m_IsMouseDown = false;
        }

        /// <summary>
        /// Only the left button starts a drag, and the hand cursor marks it.
        /// </summary>
        private void chartInfusionResult_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                m_IsMouseDown = true;
                this.Cursor = System.Windows.Forms.Cursors.Hand;
                m_MouseX = e.X;
            }
        }

        /// <summary>
        /// Maps the combo position through the current group's list to the animal's index in
        /// AnimalInfos, moves the chart back to its start and redraws everything for that animal.
        /// </summary>
        private void comboBoxAnimalID_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_CurrentAnimalNumber = m_GroupTable[m_CurrentGroupNumber][this.comboBoxAnimalID.SelectedIndex].m_AnimalIndex;
            m_ScrollBarPosigionX = 0;
            m_ScrollBarPosigionX = 0;
            // If the value changes, this raises hScrollBarChartMove_ValueChanged, which moves the
            // window back to 0 before setAnimalInfos redraws.
            hScrollBarChartMove.Value = m_ScrollBarPosigionX;
            this.setAnimalInfos(m_CurrentAnimalNumber);
        }

        /// <summary>
        /// Turns the combo position into a GroupInfos index through m_GroupTableList, scrolls back
        /// to the start and reloads the group fields, which also selects the group's first animal.
        /// </summary>
        private void comboBoxGroupID_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_GroupTableNumber = this.comboBoxGroupID.SelectedIndex;
            
            this.m_CurrentGroupNumber = m_GroupTableList[m_GroupTableNumber];
            

            m_ScrollBarPosigionX = 0;
            hScrollBarChartMove.Value = m_ScrollBarPosigionX;

            this.setGroupInfo(m_CurrentGroupNumber);
        }

        /// <summary>
        /// Swaps between the chart panel and the schedule grid, then redraws the current animal so
        /// that the view just shown is current. The refill panel stays visible in both views.
        /// </summary>
        private void buttonChangeScreen_Click(object sender, EventArgs e)
        {
            if (this.m_IsGraph == true)
            {
                this.m_IsGraph = false;
                this.panelAdministration.Visible = false;
                this.dataGridViewSchedule.Visible = true;
                this.buttonChangeScreen.Text = this.MsgButtonChangeScr_Graph;
            }
            else
            {
                this.m_IsGraph = true;
                this.panelAdministration.Visible = true;
                this.dataGridViewSchedule.Visible = false;
                this.buttonChangeScreen.Text = this.MsgButtonChangeScr_Schedule;
            }

            // Uses the lighter refresh, which leaves the refill log and the timeline unchanged.
            this.updateAnimalInfos(m_CurrentAnimalNumber);
        }

        /// <summary>
        /// Fills the group fields for GroupInfos[index] and lists that group's animals, selecting
        /// the first one. Returns false when the index is rejected or an exception occurs; both
        /// shown callers ignore the result.
        /// </summary>
        private bool setGroupInfo(int index)
        {
            try
            {
                // check parameter.
                if (index < 0 || index > m_StudyHist.GroupInfos.Count)
                {
                    return false;
                }

                this.textBoxCompoundID.Text       = m_StudyHist.GroupInfos[index].ComposedID;
                this.textBoxConcentration.Text    = m_StudyHist.GroupInfos[index].Concentration.ToString();
                // The unit enum value indexes UserDef.ConcentrationUnitList directly.
                this.textBoxConcentrationUnit.Text= UserDef.ConcentrationUnitList[(int)(m_StudyHist.GroupInfos[index].CUnit)];

                this.textBoxWeightRangeLower.Text = m_StudyHist.GroupInfos[index].WeightRangeLower.ToString();
                this.textBoxWeightRangeUpper.Text = m_StudyHist.GroupInfos[index].WeightRangeUpper.ToString();

                // Flow-rate protocols (ul_hr) have no dose, so the dose range shows
                // UserDef.NoMessage and no unit.
                if (m_StudyHist.GroupInfos[index].IProtocol.InfUnit == InfusionUnitType.ul_hr)
                {
                    this.textBoxDoseRangeLower.Text   = UserDef.NoMessage;
                    this.textBoxDoseRangeUpper.Text   = UserDef.NoMessage;
                    this.textBoxDoseUnit.Text         = String.Empty;
                }
                else
                {
                    this.textBoxDoseRangeLower.Text   = m_StudyHist.GroupInfos[index].DoseRangeLower.ToString();
                    this.textBoxDoseRangeUpper.Text   = m_StudyHist.GroupInfos[index].DoseRangeUpper.ToString();
                    // For dose protocols, the unit enum value indexes UserDef.InfusionUnitList
                    // directly.
                    this.textBoxDoseUnit.Text         = UserDef.InfusionUnitList[(int)(m_StudyHist.GroupInfos[index].IProtocol.InfUnit)];
                }

                //Animal ID
                this.comboBoxAnimalID.Items.Clear();

                // Only groups with animals reach the combo box, so item 0 exists whenever this is
                // reached through it.
                for (int i = 0; i < m_GroupTable[index].Count; i++)
                {
                    this.comboBoxAnimalID.Items.Add(m_GroupTable[index][i].m_AnimalID);
                }
                // Raises comboBoxAnimalID_SelectedIndexChanged when the animal handler is attached
                // and the selection changes; setAnimalInfos below runs either way.
                this.comboBoxAnimalID.SelectedIndex = 0;

                // The first animal of the group becomes current.
                m_CurrentAnimalNumber = m_GroupTable[index][0].m_AnimalIndex;
                this.setAnimalInfos(m_CurrentAnimalNumber);

                return (true);
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Expands each group's protocol into the ordered list of segments that will run, unrolling
        /// repeat blocks, and stores each segment's cumulative end time in hours from the pump
        /// start with its step index and repeat counters. Example: steps of 2 h and 3 h, where step
        /// 0 opens a block of 2 passes and step 1 closes it, give steps 0,1,0,1, end times 2,5,7,10
        /// h, pass numbers 1,1,2,2 and totals 2,2,2,2.
        /// </summary>
        private void calcGroupTimeLine()
        {
            try
            {
                for (int gcnt = 0; gcnt < m_StudyHist.GroupInfos.Count; gcnt++)
                {
                    // Caps UseSteps at 15, the number of schedule rows; the cap is written back
                    // into the study data.
                    if (m_StudyHist.GroupInfos[gcnt].IProtocol.UseSteps > 15)
                    {
                        m_StudyHist.GroupInfos[gcnt].IProtocol.UseSteps = 15;
                    }

                    // Existing lists are cleared rather than replaced, so a second call leaves no
                    // old segments behind.
                    if (m_GroupTimeLines[gcnt].m_StepLine == null)
                    {
                        m_GroupTimeLines[gcnt].m_StepLine = new List<int>();
                    }
                    else
                    {
                        m_GroupTimeLines[gcnt].m_StepLine.Clear();
                    }
                    if (m_GroupTimeLines[gcnt].m_TimeLine == null)
                    {
                        m_GroupTimeLines[gcnt].m_TimeLine = new List<TimeSpan>();
                    }
                    else
                    {
                        m_GroupTimeLines[gcnt].m_TimeLine.Clear();
                    }
                    if (m_GroupTimeLines[gcnt].m_RepeatCount == null)
                    {
                        m_GroupTimeLines[gcnt].m_RepeatCount = new List<int>();
                    }
                    else
                    {
                        m_GroupTimeLines[gcnt].m_RepeatCount.Clear();
                    }
                    if (m_GroupTimeLines[gcnt].m_RepeatTotalCount == null)
                    {
                        m_GroupTimeLines[gcnt].m_RepeatTotalCount = new List<int>();
                    }
                    else
                    {
                        m_GroupTimeLines[gcnt].m_RepeatTotalCount.Clear();
                    }

                    // StepNum walks the protocol steps; timeTmp accumulates the end time of each
                    // appended segment.
                    int             StepNum;
                    TimeSpan        timeTmp;

                    //EN: initial value
                    //JP: 初期値
                    StepNum         = 0;
                    timeTmp         = TimeSpan.Zero;

                    while (StepNum < m_StudyHist.GroupInfos[gcnt].IProtocol.UseSteps)
                    {
                        //EN: "Step" generation
                        //JP: "ステップ"生成
                        if (StepNum == 15)
                        {
                            // Guard that matches the 15-row cap.
                            break;
                        }
                        //EN: Repeat the condition set in the column of [Repeat Begin] or [Repeat End].
                        //JP: [繰り返し]欄で設定された条件繰り返し
                        if (m_StudyHist.GroupInfos[gcnt].IProtocol.RepeatTimes[StepNum] > 0)
                        {
                            //EN: initial value
                            //JP: 初期値
                            Int32   RepeatTimesTmp  = m_StudyHist.GroupInfos[gcnt].IProtocol.RepeatTimes[StepNum];
                            // RepeatTimesTmp counts the passes still to run, StepNumTmp walks
                            // through the block, and RepeatTmp keeps the total. The pass number is
                            // RepeatTmp - RepeatTimesTmp + 1, for example 2 - 1 + 1 = 2 on the
                            // second of two passes.
                            Int32   StepNumTmp      = StepNum;
                            Int32   RepeatTmp       = RepeatTimesTmp;

                            //EN: To repeat.
                            //JP: 繰り返す
                            while (RepeatTimesTmp > 0)
                            {
                                // Segment length converted to hours.
                                decimal duration;
                                //EN: Duration of each step
                                //JP: 各ステップのDuration
                                if (m_StudyHist.GroupInfos[gcnt].UseKVO == true && StepNumTmp < UserDef.KVOShift)
                                {
                                    // With UseKVO, the first UserDef.KVOShift steps ignore the
                                    // protocol unit: steps 0 and 1 are read as hours, step 2 as
                                    // minutes, and any further such step adds no time.
                                    switch (StepNumTmp)
                                    {
                                        case 0:
                                        case 1:
                                            duration = Calc.convertTimeUnit(m_StudyHist.GroupInfos[gcnt].IProtocol.Duration[StepNumTmp], TimeUnitType.hr, TimeUnitType.hr);
                                            break;

                                        case 2:
                                            duration = Calc.convertTimeUnit(m_StudyHist.GroupInfos[gcnt].IProtocol.Duration[StepNumTmp], TimeUnitType.min, TimeUnitType.hr);
                                            break;

                                        default:
                                            duration = 0;
                                            break;
                                    }
                                }
                                else
                                {
                                    // Every other step uses the protocol's own time unit.
                                    duration = Calc.convertTimeUnit(m_StudyHist.GroupInfos[gcnt].IProtocol.Duration[StepNumTmp],
                                        m_StudyHist.GroupInfos[gcnt].IProtocol.TUnit, TimeUnitType.hr);
                                }

                                // Cumulative end time: after segments of 2 h and 0.5 h this holds
                                // 2.5 h.
                                timeTmp = timeTmp.Add(TimeSpan.FromHours(Convert.ToDouble(duration)));
                                m_GroupTimeLines[gcnt].m_TimeLine.Add(timeTmp);

                                //EN: Number of the current step and loop
                                //JP: 現在のステップとループ回数
                                m_GroupTimeLines[gcnt].m_StepLine.Add(StepNumTmp);
                                // Pass number within the block, starting at 1.
                                m_GroupTimeLines[gcnt].m_RepeatCount.Add(RepeatTmp - RepeatTimesTmp + 1);
                                m_GroupTimeLines[gcnt].m_RepeatTotalCount.Add(RepeatTmp);

                                // A step whose RepeatTimes equals RepeatEnd closes the block. One
                                // pass is then complete, and the walk either continues after this
                                // step or jumps back to the block's first step.
                                if (m_StudyHist.GroupInfos[gcnt].IProtocol.RepeatTimes[StepNumTmp] == m_StudyHist.GroupInfos[gcnt].IProtocol.RepeatEnd)
                                {
                                    RepeatTimesTmp--;
                                    if (RepeatTimesTmp <= 0)
                                    {
                                        // All passes are done, so the walk resumes after the
                                        // closing step.
                                        StepNum = (StepNumTmp + 1);
                                    }
                                    else
                                    {
                                        // Back to the block's first step, which StepNum still
                                        // points to.
                                        StepNumTmp = StepNum;
                                    }
                                }
                                else
                                {
                                    // Inside the block, move on to the next step.
                                    StepNumTmp++;

                                    // The block ran past the used steps without a closing step, so
                                    // a message is shown and the method returns; groups after this
                                    // one get no timeline.
                                    if (StepNumTmp >= m_StudyHist.GroupInfos[gcnt].IProtocol.UseSteps)
                                    {
                                        MessageBox.Show(this.MsgBoxCalculationError_Message, this.MsgBoxCalculationError_Caption);
                                        return;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A step outside any repeat block becomes one segment with pass 1 of
                            // 1.
                            decimal duration;
                            //EN: Duration of each step
                            //JP: 各ステップのDuration
                            if (m_StudyHist.GroupInfos[gcnt].UseKVO == true && StepNum < UserDef.KVOShift)
                            {
                                switch (StepNum)
                                {
                                    case 0:
                                    case 1:
                                        duration = Calc.convertTimeUnit(m_StudyHist.GroupInfos[gcnt].IProtocol.Duration[StepNum], TimeUnitType.hr, TimeUnitType.hr);
                                        break;

                                    case 2:
                                        duration = Calc.convertTimeUnit(m_StudyHist.GroupInfos[gcnt].IProtocol.Duration[StepNum], TimeUnitType.min, TimeUnitType.hr);
                                        break;

                                    default:
                                        duration = 0;
                                        break;
                                }
                            }
                            else
                            {
                                duration = Calc.convertTimeUnit(m_StudyHist.GroupInfos[gcnt].IProtocol.Duration[StepNum],
                                m_StudyHist.GroupInfos[gcnt].IProtocol.TUnit, TimeUnitType.hr);
                            }

                            timeTmp = timeTmp.Add(TimeSpan.FromHours(Convert.ToDouble(duration)));

                            m_GroupTimeLines[gcnt].m_TimeLine.Add(timeTmp);
                            m_GroupTimeLines[gcnt].m_StepLine.Add(StepNum);
                            m_GroupTimeLines[gcnt].m_RepeatCount.Add(1);
                            m_GroupTimeLines[gcnt].m_RepeatTotalCount.Add(1);
                            // Moves to the next protocol step.
                            StepNum++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Full refresh for AnimalInfos[index]: rebuilds m_AnimalTimeLine, redraws the schedule,
        /// refill log, chart, volume box and latest info, and starts the timer. The order matters:
        /// drawSchedule sets m_CurrentGroupNumber, which drawRefillLog reads; drawRefillLog sets
        /// m_TotalRefillVolume; and drawGraph computes the volumes that drawRefillAlert shows. Any
        /// exception ends the refresh silently.
        /// </summary>
        private void setAnimalInfos(int index)
        {
            try
            {
                // Out-of-range indexes are ignored.
                if (index < 0 || index >= m_StudyHist.AnimalInfos.Count)
                {
                    return;
                }

                // All four lists are cleared together so they stay the same length.
                this.m_AnimalTimeLine.m_TimeLine.Clear();
                this.m_AnimalTimeLine.m_StepLine.Clear();
                this.m_AnimalTimeLine.m_RepeatCount.Clear();
                this.m_AnimalTimeLine.m_RepeatTotalCount.Clear();

                // KVO: a single segment lasting KVOInfo.Duration days, tagged with
                // TIMELINE_DV_STEP instead of a step index.
                if (m_StdStatus == StudyStatus.KVO)
                {
                    this.m_AnimalTimeLine.m_StepLine.Add(TIMELINE_DV_STEP);
                    this.m_AnimalTimeLine.m_TimeLine.Add(TimeSpan.FromDays(Convert.ToDouble(m_StudyHist.KVOInfo.Duration)));

                    this.m_AnimalTimeLine.m_RepeatCount.Add(1);
                    this.m_AnimalTimeLine.m_RepeatTotalCount.Add(1);
                }
                else if (String.IsNullOrEmpty(m_StudyHist.AnimalInfos[index].GroupID) == false)
                {
                    // An animal with a group takes a copy of the current group's timeline; an
                    // animal without a GroupID keeps an empty timeline.
                    this.m_AnimalTimeLine.m_StepLine.AddRange(m_GroupTimeLines[m_CurrentGroupNumber].m_StepLine);

                    this.m_AnimalTimeLine.m_TimeLine.AddRange(this.m_GroupTimeLines[m_CurrentGroupNumber].m_TimeLine);
                    this.m_AnimalTimeLine.m_RepeatCount.AddRange(this.m_GroupTimeLines[m_CurrentGroupNumber].m_RepeatCount);
                    this.m_AnimalTimeLine.m_RepeatTotalCount.AddRange(this.m_GroupTimeLines[m_CurrentGroupNumber].m_RepeatTotalCount);
                }

                // Refill log before chart: drawRefillLog recomputes the refill total that
                // drawGraph subtracts from.
                drawSchedule(index);
                drawRefillLog(index);
                drawGraph(index);
                drawRefillAlert(index);
                drawLatestInfo(index);

                // Starts the periodic refresh through updateAnimalInfos.
                timerUpdateStatus.Start();
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Lighter refresh used by the timer and by the view toggle. It keeps m_AnimalTimeLine and
        /// the refill log as they are and redraws the schedule, chart, volumes and latest log for
        /// the current time.
        /// </summary>
        private void updateAnimalInfos(int index)
        {
            try
            {
                if (index < 0 || index >= m_StudyHist.AnimalInfos.Count)
                {
                    return;
                }

                // drawGraph again runs before drawRefillAlert so that the displayed volumes are
                // fresh.
                drawSchedule(index);
                drawGraph(index);
                drawRefillAlert(index);
                drawLatestInfo(index);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// EN: Processing when the "enter" button on the refill log
        /// JP: 補充量ログのEnterボタンが押された時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonEnter_Click(object sender, EventArgs e)
        {
            try
            {
                // During a study the entry goes to InfusionRemarks and in KVO to KVORemarks; in
                // status Non nothing is stored, but drawRefillAlert still runs.
                if (m_StdStatus == StudyStatus.StudyStart)
                {
                    RefillLogs tmp = new RefillLogs();
                    tmp.DateTime          = dateTimePickerRefillTime.Value.ToString(UserDef.DateTimeFormat);
                    tmp.RefillVolume      = this.numericUpDownRefillVol.Value;
                    tmp.NewWeight         = this.numericUpDownNewWeight.Value;
                    // Throws if the concentration box is empty or not a number. The catch then
                    // leaves the list and the total untouched, because the entry is added only
                    // after this line.
                    tmp.NewConcentration  = Convert.ToDecimal(this.textBoxNewConcentration.Text);
                    tmp.Remark            = this.textBoxRefillLogRemark.Text;
                    m_StudyHist.AnimalInfos[m_CurrentAnimalNumber].InfusionRemarks.Add(tmp);
                    // Kept equal to the sum drawRefillLog would compute from the list.
                    m_TotalRefillVolume += this.numericUpDownRefillVol.Value;

                    // drawRefillLog leaves one blank row for an empty log, so the first entry
                    // fills that row and only later entries add one.
                    if (m_StudyHist.AnimalInfos[m_CurrentAnimalNumber].InfusionRemarks.Count > 1)
                    {
                        dataGridViewRefillLog.RowCount++;
                    }
                    
                    dataGridViewRefillLog.Rows[dataGridViewRefillLog.RowCount - 1].Cells[COL_REFILL_TIME].Value  = tmp.DateTime;
                    dataGridViewRefillLog.Rows[dataGridViewRefillLog.RowCount - 1].Cells[COL_REFILL_VOL].Value   = tmp.RefillVolume.ToString();
                    // Same remark layout as drawRefillLog, so a later redraw shows this row
                    // unchanged.
                    dataGridViewRefillLog.Rows[dataGridViewRefillLog.RowCount - 1].Cells[COL_REFILL_REMARK].Value = String.Format("{0}[g], {1}[ug/ml], {2}",tmp.NewWeight,tmp.NewConcentration, tmp.Remark);
                    this.textBoxTotalFilledVol.Text = m_TotalRefillVolume.ToString();
                }
                else if (m_StdStatus == StudyStatus.KVO)
                {
                    // The KVO entry has the same fields, but its concentration is fixed at 0.
                    RefillLogs tmp = new RefillLogs();
                    tmp.DateTime          = dateTimePickerRefillTime.Value.ToString(UserDef.DateTimeFormat);
                    tmp.RefillVolume      = this.numericUpDownRefillVol.Value;
                    tmp.NewWeight         = this.numericUpDownNewWeight.Value;
                    // KVO entries carry no concentration, and their remark leaves it out.
                    tmp.NewConcentration  = 0.0m;
                    tmp.Remark            = this.textBoxRefillLogRemark.Text;
                    m_StudyHist.AnimalInfos[m_CurrentAnimalNumber].KVORemarks.Add(tmp);
                    m_TotalRefillVolume += this.numericUpDownRefillVol.Value;
                    
                    if (m_StudyHist.AnimalInfos[m_CurrentAnimalNumber].KVORemarks.Count > 1)
                    {
                        dataGridViewRefillLog.RowCount++;
                    }
                    
                    dataGridViewRefillLog.Rows[dataGridViewRefillLog.RowCount - 1].Cells[COL_REFILL_TIME].Value = tmp.DateTime;
                    dataGridViewRefillLog.Rows[dataGridViewRefillLog.RowCount - 1].Cells[COL_REFILL_VOL].Value = tmp.RefillVolume.ToString();
                    dataGridViewRefillLog.Rows[dataGridViewRefillLog.RowCount - 1].Cells[COL_REFILL_REMARK].Value = String.Format("{0}[g], {1}", tmp.NewWeight, tmp.Remark);
                    this.textBoxTotalFilledVol.Text   = m_TotalRefillVolume.ToString();
                }

                // Re-evaluates the refill time and warning color with the new total; the remaining
                // volume shown is the one drawGraph last computed.
                drawRefillAlert(m_CurrentAnimalNumber);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// EN: Processing when the pressed Delete button on the refill log
        /// JP: 補充量ログの削除ボタンが押された時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // Removes only the newest entry and subtracts its volume from the total. With an empty
            // list, or in status Non, it returns without touching the grid.
            try
            {
                if (m_StdStatus == StudyStatus.StudyStart)
                {
                    if (m_StudyHist.AnimalInfos[m_CurrentAnimalNumber].InfusionRemarks.Count <= 0)
                    {
                        return;
                    }
                    else
                    {
                        // The volume is read before RemoveAt, since afterwards the index points
                        // past the end.
                        m_TotalRefillVolume = m_TotalRefillVolume
                            - m_StudyHist.AnimalInfos[m_CurrentAnimalNumber].InfusionRemarks[m_StudyHist.AnimalInfos[m_CurrentAnimalNumber].InfusionRemarks.Count - 1].RefillVolume;
                        m_StudyHist.AnimalInfos[m_CurrentAnimalNumber].InfusionRemarks.RemoveAt(m_StudyHist.AnimalInfos[m_CurrentAnimalNumber].InfusionRemarks.Count - 1);
                    }
                }
                else if (m_StdStatus == StudyStatus.KVO)
                {
                    if (m_StudyHist.AnimalInfos[m_CurrentAnimalNumber].KVORemarks.Count <= 0)
                    {
                        return;
                    }
                    else
                    {
                        m_TotalRefillVolume = m_TotalRefillVolume
                            - m_StudyHist.AnimalInfos[m_CurrentAnimalNumber].KVORemarks[m_StudyHist.AnimalInfos[m_CurrentAnimalNumber].KVORemarks.Count - 1].RefillVolume;
                        m_StudyHist.AnimalInfos[m_CurrentAnimalNumber].KVORemarks.RemoveAt(m_StudyHist.AnimalInfos[m_CurrentAnimalNumber].KVORemarks.Count - 1);
                    }
                }
                else
                {
                    return;
                }


                this.textBoxTotalFilledVol.Text = m_TotalRefillVolume.ToString();

                // Removes the last grid row with the entry; the last remaining row is blanked
                // instead, matching the single blank row drawRefillLog shows for an empty log.
                if (dataGridViewRefillLog.RowCount > 1)
                {
                    dataGridViewRefillLog.RowCount--;
                }
                else
                {
                    dataGridViewRefillLog.RowCount = 1;
                    dataGridViewRefillLog.Rows[0].Cells[COL_REFILL_TIME].Value  = String.Empty;
                    dataGridViewRefillLog.Rows[0].Cells[COL_REFILL_VOL].Value   = String.Empty;
                    dataGridViewRefillLog.Rows[0].Cells[COL_REFILL_REMARK].Value= String.Empty;
                }

                // Refreshes the refill time and the warning color for the reduced total.
                drawRefillAlert(m_CurrentAnimalNumber);
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// EN: Processing when the pressed Recalculate button on the refill log
        /// JP: 補充量ログの再計算ボタンが押された時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonCalculate_Click(object sender, EventArgs e)
        {
            // Shows the new concentration in ug/ml: the group concentration converted to ug/ml
            // times the new weight divided by the recorded animal weight. Example: 100 ug/ml, a
            // new weight of 250 g and a recorded weight of 200 g give 125. With no groups it shows
            // 0; a zero animal weight throws, and the catch leaves the box as it was.
            try
            {
                decimal Concentration;

                if (m_StudyHist.GroupInfos.Count == 0)
                {
                    Concentration = 0;
                }
                else
                {
                    //EN: g/ml,g/dl,mg/ml,mg/dl,ug/ml,ug/dl,percent
                    //ug/ml based concentration is generated so that it can be used in the calculation of the dose from the flow rate.

                    //JP: g/ml,g/dl,mg/ml,mg/dl,ug/ml,ug/dl,percent
                    //流量からドーズの計算で使用できるようにug/mlベースの濃度が作成される
                    Concentration = Calc.convertConcentrationUnit(m_StudyHist.GroupInfos[m_CurrentGroupNumber].Concentration, m_StudyHist.GroupInfos[m_CurrentGroupNumber].CUnit, ConcentrationUnitType.ug_ml) *
                                    (decimal)this.numericUpDownNewWeight.Value / m_StudyHist.AnimalInfos[m_CurrentAnimalNumber].AnimalWeight;
                }
                // This text is what buttonEnter_Click parses into the entry's NewConcentration.
                this.textBoxNewConcentration.Text = Concentration.ToString();
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// EN: Processing of rendering text in monitor form
        /// JP: モニター画面の文字表示をおこなう処理
        /// </summary>
        /// <param name="msglst"></param>
        private void drawText(MessageList msglst)
        {
            // Replaces the texts set in InitializeComponent and the message fields with localized
            // ones; with a null list everything keeps its default.
            if (msglst != null)
            {
                this.groupBoxStudyInfo.Text                      = msglst.Monitor.GroupBoxStudyInfo;
                this.labelStudyID.Text                           = msglst.Monitor.LabelStudyID;
                this.labelStudyName.Text                         = msglst.Monitor.LabelStudyName;

                this.groupBoxGroup.Text                          = msglst.Monitor.GroupBoxGroup;
                this.labelWeigtRange.Text                        = msglst.Monitor.LabelWeigtRange;

                this.labelDoseRange.Text                         = msglst.Monitor.LabelDoseRange;

                this.labelConcentration.Text                     = msglst.Monitor.LabelConcentration;

                this.labelCompoundID.Text                        = msglst.Monitor.LabelCompoundID;

                this.labelGroupID.Text                           = msglst.Monitor.LabelGroupID;

                this.groupBoxAnimal.Text                         = msglst.Monitor.GroupBoxAnimal;
                this.labelAnimalWeight.Text                      = msglst.Monitor.LabelAnimalWeight;
                this.labelEndTime.Text                           = msglst.Monitor.LabelEndTime;

                this.labelStartTime.Text                         = msglst.Monitor.LabelStartTime;
                this.labelAnimalID.Text                          = msglst.Monitor.LabelAnimalID;

                // Chart text comes from the list too, although the chart shows no title in this
                // form.
                this.chartInfusionResult.Text                    = msglst.Monitor.ChartInfusionResult;

                this.RefillTime.HeaderText                       = msglst.Monitor.RefillTimeHeaderText;
                this.Volume.HeaderText                           = msglst.Monitor.VolumeHeaderText;
                this.Remark.HeaderText                           = msglst.Monitor.RemarkHeaderText;

                this.labelRecalculate.Text                       = msglst.Monitor.LabelRecalculate;
                this.buttonDelete.Text                           = msglst.Button.Delete;
                this.buttonEnter.Text                            = msglst.Button.Enter;
                this.labelRefillLogRemark.Text                   = msglst.Monitor.LabelRefillLogRemark;
                this.buttonCaluculate.Text                       = msglst.Button.Calculate;
                this.labelNewConcentration.Text                  = msglst.Monitor.LabelNewConcentration;
                this.labelNewWeight.Text                         = msglst.Monitor.LabelNewWeight;
                this.labelRefillVolume.Text                      = msglst.Monitor.LabelRefillVolume;
                this.labelRefillTime.Text                        = msglst.Monitor.LabelRefillTime;
                this.labelRefillLog.Text                         = msglst.Monitor.LabelRefillLog;

                this.groupBoxCalculatedVolume.Text               = msglst.Monitor.GroupBoxTotalVolume;
                this.labelTotalInfusedVol.Text                   = msglst.Monitor.LabelTotalInfusedVol;
                this.labelTotalFilledVol.Text                    = msglst.Monitor.LabelTotalFilledVol;
                this.labelCalculatedRemainingVol.Text            = msglst.Monitor.LabelCalculatedRemainingVol;
                this.labelAlarmSetting.Text                      = msglst.Monitor.LabelAlarmSetting;
                this.labelCurrentStep.Text                       = msglst.Monitor.LabelCurrentStep;
                this.labelLatestLog.Text                         = msglst.Monitor.LabelLatestLog;

                this.Current.HeaderText                          = msglst.Monitor.ScheduleColumnCurrentHeaderText;
                this.Step.HeaderText                             = msglst.Monitor.ScheduleColumnStepHeaderText;
                this.InfusionAmount.HeaderText                   = msglst.Monitor.ScheduleColumnInfusionAmountHeaderText;
                this.Dose.HeaderText                             = msglst.Monitor.ScheduleColumnDoseHeaderText;
                this.Duration.HeaderText                         = msglst.Monitor.ScheduleColumnDurationHeaderText;
                this.ProgramID.HeaderText                        = msglst.Monitor.ScheduleColumnProgramIDHeaderText;
                this.RepeatTimes.HeaderText                      = msglst.Monitor.ScheduleColumnRepeatTimesHeaderText;
                this.StartTime.HeaderText                        = msglst.Monitor.ScheduleColumnStartTimeHeaderText;
                this.EndTime.HeaderText                          = msglst.Monitor.ScheduleColumnEndTimeHeaderText;

                this.labelExchangeTime.Text                      = msglst.Monitor.LabelExchangeTime;

                // The button starts with the Schedule label because the chart view is shown first.
                this.buttonChangeScreen.Text                    = msglst.Button.Schedule;

                // Window title bar.
                this.Text                                       = msglst.Monitor.TitleBar;

                //global variables.
                this.MsgButtonChangeScr_Graph                    = msglst.Button.Graph;
                // Kept in fields because buttonChangeScreen_Click switches between the two labels
                // later.
                this.MsgButtonChangeScr_Schedule                 = msglst.Button.Schedule;

                // drawSchedule combines these prefixes with unit names in the column headers.
                this.MsgScheduleHeaderText_InfAmount            = msglst.Monitor.MsgScheduleHeaderText_InfAmount;
                this.MsgScheduleHeaderText_Dose                 = msglst.Monitor.MsgScheduleHeaderText_Dose;
                this.MsgScheduleHeaderText_Duration             = msglst.Monitor.MsgScheduleHeaderText_Duration;

                // drawText runs before calcGroupTimeLine in the constructor, so that method's
                // error box is already localized.
                this.MsgBoxCalculationError_Caption = msglst.Monitor.MsgBoxCalculationError_Caption;
                this.MsgBoxCalculationError_Message = msglst.Monitor.MsgBoxCalculationError_Message;

            }
        }

        /// <summary>
        /// Cycles the x unit hr, day, week and back to hr. m_TimeLineGain turns hours into the
        /// shown unit, so 48 h appears at 48, 2 or about 0.29 for gains 1, 1/24 and 1/168.
        /// </summary>
        private void buttonChangeXRange_Click(object sender, EventArgs e)
        {
            switch (this.m_TimeUnitType)
            {
                case     TimeUnitType.hr:
                    this.m_TimeUnitType = TimeUnitType.day;
                    this.m_TimeLineGain = 1.0 / 24;
                    break;
                case TimeUnitType.day:
                    this.m_TimeUnitType = TimeUnitType.week;
                    this.m_TimeLineGain = 1.0 / (24 * 7);
                    break;
                case TimeUnitType.week:
                    this.m_TimeUnitType = TimeUnitType.hr;
                    this.m_TimeLineGain = 1.0;
                    break;
            }


            // Back to the start; setAnimalInfos then rebuilds the timeline copy and the chart with
            // the new gain and axis label.
            this.m_ScrollBarPosigionX             = 0;
            hScrollBarChartMove.Value = m_ScrollBarPosigionX;


            setAnimalInfos(m_CurrentAnimalNumber);
        }

        /// <summary>
        /// Picks the y grid spacing from the y maximum: up to 1 gives 0.2, up to 3 gives 0.5, up to
        /// 8 gives 1, and anything larger gives 2. Example: a maximum of 5 gives an interval of 1.
        /// </summary>
        private void changeYscale()
        {
            if (this.m_ChartArea.AxisY.Maximum <= 1)
            {
                this.m_ChartArea.AxisY.Interval = 0.2;
            }
            else if (this.m_ChartArea.AxisY.Maximum <= 3)
            {
                this.m_ChartArea.AxisY.Interval = 0.5;
            }
            else if (this.m_ChartArea.AxisY.Maximum <= 8)
            {
                this.m_ChartArea.AxisY.Interval = 1;
            }
            else 
            {
                this.m_ChartArea.AxisY.Interval = 2;
            }
        }
        /// <summary>
        /// Zooms in by lowering the y maximum by 1, down to 1, where this button disables itself.
        /// Any zoom-in re-enables buttonMinus.
        /// </summary>
        private void buttonPlus_Click(object sender, EventArgs e)
        {
            this.m_ChartArea.AxisY.Maximum = this.m_ChartArea.AxisY.Maximum - 1;
            
            // Clamped at 1, so the chart never collapses below one unit of height.
            if (this.m_ChartArea.AxisY.Maximum <= 1)
            {
                this.m_ChartArea.AxisY.Maximum = 1;
                this.buttonPlus.Enabled        = false;
            }
            else
            {
                this.buttonPlus.Enabled        = true;
            }
            this.buttonMinus.Enabled = true;
            changeYscale();
        }

        /// <summary>
        /// Zooms out by raising the y maximum by 1, up to RANGE_CHART_Y, where this button disables
        /// itself. Any zoom-out re-enables buttonPlus.
        /// </summary>
        private void buttonMinus_Click(object sender, EventArgs e)
        {
   
            this.m_ChartArea.AxisY.Maximum = this.m_ChartArea.AxisY.Maximum + 1;
            if (this.m_ChartArea.AxisY.Maximum >= RANGE_CHART_Y)
            {
                this.m_ChartArea.AxisY.Maximum = RANGE_CHART_Y;
                this.buttonMinus.Enabled       = false;
            }
            else
            {
                this.buttonMinus.Enabled       = true;
            }
            this.buttonPlus.Enabled = true;
            changeYscale();
        }

        /// <summary>
        /// Every TIMER_UPDATE_STATUS_INTERVAL milliseconds, redraws the time-dependent parts for
        /// the current animal.
        /// </summary>
        private void timerUpdateStatus_Tick(object sender, EventArgs e)
        {
            this.updateAnimalInfos(m_CurrentAnimalNumber);
        }

        /// <summary>
        /// Fills the weight, pump start and end time, and one grid row per protocol step for
        /// AnimalInfos[index]. Rows show flow and dose, each derived from the other, the duration
        /// with its unit, and clock times computed from the protocol's minute offsets. In KVO, or
        /// for an animal without a group, it clears the time boxes and all grid cells instead.
        /// </summary>
        private void drawSchedule(int index)
        {
            this.textBoxAnimalWeight.Text = m_StudyHist.AnimalInfos[index].AnimalWeight.ToString();
            this.textBoxStartTime.Text    = m_StudyHist.AnimalInfos[index].PumpStartTime;

            if ((m_StudyHist.AnimalInfos[index].GroupID != string.Empty) && (m_StdStatus != StudyStatus.KVO))
            {
                //used to judge if the group infomation contains.
                m_CurrentGroupNumber      = (int)0;

                // End time is the pump start plus the last timeline entry, for example 10 h after
                // the start. If the start text does not parse, nothing below runs and the grid
                // keeps its previous content.
                DateTime dtTmp;
                if (DateTime.TryParse(this.textBoxStartTime.Text, out dtTmp))
                {
                    // Finds the animal's group by GroupID and stores its index in
                    // m_CurrentGroupNumber, which drawRefillLog and buttonCalculate_Click read
                    // later.
                    for (int gcnt = 0; gcnt < m_StudyHist.GroupInfos.Count; gcnt++)
                    {
                        if (m_StudyHist.GroupInfos[gcnt].IProtocol.UseSteps > 15)
                        {
                            m_StudyHist.GroupInfos[gcnt].IProtocol.UseSteps = 15;
                        }

                        if (m_StudyHist.GroupInfos[gcnt].GroupID.Equals(m_StudyHist.AnimalInfos[index].GroupID))
                        {
                            m_CurrentGroupNumber  = gcnt;
                            // Reads the last entry, so it needs the group's timeline to be
                            // non-empty.
                            dtTmp                = dtTmp.Add(m_GroupTimeLines[gcnt].m_TimeLine[m_GroupTimeLines[gcnt].m_TimeLine.Count - 1]);

                            // The flow column header always uses the first unit name. The dose
                            // header takes the protocol's own unit for the four dose units and the
                            // second unit name otherwise.
                            this.dataGridViewSchedule.Columns[COL_INF_AMOUNT].HeaderText = this.MsgScheduleHeaderText_InfAmount + "\n"
                                + UserDef.InfusionUnitList[0];


                            if ((m_StudyHist.GroupInfos[gcnt].IProtocol.InfUnit == InfusionUnitType.ug_kg_hr) ||
                                (m_StudyHist.GroupInfos[gcnt].IProtocol.InfUnit == InfusionUnitType.mg_kg_hr) ||
                                (m_StudyHist.GroupInfos[gcnt].IProtocol.InfUnit == InfusionUnitType.ug_kg_day) ||
                                (m_StudyHist.GroupInfos[gcnt].IProtocol.InfUnit == InfusionUnitType.mg_kg_day))
                            {
                                this.dataGridViewSchedule.Columns[COL_DOSE].HeaderText = this.MsgScheduleHeaderText_Dose + "\n"
                                    + UserDef.InfusionUnitList[(int)(m_StudyHist.GroupInfos[gcnt].IProtocol.InfUnit)];
                            }
                            else
                            {
                                this.dataGridViewSchedule.Columns[COL_DOSE].HeaderText = this.MsgScheduleHeaderText_Dose + "\n"
                                    + UserDef.InfusionUnitList[1];
                            }

                            this.dataGridViewSchedule.Columns[COL_DURATION].HeaderText = this.MsgScheduleHeaderText_Duration;

                            //used to judge KVO and PROT
                            bool BackStep = false;

                            // BackStep is true between a repeat-start row and its end row. Rows in
                            // between show UserDef.NoMessage for the repeat count and the times,
                            // so only the block's start and end rows show times.
                            for (int pcnt = 0; pcnt < m_StudyHist.GroupInfos[gcnt].IProtocol.InfusionStepMax; pcnt++)
                            {
                                //EN: Step of the ordinal number generation
                                //JP: 序数のステップ生成
                                string TmpStepNum;

                                // With UseKVO, rows 0 to 2 get UserDef.StepShortTitleList labels
                                // and later rows are renumbered by subtracting UserDef.KVOShift,
                                // so row UserDef.KVOShift is labelled 1.
                                if (m_StudyHist.AnimalInfos[index].UseKVO == true)
                                {
                                    switch (pcnt)
                                    {
                                        case 0:
                                            TmpStepNum = UserDef.StepShortTitleList[0];
                                            break;

                                        case 1:
                                            TmpStepNum = UserDef.StepShortTitleList[1];
                                            break;

                                        case 2:
                                            TmpStepNum = UserDef.StepShortTitleList[2];
                                            break;

                                        default:
                                            TmpStepNum = (pcnt + 1 - UserDef.KVOShift).ToString();
                                            break;
                                    }
                                }
                                else
                                {
                                    TmpStepNum = (pcnt + 1).ToString();
                                }

                                dataGridViewSchedule.Rows[pcnt].Cells[COL_STEP].Value = TmpStepNum;

                                // Rows past UseSteps are blanked in the else branch.
                                if (pcnt < m_StudyHist.GroupInfos[gcnt].IProtocol.UseSteps)
                                {
                                    decimal InfusionAmount;
                                    decimal DoseValue;

                                    decimal InfusionWeight = m_StudyHist.AnimalInfos[index].AnimalWeight;
                                    // Concentration is converted to ug/ml once per row for the
                                    // flow and dose conversions below.
                                    decimal Concentration  = Calc.convertConcentrationUnit(m_StudyHist.GroupInfos[gcnt].Concentration, m_StudyHist.GroupInfos[gcnt].CUnit, ConcentrationUnitType.ug_ml);

                                    // KVO rows show the stored flow and no dose.
                                    if (m_StudyHist.AnimalInfos[index].UseKVO == true && pcnt < UserDef.KVOShift)
                                    {
                                        InfusionAmount = m_StudyHist.GroupInfos[gcnt].IProtocol.InfusionAmount[pcnt];
                                        DoseValue = 0;

                                        dataGridViewSchedule.Rows[pcnt].Cells[COL_INF_AMOUNT].Value = InfusionAmount.ToString();
                                        dataGridViewSchedule.Rows[pcnt].Cells[COL_DOSE].Value       = UserDef.NoMessage;
                                    }
                                    else
                                    {
                                        // The other quantity is derived from whichever of flow and
                                        // dose the protocol stores, using the animal's weight and
                                        // the concentration in ug/ml; a derived flow is rounded to
                                        // one decimal, half away from zero.
                                        switch (m_StudyHist.GroupInfos[gcnt].IProtocol.InfUnit)
                                        {
                                            case InfusionUnitType.ul_hr:
                                                InfusionAmount = m_StudyHist.GroupInfos[gcnt].IProtocol.InfusionAmount[pcnt];
                                                DoseValue      = Calc.convertFlowRate2Dose(InfusionAmount, InfusionWeight, Concentration);

                                                break;

                                            case InfusionUnitType.ug_kg_hr:
                                                DoseValue      = m_StudyHist.GroupInfos[gcnt].IProtocol.InfusionAmount[pcnt];
                                                //Rounded.Round to the first decimal point.
                                                InfusionAmount = Math.Round(Calc.convertDose2FlowRate(DoseValue, InfusionWeight, Concentration), 1, MidpointRounding.AwayFromZero); ;

                                                break;

                                            // The stored dose is multiplied by 1000 before
                                            // conversion.
                                            case InfusionUnitType.mg_kg_hr:
                                                DoseValue      = m_StudyHist.GroupInfos[gcnt].IProtocol.InfusionAmount[pcnt];
                                                //EN: Rounded to the first decimal place.
                                                //JP: 小数点第一位に丸める
                                                InfusionAmount = Math.Round(Calc.convertDose2FlowRate(DoseValue * 1000, InfusionWeight, Concentration), 1, MidpointRounding.AwayFromZero); ;

                                                break;

                                            // The stored dose is multiplied by 24 before
                                            // conversion.
                                            case InfusionUnitType.ug_kg_day:
                                                DoseValue      = m_StudyHist.GroupInfos[gcnt].IProtocol.InfusionAmount[pcnt];
                                                //EN: Rounded to the first decimal place.
                                                //JP: 小数点第一位に丸める
                                                InfusionAmount = Math.Round(Calc.convertDose2FlowRate(DoseValue * 24, InfusionWeight, Concentration), 1, MidpointRounding.AwayFromZero); ;

                                                break;

                                            // The stored dose is multiplied by 1000 and by 24
                                            // before conversion.
                                            case InfusionUnitType.mg_kg_day:
                                                DoseValue      = m_StudyHist.GroupInfos[gcnt].IProtocol.InfusionAmount[pcnt];
                                                //EN: Rounded to the first decimal place.
                                                //JP: 小数点第一位に丸める
                                                InfusionAmount = Math.Round(Calc.convertDose2FlowRate(DoseValue * 1000 * 24, InfusionWeight, Concentration), 1, MidpointRounding.AwayFromZero); ;

                                                break;

                                            // Any other unit is handled like ul_hr.
                                            default:
                                                InfusionAmount = m_StudyHist.GroupInfos[gcnt].IProtocol.InfusionAmount[pcnt];
                                                DoseValue      = Calc.convertFlowRate2Dose(InfusionAmount, InfusionWeight, Concentration);
                                                break;

                                        }

                                        dataGridViewSchedule.Rows[pcnt].Cells[COL_INF_AMOUNT].Value = InfusionAmount.ToString();
                                        dataGridViewSchedule.Rows[pcnt].Cells[COL_DOSE].Value       = DoseValue.ToString();
                                    }

                                    // Shows the raw protocol duration; the unit cell next to it
                                    // says how it is read.
                                    dataGridViewSchedule.Rows[pcnt].Cells[COL_DURATION].Value = m_StudyHist.GroupInfos[gcnt].IProtocol.Duration[pcnt].ToString();
                                    string Tmp;

                                    // KVO rows: row 2 takes the first entry of
                                    // UserDef.TimeUnitList2 and rows 0 and 1 the second; other
                                    // rows take the entry for the protocol's unit.
                                    if (m_StudyHist.AnimalInfos[index].UseKVO == true && pcnt < UserDef.KVOShift)
                                    {
                                        if (pcnt != 2)
                                        {
                                            Tmp = UserDef.TimeUnitList2[1];
                                        }
                                        else
                                        {
                                            Tmp = UserDef.TimeUnitList2[0];
                                        }
                                    }
                                    else
                                    {
                                        Tmp = UserDef.TimeUnitList2[(int)(m_StudyHist.GroupInfos[gcnt].IProtocol.TUnit)];
                                    }

                                    dataGridViewSchedule.Rows[pcnt].Cells[COL_DURATION_UNIT].Value = Tmp;

                                    DateTime timeTmp = DateTime.Parse(m_StudyHist.AnimalInfos[index].PumpStartTime);

                                    TimeSpan startTimeTmp;
                                    TimeSpan endTimeTmp;
                                    // The offsets are minutes from the pump start. With UseKVO
                                    // they are measured from step 0's StartTime, so row 0 starts
                                    // at the pump start; for example, StartTime values of 30 and
                                    // 90 give offsets of 0 and 60 minutes.
                                    if (m_StudyHist.AnimalInfos[index].UseKVO == true)
                                    {
                                        startTimeTmp = TimeSpan.FromMinutes(m_StudyHist.GroupInfos[gcnt].IProtocol.StartTime[pcnt] - m_StudyHist.GroupInfos[gcnt].IProtocol.StartTime[0]);
                                        endTimeTmp = TimeSpan.FromMinutes(m_StudyHist.GroupInfos[gcnt].IProtocol.EndTime[pcnt] - m_StudyHist.GroupInfos[gcnt].IProtocol.StartTime[0]);
                                    }
                                    else
                                    {
                                        startTimeTmp = TimeSpan.FromMinutes(m_StudyHist.GroupInfos[gcnt].IProtocol.StartTime[pcnt]);
                                        endTimeTmp = TimeSpan.FromMinutes(m_StudyHist.GroupInfos[gcnt].IProtocol.EndTime[pcnt]);
                                    }

                                    // A nonzero RepeatTimes marks a block edge. The closing row
                                    // shows "End" and only its end time and clears BackStep; an
                                    // opening row shows "Start : n" and only its start time and
                                    // sets BackStep.
                                    if (m_StudyHist.GroupInfos[gcnt].IProtocol.RepeatTimes[pcnt] != 0)
                                    {
                                        //EN: Repeat End
                                        //JP: 繰り返し終了
                                        if (m_StudyHist.GroupInfos[gcnt].IProtocol.RepeatTimes[pcnt] == m_StudyHist.GroupInfos[gcnt].IProtocol.RepeatEnd)
                                        {
                                            dataGridViewSchedule.Rows[pcnt].Cells[COL_REPEAT_TIMES].Value = "End";
                                            dataGridViewSchedule.Rows[pcnt].Cells[COL_START_TIME].Value = UserDef.NoMessage;
                                            dataGridViewSchedule.Rows[pcnt].Cells[COL_END_TIME].Value = (timeTmp + endTimeTmp).ToString(UserDef.DateTimeFormat);

                                            BackStep = false;
                                        }
                                        //EN: Repeat start
                                        //JP: 繰り返し開始
                                        else
                                        {
                                            dataGridViewSchedule.Rows[pcnt].Cells[COL_REPEAT_TIMES].Value = "Start : "
                                                + m_StudyHist.GroupInfos[gcnt].IProtocol.RepeatTimes[pcnt].ToString();
                                            dataGridViewSchedule.Rows[pcnt].Cells[COL_START_TIME].Value = (timeTmp + startTimeTmp).ToString(UserDef.DateTimeFormat);
                                            dataGridViewSchedule.Rows[pcnt].Cells[COL_END_TIME].Value = UserDef.NoMessage; ;

                                            BackStep = true;
                                        }
                                    }
                                    else
                                    {
                                        // Ordinary rows outside a block show both times; inside a
                                        // block they are masked.
                                        if (BackStep == false)
                                        {
                                            dataGridViewSchedule.Rows[pcnt].Cells[COL_REPEAT_TIMES].Value = m_StudyHist.GroupInfos[gcnt].IProtocol.RepeatTimes[pcnt].ToString();
                                            dataGridViewSchedule.Rows[pcnt].Cells[COL_START_TIME].Value = (timeTmp + startTimeTmp).ToString(UserDef.DateTimeFormat);
                                            dataGridViewSchedule.Rows[pcnt].Cells[COL_END_TIME].Value = (timeTmp + endTimeTmp).ToString(UserDef.DateTimeFormat);
                                        }
                                        else
                                        {
                                            dataGridViewSchedule.Rows[pcnt].Cells[COL_REPEAT_TIMES].Value = UserDef.NoMessage;
                                            dataGridViewSchedule.Rows[pcnt].Cells[COL_START_TIME].Value = UserDef.NoMessage;
                                            dataGridViewSchedule.Rows[pcnt].Cells[COL_END_TIME].Value = UserDef.NoMessage;
                                        }
                                    }
                                }
                                else
                                {
                                    dataGridViewSchedule.Rows[pcnt].Cells[COL_STEP].Value           = String.Empty;
                                    dataGridViewSchedule.Rows[pcnt].Cells[COL_INF_AMOUNT].Value     = String.Empty;
                                    dataGridViewSchedule.Rows[pcnt].Cells[COL_DOSE].Value           = String.Empty;
                                    dataGridViewSchedule.Rows[pcnt].Cells[COL_DURATION].Value       = String.Empty;
                                    dataGridViewSchedule.Rows[pcnt].Cells[COL_DURATION_UNIT].Value  = String.Empty;
                                    dataGridViewSchedule.Rows[pcnt].Cells[COL_REPEAT_TIMES].Value   = String.Empty;
                                    dataGridViewSchedule.Rows[pcnt].Cells[COL_START_TIME].Value     = String.Empty;
                                    dataGridViewSchedule.Rows[pcnt].Cells[COL_END_TIME].Value       = String.Empty;
                                }
                                
                                // Markers are cleared here, and drawGraph sets the one for the
                                // running step.
                                dataGridViewSchedule.Rows[pcnt].Cells[COL_CURRENT_MARKER].Value = String.Empty;
                            }
                            break;
                        }
                    }

                    this.textBoxEndTime.Text = dtTmp.ToString(UserDef.DateTimeFormat);
                }
            }
            else
            {
                // KVO, or no group: there is no schedule to show.
                this.textBoxStartTime.Text = string.Empty;
                this.textBoxEndTime.Text = string.Empty;

                for (int pcnt = 0; pcnt < this.dataGridViewSchedule.RowCount; pcnt++)
                {
                    dataGridViewSchedule.Rows[pcnt].Cells[COL_STEP].Value           = String.Empty;
                    dataGridViewSchedule.Rows[pcnt].Cells[COL_INF_AMOUNT].Value     = String.Empty;
                    dataGridViewSchedule.Rows[pcnt].Cells[COL_DOSE].Value           = String.Empty;
                    dataGridViewSchedule.Rows[pcnt].Cells[COL_DURATION].Value       = String.Empty;
                    dataGridViewSchedule.Rows[pcnt].Cells[COL_DURATION_UNIT].Value  = String.Empty;
                    dataGridViewSchedule.Rows[pcnt].Cells[COL_REPEAT_TIMES].Value   = String.Empty;
                    dataGridViewSchedule.Rows[pcnt].Cells[COL_START_TIME].Value     = String.Empty;
                    dataGridViewSchedule.Rows[pcnt].Cells[COL_END_TIME].Value       = String.Empty;
                }            }
        }

        /// <summary>
        /// Rebuilds the refill grid from the current status's list (InfusionRemarks unless KVO) and
        /// recomputes m_TotalRefillVolume as the sum of the entry volumes, so 130 and 60 ul give
        /// 190. It also seeds the entry fields from the newest entry, or with defaults when the
        /// list is empty.
        /// </summary>
        private void drawRefillLog(int index)
        {
            m_TotalRefillVolume = 0;

            int numTmp = 0;

            if (m_StdStatus != StudyStatus.KVO)
            {
                numTmp = m_StudyHist.AnimalInfos[index].InfusionRemarks.Count;

                if (numTmp > 0)
                {
                    // Exactly one row per entry.
                    dataGridViewRefillLog.RowCount = numTmp;

                    for (int rcnt = 0; rcnt < numTmp; rcnt++)
                    {
                        dataGridViewRefillLog.Rows[rcnt].Cells[COL_REFILL_TIME].Value   = m_StudyHist.AnimalInfos[index].InfusionRemarks[rcnt].DateTime;
                        dataGridViewRefillLog.Rows[rcnt].Cells[COL_REFILL_VOL].Value    = m_StudyHist.AnimalInfos[index].InfusionRemarks[rcnt].RefillVolume.ToString();
                        dataGridViewRefillLog.Rows[rcnt].Cells[COL_REFILL_REMARK].Value = String.Format("{0}[g], {1}[ug/ml], {2}", 
                            m_StudyHist.AnimalInfos[index].InfusionRemarks[rcnt].NewWeight,
                            m_StudyHist.AnimalInfos[index].InfusionRemarks[rcnt].NewConcentration,
                            m_StudyHist.AnimalInfos[index].InfusionRemarks[rcnt].Remark);
                        m_TotalRefillVolume += m_StudyHist.AnimalInfos[index].InfusionRemarks[rcnt].RefillVolume;
                    }

                    // Seeds the inputs with the newest entry's volume, weight and concentration.
                    this.numericUpDownRefillVol.Value                           = m_StudyHist.AnimalInfos[index].InfusionRemarks[numTmp - 1].RefillVolume;
                    this.numericUpDownNewWeight.Value                           = m_StudyHist.AnimalInfos[index].InfusionRemarks[numTmp - 1].NewWeight;
                    this.textBoxNewConcentration.Text                           = m_StudyHist.AnimalInfos[index].InfusionRemarks[numTmp - 1].NewConcentration.ToString();
                }
                else
                {
                    // An empty log still shows one blank row, which buttonEnter_Click fills with
                    // the first entry.
                    dataGridViewRefillLog.RowCount                              = 1;
                    dataGridViewRefillLog.Rows[0].Cells[COL_REFILL_TIME].Value  = String.Empty;
                    dataGridViewRefillLog.Rows[0].Cells[COL_REFILL_VOL].Value   = String.Empty;
                    dataGridViewRefillLog.Rows[0].Cells[COL_REFILL_REMARK].Value= String.Empty;

                    // Defaults to the animal's recorded weight, which buttonCalculate_Click
                    // divides by.
                    this.numericUpDownNewWeight.Value = m_StudyHist.AnimalInfos[index].AnimalWeight;

                    // The default refill volume equals the Maximum of 130 set on this control in
                    // InitializeComponent.
                    this.numericUpDownRefillVol.Value                           = 130.0m;
                    if (m_StudyHist.GroupInfos.Count == 0)
                    {
                        this.textBoxNewConcentration.Text                       = String.Empty;
                    }
                    else
                    {
                        // Group concentration in ug/ml, which is what buttonCalculate_Click gives
                        // when the new weight equals the recorded weight; it relies on
                        // m_CurrentGroupNumber set by drawSchedule.
                        this.textBoxNewConcentration.Text                       = Calc.convertConcentrationUnit(m_StudyHist.GroupInfos[m_CurrentGroupNumber].Concentration, m_StudyHist.GroupInfos[m_CurrentGroupNumber].CUnit, ConcentrationUnitType.ug_ml).ToString();
                    }
                }
            }
            //EN: KVO
            //JP: KVO
            else
            {
                numTmp = m_StudyHist.AnimalInfos[index].KVORemarks.Count;

                if (numTmp > 0)
                {
                    dataGridViewRefillLog.RowCount = numTmp;

                    for (int rcnt = 0; rcnt < numTmp; rcnt++)
                    {
                        dataGridViewRefillLog.Rows[rcnt].Cells[COL_REFILL_TIME].Value = m_StudyHist.AnimalInfos[index].KVORemarks[rcnt].DateTime;
                        dataGridViewRefillLog.Rows[rcnt].Cells[COL_REFILL_VOL].Value = m_StudyHist.AnimalInfos[index].KVORemarks[rcnt].RefillVolume.ToString();

                        // KVO remarks drop the separator when there is no remark text.
                        if (!String.IsNullOrEmpty(m_StudyHist.AnimalInfos[index].KVORemarks[rcnt].Remark))
                        {
                            dataGridViewRefillLog.Rows[rcnt].Cells[COL_REFILL_REMARK].Value = String.Format("{0}[g], {1}",
                                m_StudyHist.AnimalInfos[index].KVORemarks[rcnt].NewWeight,
                                m_StudyHist.AnimalInfos[index].KVORemarks[rcnt].Remark);
                        }
                        else
                        {
                            dataGridViewRefillLog.Rows[rcnt].Cells[COL_REFILL_REMARK].Value = String.Format("{0}[g]",
                                m_StudyHist.AnimalInfos[index].KVORemarks[rcnt].NewWeight);
                        }
                        
                        m_TotalRefillVolume += m_StudyHist.AnimalInfos[index].KVORemarks[rcnt].RefillVolume;
                    }

                    this.numericUpDownRefillVol.Value = m_StudyHist.AnimalInfos[index].KVORemarks[numTmp - 1].RefillVolume;
                    this.numericUpDownNewWeight.Value = m_StudyHist.AnimalInfos[index].KVORemarks[numTmp - 1].NewWeight;
                    this.textBoxNewConcentration.Text = String.Empty;
                }
                else
                {
                    dataGridViewRefillLog.RowCount                              = 1;
                    dataGridViewRefillLog.Rows[0].Cells[COL_REFILL_TIME].Value  = String.Empty;
                    dataGridViewRefillLog.Rows[0].Cells[COL_REFILL_VOL].Value   = String.Empty;
                    dataGridViewRefillLog.Rows[0].Cells[COL_REFILL_REMARK].Value = String.Empty;
                    this.numericUpDownRefillVol.Value = 130.0m;
                    this.numericUpDownNewWeight.Value = m_StudyHist.AnimalInfos[index].AnimalWeight;
                    this.textBoxNewConcentration.Text = String.Empty;
                }
            }
            // The total is shown even when the list is empty, as 0.
            textBoxTotalFilledVol.Text = m_TotalRefillVolume.ToString();
        }

        /// <summary>
        /// Rebuilds the chart for AnimalInfos[index] and, while a study runs, the infused and
        /// remaining volumes. It sets the extent m_AxisXMax in the current unit and restores the
        /// saved window and scroll position. It then draws the current-time line, sums the
        /// scheduled volume up to now, draws the planned rate and (in status Non) the measured rate
        /// from pump records, and finally colors the background from the newest pump record.
        /// </summary>
        private void drawGraph(int index)
        {
            /////// initialize
            PumpHistory tmpHist;
            tmpHist              = new PumpHistory();

            // Reset before the extent is known.
            this.m_ChartArea.AxisX.Minimum = 0;

            bool IsPumpStop;
            bool IsPumpStart;
            DataPoint point;
            // Epoch second used as time zero for measured data; a nonzero value also enables the
            // communication warning at the end.
            long InfusionStartEpochTimeDVMod = 0;

            if (m_StdStatus == StudyStatus.KVO)
            {
                // The KVO extent is KVOInfo.Duration in days, converted to hours and scaled by
                // m_TimeLineGain.
                m_AxisXMax = Convert.ToDouble(m_StudyHist.KVOInfo.Duration) * 24 * m_TimeLineGain;
                switch (this.m_TimeUnitType)
                {
                    case TimeUnitType.hr:
                        this.m_ChartArea.AxisX.Maximum  = RANGE_CHART_HOUR;
                        this.m_ChartArea.AxisX.Interval = INTERVAL_CHART_HOUR;
                        this.labelAxisX.Text            = "[hr]";
                        break;
                    case TimeUnitType.day:
                        this.m_ChartArea.AxisX.Maximum  = RANGE_CHART_DAY;
                        this.m_ChartArea.AxisX.Interval = INTERVAL_CHART_DAY;
                        this.labelAxisX.Text = "[day]";
                        break;
                    case TimeUnitType.week:
                        this.m_ChartArea.AxisX.Maximum  = RANGE_CHART_WEEK;
                        this.m_ChartArea.AxisX.Interval = INTERVAL_CHART_WEEK;
                        this.labelAxisX.Text = "[week]";
                        break;
                }

            }
            else if (!String.IsNullOrEmpty(m_StudyHist.AnimalInfos[index].GroupID))
            {
                switch (this.m_TimeUnitType)
                {
                    case TimeUnitType.hr:
                        // The hour view adds one hour of margin past the last segment, so a 10 h
                        // timeline scrolls to 11; the day and week views add none.
                        m_AxisXMax = this.m_AnimalTimeLine.m_TimeLine[this.m_AnimalTimeLine.m_TimeLine.Count - 1].TotalHours + 1;
                        this.m_ChartArea.AxisX.Maximum = RANGE_CHART_HOUR;
                        this.m_ChartArea.AxisX.Interval = INTERVAL_CHART_HOUR;
                        this.labelAxisX.Text = "[hr]";
                        break;
                    case TimeUnitType.day:
                        m_AxisXMax = this.m_AnimalTimeLine.m_TimeLine[this.m_AnimalTimeLine.m_TimeLine.Count - 1].TotalDays;
                        this.m_ChartArea.AxisX.Maximum = RANGE_CHART_DAY;
                        this.m_ChartArea.AxisX.Interval = INTERVAL_CHART_DAY;
                        this.labelAxisX.Text = "[day]";
                        break;
                    case TimeUnitType.week:
                        m_AxisXMax = this.m_AnimalTimeLine.m_TimeLine[this.m_AnimalTimeLine.m_TimeLine.Count - 1].TotalDays / 7;
                        this.m_ChartArea.AxisX.Maximum = RANGE_CHART_WEEK;
                        this.m_ChartArea.AxisX.Interval = INTERVAL_CHART_WEEK;
                        this.labelAxisX.Text = "[week]";
                        break;
                }
            }
            else
            {
                // Animal without a group: zero extent, so the chart later gets a single point at
                // the origin.
                this.m_ChartArea.AxisX.Maximum  = RANGE_CHART_DAY;
                m_AxisXMax = 0.0;
                this.m_ChartArea.AxisX.Interval = INTERVAL_CHART_DAY;
            }

            // The saved window replaces the maxima just set. The scroll bar gets ten steps per
            // unit, so an extent of 11 h gives a Maximum of 110.
            this.m_ChartArea.AxisX.Minimum = m_ChartMinX;
            this.m_ChartArea.AxisX.Maximum = m_ChartMaxX;
            hScrollBarChartMove.Minimum = 0;
            hScrollBarChartMove.Maximum = (int)(m_AxisXMax * 10);
            // Restoring Value can raise ValueChanged, which sets the window again from that value.
            this.hScrollBarChartMove.Value = m_ScrollBarPosigionX;
            
            // The time line is rebuilt on every call, or left empty when now lies outside the
            // extent.
            m_SeriasCurrentTime.Points.Clear();

            /// current time

            //SetTime
            if (m_StdStatus == StudyStatus.StudyStart && m_StudyHist.AnimalInfos[index].IsStudy == true)
            {
                // Elapsed time since the pump start, shifted by the gap between the pump start and
                // the real administration start, and by the activation time when activation is
                // used. Example: a real start 30 minutes after the pump start and 2 h elapsed give
                // 1.5 h.
                TimeSpan currentTimeTmp;
                currentTimeTmp = DateTime.Now - DateTime.Parse(m_StudyHist.AnimalInfos[index].PumpStartTime);

                long sPumpStartTime  = 0;
                long sRealAdmnStTime = 0;

                // Before the pump start nothing is infused.
                if (currentTimeTmp.TotalHours >= 0)
                {
                    // The time line is drawn only while now lies within the chart extent; the
                    // volume is summed either way.
                    if (currentTimeTmp.TotalHours * m_TimeLineGain <= m_AxisXMax)
                    {
                        //BV Time Count After DV
                        TimeSpan currentTimeDV;
                        currentTimeDV  = currentTimeTmp;

                        sPumpStartTime  = UnixEpochTime.covertDateTimeToUxitEpoch((DateTime.Parse(m_StudyHist.AnimalInfos[index].PumpStartTime)));
                        sRealAdmnStTime = m_StudyHist.AnimalInfos[index].RealAdministrationStartEpochTime - sPumpStartTime;

                        if (sRealAdmnStTime > 0)
                        {
                            currentTimeDV = currentTimeDV - TimeSpan.FromSeconds((double)sRealAdmnStTime);
                            if (m_StudyHist.AnimalInfos[index].UseActivation)
                            {
                                currentTimeDV = currentTimeDV - TimeSpan.FromSeconds((double)(UserDef.ActivationDuration));
                            }

                            // If the shifted time is still before zero, the volume is zero, and
                            // the time line and the summation are skipped by jumping to Exit.
                            if (currentTimeDV.TotalHours < 0)
                            {
                                this.m_TotalInfusedVolume = 0;
                                this.m_RemainingVolume = m_TotalRefillVolume - m_TotalInfusedVolume;
                                goto Exit;
                            }
                        }

                        // The x position uses the same gain as the schedule, so the line lands on
                        // the matching segment.
                        point = new DataPoint(currentTimeDV.TotalHours * m_TimeLineGain, 0.0);
                        this.m_SeriasCurrentTime.Points.Add(point);
                        point = new DataPoint(currentTimeDV.TotalHours * m_TimeLineGain, RANGE_CHART_Y);

                        this.m_SeriasCurrentTime.Points.Add(point);
                    }

                    //EN: Calculate the total volume of infusion
                    //JP: 流入量の総量の計算
                    this.m_TotalInfusedVolume = 0;
                    this.m_RemainingVolume    = 0;
                    //EN: Cumulative amount of infusion in the time series sheet
                    //JP: タイムシートの積算注入量
                    for (int i = 0; i < m_AnimalTimeLine.m_TimeLine.Count; i++)
                    {
                        // Same shift as above, recomputed for every segment.
                        TimeSpan currentTime;
                        currentTime  = currentTimeTmp;

                        long sPumpStartTime1, sRealAdmnStTime1;

                        sPumpStartTime1   = UnixEpochTime.covertDateTimeToUxitEpoch((DateTime.Parse(m_StudyHist.AnimalInfos[index].PumpStartTime)));
                        sRealAdmnStTime1  = m_StudyHist.AnimalInfos[index].RealAdministrationStartEpochTime - sPumpStartTime1;

                        if (sRealAdmnStTime1 > 0)
                        {
                            currentTime = currentTime - TimeSpan.FromSeconds((double)sRealAdmnStTime1);
                            if (m_StudyHist.AnimalInfos[index].UseActivation)
                            {
                                currentTime = currentTime - TimeSpan.FromSeconds((double)(UserDef.ActivationDuration));
                            }
                        }

                        // Segments already finished add rate times their full duration; the first
                        // one still running adds rate times its elapsed part and marks its row.
                        // Example: 10 ul/hr for 2 h and then 20 ul/hr, at 3 h, gives 20 + 20 × 1 =
                        // 40 ul.
                        if (m_AnimalTimeLine.m_TimeLine[i] > currentTime)
                        {
                            if (i == 0)
                            {
                                this.m_TotalInfusedVolume = this.m_TotalInfusedVolume
                                + (m_StudyHist.AnimalInfos[index].m_InfusionProtocol.InfusionAmount[m_AnimalTimeLine.m_StepLine[i]] * Convert.ToDecimal(currentTime.TotalHours));
                            }
                            else
                            {
                                this.m_TotalInfusedVolume = this.m_TotalInfusedVolume
                                + (m_StudyHist.AnimalInfos[index].m_InfusionProtocol.InfusionAmount[m_AnimalTimeLine.m_StepLine[i]] * Convert.ToDecimal((currentTime - m_AnimalTimeLine.m_TimeLine[i - 1]).TotalHours));
                            }

                            // The marker row uses the protocol step index, so in a repeat block
                            // the same row is marked on every pass.
                            dataGridViewSchedule.Rows[m_AnimalTimeLine.m_StepLine[i]].Cells[COL_CURRENT_MARKER].Value = this.MsgScheduleCurrentRowMarker;
                            break;
                        }
                        else
                        {
                            // Finished segments convert Duration from its unit: KVO steps 0 and 1
                            // as hours, step 2 as minutes and any other as hours, and all other
                            // steps in the protocol's unit.
                            TimeUnitType tmpTimeUnit;
                            if (m_StudyHist.AnimalInfos[index].UseKVO == true && i < UserDef.KVOShift)
                            {
                                switch (i)
                                {
                                    case 0:
                                        tmpTimeUnit = TimeUnitType.hr;
                                        break;
                                    case 1:
                                        tmpTimeUnit = TimeUnitType.hr;
                                        break;
                                    case 2:
                                        tmpTimeUnit = TimeUnitType.min;
                                        break;
                                    default:
                                        tmpTimeUnit = TimeUnitType.hr;
                                        break;
                                }
                            }
                            else
                            {
                                tmpTimeUnit = m_StudyHist.AnimalInfos[index].m_InfusionProtocol.TUnit;
                            }

                            this.m_TotalInfusedVolume = this.m_TotalInfusedVolume
                                + (m_StudyHist.AnimalInfos[index].m_InfusionProtocol.InfusionAmount[m_AnimalTimeLine.m_StepLine[i]]
                                * Calc.convertTimeUnit(m_StudyHist.AnimalInfos[index].m_InfusionProtocol.Duration[m_AnimalTimeLine.m_StepLine[i]],
                                tmpTimeUnit, TimeUnitType.hr));
                        }
                    }
                    // Rounded to three decimals, half away from zero; remaining is the refill
                    // total minus this value and can go negative.
                    this.m_TotalInfusedVolume = Math.Round(this.m_TotalInfusedVolume, 3,MidpointRounding.AwayFromZero);
                    this.m_RemainingVolume = m_TotalRefillVolume - m_TotalInfusedVolume;
                }
                else
                {
                    // Pump start still in the future: nothing infused yet.
                    this.m_TotalInfusedVolume = 0;
                    this.m_RemainingVolume = m_TotalRefillVolume - m_TotalInfusedVolume;
                }
            }
        // Reached by falling through or by the jump above; all three data series are rebuilt from
        // scratch.
        Exit:

            /// initialization
            m_SeriesResult.Points.Clear();
            m_SeriesResultLack.Points.Clear();
            m_SeriesScledule.Points.Clear();

            /// when this.m_AxisXMax is 0, add single point.(0,0)
            if (this.m_AxisXMax <= 0)
            {
                // Nothing to scale: one point at the origin, then return, leaving the background
                // color as it was.
                point = new DataPoint(0, 0);
                this.m_SeriesScledule.Points.Add(point);
                return;
            }

            /// KVO

            else if (m_StdStatus == StudyStatus.KVO)
            {
                // KVO: the time line is measured from KVOStartTime, shifted like the study case.
                if ((String.IsNullOrEmpty(m_StudyHist.AnimalInfos[index].KVOStartTime) == false)
                    && m_StudyHist.AnimalInfos[index].IsStudy == true)
                {
                    TimeSpan currentTime;
                    currentTime = DateTime.Now - DateTime.Parse(m_StudyHist.AnimalInfos[index].KVOStartTime);
                    
                    if ((currentTime.TotalHours >= 0) && (currentTime.TotalHours * m_TimeLineGain <= m_AxisXMax))
                    {
                        //BV Time Count After DV
                        TimeSpan currentTimeDV;
                        currentTimeDV = currentTime;

                        long sKVOStartTime, sRealKVOStartTime;
                        sKVOStartTime      = UnixEpochTime.covertDateTimeToUxitEpoch((DateTime.Parse(m_StudyHist.AnimalInfos[index].KVOStartTime)));
                        sRealKVOStartTime  = m_StudyHist.AnimalInfos[index].RealKVOStartEpochTime - sKVOStartTime;
                        if (sRealKVOStartTime > 0)
                        {
                            currentTimeDV  = currentTimeDV - TimeSpan.FromSeconds((double)sRealKVOStartTime);
                            if (m_StudyHist.AnimalInfos[index].UseActivation)
                            {
                                currentTimeDV  = currentTimeDV - TimeSpan.FromSeconds((double)(UserDef.ActivationDuration));
                            }
                        }

                        point = new DataPoint(currentTimeDV.TotalHours * m_TimeLineGain, 0.0);
                        this.m_SeriasCurrentTime.Points.Add(point);
                        point = new DataPoint(currentTimeDV.TotalHours * m_TimeLineGain, RANGE_CHART_Y);

                        this.m_SeriasCurrentTime.Points.Add(point);
                    }
                    // Volume is flow rate times the unshifted elapsed hours, rounded to one
                    // decimal, so 2 ul/hr for 12.5 h gives 25.0.
                    m_TotalInfusedVolume = Math.Round((m_StudyHist.KVOInfo.FlowRate * Convert.ToDecimal(currentTime.TotalHours)), 1, MidpointRounding.AwayFromZero);
                    m_RemainingVolume = m_TotalRefillVolume - m_TotalInfusedVolume;
                }

                /// Set FlowRate
                point = new DataPoint(0.0, Convert.ToDouble(m_StudyHist.KVOInfo.FlowRate));
                // The planned KVO rate is one flat line across the whole extent.
                this.m_SeriesScledule.Points.Add(point);
                point = new DataPoint(m_AxisXMax, Convert.ToDouble(m_StudyHist.KVOInfo.FlowRate));
                this.m_SeriesScledule.Points.Add(point);


                /// Administration
                InfusionStartEpochTimeDVMod = 0;

                // Takes the first KVO record with a valid start time and a nonzero Pulse as time
                // zero.
                if (m_StudyHist.AnimalInfos[index].KVOHistory.Count > 0)
                {
                    for (int hcnt = 0; hcnt < m_StudyHist.AnimalInfos[index].KVOHistory.Count; hcnt++)
                    {
                        IsPumpStop  = false;
                        IsPumpStart = false;
                        Calc.calcLog2PumpHistory(ref tmpHist, m_StudyHist.AnimalInfos[index].KVOHistory[hcnt], m_StudyHist.AnimalInfos[index].PumpCalibrationFactor, ref IsPumpStop, ref IsPumpStart);

                        //find the minimum value of StartTime
                        //0 > valid
                        //RTC = 0     > RTC offset uncorrect / internal error
                        //RTC > 0xfffffffe  > RTC error
                        //0xffffffff  > RTC comm error
                        if ((tmpHist.Starttime >= 0) && (tmpHist.Starttime < 0xFFFFFFFEL) && (InfusionStartEpochTimeDVMod == 0)
                            && tmpHist.Pulse != 0)
                        {
                            InfusionStartEpochTimeDVMod = tmpHist.Starttime;
                            break;
                        }
                    }
                }
            }

            /// Infusion
            else
            {

                /// Set ScheduleGraph

                //EN: Value of the initial rate of infusion in the time series sheet
                //JP: タイムシートの初期輸液速度の値
                int index_temp2;
                // Scratch x and y values for the points being added.
                double[] timeScale  = new double[5];
                double[] BvScale    = new double[5];

                //EN: Specify the start time
                //JP: 始まる時刻の指定
                index_temp2   = 0;
                timeScale[0]  = 0.0f;
                // First planned point: the first segment's rate at x 0.
                BvScale[0]    = Convert.ToDouble(m_StudyHist.AnimalInfos[index].m_InfusionProtocol.InfusionAmount[m_AnimalTimeLine.m_StepLine[index_temp2]]);

                point = new DataPoint(timeScale[0], BvScale[0]);
                this.m_SeriesScledule.Points.Add(point);

                //EN: Values in the time series sheet
                //JP: タイムシートの値
                for (int scnt = index_temp2 + 1; scnt < m_AnimalTimeLine.m_TimeLine.Count; scnt++)
                {
                    // Each later segment starts where the previous one ended, so its rate is
                    // placed at the previous end time, and the step-line style holds it until the
                    // next point. Example: segments ending at 2 h and 5 h at 10 and 20 ul/hr give
                    // points (0,10), (2,20) and (5,0).
                    timeScale[1] = (m_AnimalTimeLine.m_TimeLine[scnt - 1].TotalHours - index_temp2) * m_TimeLineGain;
                    BvScale[1] = Convert.ToDouble(m_StudyHist.AnimalInfos[index].m_InfusionProtocol.InfusionAmount[m_AnimalTimeLine.m_StepLine[scnt]]);

                    point = new DataPoint(timeScale[1], BvScale[1]);
                    this.m_SeriesScledule.Points.Add(point);
                }

                //EN: END TIME
                //JP: 終わる時刻
                timeScale[2] = (m_AnimalTimeLine.m_TimeLine[m_AnimalTimeLine.m_TimeLine.Count - 1].TotalHours - index_temp2) * m_TimeLineGain;
                // The plan drops to zero at the timeline's end.
                BvScale[2] = 0.0f;
                point      = new DataPoint(timeScale[2], BvScale[2]);
                this.m_SeriesScledule.Points.Add(point);

                /// Result

                //EN: Value of the initial rate of infusion in the result
                //JP: 結果の初期輸液速度の値
                InfusionStartEpochTimeDVMod = 0;

                // Measured results are drawn only in status Non, and only when the first plotted
                // pump record exists.
                if (m_StudyHist.AnimalInfos[index].InfusionHistory.Count > (m_StudyHist.AnimalInfos[index].UseActivation ? index_temp2 + 3 : index_temp2 + 1) && (m_StdStatus != StudyStatus.KVO) && (m_StdStatus != StudyStatus.StudyStart))
                {
                    //EN: Fixed point inflation Specifies the times of step when activated by once + 1step + 2step
                    //JP: アクティベート時のステップ1度+1ステップ+2ステップ時の固定点インフレーションのts指定
                    int startInfusionTimeIndex = (index_temp2 + 1);

                    // The first plotted record is at index 1, or 3 with activation, and the
                    // records before it are skipped.
                    if (m_StudyHist.AnimalInfos[index].UseActivation == true)
                    {
                        startInfusionTimeIndex += 2;
                    }

                    IsPumpStop           = false;
                    IsPumpStart          = m_StudyHist.AnimalInfos[index].InfusionDVSetting.EnableDVSetting;
                    // The flags are passed by reference with the record and the calibration
                    // factor; IsPumpStart starts from the dead-volume setting.
                    Calc.calcLog2PumpHistory(ref tmpHist, m_StudyHist.AnimalInfos[index].InfusionHistory[startInfusionTimeIndex], m_StudyHist.AnimalInfos[index].PumpCalibrationFactor, ref IsPumpStop, ref IsPumpStart);
                    InfusionStartEpochTimeDVMod = tmpHist.Starttime;

                    if (m_StdStatus != StudyStatus.KVO && m_StdStatus != StudyStatus.StudyStart)
                    {
                        IsPumpStop           = false;
                        IsPumpStart          = m_StudyHist.AnimalInfos[index].InfusionDVSetting.EnableDVSetting;
                        Calc.calcLog2PumpHistory(ref tmpHist, m_StudyHist.AnimalInfos[index].InfusionHistory[startInfusionTimeIndex], m_StudyHist.AnimalInfos[index].PumpCalibrationFactor, ref IsPumpStop, ref IsPumpStart);

                        PumpHistory tmpHist2;
                        tmpHist2 = new PumpHistory();
                        bool IsPumpStop2 = false;
                        bool IsPumpStart2 = m_StudyHist.AnimalInfos[index].InfusionDVSetting.EnableDVSetting;
                        // Also decodes the record before the first plotted one, to test whether
                        // the two are consecutive.
                        Calc.calcLog2PumpHistory(ref tmpHist2, m_StudyHist.AnimalInfos[index].InfusionHistory[startInfusionTimeIndex - 1], m_StudyHist.AnimalInfos[index].PumpCalibrationFactor, ref IsPumpStop2, ref IsPumpStart2);

                        if (IsPumpStart2 == true)
                        {
                            byte IndexDV, IndexBV;
                            // The low seven bits of Idx act as a counter going from 127 back to 0,
                            // so a difference of 1 or -127 means consecutive records and anything
                            // else means a gap.
                            IndexDV = (byte)(tmpHist.Idx & 0x7f);
                            IndexBV = (byte)(tmpHist2.Idx & 0x7f);
                            if ((IndexDV - IndexBV != 1) && (IndexDV - IndexBV != -127))
                            {
                                // Gap, with IsPumpStart2 set: time zero moves past the earlier
                                // record's start by the flush time, dead volume divided by
                                // flushing rate in hours times 3600, so 5 ul at 10 ul/hr adds 1800
                                // s.
                                InfusionStartEpochTimeDVMod = tmpHist2.Starttime + (long)(m_StudyHist.AnimalInfos[index].InfusionDVSetting.TotalDeadVolume / m_StudyHist.AnimalInfos[index].InfusionDVSetting.FlushingFlowRate * 3600);
                            }
                        }
                        else
                        {
                            byte IndexDV, IndexBV;
                            IndexDV = (byte)(tmpHist.Idx & 0x7f);
                            IndexBV = (byte)(tmpHist2.Idx & 0x7f);
                            if ((IndexDV - IndexBV != 1) && (IndexDV - IndexBV != -127))
                            {
                                // Gap otherwise: time zero is the first plotted record's start
                                // minus step 0's Duration taken as hours.
                                InfusionStartEpochTimeDVMod = tmpHist.Starttime - (long)(m_StudyHist.AnimalInfos[index].m_InfusionProtocol.Duration[0] * 3600);
                            }
                        }
                        // x of the first measured point, in hours since time zero times the gain;
                        // the area rises from 0 to the record's rate at the same x.
                        timeScale[0] = (double)(tmpHist.Starttime - InfusionStartEpochTimeDVMod) / 3600 * m_TimeLineGain;
                        BvScale[0] = 0;

                        point = new DataPoint(timeScale[0], BvScale[0]);
                        this.m_SeriesResult.Points.Add(point);
                        // The gap series gets a zero point for every result point, so both keep
                        // the same count, which the index copy below relies on.
                        this.m_SeriesResultLack.Points.Add(new DataPoint(0, 0));
                        //EN: Value in the time series sheet
                        //JP: タイムシートの値
                        timeScale[1] = timeScale[0];
                        // Rate from Pulse: Pulse ÷ 1000 × 3600 × (UserDef.PumpFlowPerCycle ÷
                        // UserDef.PumpPulsePerCycle), the same formula used for every record.
                        BvScale[1] = (double)((decimal)tmpHist.Pulse / (decimal)1000 * (decimal)3600 * (UserDef.PumpFlowPerCycle / UserDef.PumpPulsePerCycle));

                        point = new DataPoint(timeScale[1], BvScale[1]);
                        this.m_SeriesResult.Points.Add(point);
                        this.m_SeriesResultLack.Points.Add(new DataPoint(0, 0));
                        // Each pass decodes the previous and the current record and adds two
                        // points at the current record's start, first the previous rate and then
                        // the new one, forming a vertical step.
                        for (int scnt = startInfusionTimeIndex + 1; scnt < m_StudyHist.AnimalInfos[index].InfusionHistory.Count; scnt++)
                        {
                            IsPumpStop  = false;
                            IsPumpStart = m_StudyHist.AnimalInfos[index].InfusionDVSetting.EnableDVSetting;
                            Calc.calcLog2PumpHistory(ref tmpHist, m_StudyHist.AnimalInfos[index].InfusionHistory[scnt - 1], m_StudyHist.AnimalInfos[index].PumpCalibrationFactor, ref IsPumpStop, ref IsPumpStart);
                            long StartTime_tmp = tmpHist.Starttime;
                            double Pulse_tmp = (double)((decimal)tmpHist.Pulse / (decimal)1000 * (decimal)3600 * (UserDef.PumpFlowPerCycle / UserDef.PumpPulsePerCycle));
                            byte PumpIdx_tmp = (byte)(tmpHist.Idx & 0x7f);

                            IsPumpStop = false;
                            IsPumpStart = m_StudyHist.AnimalInfos[index].InfusionDVSetting.EnableDVSetting;
                            Calc.calcLog2PumpHistory(ref tmpHist, m_StudyHist.AnimalInfos[index].InfusionHistory[scnt], m_StudyHist.AnimalInfos[index].PumpCalibrationFactor, ref IsPumpStop, ref IsPumpStart);
                            long StartTime = tmpHist.Starttime;
                            double Pulse = (double)((decimal)tmpHist.Pulse / (decimal)1000 * (decimal)3600 * (UserDef.PumpFlowPerCycle / UserDef.PumpPulsePerCycle));
                            byte PumpIdx = (byte)(tmpHist.Idx & 0x7f);

                            timeScale[2] = (double)(StartTime - InfusionStartEpochTimeDVMod) / 3600 * m_TimeLineGain;
                            BvScale[2] = Pulse_tmp;

                            point = new DataPoint(timeScale[2], BvScale[2]);
                            this.m_SeriesResult.Points.Add(point);
                            this.m_SeriesResultLack.Points.Add(new DataPoint(timeScale[2], 0));

                            //EN: Value in the time series sheet
                            //JP: タイムシートの値
                            timeScale[3] = timeScale[2];
                            BvScale[3] = Pulse;
                            point = new DataPoint(timeScale[3], BvScale[3]);
                            this.m_SeriesResult.Points.Add(point);
                            this.m_SeriesResultLack.Points.Add(new DataPoint(timeScale[3], 0));
                            // On a gap, the yellow series takes the previous record's point and
                            // the step's first point, so the overlay covers the interval without
                            // records at the previous rate.
                            if ((PumpIdx - PumpIdx_tmp) != 1 && (PumpIdx - PumpIdx_tmp) != -127)
                            {
                                //lack
                                m_SeriesResultLack.Points[m_SeriesResultLack.Points.Count - 3] = m_SeriesResult.Points[m_SeriesResult.Points.Count - 3];
                                m_SeriesResultLack.Points[m_SeriesResultLack.Points.Count - 2] = m_SeriesResult.Points[m_SeriesResult.Points.Count - 2];
                            }
                        }
                    }
                }

            }

            /// Scale

            if ((m_StdStatus == StudyStatus.KVO) && (m_StudyHist.AnimalInfos[index].IsStudy == true))
            {
                // Background: battery-low color when the newest record's Idx reaches
                // BATTERY_LOW_THRESHOLD; otherwise the warning color when that record's TimeStamp
                // is older than UserDef.PumpCommAlartTimeMin minutes and a time zero was found in
                // this call; otherwise the normal color.
                if (m_StudyHist.AnimalInfos[index].KVOHistory.Count > 0)
                {
                    IsPumpStop  = false;
                    IsPumpStart = false;
                    Calc.calcLog2PumpHistory(ref tmpHist, m_StudyHist.AnimalInfos[index].KVOHistory[m_StudyHist.AnimalInfos[index].KVOHistory.Count - 1], m_StudyHist.AnimalInfos[index].PumpCalibrationFactor, ref IsPumpStop, ref IsPumpStart);
                    // Idx is compared here as a whole, unlike the masked counter above.
                    if (tmpHist.Idx >= BATTERY_LOW_THRESHOLD)
                    {
                        m_ChartArea.BackColor               = m_ChartBackColorVolError;
                        return;
                    }
                    else if ((DateTime.Now - DateTime.Parse(tmpHist.TimeStamp) > TimeSpan.FromMinutes(UserDef.PumpCommAlartTimeMin))
                        && (InfusionStartEpochTimeDVMod > 0))
                    {
                        m_ChartArea.BackColor           = m_ChartBackColorWarning;
                    }
                    else
                    {
                        m_ChartArea.BackColor           = m_ChartBackColorDefault;
                    }
                }
                else
                {
                    m_ChartArea.BackColor           = m_ChartBackColorDefault;
                }
            }
            else if ((m_StdStatus == StudyStatus.StudyStart) && (m_StudyHist.AnimalInfos[index].IsStudy == true))
            {
                // The same three-way choice for study records.
                if (m_StudyHist.AnimalInfos[index].InfusionHistory.Count > 0)
                {
                    IsPumpStop  = false;
                    IsPumpStart = m_StudyHist.AnimalInfos[index].InfusionDVSetting.EnableDVSetting;
                    Calc.calcLog2PumpHistory(ref tmpHist, m_StudyHist.AnimalInfos[index].InfusionHistory[m_StudyHist.AnimalInfos[index].InfusionHistory.Count - 1], m_StudyHist.AnimalInfos[index].PumpCalibrationFactor, ref IsPumpStop, ref IsPumpStart);
                    if (tmpHist.Idx >= BATTERY_LOW_THRESHOLD)
                    {
                        m_ChartArea.BackColor               = m_ChartBackColorVolError;
                        return;
                    }
                    else if ((DateTime.Now - DateTime.Parse(tmpHist.TimeStamp) > TimeSpan.FromMinutes(UserDef.PumpCommAlartTimeMin))
                        && (InfusionStartEpochTimeDVMod > 0))
                    {
                        m_ChartArea.BackColor           = m_ChartBackColorWarning;
                    }
                    else
                    {
                        m_ChartArea.BackColor           = m_ChartBackColorDefault;
                    }
                }
                else if (!String.IsNullOrEmpty(m_StudyHist.AnimalInfos[index].PumpStartTime))
                {
                    // No records yet: the warning color once more than
                    // UserDef.PumpCommAlartTimeMin minutes have passed since the pump start.
                    if (DateTime.Now - DateTime.Parse(m_StudyHist.AnimalInfos[index].PumpStartTime) > TimeSpan.FromMinutes(UserDef.PumpCommAlartTimeMin))
                    {
                        m_ChartArea.BackColor       = m_ChartBackColorWarning;
                    }
                    else
                    {
                        m_ChartArea.BackColor       = m_ChartBackColorDefault;
                    }
                }
                else
                {
                    m_ChartArea.BackColor           = m_ChartBackColorDefault;
                }
            }
            else
            {
                // Status Non, or the animal is not in the study: the normal color.
                m_ChartArea.BackColor               = m_ChartBackColorDefault;
            }
        }

        /// <summary>
        /// Shows the infused and remaining volume, paints the volume box red when the remaining
        /// volume falls below the alarm setting, and predicts when a refill is due. During a study
        /// or KVO it shows m_TotalInfusedVolume and m_RemainingVolume from drawGraph; in status Non
        /// it computes the full-schedule volume itself.
        /// </summary>
        private void drawRefillAlert(int index)
        {
            if (m_StdStatus == StudyStatus.KVO || m_StdStatus == StudyStatus.StudyStart)
            {
                if (m_StudyHist.AnimalInfos[index].IsStudy == true)
                {
                    // The prediction is made only once the pump start has passed.
                    if ((DateTime.Now - DateTime.Parse(m_StudyHist.AnimalInfos[index].PumpStartTime)).TotalHours >= 0)
                    {
                        decimal infusionVolumeTmp        = 0;
                        decimal infusionVolPerSchedule   = 0;
                        decimal infusionVolRemaining     = 0;

                        int     Step                     = 0;
                        decimal RemainingVol             = 0;
                        decimal RemainingTime            = 0;
                        DateTime timeTemp;
                        TimeSpan Stm_Time;

                        // Walks the schedule, summing each segment's volume until the sum reaches
                        // the refill total minus the alarm. Step is then the segment in which that
                        // threshold is crossed, and infusionVolRemaining is the volume delivered
                        // before that segment.
                        for (int scnt = 0; scnt < m_AnimalTimeLine.m_TimeLine.Count; scnt++)
                        {
                            if (infusionVolumeTmp >= m_TotalRefillVolume - numericUpDownAlarmSetting.Value)
                            {
                                if (scnt == 0)
                                {
                                    Step = 0;
                                    infusionVolRemaining = 0;
                                }
                                else
                                {
                                    Step = scnt - 1;
                                    infusionVolRemaining = infusionVolumeTmp - infusionVolPerSchedule;
                                }

                                break;
                            }
                            else
                            {
                                if (scnt == 0)
                                {
                                    infusionVolPerSchedule = getSegmentRate(index, m_AnimalTimeLine.m_StepLine[scnt])
                                        * Convert.ToDecimal(m_AnimalTimeLine.m_TimeLine[scnt].TotalHours);
                                }
                                else
                                {
                                    infusionVolPerSchedule = getSegmentRate(index, m_AnimalTimeLine.m_StepLine[scnt])
                                        * Convert.ToDecimal((m_AnimalTimeLine.m_TimeLine[scnt] - m_AnimalTimeLine.m_TimeLine[scnt - 1]).TotalHours);
                                }
                                infusionVolumeTmp += infusionVolPerSchedule;
                            }
                        }

                        // Refill time = pump start + start of segment Step + (refill total −
                        // volume before Step) ÷ that segment's rate. Example: 130 ul, alarm 10,
                        // segments of 20, 60, 150 and 100 ul at 10, 20, 30 and 10 ul/hr: the sum
                        // first reaches 120 at 230, so Step is 2, 80 ul came before, the segment
                        // starts at 5 h, and the result is 5 h + 50 ÷ 30 h ≈ 6.67 h.
                        if (Step == 0)
                        {
                            Stm_Time = new TimeSpan(0, 0, 0);
                        }
                        else
                        {
                            Stm_Time = m_AnimalTimeLine.m_TimeLine[Step - 1];
                        }

                        // If the threshold is never reached, Step stays 0 and the estimate is the
                        // refill total divided by the first rate, counted from the pump start.
                        RemainingVol = m_TotalRefillVolume - infusionVolRemaining;
                        // A zero rate gives no estimate and blanks the box.
                        if (getSegmentRate(index, m_AnimalTimeLine.m_StepLine[Step]) != 0)
                        {
                            RemainingTime = RemainingVol / getSegmentRate(index, m_AnimalTimeLine.m_StepLine[Step]);
                            timeTemp = DateTime.Parse(m_StudyHist.AnimalInfos[index].PumpStartTime) + Stm_Time + TimeSpan.FromHours((double)RemainingTime);
                            this.textBoxExchangeTime.Text = timeTemp.ToString(UserDef.DateTimeFormat);
                        }
                        else
                        {
                            this.textBoxExchangeTime.Text = string.Empty;
                        }
                    }
                    else
                    {
                        this.textBoxExchangeTime.Text = string.Empty;
                    }
                    this.textBoxTotalInfusedVol.Text = m_TotalInfusedVolume.ToString();
                    this.textBoxRemainingVol.Text = m_RemainingVolume.ToString();

                    // Red when the remaining volume is below the alarm value, for example 8 ul
                    // left with an alarm of 10; equal values stay normal.
                    if (m_RemainingVolume < this.numericUpDownAlarmSetting.Value)
                    {
                        groupBoxCalculatedVolume.BackColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        groupBoxCalculatedVolume.BackColor = m_groupBoxDefaultColor;
                    }
                }
                else
                {
                    // Animal not in the study: no volumes and the normal color.
                    this.textBoxTotalInfusedVol.Text = string.Empty;
                    this.textBoxRemainingVol.Text = string.Empty;
                    groupBoxCalculatedVolume.BackColor = m_groupBoxDefaultColor;
                }
            }
            else if (m_StdStatus == StudyStatus.Non)
            {
                //EN: Calculate the total volume of infusion
                //JP: 流入量の総量計算
                m_TotalInfusedVolume = 0;
                m_RemainingVolume = 0;
                // Status Non: the total over every segment in full, rounded to three decimals,
                // independent of the clock.
                for (int i = 0; i < m_AnimalTimeLine.m_TimeLine.Count; i++)
                {
                    //EN: Cumulative amount of infusion in the time series sheet
                    //JP: タイムシートの積算注入量
                    TimeUnitType tmpTimeUnit;
                    if (m_StudyHist.AnimalInfos[index].UseKVO == true && i < UserDef.KVOShift)
                    {
                        switch (i)
                        {
                            case 0:
                                tmpTimeUnit = TimeUnitType.hr;
                                break;
                            case 1:
                                tmpTimeUnit = TimeUnitType.hr;
                                break;
                            case 2:
                                tmpTimeUnit = TimeUnitType.min;
                                break;
                            default:
                                tmpTimeUnit = TimeUnitType.hr;
                                break;
                        }
                    }
                    else
                    {
                        tmpTimeUnit = m_StudyHist.AnimalInfos[index].m_InfusionProtocol.TUnit;
                    }

                    this.m_TotalInfusedVolume = this.m_TotalInfusedVolume
                        + (m_StudyHist.AnimalInfos[index].m_InfusionProtocol.InfusionAmount[m_AnimalTimeLine.m_StepLine[i]]
                        * Calc.convertTimeUnit(m_StudyHist.AnimalInfos[index].m_InfusionProtocol.Duration[m_AnimalTimeLine.m_StepLine[i]],
                        tmpTimeUnit, TimeUnitType.hr));
                }
                this.m_TotalInfusedVolume = Math.Round(this.m_TotalInfusedVolume, 3, MidpointRounding.AwayFromZero);
                this.m_RemainingVolume = m_TotalRefillVolume - m_TotalInfusedVolume;

                this.textBoxTotalInfusedVol.Text = m_TotalInfusedVolume.ToString();
                this.textBoxRemainingVol.Text = m_RemainingVolume.ToString();
                groupBoxCalculatedVolume.BackColor = m_groupBoxDefaultColor;
            }
            else
            {
                // Any other status shows no volumes.
                this.textBoxTotalInfusedVol.Text = string.Empty;
                this.textBoxRemainingVol.Text = string.Empty;
                groupBoxCalculatedVolume.BackColor = m_groupBoxDefaultColor;
            }
        }
        /// <summary>
        /// Rate in ul/hr of a timeline segment: the KVO flow rate for TIMELINE_DV_STEP, otherwise
        /// the protocol amount of that step.
        /// </summary>
        private decimal getSegmentRate(int index, int step)
        {
            if (step == TIMELINE_DV_STEP)
            {
                return m_StudyHist.KVOInfo.FlowRate;
            }
            return m_StudyHist.AnimalInfos[index].m_InfusionProtocol.InfusionAmount[step];
        }

        /// <summary>
        /// Fills the current-step and latest-log boxes. The step is found from the elapsed time,
        /// shifted as in drawGraph; the log line comes from the newest pump record that is not a
        /// stop record.
        /// </summary>
        private void drawLatestInfo(int idx)
        {
            this.textBoxCurrentStep.Text = string.Empty;
            this.textBoxLatestLog.Text = string.Empty;

            if (m_StdStatus == StudyStatus.StudyStart)
            {
                TimeSpan currentTime1 = DateTime.Now - DateTime.Parse(m_StudyHist.AnimalInfos[idx].PumpStartTime);
                String step_tmp = string.Empty;

                TimeSpan currentTimeDV = currentTime1;
                long sPumpStartTime  = 0;
                long sRealAdmnStTime = 0;

                sPumpStartTime  = UnixEpochTime.covertDateTimeToUxitEpoch((DateTime.Parse(m_StudyHist.AnimalInfos[idx].PumpStartTime)));
                sRealAdmnStTime = m_StudyHist.AnimalInfos[idx].RealAdministrationStartEpochTime - sPumpStartTime;
                // Same shift by the real administration start and the activation time as in
                // drawGraph.
                if (sRealAdmnStTime > 0)
                {
                    currentTimeDV = currentTimeDV - TimeSpan.FromSeconds((double)sRealAdmnStTime);
                    if (m_StudyHist.AnimalInfos[idx].UseActivation)
                    {
                        currentTimeDV = currentTimeDV - TimeSpan.FromSeconds((double)(UserDef.ActivationDuration));
                    }
                }

                // Only after the real administration start is known and reached; the first segment
                // ending after now gives the running step.
                if (currentTimeDV.TotalHours >= 0 && m_StudyHist.AnimalInfos[idx].RealAdministrationStartEpochTime > 0)
                {
                    for (int i = 0; i < m_AnimalTimeLine.m_TimeLine.Count; i++)
                    {
                        if (m_AnimalTimeLine.m_TimeLine[i] > currentTimeDV)
                        {
                            int step;
                            step = m_AnimalTimeLine.m_StepLine[i];

                            if (m_StudyHist.AnimalInfos[idx].UseKVO == true)
                            {
                                switch (step)
                                {
                                    case 0:
                                        step_tmp = UserDef.StepTitleList[0];
                                        break;

                                    case 1:
                                        step_tmp = UserDef.StepTitleList[1];
                                        break;

                                    case 2:
                                        step_tmp = UserDef.StepTitleList[2];
                                        break;

                                    default:
                                        // Shows pass counts, as in "Step2 (2 / 3)" on the second
                                        // of three passes; with UseKVO the step numbers are
                                        // lowered by UserDef.KVOShift.
                                        step_tmp = string.Format("Step{0} ({1} / {2})",
                                                    (step + 1 - UserDef.KVOShift).ToString("D"),
                                                    m_AnimalTimeLine.m_RepeatCount[i].ToString(),
                                                    m_AnimalTimeLine.m_RepeatTotalCount[i].ToString());
                                        break;
                                }
                            }
                            else
                            {
                                step_tmp = string.Format("Step{0} ({1} / {2})",
                                (step + 1).ToString("D"),
                                m_AnimalTimeLine.m_RepeatCount[i].ToString(),
                                m_AnimalTimeLine.m_RepeatTotalCount[i].ToString());
                            }



                            break;
                        }
                    }
                }
                else
                {
                    this.textBoxCurrentStep.Text = "Stand-by";
                }
                this.labelCurrentStep.Enabled = true;
                // Receives step_tmp, which stays empty when no segment ends after now.
                this.textBoxCurrentStep.Text = step_tmp;
            }
            else
            {
                // Outside a study the current-step label is disabled.
                this.labelCurrentStep.Enabled = false;
                textBoxCurrentStep.Text = string.Empty;
            }

            //EN: latest log
            //JP: 最後のログを表示する。
            if ((m_StdStatus == StudyStatus.KVO) || (m_StdStatus == StudyStatus.StudyStart))
            {
                PumpHistory tmpHist;
                tmpHist = new PumpHistory();

                int hNum;
                if (m_StdStatus == StudyStatus.KVO)
                {
                    hNum = m_StudyHist.AnimalInfos[idx].KVOHistory.Count;
                }
                else
                {
                    hNum = m_StudyHist.AnimalInfos[idx].InfusionHistory.Count;
                }

                if (hNum > 0)
                {
                    bool IsPumpStop;
                    bool IsPumpStart;

                    IsPumpStop  = false;
                    IsPumpStart = false;
                    // Steps back from the newest record while calcLog2PumpHistory reports a stop,
                    // so the box shows the newest record that is not a stop.
                    do
                    {
                        if (m_StdStatus == StudyStatus.KVO)
                            Calc.calcLog2PumpHistory(ref tmpHist, m_StudyHist.AnimalInfos[idx].KVOHistory[hNum - 1], m_StudyHist.AnimalInfos[idx].PumpCalibrationFactor, ref IsPumpStop, ref IsPumpStart);
                        else
                            Calc.calcLog2PumpHistory(ref tmpHist, m_StudyHist.AnimalInfos[idx].InfusionHistory[hNum - 1], m_StudyHist.AnimalInfos[idx].PumpCalibrationFactor, ref IsPumpStop, ref IsPumpStart);
                        if (IsPumpStop)
                        {
                            hNum -= 1;
                        }
                    } while (IsPumpStop);

                    // Record timestamp and log message, separated by " : ".
                    this.textBoxLatestLog.Text = tmpHist.TimeStamp.ToString() + " : "
                        + tmpHist.LogMessage.ToString();
                }
            }
            else
            {
                // Status Non: there is no live log to show.
                this.labelLatestLog.Enabled   = false;
                this.textBoxLatestLog.Text    = string.Empty;
            }
        }


        /// <summary>
        /// Chooses one font family from the language title and applies it at 9 pt to the form and
        /// its controls, with group boxes, axis labels and the refill-log title in bold. The
        /// Japanese title selects a Japanese font; any other value, including null, gives Arial.
        /// </summary>
        public void setDisplayFont(string langTitle)
        {
            string   fontName  = "Arial";
            switch (langTitle)
            {
            case "Default":
            case "English":
                fontName  = "Arial";
                break;

            case "日本語":
                fontName  = "ＭＳ Ｐゴシック";
                break;

            default:
                fontName  = "Arial";
                break;
            }

            // A new Font object is created for each control, replacing the fonts set in
            // InitializeComponent.
            this.groupBoxStudyInfo.Font = new System.Drawing.Font(fontName, 9F, FontStyle.Bold);
            this.textBoxStudyID.Font = new System.Drawing.Font(fontName, 9F);
            this.labelStudyID.Font = new System.Drawing.Font(fontName, 9F);
            this.textBoxStudyName.Font = new System.Drawing.Font(fontName, 9F);
            this.labelStudyName.Font = new System.Drawing.Font(fontName, 9F);

            this.groupBoxGroup.Font = new System.Drawing.Font(fontName, 9F, FontStyle.Bold);
            this.labelWeightRangeUnit.Font = new System.Drawing.Font(fontName, 9F);
            this.textBoxDoseUnit.Font = new System.Drawing.Font(fontName, 9F);
            this.textBoxWeightRangeUpper.Font = new System.Drawing.Font(fontName, 9F);
            this.labelWeightRangeFromTo.Font = new System.Drawing.Font(fontName, 9F);
            this.textBoxWeightRangeLower.Font = new System.Drawing.Font(fontName, 9F);
            this.labelWeigtRange.Font = new System.Drawing.Font(fontName, 9F);
            this.textBoxDoseRangeUpper.Font = new System.Drawing.Font(fontName, 9F);
            this.labelDoseRangeFromTo.Font = new System.Drawing.Font(fontName, 9F);
            this.textBoxDoseRangeLower.Font = new System.Drawing.Font(fontName, 9F);
            this.labelDoseRange.Font = new System.Drawing.Font(fontName, 9F);
            this.textBoxConcentrationUnit.Font = new System.Drawing.Font(fontName, 9F);
            this.textBoxConcentration.Font = new System.Drawing.Font(fontName, 9F);
            this.labelConcentration.Font = new System.Drawing.Font(fontName, 9F);
            this.textBoxCompoundID.Font = new System.Drawing.Font(fontName, 9F);
            this.labelCompoundID.Font = new System.Drawing.Font(fontName, 9F);
            this.comboBoxGroupID.Font = new System.Drawing.Font(fontName, 9F);
            this.labelGroupID.Font = new System.Drawing.Font(fontName, 9F);

            this.groupBoxAnimal.Font = new System.Drawing.Font(fontName, 9F, FontStyle.Bold);
            this.labelAnimalWeight.Font = new System.Drawing.Font(fontName, 9F);
            this.labelAnimalWeightUnit.Font = new System.Drawing.Font(fontName, 9F);
            this.textBoxAnimalWeight.Font = new System.Drawing.Font(fontName, 9F);
            this.textBoxEndTime.Font = new System.Drawing.Font(fontName, 9F);
            this.labelEndTime.Font = new System.Drawing.Font(fontName, 9F);
            this.textBoxStartTime.Font = new System.Drawing.Font(fontName, 9F);
            this.labelStartTime.Font = new System.Drawing.Font(fontName, 9F);
            this.comboBoxAnimalID.Font = new System.Drawing.Font(fontName, 9F);
            this.labelAnimalID.Font = new System.Drawing.Font(fontName, 9F);

            this.numericUpDownNewWeight.Font = new System.Drawing.Font(fontName, 9F);
            this.numericUpDownRefillVol.Font = new System.Drawing.Font(fontName, 9F);
            this.labelRecalculate.Font = new System.Drawing.Font(fontName, 9F);
            this.dateTimePickerRefillTime.Font = new System.Drawing.Font(fontName, 9F);
            this.buttonDelete.Font = new System.Drawing.Font(fontName, 9F);
            this.buttonEnter.Font = new System.Drawing.Font(fontName, 9F);
            this.textBoxRefillLogRemark.Font = new System.Drawing.Font(fontName, 9F);
            this.labelRefillLogRemark.Font = new System.Drawing.Font(fontName, 9F);
            this.buttonCaluculate.Font = new System.Drawing.Font(fontName, 9F);
            this.textBoxNewConcentration.Font = new System.Drawing.Font(fontName, 9F);
            this.labelNewConcentration.Font = new System.Drawing.Font(fontName, 9F);
            this.labelNewWeight.Font = new System.Drawing.Font(fontName, 9F);
            this.labelRefillVolume.Font = new System.Drawing.Font(fontName, 9F);
            this.labelRefillTime.Font = new System.Drawing.Font(fontName, 9F);
            this.labelRefillLog.Font = new System.Drawing.Font(fontName, 9F, FontStyle.Bold);

            this.panelAdministration.Font = new System.Drawing.Font(fontName, 9F);
            this.buttonChangeTimeUnit.Font = new System.Drawing.Font(fontName, 9F);
            this.labelAxisX.Font = new System.Drawing.Font(fontName, 9F, FontStyle.Bold);
            this.labelAxisY.Font = new System.Drawing.Font(fontName, 9F, FontStyle.Bold);

            this.groupBoxCalculatedVolume.Font = new System.Drawing.Font(fontName, 9F, FontStyle.Bold);
            this.numericUpDownAlarmSetting.Font = new System.Drawing.Font(fontName, 9F);
            this.labelAlarmSetting.Font = new System.Drawing.Font(fontName, 9F);
            this.textBoxRemainingVol.Font = new System.Drawing.Font(fontName, 9F);
            this.labelCalculatedRemainingVol.Font = new System.Drawing.Font(fontName, 9F);
            this.labelEqual.Font = new System.Drawing.Font(fontName, 9F);
            this.labelTotalFilledVol.Font = new System.Drawing.Font(fontName, 9F);
            this.labelMinus.Font = new System.Drawing.Font(fontName, 9F);
            this.textBoxTotalInfusedVol.Font = new System.Drawing.Font(fontName, 9F);
            this.textBoxTotalFilledVol.Font = new System.Drawing.Font(fontName, 9F);
            this.labelTotalInfusedVol.Font = new System.Drawing.Font(fontName, 9F);

            this.labelCurrentStep.Font = new System.Drawing.Font(fontName, 9F);
            this.textBoxCurrentStep.Font = new System.Drawing.Font(fontName, 9F);
            this.labelLatestLog.Font = new System.Drawing.Font(fontName, 9F);
            this.textBoxLatestLog.Font = new System.Drawing.Font(fontName, 9F);
            this.textBoxExchangeTime.Font = new System.Drawing.Font(fontName, 9F);
            this.labelExchangeTime.Font = new System.Drawing.Font(fontName, 9F);

            // The form's own font is set last.
            this.Font = new System.Drawing.Font(fontName, 9F);
        }

        /// <summary>
        /// Close ends the dialog; the caller disposes the window and its controls.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion Methods

        #region Windows Form Designer generated code

        /// <summary>
        /// Releases the components container, which holds the timer, then the form's own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Required method for Designer support - do not modify
        //the contents of this method with the code editor.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBoxStudyInfo = new System.Windows.Forms.GroupBox();
            this.textBoxStudyID = new System.Windows.Forms.TextBox();
            this.labelStudyID = new System.Windows.Forms.Label();
            this.textBoxStudyName = new System.Windows.Forms.TextBox();
            this.labelStudyName = new System.Windows.Forms.Label();
            this.groupBoxGroup = new System.Windows.Forms.GroupBox();
            this.labelWeightRangeUnit = new System.Windows.Forms.Label();
            this.textBoxDoseUnit = new System.Windows.Forms.TextBox();
            this.textBoxWeightRangeUpper = new System.Windows.Forms.TextBox();
            this.labelWeightRangeFromTo = new System.Windows.Forms.Label();
            this.textBoxWeightRangeLower = new System.Windows.Forms.TextBox();
            this.labelWeigtRange = new System.Windows.Forms.Label();
            this.textBoxDoseRangeUpper = new System.Windows.Forms.TextBox();
            this.labelDoseRangeFromTo = new System.Windows.Forms.Label();
            this.textBoxDoseRangeLower = new System.Windows.Forms.TextBox();
            this.labelDoseRange = new System.Windows.Forms.Label();
            this.textBoxConcentrationUnit = new System.Windows.Forms.TextBox();
            this.textBoxConcentration = new System.Windows.Forms.TextBox();
            this.labelConcentration = new System.Windows.Forms.Label();
            this.textBoxCompoundID = new System.Windows.Forms.TextBox();
            this.labelCompoundID = new System.Windows.Forms.Label();
            this.comboBoxGroupID = new System.Windows.Forms.ComboBox();
            this.labelGroupID = new System.Windows.Forms.Label();
            this.groupBoxAnimal = new System.Windows.Forms.GroupBox();
            this.labelAnimalWeight = new System.Windows.Forms.Label();
            this.textBoxAnimalWeight = new System.Windows.Forms.TextBox();
            this.textBoxEndTime = new System.Windows.Forms.TextBox();
            this.labelEndTime = new System.Windows.Forms.Label();
            this.textBoxStartTime = new System.Windows.Forms.TextBox();
            this.labelStartTime = new System.Windows.Forms.Label();
            this.comboBoxAnimalID = new System.Windows.Forms.ComboBox();
            this.labelAnimalID = new System.Windows.Forms.Label();
            this.chartInfusionResult = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.panelRefill = new System.Windows.Forms.Panel();
            this.numericUpDownNewWeight = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownRefillVol = new System.Windows.Forms.NumericUpDown();
            this.dataGridViewRefillLog = new System.Windows.Forms.DataGridView();
            this.RefillTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Volume = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labelRecalculate = new System.Windows.Forms.Label();
            this.dateTimePickerRefillTime = new System.Windows.Forms.DateTimePicker();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonEnter = new System.Windows.Forms.Button();
            this.textBoxRefillLogRemark = new System.Windows.Forms.TextBox();
            this.labelRefillLogRemark = new System.Windows.Forms.Label();
            this.buttonCaluculate = new System.Windows.Forms.Button();
            this.textBoxNewConcentration = new System.Windows.Forms.TextBox();
            this.labelNewConcentration = new System.Windows.Forms.Label();
            this.labelNewWeight = new System.Windows.Forms.Label();
            this.labelRefillVolume = new System.Windows.Forms.Label();
            this.labelRefillTime = new System.Windows.Forms.Label();
            this.labelRefillLog = new System.Windows.Forms.Label();
            this.panelAdministration = new System.Windows.Forms.Panel();
            this.buttonMinus = new System.Windows.Forms.Button();
            this.buttonPlus = new System.Windows.Forms.Button();
            this.buttonChangeTimeUnit = new System.Windows.Forms.Button();
            this.hScrollBarChartMove = new System.Windows.Forms.HScrollBar();
            this.labelAxisX = new System.Windows.Forms.Label();
            this.labelAxisY = new System.Windows.Forms.Label();
            this.groupBoxCalculatedVolume = new System.Windows.Forms.GroupBox();
            this.numericUpDownAlarmSetting = new System.Windows.Forms.NumericUpDown();
            this.labelAlarmSetting = new System.Windows.Forms.Label();
            this.textBoxRemainingVol = new System.Windows.Forms.TextBox();
            this.labelCalculatedRemainingVol = new System.Windows.Forms.Label();
            this.labelEqual = new System.Windows.Forms.Label();
            this.labelTotalFilledVol = new System.Windows.Forms.Label();
            this.labelMinus = new System.Windows.Forms.Label();
            this.textBoxTotalInfusedVol = new System.Windows.Forms.TextBox();
            this.textBoxTotalFilledVol = new System.Windows.Forms.TextBox();
            this.labelTotalInfusedVol = new System.Windows.Forms.Label();
            this.dataGridViewSchedule = new System.Windows.Forms.DataGridView();
            this.Current = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Step = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InfusionAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dose = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Duration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DurationUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProgramID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RepeatTimes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StartTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EndTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonChangeScreen = new System.Windows.Forms.Button();
            this.timerUpdateStatus = new System.Windows.Forms.Timer(this.components);
            this.textBoxLatestLog = new System.Windows.Forms.TextBox();
            this.textBoxCurrentStep = new System.Windows.Forms.TextBox();
            this.labelLatestLog = new System.Windows.Forms.Label();
            this.labelCurrentStep = new System.Windows.Forms.Label();
            this.labelExchangeTime = new System.Windows.Forms.Label();
            this.textBoxExchangeTime = new System.Windows.Forms.TextBox();
            this.buttonClose = new System.Windows.Forms.Button();
            this.labelAnimalWeightUnit = new System.Windows.Forms.Label();
            this.groupBoxStudyInfo.SuspendLayout();
            this.groupBoxGroup.SuspendLayout();
            this.groupBoxAnimal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartInfusionResult)).BeginInit();
            this.panelRefill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNewWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRefillVol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRefillLog)).BeginInit();
            this.panelAdministration.SuspendLayout();
            this.groupBoxCalculatedVolume.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAlarmSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSchedule)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxStudyInfo
            // 
            this.groupBoxStudyInfo.Controls.Add(this.textBoxStudyID);
            this.groupBoxStudyInfo.Controls.Add(this.labelStudyID);
            this.groupBoxStudyInfo.Controls.Add(this.textBoxStudyName);
            this.groupBoxStudyInfo.Controls.Add(this.labelStudyName);
            this.groupBoxStudyInfo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.groupBoxStudyInfo.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.groupBoxStudyInfo.Location = new System.Drawing.Point(12, 12);
            this.groupBoxStudyInfo.Name = "groupBoxStudyInfo";
            this.groupBoxStudyInfo.Size = new System.Drawing.Size(1018, 42);
            this.groupBoxStudyInfo.TabIndex = 0;
            this.groupBoxStudyInfo.TabStop = false;
            this.groupBoxStudyInfo.Text = "Study Information";
            // 
            // textBoxStudyID
            // 
            this.textBoxStudyID.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxStudyID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxStudyID.Location = new System.Drawing.Point(605, 14);
            this.textBoxStudyID.Name = "textBoxStudyID";
            this.textBoxStudyID.ReadOnly = true;
            this.textBoxStudyID.Size = new System.Drawing.Size(128, 21);
            this.textBoxStudyID.TabIndex = 3;
            this.textBoxStudyID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelStudyID
            // 
            this.labelStudyID.AutoSize = true;
            this.labelStudyID.Font = new System.Drawing.Font("Arial", 9F);
            this.labelStudyID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelStudyID.Location = new System.Drawing.Point(550, 18);
            this.labelStudyID.Name = "labelStudyID";
            this.labelStudyID.Size = new System.Drawing.Size(52, 15);
            this.labelStudyID.TabIndex = 2;
            this.labelStudyID.Text = "Study ID";
            this.labelStudyID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxStudyName
            // 
            this.textBoxStudyName.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxStudyName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxStudyName.Location = new System.Drawing.Point(250, 17);
            this.textBoxStudyName.Name = "textBoxStudyName";
            this.textBoxStudyName.ReadOnly = true;
            this.textBoxStudyName.Size = new System.Drawing.Size(128, 21);
            this.textBoxStudyName.TabIndex = 1;
            this.textBoxStudyName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelStudyName
            // 
            this.labelStudyName.AutoSize = true;
            this.labelStudyName.Font = new System.Drawing.Font("Arial", 9F);
            this.labelStudyName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelStudyName.Location = new System.Drawing.Point(172, 20);
            this.labelStudyName.Name = "labelStudyName";
            this.labelStudyName.Size = new System.Drawing.Size(74, 15);
            this.labelStudyName.TabIndex = 0;
            this.labelStudyName.Text = "Study Name";
            this.labelStudyName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBoxGroup
            // 
            this.groupBoxGroup.Controls.Add(this.labelWeightRangeUnit);
            this.groupBoxGroup.Controls.Add(this.textBoxDoseUnit);
            this.groupBoxGroup.Controls.Add(this.textBoxWeightRangeUpper);
            this.groupBoxGroup.Controls.Add(this.labelWeightRangeFromTo);
            this.groupBoxGroup.Controls.Add(this.textBoxWeightRangeLower);
            this.groupBoxGroup.Controls.Add(this.labelWeigtRange);
            this.groupBoxGroup.Controls.Add(this.textBoxDoseRangeUpper);
            this.groupBoxGroup.Controls.Add(this.labelDoseRangeFromTo);
            this.groupBoxGroup.Controls.Add(this.textBoxDoseRangeLower);
            this.groupBoxGroup.Controls.Add(this.labelDoseRange);
            this.groupBoxGroup.Controls.Add(this.textBoxConcentrationUnit);
            this.groupBoxGroup.Controls.Add(this.textBoxConcentration);
            this.groupBoxGroup.Controls.Add(this.labelConcentration);
            this.groupBoxGroup.Controls.Add(this.textBoxCompoundID);
            this.groupBoxGroup.Controls.Add(this.labelCompoundID);
            this.groupBoxGroup.Controls.Add(this.comboBoxGroupID);
            this.groupBoxGroup.Controls.Add(this.labelGroupID);
            this.groupBoxGroup.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.groupBoxGroup.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.groupBoxGroup.Location = new System.Drawing.Point(12, 60);
            this.groupBoxGroup.Name = "groupBoxGroup";
            this.groupBoxGroup.Size = new System.Drawing.Size(1018, 72);
            this.groupBoxGroup.TabIndex = 1;
            this.groupBoxGroup.TabStop = false;
            this.groupBoxGroup.Text = "Group";
            // 
            // labelWeightRangeUnit
            // 
            this.labelWeightRangeUnit.AutoSize = true;
            this.labelWeightRangeUnit.Font = new System.Drawing.Font("Arial", 9F);
            this.labelWeightRangeUnit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelWeightRangeUnit.Location = new System.Drawing.Point(280, 50);
            this.labelWeightRangeUnit.Name = "labelWeightRangeUnit";
            this.labelWeightRangeUnit.Size = new System.Drawing.Size(20, 15);
            this.labelWeightRangeUnit.TabIndex = 11;
            this.labelWeightRangeUnit.Text = "[g]";
            this.labelWeightRangeUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxDoseUnit
            // 
            this.textBoxDoseUnit.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textBoxDoseUnit.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxDoseUnit.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxDoseUnit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxDoseUnit.Location = new System.Drawing.Point(667, 50);
            this.textBoxDoseUnit.Name = "textBoxDoseUnit";
            this.textBoxDoseUnit.ReadOnly = true;
            this.textBoxDoseUnit.Size = new System.Drawing.Size(80, 14);
            this.textBoxDoseUnit.TabIndex = 16;
            // 
            // textBoxWeightRangeUpper
            // 
            this.textBoxWeightRangeUpper.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxWeightRangeUpper.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxWeightRangeUpper.Location = new System.Drawing.Point(216, 48);
            this.textBoxWeightRangeUpper.Name = "textBoxWeightRangeUpper";
            this.textBoxWeightRangeUpper.ReadOnly = true;
            this.textBoxWeightRangeUpper.Size = new System.Drawing.Size(60, 21);
            this.textBoxWeightRangeUpper.TabIndex = 10;
            this.textBoxWeightRangeUpper.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelWeightRangeFromTo
            // 
            this.labelWeightRangeFromTo.AutoSize = true;
            this.labelWeightRangeFromTo.Font = new System.Drawing.Font("Arial", 9F);
            this.labelWeightRangeFromTo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelWeightRangeFromTo.Location = new System.Drawing.Point(198, 51);
            this.labelWeightRangeFromTo.Name = "labelWeightRangeFromTo";
            this.labelWeightRangeFromTo.Size = new System.Drawing.Size(11, 15);
            this.labelWeightRangeFromTo.TabIndex = 9;
            this.labelWeightRangeFromTo.Text = "-";
            // 
            // textBoxWeightRangeLower
            // 
            this.textBoxWeightRangeLower.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxWeightRangeLower.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxWeightRangeLower.Location = new System.Drawing.Point(133, 47);
            this.textBoxWeightRangeLower.Name = "textBoxWeightRangeLower";
            this.textBoxWeightRangeLower.ReadOnly = true;
            this.textBoxWeightRangeLower.Size = new System.Drawing.Size(60, 21);
            this.textBoxWeightRangeLower.TabIndex = 8;
            this.textBoxWeightRangeLower.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelWeigtRange
            // 
            this.labelWeigtRange.AutoSize = true;
            this.labelWeigtRange.Font = new System.Drawing.Font("Arial", 9F);
            this.labelWeigtRange.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelWeigtRange.Location = new System.Drawing.Point(49, 51);
            this.labelWeigtRange.Name = "labelWeigtRange";
            this.labelWeigtRange.Size = new System.Drawing.Size(80, 15);
            this.labelWeigtRange.TabIndex = 7;
            this.labelWeigtRange.Text = "Weight range";
            this.labelWeigtRange.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxDoseRangeUpper
            // 
            this.textBoxDoseRangeUpper.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxDoseRangeUpper.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxDoseRangeUpper.Location = new System.Drawing.Point(574, 47);
            this.textBoxDoseRangeUpper.Name = "textBoxDoseRangeUpper";
            this.textBoxDoseRangeUpper.ReadOnly = true;
            this.textBoxDoseRangeUpper.Size = new System.Drawing.Size(90, 21);
            this.textBoxDoseRangeUpper.TabIndex = 15;
            this.textBoxDoseRangeUpper.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelDoseRangeFromTo
            // 
            this.labelDoseRangeFromTo.AutoSize = true;
            this.labelDoseRangeFromTo.Font = new System.Drawing.Font("Arial", 9F);
            this.labelDoseRangeFromTo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelDoseRangeFromTo.Location = new System.Drawing.Point(555, 50);
            this.labelDoseRangeFromTo.Name = "labelDoseRangeFromTo";
            this.labelDoseRangeFromTo.Size = new System.Drawing.Size(11, 15);
            this.labelDoseRangeFromTo.TabIndex = 14;
            this.labelDoseRangeFromTo.Text = "-";
            // 
            // textBoxDoseRangeLower
            // 
            this.textBoxDoseRangeLower.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxDoseRangeLower.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxDoseRangeLower.Location = new System.Drawing.Point(460, 47);
            this.textBoxDoseRangeLower.Name = "textBoxDoseRangeLower";
            this.textBoxDoseRangeLower.ReadOnly = true;
            this.textBoxDoseRangeLower.Size = new System.Drawing.Size(90, 21);
            this.textBoxDoseRangeLower.TabIndex = 13;
            this.textBoxDoseRangeLower.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelDoseRange
            // 
            this.labelDoseRange.AutoSize = true;
            this.labelDoseRange.Font = new System.Drawing.Font("Arial", 9F);
            this.labelDoseRange.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelDoseRange.Location = new System.Drawing.Point(384, 50);
            this.labelDoseRange.Name = "labelDoseRange";
            this.labelDoseRange.Size = new System.Drawing.Size(72, 15);
            this.labelDoseRange.TabIndex = 12;
            this.labelDoseRange.Text = "Dose range";
            this.labelDoseRange.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxConcentrationUnit
            // 
            this.textBoxConcentrationUnit.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textBoxConcentrationUnit.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxConcentrationUnit.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxConcentrationUnit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxConcentrationUnit.Location = new System.Drawing.Point(797, 20);
            this.textBoxConcentrationUnit.Name = "textBoxConcentrationUnit";
            this.textBoxConcentrationUnit.ReadOnly = true;
            this.textBoxConcentrationUnit.Size = new System.Drawing.Size(54, 14);
            this.textBoxConcentrationUnit.TabIndex = 6;
            // 
            // textBoxConcentration
            // 
            this.textBoxConcentration.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxConcentration.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxConcentration.Location = new System.Drawing.Point(691, 17);
            this.textBoxConcentration.Name = "textBoxConcentration";
            this.textBoxConcentration.ReadOnly = true;
            this.textBoxConcentration.Size = new System.Drawing.Size(100, 21);
            this.textBoxConcentration.TabIndex = 5;
            this.textBoxConcentration.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelConcentration
            // 
            this.labelConcentration.AutoSize = true;
            this.labelConcentration.Font = new System.Drawing.Font("Arial", 9F);
            this.labelConcentration.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelConcentration.Location = new System.Drawing.Point(603, 20);
            this.labelConcentration.Name = "labelConcentration";
            this.labelConcentration.Size = new System.Drawing.Size(84, 15);
            this.labelConcentration.TabIndex = 4;
            this.labelConcentration.Text = "Concentration";
            this.labelConcentration.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxCompoundID
            // 
            this.textBoxCompoundID.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxCompoundID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxCompoundID.Location = new System.Drawing.Point(459, 16);
            this.textBoxCompoundID.Name = "textBoxCompoundID";
            this.textBoxCompoundID.ReadOnly = true;
            this.textBoxCompoundID.Size = new System.Drawing.Size(100, 21);
            this.textBoxCompoundID.TabIndex = 3;
            this.textBoxCompoundID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelCompoundID
            // 
            this.labelCompoundID.AutoSize = true;
            this.labelCompoundID.Font = new System.Drawing.Font("Arial", 9F);
            this.labelCompoundID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelCompoundID.Location = new System.Drawing.Point(328, 19);
            this.labelCompoundID.Name = "labelCompoundID";
            this.labelCompoundID.Size = new System.Drawing.Size(127, 15);
            this.labelCompoundID.TabIndex = 2;
            this.labelCompoundID.Text = "Compound ID / Name";
            this.labelCompoundID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxGroupID
            // 
            this.comboBoxGroupID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGroupID.Font = new System.Drawing.Font("Arial", 9F);
            this.comboBoxGroupID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.comboBoxGroupID.FormattingEnabled = true;
            this.comboBoxGroupID.Location = new System.Drawing.Point(133, 14);
            this.comboBoxGroupID.Name = "comboBoxGroupID";
            this.comboBoxGroupID.Size = new System.Drawing.Size(180, 23);
            this.comboBoxGroupID.TabIndex = 1;
            // 
            // labelGroupID
            // 
            this.labelGroupID.AutoSize = true;
            this.labelGroupID.Font = new System.Drawing.Font("Arial", 9F);
            this.labelGroupID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelGroupID.Location = new System.Drawing.Point(72, 19);
            this.labelGroupID.Name = "labelGroupID";
            this.labelGroupID.Size = new System.Drawing.Size(56, 15);
            this.labelGroupID.TabIndex = 0;
            this.labelGroupID.Text = "Group ID";
            this.labelGroupID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBoxAnimal
            // 
            this.groupBoxAnimal.Controls.Add(this.labelAnimalWeightUnit);
            this.groupBoxAnimal.Controls.Add(this.labelAnimalWeight);
            this.groupBoxAnimal.Controls.Add(this.textBoxAnimalWeight);
            this.groupBoxAnimal.Controls.Add(this.textBoxEndTime);
            this.groupBoxAnimal.Controls.Add(this.labelEndTime);
            this.groupBoxAnimal.Controls.Add(this.textBoxStartTime);
            this.groupBoxAnimal.Controls.Add(this.labelStartTime);
            this.groupBoxAnimal.Controls.Add(this.comboBoxAnimalID);
            this.groupBoxAnimal.Controls.Add(this.labelAnimalID);
            this.groupBoxAnimal.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.groupBoxAnimal.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.groupBoxAnimal.Location = new System.Drawing.Point(12, 138);
            this.groupBoxAnimal.Name = "groupBoxAnimal";
            this.groupBoxAnimal.Size = new System.Drawing.Size(1018, 42);
            this.groupBoxAnimal.TabIndex = 2;
            this.groupBoxAnimal.TabStop = false;
            this.groupBoxAnimal.Text = "Animal";
            // 
            // labelAnimalWeight
            // 
            this.labelAnimalWeight.AutoSize = true;
            this.labelAnimalWeight.Font = new System.Drawing.Font("Arial", 9F);
            this.labelAnimalWeight.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelAnimalWeight.Location = new System.Drawing.Point(292, 19);
            this.labelAnimalWeight.Name = "labelAnimalWeight";
            this.labelAnimalWeight.Size = new System.Drawing.Size(45, 15);
            this.labelAnimalWeight.TabIndex = 2;
            this.labelAnimalWeight.Text = "Weight";
            this.labelAnimalWeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxAnimalWeight
            // 
            this.textBoxAnimalWeight.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxAnimalWeight.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxAnimalWeight.Location = new System.Drawing.Point(341, 15);
            this.textBoxAnimalWeight.Name = "textBoxAnimalWeight";
            this.textBoxAnimalWeight.ReadOnly = true;
            this.textBoxAnimalWeight.Size = new System.Drawing.Size(95, 21);
            this.textBoxAnimalWeight.TabIndex = 3;
            this.textBoxAnimalWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxEndTime
            // 
            this.textBoxEndTime.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxEndTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxEndTime.Location = new System.Drawing.Point(858, 16);
            this.textBoxEndTime.Name = "textBoxEndTime";
            this.textBoxEndTime.ReadOnly = true;
            this.textBoxEndTime.Size = new System.Drawing.Size(133, 21);
            this.textBoxEndTime.TabIndex = 7;
            this.textBoxEndTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelEndTime
            // 
            this.labelEndTime.AutoSize = true;
            this.labelEndTime.Font = new System.Drawing.Font("Arial", 9F);
            this.labelEndTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelEndTime.Location = new System.Drawing.Point(794, 19);
            this.labelEndTime.Name = "labelEndTime";
            this.labelEndTime.Size = new System.Drawing.Size(60, 15);
            this.labelEndTime.TabIndex = 6;
            this.labelEndTime.Text = "End Time";
            this.labelEndTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxStartTime
            // 
            this.textBoxStartTime.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxStartTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxStartTime.Location = new System.Drawing.Point(643, 15);
            this.textBoxStartTime.Name = "textBoxStartTime";
            this.textBoxStartTime.ReadOnly = true;
            this.textBoxStartTime.Size = new System.Drawing.Size(133, 21);
            this.textBoxStartTime.TabIndex = 5;
            this.textBoxStartTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelStartTime
            // 
            this.labelStartTime.AutoSize = true;
            this.labelStartTime.Font = new System.Drawing.Font("Arial", 9F);
            this.labelStartTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelStartTime.Location = new System.Drawing.Point(540, 19);
            this.labelStartTime.Name = "labelStartTime";
            this.labelStartTime.Size = new System.Drawing.Size(99, 15);
            this.labelStartTime.TabIndex = 4;
            this.labelStartTime.Text = "Pump Start Time";
            this.labelStartTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxAnimalID
            // 
            this.comboBoxAnimalID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAnimalID.Font = new System.Drawing.Font("Arial", 9F);
            this.comboBoxAnimalID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.comboBoxAnimalID.FormattingEnabled = true;
            this.comboBoxAnimalID.Location = new System.Drawing.Point(127, 14);
            this.comboBoxAnimalID.Name = "comboBoxAnimalID";
            this.comboBoxAnimalID.Size = new System.Drawing.Size(121, 23);
            this.comboBoxAnimalID.TabIndex = 1;
            // 
            // labelAnimalID
            // 
            this.labelAnimalID.AutoSize = true;
            this.labelAnimalID.Font = new System.Drawing.Font("Arial", 9F);
            this.labelAnimalID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelAnimalID.Location = new System.Drawing.Point(62, 19);
            this.labelAnimalID.Name = "labelAnimalID";
            this.labelAnimalID.Size = new System.Drawing.Size(60, 15);
            this.labelAnimalID.TabIndex = 0;
            this.labelAnimalID.Text = "Animal ID";
            this.labelAnimalID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chartInfusionResult
            // 
            this.chartInfusionResult.BackColor = System.Drawing.Color.Transparent;
            this.chartInfusionResult.BorderSkin.BackSecondaryColor = System.Drawing.Color.White;
            this.chartInfusionResult.Location = new System.Drawing.Point(3, 25);
            this.chartInfusionResult.Name = "chartInfusionResult";
            this.chartInfusionResult.Size = new System.Drawing.Size(608, 312);
            this.chartInfusionResult.TabIndex = 2;
            this.chartInfusionResult.Text = "Flow rate";
            // 
            // panelRefill
            // 
            this.panelRefill.Controls.Add(this.numericUpDownNewWeight);
            this.panelRefill.Controls.Add(this.numericUpDownRefillVol);
            this.panelRefill.Controls.Add(this.dataGridViewRefillLog);
            this.panelRefill.Controls.Add(this.labelRecalculate);
            this.panelRefill.Controls.Add(this.dateTimePickerRefillTime);
            this.panelRefill.Controls.Add(this.buttonDelete);
            this.panelRefill.Controls.Add(this.buttonEnter);
            this.panelRefill.Controls.Add(this.textBoxRefillLogRemark);
            this.panelRefill.Controls.Add(this.labelRefillLogRemark);
            this.panelRefill.Controls.Add(this.buttonCaluculate);
            this.panelRefill.Controls.Add(this.textBoxNewConcentration);
            this.panelRefill.Controls.Add(this.labelNewConcentration);
            this.panelRefill.Controls.Add(this.labelNewWeight);
            this.panelRefill.Controls.Add(this.labelRefillVolume);
            this.panelRefill.Controls.Add(this.labelRefillTime);
            this.panelRefill.Controls.Add(this.labelRefillLog);
            this.panelRefill.Location = new System.Drawing.Point(657, 191);
            this.panelRefill.Name = "panelRefill";
            this.panelRefill.Size = new System.Drawing.Size(373, 415);
            this.panelRefill.TabIndex = 22;
            // 
            // numericUpDownNewWeight
            // 
            this.numericUpDownNewWeight.DecimalPlaces = 1;
            this.numericUpDownNewWeight.Font = new System.Drawing.Font("Arial", 9F);
            this.numericUpDownNewWeight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownNewWeight.Location = new System.Drawing.Point(186, 338);
            this.numericUpDownNewWeight.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownNewWeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownNewWeight.Name = "numericUpDownNewWeight";
            this.numericUpDownNewWeight.Size = new System.Drawing.Size(88, 21);
            this.numericUpDownNewWeight.TabIndex = 8;
            this.numericUpDownNewWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownNewWeight.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            // 
            // numericUpDownRefillVol
            // 
            this.numericUpDownRefillVol.DecimalPlaces = 1;
            this.numericUpDownRefillVol.Font = new System.Drawing.Font("Arial", 9F);
            this.numericUpDownRefillVol.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownRefillVol.Location = new System.Drawing.Point(206, 313);
            this.numericUpDownRefillVol.Maximum = new decimal(new int[] {
            130,
            0,
            0,
            0});
            this.numericUpDownRefillVol.Minimum = new decimal(new int[] {
            130,
            0,
            0,
            -2147483648});
            this.numericUpDownRefillVol.Name = "numericUpDownRefillVol";
            this.numericUpDownRefillVol.Size = new System.Drawing.Size(68, 21);
            this.numericUpDownRefillVol.TabIndex = 5;
            this.numericUpDownRefillVol.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownRefillVol.Value = new decimal(new int[] {
            1300,
            0,
            0,
            65536});
            // 
            // dataGridViewRefillLog
            // 
            this.dataGridViewRefillLog.AllowUserToAddRows = false;
            this.dataGridViewRefillLog.AllowUserToDeleteRows = false;
            this.dataGridViewRefillLog.AllowUserToResizeRows = false;
            this.dataGridViewRefillLog.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridViewRefillLog.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridViewRefillLog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRefillLog.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.RefillTime,
            this.Volume,
            this.Remark});
            this.dataGridViewRefillLog.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewRefillLog.Location = new System.Drawing.Point(0, 19);
            this.dataGridViewRefillLog.MultiSelect = false;
            this.dataGridViewRefillLog.Name = "dataGridViewRefillLog";
            this.dataGridViewRefillLog.ReadOnly = true;
            this.dataGridViewRefillLog.RowHeadersVisible = false;
            this.dataGridViewRefillLog.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewRefillLog.RowTemplate.Height = 21;
            this.dataGridViewRefillLog.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewRefillLog.Size = new System.Drawing.Size(369, 253);
            this.dataGridViewRefillLog.TabIndex = 1;
            // 
            // RefillTime
            // 
            this.RefillTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.RefillTime.HeaderText = "Refill Time";
            this.RefillTime.Name = "RefillTime";
            this.RefillTime.ReadOnly = true;
            this.RefillTime.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.RefillTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Volume
            // 
            this.Volume.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Volume.DefaultCellStyle = dataGridViewCellStyle1;
            this.Volume.HeaderText = "Vol. [ul]";
            this.Volume.Name = "Volume";
            this.Volume.ReadOnly = true;
            this.Volume.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Volume.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Remark
            // 
            this.Remark.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Remark.HeaderText = "Remark";
            this.Remark.Name = "Remark";
            this.Remark.ReadOnly = true;
            this.Remark.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Remark.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // labelRecalculate
            // 
            this.labelRecalculate.AutoSize = true;
            this.labelRecalculate.Font = new System.Drawing.Font("Arial", 9F);
            this.labelRecalculate.Location = new System.Drawing.Point(13, 340);
            this.labelRecalculate.Name = "labelRecalculate";
            this.labelRecalculate.Size = new System.Drawing.Size(78, 15);
            this.labelRecalculate.TabIndex = 6;
            this.labelRecalculate.Text = "Recalculate :";
            this.labelRecalculate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dateTimePickerRefillTime
            // 
            this.dateTimePickerRefillTime.CustomFormat = "yyyy/MM/dd HH:mm";
            this.dateTimePickerRefillTime.Font = new System.Drawing.Font("Arial", 9F);
            this.dateTimePickerRefillTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerRefillTime.Location = new System.Drawing.Point(133, 288);
            this.dateTimePickerRefillTime.Name = "dateTimePickerRefillTime";
            this.dateTimePickerRefillTime.ShowUpDown = true;
            this.dateTimePickerRefillTime.Size = new System.Drawing.Size(141, 21);
            this.dateTimePickerRefillTime.TabIndex = 3;
            // 
            // buttonDelete
            // 
            this.buttonDelete.Font = new System.Drawing.Font("Arial", 9F);
            this.buttonDelete.Location = new System.Drawing.Point(286, 311);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(77, 23);
            this.buttonDelete.TabIndex = 14;
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonEnter
            // 
            this.buttonEnter.Font = new System.Drawing.Font("Arial", 9F);
            this.buttonEnter.Location = new System.Drawing.Point(286, 286);
            this.buttonEnter.Name = "buttonEnter";
            this.buttonEnter.Size = new System.Drawing.Size(77, 23);
            this.buttonEnter.TabIndex = 13;
            this.buttonEnter.Text = "Enter";
            this.buttonEnter.UseVisualStyleBackColor = true;
            this.buttonEnter.Click += new System.EventHandler(this.buttonEnter_Click);
            // 
            // textBoxRefillLogRemark
            // 
            this.textBoxRefillLogRemark.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxRefillLogRemark.Location = new System.Drawing.Point(133, 388);
            this.textBoxRefillLogRemark.MaxLength = 50;
            this.textBoxRefillLogRemark.Multiline = true;
            this.textBoxRefillLogRemark.Name = "textBoxRefillLogRemark";
            this.textBoxRefillLogRemark.Size = new System.Drawing.Size(141, 19);
            this.textBoxRefillLogRemark.TabIndex = 12;
            // 
            // labelRefillLogRemark
            // 
            this.labelRefillLogRemark.AutoSize = true;
            this.labelRefillLogRemark.Font = new System.Drawing.Font("Arial", 9F);
            this.labelRefillLogRemark.Location = new System.Drawing.Point(66, 391);
            this.labelRefillLogRemark.Name = "labelRefillLogRemark";
            this.labelRefillLogRemark.Size = new System.Drawing.Size(51, 15);
            this.labelRefillLogRemark.TabIndex = 11;
            this.labelRefillLogRemark.Text = "Remark";
            this.labelRefillLogRemark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonCaluculate
            // 
            this.buttonCaluculate.Font = new System.Drawing.Font("Arial", 9F);
            this.buttonCaluculate.Location = new System.Drawing.Point(286, 361);
            this.buttonCaluculate.Name = "buttonCaluculate";
            this.buttonCaluculate.Size = new System.Drawing.Size(77, 23);
            this.buttonCaluculate.TabIndex = 15;
            this.buttonCaluculate.Text = "Calculate";
            this.buttonCaluculate.UseVisualStyleBackColor = true;
            this.buttonCaluculate.Click += new System.EventHandler(this.buttonCalculate_Click);
            // 
            // textBoxNewConcentration
            // 
            this.textBoxNewConcentration.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxNewConcentration.Location = new System.Drawing.Point(186, 363);
            this.textBoxNewConcentration.Name = "textBoxNewConcentration";
            this.textBoxNewConcentration.ReadOnly = true;
            this.textBoxNewConcentration.Size = new System.Drawing.Size(88, 21);
            this.textBoxNewConcentration.TabIndex = 10;
            this.textBoxNewConcentration.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelNewConcentration
            // 
            this.labelNewConcentration.AutoSize = true;
            this.labelNewConcentration.Font = new System.Drawing.Font("Arial", 9F);
            this.labelNewConcentration.Location = new System.Drawing.Point(16, 366);
            this.labelNewConcentration.Name = "labelNewConcentration";
            this.labelNewConcentration.Size = new System.Drawing.Size(152, 15);
            this.labelNewConcentration.TabIndex = 9;
            this.labelNewConcentration.Text = "New Concentration [ug/ml]";
            this.labelNewConcentration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelNewWeight
            // 
            this.labelNewWeight.AutoSize = true;
            this.labelNewWeight.Font = new System.Drawing.Font("Arial", 9F);
            this.labelNewWeight.Location = new System.Drawing.Point(90, 340);
            this.labelNewWeight.Name = "labelNewWeight";
            this.labelNewWeight.Size = new System.Drawing.Size(86, 15);
            this.labelNewWeight.TabIndex = 7;
            this.labelNewWeight.Text = "New Weight[g]";
            this.labelNewWeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelRefillVolume
            // 
            this.labelRefillVolume.AutoSize = true;
            this.labelRefillVolume.Font = new System.Drawing.Font("Arial", 9F);
            this.labelRefillVolume.Location = new System.Drawing.Point(16, 315);
            this.labelRefillVolume.Name = "labelRefillVolume";
            this.labelRefillVolume.Size = new System.Drawing.Size(45, 15);
            this.labelRefillVolume.TabIndex = 4;
            this.labelRefillVolume.Text = "Vol. [ul]";
            this.labelRefillVolume.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelRefillTime
            // 
            this.labelRefillTime.AutoSize = true;
            this.labelRefillTime.Font = new System.Drawing.Font("Arial", 9F);
            this.labelRefillTime.Location = new System.Drawing.Point(13, 291);
            this.labelRefillTime.Name = "labelRefillTime";
            this.labelRefillTime.Size = new System.Drawing.Size(66, 15);
            this.labelRefillTime.TabIndex = 2;
            this.labelRefillTime.Text = "Refill Time";
            this.labelRefillTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelRefillLog
            // 
            this.labelRefillLog.AutoSize = true;
            this.labelRefillLog.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.labelRefillLog.Location = new System.Drawing.Point(3, 3);
            this.labelRefillLog.Name = "labelRefillLog";
            this.labelRefillLog.Size = new System.Drawing.Size(59, 15);
            this.labelRefillLog.TabIndex = 0;
            this.labelRefillLog.Text = "Refill Log";
            // 
            // panelAdministration
            // 
            this.panelAdministration.Controls.Add(this.buttonMinus);
            this.panelAdministration.Controls.Add(this.buttonPlus);
            this.panelAdministration.Controls.Add(this.buttonChangeTimeUnit);
            this.panelAdministration.Controls.Add(this.hScrollBarChartMove);
            this.panelAdministration.Controls.Add(this.labelAxisX);
            this.panelAdministration.Controls.Add(this.labelAxisY);
            this.panelAdministration.Controls.Add(this.chartInfusionResult);
            this.panelAdministration.Font = new System.Drawing.Font("Arial", 9F);
            this.panelAdministration.Location = new System.Drawing.Point(4, 191);
            this.panelAdministration.Name = "panelAdministration";
            this.panelAdministration.Size = new System.Drawing.Size(647, 366);
            this.panelAdministration.TabIndex = 3;
            // 
            // buttonMinus
            // 
            this.buttonMinus.Font = new System.Drawing.Font("Arial", 9F);
            this.buttonMinus.Location = new System.Drawing.Point(604, 98);
            this.buttonMinus.Name = "buttonMinus";
            this.buttonMinus.Size = new System.Drawing.Size(23, 23);
            this.buttonMinus.TabIndex = 6;
            this.buttonMinus.Text = "-";
            this.buttonMinus.UseVisualStyleBackColor = true;
            this.buttonMinus.Click += new System.EventHandler(this.buttonMinus_Click);
            // 
            // buttonPlus
            // 
            this.buttonPlus.Font = new System.Drawing.Font("Arial", 9F);
            this.buttonPlus.Location = new System.Drawing.Point(604, 76);
            this.buttonPlus.Name = "buttonPlus";
            this.buttonPlus.Size = new System.Drawing.Size(23, 23);
            this.buttonPlus.TabIndex = 5;
            this.buttonPlus.Text = "+";
            this.buttonPlus.UseVisualStyleBackColor = true;
            this.buttonPlus.Click += new System.EventHandler(this.buttonPlus_Click);
            // 
            // buttonChangeTimeUnit
            // 
            this.buttonChangeTimeUnit.Font = new System.Drawing.Font("Arial", 9F);
            this.buttonChangeTimeUnit.Location = new System.Drawing.Point(536, 0);
            this.buttonChangeTimeUnit.Name = "buttonChangeTimeUnit";
            this.buttonChangeTimeUnit.Size = new System.Drawing.Size(75, 23);
            this.buttonChangeTimeUnit.TabIndex = 0;
            this.buttonChangeTimeUnit.Text = "Time Unit";
            this.buttonChangeTimeUnit.UseVisualStyleBackColor = true;
            this.buttonChangeTimeUnit.Click += new System.EventHandler(this.buttonChangeXRange_Click);
            // 
            // hScrollBarChartMove
            // 
            this.hScrollBarChartMove.Location = new System.Drawing.Point(11, 340);
            this.hScrollBarChartMove.Name = "hScrollBarChartMove";
            this.hScrollBarChartMove.Size = new System.Drawing.Size(599, 21);
            this.hScrollBarChartMove.TabIndex = 4;
            // 
            // labelAxisX
            // 
            this.labelAxisX.AutoSize = true;
            this.labelAxisX.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.labelAxisX.Location = new System.Drawing.Point(601, 302);
            this.labelAxisX.Name = "labelAxisX";
            this.labelAxisX.Size = new System.Drawing.Size(27, 15);
            this.labelAxisX.TabIndex = 3;
            this.labelAxisX.Text = "[hr]";
            // 
            // labelAxisY
            // 
            this.labelAxisY.AutoSize = true;
            this.labelAxisY.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.labelAxisY.Location = new System.Drawing.Point(15, 8);
            this.labelAxisY.Name = "labelAxisY";
            this.labelAxisY.Size = new System.Drawing.Size(40, 15);
            this.labelAxisY.TabIndex = 1;
            this.labelAxisY.Text = "[ul/hr]";
            // 
            // groupBoxCalculatedVolume
            // 
            this.groupBoxCalculatedVolume.Controls.Add(this.numericUpDownAlarmSetting);
            this.groupBoxCalculatedVolume.Controls.Add(this.labelAlarmSetting);
            this.groupBoxCalculatedVolume.Controls.Add(this.textBoxRemainingVol);
            this.groupBoxCalculatedVolume.Controls.Add(this.labelCalculatedRemainingVol);
            this.groupBoxCalculatedVolume.Controls.Add(this.labelEqual);
            this.groupBoxCalculatedVolume.Controls.Add(this.labelTotalFilledVol);
            this.groupBoxCalculatedVolume.Controls.Add(this.labelMinus);
            this.groupBoxCalculatedVolume.Controls.Add(this.textBoxTotalInfusedVol);
            this.groupBoxCalculatedVolume.Controls.Add(this.textBoxTotalFilledVol);
            this.groupBoxCalculatedVolume.Controls.Add(this.labelTotalInfusedVol);
            this.groupBoxCalculatedVolume.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.groupBoxCalculatedVolume.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.groupBoxCalculatedVolume.Location = new System.Drawing.Point(12, 619);
            this.groupBoxCalculatedVolume.Name = "groupBoxCalculatedVolume";
            this.groupBoxCalculatedVolume.Size = new System.Drawing.Size(1018, 46);
            this.groupBoxCalculatedVolume.TabIndex = 5;
            this.groupBoxCalculatedVolume.TabStop = false;
            this.groupBoxCalculatedVolume.Text = "Calculated Volume";
            // 
            // numericUpDownAlarmSetting
            // 
            this.numericUpDownAlarmSetting.Font = new System.Drawing.Font("Arial", 9F);
            this.numericUpDownAlarmSetting.ForeColor = System.Drawing.SystemColors.ControlText;
            this.numericUpDownAlarmSetting.Location = new System.Drawing.Point(817, 17);
            this.numericUpDownAlarmSetting.Maximum = new decimal(new int[] {
            130,
            0,
            0,
            0});
            this.numericUpDownAlarmSetting.Name = "numericUpDownAlarmSetting";
            this.numericUpDownAlarmSetting.Size = new System.Drawing.Size(88, 21);
            this.numericUpDownAlarmSetting.TabIndex = 9;
            this.numericUpDownAlarmSetting.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelAlarmSetting
            // 
            this.labelAlarmSetting.AutoSize = true;
            this.labelAlarmSetting.Font = new System.Drawing.Font("Arial", 9F);
            this.labelAlarmSetting.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelAlarmSetting.Location = new System.Drawing.Point(716, 20);
            this.labelAlarmSetting.Name = "labelAlarmSetting";
            this.labelAlarmSetting.Size = new System.Drawing.Size(99, 15);
            this.labelAlarmSetting.TabIndex = 8;
            this.labelAlarmSetting.Text = "Alarm Setting [ul]";
            this.labelAlarmSetting.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxRemainingVol
            // 
            this.textBoxRemainingVol.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxRemainingVol.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxRemainingVol.Location = new System.Drawing.Point(620, 17);
            this.textBoxRemainingVol.Name = "textBoxRemainingVol";
            this.textBoxRemainingVol.ReadOnly = true;
            this.textBoxRemainingVol.Size = new System.Drawing.Size(80, 21);
            this.textBoxRemainingVol.TabIndex = 7;
            this.textBoxRemainingVol.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelCalculatedRemainingVol
            // 
            this.labelCalculatedRemainingVol.Font = new System.Drawing.Font("Arial", 9F);
            this.labelCalculatedRemainingVol.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelCalculatedRemainingVol.Location = new System.Drawing.Point(457, 22);
            this.labelCalculatedRemainingVol.Name = "labelCalculatedRemainingVol";
            this.labelCalculatedRemainingVol.Size = new System.Drawing.Size(160, 15);
            this.labelCalculatedRemainingVol.TabIndex = 6;
            this.labelCalculatedRemainingVol.Text = "Calculated Remaining Vol. [ul]";
            this.labelCalculatedRemainingVol.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEqual
            // 
            this.labelEqual.AutoSize = true;
            this.labelEqual.Font = new System.Drawing.Font("Arial", 9F);
            this.labelEqual.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelEqual.Location = new System.Drawing.Point(440, 20);
            this.labelEqual.Name = "labelEqual";
            this.labelEqual.Size = new System.Drawing.Size(14, 15);
            this.labelEqual.TabIndex = 5;
            this.labelEqual.Text = "=";
            // 
            // labelTotalFilledVol
            // 
            this.labelTotalFilledVol.AutoSize = true;
            this.labelTotalFilledVol.Font = new System.Drawing.Font("Arial", 9F);
            this.labelTotalFilledVol.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelTotalFilledVol.Location = new System.Drawing.Point(12, 22);
            this.labelTotalFilledVol.Name = "labelTotalFilledVol";
            this.labelTotalFilledVol.Size = new System.Drawing.Size(107, 15);
            this.labelTotalFilledVol.TabIndex = 0;
            this.labelTotalFilledVol.Text = "Total Filled Vol. [ul]";
            this.labelTotalFilledVol.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelMinus
            // 
            this.labelMinus.AutoSize = true;
            this.labelMinus.Font = new System.Drawing.Font("Arial", 9F);
            this.labelMinus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelMinus.Location = new System.Drawing.Point(213, 22);
            this.labelMinus.Name = "labelMinus";
            this.labelMinus.Size = new System.Drawing.Size(11, 15);
            this.labelMinus.TabIndex = 2;
            this.labelMinus.Text = "-";
            // 
            // textBoxTotalInfusedVol
            // 
            this.textBoxTotalInfusedVol.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxTotalInfusedVol.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxTotalInfusedVol.Location = new System.Drawing.Point(352, 19);
            this.textBoxTotalInfusedVol.Name = "textBoxTotalInfusedVol";
            this.textBoxTotalInfusedVol.ReadOnly = true;
            this.textBoxTotalInfusedVol.Size = new System.Drawing.Size(80, 21);
            this.textBoxTotalInfusedVol.TabIndex = 4;
            this.textBoxTotalInfusedVol.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxTotalFilledVol
            // 
            this.textBoxTotalFilledVol.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxTotalFilledVol.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxTotalFilledVol.Location = new System.Drawing.Point(127, 19);
            this.textBoxTotalFilledVol.Name = "textBoxTotalFilledVol";
            this.textBoxTotalFilledVol.ReadOnly = true;
            this.textBoxTotalFilledVol.Size = new System.Drawing.Size(80, 21);
            this.textBoxTotalFilledVol.TabIndex = 1;
            this.textBoxTotalFilledVol.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelTotalInfusedVol
            // 
            this.labelTotalInfusedVol.AutoSize = true;
            this.labelTotalInfusedVol.Font = new System.Drawing.Font("Arial", 9F);
            this.labelTotalInfusedVol.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelTotalInfusedVol.Location = new System.Drawing.Point(230, 22);
            this.labelTotalInfusedVol.Name = "labelTotalInfusedVol";
            this.labelTotalInfusedVol.Size = new System.Drawing.Size(118, 15);
            this.labelTotalInfusedVol.TabIndex = 3;
            this.labelTotalInfusedVol.Text = "Total Infused Vol. [ul]";
            this.labelTotalInfusedVol.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dataGridViewSchedule
            // 
            this.dataGridViewSchedule.AllowUserToAddRows = false;
            this.dataGridViewSchedule.AllowUserToDeleteRows = false;
            this.dataGridViewSchedule.AllowUserToResizeRows = false;
            this.dataGridViewSchedule.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridViewSchedule.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridViewSchedule.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewSchedule.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSchedule.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Current,
            this.Step,
            this.InfusionAmount,
            this.Dose,
            this.Duration,
            this.DurationUnit,
            this.ProgramID,
            this.RepeatTimes,
            this.StartTime,
            this.EndTime});
            this.dataGridViewSchedule.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewSchedule.Location = new System.Drawing.Point(12, 192);
            this.dataGridViewSchedule.MultiSelect = false;
            this.dataGridViewSchedule.Name = "dataGridViewSchedule";
            this.dataGridViewSchedule.RowHeadersVisible = false;
            this.dataGridViewSchedule.RowTemplate.Height = 21;
            this.dataGridViewSchedule.Size = new System.Drawing.Size(639, 354);
            this.dataGridViewSchedule.TabIndex = 3;
            // 
            // Current
            // 
            this.Current.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Current.DefaultCellStyle = dataGridViewCellStyle2;
            this.Current.HeaderText = "Current";
            this.Current.Name = "Current";
            this.Current.ReadOnly = true;
            this.Current.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Current.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Current.Width = 54;
            // 
            // Step
            // 
            this.Step.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Step.DefaultCellStyle = dataGridViewCellStyle3;
            this.Step.HeaderText = "Step";
            this.Step.Name = "Step";
            this.Step.ReadOnly = true;
            this.Step.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Step.Width = 38;
            // 
            // InfusionAmount
            // 
            this.InfusionAmount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.InfusionAmount.DefaultCellStyle = dataGridViewCellStyle4;
            this.InfusionAmount.HeaderText = "Infusion Amount";
            this.InfusionAmount.Name = "InfusionAmount";
            this.InfusionAmount.ReadOnly = true;
            this.InfusionAmount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.InfusionAmount.Width = 91;
            // 
            // Dose
            // 
            this.Dose.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Dose.DefaultCellStyle = dataGridViewCellStyle5;
            this.Dose.HeaderText = "Dose";
            this.Dose.Name = "Dose";
            this.Dose.ReadOnly = true;
            this.Dose.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Dose.Width = 43;
            // 
            // Duration
            // 
            this.Duration.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Duration.DefaultCellStyle = dataGridViewCellStyle6;
            this.Duration.HeaderText = "Duration";
            this.Duration.Name = "Duration";
            this.Duration.ReadOnly = true;
            this.Duration.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Duration.Width = 60;
            // 
            // DurationUnit
            // 
            this.DurationUnit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.DurationUnit.HeaderText = "";
            this.DurationUnit.Name = "DurationUnit";
            this.DurationUnit.ReadOnly = true;
            this.DurationUnit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DurationUnit.Width = 5;
            // 
            // ProgramID
            // 
            this.ProgramID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ProgramID.DefaultCellStyle = dataGridViewCellStyle7;
            this.ProgramID.HeaderText = "Program ID";
            this.ProgramID.Name = "ProgramID";
            this.ProgramID.ReadOnly = true;
            this.ProgramID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ProgramID.Visible = false;
            // 
            // RepeatTimes
            // 
            this.RepeatTimes.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.RepeatTimes.DefaultCellStyle = dataGridViewCellStyle8;
            this.RepeatTimes.HeaderText = "Number of Repetitions";
            this.RepeatTimes.Name = "RepeatTimes";
            this.RepeatTimes.ReadOnly = true;
            this.RepeatTimes.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.RepeatTimes.Width = 123;
            // 
            // StartTime
            // 
            this.StartTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.StartTime.HeaderText = "Start Time";
            this.StartTime.Name = "StartTime";
            this.StartTime.ReadOnly = true;
            this.StartTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // EndTime
            // 
            this.EndTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.EndTime.HeaderText = "End Time";
            this.EndTime.Name = "EndTime";
            this.EndTime.ReadOnly = true;
            this.EndTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // buttonChangeScreen
            // 
            this.buttonChangeScreen.Location = new System.Drawing.Point(547, 571);
            this.buttonChangeScreen.Name = "buttonChangeScreen";
            this.buttonChangeScreen.Size = new System.Drawing.Size(85, 36);
            this.buttonChangeScreen.TabIndex = 4;
            this.buttonChangeScreen.Text = "schedule";
            this.buttonChangeScreen.UseVisualStyleBackColor = true;
            this.buttonChangeScreen.Click += new System.EventHandler(this.buttonChangeScreen_Click);
            // 
            // timerUpdateStatus
            // 
            this.timerUpdateStatus.Interval = 1000;
            this.timerUpdateStatus.Tick += new System.EventHandler(this.timerUpdateStatus_Tick);
            // 
            // textBoxLatestLog
            // 
            this.textBoxLatestLog.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxLatestLog.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxLatestLog.Location = new System.Drawing.Point(108, 592);
            this.textBoxLatestLog.Name = "textBoxLatestLog";
            this.textBoxLatestLog.ReadOnly = true;
            this.textBoxLatestLog.Size = new System.Drawing.Size(425, 21);
            this.textBoxLatestLog.TabIndex = 23;
            // 
            // textBoxCurrentStep
            // 
            this.textBoxCurrentStep.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxCurrentStep.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBoxCurrentStep.Location = new System.Drawing.Point(108, 568);
            this.textBoxCurrentStep.Name = "textBoxCurrentStep";
            this.textBoxCurrentStep.ReadOnly = true;
            this.textBoxCurrentStep.Size = new System.Drawing.Size(425, 21);
            this.textBoxCurrentStep.TabIndex = 24;
            // 
            // labelLatestLog
            // 
            this.labelLatestLog.AutoSize = true;
            this.labelLatestLog.Font = new System.Drawing.Font("Arial", 9F);
            this.labelLatestLog.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelLatestLog.Location = new System.Drawing.Point(24, 595);
            this.labelLatestLog.Name = "labelLatestLog";
            this.labelLatestLog.Size = new System.Drawing.Size(74, 15);
            this.labelLatestLog.TabIndex = 10;
            this.labelLatestLog.Text = "Latest Log : ";
            this.labelLatestLog.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCurrentStep
            // 
            this.labelCurrentStep.AutoSize = true;
            this.labelCurrentStep.Font = new System.Drawing.Font("Arial", 9F);
            this.labelCurrentStep.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelCurrentStep.Location = new System.Drawing.Point(24, 571);
            this.labelCurrentStep.Name = "labelCurrentStep";
            this.labelCurrentStep.Size = new System.Drawing.Size(85, 15);
            this.labelCurrentStep.TabIndex = 25;
            this.labelCurrentStep.Text = "Current Step : ";
            this.labelCurrentStep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelExchangeTime
            // 
            this.labelExchangeTime.AutoSize = true;
            this.labelExchangeTime.Location = new System.Drawing.Point(24, 680);
            this.labelExchangeTime.Name = "labelExchangeTime";
            this.labelExchangeTime.Size = new System.Drawing.Size(185, 15);
            this.labelExchangeTime.TabIndex = 26;
            this.labelExchangeTime.Text = "Exchange/Refill Scheduled Time";
            this.labelExchangeTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxExchangeTime
            // 
            this.textBoxExchangeTime.Location = new System.Drawing.Point(215, 677);
            this.textBoxExchangeTime.Name = "textBoxExchangeTime";
            this.textBoxExchangeTime.ReadOnly = true;
            this.textBoxExchangeTime.Size = new System.Drawing.Size(133, 21);
            this.textBoxExchangeTime.TabIndex = 27;
            this.textBoxExchangeTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // buttonClose
            // 
            this.buttonClose.Font = new System.Drawing.Font("Arial", 9F);
            this.buttonClose.Location = new System.Drawing.Point(952, 677);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(78, 23);
            this.buttonClose.TabIndex = 28;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // labelAnimalWeightUnit
            // 
            this.labelAnimalWeightUnit.AutoSize = true;
            this.labelAnimalWeightUnit.Font = new System.Drawing.Font("Arial", 9F);
            this.labelAnimalWeightUnit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelAnimalWeightUnit.Location = new System.Drawing.Point(440, 18);
            this.labelAnimalWeightUnit.Name = "labelAnimalWeightUnit";
            this.labelAnimalWeightUnit.Size = new System.Drawing.Size(20, 15);
            this.labelAnimalWeightUnit.TabIndex = 8;
            this.labelAnimalWeightUnit.Text = "[g]";
            this.labelAnimalWeightUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // MonitorForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1042, 707);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.textBoxExchangeTime);
            this.Controls.Add(this.labelExchangeTime);
            this.Controls.Add(this.labelCurrentStep);
            this.Controls.Add(this.labelLatestLog);
            this.Controls.Add(this.textBoxCurrentStep);
            this.Controls.Add(this.textBoxLatestLog);
            this.Controls.Add(this.buttonChangeScreen);
            this.Controls.Add(this.panelRefill);
            this.Controls.Add(this.groupBoxCalculatedVolume);
            this.Controls.Add(this.groupBoxAnimal);
            this.Controls.Add(this.groupBoxGroup);
            this.Controls.Add(this.groupBoxStudyInfo);
            this.Controls.Add(this.dataGridViewSchedule);
            this.Controls.Add(this.panelAdministration);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MonitorForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Monitor";
            this.groupBoxStudyInfo.ResumeLayout(false);
            this.groupBoxStudyInfo.PerformLayout();
            this.groupBoxGroup.ResumeLayout(false);
            this.groupBoxGroup.PerformLayout();
            this.groupBoxAnimal.ResumeLayout(false);
            this.groupBoxAnimal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartInfusionResult)).EndInit();
            this.panelRefill.ResumeLayout(false);
            this.panelRefill.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNewWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRefillVol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRefillLog)).EndInit();
            this.panelAdministration.ResumeLayout(false);
            this.panelAdministration.PerformLayout();
            this.groupBoxCalculatedVolume.ResumeLayout(false);
            this.groupBoxCalculatedVolume.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAlarmSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSchedule)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


    }
}
