-- The program's database: every table and column that the SQL and readers of src/ use, in the
-- column order that the positional reads after SELECT * expect. The OleDb stand-in (stubs/OleDb.cs)
-- runs this script to make the database file when it finds none. Keys number themselves.
-- Text compares without case, as Access does.

-- Folders of timetables; Parent 0 is Root, which has no row.
CREATE TABLE ScheduleGroup (ScheduleGroupID INTEGER PRIMARY KEY AUTOINCREMENT, GroupName TEXT COLLATE NOCASE, Parent INTEGER, Description TEXT);
CREATE TABLE Schedules (ID INTEGER PRIMARY KEY AUTOINCREMENT, ScheduleName TEXT COLLATE NOCASE, ScheduleGroup INTEGER, Description TEXT,
    DateCreated DATETIME, DateModified DATETIME, ScheduleCreated INTEGER, ScheduleGenerated INTEGER, ScheduleAttempt INTEGER);

-- The rooms, courses and lecturers databases; group 0 is the root.
CREATE TABLE RoomType (TypeID INTEGER PRIMARY KEY AUTOINCREMENT, RoomType TEXT COLLATE NOCASE);
CREATE TABLE RoomGroup (RoomGroupID INTEGER PRIMARY KEY AUTOINCREMENT, GroupName TEXT COLLATE NOCASE, Parent INTEGER, Description TEXT);
CREATE TABLE Room (RoomID INTEGER PRIMARY KEY AUTOINCREMENT, RoomCode TEXT COLLATE NOCASE, RoomName TEXT COLLATE NOCASE, RoomGroup INTEGER,
    Description TEXT, Capacity INTEGER, RoomType TEXT COLLATE NOCASE);
CREATE TABLE CourseGroup (CourseGroupID INTEGER PRIMARY KEY AUTOINCREMENT, GroupName TEXT COLLATE NOCASE, Parent INTEGER, Description TEXT);
CREATE TABLE Course (CourseID INTEGER PRIMARY KEY AUTOINCREMENT, CourseCode TEXT COLLATE NOCASE, CourseName TEXT COLLATE NOCASE, CourseGroup INTEGER,
    Description TEXT, DefaultSection INTEGER, DefaultSize INTEGER, DefaultDuration INTEGER, ClassFrequency INTEGER);
CREATE TABLE CoursePrerequisite (CourseID INTEGER, PrerequisiteID INTEGER);
CREATE TABLE LecturerGroup (LecturerGroupID INTEGER PRIMARY KEY AUTOINCREMENT, GroupName TEXT COLLATE NOCASE, Parent INTEGER, Description TEXT);
CREATE TABLE Lecturer (LecturerID INTEGER PRIMARY KEY AUTOINCREMENT, LecturerCode TEXT COLLATE NOCASE, LecturerName TEXT COLLATE NOCASE, LecturerGroup INTEGER,
    Description TEXT);

CREATE TABLE SystemVariables (Variable TEXT COLLATE NOCASE, VariableValue TEXT);

-- A timetable's own data, keyed by Schedules.ID.
CREATE TABLE ScheduleGeneralData (ScheduleID INTEGER, TimeSlot_Start INTEGER, TimeSlot_End INTEGER, TimeSlot_Duration INTEGER, TimeSlot_Interval INTEGER,
    DayToInclude INTEGER, Monday INTEGER, Tuesday INTEGER, Wednesday INTEGER, Thursday INTEGER, Friday INTEGER, Saturday INTEGER, Sunday INTEGER,
    CustomFrom INTEGER, CustomTo INTEGER, CustomAdded INTEGER, LecturerTimeSlotConflict INTEGER);
CREATE TABLE ScheduleCustomDay (ScheduleID INTEGER, CheckStatus INTEGER);
CREATE TABLE ScheduleBreakTime (ScheduleID INTEGER, BreakFrom INTEGER, BreakTo INTEGER, ApplyTo TEXT, Description TEXT);
CREATE TABLE ScheduleExcludedSlot (ScheduleID INTEGER, Slot INTEGER);
CREATE TABLE ScheduleRoom (ScheduleID INTEGER, RoomCode TEXT, RoomName TEXT, RoomType TEXT, RoomCapacity INTEGER, RoomDescription TEXT);
CREATE TABLE ScheduleSection (ScheduleID INTEGER, CourseCode TEXT, CourseName TEXT, SectionName TEXT, RoomType TEXT, LecturerName TEXT COLLATE NOCASE,
    SectionSize INTEGER, Duration INTEGER, Frequency INTEGER, SectionGroup INTEGER, SectionSlot TEXT, IsLock INTEGER);
CREATE TABLE SectionGrouping (ScheduleID INTEGER, GroupID INTEGER, GroupName TEXT, GroupParent INTEGER, TimeSlotConstraint INTEGER, RoomConstraint INTEGER,
    SpecificTimeSlot INTEGER, SpecificRoom INTEGER, IgnoreCapacityConstraint INTEGER, GapBetweenCourses TEXT, ScheduleMode INTEGER, AdjacentSlot INTEGER,
    TimeGapLecturer INTEGER, TimeMandatory INTEGER, SpecificTimeMandatory INTEGER, SpecificRoomMandatory INTEGER, OrderMandatory INTEGER);
CREATE TABLE SectionGroupingSpecificRoom (ScheduleID INTEGER, GroupID INTEGER, theSpecificRoom TEXT);
CREATE TABLE SectionGroupingSpecificSlot (ScheduleID INTEGER, GroupID INTEGER, theSpecificDay TEXT, theSpecificSlot TEXT);
CREATE TABLE SectionGroupingOrderConstraint (ScheduleID INTEGER, GroupID INTEGER, theCourse TEXT);
CREATE TABLE SectionLecturer (ScheduleID INTEGER, Lecturer TEXT COLLATE NOCASE, TimePreference INTEGER, RoomPreference INTEGER);
CREATE TABLE SectionLecturerSpecificRoom (ScheduleID INTEGER, Lecturer TEXT COLLATE NOCASE, theSpecificRoom TEXT, Inclusion INTEGER, Stricness INTEGER);
CREATE TABLE SectionLecturerSpecificSlot (ScheduleID INTEGER, Lecturer TEXT COLLATE NOCASE, theSpecificDay TEXT, theSpecificSlot TEXT, Inclusion INTEGER,
    Stricness INTEGER);

-- The room type every room form keeps first and never deletes.
INSERT INTO RoomType (RoomType) VALUES ('-Any Type-');
