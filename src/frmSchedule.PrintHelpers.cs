using System;
using System.Collections;
using System.Windows.Forms;

namespace Scheduler
{
    public partial class frmSchedule : Form
    {
        /// <summary>
        /// True when fewer than two lecturer-name columns are chosen for the printed course list,
        /// so the one chosen can be headed "Lecturer" (hasSingleLecturerNameColumn does the same for the lecturer list).
        /// </summary>
        private bool chAutoCorrect()
        {
            int count = 0;
            for (int index = 0; index < courseListColumns.Count; index++)
            {
                string columnName = (string)courseListColumns[index];
                if (columnName.Equals("Lecturer Short Name") || columnName.Equals("Lecturer Long Name"))
                {
                    count = count + 1;
                }
            }
            return count < 2;
        }

        /// <summary>
        /// Puts the rows of every printed day table in room code order (the order sortRoom gives
        /// the room list); rows with the same code keep their order.
        /// </summary>
        private void getCurrectRoomOrder(ArrayList tempDayScheduleList)
        {
            for (int i = 0; i < tempDayScheduleList.Count; i++)
            {
                ListView table = (ListView)tempDayScheduleList[i];
                ArrayList rows = new ArrayList();
                for (int j = 0; j < table.Items.Count; j++)
                {
                    ListViewItem row = table.Items[j];
                    int k = 0;
                    while (k < rows.Count && ((ListViewItem)rows[k]).Text.CompareTo(row.Text) <= 0)
                    {
                        k++;
                    }
                    rows.Insert(k, row);
                }
                table.Items.Clear();
                for (int j = 0; j < rows.Count; j++)
                {
                    table.Items.Add((ListViewItem)rows[j]);
                }
            }
        }
    }
}
