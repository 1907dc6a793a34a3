/*
 * Shows the progress of a long operation in a fixed dialog: a label with the current action, a bar
 * that advances one step per call, and an animation whose frames depend on the action type. A
 * worker thread reports through MaxSteps, PerformStep and ActionCompleted, which pass the call to
 * the UI thread with a blocking Invoke when needed. The allowClosing flag controls the close path:
 * FormClosing cancels user closes until ActionCompleted sets the flag and closes the window. The
 * Cancel button only raises CancelOperation, so its handler has to stop the work, and the work
 * then ends with ActionCompleted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RingManagerGUI
{
	/// <summary>
	/// Modal progress window for modem operations. The text, step, maximum and close calls marshal
	/// to the UI thread, so a worker thread may call them. A window that is closed, or not yet
	/// shown, has no handle and is set directly, as .NET does.
	/// </summary>
	public class FormProgress : System.Windows.Forms.Form
	{
		/// <summary>
		/// Raised from the Cancel button's Click, so handlers run on the UI thread.
		/// </summary>
		public delegate void OnCancelOperation(object sender, EventArgs e);
		public event OnCancelOperation CancelOperation = null;
		
		public enum ProgressActionType
		{
			ModemToPc,
			PcToModem,
			SearchModem,
			Compact,
			ImportLogs,
			Format
		}
		/// <summary>
		/// Write-only. The value goes through setProgressMax so it can be set from any thread.
		/// </summary>
		public int MaxSteps
		{
			set { this.setProgressMax(value); }
		}
		/// <summary>
		/// Unlike MaxSteps, both accessors touch the bar directly without Invoke, so only UI thread
		/// code should use them; ProgressBar throws for a value outside Minimum to Maximum.
		/// </summary>
		public int ActualStep
		{
			get { return this.progressBar.Value; }
			set { this.progressBar.Value = value; }
		}
		/// <summary>
		/// False from construction until ActionCompleted; FormProgress_FormClosing reads it to
		/// decide whether a user close may go ahead.
		/// </summary>
		bool allowClosing;
		
		/// <summary>
		/// The bar starts at 0 with step 1, so with MaxSteps 10 the tenth PerformStep fills it, and
		/// further steps leave it at the maximum.
		/// </summary>
		public FormProgress(String Title, int MaxSteps, ProgressActionType type, bool cancelableAction)
		{
			
			this.InitializeComponent();
			this.Text = Title;
			this.progressBar.Value = 0;
			this.progressBar.Step = 1;
			this.progressBar.Maximum = MaxSteps;
			this.allowClosing = false;
			if (cancelableAction == false)
				this.Size = new System.Drawing.Size(311, 236);
			
			// Each action type loads its own frames at run time. Compact and Format share the gear
			// frames, and ImportLogs reuses the modem-to-PC frames.
			switch (type)
			{
				case FormProgress.ProgressActionType.Compact:
				case ProgressActionType.Format:
					this.gearModem.Images.AddRange(new Image[] {
						RingManagerGUIRes.GearModem_0,
						RingManagerGUIRes.GearModem_1});
					this.animatedAction.ImageList = this.gearModem;
					break;
				case ProgressActionType.PcToModem:
					this.pcToModem.Images.AddRange(new Image[] {
						RingManagerGUIRes.PcModem_0,
						RingManagerGUIRes.PcModem_1,
						RingManagerGUIRes.PcModem_2,
						RingManagerGUIRes.PcModem_3,
						RingManagerGUIRes.PcModem_4});
					this.animatedAction.ImageList = this.pcToModem;
					break;
				case ProgressActionType.ModemToPc:
				case ProgressActionType.ImportLogs:
					
					this.modemToPc.Images.AddRange(new Image[] {
						RingManagerGUIRes.ModemPc_0,
						RingManagerGUIRes.ModemPc_1,
						RingManagerGUIRes.ModemPc_2,
						RingManagerGUIRes.ModemPc_3,
						RingManagerGUIRes.ModemPc_4});
					this.animatedAction.ImageList = this.modemToPc;
					break;
				case ProgressActionType.SearchModem:
					
					this.searchModem.Images.AddRange(new Image[] {
						RingManagerGUIRes.SearchModem_0,
						RingManagerGUIRes.SearchModem_1,
						RingManagerGUIRes.SearchModem_2});
					this.animatedAction.ImageList = this.searchModem;
					break;
			}
			// The animation starts only here, after the switch has attached an ImageList; every
			// ProgressActionType value has a case, so a list is attached for each of them.
			this.animatedAction.Delay = 500;
			this.animatedAction.Pause = 500;
			this.animatedAction.StartAnimation();
		}
		
		delegate void UpdateTextCallback(string text);
		/// <summary>
		/// Invoke is synchronous, so a worker thread waits here until the label shows the new text.
		/// </summary>
		void UpdateText(String text)
		{
			if (this.lbl_currentAction.InvokeRequired && this.IsHandleCreated)
			{
				UpdateTextCallback call = new UpdateTextCallback(this.UpdateText);
				this.Invoke(call, new object[] { text });
			}
			else
			{
				this.lbl_currentAction.Text = text;
			}
		}
		/// <summary>
		/// The label and the bar are updated by two separate Invoke calls, so the new text can
		/// appear a moment before the bar moves.
		/// </summary>
		public void PerformStep(String currentAction)
		{
			this.UpdateText(currentAction);
			this.performStep();
		}
		public void PerformStep()
		{
			this.performStep();
		}
		delegate void performCallback();
		void performStep()
		{
			// The call goes through the form's Invoke; the bar is a child of the form, so both
			// belong to the same UI thread.
			if (this.progressBar.InvokeRequired && this.progressBar.IsHandleCreated)
			{
				performCallback call = new performCallback(this.performStep);
				this.Invoke(call);
			}
			else
				this.progressBar.PerformStep();
		}
		public void ActionCompleted()
		{
			// allowClosing must be set before Close: Close reports CloseReason.UserClosing, so
			// FormClosing would cancel it otherwise.
			this.allowClosing = true;
			this.safeclose();
		}

		void safeclose()
		{
			// Invoke blocks the calling worker until Close, including the FormClosing check, has
			// run on the UI thread.
			if (this.InvokeRequired)
			{
				performCallback call = new performCallback(this.safeclose);
				this.Invoke(call);
			}
			else
				this.Close();
		}

		private void FormProgress_FormClosing(object sender, FormClosingEventArgs e)
		{
			
			// Blocks every UserClosing close, whether from the title bar, Alt+F4 or a Close call,
			// until ActionCompleted runs. Other close reasons, such as a Windows shutdown, still
			// pass.
			if ((e.CloseReason == CloseReason.UserClosing) && (this.allowClosing == false))
				e.Cancel = true;
		}

		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// The constructor sets Maximum directly because it runs on the UI thread. Later changes
		/// through MaxSteps may come from a worker.
		/// </summary>
		void setProgressMax(int val)
		{
			if (this.progressBar.InvokeRequired && this.progressBar.IsHandleCreated)
			{
				setProgressMaxCallback call = new setProgressMaxCallback(this.setProgressMax);
				this.progressBar.Invoke(call, new object[] { val });
			}
			else
			{
				this.progressBar.Maximum = val;
			}
		}
		delegate void setProgressMaxCallback(int val);
		
		/// <summary>
		/// components owns the five ImageLists, so disposing the form also releases their frames.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormProgress));
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.lbl_currentAction = new System.Windows.Forms.Label();
			this.animatedAction = new AnimatedIcon.AnimatedIcon();
			this.pcToModem = new System.Windows.Forms.ImageList(this.components);
			this.modemToPc = new System.Windows.Forms.ImageList(this.components);
			this.searchModem = new System.Windows.Forms.ImageList(this.components);
			this.cleanModem = new System.Windows.Forms.ImageList(this.components);
			this.gearModem = new System.Windows.Forms.ImageList(this.components);
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();

			this.progressBar.AccessibleDescription = null;
			this.progressBar.AccessibleName = null;
			resources.ApplyResources(this.progressBar, "progressBar");
			this.progressBar.BackgroundImage = null;
			this.progressBar.Font = null;
			this.progressBar.Name = "progressBar";

			this.lbl_currentAction.AccessibleDescription = null;
			this.lbl_currentAction.AccessibleName = null;
			resources.ApplyResources(this.lbl_currentAction, "lbl_currentAction");
			this.lbl_currentAction.Font = null;
			this.lbl_currentAction.Name = "lbl_currentAction";

			((System.Windows.Forms.Control)this.animatedAction).AccessibleDescription = null;
			((System.Windows.Forms.Control)this.animatedAction).AccessibleName = null;
			resources.ApplyResources(this.animatedAction, "animatedAction");
			((System.Windows.Forms.Control)this.animatedAction).BackgroundImage = null;
			this.animatedAction.Delay = 500;
			((System.Windows.Forms.Control)this.animatedAction).Font = null;
			((System.Windows.Forms.Control)this.animatedAction).Name = "animatedAction";

			this.pcToModem.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			resources.ApplyResources(this.pcToModem, "pcToModem");
			this.pcToModem.TransparentColor = System.Drawing.Color.Transparent;

			this.modemToPc.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			resources.ApplyResources(this.modemToPc, "modemToPc");
			this.modemToPc.TransparentColor = System.Drawing.Color.Transparent;

			this.searchModem.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			resources.ApplyResources(this.searchModem, "searchModem");
			this.searchModem.TransparentColor = System.Drawing.Color.Transparent;

			this.cleanModem.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			resources.ApplyResources(this.cleanModem, "cleanModem");
			this.cleanModem.TransparentColor = System.Drawing.Color.Transparent;

			this.gearModem.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			resources.ApplyResources(this.gearModem, "gearModem");
			this.gearModem.TransparentColor = System.Drawing.Color.Transparent;

			this.btnCancel.AccessibleDescription = null;
			this.btnCancel.AccessibleName = null;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.BackgroundImage = null;
			this.btnCancel.Font = null;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.BtnCancelClick);

			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.animatedAction);
			this.Controls.Add(this.lbl_currentAction);
			this.Controls.Add(this.progressBar);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormProgress";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormProgress_FormClosing);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.ImageList gearModem;
		private System.Windows.Forms.ImageList cleanModem;
		private System.Windows.Forms.ImageList searchModem;
		private System.Windows.Forms.ImageList modemToPc;
		private System.Windows.Forms.ImageList pcToModem;
		private System.Windows.Forms.Label lbl_currentAction;
		private System.Windows.Forms.ProgressBar progressBar;
		private AnimatedIcon.AnimatedIcon animatedAction;
		/// <summary>
		/// Only raises CancelOperation. The window stays open until the operation itself calls
		/// ActionCompleted.
		/// </summary>
		private void BtnCancelClick(object sender, EventArgs e)
		{
			// With no subscriber, clicking Cancel has no effect.
			if (this.CancelOperation != null)
				this.CancelOperation(this, new EventArgs());
		}
	}
}
