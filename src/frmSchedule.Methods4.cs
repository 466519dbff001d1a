using System;
using System.Collections;
using System.Windows.Forms;

namespace Scheduler
{
    public partial class frmSchedule : Form
    {
        /// <summary>
        /// A break comes before the time column of currSlot, so a section next to it cannot sit in
        /// an earlier column: every position in a column before it leaves removedPos.
        /// </summary>
        private void cer(int currSlot, ArrayList removedPos)
        {
            int column = currSlot / roomList.TotalRoom();
            for (int pos = 0; pos < removedPos.Count; )
            {
                if ((int)removedPos[pos] / roomList.TotalRoom() < column)
                {
                    removedPos.RemoveAt(pos);
                    continue;
                }
                pos++;
            }
        }

        /// <summary>
        /// A break follows the time column of currSlot, so a section next to it cannot sit in a
        /// later column: every position in a column after it leaves removedPos.
        /// </summary>
        private void ces(int currSlot, ArrayList removedPos)
        {
            int column = currSlot / roomList.TotalRoom();
            for (int pos = 0; pos < removedPos.Count; )
            {
                if ((int)removedPos[pos] / roomList.TotalRoom() > column)
                {
                    removedPos.RemoveAt(pos);
                    continue;
                }
                pos++;
            }
        }
    }
}
