/*
 * Shows a wait dialog whose progress bar is advanced by a 100 ms timer and wraps from 600 back to
 * 0, so one sweep takes about 60 seconds. Other code ends the dialog by setting IsClose to true,
 * and the next timer tick then disposes the form. The Cancel button only raises the static stop
 * flag on AnimalRegistrationControl and disables itself, so the flag is set once. Texts and font
 * come from an optional MessageList; without one the designer defaults stay.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace prineRix
{
    public partial class CommunicationForm : Form
    {
        private bool m_IsClose;
        private Communication m_Communication;

        public bool IsClose
        {
            // Write-only; setting true takes effect on the next tick, up to 100 ms later.
            set { m_IsClose = value; }
        }

        public CommunicationForm(ref Communication communication, MessageList msglst = null)
        {
            InitializeComponent();

            this.Icon = UserDef.AppIcon;

            progressBarCommunication.MarqueeAnimationSpeed = 100;
            progressBarCommunication.Maximum = 600;

            timerCommunication.Interval = 100;
            timerCommunication.Start();

            m_Communication = communication;
            m_IsClose = false;

            progressBarCommunication.Value = 0;

            drawtext(msglst);

            if (msglst != null)
            {
                this.setDisplayFont(msglst.LanguageTitle);
            }
        }

        private void timerCommunication_Tick(object sender, EventArgs e)
        {
            if (m_IsClose)
            {
                progressBarCommunication.Value = 0;

                Dispose();
            }

            // Resets to 0 on reaching Maximum instead of incrementing past it, since ProgressBar
            // throws when Value exceeds Maximum.
            if (progressBarCommunication.Value >= progressBarCommunication.Maximum)
            {
                progressBarCommunication.Value = 0;
            }
            else
            {
                progressBarCommunication.Value++;
            }
        }

        private void drawtext(MessageList msglst)
        {
            if (msglst != null)
            {
                buttonAbort.Text = msglst.Communication.ButtonStop;
                this.Text = msglst.Communication.TitleBar;
            }
        }

        /// <summary>
        /// Set font and size to labels and title of CommunicationForm.
        /// </summary>
        /// <param name="langTitle">Language title.</param>
        public void setDisplayFont(string langTitle)
        {
            // 表示文字列に対するフォント・サイズ設定
            string Font_type = "Arial";

            // 表示文字列に対するフォント・サイズ設定
            if (langTitle == "Default" || langTitle == "English")
            {
                Font_type = "Arial";
            }
            else if (langTitle == "日本語")
            {
                Font_type = "ＭＳ Ｐゴシック";
            }

            // Languages other than Default, English and 日本語 keep the Arial fallback; the button
            // and the form always get the same 9-point face.
            buttonAbort.Font = new System.Drawing.Font(Font_type, 9.0F);
            this.Font = new System.Drawing.Font(Font_type, 9.0F);
        }

        private void buttonAbort_Click(object sender, EventArgs e)
        {
            buttonAbort.Enabled = false;
            AnimalRegistrationControl.detectStopFlag = true;
        }
    }
}
