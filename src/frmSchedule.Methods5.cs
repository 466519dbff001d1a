using System;
using System.Windows.Forms;

namespace Scheduler
{
    public partial class frmSchedule : Form
    {
        /// <summary>
        /// Keeps the failure list in step with the sections: cdq drops the rows of sections that
        /// now hold a slot. Nothing sets firstTime, so the list is never rebuilt here.
        /// </summary>
        private void buildConflictList(bool rebuild)
        {
            cdq();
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
