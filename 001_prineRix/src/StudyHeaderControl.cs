/*
 * Lays out a form for a study's name, ID, operator, date and remark, fills it from a StudyHistory
 * record and writes the edited values back to that record. The host calls setStudyData to load the
 * record and the list of user names, and may call drawText and setDisplayFont to set the language
 * of the texts and the font. Pressing Next runs the forbidden-character check, then the
 * required-field check, then updateInfo, and only then raises clickButtonNext. The field
 * m_StudyHistory ties these steps together: setStudyData assigns it and updateInfo writes into it,
 * so setStudyData must run before Next is pressed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PumpDBManager;

namespace prineRix
{
    //************************************************************************
    public class StudyHeaderControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Raised with the Next button as sender, and only after both checks pass and the values
        /// have been written to m_StudyHistory.
        /// </summary>
        public event delegateEventHandler clickButtonNext;

        /// <summary>
        /// Study record assigned by setStudyData and updated by updateInfo; it stays null until
        /// setStudyData runs.
        /// </summary>
        private StudyHistory m_StudyHistory;
        private IContainer components;
        private GroupBox groupBoxStudyInformation;
        private TextBox textBoxStudyName;
        private Label labelStudyName;
        private Label labelStudyID;
        private TextBox textBoxStudyID;
        private Label labelOparator;
        private ComboBox comboBoxUserName;
        private Label labelStudyDate;
        private Label labelStudyHeader;
        private TextBox textBoxRemark;
        private Label labelRemark;
        private Button buttonHeaderNext;
        private DateTimePicker dateTimePickerStudyDate;

        private string MsgBoxBadCharForStudyID_Caption = "Error";
        /// <summary>
        /// The text must keep the placeholders {0} to {8}, because checkStudyIDChars always formats
        /// it with nine TrapChars entries; drawText may replace it and must do the same.
        /// </summary>
        private string MsgBoxBadCharForStudyID_Message = "Unable to use charactors \"{0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}\" for Study ID ";
        private string MsgBoxStudyIDNoSet_Caption = "Error";
        private string MsgBoxStudyIDNoSet_Message = "Please set Study ID";
        private string MsgBoxStudyNameNoSet_Caption = "Error";
        private string MsgBoxStudyNameNoSet_Message = "Please set Study Name";
        private string MsgBoxUserNameNoSet_Caption = "Error";
        private string MsgBoxUserNameNoSet_Message = "Please select User Name";

        //************************************************************************
        public StudyHeaderControl(MainForm parent)
        {
            InitializeComponent();

            // テキスト文字数制限の設定
            textBoxRemark.MaxLength = UserDef.LongTextLengthMax;
            // These run after InitializeComponent, so the UserDef limits and format override the
            // values set in the designer code.
            textBoxStudyID.MaxLength = UserDef.TextLengthMax;
            textBoxStudyName.MaxLength = UserDef.TextLengthMax;
            // updateInfo formats the stored date with this same format, so the saved text matches
            // what the picker shows.
            dateTimePickerStudyDate.CustomFormat = UserDef.DateTimeFormat;

            // Validated fires when focus leaves the ID box, so a forbidden character clears the
            // whole ID as soon as the user moves on, not only when Next is pressed.
            textBoxStudyID.Validated += new System.EventHandler(this.textBoxStudyID_TextChanged);
        }
        // Study ID に許容外の文字があったとき消去する
        private void textBoxStudyID_TextChanged(object sender, EventArgs e)
        {
            // A failed check has already shown its message; the handler then empties the box
            // instead of removing only the bad characters.
            if (!checkStudyIDChars()) textBoxStudyID.Text = string.Empty;
        }

        //************************************************************************
        // Study ID の許容文字を1つずつチェック(true=OK, false=NG)
        public bool checkStudyIDChars()
        {
            // 文字列に UserDef.TrapCharsのものが含まれているかチェック
            for (int i = 0; i < UserDef.TrapChars.Length; i++)
            {
                // Returns at the first entry found, so one message box appears even if several
                // forbidden entries are present; the message always lists all nine, not just the
                // one that matched.
                if (textBoxStudyID.Text.Contains(UserDef.TrapChars[i]))
                {
                    MessageBox.Show(string.Format(MsgBoxBadCharForStudyID_Message,
                                                    UserDef.TrapChars[0], UserDef.TrapChars[1],
                                                    UserDef.TrapChars[2], UserDef.TrapChars[3],
                                                    UserDef.TrapChars[4], UserDef.TrapChars[5],
                                                    UserDef.TrapChars[6], UserDef.TrapChars[7],
                                                    UserDef.TrapChars[8]), MsgBoxBadCharForStudyID_Caption);
                    return false;
                }
            }
            return true;
        }
 
        //************************************************************************
        // スタディ情報に値設定
        public bool setStudyData(ref StudyHistory studyhist, UserInformation userinfo, AccountType usertype)
        {
            // Must be assigned before updateInfo runs, because updateInfo writes into this record.
            m_StudyHistory = studyhist;

            clearInputForm();

            //UserNameにAdministrator/User/Serviceを表示させないように追加。
            comboBoxUserName.Items.Clear();
            int kadostart;
            // Accounts with an index below kadostart are never listed, so the range of operators
            // offered depends on the caller's account type.
            if (usertype == AccountType.Service) { kadostart = (int)AccountType.Service; }
            else { kadostart = (int)AccountType.Administrator; }// 0 or 1
            for (int i = kadostart; i < userinfo.MaxAccounts; i++)
            {
                // Empty name slots are skipped, so the combo index does not match the account
                // index.
                if (userinfo.UserName[i].Length > 0)
                {
                    comboBoxUserName.Items.Add(userinfo.UserName[i]);
                }
            }

            if (comboBoxUserName.Items.Count > 0)
            {
                // Selecting the first name means checkInfo only rejects the operator when no
                // account name was found.
                comboBoxUserName.SelectedIndex = 0;
            }

            textBoxStudyID.Text = m_StudyHistory.StudyInfo.StudyID;
            textBoxStudyName.Text = m_StudyHistory.StudyInfo.StudyName;
            // The date is always reset to the current time and not loaded from the record.
            dateTimePickerStudyDate.Value = System.DateTime.Now;
            textBoxRemark.Text = m_StudyHistory.StudyInfo.Remark;

            return true;
        }

        //************************************************************************
        // 画面情報クリア
        public bool clearInputForm()
        {
            // ユーザー情報クリア
            textBoxStudyName.Text = String.Empty;
            textBoxStudyID.Text = String.Empty;
            textBoxRemark.Text = String.Empty;
            return true;
        }

        //************************************************************************
        // ユーザー情報更新
        public bool updateInfo()
        {
            // スタディ情報
            if (textBoxStudyName.Text != null) m_StudyHistory.StudyInfo.StudyName = textBoxStudyName.Text;
            if (textBoxStudyID.Text != null) m_StudyHistory.StudyInfo.StudyID = textBoxStudyID.Text;
            if (comboBoxUserName.SelectedItem != null)
            {
                // Left unchanged when nothing is selected; checkInfo rejects that case before this
                // point is reached from the Next button.
                m_StudyHistory.StudyInfo.UserName = comboBoxUserName.SelectedItem.ToString();
            }
            // Saved as text, not as a DateTime value.
            m_StudyHistory.StudyInfo.StudyDate = dateTimePickerStudyDate.Value.ToString(UserDef.DateTimeFormat);
            if (textBoxRemark.Text != null) m_StudyHistory.StudyInfo.Remark = textBoxRemark.Text;

            return true;
        }

        //************************************************************************
        // 正しい入力かチェック
        public bool checkInfo()
        {
            // Checked in the order ID, name, operator; only the first missing field is reported.
            // The date is not checked, because the picker always holds a value.
            if (textBoxStudyID.Text.Length <= 0)
            {
                MessageBox.Show(MsgBoxStudyIDNoSet_Message, MsgBoxStudyIDNoSet_Caption);
                return false;
            }
            if (textBoxStudyName.Text.Length <= 0)
            {
                MessageBox.Show(MsgBoxStudyNameNoSet_Message, MsgBoxStudyNameNoSet_Caption);
                return false;
            }
            if (comboBoxUserName.SelectedIndex < 0)
            {
                MessageBox.Show(MsgBoxUserNameNoSet_Message, MsgBoxUserNameNoSet_Caption);
                return false;
            }
            return true;
        }

        //************************************************************************
        // 次へボタンクリック
        private void buttonHeaderNext_Click(object sender, EventArgs e)
        {
            // The characters are checked first so that an ID with a forbidden entry is never
            // copied into the record by updateInfo.
            if (!checkStudyIDChars()) return;                 // Study ID許容外の文字があったとき

            if (!checkInfo()) return;
            updateInfo();

            // Checked for null because the event may have no subscriber.
            if (clickButtonNext != null) clickButtonNext(sender, e);
        }

        //************************************************************************
        // 表示文字列設定
        public void drawText(MessageList msglst = null)
        {

            // With a null list the English defaults set in the fields and in the designer code
            // stay in effect.
            if (msglst != null)
            {
                groupBoxStudyInformation.Text = msglst.StudyHeader.GroupBoxStudyInformation;
                labelRemark.Text = msglst.StudyHeader.LabelRemark;
                labelStudyDate.Text = msglst.StudyHeader.LabelStudyDate;
                labelOparator.Text = msglst.StudyHeader.LabelUser;
                labelStudyID.Text = msglst.StudyHeader.LabelStudyID;
                labelStudyName.Text = msglst.StudyHeader.LabelStudyName;
                labelStudyHeader.Text = msglst.StudyHeader.LabelStudyHeader;
                buttonHeaderNext.Text = msglst.Button.Next;
                MsgBoxBadCharForStudyID_Caption = msglst.StudyHeader.MsgBoxBadCharForStudyID_Caption;
                MsgBoxBadCharForStudyID_Message = msglst.StudyHeader.MsgBoxBadCharForStudyID_Message;
                MsgBoxStudyIDNoSet_Caption = msglst.StudyHeader.MsgBoxStudyIDNoSet_Caption;
                MsgBoxStudyIDNoSet_Message = msglst.StudyHeader.MsgBoxStudyIDNoSet_Message;
                MsgBoxStudyNameNoSet_Caption = msglst.StudyHeader.MsgBoxStudyNameNoSet_Caption;
                MsgBoxStudyNameNoSet_Message = msglst.StudyHeader.MsgBoxStudyNameNoSet_Message;
                MsgBoxUserNameNoSet_Caption = msglst.StudyHeader.MsgBoxUserNameNoSet_Caption;
                MsgBoxUserNameNoSet_Message = msglst.StudyHeader.MsgBoxUserNameNoSet_Message;
            }
        }

        //************************************************************************
        // 言語切り替えによってFont設定
        public void setDisplayFont(string langTitle)
        {
            string fontName = "Arial";
            // Any language other than Japanese, including unknown titles, ends with Arial, because
            // fontName starts as Arial.
            if (langTitle == "Default" ||
                langTitle == "English")
            {
                fontName = "Arial";
            }
            else if (langTitle == "日本語")
            {
                fontName = "ＭＳ Ｐゴシック";
            }
            // The sizes and styles repeat the designer values: 9 point for all controls, bold for
            // the group box, 15.75 point bold for the heading.
            groupBoxStudyInformation.Font = new Font(fontName, 9.0f, FontStyle.Bold);
            dateTimePickerStudyDate.Font = new Font(fontName, 9.0f);
            labelRemark.Font = new Font(fontName, 9.0f);
            textBoxRemark.Font = new Font(fontName, 9.0f);
            labelStudyDate.Font = new Font(fontName, 9.0f);
            comboBoxUserName.Font = new Font(fontName, 9.0f);
            labelOparator.Font = new Font(fontName, 9.0f);
            textBoxStudyID.Font = new Font(fontName, 9.0f);
            labelStudyID.Font = new Font(fontName, 9.0f);
            textBoxStudyName.Font = new Font(fontName, 9.0f);
            labelStudyName.Font = new Font(fontName, 9.0f);
            labelStudyHeader.Font = new Font(fontName, 15.75f, FontStyle.Bold);
            buttonHeaderNext.Font = new Font(fontName, 9.0f);

            this.Font = new Font(fontName, 9.0f);

        }
        /// <summary>
        /// Disposes the designer's component container together with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// The MaxLength and CustomFormat values set here are replaced by the constructor from
        /// UserDef.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxStudyInformation = new System.Windows.Forms.GroupBox();
            this.dateTimePickerStudyDate = new System.Windows.Forms.DateTimePicker();
            this.labelRemark = new System.Windows.Forms.Label();
            this.textBoxRemark = new System.Windows.Forms.TextBox();
            this.labelStudyDate = new System.Windows.Forms.Label();
            this.comboBoxUserName = new System.Windows.Forms.ComboBox();
            this.labelOparator = new System.Windows.Forms.Label();
            this.textBoxStudyID = new System.Windows.Forms.TextBox();
            this.labelStudyID = new System.Windows.Forms.Label();
            this.textBoxStudyName = new System.Windows.Forms.TextBox();
            this.labelStudyName = new System.Windows.Forms.Label();
            this.labelStudyHeader = new System.Windows.Forms.Label();
            this.buttonHeaderNext = new System.Windows.Forms.Button();
            this.groupBoxStudyInformation.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxStudyInformation
            // 
            this.groupBoxStudyInformation.Controls.Add(this.dateTimePickerStudyDate);
            this.groupBoxStudyInformation.Controls.Add(this.labelRemark);
            this.groupBoxStudyInformation.Controls.Add(this.textBoxRemark);
            this.groupBoxStudyInformation.Controls.Add(this.labelStudyDate);
            this.groupBoxStudyInformation.Controls.Add(this.comboBoxUserName);
            this.groupBoxStudyInformation.Controls.Add(this.labelOparator);
            this.groupBoxStudyInformation.Controls.Add(this.textBoxStudyID);
            this.groupBoxStudyInformation.Controls.Add(this.labelStudyID);
            this.groupBoxStudyInformation.Controls.Add(this.textBoxStudyName);
            this.groupBoxStudyInformation.Controls.Add(this.labelStudyName);
            this.groupBoxStudyInformation.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.groupBoxStudyInformation.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.groupBoxStudyInformation.Location = new System.Drawing.Point(41, 116);
            this.groupBoxStudyInformation.Name = "groupBoxStudyInformation";
            this.groupBoxStudyInformation.Size = new System.Drawing.Size(704, 249);
            this.groupBoxStudyInformation.TabIndex = 1;
            this.groupBoxStudyInformation.TabStop = false;
            this.groupBoxStudyInformation.Text = "Study Information";
            // 
            // dateTimePickerStudyDate
            // 
            this.dateTimePickerStudyDate.CustomFormat = "yyyy/MM/dd HH:mm";
            this.dateTimePickerStudyDate.Font = new System.Drawing.Font("Arial", 9F);
            this.dateTimePickerStudyDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerStudyDate.Location = new System.Drawing.Point(482, 109);
            this.dateTimePickerStudyDate.Name = "dateTimePickerStudyDate";
            this.dateTimePickerStudyDate.ShowUpDown = true;
            this.dateTimePickerStudyDate.Size = new System.Drawing.Size(140, 21);
            this.dateTimePickerStudyDate.TabIndex = 7;
            // 
            // labelRemark
            // 
            this.labelRemark.AutoSize = true;
            this.labelRemark.Font = new System.Drawing.Font("Arial", 9F);
            this.labelRemark.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelRemark.Location = new System.Drawing.Point(26, 172);
            this.labelRemark.Name = "labelRemark";
            this.labelRemark.Size = new System.Drawing.Size(51, 15);
            this.labelRemark.TabIndex = 8;
            this.labelRemark.Text = "Remark";
            this.labelRemark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxRemark
            // 
            this.textBoxRemark.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxRemark.Location = new System.Drawing.Point(117, 169);
            this.textBoxRemark.MaxLength = 256;
            this.textBoxRemark.Multiline = true;
            this.textBoxRemark.Name = "textBoxRemark";
            this.textBoxRemark.Size = new System.Drawing.Size(390, 56);
            this.textBoxRemark.TabIndex = 9;
            // 
            // labelStudyDate
            // 
            this.labelStudyDate.AutoSize = true;
            this.labelStudyDate.Font = new System.Drawing.Font("Arial", 9F);
            this.labelStudyDate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelStudyDate.Location = new System.Drawing.Point(373, 112);
            this.labelStudyDate.Name = "labelStudyDate";
            this.labelStudyDate.Size = new System.Drawing.Size(82, 15);
            this.labelStudyDate.TabIndex = 6;
            this.labelStudyDate.Text = "Study Date (*)";
            this.labelStudyDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxUserName
            // 
            this.comboBoxUserName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUserName.Font = new System.Drawing.Font("Arial", 9F);
            this.comboBoxUserName.FormattingEnabled = true;
            this.comboBoxUserName.Location = new System.Drawing.Point(117, 109);
            this.comboBoxUserName.Name = "comboBoxUserName";
            this.comboBoxUserName.Size = new System.Drawing.Size(160, 23);
            this.comboBoxUserName.TabIndex = 5;
            // 
            // labelOparator
            // 
            this.labelOparator.AutoSize = true;
            this.labelOparator.Font = new System.Drawing.Font("Arial", 9F);
            this.labelOparator.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelOparator.Location = new System.Drawing.Point(26, 112);
            this.labelOparator.Name = "labelOparator";
            this.labelOparator.Size = new System.Drawing.Size(50, 15);
            this.labelOparator.TabIndex = 4;
            this.labelOparator.Text = "User (*)";
            this.labelOparator.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxStudyID
            // 
            this.textBoxStudyID.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxStudyID.Location = new System.Drawing.Point(482, 39);
            this.textBoxStudyID.MaxLength = 50;
            this.textBoxStudyID.Name = "textBoxStudyID";
            this.textBoxStudyID.Size = new System.Drawing.Size(140, 21);
            this.textBoxStudyID.TabIndex = 3;
            // 
            // labelStudyID
            // 
            this.labelStudyID.AutoSize = true;
            this.labelStudyID.Font = new System.Drawing.Font("Arial", 9F);
            this.labelStudyID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelStudyID.Location = new System.Drawing.Point(373, 42);
            this.labelStudyID.Name = "labelStudyID";
            this.labelStudyID.Size = new System.Drawing.Size(68, 15);
            this.labelStudyID.TabIndex = 2;
            this.labelStudyID.Text = "Study ID (*)";
            this.labelStudyID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxStudyName
            // 
            this.textBoxStudyName.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxStudyName.Location = new System.Drawing.Point(117, 39);
            this.textBoxStudyName.MaxLength = 50;
            this.textBoxStudyName.Name = "textBoxStudyName";
            this.textBoxStudyName.Size = new System.Drawing.Size(160, 21);
            this.textBoxStudyName.TabIndex = 1;
            // 
            // labelStudyName
            // 
            this.labelStudyName.AutoSize = true;
            this.labelStudyName.Font = new System.Drawing.Font("Arial", 9F);
            this.labelStudyName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelStudyName.Location = new System.Drawing.Point(26, 42);
            this.labelStudyName.Name = "labelStudyName";
            this.labelStudyName.Size = new System.Drawing.Size(90, 15);
            this.labelStudyName.TabIndex = 0;
            this.labelStudyName.Text = "Study Name (*)";
            this.labelStudyName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelStudyHeader
            // 
            this.labelStudyHeader.AutoSize = true;
            this.labelStudyHeader.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.labelStudyHeader.Location = new System.Drawing.Point(305, 65);
            this.labelStudyHeader.Name = "labelStudyHeader";
            this.labelStudyHeader.Size = new System.Drawing.Size(145, 24);
            this.labelStudyHeader.TabIndex = 0;
            this.labelStudyHeader.Text = "Study Header";
            // 
            // buttonHeaderNext
            // 
            this.buttonHeaderNext.Font = new System.Drawing.Font("Arial", 9F);
            this.buttonHeaderNext.Location = new System.Drawing.Point(670, 411);
            this.buttonHeaderNext.Name = "buttonHeaderNext";
            this.buttonHeaderNext.Size = new System.Drawing.Size(75, 23);
            this.buttonHeaderNext.TabIndex = 2;
            this.buttonHeaderNext.Text = "Next >>";
            this.buttonHeaderNext.UseVisualStyleBackColor = true;
            this.buttonHeaderNext.Click += new System.EventHandler(this.buttonHeaderNext_Click);
            // 
            // StudyHeaderControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.buttonHeaderNext);
            this.Controls.Add(this.labelStudyHeader);
            this.Controls.Add(this.groupBoxStudyInformation);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.Name = "StudyHeaderControl";
            this.Size = new System.Drawing.Size(790, 520);
            this.groupBoxStudyInformation.ResumeLayout(false);
            this.groupBoxStudyInformation.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
