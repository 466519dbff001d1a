using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Scheduler;
using Xunit;

namespace Scheduler.Tests
{
    // Generating, the reports, printing and cross-checking, on a small timetable made through the
    // program's own dialogs: rooms through frmRoomManagement, sections through frmCourseManagement.
    public class GenerateReportTests : Support
    {
        static Exception failure;

        // A step takes an open dialog of its type once, after the dialog is shown, and drives it
        // from the message loop (so a dialog it opens in turn gets the next step).
        static Func<Form, bool> On<F>(Action<F> drive) where F : Form
        {
            return delegate(Form f)
            {
                if (!(f is F)) return false;
                f.BeginInvoke((MethodInvoker)delegate { try { drive((F)f); } catch (Exception e) { failure = e; f.Close(); } });
                return true;
            };
        }

        // What a form shows, for a failure message (Mono's message box keeps its text in a field).
        static string Texts(Control c)
        {
            string all = c.Text;
            foreach (System.Reflection.FieldInfo fi in c.GetType().GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance))
                if (fi.FieldType == typeof(string)) all += " " + fi.GetValue(c);
            foreach (Control child in c.Controls) all += " " + Texts(child);
            return all;
        }

        static Func<Form, bool> Answer(string button)
        {
            return delegate(Form f)
            {
                if (!f.GetType().Name.Contains("MessageBox")) return false;
                foreach (Control c in f.Controls)
                    if (c is Button && c.Text.Replace("&", "") == button)
                        f.BeginInvoke((MethodInvoker)((Button)c).PerformClick);
                return true;
            };
        }

        // Runs the action while the steps, in turn, drive the dialogs it opens.
        static object Driving(Func<object> action, params Func<Form, bool>[] steps)
        {
            int next = 0;
            failure = null;
            List<Form> taken = new List<Form>();
            Timer t = new Timer();
            t.Interval = 50;
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                    if (f.Visible && f.IsHandleCreated && !taken.Contains(f))
                    {
                        if (next < steps.Length && steps[next](f))
                            next++;
                        else if (f.GetType().Name.Contains("MessageBox"))
                        {
                            // A message no step expects fails the test and is closed, not left open.
                            failure = new Exception("Unexpected message: " + f.Text + " " + Texts(f));
                            f.BeginInvoke((MethodInvoker)f.Close);
                        }
                        else
                            continue;
                        taken.Add(f);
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
                if (failure != null) throw new Exception("A dialog step failed", failure);
                Assert.Equal(steps.Length, next);
            }
        }

        // Rooms as "code capacity type".
        static void AddRooms(frmSchedule s, params string[] rooms)
        {
            List<Func<Form, bool>> steps = new List<Func<Form, bool>>();
            steps.Add(On<frmRoomManagement>(f =>
            {
                foreach (string r in rooms)
                {
                    string[] p = r.Split(' ');
                    Text(f, "RoomCode", p[0]); Text(f, "RoomName", p[0]); Text(f, "RoomCapacity", p[1]); Text(f, "RoomType", p[2]);
                    Click(f, "button2_Click");
                }
                f.Close();
            }));
            Driving(() => { Tool(s, "toolBarRoomList", "RoomToolBar_ButtonClick", 0); return null; }, steps.ToArray());
        }

        // Sections as "course section size roomType lecturer group" ("-" for none), of courses in
        // the database; a group named the first time is made as the dialog's New Group button does.
        static void AddSections(frmSchedule s, params string[] sections)
        {
            Driving(() => { Tool(s, "toolBarCourseList", "ToolBarCourseList_ButtonClick", 0); return null; }, On<frmCourseManagement>(f =>
            {
                foreach (string x in sections)
                {
                    string[] p = x.Split(' ');
                    TreeView courses = Get<TreeView>(f, "CoursesTree"), lecturers = Get<TreeView>(f, "LecturersTree");
                    foreach (TreeNode n in courses.Nodes)
                        if (n.Text == p[0]) courses.SelectedNode = n;
                    Text(f, "SectionName", p[1]); Text(f, "ClassSize", p[2]); Text(f, "RoomType", p[3] == "-" ? "" : p[3]);
                    lecturers.SelectedNode = null;
                    foreach (TreeNode n in lecturers.Nodes)
                        if (n.Text.Contains(p[4])) lecturers.SelectedNode = n;
                    ComboBox g = Get<ComboBox>(f, "GroupCombo");
                    if (p[5] == "-") g.SelectedIndex = 0;
                    else if (!g.Items.Contains(p[5])) Call(f, "addGroupOnTheFly", p[5]);
                    g.SelectedItem = p[5] == "-" ? g.Items[0] : p[5];
                    Click(f, "button1_Click");
                }
                Click(f, "button2_Click");
            }));
        }

        static string Course(string code, int minutes)
        {
            Db("INSERT INTO Course (CourseCode, CourseName, CourseGroup, Description, DefaultSection, DefaultSize, DefaultDuration, ClassFrequency) VALUES (?, ?, 0, '', 1, 10, ?, 1)", code, code, minutes);
            return code;
        }

        // The timetable's settings as the user sets them: days from Monday, hours from 8 AM, an
        // hour a slot.
        static void Setup(frmSchedule s, int days, int hours)
        {
            Get<NumericUpDown>(s, "StartHour").Value = 8;
            Get<NumericUpDown>(s, "EndHour").Value = 8 + hours;
            Get<NumericUpDown>(s, "DurationHour").Value = 1;
            string[] names = { "Monday", "Tuesday", "Wednesday", "Thursday", "Friday" };
            for (int i = 0; i < days; i++)
                Get<CheckBox>(s, "AllDay" + names[i]).Checked = true;
        }

        static string Lecturer(string name)
        {
            Db("INSERT INTO Lecturer (LecturerCode, LecturerName, LecturerGroup) VALUES (?, ?, 0)", name, name);
            return name;
        }

        static void Generate(frmContainer main, params Func<Form, bool>[] more)
        {
            List<Func<Form, bool>> steps = new List<Func<Form, bool>>();
            steps.Add(On<frmGenerateSchedule>(f => Click(f, "OkBtn_Click")));
            steps.AddRange(more);
            Driving(() => Click(main, "menuItemGenerateSchedule_Click"), steps.ToArray());
        }

        static Dictionary<clsSection, int> Slots(frmSchedule s)
        {
            Dictionary<clsSection, int> slots = new Dictionary<clsSection, int>();
            for (clsSection x = Get<clsSectionList>(s, "theSectionList").FirstNode(); x != null; x = x.nextNode)
                slots[x] = x.theSlot.Count > 0 ? (int)x.theSlot[0] : -1;
            return slots;
        }

        // Every placed section is in a room big enough and of its type, and no room, lecturer or
        // course group has two sections at one time (slot = day block + time * rooms + room).
        static void AssertNoClash(frmSchedule s)
        {
            int rooms = s.roomList.TotalRoom();
            List<string> taken = new List<string>();
            foreach (KeyValuePair<clsSection, int> p in Slots(s))
            {
                if (p.Value < 0) continue;
                clsSection x = p.Key;
                clsRoom room = s.roomList.GetRoom(p.Value % rooms);
                Assert.True(room.RoomCapacity >= x.sectionSize, x.showSection() + " in " + room.RoomCode);
                if (!x.roomType.Equals("") && !x.roomType.StartsWith("-")) Assert.Equal(x.roomType, room.RoomType);
                foreach (string key in new[] { "room " + room.RoomCode, "lecturer " + x.GetLecturerName(), "group " + (x.sectionGroupView == null ? x.showSection() : x.sectionGroupView.Name) })
                {
                    Assert.DoesNotContain(key + " " + p.Value / rooms, taken);
                    taken.Add(key + " " + p.Value / rooms);
                }
            }
        }

        // No clash, nothing on Tuesday (excluded), the locked sections where they were, and
        // every section placed or listed as failed with a reason.
        static void AssertPlaced(frmSchedule s, Dictionary<clsSection, int> locked)
        {
            AssertNoClash(s);
            int perDay = 2 * s.roomList.TotalRoom();
            Dictionary<string, string> failed = Failed(s);
            foreach (KeyValuePair<clsSection, int> p in Slots(s))
            {
                if (locked.ContainsKey(p.Key)) Assert.Equal(locked[p.Key], p.Value);
                Assert.False(p.Value >= perDay && p.Value < 2 * perDay, p.Key.showSection() + " on Tuesday");
                Assert.Equal(p.Value < 0, failed.ContainsKey(p.Key.showSection()));
                if (p.Value < 0) Assert.NotEqual("", failed[p.Key.showSection()]);
            }
        }

        // Sections left out of the timetable, with the reason the failure list gives.
        static Dictionary<string, string> Failed(frmSchedule s)
        {
            Dictionary<string, string> failed = new Dictionary<string, string>();
            foreach (ListViewItem i in Get<ListView>(s, "failureList").Items)
                failed[((clsSection)i.Tag).showSection()] = i.SubItems[4].Text;
            return failed;
        }

        // Two rooms, three days of two hours; Ann teaches two sections of one course group, Cid five
        // sections (more than the four free hours once Tuesday is excluded); X is too big for
        // any room.
        static frmSchedule Small(frmContainer main, string u)
        {
            string ann = Lecturer("Ann" + u), bob = Lecturer("Bob" + u), cid = Lecturer("Cid" + u);
            string m = Course("M" + u, 60), p = Course("P" + u, 60), x = Course("X" + u, 60);
            Click(main, "menuItemNew_Click");
            frmSchedule s = (frmSchedule)main.ActiveMdiChild;
            Setup(s, 3, 2);
            Click(main, "menuItemCreateBlankTimetable_Click");
            AddRooms(s, "L" + u + " 30 Lab", "H" + u + " 60 Hall");
            AddSections(s, m + " A 20 Lab " + ann + " G" + u, m + " B 50 - " + ann + " G" + u, x + " A 100 - " + bob + " -",
                p + " 1 10 - " + cid + " -", p + " 2 10 - " + cid + " -", p + " 3 10 - " + cid + " -", p + " 4 10 - " + cid + " -", p + " 5 10 - " + cid + " -");
            return s;
        }

        [Fact]
        public void GenerateKeepsTheRulesTheLocksAndTheExclusionsAndListsWhatFails()
        {
            string u = Guid.NewGuid().ToString("N").Substring(0, 6);
            frmContainer main = ContainerTests.OpenContainer();
            try
            {
                frmSchedule s = Small(main, u);
                TabControl days = Get<TabControl>(s, "TabDayList");
                days.SelectedIndex = 1;
                Driving(() => Click(main, "buttonExcludeAllToolStripMenuItem_Click"), Answer("Yes"));
                Generate(main);
                AssertPlaced(s, new Dictionary<clsSection, int>());
                Dictionary<string, string> failed = Failed(s);
                Assert.Equal("Cannot find room with suitable capacity", failed["X" + u + " : A"]);
                Assert.Contains("Lecturer time conflict", failed.Values);

                // Monday's sections locked, then generated again.
                days.SelectedIndex = 0;
                Click(main, "menuItemLockAllInDay_Click");
                Dictionary<clsSection, int> monday = new Dictionary<clsSection, int>();
                foreach (KeyValuePair<clsSection, int> p in Slots(s))
                    if (p.Value >= 0 && p.Value < 2 * s.roomList.TotalRoom()) monday[p.Key] = p.Value;
                Assert.NotEmpty(monday);
                Generate(main);
                AssertPlaced(s, monday);
            }
            finally
            {
                main.Dispose();
            }
        }

        // Cancel stops the run after its current attempt; the user then restores the timetable
        // as it was (No) or keeps the best result found so far (Yes).
        [Fact]
        public void CancelledGenerateRestoresOrKeeps()
        {
            string u = Guid.NewGuid().ToString("N").Substring(0, 6);
            frmContainer main = ContainerTests.OpenContainer();
            try
            {
                frmSchedule s = Small(main, u);
                Generate(main);
                Dictionary<clsSection, int> before = Slots(s);
                Get<NumericUpDown>(s, "NumAttempt").Value = 1000000;
                Generate(main, On<frmProcessing>(f => Click(f, "CancelBtn_Click")), Answer("No"));
                Assert.Equal(before, Slots(s));
                Generate(main, On<frmProcessing>(f => Click(f, "CancelBtn_Click")), Answer("Yes"));
                AssertNoClash(s);
                Assert.Contains(-1, Slots(s).Values);
                Assert.True(new List<int>(Slots(s).Values).FindAll(v => v >= 0).Count >= 4);
            }
            finally
            {
                main.Dispose();
            }
        }

        static string Label(frmSchedule s, string panel, string name)
        {
            return Get<Panel>(s, panel).Controls[name].Text;
        }

        // View > Report, then the report button: the day chart (share of the sections on each day
        // and not assigned), a room's usage, and, refreshed, the lecturers' workloads.
        [Fact]
        public void ReportsShowTheDaysTheRoomsAndTheWorkloads()
        {
            string u = Guid.NewGuid().ToString("N").Substring(0, 6);
            frmContainer main = ContainerTests.OpenContainer();
            try
            {
                frmSchedule s = Small(main, u);
                Get<TabControl>(s, "TabDayList").SelectedIndex = 1;
                Driving(() => Click(main, "buttonExcludeAllToolStripMenuItem_Click"), Answer("Yes"));
                Generate(main);
                int rooms = s.roomList.TotalRoom(), monday = 0, inLab = 0, cid = 0;
                foreach (KeyValuePair<clsSection, int> p in Slots(s))
                {
                    if (p.Value >= 0 && p.Value < 2 * rooms) monday++;
                    if (p.Value >= 0 && s.roomList.GetRoom(p.Value % rooms).RoomCode == "L" + u) inLab++;
                    if (p.Value >= 0 && p.Key.GetLecturerName().StartsWith("Cid")) cid++;
                }

                Click(main, "menuItemViewReport_Click");
                Assert.Equal(2, Get<TabControl>(s, "tabControlSchedular").SelectedIndex);
                Tool(s, "toolBarCourseList", "ToolBarCourseList_ButtonClick", 2);
                Assert.Equal("Monday", Label(s, "pnlDayReport", "labelCourseUse20"));
                Assert.Equal(Math.Round(monday * 100.0 / 8) + "%", Label(s, "pnlDayReport", "labelCourseUse30"));
                Assert.Equal("0%", Label(s, "pnlDayReport", "labelCourseUse31"));
                Assert.Equal("Not Assigned", Label(s, "pnlDayReport", "labelCourseUse23"));
                Assert.Equal(Math.Round(Failed(s).Count * 100.0 / 8) + "%", Label(s, "pnlDayReport", "labelCourseUse33"));

                Assert.Same(Get<ComboBox>(s, "comboBoxRoomUsage").Parent, Get<Panel>(s, "pnlRoomUsage").Parent);
                Get<ComboBox>(s, "comboBoxRoomUsage").SelectedItem = "L" + u;
                List<string> usage = new List<string>();
                foreach (Control c in Get<Panel>(s, "pnlRoomUsage").Controls) usage.Add(c.Text);
                Assert.Contains("TOTAL SPACE = 6", usage);
                Assert.Contains("Occupied = " + inLab + " (" + Math.Round(inLab * 100.0 / 6) + "%)", usage);

                Tool(s, "toolBarLecturerList", "ToolBarLecturerList_ButtonClick", 3);
                List<string> totals = new List<string>();
                foreach (ListViewItem i in Get<ListView>(s, "roomDetailView").Items)
                    if (i.SubItems.Count > 6 && i.SubItems[5].Text == "Total") totals.Add(i.SubItems[6].Text);
                Assert.Contains("2 H 0 M", totals);
                Assert.Contains(cid + " H 0 M", totals);
            }
            finally
            {
                main.Dispose();
            }
        }

        // Print (the print tab's Print button) as the lecturer-based timetable, one page a day, to
        // a preview controller that keeps the pages; then the room-based lecturer timetables, a
        // page for each lecturer, to the default printer (the PDF queue here).
        [Fact]
        public void PrintPrintsADayAPageAndALecturerAPage()
        {
            string u = Guid.NewGuid().ToString("N").Substring(0, 6);
            frmContainer main = ContainerTests.OpenContainer();
            try
            {
                frmSchedule s = Small(main, u);
                Generate(main);
                System.Drawing.Printing.PrintDocument doc = Get<System.Drawing.Printing.PrintDocument>(s, "thePrintDocument");
                System.Drawing.Printing.PreviewPrintController preview = new System.Drawing.Printing.PreviewPrintController();
                doc.PrintController = preview;
                Click(s, "prepareDataPrint");
                Assert.Equal(3, preview.GetPreviewPageInfo().Length);
                List<string> names = new List<string>();
                foreach (ListView page in Get<ArrayList>(doc, "thePages")) names.Add(page.Tag as string);
                Assert.Equal(new[] { "Monday", "Tuesday", "Wednesday" }, names.ToArray());

                int printed = 0;
                doc.PrintController = new System.Drawing.Printing.StandardPrintController();
                doc.PrintPage += delegate { printed++; };
                Get<RadioButton>(s, "rbRoomBased").Checked = true;
                Driving(() => Click(s, "openExportFieldForm"), On<frmCSVExport>(f =>
                {
                    CheckedListBox fields = Get<CheckedListBox>(f, "FieldList");
                    foreach (string field in new[] { "Course Code", "Section Name", "Day" }) fields.SetItemChecked(fields.Items.IndexOf(field), true);
                    Get<CheckBox>(f, "PagePerLecturerChk").Checked = true;
                    Click(f, "OkBtn_Click");
                }));
                // the ticked custom header, footer (left, centre, right) and page numbers print
                clsPrintData data = Get<clsPrintData>(s, "thePrintData");
                data.customHeader1 = "Head" + u;
                data.customFooterLeft1 = "Left" + u;
                data.customFooterCenter2 = "Centre" + u;
                data.customFooterRight1 = "Right" + u;
                foreach (string box in new[] { "chkPrintCustomerHeader", "chkPrintCustomerFooter", "chkPrintNumberPageNumber" })
                    Get<CheckBox>(s, box).Checked = true;
                // Mono's PDF output takes the page's hundredths of an inch for points, and its page
                // bounds are the margins' bounds: margins (as Page Setup sets them) keep the page's
                // foot and right side on the PDF page
                doc.DefaultPageSettings.Margins = new System.Drawing.Printing.Margins(50, 200, 50, 150);
                DateTime start = DateTime.Now;
                Click(s, "prepareDataPrint");
                Assert.Equal(3, printed);
                string text = "";
                while (!text.Contains("Right" + u) && DateTime.Now < start.AddSeconds(60))
                {
                    System.Threading.Thread.Sleep(500);
                    text = Printed(start);
                }
                foreach (string line in new[] { "Head" + u, "Left" + u, "Centre" + u, "Right" + u, "Page 1", "Page 3" })
                    Assert.Contains(line, text);
            }
            finally
            {
                main.Dispose();
            }
        }

        // The text of the PDF printer's files (cups-pdf writes them into ~/PDF) written since then.
        static string Printed(DateTime since)
        {
            string text = "";
            string folder = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            if (System.IO.Directory.Exists(folder))
                foreach (string pdf in System.IO.Directory.GetFiles(folder, "*.pdf"))
                    if (System.IO.File.GetLastWriteTime(pdf) >= since)
                    {
                        System.Diagnostics.Process p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", "\"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
                        text += p.StandardOutput.ReadToEnd();
                        p.WaitForExit();
                    }
            return text;
        }

        static frmSchedule OneDay(frmContainer main, string u, string lecturer, params string[] sections)
        {
            Click(main, "menuItemNew_Click");
            frmSchedule s = (frmSchedule)main.ActiveMdiChild;
            Setup(s, 1, 3);
            Click(main, "menuItemCreateBlankTimetable_Click");
            AddRooms(s, "R" + u + " 30 Lab");
            List<string> list = new List<string>();
            foreach (string x in sections) list.Add(x + " 10 - " + lecturer + " -");
            AddSections(s, list.ToArray());
            return s;
        }

        // Timetable A, saved, has Ann at two of Monday's three hours. Timetable B cross-checks A
        // (the cross-check files button, and "Do not cross check" cleared): of Ann's two sections
        // in B, one gets the hour left and the other fails for the cross-check.
        [Fact]
        public void CrossCheckKeepsALecturerOutOfHoursTakenInAnotherTimetable()
        {
            string u = Guid.NewGuid().ToString("N").Substring(0, 6);
            string ann = Lecturer("Ann" + u), a = Course("A" + u, 60), b = Course("B" + u, 60);
            frmContainer main = ContainerTests.OpenContainer();
            try
            {
                frmSchedule first = OneDay(main, u, ann, a + " 1", a + " 2");
                Generate(main);
                Driving(() => Click(main, "menuItemSave_Click"), On<frmSaveSchedule>(f => { Get<TextBox>(f, "txtScheduleName").Text = "CC" + u; Click(f, "btnSave_Click"); }));
                int id = Convert.ToInt32(Db("SELECT ID FROM Schedules WHERE ScheduleName = ?", "CC" + u));
                List<int> taken = new List<int>(Slots(first).Values);

                frmSchedule s = OneDay(main, u + "b", ann, b + " 1", b + " 2");
                Assert.True(Get<CheckBox>(s, "DoNotCrossCheck").Checked);
                Get<CheckBox>(s, "DoNotCrossCheck").Checked = false;
                Driving(() => Click(s, "EditCrossCheckFiles_Click"), On<frmCrossCheckFile>(f =>
                {
                    TreeView tree = Get<TreeView>(f, "ScheduleTree");
                    foreach (TreeNode n in tree.Nodes)
                        if (id.Equals(n.Tag)) tree.SelectedNode = n;
                    Click(f, "AddFileBtn_Click");
                    Click(f, "OkBtn_Click");
                }));
                Assert.Equal(1, Get<ListView>(s, "crossCheckFileList").Items.Count);
                Generate(main);
                Dictionary<clsSection, int> slots = Slots(s);
                Assert.Equal(1, new List<int>(slots.Values).FindAll(v => v >= 0 && !taken.Contains(v)).Count);
                Assert.Equal(new[] { "Lecturer cross check time conflict" }, new List<string>(Failed(s).Values).ToArray());
            }
            finally
            {
                main.Dispose();
                Db("DELETE FROM Schedules WHERE ScheduleName = ?", "CC" + u);
            }
        }
    }
}
