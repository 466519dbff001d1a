/*
 * Implements the schedule form's bulk actions from the group tree, course list and room list:
 * editing section details, replacing or removing lecturers, deleting a course's sections, editing
 * or deleting rooms, and a few display toggles. Group actions walk a group's child groups before
 * its own sections, and every section reached is edited in place. Course actions step back to the
 * course's head row in courseList and then walk forward over the rows that follow it. Room edits
 * and deletions first call saveRoomTransformationData to snapshot placements as day, time and room
 * text, and room_Transform later turns that snapshot back into slot numbers and clears it. Most
 * handlers that change data end by refreshing the affected views and calling MakeDirty.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Management;
using AdvControl;
using A;

namespace Scheduler
{
       public partial class frmSchedule : System.Windows.Forms.Form
    {
        /// <summary>
        /// Applies one bulk edit from the change dialog to every section under theTargetGroup,
        /// depth first, so each child group and its descendants are done before the group's own
        /// sections. Fields the dialog left unset are skipped by sentinel: null for newAlias and
        /// newRoomType, -1 for newClassSize and newDuration. Course-group membership changes only
        /// when canChangeCG is true, because a null targetCourseGroup is itself a real choice
        /// meaning the sections end up in no course group.
        /// </summary>
        private void ChangeSectionDetailInGroup(clsGroup theTargetGroup, frmChangeSectionDetailInGroup theChangeForm, clsCourseGroup targetCourseGroup, bool canChangeCG)
        {
            for (clsGroup childGroup = theTargetGroup.childList.FirstNode(); childGroup != null; childGroup = childGroup.nextNode)
            {
                ChangeSectionDetailInGroup(childGroup, theChangeForm, targetCourseGroup, canChangeCG);
            }

            // Only sections listed directly in this group are edited here; the recursion above has
            // already handled the sections of sub-groups.
            for (clsSectionInGroup temp = theTargetGroup.sectionList.FirstNode(); temp != null; temp = temp.nextNode)
            {
                //if there is something to change, then change it
                if (theChangeForm.newAlias != null)
                {
                    temp.theSection.classType = theChangeForm.newAlias;
                }
                // Any value other than -1 is written, including 0.
                if (theChangeForm.newClassSize != -1)
                {
                    temp.theSection.sectionSize = theChangeForm.newClassSize;
                }
                if (theChangeForm.newDuration != -1)
                {
                    temp.theSection.sectionDuration = theChangeForm.newDuration;
                }
                if (theChangeForm.newRoomType != null)
                {
                    temp.theSection.roomType = theChangeForm.newRoomType;
                }
                // Example: choosing "-None-" in the dialog gives canChangeCG true with a null
                // targetCourseGroup, so each section leaves its old course group, joins none, and
                // ends with a null sectionGroupView.
                if (canChangeCG)
                {
                    // The section leaves its course group's own list and joins the new one's, as
                    // the section edit moves it.
                    if (temp.theSection.sectionGroupView != null)
                    {
                        temp.theSection.sectionGroupView.removeSection(temp.theSection);
                    }
                    if (targetCourseGroup != null)
                    {
                        targetCourseGroup.addSection(temp.theSection);
                    }
                    // This is set after the list moves, so the section's back-reference matches
                    // the group it was added to, or is null.
                    temp.theSection.sectionGroupView = targetCourseGroup;
                }
            }

        }

        /// <summary>
        /// Context-menu handler on the group tree. The node comes from _mouseX and _mouseY, the
        /// last recorded mouse position, not from the tree's selection, and its Tag must hold a
        /// clsGroup. Nothing changes if no node is there, the dialog is cancelled or the warning is
        /// declined.
        /// </summary>
        private void ChangeSectionDetailInGroup_Click(object sender, EventArgs e)
        {
            //gets the selected node
            TreeNode theNode = groupTree.GetNodeAt(_mouseX, _mouseY);
            if (theNode == null)
            {
                return;
            }
            frmChangeSectionDetailInGroup otherForm = new frmChangeSectionDetailInGroup(courseGroupList);
            otherForm.ShowDialog();
            if (otherForm.DialogResult != DialogResult.OK)
            {
                return;
            }
            DialogResult result;
            string oldAlias = "";
            if (!CheckForQuoteCOUNT(oldAlias, "Alias")) { return; } //check alias validity
            clsCourseGroup newCourseGroup = null;
            bool canChangeCG = false;
            result = MessageBox.Show("All the section details in this group and its sub-groups will be changed.\nAre you sure you would like to proceed?", "Change Alias in Group",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (result != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }
            // Maps the dialog's course-group choice: "-No Change-" leaves canChangeCG false,
            // "-None-" sets it with a null group, and any other text is looked up with
            // FindCourseGroupByName.
            if (!otherForm.newGroup.Equals("-No Change-"))
            {
                if (otherForm.newGroup.Equals("-None-"))
                {
                    newCourseGroup = null;
                }
                else
                {
                    newCourseGroup = FindCourseGroupByName(otherForm.newGroup);
                }
                canChangeCG = true;
            }
            ChangeSectionDetailInGroup((clsGroup)theNode.Tag, otherForm, newCourseGroup, canChangeCG);
            // Marks the schedule modified and redraws the list with the current isDisplayLecturer
            // setting.
            MakeDirty();
            showList(isDisplayLecturer);
        }
        /// <summary>
        /// Same depth-first walk as ChangeSectionDetailInGroup, handing each section to
        /// ReplaceSectionLecturer. With removeFlag true, newLecturer may be null, since
        /// ReplaceSectionLecturer reads it only when removeFlag is false.
        /// </summary>
        private void ReplaceLecturerInGroup(clsGroup theTargetGroup, clsLecturer newLecturer, bool removeFlag)
        {
            for (clsGroup childGroup = theTargetGroup.childList.FirstNode(); childGroup != null; childGroup = childGroup.nextNode)
            {
                ReplaceLecturerInGroup(childGroup, newLecturer, removeFlag);
            }

            for (clsSectionInGroup temp = theTargetGroup.sectionList.FirstNode(); temp != null; temp = temp.nextNode)
            {
                ReplaceSectionLecturer(temp.theSection, newLecturer, removeFlag);
            }
        }
        /// <summary>
        /// Detaches the section from its current lecturer and, unless removeFlag is set, attaches
        /// newLecturer and checks the section's placement against that lecturer. newLecturer must
        /// not be null when removeFlag is false, because its AddSectionTaught is called.
        /// </summary>
        private void ReplaceSectionLecturer(clsSection currSection, clsLecturer newLecturer, bool removeFlag)
        {
            //remove current lecturer
            if (currSection.theLecturer != null)
            {
                // A lecturer whose SectionTaught holds exactly one entry is deleted from
                // lecturerList outright; otherwise only this section is dropped from that
                // lecturer's SectionTaught. Example: a lecturer with 1 section leaves the list,
                // while one with 3 stays with the other 2.
                if (currSection.theLecturer.SectionTaught.Count == 1)
                {
                    clsLecturer temp = currSection.theLecturer;
                    currSection.theLecturer = null;
                    lecturerList.DeleteNode(temp);
                }
                else
                {
                    currSection.theLecturer.SectionTaught.Remove(currSection);
                    currSection.theLecturer = null;
                }
            }

            //dont want to remove
            if (!removeFlag)
            {
                currSection.theLecturer = newLecturer;
                newLecturer.AddSectionTaught(currSection);
                // AddNode runs once for every section handled, so a lecturer reached through many
                // sections is passed to it many times.
                lecturerList.AddNode(newLecturer);

                //and get rid the clashed one
                if (currSection.theSlot.Count > 0)
                {
                    // Only the first entry of theSlot is used; it indexes slotList to find the
                    // clsSlot that VerifyLecturerConflict checks for newLecturer. When that call
                    // returns false, the section is unlocked and RemoveSectionSlotAssignment
                    // clears its placement. Sections with an empty theSlot skip the check.
                    clsSlot unplacedSlot = (clsSlot)slotList[(int)currSection.theSlot[0]];
                    bool hasLecturerAssign;
                    hasLecturerAssign = VerifyLecturerConflict(unplacedSlot, newLecturer, false);

                    if (!hasLecturerAssign)
                    {
                        currSection.isLock = false;
                        RemoveSectionSlotAssignment(currSection, false);
                    }
                }

            }
        }
        /// <summary>
        /// Replaces the lecturer on every section under the group node at the last mouse position.
        /// The chosen name is matched against lecturerList, so an existing lecturer object is
        /// reused and keeps its other sections. Only an unknown name creates a new clsLecturer with
        /// the selected name and LecturerCode.
        /// </summary>
        private void ReplaceLecturerInGroup_Click(object sender, EventArgs e)
        {
            //gets the selected node
            TreeNode theNode = groupTree.GetNodeAt(_mouseX, _mouseY);
            if (theNode == null)
            {
                return;
            }
            frmSelectLecturer otherForm = new frmSelectLecturer();
            otherForm.ShowDialog();
            if (otherForm.DialogResult != DialogResult.OK)
            {
                return;
            }

            ArrayList lecOppDayList = new ArrayList();
            ArrayList lecOppSlotList = new ArrayList();
            clsLecturer currLecturer;
            //check wether the new lecturer while changed already exist in the system
            clsLecturer tempLec = lecturerList.getLecturer(otherForm.selectedLecturer.getLecturerName());
            if (tempLec != null)
            {
                currLecturer = tempLec;
            }
            else
            {
                //initialize the new lecturer and put in
                currLecturer = new clsLecturer(otherForm.selectedLecturer.getLecturerName());
                currLecturer.LecturerCode = otherForm.selectedLecturer.LecturerCode;
            }
            if (currLecturer != null)
            {
                //set to change the lecturer
                DialogResult result2 = MessageBox.Show("All the lecturer assignment for section in this group and its sub-groups will be replaced." +
                                            "\nSlot assignment for lecturers with clashing will be removed." +
                                            "\nAre you sure you would like to proceed?", "Replace Lecturer in Group",
                                            MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                if (result2 != System.Windows.Forms.DialogResult.Yes)
                    return;

                // Each section is detached from its old lecturer and given currLecturer. The
                // lecturer list and the grid are then refreshed, because sections may have lost
                // their slots.
                ReplaceLecturerInGroup((clsGroup)theNode.Tag, currLecturer, false);
                refreshLecturerList();
                RefreshScheduleGrid(true);
                MakeDirty();
            }
        }
        /// <summary>
        /// Runs the same group walk with a null lecturer and removeFlag true, so every section
        /// under the node ends with no lecturer. Lecturers left with no sections are deleted from
        /// lecturerList, and slot assignments are not touched.
        /// </summary>
        private void RemoveLecturerInGroup_Click(object sender, EventArgs e)
        {
            TreeNode theNode = groupTree.GetNodeAt(_mouseX, _mouseY);
            if (theNode == null)
            {
                return;
            }
            clsLecturer currLecturer = null;
            DialogResult result;

            result = MessageBox.Show("All the lecturer assignment for section in this group and its sub-groups will be removed." +
                                        "\nAre you sure you would like to proceed?", "Change Alias in Group",
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (result != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }
            ReplaceLecturerInGroup((clsGroup)theNode.Tag, currLecturer, true);
            refreshLecturerList();
            RefreshScheduleGrid(true);
            MakeDirty();
        }

        //SM - section menu, change lecturer
        private void ReplaceCourseLecturer_Click(object sender, EventArgs e)
        {
            // Applies one lecturer to every row of the course that holds the selected row in
            // courseList. A course is a head row whose first column has text, followed by rows
            // whose first column is empty.
            int x, z;
            clsSection lecSection, tempSection;

            int k = courseList.Items.Count;
            // lv starts as a detached item whose Index is -1, so the handler does nothing when no
            // row is selected.
            ListViewItem lv = new ListViewItem("");

            for (x = 0; x < k; x++)
            {
                if (courseList.Items[x].Selected)
                {
                    lv = courseList.Items[x];
                    break;
                }
            }
            if (lv.Index != -1)
            {
                lecSection = (clsSection)lv.Tag; //for focus back only
                //basically we just have to set the first section to be, and handle the rest
                frmSelectLecturer otherForm = new frmSelectLecturer();
                otherForm.ShowDialog();
                if (otherForm.DialogResult != DialogResult.OK)
                {
                    return;
                }

                new ArrayList();
                new ArrayList();
                clsLecturer currLecturer;
                //check wether the new lecturer while changed already exist in the system
                clsLecturer tempLec = lecturerList.getLecturer(otherForm.selectedLecturer.getLecturerName());
                if (tempLec != null)
                {
                    currLecturer = tempLec;
                }
                else
                {
                    //initialize the new lecturer and put in
                    currLecturer = new clsLecturer(otherForm.selectedLecturer.getLecturerName());
                    currLecturer.LecturerCode = otherForm.selectedLecturer.LecturerCode;
                }
                if (currLecturer != null)
                {
                    DialogResult result2 = MessageBox.Show("Lecturer assignment for all the sections in this course will be replaced." +
                                            "\nSlot assignment for lecturers with clashing will be removed." +
                                            "\nAre you sure you would like to proceed?", "Replace lecturer",
                                            MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                    if (result2 != System.Windows.Forms.DialogResult.Yes)
                        return;

                    //seek for head
                    z = lv.Index;
                    // Example: with row 4 as the head, rows 5 and 6 blank in the first column and
                    // row 7 the next head, selecting row 6 steps z back to 4. Rows 4, 5 and 6 are
                    // then updated, and the forward walk stops at 7 or at the end of the list.
                    while (courseList.Items[z].SubItems[0].Text.Equals(""))
                    {
                        z--;
                    }
                    lv = courseList.Items[z];
                    tempSection = (clsSection)lv.Tag;
                    ReplaceSectionLecturer(tempSection, currLecturer, false);
                    //next
                    z++;
                    while (z < courseList.Items.Count)
                    {
                        lv = courseList.Items[z];
                        if (!(lv.SubItems[0].Text.Equals("")))
                            break;

                        tempSection = (clsSection)lv.Tag;
                        ReplaceSectionLecturer(tempSection, currLecturer, false);
                        z++;
                    }
                    refreshLecturerList();
                    RefreshScheduleGrid(true);
                    // The originally selected row is reselected and scrolled into view through
                    // lecSection's ItemAtListView, not through its old index.
                    lecSection.ItemAtListView.Selected = true;
                    lecSection.ItemAtListView.EnsureVisible();
                    courseList.Focus();
                    MakeDirty();
                }
            }
        }

        /// <summary>
        /// Asks for confirmation before checking the selection, then deletes every section row of
        /// the selected course through removeSectionAlg, starting at the head row.
        /// </summary>
        private void DeleteCourse_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Are you sure you want to delete all the sections in this course?", "Delete Course", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (result != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }

            int x, z;
            clsSection lecSection;
            String courseCode = "";

            int k = courseList.Items.Count;
            ListViewItem lv = new ListViewItem("");

            for (x = 0; x < k; x++)
            {
                if (courseList.Items[x].Selected)
                {
                    lv = courseList.Items[x];
                    break;
                }
            }

            if (lv.Index != -1)
            {
                //seek for head
                z = lv.Index;
                while (courseList.Items[z].SubItems[0].Text.Equals(""))
                {
                    z--;
                }
                lv = courseList.Items[z];
                lecSection = (clsSection)lv.Tag;

                // The course code comes from the head row's section, and the second column of the
                // following rows is compared with it to find where the course ends.
                courseCode = lecSection.CourseCode;

                removeSectionAlg(lv, z, false, false);

                // z is never advanced. Each pass reads whichever row is at index z at that moment,
                // and the loop ends at the first such row whose second column differs from
                // courseCode, or when z reaches the item count.
                while (z < courseList.Items.Count)
                {
                    lv = courseList.Items[z];
                    if (!(lv.SubItems[1].Text.Equals(courseCode)))
                        break;
                    removeSectionAlg(lv, z, false, false);
                }
                refreshLecturerList();
                showList(isDisplayLecturer);
                ShowContainerCourseList();
                updateViewAlert();
                MakeDirty();
            }
        }

        //SM - section menu, remove lecturer
        private void RemoveCourseLecturer_Click(object sender, EventArgs e)
        {
            // Mirrors ReplaceCourseLecturer_Click but passes a null lecturer with removeFlag true.
            // The course's sections lose their lecturer and no slot conflict check runs.
            int x, z;
            clsSection lecSection, tempSection;

            int k = courseList.Items.Count;
            ListViewItem lv = new ListViewItem("");

            for (x = 0; x < k; x++)
            {
                if (courseList.Items[x].Selected)
                {
                    lv = courseList.Items[x];
                    break;
                }
            }
            if (lv.Index != -1)
            {
                lecSection = (clsSection)lv.Tag; //for focus back only

                DialogResult result2 = MessageBox.Show("Lecturer assignment for all the sections in this course will be removed." +
                                    "\nAre you sure you would like to proceed?", "Remove lecturer",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                if (result2 != System.Windows.Forms.DialogResult.Yes)
                    return;

                //seek for head
                z = lv.Index;
                while (courseList.Items[z].SubItems[0].Text.Equals(""))
                {
                    z--;
                }
                lv = courseList.Items[z];
                tempSection = (clsSection)lv.Tag;
                ReplaceSectionLecturer(tempSection, null, true);
                //next
                z++;
                while (z < courseList.Items.Count)
                {
                    lv = courseList.Items[z];
                    if (!(lv.SubItems[0].Text.Equals("")))
                        break;

                    tempSection = (clsSection)lv.Tag;
                    ReplaceSectionLecturer(tempSection, null, true);
                    z++;
                }
                refreshLecturerList();
                RefreshScheduleGrid(true);

                lecSection.ItemAtListView.Selected = true;
                lecSection.ItemAtListView.EnsureVisible();
                courseList.Focus();
                MakeDirty();
            }
        }
        private void NoteTitle_Leave(object sender, System.EventArgs e)
        {
            // Focus is kept in the title box until CheckForQuoteCOUNT accepts its text.
            if (!CheckForQuoteCOUNT(txtNoteTitle.Text, "Note Title")) { txtNoteTitle.Focus(); }
        }

        /// <summary>
        /// Edits the description of the first selected row of BreakTimeList in an input box
        /// prefilled from GeneralData. On OK the text is written to GeneralData and to the row's
        /// SubItems[3], so the data and the row agree without a full refresh. A detached starting
        /// item with Index -1 makes the handler do nothing when no row is selected.
        /// </summary>
        private void EditBreakDescription_Click(object sender, EventArgs e)
        {
            BreakTimeList.Focus();
            int x, k;
            k = BreakTimeList.Items.Count;
            ListViewItem anitem = new ListViewItem("");

            for (x = 0; x < k; x++)
            {
                if (BreakTimeList.Items[x].Selected)
                {
                    anitem = BreakTimeList.Items[x];
                    break;
                }
            }
            if (anitem.Index != -1)
            {
                // The row position in BreakTimeList is used directly as the break index in GeneralData.
                int index = anitem.Index;
                frmInputBox otherForm = new frmInputBox("Enter the break description", "", "Break Description", true, false, GeneralData.getBreakDescription(index));
                otherForm.ShowDialog();
                if (otherForm.DialogResult == DialogResult.OK)
                {
                    GeneralData.updateBreakDescription(index, otherForm.inputResult);
                    anitem.SubItems[3].Text = otherForm.inputResult;
                    MakeDirty();
                }
            }
        }
        /// <summary>
        /// The dependent box can only be checked while chkColorize is checked, and it is cleared whenever
        /// chkColorize is unchecked.
        /// </summary>
        private void ColorizeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkColorize.Checked)
            {
                chkColorizeText.Checked = false;
            }
            chkColorizeText.Enabled = chkColorize.Checked;
        }
        private void RoomListView_KeyDown(object sender, KeyEventArgs e)
        {
            // The Delete key runs the same removal path as the room menu, confirmation prompt
            // included.
            if (e.KeyCode.Equals(System.Windows.Forms.Keys.Delete))
            {
                roomMenuDeleteRoom_Click();
            }
        }
        private void EditRoom_Click(object sender, EventArgs e)
        {
            // The room list and grid are refreshed only when the edit dialog reports a change.
            if (roomMenuEditRoom_Click())
            {
                RefreshRoomListView();
                RefreshScheduleGrid(false);
            }
        }
        /// <summary>
        /// Edits the room selected in RoomListView and returns false when nothing is selected or
        /// the dialog made no change. After a change, the room's tree-node text is rebuilt from the
        /// three display checkboxes, and its details, the sort order and the grid are refreshed.
        /// </summary>
        private bool roomMenuEditRoom_Click()
        {
            clsRoom currRoom;
            bool anychange = false;
            ListViewItem lv = listViewSelection.getSelectedItem(RoomListView);

            if (lv != null)
            {
                currRoom = (clsRoom)lv.Tag;

                anychange = roomMenuEditRoom_Click(currRoom);
                if (anychange)
                {
                    saveRoomTransformationData(); //can only called here..because the new room need to have change if possible
                    currRoom.ItemAtRoomGroupTreeView.Text = currRoom.getRoomTextDisplay(chkShowRoomCode.Checked, chkShowCapacity.Checked, chkShowRoomName.Checked);
                    displayRoomDetails(currRoom); //to update
                    SortRoomList();
                    RefreshScheduleGrid(false);
                }
            }
            return anychange;
        }
        /// <summary>
        /// Shows frmRoomManagement modally for currRoom, passing roomList and this form, and
        /// returns that dialog's changeOccur flag.
        /// </summary>
        private bool roomMenuEditRoom_Click(clsRoom currRoom)
        {
            frmRoomManagement aform = new frmRoomManagement(currRoom, roomList, this);
            aform.ShowDialog();
            return aform.changeOccur;

        }
        /// <summary>
        /// Takes a snapshot of every placed section (type 1) and every entry of slotExcluded (type 2) as
        /// day, time and room text, so positions can be mapped back once the room layout changes.
        /// The snapshot is only taken while roomTransformationData is empty, so repeated calls before room_Transform
        /// keep the first snapshot.
        /// </summary>
        public void saveRoomTransformationData()
        {
            // The emptiness test makes the snapshot one-time: a second call before room_Transform
            // clears the list adds nothing.
            if (roomTransformationData.Count == 0)
            {
                clsSection tempSection;
                A.clsRoomTransformEntry lrt;
                int rsl;
                string daystr;
                string timestr;
                string roomstr;

                // Sections without a slot are not recorded, so room_Transform leaves unplaced
                // sections alone. Each entry keeps the slot's day, time-column and room text
                // rather than its number, because slot numbers are built from the room count.
                for (tempSection = theSectionList.FirstNode(); tempSection != null; tempSection = tempSection.nextNode)
                {
                    if (tempSection.hasSlot())
                    {
                        rsl = tempSection.GetSlot();
                        daystr = getDayString(rsl);
                        timestr = getTimeSlotText(rsl);
                        roomstr = getRoomText(rsl);

                        //got data now, add into structure
                        lrt = new A.clsRoomTransformEntry(1, daystr, timestr, roomstr);
                        lrt.savedSection = tempSection;
                        roomTransformationData.Add(lrt);
                    }
                }
                int x;
                // Each excluded slot becomes a type 2 entry with no section attached.
                for (x = 0; x < slotExcluded.Count; x++)
                {
                    rsl = (int)slotExcluded[x];
                    daystr = getDayString(rsl);
                    timestr = getTimeSlotText(rsl);
                    roomstr = getRoomText(rsl);

                    //got data now, add into structure
                    lrt = new A.clsRoomTransformEntry(2, daystr, timestr, roomstr);
                    roomTransformationData.Add(lrt);
                }

            }
        }

        /// <summary>
        /// Rebuilds slotExcluded and lockList from the snapshot in roomTransformationData, then clears roomTransformationData so the next room change
        /// takes a fresh snapshot.
        /// </summary>
        private void room_Transform()
        {
            if (roomTransformationData.Count > 0)
            {
                A.clsRoomTransformEntry rmdc;
                int oldRoomCode, index, x, k;

                // Both lists are emptied and refilled only from snapshot entries.
                slotExcluded.Clear();
                lockList.Clear();
                int loopx;
                for (loopx = 0; loopx < roomTransformationData.Count; loopx++)
                {
                    // getSlotByIndex looks up the slot that now has the saved day, room and time
                    // text, and -1 means that combination no longer exists.
                    rmdc = (A.clsRoomTransformEntry)roomTransformationData[loopx];
                    //set to original first, then check slot valid               
                    oldRoomCode = getSlotByIndex(rmdc.savedDay, rmdc.savedRoom, rmdc.savedTime);

                    if (oldRoomCode != -1) //valid
                    {
                        if (rmdc.entryType == 1) //section
                        {
                            rmdc.savedSection.UpdateSlot(oldRoomCode);

                            //ensure lock section do not occupied 2 unlock section at the same time
                            if (rmdc.savedSection.isLock)
                            {
                                // For a locked section, lockList gets
                                // CountLinkedSlots(sectionDuration) slot numbers, starting at its
                                // new slot and following NextLinkedSlot. Example: with a count of
                                // 3 and a new start of slot 40, lockList gets 40 and the next two
                                // linked slots. If NextLinkedSlot returns -1, index stays put and
                                // the same number is added again for the remaining steps.
                                index = oldRoomCode;
                                k = CountLinkedSlots(rmdc.savedSection.sectionDuration);
                                for (x = 0; x < k; x++)
                                {
                                    lockList.Add(index);
                                    //change to next time slot
                                    int adelement = NextLinkedSlot(index);
                                    if (adelement != -1)
                                    {
                                        index = adelement;
                                    }
                                }
                            }
                      
                        }
                        else if (rmdc.entryType == 2) //slot
                        {
                            slotExcluded.Add(oldRoomCode);
                        }
                    }
                    else
                    {
                        //if the target position is invalid, then delete it
                        if (rmdc.entryType == 1)
                        {
                            // A section whose saved position no longer exists is unlocked, passed
                            // to setSectionTabuList with false and left with no slot.
                            // Excluded-slot entries with no valid position are dropped.
                            rmdc.savedSection.isLock = false;
                            setSectionTabuList(rmdc.savedSection, false);
                            rmdc.savedSection.ClearSlot();
                        }
                    }
                }
                // Both lists end sorted ascending, whatever order the snapshot entries came in.
                slotExcluded.Sort();
                lockList.Sort();

                //done clear
                roomTransformationData.Clear();
            }
        }
        /// <summary>
        /// Returns the header text of the time column that holds theSlot. Within a day, each time
        /// column covers TotalRoom() consecutive slot numbers, and column 0 of the day's ListView
        /// is skipped. Example: with 3 rooms, a day start of 12 and slot 17, column 1 moves
        /// timeIndex to 15, which is not above 17, and column 2 moves it to 18, so column 2's text
        /// is returned. A slot past the last column gives the last column's text, and a list with
        /// only column 0 gives "".
        /// </summary>
        public string getTimeSlotText(int theSlot)
        {
            int con, timeIndex;
            int theDay = getTabPageIndex(theSlot);
            ListView aLv;
            string theString = "";

            timeIndex = GetDayStartSlot(theDay);
            aLv = (ListView)DayScheduleList[theDay];

            for (con = 1; con < aLv.Columns.Count; con++)
            {
                theString = aLv.Columns[con].Text;
                timeIndex += roomList.TotalRoom();
                if (timeIndex > theSlot)
                {
                    break;
                }
            }
            return theString;
        }
        /// <summary>
        /// Returns a day's first slot number by summing TotalRoom() times TotalSlots(dc) over the
        /// earlier days. Example: 3 rooms with 4 time slots on day 0 and 5 on day 1 give starts of
        /// 0 for day 0, 12 for day 1 and 27 for day 2. A day beyond DayScheduleList.Count gives the
        /// start of the last day.
        /// </summary>
        private int GetDayStartSlot(int day)
        {
            int m = 0, n = 0, dc;
            for (dc = 0; dc < DayScheduleList.Count; dc++)
            {
                m = n; //set to previous one
                n += roomList.TotalRoom() * GeneralData.TotalSlots(dc);
                if (dc == day)
                    break;
            }
            return m;
        }
        /// <summary>
        /// Deletes the selected room after confirmation. The snapshot is taken while the room still
        /// exists. The room is then removed from the list view, its tree node, its room group,
        /// roomList and all assignments, in that order.
        /// </summary>
        private void roomMenuDeleteRoom_Click()
        {
            int x = 0;
            int t;
            ListView lv = RoomListView;
            ListViewItem rmNode = listViewSelection.getSelectedItem(lv);

            if (rmNode != null)
            {
                DialogResult result = MessageBox.Show("Are you sure you would like to remove this room?", "Remove Pre-Requisite", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                if (result != System.Windows.Forms.DialogResult.Yes)
                {
                    return;
                }

                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                saveRoomTransformationData();
                //remove in datastructure
                clsRoom theRoom = (clsRoom)rmNode.Tag;
                t = rmNode.Index;
                rmNode.Remove();

                // The first column holds a 1-based row number, so the rows after the removed one
                // are renumbered. Example: removing index 2 of five rows relabels the former
                // indexes 3 and 4, now at 2 and 3, as "3" and "4".
                x = t;
                while (x < lv.Items.Count)
                {
                    ListViewItem aNode = lv.Items[x];
                    aNode.SubItems[0].Text = (x + 1).ToString();
                    x++;
                }
                // Selection moves to the row that took the removed row's place, or to the new last
                // row when the last row was removed. An emptied list keeps no selection.
                if (t < lv.Items.Count)
                    lv.Items[t].Selected = true;
                else if (lv.Items.Count > 0)
                    lv.Items[t - 1].Selected = true;

                theRoom.ItemAtRoomGroupTreeView.Remove();
                if (theRoom.roomGroup != null)
                {
                    theRoom.roomGroup.removeRoom(theRoom);
                }
                roomList.DeleteNode(theRoom);

                //remove success , then delete the destination list, and refresh
                RemoveRoomFromAssignments(theRoom.RoomCode);
                RefreshScheduleGrid(false);
                lv.Focus();
                MakeDirty();

                ShowContainerRoomList();

                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }
        /// <summary>
        /// Passes the room code to the group tree and to the lecturer list, and each one removes
        /// that room from its own records.
        /// </summary>
        private void RemoveRoomFromAssignments(string roomCode)
        {
            //remove room from all sections
            theGroupTree.removeInSpecificRoom(roomCode);
            lecturerList.removeInSpecificRoom(roomCode);
        }
        private void ShowContainerRoomList()
        {
            // Repopulates RoomListView from roomList's current contents.
            roomList.RefreshRoomListView(RoomListView);
        }

        //disable the functions not available in the limited version
        private void DoCheckPostLoad()
        {
            // When clsVar.isSpring equals 1, each control named below is disabled, and most of
            // them also get clsVar.fullVersionText appended to their caption.
            if (clsVar.isSpring == 1)
            {
                menuItemManualMergeSection.Enabled = false; menuItemManualMergeSection.Text += clsVar.fullVersionText;
                menuItemInheritDistributionPriority.Enabled = false; menuItemInheritDistributionPriority.Text += clsVar.fullVersionText;
                menuItemInheritScheduleMode.Enabled = false; menuItemInheritScheduleMode.Text += clsVar.fullVersionText;
                menuItemInheritRoomOptimization.Enabled = false; menuItemInheritRoomOptimization.Text += clsVar.fullVersionText;
                menuInheritScheduleModeSelectedOnly.Enabled = false; menuInheritScheduleModeSelectedOnly.Text += clsVar.fullVersionText;
                menuItemInheritSpanAcrossBreak.Enabled = false; menuItemInheritSpanAcrossBreak.Text += clsVar.fullVersionText;
                menuAvailablePartOfDay.Enabled = false; menuAvailablePartOfDay.Text += clsVar.fullVersionText;
                menuMoveSectionOneSlotUp.Enabled = false; menuMoveSectionOneSlotUp.Text += clsVar.fullVersionText;
                menuMoveSectionOneSlotDown.Enabled = false; menuMoveSectionOneSlotDown.Text += clsVar.fullVersionText;
                menuMoveSectionUp.Enabled = false; menuMoveSectionUp.Text += clsVar.fullVersionText;
                menuLockSlot.Enabled = false; menuLockSlot.Text += clsVar.fullVersionText;
                menuLockRoomSlots.Enabled = false; menuLockRoomSlots.Text += clsVar.fullVersionText;
                menuLockTimeSlots.Enabled = false; menuLockTimeSlots.Text += clsVar.fullVersionText;
                menuUnlockSlot.Enabled = false; menuUnlockSlot.Text += clsVar.fullVersionText;
                menuUnlockRoomSlots.Enabled = false; menuUnlockRoomSlots.Text += clsVar.fullVersionText;
                menuUnlockTimeSlots.Enabled = false; menuUnlockTimeSlots.Text += clsVar.fullVersionText;
                menuExcludeSlotWithCourse.Enabled = false; menuExcludeSlotWithCourse.Text += clsVar.fullVersionText;
                menuExcludeSlotWithoutCourse.Enabled = false; menuExcludeSlotWithoutCourse.Text += clsVar.fullVersionText;
                menuExcludeAllSlot.Enabled = false; menuExcludeAllSlot.Text += clsVar.fullVersionText;
                menuIncludeSlotWithCourse.Enabled = false; menuIncludeSlotWithCourse.Text += clsVar.fullVersionText;
                menuIncludeSlotWithoutCourse.Enabled = false; menuIncludeSlotWithoutCourse.Text += clsVar.fullVersionText;
                menuIncludeAllSlot.Enabled = false; menuIncludeAllSlot.Text += clsVar.fullVersionText;
                menuNotAvailableForWholeDay.Enabled = false; menuNotAvailableForWholeDay.Text += clsVar.fullVersionText;
                menuAvailableForWholeDay.Enabled = false; menuAvailableForWholeDay.Text += clsVar.fullVersionText;
                menuItemAvailablePartOfDayNonStrict.Enabled = false; menuItemAvailablePartOfDayNonStrict.Text += clsVar.fullVersionText;

                // These two menu items, and later txtBreakDescription and menuItemPrintFont, are
                // disabled without any caption change.
                menuItemShowMultipleSlots.Enabled = false;
                menuItemSelectTaughtCourses.Enabled = false;

                // The same text is shown plain, in parentheses, and at the end in
                // lblFullVersionNotice, which is made visible.
                lblFullVersionText.Text = clsVar.fullVersionText;
                lblFullVersionTextInBrackets.Text = "(" + clsVar.fullVersionText + ")";

                bot.Enabled = false;
                bot.Text += clsVar.fullVersionText;

                menuItemRemoveCrossCheckFile.Enabled = false;
                menuItemRemoveCrossCheckFile.Text += clsVar.fullVersionText;

                menuItemPrintHeader.Enabled = false;
                menuItemPrintHeader.Text += clsVar.fullVersionText;

                menuItemPrintFooter.Enabled = false;
                menuItemPrintFooter.Text += clsVar.fullVersionText;

                menuItemHideShowFewLecturers.Enabled = false;
                menuItemHideShowFewLecturers.Text += clsVar.fullVersionText;

                menuItemHideShowFewCourseGroups.Enabled = false;
                menuItemHideShowFewCourseGroups.Text += clsVar.fullVersionText;

                menuRemoveRoom.Enabled = false;
                menuRemoveRoom.Text += clsVar.fullVersionText;

                menuItemCopyLecturerPreferences.Enabled = false;
                menuItemCopyLecturerPreferences.Text += clsVar.fullVersionText;
                txtBreakDescription.Enabled = false;
                menuItemPrintFont.Enabled = false;
                lblFullVersionNotice.Visible = true;
                lblFullVersionNotice.Text = clsVar.fullVersionText;
            }

        }

    }
}
