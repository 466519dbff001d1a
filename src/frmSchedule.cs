/*
 * Declares the state of a Windows Forms scheduling form: private integer constants, the tab pages,
 * tree views, list views, toolbars, menus and input controls it shows, the lists and flags that
 * hold scheduling data, and an import of the native SendMessage call. Every field except the
 * constants and roomClashCounter is an instance field, so all methods of the class read and write
 * the same values on one form object. Public fields such as ScheduleCreated, GeneralData, slotList
 * and RoomListView can also be read or replaced by other classes, and the form gets no notice when
 * that happens. Until assigned, reference fields are null, numeric fields zero and bool fields
 * false, so any code that reads a field must run after whatever sets it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Scheduler {
	public partial class frmSchedule : Form
	{
		/// <summary>
		/// These are private const values, so the compiler puts the literal into each use and they
		/// take no storage. The six sort values 0, 13, 1, 2, 3 and 9 all differ, so they can sit
		/// together as case labels in one switch without a duplicate-label error.
		/// </summary>
		private const int SORT_LECTURER = 0;
		private const int SORT_COURSE_NAME = 13;
		private const int SORT_CODE = 1;
		private const int SORT_SECTION = 2;
		private const int SORT_CLASS_TYPE = 3;
		private const int SORT_POPULATION = 9;

		/// <summary>
		/// These sizes are plain ints with no unit carried by the type, so each use decides what
		/// the number measures. Because they are const, changing one changes every use in this
		/// class at the next compile.
		/// </summary>
		private const int PANEL_WIDTH = 750;
		private const int PANEL_HEIGHT = 1000;
		private const int DIVISION_UNIT = 500;
		private const int MESSENGER_OFFSET = 250;
		
		/// <summary>
		/// The five VISIBLE values (100, 2, 1, 0 and 500) all differ from one another, so comparing
		/// a value against one of them never also matches another.
		/// </summary>
		private const int VISIBLE_LECTURER = 100;
		private const int VISIBLE_CODE = 2;
		private const int VISIBLE_COURSE_NAME = 1;
		
		private const int VISIBLE_SECTION = 0;
		private const int VISIBLE_CLASS_TYPE = 500; 
		
		private const int GROUP_CREATION_MINIMUM_SLOT = 90;
		private const int GROUP_CREATION_MAXIMUM_SLOT = 30;
		private const int GROUP_CREATION_INCREMENTATION = 10;
		
		/// <summary>
		/// Population and size each have a non-zero default (75 and 95) beside a separate _INPUT
		/// default of 0. DEFAULT_FREQUENCY_INPUT has no non-input partner and DEFAULT_DURATION has
		/// no _INPUT partner.
		/// </summary>
		private const int DEFAULT_FREQUENCY_INPUT = 0;
		private const int DEFAULT_POPULATION = 75;
		private const int DEFAULT_POPULATION_INPUT = 0;
		private const int DEFAULT_SIZE = 95;
		private const int DEFAULT_SIZE_INPUT = 0;
		private const int DEFAULT_DURATION = 145;

		/// <summary>
		/// VC_LOWER, VC_UPPER and VC_ALL are the consecutive values 0, 1 and 2, so they can index a
		/// three-element array directly or serve as distinct switch labels.
		/// </summary>
		private const int VC_LOWER = 0;
		private const int VC_UPPER = 1;
		private const int VC_ALL = 2;

		/// <summary>
		/// FIRST_TIME_INPUT, LAST_TIME_INPUT and ACTIVITY_DURATION_INPUT hold three distinct values
		/// (5, 3 and 4). TIME_INPUT_OFFSET, at 2, equals none of them.
		/// </summary>
		private const int FIRST_TIME_INPUT = 5;
		private const int LAST_TIME_INPUT = 3;
		private const int ACTIVITY_DURATION_INPUT = 4;	
		private const int TIME_INPUT_OFFSET = 2;
		private const int UPPER_POPULATION = 11;
		private const int UPPER_SIZE = 277;
		
		/// <summary>
		/// An IContainer lets components be added to one container and disposed together when the
		/// container is disposed.
		/// </summary>
		private IContainer components;

		private TabPage tpgWorkspace;
		private TabPage tpgEntries;
		private TabPage tpgUserPreferences;
		private TabControl tcFrame;
		/// <summary>
		/// An OleDbConnection must be opened before any command that uses it runs, and it keeps the
		/// underlying OLE DB connection until it is closed or disposed. The one field is shared by
		/// every method of the form.
		/// </summary>
		private System.Data.OleDb.OleDbConnection olcGeneral;
		private TabPage tpgConstraints;
		private TabPage tpgHistory;
		/// <summary>
		/// Because this TabControl is public, other classes can add, remove or select its pages
		/// directly. SelectedIndex reads -1 while no tab is selected.
		/// </summary>
		public TabControl CourseTab;

		private TreeView tvwEntity;
		/// <summary>
		/// Column headers take positions in a ListView's Columns collection in the order they are
		/// added. For each item, SubItems[i] lines up with Columns[i], and index 0 is the item's
		/// own Text, so reordering the headers shifts what every index refers to.
		/// </summary>
		private ListView lvwAssignments;
		private ColumnHeader chdLecturer;
		private ColumnHeader chdCode;
		private ColumnHeader chdCourseName;
		private ColumnHeader chdClassType;
		private ColumnHeader chdPopulation;
		private ColumnHeader chdSection;
		private ColumnHeader chdSlot;
		private ImageList imageList;
		private ColumnHeader chdClassTag;
		/// <summary>
		/// A ToolBar raises one ButtonClick event for all of its buttons, and the clicked
		/// ToolBarButton arrives in the event arguments. Each button below is told apart by
		/// reference or by its properties, not by a separate Click event of its own.
		/// </summary>
		private ToolBar toolSectioning;
		private ToolBarButton butDelinkCourseGroups;
		private ToolBarButton butLinkCourseGroups;
		private ToolBar toolCourseGroups;
		private ToolBarButton butUpdateCourseGroup;
		private ToolBarButton butAddToCourseGroup;
		private ToolBarButton butRemoveFromCourseGroup;
		private ColumnHeader chdCourseGroup;
		private ToolBarButton butDeleteCourseGroup;
		private ToolBarButton butCreateCourseGroup;

		private TabPage tpgRoomEntry;
		private ToolBarButton butUpdateRoomGroup;
		private ToolBarButton butRemoveFromRoomGroup;
		private ToolBarButton butAddToRoomGroup;
		private ToolBar toolRoomGroups;
		private ToolBarButton butDeleteRoomGroup;
		private ToolBarButton butCreateRoomGroup;
		private ToolBarButton butRefreshRoomGroup;
		private ColumnHeader chdRegNumber;
		private ColumnHeader chdRoomNumber;
		private ColumnHeader chdBlock;
		private ColumnHeader chdRoomGroup;
		private ColumnHeader chdMaxCap;
		private ColumnHeader chdSacCap;

		private TabControl tabControl1;
		private TabPage tabPage9;
		private GroupBox groupBox1;
		private GroupBox groupBox7;
		private Label label11;
		private Label label12;
		private Label label15;
        /// <summary>
        /// NumericUpDown.Value is a decimal held between Minimum and Maximum, and setting it
        /// outside that range throws ArgumentOutOfRangeException. The control type does nothing to
        /// keep a Min field below its Max partner.
        /// </summary>
        private NumericUpDown winMin;
		private NumericUpDown winMax;
		private Label label16;
		private Label label33;
		private Label label34;
		private Label label37;
		private NumericUpDown lunMin;
		private NumericUpDown lunMax;
		/// <summary>
		/// A ComboBox reports SelectedIndex -1 and SelectedItem null when nothing is chosen, so
		/// readers of cmbMode, cmbRoomName and the other combo boxes have to handle that case.
		/// </summary>
		private ComboBox cmbMode;
		private Label label38;
		private Label label40;
		private NumericUpDown dinMin;
		private NumericUpDown dinMax;
		private GroupBox groupBox8;
		private ComboBox cmbRoomName;
		private ComboBox cmbRoomType;
		private Label label43;
		private Label label44;
		private NumericUpDown eveMin;
		private NumericUpDown eveMax;
		private Label label41;
		private Label label47;
		private NumericUpDown uppMin;
		private NumericUpDown uppMax;
		private Label label48;
		private Label label49;
		private ColumnHeader chdSectionSize;
		private ColumnHeader chdDuration;
		private ColumnHeader chdFrequency;
		private Label label50;
		private TextBox txbLecturerName;
		private Button butCloseLecturerName;
		private Button butLecturerAdd;
		private Label label57;
		private ComboBox cmbSchool;
		private ColumnHeader chdDepartment;
		private Label label58;
		private Label label59;
		private Label label51;
		/// <summary>
		/// These decimal values need an explicit conversion to become ints. Decimal.ToInt32
		/// truncates, so 7.9 becomes 7, and a cast behaves the same way.
		/// </summary>
		private NumericUpDown nudFrequency;
		private NumericUpDown nudPopulation;
		private Button butGroupAdd;
		private ComboBox cmbCourseGroup;
		private ListView xltSectioning;
		private GroupBox grpSectioning;
		/// <summary>
		/// Each CheckBox keeps its own Checked state, and any number of them can be checked at
		/// once. Radio buttons that share a direct parent container clear one another while
		/// AutoCheck is on.
		/// </summary>
		private CheckBox chbClassTypeA;
		private CheckBox chbClassTypeB;
		private CheckBox chbClassTypeC;
		private CheckBox chbClassTypeD;
		private CheckBox chbClassTypeE;
		private CheckBox chbClassTypeF;
		private CheckBox chbClassTypeH;
		private RadioButton rdbFullCourseName;
		private RadioButton rdbAssociatedCode;
		private GroupBox grpSlotRange;
		private Label label17;
		private Label label18;
		/// <summary>
		/// DateTimePicker.Value is a full DateTime. Setting it below MinDate or above MaxDate
		/// throws ArgumentOutOfRangeException.
		/// </summary>
		private DateTimePicker tminDateFirst;
		private DateTimePicker tminDateLast;
		private Button butSectionCreate;
		/// <summary>
		/// A CheckedListBox keeps checked items (CheckedItems) apart from selected items
		/// (SelectedItems). With CheckOnClick false, its default, the first click only selects an
		/// item and a second click toggles its check.
		/// </summary>
		private CheckedListBox ltrCreate;

		private TabPage tpgSetup;
		private ToolBar toolSetup;
		private ToolBarButton butSetupRefresh;
		private ListView lvwSetup;
		private ColumnHeader chdSetupCode;
		private ColumnHeader chdSetupName;
		private ColumnHeader chdSetupLecturer;
		private ColumnHeader chdSetupSection;
		private ColumnHeader chdSetupType;
		private ColumnHeader chdSetupPopulation;
		private ToolBarButton butSetupAdd;
		private ToolBarButton butSetupRemove;

		/// <summary>
		/// Public, so other classes can read or replace the list object this form works from, and
		/// no event tells the form when that happens.
		/// </summary>
		public clsLecturerList lecturerList;
		private int totalSlot;
		private clsSectionList sectionList;
		private clsGroupTree lectureGroup;
		
		public clsRoomList roomList;
		/// <summary>
		/// These counters are 64-bit longs. Mixing them with int arithmetic widens the result to
		/// long, and storing one back into an int needs an explicit cast.
		/// </summary>
		private long numberOfUsableRooms;
		private long numberOfLecturers;
		private long numberOfGraphicCells;

		/// <summary>
		/// A TreeNode field keeps pointing at the same node object after the node leaves its
		/// TreeView. After Nodes.Clear such a reference names a detached node until it is
		/// reassigned.
		/// </summary>
		private TreeNode lvwUpper;
		private TreeNode lvwMiddle;
		private TreeNode lvwLower;
		private TreeNode trnAccess;

		public int ttVersion;
		 
		/// <summary>
		/// ScheduleCreated and ScheduleGenerated are separate public flags that both start false.
		/// No code in their declaration ties one to the other, so each one has to be set on its
		/// own.
		/// </summary>
		public  bool ScheduleCreated;

		public bool ScheduleGenerated;

		public clsGeneralData GeneralData;

		/// <summary>
		/// ArrayList stores elements as object, so every read needs a cast, and a cast to the wrong
		/// type throws InvalidCastException at run time rather than failing at compile time.
		/// </summary>
		public ArrayList DayScheduleList;
		
		private ArrayList undoCourseList;
		private frmContainer dialog;
		
		private Label label1;
		/// <summary>
		/// Public ArrayLists can be changed by other classes at any time. ArrayList is not
		/// synchronized, so adding to or removing from it on several threads at once needs outside
		/// locking.
		/// </summary>
		public ArrayList slotList;
		public ArrayList occupiedList;

		private TabControl CourseGrpTab;
		private TabPage CourseGrpTabPage;
		private TabPage CourseTabPage;
		private ListView lvwBatch;
		private NumericUpDown dinSizeMax;
		private Panel SpecialBatchesPanel;

		/// <summary>
		/// ProgressBar.Value must lie between Minimum and Maximum, and any other value throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		private ProgressBar progressBar2;
		private int refreshRate;
		private int mainRefreshRate;
		
		/// <summary>
		/// ContextMenu and MenuItem belong to the older menu API. A ContextMenu attaches through
		/// Control.ContextMenu, and each MenuItem raises its own Click event.
		/// </summary>
		private ContextMenu cmnuClashMenu;
		private MenuItem cmnuIgnore;
		private MenuItem cmnuNew;
		private MenuItem cmnuDefault;
		private MenuItem cmnuRevert;
		private MenuItem cmnuWhole;
		private MenuItem cmnuPut;
		private MenuItem cmnuGet;
		private MenuItem cmnuClashSeparator;
		private GroupBox grbClashType;
		private RadioButton radOrdinaryClash;
		private RadioButton radRoomClash;
		private Label lblClashWeight;
		/// <summary>
		/// As with the other list views, the clm column headers decide which SubItems index each
		/// value sits at, and index 0 is the item Text.
		/// </summary>
		private ListView lvwBatchClash;
		private ColumnHeader clmDay;
		private ColumnHeader clmTargetClash;
		private ColumnHeader clmClash;
		private ColumnHeader clmOneTime;
		private ColumnHeader clmClashSlot;
		private ColumnHeader clmClashEntity;
		private Label lblClashDay;
		private Label lblClashTarget;
		private Label lblClashCount;
		private Label lblClashTotal;
		private MenuItem cmnuClashSelectAll;

		private ArrayList bufferDaySchedule;

		private ColumnHeader chdTimestamp;
		private ColumnHeader chdHistoryAction;
		private ColumnHeader chdHistoryCourse;
		private ColumnHeader chdHistorySection;
		private ColumnHeader chdHistoryDetail;
		private ContextMenu cmnuHistoryMenu;
		private MenuItem cmnuHistoryClear;
		private ToolBarButton butPasteDayRecord;
		private ArrayList arrListNew;

		private MenuItem menuItem20;
		private MenuItem menuItem21;
		private MenuItem menuItem22;
		private MenuItem menuItem23;
		private MenuItem menuItem24;
		private MenuItem menuItem25;
		private MenuItem menuItem26;
		private MenuItem menuItem27;
		private MenuItem menuItem28;
		private MenuItem menuItem29;
		private MenuItem menuItem30;
		private bool dataChanged;
		private int posn;
		/// <summary>
		/// One shared Random instance gives a continuing sequence across calls. Random is not
		/// thread-safe, so calls from several threads at once can corrupt its state.
		/// </summary>
		private Random random;

		private ListView lvwRoomSearch;
		private GroupBox grpRoomSearch;
		private Panel pnlRoomSearch;
		private Label lblRoomSearch;
		private ComboBox cmbRoomSearch;
		private GroupBox grpRoomFilter;
		private Label lblRoomFilterFrom;
		private Label lblRoomFilterTo;
		private Panel pnlRoomFilter;
		private ComboBox cmbRoomFilter;
		/// <summary>
		/// Starts at 0, which as an index already names the first element. A value of 0 therefore
		/// cannot by itself mean that no room is chosen.
		/// </summary>
		private int currentRoomIndex;
		private clsList currentList;
		private clsSection selectedSection;
		private GroupBox grpRoomDetails;

		private int lowerBound;
		private bool isLoading;
		/// <summary>
		/// Static, so every frmSchedule instance shares this one counter. It starts at 0 once per
		/// application domain and keeps its value after a form closes. The ++ operator on it is not
		/// atomic.
		/// </summary>
		private static int roomClashCounter;
		
		/// <summary>
		/// Public bools that all start false. Other classes can set them directly before they are
		/// read, and the form gets no notification of the change.
		/// </summary>
		public bool excelIncludeCode;
		public bool excelIncludeLecturer;
		public bool excelIncludeCourseName;
		public bool excelIncludeSection;
		public bool excelIncludeGroup;
		public bool excelIncludeClassType;
		private MenuItem menuItem31;
		private MenuItem menuItem32;
		private MenuItem menuItem33;
		private MenuItem menuItem34;
		private MenuItem menuItem35;
		private MenuItem menuItem36;
		private MenuItem menuItem37;
		private MenuItem menuItem38;
		private MenuItem menuItem39;
		private MenuItem menuItem40;
		private MenuItem menuItem41;
		private MenuItem menuItem42;
		private MenuItem menuItem43;
		private MenuItem menuItem44;
		private MenuItem menuItem45;
		private MenuItem menuItem46;
		private MenuItem menuItem47;
		private MenuItem menuItem48;
		private MenuItem menuItem49;
		private MenuItem menuItem50;
		private MenuItem menuItem51;
		private ColumnHeader srt_chdGroup;
		private ArrayList declaredRoomsArrayList;
		
		private clsSection currentSection;
		private int currentClassTag;
		private bool isModified;
		private MenuItem menuItem52;
		private MenuItem menuItem53;
		/// <summary>
		/// A RichTextBox's AppendText adds text at the end and keeps existing formatting. Assigning
		/// Text replaces the whole contents along with any formatting.
		/// </summary>
		private RichTextBox LogTextBox;
		private MenuItem menuItem54;
		private MenuItem menuItem55;
		private MenuItem menuItem56;
		private MenuItem menuItem57;
		private MenuItem menuItem58;
		private TreeView lectureGroupTreeView;
		private ArrayList lectureGroupList;
		private ArrayList lastUpdatedSectionList;
		private clsCourseGroup courseGroup;
		private clsRoomGroup roomGroup;
		private ContextMenu CourseGrp_TreeMenu;
		private MenuItem menuItem59;
		private MenuItem menuItem60;
		private MenuItem menuItem61;
		private MenuItem menuItem62;
		private MenuItem menuItem63;
		private MenuItem menuItem64;
		private MenuItem menuItem65;
		private MenuItem menuItem66;
		private MenuItem menuItem67;
		private MenuItem menuItem68;
		private MenuItem menuItem69;
		private MenuItem menuItem70;
		private MenuItem menuItem71;
		private MenuItem menuItem72;
		private MenuItem menuItem73;
		private MenuItem menuItem74;
		private MenuItem menuItem75;
		private MenuItem menuItem76;
		private MenuItem menuItem77;
		private MenuItem menuItem78;
		private MenuItem menuItem79;
		private MenuItem menuItem80;
		private MenuItem menuItem81;
		private MenuItem menuItem82;

		/// <summary>
		/// ContextMenuStrip and ToolStripMenuItem belong to the newer ToolStrip API. A strip
		/// attaches through Control.ContextMenuStrip rather than Control.ContextMenu, and its
		/// Opening event can cancel the menu before it shows.
		/// </summary>
		private ContextMenuStrip Room_TreeMenu;
		private ToolStripMenuItem itmRoomCreate;
		private ToolStripMenuItem itmRoomDelete;
		private ToolStripSeparator itmSep1;
		private ToolStripMenuItem itmRoomRename;
		private ToolStripSeparator itmSep2;
		private ToolStripMenuItem itmRoomLegitimize;
		private ToolStripMenuItem itmRoomBound;
		private ToolStripMenuItem itmRoomUnbind;
		private ToolStripMenuItem itmRoomExpand;
		private ToolStripMenuItem itmRoomCollapse;
		private ToolStripMenuItem itmRoomExport;
		private ToolStripMenuItem itmRoomRefresh;
		private MenuItem itmView_GrpLectr;
		private MenuItem itmView_Select;
		private ContextMenuStrip Crs_ListMenu;
		private ToolStripMenuItem itmCopy;
		private ToolStripSeparator itmSpr;
		private ToolStripMenuItem itmGroupLecturer;
		private ToolStripMenuItem itmWhole;
		private ToolStripSeparator itmSp4;
		private ToolStripMenuItem itmFirCClear;
		private ToolStripMenuItem itmSecoCClear;
		private ToolStripMenuItem itmThirCClear;
		private ToolStripMenuItem itmFourCClear;
		private ToolStripMenuItem itmFifCClear;
		private ToolStripMenuItem itmClearAllCC;
		private ToolStripMenuItem itmDcCAll;
		private ToolStripSeparator itmSep;
		private ToolStripMenuItem itmUnbindRoom;
		private ToolStripSeparator itmSep3;
		private ToolStripMenuItem itmBindRoom;
		/// <summary>
		/// Radio buttons clear each other only among siblings in the same direct parent container.
		/// Buttons placed in different group boxes are independent of each other.
		/// </summary>
		private RadioButton radioButton1;
		private RadioButton radioButton2;
		private RadioButton radioButton3;
		private RadioButton radioButton4;
		private MenuItem menuItem83;
		private MenuItem menuItem84;
		private ColumnHeader columnHeader1;
		private MenuItem itmClassFC;
		private MenuItem itmClassFD;
		private MenuItem itmClassFE;
		private MenuItem itmClassFF;
		private MenuItem itmClassFG;
		private MenuItem itmClassFH;
		private MenuItem itmClassFI;
		private MenuItem itmClassFJ;
		private MenuItem itmClassFK;
		private MenuItem itmClassFL;
		private MenuItem itmClassFM;
		private MenuItem itmClassFN;
		private ContextMenuStrip ttMenu;
		private ToolStripMenuItem tTCreateSectionGroup;
		private ToolStripMenuItem tTGroup;
		private ToolStripMenuItem tTSectionGroupCreate;
		private ToolStripSeparator tTSep1;
		private ToolStripMenuItem tTatCreate;
		private ToolBarButton butCopyDayRecord;
		private MenuItem menuItem85;
		private MenuItem menuItem86;
		private MenuItem menuItem87;
		private MenuItem menuItem88;
		private MenuItem menuItem89;
		private MenuItem menuItem90;
		private MenuItem menuItem91;
		private MenuItem menuItem92;
		private MenuItem menuItem93;
		private MenuItem menuItem94;
		private MenuItem menuItem95;
		private MenuItem menuItem96;
		private MenuItem menuItem97;
		private MenuItem menuItem98;
		private MenuItem menuItem99;
		private MenuItem menuItem100;
		private MenuItem menuItem101;
		private MenuItem menuItem102;
		private MenuItem menuItem103;
		private ToolStripMenuItem tTRoomGroupCreate;
		private ToolStripSeparator tTSep2;
		private MenuItem menuItem104;
		private MenuItem menuItem105;
		private MenuItem menuItem106;
		private MenuItem menuItem107;
		private MenuItem menuItem108;
		private MenuItem menuItem109;
		private MenuItem menuItem110;
		private MenuItem menuItem111;
		private MenuItem menuItem112;
		private MenuItem menuItem113;
		private MenuItem menuItem114;
		private MenuItem menuItem115;
		private MenuItem menuItem116;
		private MenuItem menuItem117;
		private MenuItem menuItem118;
		private MenuItem menuItem119;
		private MenuItem menuItem120;
		private MenuItem menuItem121;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripMenuItem toolStripMenuItem1;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripMenuItem toolStripMenuItem2;
		private ToolStripMenuItem toolStripMenuItem3;
		private ToolStripMenuItem toolStripMenuItem4;
		private ToolStripMenuItem toolStripMenuItem5;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripMenuItem toolStripMenuItem6;
		private ToolStripMenuItem toolStripMenuItem7;
		private ToolStripMenuItem toolStripMenuItem8;
		private ToolStripMenuItem toolStripMenuItem9;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripMenuItem toolStripMenuItem10;
		private ToolStripMenuItem toolStripMenuItem11;
		private ToolStripMenuItem toolStripMenuItem12;
		private ToolStripMenuItem toolStripMenuItem13;
		private ToolStripSeparator toolStripSeparator6;
		private ToolStripMenuItem toolStripMenuItem14;
		private ToolStripMenuItem toolStripMenuItem15;
		/// <summary>
		/// Starts false. Because it is an instance field, any value set here persists between
		/// method calls until code resets it.
		/// </summary>
		private bool bypassSave;
		private ToolStripMenuItem toolStripMenuItem16;
		private ToolStripSeparator toolStripSeparator7;
		private ToolStripMenuItem toolStripMenuItem17;
		private ToolStripMenuItem toolStripMenuItem18;
		private ToolStripMenuItem toolStripMenuItem19;
		private ToolStripMenuItem toolStripMenuItem20;
		private ToolStripMenuItem toolStripMenuItem21;
		private ToolStripMenuItem toolStripMenuItem22;
		private ToolStripMenuItem toolStripMenuItem23;
		private ToolStripMenuItem toolStripMenuItem24;
		private ToolStripMenuItem toolStripMenuItem25;
		private ToolStripMenuItem toolStripMenuItem26;
		private ToolStripMenuItem toolStripMenuItem27;
		private ToolStripMenuItem toolStripMenuItem28;
		private ToolStripMenuItem toolStripMenuItem29;
		private ToolStripMenuItem toolStripMenuItem30;
		private ToolStripMenuItem toolStripMenuItem31;
		private ToolStripMenuItem toolStripMenuItem32;
		private ToolStripMenuItem toolStripMenuItem33;
		private MenuItem menuItem122;
		private MenuItem menuItem123;
		private MenuItem menuItem124;
		private GroupBox groupBox2;
		private Button butHelp;
		private ToolStripMenuItem toolStripMenuItem34;
		private ToolStripMenuItem toolStripMenuItem35;
		private ToolStripMenuItem toolStripMenuItem36;
		private ToolStripMenuItem toolStripMenuItem37;
		private MenuItem menuItem125;
		private MenuItem menuItem126;
		private MenuItem menuItem127;
		private MenuItem menuItem128;

		private ContextMenuStrip sctMenu;
		private ToolStripMenuItem toolStripMenuItem38;
		private ToolStripSeparator toolStripSeparator8;
		private ToolStripMenuItem toolStripMenuItem39;
		private ToolStripMenuItem toolStripMenuItem40;
		private ToolStripMenuItem toolStripMenuItem41;
		private ToolStripMenuItem toolStripMenuItem42;
		private ToolStripMenuItem toolStripMenuItem43;
		private ToolStripMenuItem toolStripMenuItem44;
		private ToolStripMenuItem toolStripMenuItem45;
		private ToolStripMenuItem toolStripMenuItem46;
		private ToolStripMenuItem toolStripMenuItem47;
		private ToolStripMenuItem toolStripMenuItem48;
		private ListView lvwSection;
		private ColumnHeader csSlot;
		private ColumnHeader csName;
		private Button butEditGroup;
		private MenuItem menuItem129;
		private ToolStripSeparator toolStripSeparator9;
		private ToolStripMenuItem toolStripMenuItem49;
		private MenuItem menuItem130;
		private MenuItem menuItem131;
		private MenuItem menuItem132;
		private MenuItem menuItem133;
		private CheckBox chbTag;
		/// <summary>
		/// Holds elements as object like the other ArrayLists, so what one method adds, another
		/// must cast back to the same type.
		/// </summary>
		private ArrayList pendingList;
		private Label lstDescription;
		private MenuItem menuItem134;
		private MenuItem menuItem135;
		private MenuItem menuItem136;
		private MenuItem menuItem137;
		private MenuItem menuItem138;
		private MenuItem menuItem139;
		private MenuItem menuItem140;
		private MenuItem menuItem141;
		private MenuItem menuItem142;
		private ToolStripMenuItem toolStripMenuItem50;
		private ToolStripMenuItem toolStripMenuItem51;
		private ToolStripMenuItem toolStripMenuItem52;
		private ToolStripMenuItem toolStripMenuItem53;
		private ToolStripSeparator toolStripSeparator10;
		private ToolStripMenuItem toolStripMenuItem54;
		private ToolStripMenuItem toolStripMenuItem55;
		private ToolStripMenuItem toolStripMenuItem56;
		private ToolStripMenuItem toolStripMenuItem57;
		private ToolStripSeparator toolStripSeparator11;
		private ToolStripMenuItem toolStripMenuItem58;
		private ToolStripMenuItem toolStripMenuItem59;
		private ToolStripSeparator toolStripSeparator12;
		private ToolStripMenuItem toolStripMenuItem60;
		private ToolStripMenuItem toolStripMenuItem61;
		private ToolStripMenuItem toolStripMenuItem62;
		private ToolStripSeparator toolStripSeparator13;
		private ToolStripMenuItem toolStripMenuItem63;
		private ToolStripMenuItem toolStripMenuItem64;
		private ToolStripMenuItem toolStripMenuItem65;
		private ToolStripMenuItem toolStripMenuItem66;
		private ToolStripSeparator toolStripSeparator14;
		private ToolStripMenuItem toolStripMenuItem67;
		private ToolStripMenuItem toolStripMenuItem68;
		private ColumnHeader columnHeader2;
		private ToolStripMenuItem toolStripMenuItem69;
		private ToolStripSeparator toolStripSeparator15;
		private ToolStripMenuItem toolStripMenuItem70;
		private ToolBarButton butDeleteDivision;
		private MenuItem menuItem143;
		private MenuItem menuItem144;
		private MenuItem menuItem145;
		private MenuItem menuItem146;
		private MenuItem menuItem147;
		private MenuItem menuItem148;
		private MenuItem menuItem149;
		private TabPage tpgConstraintsRoomSearch;
		private Button button1;
		private Button button2;
		private Button button3;
		private Button button4;
		private GroupBox groupBox3;
		private GroupBox groupBox4;
		private RadioButton radioButton5;
		private RadioButton radioButton6;
		private GroupBox groupBox5;
		private RadioButton radioButton7;
		private RadioButton radioButton8;
		private RadioButton radioButton9;
		private GroupBox groupBox6;
		private CheckBox checkBox1;
		private CheckBox checkBox2;
		private CheckBox checkBox3;
		private GroupBox groupBox9;
		private RadioButton radioButton10;
		private RadioButton radioButton11;
		private ComboBox comboBox1;
		private Label label2;
		private RadioButton radioButton12;
		private GroupBox groupBox10;
		private GroupBox groupBox11;
		private Button button5;
		private CheckBox checkBox4;
		private Button button6;
		private CheckBox checkBox5;
		private CheckBox checkBox6;
		private CheckBox checkBox7;
		private RadioButton radioButton13;
		private RadioButton radioButton14;
		private GroupBox groupBox12;
		private RadioButton radioButton15;
		private RadioButton radioButton16;
		private RadioButton radioButton17;
		private CheckBox checkBox8;
		private CheckBox checkBox9;
		private Button button7;
		private ToolStripMenuItem toolStripMenuItem71;
		private ToolStripMenuItem toolStripMenuItem72;
		private MenuItem menuItem150;
		private MenuItem menuItem151;
		private GroupBox groupBox13;
		private GroupBox groupBox14;
		private CheckBox checkBox10;
		private RadioButton radioButton18;
		private RadioButton radioButton19;
		private CheckBox checkBox11;
		private RadioButton radioButton20;
		private Button button8;
		/// <summary>
		/// Two separate lists, so changing one never changes the other, unless one of them is
		/// assigned to point at the other's object.
		/// </summary>
		private ArrayList searchResultList;
		private ArrayList searchFilterList;
		private RadioButton radioButton21;
		private GroupBox groupBox15;
		private RadioButton radioButton22;
		private RadioButton radioButton23;
		private RadioButton radioButton24;
		private CheckBox checkBox12;
		private CheckBox checkBox13;
		private CheckBox checkBox14;
		private Button button9;
		private ToolStripMenuItem toolStripMenuItem73;
		private ToolStripMenuItem toolStripMenuItem74;
		private ToolStripMenuItem toolStripMenuItem75;
		private ToolStripMenuItem toolStripMenuItem76;
		private ToolStripMenuItem toolStripMenuItem77;
		private ToolStripMenuItem toolStripMenuItem78;
		private GroupBox groupBox16;
		private Button button10;
		private TextBox txbZone;
		private TreeView courseGroupTree;
		private GroupBox groupBox17;
		private GroupBox groupBox18;
		private Label label3;
		private Label label4;
		private Label label5;
		private Label label6;
		private Label label7;
		private Label label8;
		private Label label9;
		private Label label10;
		private CheckBox checkBox15;
		private Label label13;
		private CheckBox checkBox16;
		private CheckBox checkBox17;
		private Button button11;
		private Label label14;
		private Label label19;
		private Button button12;
		private Button button13;
		private ToolBarButton butRoomSearch;
		private ListView lvwCourseFilter;
		private ColumnHeader srt_chdCode;
		private ColumnHeader srt_chdLecturer;
		private ColumnHeader srt_chdName;
		private ColumnHeader srt_chdPopulation;
		private GroupBox grpFilter;
		/// <summary>
		/// radAnd and radOr are radio buttons, so when they share one direct parent with AutoCheck
		/// on, checking one unchecks the other and at most one of them reads Checked.
		/// </summary>
		private RadioButton radAnd;
		private RadioButton radOr;
		private GroupBox groupBox19;
		private Button button14;
		private Button button15;
		private ToolBarButton butFilter;
		private ToolStripMenuItem toolStripMenuItem79;
		private ToolStripMenuItem toolStripMenuItem80;
		private CheckBox checkBox18;
		private TextBox visibleTextBox;
		private Label lblFilter;
		private Button button16;
		private Button button17;
		private Button button18;
		private MenuItem menuItem152;
		private MenuItem menuItem153;
		private MenuItem menuItem154;
		private MenuItem menuItem155;
		private MenuItem menuItem156;
		private MenuItem menuItem157;
		private MenuItem menuItem158;
		private MenuItem menuItem159;
		private MenuItem menuItem160;
		private MenuItem menuItem161;
		private MenuItem menuItem162;
		private MenuItem menuItem163;
		private CheckBox checkBox19;
		private TabPage tpgNotes;
		private ToolBar toolMain;
		private ToolBarButton toolBarButton1;
		private ToolBarButton toolBarButton2;
		private ToolBarButton toolBarButton3;
		private ToolBarButton toolBarButton4;
		private ToolBarButton toolBarButton5;
		private ToolBarButton toolBarButton6;
		private ToolBarButton toolBarButton7;
		private ToolBarButton toolBarButton8;
		private ToolBarButton toolBarButton9;
		private ToolBarButton toolBarButton10;
		private ToolBarButton toolBarButton11;
		private ToolBarButton toolBarButton12;
		private ToolBarButton toolBarButton13;
		private ToolBarButton toolBarButton14;
		private MenuItem menuItem164;
		private MenuItem menuItem165;
		private MenuItem menuItem166;
		private MenuItem menuItem167;
		private CheckBox checkBox20;
		private ToolStripSeparator toolStripSeparator16;
		private ToolStripMenuItem toolStripMenuItem81;
		private ToolStripMenuItem toolStripMenuItem82;
		private ToolStripMenuItem toolStripMenuItem83;
		private CheckBox checkBox21;
		private Label label20;
		private ComboBox comboBox2;
		private ArrayList roomBufferList;
		private ArrayList courseBufferList;
		private Button button19;
		private CheckBox checkBox22;
		private ListView listView1;
		private ColumnHeader columnHeader3;
		private ColumnHeader columnHeader4;
		private ColumnHeader columnHeader5;
		private ColumnHeader columnHeader6;
		private ColumnHeader columnHeader7;
		private ColumnHeader columnHeader8;
		/// <summary>
		/// A public ListView lets other classes add, remove or read rows directly. The Columns
		/// order here decides the SubItems index of each value, just as in the private list views.
		/// </summary>
		public ListView RoomListView;
		private ColumnHeader columnHeader9;
		private ColumnHeader columnHeader10;
		private ColumnHeader columnHeader11;
		private ColumnHeader columnHeader12;
		private ColumnHeader columnHeader13;
		private Panel panel1;
		private Label label21;
		private Label label22;
		private Label label23;

		/// <summary>
		/// Imports the Win32 SendMessage call, which does not return until the target window's
		/// procedure has handled the message, so it blocks the caller. The window handle must be
		/// valid, and Control.Handle creates one if the control has none yet. What the return value
		/// means depends on the message sent.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "SendMessage")]
		private static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);
	}
}
