/*
 * Splash window: a borderless 480x320 form that shows its background image and closes and disposes
 * itself when its timer first fires, 2000 ms after creation, because the designer leaves the timer
 * enabled.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using prineRix;

namespace prineRix
{
	/// <summary>
	/// Summary description for LogoForm.
	/// </summary>
	public class LogoForm : System.Windows.Forms.Form
	{
		//デザイナで使うコンテナ
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created in InitializeComponent with components as its container, so disposing components
        /// also disposes this timer.
        /// </summary>
        private System.Windows.Forms.Timer timerLogo;

        #region 作成・終了時の処理
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LogoForm()
		{
			//Windows フォーム デザイナ サポートに必須です。
			InitializeComponent();

            //アイコンの設定
            Icon = UserDef.AppIcon;
            //フォームの表示位置を、画面の中央にする
            StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// Stops the timer before closing so that no further Tick can reach a form that is being
        /// torn down.
        /// </summary>
        private void timerLogo_Tick(object sender, EventArgs e)
        {
            //タイマを停止する
            timerLogo.Stop();

            //ウインドをクローズする
            this.Close();
            //オブジェクトを解放する
            this.Dispose();
        }

        /// <summary>
        /// オーバーライドされた Dispose メソッドはコンポーネント一覧に対して後処理を行ないます。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            //オブジェクトを解放する
            if (disposing && components != null)
            {
                // This releases the timer that is held in components.
                components.Dispose();
            }

            //親のオブジェクトの処理を実行
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timerLogo = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // timerLogo
            // 
            this.timerLogo.Enabled = true;
            this.timerLogo.Interval = 2000;
            this.timerLogo.Tick += new System.EventHandler(this.timerLogo_Tick);
            // 
            // LogoForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImage = global::prineRix.Properties.Resources.Image_Splash;
            this.ClientSize = new System.Drawing.Size(480, 320);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LogoForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "LogoForm";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
