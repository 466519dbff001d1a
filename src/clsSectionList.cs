using System;
using System.Collections;
using System.Windows.Forms;

namespace Scheduler
{
    /// <summary>
    /// Doubly linked list of sections kept sorted by course code, then by section name; a (course
    /// code, section name) pair appears at most once.
    /// </summary>
    public class clsSectionList
    {
        // variables for the initial, current, next ,anchor, to assisgn to any nodes for
        // processing some functions like adding to the list, deleting from the list, etc
        private clsSection first;
        private clsSection last;
        private clsSection next;
        private clsSection aNode;
        private clsSection anchorNode;
        /// <summary>
        /// Counts only inserts that return true and each delete, so it equals the number of nodes
        /// only while every delete targets a node in the list.
        /// </summary>
        private int totalCourse;

        public clsSectionList()
        {
            first = null;
            last = null;
            next = null;
        }

        // add node to the list
        public bool AddNode(clsSection aSection)
        {
            // set the node to the first node pointed by the list
            aNode = first;
            // if the list is empty node will set to null
            if (aNode == null)
            {
                // the first and last nodes in the list will assigned to aSection
                first = aSection;
                last = aSection;
                // Only an insert into an empty list sets the iteration cursor; later inserts leave
                // it where it was.
                next = aSection;
            }
            else
            {
				// store aNode to anchorNode first, then aNode will be pointed to the next node (node will be the next node)
				// used when the node needs to be added at the end of the list
				anchorNode=aNode;
				
				// checking inside the list for node to insert, aSection node will be added
				// alphabetically base on the course code
				while (aNode!=null && aNode.CourseCode.CompareTo(aSection.CourseCode) < 0)
				{	
					anchorNode = aNode;
					aNode = aNode.nextNode;
				}

                // check if the aNode is null 
                // anchorNode will point to the last node, aSection will be added at the end of the list
                if (aNode == null)
                {
                    anchorNode.nextNode = aSection;
                    last = anchorNode.nextNode;
                    aSection.prevNode = anchorNode;
                }
                else  // aNode is not null
                {
                    // check if aNode is bigger than aSection, aSection will be added before aNode so the list in alphabetical order
                    if (aNode.CourseCode.CompareTo(aSection.CourseCode) > 0)
                    {
                        // check if the aNode is first in the list
                        // first will point to aSection, making it the first node
                        if (aNode == first)
                        {
                            aSection.nextNode = aNode;
                            aNode.prevNode = aSection;
                            first = aSection;
                        }
                        else // aNode is not first 
                        {
                            // set the next pointer inside aSection node to aNode and vice vesa
                            aSection.nextNode = aNode;
                            aNode.prevNode = aSection;
                            // making the node in front of aNode have the next pointer pointing to aSection, make it the prevNode to aSection
                            anchorNode.nextNode = aSection;
                            aSection.prevNode = anchorNode;
                        }
                    }
                    else // aNode and aSection the same course code, need to check the section of each, add aSection according to section
                    {
                        // loop until we found a node with the same course code but has bigger first alphabet in its section or 
                        // the data is not found in the list
                        while (aNode != null && aNode.CourseCode.CompareTo(aSection.CourseCode) == 0 && aNode.sectionName.CompareTo(aSection.sectionName) < 0)
                        {
                            anchorNode = aNode;
                            aNode = aNode.nextNode;
                        }

                        // found any datas that already exist in the list, return with false
                        if (aNode != null && aNode.CourseCode.CompareTo(aSection.CourseCode) == 0 && aNode.sectionName.CompareTo(aSection.sectionName) == 0)
                        {
                            return false;
                        }
                        
                        // check if the aNode is null
                        if (aNode == null)
                        {
                            // if true, anchorNode is the last node in the list then aSection will be added at the end of the list
                            // last will point to aSection
                            anchorNode.nextNode = aSection;
                            aSection.prevNode = anchorNode;
                            last = anchorNode.nextNode;
                        }
                        else
                        {
                            // check if aSection is smaller than aNode, aSection will be placed before aNode
                            if (aNode.CourseCode.CompareTo(aSection.CourseCode) > 0 ||
                                aNode.CourseCode.CompareTo(aSection.CourseCode) == 0 && aNode.sectionName.CompareTo(aSection.sectionName) > 0)
                            {
                                // check if aNode is the first in the list, if true, first will point to aSection
                                if (aNode == first)
                                {
                                    aSection.nextNode = aNode;
                                    aNode.prevNode = aSection;
                                    first = aSection;
                                }
                                else // aNode is not the first in the list
                                {
                                    // set the next and pref pointer for aNode and aSection
                                    aSection.nextNode = aNode;
                                    aNode.prevNode = aSection;
                                    anchorNode.nextNode = aSection;
                                    aSection.prevNode = anchorNode;
                                }
                            }
                        }
                    }
                }
			} 
			// count the total course when adding a course to the list, increase by 1 every time
			totalCourse++;
			return true;
		}

		// delete node from list
		public void DeleteNode(clsSection theNode)
		{
			// theNode as node variable
			clsSection node=theNode;
			
			// if the node is the first one, assign first to the second node and 
			// set the prev pointer of the new first node to null
			if (node==first)
			{
				// If the removed node was also the tail, the list is now empty and last is cleared.
				first = first.nextNode;
				if (first != null)
				{
					first.prevNode = null;
				}
				else
				{
					last = null;
				}
				// Dispose runs after unlinking, so the removed node's own nextNode and prevNode
				// still point into the list.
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
				else
				{
					last = node.prevNode;
				}
				node.Dispose();
			}
			// decrease the count for total course
			totalCourse--;
		}

        // override function, delete node using index
        // int nodeIndex to select node that want to be removed from the list
        public void DeleteNode(int nodeIndex)
        {
            // set the node to the first node pointed by the list
            clsSection node = first;
            clsSection anchorNode = null;
            // The count is decremented only when the list is non-empty, so deleting from an empty
            // list does nothing.
            int index = 0;

            // check if the list is empty
            if (node != null)
            {
                // loop through the list until the index of the node equal the nodeIndex
                while (index < nodeIndex)
                {
                    // store the current node to the anchorNode variable
                    // the current node will be the next node
                    anchorNode = node;
                    node = node.nextNode;
                    index++;
                }
                //check if anchorNode is null, node to be deleted is index 0, so loop dont run
                if(anchorNode==null)
                {
                    // the first pointer will point to the second node, node will point to the first node
                    first = first.nextNode;
                    // if first node is not null, set the prev pointer of first node to null
                    if (first != null)
                    {
                        first.prevNode = null;
                    }
                    else
                    {
                        last = null;
                    }
                    // dispose the node that want to be deleted
                    node.Dispose();
                }
                else
                {
                    // the node in front of the deleted node will have next pointer pointing to next node of the deleted node
                    anchorNode.nextNode = node.nextNode;
                    // if there is a next node, set its prev pointer to the node in front of the deleted node
                    if (anchorNode.nextNode != null)
                    {
                        node.nextNode.prevNode = anchorNode;
                    }
                    else
                    {
                        last = anchorNode;
                    }
                    // dispose the node that want to be deleted
                    node.Dispose();
                }
                // count the total course when deleting a course from the list, decrease by 1 every time
                totalCourse--;
            }
        }
		
		
		
		// return the total count of nodes inside the list
		public int CountNode()
		{
			return totalCourse;
		}
		
		// get the node indicated by the two parameters
		public clsSection GetNode(string theCode, string theSection)
		{
			// set the node to the first node pointed by the list
			clsSection aNode=first;
	
			// loop until node data match with the input parameter, node not pointed with null or node reach 
			// the end
			while((aNode!=null) && ((aNode.CourseCode.CompareTo(theCode)!=0) || (aNode.sectionName.CompareTo(theSection)!= 0)))
			{	
				aNode=aNode.nextNode;
			}
	
			// set the node address to null if the node is not found
			if (aNode==null)
			{
				return null;
			} else
				// return the node
				return aNode;
		}

        // get the node indicated by the two parameters
        public clsSection GetNode(string theString)
        {
            // set the node to the first node pointed by the list
            clsSection aNode = first;
            // Matches the "CODE : SECTION" text written into schedule cells, so changing that
            // format also changes lookups through this method.
            string nodeString = aNode != null ? aNode.CourseCode + " : " + aNode.sectionName : "";
            // loop until node data match with the input parameter, node not pointed with null or node reach 
            // the end
            while ((aNode != null) && 
                !(nodeString.Equals(theString)))
            {
                aNode = aNode.nextNode;
                if (aNode != null)
                {
                    nodeString = aNode.CourseCode + " : " + aNode.sectionName;
                }
            }

            // set the node address to null if the node is not found
            if (aNode == null)
            {
                return null;
            }
            else
                // return the node
                return aNode;
        }

        /// <summary>
        /// Out-of-range indexes are not checked: walking past the tail makes node null, and a later
        /// dereference in the loop throws.
        /// </summary>
        public clsSection GetNode(int nodeIndex)
        {
            // set the node to the first node pointed by the list
            clsSection node = first;
            int index = 0;

            // check if the list is empty
            if (node != null)
            { 
                // loop through the list until the index of the node equal the nodeIndex
                while (index < nodeIndex)
                {
                    // the current node will be the next node
                    node = node.nextNode;
                    index++;
                }
                // return the node found at the index
                return node;
            }
            return null;
        }

		// return the current node 
		public clsSection CurrentNode()
		{
			return next;
		}
		
		// return the first node 
		public clsSection FirstNode()
		{
			return first;
		}
		
		// return the last node 
		public clsSection LastNode()
		{
			return last;
		}
		
		// return the next node
		public clsSection NextNode()
		{
			// Wraps from the tail back to first, so a caller that loops over NextNode alone never
			// sees null on a non-empty list.
			if (next==null)
			{
				return null;
			} else
				if (next.nextNode==null)
				{
					next=first;
				} else
				{
					next=next.nextNode;
				}
			return next;
		}
		
		// point the next to the first node
		public void GoToFirstNode()
		{
			next=first;
		}

        // refresh classlist listview
        public void RefreshClassListView(ListView aList, bool viewType)
        {
            // set the node to the first node pointed by the list
            clsSection aNode = first;
            clsSection anchorNode = null;
            int index = 1;
            while (aNode != null)
            {
                if (!viewType)
                {
                    aNode.AddToListView(aList, true);
                    index++;
                }
                else
                {
                    if (anchorNode == null)
                    {
                        aNode.AddToListView(aList, true,index,true);
                        index++;
                    }
                    else if (aNode.CourseCode.CompareTo(anchorNode.CourseCode) == 0)
                    {
                        aNode.AddToListView(aList, false,index,false);
                    }
                    else
                    {
                        aNode.AddToListView(aList, true,index,true);
                        index++;
                    }
                }

                anchorNode = aNode;
                aNode = aNode.nextNode;
            }
        }

        /// <summary>
        /// Returns true when getString is not yet used as a section name. The scan starts at
        /// getSect and stops at the first node with a different course code.
        /// </summary>
        private bool checkString(clsSection getSect,string getString)
        {
            clsSection aNode = getSect;

            while (aNode!=null && aNode.CourseCode.Equals(getSect.CourseCode))
            {
                if (getString.Equals(aNode.sectionName))
                {
                    return false;
                }
                aNode = aNode.nextNode;
            }
            return true;
            
        }

        /// <summary>
        /// Keeps everything up to and including the last cutChar. For example, "A-B-3" with "-"
        /// gives "A-B-", and text without cutChar gives "".
        /// </summary>
        private string getSubstring(string getString,string cutChar)
        {
            int x = getString.IndexOf(cutChar);
            string resultString = "";
            while (x != -1)
            {
                resultString += getString.Substring(0,x+1);
                getString = getString.Substring(x + 1);
                x = getString.IndexOf(cutChar);
            }
            return resultString;
        }

        /// <summary>
        /// Keeps the text after the last cutChar. For example, "A-B-3" gives "3"; text without
        /// cutChar is returned whole.
        /// </summary>
        private string getSubstring2(string getString, string cutChar)
        {
            int x = getString.IndexOf(cutChar);
            while (x != -1)
            {
                getString = getString.Substring(x + 1);
                x = getString.IndexOf(cutChar);
            }
            return getString;
        }

        /// <summary>
        /// Produces a free section name. For example, if "2" is taken it tries 3, 4 and so on; if
        /// "L-2" is taken it tries "L-3"; if "L" is taken it tries "L-1", "L-2" and so on.
        /// </summary>
        private string checkStringFormat(clsSection getSect, string getString)
        {
            if (checkString(getSect, getString))
            {
                return getString;
            }

            string resultString = "";
            double i;
            bool success = double.TryParse(getString, out i);
            if (success)
            {
                i++;
                // The number is formatted with double.ToString, so large or fractional inputs
                // follow that format, not the original digits.
                while (!checkString(getSect, i.ToString()))
                {
                    i++;
                }
                resultString = i.ToString();
            }
            else
            {
                string subString = getString;
                string numberString =getSubstring2(subString, "-");
                success = double.TryParse(numberString.Trim(), out i);
                if (success)
                {
                    i++;
                    subString = getString;
                    resultString = getSubstring(getString, "-");
                    subString = resultString;
                    resultString = subString + i.ToString();
                    while (!checkString(getSect, resultString))
                    {
                        i++;
                        resultString = subString + i.ToString();
                    }
                }
                else
                {
                    i = 1;
                    resultString = getString + "-" + i.ToString();
                    while (!checkString(getSect, resultString))
                    {
                        i++;
                        resultString = getString + "-" + i.ToString();
                    }
                    
                }
            }
            return resultString;
        }

        /// <summary>
        /// getSect is the first node of the course because the list is sorted, so checkString looks
        /// at that course's whole run of sections.
        /// </summary>
        public string getNewSectionName(clsSection aSection)
        {
            clsSection aNode = first;
            string resultString = aSection.sectionName;

            while (aNode != null)
            {
                if (aNode.CourseCode.Equals(aSection.CourseCode))
                {
                    resultString = checkStringFormat(aNode, aSection.sectionName);
                    break;
                }
                aNode = aNode.nextNode;
            }
            return resultString;
        }

        // check if the list is empty
        public bool ListIsEmpty()
        {
            if (first == null)
            {
                return true;
            }
            else
                return false;
        }

        // get total class, sum of all frequency per week
        public int GetTotalClass()
        {
            clsSection section = first;
            int totalClass = 0;
            while (section != null)
            {
                totalClass += section.frequencyPerWeek;
                section = section.nextNode;
            }
            return totalClass;
        }

        /// <summary>
        /// Adding the room count moves to the same room in the next time slot, because slots are
        /// numbered time-major with rooms inside each time.
        /// </summary>
        private int AddSlot(int i,clsRoomList roomList)
        {
            int l = i + roomList.TotalRoom();
            return l;
        }

        /// <summary>
        /// Counts the slots needed, with each slot taking its duration plus the interval. For
        /// example, a 90 minute section with 50 minute slots and a 10 minute interval needs 2
        /// slots; a duration of 0 needs 0.
        /// </summary>
        private int CalculateTotalSlot(clsSection aSection, clsGeneralData GeneralData)
        {
            int totalslot = 0;
            int remainingtime = 0;
            while (remainingtime < aSection.sectionDuration)
            {
                totalslot++;
                remainingtime = remainingtime + GeneralData.DurationPerSlot + GeneralData.IntervalBetweenSlot;
            }
            return totalslot;
        }

        // copy from this slot in general page to Day Page
        public void AddSectionToSchedule(ArrayList DayScheduleList, clsRoomList roomList, clsGeneralData GeneralData)
        {
            int k, i, getSlot, totalslot, j;
            int l;
            clsSection theSection = FirstNode();
            while (theSection != null)
            {
                // loop through every slot assigned to the section
                for (k = 0; k < theSection.theSlot.Count; k++)
                {
                    getSlot = (int)theSection.theSlot[k];
                    // loop total slot
                    for (totalslot = CalculateTotalSlot(theSection, GeneralData), i = 0; i < totalslot; i++)
                    {
                        int firstSlot, slotPerDay;
                        // The room index is the slot number modulo the room count, which is also
                        // the row in the day's list view.
                        firstSlot = getSlot % roomList.TotalRoom();
                        // get the day
                        slotPerDay = 0;
                        // Finds the day by adding up each day's slot block until the total passes
                        // getSlot. For example, with 3 rooms and 8 slots a day, slot 30 falls on
                        // day 1 because 24 is not greater than 30 but 48 is.
                        for (j = 0; j < DayScheduleList.Count; j++)
                        {
                            slotPerDay = slotPerDay + (roomList.TotalRoom()) * GeneralData.TotalSlots(j);
                            if (slotPerDay > getSlot)
                            {
                                break;
                            }
                        }
                        // l marks the exclusive end of that day's block, so multi-slot sections
                        // stop at the end of the day and do not run into the next one.
                        l = slotPerDay;
                        // Walks back to the day's start, then steps one time slot at a time to
                        // find the column. In the example above, slot 30 gives time index 2 and
                        // room 0.
                        slotPerDay = slotPerDay - (roomList.TotalRoom()) * GeneralData.TotalSlots(j);
                        // get the time
                        int loopTimeDay;
                        for (loopTimeDay = 0; loopTimeDay < GeneralData.TotalSlots(j); loopTimeDay++)
                        {
                            slotPerDay = slotPerDay + roomList.TotalRoom();
                            if (slotPerDay > getSlot)
                            {
                                break;
                            }
                        }

                        ListView aListView;
                        aListView = (ListView)DayScheduleList[j];
                        // get name of the lecturer
                        string lectname;
                        string scheduleString;
                        string lecName;
                        if (theSection.theLecturer != null)
                        {
                            lecName = "(" + theSection.theLecturer.getLecturerName() + ")";
                        }
                        else
                        {
                            lecName = "(TBD)";
                        }
                        // Column 0 holds the row label, so time index t is in sub-item t+1. A cell
                        // holding only digits is treated as empty and overwritten; any other text
                        // gets this entry appended after " | ".
                        scheduleString = aListView.Items[firstSlot].SubItems[loopTimeDay + 1].Text;
                        if (!isNumber(scheduleString))
                            lectname = scheduleString + " | " + theSection.CourseCode + " : " + theSection.sectionName + " " + lecName;
                        else
                            lectname = theSection.CourseCode + " : " + theSection.sectionName + " " + lecName;

                        aListView.Items[firstSlot].SubItems[loopTimeDay + 1].Text = lectname;
                        // move to the same room in the next time slot
                        getSlot = AddSlot(getSlot, roomList);
                        // stop when the slot goes past the end of the day
                        if (getSlot >= l)
                        {
                            break;
                        }
                    }
                }
                // move to the next node
                theSection = theSection.nextNode; 
            }

        }

        /// <summary>
        /// True only for a non-empty string made entirely of Unicode number characters; an empty
        /// cell returns false.
        /// </summary>
        private bool isNumber(string e)
        {
            int i = e.Length;
            for (int j = 0; j < i; j++)
            {
                if (!Char.IsNumber(e, j))
                    return false;
            }
            if (i == 0)
                return false;
            return true;
        }

        public void ShowCourseList(ListView aList, bool viewType)
        {
            // set the node to the first node pointed by the list
            clsSection aNode = first;
            clsSection anchorNode = null;
            int index = 1;
            while (aNode != null)
            {
                if (!viewType)
                {
                    aNode.AddToListView(aList, true);
                    index++;
                }
                else
                {
                    if (anchorNode == null)
                    {
                        aNode.AddToListView(aList, true, index, true);
                        index++;
                    }
                    else if (aNode.CourseCode.CompareTo(anchorNode.CourseCode) == 0)
                    {
                        aNode.AddToListView(aList, false, index, false);
                    }
                    else
                    {
                        aNode.AddToListView(aList, true, index, true);
                        index++;
                    }
                }

                anchorNode = aNode;
                aNode = aNode.nextNode;
            }
        }

        // archive the timetable for all courses
        public void ArchiveSlot()
        {
            clsSection aNode = first;
            while(aNode!=null)
            {
                aNode.ArchiveSlot();
                aNode = aNode.nextNode;
            }
        }

        // load archive timetable on all courses
        public void LoadArchivedSlot()
        {
            clsSection aNode = first;
            while (aNode != null)
            {
                aNode.LoadArchivedSlot();
                aNode = aNode.nextNode;
            }
        }

        // create undo slot for all courses
        public void CreateUndoSlot()
        {
            clsSection aNode = first;
            while (aNode != null)
            {
                aNode.CreateUndoSlot();
                aNode = aNode.nextNode;
            }
        }

        // load undo slot for all courses
        public void LoadUndoSlot()
        {
            clsSection aNode = first;
            while (aNode != null)
            {
                aNode.LoadUndoSlot();
                aNode = aNode.nextNode;
            }
        }
    }
}
