using System;

namespace Scheduler
{
	/// <summary>
	/// double linked list of sections in a section group
	/// </summary>
	public class clsSectionInGroupList
	{
		clsSectionInGroup m_first;
		clsSectionInGroup m_last;
		clsSectionInGroup m_all;
		clsSectionInGroup m_tmp1,m_tmpPrev;
		int m_size;

		public clsSectionInGroupList()
		{
			m_first = null;
			m_last = null;
			m_all = null;

		} // end constructor

		/// <summary>
		/// Inserts in ascending order of CourseCode, then sectionName. It returns false and leaves
		/// the list and count unchanged when a node with the same course code and section name is
		/// already present. The comparisons use string.CompareTo, which is culture-sensitive.
		/// </summary>
		public bool AddNode(clsSectionInGroup aSection)
		{
			// always sort list by ascending order of course code
			m_all = m_first;

			if (m_all == null)
			{
				m_first = aSection;
				m_last = aSection;
				m_all = aSection;
			}
			else
			{
				// Walks past every node with a smaller course code. m_tmpPrev is a field and is
				// not reset, so it is only meaningful once this loop has run at least once.
				while ((m_all != null) && (m_all.theSection.CourseCode.CompareTo(aSection.theSection.CourseCode) < 0))
				{
					m_tmpPrev = m_all;
					m_all = m_all.nextNode;

				} // end while

				// end of list
				if (m_all == null)
				{
					m_tmpPrev.nextNode = aSection;
					m_last = m_tmpPrev.nextNode;
					aSection.prevNode = m_tmpPrev;
				}
					// insert before current node
				else if ((m_all.theSection.CourseCode.CompareTo(aSection.theSection.CourseCode) > 0))
				{
					// At the head, m_tmpPrev may be left over from an earlier call, so it must not
					// be touched here.
					if (m_all == m_first)
					{
						aSection.nextNode = m_all;
						m_all.prevNode = aSection;
						m_first = aSection;
					}
					else
					{
						aSection.nextNode = m_all;
						m_all.prevNode = aSection;
						m_tmpPrev.nextNode = aSection;
						aSection.prevNode = m_tmpPrev;
					}
				} // end if
				else
				{
					// search the second level of sorting
					while ((m_all != null) && (m_all.theSection.CourseCode.CompareTo(aSection.theSection.CourseCode) == 0)
						&& (m_all.theSection.sectionName.CompareTo(aSection.theSection.sectionName) < 0))
					{
						m_tmpPrev = m_all;
						m_all = m_all.nextNode;

					} // end while


					// check if duplication of section code exists
					if ((m_all != null) && (m_all.theSection.CourseCode.CompareTo(aSection.theSection.CourseCode) == 0)
						&& (m_all.theSection.sectionName.CompareTo(aSection.theSection.sectionName) == 0))
					{
						// duplication exists, do not add it
						return false;
					} // end if
					else
					{
						// add it
						if (m_all == null)
						{
							m_tmpPrev.nextNode = aSection;
							aSection.prevNode = m_tmpPrev;
							m_last = m_tmpPrev.nextNode;
						}
						else if (m_all == m_first)
						{
							aSection.nextNode = m_all;
							m_all.prevNode = aSection;
							m_first = aSection;
						}
						else
						{
							aSection.nextNode = m_all;
							m_all.prevNode = aSection;
							m_tmpPrev.nextNode = aSection;
							aSection.prevNode = m_tmpPrev;


						} // end else

					} // end else

				} // end else

			} // end else

			// increment size of node
			m_size++;

			// return
			return true;
		} // end AddNode()
		/// <summary>
		/// Unlinks the node and disposes it. theNode must belong to this list, and a node that is
		/// not first must have a prevNode.
		/// </summary>
		public void DeleteNode(clsSectionInGroup theNode)
		{

			clsSectionInGroup m_temp = theNode;

			if (m_temp == m_first)
			{
				m_first = m_first.nextNode;
				if (m_first != null)
					m_first.prevNode = null;
				m_temp.Dispose();

			} // end if
			else
			{
				m_temp.prevNode.nextNode = m_temp.nextNode;
				if(m_temp.nextNode != null)
					m_temp.nextNode.prevNode = m_temp.prevNode;
				
				m_temp.Dispose();

			} // end else

			m_size--;

		} // end DeleteNode()
		/// <summary>
		/// Like DeleteNode but without disposing. Both links are cleared, so the node can be
		/// re-inserted later with AttachNode.
		/// </summary>
		public void DetachNode(clsSectionInGroup theNode)
		{

			clsSectionInGroup m_temp = theNode;

			if (m_temp == m_first)
			{
				m_first = m_first.nextNode;
				if (m_first != null)
					m_first.prevNode = null;
			} // end if
			else
			{
				m_temp.prevNode.nextNode = m_temp.nextNode;
				if(m_temp.nextNode != null)
					m_temp.nextNode.prevNode = m_temp.prevNode;
			} // end else

			m_temp.nextNode = null;
			m_temp.prevNode = null;
		
			m_size--;

		} // end DetachNode()
		/// <summary>
		/// Same ordering and duplicate rule as AddNode, for a node that was earlier removed with
		/// DetachNode.
		/// </summary>
		public bool AttachNode(clsSectionInGroup aSection)
		{
			// always sort list by ascending order of course code
			m_all = m_first;

			if (m_all == null)
			{
				m_first = aSection;
				m_last = aSection;
				m_all = aSection;
			} // end if
			else
			{
				while ((m_all != null) && (m_all.theSection.CourseCode.CompareTo(aSection.theSection.CourseCode) < 0))
				{
					m_tmpPrev = m_all;
					m_all = m_all.nextNode;

				} // end while

				// end of list
				if (m_all == null)
				{
					m_tmpPrev.nextNode = aSection;
					m_last = m_tmpPrev.nextNode;
					aSection.prevNode = m_tmpPrev;
				} // end if
					// insert before current node
				else if ((m_all.theSection.CourseCode.CompareTo(aSection.theSection.CourseCode) > 0))
				{
					if (m_all == m_first)
					{
						aSection.nextNode = m_all;
						m_all.prevNode = aSection;

						m_first = aSection;
				
					} // end if
					else
					{
						aSection.nextNode = m_all;
						m_all.prevNode = aSection;
						m_tmpPrev.nextNode = aSection;
						aSection.prevNode = m_tmpPrev;
				
					} // end else

				} // end if
				else
				{
					// search the second level of sorting 
					while ((m_all != null) && (m_all.theSection.CourseCode.CompareTo(aSection.theSection.CourseCode) == 0)
						&& (m_all.theSection.sectionName.CompareTo(aSection.theSection.sectionName) < 0))
					{
						m_tmpPrev = m_all;
						m_all = m_all.nextNode;

					} // end while

						// check if duplication of course code exists
					if ((m_all != null) && (m_all.theSection.CourseCode.CompareTo(aSection.theSection.CourseCode) == 0)
						&& (m_all.theSection.sectionName.CompareTo(aSection.theSection.sectionName) == 0))
					{
						// duplication exists, do not add it
						return false;

					} // end if
					else
					{
						// add it
						if (m_all == null)
						{
							m_tmpPrev.nextNode = aSection;
							aSection.prevNode = m_tmpPrev;
							m_last = m_tmpPrev.nextNode;
						} // end if
						else if (m_all == m_first)
						{
							aSection.nextNode = m_all;
							m_all.prevNode = aSection;

							m_first = aSection;
							
						} // end if
						else
						{
							aSection.nextNode = m_all;
							m_all.prevNode = aSection;
							m_tmpPrev.nextNode = aSection;
							aSection.prevNode = m_tmpPrev;
						} // end else

					} // end else

				} // end else

			} // end else

			// increment size
			m_size++;
			// return
			return true;

		} // end AttachNode()
		public bool ListIsEmpty()
		{

			if (m_first == null)
				return true;

			return false;

		} // end ListIsEmpty()
		public clsSectionInGroup FirstNode()
		{

			return m_first;

		} // end FirstNode()
		/// <summary>
		/// The count is kept by the add, attach, delete and detach methods rather than by walking
		/// the list. A duplicate rejected by AddNode or AttachNode does not change it.
		/// </summary>
		public int CountNode()
		{
			return m_size;
		} // end CountNode()
	} // end clsSectionInGroupList()
}
