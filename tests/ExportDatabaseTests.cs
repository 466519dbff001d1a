using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Scheduler;
using Xunit;

namespace Scheduler.Tests
{
    // Export (timetable file, Excel and CSV outputs) and import, and the Courses and Lecturers
    // databases, each through frmContainer's menu handlers as the user reaches them.
    public class ExportDatabaseTests : Support
    {
        // File > New, then a course and lecturer of the database added as sections 1..n through the
        // Courses tab's Add button (frmCourseManagement), as the user does.
        static frmSchedule NewTimetableWithSection(frmContainer main, string code, string lecturer, int sections)
        {
            Db("INSERT INTO Course (CourseCode, CourseName, CourseGroup, Description, DefaultSection, DefaultSize, DefaultDuration, ClassFrequency) VALUES (?, ?, 0, '', 1, 30, 60, 1)", code, "Name " + code);
            Db("INSERT INTO Lecturer (LecturerCode, LecturerName, LecturerGroup, Description) VALUES (?, ?, 0, '')", "L" + code, lecturer);
            Click(main, "menuItemNew_Click");
            frmSchedule s = (frmSchedule)main.ActiveMdiChild;
            Driving<frmCourseManagement>(cm =>
            {
                TreeView courses = Get<TreeView>(cm, "CoursesTree");
                courses.SelectedNode = Node(courses.Nodes, n => n.ImageIndex == 2 && n.Text == code);
                TreeView lecturers = Get<TreeView>(cm, "LecturersTree");
                lecturers.SelectedNode = Node(lecturers.Nodes, n => n.ImageIndex == 2 && ((clsLecturer)n.Tag).LecturerCode == "L" + code);
                for (int i = 0; i < sections; i++)
                    Click(cm, "button1_Click");
                Click(cm, "button2_Click");
            }, () => Tool(s, "toolBarCourseList", "ToolBarCourseList_ButtonClick", 0));
            Assert.Equal(code, Get<clsSectionList>(s, "theSectionList").FirstNode().CourseCode);
            return s;
        }

        // Runs job on a new timetable holding sections of a new course taught by a new lecturer.
        static void WithTimetable(Action<frmContainer, frmSchedule, string> job, int sections = 1)
        {
            Run(main =>
            {
                string code = "E" + Tag();
                job(main, NewTimetableWithSection(main, code, "Ann " + code, sections), code);
            });
        }

        static string TempFile(string code, string ext)
        {
            return Path.Combine(Path.GetTempPath(), code + "." + ext);
        }

        // File > Export > Timetable File writes the .TDat; File > Import reads it into a new
        // window with the same section and lecturer (the offer to save answered No), which exports
        // the same file again. A comma in the course name keeps the fields after it in place.
        [Fact]
        public void TimetableFileExportAndImport()
        {
            WithTimetable((main, s, code) =>
            {
                Get<clsSectionList>(s, "theSectionList").FirstNode().CourseName = "Name, " + code;
                string file = TempFile(code, "TDat");
                InFileDialog(file, () => Click(main, "menuItemExportTimetableFile_Click"));
                string[] lines = File.ReadAllLines(file);
                Assert.Equal("SCHEDULEDATA", lines[0]);
                Assert.Equal("*EOF*", lines[lines.Length - 1]);
                Assert.Contains(lines, l => l.StartsWith("ScheduleSection,") && l.Contains("," + code + ",") && l.Contains(",Ann " + code + ","));

                InFileDialog(file, () => Answering("OK", () => Answering("No", () => Click(main, "menuItemImport_Click"))));
                frmSchedule imported = (frmSchedule)main.ActiveMdiChild;
                Assert.NotSame(s, imported);
                clsSection section = Get<clsSectionList>(imported, "theSectionList").FirstNode();
                Assert.Equal(code, section.CourseCode);
                Assert.Equal("Name, " + code, section.CourseName);
                Assert.Equal(30, section.sectionSize);
                Assert.Equal("Ann " + code, section.theLecturer.getLecturerName());
                // exported again, the file is the same but for the window's title (and the custom
                // dates' default, the day each window was made)
                string again = TempFile(code + "b", "TDat");
                InFileDialog(again, () => Click(main, "menuItemExportTimetableFile_Click"));
                string[] relines = File.ReadAllLines(again);
                Assert.NotEqual(lines[1], relines[1]);
                Assert.Equal(lines.Where((l, i) => i != 1 && !l.StartsWith("ScheduleGeneralData,")), relines.Where((l, i) => i != 1 && !l.StartsWith("ScheduleGeneralData,")));
                File.Delete(again);
                File.Delete(file);
            });
        }

        // A file that is not a timetable's is refused with the error message and its window closed.
        [Fact]
        public void ImportRefusesAFileThatIsNotATimetable()
        {
            WithTimetable((main, s, code) =>
            {
                string file = TempFile(code, "TDat");
                File.WriteAllText(file, "ROOMDATA\n");
                int before = main.MdiChildren.Length;
                InFileDialog(file, () => Answering("OK", () => Click(main, "menuItemImport_Click")));
                Application.DoEvents();
                Assert.Equal(before, main.MdiChildren.Length);
                File.Delete(file);
            });
        }

        // The timetable's settings as the user sets them (Monday, 8 to 11 AM, 1 hour slots), then
        // Timetable > Create Blank Timetable.
        static void CreateBlank(frmContainer main, frmSchedule s)
        {
            Get<NumericUpDown>(s, "StartHour").Value = 8;
            Get<NumericUpDown>(s, "EndHour").Value = 11;
            Get<NumericUpDown>(s, "DurationHour").Value = 1;
            Get<CheckBox>(s, "AllDayMonday").Checked = true;
            Click(main, "menuItemCreateBlankTimetable_Click");
        }

        // File > Export > Timetable to Print in Excel (a time gap that does not divide the slots is
        // refused), the dialog's defaults: a day's grid of the
        // blank timetable made from the settings, one column a time slot.
        [Fact]
        public void TimetableToPrintInExcel()
        {
            WithTimetable((main, s, code) =>
            {
                CreateBlank(main, s);
                string file = TempFile(code, "TOut");
                InFileDialog(file, () => Driving<frmExportExcel>(x =>
                {
                    // continuous time with a gap that does not divide the 60 minute slot: refused
                    Get<RadioButton>(x, "TimeFormat2").Checked = true;
                    Get<NumericUpDown>(x, "TimeGapUpDown").Value = 25;
                    Answering("OK", () => Click(x, "OkBtn_Click"));
                    Assert.True(x.Visible);
                    Get<RadioButton>(x, "TimeFormat1").Checked = true;
                    Click(x, "OkBtn_Click");
                },
                    () => Click(main, "menuItemExportToExcel_Click")));
                Assert.Equal(new[] { "Monday", "Room,08:00AM - 09:00AM,09:00AM - 10:00AM,10:00AM - 11:00AM", "EndOfData" }, File.ReadAllLines(file));
                File.Delete(file);
            });
        }

        // File > Export > Lecturer List: the Lecturers tab's list, the section's lecturer numbered 1
        // with the course and section taught.
        [Fact]
        public void LecturerListToPrintInExcel()
        {
            WithTimetable((main, s, code) =>
            {
                string file = TempFile(code, "TOut");
                InFileDialog(file, () => Click(main, "menuItemExportLacturerList_Click"));
                string[] lines = File.ReadAllLines(file);
                Assert.Equal("No,Lecturer,Course,Section", lines[0]);
                Assert.StartsWith("1,Ann " + code, lines[1]);
                Assert.EndsWith("," + code + " - Name " + code + ",1", lines[1]);
                File.Delete(file);
            });
        }

        // File > Export > Course List and CSV Export: the fields ticked in frmCSVExport in their
        // order (none ticked is refused); the course list numbers each course once when similar
        // courses are grouped, the CSV has a header and a row a section.
        [Fact]
        public void CourseListAndCsvExport()
        {
            WithTimetable((main, s, code) =>
            {
                Action<frmCSVExport, bool> pick = (f, group) =>
                {
                    CheckedListBox fields = Get<CheckedListBox>(f, "FieldList");
                    for (int i = 0; i < fields.Items.Count; i++)
                        fields.SetItemChecked(i, false);
                    Answering("OK", () => Click(f, "OkBtn_Click"));
                    Assert.True(f.Visible);
                    fields.SetItemChecked(0, true);
                    fields.SetItemChecked(3, true);
                    fields.SelectedIndex = 3;
                    for (int i = 0; i < 3; i++)
                        Click(f, "UpBtn_Click");
                    Get<CheckBox>(f, "GroupSimilarChk").Checked = group;
                    Click(f, "OkBtn_Click");
                };
                string list = TempFile(code, "TOut");
                InFileDialog(list, () => Driving<frmCSVExport>(f => pick(f, true), () => Click(main, "menuItemExportCourseList_Click")));
                Assert.Equal(new[] { "No,Lecturer,Course Code", "1,Ann " + code + "," + code, ",Ann " + code + "," }, File.ReadAllLines(list));

                string csv = TempFile(code, "csv");
                InFileDialog(csv, () => Driving<frmCSVExport>(f => pick(f, false), () => Click(main, "menuItemExportToCSV_Click")));
                Assert.Equal(new[] { "Lecturer,Course Code", "Ann " + code + "," + code, "Ann " + code + "," + code }, File.ReadAllLines(csv));
                File.Delete(list);
                File.Delete(csv);
            }, 2);
        }

        // The explorer's context menu Export: the saved timetable's Source/<ID>.src copied to the
        // chosen file, with the success message.
        [Fact]
        public void ExplorerExportsASavedTimetable()
        {
            string name = "W" + Tag();
            Db("INSERT INTO ScheduleGroup (GroupName, Parent, Description) VALUES (?, 0, '')", name);
            object folder = Db("SELECT ScheduleGroupID FROM ScheduleGroup WHERE GroupName = ?", name);
            Db("INSERT INTO Schedules (ScheduleName, ScheduleGroup, Description, DateCreated, DateModified, ScheduleCreated, ScheduleGenerated, ScheduleAttempt) VALUES (?, ?, '', '', '', False, False, 1)", name + "T", folder);
            int id = Convert.ToInt32(Db("SELECT ID FROM Schedules WHERE ScheduleGroup = ?", folder));
            Run(main =>
            {
                string source = Get<string>(main, "sourceFolder") + id + ".src";
                File.WriteAllText(source, "SCHEDULEDATA\n" + name + "\n");
                TreeView tree = Get<TreeView>(main, "ScheduleTree");
                TreeNode node = Node(tree.Nodes, n => n.Text == name + "T" && id.Equals(n.Tag));
                node.EnsureVisible();
                Call(main, "ScheduleTree_MouseDown", tree, new MouseEventArgs(MouseButtons.Right, 1, node.Bounds.X + 2, node.Bounds.Y + 2, 0));
                string file = TempFile(name, "TDat");
                InFileDialog(file, () => Answering("OK", () => Click(main, "databaseTreeViewMenuExport_Click")));
                Assert.Equal(File.ReadAllText(source), File.ReadAllText(file));
                File.Delete(file);
                File.Delete(source);
            });
        }

        // The print options' Select Fields: the room-based list keeps the fields ticked in
        // frmCSVExport, in order, and the page-per-lecturer choice.
        [Fact]
        public void PrintOptionsExportFields()
        {
            WithTimetable((main, s, code) =>
            {
                Get<RadioButton>(s, "rbRoomBased").Checked = true;
                Driving<frmCSVExport>(f =>
                {
                    CheckedListBox fields = Get<CheckedListBox>(f, "FieldList");
                    for (int i = 0; i < fields.Items.Count; i++)
                        fields.SetItemChecked(i, fields.Items[i].Equals("Room") || fields.Items[i].Equals("Course Code"));
                    Get<CheckBox>(f, "PagePerLecturerChk").Checked = true;
                    Click(f, "OkBtn_Click");
                }, () => Click(s, "openExportFieldForm"));
                Assert.Equal(new object[] { "Course Code", "Room" }, Get<ArrayList>(s, "roomFieldList").ToArray());
                Assert.True(Get<clsPrintData>(s, "thePrintData").pagePerLecturer);
            });
        }

        // File > Courses: a folder, a course in it, both renamed (a code another course has is
        // refused), then the folder deleted with its courses.
        [Fact]
        public void CoursesDatabase()
        {
            string name = "C" + Tag();
            Run(main =>
            {
                Driving<frmCourses>(f => ItemDatabase(f, "CoursesTree", "CourseCode", "CourseName", "Field_Enter", "Field_Enter", "Field_Leave", "Field_Leave", name,
                    "SELECT GroupName FROM CourseGroup WHERE CourseGroupID = ?", "SELECT CourseCode FROM Course WHERE CourseID = ? AND CourseGroup = ?"),
                    () => Click(main, "ManageCourses_Click"));
            });
        }

        // File > Lecturers/Teachers: the same on LecturerGroup and Lecturer.
        [Fact]
        public void LecturersDatabase()
        {
            string name = "T" + Tag();
            Run(main =>
            {
                Driving<frmLecturers>(f => ItemDatabase(f, "LecturersTree", "LecturerCode", "LecturerName", "LecturerCode_Enter", "LecturerName_Enter", "LecturerCode_Leave", "LecturerName_Leave", name,
                    "SELECT GroupName FROM LecturerGroup WHERE LecturerGroupID = ?", "SELECT LecturerCode FROM Lecturer WHERE LecturerID = ? AND LecturerGroup = ?"),
                    () => Click(main, "ManageInstructors_Click"));
            });
        }

        static void ItemDatabase(Form f, string treeName, string codeBox, string nameBox, string codeEnter, string nameEnter, string codeLeave, string nameLeave,
            string name, string groupSql, string itemSql)
        {
            TreeView tree = Get<TreeView>(f, treeName);
            ToolBar bar = Get<ToolBar>(f, "toolBar1");
            Action<int> button = i => Call(f, "toolBar1_ButtonClick", bar, new ToolBarButtonClickEventArgs(bar.Buttons[i]));
            tree.SelectedNode = tree.Nodes[0];
            button(0);
            TreeNode folder = tree.Nodes[tree.Nodes.Count - 1];
            Assert.Equal(0, folder.ImageIndex);
            tree.SelectedNode = folder;
            button(1);
            TreeNode item = folder.LastNode;
            Assert.Equal(2, item.ImageIndex);

            TextBox names = Get<TextBox>(f, nameBox);
            Call(f, nameEnter, names, EventArgs.Empty);
            names.Text = "G" + name;
            Call(f, nameLeave, names, EventArgs.Empty);
            Assert.Equal("G" + name, Db(groupSql, folder.Tag));
            Assert.Equal("G" + name, folder.Text);

            tree.SelectedNode = item;
            TextBox codes = Get<TextBox>(f, codeBox);
            Call(f, codeEnter, codes, EventArgs.Empty);
            codes.Text = name;
            Call(f, codeLeave, codes, EventArgs.Empty);
            Assert.Equal(name, Db(itemSql, item.Tag, folder.Tag));

            // a second item may not take that code: refused, its own code put back
            button(1);
            TreeNode other = folder.LastNode;
            tree.SelectedNode = other;
            string own = codes.Text;
            Call(f, codeEnter, codes, EventArgs.Empty);
            codes.Text = name;
            Answering("OK", () => Call(f, codeLeave, codes, EventArgs.Empty));
            Assert.Equal(own, codes.Text);
            Assert.Equal(own, Db(itemSql, other.Tag, folder.Tag));

            tree.SelectedNode = folder;
            Answering("Yes", () => Call(f, "delete_click"));
            Assert.Null(Db(groupSql, folder.Tag));
            Assert.Null(Db(itemSql, item.Tag, folder.Tag));
            Assert.Null(Db(itemSql, other.Tag, folder.Tag));
            Assert.DoesNotContain(folder, tree.Nodes.Cast<TreeNode>());
        }
    }
}
