/*
 * Asks for a PIN: OK copies the box text into PIN and closes with OK, Cancel closes with Cancel.
 * The forgot link shows the PukForm made once in the constructor and disposed with this form; on
 * OK it raises pukInserted with the PUK, takes PinCode into PIN and closes with OK only if Success
 * is set.
 */
using System;
using System.Windows.Forms;

namespace RingManagerGUI {
	/// <summary>
	/// Description of PinForm
	/// </summary>
	public partial class PinForm : Form	{
		PukForm pukFo;
		string strPukCode;
		string strPin;

		bool bSuccess;
		
		/// <summary>
		/// Carries the PUK to the handler and brings back the new PIN and whether the reset worked.
		/// </summary>
		public class PukEventArgs : EventArgs {
			string strPuk;
			string strPin;
			bool bSuccess;
		
			public string PukCode {
				get {return strPuk;}
				set {strPuk = value;}
			}
			public string PinCode {
				get {return strPin;}
				set {strPin = value;}
			}
			public bool Success {
				get { return bSuccess; }
				set { bSuccess = value; }
			}
		}
		public event OnPukInserted pukInserted;
		public delegate void OnPukInserted(object sender, PukEventArgs e);

		public PinForm()
		{
			pukFo = new PukForm();
			InitializeComponent();
			strPukCode = "";
		}

		// gets or sets the string entered as PIN
		public string PIN{
			get{return strPin;}
			set{strPin = value;}
		}
		
		public string PUK{
			get { return strPukCode; }
		}
				
		void Btn_OKClick(object sender, EventArgs e){
			strPin = tB_PIN.Text;
			DialogResult = System.Windows.Forms.DialogResult.OK;
			Hide();
		}
				
		void Btn_CancelClick(object sender, EventArgs e){
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
			Hide();
		}
				
		void linkLabelForgotPassword_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			DialogResult dr = pukFo.ShowDialog();

			if(dr == DialogResult.OK) {
				strPukCode = pukFo.PUK;
				if(pukInserted != null) {
					PukEventArgs args = new PukEventArgs();
					args.PukCode = strPukCode;
					pukInserted(this, args);
					PIN = args.PinCode;
					bSuccess = args.Success;
				}
				// With no handler bSuccess keeps its earlier value, false at first, so the dialog
				// closes with Cancel.
				if(bSuccess) DialogResult = System.Windows.Forms.DialogResult.OK;
				else DialogResult = System.Windows.Forms.DialogResult.Cancel;
				Hide();
			}
			else strPukCode = "";
		}
	}
	
}
