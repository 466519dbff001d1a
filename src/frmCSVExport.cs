/*
 * Lets the user tick and order the fields of an export or a print layout. Each constructor fills
 * the checked list and shows only the options that apply; Move Up and Move Down shift the selected
 * field one place; OK copies the ticked fields, in list order, and the option boxes into the
 * public fields, then closes with DialogResult.OK.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Scheduler
{
	/// <summary>
	/// Picks the fields of an export and their order. The labels are those that frmSchedule's
	/// getColText knows. The caller reads the public fields after the dialog closes with
	/// DialogResult.OK: result holds the ticked labels in list order.
	/// </summary>
	public class frmCSVExport : System.Windows.Forms.Form
	{
		public System.Collections.ArrayList result;
		public System.Boolean includeHeader;
		public System.Boolean groupSimilarCourse;
		public System.Boolean pagePerLecturer;
		public System.Boolean showOneMerge;

		/// <summary>
		/// The full field set; the print constructor appends those missing from its given list
		/// here, unticked, in this order.
		/// </summary>
		private string[] fieldLabels = { "Course Code", "Course Name", "Section Name", "Lecturer", "Room", "Day",
			"Time Slot", "Day & Time Slot", "Batch (Group)", "Class Size", "Alias", "Class Duration", "Room Type", "Slot Number" };

		private System.Windows.Forms.CheckedListBox FieldList;
		private System.Windows.Forms.Button UpBtn;
		private System.Windows.Forms.Button DownBtn;
		private System.Windows.Forms.CheckBox IncludeHeaderChk;
		private System.Windows.Forms.CheckBox GroupSimilarChk;
		private System.Windows.Forms.CheckBox PagePerLecturerChk;
		private System.Windows.Forms.CheckBox ShowOneMergeChk;
		private System.Windows.Forms.Button OkBtn;
		private System.Windows.Forms.Button CancelBtn;

		/// <summary>
		/// File > Export: exportType 1 is the CSV file, 2 the course list (.TOut). Every field
		/// starts ticked.
		/// </summary>
		public frmCSVExport(int exportType)
		{
			InitializeComponent();
			for (int i = 0; i < fieldLabels.Length; i++)
			{
				FieldList.Items.Add(fieldLabels[i], true);
			}
			// Hidden for exports, both stay unchecked, so OK reports pagePerLecturer and
			// showOneMerge as false.
			PagePerLecturerChk.Visible = false;
			ShowOneMergeChk.Visible = false;
			if (exportType == 2)
			{
				this.Text = "Export Course List";
			}
		}

		/// <summary>
		/// The print options' field list: type 1 room based, 2 course based. The given fields
		/// come first, ticked and in their order, then the others unticked. Only the room-based
		/// output offers a page per lecturer.
		/// </summary>
		public frmCSVExport(int type, ArrayList fields, bool groupSimilar, bool pagePerLecturer, bool showOneMerge)
		{
			InitializeComponent();
			// Given fields come first so their saved order is restored as the list order.
			for (int i = 0; i < fields.Count; i++)
			{
				FieldList.Items.Add(fields[i], true);
			}
			for (int i = 0; i < fieldLabels.Length; i++)
			{
				if (!fields.Contains(fieldLabels[i]))
				{
					FieldList.Items.Add(fieldLabels[i], false);
				}
			}
			// Hidden here, the header box keeps its designer default of checked, so includeHeader
			// comes back true.
			IncludeHeaderChk.Visible = false;
			PagePerLecturerChk.Visible = (type == 1);
			GroupSimilarChk.Checked = groupSimilar;
			PagePerLecturerChk.Checked = pagePerLecturer;
			ShowOneMergeChk.Checked = showOneMerge;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.FieldList = new System.Windows.Forms.CheckedListBox();
			this.UpBtn = new System.Windows.Forms.Button();
			this.DownBtn = new System.Windows.Forms.Button();
			this.IncludeHeaderChk = new System.Windows.Forms.CheckBox();
			this.GroupSimilarChk = new System.Windows.Forms.CheckBox();
			this.PagePerLecturerChk = new System.Windows.Forms.CheckBox();
			this.ShowOneMergeChk = new System.Windows.Forms.CheckBox();
			this.OkBtn = new System.Windows.Forms.Button();
			this.CancelBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// FieldList
			// 
			this.FieldList.CheckOnClick = true;
			this.FieldList.Location = new System.Drawing.Point(8, 8);
			this.FieldList.Name = "FieldList";
			this.FieldList.Size = new System.Drawing.Size(200, 244);
			this.FieldList.TabIndex = 0;
			// 
			// UpBtn
			// 
			this.UpBtn.Location = new System.Drawing.Point(216, 8);
			this.UpBtn.Name = "UpBtn";
			this.UpBtn.Size = new System.Drawing.Size(75, 23);
			this.UpBtn.TabIndex = 1;
			this.UpBtn.Text = "Move Up";
			this.UpBtn.Click += new System.EventHandler(this.UpBtn_Click);
			// 
			// DownBtn
			// 
			this.DownBtn.Location = new System.Drawing.Point(216, 40);
			this.DownBtn.Name = "DownBtn";
			this.DownBtn.Size = new System.Drawing.Size(75, 23);
			this.DownBtn.TabIndex = 2;
			this.DownBtn.Text = "Move Down";
			this.DownBtn.Click += new System.EventHandler(this.DownBtn_Click);
			// 
			// IncludeHeaderChk
			// 
			this.IncludeHeaderChk.Checked = true;
			this.IncludeHeaderChk.Location = new System.Drawing.Point(8, 260);
			this.IncludeHeaderChk.Name = "IncludeHeaderChk";
			this.IncludeHeaderChk.Size = new System.Drawing.Size(280, 20);
			this.IncludeHeaderChk.TabIndex = 3;
			this.IncludeHeaderChk.Text = "Include Header";
			// 
			// GroupSimilarChk
			// 
			this.GroupSimilarChk.Location = new System.Drawing.Point(8, 282);
			this.GroupSimilarChk.Name = "GroupSimilarChk";
			this.GroupSimilarChk.Size = new System.Drawing.Size(280, 20);
			this.GroupSimilarChk.TabIndex = 4;
			this.GroupSimilarChk.Text = "Group Similar Courses";
			// 
			// PagePerLecturerChk
			// 
			this.PagePerLecturerChk.Location = new System.Drawing.Point(8, 304);
			this.PagePerLecturerChk.Name = "PagePerLecturerChk";
			this.PagePerLecturerChk.Size = new System.Drawing.Size(280, 20);
			this.PagePerLecturerChk.TabIndex = 5;
			this.PagePerLecturerChk.Text = "One Page per Lecturer";
			// 
			// ShowOneMergeChk
			// 
			this.ShowOneMergeChk.Location = new System.Drawing.Point(8, 326);
			this.ShowOneMergeChk.Name = "ShowOneMergeChk";
			this.ShowOneMergeChk.Size = new System.Drawing.Size(280, 20);
			this.ShowOneMergeChk.TabIndex = 6;
			this.ShowOneMergeChk.Text = "Show Merged Sections Once";
			// 
			// OkBtn
			// 
			this.OkBtn.Location = new System.Drawing.Point(136, 356);
			this.OkBtn.Name = "OkBtn";
			this.OkBtn.Size = new System.Drawing.Size(75, 23);
			this.OkBtn.TabIndex = 7;
			this.OkBtn.Text = "OK";
			this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
			// 
			// CancelBtn
			// 
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBtn.Location = new System.Drawing.Point(216, 356);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.Size = new System.Drawing.Size(75, 23);
			this.CancelBtn.TabIndex = 8;
			this.CancelBtn.Text = "Cancel";
			// 
			// frmCSVExport
			// 
			this.CancelButton = this.CancelBtn;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(300, 388);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.FieldList, this.UpBtn, this.DownBtn, this.IncludeHeaderChk, this.GroupSimilarChk,
				this.PagePerLecturerChk, this.ShowOneMergeChk, this.OkBtn, this.CancelBtn});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmCSVExport";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Export Fields";
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Moves the selected field one place, keeping its tick and the selection on it.
		/// </summary>
		private void moveField(int step)
		{
			int i = FieldList.SelectedIndex;
			// Returns without a selection or when the move would leave the list, as Move Up on
			// index 0 would aim at -1.
			if (i < 0 || i + step < 0 || i + step >= FieldList.Items.Count)
			{
				return;
			}
			object item = FieldList.Items[i];
			// Read before removal, because the reinserted item comes back unticked.
			bool ticked = FieldList.GetItemChecked(i);
			FieldList.Items.RemoveAt(i);
			FieldList.Items.Insert(i + step, item);
			FieldList.SetItemChecked(i + step, ticked);
			// Reselecting lets repeated clicks keep moving the same field.
			FieldList.SelectedIndex = i + step;
		}

		private void UpBtn_Click(object sender, System.EventArgs e)
		{
			moveField(-1);
		}

		private void DownBtn_Click(object sender, System.EventArgs e)
		{
			moveField(1);
		}

		/// <summary>
		/// With no field ticked there is nothing to export; the dialog stays open.
		/// </summary>
		private void OkBtn_Click(object sender, System.EventArgs e)
		{
			// CheckedItems runs in list order, so result follows the order set with the move
			// buttons.
			this.result = new ArrayList(FieldList.CheckedItems);
			if (this.result.Count == 0)
			{
				System.Windows.Forms.MessageBox.Show("You must select at least one field.",
					"Error",
					System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Error);
				return;
			}
			this.includeHeader = IncludeHeaderChk.Checked;
			this.groupSimilarCourse = GroupSimilarChk.Checked;
			this.pagePerLecturer = PagePerLecturerChk.Checked;
			this.showOneMerge = ShowOneMergeChk.Checked;

			// OkBtn sets no DialogResult in the designer, so this line is what marks the close as
			// OK.
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Close();
		}
	}
}
