using System;
using System.Windows.Forms;
using System.Drawing;

namespace prineRix
{
    partial class LoginControl : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// 必要なデザイン変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Label labelHeader;
        private Label labelLoginID;
        private Label labelPassword;
        private Button buttonEnter;
        private Button buttonCancel;
        public TextBox textBoxLoginID;
        public TextBox textBoxPassword;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.labelHeader = new System.Windows.Forms.Label();
            this.labelLoginID = new System.Windows.Forms.Label();
            this.textBoxLoginID = new System.Windows.Forms.TextBox();
            this.labelPassword = new System.Windows.Forms.Label();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.buttonEnter = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelHeader
            // 
            this.labelHeader.AutoSize = true;
            this.labelHeader.Font = new System.Drawing.Font("Arial", 9F);
            this.labelHeader.Location = new System.Drawing.Point(60, 24);
            this.labelHeader.Name = "labelHeader";
            this.labelHeader.Size = new System.Drawing.Size(159, 15);
            this.labelHeader.TabIndex = 0;
            this.labelHeader.Text = "Input Your ID and Password";
            // 
            // labelLoginID
            // 
            this.labelLoginID.Font = new System.Drawing.Font("Arial", 9F);
            this.labelLoginID.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelLoginID.Location = new System.Drawing.Point(12, 62);
            this.labelLoginID.Name = "labelLoginID";
            this.labelLoginID.Size = new System.Drawing.Size(65, 15);
            this.labelLoginID.TabIndex = 1;
            this.labelLoginID.Text = "Login ID";
            // 
            // textBoxLoginID
            // 
            this.textBoxLoginID.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxLoginID.Location = new System.Drawing.Point(90, 59);
            this.textBoxLoginID.MaxLength = 50;
            this.textBoxLoginID.Name = "textBoxLoginID";
            this.textBoxLoginID.Size = new System.Drawing.Size(171, 21);
            this.textBoxLoginID.TabIndex = 2;
            // 
            // labelPassword
            // 
            this.labelPassword.Font = new System.Drawing.Font("Arial", 9F);
            this.labelPassword.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelPassword.Location = new System.Drawing.Point(12, 97);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(72, 12);
            this.labelPassword.TabIndex = 3;
            this.labelPassword.Text = "Password";
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxPassword.Location = new System.Drawing.Point(90, 94);
            this.textBoxPassword.MaxLength = 50;
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.Size = new System.Drawing.Size(171, 21);
            this.textBoxPassword.TabIndex = 4;
            // 
            // buttonEnter
            // 
            this.buttonEnter.Font = new System.Drawing.Font("Arial", 9F);
            this.buttonEnter.Location = new System.Drawing.Point(14, 134);
            this.buttonEnter.Name = "buttonEnter";
            this.buttonEnter.Size = new System.Drawing.Size(75, 23);
            this.buttonEnter.TabIndex = 5;
            this.buttonEnter.Text = "Enter";
            this.buttonEnter.UseVisualStyleBackColor = true;
            this.buttonEnter.Click += new System.EventHandler(this.buttonEnter_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Font = new System.Drawing.Font("Arial", 9F);
            this.buttonCancel.Location = new System.Drawing.Point(186, 134);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // LoginControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonEnter);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.textBoxLoginID);
            this.Controls.Add(this.labelLoginID);
            this.Controls.Add(this.labelHeader);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.Name = "LoginControl";
            this.Size = new System.Drawing.Size(280, 160);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
