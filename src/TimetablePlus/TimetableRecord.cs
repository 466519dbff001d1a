/*
 * Bundles a name, start, length, description and date into one value-type record that is copied on
 * assignment.
 */
namespace TimetablePlus
{
    internal struct TimetableRecord
    {
        public string Name;
        public int Start;
        public int Length;
        public string Description;
        public System.DateTime Date;
    }
}
