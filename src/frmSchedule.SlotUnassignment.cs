/*
 * Pastes copied groups and sections into the constraint tree, excludes timetable slots from clash
 * checking or lets them back in, moves between the tree, lecturer, course and grid views, and
 * removes sections from their slots. A paste clones the source under the tree root, recursing
 * through child nodes. It then selects the clone and runs doCut and doPaste to move it under the
 * chosen group. The merge variant also keeps a cloned section's first slot only if pasteToSlot
 * accepts it. Exclusion and removal turn a day, grid row (room) and column (time slot) into an
 * index into slotList, and the context menu handlers act on the item under _mouseX and _mouseY.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Management;

namespace Scheduler
{
    public partial class frmSchedule : System.Windows.Forms.Form
    {
        /// <summary>
        /// Merge paste. It asks for merge options in frmMergeTimetable and, on OK, pastes aNode (a
        /// copied group or section) under the group selected in groupTree. If a section is selected
        /// instead, the paste goes under that section's parent. Nothing changes if the merge dialog
        /// is cancelled, if nothing is selected, or if ConfirmGroupPaste returns 0. Returns true in
        /// every case.
        /// </summary>
        public bool doPasteSpecialFromCopy(TreeNode aNode)
        {
            TreeNode tempNode = groupTree.SelectedNode;
            bool copyConstraint = true;
            int returnValue = 1;

            if (tempNode != null)
            {
                frmMergeTimetable tempform = new frmMergeTimetable();
                tempform.ShowDialog();

                if (tempform.DialogResult == DialogResult.OK)
                {
                    // allSectionsMerged is cleared to false by pasteToSlot whenever a section is rejected, so it
                    // must be reset before any cloning starts for the warning at the end to
                    // reflect this merge only.
                    allSectionsMerged = true;

                    // A selected section node is replaced by its parent, so the destination is a
                    // group node and the cast of its Tag to clsGroup below holds.
                    if (tempNode.SelectedImageIndex == 3)
                    {
                        tempNode = tempNode.Parent;
                    }

                    clsGroup destinationGroup = (clsGroup)tempNode.Tag;
                    clsGroup copiedGroup = null;
                    clsSection copiedCourse = null;

                    // Image indexes 0, 1 and 2 are treated as groups and 3 as a section. The casts
                    // of aNode.Tag and the node selected before doCut both depend on this split.
                    if (aNode.ImageIndex == 1 || aNode.ImageIndex == 2 || aNode.ImageIndex == 0)
                    {
                        // The same result is passed to doPaste later. A result of 0 stops the
                        // paste, and 2 turns off constraint copying, so pasteToSlot is skipped for
                        // every cloned section.
                        returnValue = ConfirmGroupPaste(tempNode);

                        if (returnValue != 0)
                        {
                            if (returnValue == 2)
                            {
                                copyConstraint = false;
                            }

                            // The clone is built under the root, not under the destination. The
                            // cut and paste below then moves it, reusing doPaste with the option
                            // ConfirmGroupPaste returned.
                            copiedGroup = cloneGroupToDestinationNode(theGroupTree.rootNode, (clsGroup)aNode.Tag);

                            if (aNode.Nodes.Count > 0)
                            {
                                // Only the first child is passed; recursiveCloneGroup reaches the
                                // remaining children through NextNode.
                                recursiveCloneGroup(copiedGroup, aNode.Nodes[0], copyConstraint, tempform);
                            }
                        }
                    }
                    else if (aNode.ImageIndex == 3)
                    {
                        // As in the group branch, a result of 0 clones nothing, since the move
                        // below is skipped and a clone would stay under the root.
                        returnValue = ConfirmGroupPaste(tempNode);
                        
                        // Here the check on 2 comes before the check on 0, which is harmless
                        // because a result of 0 skips the clone entirely.
                        if (returnValue == 2)
                        {
                            copyConstraint = false;
                        }

                        if (returnValue != 0)
                        {
                            copiedCourse = cloneCourseToDestinationGroup((clsSectionInGroup)aNode.Tag, theGroupTree.rootNode, copyConstraint, tempform);
                        }
                    }

                    if (returnValue != 0)
                    {
                        // Tree updates are batched between begin_tree_update and end_tree_update
                        // while the clone is moved and the lecturer list is rebuilt.
                        begin_tree_update();

                        if (aNode.ImageIndex == 1 || aNode.ImageIndex == 2 || aNode.ImageIndex == 0)
                        {
                            // doCut and doPaste act on groupTree.SelectedNode, so the clone must
                            // be selected before the cut and the destination group before the
                            // paste.
                            groupTree.SelectedNode = copiedGroup.GroupItemInTreeView;
                        }
                        else if (aNode.ImageIndex == 3)
                        {
                            groupTree.SelectedNode = copiedCourse.ItemAtTreeView;
                        }

                        doCut();
                        groupTree.SelectedNode = destinationGroup.GroupItemInTreeView;
                        doPaste(returnValue);
                        refreshLecturerList();
                        end_tree_update();
                        // The grid is redrawn only after the tree is final, so cells reflect the
                        // slots that pasteToSlot kept.
                        RefreshScheduleGrid(true);
                        MakeDirty();
                        
                        // Synchronization, when the merge dialog asked for it, runs after the
                        // tree, grid and dirty flag are all updated.
                        if (tempform.synchronizeWhenComplete == true)
                        {
                            this.synchronizeData();
                        }

                        // allSectionsMerged can only have turned false through pasteToSlot during this merge.
                        if (this.allSectionsMerged == false)
                        {
                            MessageBox.Show("Not all sections are successfully merge into the timetable. Please check the failure report for the reason of failure.", "Merge Timetable", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Plain paste. It uses the same sequence as the merge variant: clone under the root, cut,
        /// then paste into the selected group. Constraints are never copied and no merge form is
        /// passed, so pasteToSlot is never reached with a null form. Afterwards the source node,
        /// not the pasted copy, is expanded and reselected. Returns true in every case.
        /// </summary>
        public bool doPasteFromCopy(TreeNode aNode)
        {
            TreeNode tempNode = groupTree.SelectedNode;
            clsGroup copiedGroup = null;
            clsGroup destinationGroup = null;
            clsGroup copiedCourseGroup = null;
            clsSection copiedCourse = null;
            clsSectionInGroup copiedCourseSource = null;
            
            int returnValue = 1;

            if (tempNode != null)
            {
                // As in the merge paste, a selected section is swapped for its parent group.
                if (tempNode.SelectedImageIndex == 3)
                {
                    tempNode = tempNode.Parent;
                }

                destinationGroup = (clsGroup)tempNode.Tag;

                // Only a group source goes through ConfirmGroupPaste. For a section source no
                // confirmation is asked and returnValue stays 1.
                if (aNode.ImageIndex == 1 || aNode.ImageIndex == 2 || aNode.ImageIndex == 0)
                {
                    returnValue = ConfirmGroupPaste(tempNode);

                    if (returnValue != 0)
                    {
                        // The source group is remembered so it can be reselected after the paste.
                        copiedCourseGroup = (clsGroup)aNode.Tag;

                        copiedGroup = cloneGroupToDestinationNode(theGroupTree.rootNode, (clsGroup)aNode.Tag);

                        if (aNode.Nodes.Count > 0)
                        {
                            // Passing false and null means every section clone skips slot vetting.
                            recursiveCloneGroup(copiedGroup, aNode.Nodes[0], false, null);
                        }
                    }
                }
                else if (aNode.ImageIndex == 3)
                {
                    // The source section wrapper is remembered for reselecting it after the paste.
                    copiedCourseSource = (clsSectionInGroup)aNode.Tag;

                    copiedCourse = cloneCourseToDestinationGroup((clsSectionInGroup)aNode.Tag, theGroupTree.rootNode, false, null);
                }

                if (returnValue != 0)
                {
                    begin_tree_update();

                    if (aNode.ImageIndex == 1 || aNode.ImageIndex == 2 || aNode.ImageIndex == 0)
                    {
                        groupTree.SelectedNode = copiedGroup.GroupItemInTreeView;
                    }
                    else if (aNode.ImageIndex == 3)
                    {
                        groupTree.SelectedNode = copiedCourse.ItemAtTreeView;
                    }

                    // The clone is cut from the root and pasted into destinationGroup, which is
                    // the group resolved before cloning began.
                    doCut();
                    groupTree.SelectedNode = destinationGroup.GroupItemInTreeView;

                    doPaste(returnValue);
                    refreshLecturerList();
                    end_tree_update();
                    RefreshScheduleGrid(false);
                    // The visible list is rebuilt for whichever mode isDisplayLecturer selects.
                    showList(isDisplayLecturer);
                    groupTree.Focus();

                    // At most one of copiedCourseGroup and copiedCourseSource is set, matching the
                    // source type. The source's parent group is expanded so the reselected source
                    // node is visible.
                    if (copiedCourseGroup != null)
                    {
                        copiedCourseGroup.parentNode.GroupItemInTreeView.Expand();
                        groupTree.SelectedNode = copiedCourseGroup.GroupItemInTreeView;
                    }

                    if (copiedCourseSource != null)
                    {
                        copiedCourseSource.theParent.GroupItemInTreeView.Expand();
                        groupTree.SelectedNode = copiedCourseSource.theSection.ItemAtTreeView;
                    }

                    MakeDirty();
                }
            }

            return true;
        }

        /// <summary>
        /// Clones aNode and every sibling after it into aDestination, depth first. A group node
        /// (image index 1 or 2) is cloned, and its own children go into the new clone. A section
        /// node (image index 3) is cloned into aDestination. Nodes with other indexes are skipped.
        /// Example: siblings G1 (with child S1) and S2 give G1' under aDestination, S1' under G1',
        /// then S2' under aDestination.
        /// </summary>
        private void recursiveCloneGroup(clsGroup aDestination, TreeNode aNode, bool copyConstraint, frmMergeTimetable aMergeForm)
        {
            clsGroup cloned;
            // tempp refers to the same group as aDestination and receives the section clones at
            // this level.
            clsGroup tempp = aDestination;

            while (aNode != null)
            {
                if (aNode.ImageIndex == 1 || aNode.ImageIndex == 2)
                {
                    // The returned clone becomes the destination for this group's children in the
                    // recursive call.
                    cloned = cloneGroupToDestinationNode(aDestination, (clsGroup)aNode.Tag);

                    if (aNode.Nodes.Count > 0)
                    {
                        recursiveCloneGroup(cloned, aNode.Nodes[0], copyConstraint, aMergeForm);
                    }
                }
                else if (aNode.ImageIndex == 3)
                {
                    cloneCourseToDestinationGroup((clsSectionInGroup)aNode.Tag, tempp, copyConstraint, aMergeForm);
                }

                // Moves along the siblings until NextNode returns null at the end of the level.
                aNode = aNode.NextNode;
            }
        }

        /// <summary>
        /// Creates a clsGroup filled from aSource through CloneGroup and attaches it as a child of
        /// aDestination in theGroupTree. The source node's children are cloned separately by
        /// recursiveCloneGroup, which calls this once per group node.
        /// </summary>
        private clsGroup cloneGroupToDestinationNode(clsGroup aDestination, clsGroup aSource)
        {
            clsGroup cloneNode = new clsGroup();
            cloneNode.CloneGroup(aSource);
            theGroupTree.AddChild(aDestination, cloneNode);

            return cloneNode;
        }

        /// <summary>
        /// Checks whether a cloned section can keep its first slot under the merge options. On any
        /// rejection the failure is logged, the section's slot list is cleared so it ends up
        /// unassigned, and allSectionsMerged is set to false.
        /// </summary>
        private bool pasteToSlot(clsSection aCourse, frmMergeTimetable aMergeForm)
        {
            bool flag = true;
           
            // A section with no slot is accepted as is and never sets allSectionsMerged.
            if (aCourse.theSlot.Count > 0)
            {
                clsSlot firstSlot;
                clsSection courseInSlot;

                // Only the first slot is checked. Entries of theSlot are slot numbers that index
                // slotList.
                int sn_firstSlot = (int)aCourse.theSlot[0];
                firstSlot = (clsSlot)slotList[sn_firstSlot];

                // The slot counts as occupied if it holds a course of its own or, failing that, an
                // overlap course carried over from a section that spans into it.
                courseInSlot = firstSlot.GetCourse(0);

                if (courseInSlot == null)
                {
                    courseInSlot = firstSlot.GetOverlapCourse(0);
                }

                if (courseInSlot != null)
                {
                    // mergeNonEmpty false rejects any occupied slot. Otherwise the clone shares
                    // the slot and takes the occupant's color and lock state.
                    if (aMergeForm.mergeNonEmpty == false)
                    {
                        recordFailure(aCourse, 17, 1, "");
                        aCourse.theSlot.Clear();
                        flag = false;
                    }
                    else
                    {
                        aCourse.sectionColor = courseInSlot.sectionColor;
                        aCourse.isLock = courseInSlot.isLock;
                    }
                }

                if (flag == true)
                {
                    // The room comes from the slot number, so capacity and room type are checked
                    // against the room that owns that slot. Example: sectionSize 40 in a room with
                    // capacity 35 is rejected unless ignoreCapacityConstraint is set.
                    clsRoom aRoom = roomList.GetRoom(getSlotRoomIndex(sn_firstSlot));

                    if (aMergeForm.ignoreCapacityConstraint == false && aRoom.RoomCapacity < aCourse.sectionSize)
                    {
                        recordFailure(aCourse, 19, 1, "");
                        aCourse.theSlot.Clear();
                        flag = false;
                    }

                    // Each later check runs only while flag is still true, so a section is
                    // recorded as failing for one reason at most.
                    if (flag == true && aMergeForm.ignoreRoomType == false && aRoom.RoomType.Equals(aCourse.roomType) == false)
                    {
                        recordFailure(aCourse, 20, 1, "");
                        aCourse.theSlot.Clear();
                        flag = false;
                    }
                }

                //check the clash
                if (flag == true && aMergeForm.allowClash == false)
                {
                    // tempCourseList is used as scratch space holding only the candidate section
                    // for isManualInsertPassed, so it is cleared first.
                    firstSlot.tempCourseList.Clear();
                    firstSlot.tempCourseList.Add(aCourse);

                    // The candidate is tested by isManualInsertPassed against the first slot, with
                    // the merge form's spanBreak option passed through.
                    if (isManualInsertPassed(firstSlot, false, aMergeForm.spanBreak) == false)
                    {
                        recordFailure(aCourse, 18, 1, "");
                        aCourse.theSlot.Clear();
                        flag = false;
                    }
                }
            }

            // allSectionsMerged is only ever lowered here, never raised, so a single failure anywhere in the
            // merge stays visible.
            if (flag == false)
            {
                this.allSectionsMerged = flag;
            }

            return flag;
        }


        /// <summary>
        /// Creates a section copied from aCourseSource.theSection and optionally vets its slot
        /// through pasteToSlot. It then registers the section in the group tree, the section list,
        /// the course list view and the course group view. aMergeForm is read only when
        /// copyConstraint is true, so callers passing false may pass null. Returns the new section,
        /// whose ItemAtTreeView callers select before cutting.
        /// </summary>
        private clsSection cloneCourseToDestinationGroup(clsSectionInGroup aCourseSource, clsGroup aDestination, bool copyConstraint, frmMergeTimetable aMergeForm)
        {
            clsSection cloneCourse = new clsSection();
            cloneCourse.cloneSection(aCourseSource.theSection, lecturerList, courseGroupList, copyConstraint);

            // The clone is renamed before any registration below, so every list receives it under
            // its new name.
            String newSectionName = theSectionList.getNewSectionName(cloneCourse);
            cloneCourse.sectionName = newSectionName;

            if (copyConstraint == true)
            {
                // Vetting runs before the section is added anywhere, so a rejected section is
                // registered with an empty slot list and shows as unassigned.
                pasteToSlot(cloneCourse, aMergeForm);
            }

            // The section goes under aDestination in the group tree even when pasteToSlot rejected
            // its slot.
            theGroupTree.AddSectionToGroup(aDestination, cloneCourse);
            theSectionList.AddNode(cloneCourse);
            cloneCourse.AddToListView(courseList, true);

            // A section with no course group view is filed under rootCourseView.
            if (cloneCourse.sectionGroupView == null)
            {
                AddSectionNode(rootCourseView, cloneCourse);
            }
            else
            {
                AddSectionNode(cloneCourse.sectionGroupView, cloneCourse);
            }

            return cloneCourse;
        }

        /// <summary>
        /// incExcStatus true: the slot is taken out of slotExcluded unless it holds a locked section. False:
        /// the slot is added to slotExcluded, but only if it has no courses and no overlaps. slotExcluded is kept
        /// sorted and free of duplicates by removing before adding.
        /// </summary>
        private void SelectSlotForExcluding(int i, bool incExcStatus)
        {
            // i must be a valid index into slotList.
            clsSlot theSlot1 = (clsSlot)slotList[i];
            clsSection theSec = theSlot1.GetCourse(0);

            if (incExcStatus == true)
            {
                // Only the first course's lock is consulted. An empty slot or an unlocked first
                // course lets the slot back in.
                if (theSec == null || theSec.isLock == false)
                {
                    removeSlot(i, slotExcluded);
                    FormatItemAtSchedule(i, 4, false);
                }
            }
            else
            {
                // Overlap courses count as occupancy too, so a slot covered by the tail of a
                // longer section is never excluded.
                if (theSlot1.TotalCourse() == 0 && theSlot1.TotalOverlapCourse() == 0)
                {
                    FormatItemAtSchedule(i, 3, false);
                    removeSlot(i, slotExcluded);
                    slotExcluded.Add(i);
                    slotExcluded.Sort();
                }
            }
        }

        /// <summary>
        /// Applies SelectSlotForExcluding to time slot aTimeSlot of day aDay for every room. When
        /// aSpecRooms is not empty, only rooms whose RoomCode appears in it are affected. Marks the
        /// document dirty once at the end.
        /// </summary>
        private void SelectRoomForExcluding(int aDay, int aTimeSlot, bool incExcStatus, ArrayList aSpecRooms)
        {
            int x;
            int totalSlotFromFirstDay = 0;
            clsRoom aRoom = null;

            // Adds up the slots of all days before aDay; each day contributes rooms × its own slot
            // count. Example: 3 rooms and day 0 with 4 slots gives an offset of 12 for aDay 1.
            for (x = 1; x <= aDay; x++)//compute through specified day 
                totalSlotFromFirstDay = totalSlotFromFirstDay + (roomList.TotalRoom() * GeneralData.TotalSlots(x - 1));

            for (int i = 0; i < roomList.TotalRoom(); i++)
            {
                aRoom = roomList.GetRoom(i);
                // Within a day, slots are ordered by time slot, then by room. Continuing the
                // example, room 1 at time slot 2 of day 1 is 1 + 2×3 + 12 = 19.
                x = i + aTimeSlot * roomList.TotalRoom() + totalSlotFromFirstDay;

                //if specific rooms are given, only those rooms are affected
                if (aSpecRooms.Count > 0)
                {
                    if (InSpecificRoom(aRoom.RoomCode, aSpecRooms))
                        SelectSlotForExcluding(x, incExcStatus);
                }
                else
                    SelectSlotForExcluding(x, incExcStatus);
            }

            MakeDirty();
        }

        /// <summary>
        /// For the room at index aRoom, applies SelectSlotForExcluding to every time slot of every
        /// day in DayScheduleList. A running offset covers the slots of earlier days, so days may
        /// have different slot counts.
        /// </summary>
        private void SelectDayForExcluding(int aRoom, bool incExcStatus)
        {
            int i, x, d;
            int totalSlotFromFirstDay = 0;

            for (i = 0; i < DayScheduleList.Count; i++)
            {
                if (i == 0)
                {
                    totalSlotFromFirstDay = 0;
                }
                else
                {
                    // Example: 3 rooms and day 0 with 4 slots give day 1 an offset of 12, so room
                    // 2 at time slot 1 on day 1 is 2 + 1×3 + 12 = 17.
                    totalSlotFromFirstDay = totalSlotFromFirstDay + (roomList.TotalRoom() * GeneralData.TotalSlots(i - 1));
                }

                for (x = 0; x < GeneralData.TotalSlots(i); x++)
                {
                    d = aRoom + x * roomList.TotalRoom() + totalSlotFromFirstDay;
                    SelectSlotForExcluding(d, incExcStatus);
                }
            }

            MakeDirty();
        }

        //scan thru to check for the slot of the corresponding
        //day, room and time.
        private bool GenValue(string RoomNo, string Session, ArrayList ExRoomNo, ArrayList ExDays)
        {
            // ExRoomNo and ExDays are parallel lists. Entry i pairs a RoomNo value with either a
            // Session text or "All Slots", which matches every session of that RoomNo. The loop is
            // bounded by ExRoomNo.Count, so ExDays must have at least as many entries. Comparisons
            // are exact and case sensitive.
            for (int i = 0; i < ExRoomNo.Count; i++)
            {
                string TempDay = (string)ExDays[i];
                string TempRNo = (string)ExRoomNo[i];
                if (RoomNo.Equals(TempRNo) && TempDay.Equals("All Slots"))
                    return true;
                else if (RoomNo.Equals(TempRNo) && Session.Equals(TempDay))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Linear, exact, case-sensitive search. An empty sr gives false.
        /// </summary>
        public bool InSpecificRoom(string aRoom, ArrayList sr)
        {
            for (int i = 0; i < sr.Count; i++)
            {
                string tempRoom = (string)sr[i];
                if (tempRoom.Equals(aRoom))
                    return true;
            }

            return false;
        }


        /// <summary>
        /// Compares each day tab's text and each grid column header with the exclusion pairs
        /// through GenValue. For each match, it excludes or re-includes that column's time slot on
        /// that tab's day through SelectRoomForExcluding, limited to SpeRoom when SpeRoom is not
        /// empty.
        /// </summary>
        private void SelectSlotBasedOnIExcludedByRoomDay(ArrayList ExRoomNo,ArrayList ExDays, ArrayList SpeRoom, bool incExcStatus)
        {
            int i, x;
            ListView tempLV;
            string tempRoom = "";
            string tempD = "";
            for(i=0;i<TabDayList.TabCount;i++)
            {
                // Tab page i and DayScheduleList[i] are expected to describe the same day, so i is
                // also the day index.
                tempLV = (ListView)DayScheduleList[i];
                tempRoom = TabDayList.TabPages[i].Text;
                // Column 0 is skipped, so column x stands for time slot x − 1.
                for (x = 1; x < tempLV.Columns.Count; x++)
                {
                    tempD = tempLV.Columns[x].Text; //scan for sess
                    if (GenValue(tempRoom,tempD,ExRoomNo,ExDays))
                        SelectRoomForExcluding(i, x - 1, incExcStatus, SpeRoom);
                }
            }
        }

        /// <summary>
        /// For each room whose RoomCode is in selectedRoom, applies the exclusion change to that
        /// room's slots on every day through SelectDayForExcluding.
        /// </summary>
        private void SelectRoomBasedOnIExcludedByRoom(ArrayList selectedRoom, bool incExcStatus)
        {
            for (int i = 0; i < roomList.TotalRoom(); i++)
            {
                clsRoom aRoom=roomList.GetRoom(i);
                if (InSpecificRoom(aRoom.RoomCode,selectedRoom))
                    SelectDayForExcluding(i, incExcStatus);
            }
        }

        //This is the method that allows user to choose to exclude certain rooms or timeslot from
        //clash checking when users attempt to move course from one slot to another
        public void customExcludeSlot()
        {
            // The three lists are passed empty to frmCustomExclude and read only after it closes
            // with OK. The dialog's incExcStatus chooses between re-including and excluding the
            // matched slots.
            ArrayList exRoomNo = new ArrayList();
            ArrayList exDays = new ArrayList();
            ArrayList speRoom = new ArrayList();

            bool tempIncExcStatus=false;

            frmCustomExclude cage=new frmCustomExclude(roomList,TabDayList,DayScheduleList,exRoomNo,exDays,speRoom);
            cage.ShowDialog();
            if (cage.DialogResult == DialogResult.OK)
            {
                tempIncExcStatus = cage.incExcStatus;
                // Room and session pairs take priority. speRoom alone drives whole-room exclusion
                // only when exRoomNo is empty; otherwise it only narrows the pair-based pass.
                if (exRoomNo.Count > 0)
                    SelectSlotBasedOnIExcludedByRoomDay(exRoomNo, exDays, speRoom, tempIncExcStatus);

                if (exRoomNo.Count == 0 && speRoom.Count > 0)
                    SelectRoomBasedOnIExcludedByRoom(speRoom, tempIncExcStatus);
            }

            // The container course list is refreshed whether or not the dialog was confirmed.
            ShowContainerCourseList();
        }

        /// <summary>
        /// Switches to the tab pages holding groupTree and selects the section's tree node,
        /// expanding it when the section has one. The wait cursor shows only while this runs.
        /// </summary>
        public void locateItemAtTree(clsSection aSection)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            // Fixed tab indexes are used here, so the layout of tabControlSchedular and CourseTab
            // must keep the tree at these positions.
            tabControlSchedular.SelectedIndex = 1;
            CourseTab.SelectedIndex = 0;
            groupTree.Focus();
            groupTree.SelectedNode = aSection.ItemAtTreeView;
            if (groupTree.SelectedNode != null)
            {
                groupTree.SelectedNode.ExpandAll();
            }

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        private void unselectForLecturerEvent(object sender, EventArgs e)
        {
            unselectment();
        }

        /// <summary>
        /// Shows the courses assigned to the first selected lecturer in lecturerSectionListView. If
        /// nothing is selected, or the row's Tag holds no lecturer, nothing happens.
        /// </summary>
        private void SelectTaughtCourseForSelectedLecturer(object sender, EventArgs e)
        {
            int i = 0;
            clsLecturer aLecturer = null;

            int totalItem = lecturerSectionListView.Items.Count;
            // This placeholder item belongs to no ListView, so its Index is -1. It stays in place
            // when no row is selected, which the Index check below uses to do nothing.
            ListViewItem TempListView = new ListViewItem("");

            for (i = 0; i < totalItem; i++)
            {
                if (lecturerSectionListView.Items[i].Selected)
                {
                    TempListView = lecturerSectionListView.Items[i];
                    break;
                }
            }

            if (TempListView.Index != -1)
            {
                aLecturer = (clsLecturer)TempListView.Tag;
                if (aLecturer != null)
                {
                    showAssignedCourse(aLecturer);
                }
            }
        }

        /// <summary>
        /// Applies colorID through HighLightSection to every section in SectionTaught of the first
        /// selected lecturer. Selection is found the same way as in
        /// SelectTaughtCourseForSelectedLecturer, and nothing happens with no selection.
        /// </summary>
        private void recoverSelectedTaughtCourseColor(int colorID)
        {
            int i = 0;
            clsLecturer aLecturer = null;

            int totalItem = lecturerSectionListView.Items.Count;
            ListViewItem TempListView = new ListViewItem("");

            for (i = 0; i < totalItem; i++)
            {
                if (lecturerSectionListView.Items[i].Selected)
                {
                    TempListView = lecturerSectionListView.Items[i];
                    break;
                }
            }

            if (TempListView.Index != -1)
            {
                aLecturer = (clsLecturer)TempListView.Tag;
                if (aLecturer != null)
                {
                    clsSection aSection;

                    for (i = 0; i < aLecturer.SectionTaught.Count; i++)
                    {
                        aSection = (clsSection)aLecturer.SectionTaught[i];
                        HighLightSection(aSection, colorID);
                    }
                }
            }
        }

        /// <summary>
        /// This handler and the six after it each pass a fixed color ID to
        /// recoverSelectedTaughtCourseColor for the selected lecturer.
        /// </summary>
        private void whiteSelectedTaughtCourse(object sender, EventArgs e)
        {
            recoverSelectedTaughtCourseColor(0);
        }

        private void greenSelectedTaughtCourse(object sender, EventArgs e)
        {
            recoverSelectedTaughtCourseColor(5);
        }

        private void blueSelectedTaughtCourse(object sender, EventArgs e)
        {
            recoverSelectedTaughtCourseColor(6);
        
        }

        private void yellowSelectedTaughtCourse(object sender, EventArgs e)
        {
            recoverSelectedTaughtCourseColor(7);
        }

        private void purpleSelectedTaughtCourse(object sender, EventArgs e)
        {
            recoverSelectedTaughtCourseColor(8);
        }

        private void pinkSelectedTaughtCourse(object sender, EventArgs e)
        {
            recoverSelectedTaughtCourseColor(9);
        }

        private void MagentaSelectedTaughtCourse(object sender, EventArgs e)
        {
            recoverSelectedTaughtCourseColor(10);
        }

        private void CoralSelectedTaughtCourse(object sender, EventArgs e)
        {
            recoverSelectedTaughtCourseColor(11);
        }

        /// <summary>
        /// Finds the grid cell under the last pointer position on the current day tab and selects
        /// the section in that cell in groupTree. If the slot holds more than one course, the user
        /// picks one first.
        /// </summary>
        private void locateItemAtSchedule(object sender, EventArgs e)
        {
            int selectedIndex = TabDayList.SelectedIndex;
            int j = 0;
            ListView aListView = (ListView)DayScheduleList[selectedIndex];
            // _mouseX and _mouseY hold the last mouse position over the grid.
            ListViewItem aListViewItem = aListView.GetItemAt(_mouseX, _mouseY);

            bool cancelProcess = true;

            if (aListViewItem != null)
            {
                int x = aListViewItem.Bounds.Left;

                int rowIndex = aListViewItem.Index;
                // The pointer's x is made relative to the row's left edge before it is mapped to a
                // column.
                j = getColumnByPosition(_mouseX - x, aListView);

                // Both the column and the slot index must be non-negative before slotList is
                // indexed.
                int gridIndex = getSlotByIndex(selectedIndex, rowIndex, j);

                if (j >= 0 && gridIndex >= 0)
                {
                    clsSlot theSlot;
                    String courseSlotText;
                    clsSection theCourse = null;
                    int startTempCourseListIndex = 0;

                    theSlot = (clsSlot)slotList[gridIndex];
                    courseSlotText = aListViewItem.SubItems[j].Text;

                    // Cells whose text isNumber accepts are skipped. Only other text is looked up
                    // as occupied.
                    if (!isNumber(courseSlotText))
                    {
                        // getSlot can return a slot other than the clicked one, for example the
                        // start slot of a section spanning several slots, so the clicked slot is
                        // replaced.
                        theSlot = getSlot(aListViewItem, selectedIndex, rowIndex, j, courseSlotText, ref startTempCourseListIndex);

                        if (theSlot != null)
                        {
                            if (theSlot.TotalCourse() > 1)
                            {
                                //this section forces user to select course
                                frmSelectCourse aForm = new frmSelectCourse(theSlot, "Select Course", "The slot you are trying to locate has more than one sections.", "Please select the section you would like to locate at the constraint tree.", "Select", "");
                                aForm.ShowDialog();

                                if (aForm.DialogResult == DialogResult.OK)
                                {
                                    theCourse = aForm.theSection;
                                }
                                else
                                {
                                    // Cancelling the selection form clears cancelProcess, so the
                                    // tree is not touched.
                                    cancelProcess = false;
                                }
                            }
                            else
                            {
                                // With one course or none, the first course is used; a null result
                                // ends the handler.
                                theCourse = theSlot.GetCourse(0);
                            }

                            if (theCourse != null)
                            {
                                if (cancelProcess == true)
                                {
                                    locateItemAtTree(theCourse);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Enables multiple-slot display through setMultipleSlot.
        /// </summary>
        private void enableShowMultipleEvent(object sender, EventArgs e)
        {
            setMultipleSlot(true);
        }

        /// <summary>
        /// Highlights the selected course-list row together with its neighbours that have an empty
        /// first column, treating them as one block. Example: rows 4 "CS101", 5 "", 6 "", 7 "CS102"
        /// with row 6 selected. The walk goes back to row 4 and highlights rows 4, 5 and 6,
        /// stopping at row 7.
        /// </summary>
        private void HighLightMultiple(int aColorID)
        {
            int i = 0;
            clsSection theSlot;

            int totalItem = courseList.Items.Count;
            ListViewItem TempListView = new ListViewItem("");

            for (i = 0; i < totalItem; i++)
            {
                if (courseList.Items[i].Selected)
                {
                    TempListView = courseList.Items[i];
                    break;
                }
            }

            if (TempListView.Index != -1)
            {
                int selectedIndex = TempListView.Index;

                // Walks back to the nearest row whose first column is not empty. This relies on
                // the list having such a row at or above the selection.
                while (courseList.Items[selectedIndex].SubItems[0].Text.Equals(""))
                {
                    selectedIndex--;
                }

                TempListView = courseList.Items[selectedIndex];

                theSlot = (clsSection)TempListView.Tag;
                HighLightSection(theSlot, aColorID);

                // Moves forward from the row after the block start and stops at the next non-empty
                // first column or at the end of the list.
                selectedIndex++;

                while (selectedIndex < courseList.Items.Count)
                {
                    TempListView = courseList.Items[selectedIndex];
                    if (!TempListView.SubItems[0].Text.Equals(""))
                        break;

                    theSlot = (clsSection)TempListView.Tag;
                    HighLightSection(theSlot, aColorID);

                    selectedIndex++;
                }

            }

        }

        /// <summary>
        /// Highlights only the section of the first selected course-list row. Nothing happens with
        /// no selection.
        /// </summary>
        private void HighLightRow(int aColorID)
        {
            int i = 0;
            clsSection theSlot;
            int totalItem = courseList.Items.Count;
            ListViewItem TempListView = new ListViewItem("");

            for (i = 0; i < totalItem; i++)
            {
                if (courseList.Items[i].Selected)
                {
                    TempListView = courseList.Items[i];
                    break;
                }
            }

            if (TempListView.Index != -1)
            {
                theSlot = (clsSection)TempListView.Tag;
                HighLightSection(theSlot, aColorID);
            }

        }

        /// <summary>
        /// Selects in groupTree the section behind the first selected course-list row.
        /// </summary>
        private void locateItemAtTreeEvent(object sender, EventArgs e)
        {
            int i = 0;
            clsSection theSlot;

            int totalItem = courseList.Items.Count;
            ListViewItem TempListView = new ListViewItem("");

            for (i = 0; i < totalItem; i++)
            {
                if (courseList.Items[i].Selected)
                {
                    TempListView = courseList.Items[i];
                    break;
                }
            }

            if (TempListView.Index != -1)
            {
                theSlot = (clsSection)TempListView.Tag;
                locateItemAtTree(theSlot);
            }

        }

        /// <summary>
        /// Finds, among the selected lecturer's sections, those whose "code - name" text matches
        /// column 2 of the row and whose sectionName matches column 3. Each match is located in the
        /// tree, so with several matches the last one stays selected.
        /// </summary>
        private void locateItemAtLecturerEvent(object sender, EventArgs e)
        {
            int i = 0;
            clsLecturer TempLecturer = null;
            clsSection thisSlot;
            String theText;

            int totalItem = lecturerSectionListView.Items.Count;
            ListViewItem TempListView = new ListViewItem("");

            for (i = 0; i < totalItem; i++)
            {
                if (lecturerSectionListView.Items[i].Selected)
                {
                    TempListView = lecturerSectionListView.Items[i];
                    break;
                }
            }

            if (TempListView.Index != -1)
            {
                TempLecturer = (clsLecturer)TempListView.Tag;
                if (TempLecturer != null)
                {
                    for (i = 0; i < TempLecturer.SectionTaught.Count; i++)
                    {
                        thisSlot = (clsSection)TempLecturer.SectionTaught[i];
                        theText = thisSlot.CourseCode + " - " + thisSlot.CourseName;
                        if (theText.Equals(TempListView.SubItems[2].Text) && thisSlot.sectionName.Equals(TempListView.SubItems[3].Text))
                        {
                            locateItemAtTree(thisSlot);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Shows the document's creation and last-save times, each as a long date followed by a
        /// long time.
        /// </summary>
        public void showFileProperties()
        {
            MessageBox.Show("Date Created:\t" + this.theDateCreated.ToLongDateString() + " (" + this.theDateCreated.ToLongTimeString() + ")" + "\nLast Saved:\t" + this.theDateModified.ToLongDateString() + " (" + this.theDateModified.ToLongTimeString() + ")");
        }

        /// <summary>
        /// Reads the course group tree node under the pointer. Only nodes with image index 3 are
        /// treated as holding a clsSection in Tag; other nodes are ignored.
        /// </summary>
        private void locateItemAtCourseGroupEvent(object sender, EventArgs e)
        {
            TreeNode TempNode = CourseTreeView.GetNodeAt(_mouseX, _mouseY);
            if (TempNode != null)
            {
                if (TempNode.ImageIndex == 3)
                {
                    clsSection aCourse = (clsSection)TempNode.Tag;

                    locateItemAtTree(aCourse);
                }
            }
        }

        /// <summary>
        /// The node under the pointer is selected first, because doCut acts on groupTree's selected
        /// node.
        /// </summary>
        private void cut_event(object sender, EventArgs e)
        {
            TreeNode TempNode = groupTree.GetNodeAt(_mouseX, _mouseY);
            if (TempNode != null)
            {
                groupTree.SelectedNode = TempNode;
                doCut();
            }
        }

        /// <summary>
        /// Selects the node under the pointer, then runs the copy command of vparent.
        /// </summary>
        private void copy_event(object sender, EventArgs e)
        {
            TreeNode TempNode = groupTree.GetNodeAt(_mouseX, _mouseY);
            if (TempNode != null)
            {
                groupTree.SelectedNode = TempNode;
                vparent.doCopy();
            }
        }

        /// <summary>
        /// Selects the node under the pointer as the paste target, then runs the paste command of
        /// vparent.
        /// </summary>
        private void paste_event(object sender, EventArgs e)
        {
            TreeNode TempNode = groupTree.GetNodeAt(_mouseX, _mouseY);
            if (TempNode != null)
            {
                groupTree.SelectedNode = TempNode;
                vparent.doPaste();
            }
        }

        /// <summary>
        /// Enables the context menu items that suit the node under the pointer: section items for
        /// image index 3, and group items otherwise. The paste item mirrors the enabled state of
        /// vparent.menuItem68.
        /// </summary>
        private void constraintPopupMenu_Popup(object sender, EventArgs e)
        {
            TreeNode TempNode = groupTree.GetNodeAt(_mouseX, _mouseY);
            if (TempNode != null)
            {
                if (TempNode.ImageIndex != 3)
                {
                    menuSectionInfo.Enabled = false;
                    menuEditSectionConstraint.Enabled = false;
                    menuManualMergeSection.Enabled = false;
                    menuTraceSection.Enabled = false;
                    menuEditGroupConstraint.Enabled = true;
                    menuRenameGroup.Enabled = true;

                    // For group nodes when clsVar.isSpring is 1, the three inherit items are left
                    // in whatever state they already had.
                    if (clsVar.isSpring != 1)
                    {
                        menuItemInheritScheduleMode.Enabled = true;
                        menuItemInheritDistributionPriority.Enabled = true;
                        menuItemInheritRoomOptimization.Enabled = true;
                    }
                }
                else
                {
                    menuSectionInfo.Enabled = true;
                    menuEditSectionConstraint.Enabled = true;
                    menuManualMergeSection.Enabled = true;
                    menuTraceSection.Enabled = true;
                    menuEditGroupConstraint.Enabled = false;
                    menuRenameGroup.Enabled = false;

                    menuItemInheritScheduleMode.Enabled = false;
                    menuItemInheritDistributionPriority.Enabled = false;
                    menuItemInheritRoomOptimization.Enabled = false;
                }
                menuGroupTreePaste.Enabled = vparent.menuItem68.Enabled;
            }

        }

        private void removeSlotFromEvent(object sender, EventArgs e)
        {
            mainRemove(0);
        }

        private void removeDayFromEvent(object sender, EventArgs e)
        {
            mainRemove(1);
        }

        private void removeRoomFromEvent(object sender, EventArgs e)
        {
            mainRemove(2);
        }

        private void removeFromWholeTableEvent(object sender, EventArgs e)
        {
            mainRemove(3);
        }

        private void removeFromTimetableEvent(object sender, EventArgs e)
        {
            doRemoveCourseFromWholeTable();
        }

        /// <summary>
        /// Removes assignments around the grid cell under the pointer on the current day tab. aID
        /// picks the scope: 0 is the cell itself, 1 is the row on every day, 2 is the column across
        /// all rooms, and 3 is the whole day. Views refresh and the document is marked dirty after
        /// any scope runs, even if the user declined the confirmation.
        /// </summary>
        private void mainRemove(int aID)
        {
            int i = TabDayList.SelectedIndex;
            int gridIndex = 0;
            ListView aListView = (ListView)DayScheduleList[i];
            ListViewItem aListViewItem = aListView.GetItemAt(_mouseX, _mouseY);
            if (aListViewItem != null)
            {
                int x = aListViewItem.Bounds.Left;

                int rowIndex = aListViewItem.Index;
                // gridIndex here is the column number from the pointer position, not a slotList
                // index.
                gridIndex = getColumnByPosition(_mouseX - x, aListView);

                if (gridIndex >= 0)
                {
                    switch (aID)
                    {
                        case 0:
                            {
                                doRemoveCourseFromSlot(i, rowIndex, gridIndex, aListViewItem, true, false);
                                break;
                            }
                        case 1:
                            {
                                // The row index is the room, and it is removed across every day's
                                // list view.
                                doRemoveCourseFromRoom(rowIndex);
                                break;
                            }
                        case 2:
                            {
                                doRemoveCourseFromTimeSlot(i, gridIndex, aListView);
                                break;
                            }
                        case 3:
                            {
                                doRemoveCourseFromDay(i, aListView, true);
                                break;
                            }
                    }

                    this.refreshLecturerList();
                    showList(isDisplayLecturer);

                    ShowContainerCourseList();

                    updateViewAlert();
                    MakeDirty();
                }
            }
        }

        /// <summary>
        /// Confirms once, then sweeps column gridIndex for every room with the per-slot warnings
        /// off. Row i of the day's list view is taken as room i, so the grid must have one row per
        /// room in roomList.
        /// </summary>
        private void doRemoveCourseFromTimeSlot(int dayID, int gridIndex, ListView aListView)
        {
            ListViewItem aListViewItem;

            DialogResult Result = MessageBox.Show("Are you sure you want to remove all the assigned courses in this time slot?\n(Courses that are locked will not be removed)", "Remove Course from Time Slot", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (Result == DialogResult.Yes)
            {
                for (int i = 0; i < roomList.TotalRoom(); i++)
                {
                    aListViewItem = aListView.Items[i];
                    doRemoveCourseFromSlot(dayID, i, gridIndex, aListViewItem, false, true);
                }
            }
        }

        /// <summary>
        /// Confirms once, then clears every day without asking again. Locked courses stay, as
        /// doRemoveCourseFromSlot skips them.
        /// </summary>
        private void doRemoveCourseFromWholeTable()
        {
            int i;

            DialogResult Result = MessageBox.Show("Are you sure you want to remove all the assigned courses in this timetable?\n(Courses that are locked will not be removed)", "Remove Course in the Day", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (Result == DialogResult.Yes)
            {
                for (i = 0; i < DayScheduleList.Count; i++)
                {
                    ListView aListView = (ListView)DayScheduleList[i];
                    doRemoveCourseFromDay(i, aListView, false);
                }

                refreshLecturerList();
                ShowContainerCourseList();
                MakeDirty();
            }
        }

        /// <summary>
        /// Sweeps every time slot column (from 1, skipping column 0) for every room row of one day.
        /// showWarning controls only the one confirmation here; per-slot prompts are always off.
        /// </summary>
        private void doRemoveCourseFromDay(int dayID, ListView aListView, bool showWarning)
        {
            int j;
            ListViewItem aListViewItem;
            DialogResult Result;

            if (showWarning == true)
            {
                Result = MessageBox.Show("Are you sure you want to remove all the assigned courses in this day?\n(Courses that are locked will not be removed)", "Remove Course in the Day", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            }
            else
            {
                Result = DialogResult.Yes;
            }

            if (Result == DialogResult.Yes)
            {
                for (j = 1; j < aListView.Columns.Count; j++)
                {
                    for (int i = 0; i < roomList.TotalRoom(); i++)
                    {
                        aListViewItem = aListView.Items[i];
                        doRemoveCourseFromSlot(dayID, i, j, aListViewItem, false, true);
                    }
                }
            }
        }

        /// <summary>
        /// Confirms once, then clears row rowIndex in every day's list view, so rowIndex must exist
        /// in each of them.
        /// </summary>
        private void doRemoveCourseFromRoom(int rowIndex)
        {
            int j, i;
            ListView aListView;
            ListViewItem aListViewItem;

            DialogResult Result = MessageBox.Show("Are you sure you want to remove all the assigned courses in this room?\n(Courses that are locked will not be removed)", "Remove Course in the Day", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (Result == DialogResult.Yes)
            {
                for (i = 0; i < DayScheduleList.Count; i++)
                {
                    aListView = (ListView)DayScheduleList[i];
                    aListViewItem = aListView.Items[rowIndex];

                    for (j = 1; j < aListView.Columns.Count; j++)
                    {
                        doRemoveCourseFromSlot(i, rowIndex, j, aListViewItem, false, true);
                    }
                }
            }
        }

        /// <summary>
        /// Clears the slots shown in one grid cell. getSlot walks through the cell's occupied
        /// slots, and a locked first course ends the work. When silentSweep is false and a slot
        /// holds several courses, the user picks one to remove or removes all of them. showWarning
        /// true means a single user-chosen cell: locked courses are reported and removal is
        /// confirmed. During sweeps showWarning is false and silentSweep is true.
        /// </summary>
        private void doRemoveCourseFromSlot(int dayID, int rowIndex, int gridIndex, ListViewItem aListViewItem, bool showWarning, bool silentSweep)
        {
            int j = 0;
            int gridSlotIndex = getSlotByIndex(dayID, rowIndex, gridIndex);

            if (gridIndex >= 0 && gridSlotIndex >= 0)
            {
                clsSlot theSlot = (clsSlot)slotList[gridSlotIndex];
                String courseSlotText = aListViewItem.SubItems[gridIndex].Text;

                if (!isNumber(courseSlotText))
                {
                    clsSection aCourse;
                    clsSection courseFlag = null;
                    DialogResult Result;
                    bool flag;

                    // getSlot advances j from one occupied slot of the cell to the next and
                    // returns null when none are left, so the loop visits each.
                    theSlot = getSlot(aListViewItem, dayID, rowIndex, gridIndex, courseSlotText, ref j);
                    while (theSlot != null)
                    {
                        // Lock and selection decisions use the slot's first course.
                        aCourse = theSlot.GetCourse(0);

                        if (aCourse != null)
                        {
                            if (aCourse.isLock == true)
                            {
                                // With warnings on, a locked course is reported and the whole call
                                // ends. In a sweep the loop just stops for this cell.
                                if (showWarning == true)
                                {
                                    MessageBox.Show("You cannot remove course(s) in slot " + gridSlotIndex + " because it is locked", "Remove Course Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                                else
                                {
                                    break;
                                }

                                return;
                            }
                            else
                            {
                                flag = true;

                                if (silentSweep == false)
                                {
                                    if (theSlot.TotalCourse() > 1)
                                    {
                                        frmSelectCourse aForm = new frmSelectCourse(theSlot, "Remove Course", "The slot you are trying to remove has more than one sections.", "Please select the section you would like to remove.", "Remove", "Remove All");
                                        aForm.ShowDialog();

                                        if (aForm.DialogResult != DialogResult.OK)
                                        {
                                            // Cancelling the selection form leaves the slot
                                            // untouched.
                                            break;
                                        }
                                        else
                                        {
                                            // If the form closes with OK but no section,
                                            // courseFlag stays null and the whole slot is cleared
                                            // below.
                                            courseFlag = aForm.theSection;
                                        }

                                        if (courseFlag != null)
                                        {
                                            aCourse = courseFlag;
                                        }
                                    }
                                }

                                if (flag == true)
                                {
                                    if (showWarning == true)
                                    {
                                        Result = MessageBox.Show("Are you sure you want to remove the assigned course(s) in this slot?", "Remove Course from Slot", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                                    }
                                    else
                                    {
                                        Result = DialogResult.Yes;
                                    }

                                    if (Result != DialogResult.Yes)
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        // gridIndex is set to j so the next getSlot call continues
                                        // from the position just processed.
                                        int actualSlotID = theSlot.slotID;
                                        gridIndex = j;

                                        if (courseFlag != null)
                                        {
                                            // A single picked section is unassigned from all its
                                            // linked slots, and the call ends without visiting
                                            // other slots of the cell.
                                            RemoveSectionSlotAssignment(aCourse, false);
                                            FormatItemAtSchedule(actualSlotID, 0, true);
                                            return;
                                        }
                                        else
                                        {
                                            // Without a picked section, every course in the slot
                                            // is unassigned and the slot is emptied.
                                            doClearCourseSlotAssignment(theSlot);
                                            FormatItemAtSchedule(actualSlotID, 0, true);
                                        }
                                    }
                                }
                            }
                        }

                        // showWarning is cleared after the first pass. Later slots of the cell are
                        // removed without asking, and a locked course found later ends the loop
                        // with no message.
                        theSlot = getSlot(aListViewItem, dayID, rowIndex, gridIndex, courseSlotText, ref j);
                        showWarning = false;
                    }
                }
            }
        }

        /// <summary>
        /// Unassigns aSection from its slot chain if it has one and is not locked. The first slot
        /// holds the section as a course; each following linked slot holds it as an overlap.
        /// showAlert true adds a lock or empty message, a confirmation, and a full view refresh.
        /// Callers passing false must refresh the views themselves.
        /// </summary>
        public void RemoveSectionSlotAssignment(clsSection aSection, bool showAlert)
        {
            if (aSection.theSlot.Count > 0)
            {
                if (aSection.isLock == true)
                {
                    if (showAlert == true)
                    {
                        MessageBox.Show("Section " + aSection.showSectionSchedule() + " is locked. You cannot remove a section that is locked.", "Remove Section Slot Assignment Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    clsSlot theSlot;
                    int roomID;
                    // CountLinkedSlots turns the section's duration into the number of slots the
                    // chain covers. Example: a result of 3 with first slot 10 removes the section
                    // as a course from slot 10 and as an overlap from the next two linked slots.
                    int totalDuration = CountLinkedSlots(aSection.sectionDuration);

                    DialogResult Result;
                    if (showAlert == true)
                    {
                        Result = MessageBox.Show("Are you sure you want to remove the slot assignment of this section?", "Remove Section Slot Assignment", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        Result = DialogResult.Yes;
                    }

                    if (Result == DialogResult.Yes)
                    {
                        if (aSection.theSlot.Count > 0)
                        {
                            int theSlotID = (int)aSection.theSlot[0];
                            theSlot = (clsSlot)slotList[theSlotID];

                            // The section's own slot list is emptied before the grid slots are
                            // updated, so formatting already sees it as unassigned.
                            aSection.theSlot.Clear();

                            doRemoveSectionFromSlot(aSection, theSlot);
                            FormatItemAtSchedule(theSlotID, 0, true);

                            int nextSlotID = NextLinkedSlot(theSlotID);

                            // NextLinkedSlot returns −1 past the end, after which the remaining
                            // steps do nothing. roomID is used only as a loop counter here.
                            for (roomID = 1; roomID < totalDuration; roomID++)
                            {
                                if (nextSlotID != -1)
                                {
                                    theSlot = (clsSlot)slotList[nextSlotID];

                                    doRemoveSectionOverlapFromSlot(aSection, theSlot);
                                    FormatItemAtSchedule(nextSlotID, 0, true);
                                    nextSlotID = NextLinkedSlot(nextSlotID);
                                }
                            }
                        }

                        // assignedSectionCount counts assigned sections and goes down once per unassigned section.
                        assignedSectionCount--;
                    }
                }

                if (showAlert == true)
                {
                    refreshLecturerList();
                    showList(isDisplayLecturer);

                    ShowContainerCourseList();
                    updateViewAlert();

                    MakeDirty();
                }
            }
            else
            {
                if (showAlert == true)
                {
                    MessageBox.Show("The section has not been assigned with any slot.", "Remove Section Slot Assignment Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Unassigns every course held in theSlot, then empties the slot. A course's first slot
        /// entry is removed only when it equals this slot. Its overlap entries are cleared from the
        /// linked slots that follow its first slot.
        /// </summary>
        private void doClearCourseSlotAssignment(clsSlot theSlot)
        {
            {
                clsSection theCourse;
                int x;
                int sn;

                // Courses are not deleted from theSlot inside the loop, so indexes stay stable;
                // ClearCourse removes them all at the end.
                for (x = 0; x < theSlot.TotalCourse(); x++)
                {
                    theCourse = theSlot.GetCourse(x);

                    int roomID;
                    int sn1;
                    int totalDuration = CountLinkedSlots(theCourse.sectionDuration);

                    if (theCourse.theSlot.Count > 0)
                    {
                        // The following linked slots are taken from the course's first slot, which
                        // can differ from theSlot when the ids do not match.
                        sn = (int)theCourse.theSlot[0];

                        if (sn == theSlot.slotID)
                        {
                            theCourse.theSlot.RemoveAt(0);
                        }

                        sn1 = NextLinkedSlot(sn);

                        for (roomID = 1; roomID < totalDuration; roomID++)
                        {
                            if (sn1 != -1)
                            {
                                clsSlot theSlot1 = (clsSlot)slotList[sn1];

                                doRemoveSectionOverlapFromSlot(theCourse, theSlot1);
                                FormatItemAtSchedule(sn1, 0, true);
                                sn1 = NextLinkedSlot(sn1);
                            }
                        }
                    }

                    // assignedSectionCount is lowered even for courses with no slot, so it is clamped at zero
                    // below.
                    assignedSectionCount--;
                }

            }

            // This clamp keeps the counter from staying negative after the decrements above.
            if (assignedSectionCount < 0)
                assignedSectionCount = 0;

            theSlot.ClearCourse();
        }

        /// <summary>
        /// Deletes every overlap entry in aSlot that refers to aSection, matched by reference.
        /// </summary>
        private void doRemoveSectionOverlapFromSlot(clsSection aSection, clsSlot aSlot)
        {
            {
                clsSection theCourse;
                int x;

                for (x = 0; x < aSlot.TotalOverlapCourse(); x++)
                {
                    theCourse = aSlot.GetOverlapCourse(x);

                    if (theCourse == aSection)
                    {
                        aSlot.DeleteOverlapCourse(x);
                        // After a deletion the next entry moves into index x, so x is stepped back
                        // to check it. Example: entries [A, A, B] with aSection A end as [B].
                        x--;
                    }
                }

            }
        }

        /// <summary>
        /// Deletes every course entry in aSlot that refers to aSection, matched by reference and
        /// stepping back after each deletion as above. It then refreshes the section's text in both
        /// tree views. Both ItemAtTreeView and ItemAtCourseGroupTreeView must be set.
        /// </summary>
        private void doRemoveSectionFromSlot(clsSection aSection, clsSlot aSlot)
        {
            {
                clsSection theCourse;
                int x;

                for (x = 0; x < aSlot.TotalCourse(); x++)
                {
                    theCourse = aSlot.GetCourse(x);

                    if (theCourse == aSection)
                    {
                        aSlot.DeleteCourse(x);
                        x--;
                    }
                }

            }

            aSection.ItemAtTreeView.Text = aSection.showSectionWithLecturer();
            aSection.ItemAtCourseGroupTreeView.Text = aSection.showSectionWithLecturer();
        }

        /// <summary>
        /// Shows the grid cell of the section's first slot. The slot id is mapped to a day tab, a
        /// room row and a time slot column; the column is offset by 1 past column 0. The row is
        /// selected and scrolled into view. A section with no slot gets an error message instead.
        /// </summary>
        private void locateItemAtDataGridview(clsSection aCourse)
        {
            if (aCourse.theSlot.Count > 0)
            {
                int selectedIndex;
                int rowIndex;
                int gridIndex;
                int j = (int)aCourse.theSlot[0];

                selectedIndex = getTabPageIndex(j);
                rowIndex = getSlotRoomIndex(j);
                gridIndex = getTabIndex(j) + 1;

                ListView aListView = (ListView)DayScheduleList[selectedIndex];

                tabControlSchedular.SelectedIndex = 0;
                TabDayList.SelectedIndex = selectedIndex;
                aListView.Items[rowIndex].EnsureVisible();
                Point scrollPoint;

                Rectangle rect = aListView.Items[rowIndex].SubItems[gridIndex].Bounds;
                scrollPoint = new Point(rect.X, aListView.Items[rowIndex].SubItems[gridIndex].Bounds.Y);

                aListView.Items[rowIndex].Selected = true;
                // The cell's bounds supply the scroll offset, so the target column is brought
                // toward view along with the row.
                aListView.AutoScrollOffset = scrollPoint;
                aListView.Focus();

                this.ScrollControlIntoView(aListView);
            }
            else
            {
                MessageBox.Show("The section does not exist in the timetable because it has not been assigned with a slot yet.", "Locate Section at Timetable", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Opens EditClass for the section behind the first selected failure-list row. The key is
        /// the course code joined directly to the section name. Focus and the selection then return
        /// to the failure list so the user can continue down it.
        /// </summary>
        private void locateItemAtSchedule2(System.Object sender, EventArgs e)
        {
            int i = 0;
            clsSection aCourse;

            int totalItem = failureList.Items.Count;
            ListViewItem TempListView = new ListViewItem("");

            for (i = 0; i < totalItem; i++)
            {
                if (failureList.Items[i].Selected)
                {
                    TempListView = failureList.Items[i];
                    break;
                }
            }

            if (TempListView.Index != -1)
            {
                aCourse = (clsSection)TempListView.Tag;
                String sectionCode = aCourse.CourseCode + aCourse.sectionName;
                EditClass(sectionCode, false);
                failureList.Focus();
                TempListView.Selected = true;
            }
        }
	}
}
