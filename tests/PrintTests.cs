/*
 * Checks that clsPrintDocument.SetContent, reached through reflection, appends the link list after
 * the day pages and writes each link's section into a second column.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Scheduler;
using Xunit;

namespace Scheduler.Tests
{
    // clsPrintDocument.SetContent as frmSchedule's doPrint calls it. Printing itself needs a
    // printer: Mono's page settings throw InvalidPrinterException where none is installed.
    public class PrintTests
    {
        [Fact]
        public void LinkListPrintsAfterTheDaysWithItsSections()
        {
            ArrayList pages = new ArrayList();
            // An empty ListView stands in for a single day page.
            pages.Add(new ListView());
            ListView linkList = new ListView();
            linkList.Columns.Add("No", 80, HorizontalAlignment.Left);
            ListViewItem link = new ListViewItem("1");
            link.Tag = new clsSection(0, "CS1", "", "2");
            linkList.Items.Add(link);

            Type type = typeof(clsPrintData).Assembly.GetType("Scheduler.clsPrintDocument");
            // The true lets Activator use a non-public parameterless constructor.
            object doc = Activator.CreateInstance(type, true);
            type.GetMethod("SetContent").Invoke(doc, new object[] { pages, linkList, new clsPrintData(), new Font("Verdana", 9) });

            // The page list was changed in place: one day page plus the link list gives two.
            Assert.Equal(2, pages.Count);
            Assert.Same(linkList, pages[1]);
            // Index 1 is the column added to the row, built from the tag's "CS1" and "2".
            Assert.Equal("CS1 : 2 (TBD)", linkList.Items[0].SubItems[1].Text);
        }
    }
}
