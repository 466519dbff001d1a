using System;
using System.Collections;

namespace Scheduler
{
    /// <summary>
    /// The general data of a timetable: its day (StartTime, EndTime, in minutes from midnight),
    /// slot length and interval (minutes), the days it covers (DayToInclude, Monday to Sunday, or
    /// the custom dates with their checks), the break times (clsBreakTime), the scheduler's
    /// settings and the number of slots of each day page.
    /// </summary>
    public class clsGeneralData
    {
        public int StartTime;
        public int EndTime;
        public int DurationPerSlot;
        public int IntervalBetweenSlot;
        public bool IsCustom;
        public bool[] DayToInclude = new bool[7];
        public DateTime CustomFrom = DateTime.Today;
        public DateTime CustomTo = DateTime.Today;
        public bool CustomDateAdded;
        // one bool per custom date, in date order
        public ArrayList CustomDateCheck = new ArrayList();
        public ArrayList theBreakTime = new ArrayList();
        public bool LecturerTimeSlotConflict;
        public bool doNotCrossCheck = true;
        public int scheduleQuality = 2;
        // slots of each day page, by page index
        private ArrayList totalSlot = new ArrayList();

        public void AddCustomDateCheck(bool isChecked)
        {
            CustomDateCheck.Add(isChecked);
        }

        public void SetCustomDateCheck(int index, bool isChecked)
        {
            CustomDateCheck[index] = isChecked;
        }

        /// <summary>
        /// Adds the break unless it overlaps a break of the same day; "All Days" shares every
        /// day. Returns false, adding nothing, on an overlap.
        /// </summary>
        public bool AddBreakTime(string aDescription, int aStart, int anEnd, string aDay)
        {
            for (int i = 0; i < theBreakTime.Count; i++)
            {
                clsBreakTime aBreak = (clsBreakTime)theBreakTime[i];
                if (aBreak.Day.Equals(aDay) || aBreak.Day.Equals("All Days") || aDay.Equals("All Days"))
                {
                    if (aStart < aBreak.EndTime && aBreak.StartTime < anEnd)
                        return false;
                }
            }
            theBreakTime.Add(new clsBreakTime(aDescription, aStart, anEnd, aDay));
            return true;
        }

        public void DeleteBreak(int index)
        {
            theBreakTime.RemoveAt(index);
        }

        public clsBreakTime getBreakTime(int index)
        {
            return (clsBreakTime)theBreakTime[index];
        }

        public string getBreakDescription(int index)
        {
            return getBreakTime(index).Description;
        }

        public void updateBreakDescription(int index, string aDescription)
        {
            getBreakTime(index).Description = aDescription;
        }

        // whether a break of the same day and times is in the list
        public bool verifyExist(clsBreakTime aBreakTime)
        {
            for (int i = 0; i < theBreakTime.Count; i++)
            {
                clsBreakTime aBreak = (clsBreakTime)theBreakTime[i];
                if (aBreak.Day.Equals(aBreakTime.Day) && aBreak.StartTime == aBreakTime.StartTime
                    && aBreak.EndTime == aBreakTime.EndTime)
                    return true;
            }
            return false;
        }

        public void SetTotalSlot(int total, int page)
        {
            while (totalSlot.Count <= page)
                totalSlot.Add(0);
            totalSlot[page] = total;
        }

        public int TotalSlots(int page)
        {
            return (int)totalSlot[page];
        }
    }
}
