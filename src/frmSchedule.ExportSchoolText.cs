using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;

namespace Scheduler
{
    public partial class frmSchedule : System.Windows.Forms.Form
    {
        #region Export Function

        /*This function merges the columns of view e at day index i and create a new view with all the course groupping into a block*/
        private ListView MergeCourse(ListView e, int i, string p)
        {
            int earliestTime = 0;
            int latestTime = 0;
            int k, j, lengthInTerm, pos, index, colorIndex, col;
            ColumnHeader x;
            ListViewItem y, v;
            ListView e2 = new ListView();
            GetStartEndTime(ref earliestTime, ref latestTime);
            //create header for the view e2
            x = new ColumnHeader();
            x.Text = "Room";
            e2.Columns.Add(x);
            for (k = earliestTime; k <= latestTime; k = k + exportTimeGap)
            {
                x = new ColumnHeader();
                x.Text = FormatTime(k);
                e2.Columns.Add(x);
            }
            int y2;
            clsSlot s;
            clsSection s2;
            string str, n;
            //create a list of all slots on the day i
            ArrayList lessonThisDay = GetBreakList(p);
            for (y2 = 0; y2 < e.Items.Count; y2++)
            {
                y = e.Items[y2];
                v = new ListViewItem(y.Text);

                for (k = earliestTime; k <= latestTime; k = k + exportTimeGap)
                    v.SubItems.Add("");
                CheckBreaks(e2, lessonThisDay, v);


                for (j = 1; j < y.SubItems.Count; j++)
                {
                    // Cells that hold only digits are treated as having no course to merge, so
                    // only cells with other text are looked up in slotList.
                    if (this.isNumber(y.SubItems[j].Text) == false) 
                    {
                        // Only the first eight characters of the day view's header are used to
                        // match a column in the merged view, so they must equal the text that
                        // FormatTime produces for the same time.
                        str = e.Columns[j].Text.Substring(0, 8);
                        pos = GetColumnNo(str, e2);
                        // getSlotByIndex maps day i, room row y2 and column j to a position in
                        // slotList. The row order of the day view must therefore match the room
                        // order used by slotList.
                        index = getSlotByIndex(i, y2, j);
                        s = (clsSlot)slotList[index];
                        for (k = 0; k < s.TotalCourse(); k++)
                        {
                            bool reachZeroPt = false;
                            s2 = s.GetCourse(k);
                            if (!s2.HideOutput)
                            {
                                n = AddAllNames(s2); //get section info
                                //check the color
                                if (k + 1 == s.TotalCourse())
                                //if it i the last section, it will reserved the position of the color. When concatenating all, it will find this code and retrieve the color.
                                {
                                    string temp;
                                    // Colours below 10 get a leading zero so the code is two
                                    // digits long. Code that later trims or reads the colour from
                                    // the end of a cell relies on this fixed width.
                                    if (s2.sectionColor < 10)
                                    {
                                        // Only the last section in a slot carries the colour
                                        // marker, so a merged cell ends with a single colour code
                                        // even when several sections are joined with " | ".
                                        temp = "0" + s2.sectionColor;
                                    }
                                    else
                                    {
                                        temp = s2.sectionColor.ToString();
                                    }
                                    // The colour code is always two digits, so the marker plus the
                                    // code is a fixed seven characters at the end of the cell. For
                                    // example, colour 7 is written as "07" and colour 12 as "12".
                                    n = n + "~#$%^" + temp;
                                }


                                //the slot "windows" might not be the most suitable term. It basically target at a window of a certain length. The "windows" is the 1 block in the ( row x column ) in the timetable
                                //check whether this course can fit into this window
                                if (s2.sectionDuration % exportTimeGap != 0) //the course have remaining minutes, not fit into the window properly.
                                    reachZeroPt = true;
                                // The number of timetable columns the section covers is rounded
                                // up. For example, with a gap of 30, a 90-minute section covers 3
                                // columns and a 100-minute section covers 4.
                                lengthInTerm = s2.sectionDuration / exportTimeGap; //how many window the course can occupy
                                if (reachZeroPt) //occupy extra window if the course has remaining minutes.
                                    lengthInTerm = lengthInTerm + 1;
                                // The end bound is moved forward for every BREAK cell it meets, so
                                // breaks are skipped and never overwritten, while the section
                                // still fills its full number of non-break columns. A section that
                                // runs past the last column would index out of range.
                                for (colorIndex = lengthInTerm + pos, col = pos; col < colorIndex; col++)
                                {
                                    // BREAK cells are set by CheckBreaks before any course is
                                    // placed, so they must be filled in first for this skip to
                                    // work.
                                    if (v.SubItems[col].Text.Equals("BREAK")) //if the window is BREAK, skip it
                                        colorIndex = colorIndex + 1;
                                    else if (!v.SubItems[col].Text.Equals("")) //concat the info to the slot
                                    {
                                        // Sections that overlap in time share a cell and are
                                        // separated by " | ".
                                        v.SubItems[col].Text = v.SubItems[col].Text + " | " + n;
                                    }
                                    else
                                    {
                                        v.SubItems[col].Text = n;
                                    }
                                }
                            }
                        }
                    }
                }
                e2.Items.Add(v);
            }
            RemoveExtraName(e2);
            return e2;
        }        

        /// <summary>
        /// Builds one room's week: one row per day, taken from row e of each day view. Parameter i
        /// is not read, so the room is chosen only by e, which must be a valid row index in every
        /// day view.
        /// </summary>
        private ListView MergeCourse(int e, clsRoom i)
        {
            int earliestTime = 0;
            int latestTime = 0;
            int j, k, lengthInTerm, pos, colorIndex, index2;
            ColumnHeader x;
            ListViewItem lv;
            ListView ret;
            ListView ret2 = new ListView();
            GetStartEndTime(ref earliestTime, ref latestTime);
            //create header for the view e2
            x = new ColumnHeader();
            x.Text = "Day";
            ret2.Columns.Add(x);
            for (j = earliestTime; j <= latestTime; j = j + exportTimeGap)
            {
                x = new ColumnHeader();
                x.Text = FormatTime(j);
                ret2.Columns.Add(x);
            }
            

            int y2;
            //a lot of temporary variable. I assume it is less resource comsuming to declare all the variables before hand rather than declare and destroy every loop
            clsSlot ss; 
            clsSection q;
            ListViewItem lv2;
            string te, te2, te32;
            ArrayList lessonInThisDay = new ArrayList();


            for (y2 = 0; y2 < DayScheduleList.Count; y2++)
            {
                ret = (ListView)DayScheduleList[y2];
                // Day views and tab pages are matched by position, so DayScheduleList and the tabs
                // of TabDayList must stay in the same order.
                te32 = TabDayList.TabPages[y2].Text;
                lessonInThisDay.Clear();
                lessonInThisDay = GetBreakList(te32);
                lv = ret.Items[e];
                lv2 = new ListViewItem(te32);

                for (j = earliestTime; j <= latestTime; j = j + exportTimeGap)
                    lv2.SubItems.Add("");
                CheckBreaks(ret2, lessonInThisDay, lv2);


                for (k = 1; k < lv.SubItems.Count; k++)
                {
                    if (this.isNumber(lv.SubItems[k].Text) == false) {
                        te = ret.Columns[k].Text.Substring(0, 8);
                        index2 = GetColumnNo(te, ret2); //get the relative column index a day view
                        colorIndex = getSlotByIndex(y2, e, k); //get the course at slot index = slotList[colorIndex]
                        ss = (clsSlot)slotList[colorIndex];
                        for (j = 0; j < ss.TotalCourse(); j++) //fill in all course in the slot
                        {
                            bool reachZeroPt = false;
                            q = ss.GetCourse(j);
                            if (!q.HideOutput)
                            {
                                te2 = AddAllNames(q); //get the section information
                                //check color
                                if (j + 1 == ss.TotalCourse()) //if it i the last section, it will reserved the position of the color. When concatenating all, it will find this code and retrieve the color.
                                {
                                    string te3;
                                    if (q.sectionColor < 10)
                                    {
                                        te3 = "0" + q.sectionColor;
                                    }
                                    else
                                    {
                                        te3 = q.sectionColor.ToString();
                                    }
                                    te2 = te2 + "~#$%^" + te3;
                                }
                                
                                //check whether this course can fit into this window
                                if (q.sectionDuration % exportTimeGap != 0) //the course have remaining minutes, not fit into the window properly.
                                    reachZeroPt = true;
                                lengthInTerm = q.sectionDuration / exportTimeGap;
                                //the slot "windows" might not be the most suitable term. It basically target at a window of a certain length. The "windows" is the 1 block in the ( row x column ) in the timetable
                                if (reachZeroPt)
                                    lengthInTerm = lengthInTerm + 1;
                                for (colorIndex = lengthInTerm + index2, pos = index2; pos < colorIndex; pos++)
                                {
                                    if (lv2.SubItems[pos].Text.Equals("BREAK"))
                                        colorIndex = colorIndex + 1;
                                    else if (!lv2.SubItems[pos].Text.Equals(""))
                                    {
                                        lv2.SubItems[pos].Text = lv2.SubItems[pos].Text + " | " + te2;
                                    }
                                    else
                                    {
                                        lv2.SubItems[pos].Text = te2;
                                    }
                                }
                            }
                        }
                    }
                }
                ret2.Items.Add(lv2);
            }
            RemoveExtraName(ret2);
            return ret2;
        }


        /*This function merges the columns into a new school view at lecturer level. It merges the.
         * all the course info to the same lecturer at 1 row*/
        private ListView MergeCourse(clsLecturer i)
        {
            int earliestTime = 0;
            int latestTime = 0;
            int j, k, y, lengthInTerm, windowsReRecheck;
            ColumnHeader x;
            string thePath;
            ListViewItem y2;
            ListView ret = new ListView();
            GetStartEndTime(ref earliestTime, ref latestTime);
            x = new ColumnHeader();
            x.Text = "Day";
            ret.Columns.Add(x);
            for (j = earliestTime; j <= latestTime; j = j + exportTimeGap)
            {
                x = new ColumnHeader();
                x.Text = FormatTime(j);
                ret.Columns.Add(x);
            }

            clsSection s;
            string sectionColorStr, str;
            ArrayList lessons = new ArrayList();
            for (k = 0; k < DayScheduleList.Count; k++)
            {
                thePath = TabDayList.TabPages[k].Text;
                lessons.Clear();
                lessons = GetBreakList(thePath);
                y2 = new ListViewItem(thePath);
                for (j = earliestTime; j <= latestTime; j = j + exportTimeGap)
                    y2.SubItems.Add("");
                CheckBreaks(ret, lessons, y2);
                ret.Items.Add(y2);
            }


            for (k = 0; k < i.SectionTaught.Count; k++)
            {
                s = (clsSection)i.SectionTaught[k];
                if (!s.HideOutput)
                {
                    bool reachZeroPt = false;
                    if (s.sectionDuration % exportTimeGap != 0) //window shifting
                        reachZeroPt = true;
                    lengthInTerm = s.sectionDuration / exportTimeGap;
                    if (reachZeroPt)
                        lengthInTerm = lengthInTerm + 1;
                    if (s.theSlot.Count > 0)
                    {
                        // Slot indices are laid out day by day, and within each day by time slot
                        // and then room. A day holds TotalRoom() × TotalSlots(day) indices. For
                        // example, with 10 rooms and 8 slots, index 95 falls on day 1 (indices 80
                        // to 159), time slot 1 and room 95 % 10 = 5.
                        int n = (int)s.theSlot[0];
                        int m = 0;
                        int l = 0;
                        for (l = 0; l < DayScheduleList.Count; l++)
                        {
                            // Adds whole days until the running total passes n. If n is past the
                            // last day, l ends equal to DayScheduleList.Count and the lookups that
                            // follow would go out of range.
                            m = m + roomList.TotalRoom() * GeneralData.TotalSlots(l);
                            if (m > n)
                                break;
                        }
                        // Steps back to the start of the day found, so m becomes the first slot
                        // index of that day before time slots are counted.
                        m = m - roomList.TotalRoom() * GeneralData.TotalSlots(l);
                        int x2 = 0;
                        for (x2 = 0; x2 < GeneralData.TotalSlots(l); x2++)
                        {
                            m = m + roomList.TotalRoom();
                            if (m > n)
                                break;
                        }
                        int f;
                        clsRoom room;
                        ListView view = (ListView)DayScheduleList[l];
                        str = view.Columns[x2 + 1].Text.Substring(0, 8);
                        j = GetColumnNo(str, ret);
                        windowsReRecheck = lengthInTerm + j;
                        // The room is n modulo the room count. This matches the room-innermost
                        // layout only when every day uses the same room count.
                        f = n % roomList.TotalRoom();
                        room = roomList.GetRoom(f);
                        str = AddAllNames(s);
                        str = str + " (" + room.RoomCode + ")";
                        //check for the color
                        if (s.sectionColor < 10)
                        {
                            sectionColorStr = "0" + s.sectionColor;
                        }
                        else
                        {
                            sectionColorStr = s.sectionColor.ToString();
                        }
                        str = str + "~#$%^" + sectionColorStr;
                        y2 = ret.Items[l];
                        for (y = j; y < windowsReRecheck; y++)
                        {
                            if (y2.SubItems[y].Text.Equals("BREAK"))
                                windowsReRecheck++;
                            else if (!y2.SubItems[y].Text.Equals(""))
                            {
                                // Drops the last seven characters of the cell, which is exactly
                                // the "~#$%^" marker plus its two colour digits, so that only the
                                // newest section's colour code stays at the end of the joined cell
                                // text.
                                y2.SubItems[y].Text = y2.SubItems[y].Text.Substring(0, y2.SubItems[y].Text.Length - 7);
                                y2.SubItems[y].Text = y2.SubItems[y].Text + " | " + str;
                            }
                            else
                            {
                                y2.SubItems[y].Text = str;
                            }
                        }
                    }
                }
            }

            RemoveExtraName(ret);
            return ret;
        }

        /*The main export function. It should export all the schedule at school level.*/
        public void ExportScheduleToTextSchool(string thePath, int ExportType, int TimeGap, int ExportFormat, bool IncludeUngroup, bool OrganizeByGroup, int TimeSlotPosition, bool includeSummary, bool TimeStructureFormat)
        {
            // The file is created only after the consistency check passes, and the stream is
            // closed on every path.
            // exportTimeGap must be set before checkConsistency and MergeCourse run, since both step through
            // the columns by it.
            exportTimeGap = TimeGap;
            ArrayList lv = new ArrayList();
            int k, j, i;
            clsRoom room;
            clsLecturer lecturer;
            String driver = ""; 
            string info = "";
            string theText = "";

            // Every time column of every day must line up with a column at the chosen gap.
            // Otherwise later calls to GetColumnNo would return -1 and be used as an index.
            if (checkConsistency())
            {
                FileStream resultFile = new FileStream(thePath, FileMode.Create);
                StreamWriter resultFileStream = new StreamWriter(resultFile);
                try
                {
                Cursor.Current = Cursors.WaitCursor;
                if (ExportFormat == 1) //if it is school level export
                {
                    if (ExportType == 1) //export at day level
                    {
                        for (k = 0; k < DayScheduleList.Count; k++)
                        {
                            ListView dayView = (ListView)DayScheduleList[k];
                            lv.Add(MergeCourse(dayView, k, TabDayList.TabPages[k].Text));
                        }
                    }
                    else if (ExportType == 2) //export at room level
                    {
                        for (k = 0; k < roomList.TotalRoom(); k++)
                        {
                            room = roomList.GetRoom(k);
                            lv.Add(MergeCourse(k, room)); //create view for evey day, then add to a collection
                        }
                    }
                    else //export at lecturer
                    {
                        lecturer = lecturerList.FirstNode(); //get the first lecturer
                        while (lecturer != null)
                        {
                            lv.Add(MergeCourse(lecturer)); //create view for every lecturer, then add to a collection
                            lecturer = lecturer.nextNode;
                        }
                    }

                    // This pass only runs for school-level exports. Class-level views from CombineRows
                    // are not flipped or formatted here.
                    for (k = 0; k < lv.Count; k++) //save them all in 1 big list
                    {
                        ListView t = (ListView)lv[k];
                        if (TimeSlotPosition == 1) //if the time slot is at the most left
                        {
                            ListView t2 = AdjustColumns(t); //format it for printing, not important.
                            lv[k] = t2;
                        }
                        else
                            RemoveExtraName2(t);
                    }
                }
                else //if it is class level export
                {
                    if (OrganizeByGroup) //export all the class seperat by the group tree
                    {
                        for (j = 0; j < courseGroupList.Count; j++)
                        {
                            lv.Add(CombineRows(j));
                        }

                        if (IncludeUngroup)
                        {
                            lv.Add(CombineRows(courseGroupList.Count));
                        }
                    }
                    else
                    {
                        lv.Add(CombineRows(-1)); //export all the raw unorganised class
                    }
                }

                if (!TimeStructureFormat)
                {
                    //check for one slot -> one non-greedy algo
                    ChangeDayReverse(lv);
                }

                if (TimeSlotPosition == 2)
                {
                    ChangeDayManual(lv);
                }

                // The lecturer pointer walks the list in the same order as the views were built
                // above. The write loop must therefore advance it once per view, including hidden
                // lecturers.
                lecturer = lecturerList.FirstNode();
                for (k = 0; k < lv.Count; k++)
                {
                    clsCourseGroup cg;
                    string aTitle;
                    bool thisIsHidden = false;
                    if (ExportFormat == 1) //school export
                    {
                        if (ExportType == 1) //day export
                        {
                            resultFileStream.WriteLine(TabDayList.TabPages[k].Text);
                        }
                        else if (ExportType == 2) //room export
                        {
                            // Hidden rooms and lecturers were still merged above, so the index k
                            // lines up with the room and lecturer lists. They are only skipped
                            // when writing.
                            if (roomList.GetRoomHideStatus(k))
                            {
                                thisIsHidden = true;
                            }
                            else
                                resultFileStream.WriteLine(roomList.GetRoom(k).RoomCode);
                        }
                        else //lecturer export
                        {
                            if (lecturer.hideLecturer)
                            {
                                thisIsHidden = true;
                            }
                            else
                            {
                                resultFileStream.WriteLine(lecturer.getLecturerName());
                            }
                            lecturer = lecturer.nextNode;
                        }
                    }
                    else //class export
                    {
                        if (!OrganizeByGroup)
                        {
                            aTitle = ScheduleName;
                        }
                        else if (k == lv.Count - 1 && IncludeUngroup == true)
                        {
                            aTitle = "-Ungrouped Sections-";
                        }
                        else
                        {
                            cg = (clsCourseGroup)courseGroupList[k];
                            if (cg.hideOutput)
                                thisIsHidden = true;
                            aTitle = cg.Name;
                        }
                        if (!thisIsHidden)
                            resultFileStream.WriteLine(aTitle); //write the last line in the export
                    }
                    if (!thisIsHidden)
                    {
                        ListView view = (ListView)lv[k]; //all other cases, write down the timetable
                        theText = GetHeaderString(view); //concat all the time into a string and write to the file
                        resultFileStream.WriteLine(theText);

                        for (i = 0; i < view.Items.Count; i++)
                        {
                            for (j = 0; j < view.Columns.Count; j++)
                            {
                                info = view.Items[i].SubItems[j].Text;
                                // Rows are written comma-separated. Empty cells after the first
                                // column become "xxxxxxxxxx" so the column count stays fixed. An
                                // empty first cell is left blank and the next cell then becomes
                                // the start of the line.
                                if (driver == "")
                                    driver = info;
                                else
                                {
                                    if (info.Equals(""))
                                        info = "xxxxxxxxxx";
                                    driver = driver + "," + info;
                                }
                            }
                            resultFileStream.WriteLine(driver);
                            driver = "";
                        }
                    }
                }

                if (ExportFormat == 1 && ExportType == 3) //for school export and lecturer export
                {
                    if (includeSummary) //if needed to add the summary in lecturer mode
                    {
                        resultFileStream.WriteLine("SummaryLecturerList");
                        this.PrintSummaryForLecturer(resultFileStream);
                    }
                }
                // "EndOfData" always ends the file, after the optional lecturer summary.
                resultFileStream.WriteLine("EndOfData");
                }
                finally
                {
                    resultFileStream.Close();
                }
                Cursor.Current = Cursors.Default;
            }
            else
            {
                MessageBox.Show("The time gap you choose cannot be used with this timetable structure.\nTime gap must be the divisor (i.e. a number that can divide without living any remainder) for the Duration Per Slot, Interval Between Slot and all the break time.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /*This function do the consistency check. Check whether the user has chose an illgegal time gap*/
        private bool checkConsistency()
        {
            int earliestTime = 0;
            int latestTime = 0;
            int i, k, j;
           
                ColumnHeader x;
                ListView e = new ListView();

                GetStartEndTime(ref earliestTime, ref latestTime);
                x = new ColumnHeader();
                x.Text = "Day";
                e.Columns.Add(x);
                ArrayList lv = new ArrayList();
                // Builds a reference header stepping from the earliest to the latest time by exportTimeGap.
                // Every day column must match one of these headers exactly.
                for (k = earliestTime; k <= latestTime; k = k + exportTimeGap)
                {
                    x = new ColumnHeader();
                    x.Text = FormatTime(k);
                    e.Columns.Add(x);
                }

                for (k = 0; k < DayScheduleList.Count; k++)
                {
                    ListView dayView = (ListView)DayScheduleList[k];

                    for (i = 1; i < dayView.Columns.Count; i++)
                    {
                        
                        String e2 = dayView.Columns[i].Text.Substring(0, 8); 
                        j = GetColumnNo(e2, e);
                        // Any day column with no match means exportTimeGap does not divide the slot timing.
                        if (j == -1)
                            return false;
                    }
                }
            
            return true;
        }

        /*This function will save the column of summary 
         in a text file with a different format. It is less important, ignore it*/
        private void PrintSummaryForLecturer(StreamWriter k2)
        {
            int i, j;
            String k = "";
            string driver = "";
            string text = "";
            ListView e;
            clsLecturer l;
            bool done;
            int index=1;

            e = lecturerSectionListView;

            text = GetHeaderString(e);
            k2.WriteLine(text);

            for (i = 0; i < e.Items.Count; i++)
            {
                done = false;
                l = (clsLecturer)e.Items[i].Tag;
                if (l != null)
                {
                    if (l.hideLecturer)
                    {
                        done = true;
                        // Skips the rows that follow a hidden lecturer, assuming one row per
                        // section taught. The loop's own increment then also passes over the row
                        // right after them.
                        i = i + l.SectionTaught.Count;
                    }
                }
                if (!done) {
                    for (j = 0; j < e.Items[i].SubItems.Count; j++)
                    {
                        k = e.Items[i].SubItems[j].Text;
                        // Non-empty first cells are renumbered 1, 2, 3 in written order, so hidden
                        // lecturers leave no gaps in the numbering.
                        if (j == 0 && !k.Equals(""))
                        {
                            k = index.ToString();
                            index++;
                        }
                        // Empty cells are written as a single space so that commas still mark
                        // every column.
                        if (k.Equals(""))
                            k = " ";
                        if (driver == "")
                            driver = k;
                        else
                            driver = driver + "," + k;
                    }
                    k2.WriteLine(driver);
                    driver = "";
                }
            }
        }

        public void ExportLecturerToText(string thePath)
        {
            FileStream resultFile = new FileStream(thePath, FileMode.Create);
            StreamWriter resultFileStream = new StreamWriter(resultFile);
            Cursor.Current = Cursors.WaitCursor;
            this.PrintSummaryForLecturer(resultFileStream);
            resultFileStream.Close();
            Cursor.Current = Cursors.Default;
        }

        /*This function checks whether the text is made of digits only*/
        private bool isNumber(string text)
        {
            int length = text.Length;
            for (int pos = 0; pos < length; pos++)
            {
                // Checks every character first, so an empty string reaches the length test and
                // counts as not a number.
                if (!char.IsNumber(text, pos))
                    return false;
            }
            if (length == 0)
                return false;
            return true;
        }

        private long divideByBillion(long value)
        {
            return value / 1000000000L;
        }

        private long multiplyByBillion(long value)
        {
            return value * 1000000000L;
        }

        #endregion

        #region WindowsControl and general events and stuff

        
        private void ScrollListView(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.Equals(System.Windows.Forms.Keys.Delete))
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                RemoveSection();
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
            else if (e.KeyCode.Equals(System.Windows.Forms.Keys.Space))
            {
                int j = 0;
                int k = courseList.Items.Count;
                ListViewItem lv = new ListViewItem("");
                for (; j < k; j++)
                {
                    if (courseList.Items[j].Selected)
                    {
                        lv = courseList.Items[j];
                        break;
                    }
                }
                // The placeholder item belongs to no list and has Index -1, which means nothing
                // was selected.
                if (lv.Index != -1)
                {
                    clsSection aSection = (clsSection)lv.Tag;
                    displaySectionInfo(aSection);
                }
            }
        }

        private void RemoveSection(string title, bool autoconfirm, bool retrieveOtherPane)
        {
            int i = 0;
            string temp = "";
            int total;
            clsSection s = null;

            total = courseList.Items.Count;
            ListViewItem v = new ListViewItem("");
            for (; i < total; i++)
            {
                s = (clsSection)courseList.Items[i].Tag;
                // Sections are matched by course code joined with the section name. If there is no
                // match, the placeholder keeps Index -1 and nothing is removed.
                temp = s.CourseCode + s.sectionName;
                if (temp.Equals(title))
                {
                    v = courseList.Items[i];
                    break;
                }
            }
            if (v.Index != -1)
            {
                removeSectionAlg(v, i, autoconfirm, retrieveOtherPane);
            }
        }

        /*this function will remove the section on the list view in section grouping column*/
        private void RemoveSection()
        {
            int i = 0;
            int total = courseList.Items.Count;
            ListViewItem v = new ListViewItem("");
            for (; i < total; i++)
            {
                if (courseList.Items[i].Selected)
                {
                    v = courseList.Items[i];
                    break;
                }
            }
            if (v.Index != -1)
            {
                removeSectionAlg(v, i, true, true);
            }
        }

        /*This function remove the section*/
        private void removeSectionAlg(ListViewItem v, int index, bool autoconfirm, bool retrieveOtherPane)
        {
            int selection, p, he;
            int l1 = courseList.Items.Count;
            if (autoconfirm)
            {
                // A return value of 6 is DialogResult.Yes. Despite its name, autoconfirm true is
                // what shows the prompt; false removes the section without asking.
                selection = (int)MessageBox.Show("Are you sure you would like to remove this section?", "Remove Section", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            }
            else
                selection = 6;
            if (selection == 6)
            {
                clsSection s = (clsSection)v.Tag;
                //delete it from slotList
                removeSectionFromSchedule(s);

                if (s.isLock)
                {
                    setSectionTabuList(s, false);
                    lockSectionListView(s, false);
                }

                he = v.Index;

                // If the removed row shows the course heading and the next row is an unlabelled
                // section of the same course, the heading and its two sub-columns move down so
                // they are not lost.
                if (v.Text != "" && index < l1 - 1 && courseList.Items[index + 1].Text == "")
                {
                    courseList.Items[index + 1].Text = v.Text;
                    courseList.Items[index + 1].SubItems[1].Text = v.SubItems[1].Text;
                    courseList.Items[index + 1].SubItems[2].Text = v.SubItems[2].Text;
                }
                v.Remove();

                // Selection moves to the row that took the removed row's place, or to the new last
                // row if the removed row was at the end.
                if (he < courseList.Items.Count)
                {
                    courseList.Items[he].Selected = true;

                }
                else
                    if (courseList.Items.Count > 0)
                        courseList.Items[he - 1].Selected = true;

                /*************************************************************/
                //delete it from section grouping    

                theGroupTree.DeleteSection(s.sectionParent, s); //remove it from the sectionParent
                // The section must be removed from the grouping structures before DeleteNode,
                // since each step reads links held by s.
                s.ItemAtCourseGroupTreeView.Remove(); //remove it from the ItemAtCourseGroupTreeView
                if (s.sectionGroupView != null)
                    s.sectionGroupView.removeSection(s);

                //delete it from lecturer tab if any
                removeSectionAtLecturerList(s);

                /*************************************************************/

                //delete it from schedule pane if any
                p = s.GetSlot();
                // The slot is read before the section is removed from the section list, and the
                // schedule cell is then redrawn.
                FormatItemAtSchedule(p, 2, true);

                /**************************************************************/
                theSectionList.DeleteNode(s); //remove the section from the sectionlist

                lecturerList.RefreshLecturerListView(lecturerSectionListView);
                MakeDirty();
                if (retrieveOtherPane)
                {
                    ShowContainerCourseList(); //sematically buggy, but still doable
                    FormatItemAtTabControl2();
                }
            }
        }

        /*This function serach if the lecturer teach this section and remove it if yes*/
        private void removeSectionAtLecturerList(clsSection s)
        {
            if(s.theLecturer != null)
            {
                // A lecturer whose only section is being removed is deleted entirely instead of
                // being left with an empty list.
                if (s.theLecturer.SectionTaught.Count == 1)
                {
                    clsLecturer l = s.theLecturer;
                    s.theLecturer = null;
                    lecturerList.DeleteNode(l);
                }
                else
                    s.theLecturer.SectionTaught.Remove(s);
            }
        }

        private void textChanged(object sender, System.EventArgs e)
        {
            ShowHint(true);
        }

        /*Change the folder group image to open folder image*/
        private void treeView1_AfterExpand(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // Image index 0 is the tree's root, which keeps its own image. Any other node expanded
            // here takes image 1.
            if (e.Node.ImageIndex != 0)
            {
                e.Node.ImageIndex = 1;
                e.Node.SelectedImageIndex = 1;
            }
        }

        /*Change the folder group image to close folder image*/
        private void treeView1_AfterCollapse(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            if (e.Node.ImageIndex != 0)
            {
                e.Node.ImageIndex = 2;
                e.Node.SelectedImageIndex = 2;
            }
        }

        private void treeView1_DragDrop(object sender, DragEventArgs e)
        {
            // Passing -1 makes dropNodeAlg ask dragCheck for confirmation. The drop is carried
            // out here, and the highlight is then cleared.
            dropNodeAlg(-1);
            highlightedNode.BackColor = this.defaultColorNode.BackColor;
            highlightedNode.ForeColor = this.defaultColorNode.ForeColor;
        }

        /*This function performs the drop action*/
        private Boolean dropNodeAlg(int autoConfirm)
        {
            int theReturn;
            System.Windows.Forms.TreeNode newNode;
            if (autoConfirm == -1)
            {
                theReturn = dragCheck();
            }
            else
            {
                theReturn = autoConfirm;
            }
            // Return values: 0 cancels, 1 means the group constraints already agree, and 2 means
            // they need to be reset or the node is a section. dragCheck with arguments turns 1
            // into false and anything else into true.
            if (theReturn != 0)
            {
                // A clone is added and the original removed, so the model's tree links are
                // repointed to the clone afterwards.
                newNode = (System.Windows.Forms.TreeNode)dragSourceNode.Clone();
                if (newNode.ImageIndex == 2)
                {
                    newNode.ImageIndex = 1;
                }
                // Images 1 and 2 are groups, 0 is the root and 3 is a section. Dropping onto a
                // section places the node under that section's parent.
                if (dropTargetNode.ImageIndex == 2 || dropTargetNode.ImageIndex == 1)
                {
                    dragSourceNode.Remove();
                    dropTargetNode.Nodes.Add(newNode);
                    dropTargetNode.Expand();
                    dragCheck(dragSourceNode, dropTargetNode, theReturn, newNode); //if it is group, change the group constraint
                }
                else if ((dropTargetNode.ImageIndex == 0)) //if it is drop on the head of the tree
                {
                    // A node already under the root and dropped on the root is left in place.
                    if (dragSourceNode.Parent!= null)
                    {
                        dragSourceNode.Remove();
                        dropTargetNode.Nodes.Add(newNode);
                        dragCheck(dragSourceNode, dropTargetNode, theReturn, newNode);
                    }
                }
                else if (dropTargetNode.ImageIndex == 3)
                {
                    dragSourceNode.Remove();
                    if (dropTargetNode.Parent != null)
                    {
                        dropTargetNode.Parent.Nodes.Add(newNode);
                        dropTargetNode.Expand();
                        dragCheck(dragSourceNode, dropTargetNode.Parent, theReturn, newNode);
                    }
                }
                return true;
            }
            else
                return false;
        }

        /*This function code for the grouping tree drag and drop*/
        private void dragCheck(System.Windows.Forms.TreeNode e, System.Windows.Forms.TreeNode i, int I, System.Windows.Forms.TreeNode p)
        {
            bool q;
            if (I == 1)
                q = false;
            else
                q = true;

            if (e.ImageIndex == 3)
            {
                clsSectionInGroup t = (clsSectionInGroup)e.Tag;
                if (t.theSection.isLock)
                    setSectionTabuList(t.theSection, false);
                
                // A locked section is unlocked during the move and then locked again, so its lock
                // display follows the new position.
                theGroupTree.SwapNode(t, (clsGroup)i.Tag);
                t.theSection.ItemAtTreeView = p;

                if (t.theSection.isLock)
                    setSectionTabuList(t.theSection, true);

            }
            else
            {
                clsGroup s = (clsGroup)e.Tag;
                clsGroup u = (clsGroup)i.Tag;

                ApplyToLockedSections(s, false);

                theGroupTree.SwapNode(s, u, q);
                s.GroupItemInTreeView = p;

                // Cloning makes new child nodes, so every descendant's tree link is reset to the
                // clone.
                alterAllTreeNode(p);

                ApplyToLockedSections(s, true);
            }


            MakeDirty();
        }

        private void alterAllTreeNode(TreeNode res)
        {
            for (TreeNode e = res.FirstNode; e != null; e = e.NextNode)
            {
                if (e.ImageIndex == 3)
                {
                    clsSectionInGroup t = (clsSectionInGroup)e.Tag;
                    t.theSection.ItemAtTreeView = e;
                }
                else
                {
                    clsGroup s = (clsGroup)e.Tag;
                    s.GroupItemInTreeView = e;
                    alterAllTreeNode(e);
                }
            }
        }
        /*Perform the validation for the drop movement. Return 1 when it satisify some conditions*/
        private int dragCheck()
        {
            System.Windows.Forms.DialogResult theReturn;
            if (dropTargetNode == null) //incase if it drop to the blank area
                return 0;

            // Dropping onto itself or onto its current parent changes nothing, so the move is
            // treated as cancelled.
            if (dragSourceNode == dropTargetNode) //if it is drop at the same place, means not drop, return 0
                return 0;

            if (dragSourceNode.Parent == dropTargetNode) //if it is drop at the same place, means not drop, return 0
                return 0;

            if ((dragSourceNode.ImageIndex == 1) || (dragSourceNode.ImageIndex == 2))
            {
                if (!checkGroupConstraints(dropTargetNode))
                {
                    theReturn = MessageBox.Show("The constraint of the group you are about to move and all the sub-groups will be set to the constraint of the parent otherwise they may become inconsistent.\n(Note that Schedule Mode, Distribution Priority and Span Across Break will not be changed)" + "\nDo you want to proceed?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (theReturn != System.Windows.Forms.DialogResult.Yes)
                        return 0;
                }
                else
                    return 1;
            }
            return 2;
        }

        /*This function check whether the drop event is destroying the consistency of all course group*/
        private Boolean checkGroupConstraints(System.Windows.Forms.TreeNode Group)
        {
            clsGroup s;
            s = (clsGroup)Group.Tag;
            // The group constraints are seen as consistent only when the target has no time-slot
            // constraint, no specific time slot, no specific room and a room constraint other than
            // 2.
            if (s.TimeSlotConstraint == 0)
            {
                if (s.SpecificTimeSlot)
                {
                    return false;
                }
                else if (s.SpecificRoom)
                {
                    return false;
                }
                else if (s.RoomConstraint == 2)
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            return true;
        }

        /*change cursor icon when dragging the group file*/
        private void treeView1_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            if ((e.Data.GetDataPresent(System.Windows.Forms.DataFormats.Bitmap)))
            {
                e.Effect = System.Windows.Forms.DragDropEffects.Move;
            }
            else
            {
                e.Effect = System.Windows.Forms.DragDropEffects.None;
            }
        }

        /*Change the color of the node*/
        private void treeView1_DragOver(object sender, DragEventArgs e)
        {
            System.Windows.Forms.TreeNode i;
            i = fetchDestination(e.X, e.Y, 0);
            var screenPoint = groupTree.PointToScreen(groupTree.Location);
            // Scrolls the tree when the pointer is near its bottom or top edge. The message 277 is
            // sent with 1 or 0 as the scroll direction.
            int p = screenPoint.Y + groupTree.Height - 55;
            int q = screenPoint.Y - 15;

            if (e.Y > p)
            {
                SendMessage(groupTree.Handle, 277, 1, 0);
            }
            if (e.Y < q)
            {
                SendMessage(groupTree.Handle, 277, 0, 0);
            }

            if (i != null)
            {
                i.EnsureVisible();
                if (i.ImageIndex != 3) //If it is not section
                {
                    i.BackColor = System.Drawing.Color.DarkKhaki;
                    i.ForeColor = System.Drawing.Color.White;
                    if (highlightedNode != null)
                    {
                        if (highlightedNode != i)
                        {
                            highlightedNode.BackColor = this.defaultColorNode.BackColor;
                            highlightedNode.ForeColor = this.defaultColorNode.ForeColor;
                        }
                    }
                }//If Section
                else if (i.ImageIndex == 2 || i.ImageIndex == 1)
                {
                    if (highlightedNode != null)
                        if (highlightedNode != i)
                        {
                            highlightedNode.BackColor = this.defaultColorNode.BackColor;
                            highlightedNode.ForeColor = this.defaultColorNode.ForeColor;
                        }
                }
                else if (highlightedNode != null && highlightedNode.ImageIndex != 3) //initial section value
                {
                    highlightedNode.BackColor = this.defaultColorNode.BackColor;
                    highlightedNode.ForeColor = this.defaultColorNode.ForeColor;
                }
                highlightedNode = i;
                e.Effect = System.Windows.Forms.DragDropEffects.Move;
            }
            else
            {
                e.Effect = System.Windows.Forms.DragDropEffects.None;
            }
            // The last node under the pointer, which may be null, becomes the drop target read by
            // dragCheck.
            dropTargetNode = i;
        }

        /*get the tree node that is going to drop target*/
        private System.Windows.Forms.TreeNode fetchDestination(int x, int p, int q)
        {
            System.Windows.Forms.TreeNode r = dragSourceNode;
            System.Drawing.Point e = new System.Drawing.Point(x, p);
            e = this.PointToClient(e);
            if (q == 0)
            {
                e.X = e.X;
                // A fixed offset is subtracted from the vertical position before hit-testing,
                // chosen by q; each call here passes 0.
                e.Y = e.Y - 75;
            }
            else if (q == 1)
            {
                e.X = e.X;
                e.Y = e.Y - 95;
            }
            else
            {
                e.X = e.X;
                e.Y = e.Y - 145;
            }
            while (r != null)
            {
                System.Drawing.Rectangle e2 = r.Bounds;

                if (e2.Contains(e))
                {
                    System.Windows.Forms.TreeNode i2 = r;
                    // A node inside the dragged subtree cannot be a target, so any hit there
                    // returns null.
                    for (; i2 != null && i2 != dragSourceNode; i2 = i2.Parent) ;
                    if (i2 == null)
                        return r;
                    return null;
                }

                // The search walks visible nodes from the dragged node toward the point.
                if (e.Y > dragSourceNode.Bounds.Y)
                    r = r.NextVisibleNode;
                else
                    r = r.PrevVisibleNode;
            }
            return null;
        }

        /*When the user starts drag an item*/
        private void treeView1_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
        {
            System.Windows.Forms.TreeNode q = (System.Windows.Forms.TreeNode)e.Item;
            System.Drawing.Bitmap p = (Bitmap)this.imageList.Images[2];

            if (q.ImageIndex != 0)
            {
                // Any pending cut or copy is cancelled before a drag starts.
                undoCut();
                vparent.undoCopy();
                dragSourceNode = q;
                this.DoDragDrop(p, System.Windows.Forms.DragDropEffects.All);
            }
        }

        /*if user edit group when its name,check and set it*/
        private void treeView1_BeforeLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
        {
            if (e.Node.ImageIndex == 3 || e.Node.ImageIndex == 0) //only group section can be edited
            {

                e.CancelEdit = true;
            }
        }

        /*open the selected section, or expand and collapse the selected group*/
        private void ExpandAndContractTree(object sender, System.EventArgs e)
        {
            if (groupTree.SelectedNode != null)
            {
                if (groupTree.SelectedNode.SelectedImageIndex == 3)
                {
                    clsSectionInGroup s = (clsSectionInGroup)groupTree.SelectedNode.Tag;
                    EditASection(s.theSection);
                    groupTree.Focus();
                }
                else
                {
                    if (groupTree.SelectedNode.IsExpanded)
                    {
                        groupTree.SelectedNode.Collapse();
                    }
                    else
                    {
                        groupTree.SelectedNode.Expand();
                    }
                    SetGroupConstraint((clsGroup)groupTree.SelectedNode.Tag);
                }
                undoCut();
                vparent.undoCopy();
            }
        }

        /*when user enter a new name of the folder*/
        private void treeView1_AfterLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
        {
            if (e.Node != null)
            {
                clsGroup theGroup = (clsGroup)e.Node.Tag;
                if (e.Label != null)
                {
                    // Names containing a quote or a comma, or exactly "null", are refused. Commas
                    // matter because the export writes comma-separated rows.
                    if (CheckForQuoteCOUNT(e.Label, "Group name"))
                    { //if the name is correct
                        theGroup.GroupName = e.Label;
                        MakeDirty();
                    }
                    else
                    {
                        e.CancelEdit = true;
                    }
                }
            }
        }

        /*This function check the string*/
        private Boolean CheckForQuoteCOUNT(string v, string g)
        {
            int n = v.IndexOf("'", 0, v.Length);
            if (n > -1)
            {
                MessageBox.Show(g + " cannot have ' character.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            n = v.IndexOf(",", 0, v.Length);
            if (n > -1)
            {
                MessageBox.Show(g + " cannot have ,(comma) character.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            n = v.IndexOf("null", 0, v.Length);
            if (n > -1 && v.Length == 4)
            {
                MessageBox.Show(g + " cannot have the name \"null\".", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }



        /*This function handling the keyboard event in the treeView*/
        private void tvtKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (groupTree.Focused)
            {
                if (e.KeyCode.Equals(Keys.Delete))
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    DeleteCourseGroupItem();
                    undoCut();
                    vparent.undoCopy();
                    groupTree.Focus();
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                }
                if (e.KeyCode.Equals(Keys.Space))
                {
                    expanseAll();
                }
                if (e.KeyCode.Equals(Keys.Escape))
                {
                    undoCut();
                    vparent.undoCopy();
                }
                if (e.KeyCode.Equals(Keys.F2))
                {
                    // Only group nodes can be renamed, matching treeView1_BeforeLabelEdit.
                    if (groupTree.SelectedNode.SelectedImageIndex != 3 && groupTree.SelectedNode.SelectedImageIndex != 0)
                        groupTree.SelectedNode.BeginEdit();
                }
            }
        }
        #endregion
    }
}
