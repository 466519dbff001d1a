/*
 * Builds a timetable by assigning sections to numbered slot IDs, repeating whole attempts and
 * keeping the one with the lowest penalty. ScheduleGroupTree walks the group tree children first.
 * For each group, ScheduleGroupSections runs ScheduleSection on every section: a chain of filters
 * narrows a candidate ID list, then AssignSlot picks one through ChooseSlot and also takes any
 * linked follow-on slots. State is shared across these calls: slotList, occupiedList,
 * currentPenalty, the anchor and mergeFail flags on groups, and sameTimeSlot on course groups.
 * ResetSchedule must clear all of it before each attempt.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Scheduler
{
	public partial class frmSchedule : System.Windows.Forms.Form
	{
				/// <summary>
				/// Narrows e in place to the slots whose room has the smallest capacity seen,
				/// keeping every room tied at that capacity. For example, with rooms A (40), B (30)
				/// and C (30): A is kept first, B drops all of A's slots, and C is added as a tie,
				/// so only B and C slots remain.
				/// </summary>
				void FilterBySmallestRoom(ArrayList e)
				{
					int i,j,k;
					int optRoom=-1;
					int smallestCapacity=-1;
					int slotID,roomID;
					ArrayList optList=new ArrayList();
					clsRoom theRoom;

					for(i=0;i<e.Count;i++)
					{
						slotID=(int)e[i];
						roomID=getSlotRoomIndex(slotID);

						//first run...
						if(optRoom==-1)
						{
							theRoom=roomList.GetRoom(roomID);
							optRoom=roomID;
							smallestCapacity=theRoom.RoomCapacity;
							optList.Add(roomID);
						}

						// A result of -1 means this room is not yet among the kept rooms in
						// optList; slots of rooms already kept need no new decision.
						j=findAnySlot(roomID,0,optList.Count-1,optList);
						if(j==-1)
						{
							theRoom=roomList.GetRoom(roomID);
							if(theRoom.RoomCapacity<smallestCapacity)
							{
								for(k=0;k<optList.Count;k++)
								{
									removeRoom((int)optList[k],e);
								}
								optList.Clear();
								optList.Add(roomID);

								//update variables
								optRoom=roomID;
								smallestCapacity=theRoom.RoomCapacity;

								// The scan is rewound because removing the old rooms' slots has
								// shifted the positions in e.
								i=0;
							}
							else if(theRoom.RoomCapacity==smallestCapacity)
							{
								optList.Add(roomID);
							}
							else
							{
								removeRoom(roomID,e);
								// removeRoom has removed this entry from e, so the index steps back and
								// the element that moved into this position is not skipped.
								i--;
							}
						}
					}
				}

		/// <summary>
		/// Scans candidates from the front, and picks at random among those left after keepSameTimeRange runs for
		/// the first entry that leaves any. If none does, it falls back to the first entry, so e
		/// must not be empty.
		/// </summary>
		int PickFromFront(ArrayList e)
		{
			ArrayList converted=new ArrayList(e);
			int i,j;
			int totalCount=e.Count;
			for(i=0;i<totalCount;i++)
			{
				j=(int)e[i];
				keepSameTimeRange(j,converted,GeneralData.DurationPerSlot);
				if(converted.Count>0)
				{
					return PickRandomSlot(converted);
				}
				else
				{
					// keepSameTimeRange narrowed converted in place, so it is rebuilt from the
					// full e before the next entry is tried.
					converted=new ArrayList(e);
				}
			}
			return (int)e[0];
		}

		/// <summary>
		/// Mirror of PickFromFront: entries are tried from the last one backwards, and if none
		/// leaves candidates the last entry is returned. e must not be empty.
		/// </summary>
		int PickFromBack(ArrayList e)
		{
			ArrayList converted=new ArrayList(e);
			int i,j;
			int totalCount=e.Count;
			for(i=totalCount-1;i>=0;i--)
			{
				j=(int)e[i];
				keepSameTimeRange(j,converted,GeneralData.DurationPerSlot);
				if(converted.Count>0)
				{
					return PickRandomSlot(converted);
				}
				else
				{
					converted=new ArrayList(e);
				}
			}
			return (int)e[e.Count-1];
		}

		/// <summary>
		/// Tries entries from the middle outwards. For five entries [a,b,c,d,e] the order is c,
		/// then d from [a,b,d,e], b from [a,b,e], e from [a,e], and finally a. If nothing works,
		/// the middle entry of e is returned.
		/// </summary>
		int PickFromMiddle(ArrayList e)
		{
			ArrayList converted=new ArrayList(e);
			ArrayList toBeConverted=new ArrayList(e);
			int i,j;
			int totalCount=e.Count;
			while(toBeConverted.Count>0)
			{
				i=toBeConverted.Count/2;
				j=(int)toBeConverted[i];
				toBeConverted.RemoveAt(i);

				keepSameTimeRange(j,converted,GeneralData.DurationPerSlot);
				if(converted.Count>0)
				{
					return PickRandomSlot(converted);
				}
				else
				{
					// The reset uses only the entries not yet tried, so each later narrowing
					// starts from a smaller list.
					converted=new ArrayList(toBeConverted);
				}
			}
			return (int)e[(e.Count-1)/2];
		}

		/// <summary>
		/// random.Next(n) returns 0 to n-1, so the index here runs from 0 to Count-2; a
		/// single-element list gives index 0. An empty list makes Next throw.
		/// </summary>
		int PickRandomSlot(ArrayList e)
		{
			return (int)e[random.Next(e.Count-1)];
		}

				/// <summary>
				/// For each section this lecturer teaches that already has a slot,
				/// removeSlotsWithinSpread removes candidates around that section's first slot. It
				/// uses both sections' durations and the spread size.
				/// </summary>
				void ApplyLecturerSpread(ArrayList slots,int spreadSize,clsSection section)
				{
					clsLecturer lecturer=section.theLecturer;
					clsSection taught;
					int i;
					int openSlot;

					for(i=0;i<lecturer.SectionTaught.Count;i++)
					{
						taught=(clsSection)lecturer.SectionTaught[i];
						if(taught.theSlot.Count > 0)
						{
							openSlot=(int)taught.theSlot[0];
							removeSlotsWithinSpread(openSlot,slots,taught.sectionDuration,spreadSize,section.sectionDuration);
						}
					}
				}

		/// <summary>
		/// Applies the lecturer's spread option, then chooses by the parent group's
		/// distributionPriority. The choice is either the final random pick, or a random day picked
		/// from the front (priority under 100) or from the back (100 and above). Returns -1 only
		/// when a fixed spread leaves no slot.
		/// </summary>
		int PickByDistribution(ArrayList e,clsSectionInGroup i)
		{
			int randomizer,j,k,l;
			ArrayList tempList=new ArrayList();
			ArrayList tempList1;

			if(i.theSection.theLecturer!=null)
			{
				if(i.theSection.theLecturer.spreadOption!=0)
				{
					int linkSize;
					if(i.theSection.theLecturer.spreadOption==1)
					{
						// random.Next(1,4) yields 1, 2 or 3.
						linkSize=random.Next(1,4);
					}
					else
					{
						linkSize=i.theSection.theLecturer.spreadSize;
					}

					// The spread is tried on a copy first and applied to e only if candidates
					// remain, so e is never emptied here. This keeps the random picks below from
					// running on an empty list.
					tempList1=new ArrayList(e);
					ApplyLecturerSpread(tempList1,linkSize,i.theSection);
		
					if(tempList1.Count>0)
					{
						ApplyLecturerSpread(e,linkSize,i.theSection);
					}
					else
					{
						// With the random spread option, a failed spread of 2 or 3 is retried at
						// 1. If even that leaves nothing, e is left unspread and scheduling goes
						// on; a fixed spread records failure 22 instead.
						if(i.theSection.theLecturer.spreadOption==1)
						{
							if(linkSize>1)
							{
								linkSize=1;

								tempList1=new ArrayList(e);
								ApplyLecturerSpread(tempList1,linkSize,i.theSection);
		
								if(tempList1.Count>0)
								{
									ApplyLecturerSpread(e,linkSize,i.theSection);
								}
							}
						}
						else
						{
							recordFailure(i.theSection,22,1,"");//for lecturer spreading, and cannot find a slot to put one attending this course...
							return -1;
						}
					}
				}
			}

			if(i.theParent.distributionPriority<100)
			{
				// With priority 30, randomizer takes 0 to 99, so about 30 in 100 calls go to the
				// random pick and the rest try days with PickFromFront.
				randomizer=random.Next(0,100);

				if(randomizer<i.theParent.distributionPriority)
				{
					// This branch continues to the random pick at the end of the method.
					PickRandomSlot(e);
				}
				else
				{
					// Days are tried in random order. keepSameDay narrows a copy to the day returned by
					// getSlotByIndex, and the first day that has a candidate wins.
					for(j=0;j<DayScheduleList.Count;j++)
					{
						tempList.Add(j);
					}
					while(tempList.Count>0)
					{
						j=random.Next(tempList.Count-1);
						k=(int)tempList[j];
						tempList.RemoveAt(j);

						l=getSlotByIndex(k,0,1);
						tempList1=new ArrayList(e);
						keepSameDay(l,tempList1);
					
						if(tempList1.Count>0)
						{
							return PickFromFront(tempList1);
						}
					}
				}
			}
			else
			{
				// Here randomizer takes 100 to 199. With priority 150, values 100 to 150 (51 of
				// 100) try days with PickFromBack and the other 49 go to the random pick.
				randomizer=random.Next(100,200);

				if(randomizer>i.theParent.distributionPriority)
				{
					PickRandomSlot(e);
				}
				else
				{
					for(j=0;j<DayScheduleList.Count;j++)
					{
						tempList.Add(j);
					}
					while(tempList.Count>0)
					{
						j=random.Next(tempList.Count-1);
						k=(int)tempList[j];
						tempList.RemoveAt(j);

						l=getSlotByIndex(k,0,1);
						tempList1=new ArrayList(e);
						keepSameDay(l,tempList1);
					
						if(tempList1.Count>0)
						{
							return PickFromBack(tempList1);
						}
					}
				}
			}

			
			// Reached after the random branch, or when no day kept any candidate.
			return (int)e[random.Next(e.Count-1)];
		}

		/// <summary>
		/// Dispatches on the parent group's ScheduleMode: 0 by distribution, 1 from the front, 2
		/// from the middle, and any other value from the back. With optimizeRoom 2 and capacity
		/// enforced, the list is first cut to the smallest rooms; that cut changes the caller's
		/// list.
		/// </summary>
		int ChooseSlot(clsSectionInGroup e,ArrayList i)
		{
			
			if(e.theParent.optimizeRoom==2 && !e.theParent.IgnoreCapacityConstraint)
			{
				FilterBySmallestRoom(i);
			}
					
			if(e.theParent.ScheduleMode==0)
			{
				return PickByDistribution(i,e);
			}
			else if(e.theParent.ScheduleMode==1)
			{
				return PickFromFront(i);
			}
			else if(e.theParent.ScheduleMode==2)
			{
				return PickFromMiddle(i);
			}
			else
			{
				return PickFromBack(i);
			}
		}

		/// <summary>
		/// IDs are grouped by day, with each day holding TotalRoom times TotalSlots(day) IDs. The
		/// loop finds the last ID of t's day, and stepping TotalRoom forward must stay inside it.
		/// For example, with 3 rooms and 4 slots on day 0 (IDs 0 to 11), t=5 gives 8 and t=10 gives
		/// -1.
		/// </summary>
		int NextLinkedSlot(int t)
		{
			int i;
			int maxRoomID=-1;
			int totalCount=0;
			for(i=0;i<DayScheduleList.Count;i++)
			{
				totalCount=totalCount+roomList.TotalRoom()*GeneralData.TotalSlots(i);
				maxRoomID=totalCount-1;
				if(totalCount >t)
				{
					break;
				}
			}
			int temp=t+roomList.TotalRoom();
			if(temp<=maxRoomID)
			{
				return temp;
			}
			else
			{
				return -1;
			}
		}

		/// <summary>
		/// Steps back TotalRoom IDs and returns -1 only when the result would fall below 0.
		/// </summary>
		int PreviousLinkedSlot(int t)
		{
			int temp=t-roomList.TotalRoom();
			if(temp>=0)
			{
				return temp;
			}
			else
			{
				return -1;
			}
					
		}

		/// <summary>
		/// Counts the slots needed to cover duration t, where each slot adds DurationPerSlot plus
		/// IntervalBetweenSlot. With 50 and 10, t=100 gives 2, t=60 gives 1 and t=0 gives 0.
		/// </summary>
		int CountLinkedSlots(int t)
		{
			int temp=0;
			int links=0;

			while(temp<t)
			{
				links=links+1;
				temp=temp+GeneralData.DurationPerSlot+GeneralData.IntervalBetweenSlot;
			}


			return links;
					
		}

		/// <summary>
		/// Narrows tempList by the timing rules. For a merged group (TimeSlotConstraint 4 with
		/// RoomConstraint 2), it applies applyLecturerClash to every section up the chain of merged ancestors. The
		/// last non -1 code from applyLecturerClash is kept as the reason if nothing remains.
		/// </summary>
		void ApplyTimingConstraints(clsSectionInGroup e,ArrayList tempList)
		{
			clsSectionInGroup e1=null;
			clsGroup n12=null;
			int newID;
			bool crossTimeSlot=false;
			int alreadyErrorCode=0;

			if(e.theParent.TimeSlotConstraint==4 && e.theParent.RoomConstraint==2)
			{
				n12=e.theParent;
				while(n12!=null && n12.TimeSlotConstraint==4 && n12.RoomConstraint==2)
				{
					e1=n12.sectionList.FirstNode();
					while(e1!=null)
					{
						newID=applyLecturerClash(e1, tempList);
						if(newID!=-1)
						{
							alreadyErrorCode=newID;
						}
						e1=e1.nextNode;
					}
					n12=n12.parentNode;
				}
			}
			else
			{
				newID=applyLecturerClash(e,tempList);
				if(newID!=-1)
				{
					alreadyErrorCode=newID;
				}
			}

			// A true result from applyLecturerPreferences empties the list and records code 14,
			// whatever clash code was kept.
			if(tempList.Count>0)
			{
				crossTimeSlot=applyLecturerPreferences(e, tempList);
				if(crossTimeSlot)
				{
					tempList.Clear();
					recordFailure(e.theSection,14,1,"");
					return;
				}
			}
			else
			{
				// If no call returned a code other than -1, the recorded reason is 0.
				tempList.Clear();
				recordFailure(e.theSection,alreadyErrorCode,1,"");
			}
		}

		/// <summary>
		/// Climbs to the highest ancestor reached through an unbroken chain of merged groups
		/// (TimeSlotConstraint 4, RoomConstraint 2). It then applies course-group timing across
		/// that ancestor's whole subtree.
		/// </summary>
		void ApplyMergedGroupTiming(clsSectionInGroup e,ArrayList tempList)
		{
			clsGroup n12,n123;
			n12 = e.theParent;
			n123=n12.parentNode;
			while(n123!=null && n123.TimeSlotConstraint==4 && n123.RoomConstraint==2)
			{
				n12=n123;
				n123=n123.parentNode;
			}
			ApplyGroupTiming(n12,tempList);
		}

		/// <summary>
		/// Walks the subtree children first, then this group's own sections. Each section that
		/// belongs to a course group narrows tempList through ApplyCourseGroupTiming.
		/// </summary>
		void ApplyGroupTiming(clsGroup n12,ArrayList tempList)
		{
			clsGroup n123;
			clsSectionInGroup e;
			for(n123=n12.childList.FirstNode();n123!=null;n123=n123.nextNode)
			{
				ApplyGroupTiming(n123, tempList);
			}
			
			for(e=n12.sectionList.FirstNode();e!=null;e=e.nextNode)
			{
				if(e.theSection.sectionGroupView!=null)
				{
					ApplyCourseGroupTiming(e,tempList);
				}
			}
		}

		/// <summary>
		/// Finds the highest group in the unbroken chain above t1 whose TimeSlotConstraint equals
		/// whichConstraint. It then reports whether t2's parent chain reaches that group. If t1's
		/// own parent lacks the constraint, the result is false.
		/// </summary>
		bool IsWithinConstraintGroup(clsSection t1,clsSection t2,int whichConstraint)
		{
			clsGroup n1234=null;
			clsGroup n123=t1.sectionParent;
			while(n123!=null && n123.TimeSlotConstraint==whichConstraint)
			{
				n1234=n123;
				n123=n123.parentNode;
			}

			if(n1234!=null)
			{
				n123=t2.sectionParent;
				while(n123!=null && n123!=n1234)
				{
					n123=n123.parentNode;
				}
				if(n123!=null)
				{
					return true;
				}
			}
			return false;

		}

		void ApplyCourseGroupTiming(clsSectionInGroup e,ArrayList tempList)
		{
			int i;
			clsSection tempSection;
			int totalSection;
			clsCourseGroup mySectionGroup=e.theSection.sectionGroupView;
			int ctc=e.theSection.sectionGroupView.timeConstraint;

			// Synchronised course groups use removeSameTime with every placed member's first slot. Members in
			// the same merged tree are skipped unless the group ignores conflict.
			if(ctc==(int)SchduleTimingGlobal.SYNCHRONIZE)
			{
				totalSection=mySectionGroup.totalSection();
				for(i=0;i<totalSection;i++)
				{
					tempSection=mySectionGroup.getSection(i);
					if(tempSection.theSlot.Count>0)
					{
						if(!mySectionGroup.ignoreConflict)
						{
							if(!IsWithinConstraintGroup(tempSection, e.theSection, 4))
								removeSameTime((int)tempSection.theSlot[0],tempList,tempSection.sectionDuration);
						}
						else
							removeSameTime((int)tempSection.theSlot[0],tempList,tempSection.sectionDuration);
					}
				}
			}
			else if(ctc==(int)SchduleTimingGlobal.ELECTIVE)
			{
				if(mySectionGroup.sameTimeSlot==-1) // the chosen time slot has not been initialized.
				{
					// A locked, placed member fixes the shared slot at once, and r is cleared so
					// it is not overwritten. Otherwise the last placed member's first slot is
					// used.
					int r=-1;
					totalSection=mySectionGroup.totalSection();
					for(i=0;i<totalSection;i++)
					{
						tempSection=mySectionGroup.getSection(i);
						if(tempSection.theSlot.Count>0 && tempSection.isLock)
						{
							mySectionGroup.sameTimeSlot=(int)tempSection.theSlot[0];
							r=-1;
							break;
						}
						else if(tempSection.theSlot.Count>0)
						{
							r=(int)tempSection.theSlot[0];
						}
					}
					if(r!=-1)
					{
						mySectionGroup.sameTimeSlot=r;
					}
				}
				if(mySectionGroup.sameTimeSlot!=-1)
				{
					keepSameTimeRange(mySectionGroup.sameTimeSlot,tempList,e.theSection.sectionDuration);
				}
			}
		}

		/// <summary>
		/// Picks a first slot for the section, or keeps a locked section's slot. It then registers
		/// the course in that slot and, for long sections, takes the following linked slots. The
		/// taken IDs are removed from the caller's tempList and returned; the list is empty when
		/// nothing was placed.
		/// </summary>
		ArrayList AssignSlot(clsSectionInGroup e,ArrayList tempList)
		{
			int i,j,firstOpenSlot,newOpenSlot,countLinkSlot;
			ArrayList shownList=new ArrayList();
			ArrayList slotToBeCancelled=new ArrayList(tempList);
			clsSlot slot=null;
			ArrayList c=new ArrayList(slotToBeCancelled);

			if(c.Count>0)
			{
				firstOpenSlot=-1;
				// A section marked locked but holding no slot is unlocked so that it can be placed
				// normally.
				if(e.theSection.isLock && e.theSection.theSlot.Count==0)
				{
					e.theSection.isLock=false;
				}

				if(!e.theSection.isLock)
				{//avoid breaking the "isLock" section...
					
					firstOpenSlot=ChooseSlot(e,c);
					if(firstOpenSlot!=-1)
					{
						e.theSection.theSlot.Add(firstOpenSlot);
						slot=(clsSlot)slotList[firstOpenSlot];
						removeSlot(firstOpenSlot,c);
					}
				}
				else
				{
					firstOpenSlot=(int)e.theSection.theSlot[0];
					slot=(clsSlot)slotList[firstOpenSlot];
				}

				if(firstOpenSlot!=-1)
				{
					slot.AddCourse(e.theSection);

					if(e.theSection.sectionGroupView!=null)
					{
						if(e.theSection.sectionGroupView.sameTimeSlot==-1)
						{
							e.theSection.sectionGroupView.sameTimeSlot=firstOpenSlot;
						}
					}

					if(e.theSection.sectionDuration>GeneralData.DurationPerSlot)
					{
						// Sections in a merged group span the group's longest duration, so merged
						// sections occupy the same number of linked slots.
						if(e.theParent.TimeSlotConstraint==4 && e.theParent.RoomConstraint==2)
						{
							countLinkSlot=CountLinkedSlots(e.theParent.maxSectionDuration);
						}
						else
						{
							countLinkSlot=CountLinkedSlots(e.theSection.sectionDuration);
						}
					
						j=(int)e.theSection.theSlot[0];
						shownList.Add(j);
						occupiedList.Add(j);
						for(i=1;i<countLinkSlot;i++)
						{
							// If the section runs past the day's end, NextLinkedSlot keeps
							// returning -1 for the remaining steps, and fewer slots than
							// countLinkSlot are taken.
							newOpenSlot=NextLinkedSlot(j);
							if(newOpenSlot!=-1)
							{
								shownList.Add(newOpenSlot);
								occupiedList.Add(newOpenSlot);
								j=newOpenSlot;
								removeSlot(newOpenSlot,c);
							}
						}
					}
					else
					{
						shownList.Add(e.theSection.theSlot[0]);
						occupiedList.Add((int)e.theSection.theSlot[0]);
					}
					
					
					// Removal works on the caller's list, not just the working copy c, so the
					// following sections in the group no longer see these slots.
					removeSlots(shownList,tempList);

				}				
			}
			else
			{
				// Code 13 is recorded only when the incoming list is already empty. A failed
				// ChooseSlot returns an empty list without recording anything here.
				recordFailure(e.theSection,13,1,"");
			}

			return shownList;
		}


		/// <summary>
		/// Unlocked sections pass through the numbered filter steps. Each step narrows tempList in
		/// place, and the first one that empties it records its failure code. Locked sections go
		/// straight to AssignSlot. The closing block updates the parent group's anchor and
		/// mergeFail flags.
		/// </summary>
		ArrayList ScheduleSection(clsSectionInGroup e,ArrayList tempList,bool recheckConflict)
		{
			ArrayList pickList=new ArrayList();

			if(!e.theSection.isLock)
			{
					if(tempList.Count>0)
					{
						//1. check timing and resulting timeslot constraints which are relevant to current section
						if(!applyTabuList(e,tempList))
						{
							// This early return skips the anchor and mergeFail bookkeeping at the
							// end of the method.
							return pickList;
						}

						if(tempList.Count>0)
						{

							//2. Check room constraint on timing (i.e. cross timeslot)
							ApplyTimingConstraints(e,tempList);
							
							if(tempList.Count>0)
							{
							//3. manual time slot setting
							if(e.theParent.TimeSlotConstraint==4 && e.theParent.RoomConstraint==2)
							{
								ApplyMergedGroupTiming(e,tempList);
							}
							else
							{
								if(e.theSection.sectionGroupView!=null)
								{
									ApplyCourseGroupTiming(e,tempList);
								}
							}

							//4. pattern and spread option
							applyDurationConstraint(e, tempList,recheckConflict);

							if(tempList.Count==0)
							{
								recordFailure(e.theSection,4,1,"");
							}
							else
							{
								//5. allow to mutiple section...
								if(e.theParent.TimeSlotConstraint==1 || e.theParent.TimeSlotConstraint==3)
								{
									
									applyParentRoomConstraint(e, tempList);
								}

								if(tempList.Count==0)
								{
									recordFailure(e.theSection,4,1,"");
								}


								//6. room clashing... as lecturer, group, course have already taken this slot, but ignoreConflict is true
								//more of mutiple schedule option...
								else 
								{
									applyGroupRestrictions(e.theParent, tempList);

									if(tempList.Count==0)
									{
										recordFailure(e.theSection,13,1,"");
									}


									//7. make sure section of same type ties within the same room
									else
									{
										
										// Sections whose room type equals noRoomType skip
										// room-type matching.
										if(!e.theSection.roomType.Equals(noRoomType))//ignore room type for container
											keepMatchingRoomType(e, tempList);

										if(tempList.Count==0)
										{

											// The code chosen depends on hasRoomType: 2 when it is
											// false and 16 when it is true.
											bool alreadyAlternativeRoomType=hasRoomType(e.theSection);
											
											if(!alreadyAlternativeRoomType)
											{
												recordFailure(e.theSection,2,1,"");
											}
											else
											{
												recordFailure(e.theSection,16,1,"");
											}

										}


										//8. room clashing, as not enough capacity will result in reallocation.				
										else
										{
											if(!e.theParent.IgnoreCapacityConstraint)
											{
												keepRoomCapacity(e, tempList);

												if(tempList.Count==0)
												{
													recordFailure(e.theSection,3,1,"");
												}
											}
									
												
											//final steps...
											if(tempList.Count>0)
											{
												pickList=AssignSlot(e,tempList);
											}

										}
									}
								}
							}
							}
						}
					}
			}//already been fixed
			else
			{
				pickList=AssignSlot(e,tempList);
			}


			// A successful placement makes this section the parent group's anchor. In a merged
			// group, anchorChange lets the remaining sections align to it.
			if(pickList.Count>0)
			{
				e.theParent.anchorSection=e.theSection;
				if(e.theParent.TimeSlotConstraint==4 && e.theParent.RoomConstraint==2)
				{
					e.theParent.anchorChange=true;
					e.theParent.mergeFail=false;
				}
			}
			else
			{
				if(e.theParent.TimeSlotConstraint==4 && e.theParent.RoomConstraint==2)
				{
					e.theParent.mergeFail=true;
				}
			}
					
			return pickList;

		}
				
		/// <summary>
		/// Returns the longest sectionDuration among the group's direct sections, or 0 for a group
		/// with none.
		/// </summary>
		int GetMaxSectionDuration(clsGroup n)
		{
			int countLinkedSlot=0;
			clsSectionInGroup e;
			for(e=n.sectionList.FirstNode();e!=null;e=e.nextNode)
			{
				if(e.theSection.sectionDuration>countLinkedSlot)
				{
					countLinkedSlot=e.theSection.sectionDuration;
				}
			}
			return countLinkedSlot;		
		}

		/// <summary>
		/// Always returns 90.
		/// </summary>
		int GetLookAheadLimit()//This become a constant function...
		{
			return 90;
		}

		/// <summary>
		/// Runs in two phases over one shrinking candidate list. The first phase places the group's
		/// ordered sections, and the second places the rest in list order. After each success,
		/// applyGroupConstraint narrows the list for the following sections, and d snapshots the
		/// list taken just before that narrowing. A failure restores from d and re-applies the last
		/// successful section's constraint.
		/// </summary>
		void ScheduleGroupSections(clsGroup n12,ArrayList tempList)
		{
			string s="";
			int i,j;
			clsSection orderSection;
			clsSectionInGroup insideSection,specialSection=null,order;

			ArrayList c=new ArrayList(tempList);

			ArrayList s3=new ArrayList();
			
			ArrayList d=new ArrayList(tempList);

			bool errorOccured=false;
			bool orderOccur=false;
			
			// The ordering phase runs only when more than one section name is listed.
			if(n12.OrderConstraintList.Count>1)
			{
				if(c.Count>0)
				{					
					for(i=0;i<n12.OrderConstraintList.Count;i++)
					{
  						
						if(n12.ScheduleMode==(int)SchduleModeGlobal.REVERSE_ORDERING)
						{
							j=n12.OrderConstraintList.Count-1-i;
						}
						else
							j=i;
						
						s=(string)n12.OrderConstraintList[j];
						orderSection=theSectionList.GetNode(s);
						if( orderSection!=null && !orderSection.ExcludeSection)
						{
							// A new wrapper is built around the named section. OrderRequired makes
							// the second phase skip it.
							order=new clsSectionInGroup(orderSection,orderSection.sectionParent);
							order.theSection.OrderRequired=true;
							if(order.theSection.isLock)
							{
								s3=ScheduleSection(order,c,errorOccured);
							}
							else
							{
								if(!orderOccur)
								{
									if(c.Count>0)
									{
										applyOrderConstraint(order,c);
									}
									if(!order.theSection.visited && c.Count>0)
									{
										s3=ScheduleSection(order,c,errorOccured);
									}
								}
								else
								{
									// After one ordered section fails, each later unlocked ordered
									// section is cancelled with code 12 instead of being tried.
									order.theSection.visited=true;
									recordFailure(order.theSection,12,1,"");//cancel due to order general error
								}

								if(s3.Count==0)
								{
									orderOccur=true;
								}
							}
							
							if(s3.Count>0)
							{
								order.theSection.visited=true;
								removeSlots(s3,tempList);//cancel the course in temp list
								// The snapshot is taken after this section's slots are removed but
								// before the group constraint narrows the list.
								d=new ArrayList(tempList);
								specialSection=order;
								applyGroupConstraint(order,order.nextNode,tempList);
								if(tempList.Count==0)
								{
									orderOccur=true;
								}
							}
							else
							{
								tempList=new ArrayList(d);
								
								if(specialSection!=null)
									applyGroupConstraint(specialSection,order.nextNode,tempList);
								if(tempList.Count==0)
								{
									orderOccur=true;
								}
							}

							c=new ArrayList(tempList);
							s3.Clear();
							// Every ordered section after the first is scheduled with
							// recheckConflict set to true.
							errorOccured=true;
						}
					}
				}
			}
			

			// The second phase starts scheduling with recheckConflict set to false.
			errorOccured=false;
			insideSection=n12.sectionList.FirstNode();
			bool canbeRed=true;
			bool firstCancel=false;
			while(insideSection!=null)
			{
				
				if(c.Count>0) // still have time slot left for assignment
				{

					if(!insideSection.theSection.visited && !insideSection.theSection.OrderRequired)
					{
						insideSection.theSection.visited=true;
						

						// Once a merged group has an anchor, the remaining unlocked sections are
						// aligned by assignSection with the first candidate slot. The walk consumes the rest
						// of the list.
						if(insideSection.theParent.TimeSlotConstraint==4 && insideSection.theParent.RoomConstraint==2 && insideSection.theParent.anchorChange && insideSection.theParent.anchorSection != null)
						{
							//make sure nothing clash...
							while(insideSection!=null)
							{
								if(!insideSection.theSection.isLock && !insideSection.theSection.ExcludeSection)
								{
									assignSection(insideSection,(int)c[0]);
								}
								
								insideSection=insideSection.nextNode;
							}
													
						}
						else
						{
							// Once a merged group has failed, its remaining sections fail with
							// code 15. The failure also marks the parent group, if that parent is
							// merged too.
							if(insideSection.theParent.TimeSlotConstraint==4 && insideSection.theParent.RoomConstraint==2 && insideSection.theParent.mergeFail)
							{
								recordFailure(insideSection.theSection,15,1,"");
								// A root group has no parent, so the parent is marked only
								// when it exists and is itself merged.
								if( insideSection.theParent.parentNode!=null && insideSection.theParent.parentNode.TimeSlotConstraint==4 && insideSection.theParent.parentNode.RoomConstraint==2)
								{
									insideSection.theParent.parentNode.mergeFail=true;
								}
							}
							else
							{
								s3=ScheduleSection(insideSection,c,errorOccured);
							}
							removeSlots(s3,tempList);//cancel course in temp list
						}
					}

					if(insideSection!=null)
					{
						if(s3.Count>0)
						{
							d=new ArrayList(tempList);
							specialSection=insideSection;
							applyGroupConstraint(insideSection,insideSection.nextNode,tempList);
							if(tempList.Count==0)
							{
								canbeRed=false;
							}
						}
						else
						{
							tempList=new ArrayList(d);

							if(specialSection!=null)
								applyGroupConstraint(specialSection,insideSection.nextNode,tempList);
							if(tempList.Count==0)
							{
								canbeRed=false;
							}
						}

						insideSection=insideSection.nextNode;
					}
					
					c=new ArrayList(tempList);

				}
				else
				{
					// When candidates run out, the remaining unvisited sections are cancelled.
					// Once firstCancel is set, recordFailureWithLastReason is called instead of recordFailure code 13.
					if(!insideSection.theSection.visited && !insideSection.theSection.ExcludeSection)
					{
						// When the last group constraint emptied the list, canbeRed is false, and
						// the first section cancelled after that gets no failure record.
						if(canbeRed)
						{
							if(firstCancel)
							{
								recordFailureWithLastReason(insideSection.theSection,1);
								firstCancel=true;
							}
							else
							{
								recordFailure(insideSection.theSection,13,1,"");//cancel due to no available slot
							}
						}
						canbeRed=true;
						firstCancel=true;
						
						insideSection.theSection.visited=true;
					}
					insideSection=insideSection.nextNode;
				}
			}


			// The parent always receives this group's anchor section. anchorChange is passed up
			// only to a merged parent.
			if(n12.parentNode!=null)
			{
				n12.parentNode.anchorSection=n12.anchorSection;
				if(n12.anchorChange && n12.parentNode.TimeSlotConstraint==4 && n12.parentNode.RoomConstraint==2)
				{
					n12.parentNode.anchorChange=true;
				}
			}
		}


		/// <summary>
		/// Adds sectionSize over every section in the subtree to countSection and returns the
		/// total; callers pass 0 to get the plain sum.
		/// </summary>
		int SumSectionSize(clsGroup n,int countSection)
		{
			clsGroup n1234;
			clsSectionInGroup e;
			int totalSection=countSection;
			for(e=n.sectionList.FirstNode();e!=null;e=e.nextNode)
			{
				totalSection=totalSection+e.theSection.sectionSize;
			}
			for(n1234=n.childList.FirstNode();n1234!=null;n1234=n1234.nextNode)
			{
				totalSection=SumSectionSize(n1234,totalSection);
			}
			return totalSection;
		}

		/// <summary>
		/// Gives every group in the subtree the same mergeCapacity.
		/// </summary>
		void SetMergeCapacity(clsGroup n,int ms)
		{
			clsGroup n1234=n.childList.FirstNode();
			n.mergeCapacity=ms;
			while(n1234!=null)
			{
				SetMergeCapacity(n1234,ms);
				n1234=n1234.nextNode;
			}
		}

		/// <summary>
		/// Recursion reaches the root first, so the result is the highest group on the path (t
		/// included) with TimeSlotConstraint 4, or null if there is none.
		/// </summary>
		clsGroup FindMergeRowAncestor(clsGroup t)
		{
			clsGroup aa=null;
			
			if(t!=null)
			{	
				aa=FindMergeRowAncestor(t.parentNode);
				if(aa==null && t.TimeSlotConstraint==4)//if ancestor is MERGE_ROW, don't bother its child
				{
					aa=t;
				}
			}

			return aa;
		}


		/// <summary>
		/// Like FindMergeRowAncestor, but for TimeSlotConstraint 3: it returns the highest match on
		/// the path from t to the root.
		/// </summary>
		clsGroup FindPlaceAtOnceAncestor(clsGroup t)
		{
			clsGroup aa=null;
			
			if(t!=null)
			{
				aa=FindPlaceAtOnceAncestor(t.parentNode);
				if(aa==null && t.TimeSlotConstraint==3)//if ancestor is PLACE_AT_ONCE, don't bother its child
				{
					aa=t;
				}
			}

			return aa;
		}


		/// <summary>
		/// Unlike the two finders above, this returns the nearest match: t itself, or the closest
		/// ancestor with TimeSlotConstraint 1.
		/// </summary>
		clsGroup FindTimeConstraintOneGroup(clsGroup t)
		{
			clsGroup aa=null;
			
			if(t!=null )
			{	
				if(t.TimeSlotConstraint!=1)
				{
					aa=FindTimeConstraintOneGroup(t.parentNode);
				}
			}
			if(t!=null && t.TimeSlotConstraint==1)
			{
				aa=t;
			}
			return aa;
		}

		/// <summary>
		/// Nearest group, t included, whose TimeSlotConstraint is 2, or null if there is none.
		/// </summary>
		clsGroup FindTimeConstraintTwoGroup(clsGroup t)
		{
			clsGroup aa=null;
			
			if(t!=null )
			{
				if(t.TimeSlotConstraint!=2)
				{
					aa=FindTimeConstraintTwoGroup(t.parentNode);
				}
			}	
			if(t!=null && t.TimeSlotConstraint==2)
			{
				aa=t;
			}
			return aa;
		}

		/// <summary>
		/// Appends to s3 the first slot of every visited, placed section in the subtree, skipping
		/// the refNode branch completely.
		/// </summary>
		void CollectVisitedSlots(clsGroup n12,clsGroup refNode,ArrayList s3)
		{
			clsGroup n123;
			clsSectionInGroup e;
			int j;

			for(n123=n12.childList.FirstNode();n123!=null;n123=n123.nextNode)
			{
				if(n123!=refNode)
				{
					CollectVisitedSlots(n123,refNode,s3);
				}
			}
					
			for(e=n12.sectionList.FirstNode();e!=null;e=e.nextNode)
			{
				if(e.theSection.theSlot.Count!=0)
				{
					if(e.theSection.visited)
					{
						j=(int)e.theSection.theSlot[0];
						s3.Add(j);
					}
				}
			}
		}

		/// <summary>
		/// Schedules a subtree children first and then the group's own sections. At the end it
		/// removes all occupied slots from the caller's list and records this group's share of the
		/// penalty.
		/// </summary>
		void ScheduleGroupTree(clsGroup n12,ArrayList tempList)
		{
			clsGroup n123;
			ArrayList c=new ArrayList(tempList);
			ArrayList s3;

			if(n12.TimeSlotConstraint==4 && n12.RoomConstraint==2)
			{
				
				UpdateMaxSectionDuration(n12);

				// Only the highest group of a merged chain computes the capacity, and that total
				// is pushed down to the whole subtree.
				if(n12.parentNode==null || (n12.parentNode.TimeSlotConstraint!=4 || n12.parentNode.RoomConstraint!=2))
				{
					int totalCapacity=SumSectionSize(n12,0);
					SetMergeCapacity(n12,totalCapacity);
				}
				
			}
			// Children inherit the anchor and the anchorChange and mergeFail flags before they
			// run. This is why the caller only needs to reset the flags on the root.
			for(n123=n12.childList.FirstNode();n123!=null;n123=n123.nextNode)
			{
				if(n12.anchorSection!=null)
				{
					n123.anchorSection=n12.anchorSection;
				}

				if(n12.anchorChange)
				{
					n123.anchorChange=n12.anchorChange;
				}
				else
				{
					n123.anchorChange=false;
				}

				if(n12.mergeFail)
				{
					n123.mergeFail=true;
				}
				else
				{
					n123.mergeFail=false;
				}

				// Every child shares c. Each child's closing removeSlots and
				// applyGroupSlotConstraint calls change c, so later siblings and then this group's
				// own sections see those slots as taken.
				ScheduleGroupTree(n123,c);
			}

			ScheduleGroupSections(n12,c);
			removeSlots(occupiedList,tempList);

			if(n12.parentNode!=null)
			{
				s3=new ArrayList();
				collectVisitedSlots(n12,s3);
				applyGroupSlotConstraint(n12.parentNode,tempList,s3);
			}

			// lastRecordedPenalty trails currentPenalty, so each group records only its own increase.
			n12.PenaltyValue=currentPenalty-lastRecordedPenalty;
			lastRecordedPenalty=currentPenalty;
			
		}

		/// <summary>
		/// A child of a merged group takes the larger of its own longest section and the parent's
		/// value. For example, with a parent at 100, child sections of 150 give 150 and sections of
		/// 80 give 100. ScheduleGroupTree calls this before recursing, so the parent's value is
		/// already set.
		/// </summary>
		void UpdateMaxSectionDuration(clsGroup n12)
		{
			int mxSize=GetMaxSectionDuration(n12);
			if(n12.parentNode!=null && n12.parentNode.TimeSlotConstraint==4 && n12.parentNode.RoomConstraint==2)
			{
				if(mxSize>n12.parentNode.maxSectionDuration)
				{
					n12.maxSectionDuration=mxSize;
				}
				else
				{
					n12.maxSectionDuration=n12.parentNode.maxSectionDuration;
				}
			}
			else
			{
				n12.maxSectionDuration=mxSize;
			}
		}

				

		/// <summary>
		/// Opens each cross-check file, using its list item's Tag as the identifier, and keeps the
		/// forms that opened. The list is cleared first, so only the latest set is held.
		/// </summary>
		void OpenCrossCheckFiles()
		{
			int i;
			frmSchedule temp;

			this.crossCheckSchedules.Clear();
			
			this.lblCrossCheckStatus.Visible=true;

			for(i=0;i<this.crossCheckFileList.Items.Count;i++)
			{
				int j=(int)this.crossCheckFileList.Items[i].Tag;
				
				this.lblCrossCheckStatus.Text="Opening cross check file: "+this.crossCheckFileList.Items[i].Text;
				this.lblProcessing.Refresh();

				
				temp=vparent.OpenScheduleFile(j.ToString(),false);
				if(temp!=null)
				{
					this.crossCheckSchedules.Add(temp);
				}
				
			}			
			

			this.lblCrossCheckStatus.Visible=false;
			this.lblProcessing.Refresh();
		}

		/// <summary>
		/// Closes every form opened for cross-checking. The list itself is cleared on the next
		/// open.
		/// </summary>
		void CloseCrossCheckFiles()
		{
	
			this.lblCrossCheckStatus.Visible=false;
			frmSchedule temp;
			for(int i=0;i<this.crossCheckSchedules.Count;i++)
			{
				temp=(frmSchedule)this.crossCheckSchedules[i];
				temp.Close();
			}

		}

		/// <summary>
		/// Runs the generation behind the modal frmProcessing dialog. An undo point and a
		/// failure-list backup are made first, so a cancelled run can be rolled back when the user
		/// declines to keep the partial result.
		/// </summary>
		private void GenerateScheduleInBackground()
		{
			bool proceed=true;
			
			if(this.isStructureChanged && !confirmStructureChangeReset()){
				proceed=false;
			}
			
			
			if(proceed && hasEnoughSlots())
			{
										
				bool cancel=true;
				
				// Cross-thread checks are turned off so that controls can be touched from another
				// thread while the dialog runs. Both result paths turn them back on.
				Control.CheckForIllegalCrossThreadCalls=false;
				theSectionList.CreateUndoSlot();
				
				this.copyListViewItems(this.failureList,this.failureListBackup);
				this.RefreshRoomListView();
				this.CreateBlankSchedule(false,false,false);
								

				if (this.GeneralData.doNotCrossCheck == false)
				{
					if (clsVar.ttVersion == 1)
					{
						//Load Section in other faculty
						this.OpenCrossCheckFiles(); 						
					}
				}


				// The measured time includes the time the dialog stays open.
				DateTime timeBefore=DateTime.Now;
				frmProcessing form1=new frmProcessing(1,this,"");
				form1.ShowDialog();
				if(form1.DialogResult==DialogResult.OK)
				{
					cancel=false;
				}
				else
				{
					
					Control.CheckForIllegalCrossThreadCalls=true;
					
					int doCancel=(int)System.Windows.Forms.MessageBox.Show("You have cancel the schedule generating process halfway. You can keep the partial result generated or restore to the state before the schedule was generated.\nDo you want to keep the result generated?",
						"Cancel Scheduling",
						System.Windows.Forms.MessageBoxButtons.YesNo,
						System.Windows.Forms.MessageBoxIcon.Warning);

					// Yes keeps the partial result. No restores the section slots and the failure
					// list saved before the run.
					if(doCancel==(int)DialogResult.Yes)
					{
						cancel=false;
					}
					else
					{
						cancel=true;
						theSectionList.LoadUndoSlot();
						this.copyListViewItems(this.failureListBackup,this.failureList);
					}
				}

				if(!cancel)
				{	
					
					Control.CheckForIllegalCrossThreadCalls=true;
					
					DateTime timeAfter=DateTime.Now;
					// Loads the best archived attempt, which may differ from the last attempt run.
					theSectionList.LoadArchivedSlot();
					this.restoreFailureList();
					this.removePlacedFromFailureList();
					this.lblBestPenalty.Text=this.bestPenalty.ToString();
					int finalResult=(int)(timeAfter-timeBefore).TotalSeconds;
					this.lblElapsedTime.Text=finalResult.ToString()+" seconds";
				}


				if (this.GeneralData.doNotCrossCheck == false)
				{
					if (clsVar.ttVersion == 1)
					{
						//move these section back to parent frmSchedule...
						this.CloseCrossCheckFiles(); 
					}
				}

				// The grid is rebuilt and the form marked dirty even when the run was rolled back.
				ScheduleGenerated=true;
				this.RefreshScheduleGrid(true);
				this.MakeDirty();
			}
		
			
		}

		/// <summary>
		/// Runs scheduleAttempt attempts, each from a freshly shuffled slot list, archiving only a strictly
		/// lower penalty than the best so far. It stops early at a penalty of 0 or on cancellation.
		/// </summary>
		public void startGeneratingSchedule(BackgroundWorker bg)
		{
			// requestedAttemptCount -1 means the count comes from the NumAttempt control.
			if(this.requestedAttemptCount==-1)
			{
				this.scheduleAttempt=(int)this.NumAttempt.Value;
			}
			else
			{
				this.scheduleAttempt=this.requestedAttemptCount;
			}

			this.archivedFailureList.Items.Clear();
					
			int i,j;
			ArrayList tempList;

			ArrayList dummyList=new ArrayList();
			for(i=0;i<this.slotList.Count;i++)
			{
				dummyList.Add(i);
			}

			// dummyList holds every slot ID. Each attempt works on its own copy of it.
			paintOverlapCourse(dummyList);

			for(j=0;j<this.scheduleAttempt;j++)
			{									
							
				if(this.ScheduleCreated)
				{
					ResetSchedule();
				}

				tempList=new ArrayList(dummyList);
				paintOverlapCourse(tempList);
				paintLockedCourse(tempList);

				this.theGroupTree.rootNode.anchorChange=false;
				this.theGroupTree.rootNode.mergeFail=false;
				ScheduleGroupTree(this.theGroupTree.rootNode,tempList);


				// The first attempt is always archived, so that bestPenalty has a baseline.
				if(j==0)
				{	
					this.theSectionList.ArchiveSlot();
					this.bestPenalty=this.currentPenalty;
					archiveFailureList();
				}
				else
				{
					if(this.currentPenalty<this.bestPenalty)
					{
						this.theSectionList.ArchiveSlot();
						archiveFailureList();
						this.bestPenalty=this.currentPenalty;
					}
				}
				if(this.currentPenalty==0)
				{
					return;
				}

				// Integer progress after attempt j: with 10 attempts, j=3 reports 30, and the last
				// attempt reports 90.
				bg.ReportProgress(j*100/this.scheduleAttempt	);
				if(bg.CancellationPending)
				{
					return;
				}
			}
		}

		/// <summary>
		/// Synchronous counterpart of the background run. It also sorts the room list, and passing
		/// -1 takes the attempt count from NumAttempt. It keeps the trace text of the best attempt,
		/// then loads that attempt and refreshes the views.
		/// </summary>
		private void GenerateSchedule(int totalValue)
		{
			int i,j;
			ArrayList tempList;
			bool proceed=true;
			string finalResultInString="";
			
			if(this.isStructureChanged && !confirmStructureChangeReset()){
				proceed=false;
			}

			
			if(proceed && hasEnoughSlots())
			{
				this.SortRoomList();
				
				 
				this.RefreshRoomListView();
				this.CreateBlankSchedule(false,false,false);

				if(totalValue==-1)
				{
					this.scheduleAttempt=(int)this.NumAttempt.Value;
				}
				else
				{
					this.scheduleAttempt=totalValue;
				}
				this.archivedFailureList.Items.Clear();
				Cursor.Current=Cursors.WaitCursor;
				
				

				showProgress(scheduleAttempt);
				
				
				DateTime timeBefore=DateTime.Now;

				if (this.GeneralData.doNotCrossCheck == false)
				{
					if (ttVersion == 1)
					{
						//Load Section in other faculty
						this.OpenCrossCheckFiles(); 
					}
				}


				for(j=0;j<scheduleAttempt;j++)
				{
					if(this.ScheduleCreated)
					{
						ResetSchedule();
					}

					tempList=new ArrayList();
					for(i=0;i<this.slotList.Count;i++)
					{
						tempList.Add(i);
					}

					paintOverlapCourse(tempList);		
					paintLockedCourse(tempList);
						
					this.lblTraceInfo.Text="";

					this.theGroupTree.rootNode.anchorChange=false;
					this.theGroupTree.rootNode.mergeFail=false;
					ScheduleGroupTree(this.theGroupTree.rootNode,tempList);
					
					

					if(j==0)
					{	
						this.theSectionList.ArchiveSlot();
						this.bestPenalty=this.currentPenalty;
						archiveFailureList();
						// lblTraceInfo is cleared before every attempt, so this captures only the
						// text of the attempt being archived.
						finalResultInString=this.lblTraceInfo.Text;
					}
					else
					{
						if(this.currentPenalty<this.bestPenalty)
						{
							this.theSectionList.ArchiveSlot();
							archiveFailureList();
							this.bestPenalty=this.currentPenalty;
							finalResultInString=this.lblTraceInfo.Text;
						}
					}
									
					if(this.currentPenalty==0)
					{
						break;
					}

					stepProgress();

				}
				
				
				if (this.GeneralData.doNotCrossCheck == false)
				{
					if (ttVersion == 1)
					{
						this.CloseCrossCheckFiles(); 
					}
				}
			

				DateTime timeAfter=DateTime.Now;

				// Shows the trace of the best attempt, not of the last one run.
				this.lblTraceInfo.Text=finalResultInString;
				
				this.theSectionList.LoadArchivedSlot();
				
				this.restoreFailureList();
				this.removePlacedFromFailureList();

				this.drawSchedule();
				this.theSectionList.AddSectionToSchedule(this.DayScheduleList,this.roomList,this.GeneralData);

				this.lblBestPenalty.Text=this.bestPenalty.ToString();
				int finalResult=(int)(timeAfter-timeBefore).TotalSeconds;
				this.lblElapsedTime.Text=finalResult.ToString()+" seconds";

				ScheduleGenerated=true;

				this.refreshLecturerList();
				//showing seat capacity for each course in container / wait list
				this.showList(this.isDisplayLecturer);
				this.ShowContainerCourseList();
				this.updateViewAlert();
				this.RefreshSectionNodeTexts();
				this.hideProgress();
				
				this.MakeDirty();

				Cursor.Current=Cursors.Default;
			}
		}

		/// <summary>
		/// Clears anchorSection across the subtree. The anchorChange and mergeFail flags are not
		/// touched here.
		/// </summary>
		void ClearAnchorSections(clsGroup n12)
		{
			clsGroup n123;
			n12.anchorSection=null;
			
			for(n123=n12.childList.FirstNode();n123!=null;n123=n123.nextNode)
			{
				ClearAnchorSections(n123);
			}
		}

		/// <summary>
		/// Redraws the grid from the current section slots, after the same structure-change
		/// confirmation the generators use.
		/// </summary>
		public void RefreshScheduleGrid(bool refreshTree)
		{
			bool proceed=true;
			if(this.isStructureChanged && !confirmStructureChangeReset())
			{
				proceed=false;
			}
			if(proceed)
			{
				this.CreateBlankSchedule(false,true,refreshTree);
				this.drawSchedule();
				this.theSectionList.AddSectionToSchedule(this.DayScheduleList,this.roomList,this.GeneralData);
				this.showList(this.isDisplayLecturer);
				this.updateViewAlert();
			}
		}

		/// <summary>
		/// Prepares the next attempt. It creates a fresh clsSlot for every ID and clears unlocked
		/// sections' slots while locked ones keep theirs. It also resets visit and order flags,
		/// course-group shared slots, penalties and anchors.
		/// </summary>
		void ResetSchedule()
		{
			this.occupiedList.Clear();
			int i;
			clsSlot slot;
			clsSection e;
			clsCourseGroup n1;
			for(i=0;i<this.slotList.Count;i++)
			{
				slot=new clsSlot(i);
				this.slotList[i]=slot;
			}
			for(e=this.theSectionList.FirstNode();e!=null;e=e.nextNode)
			{
				if(!e.isLock)
				{
					e.theSlot.Clear();
				}

				if(e.ExcludeSection)
				{
					// Excluded sections start each attempt as visited, so the scheduling walks
					// pass over them.
					e.visited=true;
				}
				else
				{
					e.visited=false;
				}

				e.OrderRequired=false;
				e.errorMessage="";
			}
			for(i=0;i<this.courseGroupList.Count;i++)
			{
				n1=(clsCourseGroup)this.courseGroupList[i];
				// -1 makes each elective group choose its shared slot again in
				// ApplyCourseGroupTiming or AssignSlot.
				n1.sameTimeSlot=-1;
			}
			this.currentPenalty=0;
			// Both counters start at 0, so ScheduleGroupTree's per-group difference covers only
			// the current attempt.
			this.lastRecordedPenalty=0;
			
			this.rebuildDayGridRows();
			ClearAnchorSections(this.theGroupTree.rootNode);
			this.failureList.Items.Clear();
			this.failureList.Tag=0;
			this.ResetTraceInfo();
		}
	}

}
