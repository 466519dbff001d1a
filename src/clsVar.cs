namespace Scheduler
{
    /// <summary>
    /// The build's values. This is the Pro build: isSpring is 0, so frmContainer keeps its machine
    /// licence check (1 would be the Spring Lite build, which skips it).
    /// </summary>
    public static class clsVar
    {
        public static readonly int isSpring = 0;
        public static readonly int ttVersion = 1;
        // the words the Lite build adds to the items it disables
        public static readonly string fullVersionText = " (Available in full version)";
        // set once frmSchedule has seen a vertical scroll bar
        public static bool oddScreen = false;
    }
}
