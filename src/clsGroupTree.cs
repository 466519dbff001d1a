/*
 * Keeps a tree of clsGroup objects under a root with ID 0 and redraws it into a WinForms TreeView.
 * Each group holds child groups and clsSectionInGroup wrappers around sections in lists walked
 * with FirstNode and nextNode. BuildGroupTree and RefreshGroupTree both clear the view and rebuild
 * it recursively, with child groups before sections at each level; item images are 0 for the root,
 * 1 for groups and 3 for sections. Only RefreshGroupTree and the TreeNode overload of AddChild
 * store links from model objects to their tree items. DeleteSection and FormatSectionColor find
 * items through those links, so they need one of those calls first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Scheduler
{
    public class clsGroupTree
    {
        #region State Varible
        /// <summary>
        /// Colour codes for FormatItemColor; the tree builders also pass plain numbers 12, 14 and
        /// 15 straight into the same switch.
        /// </summary>
        private const int LOCK = 1;
        private const int  UNSELECTED = 2;
        private const int  WHITE = 3;
        /// <summary>
        /// Next ID handed out by the TreeNode overload of AddChild; it starts at 1 because the root
        /// already holds ID 0.
        /// </summary>
        private int  nextAutoAssignGroupID;
        #endregion

        #region Object
        public clsGroup rootNode;
        public clsGroup currNode;
        #endregion

        #region Constructor
        public clsGroupTree()
        {
            rootNode = new clsGroup(0, "Root", -1);
            nextAutoAssignGroupID = 1;
        }// end constructor
        #endregion

        #region Method memebers
        /// <summary>
        /// The wrapper is created before the add, so if the list's AddNode returns false the
        /// wrapper is dropped and the caller gets null.
        /// </summary>
        public clsSectionInGroup AddSectionToGroup(clsGroup aGroup, clsSection aSection)
        {
            clsSectionInGroup aSectionInGroup = new clsSectionInGroup(aSection, aGroup);

            if (aGroup.sectionList.AddNode(aSectionInGroup) == true)
                return aSectionInGroup;
            else
                return null;
        }// end AddSectionToGroup

        /// <summary>
        /// Reads Nodes[0].Text before clearing, so the view must already hold a root item; its
        /// label is kept while everything under it is rebuilt. Unlike RefreshGroupTree, this does
        /// not set GroupItemInTreeView or ItemAtTreeView.
        /// </summary>
        public void BuildGroupTree(TreeView aTreeView, clsSection mergeSection, ref TreeNode mergeNode)
        {
            string tempName = aTreeView.Nodes[0].Text;
            aTreeView.Nodes.Clear();

            TreeNode rootGroup = new TreeNode(tempName, 0, 0);
            aTreeView.Nodes.Add(rootGroup);

            aTreeView.Nodes[0].Tag = rootNode;

            clsGroup awaitSubGroup = rootNode;
            TreeNode tempRoot = aTreeView.Nodes[0];

            // mergeNode is passed by ref so the recursion can report the tree item made for
            // mergeSection; if that section is not found, mergeNode keeps whatever the caller
            // passed in.
            helpBuildGroupTree(awaitSubGroup, tempRoot, mergeSection, ref mergeNode);

            aTreeView.Nodes[0].Expand();
        }// end BuildGroupTree

        /// <summary>
        /// To build the group 
        /// </summary>
        private void helpBuildGroupTree(clsGroup currentGroup, TreeNode currentNode, clsSection mergeSection, ref TreeNode mergeNode)
        {
            // Depth-first: each child group is fully expanded, with its own subtree, before its
            // next sibling, and a group's sections are added after all its child groups.
            clsGroup childGroup = currentGroup.childList.FirstNode();
            string aGroupName = "";

            TreeNode newTemp;
            while (childGroup != null)
            {
                aGroupName = childGroup.GroupName;
                newTemp = new TreeNode(aGroupName, 1, 1);
                currentNode.Nodes.Add(newTemp);
                // LastNode is the item just added, so the Tag links the tree item back to its
                // group for later casts from Tag.
                currentNode.LastNode.Tag = childGroup;

                helpBuildGroupTree(childGroup, currentNode.LastNode, mergeSection, ref mergeNode);
                childGroup = childGroup.nextNode;
            }// end while

            clsSectionInGroup childSection = currentGroup.sectionList.FirstNode();
            string aSectionName = "";

            while (childSection != null)
            {
                // Colour calls run in a fixed order and each one overwrites the one before. A
                // merge section that is also locked ends up with code 1, not 15, and a locked
                // section that is also excluded ends up with code 14, light grey on white.
                aSectionName = childSection.theSection.showSectionWithLecturer();

                TreeNode aSectionItem = new TreeNode(aSectionName, 3, 3);
                if (mergeSection == childSection.theSection)
                {
                    // this node is one that merge section detached from
                    // therefore it should be select and scroll automatically 
                    mergeNode = aSectionItem;

                    FormatItemColor(aSectionItem, 15);

                }// end if
                else
                {
                    FormatItemColor(aSectionItem, childSection.theSection.sectionColor);
                }// end else

                if (childSection.theSection.isLock == true)
                {
                    FormatItemColor(aSectionItem, 1);
                }

                if (childSection.theSection.HideOutput == true)
                {
                    FormatItemColor(aSectionItem, 12);
                }// end if

                if (childSection.theSection.ExcludeSection == true)
                {
                    FormatItemColor(aSectionItem, 14);
                }

                currentNode.Nodes.Add(aSectionItem);
                // The Tag holds the clsSectionInGroup wrapper, not the clsSection; DeleteSection
                // and FormatSectionColor compare against wrappers.
                currentNode.LastNode.Tag = childSection;

                childSection = childSection.nextNode;
            }// end while

        }// end helpBuildGroupTree

        /// <summary>
        /// Same precondition and drawing order as BuildGroupTree, without merge highlighting, but
        /// it also records each tree item on its group or section so later edits can find the item
        /// without searching the whole view.
        /// </summary>
        public void RefreshGroupTree(TreeView aTreeView)
        {
            string tempName = aTreeView.Nodes[0].Text;
            aTreeView.Nodes.Clear();

            TreeNode rootGroup = new TreeNode(tempName, 0, 0);
            aTreeView.Nodes.Add(rootGroup);

            aTreeView.Nodes[0].Tag = rootNode;
            rootNode.GroupItemInTreeView = aTreeView.Nodes[0];

            clsGroup awaitSubGroup = rootNode;
            TreeNode tempRoot = aTreeView.Nodes[0];

            helpRefreshGroupTree(awaitSubGroup, tempRoot);
            aTreeView.Nodes[0].Expand();
        }// end RefreshGroupTree

        private void helpRefreshGroupTree(clsGroup currentGroup, TreeNode currentNode)
        {
            clsGroup childGroup = currentGroup.childList.FirstNode();
            string aGroupName = "";

            TreeNode newTemp;
            while (childGroup != null)
            {
                aGroupName = childGroup.GroupName;

                newTemp = new TreeNode(aGroupName, 1, 1);
                currentNode.Nodes.Add(newTemp);
                currentNode.LastNode.Tag = childGroup;
                // Records the item on the group; DeleteSection and FormatSectionColor start their
                // scan from this link.
                childGroup.GroupItemInTreeView = newTemp;

                helpRefreshGroupTree(childGroup, currentNode.LastNode);
                childGroup = childGroup.nextNode;

            }// end while

            clsSectionInGroup childSection = currentGroup.sectionList.FirstNode();
            string aSectionName = "";

            while (childSection != null)
            {
                aSectionName = childSection.theSection.showSectionWithLecturer();

                TreeNode aSectionItem = new TreeNode(aSectionName, 3, 3);

                FormatItemColor(aSectionItem, childSection.theSection.sectionColor);

                // As in helpBuildGroupTree, lock is applied after the base colour, so a locked
                // section shows as locked.
                if (childSection.theSection.isLock == true)
                {
                    FormatItemColor(aSectionItem, 1);
                }

                if (childSection.theSection.HideOutput == true)
                {
                    FormatItemColor(aSectionItem, 12);
                }// end if

                if (childSection.theSection.ExcludeSection == true)
                {
                    FormatItemColor(aSectionItem, 14);
                }
                // Records the item on the section before adding it.
                childSection.theSection.ItemAtTreeView = aSectionItem;
                currentNode.Nodes.Add(aSectionItem);
                currentNode.LastNode.Tag = childSection;

                childSection = childSection.nextNode;
            }// end while

        }// end helpRefreshGroupTree

        /// <summary>
        /// The label and the model name differ: with the counter at 4 and aGroupName "Group", the
        /// item reads "New Group 4", the group is named "Group 4" with ID 4, and the counter moves
        /// to 5. aNode.Tag must hold a clsGroup, or the cast throws.
        /// </summary>
        public void AddChild(TreeNode aNode, string aGroupName)
        {
            TreeNode temp = new TreeNode("New Group " + nextAutoAssignGroupID, 1, 1);
            aNode.Nodes.Add(temp);

            clsGroup aGroup = new clsGroup(aGroupName + " " + nextAutoAssignGroupID, nextAutoAssignGroupID);
            nextAutoAssignGroupID++;

            clsGroup aParent = (clsGroup)aNode.Tag;
            aGroup.parentNode = aParent;

            // link with tree node
            aGroup.GroupItemInTreeView = temp;

            // link by using group id
            aGroup.GroupParent = aParent.GroupID;

            // inherit constraint from parent
            aGroup.InheritParentConstraint(false);

            aParent.childList.AddNode(aGroup);
            // Sets the Tag on LastNode, which is the item added at the start because nothing else
            // is added to aNode in between.
            aNode.LastNode.Tag = aGroup;
        }// end AddChild

        /// <summary>
        /// Used to attach an existing group, which already has an ID. The counter is pushed past
        /// that ID: with the counter at 3, attaching ID 7 moves it to 8, while attaching ID 2
        /// leaves it at 3. No tree item is made and no constraints are inherited.
        /// </summary>
        public void AddChild(clsGroup parentGroup, clsGroup newGroup)
        {
            if (nextAutoAssignGroupID <= newGroup.GroupID)
            {
                nextAutoAssignGroupID = newGroup.GroupID + 1;
            }// end if

            newGroup.parentNode = parentGroup;

            // link by using group id
            newGroup.GroupParent = parentGroup.GroupID;

            parentGroup.childList.AddNode(newGroup);
        }// end AddChild

        /// <summary>
        /// Pre-order walk: each child inherits before its own children are visited, so a change at
        /// the top passes down level by level.
        /// </summary>
        private void helpInheritConstraint(clsGroup currentGroup)
        {
            clsGroup child = currentGroup.childList.FirstNode();

            while (child != null)
            {
                child.InheritParentConstraint(false);
                helpInheritConstraint(child);
                child = child.nextNode;
            }// end while
        }// end helpInheritConstraint

        /// <summary>
        /// The group keeps its own children and sections; only its parent link changes, both as an
        /// object reference and as an ID.
        /// </summary>
        public void SwapNode(clsGroup theTarget, clsGroup theDestination, bool inheritConstraint)
        {
            clsGroup parent = theTarget.parentNode;
            parent.childList.DetachNode(theTarget);
            theDestination.childList.AddNode(theTarget);
            theTarget.parentNode = theDestination;

            theTarget.GroupParent = theDestination.GroupID;

            // new parent's constraint should be inherit
            if (inheritConstraint)
            {
                theTarget.InheritParentConstraint(false);

                // then this target's child must inherit from this new parent too
                helpInheritConstraint(theTarget);
            }// end if
        }// end SwapNode

        /// <summary>
        /// Moves a section wrapper between groups in the model only; the tree view is not touched
        /// and must be refreshed by the caller.
        /// </summary>
        public void SwapNode(clsSectionInGroup theTarget, clsGroup theDestination)
        {
            clsGroup parent = theTarget.theParent;
            
            // for order constraint
            string theTargetName = theTarget.theSection.CourseCode + " : " + theTarget.theSection.sectionName;
            for (int i = 0; i < parent.OrderConstraintList.Count;i++)
            {
                string aLeftSectionName = (string)parent.OrderConstraintList[i];
                if (aLeftSectionName.Equals(theTargetName))
                {
                    parent.OrderConstraintList.RemoveAt(i);
                    break;
                }

            }


            parent.sectionList.DetachNode(theTarget);

            theDestination.sectionList.AttachNode(theTarget);
            // Three links must stay in step after the move: the section's group ID, the wrapper's
            // theParent, and the section's sectionParent.
            theTarget.theSection.sectionGroup = theDestination.GroupID;
            theTarget.theParent = theDestination;

            theTarget.theSection.sectionParent = theDestination;

        }// end SwapNode

        /// <summary>
        /// Removes the group from its parent's child list only; its tree item is left in place
        /// until the view is rebuilt.
        /// </summary>
        public void DeleteGroup(clsGroup theParent, clsGroup theGroup)
        {
            theParent.childList.DeleteNode(theGroup);
            
        }// end DeleteGroup

        /// <summary>
        /// Finds the wrapper for theSection by reference, removes its tree item, then deletes the
        /// wrapper from the list. If the section is not in this group, the loop leaves
        /// aSectionInGroup null and the list delete is skipped.
        /// </summary>
        public void DeleteSection(clsGroup theParent, clsSection theSection)
        {

            clsSectionInGroup aSectionInGroup = theParent.sectionList.FirstNode();

            for (; aSectionInGroup != null; aSectionInGroup = aSectionInGroup.nextNode)
            {
                if (aSectionInGroup.theSection == theSection)
                {
                    break;
                }// end if
            }// end for
            clsSectionInGroup theSectionInTreeView = null;
            // Only the group's direct tree items are scanned, and image index 3 picks out section
            // items from group items before their Tag is cast to clsSectionInGroup.
            TreeNode currentItem = theParent.GroupItemInTreeView.FirstNode;
            while (currentItem != null)
            {
                if (currentItem.ImageIndex == 3)
                {
                    theSectionInTreeView = (clsSectionInGroup)currentItem.Tag;
                    if (theSectionInTreeView == aSectionInGroup)
                    {
                        currentItem.Remove();
                        break;
                    }// end if
                }// end if
                currentItem = currentItem.NextNode;
            }// end while

            if (aSectionInGroup != null)
            {
                theParent.sectionList.DeleteNode(aSectionInGroup);
            }// end if

        }// end DeleteSection

        /// <summary>
        /// Uses the same wrapper lookup and tree scan as DeleteSection, but recolours the matching
        /// item instead of removing it. The model's sectionColor is not changed, so the next
        /// rebuild shows the stored colour again.
        /// </summary>
        public void FormatSectionColor(clsGroup theParent, clsSection theSection, int theColor)
        {
            clsSectionInGroup aSectionInGroup = theParent.sectionList.FirstNode();

            for (; aSectionInGroup != null; aSectionInGroup = aSectionInGroup.nextNode)
            {
                if (aSectionInGroup.theSection == theSection)
                {
                    break;
                }// end if
            }// end for

            clsSectionInGroup theSectionInTreeView = null;
            TreeNode currentItem = theParent.GroupItemInTreeView.FirstNode;
            while (currentItem != null)
            {
                if (currentItem.ImageIndex == 3)
                {
                    theSectionInTreeView = (clsSectionInGroup)currentItem.Tag;
                    if (theSectionInTreeView == aSectionInGroup)
                    {
                        FormatItemColor(currentItem, theColor);
                        break;
                    }// end if
                }// end if
                currentItem = currentItem.NextNode;
            }// end while

        }// end FormatSectionColor

        /// <summary>
        /// Visits every group, the root included, in pre-order, and each group clears its own room
        /// entries through RemoveInSpecificRoom.
        /// </summary>
        public void removeInSpecificRoom(string roomCode)
        {
            clsGroup fatherOfAll = rootNode;
            helpRemoveInSpecificRoom(fatherOfAll, roomCode);
        }// end removeInSpecificRoom

        private void helpRemoveInSpecificRoom(clsGroup fatherOfAll, string roomCode)
        {
            fatherOfAll.RemoveInSpecificRoom(roomCode);

            clsGroup child = fatherOfAll.childList.FirstNode();
            while (child != null)
            {
                helpRemoveInSpecificRoom(child, roomCode);
                child = child.nextNode;
            }//end while
        }// end helpRemoveInSpecificRoom

        /***********************************************/
        /* FormatItemColor                             */
        /*                                             */
        /* Inputs: TreeView Item, color value          */
        /*                                             */
        /* Output: To format this item's back color    */
        /*         according to the given color value  */
        /* Process:To format corresponding color       */
        /***********************************************/
        private void FormatItemColor(TreeNode aNode, int anInt)
        {
            int temp = anInt;
            // Several codes draw the same way: 0, 2, 4 and 13 give black on white, and 3 and 15
            // give white on black. Any value outside 0 to 15 leaves the item's current colours
            // unchanged.
            switch (temp)
            {
                case 0:
                    aNode.BackColor = Color.White;
                    aNode.ForeColor = Color.Black;
                    break;
                case LOCK:
                    aNode.BackColor = Color.DarkGray;
                    aNode.ForeColor = Color.White;
                    break;
                case UNSELECTED:
                    aNode.BackColor = Color.White;
                    aNode.ForeColor = Color.Black;
                    break;
                case WHITE:
                    aNode.BackColor = Color.Black;
                    aNode.ForeColor = Color.White;
                    break;
                case 4:
                    aNode.BackColor = Color.White;
                    aNode.ForeColor = Color.Black;
                    break;
                case 5:
                    aNode.BackColor = Color.Orange;
                    aNode.ForeColor = Color.Black;
                    break;
                case 6:
                    aNode.BackColor = Color.LightBlue;
                    aNode.ForeColor = Color.Black;
                    break;
                case 7:
                    aNode.BackColor = Color.LightGreen;
                    aNode.ForeColor = Color.Black;
                    break;
                case 8:
                    aNode.BackColor = Color.Yellow;
                    aNode.ForeColor = Color.Black;
                    break;
                case 9:
                    aNode.BackColor = Color.LightPink;
                    aNode.ForeColor = Color.Black;
                    break;
                case 10:
                    aNode.BackColor = Color.BurlyWood;
                    aNode.ForeColor = Color.Black;
                    break;
                case 11:
                    aNode.BackColor = Color.Plum;
                    aNode.ForeColor = Color.Black;
                    break;
                case 12:
                    aNode.BackColor = Color.WhiteSmoke;
                    aNode.ForeColor = Color.LightGray;
                    break;
                case 13:
                    aNode.BackColor = Color.White;
                    aNode.ForeColor = Color.Black;
                    break;
                case 14:
                    aNode.BackColor = Color.White;
                    aNode.ForeColor = Color.LightGray;
                    break;
                case 15:
                    aNode.ForeColor = Color.White;
                    aNode.BackColor = Color.Black;
                    break;
                default:
                    break;
            }// end switch
        }// end FormatItemColor
        #endregion

    }// end class clsGroupTree
}
