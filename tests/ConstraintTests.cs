/*
 * Drives the scheduler's timetable commands by calling the forms' private handlers and methods on
 * a small timetable that is built the same way for every test. Timetable makes the lecturers,
 * rooms, day settings, a constraint group and three sections, and places two of those sections.
 * OnTimetable passes the container, the schedule and the run's id to each test and disposes the
 * container afterwards. Section, PointAt and Excluded read the resulting state back. Each dialog
 * is filled by one lambda while a second lambda opens it. Every code carries the run's id, so rows
 * made by other runs never share a code.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Scheduler;
using Xunit;

namespace Scheduler.Tests
{
    // Timetable jobs on a small timetable made through the program: constraints and lecturer
    // preferences, lock, include/exclude, hide/show, highlight, synchronize data.
    public class ConstraintTests : Support
    {
        // New window; rooms R1 (any type), R2 (a new type); blank timetable; a new constraint group
        // holding sections A1 (lecturer L1), A2 (L1), B1 (L2);
        // A1 placed on day 0, first time, room 0, and B1 on day 0, second time, room 1.
        static frmSchedule Timetable(out frmContainer main, out string id, bool withBreak = false)
        {
            // Six hex characters of a fresh GUID, appended to every code and name, e.g. "L1" + id.
            // Later lookups such as Section(s, "A" + id, "1") depend on this suffix.
            id = Guid.NewGuid().ToString("N").Substring(0, 6);
            // An out parameter can't be used inside a lambda, so the room and course dialogs'
            // lambdas read this copy instead of id.
            string tag = id;
            // The course dialog later picks lecturers by matching "L1"/"L2" plus the tag in its
            // tree, so both lecturers are written before the container opens.
            Db("INSERT INTO Lecturer (LecturerCode, LecturerName, LecturerGroup, Description) VALUES (?, ?, 0, '')", "L1" + id, "Lect1 " + id);
            Db("INSERT INTO Lecturer (LecturerCode, LecturerName, LecturerGroup, Description) VALUES (?, ?, 0, '')", "L2" + id, "Lect2 " + id);
            // Copied to m for the same reason as tag: main is an out parameter and the lambdas
            // below need the container.
            frmContainer m = main = ContainerTests.OpenContainer();
            Click(m, "menuItemNew_Click");
            frmSchedule s = (frmSchedule)m.ActiveMdiChild;
            Driving<frmRoomManagement>(f =>
            {
                foreach (string r in new string[] { "R1", "R2" })
                {
                    Get<TextBox>(f, "RoomCode").Text = r + tag;
                    Get<TextBox>(f, "RoomName").Text = "Room " + r + tag;
                    Get<TextBox>(f, "RoomCapacity").Text = "30";
                    // R1 accepts any room type; R2 gets a type named after the run, which the
                    // synchronize test later looks up in RoomType.
                    Get<ComboBox>(f, "RoomType").Text = r == "R1" ? "-Any Type-" : "Type" + tag;
                    Click(f, "button2_Click");
                }
            }, () => Call(s, "ShowRoomManagement"));
            // Settings tab: 8 to 11 AM in one-hour slots, Monday and Tuesday.
            Get<NumericUpDown>(s, "StartHour").Value = 8;
            // Three one-hour slots a day (8-9, 9-10, 10-11), two days and two rooms make 12 slots
            // numbered day × 6 + time × 2 + room. The exclude tests count on this layout.
            Get<NumericUpDown>(s, "EndHour").Value = 11;
            Get<NumericUpDown>(s, "DurationHour").Value = 1;
            Get<CheckBox>(s, "AllDayMonday").Checked = true;
            Get<CheckBox>(s, "AllDayTuesday").Checked = true;
            if (withBreak)
            {
                // A break from 9 to 10 AM on all days.
                Get<NumericUpDown>(s, "BreakStartHour").Value = 9;
                Get<NumericUpDown>(s, "BreakEndHour").Value = 10;
                Get<TextBox>(s, "txtBreakDescription").Text = "Break";
                Click(s, "cmdAddBreak_Click");
            }
            // Yes confirms the blank timetable, which builds the days' lists and slots that Place
            // relies on.
            Answering("Yes", () => Click(m, "menuItemCreateBlankTimetable_Click"));
            // The sections go into a new group of the constraint tree.
            Call(s, "addGroup");
            TreeView groups = Get<TreeView>(s, "groupTree");
            // addGroup appends its node under the first root, so LastNode is the group just added;
            // selecting it is what sends the new sections there.
            groups.SelectedNode = groups.Nodes[0].LastNode;
            // A2 is added but never placed, so several tests use it as the section without a slot.
            AddSections(s, tag, "A1|1|1", "A2|1|1", "B1|2|1");
            Place(s, Section(s, "A" + id, "1"), 0, 1);
            // Column 1 is the first time column, so A1 lands in slot 0 (room 0, 8 AM) and B1 in
            // slot 3 (0 × 6 + 1 × 2 + 1).
            Place(s, Section(s, "B" + id, "1"), 1, 2);
            return s;
        }

        // Course-management dialog: one section per "course letter, section, lecturer, hours".
        static void AddSections(frmSchedule s, string tag, params string[] sections)
        {
            Driving<frmCourseManagement>(f =>
            {
                foreach (string sec in sections)
                {
                    // E.g. "B1|2|1" gives course "B" + tag, section "1", lecturer "L2" + tag and
                    // one class hour. A1 and A2 therefore share one course code.
                    string[] v = sec.Split('|');
                    Get<TextBox>(f, "CourseCode").Text = v[0].Substring(0, 1) + tag;
                    Get<TextBox>(f, "CourseName").Text = "Course " + v[0].Substring(0, 1);
                    Get<TextBox>(f, "SectionName").Text = v[0].Substring(1);
                    // Duration comes only from the hours field, with minutes 0: "C1|2|2" is a
                    // two-hour section, and B's one hour is later read back as DefaultDuration 60.
                    Get<NumericUpDown>(f, "ClassHour").Value = int.Parse(v[2]);
                    Get<NumericUpDown>(f, "ClassMin").Value = 0;
                    Get<TextBox>(f, "ClassSize").Text = "20";
                    Get<TextBox>(f, "FreqPerWeek").Text = "1";
                    Get<ComboBox>(f, "RoomType").Text = "-Any Type-";
                    TreeView lt = Get<TreeView>(f, "LecturersTree");
                    foreach (TreeNode n in lt.Nodes)
                        if (n.Text == "L" + v[1] + tag) lt.SelectedNode = n;
                    Click(f, "button1_Click");
                }
                Click(f, "button2_Click");
            }, () => Call(s, "AddCourse"));
        }

        static clsSection Section(frmSchedule s, string code, string name)
        {
            // Walks the section list from FirstNode through nextNode. The result is null when no
            // section has both the code and the name, and callers use it without checking.
            for (clsSection x = Get<clsSectionList>(s, "theSectionList").FirstNode(); x != null; x = x.nextNode)
                if (x.CourseCode == code && x.sectionName == name) return x;
            return null;
        }

        // Manual add through the slot's dialog: room row, time column of the day.
        static void Place(frmSchedule s, clsSection sec, int row, int column, int dayNo = 0, bool spanBreak = false)
        {
            // Rows of a day's list are rooms and columns are times, with column 0 not a time.
            // getSlotByIndex turns (day, row, column) into the slot number, e.g. (0, 1, 2) gives
            // 3.
            ListView day = (ListView)s.DayScheduleList[dayNo];
            int slotID = (int)Call(s, "getSlotByIndex", dayNo, row, column);
            Driving<frmManualAddCourse>(f =>
            {
                ListView u = Get<ListView>(f, "UnassignList");
                foreach (ListViewItem i in u.Items)
                    i.Selected = i.Tag == sec;
                Click(f, "AddCourse_Click");
                // The span-break choice is set after the section is moved across and before
                // AddBtn_Click, which is where it is read.
                Get<CheckBox>(f, "spanBreakChk").Checked = spanBreak;
                Click(f, "AddBtn_Click");
            }, () => Call(s, "manualPutCourse_Down", s.slotList[slotID], day.Items[row], column));
        }

        // Runs a test on the small timetable; the main window is disposed after.
        static void OnTimetable(Action<frmContainer, frmSchedule, string> test, bool withBreak = false)
        {
            frmContainer main;
            string id;
            frmSchedule s = Timetable(out main, out id, withBreak);
            try
            {
                // The finally block disposes the container even when an assertion throws inside
                // the test.
                test(main, s, id);
            }
            finally
            {
                main.Dispose();
            }
        }

        // The right-click point of the container's status list (showing all sections), on the row
        // of this section.
        static void PointAt(frmContainer main, clsSection sec)
        {
            // Showing "All" gives every section a row, including A2, which has no slot.
            Get<ComboBox>(main, "SearchCourseList").SelectedItem = "All";
            foreach (ListViewItem i in Get<ListView>(main, "TimetableCourseList").Items)
                if (i.Tag == sec)
                {
                    // Stores the container's click origin 2 pixels inside the section's row, as a
                    // right-click there would; the menu handlers act on the row at this point. If
                    // no row matches, the previous point stays.
                    Set(main, "TimetableListClickOrgX", i.Bounds.X + 2);
                    Set(main, "TimetableListClickOrgY", i.Bounds.Y + 2);
                }
        }

        static ArrayList Excluded(frmSchedule s)
        {
            // Holds the numbers of the excluded slots, in the order the commands add them.
            return Get<ArrayList>(s, "slotExcluded");
        }

        [Fact]
        public void LockAllAndUnlockAll()
        {
            OnTimetable((main, s, id) =>
            {
                clsSection a1 = Section(s, "A" + id, "1"), b1 = Section(s, "B" + id, "1"), a2 = Section(s, "A" + id, "2");
                Click(main, "menuItemLockAll_Click");
                Assert.True(a1.isLock && b1.isLock);
                // Lock all skips A2 because it has no slot.
                Assert.False(a2.isLock);
                Click(main, "menuItemUnlockAll_Click");
                Assert.False(a1.isLock || b1.isLock);
            });
        }

        [Fact]
        public void LockAndUnlockInTheSelectedDay()
        {
            OnTimetable((main, s, id) =>
            {
                clsSection a1 = Section(s, "A" + id, "1"), b1 = Section(s, "B" + id, "1");
                TabControl days = Get<TabControl>(s, "TabDayList");
                // Tuesday holds no section, so locking that day must leave A1 and B1 unlocked;
                // both sit on Monday.
                days.SelectedIndex = 1;
                Click(main, "menuItemLockAllInDay_Click");
                Assert.False(a1.isLock || b1.isLock);
                days.SelectedIndex = 0;
                Click(main, "menuItemLockAllInDay_Click");
                Assert.True(a1.isLock && b1.isLock);
                Click(main, "menuItemUnlockAllInDay_Click");
                Assert.False(a1.isLock || b1.isLock);
            });
        }

        [Fact]
        public void LockAndUnlockASectionOfTheStatusList()
        {
            OnTimetable((main, s, id) =>
            {
                clsSection a1 = Section(s, "A" + id, "1"), b1 = Section(s, "B" + id, "1"), a2 = Section(s, "A" + id, "2");
                PointAt(main, a1);
                Click(main, "lockCourseToolStripMenuItem_Click");
                Assert.True(a1.isLock);
                Assert.False(b1.isLock);
                PointAt(main, a1);
                Click(main, "menuItemUnlock_Click");
                Assert.False(a1.isLock);
                // A section with no slot can't be locked: the user is told so.
                PointAt(main, a2);
                // The message is answered with OK, and the section stays unlocked.
                Answering("OK", () => Click(main, "lockCourseToolStripMenuItem_Click"));
                Assert.False(a2.isLock);
            });
        }

        [Fact]
        public void ExcludeAndIncludeTheSlotsOfADay()
        {
            OnTimetable((main, s, id) =>
            {
                // Two rooms, three slots a day: Tuesday is slots 6 to 11.
                Get<TabControl>(s, "TabDayList").SelectedIndex = 1;
                Answering("Yes", () => Click(main, "buttonExcludeAllToolStripMenuItem_Click"));
                // Tuesday's six slots: 1 × 6 through 1 × 6 + 2 × 2 + 1.
                Assert.Equal(new object[] { 6, 7, 8, 9, 10, 11 }, Excluded(s).ToArray());
                Answering("Yes", () => Click(main, "menuItemIncludeAllInDay_Click"));
                Assert.Empty(Excluded(s));
            });
        }

        [Fact]
        public void ExcludeAndIncludeAllSlotsKeepsTheUsedOnes()
        {
            OnTimetable((main, s, id) =>
            {
                // Answering No to the confirmation excludes nothing.
                Answering("No", () => Click(main, "menuItemExcludeAllSlot_Click"));
                Assert.Empty(Excluded(s));
                Answering("Yes", () => Click(main, "menuItemExcludeAllSlot_Click"));
                // A1 sits in slot 0 and B1 in slot 3: those stay usable.
                Assert.Equal(10, Excluded(s).Count);
                Assert.DoesNotContain(0, Excluded(s).ToArray());
                Assert.DoesNotContain(3, Excluded(s).ToArray());
                Answering("Yes", () => Click(main, "menuItemIncludeAllSlots_Click"));
                Assert.Empty(Excluded(s));
            });
        }

        [Fact]
        public void CustomExcludeOneSlotOfOneRoom()
        {
            OnTimetable((main, s, id) =>
            {
                Driving<frmCustomExclude>(f =>
                {
                    ComboBox day = Get<ComboBox>(f, "SpecificDay"), slot = Get<ComboBox>(f, "SpecificSlot");
                    day.SelectedIndex = 1;
                    slot.SelectedIndex = 2;
                    Click(f, "AddBtn_Click");
                    Get<ListBox>(f, "theSpecificRoom").SelectedIndex = 1;
                    Click(f, "button4_Click");
                    Click(f, "OKBtn_Click");
                }, () => Click(main, "excludeIncludeSlotToolStripMenuItem_Click"));
                // Tuesday (from 6), second slot (+2 rooms), second room (+1).
                Assert.Equal(new object[] { 9 }, Excluded(s).ToArray());
                // A room with no time: every slot of that room, here to include.
                Driving<frmCustomExclude>(f =>
                {
                    // The second pass adds no day or time, only the second room (R2), so all of
                    // R2's slots are included again. That removes slot 9.
                    Get<RadioButton>(f, "includeSlot").Checked = true;
                    Get<ListBox>(f, "theSpecificRoom").SelectedIndex = 1;
                    Click(f, "button4_Click");
                    Click(f, "OKBtn_Click");
                }, () => Click(main, "excludeIncludeSlotToolStripMenuItem_Click"));
                Assert.Empty(Excluded(s));
            });
        }

        [Fact]
        public void ExcludeAndIncludeSections()
        {
            OnTimetable((main, s, id) =>
            {
                clsSection a1 = Section(s, "A" + id, "1"), b1 = Section(s, "B" + id, "1"), a2 = Section(s, "A" + id, "2");
                PointAt(main, a2);
                Click(main, "excludeSectionToolStripMenuItem_Click");
                Assert.True(a2.ExcludeSection);
                PointAt(main, a2);
                Click(main, "includeSectionToolStripMenuItem_Click");
                Assert.False(a2.ExcludeSection);
                // All sections: a locked one stays in.
                PointAt(main, a1);
                // A1 is locked first so that the select-all exclude has a locked section to leave
                // in.
                Click(main, "lockCourseToolStripMenuItem_Click");
                Answering("Yes", () => Click(main, "selectAllAndExcludeMenuItem_Click"));
                Assert.True(b1.ExcludeSection && a2.ExcludeSection);
                Assert.False(a1.ExcludeSection);
                Answering("Yes", () => Click(main, "selectAllAndIncludeMenuItem_Click"));
                Assert.False(b1.ExcludeSection || a2.ExcludeSection);
            });
        }

        [Fact]
        public void HideAndShowSections()
        {
            OnTimetable((main, s, id) =>
            {
                clsSection a1 = Section(s, "A" + id, "1"), a2 = Section(s, "A" + id, "2");
                Answering("Yes", () => Click(main, "setHideMenuItem_Click"));
                // Only sections with a slot are hidden.
                Assert.True(a1.HideOutput);
                Assert.False(a2.HideOutput);
                Answering("Yes", () => Click(main, "setVisibleMenuItem_Click"));
                Assert.False(a1.HideOutput);
            });
        }

        // Moves this key from the Shown list to the Hidden list of a hide/show dialog and presses OK.
        static void HideFew<T>(frmContainer main, string handler, string key) where T : frmSelectFew
        {
            Driving<T>(f =>
            {
                // Shown items are matched by text: lecturers by name, rooms by code and course
                // groups by name, as the callers pass them.
                Get<ListBox>(f, "ShownList").SelectedItem = key;
                Click(f, "MoveRightBtn_Click");
                Click(f, "OkBtn_Click");
            }, () => Click(main, handler));
        }

        [Fact]
        public void HideAndShowLecturersRoomsAndCourseGroups()
        {
            OnTimetable((main, s, id) =>
            {
                clsLecturer l1 = Section(s, "A" + id, "1").theLecturer, l2 = Section(s, "B" + id, "1").theLecturer;
                HideFew<frmSelectFewLecturer>(main, "hideShowFewLecturerMenuItem_Click", l2.getLecturerName());
                Assert.True(l2.hideLecturer);
                Assert.False(l1.hideLecturer);
                HideFew<frmSelectRoom>(main, "hideShowFewRoomsMenuItem_Click", "R1" + id);
                Assert.True(s.roomList.GetRoom("R1" + id).hideOutput);
                Assert.False(s.roomList.GetRoom("R2" + id).hideOutput);
                // A course group, not the constraint group built by Timetable; the first entry of
                // courseGroupList is the one just added.
                Call(s, "AddNewCourseGroup");
                clsCourseGroup group = (clsCourseGroup)Get<ArrayList>(s, "courseGroupList")[0];
                HideFew<frmSelectFewGroup>(main, "hideShowCourseGroupsMenuItem_Click", group.Name);
                Assert.True(group.hideOutput);
            });
        }

        [Fact]
        public void HighlightASectionAllSectionsAndClear()
        {
            OnTimetable((main, s, id) =>
            {
                clsSection a1 = Section(s, "A" + id, "1"), b1 = Section(s, "B" + id, "1"), a2 = Section(s, "A" + id, "2");
                PointAt(main, a1);
                Click(main, "menuItemHighlightOrange_Click");
                // Highlighting the pointed row changes only A1, while the highlight-all command
                // colours unplaced A2 as well.
                Assert.Equal(5, a1.sectionColor);
                Assert.Equal(0, b1.sectionColor);
                Click(main, "menuItemHighlightAllPurple_Click");
                Assert.Equal(11, b1.sectionColor);
                Assert.Equal(11, a2.sectionColor);
                Click(main, "clearAllHlightMenuItem_Click");
                // Clearing resets each section's colour; the three values are checked through
                // their sum.
                Assert.Equal(0, a1.sectionColor + b1.sectionColor + a2.sectionColor);
            });
        }

        [Fact]
        public void SynchronizeDataWritesLecturersRoomsTypesAndCourses()
        {
            OnTimetable((main, s, id) =>
            {
                // L2 is missing from the database; L1 is there under another code.
                Db("DELETE FROM Lecturer WHERE LecturerCode = ?", "L2" + id);
                // L2 is removed and L1's row is kept under code X1 with its name unchanged, so the
                // command has one missing lecturer and one differing code to handle.
                Db("UPDATE Lecturer SET LecturerCode = ? WHERE LecturerCode = ?", "X1" + id, "L1" + id);
                // Answering No writes nothing: R1 is still absent afterwards.
                Answering("No", () => Click(main, "menuItemSynchronizeData_Click"));
                Assert.Null(Db("SELECT RoomName FROM Room WHERE RoomCode = ?", "R1" + id));
                Answering("Yes", () => Click(main, "menuItemSynchronizeData_Click"));
                Assert.Equal("Lect2 " + id, Db("SELECT LecturerName FROM Lecturer WHERE LecturerCode = ?", "L2" + id));
                // L1 is not written again, since a row named "Lect1" exists. Instead, the
                // section's lecturer takes that row's code, X1.
                Assert.Equal(1L, Convert.ToInt64(Db("SELECT COUNT(*) FROM Lecturer WHERE LecturerName = ?", "Lect1 " + id)));
                Assert.Equal("X1" + id, Section(s, "A" + id, "1").theLecturer.LecturerCode);
                Assert.Equal("Room R2" + id, Db("SELECT RoomName FROM Room WHERE RoomCode = ?", "R2" + id));
                Assert.NotNull(Db("SELECT TypeID FROM RoomType WHERE RoomType = ?", "Type" + id));
                Assert.Equal("Course A", Db("SELECT CourseName FROM Course WHERE CourseCode = ?", "A" + id));
                // Course A has two sections but gets one row.
                Assert.Equal(1L, Convert.ToInt64(Db("SELECT COUNT(*) FROM Course WHERE CourseCode = ?", "A" + id)));
                // One class hour is stored as 60 minutes.
                Assert.Equal(60L, Convert.ToInt64(Db("SELECT DefaultDuration FROM Course WHERE CourseCode = ?", "B" + id)));
            });
        }

        [Fact]
        public void GroupConstraintNotSameTimeKeepsOthersOffALockedSection()
        {
            OnTimetable((main, s, id) =>
            {
                clsSection a1 = Section(s, "A" + id, "1"), b1 = Section(s, "B" + id, "1"), a2 = Section(s, "A" + id, "2");
                // Locking A1 and B1 first gives the group two placed, locked sections for the
                // constraint to work around.
                Click(main, "menuItemLockAll_Click");
                TreeView tree = Get<TreeView>(s, "groupTree");
                clsGroup group = (clsGroup)tree.Nodes[0].LastNode.Tag;
                // A2 starts with an empty tabu list, so the later Contains checks come from the
                // constraint alone.
                Assert.Empty(a2.tabuList);
                tree.SelectedNode = tree.Nodes[0].LastNode;
                Driving<frmSetConstraint>(f =>
                {
                    // These radio buttons stand for TimeSlotConstraint 1 and ScheduleMode 2, as
                    // the asserts below read them back.
                    Get<RadioButton>(f, "TimeSlotConstraint1").Checked = true;
                    Get<RadioButton>(f, "ScheduleMode2").Checked = true;
                    Click(f, "OKBtn_Click");
                }, () => Call(s, "DetermineDoubleClick"));
                Assert.Equal(1, group.TimeSlotConstraint);
                Assert.Equal(2, group.ScheduleMode);    // written with the constraint, not dropped
                // The sections before a locked one in the group may not take its time (those after
                // it meet it as already placed when the scheduler reaches them).
                Assert.Contains(b1, a2.tabuList.ToArray());
                Assert.Contains(b1, a1.tabuList.ToArray());
            });
        }

        [Fact]
        public void ConstraintDialogWantsASlotForSpecificTime()
        {
            OnTimetable((main, s, id) =>
            {
                TreeView tree = Get<TreeView>(s, "groupTree");
                clsGroup group = (clsGroup)tree.Nodes[0].LastNode.Tag;
                tree.SelectedNode = tree.Nodes[0].LastNode;
                bool stayed = false;
                Driving<frmSetConstraint>(f =>
                {
                    Get<RadioButton>(f, "TimeSlotConstraint1").Checked = true;
                    Get<CheckBox>(f, "SpecificTime").Checked = true;
                    // With a specific time ticked but none chosen, OK brings up a message instead
                    // of closing. The message is answered, and the dialog's Visible state is
                    // recorded while it is still open.
                    Answering("OK", () => Click(f, "OKBtn_Click"));
                    stayed = f.Visible;
                }, () => Call(s, "DetermineDoubleClick"));
                Assert.True(stayed);
                // Nothing is written to the group when the dialog stays open.
                Assert.Equal(0, group.TimeSlotConstraint);
            });
        }

        [Fact]
        public void CourseGroupConstraint()
        {
            OnTimetable((main, s, id) =>
            {
                // The course-tree toolbar button at index 3 adds the course group, which appears
                // as "New Group 1".
                Tool(s, "toolBarCourseTree", "toolBarCourseTree_ButtonClick", 3);
                TreeView tree = Get<TreeView>(s, "CourseTreeView");
                TreeNode node = null, section = null;
                foreach (TreeNode n in tree.Nodes[0].Nodes)
                    if (n.Tag is clsCourseGroup) node = n; else section = n;
                Assert.Equal("New Group 1", node.Text);
                clsCourseGroup group = (clsCourseGroup)node.Tag;

                // a section dropped where the pointer shows the group joins it
                Get<TabControl>(s, "tabControlSchedular").SelectedIndex = 1;
                // Both tabs are selected to show the course-group tree, as a user would before
                // dragging.
                s.CourseTab.SelectedIndex = 1;
                Set(s, "dragSourceNode", section);
                // DragEventArgs carries screen coordinates, so the point 2 pixels inside the group
                // node is converted from tree coordinates.
                System.Drawing.Point p = tree.PointToScreen(new System.Drawing.Point(node.Bounds.X + 2, node.Bounds.Y + 2));
                // The data object is empty; the dragged node is given through dragSourceNode
                // instead.
                DragEventArgs e = new DragEventArgs(new DataObject(), 0, p.X, p.Y, DragDropEffects.All, DragDropEffects.Move);
                // DragOver runs before DragDrop, as in a real drag, and the drop then joins the
                // section to the group under the pointer.
                Call(s, "courseGroupTree_DragOver", null, e);
                Call(s, "courseGroupTree_DragDrop", null, e);
                Assert.Same(group, ((clsSection)section.Tag).sectionGroupView);
                tree.SelectedNode = node;
                Driving<frmSetGroupConstraint>(f =>
                {
                    // Elective is stored as timeConstraint 2.
                    Get<RadioButton>(f, "ElectiveRadio").Checked = true;
                    Click(f, "OkBtn_Click");
                }, () => Click(s, "courseGroupTree_DoubleClick"));
                Assert.Equal(2, group.timeConstraint);
            });
        }

        [Fact]
        public void LecturerPreferencesAndResetAll()
        {
            OnTimetable((main, s, id) =>
            {
                clsLecturer l1 = Section(s, "A" + id, "1").theLecturer;
                foreach (ListViewItem i in Get<ListView>(s, "lecturerSectionListView").Items)
                    i.Selected = i.Tag == l1;
                Driving<frmLecturerPreferences>(f =>
                {
                    Get<ComboBox>(f, "DayCombo").SelectedIndex = 1;
                    Get<ComboBox>(f, "SlotCombo").SelectedIndex = 2;
                    // Index 1 of the inclusion combo is stored as false in theTimeInclusion.
                    Get<ComboBox>(f, "TimeIncludeCombo").SelectedIndex = 1;
                    Click(f, "AddTimeBtn_Click");
                    // Index 1 is the second room, R2.
                    Get<ComboBox>(f, "RoomCombo").SelectedIndex = 1;
                    Click(f, "AddRoomBtn_Click");
                    Get<CheckBox>(f, "TimeMandatoryChk").Checked = true;
                    Click(f, "OkBtn_Click");
                }, () => Click(s, "cmdLecturerPreferences_Click"));
                Assert.Equal("Tuesday", l1.theSpecificDay[0]);
                // The stored time is the header text of the chosen column in that day's list.
                Assert.Equal(((ListView)s.DayScheduleList[1]).Columns[2].Text, l1.theSpecificTime[0]);
                Assert.Equal(false, l1.theTimeInclusion[0]);
                Assert.Equal("R2" + id, l1.theSpecificRoom[0]);
                Assert.True(l1.TimePreference);
                Answering("Yes", () => Click(main, "menuItemResetLecturerPreference_Click"));
                Assert.Empty(l1.theSpecificDay);
                Assert.Empty(l1.theSpecificRoom);
                Assert.False(l1.TimePreference);
            });
        }

        [Fact]
        public void TimeSlotSpreadOfAllLecturers()
        {
            OnTimetable((main, s, id) =>
            {
                clsLecturer l1 = Section(s, "A" + id, "1").theLecturer, l2 = Section(s, "B" + id, "1").theLecturer;
                // The input dialog opens only after Yes to the confirmation; 500 is typed in.
                Driving<frmInputBox>(f =>
                {
                    Get<TextBox>(f, "InputTxt").Text = "500";
                    Click(f, "OkBtn_Click");
                }, () => Answering("Yes", () => Click(main, "menuItemTimeSpreadMandatory_Click")));
                // The gap is capped at 200.
                Assert.Equal(2, l1.spreadOption);
                Assert.Equal(200, l2.spreadSize);
                // Best effort changes the option to 1 and keeps the gap at 200.
                Answering("Yes", () => Click(main, "menuItemTimeSpreadBestEffort_Click"));
                Assert.Equal(1, l2.spreadOption);
                Assert.Equal(200, l2.spreadSize);
                // Answering No to ignore leaves L1's option at 1.
                Answering("No", () => Click(main, "menuItemTimeSpreadIgnore_Click"));
                Assert.Equal(1, l1.spreadOption);
            });
        }
   
        [Fact]
        public void LockAndExcludeRefuseEachOther()
        {
            OnTimetable((main, s, id) =>
            {
                clsSection a1 = Section(s, "A" + id, "1"), b1 = Section(s, "B" + id, "1");
                PointAt(main, a1);
                Click(main, "lockCourseToolStripMenuItem_Click");
                PointAt(main, a1);
                // A locked section can't be excluded; the message is answered with OK.
                Answering("OK", () => Click(main, "excludeSectionToolStripMenuItem_Click"));
                Assert.False(a1.ExcludeSection);
                PointAt(main, b1);
                Click(main, "excludeSectionToolStripMenuItem_Click");
                PointAt(main, b1);
                // The converse: an excluded section can't be locked.
                Answering("OK", () => Click(main, "lockCourseToolStripMenuItem_Click"));
                Assert.False(b1.isLock);
            });
        }

        [Fact]
        public void ASectionSpansABreakOnlyWhenAllowed()
        {
            OnTimetable((main, s, id) =>
            {
                // A day keeps 8-9 and 10-11; a two-hour section there runs over the break.
                Assert.Equal(3, ((ListView)s.DayScheduleList[1]).Columns.Count);
                AddSections(s, id, "C1|2|2");
                clsSection c1 = Section(s, "C" + id, "1");
                // Room row 0, first time (8-9), Tuesday. Two hours from 8 run over the break, so
                // without the span-break choice the placement is refused and its message answered.
                Answering("OK", () => { Place(s, c1, 0, 1, 1); return null; });
                Assert.Empty(c1.theSlot);
                // The same placement with spanBreak succeeds and gives C1 one slot.
                Place(s, c1, 0, 1, 1, true);
                Assert.Single(c1.theSlot);
            }, true);
        }
    }
}
