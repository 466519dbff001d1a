/*
 * Rebuilds a saved schedule from text records and turns the loaded slots back into display labels.
 * Each loader takes one comma-separated line and reads its fields in a fixed order, taking the
 * leading field with getFirstToken and dropping it with getRemainingToken. The values go into the
 * form's shared state: lecturerList, roomList and its room groups, theGroupTree, theSectionList,
 * lockList, slotExcluded and GeneralData. loadGrouping reads the group part of the file itself and
 * hands each section and constraint record to the helper for the group currently open. Trailing
 * fields missing from shorter records get fixed defaults, and lecturer preference records only
 * update lecturers that loadScheduleSection has already put into lecturerList.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;


namespace Scheduler
{
    public partial class frmSchedule : Form
    {

        #region Load Schedule
        /// <summary>
        /// Applies one lecturer record: code, time preference, room preference, then the optional
        /// hide flag, spreadOption, spreadSize and a value for the LecturerCode property. The code
        /// is trimmed and looked up in lecturerList; if no lecturer has it, the whole record is
        /// skipped and nothing is created. Boolean fields go through Convert.ToBoolean, so any text
        /// other than True or False (in any case) throws FormatException.
        /// </summary>
        private void loadLecturers(string data)
        {
            string lecturerCode = getFirstToken(data, ",").Trim();
            data = getRemainingToken(data, ",");

            clsLecturer selectedLecturer = lecturerList.getLecturer(lecturerCode);
            if (selectedLecturer != null)
            {
                bool timePreference;
                timePreference = Convert.ToBoolean(getFirstToken(data, ","));
                data = getRemainingToken(data, ",");
                selectedLecturer.TimePreference = timePreference;

                bool roomPreference;
                roomPreference = Convert.ToBoolean(getFirstToken(data, ","));
                data = getRemainingToken(data, ",");
                selectedLecturer.RoomPreference = roomPreference;

                bool hideLecturer;
                // A record without the hide field leaves data empty here, and the lecturer is
                // shown by default.
                if (!data.Equals(""))
                {
                    hideLecturer = Convert.ToBoolean(getFirstToken(data, ","));
                }
                else
                {
                    hideLecturer = false;
                }
                data = getRemainingToken(data, ",");
                selectedLecturer.hideLecturer = hideLecturer;

                // From here on, each field is consumed only when present, because data advances
                // inside the if. Once one of these trailing fields is empty, the later reads look
                // at the same text. The defaults are spreadOption 0, spreadSize 1 and an empty
                // LecturerCode.
                string nodeCount = getFirstToken(data, ",");//for old xml old schedule

                if (!nodeCount.Equals(""))
                {
                    data = getRemainingToken(data, ",");
                    selectedLecturer.spreadOption = Convert.ToInt32(nodeCount);
                }
                else
                    selectedLecturer.spreadOption = 0;

                nodeCount = getFirstToken(data, ",");//for old xml old schedule

                if (!nodeCount.Equals(""))
                {
                    data = getRemainingToken(data, ",");
                    selectedLecturer.spreadSize = Convert.ToInt32(nodeCount);
                }
                else
                    selectedLecturer.spreadSize = 1;

                nodeCount = getFirstToken(data, ",");//for old xml old schedule

                // The last field is written to the LecturerCode property; the lookup above used
                // the first field, not this one.
                if (!nodeCount.Equals(""))
                {
                    data = getRemainingToken(data, ",");
                    selectedLecturer.LecturerCode = nodeCount;
                }
                else
                    selectedLecturer.LecturerCode = "";

            }

        }

        /// <summary>
        /// Appends one room entry to a lecturer: the room code, inclusion flag and priority go into
        /// theSpecificRoom, theRoomInclusion and RoomPriority. These lists are filled in step, so
        /// the same index describes one entry across all three. The code is used as read, without
        /// the Trim done in loadLecturers, and an unknown code drops the record.
        /// </summary>
        private void loadSpecificRoom(string data)
        {
            string lecturerCode = getFirstToken(data, ",");
            data = getRemainingToken(data, ",");
            clsLecturer selectedLecturer = lecturerList.getLecturer(lecturerCode);
            if (selectedLecturer != null)
            {
                string specificRoomCode = getFirstToken(data, ",");
                data = getRemainingToken(data, ",");

                selectedLecturer.theSpecificRoom.Add(specificRoomCode);

                bool inclusion = Convert.ToBoolean(getFirstToken(data, ","));
                data = getRemainingToken(data, ",");

                selectedLecturer.theRoomInclusion.Add(inclusion);

                int priority = Convert.ToInt32(getFirstToken(data, ","));
                data = getRemainingToken(data, ",");

                selectedLecturer.RoomPriority.Add(priority);


            }
        }

        /// <summary>
        /// Follows the pattern of loadSpecificRoom for a time entry. Day and time are kept as text
        /// in theSpecificDay and theSpecificTime, the flag goes into theTimeInclusion and the
        /// priority into TimePriority, one entry per record at matching indexes.
        /// </summary>
        private void loadSpecificSlot(string data)
        {
            string lecturerCode = getFirstToken(data, ",");
            data = getRemainingToken(data, ",");
            clsLecturer selectedLecturer = lecturerList.getLecturer(lecturerCode);
            if (selectedLecturer != null)
            {
                string day = getFirstToken(data, ",");
                data = getRemainingToken(data, ",");

                selectedLecturer.theSpecificDay.Add(day);

                string time = getFirstToken(data, ",");
                data = getRemainingToken(data, ",");

                selectedLecturer.theSpecificTime.Add(time);
                bool inclusion = Convert.ToBoolean(getFirstToken(data, ","));
                data = getRemainingToken(data, ",");

                selectedLecturer.theTimeInclusion.Add(inclusion);

                int priority = Convert.ToInt32(getFirstToken(data, ","));
                data = getRemainingToken(data, ",");

                selectedLecturer.TimePriority.Add(priority);
               

            }
        }

        /// <summary>
        /// Reads the group section line by line and rebuilds theGroupTree from its nesting.
        /// currentNode is the open group that section, slot, room and order records attach to, and
        /// tempNode is that group's parent. Lines with other headers are skipped, as are attachment
        /// records seen before any group is open.
        /// </summary>
        private string loadGrouping(StreamReader fileread)
        {


            string data = "";
            string header;
            clsGroup currentNode=null;
            clsGroup tempNode=null;
            // Reads lines until the "SectionLecturer" marker and returns it, so the caller resumes
            // with that line; a null line from end of file will throw in getFirstToken or Equals.
            while (!data.Equals("SectionLecturer"))
            {

                // The branches below cut data down, so only a line they leave whole can end the
                // loop; the SectionLecturer line matches none of them.
                data = fileread.ReadLine();
                header = getFirstToken(data, ",");

                // A new group opens as a child of the group currently open, or becomes the root
                // when none is open. Trace: A, B, ***, C gives root A with children B and C,
                // because *** moves currentNode back to A before C is read.
                if(header.Equals("SectionGrouping"))
                {

                    tempNode = currentNode;

                    // Drops the header and the field after it, leaving the group fields that
                    // extractGrouping reads.
                    data = getRemainingToken(data, ",");
                    data = getRemainingToken(data, ",");
                    currentNode = extractGrouping(data);

                    if(tempNode!=null)
                   theGroupTree.AddChild(tempNode, currentNode);
                    else
                    {
                        theGroupTree.rootNode = currentNode;
                    }
                }
                else if (header.Equals("SectionGroupingSpecificSlot")
                    && currentNode != null)
                {
               
                    data = getRemainingToken(data, ",");
                    data = getRemainingToken(data, ",");
                    loadSpecificSlotForGroup(data, currentNode);
                }
                else if (header.Equals("SectionGroupingSpecificRoom")
                    && currentNode != null)
                {
                   
                    data = getRemainingToken(data, ",");
                    data = getRemainingToken(data, ",");
                    loadSpecificRoomForGroup(data, currentNode);
                }
                else if (header.Equals("SectionGroupingOrderConstraint")
                    && currentNode != null)
                {
                   
                    data = getRemainingToken(data, ",");
                    data = getRemainingToken(data, ",");
                    loadOrderConstraintForGroup(data, currentNode);
                }
                else if (header.Equals("ScheduleSection")
                    && currentNode != null)
                {

                    data = getRemainingToken(data, ",");
                    data = getRemainingToken(data, ",");
                    loadScheduleSection(data, currentNode);

                }
                else if (header.Equals("***")
                    && currentNode != null)
                {
                   
                    // Closes the open group: its parent becomes current again, and tempNode climbs
                    // to that parent's parentNode so the next sibling attaches one level up.
                    // Closing the root leaves currentNode null.
                    currentNode = tempNode;
                    if (tempNode != null)
                        tempNode = tempNode.parentNode;

                }

            }

            // Returns the last line read so the caller can carry on with the lecturer section.
            return data;
        }

        // The position of the quote that closes a field written in double quotes by quoteField, or
        // -1 when the text does not start with a quote. Two quotes in a row stand for one quote
        // inside the field.
        private int quotedFieldEnd(string text)
        {
            if (!text.StartsWith("\""))
                return -1;
            // Trace for the text "a,""b",x with its leading quote: end walks past a and the comma,
            // jumps two over the doubled quote, passes b and stops at index 6, the quote before
            // the comma.
            int end = 1;
            // With no closing quote, the loop runs to the end and returns text.Length.
            // getFirstField then takes everything after the opening quote, and getRemainingField
            // returns an empty string.
            while (end < text.Length && (text[end] != '"' || (end + 1 < text.Length && text[end + 1] == '"')))
            {
                end += text[end] == '"' ? 2 : 1;
            }
            return end;
        }

        // As getFirstToken with ",", but a field in double quotes is read whole, commas included.
        private string getFirstField(string text)
        {
            int end = quotedFieldEnd(text);
            if (end == -1)
                return getFirstToken(text, ",");
            // Strips both enclosing quotes and turns each doubled quote back into one; for the
            // example above this gives a,"b.
            return text.Substring(1, end - 1).Replace("\"\"", "\"");
        }

        // As getRemainingToken with ",", but it skips a field in double quotes whole.
        private string getRemainingField(string text)
        {
            int end = quotedFieldEnd(text);
            if (end == -1)
                return getRemainingToken(text, ",");
            // Skips the closing quote and the comma after it; for the example above the rest is x.
            return end + 2 <= text.Length ? text.Substring(end + 2) : "";
        }

        /// <summary>
        /// Builds one section from a ScheduleSection record and files it under currentNode. The
        /// fields are, in order: course code, course name and section name (these three may be
        /// quoted to carry commas), room type, lecturer name, size, duration, weekly frequency,
        /// sectionGroup, the slot list and the lock flag. Then come the optional hide flag, colour,
        /// exclude flag, temporary group name, class type and error message. Numbers and flags are
        /// parsed with Convert, which throws on malformed text.
        /// </summary>
        private void loadScheduleSection(string data, clsGroup currentNode)
        {
            string theInfo;
            int theInfoData;
            bool theInfoDataBoolean;


            clsSection newSection = new clsSection(0);
            theInfo = getFirstField(data);
            data = getRemainingField(data);
            newSection.CourseCode = theInfo;

            theInfo = getFirstField(data);
            data = getRemainingField(data);
            newSection.CourseName = theInfo;


            theInfo = getFirstField(data);
            data = getRemainingField(data);
            newSection.sectionName = theInfo;

            theInfo = getFirstToken(data, ",");
            data = getRemainingToken(data, ",");
            newSection.roomType = theInfo;

            theInfo = getFirstToken(data, ",");
            data = getRemainingToken(data, ",");
            // The lecturer field holds a name; an empty name leaves the section without a
            // lecturer.
            clsLecturer tempLecturer = new clsLecturer(theInfo);


            if (!tempLecturer.getLecturerName().Equals(""))
            {
                // The node returned by AddNode, not the temporary object, is linked in both
                // directions, section to lecturer and lecturer to section.
                tempLecturer = lecturerList.AddNode(tempLecturer);
                tempLecturer.AddSectionTaught(newSection);
                newSection.theLecturer = tempLecturer;
            }

            theInfoData = Convert.ToInt32(getFirstToken(data, ","));
            data = getRemainingToken(data, ",");
            newSection.sectionSize = theInfoData;

            theInfoData = Convert.ToInt32(getFirstToken(data, ","));
            data = getRemainingToken(data, ",");
            newSection.sectionDuration = theInfoData;

            theInfoData = Convert.ToInt32(getFirstToken(data, ","));
            data = getRemainingToken(data, ",");
            newSection.frequencyPerWeek = theInfoData;

            theInfoData = Convert.ToInt32(getFirstToken(data, ","));
            data = getRemainingToken(data, ",");
            newSection.sectionGroup = theInfoData;




            // The slot list is held back and parsed last, once isLock is known, because slots of a
            // locked section also go into lockList.
            theInfo = getFirstToken(data, ",");
            data = getRemainingToken(data, ",");
            string staticSlot = theInfo;

            theInfoDataBoolean = Convert.ToBoolean(getFirstToken(data, ","));
            newSection.isLock = theInfoDataBoolean;
            data = getRemainingToken(data, ",");

            // Each optional field is read only if text remains, and unlike loadLecturers, data is
            // advanced either way. The defaults are: not hidden, colour 0, not excluded, the text
            // null as group name, and an empty class type and error message.
            if (data.Equals(""))
                theInfoDataBoolean = false;

            else
                theInfoDataBoolean = Convert.ToBoolean(getFirstToken(data, ","));


            newSection.HideOutput = theInfoDataBoolean;
            data = getRemainingToken(data, ",");

            if (data.Equals(""))
                theInfoData = 0;
            else
                theInfoData = Convert.ToInt32(getFirstToken(data, ","));

            newSection.sectionColor = theInfoData;
            data = getRemainingToken(data, ",");

            if (data.Equals(""))
                theInfoDataBoolean = false;
            else
                theInfoDataBoolean = Convert.ToBoolean(getFirstToken(data, ","));

            newSection.ExcludeSection = theInfoDataBoolean;
            data = getRemainingToken(data, ",");

            // The default group name is the four-letter string null, not a null reference.
            if (data.Equals(""))
                theInfo = "null";
            else
                theInfo = getFirstToken(data, ",");

            newSection.tempGroupName = theInfo;
            data = getRemainingToken(data, ",");

            if (!data.Equals(""))
            {
                theInfo = getFirstToken(data, ",");
                data = getRemainingToken(data, ",");
                newSection.classType = theInfo;
            }
            else
                newSection.classType = "";

            if (!data.Equals(""))
            {
                theInfo = getFirstToken(data, ",");
                data = getRemainingToken(data, ",");
                newSection.errorMessage = theInfo;
            }
            else
                newSection.errorMessage = "";



            string temp = "";
            // The slot list is separated by |, and -1 ends it early. Example: 12|40|-1 adds slots
            // 12 and 40, and anything after -1 is ignored; an empty list adds no slot.
            while (!staticSlot.Equals(""))
            {
                temp = getFirstToken(staticSlot, "|");

                if (temp.Equals("-1"))
                    break;

                staticSlot = getRemainingToken(staticSlot, "|");
                int intSlot = Convert.ToInt32(temp);

                newSection.theSlot.Add(intSlot);

                // A locked section reserves every slot it covers. Example: duration 3 starting at
                // slot 10 adds 10 and the next two slots from NextLinkedSlot.
                if (newSection.isLock == true)
                {
                    int slotID = intSlot;
                    int duration = CountLinkedSlots(newSection.sectionDuration);
                    for (int i = 0; i < duration; i++)//to calculate the number of slot the course occupy
                    {
                        lockList.Add(slotID);
                        int nextSlot = NextLinkedSlot(slotID);

                        // When no next slot exists, the same slot is added again for the remaining
                        // duration, so lockList can hold duplicates.
                        if (nextSlot != -1)
                        {
                            slotID = nextSlot;
                        }
                    }
                    lockList.Sort();
                }
            }

            // The section points to its group before it is added to the tree and to
            // theSectionList.
            newSection.sectionParent = currentNode;
            // lockList is sorted again even when no slot was locked, so it is in ascending order
            // after every section.
            lockList.Sort();

            theGroupTree.AddSectionToGroup(currentNode, newSection);
            theSectionList.AddNode(newSection);

            // A section saved with an error message but no slot goes through recordFailure again
            // with that stored message. A section that has a slot gets no failure entry here.
            if ((!newSection.errorMessage.Equals("")) && (newSection.theSlot.Count == 0))
            {
                recordFailure(newSection, 0, 0, newSection.errorMessage);
            }
        }

        /// <summary>
        /// Adds one time entry to a group. One more leading field is dropped beyond the two that
        /// loadGrouping removed. Day, time and an inclusion text are then appended to three lists
        /// kept at matching indexes, and a missing inclusion text is stored as Inc.
        /// </summary>
        private void loadSpecificSlotForGroup(string data, clsGroup currentNode)
        {
            data = getRemainingToken(data, ",");
            string day = getFirstToken(data, ",");
            data = getRemainingToken(data, ",");

            currentNode.theSpecificDay.Add(day);

            string time = getFirstToken(data, ",");
            data = getRemainingToken(data, ",");

            currentNode.theSpecificTime.Add(time);

            string inclusion = getFirstToken(data, ",");

            if (!inclusion.Equals(""))
            {

                currentNode.theSpecificInclude.Add(inclusion);
            }
            else
            {
                currentNode.theSpecificInclude.Add("Inc");
            }

        }

        /// <summary>
        /// Drops one more field, as the slot loader does, and appends the room code to the group's
        /// theSpecificRoom.
        /// </summary>
        private void loadSpecificRoomForGroup(string data, clsGroup currentNode)
        {
            data = getRemainingToken(data, ",");

            string specificRoomCode = getFirstToken(data, ",");
            data = getRemainingToken(data, ",");

            currentNode.theSpecificRoom.Add(specificRoomCode);

        }


        /// <summary>
        /// Uses the same layout: after one dropped field, the section name is appended to
        /// OrderConstraintList in file order.
        /// </summary>
        private void loadOrderConstraintForGroup(string data, clsGroup currentNode)
        {
            data = getRemainingToken(data, ",");
            string section = getFirstToken(data, ",");
            data = getRemainingToken(data, ",");

            currentNode.OrderConstraintList.Add(section);
        }

        /// <summary>
        /// Parses the fields of a SectionGrouping line into a new group. The first three fields go
        /// to the constructor (an integer, the name and the id), and the rest follow in a fixed
        /// order, the last three being optional. temp, isRoot and groupName are reused as scratch
        /// holders, so isRoot carries whichever flag is being read.
        /// </summary>
        private clsGroup extractGrouping(string data)
        {
            int temp = Convert.ToInt32(getFirstToken(data, ","));
            data = getRemainingToken(data, ",");
            int groupId;
            bool isRoot;


            string groupName = getFirstToken(data, ",");
            data = getRemainingToken(data, ",");
            groupId = Convert.ToInt32(getFirstToken(data, ","));
            data = getRemainingToken(data, ",");


            clsGroup theGroup = new clsGroup(temp, groupName, groupId);


            temp = Convert.ToInt32(getFirstToken(data, ","));
            data = getRemainingToken(data, ",");

            // A stored time-slot constraint of 5 is loaded as 2; every other value is kept.
            if (temp == 5)
                temp = 2;

            theGroup.TimeSlotConstraint = temp;


            temp = Convert.ToInt32(getFirstToken(data, ","));
            data = getRemainingToken(data, ",");
            theGroup.RoomConstraint = temp;


            isRoot = Convert.ToBoolean(getFirstToken(data, ","));
            data = getRemainingToken(data, ",");
            theGroup.SpecificTimeSlot = isRoot;

            isRoot = Convert.ToBoolean(getFirstToken(data, ","));
            data = getRemainingToken(data, ",");
            theGroup.SpecificRoom = isRoot;

            isRoot = Convert.ToBoolean(getFirstToken(data, ","));
            data = getRemainingToken(data, ",");
            theGroup.IgnoreCapacityConstraint = isRoot;

            groupName = getFirstToken(data, ",");
            data = getRemainingToken(data, ",");
            theGroup.GapBetweenCourses = groupName;

            // A gap value of Auto is loaded as 1; any other text is kept as read.
            if (theGroup.GapBetweenCourses.Equals("Auto"))
                theGroup.GapBetweenCourses = "1";


            temp = Convert.ToInt32(getFirstToken(data, ","));
            data = getRemainingToken(data, ",");
            theGroup.ScheduleMode = temp;

            isRoot = Convert.ToBoolean(getFirstToken(data, ","));
            data = getRemainingToken(data, ",");
            theGroup.AdjacentSlot = isRoot;

            isRoot = Convert.ToBoolean(getFirstToken(data, ","));
            data = getRemainingToken(data, ",");
            theGroup.TimeGapLecturer = isRoot;

            isRoot = Convert.ToBoolean(getFirstToken(data, ","));
            data = getRemainingToken(data, ",");
            theGroup.TimeMandatory = isRoot;

            isRoot = Convert.ToBoolean(getFirstToken(data, ","));
            data = getRemainingToken(data, ",");
            theGroup.SpecificTimeMandatory = isRoot;

            isRoot = Convert.ToBoolean(getFirstToken(data, ","));
            data = getRemainingToken(data, ",");
            theGroup.SpecificRoomMandatory = isRoot;

            isRoot = Convert.ToBoolean(getFirstToken(data, ","));
            data = getRemainingToken(data, ",");
            theGroup.OrderMandatory = isRoot;

            // When these fields are absent, the defaults are SpanAcrossBreak false,
            // distributionPriority 100 and optimizeRoom 1.
            if (!data.Equals(""))
            {
                isRoot = Convert.ToBoolean(getFirstToken(data, ","));
                data = getRemainingToken(data, ",");
                theGroup.SpanAcrossBreak = isRoot;
            }
            else
                theGroup.SpanAcrossBreak = false;



            if (!data.Equals(""))
            {
                temp = Convert.ToInt32(getFirstToken(data, ","));
                data = getRemainingToken(data, ",");
                theGroup.distributionPriority = temp;
            }
            else
                theGroup.distributionPriority = 100;

            if (!data.Equals(""))
            {
                temp = Convert.ToInt32(getFirstToken(data, ","));
                data = getRemainingToken(data, ",");
                theGroup.optimizeRoom = temp;
            }
            else
                theGroup.optimizeRoom = 1;


            return theGroup;
        }

        /// <summary>
        /// The whole record is one integer, for example 17, which is added to slotExcluded; any
        /// extra text makes Convert.ToInt32 throw.
        /// </summary>
        private void loadStaticSlot(string data)
        {
            slotExcluded.Add(Convert.ToInt32(data));
        }

        /// <summary>
        /// Reads the general settings record after dropping its leading tag field. The order is
        /// start time, end time, slot length, gap between slots, the custom flag, seven day flags,
        /// the custom from and to dates, the date-list flag and the lecturer conflict flag,
        /// followed by two optional fields.
        /// </summary>
        private void LoadGeneralData(string data)
        {
            string theData;


            data = getRemainingToken(data, ",");
            theData = getFirstToken(data, ",");
            data = getRemainingToken(data, ",");
            GeneralData.StartTime = Convert.ToInt32(theData);

            theData = getFirstToken(data, ",");
            data = getRemainingToken(data, ",");
            GeneralData.EndTime = Convert.ToInt32(theData);

            theData = getFirstToken(data, ",");
            data = getRemainingToken(data, ",");
            GeneralData.DurationPerSlot = Convert.ToInt32(theData);

            theData = getFirstToken(data, ",");
            data = getRemainingToken(data, ",");
            GeneralData.IntervalBetweenSlot = Convert.ToInt32(theData);

            theData = getFirstToken(data, ",");
            data = getRemainingToken(data, ",");
            GeneralData.IsCustom = Convert.ToBoolean(theData);

            theData = getFirstToken(data, ",");
            data = getRemainingToken(data, ",");
            // The seven day flags fill DayToInclude indexes 0 to 6 in file order.
            GeneralData.DayToInclude[0] = Convert.ToBoolean(theData);

            theData = getFirstToken(data, ",");
            data = getRemainingToken(data, ",");
            GeneralData.DayToInclude[1] = Convert.ToBoolean(theData);

            theData = getFirstToken(data, ",");
            data = getRemainingToken(data, ",");
            GeneralData.DayToInclude[2] = Convert.ToBoolean(theData);

            theData = getFirstToken(data, ",");
            data = getRemainingToken(data, ",");
            GeneralData.DayToInclude[3] = Convert.ToBoolean(theData);

            theData = getFirstToken(data, ",");
            data = getRemainingToken(data, ",");
            GeneralData.DayToInclude[4] = Convert.ToBoolean(theData);

            theData = getFirstToken(data, ",");
            data = getRemainingToken(data, ",");
            GeneralData.DayToInclude[5] = Convert.ToBoolean(theData);

            theData = getFirstToken(data, ",");
            data = getRemainingToken(data, ",");
            GeneralData.DayToInclude[6] = Convert.ToBoolean(theData);

            theData = getFirstToken(data, ",");
            data = getRemainingToken(data, ",");
            // Dates are stored as numbers and turned into ticks through multiplyByBillion before
            // building the DateTime.
            GeneralData.CustomFrom = new DateTime(multiplyByBillion(Convert.ToInt32(theData)));


            theData = getFirstToken(data, ",");
            data = getRemainingToken(data, ",");
            GeneralData.CustomTo = new DateTime(multiplyByBillion(Convert.ToInt32(theData)));

            theData = getFirstToken(data, ",");
            data = getRemainingToken(data, ",");
            // SaveOtherConfiguration writes true here while the custom date list is empty.
            GeneralData.CustomDateAdded = !Convert.ToBoolean(theData);

            theData = getFirstToken(data, ",");
            data = getRemainingToken(data, ",");
            GeneralData.LecturerTimeSlotConflict = Convert.ToBoolean(theData);


            // The optional fields use the advance-only-when-present pattern of loadLecturers;
            // doNotCrossCheck defaults to true and scheduleQuality to 2.
            theData = getFirstToken(data, ",");
            if (!theData.Equals(""))
            {
                data = getRemainingToken(data, ",");
                GeneralData.doNotCrossCheck = Convert.ToBoolean(theData);
            }
            else
                GeneralData.doNotCrossCheck = true;

            theData = getFirstToken(data, ",");
            if (!theData.Equals(""))
            {
                data = getRemainingToken(data, ",");
                GeneralData.scheduleQuality = Convert.ToInt32(theData);
                // The quality radio buttons are synced only when the value was stored; the default
                // of 2 is set without calling this.
                readSettingScheduleQuality();
            }
            else
                GeneralData.scheduleQuality = 2;
        }

        /// <summary>
        /// Checks the radio button matching GeneralData.scheduleQuality: 1 to 3 select the fixed
        /// levels and 4 the custom one, while any other value changes nothing.
        /// </summary>
        private void readSettingScheduleQuality()
        {

            if (GeneralData.scheduleQuality == 1)
                rbQuality1.Checked = true;

            else if (GeneralData.scheduleQuality == 2)
                rbQuality2.Checked = true;

            else if (GeneralData.scheduleQuality == 3)
                rbQuality3.Checked = true;

            else if (GeneralData.scheduleQuality == 4)
                rbQualityCustom.Checked = true;

        }

        /// <summary>
        /// A break record has no tag field and starts directly with the day number, followed by
        /// start time, name and duration in minutes. The duration stays as text and is passed first
        /// to AddBreakTime, whose argument order differs from the file order.
        /// </summary>
        private void loadBreakTime(string data)
        {

            int numberDay = Convert.ToInt32(getFirstToken(data, ","));
            data = getRemainingToken(data, ",");

            int fromTime = Convert.ToInt32(getFirstToken(data, ","));
            data = getRemainingToken(data, ",");

            string breakName = getFirstToken(data, ",");
            data = getRemainingToken(data, ",");

            string minutesDuration = getFirstToken(data, ",");
            data = getRemainingToken(data, ",");

            GeneralData.AddBreakTime(minutesDuration, numberDay, fromTime, breakName);
        }

        /// <summary>
        /// Reads one boolean per record and appends it through AddCustomDateCheck, so checks are
        /// added in file order.
        /// </summary>
        private void loadCustomDateCheck(string data)
        {
            string customDateCheck = getFirstToken(data, ",");
            data = getRemainingToken(data, ",");

            GeneralData.AddCustomDateCheck(Convert.ToBoolean(customDateCheck));

        }

        /// <summary>
        /// Builds a room after dropping the tag field: code and name go to the constructor,
        /// followed by type, capacity and description. Two optional fields follow. The first is a
        /// hide flag matched against the exact text True, so true or any other text means shown,
        /// and an absent field leaves the constructor's value. The second is a room group name.
        /// </summary>
        private void loadRoom(string data)
        {
            data = getRemainingToken(data, ",");
            string theInfo;



            string code = getFirstToken(data, ",");
            data = getRemainingToken(data, ",");
            string name = getFirstToken(data, ",");
            data = getRemainingToken(data, ",");
            clsRoom newRoom = new clsRoom(0, code, name);


            theInfo = getFirstToken(data, ",");
            data = getRemainingToken(data, ",");
            newRoom.RoomType = theInfo;

            theInfo = getFirstToken(data, ",");
            data = getRemainingToken(data, ",");
            newRoom.RoomCapacity = Convert.ToInt32(theInfo);

            theInfo = getFirstToken(data, ",");
            data = getRemainingToken(data, ",");
            newRoom.RoomDescription = theInfo;

            if (!data.Equals(""))
            {
                theInfo = getFirstToken(data, ",");
                data = getRemainingToken(data, ",");

                if (theInfo.Equals("True"))
                    newRoom.hideOutput = true;
                else
                    newRoom.hideOutput = false;
            }


            if (!data.Equals(""))
            {
                theInfo = getFirstToken(data, ",");
                data = getRemainingToken(data, ",");

                // The text null means no group. Any other name reuses the group that findRoomGroup
                // returns, or creates one and places it through insertRoomGroupSorted, and then
                // links room and group both ways.
                if (theInfo.Equals("null"))
                    newRoom.roomGroup = null;
                else
                {
                    clsRoomGroup roomGroup = findRoomGroup(theInfo);
                    if (roomGroup == null)
                    {
                        roomGroup = new clsRoomGroup(theInfo);
                        insertRoomGroupSorted(roomGroup);

                    }

                    roomGroup.addRoom(newRoom);
                    newRoom.roomGroup = roomGroup;
                }
            }


            // The room joins roomList only after its group link is set.
            roomList.AddNode(newRoom);
        }

        /// <summary>
        /// Reads the created and generated flags, each true only for the exact text True, and then
        /// the attempt count. The count must be a whole number, or Convert.ToInt32 throws.
        /// </summary>
        private void loadScheduleCreatedGenerated(string data)
        {
            string createGenerate;
            createGenerate = getFirstToken(data, ",");
            if (createGenerate.Equals("True"))
                ScheduleCreated = true;
            else
                ScheduleCreated = false;

            data = getRemainingToken(data, ",");

            createGenerate = getFirstToken(data, ",");
            if (createGenerate.Equals("True"))
                ScheduleGenerated = true;
            else
                ScheduleGenerated = false;

            data = getRemainingToken(data, ",");

            string numberDay = getFirstToken(data, ",");


            scheduleAttempt = Convert.ToInt32(numberDay);

            // The stored day count is kept in full in scheduleAttempt, but the control shows at most 200.
            if (scheduleAttempt > 200)
            {
                NumAttempt.Value = 200;
            }
            else
            {
                NumAttempt.Value = scheduleAttempt;
            }


        }
        #endregion














        /// <summary>
        /// Builds the label text for slot periode from the names of each shown section, regular
        /// sections first and then overlaps, joined by " | ". Each non-empty part is followed by a
        /// ~#$%^ marker and a two-digit colour. Example: regular section A with colour 7 and
        /// overlap section B with colour 3 give A~#$%^07 | B~#$%^03, with A and B standing for what
        /// AddAllNames returns. An empty slot, or one whose sections are all filtered out, yields
        /// xxxxxxxxxx.
        /// </summary>
        private string returnSectionLabel(int periode, clsCourseGroup selectedGroup, bool isSpecific)
        {


            string output = "";
            string sectionInfo;
            string colour="";

            clsSlot selectedSlot = (clsSlot)slotList[periode];

            bool checker = true;
            clsSection selectedSection=null;
            if (selectedSlot.TotalCourse() == 0 && selectedSlot.TotalOverlapCourse()==0)
            {
                output = "xxxxxxxxxx";
            }
            else
            {
                for (int i = 0; i < selectedSlot.TotalCourse(); i++)
                {

                    checker = false;
                    sectionInfo = "";
                    selectedSection = selectedSlot.GetCourse(i);
                    // A section is shown unless HideOutput is set; when isSpecific is true, its
                    // sectionGroupView must also equal selectedGroup.
                    if (!selectedSection.HideOutput)
                    {


                        if (isSpecific)
                        {
                            if (selectedSection.sectionGroupView == selectedGroup)
                                checker = true;
                        }
                        else
                            checker = true;

                    }

                    if (checker)
                    {

                        if (!output.Equals(""))
                            output = output + " | ";

                        sectionInfo = AddAllNames(selectedSection);
                        output = output + sectionInfo;
                    }
                }


                // The colour comes from the last section in the list, shown or not, and is added
                // only when some text exists. Colours below 10 get a leading zero, so 7 becomes 07
                // and 12 stays 12.
                if (selectedSection != null)
                {
                    if (!output.Equals(""))
                    {
                        if (selectedSection.sectionColor < 10)
                            colour = "0" + selectedSection.sectionColor;
                        else
                            colour = "" + selectedSection.sectionColor;


                        output = output + "~#$%^" + colour;
                    }
                }

                // Reset so that the colour marker below is added only when the slot has overlap
                // sections.
                selectedSection = null;

                for (int i = 0; i < selectedSlot.TotalOverlapCourse(); i++)
                {

                    checker = false;
                    sectionInfo = "";
                    selectedSection = selectedSlot.GetOverlapCourse(i);
                    if (!selectedSection.HideOutput)
                    {


                        if (isSpecific)
                        {
                            if (selectedSection.sectionGroupView == selectedGroup)
                                checker = true;
                        }
                        else
                            checker = true;

                    }

                    if (checker)
                    {

                        if (!output.Equals(""))
                            output = output + " | ";

                        sectionInfo = AddAllNames(selectedSection);
                        output = output + sectionInfo;
                    }
                }


                // As above, the check looks at the whole output, so the marker is also added when
                // all overlap sections were hidden but regular ones were shown.
                if (selectedSection != null)
                {
                    if (!output.Equals(""))
                    {
                        if (selectedSection.sectionColor < 10)
                            colour = "0" + selectedSection.sectionColor;
                        else
                            colour = "" + selectedSection.sectionColor;


                        output = output + "~#$%^" + colour;
                    }
                }

                if (output.Equals(""))
                {
                    output = "xxxxxxxxxx";
                }
            }
            return output;
        }




        /// <summary>
        /// Returns true when every ListView in theColumnList has the same column count and the same
        /// header texts as the first one, with column 0 left out of the text comparison. An empty
        /// list throws when the first entry is read, and a single list returns true.
        /// </summary>
        private bool checkListViewColumns(ArrayList theColumnList) 
        {
           
            bool checker = true;
            int counter;
            int otherCounter;
            string header;
            string header2;
            ListView selectedList;
            ListView mainList;


            mainList = (ListView)theColumnList[0];

            // The count check sits inside this loop, so when the first list has one column or
            // none, no comparison runs and the result is true.
            for (counter = 1; counter < mainList.Columns.Count; counter++)
            {
                header = mainList.Columns[counter].Text;

                for (otherCounter = 1; otherCounter < theColumnList.Count; otherCounter++)
                {
                    selectedList = (ListView)theColumnList[otherCounter];

                    if (selectedList.Columns.Count != mainList.Columns.Count)
                    {
                        checker = false;
                        // This break only leaves the inner loop; the check below leaves the outer
                        // one.
                        break;
                    }

                    header2 = selectedList.Columns[counter].Text;


                    if (!header.Equals(header2))
                    {
                        checker = false;
                        break;
                    }
                }

                if (!checker)
                    break;
            }


            
            return checker;
        }

    }
}
