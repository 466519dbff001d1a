using System;
using System.Windows.Forms;

namespace Scheduler
{
    public partial class frmSchedule : Form
    {
        /// <summary>
        /// Keeps the failure list in step with the sections: removePlacedFromFailureList drops the rows of sections that
        /// now hold a slot. Nothing sets firstTime, so the list is never rebuilt here.
        /// </summary>
        private void buildConflictList(bool rebuild)
        {
            removePlacedFromFailureList();
        }

        /// <summary>
        /// The failure list's menu acts on its rows, so its items are enabled only while the list
        /// holds any.
        /// </summary>
        private void refreshConflictMenuSet()
        {
            if (failureList.ContextMenu != null)
            {
                foreach (MenuItem anItem in failureList.ContextMenu.MenuItems)
                {
                    anItem.Enabled = failureList.Items.Count > 0;
                }
            }
        }
    }
}
