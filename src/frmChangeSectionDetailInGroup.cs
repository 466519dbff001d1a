/*
 * A dialog that gathers changes to apply to every section of a group. The constructor fills the
 * course-group list from the caller's list, and Load fills the room types from the database. Each
 * checkbox turns its editor on or off. OK checks the input, writes the public fields and closes
 * with DialogResult.OK; Cancel closes without writing them, so they keep their defaults.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace Scheduler
{
	/// <summary>
	/// Values to set in every section of a constraint group. Only a ticked detail is changed: an
	/// unticked one leaves newAlias or newRoomType null and newClassSize or newDuration (minutes)
	/// -1. newGroup is "-No Change-", "-None-" (no course group) or a course group's name.
	/// </summary>
	public class frmChangeSectionDetailInGroup : System.Windows.Forms.Form
	{
		public string newAlias = null;
		public int newClassSize = -1;
		public int newDuration = -1;
		public string newRoomType = null;
		public string newGroup = "-No Change-";

		private System.Windows.Forms.CheckBox AliasChk;
		private System.Windows.Forms.TextBox AliasTxt;
		private System.Windows.Forms.CheckBox ClassSizeChk;
		private System.Windows.Forms.NumericUpDown ClassSizeNum;
		private System.Windows.Forms.CheckBox DurationChk;
		private System.Windows.Forms.NumericUpDown ClassHour;
		private System.Windows.Forms.NumericUpDown ClassMin;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox RoomTypeChk;
		private System.Windows.Forms.ComboBox RoomTypeCombo;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox GroupCombo;
		private System.Windows.Forms.Button OkBtn;
		private System.Windows.Forms.Button CancelBtn;

		public frmChangeSectionDetailInGroup(ArrayList courseGroupList)
		{
			InitializeComponent();

			// The two fixed entries go first, so index 0 is "-No Change-", which matches the
			// default of newGroup and the selection made below.
			GroupCombo.Items.Add("-No Change-");
			GroupCombo.Items.Add("-None-");
			for (int i = 0; i < courseGroupList.Count; i++)
			{
				// Every element of courseGroupList must be a clsCourseGroup, or this cast throws
				// InvalidCastException.
				clsCourseGroup aGroup = (clsCourseGroup)courseGroupList[i];
				GroupCombo.Items.Add(aGroup.Name);
			}
			GroupCombo.SelectedIndex = 0;
		}

		/// <summary>
		/// The room types come from the RoomType table, as in the section form.
		/// </summary>
		private void frmChangeSectionDetailInGroup_Load(object sender, System.EventArgs e)
		{
			// The connection string comes from the same application setting the designer forms
			// use.
			AppSettingsReader configurationAppSettings = new AppSettingsReader();
			string connectionString = (string)configurationAppSettings.GetValue("oleDbConnection1.ConnectionString", typeof(string));
			OleDbConnection myConnection = new OleDbConnection(connectionString);
			OleDbCommand myCommand = new OleDbCommand("SELECT RoomType FROM RoomType ORDER BY RoomType", myConnection);
			myConnection.Open();
			OleDbDataReader reader = myCommand.ExecuteReader();
			while (reader.Read())
			{
				RoomTypeCombo.Items.Add(reader.GetString(0));
			}
			reader.Close();
			myConnection.Close();

			// If the RoomType table is empty, nothing is selected; OK with Room Type ticked is
			// then refused by the empty-text check.
			if (RoomTypeCombo.Items.Count > 0)
			{
				RoomTypeCombo.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// All four checkboxes share this handler, so it sets every editor's Enabled state each
		/// time, whichever box changed.
		/// </summary>
		private void Detail_CheckedChanged(object sender, System.EventArgs e)
		{
			AliasTxt.Enabled = AliasChk.Checked;
			ClassSizeNum.Enabled = ClassSizeChk.Checked;
			ClassHour.Enabled = DurationChk.Checked;
			ClassMin.Enabled = DurationChk.Checked;
			RoomTypeCombo.Enabled = RoomTypeChk.Checked;
		}

		private void OkBtn_Click(object sender, System.EventArgs e)
		{
			// Computed even when unticked. For example, 1 hour 30 min gives 90; the control limits
			// cap it at 24*60+59 = 1499.
			int duration = (int)ClassMin.Value + 60 * (int)ClassHour.Value;
			// Only a ticked duration of zero is refused; an unticked 0:00 is fine because
			// newDuration becomes -1.
			if (DurationChk.Checked && duration == 0)
			{
				MessageBox.Show("Class duration cannot be 0.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			if (RoomTypeChk.Checked && RoomTypeCombo.Text.Equals(""))
			{
				MessageBox.Show("Please select a room type.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// The fields are written only after both checks pass, so an OK that fails a check
			// leaves them as they were.
			this.newAlias = AliasChk.Checked ? AliasTxt.Text : null;
			this.newClassSize = ClassSizeChk.Checked ? (int)ClassSizeNum.Value : -1;
			this.newDuration = DurationChk.Checked ? duration : -1;
			this.newRoomType = RoomTypeChk.Checked ? RoomTypeCombo.Text : null;
			// SelectedItem is not null here, because the constructor selects index 0 and the
			// DropDownList style stops free text.
			this.newGroup = GroupCombo.SelectedItem.ToString();

			DialogResult = DialogResult.OK;
			this.Close();
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Every editor starts disabled, matching its unticked checkbox; CancelBtn's DialogResult
		/// closes the form without running OkBtn_Click.
		/// </summary>
		private void InitializeComponent()
		{
			this.AliasChk = new System.Windows.Forms.CheckBox();
			this.AliasTxt = new System.Windows.Forms.TextBox();
			this.ClassSizeChk = new System.Windows.Forms.CheckBox();
			this.ClassSizeNum = new System.Windows.Forms.NumericUpDown();
			this.DurationChk = new System.Windows.Forms.CheckBox();
			this.ClassHour = new System.Windows.Forms.NumericUpDown();
			this.ClassMin = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.RoomTypeChk = new System.Windows.Forms.CheckBox();
			this.RoomTypeCombo = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.GroupCombo = new System.Windows.Forms.ComboBox();
			this.OkBtn = new System.Windows.Forms.Button();
			this.CancelBtn = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.ClassSizeNum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ClassHour)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ClassMin)).BeginInit();
			this.SuspendLayout();
			// 
			// AliasChk
			// 
			this.AliasChk.Location = new System.Drawing.Point(12, 12);
			this.AliasChk.Name = "AliasChk";
			this.AliasChk.Size = new System.Drawing.Size(100, 20);
			this.AliasChk.TabIndex = 0;
			this.AliasChk.Text = "Alias";
			this.AliasChk.CheckedChanged += new System.EventHandler(this.Detail_CheckedChanged);
			// 
			// AliasTxt
			// 
			this.AliasTxt.Enabled = false;
			this.AliasTxt.Location = new System.Drawing.Point(118, 12);
			this.AliasTxt.Name = "AliasTxt";
			this.AliasTxt.Size = new System.Drawing.Size(200, 20);
			this.AliasTxt.TabIndex = 1;
			// 
			// ClassSizeChk
			// 
			this.ClassSizeChk.Location = new System.Drawing.Point(12, 40);
			this.ClassSizeChk.Name = "ClassSizeChk";
			this.ClassSizeChk.Size = new System.Drawing.Size(100, 20);
			this.ClassSizeChk.TabIndex = 2;
			this.ClassSizeChk.Text = "Class Size";
			this.ClassSizeChk.CheckedChanged += new System.EventHandler(this.Detail_CheckedChanged);
			// 
			// ClassSizeNum
			// 
			this.ClassSizeNum.Enabled = false;
			this.ClassSizeNum.Location = new System.Drawing.Point(118, 40);
			this.ClassSizeNum.Maximum = new decimal(new int[] {99999, 0, 0, 0});
			this.ClassSizeNum.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.ClassSizeNum.Name = "ClassSizeNum";
			this.ClassSizeNum.Size = new System.Drawing.Size(80, 20);
			this.ClassSizeNum.TabIndex = 3;
			this.ClassSizeNum.Value = new decimal(new int[] {1, 0, 0, 0});
			// 
			// DurationChk
			// 
			this.DurationChk.Location = new System.Drawing.Point(12, 68);
			this.DurationChk.Name = "DurationChk";
			this.DurationChk.Size = new System.Drawing.Size(100, 20);
			this.DurationChk.TabIndex = 4;
			this.DurationChk.Text = "Duration";
			this.DurationChk.CheckedChanged += new System.EventHandler(this.Detail_CheckedChanged);
			// 
			// ClassHour
			// 
			this.ClassHour.Enabled = false;
			this.ClassHour.Location = new System.Drawing.Point(118, 68);
			this.ClassHour.Maximum = new decimal(new int[] {24, 0, 0, 0});
			this.ClassHour.Name = "ClassHour";
			this.ClassHour.Size = new System.Drawing.Size(44, 20);
			this.ClassHour.TabIndex = 5;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(164, 70);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(30, 16);
			this.label1.Text = "hour";
			// 
			// ClassMin
			// 
			this.ClassMin.Enabled = false;
			this.ClassMin.Location = new System.Drawing.Point(198, 68);
			this.ClassMin.Maximum = new decimal(new int[] {59, 0, 0, 0});
			this.ClassMin.Name = "ClassMin";
			this.ClassMin.Size = new System.Drawing.Size(44, 20);
			this.ClassMin.TabIndex = 6;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(244, 70);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(30, 16);
			this.label2.Text = "min";
			// 
			// RoomTypeChk
			// 
			this.RoomTypeChk.Location = new System.Drawing.Point(12, 96);
			this.RoomTypeChk.Name = "RoomTypeChk";
			this.RoomTypeChk.Size = new System.Drawing.Size(100, 20);
			this.RoomTypeChk.TabIndex = 7;
			this.RoomTypeChk.Text = "Room Type";
			this.RoomTypeChk.CheckedChanged += new System.EventHandler(this.Detail_CheckedChanged);
			// 
			// RoomTypeCombo
			// 
			this.RoomTypeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.RoomTypeCombo.Enabled = false;
			this.RoomTypeCombo.Location = new System.Drawing.Point(118, 96);
			this.RoomTypeCombo.Name = "RoomTypeCombo";
			this.RoomTypeCombo.Size = new System.Drawing.Size(200, 21);
			this.RoomTypeCombo.TabIndex = 8;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(12, 127);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(100, 16);
			this.label3.Text = "Course Group";
			// 
			// GroupCombo
			// 
			this.GroupCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.GroupCombo.Location = new System.Drawing.Point(118, 124);
			this.GroupCombo.Name = "GroupCombo";
			this.GroupCombo.Size = new System.Drawing.Size(200, 21);
			this.GroupCombo.TabIndex = 9;
			// 
			// OkBtn
			// 
			this.OkBtn.Location = new System.Drawing.Point(168, 158);
			this.OkBtn.Name = "OkBtn";
			this.OkBtn.Size = new System.Drawing.Size(72, 24);
			this.OkBtn.TabIndex = 10;
			this.OkBtn.Text = "OK";
			this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
			// 
			// CancelBtn
			// 
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBtn.Location = new System.Drawing.Point(246, 158);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.Size = new System.Drawing.Size(72, 24);
			this.CancelBtn.TabIndex = 11;
			this.CancelBtn.Text = "Cancel";
			// 
			// frmChangeSectionDetailInGroup
			// 
			this.AcceptButton = this.OkBtn;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.CancelBtn;
			this.ClientSize = new System.Drawing.Size(330, 192);
			this.Controls.Add(this.AliasChk);
			this.Controls.Add(this.AliasTxt);
			this.Controls.Add(this.ClassSizeChk);
			this.Controls.Add(this.ClassSizeNum);
			this.Controls.Add(this.DurationChk);
			this.Controls.Add(this.ClassHour);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.ClassMin);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.RoomTypeChk);
			this.Controls.Add(this.RoomTypeCombo);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.GroupCombo);
			this.Controls.Add(this.OkBtn);
			this.Controls.Add(this.CancelBtn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmChangeSectionDetailInGroup";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Change Section Details in Group";
			this.Load += new System.EventHandler(this.frmChangeSectionDetailInGroup_Load);
			((System.ComponentModel.ISupportInitialize)(this.ClassSizeNum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ClassHour)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ClassMin)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
