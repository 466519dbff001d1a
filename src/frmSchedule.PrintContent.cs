/*
 * Builds the printable form of the schedule. For each day, it turns the on-screen day grid (one
 * row per room, one column per time slot) into a new ListView. That ListView has a time column for
 * every slot plus break columns, and its rows are rooms, lecturers or course groups, depending on
 * the merge checkboxes. Cells hold encoded strings from getData and the break builders, with
 * colors from getPrintColor, and sections that share a cell are written as numbered link rows into
 * a second ListView. PreparePrintContent drives all of this, then optional merge steps regroup the
 * per-day lists into one timetable per room, lecturer or course group, with one row per day.
 * getCourseList separately builds a course table grouped by course code.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using A;

namespace Scheduler
{
    public partial class frmSchedule : System.Windows.Forms.Form
    {
        /// <summary>
        /// When chkOutputByGroup is checked, chkOutputOption and its dependent options are disabled. They are re-enabled
        /// only if chkOutputOption is checked. chkGroupOption follows chkOutputByGroup only while chkMergeCourseGroup is unchecked.
        /// </summary>
        private void chOutputGroup(object sender, EventArgs e)
        {
            // While course groups are being merged, the group option is left untouched here.
            if (chkMergeCourseGroup.Checked == false)
                chkGroupOption.Enabled = !chkOutputByGroup.Checked;

            chkOutputOption.Enabled = !chkOutputByGroup.Checked;
            if (!chkOutputOption.Enabled)
            {
                chkOutputOptionA.Enabled = false;
                chkOutputOptionB.Enabled = false;
            }
            else
            {
                // If chkOutputOption is enabled but unchecked, options A and B keep whatever
                // enabled state they already had.
                if (chkOutputOption.Checked)
                {
                    chkOutputOptionA.Enabled = true;
                    chkOutputOptionB.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Linear search on the first column's text. The first exact, case-sensitive match wins,
        /// and null means no row has that label, which callers treat as "skip this section".
        /// </summary>
        private ListViewItem getRow(ListView data, string label)
        {
            int i = 0;
            ListViewItem ta = null;

            for (; i < data.Items.Count; i++)
            {
                ta = data.Items[i];
                if (ta.SubItems[0].Text.Equals(label))
                    return ta;
            }

            return null;
        }

        /// <summary>
        /// Groups are compared by reference, so two distinct group objects with the same name do
        /// not count together. A null group counts every section whose group is also null. At least
        /// two matching sections are needed for true.
        /// </summary>
        private bool multipleCourseGroup(clsSlot slot, clsCourseGroup courseGroup)
        {
            int i;
            int count = 0;
            clsSection cs;

            for (i = 0; i < slot.TotalCourse(); i++)
            {
                cs = slot.GetCourse(i);
                if (cs.sectionGroupView == courseGroup)
                    count += 1;
            }

            if (count > 1)
                return true;

            return false;
        }

        private bool multipleLecturer(clsSlot slot, string name)
        {
            int i;
            int count = 0;
            clsSection cs;

            // An empty lecturer name never counts as shared, so sections without a lecturer are
            // never linked in lecturer view.
            if (name.Equals(""))
                return false;

            for (i = 0; i < slot.TotalCourse(); i++)
            {
                cs = slot.GetCourse(i);
                if (name.Equals(cs.GetLecturerName()))
                    count += 1;
            }

            if (count > 1)
                return true;

            return false;
        }

        /// <summary>
        /// Moves every section whose group is the same reference as course's group out of
        /// tempCourseSlot and into a new slot. The caller's list shrinks, which is what lets
        /// addCourseGroup's loop finish.
        /// </summary>
        private clsSlot getSameCourseGroup(ArrayList tempCourseSlot, clsSection course)
        {
            int q;
            clsSection cs;
            clsSlot courseSlot = new clsSlot(0);

            for (q = 0; q < tempCourseSlot.Count; q++)
            {
                cs = (clsSection)tempCourseSlot[q];

                if (cs.sectionGroupView == course.sectionGroupView)
                {
                    courseSlot.AddCourse(cs);
                    tempCourseSlot.RemoveAt(q);
                    // Stepping back after RemoveAt keeps the next element, now shifted into
                    // position q, from being skipped.
                    q--;
                }
            }

            return courseSlot;
        }

        /// <summary>
        /// Fills the course-group rows of a day table for one time column (days is the column
        /// index, not a day number). Sections are handled one group at a time so that getData can
        /// see the other sections of the same group in courseSlot when deciding whether to create a
        /// link.
        /// </summary>
        private void addCourseGroup(ArrayList tempCourseSlot, ListView mergeCourseGroup, int days, ListView dayList)
        {
            String data = "";
            Color fontColor = new Color();
            Color backColor = new Color();
            int x;
            ListViewItem temp;
            String courseGroupName;
            clsSection currentCourse = null;

            // Each pass removes at least tempCourseSlot[0], because a section always matches its
            // own group, so the loop ends.
            while (tempCourseSlot.Count > 0)
            {
                clsSlot courseSlot = getSameCourseGroup(tempCourseSlot, (clsSection)tempCourseSlot[0]);

                for (x = 0; x < courseSlot.TotalCourse(); x++)
                {
                    currentCourse = courseSlot.GetCourse(x);

                    // Sections without a group go to the "-No Grouping-" row, which exists only
                    // when chkNoGroupingRow is checked; otherwise getRow returns null and they are
                    // dropped.
                    if (currentCourse.sectionGroupView != null)
                        courseGroupName = currentCourse.sectionGroupView.Name;
                    else
                        courseGroupName = "-No Grouping-";

                    temp = getRow(mergeCourseGroup, courseGroupName);
                    if (temp != null)
                    {
                        // Only an empty cell is written, so the first section of a group reaching
                        // this column decides the cell text and colors, and later ones are
                        // ignored.
                        if (temp.SubItems[days].Text.Equals(""))
                        {
                            // Status 4 makes getData link only sections sharing this course group.
                            data = getData(currentCourse, courseSlot, dayList, 4);
                            getPrintColor(currentCourse.sectionColor, ref fontColor, ref backColor);
                            temp.SubItems[days].Text = data;
                            temp.SubItems[days].BackColor = backColor;
                            temp.SubItems[days].ForeColor = fontColor;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes every visible section of one slot into its lecturer's row at column days. Rows
        /// are matched on GetLecturerName, so a section whose lecturer has no row is skipped.
        /// </summary>
        private void addLecturer(int slotId, ListView mergeLecturer, int days, ListView dayList)
        {
            String data = "";
            Color fontColor = new Color();
            Color backColor = new Color();
            int x;
            ListViewItem temp;

            clsSlot slot = (clsSlot)slotList[slotId];
            if (slot.TotalCourse() > 0)
            {
                for (x = 0; x < slot.TotalCourse(); x++)
                {
                    clsSection course = slot.GetCourse(x);

                    if (!course.HideOutput)
                    {
                        // As in addCourseGroup, an already-filled cell is never overwritten, so
                        // the first section per lecturer in this slot wins.
                        temp = getRow(mergeLecturer, course.GetLecturerName());
                        if (temp != null)
                        {
                            if (temp.SubItems[days].Text.Equals(""))
                            {
                                data = getData(course, slot, dayList, 2);
                                getPrintColor(course.sectionColor, ref fontColor, ref backColor);
                                temp.SubItems[days].Text = data;
                                temp.SubItems[days].BackColor = backColor;
                                temp.SubItems[days].ForeColor = fontColor;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the cell text for one room and slot in room view. Only the first section of the
        /// slot is printed, and any others are reached through the link rows that getData adds.
        /// </summary>
        private String addDay(int dayId, ListView dayList, ref Color fontColor, ref Color backColor)
        {
            String data = "";
            clsSlot slot = (clsSlot)slotList[dayId];

            if (slot.TotalCourse() == 0)
            {
                data = "";
            }
            else
            {
                clsSection course = slot.GetCourse(0);
                // For an empty slot or a hidden first section, this returns "" and leaves
                // fontColor and backColor as they were passed in.
                if (!course.HideOutput)
                {
                    data = getData(course, slot, dayList, 1);
                    getPrintColor(course.sectionColor, ref fontColor, ref backColor);
                }
            }

            return data;
        }

        /// <summary>
        /// Builds a cell string: the section label, "^^^", a two-digit count from CountLinkedSlots
        /// for the section's duration, "$$$", and a four-digit link number. For example, a count of
        /// 3 and link counter 7 give label + "^^^03$$$0007".
        /// </summary>
        private String getData(clsSection currentCourse, clsSlot slot, ListView dayList, int status)
        {
            String oldStr, temp;
            int nr;

            oldStr = getSectionLabel(currentCourse);
            nr = CountLinkedSlots(currentCourse.sectionDuration);

            // Counts from 10 to 99 stay two digits with no padding. A count of 100 or more
            // produces three or more digits.
            if (nr < 10)
                temp = "0" + nr.ToString();
            else
                temp = nr.ToString();

            oldStr = oldStr + "^^^" + temp;

            if (slot.TotalCourse() > 1)
            {
                ListViewItem sh;
                clsSection course = null;
                int i;
                bool lecturerExist;

                // Status 2 is lecturer view and status 4 is course-group view. Any other status,
                // such as 1 from addDay, links whenever the slot holds more than one section.
                if (status == 2)
                {
                    lecturerExist = multipleLecturer(slot, currentCourse.GetLecturerName());
                }
                else if (status == 4)
                {
                    lecturerExist = multipleCourseGroup(slot, currentCourse.sectionGroupView);
                }
                else
                    lecturerExist = true;

                if (lecturerExist)
                {
                    // printLinkCounter is the shared link counter across all days. It is reset only in
                    // PreparePrintContent. Each linked section is added to dayList as a row whose
                    // text is the link number, with the section in Tag.
                    printLinkCounter += 1;
                    // Pads to four digits: 7 becomes "0007", 42 becomes "0042" and 512 becomes
                    // "0512". From 1000 on, the number is used as is, so 10000 and above give five
                    // digits.
                    if (printLinkCounter < 10)
                        temp = "000" + printLinkCounter.ToString();
                    else if (printLinkCounter < 100)
                        temp = "00" + printLinkCounter.ToString();
                    else if (printLinkCounter < 1000)
                        temp = "0" + printLinkCounter.ToString();
                    else
                        temp = printLinkCounter.ToString();

                    oldStr = oldStr + "$$$" + temp;

                    // In room view, every section in the slot gets a link row. In lecturer or
                    // group view, only sections sharing the lecturer name or the group reference
                    // do, and the current section is always among them.
                    for (i = 0; i < slot.TotalCourse(); i++)
                    {
                        bool next = true;
                        course = slot.GetCourse(i);
                        if (status == 2)
                        {
                            if (!course.GetLecturerName().Equals(currentCourse.GetLecturerName()))
                                next = false;
                        }
                        else if (status == 4)
                        {
                            if (course.sectionGroupView != currentCourse.sectionGroupView)
                                next = false;
                        }

                        if (next)
                        {
                            // The row text is the unpadded counter (7, not "0007"), while the cell
                            // string carries the padded form.
                            sh = new ListViewItem(printLinkCounter.ToString());
                            sh.Tag = course;
                            dayList.Items.Add(sh);
                        }
                    }
                }
                else
                {
                    // "$$$0000" marks a cell with no link rows, which happens when the slot has no
                    // shared lecturer or group here, or holds a single section.
                    oldStr += "$$$0000";
                }
            }
            else
            {
                oldStr += "$$$0000";
            }

            return oldStr;

        }

        /// <summary>
        /// Builds one day's print table. It derives the time columns from GeneralData and that
        /// day's breaks, then fills the rows according to the merge mode. Break columns are
        /// recorded in dcdlist in left-to-right order, and the row builders consume dcdlist with a
        /// running index. The parameter named durationPerSlot receives the day index k from
        /// PreparePrintContent, and breakTime receives mergeCourseList, which collects link rows.
        /// </summary>
        private ListView createTimeSlot(ListView data, int durationPerSlot, string day, ListView breakTime)
        {
            ListView result = new ListView();
            String temp = "";
            int i, tempValue2;
            clsBreakTime errorMsg;
            bool found = false;
            string adjustHeaderName = "Room";

            // The first column header and the day name in Tag are passed through convertDayValue
            // when the interface language is Bahasa Malaysia.
            if (cbLanguage.Text.Equals("Bahasa Malaysia"))
            {
                adjustHeaderName = convertDayValue(adjustHeaderName);
            }

            result.Columns.Add(adjustHeaderName, 80, HorizontalAlignment.Left);

            ArrayList errorList = new ArrayList();
            ArrayList dcdlist = new ArrayList();

            // Keeps the breaks that apply to this day, either by exact day name or as "All Days",
            // in GeneralData.theBreakTime order.
            for (i = 0; i < GeneralData.theBreakTime.Count; i++)
            {
                errorMsg = (clsBreakTime)GeneralData.theBreakTime[i];
                if (errorMsg.Day.Equals(day) || errorMsg.Day.Equals("All Days"))
                {
                    errorList.Add(errorMsg);
                }
            }

            // Walks the day from StartTime and adds a column per slot or per break. For example,
            // with StartTime 480, EndTime 720, DurationPerSlot 60, no interval and a break from
            // 600 to 660, the columns are 480–540, 540–600, the break 600–660, then 660–720.
            i = GeneralData.StartTime;
            int z = 0;
            while (i < GeneralData.EndTime)
            {
                tempValue2 = i + GeneralData.DurationPerSlot;
                for (int x = 0; x < errorList.Count; x++)
                {
                    errorMsg = (clsBreakTime)errorList[x];
                    // A break belongs to this step when it starts inside [i, i + DurationPerSlot).
                    // Only the first such break in errorList is used, because of the break
                    // statement below.
                    if (errorMsg.StartTime >= i && errorMsg.StartTime < tempValue2)
                    {
                        int diff = errorMsg.EndTime - errorMsg.StartTime;
                        // A break that spans whole slots gets one column per slot, each also added
                        // to dcdlist. For example, 600–720 with 60-minute slots gives two columns
                        // and two entries.
                        if (diff % GeneralData.DurationPerSlot == 0)
                        {
                            int tempLoop = diff / GeneralData.DurationPerSlot;
                            int tempx;
                            int tempTime = errorMsg.StartTime;
                            for (tempx = 0; tempx < tempLoop; tempx++)
                            {
                                temp = FormatTime(tempTime) + " - " + FormatTime(tempTime + GeneralData.DurationPerSlot);
                                result.Columns.Add(temp, 120, HorizontalAlignment.Left);
                                z++;
                                tempTime += GeneralData.DurationPerSlot;
                                dcdlist.Add(errorMsg);
                            }
                        }
                        else
                        {
                            // Otherwise one column covers the whole break, for example 600–630
                            // with 60-minute slots.
                            temp = FormatTime(errorMsg.StartTime) + " - " + FormatTime(errorMsg.StartTime + (errorMsg.EndTime - errorMsg.StartTime));
                            result.Columns.Add(temp, 120, HorizontalAlignment.Left);
                            z++;
                            dcdlist.Add(errorMsg);
                        }
                        // The walk resumes exactly at the break's end, with no IntervalBetweenSlot
                        // added.
                        i = errorMsg.EndTime;
                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    // A final slot that would run past EndTime gets no column, but i still
                    // advances, which ends the loop.
                    if (i + GeneralData.DurationPerSlot <= GeneralData.EndTime)
                    {
                        temp = FormatTime(i) + " - " + FormatTime(i + GeneralData.DurationPerSlot);
                        result.Columns.Add(temp, 120, HorizontalAlignment.Left);
                        z++;
                    }
                    i = i + GeneralData.DurationPerSlot + GeneralData.IntervalBetweenSlot;
                }

                found = false;
            }

            // Room view is used whenever merging by day or by room. Lecturer view gets one row per
            // lecturer and the default gets one row per course group. In each case, the blank rows
            // and break cells are created first, and the time cells are filled afterwards.
            if (chkMergeByDay.Checked || chkMergeRoom.Checked)
            {
                getDataForMergeDayOption(data, result, durationPerSlot, breakTime, dcdlist);
            }
            else if (chkMergeLecturer.Checked)
            {
                getSpecificLecturer(data, result, dcdlist);
                getDataForLecturerBySlot(data, result, durationPerSlot, breakTime);

            }
            else
            {
                getSpecificCourseGroup(data, result, dcdlist);
                getDataForCourseGroupBySlot(data, result, durationPerSlot, breakTime);
            }

            temp = day;
            if (cbLanguage.Text.Equals("Bahasa Malaysia"))
            {
                temp = convertDayValue(temp);
            }

            // The day name in Tag is used as the title of this day's table.
            result.Tag = temp;
            return result;
        }

        /// <summary>
        /// For each time column that exists in the day grid, gathers every visible section in that
        /// column across all room rows, then hands them to addCourseGroup for column k of timeSlot.
        /// </summary>
        private void getDataForCourseGroupBySlot(ListView data, ListView timeSlot, int durationPerSlot, ListView dayList)
        {
            int j;
            int k = 1;
            int timeSlotColumn, timeDataColumn;
            string headerTemp, cellTemp;
            int slotId;

            ArrayList courseList = new ArrayList();

            // j walks the day grid's columns and k walks timeSlot's columns. A header mismatch
            // means timeSlot column k is a break column, so j is held back while k moves on. This
            // relies on every non-break timeSlot header equalling the matching day grid header.
            for (j = 1; j < data.Columns.Count; j++)
            {
                headerTemp = timeSlot.Columns[k].Text;
                cellTemp = data.Columns[j].Text;
                if (headerTemp.Equals(cellTemp))
                {
                    courseList.Clear();
                    // The loop variable here indexes rows (rooms) of the day grid, not columns.
                    for (timeSlotColumn = 0; timeSlotColumn < data.Items.Count; timeSlotColumn++)
                    {
                        slotId = getSlotByIndex(durationPerSlot, timeSlotColumn, j);
                        clsSlot slot = (clsSlot)slotList[slotId];

                        for (timeDataColumn = 0; timeDataColumn < slot.TotalCourse(); timeDataColumn++)
                        {
                            clsSection course = slot.GetCourse(timeDataColumn);
                            if (!course.HideOutput)
                            {
                                courseList.Add(course);
                            }
                        }
                    }

                    // Passing k writes the results into timeSlot's column, which is offset from j
                    // by the break columns already passed.
                    addCourseGroup(courseList, timeSlot, k, dayList);
                }
                else
                {
                    j--;
                }
                k++;
            }
        }

        /// <summary>
        /// Walks every room row and time column of the day grid with the same break-skipping
        /// alignment as getDataForCourseGroupBySlot, and adds each slot's sections to the lecturer
        /// rows through addLecturer.
        /// </summary>
        private void getDataForLecturerBySlot(ListView data, ListView timeSlot, int durationPerSlot, ListView dayData)
        {
            int i, j, k, z;
            string room, header;
            ListViewItem currentData = null;

            for (i = 0; i < data.Items.Count; i++)
            {
                z = 1;
                currentData = data.Items[i];
                for (j = 1; j < currentData.SubItems.Count; j++)
                {
                    room = timeSlot.Columns[z].Text;
                    header = data.Columns[j].Text;

                    if (room.Equals(header))
                    {
                        // The result of getSlotByIndex for this day, row and column is used as an
                        // index into slotList.
                        k = getSlotByIndex(durationPerSlot, i, j);
                        if (z > 0)
                        {
                            addLecturer(k, timeSlot, z, dayData);
                        }
                    }
                    else
                    {
                        // On a break column, the same day-grid column is retried against the next
                        // timeSlot column.
                        j--;
                    }

                    z++;
                }
            }
        }

        /// <summary>
        /// Builds one row per course group, plus a final "-No Grouping-" row when chkNoGroupingRow is checked.
        /// Cells start empty and are filled later by addCourseGroup through getRow on the row name.
        /// </summary>
        private void getSpecificCourseGroup(ListView data, ListView timeSlot, ArrayList dcdlist)
        {
            int i, j, x, y, duration;
            string header, cell, courseGroupName, courseData, temp;
            clsBreakTime timeError;
            clsCourseGroup courseGroup;
            ListViewItem firstRow = null;
            ListViewItem row;
            // The optional extra row is the "-No Grouping-" row, placed after all real groups.
            // Hidden groups still get rows here, and getMergeCourseGroup relies on that when it
            // indexes rows by group position.
            int courseGroupCount = courseGroupList.Count;

            if (chkNoGroupingRow.Checked)
                courseGroupCount += 1;

            // With no rows in the day grid, no course-group rows are built at all.
            if (data.Items.Count > 0)
            {
                firstRow = data.Items[0];
                for (i = 0; i < courseGroupCount; i++)
                {
                    y = 0;
                    if (i < courseGroupList.Count)
                    {
                        courseGroup = (clsCourseGroup)courseGroupList[i];
                        courseGroupName = courseGroup.Name;
                    }
                    else
                        courseGroupName = "-No Grouping-";

                    x = 1;
                    row = new ListViewItem(courseGroupName);
                    // The first row is used only for its column count. Each time column becomes an
                    // empty cell for addCourseGroup to fill, and each break column gets a break
                    // cell while j is held back.
                    for (j = 1; j < firstRow.SubItems.Count; j++)
                    {
                        header = timeSlot.Columns[x].Text;
                        cell = data.Columns[j].Text;
                        if (header.Equals(cell))
                        {
                            row.SubItems.Add("");
                        }
                        else
                        {
                            // A break cell is "BREAK%^&", then the break's description when
                            // thePrintData.showBreakDescription is set, then "^^^" and the span
                            // from getBreakDuration padded to two digits. For example, a two-slot
                            // break without description gives "BREAK%^&^^^02".
                            courseData = "BREAK%^&";
                            timeError = (clsBreakTime)dcdlist[y];
                            duration = getBreakDuration(timeError);
                            if (y < dcdlist.Count && thePrintData.showBreakDescription)
                                courseData += timeError.Description;

                            if (duration < 10)
                                temp = "0" + duration.ToString();
                            else
                                temp = duration.ToString();

                            row.SubItems.Add(courseData + "^^^" + temp);
                            y++;
                            j--;
                        }
                        x++;
                    }

                    // Columns left after the day grid runs out can only be breaks at the end of
                    // the day, so they all take break cells from the rest of dcdlist.
                    for (; x < timeSlot.Columns.Count; x++)
                    {
                        courseData = "BREAK%^&";
                        timeError = (clsBreakTime)dcdlist[y];
                        duration = getBreakDuration(timeError);
                        if (y < dcdlist.Count && thePrintData.showBreakDescription)
                            courseData += timeError.Description;

                        if (duration < 10)
                            temp = "0" + duration.ToString();
                        else
                            temp = duration.ToString();

                        row.SubItems.Add(courseData + "^^^" + temp);
                        y++;
                    }

                    timeSlot.Items.Add(row);
                }
            }
        }

        /// <summary>
        /// Same row layout as getSpecificCourseGroup, but with one row per lecturer in lecturerList
        /// order, hidden lecturers included. getMergeLecturer relies on that order when it indexes
        /// rows by lecturer position.
        /// </summary>
        private void getSpecificLecturer(ListView data, ListView timeSlot, ArrayList dcdlist)
        {
            int i, x, y, duration;
            string header, cell, courseData, temp;
            clsBreakTime timeError;
            ListViewItem firstRow = null;
            ListViewItem row;
            clsLecturer lecturer = lecturerList.FirstNode();

            if (data.Items.Count > 0)
            {
                firstRow = data.Items[0];
                while (lecturer != null)
                {
                    x = 1;
                    y = 0;
                    row = new ListViewItem(lecturer.getLecturerName());
                    // Time columns get empty cells for addLecturer to fill, and break columns get
                    // break cells while i is held back on the same day-grid column.
                    for (i = 1; i < firstRow.SubItems.Count; i++)
                    {
                        header = timeSlot.Columns[x].Text;
                        cell = data.Columns[i].Text;
                        if (header.Equals(cell))
                        {
                            row.SubItems.Add("");
                        }
                        else
                        {
                            courseData = "BREAK%^&";
                            timeError = (clsBreakTime)dcdlist[y];
                            duration = getBreakDuration(timeError);
                            if (y < dcdlist.Count && thePrintData.showBreakDescription)
                                courseData += timeError.Description;

                            if (duration < 10)
                                temp = "0" + duration.ToString();
                            else
                                temp = duration.ToString();

                            row.SubItems.Add(courseData + "^^^" + temp);
                            y++;
                            i--;
                        }
                        x++;
                    }

                    // Any trailing timeSlot columns are breaks after the last day-grid column.
                    for (; x < timeSlot.Columns.Count; x++)
                    {
                        courseData = "BREAK%^&";
                        timeError = (clsBreakTime)dcdlist[y];
                        duration = getBreakDuration(timeError);
                        if (y < dcdlist.Count && thePrintData.showBreakDescription)
                            courseData += timeError.Description;

                        if (duration < 10)
                            temp = "0" + duration.ToString();
                        else
                            temp = duration.ToString();

                        row.SubItems.Add(courseData + "^^^" + temp);
                        y++;
                    }

                    timeSlot.Items.Add(row);
                    lecturer = lecturer.nextNode;
                }
            }
        }

        /// <summary>
        /// Inserts course into tempCourseSlot so that sections stay in ascending order of their
        /// first slot number, with sections that have no slot kept after all slotted ones. For
        /// example, inserting slot 5 into [3, 8] gives [3, 5, 8].
        /// </summary>
        private void addSlotCourse(clsSection course, ArrayList tempCourseSlot)
        {
            int i, slotNumber, otherSlotNumber;
            clsSection cs;
            bool inserted = false;

            if (course.theSlot.Count > 0)
            {
                slotNumber = (int)course.theSlot[0];
                for (i = 0; i < tempCourseSlot.Count; i++)
                {
                    cs = (clsSection)tempCourseSlot[i];
                    // Scanning stops at the first section without a slot, so the new section goes
                    // just before the slotless tail. For example, inserting 9 into [3, slotless]
                    // gives [3, 9, slotless].
                    if (cs.theSlot.Count <= 0)
                        break;

                    otherSlotNumber = (int)cs.theSlot[0];
                    if (slotNumber < otherSlotNumber)
                    {
                        tempCourseSlot.Insert(i, course);
                        inserted = true;
                        break;
                    }
                }

                // When no later slot is found, i is the stop position or the list length, so the
                // section is placed at the end of the slotted part.
                if (!inserted)
                    tempCourseSlot.Insert(i, course);
            }
            else
            {
                // A section with no slot goes to the very end.
                tempCourseSlot.Add(course);
            }
        }

        /// <summary>
        /// Returns how many slot-wide columns a break spans. This is 1 unless the break length is
        /// an exact multiple of DurationPerSlot. For example, 120 minutes with 60-minute slots
        /// gives 2, and 90 minutes gives 1.
        /// </summary>
        private int getBreakDuration(clsBreakTime timeError)
        {
            int duration = 1;
            int diff = timeError.EndTime - timeError.StartTime;

            if (diff % GeneralData.DurationPerSlot == 0)
                duration = diff / GeneralData.DurationPerSlot;

            return duration;
        }

        /// <summary>
        /// Builds room-view rows, one per visible room, copying the day grid's row title and
        /// filling each time cell from addDay. It also records the first section of every non-empty
        /// slot into that room's list in thePrintData.roomSection, sorted by addSlotCourse. That
        /// list is only appended to here, so it accumulates over every day processed.
        /// </summary>
        private void getDataForMergeDayOption(ListView data, ListView timeSlot, int durationPerSlot, ListView dayList, ArrayList dcdlist)
        {
            int i, j, x, slotId, duration;
            int roomIndex = 0;
            int breakIndex = 0;
            string header, cell, breakData, temp;
            string courseData = "";
            ListViewItem currentData = null;
            ListViewItem row;
            clsSlot slot;
            clsRoom room;
            clsBreakTime timeError;
            ArrayList roomSection = null;
            Color foreColor = new Color();
            Color backColor = new Color();

            for (i = 0; i < data.Items.Count; i++)
            {
                // The break index restarts per room, because every row walks the same break
                // columns of this day.
                breakIndex = 0;
                // Day grid rows are taken to follow roomList order, so row i is room i.
                room = roomList.GetRoom(i);
                if (!room.hideOutput)
                {
                    // roomIndex counts only visible rooms, so thePrintData.roomSection must hold one list
                    // per visible room, in room order.
                    roomSection = (ArrayList)thePrintData.roomSection[roomIndex];
                    roomIndex++;
                    x = 1;
                    currentData = data.Items[i];
                    row = new ListViewItem(currentData.Text);
                    for (j = 1; j < currentData.SubItems.Count; j++)
                    {
                        header = timeSlot.Columns[x].Text;
                        cell = data.Columns[j].Text;
                        if (header.Equals(cell))
                        {
                            // The result of getSlotByIndex for this day, row and column is the
                            // slotList index passed to addDay, which also feeds the link rows of
                            // getData.
                            slotId = getSlotByIndex(durationPerSlot, i, j);
                            if (x > 0)
                            {
                                courseData = addDay(slotId, dayList, ref foreColor, ref backColor);
                                slot = (clsSlot)slotList[slotId];
                                // Only the slot's first section is recorded, matching what addDay
                                // prints.
                                if (slot.TotalCourse() > 0 && !room.hideOutput)
                                    addSlotCourse(slot.GetCourse(0), roomSection);
                            }

                            row.SubItems.Add(courseData);
                            // The colors are whatever addDay left in foreColor and backColor. An
                            // empty slot does not reset them.
                            row.SubItems[row.SubItems.Count - 1].BackColor = backColor;
                            row.SubItems[row.SubItems.Count - 1].ForeColor = foreColor;
                        }
                        else
                        {
                            breakData = "BREAK%^&";
                            timeError = (clsBreakTime)dcdlist[breakIndex];
                            duration = getBreakDuration(timeError);
                            if (breakIndex < dcdlist.Count && thePrintData.showBreakDescription)
                                breakData += timeError.Description;

                            if (duration < 10)
                                temp = "0" + duration.ToString();
                            else
                                temp = duration.ToString();

                            row.SubItems.Add(breakData + "^^^" + temp);
                            breakIndex++;
                            // Holding j back retries the same day-grid column against the next
                            // timeSlot column after a break.
                            j--;
                        }
                        x++;
                    }

                    // The remaining timeSlot columns are breaks after the last time slot.
                    for (; x < timeSlot.Columns.Count; x++)
                    {
                        breakData = "BREAK%^&";
                        timeError = (clsBreakTime)dcdlist[breakIndex];
                        duration = getBreakDuration(timeError);
                        if (breakIndex < dcdlist.Count && thePrintData.showBreakDescription)
                            breakData += timeError.Description;

                        if (duration < 10)
                            temp = "0" + duration.ToString();
                        else
                            temp = duration.ToString();

                        row.SubItems.Add(breakData + "^^^" + temp);
                        breakIndex++;
                    }

                    timeSlot.Items.Add(row);
                }
            }
        }

        /// <summary>
        /// rbShowRoomCode shows the code only and rbShowRoomName the name only. Otherwise both are shown, joined by " -
        /// ".
        /// </summary>
        private string getRoomData(clsRoom room)
        {
            if (rbShowRoomCode.Checked)
                return room.RoomCode;

            if (rbShowRoomName.Checked)
                return room.RoomName;

            return room.RoomCode + " - " + room.RoomName;
        }

        /// <summary>
        /// Clears printLinkCounter so link numbers start from 1 on each print. This must run before any
        /// createTimeSlot call.
        /// </summary>
        public void PreparePrintContent(ArrayList tempDayScheduleList, ListView mergeCourseList)
        {
            // mergeCourseList is handed to every createTimeSlot call and, from there, to getData,
            // which adds one row per linked section with the link number as text and the section
            // in Tag.
            mergeCourseList.Columns.Add("No", 80, HorizontalAlignment.Left);
            printLinkCounter = 0;
            // cbMergeByDay index 0 means every day. Any other index n selects day n - 1.
            if (chkMergeByDay.Checked && cbMergeByDay.SelectedIndex != 0)
            {
                // The combo index is off by one from DayScheduleList, because index 0 stands for
                // all days. The same k picks the day grid and the tab whose text names the day.
                int k = cbMergeByDay.SelectedIndex - 1;
                ListView data = (ListView)DayScheduleList[k];
                tempDayScheduleList.Add(createTimeSlot(data, k, TabDayList.TabPages[k].Text, mergeCourseList));
            }
            else
            {
                int k;
                for (k = 0; k < DayScheduleList.Count; k++)
                {
                    ListView data = (ListView)DayScheduleList[k];
                    tempDayScheduleList.Add(createTimeSlot(data, k, TabDayList.TabPages[k].Text, mergeCourseList));
                }
            }

            // Reordering rooms runs on the per-day tables, before any merge rebuilds them.
            if (chkRoomOrder.Checked)
            {
                getCurrectRoomOrder(tempDayScheduleList);
            }

            // Each enabled merge clears tempDayScheduleList and refills it with its own
            // timetables. They run in the order lecturer, room, course group, so a later merge
            // works on the output of an earlier one.
            if (chkMergeLecturer.Checked)
            {
                getMergeLecturer(tempDayScheduleList);
            }

            if (chkMergeRoom.Checked)
            {
                getMergeRoom(tempDayScheduleList);
            }

            if (chkMergeCourseGroup.Checked)
            {
                getMergeCourseGroup(tempDayScheduleList);
            }
        }

        /// <summary>
        /// Builds the course list table. Sections are taken from theSectionList, and each run of
        /// consecutive sections with the same CourseCode becomes one block, sorted by first slot
        /// number. The block's first row shows the running course number and later rows leave it
        /// blank.
        /// </summary>
        private ListView getCourseList()
        {
            ListView result = new ListView();
            ListViewItem row;
            string header, data;
            int renewColumn = 0;

            // The column list is initialized on first use only.
            if (courseListColumns.Count == 0)
            {
                InitExcelColumnCourse();
            }

            result.Tag = "Course List";
            result.Columns.Add("No");

            // Display headers are renamed here, but lookups below use the original
            // courseListColumns names, so getCourseListData still recognizes them.
            int moveHeader = 0;
            for (; moveHeader < courseListColumns.Count; moveHeader++)
            {
                header = (String)courseListColumns[moveHeader];
                if (header.Equals("Course Code - Course Name"))
                {
                    header = "Course";
                }

                if (header.Equals("Lecturer Short Name") || header.Equals("Lecturer Long Name"))
                {
                    if (chAutoCorrect())
                    {
                        header = "Lecturer";
                    }
                }

                // renewColumn counts how many leading columns, up to three in a row from the
                // first, identify the course. For example, [Course Code, Course Name, Room] gives
                // 2, so continuation rows blank the code and name and show only the room.
                if (moveHeader == 0)
                {
                    if (header.Equals("Course") || header.Equals("Course Code") || header.Equals("Course Name"))
                    {
                        renewColumn++;
                    }
                }

                if (moveHeader == 1 && renewColumn > 0)
                {
                    if (header.Equals("Course") || header.Equals("Course Code") || header.Equals("Course Name"))
                    {
                        renewColumn++;
                    }
                }

                if (moveHeader == 2 && renewColumn > 1)
                {
                    if (header.Equals("Course") || header.Equals("Course Code") || header.Equals("Course Name"))
                    {
                        renewColumn++;
                    }
                }

                result.Columns.Add(header);
            }

            int x, z;
            ArrayList tempCourseSlot = new ArrayList();
            clsSection course = theSectionList.FirstNode();
            clsSection currentCourse = null;
            z = 1;

            // The loop continues while sections remain or a block is still waiting to be written,
            // so the last block is flushed after the list ends.
            while (course != null || tempCourseSlot.Count > 0)
            {
                // A section is added when no block is open or it has the current block's code.
                // Otherwise the block is written and currentCourse is cleared, so this same
                // section starts the next block on the following pass.
                if (course != null && (currentCourse == null || course.CourseCode.Equals(currentCourse.CourseCode)))
                {
                    addSlotCourse(course, tempCourseSlot);
                    currentCourse = course;
                    course = course.nextNode;
                }
                else
                {
                    for (x = 0; x < tempCourseSlot.Count; x++)
                    {
                        if (x == 0)
                            row = new ListViewItem(z.ToString());
                        else
                            row = new ListViewItem("");

                        clsSection temp = (clsSection)tempCourseSlot[x];

                        for (moveHeader = 0; moveHeader < courseListColumns.Count; moveHeader++)
                        {
                            header = (String)courseListColumns[moveHeader];
                            data = getCourseListData(header, temp);

                            // Only rows after the first in a block have their leading course
                            // columns blanked.
                            if (x != 0)
                            {
                                if (moveHeader < renewColumn)
                                    data = "";
                            }

                            row.SubItems.Add(data);
                        }

                        result.Items.Add(row);
                    }

                    // z counts blocks, not rows, so a course with three sections uses one number.
                    z++;
                    tempCourseSlot.Clear();
                    currentCourse = null;
                }

            }
            return result;
        }

        /// <summary>
        /// Maps a column name from courseListColumns to the section's value. Names not listed here
        /// produce an empty cell.
        /// </summary>
        private String getCourseListData(String header, clsSection temp)
        {
            if (header.Equals("Course Code - Course Name"))
            {
                return temp.CourseCode + " - " + temp.CourseName;
            }
            else if (header.Equals("Course Code"))
            {
                return temp.CourseCode;
            }
            else if (header.Equals("Course Name"))
            {
                return temp.CourseName;
            }
            else if (header.Equals("Lecturer Short Name"))
            {
                return temp.GetLecturerName();
            }
            else if (header.Equals("Lecturer Long Name"))
            {
                return temp.GetLecturerLongName();
            }
            else if (header.Equals("Room"))
            {
                return getColRoomText(temp);
            }
            else if (header.Equals("Batch (Group)"))
            {
                return getColGroupText(temp);
            }
            else if (header.Equals("Alias"))
            {
                return temp.classType;
            }
            else if (header.Equals("Section"))
            {
                return temp.sectionName;
            }
            else if (header.Equals("Time Slot"))
            {
                return getColSlotText(temp);
            }
            else if (header.Equals("Class Size"))
            {
                return temp.sectionSize.ToString();
            }
            else if (header.Equals("Class Duration (Minutes)"))
            {
                return temp.sectionDuration.ToString();
            }
            else if (header.Equals("Room Type"))
            {
                return temp.roomType;
            }
            else if (header.Equals("Slot Number"))
            {
                // A section without a slot shows "-" for its slot number.
                if (temp.theSlot.Count > 0)
                    return temp.theSlot[0].ToString();
                else
                    return "-";
            }
            return "";
        }

        /// <summary>
        /// Changing the sort order refreshes which lecturers are shown.
        /// </summary>
        private void cmbOrderBy_SelectedIndexChanged(object sender, EventArgs e)
        {
            hideShowFewLecturers();
        }

        /// <summary>
        /// Returns only the lecturer's name, which becomes the merged timetable's title.
        /// </summary>
        private string getMajorMinor(clsLecturer lec)
        {
            return lec.getLecturerName();
        }

        /// <summary>
        /// Appends a header row marked "*^*^*" whose cells repeat mergeList's column headers from
        /// index 1. Positions beyond mergeList's columns are padded with "+++" up to totalHeader,
        /// so every header row has the same width.
        /// </summary>
        private void mergeListView(ListView mergeList, ListView inputList, int totalHeader)
        {
            int i;
            ListViewItem item = new ListViewItem("*^*^*");

            for (i = 1; i < totalHeader; i++)
            {
                if (i < mergeList.Columns.Count)
                    item.SubItems.Add(mergeList.Columns[i].Text);
                else
                    item.SubItems.Add("+++");
            }

            inputList.Items.Add(item);
        }

        /// <summary>
        /// Despite the parameter names, mergeList here is a day table and temp is a header row. The
        /// result is true when every day column header from index 1 equals the header row's cell at
        /// the same position.
        /// </summary>
        private bool cmpHeaderColumn(ListViewItem temp, ListView mergeList)
        {
            for (int i = 1; i < mergeList.Columns.Count; i++)
            {
                if (!mergeList.Columns[i].Text.Equals(temp.SubItems[i].Text))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Adds a header row for the day table tempList only when the merged list is empty, or when
        /// its most recent "*^*^*" row differs from this day's headers. For example, Monday and
        /// Tuesday with the same columns share one header row, while a Wednesday with an extra
        /// break column gets its own.
        /// </summary>
        private void createMainCorlumn(ListView tempList, ListView mergeList, int totalHeader)
        {
            int i;
            ListViewItem tempItem;
            bool newMerge = true;

            if (mergeList.Items.Count == 0)
            {
                newMerge = false;
            }
            else
            {
                // Every marker row is compared in turn, but only the last one's result is kept.
                for (i = 0; i < mergeList.Items.Count; i++)
                {
                    if (mergeList.Items[i].Text.Equals("*^*^*"))
                    {
                        tempItem = mergeList.Items[i];
                        newMerge = cmpHeaderColumn(tempItem, tempList);
                    }
                }
            }

            if (!newMerge)
            {
                mergeListView(tempList, mergeList, totalHeader);
            }
        }

        /// <summary>
        /// Returns the widest day's column count and adds that many blank columns to mergeList. For
        /// each day it adds a header row when needed, then an empty row titled with that day's tab
        /// text. The day order must match TabDayList.TabPages.
        /// </summary>
        private int findMaxColumn(ArrayList tempList, ListView mergeList)
        {
            ListView subList;
            int totalHeader, x;

            totalHeader = 0;

            for (x = 0; x < tempList.Count; x++)
            {
                subList = (ListView)tempList[x];

                if (totalHeader < subList.Columns.Count)
                    totalHeader = subList.Columns.Count;
            }

            for (x = 0; x < totalHeader; x++)
            {
                mergeList.Columns.Add("");
            }

            for (x = 0; x < tempList.Count; x++)
            {
                subList = (ListView)tempList[x];
                // A day's header row, if needed, is added before that day's blank row, so each
                // group of days is preceded by the headers that apply to it.
                createMainCorlumn(subList, mergeList, totalHeader);

                ListViewItem item = new ListViewItem(TabDayList.TabPages[x].Text);
                int j;

                for (j = 1; j < totalHeader; j++)
                {
                    item.SubItems.Add("");
                }

                mergeList.Items.Add(item);
            }

            return totalHeader;
        }

        /// <summary>
        /// Gives a fresh ListView the merged skeleton: the same column headers and a cloned copy of
        /// every row. Filling one timetable therefore leaves the skeleton and the other timetables
        /// unchanged.
        /// </summary>
        private void cloneTableStyle(ListView cloneList, ListView mergeList)
        {
            int i;
            ListViewItem temp;

            // Clear removes both the existing columns and the existing items.
            cloneList.Clear();

            for (i = 0; i < mergeList.Columns.Count; i++)
            {
                cloneList.Columns.Add(mergeList.Columns[i].Text);
            }

            for (i = 0; i < mergeList.Items.Count; i++)
            {
                temp = (ListViewItem)mergeList.Items[i].Clone();
                cloneList.Items.Add(temp);
            }
        }

        /// <summary>
        /// Returns the first row whose text equals findRoom, or null. The merge methods use it to
        /// find a day's row by its tab text.
        /// </summary>
        private ListViewItem getSameRoom(ListView temp, string findRoom)
        {
            int i;
            for (i = 0; i < temp.Items.Count; i++)
            {
                if (temp.Items[i].Text.Equals(findRoom))
                {
                    return temp.Items[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Replaces the day tables in tempList with one timetable per visible room, titled by
        /// getRoomData. Each timetable has a row per day, copied from that day's row for the room.
        /// </summary>
        private void getMergeRoom(ArrayList tempList)
        {
            // The day tables are copied out before tempList is cleared, because they are read
            // throughout the rebuild.
            ArrayList oriDayTimetableList = new ArrayList(tempList);
            tempList.Clear();

            int maxColumn;
            int x, y, z;
            // previousRunning counts visible rooms only, matching getDataForMergeDayOption, which
            // adds rows for visible rooms only.
            int previousRunning = 0;

            ListView currentList, tempTimetable;
            ListView mergeRoom = new ListView();
            clsRoom room;
            ListViewItem tempDayData, currentData;

            maxColumn = findMaxColumn(oriDayTimetableList, mergeRoom);

            for (x = 0; x < roomList.TotalRoom(); x++)
            {
                room = roomList.GetRoom(x);
                if (!room.hideOutput)
                {
                    tempTimetable = new ListView();
                    cloneTableStyle(tempTimetable, mergeRoom);
                    tempTimetable.Tag = getRoomData(room);

                    for (y = 0; y < oriDayTimetableList.Count; y++)
                    {
                        currentList = (ListView)oriDayTimetableList[y];
                        // Day y is matched to the skeleton row titled with tab y's text, so
                        // oriDayTimetableList must follow TabDayList.TabPages order.
                        tempDayData = getSameRoom(tempTimetable, TabDayList.TabPages[y].Text);
                        currentData = currentList.Items[previousRunning];

                        for (z = 1; z < currentData.SubItems.Count; z++)
                        {
                            // Text and both colors are copied cell by cell from index 1. The
                            // skeleton rows have totalHeader cells, which is at least any day's
                            // column count.
                            tempDayData.SubItems[z].Text = currentData.SubItems[z].Text;
                            tempDayData.SubItems[z].BackColor = currentData.SubItems[z].BackColor;
                            tempDayData.SubItems[z].ForeColor = currentData.SubItems[z].ForeColor;
                        }
                    }
                    
                    previousRunning += 1;

                    if (cbLanguage.Text.Equals("Bahasa Malaysia"))
                    {
                        // Row titles are translated only after all days are copied, because
                        // getSameRoom looks rows up by their untranslated tab text.
                        replaceWord(tempTimetable);
                    }

                    tempList.Add(tempTimetable);
                }
            }
        }

        /// <summary>
        /// Replaces the day tables with one timetable per visible course group, plus the "-No
        /// Grouping-" row when chkNoGroupingRow is checked, each titled by the group name.
        /// </summary>
        private void getMergeCourseGroup(ArrayList tempList)
        {
            ArrayList oriDayTimetableList = new ArrayList(tempList);
            tempList.Clear();

            int maxColumn;
            int x, y, z, courseGroupCount;
            ListView currentList, tempTimetable;
            ListView mergeCourseGroup = new ListView();
            ListViewItem tempDayData, currentData;
            string courseGroupName;
            clsCourseGroup courseGroup;
            bool show;

            maxColumn = findMaxColumn(oriDayTimetableList, mergeCourseGroup);

            // The count must match the row count from getSpecificCourseGroup, which includes
            // hidden groups and the optional extra row.
            courseGroupCount = courseGroupList.Count;

            if (chkNoGroupingRow.Checked)
                courseGroupCount += 1;

            for (x = 0; x < courseGroupCount; x++)
            {
                show = true;

                if (x < courseGroupList.Count)
                {
                    courseGroup = (clsCourseGroup)courseGroupList[x];
                    courseGroupName = courseGroup.Name;

                    // A hidden group is skipped, but x still advances, so the next group reads its
                    // own row.
                    if (courseGroup.hideOutput)
                        show = false;
                }
                else
                    courseGroupName = "-No Grouping-";

                if (show)
                {
                    tempTimetable = new ListView();
                    cloneTableStyle(tempTimetable, mergeCourseGroup);
                    tempTimetable.Tag = courseGroupName;

                    for (y = 0; y < oriDayTimetableList.Count; y++)
                    {
                        currentList = (ListView)oriDayTimetableList[y];
                        tempDayData = getSameRoom(tempTimetable, TabDayList.TabPages[y].Text);
                        // Row x of every day table belongs to group x, because
                        // getSpecificCourseGroup builds rows in courseGroupList order.
                        currentData = currentList.Items[x];

                        for (z = 1; z < currentData.SubItems.Count; z++)
                        {
                            tempDayData.SubItems[z].Text = currentData.SubItems[z].Text;
                            tempDayData.SubItems[z].BackColor = currentData.SubItems[z].BackColor;
                            tempDayData.SubItems[z].ForeColor = currentData.SubItems[z].ForeColor;
                        }
                    }

                    if (cbLanguage.Text.Equals("Bahasa Malaysia"))
                    {
                        replaceWord(tempTimetable);
                    }

                    tempList.Add(tempTimetable);
                }
            }
        }

        /// <summary>
        /// Replaces the day tables with one timetable per lecturer who is not hidden, titled with
        /// the lecturer's name. Each day's row is copied from the lecturer's row in that day's
        /// table.
        /// </summary>
        private void getMergeLecturer(ArrayList tempList)
        {
            ArrayList oriDayTimetableList = new ArrayList(tempList);
            tempList.Clear();

            int maxColumn;
            int x, y, z;
            ListView currentList, tempTimetable;
            ListView mergeLecturer = new ListView();
            ListViewItem tempDayData, currentData;

            maxColumn = findMaxColumn(oriDayTimetableList, mergeLecturer);

            clsLecturer lecturer = lecturerList.FirstNode();
            // x counts every lecturer, hidden ones included, to line up with the rows from
            // getSpecificLecturer, which also includes them.
            x = 0;
            while (lecturer != null)
            {
                if (!lecturer.hideLecturer)
                {
                    tempTimetable = new ListView();
                    cloneTableStyle(tempTimetable, mergeLecturer);
                    tempTimetable.Tag = getMajorMinor(lecturer);

                    for (y = 0; y < oriDayTimetableList.Count; y++)
                    {
                        currentList = (ListView)oriDayTimetableList[y];
                        tempDayData = getSameRoom(tempTimetable, TabDayList.TabPages[y].Text);
                        // Row x of each day table is this lecturer's row, because both walks
                        // follow lecturerList from FirstNode.
                        currentData = currentList.Items[x];

                        for (z = 1; z < currentData.SubItems.Count; z++)
                        {
                            tempDayData.SubItems[z].Text = currentData.SubItems[z].Text;
                            tempDayData.SubItems[z].BackColor = currentData.SubItems[z].BackColor;
                            tempDayData.SubItems[z].ForeColor = currentData.SubItems[z].ForeColor;
                        }
                    }

                    if (cbLanguage.Text.Equals("Bahasa Malaysia"))
                    {
                        replaceWord(tempTimetable);
                    }

                    tempList.Add(tempTimetable);
                }
                // x advances even for hidden lecturers, so their rows are skipped rather than
                // shifting later lecturers.
                x++;
                lecturer = lecturer.nextNode;
            }
        }

        /// <summary>
        /// Row titles without a translation, where convertDayValue returns "", keep their
        /// current text.
        /// </summary>
        private void replaceWord(ListView temp)
        {
            for (int i = 0; i < temp.Items.Count; i++)
            {
                ListViewItem item = temp.Items[i];
                string justChange = convertDayValue(item.Text);

                if (!justChange.Equals(""))
                    item.Text = justChange;
            }
        }

    }
}
