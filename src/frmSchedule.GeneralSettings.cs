/*
 * Backs the scheduler form's group tree, course tree, room panel and general-settings tab: it
 * turns clicks, menu picks and dialog results into changes on the section, group, room, break-time
 * and custom-day data, then repaints the affected grid, trees and lists. Tree nodes are told apart
 * by their image index, which decides whether a node's Tag is cast to a group, a section-in-group,
 * a course group, a section or a room. The context-menu handlers do not use the selected node.
 * They read the node under the last mouse press, found from the coordinates TreeView_MouseDown
 * stores. Hide and highlight requests walk group subtrees recursively and then follow each
 * assigned section across its linked slots. Times are held as minutes since midnight and converted
 * to and from 12-hour text for the controls. Most edits end with MakeDirty, and structural ones
 * also set isStructureChanged.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Windows.Forms;
using AdvControl;
using System.Xml.Serialization;
using System.Data.SqlTypes;
using System.Management;
namespace Scheduler
{
    public partial class frmSchedule : System.Windows.Forms.Form
    {
        /// <summary>
        /// Expects groupTree to have a selected node. Image 1 or 2 marks a group node whose Tag is
        /// a clsGroup, and image 3 marks a section node whose Tag is a clsSectionInGroup. Nodes
        /// with any other image are ignored.
        /// </summary>
        private void DetermineDoubleClick()
        {
            if (groupTree.SelectedNode.SelectedImageIndex == 2 || groupTree.SelectedNode.SelectedImageIndex == 1)
            {
                if (groupTree.SelectedNode.IsExpanded)
                    groupTree.SelectedNode.Collapse();
                else
                    groupTree.SelectedNode.Expand();
                // The constraint dialog opens after the expand or collapse, so each double-click
                // on a group node both flips its expansion and opens SetGroupConstraint.
                SetGroupConstraint((clsGroup)groupTree.SelectedNode.Tag);
            }
            else if (groupTree.SelectedNode.SelectedImageIndex == 3)
            {
                clsSectionInGroup sectionInGroup = (clsSectionInGroup)groupTree.SelectedNode.Tag;
                // Shows the details of the underlying clsSection, not of the group wrapper.
                displaySectionInfo(sectionInGroup.theSection);
            }
        }

        /// <summary>
        /// Empties a group depth first. Child groups are emptied and detached before this group's
        /// own sections are removed, and the group itself is detached last. The root group has no
        /// parent, so it keeps its tree node and model entry and only loses its contents.
        /// </summary>
        private void DeleteGroupContents(clsGroup aGroup)
        {
            for (clsGroup child = aGroup.childList.FirstNode(); child != null; child = child.nextNode)
            {
                // The recursion reaches every descendant, so a deep tree is cleared from its
                // leaves upward.
                DeleteGroupContents(child);
            }
            for (clsSectionInGroup sectionInGroup = aGroup.sectionList.FirstNode(); sectionInGroup != null; sectionInGroup = sectionInGroup.nextNode)
            {
                // The section's list item is selected before RemoveSection runs on the key built from course
                // code plus section name.
                sectionInGroup.theSection.ItemAtListView.Selected = true;
                // Example: course code "ABC1" and section "A" give the key "ABC1A", so the two
                // parts must match how RemoveSection builds its keys.
                string sectionKey = sectionInGroup.theSection.CourseCode + sectionInGroup.theSection.sectionName;
                // Both flags are false here, whereas the single-section path in
                // DeleteCourseGroupItem passes true for both.
                RemoveSection(sectionKey, false, false);
            }
            // Only non-root groups are taken out of the tree view and out of theGroupTree.
            if (aGroup.parentNode != null)
            {
                // The tree node is removed before the model entry, and both removals are needed to
                // keep groupTree and theGroupTree in step.
                aGroup.GroupItemInTreeView.Remove();
                theGroupTree.DeleteGroup(aGroup.parentNode, aGroup);
            }
        }

        /// <summary>
        /// A group node deletes the group and everything below it after confirmation. A section
        /// node (image 3) is handed to RemoveSection without a prompt.
        /// </summary>
        private void DeleteCourseGroupItem()
        {
            // Any selected node that is not image 3 is treated as a group, so its Tag must be a
            // clsGroup.
            if (groupTree.SelectedNode != null && groupTree.SelectedNode.SelectedImageIndex != 3)
            {
                clsGroup aGroup = (clsGroup)groupTree.SelectedNode.Tag;
                DialogResult result = MessageBox.Show("Are you sure you would like to delete this group and all its children?", "Delete Group", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                if (result == DialogResult.Yes)
                {
                    // A group with children or sections goes through DeleteGroupContents, which
                    // also detaches the group itself unless it is the root. The container list is
                    // then rebuilt because sections have been removed.
                    if (!aGroup.childList.ListIsEmpty() || !aGroup.sectionList.ListIsEmpty())
                    {
                        DeleteGroupContents(aGroup);
                        ShowContainerCourseList();
                    }
                    else if (aGroup.parentNode != null)
                    {
                        theGroupTree.DeleteGroup(aGroup.parentNode, aGroup);
                        groupTree.SelectedNode.Remove();
                    }
                }
            }
            else if (groupTree.SelectedNode != null)
            {
                // Selecting the section's list item first matches what DeleteGroupContents does
                // before each RemoveSection call.
                clsSectionInGroup sectionInGroup = (clsSectionInGroup)groupTree.SelectedNode.Tag;
                sectionInGroup.theSection.ItemAtListView.Selected = true;
                // The wait cursor is shown only for the duration of the single-section removal.
                Cursor.Current = Cursors.WaitCursor;
                string sectionKey = sectionInGroup.theSection.CourseCode + sectionInGroup.theSection.sectionName;
                RemoveSection(sectionKey, true, true);
                Cursor.Current = Cursors.Default;
            }
            // The grid and lecturer list are refreshed on every path, including when the prompt is
            // declined or no node is selected.
            RefreshScheduleGrid(false);
            refreshLecturerList();
        }

        /// <summary>
        /// Rebuilds pclocal from theSectionList, and AddToContainerListView applies the current
        /// ShowType filter to each section.
        /// </summary>
        public void ShowContainerCourseList()
        {
            clsSection section = theSectionList.FirstNode();
            pclocal.Items.Clear();
            // Column 4 holds the section's error message and is widened only in the "Not Assigned"
            // view. In every other view it is hidden by setting its width to 0.
            if (ShowType.Equals("Not Assigned"))
                pclocal.Columns[4].Width = 200;
            else
                pclocal.Columns[4].Width = 0;
            while (section != null)
            {
                // Passing true puts the course code in column 1 for every row.
                AddToContainerListView(section, true);
                section = section.nextNode;
            }
        }

        /// <summary>
        /// Adds one row for a section if it passes the ShowType filter. Column order is number,
        /// course code or blank, section name, slot text, error message.
        /// </summary>
        public void AddToContainerListView(clsSection aNode, bool viewType)
        {
            // The number is taken from the current row count, and only shown rows are added, so
            // visible rows are numbered 1, 2, 3 with no gaps.
            int itemNumber = pclocal.Items.Count + 1;
            bool showItem = true;
            ListViewItem item = new ListViewItem(itemNumber.ToString(), 0);
            string slotText = "";
            // The slot is checked first, so a section that has a slot and is also flagged excluded
            // shows its slot, not "Excluded".
            if (aNode.theSlot.Count > 0)
                slotText = aNode.theSlot[0].ToString();
            else if (aNode.ExcludeSection)
                slotText = "Excluded";
            else
                slotText = "Not Assigned";

            // The recognised ShowType values are "Not Assigned", "Assigned", "Excluded Sections",
            // "Included Sections", "Locked Sections" and "Unlocked Sections". Any other value
            // shows every section.
            if (ShowType.Equals("Not Assigned") && !slotText.Equals("Not Assigned"))
                showItem = false;
            if (ShowType.Equals("Assigned"))
            {
                if (slotText.Equals("Not Assigned") || slotText.Equals("Excluded"))
                    showItem = false;
            }
            if (ShowType.Equals("Excluded Sections") && !aNode.ExcludeSection)
                showItem = false;
            if (ShowType.Equals("Included Sections") && aNode.ExcludeSection)
                showItem = false;
            if (ShowType.Equals("Locked Sections") && !aNode.isLock)
                showItem = false;
            // "Unlocked Sections" keeps only sections that have a slot and are neither locked nor
            // excluded.
            if (ShowType.Equals("Unlocked Sections"))
            {
                if (aNode.isLock || aNode.ExcludeSection || slotText.Equals("Not Assigned"))
                    showItem = false;
            }

            if (showItem)
            {
                // When viewType is false the course-code cell is left blank.
                if (viewType)
                    item.SubItems.Add(aNode.CourseCode);
                else
                    item.SubItems.Add("");
                item.SubItems.Add(aNode.sectionName);
                item.SubItems.Add(slotText);
                item.SubItems.Add(aNode.errorMessage);
                // The Tag carries the section so later handlers can recover it from the selected
                // row.
                item.Tag = aNode;
                pclocal.Items.Add(item);
            }
        }

        /// <summary>
        /// Variant for one occurrence of a repeating section. theFrequency picks which entry of
        /// theSlot to show, and ShowType is not consulted. Rows get no Tag and no error column.
        /// </summary>
        public void AddToContainerListView(clsSection aNode, bool viewType, int counter, bool showCounter, int theFrequency)
        {
            string slotText = "";
            bool showItem = true;
            // Example: with two slots, theFrequency 1 shows the second slot. With one slot,
            // theFrequency 1 falls through to "Excluded" or "Not Assigned".
            if (aNode.theSlot.Count > 0 && theFrequency < aNode.theSlot.Count)
                slotText = aNode.theSlot[theFrequency].ToString();
            else if (aNode.ExcludeSection)
                slotText = "Excluded";
            else
                slotText = "Not Assigned";

            // Only rows that read "Not Assigned" are added, so an occurrence that has a slot or
            // belongs to an excluded section produces no row.
            if (!slotText.Equals("Not Assigned"))
                showItem = false;

            if (showItem)
            {
                string counterText = "";
                // Without showCounter the first cell is blank rather than numbered.
                if (showCounter)
                    counterText = counter.ToString();
                else
                    counterText = "";
                ListViewItem item = new ListViewItem(counterText, 0);
                if (viewType)
                    item.SubItems.Add(aNode.CourseCode);
                else
                    item.SubItems.Add("");
                item.SubItems.Add(aNode.sectionName);
                item.SubItems.Add(slotText);
                pclocal.Items.Add(item);
            }
        }

        private void RoomToolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            // Dispatch depends on each button's position in toolBarRoomList, so reordering the
            // buttons changes which action runs. Positions past 5 do nothing.
            switch (toolBarRoomList.Buttons.IndexOf(e.Button))
            {
                case 0:
                    ShowRoomManagement();
                    break;
                case 1:
                    addNewRoomGroup();
                    break;
                case 2:
                    deleteSelectedRoomOrGroup();
                    break;
                case 3:
                    RemoveAllRooms();
                    break;
                case 4:
                    ExpandSelectedRoomNode();
                    break;
                case 5:
                    RefreshRoomListView();
                    break;
            }
        }

        /// <summary>
        /// Sorting runs only while lockList is empty. Otherwise the call does nothing, including no
        /// refresh and no dirty flag.
        /// </summary>
        private void SortRoomList()
        {
            if (lockList.Count == 0)
            {
                // Sorting is refused while any entry is in lockList.
                roomList.sortRoom();
                RefreshRoomListView();
                MakeDirty();
            }
        }

        private void ExpandSelectedRoomNode()
        {
            Cursor.Current = Cursors.WaitCursor;
            // The room tree is focused first so the expanded node stays visibly selected.
            // ExpandAll opens the whole subtree, not just one level.
            LecturerTreeView.Focus();
            if (LecturerTreeView.SelectedNode != null)
                LecturerTreeView.SelectedNode.ExpandAll();
            Cursor.Current = Cursors.Default;
        }

        private void RefreshRoomListView()
        {
            // The list is cleared here because roomList.RefreshRoomListView is handed the control
            // to refill.
            RoomListView.Items.Clear();
            roomList.RefreshRoomListView(RoomListView);
            // The room group tree is rebuilt together with the list so both show the same rooms.
            RefreshRoomGroupTree();
        }

        /// <summary>
        /// Changes are detected by comparing the room count before and after the dialog. An edit
        /// that leaves the count the same takes the other path and only clears roomTransformationData.
        /// </summary>
        private void ShowRoomManagement()
        {
            // The count is taken before the dialog opens because frmRoomManagement edits roomList
            // directly.
            int totalRoom = roomList.TotalRoom();
            frmRoomManagement roomManagement = new frmRoomManagement(LecturerTreeView, roomList, this);
            roomManagement.ShowDialog();
            if (totalRoom != roomList.TotalRoom())
            {
                // SortRoomList refreshes only when lockList is empty, so the list is refreshed
                // again here regardless.
                SortRoomList();
                RefreshRoomListView();
                RefreshScheduleGrid(false);
                MakeDirty();
                // Returning here skips the clearing of roomTransformationData below.
                return;
            }
            roomTransformationData.Clear();
        }

        private void RemoveAllRooms()
        {
            DialogResult result = MessageBox.Show("Are you sure you would like to remove all the rooms in this timetable?", "Remove All Rooms", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (result == DialogResult.Yes)
            {
                // Always deletes the room at index 0, so the loop ends only once DeleteNode has
                // emptied the list.
                while (!roomList.ListIsEmpty())
                {
                    clsRoom room = roomList.GetRoom(0);
                    // The room is detached from its group before deletion so the group keeps no
                    // entry for a deleted room.
                    if (room.roomGroup != null)
                        room.roomGroup.removeRoom(room);
                    room.roomGroup = null;
                    roomList.DeleteNode(room);
                }
                groupRoomListView.Items.Clear();
                // Selection falls back to rootRoomView's tree node once all room nodes are gone.
                LecturerTreeView.SelectedNode = rootRoomView.theTreeNode;
                RefreshRoomListView();
                LecturerTreeView.Focus();
                // Removing rooms counts as a structural change as well as making the file dirty.
                isStructureChanged = true;
                MakeDirty();
            }
        }

        private void cmdRoomDetails_Click(object sender, EventArgs e)
        {
            roomMenuEditRoom_Click();
        }

        private void TreeView_MouseDown(object sender, MouseEventArgs e)
        {
            // These coordinates are read later through GetNodeAt by the hide, exclude and
            // highlight menu handlers, so those act on the node under the last press rather than
            // on the selected node.
            _mouseX = e.X;
            _mouseY = e.Y;
        }

        /// <summary>
        /// Works on the groupTree node under the last mouse press and does nothing when no node is
        /// there.
        /// </summary>
        private void HideGroupNode(bool hide)
        {
            TreeNode node = groupTree.GetNodeAt(_mouseX, _mouseY);
            if (node != null)
            {
                // This check uses ImageIndex, while DetermineDoubleClick and DeleteCourseGroupItem
                // use SelectedImageIndex.
                if (node.ImageIndex != 3)
                {
                    clsGroup aGroup = (clsGroup)node.Tag;
                    // HideGroupSections works through the whole subtree of the group.
                    HideGroupSections(aGroup, hide);
                }
                else
                {
                    clsSectionInGroup sectionInGroup = (clsSectionInGroup)node.Tag;
                    // An assigned section is hidden slot by slot through HideSectionSlots. An
                    // unassigned one only has its HideOutput flag set and its tree colour changed.
                    if (sectionInGroup.theSection.theSlot.Count > 0)
                    {
                        HideSectionSlots(sectionInGroup.theSection, hide);
                    }
                    else
                    {
                        sectionInGroup.theSection.HideOutput = hide;
                        FormatHiddenSection(sectionInGroup.theSection, hide);
                    }
                }
                MakeDirty();
            }
        }

        /// <summary>
        /// Colour 12 marks a hidden section. When a section is shown again, a locked one is painted
        /// with colour 1 and then with its own sectionColor, so the tree ends up showing
        /// sectionColor.
        /// </summary>
        private void FormatHiddenSection(clsSection aSection, bool hide)
        {
            if (hide)
            {
                theGroupTree.FormatSectionColor(aSection.sectionParent, aSection, 12);
                SetNodeColor(aSection.ItemAtCourseGroupTreeView, 12);
                return;
            }
            if (aSection.isLock)
            {
                theGroupTree.FormatSectionColor(aSection.sectionParent, aSection, 1);
                SetNodeColor(aSection.ItemAtCourseGroupTreeView, 1);
            }
            theGroupTree.FormatSectionColor(aSection.sectionParent, aSection, aSection.sectionColor);
            SetNodeColor(aSection.ItemAtCourseGroupTreeView, aSection.sectionColor);
        }

        /// <summary>
        /// Image 13 is a course group, image 3 is a single section, and any other node applies to
        /// every section in theSectionList.
        /// </summary>
        private void HideCourseNode(bool hide)
        {
            TreeNode node = CourseTreeView.GetNodeAt(_mouseX, _mouseY);
            if (node != null)
            {
                clsSection section;
                if (node.ImageIndex == 13)
                {
                    clsCourseGroup courseGroup = (clsCourseGroup)node.Tag;
                    // Each section of the course group is handled the same way as the
                    // single-section case below.
                    for (int index = 0; index < courseGroup.totalSection(); index++)
                    {
                        section = courseGroup.getSection(index);
                        if (section.theSlot.Count > 0)
                        {
                            HideSectionSlots(section, hide);
                        }
                        else
                        {
                            section.HideOutput = hide;
                            FormatHiddenSection(section, hide);
                        }
                    }
                }
                else if (node.ImageIndex == 3)
                {
                    section = (clsSection)node.Tag;
                    if (section.theSlot.Count > 0)
                    {
                        HideSectionSlots(section, hide);
                    }
                    else
                    {
                        section.HideOutput = hide;
                        FormatHiddenSection(section, hide);
                    }
                }
                else
                {
                    // Any node that is neither a course group nor a section acts on every section
                    // in the timetable.
                    for (section = theSectionList.FirstNode(); section != null; section = section.nextNode)
                    {
                        if (section.theSlot.Count > 0)
                        {
                            HideSectionSlots(section, hide);
                        }
                        else
                        {
                            section.HideOutput = hide;
                            FormatHiddenSection(section, hide);
                        }
                    }
                }
                // MakeDirty runs only when a node was found under the mouse.
                MakeDirty();
            }
        }

        /// <summary>
        /// In the multi-section cases the loop stops at the first section for which ApplyExcludeStatus returns
        /// false, so the sections after it are left unchanged. The list is rebuilt even then.
        /// </summary>
        private void ApplyCourseNodeSetting(bool setting)
        {
            TreeNode node = CourseTreeView.GetNodeAt(_mouseX, _mouseY);
            if (node != null)
            {
                clsSection section;
                if (node.ImageIndex == 13)
                {
                    clsCourseGroup courseGroup = (clsCourseGroup)node.Tag;
                    for (int index = 0; index < courseGroup.totalSection(); index++)
                    {
                        section = courseGroup.getSection(index);
                        // A false result stops the loop here, leaving the remaining sections of
                        // this course group with their old exclude state.
                        if (!ApplyExcludeStatus(section, setting, true))
                            break;
                    }
                }
                else if (node.ImageIndex == 3)
                {
                    section = (clsSection)node.Tag;
                    // For a single section the result of ApplyExcludeStatus is not checked.
                    ApplyExcludeStatus(section, setting, true);
                }
                else
                {
                    for (section = theSectionList.FirstNode(); section != null; section = section.nextNode)
                    {
                        if (!ApplyExcludeStatus(section, setting, true))
                            break;
                    }
                }
                // The container list is rebuilt because the exclude state affects the "Excluded"
                // and "Included" filters and the slot text.
                ShowContainerCourseList();
                MakeDirty();
            }
        }

        /// <summary>
        /// Uses the same image-index dispatch as HideCourseNode: 13 for a course group, 3 for a
        /// section, anything else for all sections. HighLightSection stores the colour on each
        /// section it reaches.
        /// </summary>
        private void HighlightCourseNode(int theColor)
        {
            TreeNode node = CourseTreeView.GetNodeAt(_mouseX, _mouseY);
            if (node != null)
            {
                clsSection section;
                if (node.ImageIndex == 13)
                {
                    clsCourseGroup courseGroup = (clsCourseGroup)node.Tag;
                    for (int index = 0; index < courseGroup.totalSection(); index++)
                    {
                        section = courseGroup.getSection(index);
                        HighLightSection(section, theColor);
                    }
                }
                else if (node.ImageIndex == 3)
                {
                    section = (clsSection)node.Tag;
                    HighLightSection(section, theColor);
                }
                else
                {
                    for (section = theSectionList.FirstNode(); section != null; section = section.nextNode)
                    {
                        HighLightSection(section, theColor);
                    }
                }
                MakeDirty();
            }
        }

        /// <summary>
        /// A null aNode means the node under the last mouse press is used. ClearHighLight passes
        /// the root node instead. With conflictOnly set, only sections whose slot is shared are
        /// recoloured.
        /// </summary>
        private void HighlightGroupNode(int theColor, TreeNode aNode, bool conflictOnly)
        {
            TreeNode node;
            if (aNode == null)
                node = groupTree.GetNodeAt(_mouseX, _mouseY);
            else
                node = aNode;

            if (node != null)
            {
                // Non-section nodes are handled as groups and recolour their whole subtree.
                if (node.ImageIndex != 3)
                {
                    clsGroup aGroup = (clsGroup)node.Tag;
                    HighlightGroupSections(aGroup, theColor, conflictOnly);
                }
                else
                {
                    clsSectionInGroup sectionInGroup = (clsSectionInGroup)node.Tag;
                    if (conflictOnly)
                    {
                        if (sectionInGroup.theSection.theSlot.Count > 0)
                        {
                            // Only the section's first slot is tested. Example: a slot holding two
                            // courses has TotalCourse 2, which counts as a conflict, while a slot
                            // holding one course does not.
                            clsSlot slot = (clsSlot)slotList[(int)sectionInGroup.theSection.theSlot[0]];
                            if (slot.TotalCourse() > 1 || slot.TotalOverlapCourse() > 1)
                                HighLightSection(sectionInGroup.theSection, theColor);
                        }
                    }
                    else
                    {
                        HighLightSection(sectionInGroup.theSection, theColor);
                    }
                }
                MakeDirty();
            }
        }

        private void mnuHighlightColor5_Click(object sender, EventArgs e)
        {
            // Colours 5 to 11 come from these menu items, and colour 0 is used for clearing.
            HighlightGroupNode(5, null, false);
        }

        private void mnuHighlightColor6_Click(object sender, EventArgs e)
        {
            HighlightGroupNode(6, null, false);
        }

        private void mnuHighlightColor7_Click(object sender, EventArgs e)
        {
            HighlightGroupNode(7, null, false);
        }

        private void mnuHighlightColor8_Click(object sender, EventArgs e)
        {
            HighlightGroupNode(8, null, false);
        }

        private void mnuHighlightColor9_Click(object sender, EventArgs e)
        {
            HighlightGroupNode(9, null, false);
        }

        private void mnuHighlightColor10_Click(object sender, EventArgs e)
        {
            HighlightGroupNode(10, null, false);
        }

        private void mnuHighlightColor11_Click(object sender, EventArgs e)
        {
            HighlightGroupNode(11, null, false);
        }

        private void mnuClearHighlight_Click(object sender, EventArgs e)
        {
            HighlightGroupNode(0, null, false);
        }

        private void mnuClearAllHighlight_Click(object sender, EventArgs e)
        {
            // Clears every highlight, not just the one under the mouse.
            ClearHighLight();
        }

        public void ClearHighLight()
        {
            // Passing the root node with colour 0 clears every group's sections. groupTree must
            // have at least one node.
            HighlightGroupNode(0, groupTree.Nodes[0], false);
        }

        /// <summary>
        /// Stores the colour, then repaints every slot the section spans. The count comes from CountLinkedSlots
        /// on its duration, and the walk steps from slot to slot with NextLinkedSlot.
        /// </summary>
        public void HighLightSection(clsSection aSection, int theColor)
        {
            aSection.sectionColor = theColor;
            if (aSection.theSlot.Count > 0)
            {
                int slotIndex = (int)aSection.theSlot[0];
                // The number of slots walked comes from CountLinkedSlots on the section duration,
                // starting at the section's first slot.
                int slotCount = CountLinkedSlots(aSection.sectionDuration);
                for (int count = 0; count < slotCount; count++)
                {
                    FormatItemAtSchedule(slotIndex, theColor, false);
                    theGroupTree.FormatSectionColor(aSection.sectionParent, aSection, aSection.sectionColor);
                    SetNodeColor(aSection.ItemAtCourseGroupTreeView, aSection.sectionColor);
                    // Clearing with colour 0 falls back to the lock colour 1 for locked sections.
                    if (theColor == 0 && aSection.isLock)
                    {
                        FormatItemAtSchedule(slotIndex, 1, false);
                        theGroupTree.FormatSectionColor(aSection.sectionParent, aSection, 1);
                        SetNodeColor(aSection.ItemAtCourseGroupTreeView, 1);
                    }
                    // This runs after the lock check, so a section that is both locked and hidden
                    // ends up showing the hidden colour 12 when cleared.
                    if (theColor == 0 && aSection.HideOutput)
                    {
                        FormatItemAtSchedule(slotIndex, 12, false);
                        theGroupTree.FormatSectionColor(aSection.sectionParent, aSection, 12);
                        SetNodeColor(aSection.ItemAtCourseGroupTreeView, 12);
                    }
                    int nextSlot = NextLinkedSlot(slotIndex);
                    // When NextLinkedSlot returns -1 the index stays put, so any remaining iterations repaint
                    // that same slot again.
                    if (nextSlot != -1)
                        slotIndex = nextSlot;
                }
                return;
            }
            // A section without a slot has nothing on the grid, so only its tree colours change.
            theGroupTree.FormatSectionColor(aSection.sectionParent, aSection, aSection.sectionColor);
            SetNodeColor(aSection.ItemAtCourseGroupTreeView, aSection.sectionColor);
        }

        public void HideAllSections(bool hideStatus)
        {
            string message, caption;
            if (hideStatus)
            {
                // Only sections that have a slot are passed to HideSectionSlots, which is why the
                // prompt says unassigned sections are not hidden.
                message = "Only sections with assigned slot can be hidden.\nAre you sure you would like to hide all the sections?";
                caption = "Hide All Sections";
            }
            else
            {
                message = "Are you sure you would like to show all the sections?";
                caption = "Show All Sections";
            }
            DialogResult result = MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (result == DialogResult.Yes)
            {
                for (clsSection section = theSectionList.FirstNode(); section != null; section = section.nextNode)
                {
                    // Unassigned sections keep their current hidden state.
                    if (section.theSlot.Count > 0)
                        HideSectionSlots(section, hideStatus);
                }
            }
        }

        /// <summary>
        /// Expects aSection.theSlot to be non-empty; every caller checks this before calling.
        /// Follows the same linked-slot walk as HighLightSection.
        /// </summary>
        private void HideSectionSlots(clsSection aSection, bool hide)
        {
            int slotIndex = (int)aSection.theSlot[0];
            int slotCount = CountLinkedSlots(aSection.sectionDuration);
            for (int count = 0; count < slotCount; count++)
            {
                clsSlot slot = (clsSlot)slotList[slotIndex];
                // slotList can hold null entries. Slots that are null or hold no course are
                // skipped.
                if (slot != null && slot.TotalCourse() > 0)
                    excludeSectionBySlot(slot, hide, aSection);
                int nextSlot = NextLinkedSlot(slotIndex);
                // When NextLinkedSlot returns -1 the walk stays on the same slot for any remaining
                // iterations.
                if (nextSlot != -1)
                    slotIndex = nextSlot;
            }
        }

        /// <summary>
        /// Descends into child groups first, then the group's own sections.
        /// </summary>
        private void HideGroupSections(clsGroup aGroup, bool hide)
        {
            for (clsGroup child = aGroup.childList.FirstNode(); child != null; child = child.nextNode)
            {
                HideGroupSections(child, hide);
            }
            for (clsSectionInGroup sectionInGroup = aGroup.sectionList.FirstNode(); sectionInGroup != null; sectionInGroup = sectionInGroup.nextNode)
            {
                if (sectionInGroup.theSection.theSlot.Count > 0)
                    HideSectionSlots(sectionInGroup.theSection, hide);
                else
                    FormatHiddenSection(sectionInGroup.theSection, sectionInGroup.theSection.HideOutput);
            }
        }

        /// <summary>
        /// Recursive counterpart of HighlightGroupNode, using the same first-slot conflict test
        /// when conflictOnly is set.
        /// </summary>
        private void HighlightGroupSections(clsGroup aGroup, int theColor, bool conflictOnly)
        {
            for (clsGroup child = aGroup.childList.FirstNode(); child != null; child = child.nextNode)
            {
                HighlightGroupSections(child, theColor, conflictOnly);
            }
            for (clsSectionInGroup sectionInGroup = aGroup.sectionList.FirstNode(); sectionInGroup != null; sectionInGroup = sectionInGroup.nextNode)
            {
                if (conflictOnly)
                {
                    if (sectionInGroup.theSection.theSlot.Count > 0)
                    {
                        // Only the first slot is checked, as in HighlightGroupNode.
                        clsSlot slot = (clsSlot)slotList[(int)sectionInGroup.theSection.theSlot[0]];
                        if (slot.TotalCourse() > 1 || slot.TotalOverlapCourse() > 1)
                            HighLightSection(sectionInGroup.theSection, theColor);
                    }
                }
                else
                {
                    HighLightSection(sectionInGroup.theSection, theColor);
                }
            }
        }

        private void OpenSelectedRoomNode()
        {
            if (LecturerTreeView.SelectedNode != null)
            {
                // Image 9 marks a room node whose Tag is a clsRoom. Other nodes are expanded or
                // collapsed.
                if (LecturerTreeView.SelectedNode.SelectedImageIndex == 9)
                {
                    clsRoom room = (clsRoom)LecturerTreeView.SelectedNode.Tag;
                    roomMenuEditRoom_Click(room);
                    // The node text is rebuilt from the three display checkboxes because the edit
                    // may have changed code, capacity or name.
                    room.ItemAtRoomGroupTreeView.Text = room.getRoomTextDisplay(chkShowRoomCode.Checked, chkShowCapacity.Checked, chkShowRoomName.Checked);
                    displayRoomDetails(room);
                    // The grid is refreshed because room edits can change what the schedule shows.
                    RefreshScheduleGrid(false);
                    LecturerTreeView.Focus();
                    return;
                }
                if (LecturerTreeView.SelectedNode.IsExpanded)
                {
                    LecturerTreeView.SelectedNode.Collapse();
                    return;
                }
                LecturerTreeView.SelectedNode.Expand();
            }
        }

        private int GetMinutes(NumericUpDown hourBox, NumericUpDown minuteBox)
        {
            int hours = (int)hourBox.Value;
            int minutes = (int)minuteBox.Value;
            // Example: 2 hours and 30 minutes give 150.
            return hours * 60 + minutes;
        }

        /// <summary>
        /// Inverse of GetMinutes. Example: 150 sets the boxes to 2 and 30. Each value must lie
        /// within its box's range, or NumericUpDown throws.
        /// </summary>
        private void SetHourMinute(NumericUpDown hourBox, NumericUpDown minuteBox, int totalMinutes)
        {
            int minutes = totalMinutes % 60;
            int hours = totalMinutes / 60;
            hourBox.Value = hours;
            minuteBox.Value = minutes;
        }

        /// <summary>
        /// Converts a 12-hour clock reading into minutes since midnight. Examples: 12:15 AM gives
        /// 15, 12:00 PM gives 720, 1:30 PM gives (1 + 12) * 60 + 30 = 810.
        /// </summary>
        private int ToMinutes(int hour, int minute, string amPm)
        {
            if (hour == 12)
                hour = 0;
            // Only the exact text "PM" adds 12 hours, so any other text is read as AM.
            if (amPm.Equals("PM"))
                hour += 12;
            return hour * 60 + minute;
        }

        /// <summary>
        /// Inverse of ToMinutes, giving zero-padded 12-hour text. Examples: 0 gives "12:00 AM", 720
        /// gives "12:00 PM", 810 gives "01:30 PM".
        /// </summary>
        private string FormatTime(int totalMinutes)
        {
            string amPm = "AM";
            int hour = totalMinutes / 60;
            if (hour == 0)
            {
                hour = 12;
            }
            else if (hour > 12)
            {
                hour -= 12;
                amPm = "PM";
            }
            else if (hour == 12)
            {
                amPm = "PM";
            }
            int minute = totalMinutes % 60;
            string hourText = hour.ToString();
            if (hourText.Length == 1)
                hourText = "0" + hourText;
            string minuteText = minute.ToString();
            if (minuteText.Length == 1)
                minuteText = "0" + minuteText;
            return hourText + ":" + minuteText + " " + amPm;
        }

        /// <summary>
        /// Same conversion as FormatTime(int), but it also writes the 12-hour hour, the minute and
        /// AM or PM back into the three controls.
        /// </summary>
        private string FormatTime(NumericUpDown hourBox, NumericUpDown minuteBox, ComboBox amPmBox, int totalMinutes)
        {
            amPmBox.Text = "AM";
            int hour = totalMinutes / 60;
            if (hour == 0)
            {
                hour = 12;
            }
            else if (hour > 12)
            {
                hour -= 12;
                amPmBox.Text = "PM";
            }
            else if (hour == 12)
            {
                amPmBox.Text = "PM";
            }
            int minute = totalMinutes % 60;
            // The hour box receives the 12-hour value, such as 1 for 810 minutes, not 13.
            hourBox.Value = hour;
            minuteBox.Value = minute;
            string hourText = hour.ToString();
            if (hourText.Length == 1)
                hourText = "0" + hourText;
            string minuteText = minute.ToString();
            if (minuteText.Length == 1)
                minuteText = "0" + minuteText;
            return hourText + ":" + minuteText + " " + amPmBox.Text;
        }

        private TimeSpan ToTimeSpan(int totalMinutes)
        {
            int hours = totalMinutes / 60;
            int minutes = totalMinutes % 60;
            // Example: 810 minutes gives 13:30:00.
            return new TimeSpan(0, hours, minutes, 0, 0);
        }

        /// <summary>
        /// Rejects a zero-length or reversed range before it is stored. The row is added to BreakTimeList
        /// only when AddBreakTime accepts the break. A false return is reported as an overlap.
        /// </summary>
        private void cmdAddBreak_Click(object sender, EventArgs e)
        {
            int startTime = ToMinutes((int)BreakStartHour.Value, (int)BreakStartMinute.Value, BreakStartAMPM.Text);
            int endTime = ToMinutes((int)BreakEndHour.Value, (int)BreakEndMinute.Value, BreakEndAMPM.Text);
            // Equal times are rejected as well, so a break must last at least one minute.
            if (startTime >= endTime)
            {
                MessageBox.Show("Start time must be earlier than end time.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The day string is passed as shown in cbBreakDay: "All Days", a weekday name, or a
            // long date in custom mode.
            if (GeneralData.AddBreakTime(txtBreakDescription.Text, startTime, endTime, cbBreakDay.Text))
            {
                // Formatting writes the normalised times back into the pickers, and the row shows
                // the same text.
                string startText = FormatTime(BreakStartHour, BreakStartMinute, BreakStartAMPM, startTime);
                string endText = FormatTime(BreakEndHour, BreakEndMinute, BreakEndAMPM, endTime);
                ListViewItem item = new ListViewItem(startText, 0);
                item.SubItems.Add(endText);
                item.SubItems.Add(cbBreakDay.Text);
                item.SubItems.Add(txtBreakDescription.Text);
                BreakTimeList.Items.Add(item);
                MakeDirty();
                isStructureChanged = true;
                return;
            }
            MessageBox.Show("Scheduler detected that there is overlapping of break time.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        private void cmdRemoveBreak_Click(object sender, EventArgs e)
        {
            // Focus moves to the list first so its selection stays visible during the prompt.
            BreakTimeList.Focus();
            RemoveSelectedBreak();
        }

        private void BreakListView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // The Delete key shows a wait cursor during removal, while the button path does
                // not.
                Cursor.Current = Cursors.WaitCursor;
                RemoveSelectedBreak();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// The placeholder item is in no list, so its Index is -1 until a selected row replaces it.
        /// The row position is passed to DeleteBreak, so BreakTimeList must keep the same order as the stored
        /// break times.
        /// </summary>
        private void RemoveSelectedBreak()
        {
            int itemCount = BreakTimeList.Items.Count;
            ListViewItem selectedItem = new ListViewItem("");
            for (int index = 0; index < itemCount; index++)
            {
                if (BreakTimeList.Items[index].Selected)
                {
                    selectedItem = BreakTimeList.Items[index];
                    break;
                }
            }
            if (selectedItem.Index != -1)
            {
                DialogResult result = MessageBox.Show("Are you sure you would like to delete this break session?", "Remove Break Session", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                if (result == DialogResult.Yes)
                {
                    // The index is captured before Remove, because a removed item no longer has a
                    // position in the list.
                    int breakIndex = selectedItem.Index;
                    GeneralData.DeleteBreak(breakIndex);
                    selectedItem.Remove();
                    // The row now at the same position is selected, or the previous one if the
                    // last row was removed. Example: with three rows, deleting index 2 leaves two
                    // and selects index 1.
                    if (breakIndex < BreakTimeList.Items.Count)
                        BreakTimeList.Items[breakIndex].Selected = true;
                    else if (BreakTimeList.Items.Count > 0)
                        BreakTimeList.Items[breakIndex - 1].Selected = true;
                    MakeDirty();
                    isStructureChanged = true;
                }
            }
        }

        private void CustomDayOption_CheckedChanged(object sender, EventArgs e)
        {
            DialogResult result;
            // The prompt appears only when breaks exist. Otherwise the switch goes ahead without
            // asking.
            if (BreakTimeList.Items.Count != 0)
                result = MessageBox.Show("The process will reset break infomation.\nAre you sure you would like to proceed?", "Add Custom Day", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            else
                result = DialogResult.Yes;

            if (result == DialogResult.Yes)
            {
                // Breaks are cleared because their day names change meaning between the weekday
                // list and the custom-date list.
                ClearBreakTimes();
                if (!CustomSetting.Checked)
                {
                    CustomDateFrom.Enabled = false;
                    CustomDateTo.Enabled = false;
                    GeneralData.IsCustom = false;
                    CustomDate.Enabled = false;
                    cmdAddCustomDay.Enabled = false;
                    // The day controls and GeneralData.IsCustom follow CustomSetting, and the
                    // break-day choices are rebuilt to match.
                    FillBreakDayList(false);
                }
                else
                {
                    CustomDateFrom.Enabled = true;
                    CustomDateTo.Enabled = true;
                    GeneralData.IsCustom = true;
                    CustomDate.Enabled = true;
                    cmdAddCustomDay.Enabled = true;
                    FillBreakDayList(true);
                }
                MakeDirty();
                isStructureChanged = true;
            }
        }

        public void ActivateMainTab(int anIndex)
        {
            tabControlSchedular.SelectedIndex = anIndex;
        }

        private void ClearBreakTimes()
        {
            // The stored break times and the list rows are cleared together, keeping the
            // row-to-index match that DeleteBreak relies on.
            GeneralData.theBreakTime.Clear();
            BreakTimeList.Items.Clear();
        }

        /// <summary>
        /// In custom mode the day choices are built from the two date pickers, trimmed to whole
        /// days. They appear only once some custom day has been added, whatever CustomDate currently
        /// holds.
        /// </summary>
        private void FillBreakDayList(bool customDays)
        {
            if (!customDays)
            {
                cbBreakDay.Items.Clear();
                cbBreakDay.Items.Add("All Days");
                cbBreakDay.Items.Add("Monday");
                cbBreakDay.Items.Add("Tuesday");
                cbBreakDay.Items.Add("Wednesday");
                cbBreakDay.Items.Add("Thursday");
                cbBreakDay.Items.Add("Friday");
                cbBreakDay.Items.Add("Saturday");
                cbBreakDay.Items.Add("Sunday");
                cbBreakDay.Text = "All Days";
                return;
            }
            cbBreakDay.Items.Clear();
            cbBreakDay.Items.Add("All Days");
            // CustomDate gets items only through AddCustomDays, so before that the list offers
            // only "All Days".
            if (CustomDate.Items.Count != 0)
            {
                // Dates are rebuilt from year, month and day so the time of day does not affect
                // the day-by-day loop.
                DateTime day = new DateTime(CustomDateFrom.Value.Year, CustomDateFrom.Value.Month, CustomDateFrom.Value.Day);
                DateTime lastDay = new DateTime(CustomDateTo.Value.Year, CustomDateTo.Value.Month, CustomDateTo.Value.Day);
                for (; day <= lastDay; day = day.AddDays(1d))
                {
                    cbBreakDay.Items.Add(day.ToLongDateString());
                }
            }
            cbBreakDay.Text = "All Days";
        }

        /// <summary>
        /// Any interval change also sets rbQualityCustom.
        /// </summary>
        private void TimeInterval_ValueChanged(object sender, EventArgs e)
        {
            // NumAttempt is read whichever interval control raised the event.
            scheduleAttempt = (int)NumAttempt.Value;
            rbQualityCustom.Checked = true;
        }

        private void cmdAddCustomDay_Click(object sender, EventArgs e)
        {
            // The dirty and structure flags are set even when AddCustomDays rejects the range or
            // the user declines.
            AddCustomDays();
            MakeDirty();
            isStructureChanged = true;
        }

        /// <summary>
        /// CustomDate items and GeneralData.CustomDateCheck are filled in step, one entry per day with
        /// both ends included. CustomDayList_ItemCheck relies on that shared index. Example: a
        /// range of 3 to 5 adds three checked days.
        /// </summary>
        private void AddCustomDays()
        {
            // The full picker values are compared, so the same date with a later From time counts
            // as reversed.
            if (CustomDateFrom.Value <= CustomDateTo.Value)
            {
                bool proceed = true;
                DateTime day = new DateTime(CustomDateFrom.Value.Year, CustomDateFrom.Value.Month, CustomDateFrom.Value.Day);
                DateTime lastDay = new DateTime(CustomDateTo.Value.Year, CustomDateTo.Value.Month, CustomDateTo.Value.Day);
                // An existing custom-day list is replaced only after confirmation, and both stores
                // are cleared so their indices stay matched.
                if (CustomDate.Items.Count != 0)
                {
                    DialogResult result = MessageBox.Show("The process will remove your current custom day configuration.\nAre you sure you would like to proceed?", "Add Custom Day", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                    if (result == DialogResult.Yes)
                    {
                        CustomDate.Items.Clear();
                        GeneralData.CustomDateCheck.Clear();
                    }
                    else
                    {
                        proceed = false;
                    }
                }
                if (proceed)
                {
                    // Each day is added to GeneralData and the checked list together, preserving
                    // the shared index.
                    for (; day <= lastDay; day = day.AddDays(1d))
                    {
                        GeneralData.AddCustomDateCheck(true);
                        CustomDate.Items.Add(day.ToLongDateString(), CheckState.Checked);
                    }
                    // The break-day list is rebuilt so breaks can target the new dates.
                    FillBreakDayList(true);
                    GeneralData.CustomDateAdded = true;
                }
            }
            else
            {
                MessageBox.Show("From date must be earlier than To date?", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void CustomDayList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            int index = e.Index;
            bool isChecked = false;
            // e.NewValue is used because ItemCheck fires before the item's check state changes.
            if (e.NewValue == CheckState.Checked)
                isChecked = true;
            // e.Index addresses GeneralData.CustomDateCheck directly, which depends on
            // AddCustomDays keeping both lists in the same order.
            GeneralData.SetCustomDateCheck(index, isChecked);
            MakeDirty();
            isStructureChanged = true;
        }

        /// <summary>
        /// These numbered handlers all do the same thing: any general setting edit marks the
        /// timetable dirty and structurally changed.
        /// </summary>
        private void GeneralSetting1_Changed(object sender, EventArgs e)
        {
            MakeDirty();
            isStructureChanged = true;
        }

        private void GeneralSetting2_Changed(object sender, EventArgs e)
        {
            MakeDirty();
            isStructureChanged = true;
        }

        private void GeneralSetting3_Changed(object sender, EventArgs e)
        {
            MakeDirty();
            isStructureChanged = true;
        }

        private void GeneralSetting4_Changed(object sender, EventArgs e)
        {
            MakeDirty();
            isStructureChanged = true;
        }

        private void GeneralSetting5_Changed(object sender, EventArgs e)
        {
            MakeDirty();
            isStructureChanged = true;
        }

        private void GeneralSetting6_Changed(object sender, EventArgs e)
        {
            MakeDirty();
            isStructureChanged = true;
        }

        private void GeneralSetting7_Changed(object sender, EventArgs e)
        {
            MakeDirty();
            isStructureChanged = true;
        }

        private void GeneralSetting8_Changed(object sender, EventArgs e)
        {
            MakeDirty();
            isStructureChanged = true;
        }

        private void GeneralSetting9_Changed(object sender, EventArgs e)
        {
            MakeDirty();
            isStructureChanged = true;
        }

        private void GeneralSetting10_Changed(object sender, EventArgs e)
        {
            MakeDirty();
            isStructureChanged = true;
        }

        private void GeneralSetting11_Changed(object sender, EventArgs e)
        {
            MakeDirty();
            isStructureChanged = true;
        }

        private void GeneralSetting12_Changed(object sender, EventArgs e)
        {
            MakeDirty();
            isStructureChanged = true;
        }

        private void GeneralSetting13_Changed(object sender, EventArgs e)
        {
            MakeDirty();
            isStructureChanged = true;
        }

        private void GeneralSetting14_Changed(object sender, EventArgs e)
        {
            MakeDirty();
            isStructureChanged = true;
        }

        private void GeneralSetting15_Changed(object sender, EventArgs e)
        {
            MakeDirty();
            isStructureChanged = true;
        }

        private void GeneralSetting16_Changed(object sender, EventArgs e)
        {
            MakeDirty();
            isStructureChanged = true;
        }

        private void GeneralSetting17_Changed(object sender, EventArgs e)
        {
            MakeDirty();
            isStructureChanged = true;
        }

        private void GeneralSetting18_Changed(object sender, EventArgs e)
        {
            MakeDirty();
            isStructureChanged = true;
        }

        private void GeneralSetting19_Changed(object sender, EventArgs e)
        {
            MakeDirty();
            isStructureChanged = true;
        }

        private void cmdLecturerPreferences_Click(object sender, EventArgs e)
        {
            ShowLecturerPreferences();
        }

        private void optLecturerConflictOff_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is set on every CheckedChanged event of this button, whether it became
            // checked or unchecked.
            GeneralData.LecturerTimeSlotConflict = false;
        }

        private void optLecturerConflictOn_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as the Off handler, but it sets the flag to true.
            GeneralData.LecturerTimeSlotConflict = true;
        }

        /// <summary>
        /// The constraint dialog is told whether the group has child groups. On OK, locked sections
        /// in the whole subtree are passed to setSectionTabuList first with false and then with true. When
        /// inheritance completed, inheritFromParent runs for indices 0 to 3 in that order.
        /// </summary>
        private void SetGroupConstraint(clsGroup aGroup)
        {
            bool hasChildren = false;
            if (!aGroup.childList.ListIsEmpty())
                hasChildren = true;
            frmSetConstraint constraintForm = new frmSetConstraint(aGroup, roomList, DayScheduleList, TabDayList, hasChildren);
            constraintForm.ShowDialog();
            if (constraintForm.DialogResult == DialogResult.OK)
            {
                // Locked sections in the whole subtree get setSectionTabuList with false first,
                // then with true, once the new constraints are accepted.
                ApplyToLockedSections(aGroup, false);
                ApplyToLockedSections(aGroup, true);
            }
            // changeOccur is checked separately from DialogResult, so changes reported by a
            // cancelled dialog still mark the file dirty.
            if (constraintForm.changeOccur)
            {
                if (constraintForm.inheritComplete)
                {
                    inheritFromParent(0, aGroup);
                    inheritFromParent(1, aGroup);
                    inheritFromParent(2, aGroup);
                    inheritFromParent(3, aGroup);
                }
                MakeDirty();
            }
        }

        /// <summary>
        /// Walks child groups first, then the group's own sections, and passes only locked sections
        /// to setSectionTabuList.
        /// </summary>
        private void ApplyToLockedSections(clsGroup aGroup, bool setting)
        {
            for (clsGroup child = aGroup.childList.FirstNode(); child != null; child = child.nextNode)
            {
                ApplyToLockedSections(child, setting);
            }
            for (clsSectionInGroup sectionInGroup = aGroup.sectionList.FirstNode(); sectionInGroup != null; sectionInGroup = sectionInGroup.nextNode)
            {
                if (sectionInGroup.theSection.isLock)
                    setSectionTabuList(sectionInGroup.theSection, setting);
            }
        }

        private void ShowLecturerPreferences()
        {
            // Uses the same first-selected-row search as RemoveSelectedBreak. The placeholder
            // keeps Index -1 when no row is selected.
            int itemCount = lecturerSectionListView.Items.Count;
            ListViewItem selectedItem = new ListViewItem("");
            for (int index = 0; index < itemCount; index++)
            {
                if (lecturerSectionListView.Items[index].Selected)
                {
                    selectedItem = lecturerSectionListView.Items[index];
                    break;
                }
            }
            if (selectedItem.Index != -1)
            {
                clsLecturer lecturer = (clsLecturer)selectedItem.Tag;
                // Rows whose Tag is not a lecturer yield null and are skipped.
                if (lecturer != null)
                {
                    frmLecturerPreferences preferencesForm = new frmLecturerPreferences(lecturer, roomList, DayScheduleList, TabDayList);
                    preferencesForm.ShowDialog();
                    // Only an OK result marks the timetable dirty.
                    if (preferencesForm.DialogResult == DialogResult.OK)
                        MakeDirty();
                }
            }
        }

        private void cmdCreateSchedule_Click(object sender, EventArgs e)
        {
            // Custom mode needs at least one added custom day before a schedule can be built.
            if (CustomSetting.Checked && GeneralData.CustomDateCheck.Count == 0)
            {
                MessageBox.Show("Please add custom date to the list", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            CreateBlankSchedule(true, false, true);
            // The flag is cleared after the blank schedule is built, marking the grid as not yet
            // generated.
            ScheduleGenerated = false;
        }
    }
}
