namespace Scheduler
{
    using System;
    using System.Collections;
    using System.Windows.Forms;

    public partial class frmSchedule : Form
    {
        /// <summary>
        /// Switches the custom date pickers and the add-day button. The list of custom days is
        /// left to the caller, so checks can still be changed while the range is locked.
        /// </summary>
        private void enableCustomSetting(bool enable)
        {
            CustomDateFrom.Enabled = enable;
            CustomDateTo.Enabled = enable;
            cmdAddCustomDay.Enabled = enable;
        }

        /// <summary>
        /// Sizes the columns of the course, lecturer and room lists after they have been filled.
        /// </summary>
        private void displayColumn()
        {
            CourseListHeaderSizeAdjustment();
            LecturerListHeaderSizeAdjustment();
            RoomHeaderSizeAdjustment();
        }

        /// <summary>
        /// Counts the slots that hold more than one section once every section is in its slots:
        /// totalDirectSlot counts slots where two sections start together, totalOverlapSlot the
        /// others, where a section runs on into a slot that another section also uses.
        /// </summary>
        private void HandleOverlap()
        {
            totalOverlapSlot = 0;
            totalDirectSlot = 0;
            for (int i = 0; i < slotList.Count; i++)
            {
                var aSlot = (clsSlot)slotList[i];
                if (aSlot.TotalCourse() > 1)
                    totalDirectSlot++;
                else if (aSlot.TotalCourse() + aSlot.TotalOverlapCourse() > 1)
                    totalOverlapSlot++;
            }
        }

        /// <summary>
        /// Shows every lecturer with the sections taught.
        /// </summary>
        private void lecturerListUp()
        {
            var aForm = new frmLecturerList(lecturerList);
            aForm.ShowDialog();
        }

        /// <summary>
        /// The excluded slot list must be sorted first. A slot read twice from a file is kept once,
        /// as the exclude commands keep it.
        /// </summary>
        private void RefreshExcludedSlotList()
        {
            for (int i = slotExcluded.Count - 1; i > 0; i--)
            {
                if ((int)slotExcluded[i] == (int)slotExcluded[i - 1])
                    slotExcluded.RemoveAt(i);
            }
        }

        /// <summary>
        /// Rebuilds the lecturers' taught sections from the section list, so each lecturer holds
        /// the listed section objects once. With clearFirst every lecturer's list is emptied before.
        /// </summary>
        private void UpdateLecturerBasedOnSectionList(bool clearFirst)
        {
            if (clearFirst)
            {
                for (clsLecturer aLecturer = lecturerList.FirstNode(); aLecturer != null; aLecturer = aLecturer.nextNode)
                    aLecturer.SectionTaught.Clear();
            }
            for (clsSection aSection = theSectionList.FirstNode(); aSection != null; aSection = aSection.nextNode)
            {
                if (aSection.theLecturer != null && !aSection.theLecturer.SectionTaught.Contains(aSection))
                    aSection.theLecturer.AddSectionTaught(aSection);
            }
        }
    }
}
