using System;
using System.Collections;
using System.Windows.Forms;

namespace Scheduler
{
    /// <summary>
    /// A lecturer of a timetable: the short name (getLecturerName) that the lists sort and match
    /// on, the long name (LecturerCode), the sections taught, the node links of clsLecturerList and
    /// the time and room preferences.
    /// </summary>
    public class clsLecturer : IDisposable
    {
        private string lecturerName = "";
        public string LecturerCode = "";
        public ArrayList SectionTaught = new ArrayList();
        public clsLecturer nextNode;
        public clsLecturer prevNode;
        public ListViewItem ItemAtListView;
        public TreeNode ItemAtTreeView;
        public bool hideLecturer;

        // the flags saved with the wishes (SectionLecturer.TimePreference, RoomPreference)
        public bool TimePreference;
        public bool RoomPreference;
        // parallel lists, one index per wish: day name, time (column text or "All Slots"),
        // inclusion (bool) and priority (int; the scheduler always applies the wishes of priority 0,
        // then those up to 2 if slots are left, else those up to 1)
        public ArrayList theSpecificDay = new ArrayList();
        public ArrayList theSpecificTime = new ArrayList();
        public ArrayList theTimeInclusion = new ArrayList();
        public ArrayList TimePriority = new ArrayList();
        // parallel lists: room code, inclusion (bool) and priority (int)
        public ArrayList theSpecificRoom = new ArrayList();
        public ArrayList theRoomInclusion = new ArrayList();
        public ArrayList RoomPriority = new ArrayList();
        // 0 Ignore, 1 Best Effort, 2 Mandatory; spreadSize is the gap the spread asks for
        public int spreadOption;
        public int spreadSize = 1;

        public clsLecturer(string aName)
        {
            lecturerName = aName;
        }

        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        public string getLecturerName()
        {
            return lecturerName;
        }

        // the long name, or the short name when there is none
        public string getLecturerFullName()
        {
            if (LecturerCode == null || LecturerCode.Equals(""))
                return lecturerName;
            return LecturerCode;
        }

        // for example "JS - John Smith"
        public string getLecturerShortLongName()
        {
            if (LecturerCode == null || LecturerCode.Equals(""))
                return lecturerName;
            return lecturerName + " - " + LecturerCode;
        }

        public void AddSectionTaught(clsSection aSection)
        {
            SectionTaught.Add(aSection);
        }

        /// <summary>
        /// Minutes taught. With mergeOnce, sections that start in the same slot (merged sections)
        /// count once, as the workload list shows them.
        /// </summary>
        public int getLecturerWorkload(bool mergeOnce)
        {
            int total = 0;
            ArrayList countedSlots = new ArrayList();
            for (int i = 0; i < SectionTaught.Count; i++)
            {
                clsSection aSection = (clsSection)SectionTaught[i];
                if (mergeOnce && aSection.theSlot.Count > 0)
                {
                    if (countedSlots.Contains(aSection.theSlot[0]))
                        continue;
                    countedSlots.Add(aSection.theSlot[0]);
                }
                total = total + aSection.sectionDuration;
            }
            return total;
        }

        /// <summary>
        /// Whether the slot (day name, time text) is allowed by the time wishes whose priority is
        /// at most aPriority. An exact day and time wish decides by its inclusion, then an
        /// "All Slots" wish of the day; any other slot is allowed unless some of those wishes
        /// includes slots.
        /// </summary>
        public bool InSpecificTimeSlot(string aDay, string aTime, int aPriority)
        {
            bool hasInclusion = false;
            int allSlots = -1;
            for (int i = 0; i < theSpecificDay.Count; i++)
            {
                if ((int)TimePriority[i] > aPriority)
                    continue;
                string ssDay = (string)theSpecificDay[i];
                string ssTime = (string)theSpecificTime[i];
                bool ssInclude = (bool)theTimeInclusion[i];
                if (ssInclude)
                    hasInclusion = true;
                if (aDay.Equals(ssDay) && aTime.Equals(ssTime))
                    return ssInclude;
                if (aDay.Equals(ssDay) && ssTime.Equals("All Slots"))
                    allSlots = i;
            }
            if (allSlots != -1)
                return (bool)theTimeInclusion[allSlots];
            return !hasInclusion;
        }

        /// <summary>
        /// Whether the room is allowed by the room wishes whose priority is at most aPriority: a
        /// wish for the room decides by its inclusion; any other room is allowed unless some of
        /// those wishes includes rooms.
        /// </summary>
        public bool InSpecificRoom(string aRoom, int aPriority)
        {
            bool hasInclusion = false;
            for (int i = 0; i < theSpecificRoom.Count; i++)
            {
                if ((int)RoomPriority[i] > aPriority)
                    continue;
                bool ssInclude = (bool)theRoomInclusion[i];
                if (ssInclude)
                    hasInclusion = true;
                if (aRoom.Equals((string)theSpecificRoom[i]))
                    return ssInclude;
            }
            return !hasInclusion;
        }

        // drops the room's wishes (the room left the timetable)
        public bool RemoveInSpecificRoom(string aRoom)
        {
            bool removed = false;
            for (int i = theSpecificRoom.Count - 1; i >= 0; i--)
            {
                if (aRoom.Equals((string)theSpecificRoom[i]))
                {
                    theSpecificRoom.RemoveAt(i);
                    theRoomInclusion.RemoveAt(i);
                    RoomPriority.RemoveAt(i);
                    removed = true;
                }
            }
            return removed;
        }

        public void resetPreferences()
        {
            TimePreference = false;
            RoomPreference = false;
            theSpecificDay.Clear();
            theSpecificTime.Clear();
            theTimeInclusion.Clear();
            TimePriority.Clear();
            theSpecificRoom.Clear();
            theRoomInclusion.Clear();
            RoomPriority.Clear();
            spreadOption = 0;
            spreadSize = 1;
        }

        // copies aLecturer's preferences onto this lecturer
        public void clonePreference(clsLecturer aLecturer)
        {
            TimePreference = aLecturer.TimePreference;
            RoomPreference = aLecturer.RoomPreference;
            theSpecificDay = new ArrayList(aLecturer.theSpecificDay);
            theSpecificTime = new ArrayList(aLecturer.theSpecificTime);
            theTimeInclusion = new ArrayList(aLecturer.theTimeInclusion);
            TimePriority = new ArrayList(aLecturer.TimePriority);
            theSpecificRoom = new ArrayList(aLecturer.theSpecificRoom);
            theRoomInclusion = new ArrayList(aLecturer.theRoomInclusion);
            RoomPriority = new ArrayList(aLecturer.RoomPriority);
            spreadOption = aLecturer.spreadOption;
            spreadSize = aLecturer.spreadSize;
        }
    }
}
