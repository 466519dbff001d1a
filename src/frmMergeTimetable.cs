/*
 * Collects six merge options from check boxes into public flags that the caller reads after the
 * dialog closes. OkBtn_Click copies every box into its flag before closing with OK. When the
 * dialog is cancelled the handler never runs, so the flags keep their default value of false.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Scheduler
{
	/// <summary>
	/// The options of Paste (Merge). Each flag is read from its check box when OK is pressed;
	/// an unchecked box keeps the matching check of the merge in force.
	/// </summary>
	public class frmMergeTimetable : System.Windows.Forms.Form
	{
		/// <summary>
		/// The first five flags come from boxes inside the group box; synchronizeWhenComplete comes
		/// from the box below it.
		/// </summary>
		public bool mergeNonEmpty;
		public bool ignoreCapacityConstraint;
		public bool ignoreRoomType;
		public bool allowClash;
		public bool spanBreak;
		public bool synchronizeWhenComplete;

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox MergeNonEmptyChk;
		private System.Windows.Forms.CheckBox IgnoreCapacityChk;
		private System.Windows.Forms.CheckBox IgnoreRoomTypeChk;
		private System.Windows.Forms.CheckBox AllowClashChk;
		private System.Windows.Forms.CheckBox SpanBreakChk;
		private System.Windows.Forms.CheckBox SynchronizeChk;
		private System.Windows.Forms.Button OkBtn;
		private System.Windows.Forms.Button CancelBtn;

		public frmMergeTimetable()
		{
			InitializeComponent();
		}

		private void OkBtn_Click(object sender, System.EventArgs e)
		{
			this.mergeNonEmpty = MergeNonEmptyChk.Checked;
			this.ignoreCapacityConstraint = IgnoreCapacityChk.Checked;
			this.ignoreRoomType = IgnoreRoomTypeChk.Checked;
			this.allowClash = AllowClashChk.Checked;
			this.spanBreak = SpanBreakChk.Checked;
			this.synchronizeWhenComplete = SynchronizeChk.Checked;

			// The caller sees OK only through this path; Cancel returns through CancelBtn's own
			// DialogResult.
			DialogResult = DialogResult.OK;
			this.Close();
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.MergeNonEmptyChk = new System.Windows.Forms.CheckBox();
			this.IgnoreCapacityChk = new System.Windows.Forms.CheckBox();
			this.IgnoreRoomTypeChk = new System.Windows.Forms.CheckBox();
			this.AllowClashChk = new System.Windows.Forms.CheckBox();
			this.SpanBreakChk = new System.Windows.Forms.CheckBox();
			this.SynchronizeChk = new System.Windows.Forms.CheckBox();
			this.OkBtn = new System.Windows.Forms.Button();
			this.CancelBtn = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.MergeNonEmptyChk);
			this.groupBox1.Controls.Add(this.IgnoreCapacityChk);
			this.groupBox1.Controls.Add(this.IgnoreRoomTypeChk);
			this.groupBox1.Controls.Add(this.AllowClashChk);
			this.groupBox1.Controls.Add(this.SpanBreakChk);
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(340, 150);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Merge Options";
			// 
			// MergeNonEmptyChk
			// 
			this.MergeNonEmptyChk.Location = new System.Drawing.Point(12, 20);
			this.MergeNonEmptyChk.Name = "MergeNonEmptyChk";
			this.MergeNonEmptyChk.Size = new System.Drawing.Size(320, 20);
			this.MergeNonEmptyChk.TabIndex = 0;
			this.MergeNonEmptyChk.Text = "Merge into slots that already hold sections";
			// 
			// IgnoreCapacityChk
			// 
			this.IgnoreCapacityChk.Location = new System.Drawing.Point(12, 45);
			this.IgnoreCapacityChk.Name = "IgnoreCapacityChk";
			this.IgnoreCapacityChk.Size = new System.Drawing.Size(320, 20);
			this.IgnoreCapacityChk.TabIndex = 1;
			this.IgnoreCapacityChk.Text = "Ignore room capacity";
			// 
			// IgnoreRoomTypeChk
			// 
			this.IgnoreRoomTypeChk.Location = new System.Drawing.Point(12, 70);
			this.IgnoreRoomTypeChk.Name = "IgnoreRoomTypeChk";
			this.IgnoreRoomTypeChk.Size = new System.Drawing.Size(320, 20);
			this.IgnoreRoomTypeChk.TabIndex = 2;
			this.IgnoreRoomTypeChk.Text = "Ignore room type";
			// 
			// AllowClashChk
			// 
			this.AllowClashChk.Location = new System.Drawing.Point(12, 95);
			this.AllowClashChk.Name = "AllowClashChk";
			this.AllowClashChk.Size = new System.Drawing.Size(320, 20);
			this.AllowClashChk.TabIndex = 3;
			this.AllowClashChk.Text = "Allow clashes";
			// 
			// SpanBreakChk
			// 
			this.SpanBreakChk.Location = new System.Drawing.Point(12, 120);
			this.SpanBreakChk.Name = "SpanBreakChk";
			this.SpanBreakChk.Size = new System.Drawing.Size(320, 20);
			this.SpanBreakChk.TabIndex = 4;
			this.SpanBreakChk.Text = "Allow sections to span across breaks";
			// 
			// SynchronizeChk
			// 
			this.SynchronizeChk.Location = new System.Drawing.Point(24, 170);
			this.SynchronizeChk.Name = "SynchronizeChk";
			this.SynchronizeChk.Size = new System.Drawing.Size(320, 20);
			this.SynchronizeChk.TabIndex = 1;
			this.SynchronizeChk.Text = "Synchronize data when the merge is complete";
			// 
			// OkBtn
			// 
			this.OkBtn.Location = new System.Drawing.Point(202, 200);
			this.OkBtn.Name = "OkBtn";
			this.OkBtn.Size = new System.Drawing.Size(72, 24);
			this.OkBtn.TabIndex = 2;
			this.OkBtn.Text = "Merge";
			this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
			// 
			// CancelBtn
			// 
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBtn.Location = new System.Drawing.Point(280, 200);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.Size = new System.Drawing.Size(72, 24);
			this.CancelBtn.TabIndex = 3;
			this.CancelBtn.Text = "Cancel";
			// 
			// frmMergeTimetable
			// 
			this.AcceptButton = this.OkBtn;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.CancelBtn;
			this.ClientSize = new System.Drawing.Size(364, 234);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.SynchronizeChk);
			this.Controls.Add(this.OkBtn);
			this.Controls.Add(this.CancelBtn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmMergeTimetable";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Paste (Merge)";
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
