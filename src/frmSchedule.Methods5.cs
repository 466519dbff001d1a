using System;
using System.Collections;
using System.Windows.Forms;

namespace Scheduler
{
    public partial class frmSchedule : Form
    {
        /// <summary>
        /// Keeps the failure list in step with the sections. Rows of sections that now hold a slot
        /// are dropped; with rebuild, every included section without a slot that has no row yet is
        /// added with its last failure reason. Rows are numbered from 1 and Tag keeps the count,
        /// as the list's counter.
        /// </summary>
        private void buildConflictList(bool rebuild)
        {
            int i;
            ArrayList listed = new ArrayList();
            for (i = 0; i < ayg.Items.Count; i++)
            {
                clsSection aSection = (clsSection)ayg.Items[i].Tag;
                if (aSection.theSlot.Count > 0)
                {
                    aSection.errorMessage = "";
                    ayg.Items.RemoveAt(i);
                    i--;
                }
                else
                {
                    listed.Add(aSection);
                }
            }
            if (rebuild)
            {
                for (clsSection aSection = theSectionList.FirstNode(); aSection != null; aSection = aSection.nextNode)
                {
                    if (aSection.theSlot.Count == 0 && !aSection.ExcludeSection && !listed.Contains(aSection))
                    {
                        ListViewItem aItem = new ListViewItem("", 0);
                        aItem.SubItems.Add(aSection.CourseCode);
                        aItem.SubItems.Add(aSection.CourseName);
                        aItem.SubItems.Add(aSection.sectionName);
                        aItem.SubItems.Add(aSection.errorMessage);
                        aItem.Tag = aSection;
                        ayg.Items.Add(aItem);
                    }
                }
            }
            for (i = 0; i < ayg.Items.Count; i++)
            {
                ayg.Items[i].SubItems[0].Text = (i + 1).ToString();
            }
            ayg.Tag = ayg.Items.Count;
        }

        /// <summary>
        /// The failure list's menu acts on its rows, so its items are enabled only while the list
        /// holds any.
        /// </summary>
        private void refreshConflictMenuSet()
        {
            if (ayg.ContextMenu != null)
            {
                foreach (MenuItem anItem in ayg.ContextMenu.MenuItems)
                {
                    anItem.Enabled = ayg.Items.Count > 0;
                }
            }
        }
    }
}
