/*
 * Edits a lecturer's time-slot and room wishes as rows in two lists and writes them back to the
 * lecturer only on OK. The constructor fills the pickers from the day tabs and the room list, then
 * loads the lecturer's stored wishes from its parallel lists through addRow. Choosing a day
 * rebuilds the slot picker from that day's grid in dayScheduleList, so the tab order and the
 * dayScheduleList order must match. OkBtn_Click clears and refills every parallel list from the
 * rows; Cancel leaves the lecturer as it was.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Scheduler
{
	/// <summary>
	/// A lecturer's time and room wishes. Each wish includes or excludes a time slot (a day's
	/// column, or "All Slots" of a day) or a room, at a priority: 0 is always applied, 1 and 2
	/// are dropped (2 first) when they leave no slot. The Mandatory boxes are TimePreference and
	/// RoomPreference: the section is left unplaced when the wishes cannot be met. Only OK writes
	/// to the lecturer.
	/// </summary>
	public class frmLecturerPreferences : System.Windows.Forms.Form
	{
		/// <summary>
		/// The index is the priority number: 0 Mandatory, 1 High, 2 Low. addRow indexes this array
		/// with the stored priority, so a value outside 0 to 2 throws.
		/// </summary>
		private static string[] priorityText = new string[] { "Mandatory", "High", "Low" };

		/// <summary>
		/// OK changes this object in place, so the caller's lecturer holds the edits.
		/// </summary>
		private clsLecturer theLecturer;
		/// <summary>
		/// One ListView a day, at the same index as that day's item in DayCombo.
		/// </summary>
		private ArrayList dayScheduleList;

		private System.Windows.Forms.GroupBox TimeGroup;
		private System.Windows.Forms.ComboBox DayCombo;
		private System.Windows.Forms.ComboBox SlotCombo;
		private System.Windows.Forms.ComboBox TimeIncludeCombo;
		private System.Windows.Forms.ComboBox TimePriorityCombo;
		private System.Windows.Forms.Button AddTimeBtn;
		private System.Windows.Forms.Button RemoveTimeBtn;
		private System.Windows.Forms.ListView TimeList;
		private System.Windows.Forms.CheckBox TimeMandatoryChk;
		private System.Windows.Forms.GroupBox RoomGroup;
		private System.Windows.Forms.ComboBox RoomCombo;
		private System.Windows.Forms.ComboBox RoomIncludeCombo;
		private System.Windows.Forms.ComboBox RoomPriorityCombo;
		private System.Windows.Forms.Button AddRoomBtn;
		private System.Windows.Forms.Button RemoveRoomBtn;
		private System.Windows.Forms.ListView RoomList;
		private System.Windows.Forms.CheckBox RoomMandatoryChk;
		private System.Windows.Forms.Button OkBtn;
		private System.Windows.Forms.Button CancelBtn;

		public frmLecturerPreferences(clsLecturer aLecturer, clsRoomList roomList, ArrayList DayScheduleList, TabControl DayTab)
		{
			InitializeComponent();

			theLecturer = aLecturer;
			dayScheduleList = DayScheduleList;
			this.Text = "Lecturer Preferences - " + theLecturer.getLecturerName();

			// Day names are the tab captions, and DayCombo index j later selects dayScheduleList
			// entry j.
			for (int j = 0; j < DayTab.TabCount; j++)
			{
				DayCombo.Items.Add(DayTab.TabPages[j].Text);
			}
			for (int i = 0; i < roomList.TotalRoom(); i++)
			{
				RoomCombo.Items.Add(roomList.GetRoomCode(i));
			}
			TimeIncludeCombo.Items.AddRange(new object[] { "Include", "Exclude" });
			RoomIncludeCombo.Items.AddRange(new object[] { "Include", "Exclude" });
			TimePriorityCombo.Items.AddRange(priorityText);
			RoomPriorityCombo.Items.AddRange(priorityText);
			// Moving SelectedIndex from -1 to 0 raises SelectedIndexChanged, whose handler is
			// already attached in InitializeComponent, so the first day's slots are loaded here.
			selectFirst(DayCombo);
			selectFirst(RoomCombo);
			selectFirst(TimeIncludeCombo);
			selectFirst(RoomIncludeCombo);
			selectFirst(TimePriorityCombo);
			selectFirst(RoomPriorityCombo);

			// The stored lists are read index by index: the time, inclusion and priority lists
			// must be at least as long as theSpecificDay and hold bool and int entries for the
			// casts. Because addRow replaces rows with the same keys, a repeated day and time
			// keeps only its later entry.
			for (int i = 0; i < theLecturer.theSpecificDay.Count; i++)
			{
				addRow(TimeList, new object[] { theLecturer.theSpecificDay[i], theLecturer.theSpecificTime[i] },
					(bool)theLecturer.theTimeInclusion[i], (int)theLecturer.TimePriority[i]);
			}
			for (int i = 0; i < theLecturer.theSpecificRoom.Count; i++)
			{
				addRow(RoomList, new object[] { theLecturer.theSpecificRoom[i] },
					(bool)theLecturer.theRoomInclusion[i], (int)theLecturer.RoomPriority[i]);
			}
			// The check boxes load after the rows; they are written back only in OkBtn_Click.
			TimeMandatoryChk.Checked = theLecturer.TimePreference;
			RoomMandatoryChk.Checked = theLecturer.RoomPreference;
		}

		private void selectFirst(ComboBox aCombo)
		{
			if (aCombo.Items.Count > 0)
			{
				aCombo.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// One row a wish: its keys (day and time, or room), then Include/Exclude and the priority.
		/// A wish for the same keys replaces the row already there. Tag holds the priority number.
		/// </summary>
		private void addRow(ListView aList, object[] keys, bool include, int priority)
		{
			// The loop walks backward so that RemoveAt does not shift rows it has not yet checked.
			for (int i = aList.Items.Count - 1; i >= 0; i--)
			{
				bool same = true;
				for (int k = 0; k < keys.Length; k++)
				{
					// Only the key columns are compared, so adding ("Mon", "All Slots") as
					// Exclude/Low removes an existing ("Mon", "All Slots") Include/High row, and
					// the new row goes to the end.
					same = same && aList.Items[i].SubItems[k].Text.Equals((string)keys[k]);
				}
				if (same)
				{
					aList.Items.RemoveAt(i);
				}
			}

			ListViewItem newItem = new ListViewItem((string)keys[0]);
			for (int k = 1; k < keys.Length; k++)
			{
				newItem.SubItems.Add((string)keys[k]);
			}
			newItem.SubItems.Add(include ? "Include" : "Exclude");
			newItem.SubItems.Add(priorityText[priority]);
			// Tag keeps the number so OK does not have to map the caption back to a priority.
			newItem.Tag = priority;
			aList.Items.Add(newItem);
		}

		/// <summary>
		/// The slots of a day are the column captions of its grid after the first column, the
		/// names the scheduler matches the wishes against.
		/// </summary>
		private void DayCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// "All Slots" is always item 0 and is selected after each rebuild.
			SlotCombo.Items.Clear();
			SlotCombo.Items.Add("All Slots");
			// The cast needs a ListView at this index.
			ListView lv = (ListView)dayScheduleList[DayCombo.SelectedIndex];
			// p starts at 1 because the first column is not a slot.
			for (int p = 1; p < lv.Columns.Count; p++)
			{
				SlotCombo.Items.Add(lv.Columns[p].Text);
			}
			SlotCombo.SelectedIndex = 0;
		}

		private void AddTimeBtn_Click(object sender, System.EventArgs e)
		{
			// Nothing is added when there are no days to choose from.
			if (DayCombo.SelectedIndex < 0)
			{
				return;
			}
			// Item 0 of the include picker is "Include", so index 0 means include.
			addRow(TimeList, new object[] { DayCombo.Text, SlotCombo.Text },
				TimeIncludeCombo.SelectedIndex == 0, TimePriorityCombo.SelectedIndex);
		}

		private void AddRoomBtn_Click(object sender, System.EventArgs e)
		{
			if (RoomCombo.SelectedIndex < 0)
			{
				return;
			}
			addRow(RoomList, new object[] { RoomCombo.Text },
				RoomIncludeCombo.SelectedIndex == 0, RoomPriorityCombo.SelectedIndex);
		}

		private void RemoveTimeBtn_Click(object sender, System.EventArgs e)
		{
			// Walks backward for the same reason as addRow, because several rows can be selected.
			for (int i = TimeList.Items.Count - 1; i >= 0; i--)
			{
				if (TimeList.Items[i].Selected)
				{
					TimeList.Items.RemoveAt(i);
				}
			}
		}

		private void RemoveRoomBtn_Click(object sender, System.EventArgs e)
		{
			for (int i = RoomList.Items.Count - 1; i >= 0; i--)
			{
				if (RoomList.Items[i].Selected)
				{
					RoomList.Items.RemoveAt(i);
				}
			}
		}

		/// <summary>
		/// The lecturer's parallel lists are filled again from the rows, one index a wish.
		/// </summary>
		private void OkBtn_Click(object sender, System.EventArgs e)
		{
			theLecturer.TimePreference = TimeMandatoryChk.Checked;
			theLecturer.RoomPreference = RoomMandatoryChk.Checked;

			// All four lists are cleared and refilled together so that each index describes one
			// wish.
			theLecturer.theSpecificDay.Clear();
			theLecturer.theSpecificTime.Clear();
			theLecturer.theTimeInclusion.Clear();
			theLecturer.TimePriority.Clear();
			for (int i = 0; i < TimeList.Items.Count; i++)
			{
				ListViewItem row = TimeList.Items[i];
				theLecturer.theSpecificDay.Add(row.SubItems[0].Text);
				theLecturer.theSpecificTime.Add(row.SubItems[1].Text);
				// Time rows hold day, time, include and priority, so the inclusion caption is in
				// sub-item 2.
				theLecturer.theTimeInclusion.Add(row.SubItems[2].Text.Equals("Include"));
				theLecturer.TimePriority.Add((int)row.Tag);
			}

			theLecturer.theSpecificRoom.Clear();
			theLecturer.theRoomInclusion.Clear();
			theLecturer.RoomPriority.Clear();
			for (int i = 0; i < RoomList.Items.Count; i++)
			{
				ListViewItem row = RoomList.Items[i];
				theLecturer.theSpecificRoom.Add(row.SubItems[0].Text);
				// Room rows hold room, include and priority, so the inclusion caption is in
				// sub-item 1.
				theLecturer.theRoomInclusion.Add(row.SubItems[1].Text.Equals("Include"));
				theLecturer.RoomPriority.Add((int)row.Tag);
			}

			DialogResult = DialogResult.OK;
			this.Close();
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// DropDownList keeps Text equal to one of the items, which AddTimeBtn_Click and
		/// AddRoomBtn_Click rely on when they read Text.
		/// </summary>
		private ComboBox newCombo(int x, int y, int width, int tabIndex)
		{
			ComboBox aCombo = new ComboBox();
			aCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			aCombo.Location = new Point(x, y);
			aCombo.Size = new Size(width, 21);
			aCombo.TabIndex = tabIndex;
			return aCombo;
		}

		private Button newButton(string text, int x, int y, int tabIndex, EventHandler onClick)
		{
			Button aButton = new Button();
			aButton.Location = new Point(x, y);
			aButton.Size = new Size(72, 24);
			aButton.TabIndex = tabIndex;
			aButton.Text = text;
			aButton.Click += onClick;
			return aButton;
		}

		/// <summary>
		/// The column order has to match the sub-item order that addRow writes and that OkBtn_Click
		/// reads back.
		/// </summary>
		private ListView newList(int y, string[] columns)
		{
			ListView aList = new ListView();
			aList.FullRowSelect = true;
			aList.GridLines = true;
			aList.HideSelection = false;
			aList.Location = new Point(10, y);
			aList.Size = new Size(440, 120);
			aList.TabIndex = 6;
			aList.View = View.Details;
			for (int i = 0; i < columns.Length; i++)
			{
				aList.Columns.Add(columns[i], i == 0 ? 140 : 95);
			}
			return aList;
		}

		/// <summary>
		/// The DayCombo handler is attached here, before the constructor calls selectFirst, so the
		/// slot picker is filled when the dialog opens.
		/// </summary>
		private void InitializeComponent()
		{
			this.TimeGroup = new System.Windows.Forms.GroupBox();
			this.DayCombo = newCombo(10, 20, 110, 0);
			this.SlotCombo = newCombo(126, 20, 110, 1);
			this.TimeIncludeCombo = newCombo(242, 20, 70, 2);
			this.TimePriorityCombo = newCombo(318, 20, 80, 3);
			this.AddTimeBtn = newButton("Add", 298, 50, 4, new System.EventHandler(this.AddTimeBtn_Click));
			this.RemoveTimeBtn = newButton("Remove", 378, 50, 5, new System.EventHandler(this.RemoveTimeBtn_Click));
			this.TimeList = newList(80, new string[] { "Day", "Time", "Include", "Priority" });
			this.TimeMandatoryChk = new System.Windows.Forms.CheckBox();
			this.RoomGroup = new System.Windows.Forms.GroupBox();
			this.RoomCombo = newCombo(10, 20, 226, 0);
			this.RoomIncludeCombo = newCombo(242, 20, 70, 2);
			this.RoomPriorityCombo = newCombo(318, 20, 80, 3);
			this.AddRoomBtn = newButton("Add", 298, 50, 4, new System.EventHandler(this.AddRoomBtn_Click));
			this.RemoveRoomBtn = newButton("Remove", 378, 50, 5, new System.EventHandler(this.RemoveRoomBtn_Click));
			this.RoomList = newList(80, new string[] { "Room", "Include", "Priority" });
			this.RoomMandatoryChk = new System.Windows.Forms.CheckBox();
			this.OkBtn = newButton("OK", 322, 464, 2, new System.EventHandler(this.OkBtn_Click));
			this.CancelBtn = new System.Windows.Forms.Button();
			this.TimeGroup.SuspendLayout();
			this.RoomGroup.SuspendLayout();
			this.SuspendLayout();
			this.DayCombo.SelectedIndexChanged += new System.EventHandler(this.DayCombo_SelectedIndexChanged);
			// 
			// TimeMandatoryChk
			// 
			this.TimeMandatoryChk.Location = new System.Drawing.Point(10, 52);
			this.TimeMandatoryChk.Size = new System.Drawing.Size(280, 20);
			this.TimeMandatoryChk.TabIndex = 7;
			this.TimeMandatoryChk.Text = "Mandatory";
			// 
			// TimeGroup
			// 
			this.TimeGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.DayCombo, this.SlotCombo, this.TimeIncludeCombo, this.TimePriorityCombo,
				this.AddTimeBtn, this.RemoveTimeBtn, this.TimeList, this.TimeMandatoryChk});
			this.TimeGroup.Location = new System.Drawing.Point(12, 12);
			this.TimeGroup.Size = new System.Drawing.Size(460, 212);
			this.TimeGroup.TabIndex = 0;
			this.TimeGroup.TabStop = false;
			this.TimeGroup.Text = "Time Slot Preferences";
			// 
			// RoomMandatoryChk
			// 
			this.RoomMandatoryChk.Location = new System.Drawing.Point(10, 52);
			this.RoomMandatoryChk.Size = new System.Drawing.Size(280, 20);
			this.RoomMandatoryChk.TabIndex = 7;
			this.RoomMandatoryChk.Text = "Mandatory";
			// 
			// RoomGroup
			// 
			this.RoomGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.RoomCombo, this.RoomIncludeCombo, this.RoomPriorityCombo,
				this.AddRoomBtn, this.RemoveRoomBtn, this.RoomList, this.RoomMandatoryChk});
			this.RoomGroup.Location = new System.Drawing.Point(12, 236);
			this.RoomGroup.Size = new System.Drawing.Size(460, 212);
			this.RoomGroup.TabIndex = 1;
			this.RoomGroup.TabStop = false;
			this.RoomGroup.Text = "Room Preferences";
			// 
			// CancelBtn
			// 
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBtn.Location = new System.Drawing.Point(400, 464);
			this.CancelBtn.Size = new System.Drawing.Size(72, 24);
			this.CancelBtn.TabIndex = 3;
			this.CancelBtn.Text = "Cancel";
			// 
			// frmLecturerPreferences
			// 
			this.AcceptButton = this.OkBtn;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.CancelBtn;
			this.ClientSize = new System.Drawing.Size(484, 498);
			this.Controls.Add(this.TimeGroup);
			this.Controls.Add(this.RoomGroup);
			this.Controls.Add(this.OkBtn);
			this.Controls.Add(this.CancelBtn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmLecturerPreferences";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.TimeGroup.ResumeLayout(false);
			this.RoomGroup.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
