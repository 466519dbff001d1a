/*
 * Loads one saved timetable from the schedule database into the form's in-memory lists and
 * controls, and saves it back. Opening goes through openAndSortAllNecessary, which reads rooms,
 * general settings, excluded slots, the group tree with its constraints and sections, and then the
 * root group's constraints. When the schedule was both created and generated, it also rebuilds
 * per-slot and per-day totals through drawSchedule. Every query filters on FileID, so that field
 * must hold the schedule's ID before loading, and each reading method opens and closes its own
 * connection. Saving inserts or updates the Schedules row, re-reads its ID through
 * getFileInformation, exports a source file and marks the window clean through DirtyArea.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;


namespace Scheduler
{
    /// <summary>
    /// Summary description for frmSchedule.
    /// </summary>
    public partial class frmSchedule : System.Windows.Forms.Form
    {
        #region Declaration

        /// <summary>
        /// Save state for the pencil indicator: -1 means never saved, so Save goes through the Save
        /// As dialog; 0 means saved but changed since; 1 means all changes saved. RemoveDirty sets
        /// 1 and MakeDirty moves only 1 to 0, so a never-saved window stays at -1 until its first
        /// successful save.
        /// </summary>
        private int DirtyArea = -1;
        /// <summary>
        /// Database ID of the Schedules row this window shows, -1 until getFileInformation finds
        /// the row. Every SELECT here filters on it, so loading while it is -1 only matches rows
        /// stored under ScheduleID -1.
        /// </summary>
        private int FileID = -1;
        /// <summary>
        /// Name without the ID suffix that Text carries after a save; renameDocument and
        /// getFileInformation keep it in step with the tree root captions, and the save dialog
        /// starts from it.
        /// </summary>
        private string ScheduleName = "";
        private ToolTip CourseViewToolTip = new ToolTip();
        private ToolTip LecturerViewToolTip = new ToolTip();
        private bool MakingSameNameAsFile = true;
        private clsFolder OldFolder = new clsFolder();
        private TreeNode OldTag = new TreeNode("", 1, 0);
        /// <summary>
        /// Number of generation attempts stored with the schedule; SaveSchedule takes it from
        /// NumAttempt, and getFileInformation writes the stored value back into that control.
        /// </summary>
        private int scheduleAttempt = 1;
        public string ShowType = "";
        public string previousSearchText = "";
        private int theDragCount = 45;
        /// <summary>
        /// Both timestamps are replaced by the constructor arguments, and again by the stored
        /// values whenever getFileInformation runs after a save.
        /// </summary>
        private DateTime theDateCreated = DateTime.Now;
        private DateTime theDateModified = DateTime.Now;
        private clsPrintDocument thePrintDocument = new clsPrintDocument();
        private clsPrintData thePrintData = new clsPrintData();
        private Font thePrintFont = new Font("Verdana", 10);
        private string theSearchItem = "-Any Type-";
        private int theSelectedDay = -1;
        private ArrayList theSortItem = new ArrayList();

        #endregion

        #region Setup

        /// <summary>
        /// Builds an empty window for one schedule: it creates every list the loaders fill, links
        /// the tree roots to fresh group objects, and applies the version, day names, Excel column
        /// lists and day translations. Nothing is read from the database here;
        /// openAndSortAllNecessary does that once FileID is set. pclocal refers to the caller's
        /// ListView object itself.
        /// </summary>
        public frmSchedule(frmContainer parent, string caption, ListView fList, string sType, DateTime dCreated,
                           DateTime dModified, int tV)
        {
            // Must run first, since every later step touches designer-created controls such as the
            // tree views, tabs and check boxes.
            InitializeComponent();
            Cursor.Current = Cursors.WaitCursor; //put up an hourglass to let user know that something is happening
            pclocal = fList; //point to the same fLIst used by parent window, namely the list listview of schedule
            ShowType = sType;
            // Fresh, empty containers; the loaders and drawSchedule add to them, so each window
            // starts without data from another schedule.
            theSectionList = new clsSectionList();
            lecturerList = new clsLecturerList();
            roomList = new clsRoomList();
            theGroupTree = new clsGroupTree();
            GeneralData = new clsGeneralData();
            DayScheduleList = new ArrayList();
            theSlotSubjectList = new ArrayList();
            slotList = new ArrayList();
            theSelectedSlotList = new ArrayList();
            slotExcluded = new ArrayList();
            occupiedList = new ArrayList();
            theModSectionList = new ArrayList();
            theVisitedSectionList = new ArrayList();

            CourseTreeView.Nodes[0].Tag = rootCourseView;
            LecturerTreeView.Nodes[0].Tag = rootRoomView;
            // The course and room roots are replaced by new objects here and then linked to the
            // first node of their tree view.
            rootCourseView = new clsCourseGroup(caption);
            rootRoomView = new clsRoomGroup("Room List");
            rootCourseView.theTreeNode = CourseTreeView.Nodes[0];
            rootRoomView.theTreeNode = LecturerTreeView.Nodes[0];
            // The group tree's root object learns its first groupTree node here, and that node's
            // Tag receives the same root object a few steps later, so each can reach the other.
            theGroupTree.rootNode.GroupItemInTreeView = groupTree.Nodes[0];
            // Makes the form an MDI child of the container; vparent keeps the same reference.
            MdiParent = parent;
            vparent = parent;
            Text = caption;
            groupTree.Nodes[0].Text = caption;
            CourseTreeView.Nodes[0].Text = caption;
            groupTree.Nodes[0].Tag = theGroupTree.rootNode;
            theWorkloadList = new ArrayList();
            addToolTip();
            // The cast keeps only the low 32 bits of the 64-bit tick count, so the seed varies
            // between windows but may be negative.
            Seed = (int)DateTime.Now.Ticks; // use the ticks part of the time as the seed
            random = new Random(Seed);
            theIntConstraint = new clsList();
            // The initial schedule name is the caption passed in, until a save or rename replaces
            // it.
            ScheduleName = Text;
            occurrenceList = new ArrayList();
            theDateCreated = dCreated;
            theDateModified = dModified;
            // ttVersion has to be assigned before checkVersionType, which reads it to decide
            // whether the workload buttons stay visible.
            ttVersion = tV;
            checkVersionType();
            checkDayNameCheckBox();
            // Page margins are in hundredths of an inch, so 50 gives half an inch at top and
            // bottom; left and right keep their defaults.
            thePrintDocument.DefaultPageSettings.Margins.Top = 50;
            thePrintDocument.DefaultPageSettings.Margins.Bottom = 50;
            // Each Excel column list is created just before its Init method, which calls Clear on
            // it and would throw on a null list.
            theExcelColumnCourse = new ArrayList();
            InitExcelColumnCourse();
            theExcelColumnWorkload = new ArrayList();
            InitExcelColumnWorkload();
            processDayValue();
            DoCheckPostLoad();
            // Restores the normal cursor; the hourglass set at the start covers the whole setup.
            Cursor.Current = Cursors.Default;
        }


        /// <summary>
        /// Builds two parallel lists in which the Malay word at an index translates the English
        /// word at the same index. convertDayValue depends on that pairing, so any new entry must
        /// go into both lists at the same position. The seven weekdays come first, followed by two
        /// column headings.
        /// </summary>
        private void processDayValue()
        {
            //day related stuff
            theDayEnglish = new ArrayList();
            theDayMalay = new ArrayList();
            theDayEnglish.Add("Monday");
            theDayMalay.Add("Isnin");
            theDayEnglish.Add("Tuesday");
            theDayMalay.Add("Selasa");
            theDayEnglish.Add("Wednesday");
            theDayMalay.Add("Rabu");
            theDayEnglish.Add("Thursday");
            theDayMalay.Add("Khamis");
            theDayEnglish.Add("Friday");
            theDayMalay.Add("Jumaat");
            theDayEnglish.Add("Saturday");
            theDayMalay.Add("Sabtu");
            theDayEnglish.Add("Sunday");
            theDayMalay.Add("Ahad");
            
            //for room workload screen, all column from CourseTreeView;
            theDayEnglish.Add("Room");
            theDayMalay.Add("Bilik");
            theDayEnglish.Add("Day");
            theDayMalay.Add("Hari");
        }

        /// <summary>
        /// Translates by finding the index of the text in theDayEnglish and reading theDayMalay at
        /// that index. The match is exact and case-sensitive: "Wednesday" is found at index 2 and
        /// returns "Rabu", while "wednesday" or an unknown word returns an empty string.
        /// processDayValue must have run first.
        /// </summary>
        private string convertDayValue(string e)
        {
            for (int i = 0; i < theDayEnglish.Count; i++)
            {
                string day = (string)theDayEnglish[i];
                if (day.Equals(e))
                    return (string)theDayMalay[i];
            }
            return "";
        }

        /// <summary>
        /// Labels the seven day check boxes with the Day enum member names; ToString on an enum
        /// value gives the member name, so renaming a member changes the label.
        /// </summary>
        private void checkDayNameCheckBox()
        {
            // display namment of day of the week
            var d = Day.Monday;
            AllDayMonday.Text = d.ToString();
            d = Day.Tuesday;
            AllDayTuesday.Text = d.ToString();
            d = Day.Wednesday;
            AllDayWednesday.Text = d.ToString();
            d = Day.Thursday;
            AllDayThursday.Text = d.ToString();
            d = Day.Friday;
            AllDayFriday.Text = d.ToString();
            d = Day.Saturday;
            AllDaySaturday.Text = d.ToString();
            d = Day.Sunday;
            AllDaySunday.Text = d.ToString();
        }

        /// <summary>
        /// rename the schedule only when "Save As" is clicked
        /// rename windows form too if opened in MDI Form
        /// </summary>
        /// <param name="newNameForm">Form Name to be used</param>
        /// <param name="newNameTree">Tree Name to be used</param>
        public void renameDocument(string newNameForm, string newNameTree)
        {
            // Unlike getFileInformation, this sets the caption without appending the file ID and
            // leaves FileID untouched; nothing is written to the database until the next save.
            Text = newNameForm;
            groupTree.Nodes[0].Text = newNameTree;
            CourseTreeView.Nodes[0].Text = newNameTree;
            ScheduleName = newNameTree;
        }

        /// <summary>
        /// Label for each dayname so that user knows what dayname is checked
        /// </summary>
        private void addToolTip()
        {
            // Delays are in milliseconds: a tip appears after one second, stays for five seconds,
            // and reappears after half a second when the pointer moves between controls.
            // ShowAlways lets tips show even when the form is not the active window. Only
            // CustomDate gets text here; the lecturer tooltip is configured but given no text in
            // this method.
            CourseViewToolTip.AutoPopDelay = 5000;
            CourseViewToolTip.InitialDelay = 1000;
            CourseViewToolTip.ReshowDelay = 500;
            LecturerViewToolTip.AutoPopDelay = 5000;
            LecturerViewToolTip.InitialDelay = 1000;
            LecturerViewToolTip.ReshowDelay = 500;
            CourseViewToolTip.ShowAlways = true;
            LecturerViewToolTip.ShowAlways = true;
            CourseViewToolTip.SetToolTip(CustomDate, "Unchecked to exclude date from timetable");
        }

        #endregion Setup

        #region Drawing Schedule
        /// <summary>
        /// Dispose all the reserved resources for graphic  
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose, not from a finalizer;
            // the base form then releases its own resources.
            if (disposing)
                if (components != null)
                    components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Method to read all database into arrayList
        /// Only be called when file is opened
        /// </summary>
        private void openAndSortAllNecessary()
        {
            new clsGroup("Temp", -1);
            // Order matters: rooms and general data are read first, and excluded slots before the
            // blank schedule is built. The group tree is then loaded depth first from the root,
            // followed by the root's own constraints, and only after that are the lists and
            // columns shown.
            prepareArrayListRoom();
            prepareArrayListGeneralData();
            // Set after displayGeneralData has updated the setting controls, so a freshly opened
            // schedule continues with ClearSchedule false whatever those updates did, and
            // SaveSchedule will not ask to reset the timetable unless something sets it again.
            ClearSchedule = false;
            prepareArrayListExcludeSlot();

            // CreateBlankSchedule runs only for a schedule stored as created, and always before
            // any group or section is loaded.
            if (ScheduleCreated)
                CreateBlankSchedule(false, false, true);
            prepareArrayListConstraint(theGroupTree.rootNode); //read data into treeview
            prepareArrayListConstraintRoot();
            showList(true);
            refreshLecturerList();
            displayColumn();
            RefreshRoomListView();

            // Sections are placed into the day schedules and drawn only when the schedule was both
            // created and generated; otherwise they are loaded into the lists without being drawn.
            if (ScheduleCreated && ScheduleGenerated)
            {
                theSectionList.AddSectionToSchedule(DayScheduleList, roomList, GeneralData);
                drawSchedule();
                updateViewAlert();
            }
        }

        /// <summary>
        /// Hide the workload report buttons for the basic version
        /// </summary>
        private void checkVersionType()
        {
            // 0 marks the basic version; any other value leaves the three buttons as the designer
            // set them.
            if (ttVersion == 0)
            {
                btnPrepareWorkloadReport.Visible = false;
                btnRoomWorkloadSave.Visible = false;
                btnRoomWorkloadPrint.Visible = false;
            }
        }

        /// <summary>
        /// rebuild the slot & day information from the section list for drawing
        /// </summary>
        public void drawSchedule()
        {
            //****************************
            //The following piece of codes is to rearrange all timeslot
            //from being from consecutive day to being in columns of its own day of the week
            int i = 0;
            // Replaces every slot with a fresh clsSlot carrying its index, so courses from an
            // earlier draw are dropped while the number of slots stays the same; slotList must
            // already hold one entry per slot.
            for (; i < slotList.Count; i++)
            {
                var iSlot = new clsSlot(i);
                slotList[i] = iSlot;
            }
            // theIntConstraint is rebuilt below with one clsSchedule per day tab, in tab order, so
            // a tab index doubles as an index into this list.
            theIntConstraint.clearList();
            //*****************************
            i = 0; // initialize, this is an integer value representing the dayName
            //	   used to index the TotalGeneratedPerDay arraylist

            for (; i < TabDayList.TabPages.Count; i++)
            {
                // On every redraw each tab's Tag starts at 0, and its totalInTimeSlot gets one
                // zero per slot of that day, e.g. 8 zeros when GeneralData.TotalSlots returns 8
                // for the day.
                TabDayList.TabPages[i].Tag = 0;
                int ptotalSlot = GeneralData.TotalSlots(i);
                var aschedule = new clsSchedule();
                aschedule.index = i;
                int j = 0;
                for (; j < ptotalSlot; j++)
                {
                    aschedule.totalInTimeSlot.addItem(0);
                }

                aschedule.scheduleTitle = TabDayList.TabPages[i].Text;
                theIntConstraint.addItem(aschedule);
            }

            // this is an array of integer that store total number of section in each day
            // used for later 'preview' option
            var pSection = theSectionList.FirstNode();
            // Each section with at least one slot is placed by the first entry of theSlot: that
            // slot gets the course, its day and time counters go up by one, and the slots its
            // duration spans after it get the course as an overlap. Sections with an empty slot
            // list are skipped.
            while (pSection != null)
            {
                if (pSection.theSlot.Count > 0)
                {
                    int pTimeSlot = (int)pSection.theSlot[0];
                    updateTabPageTotalCourse(pTimeSlot, true);
                    var psc = (clsSlot)slotList[pTimeSlot];
                    psc.AddCourse(pSection);
                    // The day index selects the clsSchedule built above and the time index selects
                    // the counter inside it, so both must fall within the day tabs and that day's
                    // slot count.
                    int pDayPosition = getTabPageIndex(pTimeSlot);
                    int pTimePosition = getTabIndex(pTimeSlot);
                    var pSchedule = (clsSchedule)theIntConstraint.getItem(pDayPosition);
                    pSchedule.totalInDay = pSchedule.totalInDay + 1;
                    int pIntegerHolder =
                        (int)pSchedule.totalInTimeSlot.getItem(pTimePosition);
                    pIntegerHolder = pIntegerHolder + 1;
                    pSchedule.totalInTimeSlot.updateItem(pIntegerHolder, pTimePosition);
                    // Only sections longer than one slot span extra slots. If CountLinkedSlots
                    // returns 3, the loop runs for i = 1 and 2, adding the section as an overlap
                    // to the next two linked slots. These extra slots update the tab totals but
                    // not totalInDay or totalInTimeSlot.
                    if (pSection.sectionDuration > GeneralData.DurationPerSlot)
                    {
                        int newchecker = CountLinkedSlots(pSection.sectionDuration);
                        // i is reused here; the day loop that used it has already finished.
                        i = 1;
                        for (; i < newchecker; i++)
                        {
                            int pNewTimeSlot = NextLinkedSlot(pTimeSlot);
                            // When there is no next linked slot, pTimeSlot stays where it is and
                            // later iterations look from the same slot again.
                            if (pNewTimeSlot != -1)
                            {
                                updateTabPageTotalCourse(pNewTimeSlot, true);
                                psc = (clsSlot)slotList[pNewTimeSlot];
                                psc.AddOverlapCourse(pSection);
                                // add the section in the next timeslot as well
                                pTimeSlot = pNewTimeSlot;
                            }
                        }
                    }
                }
                pSection = pSection.nextNode;
            }
            // Runs once after every section has been placed, so it sees the full set of courses
            // and overlaps in each slot.
            HandleOverlap();
        }

        /// <summary>
        /// Read the sub groups of a group from DB, together with the sections of the group
        /// </summary>
        /// <param name="parentGroup">Group whose sub groups are read</param>
        private void prepareArrayListConstraint(clsGroup parentGroup)
        {
            string mConnectionString = scheduleConnection.ConnectionString.ToString();
            string mQuery = "";
            // Selects the direct children of parentGroup in this schedule;
            // prepareArrayListConstraintRow calls back into this method for each child, giving a
            // depth-first walk of the stored tree.
            mQuery = "SELECT * FROM SectionGrouping WHERE ScheduleID = " + FileID.ToString() +
                     " AND GroupParent = " + parentGroup.GroupID;
            var myConnection = new OleDbConnection(mConnectionString);
            var myCommand = new OleDbCommand(mQuery, myConnection);
            myConnection.Open();
            OleDbDataReader myReader = myCommand.ExecuteReader();
            // Each child is fully loaded, including its own subtree and sections, while this
            // reader stays open, so one connection per tree level is open at the same time.
            while (myReader.Read())
            {
                prepareArrayListConstraintRow(myReader, parentGroup);
            }
            // A group's own sections are read after all its descendants, so sections of deeper
            // groups enter theSectionList first and the root's come last.
            prepareArrayListSection(parentGroup);
            myReader.Close();
            myConnection.Close();
        }

        /// <summary>
        /// This method is invoked by prepareArrayListConstraint
        /// </summary>
        /// <param name="myReader">Retrieved record from prepareArrayListConstraint</param>
        /// <param name="parentGroup">Group the new group belongs to</param>
        private void prepareArrayListConstraintRow(OleDbDataReader myReader, clsGroup parentGroup)
        {
            // Columns are read by position: 1 to 3 go to the constructor and 4 to 16 hold the
            // constraints, so the table layout must keep this order.
            var aGroup = new clsGroup(myReader.GetInt32(1), myReader.GetString(2), myReader.GetInt32(3));
            aGroup.TimeSlotConstraint = myReader.GetInt32(4);
            aGroup.RoomConstraint = myReader.GetInt32(5);
            aGroup.SpecificTimeSlot = myReader.GetBoolean(6);
            aGroup.SpecificRoom = myReader.GetBoolean(7);
            aGroup.IgnoreCapacityConstraint = myReader.GetBoolean(8);
            aGroup.GapBetweenCourses = myReader.GetString(9);
            // The stored text "Auto" is loaded as a gap of "1"; any other text is kept as stored.
            if (aGroup.GapBetweenCourses.Equals("Auto"))
                aGroup.GapBetweenCourses = "1";
            aGroup.ScheduleMode = myReader.GetInt32(10);
            aGroup.AdjacentSlot = myReader.GetBoolean(11);
            aGroup.TimeGapLecturer = myReader.GetBoolean(12);
            aGroup.TimeMandatory = myReader.GetBoolean(13);
            aGroup.SpecificTimeMandatory = myReader.GetBoolean(14);
            aGroup.SpecificRoomMandatory = myReader.GetBoolean(15);
            aGroup.OrderMandatory = myReader.GetBoolean(16);
            // Details are read and the group is attached to its parent before its subgroups are
            // loaded, so the children find their parent already in the tree.
            prepareArrayListGroupDetail(aGroup);
            theGroupTree.AddChild(parentGroup, aGroup);
            prepareArrayListConstraint(aGroup);
        }

        /// <summary>
        /// Read the constraints of the root group from DB
        /// </summary>
        private void prepareArrayListConstraintRoot()
        {
            clsGroup rootGroup = theGroupTree.rootNode;
            string mConnectionString = scheduleConnection.ConnectionString.ToString();
            string mQuery = "";
            // Root settings come from rows whose GroupParent is -1. If several match, the last row
            // read wins; if none match, the root keeps its current values but still gets its
            // details below.
            mQuery = "SELECT * FROM SectionGrouping WHERE ScheduleID = " + FileID.ToString() + " AND GroupParent = -1";
            var myConnection = new OleDbConnection(mConnectionString);
            var myCommand = new OleDbCommand(mQuery, myConnection);
            myConnection.Open();
            OleDbDataReader myReader = myCommand.ExecuteReader();
            while (myReader.Read())
            {
                rootGroup.TimeSlotConstraint = myReader.GetInt32(4);
                rootGroup.RoomConstraint = myReader.GetInt32(5);
                rootGroup.SpecificTimeSlot = myReader.GetBoolean(6);
                rootGroup.SpecificRoom = myReader.GetBoolean(7);
                rootGroup.IgnoreCapacityConstraint = myReader.GetBoolean(8);
                rootGroup.GapBetweenCourses = myReader.GetString(9);
                // Same mapping as for subgroups: "Auto" becomes a gap of "1".
                if (rootGroup.GapBetweenCourses.Equals("Auto"))
                    rootGroup.GapBetweenCourses = "1";
                rootGroup.ScheduleMode = myReader.GetInt32(10);
                rootGroup.AdjacentSlot = myReader.GetBoolean(11);
                rootGroup.TimeGapLecturer = myReader.GetBoolean(12);
                rootGroup.TimeMandatory = myReader.GetBoolean(13);
                rootGroup.SpecificTimeMandatory = myReader.GetBoolean(14);
                rootGroup.SpecificRoomMandatory = myReader.GetBoolean(15);
                rootGroup.OrderMandatory = myReader.GetBoolean(16);
            }
            myReader.Close();
            myConnection.Close();
            // Runs after this connection is closed; prepareArrayListGroupDetail opens its own.
            prepareArrayListGroupDetail(rootGroup);
        }

        /// <summary>
        /// Read the specific rooms, specific slots and course order of a group from DB
        /// </summary>
        /// <param name="aGroup">Group to be filled</param>
        private void prepareArrayListGroupDetail(clsGroup aGroup)
        {
            string mConnectionString = scheduleConnection.ConnectionString.ToString();
            string mQuery = "";
            // Three lookups share one connection and one command: the command text is swapped each
            // time, and the previous reader is closed first because the connection serves only one
            // open reader at a time.
            mQuery = "SELECT theSpecificRoom FROM SectionGroupingSpecificRoom WHERE ScheduleID = " +
                     FileID.ToString() + " AND GroupID = " + aGroup.GroupID;
            var myConnection = new OleDbConnection(mConnectionString);
            var myCommand = new OleDbCommand(mQuery, myConnection);
            myConnection.Open();
            OleDbDataReader myReader = myCommand.ExecuteReader();
            // Rows are appended to the lists the group already has; nothing is cleared here.
            while (myReader.Read())
            {
                aGroup.theSpecificRoom.Add(myReader.GetString(0));
            }
            myReader.Close();
            mQuery = "SELECT theSpecificDay, theSpecificSlot FROM SectionGroupingSpecificSlot WHERE ScheduleID = " +
                     FileID.ToString() + " AND GroupID = " + aGroup.GroupID;
            myCommand.CommandText = mQuery;
            myReader = myCommand.ExecuteReader();
            while (myReader.Read())
            {
                // theSpecificDay and theSpecificTime grow together, so the same index gives one
                // day and its slot.
                aGroup.theSpecificDay.Add(myReader.GetString(0));
                aGroup.theSpecificTime.Add(myReader.GetString(1));
            }
            myReader.Close();
            mQuery = "SELECT theCourse FROM SectionGroupingOrderConstraint WHERE ScheduleID = " +
                     FileID.ToString() + " AND GroupID = " + aGroup.GroupID;
            myCommand.CommandText = mQuery;
            myReader = myCommand.ExecuteReader();
            while (myReader.Read())
            {
                // The query has no ORDER BY, so the course order is the order in which the rows
                // come back.
                aGroup.OrderConstraintList.Add(myReader.GetString(0));
            }
            myReader.Close();
            myConnection.Close();
        }

        /// <summary>
        /// Read the sections of a group from DB
        /// </summary>
        /// <param name="aGroup">Group whose sections are read</param>
        private void prepareArrayListSection(clsGroup aGroup)
        {
            string mConnectionString = scheduleConnection.ConnectionString.ToString();
            string mQuery = "";
            // Selects the rows whose SectionGroup is this group's ID; each becomes one section
            // through prepareArrayListSectionRow.
            mQuery = "SELECT * FROM ScheduleSection WHERE ScheduleID = " + FileID.ToString() +
                     " AND SectionGroup = " + aGroup.GroupID;
            var myConnection = new OleDbConnection(mConnectionString);
            var myCommand = new OleDbCommand(mQuery, myConnection);
            myConnection.Open();
            OleDbDataReader myReader = myCommand.ExecuteReader();
            while (myReader.Read())
            {
                prepareArrayListSectionRow(myReader, aGroup);
            }
            myReader.Close();
            myConnection.Close();
        }

        /// <summary>
        /// This method is invoked by prepareArrayListSection
        /// </summary>
        /// <param name="myReader">Retrieved record from prepareArrayListSection</param>
        /// <param name="aGroup">Group the section belongs to</param>
        private void prepareArrayListSectionRow(OleDbDataReader myReader, clsGroup aGroup)
        {
            // Columns by position: 1 code, 2 name, 3 section name, 4 room type, 5 lecturer, 6
            // size, 7 duration, 8 frequency, 9 group, 10 slot text, 11 lock flag.
            var aSection = new clsSection(0);
            aSection.CourseCode = myReader.GetString(1);
            aSection.CourseName = myReader.GetString(2);
            aSection.sectionName = myReader.GetString(3);
            aSection.roomType = myReader.GetString(4);
            var aLecturer = new clsLecturer(myReader.GetString(5));
            // An empty lecturer name leaves theLecturer unset. Otherwise the object AddNode
            // returns is used from here on; its preferences are read only while it has taught no
            // section, and only then is this section added to it, so a lecturer who already holds
            // sections is not read again.
            if (!aLecturer.getLecturerName().Equals(""))
            {
                aLecturer = lecturerList.AddNode(aLecturer);
                if (aLecturer.SectionTaught.Count == 0)
                    prepareArrayListLecturerPreference(aLecturer);
                aLecturer.AddSectionTaught(aSection);
                aSection.theLecturer = aLecturer;
            }
            aSection.sectionSize = myReader.GetInt32(6);
            aSection.sectionDuration = myReader.GetInt32(7);
            aSection.frequencyPerWeek = myReader.GetInt32(8);
            aSection.sectionGroup = myReader.GetInt32(9);
            // isLock is read before the slot text because the slot loop below needs it.
            aSection.isLock = myReader.GetBoolean(11);
            string pSlotText = myReader.GetString(10);
            // The text is consumed one token at a time. For "12|15" the tokens are 12 and then 15,
            // after which the text is empty. A "-1" token stops the loop, so "-1" alone or a
            // trailing "|-1" adds nothing. A token that is not a number, such as an empty one from
            // "12||15", makes Convert.ToInt32 throw out of this method.
            string pSlotToken = "";
            // the slots are stored as a list separated by "|"
            while (!pSlotText.Equals(""))
            {
                pSlotToken = getFirstToken(pSlotText, "|");
                if (pSlotToken.Equals("-1"))
                    break;
                pSlotText = getRemainingToken(pSlotText, "|");
                int pSlot = Convert.ToInt32(pSlotToken);
                aSection.theSlot.Add(pSlot);
                if (aSection.isLock)
                {
                    // a locked section occupies all the slots of its duration
                    int pLockedSlot = pSlot;
                    // Adds as many entries as CountLinkedSlots gives, starting at pSlot and
                    // following NextLinkedSlot. When there is no next slot, pLockedSlot stays the
                    // same and the remaining iterations add that slot again.
                    int pTotalSlot = CountLinkedSlots(aSection.sectionDuration);
                    for (int i = 0; i < pTotalSlot; i++)
                    {
                        theSelectedSlotList.Add(pLockedSlot);
                        int pNextSlot = NextLinkedSlot(pLockedSlot);
                        if (pNextSlot != -1)
                            pLockedSlot = pNextSlot;
                    }
                    // The list is sorted after each locked slot is added, and once more after the
                    // loop, which also covers sections with no locked slot.
                    theSelectedSlotList.Sort();
                }
            }
            // The parent group is set before the section is added to the group and to
            // theSectionList.
            aSection.sectionParent = aGroup;
            theSelectedSlotList.Sort();
            theGroupTree.AddSectionToGroup(aGroup, aSection);
            theSectionList.AddNode(aSection);
        }

        /// <summary>
        /// Return the text before the first separator, or the whole text if there is none
        /// </summary>
        private string getFirstToken(string text, string separator)
        {
            string pToken = "";
            // E.g. "12|15" with "|" gives "12", "15" gives "15", and an empty text gives an empty
            // text.
            int pPosition = text.IndexOf(separator);
            if (pPosition == -1)
                pToken = text;
            else
                pToken = text.Substring(0, pPosition);
            return pToken;
        }

        /// <summary>
        /// Clears theExcelColumnCourse and refills it with the default headings in the order
        /// listed, so calling it again restores the defaults.
        /// </summary>
        private void InitExcelColumnCourse()
        {
            theExcelColumnCourse.Clear();
            string pColumn = "Course Code - Course Name";
            theExcelColumnCourse.Add(pColumn);
            pColumn = "Lecturer Short Name";
            theExcelColumnCourse.Add(pColumn);
            pColumn = "Room";
            theExcelColumnCourse.Add(pColumn);
            pColumn = "Batch (Group)";
            theExcelColumnCourse.Add(pColumn);
            pColumn = "Time Slot";
            theExcelColumnCourse.Add(pColumn);
        }

        /// <summary>
        /// Does the same for theExcelColumnWorkload, with its own five default headings in order.
        /// </summary>
        private void InitExcelColumnWorkload()
        {
            theExcelColumnWorkload.Clear();
            string pColumn = "Short Name";
            theExcelColumnWorkload.Add(pColumn);
            pColumn = "Course Code - Course Name";
            theExcelColumnWorkload.Add(pColumn);
            pColumn = "Room";
            theExcelColumnWorkload.Add(pColumn);
            pColumn = "Time Slot";
            theExcelColumnWorkload.Add(pColumn);
            pColumn = "Workload";
            theExcelColumnWorkload.Add(pColumn);
        }

        /// <summary>
        /// Return the text after the first separator, or an empty text if there is none
        /// </summary>
        private string getRemainingToken(string text, string separator)
        {
            string pToken = "";
            // Skips exactly one character after the separator's position, which suits the
            // one-character "|" used here: "12|15|-1" gives "15|-1", and "15" gives an empty text,
            // which ends the caller's loop.
            int pPosition = text.IndexOf(separator);
            if (pPosition == -1)
                pToken = "";
            else
                pToken = text.Substring(pPosition + 1);
            return pToken;
        }

        /// <summary>
        /// Read the time and room preferences of a lecturer from DB
        /// </summary>
        /// <param name="aLecturer">Lecturer to be filled</param>
        private void prepareArrayListLecturerPreference(clsLecturer aLecturer)
        {
            string mConnectionString = scheduleConnection.ConnectionString.ToString();
            string mQuery = "";
            // The lecturer name is bound as an OleDb positional parameter; it stays on the command
            // when CommandText changes, so the single ? in each later query gets the same name.
            mQuery = "SELECT TimePreference, RoomPreference FROM SectionLecturer WHERE ScheduleID = " +
                     FileID.ToString() + " AND Lecturer = ?";
            var myConnection = new OleDbConnection(mConnectionString);
            var myCommand = new OleDbCommand(mQuery, myConnection);
            myCommand.Parameters.AddWithValue("?", aLecturer.getLecturerName());
            myConnection.Open();
            OleDbDataReader myReader = myCommand.ExecuteReader();
            // If several rows match, the last one sets the two flags; if none match, they keep
            // their current values.
            while (myReader.Read())
            {
                aLecturer.TimePreference = myReader.GetBoolean(0);
                aLecturer.RoomPreference = myReader.GetBoolean(1);
            }
            myReader.Close();
            mQuery = "SELECT theSpecificDay, theSpecificSlot, Inclusion, Stricness FROM SectionLecturerSpecificSlot WHERE ScheduleID = " +
                     FileID.ToString() + " AND Lecturer = ?";
            myCommand.CommandText = mQuery;
            myReader = myCommand.ExecuteReader();
            while (myReader.Read())
            {
                // The four lists grow together, so one index gives a day, its slot, whether it is
                // included, and its priority.
                aLecturer.theSpecificDay.Add(myReader.GetString(0));
                aLecturer.theSpecificTime.Add(myReader.GetString(1));
                aLecturer.theTimeInclusion.Add(myReader.GetBoolean(2));
                aLecturer.TimePriority.Add(myReader.GetInt32(3));
            }
            myReader.Close();
            mQuery = "SELECT theSpecificRoom, Inclusion, Stricness FROM SectionLecturerSpecificRoom WHERE ScheduleID = " +
                     FileID.ToString() + " AND Lecturer = ?";
            myCommand.CommandText = mQuery;
            myReader = myCommand.ExecuteReader();
            while (myReader.Read())
            {
                // The three room lists grow together in the same way, one index per room
                // preference.
                aLecturer.theSpecificRoom.Add(myReader.GetString(0));
                aLecturer.theRoomInclusion.Add(myReader.GetBoolean(1));
                aLecturer.RoomPriority.Add(myReader.GetInt32(2));
            }
            myConnection.Close();
        }

        //Read the general data of the schedule
        private void prepareArrayListGeneralData()
        {
            string mConnectionString = scheduleConnection.ConnectionString.ToString();
            string mTotalIsHungRecord = "";
            // Settings use column positions 1 to 16; with several rows the last one wins, and with
            // none GeneralData keeps its current values.
            mTotalIsHungRecord = "SELECT * FROM ScheduleGeneralData WHERE ScheduleID = " + FileID.ToString();
            var myConnection = new OleDbConnection(mConnectionString);
            var myCommand = new OleDbCommand(mTotalIsHungRecord, myConnection);
            myConnection.Open();
            OleDbDataReader myReader = myCommand.ExecuteReader();

            while (myReader.Read())
            {
                GeneralData.StartTime = myReader.GetInt32(1);
                GeneralData.EndTime = myReader.GetInt32(2);
                GeneralData.DurationPerSlot = myReader.GetInt32(3);
                GeneralData.IntervalBetweenSlot = myReader.GetInt32(4);
                GeneralData.IsCustom = myReader.GetBoolean(5);
                // DayToInclude runs Monday to Sunday at indexes 0 to 6, matching the AllDay check
                // boxes that displayGeneralData sets.
                GeneralData.DayToInclude[0] = myReader.GetBoolean(6);
                GeneralData.DayToInclude[1] = myReader.GetBoolean(7);
                GeneralData.DayToInclude[2] = myReader.GetBoolean(8);
                GeneralData.DayToInclude[3] = myReader.GetBoolean(9);
                GeneralData.DayToInclude[4] = myReader.GetBoolean(10);
                GeneralData.DayToInclude[5] = myReader.GetBoolean(11);
                GeneralData.DayToInclude[6] = myReader.GetBoolean(12);
                // The stored Int32 passes through multiplyByBillion, and the result is used as a
                // tick count for the DateTime constructor.
                GeneralData.CustomFrom = new DateTime(multiplyByBillion(myReader.GetInt32(13)));
                GeneralData.CustomTo = new DateTime(multiplyByBillion(myReader.GetInt32(14)));
                GeneralData.CustomDateAdded = myReader.GetBoolean(15);
                GeneralData.LecturerTimeSlotConflict = myReader.GetBoolean(16);
            }
            myReader.Close();
            // read from ScheduleCustomDay
            mTotalIsHungRecord = "SELECT * FROM ScheduleCustomDay WHERE ScheduleID = " + FileID.ToString();
            myCommand.CommandText = mTotalIsHungRecord;
            myReader = myCommand.ExecuteReader();
            while (myReader.Read())
            {
                // Custom date checks are kept in row order, which must match the order of the
                // dates that AddCustomDays produces.
                GeneralData.AddCustomDateCheck(myReader.GetBoolean(1));
            }
            myReader.Close();
            //read from ScheduleBreakTime
            mTotalIsHungRecord = "SELECT * FROM ScheduleBreakTime WHERE ScheduleID = " + FileID.ToString();
            myCommand.CommandText = mTotalIsHungRecord;
            myReader = myCommand.ExecuteReader();
            while (myReader.Read())
            {
                // Column 4 is passed first, then columns 1, 2 and 3; breaks are added in the order
                // the rows come back.
                GeneralData.AddBreakTime(myReader.GetString(4), myReader.GetInt32(1), myReader.GetInt32(2),
                                         myReader.GetString(3));
            }
            myReader.Close();

            myConnection.Close();
            // The controls are updated only after all three tables are read, so custom date checks
            // and break times are already in GeneralData when they are shown.
            displayGeneralData();
        }

        //Read Excluded Slot
        private void prepareArrayListExcludeSlot()
        {
            string mConnectionString = scheduleConnection.ConnectionString.ToString();
            string mTotalIsHungRecord = "";
            mTotalIsHungRecord = "SELECT Slot FROM ScheduleExcludedSlot WHERE ScheduleID = " + FileID.ToString();
            var myConnection = new OleDbConnection(mConnectionString);
            var myCommand = new OleDbCommand(mTotalIsHungRecord, myConnection);
            myConnection.Open();
            OleDbDataReader myReader = myCommand.ExecuteReader();
            while (myReader.Read())
            {
                int tempSlot = myReader.GetInt32(0);
                slotExcluded.Add(tempSlot);
            }
            myReader.Close();
            myConnection.Close();
            // Sorted ascending once all rows are in; duplicate slots from the table are kept.
            slotExcluded.Sort();
        }

        /// <summary>
        /// Opens frmFailureList without blocking, over the same section list, so this window stays
        /// usable while it is open.
        /// </summary>
        public void ViewCourseList()
        {
            var viewCourseList = new frmFailureList(theSectionList);
            viewCourseList.Show();
        }

        /// <summary>
        /// Show the general data of the schedule in the setting controls
        /// </summary>
        private void displayGeneralData()
        {
            int i;
            var tempList = new ArrayList();
            // FormatTime fills the hour, minute and AM/PM controls from a stored time and returns
            // its text; SetHourMinute fills hour and minute controls from a length.
            FormatTime(StartHour, StartMinute, StartAMPM, GeneralData.StartTime);
            FormatTime(EndHour, EndMinute, EndAMPM, GeneralData.EndTime);
            SetHourMinute(DurationHour, DurationMinute, GeneralData.DurationPerSlot);
            SetHourMinute(IntervalHour, IntervalMinute, GeneralData.IntervalBetweenSlot);
            AllDayMonday.Checked = GeneralData.DayToInclude[0];
            AllDayTuesday.Checked = GeneralData.DayToInclude[1];
            AllDayWednesday.Checked = GeneralData.DayToInclude[2];
            AllDayThursday.Checked = GeneralData.DayToInclude[3];
            AllDayFriday.Checked = GeneralData.DayToInclude[4];
            AllDaySaturday.Checked = GeneralData.DayToInclude[5];
            AllDaySunday.Checked = GeneralData.DayToInclude[6];
            if (GeneralData.IsCustom)
            {
                // keep the break times while the custom setting is switched on
                for (i = 0; i < GeneralData.theBreakTime.Count; i++)
                    tempList.Add((clsBreakTime)GeneralData.theBreakTime[i]);
                // The copies are taken before CustomSetting.Checked changes and appended
                // afterwards, so the loaded break times are in the list once the check box is set,
                // whatever that change does to it.
                CustomSetting.Checked = true;
                for (i = 0; i < tempList.Count; i++)
                    GeneralData.theBreakTime.Add((clsBreakTime)tempList[i]);
                enableCustomSetting(false);
            }
            CustomDateFrom.Value = GeneralData.CustomFrom;
            CustomDateTo.Value = GeneralData.CustomTo;
            if (GeneralData.CustomDateAdded)
            {
                // The saved checks are copied, both the item list and the check list are emptied,
                // AddCustomDays rebuilds the dates, and the checks are put back by index. This
                // needs at least as many saved checks as rebuilt dates, e.g. 10 saved checks for a
                // range that now yields 10 dates.
                tempList.Clear();
                for (i = 0; i < GeneralData.CustomDateCheck.Count; i++)
                    tempList.Add((bool)GeneralData.CustomDateCheck[i]);
                CustomDate.Items.Clear();
                GeneralData.CustomDateCheck.Clear();
                AddCustomDays();
                for (i = 0; i < CustomDate.Items.Count; i++)
                {
                    CustomDate.SetItemChecked(i, (bool)tempList[i]);
                    GeneralData.SetCustomDateCheck(i, (bool)tempList[i]);
                }
            }
            // Each break becomes one list row holding start, end, day and description. FormatTime
            // also leaves the break time controls showing the last break's values.
            for (i = 0; i < GeneralData.theBreakTime.Count; i++)
            {
                var aBreak = (clsBreakTime)GeneralData.theBreakTime[i];
                string pBreakStart = FormatTime(BreakStartHour, BreakStartMinute, BreakStartAMPM, aBreak.StartTime);
                string pBreakEnd = FormatTime(BreakEndHour, BreakEndMinute, BreakEndAMPM, aBreak.EndTime);
                var aItem = new ListViewItem(pBreakStart, 0);
                aItem.SubItems.Add(pBreakEnd);
                aItem.SubItems.Add(aBreak.Day);
                aItem.SubItems.Add(aBreak.Description);
                BreakTimeList.Items.AddRange(new ListViewItem[] { aItem });
            }
            // A non-custom schedule gets its custom controls and its date list disabled.
            if (!GeneralData.IsCustom)
            {
                enableCustomSetting(false);
                CustomDate.Enabled = false;
            }
            if (!GeneralData.LecturerTimeSlotConflict)
                NoLecturerConflict.Checked = true;
            else
                AllowLecturerConflict.Checked = true;
            DoNotCrossCheck.Checked = GeneralData.doNotCrossCheck;
        }

        /// <summary>
        /// Retrieve the room details from ScheduleRoom & update roomList
        /// </summary>
        private void prepareArrayListRoom()
        {
            string mConnectionString = scheduleConnection.ConnectionString.ToString();
            string mTotalIsHungRecord = "";
            // Each row becomes one room through prepareArrayListRoomRow, in the order the rows
            // come back.
            mTotalIsHungRecord = "SELECT * FROM ScheduleRoom WHERE ScheduleID = " + FileID.ToString();
            var myConnection = new OleDbConnection(mConnectionString);
            var myCommand = new OleDbCommand(mTotalIsHungRecord, myConnection);
            myConnection.Open();
            OleDbDataReader myReader = myCommand.ExecuteReader();
            while (myReader.Read())
            {
                prepareArrayListRoomRow(myReader);
            }

            myReader.Close();
            myConnection.Close();
        }

        /// <summary>
        /// This method is invoked by prepareArrayListRoom
        /// </summary>
        /// <param name="myReader">Retrieved record from prepareArrayListRoom</param>
        private void prepareArrayListRoomRow(OleDbDataReader myReader)
        {
            // Columns 1 and 2 go to the constructor after a first argument of 0; columns 3 to 5
            // hold type, capacity and description.
            var aRoom = new clsRoom(0, myReader.GetString(1), myReader.GetString(2));
            aRoom.RoomType = myReader.GetString(3);
            aRoom.RoomCapacity = myReader.GetInt32(4);
            aRoom.RoomDescription = myReader.GetString(5);
            roomList.AddNode(aRoom);
        }

        #endregion

        #region Saving

        /// <summary>
        /// The following 2 methods are used to control the pencil

        /// </summary>

        /// <summary>
        /// This method tells the pencil whether it is _DIRTY or _CLEAN
        /// </summary>
        /// <returns></returns>
        public int GetDirtyStatus()
        {
            // Returns DirtyArea unchanged: -1 never saved, 0 changed since the last save, 1 saved.
            return DirtyArea;
        }

        /// <summary>
        /// this method makes the pencil _DIRTY
        /// </summary>
        public void MakeDirty()
        {
            // Only a saved window (1) becomes dirty. A never-saved window keeps -1, so its next
            // save still opens the Save As dialog, and an already dirty one stays at 0.
            if (DirtyArea == 1)
                DirtyArea = 0;
        }

        /// <summary>
        /// This method returns the FileID for this schedule window. FileID is important
        /// because it is used to distinguish various schedule
        /// </summary>
        /// <returns></returns>
        public int GetFileID()
        {
            return FileID;
        }

        /// <summary>
        /// This method returns the schedule name that is being used by this window
        /// </summary>
        /// <returns></returns>
        public string GetScheduleName()
        {
            return ScheduleName;
        }

        /// <summary>
        /// This method takes charge of saving a schedule window
        /// to the DB
        /// This can be done by clicking the Save button of the ToolStrip and
        /// File > Save button of the main menu
        /// 0 for quit, 1 - new added file, 2 - existing file

        /// 3 - New added folder, file saved in LatestFolder

        /// </summary>
        public int SaveSchedule(bool CallSaveAs, int LatestFolder)
        {
            // Returns 0 when nothing is saved, 1 for a new row or a new folder, 2 for an
            // overwrite, and 3 when the dialog added a folder without saving.
            int pSaveFolderID = 0;
            string pSaveNameHolder = "";
            DateTime pTime = DateTime.Now;
            var aFrmSaveSchedule = new frmSaveSchedule(ScheduleName, LatestFolder, 0);

            // A never-saved window or an explicit Save As shows the dialog; otherwise the dialog
            // object is filled in as if the user had chosen to overwrite the current name in
            // scheduleGroup, and it is never shown.
            if ((DirtyArea == -1) || CallSaveAs) // file is newly made, perform SaveAs
            {
                aFrmSaveSchedule.ShowDialog();
            }
            else // file already exist, serve the SaveSchedule function
            {
                aFrmSaveSchedule.SaveSuccess = true;
                aFrmSaveSchedule.FinalScheduleName = ScheduleName;
                aFrmSaveSchedule.SaveFolderID = scheduleGroup;
                aFrmSaveSchedule.OverwriteFile = true;
            }

            // When the dialog reports no success, the result is 3 if it still added a folder and 0
            // otherwise.
            if (aFrmSaveSchedule.SaveSuccess)
            {
                bool doContinue = true;
                // When ClearSchedule is set, the user is asked first; declining returns 0 and
                // nothing is written.
                if (ClearSchedule)
                {
                    if (!confirmTimetableReset())
                    {
                        doContinue = false;
                    }
                }

                if (doContinue)
                {
                    // The timetable is cleared only after the user agreed, and before anything is
                    // written.
                    if (ClearSchedule)
                        CreateBlankSchedule(false, false, true);
                    Cursor.Current = Cursors.WaitCursor;
                    pSaveFolderID = aFrmSaveSchedule.SaveFolderID;
                    pSaveNameHolder = aFrmSaveSchedule.FinalScheduleName;
                    // NumericUpDown.Value is a decimal, so the cast drops any fraction.
                    scheduleAttempt = (int)NumAttempt.Value;

                    string myConnectionString = scheduleConnection.ConnectionString.ToString();
                    string myQuery = "";

                    // A new name inserts a row, and the database assigns its ID, which
                    // getFileInformation reads back below. The name goes in as a parameter; the
                    // folder, timestamps, flags and attempts go in as text.
                    if (!aFrmSaveSchedule.OverwriteFile)
                    {
                        myQuery =
                            "INSERT INTO Schedules (ScheduleName, ScheduleGroup, Description, DateCreated, DateModified, ScheduleCreated, ScheduleGenerated, ScheduleAttempt) " +
                            "VALUES (? , " + pSaveFolderID.ToString() + ", '', '" + pTime +
                            "', '" + pTime + "', " + ScheduleCreated + ", " + ScheduleGenerated + ", " +
                            scheduleAttempt.ToString() + ")";
                        var myConnection = new OleDbConnection(myConnectionString);
                        var myCommand = new OleDbCommand(myQuery, myConnection);
                        myCommand.Parameters.AddWithValue("?", pSaveNameHolder);
                        myConnection.Open();
                        myCommand.ExecuteScalar();
                        myConnection.Close();
                    }
                    else
                    {
                        // An overwrite updates only the timestamp, flags and attempt count on the
                        // row with the current FileID; name and folder stay as they were.
                        myQuery = "UPDATE Schedules SET DateModified = '" + pTime + "', ScheduleCreated = " +
                                  ScheduleCreated + ", ScheduleGenerated = " + ScheduleGenerated + ", ScheduleAttempt = " +
                                  scheduleAttempt + " WHERE ID = " + FileID.ToString();
                        storeUnModifiedSchedule(myQuery);
                    }

                    // Re-reads the row by name and folder, which sets FileID for a new row before
                    // it forms the source file name, e.g. Source/12.src under the startup path for
                    // FileID 12.
                    getFileInformation(pSaveNameHolder, pSaveFolderID); //perform reacquire

                    //store the latest saved file to source
                    string pFileNameSrc = Application.StartupPath + @"/Source/" + FileID.ToString() + ".src";
                    // A declined rebuild writes nothing, and the timetable stays unsaved.
                    if (ExportSchedule(pFileNameSrc))
                        RemoveDirty();
                    Cursor.Current = Cursors.Default; //back to the normal cursor
                    // 1 covers a newly inserted row and any save during which the dialog added a
                    // folder; an overwrite into an existing folder gives 2.
                    if (!aFrmSaveSchedule.OverwriteFile || aFrmSaveSchedule.addNewFolder)
                        return 1;
                    else
                        return 2;
                }
                else
                    return 0;
            }
            else if (aFrmSaveSchedule.addNewFolder)
                return 3;
            else
                return 0;
        }

        /// <summary>
        /// This method marks a schedule as being clean. ie. all changes in the schedule
        /// have been saved. Schedule is considered dirty when new course item is
        /// inserted, and changed back to clean after the schedule is saved.
        /// </summary>
        public void RemoveDirty()
        {
            // Sets 1, the only value MakeDirty turns into 0.
            DirtyArea = 1;
        }

        /// <summary>
        /// Once the file information is stored into database/existing database is overwriten, the file
        /// information will be read from database to ensure the details are correct
        /// </summary>
        /// <param name="folderName">Name of the Schedule</param>
        /// <param name="folderID">Schedule Group of Schedule</param>
        private void getFileInformation(string folderName, int folderID)
        {
            string myConnectionString = scheduleConnection.ConnectionString.ToString();
            string pQuery = "";
            int pIndex = -1;
            bool pIsGenerated = false;
            bool pIsCreated = false;

            // Matches by name and folder. If several rows match, the last one read sets the
            // fields; if none match, FileID becomes -1 while attempts and dates keep their values.
            pQuery = "SELECT ID, ScheduleCreated, ScheduleGenerated, ScheduleAttempt, DateCreated, DateModified FROM Schedules WHERE ScheduleName = ? AND ScheduleGroup = " +
                     folderID.ToString();
            var myConnection = new OleDbConnection(myConnectionString);
            var myCommand = new OleDbCommand(pQuery, myConnection);
            myCommand.Parameters.AddWithValue("?", folderName);
            myConnection.Open();
            OleDbDataReader myReader = myCommand.ExecuteReader();
            while (myReader.Read())
            {
                pIndex = myReader.GetInt32(0);
                pIsCreated = myReader.GetBoolean(1);
                pIsGenerated = myReader.GetBoolean(2);
                scheduleAttempt = myReader.GetInt32(3);
                theDateCreated = myReader.GetDateTime(4);
                theDateModified = myReader.GetDateTime(5);
            }

            myReader.Close();
            myConnection.Close();

            FileID = pIndex;
            ScheduleName = folderName;
            scheduleGroup = folderID;
            // The caption gets the ID appended, e.g. "Term A - 12", unlike the caption set by
            // renameDocument.
            Text = folderName + " - " + FileID.ToString();

            groupTree.Nodes[0].Text = folderName;
            CourseTreeView.Nodes[0].Text = folderName;

            // The flags are only ever switched on here; a stored false leaves an in-memory true
            // unchanged.
            if (pIsCreated)
                ScheduleCreated = true;

            if (pIsGenerated)
                ScheduleGenerated = true;

            // The stored count must lie within NumAttempt's Minimum and Maximum, or setting Value
            // throws.
            NumAttempt.Value = scheduleAttempt;
        }

        /// <summary>
        /// Overwrite the existing database with the activity executed in the current session
        /// </summary>
        /// <param name="pMyQuery">SQL query that is executed</param>
        private void storeUnModifiedSchedule(string pMyQuery)
        {
            // Runs the given statement on its own connection through ExecuteScalar and discards
            // any result; SaveSchedule passes its UPDATE here.
            string myConnectionString = scheduleConnection.ConnectionString.ToString();
            var myConnection = new OleDbConnection(myConnectionString);
            var myCommand = new OleDbCommand(pMyQuery, myConnection);
            myConnection.Open();
            myCommand.ExecuteScalar();
            myConnection.Close();
        }

        #endregion

    }
}
