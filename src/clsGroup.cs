/*
 * Models one node of a tree of scheduling groups. Each node holds a linked list of course
 * sections, a linked list of child groups, and the time, room, order and capacity constraints that
 * apply to them. Siblings are chained through nextNode and prevNode, and parentNode points up the
 * tree. Constraints flow downward: InheritParentConstraint copies them from parentNode, the
 * inherit methods push one setting to every descendant, and resetConstraint either inherits or
 * restores defaults. The three specific-time lists are parallel and read at a shared index, while
 * the room list is paired with the SpecificRoom flag.
 */
using System;
using System.Windows.Forms;
using System.Collections;

namespace Scheduler
{
    public class clsGroup : IDisposable
    {
        public int GroupID;
        public string GroupName = "";
        public int GroupParent;
        public TreeNode GroupItemInTreeView;
        public clsGroup nextNode;
        public clsGroup prevNode;
        public clsGroup parentNode;
        public clsSectionInGroupList sectionList;
        public clsGroupList childList;

        public int ScheduleMode;
        public int TimeSlotConstraint;
        public bool TimeMandatory = true;
        public bool SpecificTimeSlot;
        public bool SpecificTimeMandatory = true;
        public bool SpecificRoom;
        public bool SpecificRoomMandatory = true;
        public int RoomConstraint = 1;
        public bool OrderMandatory = true;
        public bool IgnoreCapacityConstraint;
        public bool AdjacentSlot;
        public bool TimeGapLecturer;

        /// <summary>
        /// Entry i of theSpecificDay, theSpecificTime and theSpecificInclude together describe one
        /// slot. CloneGroup, InheritParentConstraint and InSpecificTimeSlot read all three at the
        /// same index, so they must be kept the same length.
        /// </summary>
        public ArrayList theSpecificDay = new ArrayList();
        public ArrayList theSpecificTime = new ArrayList();
        public ArrayList theSpecificInclude = new ArrayList();
        public ArrayList theSpecificRoom = new ArrayList();
        public ArrayList OrderConstraintList = new ArrayList();
        /// <summary>
        /// A new group starts at "0", but initConstraint resets this to "1".
        /// </summary>
        public string GapBetweenCourses = "0";

        public long PenaltyValue;
        public clsSection anchorSection;
        public int maxSectionDuration = -1;
        public int distributionPriority = 100;
        public int optimizeRoom = 1;

        public bool SpanAcrossBreak;

        public bool anchorChange;

        public bool mergeFail;
        public int mergeCapacity;


        /// <summary>
        /// A group to organize a few course using tree structure.
        /// A group can have a subgroup (sub-branch).
        /// GroupID refers to the index of within tree, (1 to n).
        /// GroupParent refers to the index of the group it belonged 
        /// within tree, (0 to n). 
        /// </summary>
        public clsGroup()
        {
            sectionList = new clsSectionInGroupList();
            childList = new clsGroupList();
        }

        public clsGroup(int anIndex, string aName, int theParent)
        {
            sectionList = new clsSectionInGroupList();
            childList = new clsGroupList();
            GroupName = aName;
            GroupID = anIndex;
            GroupParent = theParent;
        }

        public clsGroup(string aName, int anIndex)
        {
            sectionList = new clsSectionInGroupList();
            childList = new clsGroupList();
            GroupName = aName;
            GroupID = anIndex;
        }

        /// <summary>
        /// The new group shares aGroup's sectionList and childList objects rather than getting its
        /// own lists, so sections or children added through either object appear in both.
        /// Constraint fields are not copied and keep their initial values.
        /// </summary>
        public clsGroup(clsGroup aGroup)
        {
            sectionList = aGroup.sectionList;
            childList = aGroup.childList;
            GroupName = aGroup.GroupName;
            GroupID = aGroup.GroupID;
            GroupParent = aGroup.GroupParent;
        }

        /// <summary>
        /// This only suppresses finalization; it neither empties the lists nor unlinks the node
        /// from its siblings or parent.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Make a clone of aGroup's parameters/constraints.
        /// </summary>
        public void CloneGroup(clsGroup aGroup)
        {
            // Copies the constraint flags and makes new lists holding the same strings. GroupID,
            // GroupParent, the tree links, sectionList, childList, OrderConstraintList,
            // PenaltyValue, distributionPriority and optimizeRoom are left unchanged.
            string aDay, aTime, anInclude = "";
            GroupName = aGroup.GroupName;
            TimeSlotConstraint = aGroup.TimeSlotConstraint;
            RoomConstraint = aGroup.RoomConstraint;
            SpecificTimeSlot = aGroup.SpecificTimeSlot;
            SpecificRoom = aGroup.SpecificRoom;
            IgnoreCapacityConstraint = aGroup.IgnoreCapacityConstraint;
            GapBetweenCourses = aGroup.GapBetweenCourses;
            ScheduleMode = aGroup.ScheduleMode;
            AdjacentSlot = aGroup.AdjacentSlot;
            TimeGapLecturer = aGroup.TimeGapLecturer;

            TimeMandatory = aGroup.TimeMandatory;
            SpecificTimeMandatory = aGroup.SpecificTimeMandatory;
            SpecificRoomMandatory = aGroup.SpecificRoomMandatory;
            OrderMandatory = aGroup.OrderMandatory;

            SpanAcrossBreak = aGroup.SpanAcrossBreak;

            theSpecificDay.Clear();
            theSpecificTime.Clear();
            theSpecificInclude.Clear();
            // The loop runs to aGroup.theSpecificDay.Count and indexes the time and include lists
            // with the same i, so those lists need at least as many entries.
            for (int i = 0; i < aGroup.theSpecificDay.Count; i++)
            {
                aDay = (string)aGroup.theSpecificDay[i];
                aTime = (string)aGroup.theSpecificTime[i];
                anInclude = (string)aGroup.theSpecificInclude[i];
                theSpecificDay.Add(aDay);
                theSpecificTime.Add(aTime);
                theSpecificInclude.Add(anInclude);
            }

            theSpecificRoom.Clear();
            for (int i = 0; i < aGroup.theSpecificRoom.Count; i++)
            {
                aDay = (string)aGroup.theSpecificRoom[i];
                theSpecificRoom.Add(aDay);
            }
        }

        /// <summary>
        /// Copy parent group's parameters.
        /// </summary>
        public void InheritParentConstraint(bool incSpecial)
        {
            // parentNode must be set, which resetConstraint checks before calling this. Unlike
            // CloneGroup, AdjacentSlot and TimeGapLecturer are not inherited, and
            // OrderConstraintList is emptied rather than copied.
            clsGroup aParent = this.parentNode;
            string aDay = "";
            string aTime;
            string anInclude = "";
            this.TimeSlotConstraint = aParent.TimeSlotConstraint;
            this.RoomConstraint = aParent.RoomConstraint;
            this.TimeMandatory = aParent.TimeMandatory;
            this.SpecificRoomMandatory = aParent.SpecificRoomMandatory;
            this.SpecificTimeMandatory = aParent.SpecificTimeMandatory;
            this.OrderMandatory = aParent.OrderMandatory;
            this.SpecificTimeSlot = aParent.SpecificTimeSlot;
            this.SpecificRoom = aParent.SpecificRoom;
            this.IgnoreCapacityConstraint = aParent.IgnoreCapacityConstraint;
            this.GapBetweenCourses = aParent.GapBetweenCourses;
            OrderConstraintList.Clear();

            // The slot lists are replaced only when the parent uses specific slots. Otherwise the
            // child's old entries remain, while SpecificTimeSlot has just been copied as false.
            if (aParent.SpecificTimeSlot)
            {
                theSpecificDay.Clear();
                theSpecificTime.Clear();
                theSpecificInclude.Clear();

                for (int i = 0; i < aParent.theSpecificDay.Count; i++)
                {
                    aDay = (string)aParent.theSpecificDay[i];
                    aTime = (string)aParent.theSpecificTime[i];
                    anInclude = (string)aParent.theSpecificInclude[i];
                    theSpecificDay.Add(aDay);
                    theSpecificTime.Add(aTime);
                    theSpecificInclude.Add(anInclude);
                }
            }

            // The child's rooms are narrowed to those the parent also allows: child {A, B} with
            // parent {B, C} keeps {B}. If nothing survives, the child takes the parent's whole
            // list: child {A} with parent {B, C} becomes {B, C}.
            if (aParent.SpecificRoom)
            {
                // RemoveInSpecificRoom removes items while this loop moves forward, so the index
                // steps back after each removal. RemoveInSpecificRoom also clears SpecificRoom
                // when the list becomes empty.
                for (int i = 0; i < theSpecificRoom.Count; i++)
                {
                    aDay = (string)theSpecificRoom[i];
                    if (!aParent.InSpecificRoom(aDay))
                    {
                        RemoveInSpecificRoom(aDay);
                        i--;
                    }
                }

                // This also covers a child that had no rooms, and it turns SpecificRoom back on
                // after RemoveInSpecificRoom cleared it while emptying the list.
                if (theSpecificRoom.Count == 0)
                {
                    for (int j = 0; j < aParent.theSpecificRoom.Count; j++)
                    {
                        aDay = (string)aParent.theSpecificRoom[j];
                        theSpecificRoom.Add(aDay);
                    }
                    this.SpecificRoom = true;
                }
            }

            // ScheduleMode, SpanAcrossBreak, distributionPriority and optimizeRoom are copied only
            // when incSpecial is true; otherwise the child keeps its own values.
            if (incSpecial)
            {
                this.ScheduleMode = aParent.ScheduleMode;

                // let child inherit parent break constraint.
                this.SpanAcrossBreak = aParent.SpanAcrossBreak;

                this.distributionPriority = aParent.distributionPriority;
                this.optimizeRoom = aParent.optimizeRoom;
            }
        }

        /// <summary>
        /// Matching uses string.Equals, so it is exact and case-sensitive.
        /// </summary>
        public bool InSpecificRoom(string aRoom)
        {
            for (int i = 0; i < theSpecificRoom.Count; i++)
            {
                string aLect = (string)theSpecificRoom[i];
                if (aLect.Equals(aRoom))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The first entry that matches both day and time decides the result: "Inc" gives true and
        /// any other value gives false. Without such a match, any entry for the day whose time is
        /// "All Slots" gives true, and its include value is not checked. For (Mon, All Slots, Inc)
        /// and (Mon, 9:00, Exc), Mon 9:00 is false and Mon 10:00 is true.
        /// </summary>
        public bool InSpecificTimeSlot(string aDay, string aTime)
        {
            bool aExist = false;
            for (int i = 0; i < theSpecificDay.Count; i++)
            {
                string ssDay = (string)theSpecificDay[i];
                string ssTime = (string)theSpecificTime[i];
                string ssInclude = (string)theSpecificInclude[i];

                if (aDay.Equals(ssDay) && ssTime.Equals("All Slots"))
                    aExist = true;

                if (aDay.Equals(ssDay) && aTime.Equals(ssTime))
                {
                    if (ssInclude.Equals("Inc"))
                        return true;
                    else
                        return false;
                }
            }
            if (aExist)
                return true;
            return false;
        }

        /// <summary>
        /// Adds up frequencyPerWeek over this group's sections and, when asked, recursively over
        /// every descendant group. With sections of 2 and 3 and one child totalling 4, the result
        /// is 5 without subgroups and 9 with them.
        /// </summary>
        public int GetTotalClass(bool IncludeSubgroup)
        {
            int theTotalClass = 0;
            clsSectionInGroup sig = sectionList.FirstNode();
            while (sig != null)
            {

                theTotalClass = theTotalClass + sig.theSection.frequencyPerWeek;
                sig = sig.nextNode;
            }

            if (IncludeSubgroup)
            {
                clsGroup cg = childList.FirstNode();
                while (cg != null)
                {
                    theTotalClass = theTotalClass + cg.GetTotalClass(true);
                    cg = cg.nextNode;
                }
            }
            return theTotalClass;
        }

        /// <summary>
        /// Reads the value from aGroup, not from the instance the method is called on. Each child
        /// copies it and then passes it down, so all descendants of aGroup end up with aGroup's
        /// value, depth first, while aGroup itself is left unchanged.
        /// </summary>
        public void inheritPriorityDistribution(clsGroup aGroup)
        {
            clsGroup aChild = aGroup.childList.FirstNode();
            while (aChild != null)
            {
                aChild.distributionPriority = aGroup.distributionPriority;
                inheritPriorityDistribution(aChild);
                aChild = aChild.nextNode;
            }
        }

        /// <summary>
        /// Same recursive push as inheritPriorityDistribution, applied to optimizeRoom.
        /// </summary>
        public void inheritOptimizeRoom(clsGroup aGroup)
        {
            clsGroup aChild = aGroup.childList.FirstNode();
            while (aChild != null)
            {
                aChild.optimizeRoom = aGroup.optimizeRoom;
                inheritOptimizeRoom(aChild);
                aChild = aChild.nextNode;
            }
        }

        /// <summary>
        /// Same recursive push, applied to ScheduleMode.
        /// </summary>
        public void inheritScheduleMode(clsGroup aGroup)
        {
            clsGroup aChild = aGroup.childList.FirstNode();
            while (aChild != null)
            {
                aChild.ScheduleMode = aGroup.ScheduleMode;
                inheritScheduleMode(aChild);
                aChild = aChild.nextNode;
            }
        }

        /// <summary>
        /// Same recursive push, applied to SpanAcrossBreak.
        /// </summary>
        public void inheritSpanBreak(clsGroup aGroup)
        {
            clsGroup aChild = aGroup.childList.FirstNode();
            while (aChild != null)
            {
                aChild.SpanAcrossBreak = aGroup.SpanAcrossBreak;
                inheritSpanBreak(aChild);
                aChild = aChild.nextNode;
            }
        }

        /// <summary>
        /// Sets the defaults for a group with no parent. It also clears the working values
        /// PenaltyValue, anchorSection, maxSectionDuration, anchorChange and the merge fields,
        /// which the inheriting path leaves alone.
        /// </summary>
        private void initConstraint(bool incSpecial)
        {
            this.TimeMandatory = true;
            this.SpecificTimeMandatory = true;
            this.SpecificRoomMandatory = true;
            this.OrderMandatory = true;
            this.TimeSlotConstraint = 0;
            this.RoomConstraint = 1;
            this.SpecificTimeSlot = false;
            this.SpecificRoom = false;
            this.theSpecificDay.Clear();
            this.theSpecificTime.Clear();
            this.theSpecificInclude.Clear();
            this.theSpecificRoom.Clear();
            this.OrderConstraintList.Clear();
            this.IgnoreCapacityConstraint = false;
            this.GapBetweenCourses = "1";
            this.AdjacentSlot = false;
            this.TimeGapLecturer = false;
            this.PenaltyValue = 0;
            this.anchorSection = null;
            this.maxSectionDuration = -1;
            this.anchorChange = false;
            this.mergeFail = false;
            this.mergeCapacity = 0;

            if (incSpecial)
            {
                this.SpanAcrossBreak = false;

                this.ScheduleMode = 0;
                this.distributionPriority = 100;
                this.optimizeRoom = 1;
            }
        }

        /// <summary>
        /// Reset the group's constraint.
        /// incSpecial - including (merger, break across span constraint).
        /// </summary>
        public void resetConstraint(bool incSpecial)
        {
            // A child's reset result depends on its parent's current constraints, so the parent
            // should be reset first when a whole subtree is being reset.
            if (parentNode != null)
                InheritParentConstraint(incSpecial);
            else
                initConstraint(incSpecial);
        }

        /// <summary>
        /// To reset and uncheck the group's time, room constraint parameter.
        /// </summary>
        public void resetRoomTimeConstraint()
        {
            // The mandatory flags and TimeSlotConstraint are kept; only the specific slot and room
            // selections are cleared.
            this.SpecificTimeSlot = false;
            this.SpecificRoom = false;
            this.theSpecificDay.Clear();
            this.theSpecificTime.Clear();
            this.theSpecificInclude.Clear();
            this.theSpecificRoom.Clear();
        }

        /// <summary>
        /// Removes only the first exact match and returns false when the room is absent. Emptying
        /// the list also clears SpecificRoom.
        /// </summary>
        public bool RemoveInSpecificRoom(string aRoom)
        {
            for (int i = 0; i < theSpecificRoom.Count; i++)
            {
                string aLect = (string)theSpecificRoom[i];
                if (aLect.Equals(aRoom))
                {
                    theSpecificRoom.RemoveAt(i);
                    if (theSpecificRoom.Count == 0)
                        this.SpecificRoom = false;
                    return true;
                }
            }
            return false;
        }
    }
}
