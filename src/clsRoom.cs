/*
 * Holds one room's details and its links to UI elements, and builds the text shown for the room in
 * lists and combined displays.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Runtime;
using System.Drawing;

namespace Scheduler
{	
    public class clsRoom : IDisposable
    {
        public int RoomID;
        public string RoomCode="";
        public string RoomName = "";
		public int RoomCapacity;
		public string RoomType="";
		public string RoomDescription="";
        public ListViewItem ItemAtListView;
        public ListViewItem ItemAtRoomListView;
        /// <summary>
        /// Only the three-argument constructor creates this list; the parameterless constructor
        /// leaves it null.
        /// </summary>
        public ArrayList theDay;
        public int occupancy;
        public bool hideOutput;
        public clsRoomGroup roomGroup;
        public TreeNode ItemAtRoomGroupTreeView;

        public clsRoom()
        {
        }
		
		public clsRoom(int ID,string aCode,string aName)
		{
			RoomID=ID;
			RoomCode=aCode;
			RoomName=aName;
			theDay=new ArrayList();
		}
		/// <summary>
		/// Releases nothing itself; it only suppresses finalization.
		/// </summary>
		public void Dispose()
		{
			GC.SuppressFinalize(this);
		}

        public string getRoomText()
        {
            string data;
            // All three parts are always joined with hyphens, even when RoomType is empty.
            data = RoomCode + "-" + RoomCapacity.ToString() + "-" + RoomType;
            return data;
        }

        public void AddToListView(ListView aList)
        {
            int totalitem;
            ListViewItem item;
            // The row number is one more than the current item count, so it matches the row's
            // position only when rooms are appended in order to a list that starts empty.
            totalitem = aList.Items.Count + 1;
            item = new ListViewItem(totalitem.ToString(), 0);
            item.SubItems.Add(RoomCode);
            item.SubItems.Add(RoomName);
            item.SubItems.Add(RoomType);
            item.SubItems.Add(RoomCapacity.ToString());
            item.Tag = this;
            ItemAtListView = item;
            if (hideOutput)
            {
                item.ForeColor = Color.LightGray;
            }
            aList.Items.AddRange(new ListViewItem[] { item });
            // Both references are set to the same item.
            ItemAtRoomListView = item;
        }

        /// <summary>
        /// For example, code R1, name Lab, type T and capacity 30 with all flags true gives "R1 -
        /// Lab (T): 30". The name is skipped when it is empty, but the type is added even when it
        /// is empty.
        /// </summary>
        public string getRoomTextDisplay(bool rType, bool rCapacity, bool rName)
        {
            string data = RoomCode;
            if (rName && !RoomName.Equals(""))
                data = data + " - " + RoomName;
            if (rType)
                data = data + " (" + RoomType + ")";
            if (rCapacity)
                data = data + ": " + RoomCapacity.ToString();
            return data;
        }

	}
}
