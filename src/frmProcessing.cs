using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Scheduler
{
	/// <summary>
	/// Shows the progress while a timetable job runs. Job 1 is frmSchedule.startGeneratingSchedule,
	/// which reports to and checks the worker after each attempt. The job runs on the dialog's own
	/// thread: under Mono, the lists and trees it fills can't be touched from another thread
	/// without corrupting the process, so each progress report lets the dialog draw itself and
	/// take the user's Cancel. The dialog closes with OK when the job ends by itself, and with
	/// Cancel when the user cancelled: Cancel (or closing the window) only asks the job to stop,
	/// and the dialog waits for it to stop, so the caller finds a finished partial result.
	/// </summary>
	public class frmProcessing : System.Windows.Forms.Form
	{
		private int processType;
		private frmSchedule theSchedule;
		private bool jobDone = false;

		private System.ComponentModel.BackgroundWorker worker;
		private System.Windows.Forms.Label MessageLbl;
		private System.Windows.Forms.ProgressBar Progress;
		private System.Windows.Forms.Button CancelBtn;

		public frmProcessing(int aType, frmSchedule aSchedule, string aMessage)
		{
			InitializeComponent();

			processType = aType;
			theSchedule = aSchedule;
			if (!aMessage.Equals(""))
			{
				MessageLbl.Text = aMessage;
			}
		}

		private void frmProcessing_Shown(object sender, System.EventArgs e)
		{
			Exception error = null;
			try
			{
				if (processType == 1)
				{
					theSchedule.startGeneratingSchedule(worker);
				}
			}
			catch (Exception ex)
			{
				error = ex;
			}
			jobDone = true;
			if (error != null)
			{
				MessageBox.Show(error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				DialogResult = DialogResult.Cancel;
			}
			else if (worker.CancellationPending)
			{
				DialogResult = DialogResult.Cancel;
			}
			else
			{
				Progress.Value = Progress.Maximum;
				DialogResult = DialogResult.OK;
			}
			this.Close();
		}

		private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			Progress.Value = e.ProgressPercentage;
			Application.DoEvents();
		}

		private void CancelBtn_Click(object sender, System.EventArgs e)
		{
			worker.CancelAsync();
			CancelBtn.Enabled = false;
			MessageLbl.Text = "Cancelling...";
		}

		/// <summary>
		/// While the job runs, closing the window counts as Cancel and waits for the job.
		/// </summary>
		private void frmProcessing_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (!jobDone)
			{
				e.Cancel = true;
				CancelBtn_Click(sender, e);
			}
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.worker = new System.ComponentModel.BackgroundWorker();
			this.MessageLbl = new System.Windows.Forms.Label();
			this.Progress = new System.Windows.Forms.ProgressBar();
			this.CancelBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// worker
			// 
			this.worker.WorkerReportsProgress = true;
			this.worker.WorkerSupportsCancellation = true;
			this.worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.worker_ProgressChanged);
			// 
			// MessageLbl
			// 
			this.MessageLbl.Location = new System.Drawing.Point(12, 12);
			this.MessageLbl.Name = "MessageLbl";
			this.MessageLbl.Size = new System.Drawing.Size(340, 16);
			this.MessageLbl.TabIndex = 0;
			this.MessageLbl.Text = "Generating the timetable. Please wait...";
			// 
			// Progress
			// 
			this.Progress.Location = new System.Drawing.Point(12, 34);
			this.Progress.Name = "Progress";
			this.Progress.Size = new System.Drawing.Size(340, 20);
			this.Progress.TabIndex = 1;
			// 
			// CancelBtn
			// 
			this.CancelBtn.Location = new System.Drawing.Point(280, 64);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.Size = new System.Drawing.Size(72, 24);
			this.CancelBtn.TabIndex = 2;
			this.CancelBtn.Text = "Cancel";
			this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
			// 
			// frmProcessing
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(364, 98);
			this.ControlBox = false;
			this.Controls.Add(this.MessageLbl);
			this.Controls.Add(this.Progress);
			this.Controls.Add(this.CancelBtn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmProcessing";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Processing";
			this.Shown += new System.EventHandler(this.frmProcessing_Shown);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmProcessing_FormClosing);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
