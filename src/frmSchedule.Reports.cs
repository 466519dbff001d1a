/*
 * Turns the form's scheduling state into bar charts made of WinForms Label controls, and runs the
 * actions for a clicked cell of a day's schedule grid. showReport walks the section linked list
 * and adds each placed section to per-day and per-time-slot totals in theIntConstraint. It also
 * counts the placed sections, then redraws the room-usage and day charts chosen in two combo
 * boxes. Slot IDs are flat numbers laid out day by day, then column by column, then row by row,
 * and are decoded with roomList.TotalRoom and GeneralData.TotalSlots. Cell handlers find the
 * clsSlot under the stored _mouseX and _mouseY, then hide, highlight or change the lecturer of its
 * courses.
 */
namespace Scheduler
{
    #region Using directives
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Windows.Forms;
    #endregion

    public partial class frmSchedule : System.Windows.Forms.Form
    {
        //-------------------------------------------------------------------

        /// <summary>
        /// This function will get day name, Saturday, Sunday...
        /// </summary>
        /// <param name="aSection"></param>
        /// <returns></returns>
        public string getDayString(clsSection aSection)
        {
            // Only the first entry of theSlot is used, so the name shown is the day of the
            // section's first slot; later slots are not looked at, and a section with no slots
            // gets "-".
            if (aSection.theSlot.Count > 0)
            {
                int slotID = (int)aSection.theSlot[0];
                // theSlot holds boxed ints. The day index found from the DayScheduleList day
                // blocks is used on TabDayList.TabPages, so both must list the days in the same
                // order.
                int index = getTabPageIndex(slotID);

                return TabDayList.TabPages[index].Text;
            }

            return "-";
        }

        /// <summary>
        /// This function will return the tabpage index belonged to that slot id.
        /// </summary>
        /// <param name="slotID"></param>
        /// <returns></returns>
        private int getTabPageIndex(int slotID)
        {
            // Day i owns TotalRoom() * TotalSlots(i) consecutive IDs, so the running sum stops at
            // the first day whose block ends past slotID. Example with 5 rooms and 8 slots a day:
            // IDs 0 to 39 are day 0, and slotID 47 stops at i = 1 when the sum reaches 80.
            int i, counter = 0;
            for (i = 0; i < DayScheduleList.Count; i++)
            {
                counter = counter + (roomList.TotalRoom() * GeneralData.TotalSlots(i));

                if (counter > slotID)
                    break;
            }
            // Callers must pass an ID below the sum over all days; otherwise the loop runs out and
            // i equals DayScheduleList.Count.
            return i;
        }

        /// <summary>
        /// Counts time columns over all days without multiplying by rooms; showReportUsage scales
        /// it by the room count for the all-room capacity. Example: days of 8, 8 and 6 slots give
        /// 22.
        /// </summary>
        private int getTotalScheduleSlot()
        {
            int i;
            int slotCount = 0;
            for (i = 0; i < DayScheduleList.Count; i++)
            {
                slotCount = slotCount + GeneralData.TotalSlots(i);
            }
            return slotCount;
        }

        /// <summary>
        /// this function will update the Tag at tabpage to save total course.
        /// </summary>
        /// <param name="slotID"></param>
        /// <param name="increaseBy"></param>
        private void updateTabPageTotalCourse(int slotID, bool increaseBy)
        {
            // The day tab's Tag holds that day's course count as a boxed int, which
            // showReportUsageByDay reads as its bar value; the unboxing cast throws if Tag holds
            // anything else.
            int i = getTabPageIndex(slotID);
            int totalCourse = (int)TabDayList.TabPages[i].Tag;
            // The flag picks the direction: true adds one course to the day, false removes one.
            if (increaseBy)
                totalCourse++;
            else
                totalCourse--;
            // The count is boxed back into Tag because only the local copy was changed, not the
            // stored value.
            TabDayList.TabPages[i].Tag = totalCourse;
        }

        /// <summary>
        /// Reads each section's theSlot, so it gives a meaningful report only after sections are
        /// placed; the clsSchedule totals are only incremented here, never set.
        /// </summary>
        private void showReport()
        {
            // Start of the singly linked section list; the walk ends when nextNode is null.
            clsSection section = theSectionList.FirstNode();
            // The report data is cleared before the count starts, so assignedSectionCount counts only the sections
            // found to have a slot in this pass.
            clearReportData();

            while (section != null)
            {
                if (section.theSlot.Count > 0)
                {
                    CountLinkedSlots(section.sectionDuration);
                    int firstSlotID = (int)section.theSlot[0];
                    // As drawSchedule counts them, the section adds one to the day and to the time
                    // slot it starts in, which the day charts read.
                    clsSchedule theSchedule = (clsSchedule)theIntConstraint.getItem(getTabPageIndex(firstSlotID));
                    theSchedule.totalInDay++;
                    // The position getTabIndex returns for the first slot ID is used as the index
                    // into totalInTimeSlot.
                    int timePosition = getTabIndex(firstSlotID);
                    // totalInTimeSlot holds boxed ints, so the value is read, unboxed, incremented
                    // and written back with updateItem.
                    theSchedule.totalInTimeSlot.updateItem((int)theSchedule.totalInTimeSlot.getItem(timePosition) + 1, timePosition);
                    // assignedSectionCount ends as the number of sections with at least one slot, and the per-day
                    // and assignment charts read it as the assigned count.
                    assignedSectionCount++;
                }
                section = section.nextNode;
            }

            // The usage chart is drawn before the day chart. Both read state set above, and the
            // day chart also reads assignedSectionCount.
            showReportUsage();
            showReportDay();
        }

        /// <summary>
        /// Report to show occupancy per day.
        /// </summary>
        private void showReportDay()
        {
            // The combo text selects the chart: two fixed captions, and any other text is taken as
            // a day title.
            string theReport = comboBoxReportDay.Text;

            // Disposing a WinForms control also removes it from its parent's Controls collection,
            // so index 0 always holds the next old label and the loop ends once the panel is
            // empty.
            while (pnlDayReport.Controls.Count > 0)
            {
                pnlDayReport.Controls[0].Dispose();
            }
            // Repaints the now empty panel before any new labels are added.
            pnlDayReport.Refresh();

            // Axis lines go in first; every bar below ends at y 210, just under the horizontal
            // axis line placed at y 208.
            showReportAxis(pnlDayReport);

            if (theReport.Equals("All Days"))
            {
                showReportAllDays();
            }
            else if (theReport.Equals("Course Assignment"))
            {
                showCourseAssignment();
            }
            else
            {
                // Text that matches neither fixed caption is looked up as a day; the index then
                // picks that day's clsSchedule in theIntConstraint.
                int index = getScheduleIndex(theReport);
                clsSchedule theSchedule = (clsSchedule)theIntConstraint.getItem(index);
                showReportOneDay(theSchedule);
            }
        }

        /// <summary>
        /// Display report for all schedule in one time
        /// </summary>
        private void showReportAllDays()
        {
            // Shared bar layout: a 40 px wide bar whose height is its share of 180 px, bottom at y
            // 210, a name label below at y 215, a percent label 15 px above the top, and bars 70
            // px apart starting at x 30.
            int j, counter, maxAvailable;
            int labelPos = 30, dayInPixel;
            double dayInPercent;

            // The denominator is the number of courses in the courseList list, so each day's bar shows
            // that day's share of all courses, not of the room capacity.
            maxAvailable = courseList.Items.Count;

            // One bar per clsSchedule in theIntConstraint; its value is the totalInDay that
            // showReport built up.
            for (j = 0; j < theIntConstraint.totalItem(); j++)
            {
                clsSchedule theSchedule = (clsSchedule)theIntConstraint.getItem(j);
                counter = theSchedule.totalInDay;
                // Worked example: 12 courses on a day out of 40 gives 0.3 * 180 = 54 px and 30%.
                // An empty courseList list divides by zero; as doubles this gives NaN or Infinity before
                // the cast to int.
                dayInPixel = (int)((counter / (double)maxAvailable) * 180);
                dayInPercent = Math.Round(((counter / (double)maxAvailable) * 100.0), 0);
                Label labelTotal = new Label();
                labelTotal.BorderStyle = BorderStyle.FixedSingle;
                // Subtracting the height from 210 keeps every bar's bottom on the same line, so
                // taller bars grow upward.
                labelTotal.Location = new System.Drawing.Point(labelPos, 210 - dayInPixel);
                labelTotal.Name = "labelCourseUse" + j.ToString();
                labelTotal.Size = new System.Drawing.Size(40, dayInPixel);
                labelTotal.BackColor = System.Drawing.Color.Teal;
                labelTotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.pnlDayReport.Controls.Add(labelTotal);

                Label labelText = new Label();
                // The -15 offset centres the 70 px name label under the 40 px bar.
                labelText.Location = new System.Drawing.Point(labelPos - 15, 215);
                labelText.Name = "labelCourseUse2" + j.ToString();
                labelText.Size = new System.Drawing.Size(70, 30);
                labelText.Text = theSchedule.scheduleTitle;
                labelText.BackColor = System.Drawing.Color.White;
                labelText.TextAlign = System.Drawing.ContentAlignment.TopCenter;
                this.pnlDayReport.Controls.Add(labelText);

                Label labelPercent = new Label();
                // The percent label is placed relative to the bar top, so it moves up with taller
                // bars.
                labelPercent.Location = new System.Drawing.Point(labelPos - 17, 210 - dayInPixel - 15);
                labelPercent.Name = "labelCourseUse3" + j.ToString();
                labelPercent.Size = new System.Drawing.Size(70, 30);
                labelPercent.Text = dayInPercent.ToString() + "%";
                labelPercent.BackColor = System.Drawing.Color.White;
                labelPercent.TextAlign = System.Drawing.ContentAlignment.TopCenter;
                this.pnlDayReport.Controls.Add(labelPercent);

                // Each column takes 70 px, the width of its name and percent labels, so
                // neighbouring labels do not overlap.
                labelPos += 70;
            }
            // The crimson bar shows courses without a slot and sits after the last day bar. It is
            // left out when assignedSectionCount reaches or passes the course count. Example: 40
            // courses with 34 assigned leaves 6, which gives 27 px and 15%.
            if (assignedSectionCount < maxAvailable)
            {
                counter = maxAvailable - assignedSectionCount;
                dayInPixel = (int)((counter / (double)maxAvailable) * 180);
                dayInPercent = Math.Round(((counter / (double)maxAvailable) * 100.0), 0);
                Label labelTotal = new Label();
                labelTotal.BorderStyle = BorderStyle.FixedSingle;
                labelTotal.Location = new System.Drawing.Point(labelPos, 210 - dayInPixel);
                // After the loop, j equals the number of day bars, so these names carry on the day
                // bars' numbering.
                labelTotal.Name = "labelCourseUse" + j.ToString();
                labelTotal.Size = new System.Drawing.Size(40, dayInPixel);
                labelTotal.BackColor = System.Drawing.Color.Crimson;
                labelTotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.pnlDayReport.Controls.Add(labelTotal);

                Label labelText = new Label();
                labelText.Location = new System.Drawing.Point(labelPos - 15, 215);
                labelText.Name = "labelCourseUse2" + j.ToString();
                labelText.Size = new System.Drawing.Size(70, 30);
                labelText.Text = "Not Assigned";
                labelText.BackColor = System.Drawing.Color.White;
                labelText.TextAlign = System.Drawing.ContentAlignment.TopCenter;
                this.pnlDayReport.Controls.Add(labelText);

                Label labelPercent = new Label();
                labelPercent.Location = new System.Drawing.Point(labelPos - 17, 210 - dayInPixel - 15);
                labelPercent.Name = "labelCourseUse3" + j.ToString();
                labelPercent.Size = new System.Drawing.Size(70, 30);
                labelPercent.Text = dayInPercent.ToString() + "%";
                labelPercent.BackColor = System.Drawing.Color.White;
                labelPercent.TextAlign = System.Drawing.ContentAlignment.TopCenter;
                this.pnlDayReport.Controls.Add(labelPercent);
            }
        }
        private void showCourseAssignment()
        {
            // Draws a full-width reference bar 650 px wide, then splits a second row into assigned
            // and unassigned parts whose widths add up to 650 px.
            Label labelTotalSpace;
            Label labelNotUse;

            // Total courses come from the courseList list, while assignedSectionCount counts only sections that have a
            // slot. Both must count the same courses for the two bars to add up.
            int totalAvailable = courseList.Items.Count;

            labelTotalSpace = new Label();
            labelTotalSpace.BorderStyle = BorderStyle.FixedSingle;
            labelTotalSpace.Location = new System.Drawing.Point(16, 50);
            labelTotalSpace.Name = "labelCourseAssignment";
            labelTotalSpace.Size = new System.Drawing.Size(650, 60);
            labelTotalSpace.Text = "TOTAL COURSE = " + totalAvailable.ToString();
            labelTotalSpace.BackColor = Color.PaleGoldenrod;
            labelTotalSpace.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelTotalSpace.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.pnlDayReport.Controls.Add(labelTotalSpace);

            labelNotUse = new Label();
            labelNotUse.BorderStyle = BorderStyle.FixedSingle;
            labelNotUse.Location = new System.Drawing.Point(16, 110);
            labelNotUse.Name = "labelCourseAssignment2";
            labelNotUse.ForeColor = Color.LightYellow;
            // Example: 30 of 40 courses assigned gives 0.75, so a 487 px bar after the cast
            // truncates 487.5, and the text shows 75%.
            double percent = assignedSectionCount / (double)totalAvailable;
            double pixel = 650 * percent;
            labelNotUse.Text = "Assigned = " + assignedSectionCount.ToString() + " (" + Math.Round((percent * 100), 0) + "%)";
            labelNotUse.Size = new System.Drawing.Size((int)pixel, 40);
            labelNotUse.BackColor = Color.SlateBlue;
            labelNotUse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelNotUse.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.pnlDayReport.Controls.Add(labelNotUse);

            Label labelNotUse2 = new Label();
            labelNotUse2.BorderStyle = BorderStyle.FixedSingle;
            // The unassigned part starts at the assigned bar's actual integer width, so the pixel
            // lost to truncation goes to this part. With the example above, it starts at x 503, is
            // 163 px wide and shows 25%.
            labelNotUse2.Location = new System.Drawing.Point(labelNotUse.Location.X + labelNotUse.Width, 110);
            labelNotUse2.Name = "labelCourseAssignment3";
            labelNotUse2.ForeColor = Color.LightYellow;
            double percent2 = 1 - percent;
            double pixel2 = 650 - labelNotUse.Width;
            // The count is the difference of the two totals, matching the remaining share 1 -
            // percent shown beside it.
            labelNotUse2.Text = "Not Assigned = " + (totalAvailable - assignedSectionCount).ToString() +
                " (" + Math.Round((percent2 * 100), 0) + "%)";
            labelNotUse2.Size = new System.Drawing.Size((int)pixel2, 40);
            labelNotUse2.BackColor = Color.Crimson;
            labelNotUse2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelNotUse2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.pnlDayReport.Controls.Add(labelNotUse2);
        }

        /// <summary>
        /// Display report for one day
        /// </summary>
        /// <param name="theSchedule"></param>
        private void showReportOneDay(clsSchedule theSchedule)
        {
            // Charts one day with a bar per time slot. Each bar is its share of the sections that
            // start that day, so the bars add up to about 100% rather than measuring room
            // capacity.
            int j, counter, dayMax;
            int labelPos = 30, dayInPixel;
            double dayInPercent;
            // theSchedule.index picks the day's ListView, whose column headers label the bars.
            ListView theScheduleList = (ListView)DayScheduleList[theSchedule.index];
            dayMax = theSchedule.totalInDay;
            for (j = 0; j < theSchedule.totalInTimeSlot.totalItem(); j++)
            {
                counter = (int)theSchedule.totalInTimeSlot.getItem(j);
                // Example: a day with 10 sections, 3 of them starting in this slot, gives 54 px
                // and 30%.
                dayInPixel = (int)((counter / (double)dayMax) * 180);
                dayInPercent = Math.Round(((counter / (double)dayMax) * 100.0), 0);
                Label labelTotal = new Label();
                labelTotal.BorderStyle = BorderStyle.FixedSingle;
                labelTotal.Location = new System.Drawing.Point(labelPos, 210 - dayInPixel);
                labelTotal.Name = "labelCourseDayUse" + j.ToString();
                labelTotal.Size = new System.Drawing.Size(40, dayInPixel);
                labelTotal.BackColor = System.Drawing.Color.SandyBrown;
                labelTotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.pnlDayReport.Controls.Add(labelTotal);

                Label labelText = new Label();
                labelText.Location = new System.Drawing.Point(labelPos - 15, 215);
                labelText.Name = "labelCourseDayUse2" + j.ToString();
                labelText.Size = new System.Drawing.Size(70, 30);
                // Column 0 is skipped; time slot j is labelled from header j + 1, the same offset
                // GetContentAtSchedule uses for sub-items.
                labelText.Text = theScheduleList.Columns[j + 1].Text;
                labelText.BackColor = System.Drawing.Color.White;
                labelText.TextAlign = System.Drawing.ContentAlignment.TopCenter;
                this.pnlDayReport.Controls.Add(labelText);

                Label labelPercent = new Label();
                labelPercent.Location = new System.Drawing.Point(labelPos - 17, 210 - dayInPixel - 15);
                labelPercent.Name = "labelCourseDayUse3" + j.ToString();
                labelPercent.Size = new System.Drawing.Size(70, 30);
                labelPercent.Text = dayInPercent.ToString() + "%";
                labelPercent.BackColor = System.Drawing.Color.White;
                labelPercent.TextAlign = System.Drawing.ContentAlignment.TopCenter;
                this.pnlDayReport.Controls.Add(labelPercent);

                labelPos += 70;
            }
        }

        /// <summary>
        /// Redraws the room-usage panel for the choice in comboBoxRoomUsage; capacity counts one
        /// unit per room per time column.
        /// </summary>
        private void showReportUsage()
        {
            int totalSlot = getTotalScheduleSlot();
            clsRoom theRoom;
            string theReport = comboBoxRoomUsage.Text;

            while (pnlRoomUsage.Controls.Count > 0)
            {
                pnlRoomUsage.Controls[0].Dispose();
            }
            pnlRoomUsage.Refresh();

            showReportAxis(pnlRoomUsage);

            if (theReport.Equals("All Rooms"))
            {
                // Capacity for all rooms is every time column on every day times the room count.
                // Example: 22 columns and 5 rooms give 110.
                showReportUsageByRoom(null, totalSlot * roomList.TotalRoom());
            }
            else if (theReport.Equals("By Day"))
            {
                showReportUsageByDay();
            }
            else
            {
                // Other text is read as a room name; if no room matches, the panel keeps only its
                // axis lines.
                theRoom = roomList.GetRoom(theReport);
                if (theRoom != null)
                {
                    // One room's capacity is one unit per time column over all days.
                    showReportUsageByRoom(theRoom, totalSlot);
                }
            }
        }

        /// <summary>
        /// Draws one bar per day tab. Its value is the course count kept in the tab's Tag, and its
        /// capacity is that day's time slots times the rooms.
        /// </summary>
        private void showReportUsageByDay()
        {
            int i, counter, dayMax;
            int labelPos = 30, dayInPixel;
            double dayInPercent;
            TabPage theTab;
            for (i = 0; i < TabDayList.TabPages.Count; i++)
            {
                theTab = TabDayList.TabPages[i];
                // Tag must hold a boxed int, as updateTabPageTotalCourse stores it; the cast
                // throws otherwise.
                counter = (int)theTab.Tag;

                dayMax = GeneralData.TotalSlots(i) * roomList.TotalRoom();
                // Example: 8 slots and 5 rooms give 40, and a Tag of 10 gives 45 px and 25%.
                dayInPixel = (int)((counter / (double)dayMax) * 180);
                dayInPercent = Math.Round(((counter / (double)dayMax) * 100.0), 0);
                Label labelTotal = new Label();
                labelTotal.BorderStyle = BorderStyle.FixedSingle;
                labelTotal.Location = new System.Drawing.Point(labelPos, 210 - dayInPixel);
                labelTotal.Name = "labelRoomUse" + i.ToString();
                labelTotal.Size = new System.Drawing.Size(40, dayInPixel);
                labelTotal.BackColor = System.Drawing.Color.Blue;
                labelTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
                labelTotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.pnlRoomUsage.Controls.Add(labelTotal);

                Label labelText = new Label();
                labelText.Location = new System.Drawing.Point(labelPos - 15, 215);
                labelText.Name = "labelRoomUse2" + i.ToString();
                labelText.Size = new System.Drawing.Size(70, 30);
                labelText.Text = TabDayList.TabPages[i].Text;
                labelText.BackColor = System.Drawing.Color.White;
                labelText.TextAlign = System.Drawing.ContentAlignment.TopCenter;
                this.pnlRoomUsage.Controls.Add(labelText);

                Label labelPercent = new Label();
                labelPercent.Location = new System.Drawing.Point(labelPos - 17, 210 - dayInPixel - 15);
                labelPercent.Name = "labelRoomUse3" + i.ToString();
                labelPercent.Size = new System.Drawing.Size(70, 30);
                labelPercent.Text = dayInPercent.ToString() + "%";
                labelPercent.BackColor = System.Drawing.Color.White;
                labelPercent.TextAlign = System.Drawing.ContentAlignment.TopCenter;
                this.pnlRoomUsage.Controls.Add(labelPercent);

                labelPos += 70;
            }
        }

        /// <summary>
        /// Draws the capacity bar and the occupied/unoccupied split for one room, or for all rooms
        /// when theRoom is null; dayMax is the capacity worked out by the caller.
        /// </summary>
        private void showReportUsageByRoom(clsRoom theRoom, int dayMax)
        {
            int i;
            clsRoom clsTemp;

            if (theRoom == null)
            {
                // A local clsRoom holds only the summed occupancy, so the drawing below is the
                // same for one room and for all rooms; it is never added to roomList.
                theRoom = new clsRoom();

                for (i = 0; i < roomList.TotalRoom(); i++)
                {
                    clsTemp = roomList.GetRoom(i);
                    theRoom.occupancy = theRoom.occupancy + clsTemp.occupancy;
                }
            }

            Label labelTotalSpace;
            Label labelNotUse;

            labelTotalSpace = new Label();
            labelTotalSpace.BorderStyle = BorderStyle.FixedSingle;
            labelTotalSpace.Location = new System.Drawing.Point(16, 50);
            labelTotalSpace.Name = "labelRoomUse";
            labelTotalSpace.Size = new System.Drawing.Size(650, 60);
            labelTotalSpace.Text = "TOTAL SPACE = " + dayMax.ToString();
            labelTotalSpace.BackColor = Color.LightGray;
            labelTotalSpace.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelTotalSpace.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.pnlRoomUsage.Controls.Add(labelTotalSpace);

            labelNotUse = new Label();
            labelNotUse.BorderStyle = BorderStyle.FixedSingle;
            labelNotUse.Location = new System.Drawing.Point(16, 110);
            labelNotUse.Name = "labelRoomNotUse";
            labelNotUse.ForeColor = Color.LightYellow;
            // Example: 66 occupied out of 110 gives 0.6, so a 390 px green bar at 60%, leaving 260
            // px and 40% unoccupied.
            double percent = theRoom.occupancy / (double)dayMax;
            double pixel = 650 * percent;
            labelNotUse.Text = "Occupied = " + theRoom.occupancy.ToString() + " (" + Math.Round((percent * 100), 0) + "%)";
            labelNotUse.Size = new System.Drawing.Size((int)pixel, 40);
            labelNotUse.BackColor = Color.Green;
            labelNotUse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelNotUse.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.pnlRoomUsage.Controls.Add(labelNotUse);

            Label labelNotUse2 = new Label();
            labelNotUse2.BorderStyle = BorderStyle.FixedSingle;
            // As in the course assignment chart, the second bar starts at the first bar's real
            // right edge, so the two fill the 650 px row together.
            labelNotUse2.Location = new System.Drawing.Point(labelNotUse.Location.X + labelNotUse.Width, 110);
            labelNotUse2.Name = "labelRoomNotUse";
            labelNotUse2.ForeColor = Color.LightYellow;
            double percent2 = 1 - percent;
            double pixel2 = 650 - labelNotUse.Width;
            labelNotUse2.Text = "Unoccupied = " + (dayMax - theRoom.occupancy).ToString() +
                " (" + Math.Round((percent2 * 100), 0) + "%)";
            labelNotUse2.Size = new System.Drawing.Size((int)pixel2, 40);
            labelNotUse2.BackColor = Color.Blue;
            labelNotUse2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelNotUse2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.pnlRoomUsage.Controls.Add(labelNotUse2);
        }

        /// <summary>
        /// Draws the two axis lines as 2 px bordered labels: a vertical one at x 16 from y 8 to
        /// 208, and a 700 px horizontal one just below it.
        /// </summary>
        private void showReportAxis(Panel thePanel)
        {
            Label labelRoomX;
            Label labelRoomY;

            labelRoomX = new Label();
            labelRoomX.BorderStyle = BorderStyle.FixedSingle;
            labelRoomX.Location = new System.Drawing.Point(16, 8);
            labelRoomX.Name = "labelRoomX";
            labelRoomX.Size = new System.Drawing.Size(2, 200);
            thePanel.Controls.Add(labelRoomX);

            labelRoomY = new Label();
            labelRoomY.BorderStyle = BorderStyle.FixedSingle;
            // Placed at the vertical line's height plus its top offset, so the two lines meet at
            // the bottom-left corner.
            labelRoomY.Location = new System.Drawing.Point(16, labelRoomX.Height + 8);
            labelRoomY.Name = "labelRoomY";
            labelRoomY.Size = new System.Drawing.Size(700, 2);
            thePanel.Controls.Add(labelRoomY);
        }

        /// <summary>
        /// A new room choice redraws only the usage panel, using the totals left by the last
        /// showReport.
        /// </summary>
        private void comboBoxRoomUsage_SelectedIndexChanged(object sender, EventArgs e)
        {
            showReportUsage();
        }
        private void comboBoxReportDay_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new day choice redraws only the day panel, using the totals and
            // assignedSectionCount left by the last showReport.
            showReportDay();
        }

        /// <summary>
        /// move section one slot up
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolMoveSectionOneSlotUp_Click(object sender, EventArgs e)
        {
            moveSectionOneSlot(true);
        }
        private void ToolMoveSectionOneSlotDown_Click(object sender, EventArgs e)
        {
            moveSectionOneSlot(false);
        }
        private void ToolMoveSectionUp_Click(object sender, EventArgs e)
        {
            moveSection(true);
        }
        private void ToolMoveSectionDown_Click(object sender, EventArgs e)
        {
            moveSection(false);
        }
        private void toolExcludeSection_Click(object sender, EventArgs e)
        {
            // true sets HideOutput on the clicked cell's courses and false clears it; both
            // handlers go through excludeIncludeSection.
            excludeIncludeSection(true);
        }
        private void toolIncludeSection_Click(object sender, EventArgs e)
        {
            excludeIncludeSection(false);
        }

        /// <summary>
        /// Master function to execute Exclude / Include routine
        /// </summary>
        /// <param name="aState"></param>
        private void excludeIncludeSection(bool aState)
        {
            // The target cell comes from the last stored mouse position (_mouseX, _mouseY) on the current
            // day's list, not from the menu's own location.
            int selectedPage = TabDayList.SelectedIndex;
            int subItemSelected = 0;
            string theContent;
            clsSlot theSlot = null;

            // DayScheduleList holds one ListView per day in tab order, so the selected tab index
            // picks the grid the mouse was over.
            ListView theList = (ListView)DayScheduleList[selectedPage];
            ListViewItem theItem = theList.GetItemAt(_mouseX, _mouseY);

            if (theItem != null)
            {
                // The x position is made relative to the row's left edge before
                // getColumnByPosition maps it to a sub-item index.
                int startPos = theItem.Bounds.Left;
                int nodeSlot = theItem.Index;
                subItemSelected = getColumnByPosition(_mouseX - startPos, theList);
                int theSlotID = getSlotByIndex(selectedPage, nodeSlot, subItemSelected);

                int tempVal = 0;

                // A negative column or slot ID means the click did not land on a usable cell, so
                // nothing changes.
                if ((subItemSelected >= 0) && (theSlotID >= 0))
                {
                    // This first lookup is replaced when the cell has content; getSlot then
                    // chooses the slot that actually holds the courses.
                    theSlot = (clsSlot)slotList[theSlotID];
                    theContent = theItem.SubItems[subItemSelected].Text;
                    // Only cells whose text is not a number are treated as holding courses; clicks
                    // on numeric cells do nothing.
                    if (!isNumber(theContent))
                    {
                        // tempVal is written by getSlot and is not used afterwards.
                        theSlot = getSlot(theItem, selectedPage, nodeSlot, subItemSelected, theContent, ref tempVal);

                        // When getSlot finds no slot, nothing is changed and the schedule is not
                        // marked dirty.
                        if (theSlot != null)
                        {
                            // Passing null as the section applies the state to every course in the
                            // slot.
                            excludeSectionBySlot(theSlot, aState, null);
                            MakeDirty();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Sets HideOutput on each course of theSlot, or only on selectedSection when one is given,
        /// and repaints every linked slot the course spans; the tree and list views are recoloured
        /// only for courses that are not excluded.
        /// </summary>
        private void excludeSectionBySlot(clsSlot theSlot, bool aState, clsSection selectedSection)
        {
            clsSection theSection;
            ListViewItem theItemView;
            int labelOutputNodeSlot, i;

            for (i = 0; i < theSlot.TotalCourse(); i++)
            {
                theSection = theSlot.GetCourse(i);
                if ((selectedSection == null) || (theSection == selectedSection))
                {
                    theSection.HideOutput = aState;
                    theItemView = theSection.ItemAtListView;
                    labelOutputNodeSlot = theSlot.slotID;

                    // The number of cells to repaint comes from CountLinkedSlots for the course's
                    // sectionDuration, starting at theSlot's own ID.
                    int totalSlot = CountLinkedSlots(theSection.sectionDuration);
                    for (int j = 0; j < totalSlot; j++)
                    {
                        // Each cell is first formatted with code 2 and then with the hide code 12
                        // or the course colour, so the second call decides the final look.
                        FormatItemAtSchedule(labelOutputNodeSlot, 2, false);

                        if (aState)
                        {
                            FormatItemAtSchedule(labelOutputNodeSlot, 12, false);

                            // Excluded sections are left as they are in the group tree and course
                            // list; only sections that are not excluded are greyed there.
                            if (!theSection.ExcludeSection)
                            {
                                theGroupTree.FormatSectionColor(theSection.sectionParent, theSection, 12);
                                SetNodeColor(theSection.ItemAtCourseGroupTreeView, 12);
                                theItemView.BackColor = System.Drawing.Color.WhiteSmoke;
                                theItemView.ForeColor = System.Drawing.Color.LightGray;
                            }
                        }
                        else
                        {
                            FormatItemAtSchedule(labelOutputNodeSlot, theSection.sectionColor, false);

                            if (!theSection.ExcludeSection)
                            {
                                theGroupTree.FormatSectionColor(theSection.sectionParent, theSection, theSection.sectionColor);
                                SetNodeColor(theSection.ItemAtCourseGroupTreeView, theSection.sectionColor);
                                theItemView.BackColor = System.Drawing.Color.White;
                                theItemView.ForeColor = System.Drawing.Color.Black;
                                UpdateSectionControlColorCounter();
                            }
                        }

                        // NextLinkedSlot returns -1 at the end of the chain; the ID is then kept,
                        // so any remaining iterations repaint the same cell.
                        int nextLabelOutputNodeSlot = NextLinkedSlot(labelOutputNodeSlot);
                        if (nextLabelOutputNodeSlot != -1)
                        {
                            labelOutputNodeSlot = nextLabelOutputNodeSlot;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Reapplies each section's saved state to the grid: highlight colour first, then hidden
        /// state, then excluded state, so the later formats are applied over the earlier ones.
        /// </summary>
        private void checkExcludeSection()
        {
            clsSection section = theSectionList.FirstNode();
            while (section != null)
            {
                // A colour code of 0 is what the clear handler passes, and such sections are not
                // highlighted again.
                if (section.sectionColor != 0)
                {
                    HighLightSection(section, section.sectionColor);
                }

                if (section.HideOutput)
                {
                    // A hidden section with slots is hidden cell by cell; one with no slots goes
                    // to FormatHiddenSection instead.
                    if (section.theSlot.Count > 0)
                    {
                        HideSectionSlots(section, section.HideOutput);
                    }
                    else
                    {
                        FormatHiddenSection(section, section.HideOutput);
                    }
                }

                if (section.ExcludeSection)
                {
                    ApplyExcludeStatus(section, section.ExcludeSection, false);
                }

                section = section.nextNode;
            }
        }
        /// <summary>
        /// Both counters are refreshed before checkExcludeSection reapplies the per-section
        /// formats.
        /// </summary>
        private void updateViewAlert()
        {
            updateScheduleControlCounter();
            UpdateSectionControlColorCounter();
            checkExcludeSection();
        }

        private void BtnFindLecturer_Click(object sender, EventArgs e)
        {
            getLecturerList();
        }

        /// <summary>
        /// Collects the lecturers of every course in the clicked cell's time column, across all
        /// rows of that column, and opens the lecturer picker with them as occupied.
        /// </summary>
        private void getLecturerList()
        {
            ArrayList occupiedLecturer = new ArrayList();
            int selectedPage = TabDayList.SelectedIndex;
            int maxRoomPerPage;
            int minRoomPerPage;

            int subItemSelected = 0;
            int i;
            string theContent;
            clsSlot theSlot = null;

            int labelOutputNodeSlot = 0;
            int nodeSlot;
            int theSlotID;

            ListView theList = (ListView)DayScheduleList[selectedPage];
            ListViewItem theItem = theList.GetItemAt(_mouseX, _mouseY);
            ListViewItem childItem;

            clsSection theSubSection = null;
            if (theItem != null)
            {
                int startPos = theItem.Bounds.Left;
                int nodeRow = theItem.Index;
                subItemSelected = getColumnByPosition(_mouseX - startPos, theList);
                theSlotID = getSlotByIndex(selectedPage, nodeRow, subItemSelected);
                int tempVal = 0;

                if (subItemSelected >= 0 && theSlotID >= 0)
                {
                    // The cell text is read through the slot ID decoding in GetContentAtSchedule
                    // rather than from theItem; both point at the same cell.
                    theContent = GetContentAtSchedule(theSlotID);
                    theSlot = (clsSlot)slotList[theSlotID];

                    if (!isNumber(theContent))
                    {
                        // A course that began in an earlier column is held by the slot of its
                        // first cell, which getSlot returns; tempVal gets that column.
                        theSlot = getSlot(theItem, selectedPage, nodeRow, subItemSelected, theContent, ref tempVal);
                    }
                    else
                    {
                        // For a numeric cell the clicked column is used as it is, since there is
                        // no earlier first cell to find.
                        tempVal = subItemSelected;
                    }

                    // theSlotID / TotalRoom() is the time column counted over all days, so min and
                    // max span the IDs of every row in that column. Example with 5 rooms: slot 47
                    // gives column 9 and IDs 45 to 49.
                    maxRoomPerPage = theSlotID / roomList.TotalRoom();
                    minRoomPerPage = maxRoomPerPage * roomList.TotalRoom();
                    maxRoomPerPage = maxRoomPerPage * roomList.TotalRoom() + roomList.TotalRoom() - 1;
                    // The clicked cell is not skipped, so lecturers already teaching there are in
                    // the list too, and a lecturer with two courses in the column is added twice.
                    for (i = minRoomPerPage; i <= maxRoomPerPage; i++)
                    {
                        theContent = GetContentAtSchedule(i);
                        if (!isNumber(theContent))
                        {
                            childItem = GetListViewItemAtSchedule(i);
                            nodeSlot = childItem.Index;
                            // Every ID in this range lies in the clicked column, so the clicked
                            // column index is passed for each row; labelOutputNodeSlot only
                            // receives what getSlot writes back.
                            clsSlot theClsTempSlot = getSlot(childItem, selectedPage, nodeSlot,
                                subItemSelected, theContent, ref labelOutputNodeSlot);
                            if (theClsTempSlot != null)
                            {
                                for (int z = 0; z < theClsTempSlot.TotalCourse(); z++)
                                {
                                    theSubSection = theClsTempSlot.GetCourse(z);
                                    if (theSubSection.theLecturer != null)
                                        occupiedLecturer.Add(theSubSection.theLecturer);
                                }
                            }
                        }
                    }
                    // tempVal is the course's first column found above, so the dialog and the
                    // later cell redraw work on that cell.
                    ViewLecturerList(occupiedLecturer, selectedPage, theItem, tempVal, theSlot);
                }
            }
        }
        /// <summary>
        /// Shows frmLecturerList modally. After OK with a lecturer chosen, it moves one course of
        /// aSlot to that lecturer if VerifyLecturerConflict passes, then updates the lists, the
        /// grid cell and both tree nodes.
        /// </summary>
        public void ViewLecturerList(ArrayList occupiedLecturer, int dayIndex,
            ListViewItem theItem, int subItemSelected, clsSlot aSlot)
        {
            clsSection sectionNeedsUpdate = null;
            clsLecturer newLecturer, oldLecturer;
            string subItemText = theItem.SubItems[subItemSelected].Text;
            
            // The result of the numeric text test is passed to the dialog as isEmpty.
            bool isEmpty = isNumber(subItemText);
            frmLecturerList theLec = new frmLecturerList(TabDayList,
                DayScheduleList, roomList, GeneralData, lecturerList, occupiedLecturer, isEmpty);
            theLec.ShowDialog();
            // Cancelling either dialog leaves every section and lecturer unchanged.
            if (theLec.DialogResult == DialogResult.OK)
            {
                if (theLec.lecturerReplace != null)
                {
                    bool updateLecturer = false;
                    // A slot with no courses matches neither branch, so updateLecturer stays false
                    // and nothing changes.
                    if (aSlot.TotalCourse() == 1)
                    {
                        // Only one course exists, no need to show prompt dialogbox

                        sectionNeedsUpdate = aSlot.GetCourse(0);
                        updateLecturer = true;
                    }
                    else if (aSlot.TotalCourse() > 1)
                    {
                        // show select course dialog box

                        frmSelectCourse sc = new frmSelectCourse(aSlot, "Select Course To Replace",
                            "The slot you are trying to replace has more than one courses.",
                            "Please select the course you would like the lecturer to be replaced",
                            "Replace Lecturer", "");
                        sc.ShowDialog();
                        if (sc.DialogResult == DialogResult.OK)
                        {
                            sectionNeedsUpdate = sc.theSection;
                            updateLecturer = true;
                        }
                    }

                    if (updateLecturer)
                    {
                        newLecturer = lecturerList.getLecturer(theLec.lecturerReplace);
                        // The check covers every course in aSlot over all its linked slots, not
                        // only the chosen section, and true lets it show its own error boxes.
                        if (VerifyLecturerConflict(aSlot, newLecturer, true))
                        {
                            // link the course with the new lecturer.
                            oldLecturer = sectionNeedsUpdate.theLecturer;
                            // The section is pointed at the new lecturer and added to that
                            // lecturer's taught list before the old link is removed.
                            sectionNeedsUpdate.theLecturer = newLecturer;
                            newLecturer.AddSectionTaught(sectionNeedsUpdate);
                            // disconnect the course from the old lecturer
                            if (oldLecturer != null)
                            {
                                if (oldLecturer.SectionTaught.Count == 1)
                                {
                                    // only one course exist, so just delete the lecturer
                                    lecturerList.DeleteNode(oldLecturer);
                                }
                                else
                                {
                                    // more than one course computed for old lecturer, 
                                    // disconnect the routine section with that lecturer
                                    oldLecturer.SectionTaught.Remove(sectionNeedsUpdate);
                                }
                            }

                            // After the swap, the lecturer list is rebuilt, the cell is redrawn
                            // from aSlot at subItemSelected, and both tree nodes get the
                            // showSectionWithLecturer text.
                            refreshLecturerList();
                            showList(isDisplayLecturer);

                            subInsertCourseIntoSchedule(aSlot, theItem, subItemSelected);
                            sectionNeedsUpdate.ItemAtTreeView.Text = sectionNeedsUpdate.showSectionWithLecturer();
                            sectionNeedsUpdate.ItemAtCourseGroupTreeView.Text = sectionNeedsUpdate.showSectionWithLecturer();
                            MakeDirty();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// This function checks whether the lecturer attached to the selected course has any time conflict
        /// at the current routine or at the cross checked local data.
        /// </summary>
        /// <param name="theSlot"></param>
        /// <param name="theLecturer"></param>
        public bool VerifyLecturerConflict(clsSlot theSlot, clsLecturer theLecturer, bool showAlert)
        {
            // Returns false at the first clash found. It returns true only when the grid has no
            // clash and, when cross-checking is enabled, the cross-check files have none either.
            int j;
            clsSlot slotTemp;
            clsSection sectionTemp, newSection;

            int maxRoomPerPage = -1;
            int minRoomPerPage = -1;
            int maxSlotID;
            int tempID;

            for (int theSlotCounter = 0; theSlotCounter < theSlot.TotalCourse(); theSlotCounter++)
            {
                /* ###CHECK WHETHER THE LECTURER HAS TEACHING DURATION CONFLICT */
                /* at the current routine */
                maxSlotID = theSlot.slotID;
                // pageIDX is the slot's time column over all days; min and max span every row of
                // that column, as in getLecturerList.
                int pageIDX = maxSlotID / roomList.TotalRoom();
                minRoomPerPage = pageIDX * roomList.TotalRoom();
                maxRoomPerPage = pageIDX * roomList.TotalRoom() + roomList.TotalRoom() - 1;

                int counter;
                int whileCounter;
                int currSlotID = theSlot.slotID;
                newSection = theSlot.GetCourse(theSlotCounter);
                // The course is checked once for each linked slot it spans, moving to the next
                // column after each pass.
                int sectionDuration = CountLinkedSlots(newSection.sectionDuration);
                for (whileCounter = 0; whileCounter < sectionDuration; whileCounter++)
                {
                    for (j = minRoomPerPage; j <= maxRoomPerPage; j++)
                    {
                        // The slot being changed is skipped, so its own courses are never compared
                        // with the new lecturer.
                        if (j != currSlotID)
                        {
                            slotTemp = (clsSlot)slotList[j];
                            // Positions in slotList can be null and are skipped.
                            if (slotTemp != null)
                            {
                                for (counter = 0; counter < slotTemp.TotalCourse(); counter++)
                                {
                                    sectionTemp = slotTemp.GetCourse(counter);

                                    if (sectionTemp != null)
                                    {
                                        if (sectionTemp.theLecturer != null)
                                        {
                                            // Lecturers are matched by equal getLecturerName
                                            // strings, not by object identity, so two lecturer
                                            // objects with the same name count as one.
                                            if (theLecturer.getLecturerName().Equals(
                                                sectionTemp.theLecturer.getLecturerName()))
                                            {
                                                if (showAlert)
                                                {
                                                    MessageBox.Show("The lecturer you are about to replace has time conflict at the subsequent slot. " +
                                                        "The lecturer is\n" + sectionTemp.theLecturer.getLecturerName() +
                                                        ". Please choose another lecturer.", "Delete Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                                return false;
                                            }
                                        }
                                    }
                                }

                                // The slot's overlap list is checked in the same way as its course
                                // list, with the same alert and result.
                                for (counter = 0; counter < slotTemp.TotalOverlapCourse(); counter++)
                                {
                                    sectionTemp = slotTemp.GetOverlapCourse(counter);
                                    if (sectionTemp != null)
                                    {
                                        if (sectionTemp.theLecturer != null)
                                        {
                                            if (theLecturer.getLecturerName().Equals(
                                                sectionTemp.theLecturer.getLecturerName()))
                                            {
                                                if (showAlert)
                                                {
                                                    MessageBox.Show("The lecturer you are about to replace has time conflict at the subsequent slot. " +
                                                        "The lecturer is\n" + sectionTemp.theLecturer.getLecturerName() +
                                                        ". Please choose another lecturer.", "Delete Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                                return false;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // NextLinkedSlot gives -1 at the end of the chain; the column then stays as it
                    // is, and later passes repeat the same scan.
                    tempID = NextLinkedSlot(maxSlotID);
                    if (tempID != -1)
                    {
                        // currSlotID advances along the same chain as maxSlotID, so the skipped ID
                        // is always the current link of theSlot's chain.
                        currSlotID = NextLinkedSlot(currSlotID);
                        maxSlotID = tempID;
                        pageIDX = maxSlotID / roomList.TotalRoom();
                        minRoomPerPage = pageIDX * roomList.TotalRoom();
                        maxRoomPerPage = pageIDX * roomList.TotalRoom() + roomList.TotalRoom() - 1;
                    }
                }
            }

            // Cross-checking runs only when GeneralData.doNotCrossCheck is false and ttVersion is
            // 1.
            if (!GeneralData.doNotCrossCheck && ttVersion == 1)
            {
                /* current local data */
                OpenCrossCheckFiles();

                if (!IsLecturerFreeInCrossCheckSchedules(theSlot, theLecturer))
                {
                    if (showAlert)
                    {
                        MessageBox.Show("Cross checking files shows that one of the courses you are about to add has lecturer time conflict.",
                            "Manual Add Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // The files are closed on both the clash path and the clear path before
                    // returning.
                    CloseCrossCheckFiles();
                    return false;
                }

                CloseCrossCheckFiles();
            }

            return true;
        }

        /// <summary>
        /// Decodes a flat slot ID into day, row and column and returns that cell's text. Example
        /// with 5 rooms and 8 slots a day: ID 47 is in day 1 and row 47 % 5 = 2. It lies in the
        /// second column block (45 to 49), so location is 1 and sub-item 2 is read.
        /// </summary>
        public string GetContentAtSchedule(int aNodeSlot)
        {
            int page, location, i;
            int counter = 0;

            // The row is the ID modulo the room count; this works because every day block and
            // every column block starts at a multiple of TotalRoom().
            page = aNodeSlot % roomList.TotalRoom();

            for (i = 0; i < DayScheduleList.Count; i++)
            {
                counter = counter + (roomList.TotalRoom() * GeneralData.TotalSlots(i));

                if (counter > aNodeSlot)
                    break;
            }
            // Subtracting the last added day block leaves counter at the first ID of day i, where
            // the column search starts.
            counter = counter - (roomList.TotalRoom() * GeneralData.TotalSlots(i));

            for (location = 0; location < GeneralData.TotalSlots(i); location++)
            {
                counter = counter + (roomList.TotalRoom());

                if (counter > aNodeSlot)
                    break;
            }

            ListView theList = (ListView)DayScheduleList[i];
            // Sub-item 0 is not a time column, so time column location is read at location + 1.
            return theList.Items[page].SubItems[location + 1].Text;
        }
        /// <summary>
        /// Uses the same day and row decoding as GetContentAtSchedule but returns the whole row
        /// item; the column search does not change the result.
        /// </summary>
        public ListViewItem GetListViewItemAtSchedule(int aNodeSlot)
        {
            int page, location, i;
            int counter = 0;

            page = aNodeSlot % roomList.TotalRoom();

            for (i = 0; i < DayScheduleList.Count; i++)
            {
                counter = counter + (roomList.TotalRoom() * GeneralData.TotalSlots(i));

                if (counter > aNodeSlot)
                    break;
            }
            counter = counter - (roomList.TotalRoom() * GeneralData.TotalSlots(i));

            for (location = 0; location < GeneralData.TotalSlots(i); location++)
            {
                counter = counter + (roomList.TotalRoom());

                if (counter > aNodeSlot)
                    break;
            }

            ListView theList = (ListView)DayScheduleList[i];
            return theList.Items[page];
        }
        private void toolHighlightSectionClear_Click(object sender, EventArgs e)
        {
            highLightSection(0);
        }
        /// <summary>
        /// Applies colour code colorID to every course in the clicked cell's slot through
        /// HighLightSection; the handlers below pass 5 to 11 for the colours and 0 to clear.
        /// </summary>
        private void highLightSection(int colorID)
        {
            int selectedPage = TabDayList.SelectedIndex;
            int subItemSelected = 0;
            string theContent;
            clsSlot theSlot = null;

            ListView theList = (ListView)DayScheduleList[selectedPage];
            ListViewItem theItem = theList.GetItemAt(_mouseX, _mouseY);

            if (theItem != null)
            {
                int startPos = theItem.Bounds.Left;
                int nodeSlot = theItem.Index;
                subItemSelected = getColumnByPosition(_mouseX - startPos, theList);
                int theSlotID = getSlotByIndex(selectedPage, nodeSlot, subItemSelected);

                int tempVal = 0;
                int i;

                if ((subItemSelected >= 0) && (theSlotID >= 0))
                {
                    theSlot = (clsSlot)slotList[theSlotID];
                    theContent = theItem.SubItems[subItemSelected].Text;
                    if (!isNumber(theContent))
                    {
                        // As elsewhere, getSlot picks the slot that holds the cell's courses, so a
                        // click on any cell of a course colours the whole course.
                        theSlot = getSlot(theItem, selectedPage, nodeSlot,
                            subItemSelected, theContent, ref tempVal);

                        if (theSlot != null)
                        {
                            clsSection sectionClicked;
                            for (i = 0; i < theSlot.TotalCourse(); i++)
                            {
                                sectionClicked = theSlot.GetCourse(i);
                                HighLightSection(sectionClicked, colorID);
                            }
                            // The schedule is marked dirty only when a slot was found and its
                            // courses were recoloured.
                            MakeDirty();
                        }
                    }
                }
            }
        }
        private void toolHighlightSectionPink_Click(object sender, EventArgs e)
        {
            highLightSection(5);
        }
        private void toolHighlightSectionYellow_Click(object sender, EventArgs e)
        {
            highLightSection(6);
        }
        private void toolHighlightSectionBlue_Click(object sender, EventArgs e)
        {
            highLightSection(7);
        }
        private void toolHighlightSectionOrange_Click(object sender, EventArgs e)
        {
            highLightSection(8);
        }
        private void toolHighlightSectionGreen_Click(object sender, EventArgs e)
        {
            highLightSection(9);
        }
        private void toolHighlightSectionViolet_Click(object sender, EventArgs e)
        {
            highLightSection(10);
        }
        private void toolHighlightSectionPurple_Click(object sender, EventArgs e)
        {
            highLightSection(11);
        }

        /// <summary>
        /// remember the text box value before it is edited
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBreakDescription_Enter(object sender, EventArgs e)
        {
            txtBreakDescription.Tag = txtBreakDescription.Text;
        }
    }
}
