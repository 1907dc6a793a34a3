/*
 * Asks for a PUK: OK or Cancel sets DialogResult and hides the form, so the caller can still read
 * PUK.
 */
using System;
using System.Windows.Forms;

namespace RingManagerGUI {
	/// <summary>
	/// Description of PukForm.
	/// </summary>
	public partial class PukForm : Form {
		public PukForm() {
			InitializeComponent();
		}
		
		/// <summary>
		/// Read live from the box.
		/// </summary>
		public string PUK {
			get { return tB_PUK.Text; }
		}
		
		void btn_OK_Click(object sender, EventArgs e) {
			DialogResult = System.Windows.Forms.DialogResult.OK;
			Hide();
		}
		
		void btn_Cancel_Click(object sender, EventArgs e) {
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
			Hide();
		}
	}
}
