/*
 * Wraps an ArrayList of untyped items behind index-based get, insert, replace and remove calls
 * that do nothing, or return false or null, for an index at or past the end.
 */
using System;
using System.Collections;

namespace Scheduler
{
    public class clsList
    {
        private ArrayList list;

        public clsList()
        {
            this.list = new ArrayList();
        }


        public void clearList()
        {
            this.list.Clear();
        }

        /// <summary>
        /// Returns null for an index at or past Count, so a null result can also mean the stored
        /// item was itself null.
        /// </summary>
        public object getItem(int i)
        {
            if (i < this.list.Count)
            {
                return (this.list[i]);
            }
            return null;
        }

        public void addItem(object anItem)
        {
            this.list.Add(anItem);
        }

        /// <summary>
        /// An index equal to Count is rejected with false rather than appending, so appending goes
        /// through addItem.
        /// </summary>
        public bool addItemAt(object anItem,int i)
        {
            if (i < this.list.Count)
            {
                this.list.Insert(i, anItem);
                return true;
            }
            return false;
        }

        public bool updateItem(object anItem, int i)
        {
            if (i < this.list.Count)
            {
                this.list[i] = anItem;
                return true;
            }
            return false;
        }

        public void removeItem(int i)
        {
            if (i < this.list.Count)
            {
                this.list.RemoveAt(i);
            }
        }

        public int totalItem()
        {
            return (this.list.Count);
        }
    }
}
