using System;
using System.Collections;

namespace Scheduler
{
	/// <summary>
	/// Picks the rooms to hide. selectedRooms and unselectedRooms hold room codes; rooms hidden
	/// now start in the Hidden list.
	/// </summary>
	public class frmSelectRoom : frmSelectFew
	{
		public ArrayList selectedRooms;
		public ArrayList unselectedRooms;

		public frmSelectRoom(clsRoomList roomList)
		{
			this.Text = "Hide / Show Rooms";
			for (int i = 0; i < roomList.TotalRoom(); i++)
			{
				AddItem(roomList.GetRoomCode(i), roomList.GetRoomHideStatus(i));
			}

			this.selectedRooms = selectedItems;
			this.unselectedRooms = unselectedItems;
		}
	}
}
