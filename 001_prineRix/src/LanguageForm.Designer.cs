using System;
using System.Windows.Forms;
using System.Drawing;

namespace prineRix
{
    public partial class LanguageForm : System.Windows.Forms.Form
    {
        private Language m_Lang = null;
        private MessageList m_MessageList;
        private string[] m_Files;

        private System.ComponentModel.IContainer components = null;

        private ComboBox comboBoxLanguage;
        private Label labelSelectedLanguage;
        private GroupBox groupBoxLnguage;
        private Button buttonClose;
        private Button buttonChange;
        private string MsgSelectedLang = "Selected Language : ";
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonChange = new System.Windows.Forms.Button();
            this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
            this.labelSelectedLanguage = new System.Windows.Forms.Label();
            this.groupBoxLnguage = new System.Windows.Forms.GroupBox();
            this.buttonClose = new System.Windows.Forms.Button();
            this.groupBoxLnguage.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonChange
            // 
            this.buttonChange.Font = new System.Drawing.Font("Arial", 9F);
            this.buttonChange.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonChange.Location = new System.Drawing.Point(252, 38);
            this.buttonChange.Name = "buttonChange";
            this.buttonChange.Size = new System.Drawing.Size(75, 23);
            this.buttonChange.TabIndex = 2;
            this.buttonChange.Text = "Change";
            this.buttonChange.UseVisualStyleBackColor = true;
            this.buttonChange.Click += new System.EventHandler(this.buttonChange_Click);
            // 
            // comboBoxLanguage
            // 
            this.comboBoxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLanguage.Font = new System.Drawing.Font("Arial", 9F);
            this.comboBoxLanguage.ForeColor = System.Drawing.SystemColors.ControlText;
            this.comboBoxLanguage.FormattingEnabled = true;
            this.comboBoxLanguage.Location = new System.Drawing.Point(6, 40);
            this.comboBoxLanguage.Name = "comboBoxLanguage";
            this.comboBoxLanguage.Size = new System.Drawing.Size(240, 23);
            this.comboBoxLanguage.TabIndex = 1;
            // 
            // labelSelectedLanguage
            // 
            this.labelSelectedLanguage.AutoSize = true;
            this.labelSelectedLanguage.Font = new System.Drawing.Font("Arial", 9F);
            this.labelSelectedLanguage.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelSelectedLanguage.Location = new System.Drawing.Point(8, 19);
            this.labelSelectedLanguage.Name = "labelSelectedLanguage";
            this.labelSelectedLanguage.Size = new System.Drawing.Size(162, 15);
            this.labelSelectedLanguage.TabIndex = 0;
            this.labelSelectedLanguage.Text = "Selected Language : Default";
            this.labelSelectedLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBoxLnguage
            // 
            this.groupBoxLnguage.Controls.Add(this.buttonChange);
            this.groupBoxLnguage.Controls.Add(this.comboBoxLanguage);
            this.groupBoxLnguage.Controls.Add(this.labelSelectedLanguage);
            this.groupBoxLnguage.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.groupBoxLnguage.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.groupBoxLnguage.Location = new System.Drawing.Point(12, 12);
            this.groupBoxLnguage.Name = "groupBoxLnguage";
            this.groupBoxLnguage.Size = new System.Drawing.Size(350, 67);
            this.groupBoxLnguage.TabIndex = 0;
            this.groupBoxLnguage.TabStop = false;
            this.groupBoxLnguage.Text = "Language";
            // 
            // buttonClose
            // 
            this.buttonClose.Font = new System.Drawing.Font("Arial", 9F);
            this.buttonClose.Location = new System.Drawing.Point(287, 85);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // LanguageForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(374, 118);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.groupBoxLnguage);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LanguageForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Language";
            this.groupBoxLnguage.ResumeLayout(false);
            this.groupBoxLnguage.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
