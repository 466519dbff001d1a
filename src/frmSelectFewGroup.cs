using System;
using System.Collections;

namespace Scheduler
{
	/// <summary>
	/// Picks the course groups to hide. selectedGroups and unselectedGroups hold group names.
	/// </summary>
	public class frmSelectFewGroup : frmSelectFew
	{
		public ArrayList selectedGroups;
		public ArrayList unselectedGroups;

		public frmSelectFewGroup(ArrayList courseGroupList)
		{
			this.Text = "Hide / Show Course Groups";
			for (int i = 0; i < courseGroupList.Count; i++)
			{
				clsCourseGroup aGroup = (clsCourseGroup)courseGroupList[i];
				AddItem(aGroup.Name, aGroup.hideOutput);
			}

			this.selectedGroups = selectedItems;
			this.unselectedGroups = unselectedItems;
		}
	}
}
