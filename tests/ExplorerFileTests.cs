/*
 * Exercises the main window's timetable explorer, File menu and workgroup dialog by calling their
 * event handlers directly, then checks the ScheduleGroup, Schedules and SystemVariables rows, the
 * .src files under sourceFolder and the tree and MDI windows. Each test first seeds folders and
 * timetables straight into the database, then does all its work inside Run on one main window.
 * Helpers mimic the gestures a user makes: a right click to pick the context-menu node, a save
 * dialog driven through Driving, drag and drop through DragOver then DragDrop, and a full
 * timetable built through its dialogs. Prompts are answered through Answering, which also collects
 * their text so tests can check which prompts appeared.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Scheduler;
using Xunit;

namespace Scheduler.Tests
{
    // The Timetable Explorer of frmContainer (folders and timetables in ScheduleGroup and
    // Schedules), the File menu (new, save, save as, close, open again, properties) and the
    // workgroup configuration, each through the main window's own handlers.
    public class ExplorerFileTests : Support
    {
        /// <summary>
        /// Finds a node anywhere in the explorer tree by its text, so every name used with it must
        /// be unique within the tree.
        /// </summary>
        static TreeNode Node(frmContainer main, string text)
        {
            return Node(Get<TreeView>(main, "ScheduleTree").Nodes, text);
        }

        /// <summary>
        /// Inserts a folder under the given parent, where 0 is the top level, and returns its new
        /// ScheduleGroupID.
        /// </summary>
        static int Folder(string name, int parent)
        {
            Db("INSERT INTO ScheduleGroup (GroupName, Parent, Description) VALUES (?, ?, '')", name, parent);
            // The id is read back by name, so this expects no other folder to have the same name.
            return Convert.ToInt32(Db("SELECT ScheduleGroupID FROM ScheduleGroup WHERE GroupName = ?", name));
        }

        /// <summary>
        /// Inserts a timetable row into the given folder and returns its ID.
        /// </summary>
        static int Timetable(string name, int folder)
        {
            Db("INSERT INTO Schedules (ScheduleName, ScheduleGroup, Description) VALUES (?, ?, '')", name, folder);
            // MAX(ID) returns the newest row when several timetables share a name; the drag test
            // adds a second timetable named t and gets that row's id back, not the first one's.
            return Convert.ToInt32(Db("SELECT MAX(ID) FROM Schedules WHERE ScheduleName = ?", name));
        }

        static object Row(string sql, object id) { return Db(sql, id); }

        // The right mouse button on a node, as the explorer's context menu is opened.
        static void RightClick(frmContainer main, TreeNode n)
        {
            // Scrolls the node into view first so its Bounds are real tree coordinates; the click
            // lands 2 pixels inside the node's corner so the handler's hit test finds this node.
            n.EnsureVisible();
            Call(main, "ScheduleTree_MouseDown", null, new MouseEventArgs(MouseButtons.Right, 1, n.Bounds.X + 2, n.Bounds.Y + 2, 0));
        }

        // Save (or Save As) from the File menu, naming the timetable in the save dialog, inside
        // the folder of that name when one is given.
        static void Save(frmContainer main, string handler, string name, string folder)
        {
            // The second lambda opens the dialog from the main window and the first one works the
            // dialog once it is shown.
            Driving<frmSaveSchedule>(f =>
            {
                if (folder != null)
                {
                    // Selects only the item whose text matches, so the double-click opens exactly
                    // that folder before the name is typed.
                    foreach (ListViewItem i in Get<ListView>(f, "FolderList").Items)
                        i.Selected = i.Text == folder;
                    Click(f, "FolderList_DoubleClick");
                }
                Text(f, "txtScheduleName", name);
                Click(f, "btnSave_Click");
            }, () => Click(main, handler));
        }

        /// <summary>
        /// Opens a blank timetable with File &gt; New and returns it, since the new window becomes
        /// the active MDI child.
        /// </summary>
        static frmSchedule New(frmContainer main)
        {
            Click(main, "menuItemNew_Click");
            return (frmSchedule)main.ActiveMdiChild;
        }

        [Fact]
        public void NewFolderIsMadeInTheSelectedFolder()
        {
            int parent = Folder("Parent " + Tag(), 0);
            Run(main =>
            {
                TreeView tree = Get<TreeView>(main, "ScheduleTree");
                TreeNode p = Node(main, (string)Db("SELECT GroupName FROM ScheduleGroup WHERE ScheduleGroupID = ?", parent));
                tree.SelectedNode = p;
                // The new folder goes under the selected node, so the selection has to be set
                // before the menu handler runs.
                Click(main, "AddFolderRightToolStripMenuItemClick");

                // The test treats the newly made folder as the last child of the selected folder,
                // and the node's Tag as its ScheduleGroupID, which links the node to its database
                // row.
                TreeNode made = p.LastNode;
                Assert.StartsWith("New Folder ", made.Text);
                Assert.Equal(parent, Convert.ToInt32(Db("SELECT Parent FROM ScheduleGroup WHERE ScheduleGroupID = ?", made.Tag)));
                Assert.Equal(made.Text, Db("SELECT GroupName FROM ScheduleGroup WHERE ScheduleGroupID = ?", made.Tag));
            });
        }

        [Fact]
        public void RenameWritesTheNewNameAndRefusesASiblingsName()
        {
            // Folders A and B are siblings under one parent; B gets a timetable so that it has
            // children and can be expanded later.
            string a = "A " + Tag(), b = "B " + Tag(), c = "C " + Tag();
            int parent = Folder("Parent " + Tag(), 0);
            int ia = Folder(a, parent);
            Timetable("T " + Tag(), Folder(b, parent));
            Run(main =>
            {
                TreeNode n = Node(main, a);
                // Selects the node through the context menu the way a user does, so Rename acts on
                // it and puts it into label editing.
                RightClick(main, n);
                Click(main, "databaseTreeViewMenuRename_Click");
                Assert.True(n.IsEditing);
                NodeLabelEditEventArgs e = new NodeLabelEditEventArgs(n, c);
                // Calling AfterLabelEdit directly plays the end of the user's edit with label c;
                // CancelEdit stays false when the new name is accepted and written to the row.
                Call(main, "ScheduleTree_AfterLabelEdit", null, e);
                Assert.False(e.CancelEdit);
                Assert.Equal(c, Db("SELECT GroupName FROM ScheduleGroup WHERE ScheduleGroupID = ?", ia));

                // an empty name is cancelled
                e = new NodeLabelEditEventArgs(n, "");
                Call(main, "ScheduleTree_AfterLabelEdit", null, e);
                Assert.True(e.CancelEdit);

                // a sibling folder's name, expanded or not, is refused, the row keeps its name
                // and the edit reopens
                Node(main, b).Expand();
                List<string> said = new List<string>();
                e = new NodeLabelEditEventArgs(n, b);
                // The refusal comes with a message box; Answering presses OK and records its text
                // in said.
                Answering("OK", () => Call(main, "ScheduleTree_AfterLabelEdit", null, e), said);
                Assert.True(e.CancelEdit);
                Assert.Contains(b + " already exist", said[0]);
                // The row still has name c, the name given by the accepted rename, which shows
                // that the refused label was never written.
                Assert.Equal(c, Db("SELECT GroupName FROM ScheduleGroup WHERE ScheduleGroupID = ?", ia));
            });
        }

        // Drag and drop: ItemDrag keeps the dragged node, DragOver finds the node under the
        // pointer (screen coordinates), DragDrop moves it and its row.
        static void Drag(frmContainer main, TreeNode from, TreeNode to)
        {
            // Both ends are scrolled into view so their Bounds can be turned into points.
            from.EnsureVisible();
            to.EnsureVisible();
            // Sets the treeNode_MouseDown field to the node being dragged, in place of the
            // ItemDrag handler.
            Set(main, "treeNode_MouseDown", from);
            Rectangle r = to.Bounds;
            // GetNodeAt turns the screen point into tree coordinates with these offsets
            Point p = main.PointToScreen(new Point(r.X + 5 + 2, r.Y + 65 + 2));
            // The bitmap only gives the drag some data to carry; the handlers use the node saved
            // in treeNode_MouseDown.
            DataObject data = new DataObject(DataFormats.Bitmap, new Bitmap(1, 1));
            // Move is the current effect and All the allowed effects, so DragOver must choose Move
            // itself for the assertion below to pass.
            DragEventArgs e = new DragEventArgs(data, 0, p.X, p.Y, DragDropEffects.All, DragDropEffects.Move);
            Call(main, "ScheduleTree_DragOver", null, e);
            Assert.Equal(DragDropEffects.Move, e.Effect);
            Call(main, "ScheduleTree_DragDrop", null, e);
        }

        [Fact]
        public void DragAndDropMovesTimetablesAndFolders()
        {
            string a = "A " + Tag(), b = "B " + Tag(), t = "T " + Tag();
            int ia = Folder(a, 0), ib = Folder(b, 0);
            int it = Timetable(t, ia);
            Run(main =>
            {
                // Moves timetable t from folder A into folder B; both its Schedules row and its
                // node's parent must follow.
                Drag(main, Node(main, t), Node(main, b));
                Assert.Equal(ib, Convert.ToInt32(Db("SELECT ScheduleGroup FROM Schedules WHERE ID = ?", it)));
                Assert.Equal(b, Node(main, t).Parent.Text);

                // a folder dropped on Root goes to the top level
                Drag(main, Node(main, b), Get<TreeView>(main, "ScheduleTree").Nodes[0]);
                Assert.Equal(0, Convert.ToInt32(Db("SELECT Parent FROM ScheduleGroup WHERE ScheduleGroupID = ?", ib)));

                // Moving B into A carries its children with it, so t stays inside B and ends up
                // two levels below A.
                Drag(main, Node(main, b), Node(main, a));
                Assert.Equal(ia, Convert.ToInt32(Db("SELECT Parent FROM ScheduleGroup WHERE ScheduleGroupID = ?", ib)));
                Assert.Equal(a, Node(main, b).Parent.Text);
                Assert.Equal(b, Node(main, t).Parent.Text);

                // a timetable of the same name in the target folder refuses the drop
                int same = Timetable(t, 0);
                Call(main, "RefreshToolStripMenuItemClick");
                TreeView tree = Get<TreeView>(main, "ScheduleTree");
                List<string> said = new List<string>();
                // Node(main, t) would no longer be unique here, so the dragged timetable is taken
                // as B's first child.
                Answering("OK", () => { Drag(main, Node(main, b).Nodes[0], tree.Nodes[0]); return null; }, said);
                Assert.Contains(t + " already exist", said[0]);
                // Both rows keep their folders: the refused drop changed neither the moved
                // timetable nor the one already in the target.
                Assert.Equal(ib, Convert.ToInt32(Db("SELECT ScheduleGroup FROM Schedules WHERE ID = ?", it)));
                Assert.Equal(0, Convert.ToInt32(Db("SELECT ScheduleGroup FROM Schedules WHERE ID = ?", same)));
            });
        }

        [Fact]
        public void DeleteRemovesAFolderWithItsTimetablesAndTheirFiles()
        {
            string a = "A " + Tag(), t = "T " + Tag();
            // A holds subfolder B, which holds timetable t, so deleting A must go two levels down.
            int ia = Folder(a, 0);
            int ib = Folder("B " + Tag(), ia);
            int it = Timetable(t, ib);
            Run(main =>
            {
                // A source file is named by the timetable's ID with .src under sourceFolder; one
                // is written here so the delete has a file to remove.
                string src = Get<string>(main, "sourceFolder") + it + ".src";
                File.WriteAllText(src, "SCHEDULEDATA");
                TreeNode n = Node(main, a);
                RightClick(main, n);
                List<string> said = new List<string>();
                Answering("Yes", () => Click(main, "databaseTreeViewMenuDelete_Click"), said);
                // Exactly one prompt, the confirmation, is shown for the whole subtree; there is
                // no separate prompt for the subfolder or the timetable.
                Assert.Single(said);
                Assert.Null(Node(main, a));
                Assert.Null(Node(main, t));
                // Both folder rows, the parent and the nested one, are removed, and so are the
                // timetable row and its file below.
                Assert.Equal(0L, Convert.ToInt64(Db("SELECT COUNT(*) FROM ScheduleGroup WHERE ScheduleGroupID IN (?, ?)", ia, ib)));
                Assert.Equal(0L, Convert.ToInt64(Db("SELECT COUNT(*) FROM Schedules WHERE ID = ?", it)));
                Assert.False(File.Exists(src));
            });
        }

        [Fact]
        public void SaveWritesTheRowAndSourceFileAndSaveAsACopy()
        {
            string t = "T " + Tag(), copy = "Copy " + Tag();
            Run(main =>
            {
                frmSchedule s = New(main);
                // No folder is given, so the dialog saves at the top level and the row gets
                // ScheduleGroup 0.
                Save(main, "menuItemSave_Click", t, null);
                int id = Convert.ToInt32(Db("SELECT ID FROM Schedules WHERE ScheduleName = ?", t));
                Assert.Equal(0, Convert.ToInt32(Db("SELECT ScheduleGroup FROM Schedules WHERE ID = ?", id)));
                // A saved window's title is the name, a dash and the row ID, for example "T x -
                // 42" for ID 42.
                Assert.Equal(t + " - " + id, s.Text);
                string src = Get<string>(main, "sourceFolder") + id + ".src";
                // The test reads only the first two lines of the source file: a data marker, then
                // the same title as the window.
                Assert.Equal(new[] { "SCHEDULEDATA", t + " - " + id }, File.ReadAllLines(src).Take(2));
                Assert.NotNull(Node(main, t));

                // a saved timetable saves in place; Save As makes a new row and file
                Click(main, "menuItemSave_Click");
                Assert.Equal(1L, Convert.ToInt64(Db("SELECT COUNT(*) FROM Schedules WHERE ScheduleName = ?", t)));
                // Save As goes through the dialog again and gives the window the new row's ID and
                // name.
                Save(main, "menuItemSaveAs_Click", copy, null);
                int id2 = Convert.ToInt32(Db("SELECT ID FROM Schedules WHERE ScheduleName = ?", copy));
                Assert.NotEqual(id, id2);
                Assert.Equal(copy + " - " + id2, s.Text);
                Assert.True(File.Exists(Get<string>(main, "sourceFolder") + id2 + ".src"));
                Assert.NotNull(Node(main, copy));

                // the days changed and the rebuild declined: the file stays, the timetable unsaved
                string saved = File.ReadAllText(Get<string>(main, "sourceFolder") + id2 + ".src");
                // Flipping Sunday changes the days in the general data; the save then asks about
                // rebuilding, and the answer here is No.
                Get<CheckBox>(s, "AllDaySunday").Checked = !Get<CheckBox>(s, "AllDaySunday").Checked;
                Answering("No", () => Click(main, "menuItemSave_Click"));
                // The file text matches what was read before, so declining left the source file as
                // it was.
                Assert.Equal(saved, File.ReadAllText(Get<string>(main, "sourceFolder") + id2 + ".src"));
                Assert.Equal(0, s.GetDirtyStatus());
            });
        }

        // A timetable as the user makes it: its general data and a break, the blank timetable, a
        // room and two sections through their dialogs, then generated.
        static void Fill(frmContainer main, frmSchedule s, string u)
        {
            // Sets 9 AM to 5 PM with 30-minute slots; the StartHour ComboBox is not set, so the
            // start keeps its default half of the day.
            Get<NumericUpDown>(s, "StartHour").Value = 9;
            Get<NumericUpDown>(s, "EndHour").Value = 5;
            Get<ComboBox>(s, "EndAMPM").Text = "PM";
            Get<NumericUpDown>(s, "DurationMinute").Value = 30;
            foreach (string d in new[] { "Monday", "Tuesday", "Wednesday" })
                Get<CheckBox>(s, "AllDay" + d).Checked = true;
            // A 12 PM to 1 PM break is added before the blank timetable is created.
            Get<NumericUpDown>(s, "BreakStartHour").Value = 12;
            Get<NumericUpDown>(s, "BreakEndHour").Value = 1;
            Get<ComboBox>(s, "BreakStartAMPM").Text = "PM";
            Get<ComboBox>(s, "BreakEndAMPM").Text = "PM";
            Click(s, "cmdAddBreak_Click");
            Click(main, "menuItemCreateBlankTimetable_Click");
            // The room dialog is opened from button 0 of the room toolbar; the room's type, Lab,
            // matches the type the sections ask for.
            Driving<frmRoomManagement>(f =>
            {
                Text(f, "RoomCode", "R" + u); Text(f, "RoomName", "R" + u); Text(f, "RoomCapacity", "40"); Text(f, "RoomType", "Lab");
                Click(f, "button2_Click");
            }, () => Tool(s, "toolBarRoomList", "RoomToolBar_ButtonClick", 0));
            Driving<frmCourseManagement>(f =>
            {
                // Adds sections A and B of the same course, each 20 students, 1 hour and once a
                // week, before the dialog is closed with button2.
                foreach (string sec in new[] { "A", "B" })
                {
                    Text(f, "CourseCode", "C" + u); Text(f, "CourseName", "Course " + u); Text(f, "SectionName", sec);
                    Text(f, "ClassSize", "20"); Text(f, "ClassHour", "1"); Text(f, "ClassMin", "0"); Text(f, "FreqPerWeek", "1");
                    Get<ComboBox>(f, "GroupCombo").SelectedIndex = 0;
                    Text(f, "RoomType", "Lab");
                    Click(f, "button1_Click");
                }
                Click(f, "button2_Click");
            }, () => Tool(s, "toolBarCourseList", "ToolBarCourseList_ButtonClick", 0));
            // Generation is confirmed in its dialog, which should give each section a slot.
            Driving<frmGenerateSchedule>(f => Click(f, "OkBtn_Click"), () => Click(main, "menuItemGenerateSchedule_Click"));
        }

        /// <summary>
        /// Builds one string from the section list by following nextNode from FirstNode, so two
        /// timetables can be compared as text.
        /// </summary>
        static string Sections(frmSchedule s)
        {
            string all = "";
            for (clsSection c = Get<clsSectionList>(s, "theSectionList").FirstNode(); c != null; c = c.nextNode)
                all += c.CourseCode + c.sectionName + " " + c.sectionSize + " " + c.sectionDuration + " @" + string.Join(",", c.theSlot.ToArray()) + ";";
            return all;
        }

        /// <summary>
        /// Builds one string from the general settings and every break, used to compare a timetable
        /// before saving with the copy loaded again.
        /// </summary>
        static string General(frmSchedule s)
        {
            clsGeneralData g = s.GeneralData;
            string all = g.StartTime + " " + g.EndTime + " " + g.DurationPerSlot + " " + g.IntervalBetweenSlot + " " + string.Join(",", g.DayToInclude);
            foreach (clsBreakTime b in g.theBreakTime)
                all += " " + b.Day + b.StartTime + "-" + b.EndTime;
            return all;
        }

        [Fact]
        public void CloseAndOpenAgainFromTheExplorerGivesWhatWasSaved()
        {
            string u = Tag(), t = "T " + u;
            Run(main =>
            {
                frmSchedule s = New(main);
                Fill(main, s, u);
                string general = General(s), sections = Sections(s);
                // The values match minutes from midnight: 9 AM is 9 × 60 = 540 and 5 PM is 17 × 60
                // = 1020, then 30-minute slots with no gap, and the first three days included.
                Assert.StartsWith("540 1020 30 0 True,True,True,False", general);
                // The 12 PM to 1 PM break shows as 720-780 by the same count.
                Assert.EndsWith("720-780", general);
                Assert.Contains("@", sections);
                // No "@;" in the string means every section received at least one slot.
                Assert.DoesNotContain("@;", sections);
                Save(main, "menuItemSave_Click", t, null);
                int id = Convert.ToInt32(Db("SELECT ID FROM Schedules WHERE ScheduleName = ?", t));

                Click(main, "menuItemClose_Click");
                Assert.Empty(main.MdiChildren);
                // NumOpenDocument counts open timetables and drops back to 0 after the close.
                Assert.Equal(0, Get<int>(main, "NumOpenDocument"));

                Get<ComboBox>(main, "SearchCourseList").Text = "All";
                Get<TreeView>(main, "ScheduleTree").SelectedNode = Node(main, t);
                // Opening from the explorer is a double-click on the selected node, which loads
                // the saved row and file into a new window.
                Click(main, "ScheduleTree_DoubleClick");
                frmSchedule again = (frmSchedule)main.ActiveMdiChild;
                Assert.NotSame(s, again);
                Assert.Equal(t + " - " + id, again.Text);
                // The reloaded general data and sections give the same strings as before the save.
                Assert.Equal(general, General(again));
                Assert.Equal(sections, Sections(again));
                Assert.Equal(1, Get<int>(main, "NumOpenDocument"));
                // every view is built from the loaded sections
                Assert.Equal(2, Get<ListView>(again, "courseList").Items.Count);
                Assert.NotNull(Node(Get<TreeView>(again, "groupTree").Nodes, n => n.SelectedImageIndex == 3));
                Assert.Equal(2, Get<ListView>(again, "pclocal").Items.Count);
            });
        }

        [Fact]
        public void ClosingAnUnsavedTimetableAsksAndCancelKeepsItOpenAndCounted()
        {
            Run(main =>
            {
                frmSchedule s = New(main);
                List<string> said = new List<string>();
                // A new timetable is unsaved, so closing it asks to save "Untitled"; Cancel leaves
                // the window open and the count at 1.
                Answering("Cancel", () => Click(main, "menuItemClose_Click"), said);
                Assert.StartsWith("Do you want to save change to Untitled", said[0]);
                Assert.Same(s, main.ActiveMdiChild);
                Assert.Equal(1, Get<int>(main, "NumOpenDocument"));

                // No closes without saving; said now holds two prompts, one from each close
                // attempt.
                Answering("No", () => Click(main, "menuItemClose_Click"), said);
                Assert.Equal(2, said.Count);
                Assert.Empty(main.MdiChildren);
                Assert.Equal(0, Get<int>(main, "NumOpenDocument"));
            });
        }

        [Fact]
        public void OpenFromTheFileMenuOpensASavedTimetableOnce()
        {
            string t = "T " + Tag();
            Run(main =>
            {
                New(main);
                Save(main, "menuItemSave_Click", t, null);
                int id = Convert.ToInt32(Db("SELECT ID FROM Schedules WHERE ScheduleName = ?", t));
                Click(main, "menuItemClose_Click");
                // The save dialog also serves as the open dialog: the typed name picks the saved
                // timetable.
                Action<frmSaveSchedule> pick = f =>
                {
                    Text(f, "txtScheduleName", t);
                    Click(f, "btnSave_Click");
                };
                Driving(pick, () => Click(main, "menuItemOpen_Click"));
                Assert.Equal(t + " - " + id, main.ActiveMdiChild.Text);

                // opened again, the open window is the one shown
                Driving(pick, () => Click(main, "menuItemOpen_Click"));
                Assert.Single(main.MdiChildren);
                Assert.Equal(1, Get<int>(main, "NumOpenDocument"));
            });
        }

        [Fact]
        public void PropertiesShowTheSavedNameAndDates()
        {
            string t = "T " + Tag();
            Run(main =>
            {
                New(main);
                Save(main, "menuItemSave_Click", t, null);
                int id = Convert.ToInt32(Db("SELECT ID FROM Schedules WHERE ScheduleName = ?", t));
                // DateCreated is read as text and parsed so it can be printed the same way the
                // properties box prints it.
                DateTime created = DateTime.Parse((string)Db("SELECT CAST(DateCreated AS TEXT) FROM Schedules WHERE ID = ?", id));
                List<string> said = new List<string>();
                Answering("OK", () => Click(main, "menuItemFileProperties_Click"), said);
                // The File menu box starts with the creation date as long date and long time in
                // brackets.
                Assert.StartsWith("Date Created:\t" + created.ToLongDateString() + " (" + created.ToLongTimeString() + ")", said[0]);

                RightClick(main, Node(main, t));
                // The tree's Properties item runs on the right-clicked node, and its box starts
                // with the file name before the date.
                Answering("OK", () => Click(main, "databaseTreeViewMenuProperties_Click"), said);
                Assert.StartsWith("File Name:\t" + t + "\nDate Created:\t" + created.ToLongDateString(), said[1]);
            });
        }

        [Fact]
        public void AnOpenTimetableIsRenamedInItsWindowAndIsNotDeleted()
        {
            string a = "A " + Tag(), t = "T " + Tag(), t2 = "T2 " + Tag();
            int ia = Folder(a, 0);
            Run(main =>
            {
                frmSchedule s = New(main);
                // Saves into folder A, so deleting A later reaches this timetable.
                Save(main, "menuItemSave_Click", t, a);
                int id = Convert.ToInt32(Db("SELECT ID FROM Schedules WHERE ScheduleName = ?", t));
                Assert.Equal(ia, Convert.ToInt32(Db("SELECT ScheduleGroup FROM Schedules WHERE ID = ?", id)));

                TreeNode n = Node(main, t);
                // Renaming a timetable whose window is open also renames the window title and the
                // name it keeps.
                Call(main, "ScheduleTree_AfterLabelEdit", null, new NodeLabelEditEventArgs(n, t2));
                Assert.Equal(t2, Db("SELECT ScheduleName FROM Schedules WHERE ID = ?", id));
                Assert.Equal(t2 + " - " + id, s.Text);
                Assert.Equal(t2, s.GetScheduleName());
                // Calling the handler directly does not change the node's text, so the test sets
                // it; later lookups by t2 need this.
                n.Text = t2;

                // the folder holding it is kept, with the timetable's row and file
                List<string> asked = new List<string>(), said = new List<string>();
                RightClick(main, Node(main, a));
                // The outer Answering says Yes to the delete confirmation, and the inner one says
                // OK to the notice that the timetable is open.
                Answering("Yes", () => Answering("OK", () => Click(main, "databaseTreeViewMenuDelete_Click"), said), asked);
                Assert.Single(asked);
                Assert.Contains("currently open", said[0]);
                // The timetable's row, the folder's row and the source file all remain, and so
                // does the node.
                Assert.Equal(1L, Convert.ToInt64(Db("SELECT COUNT(*) FROM Schedules WHERE ID = ?", id)));
                Assert.Equal(1L, Convert.ToInt64(Db("SELECT COUNT(*) FROM ScheduleGroup WHERE ScheduleGroupID = ?", ia)));
                Assert.True(File.Exists(Get<string>(main, "sourceFolder") + id + ".src"));
                Assert.NotNull(Node(main, t2));
            });
        }

        [Fact]
        public void WorkgroupConfigurationIsSavedToSystemVariables()
        {
            string db = "db" + Tag();
            Run(main =>
            {
                // Turns the workgroup setting on and enters the connection details, then presses
                // OK.
                Driving<frmDataBaseConfiguration>(f =>
                {
                    Get<CheckBox>(f, "EnableChk").Checked = true;
                    Text(f, "DatabaseName", db); Text(f, "ServerName", "srv"); Text(f, "UserName", "usr");
                    Text(f, "Password", "pw"); Text(f, "PortNumber", "1433");
                    Click(f, "OkBtn_Click");
                }, () => Click(main, "menuItemWorkgroupConfiguration_Click"));
                // Each setting is stored as a name/value row; DatabaseType is not entered in the
                // dialog but is expected as "SQL Server", and the flag is stored as "1".
                string[] names = { "DatabaseType", "DatabaseName", "ServerName", "UserName", "UserPassword", "PortNumber", "EnableWorkgroup" };
                string[] values = { "SQL Server", db, "srv", "usr", "pw", "1433", "1" };
                for (int i = 0; i < names.Length; i++)
                {
                    // A count of 1 for each name means one row per setting, with no duplicates.
                    Assert.Equal(1L, Convert.ToInt64(Db("SELECT COUNT(*) FROM SystemVariables WHERE Variable = ?", names[i])));
                    Assert.Equal(values[i], Db("SELECT VariableValue FROM SystemVariables WHERE Variable = ?", names[i]));
                }

                // turned off, only the flag changes
                Driving<frmDataBaseConfiguration>(f =>
                {
                    // The dialog opens with the stored flag, so the checkbox is already ticked.
                    Assert.True(Get<CheckBox>(f, "EnableChk").Checked);
                    Get<CheckBox>(f, "EnableChk").Checked = false;
                    Click(f, "OkBtn_Click");
                }, () => Click(main, "menuItemWorkgroupConfiguration_Click"));
                // Turning the setting off writes "0" to the flag and keeps the stored database
                // name.
                Assert.Equal("0", Db("SELECT VariableValue FROM SystemVariables WHERE Variable = 'EnableWorkgroup'"));
                Assert.Equal(db, Db("SELECT VariableValue FROM SystemVariables WHERE Variable = 'DatabaseName'"));
            });
        }
    }
}
