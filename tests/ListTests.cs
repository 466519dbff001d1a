using Scheduler;
using Xunit;

namespace Scheduler.Tests
{
    public class ListTests
    {
        // clsTree keeps its children in a clsList; the list's comments state its edge rules.
        [Fact]
        public void ChildListKeepsItsEdgeRules()
        {
            clsTree root = new clsTree(1, 0, "root");
            clsTree a = new clsTree(2, 1, "a");
            clsTree b = new clsTree(3, 1, "b");
            root.childList.addItem(a);

            Assert.False(root.childList.addItemAt(b, 1));   // Count is refused
            Assert.True(root.childList.addItemAt(b, 0));
            Assert.Same(b, root.childList.getItem(0));
            Assert.Null(root.childList.getItem(2));

            Assert.False(root.childList.updateItem(b, 2));
            root.childList.removeItem(5);
            Assert.Equal(2, root.childList.totalItem());
            Assert.Same(a, root.childList.getItem(1));
        }
    }
}
