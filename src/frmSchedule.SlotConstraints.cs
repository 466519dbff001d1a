/*
 * Filters lists of candidate slot indices for a timetable solver. Each slot index packs a time
 * step and a room as step × TotalRoom + room. Steps run through all days in order, so index /
 * TotalRoom is the step, index % TotalRoom the room, and a day's first index is TotalRoom times
 * the steps of all earlier days. Most methods narrow an ArrayList of candidates, either in place
 * through removeSlot, removeRoom, removeTimeSlot or restrictToRow, or by collecting indices for
 * the caller to remove later. Group, tabu, order and lecturer rules read where other sections were
 * already placed (theSlot[0]) and may record a failure code when nothing remains; assignSection
 * does the placing that those later checks read.
 */
using System;
using System.Collections;
using System.Windows.Forms;
namespace Scheduler
{
	public partial class frmSchedule : Form
	{
		/// <summary>
		/// Removes every room at the time step of slotIndex, so nothing else can take that time.
		/// With TotalRoom 4 and slotIndex 10 the step is 10 / 4 = 2, and indices 8 through 11 are
		/// removed.
		/// </summary>
		void removeSameTime(int slotIndex, ArrayList slots, int duration)
		{
			int q;
			int r = -1;
			int x = -1;
			q = slotIndex/roomList.TotalRoom();
			r = q*roomList.TotalRoom();
			x = q*roomList.TotalRoom() + roomList.TotalRoom()-1;
			for(int y=r;y<=x;y++)
			{
				removeSlot(y, slots);
			}
			
			// A section longer than one slot also blocks the rows it runs on into. They are found
			// by following NextLinkedSlot from the start slot. When that returns -1 the chain
			// stops growing, and the remaining iterations clear nothing.
			if(duration > GeneralData.DurationPerSlot)
			{
				// CountLinkedSlots turns the duration into a count of time steps; the start step
				// is already cleared, so the loop begins at 1.
				int durationConstraint = CountLinkedSlots(duration);
				int d;
				for(int y=1;y<durationConstraint;y++)
				{
					// slotIndex moves forward only when a link is found, so each pass continues
					// the chain from the last step reached.
					d = NextLinkedSlot(slotIndex);
					if(d != -1)
					{
						slotIndex = d;
						q = slotIndex/roomList.TotalRoom();
						r = q*roomList.TotalRoom();
						x = q*roomList.TotalRoom() + roomList.TotalRoom()-1;
						for(int z=r;z<=x;z++)
						{
							removeSlot(z, slots);
						}
					}
				}
			}
		}
		/// <summary>
		/// Keeps only candidates inside one block of indices: the time step of slotIndex plus as
		/// many following steps as the duration needs, all rooms included. With TotalRoom 4,
		/// slotIndex 10 and two linked steps, x = 8 and y = 8 + 8 - 1 = 15. Steps here are counted
		/// by index arithmetic, not by following NextLinkedSlot as removeSameTime does.
		/// </summary>
		void keepSameTimeRange(int slotIndex, ArrayList slots, int duration)
		{
			int q, r;
			int x = -1;
			int y = -1;
			
			if(duration > GeneralData.DurationPerSlot)
			{
				q = CountLinkedSlots(duration);
			}
			else
				q = 1;
			r = slotIndex/roomList.TotalRoom();
			x = r*roomList.TotalRoom();
			y = r*roomList.TotalRoom() + roomList.TotalRoom()*q-1;
			
			// z advances only when nothing was removed, because RemoveAt shifts the next entry
			// into position z.
			for(int z=0;z<slots.Count;)
			{
				int l = (int)slots[z];
				if(l < x || l > y)
				{
					slots.RemoveAt(z);
					continue;
				}
				z++;
			}
		}
		
		/// <summary>
		/// Removes the first slotIndex time steps of a day, all rooms, counting up from startIndex,
		/// which should be that day's first index. The outer loop is capped by the day's step
		/// count, so a slotIndex at or past it removes the whole day.
		/// </summary>
		void removeLeadingRows(int dayIndex, int slotIndex, int startIndex, ArrayList slots)
		{
			int r = startIndex;
			for(int y=0;y < GeneralData.TotalSlots(dayIndex); y++)
			{
				if(y == slotIndex)
					break;
				for(int z=0;z<roomList.TotalRoom();z++)
				{
					removeSlot(r, slots);
					r++;
				}
			}
		}
		/// <summary>
		/// Replaces the candidate list with exactly the start slot and each slot that
		/// NextLinkedSlot chains to from it, up to the duration's step count.
		/// </summary>
		void setSameSlots(int slotIndex, ArrayList slots, int duration)
		{
			slots.Clear();
			slots.Add(slotIndex);
			if(duration > GeneralData.DurationPerSlot)
			{
				int durationConstraint = CountLinkedSlots(duration);
				int d;
				for(int y=1;y<durationConstraint;y++)
				{
					d = NextLinkedSlot(slotIndex);
					if(d != -1)
					{
						slotIndex = d;
						slots.Add(slotIndex);
					}
				}
			}
		}
		
		/// <summary>
		/// Removes every index of day dayIndex. The loop adds up day sizes (TotalRoom × TotalSlots)
		/// until it reaches that day; with 3 rooms and 5 steps per day, day 1 gives beginIndex 15
		/// and q 29.
		/// </summary>
		void removeDay(int dayIndex, ArrayList slots)
		{
			int r = 0;
			int q, x;
			int beginIndex = 0;
			q = -1;
			
			for(x=0;x < DayScheduleList.Count;x++)
			{
				beginIndex = r;
				r = r + roomList.TotalRoom() * GeneralData.TotalSlots(x);
				q = r-1;
				if(x == dayIndex)
					break;
			}
			
			for(x=beginIndex;x<=q;x++)
			{
				removeSlot(x, slots);
			}
		}
		/// <summary>
		/// The day holding slotIndex is the first day whose cumulative end passes it. That day is
		/// removed along with up to gap days on each side. Gap 0 removes only the same day; gap 1
		/// for a slot on day 0 removes days 0 and 1.
		/// </summary>
		void removeNearbyDays(int slotIndex, ArrayList slots, int gap)
		{
			int q;
			int r = 0;
			
			for(q=0;q<DayScheduleList.Count;q++)
			{
				r = r + roomList.TotalRoom() * GeneralData.TotalSlots(q);
				if(r > slotIndex)
					break;
			}
			removeDay(q, slots);
			int x = q + 1;
			int y = q - 1;
			
			// x and y move outward one day per pass; each side is bounds-checked separately, so
			// one side keeps going after the other has run off the week.
			for(int z=1;z<=gap;z++)
			{
				if(x < DayScheduleList.Count)
				{
					removeDay(x, slots);
				}
				if(y >= 0)
				{
					removeDay(y, slots);
				}
				x++;
				y--;
			}
		}
		/// <summary>
		/// Keeps only candidates on the day holding slotIndex. q and r end as that day's first and
		/// last index, found by the same cumulative walk as in removeNearbyDays.
		/// </summary>
		void keepSameDay(int slotIndex, ArrayList slots)
		{
			int p;
			int q = -1;
			int r = -1;
			int x = 0;
			for(p=0;p < DayScheduleList.Count;p++)
			{
				q = x;
				x = x + roomList.TotalRoom()*GeneralData.TotalSlots(p);
				r = x-1;
				if(x > slotIndex)
					break;
			}
			
			int l;
			for(int y=0;y<slots.Count;)
			{
				l = (int)slots[y];
				if(l < q || l > r)
				{
					slots.RemoveAt(y);
					continue;
				}
				y++;
			}
		}
		/// <summary>
		/// Removes every candidate at time steps before that of slotIndex, earlier days included;
		/// the step itself stays. With TotalRoom 4 and slotIndex 10, indices 0 through 7 go.
		/// </summary>
		void removeEarlierSlots(int slotIndex, ArrayList slots)
		{
			int r, x;
			int q = 0;
			int beginIndex = -1;
			r = slotIndex / roomList.TotalRoom();
			beginIndex = r*roomList.TotalRoom();
			for(x=q;x<beginIndex;x++)
			{
				removeSlot(x, slots);
			}
		}
		/// <summary>
		/// Removes every index after the time step of j, up to slotList.Count; with TotalRoom 4 and
		/// j 10, removal starts at 12.
		/// </summary>
		void removeLaterSlots(int j, ArrayList slots)
		{
			int r, x;
			int q = -1;
			int r1 = slotList.Count;
			
			r = j / roomList.TotalRoom();
			q = r*roomList.TotalRoom() + roomList.TotalRoom();
			for(x=q;x<r1;x++)
			{
				removeSlot(x, slots);
			}
		}
		
		/// <summary>
		/// For a group tied to specific rooms, each room outside its set is removed from slots at
		/// once or, when noRoomOKlist is given, added to it as a room index rather than a slot
		/// index.
		/// </summary>
		void applyRoomRestriction(clsGroup group, ArrayList slots, ArrayList noRoomOKlist)
		{
			if(group.SpecificRoom)
			{
				for(int q=0;q<roomList.TotalRoom();q++)
				{
					clsRoom r = roomList.GetRoom(q);
					if(!group.InSpecificRoom(r.RoomCode))
					{
						if(noRoomOKlist == null)
							removeRoom(q, slots);
						else
							noRoomOKlist.Add(q);
					}
				}
			}
		}
		/// <summary>
		/// True when at least one room has the section's room type; with no rooms it is false.
		/// </summary>
		bool hasRoomType(clsSection s)
		{
			clsRoom r;
			for(int q=0;q<roomList.TotalRoom();q++)
			{
				r = roomList.GetRoom(q);
				if(r.RoomType.Equals(s.roomType))
					return true;
			}
			return false;
		}
		
		/// <summary>
		/// Removes the whole room of any candidate whose room type differs from the section's.
		/// </summary>
		void keepMatchingRoomType(clsSectionInGroup s, ArrayList slots)
		{
			for(int q = 0; q < slots.Count; )
			{
				int index = (int)slots[q];
				clsRoom r = roomList.GetRoom(getSlotRoomIndex(index));
				if(!r.RoomType.Equals(s.theSection.roomType))
				{
					removeRoom(getSlotRoomIndex(index), slots);
					// The decrement cancels the increment so position q is checked again, now
					// holding the entry that shifted in; entries before q passed the type check
					// and so belong to other rooms.
					q--;
				}
				q++;
			}
		}
		
		/// <summary>
		/// tabuList and tabuListConstraint are paired by position. Each already placed tabu section
		/// excludes candidates by its group's TimeSlotConstraint: 1 clears its time steps, 2
		/// removes days within the gap, 3 keeps only its day, 4 keeps its time range. Returns false
		/// only when type 4 with RoomConstraint 2 places sin directly, and then later pairs are not
		/// examined.
		/// </summary>
		bool applyTabuList(clsSectionInGroup sin, ArrayList slots)
		{
			int p, q, r, x;
			for(p=0;p<sin.theSection.tabuList.Count;p++)
			{
				clsSection ts = (clsSection)sin.theSection.tabuList[p];
				clsGroup tg = (clsGroup)sin.theSection.tabuListConstraint[p];
				if(ts.theSlot.Count > 0)
				{
					q = (int)ts.theSlot[0];
					if(tg.TimeSlotConstraint == 1)
					{
						removeSameTime(q, slots, ts.sectionDuration);
						// An empty list is reported against this section with the rule's code (5
						// same time, 6 nearby days, 7 same day, 8 time range), and the loop goes
						// on.
						if(slots.Count == 0)
							recordFailure(sin.theSection, 5, 1, "");
					}
					else if(tg.TimeSlotConstraint == 	2)
					{
						r = Convert.ToInt32(ts.sectionParent.GapBetweenCourses);
						removeNearbyDays(q, slots, r);
						if(slots.Count == 0)
							recordFailure(sin.theSection, 6, 1, "");
					}
					else if(tg.TimeSlotConstraint == 3)
					{
						keepSameDay(q, slots);
						
						// When FindTimeConstraintOneGroup finds a group for the tabu section's
						// parent, its time steps are cleared as well as the other days.
						if(ts != null && FindTimeConstraintOneGroup(ts.sectionParent) != null)
							removeSameTime(q, slots, ts.sectionDuration);
						
						if(slots.Count == 0)
							recordFailure(sin.theSection, 7, 1, "");
					}
					else if(tg.TimeSlotConstraint == 4)
					{
						if(tg.RoomConstraint == 2)
						{
							// Instead of filtering, the section takes the tabu section's own start
							// slot and becomes the parent's anchor, which later group checks read
							// to fix the room.
							assignSection(sin, (int)ts.theSlot[0]);
							sin.theParent.anchorSection = sin.theSection;
							sin.theParent.anchorChange = true;
							sin.theParent.mergeFail = false;
							return false;
						}
						else
						{
							keepSameTimeRange(q, slots, ts.sectionDuration);
							if(slots.Count == 0)
								recordFailure(sin.theSection, 8, 1, "");
						}
					}
					
					// For the other types, RoomConstraint 2 also pins candidates to the room of
					// the tabu section's slot.
					if(tg.TimeSlotConstraint != 4 && tg.RoomConstraint == 2)
					{
						x = getSlotRoomIndex(q);
						restrictToRow(x, slots);
					}
				}
			}
			return true;
		}
		
		/// <summary>
		/// Removes every room smaller than the section needs. Under TimeSlotConstraint 4 with
		/// RoomConstraint 2 the group's mergeCapacity is compared instead of this section's own
		/// size.
		/// </summary>
		void keepRoomCapacity(clsSectionInGroup s, ArrayList slots)
		{
			for(int q = 0; q < slots.Count; )
			{
				int index = (int)slots[q];
				clsRoom r = roomList.GetRoom(getSlotRoomIndex(index));
				int size;
				if(s.theParent.TimeSlotConstraint == 4 && s.theParent.RoomConstraint == 2)
					size = s.theParent.mergeCapacity;
				else
					size = s.theSection.sectionSize;
				if(r.RoomCapacity < size)
				{
					removeRoom(getSlotRoomIndex(index), slots);
					q--;
				}
				q++;
			}
		}
		
		/// <summary>
		/// Walks each day tab and each time column. Column 0 is skipped, so column r is time step r
		/// - 1 of day q. Times outside the group's allowed set are removed at once or, when
		/// noTimeOKlist is given, all their slot indices are added to it.
		/// </summary>
		void applyTimeRestriction(clsGroup group, ArrayList slots, ArrayList noTimeOKlist)
		{
			if(group.SpecificTimeSlot)
			{
				string day = "";
				string timeSlot = "";
				for(int q = 0 ; q < TabDayList.TabCount ; q++)
				{
					ListView lv = (ListView)DayScheduleList[q];
					day = TabDayList.TabPages[q].Text;
					for(int r =1 ; r < lv.Columns.Count; r++)
					{
						timeSlot = lv.Columns[r].Text;
						if(!group.InSpecificTimeSlot(day, timeSlot))
						{
							if(noTimeOKlist == null)
								removeTimeSlot(q, r-1, slots);
							else
								addTimeSlotIndexes(q, r-1, slots, noTimeOKlist);
						}
					}
				}
			}	
		}
		
		/// <summary>
		/// Adds the index of every room at one time step of one day. prevCount is the day's first
		/// index: with 3 rooms, 5 steps per day, dayIndex 1 and slotIndex 2 it is 15, which gives
		/// 21, 22 and 23.
		/// </summary>
		void addTimeSlotIndexes(int dayIndex, int slotIndex, ArrayList sLst, ArrayList noRoomTimeOKList)
		{
			int q, r, index;
			int prevCount = 0;
			for(q = 1;q <= dayIndex;q++)
			{
				prevCount += roomList.TotalRoom() * GeneralData.TotalSlots(q-1);
			}
			for(r = 0;r < roomList.TotalRoom(); r++)
			{
				index = r + slotIndex*roomList.TotalRoom() + prevCount;
				noRoomTimeOKList.Add(index);
			}
		}
		
		/// <summary>
		/// Walks back one time step at a time through one room, from endIndex down to beginIndex.
		/// An index counts as free when findAnySlot does not return -1 for it, and q counts free
		/// steps met since the last missing one. Each free step is added to ret while q is below
		/// length, then the walk stops at the next free step. With length 3 and every step free,
		/// the last two steps are added. A missing step resets q, so the free steps just before it
		/// are added too, since a run started there would hit it.
		/// </summary>
		void markShortRuns(int beginIndex, int endIndex, ArrayList lst, int length, ArrayList ret)
		{
			
			int q = 1;
			int sttIndex = endIndex;
			for(q=1;sttIndex >= beginIndex;)
			{
				int slotAval = findAnySlot(sttIndex, 0, lst.Count-1, lst);
				if(q < length && slotAval != -1)
				{
					ret.Add(sttIndex);
					q++;
				}
				else
				{
					if(slotAval != -1)
						break;
					q = 1;
				}
				sttIndex = sttIndex - roomList.TotalRoom();
			}
		}
		
		/// <summary>
		/// Runs the markShortRuns walk once per room. endIndex is the first index of the range's
		/// last time step, and adding j moves to room j of that step.
		/// </summary>
		void markShortRunsAllRooms(int beginIndex, int endIndex, ArrayList lst, int length, ArrayList ret)
		{
			
			int j = 0;
			int q = 1;
			for(j=0;j < roomList.TotalRoom(); j++)
			{
				int sttIndex = endIndex + j;
				
				for(q=1;sttIndex >= beginIndex;)
				{					
					int slotAval = findAnySlot(sttIndex, 0, lst.Count-1, lst);
					if(q < length && slotAval != -1)
					{
						ret.Add(sttIndex);
						q++;
					}
					else
					{
						if(slotAval != -1)
							break;
						q = 1;
					}
					sttIndex = sttIndex - roomList.TotalRoom();
				}
			}
		}
		/// <summary>
		/// True when this group or any ancestor reached through parentNode has TimeSlotConstraint
		/// 1; reaching null ends the climb with false.
		/// </summary>
		bool inheritsSameTime(clsGroup s)
		{
			bool r = false;
			if(s != null)
			{
				if(s.TimeSlotConstraint == 1)
					r = true;
				else
					r = inheritsSameTime(s.parentNode);
			}
			return r;
		}
		/// <summary>
		/// Removes candidate starts where a section spanning several time steps cannot fit. Every
		/// check adds unwanted indices to nonAdjacentOKList, and removal from sl waits until the
		/// end, because markShortRunsAllRooms judges free steps by looking in sl and must see it
		/// before any of these removals.
		/// </summary>
		void applyDurationConstraint(clsSectionInGroup s, ArrayList sl, bool special)
		{
			int q, u, index, xIndex;
			int timeConst = 0, beginIndex = 0, endIndex = 0;
			int i, j;
			ArrayList nonAdjacentOKList;
			ListView lv;
			ArrayList timeList;
			string dN, s1;
			bool oddConst = false;
			bool specialConst = false;
			nonAdjacentOKList = new ArrayList();
			// Under TimeSlotConstraint 4 with RoomConstraint 2 the run length comes from the
			// group's longest section.
			if(s.theParent.TimeSlotConstraint == 4 && s.theParent.RoomConstraint == 2)
				timeConst = CountLinkedSlots(s.theParent.maxSectionDuration);
			else
				timeConst = CountLinkedSlots(s.theSection.sectionDuration);
			
			bool fullRange = inheritsSameTime(s.theParent);
			
			if(s.theSection.sectionGroupView != null && s.theSection.sectionGroupView.timeConstraint == 1)
				specialConst = true;
			
			//enforce range and adjacency and non-adjacency check
			if(s.theParent.TimeSlotConstraint == 1 || s.theParent.TimeSlotConstraint == 3 || fullRange || specialConst)
				enforceAdjacency(-1, sl, s.theSection.sectionDuration, nonAdjacentOKList);
			
			enforceRange(sl, s.theSection.sectionDuration, nonAdjacentOKList);
			enforceBreak(sl, s.theSection.sectionDuration, nonAdjacentOKList, s.theSection);
			
			if(!(s.theParent.TimeSlotConstraint == 4 && s.theParent.RoomConstraint == 2))
				enforceNonAdjacency(sl, s.theSection.sectionDuration, nonAdjacentOKList);
			
			//process course that takes longer than 1 timeslot one at a time
			for(q=0;q<DayScheduleList.Count;q++)
			{
				// beginIndex is the first index of day q and endIndex the first index of its last
				// time step: with 4 rooms and 6 steps per day, day 1 gives 24 and 44.
				if(q > 0)
				{
					beginIndex += roomList.TotalRoom() * GeneralData.TotalSlots(q-1);
				}
				
				endIndex = beginIndex + roomList.TotalRoom() * (GeneralData.TotalSlots(q) - 1); 
				
				//build schedule and check for continuosity
				markShortRunsAllRooms(beginIndex, endIndex, sl, timeConst, nonAdjacentOKList);
				
				//check for non-adjacency
				if(!s.theParent.SpanAcrossBreak)
				{
					int ctr = 0;
					u = beginIndex;
					lv = (ListView)DayScheduleList[q];
					timeList = (ArrayList)dayTimeLabelList[q];
					for(i=1;i<lv.Columns.Count;i++)
					{
						dN = lv.Columns[i].Text;
						for(j = i-1; j < timeList.Count; j++)
						{
							s1 = (string)timeList[j];
							if(dN.Equals(s1))
							{
								i++;
								if(i >= lv.Columns.Count)
									break;
								ctr++;
								dN = lv.Columns[i].Text;
								oddConst = false;
								for(index = 1;index + j < timeList.Count;index++)
								{
									s1 = (string)timeList[index + j];
									if(!dN.Equals(s1))
									{
										oddConst = true;
									}
									else
									{
										if(!oddConst)
											break;
										// endIndex becomes the first index of the segment's last
										// step; u then moves to the step after it.
										endIndex = u + roomList.TotalRoom()*(ctr-1);
										
										markShortRunsAllRooms(u, endIndex, sl, timeConst, nonAdjacentOKList);
										u = endIndex + roomList.TotalRoom();
										ctr = 0;
										break;
									}
								}
							}
						}
						ctr++;
					}
				}
			}
			
			enforceSpread(s.theParent, sl, s.theSection.sectionDuration, nonAdjacentOKList);
			
			
			for(q=0;q < nonAdjacentOKList.Count; q=q+1)
			{
				int l1 = (int)nonAdjacentOKList[q];
				removeSlot(l1, sl);
			}
		}
		
		/// <summary>
		/// Builds the "start - end" labels of one day from StartTime to EndTime, with breaks for
		/// that day or "All Days" put in place. A break starting within the next slot's span
		/// replaces that slot, and the clock jumps to the break's end with no interval added.
		/// Otherwise a slot is emitted only if it ends by EndTime, and the clock moves by
		/// DurationPerSlot plus IntervalBetweenSlot. With start 0, duration 60, interval 0 and a
		/// break 120–150, the labels are 0–60, 60–120, 120–150, 150–210 and so on.
		/// </summary>
		ArrayList getTimeSlotLabels(string day)
		{
			ArrayList strArray = new ArrayList();
			string s = "";
			int i, q, j;
			clsBreakTime bTime;
			bool monOK = false;
			ArrayList tempList = new ArrayList();
			for(i=0;i <GeneralData.theBreakTime.Count ; i++)
			{
				bTime = (clsBreakTime)GeneralData.theBreakTime[i];
				if(bTime.Day.Equals(day) || bTime.Day.Equals("All Days"))
				{
					tempList.Add(bTime);
				}
			}
			i = GeneralData.StartTime;
			int slotCount = 0;
			while(i < GeneralData.EndTime)
			{
				q = i + GeneralData.DurationPerSlot;
				for(j = 0;j < tempList.Count; j++)
				{
					bTime = (clsBreakTime)tempList[j];
					if(bTime.StartTime >= i && bTime.StartTime < q)
					{
						s = FormatTime(bTime.StartTime) + " - " + FormatTime(bTime.StartTime + (bTime.EndTime - bTime.StartTime));
						strArray.Add(s);
						slotCount++;
						i = bTime.EndTime;
						monOK = true;
						break;
					}
				}
				if(!monOK)
				{
					if(i + GeneralData.DurationPerSlot <= GeneralData.EndTime)
					{
						s = FormatTime(i) + " - " + FormatTime(i + GeneralData.DurationPerSlot);
						strArray.Add(s);
						slotCount++;
					}
					i = i + GeneralData.DurationPerSlot + GeneralData.IntervalBetweenSlot;
				}
				monOK = false;
			}
			return strArray;
		}
		
		/// <summary>
		/// Removes, in every room of every day, the last timeConst - 1 time steps, where a run of
		/// timeConst steps would pass the day's end. With 5 steps per day and timeConst 3, steps 4
		/// and 3 go; timeConst 1 removes nothing.
		/// </summary>
		void removeDayEndSlots(clsSectionInGroup s, ArrayList sl, int timeConst)
		{
			int i, j, k;
			int durationConst = 0;
			durationConst = timeConst;
			int index;
			int dayStart = 0;
			for(i=0;i<DayScheduleList.Count;i++)
			{
				if(i > 0)
					dayStart += roomList.TotalRoom() * GeneralData.TotalSlots(i-1);
				for(j=0;j<roomList.TotalRoom();j++)
				{
					for(k=1;k<durationConst;k++)
					{
						index = j + (GeneralData.TotalSlots(i) - k) * roomList.TotalRoom() + dayStart;
						removeSlot(index, sl);
					}
				}
			}
		}
		/// <summary>
		/// OrderConstraintList holds "CourseCode : sectionName" entries in order. If this section
		/// is listed, the nearest earlier entry already placed pushes it to later steps, and the
		/// nearest later placed entry pushes it to earlier ones. With AdjacentSlot, both also hold
		/// it to that section's day and to enforceAdjacentOrder. An unlisted section is left alone,
		/// and an empty result records failure 12.
		/// </summary>
		void applyOrderConstraint(clsSectionInGroup s, ArrayList sl)
		{
			int i, j;
			string cStr;
			string sectName = s.theSection.CourseCode + " : " + s.theSection.sectionName;
			bool exist = false;
			for(i=0;i<s.theParent.OrderConstraintList.Count;i++)
			{
				cStr = (string)s.theParent.OrderConstraintList[i];
				if(cStr.Equals(sectName))
				{
					exist = true;
					break;
				}
			}
			if(exist)
			{
				int cnt = i-1;
				int cnt1 = s.theParent.OrderConstraintList.Count;
				clsSection sT;
				int timeN = 0;
				int timeP = 0;
				int time = 0;
				while(cnt >= 0)
				{
					cStr = (string)s.theParent.OrderConstraintList[cnt];
					sT = theSectionList.GetNode(cStr);
					if(sT != null)
					{
						if(sT.theSlot.Count > 0)
						{
							// timeP becomes the largest slot index the placed section holds.
							for(j=0;j<sT.theSlot.Count;j++)
							{
								time = (int)sT.theSlot[j];
								if(time > timeP)
									timeP = time;
							}
							// All steps before the predecessor's, and the predecessor's own steps,
							// are removed, so only later steps stay.
							removeEarlierSlots(timeP, sl);
							removeSameTime(timeP, sl, sT.sectionDuration);
							if(!s.theParent.AdjacentSlot)
								break;
							keepSameDay(timeP, sl);
							enforceAdjacentOrder(timeP, sl, sT.sectionDuration, s.theSection.sectionDuration, s);
							break;
						}
					}
					cnt--;
				}
				// timeP is not reset here, so the successor search starts from the predecessor's
				// value. Its steps are cleared using this section's own duration, then everything
				// after them is removed.
				cnt = i+1;
				while(cnt < s.theParent.OrderConstraintList.Count)
				{
					cStr = (string)s.theParent.OrderConstraintList[cnt];
					sT = theSectionList.GetNode(cStr);
					if(sT != null)
					{
						if(sT.theSlot.Count > 0)
						{
							for(j=0;j<sT.theSlot.Count;j++)
							{
								time = (int)sT.theSlot[j];
								if(time > timeP)
									timeP = time;
							}
							removeSameTime(timeP, sl, s.theSection.sectionDuration);
							removeLaterSlots(timeP, sl);
							if(!s.theParent.AdjacentSlot)
								break;
							keepSameDay(timeP, sl);
							enforceAdjacentOrder(timeP, sl, s.theSection.sectionDuration, s.theSection.sectionDuration, s);
							break;
						}
					}
					cnt++;
				}
				if(sl.Count == 0)
					recordFailure(s.theSection,12,1,"");
			}
		}
		
		/// <summary>
		/// s is a section of the group already placed, and s1 the one being placed; failures are
		/// recorded against s1 and skipped when it is null. The rules follow the group's
		/// TimeSlotConstraint as in applyTabuList. The exception is type 4 with RoomConstraint 2,
		/// which narrows sl to s's own cells through setSameSlots instead of assigning.
		/// </summary>
		void applyGroupConstraint(clsSectionInGroup s, clsSectionInGroup s1, ArrayList sl)
		{
			int q;
			int r = 0;
			ArrayList passedSlot = new ArrayList();
			ArrayList failedSlot = new ArrayList();
			if(s.theSection.theSlot.Count > 0)
			{
				q = (int)s.theSection.theSlot[0];
				if(s.theParent.TimeSlotConstraint == 1)
				{
					removeSameTime(q, sl, s.theSection.sectionDuration);
					if(sl.Count == 0 && s1 != null)
						recordFailure(s1.theSection, 5, 1, "");
				}
				else if(s.theParent.TimeSlotConstraint == 	2)
				{
					r = Convert.ToInt32(s.theParent.GapBetweenCourses);
					removeNearbyDays(q, sl, r);
					if(sl.Count == 0 && s1 != null)
						recordFailure(s1.theSection, 6, 1, "");
				}
				else if(s.theParent.TimeSlotConstraint == 3)
				{
					keepSameDay(q, sl);
					if(s != null && FindTimeConstraintOneGroup(s.theParent) != null)
						removeSameTime(q, sl, s.theSection.sectionDuration);
					
					if(sl.Count == 0 && s1 != null)
						recordFailure(s1.theSection, 7, 1, "");
				}
				else if(s.theParent.TimeSlotConstraint == 4)
				{
					if(s.theParent.RoomConstraint == 2)
					{
						
						setSameSlots(q, sl, s.theSection.sectionDuration);
					}
					else
					{
						if(s1 != null)
						{
							keepSameTimeRange(q , sl, s1.theSection.sectionDuration);
							if(sl.Count == 0 && s1 != null)
								recordFailure(s1.theSection, 8, 1, "");
						}
					}
				}
				// For types other than 4, RoomConstraint 2 with an anchor pins candidates to the
				// anchor's room.
				if(s.theParent.TimeSlotConstraint != 4 && s.theParent.RoomConstraint == 2 && s.theParent.anchorSection != null)
				{
					int index = (int)s.theParent.anchorSection.theSlot[0];
					int row = getSlotRoomIndex(index);
					restrictToRow(row, sl);
				}
			}
		}
		
		/// <summary>
		/// When the group's parent has RoomConstraint 2 and the group already has an anchor,
		/// candidates are pinned to the anchor's room.
		/// </summary>
		void applyParentRoomConstraint(clsSectionInGroup s, ArrayList oList)
		{
			int index = -1;
			int row = -1;
			if(s.theParent.parentNode != null && s.theParent.parentNode.RoomConstraint == 2 && s.theParent.anchorSection != null)
			{
				index = (int)s.theParent.anchorSection.theSlot[0];
				row = getSlotRoomIndex(index);
				restrictToRow(row, oList);
			}
		}
		
		/// <summary>
		/// Gathers the start slot of every visited, placed section in g and all its descendant
		/// groups, children before g's own sections.
		/// </summary>
		void collectVisitedSlots(clsGroup g, ArrayList noT)
		{
			for(clsGroup tg = g.childList.FirstNode(); tg != null; tg = tg.nextNode)
			{
				collectVisitedSlots(tg, noT);
			}
			
			int index;
			for (clsSectionInGroup sin = g.sectionList.FirstNode(); sin != null; sin = sin.nextNode)
			{
				if(sin.theSection.theSlot.Count != 0)
				{
					if(sin.theSection.visited)
					{
						index = (int)sin.theSection.theSlot[0];
						noT.Add(index);
					}
				}
			}
		}
		
		/// <summary>
		/// noTimeOKlist here holds start slots of sections already placed. Types 1 and 2 apply to
		/// each course held at each of those slots. Types 3 and 4 read only the first course per
		/// slot: sL1 is its duration and sL2 that of the next section in its list, and both keep
		/// their last value, or 1, when missing. Type 4 stops after the first slot. The last block
		/// covers any other type, 2 included, with RoomConstraint 2 and an anchor.
		/// </summary>
		void applyGroupSlotConstraint(clsGroup g, ArrayList sl, ArrayList noTimeOKlist)
		{
			int q, r, index;
			int x, index1, sIndex, rIndex;
			int d, d1;
			clsSection s, s1;
			clsSlot os;
			
			if(g.TimeSlotConstraint == 1 || g.TimeSlotConstraint == 2)
			{
				for(q = 0 ; q < noTimeOKlist.Count ; q++)
				{
					index = (int)noTimeOKlist[q];
					os = (clsSlot)slotList[index];
					for(r = 0 ; r < os.TotalCourse() ; r++)
					{
						s = os.GetCourse(r);
						s1 = s.nextNode;
						if(s != null)
						{
							if(g.TimeSlotConstraint == 1)
							{
								removeSameTime(index, sl, s.sectionDuration);
							}
							else
							{
								x = Convert.ToInt32(g.GapBetweenCourses);
								removeNearbyDays(index, sl, x);
							}
						}
					}
				}
			}
			else if(g.TimeSlotConstraint == 3 || g.TimeSlotConstraint == 4)
			{
				ArrayList passedSlot = new ArrayList();
				ArrayList failedSlot = new ArrayList();
				int sL1 = 1;
				int sL2 = 1;
				for(q = 0 ; q < noTimeOKlist.Count ; q++)
				{
					index = (int)noTimeOKlist[q];
					os = (clsSlot)slotList[index];
					s = os.GetCourse(0);
					if(s != null)
					{
						sL1 = s.sectionDuration;
						if(s.nextNode != null)
							sL2 = s.nextNode.sectionDuration;
						
					}
					if(g.TimeSlotConstraint == 3)
					{
						keepSameDay(index, sl);
						if(s != null && FindTimeConstraintOneGroup(s.sectionParent) != null)
							removeSameTime(index, sl, sL1);
						
						if(g.RoomConstraint == 2 && g.anchorSection != null)
						{
							sIndex = (int)g.anchorSection.theSlot[0];
							rIndex = getSlotRoomIndex(sIndex);
							restrictToRow(rIndex, sl);
						}
					}
					else
					{
						if(g.RoomConstraint == 2)
						{
							setSameSlots(index, sl, sL1);
						}
						else
						{
							keepSameTimeRange(index , sl, sL2);
						}	
					}
					if(g.TimeSlotConstraint != 3)
						break;
				}
			}
			if(g.TimeSlotConstraint != 3 && g.TimeSlotConstraint != 4 && g.RoomConstraint == 2 && g.TimeSlotConstraint != 1)
			{
				if(g.anchorSection != null)
				{
					sIndex = (int)g.anchorSection.theSlot[0];
					rIndex = getSlotRoomIndex(sIndex);
					restrictToRow(rIndex, sl);
				}
			}
		}
		
		void removeSlots(ArrayList noT1, ArrayList sl)
		{
			int si;
			for(int q = 0; q < noT1.Count; q++)
			{
				si = (int)noT1[q];
				removeSlot(si, sl);
			}
		}		

		/// <summary>
		/// Room of a slot: with TotalRoom 4, slot 10 is in room 2.
		/// </summary>
		int getSlotRoomIndex(int slotIndex)
		{
			return slotIndex % roomList.TotalRoom();
		}
		int getSlotRoomIndex(string rCode)
		{
			return roomList.GetRoomIndex(rCode);
		}
		
		/// <summary>
		/// Passing null lists makes both restrictions remove from checkedList directly.
		/// </summary>
		void applyGroupRestrictions(clsGroup g, ArrayList checkedList)
		{
			if(g.SpecificRoom)
			{
				applyRoomRestriction(g, checkedList, null);
			}
			if(g.SpecificTimeSlot)
			{
				applyTimeRestriction(g, checkedList, null);
			}
		}
		
		/// <summary>
		/// Reads the placed section's start and end from its day's ListView column headers.
		/// getTabPageIndex gives the day, and subtracting earlier days' steps from the global step
		/// gives the column, shifted by 1 since column 0 is not a time. The start is parsed from
		/// that header and the end from the last linked step's header, from character 11 on. The
		/// ref values stay unchanged when the section is not placed.
		/// </summary>
		void getSectionTimeRange(clsSection s, ref int startTime, ref int endTime)
		{
			int dyIndex;
			string dString, timeString;
			int index;
			int t, tt;
			int ctr = 0;
			ListView lv;
			if(s.theSlot.Count > 0)
			{
				int slot = (int)s.theSlot[0];
				int newDayIndex;
				int newIndex;
				dyIndex = slot / roomList.TotalRoom();
				newDayIndex = getTabPageIndex(slot);
				if(newDayIndex > 0)
				{
					for(t=0;t<newDayIndex;t++)
					{
						ctr = ctr + GeneralData.TotalSlots(t);
						if(ctr >= dyIndex)
							break;
					}
					newIndex = dyIndex - ctr;
				}
				else
				{
					newIndex = dyIndex;
				}
				lv = (ListView)DayScheduleList[newDayIndex];
				dString = lv.Columns[newIndex + 1].Text;
				startTime = GetTimeSec(dString);
				for(index=1, tt = CountLinkedSlots(s.sectionDuration);index < tt; index++)
				{
					int nextIndex = NextLinkedSlot(slot);
					if(nextIndex != -1)
					{
						slot = nextIndex;
						newIndex++;
					}
				}
				timeString = lv.Columns[newIndex + 1].Text;
				timeString = timeString.Substring(11);
				endTime = GetTimeSec(timeString);
			}
		}
		/// <summary>
		/// True when the header's start lies in [ind, ind1) or its end in (ind, ind1]. For the
		/// range 100–200, a header 150–250 matches by its start and 50–150 by its end; 200–300 does
		/// not.
		/// </summary>
		bool overlapsTime(string tm, int ind, int ind1)
		{
			string tm1 = tm.Substring(11);
			int i = GetTimeSec(tm);
			int i1 = GetTimeSec(tm1);
			if(i >= ind && i < ind1)
				return true;
			if(i1 > ind && i1 <= ind1)
				return true;
			return false;
		}
		/// <summary>
		/// Finds the day tab named dN, then clears the whole time step of each column overlapping
		/// ind–ind1. getSlotByIndex with room 0 gives the step, and removeSameTime clears every
		/// room at it. An unknown day name changes nothing.
		/// </summary>
		void removeOverlappingTime(string dN, int ind, int ind1, ArrayList ret)
		{
			int p;
			int j = 0;
			for(;j < TabDayList.TabPages.Count; j++)
			{
				if(TabDayList.TabPages[j].Text.Equals(dN))
					break;
			}
			
			if(j < TabDayList.TabPages.Count)
			{
				int index;
				ListView lv = (ListView)DayScheduleList[j];
				for(p=1;p<lv.Columns.Count;p++)
				{
					if(overlapsTime(lv.Columns[p].Text, ind, ind1))
					{
						index = getSlotByIndex(j, 0, p);
						removeSameTime(index, ret, GeneralData.DurationPerSlot);
					}
				}
			}
		}
		/// <summary>
		/// Checks the lecturer, matched by name, against each form in crossCheckSchedules. Each
		/// placed section there becomes a day name and time range through that form's own methods.
		/// These are matched to this form's columns by text and time, so the two forms' slot
		/// indices are never compared. Returns once ret is empty.
		/// </summary>
		void applyOtherTimetables(clsLecturer l, ArrayList ret)
		{
			frmSchedule f;
			clsLecturer l1;
			clsSection s;
			string day;
			int dayTime = 0;
			int dayTime1 = 0;
			int k;
			
			for(k=0;k < crossCheckSchedules.Count; k++)
			{
				f = (frmSchedule)crossCheckSchedules[k];
				l1 = f.lecturerList.getLecturer(l.getLecturerName());
				
				if(l1 != null)
				{
					for(int j=0;j < l1.SectionTaught.Count; j++)
					{
						s = (clsSection)l1.SectionTaught[j];
						if(s.theSlot.Count > 0)
						{
							day = f.getDayString((int)s.theSlot[0]);
							f.getSectionTimeRange(s, ref dayTime, ref dayTime1);
							removeOverlappingTime(day, dayTime, dayTime1, ret);
							if(ret.Count == 0)
							{
								break;
							}
						}
					}
				}
				if(ret.Count == 0)
				{
					return;
				}
			}
		}
		
		/// <summary>
		/// Clears the time steps of every placed section the lecturer teaches. If cross-checking is
		/// on and ttVersion is 1, it also clears times taken in other timetables. Returns -1 when
		/// candidates remain, 0 when this timetable emptied them and 21 when other timetables did;
		/// a null lecturer gives -1 with ret untouched.
		/// </summary>
		int applyLecturerClash(clsSectionInGroup sin, ArrayList ret)
		{
			clsLecturer l = sin.theSection.theLecturer;
			clsSection s;
			int j, q;
			int ret2 = -1;
			
			if(l != null)
			{
				for(j=0;j < l.SectionTaught.Count; j++)
				{
					s = (clsSection)l.SectionTaught[j];
					if(s.theSlot.Count > 0)
					{
						q = (int)s.theSlot[0];
						removeSameTime(q, ret, s.sectionDuration);
					}
					if(ret.Count == 0)
					{
						ret2=0;
						break;
					}
				}
				if(!GeneralData.doNotCrossCheck && ttVersion==1)
				{
					if(ret.Count>0)
					{
						applyOtherTimetables(l, ret);
						if(ret.Count == 0)
							ret2=21;
					}
				}
			}
			return ret2;
		}
		
		/// <summary>
		/// First removes times failing level 0 of InSpecificTimeSlot. Levels 2 and then 1 are tried
		/// on a copy, and the first that still leaves a candidate is applied to ret; if neither
		/// does, k ends at 0 and only the level 0 filter stays.
		/// </summary>
		void applyLecturerTime(clsLecturer l, ArrayList ret)
		{
			int j, p, k;
			ListView lv;
			string dN = "";
			string dN1 = "";
			
			if(l.theSpecificDay.Count > 0)
			{
				for(j = 0 ; j < TabDayList.TabCount; j++)
				{
					lv = (ListView)DayScheduleList[j];
					dN = TabDayList.TabPages[j].Text;
					for(p = 1;p < lv.Columns.Count; p++)
					{
						dN1 = lv.Columns[p].Text;
						if(!l.InSpecificTimeSlot(dN, dN1, 0))
						{
							removeTimeSlot(j, p-1, ret);
						}
					}
				}
				//check for Fatal
				for(k = 2;k > 0; k--)
				{
					ArrayList ret1 = new ArrayList(ret);
					for(j = 0 ; j < TabDayList.TabCount; j++)
					{
						lv = (ListView)DayScheduleList[j];
						dN = TabDayList.TabPages[j].Text;
						for(p = 1;p < lv.Columns.Count; p++)
						{
							dN1 = lv.Columns[p].Text;
							if(!l.InSpecificTimeSlot(dN, dN1, k))
							{
								removeTimeSlot(j, p-1, ret1);
							}
						}
					}
					if(ret1.Count > 0)
						break;
				}
				if(k > 0)
				{
				for(j = 0 ; j < TabDayList.TabCount; j++)
					{
						lv = (ListView)DayScheduleList[j];
						dN = TabDayList.TabPages[j].Text;
						for(p = 1;p < lv.Columns.Count; p++)
						{
							dN1 = lv.Columns[p].Text;
							if(!l.InSpecificTimeSlot(dN, dN1, k))
							{
								removeTimeSlot(j, p-1, ret);
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Same scheme as applyLecturerTime, applied to rooms through InSpecificRoom.
		/// </summary>
		void applyLecturerRoom(clsLecturer l, ArrayList ret)
		{
			if(l.theSpecificRoom.Count > 0)
			{
				int j;
				clsRoom r;
				for(j = 0 ; j < roomList.TotalRoom(); j++)
				{
					r = roomList.GetRoom(j);
					if(!l.InSpecificRoom(r.RoomCode, 0))
					{
						removeRoom(j, ret);
					}
				}
				//check for Fatal
				int k;
				for(k=2;k>0;k--)
				{
					ArrayList ret1 = new ArrayList(ret);
					for(j = 0 ; j < roomList.TotalRoom(); j++)
					{
						r = roomList.GetRoom(j);
						if(!l.InSpecificRoom(r.RoomCode, k))
						{
							removeRoom(j, ret1);
						}
					}
					if(ret1.Count > 0)
						break;
				}
				if(k > 0)
				{
					for(j=0;j<roomList.TotalRoom();j++)
					{
						r = roomList.GetRoom(j);
						if(!l.InSpecificRoom(r.RoomCode, k))
						{
							removeRoom(j, ret);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Tests the lecturer's time and room filters on the copy sl1 before touching sl, so a
		/// filter that would empty the list is never applied. If the time test empties it and
		/// TimePreference is set, sl is cleared and true is returned; otherwise error 90 is shown
		/// and the room test follows. The room test runs on sl1 as the time filter left it, so
		/// after an emptied time test it too ends in error 90 or in clearing sl. Returns true only
		/// when sl was cleared.
		/// </summary>
		bool applyLecturerPreferences(clsSectionInGroup s, ArrayList sl )
		{
			ArrayList sl1 = new ArrayList(sl);
			
			clsLecturer l = s.theSection.theLecturer;
			bool ok = false;
			if(l != null)
			{
				//check lecturer slot
				applyLecturerTime(l, sl1);
				if(sl1.Count > 0)
				{
					applyLecturerTime(l, sl);
				}
				else if(!l.TimePreference)
				{
					showError(90);
				}
				else
				{
					sl.Clear();
					ok = true;
				}
				if(!ok)
				{	
					//check lecturer room
					applyLecturerRoom(l, sl1);
					if(sl1.Count > 0)
					{
						applyLecturerRoom(l, sl);
					}
					else if(!l.RoomPreference)
					{
						showError(90);
					}
					else
					{
						sl.Clear();
						ok = true;
					}
				}
			}
			return ok;
		}
		/// <summary>
		/// Every section weighs 1, whatever it is.
		/// </summary>
		int getSectionWeight(clsSection s)
		{
			return 1;
		}
		/// <summary>
		/// Places a section on start slot j. Its slot list becomes just j, it is marked visited
		/// (which collectVisitedSlots reads), and it is added to that clsSlot's courses. For longer
		/// sections the following linked slots go to occupiedList, not to their clsSlot. Their
		/// count comes from the group's maxSectionDuration, so a shorter member still reserves the
		/// longest member's span.
		/// </summary>
		void assignSection(clsSectionInGroup s, int j)
		{
			s.theSection.theSlot.Clear();
			s.theSection.visited = true;
			s.theSection.theSlot.Add(j);
			clsSlot sl = (clsSlot)slotList[j];
			sl.AddCourse(s.theSection);
			if(s.theSection.sectionDuration > GeneralData.DurationPerSlot)
			{
				int timeConst = CountLinkedSlots(s.theParent.maxSectionDuration);
				int sl1;
				int q = j;
				for(int k = 1; k < timeConst; k++)
				{
					sl1 = NextLinkedSlot(q);
					if(sl1 != -1)
					{
						occupiedList.Add(sl1);
						q = sl1;
					}
				}
			}
		}
	}
}
