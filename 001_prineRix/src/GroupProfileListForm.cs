/*
 * Shows a two-pane editor for infusion dosing profiles. The left grid lists each profile with its
 * concentration and weight range, and the right pane shows the selected profile's units and step
 * schedule. Selecting a row raises CurrentCellChanged, which rebuilds the schedule grid and then
 * checkButtonState, which enables Edit and Delete. Add, Edit, double-click and Enter open
 * GroupProfileEditForm; a confirmed dialog saves through DataManagement, reloads m_GroupInfos from
 * storage and redraws the list. Delete sends the profile file to the recycle bin and reloads the
 * list the same way.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.FileIO;
using PumpDBManager;
namespace prineRix
{
    /// <summary>
    /// Holds the profile list in memory and keeps both grids in step with it; every change goes to
    /// storage first and is then read back, rather than being patched into the grid.
    /// </summary>
    public class GroupProfileListForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds the most recently opened edit dialog; each handler creates it, shows it modally
        /// and disposes it.
        /// </summary>
        GroupProfileEditForm GPEditForm;

        /// <summary>
        /// The same list the caller passed by ref; getGroupInfoList(ref) refills it after each save
        /// or delete, and row i of the profile grid always shows entry i.
        /// </summary>
        List<GroupInformation> m_GroupInfos;
        /// <summary>
        /// Does the saving, loading and directory lookup; if the caller passes none, the
        /// constructor creates one with this form's lock object.
        /// </summary>
        DataManagement m_DataMan;
        MessageList m_MessageList;
        /// <summary>
        /// When not null, its GroupInfos name the profiles in use by a study; those rows are drawn
        /// gray and their Delete button is disabled.
        /// </summary>
        StudyHistory m_StudyHistory;

        #region colum indexes of data grid view user-defined profile list
        /// <summary>
        /// Column positions in the profile grid; they must match the order of the columns added in
        /// InitializeComponent.
        /// </summary>
        const int COL_INDEX = 0;
        const int COL_GROUP_ID = 1;
        const int COL_CONC = 2;
        const int COL_CONC_UNIT = 3;
        const int COL_WEIGHT_RANGE_LOWER = 4;
        const int COL_WEIGHT_RANGE_UPPER = 5;
        #endregion

        /// <summary>
        /// Column positions in the schedule grid, in the same order as its Columns.AddRange call.
        /// </summary>
        const int COL_STEP = 0;
        const int COL_INF_AMOUNT = 1;
        const int COL_INF_AMOUNT_UNIT = 2;
        const int COL_DURATION = 3;
        const int COL_DURATION_UNIT = 4;
        const int COL_REPEAT_TIMES = 5;
        const int COL_START_TIME = 6;
        const int COL_END_TIME = 7;

        /// <summary>
        /// Minimum row counts that keep both grids filled with blank rows; the profile grid grows
        /// past 20 when there are more profiles, but the schedule grid never does.
        /// </summary>
        private const int DEFAULT_GP_LIST_ROW_COUNT = 20;
        private const int DEFAULT_SCHEDULE_ROW_COUNT = 15;

        public delegate void delegateEventHandler(object sender, EventArgs e);
        /// <summary>
        /// Raised by buttonClose_Click just before the form closes, so the owner can react.
        /// </summary>
        public event delegateEventHandler clickButtonClose;

        /// <summary>
        /// Unit text for the schedule: InfusionUnitType.ul_hr shows as a flow rate, and any other unit
        /// shows as a dose.
        /// </summary>
        public const string LABEL_INFUSION_TYPE_FLOWRATE = "ul/hr";
        public const string LABEL_INFUSION_TYPE_DOSE = "dose";

        /// <summary>
        /// A new lock object per form; it is only handed on to a DataManagement that this form
        /// creates itself.
        /// </summary>
        object m_rwLockObj;

        /// <summary>
        /// Set from the constructor's ReadOnly argument; when true, profiles cannot be edited or
        /// deleted.
        /// </summary>
        bool m_ReadOnly;

        #region Controls
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dataGridViewGroupProfile;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.DataGridView dataGridViewSchedule;
        private System.Windows.Forms.TextBox textBoxGroupID;
        private System.Windows.Forms.TextBox textBoxInfusionUnit;
        private System.Windows.Forms.TextBox textBoxTimeUnit;
        private System.Windows.Forms.Label labelGroupID;
        private System.Windows.Forms.Label labelInfusionUnit;
        private System.Windows.Forms.Label labelTimeUnit;
        private System.Windows.Forms.Label labelGroupProfileList;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonEdit;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.DataGridViewTextBoxColumn Index;
        private System.Windows.Forms.DataGridViewTextBoxColumn GroupID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Concentration;
        private System.Windows.Forms.DataGridViewTextBoxColumn ConcentrationUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn WeightRangeL;
        private System.Windows.Forms.DataGridViewTextBoxColumn WeightRangeU;
        private System.Windows.Forms.DataGridViewTextBoxColumn Step;
        private System.Windows.Forms.DataGridViewTextBoxColumn InfusionAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn InfusionAmountUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn Duration;
        private System.Windows.Forms.DataGridViewTextBoxColumn DurationUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn RepeatTimes;
        private System.Windows.Forms.DataGridViewTextBoxColumn StartTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn EndTime;
        #endregion

        #region Constructor and destructor
        /// <summary>
        /// groupinfo is shared with the caller; with ReadOnly set, the Add, Edit and Delete buttons
        /// start disabled.
        /// </summary>
        public GroupProfileListForm(ref List<GroupInformation> groupinfo, bool ReadOnly = false,
            MessageList msglst = null, DataManagement dataman = null, StudyHistory studyhistory = null)
        {
            InitializeComponent();
            this.Icon = UserDef.AppIcon;

            m_rwLockObj = new object();
            m_ReadOnly = ReadOnly;

            // Sets the starting button state only; checkButtonState changes Edit and Delete later,
            // whenever the selection changes.
            if (ReadOnly)
            {
                this.buttonAdd.Enabled = false;
                this.buttonEdit.Enabled = false;
                this.buttonDelete.Enabled = false;
            }
            else
            {
                this.buttonAdd.Enabled = true;
                this.buttonEdit.Enabled = true;
                this.buttonDelete.Enabled = true;
            }

            // Gives both grids blank rows before any data is drawn, so an empty list still shows a
            // full-size table.
            this.dataGridViewSchedule.RowCount = DEFAULT_SCHEDULE_ROW_COUNT;
            this.dataGridViewGroupProfile.RowCount = DEFAULT_GP_LIST_ROW_COUNT;

            this.m_GroupInfos = groupinfo;
            this.m_MessageList = msglst;
            // With no DataManagement supplied, this form creates and owns one that shares its lock
            // object.
            if (dataman == null)
            {
                this.m_DataMan = new DataManagement(ref m_rwLockObj);
            }
            else
            {
                this.m_DataMan = dataman;
            }
            this.m_StudyHistory = studyhistory;

            // Subscribed before drawGroupInfoList, so any current-cell change made while drawing
            // already refreshes the detail pane.
            this.dataGridViewGroupProfile.CurrentCellChanged +=
                new EventHandler(dataGridViewGroupProfile_CurrentCellChanged);

            // Fills the profile grid from m_GroupInfos.
            drawGroupInfoList();

            this.dataGridViewGroupProfile.CellDoubleClick +=
                new DataGridViewCellEventHandler(dataGridViewGroupProfile_CellDoubleClick);

            // Clears the selection so the form opens with an empty detail pane; this also runs the
            // null branch of the handler.
            dataGridViewGroupProfile.CurrentCell = null;

            // Applies the language labels first and then the font for the language title.
            drawText(m_MessageList);
            setDisplayFont(msglst != null ? msglst.LanguageTitle : null);
        }

        #endregion

        #region Control event handlers

        /// <summary>
        /// Rebuilds the right-hand pane for the current row. With no current cell, or a row beyond
        /// the profile list (one of the blank filler rows), it clears the text boxes and resets the
        /// schedule to blank rows. Otherwise it fills one schedule row per step, up to
        /// DEFAULT_SCHEDULE_ROW_COUNT.
        /// </summary>
        private void dataGridViewGroupProfile_CurrentCellChanged(object sender, EventArgs e)
        {
            // Reached when the selection is cleared or the grid's rows are reset; checkButtonState
            // is skipped here because it reads CurrentCell.
            if (this.dataGridViewGroupProfile.CurrentCell == null)
            {
                this.textBoxGroupID.Text = string.Empty;
                this.textBoxInfusionUnit.Text = string.Empty;
                this.textBoxTimeUnit.Text = string.Empty;
                dataGridViewSchedule.Rows.Clear();
                this.dataGridViewSchedule.RowCount = DEFAULT_SCHEDULE_ROW_COUNT;
                this.dataGridViewSchedule.CurrentCell = null;

                return;
            }

            // The grid row index is used directly as the index into m_GroupInfos.
            int idx = this.dataGridViewGroupProfile.CurrentCell.RowIndex;

            // Clicking one of the blank filler rows lands here: the pane is cleared and Edit and
            // Delete are turned off.
            if (idx < 0 || idx >= this.m_GroupInfos.Count)
            {
                this.textBoxGroupID.Text = string.Empty;
                this.textBoxInfusionUnit.Text = string.Empty;
                this.textBoxTimeUnit.Text = string.Empty;
                this.dataGridViewSchedule.Rows.Clear();
                this.dataGridViewSchedule.RowCount = DEFAULT_SCHEDULE_ROW_COUNT;
                this.dataGridViewSchedule.CurrentCell = null;
                checkButtonState();

                return;
            }

            // Profile-wide units: the infusion unit picks between the two labels, and the time
            // unit enum indexes UserDef.TimeUnitList2.
            this.textBoxGroupID.Text = this.m_GroupInfos[idx].GroupID;
            this.textBoxInfusionUnit.Text = (m_GroupInfos[idx].IProtocol.InfUnit == InfusionUnitType.ul_hr) ?
                LABEL_INFUSION_TYPE_FLOWRATE : LABEL_INFUSION_TYPE_DOSE;
            // TUnit is cast to int, so the enum's order must match the order of TimeUnitList2.
            this.textBoxTimeUnit.Text =
                UserDef.TimeUnitList2[(int)m_GroupInfos[idx].IProtocol.TUnit];

            // Becomes true after a "Start" row of a repeat block and false again at its "End" row;
            // rows in between show the placeholder instead of times.
            bool set_end_time = false;
            // Setting the count to zero first drops the previous profile's cell values, so steps
            // beyond UseSteps cannot keep old text.
            this.dataGridViewSchedule.RowCount = 0;
            this.dataGridViewSchedule.RowCount = DEFAULT_SCHEDULE_ROW_COUNT;
            for (int i = 0; i < this.dataGridViewSchedule.RowCount; i++)
            {
                // With KVO, the first three rows take fixed short titles from StepShortTitleList,
                // and the numbering of the later rows is shifted down by KVOShift.
                if (m_GroupInfos[idx].UseKVO)
                {
                    switch (i)
                    {
                        case 0:
                            this.dataGridViewSchedule.Rows[i].Cells[COL_STEP].Value = UserDef.StepShortTitleList[0];
                            break;
                        case 1:
                            this.dataGridViewSchedule.Rows[i].Cells[COL_STEP].Value = UserDef.StepShortTitleList[1];
                            break;
                        case 2:
                            this.dataGridViewSchedule.Rows[i].Cells[COL_STEP].Value = UserDef.StepShortTitleList[2];
                            break;
                        default:
                            // For example, if KVOShift is 3, row 3 is labeled "1" and row 4 is
                            // labeled "2"; rows at or beyond UseSteps stay blank.
                            this.dataGridViewSchedule.Rows[i].Cells[COL_STEP].Value =
                                (i < m_GroupInfos[idx].IProtocol.UseSteps) ?
                                (i + 1 - UserDef.KVOShift).ToString() : string.Empty;
                            break;
                    }
                }
                else
                {
                    // Without KVO, steps are numbered from 1, so row 0 shows "1".
                    this.dataGridViewSchedule.Rows[i].Cells[COL_STEP].Value =
                        (i < m_GroupInfos[idx].IProtocol.UseSteps) ? (i + 1).ToString() : string.Empty;
                }

                // Only the first UseSteps entries of the protocol arrays are read; the rows after
                // them are blanked in the else branch.
                if (i < m_GroupInfos[idx].IProtocol.UseSteps)
                {
                    this.dataGridViewSchedule.Rows[i].Cells[COL_INF_AMOUNT].Value =
                        m_GroupInfos[idx].IProtocol.InfusionAmount[i].ToString();

                    this.dataGridViewSchedule.Rows[i].Cells[COL_DURATION].Value =
                    this.m_GroupInfos[idx].IProtocol.Duration[i].ToString();

                    // KVO rows always show a flow rate whatever the profile unit; their durations
                    // are in hours for rows 0 and 1 and in minutes for the flushing row.
                    if (m_GroupInfos[idx].UseKVO && i < UserDef.KVOShift)
                    {
                        this.dataGridViewSchedule.Rows[i].Cells[COL_INF_AMOUNT_UNIT].Value =
                            LABEL_INFUSION_TYPE_FLOWRATE;
                        // Picks the duration unit for a KVO row by its position.
                        this.dataGridViewSchedule.Rows[i].Cells[COL_DURATION_UNIT].Value =
                            (i < 2) ? UserDef.TimeUnitList2[(int)TimeUnitType.hr] :
                            UserDef.TimeUnitList2[(int)TimeUnitType.min];
                    }
                    else
                    {
                        this.dataGridViewSchedule.Rows[i].Cells[COL_INF_AMOUNT_UNIT].Value
                        = this.m_GroupInfos[idx].IProtocol.InfUnit == InfusionUnitType.ul_hr ?
                            LABEL_INFUSION_TYPE_FLOWRATE : LABEL_INFUSION_TYPE_DOSE;

                        this.dataGridViewSchedule.Rows[i].Cells[COL_DURATION_UNIT].Value
                            = UserDef.TimeUnitList2[(int)this.m_GroupInfos[idx].IProtocol.TUnit];
                    }

                    // A nonzero RepeatTimes marks a repeat boundary: it is the "End" row when it
                    // equals RepeatEnd, and otherwise the "Start" row with its count. For example,
                    // [0, 3, 0, RepeatEnd, 0], where 3 is not RepeatEnd, gives: full times, "Start
                    // : 3" with start time, placeholders, "End" with end time, full times.
                    if (this.m_GroupInfos[idx].IProtocol.RepeatTimes[i] != 0)
                    {
                        // StartTime and EndTime hold minutes; TimeSpan.FromMinutes(90) is 1 hour
                        // 30 minutes, which UserDef.TimeSpanFormat then formats.
                        if (this.m_GroupInfos[idx].IProtocol.RepeatTimes[i] ==
                            this.m_GroupInfos[idx].IProtocol.RepeatEnd)
                        {
                            this.dataGridViewSchedule.Rows[i].Cells[COL_REPEAT_TIMES].Value = "End";
                            this.dataGridViewSchedule.Rows[i].Cells[COL_START_TIME].Value = UserDef.NoMessage;
                            this.dataGridViewSchedule.Rows[i].Cells[COL_END_TIME].Value =
                                TimeSpan.FromMinutes(m_GroupInfos[idx].IProtocol.EndTime[i]).ToString(UserDef.TimeSpanFormat);
                            set_end_time = false;
                        }
                        else
                        {
                            // The Start row shows only its start time, and sets the flag so that
                            // the following plain rows are masked until the End row.
                            this.dataGridViewSchedule.Rows[i].Cells[COL_REPEAT_TIMES].Value
                                = "Start : " + this.m_GroupInfos[idx].IProtocol.RepeatTimes[i].ToString();
                            this.dataGridViewSchedule.Rows[i].Cells[COL_START_TIME].Value =
                                TimeSpan.FromMinutes(this.m_GroupInfos[idx].IProtocol.StartTime[i]).ToString(UserDef.TimeSpanFormat);
                            this.dataGridViewSchedule.Rows[i].Cells[COL_END_TIME].Value = UserDef.NoMessage;
                            set_end_time = true;
                        }
                    }
                    else
                    {
                        // A plain step outside a repeat block shows its own count and both times.
                        if (!set_end_time)
                        {
                            this.dataGridViewSchedule.Rows[i].Cells[COL_REPEAT_TIMES].Value
                                = this.m_GroupInfos[idx].IProtocol.RepeatTimes[i].ToString();
                            this.dataGridViewSchedule.Rows[i].Cells[COL_START_TIME].Value =
                                TimeSpan.FromMinutes(this.m_GroupInfos[idx].IProtocol.StartTime[i]).ToString(UserDef.TimeSpanFormat);
                            this.dataGridViewSchedule.Rows[i].Cells[COL_END_TIME].Value =
                                TimeSpan.FromMinutes(this.m_GroupInfos[idx].IProtocol.EndTime[i]).ToString(UserDef.TimeSpanFormat);
                        }
                        else
                        {
                            // Inside a repeat block the times belong to the block as a whole, so
                            // this step shows the placeholder instead.
                            this.dataGridViewSchedule.Rows[i].Cells[COL_REPEAT_TIMES].Value = UserDef.NoMessage;
                            this.dataGridViewSchedule.Rows[i].Cells[COL_START_TIME].Value = UserDef.NoMessage;
                            this.dataGridViewSchedule.Rows[i].Cells[COL_END_TIME].Value = UserDef.NoMessage;
                        }
                    }
                }
                else
                {
                    // Rows beyond UseSteps are blanked in every column.
                    this.dataGridViewSchedule.Rows[i].Cells[COL_INF_AMOUNT].Value = string.Empty;
                    this.dataGridViewSchedule.Rows[i].Cells[COL_DURATION].Value = string.Empty;
                    this.dataGridViewSchedule.Rows[i].Cells[COL_REPEAT_TIMES].Value = string.Empty;
                    this.dataGridViewSchedule.Rows[i].Cells[COL_START_TIME].Value = string.Empty;
                    this.dataGridViewSchedule.Rows[i].Cells[COL_END_TIME].Value = string.Empty;
                    this.dataGridViewSchedule.Rows[i].Cells[COL_INF_AMOUNT_UNIT].Value = string.Empty;
                    this.dataGridViewSchedule.Rows[i].Cells[COL_DURATION_UNIT].Value = string.Empty;
                }
            }

            // Clears the schedule selection so no cell is highlighted in the read-only detail
            // table.
            dataGridViewSchedule.CurrentCell = null;

            checkButtonState();
        }

        /// <summary>
        /// Opens the editor with two fresh GroupInformation objects and the current list, which the
        /// dialog can use to check against existing profiles.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            GroupInformation newGroupInfos = new GroupInformation();
            GroupInformation oldGroupInfos = new GroupInformation();
            GPEditForm = new GroupProfileEditForm(ref newGroupInfos, ref oldGroupInfos, ref
                    m_GroupInfos, this.m_MessageList, m_StudyHistory);
            // Nothing is saved unless the dialog returns OK; on OK, the profile is saved under its
            // GroupID, the list is reloaded from storage and the grid is redrawn.
            if (GPEditForm.ShowDialog() == DialogResult.OK)
            {
                m_DataMan.saveGroupInfoData(newGroupInfos, newGroupInfos.GroupID);
                // Reloading from storage, rather than adding to the list, lets DataManagement
                // decide the order and contents of the list.
                m_DataMan.getGroupInfoList(ref this.m_GroupInfos);
                drawGroupInfoList();
            }
            // ShowDialog does not dispose the form when it closes, so each dialog is disposed here
            // whatever result it returned.
            GPEditForm.Dispose();
        }

        /// <summary>
        /// Edits the profile in the current row; returns without doing anything when no row is
        /// chosen or a blank filler row is chosen.
        /// </summary>
        private void buttonEdit_Click(object sender, EventArgs e)
        {
            // CurrentCell is checked for null first, because the rest of the condition reads its
            // RowIndex.
            if (m_ReadOnly || dataGridViewGroupProfile.CurrentCell == null ||
                dataGridViewGroupProfile.CurrentCell.RowIndex < 0 ||
                dataGridViewGroupProfile.CurrentCell.RowIndex >= m_GroupInfos.Count)
            {
                return;
            }
            // The selected profile is passed as the edit source, and oldGroupInfos receives the
            // result when the dialog makes a copy.
            GroupInformation newGroupInfos = m_GroupInfos[dataGridViewGroupProfile.CurrentCell.RowIndex];
            GroupInformation oldGroupInfos = new GroupInformation();
            GPEditForm = new GroupProfileEditForm(ref newGroupInfos, ref oldGroupInfos, ref
                    m_GroupInfos, this.m_MessageList, m_StudyHistory);
            if (GPEditForm.ShowDialog() == DialogResult.OK)
            {
                // After a copy, the new profile is in oldGroupInfos and is saved under that
                // object's GroupID, so the source profile's file is not written.
                if (GPEditForm.isCopy)
                {
                    m_DataMan.saveGroupInfoData(oldGroupInfos, oldGroupInfos.GroupID);
                    m_DataMan.getGroupInfoList(ref this.m_GroupInfos);
                }
                else
                {
                    // After a plain edit, the row's entry is replaced and saved under the
                    // profile's GroupID.
                    m_GroupInfos[dataGridViewGroupProfile.CurrentCell.RowIndex] = newGroupInfos;
                    m_DataMan.saveGroupInfoData(newGroupInfos, newGroupInfos.GroupID);
                }
                // Both branches end with a reload from storage and a redraw, which keeps the row
                // selection by its index.
                m_DataMan.getGroupInfoList(ref this.m_GroupInfos);
                drawGroupInfoList();
            }
            GPEditForm.Dispose();
        }

        /// <summary>
        /// Sets Edit and Delete from the current row: both are off for blank filler rows, and
        /// Delete is off when a study history lists the profile's GroupID. CurrentCell must not be
        /// null when this is called.
        /// </summary>
        private void checkButtonState()
        {
            // Filler rows past the end of the list cannot be edited or deleted.
            if (m_ReadOnly || dataGridViewGroupProfile.CurrentCell.RowIndex < 0 ||
                dataGridViewGroupProfile.CurrentCell.RowIndex >= m_GroupInfos.Count)
            {
                this.buttonEdit.Enabled = false;
                this.buttonDelete.Enabled = false;
                return;
            }
            else
            {
                this.buttonEdit.Enabled = true;
                this.buttonDelete.Enabled = true;
            }

            // GroupIDs are compared by string equality; the first match disables Delete and ends
            // the check.
            if (m_StudyHistory != null)
            {
                for (int i = 0; i < m_StudyHistory.GroupInfos.Count; i++)
                {
                    if (m_GroupInfos[dataGridViewGroupProfile.CurrentCell.RowIndex].GroupID ==
                        m_StudyHistory.GroupInfos[i].GroupID)
                    {
                        this.buttonDelete.Enabled = false;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Header clicks have row index -1 and are ignored; other clicks recheck the button state.
        /// </summary>
        private void dataGridViewGroupProfile_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }

            checkButtonState();
        }

        #region Double click event handler

        /// <summary>
        /// A double-click on a data row does the same as the Edit button; header double-clicks are
        /// ignored.
        /// </summary>
        private void dataGridViewGroupProfile_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }

            this.buttonEdit_Click(null, null);
        }

        #endregion
        #region Key Down event handler

        /// <summary>
        /// Pressing Enter runs the same edit flow as the Edit button: the same checks, the same
        /// copy or replace branch, and the same reload.
        /// </summary>
        private void dataGridViewGroupProfile_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // Open Edit Dialog when Enter key is pressed (KeyDown)
                if (m_ReadOnly || dataGridViewGroupProfile.CurrentCell == null ||
                    dataGridViewGroupProfile.CurrentCell.RowIndex < 0 ||
                    dataGridViewGroupProfile.CurrentCell.RowIndex >= m_GroupInfos.Count)
                {
                    return;
                }
                // The current row picks the profile, as it does in buttonEdit_Click.
                GroupInformation newGroupInfos = m_GroupInfos[dataGridViewGroupProfile.CurrentCell.RowIndex];
                GroupInformation oldGroupInfos = new GroupInformation();
                GPEditForm = new GroupProfileEditForm(ref newGroupInfos, ref oldGroupInfos, ref
                        m_GroupInfos, this.m_MessageList, m_StudyHistory);
                if (GPEditForm.ShowDialog() == DialogResult.OK)
                {
                    // isCopy is read after ShowDialog returns, so it reflects what the user chose
                    // in the dialog.
                    if (GPEditForm.isCopy)
                    {
                        m_DataMan.saveGroupInfoData(oldGroupInfos, oldGroupInfos.GroupID);
                        m_DataMan.getGroupInfoList(ref this.m_GroupInfos);
                    }
                    else
                    {
                        m_GroupInfos[dataGridViewGroupProfile.CurrentCell.RowIndex] = newGroupInfos;
                        m_DataMan.saveGroupInfoData(newGroupInfos, newGroupInfos.GroupID);
                    }
                    m_DataMan.getGroupInfoList(ref this.m_GroupInfos);
                    drawGroupInfoList();
                }
                GPEditForm.Dispose();
            }
        }

        #endregion
        /// <summary>
        /// Deletes the current profile's file by sending it to the recycle bin; the list only
        /// changes through the reload that follows.
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (dataGridViewGroupProfile.CurrentRow == null)
            {
                return;
            }

            // Rows at or beyond the end of the list are filler rows with no file behind them.
            int rownum = dataGridViewGroupProfile.CurrentRow.Index;

            if (this.m_GroupInfos.Count <= rownum)
            {
                return;
            }

            // The file path is BaseDirectory, then the profile subdirectory, then the GroupID
            // followed by the profile extension; if no such file exists, the method stops.
            if (!System.IO.File.Exists(m_DataMan.BaseDirectory + "\\" + UserDef.GroupProfileSubDirectory + "\\" +
                this.m_GroupInfos[dataGridViewGroupProfile.CurrentCell.RowIndex].GroupID + UserDef.GroupProfileExtension))
            {
                return;
            }

            try
            {
                // AllDialogs shows the system confirmation and progress dialogs; ThrowException
                // turns a user cancel into an exception, which the catch below handles.
                FileSystem.DeleteFile(m_DataMan.BaseDirectory + "\\" + UserDef.GroupProfileSubDirectory + "\\" +
                    this.m_GroupInfos[dataGridViewGroupProfile.CurrentCell.RowIndex].GroupID + UserDef.GroupProfileExtension,
                    UIOption.AllDialogs, RecycleOption.SendToRecycleBin, UICancelOption.ThrowException);
            }
            catch (Exception)
            {
                // A cancel or a failed delete leaves the list and the grid as they are.
                return;
            }

            // Reloads the list from storage so the deleted profile drops out, then redraws.
            m_DataMan.getGroupInfoList(ref this.m_GroupInfos);
            drawGroupInfoList();
        }
        /// <summary>
        /// Notifies the owner through clickButtonClose when it has subscribers, then closes the
        /// form.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            if (this.clickButtonClose != null)
            {
                clickButtonClose(sender, e);
            }

            this.Close();
        }
        #endregion

        #region Drawing
        /// <summary>
        /// Redraws the profile grid from m_GroupInfos and keeps the selected row index. It always
        /// returns true.
        /// </summary>
        private bool drawGroupInfoList()
        {
            // The selected row is saved before the rows are reset, because resetting the rows
            // clears CurrentCell.
            int idx = (dataGridViewGroupProfile.CurrentCell != null) ?
                dataGridViewGroupProfile.CurrentCell.RowIndex : -1;

            // Resetting to zero rows clears old values and colors; the grid then gets 20 blank
            // rows, or one row per profile when there are more. For example, 3 profiles show 3
            // filled rows and 17 blank ones, and 25 profiles show 25 rows.
            this.dataGridViewGroupProfile.RowCount = 0;
            dataGridViewGroupProfile.RowCount = DEFAULT_GP_LIST_ROW_COUNT;
            if (this.m_GroupInfos.Count > 0)
            {
                // The grid only grows past the default; it never has fewer rows than
                // DEFAULT_GP_LIST_ROW_COUNT.
                if (this.m_GroupInfos.Count > DEFAULT_GP_LIST_ROW_COUNT)
                {
                    this.dataGridViewGroupProfile.RowCount = this.m_GroupInfos.Count;
                }

                for (int i = 0; i < this.m_GroupInfos.Count; i++)
                {
                    this.dataGridViewGroupProfile.Rows[i].Cells[COL_INDEX].Value = (i + 1).ToString();
                    this.dataGridViewGroupProfile.Rows[i].Cells[COL_GROUP_ID].Value = this.m_GroupInfos[i].GroupID;
                    this.dataGridViewGroupProfile.Rows[i].Cells[COL_CONC].Value = this.m_GroupInfos[i].Concentration.ToString();
                    this.dataGridViewGroupProfile.Rows[i].Cells[COL_CONC_UNIT].Value = this.m_GroupInfos[i].CUnit.ToString();
                    this.dataGridViewGroupProfile.Rows[i].Cells[COL_WEIGHT_RANGE_LOWER].Value = this.m_GroupInfos[i].WeightRangeLower.ToString();
                    this.dataGridViewGroupProfile.Rows[i].Cells[COL_WEIGHT_RANGE_UPPER].Value = this.m_GroupInfos[i].WeightRangeUpper.ToString();
                    // Profiles whose GroupID appears in the study history are drawn light gray,
                    // matching the rule in checkButtonState that disables Delete for them.
                    if (m_StudyHistory != null)
                    {
                        for (int j = 0; j < m_StudyHistory.GroupInfos.Count; j++)
                        {
                            if (m_GroupInfos[i].GroupID == m_StudyHistory.GroupInfos[j].GroupID)
                            {
                                dataGridViewGroupProfile.Rows[i].DefaultCellStyle.BackColor = Color.LightGray;
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                // With no profiles there is no selection, so the schedule grid is reset to blank
                // rows here.
                this.dataGridViewSchedule.RowCount = 0;
                this.dataGridViewSchedule.RowCount = DEFAULT_SCHEDULE_ROW_COUNT;
            }

            // Putting back the current cell fires CurrentCellChanged, which refreshes the schedule
            // and the buttons for that row.
            this.dataGridViewGroupProfile.CurrentCell = (idx >= 0) ?
                this.dataGridViewGroupProfile[0, Math.Min(idx, this.dataGridViewGroupProfile.RowCount - 1)] : null;
            this.dataGridViewSchedule.CurrentCell = null;
            return true;
        }

        #region Draw Text

        /// <summary>
        /// Copies localized button texts, labels and column headers from the message list; when
        /// msglst is null, the designer texts stay.
        /// </summary>
        public void drawText(MessageList msglst)
        {
            if (msglst != null) // if there is no language file
            {
                this.buttonAdd.Text = msglst.Button.Add;
                this.buttonClose.Text = msglst.Button.Close;
                this.buttonDelete.Text = msglst.Button.Delete;
                this.buttonEdit.Text = msglst.Button.Edit;

                this.Text = msglst.GroupProfileList.TitleBar;
                labelGroupProfileList.Text = msglst.GroupProfileList.LabelGroupProfileList;
                labelGroupID.Text = msglst.GroupProfileList.LabelGroupID;
                labelInfusionUnit.Text = msglst.GroupProfileList.LabelInfutionUnit;
                labelTimeUnit.Text = msglst.GroupProfileList.LabelTimeUnit;

                this.Index.HeaderText = msglst.GroupProfileList.ListColumnIndexText;
                this.GroupID.HeaderText = msglst.GroupProfileList.ListColumnGroupIDText;
                this.Concentration.HeaderText = msglst.GroupProfileList.ListColumnConcentrationText;
                this.ConcentrationUnit.HeaderText = msglst.GroupProfileList.ListColumnUnitText;
                this.WeightRangeL.HeaderText = msglst.GroupProfileList.ListColumnWeightRangeLowerText;
                this.WeightRangeU.HeaderText = msglst.GroupProfileList.ListColumnWeightRangeUpperText;
                Step.HeaderText = msglst.GroupProfileList.ListColumnStepText;
                InfusionAmount.HeaderText = msglst.GroupProfileList.ListColumnInfusionAmountText;
                Duration.HeaderText = msglst.GroupProfileList.ListColumnDurationText;
                RepeatTimes.HeaderText = msglst.GroupProfileList.ListColumnRepeatTimesText;
                StartTime.HeaderText = msglst.GroupProfileList.ListColumnStartTimeText;
                EndTime.HeaderText = msglst.GroupProfileList.ListColumnEndTimeText;
            }
        }

        #endregion

        #region display Font change
        /// <summary>
        /// Uses Arial unless langTitle equals the Japanese language title exactly, in which case it
        /// uses the second font name; that font at 9 points is then applied to the form and to each
        /// text control.
        /// </summary>
        public void setDisplayFont(string langTitle)
        {
            string displayFont = "Arial";
            // Any title other than the Japanese one makes this condition true, so every other
            // language uses Arial.
            if (langTitle == "Default" || langTitle == "English" ||
                langTitle != "日本語")
            {
                displayFont = "Arial";
            }
            else
            {
                displayFont = "ＭＳ Ｐゴシック";
            }
            // Each control gets its own new Font object; the group list label keeps its bold
            // style.
            this.buttonClose.Font = new Font(displayFont, 9F);
            this.textBoxGroupID.Font = new Font(displayFont, 9F);
            this.textBoxInfusionUnit.Font = new Font(displayFont, 9F);
            this.textBoxTimeUnit.Font = new Font(displayFont, 9F);
            this.labelGroupID.Font = new Font(displayFont, 9F);
            this.labelInfusionUnit.Font = new Font(displayFont, 9F);
            this.labelTimeUnit.Font = new Font(displayFont, 9F);
            this.labelGroupProfileList.Font = new Font(displayFont, 9F, FontStyle.Bold);
            this.buttonAdd.Font = new Font(displayFont, 9F);
            this.buttonEdit.Font = new Font(displayFont, 9F);
            this.buttonDelete.Font = new Font(displayFont, 9F);
            this.Font = new Font(displayFont, 9F);
        }

        #endregion
        #endregion
        #region Dispose
        /// <summary>
        /// Disposes the designer component container, if there is one, before the base form
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer layout
        /// <summary>
        /// Builds both read-only grids: users cannot add, delete or resize rows, and the profile
        /// grid selects whole rows. It places the labels, text boxes and buttons, and wires the
        /// Click, CellMouseClick and KeyDown handlers; CurrentCellChanged and CellDoubleClick are
        /// wired in the constructor instead.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewGroupProfile = new System.Windows.Forms.DataGridView();
            this.Index = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GroupID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Concentration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ConcentrationUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WeightRangeL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WeightRangeU = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonClose = new System.Windows.Forms.Button();
            this.dataGridViewSchedule = new System.Windows.Forms.DataGridView();
            this.Step = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InfusionAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InfusionAmountUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Duration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DurationUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RepeatTimes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StartTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EndTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.textBoxGroupID = new System.Windows.Forms.TextBox();
            this.textBoxInfusionUnit = new System.Windows.Forms.TextBox();
            this.textBoxTimeUnit = new System.Windows.Forms.TextBox();
            this.labelGroupID = new System.Windows.Forms.Label();
            this.labelInfusionUnit = new System.Windows.Forms.Label();
            this.labelTimeUnit = new System.Windows.Forms.Label();
            this.labelGroupProfileList = new System.Windows.Forms.Label();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonEdit = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGroupProfile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSchedule)).BeginInit();
            this.SuspendLayout();
            //
            // dataGridViewGroupProfile
            //
            this.dataGridViewGroupProfile.AllowUserToAddRows = false;
            this.dataGridViewGroupProfile.AllowUserToDeleteRows = false;
            this.dataGridViewGroupProfile.AllowUserToResizeRows = false;
            this.dataGridViewGroupProfile.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridViewGroupProfile.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridViewGroupProfile.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewGroupProfile.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Index,
            this.GroupID,
            this.Concentration,
            this.ConcentrationUnit,
            this.WeightRangeL,
            this.WeightRangeU});
            this.dataGridViewGroupProfile.Location = new System.Drawing.Point(10, 56);
            this.dataGridViewGroupProfile.MultiSelect = false;
            this.dataGridViewGroupProfile.Name = "dataGridViewGroupProfile";
            this.dataGridViewGroupProfile.ReadOnly = true;
            this.dataGridViewGroupProfile.RowHeadersVisible = false;
            this.dataGridViewGroupProfile.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewGroupProfile.RowTemplate.Height = 21;
            this.dataGridViewGroupProfile.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridViewGroupProfile.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewGroupProfile.Size = new System.Drawing.Size(460, 450);
            this.dataGridViewGroupProfile.TabIndex = 1;
            this.dataGridViewGroupProfile.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewGroupProfile_CellMouseClick);
            this.dataGridViewGroupProfile.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridViewGroupProfile_KeyDown);
            //
            // Index
            //
            this.Index.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Index.DefaultCellStyle = dataGridViewCellStyle1;
            this.Index.FillWeight = 36F;
            this.Index.HeaderText = "Index";
            this.Index.Name = "Index";
            this.Index.ReadOnly = true;
            this.Index.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Index.Width = 42;
            //
            // GroupID
            //
            this.GroupID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.GroupID.FillWeight = 87.54717F;
            this.GroupID.HeaderText = "Group ID";
            this.GroupID.MinimumWidth = 150;
            this.GroupID.Name = "GroupID";
            this.GroupID.ReadOnly = true;
            this.GroupID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // Concentration
            //
            this.Concentration.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Concentration.DefaultCellStyle = dataGridViewCellStyle2;
            this.Concentration.FillWeight = 103.2771F;
            this.Concentration.HeaderText = "Concentration";
            this.Concentration.Name = "Concentration";
            this.Concentration.ReadOnly = true;
            this.Concentration.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Concentration.Width = 90;
            //
            // ConcentrationUnit
            //
            this.ConcentrationUnit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ConcentrationUnit.FillWeight = 82.62165F;
            this.ConcentrationUnit.HeaderText = "Unit";
            this.ConcentrationUnit.Name = "ConcentrationUnit";
            this.ConcentrationUnit.ReadOnly = true;
            this.ConcentrationUnit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ConcentrationUnit.Width = 35;
            //
            // WeightRangeL
            //
            this.WeightRangeL.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.WeightRangeL.DefaultCellStyle = dataGridViewCellStyle3;
            this.WeightRangeL.FillWeight = 103.2771F;
            this.WeightRangeL.HeaderText = "Weight Range : Lower [g]";
            this.WeightRangeL.MinimumWidth = 40;
            this.WeightRangeL.Name = "WeightRangeL";
            this.WeightRangeL.ReadOnly = true;
            this.WeightRangeL.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // WeightRangeU
            //
            this.WeightRangeU.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.WeightRangeU.DefaultCellStyle = dataGridViewCellStyle4;
            this.WeightRangeU.FillWeight = 103.2771F;
            this.WeightRangeU.HeaderText = "Weight Range : Upper [g]";
            this.WeightRangeU.MinimumWidth = 40;
            this.WeightRangeU.Name = "WeightRangeU";
            this.WeightRangeU.ReadOnly = true;
            this.WeightRangeU.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // buttonClose
            //
            this.buttonClose.Font = new System.Drawing.Font("Arial", 9F);
            this.buttonClose.Location = new System.Drawing.Point(928, 531);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(78, 23);
            this.buttonClose.TabIndex = 12;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            //
            // dataGridViewSchedule
            //
            this.dataGridViewSchedule.AllowUserToAddRows = false;
            this.dataGridViewSchedule.AllowUserToDeleteRows = false;
            this.dataGridViewSchedule.AllowUserToResizeRows = false;
            this.dataGridViewSchedule.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridViewSchedule.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridViewSchedule.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSchedule.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Step,
            this.InfusionAmount,
            this.InfusionAmountUnit,
            this.Duration,
            this.DurationUnit,
            this.RepeatTimes,
            this.StartTime,
            this.EndTime});
            this.dataGridViewSchedule.Location = new System.Drawing.Point(476, 170);
            this.dataGridViewSchedule.MultiSelect = false;
            this.dataGridViewSchedule.Name = "dataGridViewSchedule";
            this.dataGridViewSchedule.ReadOnly = true;
            this.dataGridViewSchedule.RowHeadersVisible = false;
            this.dataGridViewSchedule.RowTemplate.Height = 21;
            this.dataGridViewSchedule.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dataGridViewSchedule.Size = new System.Drawing.Size(530, 336);
            this.dataGridViewSchedule.TabIndex = 11;
            //
            // Step
            //
            this.Step.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Step.DefaultCellStyle = dataGridViewCellStyle5;
            this.Step.HeaderText = "Step";
            this.Step.Name = "Step";
            this.Step.ReadOnly = true;
            this.Step.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Step.Width = 38;
            //
            // InfusionAmount
            //
            this.InfusionAmount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.InfusionAmount.DefaultCellStyle = dataGridViewCellStyle6;
            this.InfusionAmount.HeaderText = "Infusion Amount";
            this.InfusionAmount.MinimumWidth = 60;
            this.InfusionAmount.Name = "InfusionAmount";
            this.InfusionAmount.ReadOnly = true;
            this.InfusionAmount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // InfusionAmountUnit
            //
            this.InfusionAmountUnit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.InfusionAmountUnit.HeaderText = "";
            this.InfusionAmountUnit.Name = "InfusionAmountUnit";
            this.InfusionAmountUnit.ReadOnly = true;
            this.InfusionAmountUnit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.InfusionAmountUnit.Width = 5;
            //
            // Duration
            //
            this.Duration.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Duration.DefaultCellStyle = dataGridViewCellStyle7;
            this.Duration.HeaderText = "Duration";
            this.Duration.MinimumWidth = 60;
            this.Duration.Name = "Duration";
            this.Duration.ReadOnly = true;
            this.Duration.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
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
            // RepeatTimes
            //
            this.RepeatTimes.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.RepeatTimes.DefaultCellStyle = dataGridViewCellStyle8;
            this.RepeatTimes.HeaderText = "Number of Repetitions";
            this.RepeatTimes.MinimumWidth = 80;
            this.RepeatTimes.Name = "RepeatTimes";
            this.RepeatTimes.ReadOnly = true;
            this.RepeatTimes.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // StartTime
            //
            this.StartTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.StartTime.DefaultCellStyle = dataGridViewCellStyle9;
            this.StartTime.HeaderText = "Start Time";
            this.StartTime.MinimumWidth = 80;
            this.StartTime.Name = "StartTime";
            this.StartTime.ReadOnly = true;
            this.StartTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // EndTime
            //
            this.EndTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.EndTime.DefaultCellStyle = dataGridViewCellStyle10;
            this.EndTime.HeaderText = "End Time";
            this.EndTime.MinimumWidth = 80;
            this.EndTime.Name = "EndTime";
            this.EndTime.ReadOnly = true;
            this.EndTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // textBoxGroupID
            //
            this.textBoxGroupID.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxGroupID.Location = new System.Drawing.Point(585, 63);
            this.textBoxGroupID.Name = "textBoxGroupID";
            this.textBoxGroupID.ReadOnly = true;
            this.textBoxGroupID.Size = new System.Drawing.Size(320, 21);
            this.textBoxGroupID.TabIndex = 6;
            this.textBoxGroupID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // textBoxInfusionUnit
            //
            this.textBoxInfusionUnit.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxInfusionUnit.Location = new System.Drawing.Point(585, 104);
            this.textBoxInfusionUnit.Name = "textBoxInfusionUnit";
            this.textBoxInfusionUnit.ReadOnly = true;
            this.textBoxInfusionUnit.Size = new System.Drawing.Size(100, 21);
            this.textBoxInfusionUnit.TabIndex = 8;
            this.textBoxInfusionUnit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // textBoxTimeUnit
            //
            this.textBoxTimeUnit.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxTimeUnit.Location = new System.Drawing.Point(805, 104);
            this.textBoxTimeUnit.Name = "textBoxTimeUnit";
            this.textBoxTimeUnit.ReadOnly = true;
            this.textBoxTimeUnit.Size = new System.Drawing.Size(100, 21);
            this.textBoxTimeUnit.TabIndex = 10;
            this.textBoxTimeUnit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // labelGroupID
            //
            this.labelGroupID.AutoSize = true;
            this.labelGroupID.Font = new System.Drawing.Font("Arial", 9F);
            this.labelGroupID.Location = new System.Drawing.Point(499, 66);
            this.labelGroupID.Name = "labelGroupID";
            this.labelGroupID.Size = new System.Drawing.Size(65, 15);
            this.labelGroupID.TabIndex = 5;
            this.labelGroupID.Text = "Group ID : ";
            this.labelGroupID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labelInfusionUnit
            //
            this.labelInfusionUnit.AutoSize = true;
            this.labelInfusionUnit.Font = new System.Drawing.Font("Arial", 9F);
            this.labelInfusionUnit.Location = new System.Drawing.Point(499, 107);
            this.labelInfusionUnit.Name = "labelInfusionUnit";
            this.labelInfusionUnit.Size = new System.Drawing.Size(85, 15);
            this.labelInfusionUnit.TabIndex = 7;
            this.labelInfusionUnit.Text = "Infusion Unit : ";
            this.labelInfusionUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labelTimeUnit
            //
            this.labelTimeUnit.AutoSize = true;
            this.labelTimeUnit.Font = new System.Drawing.Font("Arial", 9F);
            this.labelTimeUnit.Location = new System.Drawing.Point(725, 107);
            this.labelTimeUnit.Name = "labelTimeUnit";
            this.labelTimeUnit.Size = new System.Drawing.Size(69, 15);
            this.labelTimeUnit.TabIndex = 9;
            this.labelTimeUnit.Text = "Time Unit : ";
            this.labelTimeUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labelGroupProfileList
            //
            this.labelGroupProfileList.AutoSize = true;
            this.labelGroupProfileList.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.labelGroupProfileList.Location = new System.Drawing.Point(12, 29);
            this.labelGroupProfileList.Name = "labelGroupProfileList";
            this.labelGroupProfileList.Size = new System.Drawing.Size(116, 15);
            this.labelGroupProfileList.TabIndex = 0;
            this.labelGroupProfileList.Text = "Infusion Profile List";
            this.labelGroupProfileList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // buttonAdd
            //
            this.buttonAdd.Font = new System.Drawing.Font("Arial", 9F);
            this.buttonAdd.Location = new System.Drawing.Point(12, 531);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(75, 23);
            this.buttonAdd.TabIndex = 2;
            this.buttonAdd.Text = "Add";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            //
            // buttonEdit
            //
            this.buttonEdit.Font = new System.Drawing.Font("Arial", 9F);
            this.buttonEdit.Location = new System.Drawing.Point(198, 531);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new System.Drawing.Size(75, 23);
            this.buttonEdit.TabIndex = 3;
            this.buttonEdit.Text = "Edit";
            this.buttonEdit.UseVisualStyleBackColor = true;
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            //
            // buttonDelete
            //
            this.buttonDelete.Font = new System.Drawing.Font("Arial", 9F);
            this.buttonDelete.Location = new System.Drawing.Point(397, 531);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(75, 23);
            this.buttonDelete.TabIndex = 4;
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            //
            // GroupProfileListForm
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1018, 568);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonEdit);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.labelGroupProfileList);
            this.Controls.Add(this.labelTimeUnit);
            this.Controls.Add(this.labelInfusionUnit);
            this.Controls.Add(this.labelGroupID);
            this.Controls.Add(this.textBoxTimeUnit);
            this.Controls.Add(this.textBoxInfusionUnit);
            this.Controls.Add(this.textBoxGroupID);
            this.Controls.Add(this.dataGridViewSchedule);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.dataGridViewGroupProfile);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GroupProfileListForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Infusion Profile List";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGroupProfile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSchedule)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
