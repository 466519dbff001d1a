/*
 * Builds the lecturer workload lists used for printing, and handles the room-group tree and
 * several list context actions on the schedule form. For printing, prepareLecturerRoomCourseGrid
 * calls getLecturerWorkloadList or getAllLecturerWorkloadList. These build headers from
 * lecturerListColumns and fill rows through addLecturerWorkloadRows, getWorkloadCellText and, for
 * merged or grouped courses, isSecondaryMergedSection and sumCourseWorkload. The room tree
 * handlers pass dragSourceNode, dropTargetNode and highlightedNode between ItemDrag, DragOver and
 * DragDrop. They keep each clsRoom's roomGroup, its group's room list and its
 * ItemAtRoomGroupTreeView node in step. A node's image index decides whether it is handled as a
 * room (9) or as a group, and many handlers end with MakeDirty.
 */
namespace Scheduler
{
	using System;
	using System.Collections;
	using System.Drawing;
	using System.Drawing.Printing;
	using System.Management;
	using System.Timers;
	using System.Windows.Forms;

	public partial class frmSchedule : Form
	{
		/// <summary>
		/// Maps one column heading from lecturerListColumns to the text of that cell for a section
		/// row. Headings are matched exactly and case-sensitively, and the Workload cell reads
		/// section.sectionDuration as it stands at call time, so addLecturerWorkloadRows can change
		/// that field just before the call to alter what is printed.
		/// </summary>
		private string getWorkloadCellText(string columnName, clsSection section, clsLecturer lecturer)
		{
			if (columnName.Equals("Short Name"))
				return lecturer.getLecturerName();
			else if (columnName.Equals("Long Name"))
				return lecturer.LecturerCode;
			else if (columnName.Equals("Course Code - Course Name"))
				return section.CourseCode + " - " + section.CourseName;
			else if (columnName.Equals("Course Code"))
				return section.CourseCode;
			else if (columnName.Equals("Course Name"))
				return section.CourseName;
			else if (columnName.Equals("Room"))
				return getColRoomText(section);
			else if (columnName.Equals("Batch (Group)"))
				return getColGroupText(section);
			else if (columnName.Equals("Alias"))
				return section.classType;
			else if (columnName.Equals("Section"))
				return section.sectionName;
			else if (columnName.Equals("Time Slot"))
				return getColSlotText(section);
			else if (columnName.Equals("Workload"))
				return formatStringClassDuration(section.sectionDuration);

			// Any heading not listed above gives an empty cell rather than an error.
			return "";
		}

		/// <summary>
		/// Decides whether a section's row should be left out of a course total because another
		/// section of the same lecturer comes first in the same shared slot. Only the section's
		/// first slot is checked, and a slot with one course never counts as merged.
		/// </summary>
		private bool isSecondaryMergedSection(string lecturerName, clsSection section)
		{
			if (section.theSlot.Count > 0)
			{
				// theSlot holds indexes into slotList, not slot objects.
				int slotIndex = (int)section.theSlot[0];
				clsSlot slot = (clsSlot)slotList[slotIndex];
				if (slot.TotalCourse() > 1)
				{
					// The first section in slot order whose lecturer name matches decides the
					// answer. Example: a slot holding X (another lecturer), then A and B (this
					// lecturer), gives false for A and true for B.
					for (int courseIndex = 0; courseIndex < slot.TotalCourse(); courseIndex++)
					{
						clsSection otherSection = slot.GetCourse(courseIndex);
						if (lecturerName.Equals(otherSection.GetLecturerName()))
						{
							if (section == otherSection)
								return false;
							else
								return true;
						}
					}
				}
				else
					return false;
			}

			// A section with no slot, or whose lecturer is not found in its slot, counts as not
			// merged.
			return false;
		}

		/// <summary>
		/// Sums sectionDuration over sections with the same course code, skipping those that isSecondaryMergedSection
		/// puts behind another section of this lecturer in a shared slot. Example: A (2) and B (2)
		/// merged with A first, plus C (3) alone, gives 2 + 3 = 5.
		/// </summary>
		private int sumCourseWorkload(clsSection section, ArrayList sections, string lecturerName)
		{
			int total = 0;
			for (int index = 0; index < sections.Count; index++)
			{
				clsSection other = (clsSection)sections[index];
				if (other.CourseCode.Equals(section.CourseCode))
				{
					if (isSecondaryMergedSection(lecturerName, other) == false)
					{
						total = total + other.sectionDuration;
					}
				}
			}
			return total;
		}

		/// <summary>
		/// Linear search by exact string equality; addLecturerWorkloadRows uses it to find course
		/// codes that already have a row.
		/// </summary>
		private bool containsText(string value, ArrayList list)
		{
			for (int index = 0; index < list.Count; index++)
			{
				string item = (string)list[index];
				if (item.Equals(value) == true)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Appends one lecturer's section rows, and a total row if a Workload column exists, to
		/// listView. With numberFirstRowOnly, only the row for the first section gets the number
		/// and the caller advances it. Otherwise each shown row gets its own number, counting up
		/// from number. Columns before blankColumns are blanked on rows after the first section, so
		/// a name shown once is not repeated.
		/// </summary>
		private void addLecturerWorkloadRows(ListView listView, clsLecturer lecturer, int number, int blankColumns, bool numberFirstRowOnly)
		{
			ArrayList sections = new ArrayList();
			ArrayList listedCourses = new ArrayList();

			for (int index = 0; index < lecturer.SectionTaught.Count; index++)
			{
				clsSection section = (clsSection)lecturer.SectionTaught[index];
				// The slot comparison below only treats two sections as sharing a slot when they
				// are next to each other in sections.
				addSlotCourse(section, sections);
			}

			int workloadColumn = -1;
			// -5 is used as a value no real slot can equal, so the first section never counts as a
			// repeat of the one before.
			int previousSlot = -5;
			for (int index = 0; index < sections.Count; index++)
			{
				clsSection section = (clsSection)sections[index];
				int slot = section.GetSlot();
				bool showRow = false;
				// When showOneMergeSection is on, a section in the same slot as the previous one
				// gets no row of its own.
				if ((slot != previousSlot) || (thePrintData.showOneMergeSection == false))
				{
					showRow = true;
				}

				// With groupListSimilarCourse, only the first section of each course code gets a
				// row, and that row carries the course total.
				if (containsText(section.CourseCode, listedCourses) == true)
				{
					if (thePrintData.groupListSimilarCourse == true)
					{
						showRow = false;
					}
				}

				if (showRow == true)
				{
					ListViewItem item;
					if (numberFirstRowOnly == true)
					{
						// This tests the position in sections, not the number of rows shown, so if
						// the first section is skipped no row gets the number.
						if (index == 0)
						{
							item = new ListViewItem(number.ToString());
						}
						else
						{
							item = new ListViewItem("");
						}
					}
					else
					{
						item = new ListViewItem(number.ToString());
						number = number + 1;
					}

					// The duration is changed only so getWorkloadCellText prints the wanted
					// figure, and it is restored after the row is built. Skipping the restore
					// would change the section's real duration.
					int savedDuration = section.sectionDuration;

					// Only reachable with showOneMergeSection off. Example: two 2-hour sections in
					// one slot print 2 and then 0, so the shared time is counted once.
					if (slot == previousSlot)
					{
						section.sectionDuration = 0;
					}

					if (thePrintData.groupListSimilarCourse == true)
					{
						// This replaces the zero set just above when both options are on.
						section.sectionDuration = sumCourseWorkload(section, sections, lecturer.getLecturerName());
					}

					for (int column = 0; column < lecturerListColumns.Count; column++)
					{
						string columnName = (string)lecturerListColumns[column];
						string text = getWorkloadCellText(columnName, section, lecturer);

						if (index != 0)
						{
							// blankColumns is compared with the lecturerListColumns index, which
							// is one less than the SubItems position of that cell.
							if (column < blankColumns)
							{
								text = "";
							}
						}

						item.SubItems.Add(text);
						if (columnName.Equals("Workload"))
						{
							// If several columns are named Workload, the last one is kept.
							workloadColumn = column;
						}
					}
					listView.Items.Add(item);

					// Recorded after every shown row so later sections of the same course can be
					// recognised.
					listedCourses.Add(section.CourseCode);

					section.sectionDuration = savedDuration;
				}

				// Sections without a slot (-1) reset previousSlot, so two unslotted sections in a
				// row never match each other.
				if (slot != -1)
				{
					previousSlot = slot;
				}
				else
				{
					previousSlot = -5;
				}
			}

			// The total row is added only when a Workload column exists. Its value comes from the
			// lecturer's getLecturerWorkload(true), not from adding up the rows above.
			if (workloadColumn != -1)
			{
				// The first cell of the total row holds a fixed marker string instead of a row
				// number.
				ListViewItem totalItem = new ListViewItem("*^%$");
				for (int index = 0; index < lecturerListColumns.Count; index++)
				{
					totalItem.SubItems.Add("");
				}
				// SubItems[0] is the item's own text, so lecturerListColumns column c sits at SubItems[c + 1].
				// With Workload at lecturerListColumns index 3, the label lands in SubItems[3] (the cell left of
				// Workload) and the total lands in SubItems[4] (under Workload).
				totalItem.SubItems[workloadColumn].Text = "Total Workload";
				totalItem.SubItems[workloadColumn+1].Text = formatStringClassDuration(lecturer.getLecturerWorkload(true));
				listView.Items.Add(totalItem);
			}
		}

		/// <summary>
		/// Counts columns that show a lecturer name under any of four headings. It returns true
		/// when there are fewer than two, so a lone name column can be titled Lecturer.
		/// </summary>
		private bool hasSingleLecturerNameColumn()
		{
			int count = 0;
			for (int index = 0; index < lecturerListColumns.Count; index++)
			{
				string columnName = (string)lecturerListColumns[index];
				if (columnName.Equals("Short Name"))
				{
					count = count + 1;
				}
				if (columnName.Equals("Long Name"))
				{
					count = count + 1;
				}
				if (columnName.Equals("Lecturer Short Name"))
				{
					count = count + 1;
				}
				if (columnName.Equals("Lecturer Long Name"))
				{
					count = count + 1;
				}
			}
			if (count >= 2)
			{
				return false;
			}
			else
			{
				return true;
			}
		}

		/// <summary>
		/// Builds one list of every visible lecturer, with one number per lecturer. The total of
		/// leading name columns is passed as blankColumns, so the names show only on each
		/// lecturer's first row.
		/// </summary>
		private ListView getAllLecturerWorkloadList()
		{
			ListView listView = new ListView();

			// The column set is filled with its default the first time it is needed.
			if (lecturerListColumns.Count == 0)
			{
				InitExcelColumnWorkload();
			}

			// A fixed tag, unlike getLecturerWorkloadList, which tags the list with the lecturer's
			// name.
			listView.Tag = "Lecturer List";
			// Counts a name column at position 0, plus one at position 1 only if position 0 was
			// also a name. Example: Short Name, Long Name, Course gives 2, and Course, Short Name
			// gives 0.
			int nameColumns = 0;
			listView.Columns.Add("No");
			for (int index = 0; index < lecturerListColumns.Count; index++)
			{
				string columnName = (string)lecturerListColumns[index];
				if (columnName.Equals("Course Code - Course Name")==true)
				{
					columnName = "Course";
				}
				if (index == 0)
				{
					if ((columnName.Equals("Short Name") == true) || (columnName.Equals("Long Name") == true))
					{
						nameColumns++;
					}
				}
				if (index == 1)
				{
					if (nameColumns > 0)
					{
						if ((columnName.Equals("Short Name") == true) || (columnName.Equals("Long Name") == true))
						{
							nameColumns++;
						}
					}
				}
				if ((columnName.Equals("Short Name") == true) || (columnName.Equals("Long Name") == true))
				{
					// Renamed to Lecturer only when there is at most one name column, so two name
					// columns keep their distinct headings.
					if (hasSingleLecturerNameColumn() == true)
					{
						columnName = "Lecturer";
					}
				}
				listView.Columns.Add(columnName);
			}

			int number = 1;
			// number goes up once per visible lecturer, because addLecturerWorkloadRows does not
			// change it when numberFirstRowOnly is true.
			for (clsLecturer lecturer = lecturerList.FirstNode(); lecturer != null; lecturer = lecturer.nextNode)
			{
				if (lecturer.hideLecturer == false)
				{
					addLecturerWorkloadRows(listView, lecturer, number, nameColumns, true);
					number++;
				}
			}

			return listView;
		}

		/// <summary>
		/// Builds a list for a single lecturer, used when each lecturer gets a page. Headings are
		/// kept as configured apart from the Course rename.
		/// </summary>
		private ListView getLecturerWorkloadList(clsLecturer lecturer)
		{
			ListView listView = new ListView();

			if (lecturerListColumns.Count == 0)
			{
				InitExcelColumnWorkload();
			}

			listView.Tag = lecturer.getLecturerName();
			// Left at 0 so no cells are blanked on this per-lecturer list.
			int blankColumns = 0;
			listView.Columns.Add("No");
			for (int index = 0; index < lecturerListColumns.Count; index++)
			{
				string columnName = (string)lecturerListColumns[index];
				if (columnName.Equals("Course Code - Course Name") == true)
				{
					columnName = "Course";
				}
				listView.Columns.Add(columnName);
			}

			// Each shown row gets its own number starting from 1, since numberFirstRowOnly is
			// false.
			addLecturerWorkloadRows(listView, lecturer, 1, blankColumns, false);

			return listView;
		}

		/// <summary>
		/// printFormat 2 builds lecturer lists, either one page per visible lecturer or one
		/// combined list. Any other value uses getCourseList.
		/// </summary>
		private void prepareLecturerRoomCourseGrid(ArrayList pages)
		{
			if (thePrintData.printFormat == 2)
			{
				if (thePrintData.pagePerLecturer)
				{
					// Hidden lecturers get no page.
					for (clsLecturer lecturer = lecturerList.FirstNode(); lecturer != null; lecturer = lecturer.nextNode)
					{
						if (lecturer.hideLecturer == false)
						{
							pages.Add(getLecturerWorkloadList(lecturer));
						}
					}
				}
				else
				{
					pages.Add(getAllLecturerWorkloadList());
				}
			}
			else
			{
				pages.Add(getCourseList());
			}
		}

		/// <summary>
		/// Clears the slot of the selected lecturer row's section. The section is found among the
		/// lecturer's sections by matching the course text in SubItems[2] and the section name in
		/// SubItems[3].
		/// </summary>
		private void RemoveLecturerSectionSlotAssignment_Click(object sender, System.EventArgs e)
		{
			int index = 0;
			// A new item not yet in any list has Index -1, so if nothing is selected the checks
			// below do nothing.
			ListViewItem selectedItem = new ListViewItem("");
			clsLecturer lecturer = null;
			clsSection section;
			string courseText;
			int count = lecturerSectionListView.Items.Count;

			for (index = 0; index < count; index++)
			{
				if (lecturerSectionListView.Items[index].Selected)
				{
					selectedItem = lecturerSectionListView.Items[index];
					break;
				}
			}

			if (selectedItem.Index != -1)
			{
				lecturer = (clsLecturer)selectedItem.Tag;
				if (lecturer != null)
				{
					for (index = 0; index < lecturer.SectionTaught.Count; index++)
					{
						section = (clsSection)lecturer.SectionTaught[index];
						courseText = section.CourseCode + " - " + section.CourseName;
						if (courseText.Equals(selectedItem.SubItems[2].Text) && section.sectionName.Equals(selectedItem.SubItems[3].Text))
						{
							// Every section that matches both texts is cleared. Unlike the
							// remove-all handlers, this one passes true and makes no refresh calls
							// of its own.
							RemoveSectionSlotAssignment(section, true);
						}
					}
				}
			}
		}

		/// <summary>
		/// Clears the slots of every section taught by the selected lecturer after asking for
		/// confirmation. The views are refreshed once at the end, not per section.
		/// </summary>
		private void RemoveAllLecturerSlotAssignment_Click(object sender, System.EventArgs e)
		{
			int index = 0;
			ListViewItem selectedItem = new ListViewItem("");
			int count = lecturerSectionListView.Items.Count;
			clsLecturer lecturer = null;
			clsSection section;

			for (index = 0; index < count; index++)
			{
				if (lecturerSectionListView.Items[index].Selected)
				{
					selectedItem = lecturerSectionListView.Items[index];
					break;
				}
			}

			if (selectedItem.Index != -1)
			{
				lecturer = (clsLecturer)selectedItem.Tag;
				if (lecturer != null)
				{
					DialogResult answer = MessageBox.Show("Are you sure you want to remove all the slot assignment of this lecturer?", "Remove Section Slot Assignment", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
					if (answer == DialogResult.Yes)
					{
						for (index = 0; index < lecturer.SectionTaught.Count; index++)
						{
							section = (clsSection)lecturer.SectionTaught[index];
							// false is passed for each section, and the refresh calls after the
							// loop update the views.
							RemoveSectionSlotAssignment(section, false);
						}

						refreshLecturerList();
						showList(isDisplayLecturer);
						ShowContainerCourseList();
						updateViewAlert();

						MakeDirty();
					}
				}
			}
		}

		/// <summary>
		/// Clears the slot of the section stored in the selected course list row's Tag.
		/// </summary>
		private void RemoveCourseSectionSlotAssignment_Click(object sender, System.EventArgs e)
		{
			int index = 0;
			ListViewItem selectedItem = new ListViewItem("");
			int count = courseList.Items.Count;
			clsSection section = null;

			for (index = 0; index < count; index++)
			{
				if (courseList.Items[index].Selected)
				{
					selectedItem = courseList.Items[index];
					break;
				}
			}

			if (selectedItem.Index != -1)
			{
				section = (clsSection)selectedItem.Tag;
				RemoveSectionSlotAssignment(section, true);
			}
		}

		/// <summary>
		/// Clears the slots of every section of the selected course. In courseList, a row whose
		/// first cell is empty belongs to the nearest row above with a non-empty first cell.
		/// </summary>
		private void RemoveAllCourseSlotAssignment_Click(object sender, System.EventArgs e)
		{
			DialogResult answer = MessageBox.Show("Are you sure you want to remove all the slot assignment in this course?", "Remove Section Slot Assignment", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
			if (answer == DialogResult.Yes)
			{
				int index = 0;
				ListViewItem selectedItem = new ListViewItem("");
				int count = courseList.Items.Count;
				clsSection section = null;

				for (index = 0; index < count; index++)
				{
					if (courseList.Items[index].Selected)
					{
						selectedItem = courseList.Items[index];
						break;
					}
				}

				if (selectedItem.Index != -1)
				{
					int row = selectedItem.Index;
					// Walks up from the selected row to the course's first row, which has a
					// non-empty first cell.
					while (courseList.Items[row].SubItems[0].Text.Equals(""))
					{
						row--;
					}

					selectedItem = courseList.Items[row];
					section = (clsSection)selectedItem.Tag;
					RemoveSectionSlotAssignment(section, false);

					row = row + 1;
					// Walks down through the following rows with an empty first cell and stops at
					// the next course's first row or at the end of the list.
					while (row < courseList.Items.Count)
					{
						selectedItem = courseList.Items[row];
						if (selectedItem.SubItems[0].Text.Equals(""))
						{
							section = (clsSection)selectedItem.Tag;
							RemoveSectionSlotAssignment(section, false);
						}
						else
						{
							break;
						}

						row++;
					}

					refreshLecturerList();
					showList(isDisplayLecturer);
					ShowContainerCourseList();
					updateViewAlert();

					MakeDirty();
				}
			}
		}

		private void chkShowRoomCode_CheckedChanged(object sender, System.EventArgs e)
		{
			RefreshRoomListView();
		}

		private void chkShowRoomName_CheckedChanged(object sender, System.EventArgs e)
		{
			RefreshRoomListView();
		}

		private void chkShowCapacity_CheckedChanged(object sender, System.EventArgs e)
		{
			RefreshRoomListView();
		}

		/// <summary>
		/// Opens the room editor as a modal dialog, passing the room, roomList and this form.
		/// </summary>
		private void editRoom(clsRoom room)
		{
			frmRoomManagement form = new frmRoomManagement(room, roomList, this);
			form.ShowDialog();
		}

		/// <summary>
		/// Fills the room detail labels. The Hide/Show button text is set to the opposite of the
		/// room's current state because btnHideShowRoom_Click reads that text to decide what to do.
		/// </summary>
		private void displayRoomDetails(clsRoom room)
		{
			lblRoomCode.Text = room.RoomCode;
			lblRoomName.Text = room.RoomName;
			lblRoomType.Text = room.RoomType;
			lblRoomCapacity.Text = room.RoomCapacity.ToString();

			if (room.hideOutput == false)
			{
				lblRoomVisibility.Text = "Shown";
				btnHideShowRoom.Text = "Hide";
			}
			else
			{
				lblRoomVisibility.Text = "Hidden";
				btnHideShowRoom.Text = "Show";
			}
		}

		/// <summary>
		/// Lists the rooms of a group in groupRoomListView, numbered from 1. A null group lists the
		/// rooms whose roomGroup is null, numbering only those. Hidden rooms are drawn in light
		/// grey, and each item's Tag holds its clsRoom.
		/// </summary>
		private void showGroupRooms(clsRoomGroup group)
		{
			groupRoomListView.Items.Clear();

			if (group != null)
			{
				for (int index = 0; index < group.totalRoom(); index++)
				{
					int number = index + 1;

					clsRoom room = group.getRoom(index);

					ListViewItem item = new ListViewItem(number.ToString());
					item.SubItems.Add(room.RoomCode);
					item.SubItems.Add(room.RoomCapacity.ToString());
					item.SubItems.Add(room.RoomType);
					if (room.hideOutput)
					{
						item.ForeColor = Color.LightGray;
					}
					item.Tag = room;
					groupRoomListView.Items.Add(item);
				}
			}
			else
			{
				int number = 1;
				for (int index = 0; index < roomList.TotalRoom(); index++)
				{
					clsRoom room = roomList.GetRoom(index);
					if (room.roomGroup == null)
					{
						ListViewItem item = new ListViewItem(number.ToString());
						item.SubItems.Add(room.RoomCode);
						item.SubItems.Add(room.RoomCapacity.ToString());
						item.SubItems.Add(room.RoomType);
						if (room.hideOutput)
						{
							item.ForeColor = Color.LightGray;
						}
						item.Tag = room;
						groupRoomListView.Items.Add(item);
						number++;
					}
				}
			}
		}

		private void LecturerTreeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			if (LecturerTreeView.SelectedNode != null)
			{
				// Nodes with selected image 9 carry a clsRoom in Tag. Others carry a clsRoomGroup,
				// and showGroupRooms reads a null group as rooms with no group.
				if (LecturerTreeView.SelectedNode.SelectedImageIndex == 9)
				{
					clsRoom room = (clsRoom)LecturerTreeView.SelectedNode.Tag;
					grpRoomTreeDetails.Text = "Room Details";
					pnlRoomDetails.Visible = true;
					pnlRoomGroupDetails.Visible = false;
					displayRoomDetails(room);
					LecturerTreeView.Focus();
				}
				else
				{
					clsRoomGroup group = (clsRoomGroup)LecturerTreeView.SelectedNode.Tag;
					grpRoomTreeDetails.Text = "Group Details";
					pnlRoomDetails.Visible = false;
					pnlRoomGroupDetails.Visible = true;
					showGroupRooms(group);
				}
			}
		}

		/// <summary>
		/// Deletes the selected room after confirmation, or hands a selected group to
		/// deleteRoomGroup, which asks its own question.
		/// </summary>
		private void deleteSelectedRoomOrGroup()
		{
			if (LecturerTreeView.SelectedNode != null)
			{
				if (LecturerTreeView.SelectedNode.SelectedImageIndex == 9)
				{
					DialogResult answer = MessageBox.Show("Are you sure you would like to remove this Room?", "Remove Room", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
					if (answer == DialogResult.Yes)
					{
						clsRoom room = (clsRoom)LecturerTreeView.SelectedNode.Tag;
						// The tree node, the group membership and the roomList entry are each
						// removed, so no reference to the room stays in the tree or the group.
						room.ItemAtRoomGroupTreeView.Remove();
						if (room.roomGroup != null)
						{
							room.roomGroup.removeRoom(room);
						}
						roomList.DeleteNode(room);

						// Set only for room deletion; the group branch does not set it here.
						isStructureChanged = true;

						MakeDirty();
						LecturerTreeView.Focus();
					}
				}
				else
				{
					clsRoomGroup group = (clsRoomGroup)LecturerTreeView.SelectedNode.Tag;
					deleteRoomGroup(group);
				}
			}
		}

		private void LecturerTreeView_DoubleClick(object sender, System.EventArgs e)
		{
			roomMenuEditRoom_Click();
		}

		private void EditSelectedRoom_Click(object sender, System.EventArgs e)
		{
			roomMenuEditRoom_Click();
		}

		/// <summary>
		/// Hides or shows the selected room and greys or blackens its tree node. Does nothing
		/// unless a room node (image 9) is selected.
		/// </summary>
		private void setSelectedRoomHidden(bool hide)
		{
			if (LecturerTreeView.SelectedNode != null)
			{
				if (LecturerTreeView.SelectedNode.SelectedImageIndex == 9)
				{
					clsRoom room = (clsRoom)LecturerTreeView.SelectedNode.Tag;
					room.hideOutput = hide;

					MakeDirty();
					if (hide)
					{
						room.ItemAtRoomGroupTreeView.ForeColor = Color.LightGray;
					}
					else
					{
						room.ItemAtRoomGroupTreeView.ForeColor = Color.Black;
					}
					LecturerTreeView.Focus();
				}
			}
		}

		private void OpenRoomDetails_Click(object sender, System.EventArgs e)
		{
			roomMenuEditRoom_Click();
		}

		/// <summary>
		/// Delete on the room tree removes the selected room or group, with a wait cursor while it
		/// runs.
		/// </summary>
		private void LecturerTreeView_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode.Equals(Keys.Delete))
			{
				Cursor.Current = Cursors.WaitCursor;
				deleteSelectedRoomOrGroup();
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Uses the button's own text as the current state: "Hide" hides the room and flips the
		/// button to "Show", and the other way round.
		/// </summary>
		private void btnHideShowRoom_Click(object sender, System.EventArgs e)
		{
			if (btnHideShowRoom.Text.Equals("Hide"))
			{
				setSelectedRoomHidden(true);
				btnHideShowRoom.Text = "Show";
				lblRoomVisibility.Text = "Hidden";
			}
			else
			{
				setSelectedRoomHidden(false);
				btnHideShowRoom.Text = "Hide";
				lblRoomVisibility.Text = "Shown";
			}
		}

		private void RemoveRoom_Click(object sender, System.EventArgs e)
		{
			deleteSelectedRoomOrGroup();
		}

		/// <summary>
		/// Exact, case-sensitive match on the group name; returns null if there is none.
		/// </summary>
		private clsRoomGroup findRoomGroup(string name)
		{
			for (int index = 0; index < roomGroupList.Count; index++)
			{
				clsRoomGroup group = (clsRoomGroup)roomGroupList[index];
				if (name.Equals(group.getName()))
					return group;
			}

			return null;
		}

		/// <summary>
		/// Case-sensitive, so names differing only by case count as different.
		/// </summary>
		private bool isRoomGroupNameUnique(string name)
		{
			for (int index = 0; index < roomGroupList.Count; index++)
			{
				clsRoomGroup group = (clsRoomGroup)roomGroupList[index];
				if (name.Equals(group.getName()))
					return false;
			}

			return true;
		}

		private void insertRoomGroupSorted(clsRoomGroup group)
		{
			int index;
			for (index = 0; index < roomGroupList.Count; index++)
			{
				clsRoomGroup other = (clsRoomGroup)roomGroupList[index];
				// Inserts before the first name that sorts after this one, so roomGroupList keeps CompareTo
				// order as long as it was sorted before. An equal name goes after the existing
				// one.
				if (group.getName().CompareTo(other.getName()) < 0)
				{
					break;
				}
			}

			roomGroupList.Insert(index, group);
		}

		/// <summary>
		/// Makes a uniquely named group under the first root node and opens its label for editing.
		/// The name starts at the group count plus one. Example: with one group already named "New
		/// Group 2", it tries "New Group 2" and then takes "New Group 3".
		/// </summary>
		private void addNewRoomGroup()
		{
			int number = roomGroupList.Count + 1;
			string name = "New Group " + number.ToString();
			while (!isRoomGroupNameUnique(name))
			{
				number++;
				name = "New Group " + number.ToString();
			}
			clsRoomGroup group = new clsRoomGroup(name);
			TreeNode rootNode = LecturerTreeView.Nodes[0];
			// Image 13 is the image LecturerTreeView_DragDrop and LecturerTreeView_ItemDrag check
			// for group nodes.
			TreeNode groupNode = new TreeNode(group.getName(), 13, 13);
			groupNode.Tag = group;
			group.theTreeNode = groupNode;
			rootNode.Nodes.Add(groupNode);
			// LecturerTreeView_AfterLabelEdit removes and reinserts the group on rename, so it has to be in roomGroupList already or it
			// would be added twice.
			insertRoomGroupSorted(group);
			rootNode.Expand();

			// Starting the edit here ends in LecturerTreeView_AfterLabelEdit when the user
			// finishes.
			groupNode.BeginEdit();

			MakeDirty();
		}

		/// <summary>
		/// Nodes with image 0 or 9 cannot be renamed, so only other nodes, such as groups, can be
		/// edited.
		/// </summary>
		private void LecturerTreeView_BeforeLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
		{
			if (e.Node.ImageIndex == 0 || e.Node.ImageIndex == 9)
			{
				e.CancelEdit = true;
			}
		}

		/// <summary>
		/// After confirmation, every room of the group is made ungrouped and the group is dropped
		/// from roomGroupList. The rooms stay in roomList, and RefreshRoomListView rebuilds the
		/// view.
		/// </summary>
		private void deleteRoomGroup(clsRoomGroup group)
		{
			DialogResult answer = MessageBox.Show("Are you sure you would like to delete this group? All the rooms in this group will become ungrouped?", "Delete Group", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

			if (answer == DialogResult.Yes)
			{
				for (int index = 0; index < group.totalRoom(); index++)
				{
					clsRoom room = group.getRoom(index);
					room.roomGroup = null;
				}
				removeRoomGroupFromList(group);
				RefreshRoomListView();
				MakeDirty();
			}
		}

		private void removeRoomGroupFromList(clsRoomGroup group)
		{
			for (int index = 0; index < roomGroupList.Count; index++)
			{
				clsRoomGroup other = (clsRoomGroup)roomGroupList[index];
				if (group == other)
				{
					roomGroupList.RemoveAt(index);
				}
			}
		}

		/// <summary>
		/// Checks a new group name for uniqueness and with CheckForQuoteCOUNT. A rejected name
		/// cancels the edit and reopens it, so the user stays in edit mode until a valid name or a
		/// cancel.
		/// </summary>
		private void LecturerTreeView_AfterLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
		{
			// Label is null when the edit ends without a new label, and then nothing changes.
			if (e.Label != null)
			{
				if (!isRoomGroupNameUnique(e.Label))
				{
					MessageBox.Show("Group name must be unique.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					e.CancelEdit = true;
					e.Node.BeginEdit();
				}
				else if (CheckForQuoteCOUNT(e.Label, "Group name"))
				{
					clsRoomGroup group = (clsRoomGroup)e.Node.Tag;
					group.setName(e.Label);
					// Removing and reinserting keeps roomGroupList sorted under the new name.
					removeRoomGroupFromList(group);
					insertRoomGroupSorted(group);

					MakeDirty();
				}
				else
				{
					e.CancelEdit = true;
					e.Node.BeginEdit();
				}
			}
		}

		/// <summary>
		/// Only bitmap data is accepted, which is the kind of data LecturerTreeView_ItemDrag passes
		/// to DoDragDrop.
		/// </summary>
		private void LecturerTreeView_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.Bitmap))
			{
				e.Effect = DragDropEffects.Move;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		/// <summary>
		/// Tracks the node under the pointer during a drag, scrolls the tree near its edges, and
		/// highlights the candidate target.
		/// </summary>
		private void LecturerTreeView_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// DragEventArgs X and Y are screen coordinates, which is why the limits below are
			// built from a screen point.
			TreeNode node = fetchDestination(e.X, e.Y, 2);
			Point origin = LecturerTreeView.PointToScreen(LecturerTreeView.Location);

			// With origin.Y 100 and height 300, a pointer Y above 345 or below 85 calls SendMessage on the
			// tree.
			int bottomLimit = origin.Y + LecturerTreeView.Height - 55;
			int topLimit = origin.Y - 15;

			if (e.Y > bottomLimit)
			{
				SendMessage(LecturerTreeView.Handle, 0x115, 1, 0);
			}

			if (e.Y < topLimit)
			{
				SendMessage(LecturerTreeView.Handle, 0x115, 0, 0);
			}

			if (node != null)
			{
				node.EnsureVisible();
				// Only non-room nodes are highlighted as targets. The node highlighted before goes
				// back to defaultColorNode's colours.
				if (node.ImageIndex != 9)
				{
					node.BackColor = Color.DarkKhaki;
					node.ForeColor = Color.White;
					if ((highlightedNode != null) && (highlightedNode != node))
					{
						highlightedNode.BackColor = defaultColorNode.BackColor;
						highlightedNode.ForeColor = defaultColorNode.ForeColor;
					}
				}
				else if ((highlightedNode != null) && (highlightedNode.ImageIndex != 9))
				{
					highlightedNode.BackColor = defaultColorNode.BackColor;
					highlightedNode.ForeColor = defaultColorNode.ForeColor;
				}

				highlightedNode = node;
				// Move is allowed over any node, room nodes included. The drop handler then
				// decides what a drop on each kind of node means.
				e.Effect = DragDropEffects.Move;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
			// dropTargetNode keeps the last hovered node, or null if there is none, for the drop handler.
			dropTargetNode = node;
		}

		/// <summary>
		/// Moves a room's membership to the group in groupNode's Tag and points the room at
		/// newNode, the clone now shown in the tree. roomNode is the removed original, read only
		/// for its Tag.
		/// </summary>
		private void moveRoomToGroup(TreeNode roomNode, TreeNode groupNode, TreeNode newNode)
		{
			clsRoom room = (clsRoom)roomNode.Tag;
			clsRoomGroup group = (clsRoomGroup)groupNode.Tag;

			// Leaving the old group first keeps a room from being listed in two groups.
			if (room.roomGroup != null)
			{
				room.roomGroup.removeRoom(room);
			}

			if (group == null)
			{
				room.roomGroup = null;
			}
			else
			{
				group.addRoom(room);
				// A room dropped on rootRoomView goes into rootRoomView's room list but keeps roomGroup null, so it
				// counts as ungrouped.
				if (group != rootRoomView)
				{
					room.roomGroup = group;
				}
				else
				{
					room.roomGroup = null;
				}
			}

			// Without this, later colour changes through ItemAtRoomGroupTreeView would go to the
			// removed node instead of the visible clone.
			room.ItemAtRoomGroupTreeView = newNode;

			MakeDirty();
		}

		/// <summary>
		/// Moves a dragged room by adding a clone to the target and removing the original. A group
		/// node (13) takes the room itself, a node with image 0 takes it if it has another parent,
		/// and a room node (9) sends it to that room's parent. A drop on the room's current parent
		/// changes nothing.
		/// </summary>
		private void LecturerTreeView_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if (CanDropNode(9))
			{
				// The clone is taken before the original is removed, so its text, images and Tag
				// carry over.
				TreeNode clone = (TreeNode)dragSourceNode.Clone();
				if (dropTargetNode.ImageIndex == 13)
				{
					if (dragSourceNode.Parent != dropTargetNode)
					{
						dragSourceNode.Remove();
						dropTargetNode.Nodes.Add(clone);
						dropTargetNode.Expand();
						moveRoomToGroup(dragSourceNode, dropTargetNode, clone);
					}
				}
				else if (dropTargetNode.ImageIndex == 0)
				{
					if ((dragSourceNode.Parent != null) && (dragSourceNode.Parent != dropTargetNode))
					{
						dragSourceNode.Remove();
						dropTargetNode.Nodes.Add(clone);
						moveRoomToGroup(dragSourceNode, dropTargetNode, clone);
					}
				}
				else if (dropTargetNode.ImageIndex == 9)
				{
					if (dragSourceNode.Parent != dropTargetNode.Parent)
					{
						dragSourceNode.Remove();
						if (dropTargetNode.Parent != null)
						{
							dropTargetNode.Parent.Nodes.Add(clone);
							dropTargetNode.Expand();
							moveRoomToGroup(dragSourceNode, dropTargetNode.Parent, clone);
						}
					}
				}

				// Resets the last highlight from DragOver, drawing it grey when the target group
				// is hidden.
				clsRoomGroup group = dropTargetNode.Tag as clsRoomGroup;
				if ((group != null) && group.hideOutput)
				{
					highlightedNode.ForeColor = Color.LightGray;
				}
				else
				{
					highlightedNode.ForeColor = defaultColorNode.ForeColor;
				}
				highlightedNode.BackColor = defaultColorNode.BackColor;
			}
		}

		private void LecturerTreeView_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			_mouseX = e.X;
			_mouseY = e.Y;
		}

		/// <summary>
		/// Starts a drag for any node except images 0 and 13. dragSourceNode is set before
		/// DoDragDrop because DoDragDrop blocks until the drop, and the drop handler reads that
		/// field.
		/// </summary>
		private void LecturerTreeView_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
		{
			TreeNode node = (TreeNode)e.Item;

			// The payload is a bitmap because LecturerTreeView_DragEnter only allows a move for bitmap data.
			Bitmap image = (Bitmap)imageList.Images[2];
			if (node.ImageIndex != 0 && node.ImageIndex != 13)
			{
				dragSourceNode = node;
				DoDragDrop(image, DragDropEffects.All);
			}
		}

		/// <summary>
		/// Hides or shows every room of a group and greys or blackens its tree node. A null group
		/// means the rooms whose roomGroup is null, matching showGroupRooms. MakeDirty runs even
		/// when there are no rooms.
		/// </summary>
		private void setRoomsInGroupHidden(clsRoomGroup group, bool hide)
		{
			if (group != null)
			{
				for (int index = 0; index < group.totalRoom(); index++)
				{
					clsRoom room = group.getRoom(index);
					room.hideOutput = hide;
					if (hide)
					{
						room.ItemAtRoomGroupTreeView.ForeColor = Color.LightGray;
					}
					else
					{
						room.ItemAtRoomGroupTreeView.ForeColor = Color.Black;
					}
				}
			}
			else
			{
				for (int index = 0; index < roomList.TotalRoom(); index++)
				{
					clsRoom room = roomList.GetRoom(index);
					if (room.roomGroup == null)
					{
						room.hideOutput = hide;
						if (hide)
						{
							room.ItemAtRoomGroupTreeView.ForeColor = Color.LightGray;
						}
						else
						{
							room.ItemAtRoomGroupTreeView.ForeColor = Color.Black;
						}
					}
				}
			}

			MakeDirty();
		}

		/// <summary>
		/// For a selected group node, hides all its rooms and then rebuilds the group's room list
		/// so the new colours show.
		/// </summary>
		private void hideRoomsInGroup_Click(object sender, System.EventArgs e)
		{
			if (LecturerTreeView.SelectedNode != null)
			{
				if (LecturerTreeView.SelectedNode.SelectedImageIndex != 9)
				{
					clsRoomGroup group = (clsRoomGroup)LecturerTreeView.SelectedNode.Tag;
					setRoomsInGroupHidden(group, true);
					showGroupRooms(group);
				}
			}
		}

		/// <summary>
		/// Same as hideRoomsInGroup_Click but shows the rooms.
		/// </summary>
		private void showRoomsInGroup_Click(object sender, System.EventArgs e)
		{
			if (LecturerTreeView.SelectedNode != null)
			{
				if (LecturerTreeView.SelectedNode.SelectedImageIndex != 9)
				{
					clsRoomGroup group = (clsRoomGroup)LecturerTreeView.SelectedNode.Tag;
					setRoomsInGroupHidden(group, false);
					showGroupRooms(group);
				}
			}
		}

		/// <summary>
		/// Moves every section of the selected lecturer to a lecturer picked in frmSelectLecturer,
		/// reusing an existing lecturer of that name or making a new one. Sections whose slot
		/// clashes with the new lecturer lose their slot, but only after the user agrees. Answering
		/// No leaves everything unchanged.
		/// </summary>
		private void replaceLecturer_Click(object sender, System.EventArgs e)
		{
			int index = 0;
			ListViewItem selectedItem = new ListViewItem("");
			clsLecturer oldLecturer = null;
			int count = lecturerSectionListView.Items.Count;

			for (index = 0; index < count; index++)
			{
				if (lecturerSectionListView.Items[index].Selected)
				{
					selectedItem = lecturerSectionListView.Items[index];
					break;
				}
			}

			if (selectedItem.Index != -1)
			{
				oldLecturer = (clsLecturer)selectedItem.Tag;
				if (oldLecturer != null)
				{
					frmSelectLecturer form = new frmSelectLecturer();
					form.ShowDialog();
					if (form.DialogResult == DialogResult.OK)
					{
						clsLecturer newLecturer = null;
						clsLecturer existing = lecturerList.getLecturer(form.selectedLecturer.getLecturerName());
						if (existing != null)
						{
							newLecturer = existing;
						}
						else
						{
							newLecturer = new clsLecturer(form.selectedLecturer.getLecturerName());
							newLecturer.LecturerCode = form.selectedLecturer.LecturerCode;
						}

						if (newLecturer != null)
						{
							clsSection section;

							// The copy in sections fixes which sections move before any are added
							// to newLecturer. conflicts runs in step with it, one flag per
							// section.
							ArrayList sections = new ArrayList();
							ArrayList conflicts = new ArrayList();
							bool hasConflict = false;

							for (index = 0; index < oldLecturer.SectionTaught.Count; index++)
							{
								section = (clsSection)oldLecturer.SectionTaught[index];
								sections.Add(section);
								conflicts.Add(false);
								if (section.theSlot.Count > 0)
								{
									clsSlot slot = (clsSlot)slotList[(int)section.theSlot[0]];
									// A false result from VerifyLecturerConflict marks a clash for
									// that section. Only each section's first slot is checked.
									if (VerifyLecturerConflict(slot, newLecturer, false) == false)
									{
										hasConflict = true;
										conflicts[index] = true;
									}
								}
							}

							if (hasConflict == true)
							{
								DialogResult answer = MessageBox.Show("The lecturer you are about to replace has time slot conflict.\nThe slot assignment will be removed if you continue with the operation.\nDo you want to proceed?", "Replace Lecturer", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
								if (answer == DialogResult.Yes)
								{
									hasConflict = false;
								}
							}

							if (hasConflict == false)
							{
								for (index = 0; index < sections.Count; index++)
								{
									section = (clsSection)sections[index];
									newLecturer.AddSectionTaught(section);
									section.theLecturer = newLecturer;
									section.ItemAtTreeView.Text = section.showSectionWithLecturer();

									// Every moved section is unlocked, before the clashing ones
									// lose their slot: a locked section keeps its slot.
									section.isLock = false;
									if ((bool)conflicts[index] == true)
									{
										RemoveSectionSlotAssignment(section, false);
									}
								}

								// The old lecturer is removed from lecturerList, and newLecturer
								// is added, after all sections have moved.
								lecturerList.DeleteNode(oldLecturer);
								lecturerList.AddNode(newLecturer);
								refreshLecturerList();
								RefreshScheduleGrid(false);
								MakeDirty();
							}
						}
					}
				}
			}
		}

		private void refreshSectionTexts_Click(object sender, System.EventArgs e)
		{
			RefreshSectionNodeTexts();
		}

		/// <summary>
		/// The title text box and its label are only usable while the box is ticked.
		/// </summary>
		private void chkNoteTitle_CheckedChanged(object sender, System.EventArgs e)
		{
			lblNoteTitle.Enabled = chkNoteTitle.Checked;
			txtNoteTitle.Enabled = chkNoteTitle.Checked;
		}

		private void txtNoteTitle_TextChanged(object sender, System.EventArgs e)
		{
			MakeDirty();
		}

		/// <summary>
		/// Hides or shows the room selected in groupRoomListView and recolours both its list row
		/// and its tree node so the two views agree.
		/// </summary>
		private void setSelectedGroupRoomHidden(bool hide)
		{
			ListViewItem selectedItem = new ListViewItem("");
			int count = groupRoomListView.Items.Count;

			for (int index = 0; index < count; index++)
			{
				if (groupRoomListView.Items[index].Selected)
				{
					selectedItem = groupRoomListView.Items[index];
					break;
				}
			}

			if (selectedItem.Index != -1)
			{
				clsRoom room = (clsRoom)selectedItem.Tag;
				room.hideOutput = hide;
				if (hide)
				{
					selectedItem.ForeColor = Color.LightGray;
					room.ItemAtRoomGroupTreeView.ForeColor = Color.LightGray;
				}
				else
				{
					selectedItem.ForeColor = Color.Black;
					room.ItemAtRoomGroupTreeView.ForeColor = Color.Black;
				}

				groupRoomListView.Focus();
				MakeDirty();
			}
		}

		/// <summary>
		/// Delete in the group room list and the Remove from Group menu item both go through
		/// roomMenuDeleteRoom_Click.
		/// </summary>
		private void groupRoomListView_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode.Equals(Keys.Delete))
			{
				Cursor.Current = Cursors.WaitCursor;
				roomMenuDeleteRoom_Click();
				Cursor.Current = Cursors.Default;
			}
		}

		private void removeFromGroup_Click(object sender, System.EventArgs e)
		{
			roomMenuDeleteRoom_Click();
		}

		private void roomGroupListHideRoom_Click(object sender, System.EventArgs e)
		{
			setSelectedGroupRoomHidden(true);
		}

		private void hideGroupRoom_Click(object sender, System.EventArgs e)
		{
			setSelectedGroupRoomHidden(true);
		}

		/// <summary>
		/// Each of these menu items passes its own fixed number to HighlightGroupNode. The clear
		/// item below passes 0.
		/// </summary>
		private void mnuHighlightConflictColor5_Click(object sender, System.EventArgs e)
		{
			HighlightGroupNode(5, null, true);
		}

		private void mnuHighlightConflictColor6_Click(object sender, System.EventArgs e)
		{
			HighlightGroupNode(6, null, true);
		}

		private void mnuHighlightConflictColor7_Click(object sender, System.EventArgs e)
		{
			HighlightGroupNode(7, null, true);
		}

		private void mnuHighlightConflictColor8_Click(object sender, System.EventArgs e)
		{
			HighlightGroupNode(8, null, true);
		}

		private void mnuHighlightConflictColor9_Click(object sender, System.EventArgs e)
		{
			HighlightGroupNode(9, null, true);
		}

		private void mnuHighlightConflictColor10_Click(object sender, System.EventArgs e)
		{
			HighlightGroupNode(10, null, true);
		}

		private void mnuHighlightConflictColor11_Click(object sender, System.EventArgs e)
		{
			HighlightGroupNode(11, null, true);
		}

		private void mnuClearConflictHighlight_Click(object sender, System.EventArgs e)
		{
			HighlightGroupNode(0, null, true);
		}

		/// <summary>
		/// Clears all highlighting and marks the schedule changed.
		/// </summary>
		private void mnuClearHighlightAndSaveState_Click(object sender, System.EventArgs e)
		{
			ClearHighLight();
			MakeDirty();
		}

		private void toolBarCourseTree_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			int index = 0;
			// Dispatch follows button position in toolBarCourseTree, so reordering the buttons changes what each
			// one does.
			index = toolBarCourseTree.Buttons.IndexOf(e.Button);
			switch (index)
			{
				case 0:
					AddCourse();
					break;
				// Edit acts on whichever control has focus. In CourseTreeView, only a node with
				// selected image 3 holds a clsSection in its Tag.
				case 1: //edit button
					if (courseList.Focused)
					{
						EditSection(true);
					}
					else if (CourseTreeView.Focused)
					{
						if (CourseTreeView.SelectedNode != null)
						{
							if (CourseTreeView.SelectedNode.SelectedImageIndex == 3)
							{
								clsSection section = (clsSection)CourseTreeView.SelectedNode.Tag;
								EditASection(section);
								CourseTreeView.Focus();
							}
						}
					}

					break;
				case 2:
					Cursor.Current = Cursors.WaitCursor;
					DeleteSelectedCourseGroupNode();
					CourseTreeView.Focus();
					Cursor.Current = Cursors.Default;
					break;
				case 3:
					AddNewCourseGroup();
					break;
				case 4:
					RefreshCourseGroupTree();
					break;
				// Expands every node under the first root node.
				case 5: //expand all button
					CourseTreeView.Nodes[0].ExpandAll();
					break;
				default:
					break;
			}
		}
	}
}
