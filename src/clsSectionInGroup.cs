using System;

namespace Scheduler
{
	//	each node is a section

	public class clsSectionInGroup : IDisposable
	{
		public clsGroup theParent;
		public clsSection theSection;
		//	add pointer to point next node and previous node in doubly linked list.
		public clsSectionInGroup nextNode;
		public clsSectionInGroup prevNode;


		/// <summary>
		/// A group to bundle together a few course sections.
		/// CourseGroup refers to the index of the group this 
		/// section belonged.
		/// </summary>
		public clsSectionInGroup(clsSection aSection, clsGroup aGroup)
		{
			theParent = aGroup;
			// The constructor writes the group's ID and the group itself into the section, so the
			// section always points back to its current group.
			aSection.CourseGroup = aGroup.GroupID;
			aSection.sectionGroup = aGroup.GroupID;
			aSection.sectionParent = aGroup;
			theSection = aSection;
		}

		public void Dispose()
		{
			GC.SuppressFinalize(this);
		}

	}
}
