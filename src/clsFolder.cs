namespace Scheduler
{
    /// <summary>
    /// The folder a timetable was saved in (frmSchedule keeps one as OldFolder).
    /// </summary>
    public class clsFolder
    {
    }
}
