/*
 * Handles the schedule form's tree views: the section group tree (groupTree) and the course group
 * tree (CourseTreeView), with their context menus, label editing, drag and drop and cut and paste,
 * plus a rebuild of the room group tree and a small trace display for one section. Context menu
 * handlers find their node through _mouseX and _mouseY, which treeView_MouseDown stores, so a
 * mouse press has to come before the menu action. A drag runs ItemDrag, DragOver and DragDrop in
 * turn and passes the source node, the current target and the highlighted node between them
 * through fields. doCut and doPaste share cutNode and isCutPending in the same way. Changes to a
 * section, such as exclusion, colour or group membership, are written to the section object, to
 * its tree node colours and to its list view item, and many of them end in MakeDirty.
 */
namespace Scheduler
{
    using AdvControl;
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class frmSchedule : Form
    {
        /// <summary>
        /// Rejects an apostrophe or a comma in the break description. It shows an error and puts
        /// back the text held in the box's Tag, which has to be a string holding the last accepted
        /// value. The apostrophe is checked first, so text with both characters reports only the
        /// apostrophe. Nothing here writes to Tag, so Tag has to be kept current elsewhere for the
        /// restore to bring back the right text.
        /// </summary>
        private void ValidateBreakDescription(object obj, EventArgs ee)
        {
            string text = this.txtBreakDescription.Text;
            // IndexOf returns -1 when the character is absent. On an empty box the search range
            // has length 0, so both checks pass.
            int num = text.IndexOf("'", 0, text.Length);
            if (num > -1)
            {
                MessageBox.Show("Break description cannot have ' character.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.txtBreakDescription.Text = (string) this.txtBreakDescription.Tag;
            }
            else
            {
                num = text.IndexOf(",", 0, text.Length);
                if (num > -1)
                {
                    MessageBox.Show("Break description cannot have ,(comma) character.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.txtBreakDescription.Text = (string) this.txtBreakDescription.Tag;
                }
            }
        }

        /// <summary>
        /// Starts a fresh trace. It empties the buffer, refills it with empty strings and unfreezes
        /// it, so that StoreTraceLine can write by index into slots that already exist instead of
        /// growing the list.
        /// </summary>
        private void ResetTraceInfo()
        {
            this.traceLines.Clear();
            // The trace buffer always has 11 slots, so StoreTraceLine accepts only indexes 0 to
            // 10. lastTraceIndex = -1 means no line has been stored.
            for (int i = 0; i < 11; i++)
            {
                this.traceLines.Add("");
            }
            this.lastTraceIndex = -1;
            this.isTraceFrozen = false;
        }

        /// <summary>
        /// Picks the section to trace from the groupTree node under the last mouse press. Pressing
        /// on empty space leaves traceSection unchanged, and a group node only shows an error. The
        /// label is not refreshed here; ShowTraceInfo has to run to display the new section.
        /// </summary>
        private void SelectTraceSection()
        {
            // _mouseX and _mouseY are the client coordinates stored by treeView_MouseDown. Context menu
            // actions act on the node under the last mouse press rather than on the selected node.
            System.Windows.Forms.TreeNode nodeAt = this.groupTree.GetNodeAt(this._mouseX, this._mouseY);
            if (nodeAt != null)
            {
                // In this tree a section node (index 3) carries a clsSectionInGroup in its Tag. In
                // the course group tree (CourseTreeView) it carries the clsSection directly.
                if (nodeAt.ImageIndex != 3)
                {
                    MessageBox.Show("Please select a section instead of a group.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    clsSectionInGroup tag = (clsSectionInGroup) nodeAt.Tag;
                    this.traceSection = tag.theSection;
                }
            }
        }

        /// <summary>
        /// Rebuilds lblTraceInfo from scratch: a header with the traced section's course, section
        /// and lecturer, then the stored lines. With no traced section it shows only a hint and
        /// leaves isTraceFrozen as it is.
        /// </summary>
        private void ShowTraceInfo()
        {
            if (this.traceSection == null)
            {
                this.lblTraceInfo.Text = "No trace information available.\nTo view trace info, please select a specific course.";
            }
            else
            {
                this.isTraceFrozen = false;
                this.lblTraceInfo.Text = "Tracing Information";
                this.lblTraceInfo.Text = this.lblTraceInfo.Text + "\n-------------------------------";
                this.lblTraceInfo.Text = this.lblTraceInfo.Text + "\nCourse Code:\t" + this.traceSection.CourseCode;
                this.lblTraceInfo.Text = this.lblTraceInfo.Text + "\nCourse Name:\t" + this.traceSection.CourseName;
                this.lblTraceInfo.Text = this.lblTraceInfo.Text + "\nSection Name:\t" + this.traceSection.sectionName;
                this.lblTraceInfo.Text = this.lblTraceInfo.Text + "\nLecturer:\t\t" + this.traceSection.GetLecturerName();
                this.lblTraceInfo.Text = this.lblTraceInfo.Text + "\n\n-------------------------------------------- B E G I N  T R A C I N G --------------------------------------------";
                // The loop stops at lastTraceIndex, which is the index of the most recently stored
                // line rather than the highest one used. For example, storing at index 7 and then
                // at index 2 shows only slots 0 to 2. With lastTraceIndex at -1 after
                // ResetTraceInfo, the loop does not run. Empty slots are skipped.
                for (int i = 0; i <= this.lastTraceIndex; i++)
                {
                    string line = (string) this.traceLines[i];
                    if (!line.Equals(""))
                    {
                        this.lblTraceInfo.Text = this.lblTraceInfo.Text + "\n" + line;
                    }
                }
            }
        }

        /// <summary>
        /// Joins the items' ToString values with commas inside square brackets; a list holding 3, 5
        /// and 8 gives "[3,5,8]". The closing bracket is added by the last loop pass, so an empty
        /// list needs the separate check below to come out as "[]".
        /// </summary>
        private string FormatList(ArrayList values)
        {
            string text = "";
            text += "[";
            for (int i = 0; i < values.Count; i++)
            {
                text += values[i].ToString();
                if (i < values.Count - 1)
                {
                    text += ",";
                }
                else
                {
                    text += "]";
                }
            }
            if (values.Count == 0)
            {
                text += "]";
            }
            return text;
        }

        /// <summary>
        /// Appends one line straight to lblTraceInfo, unlike StoreTraceLine, which only fills the
        /// buffer. When values is given, the line gets the items in brackets and their count:
        /// "Slots" with 3 and 5 becomes "Slots [3,5] - 2", and an empty list gives "Slots [] - 0".
        /// With null values the line is used as it is, and an empty line adds nothing.
        /// </summary>
        private void AppendTraceLine(string line, ArrayList values)
        {
            if (values != null)
            {
                line += " [";
                for (int i = 0; i < values.Count; i++)
                {
                    line += values[i].ToString();
                    if (i < values.Count - 1)
                    {
                        line += ",";
                    }
                }
                line = line + "] - " + values.Count.ToString();
            }
            if (!line.Equals(""))
            {
                this.lblTraceInfo.Text = this.lblTraceInfo.Text + "\n" + line;
            }
        }

        private void StoreTraceLine(string line, int index, ArrayList values)
        {
            // While isTraceFrozen is set, new lines are dropped so the stored trace stays frozen.
            // ShowTraceInfo clears the flag.
            if (!this.isTraceFrozen)
            {
                // Overwrites the slot in place, so earlier text stored at the same index is lost.
                this.traceLines[index] = line;
                this.lastTraceIndex = index;
            }
        }

        /// <summary>
        /// Shows a message box summarising one section. The defaults describe a section with no
        /// slot: "Not Assigned", dashes for time and room, included, unlocked, shown and no alias.
        /// </summary>
        public void displaySectionInfo(clsSection aSection)
        {
            string slotText = "Not Assigned";
            string statusText = "Included";
            string lockText = "Unlock";
            string displayText = "Show";
            string timeText = "-";
            string roomText = "-";
            string aliasText = "-";
            if (aSection.theSlot.Count > 0)
            {
                // Only the first slot is shown. The day, column and room are all derived from it
                // through getTabPageIndex, getTabIndex and getSlotRoomIndex.
                slotText = aSection.theSlot[0].ToString();
                int slot = (int) aSection.theSlot[0];
                int day = this.getTabPageIndex(slot);
                int column = this.getTabIndex(slot);
                System.Windows.Forms.ListView dayView = (System.Windows.Forms.ListView) this.DayScheduleList[day];
                // The header of slot column i in the day's list view is at index i + 1, so the
                // start time is the first 8 characters of that header. The end time comes from the
                // header of the last column the block covers, from character 9 on. For example,
                // column 4 with a width of 3 from CountLinkedSlots reads the start from Columns[5]
                // and the end from Columns[7]. Headers need at least 9 characters, or Substring
                // throws.
                string startTime = dayView.Columns[column + 1].Text.Substring(0, 8);
                int blockWidth = this.CountLinkedSlots(aSection.sectionDuration);
                string endTime = dayView.Columns[column + blockWidth].Text.Substring(9);
                // The time text is the day tab's caption followed, inside brackets, by the two
                // header pieces joined as they are.
                timeText = this.TabDayList.TabPages[day].Text + " [" + startTime + endTime + "]";
                // getSlotRoomIndex maps the slot to an index into roomList, and GetRoomCode turns
                // that index into the code shown.
                roomText = this.roomList.GetRoomCode(this.getSlotRoomIndex(slot));
            }
            if (aSection.ExcludeSection)
            {
                statusText = "Excluded";
            }
            if (aSection.isLock)
            {
                lockText = "Locked";
            }
            if (aSection.HideOutput)
            {
                displayText = "Hidden";
            }
            // An empty classType counts as no alias and keeps the dash.
            if (!aSection.classType.Equals(""))
            {
                aliasText = aSection.classType;
            }
            string message = "Course Code:\t" + aSection.CourseCode
                + "\nCourse Name:\t" + aSection.CourseName
                + "\nSection Name:\t" + aSection.sectionName
                + "\nRoom Type:\t" + aSection.roomType
                + "\nDuration:\t\t" + aSection.getDurationText()
                + "\nLecturer Name:\t" + aSection.GetLecturerName()
                + "\nSlot:\t\t" + slotText
                + "\nTime:\t\t" + timeText
                + "\nRoom Code:\t" + roomText
                + "\nStatus:\t\t" + statusText
                + "\nLock Status:\t" + lockText
                + "\nAlias:\t" + aliasText
                + "\nDisplay Status:\t" + displayText;
            MessageBox.Show(message, "Section Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Shows info for the groupTree node under the last mouse press. In that tree a section
        /// node's Tag is a clsSectionInGroup, so the section is reached through theSection. Group
        /// nodes and empty space do nothing.
        /// </summary>
        private void menuSectionInfo_Click(object sender, System.EventArgs ew)
        {
            System.Windows.Forms.TreeNode nodeAt = this.groupTree.GetNodeAt(this._mouseX, this._mouseY);
            if ((nodeAt != null) && (nodeAt.ImageIndex == 3))
            {
                clsSectionInGroup tag = (clsSectionInGroup) nodeAt.Tag;
                this.displaySectionInfo(tag.theSection);
            }
        }

        private void menuTraceSection_Click(object sender, System.EventArgs e)
        {
            // Only chooses the section; the node is taken from the last mouse press, not from the
            // selection.
            this.SelectTraceSection();
        }

        /// <summary>
        /// Puts any groupTree node that is not a section into label edit mode. A section gets an
        /// error, and empty space is ignored.
        /// </summary>
        private void menuRenameGroup_Click(object sender, System.EventArgs ez)
        {
            System.Windows.Forms.TreeNode nodeAt = this.groupTree.GetNodeAt(this._mouseX, this._mouseY);
            if (nodeAt != null)
            {
                if (nodeAt.ImageIndex != 3)
                {
                    nodeAt.BeginEdit();
                }
                else
                {
                    MessageBox.Show("Please select a group instead of a section.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        /// <summary>
        /// The Exclude and Include menu items share SetExcludeAtNode and differ only in the flag
        /// they pass.
        /// </summary>
        private void menuExclude_Click(object obj, System.EventArgs av)
        {
            this.SetExcludeAtNode(true);
        }

        private void menuInclude_Click(object obj, System.EventArgs av)
        {
            this.SetExcludeAtNode(false);
        }

        /// <summary>
        /// Applies the flag to the groupTree node under the last mouse press. A group is handled
        /// recursively through SetExcludeGroup and a section directly, both with the lock prompt
        /// on. MakeDirty and ShowContainerCourseList run even when the user cancels at a locked
        /// section, so part of a group may already have changed by then.
        /// </summary>
        private void SetExcludeAtNode(bool excludeStatus)
        {
            System.Windows.Forms.TreeNode nodeAt = this.groupTree.GetNodeAt(this._mouseX, this._mouseY);
            if (nodeAt != null)
            {
                if (nodeAt.ImageIndex != 3)
                {
                    clsGroup tag = (clsGroup) nodeAt.Tag;
                    this.SetExcludeGroup(tag, excludeStatus);
                }
                else
                {
                    clsSectionInGroup tag2 = (clsSectionInGroup) nodeAt.Tag;
                    this.ApplyExcludeStatus(tag2.theSection, excludeStatus, true);
                }
                this.MakeDirty();
                this.ShowContainerCourseList();
            }
        }

        /// <summary>
        /// Public form of the single-section case, with the lock prompt on. Each call marks the
        /// schedule dirty and refreshes the container course list.
        /// </summary>
        public void setExcludeSection(clsSection aSection, bool excludeStatus)
        {
            this.ApplyExcludeStatus(aSection, excludeStatus, true);
            this.MakeDirty();
            this.ShowContainerCourseList();
        }

        /// <summary>
        /// Walks the group depth first: every child group, each with all its contents, comes before
        /// this group's own sections. For group A with child B and sections s1 and s2, the order is
        /// B's contents, then s1, then s2. It returns false as soon as ApplyExcludeStatus does,
        /// which with the prompt on happens only when the user cancels at a locked section while
        /// excluding. Sections after that one are left as they were.
        /// </summary>
        private bool SetExcludeGroup(clsGroup aGroup, bool excludeStatus)
        {
            for (clsGroup group = aGroup.childList.FirstNode(); group != null; group = group.nextNode)
            {
                if (!this.SetExcludeGroup(group, excludeStatus))
                {
                    return false;
                }
            }
            for (clsSectionInGroup group2 = aGroup.sectionList.FirstNode(); group2 != null; group2 = group2.nextNode)
            {
                if (!this.ApplyExcludeStatus(group2.theSection, excludeStatus, true))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Asks for confirmation, then applies the flag to every section in theSectionList with
        /// prompts off, and redraws the schedule grid once at the end. When excluding, locked
        /// sections are set back to included rather than skipped. The return value is ignored, so
        /// the loop covers every section.
        /// </summary>
        public void ExcludeAllSections(bool excludeStatus)
        {
            string text;
            string str2;
            if (excludeStatus)
            {
                text = "Are you sure you would like to exclude all the sections? Note that locked sections will not be excluded.";
                str2 = "Exclude All Sections";
            }
            else
            {
                text = "Are you sure you would like to include all the sections?";
                str2 = "Include All Sections";
            }
            if (MessageBox.Show(text, str2, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                for (clsSection section = this.theSectionList.FirstNode(); section != null; section = section.nextNode)
                {
                    this.ApplyExcludeStatus(section, excludeStatus, false);
                }
                this.RefreshScheduleGrid(false);
            }
        }

        private bool ApplyExcludeStatus(clsSection aSection, bool excludeStatus, bool performPrompt)
        {
            // The lock check applies only when excluding. Including a locked section goes through
            // the normal path below.
            if (aSection.isLock && (excludeStatus != false))
            {
                if (performPrompt)
                {
                    int num = -1;
                    // The result is read as an int, where 2 is DialogResult.Cancel, and Cancel
                    // stops the caller. Choosing OK returns true without touching ExcludeSection,
                    // so the locked section stays as it was and a group walk moves on to the next
                    // section.
                    num = (int) MessageBox.Show("Section " + aSection.showSection() + " is locked.\nYou cannot exclude a section that is lock.\nPlease unlock the section before excluding it.", "Error", MessageBoxButtons.OKCancel, MessageBoxIcon.Hand);
                    if (num == 2)
                    {
                        return false;
                    }
                }
                else
                {
                    // Without a prompt, a locked section is set to included and false is returned.
                    // ExcludeAllSections goes through this path, which keeps locked sections
                    // included.
                    aSection.ExcludeSection = false;
                    return false;
                }
            }
            else
            {
                // An exclude change shows in three places: the list view item, the section's entry
                // in theGroupTree through FormatSectionColor, and its course tree node. Colour 14
                // in SetNodeColor is light grey text on white. Including the section restores its
                // own sectionColor.
                aSection.ExcludeSection = excludeStatus;
                if (excludeStatus)
                {
                    aSection.ItemAtListView.ForeColor = Color.LightGray;
                    this.theGroupTree.FormatSectionColor(aSection.sectionParent, aSection, 14);
                    this.SetNodeColor(aSection.ItemAtCourseGroupTreeView, 14);
                }
                else
                {
                    aSection.ItemAtListView.ForeColor = Color.Black;
                    this.SetNodeColor(aSection.ItemAtCourseGroupTreeView, aSection.sectionColor);
                    this.theGroupTree.FormatSectionColor(aSection.sectionParent, aSection, aSection.sectionColor);
                    // A section that already holds a slot is redrawn through HideSectionSlots. One with no slot
                    // goes through FormatHiddenSection. Both keep its current HideOutput flag.
                    if (aSection.theSlot.Count > 0)
                    {
                        this.HideSectionSlots(aSection, aSection.HideOutput);
                    }
                    else
                    {
                        this.FormatHiddenSection(aSection, aSection.HideOutput);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Only group nodes, with image 13 in this tree, can be renamed. The root (0) and section
        /// nodes (3) have their edit cancelled before it starts.
        /// </summary>
        private void courseGroupTree_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if ((e.Node.ImageIndex == 0) || (e.Node.ImageIndex == 3))
            {
                e.CancelEdit = true;
            }
        }

        private void courseGroupTree_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (e.Label != null)
            {
                // The name is checked against every group in courseGroupList, the one being edited included.
                // e.Label is null when the edit is cancelled, which skips all of this.
                if (!this.IsGroupNameUnique(e.Label))
                {
                    MessageBox.Show("Group name must be unique.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // Cancelling and then calling BeginEdit again puts the old label back and
                    // keeps the user in the editor until a valid name is typed or the edit is
                    // abandoned.
                    e.CancelEdit = true;
                    e.Node.BeginEdit();
                }
                else if (this.CheckForQuoteCOUNT(e.Label, "Group name"))
                {
                    // A false result from CheckForQuoteCOUNT also rejects the name and reopens the
                    // editor, in the same way as a failed uniqueness check.
                    clsCourseGroup tag = (clsCourseGroup) e.Node.Tag;
                    // RemoveCourseGroup matches by reference, so the changed Name does not stop it
                    // finding the group. InsertCourseGroupSorted then places the group by its new
                    // name.
                    tag.Name = e.Label;
                    // The group is taken out and inserted again so that courseGroupList stays sorted by name
                    // after the rename.
                    this.RemoveCourseGroup(tag);
                    this.InsertCourseGroupSorted(tag);
                    this.MakeDirty();
                }
                else
                {
                    e.CancelEdit = true;
                    e.Node.BeginEdit();
                }
            }
        }

        /// <summary>
        /// Compares with String.Equals, which is ordinal, so names that differ only in case count
        /// as different. With an empty list every name is unique.
        /// </summary>
        private bool IsGroupNameUnique(string aName)
        {
            for (int i = 0; i < this.courseGroupList.Count; i++)
            {
                clsCourseGroup group = (clsCourseGroup) this.courseGroupList[i];
                if (aName.Equals(group.Name))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Starts from "New Group N", where N is one more than the current group count, and counts
        /// up until the name is free. With 3 groups and "New Group 4" already taken, the new group
        /// becomes "New Group 5".
        /// </summary>
        private void AddNewCourseGroup()
        {
            int num = this.courseGroupList.Count + 1;
            string str2 = "New Group " + num.ToString();
            while (!this.IsGroupNameUnique(str2))
            {
                num++;
                str2 = "New Group " + num.ToString();
            }
            // The variable named text holds the course tree's root node. The new node is appended
            // after the other groups while the list entry is placed in name order, so tree order
            // and list order can differ until RefreshCourseGroupTree rebuilds the tree.
            System.Windows.Forms.TreeNode text = this.CourseTreeView.Nodes[0];
            System.Windows.Forms.TreeNode node3 = new System.Windows.Forms.TreeNode(str2, 13, 13);
            clsCourseGroup group = new clsCourseGroup(str2);
            node3.Tag = group;
            group.theTreeNode = node3;
            this.InsertCourseGroupSorted(group);
            text.Nodes.Add(node3);
            text.Expand();
            // The new node opens straight in the label editor. A name the user types there goes
            // through courseGroupTree_AfterLabelEdit, which re-sorts the list.
            node3.BeginEdit();
            this.MakeDirty();
        }

        /// <summary>
        /// Removes the entry that is the same object as aGroup. A different group object with the
        /// same name is kept, and a group that is not in the list leaves it unchanged.
        /// </summary>
        private void RemoveCourseGroup(clsCourseGroup aGroup)
        {
            for (int i = 0; i < this.courseGroupList.Count; i++)
            {
                clsCourseGroup group = (clsCourseGroup) this.courseGroupList[i];
                if (ReferenceEquals(aGroup, group))
                {
                    this.courseGroupList.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Finds the first entry whose name sorts after the new one by String.CompareTo, which is
        /// culture-sensitive, and inserts before it, so equal names go after the existing ones.
        /// With Alpha and Gamma in the list, Beta stops at index 1 and lands between them; a name
        /// that sorts after all others goes at the end.
        /// </summary>
        private void InsertCourseGroupSorted(clsCourseGroup aGroup)
        {
            int index = 0;
            while (index < this.courseGroupList.Count)
            {
                clsCourseGroup group = (clsCourseGroup) this.courseGroupList[index];
                if (aGroup.Name.CompareTo(group.Name) < 0)
                {
                    break;
                }
                index++;
            }
            this.courseGroupList.Insert(index, aGroup);
        }

        /// <summary>
        /// Adds only the group's node under the course tree root; AddSectionNode adds its sections.
        /// Hidden groups are drawn in light grey. The group keeps a reference to its node so that
        /// AddSectionNode can find where to attach its sections.
        /// </summary>
        private void AddCourseGroupNode(clsCourseGroup aGroup)
        {
            System.Windows.Forms.TreeNode node = this.CourseTreeView.Nodes[0];
            System.Windows.Forms.TreeNode node2 = new System.Windows.Forms.TreeNode(aGroup.Name, 13, 13);
            node2.Tag = aGroup;
            aGroup.theTreeNode = node2;
            if (aGroup.hideOutput)
            {
                node2.ForeColor = Color.LightGray;
            }
            node.Nodes.Add(node2);
        }

        /// <summary>
        /// Room groups are listed in LecturerTreeView and reuse group image 13. The node stored in
        /// theTreeNode is where AddRoomNode attaches the group's rooms.
        /// </summary>
        private void AddRoomGroupNode(clsRoomGroup roomGrp)
        {
            System.Windows.Forms.TreeNode node = this.LecturerTreeView.Nodes[0];
            System.Windows.Forms.TreeNode node2 = new System.Windows.Forms.TreeNode(roomGrp.getName(), 13, 13);
            node2.Tag = roomGrp;
            roomGrp.theTreeNode = node2;
            node.Nodes.Add(node2);
        }

        /// <summary>
        /// The room's label is built from the three show checkboxes when the node is created, so
        /// existing nodes change only on a rebuild. Hidden rooms are drawn in light grey.
        /// </summary>
        private void AddRoomNode(clsRoomGroup roomGrp, clsRoom aRoom)
        {
            System.Windows.Forms.TreeNode theTreeNode = roomGrp.theTreeNode;
            System.Windows.Forms.TreeNode node2 = new System.Windows.Forms.TreeNode(aRoom.getRoomTextDisplay(this.chkShowRoomCode.Checked, this.chkShowCapacity.Checked, this.chkShowRoomName.Checked), 9, 9);
            node2.Tag = aRoom;
            aRoom.ItemAtRoomGroupTreeView = node2;
            // As with sections, rooms under the unassigned container rootRoomView keep a null roomGroup.
            // RefreshRoomGroupTree adds exactly those rooms under the root.
            if (!ReferenceEquals(roomGrp, this.rootRoomView))
            {
                aRoom.roomGroup = roomGrp;
            }
            if (aRoom.hideOutput)
            {
                node2.ForeColor = Color.LightGray;
            }
            theTreeNode.Nodes.Add(node2);
        }

        private void RefreshRoomGroupTree()
        {
            // The whole tree is rebuilt. The root's label is kept, and rootRoomView is pointed at the new
            // root before any rooms are added under it.
            string text = this.LecturerTreeView.Nodes[0].Text;
            this.LecturerTreeView.Nodes.Clear();
            System.Windows.Forms.TreeNode node = new System.Windows.Forms.TreeNode(text, 0, 0);
            this.LecturerTreeView.Nodes.Add(node);
            this.rootRoomView.theTreeNode = this.LecturerTreeView.Nodes[0];
            // Grouped rooms are added first, and AddRoomNode sets their roomGroup as it goes. The
            // later loop over roomList therefore sees them as grouped and adds only the remaining
            // rooms under the root.
            for (int i = 0; i < this.roomGroupList.Count; i++)
            {
                clsRoomGroup aGroup = (clsRoomGroup) this.roomGroupList[i];
                this.AddRoomGroupNode(aGroup);
                for (int j = 0; j < aGroup.totalRoom(); j++)
                {
                    clsRoom aRoom = aGroup.getRoom(j);
                    this.AddRoomNode(aGroup, aRoom);
                }
            }
            // The usage combo is rebuilt at the same time: two fixed entries, then one room code
            // per room in roomList order, so room k sits at combo index k + 2.
            this.comboBoxRoomUsage.Items.Clear();
            this.comboBoxRoomUsage.Items.Add("All Rooms");
            this.comboBoxRoomUsage.Items.Add("By Day");
            for (int k = 0; k < this.roomList.TotalRoom(); k++)
            {
                clsRoom room = this.roomList.GetRoom(k);
                this.comboBoxRoomUsage.Items.Add(room.RoomCode);
                if (room.roomGroup == null)
                {
                    this.AddRoomNode(this.rootRoomView, room);
                }
            }
            node.Expand();
        }

        /// <summary>
        /// In this tree a section node's Tag is the clsSection itself. The colour calls run in
        /// order and each overwrites the one before: section colour, then lock (1), hide (12) and
        /// exclude (14). A section that is both locked and excluded ends up with the excluded look.
        /// </summary>
        private void AddSectionNode(clsCourseGroup parentGroup, clsSection aSection)
        {
            System.Windows.Forms.TreeNode theTreeNode = parentGroup.theTreeNode;
            System.Windows.Forms.TreeNode node2 = new System.Windows.Forms.TreeNode(aSection.showSectionWithLecturer(), 3, 3);
            node2.Tag = aSection;
            aSection.ItemAtCourseGroupTreeView = node2;
            // Sections placed under the unassigned container rootCourseView keep a null group reference. That
            // null is how RefreshCourseGroupTree finds them later.
            if (!ReferenceEquals(parentGroup, this.rootCourseView))
            {
                aSection.sectionGroupView = parentGroup;
            }
            theTreeNode.Nodes.Add(node2);
            this.SetNodeColor(aSection.ItemAtCourseGroupTreeView, aSection.sectionColor);
            if (aSection.isLock)
            {
                this.SetNodeColor(aSection.ItemAtCourseGroupTreeView, 1);
            }
            if (aSection.HideOutput)
            {
                this.SetNodeColor(aSection.ItemAtCourseGroupTreeView, 12);
            }
            if (aSection.ExcludeSection)
            {
                this.SetNodeColor(aSection.ItemAtCourseGroupTreeView, 14);
            }
        }

        private void RefreshCourseGroupTree()
        {
            // The rebuild has the same shape as the room tree: grouped sections first, in courseGroupList
            // order, then every section with no group under the root.
            string text = this.CourseTreeView.Nodes[0].Text;
            this.CourseTreeView.Nodes.Clear();
            System.Windows.Forms.TreeNode node = new System.Windows.Forms.TreeNode(text, 0, 0);
            this.CourseTreeView.Nodes.Add(node);
            this.rootCourseView.theTreeNode = this.CourseTreeView.Nodes[0];
            // Grouped sections have to be added first, because AddSectionNode sets their
            // sectionGroupView and the next loop takes only sections where it is still null.
            for (int i = 0; i < this.courseGroupList.Count; i++)
            {
                clsCourseGroup aGroup = (clsCourseGroup) this.courseGroupList[i];
                this.AddCourseGroupNode(aGroup);
                for (int j = 0; j < aGroup.totalSection(); j++)
                {
                    clsSection aSection = aGroup.getSection(j);
                    this.AddSectionNode(aGroup, aSection);
                }
            }
            for (clsSection section2 = this.theSectionList.FirstNode(); section2 != null; section2 = section2.nextNode)
            {
                if (section2.sectionGroupView == null)
                {
                    this.AddSectionNode(this.rootCourseView, section2);
                }
            }
            node.Expand();
        }

        /// <summary>
        /// The dragged data is a bitmap from imageList, while the real node is kept in
        /// dragSourceNode for DragDrop. Root (0) and group (13) nodes cannot be dragged, and
        /// CanDropNode accepts only sections anyway.
        /// </summary>
        private void courseGroupTree_ItemDrag(object sender, ItemDragEventArgs evt)
        {
            System.Windows.Forms.TreeNode item = (System.Windows.Forms.TreeNode) evt.Item;
            Bitmap data = (Bitmap) this.imageList.Images[2];
            if ((item.ImageIndex != 0) && (item.ImageIndex != 13))
            {
                this.dragSourceNode = item;
                this.DoDragDrop(data, DragDropEffects.All);
            }
        }

        /// <summary>
        /// Runs repeatedly during a drag. It finds the node under the cursor through
        /// fetchDestination, sends the tree a message when the cursor is near the lower or upper
        /// edge, highlights group and root targets, and records the target in dropTargetNode.
        /// </summary>
        private void courseGroupTree_DragOver(object obj, DragEventArgs evt)
        {
            System.Windows.Forms.TreeNode aNode = this.fetchDestination(evt.X, evt.Y, 1);
            Point point = this.CourseTreeView.PointToScreen(this.CourseTreeView.Location);
            // The edge limits are in screen coordinates, like evt.Y. The lower limit is the Y from
            // PointToScreen(Location) plus the height minus 55, and the upper limit is that Y
            // minus 15. With a Y of 200 and a height of 300 the limits are 445 and 185: evt.Y over
            // 445 sends wParam 1, and evt.Y under 185 sends wParam 0.
            int num = (point.Y + this.CourseTreeView.Height) - 0x37;
            int num2 = point.Y - 15;
            if (evt.Y > num)
            {
                SendMessage(this.CourseTreeView.Handle, 0x115, 1, 0);
            }
            if (evt.Y < num2)
            {
                SendMessage(this.CourseTreeView.Handle, 0x115, 0, 0);
            }
            if (aNode != null)
            {
                aNode.EnsureVisible();
                // Only group and root targets are highlighted. The previously highlighted node
                // gets its colours back from defaultColorNode, which acts as the reference for the tree's
                // normal colours.
                if (aNode.ImageIndex != 3)
                {
                    aNode.BackColor = Color.DarkKhaki;
                    aNode.ForeColor = Color.White;
                    if ((this.highlightedNode != null) && !ReferenceEquals(this.highlightedNode, aNode))
                    {
                        this.highlightedNode.BackColor = this.defaultColorNode.BackColor;
                        this.highlightedNode.ForeColor = this.defaultColorNode.ForeColor;
                    }
                }
                else if ((this.highlightedNode != null) && (this.highlightedNode.ImageIndex != 3))
                {
                    this.highlightedNode.BackColor = this.defaultColorNode.BackColor;
                    this.highlightedNode.ForeColor = this.defaultColorNode.ForeColor;
                }
                // highlightedNode tracks the node carrying the drop highlight and dropTargetNode tracks the current drop
                // target. DragDrop relies on both, and dropTargetNode is null when the cursor is over empty
                // space.
                this.highlightedNode = aNode;
                evt.Effect = DragDropEffects.Move;
            }
            else
            {
                // Over empty space the drop is refused and dropTargetNode becomes null, which
                // CanDropNode turns into no drop. The highlight stays on the node it was on.
                evt.Effect = DragDropEffects.None;
            }
            this.dropTargetNode = aNode;
        }

        /// <summary>
        /// Accepts the drag only when it carries bitmap data, which is what
        /// courseGroupTree_ItemDrag sends.
        /// </summary>
        private void courseGroupTree_DragEnter(object obj, DragEventArgs evt)
        {
            if (evt.Data.GetDataPresent(DataFormats.Bitmap))
            {
                evt.Effect = DragDropEffects.Move;
            }
            else
            {
                evt.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// A drop needs a target, a target other than the dragged node, and a source whose image
        /// matches aImageIndex. courseGroupTree_DragDrop passes 3, so only sections move.
        /// </summary>
        private bool CanDropNode(int aImageIndex)
        {
            if (((this.dropTargetNode == null) || ReferenceEquals(this.dragSourceNode, this.dropTargetNode)) || (this.dragSourceNode.ImageIndex != aImageIndex))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Updates the model after a tree move: the section leaves its old group and joins the
        /// group held in targetNode's Tag. The root node built by RefreshCourseGroupTree has no
        /// Tag, so dropping on it gives a null group and the section becomes ungrouped. newNode,
        /// the clone now placed in the tree, becomes the section's node.
        /// </summary>
        private void MoveSectionToGroup(System.Windows.Forms.TreeNode droppedNode, System.Windows.Forms.TreeNode targetNode, System.Windows.Forms.TreeNode newNode)
        {
            clsSection tag = (clsSection) droppedNode.Tag;
            clsCourseGroup group = (clsCourseGroup) targetNode.Tag;
            if (tag.sectionGroupView != null)
            {
                tag.sectionGroupView.removeSection(tag);
            }
            if (group == null)
            {
                tag.sectionGroupView = null;
            }
            else
            {
                group.addSection(tag);
                // The unassigned container rootCourseView still receives the section through addSection. The
                // section's own group reference stays null, and RefreshCourseGroupTree uses that
                // null to put it back under the root.
                if (!ReferenceEquals(group, this.rootCourseView))
                {
                    tag.sectionGroupView = group;
                }
                else
                {
                    tag.sectionGroupView = null;
                }
            }
            tag.ItemAtCourseGroupTreeView = newNode;
            this.MakeDirty();
        }

        /// <summary>
        /// The source node is cloned; the original is removed and the clone is inserted. There are
        /// three kinds of target: a group, the root, or another section, in which case the section
        /// goes into that section's parent. Dropping into the group the section is already in does
        /// nothing.
        /// </summary>
        private void courseGroupTree_DragDrop(object obj, DragEventArgs evt)
        {
            if (this.CanDropNode(3))
            {
                clsCourseGroup tag;
                System.Windows.Forms.TreeNode droppedNode = (System.Windows.Forms.TreeNode) this.dragSourceNode.Clone();
                // The target is a group node. The section moves in unless it is already a child of
                // that group.
                if (this.dropTargetNode.ImageIndex == 13)
                {
                    if (!ReferenceEquals(this.dragSourceNode.Parent, this.dropTargetNode))
                    {
                        this.dragSourceNode.Remove();
                        this.dropTargetNode.Nodes.Add(droppedNode);
                        this.dropTargetNode.Expand();
                        this.MoveSectionToGroup(this.dragSourceNode, this.dropTargetNode, droppedNode);
                    }
                }
                else if (this.dropTargetNode.ImageIndex == 0)
                {
                    // The target is the root. A section with no parent, or one already at root
                    // level, stays where it is.
                    if ((this.dragSourceNode.Parent != null) && !ReferenceEquals(this.dragSourceNode.Parent, this.dropTargetNode))
                    {
                        this.dragSourceNode.Remove();
                        this.dropTargetNode.Nodes.Add(droppedNode);
                        this.MoveSectionToGroup(this.dragSourceNode, this.dropTargetNode, droppedNode);
                    }
                }
                else if ((this.dropTargetNode.ImageIndex == 3) && !ReferenceEquals(this.dragSourceNode.Parent, this.dropTargetNode.Parent))
                {
                    // A section target stands for its parent. The move happens only when the two
                    // sections have different parents, and the target's parent receives the clone.
                    this.dragSourceNode.Remove();
                    if (this.dropTargetNode.Parent != null)
                    {
                        this.dropTargetNode.Parent.Nodes.Add(droppedNode);
                        this.dropTargetNode.Expand();
                        this.MoveSectionToGroup(this.dragSourceNode, this.dropTargetNode.Parent, droppedNode);
                    }
                }
                // After a drop the highlight left by DragOver is cleared. A group or root target
                // gets light grey text if the group is hidden and the default text colour
                // otherwise, and the background is reset in every case.
                if ((this.dropTargetNode.ImageIndex == 13) || (this.dropTargetNode.ImageIndex == 0))
                {
                    tag = (clsCourseGroup) this.dropTargetNode.Tag;
                    if ((tag != null) && tag.hideOutput)
                    {
                        this.highlightedNode.ForeColor = Color.LightGray;
                    }
                    else
                    {
                        this.highlightedNode.ForeColor = this.defaultColorNode.ForeColor;
                    }
                }
                this.highlightedNode.BackColor = this.defaultColorNode.BackColor;
            }
        }

        /// <summary>
        /// Double-clicking a section opens its edit dialog. On a group or the root it toggles
        /// expansion and opens the constraint dialog, which returns at once for the root because
        /// its Tag is null. A pending cut or copy is cancelled afterwards.
        /// </summary>
        private void courseGroupTree_DoubleClick(object sender, EventArgs e)
        {
            if (this.CourseTreeView.SelectedNode != null)
            {
                if (this.CourseTreeView.SelectedNode.SelectedImageIndex == 3)
                {
                    clsSection tag = (clsSection) this.CourseTreeView.SelectedNode.Tag;
                    this.EditASection(tag);
                    this.CourseTreeView.Focus();
                }
                else
                {
                    if (this.CourseTreeView.SelectedNode.IsExpanded)
                    {
                        this.CourseTreeView.SelectedNode.Collapse();
                    }
                    else
                    {
                        this.CourseTreeView.SelectedNode.Expand();
                    }
                    this.EditGroupConstraint((clsCourseGroup) this.CourseTreeView.SelectedNode.Tag);
                }
                this.undoCut();
                this.vparent.undoCopy();
            }
        }

        /// <summary>
        /// After OK the schedule is marked dirty whether or not applyToAll was chosen. Any other
        /// result skips MakeDirty.
        /// </summary>
        private void EditGroupConstraint(clsCourseGroup aGroup)
        {
            if (aGroup != null)
            {
                frmSetGroupConstraint constraint = new frmSetGroupConstraint(aGroup);
                constraint.ShowDialog();
                if (constraint.DialogResult == DialogResult.OK)
                {
                    // applyToAll copies this group's time constraint and conflict setting onto
                    // every group in courseGroupList.
                    if (constraint.applyToAll)
                    {
                        for (int i = 0; i < this.courseGroupList.Count; i++)
                        {
                            clsCourseGroup group = (clsCourseGroup) this.courseGroupList[i];
                            group.timeConstraint = aGroup.timeConstraint;
                            group.ignoreConflict = aGroup.ignoreConflict;
                        }
                    }
                    this.MakeDirty();
                }
            }
        }

        /// <summary>
        /// Selects the section's list item, then calls EditClass with the course code and section
        /// name joined; for example "CS101" and "A" give "CS101A".
        /// </summary>
        public void EditASection(clsSection aSection)
        {
            aSection.ItemAtListView.Selected = true;
            string aCourseSectionText = aSection.CourseCode + aSection.sectionName;
            this.EditClass(aCourseSectionText, false);
        }

        /// <summary>
        /// Maps a colour index to node colours. 0, 2, 4 and 13 all give black on white. 1 is the
        /// lock look, 12 the hidden look and 14 the excluded look, and 5 to 11 are the highlight
        /// colours used by the colour menu. An index outside 0 to 14 leaves the node unchanged.
        /// </summary>
        private void SetNodeColor(System.Windows.Forms.TreeNode aNode, int colorIndex)
        {
            switch (colorIndex)
            {
                case 0:
                    aNode.BackColor = Color.White;
                    aNode.ForeColor = Color.Black;
                    break;

                case 1:
                    aNode.BackColor = Color.DarkGray;
                    aNode.ForeColor = Color.White;
                    break;

                case 2:
                    aNode.BackColor = Color.White;
                    aNode.ForeColor = Color.Black;
                    break;

                case 3:
                    aNode.BackColor = Color.Black;
                    aNode.ForeColor = Color.White;
                    break;

                case 4:
                    aNode.BackColor = Color.White;
                    aNode.ForeColor = Color.Black;
                    break;

                case 5:
                    aNode.BackColor = Color.Orange;
                    aNode.ForeColor = Color.Black;
                    break;

                case 6:
                    aNode.BackColor = Color.LightBlue;
                    aNode.ForeColor = Color.Black;
                    break;

                case 7:
                    aNode.BackColor = Color.LightGreen;
                    aNode.ForeColor = Color.Black;
                    break;

                case 8:
                    aNode.BackColor = Color.Yellow;
                    aNode.ForeColor = Color.Black;
                    break;

                case 9:
                    aNode.BackColor = Color.LightPink;
                    aNode.ForeColor = Color.Black;
                    break;

                case 10:
                    aNode.BackColor = Color.BurlyWood;
                    aNode.ForeColor = Color.Black;
                    break;

                case 11:
                    aNode.BackColor = Color.Plum;
                    aNode.ForeColor = Color.Black;
                    break;

                case 12:
                    aNode.BackColor = Color.WhiteSmoke;
                    aNode.ForeColor = Color.LightGray;
                    break;

                case 13:
                    aNode.BackColor = Color.White;
                    aNode.ForeColor = Color.Black;
                    break;

                case 14:
                    aNode.BackColor = Color.White;
                    aNode.ForeColor = Color.LightGray;
                    break;
            }
        }

        /// <summary>
        /// Shared by both trees. The stored point is in the pressed tree's client coordinates, and
        /// each context menu handler here passes it to GetNodeAt on its own tree.
        /// </summary>
        private void treeView_MouseDown(object sender, MouseEventArgs e)
        {
            this._mouseX = e.X;
            this._mouseY = e.Y;
        }

        /// <summary>
        /// The colour menu items pass the same indexes SetNodeColor uses: 0 for none and 5 to 11
        /// for the colour named in each handler.
        /// </summary>
        private void menuColorNone_Click(object sender, EventArgs e)
        {
            this.HighlightCourseNode(0);
        }

        private void menuColorOrange_Click(object sender, EventArgs e)
        {
            this.HighlightCourseNode(5);
        }

        private void menuColorLightBlue_Click(object sender, EventArgs e)
        {
            this.HighlightCourseNode(6);
        }

        private void menuColorLightGreen_Click(object sender, EventArgs e)
        {
            this.HighlightCourseNode(7);
        }

        private void menuColorYellow_Click(object sender, EventArgs e)
        {
            this.HighlightCourseNode(8);
        }

        private void menuColorLightPink_Click(object sender, EventArgs e)
        {
            this.HighlightCourseNode(9);
        }

        private void menuColorBurlyWood_Click(object sender, EventArgs e)
        {
            this.HighlightCourseNode(10);
        }

        private void menuColorPlum_Click(object sender, EventArgs e)
        {
            this.HighlightCourseNode(11);
        }

        /// <summary>
        /// Course tree version of the info menu. Here the section node's Tag is the clsSection
        /// itself.
        /// </summary>
        private void menuGroupSectionInfo_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.TreeNode nodeAt = this.CourseTreeView.GetNodeAt(this._mouseX, this._mouseY);
            if ((nodeAt != null) && (nodeAt.ImageIndex == 3))
            {
                clsSection tag = (clsSection) nodeAt.Tag;
                this.displaySectionInfo(tag);
            }
        }

        private void menuClearHighlight_Click(object sender, EventArgs e)
        {
            // The schedule is marked dirty even when no highlight was set.
            this.ClearHighLight();
            this.MakeDirty();
        }

        private void menuLock_Click(object sender, EventArgs e)
        {
            // Lock and Unlock, like Hide and Show below, each pass a flag to one shared helper.
            this.setSectionStatusAtCourseTreeView_Down(true);
        }

        private void menuUnlock_Click(object sender, EventArgs e)
        {
            this.setSectionStatusAtCourseTreeView_Down(false);
        }

        private void menuHide_Click(object sender, EventArgs e)
        {
            this.HideCourseNode(true);
        }

        private void menuShow_Click(object sender, EventArgs e)
        {
            this.HideCourseNode(false);
        }

        private void menuRenameCourseGroup_Click(object sender, EventArgs e)
        {
            // Only group nodes enter edit mode. A section gets an error, and the root is ignored
            // without a message.
            System.Windows.Forms.TreeNode nodeAt = this.CourseTreeView.GetNodeAt(this._mouseX, this._mouseY);
            if (nodeAt != null)
            {
                if (nodeAt.ImageIndex == 13)
                {
                    nodeAt.BeginEdit();
                }
                else if (nodeAt.ImageIndex == 3)
                {
                    MessageBox.Show("Please select a group instead of a section.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        private void menuGroupExclude_Click(object sender, EventArgs e)
        {
            // Group Exclude and Group Include both go through ApplyCourseNodeSetting and pass only
            // the flag.
            this.ApplyCourseNodeSetting(true);
        }

        private void menuGroupInclude_Click(object sender, EventArgs e)
        {
            this.ApplyCourseNodeSetting(false);
        }

        private void courseGroupTree_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys act only while the course tree has focus and a node is selected. Delete removes
            // the node under a wait cursor, and Space on a section shows its information.
            if (this.CourseTreeView.Focused && (this.CourseTreeView.SelectedNode != null))
            {
                if (e.KeyCode == Keys.Delete)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    this.DeleteSelectedCourseGroupNode();
                    Cursor.Current = Cursors.Default;
                }
                if ((e.KeyCode == Keys.Space) && (this.CourseTreeView.SelectedNode.SelectedImageIndex == 3))
                {
                    clsSection tag = (clsSection) this.CourseTreeView.SelectedNode.Tag;
                    this.displaySectionInfo(tag);
                }
            }
        }

        /// <summary>
        /// A group that has sections is deleted together with all of them after one confirmation;
        /// an empty group has its own confirmation. A section node is removed directly through
        /// RemoveSection with both flags true. The course list is refreshed after the group
        /// question even when the user answers No.
        /// </summary>
        private void DeleteSelectedCourseGroupNode()
        {
            clsSection section;
            string aCourseSectionText;
            if (this.CourseTreeView.SelectedNode.SelectedImageIndex == 13)
            {
                clsCourseGroup group = (clsCourseGroup) this.CourseTreeView.SelectedNode.Tag;
                if (group.totalSection() > 0)
                {
                    if (MessageBox.Show("Are you sure you would like to delete this group and all the sections in this group?", "Delete Group", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    {
                        // This loop ends only if RemoveSection takes the section out of the group. Each pass
                        // deletes whatever section is first, and the list item is selected before
                        // the call.
                        while (group.totalSection() > 0)
                        {
                            section = group.getSection(0);
                            section.ItemAtListView.Selected = true;
                            aCourseSectionText = section.CourseCode + section.sectionName;
                            // Each call here passes false for both flags, while the single-section
                            // delete below passes true for both.
                            this.RemoveSection(aCourseSectionText, false, false);
                        }
                        this.RemoveCourseGroup(group);
                        this.CourseTreeView.SelectedNode.Remove();
                    }
                }
                else if (MessageBox.Show("Are you sure you would like to delete this group?", "Delete Group", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                {
                    this.RemoveCourseGroup(group);
                    this.CourseTreeView.SelectedNode.Remove();
                }
                this.ShowContainerCourseList();
            }
            else if (this.CourseTreeView.SelectedNode.SelectedImageIndex == 3)
            {
                section = (clsSection) this.CourseTreeView.SelectedNode.Tag;
                section.ItemAtListView.Selected = true;
                aCourseSectionText = section.CourseCode + section.sectionName;
                this.RemoveSection(aCourseSectionText, true, true);
            }
        }

        /// <summary>
        /// Colours a node and all of its descendants. The node's own siblings are left alone,
        /// because only its first child is handed to SetSiblingsForeColor. A null node is ignored.
        /// </summary>
        private void SetNodeTreeForeColor(System.Windows.Forms.TreeNode aNode, Color aColor)
        {
            if (aNode != null)
            {
                aNode.ForeColor = aColor;
                if (aNode.Nodes.Count > 0)
                {
                    this.SetSiblingsForeColor(aNode.Nodes[0], aColor);
                }
            }
        }

        /// <summary>
        /// Walks one sibling chain through NextNode and recurses into each node's first child,
        /// which covers every subtree from the starting level down. For children A and B, where A
        /// has a child C, the order is A, C, then B.
        /// </summary>
        private void SetSiblingsForeColor(System.Windows.Forms.TreeNode aNode, Color aColor)
        {
            for (; aNode != null; aNode = aNode.NextNode)
            {
                aNode.ForeColor = aColor;
                if (aNode.Nodes.Count > 0)
                {
                    this.SetSiblingsForeColor(aNode.Nodes[0], aColor);
                }
            }
        }

        /// <summary>
        /// Ends a pending cut. The cut subtree goes back to black text, not to whatever colour it
        /// had before, and cutNode itself is kept.
        /// </summary>
        public void undoCut()
        {
            if (this.cutNode != null)
            {
                this.SetNodeTreeForeColor(this.cutNode, Color.Black);
            }
            this.isCutPending = false;
        }

        /// <summary>
        /// Starts a cut of groupTree's selected node. A copy held by vparent is cancelled first,
        /// and a node cut earlier is set back to black, so only one cut or copy is pending at a
        /// time. The cut subtree is greyed and menuItem68 is enabled, with menuItem81 as well
        /// unless clsVar.isSpring is 1.
        /// </summary>
        public void doCut()
        {
            this.vparent.undoCopy();
            System.Windows.Forms.TreeNode selectedNode = this.groupTree.SelectedNode;
            if (this.cutNode != null)
            {
                this.SetNodeTreeForeColor(this.cutNode, Color.Black);
            }
            this.SetNodeTreeForeColor(selectedNode, Color.LightGray);
            // The cut node also becomes the drag source in dragSourceNode, so the paste in dropNodeAlg can treat it
            // like a dropped node.
            this.dragSourceNode = selectedNode;
            this.cutNode = selectedNode;
            this.vparent.menuItem68.Enabled = true;
            if (clsVar.isSpring != 1)
            {
                this.vparent.menuItem81.Enabled = true;
            }
            this.isCutPending = true;
        }

        /// <summary>
        /// Pastes only when a cut is pending and does nothing otherwise; it returns false in both
        /// cases. performValidate is passed on to dropNodeAlg.
        /// </summary>
        public bool doPaste(int performValidate)
        {
            if ((this.cutNode != null) && this.isCutPending)
            {
                // The selected node is the paste target, in the same role as a drop target. The
                // cut marker is cleared before dropNodeAlg runs, so a single cut pastes only once.
                this.dropTargetNode = this.groupTree.SelectedNode;
                this.SetNodeTreeForeColor(this.cutNode, Color.Black);
                this.cutNode = null;
                this.dropNodeAlg(performValidate);
                this.vparent.menuItem68.Enabled = false;
                this.vparent.menuItem81.Enabled = false;
                this.isCutPending = false;
            }
            return false;
        }

        /// <summary>
        /// Copying keeps no state here: it cancels a pending cut and returns the selected node to
        /// the caller.
        /// </summary>
        public System.Windows.Forms.TreeNode doCopy()
        {
            this.undoCut();
            return this.groupTree.SelectedNode;
        }

        /// <summary>
        /// Enables all the edit items at once, with the same clsVar.isSpring condition on
        /// menuItem81 as in doCut.
        /// </summary>
        private void EnableEditMenus()
        {
            this.vparent.menuItem67.Enabled = true;
            this.vparent.menuItem63.Enabled = true;
            this.vparent.menuItem68.Enabled = true;
            if (clsVar.isSpring != 1)
            {
                this.vparent.menuItem81.Enabled = true;
            }
        }

        /// <summary>
        /// Entering a tree enables menuItem67 and menuItem63. menuItem68 and menuItem81 are enabled
        /// only when a cut here or a copy in vparent is pending.
        /// </summary>
        private void treeView_Enter(object sender, EventArgs evt)
        {
            this.vparent.menuItem67.Enabled = true;
            this.vparent.menuItem63.Enabled = true;
            if (this.isCutPending || this.vparent.copySet)
            {
                this.vparent.menuItem68.Enabled = true;
                if (clsVar.isSpring != 1)
                {
                    this.vparent.menuItem81.Enabled = true;
                }
            }
        }

        private void treeView_Leave(object sender, EventArgs evt)
        {
            // Leaving a tree disables all four items, including menuItem81 whatever the value of
            // clsVar.isSpring.
            this.vparent.menuItem67.Enabled = false;
            this.vparent.menuItem63.Enabled = false;
            this.vparent.menuItem68.Enabled = false;
            this.vparent.menuItem81.Enabled = false;
        }

        /// <summary>
        /// Searches roomList in order for a room whose getRoomText matches the given text exactly,
        /// case included. An empty room list gives false.
        /// </summary>
        public bool verifyRoomExist(string aRoomText)
        {
            for (int i = 0; i < this.roomList.TotalRoom(); i++)
            {
                clsRoom room = this.roomList.GetRoom(i);
                if (aRoomText.Equals(room.getRoomText()))
                {
                    return true;
                }
            }
            return false;
        }

        private int ConfirmGroupPaste(System.Windows.Forms.TreeNode oldNode)
        {
            if (!this.checkGroupConstraints(oldNode))
            {
                // The result is compared as an int: 6 is DialogResult.Yes. Returns 0 when the user
                // declines, 2 when the user agrees to reset the constraints, and 1 when checkGroupConstraints
                // accepts the node without asking.
                int num11 = (int) MessageBox.Show("The constraint of the group you are about to paste and all the sub-groups will be set to the constraint of the parent otherwise they may become inconsistent. The existing course assignment will be removed.\nDo you want to proceed?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                if (num11 != 6)
                {
                    return 0;
                }
                return 2;
            }
            return 1;
        }
    }
}
