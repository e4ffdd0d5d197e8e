/*
 * A dialog that lists the available language files and applies the chosen one to the application's
 * shared text table. The caller's MessageList is kept by reference, and Change copies each section
 * from the chosen file into that same object, so every screen reading it sees the new text. The
 * chosen file's base name is saved to user settings, which the caller later passes back as
 * selectionItem to preselect it. Language loads the files, and m_Files supplies the base name for
 * each combo index.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace prineRix
{
    public partial class LanguageForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// selectionItem is matched against file base names, not display titles.
        /// </summary>
        public LanguageForm(ref MessageList messagelist,string basedir, string selectionItem)
        {
            InitializeComponent();
            Icon = UserDef.AppIcon;

            m_MessageList = messagelist;
            // After this call, m_Files[i] is the base name of the file behind
            // m_Lang.MessageList[i] and combo item i, because all three are filled in the same
            // order.
            m_Lang = new Language(basedir,ref m_Files);
            comboBoxLanguage.Items.Clear();
            if (m_Lang.Count > 0)
            {
                for (int i = 0; i < m_Lang.Count; ++i)
                {
                    comboBoxLanguage.Items.Add(m_Lang.MessageList[i].LanguageTitle);
                    if (m_Files[i] == selectionItem)
                    {
                        comboBoxLanguage.SelectedItem = i;
                        // The combo items are title strings, so selecting by title is what makes
                        // the preselection visible.
                        comboBoxLanguage.SelectedItem = m_Lang.MessageList[i].LanguageTitle;
                    }
                }
            }
            else
            {
                comboBoxLanguage.SelectedItem = string.Empty;
            }
            // Labels start in the caller's current language, not the preselected one, until Change
            // is pressed.
            drawText(m_MessageList);
        }
        /// <summary>
        /// Prepends MsgSelectedLang, so call this after drawText if the prefix should be in the
        /// current language.
        /// </summary>
        public void setLabelSelectedLanguageText(string text)
        {
            labelSelectedLanguage.Text = MsgSelectedLang + text;
        }

        private void buttonChange_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is chosen, so Change does nothing until a language
            // is picked.
            if (m_Lang.Count > 0 && comboBoxLanguage.SelectedIndex >= 0)
            {
                labelSelectedLanguage.Text = MsgSelectedLang + comboBoxLanguage.SelectedItem;
                if (m_Lang != null)
                {
                    // Each section is assigned onto the shared object rather than replacing
                    // m_MessageList, because replacing the field would change only this form's
                    // reference and not the caller's. A section added to MessageList needs its own
                    // line here to follow a language change.
                    m_MessageList.LanguageTitle = m_Lang.MessageList[comboBoxLanguage.SelectedIndex].LanguageTitle;
                    m_MessageList.MainForm = m_Lang.MessageList[comboBoxLanguage.SelectedIndex].MainForm;
                    m_MessageList.Button = m_Lang.MessageList[comboBoxLanguage.SelectedIndex].Button;
                    m_MessageList.Customize = m_Lang.MessageList[comboBoxLanguage.SelectedIndex].Customize;
                    m_MessageList.StudyHeader = m_Lang.MessageList[comboBoxLanguage.SelectedIndex].StudyHeader;
                    m_MessageList.DVSetting = m_Lang.MessageList[comboBoxLanguage.SelectedIndex].DVSetting;
                    m_MessageList.LanguageSelect = m_Lang.MessageList[comboBoxLanguage.SelectedIndex].LanguageSelect;
                    m_MessageList.Monitor = m_Lang.MessageList[comboBoxLanguage.SelectedIndex].Monitor;
                    m_MessageList.NetworkSetting = m_Lang.MessageList[comboBoxLanguage.SelectedIndex].NetworkSetting;
                    m_MessageList.RegistInfo = m_Lang.MessageList[comboBoxLanguage.SelectedIndex].RegistInfo;
                    m_MessageList.UserRegist = m_Lang.MessageList[comboBoxLanguage.SelectedIndex].UserRegist;
                    m_MessageList.StudySelection = m_Lang.MessageList[comboBoxLanguage.SelectedIndex].StudySelection;
                    m_MessageList.AnimalGroup = m_Lang.MessageList[comboBoxLanguage.SelectedIndex].AnimalGroup;
                    m_MessageList.ARegistration = m_Lang.MessageList[comboBoxLanguage.SelectedIndex].ARegistration;
                    m_MessageList.StudyStart = m_Lang.MessageList[comboBoxLanguage.SelectedIndex].StudyStart;
                    m_MessageList.GroupProfileList = m_Lang.MessageList[comboBoxLanguage.SelectedIndex].GroupProfileList;
                    m_MessageList.GroupProfileEdit = m_Lang.MessageList[comboBoxLanguage.SelectedIndex].GroupProfileEdit;
                    m_MessageList.VersionList = m_Lang.MessageList[comboBoxLanguage.SelectedIndex].VersionList;
                    m_MessageList.Communication = m_Lang.MessageList[comboBoxLanguage.SelectedIndex].Communication;

                    drawText(m_MessageList);
                    // Set again after drawText because drawText replaces the prefix with the new
                    // language's wording.
                    labelSelectedLanguage.Text = MsgSelectedLang + comboBoxLanguage.SelectedItem;

                    // Stores the base name at the same index, e.g. "English", which the
                    // constructor later compares with selectionItem.
                    Properties.Settings.Default.Language = m_Files[comboBoxLanguage.SelectedIndex];
                    Properties.Settings.Default.Save();

                }
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Closing ends the dialog; the caller disposes it afterwards.
            Close();
        }

        //画面情報を再描画する
        private void drawText(MessageList msgtbl)
        {
            // A null table leaves the default English captions from the designer in place.
            if (msgtbl != null)
            {
                buttonChange.Text = msgtbl.Button.Change;//Change ボタン
                groupBoxLnguage.Text = msgtbl.LanguageSelect.GroupBoxLnguage;//言語選択グループボックス
                buttonClose.Text = msgtbl.Button.Close;//CLOSE ボタン
                Text = msgtbl.LanguageSelect.TitleBar;//タイトルバー
                MsgSelectedLang = msgtbl.LanguageSelect.MsgSelectedLang;
            }
        }

        /// <summary>
        /// Only the exact title "日本語" selects a Japanese font; every other title, including unknown
        /// ones, uses Arial at 9 points.
        /// </summary>
        public void setDisplayFont(string langTitle)
        {
            string fontname = "Arial";

            if (langTitle == "Default" || langTitle == "English")
            {
                fontname = "Arial";
            }
            else if (langTitle == "日本語")
            {
                fontname = "ＭＳ Ｐゴシック";
            }
            else
            {
                fontname = "Arial";
            }
            buttonChange.Font = new Font(fontname, 9.0f);
            comboBoxLanguage.Font = new Font(fontname, 9.0f);
            labelSelectedLanguage.Font = new Font(fontname, 9.0f);
            // The group box stays bold, matching its designer setting.
            groupBoxLnguage.Font = new Font(fontname, 9.0f, FontStyle.Bold);
            buttonClose.Font = new Font(fontname, 9.0f);
            this.Font = new Font(fontname, 9.0f);
        }
    }
}
