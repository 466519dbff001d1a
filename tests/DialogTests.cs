/*
 * Tests the program's small dialogs by setting their controls and calling their click handlers,
 * then reading the public results their callers take. A handler's message boxes and nested input
 * boxes are answered by a Windows Forms timer, which ticks on the UI thread while the modal loop
 * pumps messages and offers every open form to a callback. Most tests build rooms, lecturers,
 * groups and sections in memory. The last test runs a real generation job on a timetable opened in
 * the container window from ContainerTests.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Scheduler;
using Xunit;

namespace Scheduler.Tests
{
    public class DialogTests : Support
    {
        // Runs the action while a timer offers each open form (the dialogs the action opens) to
        // answer, and counts the forms answer took.
        static int Answering(Func<Form, bool> answer, Action action)
        {
            // Counts forms the callback took; the value is read only after the timer has stopped.
            int shown = 0;
            Timer timer = new Timer();
            timer.Interval = 100;
            // A Windows Forms timer ticks only while messages are pumped, and a modal dialog's own
            // loop does that, so ticks arrive while action is blocked inside the dialog.
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    // After the first form the callback takes, the loop breaks, so at most one
                    // form is answered per tick and enumeration doesn't go on over a collection
                    // the answer may have changed.
                    if (answer(f)) { shown++; break; }
                }
            };
            timer.Start();
            // The timer is stopped even when action throws, so it cannot fire into a later test.
            try { action(); } finally { timer.Stop(); }
            return shown;
        }

        // Closes the message box a refused OK shows, and counts it.
        static int ClickDismissingMessages(Form form, string handler)
        {
            return Answering(delegate(Form f)
            {
                // Skips the form being clicked and any form whose type name lacks MessageBox; the
                // count lets tests assert that exactly one message appeared.
                if (f == form || !f.GetType().Name.Contains("MessageBox")) return false;
                f.Close();
                return true;
            }, delegate { Click(form, handler); });
        }

        [Fact]
        public void InputBoxGivesTheTypedNumber()
        {
            // frmSchedule.HideShowMenus: the class size of a group, read with Convert.ToInt32.
            frmInputBox form = new frmInputBox("Enter the Class Size", "", "Change Class Size in Group", true, true, "");
            // Text is set directly; OK then gives DialogResult.OK and puts the text in
            // inputResult.
            Get<TextBox>(form, "InputTxt").Text = "35";
            Click(form, "OkBtn_Click");
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal(35, Convert.ToInt32(form.inputResult));
        }

        [Theory]
        [InlineData("")]        // mandatory box left empty
        [InlineData("abc")]     // not a number
        [InlineData("0")]       // not above 0
        public void InputBoxRefusesABadNumber(string text)
        {
            frmInputBox form = new frmInputBox("Enter the number of sections", "", "Add multiple sections", true, true, "");
            Get<TextBox>(form, "InputTxt").Text = text;
            // With both flags true, each of the three inputs brings one message, no OK result, and
            // leaves inputResult null.
            Assert.Equal(1, ClickDismissingMessages(form, "OkBtn_Click"));
            Assert.NotEqual(DialogResult.OK, form.DialogResult);
            Assert.Null(form.inputResult);
        }

        [Fact]
        public void OptionalInputBoxAcceptsEmptyText()
        {
            // frmCourseManagement: "Leave blank for auto assign".
            frmInputBox form = new frmInputBox("Enter the section name with # to be replaced by number.",
                " Example: Class # (Leave blank for auto assign)", "Add multiple sections", false, false, "");
            // With both flags false, OK on the untouched box is accepted and gives the empty
            // string, not null.
            Click(form, "OkBtn_Click");
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal("", form.inputResult);
        }

        /// <summary>
        /// Subclass that exposes frmSelectFew's selectedItems and unselectedItems; an item added
        /// with true starts in HiddenList, as R2 does here.
        /// </summary>
        class FewForm : frmSelectFew
        {
            public FewForm() { AddItem("R1", false); AddItem("R2", true); AddItem("R3", false); }
            public ArrayList Selected { get { return selectedItems; } }
            public ArrayList Unselected { get { return unselectedItems; } }
        }

        [Fact]
        public void SelectFewHandsBackBothListsAfterMoves()
        {
            // frmSchedule.HideShowMenus hides the selected keys and shows the unselected ones.
            FewForm form = new FewForm();
            ListBox shown = Get<ListBox>(form, "ShownList");
            ListBox hidden = Get<ListBox>(form, "HiddenList");
            // R3 moves from ShownList to HiddenList and R2 moves back, so OK reports R3 as
            // selected and R1, R2 as unselected.
            shown.SetSelected(shown.Items.IndexOf("R3"), true);
            Click(form, "MoveRightBtn_Click");
            hidden.SetSelected(hidden.Items.IndexOf("R2"), true);
            Click(form, "MoveLeftBtn_Click");
            Click(form, "OkBtn_Click");
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal(new object[] { "R3" }, form.Selected.ToArray());
            Assert.Equal(new object[] { "R1", "R2" }, form.Unselected.ToArray());

            // After moving all right, OK gives a count of 3, not 4, so each OK rebuilds both lists
            // rather than appending to the earlier ones.
            Click(form, "MoveAllRightBtn_Click");
            Click(form, "OkBtn_Click");
            Assert.Equal(3, form.Selected.Count);
            Assert.Empty(form.Unselected);
        }

        [Fact]
        public void GenerateScheduleGivesAttemptsOrMinusOne()
        {
            // frmSchedule.Scheduler: -1 means the attempts set in the timetable.
            frmGenerateSchedule form = new frmGenerateSchedule();
            // With nothing changed, OK gives -1; after the attempts radio is picked, it gives the
            // numeric value, 25.
            Click(form, "OkBtn_Click");
            Assert.Equal(-1, form.generateQuality);

            Get<RadioButton>(form, "AttemptsRadio").Checked = true;
            Get<NumericUpDown>(form, "AttemptsNum").Value = 25;
            Click(form, "OkBtn_Click");
            Assert.Equal(25, form.generateQuality);
        }

        [Fact]
        public void MergeTimetableOptionsFollowTheirBoxes()
        {
            frmMergeTimetable form = new frmMergeTimetable();
            // Each public flag follows its check box; the four boxes left unchecked must stay
            // false.
            Get<CheckBox>(form, "AllowClashChk").Checked = true;
            Get<CheckBox>(form, "SynchronizeChk").Checked = true;
            Click(form, "OkBtn_Click");
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.True(form.allowClash && form.synchronizeWhenComplete);
            Assert.False(form.mergeNonEmpty || form.ignoreCapacityConstraint || form.ignoreRoomType || form.spanBreak);
        }

        static object[] Items(object form, string list)
        {
            // Copies a list box's items into an array so Equal compares them element by element.
            return new ArrayList(Get<ListBox>(form, list).Items).ToArray();
        }

        [Fact]
        public void HideShowDialogsStartFromTheHideFlagsAndGiveKeysTheCallerFinds()
        {
            // frmSchedule.HideShowMenus looks each key up again: roomList.GetRoom, lecturerList.getLecturer, the group's Name.
            clsRoomList rooms = new clsRoomList();
            rooms.AddNode(new clsRoom(1, "R1", ""));
            clsRoom r2 = new clsRoom(2, "R2", "");
            // R2 is flagged hidden, so the dialog opens with only R2 in HiddenList.
            r2.hideOutput = true;
            rooms.AddNode(r2);
            frmSelectRoom roomForm = new frmSelectRoom(rooms);
            Assert.Equal(new object[] { "R2" }, Items(roomForm, "HiddenList"));
            Click(roomForm, "OkBtn_Click");
            // OK with no moves gives R2's code, which GetRoom maps back to the very same object.
            Assert.Same(r2, rooms.GetRoom((string)roomForm.selectedRooms[0]));
            Assert.Equal(new object[] { "R1" }, roomForm.unselectedRooms.ToArray());

            clsLecturerList lecturers = new clsLecturerList();
            lecturers.AddNode(new clsLecturer("Tan"));
            // AddNode returns the added lecturer, used here to set its flag.
            clsLecturer lee = lecturers.AddNode(new clsLecturer("Lee"));
            lee.hideLecturer = true;
            frmSelectFewLecturer lecturerForm = new frmSelectFewLecturer(lecturers);
            Click(lecturerForm, "OkBtn_Click");
            Assert.Same(lee, lecturers.getLecturer((string)lecturerForm.selectedLecturers[0]));
            Assert.Equal(new object[] { "Tan" }, lecturerForm.unselectedLecturers.ToArray());

            ArrayList groups = new ArrayList();
            groups.Add(new clsCourseGroup("Core"));
            groups.Add(new clsCourseGroup("Lab"));
            ((clsCourseGroup)groups[1]).hideOutput = true;
            frmSelectFewGroup groupForm = new frmSelectFewGroup(groups);
            Click(groupForm, "OkBtn_Click");
            Assert.Equal(new object[] { "Lab" }, groupForm.selectedGroups.ToArray());
            Assert.Equal(new object[] { "Core" }, groupForm.unselectedGroups.ToArray());
        }

        [Fact]
        public void SelectCourseGivesTheChosenRowNullForAllAndRefusesNoChoice()
        {
            // frmSchedule.SlotUnassignment: OK with theSection null removes every section of the slot.
            clsSlot slot = new clsSlot(0);
            clsSection a = new clsSection(1, "CS1", "Intro", "1"), b = new clsSection(2, "CS2", "Data", "1");
            slot.AddCourse(a);
            slot.AddCourse(b);
            frmSelectCourse form = new frmSelectCourse(slot, "Remove Course", "", "", "Remove", "Remove All");
            ListView list = Get<ListView>(form, "SectionList");
            // Clearing the first row leaves nothing selected, which OK refuses with one message.
            list.Items[0].Selected = false;
            Assert.Equal(1, ClickDismissingMessages(form, "OkBtn_Click"));
            Assert.NotEqual(DialogResult.OK, form.DialogResult);

            // Selecting the second row gives b itself as theSection.
            list.Items[1].Selected = true;
            Click(form, "OkBtn_Click");
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Same(b, form.theSection);

            // AllBtn gives OK with theSection null even while a row is selected.
            Click(form, "AllBtn_Click");
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Null(form.theSection);
        }

        [Fact]
        public void SelectGroupGivesTheNameAndANewGroupGoesInOrder()
        {
            ArrayList groups = new ArrayList();
            groups.Add(new clsCourseGroup("B"));
            groups.Add(new clsCourseGroup("D"));
            TreeNode root = new TreeNode("Course Groups");
            frmSelectGroup form = new frmSelectGroup(groups, root);
            // OK without choosing a group.
            Click(form, "OkBtn_Click");
            Assert.Equal("- None -", form.selectedGroup);   // matches no group: frmSchedule.HideShowMenus ungroups
            Assert.False(form.toMakeDirty);

            string name = "B";    // a name in use is refused, then C is made
            int answered = 0;
            // Two presses of New Group: the first answers B, which is in use, so a message box
            // appears and is closed; the second answers C, three answered forms in all. The
            // DialogResult check skips an input box already answered but still listed as open. The
            // loop's step changes the name to C.
            for (int i = 0; i < 2; i++, name = "C")
                answered += Answering(delegate(Form f)
                {
                    if (f.GetType().Name.Contains("MessageBox")) { f.Close(); return true; }
                    if (!(f is frmInputBox) || !f.Visible || f.DialogResult != DialogResult.None) return false;
                    Get<TextBox>(f, "InputTxt").Text = name;
                    Click(f, "OkBtn_Click");
                    return true;
                }, delegate { Click(form, "NewGroupBtn_Click"); });
            Assert.Equal(3, answered);
            Click(form, "OkBtn_Click");
            Assert.Equal("C", form.selectedGroup);
            Assert.True(form.toMakeDirty);
            // C is inserted between B and D, so the list stays in name order.
            Assert.Equal(new[] { "B", "C", "D" }, new[] { ((clsCourseGroup)groups[0]).Name, ((clsCourseGroup)groups[1]).Name, ((clsCourseGroup)groups[2]).Name });
            // Only the new group gets a node under root, tagged with that same clsCourseGroup
            // object.
            Assert.Single(root.Nodes);
            Assert.Same(groups[1], root.Nodes[0].Tag);
        }

        [Theory]
        [InlineData(true)]      // frmSchedule.HideShowMenus: the constraint tree, nodes hold clsSectionInGroup
        [InlineData(false)]     // frmSchedule_EventHandler: the section list, nodes hold clsSection
        public void SelectConstraintTreeGivesTheCheckedSectionsButTheMergeSection(bool showTree)
        {
            clsGroupTree tree = new clsGroupTree();
            clsSectionList sections = new clsSectionList();
            clsSection m = new clsSection(1, "CS1", "", "1"), a = new clsSection(2, "CS1", "", "2"), b = new clsSection(3, "CS1", "", "3");
            foreach (clsSection s in new[] { m, a, b })
            {
                sections.AddNode(s);
                // All three sections of CS1 go into the tree's root group; m is passed as the
                // merge section.
                tree.AddSectionToGroup(tree.rootNode, s);
            }
            frmSelectConstraintTree form = new frmSelectConstraintTree(tree, m, sections, showTree);
            TreeView view = Get<TreeView>(form, "SectionTree");
            // With nothing checked, OK is refused with one message.
            Assert.Equal(1, ClickDismissingMessages(form, "OkBtn_Click"));
            Assert.NotEqual(DialogResult.OK, form.DialogResult);

            view.Nodes[0].Checked = true;
            // Every child whose text differs from b's display text is checked, yet the result
            // holds a alone, without b and without m.
            foreach (TreeNode n in view.Nodes[0].Nodes)
                n.Checked = n.Text != b.showSectionWithLecturer();
            Click(form, "OkBtn_Click");
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal(new object[] { a }, form.selectedSection.ToArray());
        }

        [Fact]
        public void SetGroupConstraintWritesTheGroupAndApplyToAll()
        {
            clsCourseGroup group = new clsCourseGroup("Core");   // starts synchronized
            frmSetGroupConstraint form = new frmSetGroupConstraint(group);
            form.Show();    // a radio button unchecks the others of its box once shown
            try
            {
                // With the default radio, checking ignore-conflict and pressing OK writes
                // timeConstraint 1 and the flag onto the group itself.
                Get<CheckBox>(form, "IgnoreConflictChk").Checked = true;
                Click(form, "OkBtn_Click");
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal(1, group.timeConstraint);
                Assert.True(group.ignoreConflict);
                Assert.False(form.applyToAll);

                // A second dialog on the same group: the elective radio disables the
                // ignore-conflict box, and OK writes timeConstraint 2 and sets applyToAll.
                form = new frmSetGroupConstraint(group);
                form.Show();
                Get<RadioButton>(form, "ElectiveRadio").Checked = true;
                Assert.False(Get<CheckBox>(form, "IgnoreConflictChk").Enabled);
                Get<CheckBox>(form, "ApplyToAllChk").Checked = true;
                Click(form, "OkBtn_Click");
                Assert.Equal(2, group.timeConstraint);
                Assert.True(form.applyToAll);
            }
            finally
            {
                form.Dispose();
            }
        }

        [Fact]
        public void LecturerPreferencesPutAnAddedWishInTheParallelLists()
        {
            // The scheduler (clsLecturer.InSpecificTimeSlot, the save) reads string, string, bool, int.
            clsLecturer tan = new clsLecturer("Tan");
            // Tan starts with one room wish, R1, included at priority 0, held at the same index in
            // three parallel lists.
            tan.theSpecificRoom.Add("R1");
            tan.theRoomInclusion.Add(true);
            tan.RoomPriority.Add(0);
            clsRoomList rooms = new clsRoomList();
            rooms.AddNode(new clsRoom(1, "R1", ""));
            rooms.AddNode(new clsRoom(2, "R2", ""));
            // Day names come from the tabs, and slot names from the ListView columns after the
            // first; the ArrayList holds one ListView per day.
            TabControl days = new TabControl();
            days.TabPages.Add("Monday");
            ListView monday = new ListView();
            monday.Columns.Add("");
            monday.Columns.Add("08:00-09:00");
            frmLecturerPreferences form = new frmLecturerPreferences(tan, rooms, new ArrayList(new object[] { monday }), days);
            Get<ComboBox>(form, "SlotCombo").SelectedIndex = 1;
            // The time wish is stored as inclusion false and priority 1.
            Get<ComboBox>(form, "TimeIncludeCombo").SelectedIndex = 1;   // Exclude
            Get<ComboBox>(form, "TimePriorityCombo").SelectedIndex = 1;  // High
            Click(form, "AddTimeBtn_Click");
            // Index 1 of the room combo is R2, and priority index 2 is stored as 2, appended after
            // the existing R1 entry.
            Get<ComboBox>(form, "RoomCombo").SelectedIndex = 1;
            Get<ComboBox>(form, "RoomPriorityCombo").SelectedIndex = 2;  // Low
            Click(form, "AddRoomBtn_Click");
            Click(form, "OkBtn_Click");

            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal(new object[] { "Monday" }, tan.theSpecificDay.ToArray());
            Assert.Equal(new object[] { "08:00-09:00" }, tan.theSpecificTime.ToArray());
            Assert.Equal(new object[] { false }, tan.theTimeInclusion.ToArray());
            Assert.Equal(new object[] { 1 }, tan.TimePriority.ToArray());
            Assert.Equal(new object[] { "R1", "R2" }, tan.theSpecificRoom.ToArray());
            Assert.Equal(new object[] { true, true }, tan.theRoomInclusion.ToArray());
            Assert.Equal(new object[] { 0, 2 }, tan.RoomPriority.ToArray());
            // The excluded wish makes InSpecificTimeSlot false for Monday 08:00-09:00.
            Assert.False(tan.InSpecificTimeSlot("Monday", "08:00-09:00", 1));
        }

        [Fact]
        public void ChangeSectionDetailInGroupLeftUntouchedChangesNothing()
        {
            // frmSchedule.LecturerReplacement: null and -1 leave a detail, "-No Change-" the course group.
            ArrayList groups = new ArrayList();
            groups.Add(new clsCourseGroup("Core"));
            frmChangeSectionDetailInGroup form = new frmChangeSectionDetailInGroup(groups);
            Click(form, "OkBtn_Click");
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Null(form.newAlias);
            Assert.Equal(-1, form.newClassSize);
            Assert.Equal(-1, form.newDuration);
            Assert.Null(form.newRoomType);
            Assert.Equal("-No Change-", form.newGroup);

            // Resets DialogResult so a refused OK can be told apart from the earlier accepted one.
            form.DialogResult = DialogResult.None;
            Get<CheckBox>(form, "DurationChk").Checked = true;
            Assert.Equal(1, ClickDismissingMessages(form, "OkBtn_Click"));   // 0 minutes
            Assert.NotEqual(DialogResult.OK, form.DialogResult);

            // 1 hour 30 minutes gives 1 × 60 + 30 = 90 minutes; -None- is passed on as the group,
            // whereas -No Change- was the untouched value.
            Get<NumericUpDown>(form, "ClassHour").Value = 1;
            Get<NumericUpDown>(form, "ClassMin").Value = 30;
            Get<ComboBox>(form, "GroupCombo").SelectedItem = "-None-";
            Click(form, "OkBtn_Click");
            Assert.Equal(90, form.newDuration);
            Assert.Equal("-None-", form.newGroup);
            // newAlias stays null through both OKs.
            Assert.Null(form.newAlias);
        }

        [Fact]
        public void PrintHeaderDesignOkWritesTheFieldsCancelLeavesThem()
        {
            clsPrintData data = new clsPrintData();
            // Cancel first, then OK, on the same clsPrintData: the cancelled edits must leave the
            // defaults, and OK must write them.
            foreach (bool ok in new[] { false, true })
            {
                frmPrintHeaderDesign form = new frmPrintHeaderDesign(data);
                form.Show();
                try
                {
                    Get<TextBox>(form, "header1").Text = "Faculty";
                    Get<TextBox>(form, "header3").Text = "Term 2";
                    Get<ComboBox>(form, "fontSizeCombo").Text = "14";
                    Get<RadioButton>(form, "alignRight").Checked = true;
                    Get<RadioButton>(form, "orderEnd").Checked = true;
                    // PerformClick goes through the buttons' own handlers and DialogResult.
                    Get<Button>(form, ok ? "OKBtn" : "CancelBtn").PerformClick();
                    Assert.Equal(ok ? DialogResult.OK : DialogResult.Cancel, form.DialogResult);
                }
                finally
                {
                    form.Dispose();
                }
                Assert.Equal(ok ? "Faculty" : "", data.customHeader1);
                Assert.Equal(ok ? "Term 2" : "", data.customHeader3);
                // The defaults are font size 10, alignment 0 and order 0; right alignment is
                // stored as 2 and the end order as 1.
                Assert.Equal(ok ? 14 : 10, data.customHeaderFontSize);
                Assert.Equal(ok ? 2 : 0, data.alignment);
                Assert.Equal(ok ? 1 : 0, data.customOrder);
            }
        }

        [Fact]
        public void ProcessingGivesOkWhenTheJobEndsAndCancelOnceACancelledJobStops()
        {
            // frmSchedule.Scheduler keeps the result on OK and asks about the partial result on Cancel.
            // A new timetable has no slots: its one section fails every attempt, so the job runs all
            // the attempts that requestedAttemptCount (frmGenerateSchedule's choice) asks for.
            frmContainer main = ContainerTests.OpenContainer();
            try
            {
                Click(main, "menuItemNew_Click");
                frmSchedule t = (frmSchedule)main.ActiveMdiChild;
                clsSection s = new clsSection(1, "CS1", "Intro", "1");
                s.sectionDuration = 60;
                Get<clsSectionList>(t, "theSectionList").AddNode(s);
                clsGroupTree tree = Get<clsGroupTree>(t, "theGroupTree");
                tree.AddSectionToGroup(tree.rootNode, s);
                // Builds the empty timetable the job runs on, after the section is in both the
                // section list and the root group.
                t.CreateBlankSchedule(false, false, false);
                // Two attempts end on their own and give OK; 100000 attempts run long enough for
                // Cancel to be pressed while the job is still going.
                foreach (int attempts in new[] { 2, 100000 })
                {
                    Set(t, "requestedAttemptCount", attempts);
                    frmProcessing form = new frmProcessing(1, t, "");
                    bool waited = false;
                    // Cancel pressed while the job runs: the dialog stays until the job stops.
                    Timer press = new Timer();
                    press.Interval = 50;
                    // Waits until the dialog is shown, presses Cancel once, and records whether
                    // the dialog is still visible right afterwards, which shows it waits for the
                    // job to stop.
                    press.Tick += delegate
                    {
                        if (!form.Visible) return;
                        press.Stop();
                        Get<Button>(form, "CancelBtn").PerformClick();
                        waited = form.Visible;
                    };
                    // The press timer runs only for the long job.
                    press.Enabled = attempts > 2;
                    // ShowDialog's modal loop pumps the timer's ticks, so Cancel is pressed from
                    // inside it.
                    form.ShowDialog();
                    press.Stop();
                    Assert.Equal(attempts > 2, waited);
                    Assert.Equal(attempts == 2 ? DialogResult.OK : DialogResult.Cancel, form.DialogResult);
                    // In both cases a best penalty above zero has been recorded, since the section
                    // is never placed.
                    Assert.True(Get<int>(t, "bestPenalty") > 0);
                    form.Dispose();
                }
            }
            finally
            {
                main.Dispose();
            }
        }
    }
}
