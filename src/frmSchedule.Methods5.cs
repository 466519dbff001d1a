using System;
using System.Collections;
using System.Windows.Forms;

namespace Scheduler
{
    public partial class frmSchedule : Form
    {
        /// <summary>
        /// Fits every tree view the form has created (kept in createdTreeViews) to the height of
        /// its visible nodes, so that trees stacked one under another show all their nodes.
        /// </summary>
        private void AdjustAllCreatedTreeViewHeight(ArrayList createdTreeViews)
        {
            for (int i = 0; i < createdTreeViews.Count; i++)
            {
                TreeView aTree = (TreeView)createdTreeViews[i];
                int visibleNodes = 0;
                if (aTree.Nodes.Count > 0)
                {
                    for (TreeNode aNode = aTree.Nodes[0]; aNode != null; aNode = aNode.NextVisibleNode)
                        visibleNodes++;
                }
                // One extra row keeps the last node clear of the border.
                aTree.Height = (visibleNodes + 1) * aTree.ItemHeight;
            }
        }

        /// <summary>
        /// Clears the selection in every day grid once its cells have been redrawn, so no cell
        /// stays marked for a section that may have moved.
        /// </summary>
        private void resetDataGridViewSelection()
        {
            for (int i = 0; i < DayScheduleList.Count; i++)
            {
                ListView aGrid = (ListView)DayScheduleList[i];
                aGrid.SelectedItems.Clear();
            }
        }

        /// <summary>
        /// Rebuilds the section list view after sections were placed by hand, in the view (with or
        /// without lecturers) the user last chose, so the slot columns show the new placing.
        /// </summary>
        private void insertCourseIntoListView()
        {
            showList(isDisplayLecturer);
        }

        /// <summary>
        /// Keeps the conflict list in step with the sections. Rows of sections that now hold a slot
        /// are dropped; with rebuild, every included section without a slot that has no row yet is
        /// added with its last failure reason. Rows are numbered from 1 and Tag keeps the count,
        /// as the list's counter.
        /// </summary>
        private void buildConflictList(bool rebuild)
        {
            int i;
            ArrayList listed = new ArrayList();
            for (i = 0; i < conflictListView.Items.Count; i++)
            {
                clsSection aSection = (clsSection)conflictListView.Items[i].Tag;
                if (aSection.theSlot.Count > 0)
                {
                    aSection.errorMessage = "";
                    conflictListView.Items.RemoveAt(i);
                    i--;
                }
                else
                {
                    listed.Add(aSection);
                }
            }
            if (rebuild)
            {
                for (clsSection aSection = axo.FirstNode(); aSection != null; aSection = aSection.nextNode)
                {
                    if (aSection.theSlot.Count == 0 && !aSection.ExcludeSection && !listed.Contains(aSection))
                    {
                        ListViewItem aItem = new ListViewItem("", 0);
                        aItem.SubItems.Add(aSection.CourseCode);
                        aItem.SubItems.Add(aSection.CourseName);
                        aItem.SubItems.Add(aSection.sectionName);
                        aItem.SubItems.Add(aSection.errorMessage);
                        aItem.Tag = aSection;
                        conflictListView.Items.Add(aItem);
                    }
                }
            }
            for (i = 0; i < conflictListView.Items.Count; i++)
            {
                conflictListView.Items[i].SubItems[0].Text = (i + 1).ToString();
            }
            conflictListView.Tag = conflictListView.Items.Count;
        }

        /// <summary>
        /// The conflict list's menu acts on its rows, so its items are enabled only while the list
        /// holds any.
        /// </summary>
        private void refreshConflictMenuSet()
        {
            if (conflictListView.ContextMenu != null)
            {
                foreach (MenuItem anItem in conflictListView.ContextMenu.MenuItems)
                {
                    anItem.Enabled = conflictListView.Items.Count > 0;
                }
            }
        }
    }
}
