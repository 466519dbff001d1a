using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Scheduler
{
    /// <summary>
    /// One section of a course: its data, the slots it is placed in, its place in the section list
    /// (nextNode, prevNode), in the group tree (sectionParent) and in the course groups
    /// (sectionGroupView), and the view items that show it.
    /// </summary>
    public class clsSection : IDisposable
    {
        public int CourseID;
        public string CourseCode = "";
        public string CourseName = "";
        public string sectionName = "";
        public int sectionSize;
        public int sectionDuration;
        public int frequencyPerWeek = 1;
        public string roomType = "";
        public string classType = "";
        public string errorMessage = "";
        public string tempGroupName = "null";
        public int CourseGroup;
        public int sectionGroup;
        public int sectionColor;
        public bool isLock;
        public bool HideOutput;
        public bool ExcludeSection;
        public bool visited;
        public bool OrderRequired;

        public clsLecturer theLecturer;
        public clsGroup sectionParent;
        public clsCourseGroup sectionGroupView;

        // slot numbers the section is placed in; theSlot[0] is its start slot
        public ArrayList theSlot = new ArrayList();
        private ArrayList archivedSlot = new ArrayList();
        private ArrayList undoSlot = new ArrayList();

        // sections that must keep to the constraint of the group at the same index
        public ArrayList tabuList = new ArrayList();
        public ArrayList tabuListConstraint = new ArrayList();

        // doubly linked list of clsSectionList
        public clsSection nextNode;
        public clsSection prevNode;

        public ListViewItem ItemAtListView;
        public TreeNode ItemAtTreeView;
        public TreeNode ItemAtCourseGroupTreeView;

        public clsSection()
        {
        }

        public clsSection(int ID)
        {
            CourseID = ID;
        }

        public clsSection(int ID, string cCode, string cName, string sName)
        {
            CourseID = ID;
            CourseCode = cCode;
            CourseName = cName;
            sectionName = sName;
        }

        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        // the text that names the section, as "CODE : SECTION"
        public string showSection()
        {
            return CourseCode + " : " + sectionName;
        }

        // the text written into a schedule cell, lecturer in brackets
        public string showSectionSchedule()
        {
            string lecName;
            if (theLecturer != null)
            {
                lecName = "(" + theLecturer.getLecturerName() + ")";
            }
            else
            {
                lecName = "(TBD)";
            }
            return showSection() + " " + lecName;
        }

        // the text of the section's tree nodes
        public string showSectionWithLecturer()
        {
            if (theLecturer != null)
            {
                return showSection() + " (" + theLecturer.getLecturerName() + ")";
            }
            return showSection();
        }

        // lecturer's short name, "" when no lecturer teaches the section
        public string GetLecturerName()
        {
            if (theLecturer != null)
            {
                return theLecturer.getLecturerName();
            }
            return "";
        }

        public string GetLecturerLongName()
        {
            if (theLecturer != null)
            {
                return theLecturer.getLecturerFullName();
            }
            return "";
        }

        // for example, 135 minutes give "2 H 15 M"
        public string getDurationDisplayText(int duration)
        {
            return (duration / 60).ToString() + " H " + (duration % 60).ToString() + " M";
        }

        public string getDurationText()
        {
            return getDurationDisplayText(sectionDuration);
        }

        /// <summary>
        /// Adds a row to the course list: number, course code, course name, section, room type,
        /// lecturer, size, duration and frequency (the columns editClassS writes back).
        /// </summary>
        public void AddToListView(ListView aList, bool viewType)
        {
            AddToListView(aList, viewType, aList.Items.Count + 1, true);
        }

        /// <summary>
        /// viewType false leaves course code and name blank, showCounter false the number; a
        /// section of the course above is shown so in the grouped view.
        /// </summary>
        public void AddToListView(ListView aList, bool viewType, int counter, bool showCounter)
        {
            string no = "";
            if (showCounter)
            {
                no = counter.ToString();
            }
            ListViewItem item = new ListViewItem(no, 0);
            if (viewType)
            {
                item.SubItems.Add(CourseCode);
                item.SubItems.Add(CourseName);
            }
            else
            {
                item.SubItems.Add("");
                item.SubItems.Add("");
            }
            item.SubItems.Add(sectionName);
            item.SubItems.Add(roomType);
            item.SubItems.Add(GetLecturerName());
            item.SubItems.Add(sectionSize.ToString());
            item.SubItems.Add(getDurationText());
            item.SubItems.Add(frequencyPerWeek.ToString());
            item.Tag = this;
            if (isLock)
            {
                item.BackColor = Color.LightGray;
            }
            if (ExcludeSection)
            {
                item.ForeColor = Color.LightGray;
            }
            aList.Items.AddRange(new ListViewItem[] { item });
            ItemAtListView = item;
        }

        // add the section's node under its group's node in the group tree view
        public void AddToGroup(TreeNode aGroupNode, clsSectionInGroup aSectionInGroup)
        {
            TreeNode aNode = new TreeNode(showSectionWithLecturer(), 3, 3);
            aNode.Tag = aSectionInGroup;
            aGroupNode.Nodes.Add(aNode);
        }

        public void AddSlot(int aSlot)
        {
            theSlot.Add(aSlot);
        }

        public bool hasSlot()
        {
            return theSlot.Count > 0;
        }

        // the start slot, -1 when the section is not placed
        public int GetSlot()
        {
            if (theSlot.Count > 0)
            {
                return (int)theSlot[0];
            }
            return -1;
        }

        // move the start slot to aSlot
        public void UpdateSlot(int aSlot)
        {
            if (theSlot.Count > 0)
            {
                theSlot[0] = aSlot;
            }
            else
            {
                theSlot.Add(aSlot);
            }
        }

        public void ClearSlot()
        {
            theSlot.Clear();
        }

        public void ArchiveSlot()
        {
            archivedSlot = new ArrayList(theSlot);
        }

        public void LoadArchivedSlot()
        {
            theSlot = new ArrayList(archivedSlot);
        }

        public void CreateUndoSlot()
        {
            undoSlot = new ArrayList(theSlot);
        }

        public void LoadUndoSlot()
        {
            theSlot = new ArrayList(undoSlot);
        }

        public void addToTabuList(clsSection aSection, clsGroup aGroup)
        {
            if (!tabuList.Contains(aSection))
            {
                tabuList.Add(aSection);
                tabuListConstraint.Add(aGroup);
            }
        }

        public void removeFromTabuList(clsSection aSection)
        {
            int i = tabuList.IndexOf(aSection);
            if (i != -1)
            {
                tabuList.RemoveAt(i);
                tabuListConstraint.RemoveAt(i);
            }
        }

        public void resetTabuList()
        {
            tabuList.Clear();
            tabuListConstraint.Clear();
        }

        /// <summary>
        /// Copies aSection's data into this new section. The lecturer is the one of the same name
        /// in lecturerList (added there when missing) and the course group the one of the same
        /// name in courseGroupList. copyConstraint also copies the slots and the lock.
        /// </summary>
        public void cloneSection(clsSection aSection, clsLecturerList lecturerList, ArrayList courseGroupList, bool copyConstraint)
        {
            CourseID = aSection.CourseID;
            CourseCode = aSection.CourseCode;
            CourseName = aSection.CourseName;
            sectionName = aSection.sectionName;
            sectionSize = aSection.sectionSize;
            sectionDuration = aSection.sectionDuration;
            frequencyPerWeek = aSection.frequencyPerWeek;
            roomType = aSection.roomType;
            classType = aSection.classType;
            sectionColor = aSection.sectionColor;
            HideOutput = aSection.HideOutput;
            ExcludeSection = aSection.ExcludeSection;

            if (aSection.theLecturer != null)
            {
                clsLecturer aLecturer = lecturerList.getLecturer(aSection.theLecturer.getLecturerName());
                if (aLecturer == null)
                {
                    aLecturer = lecturerList.AddNode(new clsLecturer(aSection.theLecturer.getLecturerName()));
                }
                aLecturer.AddSectionTaught(this);
                theLecturer = aLecturer;
            }

            if (aSection.sectionGroupView != null)
            {
                for (int i = 0; i < courseGroupList.Count; i++)
                {
                    clsCourseGroup aGroup = (clsCourseGroup)courseGroupList[i];
                    if (aGroup.Name.Equals(aSection.sectionGroupView.Name))
                    {
                        aGroup.addSection(this);
                        break;
                    }
                }
            }

            if (copyConstraint)
            {
                theSlot = new ArrayList(aSection.theSlot);
                isLock = aSection.isLock;
            }
        }
    }
}
