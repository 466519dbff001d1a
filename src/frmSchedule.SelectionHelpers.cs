using System;
using System.Collections;
using System.Windows.Forms;

namespace Scheduler
{
    public partial class frmSchedule : Form
    {
        /// <summary>
        /// Stops the constraint tree from repainting while a paste moves many nodes, and rebuilds it
        /// so that the clones just added under the root have their tree items; end_tree_update
        /// must follow.
        /// </summary>
        private void begin_tree_update()
        {
            groupTree.BeginUpdate();
            theGroupTree.RefreshGroupTree(groupTree);
        }

        private void end_tree_update()
        {
            groupTree.EndUpdate();
        }

        /// <summary>
        /// Lets the day grids select more than one room row at a time (or only one again).
        /// </summary>
        private void setMultipleSlot(bool multiple)
        {
            for (int i = 0; i < DayScheduleList.Count; i++)
            {
                ListView aListView = (ListView)DayScheduleList[i];
                aListView.MultiSelect = multiple;
            }
        }

        /// <summary>
        /// Selects in the section list every section the lecturer teaches, after clearing the
        /// selection that was there.
        /// </summary>
        private void showAssignedCourse(clsLecturer aLecturer)
        {
            unselectment();
            for (int i = 0; i < aLecturer.SectionTaught.Count; i++)
            {
                clsSection aSection = (clsSection)aLecturer.SectionTaught[i];
                aSection.ItemAtListView.Selected = true;
                aSection.ItemAtListView.EnsureVisible();
            }
            courseList.Focus();
        }

        /// <summary>
        /// Clears the selection of the section list.
        /// </summary>
        private void unselectment()
        {
            for (int i = 0; i < courseList.Items.Count; i++)
            {
                courseList.Items[i].Selected = false;
            }
        }
    }
}
