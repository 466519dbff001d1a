/*
 * Turns the per-day schedule views into exported timetables: web pages, printable text files, and
 * master grids organised by schedule, room, lecturer or course group. ExportScheduleToWeb and
 * ExportScheduleForPrinting choose builders from flags and format codes. The builders shown here
 * return their result by adding ListViews to an ArrayList the caller supplies, and the HTML or
 * text writers then read that list. The room, lecturer and group builders share one pipeline: they
 * make one view per day and fill its cells by decoding each section's global slot number into day,
 * time slot and room. They then optionally run ChangeDayReverse and ChangeDayManual, and merge the
 * days with CombineDayViews. Form state read throughout includes DayScheduleList, TabDayList,
 * courseGroupList, roomList and GeneralData, and the per-day lists are indexed in step with the
 * tab pages.
 */
namespace Scheduler
{
    using A;
    using System;
    using System.Collections;
    using System.IO;
    using System.Windows.Forms;

    public partial class frmSchedule : Form
    {
        /// <summary>
        /// Only a TimeFormat of 1 writes any pages. Any other value still writes the files made by
        /// createStylesCSS and createMenuJS, then reports success.
        /// </summary>
        public void ExportScheduleToWeb(string thePath, int TimeFormat, int TimeGap, bool includeSummary, bool TimeStructureFormat, ArrayList exportType, string fontSize)
        {
            // The name returned by createFolder is joined to thePath, and every file this method
            // writes goes under that combined path.
            string fileName = this.createFolder(thePath);
            string path = thePath + @"\" + fileName;
            this.createStylesCSS(path, fontSize);
            this.createMenuJS(path);
            // flag records that at least one schedule or master build reported failure. Once set
            // it never goes back to false, so it decides the final message and whether the grouped
            // master pages are built.
            bool flag = false;
            // Inside this branch exportType must hold at least eight boxed bool values, because
            // entries 0 through 7 are each unboxed. A missing or non-bool entry throws.
            if (TimeFormat == 1)
            {
                // Entries 0, 1 and 2 pass their own ExportType code (1, 2 or 3) to
                // ExportScheduleToText and ExportTimetableHtml, once with time slot position 1 and
                // once with 2. The position 2 build runs only if the position 1 build succeeded.
                if ((bool) exportType[0])
                {
                    ArrayList tempDayScheduleList = new ArrayList();
                    if (this.ExportScheduleToText(1, 1, TimeStructureFormat, tempDayScheduleList, true, false))
                    {
                        this.ExportTimetableHtml(path, tempDayScheduleList, 1, includeSummary, exportType, 1);
                        // A new list is passed so that the position 2 build starts empty rather
                        // than on top of the position 1 views.
                        tempDayScheduleList = new ArrayList();
                        if (this.ExportScheduleToText(1, 2, TimeStructureFormat, tempDayScheduleList, true, false))
                        {
                            this.ExportTimetableHtml(path, tempDayScheduleList, 1, includeSummary, exportType, 2);
                        }
                        else
                        {
                            flag = true;
                        }
                    }
                    else
                    {
                        flag = true;
                    }
                }
                // Same two-step pattern as entry 0, with ExportType code 2.
                if ((bool) exportType[1])
                {
                    ArrayList tempList2 = new ArrayList();
                    if (this.ExportScheduleToText(2, 1, TimeStructureFormat, tempList2, true, false))
                    {
                        this.ExportTimetableHtml(path, tempList2, 2, includeSummary, exportType, 1);
                        tempList2 = new ArrayList();
                        if (this.ExportScheduleToText(2, 2, TimeStructureFormat, tempList2, true, false))
                        {
                            this.ExportTimetableHtml(path, tempList2, 2, includeSummary, exportType, 2);
                        }
                        else
                        {
                            flag = true;
                        }
                    }
                    else
                    {
                        flag = true;
                    }
                }
                // Same two-step pattern again, with ExportType code 3.
                if ((bool) exportType[2])
                {
                    ArrayList tempList3 = new ArrayList();
                    if (this.ExportScheduleToText(3, 1, TimeStructureFormat, tempList3, true, false))
                    {
                        this.ExportTimetableHtml(path, tempList3, 3, includeSummary, exportType, 1);
                        tempList3 = new ArrayList();
                        if (this.ExportScheduleToText(3, 2, TimeStructureFormat, tempList3, true, false))
                        {
                            this.ExportTimetableHtml(path, tempList3, 3, includeSummary, exportType, 2);
                        }
                        else
                        {
                            flag = true;
                        }
                    }
                    else
                    {
                        flag = true;
                    }
                }
                // Entry 3 first builds the ungrouped master at positions 1 and 2. showAlert is
                // false, so a day mismatch in ExportScheduleToTextMaster only sets flag and shows
                // no dialog here.
                if ((bool) exportType[3])
                {
                    ArrayList masterList = new ArrayList();
                    if (this.ExportScheduleToTextMaster(true, false, 1, TimeStructureFormat, masterList, false))
                    {
                        // The fifth argument is 1 for these master pages, 2 for the room pages, 3
                        // for the lecturer pages and 4 for the group pages below. The sixth
                        // argument is the time slot position.
                        this.ExportMasterTimetableHtml(path, masterList, false, exportType, 1, 1);
                        masterList = new ArrayList();
                        if (this.ExportScheduleToTextMaster(true, false, 2, TimeStructureFormat, masterList, false))
                        {
                            this.ExportMasterTimetableHtml(path, masterList, false, exportType, 1, 2);
                        }
                        else
                        {
                            flag = true;
                        }
                    }
                    else
                    {
                        flag = true;
                    }
                    // Grouped master pages are built only when no earlier export has failed,
                    // including the individual ones above. Their results are not checked again,
                    // because the ungrouped build has already passed the same slot check in checkListViewColumns.
                    if (!flag)
                    {
                        masterList = new ArrayList();
                        this.ExportScheduleToTextMaster(true, true, 1, TimeStructureFormat, masterList, false);
                        this.ExportMasterTimetableHtml(path, masterList, true, exportType, 1, 1);
                        masterList = new ArrayList();
                        this.ExportScheduleToTextMaster(true, true, 2, TimeStructureFormat, masterList, false);
                        this.ExportMasterTimetableHtml(path, masterList, true, exportType, 1, 2);
                    }
                }
                // Room and lecturer pages come in four variants. Positions 1 and 2 put all
                // sections in one grid; positions 1 and 2 again give one grid per course group
                // plus the ungrouped grid. These builders return nothing, so they never set flag.
                if ((bool) exportType[4])
                {
                    ArrayList roomMasterList = new ArrayList();
                    this.BuildMasterByRoom(1, false, false, TimeStructureFormat, roomMasterList);
                    this.ExportMasterTimetableHtml(path, roomMasterList, false, exportType, 2, 1);
                    roomMasterList = new ArrayList();
                    this.BuildMasterByRoom(2, false, false, TimeStructureFormat, roomMasterList);
                    this.ExportMasterTimetableHtml(path, roomMasterList, false, exportType, 2, 2);
                    roomMasterList = new ArrayList();
                    // Grouped variant: IncludeUngroup and OrganizeByGroup are both true, and true
                    // is passed to ExportMasterTimetableHtml to match.
                    this.BuildMasterByRoom(1, true, true, TimeStructureFormat, roomMasterList);
                    this.ExportMasterTimetableHtml(path, roomMasterList, true, exportType, 2, 1);
                    roomMasterList = new ArrayList();
                    this.BuildMasterByRoom(2, true, true, TimeStructureFormat, roomMasterList);
                    this.ExportMasterTimetableHtml(path, roomMasterList, true, exportType, 2, 2);
                }
                if ((bool) exportType[5])
                {
                    ArrayList lecturerMasterList = new ArrayList();
                    this.BuildMasterByLecturer(1, false, false, TimeStructureFormat, lecturerMasterList);
                    this.ExportMasterTimetableHtml(path, lecturerMasterList, false, exportType, 3, 1);
                    lecturerMasterList = new ArrayList();
                    this.BuildMasterByLecturer(2, false, false, TimeStructureFormat, lecturerMasterList);
                    this.ExportMasterTimetableHtml(path, lecturerMasterList, false, exportType, 3, 2);
                    lecturerMasterList = new ArrayList();
                    this.BuildMasterByLecturer(1, true, true, TimeStructureFormat, lecturerMasterList);
                    this.ExportMasterTimetableHtml(path, lecturerMasterList, true, exportType, 3, 1);
                    lecturerMasterList = new ArrayList();
                    this.BuildMasterByLecturer(2, true, true, TimeStructureFormat, lecturerMasterList);
                    this.ExportMasterTimetableHtml(path, lecturerMasterList, true, exportType, 3, 2);
                }
                // Group pages have no grouped variant, because BuildMasterByGroup already gives
                // each course group its own row.
                if ((bool) exportType[6])
                {
                    ArrayList groupMasterList = new ArrayList();
                    this.BuildMasterByGroup(1, TimeStructureFormat, groupMasterList);
                    this.ExportMasterTimetableHtml(path, groupMasterList, false, exportType, 4, 1);
                    groupMasterList = new ArrayList();
                    this.BuildMasterByGroup(2, TimeStructureFormat, groupMasterList);
                    this.ExportMasterTimetableHtml(path, groupMasterList, false, exportType, 4, 2);
                }
                if ((bool) exportType[7])
                {
                    // Entry 7 writes the lecturer summary page and is not affected by the slot
                    // checks above.
                    this.ExportLecturerSummaryHtml(path, exportType);
                }
            }
            // Both outcomes use the same dialog title, and only the text and the icon mark a
            // partial export. When TimeFormat is not 1, flag stays false and success is always
            // reported.
            if (!flag)
            {
                MessageBox.Show(string.Concat(new string[] { "The web page output has been successfully exported to the folder:\n", thePath, @"\", fileName, @"\" }), "Web Page Export Successful", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show(string.Concat(new string[] { "The web page output has been exported to the folder:\n", thePath, @"\", fileName, "\\\nbut not all export formats are successfully exported" }), "Web Page Export Successful", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Writes one printable text file at thePath. With TimeFormat 1, ExportFormat 1 writes the
        /// per-schedule text, 2 the master, 3 by lecturer, 4 by room, and any other value by group.
        /// With any other TimeFormat, formats 1 and 2 go to ExportScheduleToTextSchool, which is
        /// the only place TimeGap is used. Formats 3, 4 and others use the same builders as the
        /// TimeFormat 1 branch.
        /// </summary>
        public void ExportScheduleForPrinting(string thePath, int ExportType, int ExportFormat, int TimeFormat, int TimeGap, bool IncludeUngroup, bool OrganizeByGroup, int TimeSlotPosition, bool includeSummary, bool TimeStructureFormat)
        {
            ArrayList arrayList = new ArrayList();
            if (TimeFormat == 1)
            {
                if (ExportFormat == 1)
                {
                    // When ExportScheduleToText returns false, this method writes no file.
                    if (this.ExportScheduleToText(ExportType, TimeSlotPosition, TimeStructureFormat, arrayList, false, true))
                    {
                        this.ExportTimetableText(thePath, arrayList, ExportType, includeSummary);
                    }
                }
                else if (ExportFormat == 2)
                {
                    // showAlert is true here, so a day mismatch shows the error dialog and no file
                    // is written.
                    if (this.ExportScheduleToTextMaster(IncludeUngroup, OrganizeByGroup, TimeSlotPosition, TimeStructureFormat, arrayList, true))
                    {
                        // The type codes passed to WriteMasterTextFile do not follow ExportFormat:
                        // 1 is the schedule master, 2 room, 3 lecturer and any other value group.
                        // The type only picks the title line used when views are not organised by
                        // group.
                        this.WriteMasterTextFile(thePath, arrayList, OrganizeByGroup, IncludeUngroup, 1);
                    }
                }
                else if (ExportFormat == 3)
                {
                    this.BuildMasterByLecturer(TimeSlotPosition, IncludeUngroup, OrganizeByGroup, TimeStructureFormat, arrayList);
                    this.WriteMasterTextFile(thePath, arrayList, OrganizeByGroup, IncludeUngroup, 3);
                }
                else if (ExportFormat == 4)
                {
                    this.BuildMasterByRoom(TimeSlotPosition, IncludeUngroup, OrganizeByGroup, TimeStructureFormat, arrayList);
                    this.WriteMasterTextFile(thePath, arrayList, OrganizeByGroup, IncludeUngroup, 2);
                }
                else
                {
                    this.BuildMasterByGroup(TimeSlotPosition, TimeStructureFormat, arrayList);
                    // The group master is always written here without the per-group headings, as
                    // it is in the other TimeFormat branch.
                    this.WriteMasterTextFile(thePath, arrayList, false, IncludeUngroup, 4);
                }
            }
            else if ((ExportFormat == 1) || (ExportFormat == 2))
            {
                // Formats 1 and 2 are forwarded unchanged along with ExportType and TimeGap, and
                // this method writes nothing itself in that case.
                this.ExportScheduleToTextSchool(thePath, ExportType, TimeGap, ExportFormat, IncludeUngroup, OrganizeByGroup, TimeSlotPosition, includeSummary, TimeStructureFormat);
            }
            else if (ExportFormat == 3)
            {
                this.BuildMasterByLecturer(TimeSlotPosition, IncludeUngroup, OrganizeByGroup, TimeStructureFormat, arrayList);
                this.WriteMasterTextFile(thePath, arrayList, OrganizeByGroup, IncludeUngroup, 3);
            }
            else if (ExportFormat == 4)
            {
                this.BuildMasterByRoom(TimeSlotPosition, IncludeUngroup, OrganizeByGroup, TimeStructureFormat, arrayList);
                this.WriteMasterTextFile(thePath, arrayList, OrganizeByGroup, IncludeUngroup, 2);
            }
            else
            {
                this.BuildMasterByGroup(TimeSlotPosition, TimeStructureFormat, arrayList);
                this.WriteMasterTextFile(thePath, arrayList, false, IncludeUngroup, 4);
            }
        }

        /// <summary>
        /// Builds the master views into tempDayScheduleList and returns whether every day passed
        /// checkListViewColumns. On success the list holds the finished master views. On failure it
        /// still holds the converted per-day views, and the callers shown here ignore the list when
        /// the result is false.
        /// </summary>
        public bool ExportScheduleToTextMaster(bool IncludeUngroup, bool OrganizeByGroup, int TimeSlotPosition, bool TimeStructureFormat, ArrayList tempDayScheduleList, bool showAlert)
        {
            ListView dayView;
            ListView groupView;
            int index;
            int column;
            bool flag = true;
            // TabPages[index] is read for each day, so TabDayList must have at least as many tab
            // pages as DayScheduleList has entries, in the same order.
            for (index = 0; index < this.DayScheduleList.Count; index++)
            {
                dayView = (ListView) this.DayScheduleList[index];
                tempDayScheduleList.Add(this.ChangeTimeSlot(dayView, index, this.TabDayList.TabPages[index].Text));
            }
            // Every day must pass checkListViewColumns. After that, the first converted day serves as the column
            // template and data holder for all days.
            flag = this.checkListViewColumns(tempDayScheduleList);
            if (flag)
            {
                // The list is cleared after the template is taken, so the other converted days are
                // dropped once their check has passed.
                dayView = (ListView) tempDayScheduleList[0];
                tempDayScheduleList.Clear();
                // When OrganizeByGroup is true and IncludeUngroup is false, the template is not
                // added. The list then holds exactly courseGroupList.Count views in
                // courseGroupList order, and WriteMasterTextFile takes each title from that order.
                if (OrganizeByGroup)
                {
                    // One view per course group, with columns copied from the template. FillMasterTimetable
                    // receives the group index.
                    for (index = 0; index < this.courseGroupList.Count; index++)
                    {
                        // Only the header texts are copied from the template; widths and items are
                        // not.
                        groupView = new ListView();
                        for (column = 0; column < dayView.Columns.Count; column++)
                        {
                            groupView.Columns.Add(dayView.Columns[column].Text);
                        }
                        this.FillMasterTimetable(groupView, index);
                        tempDayScheduleList.Add(groupView);
                    }
                    // The ungrouped view reuses the template view itself, filled with index
                    // courseGroupList.Count. So it must be added last, after the group views have copied its
                    // columns.
                    if (IncludeUngroup)
                    {
                        this.FillMasterTimetable(dayView, this.courseGroupList.Count);
                        tempDayScheduleList.Add(dayView);
                    }
                }
                else
                {
                    this.FillMasterTimetable(dayView, -1);
                    tempDayScheduleList.Add(dayView);
                }
                // Position 1 passes every view through AdjustColumns and returns early. ChangeDayManual is then never
                // applied; it runs only in the position 2 path.
                if (TimeSlotPosition == 1)
                {
                    for (index = 0; index < tempDayScheduleList.Count; index++)
                    {
                        dayView = (ListView) tempDayScheduleList[index];
                        // AdjustColumns returns a view that replaces the entry in place, so the
                        // list keeps its length and order.
                        ListView rotatedView = this.AdjustColumns(dayView);
                        tempDayScheduleList[index] = rotatedView;
                    }
                    if (!TimeStructureFormat)
                    {
                        this.ChangeDayReverse(tempDayScheduleList);
                    }
                    return flag;
                }
                // Every TimeSlotPosition other than 1 reaches this path, not only 2.
                // RemoveExtraName2 runs on each view before the day order steps.
                for (index = 0; index < tempDayScheduleList.Count; index++)
                {
                    dayView = (ListView) tempDayScheduleList[index];
                    this.RemoveExtraName2(dayView);
                }
                if (!TimeStructureFormat)
                {
                    this.ChangeDayReverse(tempDayScheduleList);
                }
                // Unlike the room, lecturer and group builders, this method runs ChangeDayManual
                // for every position except 1, and it runs on the finished master views rather
                // than on separate per-day views.
                this.ChangeDayManual(tempDayScheduleList);
            }
            else
            {
                // The cursor is set back to the default even when showAlert is false and no dialog
                // follows.
                Cursor.Current = Cursors.Default;
                if (showAlert)
                {
                    MessageBox.Show("To export as Master Timetable with Basic Time Slot format, each day must have exactly the same time slot and breaks. Otherwise, please choose Continuous Time format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            return flag;
        }

        /// <summary>
        /// Writes the master views as comma-separated text. Each view gets a title line, a header
        /// line from GetHeaderString, then one line per row. The file ends with a single EndOfData line after
        /// the last view. An existing file at thePath is overwritten.
        /// </summary>
        private void WriteMasterTextFile(string thePath, ArrayList masterList, bool IncludeGroup, bool IncludeUngroup, int type)
        {
            string sectionsNameList;
            ListView view;
            // FileMode.Create truncates an existing file. With an empty masterList the file is
            // left empty, with no EndOfData line.
            FileStream stream = new FileStream(thePath, FileMode.Create);
            StreamWriter writer = new StreamWriter(stream);
            for (int j = 0; j < masterList.Count; j++)
            {
                clsCourseGroup group = null;
                view = (ListView) masterList[j];
                // Without group organisation, every view gets the same title chosen by type, so a
                // list with several views repeats that title.
                if (!IncludeGroup)
                {
                    if (type == 1)
                    {
                        sectionsNameList = this.ScheduleName;
                    }
                    else if (type == 2)
                    {
                        sectionsNameList = "Master by Room";
                    }
                    else if (type == 3)
                    {
                        sectionsNameList = "Master by Lecturer";
                    }
                    else
                    {
                        sectionsNameList = "Master By Group";
                    }
                }
                else if ((j == (masterList.Count - 1)) && (IncludeUngroup != false))
                {
                    sectionsNameList = "-Ungrouped Sections-";
                }
                else
                {
                    group = (clsCourseGroup) this.courseGroupList[j];
                    sectionsNameList = group.Name;
                }
                // group stays null for the ungrouped view and in non-grouped mode, so the only
                // views left out are grouped views whose course group has hideOutput set. For
                // those, the title, header and rows are all skipped, but EndOfData is still
                // written if the view is last.
                if ((group == null) || !group.hideOutput)
                {
                    writer.WriteLine(sectionsNameList);
                    string headerLine = this.GetHeaderString(view);
                    writer.WriteLine(headerLine);
                    for (int k = 0; k < view.Items.Count; k++)
                    {
                        string line = "";
                        string cellText = "";
                        // Cells are read up to view.Columns.Count, so every item needs at least
                        // that many subitems. Cell text is joined with commas as it is, with no
                        // quoting.
                        for (int m = 0; m < view.Columns.Count; m++)
                        {
                            cellText = view.Items[k].SubItems[m].Text;
                            if (line == "")
                            {
                                line = cellText;
                            }
                            else
                            {
                                // Once the line already has text, an empty cell is written as ten
                                // x characters. Cells Mon, empty and CS101 give the line
                                // Mon,xxxxxxxxxx,CS101.
                                if (cellText.Equals(""))
                                {
                                    cellText = "xxxxxxxxxx";
                                }
                                line = line + "," + cellText;
                            }
                        }
                        writer.WriteLine(line);
                    }
                }
                if (j == (masterList.Count - 1))
                {
                    writer.WriteLine("EndOfData");
                }
            }
            writer.Close();
        }

        /// <summary>
        /// Builds room grids into tempList: one per course group in courseGroupList order, then an
        /// ungrouped grid when IncludeUngroup is true. When OrganizeByGroup is false it builds one
        /// grid over all sections, and IncludeUngroup is ignored.
        /// </summary>
        private void BuildMasterByRoom(int TimeSlotPosition, bool IncludeUngroup, bool OrganizeByGroup, bool TimeStructureFormat, ArrayList tempList)
        {
            ArrayList dayViews = new ArrayList();
            if (OrganizeByGroup)
            {
                for (int k = 0; k < this.courseGroupList.Count; k++)
                {
                    dayViews.Clear();
                    for (int i = 0; i < this.DayScheduleList.Count; i++)
                    {
                        ListView view = (ListView) this.DayScheduleList[i];
                        // The fourth argument is the group index k here, courseGroupList.Count for
                        // the ungrouped grid and -1 when not organised by group. These are the
                        // same selector values FillLecturerSchedule uses.
                        dayViews.Add(this.ChangeTimeSlot(view, i, this.TabDayList.TabPages[i].Text, k));
                    }
                    // ChangeDayReverse runs before ChangeDayManual, and both run before the days are combined. They change
                    // the per-day views, so CombineDayViews sees their result.
                    if (!TimeStructureFormat)
                    {
                        this.ChangeDayReverse(dayViews);
                    }
                    // Here ChangeDayManual runs only when the position is exactly 2.
                    if (TimeSlotPosition == 2)
                    {
                        this.ChangeDayManual(dayViews);
                    }
                    // CombineDayViews empties dayViews and leaves the merged view as its only
                    // element, so dayViews[0] is the finished grid. That grid stays in tempList
                    // after the next Clear, which only removes this list's reference. muit 1 makes
                    // CombineDayViews drop hidden rooms.
                    this.CombineDayViews(dayViews, TimeSlotPosition, "Room", 1);
                    tempList.Add(dayViews[0]);
                }
                if (IncludeUngroup)
                {
                    dayViews.Clear();
                    for (int j = 0; j < this.DayScheduleList.Count; j++)
                    {
                        ListView ungroupedView = (ListView) this.DayScheduleList[j];
                        dayViews.Add(this.ChangeTimeSlot(ungroupedView, j, this.TabDayList.TabPages[j].Text, this.courseGroupList.Count));
                    }
                    if (!TimeStructureFormat)
                    {
                        this.ChangeDayReverse(dayViews);
                    }
                    if (TimeSlotPosition == 2)
                    {
                        this.ChangeDayManual(dayViews);
                    }
                    this.CombineDayViews(dayViews, TimeSlotPosition, "Room", 1);
                    tempList.Add(dayViews[0]);
                }
            }
            else
            {
                dayViews.Clear();
                for (int m = 0; m < this.DayScheduleList.Count; m++)
                {
                    ListView allView = (ListView) this.DayScheduleList[m];
                    dayViews.Add(this.ChangeTimeSlot(allView, m, this.TabDayList.TabPages[m].Text, -1));
                }
                if (!TimeStructureFormat)
                {
                    this.ChangeDayReverse(dayViews);
                }
                if (TimeSlotPosition == 2)
                {
                    this.ChangeDayManual(dayViews);
                }
                this.CombineDayViews(dayViews, TimeSlotPosition, "Room", 1);
                tempList.Add(dayViews[0]);
            }
        }

        /// <summary>
        /// Writes each section's cells into the per-day group views in TempList, one row per
        /// visible course group plus a last row for ungrouped sections. Hidden groups are skipped
        /// here exactly as BuildGroupDayView skips them when it creates rows, which keeps rowIndex
        /// aligned with the view's items. TempList must be indexed by day, like DayScheduleList.
        /// </summary>
        private void FillGroupSchedule(ArrayList TempList)
        {
            int rowIndex = 0;
            int column = 0;
            clsSection section = null;
            clsCourseGroup group = null;
            bool needToExit = true;
            this.lecturerList.FirstNode();
            // The loop runs one step past the last group. That extra pass sets group to null and
            // handles the ungrouped sections.
            for (int groupIndex = 0; groupIndex <= this.courseGroupList.Count; groupIndex++)
            {
                if (groupIndex < this.courseGroupList.Count)
                {
                    group = (clsCourseGroup) this.courseGroupList[groupIndex];
                }
                else
                {
                    group = null;
                }
                if ((group == null) || !group.hideOutput)
                {
                    int sectionIndex = 0;
                    section = this.theSectionList.FirstNode();
                    needToExit = true;
                    // For a group, this walks the group's own sections by index. For the ungrouped
                    // row it walks theSectionList's linked list, and it stops at the end or at the first
                    // section that belongs to a group.
                    while (needToExit)
                    {
                        if (group != null)
                        {
                            if (sectionIndex < group.totalSection())
                            {
                                section = group.getSection(sectionIndex);
                                sectionIndex++;
                            }
                            else
                            {
                                needToExit = false;
                            }
                        }
                        else if ((section == null) || (section.sectionGroupView != null))
                        {
                            needToExit = false;
                        }
                        // needToExit is tested first, so section is not dereferenced once the walk
                        // has ended. Sections with no assigned slot are skipped.
                        if ((needToExit && !section.HideOutput) && (section.theSlot.Count > 0))
                        {
                            // CountLinkedSlots turns a duration into a count of consecutive slots. NextLinkedSlot moves to
                            // the next slot; when it returns -1 the same slot is repeated.
                            int slotCount = this.CountLinkedSlots(section.sectionDuration);
                            // Only the first entry of theSlot is read; the following slots come
                            // from NextLinkedSlot.
                            int slot = (int) section.theSlot[0];
                            for (int count = 0; count < slotCount; count++)
                            {
                                int position = 0;
                                // The slot number is a global index in which rooms vary fastest,
                                // then time slots, then days. With 3 rooms, day 0 of 4 slots and
                                // day 1 of 5, slot 17 gives room 17 % 3 = 2. The day loop reaches
                                // 12, then 27 > 17, so the day is 1. Backing off to 12, the time
                                // loop reaches 15, then 18 > 17, so the time slot is 1. Check: 12
                                // + 1 × 3 + 2 = 17.
                                int roomIndex = slot % this.roomList.TotalRoom();
                                clsRoom room = this.roomList.GetRoom(roomIndex);
                                int day = 0;
                                while (day < this.DayScheduleList.Count)
                                {
                                    position += this.roomList.TotalRoom() * this.GeneralData.TotalSlots(day);
                                    if (position > slot)
                                    {
                                        break;
                                    }
                                    day++;
                                }
                                // The day loop overshoots by one day's block, so that block is
                                // subtracted to get the position where the day starts.
                                position -= this.roomList.TotalRoom() * this.GeneralData.TotalSlots(day);
                                int timeSlot = 0;
                                while (timeSlot < this.GeneralData.TotalSlots(day))
                                {
                                    position += this.roomList.TotalRoom();
                                    if (position > slot)
                                    {
                                        break;
                                    }
                                    timeSlot++;
                                }
                                ListView dayView = (ListView) this.DayScheduleList[day];
                                ListView view = (ListView) TempList[day];
                                // The target column is found by header text, matching the source
                                // day view's column timeSlot + 1, because its column 0 is not a
                                // slot. Column 0 of the built view is skipped for the same reason.
                                for (int k = 1; k < view.Columns.Count; k++)
                                {
                                    if (dayView.Columns[timeSlot + 1].Text.Equals(view.Columns[k].Text))
                                    {
                                        column = k;
                                        break;
                                    }
                                }
                                string sectionText = this.AddAllNames(section);
                                string colorCode = "";
                                if (section.sectionColor < 10)
                                {
                                    colorCode = "0" + section.sectionColor;
                                }
                                else
                                {
                                    colorCode = section.sectionColor.ToString();
                                }
                                // The cell text ends in a seven-character marker, ~#$%^ plus a
                                // two-digit colour, whenever sectionColor is 0 to 99. The room
                                // code is inserted just before that marker: names CS101 with
                                // colour 3 in room R1 become CS101 (R1)~#$%^03.
                                sectionText = sectionText + "~#$%^" + colorCode;
                                sectionText = string.Concat(new string[] { sectionText.Substring(0, sectionText.Length - 7), " (", room.RoomCode, ")", sectionText.Substring(sectionText.Length - 7) });
                                if (view.Items[rowIndex].SubItems[column].Text.Equals(""))
                                {
                                    view.Items[rowIndex].SubItems[column].Text = sectionText;
                                }
                                else
                                {
                                    // A second section in the same cell drops the earlier marker
                                    // and is joined with a vertical bar, so only the newest colour
                                    // is kept. A (R1)~#$%^03 followed by B (R2)~#$%^05 gives A
                                    // (R1) | B (R2)~#$%^05.
                                    string existingText = view.Items[rowIndex].SubItems[column].Text;
                                    view.Items[rowIndex].SubItems[column].Text = existingText.Substring(0, existingText.Length - 7) + " | " + sectionText;
                                }
                                int nextSlot = this.NextLinkedSlot(slot);
                                if (nextSlot != -1)
                                {
                                    slot = nextSlot;
                                }
                            }
                        }
                        // The ungrouped walk advances along nextNode here. needToExit is set true
                        // again so that the next pass re-tests the new node.
                        if (group == null)
                        {
                            if (section != null)
                            {
                                section = section.nextNode;
                                needToExit = true;
                            }
                            else
                            {
                                needToExit = false;
                            }
                        }
                    }
                    // rowIndex advances once per visible group and once for the ungrouped row,
                    // which is never hidden.
                    rowIndex++;
                }
            }
        }

        /// <summary>
        /// Builds one grid with a row per visible course group plus the ungrouped row. Unlike the
        /// room and lecturer builders it has no grouped variant and adds exactly one view to
        /// tempList.
        /// </summary>
        private void BuildMasterByGroup(int TimeSlotPosition, bool TimeStructureFormat, ArrayList tempList)
        {
            ArrayList TempList = new ArrayList();
            TempList.Clear();
            for (int i = 0; i < this.DayScheduleList.Count; i++)
            {
                ListView view = (ListView) this.DayScheduleList[i];
                TempList.Add(this.BuildGroupDayView(view, i, this.TabDayList.TabPages[i].Text));
            }
            // Filling comes before ChangeDayReverse, ChangeDayManual and the merge, so all of
            // those steps see the placed sections.
            this.FillGroupSchedule(TempList);
            if (!TimeStructureFormat)
            {
                this.ChangeDayReverse(TempList);
            }
            if (TimeSlotPosition == 2)
            {
                this.ChangeDayManual(TempList);
            }
            // With muit 2, every row and column is kept; only muit 1 applies the room hide filter.
            this.CombineDayViews(TempList, TimeSlotPosition, "Groups", 2);
            tempList.Add(TempList[0]);
        }

        /// <summary>
        /// Same layout and order of steps as BuildMasterByRoom, but one row per visible lecturer.
        /// FillLecturerSchedule must run before ChangeDayReverse and ChangeDayManual so that they see the filled cells.
        /// </summary>
        private void BuildMasterByLecturer(int TimeSlotPosition, bool IncludeUngroup, bool OrganizeByGroup, bool TimeStructureFormat, ArrayList tempList)
        {
            ArrayList dayViews = new ArrayList();
            if (OrganizeByGroup)
            {
                for (int k = 0; k < this.courseGroupList.Count; k++)
                {
                    dayViews.Clear();
                    for (int i = 0; i < this.DayScheduleList.Count; i++)
                    {
                        ListView view = (ListView) this.DayScheduleList[i];
                        // CreateLecturerDayListView receives no group index. Which sections appear
                        // is decided only by the theIndex given to FillLecturerSchedule.
                        dayViews.Add(this.CreateLecturerDayListView(view, i, this.TabDayList.TabPages[i].Text));
                    }
                    // k selects course group k. courseGroupList.Count below means ungrouped sections only, and
                    // -1 means all sections.
                    this.FillLecturerSchedule(dayViews, k);
                    if (!TimeStructureFormat)
                    {
                        this.ChangeDayReverse(dayViews);
                    }
                    if (TimeSlotPosition == 2)
                    {
                        this.ChangeDayManual(dayViews);
                    }
                    // With muit 0 no room filtering happens. In position 1 the first column is
                    // headed Lecturer.
                    this.CombineDayViews(dayViews, TimeSlotPosition, "Lecturer", 0);
                    tempList.Add(dayViews[0]);
                }
                if (IncludeUngroup)
                {
                    dayViews.Clear();
                    for (int j = 0; j < this.DayScheduleList.Count; j++)
                    {
                        ListView ungroupedView = (ListView) this.DayScheduleList[j];
                        dayViews.Add(this.CreateLecturerDayListView(ungroupedView, j, this.TabDayList.TabPages[j].Text));
                    }
                    this.FillLecturerSchedule(dayViews, this.courseGroupList.Count);
                    if (!TimeStructureFormat)
                    {
                        this.ChangeDayReverse(dayViews);
                    }
                    if (TimeSlotPosition == 2)
                    {
                        this.ChangeDayManual(dayViews);
                    }
                    this.CombineDayViews(dayViews, TimeSlotPosition, "Lecturer", 0);
                    tempList.Add(dayViews[0]);
                }
            }
            else
            {
                dayViews.Clear();
                for (int m = 0; m < this.DayScheduleList.Count; m++)
                {
                    ListView allView = (ListView) this.DayScheduleList[m];
                    dayViews.Add(this.CreateLecturerDayListView(allView, m, this.TabDayList.TabPages[m].Text));
                }
                this.FillLecturerSchedule(dayViews, -1);
                if (!TimeStructureFormat)
                {
                    this.ChangeDayReverse(dayViews);
                }
                if (TimeSlotPosition == 2)
                {
                    this.ChangeDayManual(dayViews);
                }
                this.CombineDayViews(dayViews, TimeSlotPosition, "Lecturer", 0);
                tempList.Add(dayViews[0]);
            }
        }

        /// <summary>
        /// Merges the per-day views in TempList into one view and leaves that view as TempList's
        /// only element. Position 1 places the days side by side, with one column per slot per day;
        /// any other position stacks the days as rows under a Day column. With muit 1, rooms whose
        /// hide status is set are dropped: they are rows in position 1 and columns otherwise.
        /// </summary>
        private void CombineDayViews(ArrayList TempList, int TimeSlotPosition, string theText, int muit)
        {
            // The views are copied first, because TempList is cleared and reused to return the
            // result.
            ArrayList dayViews = new ArrayList(TempList);
            TempList.Clear();
            ListViewItem rowItem = null;
            ListView combinedView = new ListView();
            bool hidden;
            if (TimeSlotPosition == 1)
            {
                combinedView.Columns.Add(theText, 80, HorizontalAlignment.Left);
                // Row 0 holds the day names. For each day, one entry per slot column is added to
                // it, taken from the first visible row only. With two days of three slot columns
                // each, row 0 reads -, then Mon three times, then Tue three times.
                ListViewItem dayItem = new ListViewItem("-");
                combinedView.Items.Add(dayItem);
                for (int i = 0; i < dayViews.Count; i++)
                {
                    int rowIndex = 0;
                    ListView view = (ListView) dayViews[i];
                    // Column 0 of each day view holds the row labels, so only columns from index 1
                    // are appended.
                    for (int k = 1; k < view.Columns.Count; k++)
                    {
                        combinedView.Columns.Add(view.Columns[k].Text, 80, HorizontalAlignment.Left);
                    }
                    bool dayLabelled = false;
                    for (int j = 0; j < view.Items.Count; j++)
                    {
                        hidden = false;
                        // With muit 1, row j is room j, so a hidden room's row is skipped on every
                        // day. rowIndex counts only visible rows, which keeps later days aligned
                        // with the rows created on day 0.
                        if ((muit == 1) && this.roomList.GetRoomHideStatus(j))
                        {
                            hidden = true;
                        }
                        if (!hidden)
                        {
                            if (i == 0)
                            {
                                rowItem = new ListViewItem(view.Items[j].Text);
                                combinedView.Items.Add(rowItem);
                            }
                            else
                            {
                                // rowIndex + 1 skips the day-name row at index 0.
                                rowItem = combinedView.Items[rowIndex + 1];
                            }
                            ListViewItem sourceItem = view.Items[j];
                            for (int m = 1; m < sourceItem.SubItems.Count; m++)
                            {
                                rowItem.SubItems.Add(sourceItem.SubItems[m].Text);
                                // dayLabelled becomes true after the first visible row, so each
                                // day adds its names only once.
                                if (!dayLabelled)
                                {
                                    dayItem.SubItems.Add(this.TabDayList.TabPages[i].Text);
                                }
                            }
                            rowIndex++;
                            dayLabelled = true;
                        }
                    }
                }
            }
            else
            {
                combinedView.Columns.Add("Day", 80, HorizontalAlignment.Left);
                ListView view = (ListView) dayViews[0];
                for (int i = 0; i < view.Columns.Count; i++)
                {
                    hidden = false;
                    // Here the columns are rooms. Column i maps to room i - 1 because column 0 is
                    // the time label.
                    if (((muit == 1) && (i > 0)) && this.roomList.GetRoomHideStatus(i - 1))
                    {
                        hidden = true;
                    }
                    if (!hidden)
                    {
                        combinedView.Columns.Add(view.Columns[i].Text, 80, HorizontalAlignment.Left);
                    }
                }
                // Column 1 is the source's column 0, renamed Time. That source column is never
                // filtered, so this index exists whenever the first day view has a column.
                combinedView.Columns[1].Text = "Time";
                for (int m = 0; m < dayViews.Count; m++)
                {
                    view = (ListView) dayViews[m];
                    // Each source row becomes one merged row that starts with the day's tab text.
                    // Only the first day's headers are used, so all days need the same columns for
                    // the cells to line up.
                    for (int n = 0; n < view.Items.Count; n++)
                    {
                        rowItem = new ListViewItem(this.TabDayList.TabPages[m].Text);
                        ListViewItem sourceItem = view.Items[n];
                        for (int j = 0; j < sourceItem.SubItems.Count; j++)
                        {
                            hidden = false;
                            if (((muit == 1) && (j > 0)) && this.roomList.GetRoomHideStatus(j - 1))
                            {
                                hidden = true;
                            }
                            if (!hidden)
                            {
                                rowItem.SubItems.Add(sourceItem.SubItems[j].Text);
                            }
                        }
                        combinedView.Items.Add(rowItem);
                    }
                }
            }
            // RemoveExtraName runs on the combined view only.
            this.RemoveExtraName(combinedView);
            TempList.Add(combinedView);
        }

        /// <summary>
        /// Fills the per-day lecturer views, one row per lecturer that is not hidden, in
        /// lecturerList order. theIndex selects the sections: 0 up to courseGroupList.Count − 1 is that course
        /// group, courseGroupList.Count is ungrouped sections, and -1 is all sections.
        /// </summary>
        private void FillLecturerSchedule(ArrayList TempList, int theIndex)
        {
            int rowIndex = 0;
            int column = 0;
            clsLecturer theNode = this.lecturerList.FirstNode();
            clsSection section = null;
            while (theNode != null)
            {
                if (theNode.hideLecturer == false)
                {
                    // A visible lecturer with no matching sections still takes a row, because
                    // rowIndex advances for every visible lecturer.
                    for (int sectionIndex = 0; sectionIndex < theNode.SectionTaught.Count; sectionIndex++)
                    {
                        clsCourseGroup group;
                        bool flag = false;
                        section = (clsSection) theNode.SectionTaught[sectionIndex];
                        if ((theIndex >= 0) && (theIndex < this.courseGroupList.Count))
                        {
                            group = (clsCourseGroup) this.courseGroupList[theIndex];
                            if (section.sectionGroupView == group)
                            {
                                flag = true;
                            }
                        }
                        if ((theIndex == this.courseGroupList.Count) && (section.sectionGroupView == null))
                        {
                            flag = true;
                        }
                        if (theIndex == -1)
                        {
                            flag = true;
                        }
                        // Slot decoding and cell text work as in FillGroupSchedule. Several
                        // sections of one lecturer in the same slot share one cell, joined by a
                        // vertical bar.
                        if (((section.HideOutput == false) && flag) && (section.theSlot.Count > 0))
                        {
                            int slotCount = this.CountLinkedSlots(section.sectionDuration);
                            int slot = (int) section.theSlot[0];
                            for (int count = 0; count < slotCount; count++)
                            {
                                int position = 0;
                                int roomIndex = slot % this.roomList.TotalRoom();
                                clsRoom room = this.roomList.GetRoom(roomIndex);
                                int day = 0;
                                while (day < this.DayScheduleList.Count)
                                {
                                    position += this.roomList.TotalRoom() * this.GeneralData.TotalSlots(day);
                                    if (position > slot)
                                    {
                                        break;
                                    }
                                    day++;
                                }
                                position -= this.roomList.TotalRoom() * this.GeneralData.TotalSlots(day);
                                int timeSlot = 0;
                                while (timeSlot < this.GeneralData.TotalSlots(day))
                                {
                                    position += this.roomList.TotalRoom();
                                    if (position > slot)
                                    {
                                        break;
                                    }
                                    timeSlot++;
                                }
                                ListView dayView = (ListView) this.DayScheduleList[day];
                                ListView view = (ListView) TempList[day];
                                for (int k = 1; k < view.Columns.Count; k++)
                                {
                                    if (dayView.Columns[timeSlot + 1].Text.Equals(view.Columns[k].Text))
                                    {
                                        column = k;
                                        break;
                                    }
                                }
                                string sectionText = this.AddAllNames(section);
                                string colorCode = "";
                                if (section.sectionColor < 10)
                                {
                                    colorCode = "0" + section.sectionColor;
                                }
                                else
                                {
                                    colorCode = section.sectionColor.ToString();
                                }
                                sectionText = sectionText + "~#$%^" + colorCode;
                                sectionText = string.Concat(new string[] { sectionText.Substring(0, sectionText.Length - 7), " (", room.RoomCode, ")", sectionText.Substring(sectionText.Length - 7) });
                                // The row is this lecturer's position among visible lecturers, so
                                // each day view needs one row per visible lecturer, in
                                // lecturerList order.
                                if (view.Items[rowIndex].SubItems[column].Text.Equals(""))
                                {
                                    view.Items[rowIndex].SubItems[column].Text = sectionText;
                                }
                                else
                                {
                                    string existingText = view.Items[rowIndex].SubItems[column].Text;
                                    view.Items[rowIndex].SubItems[column].Text = existingText.Substring(0, existingText.Length - 7) + " | " + sectionText;
                                }
                                int nextSlot = this.NextLinkedSlot(slot);
                                if (nextSlot != -1)
                                {
                                    slot = nextSlot;
                                }
                            }
                        }
                    }
                    rowIndex++;
                }
                theNode = theNode.nextNode;
            }
        }

        /// <summary>
        /// Creates an empty group grid for one day. It has a Time column, then one column per slot
        /// or break between GeneralData.StartTime and EndTime, and one row per visible course group
        /// plus an ungrouped row. Cells are empty where dayView has a matching column and BREAK
        /// elsewhere.
        /// </summary>
        private ListView BuildGroupDayView(ListView dayView, int DayScheduleIndex, string theDay)
        {
            ListView view = new ListView();
            string theText = "";
            string dayColumnText = "";
            int index = 0;
            int breakIndex = 0;
            int count = 0;
            int breakSlots = 0;
            int breakStart = 0;
            clsBreakTime breakTime;
            bool flag = false;
            view.Columns.Add("Time", 80, HorizontalAlignment.Left);
            ArrayList list = new ArrayList();
            // A break applies when its Day equals this tab's text or is the literal All Days.
            for (index = 0; index < this.GeneralData.theBreakTime.Count; index++)
            {
                breakTime = (clsBreakTime) this.GeneralData.theBreakTime[index];
                if (breakTime.Day.Equals(theDay) || breakTime.Day.Equals("All Days"))
                {
                    list.Add(breakTime);
                }
            }
            index = this.GeneralData.StartTime;
            // Time is walked from StartTime in steps of DurationPerSlot plus IntervalBetweenSlot.
            // With StartTime 0, DurationPerSlot 2, no interval, EndTime 8 and a break from 4 to 6,
            // the columns are 0-2, 2-4, the break 4-6, then 6-8.
            while (index < this.GeneralData.EndTime)
            {
                int slotEnd = index + this.GeneralData.DurationPerSlot;
                for (breakIndex = 0; breakIndex < list.Count; breakIndex++)
                {
                    breakTime = (clsBreakTime) list[breakIndex];
                    // A break is taken when it starts within the current slot's span. The first
                    // matching break wins, and time jumps to its end with no interval added.
                    if ((breakTime.StartTime >= index) && (breakTime.StartTime < slotEnd))
                    {
                        int breakLength = breakTime.EndTime - breakTime.StartTime;
                        // A break that lasts a whole number of slots is split into one column per
                        // slot: with slot length 2, a break from 4 to 8 gives 4-6 and 6-8, while a
                        // break from 4 to 7 gives a single column 4-7.
                        if ((breakLength % this.GeneralData.DurationPerSlot) == 0)
                        {
                            breakSlots = breakLength / this.GeneralData.DurationPerSlot;
                            breakStart = breakTime.StartTime;
                            for (count = 0; count < breakSlots; count++)
                            {
                                theText = this.FormatTime(breakStart) + " - " + this.FormatTime(breakStart + this.GeneralData.DurationPerSlot);
                                view.Columns.Add(theText, 120, HorizontalAlignment.Left);
                                breakStart += this.GeneralData.DurationPerSlot;
                            }
                        }
                        else
                        {
                            theText = this.FormatTime(breakTime.StartTime) + " - " + this.FormatTime(breakTime.StartTime + (breakTime.EndTime - breakTime.StartTime));
                            view.Columns.Add(theText, 120, HorizontalAlignment.Left);
                        }
                        index = breakTime.EndTime;
                        flag = true;
                        break;
                    }
                }
                if (!flag)
                {
                    // A slot that would run past EndTime gets no column, but the walk still
                    // advances and the loop ends.
                    if ((index + this.GeneralData.DurationPerSlot) <= this.GeneralData.EndTime)
                    {
                        theText = this.FormatTime(index) + " - " + this.FormatTime(index + this.GeneralData.DurationPerSlot);
                        view.Columns.Add(theText, 120, HorizontalAlignment.Left);
                    }
                    index = (index + this.GeneralData.DurationPerSlot) + this.GeneralData.IntervalBetweenSlot;
                }
                // flag is reset so that the next pass checks the breaks again.
                flag = false;
            }
            clsCourseGroup group = null;
            // count runs one step past the groups to add the ungrouped row, which is never hidden.
            // Hidden groups get no row, matching the rowIndex count in FillGroupSchedule.
            for (count = 0; count <= this.courseGroupList.Count; count++)
            {
                bool hidden = false;
                string groupName;
                if (count < this.courseGroupList.Count)
                {
                    group = (clsCourseGroup) this.courseGroupList[count];
                    if (group.hideOutput)
                    {
                        hidden = true;
                    }
                    groupName = group.Name;
                }
                else
                {
                    groupName = "-Ungrouped Sections-";
                }
                if (!hidden)
                {
                    ListViewItem groupItem = new ListViewItem(groupName);
                    int viewColumn = 1;
                    // Walks the dayView columns and this view's columns together. When the headers
                    // match, the cell is left empty. Otherwise the cell is BREAK and index is
                    // stepped back, so the same dayView column is compared with the next view
                    // column. Any view columns left after dayView runs out are also BREAK.
                    for (index = 1; index < dayView.Columns.Count; index++)
                    {
                        theText = view.Columns[viewColumn].Text;
                        dayColumnText = dayView.Columns[index].Text;
                        if (theText.Equals(dayColumnText))
                        {
                            groupItem.SubItems.Add("");
                        }
                        else
                        {
                            groupItem.SubItems.Add("BREAK");
                            index--;
                        }
                        viewColumn++;
                    }
                    while (viewColumn < view.Columns.Count)
                    {
                        groupItem.SubItems.Add("BREAK");
                        viewColumn++;
                    }
                    view.Items.Add(groupItem);
                }
            }
            return view;
        }
    }
}
