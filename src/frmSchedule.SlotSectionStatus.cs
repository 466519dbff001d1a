/*
 * Context-menu and keyboard handlers of the schedule form that exclude, include, lock and unlock
 * timetable slots, lock, hide or fix course sections, reset lecturer preferences and group
 * constraints, and add missing lecturers, rooms, room types and courses to the database. Most slot
 * handlers find their target from the stored _mouseX and _mouseY against the day ListView on the
 * selected tab of TabDayList. They turn the x offset into a column with getColumnByPosition and
 * map the (day, row, column) triple to an index into slotList with getSlotByIndex. Section
 * handlers instead take the first selected row of failureList or courseList and read the
 * clsSection from its Tag. Most edits to shared state such as slotExcluded, slots, sections and
 * the group tree are followed by a MakeDirty call. The database helpers each open their own OleDb
 * connection, run a lookup first and insert only when the lookup returns no row.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace Scheduler
{
	public partial class frmSchedule : System.Windows.Forms.Form
	{
		/// <summary>
		/// Finds the first selected row in failureList. The placeholder item is not in any list, so its
		/// Index stays -1 when nothing is selected and the edit is skipped.
		/// </summary>
		void editScheduledSection_Click(object sender, EventArgs e)
		{
			int idx = 0;
			int num = failureList.Items.Count;
			ListViewItem row = new ListViewItem("");
			for(; idx < num; idx++)
			{
				if(failureList.Items[idx].Selected)
				{
					row = failureList.Items[idx];
					break;
				}
			}
			if(row.Index != -1)
			{
				clsSection Section = (clsSection)row.Tag;
				// The code and section name are joined with no separator, so CourseCode "CS101"
				// and sectionName "A" give the title "CS101A" passed to EditClass.
				String title = Section.CourseCode+Section.sectionName;
				EditClass(title, false);
			}
		}

		/// <summary>
		/// Uses the same first-selected-row search over failureList as the edit handler, and shows
		/// the section held in that row's Tag.
		/// </summary>
		void showScheduledSectionInfo_Click(object sender, System.EventArgs e)
		{
			int idx = 0;
			int num = failureList.Items.Count;
			ListViewItem row = new ListViewItem("");
			for(; idx < num; idx++)
			{
				if(failureList.Items[idx].Selected)
				{
					row = failureList.Items[idx];
					break;
				}
			}
			if(row.Index != -1)
			{
				clsSection section = (clsSection)row.Tag;
				displaySectionInfo(section);
			}
		}

		/// <summary>
		/// Same failureList selection search, but hands the section to locateItemAtTree instead of
		/// showing its details.
		/// </summary>
		void locateScheduledSection_Click(object sender, System.EventArgs e)
		{
			int idx = 0;
			int num = failureList.Items.Count;
			ListViewItem row = new ListViewItem("");
			for(; idx < num; idx++)
			{
				if(failureList.Items[idx].Selected)
				{
					row = failureList.Items[idx];
					break;
				}
			}
			if(row.Index != -1)
			{
				clsSection section = (clsSection)row.Tag;
				locateItemAtTree(section);
			}
		}

		/// <summary>
		/// With showAlert false the confirmation is skipped and the reset runs as if the user had
		/// answered Yes.
		/// </summary>
		public void resetLecturerPreferenceAll(Boolean showAlert)
		{
		       clsLecturer lect;
		       int res;
		       if(showAlert)
		       {
				res = (int)MessageBox.Show("Are you sure you would like to reset the preferences for all the lecturers in this timetable?",
									 "Reset Lecturer Preferences",
									 MessageBoxButtons.YesNo, 
									 MessageBoxIcon.Warning);
		       }
		       else
				res = (int)DialogResult.Yes;
		       if(res == (int)DialogResult.Yes)
		       {
				// Walks the lecturer list as a linked chain from FirstNode through nextNode until
				// null, so an empty list resets nothing.
				for(lect = lecturerList.FirstNode(); lect != null; lect = lect.nextNode)
				{
					lect.resetPreferences();
				}
				// MakeDirty is reached only on the Yes path, once after every lecturer has been
				// reset.
				MakeDirty();		       
			}
		}

		/// <summary>
		/// Resets one lecturer and always asks first; the lecturer's name from getLecturerName is
		/// built into the question.
		/// </summary>
		void resetLecturerPreference(clsLecturer lect)
		{
			int res = (int)MessageBox.Show("Are you sure you would like to reset the preferences for "+lect.getLecturerName()+"?",
								"Reset Lecturer Preferences",
								MessageBoxButtons.YesNo, 
								MessageBoxIcon.Warning);
			if(res == (int)DialogResult.Yes)		       
				lect.resetPreferences();
		}

		/// <summary>
		/// Applies all four inheritance codes to the group under the mouse, in the order 0, 1, 2,
		/// 3; each call goes through inheritFromParent and so calls MakeDirty.
		/// </summary>
		void inheritScheduleMode(object sender, System.EventArgs e)
		{
			clsGroup group = GetSelectedNode();
			if(group != null)
			{
				inheritFromParent(0, group);
				inheritFromParent(1, group);
				inheritFromParent(2, group);
				inheritFromParent(3, group);
			}
		}

		/// <summary>
		/// Each of these single-setting handlers applies only one code: 0 schedule mode, 1
		/// distribution priority, 2 span across break, 3 room optimization.
		/// </summary>
		void inheritScheduleModeSelectedOnly(object sender, System.EventArgs e)
		{
			clsGroup group = GetSelectedNode();
			if(group != null)
				inheritFromParent(0, group);
		}

		void inheritDistributionPriority(object sender, System.EventArgs e)
		{
			clsGroup group = GetSelectedNode();
			if(group != null)
				inheritFromParent(1, group);
		}

		void inheritSpanAcrossBreak(object sender, System.EventArgs e)
		{
			clsGroup group = GetSelectedNode();
			if(group != null)
				inheritFromParent(2, group);
		}

		void inheritRoomOptimization(object sender, System.EventArgs e)
		{
			clsGroup group = GetSelectedNode();
			if(group != null)
				inheritFromParent(3, group);
		}

		/// <summary>
		/// Returns the group under the point (_mouseX, _mouseY), or null when nothing is there. Nodes with
		/// ImageIndex 3 are skipped, so their Tag is never cast to clsGroup.
		/// </summary>
		clsGroup GetSelectedNode()
		{
			TreeNode node = groupTree.GetNodeAt(_mouseX, _mouseY);
			clsGroup group = null;
			if( node != null )
			{
				if( node.ImageIndex != 3 )
					group = (clsGroup)node.Tag;
			}
			return group;
		}

		/// <summary>
		/// Dispatches on code: 0, 1 and 2 pick their own inherit call, and any other value, not
		/// only 3, falls through to inheritOptimizeRoom. The group is passed as the argument to its
		/// own method.
		/// </summary>
		void inheritFromParent(int code, clsGroup group)
		{
		       //0 = sch mode(selected gr only), 1 = distri priority, 2 = span, 3 = optimize room
  			if(code == 0)		       
				group.inheritScheduleMode(group);
			else if(code == 1)
				group.inheritPriorityDistribution(group);
			else if(code == 2)
				group.inheritSpanBreak(group);
			else
				group.inheritOptimizeRoom(group);	
				       		       
			// Runs after every dispatch, so the four calls made by inheritScheduleMode mark the
			// form dirty four times.
			MakeDirty();
		}

		/// <summary>
		/// Only the Space key acts; the section is taken from the first selected row of failureList
		/// and shown with displaySectionInfo.
		/// </summary>
		void scheduledList_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode.Equals(Keys.Space))
            {
                int idx = 0;
                int num = failureList.Items.Count;
				ListViewItem row = new ListViewItem("");
		        for(; idx < num; idx++)
		        {
                    if(failureList.Items[idx].Selected)
                    {
						row = failureList.Items[idx];
						break;
                    }
                }
		        if(row.Index != -1)
				{
					clsSection Section = (clsSection)row.Tag;
					displaySectionInfo(Section);
				}
            }
		}

		/// <summary>
		/// The exclude handlers share excludeSlots through an option code: 0 is the clicked slot, 1
		/// is the clicked room on every day, 2 is the clicked time column.
		/// </summary>
		void excludeSlotWithCourse(object sender, System.EventArgs e)
		{
			excludeSlots(0);
		}

		void excludeSlotWithoutCourse(object sender, System.EventArgs e)
		{
			excludeSlots(1);
		}

		void excludeAllSlot(object sender, System.EventArgs e)
		{
			excludeSlots(2);
		}

		/// <summary>
		/// IncludeDaySlots and exclude_included_day receive false for exclude and true for include.
		/// </summary>
		void excludeAllToday(object sender, System.EventArgs e)
		{
			IncludeDaySlots(false);
		}

		/// <summary>
		/// Excludes every day in turn, then rebuilds the course list once, with the wait cursor
		/// shown for the whole pass.
		/// </summary>
		void excludeAll(Object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			for(int i=0;i<DayScheduleList.Count;i++)
				exclude_included_day(false, i);
			ShowContainerCourseList();
			MakeDirty();
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Locates the cell under the stored mouse point on the current day tab; nothing happens if
		/// no row or no column is hit.
		/// </summary>
		void excludeSlots(int option)
		{
			int selectedTab = this.TabDayList.SelectedIndex;
			int colIdx = 0;
			//locate the current slot
			ListView lvw = (ListView)DayScheduleList[selectedTab];
			ListViewItem itemToEdit = lvw.GetItemAt(_mouseX, _mouseY);
			if(itemToEdit != null)
		    {
		        // The mouse x is made relative to the row's left edge before it is mapped to a
		        // column; for example, with Bounds.Left at -40 after horizontal scrolling and
		        // _mouseX 100, getColumnByPosition receives 140.
		        int subItemWidth = itemToEdit.Bounds.Left;
		        int edtIdx = itemToEdit.Index;
		        colIdx = getColumnByPosition(_mouseX - subItemWidth, lvw);
		        // A negative column means the point lies outside every column, so no option runs
		        // and the cursor is not changed.
		        if(colIdx >= 0)
		        {
			         Cursor.Current = Cursors.WaitCursor;
			
				if(option == 0)
				{
				    excludeSlotWithCourse(selectedTab, edtIdx, colIdx, itemToEdit);
				}
				else if(option == 1)
		        {
		          	IncludeRoomSlots(false, edtIdx);
		        }
		        else if(option == 2)
		        {
				    IncludeTimeSlot(false, selectedTab, colIdx);
		        }
		        Cursor.Current = Cursors.Default;
		        }

		    }
		}

		/// <summary>
		/// Excludes one slot unless its schedule cell is formatted DarkGray, which is treated as
		/// locked by a course and rejected with an error message.
		/// </summary>
		void excludeSlotWithCourse(int tabIdx, int rowIdx, int columnIdx, ListViewItem row)
		{
			int slotIdx = getSlotByIndex(tabIdx, rowIdx, columnIdx);
			bool allow = true;
		
			//check that the slot range is within the slot list
			if(slotIdx >= 0)
			{
				clsSlot SlotSel = (clsSlot)slotList[slotIdx];
				
				// The lock test reads the cell colour from GetFormatItemAtSchedule, not the
				// section's isLock flag as the include path does.
				if((GetFormatItemAtSchedule(slotIdx)).Equals(Color.DarkGray))
				{
					MessageBox.Show("You cannot exclude a slot that has been locked by a course.", 
					"Exclude Error",MessageBoxButtons.OK, MessageBoxIcon.Error);
					allow = false;
				}
		
				if(allow)
				{
					// The cell is recoloured with style 3 before the slot index is recorded in
					// slotExcluded.
					resetSubItemColor(row, columnIdx, 3);
					// Removes the slot index before adding it again, so slotExcluded keeps no duplicates.
					// The sort keeps slotExcluded in ascending order.
					removeSlot(slotIdx, slotExcluded);
					slotExcluded.Add(slotIdx);
					slotExcluded.Sort();
					MakeDirty();
				}
			}
		}

		/// <summary>
		/// Walks each day from the room's slot in column 1, then steps through NextLinkedSlot
		/// until it returns -1. The course list is rebuilt once at the end.
		/// </summary>
		public void IncludeRoomSlots(bool excludeStatus, int rowIndex)
		{
		{
			int idx;
			for(int a=0; a<DayScheduleList.Count; a++)
			{
				// Each day starts from the slot in column 1 of the given row; NextLinkedSlot gives
				// the next slot in that chain, and the day is skipped when getSlotByIndex returns
				// -1.
				for(idx = getSlotByIndex(a,rowIndex,1);idx != -1; idx = NextLinkedSlot(idx))
					SelectSlotForExcluding(idx, excludeStatus);
			}
		}
		// The course list is rebuilt and the form marked dirty only once, after every day has been
		// processed.
		ShowContainerCourseList();
		MakeDirty();
		}

		/// <summary>
		/// Applies the exclude status to every room's slot in the time column of one day.
		/// </summary>
		public void IncludeTimeSlot(bool excludeStatus, int dayIndex, int columnIndex)
		{
		// Column 0 is never treated as a time slot, so a click there does nothing.
		if(columnIndex > 0)
		{
			int slotIdxStart = getSlotByIndex(dayIndex,0,columnIndex);
			// Slots of one time column are laid out as a block of TotalRoom consecutive indices.
			// With 5 rooms and a start index of 17, row is 3 and the loop covers slots 15 to 19.
			int row = slotIdxStart/roomList.TotalRoom();
			int slotIdx = row * roomList.TotalRoom();
			for(int a=0;a < roomList.TotalRoom();a++)
			{
				SelectSlotForExcluding(slotIdx, excludeStatus);
				slotIdx ++;
			}
			ShowContainerCourseList();
			MakeDirty();
		}
		}

		void includeSlotWithCourse(object sender, System.EventArgs e)
		{
			includeSlots(0);
		}

		/// <summary>
		/// Mirrors excludeSlots with the same option codes, passing true so the slots are included
		/// instead.
		/// </summary>
		void includeSlots(int option)
		{
			int selectedTab = this.TabDayList.SelectedIndex;
			int colIdx = 0;
			//locate the current slot
			ListView lvw = (ListView)DayScheduleList[selectedTab];
			ListViewItem itemToEdit = lvw.GetItemAt(_mouseX, _mouseY);
			if(itemToEdit != null)
		    {
		        int subItemWidth = itemToEdit.Bounds.Left;
		        int edtIdx = itemToEdit.Index;
		        colIdx = getColumnByPosition(_mouseX - subItemWidth, lvw);
		        if(colIdx >= 0)
		        {
			         Cursor.Current = Cursors.WaitCursor;
			
				if(option == 0)
				{
				    includeSlotWithCourse(selectedTab, edtIdx, colIdx, itemToEdit);
				}
				else if(option == 1)
		        {
		          	IncludeRoomSlots(true, edtIdx);
		        }
		        else if(option == 2)
		        {
				    IncludeTimeSlot(true, selectedTab, colIdx);
		        }
		        Cursor.Current = Cursors.Default;
		        }

		    }
		}

		/// <summary>
		/// Rejects column 0 and then includes the slot only when it holds no course at position 0
		/// or that course is not locked.
		/// </summary>
		void includeSlotWithCourse(int tabIdx, int rowIdx, int columnIdx, ListViewItem row)
		{
			if(columnIdx > 0)
			{
				clsSlot SlotSel;
				int slotIdx = getSlotByIndex(tabIdx, rowIdx, columnIdx);
				if(slotIdx >= 0)
				{
					SlotSel = (clsSlot)slotList[slotIdx];
					clsSection section = SlotSel.GetCourse(0);
					if(section == null || !section.isLock)
					{
						// Style 4 recolours the cell back to its included look before the index
						// leaves slotExcluded.
						resetSubItemColor(row, columnIdx, 4);
						// Including a slot only removes it from slotExcluded. Nothing is added to another
						// list.
						removeSlot(slotIdx, slotExcluded);
						MakeDirty();
					}
				}
			}
		}

		/// <summary>
		/// IncludeAllSlots and IncludeDaySlots(true) cover the whole timetable and the current day;
		/// the handlers below use includeSlots option 1 for a room and option 2 for a time column.
		/// </summary>
		void includeAllSlots(object sender, System.EventArgs e)
		{
			IncludeAllSlots();
		}

		void includeAllToday(object sender, System.EventArgs e)
		{
			IncludeDaySlots(true);
		}

		void includeSlotWithoutCourse(object sender, System.EventArgs e)
		{
			includeSlots(1);
		}

		void includeAllSlot(object sender, System.EventArgs e)
		{
			includeSlots(2);
		}

		/// <summary>
		/// Space on a day schedule shows only the room name from the text of the first selected
		/// row; the slot data is not read.
		/// </summary>
		void daySchedule_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode.Equals(Keys.Space))
			{
				int selectedTab = this.TabDayList.SelectedIndex;
				ListView lvw = (ListView)DayScheduleList[selectedTab];
				int idx = 0;
				int num = lvw.Items.Count;
				ListViewItem row = new ListViewItem("");
				for(; idx < num; idx++)
				{
					if(lvw.Items[idx].Selected)
					{
						row = lvw.Items[idx];
						break;
					}
				}
				if(row.Index != -1)
				{
					MessageBox.Show("Room: " + row.Text);
				}
			}
		}

		/// <summary>
		/// Shows details of the section in the first selected row of courseList.
		/// </summary>
		void showSectionInfo(object sender, System.EventArgs e)
		{
			int idx = 0;
			clsSection section;
			int num = courseList.Items.Count;
			ListViewItem row = new ListViewItem("");
			for(; idx < num; idx++)
			{
				if(courseList.Items[idx].Selected)
				{
					row = courseList.Items[idx];
					break;
				}
			}
			if(row.Index != -1)
			{
				section = (clsSection)row.Tag;
				displaySectionInfo(section);
			}
		}

		/// <summary>
		/// Day and all-course locking go straight to LockDayCourses and LockAllCourses with the
		/// lock state as the only argument.
		/// </summary>
		void lockTodayCourses(object sender, System.EventArgs e)
		{
			LockDayCourses(true);
		}

		void unlockTodayCourses(object sender, System.EventArgs e)
		{
			LockDayCourses(false);
		}

		void unlockAllCourses(object sender, System.EventArgs e)
		{
			LockAllCourses(false);
		}

		void lockAllCourses(object sender, System.EventArgs e)
		{
			LockAllCourses(true);
		}

		/// <summary>
		/// The lock handlers share lockSlots with option 0 for the clicked slot, 1 for the clicked
		/// room across all days and 2 for the clicked time column.
		/// </summary>
		void lockSlot_Click(object sender, System.EventArgs e)
		{
			lockSlots(0, true);
		}

		void lockRoomSlots_Click(object sender, System.EventArgs e)
		{
			lockSlots(1, true);
		}

		void lockTimeSlots_Click(object sender, System.EventArgs e)
		{
			lockSlots(2, true);
		}

		void unlockSlot_Click(object sender, System.EventArgs e)
		{
			lockSlots(0, false);
		}

		void unlockRoomSlots_Click(object sender, System.EventArgs e)
		{
			lockSlots(1, false);
		}

		void unlockTimeSlots_Click(object sender, System.EventArgs e)
		{
			lockSlots(2, false);
		}

		/// <summary>
		/// Each check handler calls HighLightRow with its setting number and each uncheck handler
		/// calls HighLightMultiple with the same number.
		/// </summary>
		void checkSetting0_Click(object sender, System.EventArgs e)
		{
			HighLightRow(0);
		}

		void uncheckSetting0_Click(object sender, System.EventArgs e)
		{
			HighLightMultiple(0);
		}

		void checkSetting5_Click(object sender, System.EventArgs e)
		{
			HighLightRow(5);
		}

		void uncheckSetting5_Click(object sender, System.EventArgs e)
		{
			HighLightMultiple(5);
		}

		void checkSetting6_Click(object sender, System.EventArgs e)
		{
			HighLightRow(6);
		}

		void uncheckSetting6_Click(object sender, System.EventArgs e)
		{
			HighLightMultiple(6);
		}

		void checkSetting7_Click(object sender, System.EventArgs e)
		{
			HighLightRow(7);
		}

		void uncheckSetting7_Click(object sender, System.EventArgs e)
		{
			HighLightMultiple(7);
		}

		void checkSetting8_Click(object sender, System.EventArgs e)
		{
			HighLightRow(8);
		}

		void uncheckSetting8_Click(object sender, System.EventArgs e)
		{
			HighLightMultiple(8);
		}

		void checkSetting9_Click(object sender, System.EventArgs e)
		{
			HighLightRow(9);
		}

		void uncheckSetting9_Click(object sender, System.EventArgs e)
		{
			HighLightMultiple(9);
		}

		void checkSetting10_Click(object sender, System.EventArgs e)
		{
			HighLightRow(10);
		}

		void uncheckSetting10_Click(object sender, System.EventArgs e)
		{
			HighLightMultiple(10);
		}

		void checkSetting11_Click(object sender, System.EventArgs e)
		{
			HighLightRow(11);
		}

		void uncheckSetting11_Click(object sender, System.EventArgs e)
		{
			HighLightMultiple(11);
		}

		/// <summary>
		/// Finds the clicked row and column as excludeSlots does, but has no column check of its
		/// own; a negative column is rejected later inside lockSlotWithCourse.
		/// </summary>
		void lockSlots(int option, bool lockStatus)
		{
			int selectedDay = this.TabDayList.SelectedIndex;
			int colIdx = 0;
			//locate the current slot
			ListView lvw = (ListView)DayScheduleList[selectedDay];
			ListViewItem itemToEdit = lvw.GetItemAt(_mouseX, _mouseY);
			if(itemToEdit != null)
		    {
		        int subItemWidth = itemToEdit.Bounds.Left;
		        int edtIdx = itemToEdit.Index;
		        colIdx = getColumnByPosition(_mouseX - subItemWidth, lvw);
			    
				if(option == 0)
				{
				    lockSlotWithCourse(selectedDay, edtIdx, colIdx, itemToEdit, true, lockStatus);
				}
				else if(option == 1)
				{
					lockRoomSlots(edtIdx, lockStatus);
				}
				else if(option == 2)
				{
					lockTimeSlot(selectedDay, colIdx, lvw, lockStatus);
				}
				
		        // MakeDirty runs once after whichever path the option selected, as long as a row
		        // was hit.
		        MakeDirty();
		    }
		}

		/// <summary>
		/// Asks once for confirmation, then applies the lock state to the clicked column in every
		/// room row of the given day view.
		/// </summary>
		void lockTimeSlot(int dayIdx, int colIdx, ListView lvw, bool lockStatus)
		{
			int rowIdx;
			ListViewItem row;
			int result;
			String action;
			if(lockStatus)
				action = "lock";
			else
				action = "unlock";
			result = (int)MessageBox.Show("Are you sure you want to "+action+" all the assigned courses in this time slot?",
							action+" course from time slot",
							MessageBoxButtons.YesNo,
							MessageBoxIcon.Warning);
			if(result == (int)DialogResult.Yes)
			{
				// Rows 0 to TotalRoom-1 of lvw are read, so the view has to hold at least one row
				// per room. showAlert is false, so empty cells are skipped without a message.
				for(rowIdx = 0; rowIdx < roomList.TotalRoom(); rowIdx++)
				{
					row = lvw.Items[rowIdx];
					lockSlotWithCourse(dayIdx, rowIdx, colIdx, row, false, lockStatus);
				}
			}
		}

		/// <summary>
		/// Asks once for confirmation, then visits the given row in each day view and applies the
		/// lock state to every time column.
		/// </summary>
		void lockRoomSlots(int rowIdx, bool lockStatus)
		{
			int colIdx, dayIdx;
			ListView lvw;
			ListViewItem row;
			int result;
			String action;
			if(lockStatus)
				action = "lock";
			else
				action = "unlock";
			result = (int)MessageBox.Show("Are you sure you want to "+action+" all the assigned courses in this room?",
							action+" course from room",
							MessageBoxButtons.YesNo,
							MessageBoxIcon.Warning);
			if(result == (int)DialogResult.Yes)
			{
				for(dayIdx = 0; dayIdx < DayScheduleList.Count; dayIdx++)
				{
					lvw = (ListView)DayScheduleList[dayIdx];
					row = lvw.Items[rowIdx];
					// Starts at column 1, so column 0 is never passed on as a slot.
					for(colIdx = 1; colIdx < lvw.Columns.Count; colIdx++)
						lockSlotWithCourse(dayIdx, rowIdx, colIdx, row, false, lockStatus);
				}
			}
		}

		/// <summary>
		/// A cell whose text passes isNumber is treated as holding no course. With showAlert set,
		/// the user is told and the method returns; without it, the cell is skipped.
		/// </summary>
		void lockSlotWithCourse(int tabIdx, int rowIdx, int columnIdx, ListViewItem row, bool showAlert, bool lockStatus)
		{
			int slotIdx = getSlotByIndex(tabIdx, rowIdx, columnIdx);
			int sectionIdx = 0;
		
			//check that the slot range is within the slot list
			if(columnIdx >= 0 && slotIdx >= 0)
			{
				clsSlot SlotSel = (clsSlot)slotList[slotIdx];
				String courseEntry = row.SubItems[columnIdx].Text;
				if(isNumber(courseEntry))
				{
					if(showAlert)
					{
						MessageBox.Show("You cannot lock a slot that has not being assign with course(s).", 
						"Lock Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
				}
				else
				{
					// The slot that is locked or unlocked comes from getSlotByClickPos_Down and
					// replaces the slot read from slotList; sectionIdx is filled through ref but
					// not read afterwards.
					SlotSel = getSlotByClickPos_Down(row, tabIdx, rowIdx, columnIdx, courseEntry, ref sectionIdx);

					if(SlotSel != null)
					{
						setCourseLockStatus(SlotSel, lockStatus);
					}
				}
			}
		}

		/// <summary>
		/// After confirmation, resets the whole tree from the root with reset set to true.
		/// </summary>
		public void resetAllConstraint()
		{
			int result = (int)MessageBox.Show("Are you sure you would like to reset all the constraint in this timetable?",
							"Reset all Constraint",
							MessageBoxButtons.YesNo, 
							MessageBoxIcon.Warning);
			if(result == (int)DialogResult.Yes)
			{
				resetConstraintByGroup(theGroupTree.rootNode, true);
			}
		}

		/// <summary>
		/// Resets the clicked group with reset false. Nodes with ImageIndex 3 are ignored, and
		/// ImageIndex 0 only changes the wording of the question.
		/// </summary>
		void resetConstraint_Click(object sender, EventArgs e)
		{
			TreeNode node = groupTree.GetNodeAt(_mouseX, _mouseY);
			int result;
			if( node != null )
			{
				if( node.ImageIndex != 3 )
				{
					clsGroup group;
					if( node.ImageIndex == 0 )
						result = (int)MessageBox.Show("Are you sure you would like to reset the constraints of the root to the default constraints?\n(Note that Schedule Mode, Distribution Priority and Span Across Break will not be changed)",
										"Reset Constraint",
										MessageBoxButtons.YesNo, 
										MessageBoxIcon.Warning);
					else
						result = (int)MessageBox.Show("Are you sure you would like to reset the constraints in this group to the constraints of the parent?\n(Note that Schedule Mode, Distribution Priority and Span Across Break will not be changed)",
										"Reset Constraint",
										MessageBoxButtons.YesNo, 
										MessageBoxIcon.Warning);
					if(result == (int)DialogResult.Yes)
					{
						group = (clsGroup)node.Tag;
						resetConstraintByGroup(group, false);
					}					    
				}
				// MakeDirty runs for any node that was hit, whatever the answer to the question.
				MakeDirty();
			} 
		}

		/// <summary>
		/// Pre-order recursion: the group resets itself before each child in childList is visited,
		/// down to the leaves.
		/// </summary>
		void resetRoomTimeConstraint(clsGroup group)
		{
			group.resetRoomTimeConstraint();		       
			for(clsGroup chGrp = group.childList.FirstNode();chGrp != null; chGrp = chGrp.nextNode)
				resetRoomTimeConstraint(chGrp);
		}

		/// <summary>
		/// Same pre-order walk as resetRoomTimeConstraint. MakeDirty is called once per group
		/// visited, after that group's subtree.
		/// </summary>
		void resetConstraintByGroup(clsGroup group, Boolean reset)
		{
			group.resetConstraint(reset);
			for(clsGroup chGrp = group.childList.FirstNode();chGrp != null; chGrp = chGrp.nextNode)
				resetConstraintByGroup(chGrp, reset);
			MakeDirty();
		}


		/// <summary>
		/// Calls HideSectionSlots with no alert, and only when the section already has slots.
		/// </summary>
		void includeSection(object sender, System.EventArgs e)
		{
			int idx = 0;
			clsSection section;
			int num = courseList.Items.Count;
			ListViewItem row = new ListViewItem("");
		        for(; idx < num; idx++)
		        {
                    if(courseList.Items[idx].Selected)
                    {
						row = courseList.Items[idx];
						break;
                    }
                }
            if(row.Index != -1)
            {
                section = (clsSection)row.Tag;
				if(section.theSlot.Count > 0)
					HideSectionSlots(section, false);
            }
		}

		/// <summary>
		/// Calls lockSectionAll with true, so the section is locked and an unassigned section
		/// produces an error message.
		/// </summary>
		void excludeSection(object sender, System.EventArgs e)
		{
			int idx = 0;
			clsSection section;
			int num = courseList.Items.Count;
			ListViewItem row = new ListViewItem("");
		        for(; idx < num; idx++)
		        {
                    if(courseList.Items[idx].Selected)
                    {
						row = courseList.Items[idx];
						break;
                    }
                }
		        if(row.Index != -1)
		        {
                    section = (clsSection)row.Tag;
					lockSectionAll(section, true);
				}
		}

		/// <summary>
		/// Calls lockSectionAll with false, which unlocks and stays silent for a section without
		/// slots.
		/// </summary>
		void unlockSection(object sender, System.EventArgs e)
		{
			int idx = 0;
			clsSection section;
			int num = courseList.Items.Count;
			ListViewItem row = new ListViewItem("");
			for(; idx < num; idx++)
			{
				if(courseList.Items[idx].Selected)
				{
					row = courseList.Items[idx];
					break;
				}
			}
			if(row.Index != -1)
			{
				section = (clsSection)row.Tag;
				lockSectionAll(section, false);
			}
		}

		/// <summary>
		/// hideSection and showSection both go through includeSectionAll, with true and false as
		/// the flag passed to HideSectionSlots.
		/// </summary>
		void hideSection(object sender, System.EventArgs e)
		{
			int idx = 0;
			clsSection section;
			int num = courseList.Items.Count;
			ListViewItem row = new ListViewItem("");
			for(; idx < num; idx++)
			{
				if(courseList.Items[idx].Selected)
				{
					row = courseList.Items[idx];
					break;
				}
			}
			if(row.Index != -1)
			{
				section = (clsSection)row.Tag;
				includeSectionAll(section, true);
			}
		}

		void showSection(object sender, System.EventArgs e)
		{
			int idx = 0;
			clsSection section;
			int num = courseList.Items.Count;
			ListViewItem row = new ListViewItem("");
			for(; idx < num; idx++)
			{
				if(courseList.Items[idx].Selected)
				{
					row = courseList.Items[idx];
					break;
				}
			}
			if(row.Index != -1)
			{
				section = (clsSection)row.Tag;
				includeSectionAll(section, false);
			}
		}

		/// <summary>
		/// fixSection and unfixSection call ApplyExcludeStatus with true or false as the second
		/// argument and true as the third.
		/// </summary>
		void fixSection(object sender, System.EventArgs e)
		{
			int idx = 0;
			clsSection section;
			int num = courseList.Items.Count;
			ListViewItem row = new ListViewItem("");
			for(; idx < num; idx++)
			{
				if(courseList.Items[idx].Selected)
				{
					row = courseList.Items[idx];
					break;
				}
			}
			if(row.Index != -1)
			{
				section = (clsSection)row.Tag;
				ApplyExcludeStatus(section, true, true);
			}
		}

		void unfixSection(object sender, System.EventArgs e)
		{
			int idx = 0;
			clsSection section;
			int num = courseList.Items.Count;
			ListViewItem row = new ListViewItem("");
			for(; idx < num; idx++)
			{
				if(courseList.Items[idx].Selected)
				{
					row = courseList.Items[idx];
					break;
				}
			}
			if(row.Index != -1)
			{
				section = (clsSection)row.Tag;
				ApplyExcludeStatus(section, false, true);
			}
		}

		/// <summary>
		/// Applies lockSectionAll(true) to every section of the selected course. A course occupies
		/// one header row with text in its first column, followed by rows with empty first-column
		/// text.
		/// </summary>
		void includeAll(object sender, System.EventArgs e)
		{
			int idx = 0;
			int itemPos;
			clsSection section;
			int num = courseList.Items.Count;
			ListViewItem row = new ListViewItem("");
		        for(; idx < num; idx++)
		        {
                    if(courseList.Items[idx].Selected)
                    {
						row = courseList.Items[idx];
						break;
                    }
                }
      		if(row.Index != -1)
      		{
				itemPos = row.Index;
				// Walks up to the header row: the nearest row at or above the selection whose
				// first column is not empty.
				for(;courseList.Items[itemPos].SubItems[0].Text.Equals(""); itemPos--);
				row = courseList.Items[itemPos];
				section = (clsSection)row.Tag;
				lockSectionAll(section, true);
				
				itemPos++;
				// Walks down from the row after the header and stops at the next non-empty first
				// column. For rows 4 "CS101", 5 "", 6 "", 7 "MA200", selecting row 6 acts on 4, 5
				// and 6.
				for(;itemPos < courseList.Items.Count; itemPos++)
				{
					row = courseList.Items[itemPos];
					if(!row.SubItems[0].Text.Equals(""))
						break;
					else
					{
						section = (clsSection)row.Tag;
						lockSectionAll(section, true);
					}
				}
			}
		}

		/// <summary>
		/// Passes showAlert to HideSectionSlots when the section has slots. Otherwise an error is
		/// shown only when showAlert is true, and the section is left unchanged.
		/// </summary>
		void includeSectionAll(clsSection section, Boolean showAlert)
		{
			if(section.theSlot.Count > 0)
				HideSectionSlots(section, showAlert);
			else
			{
				if(showAlert)
					MessageBox.Show("Section "+section.showSection()+" has not been assigned with any slot." +
					"\nYou cannot hide a section that has not been assigned with any slot.",
					"Hide Section Error",MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// The boolean is passed to setSectionLockStatus as its second argument. An empty section is
		/// left unchanged.
		/// </summary>
		void lockSectionAll(clsSection section, Boolean showAlert)
		{
			if(section.theSlot.Count > 0)
				setSectionLockStatus(section, showAlert);
			else
			{
				if(showAlert)
					MessageBox.Show("Section "+section.showSection()+" has not been assigned with any slot." +
					"\nYou cannot lock a section that has not been assigned with any slot.",
					"Lock Section Error",MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Same course-block walk as includeAll, but unlocks each section, and sections without
		/// slots are skipped silently.
		/// </summary>
		void unlockAll(object sender, System.EventArgs e)
		{
			int idx = 0;
			int itemPos;
			clsSection section;
			int num = courseList.Items.Count;
			ListViewItem row = new ListViewItem("");
		    for(; idx < num; idx++)
		    {
                if(courseList.Items[idx].Selected)
                {
					row = courseList.Items[idx];
					break;
                }
            }
      		if(row.Index != -1)
      		{
				itemPos = row.Index;
				for(;courseList.Items[itemPos].SubItems[0].Text.Equals(""); itemPos--);
				row = courseList.Items[itemPos];
				section = (clsSection)row.Tag;
				lockSectionAll(section, false);
				itemPos++;
				for(;itemPos < courseList.Items.Count; itemPos++)
				{
					row = courseList.Items[itemPos];
					if(!row.SubItems[0].Text.Equals(""))
						break;
					else
					{
						section = (clsSection)row.Tag;
						lockSectionAll(section, false);
					}
				}
			}
		}

		/// <summary>
		/// Applies includeSectionAll with true to each section of the selected course block, so an
		/// unassigned section in the block raises its own error message.
		/// </summary>
		void hideCourse_Click(object sender, System.EventArgs e)
		{
			int idx = 0;
			int itemPos;
			clsSection section;
			int num = courseList.Items.Count;
			ListViewItem row = new ListViewItem("");
		        for(; idx < num; idx++)
		        {
                    if(courseList.Items[idx].Selected)
                    {
						row = courseList.Items[idx];
						break;
                    }
                }
		        if(row.Index != -1)
		        {
                    itemPos = row.Index;
                    for(;courseList.Items[itemPos].SubItems[0].Text.Equals(""); itemPos--);
                    row = courseList.Items[itemPos];
                    section = (clsSection)row.Tag;
            		includeSectionAll(section, true);
            		itemPos++;
					for(;itemPos < courseList.Items.Count; itemPos++)
					{
						row = courseList.Items[itemPos];
						if(!row.SubItems[0].Text.Equals(""))
							break;
						else
						{
							section = (clsSection)row.Tag;
							includeSectionAll(section, true);
						}
					}
				}
		}

		/// <summary>
		/// Same block walk with false, so sections without slots are skipped without a message.
		/// </summary>
		void showCourse_Click(object sender, System.EventArgs e)
		{
			int idx = 0;
			int itemPos;
			clsSection section;
			int num = courseList.Items.Count;
			ListViewItem row = new ListViewItem("");
		        for(; idx < num; idx++)
		        {
                    if(courseList.Items[idx].Selected)
                    {
						row = courseList.Items[idx];
						break;
                    }
                }
		        if(row.Index != -1)
		        {
                    itemPos = row.Index;
                    for(;courseList.Items[itemPos].SubItems[0].Text.Equals(""); itemPos--);
                    row = courseList.Items[itemPos];
                    section = (clsSection)row.Tag;
            		includeSectionAll(section, false);
            		itemPos++;
            		for(;itemPos < courseList.Items.Count; itemPos++)
            		{
						row = courseList.Items[itemPos];
						if(!row.SubItems[0].Text.Equals(""))
							break;
						else
						{
							section = (clsSection)row.Tag;
							includeSectionAll(section, false);
                		}
					}
				}
		}

		/// <summary>
		/// Same block walk, fixing each section through ApplyExcludeStatus with true as the second
		/// argument.
		/// </summary>
		void fixCourse_Click(object sender, System.EventArgs e)
		{
			int idx = 0;
			int itemPos;
			clsSection section;
			int num = courseList.Items.Count;
			ListViewItem row = new ListViewItem("");
		        for(; idx < num; idx++)
		        {
                    if(courseList.Items[idx].Selected)
                    {
						row = courseList.Items[idx];
						break;
                    }
                }
		        if(row.Index != -1)
		        {
                    itemPos = row.Index;
                    for(;courseList.Items[itemPos].SubItems[0].Text.Equals(""); itemPos--);
                    row = courseList.Items[itemPos];
                    section = (clsSection)row.Tag;
					ApplyExcludeStatus(section, true, true);
					itemPos++;
					for(;itemPos < courseList.Items.Count; itemPos++)
					{
						row = courseList.Items[itemPos];
						if(!row.SubItems[0].Text.Equals(""))
							break;
						else
						{
							section = (clsSection)row.Tag;
							ApplyExcludeStatus(section, true, true);
						}
					}
				}
		}

		/// <summary>
		/// Same block walk, passing false as the second argument of ApplyExcludeStatus for each
		/// section.
		/// </summary>
		void unfixCourse_Click(object sender, System.EventArgs e)
		{
			int idx = 0;
			int itemPos;
			clsSection section;
			int num = courseList.Items.Count;
			ListViewItem row = new ListViewItem("");
		        for(; idx < num; idx++)
		        {
                    if(courseList.Items[idx].Selected)
                    {
						row = courseList.Items[idx];
						break;
                    }
                }
		        if(row.Index != -1)
		        {
                    itemPos = row.Index;
                    for(;courseList.Items[itemPos].SubItems[0].Text.Equals(""); itemPos--);
                    row = courseList.Items[itemPos];
                    section = (clsSection)row.Tag;
					ApplyExcludeStatus(section, false, true);
					itemPos++;
					for(;itemPos < courseList.Items.Count; itemPos++)
					{
						row = courseList.Items[itemPos];
						if(!row.SubItems[0].Text.Equals(""))
							break;
						else
						{
							section = (clsSection)row.Tag;
							ApplyExcludeStatus(section, false, true);
						}
					}
				}
		}

		/// <summary>
		/// Looks the lecturer up by name. If a row exists, the stored code replaces the lecturer's
		/// code; otherwise a row is inserted with the lecturer's current code.
		/// </summary>
		void updateLecturer(clsLecturer lect)
		{
			bool newLecturer;
			String ConnectionString = scheduleConnection.ConnectionString.ToString();
			string strSQL = "";
			strSQL = "SELECT LecturerName, LecturerCode FROM Lecturer WHERE LecturerName = ?";
			OleDbConnection oleCon = new OleDbConnection(ConnectionString);
			OleDbCommand comdSQL = new OleDbCommand(strSQL, oleCon);
			// OleDb binds ? markers by position, so the order of AddWithValue calls must match the
			// order of the markers; a null name is searched as an empty string.
			comdSQL.Parameters.AddWithValue("LecturerName", lect.getLecturerName() ?? "");
			oleCon.Open();
			OleDbDataReader cdrSQL;
			String code = lect.LecturerCode;
			cdrSQL = comdSQL.ExecuteReader();
			if(cdrSQL.Read())
			{
				// Column 1 is LecturerCode in the SELECT list; it is trimmed before it overwrites
				// the in-memory code.
				code = cdrSQL.GetString(1).Trim();
				newLecturer = false;
			}
			else
			{
				newLecturer = true;
			}
			cdrSQL.Close();
			
			if(newLecturer)
			{
				// New lecturers get group 0 and an empty description.
				strSQL = "INSERT INTO Lecturer "+
							"(LecturerCode, LecturerName, LecturerGroup, Description) " +
							"VALUES(?, ?, 0, '')";
				comdSQL.CommandText = strSQL;
				// The SELECT's parameter is cleared so the two INSERT values bind to the first and
				// second markers in order.
				comdSQL.Parameters.Clear();
				comdSQL.Parameters.AddWithValue("LecturerCode", lect.LecturerCode ?? "");
				comdSQL.Parameters.AddWithValue("LecturerName", lect.getLecturerName() ?? "");
				comdSQL.ExecuteScalar();
			}
			else
			{
				lect.LecturerCode = code;
			}

			oleCon.Close();
		}

		/// <summary>
		/// Adds the room type to the RoomType table only when no row with that name exists.
		/// </summary>
		void insertRoomType(String roomType)
		{
			bool newRoomType;
			String ConnectionString = scheduleConnection.ConnectionString.ToString();
			string strSQL = "";
			strSQL = "SELECT RoomType FROM RoomType WHERE RoomType = ?";
			OleDbConnection oleCon = new OleDbConnection(ConnectionString);
			OleDbCommand comdSQL = new OleDbCommand(strSQL, oleCon);
			comdSQL.Parameters.AddWithValue("RoomType", roomType ?? "");
			oleCon.Open();
			OleDbDataReader cdrSQL;
			cdrSQL = comdSQL.ExecuteReader();
			if(cdrSQL.Read())
			{
				newRoomType = false;
			}
			else
			{
				newRoomType = true;
			}
			cdrSQL.Close();
			
			if(newRoomType)
			{
				strSQL = "INSERT INTO RoomType (RoomType) VALUES(?)";
				// Parameters are not cleared here: the single ? in the INSERT binds to the
				// RoomType parameter already added for the SELECT.
				comdSQL.CommandText = strSQL;
				comdSQL.ExecuteScalar();
			}
			oleCon.Close();
		}

		/// <summary>
		/// Inserts the room when its code is not yet stored, then makes sure its room type exists
		/// as well.
		/// </summary>
		void insertNewRoom(clsRoom room)
		{
			bool newRoom;
			String ConnectionString = scheduleConnection.ConnectionString.ToString();
			string strSQL = "";
			strSQL = "SELECT RoomCode FROM Room WHERE RoomCode = ?";
			OleDbConnection oleCon = new OleDbConnection(ConnectionString);
			OleDbCommand comdSQL = new OleDbCommand(strSQL, oleCon);
			comdSQL.Parameters.AddWithValue("RoomCode", room.RoomCode ?? "");
			oleCon.Open();
			OleDbDataReader cdrSQL;
			cdrSQL = comdSQL.ExecuteReader();
			if(cdrSQL.Read())
			{
				newRoom = false;
			}
			else
			{
				newRoom = true;
			}
			cdrSQL.Close();
			
			if(newRoom)
			{
				strSQL = "INSERT INTO Room "+
							"(RoomCode, RoomName, RoomGroup, Capacity, RoomType, Description) " +
							"VALUES(?, ?, 0, "+ room.RoomCapacity + ", ?, '')";
				comdSQL.CommandText = strSQL;
				comdSQL.Parameters.Clear();
				comdSQL.Parameters.AddWithValue("RoomCode", room.RoomCode ?? "");
				comdSQL.Parameters.AddWithValue("RoomName", room.RoomName ?? "");
				comdSQL.Parameters.AddWithValue("RoomType", room.RoomType ?? "");
				comdSQL.ExecuteScalar();
			}
			oleCon.Close();
			// The room type check runs after this connection is closed and opens its own
			// connection, whether or not the room was new.
			insertRoomType(room.RoomType);
		}

		/// <summary>
		/// Inserts a course when its code is not yet in the Course table, using the section's code,
		/// name, size and duration.
		/// </summary>
		void insertCourse(clsSection section)
		{
			bool newCourse;
			String ConnectionString = scheduleConnection.ConnectionString.ToString();
			string strSQL = "";
			strSQL = "SELECT CourseCode FROM Course WHERE CourseCode = ?";
			OleDbConnection oleCon = new OleDbConnection(ConnectionString);
			OleDbCommand comdSQL = new OleDbCommand(strSQL, oleCon);
			comdSQL.Parameters.AddWithValue("CourseCode", section.CourseCode ?? "");
			oleCon.Open();
			OleDbDataReader cdrSQL;
			cdrSQL = comdSQL.ExecuteReader();
			if(cdrSQL.Read())
			{
				newCourse = false;
			}
			else
			{
				newCourse = true;
			}
			cdrSQL.Close();
			
			if(newCourse)
			{
				strSQL = "INSERT INTO Course "+
							"(CourseCode, CourseName, CourseGroup, Description, DefaultSection, DefaultSize, DefaultDuration, ClassFrequency) " +
							"VALUES(?, ?, 0, '', 1, "+section.sectionSize+ ", "+section.sectionDuration+", 1)";
				comdSQL.CommandText = strSQL;
				comdSQL.Parameters.Clear();
				comdSQL.Parameters.AddWithValue("CourseCode", section.CourseCode ?? "");
				comdSQL.Parameters.AddWithValue("CourseName", section.CourseName ?? "");
				comdSQL.ExecuteScalar();
			}
			oleCon.Close();
		}
	}
}
