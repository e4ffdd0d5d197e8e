/*
 * Shows the studies returned by DataManagement in a four-column grid and lets the user open,
 * export to CSV, or delete the selected study. The constructor fills m_StudyInfos and copies it
 * row by row into the grid, so grid row i and m_StudyInfos[i] always describe the same study.
 * Every button handler relies on that match: it reads the current grid row index and uses it to
 * pick the StudyInformation whose Remark holds the study file path. Header clicks sort the grid
 * and the list together so the match survives sorting, and Delete rebuilds both from
 * DataManagement after the file is removed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Globalization;
using Microsoft.VisualBasic.FileIO;
using PumpDBManager;

namespace prineRix
{
    public class StudySelectionForm : Form
    {
        /// <summary>
        /// Created anew each time a study opens, then shown modally and disposed by the same
        /// handler.
        /// </summary>
        private MonitorForm MonForm;
        /// <summary>
        /// Kept in the same order as the grid rows, so a grid row index can index this list
        /// directly; rows past its Count are blank padding rows.
        /// </summary>
        private List<StudyInformation> m_StudyInfos;
        private DataManagement m_DataMan;
        private StudyHistory m_StudyHist;
        private MessageList m_MessageList;
        private string m_Institution;
        private string m_Department;
        /// <summary>
        /// A single flag shared by all columns: each header click sorts ascending when it is false
        /// and descending when it is true, then flips it, whichever column was clicked.
        /// </summary>
        private bool IsSortReverse;
        /// <summary>
        /// Passed by ref to every MonitorForm this dialog opens; the constructor starts it at a
        /// volume of zero.
        /// </summary>
        private RefillAlertVol m_RefillAlertVol;
        string MsgBox_Caption = "Log Output";
        string MsgBox_Message = "Output Complete";
        private string m_AdminName = String.Empty;
        /// <summary>
        /// These indexes must follow the column order given to Columns.AddRange in
        /// InitializeComponent, because both comparers and the row-filling loops address cells by
        /// them.
        /// </summary>
        private const int COL_STUDY_NAME = 0;
        private const int COL_STUDY_ID = 1;
        private const int COL_STUDY_DATE = 2;
        private const int COL_USER_NAME = 3;
        /// <summary>
        /// Minimum grid height in rows; shorter lists are padded with empty rows up to this count.
        /// </summary>
        private const int DEFAULT_LIST_ROW_COUNT = 17;

        private System.ComponentModel.IContainer components = null;
        private DataGridView dataGridViewStudyList;
        private Button buttonLoad;
        private Button buttonExport;
        private Button buttonDelete;
        private Button buttonCancel;
        private DataGridViewTextBoxColumn StudyName;
        private DataGridViewTextBoxColumn StudyID;
        private DataGridViewTextBoxColumn StudyDate;
        private DataGridViewTextBoxColumn UserName;
        private SaveFileDialog saveFileDialog;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StudySelectionForm(ref DataManagement dataman, string institution = "", string department = "", string adminname = "", MessageList msglst = null)
        {
            // Must run first, since every later line uses the grid, columns and buttons it
            // creates.
            InitializeComponent();

            this.Icon = UserDef.AppIcon;

            //list
            dataGridViewStudyList.RowCount = DEFAULT_LIST_ROW_COUNT;
            m_Institution = institution;
            m_Department = department;

            //setting member
            m_StudyInfos = new List<StudyInformation>();
            m_DataMan = dataman;
            m_AdminName = adminname;
            // Fills m_StudyInfos in place; the form keeps the admin name so Delete can repeat
            // exactly this query.
            m_DataMan.getStudyInfoList(ref m_StudyInfos, true, m_AdminName);
            m_RefillAlertVol = new RefillAlertVol();
            // Starts the refill alert volume at zero before any monitoring view receives it.
            m_RefillAlertVol.Volume = 0M;

            //view list
            if (m_StudyInfos.Count > 0)
            {
                // The grid only grows past the padding size: with 5 studies RowCount stays 17 and
                // rows 5 to 16 stay blank, while 20 studies raise it to 20.
                if (m_StudyInfos.Count > DEFAULT_LIST_ROW_COUNT)
                {
                    dataGridViewStudyList.RowCount = m_StudyInfos.Count;
                }

                for (int i = 0; i < m_StudyInfos.Count; ++i)
                {
                    dataGridViewStudyList.Rows[i].Cells[COL_STUDY_NAME].Value = m_StudyInfos[i].StudyName;  //study name
                    dataGridViewStudyList.Rows[i].Cells[COL_STUDY_ID].Value = m_StudyInfos[i].StudyID;      //study id
                    dataGridViewStudyList.Rows[i].Cells[COL_STUDY_DATE].Value = m_StudyInfos[i].StudyDate;  //study date
                    dataGridViewStudyList.Rows[i].Cells[COL_USER_NAME].Value = m_StudyInfos[i].UserName;    //user name
                }

            }

            //sorting setting
            this.dataGridViewStudyList.CellDoubleClick += new DataGridViewCellEventHandler(dataGridViewStudyList_CellDoubleClick);
            this.dataGridViewStudyList.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(dataGridViewStudyList_ColumnHeaderMouseClick);
            // Turning off the built-in column sorting leaves header clicks to
            // dataGridViewStudyList_ColumnHeaderMouseClick, which reorders m_StudyInfos along with
            // the grid.
            StudyName.SortMode = DataGridViewColumnSortMode.NotSortable;
            StudyID.SortMode = DataGridViewColumnSortMode.NotSortable;
            StudyDate.SortMode = DataGridViewColumnSortMode.NotSortable;
            UserName.SortMode = DataGridViewColumnSortMode.NotSortable;

            // メッセージの表記
            drawText(msglst);

            // 表示フォントを設定する
            setDisplayFont(msglst == null ? String.Empty : msglst.LanguageTitle);
        }
        
        #region sort function relations
        //--------
        // for Sort
        //--------
        /// <summary>
        /// Each comparer compares one field only, using culture-sensitive String.Compare, with
        /// its arguments swapped to reverse the order.
        /// </summary>
        private static int CompareByStudyNameDescending(StudyInformation a, StudyInformation b) { return String.Compare(b.StudyName, a.StudyName); }
        
        private static int CompareByStudyIDDescending(StudyInformation a, StudyInformation b) { return String.Compare(b.StudyID, a.StudyID); }

        private static int CompareByStudyDateDescending(StudyInformation a, StudyInformation b) { return String.Compare(b.StudyDate, a.StudyDate); }

        private static int CompareByUserNameDescending(StudyInformation a, StudyInformation b) { return String.Compare(b.UserName, a.UserName); }
        //--------
        #endregion

        /// <summary>
        /// Column list header crick event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewStudyList_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Cutting the grid down to the study count drops the blank padding rows before
            // sorting, so the row comparer only meets rows with cell values to call ToString on.
            dataGridViewStudyList.RowCount = m_StudyInfos.Count;
            if (!IsSortReverse)
            {
                //sorting for DataGridView
                dataGridViewStudyList.Sort(new dataGridViewStudyListComparer(SortOrder.Ascending, e.ColumnIndex));
                // Flipping the flag here makes the next header click, on any column, sort
                // descending.
                IsSortReverse = true;

                //sorting for StudyInfosList
                // The list is ordered through StudyInfosComparer, with the same tie-breaks as the
                // grid comparer.
                m_StudyInfos.Sort(new StudyInfosComparer(SortOrder.Ascending, e.ColumnIndex));
            }
            else
            {
                //sorting for DataGridView
                dataGridViewStudyList.Sort(new dataGridViewStudyListComparer(SortOrder.Descending, e.ColumnIndex));
                // On a descending sort the list uses StudyInfosComparer, which breaks ties through
                // the other three columns in the same order as the grid comparer.
                IsSortReverse = false;

                //sorting for StudyInfosList
                m_StudyInfos.Sort(new StudyInfosComparer(SortOrder.Descending, e.ColumnIndex));
            }

            // Puts the blank padding rows back after sorting, below the real rows.
            if (dataGridViewStudyList.RowCount < DEFAULT_LIST_ROW_COUNT)
            {
                dataGridViewStudyList.RowCount = DEFAULT_LIST_ROW_COUNT;
            }
        }

        /// <summary>
        /// Load Button event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonLoad_Click(object sender, EventArgs e)
        {
            int index;
            // MultiSelect is off and selection covers whole rows, so CurrentRow is the one study
            // the user picked.
            index = dataGridViewStudyList.CurrentRow.Index;

            // Selecting a blank padding row gives an index at or past the list size, and nothing
            // happens.
            if (m_StudyInfos.Count <= index) { return; }

            // Clears any study history from an earlier open, so loadStudyFromXML starts from null.
            if (m_StudyHist == null) { }
            else { m_StudyHist = null; }

            // Remark holds the path of the study's file, which loadStudyFromXML reads into
            // m_StudyHist through the ref parameter.
            if (m_DataMan.loadStudyFromXML(ref m_StudyHist, m_StudyInfos[dataGridViewStudyList.CurrentRow.Index].Remark))
            {
                // The monitoring view receives the loaded history, the shared refill volume and
                // the message list, with StudyStatus.Non and InfusionState.Non.
                MonForm = new MonitorForm(ref m_StudyHist, ref m_RefillAlertVol, m_MessageList, StudyStatus.Non, InfusionState.Non);
            }
            else { return; }

            try
            {
                // Blocks until the user closes the monitoring view; exceptions thrown while it is
                // shown are ignored.
                MonForm.ShowDialog();
            }
            catch (Exception) { }

            MonForm.Dispose();
        }

        private void dataGridViewStudyList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int index;
            index = dataGridViewStudyList.CurrentRow.Index;

            // A double-click on the column header has RowIndex -1 and must not open a study.
            if (e.RowIndex < 0) { return; }
            if (m_StudyInfos.Count <= index) { return; }

            if (m_StudyHist == null) { }
            else { m_StudyHist = null; }

            if (m_DataMan.loadStudyFromXML(ref m_StudyHist, m_StudyInfos[dataGridViewStudyList.CurrentRow.Index].Remark))
            {
                MonForm = new MonitorForm(ref m_StudyHist, ref m_RefillAlertVol, m_MessageList, StudyStatus.Non, InfusionState.Non);
            }
            else { return; }

            try
            {
                MonForm.ShowDialog();
            }
            catch (Exception) { }

            MonForm.Dispose();
        }

        /// <summary>
        /// Cancel button event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Closing the form ends the dialog; the caller disposes it.
            Close();
        }
        
        /// <summary>
        /// Delete button event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            int index;
            index = dataGridViewStudyList.CurrentRow.Index;

            if (m_StudyInfos.Count <= index) { return; }
            // Works only on a study whose file still exists at the path in Remark.
            if (!File.Exists(m_StudyInfos[dataGridViewStudyList.CurrentCell.RowIndex].Remark)) { return; }
            try
            {
                // Shows the system confirmation and progress dialogs and moves the file to the
                // recycle bin instead of erasing it; ThrowException turns the user's cancel into
                // an exception.
                FileSystem.DeleteFile(m_StudyInfos[dataGridViewStudyList.CurrentCell.RowIndex].Remark,
                                   UIOption.AllDialogs, RecycleOption.SendToRecycleBin, UICancelOption.ThrowException);
            }
            catch (Exception)
            {
                // A cancel or a failure skips the refresh below, so the list stays as it was.
                return;
            }
            
            // Setting RowCount to zero removes every row, including ones showing the deleted
            // study, before the grid is padded back to the minimum size.
            this.dataGridViewStudyList.RowCount = 0;
            dataGridViewStudyList.RowCount = DEFAULT_LIST_ROW_COUNT;

            this.m_StudyInfos.Clear();
            // Clearing first and querying again makes the grid and list match the files that
            // remain, in the order DataManagement returns them.
            m_DataMan.getStudyInfoList(ref m_StudyInfos, true, m_AdminName);

            if (m_StudyInfos.Count > 0)
            {
                if (m_StudyInfos.Count > DEFAULT_LIST_ROW_COUNT)
                {
                    dataGridViewStudyList.RowCount = m_StudyInfos.Count;
                }

                for (int i = 0; i < m_StudyInfos.Count; ++i)
                {
                    dataGridViewStudyList.Rows[i].Cells[COL_STUDY_NAME].Value = m_StudyInfos[i].StudyName; //study name
                    dataGridViewStudyList.Rows[i].Cells[COL_STUDY_ID].Value = m_StudyInfos[i].StudyID;     //study id
                    dataGridViewStudyList.Rows[i].Cells[COL_STUDY_DATE].Value = m_StudyInfos[i].StudyDate; //study date
                    dataGridViewStudyList.Rows[i].Cells[COL_USER_NAME].Value = m_StudyInfos[i].UserName;   //user name
                }
            }
        }

        /// <summary>
        /// Export button event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonExport_Click(object sender, EventArgs e)
        {
            int index;
            index = dataGridViewStudyList.CurrentRow.Index;

            if (m_StudyInfos.Count <= index) { return; }

            //save file dialog setting
            saveFileDialog.FileName = m_StudyInfos[dataGridViewStudyList.CurrentCell.RowIndex].StudyID + UserDef.CsvExtension;
            // The proposed file name is the selected study ID plus the CSV extension; the export
            // goes ahead only when the user confirms with OK.
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                //write
                try
                {
                    //create study file history || and get study file history from csv files
                    StudyHistory sh = null;

                    // The study is read into a local history, so the export leaves m_StudyHist
                    // untouched.
                    if (m_DataMan.loadStudyFromXML(ref sh, m_StudyInfos[dataGridViewStudyList.CurrentCell.RowIndex].Remark))
                    {
                        // FileMode.Create makes a new file or truncates an existing one of the same
                        // name.
                        var st = new FileStream(saveFileDialog.FileName, FileMode.Create);

                        // Writes the study as CSV to the open stream, together with the
                        // institution and department given to the constructor.
                        m_DataMan.createCSVData(st, sh, m_Institution, m_Department);

                        // Closing the stream flushes the written data to the chosen file.
                        st.Close();
                        st.Dispose();
                    }
                    else { throw new FileLoadException(); }
 
                }
                catch (Exception ex)
                {
                    // Any error while creating, reading or writing is shown to the user in a
                    // message box, and the dialog stays open.
                    MessageBox.Show(ex.Message);
                }
            }
            else { return; }
        }

        /// <summary>
        /// Orders DataGridViewRow objects for DataGridView.Sort: first by the clicked column, then
        /// by the other three columns as tie-breakers.
        /// </summary>
        private class dataGridViewStudyListComparer : IComparer
        {
            private int sortOrder;
            private Comparer comparer;
            private int key1;
            private int key2;
            private int key3;
            private int key4;

            public dataGridViewStudyListComparer(SortOrder order, int index = COL_STUDY_NAME)
            {
                // A multiplier of -1 for Descending and 1 for anything else, applied to the final
                // comparison result.
                this.sortOrder = (order == SortOrder.Descending) ? -1 : 1;
                this.comparer = new Comparer(CultureInfo.CurrentCulture);
                // The clicked column becomes key1 and the others follow as tie-breakers, so
                // sorting by date, for example, compares name, then ID, then user name when two
                // dates are equal.
                switch (index)
                {
                    case COL_STUDY_NAME:
                        this.key1 = COL_STUDY_NAME;
                        this.key2 = COL_STUDY_ID;
                        this.key3 = COL_STUDY_DATE;
                        this.key4 = COL_USER_NAME;
                        break;

                    case COL_STUDY_ID:
                        this.key1 = COL_STUDY_ID;
                        this.key2 = COL_STUDY_NAME;
                        this.key3 = COL_STUDY_DATE;
                        this.key4 = COL_USER_NAME;
                        break;

                    case COL_STUDY_DATE:
                        this.key1 = COL_STUDY_DATE;
                        this.key2 = COL_STUDY_NAME;
                        this.key3 = COL_STUDY_ID;
                        this.key4 = COL_USER_NAME;
                        break;

                    case COL_USER_NAME:
                        this.key1 = COL_USER_NAME;
                        this.key2 = COL_STUDY_NAME;
                        this.key3 = COL_STUDY_ID;
                        this.key4 = COL_STUDY_DATE;
                        break;

                    // For an unknown index all four keys stay 0, so rows are compared by study
                    // name alone.
                    default:
                        break;
                }
            }

            public int Compare(object x, object y)
            {
                DataGridViewRow rowX = (DataGridViewRow)x;
                DataGridViewRow rowY = (DataGridViewRow)y;

                // Each later key is compared only while all earlier keys are equal, using the
                // current culture and the cell values as text.
                int compare = 0;

                //compare
                compare = String.Compare(rowX.Cells[this.key1].Value.ToString(), rowY.Cells[this.key1].Value.ToString());
                if (compare == 0)
                {
                    compare = String.Compare(rowX.Cells[this.key2].Value.ToString(), rowY.Cells[this.key2].Value.ToString());
                    if (compare == 0)
                    {
                        compare = String.Compare(rowX.Cells[this.key3].Value.ToString(), rowY.Cells[this.key3].Value.ToString());
                        if (compare == 0)
                        {
                            compare = String.Compare(rowX.Cells[this.key4].Value.ToString(), rowY.Cells[this.key4].Value.ToString());
                        }
                    }
                }

                // Example: sorting by name, rows named "A" with IDs "001" and "002" tie on name,
                // so key2 gives -1; ascending keeps -1 and "001" comes first, while descending
                // turns it into 1.
                return compare * sortOrder;
            }
        }

        /// <summary>
        /// Orders StudyInformation items with the same four-key tie-break rules as the row
        /// comparer, so either sort puts the list in the grid's order.
        /// </summary>
        private class StudyInfosComparer : IComparer<StudyInformation>
        {
            private int sortOrder;
            private Comparer comparer;
            private int sortType;

            public StudyInfosComparer(SortOrder order, int index = COL_STUDY_NAME)
            {
                this.sortOrder = (order == SortOrder.Descending) ? -1 : 1;
                this.comparer = new Comparer(CultureInfo.CurrentCulture);
                // The clicked column index picks which field leads the comparison in Compare.
                this.sortType = index;
            }

            public int Compare(StudyInformation x, StudyInformation y)
            {
                int compare = 0;

                //compare
                switch (this.sortType)
                {
                    // The name-first case tie-breaks by ID, date and user name in turn.
                    case COL_STUDY_NAME:
                        compare = String.Compare(x.StudyName, y.StudyName);
                        if (compare == 0)
                        {
                            compare = String.Compare(x.StudyID, y.StudyID);
                            if (compare == 0)
                            {
                                compare = String.Compare(x.StudyDate, y.StudyDate);
                                if (compare == 0)
                                {
                                    compare = String.Compare(x.UserName, y.UserName);
                                }
                            }
                        }
                        break;

                    case COL_STUDY_ID:
                        compare = String.Compare(x.StudyID, y.StudyID);
                        if (compare == 0)
                        {
                            compare = String.Compare(x.StudyName, y.StudyName);
                            if (compare == 0)
                            {
                                compare = String.Compare(x.StudyDate, y.StudyDate);
                                if (compare == 0)
                                {
                                    compare = String.Compare(x.UserName, y.UserName);
                                }
                            }
                        }
                        break;

                    case COL_STUDY_DATE:
                        // Dates are compared as strings, with the same culture-sensitive
                        // String.Compare as the other fields.
                        compare = String.Compare(x.StudyDate, y.StudyDate);
                        if (compare == 0)
                        {
                            compare = String.Compare(x.StudyName, y.StudyName);
                            if (compare == 0)
                            {
                                compare = String.Compare(x.StudyID, y.StudyID);
                                if (compare == 0)
                                {
                                    compare = String.Compare(x.UserName, y.UserName);
                                }
                            }
                        }
                        break;

                    case COL_USER_NAME:
                        compare = String.Compare(x.UserName, y.UserName);
                        if (compare == 0)
                        {
                            compare = String.Compare(x.StudyName, y.StudyName);
                            if (compare == 0)
                            {
                                compare = String.Compare(x.StudyID, y.StudyID);
                                if (compare == 0)
                                {
                                    compare = String.Compare(x.StudyDate, y.StudyDate);
                                }
                            }
                        }
                        break;

                    // An unknown column index leaves compare at 0, so every pair counts as equal.
                    default:
                        break;
                }

                // Same sign flip as the row comparer: multiplying by -1 reverses the order for
                // Descending.
                return compare * sortOrder;
            }
        }


        /// <summary>
        /// 表示文言の切り替えを行う ver.2.0.0
        /// </summary>
        /// <param name="msglst"></param>
        private void drawText(MessageList msglst)
        {
            // 多言語リソースが取得出来ていなければなにもしない
            if (null == msglst) { return; }

            // リソースの保持
            this.m_MessageList = msglst;

            // 各コントロールに表記の切り替え
            StudyName.HeaderText = msglst.StudySelection.ListStudyNameHeaderText;
            StudyID.HeaderText = msglst.StudySelection.ListStudyIDHeaderText;
            StudyDate.HeaderText = msglst.StudySelection.ListStudyDateHeaderText;
            UserName.HeaderText = msglst.StudySelection.ListUserNameHeaderText;
            // Button captions come from the shared button section of the message list, and the
            // title and column headers from its study selection section.
            buttonLoad.Text = msglst.Button.Load;
            buttonExport.Text = msglst.Button.Export;
            buttonDelete.Text = msglst.Button.Delete;
            buttonCancel.Text = msglst.Button.Cancel;
            this.Text = msglst.StudySelection.TitleBar;
            // Keeps the localized caption and message text in these fields in place of the English
            // defaults set at the field declarations.
            MsgBox_Caption = msglst.StudySelection.MsgBox_Caption;
            MsgBox_Message = msglst.StudySelection.MsgBox_Message;
        }

        /// <summary>
        /// 表示フォントを設定する
        /// </summary>
        public void setDisplayFont(string langTitle)
        {
            // Arial is used unless the language title matches the Japanese language label, which
            // selects a Japanese font instead.
            string strFont = "Arial";

            //MSゴシックを表示出来ないディストリビューション向け対策
            //日本語が選択されている場合、言語ファイルから指定をMS Pゴシックによっていたものを、　
            if (langTitle == "日本語")
            {
                //もともとのリソースから修正。
                strFont = "ＭＳ Ｐゴシック";
            }
            else
            {
                //Arialに変える。
                strFont = "Arial";
            }
            // All four buttons and the form get the chosen font at 9 points, replacing the Arial
            // fonts set in InitializeComponent.
            this.buttonLoad.Font = new System.Drawing.Font(strFont, 9F);
            this.buttonExport.Font = new System.Drawing.Font(strFont, 9F);
            this.buttonDelete.Font = new System.Drawing.Font(strFont, 9F);
            this.buttonCancel.Font = new System.Drawing.Font(strFont, 9F);
            this.Font = new System.Drawing.Font(strFont, 9F);
        }

        /// <summary>
        /// Standard Windows Forms disposal; MainForm calls Dispose() once ShowDialog returns.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when disposing is true and a container exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid and buttons; AllowUserToAddRows is off, so the grid has no extra new-row
        /// line and RowCount is exactly what the handlers set.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridViewStudyList = new System.Windows.Forms.DataGridView();
            this.StudyName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StudyID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StudyDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonLoad = new System.Windows.Forms.Button();
            this.buttonExport = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStudyList)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewStudyList
            // 
            this.dataGridViewStudyList.AllowUserToAddRows = false;
            this.dataGridViewStudyList.AllowUserToDeleteRows = false;
            this.dataGridViewStudyList.AllowUserToResizeColumns = true;
            this.dataGridViewStudyList.AllowUserToResizeRows = false;
            this.dataGridViewStudyList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridViewStudyList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewStudyList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewStudyList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.StudyName,
            this.StudyID,
            this.StudyDate,
            this.UserName});
            this.dataGridViewStudyList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewStudyList.Location = new System.Drawing.Point(6, 14);
            this.dataGridViewStudyList.MultiSelect = false;
            this.dataGridViewStudyList.Name = "dataGridViewStudyList";
            this.dataGridViewStudyList.ReadOnly = true;
            this.dataGridViewStudyList.RowHeadersVisible = false;
            this.dataGridViewStudyList.RowTemplate.Height = 21;
            this.dataGridViewStudyList.RowTemplate.ReadOnly = true;
            this.dataGridViewStudyList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewStudyList.Size = new System.Drawing.Size(620, 377);
            this.dataGridViewStudyList.TabIndex = 0;
            // 
            // StudyName
            // 
            this.StudyName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.StudyName.HeaderText = "Study Name";
            this.StudyName.Name = "StudyName";
            this.StudyName.ReadOnly = true;
            // 
            // StudyID
            // 
            this.StudyID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.StudyID.HeaderText = "Study ID";
            this.StudyID.Name = "StudyID";
            this.StudyID.ReadOnly = true;
            // 
            // StudyDate
            // 
            this.StudyDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.StudyDate.HeaderText = "Study Date";
            this.StudyDate.Name = "StudyDate";
            this.StudyDate.ReadOnly = true;
            // 
            // UserName
            // 
            this.UserName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.UserName.HeaderText = "User Name";
            this.UserName.Name = "UserName";
            this.UserName.ReadOnly = true;
            // 
            // buttonLoad
            // 
            this.buttonLoad.Font = new System.Drawing.Font("Arial", 9F);
            this.buttonLoad.Location = new System.Drawing.Point(18, 408);
            this.buttonLoad.Name = "buttonLoad";
            this.buttonLoad.Size = new System.Drawing.Size(79, 23);
            this.buttonLoad.TabIndex = 1;
            this.buttonLoad.Text = "Load";
            this.buttonLoad.UseVisualStyleBackColor = true;
            this.buttonLoad.Click += new System.EventHandler(this.buttonLoad_Click);
            // 
            // buttonExport
            // 
            this.buttonExport.Font = new System.Drawing.Font("Arial", 9F);
            this.buttonExport.Location = new System.Drawing.Point(181, 408);
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Size = new System.Drawing.Size(79, 23);
            this.buttonExport.TabIndex = 2;
            this.buttonExport.Text = "Export";
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Font = new System.Drawing.Font("Arial", 9F);
            this.buttonDelete.Location = new System.Drawing.Point(347, 408);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(79, 23);
            this.buttonDelete.TabIndex = 3;
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Font = new System.Drawing.Font("Arial", 9F);
            this.buttonCancel.Location = new System.Drawing.Point(538, 408);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(79, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Filter = "Study Data File(.csv) | *.csv";
            // 
            // StudySelectionForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(634, 448);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonExport);
            this.Controls.Add(this.buttonLoad);
            this.Controls.Add(this.dataGridViewStudyList);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StudySelectionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Study Selection";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStudyList)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
