/*
 * Writes the form's whole schedule state to a line-based, comma-separated text file, reads it
 * back, and searches the lecturer list view by name or code. ExportSchedule writes the blocks in a
 * fixed order, and most blocks open with a bare marker line: identity lines, rooms, general data
 * with break times and custom dates, excluded slots, the section-group tree with its sections,
 * lecturers, course groups, cross-check files and print settings, then "*EOF*". ImportSchedule
 * reads the same order and takes a block's records until the first field changes, then checks that
 * the next marker is the one it expects. The later loaders hand back any line they read but did
 * not recognize, so the next loader can start from it. After loading, sections are linked to
 * course groups, locks are restored and the views are rebuilt. Save and load must change together,
 * because most fields are matched by position alone.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Management;
using System.Xml.Xsl;
using ManageDialog;
using Common;

namespace Scheduler
{
	public partial class frmSchedule : System.Windows.Forms.Form
	{
		
		// Finds the next row whose lecturer name or lecturer code matches the input
		// and selects it.
		public bool FindLecturer(string aString, bool ExactMatch)
		{
			
			// The search starts one row after the current selection (lastFoundLecturerIndex), so repeated calls step
			// through successive matches instead of finding the same row again.
			bool NeedToCheck = true;
			// An empty list has no row to match. A last hit past the end of a list that has since
			// shrunk would keep the wrap check below from ever meeting its start row again.
			if (lecturerSectionListView.Items.Count == 0)
			{
				return false;
			}
			if (lastFoundLecturerIndex >= lecturerSectionListView.Items.Count)
			{
				lastFoundLecturerIndex = 0;
			}
			int currentIndex = lastFoundLecturerIndex + 1;
			
			while (NeedToCheck == true)
			{
				// Running past the last row wraps to row 0, so the rows after the last hit are
				// checked first and the rows before it after them.
				if (currentIndex >= lecturerSectionListView.Items.Count)
				{
					currentIndex = 0;
				}
				
				// Column 1 of a row holds the lecturer name and column 2 the code. A hit in either
				// one counts, and both are checked through CourseSearchMatch with the same
				// ExactMatch flag.
				string aLecturerName = lecturerSectionListView.Items[currentIndex].SubItems[1].Text;
				string aLecturerCode = lecturerSectionListView.Items[currentIndex].SubItems[2].Text;
				
				if ((CourseSearchMatch(aString, aLecturerName, ExactMatch) == true) ||
				    (CourseSearchMatch(aString, aLecturerCode, ExactMatch) == true))
				{
					// Storing the hit in lastFoundLecturerIndex makes the next call continue from this row.
					lastFoundLecturerIndex = currentIndex;
					// Select gives the list view focus before the row is selected and
					// EnsureVisible scrolls it into view.
					lecturerSectionListView.Select();
					lecturerSectionListView.Items[currentIndex].Selected = true;
					lecturerSectionListView.Items[currentIndex].EnsureVisible();
					
					return true;
					
				}
				else
				{
					currentIndex++;
					// The lap ends only after the previous hit row itself has been checked, so a
					// lone match is found again. Example: with 5 rows and a last hit of 2, rows 3,
					// 4, 0, 1 and 2 are checked, then currentIndex becomes 3 and the loop stops.
					if (currentIndex == lastFoundLecturerIndex + 1)
					{
						// looped more than once
						break;
					}
				}
			}
			
			// No row matched in a full lap, so lastFoundLecturerIndex and the selection stay as
			// they were.
			return false;
			
		}
		
		// Converts all occurrences of " AM" / " PM" to "AM" / "PM".
		private string RemoveSpaceBetweenMeridiem(string aString)
		{
			
			string retStr = aString;
			// Each pass rebuilds the string without one space and searches again from the end, so
			// stacked spaces go one per pass: "8:00  AM" becomes "8:00 AM" and then "8:00AM". The
			// search is case-sensitive, so " am" is kept.
			int endIndex = retStr.LastIndexOf(" AM");
			
			// convert all occurrences of " AM" to "AM"
			while (endIndex != -1)
			{
				// +3 = additional ' ' and 'A' 'M'
				retStr = retStr.Substring(0, endIndex) + "AM" +
					retStr.Substring(endIndex + 3);
				endIndex = retStr.LastIndexOf(" AM");
			}
			
			// The PM pass runs on the result of the AM pass and removes spaces in the same way.
			endIndex = retStr.LastIndexOf(" PM");
			
			while (endIndex != -1)
			{
				retStr = retStr.Substring(0, endIndex) + "PM" +
					retStr.Substring(endIndex + 3);
				endIndex = retStr.LastIndexOf(" PM");
			}
			
			return retStr;
		}
		
		// Retrieves the text of all columns and save in one string, splitted by ','
		private string GetHeaderString(System.Windows.Forms.ListView aListView)
		{
			
			int i;
			string retStr = "";
			string aText = "";
			
			for (i = 0; i < aListView.Columns.Count; i++)
			{
				// Each header goes through RemoveSpaceBetweenMeridiem before joining. For example,
				// headers "Room" and "8:00 AM" give "Room,8:00AM", and a list view without columns
				// gives an empty string.
				aText = RemoveSpaceBetweenMeridiem(aListView.Columns[i].Text);
				
				if (retStr == "")
				{
					retStr = aText;
				}
				else
				{
					retStr = retStr + "," + aText;
				}
			}
			
			return retStr;
		}
		
		// Writes the sections of a group, called by SaveEachSectionGroup()
		private void SaveSections(clsGroup aGroup, StreamWriter SaveFile)
		{
			
			clsSectionInGroup currentSection;
			clsSection aSection;
			
			string aString = "";
			string aDay = "";
			// saveString holds the name of the section's group view, or the text "null" when it
			// has none. It is set back to "null" after each line, so a section without a view
			// never inherits the name of the one before it.
			string saveString = "null";
			
			// Sections are written in the group's own list order, one ScheduleSection line each,
			// with FileID as the second field.
			for (currentSection = aGroup.sectionList.FirstNode(); currentSection != null;
			     currentSection = currentSection.nextNode)
			{
				
				aSection = currentSection.theSection;
				
				aDay = saveSectionTimeSlot(aSection);
				
				if (aSection.sectionGroupView != null)
				{
					saveString = aSection.sectionGroupView.Name;
				}

				// Only the course code, course name and section name go through quoteField. Every
				// other field, including the lecturer name and error message, is written raw, and
				// its position in this line fixes the field order a reader must follow.
				aString = "ScheduleSection," + FileID + "," + quoteField(aSection.CourseCode) + "," +
					quoteField(aSection.CourseName) + "," + quoteField(aSection.sectionName) + "," +
					aSection.roomType + "," + aSection.GetLecturerName() +
					"," + aSection.sectionSize + "," + aSection.sectionDuration + "," +
					aSection.frequencyPerWeek + "," + aSection.sectionGroup + "," +
					aDay + "," + aSection.isLock + "," + aSection.HideOutput + "," +
					aSection.sectionColor + "," + aSection.ExcludeSection + "," +
					saveString + "," + aSection.classType + "," +
					aSection.errorMessage;
					
				SaveFile.WriteLine(aString);
				saveString = "null";
				
			}
			
			// A "***" line closes this group's section list, so every group in the tree ends with
			// one.
			SaveFile.WriteLine("***");
			
		}
		
		// A course code, course name or section name that holds a comma, or starts with a double
		// quote, is written in double quotes with its own quotes doubled, so that loadScheduleSection
		// reads it whole (getFirstField) and the fields after it stay in place. Any other text is
		// written as it is.
		private string quoteField(string aText)
		{
			// Example: Calculus comes back untouched, Math, Basic becomes "Math, Basic", and
			// "Intro" becomes """Intro""".
			if (aText.IndexOf(",") == -1 && !aText.StartsWith("\""))
			{
				return aText;
			}
			return "\"" + aText.Replace("\"", "\"\"") + "\"";
		}
		
		// Saves Section Group
		private void SaveSectionForSectionGroup(System.IO.StreamWriter SaveFile)
		{
			
			// The walk starts at the root of theGroupTree, so every group reachable through
			// childList is written.
			clsGroup rootGroup = theGroupTree.rootNode;
			
			SaveEachSectionGroup(rootGroup, SaveFile);
			
		}
		
		// Recursive method for SaveSectionForSectionGroup()
		private void SaveEachSectionGroup(clsGroup aGroup, System.IO.StreamWriter SaveFile)
		{
			
			clsGroup currentGroup;
			
			// The group's own line comes before its children, but its sections come after them.
			// For a root with one child A the output is: root line, A line, A sections, "***",
			// root sections, "***".
			SaveCurrentSectionGroup(aGroup, SaveFile);
			
			for (currentGroup = aGroup.childList.FirstNode(); currentGroup != null;
			     currentGroup = currentGroup.nextNode)
			{
				
				SaveEachSectionGroup(currentGroup, SaveFile);
			}
			
			SaveSections(aGroup, SaveFile);
			
		}
		
		// Saves current Section Group
		private void SaveCurrentSectionGroup(clsGroup aGroup, System.IO.StreamWriter SaveFile)
		{
			
			// One SectionGrouping line holds the group's settings in fixed order, led by FileID
			// and GroupID. Its detail lines follow, each keyed by the same two values so they can
			// be tied back to this group.
			string aString = "SectionGrouping," + FileID + "," +
				aGroup.GroupID + "," + aGroup.GroupName + "," + aGroup.GroupParent +
				"," + aGroup.TimeSlotConstraint + "," +
				aGroup.RoomConstraint + "," + aGroup.SpecificTimeSlot +
				"," + aGroup.SpecificRoom + "," +
				aGroup.IgnoreCapacityConstraint + "," + aGroup.GapBetweenCourses + "," +
				aGroup.ScheduleMode + "," + aGroup.AdjacentSlot + "," +
				aGroup.TimeGapLecturer + "," + aGroup.TimeMandatory + "," +
				aGroup.SpecificTimeMandatory + "," +
				aGroup.SpecificRoomMandatory + "," + aGroup.OrderMandatory +
				"," + aGroup.SpanAcrossBreak + "," +
				aGroup.distributionPriority + "," +
				aGroup.optimizeRoom;
				
			SaveFile.WriteLine(aString);
			
			// Each specific room gets its own SectionGroupingSpecificRoom line.
			for (int i = 0; i < aGroup.theSpecificRoom.Count; i++)
			{
				
				string aRoom = (string) aGroup.theSpecificRoom[i];
				
				aString = "SectionGroupingSpecificRoom," + FileID + "," +
					aGroup.GroupID + "," + aRoom;
				SaveFile.WriteLine(aString);
				
			}
			
			// theSpecificDay, theSpecificTime and theSpecificInclude are parallel lists read at
			// the same index, so each slot line carries the day, time and include value of one
			// entry. The loop count comes from theSpecificDay alone.
			for (int i = 0; i < aGroup.theSpecificDay.Count; i++)
			{
				
				string aDay = (string) aGroup.theSpecificDay[i];
				string aTime = (string) aGroup.theSpecificTime[i];
				string aInclude = (string) aGroup.theSpecificInclude[i];
				
				aString = "SectionGroupingSpecificSlot," + FileID + "," +
					aGroup.GroupID + "," + aDay + "," + aTime + "," + aInclude;
				SaveFile.WriteLine(aString);
				
			}
			
			// Order constraints keep their list order, with one course per line.
			for (int i = 0; i < aGroup.OrderConstraintList.Count; i++)
			{
				
				string aCourse = (string) aGroup.OrderConstraintList[i];
				
				aString = "SectionGroupingOrderConstraint," + FileID + "," +
					aGroup.GroupID + "," + aCourse;
				SaveFile.WriteLine(aString);
				
			}

		}
		
		// Saves the room list
		private void SaveRoom(System.IO.StreamWriter SaveFile)
		{
			
			clsRoom aRoom;
			string aString = "";
			string roomGroupId = "";

		   // With no rooms nothing is written, and the ScheduleRoom marker from ExportSchedule is
		   // followed directly by the ScheduleGeneralData marker.
		   if( roomList.ListIsEmpty() )
		   {
		   		return;
		   }
		   
		   for (int i = 0; i < roomList.TotalRoom(); i++)
		   {
		
				aRoom = roomList.GetRoom(i);
				
				// A room that belongs to no room group is saved with the literal text "null" in
				// its last field.
				if( aRoom.roomGroup == null )
				{
					roomGroupId = "null";
				}
				else
				{
					roomGroupId = aRoom.roomGroup.getName();	
				}
				
				aString = "ScheduleRoom," + FileID + "," + aRoom.RoomCode + "," +
					aRoom.RoomName + "," + aRoom.RoomType + "," +
					aRoom.RoomCapacity.ToString() + "," + aRoom.RoomDescription + "," +
					aRoom.hideOutput + "," + roomGroupId;
					
				SaveFile.WriteLine(aString);
				
		   }
		
		}
		
		// Saves the PDF settings selected
		private void SavePDFSetting(System.IO.StreamWriter SaveFile)
		{

			// Twenty-two single-value lines come first, in the order LoadPDFSetting reads them
			// back. The loader assigns by line position only, so inserting or reordering a line
			// here shifts every later setting.
			string aString = "PrintData," + thePrintData.printHeaderLine1;
			SaveFile.WriteLine(aString);

			aString = "PrintData," + thePrintData.printHeaderLine2;
			SaveFile.WriteLine(aString);

			aString = "PrintData," + thePrintData.printHeaderLine3;
			SaveFile.WriteLine(aString);

			aString = "PrintData," + thePrintData.printHeaderLine4;
			SaveFile.WriteLine(aString);

			aString = "PrintData," + thePrintData.customHeader1;
			SaveFile.WriteLine(aString);

			aString = "PrintData," + thePrintData.customHeader2;
			SaveFile.WriteLine(aString);

			aString = "PrintData," + thePrintData.customHeader3;
			SaveFile.WriteLine(aString);

			aString = "PrintData," + thePrintData.customFooterLeft1;
			SaveFile.WriteLine(aString);

			aString = "PrintData," + thePrintData.customFooterLeft2;
			SaveFile.WriteLine(aString);

			aString = "PrintData," + thePrintData.customFooterLeft3;
			SaveFile.WriteLine(aString);

			aString = "PrintData," + thePrintData.customFooterLeft4;
			SaveFile.WriteLine(aString);

			aString = "PrintData," + thePrintData.customFooterLeft5;
			SaveFile.WriteLine(aString);

			aString = "PrintData," + thePrintData.customFooterCenter1;
			SaveFile.WriteLine(aString);

			aString = "PrintData," + thePrintData.customFooterCenter2;
			SaveFile.WriteLine(aString);

			aString = "PrintData," + thePrintData.customFooterCenter3;
			SaveFile.WriteLine(aString);

			aString = "PrintData," + thePrintData.customFooterCenter4;
			SaveFile.WriteLine(aString);

			aString = "PrintData," + thePrintData.customFooterCenter5;
			SaveFile.WriteLine(aString);

			aString = "PrintData," + thePrintData.customFooterRight1;
			SaveFile.WriteLine(aString);

			aString = "PrintData," + thePrintData.customFooterRight2;
			SaveFile.WriteLine(aString);

			aString = "PrintData," + thePrintData.customFooterRight3;
			SaveFile.WriteLine(aString);

			aString = "PrintData," + thePrintData.customFooterRight4;
			SaveFile.WriteLine(aString);

			aString = "PrintData," + thePrintData.customFooterRight5;
			SaveFile.WriteLine(aString);
			
			// The last line packs the numeric settings, the image path, the text of txtNoteTitle and
			// textBeforeTitle. When loading, the last two fields are applied only if they are not
			// empty.
			aString = "PrintData," + thePrintData.fontSize.ToString() + "," + 
				thePrintData.alignment + "," + thePrintData.customOrder + "," +
				thePrintData.customFooterPosition.ToString() + "," + 
				thePrintData.customHeaderFontSize.ToString() + "," +
				thePrintData.customFooterFontSize.ToString() + "," + 
				thePrintData.imagePath + "," + txtNoteTitle.Text.Trim() + "," +
				thePrintData.textBeforeTitle;
			
			SaveFile.WriteLine(aString);

		}
		
		// Saves Cross Checked data
		private void SaveCrossCheckedData(System.IO.StreamWriter SaveFile)
		{
			
			// With an empty list the line is just "CrossCheckFiles".
			string aString = "CrossCheckFiles";
			int currentIndex;
			string aChecked;
			
			// Writes the integer Tag of every item in crossCheckFileList, e.g. "CrossCheckFiles,3,7". On load,
			// each value is passed to AddCrossCheckSchedule.
			for (int i = 0; i < crossCheckFileList.Items.Count; i++)
			{
				
				aString = aString + ",";
				// Each item's Tag must hold a boxed int, otherwise the unboxing cast throws.
				currentIndex = ((int) (crossCheckFileList.Items[i].Tag));
				aChecked = currentIndex.ToString();
				aString = aString + aChecked;
				
			}
			
			SaveFile.WriteLine(aString);
			
		}
		
		// Saves all Section Groups configuration selected
		private void SaveSectionGroupConstraintSetting(System.IO.StreamWriter SaveFile)
		{
			clsCourseGroup aCourseGroup;
			string theSectionGroupCode = "SectionGrouping";
			string theHideOutput = "SectionGroupingHide";
			string theSectionGroupConstraint = "SectionGroupingTimeConstraint";
			string theSectionGroupIgnoreConstraint = "SectionGroupingIgnoreConstraint";

			// Writes four lines whose values line up by index with courseGroupList. The loader maps the hide,
			// time and ignore values back to groups by position, so all four lines need the same
			// count and order.
			for (int i = 0; i < courseGroupList.Count; i++)
			{
				// Example: groups A (hidden, time constraint 2, conflicts not ignored) and B
				// (shown, 0, ignored) give "SectionGrouping,A,B",
				// "SectionGroupingHide,True,False", "SectionGroupingTimeConstraint,2,0" and
				// "SectionGroupingIgnoreConstraint,False,True".
				theSectionGroupCode = theSectionGroupCode + ",";
				theHideOutput = theHideOutput + ",";
				theSectionGroupConstraint = theSectionGroupConstraint + ",";
				theSectionGroupIgnoreConstraint = theSectionGroupIgnoreConstraint + ",";

				aCourseGroup = (clsCourseGroup) courseGroupList[i];

				theSectionGroupCode = theSectionGroupCode +
				                      aCourseGroup.Name;
				theHideOutput = theHideOutput + aCourseGroup.hideOutput;
				theSectionGroupConstraint = theSectionGroupConstraint +
				                            aCourseGroup.timeConstraint.ToString();
				theSectionGroupIgnoreConstraint = theSectionGroupIgnoreConstraint +
				                                  aCourseGroup.ignoreConflict.ToString();
			}

		   // All four lines are written even when courseGroupList is empty, and each then holds
		   // only its keyword.
		   SaveFile.WriteLine(theSectionGroupCode);
		   SaveFile.WriteLine(theHideOutput);
		   SaveFile.WriteLine(theSectionGroupConstraint);
		   SaveFile.WriteLine(theSectionGroupIgnoreConstraint);
		}
		
		// Saves lecturer's configuration
		private void SaveLecturerConfiguration(System.IO.StreamWriter SaveFile)
		{
			clsLecturer aLecturer;
			string aString;
			
			// When ListIsEmpty reports true no lines are written, so the SectionLecturer marker is
			// followed directly by the SectionGrouping marker.
			if (lecturerList.ListIsEmpty() == true)
			{
				return;
			}

			for (aLecturer = lecturerList.FirstNode(); aLecturer != null; aLecturer = aLecturer.nextNode)
			{
				// These lines key lecturers by name, not by LecturerCode. The room and slot lines
				// below carry the same name, so they can be matched back to this lecturer.
				aString = "SectionLecturer," + FileID + "," + aLecturer.getLecturerName() +
				          "," + aLecturer.TimePreference + "," + aLecturer.RoomPreference + "," +
				          aLecturer.hideLecturer + "," + aLecturer.spreadOption + "," +
				          aLecturer.spreadSize + "," + aLecturer.LecturerCode;
				SaveFile.WriteLine(aString);

				// theSpecificRoom, theRoomInclusion and RoomPriority are parallel lists read at
				// the same index, and the casts expect string, bool and int entries.
				for (int i = 0; i < aLecturer.theSpecificRoom.Count; i++)
				{
					string aRoom = (string) aLecturer.theSpecificRoom[i];
					bool aInclude = (bool) aLecturer.theRoomInclusion[i];
					int aPriority = (int) aLecturer.RoomPriority[i];

					aString = "SectionLecturerSpecificRoom," + FileID + "," +
					          aLecturer.getLecturerName() + "," + aRoom + "," + aInclude + "," +
					          aPriority;
					SaveFile.WriteLine(aString);
				}

				// The time lists work the same way: day, time, inclusion and priority are read at
				// one index and written as one SectionLecturerSpecificSlot line.
				for (int i = 0; i < aLecturer.theSpecificDay.Count; i++)
				{
					string aDay = (string) aLecturer.theSpecificDay[i];
					string aTime = (string) aLecturer.theSpecificTime[i];
					bool aInclude = (bool) aLecturer.theTimeInclusion[i];
					int aPriority = (int) aLecturer.TimePriority[i];

					aString = "SectionLecturerSpecificSlot," + FileID + "," +
					          aLecturer.getLecturerName() + "," + aDay + "," + aTime + "," +
					          aInclude + "," + aPriority;
					SaveFile.WriteLine(aString);
				}
			}
		}
		
		// Saves the time exclusion
		private void SaveTimeExclusion(System.IO.StreamWriter SaveFile)
		{
			
			string aString = "";
			int aTempData;
			
			// slotExcluded holds boxed ints, written one excluded slot number per line.
			// ImportSchedule sorts them after loading, so the saved order does not matter.
			for (int i = 0; i < slotExcluded.Count; i++)
			{
				aTempData = (int) slotExcluded[i];
				aString = "ScheduleExcludedSlot," + FileID + "," + aTempData.ToString();
				SaveFile.WriteLine(aString);
			}
			
		}
		
		// Saves other configurations
		private void SaveOtherConfiguration(System.IO.StreamWriter SaveFile)
		{
			
			string aString = "";
			// copySettingsToGeneralData runs first so that GeneralData reflects the current
			// controls before it is written.
			copySettingsToGeneralData();
			
			bool isFirstTablePage = true;
			
			// The flag is saved as true only while CustomDate has no items.
			if (CustomDate.Items.Count != 0)
			{
				isFirstTablePage = false;
			}
			
			// DayToInclude is written as seven fields, indexes 0 to 6. The custom date range is
			// written as its two tick counts, each passed through divideByBillion.
			aString = "ScheduleGeneralData," + FileID + "," + GeneralData.StartTime +
				"," + GeneralData.EndTime + "," + GeneralData.DurationPerSlot +
				"," + GeneralData.IntervalBetweenSlot + "," +
				GeneralData.IsCustom + "," + GeneralData.DayToInclude[0] +
				"," + GeneralData.DayToInclude[1] + "," +
				GeneralData.DayToInclude[2] + "," + GeneralData.DayToInclude[3] + "," +
				GeneralData.DayToInclude[4] + "," + GeneralData.DayToInclude[5] + "," +
				GeneralData.DayToInclude[6] + "," +
				divideByBillion(GeneralData.CustomFrom.Ticks) + "," +
				divideByBillion(GeneralData.CustomTo.Ticks) + "," + isFirstTablePage
				 + "," + GeneralData.LecturerTimeSlotConflict + "," +
				GeneralData.doNotCrossCheck + "," + GeneralData.scheduleQuality.ToString();

			SaveFile.WriteLine(aString);
			
			int i = 0;
			
			// A bare ScheduleBreakTime marker comes before the break lines, and ImportSchedule
			// checks for it right after the general data line.
			SaveFile.WriteLine("ScheduleBreakTime");
			
			for (i = 0; i < GeneralData.theBreakTime.Count; i++)
			{
				
				clsBreakTime aSlot = (clsBreakTime) GeneralData.theBreakTime[i];
				
				// Break lines carry FileID as their second field, and the importer drops both
				// leading fields before handing the rest to loadBreakTime.
				aString = "ScheduleBreakTime," + FileID + "," + aSlot.StartTime +
					"," +
					aSlot.EndTime + "," + aSlot.Day + "," + aSlot.Description;
					
				SaveFile.WriteLine(aString);
				
			}
			
			// On import, the bare ScheduleCustomDate marker both ends the break lines and opens
			// the custom date lines.
			SaveFile.WriteLine("ScheduleCustomDate");
			
			for (i = 0; i < GeneralData.CustomDateCheck.Count; i++)
			{
				
				aString = "ScheduleCustomDate," + FileID + "," +
				          GeneralData.CustomDateCheck[i];
				          
				SaveFile.WriteLine(aString);
				
			}

		}
		
		// Exports the schedule
		public bool ExportSchedule(string thePath)
		{
			
			// The method returns false when the reset is declined, and in that case nothing is
			// written.
			bool saveData = true;
			
			// When isStructureChanged is set, the data must pass confirmStructureChangeReset before anything is written.
			if (isStructureChanged == true)
			{
				if (confirmStructureChangeReset() == false)
				{
					saveData = false;
				}
			}
			
			if (saveData == true)
			{
				
				if (isStructureChanged == true)
				{
					
					// The rebuild runs before the file is opened, so the written data is the
					// rebuilt schedule.
					CreateBlankSchedule(false, false, true);
					
				}
				
				// The file is opened only once the data is to be written, so a declined rebuild
				// leaves it as it was.
				System.IO.FileStream SaveFile =
					new System.IO.FileStream(thePath,
					                         System.IO.FileMode.Create);
					                         
				// FileMode.Create empties any existing file at thePath. Closing the writer at the
				// end also closes the file stream.
				System.IO.StreamWriter SaveText = new System.IO.StreamWriter(SaveFile);
				
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
				
				// The value of NumAttempt is stored in scheduleAttempt and written as the third field of the identity
				// line.
				scheduleAttempt = (int) NumAttempt.Value;
				
				// SCHEDULEDATA, the window title and the created/generated/attempt line form the
				// header that ImportSchedule checks and reads before anything else.
				SaveText.WriteLine("SCHEDULEDATA");
				
				SaveText.WriteLine(this.Text);
				
				// The two flags are written as True or False text, for example "True,False,3".
				SaveText.WriteLine(ScheduleCreated + "," + ScheduleGenerated +
				                   "," + scheduleAttempt.ToString());
				                   
				// The block order must stay the way ImportSchedule reads it, because each bare
				// marker tells the loader where the previous block ends.
				SaveText.WriteLine("ScheduleRoom");
				SaveRoom(SaveText);
				
				SaveText.WriteLine("ScheduleGeneralData");
				SaveOtherConfiguration(SaveText);
				
				SaveText.WriteLine("ScheduleExcludedSlot");
				SaveTimeExclusion(SaveText);
				
				SaveText.WriteLine("ScheduleGroup");
				SaveSectionForSectionGroup(SaveText);
				
				SaveText.WriteLine("SectionLecturer");
				SaveLecturerConfiguration(SaveText);
				
				// The bare SectionGrouping marker ends the lecturer block on load.
				// SaveSectionGroupConstraintSetting then writes its own line that starts with the
				// same keyword.
				SaveText.WriteLine("SectionGrouping");
				SaveSectionGroupConstraintSetting(SaveText);
				
				SaveText.WriteLine("CrossCheckFiles");
				SaveCrossCheckedData(SaveText);
				
				SaveText.WriteLine("PrintData");
				SavePDFSetting(SaveText);
				
				// *EOF* marks the end of the file, and the loaders for the last blocks stop when
				// they meet it.
				SaveText.WriteLine("*EOF*");
				
				SaveText.Close();
				
				System.Windows.Forms.Cursor.Current = Cursors.Default;
			}
			
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
			
			System.Windows.Forms.Cursor.Current = Cursors.Default;
			
			return saveData;
		}
		
		// Imports a schedule from the given file.
		public bool ImportSchedule(string thePath, bool openExisting,
		                           int theFileID,
		                           int theFolderIndex, string theFileName)
		{
			
			// Any exception while reading or applying lines is caught and reported as false. A
			// false result can come after rooms or settings have already been applied to the form,
			// because each block takes effect as it is read.
			try
			{
				
				string aString = "";
				string aHeader = "";
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

				System.IO.FileStream LoadFile=
				  new System.IO.FileStream(thePath,
				                           System.IO.FileMode.Open);

				System.IO.StreamReader LoadText = new System.IO.StreamReader(LoadFile);
				
				// INFORMATION Header
				aString = LoadText.ReadLine();
				
				// An empty file has no first line and is rejected.
				if(aString == null)
				{
					return false;
				}
				
				if (aString.Equals("SCHEDULEDATA") == false)
				{
					return false;
				}
				
				aString = LoadText.ReadLine();
				// The second line is the window title that was saved and is kept in ScheduleName. With
				// openExisting it is replaced later on.
				ScheduleName = aString;
				
				aString = LoadText.ReadLine();
				// The third line holds the created and generated flags and the attempt count
				// written by ExportSchedule.
				loadScheduleCreatedGenerated(aString);
				
				aString = LoadText.ReadLine();
				
				if (aString.Equals("ScheduleRoom") == false)
				{
					return false;
				}
				
				// The loop starts on the ScheduleRoom marker itself and reads room lines until a
				// line of another kind, which must be the bare ScheduleGeneralData marker.
				while (aString.Equals("ScheduleGeneralData") == false)
				{
					
					aString = LoadText.ReadLine();
					aHeader = getFirstToken(aString, ",");
					
					if (aHeader.Equals("ScheduleRoom") == true)
					{
						aString = getRemainingToken(aString, ",");
						// Only the "ScheduleRoom" field is removed here. loadRoom still gets the
						// schedule id (FileID) as its first field.
						loadRoom(aString);
					}
					else
					{
						break;
					}
					
				}
				
				if (aString.Equals("ScheduleGeneralData") == false)
				{
					return false;
				}
				
				// Exactly one general data line follows the marker.
				aString = LoadText.ReadLine();
				aHeader = getFirstToken(aString, ",");
				
				if (aHeader.Equals("ScheduleGeneralData") == false)
				{
					return false;
				}
				
				aString = getRemainingToken(aString, ",");
				// LoadGeneralData also gets the saved schedule id as its first field.
				LoadGeneralData(aString);
				aString = LoadText.ReadLine();
				
				if (aString.Equals("ScheduleBreakTime") == false)
				{
					return false;
				}
				
				// The bare ScheduleCustomDate marker ends the break lines. Any other line of a
				// different kind also stops the loop and then fails the marker check below.
				while (aString.Equals("ScheduleCustomDate") == false)
				{
					
					aString = LoadText.ReadLine();
					aHeader = getFirstToken(aString, ",");
					
					if (aHeader.Equals("ScheduleBreakTime") == true)
					{
						
						// Break, custom date and excluded slot lines each lose two fields, the
						// keyword and FileID, before their loader sees them.
						aString = getRemainingToken(aString, ",");
						aString = getRemainingToken(aString, ",");
						loadBreakTime(aString);
						
						
					}
					else
					{
						break;
					}
					
				}
				
				if (aString.Equals("ScheduleCustomDate") == false)
				{
					return false;
				}
				
				while (aString.Equals("ScheduleExcludedSlot") == false)
				{
					
					aString = LoadText.ReadLine();
					aHeader = getFirstToken(aString, ",");
					
					if (aHeader.Equals("ScheduleCustomDate") == true)
					{
						
						aString = getRemainingToken(aString, ",");
						aString = getRemainingToken(aString, ",");
						loadCustomDateCheck(aString);
						
					}
					else
					{
						break;
					}
					
				}
				
				if (aString.Equals("ScheduleExcludedSlot") == false)
				{
					return false;
				}
				
				while (aString.Equals("ScheduleGroup") == false)
				{
					
					aString = LoadText.ReadLine();
					aHeader = getFirstToken(aString, ",");
					
					if (aHeader.Equals("ScheduleExcludedSlot") == true)
					{
						
						aString = getRemainingToken(aString, ",");
						aString = getRemainingToken(aString, ",");
						loadStaticSlot(aString);
						
					}
					else
					{
						break;
					}
					
				}

				// The setting controls show the loaded general data, since CreateBlankSchedule reads
				// it back from them.
				displayGeneralData();
				// Sorting puts the excluded slot numbers in ascending order before the list view
				// is refreshed, whatever order the file had.
				slotExcluded.Sort();
				RefreshExcludedSlotList();
				// Clearing isStructureChanged marks the loaded data as needing no review, and ExportSchedule then
				// skips confirmStructureChangeReset.
				isStructureChanged = false;
				
				// When the loaded schedule is marked as created, the blank timetable is built
				// here, after the general data and before the groups and sections are read.
				if (ScheduleCreated == true)
				{
					CreateBlankSchedule(false, false, true);
				}
				
				if (aString.Equals("ScheduleGroup") == false)
				{
					return false;
				}

				// loadGrouping reads the group tree with its sections and returns the first line
				// after them, which must be the SectionLecturer marker.
				aString = loadGrouping(LoadText);

				if (aString.Equals("SectionLecturer") == false)
				{
					return false;
				}
				
				// Lecturer lines are read up to and including the bare SectionGrouping marker.
				LoadLecturerConfiguration(LoadText);
				
				// Each of these loaders returns null when it consumed its own block, or hands back
				// the line it read but did not recognize, so the next loader starts from that line
				// without reading a new one. A returned "*EOF*" makes the following loaders stop
				// at once.
				aString = LoadFullSectionGroupCons(LoadText);

				aString = LoadCrossCheckData(LoadText, aString);
				aString = LoadPDFSetting(LoadText, aString);
				
				// Order matters: sections join their course groups and combined sections first,
				// then lecturers and locks are resolved on the linked data.
				LinkSectionToGroup();
				drawSchedule();
				UpdateLecturerBasedOnSectionList(true);
				colorLockedSlots();
				
				LinkTempSectionToOwner();
				LoadText.Close();
				LoadFile.Close();
				
				// Saved placements go back into DayScheduleList only when the file is marked both
				// created and generated, and the placed sections are then removed from the failure
				// list.
				if ((ScheduleCreated == true) && (ScheduleGenerated == true))
				{
					
					theSectionList.AddSectionToSchedule(DayScheduleList, roomList,
					                         GeneralData);
					                         
					removePlacedFromFailureList();
					
				}
				
				// The views are built from the loaded data, as openAndSortAllNecessary builds them.
				showList(true);
				refreshLecturerList();
				displayColumn();
				RefreshRoomListView();
				RefreshGroupTreeButtonClick();
				RefreshCourseGroupTree();
				
				if (openExisting == true)
				{
					
					// When an existing entry is opened, the caller's name replaces the saved title
					// in the window, in both tree roots and in ScheduleName, and FileID and
					// scheduleGroup take the given values. Otherwise all of these keep their
					// current values.
					this.Text = theFileName + " - " + theFileID.ToString();
					ScheduleName = theFileName;
					groupTree.Nodes[0].Text = theFileName;
					CourseTreeView.Nodes[0].Text = theFileName;
					FileID = theFileID;
					scheduleGroup = theFolderIndex;
					DirtyArea = 1;
					
				}
				
				System.Windows.Forms.Cursor.Current = Cursors.Default;
				
				return true;
				
			}
			catch
			{
				
				return false;
				
			}
		}
		
		// Locks again every section marked as locked
		private void LinkTempSectionToOwner()
		{
			
			// Calls LockSectionContainer again for each section whose isLock flag is set, so loaded
			// or reset sections regain their locks.
			for (clsSection currentSection = theSectionList.FirstNode(); currentSection != null;
			     currentSection = currentSection.nextNode)
			{
				
				if (currentSection.isLock == true)
				{
					LockSectionContainer(currentSection, true);
				}
				
			}
		}

		/// <summary>
		/// Clears each section's tabu list, then reapplies the locks of every locked section
		/// through LinkTempSectionToOwner.
		/// </summary>
		private void ResetCoursesGroupHolder()
		{
			for (clsSection currentSection = theSectionList.FirstNode(); currentSection != null;
			     currentSection = currentSection.nextNode)
			{
				currentSection.resetTabuList();
			}

			LinkTempSectionToOwner();
		}

		/// <summary>
		/// Adds each section to the first course group whose Name equals the section's
		/// tempGroupName, compared case-sensitively, and a section with no match joins no group. It
		/// needs the course groups that LoadFullSectionGroupCons creates, which ImportSchedule runs
		/// before it.
		/// </summary>
		private void LinkSectionToGroup()
		{

			for (clsSection currentSection = theSectionList.FirstNode(); currentSection != null;
			     currentSection = currentSection.nextNode)
			{

				foreach (clsCourseGroup aCourseGroup in courseGroupList)
				{
					if (currentSection.tempGroupName.Equals(aCourseGroup.Name))
					{
						aCourseGroup.addSection(currentSection);
						break;
					}
				}
			}
		}

		/// <summary>
		/// aString is a line already read by an earlier loader, or null, in which case a fresh line
		/// is read. The method returns null after applying the block, at end of stream or on
		/// "*EOF*". It returns the line unchanged when that line is not the PrintData marker.
		/// </summary>
		private string LoadPDFSetting(System.IO.StreamReader LoadText, string aString)
		{
			
			string firstString;
			
			if (!LoadText.EndOfStream)
			{
				
				if (aString != null)
				{
					if (aString.Equals("*EOF*") == true)
					{
						return null;
					}
				}
				
				if (aString == null)
				{
					firstString = LoadText.ReadLine();
				}
				else
				{
					firstString = aString;
				}
				
				if (firstString.Equals("PrintData") == true)
				{

					// The 22 lines are read in the order SavePDFSetting writes them, and only the
					// part after the first comma is kept.
					aString = LoadText.ReadLine();
					aString = getRemainingToken(aString, ",");
					thePrintData.printHeaderLine1 = aString;

					aString = LoadText.ReadLine();
					aString = getRemainingToken(aString, ",");
					thePrintData.printHeaderLine2 = aString;

					aString = LoadText.ReadLine();
					aString = getRemainingToken(aString, ",");
					thePrintData.printHeaderLine3 = aString;

					aString = LoadText.ReadLine();
					aString = getRemainingToken(aString, ",");
					thePrintData.printHeaderLine4 = aString;

					aString = LoadText.ReadLine();
					aString = getRemainingToken(aString, ",");
					thePrintData.customHeader1 = aString;

					aString = LoadText.ReadLine();
					aString = getRemainingToken(aString, ",");
					thePrintData.customHeader2 = aString;

					aString = LoadText.ReadLine();
					aString = getRemainingToken(aString, ",");
					thePrintData.customHeader3 = aString;

					aString = LoadText.ReadLine();
					aString = getRemainingToken(aString, ",");
					thePrintData.customFooterLeft1 = aString;

					aString = LoadText.ReadLine();
					aString = getRemainingToken(aString, ",");
					thePrintData.customFooterLeft2 = aString;

					aString = LoadText.ReadLine();
					aString = getRemainingToken(aString, ",");
					thePrintData.customFooterLeft3 = aString;

					aString = LoadText.ReadLine();
					aString = getRemainingToken(aString, ",");
					thePrintData.customFooterLeft4 = aString;

					aString = LoadText.ReadLine();
					aString = getRemainingToken(aString, ",");
					thePrintData.customFooterLeft5 = aString;

					aString = LoadText.ReadLine();
					aString = getRemainingToken(aString, ",");
					thePrintData.customFooterCenter1 = aString;

					aString = LoadText.ReadLine();
					aString = getRemainingToken(aString, ",");
					thePrintData.customFooterCenter2 = aString;

					aString = LoadText.ReadLine();
					aString = getRemainingToken(aString, ",");
					thePrintData.customFooterCenter3 = aString;

					aString = LoadText.ReadLine();
					aString = getRemainingToken(aString, ",");
					thePrintData.customFooterCenter4 = aString;

					aString = LoadText.ReadLine();
					aString = getRemainingToken(aString, ",");
					thePrintData.customFooterCenter5 = aString;

					aString = LoadText.ReadLine();
					aString = getRemainingToken(aString, ",");
					thePrintData.customFooterRight1 = aString;

					aString = LoadText.ReadLine();
					aString = getRemainingToken(aString, ",");
					thePrintData.customFooterRight2 = aString;

					aString = LoadText.ReadLine();
					aString = getRemainingToken(aString, ",");
					thePrintData.customFooterRight3 = aString;

					aString = LoadText.ReadLine();
					aString = getRemainingToken(aString, ",");
					thePrintData.customFooterRight4 = aString;

					aString = LoadText.ReadLine();
					aString = getRemainingToken(aString, ",");
					thePrintData.customFooterRight5 = aString;

					aString = LoadText.ReadLine();
					aString = getRemainingToken(aString, ",");
					
					// The packed line is consumed field by field: after each value is taken,
					// getRemainingToken drops it so the next getFirstToken sees the following
					// field. Example: "10,1,0,2,12,9,logo.png,Notes,By" gives fontSize 10,
					// alignment 1, customOrder 0, footer position 2, header font 12 and footer
					// font 9.
					string aValue = getFirstToken(aString, ",");
					
					// A non-numeric field makes Convert.ToInt32 throw, and ImportSchedule's catch
					// turns that into a false result.
					thePrintData.fontSize = Convert.ToInt32(aValue);
					aString = getRemainingToken(aString, ",");
					
					aValue = getFirstToken(aString, ",");
					
					thePrintData.alignment = Convert.ToInt32(aValue);
					aString = getRemainingToken(aString, ",");
					
					aValue = getFirstToken(aString, ",");
					
					thePrintData.customOrder = Convert.ToInt32(aValue);
					aString = getRemainingToken(aString, ",");
					
					aValue = getFirstToken(aString, ",");
					
					thePrintData.customFooterPosition = Convert.ToInt32(aValue);
					aString = getRemainingToken(aString, ",");
					
					aValue = getFirstToken(aString, ",");
					
					thePrintData.customHeaderFontSize = Convert.ToInt32(aValue);
					aString = getRemainingToken(aString, ",");
					
					aValue = getFirstToken(aString, ",");
					
					thePrintData.customFooterFontSize = Convert.ToInt32(aValue);
					aString = getRemainingToken(aString, ",");
					
					aValue = getFirstToken(aString, ",");
					// imagePath is taken as it stands, even when empty.
					thePrintData.imagePath = aValue;
					aString = getRemainingToken(aString, ",");
					
					aValue = getFirstToken(aString, ",");
					
					// An empty field leaves the current txtNoteTitle text unchanged.
					if (aValue.Equals("") == false)
					{
						aString = getRemainingToken(aString, ",");
						txtNoteTitle.Text = aValue;
					}

					// textBeforeTitle is read the same way as the title, and an empty field keeps
					// its current value.
					aValue = getFirstToken(aString, ",");

					if (aValue.Equals("") == false)
					{
						aString = getRemainingToken(aString, ",");
						thePrintData.textBeforeTitle = aValue;
					}
					
				}
				else
				{
					return firstString;
				}
				
			}
			
			return null;
			
		}
		
		/// <summary>
		/// Uses the same hand-over rule as LoadPDFSetting: it works from the given line or reads
		/// one when that is null, and returns an unrecognized line for the next loader.
		/// </summary>
		private string LoadCrossCheckData(System.IO.StreamReader LoadText, string aString)
		{
			string firstString;

			if (!LoadText.EndOfStream)
			{
				
				if (aString != null)
				{
					if (aString.Equals("*EOF*") == true)
					{
						return null;
					}
				}
				
				if (aString == null)
				{
					firstString = LoadText.ReadLine();
				}
				else
				{
					firstString = aString;
				}
				
				int currentIndex;

				if (firstString.Equals("CrossCheckFiles") == true)
				{
					// A single data line follows the marker. For example, "CrossCheckFiles,3,7"
					// becomes "3,7", AddCrossCheckSchedule is called with 3 and then 7, and the
					// loop ends once nothing remains.
					firstString = LoadText.ReadLine();

					firstString = getRemainingToken(firstString, ",");

					while (!firstString.Equals(""))
					{
						string aString1 = getFirstToken(firstString, ",");
						firstString = getRemainingToken(firstString, ",");
						currentIndex = Convert.ToInt32(aString1);
						AddCrossCheckSchedule(currentIndex);
						
					}
				}
				else
				{
					return firstString;
				}

			}
			
			return null;
			
		}
		
		/// <summary>
		/// Reads the four course-group lines written by SaveSectionGroupConstraintSetting. It
		/// returns null when all four were read or the stream had already ended, "*EOF*" when the
		/// file ends after fewer lines, and the unrecognized line otherwise.
		/// </summary>
		private string LoadFullSectionGroupCons(System.IO.StreamReader LoadText)
		{
			
			clsCourseGroup currentCourseGroup;
			string aString, aHeader;
			int noOfSection = 0;

			if (!LoadText.EndOfStream)
			{
				aString = LoadText.ReadLine();
				aHeader = getFirstToken(aString, ",");

				// The names line creates one course group per name, in file order. The three lines
				// after it are applied to courseGroupList by that position.
				if (aHeader.Equals("SectionGrouping") == true)
				{
					aString = getRemainingToken(aString, ",");

					while (!aString.Equals(""))
					{
						aHeader = getFirstToken(aString, ",");
						aString = getRemainingToken(aString, ",");

						// One new course group is made for each name, taking names between commas
						// in file order.
						currentCourseGroup = new clsCourseGroup(aHeader);
						InsertCourseGroupSorted(currentCourseGroup);

					}

				}
				else
				{
					// This line is not the course-group block, so it is handed to
					// LoadCrossCheckData to examine.
					return aString;
				}
				
				aString = LoadText.ReadLine();
				if(!aString.Equals("*EOF*"))
				{
					aHeader = getFirstToken(aString, ",");

					if (aHeader.Equals("SectionGroupingHide") == true)
					{
						aString = getRemainingToken(aString, ",");

						noOfSection = 0;

						while (!aString.Equals(""))
						{
							// The nth value goes to courseGroupList[n], so this assumes courseGroupList holds the groups
							// in the same order as the names line.
							currentCourseGroup = (clsCourseGroup) courseGroupList[noOfSection];
							aHeader = getFirstToken(aString, ",");
							aString = getRemainingToken(aString, ",");

							// Only the exact text "True" hides a group, and any other value shows
							// it.
							if (aHeader.Equals("True") == true)
							{
								currentCourseGroup.hideOutput = true;
							}
							else
							{
								currentCourseGroup.hideOutput = false;
							}

							noOfSection = noOfSection + 1;

						}

					}
					else
					{
						return aString;
					}
				}
				else
				{
					return "*EOF*";
				}

				aString = LoadText.ReadLine();
				if(!aString.Equals("*EOF*"))
				{
					aHeader = getFirstToken(aString, ",");

					if (aHeader.Equals("SectionGroupingTimeConstraint") == true)
					{
						aString = getRemainingToken(aString, ",");

						noOfSection = 0;

						while (!aString.Equals(""))
						{
							currentCourseGroup = (clsCourseGroup) courseGroupList[noOfSection];
							aHeader = getFirstToken(aString, ",");
							aString = getRemainingToken(aString, ",");
							// Each time constraint is parsed with Convert.ToInt32, matching the
							// integer text written by the saver.
							int aValue = Convert.ToInt32(aHeader);
							currentCourseGroup.timeConstraint = aValue;

							noOfSection = noOfSection + 1;

						}

					}
					else
					{
						return aString;
					}
				}
				else
				{
					return "*EOF*";
				}

				aString = LoadText.ReadLine();
				if(!aString.Equals("*EOF*"))
				{
					aHeader = getFirstToken(aString, ",");

					if (aHeader.Equals("SectionGroupingIgnoreConstraint") == true)
					{
						aString = getRemainingToken(aString, ",");

						noOfSection = 0;

						while (!aString.Equals(""))
						{
							currentCourseGroup = (clsCourseGroup) courseGroupList[noOfSection];
							aHeader = getFirstToken(aString, ",");
							aString = getRemainingToken(aString, ",");
							// Convert.ToBoolean accepts the True/False text written by the saver
							// in any letter case; any other text throws.
							bool aValue = Convert.ToBoolean(aHeader);
							currentCourseGroup.ignoreConflict = aValue;

							noOfSection = noOfSection + 1;

						}

					}
					else
					{
						return aString;
					}
				}
				else
				{
					return "*EOF*";
				}

			}

			return null;
			
		}
		
		/// <summary>
		/// Reads SectionLecturer, SectionLecturerSpecificRoom and SectionLecturerSpecificSlot
		/// lines, removing the keyword and FileID so each loader gets the lecturer name first.
		/// Lines with any other first field are skipped.
		/// </summary>
		private void LoadLecturerConfiguration(System.IO.StreamReader LoadText)
		{
			string aString, aHeader;

			aString = "";

			// Starting from an empty string makes the loop read at least one line. Only a whole
			// line equal to "*EOF*" or "SectionGrouping" stops it.
			while (!(aString.Equals("*EOF*") || aString.Equals("SectionGrouping")))
			{
				aString = LoadText.ReadLine();
				aHeader = getFirstToken(aString, ",");

				if (aHeader.Equals("SectionLecturer") == true)
				{
					aString = getRemainingToken(aString, ",");
					aString = getRemainingToken(aString, ",");
					loadLecturers(aString);
				}
				else if (aHeader.Equals("SectionLecturerSpecificRoom") == true)
				{
					aString = getRemainingToken(aString, ",");
					aString = getRemainingToken(aString, ",");
					loadSpecificRoom(aString);
				}
				else if (aHeader.Equals("SectionLecturerSpecificSlot") == true)
				{
					aString = getRemainingToken(aString, ",");
					aString = getRemainingToken(aString, ",");
					loadSpecificSlot(aString);
				}
			}
		}
	}
}
