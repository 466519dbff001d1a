/*
 * Lets the user choose, before generation, between the timetable's own attempt count and a one-off
 * count, returned in generateQuality after OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Scheduler
{
	/// <summary>
	/// Asked before the timetable is generated. generateQuality is the number of attempts to
	/// run, or -1 to use the number of attempts set in the timetable.
	/// </summary>
	public class frmGenerateSchedule : System.Windows.Forms.Form
	{
		/// <summary>
		/// Stays -1 when the dialog is cancelled.
		/// </summary>
		public int generateQuality = -1;

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton UseSettingRadio;
		private System.Windows.Forms.RadioButton AttemptsRadio;
		private System.Windows.Forms.NumericUpDown AttemptsNum;
		private System.Windows.Forms.Button OkBtn;
		private System.Windows.Forms.Button CancelBtn;

		public frmGenerateSchedule()
		{
			InitializeComponent();
		}

		private void OkBtn_Click(object sender, System.EventArgs e)
		{
			if (AttemptsRadio.Checked)
			{
				// The NumericUpDown limits Value to 1 through 200, so a chosen count never
				// collides with the -1 marker.
				this.generateQuality = (int)AttemptsNum.Value;
			}
			else
			{
				this.generateQuality = -1;
			}

			DialogResult = DialogResult.OK;
			this.Close();
		}

		private void AttemptsRadio_CheckedChanged(object sender, System.EventArgs e)
		{
			// Starts disabled because UseSettingRadio is ticked first, and follows AttemptsRadio
			// from then on.
			AttemptsNum.Enabled = AttemptsRadio.Checked;
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.UseSettingRadio = new System.Windows.Forms.RadioButton();
			this.AttemptsRadio = new System.Windows.Forms.RadioButton();
			this.AttemptsNum = new System.Windows.Forms.NumericUpDown();
			this.OkBtn = new System.Windows.Forms.Button();
			this.CancelBtn = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.AttemptsNum)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.UseSettingRadio);
			this.groupBox1.Controls.Add(this.AttemptsRadio);
			this.groupBox1.Controls.Add(this.AttemptsNum);
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(320, 80);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Number of Attempts";
			// 
			// UseSettingRadio
			// 
			this.UseSettingRadio.Checked = true;
			this.UseSettingRadio.Location = new System.Drawing.Point(12, 20);
			this.UseSettingRadio.Name = "UseSettingRadio";
			this.UseSettingRadio.Size = new System.Drawing.Size(290, 20);
			this.UseSettingRadio.TabIndex = 0;
			this.UseSettingRadio.TabStop = true;
			this.UseSettingRadio.Text = "As set in this timetable";
			// 
			// AttemptsRadio
			// 
			this.AttemptsRadio.Location = new System.Drawing.Point(12, 46);
			this.AttemptsRadio.Name = "AttemptsRadio";
			this.AttemptsRadio.Size = new System.Drawing.Size(120, 20);
			this.AttemptsRadio.TabIndex = 1;
			this.AttemptsRadio.Text = "This time only:";
			this.AttemptsRadio.CheckedChanged += new System.EventHandler(this.AttemptsRadio_CheckedChanged);
			// 
			// AttemptsNum
			// 
			this.AttemptsNum.Enabled = false;
			this.AttemptsNum.Location = new System.Drawing.Point(140, 46);
			this.AttemptsNum.Maximum = new decimal(new int[] {200, 0, 0, 0});
			this.AttemptsNum.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.AttemptsNum.Name = "AttemptsNum";
			this.AttemptsNum.Size = new System.Drawing.Size(60, 20);
			this.AttemptsNum.TabIndex = 2;
			this.AttemptsNum.Value = new decimal(new int[] {1, 0, 0, 0});
			// 
			// OkBtn
			// 
			this.OkBtn.Location = new System.Drawing.Point(182, 102);
			this.OkBtn.Name = "OkBtn";
			this.OkBtn.Size = new System.Drawing.Size(72, 24);
			this.OkBtn.TabIndex = 1;
			this.OkBtn.Text = "Generate";
			this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
			// 
			// CancelBtn
			// 
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBtn.Location = new System.Drawing.Point(260, 102);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.Size = new System.Drawing.Size(72, 24);
			this.CancelBtn.TabIndex = 2;
			this.CancelBtn.Text = "Cancel";
			// 
			// frmGenerateSchedule
			// 
			this.AcceptButton = this.OkBtn;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.CancelBtn;
			this.ClientSize = new System.Drawing.Size(344, 136);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.OkBtn);
			this.Controls.Add(this.CancelBtn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmGenerateSchedule";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Generate Timetable";
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.AttemptsNum)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
