/*
 * Lets the user connect to or disconnect from a base station at a typed IPv4 address, through a
 * Communication object that the caller owns and passes in by reference. The constructor reads that
 * object's connection state to set the status label and choose which of Connect or Disconnect is
 * enabled. Connect first checks the address text, then connects and sends the current time to the
 * station. Disconnect asks the same object to drop the link. Every path keeps the rule that
 * exactly one of the two buttons is enabled and that it matches the status text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Action;
using PumpDBManager;

namespace prineRix
{
	public partial class NetworkSettingForm : Form
	{
		/// <summary>
		/// Shared with the caller, so a connection made here stays open after the dialog closes.
		/// </summary>
		private Communication m_Communication = (Communication)null;
		private char[] IPSeparator = new char[1] { '.' };
		/// <summary>
		/// English fallbacks, used when no message list is given; drawText replaces them with the
		/// language's texts.
		/// </summary>
		private string m_MsgHostStatusConnect = "Status : Connected";
		private string m_MsgHostStatusDisconnect = "Status : Disconnected";

		public NetworkSettingForm(MessageList msglst, ref Communication communication)
		{
			InitializeComponent();
			Icon = UserDef.AppIcon;

			m_Communication = communication;

			// Must run before the status label is set below, because it replaces the two status
			// strings that label uses.
			drawText(msglst);
			if (m_Communication.TcpClientIsConnect)
			{
				this.label1.Text = m_MsgHostStatusConnect;
				this.textBoxIPAddress.Text = m_Communication.ConnectedIPAddress;
				this.buttonConnect.Enabled = false;
				this.buttonDisconnect.Enabled = true;
			}
			else
			{
				this.label1.Text = m_MsgHostStatusDisconnect;
				this.buttonConnect.Enabled = true;
				this.buttonDisconnect.Enabled = false;
			}
			setDisplayFont(msglst != null ? msglst.LanguageTitle : null);
		}

		/// <summary>
		/// Closing the dialog leaves the shared connection as it is.
		/// </summary>
		private void buttonClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void drawText(MessageList msglst)
		{
			if (msglst != null)
			{
				this.groupBoxNetworkSetting.Text = msglst.NetworkSetting.GroupBoxNetworkSetting;
				this.buttonDisconnect.Text = msglst.Button.Disconnect;
				this.buttonConnect.Text = msglst.Button.Connect;
				this.m_MsgHostStatusConnect = msglst.NetworkSetting.LabelHostStatusConnect;
				this.m_MsgHostStatusDisconnect = msglst.NetworkSetting.LabelHostStatusDisconnect;
				this.labelHostIPAddress.Text = msglst.NetworkSetting.LabelHostIPAddress;
				this.buttonClose.Text = msglst.Button.Close;
				this.Text = msglst.NetworkSetting.TitleBar;
			}
		}

		private void buttonConnect_Click(object sender, EventArgs e)
		{
			if (checkIPAddress() && m_Communication != null)
			{
				if (!m_Communication.TcpClientIsConnect)
				{
					// The connect call blocks the UI thread, so a wait cursor is shown and the
					// previous cursor is restored after both outcomes.
					Cursor cursor_bkup = Cursor.Current;
					Cursor.Current = Cursors.WaitCursor;
					if (m_Communication.connectHost(this.textBoxIPAddress.Text))
					{
						this.label1.Text = m_MsgHostStatusConnect;
						this.buttonConnect.Enabled = false;
						this.buttonDisconnect.Enabled = true;
						// The station clock is set from local DateTime.Now converted to a Unix
						// epoch value; whether this succeeds or fails, the dialog shows the same
						// result.
						if (!m_Communication.setTime(UnixEpochTime.covertDateTimeToUxitEpoch(DateTime.Now), StudyStatus.Non))
						{
						}
					}
					else
					{
						this.label1.Text = m_MsgHostStatusDisconnect;
						MessageBox.Show("Can not connect to BaseStation.", "Error");
						this.buttonConnect.Enabled = true;
						this.buttonDisconnect.Enabled = false;
					}
					Cursor.Current = cursor_bkup;
					return;
				}
				// Already connected, for example by another window, so only the buttons are
				// brought back in line with that state.
				this.buttonConnect.Enabled = false;
				this.buttonDisconnect.Enabled = true;
			}

		}

		private void buttonDisconnect_Click(object sender, EventArgs e)
		{
			// The labels and buttons change only if disconnectHost reports success; after a
			// failure they stay as they were.
			if (m_Communication != null && m_Communication.disconnectHost())
			{
				this.label1.Text = m_MsgHostStatusDisconnect;
				this.buttonConnect.Enabled = true;
				this.buttonDisconnect.Enabled = false;
			}
		}

		private bool checkIPAddress()
		{
			if (string.IsNullOrEmpty(this.textBoxIPAddress.Text))
			{
				MessageBox.Show("Please Input IP Address", "Error");
				return false;
			}

			try {
				string[] strSplit = this.textBoxIPAddress.Text.Split(IPSeparator, StringSplitOptions.RemoveEmptyEntries);

				if (strSplit.Length != 4) {
					MessageBox.Show("Invalid IP Address", "Error");
					return false;
				}

				for (int i = 0; i < strSplit.Length; i++) {
					// Text such as "ab" or a number too large for Int32 makes this throw, and the
					// catch below reports it as an invalid address; "-1" parses but fails the
					// range check.
					int iTemp = System.Convert.ToInt32(strSplit[i]);
					if (iTemp < 0 || iTemp > 255) {
						MessageBox.Show("Invalid IP Address", "Error");
						return false;
					}
				}
			}
			catch (System.Exception) {
				MessageBox.Show("Invalid IP Address", "Error");
				return false;
			}

			return true;
		}

		/// <summary>
		/// The Japanese language title selects a Japanese font; any other title, including null,
		/// uses Arial at 9 points, and only the group box is drawn bold.
		/// </summary>
		public void setDisplayFont(string langTitle)
		{
			string fontName = "Arial";
			if (langTitle == "Default" || langTitle == "English") {
				fontName = "Arial";
			} else if (langTitle == "日本語") {
				fontName = "ＭＳ Ｐゴシック";
			} else {
				fontName = "Arial";
			}
			this.groupBoxNetworkSetting.Font = new Font(fontName, 9, FontStyle.Bold);
			this.label1.Font = new Font(fontName, 9);
			this.textBoxIPAddress.Font = new Font(fontName, 9);
			this.buttonDisconnect.Font = new Font(fontName, 9);
			this.buttonConnect.Font = new Font(fontName, 9);
			this.labelHostIPAddress.Font = new Font(fontName, 9);
			this.buttonClose.Font = new Font(fontName, 9);
			this.Font = new Font(fontName, 9);
		}

	}
}
