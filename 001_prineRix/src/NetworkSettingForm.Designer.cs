namespace prineRix
{
	partial class NetworkSettingForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.groupBoxNetworkSetting = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.textBoxIPAddress = new System.Windows.Forms.TextBox();
			this.buttonDisconnect = new System.Windows.Forms.Button();
			this.buttonConnect = new System.Windows.Forms.Button();
			this.labelHostIPAddress = new System.Windows.Forms.Label();
			this.buttonClose = new System.Windows.Forms.Button();
			this.groupBoxNetworkSetting.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxNetworkSetting
			// 
			this.groupBoxNetworkSetting.Controls.Add(this.label1);
			this.groupBoxNetworkSetting.Controls.Add(this.textBoxIPAddress);
			this.groupBoxNetworkSetting.Controls.Add(this.buttonDisconnect);
			this.groupBoxNetworkSetting.Controls.Add(this.buttonConnect);
			this.groupBoxNetworkSetting.Controls.Add(this.labelHostIPAddress);
			this.groupBoxNetworkSetting.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.groupBoxNetworkSetting.ForeColor = System.Drawing.Color.DarkSlateBlue;
			this.groupBoxNetworkSetting.Location = new System.Drawing.Point(12, 12);
			this.groupBoxNetworkSetting.Name = "groupBoxNetworkSetting";
			this.groupBoxNetworkSetting.Size = new System.Drawing.Size(350, 104);
			this.groupBoxNetworkSetting.TabIndex = 0;
			this.groupBoxNetworkSetting.TabStop = false;
			this.groupBoxNetworkSetting.Text = "Network Setting";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Arial", 9F);
			this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label1.Location = new System.Drawing.Point(213, 28);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(111, 15);
			this.label1.TabIndex = 2;
			this.label1.Text = "Status : disconnect";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxIPAddress
			// 
			this.textBoxIPAddress.Font = new System.Drawing.Font("Arial", 9F);
			this.textBoxIPAddress.ForeColor = System.Drawing.SystemColors.ControlText;
			this.textBoxIPAddress.Location = new System.Drawing.Point(101, 25);
			this.textBoxIPAddress.Name = "textBoxIPAddress";
			this.textBoxIPAddress.Size = new System.Drawing.Size(99, 21);
			this.textBoxIPAddress.TabIndex = 1;
			this.textBoxIPAddress.Text = "192.168.1.10";
			this.textBoxIPAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// buttonDisconnect
			// 
			this.buttonDisconnect.Font = new System.Drawing.Font("Arial", 9F);
			this.buttonDisconnect.ForeColor = System.Drawing.SystemColors.ControlText;
			this.buttonDisconnect.Location = new System.Drawing.Point(265, 59);
			this.buttonDisconnect.Name = "buttonDisconnect";
			this.buttonDisconnect.Size = new System.Drawing.Size(79, 36);
			this.buttonDisconnect.TabIndex = 4;
			this.buttonDisconnect.Text = "Disconnect";
			this.buttonDisconnect.UseVisualStyleBackColor = true;
			this.buttonDisconnect.Click += new System.EventHandler(this.buttonDisconnect_Click);
			// 
			// buttonConnect
			// 
			this.buttonConnect.Font = new System.Drawing.Font("Arial", 9F);
			this.buttonConnect.ForeColor = System.Drawing.SystemColors.ControlText;
			this.buttonConnect.Location = new System.Drawing.Point(184, 59);
			this.buttonConnect.Name = "buttonConnect";
			this.buttonConnect.Size = new System.Drawing.Size(79, 36);
			this.buttonConnect.TabIndex = 3;
			this.buttonConnect.Text = "Connect";
			this.buttonConnect.UseVisualStyleBackColor = true;
			this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
			// 
			// labelHostIPAddress
			// 
			this.labelHostIPAddress.AutoSize = true;
			this.labelHostIPAddress.Font = new System.Drawing.Font("Arial", 9F);
			this.labelHostIPAddress.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelHostIPAddress.Location = new System.Drawing.Point(6, 28);
			this.labelHostIPAddress.Name = "labelHostIPAddress";
			this.labelHostIPAddress.Size = new System.Drawing.Size(95, 15);
			this.labelHostIPAddress.TabIndex = 0;
			this.labelHostIPAddress.Text = "Host IP Address";
			this.labelHostIPAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// buttonClose
			// 
			this.buttonClose.Font = new System.Drawing.Font("Arial", 9F);
			this.buttonClose.Location = new System.Drawing.Point(287, 122);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(75, 23);
			this.buttonClose.TabIndex = 1;
			this.buttonClose.Text = "Close";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// NetworkSettingForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(374, 157);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.groupBoxNetworkSetting);
			this.Font = new System.Drawing.Font("Arial", 9F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NetworkSettingForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Network Setting";
			this.groupBoxNetworkSetting.ResumeLayout(false);
			this.groupBoxNetworkSetting.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.GroupBox groupBoxNetworkSetting;
		private System.Windows.Forms.Label labelHostIPAddress;
		private System.Windows.Forms.Button buttonDisconnect;
		private System.Windows.Forms.Button buttonConnect;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.TextBox textBoxIPAddress;
		private System.Windows.Forms.Label label1;
	}
}
