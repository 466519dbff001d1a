using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Scheduler
{
    /// <summary>
    /// frmSchedule's designer part: its controls and fields, and InitializeComponent, which
    /// builds a plain layout and attaches the event handlers that the other parts hold.
    /// </summary>
    public partial class frmSchedule
    {
        #region Fields used by the other parts

        private int _mouseX;
        private int _mouseY;
        private int currentPenalty;
        private int lastRecordedPenalty;
        private int bestPenalty;
        private int assignedSectionCount;
        private int lastFoundLecturerIndex;
        private int printLinkCounter;
        private int lastTraceIndex;
        private int requestedAttemptCount;
        private int totalDirectSlot;
        private int totalOccupiedSlot;
        private int totalOverlapSlot;
        private int scheduleGroup;
        private int Seed;
        private int exportTimeGap = 1;
        private bool isStructureChanged;
        private bool isCutPending;
        private bool isTraceFrozen;
        private bool allSectionsMerged;
        private bool ClearSchedule;
        private bool isDisplayLecturer;
        private bool firstTime;
        private ArrayList dayTimeLabelList = new ArrayList();
        private ArrayList traceLines = new ArrayList();
        private ArrayList crossCheckSchedules = new ArrayList();
        private ArrayList courseListColumns = new ArrayList();
        private ArrayList lecturerListColumns = new ArrayList();
        private ArrayList roomTransformationData = new ArrayList();
        private ArrayList roomGroupList = new ArrayList();
        private ArrayList courseFieldList = new ArrayList();
        private ArrayList roomFieldList = new ArrayList();
        private ArrayList courseGroupList = new ArrayList();
        private ArrayList lockList = new ArrayList();
        private ArrayList occurrenceList;
        private ArrayList slotExcluded;
        private ArrayList theDayEnglish;
        private ArrayList theDayMalay;
        private ArrayList theExcelColumnCourse;
        private ArrayList theExcelColumnWorkload;
        private ArrayList theModSectionList;
        private ArrayList theSelectedSlotList;
        private ArrayList theSlotSubjectList;
        private ArrayList theVisitedSectionList;
        private ArrayList theWorkloadList;
        private clsList theIntConstraint;
        private clsSectionList theSectionList;
        private clsGroupTree theGroupTree;
        private clsSection traceSection;
        private clsSection lastFoundSection;
        private clsCourseGroup rootCourseView;
        private clsRoomGroup rootRoomView;
        private TreeNode dragSourceNode;
        private TreeNode highlightedNode;
        private TreeNode dropTargetNode;
        private TreeNode cutNode;
        private TreeNode defaultColorNode = new TreeNode();
        private string noRoomType = "";
        private ListView pclocal;
        private frmContainer vparent;
        private System.Data.OleDb.OleDbConnection scheduleConnection;
        private ListViewSelection listViewSelection = new ListViewSelection();

        #endregion

        #region Controls

        private System.Windows.Forms.TabControl tabControlSchedular;
        private System.Windows.Forms.TabControl TabDayList;
        private System.Windows.Forms.TabPage tpTimetable;
        private System.Windows.Forms.TabPage tpData;
        private System.Windows.Forms.TabPage tpReport;
        private System.Windows.Forms.TabPage tpGroups;
        private System.Windows.Forms.TabPage tpCourseGroups;
        private System.Windows.Forms.TabPage tpCourses;
        private System.Windows.Forms.TabPage tpLecturers;
        private System.Windows.Forms.TabPage tpRooms;
        private System.Windows.Forms.TabPage tpSettings;
        private System.Windows.Forms.TreeView groupTree;
        private System.Windows.Forms.TreeView CourseTreeView;
        private System.Windows.Forms.TreeView LecturerTreeView;
        private System.Windows.Forms.ListView courseList;
        private System.Windows.Forms.ListView lecturerSectionListView;
        private System.Windows.Forms.ListView roomDetailView;
        private System.Windows.Forms.ListView lecturerListView;
        private System.Windows.Forms.ListView BreakTimeList;
        private System.Windows.Forms.ListView crossCheckFileList;
        private System.Windows.Forms.ListView groupRoomListView;
        private System.Windows.Forms.ListView failureList;
        private System.Windows.Forms.ListView archivedFailureList;
        private System.Windows.Forms.ListView failureListBackup;
        private System.Windows.Forms.ListView timeListView;
        private System.Windows.Forms.ListView lecturerGridView;
        private System.Windows.Forms.ListView roomListView;
        private System.Windows.Forms.ListView sectionInGroup;
        private System.Windows.Forms.ListView constraintList;
        private System.Windows.Forms.ColumnHeader classCode;
        private System.Windows.Forms.ColumnHeader courseCode;
        private System.Windows.Forms.ColumnHeader courseName;
        private System.Windows.Forms.ColumnHeader lecturer;
        private System.Windows.Forms.ColumnHeader roomType;
        private System.Windows.Forms.ColumnHeader sizOfClass;
        private System.Windows.Forms.ColumnHeader duration;
        private System.Windows.Forms.ColumnHeader frequency;
        private System.Windows.Forms.ColumnHeader type;
        private System.Windows.Forms.ColumnHeader describe;
        private System.Windows.Forms.ColumnHeader lhClassCode;
        private System.Windows.Forms.ColumnHeader lhLecturer;
        private System.Windows.Forms.ColumnHeader lhCourseList;
        private System.Windows.Forms.ColumnHeader lhTimeCount;
        private System.Windows.Forms.ColumnHeader lhRoomCount;
        private System.Windows.Forms.ColumnHeader rhRoomCode;
        private System.Windows.Forms.ColumnHeader rhRoomType;
        private System.Windows.Forms.ColumnHeader rhRoomName;
        private System.Windows.Forms.ColumnHeader rhCapacity;
        private System.Windows.Forms.ColumnHeader rhDescribe;
        private System.Windows.Forms.ColumnHeader rhState;
        private System.Windows.Forms.ColumnHeader rhDescription;
        private System.Windows.Forms.ColumnHeader RoomHeader;
        private System.Windows.Forms.ToolBar toolBarCourseGroupList;
        private System.Windows.Forms.ToolBar toolBarCourseList;
        private System.Windows.Forms.ToolBar toolBarCourseTree;
        private System.Windows.Forms.ToolBar toolBarLecturerList;
        private System.Windows.Forms.ToolBar toolBarRoomList;
        private System.Windows.Forms.Panel groupRequirementPanel;
        private System.Windows.Forms.Panel groupList;
        private System.Windows.Forms.Panel roomPanel;
        private System.Windows.Forms.Panel lecturerToolBar;
        private System.Windows.Forms.Panel roomToolBar;
        private System.Windows.Forms.Panel pnlRoomUsage;
        private System.Windows.Forms.Panel pnlDayReport;
        private System.Windows.Forms.Panel pnlRoomDetails;
        private System.Windows.Forms.Panel pnlRoomGroupDetails;
        private System.Windows.Forms.Panel pnlAdvancedOption;
        private System.Windows.Forms.Panel pnlRoomOption;
        private System.Windows.Forms.Panel pnlSettings;
        private System.Windows.Forms.Panel pnlReportOptions;
        private System.Windows.Forms.GroupBox requirement;
        private System.Windows.Forms.GroupBox grpRoomTreeDetails;
        private System.Windows.Forms.GroupBox grpIncludeSection;
        private System.Windows.Forms.GroupBox grpLecturerBasedOption;
        private System.Windows.Forms.GroupBox grpRoomBasedOption;
        private System.Windows.Forms.GroupBox grpSummaryField;
        private System.Windows.Forms.GroupBox grpTitleLabel;
        private System.Windows.Forms.Splitter lecturerListRoomListSplitter;
        private System.Windows.Forms.NumericUpDown StartHour;
        private System.Windows.Forms.NumericUpDown StartMinute;
        private System.Windows.Forms.NumericUpDown EndHour;
        private System.Windows.Forms.NumericUpDown EndMinute;
        private System.Windows.Forms.NumericUpDown DurationHour;
        private System.Windows.Forms.NumericUpDown DurationMinute;
        private System.Windows.Forms.NumericUpDown IntervalHour;
        private System.Windows.Forms.NumericUpDown IntervalMinute;
        private System.Windows.Forms.NumericUpDown BreakStartHour;
        private System.Windows.Forms.NumericUpDown BreakStartMinute;
        private System.Windows.Forms.NumericUpDown BreakEndHour;
        private System.Windows.Forms.NumericUpDown BreakEndMinute;
        private System.Windows.Forms.NumericUpDown NumAttempt;
        private System.Windows.Forms.ComboBox StartAMPM;
        private System.Windows.Forms.ComboBox EndAMPM;
        private System.Windows.Forms.ComboBox BreakStartAMPM;
        private System.Windows.Forms.ComboBox BreakEndAMPM;
        private System.Windows.Forms.ComboBox cbBreakDay;
        private System.Windows.Forms.ComboBox comboBoxRoomUsage;
        private System.Windows.Forms.ComboBox comboBoxReportDay;
        private System.Windows.Forms.ComboBox cbMergeByDay;
        private System.Windows.Forms.ComboBox cbLanguage;
        private System.Windows.Forms.CheckBox AllDayMonday;
        private System.Windows.Forms.CheckBox AllDayTuesday;
        private System.Windows.Forms.CheckBox AllDayWednesday;
        private System.Windows.Forms.CheckBox AllDayThursday;
        private System.Windows.Forms.CheckBox AllDayFriday;
        private System.Windows.Forms.CheckBox AllDaySaturday;
        private System.Windows.Forms.CheckBox AllDaySunday;
        private System.Windows.Forms.CheckBox CustomSetting;
        private System.Windows.Forms.CheckBox DoNotCrossCheck;
        private System.Windows.Forms.CheckBox chkMergeLecturer;
        private System.Windows.Forms.CheckBox chkMergeByDay;
        private System.Windows.Forms.CheckBox chkMergeRoom;
        private System.Windows.Forms.CheckBox chkRoomOrder;
        private System.Windows.Forms.CheckBox chkMergeCourseGroup;
        private System.Windows.Forms.CheckBox chkNoteTitle;
        private System.Windows.Forms.CheckBox chkNoGroupingRow;
        private System.Windows.Forms.CheckBox chkOutputByGroup;
        private System.Windows.Forms.CheckBox chkGroupOption;
        private System.Windows.Forms.CheckBox chkOutputOption;
        private System.Windows.Forms.CheckBox chkOutputOptionA;
        private System.Windows.Forms.CheckBox chkOutputOptionB;
        private System.Windows.Forms.CheckBox chkShowRoomCode;
        private System.Windows.Forms.CheckBox chkShowRoomName;
        private System.Windows.Forms.CheckBox chkShowCapacity;
        private System.Windows.Forms.CheckBox chkColorize;
        private System.Windows.Forms.CheckBox chkColorizeText;
        private System.Windows.Forms.CheckBox chkDrawSummaryBox;
        private System.Windows.Forms.CheckBox chkGroupSimilarCourse;
        private System.Windows.Forms.CheckBox chkIncludeMergeSection;
        private System.Windows.Forms.CheckBox chkIncludeSection;
        private System.Windows.Forms.CheckBox chkIncludeSummary;
        private System.Windows.Forms.CheckBox chkIncludeUnassignSection;
        private System.Windows.Forms.CheckBox chkMergeOption;
        private System.Windows.Forms.CheckBox chkNewLine;
        private System.Windows.Forms.CheckBox chkOtherField;
        private System.Windows.Forms.CheckBox chkOtherFieldOption;
        private System.Windows.Forms.CheckBox chkPrintBreak;
        private System.Windows.Forms.CheckBox chkPrintByGroup;
        private System.Windows.Forms.CheckBox chkPrintCustomerFooter;
        private System.Windows.Forms.CheckBox chkPrintCustomerHeader;
        private System.Windows.Forms.CheckBox chkPrintLecturerNote;
        private System.Windows.Forms.CheckBox chkPrintMergePage;
        private System.Windows.Forms.CheckBox chkPrintMergeSymbol;
        private System.Windows.Forms.CheckBox chkPrintNumberPageNumber;
        private System.Windows.Forms.CheckBox chkSeparate;
        private System.Windows.Forms.CheckBox chkSummaryClasssGroup;
        private System.Windows.Forms.CheckBox chkSummaryCourseName;
        private System.Windows.Forms.CheckBox chkSummaryGroupOption;
        private System.Windows.Forms.RadioButton NoLecturerConflict;
        private System.Windows.Forms.RadioButton AllowLecturerConflict;
        private System.Windows.Forms.RadioButton rbQuality3;
        private System.Windows.Forms.RadioButton rbQuality2;
        private System.Windows.Forms.RadioButton rbQuality1;
        private System.Windows.Forms.RadioButton rbQualityCustom;
        private System.Windows.Forms.RadioButton rbShowRoomCode;
        private System.Windows.Forms.RadioButton rbShowRoomName;
        private System.Windows.Forms.RadioButton rbCourseBased;
        private System.Windows.Forms.RadioButton rbCourseOnly;
        private System.Windows.Forms.RadioButton rbFullSummary;
        private System.Windows.Forms.RadioButton rbInclude2;
        private System.Windows.Forms.RadioButton rbInclude3;
        private System.Windows.Forms.RadioButton rbIncludeCode;
        private System.Windows.Forms.RadioButton rbLecturerBased;
        private System.Windows.Forms.RadioButton rbLecturerRoom;
        private System.Windows.Forms.RadioButton rbLeft;
        private System.Windows.Forms.RadioButton rbRoomBased;
        private System.Windows.Forms.RadioButton rbShowCourseCode;
        private System.Windows.Forms.RadioButton rbShowCourseName;
        private System.Windows.Forms.RadioButton rbUseBothName;
        private System.Windows.Forms.RadioButton rbUseLongName;
        private System.Windows.Forms.RadioButton rbUseShortName;
        private System.Windows.Forms.CheckedListBox CustomDate;
        private System.Windows.Forms.DateTimePicker CustomDateFrom;
        private System.Windows.Forms.DateTimePicker CustomDateTo;
        private System.Windows.Forms.TextBox txtBreakDescription;
        private System.Windows.Forms.TextBox txtNoteTitle;
        private System.Windows.Forms.TextBox txtLecturerTitle;
        private System.Windows.Forms.Button cmdAddCustomDay;
        private System.Windows.Forms.Button btnHideShow;
        private System.Windows.Forms.Button btnPrepareWorkloadReport;
        private System.Windows.Forms.Button btnRoomWorkloadPrint;
        private System.Windows.Forms.Button btnRoomWorkloadSave;
        private System.Windows.Forms.Button btnSelectField;
        private System.Windows.Forms.Button btnHideShowRoom;
        private System.Windows.Forms.Label lblProcessing;
        private System.Windows.Forms.Label lblBestPenalty;
        private System.Windows.Forms.Label lblElapsedTime;
        private System.Windows.Forms.Label lblTraceInfo;
        private System.Windows.Forms.Label lblCrossCheckStatus;
        private System.Windows.Forms.Label lblFullVersionText;
        private System.Windows.Forms.Label lblFullVersionTextInBrackets;
        private System.Windows.Forms.Label lblFullVersionNotice;
        private System.Windows.Forms.Label lblRoomCapacity;
        private System.Windows.Forms.Label lblRoomType;
        private System.Windows.Forms.Label lblRoomName;
        private System.Windows.Forms.Label lblRoomCode;
        private System.Windows.Forms.Label lblRoomVisibility;
        private System.Windows.Forms.Label lblNoteTitle;
        private System.Windows.Forms.Label lblLanguage;
        private System.Windows.Forms.ProgressBar scheduleProgressBar;
        private System.Windows.Forms.ContextMenu cmDaySchedule;
        private System.Windows.Forms.ContextMenu cmGroupTree;
        private System.Windows.Forms.ContextMenu cmCourseTree;
        private System.Windows.Forms.ContextMenu cmRoomTree;
        private System.Windows.Forms.ContextMenu cmLecturerList;
        private System.Windows.Forms.ContextMenu cmCourseList;
        private System.Windows.Forms.ContextMenu cmCrossCheck;
        private System.Windows.Forms.ContextMenu cmRoomList;
        private System.Windows.Forms.MenuItem menuSectionInfo;
        private System.Windows.Forms.MenuItem menuEditSectionConstraint;
        private System.Windows.Forms.MenuItem menuManualMergeSection;
        private System.Windows.Forms.MenuItem menuTraceSection;
        private System.Windows.Forms.MenuItem menuEditGroupConstraint;
        private System.Windows.Forms.MenuItem menuRenameGroup;
        private System.Windows.Forms.MenuItem menuItemInheritScheduleMode;
        private System.Windows.Forms.MenuItem menuItemInheritDistributionPriority;
        private System.Windows.Forms.MenuItem menuItemInheritRoomOptimization;
        private System.Windows.Forms.MenuItem menuGroupTreePaste;
        private System.Windows.Forms.MenuItem menuRenameCourseGroup;
        private System.Windows.Forms.MenuItem menuRemoveCourseGroupSlotAssignment;
        private System.Windows.Forms.MenuItem menuAvailablePartOfDay;
        private System.Windows.Forms.MenuItem menuChangeClassSize;
        private System.Windows.Forms.MenuItem menuGroupSectionInfo;
        private System.Windows.Forms.MenuItem menuEditCourseGroupSection;
        private System.Windows.Forms.MenuItem menuLocateInGroupTree;
        private System.Windows.Forms.MenuItem menuItemManualMergeSection;
        private System.Windows.Forms.MenuItem menuInheritScheduleModeSelectedOnly;
        private System.Windows.Forms.MenuItem menuItemInheritSpanAcrossBreak;
        private System.Windows.Forms.MenuItem menuMoveSectionOneSlotUp;
        private System.Windows.Forms.MenuItem menuMoveSectionOneSlotDown;
        private System.Windows.Forms.MenuItem menuMoveSectionUp;
        private System.Windows.Forms.MenuItem menuLockSlot;
        private System.Windows.Forms.MenuItem menuLockRoomSlots;
        private System.Windows.Forms.MenuItem menuLockTimeSlots;
        private System.Windows.Forms.MenuItem menuUnlockSlot;
        private System.Windows.Forms.MenuItem menuUnlockRoomSlots;
        private System.Windows.Forms.MenuItem menuUnlockTimeSlots;
        private System.Windows.Forms.MenuItem menuExcludeSlotWithCourse;
        private System.Windows.Forms.MenuItem menuExcludeSlotWithoutCourse;
        private System.Windows.Forms.MenuItem menuExcludeAllSlot;
        private System.Windows.Forms.MenuItem menuIncludeSlotWithCourse;
        private System.Windows.Forms.MenuItem menuIncludeSlotWithoutCourse;
        private System.Windows.Forms.MenuItem menuIncludeAllSlot;
        private System.Windows.Forms.MenuItem menuNotAvailableForWholeDay;
        private System.Windows.Forms.MenuItem menuAvailableForWholeDay;
        private System.Windows.Forms.MenuItem menuItemAvailablePartOfDayNonStrict;
        private System.Windows.Forms.MenuItem bot;
        private System.Windows.Forms.MenuItem menuItemRemoveCrossCheckFile;
        private System.Windows.Forms.MenuItem menuItemPrintHeader;
        private System.Windows.Forms.MenuItem menuItemPrintFooter;
        private System.Windows.Forms.MenuItem menuItemHideShowFewLecturers;
        private System.Windows.Forms.MenuItem menuItemHideShowFewCourseGroups;
        private System.Windows.Forms.MenuItem menuRemoveRoom;
        private System.Windows.Forms.MenuItem menuItemCopyLecturerPreferences;
        private System.Windows.Forms.MenuItem menuItemShowMultipleSlots;
        private System.Windows.Forms.MenuItem menuItemSelectTaughtCourses;
        private System.Windows.Forms.MenuItem menuItemPrintFont;
        private System.Windows.Forms.TabPage tpRequirement;
        private System.Windows.Forms.TabPage tpRoomGroups;
        private System.Windows.Forms.TabPage tpWorkload;
        private System.Windows.Forms.Button btnAddBreak;
        private System.Windows.Forms.Button btnRemoveBreak;
        private System.Windows.Forms.Button btnCreateSchedule;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnSavePdf;
        private System.Windows.Forms.Button btnPrintSetup;
        private System.Windows.Forms.ContextMenu cmRoomGroupList;
        private System.Windows.Forms.ContextMenu cmScheduledList;
        private System.Windows.Forms.ContextMenu cmReport;
        private System.Windows.Forms.TabPage tpRoomUsage;
        private System.Windows.Forms.TabPage tpDayReport;
        private System.Windows.Forms.GroupBox grpInclude;
        private System.Windows.Forms.GroupBox grpQuality;
        private System.Windows.Forms.GroupBox grpLecturerConflict;

        #endregion

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Configuration.AppSettingsReader configurationAppSettings = new System.Configuration.AppSettingsReader();
            this.scheduleConnection = new System.Data.OleDb.OleDbConnection();
            this.tabControlSchedular = new System.Windows.Forms.TabControl();
            this.TabDayList = new System.Windows.Forms.TabControl();
            this.tpTimetable = new System.Windows.Forms.TabPage();
            this.tpData = new System.Windows.Forms.TabPage();
            this.tpReport = new System.Windows.Forms.TabPage();
            this.tpGroups = new System.Windows.Forms.TabPage();
            this.tpCourseGroups = new System.Windows.Forms.TabPage();
            this.tpCourses = new System.Windows.Forms.TabPage();
            this.tpLecturers = new System.Windows.Forms.TabPage();
            this.tpRooms = new System.Windows.Forms.TabPage();
            this.tpSettings = new System.Windows.Forms.TabPage();
            this.groupTree = new System.Windows.Forms.TreeView();
            this.CourseTreeView = new System.Windows.Forms.TreeView();
            this.LecturerTreeView = new System.Windows.Forms.TreeView();
            this.courseList = new System.Windows.Forms.ListView();
            this.lecturerSectionListView = new System.Windows.Forms.ListView();
            this.roomDetailView = new System.Windows.Forms.ListView();
            this.lecturerListView = new System.Windows.Forms.ListView();
            this.BreakTimeList = new System.Windows.Forms.ListView();
            this.crossCheckFileList = new System.Windows.Forms.ListView();
            this.groupRoomListView = new System.Windows.Forms.ListView();
            this.failureList = new System.Windows.Forms.ListView();
            this.archivedFailureList = new System.Windows.Forms.ListView();
            this.failureListBackup = new System.Windows.Forms.ListView();
            this.timeListView = new System.Windows.Forms.ListView();
            this.lecturerGridView = new System.Windows.Forms.ListView();
            this.roomListView = new System.Windows.Forms.ListView();
            this.sectionInGroup = new System.Windows.Forms.ListView();
            this.constraintList = new System.Windows.Forms.ListView();
            this.classCode = new System.Windows.Forms.ColumnHeader();
            this.courseCode = new System.Windows.Forms.ColumnHeader();
            this.courseName = new System.Windows.Forms.ColumnHeader();
            this.lecturer = new System.Windows.Forms.ColumnHeader();
            this.roomType = new System.Windows.Forms.ColumnHeader();
            this.sizOfClass = new System.Windows.Forms.ColumnHeader();
            this.duration = new System.Windows.Forms.ColumnHeader();
            this.frequency = new System.Windows.Forms.ColumnHeader();
            this.type = new System.Windows.Forms.ColumnHeader();
            this.describe = new System.Windows.Forms.ColumnHeader();
            this.lhClassCode = new System.Windows.Forms.ColumnHeader();
            this.lhLecturer = new System.Windows.Forms.ColumnHeader();
            this.lhCourseList = new System.Windows.Forms.ColumnHeader();
            this.lhTimeCount = new System.Windows.Forms.ColumnHeader();
            this.lhRoomCount = new System.Windows.Forms.ColumnHeader();
            this.rhRoomCode = new System.Windows.Forms.ColumnHeader();
            this.rhRoomType = new System.Windows.Forms.ColumnHeader();
            this.rhRoomName = new System.Windows.Forms.ColumnHeader();
            this.rhCapacity = new System.Windows.Forms.ColumnHeader();
            this.rhDescribe = new System.Windows.Forms.ColumnHeader();
            this.rhState = new System.Windows.Forms.ColumnHeader();
            this.rhDescription = new System.Windows.Forms.ColumnHeader();
            this.RoomHeader = new System.Windows.Forms.ColumnHeader();
            this.toolBarCourseGroupList = new System.Windows.Forms.ToolBar();
            this.toolBarCourseList = new System.Windows.Forms.ToolBar();
            this.toolBarCourseTree = new System.Windows.Forms.ToolBar();
            this.toolBarLecturerList = new System.Windows.Forms.ToolBar();
            this.toolBarRoomList = new System.Windows.Forms.ToolBar();
            this.groupRequirementPanel = new System.Windows.Forms.Panel();
            this.groupList = new System.Windows.Forms.Panel();
            this.roomPanel = new System.Windows.Forms.Panel();
            this.lecturerToolBar = new System.Windows.Forms.Panel();
            this.roomToolBar = new System.Windows.Forms.Panel();
            this.pnlRoomUsage = new System.Windows.Forms.Panel();
            this.pnlDayReport = new System.Windows.Forms.Panel();
            this.pnlRoomDetails = new System.Windows.Forms.Panel();
            this.pnlRoomGroupDetails = new System.Windows.Forms.Panel();
            this.pnlAdvancedOption = new System.Windows.Forms.Panel();
            this.pnlRoomOption = new System.Windows.Forms.Panel();
            this.pnlSettings = new System.Windows.Forms.Panel();
            this.pnlReportOptions = new System.Windows.Forms.Panel();
            this.requirement = new System.Windows.Forms.GroupBox();
            this.grpRoomTreeDetails = new System.Windows.Forms.GroupBox();
            this.grpIncludeSection = new System.Windows.Forms.GroupBox();
            this.grpLecturerBasedOption = new System.Windows.Forms.GroupBox();
            this.grpRoomBasedOption = new System.Windows.Forms.GroupBox();
            this.grpSummaryField = new System.Windows.Forms.GroupBox();
            this.grpTitleLabel = new System.Windows.Forms.GroupBox();
            this.lecturerListRoomListSplitter = new System.Windows.Forms.Splitter();
            this.StartHour = new System.Windows.Forms.NumericUpDown();
            this.StartMinute = new System.Windows.Forms.NumericUpDown();
            this.EndHour = new System.Windows.Forms.NumericUpDown();
            this.EndMinute = new System.Windows.Forms.NumericUpDown();
            this.DurationHour = new System.Windows.Forms.NumericUpDown();
            this.DurationMinute = new System.Windows.Forms.NumericUpDown();
            this.IntervalHour = new System.Windows.Forms.NumericUpDown();
            this.IntervalMinute = new System.Windows.Forms.NumericUpDown();
            this.BreakStartHour = new System.Windows.Forms.NumericUpDown();
            this.BreakStartMinute = new System.Windows.Forms.NumericUpDown();
            this.BreakEndHour = new System.Windows.Forms.NumericUpDown();
            this.BreakEndMinute = new System.Windows.Forms.NumericUpDown();
            this.NumAttempt = new System.Windows.Forms.NumericUpDown();
            this.StartAMPM = new System.Windows.Forms.ComboBox();
            this.EndAMPM = new System.Windows.Forms.ComboBox();
            this.BreakStartAMPM = new System.Windows.Forms.ComboBox();
            this.BreakEndAMPM = new System.Windows.Forms.ComboBox();
            this.cbBreakDay = new System.Windows.Forms.ComboBox();
            this.comboBoxRoomUsage = new System.Windows.Forms.ComboBox();
            this.comboBoxReportDay = new System.Windows.Forms.ComboBox();
            this.cbMergeByDay = new System.Windows.Forms.ComboBox();
            this.cbLanguage = new System.Windows.Forms.ComboBox();
            this.AllDayMonday = new System.Windows.Forms.CheckBox();
            this.AllDayTuesday = new System.Windows.Forms.CheckBox();
            this.AllDayWednesday = new System.Windows.Forms.CheckBox();
            this.AllDayThursday = new System.Windows.Forms.CheckBox();
            this.AllDayFriday = new System.Windows.Forms.CheckBox();
            this.AllDaySaturday = new System.Windows.Forms.CheckBox();
            this.AllDaySunday = new System.Windows.Forms.CheckBox();
            this.CustomSetting = new System.Windows.Forms.CheckBox();
            this.DoNotCrossCheck = new System.Windows.Forms.CheckBox();
            this.chkMergeLecturer = new System.Windows.Forms.CheckBox();
            this.chkMergeByDay = new System.Windows.Forms.CheckBox();
            this.chkMergeRoom = new System.Windows.Forms.CheckBox();
            this.chkRoomOrder = new System.Windows.Forms.CheckBox();
            this.chkMergeCourseGroup = new System.Windows.Forms.CheckBox();
            this.chkNoteTitle = new System.Windows.Forms.CheckBox();
            this.chkNoGroupingRow = new System.Windows.Forms.CheckBox();
            this.chkOutputByGroup = new System.Windows.Forms.CheckBox();
            this.chkGroupOption = new System.Windows.Forms.CheckBox();
            this.chkOutputOption = new System.Windows.Forms.CheckBox();
            this.chkOutputOptionA = new System.Windows.Forms.CheckBox();
            this.chkOutputOptionB = new System.Windows.Forms.CheckBox();
            this.chkShowRoomCode = new System.Windows.Forms.CheckBox();
            this.chkShowRoomName = new System.Windows.Forms.CheckBox();
            this.chkShowCapacity = new System.Windows.Forms.CheckBox();
            this.chkColorize = new System.Windows.Forms.CheckBox();
            this.chkColorizeText = new System.Windows.Forms.CheckBox();
            this.chkDrawSummaryBox = new System.Windows.Forms.CheckBox();
            this.chkGroupSimilarCourse = new System.Windows.Forms.CheckBox();
            this.chkIncludeMergeSection = new System.Windows.Forms.CheckBox();
            this.chkIncludeSection = new System.Windows.Forms.CheckBox();
            this.chkIncludeSummary = new System.Windows.Forms.CheckBox();
            this.chkIncludeUnassignSection = new System.Windows.Forms.CheckBox();
            this.chkMergeOption = new System.Windows.Forms.CheckBox();
            this.chkNewLine = new System.Windows.Forms.CheckBox();
            this.chkOtherField = new System.Windows.Forms.CheckBox();
            this.chkOtherFieldOption = new System.Windows.Forms.CheckBox();
            this.chkPrintBreak = new System.Windows.Forms.CheckBox();
            this.chkPrintByGroup = new System.Windows.Forms.CheckBox();
            this.chkPrintCustomerFooter = new System.Windows.Forms.CheckBox();
            this.chkPrintCustomerHeader = new System.Windows.Forms.CheckBox();
            this.chkPrintLecturerNote = new System.Windows.Forms.CheckBox();
            this.chkPrintMergePage = new System.Windows.Forms.CheckBox();
            this.chkPrintMergeSymbol = new System.Windows.Forms.CheckBox();
            this.chkPrintNumberPageNumber = new System.Windows.Forms.CheckBox();
            this.chkSeparate = new System.Windows.Forms.CheckBox();
            this.chkSummaryClasssGroup = new System.Windows.Forms.CheckBox();
            this.chkSummaryCourseName = new System.Windows.Forms.CheckBox();
            this.chkSummaryGroupOption = new System.Windows.Forms.CheckBox();
            this.NoLecturerConflict = new System.Windows.Forms.RadioButton();
            this.AllowLecturerConflict = new System.Windows.Forms.RadioButton();
            this.rbQuality3 = new System.Windows.Forms.RadioButton();
            this.rbQuality2 = new System.Windows.Forms.RadioButton();
            this.rbQuality1 = new System.Windows.Forms.RadioButton();
            this.rbQualityCustom = new System.Windows.Forms.RadioButton();
            this.rbShowRoomCode = new System.Windows.Forms.RadioButton();
            this.rbShowRoomName = new System.Windows.Forms.RadioButton();
            this.rbCourseBased = new System.Windows.Forms.RadioButton();
            this.rbCourseOnly = new System.Windows.Forms.RadioButton();
            this.rbFullSummary = new System.Windows.Forms.RadioButton();
            this.rbInclude2 = new System.Windows.Forms.RadioButton();
            this.rbInclude3 = new System.Windows.Forms.RadioButton();
            this.rbIncludeCode = new System.Windows.Forms.RadioButton();
            this.rbLecturerBased = new System.Windows.Forms.RadioButton();
            this.rbLecturerRoom = new System.Windows.Forms.RadioButton();
            this.rbLeft = new System.Windows.Forms.RadioButton();
            this.rbRoomBased = new System.Windows.Forms.RadioButton();
            this.rbShowCourseCode = new System.Windows.Forms.RadioButton();
            this.rbShowCourseName = new System.Windows.Forms.RadioButton();
            this.rbUseBothName = new System.Windows.Forms.RadioButton();
            this.rbUseLongName = new System.Windows.Forms.RadioButton();
            this.rbUseShortName = new System.Windows.Forms.RadioButton();
            this.CustomDate = new System.Windows.Forms.CheckedListBox();
            this.CustomDateFrom = new System.Windows.Forms.DateTimePicker();
            this.CustomDateTo = new System.Windows.Forms.DateTimePicker();
            this.txtBreakDescription = new System.Windows.Forms.TextBox();
            this.txtNoteTitle = new System.Windows.Forms.TextBox();
            this.txtLecturerTitle = new System.Windows.Forms.TextBox();
            this.cmdAddCustomDay = new System.Windows.Forms.Button();
            this.btnHideShow = new System.Windows.Forms.Button();
            this.btnPrepareWorkloadReport = new System.Windows.Forms.Button();
            this.btnRoomWorkloadPrint = new System.Windows.Forms.Button();
            this.btnRoomWorkloadSave = new System.Windows.Forms.Button();
            this.btnSelectField = new System.Windows.Forms.Button();
            this.btnHideShowRoom = new System.Windows.Forms.Button();
            this.lblProcessing = new System.Windows.Forms.Label();
            this.lblBestPenalty = new System.Windows.Forms.Label();
            this.lblElapsedTime = new System.Windows.Forms.Label();
            this.lblTraceInfo = new System.Windows.Forms.Label();
            this.lblCrossCheckStatus = new System.Windows.Forms.Label();
            this.lblFullVersionText = new System.Windows.Forms.Label();
            this.lblFullVersionTextInBrackets = new System.Windows.Forms.Label();
            this.lblFullVersionNotice = new System.Windows.Forms.Label();
            this.lblRoomCapacity = new System.Windows.Forms.Label();
            this.lblRoomType = new System.Windows.Forms.Label();
            this.lblRoomName = new System.Windows.Forms.Label();
            this.lblRoomCode = new System.Windows.Forms.Label();
            this.lblRoomVisibility = new System.Windows.Forms.Label();
            this.lblNoteTitle = new System.Windows.Forms.Label();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.scheduleProgressBar = new System.Windows.Forms.ProgressBar();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.cmDaySchedule = new System.Windows.Forms.ContextMenu();
            this.cmGroupTree = new System.Windows.Forms.ContextMenu();
            this.cmCourseTree = new System.Windows.Forms.ContextMenu();
            this.cmRoomTree = new System.Windows.Forms.ContextMenu();
            this.cmLecturerList = new System.Windows.Forms.ContextMenu();
            this.cmCourseList = new System.Windows.Forms.ContextMenu();
            this.cmCrossCheck = new System.Windows.Forms.ContextMenu();
            this.cmRoomList = new System.Windows.Forms.ContextMenu();
            this.menuSectionInfo = new System.Windows.Forms.MenuItem();
            this.menuEditSectionConstraint = new System.Windows.Forms.MenuItem();
            this.menuManualMergeSection = new System.Windows.Forms.MenuItem();
            this.menuTraceSection = new System.Windows.Forms.MenuItem();
            this.menuEditGroupConstraint = new System.Windows.Forms.MenuItem();
            this.menuRenameGroup = new System.Windows.Forms.MenuItem();
            this.menuItemInheritScheduleMode = new System.Windows.Forms.MenuItem();
            this.menuItemInheritDistributionPriority = new System.Windows.Forms.MenuItem();
            this.menuItemInheritRoomOptimization = new System.Windows.Forms.MenuItem();
            this.menuGroupTreePaste = new System.Windows.Forms.MenuItem();
            this.menuRenameCourseGroup = new System.Windows.Forms.MenuItem();
            this.menuRemoveCourseGroupSlotAssignment = new System.Windows.Forms.MenuItem();
            this.menuAvailablePartOfDay = new System.Windows.Forms.MenuItem();
            this.menuChangeClassSize = new System.Windows.Forms.MenuItem();
            this.menuGroupSectionInfo = new System.Windows.Forms.MenuItem();
            this.menuEditCourseGroupSection = new System.Windows.Forms.MenuItem();
            this.menuLocateInGroupTree = new System.Windows.Forms.MenuItem();
            this.menuItemManualMergeSection = new System.Windows.Forms.MenuItem();
            this.menuInheritScheduleModeSelectedOnly = new System.Windows.Forms.MenuItem();
            this.menuItemInheritSpanAcrossBreak = new System.Windows.Forms.MenuItem();
            this.menuMoveSectionOneSlotUp = new System.Windows.Forms.MenuItem();
            this.menuMoveSectionOneSlotDown = new System.Windows.Forms.MenuItem();
            this.menuMoveSectionUp = new System.Windows.Forms.MenuItem();
            this.menuLockSlot = new System.Windows.Forms.MenuItem();
            this.menuLockRoomSlots = new System.Windows.Forms.MenuItem();
            this.menuLockTimeSlots = new System.Windows.Forms.MenuItem();
            this.menuUnlockSlot = new System.Windows.Forms.MenuItem();
            this.menuUnlockRoomSlots = new System.Windows.Forms.MenuItem();
            this.menuUnlockTimeSlots = new System.Windows.Forms.MenuItem();
            this.menuExcludeSlotWithCourse = new System.Windows.Forms.MenuItem();
            this.menuExcludeSlotWithoutCourse = new System.Windows.Forms.MenuItem();
            this.menuExcludeAllSlot = new System.Windows.Forms.MenuItem();
            this.menuIncludeSlotWithCourse = new System.Windows.Forms.MenuItem();
            this.menuIncludeSlotWithoutCourse = new System.Windows.Forms.MenuItem();
            this.menuIncludeAllSlot = new System.Windows.Forms.MenuItem();
            this.menuNotAvailableForWholeDay = new System.Windows.Forms.MenuItem();
            this.menuAvailableForWholeDay = new System.Windows.Forms.MenuItem();
            this.menuItemAvailablePartOfDayNonStrict = new System.Windows.Forms.MenuItem();
            this.bot = new System.Windows.Forms.MenuItem();
            this.menuItemRemoveCrossCheckFile = new System.Windows.Forms.MenuItem();
            this.menuItemPrintHeader = new System.Windows.Forms.MenuItem();
            this.menuItemPrintFooter = new System.Windows.Forms.MenuItem();
            this.menuItemHideShowFewLecturers = new System.Windows.Forms.MenuItem();
            this.menuItemHideShowFewCourseGroups = new System.Windows.Forms.MenuItem();
            this.menuRemoveRoom = new System.Windows.Forms.MenuItem();
            this.menuItemCopyLecturerPreferences = new System.Windows.Forms.MenuItem();
            this.menuItemShowMultipleSlots = new System.Windows.Forms.MenuItem();
            this.menuItemSelectTaughtCourses = new System.Windows.Forms.MenuItem();
            this.menuItemPrintFont = new System.Windows.Forms.MenuItem();
            this.CourseTab = new System.Windows.Forms.TabControl();
            this.tpRequirement = new System.Windows.Forms.TabPage();
            this.tpRoomGroups = new System.Windows.Forms.TabPage();
            this.tpWorkload = new System.Windows.Forms.TabPage();
            this.btnAddBreak = new System.Windows.Forms.Button();
            this.btnRemoveBreak = new System.Windows.Forms.Button();
            this.btnCreateSchedule = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnSavePdf = new System.Windows.Forms.Button();
            this.btnPrintSetup = new System.Windows.Forms.Button();
            this.cmRoomGroupList = new System.Windows.Forms.ContextMenu();
            this.cmScheduledList = new System.Windows.Forms.ContextMenu();
            this.RoomListView = new System.Windows.Forms.ListView();
            this.cmReport = new System.Windows.Forms.ContextMenu();
            this.tpRoomUsage = new System.Windows.Forms.TabPage();
            this.tpDayReport = new System.Windows.Forms.TabPage();
            this.grpInclude = new System.Windows.Forms.GroupBox();
            this.grpQuality = new System.Windows.Forms.GroupBox();
            this.grpLecturerConflict = new System.Windows.Forms.GroupBox();
            this.tabControlSchedular.SuspendLayout();
            this.TabDayList.SuspendLayout();
            this.tpTimetable.SuspendLayout();
            this.tpData.SuspendLayout();
            this.tpReport.SuspendLayout();
            this.tpGroups.SuspendLayout();
            this.tpCourseGroups.SuspendLayout();
            this.tpCourses.SuspendLayout();
            this.tpLecturers.SuspendLayout();
            this.tpRooms.SuspendLayout();
            this.tpSettings.SuspendLayout();
            this.groupRequirementPanel.SuspendLayout();
            this.groupList.SuspendLayout();
            this.roomPanel.SuspendLayout();
            this.lecturerToolBar.SuspendLayout();
            this.roomToolBar.SuspendLayout();
            this.pnlRoomUsage.SuspendLayout();
            this.pnlDayReport.SuspendLayout();
            this.pnlRoomDetails.SuspendLayout();
            this.pnlRoomGroupDetails.SuspendLayout();
            this.pnlAdvancedOption.SuspendLayout();
            this.pnlRoomOption.SuspendLayout();
            this.pnlSettings.SuspendLayout();
            this.pnlReportOptions.SuspendLayout();
            this.requirement.SuspendLayout();
            this.grpRoomTreeDetails.SuspendLayout();
            this.grpIncludeSection.SuspendLayout();
            this.grpLecturerBasedOption.SuspendLayout();
            this.grpRoomBasedOption.SuspendLayout();
            this.grpSummaryField.SuspendLayout();
            this.grpTitleLabel.SuspendLayout();
            this.CourseTab.SuspendLayout();
            this.tpRequirement.SuspendLayout();
            this.tpRoomGroups.SuspendLayout();
            this.tpWorkload.SuspendLayout();
            this.tpRoomUsage.SuspendLayout();
            this.tpDayReport.SuspendLayout();
            this.grpInclude.SuspendLayout();
            this.grpQuality.SuspendLayout();
            this.grpLecturerConflict.SuspendLayout();
            this.SuspendLayout();
            //
            // scheduleConnection
            //
            this.scheduleConnection.ConnectionString = ((string)(configurationAppSettings.GetValue("oleDbConnection1.ConnectionString", typeof(string))));
            //
            // cmGroupTree
            //
            this.menuSectionInfo.Text = "Section Information";
            this.menuSectionInfo.Click += new System.EventHandler(this.menuSectionInfo_Click);
            this.cmGroupTree.MenuItems.Add(this.menuSectionInfo);
            this.menuTraceSection.Text = "Trace Section";
            this.menuTraceSection.Click += new System.EventHandler(this.menuTraceSection_Click);
            this.cmGroupTree.MenuItems.Add(this.menuTraceSection);
            this.menuEditSectionConstraint.Text = "Edit Section Constraint";
            this.menuEditSectionConstraint.Click += new System.EventHandler(this.EditConstraintSection_Click);
            this.cmGroupTree.MenuItems.Add(this.menuEditSectionConstraint);
            this.menuManualMergeSection.Text = "Manual Merge Section";
            this.menuManualMergeSection.Click += new System.EventHandler(this.ManualMergeSection_Click);
            this.cmGroupTree.MenuItems.Add(this.menuManualMergeSection);
            this.menuEditGroupConstraint.Text = "Edit Group Constraint";
            this.menuEditGroupConstraint.Click += new System.EventHandler(this.EditConstraintGroup_Click);
            this.cmGroupTree.MenuItems.Add(this.menuEditGroupConstraint);
            this.menuRenameGroup.Text = "Rename Group";
            this.menuRenameGroup.Click += new System.EventHandler(this.menuRenameGroup_Click);
            this.cmGroupTree.MenuItems.Add(this.menuRenameGroup);
            this.menuItemInheritScheduleMode.Text = "Inherit Schedule Mode";
            this.menuItemInheritScheduleMode.Click += new System.EventHandler(this.inheritScheduleMode);
            this.cmGroupTree.MenuItems.Add(this.menuItemInheritScheduleMode);
            this.menuItemInheritDistributionPriority.Text = "Inherit Distribution Priority";
            this.menuItemInheritDistributionPriority.Click += new System.EventHandler(this.inheritDistributionPriority);
            this.cmGroupTree.MenuItems.Add(this.menuItemInheritDistributionPriority);
            this.menuItemInheritRoomOptimization.Text = "Inherit Room Optimization";
            this.menuItemInheritRoomOptimization.Click += new System.EventHandler(this.inheritRoomOptimization);
            this.cmGroupTree.MenuItems.Add(this.menuItemInheritRoomOptimization);
            this.menuInheritScheduleModeSelectedOnly.Text = "Inherit Schedule Mode (Selected Only)";
            this.menuInheritScheduleModeSelectedOnly.Click += new System.EventHandler(this.inheritScheduleModeSelectedOnly);
            this.cmGroupTree.MenuItems.Add(this.menuInheritScheduleModeSelectedOnly);
            this.menuItemInheritSpanAcrossBreak.Text = "Inherit Span Across Break";
            this.menuItemInheritSpanAcrossBreak.Click += new System.EventHandler(this.inheritSpanAcrossBreak);
            this.cmGroupTree.MenuItems.Add(this.menuItemInheritSpanAcrossBreak);
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Exclude", new System.EventHandler(this.menuExclude_Click)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Include", new System.EventHandler(this.menuInclude_Click)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Cut event", new System.EventHandler(this.cut_event)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Copy event", new System.EventHandler(this.copy_event)));
            this.menuGroupTreePaste.Text = "Paste";
            this.menuGroupTreePaste.Click += new System.EventHandler(this.paste_event);
            this.cmGroupTree.MenuItems.Add(this.menuGroupTreePaste);
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Select Constraint Node", new System.EventHandler(this.SelectConstraintNode_Click)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Remove Constraint Slot Assignment", new System.EventHandler(this.RemoveConstraintSlotAssignment_Click)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Reset Constraint", new System.EventHandler(this.resetConstraint_Click)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Change Section Detail In Group", new System.EventHandler(this.ChangeSectionDetailInGroup_Click)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Replace Lecturer In Group", new System.EventHandler(this.ReplaceLecturerInGroup_Click)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Remove Lecturer In Group", new System.EventHandler(this.RemoveLecturerInGroup_Click)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Change Section Grouping", new System.EventHandler(this.ChangeSectionGrouping_Click)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Schedule Sections", new System.EventHandler(this.ScheduleSections_Click)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Highlight Pink", new System.EventHandler(this.mnuHighlightColor5_Click)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Highlight Yellow", new System.EventHandler(this.mnuHighlightColor6_Click)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Highlight Blue", new System.EventHandler(this.mnuHighlightColor7_Click)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Highlight Orange", new System.EventHandler(this.mnuHighlightColor8_Click)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Highlight Green", new System.EventHandler(this.mnuHighlightColor9_Click)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Highlight Violet", new System.EventHandler(this.mnuHighlightColor10_Click)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Highlight Purple", new System.EventHandler(this.mnuHighlightColor11_Click)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Clear Highlight", new System.EventHandler(this.mnuClearHighlight_Click)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Clear All Highlight", new System.EventHandler(this.mnuClearAllHighlight_Click)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Highlight Conflicts Pink", new System.EventHandler(this.mnuHighlightConflictColor5_Click)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Highlight Conflicts Yellow", new System.EventHandler(this.mnuHighlightConflictColor6_Click)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Highlight Conflicts Blue", new System.EventHandler(this.mnuHighlightConflictColor7_Click)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Highlight Conflicts Orange", new System.EventHandler(this.mnuHighlightConflictColor8_Click)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Highlight Conflicts Green", new System.EventHandler(this.mnuHighlightConflictColor9_Click)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Highlight Conflicts Violet", new System.EventHandler(this.mnuHighlightConflictColor10_Click)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Highlight Conflicts Purple", new System.EventHandler(this.mnuHighlightConflictColor11_Click)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Clear Conflict Highlight", new System.EventHandler(this.mnuClearConflictHighlight_Click)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Clear Highlight and Save State", new System.EventHandler(this.mnuClearHighlightAndSaveState_Click)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Clear Section Highlight", new System.EventHandler(this.menuClearHighlight_Click)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Clear All Highlights", new System.EventHandler(this.ClearHighLight_Click)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Check Setting 0", new System.EventHandler(this.checkSetting0_Click)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Uncheck Setting 0", new System.EventHandler(this.uncheckSetting0_Click)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Check Setting 5", new System.EventHandler(this.checkSetting5_Click)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Uncheck Setting 5", new System.EventHandler(this.uncheckSetting5_Click)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Check Setting 6", new System.EventHandler(this.checkSetting6_Click)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Uncheck Setting 6", new System.EventHandler(this.uncheckSetting6_Click)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Check Setting 7", new System.EventHandler(this.checkSetting7_Click)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Uncheck Setting 7", new System.EventHandler(this.uncheckSetting7_Click)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Check Setting 8", new System.EventHandler(this.checkSetting8_Click)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Uncheck Setting 8", new System.EventHandler(this.uncheckSetting8_Click)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Check Setting 9", new System.EventHandler(this.checkSetting9_Click)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Uncheck Setting 9", new System.EventHandler(this.uncheckSetting9_Click)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Check Setting 10", new System.EventHandler(this.checkSetting10_Click)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Uncheck Setting 10", new System.EventHandler(this.uncheckSetting10_Click)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Check Setting 11", new System.EventHandler(this.checkSetting11_Click)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Uncheck Setting 11", new System.EventHandler(this.uncheckSetting11_Click)));
            //
            // cmCourseTree
            //
            this.menuRenameCourseGroup.Text = "Rename Course Group";
            this.menuRenameCourseGroup.Click += new System.EventHandler(this.menuRenameCourseGroup_Click);
            this.cmCourseTree.MenuItems.Add(this.menuRenameCourseGroup);
            this.menuRemoveCourseGroupSlotAssignment.Text = "Remove Slot Assignment";
            this.menuRemoveCourseGroupSlotAssignment.Click += new System.EventHandler(this.RemoveCourseGroupSlotAssignment_Click);
            this.cmCourseTree.MenuItems.Add(this.menuRemoveCourseGroupSlotAssignment);
            this.menuChangeClassSize.Text = "Change Class Size";
            this.menuChangeClassSize.Click += new System.EventHandler(this.ChangeClassSizeInGroup_Click);
            this.cmCourseTree.MenuItems.Add(this.menuChangeClassSize);
            this.menuNotAvailableForWholeDay.Text = "Not Available for Whole Day";
            this.menuNotAvailableForWholeDay.Click += new System.EventHandler(this.setCourseGroupNotAvailableForWholeDay);
            this.cmCourseTree.MenuItems.Add(this.menuNotAvailableForWholeDay);
            this.menuAvailableForWholeDay.Text = "Available for Whole Day";
            this.menuAvailableForWholeDay.Click += new System.EventHandler(this.setCourseGroupAvailableForWholeDay);
            this.cmCourseTree.MenuItems.Add(this.menuAvailableForWholeDay);
            this.menuAvailablePartOfDay.Text = "Available Part of Day";
            this.menuAvailablePartOfDay.Click += new System.EventHandler(this.setCourseGroupAvailablePartOfDay);
            this.cmCourseTree.MenuItems.Add(this.menuAvailablePartOfDay);
            this.menuItemAvailablePartOfDayNonStrict.Text = "Available Part of Day (Non Strict)";
            this.menuItemAvailablePartOfDayNonStrict.Click += new System.EventHandler(this.setCourseGroupAvailablePartOfDayNonStrict);
            this.cmCourseTree.MenuItems.Add(this.menuItemAvailablePartOfDayNonStrict);
            this.menuGroupSectionInfo.Text = "Section Information";
            this.menuGroupSectionInfo.Click += new System.EventHandler(this.menuGroupSectionInfo_Click);
            this.cmCourseTree.MenuItems.Add(this.menuGroupSectionInfo);
            this.menuEditCourseGroupSection.Text = "Edit Section";
            this.menuEditCourseGroupSection.Click += new System.EventHandler(this.EditCourseGroupSection_Click);
            this.cmCourseTree.MenuItems.Add(this.menuEditCourseGroupSection);
            this.menuLocateInGroupTree.Text = "Locate in Group Tree";
            this.menuLocateInGroupTree.Click += new System.EventHandler(this.locateItemAtCourseGroupEvent);
            this.cmCourseTree.MenuItems.Add(this.menuLocateInGroupTree);
            this.menuItemHideShowFewCourseGroups.Text = "Hide/Show Course Groups...";
            this.menuItemHideShowFewCourseGroups.Click += new System.EventHandler(this.HideShowFewCourseGroupsMenu_Click);
            this.cmCourseTree.MenuItems.Add(this.menuItemHideShowFewCourseGroups);
            this.cmCourseTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Group Exclude", new System.EventHandler(this.menuGroupExclude_Click)));
            this.cmCourseTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Group Include", new System.EventHandler(this.menuGroupInclude_Click)));
            this.cmCourseTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Hide Course Group", new System.EventHandler(this.HideCourseGroup_Click)));
            this.cmCourseTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Show Course Group", new System.EventHandler(this.ShowCourseGroup_Click)));
            this.cmCourseTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Hide All Course Groups", new System.EventHandler(this.HideAllCourseGroups_Click)));
            this.cmCourseTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Show All Course Groups", new System.EventHandler(this.ShowAllCourseGroups_Click)));
            this.cmCourseTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Hide Show Few Course Groups", new System.EventHandler(this.HideShowFewCourseGroups_Click)));
            this.cmCourseTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Lock", new System.EventHandler(this.menuLock_Click)));
            this.cmCourseTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Unlock", new System.EventHandler(this.menuUnlock_Click)));
            this.cmCourseTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Hide", new System.EventHandler(this.menuHide_Click)));
            this.cmCourseTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Show", new System.EventHandler(this.menuShow_Click)));
            this.cmCourseTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Colour None", new System.EventHandler(this.menuColorNone_Click)));
            this.cmCourseTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Colour Orange", new System.EventHandler(this.menuColorOrange_Click)));
            this.cmCourseTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Colour LightBlue", new System.EventHandler(this.menuColorLightBlue_Click)));
            this.cmCourseTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Colour LightGreen", new System.EventHandler(this.menuColorLightGreen_Click)));
            this.cmCourseTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Colour Yellow", new System.EventHandler(this.menuColorYellow_Click)));
            this.cmCourseTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Colour LightPink", new System.EventHandler(this.menuColorLightPink_Click)));
            this.cmCourseTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Colour BurlyWood", new System.EventHandler(this.menuColorBurlyWood_Click)));
            this.cmCourseTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Colour Plum", new System.EventHandler(this.menuColorPlum_Click)));
            //
            // cmLecturerList
            //
            this.menuItemCopyLecturerPreferences.Text = "Copy Lecturer Preferences...";
            this.menuItemCopyLecturerPreferences.Click += new System.EventHandler(this.openCopyLecturerPreferencesForm);
            this.cmLecturerList.MenuItems.Add(this.menuItemCopyLecturerPreferences);
            this.menuItemHideShowFewLecturers.Text = "Hide/Show Lecturers...";
            this.menuItemHideShowFewLecturers.Click += new System.EventHandler(this.HideShowFewLecturersMenu_Click);
            this.cmLecturerList.MenuItems.Add(this.menuItemHideShowFewLecturers);
            this.menuItemSelectTaughtCourses.Text = "Select Taught Courses";
            this.menuItemSelectTaughtCourses.Click += new System.EventHandler(this.SelectTaughtCourseForSelectedLecturer);
            this.cmLecturerList.MenuItems.Add(this.menuItemSelectTaughtCourses);
            this.cmLecturerList.MenuItems.Add(new System.Windows.Forms.MenuItem("Lecturer Preferences", new System.EventHandler(this.cmdLecturerPreferences_Click)));
            this.cmLecturerList.MenuItems.Add(new System.Windows.Forms.MenuItem("Check All", new System.EventHandler(this.checkAll)));
            this.cmLecturerList.MenuItems.Add(new System.Windows.Forms.MenuItem("Normal Select Course Option", new System.EventHandler(this.normalSelectCourseOption)));
            this.cmLecturerList.MenuItems.Add(new System.Windows.Forms.MenuItem("Normal Un Select Course Option", new System.EventHandler(this.normalUnSelectCourseOption)));
            this.cmLecturerList.MenuItems.Add(new System.Windows.Forms.MenuItem("Normal Select All Course", new System.EventHandler(this.normalSelectAllCourse)));
            this.cmLecturerList.MenuItems.Add(new System.Windows.Forms.MenuItem("Normal Un Select Course", new System.EventHandler(this.normalUnSelectCourse)));
            this.cmLecturerList.MenuItems.Add(new System.Windows.Forms.MenuItem("Normal Lock Select Course Option", new System.EventHandler(this.normalLockSelectCourseOption)));
            this.cmLecturerList.MenuItems.Add(new System.Windows.Forms.MenuItem("Normal Un Lock Select Course Option", new System.EventHandler(this.normalUnLockSelectCourseOption)));
            this.cmLecturerList.MenuItems.Add(new System.Windows.Forms.MenuItem("Normal Lock Select All Course", new System.EventHandler(this.normalLockSelectAllCourse)));
            this.cmLecturerList.MenuItems.Add(new System.Windows.Forms.MenuItem("Normal Lock Un Select Course", new System.EventHandler(this.normalLockUnSelectCourse)));
            this.cmLecturerList.MenuItems.Add(new System.Windows.Forms.MenuItem("Unselect For Lecturer Event", new System.EventHandler(this.unselectForLecturerEvent)));
            this.cmLecturerList.MenuItems.Add(new System.Windows.Forms.MenuItem("White Selected Taught Course", new System.EventHandler(this.whiteSelectedTaughtCourse)));
            this.cmLecturerList.MenuItems.Add(new System.Windows.Forms.MenuItem("Green Selected Taught Course", new System.EventHandler(this.greenSelectedTaughtCourse)));
            this.cmLecturerList.MenuItems.Add(new System.Windows.Forms.MenuItem("Blue Selected Taught Course", new System.EventHandler(this.blueSelectedTaughtCourse)));
            this.cmLecturerList.MenuItems.Add(new System.Windows.Forms.MenuItem("Yellow Selected Taught Course", new System.EventHandler(this.yellowSelectedTaughtCourse)));
            this.cmLecturerList.MenuItems.Add(new System.Windows.Forms.MenuItem("Purple Selected Taught Course", new System.EventHandler(this.purpleSelectedTaughtCourse)));
            this.cmLecturerList.MenuItems.Add(new System.Windows.Forms.MenuItem("Pink Selected Taught Course", new System.EventHandler(this.pinkSelectedTaughtCourse)));
            this.cmLecturerList.MenuItems.Add(new System.Windows.Forms.MenuItem("Magenta Selected Taught Course", new System.EventHandler(this.MagentaSelectedTaughtCourse)));
            this.cmLecturerList.MenuItems.Add(new System.Windows.Forms.MenuItem("Coral Selected Taught Course", new System.EventHandler(this.CoralSelectedTaughtCourse)));
            this.cmLecturerList.MenuItems.Add(new System.Windows.Forms.MenuItem("Locate Item At Lecturer Event", new System.EventHandler(this.locateItemAtLecturerEvent)));
            this.cmLecturerList.MenuItems.Add(new System.Windows.Forms.MenuItem("Hide Lecturer", new System.EventHandler(this.HideLecturer_Click)));
            this.cmLecturerList.MenuItems.Add(new System.Windows.Forms.MenuItem("Show Lecturer", new System.EventHandler(this.ShowLecturer_Click)));
            this.cmLecturerList.MenuItems.Add(new System.Windows.Forms.MenuItem("Hide All Lecturers", new System.EventHandler(this.HideAllLecturers_Click)));
            this.cmLecturerList.MenuItems.Add(new System.Windows.Forms.MenuItem("Show All Lecturers", new System.EventHandler(this.ShowAllLecturers_Click)));
            this.cmLecturerList.MenuItems.Add(new System.Windows.Forms.MenuItem("Hide Show Few Lecturers", new System.EventHandler(this.HideShowFewLecturers_Click)));
            this.cmLecturerList.MenuItems.Add(new System.Windows.Forms.MenuItem("Show Lecturer Section Info", new System.EventHandler(this.ShowLecturerSectionInfo_Click)));
            this.cmLecturerList.MenuItems.Add(new System.Windows.Forms.MenuItem("Edit Lecturer Section", new System.EventHandler(this.EditLecturerSection_Click)));
            this.cmLecturerList.MenuItems.Add(new System.Windows.Forms.MenuItem("Schedule Lecturer Section", new System.EventHandler(this.ScheduleLecturerSection_Click)));
            this.cmLecturerList.MenuItems.Add(new System.Windows.Forms.MenuItem("Show Lecturer Section In View", new System.EventHandler(this.ShowLecturerSectionInView_Click)));
            this.cmLecturerList.MenuItems.Add(new System.Windows.Forms.MenuItem("Hide Lecturer Section In View", new System.EventHandler(this.HideLecturerSectionInView_Click)));
            this.cmLecturerList.MenuItems.Add(new System.Windows.Forms.MenuItem("Show All Lecturer Sections In View", new System.EventHandler(this.ShowAllLecturerSectionsInView_Click)));
            this.cmLecturerList.MenuItems.Add(new System.Windows.Forms.MenuItem("Remove Section Slot Assignment", new System.EventHandler(this.RemoveLecturerSectionSlotAssignment_Click)));
            this.cmLecturerList.MenuItems.Add(new System.Windows.Forms.MenuItem("Remove All Slot Assignment of Lecturer", new System.EventHandler(this.RemoveAllLecturerSlotAssignment_Click)));
            this.cmLecturerList.MenuItems.Add(new System.Windows.Forms.MenuItem("Replace Lecturer...", new System.EventHandler(this.replaceLecturer_Click)));
            //
            // cmCourseList
            //
            this.menuItemManualMergeSection.Text = "Manual Merge Section";
            this.menuItemManualMergeSection.Click += new System.EventHandler(this.manualMergeSection);
            this.cmCourseList.MenuItems.Add(this.menuItemManualMergeSection);
            this.cmCourseList.MenuItems.Add(new System.Windows.Forms.MenuItem("Show Section Info", new System.EventHandler(this.showSectionInfo)));
            this.cmCourseList.MenuItems.Add(new System.Windows.Forms.MenuItem("Include Section", new System.EventHandler(this.includeSection)));
            this.cmCourseList.MenuItems.Add(new System.Windows.Forms.MenuItem("Exclude Section", new System.EventHandler(this.excludeSection)));
            this.cmCourseList.MenuItems.Add(new System.Windows.Forms.MenuItem("Unlock Section", new System.EventHandler(this.unlockSection)));
            this.cmCourseList.MenuItems.Add(new System.Windows.Forms.MenuItem("Hide Section", new System.EventHandler(this.hideSection)));
            this.cmCourseList.MenuItems.Add(new System.Windows.Forms.MenuItem("Show Section", new System.EventHandler(this.showSection)));
            this.cmCourseList.MenuItems.Add(new System.Windows.Forms.MenuItem("Fix Section", new System.EventHandler(this.fixSection)));
            this.cmCourseList.MenuItems.Add(new System.Windows.Forms.MenuItem("Unfix Section", new System.EventHandler(this.unfixSection)));
            this.cmCourseList.MenuItems.Add(new System.Windows.Forms.MenuItem("Include All", new System.EventHandler(this.includeAll)));
            this.cmCourseList.MenuItems.Add(new System.Windows.Forms.MenuItem("Unlock All", new System.EventHandler(this.unlockAll)));
            this.cmCourseList.MenuItems.Add(new System.Windows.Forms.MenuItem("Hide Course", new System.EventHandler(this.hideCourse_Click)));
            this.cmCourseList.MenuItems.Add(new System.Windows.Forms.MenuItem("Show Course", new System.EventHandler(this.showCourse_Click)));
            this.cmCourseList.MenuItems.Add(new System.Windows.Forms.MenuItem("Fix Course", new System.EventHandler(this.fixCourse_Click)));
            this.cmCourseList.MenuItems.Add(new System.Windows.Forms.MenuItem("Unfix Course", new System.EventHandler(this.unfixCourse_Click)));
            this.cmCourseList.MenuItems.Add(new System.Windows.Forms.MenuItem("Locate Item At Tree Event", new System.EventHandler(this.locateItemAtTreeEvent)));
            this.cmCourseList.MenuItems.Add(new System.Windows.Forms.MenuItem("Replace Course Lecturer", new System.EventHandler(this.ReplaceCourseLecturer_Click)));
            this.cmCourseList.MenuItems.Add(new System.Windows.Forms.MenuItem("Remove Course Lecturer", new System.EventHandler(this.RemoveCourseLecturer_Click)));
            this.cmCourseList.MenuItems.Add(new System.Windows.Forms.MenuItem("Delete Course", new System.EventHandler(this.DeleteCourse_Click)));
            this.cmCourseList.MenuItems.Add(new System.Windows.Forms.MenuItem("Remove Section Slot Assignment", new System.EventHandler(this.RemoveCourseSectionSlotAssignment_Click)));
            this.cmCourseList.MenuItems.Add(new System.Windows.Forms.MenuItem("Remove All Slot Assignment in Course", new System.EventHandler(this.RemoveAllCourseSlotAssignment_Click)));
            //
            // cmDaySchedule
            //
            this.menuExcludeSlotWithCourse.Text = "Exclude Slot With Course";
            this.menuExcludeSlotWithCourse.Click += new System.EventHandler(this.excludeSlotWithCourse);
            this.cmDaySchedule.MenuItems.Add(this.menuExcludeSlotWithCourse);
            this.menuExcludeSlotWithoutCourse.Text = "Exclude Slot Without Course";
            this.menuExcludeSlotWithoutCourse.Click += new System.EventHandler(this.excludeSlotWithoutCourse);
            this.cmDaySchedule.MenuItems.Add(this.menuExcludeSlotWithoutCourse);
            this.menuExcludeAllSlot.Text = "Exclude All Slot";
            this.menuExcludeAllSlot.Click += new System.EventHandler(this.excludeAllSlot);
            this.cmDaySchedule.MenuItems.Add(this.menuExcludeAllSlot);
            this.menuIncludeSlotWithCourse.Text = "Include Slot With Course";
            this.menuIncludeSlotWithCourse.Click += new System.EventHandler(this.includeSlotWithCourse);
            this.cmDaySchedule.MenuItems.Add(this.menuIncludeSlotWithCourse);
            this.menuIncludeSlotWithoutCourse.Text = "Include Slot Without Course";
            this.menuIncludeSlotWithoutCourse.Click += new System.EventHandler(this.includeSlotWithoutCourse);
            this.cmDaySchedule.MenuItems.Add(this.menuIncludeSlotWithoutCourse);
            this.menuIncludeAllSlot.Text = "Include All Slot";
            this.menuIncludeAllSlot.Click += new System.EventHandler(this.includeAllSlot);
            this.cmDaySchedule.MenuItems.Add(this.menuIncludeAllSlot);
            this.menuLockSlot.Text = "Lock Slot";
            this.menuLockSlot.Click += new System.EventHandler(this.lockSlot_Click);
            this.cmDaySchedule.MenuItems.Add(this.menuLockSlot);
            this.menuLockRoomSlots.Text = "Lock Room Slots";
            this.menuLockRoomSlots.Click += new System.EventHandler(this.lockRoomSlots_Click);
            this.cmDaySchedule.MenuItems.Add(this.menuLockRoomSlots);
            this.menuLockTimeSlots.Text = "Lock Time Slots";
            this.menuLockTimeSlots.Click += new System.EventHandler(this.lockTimeSlots_Click);
            this.cmDaySchedule.MenuItems.Add(this.menuLockTimeSlots);
            this.menuUnlockSlot.Text = "Unlock Slot";
            this.menuUnlockSlot.Click += new System.EventHandler(this.unlockSlot_Click);
            this.cmDaySchedule.MenuItems.Add(this.menuUnlockSlot);
            this.menuUnlockRoomSlots.Text = "Unlock Room Slots";
            this.menuUnlockRoomSlots.Click += new System.EventHandler(this.unlockRoomSlots_Click);
            this.cmDaySchedule.MenuItems.Add(this.menuUnlockRoomSlots);
            this.menuUnlockTimeSlots.Text = "Unlock Time Slots";
            this.menuUnlockTimeSlots.Click += new System.EventHandler(this.unlockTimeSlots_Click);
            this.cmDaySchedule.MenuItems.Add(this.menuUnlockTimeSlots);
            this.menuMoveSectionOneSlotUp.Text = "Tool Move Section One Slot Up";
            this.menuMoveSectionOneSlotUp.Click += new System.EventHandler(this.ToolMoveSectionOneSlotUp_Click);
            this.cmDaySchedule.MenuItems.Add(this.menuMoveSectionOneSlotUp);
            this.menuMoveSectionOneSlotDown.Text = "Tool Move Section One Slot Down";
            this.menuMoveSectionOneSlotDown.Click += new System.EventHandler(this.ToolMoveSectionOneSlotDown_Click);
            this.cmDaySchedule.MenuItems.Add(this.menuMoveSectionOneSlotDown);
            this.menuMoveSectionUp.Text = "Tool Move Section Up";
            this.menuMoveSectionUp.Click += new System.EventHandler(this.ToolMoveSectionUp_Click);
            this.cmDaySchedule.MenuItems.Add(this.menuMoveSectionUp);
            this.menuItemShowMultipleSlots.Text = "Show Multiple Slots";
            this.menuItemShowMultipleSlots.Click += new System.EventHandler(this.enableShowMultipleEvent);
            this.cmDaySchedule.MenuItems.Add(this.menuItemShowMultipleSlots);
            this.cmDaySchedule.MenuItems.Add(new System.Windows.Forms.MenuItem("Manual Add Course", new System.EventHandler(this.manualAddCourse_Click)));
            this.cmDaySchedule.MenuItems.Add(new System.Windows.Forms.MenuItem("Tool Move Section Down", new System.EventHandler(this.ToolMoveSectionDown_Click)));
            this.cmDaySchedule.MenuItems.Add(new System.Windows.Forms.MenuItem("Exclude All Today", new System.EventHandler(this.excludeAllToday)));
            this.cmDaySchedule.MenuItems.Add(new System.Windows.Forms.MenuItem("Include All Today", new System.EventHandler(this.includeAllToday)));
            this.cmDaySchedule.MenuItems.Add(new System.Windows.Forms.MenuItem("Include All Slots", new System.EventHandler(this.includeAllSlots)));
            this.cmDaySchedule.MenuItems.Add(new System.Windows.Forms.MenuItem("Lock Today Courses", new System.EventHandler(this.lockTodayCourses)));
            this.cmDaySchedule.MenuItems.Add(new System.Windows.Forms.MenuItem("Unlock Today Courses", new System.EventHandler(this.unlockTodayCourses)));
            this.cmDaySchedule.MenuItems.Add(new System.Windows.Forms.MenuItem("Lock All Courses", new System.EventHandler(this.lockAllCourses)));
            this.cmDaySchedule.MenuItems.Add(new System.Windows.Forms.MenuItem("Unlock All Courses", new System.EventHandler(this.unlockAllCourses)));
            this.cmDaySchedule.MenuItems.Add(new System.Windows.Forms.MenuItem("Remove Slot From Event", new System.EventHandler(this.removeSlotFromEvent)));
            this.cmDaySchedule.MenuItems.Add(new System.Windows.Forms.MenuItem("Remove Day From Event", new System.EventHandler(this.removeDayFromEvent)));
            this.cmDaySchedule.MenuItems.Add(new System.Windows.Forms.MenuItem("Remove Room From Event", new System.EventHandler(this.removeRoomFromEvent)));
            this.cmDaySchedule.MenuItems.Add(new System.Windows.Forms.MenuItem("Remove From Whole Table Event", new System.EventHandler(this.removeFromWholeTableEvent)));
            this.cmDaySchedule.MenuItems.Add(new System.Windows.Forms.MenuItem("Remove From Timetable Event", new System.EventHandler(this.removeFromTimetableEvent)));
            this.cmDaySchedule.MenuItems.Add(new System.Windows.Forms.MenuItem("Locate Item At Schedule", new System.EventHandler(this.locateItemAtSchedule)));
            this.cmDaySchedule.MenuItems.Add(new System.Windows.Forms.MenuItem("Exclude Section", new System.EventHandler(this.toolExcludeSection_Click)));
            this.cmDaySchedule.MenuItems.Add(new System.Windows.Forms.MenuItem("Include Section", new System.EventHandler(this.toolIncludeSection_Click)));
            this.cmDaySchedule.MenuItems.Add(new System.Windows.Forms.MenuItem("Highlight Section Clear", new System.EventHandler(this.toolHighlightSectionClear_Click)));
            this.cmDaySchedule.MenuItems.Add(new System.Windows.Forms.MenuItem("Highlight Section Pink", new System.EventHandler(this.toolHighlightSectionPink_Click)));
            this.cmDaySchedule.MenuItems.Add(new System.Windows.Forms.MenuItem("Highlight Section Yellow", new System.EventHandler(this.toolHighlightSectionYellow_Click)));
            this.cmDaySchedule.MenuItems.Add(new System.Windows.Forms.MenuItem("Highlight Section Blue", new System.EventHandler(this.toolHighlightSectionBlue_Click)));
            this.cmDaySchedule.MenuItems.Add(new System.Windows.Forms.MenuItem("Highlight Section Orange", new System.EventHandler(this.toolHighlightSectionOrange_Click)));
            this.cmDaySchedule.MenuItems.Add(new System.Windows.Forms.MenuItem("Highlight Section Green", new System.EventHandler(this.toolHighlightSectionGreen_Click)));
            this.cmDaySchedule.MenuItems.Add(new System.Windows.Forms.MenuItem("Highlight Section Violet", new System.EventHandler(this.toolHighlightSectionViolet_Click)));
            this.cmDaySchedule.MenuItems.Add(new System.Windows.Forms.MenuItem("Highlight Section Purple", new System.EventHandler(this.toolHighlightSectionPurple_Click)));
            this.cmDaySchedule.MenuItems.Add(new System.Windows.Forms.MenuItem("Btn Find Lecturer", new System.EventHandler(this.BtnFindLecturer_Click)));
            //
            // cmRoomTree
            //
            this.cmRoomTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Room Details", new System.EventHandler(this.cmdRoomDetails_Click)));
            this.menuRemoveRoom.Text = "Remove Room";
            this.menuRemoveRoom.Click += new System.EventHandler(this.menuRemoveRoom_Click);
            this.cmRoomTree.MenuItems.Add(this.menuRemoveRoom);
            this.cmRoomTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Hide Room", new System.EventHandler(this.menuHideRoom_Click)));
            this.cmRoomTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Show Room", new System.EventHandler(this.menuShowRoom_Click)));
            this.cmRoomTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Hide Rooms in Group", new System.EventHandler(this.hideRoomsInGroup_Click)));
            this.cmRoomTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Show Rooms in Group", new System.EventHandler(this.showRoomsInGroup_Click)));
            this.cmRoomTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Show All Rooms", new System.EventHandler(this.ShowAllRooms_Click)));
            this.cmRoomTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Hide All Rooms", new System.EventHandler(this.HideAllRooms_Click)));
            this.cmRoomTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Hide/Show Rooms...", new System.EventHandler(this.HideShowFewRooms_Click)));
            this.cmRoomTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Hide/Show Rooms (Menu)...", new System.EventHandler(this.HideShowFewRoomsMenu_Click)));
            //
            // cmRoomList
            //
            this.cmRoomList.MenuItems.Add(new System.Windows.Forms.MenuItem("Edit Room", new System.EventHandler(this.EditRoom_Click)));
            //
            // cmRoomGroupList
            //
            this.cmRoomGroupList.MenuItems.Add(new System.Windows.Forms.MenuItem("Remove from Group", new System.EventHandler(this.removeFromGroup_Click)));
            this.cmRoomGroupList.MenuItems.Add(new System.Windows.Forms.MenuItem("Hide Room", new System.EventHandler(this.roomGroupListHideRoom_Click)));
            //
            // cmCrossCheck
            //
            this.bot.Text = "Edit Cross Check Files...";
            this.bot.Click += new System.EventHandler(this.EditCrossCheckFiles_Click);
            this.cmCrossCheck.MenuItems.Add(this.bot);
            this.menuItemRemoveCrossCheckFile.Text = "Remove Cross Check File";
            this.menuItemRemoveCrossCheckFile.Click += new System.EventHandler(this.RemoveCrossCheckFile_Click);
            this.cmCrossCheck.MenuItems.Add(this.menuItemRemoveCrossCheckFile);
            //
            // cmScheduledList
            //
            this.cmScheduledList.MenuItems.Add(new System.Windows.Forms.MenuItem("Edit Section", new System.EventHandler(this.editScheduledSection_Click)));
            this.cmScheduledList.MenuItems.Add(new System.Windows.Forms.MenuItem("Section Information", new System.EventHandler(this.showScheduledSectionInfo_Click)));
            this.cmScheduledList.MenuItems.Add(new System.Windows.Forms.MenuItem("Locate Section", new System.EventHandler(this.locateScheduledSection_Click)));
            //
            // cmReport
            //
            this.menuItemPrintHeader.Text = "Print Header...";
            this.menuItemPrintHeader.Click += new System.EventHandler(this.openPrintHeaderForm);
            this.cmReport.MenuItems.Add(this.menuItemPrintHeader);
            this.menuItemPrintFooter.Text = "Print Footer...";
            this.menuItemPrintFooter.Click += new System.EventHandler(this.openPrintFooterForm);
            this.cmReport.MenuItems.Add(this.menuItemPrintFooter);
            this.menuItemPrintFont.Text = "Print Font...";
            this.menuItemPrintFont.Click += new System.EventHandler(this.openFontDialog);
            this.cmReport.MenuItems.Add(this.menuItemPrintFont);
            //
            // imageList: blank placeholders for the trees' image indexes (0 to 13) and the drag image (Images[2])
            //
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            for (int i = 0; i < 14; i++)
                this.imageList.Images.Add(new System.Drawing.Bitmap(16, 16));
            //
            // tabControlSchedular
            //
            this.tabControlSchedular.Name = "tabControlSchedular";
            this.tabControlSchedular.Location = new System.Drawing.Point(0, 0);
            this.tabControlSchedular.Size = new System.Drawing.Size(880, 620);
            this.tabControlSchedular.SelectedIndex = 0;
            this.tabControlSchedular.Controls.Add(this.tpTimetable);
            this.tabControlSchedular.Controls.Add(this.tpData);
            this.tabControlSchedular.Controls.Add(this.tpReport);
            this.tabControlSchedular.Controls.Add(this.tpRoomUsage);
            this.tabControlSchedular.Controls.Add(this.tpDayReport);
            //
            // TabDayList
            //
            this.TabDayList.Name = "TabDayList";
            this.TabDayList.Location = new System.Drawing.Point(0, 0);
            this.TabDayList.Size = new System.Drawing.Size(870, 590);
            this.TabDayList.AllowDrop = true;
            //
            // tpTimetable
            //
            this.tpTimetable.Name = "tpTimetable";
            this.tpTimetable.Text = "Timetable";
            this.tpTimetable.Controls.Add(this.TabDayList);
            //
            // tpData
            //
            this.tpData.Name = "tpData";
            this.tpData.Text = "Data";
            this.tpData.Controls.Add(this.CourseTab);
            //
            // tpReport
            //
            this.tpReport.Name = "tpReport";
            this.tpReport.Text = "Report";
            this.tpReport.Controls.Add(this.roomPanel);
            this.tpReport.Controls.Add(this.pnlReportOptions);
            //
            // tpGroups
            //
            this.tpGroups.Name = "tpGroups";
            this.tpGroups.Text = "Group";
            this.tpGroups.Controls.Add(this.toolBarCourseGroupList);
            this.tpGroups.Controls.Add(this.groupTree);
            //
            // tpCourseGroups
            //
            this.tpCourseGroups.Name = "tpCourseGroups";
            this.tpCourseGroups.Text = "Course Group";
            this.tpCourseGroups.Controls.Add(this.toolBarCourseTree);
            this.tpCourseGroups.Controls.Add(this.CourseTreeView);
            //
            // tpCourses
            //
            this.tpCourses.Name = "tpCourses";
            this.tpCourses.Text = "Course";
            this.tpCourses.Controls.Add(this.toolBarCourseList);
            this.tpCourses.Controls.Add(this.courseList);
            //
            // tpLecturers
            //
            this.tpLecturers.Name = "tpLecturers";
            this.tpLecturers.Text = "Lecturer";
            this.tpLecturers.Controls.Add(this.toolBarLecturerList);
            this.tpLecturers.Controls.Add(this.lecturerSectionListView);
            //
            // tpRooms
            //
            this.tpRooms.Name = "tpRooms";
            this.tpRooms.Text = "Room";
            this.tpRooms.Controls.Add(this.toolBarRoomList);
            this.tpRooms.Controls.Add(this.RoomListView);
            //
            // tpSettings
            //
            this.tpSettings.Name = "tpSettings";
            this.tpSettings.Text = "Settings";
            this.tpSettings.Controls.Add(this.pnlSettings);
            //
            // groupTree
            //
            this.groupTree.Name = "groupTree";
            this.groupTree.Location = new System.Drawing.Point(0, 31);
            this.groupTree.Size = new System.Drawing.Size(860, 520);
            this.groupTree.AllowDrop = true;
            this.groupTree.LabelEdit = true;
            this.groupTree.HideSelection = false;
            this.groupTree.ImageList = this.imageList;
            this.groupTree.ContextMenu = this.cmGroupTree;
            this.groupTree.Nodes.Add(new System.Windows.Forms.TreeNode("", 0, 0));
            //
            // CourseTreeView
            //
            this.CourseTreeView.Name = "CourseTreeView";
            this.CourseTreeView.Location = new System.Drawing.Point(0, 51);
            this.CourseTreeView.Size = new System.Drawing.Size(860, 520);
            this.CourseTreeView.AllowDrop = true;
            this.CourseTreeView.LabelEdit = true;
            this.CourseTreeView.HideSelection = false;
            this.CourseTreeView.ImageList = this.imageList;
            this.CourseTreeView.ContextMenu = this.cmCourseTree;
            this.CourseTreeView.Nodes.Add(new System.Windows.Forms.TreeNode("", 0, 0));
            //
            // LecturerTreeView
            //
            this.LecturerTreeView.Name = "LecturerTreeView";
            this.LecturerTreeView.Dock = System.Windows.Forms.DockStyle.Left;
            this.LecturerTreeView.Width = 320;
            this.LecturerTreeView.AllowDrop = true;
            this.LecturerTreeView.LabelEdit = true;
            this.LecturerTreeView.HideSelection = false;
            this.LecturerTreeView.ImageList = this.imageList;
            this.LecturerTreeView.ContextMenu = this.cmRoomTree;
            this.LecturerTreeView.Nodes.Add(new System.Windows.Forms.TreeNode("Room List", 0, 0));
            //
            // courseList
            //
            this.courseList.Name = "courseList";
            this.courseList.View = System.Windows.Forms.View.Details;
            this.courseList.FullRowSelect = true;
            this.courseList.HideSelection = false;
            this.courseList.MultiSelect = false;
            this.courseList.ContextMenu = this.cmCourseList;
            this.courseList.Columns.Add(this.classCode);
            this.courseList.Columns.Add(this.courseCode);
            this.courseList.Columns.Add(this.courseName);
            this.courseList.Columns.Add(this.type);
            this.courseList.Columns.Add(this.roomType);
            this.courseList.Columns.Add(this.lecturer);
            this.courseList.Columns.Add(this.sizOfClass);
            this.courseList.Columns.Add(this.duration);
            this.courseList.Columns.Add(this.frequency);
            this.courseList.Location = new System.Drawing.Point(0, 42);
            this.courseList.Size = new System.Drawing.Size(860, 420);
            //
            // lecturerSectionListView
            //
            this.lecturerSectionListView.Name = "lecturerSectionListView";
            this.lecturerSectionListView.View = System.Windows.Forms.View.Details;
            this.lecturerSectionListView.FullRowSelect = true;
            this.lecturerSectionListView.HideSelection = false;
            this.lecturerSectionListView.MultiSelect = false;
            this.lecturerSectionListView.ContextMenu = this.cmLecturerList;
            this.lecturerSectionListView.Columns.Add("No", 100);
            this.lecturerSectionListView.Columns.Add("Lecturer", 100);
            this.lecturerSectionListView.Columns.Add("Course", 100);
            this.lecturerSectionListView.Columns.Add("Section", 100);
            this.lecturerSectionListView.Location = new System.Drawing.Point(0, 42);
            this.lecturerSectionListView.Size = new System.Drawing.Size(860, 530);
            //
            // roomDetailView
            //
            this.roomDetailView.Name = "roomDetailView";
            this.roomDetailView.View = System.Windows.Forms.View.Details;
            this.roomDetailView.FullRowSelect = true;
            this.roomDetailView.HideSelection = false;
            this.roomDetailView.MultiSelect = false;
            this.roomDetailView.Columns.Add(this.rhRoomCode);
            this.roomDetailView.Columns.Add(this.rhRoomType);
            this.roomDetailView.Columns.Add(this.rhRoomName);
            this.roomDetailView.Columns.Add(this.rhCapacity);
            this.roomDetailView.Columns.Add(this.rhDescribe);
            this.roomDetailView.Columns.Add(this.rhState);
            this.roomDetailView.Columns.Add(this.rhDescription);
            this.roomDetailView.Location = new System.Drawing.Point(0, 35);
            this.roomDetailView.Size = new System.Drawing.Size(860, 260);
            //
            // lecturerListView
            //
            this.lecturerListView.Name = "lecturerListView";
            this.lecturerListView.View = System.Windows.Forms.View.Details;
            this.lecturerListView.FullRowSelect = true;
            this.lecturerListView.HideSelection = false;
            this.lecturerListView.MultiSelect = false;
            this.lecturerListView.Columns.Add(this.lhClassCode);
            this.lecturerListView.Columns.Add(this.lhLecturer);
            this.lecturerListView.Columns.Add(this.lhCourseList);
            this.lecturerListView.Columns.Add(this.lhTimeCount);
            this.lecturerListView.Columns.Add(this.lhRoomCount);
            this.lecturerListView.Location = new System.Drawing.Point(0, 300);
            this.lecturerListView.Size = new System.Drawing.Size(860, 260);
            //
            // BreakTimeList
            //
            this.BreakTimeList.Name = "BreakTimeList";
            this.BreakTimeList.View = System.Windows.Forms.View.Details;
            this.BreakTimeList.FullRowSelect = true;
            this.BreakTimeList.HideSelection = false;
            this.BreakTimeList.MultiSelect = false;
            this.BreakTimeList.Columns.Add("Start", 100);
            this.BreakTimeList.Columns.Add("End", 100);
            this.BreakTimeList.Columns.Add("Day", 100);
            this.BreakTimeList.Columns.Add("Description", 100);
            this.BreakTimeList.Location = new System.Drawing.Point(150, 309);
            this.BreakTimeList.Size = new System.Drawing.Size(610, 90);
            //
            // crossCheckFileList
            //
            this.crossCheckFileList.Name = "crossCheckFileList";
            this.crossCheckFileList.View = System.Windows.Forms.View.Details;
            this.crossCheckFileList.FullRowSelect = true;
            this.crossCheckFileList.HideSelection = false;
            this.crossCheckFileList.MultiSelect = false;
            this.crossCheckFileList.ContextMenu = this.cmCrossCheck;
            this.crossCheckFileList.Columns.Add("Timetable", 100);
            this.crossCheckFileList.Columns.Add("Date Created", 100);
            this.crossCheckFileList.Location = new System.Drawing.Point(150, 570);
            this.crossCheckFileList.Size = new System.Drawing.Size(610, 80);
            //
            // groupRoomListView
            //
            this.groupRoomListView.Name = "groupRoomListView";
            this.groupRoomListView.View = System.Windows.Forms.View.Details;
            this.groupRoomListView.FullRowSelect = true;
            this.groupRoomListView.HideSelection = false;
            this.groupRoomListView.MultiSelect = false;
            this.groupRoomListView.ContextMenu = this.cmRoomGroupList;
            this.groupRoomListView.Columns.Add("Room Code", 100);
            this.groupRoomListView.Columns.Add("Room Name", 100);
            this.groupRoomListView.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // failureList
            //
            this.failureList.Name = "failureList";
            this.failureList.View = System.Windows.Forms.View.Details;
            this.failureList.FullRowSelect = true;
            this.failureList.HideSelection = false;
            this.failureList.MultiSelect = false;
            this.failureList.ContextMenu = this.cmScheduledList;
            this.failureList.Columns.Add("No", 40);
            this.failureList.Columns.Add("Course", 70);
            this.failureList.Columns.Add("Course Name", 100);
            this.failureList.Columns.Add("Section", 60);
            this.failureList.Columns.Add("Reason", 200);
            this.failureList.Location = new System.Drawing.Point(5, 225);
            this.failureList.Size = new System.Drawing.Size(255, 200);
            //
            // archivedFailureList
            //
            this.archivedFailureList.Name = "archivedFailureList";
            this.archivedFailureList.View = System.Windows.Forms.View.Details;
            this.archivedFailureList.FullRowSelect = true;
            this.archivedFailureList.HideSelection = false;
            this.archivedFailureList.MultiSelect = false;
            this.archivedFailureList.Columns.Add("Section", 100);
            this.archivedFailureList.Columns.Add("Slot", 100);
            this.archivedFailureList.Location = new System.Drawing.Point(265, 225);
            this.archivedFailureList.Size = new System.Drawing.Size(255, 200);
            //
            // failureListBackup
            //
            this.failureListBackup.Name = "failureListBackup";
            this.failureListBackup.View = System.Windows.Forms.View.Details;
            this.failureListBackup.FullRowSelect = true;
            this.failureListBackup.HideSelection = false;
            this.failureListBackup.MultiSelect = false;
            this.failureListBackup.Columns.Add("Section", 100);
            this.failureListBackup.Columns.Add("Slot", 100);
            this.failureListBackup.Location = new System.Drawing.Point(5, 430);
            this.failureListBackup.Size = new System.Drawing.Size(255, 100);
            this.failureListBackup.Visible = false;
            //
            // timeListView
            //
            this.timeListView.Name = "timeListView";
            this.timeListView.View = System.Windows.Forms.View.Details;
            this.timeListView.FullRowSelect = true;
            this.timeListView.HideSelection = false;
            this.timeListView.MultiSelect = false;
            this.timeListView.Columns.Add("Day", 100);
            this.timeListView.Columns.Add("Time", 100);
            this.timeListView.Location = new System.Drawing.Point(460, 167);
            this.timeListView.Size = new System.Drawing.Size(300, 80);
            //
            // lecturerGridView
            //
            this.lecturerGridView.Name = "lecturerGridView";
            this.lecturerGridView.View = System.Windows.Forms.View.Details;
            this.lecturerGridView.FullRowSelect = true;
            this.lecturerGridView.HideSelection = false;
            this.lecturerGridView.MultiSelect = false;
            this.lecturerGridView.Columns.Add("Lecturer", 100);
            this.lecturerGridView.Columns.Add("Workload", 100);
            this.lecturerGridView.Location = new System.Drawing.Point(5, 40);
            this.lecturerGridView.Size = new System.Drawing.Size(525, 225);
            //
            // roomListView
            //
            this.roomListView.Name = "roomListView";
            this.roomListView.View = System.Windows.Forms.View.Details;
            this.roomListView.FullRowSelect = true;
            this.roomListView.HideSelection = false;
            this.roomListView.MultiSelect = false;
            this.roomListView.Columns.Add("Room", 100);
            this.roomListView.Columns.Add("Usage", 100);
            this.roomListView.Location = new System.Drawing.Point(5, 40);
            this.roomListView.Size = new System.Drawing.Size(525, 225);
            //
            // sectionInGroup
            //
            this.sectionInGroup.Name = "sectionInGroup";
            this.sectionInGroup.View = System.Windows.Forms.View.Details;
            this.sectionInGroup.FullRowSelect = true;
            this.sectionInGroup.HideSelection = false;
            this.sectionInGroup.MultiSelect = false;
            this.sectionInGroup.Columns.Add("Section", 100);
            this.sectionInGroup.Columns.Add("Course", 100);
            this.sectionInGroup.Location = new System.Drawing.Point(5, 70);
            this.sectionInGroup.Size = new System.Drawing.Size(300, 480);
            //
            // constraintList
            //
            this.constraintList.Name = "constraintList";
            this.constraintList.View = System.Windows.Forms.View.Details;
            this.constraintList.FullRowSelect = true;
            this.constraintList.HideSelection = false;
            this.constraintList.MultiSelect = false;
            this.constraintList.Columns.Add(this.RoomHeader);
            this.constraintList.Location = new System.Drawing.Point(5, 70);
            this.constraintList.Size = new System.Drawing.Size(515, 150);
            //
            // classCode
            //
            this.classCode.Text = "No";
            this.classCode.Width = 80;
            //
            // courseCode
            //
            this.courseCode.Text = "Code";
            this.courseCode.Width = 80;
            //
            // courseName
            //
            this.courseName.Text = "Course Name";
            this.courseName.Width = 80;
            //
            // lecturer
            //
            this.lecturer.Text = "Lecturer";
            this.lecturer.Width = 80;
            //
            // roomType
            //
            this.roomType.Text = "Room Type";
            this.roomType.Width = 80;
            //
            // sizOfClass
            //
            this.sizOfClass.Text = "Size";
            this.sizOfClass.Width = 80;
            //
            // duration
            //
            this.duration.Text = "Duration";
            this.duration.Width = 80;
            //
            // frequency
            //
            this.frequency.Text = "Frequency";
            this.frequency.Width = 80;
            //
            // type
            //
            this.type.Text = "Section";
            this.type.Width = 80;
            //
            // describe
            //
            this.describe.Text = "Description";
            this.describe.Width = 80;
            //
            // lhClassCode
            //
            this.lhClassCode.Text = "No";
            this.lhClassCode.Width = 100;
            //
            // lhLecturer
            //
            this.lhLecturer.Text = "Lecturer";
            this.lhLecturer.Width = 100;
            //
            // lhCourseList
            //
            this.lhCourseList.Text = "Courses";
            this.lhCourseList.Width = 100;
            //
            // lhTimeCount
            //
            this.lhTimeCount.Text = "Time";
            this.lhTimeCount.Width = 100;
            //
            // lhRoomCount
            //
            this.lhRoomCount.Text = "Rooms";
            this.lhRoomCount.Width = 100;
            //
            // rhRoomCode
            //
            this.rhRoomCode.Text = "No";
            this.rhRoomCode.Width = 100;
            //
            // rhRoomType
            //
            this.rhRoomType.Text = "Lecturer";
            this.rhRoomType.Width = 100;
            //
            // rhRoomName
            //
            this.rhRoomName.Text = "Course";
            this.rhRoomName.Width = 100;
            //
            // rhCapacity
            //
            this.rhCapacity.Text = "Section";
            this.rhCapacity.Width = 100;
            //
            // rhDescribe
            //
            this.rhDescribe.Text = "Day";
            this.rhDescribe.Width = 100;
            //
            // rhState
            //
            this.rhState.Text = "Time";
            this.rhState.Width = 100;
            //
            // rhDescription
            //
            this.rhDescription.Text = "Total";
            this.rhDescription.Width = 100;
            //
            // RoomHeader
            //
            this.RoomHeader.Text = "Room";
            this.RoomHeader.Width = 300;
            //
            // toolBarCourseGroupList
            //
            this.toolBarCourseGroupList.Name = "toolBarCourseGroupList";
            this.toolBarCourseGroupList.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.toolBarCourseGroupList.ShowToolTips = true;
            this.toolBarCourseGroupList.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.toolBarCourseGroupList.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolBarCourseGroupList.Buttons.Add(new System.Windows.Forms.ToolBarButton("Add Group"));
            this.toolBarCourseGroupList.Buttons.Add(new System.Windows.Forms.ToolBarButton("Add Course"));
            this.toolBarCourseGroupList.Buttons.Add(new System.Windows.Forms.ToolBarButton("Edit"));
            this.toolBarCourseGroupList.Buttons.Add(new System.Windows.Forms.ToolBarButton("Delete"));
            this.toolBarCourseGroupList.Buttons.Add(new System.Windows.Forms.ToolBarButton("Refresh"));
            this.toolBarCourseGroupList.Buttons.Add(new System.Windows.Forms.ToolBarButton("Expand All"));
            //
            // toolBarCourseList
            //
            this.toolBarCourseList.Name = "toolBarCourseList";
            this.toolBarCourseList.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.toolBarCourseList.ShowToolTips = true;
            this.toolBarCourseList.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.toolBarCourseList.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolBarCourseList.Buttons.Add(new System.Windows.Forms.ToolBarButton("Add"));
            this.toolBarCourseList.Buttons.Add(new System.Windows.Forms.ToolBarButton("Edit"));
            this.toolBarCourseList.Buttons.Add(new System.Windows.Forms.ToolBarButton("Calculate"));
            this.toolBarCourseList.Buttons.Add(new System.Windows.Forms.ToolBarButton("Show Lecturer"));
            this.toolBarCourseList.Buttons.Add(new System.Windows.Forms.ToolBarButton("Hide Lecturer"));
            //
            // toolBarCourseTree
            //
            this.toolBarCourseTree.Name = "toolBarCourseTree";
            this.toolBarCourseTree.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.toolBarCourseTree.ShowToolTips = true;
            this.toolBarCourseTree.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.toolBarCourseTree.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolBarCourseTree.Buttons.Add(new System.Windows.Forms.ToolBarButton("Add Course"));
            this.toolBarCourseTree.Buttons.Add(new System.Windows.Forms.ToolBarButton("Edit"));
            this.toolBarCourseTree.Buttons.Add(new System.Windows.Forms.ToolBarButton("Delete"));
            this.toolBarCourseTree.Buttons.Add(new System.Windows.Forms.ToolBarButton("Add Group"));
            this.toolBarCourseTree.Buttons.Add(new System.Windows.Forms.ToolBarButton("Refresh"));
            this.toolBarCourseTree.Buttons.Add(new System.Windows.Forms.ToolBarButton("Expand All"));
            //
            // toolBarLecturerList
            //
            this.toolBarLecturerList.Name = "toolBarLecturerList";
            this.toolBarLecturerList.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.toolBarLecturerList.ShowToolTips = true;
            this.toolBarLecturerList.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.toolBarLecturerList.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolBarLecturerList.Buttons.Add(new System.Windows.Forms.ToolBarButton("Add"));
            this.toolBarLecturerList.Buttons.Add(new System.Windows.Forms.ToolBarButton("Reset Preferences"));
            this.toolBarLecturerList.Buttons.Add(new System.Windows.Forms.ToolBarButton("Move Up"));
            this.toolBarLecturerList.Buttons.Add(new System.Windows.Forms.ToolBarButton("Refresh"));
            //
            // toolBarRoomList
            //
            this.toolBarRoomList.Name = "toolBarRoomList";
            this.toolBarRoomList.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.toolBarRoomList.ShowToolTips = true;
            this.toolBarRoomList.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.toolBarRoomList.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolBarRoomList.Buttons.Add(new System.Windows.Forms.ToolBarButton("Room Management"));
            this.toolBarRoomList.Buttons.Add(new System.Windows.Forms.ToolBarButton("Add Group"));
            this.toolBarRoomList.Buttons.Add(new System.Windows.Forms.ToolBarButton("Remove"));
            this.toolBarRoomList.Buttons.Add(new System.Windows.Forms.ToolBarButton("Remove All"));
            this.toolBarRoomList.Buttons.Add(new System.Windows.Forms.ToolBarButton("Expand"));
            this.toolBarRoomList.Buttons.Add(new System.Windows.Forms.ToolBarButton("Refresh"));
            //
            // groupRequirementPanel
            //
            this.groupRequirementPanel.Name = "groupRequirementPanel";
            this.groupRequirementPanel.Location = new System.Drawing.Point(0, 0);
            this.groupRequirementPanel.Size = new System.Drawing.Size(860, 560);
            this.groupRequirementPanel.AutoScroll = true;
            this.groupRequirementPanel.Controls.Add(this.sectionInGroup);
            this.groupRequirementPanel.Controls.Add(this.groupList);
            //
            // groupList
            //
            this.groupList.Name = "groupList";
            this.groupList.Location = new System.Drawing.Point(320, 5);
            this.groupList.Size = new System.Drawing.Size(530, 550);
            this.groupList.Controls.Add(this.requirement);
            this.groupList.Controls.Add(this.constraintList);
            this.groupList.Controls.Add(this.failureList);
            this.groupList.Controls.Add(this.archivedFailureList);
            this.groupList.Controls.Add(this.failureListBackup);
            //
            // roomPanel
            //
            this.roomPanel.Name = "roomPanel";
            this.roomPanel.Location = new System.Drawing.Point(0, 0);
            this.roomPanel.Size = new System.Drawing.Size(560, 590);
            this.roomPanel.Controls.Add(this.lecturerToolBar);
            this.roomPanel.Controls.Add(this.roomToolBar);
            this.roomPanel.Controls.Add(this.lecturerListRoomListSplitter);
            //
            // lecturerToolBar
            //
            this.lecturerToolBar.Name = "lecturerToolBar";
            this.lecturerToolBar.Location = new System.Drawing.Point(5, 5);
            this.lecturerToolBar.Size = new System.Drawing.Size(540, 270);
            this.lecturerToolBar.Controls.Add(this.lecturerGridView);
            //
            // roomToolBar
            //
            this.roomToolBar.Name = "roomToolBar";
            this.roomToolBar.Location = new System.Drawing.Point(5, 280);
            this.roomToolBar.Size = new System.Drawing.Size(540, 270);
            this.roomToolBar.Controls.Add(this.roomListView);
            //
            // pnlRoomUsage
            //
            this.pnlRoomUsage.Name = "pnlRoomUsage";
            this.pnlRoomUsage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRoomUsage.AutoScroll = true;
            //
            // pnlDayReport
            //
            this.pnlDayReport.Name = "pnlDayReport";
            this.pnlDayReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDayReport.AutoScroll = true;
            //
            // pnlRoomDetails
            //
            this.pnlRoomDetails.Name = "pnlRoomDetails";
            this.pnlRoomDetails.Location = new System.Drawing.Point(10, 20);
            this.pnlRoomDetails.Size = new System.Drawing.Size(400, 170);
            this.pnlRoomDetails.Controls.Add(this.lblRoomCode);
            this.pnlRoomDetails.Controls.Add(this.lblRoomName);
            this.pnlRoomDetails.Controls.Add(this.lblRoomType);
            this.pnlRoomDetails.Controls.Add(this.lblRoomCapacity);
            this.pnlRoomDetails.Controls.Add(this.lblRoomVisibility);
            this.pnlRoomDetails.Controls.Add(this.btnHideShowRoom);
            //
            // pnlRoomGroupDetails
            //
            this.pnlRoomGroupDetails.Name = "pnlRoomGroupDetails";
            this.pnlRoomGroupDetails.Location = new System.Drawing.Point(10, 20);
            this.pnlRoomGroupDetails.Size = new System.Drawing.Size(400, 300);
            this.pnlRoomGroupDetails.Visible = false;
            this.pnlRoomGroupDetails.Controls.Add(this.groupRoomListView);
            //
            // pnlAdvancedOption
            //
            this.pnlAdvancedOption.Name = "pnlAdvancedOption";
            this.pnlAdvancedOption.Location = new System.Drawing.Point(5, 1177);
            this.pnlAdvancedOption.Size = new System.Drawing.Size(280, 44);
            this.pnlAdvancedOption.Controls.Add(this.rbLeft);
            //
            // pnlRoomOption
            //
            this.pnlRoomOption.Name = "pnlRoomOption";
            this.pnlRoomOption.Location = new System.Drawing.Point(5, 272);
            this.pnlRoomOption.Size = new System.Drawing.Size(280, 20);
            //
            // pnlSettings
            //
            this.pnlSettings.Name = "pnlSettings";
            this.pnlSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSettings.AutoScroll = true;
            this.pnlSettings.Controls.Add(this.StartHour);
            this.pnlSettings.Controls.Add(this.StartMinute);
            this.pnlSettings.Controls.Add(this.StartAMPM);
            this.pnlSettings.Controls.Add(this.EndHour);
            this.pnlSettings.Controls.Add(this.EndMinute);
            this.pnlSettings.Controls.Add(this.EndAMPM);
            this.pnlSettings.Controls.Add(this.DurationHour);
            this.pnlSettings.Controls.Add(this.DurationMinute);
            this.pnlSettings.Controls.Add(this.IntervalHour);
            this.pnlSettings.Controls.Add(this.IntervalMinute);
            this.pnlSettings.Controls.Add(this.AllDayMonday);
            this.pnlSettings.Controls.Add(this.AllDayTuesday);
            this.pnlSettings.Controls.Add(this.AllDayWednesday);
            this.pnlSettings.Controls.Add(this.AllDayThursday);
            this.pnlSettings.Controls.Add(this.AllDayFriday);
            this.pnlSettings.Controls.Add(this.AllDaySaturday);
            this.pnlSettings.Controls.Add(this.AllDaySunday);
            this.pnlSettings.Controls.Add(this.CustomSetting);
            this.pnlSettings.Controls.Add(this.CustomDateFrom);
            this.pnlSettings.Controls.Add(this.CustomDateTo);
            this.pnlSettings.Controls.Add(this.cmdAddCustomDay);
            this.pnlSettings.Controls.Add(this.CustomDate);
            this.pnlSettings.Controls.Add(this.timeListView);
            this.pnlSettings.Controls.Add(this.BreakStartHour);
            this.pnlSettings.Controls.Add(this.BreakStartMinute);
            this.pnlSettings.Controls.Add(this.BreakStartAMPM);
            this.pnlSettings.Controls.Add(this.BreakEndHour);
            this.pnlSettings.Controls.Add(this.BreakEndMinute);
            this.pnlSettings.Controls.Add(this.BreakEndAMPM);
            this.pnlSettings.Controls.Add(this.cbBreakDay);
            this.pnlSettings.Controls.Add(this.txtBreakDescription);
            this.pnlSettings.Controls.Add(this.btnAddBreak);
            this.pnlSettings.Controls.Add(this.btnRemoveBreak);
            this.pnlSettings.Controls.Add(this.BreakTimeList);
            this.pnlSettings.Controls.Add(this.grpLecturerConflict);
            this.pnlSettings.Controls.Add(this.grpQuality);
            this.pnlSettings.Controls.Add(this.NumAttempt);
            this.pnlSettings.Controls.Add(this.DoNotCrossCheck);
            this.pnlSettings.Controls.Add(this.btnCreateSchedule);
            this.pnlSettings.Controls.Add(this.crossCheckFileList);
            this.pnlSettings.Controls.Add(this.lblProcessing);
            this.pnlSettings.Controls.Add(this.scheduleProgressBar);
            this.pnlSettings.Controls.Add(this.lblBestPenalty);
            this.pnlSettings.Controls.Add(this.lblElapsedTime);
            this.pnlSettings.Controls.Add(this.lblTraceInfo);
            this.pnlSettings.Controls.Add(this.lblCrossCheckStatus);
            this.pnlSettings.Controls.Add(new System.Windows.Forms.Label() { Text = "Start time", Location = new System.Drawing.Point(5, 8), AutoSize = true });
            this.pnlSettings.Controls.Add(new System.Windows.Forms.Label() { Text = "End time", Location = new System.Drawing.Point(5, 35), AutoSize = true });
            this.pnlSettings.Controls.Add(new System.Windows.Forms.Label() { Text = "Duration per slot (h, m)", Location = new System.Drawing.Point(5, 62), AutoSize = true });
            this.pnlSettings.Controls.Add(new System.Windows.Forms.Label() { Text = "Interval between slots (h, m)", Location = new System.Drawing.Point(5, 89), AutoSize = true });
            this.pnlSettings.Controls.Add(new System.Windows.Forms.Label() { Text = "Days", Location = new System.Drawing.Point(5, 116), AutoSize = true });
            this.pnlSettings.Controls.Add(new System.Windows.Forms.Label() { Text = "Custom dates", Location = new System.Drawing.Point(5, 143), AutoSize = true });
            this.pnlSettings.Controls.Add(new System.Windows.Forms.Label() { Text = "Break (start, end, day, title)", Location = new System.Drawing.Point(5, 258), AutoSize = true });
            this.pnlSettings.Controls.Add(new System.Windows.Forms.Label() { Text = "Attempts", Location = new System.Drawing.Point(5, 543), AutoSize = true });
            this.pnlSettings.Controls.Add(new System.Windows.Forms.Label() { Text = "Cross check files", Location = new System.Drawing.Point(5, 570), AutoSize = true });
            //
            // pnlReportOptions
            //
            this.pnlReportOptions.Name = "pnlReportOptions";
            this.pnlReportOptions.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlReportOptions.Width = 310;
            this.pnlReportOptions.AutoScroll = true;
            this.pnlReportOptions.ContextMenu = this.cmReport;
            this.pnlReportOptions.Controls.Add(this.rbLecturerBased);
            this.pnlReportOptions.Controls.Add(this.rbRoomBased);
            this.pnlReportOptions.Controls.Add(this.rbCourseBased);
            this.pnlReportOptions.Controls.Add(this.grpLecturerBasedOption);
            this.pnlReportOptions.Controls.Add(this.grpRoomBasedOption);
            this.pnlReportOptions.Controls.Add(this.pnlRoomOption);
            this.pnlReportOptions.Controls.Add(this.grpTitleLabel);
            this.pnlReportOptions.Controls.Add(this.grpInclude);
            this.pnlReportOptions.Controls.Add(this.chkIncludeSection);
            this.pnlReportOptions.Controls.Add(this.grpIncludeSection);
            this.pnlReportOptions.Controls.Add(this.chkIncludeMergeSection);
            this.pnlReportOptions.Controls.Add(this.chkPrintMergePage);
            this.pnlReportOptions.Controls.Add(this.chkMergeOption);
            this.pnlReportOptions.Controls.Add(this.chkPrintMergeSymbol);
            this.pnlReportOptions.Controls.Add(this.chkIncludeSummary);
            this.pnlReportOptions.Controls.Add(this.grpSummaryField);
            this.pnlReportOptions.Controls.Add(this.chkGroupSimilarCourse);
            this.pnlReportOptions.Controls.Add(this.chkDrawSummaryBox);
            this.pnlReportOptions.Controls.Add(this.chkIncludeUnassignSection);
            this.pnlReportOptions.Controls.Add(this.chkPrintLecturerNote);
            this.pnlReportOptions.Controls.Add(this.txtLecturerTitle);
            this.pnlReportOptions.Controls.Add(this.chkPrintCustomerHeader);
            this.pnlReportOptions.Controls.Add(this.chkPrintCustomerFooter);
            this.pnlReportOptions.Controls.Add(this.chkPrintNumberPageNumber);
            this.pnlReportOptions.Controls.Add(this.chkPrintBreak);
            this.pnlReportOptions.Controls.Add(this.lblLanguage);
            this.pnlReportOptions.Controls.Add(this.cbLanguage);
            this.pnlReportOptions.Controls.Add(this.pnlAdvancedOption);
            this.pnlReportOptions.Controls.Add(this.chkNoteTitle);
            this.pnlReportOptions.Controls.Add(this.lblNoteTitle);
            this.pnlReportOptions.Controls.Add(this.txtNoteTitle);
            this.pnlReportOptions.Controls.Add(this.chkColorize);
            this.pnlReportOptions.Controls.Add(this.chkColorizeText);
            this.pnlReportOptions.Controls.Add(this.chkRoomOrder);
            this.pnlReportOptions.Controls.Add(this.chkMergeLecturer);
            this.pnlReportOptions.Controls.Add(this.chkMergeByDay);
            this.pnlReportOptions.Controls.Add(this.chkMergeRoom);
            this.pnlReportOptions.Controls.Add(this.chkMergeCourseGroup);
            this.pnlReportOptions.Controls.Add(this.cbMergeByDay);
            this.pnlReportOptions.Controls.Add(this.chkNoGroupingRow);
            this.pnlReportOptions.Controls.Add(this.chkOutputByGroup);
            this.pnlReportOptions.Controls.Add(this.chkGroupOption);
            this.pnlReportOptions.Controls.Add(this.chkOutputOption);
            this.pnlReportOptions.Controls.Add(this.chkOutputOptionA);
            this.pnlReportOptions.Controls.Add(this.chkOutputOptionB);
            this.pnlReportOptions.Controls.Add(this.btnHideShow);
            this.pnlReportOptions.Controls.Add(this.btnSelectField);
            this.pnlReportOptions.Controls.Add(this.btnPrint);
            this.pnlReportOptions.Controls.Add(this.btnSavePdf);
            this.pnlReportOptions.Controls.Add(this.btnPrintSetup);
            this.pnlReportOptions.Controls.Add(this.lblFullVersionText);
            this.pnlReportOptions.Controls.Add(this.lblFullVersionTextInBrackets);
            this.pnlReportOptions.Controls.Add(this.lblFullVersionNotice);
            //
            // requirement
            //
            this.requirement.Name = "requirement";
            this.requirement.Text = "Requirement";
            this.requirement.Location = new System.Drawing.Point(5, 5);
            this.requirement.Size = new System.Drawing.Size(515, 60);
            //
            // grpRoomTreeDetails
            //
            this.grpRoomTreeDetails.Name = "grpRoomTreeDetails";
            this.grpRoomTreeDetails.Text = "Room Details";
            this.grpRoomTreeDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpRoomTreeDetails.Controls.Add(this.pnlRoomDetails);
            this.grpRoomTreeDetails.Controls.Add(this.pnlRoomGroupDetails);
            this.grpRoomTreeDetails.Controls.Add(this.chkShowRoomCode);
            this.grpRoomTreeDetails.Controls.Add(this.chkShowRoomName);
            this.grpRoomTreeDetails.Controls.Add(this.chkShowCapacity);
            //
            // grpIncludeSection
            //
            this.grpIncludeSection.Name = "grpIncludeSection";
            this.grpIncludeSection.Text = "Include Section";
            this.grpIncludeSection.Location = new System.Drawing.Point(5, 489);
            this.grpIncludeSection.Size = new System.Drawing.Size(280, 116);
            this.grpIncludeSection.Controls.Add(this.rbIncludeCode);
            this.grpIncludeSection.Controls.Add(this.rbShowCourseCode);
            this.grpIncludeSection.Controls.Add(this.rbShowCourseName);
            this.grpIncludeSection.Controls.Add(this.chkNewLine);
            //
            // grpLecturerBasedOption
            //
            this.grpLecturerBasedOption.Name = "grpLecturerBasedOption";
            this.grpLecturerBasedOption.Text = "Lecturer Options";
            this.grpLecturerBasedOption.Location = new System.Drawing.Point(5, 80);
            this.grpLecturerBasedOption.Size = new System.Drawing.Size(280, 116);
            this.grpLecturerBasedOption.Controls.Add(this.rbFullSummary);
            this.grpLecturerBasedOption.Controls.Add(this.rbLecturerRoom);
            this.grpLecturerBasedOption.Controls.Add(this.rbCourseOnly);
            this.grpLecturerBasedOption.Controls.Add(this.chkPrintByGroup);
            //
            // grpRoomBasedOption
            //
            this.grpRoomBasedOption.Name = "grpRoomBasedOption";
            this.grpRoomBasedOption.Text = "Room Options";
            this.grpRoomBasedOption.Location = new System.Drawing.Point(5, 200);
            this.grpRoomBasedOption.Size = new System.Drawing.Size(280, 68);
            this.grpRoomBasedOption.Controls.Add(this.rbShowRoomCode);
            this.grpRoomBasedOption.Controls.Add(this.rbShowRoomName);
            //
            // grpSummaryField
            //
            this.grpSummaryField.Name = "grpSummaryField";
            this.grpSummaryField.Text = "Summary Fields";
            this.grpSummaryField.Location = new System.Drawing.Point(5, 734);
            this.grpSummaryField.Size = new System.Drawing.Size(280, 164);
            this.grpSummaryField.Controls.Add(this.chkSummaryCourseName);
            this.grpSummaryField.Controls.Add(this.chkSummaryClasssGroup);
            this.grpSummaryField.Controls.Add(this.chkSummaryGroupOption);
            this.grpSummaryField.Controls.Add(this.chkOtherField);
            this.grpSummaryField.Controls.Add(this.chkSeparate);
            this.grpSummaryField.Controls.Add(this.chkOtherFieldOption);
            //
            // grpTitleLabel
            //
            this.grpTitleLabel.Name = "grpTitleLabel";
            this.grpTitleLabel.Text = "Lecturer Label";
            this.grpTitleLabel.Location = new System.Drawing.Point(5, 296);
            this.grpTitleLabel.Size = new System.Drawing.Size(280, 92);
            this.grpTitleLabel.Controls.Add(this.rbUseShortName);
            this.grpTitleLabel.Controls.Add(this.rbUseLongName);
            this.grpTitleLabel.Controls.Add(this.rbUseBothName);
            //
            // lecturerListRoomListSplitter
            //
            this.lecturerListRoomListSplitter.Name = "lecturerListRoomListSplitter";
            this.lecturerListRoomListSplitter.Dock = System.Windows.Forms.DockStyle.Bottom;
            //
            // StartHour
            //
            this.StartHour.Name = "StartHour";
            this.StartHour.Maximum = 23;
            this.StartHour.Location = new System.Drawing.Point(150, 5);
            this.StartHour.Size = new System.Drawing.Size(55, 22);
            //
            // StartMinute
            //
            this.StartMinute.Name = "StartMinute";
            this.StartMinute.Maximum = 59;
            this.StartMinute.Location = new System.Drawing.Point(210, 5);
            this.StartMinute.Size = new System.Drawing.Size(55, 22);
            //
            // EndHour
            //
            this.EndHour.Name = "EndHour";
            this.EndHour.Maximum = 23;
            this.EndHour.Location = new System.Drawing.Point(150, 32);
            this.EndHour.Size = new System.Drawing.Size(55, 22);
            //
            // EndMinute
            //
            this.EndMinute.Name = "EndMinute";
            this.EndMinute.Maximum = 59;
            this.EndMinute.Location = new System.Drawing.Point(210, 32);
            this.EndMinute.Size = new System.Drawing.Size(55, 22);
            //
            // DurationHour
            //
            this.DurationHour.Name = "DurationHour";
            this.DurationHour.Maximum = 23;
            this.DurationHour.Location = new System.Drawing.Point(150, 59);
            this.DurationHour.Size = new System.Drawing.Size(55, 22);
            //
            // DurationMinute
            //
            this.DurationMinute.Name = "DurationMinute";
            this.DurationMinute.Maximum = 59;
            this.DurationMinute.Location = new System.Drawing.Point(210, 59);
            this.DurationMinute.Size = new System.Drawing.Size(55, 22);
            //
            // IntervalHour
            //
            this.IntervalHour.Name = "IntervalHour";
            this.IntervalHour.Maximum = 23;
            this.IntervalHour.Location = new System.Drawing.Point(150, 86);
            this.IntervalHour.Size = new System.Drawing.Size(55, 22);
            //
            // IntervalMinute
            //
            this.IntervalMinute.Name = "IntervalMinute";
            this.IntervalMinute.Maximum = 59;
            this.IntervalMinute.Location = new System.Drawing.Point(210, 86);
            this.IntervalMinute.Size = new System.Drawing.Size(55, 22);
            //
            // BreakStartHour
            //
            this.BreakStartHour.Name = "BreakStartHour";
            this.BreakStartHour.Maximum = 23;
            this.BreakStartHour.Location = new System.Drawing.Point(150, 255);
            this.BreakStartHour.Size = new System.Drawing.Size(55, 22);
            //
            // BreakStartMinute
            //
            this.BreakStartMinute.Name = "BreakStartMinute";
            this.BreakStartMinute.Maximum = 59;
            this.BreakStartMinute.Location = new System.Drawing.Point(210, 255);
            this.BreakStartMinute.Size = new System.Drawing.Size(55, 22);
            //
            // BreakEndHour
            //
            this.BreakEndHour.Name = "BreakEndHour";
            this.BreakEndHour.Maximum = 23;
            this.BreakEndHour.Location = new System.Drawing.Point(345, 255);
            this.BreakEndHour.Size = new System.Drawing.Size(55, 22);
            //
            // BreakEndMinute
            //
            this.BreakEndMinute.Name = "BreakEndMinute";
            this.BreakEndMinute.Maximum = 59;
            this.BreakEndMinute.Location = new System.Drawing.Point(405, 255);
            this.BreakEndMinute.Size = new System.Drawing.Size(55, 22);
            //
            // NumAttempt
            //
            this.NumAttempt.Name = "NumAttempt";
            this.NumAttempt.Minimum = 1;
            this.NumAttempt.Maximum = 1000000;
            this.NumAttempt.Value = 1;
            this.NumAttempt.Location = new System.Drawing.Point(150, 540);
            this.NumAttempt.Size = new System.Drawing.Size(80, 22);
            //
            // StartAMPM
            //
            this.StartAMPM.Name = "StartAMPM";
            this.StartAMPM.Items.AddRange(new object[] { "AM", "PM" });
            this.StartAMPM.Text = "AM";
            this.StartAMPM.Location = new System.Drawing.Point(270, 5);
            this.StartAMPM.Size = new System.Drawing.Size(70, 22);
            //
            // EndAMPM
            //
            this.EndAMPM.Name = "EndAMPM";
            this.EndAMPM.Items.AddRange(new object[] { "AM", "PM" });
            this.EndAMPM.Text = "AM";
            this.EndAMPM.Location = new System.Drawing.Point(270, 32);
            this.EndAMPM.Size = new System.Drawing.Size(70, 22);
            //
            // BreakStartAMPM
            //
            this.BreakStartAMPM.Name = "BreakStartAMPM";
            this.BreakStartAMPM.Items.AddRange(new object[] { "AM", "PM" });
            this.BreakStartAMPM.Text = "AM";
            this.BreakStartAMPM.Location = new System.Drawing.Point(270, 255);
            this.BreakStartAMPM.Size = new System.Drawing.Size(70, 22);
            //
            // BreakEndAMPM
            //
            this.BreakEndAMPM.Name = "BreakEndAMPM";
            this.BreakEndAMPM.Items.AddRange(new object[] { "AM", "PM" });
            this.BreakEndAMPM.Text = "AM";
            this.BreakEndAMPM.Location = new System.Drawing.Point(465, 255);
            this.BreakEndAMPM.Size = new System.Drawing.Size(70, 22);
            //
            // cbBreakDay
            //
            this.cbBreakDay.Name = "cbBreakDay";
            this.cbBreakDay.Location = new System.Drawing.Point(540, 255);
            this.cbBreakDay.Size = new System.Drawing.Size(120, 22);
            this.cbBreakDay.Items.AddRange(new object[] { "All Days", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday", "Sunday" });
            this.cbBreakDay.Text = "All Days";
            //
            // comboBoxRoomUsage
            //
            this.comboBoxRoomUsage.Name = "comboBoxRoomUsage";
            this.comboBoxRoomUsage.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboBoxRoomUsage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            //
            // comboBoxReportDay
            //
            this.comboBoxReportDay.Name = "comboBoxReportDay";
            this.comboBoxReportDay.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboBoxReportDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            //
            // cbMergeByDay
            //
            this.cbMergeByDay.Name = "cbMergeByDay";
            this.cbMergeByDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMergeByDay.Location = new System.Drawing.Point(5, 1475);
            this.cbMergeByDay.Size = new System.Drawing.Size(270, 22);
            //
            // cbLanguage
            //
            this.cbLanguage.Name = "cbLanguage";
            this.cbLanguage.Items.AddRange(new object[] { "English", "Bahasa Malaysia" });
            this.cbLanguage.Text = "English";
            this.cbLanguage.Location = new System.Drawing.Point(5, 1152);
            this.cbLanguage.Size = new System.Drawing.Size(270, 22);
            //
            // AllDayMonday
            //
            this.AllDayMonday.Name = "AllDayMonday";
            this.AllDayMonday.Text = "Monday";
            this.AllDayMonday.Location = new System.Drawing.Point(150, 113);
            this.AllDayMonday.Size = new System.Drawing.Size(85, 22);
            //
            // AllDayTuesday
            //
            this.AllDayTuesday.Name = "AllDayTuesday";
            this.AllDayTuesday.Text = "Tuesday";
            this.AllDayTuesday.Location = new System.Drawing.Point(240, 113);
            this.AllDayTuesday.Size = new System.Drawing.Size(85, 22);
            //
            // AllDayWednesday
            //
            this.AllDayWednesday.Name = "AllDayWednesday";
            this.AllDayWednesday.Text = "Wednesday";
            this.AllDayWednesday.Location = new System.Drawing.Point(330, 113);
            this.AllDayWednesday.Size = new System.Drawing.Size(85, 22);
            //
            // AllDayThursday
            //
            this.AllDayThursday.Name = "AllDayThursday";
            this.AllDayThursday.Text = "Thursday";
            this.AllDayThursday.Location = new System.Drawing.Point(420, 113);
            this.AllDayThursday.Size = new System.Drawing.Size(85, 22);
            //
            // AllDayFriday
            //
            this.AllDayFriday.Name = "AllDayFriday";
            this.AllDayFriday.Text = "Friday";
            this.AllDayFriday.Location = new System.Drawing.Point(510, 113);
            this.AllDayFriday.Size = new System.Drawing.Size(85, 22);
            //
            // AllDaySaturday
            //
            this.AllDaySaturday.Name = "AllDaySaturday";
            this.AllDaySaturday.Text = "Saturday";
            this.AllDaySaturday.Location = new System.Drawing.Point(600, 113);
            this.AllDaySaturday.Size = new System.Drawing.Size(85, 22);
            //
            // AllDaySunday
            //
            this.AllDaySunday.Name = "AllDaySunday";
            this.AllDaySunday.Text = "Sunday";
            this.AllDaySunday.Location = new System.Drawing.Point(690, 113);
            this.AllDaySunday.Size = new System.Drawing.Size(85, 22);
            //
            // CustomSetting
            //
            this.CustomSetting.Name = "CustomSetting";
            this.CustomSetting.Text = "Custom dates";
            this.CustomSetting.Location = new System.Drawing.Point(150, 140);
            this.CustomSetting.Size = new System.Drawing.Size(85, 22);
            //
            // DoNotCrossCheck
            //
            this.DoNotCrossCheck.Name = "DoNotCrossCheck";
            this.DoNotCrossCheck.Text = "Do not cross check";
            this.DoNotCrossCheck.Checked = true;
            this.DoNotCrossCheck.Location = new System.Drawing.Point(235, 540);
            this.DoNotCrossCheck.Size = new System.Drawing.Size(150, 22);
            //
            // chkMergeLecturer
            //
            this.chkMergeLecturer.Name = "chkMergeLecturer";
            this.chkMergeLecturer.Text = "Merge lecturer";
            this.chkMergeLecturer.Location = new System.Drawing.Point(5, 1375);
            this.chkMergeLecturer.Size = new System.Drawing.Size(270, 22);
            //
            // chkMergeByDay
            //
            this.chkMergeByDay.Name = "chkMergeByDay";
            this.chkMergeByDay.Text = "Merge by day";
            this.chkMergeByDay.Location = new System.Drawing.Point(5, 1400);
            this.chkMergeByDay.Size = new System.Drawing.Size(270, 22);
            //
            // chkMergeRoom
            //
            this.chkMergeRoom.Name = "chkMergeRoom";
            this.chkMergeRoom.Text = "Merge room";
            this.chkMergeRoom.Location = new System.Drawing.Point(5, 1425);
            this.chkMergeRoom.Size = new System.Drawing.Size(270, 22);
            //
            // chkRoomOrder
            //
            this.chkRoomOrder.Name = "chkRoomOrder";
            this.chkRoomOrder.Text = "Room order";
            this.chkRoomOrder.Location = new System.Drawing.Point(5, 1350);
            this.chkRoomOrder.Size = new System.Drawing.Size(270, 22);
            //
            // chkMergeCourseGroup
            //
            this.chkMergeCourseGroup.Name = "chkMergeCourseGroup";
            this.chkMergeCourseGroup.Text = "Merge course group";
            this.chkMergeCourseGroup.Location = new System.Drawing.Point(5, 1450);
            this.chkMergeCourseGroup.Size = new System.Drawing.Size(270, 22);
            //
            // chkNoteTitle
            //
            this.chkNoteTitle.Name = "chkNoteTitle";
            this.chkNoteTitle.Text = "Note title";
            this.chkNoteTitle.Location = new System.Drawing.Point(5, 1225);
            this.chkNoteTitle.Size = new System.Drawing.Size(270, 22);
            //
            // chkNoGroupingRow
            //
            this.chkNoGroupingRow.Name = "chkNoGroupingRow";
            this.chkNoGroupingRow.Text = "No grouping row";
            this.chkNoGroupingRow.Location = new System.Drawing.Point(5, 1500);
            this.chkNoGroupingRow.Size = new System.Drawing.Size(270, 22);
            //
            // chkOutputByGroup
            //
            this.chkOutputByGroup.Name = "chkOutputByGroup";
            this.chkOutputByGroup.Text = "Output by group";
            this.chkOutputByGroup.Location = new System.Drawing.Point(5, 1525);
            this.chkOutputByGroup.Size = new System.Drawing.Size(270, 22);
            //
            // chkGroupOption
            //
            this.chkGroupOption.Name = "chkGroupOption";
            this.chkGroupOption.Text = "Group option";
            this.chkGroupOption.Location = new System.Drawing.Point(5, 1550);
            this.chkGroupOption.Size = new System.Drawing.Size(270, 22);
            //
            // chkOutputOption
            //
            this.chkOutputOption.Name = "chkOutputOption";
            this.chkOutputOption.Text = "Output option";
            this.chkOutputOption.Location = new System.Drawing.Point(5, 1575);
            this.chkOutputOption.Size = new System.Drawing.Size(270, 22);
            //
            // chkOutputOptionA
            //
            this.chkOutputOptionA.Name = "chkOutputOptionA";
            this.chkOutputOptionA.Text = "Option A";
            this.chkOutputOptionA.Location = new System.Drawing.Point(5, 1600);
            this.chkOutputOptionA.Size = new System.Drawing.Size(270, 22);
            //
            // chkOutputOptionB
            //
            this.chkOutputOptionB.Name = "chkOutputOptionB";
            this.chkOutputOptionB.Text = "Option B";
            this.chkOutputOptionB.Location = new System.Drawing.Point(5, 1625);
            this.chkOutputOptionB.Size = new System.Drawing.Size(270, 22);
            //
            // chkShowRoomCode
            //
            this.chkShowRoomCode.Name = "chkShowRoomCode";
            this.chkShowRoomCode.Text = "Show Room Code";
            this.chkShowRoomCode.Location = new System.Drawing.Point(10, 330);
            this.chkShowRoomCode.Size = new System.Drawing.Size(200, 22);
            //
            // chkShowRoomName
            //
            this.chkShowRoomName.Name = "chkShowRoomName";
            this.chkShowRoomName.Text = "Show Room Name";
            this.chkShowRoomName.Location = new System.Drawing.Point(10, 355);
            this.chkShowRoomName.Size = new System.Drawing.Size(200, 22);
            //
            // chkShowCapacity
            //
            this.chkShowCapacity.Name = "chkShowCapacity";
            this.chkShowCapacity.Text = "Show Capacity";
            this.chkShowCapacity.Location = new System.Drawing.Point(10, 380);
            this.chkShowCapacity.Size = new System.Drawing.Size(200, 22);
            //
            // chkColorize
            //
            this.chkColorize.Name = "chkColorize";
            this.chkColorize.Text = "Colorize";
            this.chkColorize.Location = new System.Drawing.Point(5, 1300);
            this.chkColorize.Size = new System.Drawing.Size(270, 22);
            //
            // chkColorizeText
            //
            this.chkColorizeText.Name = "chkColorizeText";
            this.chkColorizeText.Text = "Colorize text";
            this.chkColorizeText.Location = new System.Drawing.Point(5, 1325);
            this.chkColorizeText.Size = new System.Drawing.Size(270, 22);
            //
            // chkDrawSummaryBox
            //
            this.chkDrawSummaryBox.Name = "chkDrawSummaryBox";
            this.chkDrawSummaryBox.Text = "Draw summary box";
            this.chkDrawSummaryBox.Location = new System.Drawing.Point(5, 927);
            this.chkDrawSummaryBox.Size = new System.Drawing.Size(270, 22);
            //
            // chkGroupSimilarCourse
            //
            this.chkGroupSimilarCourse.Name = "chkGroupSimilarCourse";
            this.chkGroupSimilarCourse.Text = "Group similar courses";
            this.chkGroupSimilarCourse.Location = new System.Drawing.Point(5, 902);
            this.chkGroupSimilarCourse.Size = new System.Drawing.Size(270, 22);
            //
            // chkIncludeMergeSection
            //
            this.chkIncludeMergeSection.Name = "chkIncludeMergeSection";
            this.chkIncludeMergeSection.Text = "Include merged sections";
            this.chkIncludeMergeSection.Location = new System.Drawing.Point(5, 609);
            this.chkIncludeMergeSection.Size = new System.Drawing.Size(270, 22);
            //
            // chkIncludeSection
            //
            this.chkIncludeSection.Name = "chkIncludeSection";
            this.chkIncludeSection.Text = "Include section";
            this.chkIncludeSection.Location = new System.Drawing.Point(5, 464);
            this.chkIncludeSection.Size = new System.Drawing.Size(270, 22);
            //
            // chkIncludeSummary
            //
            this.chkIncludeSummary.Name = "chkIncludeSummary";
            this.chkIncludeSummary.Text = "Include summary";
            this.chkIncludeSummary.Location = new System.Drawing.Point(5, 709);
            this.chkIncludeSummary.Size = new System.Drawing.Size(270, 22);
            //
            // chkIncludeUnassignSection
            //
            this.chkIncludeUnassignSection.Name = "chkIncludeUnassignSection";
            this.chkIncludeUnassignSection.Text = "Include unassigned sections";
            this.chkIncludeUnassignSection.Location = new System.Drawing.Point(5, 952);
            this.chkIncludeUnassignSection.Size = new System.Drawing.Size(270, 22);
            //
            // chkMergeOption
            //
            this.chkMergeOption.Name = "chkMergeOption";
            this.chkMergeOption.Text = "Merge option";
            this.chkMergeOption.Location = new System.Drawing.Point(5, 659);
            this.chkMergeOption.Size = new System.Drawing.Size(270, 22);
            //
            // chkNewLine
            //
            this.chkNewLine.Name = "chkNewLine";
            this.chkNewLine.Text = "New line";
            this.chkNewLine.Location = new System.Drawing.Point(10, 88);
            this.chkNewLine.Size = new System.Drawing.Size(250, 22);
            //
            // chkOtherField
            //
            this.chkOtherField.Name = "chkOtherField";
            this.chkOtherField.Text = "Other field";
            this.chkOtherField.Location = new System.Drawing.Point(10, 88);
            this.chkOtherField.Size = new System.Drawing.Size(250, 22);
            //
            // chkOtherFieldOption
            //
            this.chkOtherFieldOption.Name = "chkOtherFieldOption";
            this.chkOtherFieldOption.Text = "Other field option";
            this.chkOtherFieldOption.Location = new System.Drawing.Point(10, 136);
            this.chkOtherFieldOption.Size = new System.Drawing.Size(250, 22);
            //
            // chkPrintBreak
            //
            this.chkPrintBreak.Name = "chkPrintBreak";
            this.chkPrintBreak.Text = "Print breaks";
            this.chkPrintBreak.Location = new System.Drawing.Point(5, 1102);
            this.chkPrintBreak.Size = new System.Drawing.Size(270, 22);
            //
            // chkPrintByGroup
            //
            this.chkPrintByGroup.Name = "chkPrintByGroup";
            this.chkPrintByGroup.Text = "Group timetable";
            this.chkPrintByGroup.Location = new System.Drawing.Point(10, 88);
            this.chkPrintByGroup.Size = new System.Drawing.Size(250, 22);
            //
            // chkPrintCustomerFooter
            //
            this.chkPrintCustomerFooter.Name = "chkPrintCustomerFooter";
            this.chkPrintCustomerFooter.Text = "Custom footer";
            this.chkPrintCustomerFooter.Location = new System.Drawing.Point(5, 1052);
            this.chkPrintCustomerFooter.Size = new System.Drawing.Size(270, 22);
            //
            // chkPrintCustomerHeader
            //
            this.chkPrintCustomerHeader.Name = "chkPrintCustomerHeader";
            this.chkPrintCustomerHeader.Text = "Custom header";
            this.chkPrintCustomerHeader.Location = new System.Drawing.Point(5, 1027);
            this.chkPrintCustomerHeader.Size = new System.Drawing.Size(270, 22);
            //
            // chkPrintLecturerNote
            //
            this.chkPrintLecturerNote.Name = "chkPrintLecturerNote";
            this.chkPrintLecturerNote.Text = "Print lecturer note";
            this.chkPrintLecturerNote.Location = new System.Drawing.Point(5, 977);
            this.chkPrintLecturerNote.Size = new System.Drawing.Size(270, 22);
            //
            // chkPrintMergePage
            //
            this.chkPrintMergePage.Name = "chkPrintMergePage";
            this.chkPrintMergePage.Text = "Merge page";
            this.chkPrintMergePage.Location = new System.Drawing.Point(5, 634);
            this.chkPrintMergePage.Size = new System.Drawing.Size(270, 22);
            //
            // chkPrintMergeSymbol
            //
            this.chkPrintMergeSymbol.Name = "chkPrintMergeSymbol";
            this.chkPrintMergeSymbol.Text = "Print merge symbol";
            this.chkPrintMergeSymbol.Location = new System.Drawing.Point(5, 684);
            this.chkPrintMergeSymbol.Size = new System.Drawing.Size(270, 22);
            //
            // chkPrintNumberPageNumber
            //
            this.chkPrintNumberPageNumber.Name = "chkPrintNumberPageNumber";
            this.chkPrintNumberPageNumber.Text = "Page numbers";
            this.chkPrintNumberPageNumber.Location = new System.Drawing.Point(5, 1077);
            this.chkPrintNumberPageNumber.Size = new System.Drawing.Size(270, 22);
            //
            // chkSeparate
            //
            this.chkSeparate.Name = "chkSeparate";
            this.chkSeparate.Text = "Separate";
            this.chkSeparate.Location = new System.Drawing.Point(10, 112);
            this.chkSeparate.Size = new System.Drawing.Size(250, 22);
            //
            // chkSummaryClasssGroup
            //
            this.chkSummaryClasssGroup.Name = "chkSummaryClasssGroup";
            this.chkSummaryClasssGroup.Text = "Class group";
            this.chkSummaryClasssGroup.Location = new System.Drawing.Point(10, 40);
            this.chkSummaryClasssGroup.Size = new System.Drawing.Size(250, 22);
            //
            // chkSummaryCourseName
            //
            this.chkSummaryCourseName.Name = "chkSummaryCourseName";
            this.chkSummaryCourseName.Text = "Course name";
            this.chkSummaryCourseName.Location = new System.Drawing.Point(10, 16);
            this.chkSummaryCourseName.Size = new System.Drawing.Size(250, 22);
            //
            // chkSummaryGroupOption
            //
            this.chkSummaryGroupOption.Name = "chkSummaryGroupOption";
            this.chkSummaryGroupOption.Text = "Group option";
            this.chkSummaryGroupOption.Location = new System.Drawing.Point(10, 64);
            this.chkSummaryGroupOption.Size = new System.Drawing.Size(250, 22);
            //
            // NoLecturerConflict
            //
            this.NoLecturerConflict.Name = "NoLecturerConflict";
            this.NoLecturerConflict.Text = "No lecturer conflict";
            this.NoLecturerConflict.Location = new System.Drawing.Point(10, 18);
            this.NoLecturerConflict.Size = new System.Drawing.Size(250, 22);
            this.NoLecturerConflict.Checked = true;
            //
            // AllowLecturerConflict
            //
            this.AllowLecturerConflict.Name = "AllowLecturerConflict";
            this.AllowLecturerConflict.Text = "Allow lecturer conflict";
            this.AllowLecturerConflict.Location = new System.Drawing.Point(10, 44);
            this.AllowLecturerConflict.Size = new System.Drawing.Size(250, 22);
            //
            // rbQuality3
            //
            this.rbQuality3.Name = "rbQuality3";
            this.rbQuality3.Text = "Quality 3 (80 attempts)";
            this.rbQuality3.Location = new System.Drawing.Point(10, 66);
            this.rbQuality3.Size = new System.Drawing.Size(250, 22);
            //
            // rbQuality2
            //
            this.rbQuality2.Name = "rbQuality2";
            this.rbQuality2.Text = "Quality 2 (40 attempts)";
            this.rbQuality2.Location = new System.Drawing.Point(10, 42);
            this.rbQuality2.Size = new System.Drawing.Size(250, 22);
            //
            // rbQuality1
            //
            this.rbQuality1.Name = "rbQuality1";
            this.rbQuality1.Text = "Quality 1 (10 attempts)";
            this.rbQuality1.Location = new System.Drawing.Point(10, 18);
            this.rbQuality1.Size = new System.Drawing.Size(250, 22);
            //
            // rbQualityCustom
            //
            this.rbQualityCustom.Name = "rbQualityCustom";
            this.rbQualityCustom.Text = "Custom number of attempts";
            this.rbQualityCustom.Location = new System.Drawing.Point(10, 90);
            this.rbQualityCustom.Size = new System.Drawing.Size(250, 22);
            //
            // rbShowRoomCode
            //
            this.rbShowRoomCode.Name = "rbShowRoomCode";
            this.rbShowRoomCode.Text = "Room code";
            this.rbShowRoomCode.Location = new System.Drawing.Point(10, 16);
            this.rbShowRoomCode.Size = new System.Drawing.Size(250, 22);
            //
            // rbShowRoomName
            //
            this.rbShowRoomName.Name = "rbShowRoomName";
            this.rbShowRoomName.Text = "Room name";
            this.rbShowRoomName.Location = new System.Drawing.Point(10, 40);
            this.rbShowRoomName.Size = new System.Drawing.Size(250, 22);
            //
            // rbCourseBased
            //
            this.rbCourseBased.Name = "rbCourseBased";
            this.rbCourseBased.Text = "Course based";
            this.rbCourseBased.Location = new System.Drawing.Point(5, 55);
            this.rbCourseBased.Size = new System.Drawing.Size(270, 22);
            //
            // rbCourseOnly
            //
            this.rbCourseOnly.Name = "rbCourseOnly";
            this.rbCourseOnly.Text = "Room timetable";
            this.rbCourseOnly.Location = new System.Drawing.Point(10, 64);
            this.rbCourseOnly.Size = new System.Drawing.Size(250, 22);
            //
            // rbFullSummary
            //
            this.rbFullSummary.Name = "rbFullSummary";
            this.rbFullSummary.Text = "Full summary";
            this.rbFullSummary.Location = new System.Drawing.Point(10, 16);
            this.rbFullSummary.Size = new System.Drawing.Size(250, 22);
            //
            // rbInclude2
            //
            this.rbInclude2.Name = "rbInclude2";
            this.rbInclude2.Text = "Lecturer";
            this.rbInclude2.Location = new System.Drawing.Point(10, 16);
            this.rbInclude2.Size = new System.Drawing.Size(250, 22);
            //
            // rbInclude3
            //
            this.rbInclude3.Name = "rbInclude3";
            this.rbInclude3.Text = "Group (Batch)";
            this.rbInclude3.Location = new System.Drawing.Point(10, 40);
            this.rbInclude3.Size = new System.Drawing.Size(250, 22);
            //
            // rbIncludeCode
            //
            this.rbIncludeCode.Name = "rbIncludeCode";
            this.rbIncludeCode.Text = "Include code";
            this.rbIncludeCode.Location = new System.Drawing.Point(10, 16);
            this.rbIncludeCode.Size = new System.Drawing.Size(250, 22);
            //
            // rbLecturerBased
            //
            this.rbLecturerBased.Name = "rbLecturerBased";
            this.rbLecturerBased.Text = "Lecturer based";
            this.rbLecturerBased.Checked = true;
            this.rbLecturerBased.Location = new System.Drawing.Point(5, 5);
            this.rbLecturerBased.Size = new System.Drawing.Size(270, 22);
            //
            // rbLecturerRoom
            //
            this.rbLecturerRoom.Name = "rbLecturerRoom";
            this.rbLecturerRoom.Text = "Lecturer timetable";
            this.rbLecturerRoom.Checked = true;
            this.rbLecturerRoom.Location = new System.Drawing.Point(10, 40);
            this.rbLecturerRoom.Size = new System.Drawing.Size(250, 22);
            //
            // rbLeft
            //
            this.rbLeft.Name = "rbLeft";
            this.rbLeft.Text = "Align left";
            this.rbLeft.Location = new System.Drawing.Point(10, 16);
            this.rbLeft.Size = new System.Drawing.Size(250, 22);
            //
            // rbRoomBased
            //
            this.rbRoomBased.Name = "rbRoomBased";
            this.rbRoomBased.Text = "Room based";
            this.rbRoomBased.Location = new System.Drawing.Point(5, 30);
            this.rbRoomBased.Size = new System.Drawing.Size(270, 22);
            //
            // rbShowCourseCode
            //
            this.rbShowCourseCode.Name = "rbShowCourseCode";
            this.rbShowCourseCode.Text = "Show course code";
            this.rbShowCourseCode.Location = new System.Drawing.Point(10, 40);
            this.rbShowCourseCode.Size = new System.Drawing.Size(250, 22);
            //
            // rbShowCourseName
            //
            this.rbShowCourseName.Name = "rbShowCourseName";
            this.rbShowCourseName.Text = "Show course name";
            this.rbShowCourseName.Location = new System.Drawing.Point(10, 64);
            this.rbShowCourseName.Size = new System.Drawing.Size(250, 22);
            //
            // rbUseBothName
            //
            this.rbUseBothName.Name = "rbUseBothName";
            this.rbUseBothName.Text = "Both Names";
            this.rbUseBothName.Location = new System.Drawing.Point(10, 64);
            this.rbUseBothName.Size = new System.Drawing.Size(250, 22);
            //
            // rbUseLongName
            //
            this.rbUseLongName.Name = "rbUseLongName";
            this.rbUseLongName.Text = "Long Name";
            this.rbUseLongName.Location = new System.Drawing.Point(10, 40);
            this.rbUseLongName.Size = new System.Drawing.Size(250, 22);
            //
            // rbUseShortName
            //
            this.rbUseShortName.Name = "rbUseShortName";
            this.rbUseShortName.Text = "Short Name";
            this.rbUseShortName.Checked = true;
            this.rbUseShortName.Location = new System.Drawing.Point(10, 16);
            this.rbUseShortName.Size = new System.Drawing.Size(250, 22);
            //
            // CustomDate
            //
            this.CustomDate.Name = "CustomDate";
            this.CustomDate.Location = new System.Drawing.Point(150, 167);
            this.CustomDate.Size = new System.Drawing.Size(300, 80);
            this.CustomDate.CheckOnClick = true;
            this.CustomDate.Enabled = false;
            //
            // CustomDateFrom
            //
            this.CustomDateFrom.Name = "CustomDateFrom";
            this.CustomDateFrom.Location = new System.Drawing.Point(240, 140);
            this.CustomDateFrom.Size = new System.Drawing.Size(200, 22);
            //
            // CustomDateTo
            //
            this.CustomDateTo.Name = "CustomDateTo";
            this.CustomDateTo.Location = new System.Drawing.Point(445, 140);
            this.CustomDateTo.Size = new System.Drawing.Size(200, 22);
            //
            // txtBreakDescription
            //
            this.txtBreakDescription.Name = "txtBreakDescription";
            this.txtBreakDescription.Location = new System.Drawing.Point(665, 255);
            this.txtBreakDescription.Size = new System.Drawing.Size(120, 22);
            //
            // txtNoteTitle
            //
            this.txtNoteTitle.Name = "txtNoteTitle";
            this.txtNoteTitle.Location = new System.Drawing.Point(5, 1275);
            this.txtNoteTitle.Size = new System.Drawing.Size(270, 22);
            //
            // txtLecturerTitle
            //
            this.txtLecturerTitle.Name = "txtLecturerTitle";
            this.txtLecturerTitle.Location = new System.Drawing.Point(5, 1002);
            this.txtLecturerTitle.Size = new System.Drawing.Size(270, 22);
            //
            // cmdAddCustomDay
            //
            this.cmdAddCustomDay.Name = "cmdAddCustomDay";
            this.cmdAddCustomDay.Text = "Add Custom Days";
            this.cmdAddCustomDay.Location = new System.Drawing.Point(650, 140);
            this.cmdAddCustomDay.Size = new System.Drawing.Size(110, 22);
            //
            // btnHideShow
            //
            this.btnHideShow.Name = "btnHideShow";
            this.btnHideShow.Text = "Hide and Show...";
            this.btnHideShow.Location = new System.Drawing.Point(5, 1650);
            this.btnHideShow.Size = new System.Drawing.Size(270, 22);
            //
            // btnPrepareWorkloadReport
            //
            this.btnPrepareWorkloadReport.Name = "btnPrepareWorkloadReport";
            this.btnPrepareWorkloadReport.Text = "Prepare Workload Report";
            this.btnPrepareWorkloadReport.Location = new System.Drawing.Point(5, 5);
            this.btnPrepareWorkloadReport.Size = new System.Drawing.Size(160, 25);
            //
            // btnRoomWorkloadPrint
            //
            this.btnRoomWorkloadPrint.Name = "btnRoomWorkloadPrint";
            this.btnRoomWorkloadPrint.Text = "Print Room Workload";
            this.btnRoomWorkloadPrint.Location = new System.Drawing.Point(345, 5);
            this.btnRoomWorkloadPrint.Size = new System.Drawing.Size(160, 25);
            //
            // btnRoomWorkloadSave
            //
            this.btnRoomWorkloadSave.Name = "btnRoomWorkloadSave";
            this.btnRoomWorkloadSave.Text = "Save Room Workload";
            this.btnRoomWorkloadSave.Location = new System.Drawing.Point(175, 5);
            this.btnRoomWorkloadSave.Size = new System.Drawing.Size(160, 25);
            //
            // btnSelectField
            //
            this.btnSelectField.Name = "btnSelectField";
            this.btnSelectField.Text = "Select Fields...";
            this.btnSelectField.Location = new System.Drawing.Point(5, 1675);
            this.btnSelectField.Size = new System.Drawing.Size(270, 22);
            //
            // btnHideShowRoom
            //
            this.btnHideShowRoom.Name = "btnHideShowRoom";
            this.btnHideShowRoom.Text = "Hide";
            this.btnHideShowRoom.Location = new System.Drawing.Point(5, 130);
            //
            // lblProcessing
            //
            this.lblProcessing.Name = "lblProcessing";
            this.lblProcessing.Text = "Processing...";
            this.lblProcessing.Location = new System.Drawing.Point(5, 690);
            this.lblProcessing.Size = new System.Drawing.Size(140, 22);
            this.lblProcessing.Visible = false;
            //
            // lblBestPenalty
            //
            this.lblBestPenalty.Name = "lblBestPenalty";
            this.lblBestPenalty.Location = new System.Drawing.Point(150, 715);
            this.lblBestPenalty.Size = new System.Drawing.Size(200, 22);
            //
            // lblElapsedTime
            //
            this.lblElapsedTime.Name = "lblElapsedTime";
            this.lblElapsedTime.Location = new System.Drawing.Point(360, 715);
            this.lblElapsedTime.Size = new System.Drawing.Size(200, 22);
            //
            // lblTraceInfo
            //
            this.lblTraceInfo.Name = "lblTraceInfo";
            this.lblTraceInfo.Location = new System.Drawing.Point(150, 740);
            this.lblTraceInfo.Size = new System.Drawing.Size(610, 22);
            //
            // lblCrossCheckStatus
            //
            this.lblCrossCheckStatus.Name = "lblCrossCheckStatus";
            this.lblCrossCheckStatus.Location = new System.Drawing.Point(150, 765);
            this.lblCrossCheckStatus.Size = new System.Drawing.Size(610, 22);
            this.lblCrossCheckStatus.Visible = false;
            //
            // lblFullVersionText
            //
            this.lblFullVersionText.Name = "lblFullVersionText";
            this.lblFullVersionText.Location = new System.Drawing.Point(5, 1775);
            this.lblFullVersionText.Size = new System.Drawing.Size(270, 22);
            //
            // lblFullVersionTextInBrackets
            //
            this.lblFullVersionTextInBrackets.Name = "lblFullVersionTextInBrackets";
            this.lblFullVersionTextInBrackets.Location = new System.Drawing.Point(5, 1800);
            this.lblFullVersionTextInBrackets.Size = new System.Drawing.Size(270, 22);
            //
            // lblFullVersionNotice
            //
            this.lblFullVersionNotice.Name = "lblFullVersionNotice";
            this.lblFullVersionNotice.Visible = false;
            this.lblFullVersionNotice.Location = new System.Drawing.Point(5, 1825);
            this.lblFullVersionNotice.Size = new System.Drawing.Size(270, 22);
            //
            // lblRoomCapacity
            //
            this.lblRoomCapacity.Name = "lblRoomCapacity";
            this.lblRoomCapacity.Location = new System.Drawing.Point(5, 80);
            this.lblRoomCapacity.Size = new System.Drawing.Size(380, 20);
            //
            // lblRoomType
            //
            this.lblRoomType.Name = "lblRoomType";
            this.lblRoomType.Location = new System.Drawing.Point(5, 55);
            this.lblRoomType.Size = new System.Drawing.Size(380, 20);
            //
            // lblRoomName
            //
            this.lblRoomName.Name = "lblRoomName";
            this.lblRoomName.Location = new System.Drawing.Point(5, 30);
            this.lblRoomName.Size = new System.Drawing.Size(380, 20);
            //
            // lblRoomCode
            //
            this.lblRoomCode.Name = "lblRoomCode";
            this.lblRoomCode.Location = new System.Drawing.Point(5, 5);
            this.lblRoomCode.Size = new System.Drawing.Size(380, 20);
            //
            // lblRoomVisibility
            //
            this.lblRoomVisibility.Name = "lblRoomVisibility";
            this.lblRoomVisibility.Location = new System.Drawing.Point(5, 105);
            this.lblRoomVisibility.Size = new System.Drawing.Size(380, 20);
            //
            // lblNoteTitle
            //
            this.lblNoteTitle.Name = "lblNoteTitle";
            this.lblNoteTitle.Text = "Note title:";
            this.lblNoteTitle.Location = new System.Drawing.Point(5, 1250);
            this.lblNoteTitle.Size = new System.Drawing.Size(270, 22);
            //
            // lblLanguage
            //
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Text = "Language";
            this.lblLanguage.Location = new System.Drawing.Point(5, 1127);
            this.lblLanguage.Size = new System.Drawing.Size(270, 22);
            //
            // scheduleProgressBar
            //
            this.scheduleProgressBar.Name = "scheduleProgressBar";
            this.scheduleProgressBar.Location = new System.Drawing.Point(150, 690);
            this.scheduleProgressBar.Size = new System.Drawing.Size(610, 20);
            //
            // CourseTab
            //
            this.CourseTab.Name = "CourseTab";
            this.CourseTab.Location = new System.Drawing.Point(0, 0);
            this.CourseTab.Size = new System.Drawing.Size(870, 590);
            this.CourseTab.Controls.Add(this.tpGroups);
            this.CourseTab.Controls.Add(this.tpCourseGroups);
            this.CourseTab.Controls.Add(this.tpCourses);
            this.CourseTab.Controls.Add(this.tpRooms);
            this.CourseTab.Controls.Add(this.tpLecturers);
            this.CourseTab.Controls.Add(this.tpRequirement);
            this.CourseTab.Controls.Add(this.tpRoomGroups);
            this.CourseTab.Controls.Add(this.tpWorkload);
            this.CourseTab.Controls.Add(this.tpSettings);
            //
            // tpRequirement
            //
            this.tpRequirement.Name = "tpRequirement";
            this.tpRequirement.Text = "Requirement";
            this.tpRequirement.Controls.Add(this.groupRequirementPanel);
            //
            // tpRoomGroups
            //
            this.tpRoomGroups.Name = "tpRoomGroups";
            this.tpRoomGroups.Text = "Room Group";
            this.tpRoomGroups.Controls.Add(this.LecturerTreeView);
            this.tpRoomGroups.Controls.Add(this.grpRoomTreeDetails);
            //
            // tpWorkload
            //
            this.tpWorkload.Name = "tpWorkload";
            this.tpWorkload.Text = "Workload";
            this.tpWorkload.Controls.Add(this.roomDetailView);
            this.tpWorkload.Controls.Add(this.lecturerListView);
            this.tpWorkload.Controls.Add(this.btnPrepareWorkloadReport);
            this.tpWorkload.Controls.Add(this.btnRoomWorkloadSave);
            this.tpWorkload.Controls.Add(this.btnRoomWorkloadPrint);
            //
            // btnAddBreak
            //
            this.btnAddBreak.Name = "btnAddBreak";
            this.btnAddBreak.Text = "Add Break";
            this.btnAddBreak.Location = new System.Drawing.Point(150, 282);
            this.btnAddBreak.Size = new System.Drawing.Size(110, 22);
            //
            // btnRemoveBreak
            //
            this.btnRemoveBreak.Name = "btnRemoveBreak";
            this.btnRemoveBreak.Text = "Remove Break";
            this.btnRemoveBreak.Location = new System.Drawing.Point(265, 282);
            this.btnRemoveBreak.Size = new System.Drawing.Size(110, 22);
            //
            // btnCreateSchedule
            //
            this.btnCreateSchedule.Name = "btnCreateSchedule";
            this.btnCreateSchedule.Text = "Create Timetable";
            this.btnCreateSchedule.Location = new System.Drawing.Point(390, 540);
            this.btnCreateSchedule.Size = new System.Drawing.Size(110, 22);
            //
            // btnPrint
            //
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Text = "Print";
            this.btnPrint.Location = new System.Drawing.Point(5, 1700);
            this.btnPrint.Size = new System.Drawing.Size(270, 22);
            //
            // btnSavePdf
            //
            this.btnSavePdf.Name = "btnSavePdf";
            this.btnSavePdf.Text = "Save PDF";
            this.btnSavePdf.Location = new System.Drawing.Point(5, 1725);
            this.btnSavePdf.Size = new System.Drawing.Size(270, 22);
            //
            // btnPrintSetup
            //
            this.btnPrintSetup.Name = "btnPrintSetup";
            this.btnPrintSetup.Text = "Print Setup";
            this.btnPrintSetup.Location = new System.Drawing.Point(5, 1750);
            this.btnPrintSetup.Size = new System.Drawing.Size(270, 22);
            //
            // RoomListView
            //
            this.RoomListView.Name = "RoomListView";
            this.RoomListView.View = System.Windows.Forms.View.Details;
            this.RoomListView.FullRowSelect = true;
            this.RoomListView.HideSelection = false;
            this.RoomListView.MultiSelect = false;
            this.RoomListView.ContextMenu = this.cmRoomList;
            this.RoomListView.Columns.Add("Room Code", 100);
            this.RoomListView.Columns.Add("Room Type", 100);
            this.RoomListView.Columns.Add("Room Name", 100);
            this.RoomListView.Columns.Add("Capacity", 100);
            this.RoomListView.Columns.Add("Description", 100);
            this.RoomListView.Columns.Add("State", 100);
            this.RoomListView.Location = new System.Drawing.Point(0, 42);
            this.RoomListView.Size = new System.Drawing.Size(860, 530);
            //
            // tpRoomUsage
            //
            this.tpRoomUsage.Name = "tpRoomUsage";
            this.tpRoomUsage.Text = "Room Usage";
            this.tpRoomUsage.Controls.Add(this.pnlRoomUsage);
            this.tpRoomUsage.Controls.Add(this.comboBoxRoomUsage);
            //
            // tpDayReport
            //
            this.tpDayReport.Name = "tpDayReport";
            this.tpDayReport.Text = "Day Report";
            this.tpDayReport.Controls.Add(this.pnlDayReport);
            this.tpDayReport.Controls.Add(this.comboBoxReportDay);
            //
            // grpInclude
            //
            this.grpInclude.Name = "grpInclude";
            this.grpInclude.Text = "Include";
            this.grpInclude.Location = new System.Drawing.Point(5, 392);
            this.grpInclude.Size = new System.Drawing.Size(280, 68);
            this.grpInclude.Controls.Add(this.rbInclude2);
            this.grpInclude.Controls.Add(this.rbInclude3);
            //
            // grpQuality
            //
            this.grpQuality.Name = "grpQuality";
            this.grpQuality.Text = "Schedule quality";
            this.grpQuality.Location = new System.Drawing.Point(320, 405);
            this.grpQuality.Size = new System.Drawing.Size(300, 125);
            this.grpQuality.Controls.Add(this.rbQuality1);
            this.grpQuality.Controls.Add(this.rbQuality2);
            this.grpQuality.Controls.Add(this.rbQuality3);
            this.grpQuality.Controls.Add(this.rbQualityCustom);
            //
            // grpLecturerConflict
            //
            this.grpLecturerConflict.Name = "grpLecturerConflict";
            this.grpLecturerConflict.Text = "Lecturer time slot conflict";
            this.grpLecturerConflict.Location = new System.Drawing.Point(5, 405);
            this.grpLecturerConflict.Size = new System.Drawing.Size(300, 75);
            this.grpLecturerConflict.Controls.Add(this.NoLecturerConflict);
            this.grpLecturerConflict.Controls.Add(this.AllowLecturerConflict);
            //
            // events
            //
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmSchedule_FormClosing);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.frmSchedule_Layout);
            this.groupTree.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterExpand);
            this.groupTree.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCollapse);
            this.groupTree.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeView1_DragDrop);
            this.groupTree.DragOver += new System.Windows.Forms.DragEventHandler(this.treeView1_DragOver);
            this.groupTree.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeView1_DragEnter);
            this.groupTree.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeView1_ItemDrag);
            this.groupTree.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView1_BeforeLabelEdit);
            this.groupTree.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView1_AfterLabelEdit);
            this.groupTree.DoubleClick += new System.EventHandler(this.ExpandAndContractTree);
            this.groupTree.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tvtKeyDown);
            this.groupTree.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TreeView_MouseDown);
            this.groupTree.Enter += new System.EventHandler(this.treeView_Enter);
            this.groupTree.Leave += new System.EventHandler(this.treeView_Leave);
            this.cmGroupTree.Popup += new System.EventHandler(this.constraintPopupMenu_Popup);
            this.CourseTreeView.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.courseGroupTree_BeforeLabelEdit);
            this.CourseTreeView.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.courseGroupTree_AfterLabelEdit);
            this.CourseTreeView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.courseGroupTree_ItemDrag);
            this.CourseTreeView.DragOver += new System.Windows.Forms.DragEventHandler(this.courseGroupTree_DragOver);
            this.CourseTreeView.DragEnter += new System.Windows.Forms.DragEventHandler(this.courseGroupTree_DragEnter);
            this.CourseTreeView.DragDrop += new System.Windows.Forms.DragEventHandler(this.courseGroupTree_DragDrop);
            this.CourseTreeView.DoubleClick += new System.EventHandler(this.courseGroupTree_DoubleClick);
            this.CourseTreeView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.courseGroupTree_KeyDown);
            this.CourseTreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView_MouseDown);
            this.CourseTreeView.Enter += new System.EventHandler(this.treeView_Enter);
            this.CourseTreeView.Leave += new System.EventHandler(this.treeView_Leave);
            this.cmCourseTree.Popup += new System.EventHandler(this.CourseGroupMenu_Popup);
            this.LecturerTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.LecturerTreeView_AfterSelect);
            this.LecturerTreeView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LecturerTreeView_KeyDown);
            this.LecturerTreeView.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.LecturerTreeView_BeforeLabelEdit);
            this.LecturerTreeView.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.LecturerTreeView_AfterLabelEdit);
            this.LecturerTreeView.DragEnter += new System.Windows.Forms.DragEventHandler(this.LecturerTreeView_DragEnter);
            this.LecturerTreeView.DragOver += new System.Windows.Forms.DragEventHandler(this.LecturerTreeView_DragOver);
            this.LecturerTreeView.DragDrop += new System.Windows.Forms.DragEventHandler(this.LecturerTreeView_DragDrop);
            this.LecturerTreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LecturerTreeView_MouseDown);
            this.LecturerTreeView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.LecturerTreeView_ItemDrag);
            this.LecturerTreeView.DoubleClick += new System.EventHandler(this.LecturerTreeView_DoubleClick);
            this.btnHideShowRoom.Click += new System.EventHandler(this.btnHideShowRoom_Click);
            this.groupRoomListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.groupRoomListView_KeyDown);
            this.chkShowRoomCode.CheckedChanged += new System.EventHandler(this.chkShowRoomCode_CheckedChanged);
            this.chkShowRoomName.CheckedChanged += new System.EventHandler(this.chkShowRoomName_CheckedChanged);
            this.chkShowCapacity.CheckedChanged += new System.EventHandler(this.chkShowCapacity_CheckedChanged);
            this.toolBarCourseList.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.ToolBarCourseList_ButtonClick);
            this.toolBarCourseGroupList.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.ToolBarCourseGroupList_ButtonClick);
            this.toolBarCourseTree.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBarCourseTree_ButtonClick);
            this.toolBarLecturerList.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.ToolBarLecturerList_ButtonClick);
            this.toolBarRoomList.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.RoomToolBar_ButtonClick);
            this.courseList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ScrollListView);
            this.RoomListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RoomListView_KeyDown);
            this.RoomListView.DoubleClick += new System.EventHandler(this.EditRoom_Click);
            this.crossCheckFileList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CrossCheckFileList_KeyDown);
            this.failureList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.scheduledList_KeyDown);
            this.TabDayList.DragDrop += new System.Windows.Forms.DragEventHandler(this.TabDayList_DragDrop);
            this.StartHour.ValueChanged += new System.EventHandler(this.GeneralSetting1_Changed);
            this.StartMinute.ValueChanged += new System.EventHandler(this.GeneralSetting2_Changed);
            this.StartAMPM.SelectedIndexChanged += new System.EventHandler(this.GeneralSetting3_Changed);
            this.EndHour.ValueChanged += new System.EventHandler(this.GeneralSetting4_Changed);
            this.EndMinute.ValueChanged += new System.EventHandler(this.GeneralSetting5_Changed);
            this.EndAMPM.SelectedIndexChanged += new System.EventHandler(this.GeneralSetting6_Changed);
            this.DurationHour.ValueChanged += new System.EventHandler(this.GeneralSetting7_Changed);
            this.DurationMinute.ValueChanged += new System.EventHandler(this.GeneralSetting8_Changed);
            this.IntervalHour.ValueChanged += new System.EventHandler(this.GeneralSetting9_Changed);
            this.IntervalMinute.ValueChanged += new System.EventHandler(this.GeneralSetting10_Changed);
            this.AllDayMonday.CheckedChanged += new System.EventHandler(this.GeneralSetting11_Changed);
            this.AllDayTuesday.CheckedChanged += new System.EventHandler(this.GeneralSetting12_Changed);
            this.AllDayWednesday.CheckedChanged += new System.EventHandler(this.GeneralSetting13_Changed);
            this.AllDayThursday.CheckedChanged += new System.EventHandler(this.GeneralSetting14_Changed);
            this.AllDayFriday.CheckedChanged += new System.EventHandler(this.GeneralSetting15_Changed);
            this.AllDaySaturday.CheckedChanged += new System.EventHandler(this.GeneralSetting16_Changed);
            this.AllDaySunday.CheckedChanged += new System.EventHandler(this.GeneralSetting17_Changed);
            this.CustomDateFrom.ValueChanged += new System.EventHandler(this.GeneralSetting18_Changed);
            this.CustomDateTo.ValueChanged += new System.EventHandler(this.GeneralSetting19_Changed);
            this.NumAttempt.ValueChanged += new System.EventHandler(this.TimeInterval_ValueChanged);
            this.CustomSetting.CheckedChanged += new System.EventHandler(this.CustomDayOption_CheckedChanged);
            this.cmdAddCustomDay.Click += new System.EventHandler(this.cmdAddCustomDay_Click);
            this.CustomDate.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.CustomDayList_ItemCheck);
            this.btnAddBreak.Click += new System.EventHandler(this.cmdAddBreak_Click);
            this.btnRemoveBreak.Click += new System.EventHandler(this.cmdRemoveBreak_Click);
            this.BreakTimeList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BreakListView_KeyDown);
            this.BreakTimeList.DoubleClick += new System.EventHandler(this.EditBreakDescription_Click);
            this.txtBreakDescription.Enter += new System.EventHandler(this.txtBreakDescription_Enter);
            this.txtBreakDescription.Leave += new System.EventHandler(this.ValidateBreakDescription);
            this.NoLecturerConflict.CheckedChanged += new System.EventHandler(this.optLecturerConflictOff_CheckedChanged);
            this.AllowLecturerConflict.CheckedChanged += new System.EventHandler(this.optLecturerConflictOn_CheckedChanged);
            this.DoNotCrossCheck.CheckedChanged += new System.EventHandler(this.DoNotCrossCheck_CheckedChanged);
            this.btnCreateSchedule.Click += new System.EventHandler(this.cmdCreateSchedule_Click);
            this.rbQuality1.Click += new System.EventHandler(this.ScheduleQuality1_Click);
            this.rbQuality2.Click += new System.EventHandler(this.ScheduleQuality2_Click);
            this.rbQuality3.Click += new System.EventHandler(this.ScheduleQuality3_Click);
            this.rbQualityCustom.Click += new System.EventHandler(this.ScheduleQuality4_Click);
            this.comboBoxRoomUsage.SelectedIndexChanged += new System.EventHandler(this.comboBoxRoomUsage_SelectedIndexChanged);
            this.comboBoxReportDay.SelectedIndexChanged += new System.EventHandler(this.comboBoxReportDay_SelectedIndexChanged);
            this.chkOutputByGroup.CheckedChanged += new System.EventHandler(this.chOutputGroup);
            this.chkOutputOption.CheckedChanged += new System.EventHandler(this.chOutputGroup);
            this.chkMergeCourseGroup.CheckedChanged += new System.EventHandler(this.chOutputGroup);
            this.chkColorize.CheckedChanged += new System.EventHandler(this.ColorizeCheckBox_CheckedChanged);
            this.chkNoteTitle.CheckedChanged += new System.EventHandler(this.chkNoteTitle_CheckedChanged);
            this.txtNoteTitle.Leave += new System.EventHandler(this.NoteTitle_Leave);
            this.txtNoteTitle.TextChanged += new System.EventHandler(this.txtNoteTitle_TextChanged);
            this.rbFullSummary.CheckedChanged += new System.EventHandler(this.showFullSummaryOptions);
            this.rbLecturerRoom.CheckedChanged += new System.EventHandler(this.showLecturerPrintOptions);
            this.rbCourseOnly.CheckedChanged += new System.EventHandler(this.showRoomPrintOptions);
            this.chkPrintByGroup.CheckedChanged += new System.EventHandler(this.showGroupPrintOptions);
            this.btnHideShow.Click += new System.EventHandler(this.openHideShowForm);
            this.chkIncludeSummary.CheckedChanged += new System.EventHandler(this.toggleSummaryOptions);
            this.chkOtherField.CheckedChanged += new System.EventHandler(this.toggleOtherFieldOptions);
            this.rbLecturerBased.CheckedChanged += new System.EventHandler(this.selectLecturerBasedFormat);
            this.rbRoomBased.CheckedChanged += new System.EventHandler(this.selectRoomBasedFormat);
            this.rbCourseBased.CheckedChanged += new System.EventHandler(this.selectCourseBasedFormat);
            this.btnSelectField.Click += new System.EventHandler(this.openExportFieldForm);
            this.chkIncludeSection.CheckedChanged += new System.EventHandler(this.toggleIncludeSection);
            this.chkIncludeMergeSection.CheckedChanged += new System.EventHandler(this.toggleMergeSection);
            this.btnPrint.Click += new System.EventHandler(this.prepareDataPrint);
            this.btnSavePdf.Click += new System.EventHandler(this.savePDF);
            this.btnPrintSetup.Click += new System.EventHandler(this.openPrintSetup);
            //
            // frmSchedule
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(880, 620);
            this.Controls.Add(this.tabControlSchedular);
            this.Name = "frmSchedule";
            this.Text = "frmSchedule";
            this.tabControlSchedular.ResumeLayout(false);
            this.TabDayList.ResumeLayout(false);
            this.tpTimetable.ResumeLayout(false);
            this.tpData.ResumeLayout(false);
            this.tpReport.ResumeLayout(false);
            this.tpGroups.ResumeLayout(false);
            this.tpCourseGroups.ResumeLayout(false);
            this.tpCourses.ResumeLayout(false);
            this.tpLecturers.ResumeLayout(false);
            this.tpRooms.ResumeLayout(false);
            this.tpSettings.ResumeLayout(false);
            this.groupRequirementPanel.ResumeLayout(false);
            this.groupList.ResumeLayout(false);
            this.roomPanel.ResumeLayout(false);
            this.lecturerToolBar.ResumeLayout(false);
            this.roomToolBar.ResumeLayout(false);
            this.pnlRoomUsage.ResumeLayout(false);
            this.pnlDayReport.ResumeLayout(false);
            this.pnlRoomDetails.ResumeLayout(false);
            this.pnlRoomGroupDetails.ResumeLayout(false);
            this.pnlAdvancedOption.ResumeLayout(false);
            this.pnlRoomOption.ResumeLayout(false);
            this.pnlSettings.ResumeLayout(false);
            this.pnlReportOptions.ResumeLayout(false);
            this.requirement.ResumeLayout(false);
            this.grpRoomTreeDetails.ResumeLayout(false);
            this.grpIncludeSection.ResumeLayout(false);
            this.grpLecturerBasedOption.ResumeLayout(false);
            this.grpRoomBasedOption.ResumeLayout(false);
            this.grpSummaryField.ResumeLayout(false);
            this.grpTitleLabel.ResumeLayout(false);
            this.CourseTab.ResumeLayout(false);
            this.tpRequirement.ResumeLayout(false);
            this.tpRoomGroups.ResumeLayout(false);
            this.tpWorkload.ResumeLayout(false);
            this.tpRoomUsage.ResumeLayout(false);
            this.tpDayReport.ResumeLayout(false);
            this.grpInclude.ResumeLayout(false);
            this.grpQuality.ResumeLayout(false);
            this.grpLecturerConflict.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Ordering modes of a group (clsGroup.ScheduleMode); 3 is "End of the Schedule", the
        /// mode whose ordered sections are placed in reverse order.
        /// </summary>
        private enum SchduleModeGlobal
        {
            REVERSE_ORDERING = 3
        }

        /// <summary>
        /// Time constraints of a course group (clsCourseGroup.timeConstraint); 1, the default, keeps
        /// the group's sections at different times (the manual add reports it as "not same time"),
        /// 2 puts them at one shared time.
        /// </summary>
        private enum SchduleTimingGlobal
        {
            SYNCHRONIZE = 1,
            ELECTIVE = 2
        }

        /// <summary>
        /// Reads a list view's selection for the room menu: getSelectedItem gives the first selected row, or
        /// null when no row is selected.
        /// </summary>
        private class ListViewSelection
        {
            public ListViewItem getSelectedItem(ListView aList)
            {
                if (aList.SelectedItems.Count == 0)
                    return null;
                return aList.SelectedItems[0];
            }
        }

        /// <summary>
        /// The Windows version that the layout's border allowances depend on: "W7" for Windows 7,
        /// "WT" for later versions, "" for any other system.
        /// </summary>
        private static class MySettingClass
        {
            public static string GetWindowVersion()
            {
                OperatingSystem os = Environment.OSVersion;
                if (os.Platform != PlatformID.Win32NT)
                    return "";
                if (os.Version.Major == 6 && os.Version.Minor == 1)
                    return "W7";
                if (os.Version.Major > 6 || (os.Version.Major == 6 && os.Version.Minor > 1))
                    return "WT";
                return "";
            }
        }
    }
}
