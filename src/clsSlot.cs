using System;
using System.Collections;

namespace Scheduler
{
    /// <summary>
    /// One slot of the timetable (a room at a time of a day). Courses are the sections that start
    /// here; overlap courses are longer sections that started in an earlier slot and run on into
    /// this one. tempCourseList holds the sections about to be placed here while they are checked.
    /// </summary>
    public class clsSlot
    {
        public int slotID;
        private ArrayList courseList = new ArrayList();
        private ArrayList overlapCourseList = new ArrayList();
        public ArrayList tempCourseList = new ArrayList();

        public clsSlot(int anID)
        {
            slotID = anID;
        }

        public void AddCourse(clsSection aSection)
        {
            courseList.Add(aSection);
        }

        // null past the last course
        public clsSection GetCourse(int i)
        {
            if (i < courseList.Count)
            {
                return (clsSection)courseList[i];
            }
            return null;
        }

        public void DeleteCourse(int i)
        {
            courseList.RemoveAt(i);
        }

        public int TotalCourse()
        {
            return courseList.Count;
        }

        public void ClearCourse()
        {
            courseList.Clear();
        }

        public void AddOverlapCourse(clsSection aSection)
        {
            overlapCourseList.Add(aSection);
        }

        // null past the last overlap course
        public clsSection GetOverlapCourse(int i)
        {
            if (i < overlapCourseList.Count)
            {
                return (clsSection)overlapCourseList[i];
            }
            return null;
        }

        public void DeleteOverlapCourse(int i)
        {
            overlapCourseList.RemoveAt(i);
        }

        public int TotalOverlapCourse()
        {
            return overlapCourseList.Count;
        }

        // the longest course starting here, null when none does
        public clsSection GetMaxDuration()
        {
            clsSection maxSection = null;
            for (int i = 0; i < courseList.Count; i++)
            {
                clsSection aSection = (clsSection)courseList[i];
                if (maxSection == null || aSection.sectionDuration > maxSection.sectionDuration)
                {
                    maxSection = aSection;
                }
            }
            return maxSection;
        }
    }
}
