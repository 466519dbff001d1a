/*
 * Holds the scheduler form's handlers for hiding and showing lecturers, rooms and course groups in
 * output, keeping the list of cross-check timetables, testing slots for lecturer clashes against
 * those timetables, removing slot assignments, moving sections between course groups, and acting
 * on the selected row of the lecturer-section list. Tree handlers find their target with GetNodeAt
 * at the last recorded mouse point (_mouseX, _mouseY). List handlers use the first selected
 * ListView row. Node ImageIndex tells node kinds apart: 13 is a course group and 3 is a section.
 * Most handlers change flags on model objects, refresh the affected view, then call MakeDirty.
 * Dialog-driven changes apply only when the dialog returns OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;

namespace Scheduler {
    public partial class frmSchedule : System.Windows.Forms.Form {

        /// <summary>
        /// Asks for confirmation, then pushes the timetable's data into the program database in
        /// three passes: updateLecturer for each lecturer, insertNewRoom for each room, and
        /// insertCourse for course codes taken from the section list. Choosing No changes nothing.
        /// </summary>
        public void synchronizeData() {
            DialogResult i = MessageBox.Show("Synchronization will update the database of the program with the data of this timetable.\nDo you want to synchronize the database with the data of this timetable?", "Synchronize Data", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

            if (i == DialogResult.Yes) {
                Cursor.Current = Cursors.WaitCursor;

                // The lecturer list is a linked list. FirstNode starts the walk and nextNode is
                // followed until it returns null, so an empty list gives no calls.
                for (clsLecturer lect = lecturerList.FirstNode(); lect != null; lect = lect.nextNode) {
                    updateLecturer(lect);
                }

                // Rooms are read by position from 0 to TotalRoom() - 1.
                for (int k = 0; k < roomList.TotalRoom(); k++) {
                    clsRoom room = roomList.GetRoom(k);
                    insertNewRoom(room);
                }

                // sec3 holds the section whose course was inserted last. insertCourse runs only
                // when the course code differs from that one, so each run of adjacent sections
                // with the same code gives one call. For example, codes A, A, B, A give three
                // calls: A, B, then A again.
                clsSection section = theSectionList.FirstNode();
                clsSection sec3 = null;
                while (section != null) {
                    if (sec3 == null || section.CourseCode != sec3.CourseCode) {
                        insertCourse(section);
                        sec3 = section;
                    }

                    section = section.nextNode;
                }

                // The cursor is put back only on the Yes path, because the wait cursor is set only
                // on that path.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Only sets the flag. Every caller in this file refreshes the lecturer list and calls
        /// MakeDirty itself, which lets the bulk loops do one refresh after all lecturers are
        /// changed rather than one per lecturer.
        /// </summary>
        private void SetLecturerHidden(clsLecturer lecturer, bool hide) {
            lecturer.hideLecturer = hide;
        }

        /// <summary>
        /// Sets hideOutput on every entry of courseGroupList. The tree is then rebuilt once and the
        /// timetable marked changed once, after the whole loop.
        /// </summary>
        private void SetAllCourseGroupsHidden(bool hide) {
            for (int i = 0; i < courseGroupList.Count; i++) {
                clsCourseGroup group = (clsCourseGroup)courseGroupList[i];
                group.hideOutput = hide;
            }

            RefreshCourseGroupTree();
            MakeDirty();
        }

        /// <summary>
        /// Acts on the node under the last recorded mouse point (_mouseX, _mouseY). Only course-group nodes
        /// (image 13) change. The node is greyed out when hidden but its colour is not restored
        /// when shown, and the timetable is marked dirty even when the node is not a group.
        /// </summary>
        private void SetPointedCourseGroupHidden(bool hide) {
            TreeNode node = CourseTreeView.GetNodeAt(_mouseX, _mouseY);
            if (node != null) {
                if (node.ImageIndex == 13) {
                    clsCourseGroup group = (clsCourseGroup)node.Tag;
                    group.hideOutput = hide;
                    if (hide) {
                        node.ForeColor = Color.LightGray;
                    }
                }

                MakeDirty();
            }
        }

        /// <summary>
        /// Enables the group-only items when the mouse is over a course-group node (image 13), and
        /// the other items otherwise. menuAvailablePartOfDay is enabled only outside spring, but is never re-enabled
        /// when isSpring is 1. Nothing changes when there is no node under the mouse.
        /// </summary>
        private void CourseGroupMenu_Popup(object sender, EventArgs e) {
            TreeNode node = CourseTreeView.GetNodeAt(_mouseX, _mouseY);
            if (node != null) {
                if (node.ImageIndex == 13) {
                    menuRenameCourseGroup.Enabled = true;
                    menuRemoveCourseGroupSlotAssignment.Enabled = true;
                    if (clsVar.isSpring != 1) {
                        menuAvailablePartOfDay.Enabled = true;
                    }

                    menuChangeClassSize.Enabled = true;
                    menuGroupSectionInfo.Enabled = false;
                    menuEditCourseGroupSection.Enabled = false;
                    menuLocateInGroupTree.Enabled = false;
                } else {
                    menuRenameCourseGroup.Enabled = false;
                    menuRemoveCourseGroupSlotAssignment.Enabled = false;
                    menuAvailablePartOfDay.Enabled = false;
                    menuChangeClassSize.Enabled = false;
                    menuGroupSectionInfo.Enabled = true;
                    menuEditCourseGroupSection.Enabled = true;
                    menuLocateInGroupTree.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Opens the cross-check dialog on the current list and FileID. On OK the form's list is
        /// rebuilt from the dialog's list. On any other result the list is left as it was.
        /// </summary>
        private void EditCrossCheckFiles_Click(object sender, EventArgs e) {
            frmCrossCheckFile form = new frmCrossCheckFile(crossCheckFileList, FileID);
            form.ShowDialog();
            if (form.DialogResult == DialogResult.OK) {
                // New ListViewItems are built from each dialog row's text, second column and Tag
                // instead of adding the dialog's own items, because a ListViewItem cannot belong
                // to two ListViews at once. The Tag carries the cross-check schedule ID across.
                crossCheckFileList.Items.Clear();
                for (int i = 0; i < form.fileListView.Items.Count; i++) {
                    ListViewItem item = new ListViewItem(form.fileListView.Items[i].Text);
                    item.SubItems.Add(form.fileListView.Items[i].SubItems[1].Text);
                    item.Tag = form.fileListView.Items[i].Tag;
                    crossCheckFileList.Items.Add(item);
                }

                MakeDirty();
            }
        }

        /// <summary>
        /// Hides the lecturer of the first selected row in the lecturer-section list. Any other
        /// selected rows are ignored.
        /// </summary>
        private void HideLecturer_Click(object sender, EventArgs e) {
            int itemIndex = 0;
            clsLecturer lecturer = null;
            int itemCount = lecturerSectionListView.Items.Count;

            // curItem starts as a new item that is not in any ListView, so its Index is -1. If no
            // row is selected it stays that way, and the Index check below skips the whole action.
            ListViewItem curItem = new ListViewItem("");
            for (; itemIndex < itemCount; itemIndex++) {
                if (lecturerSectionListView.Items[itemIndex].Selected) {
                    curItem = lecturerSectionListView.Items[itemIndex];
                    break;
                }
            }

            if (curItem.Index != -1) {
                lecturer = (clsLecturer)curItem.Tag;
                // Rows with a null Tag are skipped, so only rows tied to a lecturer change
                // anything.
                if (lecturer != null) {
                    SetLecturerHidden(lecturer, true);
                    refreshLecturerList();
                    MakeDirty();
                }
            }
        }

        /// <summary>
        /// Same selection steps as HideLecturer_Click, but clears the hidden flag of the selected
        /// row's lecturer.
        /// </summary>
        private void ShowLecturer_Click(object sender, EventArgs e) {
            int itemIndex = 0;
            clsLecturer lecturer = null;
            int itemCount = lecturerSectionListView.Items.Count;

            ListViewItem curItem = new ListViewItem("");
            for (; itemIndex < itemCount; itemIndex++) {
                if (lecturerSectionListView.Items[itemIndex].Selected) {
                    curItem = lecturerSectionListView.Items[itemIndex];
                    break;
                }
            }

            if (curItem.Index != -1) {
                lecturer = (clsLecturer)curItem.Tag;
                if (lecturer != null) {
                    SetLecturerHidden(lecturer, false);
                    refreshLecturerList();
                    MakeDirty();
                }
            }
        }

        /// <summary>
        /// Hides every lecturer in the linked list. The list view is refreshed and the timetable
        /// marked changed once, after the loop, even when the list is empty.
        /// </summary>
        private void HideAllLecturers_Click(object sender, EventArgs e) {
            for (clsLecturer lecturer = lecturerList.FirstNode(); lecturer != null; lecturer = lecturer.nextNode) {
                SetLecturerHidden(lecturer, true);
            }

            refreshLecturerList();
            MakeDirty();
        }

        private void ShowAllLecturers_Click(object sender, EventArgs e) {
            for (clsLecturer lecturer = lecturerList.FirstNode(); lecturer != null; lecturer = lecturer.nextNode) {
                SetLecturerHidden(lecturer, false);
            }

            refreshLecturerList();
            MakeDirty();
        }

        /// <summary>
        /// The four course-group handlers below only forward to the pointed-node or all-groups
        /// helpers, with true to hide and false to show.
        /// </summary>
        private void HideCourseGroup_Click(object sender, EventArgs e) {
            SetPointedCourseGroupHidden(true);
        }

        private void ShowCourseGroup_Click(object sender, EventArgs e) {
            SetPointedCourseGroupHidden(false);
        }

        private void HideAllCourseGroups_Click(object sender, EventArgs e) {
            SetAllCourseGroupsHidden(true);
        }

        private void ShowAllCourseGroups_Click(object sender, EventArgs e) {
            SetAllCourseGroupsHidden(false);
        }

        /// <summary>
        /// Runs RemoveSection with no arguments under a wait cursor.
        /// </summary>
        private void ScheduleSections_Click(object sender, EventArgs e) {
            Cursor.Current = Cursors.WaitCursor;
            RemoveSection();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// The wait cursor covers the deleteSelectedRoomOrGroup call.
        /// </summary>
        private void menuRemoveRoom_Click(object sender, EventArgs e) {
            Cursor.Current = Cursors.WaitCursor;
            deleteSelectedRoomOrGroup();
            Cursor.Current = Cursors.Default;
        }

        private void menuHideRoom_Click(object sender, EventArgs e) {
            setSelectedRoomHidden(true);
        }

        private void menuShowRoom_Click(object sender, EventArgs e) {
            setSelectedRoomHidden(false);
        }

        /// <summary>
        /// Clears hideOutput on every room by position. The room list view is redrawn once after
        /// the loop.
        /// </summary>
        private void ShowAllRooms_Click(object sender, EventArgs e) {
			clsRoom room;            
			
			for (int i = 0; i < roomList.TotalRoom(); i++) {
				room = roomList.GetRoom(i);
				room.hideOutput = false;
			}            
            
			RefreshRoomListView();
			MakeDirty();
        }

        /// <summary>
        /// Mirror of ShowAllRooms_Click that sets hideOutput on every room.
        /// </summary>
        private void HideAllRooms_Click(object sender, EventArgs e) {
			clsRoom room;            
			
			for (int i = 0; i < roomList.TotalRoom(); i++) {
				room = roomList.GetRoom(i);
				room.hideOutput = true;
			}            
            
			RefreshRoomListView();
			MakeDirty();
        }

        /// <summary>
        /// Opens the room picker. On OK, rooms whose keys are in selectedRooms are hidden and rooms
        /// in unselectedRooms are shown. Rooms in neither list keep their flag. The selected list
        /// is applied first, so a key in both lists ends up shown.
        /// </summary>
        public void hideShowFewRooms() {
            frmSelectRoom form = new frmSelectRoom(roomList);
            form.ShowDialog();
            if (form.DialogResult == DialogResult.OK) {
                int i = 0;
                while (i < form.selectedRooms.Count) {
                    string key = (string)form.selectedRooms[i];
                    // GetRoom is looked up by the string key that the picker returned.
                    clsRoom room = roomList.GetRoom(key);
                    room.hideOutput = true;
                    i++;
                }

                i = 0;
                while (i < form.unselectedRooms.Count) {
                    string key = (string)form.unselectedRooms[i];
                    clsRoom room = roomList.GetRoom(key);
                    room.hideOutput = false;
                    i++;
                }

                RefreshRoomListView();
                MakeDirty();
            }
        }

        /// <summary>
        /// The button and the menu item both open the same lecturer picker.
        /// </summary>
        private void HideShowFewLecturers_Click(object sender, EventArgs e) {
            hideShowFewLecturers();
        }

        private void HideShowFewLecturersMenu_Click(object sender, EventArgs e) {
            hideShowFewLecturers();
        }

        /// <summary>
        /// Same two-pass pattern as hideShowFewRooms. Lecturers named in selectedLecturers are
        /// hidden, then those in unselectedLecturers are shown. The keys are passed to
        /// lecturerList.getLecturer.
        /// </summary>
        public void hideShowFewLecturers() {
            frmSelectFewLecturer form = new frmSelectFewLecturer(lecturerList);
            form.ShowDialog();
            if (form.DialogResult == DialogResult.OK) {
                int i = 0;
                while (i < form.selectedLecturers.Count) {
                    string key = (string)form.selectedLecturers[i];
                    clsLecturer lecturer = lecturerList.getLecturer(key);
                    SetLecturerHidden(lecturer, true);
                    i++;
                }

                i = 0;
                while (i < form.unselectedLecturers.Count) {
                    string key = (string)form.unselectedLecturers[i];
                    clsLecturer lecturer = lecturerList.getLecturer(key);
                    SetLecturerHidden(lecturer, false);
                    i++;
                }

                refreshLecturerList();
                MakeDirty();
            }
        }

        /// <summary>
        /// Linear search of courseGroupList using string.Equals, which is case-sensitive. With
        /// duplicate names the first group in list order wins. The method returns null when no name
        /// matches, and groupName itself must not be null.
        /// </summary>
        private clsCourseGroup FindCourseGroupByName(string groupName) {
            for (int i = 0; i < courseGroupList.Count; i++) {
                clsCourseGroup group = (clsCourseGroup)courseGroupList[i];
                if (groupName.Equals(group.Name)) {
                    return group;
                }
            }

            return null;
        }

        /// <summary>
        /// Same picker pattern as for rooms and lecturers, but groups are found by name through
        /// FindCourseGroupByName. Names that match no group return null and are skipped rather than
        /// failing.
        /// </summary>
        public void hideShowFewCourseGroups() {
            frmSelectFewGroup form = new frmSelectFewGroup(courseGroupList);
            form.ShowDialog();
            if (form.DialogResult == DialogResult.OK) {
                int i = 0;
                while (i < form.selectedGroups.Count) {
                    string key = (string)form.selectedGroups[i];
                    clsCourseGroup selectedGroup = FindCourseGroupByName(key);
                    if (selectedGroup != null) {
                        selectedGroup.hideOutput = true;
                    }

                    i++;
                }

                i = 0;
                while (i < form.unselectedGroups.Count) {
                    string key = (string)form.unselectedGroups[i];
                    clsCourseGroup unselectedGroup = FindCourseGroupByName(key);
                    if (unselectedGroup != null) {
                        unselectedGroup.hideOutput = false;
                    }

                    i++;
                }

                RefreshCourseGroupTree();
                MakeDirty();
            }
        }

        private void HideShowFewCourseGroups_Click(object sender, EventArgs e) {
            hideShowFewCourseGroups();
        }

        private void HideShowFewCourseGroupsMenu_Click(object sender, EventArgs e) {
            hideShowFewCourseGroups();
        }

        private void HideShowFewRooms_Click(object sender, EventArgs e) {
            hideShowFewRooms();
        }

        private void HideShowFewRoomsMenu_Click(object sender, EventArgs e) {
            hideShowFewRooms();
        }

        /// <summary>
        /// Selects the constraint node under the mouse, runs DetermineDoubleClick, then clears any pending cut and
        /// copy so they do not apply to the new selection.
        /// </summary>
        private void SelectConstraintNode_Click(object sender, EventArgs e) {
            TreeNode node = groupTree.GetNodeAt(_mouseX, _mouseY);
            if (node != null) {
                groupTree.SelectedNode = node;
                Cursor.Current = Cursors.WaitCursor;
                DetermineDoubleClick();
                undoCut();
                vparent.undoCopy();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Removes the first selected cross-check row after a Yes confirmation, then moves the
        /// selection so the list keeps a selected row. The Index -1 sentinel works as in
        /// HideLecturer_Click.
        /// </summary>
        private void RemoveSelectedCrossCheckFile() {
            int itemIndex = 0;
            int itemCount = crossCheckFileList.Items.Count;

            ListViewItem curItem = new ListViewItem("");
            for (; itemIndex < itemCount; itemIndex++) {
                if (crossCheckFileList.Items[itemIndex].Selected) {
                    curItem = crossCheckFileList.Items[itemIndex];
                    break;
                }
            }

            if (curItem.Index != -1) {
                DialogResult answer = MessageBox.Show("Are you sure you would like to remove the selected cross check file?", "Remove Cross Check File", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                if (answer == DialogResult.Yes) {
                    // The index is read before Remove, because after removal the item no longer
                    // belongs to the list.
                    itemIndex = curItem.Index;
                    curItem.Remove();
                    // The row now at the same index is selected, or the one before it when the
                    // last row was removed. For example, with three rows, removing index 2 leaves
                    // two rows and selects index 1. Removing index 0 selects the row that moved up
                    // to index 0. When the list becomes empty nothing is selected and focus is not
                    // moved.
                    if (crossCheckFileList.Items.Count > 0) {
                        if (itemIndex < crossCheckFileList.Items.Count) {
                            crossCheckFileList.Items[itemIndex].Selected = true;
                        } else {
                            crossCheckFileList.Items[itemIndex - 1].Selected = true;
                        }

                        crossCheckFileList.Focus();
                    }
                }
            }
        }

        private void RemoveCrossCheckFile_Click(object sender, EventArgs e) {
            RemoveSelectedCrossCheckFile();
        }

        /// <summary>
        /// Pressing Delete in the list gives the same removal as the menu item, including the
        /// confirmation.
        /// </summary>
        private void CrossCheckFileList_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode.Equals(Keys.Delete)) {
                RemoveSelectedCrossCheckFile();
            }
        }

        /// <summary>
        /// Reads one schedule's name and creation date by ID. When a row is found it appends a list
        /// row holding the name, the short date and a Tag of the ID, and returns true. It returns
        /// false when no row matches or when anything throws.
        /// </summary>
        private bool AddCrossCheckSchedule(int scheduleId) {
            try {
                bool flag = true;
                DateTime dateTime = DateTime.Now;
                string scheduleName = "";
                string connectionString = scheduleConnection.ConnectionString.ToString();
                // OleDb binds parameters by position to the ? marker, so the name "@ID" given
                // below is not used for the match.
                string queryString = "SELECT ScheduleName, DateCreated FROM Schedules WHERE ID = ?";
                OleDbConnection oleDbConnection = new OleDbConnection(connectionString);
                OleDbCommand oleDbCommand = new OleDbCommand(queryString, oleDbConnection);
                oleDbCommand.Parameters.AddWithValue("@ID", scheduleId);
                oleDbConnection.Open();
                OleDbDataReader oleDbDataReader = oleDbCommand.ExecuteReader();
                // Only the first matching row is read. The reader and the connection are closed
                // before the list is touched.
                if (oleDbDataReader.Read()) {
                    scheduleName = oleDbDataReader.GetString(0);
                    dateTime = oleDbDataReader.GetDateTime(1);
                    oleDbDataReader.Close();
                    oleDbConnection.Close();
                    ListViewItem listViewItem = new ListViewItem(scheduleName);
                    listViewItem.SubItems.Add(dateTime.ToShortDateString());
                    listViewItem.Tag = scheduleId;
                    crossCheckFileList.Items.Add(listViewItem);
                } else {
                    flag = false;
                }

                return flag;
            } catch {
                return false;
            }
        }

        /// <summary>
        /// Selects the node under the mouse, then treats any node whose SelectedImageIndex is not 3
        /// as a constraint group and passes its Tag to SetGroupConstraint.
        /// </summary>
        private void EditConstraintGroup_Click(object sender, EventArgs e) {
            TreeNode node = groupTree.GetNodeAt(_mouseX, _mouseY);
            if (node != null) {
                groupTree.SelectedNode = node;
                if (groupTree.SelectedNode.SelectedImageIndex != 3) {
                    SetGroupConstraint((clsGroup)groupTree.SelectedNode.Tag);
                }
            }
        }

        /// <summary>
        /// In the constraint tree a section node's Tag is a clsSectionInGroup wrapper, so the
        /// section to edit is its theSection. Nodes that are not sections do nothing.
        /// </summary>
        private void EditConstraintSection_Click(object sender, EventArgs e) {
            TreeNode node = groupTree.GetNodeAt(_mouseX, _mouseY);
            if (node != null && node.ImageIndex == 3) {
                clsSectionInGroup sectionInGroup = (clsSectionInGroup)node.Tag;
                EditASection(sectionInGroup.theSection);
            }
        }

        /// <summary>
        /// In the course-group tree a section node's Tag is the clsSection itself, with no wrapper.
        /// </summary>
        private void EditCourseGroupSection_Click(object sender, EventArgs e) {
            TreeNode node = CourseTreeView.GetNodeAt(_mouseX, _mouseY);
            if (node != null && node.ImageIndex == 3) {
                clsSection section = (clsSection)node.Tag;
                EditASection(section);
            }
        }

        /// <summary>
        /// Copies the check box state straight into the shared GeneralData flag whenever it
        /// changes.
        /// </summary>
        private void DoNotCrossCheck_CheckedChanged(object sender, EventArgs e) {
            GeneralData.doNotCrossCheck = DoNotCrossCheck.Checked;
        }

        /// <summary>
        /// Returns false as soon as any lecturer-taught section in slot.tempCourseList would clash
        /// with a section that the same lecturer teaches on the same day in any cross-check
        /// timetable. It returns true otherwise, including when tempCourseList or
        /// crossCheckSchedules is empty.
        /// </summary>
        private bool IsSlotFreeInCrossCheckSchedules(clsSlot slot) {
            int otherStart = 0;
            int end = 0;
            int start = 0;
            int otherEnd = 0;
            
            // The candidate's day is worked out once, from this timetable's numbering of
            // slot.slotID, and compared as a string with the other timetable's day.
            string str = getDayString(slot.slotID);
            for (int i = 0; i < slot.tempCourseList.Count; i++) {
                clsSection section = (clsSection)slot.tempCourseList[i];
                // Sections without a lecturer cannot clash across timetables and are skipped
                // untouched.
                if (section.theLecturer != null) {
                    // The section is given this slot for a moment so getSectionTimeRange can work out its start
                    // and end times. theSlot is cleared on every path out of the loop body, so the
                    // section never keeps the trial slot.
                    section.theSlot.Clear();
                    section.theSlot.Add(slot.slotID);
                    getSectionTimeRange(section, ref start, ref end);
                    clsLecturer theLecturer = section.theLecturer;
                    for (int j = 0; j < crossCheckSchedules.Count; j++) {
                        frmSchedule schedule = (frmSchedule)crossCheckSchedules[j];
                        // Lecturers are matched across timetables by name only. A timetable with
                        // no lecturer of that name gives null and is passed over.
                        clsLecturer lecturer = schedule.lecturerList.getLecturer(theLecturer.getLecturerName());
                        if (lecturer != null) {
                            int sectionIndex = 0;

                            while (sectionIndex < lecturer.SectionTaught.Count) {
                                clsSection section2 = (clsSection)lecturer.SectionTaught[sectionIndex];
                                // Sections in the other timetable that have no slot are skipped.
                                // For those that have one, only the first slot decides the day.
                                if (section2.theSlot.Count > 0) {
                                    string dayString = schedule.getDayString((int)section2.theSlot[0]);
                                    // Only sections on the same day are compared, and the other
                                    // timetable's own getDayString and getSectionTimeRange are used, so its slot
                                    // numbering is read on its own terms.
                                    if (str.Equals(dayString)) {
                                        schedule.getSectionTimeRange(section2, ref otherStart, ref otherEnd);
                                        // Half-open overlap test. A start inside [otherStart,
                                        // otherEnd) clashes, and an end inside (otherStart,
                                        // otherEnd] clashes. For example, 9–11 against 10–12
                                        // clashes because the end 11 lies in (10, 12], while 12–13
                                        // after 10–12 does not because the start 12 is not less
                                        // than 12. A section that fully encloses the other one
                                        // (8–13 against 10–12) clashes because it starts before
                                        // and ends after otherStart.
                                        if ((start >= otherStart && start < otherEnd) || (start < otherStart && end > otherStart)) {
                                            section.theSlot.Clear();
                                            return false;
                                        }

                                        if ((end > otherStart) && end <= otherEnd) {
                                            section.theSlot.Clear();
                                            return false;
                                        }
                                    }
                                }

                                sectionIndex++;
                            }
                        }
                    }

                    section.theSlot.Clear();
                }
            }

            return true;
        }

        /// <summary>
        /// Same clash test as IsSlotFreeInCrossCheckSchedules, but for a lecturer alone. A
        /// throwaway section holding only this slot is used to get the slot's start and end from
        /// getSectionTimeRange. A null lecturer always counts as free.
        /// </summary>
        private bool IsLecturerFreeInCrossCheckSchedules(clsSlot slot, clsLecturer theLecturer) {
            // start and end come from the candidate slot alone. They are worked out once before
            // the loops and reused for every cross-check comparison.
            int start = 0;
            int end = 0;
            int otherStart = 0;
            int otherEnd = 0;

            string dayString = getDayString(slot.slotID);
            if (theLecturer != null) {
                clsSection section = new clsSection();
                section.theSlot.Add(slot.slotID);
                getSectionTimeRange(section, ref start, ref end);
                // Each cross-check timetable's lecturer with the same name is scanned the same way
                // as in IsSlotFreeInCrossCheckSchedules, and the method returns false on the first
                // overlap.
                for (int i = 0; i < crossCheckSchedules.Count; i++) {
                    frmSchedule schedule = (frmSchedule)crossCheckSchedules[i];
                    clsLecturer lecturer = schedule.lecturerList.getLecturer(theLecturer.getLecturerName());
                    if (lecturer != null) {
                        for (int j = 0; j < lecturer.SectionTaught.Count; j++) {
                            clsSection section2 = (clsSection)lecturer.SectionTaught[j];
                            if (section2.theSlot.Count > 0) {
                                string dayString2 = schedule.getDayString((int)section2.theSlot[0]);
                                if (dayString.Equals(dayString2)) {
                                    schedule.getSectionTimeRange(section2, ref otherStart, ref otherEnd);
                                    if ((start >= otherStart && start < otherEnd) || (start < otherStart && end > otherStart)) {
                                        return false;
                                    }

                                    if ((end > otherStart) && end <= otherEnd) {
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Adds sections picked in a dialog to the slot of an already scheduled section in the
        /// constraint tree. Each pick is checked and confirmed one at a time, and views refresh
        /// only if at least one section was moved.
        /// </summary>
        private void ManualMergeSection_Click(object sender, EventArgs e) {
            TreeNode node = groupTree.GetNodeAt(_mouseX, _mouseY);
            if (node != null) {
                // The merge target must be a section node (image 3). A group node shows an error
                // and stops.
                if (node.ImageIndex != 3) {
                    MessageBox.Show("Please select a section.", "Manual Merge Section Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                clsSectionInGroup sectionInGroup = (clsSectionInGroup)node.Tag;
                // A section with no slot has no target slot to merge into, so the else branch
                // reports this instead.
                if (sectionInGroup.theSection.theSlot.Count > 0) {
                    frmSelectConstraintTree form = new frmSelectConstraintTree(theGroupTree, sectionInGroup.theSection, theSectionList, true);
                    form.ShowDialog();
                    if (form.DialogResult == DialogResult.OK) {
                        // flag records whether any pick was actually placed. If every pick failed
                        // the check or was declined, nothing is refreshed or marked changed.
                        bool flag = false;
                        // The merge target is the slot of the chosen section's first assigned
                        // slot. tempCourseList is reset for each candidate, so isManualInsertPassed checks only
                        // that one section against the slot.
                        clsSlot slot = (clsSlot)slotList[(int)sectionInGroup.theSection.theSlot[0]];

                        for (int j = 0; j < form.selectedSection.Count; j++) {
                            clsSection mergeSection = (clsSection)form.selectedSection[j];
                            slot.tempCourseList.Clear();
                            slot.tempCourseList.Add(mergeSection);
                            if (isManualInsertPassed(slot, true, true)) {
                                DialogResult answer;
                                // A pick that already has a slot is moved only after the user
                                // agrees. An unscheduled pick is placed without asking.
                                if (mergeSection.theSlot.Count > 0) {
                                    int currentSlot = (int)mergeSection.theSlot[0];
                                    answer = MessageBox.Show("The section: " + mergeSection.showSectionWithLecturer() + " is currently assigned to slot: " + currentSlot + ".\nDo you want to change the current slot assignment to the new one?", "Remove Section", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                                } else {
                                    answer = DialogResult.Yes;
                                }

                                if (answer == DialogResult.Yes) {
                                    // The pick's old slots are cleared before course_loop_Down
                                    // places it in the target slot. It is given the lock state of
                                    // the section it is merged with.
                                    mergeSection.theSlot.Clear();
                                    course_loop_Down(mergeSection, slot, sectionInGroup.theSection.isLock);
                                    flag = true;
                                }
                            }
                        }

                        if (flag) {
                            refreshLecturerList();
                            RefreshScheduleGrid(false);
                            MakeDirty();
                        }
                    }
                } else {
                    MessageBox.Show("You can only manual add a merge to a section has been assigned with a slot.", "Manual Merge Section Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Clears the highlights and marks the timetable changed.
        /// </summary>
        private void ClearHighLight_Click(object sender, EventArgs e) {
            ClearHighLight();
            MakeDirty();
        }

        /// <summary>
        /// On a section node, clears that one section's slot assignment at once, with no
        /// confirmation and no refresh here. On any other node, after confirmation, treats the Tag
        /// as a clsGroup and clears its whole subtree, then refreshes the lecturer list, the main
        /// list, the container course list and the alert view.
        /// </summary>
        private void RemoveConstraintSlotAssignment_Click(object sender, EventArgs e) {
            TreeNode node = groupTree.GetNodeAt(_mouseX, _mouseY);
            if (node != null) {
                if (node.ImageIndex == 3) {
                    clsSectionInGroup sectionInGroup = (clsSectionInGroup)node.Tag;
                    RemoveSectionSlotAssignment(sectionInGroup.theSection, true);
                    return;
                }

                DialogResult answer = MessageBox.Show("Are you sure you want to remove the slot assignment for all the unlocked sections in this group?", "Remove Section Slot Assignment", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                if (answer == DialogResult.Yes) {
                    clsGroup group = (clsGroup)node.Tag;
                    RemoveGroupSlotAssignments(group);
                    refreshLecturerList();
                    showList(isDisplayLecturer);
                    ShowContainerCourseList();
                    updateViewAlert();
                    MakeDirty();
                }
            }
        }

        /// <summary>
        /// Depth-first over the constraint tree: child groups are handled before the group's own
        /// sections, and each section is passed with false. Recursion depth equals how deeply the
        /// groups are nested.
        /// </summary>
        private void RemoveGroupSlotAssignments(clsGroup group) {
            clsGroup node = group.childList.FirstNode();
            while (node != null) {                
				RemoveGroupSlotAssignments(node);
				node = node.nextNode;
            }

            clsSectionInGroup sectionInGroup = group.sectionList.FirstNode();
            while (sectionInGroup != null) {                
				RemoveSectionSlotAssignment(sectionInGroup.theSection, false);
				sectionInGroup = sectionInGroup.nextNode;
            }
        }

        /// <summary>
        /// Clears slot assignments from the course-group tree at three scopes. A group node (13)
        /// covers the sections it reports. A section node (3) covers that section alone, with no
        /// prompt. Any other node covers every section in theSectionList. Both group-wide scopes
        /// ask first and then refresh the same views.
        /// </summary>
        private void RemoveCourseGroupSlotAssignment_Click(object sender, EventArgs e) {
            TreeNode node = CourseTreeView.GetNodeAt(_mouseX, _mouseY);
            if (node != null) {
                if (node.ImageIndex == 13) {
                    DialogResult answer = MessageBox.Show("Are you sure you want to remove the slot assignment for all the unlocked sections in this group?", "Remove Section Slot Assignment", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                    if (answer == DialogResult.Yes) {
                        clsCourseGroup group = (clsCourseGroup)node.Tag;
                        for (int i = 0; i < group.totalSection(); i++) {
                            clsSection section = group.getSection(i);
                            RemoveSectionSlotAssignment(section, false);
                        }

                        refreshLecturerList();
                        showList(isDisplayLecturer);
                        ShowContainerCourseList();
                        updateViewAlert();
                        MakeDirty();
                    }
                } else if (node.ImageIndex == 3) {
                    clsSection section2 = (clsSection)node.Tag;
                    RemoveSectionSlotAssignment(section2, true);
                } else {
                    DialogResult answer2 = MessageBox.Show("Are you sure you want to remove the slot assignment for all the unlocked sections in this group?", "Remove Section Slot Assignment", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                    if (answer2 == DialogResult.Yes) {
                        clsSection section3 = theSectionList.FirstNode();
                        while (section3 != null) {                            
							RemoveSectionSlotAssignment(section3, false);
							section3 = section3.nextNode;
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
        /// Sets one spread option on every lecturer. 0 is Ignore, 1 is Best Effort, and any other
        /// value is labelled Mandatory and asks for a time gap. Gaps above 200 are capped, so 350
        /// becomes 200 and 50 stays 50.
        /// </summary>
        public void setTimeSpreadPreference(int spreadOption) {
            string text;
            int spreadSize = -1;
            if (spreadOption == 0) {
                text = "Ignore";
            } else if (spreadOption == 1) {
                text = "Best Effort";
            } else {
                text = "Mandatory";
                frmInputBox form = new frmInputBox("Enter the Time Gap", "", "Mandatory Time Spread", true, true, "");
                form.ShowDialog();
                if (form.DialogResult == DialogResult.OK) {
                    spreadSize = Convert.ToInt32(form.inputResult);
                    if (spreadSize > 200) {
                        spreadSize = 200;
                    }
                }
            }

            // spreadSize stays -1 when the gap prompt is cancelled, so Mandatory goes no further
            // without a gap. An entered gap of -1 is handled the same way as Cancel.
            if (spreadOption != 2 || (spreadOption == 2 && spreadSize != -1)) {
                DialogResult answer = MessageBox.Show("Are you sure you would like to set the time spread preference of all lecturers to " + text + "?", "Set Time Slot Spread", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                if (answer == DialogResult.Yes) {                    
					// spreadSize is written only for option 2. For the other options each lecturer
					// keeps its earlier gap.
					for (clsLecturer lecturer = lecturerList.FirstNode(); lecturer != null; lecturer = lecturer.nextNode) {
						lecturer.spreadOption = spreadOption;
						if (spreadOption == 2) {
						    lecturer.spreadSize = spreadSize;
						}
					}
					MakeDirty();
                }
            }
        }

        /// <summary>
        /// Only acts on course-group nodes (13). The entered text is parsed before the
        /// confirmation, then every section the group reports through totalSection and getSection
        /// gets that sectionSize.
        /// </summary>
        private void ChangeClassSizeInGroup_Click(object sender, EventArgs e) {
            TreeNode node = CourseTreeView.GetNodeAt(_mouseX, _mouseY);
            if (node != null && node.ImageIndex == 13) {
                frmInputBox form = new frmInputBox("Enter the Class Size", "", "Change Class Size in Group", true, true, "");
                form.ShowDialog();
                if (form.DialogResult == DialogResult.OK) {
                    int classSize = Convert.ToInt32(form.inputResult);
                    DialogResult answer = MessageBox.Show("All the class size in this group and its sub-groups will be changed to " + form.inputResult + ".\nAre you sure you would like to proceed?", "Change Class Size in Group", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                    if (answer == DialogResult.Yes) {
                        clsCourseGroup group = (clsCourseGroup)node.Tag;
                        for (int i = 0; i < group.totalSection(); i++) {
                            clsSection section = group.getSection(i);
                            section.sectionSize = classSize;
                        }

                        MakeDirty();
                        showList(isDisplayLecturer);
                    }
                }
            }
        }

        /// <summary>
        /// Keeps a section's sectionGroupView back-link in step with group membership. The section
        /// is removed from its old group before being added to the new one, so it is never in both.
        /// A null target only detaches it. Moving a section into the group it already belongs to
        /// removes it and adds it again.
        /// </summary>
        private void MoveSectionToCourseGroup(clsSection section, clsCourseGroup courseGroup) {
            if (courseGroup != null) {
                if (section.sectionGroupView != null) {
                    section.sectionGroupView.removeSection(section);
                }

                courseGroup.addSection(section);
                section.sectionGroupView = courseGroup;
            } else {
                if (section.sectionGroupView != null) {
                    section.sectionGroupView.removeSection(section);
                }

                section.sectionGroupView = null;
            }
        }

        /// <summary>
        /// Same depth-first walk as RemoveGroupSlotAssignments: child groups first, then this
        /// group's own sections, each passed to MoveSectionToCourseGroup.
        /// </summary>
        private void MoveGroupToCourseGroup(clsGroup group, clsCourseGroup courseGroup) {
            clsGroup node = group.childList.FirstNode();
            while (node != null) {                
				MoveGroupToCourseGroup(node, courseGroup);
				node = node.nextNode;
            }

            clsSectionInGroup sectionInGroup = group.sectionList.FirstNode();
            while (sectionInGroup != null) {                
				MoveSectionToCourseGroup(sectionInGroup.theSection, courseGroup);
				sectionInGroup = sectionInGroup.nextNode;
            }
        }

        /// <summary>
        /// Moves the section or constraint group under the mouse into the course group named in the
        /// dialog. A section node moves at once, while a group node asks for confirmation first.
        /// </summary>
        private void ChangeSectionGrouping_Click(object sender, EventArgs e) {
            TreeNode node = groupTree.GetNodeAt(_mouseX, _mouseY);
            if (node != null) {
                frmSelectGroup form = new frmSelectGroup(courseGroupList, CourseTreeView.Nodes[0]);
                form.ShowDialog();
                if (form.DialogResult == DialogResult.OK) {
                    bool flag = false;
                    clsCourseGroup courseGroup = null;
                    int groupIndex = 0;
                    while (groupIndex < courseGroupList.Count) {
                        courseGroup = (clsCourseGroup)courseGroupList[groupIndex];
                        if (courseGroup.Name.Equals(form.selectedGroup)) {
                            flag = true;
                            break;
                        }

                        groupIndex++;
                    }

                    // The search loop leaves courseGroup on the last group it checked. Without
                    // this reset, a name that matches nothing would send the sections to that last
                    // group instead of detaching them.
                    if (!flag) {
                        courseGroup = null;
                    }

                    if (node.ImageIndex == 3) {
                        clsSectionInGroup sectionInGroup = (clsSectionInGroup)node.Tag;
                        MoveSectionToCourseGroup(sectionInGroup.theSection, courseGroup);
                    } else {
                        DialogResult answer = MessageBox.Show("Are you sure you want to change the group for all the section in this constraint box?", "Change Section Grouping", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                        if (answer == DialogResult.Yes) {
                            Cursor.Current = Cursors.WaitCursor;
                            clsGroup group = (clsGroup)node.Tag;
                            MoveGroupToCourseGroup(group, courseGroup);
                            Cursor.Current = Cursors.Default;
                        }
                    }

                    // The course-group tree is rebuilt on every OK, even when a group move was
                    // declined. MakeDirty is left to the dialog's toMakeDirty flag.
                    RefreshCourseGroupTree();
                    if (form.toMakeDirty) {
                        MakeDirty();
                    }
                }
            }
        }

        /// <summary>
        /// Rewrites the label of every section's node in both trees from showSectionWithLecturer.
        /// Every section must already have both tree nodes set.
        /// </summary>
        private void RefreshSectionNodeTexts() {
            clsSection section = theSectionList.FirstNode();
            while (section != null) {                
				section.ItemAtTreeView.Text = section.showSectionWithLecturer();
				section.ItemAtCourseGroupTreeView.Text = section.showSectionWithLecturer();
				section = section.nextNode;
            }
        }

        /// <summary>
        /// The four quality menu items only store levels 1 to 4 in GeneralData.scheduleQuality.
        /// </summary>
        private void ScheduleQuality1_Click(object sender, EventArgs e) {
            GeneralData.scheduleQuality = 1;
        }

        private void ScheduleQuality2_Click(object sender, EventArgs e) {
            GeneralData.scheduleQuality = 2;
        }

        private void ScheduleQuality3_Click(object sender, EventArgs e) {
            GeneralData.scheduleQuality = 3;
        }

        private void ScheduleQuality4_Click(object sender, EventArgs e) {
            GeneralData.scheduleQuality = 4;
        }

        /// <summary>
        /// The selected row identifies a lecturer through its Tag, a course through column 2 ("code
        /// - name") and a section through column 3. Every section of that lecturer matching both
        /// columns is shown, so duplicates each open their own display.
        /// </summary>
        private void ShowLecturerSectionInfo_Click(object sender, EventArgs e) {
            int itemIndex = 0;
            clsLecturer lecturer = null;
            int itemCount = lecturerSectionListView.Items.Count;

            ListViewItem curItem = new ListViewItem("");
            for (; itemIndex < itemCount; itemIndex++) {
                if (lecturerSectionListView.Items[itemIndex].Selected) {
                    curItem = lecturerSectionListView.Items[itemIndex];
                    break;
                }
            }

            if (curItem.Index != -1) {
                lecturer = (clsLecturer)curItem.Tag;
                if (lecturer != null) {
                    itemIndex = 0;
                    while (itemIndex < lecturer.SectionTaught.Count) {
                        clsSection section = (clsSection)lecturer.SectionTaught[itemIndex];
                        // The text is built in the same "code - name" form as column 2 so the two
                        // can be compared with Equals.
                        string text = section.CourseCode + " - " + section.CourseName;
                        if (text.Equals(curItem.SubItems[2].Text) && section.sectionName.Equals(curItem.SubItems[3].Text)) {
                            displaySectionInfo(section);
                        }

                        itemIndex++;
                    }
                }
            }
        }

        private void EditLecturerSection_Click(object sender, EventArgs e) {
            EditLecturerSection();
        }

        /// <summary>
        /// Uses the same row lookup and column matching as ShowLecturerSectionInfo_Click, passing
        /// each match to EditASection.
        /// </summary>
        private void EditLecturerSection() {
            int itemIndex = 0;
            clsLecturer lecturer = null;
            int itemCount = lecturerSectionListView.Items.Count;

            ListViewItem curItem = new ListViewItem("");
            for (; itemIndex < itemCount; itemIndex++) {
                if (lecturerSectionListView.Items[itemIndex].Selected) {
                    curItem = lecturerSectionListView.Items[itemIndex];
                    break;
                }
            }

            if (curItem.Index != -1) {
                lecturer = (clsLecturer)curItem.Tag;
                if (lecturer != null) {
                    itemIndex = 0;
                    while (itemIndex < lecturer.SectionTaught.Count) {
                        clsSection section = (clsSection)lecturer.SectionTaught[itemIndex];
                        string text = section.CourseCode + " - " + section.CourseName;
                        if (text.Equals(curItem.SubItems[2].Text) && section.sectionName.Equals(curItem.SubItems[3].Text)) {
                            EditASection(section);
                        }

                        itemIndex++;
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same row lookup and column matching, and calls RemoveSection once for each
        /// matching section.
        /// </summary>
        private void ScheduleLecturerSection_Click(object sender, EventArgs e) {
            int itemIndex = 0;
            clsLecturer lecturer = null;
            int itemCount = lecturerSectionListView.Items.Count;

            ListViewItem curItem = new ListViewItem("");
            for (; itemIndex < itemCount; itemIndex++) {
                if (lecturerSectionListView.Items[itemIndex].Selected) {
                    curItem = lecturerSectionListView.Items[itemIndex];
                    break;
                }
            }

            if (curItem.Index != -1) {
                lecturer = (clsLecturer)curItem.Tag;
                if (lecturer != null) {
                    itemIndex = 0;
                    while (itemIndex < lecturer.SectionTaught.Count) {
                        clsSection section = (clsSection)lecturer.SectionTaught[itemIndex];
                        string text = section.CourseCode + " - " + section.CourseName;
                        if (text.Equals(curItem.SubItems[2].Text) && section.sectionName.Equals(curItem.SubItems[3].Text)) {
                            // RemoveSection takes the course code followed directly by the section name as
                            // the section key.
                            string sectionName = section.CourseCode + section.sectionName;
                            RemoveSection(sectionName, true, true);
                        }

                        itemIndex++;
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same matching and passes true to includeSectionAll for each matching section.
        /// </summary>
        private void ShowLecturerSectionInView_Click(object sender, EventArgs e) {
            int itemIndex = 0;
            clsLecturer lecturer = null;
            int itemCount = lecturerSectionListView.Items.Count;

            ListViewItem curItem = new ListViewItem("");
            for (; itemIndex < itemCount; itemIndex++) {
                if (lecturerSectionListView.Items[itemIndex].Selected) {
                    curItem = lecturerSectionListView.Items[itemIndex];
                    break;
                }
            }

            if (curItem.Index != -1) {
                lecturer = (clsLecturer)curItem.Tag;
                if (lecturer != null) {
                    itemIndex = 0;
                    while (itemIndex < lecturer.SectionTaught.Count) {
                        clsSection section = (clsSection)lecturer.SectionTaught[itemIndex];
                        string text = section.CourseCode + " - " + section.CourseName;
                        if (text.Equals(curItem.SubItems[2].Text) && section.sectionName.Equals(curItem.SubItems[3].Text)) {
                            includeSectionAll(section, true);
                        }

                        itemIndex++;
                    }
                }
            }
        }

        /// <summary>
        /// Same as ShowLecturerSectionInView_Click but passes false to includeSectionAll.
        /// </summary>
        private void HideLecturerSectionInView_Click(object sender, EventArgs e) {
            int itemIndex = 0;
            clsLecturer lecturer = null;
            int itemCount = lecturerSectionListView.Items.Count;

            ListViewItem curItem = new ListViewItem("");
            for (; itemIndex < itemCount; itemIndex++) {
                if (lecturerSectionListView.Items[itemIndex].Selected) {
                    curItem = lecturerSectionListView.Items[itemIndex];
                    break;
                }
            }

            if (curItem.Index != -1) {
                lecturer = (clsLecturer)curItem.Tag;
                if (lecturer != null) {
                    itemIndex = 0;
                    while (itemIndex < lecturer.SectionTaught.Count) {
                        clsSection section = (clsSection)lecturer.SectionTaught[itemIndex];
                        string text = section.CourseCode + " - " + section.CourseName;
                        if (text.Equals(curItem.SubItems[2].Text) && section.sectionName.Equals(curItem.SubItems[3].Text)) {
                            includeSectionAll(section, false);
                        }

                        itemIndex++;
                    }
                }
            }
        }

        /// <summary>
        /// Ignores the row's course and section columns and passes true to includeSectionAll for
        /// every section the selected lecturer teaches.
        /// </summary>
        private void ShowAllLecturerSectionsInView_Click(object sender, EventArgs e) {
            int itemIndex = 0;
            clsLecturer lecturer = null;
            int itemCount = lecturerSectionListView.Items.Count;

            ListViewItem curItem = new ListViewItem("");
            for (; itemIndex < itemCount; itemIndex++) {
                if (lecturerSectionListView.Items[itemIndex].Selected) {
                    curItem = lecturerSectionListView.Items[itemIndex];
                    break;
                }
            }

            if (curItem.Index != -1) {
                lecturer = (clsLecturer)curItem.Tag;
                if (lecturer != null) {
                    itemIndex = 0;
                    while (itemIndex < lecturer.SectionTaught.Count) {
                        clsSection section = (clsSection)lecturer.SectionTaught[itemIndex];
                        includeSectionAll(section, true);
                        itemIndex++;
                    }
                }
            }
        }
    }
}
