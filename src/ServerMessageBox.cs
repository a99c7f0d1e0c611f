using System;
using System.Windows.Forms;

namespace PhotoSlim
{
	/// <summary>
	/// Shows a message from the vendor's server, with a choice not to see it again.
	/// </summary>
	public partial class ServerMessageBox : Form
	{
		public ServerMessageBox()
		{
			InitializeComponent();
		}
		
		public string Message {
			get { return messageLabel.Text; }
			set { messageLabel.Text = value; }
		}
		
		public bool DontShowAgain {
			get { return dontShowAgainCheckBox.Checked; }
		}
	}
}
