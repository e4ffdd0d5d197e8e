/*
 * Drives one step of a study-setup wizard: a grid lists each animal with its pump, the user picks
 * a group and an administration start time and presses Set, and the row receives the group plus
 * keep-open (KVO), exchange and flushing start times computed backward from that start.
 * setStudyData must run first; it fills the grid from the shared study history, clears each shown
 * animal's earlier schedule and starts a one-second timer that keeps past times painted red.
 * Editing a weight re-checks it against the row's group range, and Clear or a group-list refresh
 * blanks rows. Next re-reads pump state, refuses rows without a group and offers to clear rows
 * whose first time has passed. It then writes groups, times and per-animal flow-rate protocols
 * back into the study history before raising clickNextButton.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Action;
using PumpDBManager;


namespace prineRix
{
    public partial class AnimalGroupControl : UserControl
    {
        /// <summary>
        /// Raised by buttonBack_Click after the colour timer is stopped and the study's KVO flags
        /// are set; the host decides where to go.
        /// </summary>
        public event delegateEventHandler clickBackButton;
        /// <summary>
        /// Raised only when buttonNext_Click gets through every check and has written the grid into
        /// the study history.
        /// </summary>
        public event delegateEventHandler clickNextButton;

        /// <summary>
        /// Column indexes must match the order in which InitializeComponent adds the columns; the
        /// timer loop also relies on the KVO, exchange, flushing and administration times being
        /// four adjacent columns starting at COL_KVO_STIME.
        /// </summary>
        private const int COL_ANIMAL_ID = 0;
        private const int COL_WEIGHT = 1;
        private const int COL_PUMP_ID = 2;
        private const int COL_GROUP_ID = 3;
        private const int COL_FLUSHING_FR = 4;
        private const int COL_TOTAL_DV = 5;
        private const int COL_KVO_STIME = 6;
        private const int COL_EXCHANGE_STIME = 7;
        private const int COL_FLUSHING_STIME = 8;
        private const int COL_ADMIN_STIME = 9;

        /// <summary>
        /// Hidden column holding each row's index into AnimalInfos as three-digit text, so sorting
        /// on it restores the study order.
        /// </summary>
        private const int COL_LIST_INDEX = 10;

        /// <summary>
        /// Default message texts; drawText replaces most of them with localized strings when a
        /// message list is supplied.
        /// </summary>
        private string MsgBoxAnimalWeightError_Message = "AnimalWeight : Out of range";
        private string MsgBoxAnimalWeightError_Caption = "Error";
        private string MsgBoxCellValidation_InvalidWeightRangeMessage = "Invalid Weight Value";
        private string MsgBoxCellValidation_InvalidWeightValueMessage = "Invalid Weight Value";
        private string MsgBoxCellValidation_Caption = "Error";
        private string MsgBoxNoGrouAssignedError_Message = "Some pump assigned no group.";
        private string MsgBoxNoGrouAssignedError_Caption = "Error";
        private string MsgBoxDateIsToFarError_Message = "Infusion start date is too far from today.";
        private string MsgBoxDateIsToFarError_Caption = "Warning";
        private string MsgBoxDateHasBeenPastError_Message = "KVO start time and/or administration time already elapsed or passed. <Ok> to continue "
                                                    + "to start with delay or <Cancel> to make changes. It will mean a delay to the various programmed start times. "
                                                    + "Modify <Administration Start Time> and/or check/modify Infusion Profile/Group ID to confirm Activation time, KVO start time (if programmed) and/or Administration Start time. "
                                                    + "You will also need to take into account recommended programming times. See KVO (if programmed) start time column in table and compare to current time. If in doubt, refer to User Manual related to Activation Time, KVO and Administration Start Time.";
        private string MsgBoxDateHasBeenPastError_Caption = "Warning";
        private string MsgBoxPumpError_Message = "Some of pumps does not exist. Please Detect pump again.";
        private string MsgBoxPumpError_Caption = "Pump Error";


        /// <summary>
        /// Study history shared with the caller through setStudyData; animals are read from it and
        /// the finished groups, times and protocols are written back into it.
        /// </summary>
        private StudyHistory m_StudyHist;

        /// <summary>
        /// Groups offered in the combo box, in the same order as its items, so a combo index also
        /// indexes this list.
        /// </summary>
        private List<GroupInformation> m_GroupInfos;
        /// <summary>
        /// Detected pumps; buttonNext_Click reloads their activation state into this same list
        /// before checking it.
        /// </summary>
        private List<PumpDB> m_PumpList;

        /// <summary>
        /// NORMAL or APPEND; in APPEND only animals whose matched pump is in its default state and
        /// has no recorded stop reason get a row.
        /// </summary>
        private PumpDetectMode m_PumpDetMode;


        /// <summary>
        /// Last administration start time the picker accepted; the ValueChanged handler falls back
        /// to it when the user picks a time already past.
        /// </summary>
        private DateTime m_PreAdminTime;


        /// <summary>
        /// Used only to reload pump activation state from its base directory.
        /// </summary>
        private DataManagement m_DM;


        /// <summary>
        /// Creates the grid with 20 placeholder rows until setStudyData sets the real count, and
        /// hooks the weight validation and group selection handlers in code rather than in the
        /// designer.
        /// </summary>
        public AnimalGroupControl(System.Object parent)
        {
            InitializeComponent();
            dataGridViewAnimalGroup.RowCount = 20;
            dataGridViewAnimalGroup.CellValidated += new DataGridViewCellEventHandler(dataGridViewAnimalGroupCoupling_CellValidated);
            comboBoxGroupID.SelectedIndexChanged += new EventHandler(comboBoxGroupID_SelectedIndexChanged);

            // Every column except Weight is read-only in the designer, so the grey background
            // marks cells the user cannot type into.
            dataGridViewAnimalGroup.Columns[COL_ANIMAL_ID].DefaultCellStyle.BackColor = Color.WhiteSmoke;
            dataGridViewAnimalGroup.Columns[COL_PUMP_ID].DefaultCellStyle.BackColor = Color.WhiteSmoke;
            dataGridViewAnimalGroup.Columns[COL_GROUP_ID].DefaultCellStyle.BackColor = Color.WhiteSmoke;
            dataGridViewAnimalGroup.Columns[COL_FLUSHING_FR].DefaultCellStyle.BackColor = Color.WhiteSmoke;
            dataGridViewAnimalGroup.Columns[COL_TOTAL_DV].DefaultCellStyle.BackColor = Color.WhiteSmoke;
            dataGridViewAnimalGroup.Columns[COL_FLUSHING_STIME].DefaultCellStyle.BackColor = Color.WhiteSmoke;
            dataGridViewAnimalGroup.Columns[COL_KVO_STIME].DefaultCellStyle.BackColor = Color.WhiteSmoke;
            dataGridViewAnimalGroup.Columns[COL_EXCHANGE_STIME].DefaultCellStyle.BackColor = Color.WhiteSmoke;
            dataGridViewAnimalGroup.Columns[COL_ADMIN_STIME].DefaultCellStyle.BackColor = Color.WhiteSmoke;

        }

        /// <summary>
        /// Refreshes the group details panel whenever another group is chosen in the combo box.
        /// </summary>
        void comboBoxGroupID_SelectedIndexChanged(object sender, EventArgs e)
        {
            changeGroupID(comboBoxGroupID.SelectedIndex);
        }

        /// <summary>
        /// Must be called before the step is shown. It resets the picker to one hour ahead, starts
        /// the colour timer and keeps references to the caller's objects, so later edits land in
        /// the caller's study history. It returns false and leaves the grid unfilled when the study
        /// or group list is null; the pump list, mode and data manager are stored even then.
        /// </summary>
        public bool setStudyData(ref StudyHistory studyhist, ref List<GroupInformation> groupinfos, ref List<PumpDB> pumplist, ref DataManagement dm, PumpDetectMode mode = PumpDetectMode.NORMAL)
        {

            // m_PreAdminTime gets the same value, so the past-time revert in the picker handler
            // has a current time to fall back to.
            DateTime selectedTime = DateTime.Now.AddHours(1);
            dateTimePickerAdministrationStartTime.Value = selectedTime;
            dateTimePickerAdministrationStartTime.Focus();
            m_PreAdminTime = selectedTime;

            // One-second interval; the timer keeps calling timerCheckStartTime_Tick until
            // buttonBack_Click stops it.
            timerCheckStartTime.Interval = 1000;
            timerCheckStartTime.Start();

            m_PumpList = pumplist;
            m_PumpDetMode = mode;

            m_DM = dm;

            if (studyhist == null)
            {
                return false;
            }
            if (groupinfos == null)
            {
                return false;
            }

            m_StudyHist = studyhist;
            m_GroupInfos = groupinfos;

            textBoxStudyID.Text = m_StudyHist.StudyInfo.StudyID;
            textBoxStudyName.Text = m_StudyHist.StudyInfo.StudyName;
            // Starts at zero because every shown animal's group is cleared below; Set and Clear
            // recount it.
            textBoxNumberOfGroups.Text = "0";

            comboBoxGroupID.Items.Clear();
            for (int i = 0; i < m_GroupInfos.Count; i++)
            {
                comboBoxGroupID.Items.Add(m_GroupInfos[i].GroupID);
            }

            // Selecting the first group fills the details panel; with no groups Set stays
            // disabled, since buttonSetParams_Click needs a selected group.
            if (comboBoxGroupID.Items.Count > 0)
            {
                buttonSetParams.Enabled = true;
                comboBoxGroupID.SelectedIndex = 0;
                // Assigning 0 raises no change event when the index is already 0, so the panel is
                // refreshed directly as well.
                changeGroupID(comboBoxGroupID.SelectedIndex);
            }
            else
            {
                buttonSetParams.Enabled = false;
            }


            // The first pass counts the animals whose matched pump has the default PumpState and
            // no AdministrationReasonOfStop, so RowCount is set before any cell is written.
            if (m_PumpDetMode == PumpDetectMode.APPEND)
            {
                int cnt = 0;
                for (int i = 0; i < m_StudyHist.AnimalInfos.Count; i++)
                {
                    for (int j = 0; j < m_PumpList.Count; j++)
                    {
                        if (m_StudyHist.AnimalInfos[i].PumpID == m_PumpList[j].PumpSerialNumber)
                        {
                            if (m_PumpList[j].PumpState == default(PumpStateType) && m_StudyHist.AnimalInfos[i].AdministrationReasonOfStop == null)
                            {
                                cnt++;
                                break;
                            }
                        }
                    }
                }
                dataGridViewAnimalGroup.RowCount = cnt;
            }
            else
            {
                dataGridViewAnimalGroup.RowCount = m_StudyHist.AnimalInfos.Count;
            }

            // numRow advances only for animals that get a row, while i keeps the position in
            // AnimalInfos; that position is saved in the hidden list-index column.
            int numRow = 0;
            for (int i = 0; i < m_StudyHist.AnimalInfos.Count; i++)
            {
                // Same test as the counting pass, inverted: a matched pump with a non-default
                // state or a stop reason hides the animal.
                if (m_PumpDetMode == PumpDetectMode.APPEND)
                {
                    bool skip = false;
                    for (int j = 0; j < m_PumpList.Count; j++)
                    {
                        if (m_StudyHist.AnimalInfos[i].PumpID == m_PumpList[j].PumpSerialNumber)
                        {
                            if (m_PumpList[j].PumpState != default(PumpStateType) || m_StudyHist.AnimalInfos[i].AdministrationReasonOfStop != null)
                            {
                                skip = true;
                                break;
                            }
                        }
                    }
                    if (skip)
                    {
                        continue;
                    }
                }

                dataGridViewAnimalGroup.Rows[numRow].Cells[COL_ANIMAL_ID].Value = m_StudyHist.AnimalInfos[i].AnimalID;
                dataGridViewAnimalGroup.Rows[numRow].Cells[COL_WEIGHT].Value = m_StudyHist.AnimalInfos[i].AnimalWeight;

                // Only the displayed text changes: the first character keeps just its low six
                // bits, and the stored PumpID is left as it was.
                char[] c = m_StudyHist.AnimalInfos[i].PumpID.ToCharArray();
                c[0] &= (char)0x3F;
                dataGridViewAnimalGroup.Rows[numRow].Cells[COL_PUMP_ID].Value = new string(c);

                // Every earlier schedule of a shown animal is wiped, so an animal without a new
                // group carries no stale times; buttonNext_Click fills these fields again from the
                // grid.
                m_StudyHist.AnimalInfos[i].UseActivation = false;
                m_StudyHist.AnimalInfos[i].ActivationStartTime = 0.0M;
                m_StudyHist.AnimalInfos[i].UseKVO = false;

                m_StudyHist.AnimalInfos[i].GroupID = string.Empty;
                m_StudyHist.AnimalInfos[i].KVOStartTime = string.Empty;
                m_StudyHist.AnimalInfos[i].ExchangeStartTime = string.Empty;
                m_StudyHist.AnimalInfos[i].FlushingStartTime = string.Empty;
                m_StudyHist.AnimalInfos[i].AdministrationStartTime = string.Empty;
                m_StudyHist.AnimalInfos[i].PumpStartTime = string.Empty;

                m_StudyHist.AnimalInfos[i].StartAllTime = string.Empty;
                m_StudyHist.AnimalInfos[i].AbortAllTime = string.Empty;
                m_StudyHist.AnimalInfos[i].IndividualStartTime = string.Empty;
                m_StudyHist.AnimalInfos[i].IndividualAbortTime = string.Empty;

                // The group and time cells receive the just-cleared empty strings, never null,
                // which the group-count loops and buttonNext_Click rely on when they call ToString
                // on them.
                dataGridViewAnimalGroup.Rows[numRow].Cells[COL_GROUP_ID].Value = m_StudyHist.AnimalInfos[i].GroupID;
                dataGridViewAnimalGroup.Rows[numRow].Cells[COL_FLUSHING_FR].Value = string.Empty;
                dataGridViewAnimalGroup.Rows[numRow].Cells[COL_TOTAL_DV].Value = string.Empty;
                dataGridViewAnimalGroup.Rows[numRow].Cells[COL_KVO_STIME].Value = m_StudyHist.AnimalInfos[i].KVOStartTime;
                dataGridViewAnimalGroup.Rows[numRow].Cells[COL_EXCHANGE_STIME].Value = m_StudyHist.AnimalInfos[i].ExchangeStartTime;
                dataGridViewAnimalGroup.Rows[numRow].Cells[COL_FLUSHING_STIME].Value = m_StudyHist.AnimalInfos[i].FlushingStartTime;
                dataGridViewAnimalGroup.Rows[numRow].Cells[COL_ADMIN_STIME].Value = m_StudyHist.AnimalInfos[i].AdministrationStartTime;

                // D3 pads the index to three digits so text order matches number order: index 9 is
                // stored as 009 and sorts before 010.
                dataGridViewAnimalGroup.Rows[numRow].Cells[COL_LIST_INDEX].Value = String.Format("{0:D3}", i);
                numRow++;

            }
            // Paints the freshly filled rows at once instead of waiting up to a second for the
            // first tick.
            timerCheckStartTime_Tick(null, null);
            return true;
        }

        /// <summary>
        /// Handles only the Weight column. A typed weight is parsed, refused below 0.1 and rounded
        /// to one decimal. Whatever the outcome, the finally block then checks the cell against the
        /// row's group weight range and unassigns the row when it falls outside.
        /// </summary>
        void dataGridViewAnimalGroupCoupling_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores events for header or out-of-range row indexes.
            if (e.RowIndex < 0 || e.RowIndex >= dataGridViewAnimalGroup.RowCount)
            {
                return;
            }

            int columnIndex = e.ColumnIndex;

            if (columnIndex == COL_WEIGHT)
            {
                try
                {
                    // An empty cell leaves the stored weight alone, but the finally block still
                    // runs, and Convert.ToDecimal reads the null cell as 0, which fails any
                    // positive lower bound of an assigned group.
                    if (dataGridViewAnimalGroup.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
                    {
                        return;
                    }
                    decimal weight = Convert.ToDecimal(dataGridViewAnimalGroup.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                    // Values below 0.1 get a message and the cell is reset to the animal's stored
                    // weight.
                    if (weight < 0.1M)
                    {
                        MessageBox.Show(MsgBoxCellValidation_InvalidWeightRangeMessage, MsgBoxCellValidation_Caption);
                        dataGridViewAnimalGroup.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = m_StudyHist.AnimalInfos[e.RowIndex].AnimalWeight;
                        return;
                    }
                    // Half away from zero to one decimal: 25.25 becomes 25.3 and 25.24 becomes
                    // 25.2; the cell shows the rounded text and the study history keeps the same
                    // rounded number.
                    dataGridViewAnimalGroup.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Math.Round(weight, 1, MidpointRounding.AwayFromZero).ToString();
                    m_StudyHist.AnimalInfos[e.RowIndex].AnimalWeight = Math.Round(weight, 1, MidpointRounding.AwayFromZero);
                }
                catch (Exception)
                {
                    // Text that does not parse as a number lands here; the cell is put back to the
                    // stored weight, which the finally block then range-checks.
                    MessageBox.Show(MsgBoxCellValidation_InvalidWeightValueMessage, MsgBoxCellValidation_Caption);
                    dataGridViewAnimalGroup.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = m_StudyHist.AnimalInfos[e.RowIndex].AnimalWeight;
                }
                finally
                {
                    // The finally block runs after every path above, including the early returns,
                    // so the value checked is whatever the cell now holds: the rounded entry or
                    // the restored stored weight. A row with an empty group is not checked.
                    if (dataGridViewAnimalGroup.Rows[e.RowIndex].Cells[COL_GROUP_ID].Value != null)
                    {
                        string groupID = dataGridViewAnimalGroup.Rows[e.RowIndex].Cells[COL_GROUP_ID].Value.ToString();
                        if (!string.IsNullOrEmpty(groupID))
                        {
                            // Combo items and m_GroupInfos share their order, so the item index
                            // selects the group whose weight range applies.
                            int index = comboBoxGroupID.Items.IndexOf(groupID);
                            if (index < comboBoxGroupID.Items.Count && index >= 0)
                            {
                                // Example: with a range of 200 to 300, a weight of 310 fails; the
                                // row loses its group and administration time, and its flushing
                                // time is blanked.
                                if (Convert.ToDecimal(dataGridViewAnimalGroup.Rows[e.RowIndex].Cells[e.ColumnIndex].Value) < m_GroupInfos[index].WeightRangeLower ||
                                    Convert.ToDecimal(dataGridViewAnimalGroup.Rows[e.RowIndex].Cells[e.ColumnIndex].Value) > m_GroupInfos[index].WeightRangeUpper)
                                {
                                    MessageBox.Show(MsgBoxAnimalWeightError_Message, MsgBoxAnimalWeightError_Caption);

                                    if (dataGridViewAnimalGroup.Rows[e.RowIndex].Cells[COL_GROUP_ID].Value != null)
                                    {
                                        dataGridViewAnimalGroup.Rows[e.RowIndex].Cells[COL_GROUP_ID].Value = string.Empty;
                                    }

                                    if (dataGridViewAnimalGroup.Rows[e.RowIndex].Cells[COL_ADMIN_STIME].Value != null)
                                    {
                                        dataGridViewAnimalGroup.Rows[e.RowIndex].Cells[COL_ADMIN_STIME].Value = string.Empty;
                                    }
                                    if (dataGridViewAnimalGroup.Rows[e.RowIndex].Cells[COL_FLUSHING_STIME].Value != null)
                                    {
                                        // The no-value marker written for groups without KVO is
                                        // kept; only a real flushing time is erased.
                                        if (!dataGridViewAnimalGroup.Rows[e.RowIndex].Cells[COL_FLUSHING_STIME].Value.ToString().Equals(UserDef.NoMessage))
                                        {
                                            dataGridViewAnimalGroup.Rows[e.RowIndex].Cells[COL_FLUSHING_STIME].Value = string.Empty;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // A group ID no longer in the combo list counts as out of range
                                // and is unassigned the same way.
                                MessageBox.Show(MsgBoxAnimalWeightError_Message, MsgBoxAnimalWeightError_Caption);
                                if (dataGridViewAnimalGroup.Rows[e.RowIndex].Cells[COL_GROUP_ID].Value != null)
                                {
                                    dataGridViewAnimalGroup.Rows[e.RowIndex].Cells[COL_GROUP_ID].Value = string.Empty;
                                }
                                if (dataGridViewAnimalGroup.Rows[e.RowIndex].Cells[COL_ADMIN_STIME].Value != null)
                                {
                                    dataGridViewAnimalGroup.Rows[e.RowIndex].Cells[COL_ADMIN_STIME].Value = string.Empty;
                                }
                                if (dataGridViewAnimalGroup.Rows[e.RowIndex].Cells[COL_FLUSHING_STIME].Value != null)
                                {
                                    if (!dataGridViewAnimalGroup.Rows[e.RowIndex].Cells[COL_FLUSHING_STIME].Value.ToString().Equals(UserDef.NoMessage))
                                    {
                                        dataGridViewAnimalGroup.Rows[e.RowIndex].Cells[COL_FLUSHING_STIME].Value = string.Empty;
                                    }
                                }
                            }
                        }
                    }
                    else // GroupID is not set yet.
                    {
                        // Filled rows hold empty strings rather than null in the group cell, so
                        // this branch is for rows setStudyData never filled; they get the same
                        // message and blanking.
                        MessageBox.Show(MsgBoxAnimalWeightError_Message, MsgBoxAnimalWeightError_Caption);
                        if (dataGridViewAnimalGroup.Rows[e.RowIndex].Cells[COL_GROUP_ID].Value != null)
                        {
                            dataGridViewAnimalGroup.Rows[e.RowIndex].Cells[COL_GROUP_ID].Value = string.Empty;
                        }
                        if (dataGridViewAnimalGroup.Rows[e.RowIndex].Cells[COL_ADMIN_STIME].Value != null)
                        {
                            dataGridViewAnimalGroup.Rows[e.RowIndex].Cells[COL_ADMIN_STIME].Value = string.Empty;
                        }
                        if (dataGridViewAnimalGroup.Rows[e.RowIndex].Cells[COL_FLUSHING_STIME].Value != null)
                        {
                            if (!dataGridViewAnimalGroup.Rows[e.RowIndex].Cells[COL_FLUSHING_STIME].Value.ToString().Equals(UserDef.NoMessage))
                            {
                                dataGridViewAnimalGroup.Rows[e.RowIndex].Cells[COL_FLUSHING_STIME].Value = string.Empty;
                            }
                        }

                    }
                }

            }
        }

        /// <summary>
        /// Shows the chosen group's details and its reachable dose range. The lower bound passes
        /// flow value 0.1 with the lightest allowed weight, the upper bound 10.0 with the heaviest,
        /// both with the group concentration converted to ug/ml, through Calc.convertFlowRate2Dose;
        /// the infusion unit then decides how the two bounds appear. Returns false without changes
        /// for an index past the combo list.
        /// </summary>
        private bool changeGroupID(int number)
        {
            if (number >= comboBoxGroupID.Items.Count)
            {
                return false;
            }

            textBoxGroupID.Text = m_GroupInfos[number].GroupID;
            textBoxCompoundID.Text = m_GroupInfos[number].ComposedID;
            textBoxConcentration.Text = m_GroupInfos[number].Concentration.ToString();
            // Item 0 of UserDef.ConcentrationUnitList is used for ug_ml, item 1 for mg_ml and item
            // 2 for g_ml; an unknown unit shows nothing.
            switch (m_GroupInfos[number].CUnit)
            {
                case ConcentrationUnitType.g_ml:
                    textBoxConcentrationUnit.Text = UserDef.ConcentrationUnitList[2];
                    break;
                case ConcentrationUnitType.mg_ml:
                    textBoxConcentrationUnit.Text = UserDef.ConcentrationUnitList[1];
                    break;
                case ConcentrationUnitType.ug_ml:
                    textBoxConcentrationUnit.Text = UserDef.ConcentrationUnitList[0];
                    break;
                default:
                    textBoxConcentrationUnit.Text = string.Empty;
                    break;
            }
            textBoxWeightRangeLow.Text = m_GroupInfos[number].WeightRangeLower.ToString();
            textBoxWeightRangeHigh.Text = m_GroupInfos[number].WeightRangeUpper.ToString();

            decimal dlower_ug_hr = Calc.convertFlowRate2Dose(0.1M, m_GroupInfos[number].WeightRangeLower, Calc.convertConcentrationUnit(m_GroupInfos[number].Concentration, m_GroupInfos[number].CUnit, ConcentrationUnitType.ug_ml));
            decimal dupper_ug_hr = Calc.convertFlowRate2Dose(10.0M, m_GroupInfos[number].WeightRangeUpper, Calc.convertConcentrationUnit(m_GroupInfos[number].Concentration, m_GroupInfos[number].CUnit, ConcentrationUnitType.ug_ml));

            // Bounds in the wrong order show the no-value marker in both boxes. This result is
            // what stays visible when the infusion unit matches no case below.
            if (dlower_ug_hr <= dupper_ug_hr)
            {
                textBoxDoseRangeLow.Text = dlower_ug_hr.ToString();
                textBoxDoseRangeHigh.Text = dupper_ug_hr.ToString();
            }
            else
            {
                textBoxDoseRangeLow.Text = UserDef.NoMessage;
                textBoxDoseRangeHigh.Text = UserDef.NoMessage;
            }


            switch (m_GroupInfos[number].IProtocol.InfUnit)
            {
                // Flow-rate protocols carry no dose, so the unit and both bounds show the marker.
                case InfusionUnitType.ul_hr:
                    textBoxDoseUnit.Text = UserDef.NoMessage;
                    textBoxDoseRangeLow.Text = UserDef.NoMessage;
                    textBoxDoseRangeHigh.Text = UserDef.NoMessage;
                    break;
                case InfusionUnitType.ug_kg_hr:
                    textBoxDoseUnit.Text = UserDef.InfusionUnitList[1];
                    if (dlower_ug_hr <= dupper_ug_hr)
                    {
                        textBoxDoseRangeLow.Text = dlower_ug_hr.ToString();
                        textBoxDoseRangeHigh.Text = dupper_ug_hr.ToString();
                    }
                    else
                    {
                        textBoxDoseRangeLow.Text = UserDef.NoMessage;
                        textBoxDoseRangeHigh.Text = UserDef.NoMessage;
                    }
                    break;
                case InfusionUnitType.mg_kg_hr:
                    // Dividing by 1000 turns the ug-based bounds into mg, so 1500 is shown as 1.5.
                    textBoxDoseUnit.Text = UserDef.InfusionUnitList[2];
                    if (dlower_ug_hr <= dupper_ug_hr)
                    {
                        textBoxDoseRangeLow.Text = (dlower_ug_hr / 1000.0M).ToString();
                        textBoxDoseRangeHigh.Text = (dupper_ug_hr / 1000.0M).ToString();
                    }
                    else
                    {
                        textBoxDoseRangeLow.Text = UserDef.NoMessage;
                        textBoxDoseRangeHigh.Text = UserDef.NoMessage;
                    }
                    break;
                case InfusionUnitType.ug_kg_day:
                    textBoxDoseUnit.Text = UserDef.InfusionUnitList[3];
                    if (dlower_ug_hr <= dupper_ug_hr)
                    {
                        textBoxDoseRangeLow.Text = (dlower_ug_hr / 24.0M).ToString();
                        textBoxDoseRangeHigh.Text = (dupper_ug_hr / 24.0M).ToString();
                    }
                    else
                    {
                        textBoxDoseRangeLow.Text = UserDef.NoMessage;
                        textBoxDoseRangeHigh.Text = UserDef.NoMessage;
                    }
                    break;
                case InfusionUnitType.mg_kg_day:
                    textBoxDoseUnit.Text = UserDef.InfusionUnitList[4];
                    if (dlower_ug_hr <= dupper_ug_hr)
                    {
                        textBoxDoseRangeLow.Text = (dlower_ug_hr / 1000.0M / 24.0M).ToString();
                        textBoxDoseRangeHigh.Text = (dupper_ug_hr / 1000.0M / 24.0M).ToString();
                    }
                    else
                    {
                        textBoxDoseRangeLow.Text = UserDef.NoMessage;
                        textBoxDoseRangeHigh.Text = UserDef.NoMessage;
                    }
                    break;
                default:
                    break;
            }

            return true;
        }

        /// <summary>
        /// Stops the colour timer, sets the study's KVOSkip to true and InfusionProtcolButton to
        /// false, and raises clickBackButton. Nothing in the grid is saved.
        /// </summary>
        private void buttonBack_Click(object sender, EventArgs e)
        {
            timerCheckStartTime.Stop();
            m_StudyHist.KVOInfo.KVOSkip = true;
            m_StudyHist.KVOInfo.InfusionProtcolButton = false;
            if (clickBackButton != null)
            {
                clickBackButton(sender, e);
            }
        }

        /// <summary>
        /// Commits the step, in an order that matters: pumps are checked, then group assignment,
        /// then the grid is sorted back into study order so row numRow lines up with animal i, then
        /// late start times are confirmed, and only then are the animals' groups, schedules and
        /// protocols written. Each failed check returns before any animal is written and without
        /// raising clickNextButton.
        /// </summary>
        private void buttonNext_Click(object sender, EventArgs e)
        {

            bool changeGroup = false;
            int numRow = 0;
            int i;
            int j;
            int pumpCount = 0;

            // Pump activation state is reloaded into the shared list first, so the checks below
            // see current data.
            m_DM.loadPumpActStateData(ref m_PumpList, m_DM.BaseDirectory);
            // Counts animal and pump matches; fewer matches than animals means some animal's pump
            // is missing from the detected list, and the step stops with a message.
            for (i = 0; i < m_StudyHist.AnimalInfos.Count; i++)
            {
                for (j = 0; j < m_PumpList.Count; j++)
                {
                    if (m_StudyHist.AnimalInfos[i].PumpID == m_PumpList[j].PumpSerialNumber)
                    {
                        pumpCount++;
                    }
                }
            }
            if (pumpCount < m_StudyHist.AnimalInfos.Count)
            {
                MessageBox.Show(MsgBoxPumpError_Message, MsgBoxPumpError_Caption);
                return;
            }


            // In NORMAL mode the study's group list is kept when it matches the edited groups by
            // count and by IsEqual in order; otherwise it is emptied and refilled below from the
            // groups the rows use. APPEND never empties it but still adds missing groups.
            if (m_PumpDetMode == PumpDetectMode.NORMAL)
            {
                if (m_StudyHist.GroupInfos.Count != m_GroupInfos.Count)
                {
                    m_StudyHist.GroupInfos.Clear();
                    changeGroup = true;
                }
                else
                {
                    for (i = 0; i < m_GroupInfos.Count; i++)
                    {
                        if (!m_GroupInfos[i].IsEqual(m_StudyHist.GroupInfos[i]))
                        {
                            m_StudyHist.GroupInfos.Clear();
                            changeGroup = true;
                            break;
                        }
                    }
                }
            }
            else
            {
                changeGroup = true;
            }

            // cnt counts the animals hidden in APPEND mode, using the test setStudyData used; the
            // loops below pair grid row numRow with animal index i starting from cnt.
            int cnt = 0;
            if (m_PumpDetMode == PumpDetectMode.APPEND)
            {
                for (i = 0; i < m_StudyHist.AnimalInfos.Count; i++)
                {
                    for (j = 0; j < m_PumpList.Count; j++)
                    {
                        if (m_StudyHist.AnimalInfos[i].PumpID == m_PumpList[j].PumpSerialNumber)
                        {
                            if (m_PumpList[j].PumpState != default(PumpStateType) || m_StudyHist.AnimalInfos[i].AdministrationReasonOfStop != null)
                            {
                                cnt++;
                                break;
                            }
                        }
                    }
                }
            }

            // Each shown row must carry a group; an empty group cell stops the step with a
            // message.
            numRow = 0;
            for (i = cnt; i < m_StudyHist.AnimalInfos.Count; i++)
            {
                if (dataGridViewAnimalGroup.Rows[numRow].Cells[COL_GROUP_ID].Value.ToString() == string.Empty)
                {
                    MessageBox.Show(MsgBoxNoGrouAssignedError_Message, MsgBoxNoGrouAssignedError_Caption);
                    return;
                }
                numRow++;
            }

            // Sorting on the hidden zero-padded index undoes any sort made by clicking a column
            // header, so row order matches AnimalInfos order again.
            dataGridViewAnimalGroup.Sort(dataGridViewAnimalGroup.Columns[COL_LIST_INDEX], ListSortDirection.Ascending);
            // A row is late when its KVO start has passed, or, for rows showing the no-value
            // marker instead of a KVO time, its administration start. Times are parsed with
            // UserDef.DateTimeFormat, the format they were written with.
            int errORcnt = 0;
            numRow = 0;
            for (i = cnt; i < m_StudyHist.AnimalInfos.Count; i++)
            {
                if (dataGridViewAnimalGroup.Rows[numRow].Cells[COL_GROUP_ID].Value != null)
                {
                    if (dataGridViewAnimalGroup.Rows[numRow].Cells[COL_KVO_STIME].Value.ToString() != UserDef.NoMessage)
                    {
                        if (DateTime.ParseExact(dataGridViewAnimalGroup.Rows[numRow].Cells[COL_KVO_STIME].Value.ToString(), UserDef.DateTimeFormat, null) < DateTime.Now)
                        {
                            errORcnt++;
                        }
                    }
                    else
                    {
                        if (DateTime.ParseExact(dataGridViewAnimalGroup.Rows[numRow].Cells[COL_ADMIN_STIME].Value.ToString(), UserDef.DateTimeFormat, null) < DateTime.Now)
                        {
                            errORcnt++;
                        }
                    }
                }

                numRow++;
            }

            if (errORcnt > 0)
            {
                // Cancel clears each late row, repaints the colours and stays on this step so the
                // user can set new times; OK continues with the late times as they are.
                if (MessageBox.Show(MsgBoxDateHasBeenPastError_Message, MsgBoxDateHasBeenPastError_Caption, MessageBoxButtons.OKCancel) != System.Windows.Forms.DialogResult.OK)
                {
                    numRow = 0;
                    for (i = cnt; i < m_StudyHist.AnimalInfos.Count; i++)
                    {
                        if (dataGridViewAnimalGroup.Rows[numRow].Cells[COL_GROUP_ID].Value != null)
                        {
                            if (dataGridViewAnimalGroup.Rows[numRow].Cells[COL_KVO_STIME].Value.ToString() != UserDef.NoMessage)
                            {
                                if (DateTime.ParseExact(dataGridViewAnimalGroup.Rows[numRow].Cells[COL_KVO_STIME].Value.ToString(), UserDef.DateTimeFormat, null) < DateTime.Now)
                                {
                                    this.clearRowData(numRow);
                                }
                            }
                            else
                            {
                                if (DateTime.ParseExact(dataGridViewAnimalGroup.Rows[numRow].Cells[COL_ADMIN_STIME].Value.ToString(), UserDef.DateTimeFormat, null) < DateTime.Now)
                                {
                                    this.clearRowData(numRow);
                                }
                            }
                        }
                        numRow++;
                    }
                    timerCheckStartTime_Tick(null, null);
                    return;
                }
            }


            // Write-back pass: each row's group and time texts go into its animal, and while
            // changeGroup is set, any group a row uses that is not yet in the study list is copied
            // in from m_GroupInfos.
            numRow = 0;
            for (i = cnt; i < m_StudyHist.AnimalInfos.Count; i++)
            {
                if (dataGridViewAnimalGroup.Rows[numRow].Cells[COL_GROUP_ID].Value != null)
                {
                    m_StudyHist.AnimalInfos[i].GroupID = dataGridViewAnimalGroup.Rows[numRow].Cells[COL_GROUP_ID].Value.ToString();
                    if (changeGroup)
                    {
                        bool newGroup = true;
                        for (j = 0; j < m_StudyHist.GroupInfos.Count; j++)
                        {
                            if (m_StudyHist.GroupInfos[j].GroupID.Equals(m_StudyHist.AnimalInfos[i].GroupID))
                            {
                                newGroup = false;
                                break;
                            }
                        }
                        if (newGroup)
                        {
                            for (j = 0; j < m_GroupInfos.Count; j++)
                            {
                                if (m_GroupInfos[j].GroupID.Equals(m_StudyHist.AnimalInfos[i].GroupID))
                                {
                                    m_StudyHist.GroupInfos.Add(m_GroupInfos[j]);
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    m_StudyHist.AnimalInfos[i].GroupID = string.Empty;
                }

                // A null time cell is stored as an empty string.
                if (dataGridViewAnimalGroup.Rows[numRow].Cells[COL_KVO_STIME].Value != null)
                {
                    m_StudyHist.AnimalInfos[i].KVOStartTime = dataGridViewAnimalGroup.Rows[numRow].Cells[COL_KVO_STIME].Value.ToString();
                }
                else
                {
                    m_StudyHist.AnimalInfos[i].KVOStartTime = string.Empty;
                }

                if (dataGridViewAnimalGroup.Rows[numRow].Cells[COL_EXCHANGE_STIME].Value != null)
                {
                    m_StudyHist.AnimalInfos[i].ExchangeStartTime = dataGridViewAnimalGroup.Rows[numRow].Cells[COL_EXCHANGE_STIME].Value.ToString();
                }
                else
                {
                    m_StudyHist.AnimalInfos[i].ExchangeStartTime = string.Empty;
                }

                if (dataGridViewAnimalGroup.Rows[numRow].Cells[COL_FLUSHING_STIME].Value != null)
                {
                    m_StudyHist.AnimalInfos[i].FlushingStartTime = dataGridViewAnimalGroup.Rows[numRow].Cells[COL_FLUSHING_STIME].Value.ToString();
                }
                else
                {
                    m_StudyHist.AnimalInfos[i].FlushingStartTime = string.Empty;
                }

                if (dataGridViewAnimalGroup.Rows[numRow].Cells[COL_ADMIN_STIME].Value != null)
                {
                    m_StudyHist.AnimalInfos[i].AdministrationStartTime = dataGridViewAnimalGroup.Rows[numRow].Cells[COL_ADMIN_STIME].Value.ToString();
                }
                else
                {
                    m_StudyHist.AnimalInfos[i].AdministrationStartTime = string.Empty;
                }

                // Activation, KVO use and dead-volume settings come from the matching study group;
                // an animal without a group keeps the flags reset in setStudyData.
                if (m_StudyHist.AnimalInfos[i].GroupID != string.Empty)
                {
                    for (j = 0; j < m_StudyHist.GroupInfos.Count; j++)
                    {
                        if (m_StudyHist.AnimalInfos[i].GroupID.Equals(m_StudyHist.GroupInfos[j].GroupID))
                        {
                            m_StudyHist.AnimalInfos[i].UseActivation = m_StudyHist.GroupInfos[j].UseActivation;
                            m_StudyHist.AnimalInfos[i].ActivationStartTime = m_StudyHist.GroupInfos[j].ActivationStartTime;
                            m_StudyHist.AnimalInfos[i].UseKVO = m_StudyHist.GroupInfos[j].UseKVO;
                            m_StudyHist.AnimalInfos[i].DVSetting.Copy(m_StudyHist.GroupInfos[j].DVSetting);
                        }
                    }
                }

                // InfusionDVSetting starts as a copy of the animal's settings. With KVO the
                // flushing rate is read from the row and the flushing duration in minutes becomes
                // TotalDeadVolume / rate * 60 rounded up: 10 / 7 * 60 is about 85.7, stored as 86.
                m_StudyHist.AnimalInfos[i].InfusionDVSetting.Copy(m_StudyHist.AnimalInfos[i].DVSetting);
                if (m_StudyHist.AnimalInfos[i].UseKVO == true)
                {
                    m_StudyHist.AnimalInfos[i].InfusionDVSetting.FlushingFlowRate = Convert.ToDecimal(dataGridViewAnimalGroup.Rows[numRow].Cells[COL_FLUSHING_FR].Value);
                    m_StudyHist.AnimalInfos[i].InfusionDVSetting.FlushingDuration = Math.Ceiling(m_StudyHist.AnimalInfos[i].InfusionDVSetting.TotalDeadVolume / m_StudyHist.AnimalInfos[i].InfusionDVSetting.FlushingFlowRate * 60.0M);
                }


                // The pump starts at the KVO time when KVO is used, otherwise at the
                // administration time.
                if (m_StudyHist.AnimalInfos[i].UseKVO == true)
                {
                    m_StudyHist.AnimalInfos[i].PumpStartTime = m_StudyHist.AnimalInfos[i].KVOStartTime;
                }
                else
                {
                    m_StudyHist.AnimalInfos[i].PumpStartTime = m_StudyHist.AnimalInfos[i].AdministrationStartTime;
                }


                if (m_StudyHist.AnimalInfos[i].GroupID != string.Empty)
                {

                    for (j = 0; j < m_StudyHist.GroupInfos.Count; j++)
                    {

                        // Every study group visited here, not only the matching one, has UseSteps
                        // capped at 15.
                        if (m_StudyHist.GroupInfos[j].IProtocol.UseSteps > 15)
                        {
                            m_StudyHist.GroupInfos[j].IProtocol.UseSteps = 15;
                        }

                        // The animal's protocol is stored as a flow rate (InfUnit ul_hr) with the
                        // group's time unit, step count and wake-up interval; step amounts are
                        // converted with this animal's weight and the group concentration in
                        // ug/ml, rounded half away from zero to one decimal.
                        if (m_StudyHist.AnimalInfos[i].GroupID.Equals(m_StudyHist.GroupInfos[j].GroupID))
                        {
                            m_StudyHist.AnimalInfos[i].m_InfusionProtocol.InfUnit = InfusionUnitType.ul_hr;
                            m_StudyHist.AnimalInfos[i].m_InfusionProtocol.TUnit = m_StudyHist.GroupInfos[j].IProtocol.TUnit;
                            m_StudyHist.AnimalInfos[i].m_InfusionProtocol.UseSteps = m_StudyHist.GroupInfos[j].IProtocol.UseSteps;
                            m_StudyHist.AnimalInfos[i].m_InfusionProtocol.WakeupIntervalSelect = m_StudyHist.GroupInfos[j].WakeupIntervalSelect;
                            for (int st = 0; st < m_StudyHist.GroupInfos[j].IProtocol.InfusionStepMax; st++)
                            {
                                // With KVO in use the first UserDef.KVOShift steps are copied
                                // unconverted; the remaining steps go through the dose-unit
                                // conversion.
                                if (m_StudyHist.GroupInfos[j].UseKVO == true && st < UserDef.KVOShift)
                                {
                                    m_StudyHist.AnimalInfos[i].m_InfusionProtocol.InfusionAmount[st] = m_StudyHist.GroupInfos[j].IProtocol.InfusionAmount[st];
                                }
                                else
                                {
                                    switch (m_StudyHist.GroupInfos[j].IProtocol.InfUnit)
                                    {
                                        // Amounts already in ul/hr are copied without conversion.
                                        case InfusionUnitType.ul_hr:
                                            m_StudyHist.AnimalInfos[i].m_InfusionProtocol.InfusionAmount[st] = m_StudyHist.GroupInfos[j].IProtocol.InfusionAmount[st];
                                            break;
                                        case InfusionUnitType.ug_kg_hr:
                                            m_StudyHist.AnimalInfos[i].m_InfusionProtocol.InfusionAmount[st] = Math.Round(Calc.convertDose2FlowRate(m_StudyHist.GroupInfos[j].IProtocol.InfusionAmount[st], m_StudyHist.AnimalInfos[i].AnimalWeight, Calc.convertConcentrationUnit(m_StudyHist.GroupInfos[j].Concentration, m_StudyHist.GroupInfos[j].CUnit, ConcentrationUnitType.ug_ml)), 1, MidpointRounding.AwayFromZero);
                                            break;
                                        case InfusionUnitType.mg_kg_hr:
                                            // mg amounts are multiplied by 1000 into ug before
                                            // conversion, the scale the ug_kg_hr case passes.
                                            m_StudyHist.AnimalInfos[i].m_InfusionProtocol.InfusionAmount[st] = Math.Round(Calc.convertDose2FlowRate(m_StudyHist.GroupInfos[j].IProtocol.InfusionAmount[st] * 1000.0M, m_StudyHist.AnimalInfos[i].AnimalWeight, Calc.convertConcentrationUnit(m_StudyHist.GroupInfos[j].Concentration, m_StudyHist.GroupInfos[j].CUnit, ConcentrationUnitType.ug_ml)), 1, MidpointRounding.AwayFromZero);
                                            break;
                                        case InfusionUnitType.ug_kg_day:
                                            m_StudyHist.AnimalInfos[i].m_InfusionProtocol.InfusionAmount[st] = Math.Round(Calc.convertDose2FlowRate(m_StudyHist.GroupInfos[j].IProtocol.InfusionAmount[st] * 24.0M, m_StudyHist.AnimalInfos[i].AnimalWeight, Calc.convertConcentrationUnit(m_StudyHist.GroupInfos[j].Concentration, m_StudyHist.GroupInfos[j].CUnit, ConcentrationUnitType.ug_ml)), 1, MidpointRounding.AwayFromZero);
                                            break;
                                        case InfusionUnitType.mg_kg_day:
                                            m_StudyHist.AnimalInfos[i].m_InfusionProtocol.InfusionAmount[st] = Math.Round(Calc.convertDose2FlowRate(m_StudyHist.GroupInfos[j].IProtocol.InfusionAmount[st] * 1000.0M * 24.0M, m_StudyHist.AnimalInfos[i].AnimalWeight, Calc.convertConcentrationUnit(m_StudyHist.GroupInfos[j].Concentration, m_StudyHist.GroupInfos[j].CUnit, ConcentrationUnitType.ug_ml)), 1, MidpointRounding.AwayFromZero);
                                            break;
                                        default:
                                            break;
                                    }
                                }

                                // Timing fields are copied unchanged for every step up to
                                // InfusionStepMax, whether or not its amount was converted.
                                m_StudyHist.AnimalInfos[i].m_InfusionProtocol.Duration[st] = m_StudyHist.GroupInfos[j].IProtocol.Duration[st];
                                m_StudyHist.AnimalInfos[i].m_InfusionProtocol.EndTime[st] = m_StudyHist.GroupInfos[j].IProtocol.EndTime[st];
                                m_StudyHist.AnimalInfos[i].m_InfusionProtocol.RepeatTimes[st] = m_StudyHist.GroupInfos[j].IProtocol.RepeatTimes[st];
                                m_StudyHist.AnimalInfos[i].m_InfusionProtocol.StartTime[st] = m_StudyHist.GroupInfos[j].IProtocol.StartTime[st];
                                m_StudyHist.AnimalInfos[i].m_InfusionProtocol.ProgramID[st] = m_StudyHist.GroupInfos[j].IProtocol.ProgramID[st];
                            }


                        }
                    }
                }

                numRow++;
            }

            if (clickNextButton != null)
            {
                clickNextButton(sender, e);
            }

        }


        /// <summary>
        /// Returns false when the given time is earlier than now after both are cut to the
        /// precision of UserDef.DateTimeFormat by formatting and parsing them back. If that format
        /// stops at minutes, 10:05:59 and 10:05:00 compare equal, so the current minute still
        /// counts as not past.
        /// </summary>
        private bool checkInfusionTime(DateTime infusionTime)
        {
            DateTime infStartTime;

            DateTime nowTime = DateTime.Now;
            DateTime nowTime2 = DateTime.ParseExact(nowTime.ToString(UserDef.DateTimeFormat), UserDef.DateTimeFormat, null);
            infStartTime = DateTime.ParseExact(infusionTime.ToString(UserDef.DateTimeFormat), UserDef.DateTimeFormat, null);

            if (infStartTime < nowTime2)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Assigns the selected group to the current row and derives its schedule from the picker
        /// time. Needs at least one group, and the current row's weight must lie inside the group's
        /// range or nothing changes. Afterwards selection moves down one row so the next animal can
        /// be set, optionally after Stagger.
        /// </summary>
        private void buttonSetParams_Click(object sender, EventArgs e)
        {
            if (comboBoxGroupID.Items.Count == 0)
            {
                return;
            }

            // The Weight cell is found by column name; Convert.ToDecimal reads a null cell as 0,
            // which fails any positive lower bound.
            decimal weight = Convert.ToDecimal(dataGridViewAnimalGroup.CurrentRow.Cells["Weight"].Value);
            if (weight > m_GroupInfos[comboBoxGroupID.SelectedIndex].WeightRangeUpper ||
                    weight < m_GroupInfos[comboBoxGroupID.SelectedIndex].WeightRangeLower)
            {
                MessageBox.Show(MsgBoxAnimalWeightError_Message, MsgBoxAnimalWeightError_Caption);
                return;
            }

            int rowindex = dataGridViewAnimalGroup.CurrentCell.RowIndex;
            dataGridViewAnimalGroup.Rows[rowindex].Cells[COL_GROUP_ID].Value = comboBoxGroupID.SelectedItem.ToString();

            // Counts distinct groups in use: each combo group counts once if any row carries it,
            // so rows with A, A and B give 2.
            int groupcount = 0;
            for (int jj = 0; jj < comboBoxGroupID.Items.Count; jj++)
            {
                for (int ii = 0; ii < dataGridViewAnimalGroup.Rows.Count; ii++)
                {
                    if (dataGridViewAnimalGroup.Rows[ii].Cells[COL_GROUP_ID].Value.ToString() == comboBoxGroupID.Items[jj].ToString())
                    {
                        groupcount++;
                        break;
                    }
                }
            }
            textBoxNumberOfGroups.Text = groupcount.ToString();

            DateTime selectedTime = dateTimePickerAdministrationStartTime.Value;
            dataGridViewAnimalGroup.Rows[rowindex].Cells[COL_ADMIN_STIME].Value = selectedTime.ToString(UserDef.DateTimeFormat);

            // With KVO, times run backward from the administration start: flushing starts
            // FlushingDuration minutes earlier, exchange ExchangeDuration hours before that, and
            // KVO KVODuration hours before exchange. Example: 10:00 with 30 minutes, 2 hours and
            // 24 hours gives flushing 09:30, exchange 07:30 and KVO 07:30 the previous day.
            if (m_GroupInfos[comboBoxGroupID.SelectedIndex].UseKVO == true)
            {


                DateTime flushingStartTime = selectedTime.AddMinutes((double)(-1.0M * m_GroupInfos[comboBoxGroupID.SelectedIndex].DVSetting.FlushingDuration));
                dataGridViewAnimalGroup.Rows[rowindex].Cells[COL_FLUSHING_STIME].Value = flushingStartTime.ToString(UserDef.DateTimeFormat);

                DateTime exchangeStartTime = flushingStartTime.AddHours((double)(-1.0M * m_GroupInfos[comboBoxGroupID.SelectedIndex].DVSetting.ExchangeDuration));
                dataGridViewAnimalGroup.Rows[rowindex].Cells[COL_EXCHANGE_STIME].Value = exchangeStartTime.ToString(UserDef.DateTimeFormat);

                DateTime kvoStartTime = exchangeStartTime.AddHours((double)(-1.0M * m_GroupInfos[comboBoxGroupID.SelectedIndex].DVSetting.KVODuration));

                dataGridViewAnimalGroup.Rows[rowindex].Cells[COL_KVO_STIME].Value = kvoStartTime.ToString(UserDef.DateTimeFormat);

                // Flow rate and dead volume go into hidden columns; buttonNext_Click reads the
                // flow rate back from the grid.
                dataGridViewAnimalGroup.Rows[rowindex].Cells[COL_FLUSHING_FR].Value = m_GroupInfos[comboBoxGroupID.SelectedIndex].DVSetting.FlushingFlowRate;
                dataGridViewAnimalGroup.Rows[rowindex].Cells[COL_TOTAL_DV].Value = m_GroupInfos[comboBoxGroupID.SelectedIndex].DVSetting.TotalDeadVolume;

                // A KVO start more than seven days ahead only warns; the values stay set.
                if (kvoStartTime > DateTime.Now.AddDays(7))
                {
                    MessageBox.Show(MsgBoxDateIsToFarError_Message, MsgBoxDateIsToFarError_Caption);
                }
            }
            else
            {
                // Without KVO the derived columns get UserDef.NoMessage, which the timer and the
                // late-start check treat as no time.
                dataGridViewAnimalGroup.Rows[rowindex].Cells[COL_FLUSHING_STIME].Value = UserDef.NoMessage;
                dataGridViewAnimalGroup.Rows[rowindex].Cells[COL_EXCHANGE_STIME].Value = UserDef.NoMessage;
                dataGridViewAnimalGroup.Rows[rowindex].Cells[COL_KVO_STIME].Value = UserDef.NoMessage;
                dataGridViewAnimalGroup.Rows[rowindex].Cells[COL_FLUSHING_FR].Value = UserDef.NoMessage;
                dataGridViewAnimalGroup.Rows[rowindex].Cells[COL_TOTAL_DV].Value = UserDef.NoMessage;
                // Here the seven-day limit applies to the administration time itself.
                if (selectedTime > DateTime.Now.AddDays(7))
                {
                    MessageBox.Show(MsgBoxDateIsToFarError_Message, MsgBoxDateIsToFarError_Caption);
                }
            }

            // Moves selection to the next row in the same column; on the last row the selection
            // stays.
            if (rowindex < dataGridViewAnimalGroup.RowCount - 1)
            {
                dataGridViewAnimalGroup.Rows[rowindex + 1].Cells[dataGridViewAnimalGroup.CurrentCell.ColumnIndex].Selected = true;
            }

            // Repaints at once so a start time already past turns red straight away.
            timerCheckStartTime_Tick(null, null);
        }

        /// <summary>
        /// Blanks the current row through clearRowData, moves selection down one row as Set does,
        /// and recounts the groups in use the same way.
        /// </summary>
        private void buttonClear_Click(object sender, EventArgs e)
        {
            int rowindex = dataGridViewAnimalGroup.CurrentCell.RowIndex;
            this.clearRowData(rowindex);

            if (rowindex < dataGridViewAnimalGroup.RowCount - 1)
            {
                dataGridViewAnimalGroup.Rows[rowindex + 1].Cells[dataGridViewAnimalGroup.CurrentCell.ColumnIndex].Selected = true;
            }
            int groupcount = 0;
            for (int jj = 0; jj < comboBoxGroupID.Items.Count; jj++)
            {
                for (int ii = 0; ii < dataGridViewAnimalGroup.Rows.Count; ii++)
                {
                    if (dataGridViewAnimalGroup.Rows[ii].Cells[COL_GROUP_ID].Value.ToString() == comboBoxGroupID.Items[jj].ToString())
                    {
                        groupcount++;
                        break;
                    }
                }
            }
            textBoxNumberOfGroups.Text = groupcount.ToString();
        }

        /// <summary>
        /// Adds the spin-box minutes, 0 to 2880, to the picker: 10:00 plus 15 gives 10:15. The
        /// picker's ValueChanged handler then records the new time.
        /// </summary>
        private void buttonStagger_Click(object sender, EventArgs e)
        {
            dateTimePickerAdministrationStartTime.Value += TimeSpan.FromMinutes(Convert.ToDouble(numericUpDownStagger.Value));
        }

        /// <summary>
        /// Reloads the combo box from m_GroupInfos after the group list has changed, then clears
        /// every row whose group is no longer in the list and restores the cell selection. Set
        /// stays disabled when the list is null or empty.
        /// </summary>
        public bool updateGroupProfile()
        {
            buttonSetParams.Enabled = false;
            if (m_GroupInfos == null)
            {
                return false;
            }

            comboBoxGroupID.Items.Clear();
            comboBoxGroupID.Text = string.Empty;

            for (int i = 0; i < m_GroupInfos.Count; i++)
            {
                comboBoxGroupID.Items.Add(m_GroupInfos[i].GroupID);
            }

            if (comboBoxGroupID.Items.Count > 0)
            {
                buttonSetParams.Enabled = true;
                comboBoxGroupID.SelectedIndex = 0;

                changeGroupID(comboBoxGroupID.SelectedIndex);

            }

            // The current cell's position is saved so the selection can be restored after the loop
            // selects cells in every row.
            int col = dataGridViewAnimalGroup.CurrentCell.RowIndex;
            int row = dataGridViewAnimalGroup.CurrentCell.ColumnIndex;
            for (int i = 0; i < dataGridViewAnimalGroup.RowCount; i++)
            {

                dataGridViewAnimalGroup.Rows[i].Cells[1].Selected = true;
                bool clear = true;
                // A row is cleared only after its group has been compared with every group without
                // a match; with an empty group list no comparison runs and nothing is cleared.
                for (int j = 0; j < m_GroupInfos.Count; j++)
                {
                    if (dataGridViewAnimalGroup.Rows[i].Cells[COL_GROUP_ID].Value.ToString().Equals(m_GroupInfos[j].GroupID))
                    {
                        clear = false;
                        break;
                    }
                    else
                    {
                        if (j == m_GroupInfos.Count - 1)
                        {
                            if (clear)
                            {
                                clearRowData(i);
                            }
                        }
                    }
                }
            }
            dataGridViewAnimalGroup.Rows[col].Cells[row].Selected = true;

            return true;
        }

        /// <summary>
        /// Blanks the group, the hidden flow-rate and dead-volume cells and all four time cells of
        /// one row, writing empty strings rather than null so later ToString calls keep working.
        /// Animal ID, weight, pump ID and list index stay. A negative index returns false.
        /// </summary>
        private bool clearRowData(int rowindex)
        {
            if (rowindex < 0 || rowindex > dataGridViewAnimalGroup.RowCount)
            {
                return false;
            }

            if (dataGridViewAnimalGroup.Rows[rowindex].Cells[COL_GROUP_ID].Value != null)
            {
                dataGridViewAnimalGroup.Rows[rowindex].Cells[COL_GROUP_ID].Value = string.Empty;
            }
            if (dataGridViewAnimalGroup.Rows[rowindex].Cells[COL_FLUSHING_FR].Value != null)
            {
                dataGridViewAnimalGroup.Rows[rowindex].Cells[COL_FLUSHING_FR].Value = string.Empty;
            }
            if (dataGridViewAnimalGroup.Rows[rowindex].Cells[COL_TOTAL_DV].Value != null)
            {
                dataGridViewAnimalGroup.Rows[rowindex].Cells[COL_TOTAL_DV].Value = string.Empty;
            }
            if (dataGridViewAnimalGroup.Rows[rowindex].Cells[COL_KVO_STIME].Value != null)
            {
                dataGridViewAnimalGroup.Rows[rowindex].Cells[COL_KVO_STIME].Value = string.Empty;
            }
            if (dataGridViewAnimalGroup.Rows[rowindex].Cells[COL_EXCHANGE_STIME].Value != null)
            {
                dataGridViewAnimalGroup.Rows[rowindex].Cells[COL_EXCHANGE_STIME].Value = string.Empty;
            }
            if (dataGridViewAnimalGroup.Rows[rowindex].Cells[COL_FLUSHING_STIME].Value != null)
            {
                dataGridViewAnimalGroup.Rows[rowindex].Cells[COL_FLUSHING_STIME].Value = string.Empty;
            }
            if (dataGridViewAnimalGroup.Rows[rowindex].Cells[COL_ADMIN_STIME].Value != null)
            {
                dataGridViewAnimalGroup.Rows[rowindex].Cells[COL_ADMIN_STIME].Value = string.Empty;
            }
            return true;
        }


        /// <summary>
        /// Applies localized texts from msglst to labels, buttons, column headers and message-box
        /// strings; a null list leaves the defaults. In APPEND mode the Next button shows the OK
        /// text instead.
        /// </summary>
        public void drawText(MessageList msglst, PumpDetectMode mode = PumpDetectMode.NORMAL)
        {
            if (msglst != null)
            {
                groupBoxStudyInformation.Text = msglst.AnimalGroup.GroupBoxStudyInformation;
                labelNumberOfGroups.Text = msglst.AnimalGroup.LabelNumberOfGroups;
                labelStudyID.Text = msglst.AnimalGroup.LabelStudyID;
                labelStudyName.Text = msglst.AnimalGroup.LabelStudyName;
                groupBoxGroupInformation.Text = msglst.AnimalGroup.GroupBoxGroupInformation;
                labelWeightRane.Text = msglst.AnimalGroup.LabelWeightRane;
                labelDoseRange.Text = msglst.AnimalGroup.LabelDoseRange;
                labelConcentration.Text = msglst.AnimalGroup.LabelConcentration;
                labelCompoundID.Text = msglst.AnimalGroup.LabelCompoundID;
                labelGroupID.Text = msglst.AnimalGroup.LabelGroupID;
                buttonBack.Text = msglst.Button.Back;
                if (mode == PumpDetectMode.APPEND)
                {
                    buttonNext.Text = msglst.Button.OK;
                }
                else
                {
                    buttonNext.Text = msglst.Button.Next;
                }
                AnimalID.HeaderText = msglst.AnimalGroup.ListAnimalIDHeaderText;
                Weight.HeaderText = msglst.AnimalGroup.ListWeightHeaderText;
                PumpID.HeaderText = msglst.AnimalGroup.ListPumpIDHeaderText;
                GroupID.HeaderText = msglst.AnimalGroup.ListGroupIDHeaderText;
                FulishingFlowRate.HeaderText = msglst.AnimalGroup.ListFulishingFlowRateHeaderText;
                TotalDeadVolume.HeaderText = msglst.AnimalGroup.ListTotalDeadVolumeHeaderText;
                KVOStartTime.HeaderText = msglst.AnimalGroup.ListKVOStartTimeHeaderText;
                ExchangeStartTime.HeaderText = msglst.AnimalGroup.ListExchangeStartTimeHeaderText;
                FlushingStartTime.HeaderText = msglst.AnimalGroup.ListFlushingStartTimeHeaderText;
                FixedStartTime.HeaderText = msglst.AnimalGroup.ListFixedStartTimeHeaderText;
                labelSelectGroupID.Text = msglst.AnimalGroup.LabelSelectGroupID;
                buttonSetParams.Text = msglst.Button.Set;
                labelAdministrationStartTime.Text = msglst.AnimalGroup.LabelAdministrationStartTime;
                buttonClear.Text = msglst.Button.Clear;
                buttonStagger.Text = msglst.Button.Stagger;

                MsgBoxAnimalWeightError_Caption = msglst.AnimalGroup.MsgBoxAnimalWeightError_Caption;
                MsgBoxAnimalWeightError_Message = msglst.AnimalGroup.MsgBoxAnimalWeightError_Message;
                MsgBoxNoGrouAssignedError_Caption = msglst.AnimalGroup.MsgBoxNoGrouAssignedError_Caption;
                MsgBoxNoGrouAssignedError_Message = msglst.AnimalGroup.MsgBoxNoGrouAssignedError_Message;
                MsgBoxPumpError_Message = msglst.AnimalGroup.MsgBoxPumpError_Message;
                MsgBoxPumpError_Caption = msglst.AnimalGroup.MsgBoxPumpError_Caption;
                MsgBoxDateIsToFarError_Caption = msglst.AnimalGroup.MsgBoxDateIsToFarError_Caption;
                MsgBoxDateIsToFarError_Message = msglst.AnimalGroup.MsgBoxDateIsToFarError_Message;
                MsgBoxDateHasBeenPastError_Caption = msglst.AnimalGroup.MsgBoxDateHasBeenPastError_Caption;
                MsgBoxDateHasBeenPastError_Message = msglst.AnimalGroup.MsgBoxDateHasBeenPastError_Message;

            }
        }

        /// <summary>
        /// Chooses the display font from the language title: the Japanese title selects a Japanese
        /// font, and every other title, including Default and English, keeps the font the designer
        /// uses. All sizes are 9 point, with the two group-box captions bold.
        /// </summary>
        public void setDisplayFont(string langTitle)
        {
            string selectFont = "Arial";
            switch (langTitle)
            {
                case "Default":
                case "English":
                default:
                    selectFont = "Arial";
                    break;
                case "日本語":
                    selectFont = "ＭＳ Ｐゴシック";
                    break;
            }

            groupBoxStudyInformation.Font = new Font(selectFont, 9F, FontStyle.Bold);
            textBoxNumberOfGroups.Font = new Font(selectFont, 9F);
            labelNumberOfGroups.Font = new Font(selectFont, 9F);
            textBoxStudyID.Font = new Font(selectFont, 9F);
            labelStudyID.Font = new Font(selectFont, 9F);
            textBoxStudyName.Font = new Font(selectFont, 9F);
            labelStudyName.Font = new Font(selectFont, 9F);
            groupBoxGroupInformation.Font = new Font(selectFont, 9F, FontStyle.Bold);
            textBoxDoseUnit.Font = new Font(selectFont, 9F);
            textBoxGroupID.Font = new Font(selectFont, 9F);
            textBoxWeightRangeHigh.Font = new Font(selectFont, 9F);
            labelWeightRangeFromTo.Font = new Font(selectFont, 9F);
            textBoxWeightRangeLow.Font = new Font(selectFont, 9F);
            labelWeightRane.Font = new Font(selectFont, 9F);
            textBoxDoseRangeHigh.Font = new Font(selectFont, 9F);
            labelDoseRangeFromTo.Font = new Font(selectFont, 9F);
            textBoxDoseRangeLow.Font = new Font(selectFont, 9F);
            labelDoseRange.Font = new Font(selectFont, 9F);
            textBoxConcentrationUnit.Font = new Font(selectFont, 9F);
            textBoxConcentration.Font = new Font(selectFont, 9F);
            labelConcentration.Font = new Font(selectFont, 9F);
            textBoxCompoundID.Font = new Font(selectFont, 9F);
            labelCompoundID.Font = new Font(selectFont, 9F);
            labelGroupID.Font = new Font(selectFont, 9F);
            buttonBack.Font = new Font(selectFont, 9F);
            buttonNext.Font = new Font(selectFont, 9F);
            comboBoxGroupID.Font = new Font(selectFont, 9F);
            labelSelectGroupID.Font = new Font(selectFont, 9F);
            buttonSetParams.Font = new Font(selectFont, 9F);
            labelAdministrationStartTime.Font = new Font(selectFont, 9F);
            dateTimePickerAdministrationStartTime.Font = new Font(selectFont, 9F);
            buttonClear.Font = new Font(selectFont, 9F);
            buttonStagger.Font = new Font(selectFont, 9F);
            numericUpDownStagger.Font = new Font(selectFont, 9F);
            labelStaggerTimeUnit.Font = new Font(selectFont, 9F);
            this.Font = new Font(selectFont, 9F);
        }

        /// <summary>
        /// Keeps the picker out of the past: a time earlier than now is replaced by the last
        /// accepted one in m_PreAdminTime, which then records the kept value, and the colours are
        /// refreshed.
        /// </summary>
        private void dateTimePickerAdministrationStartTime_ValueChanged(object sender, EventArgs e)
        {

            DateTime minTime = DateTime.Now;

            if (dateTimePickerAdministrationStartTime.Value < minTime)
            {
                dateTimePickerAdministrationStartTime.Value = m_PreAdminTime;
            }

            m_PreAdminTime = dateTimePickerAdministrationStartTime.Value;
            timerCheckStartTime_Tick(null, null);
        }

        /// <summary>
        /// Runs every second once setStudyData starts the timer, and directly after edits. It
        /// paints the picker red when its time is not after now, and for each row walks the four
        /// time columns in order from KVO start to administration start.
        /// </summary>
        private void timerCheckStartTime_Tick(object sender, EventArgs e)
        {
            DateTime nowTime = DateTime.Now;

            if (dateTimePickerAdministrationStartTime.Value <= nowTime)
            {
                dateTimePickerAdministrationStartTime.BackColor = Color.Red;
            }
            else
            {
                dateTimePickerAdministrationStartTime.BackColor = Control.DefaultBackColor;

            }

            for (int i = 0; i < dataGridViewAnimalGroup.RowCount; i++)
            {
                DataGridViewCell cell;
                bool setupColor = false;
                // Once one time in a row has passed, setupColor makes every later time in that row
                // red too, even future ones: with KVO passed and exchange ahead, both are red.
                // Empty and no-value cells get the default colours.
                for (int j = 0; j < 4; j++)
                {
                    cell = dataGridViewAnimalGroup.Rows[i].Cells[COL_KVO_STIME + j];
                    if (cell.Value != null && cell.Value.ToString() != string.Empty && cell.Value.ToString() != UserDef.NoMessage)
                    {
                        if (DateTime.ParseExact(cell.Value.ToString(), UserDef.DateTimeFormat, null) <= nowTime || setupColor == true)
                        {
                            cell.Style.BackColor = Color.Red;
                            cell.Style.ForeColor = Color.White;
                            setupColor = true;
                        }
                        else
                        {
                            cell.Style.BackColor = Control.DefaultBackColor;
                            cell.Style.ForeColor = Control.DefaultForeColor;
                        }
                    }
                    else
                    {
                        cell.Style.BackColor = Control.DefaultBackColor;
                        cell.Style.ForeColor = Control.DefaultForeColor;
                    }
                }
            }
        }
    }
}
