/*
 * Reshapes per-day schedule ListViews for export. It can transpose them by room or by time slot,
 * rebuild slot headers with break columns, or write them out as comma-separated text. CombineRows
 * drives the main timetable path: it lays each selected section onto one row per day over
 * exportTimeGap-wide columns and joins overlapping labels with "*|*". CombinePartList then splits
 * those overlaps into extra rows, AdjustTime turns the start-time headers into ranges, and
 * RemoveExtraName strips the section markers. Labels built by AddAllNames carry a "^^section^^"
 * segment and end in a seven-character color tail, and the splitting code and GetLastText depend
 * on both. Shared state comes from form fields such as DayScheduleList, TabDayList, roomList,
 * courseGroupList and GeneralData.
 */
#region

using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using A;

#endregion

namespace Scheduler {
    public partial class frmSchedule : Form {
        /// <summary>
        /// Turns the per-day lists into per-room lists: for each room index i, a new ListView gets
        /// one row per day holding row i of that day's list. sched is a copy because theSchedule is
        /// cleared and refilled in place. Each day list must have at least TotalRoom() rows, and
        /// day j takes its row title from tab page j.
        /// </summary>
        private void ChangeDaySchedule(ArrayList theSchedule) {
            ArrayList sched = new ArrayList(theSchedule);
            theSchedule.Clear();
            for (int i = 0; i < roomList.TotalRoom(); i++) {
                roomList.GetRoom(i);
                ListView a = new ListView();
                a.Columns.Add("Day", 80, HorizontalAlignment.Left);
                for (int j = 0; j < sched.Count; j++) {
                    var theDaylist = (ListView) sched[j];
                    var it = new ListViewItem(TabDayList.TabPages[j].Text);
                    for (int k = 1; k < theDaylist.Columns.Count; k++) {
                        // Slot headers are taken once, from day 0; later days add cells by their
                        // own column count, so all days are expected to share day 0's layout.
                        if (j == 0) {
                            a.Columns.Add(theDaylist.Columns[k].Text, 80, HorizontalAlignment.Left);
                        }
                        it.SubItems.Add(theDaylist.Items[i].SubItems[k].Text);
                    }
                    a.Items.Add(it);
                }
                theSchedule.Add(a);
            }
        }

        /// <summary>
        /// Rewrites each slot header, from column 1 on, in place from its first eight characters
        /// (the start time) via GetTimeString. Column 0 is left as is. A header shorter than eight
        /// characters makes Substring throw.
        /// </summary>
        private void ChangeDayReverse(ArrayList theSchedule) {
            for (int i = 0; i < theSchedule.Count; i++) {
                var theDaylist = (ListView) theSchedule[i];
                for (int j = 1; j < theDaylist.Columns.Count; j++) {
                    theDaylist.Columns[j].Text = GetTimeString(theDaylist.Columns[j].Text.Substring(0, 8));
                }
            }
        }


        /// <summary>
        /// Transposes each day list so that rows become time slots and columns become rooms. The
        /// new column 0 takes the old column 0 header, each old slot column j becomes row j-1
        /// titled by its header, and each old row k becomes a column titled by its row text.
        /// Example: rooms R1, R2 and slots S1..S3 give 3 rows and columns [col0, R1, R2].
        /// </summary>
        private void ChangeDayManual(ArrayList theSchedule) {
            ArrayList sched = new ArrayList(theSchedule);
            theSchedule.Clear();
            for (int i = 0; i < sched.Count; i++) {
                var theDayList = (ListView) sched[i];
                var newList = new ListView();
                newList.Columns.Add(GetTimeString(theDayList.Columns[0].Text));
                for (int j = 1; j < theDayList.Columns.Count; j++) {
                    var it = new ListViewItem(GetTimeString(theDayList.Columns[j].Text));
                    newList.Items.Add(it);
                    for (int k = 0; k < theDayList.Items.Count; k++) {
                        // Room columns are added only while the first slot row is built, so each
                        // room column is created once.
                        if (j == 1) {
                            newList.Columns.Add(theDayList.Items[k].SubItems[0].Text);
                        }
                        // Row j-1 was added just above, so this fills it room by room. Every old
                        // row needs at least as many subitems as its list has columns.
                        newList.Items[j - 1].SubItems.Add(theDayList.Items[k].SubItems[j].Text);
                    }
                }
                theSchedule.Add(newList);
            }
        }


        /// <summary>
        /// Returns only a header layout for one day: a "Day" column, then one column per slot from
        /// GeneralData.StartTime toward EndTime, with this day's breaks inserted. No rows are
        /// added.
        /// </summary>
        private ListView ChangeTimeSlot(ListView theView, int daySeqNo, string day) {
            var newView = new ListView();
            string theString = "";

            newView.Columns.Add("Day", 80, HorizontalAlignment.Left);

            var theBreakTime = new ArrayList();
            // Same filter as GetBreakList: an exact, case-sensitive match on the day name, or the
            // "All Days" entry.
            for (int i = 0; i < GeneralData.theBreakTime.Count; i++) {
                var t = (clsBreakTime) GeneralData.theBreakTime[i];
                if (t.Day.Equals(day) || t.Day.Equals("All Days")) {
                    theBreakTime.Add(t);
                }
            }

            int startTime = GeneralData.StartTime;
            int totalCol = 0;

            bool theFlag = false;

            // Each pass consumes either one break or one regular slot. A break that starts inside
            // [startTime, startTime + DurationPerSlot) takes precedence, and only the first such
            // break in list order is used.
            while (startTime < GeneralData.EndTime) {
                int estartTime = startTime + GeneralData.DurationPerSlot;
                for (int i = 0; i < theBreakTime.Count; i++) {
                    var t = (clsBreakTime) theBreakTime[i];
                    if (t.StartTime >= startTime && t.StartTime < estartTime) {
                        int theDuration = t.EndTime - t.StartTime;
                        // A break whose length is a whole number of slots is split into one column
                        // per slot; any other break becomes a single column spanning it. Example:
                        // with DurationPerSlot 60, a 120-long break from 720 gives columns for
                        // 720-780 and 780-840, while a 90-long break gives one column for 720-810.
                        if (theDuration%GeneralData.DurationPerSlot == 0) {
                            int theSlot = theDuration/GeneralData.DurationPerSlot;
                            int k;
                            int tempTime = t.StartTime;
                            for (k = 0; k < theSlot; k++) {
                                theString = FormatTime(tempTime) + " - " +
                                            FormatTime(tempTime + GeneralData.DurationPerSlot);
                                newView.Columns.Add(theString, 120, HorizontalAlignment.Left);
                                totalCol++;
                                tempTime = tempTime + GeneralData.DurationPerSlot;
                            }
                        } else {
                            theString = FormatTime(t.StartTime) + " - " +
                                        FormatTime(t.StartTime + (t.EndTime - t.StartTime));
                            newView.Columns.Add(theString, 120, HorizontalAlignment.Left);
                            totalCol++;
                        }
                        // The next slot resumes exactly at the break's end, with no
                        // IntervalBetweenSlot added. Break columns are not checked against
                        // EndTime.
                        startTime = t.EndTime;
                        theFlag = true;
                        break;
                    }
                }
                if (!theFlag) {
                    // A final slot that would run past EndTime gets no column, but startTime still
                    // advances so the loop ends. Example: StartTime 480, EndTime 620,
                    // DurationPerSlot 50 and IntervalBetweenSlot 10 give 480-530 and 540-590; at
                    // 600 the slot would end at 650, past 620, so nothing is added and startTime
                    // becomes 660.
                    if ((startTime + GeneralData.DurationPerSlot) <= GeneralData.EndTime) {
                        theString = FormatTime(startTime) + " - " +
                                    FormatTime(startTime + GeneralData.DurationPerSlot);
                        newView.Columns.Add(theString, 120, HorizontalAlignment.Left);
                        totalCol++;
                    }
                    startTime = startTime + GeneralData.DurationPerSlot + GeneralData.IntervalBetweenSlot;
                }
                // Cleared so that the next pass checks breaks again.
                theFlag = false;
            }

            return newView;
        }

        /// <summary>
        /// Builds the same slot headers as the overload above, then fills one row per room of
        /// theView. Cell text comes from returnSectionLabel.
        /// </summary>
        private ListView ChangeTimeSlot(ListView theView, int daySeqNo, string day, int increment) {
            var newView = new ListView();
            string theString = "";
            string tempString;

            // Column 0 is titled "Room" here because the rows built below come from theView's
            // rows.
            newView.Columns.Add("Room", 80, HorizontalAlignment.Left);

            var theBreakTime = new ArrayList();
            for (int i = 0; i < GeneralData.theBreakTime.Count; i++) {
                var t = (clsBreakTime) GeneralData.theBreakTime[i];
                if (t.Day.Equals(day) || t.Day.Equals("All Days")) {
                    theBreakTime.Add(t);
                }
            }

            int startTime = GeneralData.StartTime;
            int totalCol = 0;

            bool theFlag = false;

            while (startTime < GeneralData.EndTime) {
                int estartTime = startTime + GeneralData.DurationPerSlot;
                for (int i = 0; i < theBreakTime.Count; i++) {
                    var t = (clsBreakTime) theBreakTime[i];
                    if (t.StartTime >= startTime && t.StartTime < estartTime) {
                        int theDuration = t.EndTime - t.StartTime;
                        if (theDuration%GeneralData.DurationPerSlot == 0) {
                            int theSlot = theDuration/GeneralData.DurationPerSlot;
                            int k;
                            int tempTime = t.StartTime;
                            for (k = 0; k < theSlot; k++) {
                                theString = FormatTime(tempTime) + " - " +
                                            FormatTime(tempTime + GeneralData.DurationPerSlot);
                                newView.Columns.Add(theString, 120, HorizontalAlignment.Left);
                                totalCol++;
                                tempTime = tempTime + GeneralData.DurationPerSlot;
                            }
                        } else {
                            theString = FormatTime(t.StartTime) + " - " +
                                        FormatTime(t.StartTime + (t.EndTime - t.StartTime));
                            newView.Columns.Add(theString, 120, HorizontalAlignment.Left);
                            totalCol++;
                        }
                        startTime = t.EndTime;
                        theFlag = true;
                        break;
                    }
                }
                if (!theFlag) {
                    if ((startTime + GeneralData.DurationPerSlot) <= GeneralData.EndTime) {
                        theString = FormatTime(startTime) + " - " +
                                    FormatTime(startTime + GeneralData.DurationPerSlot);
                        newView.Columns.Add(theString, 120, HorizontalAlignment.Left);
                        totalCol++;
                    }
                    startTime = startTime + GeneralData.DurationPerSlot + GeneralData.IntervalBetweenSlot;
                }
                theFlag = false;
            }

            clsCourseGroup theGroup = null;
            bool allLoop = false;
            // An increment inside courseGroupList selects that course group. An increment equal to courseGroupList.Count
            // sets allLoop with no group. Any other value leaves allLoop false.
            if (increment >= 0 && increment < courseGroupList.Count) {
                theGroup = (clsCourseGroup) courseGroupList[increment];
                allLoop = true;
            }
            if (increment == courseGroupList.Count) {
                allLoop = true;
            }

            ListViewItem it1 = null;
            ListViewItem it2;

            string text2 = "";
            var j = 0;
            // Each row is walked with two cursors: j over the source slot columns and n over the
            // new columns, which also include break columns. Because n only moves forward, every
            // source header from column 1 on must appear among newView's headers in the same
            // order.
            for (int i = 0; i < theView.Items.Count; i++) {
                int n = 1;
                it1 = theView.Items[i];
                it2 = new ListViewItem(it1.Text);
                for (j = 1; j < it1.SubItems.Count; j++) {
                    string dayComp = newView.Columns[n].Text;
                    string timeComp;
                    tempString = theView.Columns[j].Text;
                    timeComp = tempString;
                    // On a header match, the slot number comes from getSlotByIndex(daySeqNo, i, j)
                    // and the text from returnSectionLabel with the group choice made above.
                    if (dayComp.Equals(timeComp)) {
                        int part = getSlotByIndex(daySeqNo, i, j);
                        text2 = returnSectionLabel(part, theGroup, allLoop);
                        it2.SubItems.Add(text2);
                    } else {
                        it2.SubItems.Add("BREAK");
                        // A mismatch means newView has an extra break column here. "BREAK" is
                        // written and j is held back, so the same source column is compared with
                        // the next new column. Example: source [9-10, 11-12] against new [9-10,
                        // 10-11, 11-12] gives label, BREAK, label.
                        j--;
                    }
                    n++;
                }
                // Break columns after the last source slot are filled with "BREAK" so that every
                // row has one cell per header.
                while (n < newView.Columns.Count) {
                    it2.SubItems.Add("BREAK");
                    n++;
                }

                newView.Items.Add(it2);
            }

            return newView;
        }

        /// <summary>
        /// Strips the "^^section^^" marker from every real cell via GetLastText. "BREAK", the
        /// filler "xxxxxxxxxx" and empty cells are skipped, and column 0, the row title, is never
        /// changed.
        /// </summary>
        private void RemoveExtraName(ListView theView) {
            for (int i = 0; i < theView.Items.Count; i++) {
                string str1;
                string str2;
                ListViewItem it = theView.Items[i];
                for (int j = 1; j < it.SubItems.Count; j++) {
                    str2 = it.SubItems[j].Text;
                    if (!str2.Equals("BREAK") && !str2.Equals("xxxxxxxxxx") && !str2.Equals("")) {
                        str1 = GetLastText(str2);
                        it.SubItems[j].Text = str1;
                    }
                }
            }
        }

        /// <summary>
        /// Removes a "^^...^^" segment while keeping a seven-character tail. The last seven
        /// characters, the color tail that CombineRows appends, are set aside first; a string
        /// shorter than seven keeps no tail. Each pair of markers is cut out with the text between
        /// them, and the text after the closing marker stays. Example: "CS101^^A^^ (R1)" with tail
        /// "~#$%^05" becomes "CS101 (R1)~#$%^05".
        /// </summary>
        private string GetLastText(string thestr) {
            string theComp = thestr;
            string theStr2;
            if (theComp.Length >= 7) {
                theStr2 = theComp.Substring(theComp.Length - 7);
                theComp = theComp.Substring(0, theComp.Length - 7);
            } else {
                theStr2 = "";
            }
            string temp;
            int last;
            last = theComp.LastIndexOf("^^");
            // When only one "^^" is left, the loop drops it and everything after it, because temp
            // is re-added only when an earlier marker exists. Example: "A^^B" becomes "A".
            while (last != -1) {
                temp = theComp.Substring(last + 2);
                theComp = theComp.Substring(0, last);
                last = theComp.LastIndexOf("^^");
                if (last != -1) {
                    theComp = theComp.Substring(0, last) + temp;
                    last = theComp.LastIndexOf("^^");
                }
            }
            theComp += theStr2;
            return theComp;
        }

        /// <summary>
        /// Same as RemoveExtraName, but bounded by the view's column count, so every row must have
        /// at least that many subitems.
        /// </summary>
        private void RemoveExtraName2(ListView theView) {
            for (int i = 0; i < theView.Items.Count; i++) {
                for (int j = 1; j < theView.Columns.Count; j++) {
                    string str2 = theView.Items[i].SubItems[j].Text;
                    if (!str2.Equals("BREAK") && !str2.Equals("xxxxxxxxxx") && !str2.Equals("")) {
                        theView.Items[i].SubItems[j].Text = GetLastText(str2);
                    }
                }
            }
        }

        /// <summary>
        /// Splits cells that hold several " | "-joined labels into separate rows and then strips
        /// the markers with RemoveExtraName. Each source row becomes a group: a first row made with
        /// the source title, plus filler rows titled "xxxxxxxxxx".
        /// </summary>
        private ListView AdjustColumns(ListView theView) {
            int n;
            int m;
            int j;
            string v1;
            string v2;
            string theStr2;
            var tempView = new ListView();
            for (n = 0; n < theView.Columns.Count; n++) {
                tempView.Columns.Add(theView.Columns[n].Text);
            }
            for (n = 0; n < theView.Items.Count; n++) {
                ListViewItem tempItem = CreateEmptyListViewItem(theView.Columns.Count, theView.Items[n].Text);
                ListViewItem first;
                ListViewItem lvi;
                var theList = new ArrayList();
                theList.Add(tempItem);
                for (m = 1; m < theView.Columns.Count; m++) {
                    v1 = theView.Items[n].SubItems[m].Text;
                    // Real cells must end in the seven-character color tail. The tail is cut off
                    // and added back to each piece, so all pieces of one cell share the tail of
                    // the label written last.
                    if (!v1.Equals("BREAK") && !v1.Equals("xxxxxxxxxx") && !v1.Equals("")) {
                        theStr2 = v1.Substring(v1.Length - 7);
                        v1 = v1.Substring(0, v1.Length - 7);
                        // Pieces are taken right to left. A piece goes into the group row whose
                        // previous cell holds the same label, so a session spanning several
                        // columns stays on one row; otherwise a new filler row is appended for it.
                        int last = v1.LastIndexOf(" | ");
                        while (last != -1) {
                            v2 = v1.Substring(last + 3);
                            v2 = v2.Trim() + theStr2;
                            int compareCol = m - 1;
                            int i;
                            for (i = 0; i < theList.Count; i++) {
                                lvi = (ListViewItem) theList[i];
                                // Steps left past BREAK cells so that a session interrupted by a
                                // break still matches its earlier part.
                                while (lvi.SubItems[compareCol].Text.Equals("BREAK")) {
                                    compareCol--;
                                }
                                if (lvi.SubItems[compareCol].Text.Equals(v2)) {
                                    lvi.SubItems[m].Text = v2;
                                    break;
                                }
                            }
                            if (i == theList.Count) {
                                tempItem = CreateEmptyListViewItem(tempView.Columns.Count, "xxxxxxxxxx");
                                tempItem.SubItems[m].Text = v2;
                                theList.Add(tempItem);
                            }
                            v1 = v1.Substring(0, last);
                            last = v1.LastIndexOf(" | ");
                        }
                        // The leftmost piece, the one before any separator, is placed by the same
                        // rule.
                        v2 = v1.Trim() + theStr2;
                        int column = m - 1;
                        for (j = 0; j < theList.Count; j++) {
                            lvi = (ListViewItem) theList[j];
                            while (lvi.SubItems[column].Text.Equals("BREAK")) {
                                column--;
                            }
                            if (lvi.SubItems[column].Text.Equals(v2)) {
                                lvi.SubItems[m].Text = v2;
                                break;
                            }
                        }
                        if (j == theList.Count) {
                            tempItem = CreateEmptyListViewItem(tempView.Columns.Count, "xxxxxxxxxx");
                            tempItem.SubItems[m].Text = v2;
                            theList.Add(tempItem);
                        }
                    } else {
                        // BREAK, filler and empty cells are copied into every row made so far.
                        for (j = 0; j < theList.Count; j++) {
                            lvi = (ListViewItem) theList[j];
                            lvi.SubItems[m].Text = v1;
                        }
                    }
                }

                // Rows appended after a break column was copied lack its "BREAK", so every column
                // that is BREAK in the first row is marked BREAK in all later rows.
                first = (ListViewItem) theList[0];
                for (m = 1; m < first.SubItems.Count; m++) {
                    if (first.SubItems[m].Text.Equals("BREAK")) {
                        for (j = 1; j < theList.Count; j++) {
                            lvi = (ListViewItem) theList[j];
                            lvi.SubItems[m].Text = "BREAK";
                        }
                    }
                }

                AddEmptyItem(theList, "BREAK");
                for (j = 0; j < theList.Count; j++) {
                    lvi = (ListViewItem) theList[j];
                    tempView.Items.Add(lvi);
                }
            }

            RemoveExtraName(tempView);
            return tempView;
        }

        /// <summary>
        /// Writes the whole schedule as text. For each day it writes the tab title, the
        /// GetHeaderString line, then one comma-joined line per room; after the last day it writes
        /// "EndOfData". FileMode.Create replaces an existing file, and the wait cursor shows while
        /// writing.
        /// </summary>
        public void ExportScheduleToTextXXX(string thePath) {
            var theFile = new FileStream(thePath, FileMode.Create);
            var sw = new StreamWriter(theFile);
            Cursor.Current = Cursors.WaitCursor;
            string tempStr1 = "";
            string tempStr;

            for (int i = 0; i < DayScheduleList.Count; i++) {
                sw.WriteLine(TabDayList.TabPages[i].Text);

                var theDaylist = (ListView) DayScheduleList[i];
                tempStr = GetHeaderString(theDaylist);

                sw.WriteLine(tempStr);

                for (int j = 0; j < roomList.TotalRoom(); j++) {
                    // The extra iteration covers column 0, the room label. The cells at k > 0 come
                    // from returnSectionLabel with no group filter.
                    for (int k = 0; k < GeneralData.TotalSlots(i) + 1; k++) {
                        int part = getSlotByIndex(i, j, k);
                        if (k > 0) {
                            tempStr = returnSectionLabel(part, null, false);
                        } else {
                            tempStr = theDaylist.Items[j].SubItems[k].Text;
                        }

                        // tempStr1 collects one line. Its first value is added without a leading
                        // comma, and tempStr1 is reset after each line is written.
                        if (tempStr1 == "") {
                            tempStr1 = tempStr;
                        } else {
                            tempStr1 = tempStr1 + "," + tempStr;
                        }
                    }
                    sw.WriteLine(tempStr1);
                    tempStr1 = "";
                }
                // The end marker follows only the last day, so an empty DayScheduleList leaves an
                // empty file.
                if (i == DayScheduleList.Count - 1) {
                    sw.WriteLine("EndOfData");
                }
            }
            sw.Close();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Parses a fixed-layout "hh:mm AM" string: the hour from characters 0-1, the minute from
        /// 3-4 and the AM/PM marker from 6-7, then returns what ToMinutes gives for them. The input
        /// needs at least eight characters, and a non-numeric hour or minute makes Convert.ToInt32
        /// throw a FormatException.
        /// </summary>
        private int GetTimeSec(string theTime) {
            var hour = Convert.ToInt32(theTime.Substring(0, 2));
            var minute = Convert.ToInt32(theTime.Substring(3, 2));
            string AMPM = theTime.Substring(6, 2);
            return ToMinutes(hour, minute, AMPM);
        }

        /// <summary>
        /// Reads the start and end hour, minute and AM/PM values, pads the hour and minute to two
        /// digits, and builds strings GetTimeSec can parse at fixed positions. Example: hour 9,
        /// minute 5 and "PM" give "09:05 PM". Both results come back through the ref parameters.
        /// </summary>
        private void GetSelectedTime(ref int fromtime, ref int totime) {
            string stime = "";
            string etime = "";

            string temp1;
            string temp2;
            decimal dtemp = StartHour.Value;
            temp1 = dtemp.ToString();
            dtemp = StartMinute.Value;
            temp2 = dtemp.ToString();
            if (temp1.Length < 2) {
                temp1 = "0" + temp1;
            }
            if (temp2.Length < 2) {
                temp2 = "0" + temp2;
            }
            stime = temp1 + ":" + temp2 + " " + StartAMPM.Text;

            fromtime = GetTimeSec(stime);

            dtemp = EndHour.Value;
            temp1 = dtemp.ToString();
            dtemp = EndMinute.Value;
            temp2 = dtemp.ToString();
            if (temp1.Length < 2) {
                temp1 = "0" + temp1;
            }
            if (temp2.Length < 2) {
                temp2 = "0" + temp2;
            }
            etime = temp1 + ":" + temp2 + " " + EndAMPM.Text;

            totime = GetTimeSec(etime);
        }

        /// <summary>
        /// Finds the earliest first-slot start and the latest last-slot end across all days.
        /// Headers are read as "hh:mm AM - hh:mm PM": characters 0-7 give the start, 11-18 give the
        /// end, and the last slot column is at index TotalSlots(day).
        /// </summary>
        private void GetStartEndTime(ref int fromTime, ref int toTime) {
            int day;
            int dat1;
            string stime = "";
            string etime = "";
            for (day = 0; day < DayScheduleList.Count; day++) {
                var theDaylist = (ListView) DayScheduleList[day];
                // A day with no slot columns reuses the previous day's strings. The first day must
                // have slots, since an empty string is too short for GetTimeSec's Substring calls.
                if (theDaylist.Columns.Count > 1) {
                    stime = theDaylist.Columns[1].Text.Substring(0, 8);
                    etime = theDaylist.Columns[GeneralData.TotalSlots(day)].Text.Substring(11, 8);
                }

                // The first day seeds both bounds; later days can only widen them.
                if (day == 0) {
                    fromTime = GetTimeSec(stime);
                    toTime = GetTimeSec(etime);
                } else {
                    dat1 = GetTimeSec(stime);
                    if (dat1 < fromTime) {
                        fromTime = dat1;
                    }
                    dat1 = GetTimeSec(etime);
                    if (dat1 > toTime) {
                        toTime = dat1;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the index of the first column whose header equals theStr exactly, or -1 if none
        /// does.
        /// </summary>
        private int GetColumnNo(string theStr, ListView theList) {
            for (int i = 0; i < theList.Columns.Count; i++) {
                if (theStr.Equals(theList.Columns[i].Text)) {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Builds a section label from the excelInclude flags in a fixed order: code, "-" name, "
        /// [group]", ":" section, " (type)", lecturer. Each separator is added only when something
        /// comes before it. Example with code, name and section on: "CS101-Intro:A^^A^^".
        /// </summary>
        private string AddAllNames(clsSection thesection) {
            string sectionName = "";

            if (excelIncludeCode) {
                sectionName = thesection.CourseCode;
            }
            if (excelIncludeCourseName) {
                if (!sectionName.Equals("")) {
                    sectionName += "-";
                }
                sectionName += thesection.CourseName;
            }
            if (excelIncludeGroup) {
                clsCourseGroup cg = thesection.sectionGroupView;
                if (cg != null) {
                    if (!sectionName.Equals("")) {
                        sectionName += " ";
                    }
                    sectionName += "[" + cg.Name + "]";
                }
            }
            if (excelIncludeSection) {
                if (!sectionName.Equals("")) {
                    sectionName += ":";
                }
                sectionName += thesection.sectionName;
            }
            if (excelIncludeClassType) {
                if (!sectionName.Equals("")) {
                    sectionName += " ";
                }
                sectionName += "(" + thesection.classType + ")";
            }
            if (excelIncludeLecturer) {
                if (!sectionName.Equals("")) {
                    sectionName += " ";
                }
                string theLecturer = thesection.GetLecturerName();
                if (theLecturer.Equals("")) {
                    theLecturer = "TBD";
                } else {
                    theLecturer = "(" + theLecturer + ")";
                }
                // The lecturer always gets a leading space of its own, so after a non-empty label
                // it is set off by two spaces. An empty lecturer name becomes "TBD" without
                // parentheses.
                sectionName += " " + theLecturer;
            }
            // The "^^section^^" tail is appended even when every flag is off. Labels of sections
            // whose sectionName differs therefore never compare equal in the row matching, and
            // GetLastText removes the tail before display.
            sectionName += "^^" + thesection.sectionName + "^^";
            return sectionName;
        }

        /// <summary>
        /// Returns the breaks for theDay plus those marked "All Days", in GeneralData order, using
        /// exact, case-sensitive matching.
        /// </summary>
        private ArrayList GetBreakList(string theDay) {
            ArrayList tempList = new ArrayList();
            for (int i = 0; i < GeneralData.theBreakTime.Count; i++) {
                var t = (clsBreakTime) GeneralData.theBreakTime[i];
                if (t.Day.Equals(theDay) || t.Day.Equals("All Days")) {
                    tempList.Add(t);
                }
            }
            return tempList;
        }

        /// <summary>
        /// Marks as BREAK every column that a break covers, starting at the column whose exportTimeGap-wide
        /// window contains the break start. One column is marked per exportTimeGap of break length, and only
        /// the first matching break per column is used.
        /// </summary>
        private void CheckBreaks(ListView theList, ArrayList t1, ListViewItem it2) {
            int startTime = GeneralData.StartTime;
            for (int i = 1; i < theList.Columns.Count; i++) {
                // Headers must be "hh:mm AM" start times, as CombineRows writes them before
                // AdjustTime turns them into ranges.
                startTime = GetTimeSec(theList.Columns[i].Text);
                int first = startTime + exportTimeGap;
                int k;
                for (k = 0; k < (t1.Count); k++) {
                    var t2 = (clsBreakTime) t1[k];
                    if (t2.StartTime >= startTime && t2.StartTime < first) {
                        int tempFirstCol = i;
                        int tempStartTime = t2.StartTime;
                        // Example with exportTimeGap 30: a break from 725 to 760, found in the
                        // column starting at 720, marks that column (725) and the next one (755 <
                        // 760), two columns in all.
                        while (tempStartTime < t2.EndTime) {
                            it2.SubItems[tempFirstCol].Text = "BREAK";
                            tempFirstCol++;
                            tempStartTime = tempStartTime + exportTimeGap;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Relabels slot columns as "start - start+exportTimeGap" ranges from the selected from-time. toTime
        /// is included, so there is one column per step from fromTime to toTime.
        /// </summary>
        private void AdjustTime(ListView theColView) {
            int fromTime = 0;
            int toTime = 0;
            int tempColRow = 1;
            GetSelectedTime(ref fromTime, ref toTime);
            int n = fromTime;
            // theColView needs column 0 plus one column per step. Example: from 480 to 600 with a
            // gap of 60, columns 1-3 become 480-540, 540-600 and 600-660.
            while (n <= toTime) {
                int to = n + exportTimeGap;
                theColView.Columns[tempColRow].Text = FormatTime(n) + " - " + FormatTime(to);
                tempColRow++;
                n = n + exportTimeGap;
            }
        }

        /// <summary>
        /// Builds one row per day over exportTimeGap-sized columns between the selected times. Sections of
        /// the chosen group are placed into it; index -1 means all sections. Overlapping sessions
        /// are then split into extra rows.
        /// </summary>
        private ListView CombineRows(int index) {
            int fromTime = 0;
            int toTime = 0;

            GetSelectedTime(ref fromTime, ref toTime);

            var newColView = new ListView();

            ColumnHeader ch = new ColumnHeader();
            ch.Text = "Day";
            newColView.Columns.Add(ch);

            int sn;
            int sm;
            int sa;

            var breakList = new ArrayList();
            clsCourseGroup theGroup = null;
            // Any index out of range other than -1 leaves theGroup null, so only sections with no
            // group view are placed.
            if (index >= 0 && index < courseGroupList.Count) {
                theGroup = (clsCourseGroup) courseGroupList[index];
            }

            // One column per step from fromTime to toTime inclusive, titled by its start time
            // only; AdjustTime turns these titles into ranges after splitting.
            for (sn = fromTime; sn <= toTime; sn = (sn + exportTimeGap)) {
                ch = new ColumnHeader();
                ch.Text = FormatTime(sn);
                newColView.Columns.Add(ch);
            }

            // Each day row starts with one empty cell per column, and CheckBreaks marks that day's
            // breaks before any section is placed, so placement can step over them.
            for (sa = 0; sa < DayScheduleList.Count; sa++) {
                string theDay = TabDayList.TabPages[sa].Text;
                breakList.Clear();
                breakList = GetBreakList(theDay);
                var theItem = new ListViewItem(theDay);
                for (sn = fromTime; sn <= toTime; sn += exportTimeGap) {
                    theItem.SubItems.Add("");
                }

                CheckBreaks(newColView, breakList, theItem);
                newColView.Items.Add(theItem);
            }

            clsSection theSec;
            for (theSec = theSectionList.FirstNode(); theSec != null; theSec = theSec.nextNode) {
                bool theFlagInner = false;
                if (index == -1) {
                    theFlagInner = true;
                } else if (theSec.sectionGroupView == theGroup) {
                    theFlagInner = true;
                }
                // Sections with HideOutput set are left out even when their group matches.
                if (theSec.HideOutput == true) {
                    continue;
                }
                if (theFlagInner) {
                    var theFlag = false;
                    // The number of columns a section covers is its duration divided by exportTimeGap,
                    // rounded up. A duration of 90 with exportTimeGap 60 covers 2 columns.
                    if ((theSec.sectionDuration%exportTimeGap) != 0) {
                        theFlag = true;
                    }
                    sm = theSec.sectionDuration/exportTimeGap;
                    if (theFlag) {
                        sm++;
                    }
                    // Sections with no assigned slot are skipped. theSlot[0] is a global slot
                    // number laid out day by day, with TotalRoom() numbers for each slot of a day.
                    if (theSec.theSlot.Count > 0) {
                        var integerObject = (int) theSec.theSlot[0];
                        int inc = 0;

                        int s0;
                        // Finds the day s0 whose block holds the slot number by adding block sizes
                        // until the total passes it. The subtraction after the loop puts inc back
                        // at that day's first number.
                        for (s0 = 0; s0 < DayScheduleList.Count; s0++) {
                            inc += roomList.TotalRoom() * GeneralData.TotalSlots(s0);
                            if (inc > integerObject) {
                                break;
                            }
                        }

                        inc -= roomList.TotalRoom() * GeneralData.TotalSlots(s0);

                        int s1;
                        // Then steps through that day's slots, TotalRoom() numbers each, to find
                        // slot s1; the room is the slot number modulo TotalRoom(). Example: 3
                        // rooms and 4 slots per day, number 17: the day blocks end at 12 and 24,
                        // so s0 = 1; inc goes to 15 and then 18, so s1 = 1; the room is 17 % 3 =
                        // 2.
                        for (s1 = 0; s1 < GeneralData.TotalSlots(s0); s1++) {
                            inc += roomList.TotalRoom();
                            if (inc > integerObject) {
                                break;
                            }
                        }

                        string theDay;
                        string tempString;
                        var tempDaylist = (ListView) DayScheduleList[s0];
                        // The slot's start time, the first eight header characters, must equal one
                        // of the generated column titles exactly. sa is the exclusive end column,
                        // sm columns after sn.
                        theDay = tempDaylist.Columns[s1 + 1].Text.Substring(0, 8);
                        sn = GetColumnNo(theDay, newColView);
                        sa = sn + sm;

                        int ahj = integerObject%(roomList.TotalRoom());
                        clsRoom leo = roomList.GetRoom(ahj);
                        string cod = AddAllNames(theSec);
                        cod = cod + " (" + leo.RoomCode + ")";
                        // Colors 0-9 are zero-padded, so for colors up to 99 the "~#$%^" marker
                        // plus the color is exactly seven characters. That is the tail the
                        // splitting code and GetLastText cut off.
                        if (theSec.sectionColor < 10) {
                            tempString = "0" + theSec.sectionColor;
                        } else {
                            tempString = theSec.sectionColor.ToString();
                        }
                        cod = cod + "~#$%^" + tempString;
                        {
                            var it = newColView.Items[s0];
                            // A BREAK column is stepped over and sa moves one further, so a
                            // session continues past a break without losing length. An occupied
                            // cell drops its old seven-character tail and gets " *|* " plus the
                            // new label, so only the last label's color stays at the end.
                            for (s1 = sn; s1 < sa; s1++) {
                                if (it.SubItems[s1].Text.Equals("BREAK")) {
                                    sa++;
                                } else if (!it.SubItems[s1].Text.Equals("")) {
                                    it.SubItems[s1].Text = it.SubItems[s1].Text.Substring(0,
                                        (it.SubItems[s1].Text.Length - 7));
                                    it.SubItems[s1].Text = it.SubItems[s1].Text + " *|* " + cod;
                                } else {
                                    it.SubItems[s1].Text = cod;
                                }
                            }
                        }
                    }
                }
            }
            // Markers are stripped only after splitting, while they still keep labels of different
            // sections distinct.
            ListView newView = CombinePartList(newColView);
            AdjustTime(newView);
            RemoveExtraName(newView);
            return newView;
        }

        /// <summary>
        /// Splits each day row whose cells hold several "*|*"-joined labels into a group of rows,
        /// so that overlapping sessions sit on separate lines. It follows the same steps as
        /// AdjustColumns, but with "*|*" as the separator, no check for filler cells and no marker
        /// stripping.
        /// </summary>
        private ListView CombinePartList(ListView theListView) {
            int n;
            int m;
            int j;
            string v1;
            string v2;
            string theStr2;
            var tempView = new ListView();
            for (n = 0; n < theListView.Columns.Count; n++) {
                tempView.Columns.Add(theListView.Columns[n].Text);
            }
            for (n = 0; n < theListView.Items.Count; n++) {
                ListViewItem tempItem = CreateEmptyListViewItem(theListView.Columns.Count, theListView.Items[n].Text);
                ListViewItem first;
                ListViewItem lvi;
                var theList = new ArrayList();
                theList.Add(tempItem);
                for (m = 1; m < theListView.Columns.Count; m++) {
                    v1 = theListView.Items[n].SubItems[m].Text;
                    // Only BREAK and empty cells pass through unchanged; every other cell must end
                    // with the seven-character tail.
                    if (!v1.Equals("BREAK") && !v1.Equals("")) {
                        theStr2 = v1.Substring(v1.Length - 7);
                        v1 = v1.Substring(0, v1.Length - 7);
                        int last = v1.LastIndexOf("*|*");
                        while (last != -1) {
                            // last + 4 skips the three separator characters and the space after
                            // them, and Trim removes any further spaces. Example: "X *|* Y" splits
                            // into "Y" and then "X".
                            v2 = v1.Substring(last + 4);
                            v2 = v2.Trim() + theStr2;
                            // A piece goes into the row whose previous non-BREAK cell holds the
                            // same label; otherwise it goes into a new row titled "xxxxxxxxxx".
                            int column = m - 1;
                            int i;
                            for (i = 0; i < theList.Count; i++) {
                                lvi = (ListViewItem) theList[i];
                                while (lvi.SubItems[column].Text.Equals("BREAK")) {
                                    column--;
                                }
                                if (lvi.SubItems[column].Text.Equals(v2)) {
                                    lvi.SubItems[m].Text = v2;
                                    break;
                                }
                            }
                            if (i == theList.Count) {
                                tempItem = CreateEmptyListViewItem(tempView.Columns.Count, "xxxxxxxxxx");
                                tempItem.SubItems[m].Text = v2;
                                theList.Add(tempItem);
                            }
                            v1 = v1.Substring(0, last);
                            last = v1.LastIndexOf("*|*");
                        }
                        // The leftmost piece, before any separator, is placed by the same rule.
                        v2 = v1.Trim() + theStr2;
                        int col = m - 1;
                        for (j = 0; j < theList.Count; j++) {
                            lvi = (ListViewItem) theList[j];
                            while (lvi.SubItems[col].Text.Equals("BREAK")) {
                                col--;
                            }
                            if (lvi.SubItems[col].Text.Equals(v2)) {
                                lvi.SubItems[m].Text = v2;
                                break;
                            }
                        }

                        if (j == theList.Count) {
                            tempItem = CreateEmptyListViewItem(tempView.Columns.Count, "xxxxxxxxxx");
                            tempItem.SubItems[m].Text = v2;
                            theList.Add(tempItem);
                        }
                    } else {
                        for (j = 0; j < theList.Count; j++) {
                            lvi = (ListViewItem) theList[j];
                            lvi.SubItems[m].Text = v1;
                        }
                    }
                }

                // Rows appended after a break column was copied are given its "BREAK" here.
                first = (ListViewItem) theList[0];
                for (m = 1; m < first.SubItems.Count; m++) {
                    if (first.SubItems[m].Text.Equals("BREAK")) {
                        for (j = 1; j < theList.Count; j++) {
                            lvi = (ListViewItem) theList[j];
                            lvi.SubItems[m].Text = "BREAK";
                        }
                    }
                }

                AddEmptyItem(theList, "BREAK");
                for (j = 0; j < theList.Count; j++) {
                    lvi = (ListViewItem) theList[j];
                    tempView.Items.Add(lvi);
                }
            }

            return tempView;
        }

        /// <summary>
        /// Splits "*|*" cells another way: pieces are handed to rows in order, right to left,
        /// starting at the group's first row, instead of always opening new rows. Pieces are stored
        /// without the seven-character tail, and no closing BREAK row is added.
        /// </summary>
        private ListView CombinePartList2(ListView theListView) {
            int n;
            int m;
            string v1;
            string v2;
            int oldI;
            string theStr2;
            var tempView = new ListView();
            for (n = 0; n < theListView.Columns.Count; n++) {
                tempView.Columns.Add(theListView.Columns[n].Text);
            }
            for (n = 0; n < theListView.Items.Count; n++) {
                ListViewItem tempItem = CreateEmptyListViewItem(theListView.Columns.Count, theListView.Items[n].Text);
                ListViewItem first;
                ListViewItem lvi;
                var theList = new ArrayList();
                theList.Add(tempItem);
                for (m = 1; m < theListView.Columns.Count; m++) {
                    // oldI counts the pieces placed from this cell; the k-th piece from the right
                    // searches rows from row k onward.
                    oldI = 0;
                    v1 = theListView.Items[n].SubItems[m].Text;
                    if (!v1.Equals("BREAK") && !v1.Equals("")) {
                        theStr2 = v1.Substring(v1.Length - 7);
                        v1 = v1.Substring(0, v1.Length - 7);
                        int last = v1.LastIndexOf("*|*");
                        while (last != -1) {
                            v2 = v1.Substring(last + 4);
                            v2 = v2.Trim();
                            if (oldI < theList.Count) {
                                int column = m - 1;
                                int i;
                                // Looks for a row whose last earlier non-BREAK, non-empty cell
                                // holds the same label. If none matches, the piece goes into row
                                // oldI anyway.
                                for (i = oldI; i < theList.Count; i++) {
                                    lvi = (ListViewItem) theList[i];
                                    while (lvi.SubItems[column].Text.Equals("BREAK") ||
                                           lvi.SubItems[column].Text.Equals("")) {
                                        column--;
                                    }
                                    if (lvi.SubItems[column].Text.Equals(v2)) {
                                        lvi.SubItems[m].Text = v2;
                                        break;
                                    }
                                }
                                if (i == theList.Count) {
                                    lvi = (ListViewItem) theList[oldI];
                                    lvi.SubItems[m].Text = v2;
                                }
                                oldI++;
                            } else {
                                // When there are more pieces than rows, a new row titled
                                // "xxxxxxxxxx" is appended, holding the piece at column m.
                                tempItem = CreateEmptyListViewItem(theListView.Columns.Count, "xxxxxxxxxx");
                                tempItem.SubItems[m].Text = v2;
                                int column = m - 1;
                                bool theFlag = true;
                                while (theFlag) {
                                    theFlag = false;
                                    int i;
                                    for (i = oldI; i < theList.Count; i++) {
                                        lvi = (ListViewItem) theList[i];
                                        while (lvi.SubItems[column].Text.Equals("BREAK") ||
                                               lvi.SubItems[column].Text.Equals("")) {
                                            column--;
                                        }
                                        if (lvi.SubItems[column].Text.Equals(v2)) {
                                            lvi.SubItems[column].Text = "xxxxxxxxxx";
                                            tempItem.SubItems[column].Text = v2;
                                            theFlag = true;
                                            column--;
                                            break;
                                        }
                                    }
                                }
                                theList.Add(tempItem);
                                oldI++;
                            }
                            v1 = v1.Substring(0, last);
                            last = v1.LastIndexOf("*|*");
                        }
                        // The leftmost piece is used untrimmed, and its match search skips BREAK
                        // cells only.
                        v2 = v1;
                        if (oldI < theList.Count) {
                            int column = m - 1;
                            int i;
                            for (i = oldI; i < theList.Count; i++) {
                                lvi = (ListViewItem) theList[i];
                                while (lvi.SubItems[column].Text.Equals("BREAK")) {
                                    column--;
                                }
                                if (lvi.SubItems[column].Text.Equals(v2)) {
                                    lvi.SubItems[m].Text = v2;
                                    break;
                                }
                            }
                            if (i == theList.Count) {
                                lvi = (ListViewItem) theList[oldI];
                                lvi.SubItems[m].Text = v2;
                            }
                            oldI++;
                        } else {
                            tempItem = CreateEmptyListViewItem(theListView.Columns.Count, "xxxxxxxxxx");
                            tempItem.SubItems[m].Text = v2;
                            int column = m - 1;
                            bool theFlag = true;
                            while (theFlag) {
                                theFlag = false;
                                int i;
                                for (i = oldI; i < theList.Count; i++) {
                                    lvi = (ListViewItem) theList[i];
                                    while (lvi.SubItems[column].Text.Equals("BREAK") ||
                                           lvi.SubItems[column].Text.Equals("")) {
                                        column--;
                                    }
                                    if (lvi.SubItems[column].Text.Equals(v2)) {
                                        lvi.SubItems[column].Text = "xxxxxxxxxx";
                                        tempItem.SubItems[column].Text = v2;
                                        theFlag = true;
                                        column--;
                                        break;
                                    }
                                }
                            }
                            theList.Add(tempItem);
                            oldI++;
                        }
                    } else {
                        for (int j = 0; j < theList.Count; j++) {
                            lvi = (ListViewItem) theList[j];
                            lvi.SubItems[m].Text = v1;
                        }
                    }
                }

                // As in CombinePartList, later rows take on the first row's BREAK columns.
                first = (ListViewItem) theList[0];
                for (m = 1; m < first.SubItems.Count; m++) {
                    if (first.SubItems[m].Text.Equals("BREAK")) {
                        for (int j = 1; j < theList.Count; j++) {
                            lvi = (ListViewItem) theList[j];
                            lvi.SubItems[m].Text = "BREAK";
                        }
                    }
                }

                for (int j = 0; j < theList.Count; j++) {
                    lvi = (ListViewItem) theList[j];
                    tempView.Items.Add(lvi);
                }
            }

            return tempView;
        }
    }
}
