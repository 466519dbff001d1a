/*
 * Drives timetable windows through their menu items, toolbars and dialogs, then checks the
 * sections, groups, slots, lists and messages that result. SmallTimetable builds a common starting
 * point: a window with two days of four one-hour slots; a room and a course inserted only when the
 * tag is new; and one section per lecturer, named A, B and so on in order. Each fact runs inside
 * Run, which passes the main window and a fresh tag so that its room, course and lecturer codes do
 * not collide with other tests' rows. Before clicking, helpers such as ManualAdd and
 * MergeFirstSection set the private mouse position or the active window.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Scheduler;
using Xunit;

namespace Scheduler.Tests
{
    // Timetable > Create Blank Timetable, adding courses and sections, and the Edit menu (cut,
    // copy, paste, paste (merge), delete, find), driven as the user drives them.
    public class EditTimetableTests : Support
    {
        // A new window, Monday and Tuesday 8:00 AM to 12:00 PM in one-hour slots, created blank;
        // a room and a course in the databases, added to it with one section per lecturer.
        internal static frmSchedule SmallTimetable(frmContainer main, string tag, params string[] lecturers)
        {
            // menuItemNew_Click opens a new timetable window, which is then taken as the main
            // window's active MDI child.
            Click(main, "menuItemNew_Click");
            frmSchedule s = (frmSchedule)main.ActiveMdiChild;
            // 8 AM to 12 PM in one-hour slots with no interval gives four slots a day (8-9, 9-10,
            // 10-11, 11-12), which is 480 to 720 minutes.
            Get<NumericUpDown>(s, "StartHour").Value = 8;
            Get<ComboBox>(s, "StartAMPM").Text = "AM";
            Get<NumericUpDown>(s, "EndHour").Value = 12;
            Get<ComboBox>(s, "EndAMPM").Text = "PM";
            Get<NumericUpDown>(s, "DurationHour").Value = 1;
            Get<NumericUpDown>(s, "DurationMinute").Value = 0;
            Get<NumericUpDown>(s, "IntervalHour").Value = 0;
            Get<NumericUpDown>(s, "IntervalMinute").Value = 0;
            // Only d = 0 and 1 (Monday and Tuesday) end up checked. The other five are unchecked
            // explicitly, whatever the window's defaults are.
            string[] days = { "AllDayMonday", "AllDayTuesday", "AllDayWednesday", "AllDayThursday", "AllDayFriday", "AllDaySaturday", "AllDaySunday" };
            for (int d = 0; d < 7; d++)
                Get<CheckBox>(s, days[d]).Checked = d < 2;
            // Creating the blank timetable asks a question, which is answered Yes.
            Answering("Yes", () => Click(main, "menuItemCreateBlankTimetable_Click"));

            // A tag reused within one test finds its room already present and skips the insert, so
            // each room and course code exists once in the table.
            bool fresh = Convert.ToInt32(Db("SELECT COUNT(*) FROM Room WHERE RoomCode = ?", "R" + tag)) == 0;
            if (fresh)
                Db("INSERT INTO Room (RoomCode, RoomName, RoomGroup, Description, Capacity, RoomType) VALUES (?, ?, 0, '', 40, '-Any Type-')", "R" + tag, "Room " + tag);
            // The room toolbar's first button opens the room dialog. There the tagged room is
            // selected and button2 adds it to the window; the last test shows a second press of
            // button2 being refused. Then button1 is pressed.
            Driving<frmRoomManagement>(f =>
            {
                TreeView rooms = Get<TreeView>(f, "RoomsTree");
                rooms.SelectedNode = Node(rooms.Nodes, "R" + tag);
                Get<Button>(f, "button2").PerformClick();
                Get<Button>(f, "button1").PerformClick();
            }, () => Tool(s, "toolBarRoomList", "RoomToolBar_ButtonClick", 0));

            if (fresh)
                Db("INSERT INTO Course (CourseCode, CourseName, CourseGroup, Description, DefaultSection, DefaultSize, DefaultDuration, ClassFrequency) VALUES (?, ?, 0, '', 1, 30, 60, 1)", "C" + tag, "Course " + tag);
            // Lecturers are inserted on every call, so a call with a reused tag must pass no
            // lecturers or new codes, as the merge tests do, to avoid duplicate lecturer codes.
            foreach (string l in lecturers)
                Db("INSERT INTO Lecturer (LecturerCode, LecturerName, LecturerGroup, Description) VALUES (?, ?, 0, '')", l, l);
            // For lecturer i the section name is 'A' + i, so 0 gives A and 1 gives B. That
            // lecturer is selected before button1 adds the section, and button2 is pressed once
            // after all sections.
            Driving<frmCourseManagement>(f =>
            {
                TreeView courses = Get<TreeView>(f, "CoursesTree");
                TreeView lecs = Get<TreeView>(f, "LecturersTree");
                courses.SelectedNode = Node(courses.Nodes, "C" + tag);
                for (int i = 0; i < lecturers.Length; i++)
                {
                    Get<TextBox>(f, "SectionName").Text = ((char)('A' + i)).ToString();
                    foreach (TreeNode n in lecs.Nodes)
                        if (n.Tag is clsLecturer && ((clsLecturer)n.Tag).LecturerCode == lecturers[i]) lecs.SelectedNode = n;
                    Get<Button>(f, "button1").PerformClick();
                }
                Get<Button>(f, "button2").PerformClick();
            }, () => Tool(s, "toolBarCourseList", "ToolBarCourseList_ButtonClick", 0));
            return s;
        }

        // The main window behind the licence check, and a fresh tag for the test's own data.
        static void Run(Action<frmContainer, string> test)
        {
            // Tag() is called once per run, not once per SmallTimetable, so a test that needs a
            // second set of fresh codes calls Tag() itself.
            Run(main => test(main, Tag()));
        }

        /// <summary>
        /// Walks the window's section list from FirstNode through nextNode until null, keeping list
        /// order. The tests rely on that order to find A before B.
        /// </summary>
        static ArrayList Sections(frmSchedule s)
        {
            ArrayList all = new ArrayList();
            for (clsSection x = Get<clsSectionList>(s, "theSectionList").FirstNode(); x != null; x = x.nextNode)
                all.Add(x);
            return all;
        }

        /// <summary>
        /// Lists only the sections held directly by the group tagged on this node, each as course
        /// code plus section name, such as "C" + tag + "A". Sections inside child groups are not
        /// included, so the root can read empty once everything has moved into subgroups.
        /// </summary>
        static ArrayList InGroup(TreeNode group)
        {
            ArrayList all = new ArrayList();
            for (clsSectionInGroup x = ((clsGroup)group.Tag).sectionList.FirstNode(); x != null; x = x.nextNode)
                all.Add(x.theSection.CourseCode + x.theSection.sectionName);
            return all;
        }

        // Timetable window with a "New Group" added under the root by the group toolbar.
        static TreeNode NewGroup(frmSchedule s)
        {
            // The root is selected first so that the group toolbar's first button adds the new
            // group beneath it; the new group is then the root's last child.
            TreeView tree = Get<TreeView>(s, "groupTree");
            tree.SelectedNode = tree.Nodes[0];
            Tool(s, "toolBarCourseGroupList", "ToolBarCourseGroupList_ButtonClick", 0);
            return tree.Nodes[0].LastNode;
        }

        // Double-click on the first room's first time slot of Monday, adding this section there.
        static void ManualAdd(frmSchedule s, clsSection section)
        {
            // DayScheduleList[0] is Monday's list. X is 5 pixels past the first column, the time
            // label column, so it falls in the first slot column. Y is 2 pixels into the first
            // row.
            ListView day = (ListView)s.DayScheduleList[0];
            Get<TabControl>(s, "TabDayList").SelectedIndex = 0;
            Set(s, "_mouseX", day.Items[0].Bounds.Left + day.Columns[0].Width + 5);
            Set(s, "_mouseY", day.Items[0].Bounds.Top + 2);
            // Clicking the menu item asks a question that is answered Yes, and frmManualAddCourse
            // opens. Among its unassigned items only this section is selected; AddCourse_Click
            // takes it and AddBtn places it.
            Driving<frmManualAddCourse>(f =>
            {
                foreach (ListViewItem item in Get<ListView>(f, "UnassignList").Items)
                    item.Selected = item.Tag == section;
                Click(f, "AddCourse_Click");
                Get<Button>(f, "AddBtn").PerformClick();
            }, () => Answering("Yes", () => Click(s, "manualAddCourse_Click")));
        }

        [Fact]
        public void SectionPropertiesChangeTheSectionAndItsLecturer()
        {
            Run((main, tag) =>
            {
                frmSchedule s = SmallTimetable(main, tag, "L1" + tag, "L2" + tag);
                ListView list = Get<ListView>(s, "courseList");
                clsSection a = (clsSection)Sections(s)[0];
                // Tab 1 with course tab 2 brings the course list forward. The test asserts that
                // the list holds the focus with section A selected before it presses toolbar
                // button 1, which opens the section's properties.
                Get<TabControl>(s, "tabControlSchedular").SelectedIndex = 1;
                s.CourseTab.SelectedIndex = 2;
                list.Focus();
                a.ItemAtListView.Selected = true;
                Assert.True(list.Focused);
                // In the dialog the name becomes Z, the size 25 and the lecturer L2. L1 then
                // teaches nothing and leaves the window's lecturer list, while L2 teaches both
                // sections.
                Driving<frmCourseManagement>(f =>
                {
                    Get<TextBox>(f, "SectionName").Text = "Z";
                    Get<TextBox>(f, "ClassSize").Text = "25";
                    TreeView lecs = Get<TreeView>(f, "LecturersTree");
                    foreach (TreeNode n in lecs.Nodes)
                        if (n.Tag is clsLecturer && ((clsLecturer)n.Tag).LecturerCode == "L2" + tag) lecs.SelectedNode = n;
                    Get<Button>(f, "button1").PerformClick();
                }, () => Tool(s, "toolBarCourseList", "ToolBarCourseList_ButtonClick", 1));
                Assert.Equal("Z", a.sectionName);
                Assert.Equal(25, a.sectionSize);
                Assert.Equal("L2" + tag, a.GetLecturerName());
                // SubItems 3 and 5 of the row are the Section and Lecturer columns, matching the
                // header order in the last test.
                Assert.Equal("Z", a.ItemAtListView.SubItems[3].Text);
                Assert.Equal("L2" + tag, a.ItemAtListView.SubItems[5].Text);
                Assert.Null(s.lecturerList.getLecturer("L1" + tag));
                Assert.Equal(2, s.lecturerList.getLecturer("L2" + tag).SectionTaught.Count);
            });
        }

        [Fact]
        public void ManualAddPlacesTheSectionInTheSlot()
        {
            Run((main, tag) =>
            {
                frmSchedule s = SmallTimetable(main, tag, "L1" + tag);
                clsSection a = (clsSection)Sections(s)[0];
                // Tuesday's time label column holds no slot: nothing is offered there (not Monday's
                // last hour)
                ListView tuesday = (ListView)s.DayScheduleList[1];
                Get<TabControl>(s, "TabDayList").SelectedIndex = 1;
                // X = Left + 5 falls inside Tuesday's time label column.
                Set(s, "_mouseX", tuesday.Items[0].Bounds.Left + 5);
                Set(s, "_mouseY", tuesday.Items[0].Bounds.Top + 2);
                // The assert expects Driving to fail with xUnit's TrueException, because no
                // frmManualAddCourse opens for that point.
                Assert.Throws<Xunit.Sdk.TrueException>(() => Driving<frmManualAddCourse>(f => { }, () => Click(s, "manualAddCourse_Click")));
                // recordFailure first puts the section into the failure list, so the empty list
                // checked below shows that placing it by hand removes it from there.
                Call(s, "recordFailure", a, 4, 1, "");
                ManualAdd(s, a);
                Assert.Empty(Get<ListView>(s, "failureList").Items);
                // theSlot holds slot index 0, Monday's first slot, and that slot's first course is
                // this section.
                Assert.Equal(new ArrayList { 0 }, a.theSlot);
                Assert.Same(a, ((clsSlot)s.slotList[0]).GetCourse(0));
                Assert.Contains("C" + tag, ((ListView)s.DayScheduleList[0]).Items[0].SubItems[1].Text);
                // the report counts it on Monday, in its first hour, and in Monday's room usage
                Tool(s, "toolBarCourseList", "ToolBarCourseList_ButtonClick", 2);
                Assert.Equal("100%", Get<Panel>(s, "pnlDayReport").Controls["labelCourseUse30"].Text);
                Get<ComboBox>(s, "comboBoxReportDay").SelectedItem = "Monday";
                Assert.Equal("100%", Get<Panel>(s, "pnlDayReport").Controls["labelCourseDayUse30"].Text);
                Get<ComboBox>(s, "comboBoxRoomUsage").SelectedItem = "By Day";
                Assert.Equal("25%", Get<Panel>(s, "pnlRoomUsage").Controls["labelRoomUse30"].Text);
            });
        }

        // Find Lecturer on the second hour of a two-hour course: the lecturer picked replaces the
        // course's own.
        [Fact]
        public void FindLecturerOnACellReplacesTheLecturerOfItsCourse()
        {
            Run((main, tag) =>
            {
                frmSchedule s = SmallTimetable(main, tag, "L1" + tag, "L2" + tag);
                clsSection a = (clsSection)Sections(s)[0];
                // A 120-minute duration spans the first two Monday slots. X is then moved one
                // column further, past the label and first slot columns, so Find Lecturer acts on
                // the second hour.
                a.sectionDuration = 120;
                ManualAdd(s, a);
                ListView day = (ListView)s.DayScheduleList[0];
                Set(s, "_mouseX", day.Items[0].Bounds.Left + day.Columns[0].Width + day.Columns[1].Width + 5);
                // Only the row whose second column starts with L2's code is selected, and
                // ReplaceBtn puts that lecturer on the course.
                Driving<frmLecturerList>(f =>
                {
                    foreach (ListViewItem item in Get<ListView>(f, "LecturerListView").Items)
                        item.Selected = item.SubItems[1].Text.StartsWith("L2" + tag);
                    Get<Button>(f, "ReplaceBtn").PerformClick();
                }, () => Click(s, "BtnFindLecturer_Click"));
                Assert.Equal("L2" + tag, a.GetLecturerName());
            });
        }

        // Find on the lecturers' tab ends, found or not, on a list shorter than the last hit, and
        // on an empty one.
        [Fact]
        public void FindLecturerEndsOnAShrunkOrEmptyList()
        {
            Run((main, tag) =>
            {
                frmSchedule s = SmallTimetable(main, tag, "L1" + tag, "L2" + tag);
                ListView lecturers = Get<ListView>(s, "lecturerSectionListView");
                // Passing false finds L2 and selects its row, index 1, in the lecturers list.
                Assert.True(s.FindLecturer("L2" + tag, false));
                Assert.True(lecturers.Items[1].Selected);
                TreeView tree = Get<TreeView>(s, "groupTree");
                Get<TabControl>(s, "tabControlSchedular").SelectedIndex = 1;
                tree.Focus();
                // Deleting section 1 and then section 0 (toolbar button 3 with the tree focused,
                // confirmed Yes) leaves one lecturer row and then none. After each deletion a
                // search for an absent name runs on a background thread, and Join fails the test
                // if it has not returned within 5000 ms.
                foreach (int count in new[] { 1, 0 })
                {
                    tree.SelectedNode = ((clsSection)Sections(s)[count]).ItemAtTreeView;
                    Answering("Yes", () => Tool(s, "toolBarCourseGroupList", "ToolBarCourseGroupList_ButtonClick", 3));
                    Assert.Equal(count, lecturers.Items.Count);
                    System.Threading.Thread find = new System.Threading.Thread(() => s.FindLecturer("nobody", true));
                    // A background thread does not keep the process alive if the search never
                    // returns.
                    find.IsBackground = true;
                    find.Start();
                    Assert.True(find.Join(5000));
                }
            });
        }

        [Fact]
        public void CreatingTheTimetableAgainAsksBeforeItRemovesTheAssignments()
        {
            Run((main, tag) =>
            {
                frmSchedule s = SmallTimetable(main, tag, "L1" + tag);
                clsSection a = (clsSection)Sections(s)[0];
                ManualAdd(s, a);
                // Checking Wednesday changes the day structure. Answering No to re-creating keeps
                // two day tabs and the section's slot.
                Get<CheckBox>(s, "AllDayWednesday").Checked = true;
                Answering("No", () => Click(s, "cmdCreateSchedule_Click"));
                Assert.Equal(2, Get<TabControl>(s, "TabDayList").TabPages.Count);
                Assert.Equal(new ArrayList { 0 }, a.theSlot);
                // Yes rebuilds with three days: 3 days × 4 slots × 1 room = 12 slots. The section
                // loses its slot and the first slot is empty.
                Answering("Yes", () => Click(s, "cmdCreateSchedule_Click"));
                Assert.Equal(3, Get<TabControl>(s, "TabDayList").TabPages.Count);
                Assert.Equal(12, s.slotList.Count);
                Assert.Empty(a.theSlot);
                Assert.Equal(0, ((clsSlot)s.slotList[0]).TotalCourse());
            });
        }

        [Fact]
        public void PasteMergeRefusesTheSameWindowAndAnotherStructure()
        {
            Run((main, tag) =>
            {
                frmSchedule source = SmallTimetable(main, tag, "L1" + tag);
                TreeView tree = Get<TreeView>(source, "groupTree");
                tree.SelectedNode = ((clsSection)Sections(source)[0]).ItemAtTreeView;
                // Paste special into the window the section was copied from ends in a message
                // answered OK, and that window keeps its one section.
                Click(main, "copyToolStripMenuItemClick");
                Answering("OK", () => Click(main, "pasteSpecialMenuItemClick"));
                Assert.Single(Sections(source));
                // A second window with a fresh tag and no lecturers starts without sections and
                // becomes the active child.
                frmSchedule other = SmallTimetable(main, Tag());
                Assert.Same(other, main.ActiveMdiChild);
                Get<TreeView>(other, "groupTree").SelectedNode = Get<TreeView>(other, "groupTree").Nodes[0];
                // Both paste special and plain paste into this window end in messages answered OK,
                // and no section is added.
                Answering("OK", () => Click(main, "pasteSpecialMenuItemClick"));
                Answering("OK", () => Click(main, "pasteFromTable"));
                Assert.Empty(Sections(other));
            });
        }

        // Copies the window's first section, then merges it into the root of the target window,
        // answering any question with answer.
        static void MergeFirstSection(frmContainer main, frmSchedule source, frmSchedule target, string answer = "OK")
        {
            // Each window is activated before its own step, because copy and paste are clicked on
            // the main window. DoEvents lets the activation be processed before the target's root
            // is selected.
            source.Activate();
            Get<TreeView>(source, "groupTree").SelectedNode = ((clsSection)Sections(source)[0]).ItemAtTreeView;
            Click(main, "copyToolStripMenuItemClick");
            target.Activate();
            Application.DoEvents();
            Get<TreeView>(target, "groupTree").SelectedNode = Get<TreeView>(target, "groupTree").Nodes[0];
            // Paste special opens frmMergeTimetable, which is accepted with OkBtn; any message
            // raised around it gets answer.
            Driving<frmMergeTimetable>(f => Get<Button>(f, "OkBtn").PerformClick(),
                () => Answering(answer, () => Click(main, "pasteSpecialMenuItemClick")));
        }

        /// <summary>
        /// Returns the first section that is not the given one, or null if there is none; with two
        /// sections it is the other one.
        /// </summary>
        static clsSection Other(frmSchedule s, clsSection than)
        {
            foreach (clsSection x in Sections(s))
                if (x != than) return x;
            return null;
        }

        [Fact]
        public void PasteMergeKeepsTheSlotOnlyWhereItIsFree()
        {
            Run((main, tag) =>
            {
                frmSchedule source = SmallTimetable(main, tag, "L1" + tag);
                ManualAdd(source, (clsSection)Sections(source)[0]);
                // The same tag with no lecturers gives a window with the same room and course but
                // no sections.
                frmSchedule empty = SmallTimetable(main, tag);
                MergeFirstSection(main, source, empty);
                clsSection placed = (clsSection)Sections(empty)[0];
                // The merged copy keeps slot 0 because that slot is free in the empty window.
                Assert.Equal(new ArrayList { 0 }, placed.theSlot);
                Assert.Same(placed, ((clsSlot)empty.slotList[0]).GetCourse(0));

                // Here slot 0 already holds L2's own section. The merged L1 section is therefore
                // left without a slot and shows in the failure list, and slot 0 still holds only
                // the own section.
                frmSchedule taken = SmallTimetable(main, tag, "L2" + tag);
                clsSection own = (clsSection)Sections(taken)[0];
                ManualAdd(taken, own);
                MergeFirstSection(main, source, taken);
                clsSection failed = Other(taken, own);
                Assert.Equal("L1" + tag, failed.GetLecturerName());
                Assert.Empty(failed.theSlot);
                Assert.Same(failed, Get<ListView>(taken, "failureList").Items[0].Tag);
                Assert.Equal(1, ((clsSlot)taken.slotList[0]).TotalCourse());
                Assert.Same(own, ((clsSlot)taken.slotList[0]).GetCourse(0));
            });
        }

        [Fact]
        public void CopyAndPasteOfAGroupCopiesItsSections()
        {
            Run((main, tag) =>
            {
                frmSchedule s = SmallTimetable(main, tag, "L1" + tag);
                TreeView tree = Get<TreeView>(s, "groupTree");
                TreeNode group = NewGroup(s);
                tree.SelectedNode = ((clsSection)Sections(s)[0]).ItemAtTreeView;
                // The section is cut into the new group, and the group is then copied and pasted
                // into the root. The root ends with two child groups holding one section each, and
                // no section directly.
                Click(main, "menuItemCut_Click");
                tree.SelectedNode = group;
                Click(main, "pasteFromTable");
                tree.SelectedNode = group;
                Click(main, "copyToolStripMenuItemClick");
                tree.SelectedNode = tree.Nodes[0];
                Click(main, "pasteFromTable");
                clsGroup root = (clsGroup)tree.Nodes[0].Tag;
                Assert.Equal(2, root.childList.CountNode());
                Assert.Equal(2, Sections(s).Count);
                foreach (TreeNode n in tree.Nodes[0].Nodes)
                    Assert.Single(InGroup(n));
                Assert.Empty(InGroup(tree.Nodes[0]));
            });
        }

        [Fact]
        public void AddingASectionTwiceIsRefused()
        {
            Run((main, tag) =>
            {
                frmSchedule s = SmallTimetable(main, tag, "L1" + tag);
                // SmallTimetable already made section A for this course, so pressing button1 with
                // the name A brings a message answered OK. The section list, course list and root
                // group still hold one section.
                Driving<frmCourseManagement>(f =>
                {
                    TreeView courses = Get<TreeView>(f, "CoursesTree");
                    courses.SelectedNode = Node(courses.Nodes, "C" + tag);
                    Get<TextBox>(f, "SectionName").Text = "A";
                    Answering("OK", () => { Get<Button>(f, "button1").PerformClick(); return null; });
                    Get<Button>(f, "button2").PerformClick();
                }, () => Tool(s, "toolBarCourseList", "ToolBarCourseList_ButtonClick", 0));
                Assert.Single(Sections(s));
                Assert.Single(Get<ListView>(s, "courseList").Items);
                Assert.Single(InGroup(Get<TreeView>(s, "groupTree").Nodes[0]));
            });
        }

        [Fact]
        public void DeletingAGroupRemovesItsSections()
        {
            Run((main, tag) =>
            {
                frmSchedule s = SmallTimetable(main, tag, "L1" + tag, "L2" + tag);
                TreeView tree = Get<TreeView>(s, "groupTree");
                // Section A is placed in slot 0 and then cut into the new group. Deleting the
                // group removes A from the sections, from its slot and, with L1 now teaching
                // nothing, from the lecturer list; B stays at the root.
                TreeNode group = NewGroup(s);
                clsSection a = (clsSection)Sections(s)[0];
                ManualAdd(s, a);
                tree.SelectedNode = a.ItemAtTreeView;
                Click(main, "menuItemCut_Click");
                tree.SelectedNode = group;
                Click(main, "pasteFromTable");
                Get<TabControl>(s, "tabControlSchedular").SelectedIndex = 1;
                s.CourseTab.SelectedIndex = 0;
                tree.Focus();
                tree.SelectedNode = group;
                // Button 3's text is checked first so that the press below is known to be Delete.
                Assert.Equal("Delete", Get<ToolBar>(s, "toolBarCourseGroupList").Buttons[3].Text);
                Answering("Yes", () => Tool(s, "toolBarCourseGroupList", "ToolBarCourseGroupList_ButtonClick", 3));
                Assert.Equal(new ArrayList { Other(s, a) }, Sections(s));
                Assert.Equal(0, ((clsGroup)tree.Nodes[0].Tag).childList.CountNode());
                // The root's childList is empty, but the root still has one tree node, B's section
                // node.
                Assert.Single(tree.Nodes[0].Nodes);
                Assert.Equal(0, ((clsSlot)s.slotList[0]).TotalCourse());
                Assert.Null(s.lecturerList.getLecturer("L1" + tag));
            });
        }

        [Fact]
        public void ChangeSectionDetailInGroupMovesItsSectionsToTheCourseGroup()
        {
            Run((main, tag) =>
            {
                frmSchedule s = SmallTimetable(main, tag, "L1" + tag);
                // AddNewCourseGroup puts a course group at index 0 of courseGroupList. The mouse
                // is placed on the root node before the menu item is clicked.
                Call(s, "AddNewCourseGroup");
                clsCourseGroup group = (clsCourseGroup)Get<ArrayList>(s, "courseGroupList")[0];
                TreeNode root = Get<TreeView>(s, "groupTree").Nodes[0];
                Set(s, "_mouseX", root.Bounds.X + 2);
                Set(s, "_mouseY", root.Bounds.Y + 2);
                // Choosing the course group in the dialog and pressing OK moves the root's section
                // into it: sectionGroupView becomes that group, and getSection(0) returns the
                // section.
                Driving<frmChangeSectionDetailInGroup>(f =>
                {
                    Get<ComboBox>(f, "GroupCombo").SelectedItem = group.Name;
                    Click(f, "OkBtn_Click");
                }, () => Answering("Yes", () => Click(s, "ChangeSectionDetailInGroup_Click")));
                clsSection a = (clsSection)Sections(s)[0];
                Assert.Same(group, a.sectionGroupView);
                Assert.Same(a, group.getSection(0));
            });
        }

        [Fact]
        public void CutAndPasteMovesTheSectionIntoTheGroup()
        {
            Run((main, tag) =>
            {
                frmSchedule s = SmallTimetable(main, tag, "L1" + tag, "L2" + tag);
                TreeView tree = Get<TreeView>(s, "groupTree");
                TreeNode group = NewGroup(s);
                clsSection a = (clsSection)Sections(s)[0];
                // a drag reads its image; the root is never dragged
                Call(s, "treeView1_ItemDrag", tree, new ItemDragEventArgs(MouseButtons.Left, tree.Nodes[0]));
                Assert.Null(Get<TreeNode>(s, "dragSourceNode"));
                tree.SelectedNode = a.ItemAtTreeView;
                Click(main, "menuItemCut_Click");
                // menuItem68 is enabled while a cut is pending and disabled again once the cut has
                // been pasted.
                Assert.True(main.menuItem68.Enabled);
                tree.SelectedNode = group;
                Click(main, "pasteFromTable");
                Assert.Equal(new ArrayList { "C" + tag + "A" }, InGroup(group));
                Assert.Equal(new ArrayList { "C" + tag + "B" }, InGroup(tree.Nodes[0]));
                Assert.Same(group, a.ItemAtTreeView.Parent);
                Assert.Equal(2, Sections(s).Count);
                Assert.False(main.menuItem68.Enabled);

                // dragged (as ItemDrag keeps it) and dropped where the pointer shows the root
                Get<TabControl>(s, "tabControlSchedular").SelectedIndex = 1;
                s.CourseTab.SelectedIndex = 0;
                // dragSourceNode is set by hand as ItemDrag would set it for a section. The event
                // carries the root's position in screen coordinates, and DragOver and DragDrop
                // both receive that event.
                Set(s, "dragSourceNode", a.ItemAtTreeView);
                System.Drawing.Point p = tree.PointToScreen(new System.Drawing.Point(tree.Nodes[0].Bounds.X + 2, tree.Nodes[0].Bounds.Y + 2));
                DragEventArgs e = new DragEventArgs(new DataObject(DataFormats.Bitmap, new System.Drawing.Bitmap(1, 1)), 0, p.X, p.Y, DragDropEffects.All, DragDropEffects.Move);
                Call(s, "treeView1_DragOver", null, e);
                Call(s, "treeView1_DragDrop", null, e);
                // After the drop both sections are back in the root, A listed before B, and the
                // group is empty.
                Assert.Equal(new ArrayList { "C" + tag + "A", "C" + tag + "B" }, InGroup(tree.Nodes[0]));
                Assert.Empty(InGroup(group));
            });
        }

        [Fact]
        public void CopyAndPasteAddsACopyOfTheSectionToTheGroup()
        {
            Run((main, tag) =>
            {
                frmSchedule s = SmallTimetable(main, tag, "L1" + tag);
                TreeView tree = Get<TreeView>(s, "groupTree");
                TreeNode group = NewGroup(s);
                clsSection a = (clsSection)Sections(s)[0];
                tree.SelectedNode = a.ItemAtTreeView;
                Click(main, "copyToolStripMenuItemClick");
                tree.SelectedNode = group;
                Click(main, "pasteFromTable");
                ArrayList all = Sections(s);
                Assert.Equal(2, all.Count);
                // The test does not assume an order in the section list; the copy is whichever
                // entry is not a.
                clsSection copy = (clsSection)all[0] == a ? (clsSection)all[1] : (clsSection)all[0];
                Assert.Equal(a.CourseCode, copy.CourseCode);
                // The copy keeps the course and lecturer but gets a section name different from
                // A's.
                Assert.NotEqual(a.sectionName, copy.sectionName);
                Assert.Equal("L1" + tag, copy.GetLecturerName());
                Assert.Equal(new ArrayList { copy.CourseCode + copy.sectionName }, InGroup(group));
                Assert.Equal(new ArrayList { "C" + tag + "A" }, InGroup(tree.Nodes[0]));
                Assert.Equal(2, Get<ListView>(s, "courseList").Items.Count);
            });
        }

        [Fact]
        public void PasteMergeCopiesTheSectionIntoAnotherTimetableOfTheSameStructure()
        {
            Run((main, tag) =>
            {
                frmSchedule source = SmallTimetable(main, tag, "L1" + tag);
                // The same tag with no lecturers gives a window with the same room and course and
                // no sections.
                frmSchedule target = SmallTimetable(main, tag);
                Assert.Empty(Sections(target));
                source.Activate();
                Application.DoEvents();
                TreeView tree = Get<TreeView>(source, "groupTree");
                tree.SelectedNode = ((clsSection)Sections(source)[0]).ItemAtTreeView;
                Click(main, "copyToolStripMenuItemClick");
                target.Activate();
                Application.DoEvents();
                Assert.Same(target, main.ActiveMdiChild);
                TreeView targetTree = Get<TreeView>(target, "groupTree");
                targetTree.SelectedNode = targetTree.Nodes[0];
                Driving<frmMergeTimetable>(f => Get<Button>(f, "OkBtn").PerformClick(),
                    () => Click(main, "pasteSpecialMenuItemClick"));
                ArrayList merged = Sections(target);
                Assert.Single(merged);
                Assert.Equal("C" + tag, ((clsSection)merged[0]).CourseCode);
                Assert.Equal("L1" + tag, ((clsSection)merged[0]).GetLecturerName());
                Assert.Same(targetTree.Nodes[0], ((clsSection)merged[0]).ItemAtTreeView.Parent);
                Assert.Single(Sections(source));

                // refused at the destination's constraint question, the merge leaves no copy
                ((clsGroup)targetTree.Nodes[0].Tag).TimeSlotConstraint = 1;
                MergeFirstSection(main, source, target, "No");
                Assert.Single(Sections(target));
            });
        }

        [Fact]
        public void DeleteRemovesTheSectionFromTheTreeAndTheLists()
        {
            Run((main, tag) =>
            {
                frmSchedule s = SmallTimetable(main, tag, "L1" + tag, "L2" + tag);
                TreeView tree = Get<TreeView>(s, "groupTree");
                // The test asserts that the group tree holds the focus with section A selected
                // before toolbar button 3 deletes it; B then remains in every list.
                Get<TabControl>(s, "tabControlSchedular").SelectedIndex = 1;
                tree.Focus();
                tree.SelectedNode = ((clsSection)Sections(s)[0]).ItemAtTreeView;
                Assert.True(tree.Focused);
                Answering("Yes", () => Tool(s, "toolBarCourseGroupList", "ToolBarCourseGroupList_ButtonClick", 3));
                Assert.Single(Sections(s));
                Assert.Equal(new ArrayList { "C" + tag + "B" }, InGroup(tree.Nodes[0]));
                Assert.Single(Get<ListView>(s, "courseList").Items);
            });
        }

        [Fact]
        public void FindSelectsTheSectionOfTheLecturerSought()
        {
            Run((main, tag) =>
            {
                frmSchedule s = SmallTimetable(main, tag, "L1" + tag, "L2" + tag);
                Get<TabControl>(s, "tabControlSchedular").SelectedIndex = 1;
                s.CourseTab.SelectedIndex = 0;
                // doFind returns with frmFind open, so the form is found in Application.OpenForms
                // and disposed in finally even if an assert fails.
                Click(main, "doFind");
                frmFind find = null;
                foreach (Form f in Application.OpenForms)
                    if (f is frmFind) find = (frmFind)f;
                Assert.NotNull(find);
                try
                {
                    // Lowercase "l2" finds L2's section B, so the match ignores case.
                    Get<TextBox>(find, "FindText").Text = "l2" + tag;
                    Get<Button>(find, "OkBtn").PerformClick();
                    Assert.Equal("B", ((clsSectionInGroup)Get<TreeView>(s, "groupTree").SelectedNode.Tag).theSection.sectionName);
                    Get<TextBox>(find, "FindText").Text = "c" + tag;
                    // Searching the course code continues after the last hit and wraps: from B it
                    // goes to A, then B, then back to A.
                    foreach (string next in new[] { "A", "B", "A" })
                    {
                        Get<Button>(find, "OkBtn").PerformClick();
                        Assert.Equal(next, ((clsSectionInGroup)Get<TreeView>(s, "groupTree").SelectedNode.Tag).theSection.sectionName);
                    }
                    Get<TextBox>(find, "FindText").Text = "nothing" + tag;
                    // A search with no match brings a message answered OK. After Cancel the text
                    // is still kept in previousSearchText.
                    Answering("OK", () => { Get<Button>(find, "OkBtn").PerformClick(); return null; });
                    Get<Button>(find, "CancelBtn").PerformClick();
                    Assert.Equal("nothing" + tag, s.previousSearchText);
                }
                finally
                {
                    find.Dispose();
                }
            });
        }

        [Fact]
        public void CreateBlankTimetableThenAddRoomCourseAndSections()
        {
            Run((main, tag) =>
            {
                frmSchedule s = SmallTimetable(main, tag, "L1" + tag, "L2" + tag);
                // 480 and 720 are 8:00 AM and 12:00 PM in minutes from midnight, and 60 is the
                // slot length in minutes.
                Assert.Equal(new[] { 480, 720, 60 }, new[] { s.GeneralData.StartTime, s.GeneralData.EndTime, s.GeneralData.DurationPerSlot });
                TabControl days = Get<TabControl>(s, "TabDayList");
                Assert.Equal(new[] { "Monday", "Tuesday" }, new[] { days.TabPages[0].Text, days.TabPages[1].Text });
                ListView monday = (ListView)s.DayScheduleList[0];
                // Monday's list has the label column plus four slot columns. Two days of four
                // slots for one room make 8 slots.
                Assert.Equal(5, monday.Columns.Count);
                Assert.Equal("08:00 AM - 09:00 AM", monday.Columns[1].Text);
                Assert.Equal(8, s.slotList.Count);
                Assert.Equal("R" + tag, s.roomList.GetRoom(0).RoomCode);
                ArrayList all = Sections(s);
                Assert.Equal(2, all.Count);
                Assert.Equal(new[] { "A", "B" }, new[] { ((clsSection)all[0]).sectionName, ((clsSection)all[1]).sectionName });
                Assert.Equal(new[] { "L1" + tag, "L2" + tag }, new[] { ((clsSection)all[0]).GetLecturerName(), ((clsSection)all[1]).GetLecturerName() });
                Assert.Equal(new[] { 30, 60 }, new[] { ((clsSection)all[0]).sectionSize, ((clsSection)all[0]).sectionDuration });
                Assert.Equal(2, s.lecturerList.CountNode());
                ListView list = Get<ListView>(s, "courseList");
                Assert.Equal(2, list.Items.Count);
                Assert.Equal(2, InGroup(Get<TreeView>(s, "groupTree").Nodes[0]).Count);
                // each Course-tab header names the cells under it, grouped (Show Lecturer) or not
                clsSection a = (clsSection)all[0];
                // The expected text for each header comes from the course row SmallTimetable
                // inserted: size 30, frequency 1, and duration 60 shown as 1 H 0 M.
                Dictionary<string, string> cell = new Dictionary<string, string> { { "No", "1" }, { "Code", a.CourseCode }, { "Course Name", a.CourseName },
                    { "Section", "A" }, { "Room Type", a.roomType }, { "Lecturer", "L1" + tag }, { "Size", "30" }, { "Duration", "1 H 0 M" }, { "Frequency", "1" } };
                // Toolbar buttons 3 and 4 switch the list's layout. In each layout, every cell of
                // the first row is matched by its header text, not by position.
                foreach (int button in new[] { 3, 4 })
                {
                    Tool(s, "toolBarCourseList", "ToolBarCourseList_ButtonClick", button);
                    Assert.Equal(cell.Count, list.Columns.Count);
                    for (int c = 0; c < list.Columns.Count; c++)
                        Assert.Equal(cell[list.Columns[c].Text], list.Items[0].SubItems[c].Text);
                }

                // the room added again is refused
                List<string> said = new List<string>();
                Driving<frmRoomManagement>(f =>
                {
                    TreeView rooms = Get<TreeView>(f, "RoomsTree");
                    rooms.SelectedNode = Node(rooms.Nodes, "R" + tag);
                    Answering("OK", () => { Get<Button>(f, "button2").PerformClick(); return null; }, said);
                }, () => Tool(s, "toolBarRoomList", "RoomToolBar_ButtonClick", 0));
                Assert.Equal(new List<string> { "The Room already exist in the list." }, said);
            });
        }
    }
}
