/*
 * About box that takes every caption from the MessageList it is given. The product name, version
 * and company lines join a caption to values that Application reads from the assembly. Two
 * LinkLabels become a support page link, picked by language title, and a mailto link built from
 * the email label text. Each link stores its target in LinkData, and the click handlers pass that
 * to Process.Start so the shell opens the browser or mail client. setDisplayFont runs last, so its
 * fonts replace the designer fonts. OK closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

namespace prineRix
{
	/// <summary>
	/// バージョン情報
	/// </summary>
    public class VersionForm : System.Windows.Forms.Form
	{
		//デザイナで使うコンテナ
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// The designer sets this label and labelCompanyName to Visible = false, but the
        /// constructor still fills in their text.
        /// </summary>
        private System.Windows.Forms.Label labelProductName;
        private System.Windows.Forms.Label labelProductVersion;
        private System.Windows.Forms.Label labelCompanyName;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Label labelSupport1;
        private System.Windows.Forms.Label labelSupport2;
        private System.Windows.Forms.LinkLabel linkLabelURL;
        private System.Windows.Forms.LinkLabel linkLabelEmail;

        /// <summary>
        /// msglst supplies the title bar, every label text, and the language title that picks both
        /// the support URL and the font.
        /// </summary>
        public VersionForm(MessageList msglst = null)
        {
            string url = string.Empty;
            string email = string.Empty;

            InitializeComponent();

            Icon = UserDef.AppIcon;

            if (msglst != null)
            {
                this.Text = msglst.VersionList.TitleBar;
                labelProductName.Text = msglst.VersionList.LabelProductName + " : " + System.Windows.Forms.Application.ProductName;
                labelProductVersion.Text = msglst.VersionList.LabelProductVerswion + " : " + System.Windows.Forms.Application.ProductVersion;
                labelCompanyName.Text = msglst.VersionList.LabelCompanyName + " : " + System.Windows.Forms.Application.CompanyName;
                labelSupport1.Text = msglst.VersionList.LabelSupport1;
                labelSupport2.Text = msglst.VersionList.LabelSupport2;
                linkLabelEmail.Text = msglst.VersionList.LabelEmail;
                linkLabelURL.Text = msglst.VersionList.LabelURL;
            }

            //フォームの背景画像の色で表示させるためにバックカラーをフォームと同じにする
            labelProductName.BackColor = System.Drawing.Color.Transparent;
            labelProductVersion.BackColor = System.Drawing.Color.Transparent;
            labelCompanyName.BackColor = System.Drawing.Color.Transparent;
            labelSupport1.BackColor = System.Drawing.Color.Transparent;
            labelSupport2.BackColor = System.Drawing.Color.Transparent;
            linkLabelEmail.BackColor = System.Drawing.Color.Transparent;
            linkLabelURL.BackColor = System.Drawing.Color.Transparent;

            //言語によりサポートURLを変える
            switch (msglst != null ? msglst.LanguageTitle : null)
            {
                // Default, English and any title not listed all share the English support page;
                // only the Japanese title selects the Japanese page.
                case "Default":
                    url = "http://www.support.example/tabid/87/language/en-US/Default.aspx";
                    break;
                case "English":
                    url = "http://www.support.example/tabid/87/language/en-US/Default.aspx";
                    break;
                case "日本語":
                    url = "http://www.support.example/tabid/36/language/ja-JP/Default.aspx";
                    break;
                default:
                    url = "http://www.support.example/tabid/87/language/en-US/Default.aspx";
                    break;
            }

            //email画面を開く為のリンク処理
            email = "mailto:" + linkLabelEmail.Text;
            // LinkData holds the full mailto: URI, so clicking opens the default mail client with
            // the label text as the recipient.
            linkLabelEmail.Links.Add(0, email.Length, email.ToString());
            this.Controls.Add(linkLabelEmail);
            // Sets the address just after the second support line so it reads as that line's
            // continuation; this relies on labelSupport2, which has AutoSize on, already being
            // resized to its new text.
            linkLabelEmail.Left = labelSupport2.Right;

            // LinkData holds the support page picked above by language, and the click handler
            // hands it to the shell.
            linkLabelURL.Links.Add(0, url.Length, url);
            this.Controls.Add(linkLabelURL);

            //表示すべき言語名に応じて、フォントの変更を行う
            setDisplayFont(msglst != null ? msglst.LanguageTitle : null);
        }

        /// <summary>
        /// OK ボタンを押したとき
        /// </summary>
        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            // Closes the dialog; the caller disposes it.
            this.Close();
        }

        //表示すべき言語名に応じて、フォントの変更を行う
        public void setDisplayFont(string langTitle)
        {
            // Only the Japanese title selects the Japanese Gothic font; every other title,
            // including unknown ones, falls back to Arial.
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

            // Labels and links get 8 pt, while the OK button and the form get 9 pt; each control
            // receives its own Font object.
            this.labelProductName.Font = new System.Drawing.Font(fontType, 8);
            this.labelProductVersion.Font = new System.Drawing.Font(fontType, 8);
            this.labelCompanyName.Font = new System.Drawing.Font(fontType, 8);
            this.labelSupport1.Font = new System.Drawing.Font(fontType, 8);
            this.labelSupport2.Font = new System.Drawing.Font(fontType, 8);
            this.linkLabelEmail.Font = new System.Drawing.Font(fontType, 8);
            this.linkLabelURL.Font = new System.Drawing.Font(fontType, 8);
            this.buttonOK.Font = new System.Drawing.Font(fontType, 9);
            this.Font = new System.Drawing.Font(fontType, 9);
        }

        //URLを開く処理
        private void linkLabelURL_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Marks the link as visited so it is drawn in the visited-link colour.
			linkLabelURL.LinkVisited = true;
            // When Process.Start is given a URL, the shell opens it in the default browser.
            System.Diagnostics.Process.Start(e.Link.LinkData as string);
		}

        //email画面を開く処理
        private void linkLabelEmail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			linkLabelEmail.LinkVisited = true;
            // The mailto: URI makes the shell open the default mail client.
            System.Diagnostics.Process.Start(e.Link.LinkData as string);
		}

		/// <summary>
		/// オーバーライドされた Dispose メソッドはコンポーネント一覧に対して
		/// 後処理を行ないます。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
            //リソースのかたづけ
			if(disposing && components != null)
			{
				// InitializeComponent never creates components, so this branch is skipped, and
				// base.Dispose disposes the child controls.
				components.Dispose();
			}

            //親に処理を移す
            base.Dispose(disposing);
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.labelProductName = new System.Windows.Forms.Label();
            this.labelProductVersion = new System.Windows.Forms.Label();
            this.labelCompanyName = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.labelSupport1 = new System.Windows.Forms.Label();
            this.labelSupport2 = new System.Windows.Forms.Label();
            this.linkLabelURL = new System.Windows.Forms.LinkLabel();
            this.linkLabelEmail = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // labelProductName
            // 
            this.labelProductName.AutoSize = true;
            this.labelProductName.Font = new System.Drawing.Font("Arial", 9F);
            this.labelProductName.Location = new System.Drawing.Point(111, 85);
            this.labelProductName.Name = "labelProductName";
            this.labelProductName.Size = new System.Drawing.Size(83, 15);
            this.labelProductName.TabIndex = 0;
            this.labelProductName.Text = "ProductName";
            this.labelProductName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelProductName.Visible = false;
            // 
            // labelProductVersion
            // 
            this.labelProductVersion.AutoSize = true;
            this.labelProductVersion.Font = new System.Drawing.Font("Arial", 9F);
            this.labelProductVersion.Location = new System.Drawing.Point(29, 110);
            this.labelProductVersion.Name = "labelProductVersion";
            this.labelProductVersion.Size = new System.Drawing.Size(90, 15);
            this.labelProductVersion.TabIndex = 2;
            this.labelProductVersion.Text = "ProductVersion";
            this.labelProductVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCompanyName
            // 
            this.labelCompanyName.AutoSize = true;
            this.labelCompanyName.Font = new System.Drawing.Font("Arial", 9F);
            this.labelCompanyName.Location = new System.Drawing.Point(200, 85);
            this.labelCompanyName.Name = "labelCompanyName";
            this.labelCompanyName.Size = new System.Drawing.Size(94, 15);
            this.labelCompanyName.TabIndex = 1;
            this.labelCompanyName.Text = "CompanyName";
            this.labelCompanyName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelCompanyName.Visible = false;
            // 
            // buttonOK
            // 
            this.buttonOK.Font = new System.Drawing.Font("Arial", 9F);
            this.buttonOK.Location = new System.Drawing.Point(257, 167);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 7;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // labelSupport1
            // 
            this.labelSupport1.AutoSize = true;
            this.labelSupport1.Font = new System.Drawing.Font("Arial", 9F);
            this.labelSupport1.Location = new System.Drawing.Point(29, 135);
            this.labelSupport1.Name = "labelSupport1";
            this.labelSupport1.Size = new System.Drawing.Size(57, 15);
            this.labelSupport1.TabIndex = 3;
            this.labelSupport1.Text = "Support1";
            this.labelSupport1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSupport2
            // 
            this.labelSupport2.AutoSize = true;
            this.labelSupport2.Font = new System.Drawing.Font("Arial", 9F);
            this.labelSupport2.Location = new System.Drawing.Point(29, 150);
            this.labelSupport2.Name = "labelSupport2";
            this.labelSupport2.Size = new System.Drawing.Size(57, 15);
            this.labelSupport2.TabIndex = 4;
            this.labelSupport2.Text = "Support2";
            this.labelSupport2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // linkLabelURL
            // 
            this.linkLabelURL.AutoSize = true;
            this.linkLabelURL.Location = new System.Drawing.Point(29, 167);
            this.linkLabelURL.Name = "linkLabelURL";
            this.linkLabelURL.Size = new System.Drawing.Size(32, 15);
            this.linkLabelURL.TabIndex = 6;
            this.linkLabelURL.TabStop = true;
            this.linkLabelURL.Text = "URL";
            this.linkLabelURL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkLabelURL.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelURL_LinkClicked);
            // 
            // linkLabelEmail
            // 
            this.linkLabelEmail.AutoSize = true;
            this.linkLabelEmail.Location = new System.Drawing.Point(85, 150);
            this.linkLabelEmail.Name = "linkLabelEmail";
            this.linkLabelEmail.Size = new System.Drawing.Size(42, 15);
            this.linkLabelEmail.TabIndex = 5;
            this.linkLabelEmail.TabStop = true;
            this.linkLabelEmail.Text = "e-mail";
            this.linkLabelEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkLabelEmail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelEmail_LinkClicked);
            // 
            // VersionForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImage = global::prineRix.Properties.Resources.Image_Version;
            this.ClientSize = new System.Drawing.Size(344, 194);
            this.Controls.Add(this.linkLabelEmail);
            this.Controls.Add(this.linkLabelURL);
            this.Controls.Add(this.labelSupport2);
            this.Controls.Add(this.labelSupport1);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelCompanyName);
            this.Controls.Add(this.labelProductVersion);
            this.Controls.Add(this.labelProductName);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VersionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About torbeNia Manager";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
		#endregion

    }
}
