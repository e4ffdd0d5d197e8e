/*
 * A login panel with ID and password boxes that does no checking itself: its Enter and Cancel
 * buttons only raise clickEnter and clickCancel for the hosting form, which reads the public text
 * boxes. Captions come from the Login and Button sections of a MessageList, and setDisplayFont
 * switches every control to a font matching the language title.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace prineRix
{
    public partial class LoginControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Handlers receive the button as sender, along with the original click arguments.
        /// </summary>
        public event delegateEventHandler clickEnter;
        public event delegateEventHandler clickCancel;

        public LoginControl()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Applies the given captions at once; the parameterless form keeps the English designer
        /// text until drawText is called.
        /// </summary>
        public LoginControl(MessageList msgtbl)
        {
            InitializeComponent();
            drawText(msgtbl);
            
        }
        /// <summary>
        /// With no subscriber, clicking Enter does nothing.
        /// </summary>
        private void buttonEnter_Click(object sender, EventArgs e)
        {
            if (clickEnter != null)
            {
                clickEnter(sender, e);
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            if (clickCancel != null)
            {
                clickCancel(sender, e);
            }
        }
        /// <summary>
        /// A null table leaves the current captions unchanged, so it can be called repeatedly when
        /// the language changes.
        /// </summary>
        public void drawText(MessageList msglst)
        {
            if (msglst!=null)
            {
                labelHeader.Text = msglst.Login.LabelLoginMessage;          //文言：ログインメッセージ
                labelLoginID.Text = msglst.Login.LabelLoginID;              //文言：ログインID
                labelPassword.Text = msglst.Login.LabelPassword;            //文言：パスワード
                buttonEnter.Text = msglst.Button.Enter;                      //ボタン：Enter
                buttonCancel.Text = msglst.Button.Cancel;                    //ボタン：キャンセル
            }
        }

        /// <summary>
        /// "日本語" picks a Japanese font and anything else Arial; the password box keeps its masking
        /// character whatever font is set.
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
            labelHeader.Font = new Font(fontname, 9.0f);
            labelLoginID.Font = new Font(fontname, 9.0f);
            textBoxLoginID.Font = new Font(fontname, 9.0f);
            labelPassword.Font = new Font(fontname, 9.0f);
            textBoxPassword.Font = new Font(fontname, 9.0f);
            buttonEnter.Font = new Font(fontname, 9.0f);
            buttonCancel.Font = new Font(fontname, 9.0f);
            this.Font = new Font(fontname, 9.0f);

        }

    }
}
