/*
 * Shows one course group's timing rule in a fixed dialog and writes it back on OK. The constructor
 * maps timeConstraint onto the three radio buttons and copies ignoreConflict into its checkbox.
 * The Synchronize button's CheckedChanged handler keeps that checkbox usable only while
 * Synchronize is chosen. OkBtn_Click maps the buttons back to 0, 1 or 2 and closes with
 * DialogResult.OK. Cancel closes through its own DialogResult without touching the group.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Scheduler
{
	/// <summary>
	/// The timing rule of one course group: 0 none, 1 synchronize (the scheduler keeps the
	/// group's sections apart), 2 elective (the group's sections share one time slot). As the
	/// menu commands that set every group do, ignoreConflict is stored only with rule 1. OK writes
	/// both to the group; applyToAll asks the caller to copy them to every group.
	/// </summary>
	public class frmSetGroupConstraint : System.Windows.Forms.Form
	{
		public bool applyToAll;

		private clsCourseGroup theGroup;

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton NoneRadio;
		private System.Windows.Forms.RadioButton SynchronizeRadio;
		private System.Windows.Forms.RadioButton ElectiveRadio;
		private System.Windows.Forms.CheckBox IgnoreConflictChk;
		private System.Windows.Forms.CheckBox ApplyToAllChk;
		private System.Windows.Forms.Button OkBtn;
		private System.Windows.Forms.Button CancelBtn;

		public frmSetGroupConstraint(clsCourseGroup aGroup)
		{
			InitializeComponent();

			theGroup = aGroup;
			this.Text = "Course Group Constraint - " + theGroup.Name;

			// Any stored value other than 1 or 2 shows as None, so pressing OK on such a group
			// writes 0.
			if (theGroup.timeConstraint == 1)
			{
				SynchronizeRadio.Checked = true;
			}
			else if (theGroup.timeConstraint == 2)
			{
				ElectiveRadio.Checked = true;
			}
			else
			{
				NoneRadio.Checked = true;
			}
			IgnoreConflictChk.Checked = theGroup.ignoreConflict;
			// Needed because the CheckedChanged handler only runs when Synchronize becomes
			// checked; with None or Elective loaded, the checkbox would otherwise stay enabled.
			IgnoreConflictChk.Enabled = SynchronizeRadio.Checked;
		}

		private void SynchronizeRadio_CheckedChanged(object sender, System.EventArgs e)
		{
			IgnoreConflictChk.Enabled = SynchronizeRadio.Checked;
		}

		private void OkBtn_Click(object sender, System.EventArgs e)
		{
			if (SynchronizeRadio.Checked)
			{
				theGroup.timeConstraint = 1;
				// With rules 0 and 2, the group's previous ignoreConflict is left as it was, not
				// cleared.
				theGroup.ignoreConflict = IgnoreConflictChk.Checked;
			}
			else if (ElectiveRadio.Checked)
			{
				theGroup.timeConstraint = 2;
			}
			else
			{
				theGroup.timeConstraint = 0;
			}
			// applyToAll is only set here, so it stays false when the dialog is cancelled.
			this.applyToAll = ApplyToAllChk.Checked;

			DialogResult = DialogResult.OK;
			this.Close();
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.NoneRadio = new System.Windows.Forms.RadioButton();
			this.SynchronizeRadio = new System.Windows.Forms.RadioButton();
			this.ElectiveRadio = new System.Windows.Forms.RadioButton();
			this.IgnoreConflictChk = new System.Windows.Forms.CheckBox();
			this.ApplyToAllChk = new System.Windows.Forms.CheckBox();
			this.OkBtn = new System.Windows.Forms.Button();
			this.CancelBtn = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.NoneRadio);
			this.groupBox1.Controls.Add(this.SynchronizeRadio);
			this.groupBox1.Controls.Add(this.IgnoreConflictChk);
			this.groupBox1.Controls.Add(this.ElectiveRadio);
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(360, 122);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Timing of the Sections in this Group";
			// 
			// NoneRadio
			// 
			this.NoneRadio.Location = new System.Drawing.Point(12, 20);
			this.NoneRadio.Name = "NoneRadio";
			this.NoneRadio.Size = new System.Drawing.Size(340, 20);
			this.NoneRadio.TabIndex = 0;
			this.NoneRadio.Text = "No timing rule";
			// 
			// SynchronizeRadio
			// 
			this.SynchronizeRadio.Location = new System.Drawing.Point(12, 44);
			this.SynchronizeRadio.Name = "SynchronizeRadio";
			this.SynchronizeRadio.Size = new System.Drawing.Size(340, 20);
			this.SynchronizeRadio.TabIndex = 1;
			this.SynchronizeRadio.Text = "Synchronize: the sections must not clash";
			this.SynchronizeRadio.CheckedChanged += new System.EventHandler(this.SynchronizeRadio_CheckedChanged);
			// 
			// IgnoreConflictChk
			// 
			this.IgnoreConflictChk.Location = new System.Drawing.Point(32, 66);
			this.IgnoreConflictChk.Name = "IgnoreConflictChk";
			this.IgnoreConflictChk.Size = new System.Drawing.Size(320, 20);
			this.IgnoreConflictChk.TabIndex = 2;
			this.IgnoreConflictChk.Text = "Ignore conflict";
			// 
			// ElectiveRadio
			// 
			this.ElectiveRadio.Location = new System.Drawing.Point(12, 92);
			this.ElectiveRadio.Name = "ElectiveRadio";
			this.ElectiveRadio.Size = new System.Drawing.Size(340, 20);
			this.ElectiveRadio.TabIndex = 3;
			this.ElectiveRadio.Text = "Elective: the sections share one time slot";
			// 
			// ApplyToAllChk
			// 
			this.ApplyToAllChk.Location = new System.Drawing.Point(24, 142);
			this.ApplyToAllChk.Name = "ApplyToAllChk";
			this.ApplyToAllChk.Size = new System.Drawing.Size(340, 20);
			this.ApplyToAllChk.TabIndex = 1;
			this.ApplyToAllChk.Text = "Apply to all course groups";
			// 
			// OkBtn
			// 
			this.OkBtn.Location = new System.Drawing.Point(222, 172);
			this.OkBtn.Name = "OkBtn";
			this.OkBtn.Size = new System.Drawing.Size(72, 24);
			this.OkBtn.TabIndex = 2;
			this.OkBtn.Text = "OK";
			this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
			// 
			// CancelBtn
			// 
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBtn.Location = new System.Drawing.Point(300, 172);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.Size = new System.Drawing.Size(72, 24);
			this.CancelBtn.TabIndex = 3;
			this.CancelBtn.Text = "Cancel";
			// 
			// frmSetGroupConstraint
			// 
			this.AcceptButton = this.OkBtn;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.CancelBtn;
			this.ClientSize = new System.Drawing.Size(384, 206);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.ApplyToAllChk);
			this.Controls.Add(this.OkBtn);
			this.Controls.Add(this.CancelBtn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSetGroupConstraint";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
