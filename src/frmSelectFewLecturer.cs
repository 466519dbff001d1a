using System;
using System.Collections;

namespace Scheduler
{
	/// <summary>
	/// Picks the lecturers to hide. selectedLecturers and unselectedLecturers hold lecturer
	/// names, the key of clsLecturerList.getLecturer.
	/// </summary>
	public class frmSelectFewLecturer : frmSelectFew
	{
		public ArrayList selectedLecturers;
		public ArrayList unselectedLecturers;

		public frmSelectFewLecturer(clsLecturerList lecturerList)
		{
			this.Text = "Hide / Show Lecturers";
			for (clsLecturer aLecturer = lecturerList.FirstNode(); aLecturer != null; aLecturer = aLecturer.nextNode)
			{
				AddItem(aLecturer.getLecturerName(), aLecturer.hideLecturer);
			}

			this.selectedLecturers = selectedItems;
			this.unselectedLecturers = unselectedItems;
		}
	}
}
