/*
 * A dialog listing lecturers in a grid where a lecturer's first row carries the name in column 1
 * and the rows after it leave that column empty. The list is filled by clsLecturerList. The second
 * constructor fills it from day schedule data, strips the lecturers passed as occupied, and
 * renumbers the remaining rows. Choosing a row and pressing Replace walks up to the owning
 * lecturer's row and exposes that lecturer's name in lecturerReplace with DialogResult OK.
 */
using System;
using System.Collections;
namespace Scheduler
{
	public class frmLecturerList : System.Windows.Forms.Form
	{
		private clsLecturerList lecturerList;

		private System.Windows.Forms.ListView LecturerListView;

		private System.Windows.Forms.ColumnHeader colNo;

		private System.Windows.Forms.ColumnHeader colLecturerName;

		private System.Windows.Forms.ColumnHeader colSubject;

		private System.Windows.Forms.ColumnHeader colSection;

		private System.Windows.Forms.ColumnHeader colTime;

		private System.Windows.Forms.ColumnHeader colVenue;

		private System.Windows.Forms.ColumnHeader colWorkload;

		/// <summary>
		/// Set only when Replace succeeds; the caller reads it after the dialog returns OK.
		/// </summary>
		public string lecturerReplace;

		private System.Windows.Forms.Button ReplaceBtn;

		private System.Windows.Forms.Button CloseBtn;

		private System.ComponentModel.IContainer components = null;

		public frmLecturerList(clsLecturerList aLecList)
		{
			this.InitializeComponent();
			this.lecturerList = aLecList;
			this.lecturerList.RefreshLecturerListView(this.LecturerListView);
		}

		public frmLecturerList(System.Windows.Forms.TabControl DayTab, ArrayList DayScheduleList, clsRoomList roomList, clsGeneralData GeneralData, clsLecturerList aLecList, ArrayList occupiedLecturer, bool slotIsEmpty)
		{
			this.InitializeComponent();
			this.lecturerList = aLecList;
			this.lecturerList.RefreshLecturerListView(DayTab, this.LecturerListView, DayScheduleList, roomList, GeneralData);
			// Removal must come before renumbering so that the numbers have no gaps.
			this.RemoveOccupiedLecturers(occupiedLecturer);
			this.RenumberRows();
			// With an empty slot there is nothing to replace, so only Close is usable.
			if (slotIsEmpty)
			{
				this.ReplaceBtn.Enabled = false;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.LecturerListView = new System.Windows.Forms.ListView();
			this.colNo = new System.Windows.Forms.ColumnHeader();
			this.colLecturerName = new System.Windows.Forms.ColumnHeader();
			this.colSubject = new System.Windows.Forms.ColumnHeader();
			this.colSection = new System.Windows.Forms.ColumnHeader();
			this.colTime = new System.Windows.Forms.ColumnHeader();
			this.colVenue = new System.Windows.Forms.ColumnHeader();
			this.colWorkload = new System.Windows.Forms.ColumnHeader();
			this.ReplaceBtn = new System.Windows.Forms.Button();
			this.CloseBtn = new System.Windows.Forms.Button();
			base.SuspendLayout();
			this.LecturerListView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.LecturerListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[]
			{
				this.colNo,
				this.colLecturerName,
				this.colSubject,
				this.colSection,
				this.colTime,
				this.colVenue,
				this.colWorkload
			});
			this.LecturerListView.FullRowSelect = true;
			this.LecturerListView.GridLines = true;
			this.LecturerListView.Location = new System.Drawing.Point(6, 9);
			this.LecturerListView.MultiSelect = false;
			this.LecturerListView.Name = "LecturerListView";
			this.LecturerListView.Size = new System.Drawing.Size(813, 452);
			this.LecturerListView.TabIndex = 3;
			this.LecturerListView.UseCompatibleStateImageBehavior = false;
			this.LecturerListView.View = System.Windows.Forms.View.Details;
			this.colNo.Text = "No";
			this.colNo.Width = 40;
			this.colLecturerName.Text = "Lecturer Name";
			this.colLecturerName.Width = 150;
			this.colSubject.Text = "Subject Taught";
			this.colSubject.Width = 170;
			this.colSection.Text = "Section";
			this.colSection.Width = 74;
			this.colTime.Text = "Time";
			this.colTime.Width = 170;
			this.colVenue.Text = "Venue";
			this.colVenue.Width = 100;
			this.colWorkload.Text = "Workload (M)";
			this.colWorkload.Width = 80;
			this.ReplaceBtn.Location = new System.Drawing.Point(710, 467);
			this.ReplaceBtn.Name = "button1";
			this.ReplaceBtn.Size = new System.Drawing.Size(109, 24);
			this.ReplaceBtn.TabIndex = 4;
			this.ReplaceBtn.Text = "Replace Lecturer";
			this.ReplaceBtn.UseVisualStyleBackColor = true;
			this.ReplaceBtn.Click += new System.EventHandler(this.ReplaceBtn_Click);
			this.CloseBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CloseBtn.Location = new System.Drawing.Point(642, 467);
			this.CloseBtn.Name = "button2";
			this.CloseBtn.Size = new System.Drawing.Size(62, 24);
			this.CloseBtn.TabIndex = 5;
			this.CloseBtn.Text = "Close";
			this.CloseBtn.UseVisualStyleBackColor = true;
			base.AcceptButton = this.ReplaceBtn;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.CancelButton = this.CloseBtn;
			base.ClientSize = new System.Drawing.Size(827, 498);
			base.Controls.Add(this.CloseBtn);
			base.Controls.Add(this.ReplaceBtn);
			base.Controls.Add(this.LecturerListView);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			base.Name = "frmLecturerList";
			this.Text = "Free Lecturer List";
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Matches each occupied lecturer's short/long name against column 1. On a match it removes
		/// that row and every following row with an empty name, which are that lecturer's
		/// continuation rows. Items are removed at index j, so the next row shifts into j.
		/// </summary>
		private void RemoveOccupiedLecturers(ArrayList occupiedLec)
		{
			for (int i = 0; i < occupiedLec.Count; i++)
			{
				clsLecturer clsLecturer = (clsLecturer)occupiedLec[i];
				string lecturerShortLongName = clsLecturer.getLecturerShortLongName();
				for (int j = 0; j < this.LecturerListView.Items.Count; j++)
				{
					if (lecturerShortLongName.Equals(this.LecturerListView.Items[j].SubItems[1].Text))
					{
						this.LecturerListView.Items[j].Remove();
						while (j < this.LecturerListView.Items.Count && this.LecturerListView.Items[j].SubItems[1].Text.Equals(""))
						{
							this.LecturerListView.Items[j].Remove();
						}
					}
				}
			}
		}

		/// <summary>
		/// Numbers only rows that have a name, in order. For example, rows A, blank, B get 1,
		/// unchanged, 2. Continuation rows keep their column 0 text.
		/// </summary>
		private void RenumberRows()
		{
			int num = 1;
			for (int i = 0; i < this.LecturerListView.Items.Count; i++)
			{
				if (!this.LecturerListView.Items[i].SubItems[1].Text.Equals(""))
				{
					this.LecturerListView.Items[i].SubItems[0].Text = num.ToString();
					num++;
				}
			}
		}

		/// <summary>
		/// Returns the name of the lecturer who owns the selected row, or null when nothing is
		/// selected.
		/// </summary>
		private string GetSelectedLecturerName()
		{
			int i = 0;
			int count = this.LecturerListView.Items.Count;
			// This placeholder item belongs to no ListView, so its Index is -1 and the search
			// below is skipped when no row is selected.
			System.Windows.Forms.ListViewItem listViewItem = new System.Windows.Forms.ListViewItem("");
			for (i = 0; i < count; i++)
			{
				if (this.LecturerListView.Items[i].Selected)
				{
					listViewItem = this.LecturerListView.Items[i];
					break;
				}
			}
			if (listViewItem.Index != -1)
			{
				// Walks upward to the nearest row with a name. For example, selecting row 7 when
				// rows 6 and 7 are blank and row 5 holds the name checks 7, 6, then 5, and reads
				// the clsLecturer stored in row 5's Tag.
				for (int j = listViewItem.Index; j >= 0; j--)
				{
					if (!this.LecturerListView.Items[j].SubItems[1].Text.Equals(""))
					{
						clsLecturer clsLecturer = (clsLecturer)this.LecturerListView.Items[j].Tag;
						return clsLecturer.getLecturerName();
					}
				}
			}
			return null;
		}

		private void ReplaceBtn_Click(object sender, EventArgs e)
		{
			string text = this.GetSelectedLecturerName();
			if (text == null)
			{
				System.Windows.Forms.MessageBox.Show("Please select the lecturer to be replaced.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				// Setting None keeps the modal dialog open so the user can pick a row.
				base.DialogResult = System.Windows.Forms.DialogResult.None;
				return;
			}
			base.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.lecturerReplace = text;
			base.Close();
		}
	}
}
