namespace prineRix
{
    partial class CommunicationForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ProgressBar progressBarCommunication;
        private System.Windows.Forms.Timer timerCommunication;
        private System.Windows.Forms.Button buttonAbort;
        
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.progressBarCommunication = new System.Windows.Forms.ProgressBar();
            this.timerCommunication = new System.Windows.Forms.Timer(this.components);
            this.buttonAbort = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // progressBarCommunication
            // 
            this.progressBarCommunication.Location = new System.Drawing.Point(12, 12);
            this.progressBarCommunication.Name = "progressBarCommunication";
            this.progressBarCommunication.Size = new System.Drawing.Size(227, 23);
            this.progressBarCommunication.Step = 1;
            this.progressBarCommunication.TabIndex = 0;
            // 
            // timerCommunication
            // 
            this.timerCommunication.Tick += new System.EventHandler(this.timerCommunication_Tick);
            // 
            // buttonAbort
            // 
            this.buttonAbort.Location = new System.Drawing.Point(88, 41);
            this.buttonAbort.Name = "buttonAbort";
            this.buttonAbort.Size = new System.Drawing.Size(75, 23);
            this.buttonAbort.TabIndex = 1;
            this.buttonAbort.Text = "Cancel";
            this.buttonAbort.UseVisualStyleBackColor = true;
            this.buttonAbort.Click += new System.EventHandler(this.buttonAbort_Click);
            // 
            // CommunicationForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(251, 76);
            this.ControlBox = false;
            this.Controls.Add(this.buttonAbort);
            this.Controls.Add(this.progressBarCommunication);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CommunicationForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Communication";
            this.TopMost = true;
            this.ResumeLayout(false);

        }

        #endregion
    }
}
