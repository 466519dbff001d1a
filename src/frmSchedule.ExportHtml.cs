/*
 * Turns the scheduler's per-day ListViews into export views and writes them out as HTML pages or
 * as one comma-separated text file. ExportScheduleToText prepares the views. It copies each day
 * through ChangeTimeSlot and then reshapes them by room, or through BuildLecturerScheduleList into
 * one view per lecturer. The HTML and text writers then walk the views they are given, cell by
 * cell. FillMasterTimetable builds master rows for each day using a column marker, which
 * MergeScheduleRows and its own break pass act on. Cells can end in a seven-character color tag,
 * "~#$%^" plus a two-digit code; the HTML writers strip it, map the code through GetColorName to a
 * background color, and turn " | " separators into line breaks. The writers read form state such
 * as lecturerList, roomList, TabDayList and courseGroupList by position, so views must come in the
 * same order as those collections.
 */
using AdvControl;
using Microsoft.Win32;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Scheduler
{
    public partial class frmSchedule : Form
    {
        /// <summary>
        /// Builds a view for one day. Its columns are "Time" followed by that day's slot and break
        /// times, and its rows are the visible lecturers. Each lecturer cell is "" where the column
        /// also appears in listViewScheduler and "BREAK" where it does not.
        /// </summary>
        private ListView CreateLecturerDayListView(ListView listViewScheduler, int numberofTimeLabel, string day)
        {
            ListView tempListView = new ListView();

            string str1 = "";
            string str2;
            int i1, i2;
            clsBreakTime breakData;

            bool breakAssigned = false;

            // Column 0 holds the row label, so time columns start at index 1, just as the walk
            // over listViewScheduler below starts at 1.
            tempListView.Columns.Add("Time", 80, HorizontalAlignment.Left);

            //Get the day break time list
            ArrayList dayBreakList = new ArrayList();

            // A break belongs to this day when its Day equals the day name or is "All Days".
            for (int x = 0; x < GeneralData.theBreakTime.Count; x++)
            {
                breakData = (clsBreakTime)GeneralData.theBreakTime[x];

                if (breakData.Day.Equals(day) || breakData.Day.Equals("All Days"))
                {
                    dayBreakList.Add(breakData);
                }
            }

            //Generate the remaining day time to include in the listview
            i1 = GeneralData.StartTime;
            int counter = 0;

            // Walks the day in windows [i1, i2) of one slot length; i1 advances either to a
            // break's end or by one slot plus IntervalBetweenSlot.
            while (i1 < GeneralData.EndTime)
            {
                i2 = i1 + GeneralData.DurationPerSlot;

                //Check to see if the given time is the break time
                for (int i = 0; i < dayBreakList.Count; i++)
                {
                    breakData = (clsBreakTime)dayBreakList[i];

                    // A break is taken when its start falls anywhere inside the current window,
                    // and the first matching break in list order wins. When it starts partway
                    // through the window, the part before it gets no column of its own.
                    if (breakData.StartTime >= i1 && breakData.StartTime < i2)
                    {
                        int breakDuration = breakData.EndTime - breakData.StartTime;

                        // With DurationPerSlot 30, a break 60 long is split into two 30-wide
                        // columns, while a break 45 long is not a multiple and becomes one column
                        // covering the whole break.
                        if (breakDuration % GeneralData.DurationPerSlot == 0)
                        {
                            int numberOfSubslot = breakDuration / GeneralData.DurationPerSlot;
                            int j;
                            int currTime = breakData.StartTime;

                            for (j = 0; j < numberOfSubslot; j++)
                            {
                                str1 = FormatTime(currTime) + " - " + FormatTime(currTime + GeneralData.DurationPerSlot);
                                tempListView.Columns.Add(str1, 120, HorizontalAlignment.Left);
                                counter++;

                                currTime += GeneralData.DurationPerSlot;
                            }
                        }
                        else
                        {
                            str1 = FormatTime(breakData.StartTime) + " - " + FormatTime(breakData.StartTime + (breakData.EndTime - breakData.StartTime));
                            tempListView.Columns.Add(str1, 120, HorizontalAlignment.Left);
                            counter++;
                        }

                        // Resuming at the break's end adds no IntervalBetweenSlot after a break.
                        i1 = breakData.EndTime;
                        breakAssigned = true;
                        break;
                    }
                }

                //There is no break time in this slot, so we will directly assign it to the day slot
                if (!breakAssigned)
                {
                    // A last slot that would run past EndTime gets no column, but i1 still
                    // advances so the loop ends. With StartTime 0, EndTime 100, slot 30 and
                    // interval 5, the columns are 0-30, 35-65 and 70-100, and i1 then becomes 105.
                    if (i1 + GeneralData.DurationPerSlot <= GeneralData.EndTime)
                    {
                        str1 = FormatTime(i1) + " - " + FormatTime(i1 + GeneralData.DurationPerSlot);
                        tempListView.Columns.Add(str1, 120, HorizontalAlignment.Left);
                        counter++;
                    }

                    i1 = i1 + GeneralData.DurationPerSlot + GeneralData.IntervalBetweenSlot;
                }

                // Reset for the next window, since the flag only tells whether this window hit a
                // break.
                breakAssigned = false;
            }

            //Assign the lecturer
            {
                // lecturerList is walked as a linked list through nextNode, and hidden lecturers
                // get no row.
                clsLecturer tempData = lecturerList.FirstNode();

                while (tempData != null)
                {
                    if (!tempData.hideLecturer)
                    {
                        ListViewItem newListViewItem = new ListViewItem(tempData.getLecturerName());
                        int q = 1;

                        // q walks this view's columns and j walks listViewScheduler's, both from
                        // 1. Matching headers give "" and advance both; a mismatch gives "BREAK"
                        // and j-- holds j on the same scheduler column while q moves on. Example:
                        // scheduler A, C against this view's A, B, C gives "", "BREAK", "".
                        for (int j = 1; j < listViewScheduler.Columns.Count; j++)
                        {
                            str1 = tempListView.Columns[q].Text;
                            str2 = listViewScheduler.Columns[j].Text;

                            if (str1.Equals(str2))
                            {
                                newListViewItem.SubItems.Add("");
                            }
                            else
                            {
                                newListViewItem.SubItems.Add("BREAK");
                                j--;
                            }

                            q++;
                        }

                        // Columns left after the scheduler's columns run out also become "BREAK",
                        // so every row has one cell per column.
                        for (; q < tempListView.Columns.Count; q++)
                        {
                            newListViewItem.SubItems.Add("BREAK");
                        }

                        tempListView.Items.Add(newListViewItem);
                    }

                    tempData = tempData.nextNode;
                }
            }

            return tempListView;
        }

        /// <summary>
        /// Maps the two-digit code from a cell's color tag to an HTML color name. Codes 5 to 11
        /// have their own names, and every other value falls to "white".
        /// </summary>
        private string GetColorName(int dataType)
        {
            string color = null;
            int num = dataType;

            switch (num)
            {
                case 5:
                    color = "orange";
                    break;
                case 6:
                    color = "lightblue";
                    break;
                case 7:
                    color = "lightgreen";
                    break;
                case 8:
                    color = "yellow";
                    break;
                case 9:
                    color = "lightpink";
                    break;
                case 10:
                    color = "brown";
                    break;
                case 11:
                    color = "purple";
                    break;
                default:
                    color = "white";
                    break;
            }

            return color;
        }

        /// <summary>
        /// Writes one HTML page per view in listViewList. exportType 1, 2 and 3 pick the basic,
        /// room and lecturer titles; any other value gives "By Group". Without groupSchedule every
        /// page uses the same base file name. With groupSchedule each page appends its list index,
        /// for example "masterbyroom0". The file name then ends with locString.
        /// </summary>
        private void ExportMasterTimetableHtml(string folderLocation, ArrayList listViewList, bool groupSchedule, ArrayList timeSlotList, int exportType, int locationViewTimeframe)
        {
            Cursor.Current = Cursors.WaitCursor;

            string removedSpaceTitle;
            string titleTest = "";
            string locString;
            FileStream fs;
            StreamWriter sw;
            int listViewNumber;
            int numberOfColumn;
            int numberOfLecturerList;
            string cellString;
            string colorStr = null;

            // A locationViewTimeframe of 1 writes the file linked as "Top" on each page, and any
            // other value writes the "L" file linked as "Left", so the two layouts link to each
            // other.
            if (locationViewTimeframe == 1)
            {
                locString = "";
            }
            else
            {
                locString = "L";
            }

            ListView tempListView;
            clsCourseGroup tempCourse;
            string suborTitle;
            string groupedTitle;

            if (exportType == 1)
            {
                if (!groupSchedule)
                {
                    suborTitle = "Basic";
                }
                else
                {
                    suborTitle = "Basic By Group";
                }

                removedSpaceTitle = "masterbasic";
                groupedTitle = "masterbasic";
            }
            else if (exportType == 2)
            {
                if (!groupSchedule)
                {
                    suborTitle = "By Room";
                }
                else
                {
                    suborTitle = "Room By Grouping";
                }

                removedSpaceTitle = "masterbyroom";
                groupedTitle = "masterbyroom";
            }
            else if (exportType == 3)
            {
                if (!groupSchedule)
                {
                    suborTitle = "By Lecturer";
                }
                else
                {
                    suborTitle = "Lecturer By Grouping";
                }

                removedSpaceTitle = "masterbylecturer";
                groupedTitle = "masterbylecturer";
            }
            else
            {
                // This branch ignores groupSchedule for the title, but grouped pages still get an
                // index in their file names below.
                suborTitle = "By Group";
                removedSpaceTitle = "masterbygroup";
                groupedTitle = "masterbygroup";
            }

            for (listViewNumber = 0; listViewNumber < listViewList.Count; listViewNumber++)
            {
                if (!groupSchedule)
                {
                    titleTest = "Master Timetable (" + suborTitle + ")";
                }
                else
                {
                    //the last list holds the ungrouped sections
                    if (listViewNumber == listViewList.Count - 1)
                    {
                        titleTest = "Master Timetable (" + suborTitle + ") - Ungrouped Sections";
                    }
                    else
                    {
                        // Indexes other than the last map to courseGroupList by position, so
                        // listViewList must hold the group views in courseGroupList order before
                        // the final ungrouped view.
                        tempCourse = (clsCourseGroup)courseGroupList[listViewNumber];
                        titleTest = "Master Timetable (" + suborTitle + ") - " + tempCourse.Name;
                    }

                    removedSpaceTitle = groupedTitle + listViewNumber;
                }

                tempListView = (ListView)listViewList[listViewNumber];

                // FileMode.Create replaces an existing page of the same name; each page's stream
                // is opened and closed within one pass of the loop.
                fs = new FileStream(folderLocation + "\\" + removedSpaceTitle + locString + ".htm", FileMode.Create);
                sw = new StreamWriter(fs);

                createHeader(sw, "Timetable for " + ScheduleName + " - " + titleTest);
                createMenu(sw, timeSlotList);

                //Add color
                if (groupSchedule)
                {
                    // The course-group menu is built from the base name without an index, so it
                    // can refer to every grouped page.
                    createCourseGroupingMenu(sw, groupedTitle);
                }

                createMessage(sw, "Time Format: <a href=\"" + removedSpaceTitle + ".htm \">Top</a> | <a href=\"" + removedSpaceTitle + "L.htm\">Left</a>", "links");
                createMessage(sw, titleTest, "title");
                // An outer table holds a single cell, and the inner table written into it carries
                // the timetable. The closing calls at the end must mirror these opens in reverse
                // order.
                createNewTable(sw, "0", "0", "0", "border");
                createNewRow(sw, "");
                sw.Write("<td>"); //start table's cell
                createNewTable(sw, "0", "1", "2", "");
                createNewRow(sw, "white");

                // Builds the header row from column texts. The placeholder "xxxxxxxxxx" or an
                // empty header becomes a non-breaking space, other headers pass through
                // RemoveSpaceBetweenMeridiem, and every header cell uses DarkBlue.
                for (numberOfColumn = 0; numberOfColumn < tempListView.Columns.Count; numberOfColumn++)
                {
                    if (tempListView.Columns[numberOfColumn].Text.Equals("xxxxxxxxxx") || tempListView.Columns[numberOfColumn].Text.Equals(""))
                    {
                        createTD(sw, "&nbsp;", "DarkBlue");
                    }
                    else
                    {
                        createTD(sw, RemoveSpaceBetweenMeridiem(tempListView.Columns[numberOfColumn].Text), "DarkBlue");
                    }
                }

                createCloseRow(sw);

                // The outer index walks items (rows) and the inner one walks columns. Every item
                // must have at least as many subitems as the view has columns.
                for (numberOfColumn = 0; numberOfColumn < tempListView.Items.Count; numberOfColumn++)
                {
                    createNewRow(sw, "white");

                    for (numberOfLecturerList = 0; numberOfLecturerList < tempListView.Columns.Count; numberOfLecturerList++)
                    {
                        cellString = tempListView.Items[numberOfColumn].SubItems[numberOfLecturerList].Text;
                        colorStr = null;

                        if (cellString.Equals("xxxxxxxxxx") || cellString.Equals(""))
                        {
                            cellString = "&nbsp;";
                            colorStr = null;
                        }
                        else
                        {
                            // Example: "Math 101 (R1)~#$%^07" has "~#$%^" seven characters from
                            // its end, so code "07" becomes 7 and maps to "lightgreen". The text
                            // becomes "Math 101 (R1)". A cell without the tag is written with no
                            // color and keeps its " | " separators.
                            if (cellString.Length >= 7)
                            {
                                string temp = cellString.Substring(cellString.Length - 7, 5);

                                if (temp.Equals("~#$%^"))
                                {
                                    colorStr = cellString.Substring(cellString.Length - 2);
                                    colorStr = GetColorName(Convert.ToInt32(colorStr));
                                    //remove color controller from the cell text
                                    cellString = cellString.Substring(0, cellString.Length - 7);
                                    // Only tagged cells have their separators turned into line
                                    // breaks.
                                    cellString = ReplaceSeparatorWithLineBreak(cellString);
                                }
                            }
                        }

                        createTD(sw, cellString, colorStr);
                    }

                    createCloseRow(sw);
                }

                createCloseTable(sw);
                sw.Write("</td>"); //close table's cell
                createCloseRow(sw);
                createCloseTable(sw);
                createFooter(sw);
                // Closing the StreamWriter also closes the FileStream under it.
                sw.Close();
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Writes one page per day, room or lecturer view. groupType 1 means days, 2 rooms, and any
        /// other value the lecturer file names. Views for hidden rooms or hidden lecturers produce
        /// no page.
        /// </summary>
        private void ExportTimetableHtml(string folderLocation, ArrayList listViewList, int groupType, bool groupSchedule, ArrayList timeSlotList, int locationViewTimeframe)
        {
            Cursor.Current = Cursors.WaitCursor;

            string suffix;
            string titleString;
            string locString;

            if (locationViewTimeframe == 1)
            {
                locString = "";
            }
            else
            {
                locString = "L";
            }

            if (groupType == 1)
            {
                suffix = "byday";
                titleString = " organized by day ";
            }
            else if (groupType == 2)
            {
                suffix = "byroom";
                titleString = " organized by room ";
            }
            else
            {
                suffix = "bylecturer";
                titleString = " organized by lecturer ";
            }

            bool isHidenOutput;
            FileStream fs;
            StreamWriter sw;
            int listViewNumber;
            int numberOfColumn;
            int numberOfRow;
            string title = "";
            string cellString;
            string colorStr = null;
            // With groupType 3, currentLecturer steps once per view whether or not a page is
            // written, so view i must belong to the i-th lecturer in lecturerList.
            clsLecturer currentLecturer = lecturerList.FirstNode();
            ListView tempListView;
            // fileNumber counts only pages written, so names stay contiguous. Lecturers A, hidden
            // B and C give bylecturer0 for A and bylecturer1 for C. ExportLecturerSummaryHtml
            // links names with its own counter that also skips hidden lecturers.
            int fileNumber = 0;

            for (listViewNumber = 0; listViewNumber < listViewList.Count; listViewNumber++)
            {
                isHidenOutput = false;

                if (groupType == 1)
                {
                    title = TabDayList.TabPages[listViewNumber].Text;
                }
                else if (groupType == 2)
                {
                    title = roomList.GetRoomCode(listViewNumber);

                    if (roomList.GetRoomHideStatus(listViewNumber))
                    {
                        isHidenOutput = true;
                    }
                }
                else if (groupType == 3)
                {
                    if (currentLecturer.hideLecturer)
                    {
                        isHidenOutput = true;
                    }

                    title = currentLecturer.getLecturerName();
                    currentLecturer = currentLecturer.nextNode;
                }

                if (!isHidenOutput)
                {
                    // The name uses fileNumber, not the view index, so hidden entries leave no
                    // gap.
                    fs = new FileStream(folderLocation + "\\" + suffix + fileNumber + locString + ".htm", FileMode.Create);
                    sw = new StreamWriter(fs);

                    tempListView = (ListView)listViewList[listViewNumber];

                    createHeader(sw, "Timetable for " + ScheduleName + titleString + " - " + title);
                    createMenu(sw, timeSlotList);
                    // Both Time Format links use the same fileNumber, so the Top and Left files
                    // for one entry always point at each other.
                    createMessage(sw, "Time Format: <a href=\"" + suffix + fileNumber + ".htm \">Top</a> | <a href=\"" + suffix + fileNumber + "L.htm\">Left</a>", "links");
                    createMessage(sw, title, "title");
                    createNewTable(sw, "0", "0", "0", "border");
                    createNewRow(sw, "");
                    sw.Write("<td>"); //start table's cell
                    createNewTable(sw, "0", "1", "2", "");
                    createNewRow(sw, "white");

                    for (numberOfColumn = 0; numberOfColumn < tempListView.Columns.Count; numberOfColumn++)
                    {
                        if (tempListView.Columns[numberOfColumn].Text.Equals("xxxxxxxxxx") || tempListView.Columns[numberOfColumn].Text.Equals(""))
                        {
                            createTD(sw, "&nbsp;", "DarkBlue");
                        }
                        else
                        {
                            createTD(sw, RemoveSpaceBetweenMeridiem(tempListView.Columns[numberOfColumn].Text), "DarkBlue");
                        }
                    }

                    createCloseRow(sw);

                    for (numberOfColumn = 0; numberOfColumn < tempListView.Items.Count; numberOfColumn++)
                    {
                        createNewRow(sw, "white");

                        for (numberOfRow = 0; numberOfRow < tempListView.Columns.Count; numberOfRow++)
                        {
                            cellString = tempListView.Items[numberOfColumn].SubItems[numberOfRow].Text;
                            colorStr = null;

                            if (cellString.Equals("xxxxxxxxxx") || cellString.Equals(""))
                            {
                                cellString = "&nbsp;";
                                colorStr = null;
                            }
                            else
                            {
                                if (cellString.Length >= 7)
                                {
                                    string temp = cellString.Substring(cellString.Length - 7, 5);

                                    if (temp.Equals("~#$%^"))
                                    {
                                        colorStr = cellString.Substring(cellString.Length - 2);
                                        colorStr = GetColorName(Convert.ToInt32(colorStr));
                                        //remove color controller from the cell text
                                        cellString = cellString.Substring(0, cellString.Length - 7);
                                        cellString = ReplaceSeparatorWithLineBreak(cellString);
                                    }
                                }
                            }

                            createTD(sw, cellString, colorStr);
                        }

                        createCloseRow(sw);
                    }

                    createCloseTable(sw);
                    sw.Write("</td>"); //close table's cell

                    createCloseRow(sw);
                    createCloseTable(sw);
                    createFooter(sw);

                    // Advanced only after a page is written, keeping file numbers in step with the
                    // pages that exist.
                    fileNumber++;
                    sw.Close();

                }
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Writes lecturerlist.htm from lecturerSectionListView rather than from listViewList.
        /// listViewList is handed to createMenu as its menu data, and its element 2 is read as a
        /// bool that decides whether lecturer names link to the per-lecturer pages.
        /// </summary>
        private void ExportLecturerSummaryHtml(string folderLocation, ArrayList listViewList)
        {
            FileStream fs = new FileStream(folderLocation + "\\lecturerlist.htm", FileMode.Create);
            StreamWriter sw = new StreamWriter(fs);
            Cursor.Current = Cursors.WaitCursor;
            int numberOfColumn, numberOfRow;
            string cellString = "";
            string title;
            string returnTitle;
            ListView tempListView;

            //Populate data
            bool getTotal = false;
            clsLecturer lec;
            bool hideLecturer;
            int lecturerCounter = 1;
            int linkCounter = 0;

            tempListView = lecturerSectionListView;
            title = "Summarized Lecturers Teaching Assignment";
            returnTitle = title;

            createHeader(sw, "Timetable for " + ScheduleName + " - " + title);
            createMenu(sw, listViewList);
            createMessage(sw, returnTitle, "title");
            createNewTable(sw, "0", "0", "0", "border");
            createNewRow(sw, "");
            sw.Write("<td>"); //start table's cell
            createNewTable(sw, "0", "1", "2", "");
            createNewRow(sw, "white");

            for (numberOfColumn = 0; numberOfColumn < tempListView.Columns.Count; numberOfColumn++)
            {
                if (tempListView.Columns[numberOfColumn].Text.Equals("xxxxxxxxxx") || tempListView.Columns[numberOfColumn].Text.Equals(""))
                {
                    createTD(sw, "&nbsp;", "DarkBlue");
                }
                else
                {
                    createTD(sw, RemoveSpaceBetweenMeridiem(tempListView.Columns[numberOfColumn].Text), "DarkBlue");
                }
            }

            createCloseRow(sw);

            // Summarized Lecture Group List

            for (numberOfColumn = 0; numberOfColumn < tempListView.Items.Count; numberOfColumn++)
            {
                {
                    hideLecturer = false;

                    // Rows whose Tag holds a clsLecturer are lecturer rows. For a hidden lecturer
                    // the index jumps by SectionTaught.Count and the loop's own increment adds
                    // one, so the lecturer row and that many following rows are skipped. Example:
                    // a hidden lecturer at row 4 with 2 sections makes row 7 the next one written.
                    lec = (clsLecturer)tempListView.Items[numberOfColumn].Tag;

                    if (lec != null)
                    {
                        if (lec.hideLecturer)
                        {
                            hideLecturer = true;
                            numberOfColumn = numberOfColumn + lec.SectionTaught.Count;
                        }
                    }

                    if (!hideLecturer)
                    {
                        getTotal = false;
                        createNewRow(sw, "white");

                        for (numberOfRow = 0; numberOfRow < tempListView.Items[numberOfColumn].SubItems.Count; numberOfRow++)
                        {
                            cellString = tempListView.Items[numberOfColumn].SubItems[numberOfRow].Text;

                            // A non-empty first cell is replaced by a running number from 1 that
                            // counts only written rows, so hidden lecturers leave no gap in the
                            // numbering.
                            if (numberOfRow == 0 && !cellString.Equals(""))
                            {
                                cellString = lecturerCounter.ToString();
                                lecturerCounter++;
                            }

                            if (cellString.Equals("xxxxxxxxxx") || cellString.Equals(""))
                            {
                                cellString = "&nbsp;";
                            }

                            // Once column 5 reads "Total", that cell and every later non-blank
                            // cell in the row are bolded; getTotal is reset at the start of each
                            // row.
                            if (numberOfRow == 5 && cellString.Equals("Total"))
                            {
                                getTotal = true;
                            }

                            if (!cellString.Equals("&nbsp;"))
                            {
                                if (getTotal)
                                {
                                    cellString = "<b>" + cellString + "</b>";
                                }
                            }

                            // Each non-blank cell in column 1 becomes a link to the next
                            // bylecturer page. linkCounter follows row order, so it lines up with
                            // ExportTimetableHtml's numbering of visible lecturers.
                            if (numberOfRow == 1 && (bool)listViewList[2] && !cellString.Equals("&nbsp;"))
                            {
                                cellString = "<a href=\"bylecturer" + linkCounter + ".htm\">" + cellString + "</a>";
                                linkCounter++;
                            }

                            createTD(sw, cellString, "white");
                        }

                        //Add extra cell if needed
                        for (; numberOfRow < tempListView.Columns.Count; numberOfRow++)
                        {
                            cellString = "&nbsp;";
                            createTD(sw, cellString, "white");
                        }

                        createCloseRow(sw);
                    }
                }
            }

            createCloseTable(sw);
            sw.Write("</td>"); //close table's cell

            createCloseRow(sw);
            createCloseTable(sw);
            createFooter(sw);

            sw.Close();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// folderLocation is used as the full path of one output file, and every view is written
        /// into it. Each visible view writes a name line, a header line from GetHeaderString, and
        /// then one comma-joined line per row.
        /// </summary>
        private void ExportTimetableText(string folderLocation, ArrayList listViewList, int exportType, bool includeLecturerList)
        {
            int numberOfListView;
            int numberOfColumn;
            int numberOfRow;
            string lecturerName = "";
            string consolidatedString;
            string newData = "";
            string cellString;
            clsLecturer tempLecturer = lecturerList.FirstNode();
            ListView tempListView;

            //export the timetable data into a single file
            FileStream fs = new FileStream(folderLocation, FileMode.Create);
            StreamWriter sw = new StreamWriter(fs);

            for (numberOfListView = 0; numberOfListView < listViewList.Count; numberOfListView++)
            {
                //timetable name
                bool hideOutput = false;

                // exportType has the same meaning as groupType in ExportTimetableHtml, and the
                // lecturer pointer steps once per view in the same way, hidden or not.
                if (exportType == 1)
                {
                    lecturerName = TabDayList.TabPages[numberOfListView].Text;
                }
                else if (exportType == 2)
                {
                    lecturerName = roomList.GetRoomCode(numberOfListView);

                    if (roomList.GetRoomHideStatus(numberOfListView))
                    {
                        hideOutput = true;
                    }
                }
                else if (exportType == 3)
                {
                    lecturerName = tempLecturer.getLecturerName();

                    if (tempLecturer.hideLecturer)
                    {
                        hideOutput = true;
                    }

                    tempLecturer = tempLecturer.nextNode;
                }

                if (!hideOutput)
                {
                    sw.WriteLine(lecturerName);

                    tempListView = (ListView)listViewList[numberOfListView];
                    consolidatedString = GetHeaderString(tempListView);
                    sw.WriteLine(consolidatedString);

                    //the section data
                    for (numberOfRow = 0; numberOfRow < tempListView.Items.Count; numberOfRow++)
                    {
                        for (numberOfColumn = 0; numberOfColumn < tempListView.Columns.Count; numberOfColumn++)
                        {
                            cellString = tempListView.Items[numberOfRow].SubItems[numberOfColumn].Text;

                            // The first field is taken as it is, and while the line is still empty
                            // an empty cell leaves it empty. Later empty cells are written as
                            // "xxxxxxxxxx", so fields keep their positions. Example: "Mon", "",
                            // "A" gives "Mon,xxxxxxxxxx,A".
                            if (newData.Equals(""))
                            {
                                newData = cellString;
                            }
                            else
                            {
                                if (cellString.Equals(""))
                                {
                                    cellString = "xxxxxxxxxx";
                                }

                                newData = newData + "," + cellString;
                            }
                        }

                        sw.WriteLine(newData);
                        // Cleared after each row, because the empty test above decides whether the
                        // next field needs a comma.
                        newData = "";
                    }

                }

                //add lecturer summarized menu
                if (numberOfListView == listViewList.Count - 1)
                {
                    // The trailer is written after the last view even when that view was hidden.
                    // The lecturer summary block is added only for the lecturer format with
                    // includeLecturerList, and "EndOfData" closes the data. An empty listViewList
                    // writes nothing at all.
                    if (exportType == 3)
                    {
                        if (includeLecturerList)
                        {
                            sw.WriteLine("SummaryLecturerList");
                            PrintSummaryForLecturer(sw);
                        }
                    }

                    sw.WriteLine("EndOfData");
                }
            }

            sw.Close();
        }

        /// <summary>
        /// Writes no file. It fills the caller's tempDayScheduleList with export-ready views and
        /// returns true. It returns false, showing a message when showAlert is set, when the room
        /// or lecturer format is asked for and the days' columns differ.
        /// </summary>
        public bool ExportScheduleToText(int ExportType, int TimeSlotPosition, bool TimeStructureFormat, ArrayList tempDayScheduleList, bool exportWeb, bool showAlert)
        {
            int i;
            ListView tempListView, newListView;
            bool sameTimeSlot = true;

            for (i = 0; i < DayScheduleList.Count; i++)
            {
                tempListView = (ListView)DayScheduleList[i];
                // Each day view goes through ChangeTimeSlot together with its tab text, and
                // results are appended in day order, so position i in the list is day i.
                tempDayScheduleList.Add(ChangeTimeSlot(tempListView, i, TabDayList.TabPages[i].Text, -1));
            }

            //Every day must share the same time slots for the room and lecturer formats
            if (ExportType != 1)
            {
                // ExportType 1 is never checked, so the basic format always reaches the success
                // path.
                sameTimeSlot = checkListViewColumns(tempDayScheduleList);
            }

            if (sameTimeSlot)
            {
                lecturerList.FirstNode();

                if (ExportType == 2)
                {
                    // ExportType 2 is reshaped by ChangeDaySchedule. Type 3 has the list replaced
                    // in place by one view per lecturer, and type 1 keeps its day views.
                    ChangeDaySchedule(tempDayScheduleList);
                }
                else if (ExportType == 3)
                {
                    BuildLecturerScheduleList(tempDayScheduleList);
                }

                // With TimeSlotPosition 1, non-web export replaces each view with AdjustColumns'
                // result, while web export runs RemoveExtraName2 in place. Any other value always
                // runs RemoveExtraName2 and ends with ChangeDayManual. In both cases
                // ChangeDayReverse runs when TimeStructureFormat is false, and it runs before
                // ChangeDayManual.
                if (TimeSlotPosition == 1)
                {
                    if (!exportWeb)
                    {
                        for (i = 0; i < tempDayScheduleList.Count; i++)
                        {
                            tempListView = (ListView)tempDayScheduleList[i];
                            newListView = AdjustColumns(tempListView);
                            tempDayScheduleList[i] = newListView;
                        }
                    }
                    else
                    {
                        for (i = 0; i < tempDayScheduleList.Count; i++)
                        {
                            tempListView = (ListView)tempDayScheduleList[i];
                            RemoveExtraName2(tempListView);
                        }
                    }

                    if (!TimeStructureFormat)
                    {
                        ChangeDayReverse(tempDayScheduleList);
                    }
                }
                else
                {
                    for (i = 0; i < tempDayScheduleList.Count; i++)
                    {
                        tempListView = (ListView)tempDayScheduleList[i];
                        RemoveExtraName2(tempListView);
                    }

                    if (!TimeStructureFormat)
                    {
                        ChangeDayReverse(tempDayScheduleList);
                    }

                    ChangeDayManual(tempDayScheduleList);
                }

                return true;
            }

            if (showAlert)
            {
                string formatName;

                if (ExportType == 2)
                {
                    formatName = "By Room";
                }
                else
                {
                    formatName = "By Lecturer";
                }

                // Only ExportType 2 is named "By Room"; any other failing type is reported as "By
                // Lecturer".
                MessageBox.Show("To export as Basic Time Slot " + formatName + " format, each day must have exactly the same time slot and breaks. Otherwise, please choose Continuous Time format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            return false;
        }

        /// <summary>
        /// The text is subitem 0, so the item ends up with numberOfColumn subitems in total. A
        /// numberOfColumn of 5 gives the text plus four "" cells; 1 or less gives only the text.
        /// </summary>
        private ListViewItem CreateEmptyListViewItem(int numberOfColumn, string text)
        {
            int i;
            ListViewItem newListViewItem = new ListViewItem(text);

            for (i = 0; i < numberOfColumn - 1; i++)
            {
                newListViewItem.SubItems.Add("");
            }

            return newListViewItem;
        }

        /// <summary>
        /// Builds the master view rows for every day. A groupIndex of -1 shows all sections. An
        /// index inside courseGroupList keeps only that course group's sections. An index equal to courseGroupList.Count
        /// passes a null group with the filter on to returnSectionLabel.
        /// </summary>
        private void FillMasterTimetable(ListView masterListView, int groupIndex)
        {
            ListView dayListView;
            string masterColumnText = "";
            string dayColumnText, sectionText, colorSuffix, cellText;
            int dayColumn, roomIndex, masterColumn, k, previousColumn;
            ListViewItem firstRow = null;
            ListViewItem newRow, row;
            int slotPosition;
            string slotText = "";
            int day;
            ArrayList rowList;
            clsRoom room;
            clsCourseGroup courseGroup = null;
            clsSection section;
            clsSlot slot;
            bool hasSection;
            bool groupFilter = false;

            // With groupIndex equal to courseGroupList.Count, courseGroup stays null. The
            // ReferenceEquals tests below then keep only sections whose sectionGroupView is null.
            if (groupIndex >= 0 && groupIndex < courseGroupList.Count)
            {
                courseGroup = (clsCourseGroup)courseGroupList[groupIndex];
                groupFilter = true;
            }

            if (groupIndex == courseGroupList.Count)
            {
                groupFilter = true;
            }

            for (day = 0; day < DayScheduleList.Count; day++)
            {
                dayListView = (ListView)DayScheduleList[day];
                // Every day starts with one row labeled with its tab text. Rows added later get
                // "xxxxxxxxxx" as their label, which the HTML writers show as a blank cell.
                newRow = CreateEmptyListViewItem(masterListView.Columns.Count, TabDayList.TabPages[day].Text);
                rowList = new ArrayList();
                rowList.Add(newRow);
                masterColumn = 1;

                // masterColumn and dayColumn walk the two sets of headers together. A master
                // column this day lacks gets "~!@#$%" in every current row, and dayColumn--
                // retries the same day column against the next master column. Example: master A,
                // B, C against day A, C fills A, marks B, and fills C.
                for (dayColumn = 1; dayColumn < dayListView.Columns.Count; dayColumn++)
                {
                    masterColumnText = masterListView.Columns[masterColumn].Text;
                    dayColumnText = dayListView.Columns[dayColumn].Text;

                    if (masterColumnText.Equals(dayColumnText))
                    {
                        for (roomIndex = 0; roomIndex < dayListView.Items.Count; roomIndex++)
                        {
                            // Each row of the day view is a room. getSlotByIndex gives the slot
                            // position for that room and time column, and returnSectionLabel
                            // returns "xxxxxxxxxx" when there is nothing to show.
                            slotPosition = getSlotByIndex(day, roomIndex, dayColumn);
                            slotText = returnSectionLabel(slotPosition, courseGroup, groupFilter);

                            if (!slotText.Equals("xxxxxxxxxx"))
                            {
                                if (groupIndex == -1)
                                {
                                    cellText = slotText;
                                    hasSection = true;
                                }
                                else
                                {
                                    //Keep only the sections of the selected group
                                    slot = (clsSlot)slotList[slotPosition];
                                    hasSection = false;
                                    cellText = "";

                                    for (k = 0; k < slot.TotalCourse(); k++)
                                    {
                                        section = slot.GetCourse(k);

                                        // Matching is by reference to the group object. Both the
                                        // regular and the overlapping courses of the slot are
                                        // searched, and their names are joined with " | ".
                                        if (ReferenceEquals(section.sectionGroupView, courseGroup))
                                        {
                                            sectionText = AddAllNames(section);

                                            if (cellText.Equals(""))
                                            {
                                                cellText = sectionText;
                                            }
                                            else
                                            {
                                                cellText = cellText + " | " + sectionText;
                                            }

                                            hasSection = true;
                                        }
                                    }

                                    for (k = 0; k < slot.TotalOverlapCourse(); k++)
                                    {
                                        section = slot.GetOverlapCourse(k);

                                        if (ReferenceEquals(section.sectionGroupView, courseGroup))
                                        {
                                            sectionText = AddAllNames(section);

                                            if (cellText.Equals(""))
                                            {
                                                cellText = sectionText;
                                            }
                                            else
                                            {
                                                cellText = cellText + " | " + sectionText;
                                            }

                                            hasSection = true;
                                        }
                                    }

                                    if (hasSection)
                                    {
                                        // The slot label's seven-character color tag is reused, so
                                        // a filtered cell keeps the slot's color; this needs
                                        // slotText to be at least seven characters long.
                                        colorSuffix = slotText.Substring(slotText.Length - 7);
                                        cellText += colorSuffix;
                                    }
                                }

                                if (hasSection)
                                {
                                    room = roomList.GetRoom(roomIndex);
                                    slotText = cellText;
                                    slotText = AppendRoomCode(slotText, room.RoomCode);
                                    previousColumn = masterColumn - 1;

                                    //Continue the row that already holds the same text in the previous column
                                    for (k = 0; k < rowList.Count; k++)
                                    {
                                        row = (ListViewItem)rowList[k];

                                        // Marker columns are skipped backward so a section split
                                        // by a break can carry on past it. The comparison uses the
                                        // full text with room codes and tag, so a cell continues
                                        // only a row holding the same sections in the same room.
                                        // Example: "X (R1)~#$%^03" in column 2 of row 2 puts
                                        // column 3's identical text into row 2.
                                        while (row.SubItems[previousColumn].Text.Equals("~!@#$%"))
                                        {
                                            previousColumn--;
                                        }

                                        if (row.SubItems[previousColumn].Text.Equals(slotText))
                                        {
                                            row.SubItems[masterColumn].Text = slotText;
                                            break;
                                        }
                                    }

                                    // k reaches rowList.Count only when no row matched, and then
                                    // the cell starts a new row.
                                    if (k == rowList.Count)
                                    {
                                        newRow = CreateEmptyListViewItem(masterListView.Columns.Count, "xxxxxxxxxx");
                                        newRow.SubItems[masterColumn].Text = slotText;
                                        rowList.Add(newRow);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        for (k = 0; k < rowList.Count; k++)
                        {
                            row = (ListViewItem)rowList[k];
                            row.SubItems[masterColumn].Text = "~!@#$%";
                        }

                        dayColumn--;
                    }

                    masterColumn++;
                }

                // Master columns beyond this day's last column are marked in every row too.
                for (; masterColumn < masterListView.Columns.Count; masterColumn++)
                {
                    for (k = 0; k < rowList.Count; k++)
                    {
                        row = (ListViewItem)rowList[k];
                        row.SubItems[masterColumn].Text = "~!@#$%";
                    }
                }

                // Rows are packed before the break pass, so marker cells still count as free space
                // while merging.
                MergeScheduleRows(rowList, "~!@#$%");

                //Turn the marked columns into breaks
                firstRow = (ListViewItem)rowList[0];

                // The first row decides because it is the only row present when every marker was
                // written. Rows added after a marker column hold "" there, and this pass sets
                // those cells to "BREAK" as well.
                for (masterColumn = 1; masterColumn < firstRow.SubItems.Count; masterColumn++)
                {
                    masterColumnText = firstRow.SubItems[masterColumn].Text;

                    if (masterColumnText.Equals("~!@#$%"))
                    {
                        firstRow.SubItems[masterColumn].Text = "BREAK";

                        for (k = 1; k < rowList.Count; k++)
                        {
                            row = (ListViewItem)rowList[k];
                            row.SubItems[masterColumn].Text = "BREAK";
                        }
                    }
                }

                for (k = 0; k < rowList.Count; k++)
                {
                    row = (ListViewItem)rowList[k];
                    masterListView.Items.Add(row);
                }
            }
        }

        /// <summary>
        /// Replaces every " | " with "&lt;br&gt;", working from the last one back. Example: "A | B
        /// | C" becomes "A&lt;br&gt;B&lt;br&gt;C".
        /// </summary>
        private string ReplaceSeparatorWithLineBreak(string text)
        {
            string result = text;
            int position = result.LastIndexOf(" | ");

            while (position != -1)
            {
                result = result.Substring(0, position) + "<br>" + result.Substring(position + 3);
                position = result.LastIndexOf(" | ");
            }

            return result;
        }

        /// <summary>
        /// Adds " (roomCode)" to each " | "-separated part while keeping the seven-character color
        /// tag at the very end; text must already end in that tag. Example: "A | B~#$%^05" with R1
        /// becomes "A (R1) | B (R1)~#$%^05".
        /// </summary>
        private string AppendRoomCode(string text, string roomCode)
        {
            string result = "";
            string part;
            int position;
            ArrayList partList = new ArrayList();
            int i;

            // Inserting before the tag handles the last part; the loop below adds the code to each
            // earlier part.
            text = text.Substring(0, text.Length - 7) + " (" + roomCode + ")" + text.Substring(text.Length - 7);
            position = text.LastIndexOf(" | ");

            if (position != -1)
            {
                //The last part already holds the room code before the color controller
                part = text.Substring(position + 3);
                partList.Add(part);
                text = text.Substring(0, position);
                position = text.LastIndexOf(" | ");

                while (position != -1)
                {
                    part = text.Substring(position + 3) + " (" + roomCode + ")";
                    partList.Add(part);
                    text = text.Substring(0, position);
                    position = text.LastIndexOf(" | ");
                }

                part = text + " (" + roomCode + ")";
                partList.Add(part);

                // Parts were collected from right to left, so they are joined in reverse to
                // restore their order.
                for (i = partList.Count - 1; i >= 0; i--)
                {
                    part = (string)partList[i];
                    result += part;

                    if (i >= 1)
                    {
                        result += " | ";
                    }
                }
            }
            else
            {
                result = text;
            }

            return result;
        }

        /// <summary>
        /// Packs rows within one day. Each row's first run of equal text is moved into the earliest
        /// earlier row that is free across the whole run, and the moved row is then removed.
        /// </summary>
        private void MergeScheduleRows(ArrayList rowList, string breakMarker)
        {
            int i, j, column, k;
            ListViewItem row;
            ListViewItem targetRow = null;
            string firstText, currentText;
            bool canMerge = true;

            for (i = 0; i < rowList.Count; i++)
            {
                row = (ListViewItem)rowList[i];

                for (j = 1; j < row.SubItems.Count; j++)
                {
                    if (!row.SubItems[j].Text.Equals("") && !row.SubItems[j].Text.Equals("xxxxxxxxxx") && !row.SubItems[j].Text.Equals(breakMarker))
                    {
                        // A run starts at the row's first content cell, meaning neither "",
                        // "xxxxxxxxxx" nor the marker, and continues over cells holding the same
                        // text or the marker.
                        column = j;
                        firstText = row.SubItems[column].Text;
                        currentText = row.SubItems[column].Text;

                        //Find an earlier row that is free for the whole run
                        for (k = 0; k < i; k++)
                        {
                            canMerge = true;
                            targetRow = (ListViewItem)rowList[k];
                            column = j;
                            currentText = row.SubItems[column].Text;

                            // A target cell is free when it holds "", "xxxxxxxxxx" or the marker.
                            // Reaching the last column ends the run without failing.
                            while (firstText.Equals(currentText) || currentText.Equals(breakMarker))
                            {
                                if (targetRow.SubItems[column].Text.Equals("") || targetRow.SubItems[column].Text.Equals("xxxxxxxxxx") || targetRow.SubItems[column].Text.Equals(breakMarker))
                                {
                                    if (column >= targetRow.SubItems.Count - 1)
                                    {
                                        break;
                                    }

                                    column++;
                                    currentText = row.SubItems[column].Text;
                                }
                                else
                                {
                                    canMerge = false;
                                    break;
                                }
                            }

                            if (canMerge)
                            {
                                break;
                            }
                        }

                        // When no earlier row fits, the row stays as it is and the outer loop
                        // moves to the next row; only a row's first run is ever tried.
                        if (!canMerge)
                        {
                            break;
                        }

                        column = j;
                        firstText = row.SubItems[column].Text;
                        currentText = row.SubItems[column].Text;

                        // Marker cells inside the run are copied as well, so the target keeps its
                        // break columns.
                        while (firstText.Equals(currentText) || currentText.Equals(breakMarker))
                        {
                            targetRow.SubItems[column].Text = row.SubItems[column].Text;

                            if (column >= targetRow.SubItems.Count - 1)
                            {
                                break;
                            }

                            column++;
                            currentText = row.SubItems[column].Text;
                        }

                        // Dropping the whole row after moving only its first run loses nothing,
                        // because FillMasterTimetable builds each row as a single run. i-- keeps
                        // the row that shifts into slot i from being skipped.
                        rowList.RemoveAt(i);
                        i--;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the list in place as one view per lecturer, with a row per day and the shared
        /// time columns. The incoming day views are copied first because the list is cleared and
        /// refilled. Column headers come only from the first day, so every day is expected to have
        /// the same columns. This holds when checkListViewColumns has passed in ExportScheduleToText.
        /// </summary>
        private void BuildLecturerScheduleList(ArrayList dayScheduleList)
        {
            // The copy keeps the day views readable after the caller's list is cleared and
            // refilled with lecturer views.
            ArrayList dayList = new ArrayList(dayScheduleList);
            dayScheduleList.Clear();
            int i, j, k;
            ListView dayListView, lecturerListView, scheduleListView;
            ListViewItem dayItem;
            clsSection section;
            clsLecturer lecturer = lecturerList.FirstNode();
            clsRoom room;
            int slotPosition, roomIndex, day, slotIndex, position;
            int column = 0;

            // Every lecturer, hidden ones included, gets a view in lecturerList order.
            // ExportTimetableHtml and ExportTimetableText rely on this order when they step
            // through lecturers and skip the hidden ones.
            while (lecturer != null)
            {
                lecturerListView = new ListView();
                lecturerListView.Columns.Add("Day", 80, HorizontalAlignment.Left);

                //One row for each day, keeping the breaks
                for (i = 0; i < dayList.Count; i++)
                {
                    dayListView = (ListView)dayList[i];
                    dayItem = new ListViewItem(TabDayList.TabPages[i].Text);

                    for (j = 1; j < dayListView.Columns.Count; j++)
                    {
                        if (i == 0)
                        {
                            lecturerListView.Columns.Add(dayListView.Columns[j].Text, 80, HorizontalAlignment.Left);
                        }

                        // Break cells come from each day's first row, so every day view needs at
                        // least one row.
                        if (dayListView.Items[0].SubItems[j].Text.Equals("BREAK"))
                        {
                            dayItem.SubItems.Add(dayListView.Items[0].SubItems[j].Text);
                        }
                        else
                        {
                            dayItem.SubItems.Add("");
                        }
                    }

                    lecturerListView.Items.Add(dayItem);
                }

                for (i = 0; i < lecturer.SectionTaught.Count; i++)
                {
                    section = (clsSection)lecturer.SectionTaught[i];

                    // Sections flagged HideOutput or without any placed slot are left out.
                    if (!section.HideOutput && section.theSlot.Count > 0)
                    {
                        // Number of consecutive slots the section spans. Only the first entry of
                        // theSlot is read; the rest are reached through NextLinkedSlot.
                        int numberOfSlot = CountLinkedSlots(section.sectionDuration);
                        slotPosition = (int)section.theSlot[0];

                        for (k = 0; k < numberOfSlot; k++)
                        {
                            position = 0;
                            // Slot positions number every room of every slot of every day in
                            // order. Each day is a block of TotalRoom × TotalSlots(day) positions,
                            // split into slots of TotalRoom positions. Example: 3 rooms, 4 slots a
                            // day, position 17. The day loop passes 12, stops at 24, and lands on
                            // day 1, which is moved back to 12. The slot loop passes 15, stops at
                            // 18, giving slotIndex 1, and the room is 17 % 3 = 2.
                            roomIndex = slotPosition % roomList.TotalRoom();
                            room = roomList.GetRoom(roomIndex);

                            //Find the day of the slot
                            for (day = 0; day < DayScheduleList.Count; day++)
                            {
                                position += roomList.TotalRoom() * GeneralData.TotalSlots(day);

                                if (position > slotPosition)
                                {
                                    break;
                                }
                            }

                            // Moves position back to the start of the found day, because the loop
                            // above stopped one block past it.
                            position -= roomList.TotalRoom() * GeneralData.TotalSlots(day);

                            //Find the time slot within the day
                            for (slotIndex = 0; slotIndex < GeneralData.TotalSlots(day); slotIndex++)
                            {
                                position += roomList.TotalRoom();

                                if (position > slotPosition)
                                {
                                    break;
                                }
                            }

                            scheduleListView = (ListView)DayScheduleList[day];

                            // The lecturer column is found by header text against the
                            // DayScheduleList view of that day at slotIndex + 1, since column 0
                            // there is the row label.
                            for (j = 1; j < lecturerListView.Columns.Count; j++)
                            {
                                if (scheduleListView.Columns[slotIndex + 1].Text.Equals(lecturerListView.Columns[j].Text))
                                {
                                    column = j;
                                    break;
                                }
                            }

                            int nextSlot;
                            string sectionText = AddAllNames(section);
                            string existingText, colorCode;

                            // Color codes are written with two digits so the tag stays seven
                            // characters long: 5 becomes "05" and 12 stays "12". The room code is
                            // then put in front of the tag.
                            if (section.sectionColor < 10)
                            {
                                colorCode = "0" + section.sectionColor;
                            }
                            else
                            {
                                colorCode = section.sectionColor.ToString();
                            }

                            sectionText = sectionText + "~#$%^" + colorCode;
                            sectionText = sectionText.Substring(0, sectionText.Length - 7) + " (" + room.RoomCode + ")" + sectionText.Substring(sectionText.Length - 7);

                            if (lecturerListView.Items[day].SubItems[column].Text.Equals(""))
                            {
                                lecturerListView.Items[day].SubItems[column].Text = sectionText;
                            }
                            else
                            {
                                existingText = lecturerListView.Items[day].SubItems[column].Text;
                                // A filled cell has its old tag removed and the new section added
                                // after " | ", so the cell takes the color of the last section
                                // added.
                                lecturerListView.Items[day].SubItems[column].Text = existingText.Substring(0, existingText.Length - 7) + " | " + sectionText;
                            }

                            // Moves to the next slot this section occupies. When NextLinkedSlot returns -1
                            // the position stays the same, and the remaining loop passes write
                            // into that same slot again.
                            nextSlot = NextLinkedSlot(slotPosition);

                            if (nextSlot != -1)
                            {
                                slotPosition = nextSlot;
                            }
                        }
                    }
                }

                // One view per lecturer is added in lecturerList order.
                dayScheduleList.Add(lecturerListView);
                lecturer = lecturer.nextNode;
            }
        }
    }
}
