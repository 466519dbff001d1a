using Scheduler;

namespace A
{
    /// <summary>
    /// A place of the timetable kept as text while the rooms change (frmSchedule.23): eso is 1 for
    /// a placed section (esp) and 2 for an excluded slot; esm, esn and esl are the day, time and
    /// room texts.
    /// </summary>
    public class k
    {
        public int eso;
        public string esm;
        public string esn;
        public string esl;
        public clsSection esp;

        public k(int aType, string aDay, string aTime, string aRoom)
        {
            eso = aType;
            esm = aDay;
            esn = aTime;
            esl = aRoom;
        }
    }
}
