/*
 * Checks the two structures that hold the timetable's model. clsSectionList is a doubly linked
 * list of sections. It is found by code and name, by "code : name" cell text or by index, and it
 * can snapshot every section's slot for archive and undo. clsGroupTree numbers groups and links
 * them to their parent. It moves sections and groups between groups, carrying their constraints
 * with them. It also fills a TreeView whose node colours show each section's lock, hidden and
 * colour state.
 */
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Scheduler;
using Xunit;

namespace Scheduler.Tests
{
    // clsSectionList: the timetable's sections, sorted by course code then section name.
    public class SectionListTests
    {
        /// <summary>
        /// Arguments come in code, name pairs; an odd count makes codeAndSection[i + 1] run past
        /// the end of the array.
        /// </summary>
        private static clsSectionList MakeList(params string[] codeAndSection)
        {
            clsSectionList list = new clsSectionList();
            for (int i = 0; i < codeAndSection.Length; i += 2)
                list.AddNode(new clsSection(0, codeAndSection[i], "", codeAndSection[i + 1]));
            return list;
        }

        private static string Walk(clsSectionList list)
        {
            string s = "";
            for (clsSection n = list.FirstNode(); n != null; n = n.nextNode)
            {
                // each node's prevNode must lead back to the one before it
                Assert.True(n.prevNode == null ? n == list.FirstNode() : n.prevNode.nextNode == n);
                // showSection gives the "code : name" form that GetNode also accepts as cell text.
                s += n.showSection() + ";";
            }
            return s;
        }

        [Fact]
        public void AddNodeSortsByCodeThenSectionAndRefusesTwins()
        {
            // Inserted out of order, the nodes come out by course code and then by section name,
            // so CS1 : 1 precedes CS1 : 2 although it was added later.
            clsSectionList list = MakeList("MA2", "1", "CS1", "2", "CS1", "1", "MA1", "9", "ZZ", "1");
            Assert.Equal("CS1 : 1;CS1 : 2;MA1 : 9;MA2 : 1;ZZ : 1;", Walk(list));

            // A section with the same code and name is refused with false, and the list keeps its
            // count of 5.
            Assert.False(list.AddNode(new clsSection(0, "CS1", "", "2")));
            Assert.Equal(5, list.CountNode());
        }

        [Fact]
        public void GetNodeFindsByCodeAndSectionOrByCellText()
        {
            clsSectionList list = MakeList("CS1", "1", "CS1", "2", "MA1", "1");
            Assert.Equal("2", list.GetNode("CS1", "2").sectionName);
            Assert.Equal("MA1", list.GetNode("MA1 : 1").CourseCode);
            Assert.Null(list.GetNode("MA1", "2"));
            Assert.Null(list.GetNode("CS1 : 3"));
            // Index lookup is zero-based, so index 2 is the third node, MA1 : 1.
            Assert.Equal("MA1", list.GetNode(2).CourseCode);
        }

        [Fact]
        public void DeleteNodeRelinksNeighbours()
        {
            clsSectionList list = MakeList("A", "1", "B", "1", "C", "1", "D", "1");
            // Deleting a middle node and then the head must leave the prevNode and nextNode links
            // consistent, and Walk checks this on every node.
            list.DeleteNode(list.GetNode("B", "1"));
            list.DeleteNode(list.FirstNode());
            Assert.Equal("C : 1;D : 1;", Walk(list));
            // Index 1 is deleted before index 0, so the second index is still valid after the
            // first deletion.
            list.DeleteNode(1);
            list.DeleteNode(0);
            Assert.True(list.ListIsEmpty());
            Assert.Equal(0, list.CountNode());
        }

        [Fact]
        public void NewSectionNameTakesTheNextFreeName()
        {
            clsSectionList list = MakeList("CS1", "2", "CS1", "3", "CS1", "L-2", "CS1", "L", "CS1", "L-1");
            // Plain numbers 2 and 3 give the next free number, 4; "L", "L-1" and "L-2" form one
            // family, so both "L-2" and "L" lead to "L-3".
            Assert.Equal("4", list.getNewSectionName(new clsSection(0, "CS1", "", "2")));
            Assert.Equal("L-3", list.getNewSectionName(new clsSection(0, "CS1", "", "L-2")));
            Assert.Equal("L-3", list.getNewSectionName(new clsSection(0, "CS1", "", "L")));
            // MA1 has no sections in the list, so the given name "2" is free and comes back
            // unchanged.
            Assert.Equal("2", list.getNewSectionName(new clsSection(0, "MA1", "", "2")));
        }

        [Fact]
        public void ArchivedAndUndoSlotsComeBack()
        {
            clsSectionList list = MakeList("A", "1");
            clsSection s = list.FirstNode();
            s.AddSlot(7);
            // The archive holds slot 7 and the undo copy holds slot 9, and each restores
            // independently; after ClearSlot, GetSlot reports -1.
            list.ArchiveSlot();
            s.UpdateSlot(9);
            list.CreateUndoSlot();
            s.ClearSlot();
            Assert.Equal(-1, s.GetSlot());
            list.LoadUndoSlot();
            Assert.Equal(9, s.GetSlot());
            list.LoadArchivedSlot();
            Assert.Equal(7, s.GetSlot());
        }
    }

    // clsGroupTree: the section groups that the constraints hang on.
    public class GroupTreeTests
    {
        private static clsSection Section(string code, string name)
        {
            return new clsSection(0, code, "", name);
        }

        [Fact]
        public void AddChildNumbersGroupsAndLinksThemToTheParent()
        {
            clsGroupTree tree = new clsGroupTree();
            tree.rootNode.TimeSlotConstraint = 2;
            TreeNode root = new TreeNode("All");
            root.Tag = tree.rootNode;
            // Adding through a TreeNode tagged with rootNode names the group "New Group 1", links
            // it to rootNode and copies rootNode's TimeSlotConstraint of 2.
            tree.AddChild(root, "New Group");
            // The loaded group has ID 9, so the next group added is numbered 10, which shows that
            // IDs follow the highest one already present.
            tree.AddChild(tree.rootNode, new clsGroup("Loaded", 9));
            tree.AddChild(root, "New Group");

            clsGroup first = (clsGroup)root.Nodes[0].Tag;
            Assert.Equal("New Group 1", first.GroupName);
            Assert.Same(tree.rootNode, first.parentNode);
            Assert.Equal(2, first.TimeSlotConstraint);   // inherited
            Assert.Equal(10, ((clsGroup)root.Nodes[1].Tag).GroupID);
            // The loaded group counts as a child of rootNode but gets no TreeNode, so
            // root.Nodes[1] is the second "New Group".
            Assert.Equal(3, tree.rootNode.childList.CountNode());
        }

        [Fact]
        public void SwapNodeMovesGroupsAndSections()
        {
            clsGroupTree tree = new clsGroupTree();
            clsGroup a = new clsGroup("A", 1);
            clsGroup b = new clsGroup("B", 2);
            tree.AddChild(tree.rootNode, a);
            tree.AddChild(tree.rootNode, b);
            clsSection s1 = Section("CS1", "1");
            clsSectionInGroup sig = tree.AddSectionToGroup(a, s1);
            tree.AddSectionToGroup(a, Section("CS1", "2"));
            a.OrderConstraintList.Add("CS1 : 1");
            // Adding a section whose code and name already exist in the group returns null.
            Assert.Null(tree.AddSectionToGroup(a, Section("CS1", "1")));

            // Moving the section sets its sectionParent and its sectionGroup ID to those of b, and
            // drops the "CS1 : 1" order constraint from a.
            tree.SwapNode(sig, b);
            Assert.Same(b, s1.sectionParent);
            Assert.Equal(2, s1.sectionGroup);
            Assert.Same(s1, b.sectionList.FirstNode().theSection);
            Assert.Equal("2", a.sectionList.FirstNode().theSection.sectionName);
            Assert.Empty(a.OrderConstraintList);

            // Moving group b under a sets GroupParent to a's ID 1 and removes b from rootNode's
            // child list.
            tree.SwapNode(b, a, false);
            Assert.Same(b, a.childList.FirstNode());
            Assert.Equal(1, b.GroupParent);
            Assert.Same(a, tree.rootNode.childList.FirstNode());
            Assert.Equal(1, tree.rootNode.childList.CountNode());

            // moved with the parent's constraint, a group keeps only the parent's rooms; with none
            // of its own left, it takes all of them and stays bound to them
            clsGroup c = new clsGroup("C", 3);
            tree.AddChild(tree.rootNode, c);
            c.SpecificRoom = true;
            c.theSpecificRoom.AddRange(new[] { "R2", "R3" });
            a.SpecificRoom = true;
            a.theSpecificRoom.Add("R1");
            // Here c's rooms {R2, R3} share nothing with a's {R1}, so c ends with exactly {R1}.
            tree.SwapNode(c, a, true);
            Assert.Equal(new ArrayList { "R1" }, c.theSpecificRoom);
            Assert.True(c.SpecificRoom);
        }

        [Fact]
        public void DeleteRemovesSectionFromListAndViewAndGroupFromParent()
        {
            clsGroupTree tree = new clsGroupTree();
            clsGroup a = new clsGroup("A", 1);
            tree.AddChild(tree.rootNode, a);
            clsSection s1 = Section("CS1", "1");
            tree.AddSectionToGroup(a, s1);
            tree.AddSectionToGroup(a, Section("CS2", "1"));
            TreeView view = new TreeView();
            // RefreshGroupTree fills the nodes under an existing "All" node, so the view needs
            // that node first; group a becomes Nodes[0] beneath it.
            view.Nodes.Add("All");
            tree.RefreshGroupTree(view);

            // Deleting the section removes it from the group's list and also removes its node from
            // the view.
            tree.DeleteSection(a, s1);
            Assert.Equal(1, a.sectionList.CountNode());
            Assert.Equal("CS2", a.sectionList.FirstNode().theSection.CourseCode);
            Assert.Single(view.Nodes[0].Nodes[0].Nodes);

            tree.DeleteGroup(tree.rootNode, a);
            Assert.True(tree.rootNode.childList.ListIsEmpty());
        }

        [Fact]
        public void SectionColourShowsLockHiddenAndExcluded()
        {
            clsGroupTree tree = new clsGroupTree();
            clsSection plain = Section("A", "1");
            clsSection locked = Section("B", "1");
            clsSection hidden = Section("C", "1");
            clsSection marked = Section("D", "1");
            locked.isLock = true;
            hidden.isLock = true;
            hidden.HideOutput = true;
            marked.sectionColor = 5;
            tree.AddSectionToGroup(tree.rootNode, plain);
            tree.AddSectionToGroup(tree.rootNode, locked);
            tree.AddSectionToGroup(tree.rootNode, hidden);
            // Sections added straight to rootNode appear directly under "All", in the order they
            // were added.
            tree.AddSectionToGroup(tree.rootNode, marked);
            TreeView view = new TreeView();
            view.Nodes.Add("All");

            tree.RefreshGroupTree(view);
            TreeNodeCollection n = view.Nodes[0].Nodes;
            // Expected looks: a plain section has a White background, a locked one DarkGray, a
            // hidden one a LightGray foreground, and colour index 5 shows Orange.
            Assert.Equal(Color.White, n[0].BackColor);
            Assert.Equal(Color.DarkGray, n[1].BackColor);   // a refresh keeps the lock look
            Assert.Equal(Color.LightGray, n[2].ForeColor);
            Assert.Equal(Color.Orange, n[3].BackColor);
            // The refresh stores each section's TreeNode in ItemAtTreeView.
            Assert.Same(n[1], locked.ItemAtTreeView);

            tree.FormatSectionColor(tree.rootNode, plain, 14);
            Assert.Equal(Color.LightGray, n[0].ForeColor);

            TreeNode mergeNode = null;
            // BuildGroupTree returns a node through mergeNode with a Black background, while the
            // locked section's node keeps DarkGray.
            tree.BuildGroupTree(view, plain, ref mergeNode);
            Assert.Equal(Color.Black, mergeNode.BackColor);
            Assert.Equal(Color.DarkGray, view.Nodes[0].Nodes[1].BackColor);
        }
    }
}
