/*
 * Keeps the program's rooms in an ArrayList and answers lookups by position or by room code. Rooms
 * join either at the end with AddNode or in ascending RoomCode order with AddNodeSorted, and
 * sortRoom rebuilds the list through AddNodeSorted, so lookups and the list view follow whatever
 * order the adds left.
 */
using System;
using System.Collections;
using System.Windows.Forms;


namespace Scheduler
{
public class clsRoomList
{
    private ArrayList theList;

    public clsRoomList()
    {
        theList = new ArrayList();
    }

    /// <summary>
    /// Appends without ordering or any duplicate check and always returns true.
    /// </summary>
    public bool AddNode(clsRoom aRoom)
    {
        theList.Add(aRoom);
        return true;
    }

    /// <summary>
    /// Walks from the front while the new code sorts at or after the current one, rejecting an
    /// equal code with false. With codes A and C, B stops at location 1 and is inserted there, D
    /// reaches the end and is appended, and an empty list takes the room at 0.
    /// </summary>
    public bool AddNodeSorted(clsRoom aRoom)
    {
        clsRoom aNode;
        int location = 0;
        int aSize;
        string unitCode, curCode;

        aSize = theList.Count;
        unitCode = aRoom.RoomCode;

        if (theList.Count != 0)
        {
            aNode = (clsRoom)theList[0];
            curCode = aNode.RoomCode;

            while ((unitCode.CompareTo(curCode) >= 0) && (location < theList.Count))
            {
                if (unitCode.CompareTo(curCode) == 0) return false;
                location++;
                if (location == theList.Count)
                {
                    theList.Add(aRoom);
                    break;
                }
                aNode = (clsRoom)theList[location];
                curCode = aNode.RoomCode;
            }

        }

        // The count is unchanged only when the loop did not append, so an appended room is never
        // inserted a second time.
        if (aSize == theList.Count) theList.Insert(location, aRoom);

        return true;

    }

    public void RefreshRoomListView(ListView aList)
    {
        aList.Items.Clear();
        for (int i = 0; i < theList.Count; i++)
        {
            clsRoom aNode = (clsRoom)theList[i];
            aNode.AddToListView(aList);
        }
    }

    /// <summary>
    /// Re-adds every room in its old order through AddNodeSorted, so a room whose code equals an
    /// earlier one's is rejected and drops out of the list.
    /// </summary>
    public void sortRoom()
    {
        ArrayList tempList = null;
        tempList = new ArrayList(theList);
        theList.Clear();
        for (int i = 0; i < tempList.Count; i++)
        {
            clsRoom aRoom = (clsRoom)tempList[i];
            AddNodeSorted(aRoom);
        }
    }

    public void DeleteNode(clsRoom theNode)
    {
        theList.Remove(theNode);
    }

    public bool ListIsEmpty()
    {
        if (theList.Count == 0) return true;
        return false;
    }

    public int TotalRoom()
    {
        return theList.Count;
    }

    public clsRoom GetRoom(int i)
    {
        // An index at or past the count yields null rather than an exception.
        if (i < theList.Count)
            return (clsRoom)theList[i];
        else
            return null;

    }

    /// <summary>
    /// Exact, case-sensitive match on RoomCode; the first match wins and -1 means no room has the
    /// code.
    /// </summary>
    public int GetRoomIndex(string code)
    {
        for (int i = 0; i < theList.Count; i++)
        {
            clsRoom temp = GetRoom(i);
            if (temp.RoomCode.Equals(code)) return i;
        }
        return -1;

    }

    public clsRoom GetRoom(string code)
    {
        for (int i = 0; i < theList.Count; i++)
        {
            clsRoom temp = GetRoom(i);
            if (temp.RoomCode.Equals(code)) return temp;
        }
        return null;

    }

    public string GetRoomCode(int i)
    {
        if (i < theList.Count)
        {
            clsRoom courseNode = (clsRoom)theList[i];
            return courseNode.RoomCode;
        }
        else
            return null;

    }

    public string GetRoomName(int i)
    {
        if (i < theList.Count)
        {
            clsRoom courseNode = (clsRoom)theList[i];
            return (courseNode.RoomName);
        }
        else
            return null;

    }

    public bool GetRoomHideStatus(int i)
    {
        if (i < theList.Count)
        {
            clsRoom courseNode = (clsRoom)theList[i];
            return (courseNode.hideOutput);
        }
        else
            return false;

    }

    /// <summary>
    /// Unlike the lookups above, codes compare case-insensitively, so "r101" counts as a duplicate
    /// of "R101".
    /// </summary>
    public bool IsDuplicate(string aRoomString)
    {
        clsRoom aNode;
        int i = 0;
        int aSize;

        aSize = theList.Count;

        for (i = 0; i < theList.Count; i++)
        {
            aNode = (clsRoom)theList[i];
            string curCode = aNode.RoomCode.ToLower();
            if (aRoomString.ToLower().Equals(curCode)) return true;
        }
        return false;
    }


}
}
