/*
 * A wait-cursor progress window whose bar the installer raises from 10 to 100 while ngen runs.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace InstallerPost
{
	public partial class WaitForm : Form {

		public WaitForm() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		private void WaitForm_Load(object sender, EventArgs e) {
			this.BringToFront();
		}

		public void setSuccess(int s) {
			// Values outside the bar's Minimum to Maximum range throw.
			progressBar1.Value = s;
		}
	}
}
