/*
 * Event handlers and helpers of the scheduling form fall into three groups. Per-lecturer menu
 * actions walk the selected lecturer's SectionTaught and pass each section, or only the one
 * matching the row's course and section columns, to includeSectionAll or LockSectionContainer with
 * true or false. Text builders decode a section's first slot number into day, time, room and label
 * strings, which feed the CSV export in customExport and the print labels. For printing, doPrint
 * copies every print control into the shared thePrintData object, builds the page list and hands
 * it to thePrintDocument, which Print and PDF save then use. The option handlers only show, hide,
 * enable or relabel controls, and doPrint reads those control states later, so the controls carry
 * the chosen options between the two.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using System.Management;

namespace Scheduler
{
    public partial class frmSchedule : Form
    {
        /// <summary>
        /// The handlers below all work on the first selected lecturer in lecturerSectionListView. With no selection,
        /// lvi stays an unattached ListViewItem whose Index is -1, so nothing runs.
        /// </summary>
        private void checkAll(object sender, EventArgs e)
        {
            int i = 0;
            clsLecturer l = null;
            int totalItem = lecturerSectionListView.Items.Count;
            ListViewItem lvi = new ListViewItem("");

            for (i = 0; i < totalItem; i++)
            {
                if (lecturerSectionListView.Items[i].Selected)
                {
                    lvi = lecturerSectionListView.Items[i];
                    break;
                }
            }

            if (lvi.Index != -1)
            {
                int listIndex = lvi.Index;
                
                // Tag holds the row's clsLecturer; a null Tag is skipped and any other type would
                // throw at this cast. Every taught section gets includeSectionAll with false, with
                // no check against the row's course columns, so the effect matches
                // normalUnSelectCourse.
                l = (clsLecturer)lvi.Tag;
                if (l != null)
                {
                    for (i = 0; i < l.SectionTaught.Count; i++)
                    {
                        clsSection s = (clsSection)l.SectionTaught[i];
                        includeSectionAll(s, false);
                    }
                }
            }
        }

        private void normalSelectCourseOption(object sender, EventArgs e)
        {
            int i = 0;
            clsLecturer l = null;
            int totalItem = lecturerSectionListView.Items.Count;
            ListViewItem lvi = new ListViewItem("");

            for (i = 0; i < totalItem; i++)
            {
                if (lecturerSectionListView.Items[i].Selected)
                {
                    lvi = lecturerSectionListView.Items[i];
                    break;
                }
            }

            if (lvi.Index != -1)
            {

                int listIndex = lvi.Index;
                l = (clsLecturer)lvi.Tag;
                if (l != null)
                {
                    for (i = 0; i < l.SectionTaught.Count; i++)
                    {
                        clsSection s = (clsSection)l.SectionTaught[i];
                        // The row's SubItems 2 and 3 hold the course text and the section name. A
                        // section matches only when "CourseCode - CourseName" equals the first and
                        // sectionName equals the second; code CS101 with name Intro gives "CS101 -
                        // Intro". Every match is passed on, so duplicates in SectionTaught each
                        // get the call.
                        String sectionInfo = s.CourseCode + " - " + s.CourseName;

                        if (sectionInfo.Equals(lvi.SubItems[2].Text) && s.sectionName.Equals(lvi.SubItems[3].Text))
                        {
                            // Passes true; normalUnSelectCourseOption runs the same match with
                            // false.
                            includeSectionAll(s, true);
                        }
                    }
                }
            }
        }

        private void normalUnSelectCourseOption(object sender, EventArgs e)
        {
            int i = 0;
            clsLecturer l = null;
            int totalItem = lecturerSectionListView.Items.Count;
            ListViewItem lvi = new ListViewItem("");

            for (i = 0; i < totalItem; i++)
            {
                if (lecturerSectionListView.Items[i].Selected)
                {
                    lvi = lecturerSectionListView.Items[i];
                    break;
                }
            }

            if (lvi.Index != -1)
            {

                int listIndex = lvi.Index;
                l = (clsLecturer)lvi.Tag;
                if (l != null)
                {
                    for (i = 0; i < l.SectionTaught.Count; i++)
                    {
                        clsSection s = (clsSection)l.SectionTaught[i];
                        String sectionInfo = s.CourseCode + " - " + s.CourseName;

                        // Same column match as normalSelectCourseOption, passing false.
                        if (sectionInfo.Equals(lvi.SubItems[2].Text) && s.sectionName.Equals(lvi.SubItems[3].Text))
                        {
                            includeSectionAll(s, false);
                        }

                    }
                }
            }
        }

        private void normalSelectAllCourse(object sender, EventArgs e)
        {
            int i = 0;
            clsLecturer l = null;
            int totalItem = lecturerSectionListView.Items.Count;
            ListViewItem lvi = new ListViewItem("");

            for (i = 0; i < totalItem; i++)
            {
                if (lecturerSectionListView.Items[i].Selected)
                {
                    lvi = lecturerSectionListView.Items[i];
                    break;
                }
            }

            if (lvi.Index != -1)
            {
                int listIndex = lvi.Index;
                l = (clsLecturer)lvi.Tag;
                if (l != null)
                {
                    // No column match here: every section the lecturer teaches gets
                    // includeSectionAll with true.
                    for (i = 0; i < l.SectionTaught.Count; i++)
                    {
                        clsSection s = (clsSection)l.SectionTaught[i];
                        includeSectionAll(s, true);
                    }
                }
            }
        }

        private void normalUnSelectCourse(object sender, EventArgs e)
        {
            int i = 0;
            clsLecturer l = null;
            int totalItem = lecturerSectionListView.Items.Count;
            ListViewItem lvi = new ListViewItem("");

            for (i = 0; i < totalItem; i++)
            {
                if (lecturerSectionListView.Items[i].Selected)
                {
                    lvi = lecturerSectionListView.Items[i];
                    break;
                }
            }

            if (lvi.Index != -1)
            {
                int listIndex = lvi.Index;
                l = (clsLecturer)lvi.Tag;
                if (l != null)
                {
                    // Same as normalSelectAllCourse but passes false to every section.
                    for (i = 0; i < l.SectionTaught.Count; i++)
                    {
                        clsSection s = (clsSection)l.SectionTaught[i];
                        includeSectionAll(s, false);
                    }
                }
            }
        }

        private void normalLockSelectCourseOption(object sender, EventArgs e)
        {
            int i = 0;
            clsLecturer l = null;
            int totalItem = lecturerSectionListView.Items.Count;
            ListViewItem lvi = new ListViewItem("");

            for (i = 0; i < totalItem; i++)
            {
                if (lecturerSectionListView.Items[i].Selected)
                {
                    lvi = lecturerSectionListView.Items[i];
                    break;
                }
            }

            if (lvi.Index != -1)
            {
                int listIndex = lvi.Index;
                l = (clsLecturer)lvi.Tag;
                if (l != null)
                {
                    for (i = 0; i < l.SectionTaught.Count; i++)
                    {
                        clsSection s = (clsSection)l.SectionTaught[i];
                        String sectionInfo = s.CourseCode + " - " + s.CourseName;

                        // Same match as normalSelectCourseOption, but the matching section goes to
                        // LockSectionContainer with true.
                        if (sectionInfo.Equals(lvi.SubItems[2].Text) && s.sectionName.Equals(lvi.SubItems[3].Text))
                        {
                            LockSectionContainer(s, true);
                        }

                    }
                }
            }
        }

        private void normalUnLockSelectCourseOption(object sender, EventArgs e)
        {
            int i = 0;
            clsLecturer l = null;
            int totalItem = lecturerSectionListView.Items.Count;
            ListViewItem lvi = new ListViewItem("");

            for (i = 0; i < totalItem; i++)
            {
                if (lecturerSectionListView.Items[i].Selected)
                {
                    lvi = lecturerSectionListView.Items[i];
                    break;
                }
            }

            if (lvi.Index != -1)
            {
                int listIndex = lvi.Index;
                l = (clsLecturer)lvi.Tag;
                if (l != null)
                {
                    for (i = 0; i < l.SectionTaught.Count; i++)
                    {
                        clsSection s = (clsSection)l.SectionTaught[i];
                        String sectionInfo = s.CourseCode + " - " + s.CourseName;

                        // Same match again, calling LockSectionContainer with false.
                        if (sectionInfo.Equals(lvi.SubItems[2].Text) && s.sectionName.Equals(lvi.SubItems[3].Text))
                        {
                            LockSectionContainer(s, false);
                        }

                    }
                }
            }
        }

        private void normalLockSelectAllCourse(object sender, EventArgs e)
        {
            int i = 0;
            clsLecturer l = null;
            int totalItem = lecturerSectionListView.Items.Count;
            ListViewItem lvi = new ListViewItem("");

            for (i = 0; i < totalItem; i++)
            {
                if (lecturerSectionListView.Items[i].Selected)
                {
                    lvi = lecturerSectionListView.Items[i];
                    break;
                }
            }

            if (lvi.Index != -1)
            {
                int listIndex = lvi.Index;
                
                l = (clsLecturer)lvi.Tag;
                if (l != null)
                {
                    // Every section of the lecturer goes to LockSectionContainer with true,
                    // without a column match.
                    for (i = 0; i < l.SectionTaught.Count; i++)
                    {
                        clsSection s = (clsSection)l.SectionTaught[i];
                        LockSectionContainer(s, true);
                    }
                }
            }
        }

        private void normalLockUnSelectCourse(object sender, EventArgs e)
        {
            int i = 0;
            clsLecturer l = null;
            int totalItem = lecturerSectionListView.Items.Count;
            ListViewItem lvi = new ListViewItem("");

            for (i = 0; i < totalItem; i++)
            {
                if (lecturerSectionListView.Items[i].Selected)
                {
                    lvi = lecturerSectionListView.Items[i];
                    break;
                }
            }

            if (lvi.Index != -1)
            {
                int listIndex = lvi.Index;
                l = (clsLecturer)lvi.Tag;
                if (l != null)
                {
                    // Every section of the lecturer goes to LockSectionContainer with false.
                    for (i = 0; i < l.SectionTaught.Count; i++)
                    {
                        clsSection s = (clsSection)l.SectionTaught[i];
                        LockSectionContainer(s, false);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the day alone when getDayString gives "-", otherwise the day followed by the
        /// time range; the "Day &amp; Time Slot" branch of getColText builds the same text.
        /// </summary>
        private String getColSlotText(clsSection s)
        {

            String day = getDayString(s);
            if (!day.Equals("-"))
            {
                return day + " " + getColTimeSlotText(s);
            }
            return day;
        }

        /// <summary>
        /// Decodes the section's first slot number. Numbers run day by day, each day taking
        /// TotalRoom() times that day's TotalSlots numbers, and within a day each time slot takes
        /// TotalRoom() consecutive numbers. Only theSlot[0] is read; the span comes from
        /// sectionDuration.
        /// </summary>
        private String getColTimeSlotText(clsSection s)
        {
            if (s.theSlot.Count > 0)
            {
                int ss = (int)s.theSlot[0];
                int delta = 0;
                int i = 0;
                // Finds the day i: each pass adds one whole day until delta passes ss. With 5
                // rooms and 10 slots a day, day 0 holds 0 to 49, so ss = 23 stops at i = 0 with
                // delta = 50.
                for (i = 0; i < DayScheduleList.Count; i++)
                {
                    delta += (roomList.TotalRoom() * GeneralData.TotalSlots(i));
                    if (delta > ss)
                    {
                        break;
                    }

                }
                // Steps delta back to the first number of day i, which is 0 in the example.
                delta = delta - (roomList.TotalRoom() * GeneralData.TotalSlots(i));

                int j = 0;
                // Finds the time slot j within the day, one row of rooms per pass. For ss = 23
                // delta reaches 25 at j = 4, so the section starts in time slot 4.
                for (j = 0; j < GeneralData.TotalSlots(i); j++)
                {
                    delta += roomList.TotalRoom();
                    if (delta > ss)
                    {
                        break;
                    }
                }

                int totalSLotRequired, lastSlotIndex;
                String startTime, endTime, colText;

                // DayScheduleList holds one ListView per day; column 0 is not a time slot, so time
                // slot j is read from column j + 1.
                ListView lStudent = (ListView)DayScheduleList[i];



                // A duration that yields no linked slots still counts as one slot, so the end time
                // comes from a real column.
                totalSLotRequired = CountLinkedSlots(s.sectionDuration);
                if (totalSLotRequired == 0)
                {
                    totalSLotRequired = 1;
                }

                // Column of the last occupied slot: start column j + 1 plus the extra slots. For j
                // = 4 and 2 slots, the start comes from column 5 and the end from column 6. If
                // that column does not exist, the end falls back to the starting slot's own
                // column.
                lastSlotIndex = j + totalSLotRequired;
                if (lastSlotIndex >= lStudent.Columns.Count)
                {
                    lastSlotIndex = j + 1;
                }

                // Each header must hold at least 19 characters: the start time is read from its
                // first 8 and the end time from characters 11 to 18, and a shorter header makes
                // Substring throw.
                startTime = lStudent.Columns[j + 1].Text.Substring(0, 8);
                endTime = lStudent.Columns[lastSlotIndex].Text.Substring(11, 8);
                colText = startTime + " - " + endTime;

                return colText;
            }
            else
            {
                return "-";
            }
        }

        private int convertToHour(int duration)
        {
            return duration / 60;
        }

        private int convertToRemainingMinute(int duration)
        {
            return duration % 60;
        }

        /// <summary>
        /// Formats minutes as hours and minutes by integer division and remainder: 135 gives "2 H
        /// 15 M" and 45 gives "0 H 45 M"; 0 is shown as "-".
        /// </summary>
        private String formatStringClassDuration(int duration)
        {
            if (duration == 0)
            {
                return "-";
            }
            int hour = convertToHour(duration);
            return hour.ToString() + " H " + (convertToRemainingMinute(duration)).ToString() + " M";
        }

        /// <summary>
        /// Room code for any slot number, resolved through getSlotRoomIndex and roomList.
        /// </summary>
        public String getRoomText(int aSlot)
        {
            clsRoom r = roomList.GetRoom(getSlotRoomIndex(aSlot));
            return r.RoomCode;
        }

        /// <summary>
        /// Same room lookup using the section's first slot; a section without a slot shows "-".
        /// </summary>
        private String getColRoomText(clsSection s)
        {
            if (s.theSlot.Count > 0)
            {

                int ss = (int)s.theSlot[0];
                clsRoom r = roomList.GetRoom(getSlotRoomIndex(ss));
                return r.RoomCode;
            }
            else
            {
                return "-";
            }
        }

        /// <summary>
        /// A section without a group view shows "-".
        /// </summary>
        private String getColGroupText(clsSection s)
        {
            if (s.sectionGroupView != null)
            {
                return s.sectionGroupView.Name;
            }
            else
            {
                return "-";
            }
        }

        /// <summary>
        /// Maps an export field label to the section's text. checkForGroup false blanks only Course
        /// Code and Course Name, which customExport uses on follow-on rows of a course. An unknown
        /// label returns null, and customExport then leaves that field out of the row entirely,
        /// adding no comma for it.
        /// </summary>
        private String getColText(String label, clsSection s, bool checkForGroup)
        {
            if (label.Equals("Course Code"))
            {
                if (checkForGroup)
                {
                    return s.CourseCode;
                }
                else
                {
                    return "";
                }

            }
            else if (label.Equals("Course Name"))
            {
                if (checkForGroup)
                {
                    return s.CourseName;
                }
                else
                {
                    return "";
                }

            }
            else if (label.Equals("Section Name"))
            {
                return s.sectionName;
            }
            else if (label.Equals("Lecturer"))
            {
                return s.GetLecturerName();
            }
            else if (label.Equals("Room"))
            {
                return getColRoomText(s);
            }
            else if (label.Equals("Day"))
            {
                return getDayString(s);
            }
            else if (label.Equals("Time Slot"))
            {
                return getColTimeSlotText(s);
            }
            else if (label.Equals("Day & Time Slot"))
            {
                String day = getDayString(s);
                if (!day.Equals("-"))
                {
                    return day + " " + getColTimeSlotText(s);
                }
                return day;
            }
            else if (label.Equals("Batch (Group)"))
            {
                return getColGroupText(s);
            }
            else if (label.Equals("Class Size"))
            {
                return s.sectionSize.ToString();
            }
            else if (label.Equals("Alias"))
            {
                return s.classType;
            }
            else if (label.Equals("Class Duration"))
            {
                // Writes the raw duration number, not the text built by formatStringClassDuration.
                return s.sectionDuration.ToString();
            }
            else if (label.Equals("Room Type"))
            {
                return s.roomType;
            }
            else if (label.Equals("Slot Number"))
            {
                // Only the first slot number is exported, even when the section holds more.
                if (s.theSlot.Count > 0)
                {
                    return s.theSlot[0].ToString();
                }
                else
                {
                    return "-";
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Writes one CSV row per section in theSectionList order. Format 2 adds a leading running
        /// "No" column. The file is replaced if it exists. Field text is written as is, without
        /// quoting.
        /// </summary>
        public void customExport(String thePath, ArrayList fieldList, bool includeHeader, int exportFormat, bool groupSimilar)
        {
            // FileMode.Create truncates an existing file; closing sw at the end also closes fs.
            FileStream fs = new FileStream(thePath, FileMode.Create);
            StreamWriter sw = new StreamWriter(fs);

            String fieldString = "";
            String fieldString2;
            clsSection s = theSectionList.FirstNode();
            clsSection preSection = null;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;


            int i;

            // Header row: "No" first in format 2, then each label from fieldList, in order, joined
            // by commas.
            if (includeHeader)
            {
                if (exportFormat == 2)
                {
                    fieldString = "No";
                }

                for (i = 0; i < fieldList.Count; i++)
                {
                    fieldString2 = (String)fieldList[i];
                    if (fieldString.Length > 0)
                    {
                        fieldString += ",";
                    }
                    fieldString += fieldString2;
                }

                sw.WriteLine(fieldString);
                fieldString = "";

            }

            // j is the running number for format 2; it counts course groups, not rows.
            int j = 1;

            while (s != null)
            {
                bool checkForGroup;
                // A row continues a group only when groupSimilar is on and the section just before
                // it in list order has the same CourseCode, so only neighbouring sections are
                // grouped.
                if (preSection != null && groupSimilar != false && preSection.CourseCode.Equals(s.CourseCode))
                {
                    checkForGroup = false;
                }
                else
                {
                    checkForGroup = true;
                }

                if (exportFormat == 2)
                {
                    if (checkForGroup)
                    {
                        fieldString = j.ToString();
                    }
                    else
                    {
                        // "*()_" marks a follow-on row in format 2. The first non-null field swaps
                        // the marker for a lone comma, leaving the No cell empty. With fields
                        // Course Code and Section Name, and sections A1 and A2 of CS101 followed
                        // by B1 of CS102, the rows are "1,CS101,A1", ",,A2" and "2,CS102,B1".
                        fieldString = "*()_";
                    }

                }

                for (i = 0; i < fieldList.Count; i++)
                {
                    fieldString2 = getColText((String)fieldList[i], s, checkForGroup);

                    if (fieldString2 != null)
                    {
                        if (fieldString.Length > 0)
                        {
                            if (!fieldString.Equals("*()_"))
                            {
                                fieldString += ",";
                            }
                            else
                            {
                                fieldString = ",";
                            }

                        }

                        fieldString += fieldString2;


                    }
                }
                sw.WriteLine(fieldString);
                fieldString = "";

                // preSection is set before advancing so that the next row is compared with this
                // one.
                preSection = s;

                s = s.nextNode;
                // j advances only after a row that started a group, which is why B1 in the example
                // gets 2.
                if (checkForGroup)
                {
                    j++;
                }
            }

            sw.Close();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Puts the sections picked in the dialog into the slot of the selected courseList section, with
        /// that section's lock state. Each pick is checked alone against the slot. Any pick that
        /// already has a slot needs a Yes before it is moved.
        /// </summary>
        private void manualMergeSection(object sender, EventArgs e)
        {
            int i = 0;
            clsSection s;
            int totalItem = courseList.Items.Count;
            ListViewItem lvi = new ListViewItem("");

            for (i = 0; i < totalItem; i++)
            {
                if (courseList.Items[i].Selected)
                {
                    lvi = courseList.Items[i];
                    break;
                }
            }

            // Nothing happens without a selected courseList row, and that row's Tag must hold a
            // clsSection.
            if (lvi.Index != -1)
            {
                s = (clsSection)lvi.Tag;
                // The target section must already hold a slot, since picks are placed in its first
                // slot.
                if (s.theSlot.Count > 0)
                {
                    frmSelectConstraintTree mc = new frmSelectConstraintTree(theGroupTree, s, theSectionList, false);
                    mc.ShowDialog();
                    if (mc.DialogResult == DialogResult.OK)
                    {
                        bool dataChange = false;
                        int choice;
                        //assign section constraint
                        clsSlot ns = (clsSlot)slotList[(int)s.theSlot[0]];

                        for (i = 0; i < mc.selectedSection.Count; i++)
                        {
                            clsSection tempS = (clsSection)mc.selectedSection[i];

                            // The slot's temporary list holds only the one candidate, so
                            // isManualInsertPassed tests each pick by itself.
                            ns.tempCourseList.Clear();
                            ns.tempCourseList.Add(tempS);

                            // A pick that fails the check is skipped without a message, and later
                            // picks are still tried.
                            if (isManualInsertPassed(ns, true, true))
                            {
                                if (tempS.theSlot.Count > 0)
                                {
                                    int oldSlot = (int)tempS.theSlot[0];
                                    choice = (int)MessageBox.Show("The section: " + tempS.showSectionWithLecturer() +
                                    " is currently assigned to slot: " + oldSlot +
                                    ".\nDo you want to change the current slot assignment to the new one?", "Remove Section", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                                }
                                else
                                {
                                    choice = (int)DialogResult.Yes;
                                }

                                if (choice == (int)DialogResult.Yes)
                                {
                                    // The pick's existing slot numbers are cleared before
                                    // course_loop_Down places it in ns, passing the target's
                                    // isLock value.
                                    tempS.theSlot.Clear();
                                    course_loop_Down(tempS, ns, s.isLock);
                                    dataChange = true;
                                }
                            }
                        }

                        // The refresh runs once after the loop and only if at least one pick was
                        // moved. The target row is then reselected and scrolled into view, and the
                        // document is marked dirty.
                        if (dataChange)
                        {
                            refreshLecturerList();
                            RefreshScheduleGrid(false);
                            s.ItemAtListView.Selected = true;
                            s.ItemAtListView.EnsureVisible();
                            courseList.Focus();
                            MakeDirty();
                        }

                        //end of assign section constraint

                    }
                }
                else
                {
                    MessageBox.Show("You can only manual add a merge to a section has been assigned with a slot.", "Manual Merge Section Error",
                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
        }

        /// <summary>
        /// The header dialog works on thePrintData; MakeDirty runs only when it closes with OK.
        /// </summary>
        private void openPrintHeaderForm(object sender, EventArgs e)
        {
            frmPrintHeaderDesign f = new frmPrintHeaderDesign(thePrintData);
            f.ShowDialog();
            if (f.DialogResult == DialogResult.OK)
            {
                MakeDirty();
            }
        }

        /// <summary>
        /// Same as the header dialog: the document is marked dirty only on OK.
        /// </summary>
        private void openPrintFooterForm(object sender, EventArgs e)
        {
            frmPrintFooterDesign f = new frmPrintFooterDesign(thePrintData);
            f.ShowDialog();
            if (f.DialogResult == DialogResult.OK)
            {
                MakeDirty();
            }
        }

        /// <summary>
        /// Opens the copy dialog for the first selected lecturer row, and only when its Tag holds a
        /// lecturer.
        /// </summary>
        private void openCopyLecturerPreferencesForm(object sender, EventArgs e)
        {
            int i = 0;
            clsLecturer l = null;
            int totalItem = lecturerSectionListView.Items.Count;
            ListViewItem lvi = new ListViewItem("");

            for (i = 0; i < totalItem; i++)
            {
                if (lecturerSectionListView.Items[i].Selected)
                {
                    lvi = lecturerSectionListView.Items[i];
                    break;
                }
            }

            if (lvi.Index != -1)
            {

                l = (clsLecturer)lvi.Tag;
                if (l != null)
                {
                    copyPreference(l);
                }
            }



        }

        /// <summary>
        /// The dialog gets the lecturer and the full lecturerList; the document is marked dirty
        /// only on OK.
        /// </summary>
        private void copyPreference(clsLecturer l)
        {
            frmCopyLecturerPreferences f = new frmCopyLecturerPreferences(l, lecturerList);
            f.ShowDialog();
            if (f.DialogResult == DialogResult.OK)
            {
                MakeDirty();
            }
        }
        private void setCourseGroupNotAvailableForWholeDay(object sender, EventArgs e)
        {
            setCourseGroupConstraint(0, true);
        }

        private void setCourseGroupAvailableForWholeDay(object sender, EventArgs e)
        {
            setCourseGroupConstraint(2, true);
        }

        private void setCourseGroupAvailablePartOfDay(object sender, EventArgs e)
        {
            setCourseGroupConstraint(1, true);
        }

        private void setCourseGroupAvailablePartOfDayNonStrict(object sender, EventArgs e)
        {
            setCourseGroupConstraint(1, false);
        }

        /// <summary>
        /// Writes type into timeConstraint of every course group. ignoreConflict is written only
        /// for type 1, so types 0 and 2 keep whatever it held. The four handlers above pass 0, 2, 1
        /// with true, and 1 with false.
        /// </summary>
        private void setCourseGroupConstraint(int type, bool isIgnore)
        {
            int i;
            for (i = 0; i < courseGroupList.Count; i++)
            {
                clsCourseGroup c = (clsCourseGroup)courseGroupList[i];
                c.timeConstraint = type;

                if (type == 1)
                {
                    c.ignoreConflict = isIgnore;
                }

            }
        }

        private void openFontDialog(object sender, EventArgs e)
        {
            try
            {
                // The dialog limits sizes to 8 to 14 points and offers no effects, no script
                // change and no vector fonts.
                FontDialog f = new FontDialog();
                f.Font = thePrintFont;
                f.ShowEffects = false;
                f.MaxSize = 14;
                f.MinSize = 8;
                f.AllowScriptChange = false;
                f.AllowVectorFonts = false;

                if (f.ShowDialog() == DialogResult.OK)
                {
                    thePrintFont = f.Font;
                }

            }
            catch
            {
                // Any exception from setting up or showing the dialog ends here, and thePrintFont
                // keeps its previous value.
                MessageBox.Show("Only true type font is permitted.", "Font selection error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Copies every print option from the form into thePrintData and builds the page content. It returns
        /// false when no schedule exists, when the user declines, or when there is nothing to
        /// print. Callers print or save only on true.
        /// </summary>
        private bool doPrint()
        {
            bool print;

            if (!ScheduleCreated)
            {
                MessageBox.Show("You have to create the schedule before you can print.", "Print Error"
                         , MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // The batch warning applies only to the lecturer-based format with print by group;
            // answering No cancels the print.
            if ((rbLecturerBased.Checked && chkPrintByGroup.Checked))
            {
                int choice = (int)MessageBox.Show("Printing by batch only works if the courses are properly organize by group and the courses are not scheduled at the same time. Are you sure you want to proceed?", "Print by Group"
                        , MessageBoxButtons.YesNo, MessageBoxIcon.Information);

                if (choice != (int)DialogResult.Yes)
                {
                    return false;
                }
            }

            // print is always true here, so the block always runs; it turns false only when no
            // content is built.
            print = true;
            if (print)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                int i;

                clsRoom r;

                ArrayList p = new ArrayList();
                ListView printLV = new ListView();

                thePrintData.showCustomHeader = chkPrintCustomerHeader.Checked;
                thePrintData.showCustomFooter = chkPrintCustomerFooter.Checked;
                thePrintData.printMergeSection = chkIncludeMergeSection.Checked;
                thePrintData.printPageNumber = chkPrintNumberPageNumber.Checked;
                // numOfLines comes from calculateLine, which counts label lines from the include
                // options.
                thePrintData.numOfLines = calculateLine();
                thePrintData.includeSummary = chkIncludeSummary.Checked;
                thePrintData.showLecturerNote = chkPrintLecturerNote.Checked;
                thePrintData.includeUnassignedSection = chkIncludeUnassignSection.Checked;
                thePrintData.durationPerSlot = GeneralData.DurationPerSlot;
                thePrintData.lecturerList = lecturerList;
                thePrintData.roomList = roomList;
                thePrintData.sectionList = theSectionList;
                thePrintData.courseGroupList = courseGroupList;
                thePrintData.slotList = slotList;
                thePrintData.summaryFieldCourseName = chkSummaryCourseName.Checked;
                thePrintData.summaryFieldGroup = chkSummaryClasssGroup.Checked;
                thePrintData.printInclude2 = rbInclude2.Checked;
                thePrintData.printInclude3 = rbInclude3.Checked;
                thePrintData.groupSimilarCourse = chkGroupSimilarCourse.Checked;
                thePrintData.drawSummaryBox = chkDrawSummaryBox.Checked;
                thePrintData.lecturerNoteTitle = txtLecturerTitle.Text.Trim();
                thePrintData.showBreakDescription = chkPrintBreak.Checked;
                thePrintData.printLanguage = cbLanguage.Text;
                thePrintData.printMergeSymbol = chkPrintMergeSymbol.Checked;

                // contentAlignment is 0 when left aligned and 1 for anything else.
                if (rbLeft.Checked)
                {
                    thePrintData.contentAlignment = 0;
                }
                else
                {
                    thePrintData.contentAlignment = 1;
                }

                if (chkPrintMergePage.Checked)
                {
                    thePrintData.printMergePage = true;
                }
                else
                {
                    thePrintData.printMergePage = false;
                }

                // printInclude4 is 1 when sections are not included, 2 for the code option, and 3
                // otherwise.
                if (!chkIncludeSection.Checked)
                {
                    thePrintData.printInclude4 = 1;
                }
                else if (rbIncludeCode.Checked)
                {
                    thePrintData.printInclude4 = 2;
                }
                else
                {
                    thePrintData.printInclude4 = 3;
                }

                // titleLabel is 1 for short name, 2 for long name and 3 for both;
                // showRoomPrintOptions relabels the same radio buttons for rooms.
                if (rbUseShortName.Checked)
                {
                    thePrintData.titleLabel = 1;
                }
                else if (rbUseLongName.Checked)
                {
                    thePrintData.titleLabel = 2;
                }
                else
                {
                    thePrintData.titleLabel = 3;
                }

                // summaryFieldOthers is 0 when other fields are off, 1 when shown separately and 2
                // otherwise.
                if (chkOtherField.Checked)
                {
                    if (chkSeparate.Checked)
                    {
                        thePrintData.summaryFieldOthers = 1;
                    }
                    else
                    {
                        thePrintData.summaryFieldOthers = 2;
                    }
                }
                else
                {
                    thePrintData.summaryFieldOthers = 0;
                }

                thePrintData.connString = scheduleConnection.ConnectionString.ToString();

                // printType 1 to 4 follows the print-type radio buttons in this order.
                if (rbFullSummary.Checked)
                {
                    thePrintData.printType = 1;
                }
                else if (rbLecturerRoom.Checked)
                {
                    thePrintData.printType = 2;
                }
                else if (rbCourseOnly.Checked)
                {
                    thePrintData.printType = 3;
                }
                else
                {
                    thePrintData.printType = 4;
                }

                // fitOnePage is false only for the full summary; the room-based format below
                // overrides it from pagePerLecturer, which openExportFieldForm sets.
                if (rbFullSummary.Checked)
                {
                    thePrintData.fitOnePage = false;
                }
                else
                {
                    thePrintData.fitOnePage = true;
                }

                // printFormat is 1 for lecturer-based, 2 for room-based and 3 otherwise.
                if (rbLecturerBased.Checked)
                {
                    thePrintData.printFormat = 1;
                }
                else if (rbRoomBased.Checked)
                {
                    thePrintData.printFormat = 2;
                    if (!thePrintData.pagePerLecturer)
                    {
                        thePrintData.fitOnePage = false;
                    }
                    else
                    {
                        thePrintData.fitOnePage = true;
                    }
                }
                else
                {
                    thePrintData.printFormat = 3;
                }

                // roomSection is cleared first so repeated prints do not pile up. It then gets one
                // empty list per room whose hideOutput is false, in roomList order.
                thePrintData.roomSection.Clear();
                for (i = 0; i < roomList.TotalRoom(); i++)
                {
                    r = roomList.GetRoom(i);
                    if (!r.hideOutput)
                    {
                        ArrayList n = new ArrayList();
                        thePrintData.roomSection.Add(n);
                    }

                }

                // Format 1 fills both p and printLV; the other formats fill only p, and printLV
                // reaches SetContent empty.
                if (thePrintData.printFormat == 1)
                {
                    PreparePrintContent(p, printLV);
                }
                else
                {
                    prepareLecturerRoomCourseGrid(p);
                }




                // An empty page list means nothing is printable, so the user is told and doPrint
                // returns false.
                if (p.Count > 0)
                {
                    thePrintDocument.SetContent(p, printLV, thePrintData, thePrintFont);
                }
                else
                {
                    MessageBox.Show("There is no available content to be printed", "Print Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    print = false;
                }


                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }



            return print;
        }

        /// <summary>
        /// Print and PDF save both run doPrint first and act only when it returns true.
        /// </summary>
        private void prepareDataPrint(object sender, EventArgs e)
        {
            if (doPrint())
            {
                thePrintDocument.Print();
            }
        }

        private void savePDF(object sender, EventArgs e)
        {
            if (doPrint())
            {
                thePrintDocument.SavePdf();
            }

        }

        private void openPrintSetup(object sender, EventArgs e)
        {
            thePrintDocument.ShowPrintSetup();
        }

        /// <summary>
        /// Full-summary layout hides the advanced panel, the title labels and the summary fields,
        /// and disables the summary, hide/show and group-similar controls.
        /// </summary>
        private void showFullSummaryOptions(object sender, EventArgs e)
        {
            pnlAdvancedOption.Visible = false;
            grpTitleLabel.Visible = false;
            rbInclude2.Text = "Lecturer";
            rbInclude3.Text = "Group (Batch)";
            chkIncludeSummary.Enabled = false;
            btnHideShow.Enabled = false;
            grpSummaryField.Visible = false;
            chkGroupSimilarCourse.Enabled = false;
        }

        private void showLecturerPrintOptions(object sender, EventArgs e)
        {
            // clsVar.isSpring set to 1 shows the advanced panel and disables the hide/show button;
            // any other value enables the button and leaves the panel as it was.
            if (clsVar.isSpring == 1)
            {
                pnlAdvancedOption.Visible = true;
            }
            grpTitleLabel.Visible = true;
            grpTitleLabel.Text = "Lecturer Label";
            rbUseShortName.Text = "Short Name";
            rbUseLongName.Text = "Long Name";
            rbUseBothName.Text = "Short Name and Long Name";
            rbInclude2.Text = "Room";
            rbInclude3.Text = "Group (Batch)";
            // Lecturer note, unassigned sections and the note title are usable only while
            // rbLecturerRoom is checked.
            chkPrintLecturerNote.Enabled = rbLecturerRoom.Checked;
            chkIncludeUnassignSection.Enabled = rbLecturerRoom.Checked;
            txtLecturerTitle.Enabled = rbLecturerRoom.Checked;
            chkGroupSimilarCourse.Enabled = true;
            chkIncludeSummary.Enabled = true;

            if (clsVar.isSpring == 1)
            {
                btnHideShow.Enabled = false;
            }
            else
            {
                btnHideShow.Enabled = true;
            }
            btnHideShow.Text = "Hide and Show Lecturers";

            // These two checks only show or enable; in this method they never hide or disable what
            // an earlier handler set.
            if (chkIncludeSummary.Checked)
            {
                grpSummaryField.Visible = true;
            }

            if (!chkGroupSimilarCourse.Checked)
            {
                chkSummaryClasssGroup.Enabled = true;
            }

            // The summary box checkbox follows the lecturer note checkbox.
            if (chkPrintLecturerNote.Checked)
            {
                chkDrawSummaryBox.Enabled = true;
            }
            else
            {
                chkDrawSummaryBox.Enabled = false;
            }
        }

        /// <summary>
        /// Follows the lecturer options pattern, but relabels the title radio buttons for rooms and
        /// leaves the lecturer-note controls alone.
        /// </summary>
        private void showRoomPrintOptions(object sender, EventArgs e)
        {
            if (clsVar.isSpring == 1)
            {
                pnlAdvancedOption.Visible = true;
            }
            grpTitleLabel.Visible = true;
            grpTitleLabel.Text = "Room Label";
            rbUseShortName.Text = "Room Code";
            rbUseLongName.Text = "Room Name";
            rbUseBothName.Text = "Room Code and Name";
            rbInclude2.Text = "Lecturer";
            rbInclude3.Text = "Group (Batch)";
            chkIncludeSummary.Enabled = true;
            chkGroupSimilarCourse.Enabled = true;

            if (clsVar.isSpring == 1)
            {
                btnHideShow.Enabled = false;
            }
            else
            {
                btnHideShow.Enabled = true;
            }
            btnHideShow.Text = "Hide and Show Rooms";

            if (chkIncludeSummary.Checked)
            {
                grpSummaryField.Visible = true;
            }

            if (!chkGroupSimilarCourse.Checked)
            {
                chkSummaryClasssGroup.Enabled = true;
            }
        }

        /// <summary>
        /// Group layout has no title labels and always shows the summary fields; the summary group
        /// option is enabled only with print by group, and the class-group summary field is always
        /// disabled.
        /// </summary>
        private void showGroupPrintOptions(object sender, EventArgs e)
        {
            if (clsVar.isSpring == 1)
            {
                pnlAdvancedOption.Visible = true;
            }
            grpTitleLabel.Visible = false;
            rbInclude2.Text = "Lecturer";
            rbInclude3.Text = "Room";
            chkIncludeSummary.Enabled = true;

            if (clsVar.isSpring == 1)
            {
                btnHideShow.Enabled = false;
            }
            else
            {
                btnHideShow.Enabled = true;
            }
            chkGroupSimilarCourse.Enabled = true;
            btnHideShow.Text = "Hide and Show Groups";
            grpSummaryField.Visible = true;
            chkSummaryGroupOption.Enabled = chkPrintByGroup.Checked;

            if (chkIncludeSummary.Checked)
            {
                grpSummaryField.Visible = true;
            }

            chkSummaryClasssGroup.Enabled = false;
        }

        /// <summary>
        /// The first matching option wins: rbCourseOnly opens the room list, rbLecturerRoom the
        /// lecturer list, and print by group the course-group list. With none of them checked,
        /// nothing opens.
        /// </summary>
        private void openHideShowForm(object sender, EventArgs e)
        {
            if (rbCourseOnly.Checked)
            {
                hideShowFewRooms();
            }
            else if (rbLecturerRoom.Checked)
            {
                hideShowFewLecturers();
            }
            else if (chkPrintByGroup.Checked)
            {
                hideShowFewCourseGroups();
            }
        }

        /// <summary>
        /// Both the summary field group and the group-similar checkbox follow chkIncludeSummary.
        /// </summary>
        private void toggleSummaryOptions(object sender, EventArgs e)
        {
            grpSummaryField.Visible = chkIncludeSummary.Checked;
            chkGroupSimilarCourse.Visible = chkIncludeSummary.Checked;
        }

        /// <summary>
        /// The two dependent checkboxes are enabled only while other fields are included.
        /// </summary>
        private void toggleOtherFieldOptions(object sender, EventArgs e)
        {
            if (chkOtherField.Checked)
            {
                chkSeparate.Enabled = true;
                chkOtherFieldOption.Enabled = true;
            }
            else
            {
                chkSeparate.Enabled = false;
                chkOtherFieldOption.Enabled = false;
            }
        }

        /// <summary>
        /// Disables field selection and hides the room panel; lecturer-based options, the break
        /// checkbox and the language label and list follow rbLecturerBased. fitOnePage is set the
        /// same way doPrint sets it for the current print type.
        /// </summary>
        private void selectLecturerBasedFormat(object sender, EventArgs e)
        {
            btnSelectField.Enabled = false;
            pnlRoomOption.Visible = false;
            grpLecturerBasedOption.Visible = rbLecturerBased.Checked;
            chkPrintBreak.Visible = rbLecturerBased.Checked;
            cbLanguage.Visible = rbLecturerBased.Checked;
            lblLanguage.Visible = rbLecturerBased.Checked;

            if (rbFullSummary.Checked)
            {
                thePrintData.fitOnePage = false;
            }
            else
            {
                thePrintData.fitOnePage = true;
            }
        }

        /// <summary>
        /// The room panel is shown only when clsVar.isSpring is 1. fitOnePage is cleared while
        /// room-based is checked, and doPrint later resets it from pagePerLecturer.
        /// </summary>
        private void selectRoomBasedFormat(object sender, EventArgs e)
        {
            btnSelectField.Enabled = true;
            grpRoomBasedOption.Visible = rbRoomBased.Checked;
            pnlRoomOption.Visible = false;

            if (clsVar.isSpring == 1)
            {
                pnlRoomOption.Visible = true;
            }

            if (rbRoomBased.Checked)
            {
                thePrintData.fitOnePage = false;
            }
        }

        /// <summary>
        /// Enables field selection, hides the room panel and clears fitOnePage while course-based
        /// is checked.
        /// </summary>
        private void selectCourseBasedFormat(object sender, EventArgs e)
        {
            btnSelectField.Enabled = true;
            pnlRoomOption.Visible = false;

            if (rbCourseBased.Checked)
            {
                thePrintData.fitOnePage = false;
            }
        }

        /// <summary>
        /// Room-based edits roomFieldList with type 1; any other format edits courseFieldList with
        /// type 2. On OK the result is copied into a new list and the three export flags are taken
        /// from the dialog; on cancel nothing changes.
        /// </summary>
        private void openExportFieldForm(object sender, EventArgs e)
        {
            int type;
            ArrayList fields;

            if (rbRoomBased.Checked)
            {
                type = 1;
                fields = roomFieldList;
            }
            else
            {
                type = 2;
                fields = courseFieldList;
            }

            frmCSVExport f = new frmCSVExport(type, fields, thePrintData.groupListSimilarCourse, thePrintData.pagePerLecturer, thePrintData.showOneMergeSection);
            if (f.ShowDialog() == DialogResult.OK)
            {
                if (rbRoomBased.Checked)
                {
                    roomFieldList = new ArrayList(f.result);
                }
                else
                {
                    courseFieldList = new ArrayList(f.result);
                }

                thePrintData.pagePerLecturer = f.pagePerLecturer;
                thePrintData.groupListSimilarCourse = f.groupSimilarCourse;
                thePrintData.showOneMergeSection = f.showOneMerge;
            }
        }

        /// <summary>
        /// Cuts every column header after the first down to its first 8 characters, the start-time
        /// part that getColTimeSlotText reads. Column 0 is left alone, and a header shorter than 8
        /// characters makes Substring throw.
        /// </summary>
        private void shortenColumnText(ArrayList listViews)
        {
            ListView lv;
            int i;

            for (i = 0; i < listViews.Count; i++)
            {
                lv = (ListView)listViews[i];
                for (int j = 1; j < lv.Columns.Count; j++)
                {
                    lv.Columns[j].Text = lv.Columns[j].Text.Substring(0, 8);
                }
            }
        }

        /// <summary>
        /// Sets colors for types 0 to 11, where 0, 2 and 4 give black on white. Any other value
        /// leaves both colors as the caller passed them.
        /// </summary>
        private void getPrintColor(int colorType, ref Color foreColor, ref Color backColor)
        {
            switch (colorType)
            {
                case 0:
                    backColor = Color.White;
                    foreColor = Color.Black;
                    break;
                case 1:
                    backColor = Color.DarkGray;
                    foreColor = Color.White;
                    break;
                case 2:
                    backColor = Color.White;
                    foreColor = Color.Black;
                    break;
                case 3:
                    backColor = Color.Black;
                    foreColor = Color.White;
                    break;
                case 4:
                    backColor = Color.White;
                    foreColor = Color.Black;
                    break;
                case 5:
                    backColor = Color.Orange;
                    foreColor = Color.Black;
                    break;
                case 6:
                    backColor = Color.LightBlue;
                    foreColor = Color.Black;
                    break;
                case 7:
                    backColor = Color.LightGreen;
                    foreColor = Color.Black;
                    break;
                case 8:
                    backColor = Color.Yellow;
                    foreColor = Color.Black;
                    break;
                case 9:
                    backColor = Color.LightPink;
                    foreColor = Color.Black;
                    break;
                case 10:
                    backColor = Color.BurlyWood;
                    foreColor = Color.Black;
                    break;
                case 11:
                    backColor = Color.Plum;
                    foreColor = Color.Black;
                    break;
            }
        }

        /// <summary>
        /// Returns true at the first section whose classType contains "###", the separator
        /// getSectionLabel puts between label lines.
        /// </summary>
        private bool hasMultiLineClassType()
        {
            for (clsSection s = theSectionList.FirstNode(); s != null; s = s.nextNode)
            {
                if (s.classType.Contains("###"))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Starts at one line for the course text and adds one each for Include2, Include3 and the
        /// section on its own line, plus one more if any class type holds "###". With Include2,
        /// section on a new line and a multi-line class type the result is 4. Only one extra line
        /// is added, however many "###" a class type holds.
        /// </summary>
        private int calculateLine()
        {
            int line = 1;

            if (rbInclude2.Checked)
            {
                line++;
            }

            if (rbInclude3.Checked)
            {
                line++;
            }

            if (chkIncludeSection.Checked && chkNewLine.Checked)
            {
                line++;
                if (hasMultiLineClassType())
                {
                    line++;
                }
            }

            return line;
        }

        /// <summary>
        /// Builds a print label whose lines are joined by "###". The parts come in this order:
        /// course code or name, the section inline after ": ", Include2, Include3, and finally the
        /// section on its own line.
        /// </summary>
        private String getSectionLabel(clsSection s)
        {
            String label = "";
            String text;
            String separator = ": ";

            // With neither course radio button checked, the label starts empty.
            if (rbShowCourseCode.Checked)
            {
                label = s.CourseCode;
            }

            if (rbShowCourseName.Checked)
            {
                label = s.CourseName;
            }

            if (chkIncludeSection.Checked && !chkNewLine.Checked)
            {
                // With the code option, an empty classType adds nothing; otherwise the section
                // name is always added.
                if (rbIncludeCode.Checked)
                {
                    if (!s.classType.Equals(""))
                    {
                        label = label + separator + s.classType;
                    }
                }
                else
                {
                    label = label + separator + s.sectionName;
                }
            }

            // Include2 adds the room in brackets for lecturer-room prints, otherwise the lecturer
            // in parentheses, using "TBD" when the name is empty. For code CS101, inline section
            // L1 and no lecturer, the label becomes "CS101: L1###(TBD)".
            if (rbInclude2.Checked)
            {
                if (rbLecturerRoom.Checked)
                {
                    if (!label.Equals(""))
                    {
                        label += "###";
                    }
                    text = getColRoomText(s);
                    label = label + "[" + text + "]";
                }
                else
                {
                    if (!label.Equals(""))
                    {
                        label += "###";
                    }
                    text = s.GetLecturerName();
                    if (text.Equals(""))
                    {
                        text = "TBD";
                    }
                    label = label + "(" + text + ")";
                }
            }

            // Include3 adds the group name in angle brackets when not printing by group and the
            // section has a group; when printing by group, the room is added in brackets instead.
            if (rbInclude3.Checked)
            {
                if (!chkPrintByGroup.Checked)
                {
                    clsCourseGroup g = s.sectionGroupView;
                    if (g != null)
                    {
                        if (!label.Equals(""))
                        {
                            label += "###";
                        }
                        label = label + "<" + g.Name + ">";
                    }
                }
                else
                {
                    if (!label.Equals(""))
                    {
                        label += "###";
                    }
                    text = getColRoomText(s);
                    label = label + "[" + text + "]";
                }
            }

            if (chkIncludeSection.Checked && chkNewLine.Checked)
            {
                separator = "###";
                if (rbIncludeCode.Checked)
                {
                    if (!s.classType.Equals(""))
                    {
                        label = label + separator + s.classType;
                    }
                }
                else
                {
                    label = label + separator + s.sectionName;
                }
            }

            return label;
        }

        /// <summary>
        /// The section-format options are usable only while sections are included.
        /// </summary>
        private void toggleIncludeSection(object sender, EventArgs e)
        {
            grpIncludeSection.Enabled = chkIncludeSection.Checked;
        }

        /// <summary>
        /// Merge page and merge option are usable only while merge sections are included.
        /// </summary>
        private void toggleMergeSection(object sender, EventArgs e)
        {
            chkPrintMergePage.Enabled = chkIncludeMergeSection.Checked;
            chkMergeOption.Enabled = chkIncludeMergeSection.Checked;
        }
    }
}
