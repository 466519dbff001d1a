using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Scheduler
{
    /// <summary>
    /// Doubly linked list of lecturers sorted by getLecturerName().
    /// </summary>
    public class clsLecturerList
    {
        private clsLecturer first;
        private clsLecturer last;
        private clsLecturer next;
        private int totalLecturer;

        // constructor
        public clsLecturerList()
        {
            first = null;
            last = null;
            next = null;
        }

        // methode to add lecturer into the list
        // clsLecturer sorted in alphabet based on the name of the lecturer
        public clsLecturer AddNode(clsLecturer aLecturer)
        {
            // set the node to the first node pointed by the list
            clsLecturer aNode = first;
            clsLecturer anchorNode = null;

            // check if the list is empty
            if (aNode == null)
            {
                // first pointed the next node to the new aLecturer node
                // last and next pointed to the new aLecturer node that previously pointed by first
                first = aLecturer;
                last = aLecturer;
                next = aLecturer;
            }
            else
            {
                // search the list until data found or end of the list
                while (aNode != null && aNode.getLecturerName().CompareTo(aLecturer.getLecturerName()) < 0)
                {
                    //if aNode not the correct node, put away the node and 
                    //assign the pointer for next node
                    anchorNode = aNode;
                    aNode = aNode.nextNode;
                }

                // check if found the name that already exists in the lect list
                if (aNode != null && aNode.getLecturerName().CompareTo(aLecturer.getLecturerName()) == 0)
                {
                    // A duplicate name returns early, so the count is not incremented and
                    // aLecturer is not linked.
                    return aNode;
                }

                // check anchorNode is null
                if (anchorNode == null)
                {
                    // the new lecturer node will placed at front of list
                    // aLecturer next pointed to the first node
                    // first pointed the next node to the new aLecturer node
                    // first will point to the new aLecturer node
                    aLecturer.nextNode = first;
                    first.prevNode = aLecturer;
                    first = aLecturer;
                }
                else
                {
                    // check if aNode is null
                    if (aNode == null)
                    {
                        // the new lecturer node will placed at end of list
                        // aNode pointed to the new aLecturer node
                        // the new aLecturer node pointed to the anchor node
                        anchorNode.nextNode = aLecturer;
                        aLecturer.prevNode = anchorNode;
                        last = anchorNode.nextNode;
                    }
                    else  // aNode node not null
                    {
                        // the new aLecturer node pointed to the next node
                        // the next node of anchor node will point to the new aLecturer node
                        aLecturer.nextNode = aNode;
                        aNode.prevNode = aLecturer;
                        anchorNode.nextNode = aLecturer;
                        aLecturer.prevNode = anchorNode;
                    }
                }
            }
            //increment lecturer by adding one node
            totalLecturer++;
            return aLecturer;
        }

        // delete node from list
        public void DeleteNode(clsLecturer theNode)
        {
            // theNode as node variable
            clsLecturer node = theNode;

            // move last and the current node pointer away from the node being removed
            if (node == last)
            {
                last = node.prevNode;
            }
            if (node == next)
            {
                next = (node.nextNode != null) ? node.nextNode : node.prevNode;
            }

            // if the node is the first one, assign first to the second node and 
            // set the prev pointer of the new first node to null
            if (node == first)
            {
                first = first.nextNode;
                if (first != null)
                {
                    first.prevNode = null;
                }
                node.Dispose();
            }
            else
            {
                // throw away the node from the list and set the next and prev pointer of the 
                // nodes in front of it and after it
                node.prevNode.nextNode = node.nextNode;
                if (node.nextNode != null)
                {
                    node.nextNode.prevNode = node.prevNode;
                }
                node.Dispose();
            }
            // decrease the count for total lecturer
            totalLecturer--;
        }

        // method to get lecturer from the lecturer list
        public clsLecturer getLecturer(string aName)
        {
            clsLecturer aNode = first;
            while (aNode != null)
            {
                if (aNode.getLecturerName().Equals(aName)) return aNode;
                aNode = aNode.nextNode;
            }
            return null;
        }

        // method to check if the lecturer list is empty
        public bool ListIsEmpty()
        {
            if (first == null)
            {
                return true;
            }
            else
                return false;
        }

        // method to return first node of lecturer list
        public clsLecturer FirstNode()
        {
            return first;
        }

        // method to return total lecturer in the list
        public int CountNode()
        {
            return totalLecturer;
        }
        
        // method to return last node of lecturer list
        public clsLecturer LastNode()
        {
            return last;
        }

        // method to return next node of lecturer list
        public clsLecturer NextNode()
        {
            if (next == null)
            {
                return null;
            }
            else
                if (next.nextNode == null)
                {
                    next = first;
                }
                else
                {
                    next = next.nextNode;
                }
            return next;
        }

        // method to point the current node to the first node
        public void GoToFirstNode()
        {
            next = first;
        }

        // method to return current node
        public clsLecturer CurrentNode()
        {
            return next;
        }

        // refresh the lecturer list view
        public void RefreshLecturerListView(ListView aList)
        {
            aList.Items.Clear();
            clsLecturer aNode = first;
            int totalitem = 1;
            while (aNode != null)
            {
                int j= 1;
                AddNodeTmp(aList, aNode,totalitem, j-1);
                // Each section taught gets its own row, and only the first row carries the number
                // and the name. This assumes SectionTaught is not empty, because index 0 is read
                // without a check.
                for (; j < aNode.SectionTaught.Count; j++)
                {
                    AddNodeTmp(aList, aNode,totalitem, j);
                }
                aNode = aNode.nextNode;
                totalitem++;
            }
        }

        private void AddNodeTmp(ListView aList, clsLecturer aNode, int totalitem, int i)
        {
            // create new item to be added in a list
            string s = "";
            if (i == 0)
            {
                s = totalitem.ToString();
            }
            // set everything for the listview
            clsSection tmpSection = (clsSection)aNode.SectionTaught[i];
            ListViewItem item = new ListViewItem(s, 0);
            if (i == 0)
            {
                item.SubItems.Add(aNode.getLecturerShortLongName());
                aNode.ItemAtListView = item;
            }
            else
            {
                item.SubItems.Add("");
            }
            item.SubItems.Add(tmpSection.CourseCode + " - " + tmpSection.CourseName);
            item.SubItems.Add(tmpSection.sectionName);
            item.Tag = aNode;
            // add the new item into list
            aList.Items.AddRange(new ListViewItem[] { item });
        }

        // method to refresh the lecturer list view
        public void RefreshLecturerListView(TabControl DayTab, ListView aList, ArrayList DayScheduleList, clsRoomList roomList, clsGeneralData GeneralData)
        {
            aList.Items.Clear();
            clsLecturer aNode = first;
            ArrayList getString;
            int totalitem = 1;
            int hour;
            int getHours = 0;
            string scheduledTime = "";
            while (aNode != null)
            {
                int i = 1;
                getString = new ArrayList();
                // Minutes are added up across all sections taught; the bold "Total" row shows the
                // sum as hours and minutes.
                getHours = AddNodeTmp(DayTab, aList, aNode, totalitem, i - 1, DayScheduleList, roomList, GeneralData, getString);
                for (; i < aNode.SectionTaught.Count; i++)
                {
                    getHours += AddNodeTmp(DayTab, aList, aNode, totalitem, i, DayScheduleList, roomList, GeneralData, getString);
                }
                ListViewItem item = new ListViewItem("");
                item.SubItems.Add("");
                item.SubItems.Add("");
                item.SubItems.Add("");
                item.SubItems.Add("");
                item.SubItems.Add("Total");
                hour = givenHour(getHours);
                scheduledTime = hour.ToString() + " H " + givenMinute(getHours) + " M";
                item.SubItems.Add(scheduledTime);
                item.Font = new Font(item.Font, item.Font.Style | FontStyle.Bold);
                if (aNode.hideLecturer)
                {
                    item.ForeColor = Color.LightGray;
                }
                aList.Items.Add(item);
                getHours = 0;
                aNode = aNode.nextNode;
                totalitem++;
            }
        }

        private int givenHour(int hours)
        {
            // Takes minutes despite the name. For example, 135 gives 2 here and 15 from
            // givenMinute.
            return hours / 60;
        }

        private int givenMinute(int hours)
        {
            return hours % 60;
        }

        private int AddNodeTmp(TabControl DayTab, ListView aList, clsLecturer aNode, int totalitem, int i,
            ArrayList DayScheduleList, clsRoomList roomList, clsGeneralData GeneralData,ArrayList allTime)
        {
            // create new item to be added in a list
            string s = "";
            string dayText = "";
            string durationText = "";
            int durationSchedule=0;
            if (i == 0)
            {
                s = totalitem.ToString();
            }
            // set everything for the listview
            clsSection tmpSection = (clsSection)aNode.SectionTaught[i];
            ListViewItem item = new ListViewItem(s, 0);
            if (i == 0)
            {
                item.SubItems.Add(aNode.getLecturerShortLongName());
                aNode.ItemAtListView = item;
            }
            else
            {
                item.SubItems.Add("");
            }
            item.SubItems.Add(tmpSection.CourseCode + " - " + tmpSection.CourseName);
            item.SubItems.Add(tmpSection.sectionName);
            if (tmpSection.theSlot.Count > 0)
            {
                // Only the section's first assigned slot is shown. Day and time come from the same
                // slot layout used in AddSectionToSchedule.
                int getSlot = (int)tmpSection.theSlot[0];
                int slotPerDay = 0;
                int j;
                for (j = 0; j < DayScheduleList.Count; j++)
                {
                    slotPerDay = slotPerDay + (roomList.TotalRoom()) * GeneralData.TotalSlots(j);
                    if (slotPerDay > getSlot)
                    {
                        break;
                    }
                }
                slotPerDay = slotPerDay - (roomList.TotalRoom()) * GeneralData.TotalSlots(j);
                int loopTimeDay;
                for (loopTimeDay = 0; loopTimeDay < GeneralData.TotalSlots(j); loopTimeDay++)
                {
                    slotPerDay = slotPerDay + roomList.TotalRoom();
                    if (slotPerDay > getSlot)
                    {
                        break;
                    }
                }
                ListView newListView = (ListView)DayScheduleList[j];
                int theDuration = tmpSection.sectionDuration;
                int durationSlots = CalculateTotalSlot(theDuration, GeneralData);
                if (durationSlots == 0)
                {
                    durationSlots = 1;
                }
                // The end column is the start plus the number of slots; if that goes past the last
                // column, the end time of the start slot is used instead.
                int l=loopTimeDay+durationSlots;
                if (l >= newListView.Columns.Count)
                {
                    l = loopTimeDay + 1;
                }
                // Assumes headers look like "start - end" with 8 characters on each side, so the
                // end time begins at index 11.
                string time1String = newListView.Columns[loopTimeDay+1].Text.Substring(0, 8);
                string time2String = newListView.Columns[l].Text.Substring(11, 8);
                dayText = DayTab.TabPages[j].Text + ": " + time1String + " - " + time2String;
                item.SubItems.Add(dayText);
                // get the room
                int slotPerRoom;
                slotPerRoom = getSlot % roomList.TotalRoom();
                clsRoom theRoom;
                theRoom = roomList.GetRoom(slotPerRoom);
                item.SubItems.Add(theRoom.RoomCode);
                // Counted hours use slot length only, without intervals. Sections on the same day
                // and at the same times, such as merged sections, count once, because a repeated
                // dayText gives 0.
                durationSchedule = durationSlots * GeneralData.DurationPerSlot;
                if (hasDuplicate(dayText,allTime))
                {
                    durationSchedule = 0;
                }
                else
                {
                    allTime.Add(dayText);
                }

                int hour;
                hour = givenHour(durationSchedule);
                durationText = hour.ToString() + " H " + givenMinute(durationSchedule).ToString() + " M";
                item.SubItems.Add(durationText);
            }
            item.Tag = aNode;
            // add the new item into list
            if (aNode.hideLecturer)
            {
                item.ForeColor = Color.LightGray;
            }
            aList.Items.AddRange(new ListViewItem[] { item });
            return durationSchedule;
        }

        private bool hasDuplicate(string dayText,ArrayList allTime)
        {
            bool isDuplicate = false;
            string getString="";
            for (int n = 0; n < allTime.Count; n++)
            {
                getString = (string)allTime[n];
                if (getString.Equals(dayText))
                {
                    isDuplicate = true;
                }
            }
            return isDuplicate;
        }

        private int CalculateTotalSlot(int theDuration, clsGeneralData GeneralData)
        {
            int totalslot = 0;
            int remainingtime = 0;
            while (remainingtime < theDuration)
            {
                totalslot++;
                remainingtime = remainingtime + GeneralData.DurationPerSlot + GeneralData.IntervalBetweenSlot;
            }
            return totalslot;
        }

        public void removeInSpecificRoom(string roomCode)
        {
            clsLecturer aNode = first;
            while (aNode != null)
            {
                aNode.RemoveInSpecificRoom(roomCode);
                aNode = aNode.nextNode;
            }
        }
    }
}
