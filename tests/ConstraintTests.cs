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
        // Runs the action; the first open form of type T it shows is handed to drive (then closed
        // if still open), as the user would fill and close it.
        static object Driving<T>(Action<T> drive, Func<object> action) where T : Form
        {
            Exception failed = null;
            Timer t = new Timer();
            t.Interval = 50;
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                    if (f is T && f.Visible)
                    {
                        t.Stop();
                        try { drive((T)f); }
                        catch (Exception ex) { failed = ex; }
                        if (f.Visible) f.Close();
                        return;
                    }
            };
            t.Start();
            try
            {
                return action();
            }
            finally
            {
                t.Stop();
                if (failed != null) throw new Exception("dialog", failed);
            }
        }

        // New window; two rooms; sections A1 (lecturer L1), A2 (L1), B1 (L2); blank timetable;
        // A1 placed on day 0, first time, room 0, and B1 on day 0, second time, room 1.
        static frmSchedule Timetable(out frmContainer main, out string id)
        {
            id = Guid.NewGuid().ToString("N").Substring(0, 6);
            string tag = id;
            Db("INSERT INTO Lecturer (LecturerCode, LecturerName, LecturerGroup, Description) VALUES (?, ?, 0, '')", "L1" + id, "Lect1 " + id);
            Db("INSERT INTO Lecturer (LecturerCode, LecturerName, LecturerGroup, Description) VALUES (?, ?, 0, '')", "L2" + id, "Lect2 " + id);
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
                    Get<ComboBox>(f, "RoomType").Text = "-Any Type-";
                    Click(f, "button2_Click");
                }
            }, () => Call(s, "ShowRoomManagement"));
            Driving<frmCourseManagement>(f =>
            {
                foreach (string sec in new string[] { "A1|1", "A2|1", "B1|2" })
                {
                    Get<TextBox>(f, "CourseCode").Text = sec.Substring(0, 1) + tag;
                    Get<TextBox>(f, "CourseName").Text = "Course " + sec.Substring(0, 1);
                    Get<TextBox>(f, "SectionName").Text = sec.Substring(1, 1);
                    Get<NumericUpDown>(f, "ClassHour").Value = 1;
                    Get<NumericUpDown>(f, "ClassMin").Value = 0;
                    Get<TextBox>(f, "ClassSize").Text = "20";
                    Get<TextBox>(f, "FreqPerWeek").Text = "1";
                    Get<ComboBox>(f, "RoomType").Text = "-Any Type-";
                    TreeView lt = Get<TreeView>(f, "LecturersTree");
                    foreach (TreeNode n in lt.Nodes)
                        if (n.Text.Contains("Lect" + sec.Substring(3) + " " + tag)) lt.SelectedNode = n;
                    Click(f, "button1_Click");
                }
                Click(f, "button2_Click");
            }, () => Call(s, "AddCourse"));
            // Settings tab: 8 to 11 AM in one-hour slots, Monday and Tuesday.
            Get<NumericUpDown>(s, "StartHour").Value = 8;
            Get<NumericUpDown>(s, "EndHour").Value = 11;
            Get<NumericUpDown>(s, "DurationHour").Value = 1;
            Get<CheckBox>(s, "AllDayMonday").Checked = true;
            Get<CheckBox>(s, "AllDayTuesday").Checked = true;
            Answering("Yes", () => Click(m, "menuItemCreateBlankTimetable_Click"));
            Place(s, Section(s, "A" + id, "1"), 0, 1);
            Place(s, Section(s, "B" + id, "1"), 1, 2);
            return s;
        }

        static clsSection Section(frmSchedule s, string code, string name)
        {
            for (clsSection x = Get<clsSectionList>(s, "theSectionList").FirstNode(); x != null; x = x.nextNode)
                if (x.CourseCode == code && x.sectionName == name) return x;
            return null;
        }

        // Manual add through the slot's dialog: room row, time column of day 0.
        static void Place(frmSchedule s, clsSection sec, int row, int column)
        {
            ListView day = (ListView)s.DayScheduleList[0];
            int slotID = (int)Call(s, "getSlotByIndex", 0, row, column);
            Driving<frmManualAddCourse>(f =>
            {
                ListView u = Get<ListView>(f, "UnassignList");
                foreach (ListViewItem i in u.Items)
                    i.Selected = i.Tag == sec;
                Click(f, "AddCourse_Click");
                Click(f, "AddBtn_Click");
            }, () => Call(s, "manualPutCourse_Down", s.slotList[slotID], day.Items[row], column));
        }

        [Fact]
        public void LockAllAndUnlockAll()
        {
            frmContainer main;
            string id;
            frmSchedule s = Timetable(out main, out id);
            try
            {
                clsSection a1 = Section(s, "A" + id, "1"), b1 = Section(s, "B" + id, "1"), a2 = Section(s, "A" + id, "2");
                Assert.Equal(1, a1.theSlot.Count);
                Click(main, "menuItemLockAll_Click");
                Assert.True(a1.isLock && b1.isLock);
                Assert.False(a2.isLock);
                Click(main, "menuItemUnlockAll_Click");
                Assert.False(a1.isLock || b1.isLock);
            }
            finally
            {
                main.Dispose();
            }
        }
    }
}
