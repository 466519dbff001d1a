/*
 * Opens the program's main MDI window and checks that its explorer tree shows a folder inserted
 * straight into the ScheduleGroup table, and that the New menu handler opens an untitled timetable
 * child window. DialogTests also uses OpenContainer when it needs a frmSchedule inside a live
 * container.
 */
using System;
using System.Windows.Forms;
using Scheduler;
using Xunit;

namespace Scheduler.Tests
{
    // The main window as Main makes it. The machine check refuses this computer, so the test sets
    // the window's own result of that check before the window loads.
    public class ContainerTests : Support
    {
        /// <summary>
        /// Returns a shown frmContainer that the caller owns and must dispose; both callers do this
        /// in a finally block.
        /// </summary>
        internal static frmContainer OpenContainer()
        {
            frmContainer main = new frmContainer();
            // Pins the flag's starting value to false, so the test notices if the window ever
            // starts out with it already set.
            Assert.False(Get<bool>(main, "isAuthenticated"));
            Set(main, "isAuthenticated", true);
            main.Show();
            return main;
        }

        [Fact]
        public void ExplorerListsTheDatabaseAndNewOpensATimetableWindow()
        {
            // An eight-character suffix from a new GUID keeps the folder name unique on the shared
            // database, so only this run's folder matches below.
            string folder = "Folder " + Guid.NewGuid().ToString("N").Substring(0, 8);
            Db("INSERT INTO ScheduleGroup (GroupName, Parent, Description) VALUES (?, 0, '')", folder);
            frmContainer main = OpenContainer();
            try
            {
                TreeView tree = Get<TreeView>(main, "ScheduleTree");
                TreeNode node = null;
                foreach (TreeNode n in tree.Nodes)
                    if (n.Text == folder) node = n;
                Assert.NotNull(node);
                // The node's Tag must hold the row's ScheduleGroupID as an int; Convert turns the
                // database value to int so both boxed values compare equal.
                Assert.Equal(Convert.ToInt32(Db("SELECT ScheduleGroupID FROM ScheduleGroup WHERE GroupName = ?", folder)), node.Tag);

                Click(main, "menuItemNew_Click");
                Assert.IsType<frmSchedule>(main.ActiveMdiChild);
                Assert.StartsWith("Untitled", main.ActiveMdiChild.Text);
            }
            finally
            {
                main.Dispose();
            }
        }
    }
}
