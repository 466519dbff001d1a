/*
 * Holds one course's identity and its default scheduling values as public fields, plus a
 * back-reference to a clsTree parent that starts null. Dispose only suppresses finalization and
 * releases nothing.
 */
namespace Scheduler
{
    using System;
    using System.Data.OleDb;
    using System.Windows.Forms;

    public class clsCourse : IDisposable
    {
        public int CourseDefaultDuration = 0;
        public int CourseDefaultFrequency = 1;
        public int CourseDefaultSection = 0;
        public int CourseDefaultSize = 0;
        public int CourseGroup = 0;
        public int CourseID = 0;
        public string CourseCode = "";
        public string CourseDescription = "";
        public string CourseName = "";
        public int totalSection = 0;
        public clsTree theParent = null;

        public clsCourse()
        {
        }

        /// <summary>
        /// Sets only the four identity fields. Duration, section, size and totalSection stay 0, and
        /// frequency stays 1.
        /// </summary>
        public clsCourse(int ID, string cCode, string cName, int cGroup)
        {
            this.CourseID = ID;
            this.CourseCode = cCode;
            this.CourseName = cName;
            this.CourseGroup = cGroup;
        }

        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }
}
