/*
 * Builds the per-day timetable grids and does the slot arithmetic and slot-list filtering used
 * while sections are placed. CreateBlankSchedule copies the form's settings into GeneralData and,
 * when asked to check an existing timetable, asks for confirmation. It then tears down and
 * recreates one tab and ListView per day, with time slots as columns and rooms as rows. Each cell
 * holds a global slot number: the day offset plus the time index times the room count plus the
 * room index. FormatItemAtSchedule, removeTimeSlot, removeRoom, restrictToRow and the enforce
 * methods all decode that same numbering. DayScheduleList, dayTimeLabelList, slotList and the
 * per-day slot counts in GeneralData are shared state and are rebuilt together, in page order.
 * Unplaced sections are listed in failureList, each adding to currentPenalty, and that list can be
 * archived and restored.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using A;


namespace Scheduler
{
    public partial class frmSchedule : Form
    {
        /// <summary>
        /// Stores the start and end times, slot duration, gap between slots, included weekdays and
        /// custom date range in GeneralData, where addTimeSlotColumns, createDayTabs and TotalSlots
        /// read them. addTimeSlotColumns adds duration and interval to the start time and compares
        /// the result with the end time, so all four values have to share the integer scale that
        /// ToMinutes returns.
        /// </summary>
        private void copySettingsToGeneralData()
        {
            GeneralData.StartTime = ToMinutes((int)StartHour.Value, (int)StartMinute.Value, StartAMPM.Text);
            GeneralData.EndTime = ToMinutes((int)EndHour.Value, (int)EndMinute.Value, EndAMPM.Text);

            GeneralData.DurationPerSlot = GetMinutes(DurationHour, DurationMinute);
            GeneralData.IntervalBetweenSlot = GetMinutes(IntervalHour, IntervalMinute);

            // Indexes 0 to 6 run from Monday to Sunday. createDayTabs casts each included index to
            // Day for the tab name, so this order and the Day values must line up.
            GeneralData.DayToInclude[0] = AllDayMonday.Checked;
            GeneralData.DayToInclude[1] = AllDayTuesday.Checked;
            GeneralData.DayToInclude[2] = AllDayWednesday.Checked;
            GeneralData.DayToInclude[3] = AllDayThursday.Checked;
            GeneralData.DayToInclude[4] = AllDayFriday.Checked;
            GeneralData.DayToInclude[5] = AllDaySaturday.Checked;
            GeneralData.DayToInclude[6] = AllDaySunday.Checked;

            // These keep the picker values with their time of day, while createDayTabs reads the
            // pickers again and drops the time part.
            GeneralData.CustomFrom = CustomDateFrom.Value;
            GeneralData.CustomTo = CustomDateTo.Value;
        }

        /// <summary>
        /// Returns true only when the answer is Yes. Any other answer gives false, and
        /// CreateBlankSchedule then skips the rebuild.
        /// </summary>
        private bool confirmStructureChangeReset()
        {
            DialogResult dr;
            dr = MessageBox.Show("Timetabler Plus detected that the structure of the timetable has changed.\nAll the information (Exclusion/Locking/Course Assignment), specific room and specific time and lecturer preferences will be reset" +
                " if you recreate the timetable structure. However, constraint such as not same time and generate constraint will be retained.\nDo you want to proceed?",
                "Create New Timetable", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (dr != DialogResult.Yes)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Follows the same Yes-only rule. On Yes, the caller also runs LockAllCourses(false)
        /// before rebuilding.
        /// </summary>
        private bool confirmTimetableReset()
        {
            DialogResult dr;
            dr = MessageBox.Show("This process will reset the timetable.\nAll the course assignment will be removed.\nDo you want to proceed?",
                  "Create New Timetable", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (dr != DialogResult.Yes)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        ///  Build schedule to accomodate for all the rooms and slots.
        /// </summary>
        /// <param name="check">Check whether user ever created the schedule. True if need to check, otherwise false.</param>
        public void CreateBlankSchedule(bool check, bool isRefresh , bool refreshTree)
        {
            
            // isRefresh matters only when the structure has not changed, where true keeps
            // ResetSchedule from running. refreshTree only decides whether the two tree refreshes
            // at the end run.
            bool isValid = true;
                        
            // Runs before any prompt, so GeneralData takes the form's current values even when the
            // user then declines and no grid is rebuilt.
            copySettingsToGeneralData();
            
            // Prompts only when the caller asked for a check and a schedule already exists. A
            // first build, or check set to false, goes straight to the rebuild.
            if ((check == true) && (ScheduleCreated == true))
            {
                // When isStructureChanged is set, the structure-changed prompt is shown and no lock call is made.
                // isStructureChanged is cleared further down once the rebuild finishes.
                if (isStructureChanged == true)
                {
                    if (confirmStructureChangeReset() == false)
                    {
                        isValid = false;
                    }
                }
                else
                {
                    if (confirmTimetableReset() == false)
                    {
                        isValid = false;
                    }
                    else
                    {
                        LockAllCourses(false);
                    }
                }
            }

            // isValid is false only when the user declined a prompt, and the method then ends with
            // the old grids left in place.
            if (isValid == true)
            {
                if (GeneralData.IsCustom == true)
                {
                    // This test comes before removeDayTabs, so when the custom list is empty the
                    // error box appears and the existing tabs stay as they were.
                    if (GeneralData.CustomDateCheck.Count == 0)
                    {
                        MessageBox.Show("You have selected custom date, but have not added any date into the custom list.\nPlease add the appropriate custom date into the list.",
                            "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                // The order matters. Old pages are removed first, then new pages are built, and
                // building them sets each day's slot count. resetSlotList sizes slotList from those counts,
                // so it cannot run earlier.
                removeDayTabs();
                createDayTabs();
                resetSlotList();
                room_Transform();
                Size containerSize;
                // Each grid is fitted to the tab control's size, less 15 in width and 50 in
                // height.
                containerSize = new Size(TabDayList.Size.Width - 15, TabDayList.Size.Height - 50);
                DayGridSizeAdjustment(containerSize);
                // This is set before initTimeTable or ResetSchedule runs, so any later call with
                // check set to true will prompt.
                ScheduleCreated = true;
                // A structure change goes through initTimeTable. Otherwise ResetSchedule runs
                // unless isRefresh is true, so a refresh rebuilds the grids without calling it.
                if (isStructureChanged == true)
                {
                    initTimeTable();
                }
                else
                {
                    if (isRefresh == false) //Only call empty when it is not refresh
                    {
                        ResetSchedule();
                    }
                }
                fillMergeByDayList();
                // Excluded slots are coloured after the new grids and slotList exist and before
                // drawSchedule runs.
                colorExcludedSlots();
                // Cleared only after initTimeTable has had its chance to run for a structure change.
                isStructureChanged = false;
                fillReportDayList();

                drawSchedule();

       
                ShowContainerCourseList();

                if (refreshTree == true)
                {

                    RefreshGroupTreeButtonClick();
                    RefreshCourseGroupTree();
                }
            }


        }

        

        private void fillMergeByDayList()
        {
            // "All" comes first, so index 0 means no day filter and each day sits at its tab index
            // + 1. Items are cleared first, so repeated calls do not add the entries again.
            cbMergeByDay.Items.Clear();
            cbMergeByDay.Items.Add("All");
           
                for (int i = 0; i < TabDayList.TabPages.Count; i++)
                {
                    cbMergeByDay.Items.Add(TabDayList.TabPages[i].Text);
                }
                cbMergeByDay.SelectedIndex = 0;
        }

        /// <summary>
        /// Maps the three quality radio buttons to 10, 40 and 80. A result of -1 means none of them
        /// is checked.
        /// </summary>
        public int getGenerateQuality()
        {
            if (rbQuality1.Checked == true)
                return 10;
            else if (rbQuality2.Checked == true)
                return 40;
            else if (rbQuality3.Checked == true)
                return 80;
            else
                return -1;
        }

        /// <summary>
        /// Index 0 is All Days and index 1 is Course Assignment, so the day on tab i sits at index
        /// i + 2. Clearing first keeps repeated builds from adding the entries again.
        /// </summary>
        private void fillReportDayList()
        {
            comboBoxReportDay.Items.Clear();
            comboBoxReportDay.Items.Add("All Days");
            comboBoxReportDay.Items.Add("Course Assignment");
            for (int i = 0; i < TabDayList.TabPages.Count; i++)
            {
                comboBoxReportDay.Items.Add(TabDayList.TabPages[i].Text);
            }
            // The day chart starts on "All Days", as the day filter does, so the report has a
            // chart to draw before the user picks one.
            comboBoxReportDay.SelectedIndex = 0;
        }
        /// <summary>
        /// slotExcluded holds global slot numbers. Each one gets format type 3 with resetSlot
        /// false, so only the cell's format changes and its contents are not reinserted.
        /// </summary>
        private void colorExcludedSlots()
        {
            for (int i = 0; i < slotExcluded.Count; i++)
            {
                int aNodeExc = (int)slotExcluded[i];
                this.FormatItemAtSchedule(aNodeExc, 3, false);
            }
        }

        private void colorLockedSlots()
        {
            // lockList holds locked slot numbers. Each one is coloured in the grid and in every view of
            // the sections it holds.
            for (int g = 0; g < lockList.Count; g++)
                {
                    int pos = (int)lockList[g];

                    // Modify Color at Schedule
                    this.FormatItemAtSchedule(pos, 1, false);   //Locked

                    clsSlot aSlot;
                    aSlot = (clsSlot)slotList[pos];
                    // slotList holds null for a slot with nothing placed, as resetSlotList leaves
                    // it. An empty locked slot therefore gets only its grid cell coloured.
                    if (aSlot != null)
                    {
                        for (int h = 0; h < aSlot.TotalCourse(); h++)
                        {
                            clsSection aSection = aSlot.GetCourse(h);

                            // Modify course at list view and container course grid
                            aSection.ItemAtListView.BackColor = Color.LightGray;

                            // Modify color at module cross table
                            theGroupTree.FormatSectionColor(aSection.sectionParent, aSection, 1);

                            // Modify color at tree view
                            this.SetNodeColor(aSection.ItemAtCourseGroupTreeView, 1);
                        }
                    }
                }
        }

        /// <summary>
        /// Refresn the format item at the schedule view table.
        /// Used when user wants to modify the schedule table and we need to refresh it to check whether 
        /// the information colour is still reliable.
        /// </summary>
        /// <param name="aNodeSlot">The slot information node</param>
        /// <param name="formatType">The type of refreshing.</param>
        /// <param name="resetSlot">If true, redraw all the items at the table, else just change the format.</param>
        public void FormatItemAtSchedule(int aNodeSlot, int formatType, bool resetSlot)
        {
            int p,
                q,
                pos = 0;
            int c = 0;
                    

            //Change color at scheduling view.
            if (aNodeSlot != -1)
            {
                // Each day's offset is a whole multiple of the room count, so the remainder is the
                // room row directly.
                p = aNodeSlot % roomList.TotalRoom();
                q = 0;
                // Finds the day by adding each day's slot total until the running sum passes
                // aNodeSlot. That only happens before the days run out when aNodeSlot is below
                // getTotalSlotCount().
                for (q = 0; q < DayScheduleList.Count; q++)
                {
                    pos += roomList.TotalRoom() * GeneralData.TotalSlots(q);
                    if (pos > aNodeSlot)
                    {
                        break;
                    }
                }
                // Backs up to the first slot of that day, then steps one time column (room-count
                // slots) at a time to find c. Example with 3 rooms, 4 times on day 0 and 5 on day
                // 1: slot 17 gives row 2 and day 1 (12 ≤ 17 < 27). From the day start at 12, the
                // sum 15 is not past 17 but 18 is, so c is 1, matching 17 = 12 + 1*3 + 2.
                pos -= roomList.TotalRoom() * GeneralData.TotalSlots(q);
                for (c = 0; c < GeneralData.TotalSlots(q); c++)
                {
                    pos += roomList.TotalRoom();
                    if (pos > aNodeSlot)
                    {
                        break;
                    }
                }

                ListView aListView;
                aListView = (ListView)DayScheduleList[q];

                // c + 1 skips the Room column at sub-item 0.
                this.resetSubItemColor(aListView.Items[p], c + 1, formatType);

                if (resetSlot == true) //Only run the below if required to do so.
                {
                    clsSlot aNodeSlotObject;
                    // slotList is indexed by the same global number that the grid cells show.
                    aNodeSlotObject = (clsSlot)slotList[aNodeSlot];

                    this.subInsertCourseIntoSchedule(aNodeSlotObject, aListView.Items[p], c + 1);
                }
            }
        }

        public Color GetFormatItemAtSchedule(int aNodeSlot)
        {
            int p,
                q,
                pos = 0;
            int c = 0;


            //Change color at scheduling view.
           
                p = aNodeSlot % roomList.TotalRoom();
                q = 0;
                // Uses the same day-and-column search as FormatItemAtSchedule but has no -1 guard,
                // so aNodeSlot must be a valid slot number.
                for (q = 0; q < DayScheduleList.Count; q++)
                {
                    pos += roomList.TotalRoom() * GeneralData.TotalSlots(q);
                    if (pos > aNodeSlot)
                    {
                        break;
                    }
                }
                pos -= roomList.TotalRoom() * GeneralData.TotalSlots(q);
                for (c = 0; c < GeneralData.TotalSlots(q); c++)
                {
                    pos += roomList.TotalRoom();
                    if (pos > aNodeSlot)
                    {
                        break;
                    }
                }

                ListView aListView;
                aListView = (ListView)DayScheduleList[q];

                // Reads the background of sub-item c + 1, the same cell that FormatItemAtSchedule
                // formats.
                return aListView.Items[p].SubItems[c + 1].BackColor;
           
        }

        private void resetSlotList()
        {
            // One null entry per slot across all days. This must run after createDayTabs has rebuilt
            // DayScheduleList and the per-day slot counts, since getTotalSlotCount reads both.
            slotList.Clear();
            int pos=0;
            for (pos = 0; pos < getTotalSlotCount(); pos++)
            {
                slotList.Add(null);
            }
        }

        /// <summary>
        /// Delete the information in the schedule.
        /// </summary>
        private void removeDayTabs()
        {
            int i=0;
            // Disposing does not shrink DayScheduleList, so the second loop still runs once per
            // day grid.
            for (i = 0; i < DayScheduleList.Count; i++)
            {
                ListView aListview = (ListView) DayScheduleList[i];
                aListview.Dispose();
            }
            
            for (i = 0; i < DayScheduleList.Count; i++)
            {
                // Always removes the first page, once per day grid. This clears the day pages only
                // while they are the first pages of TabDayList.
                TabDayList.TabPages.RemoveAt(0);
            }
            DayScheduleList.Clear();
            // dayTimeLabelList holds one list per day, parallel to DayScheduleList, so both are cleared
            // together.
            dayTimeLabelList.Clear();
        }

        private void createDayTabs()
        {
            int pos=0, day=0;
            Day theDay;
            TabPage aPage;
            string aStringDate, formattedDate;
            DateTime currDate, toDate, fromDate;
            int stringPos;

            // In weekday mode, day counts only included days, so page indexes and Tags run 0, 1, 2
            // with no gaps even when weekdays are skipped.
            if (!GeneralData.IsCustom)
            {
                for (pos = 0; pos < 7; pos++)
                {
                    if (GeneralData.DayToInclude[pos])
                    {
                        theDay = (Day)pos;
                        aPage = createDayTabPage(theDay.ToString(), day, theDay.ToString());
                        this.TabDayList.Controls.AddRange(new Control[] { aPage });
                        day++;
                    }
                }
            }
            else
            {
                // The time of day is dropped from the pickers, so the loop below visits each
                // calendar day from the first date to the last, both included.
                currDate = new DateTime(CustomDateFrom.Value.Year, CustomDateFrom.Value.Month, CustomDateFrom.Value.Day);
                fromDate = new DateTime(CustomDateFrom.Value.Year, CustomDateFrom.Value.Month, CustomDateFrom.Value.Day);
                toDate = new DateTime(CustomDateTo.Value.Year, CustomDateTo.Value.Month, CustomDateTo.Value.Day);
                // stringPos is the day's offset from the start date, so CustomDateCheck needs one
                // bool per calendar day in the range. pos counts only checked days and becomes the
                // page index.
                for (stringPos = 0; currDate <= toDate; currDate = currDate.AddDays(1), stringPos++)
                {
                    if ((bool)GeneralData.CustomDateCheck[stringPos])
                    {
                        formattedDate = currDate.DayOfWeek.ToString();
                        formattedDate = formattedDate.Substring(0, 3);
                        // The tab text is day-month-year with no zero padding, then the first
                        // three letters of the English DayOfWeek name in brackets, such as (Tue).
                        aStringDate = currDate.Day.ToString() + "-" + currDate.Month.ToString() + "-" + currDate.Year.ToString() + " (" + formattedDate + ")";

                        // The long date string, not the tab text, is passed to addTimeSlotColumns, where it is
                        // matched against break-day names.
                        aPage = createDayTabPage(aStringDate, pos, currDate.ToLongDateString());
                        this.TabDayList.Controls.AddRange(new Control[] { aPage });
                        pos++;
                    }
                }
            }
            
        }

        private TabPage createDayTabPage(string theDay, int page, string date)
        {
            TabPage aPage = new TabPage(theDay);
            ListView aLView;
            aLView = this.createDayGrid(theDay, page, date);
            // DayScheduleList and dayTimeLabelList get one entry per page, in page order. Slot numbering
            // depends on this order.
            DayScheduleList.Add(aLView);
            ArrayList bkList;
            // The labels get the same date string that createDayGrid gets, so the stored label
            // list and the grid's columns describe the same day.
            bkList = getTimeSlotLabels(date);
            dayTimeLabelList.Add(bkList);

            aPage.Controls.AddRange(new Control[] { aLView });

            aPage.Location = new System.Drawing.Point(4, 25);
            aPage.Name = theDay + "Tab";
            aPage.Size = new System.Drawing.Size(600, 259);
            aPage.TabIndex = page;
            aPage.Text = theDay;
            aPage.ToolTipText = theDay + " Schedule";
            return aPage;
        }

        private ListView createDayGrid(string day, int page, string date)
        {
            ListView aLView = new ListView();
            aLView.GridLines = true;
            aLView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            aLView.MultiSelect = false;
            aLView.Name = day + "Grid";
            aLView.RightToLeft = System.Windows.Forms.RightToLeft.No;
            aLView.Size = new System.Drawing.Size(704, 256);
            aLView.View = System.Windows.Forms.View.Details;
            aLView.HideSelection = true;
            aLView.FullRowSelect = true;
            aLView.Scrollable = true;

            // Every day grid shares the single cmDaySchedule context menu.
            aLView.ContextMenu = cmDaySchedule;
            aLView.ShowItemToolTips = true;
            // The Tag holds the page index. addTimeSlotColumns and addRoomRow read it to find this day's slot count and
            // offset.
            aLView.Tag = page;
            aLView.MouseUp += new MouseEventHandler(this.lstViewAtSchedule_MouseDown);
            aLView.MouseDown +=new MouseEventHandler(this.lstViewAtSchedule_MouseDown);
            aLView.DoubleClick +=new EventHandler(this.manualAddCourse_Click);
            aLView.SelectedIndexChanged +=new EventHandler(this.lstViewAtSchedule_SelectedIndexChanged);
            aLView.KeyUp +=new KeyEventHandler(this.daySchedule_KeyDown);
            
            
            // Columns must be built first, because addTimeSlotColumns records the day's slot count and addRoomRow then
            // reads that count.
            this.addTimeSlotColumns(aLView, date);
            int aCounter;
            clsRoom aRoom;
            // Rows are added in roomList order, so a row's index is its room index. addRoomRow
            // reads that index through grd.Items.Count, and FormatItemAtSchedule recovers it with
            // a remainder.
            for (aCounter = 0; aCounter < roomList.TotalRoom(); aCounter++)
            {
                aRoom = roomList.GetRoom(aCounter);
                this.addRoomRow(aLView, aRoom.RoomCode, GeneralData.TotalSlots(page), roomList.TotalRoom());
            }
            return aLView;
        }

        private void addTimeSlotColumns(ListView grd, string day)
        {
            string aHeader;
            int i, j, totalslot;
            clsBreakTime aBreakTime;
            bool hasBreak = false;
            // Column 0 holds room codes and time columns start at 1, which is why other methods
            // shift by one with c + 1 and pos - 1.
            grd.Columns.Add("Room", 80, HorizontalAlignment.Left);
            ArrayList BreakList = new ArrayList();
            // A break applies only when its Day text equals this day's string exactly or equals
            // All Days. In custom mode that string is the long date.
            for (i = 0; i < GeneralData.theBreakTime.Count; i++)
            {
                aBreakTime = (clsBreakTime)GeneralData.theBreakTime[i];
                if ((aBreakTime.Day.Equals(day)) || (aBreakTime.Day.Equals("All Days")))
                {
                    BreakList.Add(aBreakTime);
                }
            }

            // Example with start 480, end 720, duration 60, interval 0 and a break from 600 to
            // 630: columns 480-540 and 540-600 are added. At 600 the break starts inside the
            // candidate, so i jumps to 630. Column 630-690 is added, and 690-750 would pass 720,
            // so the count ends at 3.
            for (i = GeneralData.StartTime, totalslot = 0; i < GeneralData.EndTime; )
            {
                j = i + GeneralData.DurationPerSlot;
                for (int pos = 0; pos < BreakList.Count; pos++)
                {
                    aBreakTime = (clsBreakTime)BreakList[pos];
                    // A break counts only if it starts at or after i and before the candidate slot
                    // ends. The first such break in list order wins, and i jumps to its end with
                    // no column added and no interval.
                    if ((aBreakTime.StartTime >= i) && (aBreakTime.StartTime < j))
                    {
                        i = aBreakTime.EndTime;
                        hasBreak = true;
                        break;
                    }
                }

                if (hasBreak == false)
                {
                    // A slot that would run past EndTime is not added, but i still advances, which
                    // ends the loop.
                    if ((i + GeneralData.DurationPerSlot) <= GeneralData.EndTime)
                    {
                        aHeader = FormatTime(i) + " - " + FormatTime(i + GeneralData.DurationPerSlot);
                        grd.Columns.Add(aHeader, 120, HorizontalAlignment.Left);
                        totalslot++;
                    }
                    i = i + GeneralData.DurationPerSlot + GeneralData.IntervalBetweenSlot;
                }
                hasBreak = false;
            }
            // Stores the count under this grid's page index. TotalSlots reads it back for
            // addRoomRow and for all slot arithmetic.
            GeneralData.SetTotalSlot(totalslot, (int)grd.Tag);
        }

        private void addRoomRow(ListView grd, string topic, int totalslot, int totalroom)
        {
            ListViewItem lstItem = new ListViewItem(topic, 0);
            lstItem.ToolTipText = topic;
            // dayOffset is the number of slots in all earlier days.
            int dayOffset = 0;
            int page = (int)grd.Tag;
            for (int d = 0; d < page; d++)
            {
                dayOffset += totalroom * GeneralData.TotalSlots(d);
            }
            for (int j, counter = 0; counter < totalslot; counter++)
            {
                // Example with 3 rooms and 4 times on day 0: day 1 has an offset of 12, so the
                // second room row (Items.Count 1) on day 1 holds 13, 16, 19 and so on.
                j = grd.Items.Count + totalroom * counter + dayOffset;
                lstItem.SubItems.Add(j.ToString());
            }
            // With this off, each sub-item uses its own colours instead of the item's, so single
            // cells can be coloured.
            lstItem.UseItemStyleForSubItems = false;
            grd.Items.AddRange(new ListViewItem[] { lstItem });
        }

        /// <summary>
        /// Refresh the scheduled view table by choosing different date format.
        /// </summary>
        private void rebuildDayGridRows()
        {
            ListView grd;
            clsRoom aRoom;
            int pos;
            // Keeps the columns and the per-day slot counts and rebuilds only the rows. pos serves
            // as the page index, which matches each grid's Tag because grids are added to
            // DayScheduleList in page order.
            for (pos = 0; pos < DayScheduleList.Count; pos++)
            {
                grd = (ListView)DayScheduleList[pos];
                grd.Items.Clear();

                int i=0;
                for (i = 0; i < roomList.TotalRoom(); i++)
                {
                    aRoom = roomList.GetRoom(i);
                    this.addRoomRow(grd, aRoom.RoomCode, GeneralData.TotalSlots(pos), roomList.TotalRoom());
                }
            }
        }

        private void showProgress(int maxMinute)
        {
            scheduleProgressBar.Minimum = 0;
            // The bar runs from 0 to maxMinute, and each stepProgress call moves it by one.
            scheduleProgressBar.Maximum = maxMinute;
            scheduleProgressBar.Step = 1;
            scheduleProgressBar.Value = 0;
            lblProcessing.Visible = true;
            // Refresh repaints the label at once instead of waiting for the message loop.
            lblProcessing.Refresh();
        }

        private void hideProgress()
        {
            // Only the label is hidden. The bar keeps its last value until the next showProgress.
            lblProcessing.Visible = false;
        }

        private void stepProgress()
        {
            scheduleProgressBar.PerformStep();
            lblProcessing.Refresh();
        }

        //Display the status in the form
        private void showError(int add)
        {
            // Nothing is displayed here. The value is only added to currentPenalty.
            currentPenalty += add;
        }

        private void recordFailureWithLastReason(clsSection section, int status)
        {
            // When rows exist, the text in column 4 of the newest row is reused as the message, so
            // code -1 is not looked up. With no rows, message 13 is used with status 1.
            if (failureList.Items.Count > 0)
            {
                ListViewItem lstItem = failureList.Items[failureList.Items.Count - 1];
                this.recordFailure(section, -1, status, lstItem.SubItems[4].Text);
            }
            else
            {
                this.recordFailure(section, 13, 1, "");
            }
        }

        private void recordFailure(clsSection section, int msgNo, int status, string msgText)
        {
            // Locked sections are never listed or penalised.
            if (section.isLock == false) //mustn't be locked.
            {
                // failureList.Tag holds the last order number as a boxed int, so it must be set to
                // an int before the first failure is recorded.
                int orderID = (int)failureList.Tag;
                int slotNum;
                // Only the section's first slot is reported, or -1 when it has none. Codes 17 to
                // 20 put that number into the message.
                if (section.theSlot.Count > 0)
                {
                    slotNum = (int)section.theSlot[0];
                }
                else
                {
                    slotNum = -1;
                }
                string aText;
                // A non-empty msgText takes priority over the code lookup.
                if (msgText.Equals(""))
                {
                    aText = this.getFailureMessage(msgNo, slotNum);
                }
                else
                {
                    aText = msgText;
                }

                orderID = orderID + 1;
                ListViewItem aItem;
                aItem = new ListViewItem(orderID.ToString(), 0);
                failureList.Tag = orderID;
                aItem.SubItems.Add(section.CourseCode);
                aItem.SubItems.Add(section.CourseName);
                aItem.SubItems.Add(section.sectionName);
                // Sub-item 4 is the message column that recordFailureWithLastReason and
                // removePlacedFromFailureList read.
                aItem.SubItems.Add(aText);
                // Tag keeps the section so that removePlacedFromFailureList can check its slots
                // later.
                aItem.Tag = section;
                
                // Adds 500 to currentPenalty for every unplaced entry.
                this.showError(500);
                failureList.Items.AddRange(new ListViewItem[] { aItem });
            }
        }

        private void copyListViewItems(ListView source, ListView target)
        {
            // Copies each cell's text and assigns the item's Tag unchanged into new items. Colours
            // and other styling are not carried over.
            target.Items.Clear();
            int pos = 0, pos2 = 0;
            for (pos = 0; pos < source.Items.Count; pos++)
            {
                ListViewItem lstItem = new ListViewItem(source.Items[pos].SubItems[0].Text);
                for (pos2 = 1; pos2 < source.Items[pos].SubItems.Count; pos2++)
                {
                    lstItem.SubItems.Add(source.Items[pos].SubItems[pos2].Text);
                }
                lstItem.Tag = source.Items[pos].Tag;
                target.Items.AddRange(new ListViewItem[] { lstItem });
            }
        }

        private void archiveFailureList()
        {
            // Does the same copy as copyListViewItems, from failureList into archivedFailureList,
            // replacing what was there. restoreFailureList does the reverse.
            archivedFailureList.Items.Clear();
            int pos = 0;
            for (pos = 0; pos < failureList.Items.Count; pos++)
            {
                int pos2;
                ListViewItem lstItem = new ListViewItem(failureList.Items[pos].SubItems[0].Text);
                for (pos2 = 1; pos2 < failureList.Items[pos].SubItems.Count; pos2++)
                {
                    lstItem.SubItems.Add(failureList.Items[pos].SubItems[pos2].Text);
                }
                lstItem.Tag = failureList.Items[pos].Tag;
                archivedFailureList.Items.AddRange(new ListViewItem[] { lstItem });
            }
        }

        private void restoreFailureList()
        {
            // failureList.Tag, the order counter, is left alone, so rows recorded later keep
            // numbering from the current counter.
            failureList.Items.Clear();
            int pos = 0;
            for (pos = 0; pos < archivedFailureList.Items.Count; pos++)
            {
                int pos2;
                ListViewItem lstItem = new ListViewItem(archivedFailureList.Items[pos].SubItems[0].Text);
                for (pos2 = 1; pos2 < archivedFailureList.Items[pos].SubItems.Count; pos2++)
                {
                    lstItem.SubItems.Add(archivedFailureList.Items[pos].SubItems[pos2].Text);
                }
                lstItem.Tag = archivedFailureList.Items[pos].Tag;
                failureList.Items.AddRange(new ListViewItem[] { lstItem });
            }
        }

        private void removePlacedFromFailureList()
        {
            clsSection aSection;
            int pos = 0;
            for (pos = 0; pos < failureList.Items.Count; pos++)
            {
                // Tag must be a clsSection, as recordFailure sets it.
                aSection = (clsSection)failureList.Items[pos].Tag;
                // A section with any slot is now placed, so its row is removed. pos-- keeps the
                // loop from skipping the row that shifts into this index.
                if (aSection.theSlot.Count > 0)
                {
                    failureList.Items[pos].Remove();
                    pos--;
                }
                else
                {
                    // A section that is still unplaced copies its failure text into errorMessage.
                    aSection.errorMessage = failureList.Items[pos].SubItems[4].Text;
                }
            }
        }

        private string getFailureMessage(int errorMessage, int slotNumber)
        {
            // Codes 17 to 20 embed slotNumber. Any code outside 0 to 22 gives an empty string.
            switch (errorMessage)
            {
                case 0:
                    return "Lecturer time conflict";
                case 1:
                    return "Fail to assign class with frequency more than once";
                case 2:
                    return "Unable to find suitable room type";
                case 3:
                    return "Cannot find room with suitable capacity";
                case 4:
                    return "Time slot is not sufficient to accomodate for this course";
                case 5:
                    return "Unable to place course at different time slot (no time conflict)";
                case 6:
                    return "Unable to place course at different day (not at the same day)";
                case 7:
                    return "Unable to place course at same day with no time conflict";
                case 8:
                    return "Unable to place course at same time (due to room restriction)";
                case 9:
                    return "Frequency more than once: Unable to find different day";
                case 10:
                    return "Frequency more than once: Unable to find same day and allow gap";
                case 11:
                    return "Frequency more than once: Unable to find same day with no gap";
                case 12:
                    return "Unable to place course according to the ordering";
                case 13:
                    return "All qualified slots are occupied";
                case 14:
                    return "Cannot find slot according to lecturer preference";
                case 15:
                    return "Unable to merge section into similar slot";
                case 16:
                    return "All slots with suitable room type are occupied";
                case 17:
                    return "Merge slot has been occupied by another section (Slot Number: " + slotNumber.ToString() + ")";
                case 18:
                    return "Merge slot has same lecturer time conflict (Slot Number: " + slotNumber.ToString() + ")";
                case 19:
                    return "Merge slot room capacity exceeded (Slot Number: " + slotNumber.ToString() + ")";
                case 20:
                    return "Merge slot does not have matching room type (Slot Number: " + slotNumber.ToString() + ")";
                case 21:
                    return "Lecturer cross check time conflict";
                case 22:
                    return "Lecturer Mandatory Time Spread Failed";
                default:
                    return "";
            }
        }

        private int getTotalSlotCount()
        {
            int pos;
            int totalSlot = 0;

            // Sums rooms times time slots over each day grid. For example, 3 rooms with days of 4
            // and 5 slots give 27.
            for (pos = 0; pos < DayScheduleList.Count; pos++)
            {
                totalSlot += roomList.TotalRoom() * GeneralData.TotalSlots(pos);
            }
            return totalSlot;
        }

        public void GenerateSchedule()
        {
            frmGenerateSchedule aForm = new frmGenerateSchedule();
            aForm.ShowDialog();
            // Nothing runs unless the dialog returns OK. The chosen quality is stored in
            // requestedAttemptCount before GenerateScheduleInBackground starts.
            if (aForm.DialogResult == DialogResult.OK)
            {
               requestedAttemptCount = aForm.generateQuality;
               this.GenerateScheduleInBackground();
            }
        }

        private bool hasEnoughSlots()
        {
            // Compares the total class count with the slot count across all days. On a shortfall
            // the user may still continue, and Yes returns true.
            if (theSectionList.GetTotalClass() <= this.getTotalSlotCount())
            {
                return true;
            }
            DialogResult dr;
            dr = MessageBox.Show("There is not enough slots to accomodate the number of courses to be schedule. Not all the courses will be properly assigned.\nDo you still want to proceed?",
                           "Error. Not enough slots", MessageBoxButtons.YesNo, MessageBoxIcon.Error);
            if (dr == DialogResult.Yes)
            {
                return true;
            }
            return false;
        }

        private bool hasEnoughSlots(clsGroup currGroup, ArrayList mSlotList)
        {
            // Passes when the group's GetTotalClass(true) count fits in the given slot list.
            // Otherwise it returns false without any prompt.
            if (currGroup.GetTotalClass(true) <= mSlotList.Count)
            {
                return true;
            }
            string msg;

            msg = "The system has detected that possible solution cannot be achieved because some groups do not have enought slot to accommodate for all the sections.";

            msg += "\nGroup ID: " + currGroup.GroupID + "\nGroup Name: " + currGroup.GroupName + "\n";
            msg += "Total Sections: " + currGroup.GetTotalClass(true) + " (Inclusive of sub-group)" + "\nTotal Slots: " + mSlotList.Count.ToString();

            return false;
        }

        private int getDayTabIndex(string day)
        {
            int pos;
            // The day must match a tab's text exactly, such as a weekday name or a custom
            // day-month-year text. Returns -1 when no tab matches.
            for (pos = 0; pos < TabDayList.TabCount; pos++)
            {
                if (day.Equals(TabDayList.TabPages[pos].Text))
                {
                    return pos;
                }
            }
            return -1;
        }

        private int getTimeColumnIndex(string day, string TopicName)
        {
            int pos, pos2;
            // day must name an existing tab, because the result indexes DayScheduleList directly.
            pos2 = this.getDayTabIndex(day);

            ListView tmpGrid;
            tmpGrid = (ListView)DayScheduleList[pos2];

            // Header text must match exactly. The result is zero-based over time columns, so the
            // first time column returns 0, and -1 means no match.
            for (pos = 1; pos < tmpGrid.Columns.Count; pos++)
            {
                if (TopicName.Equals(tmpGrid.Columns[pos].Text))
                {
                    return pos - 1;
                }
            }

            return -1;
        }

        // This method search for an element from the start to end.
        // It return the position of the element in the table to the calling program.
        // If it does not found it, the programs will return -1 to the caller.
        private int findAnySlot(int value, int low, int high, ArrayList searchArray)
        {
            int middle;
            int tmpVal;
            // This is a binary search, so searchArray must hold ints sorted in ascending order.
            // Example: finding 7 in [2,5,7,9] with low 0 and high 3, middle 1 holds 5, so low
            // becomes 2. Middle 2 then holds 7, and 2 is returned.
            while (low <= high)
            {
                middle = (low + high) / 2;
                tmpVal = (int)searchArray[middle];

                if (value == tmpVal)
                {
                    return middle;
                }
                else if (value < tmpVal)
                {
                    high = middle - 1;
                }
                else
                {
                    low = middle + 1;
                }
            }
            return -1;
        }

        private bool removeSlot(int pos, ArrayList posList)
        {
            
            // Removes one occurrence found by binary search, which keeps the list sorted. Returns
            // false when pos is absent. An empty list gives high -1 and returns false at once.
            int tmpPos = this.findAnySlot(pos, 0, posList.Count - 1, posList);
            if (tmpPos != -1)
            {
                posList.RemoveAt(tmpPos);
                
                return true;
            }
            return false;
        }

        // After the following sections with the same time being removed in this section, there is no time conflict for so assigning this section.
        // This method will get all the time duration of the sections which is the same with the lecturer section time conflict.
        // The method will go through all the suitable room type and remove from the array.
        private void removeTimeSlot(int dayNo, int timeSlot, ArrayList posList)
        {
            int tmpSlot = 0, pos, pos2, pos3;
            // tmpSlot becomes the first slot of day dayNo. Example with 3 rooms and 4 times on day
            // 0: dayNo 1 and timeSlot 2 remove 18, 19 and 20, which is every room at that time.
            for (pos = 1; pos <= dayNo; pos++)
            {
                tmpSlot += roomList.TotalRoom() * GeneralData.TotalSlots(pos - 1);
            }
            for (pos2 = 0; pos2 < roomList.TotalRoom(); pos2++)
            {
                pos3 = pos2 + timeSlot * roomList.TotalRoom() + tmpSlot;
                this.removeSlot(pos3, posList);
            }
        }

        /// <summary>
        /// Remove the same time slot going through the whole day.
        /// </summary>
        /// <param name="time">Time to be removed</param>
        /// <param name="posList">List where the time will be removed from.</param>
        private void restrictToRow(int time, ArrayList posList)
        {
            int pos,
                pos2,
                pos3,
                tmpPos = 0;

            // Here time acts as a room row. For each column of each day, removePos is that row's
            // slot, and every other value getSlotByIndex returns for the column is removed. Only
            // row time's slots can therefore stay in posList.
            for (pos = 0; pos < DayScheduleList.Count; pos++)
            {
                if (pos == 0)
                {
                    tmpPos = 0;
                }
                else
                {
                    tmpPos += roomList.TotalRoom() * GeneralData.TotalSlots(pos - 1);
                }

                for (pos2 = 0; pos2 < GeneralData.TotalSlots(pos); pos2++)
                {
                    int removePos;
                    removePos = time + pos2 * roomList.TotalRoom() + tmpPos;
                    for (pos3 = 0; pos3 < roomList.TotalRoom(); pos3++)
                    {
                        int aValue = this.getSlotByIndex(pos, pos3, pos2 + 1);
                        if (aValue != removePos)
                        {
                            this.removeSlot(aValue, posList);
                        }
                    }
                }
            }
        }

        private void removeRoom(int time, ArrayList posList)
        {
            int pos, pos2, pos3;
            int tmpPos = 0;

            // Does the opposite of restrictToRow and removes row time from every column of every
            // day. Example with 3 rooms and 4 times on day 0: time 1 removes 1, 4, 7 and 10, then
            // 13, 16 and onward on day 1.
            for (pos = 0; pos < DayScheduleList.Count; pos++)
            {
                if (pos == 0)
                {
                    tmpPos = 0;
                }
                else
                {
                    tmpPos += roomList.TotalRoom() * GeneralData.TotalSlots(pos - 1);
                }
                for (pos2 = 0; pos2 < GeneralData.TotalSlots(pos); pos2++)
                {
                    pos3 = time + pos2 * roomList.TotalRoom() + tmpPos; //Get the day & time of the slot being passed in.
                    this.removeSlot(pos3, posList); //Call the function to remove the time accordingly.
                }
            }
        }

        private void removeSlotsAcrossBreak(int currSlot, ArrayList removedPos)
        {
            int dayPos = this.getTabPageIndex(currSlot);
            int timeSlot = this.getTabIndex(currSlot) + 1;
            ListView theSchedule = (ListView)DayScheduleList[dayPos];
            // dayTimeLabelList holds the day's time labels including breaks, unlike the grid columns. A gap
            // between adjacent columns in that list marks a break.
            ArrayList timeArray = (ArrayList)dayTimeLabelList[dayPos];
            string theTime = theSchedule.Columns[timeSlot].Text;
            string aTime;

            int pos;
            // Finds the cell's header among the day's labels. The header must be present, because
            // pos is then used to read its neighbours.
            for (pos = 0; pos < timeArray.Count; pos++)
            {
                aTime = (string)timeArray[pos];
                if (theTime.Equals(aTime))
                {
                    break;
                }
            }
            // When the next grid column differs from the next label, a break lies between them and
            // removeLaterSlots is called. The same test on the previous column calls
            // removeEarlierSlots. The first and last columns skip the test on their outer side.
            if (timeSlot < theSchedule.Columns.Count - 1)
            {
                string aTime2 = theSchedule.Columns[timeSlot + 1].Text;
                string fTime = (string)timeArray[pos + 1];

                if (!aTime2.Equals(fTime))
                {
                    this.removeLaterSlots(currSlot, removedPos);
                }
            }
            if (timeSlot > 1)
            {
                string aTime3 = theSchedule.Columns[timeSlot - 1].Text;
                string bTime = (string)timeArray[pos - 1];
                if (!aTime3.Equals(bTime))
                {
                    this.removeEarlierSlots(currSlot, removedPos);
                }
            }
        }

        private void enforceAdjacentOrder(int currSlot, ArrayList removedPos, int beforeDuration, int afterDuration, clsSectionInGroup currSection)
        {
            int pos, pos2;
            int startSec = -1, endSec = -1;

            // A slot number divided by the room count is a global time index across all days.
            // startSec is the first slot of the time before currSlot, or of currSlot's own time
            // when that is time 0.
            pos = currSlot / roomList.TotalRoom();
            if (pos > 0)
            {
                startSec = (pos - 1) * roomList.TotalRoom();
            }
            else
            {
                startSec = pos * roomList.TotalRoom();
            }

            // When the section before takes more than one slot, currSlot moves along
            // NextLinkedSlot once less than its linked count. A -1 from NextLinkedSlot leaves
            // currSlot where it is.
            if (beforeDuration > GeneralData.DurationPerSlot)
            {
                int totalSlot = this.CountLinkedSlots(beforeDuration), pos5;
                for (pos5 = 1; pos5 < totalSlot; pos5++)
                {
                    int tempPos3 = this.NextLinkedSlot(currSlot);
                    if (tempPos3 != -1)
                    {
                        currSlot = tempPos3;
                    }
                }
            }

            // endSec is the last slot of the time just after the span of the section that follows.
            // Near the end of slotList it is instead the last slot before pos's time.
            int subSlot = this.CountLinkedSlots(afterDuration) - 1;
            pos = currSlot / roomList.TotalRoom() + subSlot;

            if ((pos + 1) * roomList.TotalRoom() < slotList.Count)
            {
                endSec = (pos + 2) * roomList.TotalRoom() - 1;
            }
            else
            {
                endSec = pos * roomList.TotalRoom() - 1;
            }
            // Keeps only positions inside startSec to endSec. Example with 3 rooms, currSlot 7 and
            // single-slot durations: startSec is 3 and endSec is 11, so only times 1 to 3 stay.
            for (pos = 0; pos < removedPos.Count; )
            {
                pos2 = (int)removedPos[pos];
                if ((pos2 < startSec) || (pos2 > endSec))
                {
                    removedPos.RemoveAt(pos);
                    continue;
                }
                pos++;
            }
            // When a section may not span a break, the positions across the break are handled in
            // removeSlotsAcrossBreak.
            if (!currSection.theParent.SpanAcrossBreak)
            {
                // removeSlotsAcrossBreak works from currSlot after the move along the earlier
                // section's linked slots.
                this.removeSlotsAcrossBreak(currSlot, removedPos);
            }
        }

        private void removeSlotsWithinSpread(int currSlot, ArrayList removedPos, int beforeDuration, int afterDuration, int frequency)
        {
            int pos, pos2;
            int startSec = -1, endSec = -1;

            int subSlot = this.CountLinkedSlots(frequency);
            int pos3 = 0;

            int tempPos3;
            int pos4 = 0, pos5 = 0;
            int pos6;
            // Finds the day that holds currSlot. pos4 ends as that day's first slot and pos5 as
            // its last, and subSlot2 is the day's first global time index.
            for (tempPos3 = 0; tempPos3 < DayScheduleList.Count; tempPos3++)
            {
                pos4 = pos3;
                pos3 += roomList.TotalRoom() * GeneralData.TotalSlots(tempPos3);
                pos5 = pos3 - 1;
                if (pos3 > currSlot)
                {
                    break;
                }
            }

            int subSlot2 = pos4 / roomList.TotalRoom();
            int subSlot3 = currSlot;
            // Moves along linked slots as enforceAdjacentOrder does, so pos2 below is the time
            // index of the last linked slot.
            if (beforeDuration > GeneralData.DurationPerSlot)
            {
                int totalSlot = this.CountLinkedSlots(beforeDuration);
                for (pos6 = 1; pos6 < totalSlot; pos6++)
                {
                    int tempPos4 = this.NextLinkedSlot(subSlot3);
                    if (tempPos4 != -1)
                    {
                        subSlot3 = tempPos4;
                    }
                }
            }
            pos = currSlot / roomList.TotalRoom();
            pos2 = subSlot3 / roomList.TotalRoom();

            // Each of the afterDuration passes removes the whole time row just before the low edge
            // while it is still in the day. It also removes the row just after the high edge while
            // that row ends by the day's last slot. The range widens by one on each side per pass.
            for (pos6 = 0; pos6 < afterDuration; pos6++)
            {
                if (pos > subSlot2)
                {
                    startSec = (pos - 1) * roomList.TotalRoom();
                    endSec = pos * roomList.TotalRoom() - 1;
                    for (int a = startSec; a <= endSec; a++)
                    {
                        this.removeSlot(a, removedPos);
                    }
                }
                pos--;
                if ((pos2 + 1) * roomList.TotalRoom() <= pos5)
                {
                    startSec = (pos2 + 1) * roomList.TotalRoom();
                    endSec = (pos2 + 2) * roomList.TotalRoom() - 1;
                    for (int a = startSec; a <= endSec; a++)
                    {
                        this.removeSlot(a, removedPos);
                    }
                }
                pos2++;
            }
            // Then CountLinkedSlots(frequency) minus one further passes remove earlier rows only.
            // Example with 2 rooms, a day of slots 0 to 9, currSlot 4, afterDuration 1 and
            // CountLinkedSlots(frequency) of 2: slots 2, 3 and 6, 7 are removed, then 0, 1.
            for (pos6 = 1; pos6 < subSlot; pos6++)
            {
                if (pos > subSlot2)
                {
                    startSec = (pos - 1) * roomList.TotalRoom();
                    endSec = pos * roomList.TotalRoom() - 1;
                    for (int a = startSec; a <= endSec; a++)
                    {
                        this.removeSlot(a, removedPos);
                    }
                }
                pos--;
            }
        }

        private void enforceAdjacency(int currSlot, ArrayList availablePos, int duration, ArrayList courseSlot)
        {
            int pos;
            int tmpPos = 0, pos2;
            int tmpPos3;
            int pos3 = 0;
            int dayEnd = 0;

            int subSlot;
            // subSlot is passed on to markShortRuns unchanged.
            subSlot = this.CountLinkedSlots(duration);

            for (pos = 0; pos < DayScheduleList.Count; pos++)
            {
                // With a given slot, only its day is scanned: tmpPos becomes that day's first slot
                // and the method returns after one outer pass. With -1, each outer pass starts
                // just after the last slot that the previous pass reached.
                if (currSlot != -1)
                {
                    for (tmpPos3 = 0; tmpPos3 < DayScheduleList.Count; tmpPos3++)
                    {
                        tmpPos = dayEnd;
                        dayEnd += roomList.TotalRoom() * GeneralData.TotalSlots(tmpPos3);
                        if (dayEnd > currSlot)
                        {
                            break;
                        }
                    }
                }


                for (tmpPos3 = 0; tmpPos3 < roomList.TotalRoom(); tmpPos3++)
                {
                    pos2 = tmpPos + tmpPos3;
                    int tempPos;
                    tempPos = pos2;

                    while (tempPos != -1)
                    {
                        pos3 = tempPos;
                        tempPos = this.NextLinkedSlot(tempPos);


                        // Each room's NextLinkedSlot chain is followed, with pos3 holding the last
                        // slot reached, and availablePos must be sorted. A next slot missing from
                        // availablePos ends the chain when it lies beyond the largest entry or the
                        // list is empty. A missing slot inside that range calls markShortRuns with
                        // the day start and pos3, and the chain then continues.
                        if (this.findAnySlot(tempPos, 0, availablePos.Count - 1, availablePos) == -1 && tempPos != -1)
                        {
                            if ((availablePos.Count == 0) || (tempPos > (int)availablePos[availablePos.Count - 1]))
                                tempPos = -1;
                            else
                                this.markShortRuns(tmpPos, pos3, availablePos, subSlot, courseSlot);
                        }

                    }
                }
                tmpPos = pos3 + 1;
                if (currSlot != -1)
                {
                    return;
                }
            }
        }

        private void markShortRunsBeforeSlot(int currSlot, ArrayList availablePos, int duration, ArrayList courseSlot)
        {
            int subSlot;
            subSlot = this.CountLinkedSlots(duration);

            int counter = 1;
            int pos;
            int dayPos = this.getTabPageIndex(currSlot);
            int timeSlot = this.getSlotRoomIndex(currSlot);
            // endPos is the first-column slot of the same room on the same day. The loop walks
            // back one time step (room count) at a time down to it.
            int endPos = this.getSlotByIndex(dayPos, 0, 1) + timeSlot;

            for (counter = 1; currSlot >= endPos; currSlot -= roomList.TotalRoom())
            {
                pos = this.findAnySlot(currSlot, 0, availablePos.Count - 1, availablePos);

                // Available slots are added to courseSlot until subSlot - 1 have been counted, and
                // the next available one stops the walk. An unavailable slot resets the count but
                // keeps slots already added. Example with subSlot 3 and three available steps
                // back: currSlot and the slot before it are added, and the third ends the loop.
                if (counter < subSlot && pos != -1)
                {
                    courseSlot.Add(currSlot);
                    counter++;
                }
                else
                {
                    if (pos != -1)
                    {
                        break;
                    }
                    else
                    {
                        counter = 1;
                    }
                }
            }
        }

        /// <summary>
        /// Check for slot for current lecturer
        /// </summary>
        /// <param name="currLecturer"></param>
        /// <param name="availablePos"></param>
        /// <param name="duration"></param>
        /// <param name="courseSlot"></param>
        private void enforceSpread(clsGroup currLecturer, ArrayList availablePos, int duration, ArrayList courseSlot)
        {
            int pos;
            ArrayList tmpPreferredSlot = new ArrayList();
            // The room and time helpers work on availablePos, while the preferred-slot walk uses a
            // copy filtered by applyGroupRestrictions.
            ArrayList locList = new ArrayList(availablePos);

            // tmpPreferredSlot starts empty and is passed only to the room and time restriction
            // calls. With neither SpecificRoom nor SpecificTimeSlot set, the final loop does
            // nothing.
            if (currLecturer.SpecificRoom)
            {
                this.applyRoomRestriction(currLecturer, availablePos, tmpPreferredSlot);
            }
            if (currLecturer.SpecificTimeSlot)
            {
                this.applyTimeRestriction(currLecturer, availablePos, tmpPreferredSlot);
            }
            this.applyGroupRestrictions(currLecturer, locList);
            // Each preferred slot is walked backward against the group-filtered copy, not against
            // availablePos.
            for (pos = 0; pos < tmpPreferredSlot.Count; pos++)
            {
                int aTime = (int)tmpPreferredSlot[pos];
                this.markShortRunsBeforeSlot(aTime, locList, duration, courseSlot);
            }
        }

        private void enforceRange(ArrayList availablePos, int duration, ArrayList courseSlot)
        {
            int pos;

            // Each excluded slot is walked backward against availablePos through
            // markShortRunsBeforeSlot, which adds to courseSlot.
            for (pos = 0; pos < slotExcluded.Count; pos++)
            {
                int aTime = (int)slotExcluded[pos];
                this.markShortRunsBeforeSlot(aTime, availablePos, duration, courseSlot);
            }
        }

        private void enforceBreak(ArrayList availablePos, int duration, ArrayList courseSlot, clsSection currSection)
        {
            clsLecturer aLect;
            aLect = currSection.theLecturer;

            // Without a lecturer nothing is marked. Each slot of each section in SectionTaught
            // goes through enforceAdjacency, and the walk stops once availablePos is empty after a
            // section.
            if (aLect != null)
            {
                int tmpPos, posPos, posPos2;
                clsSection otherSection;
                for (tmpPos = 0; tmpPos < aLect.SectionTaught.Count; tmpPos++)
                {
                    otherSection = (clsSection)aLect.SectionTaught[tmpPos];
                    for (posPos = 0; posPos < otherSection.theSlot.Count; posPos++)
                    {
                        posPos2 = (int)otherSection.theSlot[posPos];
                        this.enforceAdjacency(posPos2, availablePos, duration, courseSlot);
                    }
                    if (availablePos.Count == 0)
                    {
                        return;
                    }
                }
            }
        }

        private void enforceNonAdjacency(ArrayList availablePos, int duration, ArrayList courseSlot)
        {
            int pos;
            // Each occupied slot is walked backward against availablePos in the same way as the
            // excluded slots in enforceRange.
            for (pos = 0; pos < occupiedList.Count; pos++)
            {
                int aPos = (int)occupiedList[pos];
                this.markShortRunsBeforeSlot(aPos, availablePos, duration, courseSlot);
            }
        }

    }
}
