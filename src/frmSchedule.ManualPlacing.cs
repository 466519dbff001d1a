/*
 * Handles manual placement and locking of sections on the timetable form, using a flat slotList
 * whose IDs run day by day, then by time column, then by room row, so a slot ID is the earlier
 * days' slots plus rooms × (column − 1) plus row. The mouse handler records the press point, and
 * the drop and add-course handlers turn it into a row, a column and a slot ID. They then open the
 * add dialog, check the chosen sections with isManualInsertPassed, write them into the slot and
 * its linked follow-on slots, and redraw the row. Locking starts from slots, tree nodes or group
 * subtrees and ends in setCourseLockStatus, which updates isLock, lockList, tabu lists and
 * colours. slotList, lockList, slotExcluded, failureList and _mouseX/_mouseY are shared by these
 * methods, and initTimeTable empties the slots, lists and counters.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Scheduler
{
    public partial class frmSchedule : Form
    {
        //This function will reset the whole timetable
        //basically all variables will be set to its initial value.
        //The theSectionList is walked from its first node to reset every section.
        private void initTimeTable()
        {
            // The reset runs in a fixed order: slots are rebuilt first, then sections, group-tree
            // anchors, the lock and exclusion lists and the counters are cleared, and room
            // occupancy is recounted last, so the count is taken from the rebuilt slots and not
            // from old placements.
            int loop;
            clsSection currentCourse;
            clsSlot slotClass;

            occupiedList.Clear();

            //loop through the slot, initializing all the slots
            for (loop = 0; loop < slotList.Count; loop++)
            {
                // Each existing position gets a new clsSlot built with its own index, so
                // slotList[n] keeps slot ID n; the length of slotList does not change, only its
                // entries are replaced.
                slotClass = new clsSlot(loop);
                slotList[loop] = slotClass;
            }
            //loop through the courses and initialize the courses info
            for (currentCourse = theSectionList.FirstNode(); currentCourse != null; currentCourse = currentCourse.nextNode)
            {
                // Every section loses its slot IDs, its lock flag, its visited flag and its tabu
                // list, which matches the replaced slots, so no section still refers to a slot
                // placement from before the reset.
                currentCourse.theSlot.Clear();
                currentCourse.isLock = false;
                currentCourse.visited = false;
                currentCourse.resetTabuList();
            }
            resetLecturerPreferenceAll(false);
            //this is a recursive function to initialize all the
            //nodes in the course group tree.
            clsGroup root;
            root = theGroupTree.rootNode;
            // ClearAnchorSections is given the root of theGroupTree and works from there.
            ClearAnchorSections(root);
            // lockList and slotExcluded hold slot IDs; once they are empty, paintLockedCourse and
            // paintOverlapCourse have no slots to take out of a target list.
            lockList.Clear();
            slotExcluded.Clear();
            totalOverlapSlot = 0;
            totalDirectSlot = 0;

            // Occupancy is recounted only after the slots were replaced; initRoomOccupancy also
            // sets totalOccupiedSlot back to 0.
            initRoomOccupancy();
            failureList.Items.Clear();
            // Tag works as the failure list's counter and goes back to 0 with the list.
            failureList.Tag = 0;
        }

        //This function removes every included slot
        //from the target list
        private void paintOverlapCourse(ArrayList targetList)
        {
            // For each ID in slotExcluded, removeSlot is called on targetList, so the result is
            // targetList without the excluded slots; no colour is set here despite the method
            // name.
            for (int i = 0; i < slotExcluded.Count; i++)
            {
                // Entries are cast straight to int, so slotExcluded must hold only boxed int slot
                // IDs.
                int slotID = (int)slotExcluded[i];
                removeSlot(slotID, targetList);
            }
        }

        //This function removes every locked slot
        //from the target list
        private void paintLockedCourse(ArrayList targetList)
        {
            for (int i = 0; i < lockList.Count; i++)
            {
                // Same pattern as paintOverlapCourse, with lockList as the source: every locked
                // slot ID is removed from targetList, and lockList itself is left unchanged.
                int slotID = (int)lockList[i];
                removeSlot(slotID, targetList);
            }
        }

        /// <summary>
        /// The position is an x offset from the row's left edge. Column ranges are built by adding
        /// widths one after another, and both ends of each range are strict, so a point exactly on
        /// a border, at 0, or past the last column gives -1. Example with widths 100, 60, 60: 130
        /// lies in (100, 160) and returns 1, while 100 returns -1.
        /// </summary>
        private int getColumnByPosition(int position, ListView thisListView)
        {
            int loop;
            int columnIndex = -1;
            int tempLocation = position;
            int startPoint = 0;
            // Column 0's width is read before the loop starts, so the ListView needs at least one
            // column.
            int endPoint = thisListView.Columns[0].Width;
            
            //find which column the position falls in
            for (loop = 0; loop < thisListView.Columns.Count; loop++)
            {
                if (tempLocation > startPoint && tempLocation < endPoint)
                {
                    //got it
                    columnIndex = loop;
                    break;
                }
                //nope, then get next column range
                startPoint = endPoint;
                // On the last column there is no next range, so Columns[loop+1] is not read.
                if (loop + 1 < thisListView.Columns.Count)
                {
                    endPoint = endPoint + thisListView.Columns[loop+1].Width;
                }

            }
            return columnIndex;
        }

        //handy functions to get the position of the mouse when right clicking something
        private void groupView_MouseDown(object sender, MouseEventArgs e)
        {
            
        }

        /// <summary>
        /// The client coordinates of the press go into _mouseX and _mouseY; TabDayList_DragDrop and
        /// manualAddCourse_Click later pass them to GetItemAt, so those handlers act on where the
        /// button went down, not on where a drag ends.
        /// </summary>
        private void lstViewAtSchedule_MouseDown(object sender, MouseEventArgs e)
        {
            _mouseX = e.X;
            _mouseY = e.Y;
        }

        //set the colours of a cell according to the formatting option
        private void resetSubItemColor(ListViewItem thisItem, int i, int formattingOption)
        {
            
            // The codes map to fixed background/foreground pairs: 0, 2, 4 and 13 give black on
            // white, 1 white on dark gray, 3 white on black, 12 light gray on white smoke, and 5
            // to 11 black on a separate colour each; any other code leaves the cell's colours
            // unchanged.
            int option = formattingOption;
            switch (option)
            {
                case 0:
                    thisItem.SubItems[i].BackColor = Color.White;
                    thisItem.SubItems[i].ForeColor = Color.Black;
                    break;
                case 1:
                    thisItem.SubItems[i].BackColor = Color.DarkGray;
                    thisItem.SubItems[i].ForeColor = Color.White;
                    break;
                case 2:
                    thisItem.SubItems[i].BackColor = Color.White;
                    thisItem.SubItems[i].ForeColor = Color.Black;
                    break;
                case 3:
                    thisItem.SubItems[i].BackColor = Color.Black;
                    thisItem.SubItems[i].ForeColor = Color.White;
                    break;
                case 4:
                    thisItem.SubItems[i].BackColor = Color.White;
                    thisItem.SubItems[i].ForeColor = Color.Black;
                    break;
                case 5:
                    thisItem.SubItems[i].BackColor = Color.Orange;
                    thisItem.SubItems[i].ForeColor = Color.Black;
                    break;
                case 6:
                    thisItem.SubItems[i].BackColor = Color.LightBlue;
                    thisItem.SubItems[i].ForeColor = Color.Black;
                    break;
                case 7:
                    thisItem.SubItems[i].BackColor = Color.LightGreen;
                    thisItem.SubItems[i].ForeColor = Color.Black;
                    break;
                case 8:
                    thisItem.SubItems[i].BackColor = Color.Yellow;
                    thisItem.SubItems[i].ForeColor = Color.Black;
                    break;
                case 9:
                    thisItem.SubItems[i].BackColor = Color.LightPink;
                    thisItem.SubItems[i].ForeColor = Color.Black;
                    break;
                case 10:
                    thisItem.SubItems[i].BackColor = Color.BurlyWood;
                    thisItem.SubItems[i].ForeColor = Color.Black;
                    break;
                case 11:
                    thisItem.SubItems[i].BackColor = Color.Plum;
                    thisItem.SubItems[i].ForeColor = Color.Black;
                    break;
                case 12:
                    thisItem.SubItems[i].BackColor = Color.WhiteSmoke;
                    thisItem.SubItems[i].ForeColor = Color.LightGray;
                    break;
                case 13:
                    thisItem.SubItems[i].BackColor = Color.White;
                    thisItem.SubItems[i].ForeColor = Color.Black;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Selection changes in the day lists are ignored; placement goes through the drop and
        /// add-course handlers instead.
        /// </summary>
        private void lstViewAtSchedule_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        //This function takes the day (tab page) index, the row index and the column index
        //to determine the slot ID.
        //The slots of the earlier days come first, then each column of the day
        //holds one slot per room (row).
        private int getSlotByIndex(int tabIndex, int rowIndex, int columnIndex)
        {
            // Worked example with 5 rooms and day 0 holding 8 time slots: tab 1, row 2, column 3
            // gives dayOffset 8 × 5 = 40, columnOffset 5 × 2 = 10, and slot 40 + 10 + 2 = 52.
            int dayOffset = 0;
            // Column 0 of each day's list is the room label, so time columns start at 1 and column
            // 1 maps to offset 0; a column of 0 would give a negative offset.
            int columnOffset = roomList.TotalRoom() * (columnIndex - 1);
            int loop;
            for (loop = 0; loop < tabIndex; loop++)
            {
                // Days may have different numbers of time slots, so each earlier day's size is
                // summed from GeneralData.TotalSlots instead of being multiplied by a fixed count.
                dayOffset += GeneralData.TotalSlots(loop) * roomList.TotalRoom();
            }
            int slotID = dayOffset + columnOffset + rowIndex;
            return slotID;
        }

        /// <summary>
        /// Converts a day (tab page) name, a room code and a time label into a slot ID. It returns
        /// -1 when the room or the time column is not found.
        /// </summary>
        private int getSlotByIndex(string dayName, string roomCode, string timeText)
        {
            // The lookups go day, then room row, then time column; an unknown room returns -1
            // before any column is read, and a time label with no matching column also ends in -1.
            int i;
            int tempSlotID = -1;
            int j;
            
            //searching for the tab page Index, as the index is the same
            //as the number of the daylist
            int dayIndex = getDayTabIndex(dayName);

            //scanning for the row Index
            j = getSlotRoomIndex(roomCode);
            if( j == -1)
            {
                return -1;
            }
            ListView tempLst = (ListView)DayScheduleList[dayIndex];
            //looping for the column
            //note that we skip the first column (0)
            for (i = 1; i < tempLst.Columns.Count; i++)
            {
                // The header text must match exactly, and the first matching column from 1 onward
                // is taken, so the room-label column 0 is never chosen.
                if (tempLst.Columns[i].Text.Equals(timeText))
                {
                    tempSlotID = i;
                    break;
                }
            }
            int slotID;
            
            //if found, get the slotID by using our formula.
            //else return -1
            if (tempSlotID > 0)
            {
                // tempSlotID holds a column index here, and any found value is at least 1, which
                // is the range the numeric overload expects for a time column.
                slotID = getSlotByIndex(dayIndex, j, tempSlotID);
            }
            else
            {
                slotID = -1;
            }
            return slotID;
            
        }


        
            //ugly but has to be done
            //the flexibility comes with a huge price!
            //finds the first slot in the row that holds the first course of the clicked cell
            private clsSlot getSlotByClickPos_Down(ListViewItem thisItem, int tIndex, int aRow, int duration, String cellHeader, ref int count)
            {
                // The duration argument is used as a column index: the cell at that column in row
                // aRow supplies the reference section, and the same row is then scanned from
                // column 1 up to that column.
                clsSlot tempSlot = null;
                clsSlot otherSlot;
                clsSection firstCourse = null;
                clsSection otherCourse;
                int j, k;
                int slotID = getSlotByIndex(tIndex, aRow, duration);
                tempSlot = (clsSlot)slotList[slotID];
                // A direct course is preferred, an overlap course is used only when the slot has
                // no direct course, and a slot with neither returns null with count unchanged.
                if (tempSlot.TotalCourse() > 0)
                {
                    firstCourse = tempSlot.GetCourse(0);
                }
                else if (tempSlot.TotalOverlapCourse() > 0)
                {
                    firstCourse = tempSlot.GetOverlapCourse(0);
                }
                else
                {
                    return null;
                }
                
                // The scan finds the left-most column where the reference section is a direct
                // course. Because course_loop_Down adds a long section as a direct course only to
                // its first slot and as an overlap course to the rest, this is the slot where the
                // section starts.
                for (j = 1; j <= duration; j++)
                {
                    // count ends as the column of the hit, or as duration when no scanned column
                    // holds the section directly and null is returned.
                    count = j;
                    int i = getSlotByIndex(tIndex, aRow, j);
                    otherSlot = (clsSlot)slotList[i];
                    for (k = 0; k < otherSlot.TotalCourse(); k++)
                    {
                        otherCourse = otherSlot.GetCourse(k);
                        if (otherCourse == firstCourse)
                        {
                            return otherSlot;
                        }
                    }
                }
                return null;
            }

            

            public void IncludeAllSlots()
            {
                for (int i = 0; i < slotList.Count; i++)
                {
                    clsSlot slotClass = (clsSlot)slotList[i];
                    // Only the first direct course decides whether a slot counts as locked.
                    clsSection theClass = slotClass.GetCourse(0);
                    // Locked slots are left in slotExcluded. Only empty or unlocked slots are
                    // reformatted with format 4.
                    if (theClass == null || !theClass.isLock)
                    {
                        
                        // Unlocked or empty slots leave slotExcluded and are redrawn with format
                        // 4; locked slots stay in the list and keep their colour.
                        removeSlot(i, slotExcluded);
                        FormatItemAtSchedule(i, 4, false);
                    }
                    
                }
                // The container list is refreshed once after the whole pass, and the timetable is
                // marked as changed.
                ShowContainerCourseList();
                MakeDirty();
            }
            
            /// <summary>
            /// Every slot goes through SelectSlotForExcluding with false, with no lock test made
            /// here, followed by a single refresh and MakeDirty.
            /// </summary>
            public void ExcludeAllSlots()
            {
                for (int i = 0; i < slotList.Count; i++)
                {
                    SelectSlotForExcluding(i, false);
                }
                ShowContainerCourseList();
                MakeDirty();
            }
            
            /// <summary>
            /// Works on the day tab that is currently selected; excludeStatus is passed unchanged
            /// to SelectSlotForExcluding for each slot of that day.
            /// </summary>
            public void IncludeDaySlots(bool excludeStatus)
            {
                int tabPageSelected = TabDayList.SelectedIndex;
                exclude_included_day(excludeStatus, tabPageSelected);
                ShowContainerCourseList();
                MakeDirty();
            }

            private void exclude_included_day(bool excludeStatus, int tabPageSelected)
            {

                int i, j;
                int dayBeginning = -1;
                int dayEnding = -1;
                int checker = 0;

                // Each pass moves the start to the end of the previous day, so after the pass for
                // the selected tab the range covers only that day. Example with 5 rooms, day 0 of
                // 8 slots and day 1 of 6 slots, tab 1: pass 0 gives 0 to 39, pass 1 gives 40 to
                // 69.
                for (j = 0; j <= tabPageSelected; j++)
                {
                    dayBeginning = checker;
                    checker += roomList.TotalRoom() * GeneralData.TotalSlots(j);
                    dayEnding = checker - 1;
                }

                for (i = dayBeginning; i <= dayEnding; i++)
                {
                    // Every slot of the day, across all rooms and time columns, gets the same
                    // excludeStatus.
                    SelectSlotForExcluding(i, excludeStatus);
                }
            }

            /// <summary>
            /// Scans the row's cells from column 0 through column duration and returns the slot of
            /// the first cell whose text equals cellHeader exactly, with count set to that column.
            /// Without a match it returns null and count stays at duration. The row needs at least
            /// duration + 1 subitems.
            /// </summary>
            private clsSlot getSlot(ListViewItem thisItem, int tIndex, int aRow, int duration, String cellHeader, ref int count)
            {
                clsSlot tempSlot = null;
                for (int j = 0; j <= duration; j++)
                {
                    count = j;
                    if (thisItem.SubItems[j].Text.Equals(cellHeader))
                    {
                        int i = getSlotByIndex(tIndex, aRow, j);
                        tempSlot = (clsSlot)slotList[i];
                        
                        break;
                    }
                }
                return tempSlot;
            }

            /// <summary>
            /// Locks or unlocks every section that starts in a slot of the selected day, using the
            /// same day-range sum as exclude_included_day, then marks the timetable changed and
            /// refreshes the container list.
            /// </summary>
            public void LockDayCourses(bool lockStatus)
            {
                int i;
                int tabPageSelected = TabDayList.SelectedIndex;
                int j;
                int dayBeginning = -1;
                int dayEnding = -1;
                int checker = 0;

                for (j = 0; j <= tabPageSelected; j++)
                {
                    dayBeginning = checker;
                    checker += roomList.TotalRoom() * GeneralData.TotalSlots(j);
                    dayEnding = checker - 1;
                }

                for (i = dayBeginning; i <= dayEnding; i++)
                {
                    clsSlot tempSlot = (clsSlot)slotList[i];
                    // Slots that hold only overlap courses are skipped, but setCourseLockStatus
                    // follows each direct course through its linked slots, so those slots are
                    // recoloured when the section's first slot is handled.
                    if (tempSlot.TotalCourse() > 0)
                    {
                        setCourseLockStatus(tempSlot, lockStatus);
                    }
                }
                MakeDirty();
                ShowContainerCourseList();
            }

            /// <summary>
            /// Applies the lock state to whatever node sits under the last recorded mouse position.
            /// Image index 13 is a course group, 3 is a single section, and any other node means
            /// every section in theSectionList.
            /// </summary>
            private void setSectionStatusAtCourseTreeView_Down(bool lockStatus)
            {
                int loop;
                //get the clicked node
                TreeNode theNode = CourseTreeView.GetNodeAt(_mouseX, _mouseY);
                // If there is no node at the recorded point, nothing happens, not even MakeDirty.
                if (theNode != null)
                {
                    //check if is a course group
                    if (theNode.ImageIndex == 13)
                    {
                        // Image index 13 means the node's Tag is a clsCourseGroup, and only the
                        // sections that getSection returns for that group are visited.
                        clsCourseGroup courseGroup = (clsCourseGroup)theNode.Tag;
                        //loop through the course group
                        for (loop = 0; loop < courseGroup.totalSection(); loop++)
                        {
                            clsSection tempSection = courseGroup.getSection(loop);
                            
                            // In a course group, sections without a slot are passed over with no
                            // message, unlike in the single-section and all-sections branches.
                            if (tempSection.theSlot.Count > 0)
                            {
                                // setSectionLockStatus returns false only when an excluded section
                                // was being locked and its prompt was cancelled; while locking, a
                                // second OK/Cancel prompt then follows, and Cancel there stops the
                                // loop over the group.
                                if (!setSectionLockStatus(tempSection, lockStatus))
                                {
                                    if (lockStatus)
                                    {
                                        //ask if the user would like to continue
                                        int result = -1;
                                        result = (int)MessageBox.Show("Section " + tempSection.showSection() + " has not been assigned with any slot.\nYou cannot lock a section that has not been assigned with any slot.", "Lock Section Error"
                                            , MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                                        if (result == (int)DialogResult.Cancel)
                                        {
                                            break;
                                        }
                                    }
                                }
                                
                            }
                            
                        }
                    }
                    else if (theNode.ImageIndex == 3)
                    {
                        // For a single section the result of setSectionLockStatus is not used, so
                        // a Cancel in its prompt has no further effect.
                        clsSection tempSection = (clsSection)theNode.Tag;
                        if (tempSection.theSlot.Count > 0)
                        {
                            setSectionLockStatus(tempSection, lockStatus);
                        }
                        else
                        {
                            // Unlocking a section that has no slot is silent; only a lock request
                            // shows the message.
                            if (lockStatus)
                            {
                                MessageBox.Show("Section " + tempSection.showSection() + " has not been assigned with any slot.\nYou cannot lock a section that has not been assigned with any slot.", "Lock Section Error"
                                            , MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                    else
                    {
                        //loop through the rest of the courses
                        clsSection aCourse = theSectionList.FirstNode();
                        // Walks the whole section list from its first node; both break paths below
                        // leave the rest of the list untouched.
                        while (aCourse != null)
                        {
                            if (aCourse.theSlot.Count > 0)
                            {
                                // In the all-sections branch, a Cancel from setSectionLockStatus
                                // ends the walk. While locking, a section with no slot raises
                                // the unassigned-slot prompt.
                                if (!setSectionLockStatus(aCourse, lockStatus))
                                {
                                    break;
                                }
                            }
                            else
                            {
                                if (lockStatus)
                                {
                                    //ask if the user would like to continue
                                    int result = -1;
                                    result = (int)MessageBox.Show("Section " + aCourse.showSection() + " has not been assigned with any slot.\nYou cannot lock a section that has not been assigned with any slot.", "Lock Section Error"
                            , MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                                    if (result == (int)DialogResult.Cancel)
                                    {
                                        break;
                                    }
                                }
                            }
                            aCourse = aCourse.nextNode;
                        }
                        
                    }
                    // MakeDirty runs whenever a node was found, even if every section was skipped;
                    // this method does not call ShowContainerCourseList.
                    MakeDirty();
                }
            }

            /// <summary>
            /// The same lock action for the lecturer tree: a node with image index 3 carries a
            /// clsSectionInGroup and is handled alone, and any other node is taken as a clsGroup
            /// whose whole subtree goes through fetchAndLockSections.
            /// </summary>
            private void setAllSectionStatusAtCourseTreeView_Down(bool lockStatus)
            {
                TreeNode theNode = LecturerTreeView.GetNodeAt(_mouseX, _mouseY);
                if (theNode != null)
                {
                    if (theNode.ImageIndex != 3)
                    {
                        clsGroup aGroup = (clsGroup)theNode.Tag;
                        // The false result that fetchAndLockSections gives on Cancel only ends the
                        // walk; the refresh and MakeDirty below still run.
                        fetchAndLockSections(aGroup, lockStatus);
                    }
                    else
                    {
                        clsSectionInGroup theSection = (clsSectionInGroup)theNode.Tag;
                        if (theSection.theSection.theSlot.Count > 0)
                        {
                            setSectionLockStatus(theSection.theSection, lockStatus);
                        }
                        else
                        {
                            if (lockStatus)
                            {
                                MessageBox.Show("Section " + theSection.theSection.showSection() + " has not been assigned with any slot.\nYou cannot lock a section that has not been assigned with any slot.", "Lock Section Error"
                            , MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                        }
                        
                    }
                    ShowContainerCourseList();
                    MakeDirty();
                }
            }

            /// <summary>
            /// Child groups are handled before the group's own sections, depth first in list order.
            /// A false result from any child returns false at once, so a single Cancel stops the
            /// whole walk, including groups not yet reached.
            /// </summary>
            private bool fetchAndLockSections(clsGroup aGroup, bool lockStatus)
            {
                clsGroup childNode;
                for (childNode = aGroup.childList.FirstNode(); childNode != null; childNode = childNode.nextNode)
                {
                    if (!fetchAndLockSections(childNode, lockStatus))
                    {
                        return false;
                    }
                }

                clsSectionInGroup section;
                // booleanResult is reset to -1 before each possible prompt, so when no prompt is
                // shown it cannot equal DialogResult.Cancel and the walk goes on.
                int booleanResult = -1;
                for (section = aGroup.sectionList.FirstNode(); section != null; section = section.nextNode)
                {
                    if (section.theSection.theSlot.Count > 0)
                    {
                        if (!setSectionLockStatus(section.theSection, lockStatus))
                        {
                            //ask if the user would like to continue
                            booleanResult = -1;
                            // Reached only when an excluded section's lock prompt was cancelled;
                            // while locking, a further OK/Cancel prompt decides whether the walk
                            // stops, and while unlocking no prompt is shown and the walk
                            // continues.
                            if (lockStatus)
                            {
                                booleanResult = (int)MessageBox.Show("Section " + section.theSection.showSection() + " has not been assigned with any slot.\nYou cannot lock a section that has not been assigned with any slot.", "Lock Section Error"
                            , MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                            }
                            if (booleanResult == (int)DialogResult.Cancel)
                            {
                                return false;
                            }
                        }
                    }
                    else
                    {
                        // When locking a section with no slot, excluded sections are passed over
                        // without a prompt, and any other section gets an OK/Cancel prompt where
                        // Cancel ends the whole walk.
                        if (lockStatus)
                        {
                            
                            //ask if the user would like to continue
                            booleanResult = -1;
                            if (!section.theSection.ExcludeSection)
                            {
                                booleanResult = (int)MessageBox.Show("Section " + section.theSection.showSection() + " has not been assigned with any slot.\nYou cannot lock a section that has not been assigned with any slot.", "Lock Section Error"
                            , MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                            }
                            
                            if (booleanResult == (int)DialogResult.Cancel)
                            {
                                return false;
                            }
                        }
                    }
                }

                return true;
            }

            /// <summary>
            /// Public lock for one section: setSectionLockStatus is called only when the section
            /// has a slot, and locking one without a slot shows a plain OK message. No list refresh
            /// or MakeDirty happens here.
            /// </summary>
            public void LockSectionContainer(clsSection aSection, bool lockStatus)
            {
                if (aSection.theSlot.Count > 0)
                {
                    setSectionLockStatus(aSection, lockStatus);
                }
                else
                {
                    if (lockStatus)
                    {
                        MessageBox.Show("Section " + aSection.showSection() + " has not been assigned with any slot.\nYou cannot lock a section that has not been assigned with any slot.", "Lock Section Error"
                            , MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }

            /// <summary>
            /// Locking an excluded section is refused: no lock state changes, and the result tells
            /// the caller whether the user chose to go on (true for OK, false for Cancel).
            /// Unlocking an excluded section is not refused. Every other path returns true.
            /// </summary>
            private bool setSectionLockStatus(clsSection theSection, bool lockStatus)
            {
                if (theSection.ExcludeSection && lockStatus != false)
                {
                    int booleanResult = -1;
                    booleanResult = (int)MessageBox.Show("Section " + theSection.showSection() + " has been excluded form the timetable.\nYou cannot lock a section that is excluded from the timetable.\nPlease include the section before locking it.",
                            "Error", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                    return (booleanResult != (int)DialogResult.Cancel);
                }

                //get the slot that the course is placed in
                int slotID = (int)theSection.theSlot[0];
                //get this section's duration
                int loop = CountLinkedSlots(theSection.sectionDuration);
                clsSlot tempSlot;
                int nextClassSlotID;
                // theSlot[0] is read without a check, so callers must pass a section with at least
                // one slot, as each caller in this form does after testing theSlot.Count; the walk
                // then covers CountLinkedSlots slots from that first slot onward.
                for (int i = 0; i < loop; i++)
                {
                    tempSlot = ((clsSlot)slotList[slotID]);
                    if (tempSlot != null)
                    {
                        if (tempSlot.TotalCourse() > 0)
                        {
                            // All direct courses of each covered slot change state, not only this
                            // section, so a different section that starts in one of the covered
                            // slots is locked or unlocked with it.
                            setCourseLockStatus(tempSlot, lockStatus);
                        }
                    }
                    //find next slot if this section is long
                    nextClassSlotID = NextLinkedSlot(slotID);
                    // When NextLinkedSlot gives -1, slotID is not advanced, and the remaining
                    // passes handle the same slot again.
                    if (nextClassSlotID != -1)
                    {
                        slotID = nextClassSlotID;
                    }

                }
                return true;
            }

            

            /// <summary>
            /// Applies the lock state to every section that starts directly in any slot, then marks
            /// the timetable changed and refreshes the container list once.
            /// </summary>
            public void LockAllCourses(bool lockStatus)
            {
                for (int i = 0; i < slotList.Count; i++)
                {
                    clsSlot slotClass = (clsSlot)slotList[i];
                    if (slotClass != null && slotClass.TotalCourse() > 0)
                    {
                        setCourseLockStatus(slotClass, lockStatus);
                    }
                }
                MakeDirty();
                ShowContainerCourseList();
            }


        private bool setSlotTabuList(clsGroup aGroup, clsGroup belongToGroup, clsSection aCourse, bool lockStatus, clsGroup topConstraintGroup)
        {
            clsGroup childGroup;
            bool returnStatus = true;

            childGroup = aGroup.childList.FirstNode();
            // topConstraintGroup names the child subtree the caller has already handled; when that
            // child is met, the walk over the children stops with false, and aGroup's own sections
            // are then left unchanged.
            while (childGroup != null)
            {
                //chek if current node is same with the top node
                if (childGroup == topConstraintGroup)
                {
                    returnStatus = false;
                    break;
                }
                // Each child is visited with aGroup as the group to avoid, and the next child is
                // taken only after a true result.
                returnStatus = setSlotTabuList(childGroup, belongToGroup, aCourse, lockStatus, aGroup);
                if (returnStatus == true)
                {
                    childGroup = childGroup.nextNode;
                }
            }

            if (returnStatus == true)
            {
                // aGroup's sections are walked in list order; reaching aCourse itself ends the
                // walk with false, so only the sections listed before it are updated.
                for (clsSectionInGroup otherCourse = aGroup.sectionList.FirstNode(); otherCourse != null; otherCourse = otherCourse.nextNode)
                {
                    if (otherCourse.theSection == aCourse)
                    {
                        returnStatus = false;
                        break;
                    }
                    if (lockStatus)
                    {
                        // Locking records aCourse in another section's tabu list along with
                        // belongToGroup, the constraint group being processed; unlocking removes
                        // aCourse with no group given.
                        otherCourse.theSection.addToTabuList(aCourse, belongToGroup);
                    }
                    else
                    {
                        otherCourse.theSection.removeFromTabuList(aCourse);
                    }
                }

                
            }

            return returnStatus;
        }

        /// <summary>
        /// Climbs from the section's own group through its parents while TimeSlotConstraint is
        /// above 0. On the first pass self equals the group itself, so its full subtree is walked;
        /// on later passes self is the group climbed from, so the walk at the ancestor stops at
        /// that child. Example: section in C under B under A, all constrained: C avoiding C, then B
        /// avoiding C, then A avoiding B.
        /// </summary>
        private void setSectionTabuList(clsSection targetCourse, bool lockStatus)
        {
            clsGroup self = targetCourse.sectionParent;
            for (clsGroup parent = self; parent != null && parent.TimeSlotConstraint > 0; parent = parent.parentNode)
            {
                setSlotTabuList(parent, parent, targetCourse, lockStatus, self);
                self = parent;
            }
        }

        /// <summary>
        /// Locks or unlocks every section placed directly in the slot, then recolours each slot the
        /// section covers. Overlap slots are reached through NextLinkedSlot.
        /// </summary>
        private void setCourseLockStatus(clsSlot slotClass, bool lockStatus)
        {
            //now look at how many same named course in the same slot
            clsSection course;
            ListViewItem item;

            for (int i = 0; i < slotClass.TotalCourse(); i++)
            {
                course = slotClass.GetCourse(i);
                // Each direct course in the slot gets the same lock state, and its tabu entries
                // are then set or cleared through setSectionTabuList.
                course.isLock = lockStatus;

                //prepare the tabuList too
                setSectionTabuList(course, lockStatus);

                item = course.ItemAtListView;
                
                //get the slotArray so that we can set the colour across
                int slotID = slotClass.slotID;
                // The colour pass starts at this slot, not necessarily the section's first slot,
                // and covers CountLinkedSlots of the section's duration.
                int loop = CountLinkedSlots(course.sectionDuration);
                
                for (int j = 0; j < loop; j++)
                {
                    //remove from the list and reset Colour
                    removeSlot(slotID, lockList);
                    
                    // The slot ID was just removed from lockList so the lock path can add it back
                    // once without a duplicate; visible sections get format 2 as a base before
                    // their final colour.
                    if (!course.HideOutput)
                    {
                        FormatItemAtSchedule(slotID, 2, false);
                    }

                    if (lockStatus)
                    {
                        // Sorting after each add keeps lockList in ascending order.
                        lockList.Add(slotID);
                        lockList.Sort();

                        if (!course.HideOutput)
                        {
                            FormatItemAtSchedule(slotID, 1, false);
                            

                            // The list item turns light gray only for visible sections, whereas
                            // unlocking below sets it to white whether the section is hidden or
                            // not.
                            item.BackColor = Color.LightGray;

                            theGroupTree.FormatSectionColor(course.sectionParent, course, 1);

                            SetNodeColor(course.ItemAtCourseGroupTreeView, 1);

                        }
                        
                    }
                    else
                    {
                        item.BackColor = Color.White;
                        if (!course.HideOutput)
                        {
                            // Unlocking restores the section's own colour code on the schedule
                            // cell and on both trees.
                            FormatItemAtSchedule(slotID, course.sectionColor, false);
                            theGroupTree.FormatSectionColor(course.sectionParent, course, course.sectionColor);
                            SetNodeColor(course.ItemAtCourseGroupTreeView, course.sectionColor);
                           
                            
                        }
                    }

                    //find next slot if this section is long
                    int nextClassSlotID = NextLinkedSlot(slotID);
                    // A -1 result leaves slotID unchanged, so later passes reuse the last slot
                    // found.
                    if (nextClassSlotID != -1)
                    {
                        slotID = nextClassSlotID;
                    }
                }
            }
        }

            /// <summary>
            /// Resolves the target from the selected day tab and the point recorded by the last
            /// MouseDown on a day list, not from the drop location, then goes through row, column
            /// and slot ID to the add dialog.
            /// </summary>
            private void TabDayList_DragDrop(object sender, EventArgs e)
            {
                
                int column_clicked = TabDayList.SelectedIndex;
                int columnID = 0;
                clsSlot desiredSlot;
                
                ListView aList = (ListView)DayScheduleList[column_clicked];
                
                //retrieve location
                ListViewItem desiredTimeSlotView = aList.GetItemAt(_mouseX, _mouseY);
                
                if (desiredTimeSlotView != null)
                {
                    int itemLeft = desiredTimeSlotView.Bounds.Left;
                    int itemRow = desiredTimeSlotView.Index;
                    // The recorded x is made relative to the row's left edge so
                    // getColumnByPosition can compare it with the summed column widths.
                    columnID = getColumnByPosition(_mouseX - itemLeft, aList);
                    int slotID = getSlotByIndex(column_clicked, itemRow, columnID);

                    // Column 0 (the room label) and -1 (no column) are rejected, so only time
                    // cells open the add dialog.
                    if (columnID > 0 && slotID >= 0)
                    {
                        desiredSlot = (clsSlot)slotList[slotID];
                        manualPutCourse_Down(desiredSlot, desiredTimeSlotView, columnID);
                    }
                }

            }

            /// <summary>
            /// Same path as the drop handler: the recorded mouse point on the selected day's list
            /// becomes a row, a column and a slot ID, and only a time cell opens the dialog.
            /// </summary>
            private void manualAddCourse_Click(object sender, EventArgs e)
            {
                int column_clicked = TabDayList.SelectedIndex;
                int columnID = 0;
                clsSlot desiredSlot;

                ListView aList = (ListView)DayScheduleList[column_clicked];
                ListViewItem desiredTimeSlotView = aList.GetItemAt(_mouseX, _mouseY);
                int itemRow, slotID;
                if (desiredTimeSlotView != null)
                {
                    int itemLeft = desiredTimeSlotView.Bounds.Left;
                    itemRow = desiredTimeSlotView.Index;
                    columnID = getColumnByPosition(_mouseX - itemLeft, aList);
                    slotID = getSlotByIndex(column_clicked, itemRow, columnID);
                    if (columnID > 0 && slotID >= 0)
                    {
                        desiredSlot = (clsSlot)slotList[slotID];
                        manualPutCourse_Down(desiredSlot, desiredTimeSlotView, columnID);
                    }
                }
            }

            //append the text to the cell, keeping what is already there
            private void insertStringIntoCell1(ListViewItem thisItem, int columnIndex, string cellText)
            {
                string currentText = thisItem.SubItems[columnIndex].Text;
                // Existing text of five characters or fewer is replaced rather than joined.
                // Example: a cell holding the slot ID "52" becomes the first section's text, and a
                // second section is then appended after " | ".
                if (currentText.Length > 5)
                {
                    cellText = currentText + " | " + cellText;
                }
                thisItem.SubItems[columnIndex].Text = cellText;
            }

            private void manualPutCourse_Down(clsSlot desiredSlot, ListViewItem desiredTimeSlotView, int columnID)
            {
                frmManualAddCourse tempForm = new frmManualAddCourse(desiredSlot, theSectionList);
                tempForm.ShowDialog();
                // Nothing changes unless the dialog closes with OK; the sections to place are then
                // read from desiredSlot.tempCourseList.
                if (tempForm.DialogResult == DialogResult.OK)
                {
                    clsSection tempCourse;
                   
                    int course_loop;

                    bool passedlist = true;
                    // Validation runs with messages on and with the dialog's spanBreak choice; if
                    // it fails, no section is placed.
                    passedlist = isManualInsertPassed(desiredSlot, true, tempForm.spanBreak);
                    if (passedlist)
                    {
                        //ask if inserting into a slot that already contains
                        //a locked section?
                        bool lockStatus = false;
                        // The lock state comes only from the slot's first direct course; if that
                        // course is locked, every added section is added locked, after a Yes/No
                        // confirmation.
                        clsSection firstCourse = desiredSlot.GetCourse(0);
                        if (firstCourse != null)
                        {
                            lockStatus = firstCourse.isLock;
                        }
                        
                        int answer;
                        if (lockStatus)
                        {
                            answer = (int)MessageBox.Show("The slot you are about to add the course(s) into has other course(s) that have been locked.\n" +
                                    "All the courses added to the slot will automatically become locked.\n" +
                                    "Are you sure you would like to proceed?", "Manual Add Course", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            answer = (int)DialogResult.Yes;
                        }

                        if (answer == (int)DialogResult.Yes)
                        {
                            // Each chosen section is placed in turn with the same lock state,
                            // before any redraw happens.
                            for (course_loop = 0; course_loop < desiredSlot.tempCourseList.Count; course_loop++)
                            {

                                //pull the section list, so that it has the permission to insert directly
                                //into the timeslot
                                tempCourse = (clsSection)desiredSlot.tempCourseList[course_loop];
                                course_loop_Down(tempCourse, desiredSlot, lockStatus);
                            }
                            // The row is redrawn once, after all sections are in, starting at the
                            // clicked column.
                            subInsertCourseIntoSchedule(desiredSlot, desiredTimeSlotView, columnID);
                           

                            // After placement the section list, the conflict list and the conflict
                            // menu are rebuilt, so sections that were just placed drop out of the
                            // displayed conflicts.
                            showList(isDisplayLecturer);
                            buildConflictList(firstTime);
                            ShowContainerCourseList();
                            refreshConflictMenuSet();
                            MakeDirty();
                        }
                    }
                    // The container list is refreshed even when validation fails or the user
                    // answers No.
                    ShowContainerCourseList();
                }
            }

            private void course_loop_Down(clsSection tempCourse, clsSlot desiredSlot, bool lockStatus)
            {
                tempCourse.isLock = lockStatus;
                // Only the start slot ID goes into the section's own slot list; the follow-on
                // slots know the section only as an overlap course.
                tempCourse.AddSlot(desiredSlot.slotID);
                tempCourse.visited = true;
                desiredSlot.AddCourse(tempCourse);

                clsSlot tempSlot;
                int nextSlotID;
                //check how long is the session
                int slotID = desiredSlot.slotID;
                // A section no longer than DurationPerSlot fills one slot; otherwise
                // CountLinkedSlots − 1 more slots are reached through NextLinkedSlot. Example: if
                // CountLinkedSlots gives 3, the start slot holds the section directly and the next
                // two linked slots hold it as an overlap course.
                if ((tempCourse.sectionDuration > GeneralData.DurationPerSlot))
                {
                    int loop = CountLinkedSlots(tempCourse.sectionDuration);
                    for (int k = 1; k < loop; k++)
                    {
                        nextSlotID = NextLinkedSlot(slotID);
                        // When there is no next slot, later passes ask again from the same slot
                        // and add nothing more.
                        if (nextSlotID != -1)
                        {

                            tempSlot = (clsSlot)slotList[nextSlotID];
                            tempSlot.AddOverlapCourse(tempCourse);
                            
                            slotID = nextSlotID;
                        }
                    }
                }

                //display the changes
                tempCourse.ItemAtTreeView.Text = tempCourse.showSectionWithLecturer();
                tempCourse.ItemAtCourseGroupTreeView.Text = tempCourse.showSectionWithLecturer();

                // totalOccupiedSlot grows by one per placed section, not per slot the section
                // covers.
                totalOccupiedSlot++;
                removeRelatedCourse(tempCourse);
                
            }

            //from the conflictbox, remove all the relative course
            private void removeRelatedCourse(clsSection tempCourse)
            {
                int loop1, loop2;
                ListViewItem item;
                clsSection tempCourse2;
                // Renumbers and prunes the failure list in a single pass; failureList.Tag is not
                // changed here.
                for (loop1 = 0; loop1 < failureList.Items.Count; loop1++)
                {
                    loop2 = loop1 + 1;
                    item = failureList.Items[loop1];
                    tempCourse2 = (clsSection)item.Tag;
                    // Each visited item is numbered before the comparison, and after a removal the
                    // index steps back so the item that moved up is visited and numbered again.
                    // Example: [A, X, B] with X removed ends as A = 1, B = 2.
                    failureList.Items[loop1].SubItems[0].Text = loop2.ToString();
                    if (tempCourse2 == tempCourse)
                    {
                        tempCourse.errorMessage = "";
                        failureList.Items.RemoveAt(loop1);
                        loop1 = loop1 - 1;
                    }

                }
            }

            //insert into front view
            private void subInsertCourseIntoSchedule(clsSlot slotClass, ListViewItem dTSV, int columnID)
            {
                int loop, loop2, loop3;
                clsSection tempCourse;
                //get the max duration from slotList, so we know how
                //many column to loop
                clsSection tempMaxCourse = slotClass.GetMaxDuration();
                int slotID = slotClass.slotID;
                int columnNumber = columnID;
                String statusText = "";
                //insert it into the row, starting at columnID
                
                if (tempMaxCourse != null)
                {
                    // The column count comes from the longest direct section in the slot, and each
                    // linked slot is written one column further right, so the linked slots are
                    // taken to lie in consecutive columns of the same row.
                    loop2 = CountLinkedSlots(tempMaxCourse.sectionDuration);
                    for (loop = 0; loop < loop2; loop++)
                    {
                        // This test lets -1 through, and NextLinkedSlot can return -1. After
                        // the last slot, slotList[-1] would be read.
                        if (slotID >= -1)
                        {
                            //tempSlot = the long class' time span
                            clsSlot tempSlot = (clsSlot)slotList[slotID];
                            // The slot ID is written first; since insertStringIntoCell1 replaces
                            // text of five characters or fewer, the ID is overwritten by the first
                            // section and stays only when the slot holds no section.
                            dTSV.SubItems[columnNumber].Text = slotID.ToString();
                            //direct
                            for (loop3 = 0; loop3 < tempSlot.TotalCourse(); loop3++)
                            {
                                tempCourse = tempSlot.GetCourse(loop3);
                                statusText = tempCourse.showSectionSchedule();
                                insertStringIntoCell1(dTSV, columnNumber, statusText);
                            }
                            //overlap
                            for (loop3 = 0; loop3 < tempSlot.TotalOverlapCourse(); loop3++)
                            {
                                tempCourse = tempSlot.GetOverlapCourse(loop3);
                                statusText = tempCourse.showSectionSchedule();
                                insertStringIntoCell1(dTSV, columnNumber, statusText);
                            }
                            
                            //find next slot if this section is long
                            slotID = NextLinkedSlot(slotID);

                            columnNumber++;
                        }
                    }
                }
                else
                {
                    // When GetMaxDuration gives null, only this one cell is redrawn, with its slot
                    // ID and any overlap sections.
                    dTSV.SubItems[columnNumber].Text = slotID.ToString();
                    for (loop3 = 0; loop3 < slotClass.TotalOverlapCourse(); loop3++)
                    {
                        tempCourse = slotClass.GetOverlapCourse(loop3);
                        statusText = tempCourse.showSectionSchedule();
                        insertStringIntoCell1(dTSV, columnNumber, statusText);
                    }
                }
            }


            private int checkSameConstraintGroup(clsSection firstCourse, clsSection secondCourse, ArrayList sameConstraintList)
            {
                int loop;
                clsSection tempCourse;
                //check if the course have the same course group
                if (firstCourse.sectionGroupView != null && firstCourse.sectionGroupView == secondCourse.sectionGroupView && firstCourse.sectionGroupView.timeConstraint == 1)
                {
                    // Code 1: both sections share a group view whose timeConstraint is 1. A second
                    // section already in sameConstraintList returns 0, so the same pairing prompts
                    // at most once per validation call.
                    for (loop = 0; loop < sameConstraintList.Count; loop++)
                    {
                        tempCourse = (clsSection)sameConstraintList[loop];
                        if (tempCourse == secondCourse)
                        {
                            return 0;
                        }
                    }
                    sameConstraintList.Add(secondCourse);
                    return 1;
                }
                //check if within a series of not same time constraint group
                clsGroup firstGroup = firstCourse.sectionParent;
                clsGroup secondGroup = secondCourse.sectionParent;
                // Code 2, first direction: the nearest group above the first section with
                // TimeSlotConstraint 1 is found, and the second section's chain of parents is
                // searched for that same group.
                for (; firstGroup != null && firstGroup.TimeSlotConstraint != 1; firstGroup = firstGroup.parentNode) ;
                if (firstGroup != null)
                {
                    for (; secondGroup != null && secondGroup != firstGroup; secondGroup = secondGroup.parentNode) ;
                    if (secondGroup != null)
                    {
                        for (loop = 0; loop < sameConstraintList.Count; loop++)
                        {
                            tempCourse = (clsSection)sameConstraintList[loop];
                            if (tempCourse == secondCourse)
                            {
                                return 0;
                            }
                        }
                        sameConstraintList.Add(secondCourse);
                        return 2;
                    }
                }
                // The same test the other way round: the second section's nearest group with
                // TimeSlotConstraint 1 is looked for in the first section's chain of parents.
                secondGroup = secondCourse.sectionParent;
                firstGroup = firstCourse.sectionParent;
                for (; secondGroup != null && secondGroup.TimeSlotConstraint != 1; secondGroup = secondGroup.parentNode) ;
                if (secondGroup != null)
                {
                    for (; firstGroup != null && firstGroup != secondGroup; firstGroup = firstGroup.parentNode) ;
                    if (firstGroup != null)
                    {
                        for (loop = 0; loop < sameConstraintList.Count; loop++)
                        {
                            tempCourse = (clsSection)sameConstraintList[loop];
                            if (tempCourse == secondCourse)
                            {
                                return 0;
                            }
                        }
                        sameConstraintList.Add(secondCourse);
                        return 2;
                    }
                }
                // 0 means no shared not-same-time constraint was found, or the second section was
                // already reported.
                return 0;
            }

            /// <summary>
            /// Returns true when a section of the given length, starting at slotID, would run
            /// across a column boundary that differs from the day's time labels in dayTimeLabelList (breaks included).
            /// A mismatch means a break column sits between them. duration is counted in slot
            /// units.
            /// </summary>
            private bool checkSpanAcrossBreak(int slotID, int duration)
            {
                //get the beginning of the day

                int dayNo = getTabPageIndex(slotID);
                // getTabIndex gives the slot's time column within its day counted from 0; adding 1
                // skips the room-label column.
                int firstSlotID = getTabIndex(slotID) + 1;
                ListView aList = (ListView)DayScheduleList[dayNo];
                ArrayList oldColumnName = (ArrayList)dayTimeLabelList[dayNo];
                
                string currentSlot, oldSlot;
                int loop, loop2;
                bool returnStatus = false;
                currentSlot = aList.Columns[firstSlotID].Text;
                // Finds where the start column's label sits in the day's full label list; if it is
                // not there, the loop ends at Count and the method returns false.
                for (loop = 0; loop < oldColumnName.Count; loop++)
                {
                    oldSlot = (string)oldColumnName[loop];
                    if (oldSlot.Equals(currentSlot))
                    {
                        break;
                    }
                }
                if (loop < oldColumnName.Count)
                {
                    //now compare the two array
                    for (loop2 = 0; loop2 < duration; loop2++)
                    {
                        // Column i after the start is compared with label i after the match.
                        // Example: columns 9:00, 11:00 against labels 9:00, 10:00, 11:00 with
                        // duration 2 compare 9:00 = 9:00, then 11:00 against 10:00, which differs,
                        // so true.
                        currentSlot = aList.Columns[firstSlotID + loop2].Text;
                        oldSlot = (string)oldColumnName[loop + loop2];
                        if (!currentSlot.Equals(oldSlot))
                        {
                            return true;
                        }
                    }
                }
                return returnStatus;
            }

            //Determine whether the user can insert the course into the specified slot
            //validate lecturer time clash
            //validate course group clash
            //validate span across break, which means if the user does not choose
            //to span the course across break, the system will prevent the course
            //to be assigned at a time where the course will span across the break.
            //return return_status which is boolean
            private bool isManualInsertPassed(clsSlot slotClass, bool showStatusMessage, bool allowSpanAcrossBreak)
            {
                // Each section in tempCourseList is checked on its own against every other room at
                // the same times, for each slot it would cover, then against the cross-check files
                // and the break rule; the first failure returns false.
                int course_loop, slot_loop, tempSlotID, slotStartPortion, slotLastPortion, duration, loopForDuration;
                bool passStatus;
                clsSlot tempSlotClass;
                int loopForCourse;
                int loopForCourse2;
                clsSection tempCourse, tempCourse2;
                // sameConstraintList lives only for this call, so a section pairing prompts once
                // per validation and again on the next.
                ArrayList sameConstraintList = new ArrayList();
                int batchID;
                bool allowInsert;
                int sameConstraintStatus;
                int quotient;

                String status;

                for (course_loop = 0; course_loop < slotClass.tempCourseList.Count; course_loop++)
                {
                    passStatus = false;
                    tempSlotID = slotClass.slotID;

                    // The time block is every room at the same time column. Example with 5 rooms
                    // and slot 52: quotient 10, so slots 50 to 54 are checked.
                    quotient = tempSlotID / roomList.TotalRoom();
                    slotStartPortion = quotient * roomList.TotalRoom();
                    slotLastPortion = quotient * roomList.TotalRoom() + roomList.TotalRoom() - 1;

                    int currentSlotID = slotClass.slotID;

                    tempCourse = (clsSection)slotClass.tempCourseList[course_loop];
                    duration = CountLinkedSlots(tempCourse.sectionDuration);
                    for (loopForDuration = 0; loopForDuration < duration; loopForDuration++)
                    {
                        //Check if the class is too long for the timeslot
                        if (passStatus == true)
                        {
                            // passStatus is set only after a pass that found no next linked slot,
                            // so a further pass means the section needs more slots than remain;
                            // the error message depends on showStatusMessage, the false result
                            // does not.
                            if (showStatusMessage == true)
                            {
                                MessageBox.Show("The slot cannot accommodate the course(s) you are about to assign because the duration is longer than the available timeslot.",
                                                "Manual Add Course Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            return false;
                        }
                        //check lecturer time
                        for (slot_loop = slotStartPortion; slot_loop <= slotLastPortion; slot_loop++)
                        {

                            // The slot being filled is skipped, so sections already in that same
                            // room and time are not compared with the new one here.
                            if (slot_loop != currentSlotID)
                            {
                                tempSlotClass = (clsSlot)slotList[slot_loop];

                                if (tempSlotClass != null)
                                {
                                    //check with the courses
                                    for (loopForCourse = 0; loopForCourse < tempSlotClass.TotalCourse(); loopForCourse++)
                                    {
                                        tempCourse2 = tempSlotClass.GetCourse(loopForCourse);
                                        if (tempCourse2 != null)
                                        {
                                            // Lecturers are compared by name; a section with no
                                            // lecturer on either side is never treated as a clash.
                                            if (tempCourse.theLecturer != null && tempCourse2.theLecturer != null
                                                && (tempCourse.theLecturer.getLecturerName().Equals(tempCourse2.theLecturer.getLecturerName())))
                                            {
                                                if (showStatusMessage == true)
                                                {
                                                    MessageBox.Show("LECTURER TIME CLASH!\n\n" +
                                                                "One of the courses you are about to add has lecturer time conflict. The lecturer is\n" + tempCourse2.theLecturer.getLecturerName() + ".",
                                                                "Manual Add Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                }

                                                return false;
                                            }
                                            //check if the constraint is not same time
                                            sameConstraintStatus = checkSameConstraintGroup(tempCourse, tempCourse2, sameConstraintList);
                                            // The Yes/No prompt for a constraint clash appears
                                            // even when showStatusMessage is false, and any answer
                                            // other than Yes fails the insert.
                                            if (sameConstraintStatus == 1)
                                            {
                                                status = "SAME COURSE GROUPING CLASH (NOT SAME TIME)\n\n";
                                            }
                                            else if (sameConstraintStatus == 2)
                                            {
                                                status = "SAME CONSTRAINT GROUP CLASH (NOT SAME TIME)\n\n";
                                            }
                                            else
                                            {
                                                status = "";
                                            }

                                            if (sameConstraintStatus != 0)
                                            {
                                                batchID = (int)MessageBox.Show(status +
                                                "The course " + tempCourse.showSection() + " will violate the not same time constraint with course\n" + tempCourse2.showSection() + ".\n" +
                                                "Do you want to proceed with the operation?", "Manual Add Alert", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                                                if (batchID != (int)DialogResult.Yes)
                                                {
                                                    return false;
                                                }
                                            }

                                        }
                                    }
                                    //check with overlapped courses
                                    for (loopForCourse2 = 0; loopForCourse2 < tempSlotClass.TotalOverlapCourse(); loopForCourse2++)
                                    {
                                        // Overlap sections, which run on from an earlier slot, are
                                        // checked with the same lecturer and constraint rules as
                                        // the direct ones.
                                        tempCourse2 = tempSlotClass.GetOverlapCourse(loopForCourse2);
                                        if (tempCourse2 != null)
                                        {
                                            if (tempCourse.theLecturer != null && tempCourse2.theLecturer != null
                                                && (tempCourse.theLecturer.getLecturerName().Equals(tempCourse2.theLecturer.getLecturerName())))
                                            {
                                                if (showStatusMessage == true)
                                                {
                                                    MessageBox.Show("LECTURER TIME CLASH!\n\n" +
                                                                "One of the courses you are about to add has lecturer time conflict. The lecturer is\n" + tempCourse2.theLecturer.getLecturerName() + ".",
                                                                "Manual Add Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                }
                                                return false;
                                            }
                                            //check if the constraint is not same time
                                            sameConstraintStatus = checkSameConstraintGroup(tempCourse, tempCourse2, sameConstraintList);
                                            if (sameConstraintStatus == 1)
                                            {
                                                status = "SAME COURSE GROUPING CLASH (NOT SAME TIME)\n\n";
                                            }
                                            else if (sameConstraintStatus == 2)
                                            {
                                                status = "SAME CONSTRAINT GROUP CLASH (NOT SAME TIME)\n\n";
                                            }
                                            else
                                            {
                                                status = "";
                                            }
                                            if (sameConstraintStatus != 0)
                                            {
                                                batchID = (int)MessageBox.Show(status +
                                                "The course " + tempCourse.showSection() + " will violate the not same time constraint with course\n" + tempCourse2.showSection() + ".\n" +
                                                "Do you want to proceed with the operation?", "Manual Add Alert", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                                                if (batchID != (int)DialogResult.Yes)
                                                {
                                                    return false;
                                                }
                                            }

                                        }
                                    }
                                }
                            }
                        }
                        //find next slot if this section is long

                        batchID = NextLinkedSlot(currentSlotID);

                        // Both currentSlotID and the time block move to the next linked slot, so
                        // the next pass checks the rooms at that later time.
                        if (batchID != -1)
                        {
                            currentSlotID = NextLinkedSlot(currentSlotID);
                            tempSlotID = batchID;
                            quotient = tempSlotID / roomList.TotalRoom();
                            slotStartPortion = quotient * roomList.TotalRoom();
                            slotLastPortion = quotient * roomList.TotalRoom() + roomList.TotalRoom() - 1;
                        }
                        else
                        {
                            // No further linked slot exists; the next pass, if duration asks for
                            // one, fails as too long.
                            passStatus = true;
                        }
                    }
                    //here we go checking lecturer clash from the cross check file
                    if (!GeneralData.doNotCrossCheck)
                    {
                        // The cross-check runs only when it is enabled and ttVersion is 1; it
                        // tests the whole slot again for each section in the list, and the files
                        // are closed on both the pass and the fail path.
                        if (ttVersion == 1)
                        {
                            OpenCrossCheckFiles();
                            allowInsert = IsSlotFreeInCrossCheckSchedules(slotClass);
                            if (!allowInsert)
                            {
                                if (showStatusMessage == true)
                                {
                                    MessageBox.Show("Cross checking files shows that one of the courses you are about to add has lecturer time conflict.",
                                                    "Manual Add Error",
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Error);
                                }
                                CloseCrossCheckFiles();
                                return false;
                            }
                            else
                            {
                                CloseCrossCheckFiles();
                            }
                        }
                    }

                    // A section that would span a break is refused unless the dialog allowed
                    // spanning; duration here is the section's slot count from CountLinkedSlots.
                    if (allowSpanAcrossBreak == false && checkSpanAcrossBreak(slotClass.slotID, duration) == true)
                    {
                        if (showStatusMessage == true)
                        {
                            MessageBox.Show("SPAN ACROSS BREAK VIOLATION\n\n" +
                                "The course " + tempCourse.showSection() + " will span across break. Please choose span across break in the add course menu if you want the course to span across break.",
                                "Manual Add Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        return false;

                    }

                }
                //return back the result
                return true;
            }


            //show the number of slot that has at least 1 course in it
            private int showTotalSlot_Down(int roomIndex)
            {
                int loop, loop2;
                
                int total = 0;
                int roomOffset = 0;
                int slotID;
                clsSlot tempSlot;
                //loop through all the days
                for (loop = 0; loop < DayScheduleList.Count; loop++)
                {
                    //setting the offset to the day offset
                    if (loop == 0)
                    {
                        // roomOffset is the first slot ID of the current day, built up from the
                        // sizes of the earlier days.
                        roomOffset = 0;
                    }
                    else
                    {
                        roomOffset += roomList.TotalRoom() * GeneralData.TotalSlots(loop - 1);
                    }
                    //loop through all the slots in the day
                    for (loop2 = 0; loop2 < GeneralData.TotalSlots(loop); loop2++)
                    {
                        // Same layout as getSlotByIndex with column loop2 + 1. Example with 5
                        // rooms, room 2, day 1 after an 8-slot day 0, loop2 1: 2 + 5 + 40 = 47.
                        slotID = (roomIndex + loop2 * roomList.TotalRoom() + roomOffset);

                        tempSlot = (clsSlot)slotList[slotID];
                        // A slot counts once if it holds any direct or overlap section, however
                        // many sections are in it.
                        if (tempSlot.TotalCourse() > 0)
                        {
                            total++;
                        }
                        else
                        {
                            if (tempSlot.TotalOverlapCourse() > 0)
                            {
                                total++;
                            }
                        }

                    }
                }
                return total;
            }

            //reset the occupancy
            private void initRoomOccupancy()
            {
                clsRoom tempRoom;
                // totalOccupiedSlot goes back to 0 while every room's occupancy is recounted from
                // the current slots.
                totalOccupiedSlot = 0;
                int loop;
                for (loop = 0; loop < roomList.TotalRoom(); loop++)
                {
                    tempRoom = roomList.GetRoom(loop);
                    tempRoom.occupancy = 0;
                    tempRoom.occupancy = showTotalSlot_Down(loop);
                }
            }

            //Get the rowID, i.e. the room row that the slotID lives in
            private int getRowID(int slotID)
            {
                // Room rows repeat every TotalRoom IDs. Example: slot 52 with 5 rooms is row 2.
                return slotID % roomList.TotalRoom();
            }

            //get the column ID within its day
            private int getTabIndex(int slotID)
            {
                int result, found;
                int total = 0;
                // result is the slot's time column counted across all days; the sizes of earlier
                // days are subtracted to get the column within its own day. Example: 5 rooms, days
                // of 8 and 6 slots, slot 52: result 10, day 1, total 8, so column 2.
                result = slotID / roomList.TotalRoom();

                int tabPageNo = getTabPageIndex(slotID);
                if (tabPageNo > 0)
                {
                    for (found = 0; found < tabPageNo; found++)
                    {
                        total += GeneralData.TotalSlots(found);
                        if (total >= result)
                        {
                            break;
                        }
                    }
                    return result - total;
                }
                else
                {
                    return result;
                }
            }

            public string getDayString(int aSlot)
            {
                int tabPageNo = getTabPageIndex(aSlot);
                // The day name is the text of the tab page for the slot's day index.
                return TabDayList.TabPages[tabPageNo].Text;
            }


    }
}
