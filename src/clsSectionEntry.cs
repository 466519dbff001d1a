/*
 * Holds an entry's ID, code, name and description; the constructor leaves Section null, so it must
 * be assigned separately.
 */
namespace Scheduler
{
    internal class clsSectionEntry
    {
        public string Description;
        public string Code;
        public string Name;
        public int ID;
        public clsSection Section;

        public clsSectionEntry(int anID, string aCode, string aName, string aDescription)
        {
            Description = aDescription;
            Code = aCode;
            Name = aName;
            ID = anID;
        }
    }
}
