using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Scheduler
{
    public partial class frmSchedule : Form
    {
        /// <summary>
        /// Resets the report figures before a report counts them again: assignedSectionCount, the sections placed,
        /// and each day's totals go back to 0, and each day tab's count and every room's occupancy are
        /// counted afresh.
        /// </summary>
        private void clearReportData()
        {
            assignedSectionCount = 0;
            for (int i = 0; i < theIntConstraint.totalItem(); i++)
            {
                clsSchedule aSchedule = (clsSchedule)theIntConstraint.getItem(i);
                aSchedule.totalInDay = 0;
                for (int j = 0; j < aSchedule.totalInTimeSlot.totalItem(); j++)
                    aSchedule.totalInTimeSlot.updateItem(0, j);
            }
            updateScheduleControlCounter();
            initRoomOccupancy();
        }

        /// <summary>
        /// The position in theIntConstraint of the day whose title is given, or -1 when no day has it.
        /// </summary>
        private int getScheduleIndex(string scheduleTitle)
        {
            for (int i = 0; i < theIntConstraint.totalItem(); i++)
            {
                clsSchedule aSchedule = (clsSchedule)theIntConstraint.getItem(i);
                if (aSchedule.scheduleTitle.Equals(scheduleTitle))
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Counts again, on each day tab's Tag, the sections that start on that day.
        /// </summary>
        private void updateScheduleControlCounter()
        {
            for (int i = 0; i < TabDayList.TabPages.Count; i++)
            {
                TabDayList.TabPages[i].Tag = 0;
            }
            for (clsSection aSection = theSectionList.FirstNode(); aSection != null; aSection = aSection.nextNode)
            {
                if (aSection.theSlot.Count > 0)
                    updateTabPageTotalCourse((int)aSection.theSlot[0], true);
            }
        }

        /// <summary>
        /// Gives every row of the section list the colours of its section's state, as the lock,
        /// hide and exclude commands set them: a grey background when locked, a pale one with grey
        /// text when hidden, grey text when excluded, and black on white otherwise.
        /// </summary>
        private void UpdateSectionControlColorCounter()
        {
            for (clsSection aSection = theSectionList.FirstNode(); aSection != null; aSection = aSection.nextNode)
            {
                ListViewItem anItem = aSection.ItemAtListView;
                if (aSection.isLock)
                    anItem.BackColor = Color.LightGray;
                else if (aSection.HideOutput)
                    anItem.BackColor = Color.WhiteSmoke;
                else
                    anItem.BackColor = Color.White;

                if (aSection.HideOutput || aSection.ExcludeSection)
                    anItem.ForeColor = Color.LightGray;
                else
                    anItem.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Moves the sections of the clicked cell to the room in the row just above (up) or below.
        /// </summary>
        private void moveSectionOneSlot(bool up)
        {
            moveSection(up, 1);
        }

        /// <summary>
        /// Moves the sections of the clicked cell to the nearest room above (up) or below that is
        /// free for their whole duration.
        /// </summary>
        private void moveSection(bool up)
        {
            moveSection(up, roomList.TotalRoom());
        }

        /// <summary>
        /// Moves the sections that start in the clicked cell of the current day to another room
        /// at the same time, at most maxRows rows up or down, taking the first room whose slots
        /// are empty and not excluded for the longest section's duration. The time stays, so no
        /// lecturer or group rule changes; locked sections are not moved.
        /// </summary>
        private void moveSection(bool up, int maxRows)
        {
            int selectedPage = TabDayList.SelectedIndex;
            ListView theList = (ListView)DayScheduleList[selectedPage];
            ListViewItem theItem = theList.GetItemAt(_mouseX, _mouseY);
            if (theItem == null)
                return;

            int column = getColumnByPosition(_mouseX - theItem.Bounds.Left, theList);
            // Column 0 is the room name; an empty cell shows only its slot number.
            if (column < 1 || isNumber(theItem.SubItems[column].Text))
                return;
            int startColumn = 0;
            clsSlot theSlot = getSlot(theItem, selectedPage, theItem.Index, column, theItem.SubItems[column].Text, ref startColumn);
            if (theSlot == null || theSlot.TotalCourse() == 0)
                return;

            int i;
            for (i = 0; i < theSlot.TotalCourse(); i++)
            {
                if (theSlot.GetCourse(i).isLock)
                {
                    MessageBox.Show("Section " + theSlot.GetCourse(i).showSection() + " is locked.\nPlease unlock the section before moving it.",
                        "Move Section", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // Within a time column the rooms follow each other, so the next row's slot is one
            // slot ID further.
            int step = up ? -1 : 1;
            int totalSlot = CountLinkedSlots(theSlot.GetMaxDuration().sectionDuration);
            int target = -1;
            for (int rows = 1; rows <= maxRows && target == -1; rows++)
            {
                int newRow = theItem.Index + step * rows;
                if (newRow < 0 || newRow >= roomList.TotalRoom())
                    break;

                int candidate = theSlot.slotID + step * rows;
                int slotID = candidate;
                bool free = true;
                for (i = 0; i < totalSlot && free; i++)
                {
                    clsSlot aSlot = (clsSlot)slotList[slotID];
                    if (aSlot.TotalCourse() > 0 || aSlot.TotalOverlapCourse() > 0 ||
                        findAnySlot(slotID, 0, slotExcluded.Count - 1, slotExcluded) != -1)
                    {
                        free = false;
                    }
                    slotID = NextLinkedSlot(slotID);
                    if (slotID == -1)
                        break;
                }
                if (free)
                    target = candidate;
            }

            if (target == -1)
            {
                MessageBox.Show("There is no free room " + (up ? "above" : "below") + " for the whole duration of the section.",
                    "Move Section", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            ArrayList moving = new ArrayList();
            for (i = 0; i < theSlot.TotalCourse(); i++)
            {
                moving.Add(theSlot.GetCourse(i));
            }
            for (i = 0; i < moving.Count; i++)
            {
                clsSection aSection = (clsSection)moving[i];
                aSection.theSlot.Clear();
                aSection.theSlot.Add(target);
            }
            // The grid and the slots are rebuilt from the sections' start slots.
            RefreshScheduleGrid(false);
            MakeDirty();
        }
    }
}
