/*
 * Edits one infusion (group) profile: the general settings, the step schedule with its repeat
 * blocks, KVO with its dead volume setting, activation, and the communication interval. The form
 * works on its own copy of the profile; OK writes the copy into the profile passed as
 * newGroupInfos, and Copy writes it into oldGroupInfos and sets isCopy, so the caller saves it as a
 * new profile. Every change in the schedule recomputes the step start and end times and the
 * battery estimate.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Action;
using PumpDBManager;

namespace prineRix
{
    /// <summary>
    /// A modal dialog: setting DialogResult in save or buttonCancel_Click closes it and returns
    /// that result from ShowDialog.
    /// </summary>
    public class GroupProfileEditForm : Form
    {
        /// <summary>
        /// Set when the result was written into oldGroupInfos by Copy; the caller reads it after
        /// ShowDialog returns OK.
        /// </summary>
        public bool isCopy;

        /// <summary>
        /// The caller's two profiles, filled only on OK or Copy, and the working copy that every
        /// control edits.
        /// </summary>
        private GroupInformation m_NewGroupInfo;
        private GroupInformation m_OldGroupInfo;
        /// <summary>
        /// Made in the constructor with CopyTo from newGroupInfos. Every handler edits this object,
        /// so the caller's profiles stay untouched until save succeeds.
        /// </summary>
        private GroupInformation m_GroupInfo;
        /// <summary>
        /// The caller's profile list, used to refuse a Group ID that another profile has.
        /// </summary>
        private List<GroupInformation> m_GroupInfos;
        /// <summary>
        /// Never null after construction; a null msglst is replaced by an empty MessageList.
        /// </summary>
        private MessageList m_MessageList;
        /// <summary>
        /// True while the schedule grid is being written by the form itself, so that its
        /// CellValueChanged does not read a half-written grid.
        /// </summary>
        private bool m_Drawing;

        /// <summary>
        /// Minutes between the wake-ups of each "Comms Avail." selection (index = value); 0 means
        /// none. At each wake-up the receiver is taken to poll for one minute.
        /// </summary>
        private static readonly int[] WAKEUP_INTERVAL_MINUTES = { 1, 0, 60, 120, 240, 360, 720, 1440 };

        /// <summary>
        /// Column positions in the schedule grid, in the same order as its Columns.AddRange call.
        /// </summary>
        const int COL_STEP = 0;
        const int COL_INF_AMOUNT = 1;
        const int COL_INF_AMOUNT_UNIT = 2;
        const int COL_DURATION = 3;
        const int COL_DURATION_UNIT = 4;
        const int COL_REPEAT_START = 5;
        const int COL_REPEAT_TIMES = 6;
        const int COL_REPEAT_END = 7;
        /// <summary>
        /// The Start Time and End Time columns are read-only outputs that only calcSchedule writes.
        /// </summary>
        const int COL_START_TIME = 8;
        const int COL_END_TIME = 9;

        #region Controls
        private GroupBox groupBoxGeneralInformation;
        private Label labelGroupID;
        private TextBox textBoxGroupID;
        private Label labelComposedID;
        private TextBox textBoxComposedID;
        private Label labelConcentration;
        private TextBox textBoxConcentration;
        private ComboBox comboBoxConcentrationUnit;
        private Label labelWeightRange;
        private TextBox textBoxWeightRangeLower;
        private TextBox textBoxWeightRangeUpper;
        private Label labelDoseRange;
        private TextBox textBoxDoseRangeLower;
        private TextBox textBoxDoseRangeUpper;
        private Label labelInfusionUnit;
        private ComboBox comboBoxInfusionUnit;
        private Label labelTimeUnit;
        private ComboBox comboBoxTimeUnit;
        private Label labelWakeupInterval;
        private ComboBox comboBoxWakeupInterval;
        /// <summary>
        /// The row count is fixed at InfusionStepMax by the constructor, and users cannot add or
        /// delete rows, so row i always stands for protocol step i.
        /// </summary>
        private DataGridView dataGridViewSchedule;
        private DataGridViewTextBoxColumn Step;
        private DataGridViewTextBoxColumn InfusionAmount;
        private DataGridViewTextBoxColumn InfusionAmountUnit;
        private DataGridViewTextBoxColumn Duration;
        private DataGridViewTextBoxColumn DurationUnit;
        private DataGridViewCheckBoxColumn RepeatStart;
        private DataGridViewTextBoxColumn RepeatTimes;
        private DataGridViewCheckBoxColumn RepeatEnd;
        private DataGridViewTextBoxColumn StartTime;
        private DataGridViewTextBoxColumn EndTime;
        private GroupBox groupBoxKVO;
        private CheckBox checkBoxKVO;
        private Button buttonDeadVolumeSetting;
        private GroupBox groupBoxActivation;
        private CheckBox checkBoxActivation;
        private Label labelActivationStartTime;
        private NumericUpDown numericUpDownActivationStartTime;
        private Label labelCurrentConsumption;
        private TextBox textBoxCurrentConsumption;
        private Label labelRemainingBatteryCapa;
        private TextBox textBoxRemainingBatteryCapa;
        private Label labelRemainingBatteryLife;
        private TextBox textBoxRemainingBatteryLife;
        private Button buttonCopy;
        private Button buttonOK;
        private Button buttonCancel;
        #endregion

        /// <summary>
        /// newGroupInfos is the profile to edit (a new one on Add, the list entry on Edit);
        /// oldGroupInfos receives a copy. Copy is offered only for a profile already in the list.
        /// The handlers that recompute the schedule are attached after the values are loaded.
        /// </summary>
        public GroupProfileEditForm(ref GroupInformation newGroupInfos, ref GroupInformation oldGroupInfos,
            ref List<GroupInformation> groupInfos, MessageList msglst, StudyHistory studyHistory)
        {
            // Must run first: every later line reads or writes the controls it creates.
            InitializeComponent();
            this.Icon = UserDef.AppIcon;

            m_NewGroupInfo = newGroupInfos;
            m_OldGroupInfo = oldGroupInfos;
            m_GroupInfos = groupInfos;
            m_MessageList = msglst ?? new MessageList();
            m_GroupInfo = new GroupInformation();
            // The copy runs from newGroupInfos into the working copy; save runs it in the opposite
            // direction.
            newGroupInfos.CopyTo(m_GroupInfo);
            // When newGroupInfos is not an entry of the caller's list (a fresh profile), there is
            // no saved source to copy, so Copy is disabled.
            buttonCopy.Enabled = groupInfos.Contains(newGroupInfos);

            // drawText also fills the Comms Avail. items, so it must come before SelectedIndex is
            // set on that combo below; on an empty list that assignment would fail.
            drawText(m_MessageList);
            setDisplayFont(m_MessageList.LanguageTitle);

            textBoxGroupID.Text = m_GroupInfo.GroupID;
            textBoxComposedID.Text = m_GroupInfo.ComposedID;
            textBoxConcentration.Text = toText(m_GroupInfo.Concentration);
            // The enum value is used directly as the list index, so the order of
            // UserDef.ConcentrationUnitList must match ConcentrationUnitType. The same holds for
            // the infusion and time unit lists below.
            comboBoxConcentrationUnit.SelectedIndex = (int)m_GroupInfo.CUnit;
            textBoxWeightRangeLower.Text = toText(m_GroupInfo.WeightRangeLower);
            textBoxWeightRangeUpper.Text = toText(m_GroupInfo.WeightRangeUpper);
            textBoxDoseRangeLower.Text = toText(m_GroupInfo.DoseRangeLower);
            textBoxDoseRangeUpper.Text = toText(m_GroupInfo.DoseRangeUpper);
            comboBoxInfusionUnit.SelectedIndex = (int)m_GroupInfo.IProtocol.InfUnit;
            comboBoxTimeUnit.SelectedIndex = (int)m_GroupInfo.IProtocol.TUnit;
            comboBoxWakeupInterval.SelectedIndex = m_GroupInfo.WakeupIntervalSelect;
            checkBoxKVO.Checked = m_GroupInfo.UseKVO;
            checkBoxActivation.Checked = m_GroupInfo.UseActivation;
            // The saved value must lie within 0 to 255, the range set in InitializeComponent,
            // because NumericUpDown rejects a Value outside its Minimum and Maximum.
            numericUpDownActivationStartTime.Value = m_GroupInfo.ActivationStartTime;
            // Rows must exist before drawSchedule, which indexes Rows[i] for every i below
            // InfusionStepMax.
            dataGridViewSchedule.RowCount = m_GroupInfo.IProtocol.InfusionStepMax;
            drawSchedule();

            // The schedule handlers are attached only after the values are loaded. Otherwise,
            // setting the SelectedIndex values above would recompute from a grid that is still
            // empty.
            comboBoxInfusionUnit.SelectedIndexChanged += new EventHandler(schedule_Changed);
            comboBoxTimeUnit.SelectedIndexChanged += new EventHandler(schedule_Changed);
            comboBoxWakeupInterval.SelectedIndexChanged += new EventHandler(schedule_Changed);
            dataGridViewSchedule.CellValueChanged += new DataGridViewCellEventHandler(schedule_Changed);
            // Attached after Checked was loaded, so restoring a saved KVO state does not shift the
            // rows or ask for confirmation.
            checkBoxKVO.CheckedChanged += new EventHandler(checkBoxKVO_CheckedChanged);
        }

        /// <summary>
        /// Unset values (-1) show as an empty box, and a box that does not hold a number reads as
        /// unset.
        /// </summary>
        private static string toText(decimal value)
        {
            // Negative values are the unset sentinel: -1 shows as "", while 2.5 shows as "2.5" in
            // the current culture.
            return (value < 0) ? string.Empty : value.ToString();
        }

        private static decimal toValue(object text)
        {
            decimal value;
            // Null, empty or non-numeric input all give -1. Parsing uses the current culture. A
            // typed negative number also ends up as unset, because calcSchedule treats any
            // negative value that way.
            return decimal.TryParse(Convert.ToString(text), out value) ? value : -1M;
        }

        #region Schedule
        /// <summary>
        /// Writes the working profile's steps into the grid; with KVO, the first KVOShift rows are
        /// the KVO, Exchange and Flushing steps and the numbering of the later rows starts after
        /// them. Ends by recomputing the times and the battery estimate.
        /// </summary>
        private void drawSchedule()
        {
            InfusionProtocol p = m_GroupInfo.IProtocol;
            // With KVO on, rows 0 to KVOShift-1 are the fixed KVO rows, so user step numbering
            // starts after them.
            int shift = m_GroupInfo.UseKVO ? UserDef.KVOShift : 0;
            // Cleared again by calcSchedule at its end, which this method always calls last.
            m_Drawing = true;
            for (int i = 0; i < p.InfusionStepMax; i++)
            {
                DataGridViewCellCollection cells = dataGridViewSchedule.Rows[i].Cells;
                bool used = i < p.UseSteps;
                // A repeat count other than 0 or the RepeatEnd marker means a block start. For
                // example, RepeatTimes 3 checks Start and shows "3". A block end shows only End.
                bool start = used && p.RepeatTimes[i] != 0 && p.RepeatTimes[i] != p.RepeatEnd;
                // With KVOShift 3, row 3 is labelled "1".
                cells[COL_STEP].Value = (i < shift) ? UserDef.StepShortTitleList[i] : (i + 1 - shift).ToString();
                cells[COL_INF_AMOUNT].Value = used ? toText(p.InfusionAmount[i]) : string.Empty;
                cells[COL_DURATION].Value = used ? toText(p.Duration[i]) : string.Empty;
                cells[COL_REPEAT_START].Value = start;
                cells[COL_REPEAT_TIMES].Value = start ? p.RepeatTimes[i].ToString() : string.Empty;
                cells[COL_REPEAT_END].Value = used && p.RepeatTimes[i] == p.RepeatEnd;
            }
            // Reads back the values just written, fills the unit and time columns, and clears
            // m_Drawing.
            calcSchedule();
        }

        /// <summary>
        /// Reads the units, the interval and the grid into the working profile and recomputes it.
        /// Steps count from the top while both amount and duration are set; the first row without
        /// them ends the schedule. A checked End makes the step a block end (RepeatEnd); a checked
        /// Start makes it a block start with the number of repetitions (1 to RepeateTimesMax).
        /// Start and end times are minutes from the schedule start; a block end's end time covers
        /// every repetition. KVO rows are in ul/hr and hours, the flushing row in minutes.
        /// The pump draws PumpDriveAmp while a step infuses and PumpSleepAmp otherwise; the radio
        /// draws RFPollingAmp for one minute at each wake-up and RFSleepAmp otherwise. Shows the
        /// charge the schedule uses, what is left of BatteryCapacity and how long the rest lasts
        /// asleep, and returns what is left (below 0 when the schedule outlasts the battery).
        /// </summary>
        private decimal calcSchedule()
        {
            InfusionProtocol p = m_GroupInfo.IProtocol;
            // The units and the interval are read from the combos on every pass, so a change there
            // takes effect without any other update. The enum casts depend on the list order
            // matching the enum order.
            p.InfUnit = (InfusionUnitType)comboBoxInfusionUnit.SelectedIndex;
            p.TUnit = (TimeUnitType)comboBoxTimeUnit.SelectedIndex;
            m_GroupInfo.WakeupIntervalSelect = comboBoxWakeupInterval.SelectedIndex;
            p.WakeupIntervalSelect = m_GroupInfo.WakeupIntervalSelect;
            // The selection indexes the minutes table. For example, selection 2 gives 60.
            int wakeup = WAKEUP_INTERVAL_MINUTES[m_GroupInfo.WakeupIntervalSelect];
            // The radio is modelled as polling for one minute in every wakeup minutes and sleeping
            // for the rest. Selection 0 (1 minute) gives RFPollingAmp outright, selection 1 (0)
            // gives RFSleepAmp, and 60 adds one sixtieth of the difference.
            decimal rfAmp = (wakeup == 0) ? UserDef.RFSleepAmp :
                UserDef.RFSleepAmp + (UserDef.RFPollingAmp - UserDef.RFSleepAmp) / wakeup;
            // time and charge are running totals in minutes and in current times hours. blockTime
            // and blockCharge snapshot the totals at the open block start, and times is that
            // block's repeat count.
            decimal time = 0M, charge = 0M, blockTime = 0M, blockCharge = 0M, times = 1M;

            // Writing the unit and time cells raises CellValueChanged. The flag makes
            // schedule_Changed ignore those events instead of re-entering this method.
            m_Drawing = true;
            // UseSteps is recounted from scratch on every pass.
            p.UseSteps = 0;
            for (int i = 0; i < p.InfusionStepMax; i++)
            {
                DataGridViewCellCollection cells = dataGridViewSchedule.Rows[i].Cells;
                bool kvo = m_GroupInfo.UseKVO && i < UserDef.KVOShift;
                // Rows 0 and 1 of KVO (KVO and Exchange) are in hours and row 2 (Flushing) is in
                // minutes, whatever TUnit says.
                TimeUnitType unit = !kvo ? p.TUnit : ((i < 2) ? TimeUnitType.hr : TimeUnitType.min);
                byte count;
                // byte.TryParse leaves count at 0 for an empty cell, non-numeric text or anything
                // over 255.
                byte.TryParse(Convert.ToString(cells[COL_REPEAT_TIMES].Value), out count);
                cells[COL_INF_AMOUNT_UNIT].Value = UserDef.InfusionUnitList2[kvo ? (int)InfusionUnitType.ul_hr : (int)p.InfUnit];
                cells[COL_DURATION_UNIT].Value = UserDef.TimeUnitList2[(int)unit];
                p.InfusionAmount[i] = toValue(cells[COL_INF_AMOUNT].Value);
                p.Duration[i] = toValue(cells[COL_DURATION].Value);
                // End wins when both boxes are checked. A Start count is forced into 1 to
                // RepeateTimesMax, so an empty or zero count becomes 1.
                p.RepeatTimes[i] = Convert.ToBoolean(cells[COL_REPEAT_END].Value) ? p.RepeatEnd :
                    (Convert.ToBoolean(cells[COL_REPEAT_START].Value) ? Math.Min(Math.Max(count, (byte)1), p.RepeateTimesMax) : (byte)0);
                // A row counts only while every row above it counted (UseSteps == i). After the
                // first row with a negative or missing amount or duration, every later row is
                // cleared, even if it is filled in.
                if (p.UseSteps != i || p.InfusionAmount[i] < 0 || p.Duration[i] < 0)
                {
                    // Cleared rows go back to the sentinels. Their grid checkboxes are left as
                    // typed until the next drawSchedule.
                    p.InfusionAmount[i] = -1M;
                    p.Duration[i] = -1M;
                    p.RepeatTimes[i] = 0;
                    p.StartTime[i] = 0;
                    p.EndTime[i] = 0;
                    cells[COL_START_TIME].Value = string.Empty;
                    cells[COL_END_TIME].Value = string.Empty;
                    continue;
                }
                p.UseSteps = i + 1;

                // Converts the duration to minutes. For example, 2 in hr gives 120.
                decimal minutes = Calc.convertTimeUnit(p.Duration[i], unit, TimeUnitType.min);
                // A block start resets the snapshot. A second Start before an End replaces the
                // first block's start and count.
                if (p.RepeatTimes[i] != 0 && p.RepeatTimes[i] != p.RepeatEnd)
                {
                    blockTime = time;
                    blockCharge = charge;
                    times = p.RepeatTimes[i];
                }
                // The start is the running total before this step. Steps inside a block show their
                // first pass only.
                p.StartTime[i] = (double)time;
                time += minutes;
                // A step with amount 0 is charged at pump sleep current. The radio current is
                // added in both cases.
                charge += minutes / 60M * (((p.InfusionAmount[i] > 0) ? UserDef.PumpDriveAmp : UserDef.PumpSleepAmp) + rfAmp);
                // At a block end, everything since the block start is scaled by the repeat count.
                // For example, a block starting at 10 min with 30 + 20 min steps and 3 repeats
                // moves time from 60 to 10 + 50 × 3 = 160. Resetting times to 1 makes a later End
                // with no Start change nothing.
                if (p.RepeatTimes[i] == p.RepeatEnd)
                {
                    time = blockTime + (time - blockTime) * times;
                    charge = blockCharge + (charge - blockCharge) * times;
                    times = 1M;
                }
                p.EndTime[i] = (double)time;
                // Minutes are shown as a TimeSpan in UserDef.TimeSpanFormat.
                cells[COL_START_TIME].Value = TimeSpan.FromMinutes(p.StartTime[i]).ToString(UserDef.TimeSpanFormat);
                cells[COL_END_TIME].Value = TimeSpan.FromMinutes(p.EndTime[i]).ToString(UserDef.TimeSpanFormat);
            }
            m_Drawing = false;

            // Negative when the schedule needs more charge than BatteryCapacity, which save turns
            // into a warning.
            decimal remaining = UserDef.BatteryCapacity - charge;
            textBoxCurrentConsumption.Text = Math.Round(charge, 3).ToString() + " mAh";
            textBoxRemainingBatteryCapa.Text = Math.Round(remaining, 3).ToString() + " mAh";
            // The remaining charge is divided by the sleeping current (pump sleep plus radio) to
            // give hours. A negative remainder gives a negative span.
            textBoxRemainingBatteryLife.Text = TimeSpan.FromHours((double)(remaining / (UserDef.PumpSleepAmp + rfAmp)))
                .ToString(UserDef.TimeSpanFormatAlt);
            return remaining;
        }

        /// <summary>
        /// Moves every step down by shift rows (up for a negative shift); steps moved past the last
        /// row are dropped and the rows left free are unset.
        /// </summary>
        private void shiftSteps(int shift)
        {
            InfusionProtocol p = m_GroupInfo.IProtocol;
            // The snapshot is needed because the loop overwrites p in place. Shifting down would
            // otherwise read rows it had already replaced.
            InfusionProtocol src = new InfusionProtocol(p);
            for (int i = 0; i < p.InfusionStepMax; i++)
            {
                // j is the source row. With shift 3, row 3 takes row 0 and rows 0 to 2 become
                // unset. With shift -3, row 0 takes row 3 and the last 3 rows become unset.
                int j = i - shift;
                bool moved = j >= 0 && j < p.InfusionStepMax;
                p.InfusionAmount[i] = moved ? src.InfusionAmount[j] : -1M;
                p.Duration[i] = moved ? src.Duration[j] : -1M;
                p.RepeatTimes[i] = moved ? src.RepeatTimes[j] : (byte)0;
                p.ProgramID[i] = moved ? src.ProgramID[j] : p.NullValue;
            }
            // The count follows the shift and is kept within 0 to InfusionStepMax. For example, 18
            // used steps, a maximum of 20 and shift 3 give 20. StartTime and EndTime are not
            // moved, because calcSchedule recomputes them.
            p.UseSteps = Math.Max(0, Math.Min(p.UseSteps + shift, p.InfusionStepMax));
        }

        /// <summary>
        /// Fills the KVO, Exchange and Flushing rows from the dead volume setting.
        /// </summary>
        private void setKVOSteps()
        {
            InfusionProtocol p = m_GroupInfo.IProtocol;
            // Only values are set here; calcSchedule assigns the units for these rows (ul/hr,
            // hours, minutes).
            p.InfusionAmount[0] = m_GroupInfo.DVSetting.KVOFlowRate;
            p.Duration[0] = m_GroupInfo.DVSetting.KVODuration;
            p.InfusionAmount[1] = m_GroupInfo.DVSetting.ExchangeFlowRate;
            p.Duration[1] = m_GroupInfo.DVSetting.ExchangeDuration;
            p.InfusionAmount[2] = m_GroupInfo.DVSetting.FlushingFlowRate;
            p.Duration[2] = m_GroupInfo.DVSetting.FlushingDuration;
        }
        #endregion

        #region Control event handlers
        /// <summary>
        /// Recomputes the schedule after a unit, the interval or a grid cell changed, unless the
        /// form is writing the grid itself.
        /// </summary>
        private void schedule_Changed(object sender, EventArgs e)
        {
            // Skipped while the form writes the grid itself, which would otherwise recurse through
            // calcSchedule.
            if (!m_Drawing)
            {
                calcSchedule();
            }
        }

        /// <summary>
        /// The KVO rows come from the dead volume setting and are not edited in the grid.
        /// </summary>
        private void dataGridViewSchedule_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Only rows below KVOShift are locked, and only while KVO is on. Read-only columns are
            // locked by the designer settings instead.
            e.Cancel = m_GroupInfo.UseKVO && e.RowIndex < UserDef.KVOShift;
        }

        /// <summary>
        /// Turning KVO on needs the dead volume set and a confirmation; it then inserts the KVO,
        /// Exchange and Flushing rows ahead of the steps. Turning it off removes those rows again.
        /// A refused change sets the box back, which returns here with nothing to do.
        /// </summary>
        private void checkBoxKVO_CheckedChanged(object sender, EventArgs e)
        {
            // Setting Checked back to false below raises this event again. UseKVO is still false
            // then, so this guard ends that call.
            if (checkBoxKVO.Checked == m_GroupInfo.UseKVO)
            {
                return;
            }
            if (checkBoxKVO.Checked && !m_GroupInfo.DVSetting.EnableDVSetting)
            {
                MessageBox.Show(m_MessageList.GroupProfileEdit.MsgBoxDVnotSet_Message, m_MessageList.GroupProfileEdit.MsgBoxDVnotSet_Caption);
                checkBoxKVO.Checked = false;
                return;
            }
            if (checkBoxKVO.Checked && MessageBox.Show(m_MessageList.GroupProfileEdit.MsgBoxInsertKVO_Message,
                m_MessageList.GroupProfileEdit.MsgBoxInsertKVO_Caption, MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                checkBoxKVO.Checked = false;
                return;
            }

            // Grid edits not yet read are pulled into the protocol first, so the shift moves the
            // current values rather than stale ones.
            calcSchedule();
            // Shifting down by KVOShift opens the KVO rows. Shifting up drops rows 0 to
            // KVOShift-1, which are the KVO rows themselves.
            shiftSteps(checkBoxKVO.Checked ? UserDef.KVOShift : -UserDef.KVOShift);
            // Must be set before drawSchedule, which uses UseKVO for the row labels, the units and
            // the edit lock.
            m_GroupInfo.UseKVO = checkBoxKVO.Checked;
            if (m_GroupInfo.UseKVO)
            {
                setKVOSteps();
            }
            drawSchedule();
        }

        /// <summary>
        /// Opens the dead volume setting on the working profile; its OK writes DVSetting and sets
        /// EnableDVSetting. With KVO on, the KVO rows then take the new values.
        /// </summary>
        private void buttonDeadVolumeSetting_Click(object sender, EventArgs e)
        {
            // Saves the grid edits into the profile before the dialog, because drawSchedule
            // afterwards rewrites the grid from the protocol.
            calcSchedule();
            DeadVolumeSettingForm form = new DeadVolumeSettingForm(ref m_GroupInfo, m_MessageList);
            form.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            form.Dispose();
            // With KVO off, the new setting is only stored. It fills the rows when KVO is next
            // turned on.
            if (m_GroupInfo.UseKVO)
            {
                setKVOSteps();
                drawSchedule();
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            save(false);
        }

        private void buttonCopy_Click(object sender, EventArgs e)
        {
            save(true);
        }

        /// <summary>
        /// Reads the form into the working profile and checks the Group ID: it must be set, free
        /// of UserDef.TrapChars, and not used by another profile (a copy may not reuse its source's
        /// ID either). After a confirmation, which warns when the schedule outlasts the battery,
        /// the profile is written into oldGroupInfos for a copy or into newGroupInfos otherwise.
        /// </summary>
        private void save(bool copy)
        {
            // Reads the grid into the protocol and gives the remaining charge used by the warning
            // below.
            decimal remaining = calcSchedule();
            m_GroupInfo.GroupID = textBoxGroupID.Text;
            m_GroupInfo.ComposedID = textBoxComposedID.Text;
            m_GroupInfo.Concentration = toValue(textBoxConcentration.Text);
            m_GroupInfo.CUnit = (ConcentrationUnitType)comboBoxConcentrationUnit.SelectedIndex;
            m_GroupInfo.WeightRangeLower = toValue(textBoxWeightRangeLower.Text);
            m_GroupInfo.WeightRangeUpper = toValue(textBoxWeightRangeUpper.Text);
            // The dose range is stored both on the profile and on its protocol.
            m_GroupInfo.DoseRangeLower = m_GroupInfo.IProtocol.DoseRangeLower = toValue(textBoxDoseRangeLower.Text);
            m_GroupInfo.DoseRangeUpper = m_GroupInfo.IProtocol.DoseRangeUpper = toValue(textBoxDoseRangeUpper.Text);
            m_GroupInfo.UseActivation = checkBoxActivation.Checked;
            m_GroupInfo.ActivationStartTime = numericUpDownActivationStartTime.Value;

            // Only an empty ID is refused; an ID of spaces passes.
            if (m_GroupInfo.GroupID == string.Empty)
            {
                MessageBox.Show(m_MessageList.GroupProfileEdit.MsgBoxGroupIDNoSet_Message, m_MessageList.GroupProfileEdit.MsgBoxGroupIDNoSet_Caption);
                return;
            }
            if (m_GroupInfo.GroupID.IndexOfAny(UserDef.TrapChars) >= 0)
            {
                // The message takes the first nine TrapChars entries by index, so TrapChars must
                // hold at least nine characters.
                MessageBox.Show(string.Format(m_MessageList.GroupProfileEdit.MsgBoxBadCharForGroupID_Message, UserDef.TrapChars[0], UserDef.TrapChars[1], UserDef.TrapChars[2], UserDef.TrapChars[3], UserDef.TrapChars[4], UserDef.TrapChars[5], UserDef.TrapChars[6], UserDef.TrapChars[7], UserDef.TrapChars[8]), m_MessageList.GroupProfileEdit.MsgBoxBadCharForGroupID_Caption);
                return;
            }
            foreach (GroupInformation groupinfo in m_GroupInfos)
            {
                // On OK, a match with the edited entry itself is allowed, so keeping the same ID
                // works. On Copy, any match is refused, including the source, because the copy
                // becomes a new profile.
                if (groupinfo.GroupID == m_GroupInfo.GroupID && (copy || groupinfo != m_NewGroupInfo))
                {
                    MessageBox.Show(m_MessageList.GroupProfileEdit.MsgBoxBadNameForGroupID_Message, m_MessageList.GroupProfileEdit.MsgBoxBadNameForGroupID_Caption);
                    return;
                }
            }
            if (MessageBox.Show((remaining < 0) ? m_MessageList.GroupProfileEdit.MsgBoxForButtonOK_AlertMessage : m_MessageList.GroupProfileEdit.MsgBoxForButtonOK_Message,
                m_MessageList.GroupProfileEdit.MsgBoxForButtonOK_Caption, MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                return;
            }

            // Reached only after every check and the confirmation pass. On Copy, newGroupInfos is
            // left unchanged. Setting DialogResult closes the dialog.
            isCopy = copy;
            m_GroupInfo.CopyTo(copy ? m_OldGroupInfo : m_NewGroupInfo);
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Closes without writing anything back, after a confirmation.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // If the confirmation is declined, DialogResult is not set and the form stays open.
            if (MessageBox.Show(m_MessageList.GroupProfileEdit.MsgBoxForButtonCancel_Message,
                m_MessageList.GroupProfileEdit.MsgBoxForButtonCancel_Caption, MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }
        #endregion

        #region Draw Text
        /// <summary>
        /// Copies the language texts into the labels, column headers, buttons and the interval
        /// list, whose first eight entries are the selections.
        /// </summary>
        public void drawText(MessageList msglst)
        {
            this.Text = msglst.GroupProfileEdit.TitleBar;
            groupBoxGeneralInformation.Text = msglst.GroupProfileEdit.GroupBoxGeneralInformation;
            labelGroupID.Text = msglst.GroupProfileEdit.LabelGroupID;
            labelComposedID.Text = msglst.GroupProfileEdit.LabelComposedID;
            labelConcentration.Text = msglst.GroupProfileEdit.LabelConcentration;
            labelWeightRange.Text = msglst.GroupProfileEdit.LabelWeightRange;
            labelDoseRange.Text = msglst.GroupProfileEdit.LabelDoseRange;
            labelInfusionUnit.Text = msglst.GroupProfileEdit.LabelInfusionUnit;
            labelTimeUnit.Text = msglst.GroupProfileEdit.LabelTimeUnit;
            labelWakeupInterval.Text = msglst.GroupProfileEdit.labelWakeupInterval;
            // The items are cleared so that a repeated call does not duplicate them. The item
            // index equals the stored selection value.
            comboBoxWakeupInterval.Items.Clear();
            // GroupProfileEdit.comboBoxWakeupInterval must hold at least as many texts as the
            // minutes table has entries.
            for (int i = 0; i < WAKEUP_INTERVAL_MINUTES.Length; i++)
            {
                comboBoxWakeupInterval.Items.Add(msglst.GroupProfileEdit.comboBoxWakeupInterval[i]);
            }
            InfusionAmount.HeaderText = msglst.GroupProfileEdit.LabelInfusionAmount;
            Duration.HeaderText = msglst.GroupProfileEdit.LabelDuration;
            RepeatStart.HeaderText = msglst.GroupProfileEdit.LabelRepeatStart;
            RepeatTimes.HeaderText = msglst.GroupProfileEdit.LabelRepeatTimes;
            RepeatEnd.HeaderText = msglst.GroupProfileEdit.LabelRepeatEnd;
            StartTime.HeaderText = msglst.GroupProfileEdit.LabelStartTime;
            EndTime.HeaderText = msglst.GroupProfileEdit.LabelEndTime;
            groupBoxKVO.Text = msglst.GroupProfileEdit.GroupKVO;
            checkBoxKVO.Text = msglst.GroupProfileEdit.CheckBoxKVO;
            groupBoxActivation.Text = msglst.GroupProfileEdit.GroupActivation;
            checkBoxActivation.Text = msglst.GroupProfileEdit.CheckBoxActivation;
            labelActivationStartTime.Text = msglst.GroupProfileEdit.LabelActivationStartTime;
            labelCurrentConsumption.Text = msglst.GroupProfileEdit.LabelCurrentConsumption;
            labelRemainingBatteryCapa.Text = msglst.GroupProfileEdit.LabelRemainingBatteryCapa;
            labelRemainingBatteryLife.Text = msglst.GroupProfileEdit.LabelRemainingBatteryLife;
            buttonDeadVolumeSetting.Text = msglst.Button.DeadVolumeSetting;
            buttonCopy.Text = msglst.Button.Copy;
            buttonOK.Text = msglst.Button.OK;
            buttonCancel.Text = msglst.Button.Cancel;
        }
        #endregion

        #region display Font change
        /// <summary>
        /// Uses the Japanese face for the Japanese language title and Arial otherwise; the
        /// controls take the form's font.
        /// </summary>
        public void setDisplayFont(string langTitle)
        {
            // Only an exact match with the Japanese language title switches the face. Children
            // that do not set their own font take the form's font.
            string displayFont = (langTitle == "日本語") ? "ＭＳ Ｐゴシック" : "Arial";
            this.Font = new Font(displayFont, 9F);
        }
        #endregion

        #region Designer layout
        /// <summary>
        /// Builds and places the controls. The Comms Avail. items are left empty because drawText
        /// fills them. The activation maximum of 255 fits the single header byte that
        /// Calc.createPumpScheduleHeader clamps to.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxGeneralInformation = new GroupBox();
            this.labelGroupID = new Label();
            this.textBoxGroupID = new TextBox();
            this.labelComposedID = new Label();
            this.textBoxComposedID = new TextBox();
            this.labelConcentration = new Label();
            this.textBoxConcentration = new TextBox();
            this.comboBoxConcentrationUnit = new ComboBox();
            this.labelWeightRange = new Label();
            this.textBoxWeightRangeLower = new TextBox();
            this.textBoxWeightRangeUpper = new TextBox();
            this.labelDoseRange = new Label();
            this.textBoxDoseRangeLower = new TextBox();
            this.textBoxDoseRangeUpper = new TextBox();
            this.labelInfusionUnit = new Label();
            this.comboBoxInfusionUnit = new ComboBox();
            this.labelTimeUnit = new Label();
            this.comboBoxTimeUnit = new ComboBox();
            this.labelWakeupInterval = new Label();
            this.comboBoxWakeupInterval = new ComboBox();
            this.dataGridViewSchedule = new DataGridView();
            this.Step = new DataGridViewTextBoxColumn();
            this.InfusionAmount = new DataGridViewTextBoxColumn();
            this.InfusionAmountUnit = new DataGridViewTextBoxColumn();
            this.Duration = new DataGridViewTextBoxColumn();
            this.DurationUnit = new DataGridViewTextBoxColumn();
            this.RepeatStart = new DataGridViewCheckBoxColumn();
            this.RepeatTimes = new DataGridViewTextBoxColumn();
            this.RepeatEnd = new DataGridViewCheckBoxColumn();
            this.StartTime = new DataGridViewTextBoxColumn();
            this.EndTime = new DataGridViewTextBoxColumn();
            this.groupBoxKVO = new GroupBox();
            this.checkBoxKVO = new CheckBox();
            this.buttonDeadVolumeSetting = new Button();
            this.groupBoxActivation = new GroupBox();
            this.checkBoxActivation = new CheckBox();
            this.labelActivationStartTime = new Label();
            this.numericUpDownActivationStartTime = new NumericUpDown();
            this.labelCurrentConsumption = new Label();
            this.textBoxCurrentConsumption = new TextBox();
            this.labelRemainingBatteryCapa = new Label();
            this.textBoxRemainingBatteryCapa = new TextBox();
            this.labelRemainingBatteryLife = new Label();
            this.textBoxRemainingBatteryLife = new TextBox();
            this.buttonCopy = new Button();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.groupBoxGeneralInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSchedule)).BeginInit();
            this.groupBoxKVO.SuspendLayout();
            this.groupBoxActivation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownActivationStartTime)).BeginInit();
            this.SuspendLayout();
            //
            // groupBoxGeneralInformation
            //
            this.groupBoxGeneralInformation.Controls.Add(this.labelGroupID);
            this.groupBoxGeneralInformation.Controls.Add(this.textBoxGroupID);
            this.groupBoxGeneralInformation.Controls.Add(this.labelComposedID);
            this.groupBoxGeneralInformation.Controls.Add(this.textBoxComposedID);
            this.groupBoxGeneralInformation.Controls.Add(this.labelConcentration);
            this.groupBoxGeneralInformation.Controls.Add(this.textBoxConcentration);
            this.groupBoxGeneralInformation.Controls.Add(this.comboBoxConcentrationUnit);
            this.groupBoxGeneralInformation.Controls.Add(this.labelWeightRange);
            this.groupBoxGeneralInformation.Controls.Add(this.textBoxWeightRangeLower);
            this.groupBoxGeneralInformation.Controls.Add(this.textBoxWeightRangeUpper);
            this.groupBoxGeneralInformation.Controls.Add(this.labelDoseRange);
            this.groupBoxGeneralInformation.Controls.Add(this.textBoxDoseRangeLower);
            this.groupBoxGeneralInformation.Controls.Add(this.textBoxDoseRangeUpper);
            this.groupBoxGeneralInformation.Controls.Add(this.labelInfusionUnit);
            this.groupBoxGeneralInformation.Controls.Add(this.comboBoxInfusionUnit);
            this.groupBoxGeneralInformation.Controls.Add(this.labelTimeUnit);
            this.groupBoxGeneralInformation.Controls.Add(this.comboBoxTimeUnit);
            this.groupBoxGeneralInformation.Controls.Add(this.labelWakeupInterval);
            this.groupBoxGeneralInformation.Controls.Add(this.comboBoxWakeupInterval);
            this.groupBoxGeneralInformation.Location = new Point(12, 8);
            this.groupBoxGeneralInformation.Name = "groupBoxGeneralInformation";
            this.groupBoxGeneralInformation.Size = new Size(876, 142);
            this.groupBoxGeneralInformation.TabIndex = 0;
            this.groupBoxGeneralInformation.TabStop = false;
            this.groupBoxGeneralInformation.Text = "General Information";
            //
            // labelGroupID
            //
            this.labelGroupID.AutoSize = true;
            this.labelGroupID.Location = new Point(12, 23);
            this.labelGroupID.Name = "labelGroupID";
            this.labelGroupID.TabIndex = 0;
            this.labelGroupID.Text = "Group ID";
            //
            // textBoxGroupID
            //
            this.textBoxGroupID.Location = new Point(130, 20);
            this.textBoxGroupID.Name = "textBoxGroupID";
            this.textBoxGroupID.Size = new Size(250, 21);
            this.textBoxGroupID.TabIndex = 1;
            this.textBoxGroupID.MaxLength = UserDef.TextLengthMax;
            //
            // labelComposedID
            //
            this.labelComposedID.AutoSize = true;
            this.labelComposedID.Location = new Point(440, 23);
            this.labelComposedID.Name = "labelComposedID";
            this.labelComposedID.TabIndex = 2;
            this.labelComposedID.Text = "Compound ID";
            //
            // textBoxComposedID
            //
            this.textBoxComposedID.Location = new Point(580, 20);
            this.textBoxComposedID.Name = "textBoxComposedID";
            this.textBoxComposedID.Size = new Size(250, 21);
            this.textBoxComposedID.TabIndex = 3;
            this.textBoxComposedID.MaxLength = UserDef.TextLengthMax;
            //
            // labelConcentration
            //
            this.labelConcentration.AutoSize = true;
            this.labelConcentration.Location = new Point(12, 51);
            this.labelConcentration.Name = "labelConcentration";
            this.labelConcentration.TabIndex = 4;
            this.labelConcentration.Text = "Concentration";
            //
            // textBoxConcentration
            //
            this.textBoxConcentration.Location = new Point(130, 48);
            this.textBoxConcentration.Name = "textBoxConcentration";
            this.textBoxConcentration.Size = new Size(120, 21);
            this.textBoxConcentration.TabIndex = 5;
            //
            // comboBoxConcentrationUnit
            //
            this.comboBoxConcentrationUnit.Location = new Point(256, 48);
            this.comboBoxConcentrationUnit.Name = "comboBoxConcentrationUnit";
            this.comboBoxConcentrationUnit.Size = new Size(124, 21);
            this.comboBoxConcentrationUnit.TabIndex = 6;
            this.comboBoxConcentrationUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxConcentrationUnit.Items.AddRange(UserDef.ConcentrationUnitList);
            //
            // labelWeightRange
            //
            this.labelWeightRange.AutoSize = true;
            this.labelWeightRange.Location = new Point(440, 51);
            this.labelWeightRange.Name = "labelWeightRange";
            this.labelWeightRange.TabIndex = 7;
            this.labelWeightRange.Text = "Weight Range [g]";
            //
            // textBoxWeightRangeLower
            //
            this.textBoxWeightRangeLower.Location = new Point(580, 48);
            this.textBoxWeightRangeLower.Name = "textBoxWeightRangeLower";
            this.textBoxWeightRangeLower.Size = new Size(120, 21);
            this.textBoxWeightRangeLower.TabIndex = 8;
            //
            // textBoxWeightRangeUpper
            //
            this.textBoxWeightRangeUpper.Location = new Point(710, 48);
            this.textBoxWeightRangeUpper.Name = "textBoxWeightRangeUpper";
            this.textBoxWeightRangeUpper.Size = new Size(120, 21);
            this.textBoxWeightRangeUpper.TabIndex = 9;
            //
            // labelInfusionUnit
            //
            this.labelInfusionUnit.AutoSize = true;
            this.labelInfusionUnit.Location = new Point(12, 79);
            this.labelInfusionUnit.Name = "labelInfusionUnit";
            this.labelInfusionUnit.TabIndex = 10;
            this.labelInfusionUnit.Text = "Infusion Unit";
            //
            // comboBoxInfusionUnit
            //
            this.comboBoxInfusionUnit.Location = new Point(130, 76);
            this.comboBoxInfusionUnit.Name = "comboBoxInfusionUnit";
            this.comboBoxInfusionUnit.Size = new Size(120, 21);
            this.comboBoxInfusionUnit.TabIndex = 11;
            this.comboBoxInfusionUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxInfusionUnit.Items.AddRange(UserDef.InfusionUnitList);
            //
            // labelDoseRange
            //
            this.labelDoseRange.AutoSize = true;
            this.labelDoseRange.Location = new Point(440, 79);
            this.labelDoseRange.Name = "labelDoseRange";
            this.labelDoseRange.TabIndex = 12;
            this.labelDoseRange.Text = "Dose Range";
            //
            // textBoxDoseRangeLower
            //
            this.textBoxDoseRangeLower.Location = new Point(580, 76);
            this.textBoxDoseRangeLower.Name = "textBoxDoseRangeLower";
            this.textBoxDoseRangeLower.Size = new Size(120, 21);
            this.textBoxDoseRangeLower.TabIndex = 13;
            //
            // textBoxDoseRangeUpper
            //
            this.textBoxDoseRangeUpper.Location = new Point(710, 76);
            this.textBoxDoseRangeUpper.Name = "textBoxDoseRangeUpper";
            this.textBoxDoseRangeUpper.Size = new Size(120, 21);
            this.textBoxDoseRangeUpper.TabIndex = 14;
            //
            // labelTimeUnit
            //
            this.labelTimeUnit.AutoSize = true;
            this.labelTimeUnit.Location = new Point(12, 107);
            this.labelTimeUnit.Name = "labelTimeUnit";
            this.labelTimeUnit.TabIndex = 15;
            this.labelTimeUnit.Text = "Time Unit";
            //
            // comboBoxTimeUnit
            //
            this.comboBoxTimeUnit.Location = new Point(130, 104);
            this.comboBoxTimeUnit.Name = "comboBoxTimeUnit";
            this.comboBoxTimeUnit.Size = new Size(120, 21);
            this.comboBoxTimeUnit.TabIndex = 16;
            this.comboBoxTimeUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxTimeUnit.Items.AddRange(UserDef.TimeUnitList);
            //
            // labelWakeupInterval
            //
            this.labelWakeupInterval.AutoSize = true;
            this.labelWakeupInterval.Location = new Point(440, 107);
            this.labelWakeupInterval.Name = "labelWakeupInterval";
            this.labelWakeupInterval.TabIndex = 17;
            this.labelWakeupInterval.Text = "Comms Avail.";
            //
            // comboBoxWakeupInterval
            //
            this.comboBoxWakeupInterval.Location = new Point(580, 104);
            this.comboBoxWakeupInterval.Name = "comboBoxWakeupInterval";
            this.comboBoxWakeupInterval.Size = new Size(250, 21);
            this.comboBoxWakeupInterval.TabIndex = 18;
            this.comboBoxWakeupInterval.DropDownStyle = ComboBoxStyle.DropDownList;
            //
            // dataGridViewSchedule
            //
            this.dataGridViewSchedule.AllowUserToAddRows = false;
            this.dataGridViewSchedule.AllowUserToDeleteRows = false;
            this.dataGridViewSchedule.AllowUserToResizeRows = false;
            this.dataGridViewSchedule.ColumnHeadersHeight = 36;
            this.dataGridViewSchedule.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewSchedule.Columns.AddRange(new DataGridViewColumn[] {
            this.Step,
            this.InfusionAmount,
            this.InfusionAmountUnit,
            this.Duration,
            this.DurationUnit,
            this.RepeatStart,
            this.RepeatTimes,
            this.RepeatEnd,
            this.StartTime,
            this.EndTime});
            this.dataGridViewSchedule.Location = new Point(12, 158);
            this.dataGridViewSchedule.MultiSelect = false;
            this.dataGridViewSchedule.Name = "dataGridViewSchedule";
            this.dataGridViewSchedule.RowHeadersVisible = false;
            this.dataGridViewSchedule.RowTemplate.Height = 21;
            this.dataGridViewSchedule.ScrollBars = ScrollBars.Vertical;
            this.dataGridViewSchedule.Size = new Size(876, 354);
            this.dataGridViewSchedule.TabIndex = 1;
            this.dataGridViewSchedule.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.dataGridViewSchedule_CellBeginEdit);
            //
            // Step
            //
            this.Step.HeaderText = "Step";
            this.Step.Name = "Step";
            this.Step.ReadOnly = true;
            this.Step.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Step.Width = 50;
            //
            // InfusionAmount
            //
            this.InfusionAmount.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.InfusionAmount.HeaderText = "Infusion Amount";
            this.InfusionAmount.Name = "InfusionAmount";
            this.InfusionAmount.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // InfusionAmountUnit
            //
            this.InfusionAmountUnit.HeaderText = "";
            this.InfusionAmountUnit.Name = "InfusionAmountUnit";
            this.InfusionAmountUnit.ReadOnly = true;
            this.InfusionAmountUnit.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.InfusionAmountUnit.Width = 80;
            //
            // Duration
            //
            this.Duration.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Duration.HeaderText = "Duration";
            this.Duration.Name = "Duration";
            this.Duration.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // DurationUnit
            //
            this.DurationUnit.HeaderText = "";
            this.DurationUnit.Name = "DurationUnit";
            this.DurationUnit.ReadOnly = true;
            this.DurationUnit.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.DurationUnit.Width = 60;
            //
            // RepeatStart
            //
            this.RepeatStart.HeaderText = "Start";
            this.RepeatStart.Name = "RepeatStart";
            this.RepeatStart.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.RepeatStart.Width = 50;
            //
            // RepeatTimes
            //
            this.RepeatTimes.HeaderText = "Number of Repetitions";
            this.RepeatTimes.Name = "RepeatTimes";
            this.RepeatTimes.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.RepeatTimes.Width = 100;
            //
            // RepeatEnd
            //
            this.RepeatEnd.HeaderText = "End";
            this.RepeatEnd.Name = "RepeatEnd";
            this.RepeatEnd.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.RepeatEnd.Width = 50;
            //
            // StartTime
            //
            this.StartTime.HeaderText = "Start Time";
            this.StartTime.Name = "StartTime";
            this.StartTime.ReadOnly = true;
            this.StartTime.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.StartTime.Width = 110;
            //
            // EndTime
            //
            this.EndTime.HeaderText = "End Time";
            this.EndTime.Name = "EndTime";
            this.EndTime.ReadOnly = true;
            this.EndTime.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.EndTime.Width = 110;
            //
            // groupBoxKVO
            //
            this.groupBoxKVO.Controls.Add(this.checkBoxKVO);
            this.groupBoxKVO.Controls.Add(this.buttonDeadVolumeSetting);
            this.groupBoxKVO.Location = new Point(12, 520);
            this.groupBoxKVO.Name = "groupBoxKVO";
            this.groupBoxKVO.Size = new Size(230, 82);
            this.groupBoxKVO.TabIndex = 2;
            this.groupBoxKVO.TabStop = false;
            this.groupBoxKVO.Text = "KVO";
            //
            // checkBoxKVO
            //
            this.checkBoxKVO.AutoSize = true;
            this.checkBoxKVO.Location = new Point(12, 22);
            this.checkBoxKVO.Name = "checkBoxKVO";
            this.checkBoxKVO.TabIndex = 0;
            this.checkBoxKVO.Text = "KVO";
            //
            // buttonDeadVolumeSetting
            //
            this.buttonDeadVolumeSetting.Location = new Point(12, 46);
            this.buttonDeadVolumeSetting.Name = "buttonDeadVolumeSetting";
            this.buttonDeadVolumeSetting.Size = new Size(206, 25);
            this.buttonDeadVolumeSetting.TabIndex = 1;
            this.buttonDeadVolumeSetting.Text = "Dead Volume Setting";
            this.buttonDeadVolumeSetting.UseVisualStyleBackColor = true;
            this.buttonDeadVolumeSetting.Click += new EventHandler(this.buttonDeadVolumeSetting_Click);
            //
            // groupBoxActivation
            //
            this.groupBoxActivation.Controls.Add(this.checkBoxActivation);
            this.groupBoxActivation.Controls.Add(this.labelActivationStartTime);
            this.groupBoxActivation.Controls.Add(this.numericUpDownActivationStartTime);
            this.groupBoxActivation.Location = new Point(252, 520);
            this.groupBoxActivation.Name = "groupBoxActivation";
            this.groupBoxActivation.Size = new Size(230, 82);
            this.groupBoxActivation.TabIndex = 3;
            this.groupBoxActivation.TabStop = false;
            this.groupBoxActivation.Text = "Activation";
            //
            // checkBoxActivation
            //
            this.checkBoxActivation.AutoSize = true;
            this.checkBoxActivation.Location = new Point(12, 22);
            this.checkBoxActivation.Name = "checkBoxActivation";
            this.checkBoxActivation.TabIndex = 0;
            this.checkBoxActivation.Text = "Activation";
            //
            // labelActivationStartTime
            //
            this.labelActivationStartTime.AutoSize = true;
            this.labelActivationStartTime.Location = new Point(12, 52);
            this.labelActivationStartTime.Name = "labelActivationStartTime";
            this.labelActivationStartTime.TabIndex = 1;
            this.labelActivationStartTime.Text = "Start Time";
            //
            // numericUpDownActivationStartTime
            //
            this.numericUpDownActivationStartTime.Location = new Point(120, 49);
            this.numericUpDownActivationStartTime.Name = "numericUpDownActivationStartTime";
            this.numericUpDownActivationStartTime.Size = new Size(80, 21);
            this.numericUpDownActivationStartTime.TabIndex = 2;
            this.numericUpDownActivationStartTime.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDownActivationStartTime.TextAlign = HorizontalAlignment.Right;
            //
            // labelCurrentConsumption
            //
            this.labelCurrentConsumption.AutoSize = true;
            this.labelCurrentConsumption.Location = new Point(496, 526);
            this.labelCurrentConsumption.Name = "labelCurrentConsumption";
            this.labelCurrentConsumption.TabIndex = 4;
            this.labelCurrentConsumption.Text = "Current Consumption";
            //
            // textBoxCurrentConsumption
            //
            this.textBoxCurrentConsumption.Location = new Point(660, 523);
            this.textBoxCurrentConsumption.Name = "textBoxCurrentConsumption";
            this.textBoxCurrentConsumption.Size = new Size(110, 21);
            this.textBoxCurrentConsumption.TabIndex = 5;
            this.textBoxCurrentConsumption.ReadOnly = true;
            this.textBoxCurrentConsumption.TextAlign = HorizontalAlignment.Right;
            //
            // labelRemainingBatteryCapa
            //
            this.labelRemainingBatteryCapa.AutoSize = true;
            this.labelRemainingBatteryCapa.Location = new Point(496, 553);
            this.labelRemainingBatteryCapa.Name = "labelRemainingBatteryCapa";
            this.labelRemainingBatteryCapa.TabIndex = 6;
            this.labelRemainingBatteryCapa.Text = "Remaining Battery Capa.";
            //
            // textBoxRemainingBatteryCapa
            //
            this.textBoxRemainingBatteryCapa.Location = new Point(660, 550);
            this.textBoxRemainingBatteryCapa.Name = "textBoxRemainingBatteryCapa";
            this.textBoxRemainingBatteryCapa.Size = new Size(110, 21);
            this.textBoxRemainingBatteryCapa.TabIndex = 7;
            this.textBoxRemainingBatteryCapa.ReadOnly = true;
            this.textBoxRemainingBatteryCapa.TextAlign = HorizontalAlignment.Right;
            //
            // labelRemainingBatteryLife
            //
            this.labelRemainingBatteryLife.AutoSize = true;
            this.labelRemainingBatteryLife.Location = new Point(496, 580);
            this.labelRemainingBatteryLife.Name = "labelRemainingBatteryLife";
            this.labelRemainingBatteryLife.TabIndex = 8;
            this.labelRemainingBatteryLife.Text = "Remaining Battery Life";
            //
            // textBoxRemainingBatteryLife
            //
            this.textBoxRemainingBatteryLife.Location = new Point(660, 577);
            this.textBoxRemainingBatteryLife.Name = "textBoxRemainingBatteryLife";
            this.textBoxRemainingBatteryLife.Size = new Size(110, 21);
            this.textBoxRemainingBatteryLife.TabIndex = 9;
            this.textBoxRemainingBatteryLife.ReadOnly = true;
            this.textBoxRemainingBatteryLife.TextAlign = HorizontalAlignment.Right;
            //
            // buttonCopy
            //
            this.buttonCopy.Location = new Point(790, 520);
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Size = new Size(98, 25);
            this.buttonCopy.TabIndex = 10;
            this.buttonCopy.Text = "Copy";
            this.buttonCopy.UseVisualStyleBackColor = true;
            this.buttonCopy.Click += new EventHandler(this.buttonCopy_Click);
            //
            // buttonOK
            //
            this.buttonOK.Location = new Point(790, 548);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(98, 25);
            this.buttonOK.TabIndex = 11;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            //
            // buttonCancel
            //
            this.buttonCancel.Location = new Point(790, 576);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(98, 25);
            this.buttonCancel.TabIndex = 12;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            //
            // GroupProfileEditForm
            //
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = UserDef.FormColor;
            this.ClientSize = new Size(900, 612);
            this.Controls.Add(this.groupBoxGeneralInformation);
            this.Controls.Add(this.dataGridViewSchedule);
            this.Controls.Add(this.groupBoxKVO);
            this.Controls.Add(this.groupBoxActivation);
            this.Controls.Add(this.labelCurrentConsumption);
            this.Controls.Add(this.textBoxCurrentConsumption);
            this.Controls.Add(this.labelRemainingBatteryCapa);
            this.Controls.Add(this.textBoxRemainingBatteryCapa);
            this.Controls.Add(this.labelRemainingBatteryLife);
            this.Controls.Add(this.textBoxRemainingBatteryLife);
            this.Controls.Add(this.buttonCopy);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Font = new Font("Arial", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GroupProfileEditForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Group Profile";
            this.groupBoxGeneralInformation.ResumeLayout(false);
            this.groupBoxGeneralInformation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSchedule)).EndInit();
            this.groupBoxKVO.ResumeLayout(false);
            this.groupBoxKVO.PerformLayout();
            this.groupBoxActivation.ResumeLayout(false);
            this.groupBoxActivation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownActivationStartTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
