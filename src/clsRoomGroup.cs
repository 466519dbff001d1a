using System;
using System.Collections;

namespace Scheduler
{
    /// <summary>
    /// A group of rooms in the timetable's room tree, its rooms sorted by room code; the twin of
    /// clsCourseGroup. The callers set and clear clsRoom.roomGroup themselves.
    /// </summary>
    public class clsRoomGroup
    {
        private string Name;
        private ArrayList groupOfRoom;
        public System.Windows.Forms.TreeNode theTreeNode;
        public bool hideOutput;

        public clsRoomGroup(string aName)
        {
            Name = aName;
            groupOfRoom = new ArrayList();
        }

        public string getName()
        {
            return Name;
        }

        public void setName(string aName)
        {
            Name = aName;
        }

        public void addRoom(clsRoom aRoom)
        {
            int i;
            for (i = 0; i < groupOfRoom.Count; i++)
            {
                clsRoom tmpRoom = (clsRoom)groupOfRoom[i];
                if (aRoom.RoomCode.CompareTo(tmpRoom.RoomCode) < 0)
                    break;
            }
            groupOfRoom.Insert(i, aRoom);
        }

        public void removeRoom(clsRoom aRoom)
        {
            groupOfRoom.Remove(aRoom);
        }

        public int totalRoom()
        {
            return groupOfRoom.Count;
        }

        public clsRoom getRoom(int i)
        {
            return (clsRoom)groupOfRoom[i];
        }
    }
}
