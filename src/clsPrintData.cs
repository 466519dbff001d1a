/*
 * Carries the options and data a print run reads: header, footer and layout settings plus
 * references to the lecturer, room, section, slot and course-group lists. The constructor creates
 * only roomSection, so the other collections must be assigned before lookups such as
 * getCourseGroup are called. getTitleArray gathers the four header lines, and findTitleTotalLine
 * uses it to count how many lines the title occupies.
 */
using System;
using System.Collections;

namespace Scheduler
{
    public class clsPrintData
    {
        // header data
        public int alignment; // 0=left, 1=center, 2=right
        public int customOrder; // 0=beginning, 1=end
        public bool showCustomHeader;
        public bool showCustomFooter;
        public bool printMergeSection;
        public bool printPageNumber;
        public int printType; // timetable = 0, schedule = 1
        public int printFormat; // landscape = 0, portrait=1
        public int customFooterPosition;
        public int customFooterFontSize = 10;
        public int customHeaderFontSize = 10;
        public bool fitOnePage;
        public bool showLecturerNote;
        public bool includeUnassignedSection;
        public bool includeSummary;
        public bool drawSummaryBox;
        public int titleLabel;
        public bool printInclude2;
        public bool printInclude3;
        public int printInclude4;
        public int contentAlignment=1;
        public bool printMergePage;
        public bool groupSimilarCourse;
        public int numOfLines;
        public bool pagePerLecturer;
        public bool groupListSimilarCourse;
        public bool showOneMergeSection;
        public int durationPerSlot;
        public bool showBreakDescription;
        public bool printMergeSymbol;

        // data table
        public clsLecturerList lecturerList;
        /// <summary>
        /// getCourseGroup casts every element to clsCourseGroup, so this list must be set and must
        /// hold only those objects before any lookup.
        /// </summary>
        public ArrayList courseGroupList;
        public clsRoomList roomList; 
        public ArrayList slotList;
        public clsSectionList sectionList;
        public string connString;

        // summary field
        public bool summaryFieldCourseName;
        public bool summaryFieldGroup;
        public int summaryFieldOthers; // 0=name, 1=shortname, 2=code, 3=s identifier

        // other
        public ArrayList roomSection;
        public string printHeaderLine1="";
        public string printHeaderLine2="";
        public string printHeaderLine3="";
        public string printHeaderLine4="";
        public string customHeader1 = "";
        public string customHeader2 = "";
        public string customHeader3 = "";
        public string textBeforeTitle = "";
        public string customFooterLeft1 = "";
        public string customFooterLeft2 = "";
        public string customFooterLeft3 = "";
        public string customFooterLeft4 = "";
        public string customFooterLeft5 = "";
        public string customFooterCenter1 = "";
        public string customFooterCenter2 = "";
        public string customFooterCenter3 = "";
        public string customFooterCenter4 = "";
        public string customFooterCenter5 = "";
        public string customFooterRight1 = "";
        public string customFooterRight2 = "";
        public string customFooterRight3 = "";
        public string customFooterRight4 = "";
        public string customFooterRight5 = "";
        public string lecturerNoteTitle;
        public int fontSize=14;
        public string imagePath = "";
        public string printLanguage;

        public clsPrintData()
        {
            roomSection = new ArrayList();
        }

        /// <summary>
        /// Does a linear, case-sensitive exact match on Name and returns the first match, or null
        /// if none is found. A null aName throws when Equals is called on it.
        /// </summary>
        public clsCourseGroup getCourseGroup(string aName)
        {
            for (int i = 0; i < courseGroupList.Count; i++)
            {
                clsCourseGroup aGroup = (clsCourseGroup)courseGroupList[i];
                if (aName.Equals(aGroup.Name))
                {
                    return aGroup;
                }
            }
            return null;
        }
        
        /// <summary>
        /// The array always has four entries in header order, so an index in it maps directly to a
        /// header line.
        /// </summary>
        public ArrayList getTitleArray()
        {
            ArrayList titleArray = new ArrayList();
            titleArray.Add(printHeaderLine1);
            titleArray.Add(printHeaderLine2);
            titleArray.Add(printHeaderLine3);
            titleArray.Add(printHeaderLine4);
            return titleArray;

        }

        /// <summary>
        /// The result is the position of the last non-blank line, not the count of non-blank lines.
        /// For example, "A", "  ", "B", "" gives 3, because the whitespace-only second line still
        /// lies before a filled one. If all four lines are blank the result is 0. A header set to
        /// null would throw at Trim.
        /// </summary>
        public int findTitleTotalLine()
        {
            ArrayList titleArray = getTitleArray();
            int i;
            int totalLine=0;
            string getString="";
            for (i = 0; i < titleArray.Count; i++)
            {
                getString = (string)titleArray[i];
                getString = getString.Trim();
                if (!getString.Equals(""))
                {
                    totalLine = i + 1;
                }
            }
            return totalLine;
        }

    }
}
