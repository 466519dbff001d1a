using Scheduler;

namespace A
{
    /// <summary>
    /// A place of the timetable kept as text while the rooms change (frmSchedule.LecturerReplacement): entryType is
    /// 1 for a placed section (savedSection) and 2 for an excluded slot; savedDay, savedTime and
    /// savedRoom are the day, time and room texts.
    /// </summary>
    public class clsRoomTransformEntry
    {
        public int entryType;
        public string savedDay;
        public string savedTime;
        public string savedRoom;
        public clsSection savedSection;

        public clsRoomTransformEntry(int aType, string aDay, string aTime, string aRoom)
        {
            entryType = aType;
            savedDay = aDay;
            savedTime = aTime;
            savedRoom = aRoom;
        }
    }
}
