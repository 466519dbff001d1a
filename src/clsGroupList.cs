using System;

namespace Scheduler
{
    // data structure for groupList view
    public class clsGroupList
    {
        private clsGroup first;
        private clsGroup last;
        private clsGroup next;
        private clsGroup aNode;
        private clsGroup anchorNode;
        private int totalGroup;

        // constructor
        public clsGroupList()
        {
            first = null;
            last = null;
            next = null;
        }

        // methode to add group into the list
        // clsGroup sorted in alphabet based on the name of the group
        public bool AddNode(clsGroup aGroup)
        {
            // set the node to the first node pointed by the list
            aNode = first;
            anchorNode = null;
            // check if the list is empty
            if (aNode == null)
            {
                // first pointed the next node to the new aGroup node
                // last and next pointed to the new aGroup node that previously pointed by first
                first = aGroup;
                last = aGroup;
                next = aGroup;
            }
            else
            {
                // search the list until data found or end of the list
                while (aNode != null && aNode.GroupName.CompareTo(aGroup.GroupName) < 0)
                {
                    //if aNode not the correct node, put away the node and 
                    anchorNode = aNode;
                    aNode = aNode.nextNode;
                }

                // check anchorNode is null
                if (anchorNode == null)
                {
                    // the new group node will placed at front of list
                    // aGroup next pointed to the first node
                    // first pointed the next node to the new aGroup node
                    // first will point to the new aGroup node
                    aGroup.nextNode = first;
                    first.prevNode = aGroup;
                    first = aGroup;
                }
                else
                {
                    // check if aNode is null
                    if (aNode == null)
                    {
                        // the new group node will placed at end of list
                        // the new aGroup node pointed to the anchor node
                        // the anchor node pointed to the new aGroup node
                        anchorNode.nextNode = aGroup;
                        aGroup.prevNode = anchorNode;
                        last = anchorNode.nextNode;
                    }
                    else  // aNode node not null
                    {
                        // the new aGroup node pointed to the next node
                        // the next node of anchor node will point to the new aGroup node
                        aGroup.nextNode = aNode;
                        aNode.prevNode = aGroup;
                        anchorNode.nextNode = aGroup;
                        aGroup.prevNode = anchorNode;
                    }
                }
            }
            //increment aGroup by adding one node
            totalGroup++;
            return true;
        }

        // delete node from list
        public void DeleteNode(clsGroup theNode)
        {
            // theNode as node variable
            clsGroup node = theNode;
            if (node == last)
            {
                last = node.prevNode;
            }
            if (next == node)
            {
                next = node.nextNode ?? (node == first ? null : first);
            }

            // if the node is the first one, assign first to the second node and 
            // set the prev pointer of the new first node to null
            if (node == first)
            {
                first = first.nextNode;
                if (first != null)
                {
                    first.prevNode = null;
                }
                node.Dispose();
            }
            else
            {
                // throw away the node from the list and set the next and prev pointer of the 
                // nodes in front of it and after it
                node.prevNode.nextNode = node.nextNode;
                if (node.nextNode != null)
                {
                    node.nextNode.prevNode = node.prevNode;
                }
                node.Dispose();
            }
            // decrease the count for total group
            totalGroup--;
        }

        /// <summary>
        /// Unlinks the node like DeleteNode but does not dispose it, and clears its links so it can
        /// be added to a list again.
        /// </summary>
        public void DetachNode(clsGroup theNode)
        {
            // theNode as node variable
            clsGroup node = theNode;

            if (node == last)
            {
                last = node.prevNode;
            }
            if (next == node)
            {
                next = node.nextNode ?? (node == first ? null : first);
            }

            // if the node is the first one, assign first to the second node and 
            // set the prev pointer of the new first node to null
            if (node == first)
            {
                first = first.nextNode;
                if (first != null)
                {
                    first.prevNode = null;
                }

            }
            else
            {
                // throw away the node from the list and set the next and prev pointer of the 
                // nodes in front of it and after it
                node.prevNode.nextNode = node.nextNode;
                if (node.nextNode != null)
                {
                    node.nextNode.prevNode = node.prevNode;
                }
            }            
            node.nextNode = null;
            node.prevNode = null;
            // decrease the count for total group
            totalGroup--;
        }
        public bool ListIsEmpty()
        {
            if (first == null)
            {
                return true;
            }
            else
                return false;
        }

        // method to return first node of group list
        public clsGroup FirstNode()
        {
            return first;
        }

        // method to return total group in the list
        public int CountNode()
        {
            return totalGroup;
        }
        
        // method to return last node of group list
        public clsGroup LastNode()
        {
            return last;
        }

        // method to return next node of group list
        public clsGroup NextNode()
        {
            if (next == null)
            {
                return null;
            }
            else
                if (next.nextNode == null)
                {
                    next = first;
                }
                else
                {
                    next = next.nextNode;
                }
            return next;
        }

        // method to point the current node to the first node
        public void GoToFirstNode()
        {
            next = first;
        }

        // method to return current node
        public clsGroup CurrentNode()
        {
            return next;
        }

    }
}
