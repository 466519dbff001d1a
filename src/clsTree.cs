/*
 * Holds one node of a generic tree: its numeric ID, parent ID and name, a reference to the parent
 * node, and two clsList collections that both constructors create empty.
 */
namespace Scheduler
{
    public class clsTree
    {
        public int nodeID;
        public int nodeParent;
        public string nodeName;
        public clsList childList;
        public clsList nodeList;
        public clsTree theParent;

        public clsTree()
        {
            childList = new clsList();
            nodeList = new clsList();
        }

        public clsTree(int ID, int nParent, string nName)
        {
            childList = new clsList();
            nodeList = new clsList();
            nodeID = ID;
            nodeParent = nParent;
            nodeName = nName;
        }
    }
}
