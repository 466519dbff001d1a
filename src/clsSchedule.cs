namespace Scheduler
{
    /// <summary>
    /// Counts of one day for the usage report: sections starting on the day, and per time slot.
    /// </summary>
    public class clsSchedule
    {
        public int index;
        public string scheduleTitle = "";
        public int totalInDay;
        public clsList totalInTimeSlot = new clsList();
    }
}
