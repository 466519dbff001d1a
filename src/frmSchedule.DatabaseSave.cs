/*
 * Keeps a schedule form's editing views, its closing prompt and its database copy in step. Toolbar
 * handlers dispatch by button index to add, edit, refresh and expand actions, and edits made
 * through the modal frmCourseManagement dialog are copied back into list items and tree nodes
 * before MakeDirty marks the schedule changed. saveNewSchedule writes the whole schedule by
 * setting DirtyArea to 1 and then running six save routines in a fixed order; each opens its own
 * OleDb connection from scheduleConnection, deletes the rows keyed by FileID in its tables and
 * reinserts them from the in-memory lists. Layout handling sizes the tab control from the form and
 * then every list and header from that. The find methods step circularly through the section list,
 * remembering lastFoundSection between calls.
 */
using AdvControl;
using AdvControl.Controls.Calendars.Thumb;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Management;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;

namespace Scheduler
{
    public partial class frmSchedule : Form
    {
        /// <summary>
        /// Closing the form asks to save only while the schedule has unsaved changes; DirtyArea equal
        /// to 1 means saved, because saveNewSchedule sets it to 1.
        /// </summary>
        private void frmSchedule_FormClosing(object sender, CancelEventArgs e)
        {
            DialogResult winSaveChange = DialogResult.None;
            if (DirtyArea != 1)
            {
                // The prompt names the schedule by ScheduleName; choosing No falls through both
                // branches, so the form closes without saving and still lowers the parent's count.
                winSaveChange = MessageBox.Show("Do you want to save change to " + ScheduleName + "?", "Save Change", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
                if (winSaveChange == DialogResult.Yes)
                {
                    // Saves to the folder held in scheduleGroup, the same value GetScheduleFolder
                    // returns, before the close goes ahead.
                    this.SaveSchedule(false, scheduleGroup);
                }
                else if (winSaveChange == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
            }
            // The parent's open-document count is reduced for each window that closes; Cancel
            // above keeps the form open and counted.
            frmContainer parent = (frmContainer)this.ParentForm;
            // This requires ParentForm to be a frmContainer; any other parent type makes the cast
            // throw.
            parent.ReduceOpenDocument();
        }

        /// <summary>
        /// Returns scheduleGroup, the folder value that closing the form passes to SaveSchedule.
        /// </summary>
        public int GetScheduleFolder()
        {
            return scheduleGroup;
        }

        /// <summary>
        /// Splits courseList's width into 21 equal units by integer division and gives each column
        /// a multiple of a unit plus a pixel offset. The multiples add up to 24 units and the
        /// offsets to minus 90 pixels, so a width of 840 gives a unit of 40 and columns totalling
        /// 870 pixels; a list narrower than 21 pixels gives a unit of 0.
        /// </summary>
        private void CourseListHeaderSizeAdjustment()
        {
            int CourseListWidth = courseList.Size.Width;
            int AverageWidth = CourseListWidth / 21;
            classCode.Width = AverageWidth;
            courseCode.Width = AverageWidth * 2 - 10;
            courseName.Width = AverageWidth * 4 - 15;
            lecturer.Width = AverageWidth * 2 + 5;
            roomType.Width = AverageWidth * 3 - 30;
            sizOfClass.Width = AverageWidth * 3;
            duration.Width = AverageWidth * 2 - 10;
            frequency.Width = AverageWidth * 2;
            type.Width = AverageWidth * 2 - 20;
            describe.Width = AverageWidth * 3 - 10;
        }

        /// <summary>
        /// Same 21-unit split for lecturerListView; here the multiples add up to exactly 21 units
        /// less 3 pixels, so a 430-pixel list gets a 20-pixel unit, the 10 pixels left by the
        /// division are dropped, and the columns total 417 pixels.
        /// </summary>
        private void LecturerListHeaderSizeAdjustment()
        {
            int CourseListWidth = lecturerListView.Size.Width;
            int AverageWidth = CourseListWidth / 21;
            lhClassCode.Width = AverageWidth;
            lhLecturer.Width = AverageWidth * 2;
            lhCourseList.Width = AverageWidth * 6;
            lhTimeCount.Width = AverageWidth * 2;
            lhRoomCount.Width = AverageWidth * 10 - 3;
        }

        /// <summary>
        /// Same split for roomDetailView; the multiples add up to 22 units and the offsets to minus
        /// 55 pixels, so a 420-pixel view gives a unit of 20 and 385 pixels of columns.
        /// </summary>
        private void RoomHeaderSizeAdjustment()
        {
            int CourseListWidth = roomDetailView.Size.Width;
            int AverageWidth = CourseListWidth / 21;
            rhRoomCode.Width = AverageWidth;
            rhRoomType.Width = AverageWidth * 4;
            rhRoomName.Width = AverageWidth * 4;
            rhCapacity.Width = AverageWidth * 2-15;
            rhDescribe.Width = AverageWidth * 5+15;
            rhState.Width = AverageWidth * 3 - 20;
            rhDescription.Width = AverageWidth * 3 - 35;
        }

        /// <summary>
        /// Resizes every tab, list and panel from the form's current size. Every size below is
        /// derived from tabControlSchedular or TabDayList, so those must be sized before the
        /// controls that read them.
        /// </summary>
        private void frmSchedule_Layout(object sender, LayoutEventArgs e)
        {
            // The calibration is how much narrower and shorter than the form the tab control
            // becomes. The version codes "W7" and "WT" take 20 and 40 pixels; any other value
            // returned by GetWindowVersion takes 10 and 35.
            int WidthCalibration, HeightCalibration;
            if (MySettingClass.GetWindowVersion().Equals("W7") || MySettingClass.GetWindowVersion().Equals("WT"))
            {
                WidthCalibration = 20;
                HeightCalibration = 40;
            }
            else
            {
                WidthCalibration = 10;
                HeightCalibration = 35;
            }

            // clsVar.oddScreen is set the first time a layout pass sees the vertical scrollbar and
            // is never cleared here, so from then on every pass adds 10 pixels to both
            // calibrations, giving 30 and 50 or 20 and 45.
            if (this.VerticalScroll.Visible && !clsVar.oddScreen)
            {
                clsVar.oddScreen = true;
            }

            if (clsVar.oddScreen)
            {
                WidthCalibration += 10;
                HeightCalibration += 10;
            }

            // Example: a 1000 by 700 form with the "W7" code and oddScreen unset gives a 980 by
            // 660 tab control.
            Size newSize = new Size(this.Size.Width - WidthCalibration, this.Size.Height - HeightCalibration);
            tabControlSchedular.Size = newSize;

            // courseListSize and courseListSize2 both equal the tab control's new size;
            // courseListSize1 is 10 pixels narrower and 75 shorter, 970 by 585 in the example
            // above, and is shared by the trees and lists inside the course tab.
            Size courseListSize = new Size(tabControlSchedular.Size.Width, tabControlSchedular.Size.Height);
            Size courseListSize1 = new Size(tabControlSchedular.Size.Width - 10, tabControlSchedular.Size.Height - 75);
            Size courseListSize2 = new Size(tabControlSchedular.Size.Width, tabControlSchedular.Size.Height);
            // dayGridSize is computed from TabDayList before TabDayList is resized below, so
            // the day grids follow the panel's previous size.
            Size dayGridSize = new Size(TabDayList.Size.Width - 15, TabDayList.Size.Height - 50);
            // These sizes also read TabDayList before it is resized. A 980 by 660 panel gives the
            // toolbars 950 by 300, which is half the height less 30, and gives lecturerListView
            // 950 by 605.
            Size lecturerListSize = new Size(TabDayList.Size.Width - 30, TabDayList.Size.Height / 2 - 30);
            Size lecturerListViewHeight = new Size(TabDayList.Size.Width - 30, TabDayList.Size.Height - 55);

            CourseTab.Size = courseListSize;
            groupTree.Size = courseListSize1;
            CourseTreeView.Size = courseListSize1;
            courseList.Size = courseListSize1;
            RoomListView.Size = courseListSize1;
            // These lines form a chain that must keep its order: sectionInGroup reads the panel
            // height just set, groupList's width subtracts sectionInGroup's width, requirement and
            // constraintList read groupList's width, and RoomHeader reads constraintList's width.
            groupRequirementPanel.Height = courseListSize1.Height - 10;
            sectionInGroup.Height = groupRequirementPanel.Height - 75;
            groupList.Height = courseListSize1.Height - 10;
            groupList.Width = courseListSize1.Width - sectionInGroup.Width - 30;
            requirement.Width = groupList.Width - 15;
            constraintList.Width = groupList.Width - 15;
            RoomHeader.Width = constraintList.Width - 20;
            roomDetailView.Size = courseListSize1;
            lecturerListView.Size = lecturerListViewHeight;
            // TabDayList takes its new size only here, after its old size has been read into
            // dayGridSize and the lecturer sizes.
            TabDayList.Size = courseListSize2;
            roomPanel.Size = courseListSize2;
            lecturerToolBar.Size = lecturerListSize;
            roomToolBar.Size = lecturerListSize;

            // Reads the lecturerToolBar size set just above; lecturerGridView and roomListView
            // both end up 15 pixels narrower and 45 shorter than the toolbar.
            Size lecturerViewSize = new Size(lecturerToolBar.Size.Width - 15, lecturerToolBar.Size.Height - 45);
            lecturerGridView.Size = lecturerViewSize;
            roomListView.Size = lecturerViewSize;

            // The header routines run after the lists are sized because each one divides the
            // current width of its list.
            CourseListHeaderSizeAdjustment();
            LecturerListHeaderSizeAdjustment();
            RoomHeaderSizeAdjustment();
            DayGridSizeAdjustment(dayGridSize);

            // The splitter is placed at the left edge, 96 pixels above the form's bottom edge, and
            // made as wide as groupTree; roomToolBar sits 5 pixels below lecturerToolBar, whose
            // height was set above.
            Point location = new Point(0, this.Size.Height - 96);
            Point roomListSplitterLocation = new Point(lecturerToolBar.Location.X, lecturerToolBar.Location.Y + lecturerToolBar.Height + 5);
            lecturerListRoomListSplitter.Location = location;
            lecturerListRoomListSplitter.Width = groupTree.Width;
            roomToolBar.Location = roomListSplitterLocation;
        }

        /// <summary>
        /// Gives every view in DayScheduleList the same size; each element must be a ListView or
        /// the cast throws, and an empty list changes nothing.
        /// </summary>
        private void DayGridSizeAdjustment(Size sizeOfDay)
        {
            int d = 0;

            for (d = 0; d < DayScheduleList.Count; d++)
            {
                ListView lv = (ListView)DayScheduleList[d];
                lv.Size = sizeOfDay;
            }
        }

        private void ToolBarLecturerList_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            // Dispatches on the clicked button's position in toolBarLecturerList, so reordering
            // the buttons changes which action runs; indexes outside 0 to 3 do nothing.
            int index = toolBarLecturerList.Buttons.IndexOf(e.Button);

            switch (index)
            {
                case 0:
                    AddCourse();
                    break;
                case 1:
                    resetLecturerPreferenceAll(true);
                    break;
                case 2:
                    lecturerListUp();
                    break;
                case 3:
                    refreshLecturerList();
                    break;
            }
        }

        /// <summary>
        /// Rebuilds the lecturer views while keeping roomDetailView's selection. Only the first
        /// selected item's index is kept, not the item itself, so after the rebuild whatever item
        /// sits at that position is selected.
        /// </summary>
        private void refreshLecturerList()
        {
            int count = 0;
            int position = -1;
            for (count = 0; count < roomDetailView.Items.Count; count++)
            {
                if (roomDetailView.Items[count].Selected)
                {
                    position = roomDetailView.Items[count].Index;
                    break;
                }
            }
            // Both overloads of RefreshLecturerListView are called: first with the day tab, room
            // view, day grids, rooms and general data, then with lecturerSectionListView.
            lecturerList.RefreshLecturerListView(TabDayList, roomDetailView, DayScheduleList, roomList, GeneralData);
            lecturerList.RefreshLecturerListView(lecturerSectionListView);

            // -1 means nothing was selected; the count check covers a rebuild that leaves fewer
            // items than before.
            if (position != -1 && position < roomDetailView.Items.Count)
            {
                roomDetailView.Items[position].Selected = true;
                roomDetailView.Items[position].EnsureVisible();
            }
        }

        private void ToolBarCourseList_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            int index = toolBarCourseList.Buttons.IndexOf(e.Button);
            switch (index)
            {
                case 0:
                    AddCourse();
                    return;

                case 1:
                    // Case 1 edits a section from whichever view has focus. A focused courseList
                    // uses its selected row, while a focused CourseTreeView needs a selected node
                    // with image index 3, whose Tag is cast to clsSection. With neither, nothing
                    // happens.
                    if (courseList.Focused)
                    {
                        EditSection(true);
                        return;
                    }
                    else if (CourseTreeView.Focused && CourseTreeView.SelectedNode != null && CourseTreeView.SelectedNode.SelectedImageIndex == 3)
                    {
                        clsSection theSection = (clsSection)(CourseTreeView.SelectedNode.Tag);
                        EditASection(theSection);
                        CourseTreeView.Focus();
                        return;
                    }
                    break;
                case 2:
                    // Shows the wait cursor while showReport runs on the UI thread, then restores
                    // the default cursor.
                    Cursor.Current = Cursors.WaitCursor;
                    showReport();
                    Cursor.Current = Cursors.Default;
                    return;
                case 3:
                    // Cases 3 and 4 rebuild courseList with the flag true or false; showList
                    // stores it in isDisplayLecturer, which AddCourse later hands to
                    // frmCourseManagement.
                    showList(true);
                    ShowContainerCourseList();
                    return;
                case 4:
                    showList(false);
                    ShowContainerCourseList();
                    break;
            }
        }

        /// <summary>
        /// Clearing first means the refreshed list holds only the items RefreshClassListView adds.
        /// </summary>
        private void showList(bool toShow)
        {
            courseList.Items.Clear();
            theSectionList.RefreshClassListView(courseList, toShow);
            isDisplayLecturer = toShow;
        }

        private void ToolBarCourseGroupList_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            // Every action here except expanding (case 5) is followed by undoCut and
            // vparent.undoCopy. For delete (case 3) they run only when groupTree has focus and a
            // selection, while for edit (case 2) they run even when nothing was edited.
            int index =
                toolBarCourseGroupList.Buttons.IndexOf(e.Button);
            switch (index)
            {
                case 0:
                    {
                        addGroup();
                        undoCut();
                        vparent.undoCopy();
                        break;
                    }
                case 1:
                    {
                        AddCourse();
                        undoCut();
                        vparent.undoCopy();
                        break;
                    }
                case 2:
                    if (groupTree.Focused && groupTree.SelectedNode != null)
                    {
                        // Image index 3 marks a section node whose Tag is a clsSectionInGroup,
                        // edited through its theSection; any other selected node's Tag is cast to
                        // clsGroup and its constraints are opened.
                        if (groupTree.SelectedNode.SelectedImageIndex == 3)
                        {
                            clsSectionInGroup selectedSection = (clsSectionInGroup)(groupTree.SelectedNode.Tag);
                            EditASection(selectedSection.theSection);
                            groupTree.Focus();
                        }
                        else
                        {
                            SetGroupConstraint((clsGroup)(groupTree.SelectedNode.Tag));
                        }
                    }
                    undoCut();
                    vparent.undoCopy();
                    break;
                case 3:
                    if (groupTree.Focused && groupTree.SelectedNode != null)
                    {
                        // Deletion runs only with groupTree focused and a node selected, and focus
                        // returns to the tree afterwards.
                        DeleteCourseGroupItem();
                        undoCut();
                        vparent.undoCopy();
                        groupTree.Focus();
                    }
                    break;
                case 4:
                    {
                        RefreshGroupTreeButtonClick();
                        undoCut();
                        vparent.undoCopy();
                        break;
                    }
                case 5:
                    {
                        expanseAll();
                        break;
                    }
            }
        }

        /// <summary>
        /// Expands every descendant of the selected group node; groupTree is focused first, and
        /// with no selection only the cursor changes.
        /// </summary>
        private void expanseAll()
        {
            Cursor.Current = Cursors.WaitCursor;
            groupTree.Focus();
            if (groupTree.SelectedNode != null)
            {
                groupTree.SelectedNode.ExpandAll();
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Adds "New Group" under the selected node, or under the first root node when nothing is
        /// selected, which requires groupTree to hold at least one node.
        /// </summary>
        private void addGroup()
        {
            TreeNode selectedTreeNode = groupTree.SelectedNode;
            if (selectedTreeNode == null)
            {
                selectedTreeNode = groupTree.Nodes[0];
            }
            // When a section node (image index 3) is selected, the new group is added to its
            // parent, so it lands beside the section in the group that holds it.
            if (selectedTreeNode.SelectedImageIndex == 3)
            {
                selectedTreeNode = selectedTreeNode.Parent;
            }
            theGroupTree.AddChild(selectedTreeNode, "New Group");
            MakeDirty();
            selectedTreeNode.Expand();
        }

        private void RefreshGroupTreeButtonClick()
        {
            // Rebuilds groupTree from theGroupTree, then refreshes the container's course list.
            theGroupTree.RefreshGroupTree(groupTree);
            ShowContainerCourseList();
        }

        /// <summary>
        /// Runs the modal add dialog and treats a change in courseList's item count as sections
        /// added or removed, which marks the schedule dirty and refreshes the lecturer and
        /// container lists. Changes that leave the count unchanged mark it dirty only when the
        /// dialog sets toMakeDirty.
        /// </summary>
        private void AddCourse()
        {
            int CountBefore = courseList.Items.Count;
            // CourseTreeView.Nodes[0] is passed in, so CourseTreeView must hold a root node.
            frmCourseManagement windowAddEditCourse = new
            frmCourseManagement(courseList, theSectionList,
            isDisplayLecturer, groupTree, theGroupTree,
            lecturerList, lecturerSectionListView, courseGroupList, CourseTreeView.Nodes[0], 
            ttVersion);
            windowAddEditCourse.ShowDialog();
            if (CountBefore != courseList.Items.Count)
            {
                MakeDirty();
                refreshLecturerList();
                ShowContainerCourseList();
            }
            if (windowAddEditCourse.toMakeDirty)
            {
                MakeDirty();
            }
        }

        /// <summary>
        /// Finds the first courseList item whose section's CourseCode followed directly by
        /// sectionName equals tempString, e.g. "CS101" and "A" give "CS101A", and opens it for
        /// editing. Every item's Tag must be a clsSection for the cast.
        /// </summary>
        public void EditClass(string tempString, bool allowEdit)
        {
            int index;
            int totalItems = courseList.Items.Count;
            clsSection theSection = null;
            string cc;
            // The blank item belongs to no ListView, so its Index is -1; it keeps that index when
            // nothing matches, and the edit below is skipped.
            ListViewItem selectedItem = new ListViewItem("");
            for (index = 0; index < totalItems; index++)
            {
                theSection = (clsSection)(courseList.Items[index].Tag);
                cc = theSection.CourseCode + theSection.sectionName;
                if (cc.Equals(tempString))
                {
                    selectedItem = courseList.Items[index];
                    break;
                }
            }
            if (selectedItem.Index != -1)
            {
                editClassS(selectedItem, allowEdit);
            }
        }

        /// <summary>
        /// Same pattern as EditClass, but picks the first selected courseList item; with no
        /// selection the item stays at index -1 and nothing opens.
        /// </summary>
        private void EditSection(bool allowEdit)
        {
            int count;
            int totalItems = courseList.Items.Count;
            ListViewItem selectedItem = new ListViewItem("");
            for (count = 0; count < totalItems; count++)
            {
                if (courseList.Items[count].Selected)
                {
                    selectedItem = courseList.Items[count];
                    break;
                }
            }
            if (selectedItem.Index != -1)
            {
                editClassS(selectedItem, allowEdit);
            }
        }

        /// <summary>
        /// Opens the modal edit dialog for the row's section. Unless the dialog returns Ignore,
        /// copies the section's new values into subitems 3 to 8, both tree nodes and, if the group
        /// changed, the node's parent. It then refreshes lecturers and the schedule grid, marks the
        /// schedule dirty and reselects the row.
        /// </summary>
        private void editClassS(ListViewItem lvItem,
            bool isEdit)
        {
            clsSection theSection = (clsSection)(lvItem.Tag);
            // The group is read before the dialog so that a group change made inside it can be
            // detected afterwards.
            clsCourseGroup oldGroup = theSection.sectionGroupView;
            frmCourseManagement editClassWindow = new
                frmCourseManagement(theSection, theSectionList, lecturerList, lecturerSectionListView, courseGroupList, CourseTreeView.Nodes[0], this, isEdit);
            editClassWindow.ShowDialog();

            if (editClassWindow.DialogResult != DialogResult.Ignore)
            {
                lvItem.SubItems[3].Text = theSection.sectionName;
                lvItem.SubItems[4].Text = theSection.roomType;
                lvItem.SubItems[5].Text = theSection.GetLecturerName();
                lvItem.SubItems[6].Text = theSection.sectionSize.ToString();
                string duration;
                // Durations are minutes: 90 splits into 1 and 30 and shows as "1 H 30 M".
                int hour = convertHour(theSection.sectionDuration);
                int min = convertMin(theSection.sectionDuration);
                duration = hour.ToString() + " H " + min.ToString() + " M";
                lvItem.SubItems[7].Text = duration;
                lvItem.SubItems[8].Text = theSection.frequencyPerWeek.ToString();
                theSection.ItemAtTreeView.Text = theSection.showSectionWithLecturer();
                theSection.ItemAtCourseGroupTreeView.Text = theSection.showSectionWithLecturer();
                if (oldGroup != theSection.sectionGroupView)
                {
                    // The node is detached before it is re-added, because a TreeNode can belong to
                    // only one parent at a time. A section with no group goes back under the first
                    // node of CourseTreeView.
                    theSection.ItemAtCourseGroupTreeView.Remove();
                    if (theSection.sectionGroupView != null)
                    {
                        theSection.sectionGroupView.theTreeNode.Nodes.Add(theSection.ItemAtCourseGroupTreeView);
                    }
                    else
                    {
                        CourseTreeView.Nodes[0].Nodes.Add(theSection.ItemAtCourseGroupTreeView);
                    }
                }
                refreshLecturerList();
                RefreshScheduleGrid(false);
                MakeDirty();
                courseList.Focus();
                theSection.ItemAtListView.Selected = true;
                theSection.ItemAtListView.EnsureVisible();
            }
        }

        /// <summary>
        /// Whole hours of a minute count by integer division, e.g. 135 gives 2; a negative count
        /// truncates toward zero, so -90 gives -1.
        /// </summary>
        private int convertHour(int totalDuration)
        { return totalDuration / 60; }

        /// <summary>
        /// Minutes left after the whole hours, e.g. 135 gives 15; a negative count gives a negative
        /// remainder, so -90 gives -30.
        /// </summary>
        private int convertMin(int totalDuration)
        { return totalDuration % 60; }

        /// <summary>
        /// DirtyArea is set to 1 before any table is written, so the form counts as saved even when
        /// a later save throws. The routines run in this order, each opening its own connection,
        /// and an exception in one stops the ones after it.
        /// </summary>
        private void saveNewSchedule(int id, string scheduleName)
        {
            DirtyArea = 1;
            courseSaveControl();
            saveCourseGrouping();
            saveRoom();
            saveTimeSlot();
            saveExcludedSlot();
            saveLecturerCourse();
        }

        private static void AddTextParameter(OleDbCommand command, object value)
        {
            command.Parameters.AddWithValue("@p" + command.Parameters.Count, value == null ? "" : value.ToString());
        }

        /// <summary>
        /// Deletes, then reinserts, every excluded slot for this schedule. An exception after the
        /// Delete leaves only the rows inserted so far. Every element of slotExcluded must be
        /// a boxed int.
        /// </summary>
        private void saveExcludedSlot()
        {
            // Each save routine follows this pattern: a fresh connection from scheduleConnection's
            // string, one command whose CommandText is replaced for each statement, and
            // ExecuteScalar to run statements that return no rows.
            string connectString = scheduleConnection.ConnectionString.ToString();
            string updateString = "";
            OleDbConnection objConnection = new OleDbConnection(connectString);
            OleDbCommand objUpdateCommand = new
            OleDbCommand(updateString, objConnection);
            objConnection.Open();
            // FileID scopes every delete and insert to this schedule's rows, so rows with another
            // ScheduleID in the same tables are not deleted.
            updateString = "Delete FROM ScheduleExcludedSlot WHERE ScheduleID = " + FileID.ToString();
            objUpdateCommand.CommandText = updateString;
            objUpdateCommand.ExecuteScalar();


            // One row per slot, in list order; an empty list leaves the table with no rows for
            // this schedule.
            for (int i = 0; i < slotExcluded.Count; i++)
            {
                int excludedSlot = (int)slotExcluded[i];
                updateString = "INSERT INTO ScheduleExcludedSlot (ScheduleID, Slot) VALUES (" + FileID.ToString() + ", " + excludedSlot.ToString() + ")";
                objUpdateCommand.CommandText = updateString;
                objUpdateCommand.ExecuteScalar();
            }
            objConnection.Close();
        }

        private void saveTimeSlot()
        {
            string connectString = scheduleConnection.ConnectionString.ToString();
            string updateString = "";

            OleDbConnection objConnection = new OleDbConnection(connectString);
            OleDbCommand objUpdateCommand = new OleDbCommand(updateString, objConnection);
            objConnection.Open();

            // All three tables are emptied for this schedule before any insert, so the inserts
            // below rebuild them completely.
            updateString = "Delete FROM ScheduleGeneralData WHERE ScheduleID = " + FileID.ToString();
            objUpdateCommand.CommandText = updateString;
            objUpdateCommand.ExecuteScalar();

            updateString = "Delete FROM ScheduleCustomDay WHERE ScheduleID = " + FileID.ToString();
            objUpdateCommand.CommandText = updateString;
            objUpdateCommand.ExecuteScalar();

            updateString = "Delete FROM ScheduleBreakTime WHERE ScheduleID = " + FileID.ToString();
            objUpdateCommand.CommandText = updateString;
            objUpdateCommand.ExecuteScalar();

            // copySettingsToGeneralData runs before the row is built; CustomAdded is true only when timeListView
            // has items after that call.
            copySettingsToGeneralData();

            bool CustomAdded = false;
            if (timeListView.Items.Count != 0)
            {
                CustomAdded = true;
            }

            // Numbers and bools are concatenated straight into the SQL text; a bool appears as
            // True or False. The custom dates are stored as the value divideByBillion returns for
            // their Ticks, not as dates.
            updateString = "INSERT INTO ScheduleGeneralData (ScheduleID, TimeSlot_Start, TimeSlot_End, TimeSlot_Duration, TimeSlot_Interval, "
            + "DayToInclude, Monday, Tuesday, Wednesday, Thursday, Friday, Saturday, Sunday, CustomFrom, CustomTo, CustomAdded, LecturerTimeSlotConflict) VALUES ("
            + FileID.ToString() + ", "
            + GeneralData.StartTime + ", "
            + GeneralData.EndTime + ", "
            + GeneralData.DurationPerSlot + ", "
            + GeneralData.IntervalBetweenSlot + ", "
            + GeneralData.IsCustom + ", "
            + GeneralData.DayToInclude[0] + ", "
            + GeneralData.DayToInclude[1] + ", "
            + GeneralData.DayToInclude[2] + ", "
            + GeneralData.DayToInclude[3] + ", "
            + GeneralData.DayToInclude[4] + ", "
            + GeneralData.DayToInclude[5] + ", "
            + GeneralData.DayToInclude[6] + ", "
            + divideByBillion(GeneralData.CustomFrom.Ticks) + ", "
            + divideByBillion(GeneralData.CustomTo.Ticks) + ", "
            + CustomAdded + ", "
            + GeneralData.LecturerTimeSlotConflict + ")";

            // The command was created without parameters, so this insert and the custom-day
            // inserts run with none; the break-time loop is the first to add any, and it clears
            // them before each row.
            objUpdateCommand.CommandText = updateString;
            objUpdateCommand.ExecuteScalar();

            int i;
            // One ScheduleCustomDay row per CustomDateCheck entry, with each value concatenated as
            // it is; an empty list writes no rows.
            for (i = 0; i < GeneralData.CustomDateCheck.Count; i++)
            {
                updateString = "INSERT INTO ScheduleCustomDay (ScheduleID, CheckStatus) VALUES ("
                + FileID.ToString() + ", "
                + GeneralData.CustomDateCheck[i] + ")";

                objUpdateCommand.CommandText = updateString;
                objUpdateCommand.ExecuteScalar();
            }

            for (i = 0; i < GeneralData.theBreakTime.Count; i++)
            {
                // Every element of theBreakTime must be a clsBreakTime. Start and end go into the
                // SQL text, while Day and Description are bound to the two marks in that order.
                clsBreakTime theTime = (clsBreakTime)GeneralData.theBreakTime[i];

                updateString = "INSERT INTO ScheduleBreakTime (ScheduleID, BreakFrom, BreakTo, ApplyTo, Description) VALUES ("
                + FileID.ToString() + ", "
                + theTime.StartTime + ", "
                + theTime.EndTime + ", ?, ?)";

                objUpdateCommand.CommandText = updateString;
                objUpdateCommand.Parameters.Clear();
                AddTextParameter(objUpdateCommand, theTime.Day);
                AddTextParameter(objUpdateCommand, theTime.Description);
                objUpdateCommand.ExecuteScalar();
            }

            objConnection.Close();
        }

        private void saveRoom()
        {
            string connectString = scheduleConnection.ConnectionString.ToString();
            string updateString = "";

            OleDbConnection objConnection = new OleDbConnection(connectString);
            OleDbCommand objUpdateCommand = new OleDbCommand(updateString, objConnection);
            objConnection.Open();
            updateString = "Delete FROM ScheduleRoom WHERE ScheduleID = " + FileID.ToString();
            objUpdateCommand.CommandText = updateString;
            objUpdateCommand.ExecuteScalar();

            clsRoom roomInProcess;
            // Rooms are read by index from 0 to TotalRoom minus 1; the ListIsEmpty check skips the
            // loop for an empty list.
            if (!roomList.ListIsEmpty())
            {
                for (int count = 0; count < roomList.TotalRoom(); count++)
                {
                    roomInProcess = roomList.GetRoom(count);

                    // RoomCapacity is concatenated; the four text values are bound in column
                    // order: code, name, type, description.
                    updateString = "INSERT INTO ScheduleRoom (ScheduleID, RoomCode, RoomName, RoomType, RoomCapacity, RoomDescription) VALUES ("
                    + FileID.ToString() + ", ?, ?, ?, "
                    + roomInProcess.RoomCapacity + ", ?)";

                    objUpdateCommand.CommandText = updateString;
                    objUpdateCommand.Parameters.Clear();
                    AddTextParameter(objUpdateCommand, roomInProcess.RoomCode);
                    AddTextParameter(objUpdateCommand, roomInProcess.RoomName);
                    AddTextParameter(objUpdateCommand, roomInProcess.RoomType);
                    AddTextParameter(objUpdateCommand, roomInProcess.RoomDescription);
                    objUpdateCommand.ExecuteScalar();
                }
            }
            objConnection.Close();
        }

        /// <summary>
        /// Writes one ScheduleSection row per section, walking theSectionList from FirstNode
        /// through nextNode until null. Size, duration, frequency, group and the isLock bool (as
        /// True or False) go into the text, and six values are bound in column order: course code,
        /// course name, section name, lecturer name, room type and the joined slot string.
        /// </summary>
        private void courseSaveControl()
        {
            clsSection theSection;

            string updateString = "";

            string connectString = scheduleConnection.ConnectionString.ToString();
            string sectionInformation = "";
            OleDbConnection objConnection = new OleDbConnection(connectString);
            OleDbCommand objUpdateCommand = new OleDbCommand(sectionInformation, objConnection);
            objConnection.Open();
            sectionInformation = "Delete FROM ScheduleSection WHERE ScheduleID = " + FileID.ToString();
            objUpdateCommand.CommandText = sectionInformation;
            objUpdateCommand.ExecuteScalar();

            if (!theSectionList.ListIsEmpty())
            {
                for (theSection = theSectionList.FirstNode(); theSection != null; theSection = theSection.nextNode)
                {
                    // updateString here holds the section's joined slot text from
                    // saveSectionTimeSlot, not SQL; it is bound last, to the SectionSlot mark.
                    updateString = saveSectionTimeSlot(theSection);

                    sectionInformation = "INSERT INTO ScheduleSection (ScheduleID, CourseCode, CourseName, SectionName, SectionSize, Duration, "
                    + "Frequency, SectionGroup, LecturerName, RoomType, " +
                    "SectionSlot, IsLock) VALUES (" + FileID.ToString() + ", ?, ?, ?, "
                    + theSection.sectionSize + ", "
                    + theSection.sectionDuration + ", "
                    + theSection.frequencyPerWeek + ", "
                    + theSection.sectionGroup + ", ?, ?, ?, "
                    + theSection.isLock+ ")";

                    objUpdateCommand.CommandText = sectionInformation;
                    objUpdateCommand.Parameters.Clear();
                    AddTextParameter(objUpdateCommand, theSection.CourseCode);
                    AddTextParameter(objUpdateCommand, theSection.CourseName);
                    AddTextParameter(objUpdateCommand, theSection.sectionName);
                    AddTextParameter(objUpdateCommand, theSection.GetLecturerName());
                    AddTextParameter(objUpdateCommand, theSection.roomType);
                    AddTextParameter(objUpdateCommand, updateString);
                    objUpdateCommand.ExecuteScalar();
                }
            }
            objConnection.Close();
        }

        /// <summary>
        /// Joins the section's slots with "|" in list order, e.g. slots 3, 7 and 12 give "3|7|12"
        /// and a single slot 5 gives "5"; a section with no slots is stored as "-1".
        /// </summary>
        private string saveSectionTimeSlot(clsSection theSection)
        {
            string returnString = "";

            if (theSection.theSlot.Count != 0)
            {
                for (int i = 0; i < theSection.theSlot.Count; i++)
                {
                    returnString += theSection.theSlot[i].ToString();
                    if ((i + 1) < theSection.theSlot.Count)
                    {
                        returnString += "|";
                    }
                }
            }
            else
            {
                returnString = "-1";
            }

            return returnString;
        }

        /// <summary>
        /// Empties the four grouping tables for this schedule, then writes the whole group tree
        /// from theGroupTree.rootNode through one shared command and connection, which stay open
        /// for the full recursion.
        /// </summary>
        private void saveCourseGrouping()
        {
            clsGroup cg;

            string connectString = scheduleConnection.ConnectionString.ToString();
            string updateString = "";
            OleDbConnection objConnection = new OleDbConnection(connectString);
            OleDbCommand objUpdateCommand = new OleDbCommand(updateString, objConnection);
            objConnection.Open();
            updateString = "Delete FROM SectionGrouping WHERE ScheduleID = " + FileID.ToString();
            objUpdateCommand.CommandText = updateString;
            objUpdateCommand.ExecuteScalar();

            updateString = "Delete FROM SectionGroupingSpecificRoom WHERE ScheduleID = " + FileID.ToString();
            objUpdateCommand.CommandText = updateString;
            objUpdateCommand.ExecuteScalar();

            updateString = "Delete FROM SectionGroupingSpecificSlot WHERE ScheduleID = " + FileID.ToString();
            objUpdateCommand.CommandText = updateString;
            objUpdateCommand.ExecuteScalar();

            updateString = "Delete FROM SectionGroupingOrderConstraint WHERE ScheduleID = " + FileID.ToString();
            objUpdateCommand.CommandText = updateString;
            objUpdateCommand.ExecuteScalar();

            cg = theGroupTree.rootNode;
            saveAGroup(cg, objUpdateCommand);
            objConnection.Close();
        }

        /// <summary>
        /// Depth-first, parent before children: the group's own rows are written first, then each
        /// child in childList order, each with its whole subtree before the next sibling. For a
        /// root with children X and Y, where X has child Z, the order is root, X, Z, Y.
        /// </summary>
        private void saveAGroup(clsGroup theGroup, OleDbCommand objUpdateCommand)
        {
            saveAnIndividualGroup(theGroup, objUpdateCommand);
            for (clsGroup cg = theGroup.childList.FirstNode();
                cg != null; cg = cg.nextNode)
            {
                saveAGroup(cg, objUpdateCommand);
            }
        }

        /// <summary>
        /// Writes the group row, then one row for each specific room, each specific day and slot
        /// pair, and each order-constrained course, all tagged with GroupID. In the group row
        /// GroupName and GapBetweenCourses are the bound values, in that order, matching their
        /// marks; every other field is concatenated, with bools as True or False.
        /// </summary>
        private void saveAnIndividualGroup(clsGroup theGroup, OleDbCommand objUpdateCommand)
        {
            string updateString = "INSERT INTO SectionGrouping (ScheduleID, GroupID, GroupName, GroupParent, TimeSlotConstraint, " +
            "RoomConstraint, SpecificTimeSlot, SpecificRoom, IgnoreCapacityConstraint, GapBetweenCourses, " +
            "ScheduleMode, AdjacentSlot, TimeGapLecturer, TimeMandatory, SpecificTimeMandatory, " +
            "SpecificRoomMandatory, OrderMandatory) VALUES (" + FileID.ToString() + ", " +
            theGroup.GroupID + ", ?, " +
            theGroup.GroupParent + ", " + theGroup.TimeSlotConstraint + ", " +
            theGroup.RoomConstraint + ", " + theGroup.SpecificTimeSlot + ", " +
            theGroup.SpecificRoom + ", " + theGroup.IgnoreCapacityConstraint+ ", ?, " +
            theGroup.ScheduleMode + ", " +
            theGroup.AdjacentSlot + ", " + theGroup.TimeGapLecturer + ", " +
            theGroup.TimeMandatory + ", " + theGroup.SpecificTimeMandatory + ", " +
            theGroup.SpecificRoomMandatory + ", " + theGroup.OrderMandatory + ")";
            objUpdateCommand.CommandText = updateString;
            objUpdateCommand.Parameters.Clear();
            AddTextParameter(objUpdateCommand, theGroup.GroupName);
            AddTextParameter(objUpdateCommand, theGroup.GapBetweenCourses);
            objUpdateCommand.ExecuteScalar();

            for (int i = 0; i < theGroup.theSpecificRoom.Count; i++)
            {
                string specificRoom = (string)theGroup.theSpecificRoom[i];
                updateString = "INSERT INTO SectionGroupingSpecificRoom (ScheduleID, GroupID, theSpecificRoom) VALUES (" + 
                    FileID.ToString() + ", " + theGroup.GroupID + ", ?)";
                objUpdateCommand.CommandText = updateString;
                objUpdateCommand.Parameters.Clear();
                AddTextParameter(objUpdateCommand, specificRoom);
                objUpdateCommand.ExecuteScalar();
            }

            // theSpecificDay and theSpecificTime are paired by index, so theSpecificTime needs at
            // least as many entries as theSpecificDay, and all entries must be strings for the
            // casts.
            for (int i = 0; i < theGroup.theSpecificDay.Count; i++)
            {
                string specificDay = (string)theGroup.theSpecificDay[i];
                string specificSlot = (string)theGroup.theSpecificTime[i];
                updateString = "INSERT INTO SectionGroupingSpecificSlot (ScheduleID, GroupID, theSpecificDay, theSpecificSlot) VALUES (" +
                    FileID.ToString() + ", " + theGroup.GroupID + ", ?, ?)";
                objUpdateCommand.CommandText = updateString;
                objUpdateCommand.Parameters.Clear();
                AddTextParameter(objUpdateCommand, specificDay);
                AddTextParameter(objUpdateCommand, specificSlot);
                objUpdateCommand.ExecuteScalar();
            }

            // One row per entry of OrderConstraintList, in list order, each entry cast to string.
            for (int i = 0; i < theGroup.OrderConstraintList.Count; i++) {

                string theCourse = (string)theGroup.OrderConstraintList[i];
                updateString = "INSERT INTO SectionGroupingOrderConstraint (ScheduleID, GroupID, theCourse) VALUES (" +
                FileID.ToString() + ", " + theGroup.GroupID + ", ?)";
                objUpdateCommand.CommandText = updateString;
                objUpdateCommand.Parameters.Clear();
                AddTextParameter(objUpdateCommand, theCourse);
                objUpdateCommand.ExecuteScalar();
            }
        }

        /// <summary>
        /// Empties the three lecturer tables for this schedule, then for each lecturer from
        /// FirstNode through nextNode writes its row followed by its room and slot preferences. The
        /// child rows carry the lecturer's name, bound again each time, as the link back to the
        /// lecturer row.
        /// </summary>
        private void saveLecturerCourse()
        {
            clsLecturer currentLecturer;
            string connectString = scheduleConnection.ConnectionString.ToString();
            string updateString = "";
            OleDbConnection objConnection = new OleDbConnection(connectString);
            OleDbCommand objUpdateCommand = new OleDbCommand(updateString, objConnection);

            objConnection.Open();
            updateString = "Delete FROM SectionLecturer WHERE ScheduleID = " + FileID.ToString();
            objUpdateCommand.CommandText = updateString;
            objUpdateCommand.ExecuteScalar();

            updateString = "Delete FROM SectionLecturerSpecificRoom WHERE ScheduleID = " + FileID.ToString();
            objUpdateCommand.CommandText = updateString;
            objUpdateCommand.ExecuteScalar();

            updateString = "Delete FROM SectionLecturerSpecificSlot WHERE ScheduleID = " + FileID.ToString();
            objUpdateCommand.CommandText = updateString;
            objUpdateCommand.ExecuteScalar();

            if (!lecturerList.ListIsEmpty())
            {
                for (currentLecturer = lecturerList.FirstNode();
                    currentLecturer != null; currentLecturer = currentLecturer.nextNode)
                {
                    // TimePreference and RoomPreference are concatenated; the lecturer name is the
                    // only bound value.
                    updateString = "INSERT INTO SectionLecturer (ScheduleID, Lecturer, TimePreference, RoomPreference) VALUES (" +
                    FileID.ToString() + ", ?, " +
                    currentLecturer.TimePreference + ", " + currentLecturer.RoomPreference + ")";

                    objUpdateCommand.CommandText = updateString;
                    objUpdateCommand.Parameters.Clear();
                    AddTextParameter(objUpdateCommand, currentLecturer.getLecturerName());
                    objUpdateCommand.ExecuteScalar();

                    // theSpecificRoom, theRoomInclusion and RoomPriority are parallel lists read
                    // at the same index, so the last two need at least as many entries, holding a
                    // bool and an int. The inclusion flag goes in as True or False and the
                    // priority into the Stricness column.
                    for (int count2 = 0; count2 < currentLecturer.theSpecificRoom.Count; count2++) {
                        string specificRoom = (string)currentLecturer.theSpecificRoom[count2];
                        bool roomInclusion = (bool)currentLecturer.theRoomInclusion[count2];
                        int prio = (int)currentLecturer.RoomPriority[count2];

                        updateString = "INSERT INTO SectionLecturerSpecificRoom (ScheduleID, Lecturer, theSpecificRoom, Inclusion, Stricness) VALUES (" +
                        FileID.ToString() + ", ?, ?, " +
                        roomInclusion + ", " + prio + ")";

                        objUpdateCommand.CommandText = updateString;
                        objUpdateCommand.Parameters.Clear();
                        AddTextParameter(objUpdateCommand, currentLecturer.getLecturerName());
                        AddTextParameter(objUpdateCommand, specificRoom);
                        objUpdateCommand.ExecuteScalar();
                    }

                    // Slot preferences use four parallel lists the same way: day and time strings,
                    // an inclusion bool and a priority int at each index, bound as lecturer name,
                    // day, slot in that order.
                    for (int count2 = 0; count2 < currentLecturer.theSpecificDay.Count; count2++)
                    {
                        string specificDay = (string)currentLecturer.theSpecificDay[count2];
                        string specificSlot = (string)currentLecturer.theSpecificTime[count2];
                        bool timeInclusion = (bool)currentLecturer.theTimeInclusion[count2];
                        int prio = (int)currentLecturer.TimePriority[count2];

                        updateString = "INSERT INTO SectionLecturerSpecificSlot (ScheduleID, Lecturer, theSpecificDay, theSpecificSlot, Inclusion, Stricness) VALUES (" +
                        FileID.ToString() + ", ?, ?, ?, " + timeInclusion + ", " + prio + ")";

                        objUpdateCommand.CommandText = updateString;
                        objUpdateCommand.Parameters.Clear();
                        AddTextParameter(objUpdateCommand, currentLecturer.getLecturerName());
                        AddTextParameter(objUpdateCommand, specificDay);
                        AddTextParameter(objUpdateCommand, specificSlot);
                        objUpdateCommand.ExecuteScalar();
                    }
                }
            }
            objConnection.Close();
        }

        /// <summary>
        /// Opens the non-modal find window only when the second main tab is selected and CourseTab
        /// is on neither its fourth nor sixth page; otherwise nothing happens. The window receives
        /// previousSearchText and this form.
        /// </summary>
        public void FindCourse()
        {
            if (tabControlSchedular.SelectedIndex == 1
                && CourseTab.SelectedIndex != 5
                && CourseTab.SelectedIndex != 3)
            {
                frmFind findWindow = new frmFind(previousSearchText, this);
                findWindow.Show();
            }
        }

        /// <summary>
        /// Compares case-insensitively by lowering both strings. A non-exact match slides a window
        /// of the search length across theMatter, e.g. "cs" against "MCS101" checks "mc", then
        /// "cs", and returns true at position 1. A search longer than theMatter skips the loop and
        /// returns false, while an empty search matches at position 0 and returns true.
        /// </summary>
        private bool CourseSearchMatch(string aString, String theMatter,
            bool ExactMatch)
        {
            string tempSearch = aString.ToLower();
            string tempLecturer = theMatter.ToLower();

            if (!ExactMatch)
            {
                string temp;
                for (int i = 0; i <= tempLecturer.Length - tempSearch.Length; i++)
                {
                    temp = tempLecturer.Substring(i, tempSearch.Length);
                    if (temp.Equals(tempSearch))
                    {
                        return true;
                    }
                }
                return false;
            }
            else
            {
                return tempSearch.Equals(tempLecturer);
            }
        }

        /// <summary>
        /// Searches circularly from the section after the last match, so repeated calls step
        /// through every match. type 0 selects the match in groupTree, type 1 in CourseTreeView, and any
        /// other value in courseList.
        /// </summary>
        public bool FindCourseInSectionList(string aString, int type, bool ExactMatch)
        {
            bool returnValue = false;
            clsSection currentCourse = theSectionList.FirstNode();
            clsSection scofirstSection = null;
            bool isUsed = false;
            // With a previous match, the walk starts at the section after it and wraps to the
            // first section at the end of the list; for sections A, B, C with B last found, it
            // starts at C. With no previous match, scofirstSection stays null and the loop ends
            // when the walk runs off the end of the list.
            if (lastFoundSection != null)
            {
                currentCourse = lastFoundSection.nextNode;
                scofirstSection = lastFoundSection;
                if (currentCourse == null)
                {
                    currentCourse = theSectionList.FirstNode();
                }
            }
            string s;
            while (currentCourse != scofirstSection)
            {
                if ((!isUsed) && (lastFoundSection != null))
                {
                    // On the first pass the stop point becomes the start node itself, so the loop
                    // goes all the way round: C, A, then B, stopping on reaching C again. B is
                    // checked last, so a match that is the only one is found again.
                    scofirstSection = lastFoundSection.nextNode ?? theSectionList.FirstNode();
                    isUsed = true;
                }
                if (currentCourse.theLecturer == null)
                {
                    s = "@#$!%";
                }
                else
                {
                    s = currentCourse.theLecturer.getLecturerName();
                }
                // A section matches when the search text is found in its course code, course name,
                // section name or lecturer text; the first match in walk order wins and is
                // remembered in lastFoundSection.
                if (CourseSearchMatch(aString, currentCourse.CourseCode, ExactMatch) ||
                    CourseSearchMatch(aString, currentCourse.CourseName, ExactMatch) ||
                    CourseSearchMatch(aString, currentCourse.sectionName, ExactMatch) ||
                    CourseSearchMatch(aString, s, ExactMatch))
                {
                    lastFoundSection = currentCourse;
                    if (type == 0)
                    {
                        groupTree.Select();
                        TreeNode tn = currentCourse.ItemAtTreeView;
                        groupTree.SelectedNode = tn;
                        returnValue = true;
                        break;
                    }
                    else if (type == 1)
                    {
                        CourseTreeView.Select();
                        TreeNode tn = currentCourse.ItemAtCourseGroupTreeView;
                        CourseTreeView.SelectedNode = tn;
                        returnValue = true;
                        break;
                    }
                    else if ((!currentCourse.ItemAtListView.SubItems[0].Text.Equals("")) || CourseSearchMatch(aString, s, ExactMatch))
                    {
                        courseList.Select();
                        currentCourse.ItemAtListView.Selected = true;
                        currentCourse.ItemAtListView.EnsureVisible();
                        returnValue = true;
                        break;
                    }
                }
                currentCourse = currentCourse.nextNode;
                // Wrapping happens only once a match has been remembered; with none, reaching the
                // end leaves currentCourse null.
                if (currentCourse == null && lastFoundSection != null)
                {
                    currentCourse = theSectionList.FirstNode();
                }
            }
            // currentCourse ends as null only after the walk ran off the list's end with nothing
            // remembered, or when the list is empty; lastFoundSection is then cleared, so the next
            // search starts from the first section.
            if (currentCourse == null)
            {
                lastFoundSection = null;
            }
            return returnValue;
        }
    }
}
