using System;
using System.Collections;
using System.Windows.Forms;
using Scheduler;
using Xunit;

namespace Scheduler.Tests
{
    // Timetable > Create Blank Timetable, adding courses and sections, and the Edit menu (cut,
    // copy, paste, paste (merge), delete, find), driven as the user drives them.
    public class EditTimetableTests : Support
    {
        // Runs the action while a timer answers the first open form of this type with fill.
        static object Driving(string formType, Action<Form> fill, Func<object> action)
        {
            Timer t = new Timer();
            t.Interval = 50;
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                    if (f.GetType().Name == formType && f.Visible)
                    {
                        t.Stop();
                        fill(f);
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
            }
        }

        static T Ctl<T>(object f, string name)
        {
            return Get<T>(f, name);
        }

        static TreeNode Node(TreeNodeCollection nodes, string text)
        {
            foreach (TreeNode n in nodes)
            {
                if (n.Text == text) return n;
                TreeNode found = Node(n.Nodes, text);
                if (found != null) return found;
            }
            return null;
        }

        static void Tool(object s, string toolbar, string handler, int button)
        {
            ToolBar bar = Ctl<ToolBar>(s, toolbar);
            Call(s, handler, bar, new ToolBarButtonClickEventArgs(bar.Buttons[button]));
        }

        // A new window, Monday and Tuesday 8:00 AM to 12:00 PM in one-hour slots, created blank;
        // a room and a course in the databases, added to it with one section per lecturer.
        internal static frmSchedule SmallTimetable(frmContainer main, string tag, params string[] lecturers)
        {
            Click(main, "menuItemNew_Click");
            frmSchedule s = (frmSchedule)main.ActiveMdiChild;
            Ctl<NumericUpDown>(s, "StartHour").Value = 8;
            Ctl<ComboBox>(s, "StartAMPM").Text = "AM";
            Ctl<NumericUpDown>(s, "EndHour").Value = 12;
            Ctl<ComboBox>(s, "EndAMPM").Text = "PM";
            Ctl<NumericUpDown>(s, "DurationHour").Value = 1;
            Ctl<NumericUpDown>(s, "DurationMinute").Value = 0;
            Ctl<NumericUpDown>(s, "IntervalHour").Value = 0;
            Ctl<NumericUpDown>(s, "IntervalMinute").Value = 0;
            string[] days = { "AllDayMonday", "AllDayTuesday", "AllDayWednesday", "AllDayThursday", "AllDayFriday", "AllDaySaturday", "AllDaySunday" };
            for (int d = 0; d < 7; d++)
                Ctl<CheckBox>(s, days[d]).Checked = d < 2;
            Answering("Yes", () => Click(main, "menuItemCreateBlankTimetable_Click"));

            Db("INSERT INTO Room (RoomCode, RoomName, RoomGroup, Description, Capacity, RoomType) VALUES (?, ?, 0, '', 40, '-Any Type-')", "R" + tag, "Room " + tag);
            Driving("frmRoomManagement", f =>
            {
                TreeView rooms = Ctl<TreeView>(f, "RoomsTree");
                rooms.SelectedNode = Node(rooms.Nodes, "R" + tag);
                Ctl<Button>(f, "button2").PerformClick();
                Ctl<Button>(f, "button1").PerformClick();
            }, () => { Tool(s, "atz", "RoomToolBar_ButtonClick", 0); return null; });

            Db("INSERT INTO Course (CourseCode, CourseName, CourseGroup, Description, DefaultSection, DefaultSize, DefaultDuration, ClassFrequency) VALUES (?, ?, 0, '', 1, 30, 60, 1)", "C" + tag, "Course " + tag);
            foreach (string l in lecturers)
                Db("INSERT INTO Lecturer (LecturerCode, LecturerName, LecturerGroup, Description) VALUES (?, ?, 0, '')", l, l);
            Driving("frmCourseManagement", f =>
            {
                TreeView courses = Ctl<TreeView>(f, "CoursesTree");
                TreeView lecs = Ctl<TreeView>(f, "LecturersTree");
                courses.SelectedNode = Node(courses.Nodes, "C" + tag);
                for (int i = 0; i < lecturers.Length; i++)
                {
                    Ctl<TextBox>(f, "SectionName").Text = ((char)('A' + i)).ToString();
                    foreach (TreeNode n in lecs.Nodes)
                        if (n.Tag is clsLecturer && ((clsLecturer)n.Tag).LecturerCode == lecturers[i]) lecs.SelectedNode = n;
                    Ctl<Button>(f, "button1").PerformClick();
                }
                Ctl<Button>(f, "button2").PerformClick();
            }, () => { Tool(s, "toolBarCourseList", "ToolBarCourseList_ButtonClick", 0); return null; });
            return s;
        }

        static string Tag()
        {
            return Guid.NewGuid().ToString("N").Substring(0, 6);
        }

        [Fact]
        public void SmallTimetableThroughTheProgram()
        {
            frmContainer main = ContainerTests.OpenContainer();
            try
            {
                string tag = Tag();
                frmSchedule s = SmallTimetable(main, tag, "L1" + tag, "L2" + tag);
                Assert.Equal(2, Ctl<TabControl>(s, "TabDayList").TabPages.Count);
                Assert.Equal(8, s.slotList.Count);
                clsSectionList sections = Get<clsSectionList>(s, "theSectionList");
                Assert.Equal(2, Ctl<ListView>(s, "courseList").Items.Count);
                Assert.Equal(1, s.roomList.TotalRoom());
            }
            finally
            {
                main.Dispose();
            }
        }
    }
}
