using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using PumpDBManager;

namespace prineRix
{
    public class PostRegistrationForm : System.Windows.Forms.Form
    {
        #region フィールド

        //親フォームの情報を扱うオブジェクトのインスタンス
        private MainForm m_mf;

        private StudyStatus m_StudyStatus;
        private InfusionState m_InfStatus;

        private CustomizeData m_CustomizeData;
        private StudyHistory m_StudyHistory;
        private DataManagement m_DM;
        private MessageList m_MessageList;
        private List<string> m_StudyList;
        private Communication m_Communication;
        private List<PumpDB> m_PumpList;
        private List<GroupInformation> m_GroupInfoList;

        private AnimalRegistrationControl ARControl;
        private AnimalGroupControl AGControl;
        private Bitmap m_ARImage;
        private Bitmap m_AGImage;

        private bool m_fSave;
        private int m_AnimalInfosCountBak;
        private int m_GroupInfosCountBak;

        #endregion

 		#region 定数宣言
        //フォーム(最大化ボタンの無効化)
		[DllImport("user32.dll")]
		private static extern bool EnableMenuItem(System.IntPtr hMenu, uint uIDEnableItem, uint uEnable);
		[DllImport("user32.dll")]
		private static extern System.IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);
		[DllImport("user32.dll")]
		private static extern int GetMenuItemCount(IntPtr hMenu);
		[DllImport("user32.dll")]
		private static extern bool RemoveMenu(IntPtr hMenu, uint uPosition, uint uFlags);
		[DllImport("user32.dll")]
		private static extern bool InsertMenuItem(IntPtr hMenu, uint uItem, bool fByPosition, System.IntPtr lpmii);
        private const uint SC_CLOSE = 0xF060;
        private const uint MF_BYCOMMAND = 0x00;
        private const uint MF_ENABLED = 0x00;

        private const int MAINFORM_WIDTH = 840;
        private const int MAINFORM_HEIGHT = 695;

        private const int CONTROL_LEFT = 20;
        private const int CONTROL_TOP = 120;

        private string MsgBoxAddPumpOK_Caption = "Add Pump";
        private string MsgBoxAddPumpOK_Message = "Are you sure you want to add pump?";
        private string MsgBoxAddPumpCancel_Caption = "Add Pump";
        private string MsgBoxAddPumpCancel_Message = "Are you sure you want to cancel adding pump?";
        #endregion

		//デザイナで使うコンテナ
		private System.ComponentModel.IContainer components;
        private PictureBox pictureBoxTopImage;

        #region 作成・終了時の処理
        /// <summary>
        /// POST登録用コンストラクタ
        /// </summary>
        public PostRegistrationForm(object obj)
        {
            //Windows フォーム デザイナ サポートに必須です。
            InitializeComponent();

            //アイコンの設定
            Icon = UserDef.AppIcon;

            //コントロールの初期生成
            ARControl = new AnimalRegistrationControl(this);
            AGControl = new AnimalGroupControl(this);
            m_ARImage = Properties.Resources.Image_PumpsAndAnimals;
            m_AGImage = Properties.Resources.Image_InfusionProtocol;

            //各機能を実現するコントロールをフォームに配置する。
            ARControl.Location = new System.Drawing.Point(CONTROL_LEFT, CONTROL_TOP);
            this.Controls.Add(ARControl);
            ARControl.clickBackButton += new delegateEventHandler(actionForClickARControlBackButton);
            ARControl.clickNextButton += new delegateEventHandler(actionForClickARControlNextButton);
            ARControl.Visible = false;
            ARControl.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            ARControl.buttonBack.Visible = true;

            AGControl.Location = new System.Drawing.Point(CONTROL_LEFT, CONTROL_TOP);
            this.Controls.Add(AGControl);
            AGControl.clickBackButton += new delegateEventHandler(actionForClickAGControlBackButton);
            AGControl.clickNextButton += new delegateEventHandler(actionForClickAGControlNextButton);
            ARControl.clickDetectButton += new delegateEventHandler(actionForClickARControlDetectButton);
            ARControl.clickDetectEnd += new delegateEventHandler(actionForClickARControlDetectEnd);
            AGControl.Visible = false;
            AGControl.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            AGControl.buttonNext.Visible = true;

            //親フォーム等の情報を得る
            this.m_mf = (MainForm)obj;

            //就業状態
            m_StudyStatus = m_mf.m_StudyStatus;
            m_InfStatus = m_mf.m_InfStatus;

            //使用する、クラスのインスタンス参照
            m_DM = m_mf.m_DM;
            m_CustomizeData = m_mf.m_CustomizeData;
            m_StudyHistory = m_mf.m_StudyHistory;
            m_StudyList = m_mf.m_StudyList;
            m_PumpList = m_mf.m_PumpList;
            m_GroupInfoList = m_mf.m_GroupInfoList;
            m_Communication = m_mf.m_Communication;

            m_AnimalInfosCountBak = m_StudyHistory.AnimalInfos.Count;
            m_GroupInfosCountBak = m_StudyHistory.GroupInfos.Count;


            //言語の状態（変更不可）
            string[] lang_file = new string[1];	//言語ファイルリスト
            Language cLang = new Language(m_DM.ExecutableDirectory, ref lang_file);

            //画面への文字の描画（起動時のみ行う）
            if (cLang.loadLanguageFile(ref m_MessageList, Properties.Settings.Default.Language) == false)
            {
                //初期化（安全のため）
                m_MessageList = new MessageList();

                Properties.Settings.Default.Language = "Default";
                Properties.Settings.Default.Save();

                cLang.saveLanguageFile(m_MessageList, Properties.Settings.Default.Language);
            }
            else
            {
                drawText();

                AGControl.drawText(m_MessageList, PumpDetectMode.APPEND);
                ARControl.drawText(m_MessageList, PumpDetectMode.APPEND);
            }

            setDisplayFont(m_MessageList.LanguageTitle);
            AGControl.setDisplayFont(m_MessageList.LanguageTitle);
            ARControl.setDisplayFont(m_MessageList.LanguageTitle);

            //動物情報表示コントロールの初期表示
            ARControl.setStudyData(ref m_StudyHistory, m_CustomizeData, ref m_Communication, ref m_PumpList, ref m_DM, PumpDetectMode.APPEND);
            ARControl.Visible = true;
            AGControl.Visible = false;
            m_StudyStatus = StudyStatus.AnimalRegistration;
            m_InfStatus = InfusionState.Non;
            pictureBoxTopImage.Image = m_ARImage;

            //保存フラグをFalseに初期化
            m_fSave = false;

            //パネルの縦幅修正
            Width = MAINFORM_WIDTH;
            Height = MAINFORM_HEIGHT;
        }

        //フォーム(最大化ボタンの無効化)
        public bool EnableCLoseButton(bool f)
        {
            if (f == true)
            {
                IntPtr hSysMenu = GetSystemMenu(this.Handle, true);
            }
            else
            {
                RemoveMenu(GetSystemMenu(this.Handle, false), SC_CLOSE, MF_BYCOMMAND);
            }

            return true;
        }

        #endregion

        #region 各コントロールのボタンクリック関数

        /// <summary>
        /// 動物情報登録コントロールの次へボタンを押したときの処理
        /// </summary>
        private void actionForClickARControlNextButton(object sender, System.EventArgs e)
        {
            ARControl.Visible = false;
            AGControl.Visible = true;
            m_StudyStatus = StudyStatus.AnimalRegistration;

            AGControl.setStudyData(ref m_StudyHistory, ref m_GroupInfoList, ref m_PumpList, ref m_DM, PumpDetectMode.APPEND);
            pictureBoxTopImage.Image = m_AGImage;
        }

        /// <summary>
        /// 動物情報登録コントロールの戻るボタンを押したときの処理
        /// </summary>
        private void actionForClickARControlBackButton(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// グループ化プロトコールの次へボタンを押したときの処理
        /// </summary>
        private void actionForClickAGControlNextButton(object sender, System.EventArgs e)
        {
            m_fSave = true;
            Close();
        }

        /// <summary>
        /// グループ化プロトコールの戻るボタンを押したときの処理
        /// </summary>
        private void actionForClickAGControlBackButton(object sender, System.EventArgs e)
        {
            ARControl.Visible = true;
            AGControl.Visible = false;
            m_StudyStatus = StudyStatus.AnimalRegistration;

            pictureBoxTopImage.Image = m_ARImage;
        }

        /// <summary>
        /// 動物情報登録コントロールのAuto-Detectボタンを押したときの処理
        /// </summary>
        private void actionForClickARControlDetectButton(object sender, System.EventArgs e)
        {
            EnableCLoseButton(false);
        }

        /// <summary>
        /// 動物情報登録コントロールのAuto-Detect終了
        /// </summary>
        private void actionForClickARControlDetectEnd(object sender, System.EventArgs e)
        {
            EnableCLoseButton(true);
        }
        #endregion

        #region 画面への文字の描画
        /// <summary>
        /// 画面への文字の描画
        /// </summary>
        //外部データによる画面への文字の描画
        private void drawText()
        {
            MsgBoxAddPumpOK_Caption = m_MessageList.PostRegistrationForm.MsgBoxAddPumpOK_Caption;
            MsgBoxAddPumpOK_Message = m_MessageList.PostRegistrationForm.MsgBoxAddPumpOK_Message;
            MsgBoxAddPumpCancel_Caption = m_MessageList.PostRegistrationForm.MsgBoxAddPumpCancel_Caption;
            MsgBoxAddPumpCancel_Message = m_MessageList.PostRegistrationForm.MsgBoxAddPumpCancel_Message;
        }

        /// <summary>
        /// 表示すべき言語名に応じて、フォントの変更を行う
        /// </summary>
        /// <param name="langTitle">言語名</param>
        private void setDisplayFont(string langTitle)
        {
            string fontType = "Arial";
            switch (langTitle)
            {
                case "Default":
                    fontType = "Arial";
                    break;
                case "English":
                    fontType = "Arial";
                    break;
                case "日本語":
                    fontType = "ＭＳ Ｐゴシック";
                    break;
                default:
                    fontType = "Arial";
                    break;
            }

            this.Font = new System.Drawing.Font(fontType, 9);
        }
        #endregion

        #region イベントハンドラ
        private void PostRegistrationForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_fSave == true)
            {
                if (MessageBox.Show(MsgBoxAddPumpOK_Message, MsgBoxAddPumpOK_Caption, MessageBoxButtons.OKCancel) != DialogResult.OK)
                {
                    m_fSave = false;
                    e.Cancel = true;
                }
            }
            else
            {
                if (MessageBox.Show(MsgBoxAddPumpCancel_Message, MsgBoxAddPumpCancel_Caption, MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    for (int i = m_StudyHistory.AnimalInfos.Count - 1; i >= m_AnimalInfosCountBak; i--)
                    {
                        m_StudyHistory.AnimalInfos.RemoveAt(i);
                    }

                    for (int i = m_StudyHistory.GroupInfos.Count - 1; i >= m_GroupInfosCountBak; i--)
                    {
                        m_StudyHistory.GroupInfos.RemoveAt(i);
                    }
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }
        #endregion

        //リソース使用の終了
		/// <summary>
		/// オーバーライドされた Dispose メソッドはコンポーネント一覧に対して
		/// 後処理を行ないます。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
            //リソースのかたづけ
			if(disposing && components != null)
			{
				components.Dispose();
			}

            //親に処理を移す
            base.Dispose(disposing);
		}
        #region Codes Generated by Windows Form Designer
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBoxTopImage = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTopImage)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxTopImage
            // 
            this.pictureBoxTopImage.InitialImage = null;
            this.pictureBoxTopImage.Location = new System.Drawing.Point(0, 1);
            this.pictureBoxTopImage.Name = "pictureBoxTopImage";
            this.pictureBoxTopImage.Size = new System.Drawing.Size(834, 120);
            this.pictureBoxTopImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxTopImage.TabIndex = 3;
            this.pictureBoxTopImage.TabStop = false;
            // 
            // PostRegistrationForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(834, 668);
            this.Controls.Add(this.pictureBoxTopImage);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "PostRegistrationForm";
            this.Text = "torbeNia Management Software IMS-310R";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PostRegistrationForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTopImage)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
