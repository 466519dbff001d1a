namespace Scheduler
{
    /// <summary>
    /// A break of a timetable: Day is a day's name or "All Days"; StartTime and EndTime are
    /// minutes from midnight; Description is the break's title.
    /// </summary>
    public class clsBreakTime
    {
        public string Day = "";
        public int StartTime;
        public int EndTime;
        public string Description = "";

        public clsBreakTime(string aDescription, int aStart, int anEnd, string aDay)
        {
            Description = aDescription;
            StartTime = aStart;
            EndTime = anEnd;
            Day = aDay;
        }
    }
}
