/*
 * Keeps a named group of sections in an ArrayList sorted by course code, then section name, along
 * with per-group flags. The group's add and remove calls also maintain each section's
 * sectionGroupView back-reference: adding sets it unless the add is temporary, and removing clears
 * it. Callers read the sections back by index through totalSection and getSection.
 */
using System;
using System.Collections;

namespace Scheduler
{
	public class clsCourseGroup : IDisposable
    {
		// assign variable
		public string Name;
        /// <summary>
        /// Kept in ascending order by CourseCode, then sectionName, by modifyAddSection.
        /// </summary>
        private ArrayList groupOfSection;
        public System.Windows.Forms.TreeNode theTreeNode;
        public int timeConstraint=1;
        public int sameTimeSlot=-1;
        public bool hideOutput;
        public bool ignoreConflict;

        public clsCourseGroup(string aName)
        {
            Name = aName;
            groupOfSection = new ArrayList();
        }

		public void Dispose()
		{
            GC.SuppressFinalize(this);
		}

		public void addSection(clsSection aSection)
        {
            modifyAddSection(aSection, false);
		}

        public void addSection(clsSection aSection,bool temporary)
        {
            modifyAddSection(aSection, temporary);
        }

        private void modifyAddSection(clsSection aSection, bool temporary)
        {
            int i;
            // The loop stops at the first entry greater than the new section. For example, adding
            // A2 to [A1, A3, B1] stops at i=1 and gives [A1, A2, A3, B1]. An entry with an equal
            // code and name does not stop the loop, so duplicates go after it.
            for (i=0; i < groupOfSection.Count; i++)
            {
                clsSection tmpSection = (clsSection)groupOfSection[i];
                if (aSection.CourseCode.CompareTo(tmpSection.CourseCode)<0 ||
                    (aSection.CourseCode.CompareTo(tmpSection.CourseCode) == 0 && aSection.sectionName.CompareTo(tmpSection.sectionName) < 0))
                {
                    break;
                }
            }
            groupOfSection.Insert(i, aSection);
            // A temporary insert leaves sectionGroupView untouched, so the section still points at
            // whatever group it had before.
            if (!temporary)
            {
                aSection.sectionGroupView = this;
            }
        }

        // remove by section
        public bool removeSection(clsSection aSection)
        {
            for (int i = 0; i < groupOfSection.Count; i++)
            {
                clsSection tmpSection = (clsSection)groupOfSection[i];
                // Matching is by reference, so a different object with the same code and section
                // name is not removed. When nothing matches, false is returned and
                // sectionGroupView is left unchanged.
                if (tmpSection == aSection)
                {
                        
                    groupOfSection.RemoveAt(i);
                    aSection.sectionGroupView = null;
                    return true;
                }
            }
            return false;
        }

        // total of section in the group
        public int totalSection()
        {
            return groupOfSection.Count;
        }

        /// <summary>
        /// The index is not checked here, so an out-of-range index makes the ArrayList throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public clsSection getSection(int i)
        {
            clsSection aSection = (clsSection)groupOfSection[i];
            return aSection;
        }

    }
}
