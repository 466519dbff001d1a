/*
 * Runs the main MDI window: a left explorer tree of folders and timetables loaded from the
 * ScheduleGroup and Schedules tables, a course-status list that the active frmSchedule child
 * fills, and menus and toolbar buttons that mostly cast ActiveMdiChild to frmSchedule and forward
 * to it. Every database method opens a short-lived OleDb connection with the connection string
 * from app settings. Opening a timetable reads its row by ID and imports Source/<ID>.src into a
 * new child. Open windows are matched by captions of the form '<name> - <ID>' when opening,
 * deleting and renaming. Tree nodes carry their row ID in Tag and their kind in ImageIndex (0
 * closed folder, 1 open folder, 2 timetable, 4 root), and moves, renames and deletes update tree
 * and database together. Copy/paste state is held here so a copy from one child can be pasted into
 * another.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Configuration;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Runtime.InteropServices;
using System.Threading;
using AdvControl;
using System.IO;
using Microsoft.Win32;
using System.Management;

namespace Scheduler
{
	/// <summary>
	/// Summary description for frmContainer.
	/// </summary>
	public class frmContainer : System.Windows.Forms.Form
	{
		public const int ttVersion = 1;
        /// <summary>
        /// Win32 WM_VSCROLL (0x115) with its line-up and line-down codes; ScheduleTree_DragOver
        /// sends these to the tree to scroll it one line while a drag hovers near its top or bottom
        /// edge.
        /// </summary>
        private const int WM_VSCROLL = 277;
        private const int SB_LINEUP = 0;
        private const int SB_LINEDOWN = 1;

        #region Form Variable Declaration
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageListToolbar;
        private System.Windows.Forms.ImageList imageList1;
		private System.Data.OleDb.OleDbConnection oleDbConnection1;

		/// <summary>
		/// Never added to the tree; only its default BackColor and ForeColor are read, to restore a
		/// node's colours after drag highlighting.
		/// </summary>
		TreeNode rootTreeNode = new TreeNode("", 1, 0);

		/// <summary>
		/// Counter for 'Untitled N' captions. northPaneNewFile and menuItemImport_Click raise it
		/// after each use, so a number is not handed out twice in one session.
		/// </summary>
		private int untitledNo = 1;
		
		/// <summary>
		/// Folder holding one &lt;ID&gt;.src file per saved timetable. The constructor sets it
		/// under the startup path with a trailing slash, so callers append '&lt;ID&gt;.src'
		/// directly.
		/// </summary>
		string sourceFolder = "";
		/// <summary>
		/// Whether the explorer and course-status panels are shown. SetWindowPosition splits the
		/// left column between them only when both are true, and each hide method clears the left
		/// padding only when the other panel is already hidden.
		/// </summary>
		private bool isLeftPanelVisible = true;
		private bool isBottomPanelVisible = true;
		/// <summary>
		/// Drag state for the tree. treeNode_MouseDown is the node being dragged (set in ItemDrag),
		/// treeNode_Target is the node last highlighted in DragOver, and treeNode_SelectNode is the
		/// drop candidate found by the last DragOver. treeNode_TempNode is the last selected node,
		/// used by the double-click and keyboard handlers.
		/// </summary>
		private System.Windows.Forms.TreeNode treeNode_MouseDown;
		private System.Windows.Forms.TreeNode treeNode_Target;
		private System.Windows.Forms.TreeNode treeNode_SelectNode;
		private System.Windows.Forms.TreeNode treeNode_TempNode;
		/// <summary>
		/// Folder ID handed to the open dialog. After a save with a non-zero result it becomes the
		/// folder of the saved timetable.
		/// </summary>
		private int workspaceID;
        private System.Windows.Forms.TreeView ScheduleTree;
        private System.Windows.Forms.Panel explorerPanel;
        private System.Windows.Forms.Panel toolbarPanel;
        private System.Windows.Forms.ToolBar BrowserToolBar;
        private System.Windows.Forms.ToolBarButton NewSchedule;
        private System.Windows.Forms.ToolBarButton OpenSchedule;
        private System.Windows.Forms.ToolBarButton Save;
        private System.Windows.Forms.ToolBarButton toolBarButton1;
        private System.Windows.Forms.ToolBarButton DeleteSchedule;
        private System.Windows.Forms.ToolBarButton Courses;
        private System.Windows.Forms.ToolBarButton Lecturers;
        private System.Windows.Forms.ToolBarButton Rooms;
        private System.Windows.Forms.Label Explorerlabel;
        private System.Windows.Forms.Button MainCloseButton;
        /// <summary>
        /// Number of open timetable children, kept by AddOpenDocument and ReduceOpenDocument.
        /// doCopy indexes MdiChildren from 0 up to this count, so the count must match the real
        /// number of children.
        /// </summary>
        private int NumOpenDocument;
        private System.Windows.Forms.ToolBarButton BeginScheduling;
        private System.Windows.Forms.SaveFileDialog exportSaveFileDialog;
        private System.Windows.Forms.ToolBarButton RefreshSchedule;
        private System.Windows.Forms.OpenFileDialog importFileDialog;
        private System.Windows.Forms.Panel SearchPanel;
        private System.Windows.Forms.Button SearchCloseButton;
        private System.Windows.Forms.Label Searchlabel;
        private System.Windows.Forms.ColumnHeader TimetableCourseCode;
        private System.Windows.Forms.ColumnHeader TimetableSection;
        private System.Windows.Forms.ListView TimetableCourseList;
        private System.Windows.Forms.ColumnHeader TimetableNo;
        private System.Windows.Forms.ComboBox SearchCourseList;
        private System.Windows.Forms.ColumnHeader TimetableClassType;
        /// <summary>
        /// Last path chosen in an export, import or folder dialog. The next dialog starts from it,
        /// and the management forms receive it. After a file dialog it holds the full file name,
        /// not only the folder.
        /// </summary>
        private string exportSaveDirectory = "";
        /// <summary>
        /// Machine IDs accepted by VerifyCpuid. initializeCPUList fills it at the start of the
        /// constructor, before the check runs.
        /// </summary>
        private ArrayList supportedCPUid;
        private System.Windows.Forms.ContextMenuStrip failureListMenu;
        private System.Windows.Forms.ToolStripMenuItem highlightSectionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem noneToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem orangeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem blueToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem greenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem yellowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pinkToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem brownToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem purpleToolStripMenuItem;
        /// <summary>
        /// Client coordinates of the last mouse-down on the tree or on the course list. Both
        /// controls write here, and the context-menu handlers hit-test with these values, so the
        /// values are relative to whichever control was clicked last.
        /// </summary>
        int TimetableListClickOrgX, TimetableListClickOrgY;
        private System.Windows.Forms.ToolStripMenuItem highlightAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem noneToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem orangeToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem blueToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem greenToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem yellowToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem pinkToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem brownToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem purpleToolStripMenuItem1;
        private System.Windows.Forms.MainMenu MainMenu1;
        private System.Windows.Forms.MenuItem menuItemFile;
        private System.Windows.Forms.MenuItem menuItemNew;
        private System.Windows.Forms.MenuItem menuItemNewTimetable;
        private System.Windows.Forms.MenuItem menuItemNewFolder;
        private System.Windows.Forms.MenuItem menuItemOpen;
        private System.Windows.Forms.MenuItem menuItemClose;
        private System.Windows.Forms.MenuItem menuItem6;
        private System.Windows.Forms.MenuItem menuItemSave;
        private System.Windows.Forms.MenuItem menuItemSaveAs;
        private System.Windows.Forms.MenuItem menuItemExport;
        private System.Windows.Forms.MenuItem menuItemExportToExcel;
        private System.Windows.Forms.MenuItem menuItemLecturerList;
        private System.Windows.Forms.MenuItem menuItem13;
        private System.Windows.Forms.MenuItem menuItemExportTimetableFile;
        private System.Windows.Forms.MenuItem menuItemImportExport;
        private System.Windows.Forms.MenuItem menuItemImportFile;
        private System.Windows.Forms.MenuItem menuItem18;
        private System.Windows.Forms.MenuItem menuItemCourses;
        private System.Windows.Forms.MenuItem menuItemRooms;
        private System.Windows.Forms.MenuItem menuItemLecturers;
        private System.Windows.Forms.MenuItem menuItem28;
        private System.Windows.Forms.MenuItem menuItemExit;
        private System.Windows.Forms.MenuItem menuItemEdit;
        private System.Windows.Forms.MenuItem menuItemDel;
        private System.Windows.Forms.MenuItem menuItem32;
        private System.Windows.Forms.MenuItem menuItemFind;
        private System.Windows.Forms.MenuItem menuItemView;
        private System.Windows.Forms.MenuItem menuItemViewTimetable;
        private System.Windows.Forms.MenuItem menuItemViewData;
        private System.Windows.Forms.MenuItem menuItemViewReport;
        private System.Windows.Forms.MenuItem menuItem39;
        private System.Windows.Forms.MenuItem menuItemShowExplorer;
        private System.Windows.Forms.MenuItem menuItemShowTimetableStatus;
        private System.Windows.Forms.MenuItem menuItemScheduling;
        private System.Windows.Forms.MenuItem menuItemCreateBlankTimetable;
        private System.Windows.Forms.MenuItem menuItem44;
        private System.Windows.Forms.MenuItem menuItemLock;
        private System.Windows.Forms.MenuItem menuItemLockAll;
        private System.Windows.Forms.MenuItem menuItemUnlockAll;
        private System.Windows.Forms.MenuItem menuItem45;
        private System.Windows.Forms.MenuItem menuItemLockAllInDay;
        private System.Windows.Forms.MenuItem menuItemUnlockAllInDay;
        private System.Windows.Forms.MenuItem menuItem46;
        private System.Windows.Forms.MenuItem menuItemExcludeIncludeSlot;
        private System.Windows.Forms.MenuItem menuItemExclude;
        private System.Windows.Forms.MenuItem menuItemInclude;
        private System.Windows.Forms.MenuItem menuItem47;
        private System.Windows.Forms.MenuItem menuItemIncludeAllSlots;
        private System.Windows.Forms.MenuItem menuItem49;
        private System.Windows.Forms.MenuItem menuItemClearAllHighlight;
        private System.Windows.Forms.MenuItem menuItem50;
        private System.Windows.Forms.MenuItem menuItemGenerateTimetable;
        private System.Windows.Forms.MenuItem menuItemWindow;
        private System.Windows.Forms.MenuItem menuItemTile;
        private System.Windows.Forms.MenuItem menuItemCascade;
        private System.Windows.Forms.MenuItem menuItem51;
        private System.Windows.Forms.MenuItem menuItemOpenWindows;
        private System.Windows.Forms.MenuItem menuItemHelp;
        private System.Windows.Forms.MenuItem menuItemUserGuide;
        private System.Windows.Forms.MenuItem menuItem52;
        private System.Windows.Forms.MenuItem menuItemTimetablerPlusSite;
        private System.Windows.Forms.MenuItem menuItem53;
        private System.Windows.Forms.MenuItem menuItemAbout;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem showInfoToolStripMenuItem;
        public System.Windows.Forms.MenuItem menuItem63;
        private System.Windows.Forms.MenuItem menuItem57;
        public System.Windows.Forms.MenuItem menuItem67;
        public System.Windows.Forms.MenuItem menuItem68;
        /// <summary>
        /// Clipboard shared by all children. copyClipboard is the tree returned by the source
        /// child's doCopy, copiedDocument is that child, and copySet tells doPaste whether to paste
        /// this copy or let the active child paste on its own. undoCopy resets all three together.
        /// </summary>
        public bool copySet = false;
        public TreeNode copyClipboard = null;
        private frmSchedule copiedDocument;
        private System.Windows.Forms.MenuItem menuItemCustom;
        private System.Windows.Forms.ToolStripMenuItem includeSectionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem excludeSectionToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem locateItemAtTreeToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem lockCourseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem unlockCourseToolStripMenuItem;
        private System.Windows.Forms.MenuItem menuItemProperties;
        private System.Windows.Forms.MenuItem menuItem30;
        private System.Windows.Forms.MenuItem menuItem43;
        private System.Windows.Forms.MenuItem menuItemWorkgroup;
        private System.Windows.Forms.MenuItem menuItemWorkgroupConfiguration;
        private System.Windows.Forms.MenuItem menuItem20;
        /// <summary>
        /// Workgroup settings, copied from the configuration dialog when it is accepted with
        /// workgroup enabled. The same values are also written to the SystemVariables table.
        /// </summary>
        private bool isWorkgroupEnable;
        private string dbType;
        private string dbName;
        private string serverName;
        private string username;
        private string password;
        private string portNumber;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.MenuItem menuItem16;
        private System.Windows.Forms.MenuItem menuItemExportToWebPage;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.MenuItem menuItemResetConstraints;
        private System.Windows.Forms.MenuItem menuItemSynchronizeData;
        private System.Windows.Forms.ContextMenuStrip explorerMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem renameToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem propertiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sectionPropertiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeSectionSlotAssignmentToolStripMenuItem;
        private System.Windows.Forms.MenuItem menuItemLecturerPreferenceConfiguration;
        private System.Windows.Forms.MenuItem menuItemTimeSlotSpread;
        private System.Windows.Forms.MenuItem menuItemIgnore;
        private System.Windows.Forms.MenuItem menuItemBestEffort;
        private System.Windows.Forms.MenuItem menuItemMandatory;
        private System.Windows.Forms.MenuItem menuItem42;
        private System.Windows.Forms.MenuItem menuItemResetLecturerPreference;
        private System.Windows.Forms.MenuItem menuItem40;
        private System.Windows.Forms.MenuItem menuItem17;
        private System.Windows.Forms.MenuItem menuItemExportCSV;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem10;
        private System.Windows.Forms.MenuItem menuItemCourseList;
        private System.Windows.Forms.ColumnHeader TimetableFailureReason;
        private System.Windows.Forms.MenuItem menuItem48;
        private System.Windows.Forms.MenuItem menuItemIncludeExcludeSections;
        private System.Windows.Forms.MenuItem menuItemExcludeAllSections;
        private System.Windows.Forms.MenuItem menuItemIncludeAllSections;
        private System.Windows.Forms.MenuItem menuItemHideShowSections;
        private System.Windows.Forms.MenuItem menuItemHideAllSections;
        private System.Windows.Forms.MenuItem menuItemShowAllSections;
        private System.Windows.Forms.MenuItem menuItemHideShowLecturers;
        private System.Windows.Forms.MenuItem menuItemHideShowRooms;
        private System.Windows.Forms.MenuItem menuItemHideShowCourseGroups;
        private Advertisement spad;
        private System.Windows.Forms.MenuItem menuItemExcludeAllSlots;
        public System.Windows.Forms.MenuItem menuItem81;

        /// <summary>
        /// P/Invoke of user32 SendMessage. It is used only to send scroll requests to the tree's
        /// window handle during a drag.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        /// <summary>
        /// Handed to the startup splash form. Nothing in this class reads it otherwise.
        /// </summary>
        private string encKey = "00001";
        private string registeredCompany = "";
        /// <summary>
        /// Result of the machine check in the constructor. It starts true, and the Load handler
        /// reads it to decide whether to exit.
        /// </summary>
        private bool isAuthenticated = true;
        private string ttConnectionString = "";
        #endregion

        #region Constructor Header Declaration
        /// <summary>
        /// Order matters here. The ID list must be filled before VerifyCpuid reads it, and
        /// InitializeComponent must run before the folder, tree and menus are touched. The splash
        /// is shown only for an accepted machine and closed only after the tree has loaded.
        /// </summary>
        public frmContainer()
		{
            initializeCPUList();

			// When clsVar.isSpring is 1 the machine check is skipped and the form always counts as
			// authenticated.
			if (clsVar.isSpring == 1)
			{
				isAuthenticated = true;
			}
			else
			{
				isAuthenticated = VerifyCpuid();
			}

			// sf stays null for a machine that is not accepted, which is why both Show and Close
			// are guarded by isAuthenticated.
			frmStartupForm sf = null;
			
			if (isAuthenticated)
			{
				sf = new frmStartupForm(encKey, clsVar.ttVersion);
				sf.Show();
				sf.Refresh();
			}

			//
			// Required for Windows Form Designer support
			//
            InitializeComponent();

			// Set only after InitializeComponent. openCreateFolder then creates the folder on
			// first run, so later file reads, copies and deletes find it.
			sourceFolder = System.Windows.Forms.Application.StartupPath+"/Source/";
			openCreateFolder();
            hideExportToWebPage();
			untitledNo = 1;
			try
			{
				// Any failure while loading the tree, such as an unreachable database, shows the
				// database error, and that error exits the application.
				PopulateTreeView(0);
			}
			catch 
			{
				ErrorMessage(0);
			}
            
			if (isAuthenticated)
			{
				// Keeps the splash visible for one more second after loading, then closes it.
				Thread.Sleep(1000);
				sf.Close();
			}

            // Makes sure the '-Any Type-' room type row exists. It runs on every start but inserts
            // only when the row is missing.
            addDefaultRoomType();
    	}

		
		#endregion

		#region Dispose Header
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout. It creates the explorer tree with a single 'Root' node at image 4 and
        /// the toolbar, whose button order BrowserToolBar_ButtonClick relies on. It adds the
        /// course-status list with a zero-width failure-reason column, the two context menus and
        /// the main menu. Most document menu items start disabled, and
        /// frmContainer_MdiChildActivate turns them on. The OleDb connection string is read here
        /// from app settings, and every database method copies it from oleDbConnection1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmContainer));
            System.Configuration.AppSettingsReader configurationAppSettings = new System.Configuration.AppSettingsReader();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Root", 4, 4);
            this.imageListToolbar = new System.Windows.Forms.ImageList(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.oleDbConnection1 = new System.Data.OleDb.OleDbConnection();
            this.ScheduleTree = new System.Windows.Forms.TreeView();
            this.explorerMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
            this.propertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.explorerPanel = new System.Windows.Forms.Panel();
            this.MainCloseButton = new System.Windows.Forms.Button();
            this.Explorerlabel = new System.Windows.Forms.Label();
            this.toolbarPanel = new System.Windows.Forms.Panel();
            this.BrowserToolBar = new System.Windows.Forms.ToolBar();
            this.NewSchedule = new System.Windows.Forms.ToolBarButton();
            this.OpenSchedule = new System.Windows.Forms.ToolBarButton();
            this.Save = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
            this.DeleteSchedule = new System.Windows.Forms.ToolBarButton();
            this.Courses = new System.Windows.Forms.ToolBarButton();
            this.Lecturers = new System.Windows.Forms.ToolBarButton();
            this.Rooms = new System.Windows.Forms.ToolBarButton();
            this.RefreshSchedule = new System.Windows.Forms.ToolBarButton();
            this.BeginScheduling = new System.Windows.Forms.ToolBarButton();
            this.exportSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.importFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.SearchPanel = new System.Windows.Forms.Panel();
            this.SearchCourseList = new System.Windows.Forms.ComboBox();
            this.TimetableCourseList = new System.Windows.Forms.ListView();
            this.TimetableNo = new System.Windows.Forms.ColumnHeader();
            this.TimetableCourseCode = new System.Windows.Forms.ColumnHeader();
            this.TimetableSection = new System.Windows.Forms.ColumnHeader();
            this.TimetableClassType = new System.Windows.Forms.ColumnHeader();
            this.TimetableFailureReason = new System.Windows.Forms.ColumnHeader();
            this.failureListMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.highlightSectionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.noneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.orangeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.blueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.greenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.yellowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pinkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.brownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.purpleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.highlightAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.noneToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.orangeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.blueToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.greenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.yellowToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.pinkToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.brownToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.purpleToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.lockCourseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unlockCourseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.excludeSectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.includeSectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.showInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sectionPropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeSectionSlotAssignmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.locateItemAtTreeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SearchCloseButton = new System.Windows.Forms.Button();
            this.Searchlabel = new System.Windows.Forms.Label();
            this.MainMenu1 = new System.Windows.Forms.MainMenu(this.components);
            this.menuItemFile = new System.Windows.Forms.MenuItem();
            this.menuItemNew = new System.Windows.Forms.MenuItem();
            this.menuItemNewTimetable = new System.Windows.Forms.MenuItem();
            this.menuItemNewFolder = new System.Windows.Forms.MenuItem();
            this.menuItemOpen = new System.Windows.Forms.MenuItem();
            this.menuItemClose = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.menuItemSave = new System.Windows.Forms.MenuItem();
            this.menuItemSaveAs = new System.Windows.Forms.MenuItem();
            this.menuItemExport = new System.Windows.Forms.MenuItem();
            this.menuItemExportToExcel = new System.Windows.Forms.MenuItem();
            this.menuItemLecturerList = new System.Windows.Forms.MenuItem();
            this.menuItemCourseList = new System.Windows.Forms.MenuItem();
            this.menuItem13 = new System.Windows.Forms.MenuItem();
            this.menuItemExportToWebPage = new System.Windows.Forms.MenuItem();
            this.menuItem16 = new System.Windows.Forms.MenuItem();
            this.menuItemExportTimetableFile = new System.Windows.Forms.MenuItem();
            this.menuItem17 = new System.Windows.Forms.MenuItem();
            this.menuItemExportCSV = new System.Windows.Forms.MenuItem();
            this.menuItemImportExport = new System.Windows.Forms.MenuItem();
            this.menuItemImportFile = new System.Windows.Forms.MenuItem();
            this.menuItem18 = new System.Windows.Forms.MenuItem();
            this.menuItemWorkgroup = new System.Windows.Forms.MenuItem();
            this.menuItemWorkgroupConfiguration = new System.Windows.Forms.MenuItem();
            this.menuItem20 = new System.Windows.Forms.MenuItem();
            this.menuItemCourses = new System.Windows.Forms.MenuItem();
            this.menuItemRooms = new System.Windows.Forms.MenuItem();
            this.menuItemLecturers = new System.Windows.Forms.MenuItem();
            this.menuItem28 = new System.Windows.Forms.MenuItem();
            this.menuItemProperties = new System.Windows.Forms.MenuItem();
            this.menuItem30 = new System.Windows.Forms.MenuItem();
            this.menuItemExit = new System.Windows.Forms.MenuItem();
            this.menuItemEdit = new System.Windows.Forms.MenuItem();
            this.menuItem67 = new System.Windows.Forms.MenuItem();
            this.menuItem63 = new System.Windows.Forms.MenuItem();
            this.menuItem68 = new System.Windows.Forms.MenuItem();
            this.menuItem81 = new System.Windows.Forms.MenuItem();
            this.menuItem57 = new System.Windows.Forms.MenuItem();
            this.menuItemDel = new System.Windows.Forms.MenuItem();
            this.menuItem32 = new System.Windows.Forms.MenuItem();
            this.menuItemFind = new System.Windows.Forms.MenuItem();
            this.menuItemView = new System.Windows.Forms.MenuItem();
            this.menuItemViewTimetable = new System.Windows.Forms.MenuItem();
            this.menuItemViewData = new System.Windows.Forms.MenuItem();
            this.menuItemViewReport = new System.Windows.Forms.MenuItem();
            this.menuItem39 = new System.Windows.Forms.MenuItem();
            this.menuItemShowExplorer = new System.Windows.Forms.MenuItem();
            this.menuItemShowTimetableStatus = new System.Windows.Forms.MenuItem();
            this.menuItemScheduling = new System.Windows.Forms.MenuItem();
            this.menuItemCreateBlankTimetable = new System.Windows.Forms.MenuItem();
            this.menuItemResetConstraints = new System.Windows.Forms.MenuItem();
            this.menuItem40 = new System.Windows.Forms.MenuItem();
            this.menuItemLecturerPreferenceConfiguration = new System.Windows.Forms.MenuItem();
            this.menuItemTimeSlotSpread = new System.Windows.Forms.MenuItem();
            this.menuItemIgnore = new System.Windows.Forms.MenuItem();
            this.menuItemBestEffort = new System.Windows.Forms.MenuItem();
            this.menuItemMandatory = new System.Windows.Forms.MenuItem();
            this.menuItem42 = new System.Windows.Forms.MenuItem();
            this.menuItemResetLecturerPreference = new System.Windows.Forms.MenuItem();
            this.menuItem43 = new System.Windows.Forms.MenuItem();
            this.menuItemSynchronizeData = new System.Windows.Forms.MenuItem();
            this.menuItem44 = new System.Windows.Forms.MenuItem();
            this.menuItemLock = new System.Windows.Forms.MenuItem();
            this.menuItemLockAll = new System.Windows.Forms.MenuItem();
            this.menuItemUnlockAll = new System.Windows.Forms.MenuItem();
            this.menuItem45 = new System.Windows.Forms.MenuItem();
            this.menuItemLockAllInDay = new System.Windows.Forms.MenuItem();
            this.menuItemUnlockAllInDay = new System.Windows.Forms.MenuItem();
            this.menuItem46 = new System.Windows.Forms.MenuItem();
            this.menuItemExcludeIncludeSlot = new System.Windows.Forms.MenuItem();
            this.menuItemExclude = new System.Windows.Forms.MenuItem();
            this.menuItemCustom = new System.Windows.Forms.MenuItem();
            this.menuItemExcludeAllSlots = new System.Windows.Forms.MenuItem();
            this.menuItem47 = new System.Windows.Forms.MenuItem();
            this.menuItemInclude = new System.Windows.Forms.MenuItem();
            this.menuItemIncludeAllSlots = new System.Windows.Forms.MenuItem();
            this.menuItemIncludeExcludeSections = new System.Windows.Forms.MenuItem();
            this.menuItemExcludeAllSections = new System.Windows.Forms.MenuItem();
            this.menuItemIncludeAllSections = new System.Windows.Forms.MenuItem();
            this.menuItem48 = new System.Windows.Forms.MenuItem();
            this.menuItemHideShowSections = new System.Windows.Forms.MenuItem();
            this.menuItemHideAllSections = new System.Windows.Forms.MenuItem();
            this.menuItemShowAllSections = new System.Windows.Forms.MenuItem();
            this.menuItemHideShowLecturers = new System.Windows.Forms.MenuItem();
            this.menuItemHideShowRooms = new System.Windows.Forms.MenuItem();
            this.menuItemHideShowCourseGroups = new System.Windows.Forms.MenuItem();
            this.menuItem49 = new System.Windows.Forms.MenuItem();
            this.menuItemClearAllHighlight = new System.Windows.Forms.MenuItem();
            this.menuItem50 = new System.Windows.Forms.MenuItem();
            this.menuItemGenerateTimetable = new System.Windows.Forms.MenuItem();
            this.menuItemWindow = new System.Windows.Forms.MenuItem();
            this.menuItemTile = new System.Windows.Forms.MenuItem();
            this.menuItemCascade = new System.Windows.Forms.MenuItem();
            this.menuItem51 = new System.Windows.Forms.MenuItem();
            this.menuItemOpenWindows = new System.Windows.Forms.MenuItem();
            this.menuItemHelp = new System.Windows.Forms.MenuItem();
            this.menuItemUserGuide = new System.Windows.Forms.MenuItem();
            this.menuItem52 = new System.Windows.Forms.MenuItem();
            this.menuItemTimetablerPlusSite = new System.Windows.Forms.MenuItem();
            this.menuItem53 = new System.Windows.Forms.MenuItem();
            this.menuItemAbout = new System.Windows.Forms.MenuItem();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.spad = new AdvControl.Advertisement();
            this.explorerMenuStrip.SuspendLayout();
            this.explorerPanel.SuspendLayout();
            this.toolbarPanel.SuspendLayout();
            this.SearchPanel.SuspendLayout();
            this.failureListMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageListToolbar
            // 
            this.imageListToolbar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolbar.ImageStream")));
            this.imageListToolbar.TransparentColor = System.Drawing.Color.Transparent;
            for (int keyIndex = 0; keyIndex < 24; keyIndex++)
            {
                this.imageListToolbar.Images.SetKeyName(keyIndex, "");
            }
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "");
            this.imageList1.Images.SetKeyName(4, "");
            // 
            // oleDbConnection1
            // 
            this.oleDbConnection1.ConnectionString = ((string)(configurationAppSettings.GetValue("oleDbConnection1.ConnectionString", typeof(string))));
            // 
            // ScheduleTree
            // 
            this.ScheduleTree.AllowDrop = true;
            this.ScheduleTree.ContextMenuStrip = this.explorerMenuStrip;
            this.ScheduleTree.ImageIndex = 0;
            this.ScheduleTree.ImageList = this.imageList1;
            this.ScheduleTree.LabelEdit = true;
            this.ScheduleTree.Location = new System.Drawing.Point(5, 24);
            this.ScheduleTree.Name = "ScheduleTree";
            treeNode1.ImageIndex = 4;
            treeNode1.Name = "";
            treeNode1.SelectedImageIndex = 4;
            treeNode1.Text = "Root";
            this.ScheduleTree.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.ScheduleTree.SelectedImageIndex = 0;
            this.ScheduleTree.Size = new System.Drawing.Size(235, 630);
            this.ScheduleTree.TabIndex = 1;
            this.ScheduleTree.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.ScheduleTree_BeforeLabelEdit);
            this.ScheduleTree.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.ScheduleTree_AfterLabelEdit);
            this.ScheduleTree.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.ScheduleTree_AfterCollapse);
            this.ScheduleTree.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.ScheduleTree_AfterExpand);
            this.ScheduleTree.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.ScheduleTree_ItemDrag);
            this.ScheduleTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.ScheduleTree_AfterSelect);
            this.ScheduleTree.DragDrop += new System.Windows.Forms.DragEventHandler(this.ScheduleTree_DragDrop);
            this.ScheduleTree.DragEnter += new System.Windows.Forms.DragEventHandler(this.ScheduleTree_DragEnter);
            this.ScheduleTree.DragOver += new System.Windows.Forms.DragEventHandler(this.ScheduleTree_DragOver);
            this.ScheduleTree.DoubleClick += new System.EventHandler(this.ScheduleTree_DoubleClick);
            this.ScheduleTree.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ScheduleTree_KeyDown);
            this.ScheduleTree.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ScheduleTree_MouseDown);
            // 
            // explorerMenuStrip
            // 
            this.explorerMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.toolStripMenuItem7,
            this.deleteToolStripMenuItem,
            this.toolStripMenuItem8,
            this.renameToolStripMenuItem,
            this.toolStripMenuItem9,
            this.exportToolStripMenuItem,
            this.toolStripMenuItem10,
            this.propertiesToolStripMenuItem});
            this.explorerMenuStrip.Name = "explorerMenuStrip";
            this.explorerMenuStrip.Size = new System.Drawing.Size(141, 148);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(140, 24);
            this.openToolStripMenuItem.Text = "&Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.databaseTreeViewMenuOpen_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(137, 6);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(140, 24);
            this.deleteToolStripMenuItem.Text = "&Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.databaseTreeViewMenuDelete_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(137, 6);
            // 
            // renameToolStripMenuItem
            // 
            this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
            this.renameToolStripMenuItem.Size = new System.Drawing.Size(140, 24);
            this.renameToolStripMenuItem.Text = "&Rename";
            this.renameToolStripMenuItem.Click += new System.EventHandler(this.databaseTreeViewMenuRename_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(137, 6);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Size = new System.Drawing.Size(140, 24);
            this.exportToolStripMenuItem.Text = "&Export";
            this.exportToolStripMenuItem.Click += new System.EventHandler(this.databaseTreeViewMenuExport_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(137, 6);
            // 
            // propertiesToolStripMenuItem
            // 
            this.propertiesToolStripMenuItem.Name = "propertiesToolStripMenuItem";
            this.propertiesToolStripMenuItem.Size = new System.Drawing.Size(140, 24);
            this.propertiesToolStripMenuItem.Text = "&Properties";
            this.propertiesToolStripMenuItem.Click += new System.EventHandler(this.databaseTreeViewMenuProperties_Click);
            // 
            // explorerPanel
            // 
            this.explorerPanel.AutoScroll = true;
            this.explorerPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.explorerPanel.Controls.Add(this.MainCloseButton);
            this.explorerPanel.Controls.Add(this.Explorerlabel);
            this.explorerPanel.Controls.Add(this.ScheduleTree);
            this.explorerPanel.Location = new System.Drawing.Point(0, 32);
            this.explorerPanel.Name = "panel1";
            this.explorerPanel.Size = new System.Drawing.Size(248, 780);
            this.explorerPanel.TabIndex = 3;
            // 
            // MainCloseButton
            // 
            this.MainCloseButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.MainCloseButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MainCloseButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.MainCloseButton.Location = new System.Drawing.Point(220, 8);
            this.MainCloseButton.Name = "button1";
            this.MainCloseButton.Size = new System.Drawing.Size(16, 16);
            this.MainCloseButton.TabIndex = 3;
            this.MainCloseButton.Text = "X";
            this.MainCloseButton.Click += new System.EventHandler(this.MainCloseButton_Click);
            // 
            // Explorerlabel
            // 
            this.Explorerlabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Explorerlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Explorerlabel.Location = new System.Drawing.Point(5, 5);
            this.Explorerlabel.Name = "label1";
            this.Explorerlabel.Size = new System.Drawing.Size(235, 20);
            this.Explorerlabel.TabIndex = 2;
            this.Explorerlabel.Text = "Timetable Explorer";
            this.Explorerlabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolbarPanel
            // 
            this.toolbarPanel.Controls.Add(this.BrowserToolBar);
            this.toolbarPanel.Location = new System.Drawing.Point(0, 0);
            this.toolbarPanel.Name = "panel2";
            this.toolbarPanel.Size = new System.Drawing.Size(600, 32);
            this.toolbarPanel.TabIndex = 5;
            // 
            // BrowserToolBar
            // 
            this.BrowserToolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.NewSchedule,
            this.OpenSchedule,
            this.Save,
            this.toolBarButton1,
            this.DeleteSchedule,
            this.Courses,
            this.Lecturers,
            this.Rooms,
            this.RefreshSchedule,
            this.BeginScheduling});
            this.BrowserToolBar.ButtonSize = new System.Drawing.Size(23, 22);
            this.BrowserToolBar.DropDownArrows = true;
            this.BrowserToolBar.ImageList = this.imageListToolbar;
            this.BrowserToolBar.Location = new System.Drawing.Point(0, 0);
            this.BrowserToolBar.Name = "BrowserToolBar";
            this.BrowserToolBar.ShowToolTips = true;
            this.BrowserToolBar.Size = new System.Drawing.Size(600, 28);
            this.BrowserToolBar.TabIndex = 3;
            this.BrowserToolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.BrowserToolBar_ButtonClick);
            // 
            // NewSchedule
            // 
            this.NewSchedule.ImageIndex = 0;
            this.NewSchedule.Name = "NewSchedule";
            this.NewSchedule.ToolTipText = "New Timetable";
            // 
            // OpenSchedule
            // 
            this.OpenSchedule.ImageIndex = 1;
            this.OpenSchedule.Name = "OpenSchedule";
            this.OpenSchedule.ToolTipText = "Open Schedule";
            // 
            // Save
            // 
            this.Save.ImageIndex = 2;
            this.Save.Name = "Save";
            this.Save.ToolTipText = "Save Schedule Content";
            // 
            // toolBarButton1
            // 
            this.toolBarButton1.ImageIndex = 14;
            this.toolBarButton1.Name = "toolBarButton1";
            this.toolBarButton1.ToolTipText = "New Folder";
            // 
            // DeleteSchedule
            // 
            this.DeleteSchedule.ImageIndex = 12;
            this.DeleteSchedule.Name = "DeleteSchedule";
            this.DeleteSchedule.ToolTipText = "Delete Schedule";
            // 
            // Courses
            // 
            this.Courses.ImageIndex = 9;
            this.Courses.Name = "Courses";
            this.Courses.ToolTipText = "Courses Management";
            // 
            // Lecturers
            // 
            this.Lecturers.ImageIndex = 16;
            this.Lecturers.Name = "Lecturers";
            this.Lecturers.ToolTipText = "Lecturers Management";
            // 
            // Rooms
            // 
            this.Rooms.ImageIndex = 19;
            this.Rooms.Name = "Rooms";
            this.Rooms.ToolTipText = "Rooms Management";
            // 
            // RefreshSchedule
            // 
            this.RefreshSchedule.ImageIndex = 22;
            this.RefreshSchedule.Name = "RefreshSchedule";
            this.RefreshSchedule.ToolTipText = "Refresh Schedule";
            // 
            // BeginScheduling
            // 
            this.BeginScheduling.ImageIndex = 20;
            this.BeginScheduling.Name = "BeginScheduleing";
            this.BeginScheduling.ToolTipText = "Generate Timetable";
            // 
            // exportSaveFileDialog
            // 
            this.exportSaveFileDialog.DefaultExt = "TDat";
            this.exportSaveFileDialog.FileName = "doc1";
            this.exportSaveFileDialog.Filter = "Text files (*.txt)|";
            this.exportSaveFileDialog.RestoreDirectory = true;
            this.exportSaveFileDialog.Title = "Export to Text File (for Excel Import)";
            // 
            // importFileDialog
            // 
            this.importFileDialog.DefaultExt = "TDat";
            this.importFileDialog.Filter = "Timetable Data (*.TDat)|";
            this.importFileDialog.RestoreDirectory = true;
            this.importFileDialog.Title = "Import Timetable";
            // 
            // SearchPanel
            // 
            this.SearchPanel.AutoScroll = true;
            this.SearchPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.SearchPanel.Controls.Add(this.SearchCourseList);
            this.SearchPanel.Controls.Add(this.TimetableCourseList);
            this.SearchPanel.Controls.Add(this.SearchCloseButton);
            this.SearchPanel.Controls.Add(this.Searchlabel);
            this.SearchPanel.Location = new System.Drawing.Point(0, 280);
            this.SearchPanel.Name = "panel3";
            this.SearchPanel.Size = new System.Drawing.Size(248, 280);
            this.SearchPanel.TabIndex = 7;
            // 
            // SearchCourseList
            // 
            this.SearchCourseList.Items.AddRange(new object[] {
            "Not Assigned",
            "Assigned",
            "Excluded Sections",
            "Included Sections",
            "Locked Sections",
            "Unlocked Sections",
            "All"});
            this.SearchCourseList.Location = new System.Drawing.Point(5, 26);
            this.SearchCourseList.Name = "ShowType";
            this.SearchCourseList.Size = new System.Drawing.Size(235, 21);
            this.SearchCourseList.TabIndex = 8;
            this.SearchCourseList.Text = "Not Assigned";
            this.SearchCourseList.SelectedIndexChanged += new System.EventHandler(this.SearchCourseList_SelectedIndexChanged);
            // 
            // TimetableCourseList
            // 
            this.TimetableCourseList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.TimetableNo,
            this.TimetableCourseCode,
            this.TimetableSection,
            this.TimetableClassType,
            this.TimetableFailureReason});
            this.TimetableCourseList.ContextMenuStrip = this.failureListMenu;
            this.TimetableCourseList.FullRowSelect = true;
            this.TimetableCourseList.GridLines = true;
            this.TimetableCourseList.Location = new System.Drawing.Point(5, 48);
            this.TimetableCourseList.MultiSelect = false;
            this.TimetableCourseList.Name = "failureList";
            this.TimetableCourseList.Size = new System.Drawing.Size(235, 630);
            this.TimetableCourseList.TabIndex = 7;
            this.TimetableCourseList.UseCompatibleStateImageBehavior = false;
            this.TimetableCourseList.View = System.Windows.Forms.View.Details;
            this.TimetableCourseList.DoubleClick += new System.EventHandler(this.importedCourseListClickedForDetails);
            this.TimetableCourseList.KeyUp += new System.Windows.Forms.KeyEventHandler(this.importedCourseListKeyPressed);
            this.TimetableCourseList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TimetableCourseList_MouseDown);
            // 
            // TimetableNo
            // 
            this.TimetableNo.Text = "No";
            this.TimetableNo.Width = 30;
            // 
            // TimetableCourseCode
            // 
            this.TimetableCourseCode.Text = "Code";
            this.TimetableCourseCode.Width = 65;
            // 
            // TimetableSection
            // 
            this.TimetableSection.Text = "Section";
            // 
            // TimetableClassType
            // 
            this.TimetableClassType.Text = "Slot";
            this.TimetableClassType.Width = 50;
            // 
            // TimetableFailureReason
            // 
            this.TimetableFailureReason.Text = "Failure Reason";
            this.TimetableFailureReason.Width = 0;
            // 
            // failureListMenu
            // 
            this.failureListMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.highlightSectionsToolStripMenuItem,
            this.highlightAllToolStripMenuItem,
            this.toolStripMenuItem5,
            this.lockCourseToolStripMenuItem,
            this.unlockCourseToolStripMenuItem,
            this.toolStripMenuItem3,
            this.excludeSectionToolStripMenuItem,
            this.includeSectionToolStripMenuItem,
            this.toolStripMenuItem4,
            this.showInfoToolStripMenuItem,
            this.sectionPropertiesToolStripMenuItem,
            this.removeSectionSlotAssignmentToolStripMenuItem,
            this.toolStripMenuItem6,
            this.locateItemAtTreeToolStripMenuItem});
            this.failureListMenu.Name = "FailureListMenu";
            this.failureListMenu.Size = new System.Drawing.Size(279, 268);
            // 
            // highlightSectionsToolStripMenuItem
            // 
            this.highlightSectionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.noneToolStripMenuItem,
            this.toolStripMenuItem1,
            this.orangeToolStripMenuItem,
            this.blueToolStripMenuItem,
            this.greenToolStripMenuItem,
            this.yellowToolStripMenuItem,
            this.pinkToolStripMenuItem,
            this.brownToolStripMenuItem,
            this.purpleToolStripMenuItem});
            this.highlightSectionsToolStripMenuItem.Name = "highlightSectionsToolStripMenuItem";
            this.highlightSectionsToolStripMenuItem.Size = new System.Drawing.Size(278, 24);
            this.highlightSectionsToolStripMenuItem.Text = "&Highlight Sections";
            // 
            // noneToolStripMenuItem
            // 
            this.noneToolStripMenuItem.Name = "noneToolStripMenuItem";
            this.noneToolStripMenuItem.Size = new System.Drawing.Size(124, 24);
            this.noneToolStripMenuItem.Text = "&None";
            this.noneToolStripMenuItem.Click += new System.EventHandler(this.noneToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(121, 6);
            // 
            // orangeToolStripMenuItem
            // 
            this.orangeToolStripMenuItem.Name = "orangeToolStripMenuItem";
            this.orangeToolStripMenuItem.Size = new System.Drawing.Size(124, 24);
            this.orangeToolStripMenuItem.Text = "&Orange";
            this.orangeToolStripMenuItem.Click += new System.EventHandler(this.menuItemHighlightOrange_Click);
            // 
            // blueToolStripMenuItem
            // 
            this.blueToolStripMenuItem.Name = "blueToolStripMenuItem";
            this.blueToolStripMenuItem.Size = new System.Drawing.Size(124, 24);
            this.blueToolStripMenuItem.Text = "&Blue";
            this.blueToolStripMenuItem.Click += new System.EventHandler(this.menuItemHighlightBlue_Click);
            // 
            // greenToolStripMenuItem
            // 
            this.greenToolStripMenuItem.Name = "greenToolStripMenuItem";
            this.greenToolStripMenuItem.Size = new System.Drawing.Size(124, 24);
            this.greenToolStripMenuItem.Text = "&Green";
            this.greenToolStripMenuItem.Click += new System.EventHandler(this.menuItemHighlightGreen_Click);
            // 
            // yellowToolStripMenuItem
            // 
            this.yellowToolStripMenuItem.Name = "yellowToolStripMenuItem";
            this.yellowToolStripMenuItem.Size = new System.Drawing.Size(124, 24);
            this.yellowToolStripMenuItem.Text = "&Yellow";
            this.yellowToolStripMenuItem.Click += new System.EventHandler(this.menuItemHighlightYellow_Click);
            // 
            // pinkToolStripMenuItem
            // 
            this.pinkToolStripMenuItem.Name = "pinkToolStripMenuItem";
            this.pinkToolStripMenuItem.Size = new System.Drawing.Size(124, 24);
            this.pinkToolStripMenuItem.Text = "&Pink";
            this.pinkToolStripMenuItem.Click += new System.EventHandler(this.menuItemHighlightPink_Click);
            // 
            // brownToolStripMenuItem
            // 
            this.brownToolStripMenuItem.Name = "brownToolStripMenuItem";
            this.brownToolStripMenuItem.Size = new System.Drawing.Size(124, 24);
            this.brownToolStripMenuItem.Text = "&Brown";
            this.brownToolStripMenuItem.Click += new System.EventHandler(this.menuItemHighlightBrown_Click);
            // 
            // purpleToolStripMenuItem
            // 
            this.purpleToolStripMenuItem.Name = "purpleToolStripMenuItem";
            this.purpleToolStripMenuItem.Size = new System.Drawing.Size(124, 24);
            this.purpleToolStripMenuItem.Text = "&Purple";
            this.purpleToolStripMenuItem.Click += new System.EventHandler(this.menuItemHighlightPurple_Click);
            // 
            // highlightAllToolStripMenuItem
            // 
            this.highlightAllToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.noneToolStripMenuItem1,
            this.toolStripMenuItem2,
            this.orangeToolStripMenuItem1,
            this.blueToolStripMenuItem1,
            this.greenToolStripMenuItem1,
            this.yellowToolStripMenuItem1,
            this.pinkToolStripMenuItem1,
            this.brownToolStripMenuItem1,
            this.purpleToolStripMenuItem1});
            this.highlightAllToolStripMenuItem.Name = "highlightAllToolStripMenuItem";
            this.highlightAllToolStripMenuItem.Size = new System.Drawing.Size(278, 24);
            this.highlightAllToolStripMenuItem.Text = "Highlight &All";
            // 
            // noneToolStripMenuItem1
            // 
            this.noneToolStripMenuItem1.Name = "noneToolStripMenuItem1";
            this.noneToolStripMenuItem1.Size = new System.Drawing.Size(124, 24);
            this.noneToolStripMenuItem1.Text = "&None";
            this.noneToolStripMenuItem1.Click += new System.EventHandler(this.menuItemHighlightAllNone_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(121, 6);
            // 
            // orangeToolStripMenuItem1
            // 
            this.orangeToolStripMenuItem1.Name = "orangeToolStripMenuItem1";
            this.orangeToolStripMenuItem1.Size = new System.Drawing.Size(124, 24);
            this.orangeToolStripMenuItem1.Text = "&Orange";
            this.orangeToolStripMenuItem1.Click += new System.EventHandler(this.menuItemHighlightAllOrange_Click);
            // 
            // blueToolStripMenuItem1
            // 
            this.blueToolStripMenuItem1.Name = "blueToolStripMenuItem1";
            this.blueToolStripMenuItem1.Size = new System.Drawing.Size(124, 24);
            this.blueToolStripMenuItem1.Text = "&Blue";
            this.blueToolStripMenuItem1.Click += new System.EventHandler(this.menuItemHighlightAllBlue_Click);
            // 
            // greenToolStripMenuItem1
            // 
            this.greenToolStripMenuItem1.Name = "greenToolStripMenuItem1";
            this.greenToolStripMenuItem1.Size = new System.Drawing.Size(124, 24);
            this.greenToolStripMenuItem1.Text = "&Green";
            this.greenToolStripMenuItem1.Click += new System.EventHandler(this.menuItemHighlightAllGreen_Click);
            // 
            // yellowToolStripMenuItem1
            // 
            this.yellowToolStripMenuItem1.Name = "yellowToolStripMenuItem1";
            this.yellowToolStripMenuItem1.Size = new System.Drawing.Size(124, 24);
            this.yellowToolStripMenuItem1.Text = "&Yellow";
            this.yellowToolStripMenuItem1.Click += new System.EventHandler(this.menuItemHighlightAllYellow_Click);
            // 
            // pinkToolStripMenuItem1
            // 
            this.pinkToolStripMenuItem1.Name = "pinkToolStripMenuItem1";
            this.pinkToolStripMenuItem1.Size = new System.Drawing.Size(124, 24);
            this.pinkToolStripMenuItem1.Text = "&Pink";
            this.pinkToolStripMenuItem1.Click += new System.EventHandler(this.menuItemHighlightAllPink_Click);
            // 
            // brownToolStripMenuItem1
            // 
            this.brownToolStripMenuItem1.Name = "brownToolStripMenuItem1";
            this.brownToolStripMenuItem1.Size = new System.Drawing.Size(124, 24);
            this.brownToolStripMenuItem1.Text = "&Brown";
            this.brownToolStripMenuItem1.Click += new System.EventHandler(this.menuItemHighlightAllBrown_Click);
            // 
            // purpleToolStripMenuItem1
            // 
            this.purpleToolStripMenuItem1.Name = "purpleToolStripMenuItem1";
            this.purpleToolStripMenuItem1.Size = new System.Drawing.Size(124, 24);
            this.purpleToolStripMenuItem1.Text = "&Purple";
            this.purpleToolStripMenuItem1.Click += new System.EventHandler(this.menuItemHighlightAllPurple_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(275, 6);
            // 
            // lockCourseToolStripMenuItem
            // 
            this.lockCourseToolStripMenuItem.Name = "lockCourseToolStripMenuItem";
            this.lockCourseToolStripMenuItem.Size = new System.Drawing.Size(278, 24);
            this.lockCourseToolStripMenuItem.Text = "Lock Course";
            this.lockCourseToolStripMenuItem.Click += new System.EventHandler(this.lockCourseToolStripMenuItem_Click);
            // 
            // unlockCourseToolStripMenuItem
            // 
            this.unlockCourseToolStripMenuItem.Name = "unlockCourseToolStripMenuItem";
            this.unlockCourseToolStripMenuItem.Size = new System.Drawing.Size(278, 24);
            this.unlockCourseToolStripMenuItem.Text = "&Unlock Course";
            this.unlockCourseToolStripMenuItem.Click += new System.EventHandler(this.menuItemUnlock_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(275, 6);
            // 
            // excludeSectionToolStripMenuItem
            // 
            this.excludeSectionToolStripMenuItem.Name = "excludeSectionToolStripMenuItem";
            this.excludeSectionToolStripMenuItem.Size = new System.Drawing.Size(278, 24);
            this.excludeSectionToolStripMenuItem.Text = "&Exclude Section";
            this.excludeSectionToolStripMenuItem.Click += new System.EventHandler(this.excludeSectionToolStripMenuItem_Click);
            // 
            // includeSectionToolStripMenuItem
            // 
            this.includeSectionToolStripMenuItem.Name = "includeSectionToolStripMenuItem";
            this.includeSectionToolStripMenuItem.Size = new System.Drawing.Size(278, 24);
            this.includeSectionToolStripMenuItem.Text = "&Include Section";
            this.includeSectionToolStripMenuItem.Click += new System.EventHandler(this.includeSectionToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(275, 6);
            // 
            // showInfoToolStripMenuItem
            // 
            this.showInfoToolStripMenuItem.Name = "showInfoToolStripMenuItem";
            this.showInfoToolStripMenuItem.Size = new System.Drawing.Size(278, 24);
            this.showInfoToolStripMenuItem.Text = "&Section Info";
            this.showInfoToolStripMenuItem.Click += new System.EventHandler(this.showInfoToolStripMenuItem_Click);
            // 
            // sectionPropertiesToolStripMenuItem
            // 
            this.sectionPropertiesToolStripMenuItem.Name = "sectionPropertiesToolStripMenuItem";
            this.sectionPropertiesToolStripMenuItem.Size = new System.Drawing.Size(278, 24);
            this.sectionPropertiesToolStripMenuItem.Text = "Section &Properties";
            this.sectionPropertiesToolStripMenuItem.Click += new System.EventHandler(this.sectionPropertiesToolStripMenuItem_Click);
            // 
            // removeSectionSlotAssignmentToolStripMenuItem
            // 
            this.removeSectionSlotAssignmentToolStripMenuItem.Name = "removeSectionSlotAssignmentToolStripMenuItem";
            this.removeSectionSlotAssignmentToolStripMenuItem.Size = new System.Drawing.Size(278, 24);
            this.removeSectionSlotAssignmentToolStripMenuItem.Text = "&Remove Section Slot Assignment";
            this.removeSectionSlotAssignmentToolStripMenuItem.Click += new System.EventHandler(this.removeSectionSlotAssignmentToolStripMenuItem_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(275, 6);
            // 
            // locateItemAtTreeToolStripMenuItem
            // 
            this.locateItemAtTreeToolStripMenuItem.Name = "locateItemAtTreeToolStripMenuItem";
            this.locateItemAtTreeToolStripMenuItem.Size = new System.Drawing.Size(278, 24);
            this.locateItemAtTreeToolStripMenuItem.Text = "&Locate Item At Tree";
            this.locateItemAtTreeToolStripMenuItem.Click += new System.EventHandler(this.locateItemAtTreeToolStripMenuItem_Click);
            // 
            // SearchCloseButton
            // 
            this.SearchCloseButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.SearchCloseButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SearchCloseButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.SearchCloseButton.Location = new System.Drawing.Point(220, 8);
            this.SearchCloseButton.Name = "button2";
            this.SearchCloseButton.Size = new System.Drawing.Size(16, 16);
            this.SearchCloseButton.TabIndex = 3;
            this.SearchCloseButton.Text = "X";
            this.SearchCloseButton.Click += new System.EventHandler(this.SearchCloseButton_Click);
            // 
            // Searchlabel
            // 
            this.Searchlabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Searchlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Searchlabel.Location = new System.Drawing.Point(5, 5);
            this.Searchlabel.Name = "label2";
            this.Searchlabel.Size = new System.Drawing.Size(235, 20);
            this.Searchlabel.TabIndex = 2;
            this.Searchlabel.Text = "Course Status";
            this.Searchlabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // MainMenu1
            // 
            this.MainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemFile,
            this.menuItemEdit,
            this.menuItemView,
            this.menuItemScheduling,
            this.menuItemWindow,
            this.menuItemHelp});
            // 
            // menuItemFile
            // 
            this.menuItemFile.Index = 0;
            this.menuItemFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemNew,
            this.menuItemOpen,
            this.menuItemClose,
            this.menuItem6,
            this.menuItemSave,
            this.menuItemSaveAs,
            this.menuItemExport,
            this.menuItemImportExport,
            this.menuItem18,
            this.menuItemWorkgroup,
            this.menuItem20,
            this.menuItemCourses,
            this.menuItemRooms,
            this.menuItemLecturers,
            this.menuItem28,
            this.menuItemProperties,
            this.menuItem30,
            this.menuItemExit});
            this.menuItemFile.Text = "&File";
            // 
            // menuItemNew
            // 
            this.menuItemNew.Index = 0;
            this.menuItemNew.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemNewTimetable,
            this.menuItemNewFolder});
            this.menuItemNew.Text = "&New";
            // 
            // menuItemNewTimetable
            // 
            this.menuItemNewTimetable.Index = 0;
            this.menuItemNewTimetable.Text = "Timetable";
            this.menuItemNewTimetable.Click += new System.EventHandler(this.menuItemNew_Click);
            // 
            // menuItemNewFolder
            // 
            this.menuItemNewFolder.Index = 1;
            this.menuItemNewFolder.Text = "Folder";
            this.menuItemNewFolder.Click += new System.EventHandler(this.AddFolderRightToolStripMenuItemClick);
            // 
            // menuItemOpen
            // 
            this.menuItemOpen.Index = 1;
            this.menuItemOpen.Text = "&Open";
            this.menuItemOpen.Click += new System.EventHandler(this.menuItemOpen_Click);
            // 
            // menuItemClose
            // 
            this.menuItemClose.Enabled = false;
            this.menuItemClose.Index = 2;
            this.menuItemClose.Shortcut = System.Windows.Forms.Shortcut.CtrlW;
            this.menuItemClose.Text = "&Close";
            this.menuItemClose.Click += new System.EventHandler(this.menuItemClose_Click);
            // 
            // menuItem6
            // 
            this.menuItem6.Index = 3;
            this.menuItem6.Text = "-";
            // 
            // menuItemSave
            // 
            this.menuItemSave.Enabled = false;
            this.menuItemSave.Index = 4;
            this.menuItemSave.Text = "&Save";
            this.menuItemSave.Click += new System.EventHandler(this.menuItemSave_Click);
            // 
            // menuItemSaveAs
            // 
            this.menuItemSaveAs.Enabled = false;
            this.menuItemSaveAs.Index = 5;
            this.menuItemSaveAs.Text = "Save &As";
            this.menuItemSaveAs.Click += new System.EventHandler(this.menuItemSaveAs_Click);
            // 
            // menuItemExport
            // 
            this.menuItemExport.Enabled = false;
            this.menuItemExport.Index = 6;
            this.menuItemExport.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemExportToExcel,
            this.menuItemLecturerList,
            this.menuItemCourseList,
            this.menuItem13,
            this.menuItemExportToWebPage,
            this.menuItem16,
            this.menuItemExportTimetableFile,
            this.menuItem17,
            this.menuItemExportCSV});
            this.menuItemExport.Text = "&Export";
            // 
            // menuItemExportToExcel
            // 
            this.menuItemExportToExcel.Index = 0;
            this.menuItemExportToExcel.Text = "&Timetable to Print in Excel";
            this.menuItemExportToExcel.Click += new System.EventHandler(this.menuItemExportToExcel_Click);
            // 
            // menuItemLecturerList
            // 
            this.menuItemLecturerList.Index = 1;
            this.menuItemLecturerList.Text = "&Lecturer list to Print in Excel";
            this.menuItemLecturerList.Click += new System.EventHandler(this.menuItemExportLacturerList_Click);
            // 
            // menuItemCourseList
            // 
            this.menuItemCourseList.Index = 2;
            this.menuItemCourseList.Text = "C&ourse List to Print in Excel";
            this.menuItemCourseList.Click += new System.EventHandler(this.menuItemExportCourseList_Click);
            // 
            // menuItem13
            // 
            this.menuItem13.Index = 3;
            this.menuItem13.Text = "-";
            // 
            // menuItemExportToWebPage
            // 
            this.menuItemExportToWebPage.Index = 4;
            this.menuItemExportToWebPage.Text = "Export as Web Page";
            this.menuItemExportToWebPage.Click += new System.EventHandler(this.menuItemExportWebsite_Click);
            // 
            // menuItem16
            // 
            this.menuItem16.Index = 5;
            this.menuItem16.Text = "-";
            // 
            // menuItemExportTimetableFile
            // 
            this.menuItemExportTimetableFile.Index = 6;
            this.menuItemExportTimetableFile.Text = "&Timetable File";
            this.menuItemExportTimetableFile.Click += new System.EventHandler(this.menuItemExportTimetableFile_Click);
            // 
            // menuItem17
            // 
            this.menuItem17.Index = 7;
            this.menuItem17.Text = "-";
            // 
            // menuItemExportCSV
            // 
            this.menuItemExportCSV.Index = 8;
            this.menuItemExportCSV.Text = "&CSV Export";
            this.menuItemExportCSV.Click += new System.EventHandler(this.menuItemExportToCSV_Click);
            // 
            // menuItemImportExport
            // 
            this.menuItemImportExport.Index = 7;
            this.menuItemImportExport.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemImportFile});
            this.menuItemImportExport.Text = "&Import";
            // 
            // menuItemImportFile
            // 
            this.menuItemImportFile.Index = 0;
            this.menuItemImportFile.Text = "&Timetable File";
            this.menuItemImportFile.Click += new System.EventHandler(this.menuItemImport_Click);
            // 
            // menuItem18
            // 
            this.menuItem18.Index = 8;
            this.menuItem18.Text = "-";
            // 
            // menuItemWorkgroup
            // 
            this.menuItemWorkgroup.Index = 9;
            this.menuItemWorkgroup.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemWorkgroupConfiguration});
            this.menuItemWorkgroup.Text = "&Workgroup";
            this.menuItemWorkgroup.Visible = false;
            // 
            // menuItemWorkgroupConfiguration
            // 
            this.menuItemWorkgroupConfiguration.Index = 0;
            this.menuItemWorkgroupConfiguration.Text = "&Workgroup Configuration";
            this.menuItemWorkgroupConfiguration.Click += new System.EventHandler(this.menuItemWorkgroupConfiguration_Click);
            // 
            // menuItem20
            // 
            this.menuItem20.Index = 10;
            this.menuItem20.Text = "-";
            this.menuItem20.Visible = false;
            // 
            // menuItemCourses
            // 
            this.menuItemCourses.Index = 11;
            this.menuItemCourses.Text = "Co&urses";
            this.menuItemCourses.Click += new System.EventHandler(this.ManageCourses_Click);
            // 
            // menuItemRooms
            // 
            this.menuItemRooms.Index = 12;
            this.menuItemRooms.Text = "&Rooms";
            this.menuItemRooms.Click += new System.EventHandler(this.ManageRooms_Click);
            // 
            // menuItemLecturers
            // 
            this.menuItemLecturers.Index = 13;
            this.menuItemLecturers.Text = "&Lecturers/Teachers";
            this.menuItemLecturers.Click += new System.EventHandler(this.ManageInstructors_Click);
            // 
            // menuItem28
            // 
            this.menuItem28.Index = 14;
            this.menuItem28.Text = "-";
            // 
            // menuItemProperties
            // 
            this.menuItemProperties.Enabled = false;
            this.menuItemProperties.Index = 15;
            this.menuItemProperties.Text = "&Properties";
            this.menuItemProperties.Click += new System.EventHandler(this.menuItemFileProperties_Click);
            // 
            // menuItem30
            // 
            this.menuItem30.Index = 16;
            this.menuItem30.Text = "-";
            // 
            // menuItemExit
            // 
            this.menuItemExit.Index = 17;
            this.menuItemExit.Shortcut = System.Windows.Forms.Shortcut.CtrlQ;
            this.menuItemExit.Text = "&Exit";
            this.menuItemExit.Click += new System.EventHandler(this.exitMenuItem_Click);
            // 
            // menuItemEdit
            // 
            this.menuItemEdit.Index = 1;
            this.menuItemEdit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem67,
            this.menuItem63,
            this.menuItem68,
            this.menuItem81,
            this.menuItem57,
            this.menuItemDel,
            this.menuItem32,
            this.menuItemFind});
            this.menuItemEdit.Text = "&Edit";
            this.menuItemEdit.Popup += new System.EventHandler(this.menuItemEdit_Popup);
            // 
            // menuItem67
            // 
            this.menuItem67.Enabled = false;
            this.menuItem67.Index = 0;
            this.menuItem67.Shortcut = System.Windows.Forms.Shortcut.CtrlX;
            this.menuItem67.Text = "Cu&t";
            this.menuItem67.Click += new System.EventHandler(this.menuItemCut_Click);
            // 
            // menuItem63
            // 
            this.menuItem63.Enabled = false;
            this.menuItem63.Index = 1;
            this.menuItem63.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
            this.menuItem63.Text = "&Copy";
            this.menuItem63.Click += new System.EventHandler(this.copyToolStripMenuItemClick);
            // 
            // menuItem68
            // 
            this.menuItem68.Enabled = false;
            this.menuItem68.Index = 2;
            this.menuItem68.Shortcut = System.Windows.Forms.Shortcut.CtrlV;
            this.menuItem68.Text = "&Paste";
            this.menuItem68.Click += new System.EventHandler(this.pasteFromTable);
            // 
            // menuItem81
            // 
            this.menuItem81.Enabled = false;
            this.menuItem81.Index = 3;
            this.menuItem81.Text = "Paste (&Merge)";
            this.menuItem81.Visible = false;
            this.menuItem81.Click += new System.EventHandler(this.pasteSpecialMenuItemClick);
            // 
            // menuItem57
            // 
            this.menuItem57.Index = 4;
            this.menuItem57.Text = "-";
            // 
            // menuItemDel
            // 
            this.menuItemDel.Index = 5;
            this.menuItemDel.Shortcut = System.Windows.Forms.Shortcut.Del;
            this.menuItemDel.Text = "&Delete";
            this.menuItemDel.Click += new System.EventHandler(this.DeleteToolStripMenuItemClick);
            // 
            // menuItem32
            // 
            this.menuItem32.Index = 6;
            this.menuItem32.Text = "-";
            // 
            // menuItemFind
            // 
            this.menuItemFind.Enabled = false;
            this.menuItemFind.Index = 7;
            this.menuItemFind.Shortcut = System.Windows.Forms.Shortcut.CtrlF;
            this.menuItemFind.Text = "&Find";
            this.menuItemFind.Click += new System.EventHandler(this.doFind);
            // 
            // menuItemView
            // 
            this.menuItemView.Index = 2;
            this.menuItemView.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemViewTimetable,
            this.menuItemViewData,
            this.menuItemViewReport,
            this.menuItem39,
            this.menuItemShowExplorer,
            this.menuItemShowTimetableStatus});
            this.menuItemView.Text = "&View";
            // 
            // menuItemViewTimetable
            // 
            this.menuItemViewTimetable.Enabled = false;
            this.menuItemViewTimetable.Index = 0;
            this.menuItemViewTimetable.Text = "&Timetable";
            this.menuItemViewTimetable.Click += new System.EventHandler(this.menuItemViewTimetable_Click);
            // 
            // menuItemViewData
            // 
            this.menuItemViewData.Enabled = false;
            this.menuItemViewData.Index = 1;
            this.menuItemViewData.Text = "&Data";
            this.menuItemViewData.Click += new System.EventHandler(this.menuItemViewData_Click);
            // 
            // menuItemViewReport
            // 
            this.menuItemViewReport.Enabled = false;
            this.menuItemViewReport.Index = 2;
            this.menuItemViewReport.Text = "&Report";
            this.menuItemViewReport.Click += new System.EventHandler(this.menuItemViewReport_Click);
            // 
            // menuItem39
            // 
            this.menuItem39.Index = 3;
            this.menuItem39.Text = "-";
            // 
            // menuItemShowExplorer
            // 
            this.menuItemShowExplorer.Enabled = false;
            this.menuItemShowExplorer.Index = 4;
            this.menuItemShowExplorer.Text = "Timetable &Explorer";
            this.menuItemShowExplorer.Click += new System.EventHandler(this.menuItemShowExplorer_Click);
            // 
            // menuItemShowTimetableStatus
            // 
            this.menuItemShowTimetableStatus.Enabled = false;
            this.menuItemShowTimetableStatus.Index = 5;
            this.menuItemShowTimetableStatus.Text = "&Courses Status";
            this.menuItemShowTimetableStatus.Click += new System.EventHandler(this.menuItemShowTimetableStatus_Click);
            // 
            // menuItemScheduling
            // 
            this.menuItemScheduling.Enabled = false;
            this.menuItemScheduling.Index = 3;
            this.menuItemScheduling.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemCreateBlankTimetable,
            this.menuItemResetConstraints,
            this.menuItem40,
            this.menuItemLecturerPreferenceConfiguration,
            this.menuItem43,
            this.menuItemSynchronizeData,
            this.menuItem44,
            this.menuItemLock,
            this.menuItem46,
            this.menuItemExcludeIncludeSlot,
            this.menuItemIncludeExcludeSections,
            this.menuItem48,
            this.menuItemHideShowSections,
            this.menuItemHideShowLecturers,
            this.menuItemHideShowRooms,
            this.menuItemHideShowCourseGroups,
            this.menuItem49,
            this.menuItemClearAllHighlight,
            this.menuItem50,
            this.menuItemGenerateTimetable});
            this.menuItemScheduling.Text = "&Timetable";
            // 
            // menuItemCreateBlankTimetable
            // 
            this.menuItemCreateBlankTimetable.Enabled = false;
            this.menuItemCreateBlankTimetable.Index = 0;
            this.menuItemCreateBlankTimetable.Text = "&Create Blank Timetable";
            this.menuItemCreateBlankTimetable.Click += new System.EventHandler(this.menuItemCreateBlankTimetable_Click);
            // 
            // menuItemResetConstraints
            // 
            this.menuItemResetConstraints.Enabled = false;
            this.menuItemResetConstraints.Index = 1;
            this.menuItemResetConstraints.Text = "Reset all Constraints";
            this.menuItemResetConstraints.Click += new System.EventHandler(this.menuItemResetConfiguration);
            // 
            // menuItem40
            // 
            this.menuItem40.Index = 2;
            this.menuItem40.Text = "-";
            // 
            // menuItemLecturerPreferenceConfiguration
            // 
            this.menuItemLecturerPreferenceConfiguration.Enabled = false;
            this.menuItemLecturerPreferenceConfiguration.Index = 3;
            this.menuItemLecturerPreferenceConfiguration.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemTimeSlotSpread,
            this.menuItem42,
            this.menuItemResetLecturerPreference});
            this.menuItemLecturerPreferenceConfiguration.Text = "All Lecturers &Preferences";
            // 
            // menuItemTimeSlotSpread
            // 
            this.menuItemTimeSlotSpread.Index = 0;
            this.menuItemTimeSlotSpread.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemIgnore,
            this.menuItemBestEffort,
            this.menuItemMandatory});
            this.menuItemTimeSlotSpread.Text = "&Time Slot Spread";
            // 
            // menuItemIgnore
            // 
            this.menuItemIgnore.Index = 0;
            this.menuItemIgnore.Text = "&Ignore";
            this.menuItemIgnore.Click += new System.EventHandler(this.menuItemTimeSpreadIgnore_Click);
            // 
            // menuItemBestEffort
            // 
            this.menuItemBestEffort.Index = 1;
            this.menuItemBestEffort.Text = "&Best Effort";
            this.menuItemBestEffort.Click += new System.EventHandler(this.menuItemTimeSpreadBestEffort_Click);
            // 
            // menuItemMandatory
            // 
            this.menuItemMandatory.Index = 2;
            this.menuItemMandatory.Text = "&Mandatory";
            this.menuItemMandatory.Click += new System.EventHandler(this.menuItemTimeSpreadMandatory_Click);
            // 
            // menuItem42
            // 
            this.menuItem42.Index = 1;
            this.menuItem42.Text = "-";
            // 
            // menuItemResetLecturerPreference
            // 
            this.menuItemResetLecturerPreference.Index = 2;
            this.menuItemResetLecturerPreference.Text = "&Reset All Lecturer Preference";
            this.menuItemResetLecturerPreference.Click += new System.EventHandler(this.menuItemResetLecturerPreference_Click);
            // 
            // menuItem43
            // 
            this.menuItem43.Index = 4;
            this.menuItem43.Text = "-";
            // 
            // menuItemSynchronizeData
            // 
            this.menuItemSynchronizeData.Enabled = false;
            this.menuItemSynchronizeData.Index = 5;
            this.menuItemSynchronizeData.Text = "&Synchronize Data";
            this.menuItemSynchronizeData.Click += new System.EventHandler(this.menuItemSynchronizeData_Click);
            // 
            // menuItem44
            // 
            this.menuItem44.Index = 6;
            this.menuItem44.Text = "-";
            // 
            // menuItemLock
            // 
            this.menuItemLock.Enabled = false;
            this.menuItemLock.Index = 7;
            this.menuItemLock.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemLockAll,
            this.menuItemUnlockAll,
            this.menuItem45,
            this.menuItemLockAllInDay,
            this.menuItemUnlockAllInDay});
            this.menuItemLock.Text = "&Lock Scheduled Courses";
            // 
            // menuItemLockAll
            // 
            this.menuItemLockAll.Index = 0;
            this.menuItemLockAll.Text = "Lock &All";
            this.menuItemLockAll.Click += new System.EventHandler(this.menuItemLockAll_Click);
            // 
            // menuItemUnlockAll
            // 
            this.menuItemUnlockAll.Index = 1;
            this.menuItemUnlockAll.Text = "&Unlock All";
            this.menuItemUnlockAll.Click += new System.EventHandler(this.menuItemUnlockAll_Click);
            // 
            // menuItem45
            // 
            this.menuItem45.Index = 2;
            this.menuItem45.Text = "-";
            // 
            // menuItemLockAllInDay
            // 
            this.menuItemLockAllInDay.Index = 3;
            this.menuItemLockAllInDay.Text = "Lock All in &Selected Day";
            this.menuItemLockAllInDay.Click += new System.EventHandler(this.menuItemLockAllInDay_Click);
            // 
            // menuItemUnlockAllInDay
            // 
            this.menuItemUnlockAllInDay.Index = 4;
            this.menuItemUnlockAllInDay.Text = "Unlock All in Selected &Day";
            this.menuItemUnlockAllInDay.Click += new System.EventHandler(this.menuItemUnlockAllInDay_Click);
            // 
            // menuItem46
            // 
            this.menuItem46.Index = 8;
            this.menuItem46.Text = "-";
            // 
            // menuItemExcludeIncludeSlot
            // 
            this.menuItemExcludeIncludeSlot.Enabled = false;
            this.menuItemExcludeIncludeSlot.Index = 9;
            this.menuItemExcludeIncludeSlot.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemExclude,
            this.menuItemCustom,
            this.menuItemExcludeAllSlots,
            this.menuItem47,
            this.menuItemInclude,
            this.menuItemIncludeAllSlots});
            this.menuItemExcludeIncludeSlot.Text = "Include/Exclude Slot";
            // 
            // menuItemExclude
            // 
            this.menuItemExclude.Index = 0;
            this.menuItemExclude.Text = "Exclude All in the Day";
            this.menuItemExclude.Click += new System.EventHandler(this.buttonExcludeAllToolStripMenuItem_Click);
            // 
            // menuItemCustom
            // 
            this.menuItemCustom.Index = 1;
            this.menuItemCustom.Text = "&Custom Exclude/Include";
            this.menuItemCustom.Visible = false;
            this.menuItemCustom.Click += new System.EventHandler(this.excludeIncludeSlotToolStripMenuItem_Click);
            // 
            // menuItemExcludeAllSlots
            // 
            this.menuItemExcludeAllSlots.Index = 2;
            this.menuItemExcludeAllSlots.Text = "Exclude All Slots";
            this.menuItemExcludeAllSlots.Click += new System.EventHandler(this.menuItemExcludeAllSlot_Click);
            // 
            // menuItem47
            // 
            this.menuItem47.Index = 3;
            this.menuItem47.Text = "-";
            // 
            // menuItemInclude
            // 
            this.menuItemInclude.Index = 4;
            this.menuItemInclude.Text = "Include All in the Day";
            this.menuItemInclude.Click += new System.EventHandler(this.menuItemIncludeAllInDay_Click);
            // 
            // menuItemIncludeAllSlots
            // 
            this.menuItemIncludeAllSlots.Index = 5;
            this.menuItemIncludeAllSlots.Text = "Include All Slots";
            this.menuItemIncludeAllSlots.Click += new System.EventHandler(this.menuItemIncludeAllSlots_Click);
            // 
            // menuItemIncludeExcludeSections
            // 
            this.menuItemIncludeExcludeSections.Index = 10;
            this.menuItemIncludeExcludeSections.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemExcludeAllSections,
            this.menuItemIncludeAllSections});
            this.menuItemIncludeExcludeSections.Text = "Include/Exclude Sections";
            // 
            // menuItemExcludeAllSections
            // 
            this.menuItemExcludeAllSections.Index = 0;
            this.menuItemExcludeAllSections.Text = "&Exclude All Sections";
            this.menuItemExcludeAllSections.Click += new System.EventHandler(this.selectAllAndExcludeMenuItem_Click);
            // 
            // menuItemIncludeAllSections
            // 
            this.menuItemIncludeAllSections.Index = 1;
            this.menuItemIncludeAllSections.Text = "&Include All Sections";
            this.menuItemIncludeAllSections.Click += new System.EventHandler(this.selectAllAndIncludeMenuItem_Click);
            // 
            // menuItem48
            // 
            this.menuItem48.Index = 11;
            this.menuItem48.Text = "-";
            // 
            // menuItemHideShowSections
            // 
            this.menuItemHideShowSections.Index = 12;
            this.menuItemHideShowSections.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemHideAllSections,
            this.menuItemShowAllSections});
            this.menuItemHideShowSections.Text = "Hide/Show Sections";
            // 
            // menuItemHideAllSections
            // 
            this.menuItemHideAllSections.Index = 0;
            this.menuItemHideAllSections.Text = "&Hide All Sections";
            this.menuItemHideAllSections.Click += new System.EventHandler(this.setHideMenuItem_Click);
            // 
            // menuItemShowAllSections
            // 
            this.menuItemShowAllSections.Index = 1;
            this.menuItemShowAllSections.Text = "&Show All Sections";
            this.menuItemShowAllSections.Click += new System.EventHandler(this.setVisibleMenuItem_Click);
            // 
            // menuItemHideShowLecturers
            // 
            this.menuItemHideShowLecturers.Index = 13;
            this.menuItemHideShowLecturers.Text = "Hide/Show Lecturers";
            this.menuItemHideShowLecturers.Click += new System.EventHandler(this.hideShowFewLecturerMenuItem_Click);
            // 
            // menuItemHideShowRooms
            // 
            this.menuItemHideShowRooms.Index = 14;
            this.menuItemHideShowRooms.Text = "Hide/Show Rooms";
            this.menuItemHideShowRooms.Click += new System.EventHandler(this.hideShowFewRoomsMenuItem_Click);
            // 
            // menuItemHideShowCourseGroups
            // 
            this.menuItemHideShowCourseGroups.Index = 15;
            this.menuItemHideShowCourseGroups.Text = "Hide/Show Course Groups";
            this.menuItemHideShowCourseGroups.Click += new System.EventHandler(this.hideShowCourseGroupsMenuItem_Click);
            // 
            // menuItem49
            // 
            this.menuItem49.Index = 16;
            this.menuItem49.Text = "-";
            // 
            // menuItemClearAllHighlight
            // 
            this.menuItemClearAllHighlight.Enabled = false;
            this.menuItemClearAllHighlight.Index = 17;
            this.menuItemClearAllHighlight.Text = "C&lear All Highlight";
            this.menuItemClearAllHighlight.Click += new System.EventHandler(this.clearAllHlightMenuItem_Click);
            // 
            // menuItem50
            // 
            this.menuItem50.Index = 18;
            this.menuItem50.Text = "-";
            // 
            // menuItemGenerateTimetable
            // 
            this.menuItemGenerateTimetable.Enabled = false;
            this.menuItemGenerateTimetable.Index = 19;
            this.menuItemGenerateTimetable.Text = "Generate Timetable";
            this.menuItemGenerateTimetable.Click += new System.EventHandler(this.menuItemGenerateSchedule_Click);
            // 
            // menuItemWindow
            // 
            this.menuItemWindow.Index = 4;
            this.menuItemWindow.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemTile,
            this.menuItemCascade,
            this.menuItem51,
            this.menuItemOpenWindows});
            this.menuItemWindow.Text = "&Window";
            // 
            // menuItemTile
            // 
            this.menuItemTile.Index = 0;
            this.menuItemTile.Text = "&Tile";
            this.menuItemTile.Click += new System.EventHandler(this.menuItemTile_Click);
            // 
            // menuItemCascade
            // 
            this.menuItemCascade.Index = 1;
            this.menuItemCascade.Text = "&Cascade";
            this.menuItemCascade.Click += new System.EventHandler(this.menuItemCascade_Click);
            // 
            // menuItem51
            // 
            this.menuItem51.Index = 2;
            this.menuItem51.Text = "-";
            // 
            // menuItemOpenWindows
            // 
            this.menuItemOpenWindows.Index = 3;
            this.menuItemOpenWindows.MdiList = true;
            this.menuItemOpenWindows.Text = "Open Windows";
            // 
            // menuItemHelp
            // 
            this.menuItemHelp.Index = 5;
            this.menuItemHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemUserGuide,
            this.menuItem52,
            this.menuItemTimetablerPlusSite,
            this.menuItem53,
            this.menuItemAbout});
            this.menuItemHelp.Text = "&Help";
            // 
            // menuItemUserGuide
            // 
            this.menuItemUserGuide.Index = 0;
            this.menuItemUserGuide.Text = "&User Guide && Tutorial";
            this.menuItemUserGuide.Click += new System.EventHandler(this.menuItemUserGuide_Click);
            // 
            // menuItem52
            // 
            this.menuItem52.Index = 1;
            this.menuItem52.Text = "-";
            // 
            // menuItemTimetablerPlusSite
            // 
            this.menuItemTimetablerPlusSite.Index = 2;
            this.menuItemTimetablerPlusSite.Text = "&Timetable Plus on the web";
            this.menuItemTimetablerPlusSite.Click += new System.EventHandler(this.menuItemTimetablerPlusSite_Click);
            // 
            // menuItem53
            // 
            this.menuItem53.Index = 3;
            this.menuItem53.Text = "-";
            // 
            // menuItemAbout
            // 
            this.menuItemAbout.Index = 4;
            this.menuItemAbout.Text = "&About Timetable Plus";
            this.menuItemAbout.Click += new System.EventHandler(this.menuItemAbout_Click);
            // 
            // spad
            // 
            this.spad.Location = new System.Drawing.Point(263, 42);
            this.spad.Name = "advertisement1";
            this.spad.Size = new System.Drawing.Size(700, 250);
            this.spad.TabIndex = 9;
            this.spad.Visible = false;
            // 
            // frmContainer
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(1056, 530);
            this.Controls.Add(this.spad);
            this.Controls.Add(this.SearchPanel);
            this.Controls.Add(this.toolbarPanel);
            this.Controls.Add(this.explorerPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Menu = this.MainMenu1;
            this.Name = "frmContainer";
            this.Padding = new System.Windows.Forms.Padding(250, 32, 0, 0);
            this.Text = "Timetable Plus Spring Pro";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmContainerOnLoad);
            this.MdiChildActivate += new System.EventHandler(this.frmContainer_MdiChildActivate);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.Container_Layout);
            this.explorerMenuStrip.ResumeLayout(false);
            this.explorerPanel.ResumeLayout(false);
            this.toolbarPanel.ResumeLayout(false);
            this.toolbarPanel.PerformLayout();
            this.SearchPanel.ResumeLayout(false);
            this.failureListMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Single-threaded apartment entry point, needed for WinForms drag-and-drop and the common
        /// dialogs. The container form is the application's main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new frmContainer());
        }

		#region onLoad Header
		/// <summary>
		/// Records the install path in the registry, ends the application if the constructor's
		/// machine check failed, and then applies the edition-specific menu changes.
		/// </summary>
		private void frmContainerOnLoad(object sender, System.EventArgs e)
		{
			addNewRegistryKey();

			if (!isAuthenticated)
			{
				System.Windows.Forms.MessageBox.Show ("Timetabler Plus is not authorized to be installed into this computer.\nPlease contact Timetablerplus at:" +
					" support@vendor.example for licencing purpose.", 
					 "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// Application.Exit returns to this method, so checkWorkgroup still runs before the
				// message loop ends.
				ApplicationExit();
			}
			checkWorkgroup();
		}

		#endregion

		#region MenuClick actions Header
        /// <summary>
        /// Hides both the web-page export item and the separator above it, so no empty separator is
        /// left in the Export menu.
        /// </summary>
        private void hideExportToWebPage()
        {
            menuItem13.Visible = false;
            menuItemExportToWebPage.Visible = false;
        }

        /// <summary>
        /// DirectoryInfo.Create also creates any missing parent folders, and nothing happens when
        /// the folder already exists.
        /// </summary>
        private void openCreateFolder()
        {
            DirectoryInfo sourceDir = new DirectoryInfo(sourceFolder);
            if (!sourceDir.Exists)
            {
                sourceDir.Create();
            }
        }

        /// <summary>
        /// Opens a blank child named 'Untitled N' that shares the course-status list and receives
        /// the current filter text. The counter and the open-document count are raised before Show,
        /// so the next new window gets a fresh number.
        /// </summary>
        private void northPaneNewFile()
        {
            frmSchedule newSchedule = new frmSchedule(this, "Untitled " + untitledNo, TimetableCourseList, SearchCourseList.Text, DateTime.Now, DateTime.Now, 1);
            untitledNo++;
            AddOpenDocument();
            newSchedule.Show();
        }

        public void ConnectToODBC()
        {
            OdbcConnection odbcConnection = new OdbcConnection();
            odbcConnection.ConnectionString = "FIL=MS Access;DSN=valid data source name";
            try
            {
                odbcConnection.Open();
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Failed to connect to data source");
            }
            finally
            {
                odbcConnection.Close();
            }
        }

        /// <summary>
        /// Loads Source/&lt;ID&gt;.src into a new child captioned 'Temp' and returns it, showing it
        /// only when showFile is true. The open-document count is raised before the import. If the
        /// import fails, an error is shown, the child is closed and null is returned. The caller
        /// decides whether an already open copy is checked for first.
        /// </summary>
        private frmSchedule previewScheduleFile(string theID, int groupID, string itemName, DateTime dateCreated, DateTime dateModified, bool showFile)
        {
            string filePath = sourceFolder + theID + ".src";
            frmSchedule newSchedule = new frmSchedule(this, "Temp", TimetableCourseList, SearchCourseList.Text, dateCreated, dateModified, 1);
            AddOpenDocument();

            // Convert.ToInt32 throws a FormatException when theID is not numeric text.
            if (newSchedule.ImportSchedule(filePath, true, Convert.ToInt32(theID), groupID, itemName))
            {
                if (showFile)
                {
                    newSchedule.Show();
                }
                return newSchedule;
            }

            MessageBox.Show("An error occur when opening the data file. The source file could have been missing or corrupted.",
                "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            newSchedule.Close();
            return null;
        }

        public void EnableDisable()
        {
        }

        private void menuItemNew_Click(object sender, System.EventArgs e)
        {
            northPaneNewFile();
        }

        private void menuItemOpen_Click(object sender, System.EventArgs e)
        {
            OpenScheduleFile();
        }

        private void menuItemClose_Click(object sender, System.EventArgs e)
        {
            CloseActiveWindow();
        }

        /// <summary>
        /// Save and Save As both go through saveScheduleToWorkspace and differ only in the saveAs
        /// flag handed to the child's SaveSchedule.
        /// </summary>
        private void menuItemSave_Click(object sender, System.EventArgs e)
        {
            saveScheduleToWorkspace(false);
        }

        private void menuItemSaveAs_Click(object sender, System.EventArgs e)
        {
            saveScheduleToWorkspace(true);
        }

        /// <summary>
        /// Lets the user pick a timetable in the workspace dialog, starting at workspaceID. Nothing
        /// happens when the dialog does not report success.
        /// </summary>
        private void OpenScheduleFile()
        {
            string itemID = "";

            frmSaveSchedule selectSchedule = new frmSaveSchedule("", workspaceID, 1);
            selectSchedule.ShowDialog();

            if (selectSchedule.SaveSuccess)
            {
                itemID = selectSchedule.theSelectedID;

                OpenScheduleFile(itemID, true);
            } 
        }

        /// <summary>
        /// Reads the timetable's name, folder and dates by ID, then loads it through
        /// previewScheduleFile. When showFile is true and a child captioned '&lt;name&gt; -
        /// &lt;ID&gt;' is already open, that child is activated and null is returned, so one file
        /// is never loaded twice into visible windows. With no matching row the defaults are used:
        /// empty name, folder 0 and the current time for both dates.
        /// </summary>
        public frmSchedule OpenScheduleFile(string theID, bool showFile)
        {
            int groupID = 0;
            string itemName = "";
            DateTime dateCreated = DateTime.Now;
            DateTime dateModified = DateTime.Now;

            //get from the database
            string connectionStr = oleDbConnection1.ConnectionString.ToString();
            string strSelectScheduleGroup = "SELECT ScheduleName, ScheduleGroup, DateCreated, DateModified FROM Schedules WHERE ID = ?";
            OleDbConnection sqlConnectionSchedule = new OleDbConnection(connectionStr);
            OleDbCommand sqlCommandSchedule = new OleDbCommand(strSelectScheduleGroup, sqlConnectionSchedule);
            sqlCommandSchedule.Parameters.AddWithValue("?", Convert.ToInt32(theID));
            sqlConnectionSchedule.Open();
            OleDbDataReader myReaderSchedule = sqlCommandSchedule.ExecuteReader();

            // IDs are expected to be unique. If several rows matched, the values from the last one
            // would be kept.
            while (myReaderSchedule.Read())
            {
                itemName = myReaderSchedule.GetString(0);
                groupID = myReaderSchedule.GetInt32(1);
                dateCreated = myReaderSchedule.GetDateTime(2);
                dateModified = myReaderSchedule.GetDateTime(3);
            }

            myReaderSchedule.Close();
            sqlConnectionSchedule.Close();

            // Hidden loads skip the already-open check and always build a fresh child.
            if (!showFile)
            {
                return previewScheduleFile(theID, groupID, itemName, dateCreated, dateModified, showFile);
            }

            if (checkSelectedItemExist(itemName + " - " + theID))
            {
                return previewScheduleFile(theID, groupID, itemName, dateCreated, dateModified, showFile);
            } else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns true when no child window has exactly the given caption. When one does, that
        /// child is activated as a side effect and false is returned, and callers read true as 'not
        /// open'. Example: with a window titled 'Term 1 - 12' open, passing 'Term 1 - 12' brings it
        /// to the front and returns false.
        /// </summary>
        private bool checkSelectedItemExist(string dateChoose)
        {
            bool verify = true;
            var childArray = this.MdiChildren;

            var childLength = childArray.Length;

            int index = 0;
            
            for (;index<childLength;index++)
            {
                if (childArray[index].Text.Equals(dateChoose))
                { 
					childArray[index].Activate();
                    verify = false;
                    break;
                }
            }
            return verify;
        }

        /// <summary>
        /// Renames every open child whose caption equals the old '&lt;name&gt; - &lt;ID&gt;' text.
        /// Each match is cast to frmSchedule and given the new caption text and the new name.
        /// </summary>
        private void renameButtonClicked(string itemID, string changeScheduleName, string previousScheduleName)
        {
            var childArray = this.MdiChildren;
            frmSchedule obj;

            foreach (var child in childArray)
            {
                if (child.Text.Equals(previousScheduleName))
                {
                    obj = (frmSchedule)child;
                    obj.renameDocument(itemID, changeScheduleName);
                }

            }

        }

        /// <summary>
        /// Asks the active child to save and reacts to its result code. Results 1 and 3 rebuild the
        /// explorer tree so the new or moved entry appears, and any non-zero result makes the
        /// child's folder the new workspaceID. Result 0 changes nothing here. Exceptions are shown
        /// in a message box and not passed on.
        /// </summary>
        private void saveScheduleToWorkspace(bool saveAs)
        {
            try
            {
                // The cast assumes every MDI child is a frmSchedule. With no active child it
                // yields null and nothing is saved.
                frmSchedule activeObj = (frmSchedule)this.ActiveMdiChild;
				if (activeObj != null)
                {
                    int result = activeObj.SaveSchedule(saveAs, workspaceID);

                    if (result == 1)
                    {
                        RefreshToolStripMenuItemClick();
                    } else if (result == 3)
                    {
                        RefreshToolStripMenuItemClick();
                    }

                    if (result != 0)
                    {
                        workspaceID = activeObj.GetScheduleFolder();
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Error in saving timetable.\n" + ex.Message,
                    "Save Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Rebuilds the whole tree from the database. It clears all nodes, adds a fresh 'Root' node
        /// at image 4 as Nodes[0] and repopulates, so expansion state and selection are lost.
        /// </summary>
        private void RefreshToolStripMenuItemClick()
        {
            ScheduleTree.Nodes.Clear();
            ScheduleTree.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
													new System.Windows.Forms.TreeNode("Root", 4, 4)});
            PopulateTreeView(0);
        }


        /// <summary>
        /// Loads the top level. Folders whose Parent equals rootID are added as top-level siblings
        /// after the root node, not as its children, and each is filled recursively. The timetables
        /// of folder 0 are then appended at top level. tvNodeCounter starts at 1 because index 0 is
        /// the root, so Nodes[tvNodeCounter] is always the node just added.
        /// </summary>
        private void PopulateTreeView(int rootID)
        {
            int scheduleGroupID;
            int HasChild = 1;
            string GroupName = "";
            int tvNodeCounter = HasChild;

            string connectionStr = oleDbConnection1.ConnectionString.ToString();
            string strSelectScheduleGroup = "SELECT * FROM ScheduleGroup WHERE Parent = ? ORDER BY GroupName ASC";
            // The root carries Tag 0. PopulateTreeViewRoot uses this to place folderless
            // timetables at top level, and a drop on the root writes parent 0.
            ScheduleTree.Nodes[0].Tag = 0;
            OleDbConnection sqlConnectionScheduleGroup = new OleDbConnection(connectionStr);
            OleDbCommand sqlCommandScheduleGroup = new OleDbCommand(strSelectScheduleGroup, sqlConnectionScheduleGroup);
            sqlCommandScheduleGroup.Parameters.AddWithValue("?", rootID);
            sqlConnectionScheduleGroup.Open();
            OleDbDataReader myReaderScheduleGroup = sqlCommandScheduleGroup.ExecuteReader();

            while (myReaderScheduleGroup.Read())
            {
                // Columns are read by position (ID, name, parent, as the column note in
                // PopulateChildTreeView lists), so the ScheduleGroup column order must not change.
                scheduleGroupID = myReaderScheduleGroup.GetInt32(0);
                HasChild = myReaderScheduleGroup.GetInt32(2);
                GroupName = myReaderScheduleGroup.GetString(1);

              	ScheduleTree.Nodes.Add( new TreeNode(GroupName, 0,0));
                TreeNode addedTn = ScheduleTree.Nodes[tvNodeCounter];
                addedTn.Tag = scheduleGroupID;
                PopulateChildTreeView(addedTn);
                tvNodeCounter++;
                ScheduleTree.Tag = tvNodeCounter;
            }
            // tvNodeCounter now equals the top-level node count, which PopulateTreeViewRoot uses
            // to index the timetables it appends. Example: the root plus three folders gives 4, so
            // the first top-level timetable becomes Nodes[4].
            PopulateTreeViewRoot(ScheduleTree.Nodes[0], tvNodeCounter);
            myReaderScheduleGroup.Close();
            sqlConnectionScheduleGroup.Close();

        }

        /// <summary>
        /// Depth-first load of one folder. Each child-folder row is appended under tn, tagged with
        /// its ID and filled recursively before the next row is read, and then the folder's own
        /// timetables are appended after its subfolders. Each level opens its own connection while
        /// its parent's reader is still open, so one connection is held per level of nesting.
        /// </summary>
        private void PopulateChildTreeView(TreeNode tn)
        {
            int scheduleGroupID;
            int HasChild = 1;
            string GroupName = "";

            string connectionStr = oleDbConnection1.ConnectionString.ToString();
            string strSelectScheduleGroup = "SELECT * FROM ScheduleGroup WHERE Parent = ? ORDER BY GroupName ASC";
            OleDbConnection sqlConnectionScheduleGroup = new OleDbConnection(connectionStr);
            OleDbCommand sqlCommandScheduleGroup = new OleDbCommand(strSelectScheduleGroup, sqlConnectionScheduleGroup);
            sqlCommandScheduleGroup.Parameters.AddWithValue("?", tn.Tag);
            sqlConnectionScheduleGroup.Open();
            OleDbDataReader myReaderScheduleGroup = sqlCommandScheduleGroup.ExecuteReader();

            while (myReaderScheduleGroup.Read())
            {
                //ScheduleGroupID, GroupName, Parent, Description
                scheduleGroupID = myReaderScheduleGroup.GetInt32(0);
                HasChild = myReaderScheduleGroup.GetInt32(2);
                GroupName = myReaderScheduleGroup.GetString(1);

                tn.Nodes.Add(new TreeNode(GroupName, 0, 0));
                // Nodes.Add appends, so LastNode is the folder just added.
                TreeNode addedTn = tn.LastNode;
                addedTn.Tag = scheduleGroupID;
                PopulateChildTreeView(addedTn);


            }

            PopulateTreeViewRoot(tn, 0);

            myReaderScheduleGroup.Close();
            sqlConnectionScheduleGroup.Close();
        }


        /// <summary>
        /// Appends the timetables of the folder whose ID is tn.Tag, in name order, using column 1
        /// as the label and column 0 as the Tag. For the root (Tag 0) they go to the tree's top
        /// level, and temp must equal the current top-level count. For any other folder they go
        /// under tn.
        /// </summary>
        private void PopulateTreeViewRoot(TreeNode tn, int temp)
        {
            int scheduleID;

            string GroupName = "";
            string rootTag = tn.Tag.ToString();

            string connectionStr = oleDbConnection1.ConnectionString.ToString();
            string strSelectSchedule = "SELECT * FROM Schedules WHERE ScheduleGroup = ? ORDER BY ScheduleName ASC";
            OleDbConnection sqlConnectionSchedule = new OleDbConnection(connectionStr);
            OleDbCommand sqlCommandSchedule = new OleDbCommand(strSelectSchedule, sqlConnectionSchedule);
            sqlCommandSchedule.Parameters.AddWithValue("?", tn.Tag);
            sqlConnectionSchedule.Open();
            OleDbDataReader myReaderSchedule = sqlCommandSchedule.ExecuteReader();
            while (myReaderSchedule.Read())
            {
                scheduleID = myReaderSchedule.GetInt32(0);

                GroupName = myReaderSchedule.GetString(1);

                myReaderSchedule.GetInt32(2);

                if (rootTag.Equals("0"))
                {
                	ScheduleTree.Nodes.Add( new TreeNode(GroupName, 2,2));
                    // Nodes.Add appends, so Nodes[temp] is the node just added only while temp
                    // equals the count before the add. temp is advanced afterwards to stay in
                    // step.
                    TreeNode addedTn = ScheduleTree.Nodes[temp ];
                    addedTn.Tag = scheduleID;
                    temp = temp + 1;
                }
                else
                {
                    tn.Nodes.Add(new TreeNode(GroupName, 2,2));
                    TreeNode addedTn = tn.LastNode;
                    addedTn.Tag = scheduleID;
                }
            }

            myReaderSchedule.Close();
            sqlConnectionSchedule.Close();
        }

        /// <summary>
        /// The X on the explorer panel hides the panel and enables the View menu item that shows it
        /// again.
        /// </summary>
        private void MainCloseButton_Click(object sender, System.EventArgs e)
        {
            SetTimetableExplorerVisibility(false);
        }

        /// <summary>
        /// Decides whether a drop goes ahead. There must be a drop candidate, it must differ from
        /// the dragged node, and the destination folder must not already hold an item of the same
        /// name and kind. When the name check fails, it shows its own message.
        /// </summary>
        private bool verifyCut()
        {
            if (treeNode_SelectNode == null || treeNode_MouseDown == treeNode_SelectNode)
            {
                return false;
            }

            if (verifyDuplicateNameAndExistInTargetFolder())
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Moves the dragged node: the original is removed, a clone is added under the resolved
        /// target, and the new parent is written to the database. A folder target (0/1) nests the
        /// node there unless it is already a child. The root (4) moves it to top level unless it is
        /// already there. A timetable target (2) moves it into that timetable's folder, or to top
        /// level when the timetable has none. The last highlighted target is reset in every case.
        /// </summary>
        private void ScheduleTree_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            if (verifyCut())
            {
                // TreeNode.Clone copies text, images, Tag and the whole subtree, so a moved folder
                // keeps its children and their IDs.
                TreeNode cloneNode = (TreeNode)treeNode_MouseDown.Clone();

                // A clone carrying the open-folder image is given the closed-folder image.
                if (cloneNode.ImageIndex == 1)
                {
                    cloneNode.ImageIndex = 0;
                }

                if (treeNode_SelectNode.ImageIndex == 1 || treeNode_SelectNode.ImageIndex == 0)
                {
                    if (!(treeNode_MouseDown.Parent == treeNode_SelectNode))
                    {
                        treeNode_MouseDown.Remove();
                        treeNode_SelectNode.Nodes.Add(cloneNode);
                        treeNode_SelectNode.Expand();
                        // The removed original still holds the row ID and kind that the update
                        // needs.
                        updateScheduleGroupOrScheduleParent(treeNode_MouseDown, treeNode_SelectNode);
                    }

                }
                else if (treeNode_SelectNode.ImageIndex == 4)
                {
                    // A node with no parent is already at top level, so dropping it on the root
                    // changes nothing.
                    if (treeNode_MouseDown.Parent != null)
                    {
                        treeNode_MouseDown.Remove();
                        ScheduleTree.Nodes.Add(cloneNode);
                        // Nodes[0] is the root, tagged 0, so the moved row's parent becomes 0, the
                        // top level.
                        updateScheduleGroupOrScheduleParent(treeNode_MouseDown, ScheduleTree.Nodes[0]);
                    }
                }
                else if (treeNode_SelectNode.ImageIndex == 2)
                {

                    // Skipped when the dragged node already shares the target timetable's parent.
                    // That also covers two top-level items, whose parents are both null.
                    if (!(treeNode_MouseDown.Parent == treeNode_SelectNode.Parent))
                    {

                        treeNode_MouseDown.Remove();
                        if (treeNode_SelectNode.Parent != null)
                        {
                            treeNode_SelectNode.Parent.Nodes.Add(cloneNode);
                            treeNode_SelectNode.Expand();
                            updateScheduleGroupOrScheduleParent(treeNode_MouseDown, treeNode_SelectNode.Parent);
                        }
                        else
                        {
                            ScheduleTree.Nodes.Add(cloneNode);
                            updateScheduleGroupOrScheduleParent(treeNode_MouseDown, ScheduleTree.Nodes[0]);
                        }

                    }
                }

            }
            // treeNode_Target is set by DragOver, so this expects at least one DragOver with a
            // node under the cursor before the drop.
            treeNode_Target.BackColor = rootTreeNode.BackColor;
            treeNode_Target.ForeColor = rootTreeNode.ForeColor;
        }

        /// <summary>
        /// Accepts only drags that carry bitmap data, which is what ScheduleTree_ItemDrag starts.
        /// Drags from other sources are refused.
        /// </summary>
        private void ScheduleTree_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.Bitmap))
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Hit test for drag events, whose X and Y are screen coordinates. The point is converted
        /// to form client coordinates and shifted by fixed offsets. Then visible nodes are walked
        /// from the dragged node, forward when the cursor is below it and backward when above,
        /// until one's Bounds holds the point. Hitting the dragged node or one of its descendants
        /// returns null, so a folder cannot be dropped into itself, and walking off either end also
        /// gives null.
        /// </summary>
        private TreeNode GetNodeAt(int x, int y)
        {
            TreeNode tn = treeNode_MouseDown;
            Point mousePoint = new Point(x, y);

            mousePoint = this.PointToClient(mousePoint);

            mousePoint.X = mousePoint.X - 5;
            mousePoint.Y = mousePoint.Y - 65;

            while (tn != null)
            {

                Rectangle rect = tn.Bounds;

                if (rect.Contains(mousePoint))
                {
                    TreeNode tempTn;

                    // Climbs from the hit node toward the top. Reaching null means the dragged
                    // node is not among its ancestors.
                    for (tempTn = tn; tempTn != null && tempTn != treeNode_MouseDown; tempTn = tempTn.Parent)
                    { };

                    if (tempTn == null)
                        return tn;
                    else
                        return null;

                }
                else
                {
                    // Move to the previous node.
                    if (mousePoint.Y > treeNode_MouseDown.Bounds.Y)
                        tn = tn.NextVisibleNode;
                    else
                        tn = tn.PrevVisibleNode;
                }
            }

            return null;


        }

        /// <summary>
        /// Runs repeatedly during a drag. It scrolls the tree a line when the cursor is near its
        /// bottom or top edge, and highlights the folder or root under the cursor. When the target
        /// changes, the previous highlight is restored. Timetable nodes are not highlighted but are
        /// still valid targets, and the candidate is recorded for the drop.
        /// </summary>
        private void ScheduleTree_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            TreeNode tn = GetNodeAt(e.X, e.Y);

            Point locationStart = ScheduleTree.PointToScreen(ScheduleTree.Location);
            int locationEnd = locationStart.Y + ScheduleTree.Height - 55;
            int locationTop = locationStart.Y - 15;

            // The edge bands use screen coordinates, like e.Y, with fixed margins around the tree.
            if (e.Y > locationEnd)
            {
                SendMessage(ScheduleTree.Handle, WM_VSCROLL, SB_LINEDOWN, 0);
            }

            if (e.Y < locationTop)
            {
                SendMessage(ScheduleTree.Handle, WM_VSCROLL, SB_LINEUP, 0);
            }


            if (tn != null)
            {
                if (tn.ImageIndex != 2)
                {
                    tn.BackColor = Color.DarkKhaki;
                    tn.ForeColor = Color.White;

                    if (treeNode_Target != null && treeNode_Target != tn)
                    {
                        treeNode_Target.BackColor = rootTreeNode.BackColor;
                        treeNode_Target.ForeColor = rootTreeNode.ForeColor;
                    }
                }
                else if (tn.ImageIndex == 2)
                {
                    if (treeNode_Target != null && treeNode_Target != tn)
                    {
                        treeNode_Target.BackColor = rootTreeNode.BackColor;
                        treeNode_Target.ForeColor = rootTreeNode.ForeColor;
                    }
                }
                else
                {
                    treeNode_Target.BackColor = rootTreeNode.BackColor;
                    treeNode_Target.ForeColor = rootTreeNode.ForeColor;
                }

                treeNode_Target = tn;
                e.Effect = DragDropEffects.Move;

            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
            // Set even when tn is null, so a drop over empty space makes verifyCut refuse the
            // move.
            treeNode_SelectNode = tn;
        }

        /// <summary>
        /// Starts a drag for any node except the root. The payload is only an image from imageList1
        /// so that DragEnter can recognise it, and the node itself is kept in treeNode_MouseDown.
        /// </summary>
        private void ScheduleTree_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
        {

            TreeNode item = (TreeNode)e.Item;
            Bitmap newList = (Bitmap)imageList1.Images[1];

            if (item.ImageIndex != 4)
            {
                treeNode_MouseDown = item;
                DoDragDrop(newList, DragDropEffects.All);
            }
        }

        /// <summary>
        /// Writes the new parent of a moved node: timetables (image 2) update
        /// Schedules.ScheduleGroup, and folders, open or closed, update ScheduleGroup.Parent. OleDb
        /// binds '?' parameters by position, so the new parent's Tag must be added before the moved
        /// row's Tag.
        /// </summary>
        private void updateScheduleGroupOrScheduleParent(TreeNode nodeMouseDown, TreeNode foundNode)
        {

            string connectionStr = oleDbConnection1.ConnectionString.ToString();
            string strUpdateScheduleGroup = "";

            if (nodeMouseDown.ImageIndex == 2)
            {
                strUpdateScheduleGroup = "UPDATE Schedules SET ScheduleGroup = ? WHERE ID = ?";
            }
            else
            {
                strUpdateScheduleGroup = "UPDATE ScheduleGroup SET Parent = ? WHERE ScheduleGroupID = ?";
            }

            OleDbConnection sqlConnectionScheduleGroup = new OleDbConnection(connectionStr);
            OleDbCommand sqlCommandScheduleGroup = new OleDbCommand(strUpdateScheduleGroup, sqlConnectionScheduleGroup);
            sqlCommandScheduleGroup.Parameters.AddWithValue("?", foundNode.Tag);
            sqlCommandScheduleGroup.Parameters.AddWithValue("?", nodeMouseDown.Tag);
            sqlConnectionScheduleGroup.Open();
            sqlCommandScheduleGroup.ExecuteScalar();
            sqlConnectionScheduleGroup.Close();
        }

        /// <summary>
        /// Creates a folder with the next free default name, placed by the current selection. It
        /// goes inside a selected folder, at top level when nothing or the root is selected, and
        /// beside a selected timetable (in that timetable's folder, or at top level). Each branch
        /// adds the node, inserts the row, tags the node with the ID looked up by name and opens
        /// the label editor for an immediate rename.
        /// </summary>
        private void AddFolderToolStripMenuItemClick()
        {
            int theSelectedIndex = 1;
            string newName;
            string parentID = "0";

            newName = getNewScheduleForThisParent(1); //1= group, 2 = schedule
            
            if (ScheduleTree.SelectedNode == null)
            {
                // With no selection the folder is treated as going to the root, and parentID stays
                // "0".
                theSelectedIndex = 4;
            } else
            {
                theSelectedIndex = ScheduleTree.SelectedNode.ImageIndex;
                parentID = ScheduleTree.SelectedNode.Tag.ToString();
            }

            if (theSelectedIndex == 0 || theSelectedIndex == 1)
            {
                ScheduleTree.SelectedNode.Nodes.Add(new TreeNode(newName, 0, 0));
                ScheduleTree.SelectedNode.Expand();
                InsertItemScheduleGroup(1, parentID, newName);
                ScheduleTree.SelectedNode.LastNode.Tag = grabItemID(1, newName);
                ScheduleTree.SelectedNode.LastNode.BeginEdit();
            }
            else if (theSelectedIndex == 4)
            {
                ScheduleTree.Nodes.Add(new TreeNode(newName, 0, 0));
                InsertItemScheduleGroup(1, parentID, newName);
                // GetNodeCount(false) counts only top-level nodes, so count - 1 is the node just
                // appended.
                ScheduleTree.Nodes[ScheduleTree.GetNodeCount(false) - 1].Tag = grabItemID(1, newName);
                ScheduleTree.Nodes[ScheduleTree.GetNodeCount(false) - 1].BeginEdit();
            }
            else
            {
                // A timetable is selected, so the new folder becomes its sibling.
                if (ScheduleTree.SelectedNode.Parent == null)
                {
                    ScheduleTree.Nodes.Add(new TreeNode(newName, 0, 0));
                    InsertItemScheduleGroup(1, "0", newName);
                    ScheduleTree.Nodes[ScheduleTree.GetNodeCount(false) - 1].Tag = grabItemID(1, newName);
                    ScheduleTree.Nodes[ScheduleTree.GetNodeCount(false) - 1].BeginEdit();
                }
                else
                {
                        parentID = ScheduleTree.SelectedNode.Parent.Tag.ToString();
                        ScheduleTree.SelectedNode.Parent.Nodes.Add(new TreeNode(newName, 0, 0));
                        InsertItemScheduleGroup(1, parentID, newName);
                        ScheduleTree.SelectedNode.Parent.LastNode.Tag = grabItemID(1, newName);
                        ScheduleTree.SelectedNode.Parent.LastNode.BeginEdit();
                }
            }
        }

        /// <summary>
        /// Finds the first unused default name. Type 2 tries 'Schedule 1', 'Schedule 2', and so on
        /// against all Schedules rows, and any other type tries 'New Folder N' against all
        /// ScheduleGroup rows, whatever their parent. Each hit raises n and restarts the reader
        /// from the first row, so earlier rows are checked against the new candidate. Example: rows
        /// 'New Folder 2', 'New Folder 1' reject 1 on the second row and then 2 on the first row
        /// after the restart, and 'New Folder 3' is returned.
        /// </summary>
        private string getNewScheduleForThisParent(int type)
        {
            string schedule = "";
            string newName = "";
            string newNameDup = "";
            string connectionStr = oleDbConnection1.ConnectionString.ToString();
            string strGetList = "";
            int n = 1;

            if (type == 2)
            {
                // LIKE only narrows the rows to those containing the base words. The exact
                // comparison below decides whether a name is taken.
                strGetList = "SELECT ScheduleName From Schedules WHERE ScheduleName LIKE '%Schedule%'";
            } else {
                strGetList = "SELECT GroupName From ScheduleGroup WHERE GroupName LIKE '%New Folder%'";
            }

            OleDbConnection dataConn = new OleDbConnection(connectionStr);
            OleDbCommand dataCmd = new OleDbCommand(strGetList, dataConn);

            dataConn.Open();
            OleDbDataReader dataRd = dataCmd.ExecuteReader();

            if (type == 2)
            {
                newName = "Schedule " + n.ToString();
            } else
            {
                newName = "New Folder " + n.ToString();
            }

            while (dataRd.Read())
            {
                schedule = dataRd.GetString(0);

                if (schedule.Equals(newName.ToString()))
                {
                    n++;

                    if (type == 2)
                    {
                        newName = "Schedule " + n.ToString();
                    } else
                    {
                        newName = "New Folder " + n.ToString();
                    }
                    dataRd.Close();
                    dataRd = dataCmd.ExecuteReader();
                }
            }

            newNameDup = newName;

            dataRd.Close();
            dataConn.Close();
            return newNameDup;
        }

        /// <summary>
        /// Inserts a folder (type 1) or a timetable (any other type) with an empty description.
        /// parentID must be numeric text because it goes through Convert.ToInt32, and the
        /// positional parameters are name first, then parent.
        /// </summary>
        private void InsertItemScheduleGroup(int type, string parentID, string newName)
        {
            string connectionStr = oleDbConnection1.ConnectionString.ToString();
            string strInsert = "";

            if (type == 1)
            {
                strInsert = "INSERT INTO ScheduleGroup (GroupName, Parent, Description) VALUES(?, ?, '')";
            } else {
                strInsert = "INSERT INTO Schedules (ScheduleName, ScheduleGroup, Description) VALUES(?, ?, '')";
            }

            OleDbConnection dataConn = new OleDbConnection(connectionStr);
            OleDbCommand dataCmd = new OleDbCommand(strInsert, dataConn);
            dataCmd.Parameters.AddWithValue("?", newName);
            dataCmd.Parameters.AddWithValue("?", Convert.ToInt32(parentID));

            dataConn.Open();
            dataCmd.ExecuteScalar();
            dataConn.Close();
        }

        /// <summary>
        /// Returns the ID of a row with exactly this name, reading only the first match. It is
        /// called right after inserting a freshly generated default name, which is how the new row
        /// is identified. With no matching row, GetInt32 throws because Read returned false.
        /// </summary>
        private int grabItemID(int type, string newName)
        {
            int groupID;
            string connectionStr = oleDbConnection1.ConnectionString.ToString();
            string strGet = "";

            if (type == 1)
            {
                strGet = "SELECT ScheduleGroupID FROM ScheduleGroup WHERE GroupName = ?";
            } else
            {
                strGet = "SELECT ID FROM Schedules WHERE ScheduleName = ?";
            }

            OleDbConnection dataConn = new OleDbConnection(connectionStr);
            OleDbCommand dataCmd = new OleDbCommand(strGet, dataConn);
            dataCmd.Parameters.AddWithValue("?", newName);

            dataConn.Open();

            OleDbDataReader dataRd = dataCmd.ExecuteReader();

            dataRd.Read();

            groupID = dataRd.GetInt32(0);

            dataRd.Close();
            dataConn.Close();

            return groupID;
        }

        /// <summary>
        /// Deletes the selected item after a Yes/No confirmation and refuses the root. The folder
        /// prompt mentions its timetables because verifyDelete removes the whole subtree. Focus
        /// goes back to the tree afterwards in every case.
        /// </summary>
        private void deleteActionToolStripMenuItemClick()
        {
            if (ScheduleTree.SelectedNode == null)
            {
                return;
            }

            if (ScheduleTree.SelectedNode.ImageIndex == 4)
            {
                System.Windows.Forms.MessageBox.Show("You cannot delete the root.", 
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            } else {

                int buttonPressed;
                string message;
                string caption;

                if (ScheduleTree.SelectedNode.ImageIndex == 1 || ScheduleTree.SelectedNode.ImageIndex == 0)
                {
                    message = "Are you sure you want to delete this folder and all the schedules associated to this folder?";
                    caption = "Delete Group";                  
                } else
                {
                    message = "Are you sure you want to delete this timetable?";
                    caption = "Delete Course";       
                }

                buttonPressed = (int)MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                if(buttonPressed == (int)DialogResult.Yes) 
                {
                    Cursor.Current = Cursors.WaitCursor;
                    verifyDelete(ScheduleTree.SelectedNode);
                    Cursor.Current = Cursors.Default;
                }
            }

            ScheduleTree.Focus();
        }

        /// <summary>
        /// Recursive delete that returns whether tn was removed. A timetable is deleted only when
        /// no window shows it, and then its row, its Source/&lt;ID&gt;.src file and its node are
        /// removed. For a folder, each child is deleted first, and FirstNode is re-read each time
        /// because the deleted child has removed itself. The first child that cannot be deleted
        /// stops the walk and returns false: that folder and its remaining children stay, while
        /// children already deleted stay gone.
        /// </summary>
        private bool verifyDelete(TreeNode tn)
        {
            string connectionStr = oleDbConnection1.ConnectionString.ToString();
            string strDeleteScheduleGroupAndSchedule = "";
            OleDbConnection sqlConnectionScheduleGroup = new OleDbConnection(connectionStr);
            OleDbCommand sqlCommand = new OleDbCommand("", sqlConnectionScheduleGroup);

            if (tn.ImageIndex == 2 || tn.ImageIndex == 2)
            {
                // If the timetable is open, checkSelectedItemExist also brings its window to the
                // front before the error message appears.
                if (checkSelectedItemExist(tn.Text + " - " + tn.Tag.ToString()))
                {
                    strDeleteScheduleGroupAndSchedule = "DELETE FROM Schedules WHERE ID = ?";
                    sqlCommand.CommandText = strDeleteScheduleGroupAndSchedule;
                    sqlCommand.Parameters.AddWithValue("?", tn.Tag);
                    sqlConnectionScheduleGroup.Open();
                    sqlCommand.ExecuteScalar();
                    sqlConnectionScheduleGroup.Close();
                    string filePath = sourceFolder + tn.Tag.ToString()+".src";
                    FileInfo file = new FileInfo (filePath);
                    if (file.Exists) 
                    {
                        file.Delete();
                    }
                    tn.Remove();
                    return true;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("You cannot delete the file "+tn.Text +" because it is currently open.", 
                             "File Delete Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }                
            }
            else
            {
                TreeNode childTn = tn.FirstNode;
                while (childTn != null)
                {
                    string temp = childTn.Tag.ToString();
                    if (verifyDelete(childTn))
                    {
                        // The deleted child removed itself from tn.Nodes, so FirstNode is now the
                        // next remaining child.
                        childTn = tn.FirstNode;

                    }
                    else
                    {
                        return false;
                    }

                }

                strDeleteScheduleGroupAndSchedule = "DELETE FROM ScheduleGroup WHERE ScheduleGroupID = ?";
                sqlCommand.CommandText = strDeleteScheduleGroupAndSchedule;
                sqlCommand.Parameters.AddWithValue("?", tn.Tag);
                sqlConnectionScheduleGroup.Open();
                sqlCommand.ExecuteScalar();
                sqlConnectionScheduleGroup.Close();
                tn.Remove();
                return true;

            }

            return false;
        }

        private void AddFolderRightToolStripMenuItemClick(object sender, EventArgs e)
        {
            AddFolderToolStripMenuItemClick();
        }

		/// <summary>
		/// Edit &gt; Delete acts only while the tree has focus, so its Del shortcut does not delete
		/// tree items from other controls.
		/// </summary>
		private void DeleteToolStripMenuItemClick(object sender, EventArgs e)
        {
            if (ScheduleTree.Focused)
            {
                deleteActionToolStripMenuItemClick();
            }
        }

        /// <summary>
        /// Commits a rename. An empty, cancelled or unchanged label cancels the edit without
        /// touching the database. Otherwise the sibling check decides. On success the ScheduleGroup
        /// or Schedules row is renamed and open windows captioned '&lt;old name&gt; - &lt;ID&gt;'
        /// are renamed too. On a clash the edit is cancelled and the editor reopened. tn.Text still
        /// holds the old name while this handler runs, and the window lookup relies on that.
        /// </summary>
        private void ScheduleTree_AfterLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
        {
            string connectionStr = oleDbConnection1.ConnectionString.ToString();
            string strUpdate = "";
            TreeNode tn = e.Node;
            bool verify = true;

            // e.Label is null when the user cancels the edit.
            string newDuplicateName = e.Label;

            //cancel if empty edit
            if (string.IsNullOrEmpty(newDuplicateName) || newDuplicateName.Equals(tn.Text))
            {
                newDuplicateName = tn.Text;
                e.CancelEdit = true;
                return;
            }
            else
            {
                verify = verifyDuplicateName(tn, newDuplicateName);
            }

            if (verify)
            {
                if (tn.ImageIndex == 1 || tn.ImageIndex == 0)
                {
                    strUpdate = "UPDATE ScheduleGroup SET GroupName = ? WHERE ScheduleGroupID = ?";
                }
                else
                {
                    strUpdate = "UPDATE Schedules SET ScheduleName = ? WHERE ID = ?";
                }
                OleDbConnection sqlConnectionScheduleGroup = new OleDbConnection(connectionStr);
                OleDbCommand sqlCommandScheduleGroup = new OleDbCommand(strUpdate, sqlConnectionScheduleGroup);
                sqlCommandScheduleGroup.Parameters.AddWithValue("?", newDuplicateName);
                sqlCommandScheduleGroup.Parameters.AddWithValue("?", tn.Tag);
                sqlConnectionScheduleGroup.Open();
                sqlCommandScheduleGroup.ExecuteScalar();
                sqlConnectionScheduleGroup.Close();

                //update the tabs
                renameButtonClicked(newDuplicateName + " - " + tn.Tag.ToString(),
                        newDuplicateName, tn.Text + " - " + tn.Tag.ToString());
            }
            else
            {
                // Reopening the editor keeps the user in the rename rather than silently keeping
                // the old name.
                e.CancelEdit = true;
                tn.BeginEdit();
            }
        }

        /// <summary>
        /// Returns false and shows a message if a sibling of the same kind (a timetable has image 2,
        /// a folder 0 or 1, expanded or not) already has this name. Folders and timetables may
        /// share a name.
        /// </summary>
        private bool verifyDuplicateName(TreeNode tn, string newDuplicateName)
        {
            bool verify = true;

            TreeNode foundNode = null;
            int numItems = 0;

            // Top-level nodes, the root included, are siblings of one another, so they are
            // compared through ScheduleTree.Nodes.
            if (tn.Parent != null)
            {
                foundNode = tn.Parent;
                numItems = foundNode.Nodes.Count;
            }
            else
            {
                numItems = ScheduleTree.Nodes.Count;
            }

            // The edited node is in this loop too. Its Text is still the old name, which differs
            // from the new one (checked before the call), so it never matches itself.
            for (int i = 0; i < numItems; i++)
            {

                if (tn.Parent != null)
                {
                    if (newDuplicateName.Equals(foundNode.Nodes[i].Text)
                        && (foundNode.Nodes[i].ImageIndex == 2) == (tn.ImageIndex == 2))
                    {
                        verify = false;
                        break;
                    }
                }
                else
                {
                    if (newDuplicateName.Equals(ScheduleTree.Nodes[i].Text)
                        && (ScheduleTree.Nodes[i].ImageIndex == 2) == (tn.ImageIndex == 2))
                    {
                        verify = false;
                        break;
                    }
                }
            }

            if (!verify)
            {
                System.Windows.Forms.MessageBox.Show("The name " + newDuplicateName + " already exist.\n"
                    + "Please enter a another name", "Duplicate Timetable Name", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return verify;
        }

        /// <summary>
        /// Looks in the folder the drop will land in for an item with the same name, the same image
        /// index and a different Tag. The target is resolved as ScheduleTree_DragDrop does: a
        /// timetable means its parent folder, or the top level when it has none, and the root means
        /// the top level. Tags are compared with != on object, which compares references, so the
        /// dragged node (same boxed Tag) is skipped.
        /// </summary>
        private bool verifyDuplicateNameAndExistInTargetFolder()
        {
            bool verify = true;
            string itemName = treeNode_MouseDown.Text;
            TreeNode sourceNode = treeNode_MouseDown;
            TreeNode targetNode = treeNode_SelectNode;
            int numItems = 0;

            if (targetNode.ImageIndex != 4)
            {
                if (targetNode.ImageIndex == 2 && targetNode.Parent != null)
                {
                    targetNode = targetNode.Parent;
                    numItems = targetNode.Nodes.Count;
                }
                else if (targetNode.ImageIndex == 2 && targetNode.Parent == null)
                {
                    targetNode = ScheduleTree.Nodes[0];
                    numItems = ScheduleTree.Nodes.Count;
                }
                else
                {
                    numItems = targetNode.Nodes.Count;
                }
            }
            else
            {
                numItems = ScheduleTree.Nodes.Count;
            }

            for (int i = 0; i < numItems; i++)
            {
                if (targetNode.ImageIndex != 4)
                {
                    if (itemName.Equals(targetNode.Nodes[i].Text)
                        && targetNode.Nodes[i].ImageIndex == sourceNode.ImageIndex
                        && targetNode.Nodes[i].Tag != sourceNode.Tag)
                    {
                        verify = false;
                        break;
                    }
                }
                else
                {
                    if (itemName.Equals(ScheduleTree.Nodes[i].Text)
                        && ScheduleTree.Nodes[i].ImageIndex == sourceNode.ImageIndex
                        && ScheduleTree.Nodes[i].Tag != sourceNode.Tag)
                    {
                        verify = false;
                        break;
                    }
                }
            }

            if (!verify)
            {
                System.Windows.Forms.MessageBox.Show("The name " + itemName + " already exist in the folder you are trying to copy into.",
                    "Duplicate Timetable Name", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return verify;
        }

        public void AddOpenDocument()
        {
            NumOpenDocument++;
        }

        public void ReduceOpenDocument()
        {
            NumOpenDocument--;
        }

        /// <summary>
        /// Dispatches by the button's position in BrowserToolBar.Buttons. The cases follow the
        /// AddRange order in InitializeComponent: new, open, save, new folder, delete, courses,
        /// lecturers, rooms, refresh, generate. Reordering the buttons means renumbering these
        /// cases.
        /// </summary>
        private void BrowserToolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            switch (BrowserToolBar.Buttons.IndexOf(e.Button))
            {
                case 0:
                    northPaneNewFile();
                    break;
                case 1:
                    OpenScheduleFile();
                    break;
                case 2:
                    saveScheduleToWorkspace(false);
                    break;
                case 3:
                    AddFolderToolStripMenuItemClick();
                    break;
                case 4:
                    deleteActionToolStripMenuItemClick();
                    break;
                case 5:
                    // The wait cursor is set around the modal management dialog and restored once
                    // it closes.
                    Cursor.Current = Cursors.WaitCursor;
                    ManageCoursesToolStripMenuItemClick();
                    Cursor.Current = Cursors.Default;
                    break;
                case 6:
                    Cursor.Current = Cursors.WaitCursor;
                    ManageTeacherToolStripMenuItemClick();
                    Cursor.Current = Cursors.Default;
                    break;
                case 7:
                    Cursor.Current = Cursors.WaitCursor;
                    ManageRoomsToolStripMenuItemClick();
                    Cursor.Current = Cursors.Default;
                    break;
                case 8:
                    RefreshActiveSchedule();
                    break;
                case 9:
                    generateScheduleOption();
                    break;
            }
        }

        private void RefreshActiveSchedule()
        {
            frmSchedule activeDocument = (frmSchedule)this.ActiveMdiChild;

            if (activeDocument != null)
            {
                activeDocument.RefreshScheduleGrid(true);
            }
        }

        private void ManageInstructors_Click(object sender, System.EventArgs e)
        {
            ManageTeacherToolStripMenuItemClick();
        }

        private void ManageRooms_Click(object sender, System.EventArgs e)
        {
            ManageRoomsToolStripMenuItemClick();
        }

        private void ManageCourses_Click(object sender, System.EventArgs e)
        {
            ManageCoursesToolStripMenuItemClick();
        }

        /// <summary>
        /// Takes the Del shortcut off Edit &gt; Delete while a label is being edited, so pressing
        /// Del edits the text instead of deleting the node.
        /// </summary>
        private void ScheduleTree_BeforeLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
        {
            menuItemDel.Shortcut = Shortcut.None;

        }

        /// <summary>
        /// Keeps the folder image convention the rest of the code tests: 0 for closed and 1 for
        /// open. The root (4) keeps its own image.
        /// </summary>
        private void ScheduleTree_AfterCollapse(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            if (e.Node.ImageIndex != 4)
            {
                e.Node.ImageIndex = 0;
                e.Node.SelectedImageIndex = 0;
            }
        }

        private void ScheduleTree_AfterExpand(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            if (e.Node.ImageIndex != 4)
            {
                e.Node.ImageIndex = 1;
                e.Node.SelectedImageIndex = 1;
            }
        }

        /// <summary>
        /// Remembers the last selected node for the double-click and keyboard handlers.
        /// </summary>
        private void ScheduleTree_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            treeNode_TempNode = e.Node;
        }

        /// <summary>
        /// Opens the selected timetable. The Tag is unboxed before the kind check, so a node must
        /// have been selected and carry an int Tag; all loaded nodes and the root do.
        /// </summary>
        private void ScheduleTree_DoubleClick(object sender, System.EventArgs e)
        {
            int itemID = (int)treeNode_TempNode.Tag;

            if (treeNode_TempNode.ImageIndex == 2 || treeNode_TempNode.ImageIndex == 2)
            {
                OpenScheduleFile(itemID.ToString(), true);
            }
        }

        /// <summary>
        /// Enter opens a timetable or toggles a folder between expanded and collapsed. F2 starts
        /// renaming any node except the root.
        /// </summary>
        private void ScheduleTree_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.Equals(Keys.Return) && treeNode_TempNode != null)
            {
                if (treeNode_TempNode.ImageIndex == 2)
                {
                    int itemID = (int)treeNode_TempNode.Tag;
                    OpenScheduleFile(itemID.ToString(), true);
                    return;
                }

                if (treeNode_TempNode.ImageIndex == 0 || treeNode_TempNode.ImageIndex == 1)
                {
                    if (treeNode_TempNode.IsExpanded)
                    {
                        treeNode_TempNode.Collapse();
                        return;
                    }
                    treeNode_TempNode.Expand();
                }
            }
            else if (e.KeyCode.Equals(Keys.F2) && treeNode_TempNode != null && treeNode_TempNode.ImageIndex != 4)
            {
                treeNode_TempNode.BeginEdit();
            }
        }

        /// <summary>
        /// Each management dialog is modal and receives exportSaveDirectory. Any exception from it
        /// is reported as the database error, which also exits the application.
        /// </summary>
        private void ManageTeacherToolStripMenuItemClick()
        {
            try
            {
                frmLecturers manageTeacher = new frmLecturers(exportSaveDirectory);
                manageTeacher.ShowDialog();

            }
            catch
            {
                ErrorMessage(0);
            }
        }

        private void ManageRoomsToolStripMenuItemClick()
        {
            try
            {
                frmRooms manageRoom = new frmRooms(exportSaveDirectory);
                manageRoom.ShowDialog();
            }
            catch
            {
                ErrorMessage(0);
            }
        }

        private void ManageCoursesToolStripMenuItemClick()
        {
            try
            {
                frmCourses manageCourse = new frmCourses(exportSaveDirectory);
                manageCourse.ShowDialog();
            }
            catch
            {
                ErrorMessage(0);
            }
        }

        private void exitMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            ApplicationExit();
        }

        private void CloseActiveWindow()
        {
            frmSchedule activeWindow = (frmSchedule)this.ActiveMdiChild;
            if (activeWindow != null)
            {
                activeWindow.Close();
            }
        }

        /// <summary>
        /// Single exit path, used by the Exit menu, the failed machine check and the database
        /// error.
        /// </summary>
        private void ApplicationExit()
        {
            Application.Exit();
        }
        
		private void menuItemTile_Click(System.Object sender, System.EventArgs e)
		{
			this.LayoutMdi(System.Windows.Forms.MdiLayout.TileHorizontal);
		}

		private void menuItemCascade_Click(System.Object sender, System.EventArgs e)
		{
			this.LayoutMdi(System.Windows.Forms.MdiLayout.Cascade);
		}

		private void menuItemResetConfiguration(object sender, System.EventArgs e)
		{
			frmSchedule activeWindow = (frmSchedule)this.ActiveMdiChild;
			if (activeWindow != null)
			{
				activeWindow.resetAllConstraint();
			}
		}

		private void menuItemCut_Click(object sender, EventArgs e)
		{
			frmSchedule activeWindow = (frmSchedule)this.ActiveMdiChild;
			if (activeWindow != null)
			{
				activeWindow.doCut();
			}
        }
        #endregion

        /// <summary>
        /// Shows a fixed error message by code: 0 database not found (and exits), 1 text export, 2
        /// import, 3 web export, 4 CSV export. Any other code shows nothing.
        /// </summary>
        private void ErrorMessage(int number)
        {
            int Num = number;
            switch(Num)
            {
                case 0:
                    System.Windows.Forms.MessageBox.Show("Timetabler cannot locate the database containing scheduling information.\n"+
						"Please make sure that the path pointing to the database in Timetabler Plus.exe.config is correct.", 
						"Database Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ApplicationExit();
                    break;
                case 1:
                    System.Windows.Forms.MessageBox.Show("Error in exporting timetable to text file. Please ensure that the disk is not full.", 
						"Export to Text File Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case 2:
                    System.Windows.Forms.MessageBox.Show("Error in importing timetable data file. Please ensure that the disk is not full.", 
						"Import File Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case 3:
					System.Windows.Forms.MessageBox.Show("Error in exporting timetable as web page. Please ensure that the disk is not full.", 
						"Export to Web Page Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
				case 4:
					System.Windows.Forms.MessageBox.Show("Error in exporting timetable as CSV file.", 
						"Export to CSV Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					break;
            }
        }

		private void SearchCloseButton_Click(object sender, System.EventArgs e)
		{
			SetCourseStatusVisibility(false);
		}

		/// <summary>
		/// Shows or hides the explorer panel, keeping the left padding, the visibility flag and the
		/// View menu item in step. Hiding clears the 250-pixel left padding only when the status
		/// panel is hidden too, because both panels share that column, while showing always
		/// restores it. The menu item is enabled exactly while the panel is hidden, so it acts as a
		/// 'show again' command.
		/// </summary>
		private void SetTimetableExplorerVisibility(bool Value)
		{
			if (Value == false)
			{
				
				if (!isBottomPanelVisible)
				{
					this.DockPadding.Left = 0;
				}

                explorerPanel.Visible = false;

				isLeftPanelVisible = false;
                
                menuItemShowExplorer.Enabled = true;
			}
			else
			{
                this.DockPadding.Left = 250;
                explorerPanel.Visible = true;

				isLeftPanelVisible = true;
                
                menuItemShowExplorer.Enabled = false;
			}

			SetWindowPosition();
		}

		/// <summary>
		/// Same rules as SetTimetableExplorerVisibility, applied to the course-status panel and its
		/// View menu item.
		/// </summary>
		private void SetCourseStatusVisibility(bool Value)
		{
			if (Value == false)
			{
				if (!isLeftPanelVisible)
				{
					this.DockPadding.Left = 0;
				}
                SearchPanel.Visible = false;

				isBottomPanelVisible = false;
				
                menuItemShowTimetableStatus.Enabled = true;
			}
			else
			{
                this.DockPadding.Left = 250;
                SearchPanel.Visible = true;

				isBottomPanelVisible = true;
				
                menuItemShowTimetableStatus.Enabled = false;

			}

			SetWindowPosition();
		}

		private void menuItemShowExplorer_Click(object sender, System.EventArgs e)
		{
			SetTimetableExplorerVisibility(true);
		}

		private void menuItemShowTimetableStatus_Click(object sender, System.EventArgs e)
		{
			SetCourseStatusVisibility(true);
		}

		/// <summary>
		/// Recomputes panel sizes on every layout pass, including window resizes.
		/// </summary>
		private void Container_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{
			SetWindowPosition();
		}

		/// <summary>
		/// Sizes the left column from the form's outer height. With both panels visible, the
		/// explorer takes roughly the top half and the status panel starts near the middle.
		/// Otherwise both panels get the full column height at the explorer's position, and only
		/// the visible one shows. Example: a height of 800 gives he = 400, an explorer 340 high,
		/// the status panel at y = 370 and 375 high, a tree 308 high and a list 323 high.
		/// </summary>
		private void SetWindowPosition()
		{
			int he;
			
			var sizeHeight = Size;
			
			he = sizeHeight.Height / 2;

            var panelSize = new Size(Size.Width, 32);
            toolbarPanel.Size = panelSize;

			if (isLeftPanelVisible && isBottomPanelVisible)
			{
                var SearchPanelLocation = new Point(SearchPanel.Location.X, he - 30);

                explorerPanel.Size = new Size(248, he - 60);
                SearchPanel.Size = new Size(248, he - 25);
                SearchPanel.Location = SearchPanelLocation;
                ScheduleTree.Size = new Size(235, he - 92);
                TimetableCourseList.Size = new Size(235, he - 77);

				return;
			}

            var fullPanelSize = new Size(248, Size.Height - 60);
            System.Drawing.Point locationPoint = new Point(explorerPanel.Location.X, explorerPanel.Location.Y);

            explorerPanel.Size = fullPanelSize;
            SearchPanel.Size = fullPanelSize;
            // The status panel moves up to the explorer's spot, so when it is the only panel shown
            // it starts at the top of the column.
            SearchPanel.Location = locationPoint;

            ScheduleTree.Size = new Size(235, Size.Height - 117);

            TimetableCourseList.Size = new Size(235, Size.Height - 139);
		}

        /// <summary>
        /// This and the other forwarding handlers do nothing when no child is active.
        /// </summary>
        private void menuItemCreateBlankTimetable_Click(object sender, EventArgs e)
        {
            frmSchedule activeDocument = (frmSchedule)this.ActiveMdiChild;

            if (activeDocument != null)
            {
                activeDocument.CreateBlankSchedule(true, false, true);
            }
        }

        /// <summary>
        /// Tab indices 0, 1 and 2 serve the Timetable, Data and Report items of the View menu.
        /// </summary>
        private void menuItemViewTimetable_Click(object sender, EventArgs e)
        {
            frmSchedule activeDocument = (frmSchedule)this.ActiveMdiChild;

            if (activeDocument != null)
            {
                activeDocument.ActivateMainTab(0);
            }
        }

        private void menuItemViewData_Click(object sender, EventArgs e)
        {
            frmSchedule activeDocument = (frmSchedule)this.ActiveMdiChild;

            if (activeDocument != null)
            {
                activeDocument.ActivateMainTab(1);
            }
        }

        private void menuItemViewReport_Click(object sender, EventArgs e)
        {
            frmSchedule activeDocument = (frmSchedule)this.ActiveMdiChild;

            if (activeDocument != null)
            {
                activeDocument.ActivateMainTab(2);
            }
        }

        /// <summary>
        /// Shared by the toolbar's last button and the Generate Timetable menu item.
        /// </summary>
        private void generateScheduleOption()
        {
            frmSchedule activeDocument = (frmSchedule)this.ActiveMdiChild;

            if (activeDocument != null)
            {
                activeDocument.GenerateSchedule();
            }
        }

        private void menuItemAbout_Click(object sender, EventArgs e)
        {
            About aboutForm = new About(registeredCompany);
            aboutForm.ShowDialog();
        }

		/// <summary>
		/// Fires when a child gains focus, and with ActiveMdiChild null when the last child closes.
		/// With a child, it pushes the current status filter so the child refills the shared course
		/// list, and it enables the document menus. Without one, it clears the list and disables
		/// the menus. The lecturer-preference menu is enabled only when clsVar.isSpring is not 1,
		/// but is disabled in every no-child case.
		/// </summary>
		private void frmContainer_MdiChildActivate(object sender, System.EventArgs e)
		{
            frmSchedule currentFile = (frmSchedule)this.ActiveMdiChild;

            if (currentFile != null)
            {
                currentFile.ShowType = SearchCourseList.Text;
                currentFile.ShowContainerCourseList();
                menuItemClose.Enabled = true;
                menuItemSave.Enabled = true;
                menuItemSaveAs.Enabled = true;
                menuItemExport.Enabled = true;
                menuItemFind.Enabled = true;
                menuItemViewTimetable.Enabled = true;
                menuItemViewData.Enabled = true;
                menuItemViewReport.Enabled = true;
                menuItemScheduling.Enabled = true;
                menuItemCreateBlankTimetable.Enabled = true;
                menuItemLock.Enabled = true;
                menuItemExcludeIncludeSlot.Enabled = true;
                menuItemClearAllHighlight.Enabled = true;
                menuItemGenerateTimetable.Enabled = true;
                menuItemProperties.Enabled = true;

                if (clsVar.isSpring != 1)
                {
                    menuItemLecturerPreferenceConfiguration.Enabled = true;
                }

                menuItemResetConstraints.Enabled = true;
                menuItemSynchronizeData.Enabled = true;
            }
            else
            {
                TimetableCourseList.Items.Clear();
                menuItemClose.Enabled = false;
                menuItemSave.Enabled = false;
                menuItemSaveAs.Enabled = false;
                menuItemExport.Enabled = false;
                menuItemFind.Enabled = false;
                menuItemViewTimetable.Enabled = false;
                menuItemViewData.Enabled = false;
                menuItemViewReport.Enabled = false;
                menuItemScheduling.Enabled = false;
                menuItemCreateBlankTimetable.Enabled = false;
                menuItemLock.Enabled = false;
                menuItemExcludeIncludeSlot.Enabled = false;
                menuItemClearAllHighlight.Enabled = false;
                menuItemGenerateTimetable.Enabled = false;
                menuItemProperties.Enabled = false;
                menuItemLecturerPreferenceConfiguration.Enabled = false;
                menuItemResetConstraints.Enabled = false;
                menuItemSynchronizeData.Enabled = false;
            }
		}
		

		/// <summary>
		/// Changing the status filter makes the active child refill the list with the chosen
		/// category.
		/// </summary>
		private void SearchCourseList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			frmSchedule currentFile = (frmSchedule)this.ActiveMdiChild;
			
			if (currentFile != null)
			{	
				currentFile.ShowType = SearchCourseList.Text;
				currentFile.ShowContainerCourseList();	
			}
		}

		/// <summary>
		/// Stores the application folder as 'Path' under HKLM\Software\ttpv2, creating the key with
		/// a 'Data' value when it is missing. Writing under HKLM needs administrative rights.
		/// Without them, the security or access exception is swallowed and nothing is recorded.
		/// </summary>
		private void addNewRegistryKey()
		{
			RegistryKey mykey;
			RegistryKey Site;

			try
			{
			Site = Registry.LocalMachine.OpenSubKey("Software", true);

			mykey = Site.OpenSubKey("ttpv2", true);

			// OpenSubKey returns null when the key does not exist, which selects the create
			// branch.
			if (mykey == null)
			{
				mykey = Site.CreateSubKey("ttpv2");
				mykey.SetValue("Data", "DataKey");
				mykey.SetValue("Path", System.Windows.Forms.Application.StartupPath);
			}
			else
			{
				mykey.SetValue("Path", System.Windows.Forms.Application.StartupPath);
			}

			mykey.Close();
			Site.Close();
			}
			catch (System.Security.SecurityException)
			{
			}
			catch (UnauthorizedAccessException)
			{
			}

		}

        #region CPUID Authentication
        /// <summary>
        /// Collects the MAC address of every network adapter configuration that has one, with
        /// colons removed. It sorts them as strings and returns the first, or an empty string when
        /// no adapter has an address. Sorting makes the result independent of WMI enumeration
        /// order.
        /// </summary>
        private string getMacAddress()
        {
            string s = "";
            ArrayList macAddressList = new ArrayList();
            ManagementClass mgmtClass1 = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection objs = mgmtClass1.GetInstances();
            foreach (ManagementObject objMo1 in objs)
            {
                if (objMo1["MacAddress"] != null)
                {
                    s = objMo1["MacAddress"].ToString();
                    s = s.Replace(":", "");
                    macAddressList.Add(s);
                }

            }
            {
                string mac = "";
                if (macAddressList.Count > 0)
                {
                    macAddressList.Sort();
                    mac = (string)macAddressList[0];

                }
                return mac;
            }
        }

        /// <summary>
        /// Fills the accepted ID list. Entries are compared with the upper-cased string from
        /// getServerEditionCPUid, and the list must be filled before VerifyCpuid runs.
        /// </summary>
        private void initializeCPUList()
        {
            supportedCPUid = new ArrayList();
            supportedCPUid.Add("BFEBFBFF000306A93C07716F45AF");
            supportedCPUid.Add("BFEBFBFF00010676001E652341BA");
            supportedCPUid.Add("BFEBFBFF0001067AF4CE46068B39");
            supportedCPUid.Add("BFEBFBFF000306A9204153594EFF");
            supportedCPUid.Add("BFEBFBFF0001067A001E65FC3444");
            supportedCPUid.Add("BFEBFBFF000306A938EAA78A58B3");
            supportedCPUid.Add("BFEBFBFF000306A910604B60033B");
            supportedCPUid.Add("BFEBFBFF000106E5002314C77CE8");
            supportedCPUid.Add("BFEBFBFF000306A95453ED30C2A3");
            supportedCPUid.Add("BFEBFBFF00020655204153594EFF");
            supportedCPUid.Add("BFE9FBFF000106C200037AA26152");
            supportedCPUid.Add("BFEBFBFF0001067A001DBAB85BB6");
        }

        /// <summary>
        /// Builds the machine ID from the ProcessorId of the last Win32_Processor instance
        /// enumerated, followed by the MAC address chosen by getMacAddress, upper-cased.
        /// </summary>
        private string getServerEditionCPUid()
        {
            string cpuFilter = "Win32_Processor";
            string cpuID = "";

            ManagementObjectSearcher searcher = new ManagementObjectSearcher(@"select * from " + cpuFilter);

            foreach (ManagementObject queryObj in searcher.Get())
            {
                cpuID = queryObj["processorid"].ToString();
            }

            cpuID = cpuID + getMacAddress();
            return cpuID.ToUpper();
        }

        /// <summary>
        /// Returns true when the machine ID equals any entry of supportedCPUid after upper-casing
        /// both. It is called from the constructor unless clsVar.isSpring is 1.
        /// </summary>
        public bool VerifyCpuid()
        {
            string id = getServerEditionCPUid();
            
            string supportedID;
            
            Boolean validated = false;

            for (int i = 0; i < supportedCPUid.Count; i++)
            {
                supportedID = (string)supportedCPUid[i];
                supportedID = supportedID.ToUpper();
                if(supportedID.Equals(id))
                {
                   validated = true;
                }                
            }

            return validated;
        }
        #endregion

        private void menuItemFileProperties_Click(object sender, System.EventArgs e)
        {
            frmSchedule activeDocument = (frmSchedule)this.ActiveMdiChild;

            if (activeDocument != null)
            {
                activeDocument.showFileProperties();
            }
        }

		/// <summary>
		/// Enables Edit &gt; Delete only while the explorer is visible. That state is read from the
		/// 'show explorer' item, which is disabled exactly while the panel is shown.
		/// </summary>
		private void menuItemEdit_Popup(object sender, System.EventArgs e)
		{
			if (!menuItemShowExplorer.Enabled)
			{
				menuItemDel.Enabled = true;
			}
			else
			{
				menuItemDel.Enabled = false;
			}
		}

        private void menuItemSynchronizeData_Click(object sender, EventArgs e)
        {
            frmSchedule activeDocument = (frmSchedule)this.ActiveMdiChild;

            if (activeDocument != null)
            {
                activeDocument.synchronizeData();
            }
        }

        /// <summary>
        /// Applies the workgroup dialog only when it returns OK. Enabling (EnableWorkgroup == 1)
        /// copies the connection fields into this form and stores each one, plus the switch, in
        /// SystemVariables. Any other value clears the flag and stores only the switch.
        /// </summary>
        private void menuItemWorkgroupConfiguration_Click(object sender, EventArgs e)
        {
            frmDataBaseConfiguration dbConfiguration = new frmDataBaseConfiguration(isWorkgroupEnable);
            dbConfiguration.ShowDialog();

            int switchEnable;

            if (dbConfiguration.DialogResult == DialogResult.OK)
            {

                switchEnable = dbConfiguration.EnableWorkgroup;

                if (dbConfiguration.EnableWorkgroup == 1)
                {
                    if (checkDBConfiguration(dbConfiguration.databaseName, dbConfiguration.serverName,
                    dbConfiguration.userName, dbConfiguration.password, dbConfiguration.portNumber))
                    {
                        dbName = dbConfiguration.databaseName;
                        dbType = dbConfiguration.databaseType;
                        serverName = dbConfiguration.serverName;
                        username = dbConfiguration.userName;
                        password = dbConfiguration.password;
                        portNumber = dbConfiguration.portNumber;

                        isWorkgroupEnable = true;

                        //and save to database
                        updateSystemVariable("DatabaseType", dbConfiguration.databaseType);
                        updateSystemVariable("DatabaseName", dbConfiguration.databaseName);
                        updateSystemVariable("ServerName", dbConfiguration.serverName);
                        updateSystemVariable("UserName", dbConfiguration.userName);
                        updateSystemVariable("UserPassword", dbConfiguration.password);
                        updateSystemVariable("PortNumber", dbConfiguration.portNumber);
                        updateSystemVariable("EnableWorkgroup", switchEnable.ToString());
                    }
                }
                else
                {
                    isWorkgroupEnable = false;
                    updateSystemVariable("EnableWorkgroup", switchEnable.ToString());
                }
            }

        }

        /// <summary>
        /// Replaces one setting by deleting any row with that name and inserting a new one on the
        /// same connection, so after a success the setting has exactly one row. A null value is
        /// stored as an empty string. Any failure returns false, and if the insert fails after the
        /// delete, the setting is left missing.
        /// </summary>
        private bool updateSystemVariable(string strVariable, string strValue)
        {
            try
            {
                string strInsertUpdate, connectionStr;
                OleDbConnection conn;
                OleDbCommand cmd;

                strInsertUpdate = "";

                connectionStr = oleDbConnection1.ConnectionString.ToString();
                conn = new OleDbConnection(connectionStr);
                conn.Open();
                // The command is created with empty text and given its real text before each
                // statement. Parameters.Clear is needed between the two statements because OleDb
                // binds '?' by position.
                cmd = new OleDbCommand(strInsertUpdate, conn);

                //first look if the preferences already exist
                strInsertUpdate = "DELETE FROM SystemVariables WHERE Variable = ?";
                cmd.CommandText = strInsertUpdate;
                cmd.Parameters.AddWithValue("?", strVariable);
                cmd.ExecuteScalar();
                
                strInsertUpdate = "INSERT INTO SystemVariables (Variable, VariableValue) VALUES (?, ?)";
                cmd.CommandText = strInsertUpdate;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("?", strVariable);
                cmd.Parameters.AddWithValue("?", strValue ?? "");
                cmd.ExecuteScalar();               
            
                conn.Close();
                return true;
            } catch 
            {
                return false;
            }
        }

        private bool checkDBConfiguration(string databaseName, string databaseServer, string userName, string password, string port)
        {
            string strConnectAccount = "Data Source="+databaseServer+";Initial Catalog="+databaseName+";Integrated Security=True";

            ttConnectionString = strConnectAccount;

            return true;
        }

        /// <summary>
        /// Context-menu Open. It hit-tests the last mouse-down point, opens a timetable, or expands
        /// a closed folder.
        /// </summary>
        private void databaseTreeViewMenuOpen_Click(object sender, System.EventArgs e)
        {
            TreeNode tn = ScheduleTree.GetNodeAt(TimetableListClickOrgX, TimetableListClickOrgY);
            

            if (tn != null)
            {
                // Every loaded node and the root carry an int Tag, so this unboxing holds for any
                // node hit.
                int itemID = (int)tn.Tag;

                if (tn.ImageIndex == 2 || tn.ImageIndex == 2)
                {
                    OpenScheduleFile(itemID.ToString(), true);
                }

                if (tn.ImageIndex == 0)
                {
                    tn.Expand();
                }
            }
        }

        private void databaseTreeViewMenuDelete_Click(object sender, System.EventArgs e)
        {            
            deleteActionToolStripMenuItemClick();
        }

        /// <summary>
        /// Context-menu Rename. It starts label editing on the node under the last mouse-down
        /// point, but never on the root.
        /// </summary>
        private void databaseTreeViewMenuRename_Click(object sender, System.EventArgs e)
        {
            TreeNode tn = ScheduleTree.GetNodeAt(TimetableListClickOrgX, TimetableListClickOrgY);

            if (tn != null)
            {
                if (tn.ImageIndex != 4)
                {
                    tn.BeginEdit();
                }
            }
            
        }

        /// <summary>
        /// Saves the press point for the context-menu handlers. On a right click, it selects the
        /// node under the cursor, or clears the selection over empty space, so the menu and the
        /// selection refer to the same item.
        /// </summary>
        private void ScheduleTree_MouseDown(object sender, MouseEventArgs e)
        {
            
            TimetableListClickOrgX = e.X;
            TimetableListClickOrgY = e.Y;

            TreeNode tn = ScheduleTree.GetNodeAt(e.X, e.Y);

            if (e.Button == MouseButtons.Right)
            {
                ScheduleTree.SelectedNode = tn;
            }
        }

        /// <summary>
        /// The course list writes the same coordinate fields, so whichever control was pressed last
        /// decides what the context handlers hit-test.
        /// </summary>
        private void TimetableCourseList_MouseDown(object sender, MouseEventArgs e)
        {
            TimetableListClickOrgX = e.X;
            TimetableListClickOrgY = e.Y;
        }

        /// <summary>
        /// Shows the name, creation time and last-save time of a timetable, read fresh from the
        /// Schedules table. When no row is found, the name is empty and both times are the current
        /// time.
        /// </summary>
        private void databaseTreeViewMenuProperties_Click(object sender, EventArgs e)
        {
            TreeNode tn = ScheduleTree.GetNodeAt(TimetableListClickOrgX, TimetableListClickOrgY);
            if (tn != null)
            {
                int itemID = (int)tn.Tag;
                if (tn.ImageIndex == 2 || tn.ImageIndex == 2)
                {
                    DateTime dateCreated = DateTime.Now;
                    DateTime dateModified = DateTime.Now;
                    string selectedID = itemID.ToString();
                    string ItemName = "";

                    //get from the database
                    string connectionStr = oleDbConnection1.ConnectionString.ToString();
                    string strSelectScheduleGroup = "SELECT ScheduleName, DateCreated, DateModified FROM Schedules WHERE ID = ?";
                    OleDbConnection sqlConnectionSchedule = new OleDbConnection(connectionStr);
                    OleDbCommand sqlCommandSchedule = new OleDbCommand(strSelectScheduleGroup, sqlConnectionSchedule);
                    sqlCommandSchedule.Parameters.AddWithValue("?", itemID);
                    sqlConnectionSchedule.Open();
                    OleDbDataReader myReaderSchedule = sqlCommandSchedule.ExecuteReader();

                    while (myReaderSchedule.Read())
                    {
                        ItemName = myReaderSchedule.GetString(0);
                        dateCreated = myReaderSchedule.GetDateTime(1);
                        dateModified = myReaderSchedule.GetDateTime(2);
                    }

                    myReaderSchedule.Close();
                    sqlConnectionSchedule.Close();

                    System.Windows.Forms.MessageBox.Show("File Name:\t" + ItemName + "\nDate Created:\t" + dateCreated.ToLongDateString() +
                        " (" + dateCreated.ToLongTimeString() + ")" + "\nLast Saved:\t" + dateModified.ToLongDateString() + " (" + dateModified.ToLongTimeString() + ")");
                    
                }
            }
        }

        /// <summary>
        /// Same pattern as the other course-list context handlers: hit-test the last mouse-down
        /// point, take the clsSection from the item's Tag, act on the active child, then select the
        /// same section again. Matching by section rather than by the old item still works after
        /// the list has been refilled.
        /// </summary>
        private void sectionPropertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            clsSection temp;
            ListView selectedListView = TimetableCourseList;

            ListViewItem selectedItem = selectedListView.GetItemAt(TimetableListClickOrgX, TimetableListClickOrgY);

            if (selectedItem != null)
            {
                temp = (clsSection)selectedItem.Tag;
                frmSchedule activeDocument = (frmSchedule)this.ActiveMdiChild;
                    
                if (activeDocument != null)
                {
                    activeDocument.EditASection (temp);
                    reselectListViewItem(temp);
                }
            }
        }

        /// <summary>
        /// Clears the clicked section's slot assignment through the active child and then selects
        /// that section again.
        /// </summary>
        private void removeSectionSlotAssignmentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            clsSection temp;
            ListView selectedListView = TimetableCourseList;

            ListViewItem selectedItem = selectedListView.GetItemAt(TimetableListClickOrgX, TimetableListClickOrgY);

            if (selectedItem != null)
            {
                temp = (clsSection)selectedItem.Tag;
                frmSchedule activeDocument = (frmSchedule)this.ActiveMdiChild;

                if (activeDocument != null)
                {
                    activeDocument.RemoveSectionSlotAssignment(temp, true);
                    reselectListViewItem(temp);
                }
            }
        }

         /// <summary>
         /// Resets the lecturer preferences for every lecturer of the active child.
         /// </summary>
         private void menuItemResetLecturerPreference_Click(object sender, EventArgs e)
        {
            frmSchedule activeDocument = (frmSchedule)this.ActiveMdiChild;

            if (activeDocument != null)
            {
                activeDocument.resetLecturerPreferenceAll(true);
            }
        }

        /// <summary>
        /// Time-slot spread codes handed to the child: 0 ignore, 1 best effort, 2 mandatory,
        /// following the submenu order.
        /// </summary>
        private void menuItemTimeSpreadIgnore_Click(object sender, EventArgs e)
        {
            frmSchedule activeDocument = (frmSchedule)this.ActiveMdiChild;

            if (activeDocument != null)
            {
                activeDocument.setTimeSpreadPreference(0);
            }
        }

        private void menuItemTimeSpreadBestEffort_Click(object sender, EventArgs e)
        {
             frmSchedule activeDocument = (frmSchedule)this.ActiveMdiChild;

            if (activeDocument != null)
            {
                    activeDocument.setTimeSpreadPreference(1);
            }
        }

        private void menuItemTimeSpreadMandatory_Click(object sender, EventArgs e)
        {
             frmSchedule activeDocument = (frmSchedule)this.ActiveMdiChild;

            if (activeDocument != null)
            {
                    activeDocument.setTimeSpreadPreference(2);
            }
        }

        /// <summary>
        /// CSV export (type 1) and course-list export (type 2) share exportTimetableToCSV, which
        /// picks the file type from the export type.
        /// </summary>
        private void menuItemExportToCSV_Click(object sender, EventArgs e)
        {
            exportTimetableToCSV(1);
        }

        private void menuItemExportCourseList_Click(object sender, EventArgs e)
        {
            exportTimetableToCSV(2);
        }

        /// <summary>
        /// Two-step export. The configuration dialog chooses the columns, then a save dialog, named
        /// after the active child's caption, chooses the file. Type 1 writes .csv and any other
        /// type .TOut. The chosen file becomes exportSaveDirectory for the next dialog. Any
        /// exception, including one from the child's export, shows the CSV error.
        /// </summary>
        private void exportTimetableToCSV(int exportType)
        {
            try {
                frmCSVExport CSVConfig = new frmCSVExport(exportType);

                if (CSVConfig.ShowDialog() == DialogResult.OK)
                {
                    string fileName = "";
                    ArrayList exportList = new ArrayList(CSVConfig.result);

                    frmSchedule activeDocument = (frmSchedule)this.ActiveMdiChild;

                    if (activeDocument != null)
                    {
                        // exportSaveFileDialog is shared by every export, so each caller sets its
                        // own name, extension and filter, because the previous caller's settings
                        // persist.
                        exportSaveFileDialog.FileName = activeDocument.Text;

                        if (exportType == 1)
                        {
                            exportSaveFileDialog.DefaultExt = "csv";
                            exportSaveFileDialog.Filter = "CSV Export (*.csv)|";
                        }
                        else
                        {
                            exportSaveFileDialog.DefaultExt = "TOut";
                            exportSaveFileDialog.Filter = "Timetable Output (*.TOut)|";
                        }

                        exportSaveFileDialog.InitialDirectory = exportSaveDirectory;

                        if (exportSaveFileDialog.ShowDialog() == DialogResult.OK)
                        {
                            fileName = exportSaveFileDialog.FileName;
                            exportSaveDirectory = fileName;

                            activeDocument.customExport(fileName, exportList, CSVConfig.includeHeader, exportType, CSVConfig.groupSimilarCourse);
                        }
                    }
                }
            } catch {
                ErrorMessage(4);
            }
        }

        /// <summary>
        /// Print export. The options dialog is seeded with the active child's slot length, gap and
        /// breaks. The chosen content flags are written onto the child before the save dialog
        /// opens, so they stay set even if the file choice is cancelled. Any error shows the
        /// text-export message.
        /// </summary>
        private void menuItemExportToExcel_Click(object sender, EventArgs e)
        {

            try
            {
            
                string fileName = "";
                frmSchedule activeDocument = (frmSchedule)this.ActiveMdiChild;
                int durationPerSlot;
                int intervalBetweenSlot;

                if (activeDocument != null)
                {
                    durationPerSlot = activeDocument.GeneralData.DurationPerSlot;
                    intervalBetweenSlot = activeDocument.GeneralData.IntervalBetweenSlot;

                    frmExportExcel toExcel = new frmExportExcel(durationPerSlot, intervalBetweenSlot, 
                        activeDocument.GeneralData.theBreakTime);

                    if (toExcel.ShowDialog() == DialogResult.OK)
                    {
                        int exportFormat = toExcel.ExportFormat;
                        int exportType = toExcel.ExportType;
                        int timeFormat = toExcel.TimeFormat;
                        int timeGap = toExcel.TimeGap;
                        int timeSlotPosition = toExcel.TimeSlotPosition;
                        bool timeStructureFormat = toExcel.TimeStructureFormat;
                        bool includeUngroup = toExcel.IncludeUngroup;
                        bool organizeByGroup = toExcel.OrganizeByGroup;
                        bool includeSummary = toExcel.includeSummary;

                        activeDocument.excelIncludeCode = toExcel.CourseCode;
                        activeDocument.excelIncludeLecturer = toExcel.Lecturer;
                        activeDocument.excelIncludeCourseName = toExcel.CourseName;
                        activeDocument.excelIncludeSection = toExcel.SectionName;
                        activeDocument.excelIncludeGroup = toExcel.Batch;
                        activeDocument.excelIncludeClassType = toExcel.ClassType;


                        exportSaveFileDialog.FileName = activeDocument.Text;
                        exportSaveFileDialog.DefaultExt = "TOut";
                        exportSaveFileDialog.Filter = "Timetable Output (*.TOut)|";

                        exportSaveFileDialog.InitialDirectory = exportSaveDirectory;

                        if (exportSaveFileDialog.ShowDialog() == DialogResult.OK)
                        {
                            fileName = exportSaveFileDialog.FileName;
                            exportSaveDirectory = fileName;

                            activeDocument.ExportScheduleForPrinting(fileName, exportType, exportFormat, timeFormat,
                                timeGap, includeUngroup, organizeByGroup, timeSlotPosition, includeSummary, timeStructureFormat);
                        }
                    }
                }
            } catch {
                ErrorMessage(1);
            }

        }

        /// <summary>
        /// Exports the active child's data to a .TDat file. The dialog title set here persists on
        /// the shared dialog for later exports.
        /// </summary>
        private void menuItemExportTimetableFile_Click(object sender, EventArgs e)
        {

            try
            {
                
                string fileName = "";
                frmSchedule activeDocument = (frmSchedule)this.ActiveMdiChild;

                if (activeDocument != null)
                {
                    exportSaveFileDialog.FileName = activeDocument.Text;
                    exportSaveFileDialog.InitialDirectory = exportSaveDirectory;
                    exportSaveFileDialog.Title = "Export timetable data";
                    exportSaveFileDialog.DefaultExt = "TDat";
                    exportSaveFileDialog.Filter = "Timetable Data (*.TDat)|";

                    if (exportSaveFileDialog.ShowDialog() == DialogResult.OK)
                    {                        
                        fileName = exportSaveFileDialog.FileName;
                        exportSaveDirectory = fileName;
                        
                        activeDocument.ExportSchedule(fileName);
                    }
                }
            } catch {
                ErrorMessage(1);
            }
        }

        /// <summary>
        /// Imports a .TDat file into a new 'Untitled N' child. On success the child is synchronised
        /// with the database, shown, and can be saved right away through Save As. On failure it is
        /// closed after an error message. The counter and open-document count are raised before the
        /// result of the import is known.
        /// </summary>
        private void menuItemImport_Click(object sender, System.EventArgs e)
        {
            string fileName = "";
            importFileDialog.FileName = "";
            importFileDialog.InitialDirectory = exportSaveDirectory;

            if (importFileDialog.ShowDialog() == DialogResult.OK)
            {
                fileName = importFileDialog.FileName;
                exportSaveDirectory = fileName;

                frmSchedule newSchedule = new frmSchedule(this, "Untitled " + untitledNo, TimetableCourseList, SearchCourseList.Text, DateTime.Now, DateTime.Now, 1);
                untitledNo++;
                AddOpenDocument();

                bool check = newSchedule.ImportSchedule(fileName, false, -1, -1, "");
                if (check)
                {
                    newSchedule.synchronizeData();
                    newSchedule.Show();
                    int result = (int)MessageBox.Show("Would you like to save the newly imported timetable file?", "Import Timetable", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);                        
                    if (result == (int)DialogResult.Yes)
                    {
                        // Save As acts on the active child, which is the window just shown.
                        saveScheduleToWorkspace(true);
                    }
                    
                } else
                {
                    MessageBox.Show("An error occur when importing the data file. Please ensure that it is the correct data file or the file is not corrupted.", 
                        "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    newSchedule.Close();
                }
            }
        }

        /// <summary>
        /// Context-menu Export. It applies only to timetable nodes and copies the saved file
        /// without opening the timetable.
        /// </summary>
        private void databaseTreeViewMenuExport_Click(object sender, EventArgs e)
        {
            TreeNode tn = ScheduleTree.GetNodeAt(TimetableListClickOrgX, TimetableListClickOrgY);
            if (tn != null)
            {
                if (tn.ImageIndex == 2 || tn.ImageIndex == 2)
                {
                    string itemName = tn.Text;
                    int itemID = (int)tn.Tag;

                    exportScheduleFromWorkspace(itemName, itemID.ToString());
                }   
            }
        }

        /// <summary>
        /// Exports a saved timetable by copying Source/&lt;ID&gt;.src to the chosen path. The
        /// target is created and then deleted first, which throws before the copy if the location
        /// cannot be written. File.Copy overwrites an existing file. A missing source file makes
        /// File.Copy throw, and nothing in this method catches it.
        /// </summary>
        private void exportScheduleFromWorkspace(string itemName, string itemID)
        {
            string fileName = "";

            exportSaveFileDialog.FileName = itemName;
            exportSaveFileDialog.InitialDirectory = exportSaveDirectory;
            exportSaveFileDialog.Title = "Export timetable data";
            exportSaveFileDialog.DefaultExt = "TDat";
            exportSaveFileDialog.Filter = "Timetable Data (*.TDat)|";

            if (exportSaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                fileName = exportSaveFileDialog.FileName;
                exportSaveDirectory = fileName;

                string actualFileName = sourceFolder + itemID + ".src";
                using (File.Create(fileName)) { };
                File.Delete(fileName);
                File.Copy(actualFileName, fileName, true);

                MessageBox.Show("The file " + itemName + " has been successfully exported.", "Export Successful", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Web export. Options are seeded from the active child's slot settings, the content flags
        /// are written onto the child, and a destination folder is chosen. A font size of 0 passes
        /// the prefix 'x-' to the child and any other size passes an empty prefix. The menu item is
        /// hidden at start-up by hideExportToWebPage.
        /// </summary>
        private void menuItemExportWebsite_Click(object sender, EventArgs e)
        {
            string fileName = "";

            System.Collections.ArrayList setup;
            frmSchedule activeDocument = (frmSchedule)this.ActiveMdiChild;

            if (activeDocument != null)
            {
                int durationPerSlot = activeDocument.GeneralData.DurationPerSlot;
                int intervalBetweenSlot = activeDocument.GeneralData.IntervalBetweenSlot;

                frmExportWeb toExportWeb = new frmExportWeb(durationPerSlot, intervalBetweenSlot, activeDocument.GeneralData.theBreakTime);

                if (toExportWeb.ShowDialog() == DialogResult.OK)
                {
                    setup = new ArrayList(toExportWeb.exportType);

                    int timeFormat = toExportWeb.TimeFormat;
                    int timeGap = toExportWeb.TimeGap;
                    bool timeStructureFormat = toExportWeb.TimeStructureFormat;
                    bool includeSummary = toExportWeb.includeSummary;

                    activeDocument.excelIncludeCode = toExportWeb.CourseCode;
                    activeDocument.excelIncludeLecturer = toExportWeb.Lecturer;
                    activeDocument.excelIncludeCourseName = toExportWeb.CourseName;
                    activeDocument.excelIncludeSection = toExportWeb.SectionName;
                    activeDocument.excelIncludeGroup = toExportWeb.Batch;
                    activeDocument.excelIncludeClassType = toExportWeb.ClassType;


                    folderBrowserDialog.SelectedPath = exportSaveDirectory;

                    String pre;

                    if (toExportWeb.fontSize == 0)
                    {
                        pre = "x-";
                    }
                    else
                    {
                        pre = "";
                    }

                    if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                    {
                        fileName = folderBrowserDialog.SelectedPath;
                        exportSaveDirectory = fileName;

                        activeDocument.ExportScheduleToWeb(fileName, timeFormat, timeGap, includeSummary, timeStructureFormat, setup, pre);
                    }
                }
            }
        }

        /// <summary>
        /// Exports the lecturer list to a .TOut file whose default name is the child's caption plus
        /// ' - Lecturer List'.
        /// </summary>
        private void menuItemExportLacturerList_Click(object sender, EventArgs e)
        {
            try
            {

                string fileName = "";
                frmSchedule activeDocument = (frmSchedule)this.ActiveMdiChild;

                if (activeDocument != null)
                {
                    exportSaveFileDialog.FileName = activeDocument.Text + " - Lecturer List";
                    exportSaveFileDialog.InitialDirectory = exportSaveDirectory;
                    exportSaveFileDialog.DefaultExt = "TOut";
                    exportSaveFileDialog.Filter = "Timetable Output (*.TOut)|";

                    if (exportSaveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        fileName = exportSaveFileDialog.FileName;
                        exportSaveDirectory = fileName;

                        activeDocument.ExportLecturerToText(fileName);
                    }
                }
            } catch
            {
                ErrorMessage(1);
            }
        }

        /// <summary>
        /// ExcludeAllSections(true) excludes every section and (false) includes every section.
        /// HideAllSections below uses the same true/false pattern for hiding.
        /// </summary>
        private void selectAllAndExcludeMenuItem_Click(object sender, EventArgs e)
        {
            frmSchedule activeDocument = (frmSchedule)this.ActiveMdiChild;

            if (activeDocument != null)
            {
                activeDocument.ExcludeAllSections(true);
            }
        }

        private void selectAllAndIncludeMenuItem_Click(object sender, EventArgs e)
        {
            frmSchedule activeDocument = (frmSchedule)this.ActiveMdiChild;

            if (activeDocument != null)
            {
                activeDocument.ExcludeAllSections(false);
            }
        }

        private void setHideMenuItem_Click(object sender, EventArgs e)
        {
            frmSchedule activeDocument = (frmSchedule)this.ActiveMdiChild;

            if (activeDocument != null)
            {
                activeDocument.HideAllSections(true);
            }
        }

        private void setVisibleMenuItem_Click(object sender, EventArgs e)
        {
            frmSchedule activeDocument = (frmSchedule)this.ActiveMdiChild;

            if (activeDocument != null)
            {
                activeDocument.HideAllSections(false);
            }
        }

        /// <summary>
        /// The three Hide/Show items open the active child's own selection of lecturers, rooms or
        /// course groups.
        /// </summary>
        private void hideShowFewLecturerMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            frmSchedule activeDocument = (frmSchedule)this.ActiveMdiChild;

            if (activeDocument != null)
            {
                activeDocument.hideShowFewLecturers();
            }
        }

        private void hideShowFewRoomsMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            frmSchedule activeDocument = (frmSchedule)this.ActiveMdiChild;

            if (activeDocument != null)
            {
                activeDocument.hideShowFewRooms();
            }
        }

        private void hideShowCourseGroupsMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            frmSchedule activeDocument = (frmSchedule)this.ActiveMdiChild;

            if (activeDocument != null)
            {
                activeDocument.hideShowFewCourseGroups();
            }
        }


        /// <summary>
        /// Returns whether any RoomType row has exactly this name. Only the first row is read.
        /// </summary>
        private bool checkRoomType(string typeInputed)
        {
            bool returnValue;
 
            string connectionStr = oleDbConnection1.ConnectionString.ToString();
            string strQuery = "";
            strQuery = "SELECT TypeID FROM RoomType WHERE RoomType = ?";
                        
            OleDbConnection conn = new OleDbConnection(connectionStr);
            OleDbCommand cmd = new OleDbCommand(strQuery, conn);
            cmd.Parameters.AddWithValue("?", typeInputed);
            conn.Open();
            OleDbDataReader myRd = cmd.ExecuteReader();

            if (myRd.Read())
            {
                returnValue = true;
            }
            else
            {
                returnValue = false;
            }

            conn.Close();

            return returnValue;

        }

        /// <summary>
        /// Inserts the '-Any Type-' room type when checkRoomType finds no such row. It is called
        /// once from the constructor.
        /// </summary>
        private void addDefaultRoomType()
        {

            string anyType = "-Any Type-";


            if (!checkRoomType(anyType))
            {

                string connectionStr = oleDbConnection1.ConnectionString.ToString();
                string strQuery = "";
                strQuery = "INSERT INTO RoomType (RoomType) VALUES(?)";

                OleDbConnection conn = new OleDbConnection(connectionStr);
                OleDbCommand cmd = new OleDbCommand(strQuery, conn);
                cmd.Parameters.AddWithValue("?", anyType);

                conn.Open();
                cmd.ExecuteScalar();
                conn.Close();
            }

        }

        private void menuItemGenerateSchedule_Click(object sender, EventArgs e)
        {
            generateScheduleOption();
        }

        /// <summary>
        /// When clsVar.isSpring is 1, this disables the CSV export, lecturer preferences and
        /// slot-removal items and appends clsVar.fullVersionText to their captions. It also appends
        /// that text to Paste (Merge) and changes the window title. Paste (Merge) is not disabled
        /// here because doCopy enables it only when clsVar.isSpring is not 1.
        /// </summary>
        private void checkWorkgroup()
        {
            if (clsVar.isSpring == 1)
            {
                menuItemExportCSV.Enabled = false;
                menuItemExportCSV.Text = menuItemExportCSV.Text + clsVar.fullVersionText;

                menuItem81.Text = menuItem81.Text + clsVar.fullVersionText;

                menuItemLecturerPreferenceConfiguration.Enabled = false;
                menuItemLecturerPreferenceConfiguration.Text = menuItemLecturerPreferenceConfiguration.Text + clsVar.fullVersionText;

                removeSectionSlotAssignmentToolStripMenuItem.Enabled = false;
                removeSectionSlotAssignmentToolStripMenuItem.Text = removeSectionSlotAssignmentToolStripMenuItem.Text + clsVar.fullVersionText;

                this.Text = "Timetable Plus Spring Lite";
            } 
        }

        /// <summary>
        /// Slot-wide changes ask for confirmation first because they affect every slot of the
        /// active child.
        /// </summary>
        private void menuItemExcludeAllSlot_Click(object sender, EventArgs e)
        {
            frmSchedule activeObj = (frmSchedule)this.ActiveMdiChild;
			if (activeObj != null)
			{
                int buttonPressed;
                buttonPressed = (int)MessageBox.Show("Are you sure you want to exclude all the slots?", "Exclude All Slots", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                if(buttonPressed == (int)DialogResult.Yes) 
                {			
				    activeObj.ExcludeAllSlots();
                }
            }
        }

        private void menuItemIncludeAllSlots_Click(object sender, EventArgs e)
        {
            frmSchedule activeObj = (frmSchedule)this.ActiveMdiChild;
			if (activeObj != null)
			{
                int buttonPressed;
                buttonPressed = (int)MessageBox.Show("Are you sure you want to include all the slots?", "Include All Slots", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                if(buttonPressed == (int)DialogResult.Yes) 
                {			
				    activeObj.IncludeAllSlots();
                }
            }
        }

        /// <summary>
        /// IncludeDaySlots(true) includes the day's slots, and
        /// buttonExcludeAllToolStripMenuItem_Click uses IncludeDaySlots(false) to exclude them.
        /// </summary>
        private void menuItemIncludeAllInDay_Click(object sender, EventArgs e)
        {
            frmSchedule activeObj = (frmSchedule)this.ActiveMdiChild;
			if (activeObj != null)
			{
                int buttonPressed;
                buttonPressed = (int)MessageBox.Show("Are you sure you want to include all the slots in the day?", "Include All Slots in the Day", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                if(buttonPressed == (int)DialogResult.Yes) 
                {			
				    activeObj.IncludeDaySlots(true);
                }
            }
        }

        /// <summary>
        /// Unlocks the clicked section and refreshes the list so its lock state is current before
        /// the section is selected again.
        /// </summary>
        private void menuItemUnlock_Click(object sender, EventArgs e)
        {
            clsSection temp;
            ListView selectedListView = TimetableCourseList;

            ListViewItem selectedItem = selectedListView.GetItemAt(TimetableListClickOrgX, TimetableListClickOrgY);

            if (selectedItem != null)
            {
                temp = (clsSection)selectedItem.Tag;
                frmSchedule activeDocument = (frmSchedule)this.ActiveMdiChild;

                if (activeDocument != null)
                {
                    activeDocument.LockSectionContainer(temp, false);
                    activeDocument.ShowContainerCourseList();
                    reselectListViewItem(temp);
                }
            }
        }

        /// <summary>
        /// Same as unlocking, but locks. Here the reselect runs even when no child is active.
        /// </summary>
        private void lockCourseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            clsSection temp;
            ListView selectedListView = TimetableCourseList;

            ListViewItem selectedItem = selectedListView.GetItemAt(TimetableListClickOrgX, TimetableListClickOrgY);

            if (selectedItem != null)
            {
                temp = (clsSection)selectedItem.Tag;
                frmSchedule activeDocument = (frmSchedule)this.ActiveMdiChild;

                if (activeDocument != null)
                {
                    activeDocument.LockSectionContainer(temp, true);
                    activeDocument.ShowContainerCourseList();
                }
                reselectListViewItem(temp);
            }
        }

        /// <summary>
        /// Excludes the clicked section from scheduling in the active child, then selects it again.
        /// </summary>
        private void excludeSectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            clsSection temp;
            ListView selectedListView = TimetableCourseList;

            ListViewItem selectedItem = selectedListView.GetItemAt(TimetableListClickOrgX, TimetableListClickOrgY);

            if (selectedItem != null)
            {
                temp = (clsSection)selectedItem.Tag;
                frmSchedule activeDocument = (frmSchedule)this.ActiveMdiChild;

                if (activeDocument != null)
                {
                    activeDocument.setExcludeSection(temp, true);
                    reselectListViewItem(temp);
                }
            }
        }

        /// <summary>
        /// Includes the clicked section again, the counterpart of
        /// excludeSectionToolStripMenuItem_Click.
        /// </summary>
        private void includeSectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            clsSection temp;
            ListView selectedListView = TimetableCourseList;

            ListViewItem selectedItem = selectedListView.GetItemAt(TimetableListClickOrgX, TimetableListClickOrgY);

            if (selectedItem != null)
            {
                temp = (clsSection)selectedItem.Tag;
                frmSchedule activeDocument = (frmSchedule)this.ActiveMdiChild;

                if (activeDocument != null)
                {
                    activeDocument.setExcludeSection(temp, false);                    
                    reselectListViewItem(temp);
                }
            }
        }

        #region HIGHLIGHT SECTION

        /// <summary>
        /// Applies one highlight code to every section currently listed, which depends on the
        /// status filter. Codes used by the handlers below: 0 none, then 5 orange, 6 blue, 7 green,
        /// 8 yellow, 9 pink, 10 brown, 11 purple.
        /// </summary>
        private void highlightAllSections(int typeOfColor)
        {
            clsSection temp;
            ListView selectedListView = TimetableCourseList;
            ListViewItem selectedItem;
            int index;

            frmSchedule activeDocument = (frmSchedule)this.ActiveMdiChild;

            if (activeDocument != null)
            {
                for (index = 0; index < selectedListView.Items.Count; index++)
                {
                    selectedItem = selectedListView.Items[index];
                    temp = (clsSection)selectedItem.Tag;
                    activeDocument.HighLightSection(temp, typeOfColor);
                }
            }
        }

        private void menuItemHighlightAllNone_Click(object sender, EventArgs e)
        {
            highlightAllSections(0);
        }

        private void menuItemHighlightAllOrange_Click(object sender, EventArgs e)
        {
            highlightAllSections(5);
        }

        private void menuItemHighlightAllBlue_Click(object sender, EventArgs e)
        {
            highlightAllSections(6);
        }

        private void menuItemHighlightAllGreen_Click(object sender, EventArgs e)
        {
            highlightAllSections(7);
        }

        private void menuItemHighlightAllYellow_Click(object sender, EventArgs e)
        {
            highlightAllSections(8);
        }

        private void menuItemHighlightAllPink_Click(object sender, EventArgs e)
        {
            highlightAllSections(9);
        }

        private void menuItemHighlightAllBrown_Click(object sender, EventArgs e)
        {
            highlightAllSections(10);
        }

        private void menuItemHighlightAllPurple_Click(object sender, EventArgs e)
        {
            highlightAllSections(11);
        }

        private void menuItemHighlightOrange_Click(object sender, EventArgs e)
        {
            updateHighlightSection(5);
        }

        private void menuItemHighlightBlue_Click(object sender, EventArgs e)
        {
            updateHighlightSection(6);
        }

        private void menuItemHighlightGreen_Click(object sender, EventArgs e)
        {
            updateHighlightSection(7);
        }

        private void menuItemHighlightYellow_Click(object sender, EventArgs e)
        {
            updateHighlightSection(8);
        }

        private void menuItemHighlightPink_Click(object sender, EventArgs e)
        {
            updateHighlightSection(9);
        }

        private void menuItemHighlightBrown_Click(object sender, EventArgs e)
        {
            updateHighlightSection(10);
        }

        private void menuItemHighlightPurple_Click(object sender, EventArgs e)
        {
            updateHighlightSection(11);
        }

        private void noneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            updateHighlightSection(0);
        }

        /// <summary>
        /// Asks the active child to show the clicked section in its own tree.
        /// </summary>
        private void locateItemAtTreeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            clsSection temp;
            ListView selectedListView = TimetableCourseList;

            ListViewItem selectedItem = selectedListView.GetItemAt(TimetableListClickOrgX, TimetableListClickOrgY);

            if (selectedItem != null)
            {
                temp = (clsSection)selectedItem.Tag;
                frmSchedule activeDocument = (frmSchedule)this.ActiveMdiChild;

                if (activeDocument != null)
                {
                    activeDocument.locateItemAtTree(temp);
                }
            }
        }

        /// <summary>
        /// Highlights only the section under the last mouse-down point in the list.
        /// </summary>
        private void updateHighlightSection(int typeOfColor)
        {
            clsSection temp;
            ListView selectedListView = TimetableCourseList;
            ListViewItem selectedItem;

            selectedItem = selectedListView.GetItemAt(TimetableListClickOrgX, TimetableListClickOrgY);

            if (selectedItem != null)
            {
                temp = (clsSection)selectedItem.Tag;
                frmSchedule activeDocument = (frmSchedule)this.ActiveMdiChild;

                if (activeDocument != null)
                {
                    activeDocument.HighLightSection(temp, typeOfColor);
                }
            }
        }

        #endregion

        /// <summary>
        /// Shows the active child's information view for the clicked section.
        /// </summary>
        private void showInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            clsSection temp;
            ListView selectedListView = TimetableCourseList;

            ListViewItem selectedItem = selectedListView.GetItemAt(TimetableListClickOrgX, TimetableListClickOrgY);

            if (selectedItem != null)
            {
                temp = (clsSection)selectedItem.Tag;
                frmSchedule activeDocument = (frmSchedule)this.ActiveMdiChild;

                if (activeDocument != null)
                {
                    activeDocument.displaySectionInfo(temp);
                }
            }
        }

        /// <summary>
        /// Double-click on the list. It finds the selected item (MultiSelect is off, so at most
        /// one), opens the class editor in the active child keyed by course code plus section name,
        /// then selects and scrolls to that section. The placeholder item belongs to no list, so
        /// its Index is -1, which is how 'nothing selected' is detected.
        /// </summary>
        private void importedCourseListClickedForDetails(object sender, EventArgs e)
        {
            int index = 0;
            int NumberOfImportedCourse = TimetableCourseList.Items.Count;
            ListViewItem selectedItem = new ListViewItem("");

            for (; index < NumberOfImportedCourse; index++)
            {
                if (TimetableCourseList.Items[index].Selected == true)
                {
                    selectedItem = TimetableCourseList.Items[index];
                    break;
                }
            }

            if (selectedItem.Index != -1)
            {
                
                clsSection tempSec = (clsSection)selectedItem.Tag;
                // The key is the two strings joined with no separator, e.g. course code 'ABC1'
                // with section '2' gives 'ABC12'.
                string sourceCode = tempSec.CourseCode + tempSec.sectionName;

                frmSchedule activeObj = (frmSchedule)this.ActiveMdiChild;
                if (activeObj != null)
                {
                    activeObj.EditClass(sourceCode, false);
                    searchClass(tempSec);    
                }
            }

        }

        /// <summary>
        /// Selects, scrolls to and focuses the list item whose Tag equals this section under ==.
        /// The first match wins.
        /// </summary>
        private void searchClass(clsSection sec)
        {
            int index = 0;

            for (index = 0; index < TimetableCourseList.Items.Count; index++)
            {
                ListViewItem temp = TimetableCourseList.Items[index];
                clsSection tempSec = (clsSection)temp.Tag;

                if (tempSec == sec)
                {
                    temp.Selected = true;
                    temp.EnsureVisible();
                    TimetableCourseList.Focus();
                    break;
                }

            }
        }

        /// <summary>
        /// Space shows section info for the selected item, using the same placeholder test as the
        /// double-click handler.
        /// </summary>
        private void importedCourseListKeyPressed(object sendder, KeyEventArgs e)
        {
            if (e.KeyCode.Equals(Keys.Space))
            {
                int index = 0;
                int NumberOfImportedCourse = TimetableCourseList.Items.Count;
                ListViewItem selectedItem = new ListViewItem("");

                for (; index < NumberOfImportedCourse; index++)
                {
                    if (TimetableCourseList.Items[index].Selected == true)
                    {
                        selectedItem = TimetableCourseList.Items[index];
                        break;
                    }
                }

                if (selectedItem.Index != -1)
                {

                    clsSection tempSec = (clsSection)selectedItem.Tag;

                    frmSchedule activeObj = (frmSchedule)this.ActiveMdiChild;
                    if (activeObj != null)
                    {
                        activeObj.displaySectionInfo(tempSec);
                    }
                    
                }
            }
        }

        /// <summary>
        /// Clears every highlight in the active child and marks the child dirty.
        /// </summary>
        private void clearAllHlightMenuItem_Click(object sender, EventArgs e)
        {
            frmSchedule activeObj = (frmSchedule)this.ActiveMdiChild;

            if (activeObj != null)
            {
                activeObj.ClearHighLight();
                activeObj.MakeDirty();
            }
        }

        /// <summary>
        /// Recolours tn and all its descendants. doCopy marks the copied tree blue, and undoCopy
        /// sets it back to black.
        /// </summary>
        private void changeTreeColor(TreeNode tn, Color changeColor)
        {

            if (tn != null)
            {
                tn.ForeColor = changeColor;

                if (tn.Nodes.Count > 0)
                {
                    changeTreeColorActualChild(tn.Nodes[0], changeColor);
                }

            }

        }

        /// <summary>
        /// Walks a sibling chain with NextNode and recurses into each node's first child, so
        /// together with changeTreeColor it covers the whole subtree.
        /// </summary>
        private void changeTreeColorActualChild(TreeNode tn, Color changeColor)
        {

            for (; tn != null; tn = tn.NextNode)
            {

                tn.ForeColor = changeColor;

                if (tn.Nodes.Count > 0)
                {
                    changeTreeColorActualChild(tn.Nodes[0], changeColor);
                }

            }
        }

        private void copyToolStripMenuItemClick(object sender, EventArgs e)
        {
            doCopy();
        }

        /// <summary>
        /// With a copy set, pastes the shared copy into the active child after a structure check.
        /// Otherwise the active child pastes from its own state through doPaste(-1).
        /// </summary>
        public void doPaste()
        {
            if (this.copySet)
            {
                doPasteFromCopyArea();
            }
            else
            {
                doPasteFromContainer();
            }
        }

        /// <summary>
        /// Merge-paste of the shared copy into a different child. It is refused for the child the
        /// copy came from and when verifyStructure finds a different layout, and does nothing when
        /// no copy is set.
        /// </summary>
        public void doPasteSpecial()
        {
            if (this.copySet)
            {
                frmSchedule activeWindow = (frmSchedule)this.ActiveMdiChild;

                if (activeWindow != null)
                {
                    if (copiedDocument == activeWindow)
                    {
                        MessageBox.Show("You cannot perform paste (merge) on the same document.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    else
                    {
                        if (!verifyStructure(activeWindow, copiedDocument))
                        {
                            MessageBox.Show("You cannot perform merging operation at the destination because the destination timetable has different timetable structure than then copied timetable.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }

                    if (copyClipboard != null)
                    {
                        activeWindow.doPasteSpecialFromCopy(copyClipboard);
                    }
                }
            }
        }

        private void pasteFromTable(object sender, EventArgs e)
        {
            doPaste();
        }

        private void pasteSpecialMenuItemClick(object sender, EventArgs e)
        {
            doPasteSpecial();
        }


        /// <summary>
        /// Two timetables match when start and end times, slot length, gap, custom mode and the
        /// lecturer slot-conflict setting are equal. Without custom mode the seven DayToInclude
        /// flags must match, and with it the date range and each CustomDateCheck flag. Break times
        /// and rooms must have equal counts, and every source break and room name must exist in the
        /// destination, so their order does not matter.
        /// </summary>
        private Boolean verifyStructure(frmSchedule sourceSchedule, frmSchedule destinationSchedule)
        {
            if (sourceSchedule.GeneralData.StartTime != destinationSchedule.GeneralData.StartTime)
            {
                return false;
            }

            if (sourceSchedule.GeneralData.EndTime != destinationSchedule.GeneralData.EndTime)
            {
                return false;
            }

            if (sourceSchedule.GeneralData.DurationPerSlot != destinationSchedule.GeneralData.DurationPerSlot)
            {
                return false;
            }

            if (sourceSchedule.GeneralData.IntervalBetweenSlot != destinationSchedule.GeneralData.IntervalBetweenSlot)
            {
                return false;
            }

            if (sourceSchedule.GeneralData.IsCustom != destinationSchedule.GeneralData.IsCustom)
            {
                return false;
            }

            if (sourceSchedule.GeneralData.LecturerTimeSlotConflict != destinationSchedule.GeneralData.LecturerTimeSlotConflict)
            {
                return false;
            }

            int count;

            if (!sourceSchedule.GeneralData.IsCustom)
            {
                // Seven entries, compared by position.
                for (count = 0; count < 7; count++)
                {
                    if (sourceSchedule.GeneralData.DayToInclude[count] != destinationSchedule.GeneralData.DayToInclude[count])
                    {
                        return false;
                    }
                }
            }
            else
            {
                if (sourceSchedule.GeneralData.CustomFrom != destinationSchedule.GeneralData.CustomFrom)
                {
                    return false;
                }

                if (sourceSchedule.GeneralData.CustomTo != destinationSchedule.GeneralData.CustomTo)
                {
                    return false;
                }

                if (sourceSchedule.GeneralData.CustomDateCheck.Count!=destinationSchedule.GeneralData.CustomDateCheck.Count)
                {
                    return false;
                }

                for (count = 0; count < sourceSchedule.GeneralData.CustomDateCheck.Count; count++)
                {
                    if ((bool)sourceSchedule.GeneralData.CustomDateCheck[count] != (bool)destinationSchedule.GeneralData.CustomDateCheck[count])
                    {
                        return false;
                    }
                }
            }

            if (sourceSchedule.GeneralData.theBreakTime.Count != destinationSchedule.GeneralData.theBreakTime.Count)
            {
                return false;
            }

            for (count = 0; count < sourceSchedule.GeneralData.theBreakTime.Count; count++)
            {
                if (!destinationSchedule.GeneralData.verifyExist(sourceSchedule.GeneralData.getBreakTime(count)))
                {
                    return false;
                }
            }

            if (sourceSchedule.roomList.TotalRoom() != destinationSchedule.roomList.TotalRoom())
            {
                return false;
            }

            for (count = 0; count < sourceSchedule.roomList.TotalRoom(); count++)
            {
                clsRoom roomSource = sourceSchedule.roomList.GetRoom(count);
                if (!destinationSchedule.verifyRoomExist(roomSource.getRoomText()))
                {
                    return false;
                }
            }

            return true;

        }

        /// <summary>
        /// copiedDocument must still be set. undoCopy clears it together with copyClipboard and
        /// copySet.
        /// </summary>
        private void doPasteFromCopyArea()
        {
            frmSchedule activeWindow = (frmSchedule)this.ActiveMdiChild;

            if (activeWindow != null)
            {
                if (!verifyStructure(activeWindow, copiedDocument))
                {
                    MessageBox.Show("You cannot paste at the destination because the destination timetable has different timetable structure than then copied timetable.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (copyClipboard != null)
                {
                    activeWindow.doPasteFromCopy(copyClipboard);
                }
            }
        }

        /// <summary>
        /// With nothing copied here, the active child pastes from its own state.
        /// </summary>
        private void doPasteFromContainer()
        {
            frmSchedule activeWindow = (frmSchedule)this.ActiveMdiChild;
            if (activeWindow != null)
            {
                activeWindow.doPaste(-1);
            }
        }

        /// <summary>
        /// Starts a new copy. Every open child first undoes any pending cut, the previous copy's
        /// blue marking is removed, and then the active child's selection is copied. Only a
        /// non-null copy enables Paste, and also Paste (Merge) when clsVar.isSpring is not 1, and
        /// its tree is marked blue.
        /// </summary>
        public void doCopy()
        {
            for (int i = 0; i < NumOpenDocument; i++)
            {
                frmSchedule frmObj = (frmSchedule)this.MdiChildren[i];
                frmObj.undoCut();
            }

            undoCopy();

            frmSchedule activeWindow = (frmSchedule)this.ActiveMdiChild;

            if (activeWindow != null)
            {
                copyClipboard = activeWindow.doCopy();
                if (copyClipboard != null)
                {
                    copiedDocument = activeWindow;
                    copySet = true;
                    menuItem68.Enabled = true;

                    if (clsVar.isSpring != 1)
                    {
                        menuItem81.Enabled = true;
                    }

                    changeTreeColor(copyClipboard, Color.Blue);
                }
            }
        }

        /// <summary>
        /// Clears the shared copy and its blue marking and disables both paste items. It behaves
        /// the same when nothing was copied.
        /// </summary>
        public void undoCopy()
        {
            if (copyClipboard != null)
            {
                changeTreeColor(copyClipboard, Color.Black);
            }
            copyClipboard = null;

            copiedDocument = null;

            copySet = false;
            menuItem68.Enabled = false;
            menuItem81.Enabled = false;
        }

		private void doFind(object sender, EventArgs e)
		{
			frmSchedule activeWindow = (frmSchedule)this.ActiveMdiChild;

			if (activeWindow != null)
			{
                activeWindow.FindCourse();
			}
		}

        #region User Guide
        /// <summary>
        /// Both Help items open the same address in the default browser. A failure to launch is
        /// shown in a message box instead of being thrown.
        /// </summary>
        private void menuItemUserGuide_Click(object sender, System.EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.product-site.example");
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Unable to open the requested url.",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void menuItemTimetablerPlusSite_Click(object sender, System.EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.product-site.example");
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Unable to open the requested url.",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        /// <summary>
        /// LockAllCourses and LockDayCourses take true to lock and false to unlock, for all
        /// scheduled sections or only those in the selected day.
        /// </summary>
        private void menuItemLockAll_Click(object sender, EventArgs e)
        {
             frmSchedule activeDocument = (frmSchedule)this.ActiveMdiChild;

            if (activeDocument != null)
            {
                activeDocument.LockAllCourses(true);
            }
        }

        private void menuItemUnlockAll_Click(object sender, EventArgs e)
        {
            frmSchedule activeDocument = (frmSchedule)this.ActiveMdiChild;

            if (activeDocument != null)
            {
                activeDocument.LockAllCourses(false);
            }
        }

        private void menuItemLockAllInDay_Click(object sender, EventArgs e)
        {
            frmSchedule activeDocument = (frmSchedule)this.ActiveMdiChild;

            if (activeDocument != null)
            {
                activeDocument.LockDayCourses(true);
            }
        }

        private void menuItemUnlockAllInDay_Click(object sender, EventArgs e)
        {
            frmSchedule activeDocument = (frmSchedule)this.ActiveMdiChild;

            if (activeDocument != null)
            {
                activeDocument.LockDayCourses(false);
            }
        }

        private void excludeIncludeSlotToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSchedule activeObj = (frmSchedule)this.ActiveMdiChild;
            if (activeObj != null)
            {
                activeObj.customExcludeSlot();
            }
        }

        /// <summary>
        /// Excluding the day's slots is IncludeDaySlots(false), the counterpart of
        /// menuItemIncludeAllInDay_Click.
        /// </summary>
        private void buttonExcludeAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSchedule activeObj = (frmSchedule)this.ActiveMdiChild;
            if (activeObj != null)
            {
                int buttonPressed;
                buttonPressed = (int)MessageBox.Show("Are you sure you want to exclude all the slots in the day?", "Exclude All Slots in the Day", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                if (buttonPressed == (int)DialogResult.Yes)
                {
                    activeObj.IncludeDaySlots(false);
                }
            
            }
        }

        /// <summary>
        /// Selects the first list item whose Tag is the given section and focuses the list so the
        /// selection shows. When none matches, only the focus changes.
        /// </summary>
        private void reselectListViewItem(clsSection whichSec)
        {
            for (int index = 0; index < TimetableCourseList.Items.Count; index++)
            {
                clsSection temp = (clsSection)TimetableCourseList.Items[index].Tag;
                if (temp == whichSec)
                {
                    TimetableCourseList.Items[index].Selected = true;
                    break;
                }
            }

            TimetableCourseList.Focus();
        }
    }
}
