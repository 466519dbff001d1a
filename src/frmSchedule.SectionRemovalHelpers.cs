using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Scheduler
{
    public partial class frmSchedule : Form
    {
        /// <summary>
        /// Ends the rows of one split cell group with a row labelled text and blank cells, as wide
        /// as the first row, so the groups stay apart in the export.
        /// </summary>
        private void AddEmptyItem(ArrayList theList, string text)
        {
            ListViewItem first = (ListViewItem)theList[0];
            theList.Add(CreateEmptyListViewItem(first.SubItems.Count, text));
        }

        /// <summary>
        /// The start time of a slot header ("hh:mm AM - hh:mm PM", or its first 8 characters),
        /// written as FormatTime writes it. Any other text (the "Room" or "Day" label) is kept.
        /// </summary>
        private string GetTimeString(string theText)
        {
            if (theText.Length >= 8 && theText[2] == ':' &&
                (theText.Substring(6, 2).Equals("AM") || theText.Substring(6, 2).Equals("PM")))
            {
                return FormatTime(GetTimeSec(theText));
            }
            return theText;
        }

        /// <summary>
        /// Takes the section out of every slot it covers (its first slot and the overlap slots
        /// after it), keeping its own slot list so the caller can still redraw that cell.
        /// </summary>
        private void removeSectionFromSchedule(clsSection aSection)
        {
            if (aSection.theSlot.Count > 0)
            {
                int slotID = (int)aSection.theSlot[0];
                doRemoveSectionFromSlot(aSection, (clsSlot)slotList[slotID]);
                int total = CountLinkedSlots(aSection.sectionDuration);
                int nextSlot = NextLinkedSlot(slotID);
                for (int i = 1; i < total && nextSlot != -1; i++)
                {
                    doRemoveSectionOverlapFromSlot(aSection, (clsSlot)slotList[nextSlot]);
                    nextSlot = NextLinkedSlot(nextSlot);
                }
                // assignedSectionCount counts the sections placed in the timetable.
                assignedSectionCount--;
            }
        }

        /// <summary>
        /// Shows the section's lock state in the section list (grey when locked) and keeps lockList,
        /// the sorted list of locked slots, in step for every slot the section covers.
        /// </summary>
        private void lockSectionListView(clsSection aSection, bool lockStatus)
        {
            if (lockStatus)
                aSection.ItemAtListView.BackColor = Color.LightGray;
            else
                aSection.ItemAtListView.BackColor = Color.White;
            if (aSection.theSlot.Count > 0)
            {
                int slotID = (int)aSection.theSlot[0];
                int total = CountLinkedSlots(aSection.sectionDuration);
                for (int i = 0; i < total; i++)
                {
                    removeSlot(slotID, lockList);
                    if (lockStatus)
                        lockList.Add(slotID);
                    int nextSlot = NextLinkedSlot(slotID);
                    if (nextSlot != -1)
                        slotID = nextSlot;
                }
                lockList.Sort();
            }
        }

        /// <summary>
        /// Paints the excluded slots and then the locked slots of the day tabs again, after a
        /// change has reset cells to their plain format.
        /// </summary>
        private void FormatItemAtTabControl2()
        {
            colorExcludedSlots();
            colorLockedSlots();
        }

        /// <summary>
        /// Turns the timetable window's hints (the tool tips of the course and lecturer views) on
        /// or off.
        /// </summary>
        private void ShowHint(bool show)
        {
            CourseViewToolTip.Active = show;
            LecturerViewToolTip.Active = show;
        }
    }
}
