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
        private int axr;
        private int axs;
        private int axt;
        private int bau;
        private int bay;
        private int bbb;
        private int bca;
        private int bsl;
        private int totalDirectSlot;
        private int totalOccupiedSlot;
        private int totalOverlapSlot;
        private int scheduleGroup;
        private int Seed;
        private int baz = 1;
        private bool bah;
        private bool bba;
        private bool bcb;
        private bool bie;
        private bool ClearSchedule;
        private bool isDisplayLecturer;
        private bool firstTime;
        private ArrayList aya = new ArrayList();
        private ArrayList bby = new ArrayList();
        private ArrayList bkk = new ArrayList();
        private ArrayList boi = new ArrayList();
        private ArrayList boj = new ArrayList();
        private ArrayList bsz = new ArrayList();
        private ArrayList bcm = new ArrayList();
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
        private clsSection bbz;
        private clsSection lastFoundSection;
        private clsCourseGroup rootCourseView;
        private clsRoomGroup rootRoomView;
        private TreeNode axu;
        private TreeNode axv;
        private TreeNode axw;
        private TreeNode axx;
        private TreeNode axz = new TreeNode();
        private string bqr = "";
        private ListView pclocal;
        private frmContainer vparent;
        private System.Data.OleDb.OleDbConnection scheduleConnection;
        private ListViewSelection axy = new ListViewSelection();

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
        private System.Windows.Forms.ListView axc;
        private System.Windows.Forms.ListView roomDetailView;
        private System.Windows.Forms.ListView lecturerListView;
        private System.Windows.Forms.ListView BreakTimeList;
        private System.Windows.Forms.ListView bjy;
        private System.Windows.Forms.ListView bpx;
        private System.Windows.Forms.ListView ayg;
        private System.Windows.Forms.ListView aza;
        private System.Windows.Forms.ListView bsm;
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
        private System.Windows.Forms.ToolBar brg;
        private System.Windows.Forms.ToolBar toolBarLecturerList;
        private System.Windows.Forms.ToolBar atz;
        private System.Windows.Forms.Panel groupRequirementPanel;
        private System.Windows.Forms.Panel groupList;
        private System.Windows.Forms.Panel roomPanel;
        private System.Windows.Forms.Panel lecturerToolBar;
        private System.Windows.Forms.Panel roomToolBar;
        private System.Windows.Forms.Panel bam;
        private System.Windows.Forms.Panel bas;
        private System.Windows.Forms.Panel bpe;
        private System.Windows.Forms.Panel bqf;
        private System.Windows.Forms.Panel pnlAdvancedOption;
        private System.Windows.Forms.Panel pnlRoomOption;
        private System.Windows.Forms.Panel pnlSettings;
        private System.Windows.Forms.Panel pnlReportOptions;
        private System.Windows.Forms.GroupBox requirement;
        private System.Windows.Forms.GroupBox bpd;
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
        private System.Windows.Forms.ComboBox avy;
        private System.Windows.Forms.ComboBox bao;
        private System.Windows.Forms.ComboBox bat;
        private System.Windows.Forms.ComboBox bnb;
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
        private System.Windows.Forms.CheckBox bmr;
        private System.Windows.Forms.CheckBox bms;
        private System.Windows.Forms.CheckBox bmt;
        private System.Windows.Forms.CheckBox bmz;
        private System.Windows.Forms.CheckBox bnd;
        private System.Windows.Forms.CheckBox bnu;
        private System.Windows.Forms.CheckBox bop;
        private System.Windows.Forms.CheckBox boq;
        private System.Windows.Forms.CheckBox bor;
        private System.Windows.Forms.CheckBox bof;
        private System.Windows.Forms.CheckBox bod;
        private System.Windows.Forms.CheckBox boe;
        private System.Windows.Forms.CheckBox bpn;
        private System.Windows.Forms.CheckBox bpp;
        private System.Windows.Forms.CheckBox bpq;
        private System.Windows.Forms.CheckBox bsk;
        private System.Windows.Forms.CheckBox bnk;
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
        private System.Windows.Forms.RadioButton bew;
        private System.Windows.Forms.RadioButton bex;
        private System.Windows.Forms.RadioButton bey;
        private System.Windows.Forms.RadioButton bez;
        private System.Windows.Forms.RadioButton bns;
        private System.Windows.Forms.RadioButton bnr;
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
        private System.Windows.Forms.TextBox avu;
        private System.Windows.Forms.TextBox bqm;
        private System.Windows.Forms.TextBox txtLecturerTitle;
        private System.Windows.Forms.Button awx;
        private System.Windows.Forms.Button btnHideShow;
        private System.Windows.Forms.Button btnPrepareWorkloadReport;
        private System.Windows.Forms.Button btnRoomWorkloadPrint;
        private System.Windows.Forms.Button btnRoomWorkloadSave;
        private System.Windows.Forms.Button btnSelectField;
        private System.Windows.Forms.Button bpu;
        private System.Windows.Forms.Label ayi;
        private System.Windows.Forms.Label azh;
        private System.Windows.Forms.Label azk;
        private System.Windows.Forms.Label bce;
        private System.Windows.Forms.Label bkl;
        private System.Windows.Forms.Label bta;
        private System.Windows.Forms.Label btb;
        private System.Windows.Forms.Label btc;
        private System.Windows.Forms.Label bph;
        private System.Windows.Forms.Label bpi;
        private System.Windows.Forms.Label bpj;
        private System.Windows.Forms.Label bpk;
        private System.Windows.Forms.Label bps;
        private System.Windows.Forms.Label bql;
        private System.Windows.Forms.Label lblLanguage;
        private System.Windows.Forms.ProgressBar ayj;
        private System.Windows.Forms.ContextMenu ayn;
        private System.Windows.Forms.ContextMenu cmGroupTree;
        private System.Windows.Forms.ContextMenu cmCourseTree;
        private System.Windows.Forms.ContextMenu cmRoomTree;
        private System.Windows.Forms.ContextMenu cmLecturerList;
        private System.Windows.Forms.ContextMenu cmCourseList;
        private System.Windows.Forms.ContextMenu cmCrossCheck;
        private System.Windows.Forms.ContextMenu cmRoomList;
        private System.Windows.Forms.MenuItem bcd;
        private System.Windows.Forms.MenuItem bkh;
        private System.Windows.Forms.MenuItem bcj;
        private System.Windows.Forms.MenuItem bkn;
        private System.Windows.Forms.MenuItem bfw;
        private System.Windows.Forms.MenuItem bcg;
        private System.Windows.Forms.MenuItem brw;
        private System.Windows.Forms.MenuItem brv;
        private System.Windows.Forms.MenuItem bry;
        private System.Windows.Forms.MenuItem bfh;
        private System.Windows.Forms.MenuItem biy;
        private System.Windows.Forms.MenuItem biz;
        private System.Windows.Forms.MenuItem bkt;
        private System.Windows.Forms.MenuItem bdn;
        private System.Windows.Forms.MenuItem bdl;
        private System.Windows.Forms.MenuItem bki;
        private System.Windows.Forms.MenuItem bfb;
        private System.Windows.Forms.MenuItem bqs;
        private System.Windows.Forms.MenuItem bkm;
        private System.Windows.Forms.MenuItem bly;
        private System.Windows.Forms.MenuItem bfj;
        private System.Windows.Forms.MenuItem bfl;
        private System.Windows.Forms.MenuItem bfm;
        private System.Windows.Forms.MenuItem bgt;
        private System.Windows.Forms.MenuItem bgu;
        private System.Windows.Forms.MenuItem bgv;
        private System.Windows.Forms.MenuItem bha;
        private System.Windows.Forms.MenuItem bhb;
        private System.Windows.Forms.MenuItem bhc;
        private System.Windows.Forms.MenuItem bgd;
        private System.Windows.Forms.MenuItem bge;
        private System.Windows.Forms.MenuItem bgf;
        private System.Windows.Forms.MenuItem bgk;
        private System.Windows.Forms.MenuItem bgl;
        private System.Windows.Forms.MenuItem bgm;
        private System.Windows.Forms.MenuItem bkr;
        private System.Windows.Forms.MenuItem bks;
        private System.Windows.Forms.MenuItem bku;
        private System.Windows.Forms.MenuItem bot;
        private System.Windows.Forms.MenuItem bow;
        private System.Windows.Forms.MenuItem bsb;
        private System.Windows.Forms.MenuItem bsd;
        private System.Windows.Forms.MenuItem blu;
        private System.Windows.Forms.MenuItem blw;
        private System.Windows.Forms.MenuItem bke;
        private System.Windows.Forms.MenuItem bmw;
        private System.Windows.Forms.MenuItem bnv;
        private System.Windows.Forms.MenuItem bos;
        private System.Windows.Forms.MenuItem bsj;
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
            this.axc = new System.Windows.Forms.ListView();
            this.roomDetailView = new System.Windows.Forms.ListView();
            this.lecturerListView = new System.Windows.Forms.ListView();
            this.BreakTimeList = new System.Windows.Forms.ListView();
            this.bjy = new System.Windows.Forms.ListView();
            this.bpx = new System.Windows.Forms.ListView();
            this.ayg = new System.Windows.Forms.ListView();
            this.aza = new System.Windows.Forms.ListView();
            this.bsm = new System.Windows.Forms.ListView();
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
            this.brg = new System.Windows.Forms.ToolBar();
            this.toolBarLecturerList = new System.Windows.Forms.ToolBar();
            this.atz = new System.Windows.Forms.ToolBar();
            this.groupRequirementPanel = new System.Windows.Forms.Panel();
            this.groupList = new System.Windows.Forms.Panel();
            this.roomPanel = new System.Windows.Forms.Panel();
            this.lecturerToolBar = new System.Windows.Forms.Panel();
            this.roomToolBar = new System.Windows.Forms.Panel();
            this.bam = new System.Windows.Forms.Panel();
            this.bas = new System.Windows.Forms.Panel();
            this.bpe = new System.Windows.Forms.Panel();
            this.bqf = new System.Windows.Forms.Panel();
            this.pnlAdvancedOption = new System.Windows.Forms.Panel();
            this.pnlRoomOption = new System.Windows.Forms.Panel();
            this.pnlSettings = new System.Windows.Forms.Panel();
            this.pnlReportOptions = new System.Windows.Forms.Panel();
            this.requirement = new System.Windows.Forms.GroupBox();
            this.bpd = new System.Windows.Forms.GroupBox();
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
            this.avy = new System.Windows.Forms.ComboBox();
            this.bao = new System.Windows.Forms.ComboBox();
            this.bat = new System.Windows.Forms.ComboBox();
            this.bnb = new System.Windows.Forms.ComboBox();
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
            this.bmr = new System.Windows.Forms.CheckBox();
            this.bms = new System.Windows.Forms.CheckBox();
            this.bmt = new System.Windows.Forms.CheckBox();
            this.bmz = new System.Windows.Forms.CheckBox();
            this.bnd = new System.Windows.Forms.CheckBox();
            this.bnu = new System.Windows.Forms.CheckBox();
            this.bop = new System.Windows.Forms.CheckBox();
            this.boq = new System.Windows.Forms.CheckBox();
            this.bor = new System.Windows.Forms.CheckBox();
            this.bof = new System.Windows.Forms.CheckBox();
            this.bod = new System.Windows.Forms.CheckBox();
            this.boe = new System.Windows.Forms.CheckBox();
            this.bpn = new System.Windows.Forms.CheckBox();
            this.bpp = new System.Windows.Forms.CheckBox();
            this.bpq = new System.Windows.Forms.CheckBox();
            this.bsk = new System.Windows.Forms.CheckBox();
            this.bnk = new System.Windows.Forms.CheckBox();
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
            this.bew = new System.Windows.Forms.RadioButton();
            this.bex = new System.Windows.Forms.RadioButton();
            this.bey = new System.Windows.Forms.RadioButton();
            this.bez = new System.Windows.Forms.RadioButton();
            this.bns = new System.Windows.Forms.RadioButton();
            this.bnr = new System.Windows.Forms.RadioButton();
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
            this.avu = new System.Windows.Forms.TextBox();
            this.bqm = new System.Windows.Forms.TextBox();
            this.txtLecturerTitle = new System.Windows.Forms.TextBox();
            this.awx = new System.Windows.Forms.Button();
            this.btnHideShow = new System.Windows.Forms.Button();
            this.btnPrepareWorkloadReport = new System.Windows.Forms.Button();
            this.btnRoomWorkloadPrint = new System.Windows.Forms.Button();
            this.btnRoomWorkloadSave = new System.Windows.Forms.Button();
            this.btnSelectField = new System.Windows.Forms.Button();
            this.bpu = new System.Windows.Forms.Button();
            this.ayi = new System.Windows.Forms.Label();
            this.azh = new System.Windows.Forms.Label();
            this.azk = new System.Windows.Forms.Label();
            this.bce = new System.Windows.Forms.Label();
            this.bkl = new System.Windows.Forms.Label();
            this.bta = new System.Windows.Forms.Label();
            this.btb = new System.Windows.Forms.Label();
            this.btc = new System.Windows.Forms.Label();
            this.bph = new System.Windows.Forms.Label();
            this.bpi = new System.Windows.Forms.Label();
            this.bpj = new System.Windows.Forms.Label();
            this.bpk = new System.Windows.Forms.Label();
            this.bps = new System.Windows.Forms.Label();
            this.bql = new System.Windows.Forms.Label();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.ayj = new System.Windows.Forms.ProgressBar();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.ayn = new System.Windows.Forms.ContextMenu();
            this.cmGroupTree = new System.Windows.Forms.ContextMenu();
            this.cmCourseTree = new System.Windows.Forms.ContextMenu();
            this.cmRoomTree = new System.Windows.Forms.ContextMenu();
            this.cmLecturerList = new System.Windows.Forms.ContextMenu();
            this.cmCourseList = new System.Windows.Forms.ContextMenu();
            this.cmCrossCheck = new System.Windows.Forms.ContextMenu();
            this.cmRoomList = new System.Windows.Forms.ContextMenu();
            this.bcd = new System.Windows.Forms.MenuItem();
            this.bkh = new System.Windows.Forms.MenuItem();
            this.bcj = new System.Windows.Forms.MenuItem();
            this.bkn = new System.Windows.Forms.MenuItem();
            this.bfw = new System.Windows.Forms.MenuItem();
            this.bcg = new System.Windows.Forms.MenuItem();
            this.brw = new System.Windows.Forms.MenuItem();
            this.brv = new System.Windows.Forms.MenuItem();
            this.bry = new System.Windows.Forms.MenuItem();
            this.bfh = new System.Windows.Forms.MenuItem();
            this.biy = new System.Windows.Forms.MenuItem();
            this.biz = new System.Windows.Forms.MenuItem();
            this.bkt = new System.Windows.Forms.MenuItem();
            this.bdn = new System.Windows.Forms.MenuItem();
            this.bdl = new System.Windows.Forms.MenuItem();
            this.bki = new System.Windows.Forms.MenuItem();
            this.bfb = new System.Windows.Forms.MenuItem();
            this.bqs = new System.Windows.Forms.MenuItem();
            this.bkm = new System.Windows.Forms.MenuItem();
            this.bly = new System.Windows.Forms.MenuItem();
            this.bfj = new System.Windows.Forms.MenuItem();
            this.bfl = new System.Windows.Forms.MenuItem();
            this.bfm = new System.Windows.Forms.MenuItem();
            this.bgt = new System.Windows.Forms.MenuItem();
            this.bgu = new System.Windows.Forms.MenuItem();
            this.bgv = new System.Windows.Forms.MenuItem();
            this.bha = new System.Windows.Forms.MenuItem();
            this.bhb = new System.Windows.Forms.MenuItem();
            this.bhc = new System.Windows.Forms.MenuItem();
            this.bgd = new System.Windows.Forms.MenuItem();
            this.bge = new System.Windows.Forms.MenuItem();
            this.bgf = new System.Windows.Forms.MenuItem();
            this.bgk = new System.Windows.Forms.MenuItem();
            this.bgl = new System.Windows.Forms.MenuItem();
            this.bgm = new System.Windows.Forms.MenuItem();
            this.bkr = new System.Windows.Forms.MenuItem();
            this.bks = new System.Windows.Forms.MenuItem();
            this.bku = new System.Windows.Forms.MenuItem();
            this.bot = new System.Windows.Forms.MenuItem();
            this.bow = new System.Windows.Forms.MenuItem();
            this.bsb = new System.Windows.Forms.MenuItem();
            this.bsd = new System.Windows.Forms.MenuItem();
            this.blu = new System.Windows.Forms.MenuItem();
            this.blw = new System.Windows.Forms.MenuItem();
            this.bke = new System.Windows.Forms.MenuItem();
            this.bmw = new System.Windows.Forms.MenuItem();
            this.bnv = new System.Windows.Forms.MenuItem();
            this.bos = new System.Windows.Forms.MenuItem();
            this.bsj = new System.Windows.Forms.MenuItem();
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
            this.bam.SuspendLayout();
            this.bas.SuspendLayout();
            this.bpe.SuspendLayout();
            this.bqf.SuspendLayout();
            this.pnlAdvancedOption.SuspendLayout();
            this.pnlRoomOption.SuspendLayout();
            this.pnlSettings.SuspendLayout();
            this.pnlReportOptions.SuspendLayout();
            this.requirement.SuspendLayout();
            this.bpd.SuspendLayout();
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
            this.bcd.Text = "Section Information";
            this.bcd.Click += new System.EventHandler(this.menuSectionInfo_Click);
            this.cmGroupTree.MenuItems.Add(this.bcd);
            this.bkn.Text = "Trace Section";
            this.bkn.Click += new System.EventHandler(this.menuTraceSection_Click);
            this.cmGroupTree.MenuItems.Add(this.bkn);
            this.bkh.Text = "Edit Section Constraint";
            this.bkh.Click += new System.EventHandler(this.EditConstraintSection_Click);
            this.cmGroupTree.MenuItems.Add(this.bkh);
            this.bcj.Text = "Manual Merge Section";
            this.bcj.Click += new System.EventHandler(this.ManualMergeSection_Click);
            this.cmGroupTree.MenuItems.Add(this.bcj);
            this.bfw.Text = "Edit Group Constraint";
            this.bfw.Click += new System.EventHandler(this.EditConstraintGroup_Click);
            this.cmGroupTree.MenuItems.Add(this.bfw);
            this.bcg.Text = "Rename Group";
            this.bcg.Click += new System.EventHandler(this.menuRenameGroup_Click);
            this.cmGroupTree.MenuItems.Add(this.bcg);
            this.brw.Text = "Inherit Schedule Mode";
            this.brw.Click += new System.EventHandler(this.inheritScheduleMode);
            this.cmGroupTree.MenuItems.Add(this.brw);
            this.brv.Text = "Inherit Distribution Priority";
            this.brv.Click += new System.EventHandler(this.inheritDistributionPriority);
            this.cmGroupTree.MenuItems.Add(this.brv);
            this.bry.Text = "Inherit Room Optimization";
            this.bry.Click += new System.EventHandler(this.inheritRoomOptimization);
            this.cmGroupTree.MenuItems.Add(this.bry);
            this.bkm.Text = "Inherit Schedule Mode (Selected Only)";
            this.bkm.Click += new System.EventHandler(this.inheritScheduleModeSelectedOnly);
            this.cmGroupTree.MenuItems.Add(this.bkm);
            this.bly.Text = "Inherit Span Across Break";
            this.bly.Click += new System.EventHandler(this.inheritSpanAcrossBreak);
            this.cmGroupTree.MenuItems.Add(this.bly);
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Exclude", new System.EventHandler(this.menuExclude_Click)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Include", new System.EventHandler(this.menuInclude_Click)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Cut event", new System.EventHandler(this.cut_event)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Copy event", new System.EventHandler(this.copy_event)));
            this.bfh.Text = "Paste";
            this.bfh.Click += new System.EventHandler(this.paste_event);
            this.cmGroupTree.MenuItems.Add(this.bfh);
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
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Highlight Conflicts Pink", new System.EventHandler(this.cyq)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Highlight Conflicts Yellow", new System.EventHandler(this.cyr)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Highlight Conflicts Blue", new System.EventHandler(this.cys)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Highlight Conflicts Orange", new System.EventHandler(this.cyt)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Highlight Conflicts Green", new System.EventHandler(this.cyu)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Highlight Conflicts Violet", new System.EventHandler(this.cyv)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Highlight Conflicts Purple", new System.EventHandler(this.cyw)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Clear Conflict Highlight", new System.EventHandler(this.cyx)));
            this.cmGroupTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Clear Highlight and Save State", new System.EventHandler(this.cyy)));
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
            this.biy.Text = "Rename Course Group";
            this.biy.Click += new System.EventHandler(this.menuRenameCourseGroup_Click);
            this.cmCourseTree.MenuItems.Add(this.biy);
            this.biz.Text = "Remove Slot Assignment";
            this.biz.Click += new System.EventHandler(this.RemoveCourseGroupSlotAssignment_Click);
            this.cmCourseTree.MenuItems.Add(this.biz);
            this.bdn.Text = "Change Class Size";
            this.bdn.Click += new System.EventHandler(this.ChangeClassSizeInGroup_Click);
            this.cmCourseTree.MenuItems.Add(this.bdn);
            this.bkr.Text = "Not Available for Whole Day";
            this.bkr.Click += new System.EventHandler(this.setCourseGroupNotAvailableForWholeDay);
            this.cmCourseTree.MenuItems.Add(this.bkr);
            this.bks.Text = "Available for Whole Day";
            this.bks.Click += new System.EventHandler(this.setCourseGroupAvailableForWholeDay);
            this.cmCourseTree.MenuItems.Add(this.bks);
            this.bkt.Text = "Available Part of Day";
            this.bkt.Click += new System.EventHandler(this.setCourseGroupAvailablePartOfDay);
            this.cmCourseTree.MenuItems.Add(this.bkt);
            this.bku.Text = "Available Part of Day (Non Strict)";
            this.bku.Click += new System.EventHandler(this.setCourseGroupAvailablePartOfDayNonStrict);
            this.cmCourseTree.MenuItems.Add(this.bku);
            this.bdl.Text = "Section Information";
            this.bdl.Click += new System.EventHandler(this.menuGroupSectionInfo_Click);
            this.cmCourseTree.MenuItems.Add(this.bdl);
            this.bki.Text = "Edit Section";
            this.bki.Click += new System.EventHandler(this.EditCourseGroupSection_Click);
            this.cmCourseTree.MenuItems.Add(this.bki);
            this.bfb.Text = "Locate in Group Tree";
            this.bfb.Click += new System.EventHandler(this.locateItemAtCourseGroupEvent);
            this.cmCourseTree.MenuItems.Add(this.bfb);
            this.blw.Text = "Hide/Show Course Groups...";
            this.blw.Click += new System.EventHandler(this.HideShowFewCourseGroupsMenu_Click);
            this.cmCourseTree.MenuItems.Add(this.blw);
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
            this.bmw.Text = "Copy Lecturer Preferences...";
            this.bmw.Click += new System.EventHandler(this.openCopyLecturerPreferencesForm);
            this.cmLecturerList.MenuItems.Add(this.bmw);
            this.blu.Text = "Hide/Show Lecturers...";
            this.blu.Click += new System.EventHandler(this.HideShowFewLecturersMenu_Click);
            this.cmLecturerList.MenuItems.Add(this.blu);
            this.bos.Text = "Select Taught Courses";
            this.bos.Click += new System.EventHandler(this.SelectTaughtCourseForSelectedLecturer);
            this.cmLecturerList.MenuItems.Add(this.bos);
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
            this.cmLecturerList.MenuItems.Add(new System.Windows.Forms.MenuItem("Remove Section Slot Assignment", new System.EventHandler(this.cwy)));
            this.cmLecturerList.MenuItems.Add(new System.Windows.Forms.MenuItem("Remove All Slot Assignment of Lecturer", new System.EventHandler(this.cwz)));
            this.cmLecturerList.MenuItems.Add(new System.Windows.Forms.MenuItem("Replace Lecturer...", new System.EventHandler(this.cyh)));
            //
            // cmCourseList
            //
            this.bqs.Text = "Manual Merge Section";
            this.bqs.Click += new System.EventHandler(this.manualMergeSection);
            this.cmCourseList.MenuItems.Add(this.bqs);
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
            this.cmCourseList.MenuItems.Add(new System.Windows.Forms.MenuItem("Remove Section Slot Assignment", new System.EventHandler(this.cxa)));
            this.cmCourseList.MenuItems.Add(new System.Windows.Forms.MenuItem("Remove All Slot Assignment in Course", new System.EventHandler(this.cxb)));
            //
            // ayn
            //
            this.bgd.Text = "Exclude Slot With Course";
            this.bgd.Click += new System.EventHandler(this.excludeSlotWithCourse);
            this.ayn.MenuItems.Add(this.bgd);
            this.bge.Text = "Exclude Slot Without Course";
            this.bge.Click += new System.EventHandler(this.excludeSlotWithoutCourse);
            this.ayn.MenuItems.Add(this.bge);
            this.bgf.Text = "Exclude All Slot";
            this.bgf.Click += new System.EventHandler(this.excludeAllSlot);
            this.ayn.MenuItems.Add(this.bgf);
            this.bgk.Text = "Include Slot With Course";
            this.bgk.Click += new System.EventHandler(this.includeSlotWithCourse);
            this.ayn.MenuItems.Add(this.bgk);
            this.bgl.Text = "Include Slot Without Course";
            this.bgl.Click += new System.EventHandler(this.includeSlotWithoutCourse);
            this.ayn.MenuItems.Add(this.bgl);
            this.bgm.Text = "Include All Slot";
            this.bgm.Click += new System.EventHandler(this.includeAllSlot);
            this.ayn.MenuItems.Add(this.bgm);
            this.bgt.Text = "Lock Slot";
            this.bgt.Click += new System.EventHandler(this.lockSlot_Click);
            this.ayn.MenuItems.Add(this.bgt);
            this.bgu.Text = "Lock Room Slots";
            this.bgu.Click += new System.EventHandler(this.lockRoomSlots_Click);
            this.ayn.MenuItems.Add(this.bgu);
            this.bgv.Text = "Lock Time Slots";
            this.bgv.Click += new System.EventHandler(this.lockTimeSlots_Click);
            this.ayn.MenuItems.Add(this.bgv);
            this.bha.Text = "Unlock Slot";
            this.bha.Click += new System.EventHandler(this.unlockSlot_Click);
            this.ayn.MenuItems.Add(this.bha);
            this.bhb.Text = "Unlock Room Slots";
            this.bhb.Click += new System.EventHandler(this.unlockRoomSlots_Click);
            this.ayn.MenuItems.Add(this.bhb);
            this.bhc.Text = "Unlock Time Slots";
            this.bhc.Click += new System.EventHandler(this.unlockTimeSlots_Click);
            this.ayn.MenuItems.Add(this.bhc);
            this.bfj.Text = "Tool Move Section One Slot Up";
            this.bfj.Click += new System.EventHandler(this.ToolMoveSectionOneSlotUp_Click);
            this.ayn.MenuItems.Add(this.bfj);
            this.bfl.Text = "Tool Move Section One Slot Down";
            this.bfl.Click += new System.EventHandler(this.ToolMoveSectionOneSlotDown_Click);
            this.ayn.MenuItems.Add(this.bfl);
            this.bfm.Text = "Tool Move Section Up";
            this.bfm.Click += new System.EventHandler(this.ToolMoveSectionUp_Click);
            this.ayn.MenuItems.Add(this.bfm);
            this.bnv.Text = "Show Multiple Slots";
            this.bnv.Click += new System.EventHandler(this.enableShowMultipleEvent);
            this.ayn.MenuItems.Add(this.bnv);
            this.ayn.MenuItems.Add(new System.Windows.Forms.MenuItem("Manual Add Course", new System.EventHandler(this.manualAddCourse_Click)));
            this.ayn.MenuItems.Add(new System.Windows.Forms.MenuItem("Tool Move Section Down", new System.EventHandler(this.ToolMoveSectionDown_Click)));
            this.ayn.MenuItems.Add(new System.Windows.Forms.MenuItem("Exclude All Today", new System.EventHandler(this.excludeAllToday)));
            this.ayn.MenuItems.Add(new System.Windows.Forms.MenuItem("Include All Today", new System.EventHandler(this.includeAllToday)));
            this.ayn.MenuItems.Add(new System.Windows.Forms.MenuItem("Include All Slots", new System.EventHandler(this.includeAllSlots)));
            this.ayn.MenuItems.Add(new System.Windows.Forms.MenuItem("Lock Today Courses", new System.EventHandler(this.lockTodayCourses)));
            this.ayn.MenuItems.Add(new System.Windows.Forms.MenuItem("Unlock Today Courses", new System.EventHandler(this.unlockTodayCourses)));
            this.ayn.MenuItems.Add(new System.Windows.Forms.MenuItem("Lock All Courses", new System.EventHandler(this.lockAllCourses)));
            this.ayn.MenuItems.Add(new System.Windows.Forms.MenuItem("Unlock All Courses", new System.EventHandler(this.unlockAllCourses)));
            this.ayn.MenuItems.Add(new System.Windows.Forms.MenuItem("Remove Slot From Event", new System.EventHandler(this.removeSlotFromEvent)));
            this.ayn.MenuItems.Add(new System.Windows.Forms.MenuItem("Remove Day From Event", new System.EventHandler(this.removeDayFromEvent)));
            this.ayn.MenuItems.Add(new System.Windows.Forms.MenuItem("Remove Room From Event", new System.EventHandler(this.removeRoomFromEvent)));
            this.ayn.MenuItems.Add(new System.Windows.Forms.MenuItem("Remove From Whole Table Event", new System.EventHandler(this.removeFromWholeTableEvent)));
            this.ayn.MenuItems.Add(new System.Windows.Forms.MenuItem("Remove From Timetable Event", new System.EventHandler(this.removeFromTimetableEvent)));
            this.ayn.MenuItems.Add(new System.Windows.Forms.MenuItem("Locate Item At Schedule", new System.EventHandler(this.locateItemAtSchedule)));
            this.ayn.MenuItems.Add(new System.Windows.Forms.MenuItem("Exclude Section", new System.EventHandler(this.toolExcludeSection_Click)));
            this.ayn.MenuItems.Add(new System.Windows.Forms.MenuItem("Include Section", new System.EventHandler(this.toolIncludeSection_Click)));
            this.ayn.MenuItems.Add(new System.Windows.Forms.MenuItem("Highlight Section Clear", new System.EventHandler(this.toolHighlightSectionClear_Click)));
            this.ayn.MenuItems.Add(new System.Windows.Forms.MenuItem("Highlight Section Pink", new System.EventHandler(this.toolHighlightSectionPink_Click)));
            this.ayn.MenuItems.Add(new System.Windows.Forms.MenuItem("Highlight Section Yellow", new System.EventHandler(this.toolHighlightSectionYellow_Click)));
            this.ayn.MenuItems.Add(new System.Windows.Forms.MenuItem("Highlight Section Blue", new System.EventHandler(this.toolHighlightSectionBlue_Click)));
            this.ayn.MenuItems.Add(new System.Windows.Forms.MenuItem("Highlight Section Orange", new System.EventHandler(this.toolHighlightSectionOrange_Click)));
            this.ayn.MenuItems.Add(new System.Windows.Forms.MenuItem("Highlight Section Green", new System.EventHandler(this.toolHighlightSectionGreen_Click)));
            this.ayn.MenuItems.Add(new System.Windows.Forms.MenuItem("Highlight Section Violet", new System.EventHandler(this.toolHighlightSectionViolet_Click)));
            this.ayn.MenuItems.Add(new System.Windows.Forms.MenuItem("Highlight Section Purple", new System.EventHandler(this.toolHighlightSectionPurple_Click)));
            this.ayn.MenuItems.Add(new System.Windows.Forms.MenuItem("Btn Find Lecturer", new System.EventHandler(this.BtnFindLecturer_Click)));
            //
            // cmRoomTree
            //
            this.cmRoomTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Room Details", new System.EventHandler(this.cmdRoomDetails_Click)));
            this.bke.Text = "Remove Room";
            this.bke.Click += new System.EventHandler(this.ProcessSchedule_Click);
            this.cmRoomTree.MenuItems.Add(this.bke);
            this.cmRoomTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Hide Room", new System.EventHandler(this.OptionOn_Click)));
            this.cmRoomTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Show Room", new System.EventHandler(this.OptionOff_Click)));
            this.cmRoomTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Hide Rooms in Group", new System.EventHandler(this.cyf)));
            this.cmRoomTree.MenuItems.Add(new System.Windows.Forms.MenuItem("Show Rooms in Group", new System.EventHandler(this.cyg)));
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
            this.cmRoomGroupList.MenuItems.Add(new System.Windows.Forms.MenuItem("Remove from Group", new System.EventHandler(this.cyn)));
            this.cmRoomGroupList.MenuItems.Add(new System.Windows.Forms.MenuItem("Hide Room", new System.EventHandler(this.cyo)));
            //
            // cmCrossCheck
            //
            this.bot.Text = "Edit Cross Check Files...";
            this.bot.Click += new System.EventHandler(this.EditCrossCheckFiles_Click);
            this.cmCrossCheck.MenuItems.Add(this.bot);
            this.bow.Text = "Remove Cross Check File";
            this.bow.Click += new System.EventHandler(this.RemoveCrossCheckFile_Click);
            this.cmCrossCheck.MenuItems.Add(this.bow);
            //
            // cmScheduledList
            //
            this.cmScheduledList.MenuItems.Add(new System.Windows.Forms.MenuItem("Edit Section", new System.EventHandler(this.editScheduledSection_Click)));
            this.cmScheduledList.MenuItems.Add(new System.Windows.Forms.MenuItem("Section Information", new System.EventHandler(this.showScheduledSectionInfo_Click)));
            this.cmScheduledList.MenuItems.Add(new System.Windows.Forms.MenuItem("Locate Section", new System.EventHandler(this.locateScheduledSection_Click)));
            //
            // cmReport
            //
            this.bsb.Text = "Print Header...";
            this.bsb.Click += new System.EventHandler(this.openPrintHeaderForm);
            this.cmReport.MenuItems.Add(this.bsb);
            this.bsd.Text = "Print Footer...";
            this.bsd.Click += new System.EventHandler(this.openPrintFooterForm);
            this.cmReport.MenuItems.Add(this.bsd);
            this.bsj.Text = "Print Font...";
            this.bsj.Click += new System.EventHandler(this.openFontDialog);
            this.cmReport.MenuItems.Add(this.bsj);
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
            this.tpCourseGroups.Controls.Add(this.brg);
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
            this.tpLecturers.Controls.Add(this.axc);
            //
            // tpRooms
            //
            this.tpRooms.Name = "tpRooms";
            this.tpRooms.Text = "Room";
            this.tpRooms.Controls.Add(this.atz);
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
            // axc
            //
            this.axc.Name = "axc";
            this.axc.View = System.Windows.Forms.View.Details;
            this.axc.FullRowSelect = true;
            this.axc.HideSelection = false;
            this.axc.MultiSelect = false;
            this.axc.ContextMenu = this.cmLecturerList;
            this.axc.Columns.Add("No", 100);
            this.axc.Columns.Add("Lecturer", 100);
            this.axc.Columns.Add("Course", 100);
            this.axc.Columns.Add("Section", 100);
            this.axc.Location = new System.Drawing.Point(0, 42);
            this.axc.Size = new System.Drawing.Size(860, 530);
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
            // bjy
            //
            this.bjy.Name = "bjy";
            this.bjy.View = System.Windows.Forms.View.Details;
            this.bjy.FullRowSelect = true;
            this.bjy.HideSelection = false;
            this.bjy.MultiSelect = false;
            this.bjy.ContextMenu = this.cmCrossCheck;
            this.bjy.Columns.Add("Timetable", 100);
            this.bjy.Columns.Add("Date Created", 100);
            this.bjy.Location = new System.Drawing.Point(150, 570);
            this.bjy.Size = new System.Drawing.Size(610, 80);
            //
            // bpx
            //
            this.bpx.Name = "bpx";
            this.bpx.View = System.Windows.Forms.View.Details;
            this.bpx.FullRowSelect = true;
            this.bpx.HideSelection = false;
            this.bpx.MultiSelect = false;
            this.bpx.ContextMenu = this.cmRoomGroupList;
            this.bpx.Columns.Add("Room Code", 100);
            this.bpx.Columns.Add("Room Name", 100);
            this.bpx.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // ayg
            //
            this.ayg.Name = "ayg";
            this.ayg.View = System.Windows.Forms.View.Details;
            this.ayg.FullRowSelect = true;
            this.ayg.HideSelection = false;
            this.ayg.MultiSelect = false;
            this.ayg.ContextMenu = this.cmScheduledList;
            this.ayg.Columns.Add("No", 40);
            this.ayg.Columns.Add("Course", 70);
            this.ayg.Columns.Add("Course Name", 100);
            this.ayg.Columns.Add("Section", 60);
            this.ayg.Columns.Add("Reason", 200);
            this.ayg.Location = new System.Drawing.Point(5, 225);
            this.ayg.Size = new System.Drawing.Size(255, 200);
            //
            // aza
            //
            this.aza.Name = "aza";
            this.aza.View = System.Windows.Forms.View.Details;
            this.aza.FullRowSelect = true;
            this.aza.HideSelection = false;
            this.aza.MultiSelect = false;
            this.aza.Columns.Add("Section", 100);
            this.aza.Columns.Add("Slot", 100);
            this.aza.Location = new System.Drawing.Point(265, 225);
            this.aza.Size = new System.Drawing.Size(255, 200);
            //
            // bsm
            //
            this.bsm.Name = "bsm";
            this.bsm.View = System.Windows.Forms.View.Details;
            this.bsm.FullRowSelect = true;
            this.bsm.HideSelection = false;
            this.bsm.MultiSelect = false;
            this.bsm.Columns.Add("Section", 100);
            this.bsm.Columns.Add("Slot", 100);
            this.bsm.Location = new System.Drawing.Point(5, 430);
            this.bsm.Size = new System.Drawing.Size(255, 100);
            this.bsm.Visible = false;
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
            // brg
            //
            this.brg.Name = "brg";
            this.brg.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.brg.ShowToolTips = true;
            this.brg.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.brg.Dock = System.Windows.Forms.DockStyle.Top;
            this.brg.Buttons.Add(new System.Windows.Forms.ToolBarButton("Add Course"));
            this.brg.Buttons.Add(new System.Windows.Forms.ToolBarButton("Edit"));
            this.brg.Buttons.Add(new System.Windows.Forms.ToolBarButton("Delete"));
            this.brg.Buttons.Add(new System.Windows.Forms.ToolBarButton("Add Group"));
            this.brg.Buttons.Add(new System.Windows.Forms.ToolBarButton("Refresh"));
            this.brg.Buttons.Add(new System.Windows.Forms.ToolBarButton("Expand All"));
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
            // atz
            //
            this.atz.Name = "atz";
            this.atz.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.atz.ShowToolTips = true;
            this.atz.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.atz.Dock = System.Windows.Forms.DockStyle.Top;
            this.atz.Buttons.Add(new System.Windows.Forms.ToolBarButton("Room Management"));
            this.atz.Buttons.Add(new System.Windows.Forms.ToolBarButton("Add Group"));
            this.atz.Buttons.Add(new System.Windows.Forms.ToolBarButton("Remove"));
            this.atz.Buttons.Add(new System.Windows.Forms.ToolBarButton("Remove All"));
            this.atz.Buttons.Add(new System.Windows.Forms.ToolBarButton("Expand"));
            this.atz.Buttons.Add(new System.Windows.Forms.ToolBarButton("Refresh"));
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
            this.groupList.Controls.Add(this.ayg);
            this.groupList.Controls.Add(this.aza);
            this.groupList.Controls.Add(this.bsm);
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
            // bam
            //
            this.bam.Name = "bam";
            this.bam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bam.AutoScroll = true;
            //
            // bas
            //
            this.bas.Name = "bas";
            this.bas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bas.AutoScroll = true;
            //
            // bpe
            //
            this.bpe.Name = "bpe";
            this.bpe.Location = new System.Drawing.Point(10, 20);
            this.bpe.Size = new System.Drawing.Size(400, 170);
            this.bpe.Controls.Add(this.bpk);
            this.bpe.Controls.Add(this.bpj);
            this.bpe.Controls.Add(this.bpi);
            this.bpe.Controls.Add(this.bph);
            this.bpe.Controls.Add(this.bps);
            this.bpe.Controls.Add(this.bpu);
            //
            // bqf
            //
            this.bqf.Name = "bqf";
            this.bqf.Location = new System.Drawing.Point(10, 20);
            this.bqf.Size = new System.Drawing.Size(400, 300);
            this.bqf.Visible = false;
            this.bqf.Controls.Add(this.bpx);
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
            this.pnlSettings.Controls.Add(this.awx);
            this.pnlSettings.Controls.Add(this.CustomDate);
            this.pnlSettings.Controls.Add(this.timeListView);
            this.pnlSettings.Controls.Add(this.BreakStartHour);
            this.pnlSettings.Controls.Add(this.BreakStartMinute);
            this.pnlSettings.Controls.Add(this.BreakStartAMPM);
            this.pnlSettings.Controls.Add(this.BreakEndHour);
            this.pnlSettings.Controls.Add(this.BreakEndMinute);
            this.pnlSettings.Controls.Add(this.BreakEndAMPM);
            this.pnlSettings.Controls.Add(this.avy);
            this.pnlSettings.Controls.Add(this.avu);
            this.pnlSettings.Controls.Add(this.btnAddBreak);
            this.pnlSettings.Controls.Add(this.btnRemoveBreak);
            this.pnlSettings.Controls.Add(this.BreakTimeList);
            this.pnlSettings.Controls.Add(this.grpLecturerConflict);
            this.pnlSettings.Controls.Add(this.grpQuality);
            this.pnlSettings.Controls.Add(this.NumAttempt);
            this.pnlSettings.Controls.Add(this.DoNotCrossCheck);
            this.pnlSettings.Controls.Add(this.btnCreateSchedule);
            this.pnlSettings.Controls.Add(this.bjy);
            this.pnlSettings.Controls.Add(this.ayi);
            this.pnlSettings.Controls.Add(this.ayj);
            this.pnlSettings.Controls.Add(this.azh);
            this.pnlSettings.Controls.Add(this.azk);
            this.pnlSettings.Controls.Add(this.bce);
            this.pnlSettings.Controls.Add(this.bkl);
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
            this.pnlReportOptions.Controls.Add(this.bnu);
            this.pnlReportOptions.Controls.Add(this.bql);
            this.pnlReportOptions.Controls.Add(this.bqm);
            this.pnlReportOptions.Controls.Add(this.bsk);
            this.pnlReportOptions.Controls.Add(this.bnk);
            this.pnlReportOptions.Controls.Add(this.bmz);
            this.pnlReportOptions.Controls.Add(this.bmr);
            this.pnlReportOptions.Controls.Add(this.bms);
            this.pnlReportOptions.Controls.Add(this.bmt);
            this.pnlReportOptions.Controls.Add(this.bnd);
            this.pnlReportOptions.Controls.Add(this.bnb);
            this.pnlReportOptions.Controls.Add(this.bop);
            this.pnlReportOptions.Controls.Add(this.boq);
            this.pnlReportOptions.Controls.Add(this.bor);
            this.pnlReportOptions.Controls.Add(this.bof);
            this.pnlReportOptions.Controls.Add(this.bod);
            this.pnlReportOptions.Controls.Add(this.boe);
            this.pnlReportOptions.Controls.Add(this.btnHideShow);
            this.pnlReportOptions.Controls.Add(this.btnSelectField);
            this.pnlReportOptions.Controls.Add(this.btnPrint);
            this.pnlReportOptions.Controls.Add(this.btnSavePdf);
            this.pnlReportOptions.Controls.Add(this.btnPrintSetup);
            this.pnlReportOptions.Controls.Add(this.bta);
            this.pnlReportOptions.Controls.Add(this.btb);
            this.pnlReportOptions.Controls.Add(this.btc);
            //
            // requirement
            //
            this.requirement.Name = "requirement";
            this.requirement.Text = "Requirement";
            this.requirement.Location = new System.Drawing.Point(5, 5);
            this.requirement.Size = new System.Drawing.Size(515, 60);
            //
            // bpd
            //
            this.bpd.Name = "bpd";
            this.bpd.Text = "Room Details";
            this.bpd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bpd.Controls.Add(this.bpe);
            this.bpd.Controls.Add(this.bqf);
            this.bpd.Controls.Add(this.bpn);
            this.bpd.Controls.Add(this.bpp);
            this.bpd.Controls.Add(this.bpq);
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
            this.grpRoomBasedOption.Controls.Add(this.bns);
            this.grpRoomBasedOption.Controls.Add(this.bnr);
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
            // avy
            //
            this.avy.Name = "avy";
            this.avy.Location = new System.Drawing.Point(540, 255);
            this.avy.Size = new System.Drawing.Size(120, 22);
            this.avy.Items.AddRange(new object[] { "All Days", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday", "Sunday" });
            this.avy.Text = "All Days";
            //
            // bao
            //
            this.bao.Name = "bao";
            this.bao.Dock = System.Windows.Forms.DockStyle.Top;
            this.bao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            //
            // bat
            //
            this.bat.Name = "bat";
            this.bat.Dock = System.Windows.Forms.DockStyle.Top;
            this.bat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            //
            // bnb
            //
            this.bnb.Name = "bnb";
            this.bnb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.bnb.Location = new System.Drawing.Point(5, 1475);
            this.bnb.Size = new System.Drawing.Size(270, 22);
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
            // bmr
            //
            this.bmr.Name = "bmr";
            this.bmr.Text = "Merge lecturer";
            this.bmr.Location = new System.Drawing.Point(5, 1375);
            this.bmr.Size = new System.Drawing.Size(270, 22);
            //
            // bms
            //
            this.bms.Name = "bms";
            this.bms.Text = "Merge by day";
            this.bms.Location = new System.Drawing.Point(5, 1400);
            this.bms.Size = new System.Drawing.Size(270, 22);
            //
            // bmt
            //
            this.bmt.Name = "bmt";
            this.bmt.Text = "Merge room";
            this.bmt.Location = new System.Drawing.Point(5, 1425);
            this.bmt.Size = new System.Drawing.Size(270, 22);
            //
            // bmz
            //
            this.bmz.Name = "bmz";
            this.bmz.Text = "Room order";
            this.bmz.Location = new System.Drawing.Point(5, 1350);
            this.bmz.Size = new System.Drawing.Size(270, 22);
            //
            // bnd
            //
            this.bnd.Name = "bnd";
            this.bnd.Text = "Merge course group";
            this.bnd.Location = new System.Drawing.Point(5, 1450);
            this.bnd.Size = new System.Drawing.Size(270, 22);
            //
            // bnu
            //
            this.bnu.Name = "bnu";
            this.bnu.Text = "Note title";
            this.bnu.Location = new System.Drawing.Point(5, 1225);
            this.bnu.Size = new System.Drawing.Size(270, 22);
            //
            // bop
            //
            this.bop.Name = "bop";
            this.bop.Text = "No grouping row";
            this.bop.Location = new System.Drawing.Point(5, 1500);
            this.bop.Size = new System.Drawing.Size(270, 22);
            //
            // boq
            //
            this.boq.Name = "boq";
            this.boq.Text = "Output by group";
            this.boq.Location = new System.Drawing.Point(5, 1525);
            this.boq.Size = new System.Drawing.Size(270, 22);
            //
            // bor
            //
            this.bor.Name = "bor";
            this.bor.Text = "Group option";
            this.bor.Location = new System.Drawing.Point(5, 1550);
            this.bor.Size = new System.Drawing.Size(270, 22);
            //
            // bof
            //
            this.bof.Name = "bof";
            this.bof.Text = "Output option";
            this.bof.Location = new System.Drawing.Point(5, 1575);
            this.bof.Size = new System.Drawing.Size(270, 22);
            //
            // bod
            //
            this.bod.Name = "bod";
            this.bod.Text = "Option A";
            this.bod.Location = new System.Drawing.Point(5, 1600);
            this.bod.Size = new System.Drawing.Size(270, 22);
            //
            // boe
            //
            this.boe.Name = "boe";
            this.boe.Text = "Option B";
            this.boe.Location = new System.Drawing.Point(5, 1625);
            this.boe.Size = new System.Drawing.Size(270, 22);
            //
            // bpn
            //
            this.bpn.Name = "bpn";
            this.bpn.Text = "Show Room Code";
            this.bpn.Location = new System.Drawing.Point(10, 330);
            this.bpn.Size = new System.Drawing.Size(200, 22);
            //
            // bpp
            //
            this.bpp.Name = "bpp";
            this.bpp.Text = "Show Room Name";
            this.bpp.Location = new System.Drawing.Point(10, 355);
            this.bpp.Size = new System.Drawing.Size(200, 22);
            //
            // bpq
            //
            this.bpq.Name = "bpq";
            this.bpq.Text = "Show Capacity";
            this.bpq.Location = new System.Drawing.Point(10, 380);
            this.bpq.Size = new System.Drawing.Size(200, 22);
            //
            // bsk
            //
            this.bsk.Name = "bsk";
            this.bsk.Text = "Colorize";
            this.bsk.Location = new System.Drawing.Point(5, 1300);
            this.bsk.Size = new System.Drawing.Size(270, 22);
            //
            // bnk
            //
            this.bnk.Name = "bnk";
            this.bnk.Text = "Colorize text";
            this.bnk.Location = new System.Drawing.Point(5, 1325);
            this.bnk.Size = new System.Drawing.Size(270, 22);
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
            // bew
            //
            this.bew.Name = "bew";
            this.bew.Text = "Quality 3 (80 attempts)";
            this.bew.Location = new System.Drawing.Point(10, 66);
            this.bew.Size = new System.Drawing.Size(250, 22);
            //
            // bex
            //
            this.bex.Name = "bex";
            this.bex.Text = "Quality 2 (40 attempts)";
            this.bex.Location = new System.Drawing.Point(10, 42);
            this.bex.Size = new System.Drawing.Size(250, 22);
            //
            // bey
            //
            this.bey.Name = "bey";
            this.bey.Text = "Quality 1 (10 attempts)";
            this.bey.Location = new System.Drawing.Point(10, 18);
            this.bey.Size = new System.Drawing.Size(250, 22);
            //
            // bez
            //
            this.bez.Name = "bez";
            this.bez.Text = "Custom number of attempts";
            this.bez.Location = new System.Drawing.Point(10, 90);
            this.bez.Size = new System.Drawing.Size(250, 22);
            //
            // bns
            //
            this.bns.Name = "bns";
            this.bns.Text = "Room code";
            this.bns.Location = new System.Drawing.Point(10, 16);
            this.bns.Size = new System.Drawing.Size(250, 22);
            //
            // bnr
            //
            this.bnr.Name = "bnr";
            this.bnr.Text = "Room name";
            this.bnr.Location = new System.Drawing.Point(10, 40);
            this.bnr.Size = new System.Drawing.Size(250, 22);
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
            // avu
            //
            this.avu.Name = "avu";
            this.avu.Location = new System.Drawing.Point(665, 255);
            this.avu.Size = new System.Drawing.Size(120, 22);
            //
            // bqm
            //
            this.bqm.Name = "bqm";
            this.bqm.Location = new System.Drawing.Point(5, 1275);
            this.bqm.Size = new System.Drawing.Size(270, 22);
            //
            // txtLecturerTitle
            //
            this.txtLecturerTitle.Name = "txtLecturerTitle";
            this.txtLecturerTitle.Location = new System.Drawing.Point(5, 1002);
            this.txtLecturerTitle.Size = new System.Drawing.Size(270, 22);
            //
            // awx
            //
            this.awx.Name = "awx";
            this.awx.Text = "Add Custom Days";
            this.awx.Location = new System.Drawing.Point(650, 140);
            this.awx.Size = new System.Drawing.Size(110, 22);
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
            // bpu
            //
            this.bpu.Name = "bpu";
            this.bpu.Text = "Hide";
            this.bpu.Location = new System.Drawing.Point(5, 130);
            //
            // ayi
            //
            this.ayi.Name = "ayi";
            this.ayi.Text = "Processing...";
            this.ayi.Location = new System.Drawing.Point(5, 690);
            this.ayi.Size = new System.Drawing.Size(140, 22);
            this.ayi.Visible = false;
            //
            // azh
            //
            this.azh.Name = "azh";
            this.azh.Location = new System.Drawing.Point(150, 715);
            this.azh.Size = new System.Drawing.Size(200, 22);
            //
            // azk
            //
            this.azk.Name = "azk";
            this.azk.Location = new System.Drawing.Point(360, 715);
            this.azk.Size = new System.Drawing.Size(200, 22);
            //
            // bce
            //
            this.bce.Name = "bce";
            this.bce.Location = new System.Drawing.Point(150, 740);
            this.bce.Size = new System.Drawing.Size(610, 22);
            //
            // bkl
            //
            this.bkl.Name = "bkl";
            this.bkl.Location = new System.Drawing.Point(150, 765);
            this.bkl.Size = new System.Drawing.Size(610, 22);
            this.bkl.Visible = false;
            //
            // bta
            //
            this.bta.Name = "bta";
            this.bta.Location = new System.Drawing.Point(5, 1775);
            this.bta.Size = new System.Drawing.Size(270, 22);
            //
            // btb
            //
            this.btb.Name = "btb";
            this.btb.Location = new System.Drawing.Point(5, 1800);
            this.btb.Size = new System.Drawing.Size(270, 22);
            //
            // btc
            //
            this.btc.Name = "btc";
            this.btc.Visible = false;
            this.btc.Location = new System.Drawing.Point(5, 1825);
            this.btc.Size = new System.Drawing.Size(270, 22);
            //
            // bph
            //
            this.bph.Name = "bph";
            this.bph.Location = new System.Drawing.Point(5, 80);
            this.bph.Size = new System.Drawing.Size(380, 20);
            //
            // bpi
            //
            this.bpi.Name = "bpi";
            this.bpi.Location = new System.Drawing.Point(5, 55);
            this.bpi.Size = new System.Drawing.Size(380, 20);
            //
            // bpj
            //
            this.bpj.Name = "bpj";
            this.bpj.Location = new System.Drawing.Point(5, 30);
            this.bpj.Size = new System.Drawing.Size(380, 20);
            //
            // bpk
            //
            this.bpk.Name = "bpk";
            this.bpk.Location = new System.Drawing.Point(5, 5);
            this.bpk.Size = new System.Drawing.Size(380, 20);
            //
            // bps
            //
            this.bps.Name = "bps";
            this.bps.Location = new System.Drawing.Point(5, 105);
            this.bps.Size = new System.Drawing.Size(380, 20);
            //
            // bql
            //
            this.bql.Name = "bql";
            this.bql.Text = "Note title:";
            this.bql.Location = new System.Drawing.Point(5, 1250);
            this.bql.Size = new System.Drawing.Size(270, 22);
            //
            // lblLanguage
            //
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Text = "Language";
            this.lblLanguage.Location = new System.Drawing.Point(5, 1127);
            this.lblLanguage.Size = new System.Drawing.Size(270, 22);
            //
            // ayj
            //
            this.ayj.Name = "ayj";
            this.ayj.Location = new System.Drawing.Point(150, 690);
            this.ayj.Size = new System.Drawing.Size(610, 20);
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
            this.tpRoomGroups.Controls.Add(this.bpd);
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
            this.tpRoomUsage.Controls.Add(this.bam);
            this.tpRoomUsage.Controls.Add(this.bao);
            //
            // tpDayReport
            //
            this.tpDayReport.Name = "tpDayReport";
            this.tpDayReport.Text = "Day Report";
            this.tpDayReport.Controls.Add(this.bas);
            this.tpDayReport.Controls.Add(this.bat);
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
            this.grpQuality.Controls.Add(this.bey);
            this.grpQuality.Controls.Add(this.bex);
            this.grpQuality.Controls.Add(this.bew);
            this.grpQuality.Controls.Add(this.bez);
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
            this.LecturerTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.cxh);
            this.LecturerTreeView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cxn);
            this.LecturerTreeView.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.cxu);
            this.LecturerTreeView.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.cxx);
            this.LecturerTreeView.DragEnter += new System.Windows.Forms.DragEventHandler(this.cxy);
            this.LecturerTreeView.DragOver += new System.Windows.Forms.DragEventHandler(this.cxz);
            this.LecturerTreeView.DragDrop += new System.Windows.Forms.DragEventHandler(this.cyb);
            this.LecturerTreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cyc);
            this.LecturerTreeView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.cyd);
            this.LecturerTreeView.DoubleClick += new System.EventHandler(this.cxj);
            this.bpu.Click += new System.EventHandler(this.cxo);
            this.bpx.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cym);
            this.bpn.CheckedChanged += new System.EventHandler(this.cxc);
            this.bpp.CheckedChanged += new System.EventHandler(this.cxd);
            this.bpq.CheckedChanged += new System.EventHandler(this.cxe);
            this.toolBarCourseList.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.ToolBarCourseList_ButtonClick);
            this.toolBarCourseGroupList.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.ToolBarCourseGroupList_ButtonClick);
            this.brg.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.cyz);
            this.toolBarLecturerList.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.ToolBarLecturerList_ButtonClick);
            this.atz.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.RoomToolBar_ButtonClick);
            this.courseList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ScrollListView);
            this.RoomListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RoomListView_KeyDown);
            this.RoomListView.DoubleClick += new System.EventHandler(this.EditRoom_Click);
            this.bjy.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CrossCheckFileList_KeyDown);
            this.ayg.KeyDown += new System.Windows.Forms.KeyEventHandler(this.scheduledList_KeyDown);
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
            this.awx.Click += new System.EventHandler(this.cmdAddCustomDay_Click);
            this.CustomDate.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.CustomDayList_ItemCheck);
            this.btnAddBreak.Click += new System.EventHandler(this.cmdAddBreak_Click);
            this.btnRemoveBreak.Click += new System.EventHandler(this.cmdRemoveBreak_Click);
            this.BreakTimeList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BreakListView_KeyDown);
            this.BreakTimeList.DoubleClick += new System.EventHandler(this.EditBreakDescription_Click);
            this.avu.Enter += new System.EventHandler(this.textBoxRoomCount_Enter);
            this.avu.Leave += new System.EventHandler(this.ValidateBreakDescription);
            this.NoLecturerConflict.CheckedChanged += new System.EventHandler(this.optLecturerConflictOff_CheckedChanged);
            this.AllowLecturerConflict.CheckedChanged += new System.EventHandler(this.optLecturerConflictOn_CheckedChanged);
            this.DoNotCrossCheck.CheckedChanged += new System.EventHandler(this.DoNotCrossCheck_CheckedChanged);
            this.btnCreateSchedule.Click += new System.EventHandler(this.cmdCreateSchedule_Click);
            this.bey.Click += new System.EventHandler(this.ScheduleQuality1_Click);
            this.bex.Click += new System.EventHandler(this.ScheduleQuality2_Click);
            this.bew.Click += new System.EventHandler(this.ScheduleQuality3_Click);
            this.bez.Click += new System.EventHandler(this.ScheduleQuality4_Click);
            this.bao.SelectedIndexChanged += new System.EventHandler(this.comboBoxRoomUsage_SelectedIndexChanged);
            this.bat.SelectedIndexChanged += new System.EventHandler(this.comboBoxReportDay_SelectedIndexChanged);
            this.boq.CheckedChanged += new System.EventHandler(this.chOutputGroup);
            this.bof.CheckedChanged += new System.EventHandler(this.chOutputGroup);
            this.bnd.CheckedChanged += new System.EventHandler(this.chOutputGroup);
            this.bsk.CheckedChanged += new System.EventHandler(this.ColorizeCheckBox_CheckedChanged);
            this.bnu.CheckedChanged += new System.EventHandler(this.cyj);
            this.bqm.Leave += new System.EventHandler(this.NoteTitle_Leave);
            this.bqm.TextChanged += new System.EventHandler(this.cyk);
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
            this.bam.ResumeLayout(false);
            this.bas.ResumeLayout(false);
            this.bpe.ResumeLayout(false);
            this.bqf.ResumeLayout(false);
            this.pnlAdvancedOption.ResumeLayout(false);
            this.pnlRoomOption.ResumeLayout(false);
            this.pnlSettings.ResumeLayout(false);
            this.pnlReportOptions.ResumeLayout(false);
            this.requirement.ResumeLayout(false);
            this.bpd.ResumeLayout(false);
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
        /// Reads a list view's selection for the room menu: ebu gives the first selected row, or
        /// null when no row is selected.
        /// </summary>
        private class ListViewSelection
        {
            public ListViewItem ebu(ListView aList)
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
