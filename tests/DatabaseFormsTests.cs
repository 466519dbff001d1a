/*
 * Drives the database-backed forms (rooms, room types, save and open, prerequisite picker,
 * cross-check picker) through their private handlers and then checks the rows each handler leaves
 * in the tables. Every test makes its names unique with a GUID fragment or with a row's own ID, so
 * it can run against rows left by earlier runs. Confirmation dialogs that a handler opens are
 * answered through Answering, given the button to press. The OleDb types are taken through the
 * extern alias sched, so they resolve in the assembly referenced under that alias.
 */
extern alias sched;
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Scheduler;
using Xunit;
using OleDbConnection = sched::System.Data.OleDb.OleDbConnection;
using OleDbCommand = sched::System.Data.OleDb.OleDbCommand;

namespace Scheduler.Tests
{
    // The forms that need only the database, through their own handlers, on the program's
    // database file (named by the config; made from Scheduler.sql when missing).
    public class DatabaseFormsTests : Support
    {
        // Rooms database: a folder and a room in it, renamed, moved to the root, exported,
        // deleted and imported again; then the folder deleted.
        [Fact]
        public void RoomsDatabase()
        {
            frmRooms f = new frmRooms(Path.GetTempPath());
            f.Show();
            TreeView tree = Get<TreeView>(f, "RoomsTree");
            // With the first top-level node selected, the new folder is expected at the root
            // (Parent 0) and appended as the last top-level node.
            tree.SelectedNode = tree.Nodes[0];
            Call(f, "NewFolder_click");
            // The folder's Tag is the RoomGroupID its row received, so the name shown in the tree
            // must match that row.
            TreeNode folder = tree.Nodes[tree.Nodes.Count - 1];
            Assert.Equal(folder.Text, Db("SELECT GroupName FROM RoomGroup WHERE RoomGroupID = ? AND Parent = 0", folder.Tag));

            tree.SelectedNode = folder;
            Call(f, "NewRoom_click");
            // The new room is the folder's last child; its Tag is the RoomID, and its row's
            // RoomGroup must be the folder's ID.
            TreeNode room = folder.LastNode;
            Assert.Equal(room.Text, Db("SELECT RoomCode FROM Room WHERE RoomID = ? AND RoomGroup = ?", room.Tag, folder.Tag));

            // Prefixing the RoomID gives a code no other room can hold, for example Tag 17 gives
            // R17.
            string code = "R" + room.Tag;
            tree.SelectedNode = room;
            // Enter and Leave bracket the edit as a user would; after Leave, the typed code must
            // be in the Room row.
            Click(f, "RoomCode_Enter");
            Get<TextBox>(f, "RoomCode").Text = code;
            Click(f, "RoomCode_Leave");
            Assert.Equal(code, Db("SELECT RoomCode FROM Room WHERE RoomID = ?", room.Tag));

            // NODEa, NODEb and NODEc are set before the drop handler is called with a null sender
            // and null args; the room must then sit at the root, RoomGroup 0.
            Set(f, "NODEa", room);
            Set(f, "NODEb", tree.Nodes[0]);
            Set(f, "NODEc", tree.Nodes[0]);
            Call(f, "RoomsTree_DragDrop", null, null);
            // 0L because Equal compares as objects here, so the value must come back as a boxed
            // long.
            Assert.Equal(0L, Db("SELECT RoomGroup FROM Room WHERE RoomID = ?", room.Tag));

            // The file name carries the RoomID, so separate runs write separate files.
            string file = Path.Combine(Path.GetTempPath(), "rooms-" + room.Tag + ".TDat");
            Call(f, "writeExportedRooms", file);
            // Removes the room's row, so the import below has to bring it back.
            Call(f, "deleteAllNodes", room);
            Assert.Null(Db("SELECT RoomID FROM Room WHERE RoomCode = ?", code));
            // the file's other rooms are there already: replace them
            Assert.True((bool)Answering("Yes", () => Call(f, "importReadFromFile", file)));
            File.Delete(file);
            // The re-imported room must be at the root again, with Capacity 1 and RoomType -Any
            // Type-.
            Assert.Equal(0L, Db("SELECT RoomGroup FROM Room WHERE RoomCode = ? AND Capacity = 1 AND RoomType = '-Any Type-'", code));

            // a room of the folder whose ID is also another group's ID: that group stays
            tree.SelectedNode = folder;
            Call(f, "NewRoom_click");
            // The new room's RoomID is reused as a group ID: if no RoomGroup row has it, one is
            // inserted, so deleting the folder is checked against a group whose ID equals a room's
            // ID.
            object other = folder.LastNode.Tag;
            if (!other.Equals(folder.Tag) && Db("SELECT GroupName FROM RoomGroup WHERE RoomGroupID = ?", other) == null)
                Db("INSERT INTO RoomGroup (RoomGroupID, GroupName, Parent) VALUES (?, ?, 0)", other, "Other " + other);
            tree.SelectedNode = folder;
            // Deleting the folder asks for confirmation, which is answered Yes; after that the
            // folder's RoomGroup row must be gone.
            Answering("Yes", () => Call(f, "delete_click"));
            Assert.Null(Db("SELECT GroupName FROM RoomGroup WHERE RoomGroupID = ?", folder.Tag));
            // When the two IDs are the same, there is no separate group to check.
            if (!other.Equals(folder.Tag))
                Assert.NotNull(Db("SELECT GroupName FROM RoomGroup WHERE RoomGroupID = ?", other));
            // Removes the group inserted above by its name; if none was inserted, no row should
            // carry that name.
            Db("DELETE FROM RoomGroup WHERE GroupName = ?", "Other " + other);
        }
    
        // Room types: one added, then deleted; "-Any Type-" stays first.
        [Fact]
        public void RoomTypes()
        {
            string type = "Lab " + Guid.NewGuid().ToString("N").Substring(0, 6);
            frmRoomType f = new frmRoomType();
            f.Show();
            ListBox list = Get<ListBox>(f, "TypeList");
            // The list starts with -Any Type- before anything is added.
            Assert.Equal("-Any Type-", list.Items[0]);
            Get<TextBox>(f, "NewTypeTxt").Text = type;
            Click(f, "AddBtn_Click");
            Assert.NotNull(Db("SELECT TypeID FROM RoomType WHERE RoomType = ?", type));

            // Selecting by value works because the list holds the type names as strings.
            list.SelectedItem = type;
            // Delete asks for confirmation; both the RoomType row and the list entry must then be
            // gone.
            Answering("Yes", () => Click(f, "DeleteBtn_Click"));
            Assert.Null(Db("SELECT TypeID FROM RoomType WHERE RoomType = ?", type));
            Assert.False(list.Items.Contains(type));
        }

        // Save As: a folder made and named in the dialog, the timetable saved into it; there a
        // second save of that name asks to overwrite, and the Open dialog gives the row's ID.
        [Fact]
        public void SaveScheduleFolderAndRow()
        {
            string name = "Term " + Guid.NewGuid().ToString("N").Substring(0, 6);
            // Built with name T in folder 0 and third argument 0; the same constructor with a
            // third argument of 1 gives the Open dialog used at the end.
            frmSaveSchedule save = new frmSaveSchedule("T", 0, 0);
            save.Show();
            Call(save, "newFolder");
            ListView list = Get<ListView>(save, "FolderList");
            // The new folder is taken as the highest ScheduleGroupID, kept as text, because the
            // list items carry the ID as a string Tag that string.Equals must match.
            string id = Db("SELECT MAX(ScheduleGroupID) FROM ScheduleGroup").ToString();
            object made = Db("SELECT GroupName FROM ScheduleGroup WHERE ScheduleGroupID = ?", id);
            ListViewItem folder = null;
            foreach (ListViewItem item in list.Items)
                if (id.Equals(item.Tag) && made.Equals(item.Text))
                    folder = item;
            // The rename is done by calling the after-edit handler with the item's index and the
            // new label, as a finished in-place edit would.
            Call(save, "FolderList_AfterLabelEdit", null, new LabelEditEventArgs(folder.Index, name));
            Assert.Equal(name, Db("SELECT GroupName FROM ScheduleGroup WHERE ScheduleGroupID = ? AND Parent = 0", id));

            folder.Selected = true;
            // With the new folder selected, FolderListAction runs before saving; SaveFolderID must
            // then be that folder's ID.
            Call(save, "FolderListAction");
            Click(save, "btnSave_Click");
            // The first save of T into the new folder succeeds, marks the folder as new and does
            // not overwrite anything.
            Assert.True(save.SaveSuccess && save.addNewFolder && !save.OverwriteFile);
            Assert.Equal(id, save.SaveFolderID.ToString());
            Assert.Equal("T", save.FinalScheduleName);

            // the row frmSchedule's save writes for it
            Db("INSERT INTO Schedules (ScheduleName, ScheduleGroup, Description) VALUES (?, ?, '')", "T", save.SaveFolderID);
            // The new folder holds exactly one Schedules row, so this gives that row's ID.
            object row = Db("SELECT ID FROM Schedules WHERE ScheduleGroup = ?", save.SaveFolderID);
            frmSaveSchedule again = new frmSaveSchedule("T", save.SaveFolderID, 0);
            // T already exists in that folder, so Save asks whether to overwrite; Yes sets
            // OverwriteFile and keeps the same folder.
            Answering("Yes", () => Click(again, "btnSave_Click"));
            Assert.True(again.SaveSuccess && again.OverwriteFile);
            Assert.Equal(save.SaveFolderID, again.SaveFolderID);

            frmSaveSchedule open = new frmSaveSchedule("T", save.SaveFolderID, 1);
            Click(open, "btnSave_Click");
            // In open mode the dialog gives the row's ID as text.
            Assert.Equal(row.ToString(), open.theSelectedID);
        }
    
        // Prerequisite picker: it offers every course but the course itself and those already
        // its prerequisites; Add gives the chosen CourseID.
        [Fact]
        public void CourseListOffersCoursesNotYetPrerequisites()
        {
            string tag = Guid.NewGuid().ToString("N").Substring(0, 6);
            foreach (string c in new string[] { "A", "B", "C" })
                Db("INSERT INTO Course (CourseCode, CourseName, CourseGroup, Description, DefaultSection, DefaultSize, DefaultDuration, ClassFrequency) VALUES (?, ?, 0, '', 1, 30, 60, 1)", c + tag, "Course " + c);
            object a = Db("SELECT CourseID FROM Course WHERE CourseCode = ?", "A" + tag);
            object b = Db("SELECT CourseID FROM Course WHERE CourseCode = ?", "B" + tag);
            object c3 = Db("SELECT CourseID FROM Course WHERE CourseCode = ?", "C" + tag);
            // Making B a prerequisite of A means the picker for A must hide A itself and B, and
            // offer C.
            Db("INSERT INTO CoursePrerequisite (CourseID, PrerequisiteID) VALUES (?, ?)", a, b);

            frmCourseList f = new frmCourseList(Convert.ToInt32(a));
            f.Show();
            ListBox courses = Get<ListBox>(f, "Courses");
            // Entries read as code, space-dash-space, then name.
            Assert.DoesNotContain("A" + tag + " - Course A", courses.Items.Cast<object>());
            Assert.DoesNotContain("B" + tag + " - Course B", courses.Items.Cast<object>());
            courses.SelectedItem = "C" + tag + " - Course C";
            Click(f, "AddBtn_Click");
            // SelectedValue is C's CourseID as an int.
            Assert.Equal(Convert.ToInt32(c3), f.SelectedValue);
        }

        // Cross-check picker: the explorer's folders and timetables from the database; a timetable
        // added to the list shows the creation date its row holds (written as text, as frmSchedule's
        // save does); the source timetable is refused.
        [Fact]
        public void CrossCheckFileListsTimetablesWithTheirDates()
        {
            string name = "X " + Guid.NewGuid().ToString("N").Substring(0, 6);
            // The date is put into the SQL text through DateTime's culture-dependent ToString, so
            // the check below compares it with ToShortDateString in the same culture.
            DateTime created = new DateTime(2026, 3, 4, 9, 30, 0);
            Db("INSERT INTO ScheduleGroup (GroupName, Parent, Description) VALUES (?, 0, '')", name);
            int folder = Convert.ToInt32(Db("SELECT ScheduleGroupID FROM ScheduleGroup WHERE GroupName = ?", name));
            Db("INSERT INTO Schedules (ScheduleName, ScheduleGroup, Description, DateCreated, DateModified, ScheduleCreated, ScheduleGenerated, ScheduleAttempt) VALUES (?, ?, '', '" + created + "', '" + created + "', False, False, 1)", "T1", folder);
            Db("INSERT INTO Schedules (ScheduleName, ScheduleGroup, Description, DateCreated, DateModified, ScheduleCreated, ScheduleGenerated, ScheduleAttempt) VALUES (?, ?, '', '" + created + "', '" + created + "', False, False, 1)", "T2", folder);

            // The picker is given an empty ListView to fill and the ID of T2 as the source
            // timetable.
            frmCrossCheckFile f = new frmCrossCheckFile(new ListView(), Convert.ToInt32(Db("SELECT ID FROM Schedules WHERE ScheduleName = 'T2' AND ScheduleGroup = ?", folder)));
            f.Show();
            TreeView tree = Get<TreeView>(f, "ScheduleTree");
            TreeNode node = null;
            foreach (TreeNode n in tree.Nodes)
                if (folder.Equals(n.Tag) && n.Text == name)
                    node = n;
            // Both timetables appear as children of the folder's node, T1 before T2.
            Assert.Equal(new string[] { "T1", "T2" }, new string[] { node.Nodes[0].Text, node.Nodes[1].Text });

            tree.SelectedNode = node.Nodes[0];
            Click(f, "AddFileBtn_Click");
            tree.SelectedNode = node.Nodes[1];
            // Adding T2, the source, is refused with a message box that is closed with OK.
            Answering("OK", () => Click(f, "AddFileBtn_Click"));
            Click(f, "OkBtn_Click");
            // Only T1 reaches the list, and its second column shows the creation date from its
            // row.
            ListViewItem added = Assert.Single(f.fileListView.Items.Cast<ListViewItem>());
            Assert.Equal(created.ToShortDateString(), added.SubItems[1].Text);
        }
    }
}
