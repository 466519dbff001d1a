/*
 * Edits the constraints of one scheduling group in a modal dialog. The constructor fills the day,
 * gap and specific-slot controls, and frmSetConstraint_Load copies the group's settings into the
 * controls. Each control event then writes its choice into the scratch group tempGroup. The
 * group's constraint fields are written only in OKBtn_Click, which validates, copies tempGroup and
 * the list contents back, and re-derives each descendant's constraints. A parent group's settings
 * disable options that would contradict it, and the specific-slot list keeps each day's rows
 * together, naming the day only on its first row.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace Scheduler
{
	
	
	public class frmSetConstraint : System.Windows.Forms.Form
    {
        #region Declaring...

        private System.Windows.Forms.Button OKBtn;
		private System.Windows.Forms.Button CancelBtn;
		private System.Windows.Forms.GroupBox TimeSlotGroup;
		private System.Windows.Forms.RadioButton TimeSlotConstraint2;
		private System.Windows.Forms.GroupBox SpecificTimeGroup;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox SpecificSlot;
		private System.Windows.Forms.ComboBox SpecificDay;
		private System.Windows.Forms.GroupBox RoomConstraintGroup;
		private System.Windows.Forms.RadioButton RoomConstraint2;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// Room list that getTheRoom walks by index, through TotalRoom and GetRoom, when the parent
		/// does not restrict the rooms.
		/// </summary>
		private clsRoomList theRoom;
		/// <summary>
		/// One entry per day, indexed like SpecificDay and cast to ListView. Its columns from index
		/// 1 on are that day's time slots, and column 0 stands for the whole day, offered as "All
		/// Slots".
		/// </summary>
		private System.Collections.ArrayList theControl;
		private System.Windows.Forms.GroupBox SpecificRoomGroup;
		/// <summary>
		/// Group being edited; its constraint fields are written only in OKBtn_Click, from
		/// tempGroup and the list contents.
		/// </summary>
		private clsGroup theGroup;
		/// <summary>
		/// Scratch copy filled by the control events and by Load; OKBtn_Click copies it into
		/// theGroup, so nothing reaches the group's constraints before OK.
		/// </summary>
		private clsGroup tempGroup;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.ListBox theSpecificRoom;
		private System.Windows.Forms.Label groupRoomLbl;
		private System.Windows.Forms.ListBox theSpecificRoomAdded;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Button button4;
		private System.Windows.Forms.CheckBox SpecificRoom;
		private System.Windows.Forms.CheckBox SpecificTime;
		private System.Windows.Forms.ColumnHeader Day;
		private System.Windows.Forms.ColumnHeader Slot;
		private System.Windows.Forms.Button button5;
		private System.Windows.Forms.ListView SpecificSlotList;
		private System.Windows.Forms.CheckBox CapacityConstraint;
        private System.Windows.Forms.RadioButton ScheduleMode0;
        private System.Windows.Forms.RadioButton ScheduleMode1;
        private System.Windows.Forms.RadioButton ScheduleMode2;
        private System.Windows.Forms.RadioButton ScheduleMode3;
		private System.Windows.Forms.Button AddBtn;
		private System.Windows.Forms.GroupBox ScheduleModeGroup;
		private System.Windows.Forms.GroupBox TimeConstraintGroup;
		private System.Windows.Forms.GroupBox RoomGroup;
		private System.Windows.Forms.GroupBox OrderGroup;
		private System.Windows.Forms.Button button6;
		private System.Windows.Forms.Button button7;
		private System.Windows.Forms.Button button8;
		private System.Windows.Forms.Button button9;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.ListBox OrderList;
		private System.Windows.Forms.ListBox AvailableCoursesList;
		private System.Windows.Forms.Button button10;
		private System.Windows.Forms.Button button11;
		private System.Windows.Forms.RadioButton TimeSlotConstraint1;
		private System.Windows.Forms.RadioButton TimeSlotConstraint4;
		private System.Windows.Forms.RadioButton TimeSlotConstraint3;
		private System.Windows.Forms.RadioButton TimeSlotConstraint0;
		private System.Windows.Forms.CheckBox Adjacent;
		private System.Windows.Forms.Label PenaltyLbl;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.CheckBox SpecificTimeCheck;
		private System.Windows.Forms.CheckBox TimeCheck;
		private System.Windows.Forms.CheckBox SpecificRoomCheck;
		private System.Windows.Forms.CheckBox OrderCheck;
		private System.Windows.Forms.ComboBox GapBetweenCourses;
		private System.Windows.Forms.RadioButton RoomConstraint3;
		private System.Windows.Forms.CheckBox TimeSlotConstraintSameTime;
		private System.Windows.Forms.ColumnHeader Status;
		private System.Windows.Forms.RadioButton excludeSlot;
		private System.Windows.Forms.RadioButton includeSlot;
		private System.Windows.Forms.RadioButton SpanBreakRadio2;
		private System.Windows.Forms.RadioButton SpanBreakRadio1;
		private System.Windows.Forms.TextBox MergeInstructionTxt;
		private System.Windows.Forms.HScrollBar DistributionPriority;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button button12;
		/// <summary>
		/// Set by most constraint control events and cleared at the end of frmSetConstraint_Load,
		/// because setting the controls there fires those same events; OKBtn_Click writes the main
		/// constraints only while it is true.
		/// </summary>
		private bool hasChanged;
		/// <summary>
		/// Taken from the constructor's AE argument; when true, OKBtn_Click asks for confirmation
		/// before committing a change, warning that the sub-groups will be reset to the parent.
		/// </summary>
		private bool inheriting;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton TimeGapLecturer1;
		private System.Windows.Forms.RadioButton TimeGapLecturer2;
		private System.Windows.Forms.GroupBox groupBox3;
		/// <summary>
		/// Public flag for the caller: set when anything is committed on OK, and also whenever the
		/// inherit box is toggled.
		/// </summary>
		public bool changeOccur;
		private System.Windows.Forms.RadioButton optimizeCapacity2;
		private System.Windows.Forms.RadioButton optimizeCapacity1;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.CheckBox inheritChk;
		/// <summary>
		/// Takes the inherit box's state each time OKBtn_Click commits a changed schedule mode,
		/// priority, span or room-fit value.
		/// </summary>
		public bool inheritComplete;
		private System.Windows.Forms.Label capacityText;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Shows the priority bar's distance from its centre as a percentage; configured in
		/// setToolTip and refreshed by ChangeTooltipVal.
		/// </summary>
		private System.Windows.Forms.ToolTip toolTip1 = new System.Windows.Forms.ToolTip();
		#endregion
		
		
		
		#region Initializing...
		
		/// <summary>
		/// G is the group to edit, R the rooms, S the per-day slot views, T the day tabs whose page
		/// titles become the day names, and AE whether changes need confirmation for sub-groups.
		/// </summary>
		public frmSetConstraint(clsGroup G, clsRoomList R, ArrayList S, System.Windows.Forms.TabControl T, bool AE)
		{
			
			InitializeComponent();
			
			// Fresh scratch group; it holds only what Load and the control events put into it.
			tempGroup= new clsGroup();
			theGroup = G;
			theRoom = R;
			theControl = S;
			
			inheriting = AE;
			
			// Must run before getGroupRoom, which matches stored day names against these items and
			// skips entries whose day has no tab.
			loadCombo(T);
			
			// Offers gaps from 0 to the tab count minus 2; for example, 5 day tabs give the
			// choices 0, 1, 2 and 3, and one tab gives none.
			setGapValue(T.TabPages.Count);
			
			
			// Builds the specific-slot list now; selecting a day inside it also fills SpecificSlot
			// and enables Add.
			getGroupRoom();
			
			// When clsVar.isSpring is 1, the room-fit options are disabled and
			// clsVar.fullVersionText is appended to their caption.
			if(clsVar.isSpring ==1)
			{
				groupBox3.Enabled = false;
				groupBox3.Text += clsVar.fullVersionText;
			}
		}
		
		#endregion

		#region Dispose...

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}		
		
		#endregion
		
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSetConstraint));
			this.OKBtn = new System.Windows.Forms.Button();
			this.CancelBtn = new System.Windows.Forms.Button();
			this.TimeSlotGroup = new System.Windows.Forms.GroupBox();
			this.SpecificTimeGroup = new System.Windows.Forms.GroupBox();
			this.button12 = new System.Windows.Forms.Button();
			this.excludeSlot = new System.Windows.Forms.RadioButton();
			this.includeSlot = new System.Windows.Forms.RadioButton();
			this.SpecificTimeCheck = new System.Windows.Forms.CheckBox();
			this.button5 = new System.Windows.Forms.Button();
			this.SpecificSlotList = new System.Windows.Forms.ListView();
			this.Day = new System.Windows.Forms.ColumnHeader();
			this.Slot = new System.Windows.Forms.ColumnHeader();
			this.Status = new System.Windows.Forms.ColumnHeader();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.SpecificSlot = new System.Windows.Forms.ComboBox();
			this.SpecificDay = new System.Windows.Forms.ComboBox();
			this.AddBtn = new System.Windows.Forms.Button();
			this.TimeConstraintGroup = new System.Windows.Forms.GroupBox();
			this.TimeSlotConstraintSameTime = new System.Windows.Forms.CheckBox();
			this.GapBetweenCourses = new System.Windows.Forms.ComboBox();
			this.TimeCheck = new System.Windows.Forms.CheckBox();
			this.TimeSlotConstraint0 = new System.Windows.Forms.RadioButton();
			this.TimeSlotConstraint3 = new System.Windows.Forms.RadioButton();
			this.TimeSlotConstraint1 = new System.Windows.Forms.RadioButton();
			this.TimeSlotConstraint2 = new System.Windows.Forms.RadioButton();
			this.TimeSlotConstraint4 = new System.Windows.Forms.RadioButton();
			this.SpecificTime = new System.Windows.Forms.CheckBox();
			this.RoomConstraintGroup = new System.Windows.Forms.GroupBox();
			this.RoomGroup = new System.Windows.Forms.GroupBox();
			this.MergeInstructionTxt = new System.Windows.Forms.TextBox();
			this.RoomConstraint3 = new System.Windows.Forms.RadioButton();
			this.RoomConstraint2 = new System.Windows.Forms.RadioButton();
			this.SpecificRoomGroup = new System.Windows.Forms.GroupBox();
			this.SpecificRoomCheck = new System.Windows.Forms.CheckBox();
			this.button4 = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.theSpecificRoomAdded = new System.Windows.Forms.ListBox();
			this.theSpecificRoom = new System.Windows.Forms.ListBox();
			this.groupRoomLbl = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.SpecificRoom = new System.Windows.Forms.CheckBox();
			this.CapacityConstraint = new System.Windows.Forms.CheckBox();
			this.ScheduleModeGroup = new System.Windows.Forms.GroupBox();
			this.ScheduleMode3 = new System.Windows.Forms.RadioButton();
			this.ScheduleMode2 = new System.Windows.Forms.RadioButton();
			this.ScheduleMode1 = new System.Windows.Forms.RadioButton();
			this.ScheduleMode0 = new System.Windows.Forms.RadioButton();
			this.DistributionPriority = new System.Windows.Forms.HScrollBar();
			this.OrderGroup = new System.Windows.Forms.GroupBox();
			this.OrderCheck = new System.Windows.Forms.CheckBox();
			this.Adjacent = new System.Windows.Forms.CheckBox();
			this.button11 = new System.Windows.Forms.Button();
			this.button10 = new System.Windows.Forms.Button();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.button6 = new System.Windows.Forms.Button();
			this.button7 = new System.Windows.Forms.Button();
			this.button8 = new System.Windows.Forms.Button();
			this.button9 = new System.Windows.Forms.Button();
			this.OrderList = new System.Windows.Forms.ListBox();
			this.AvailableCoursesList = new System.Windows.Forms.ListBox();
			this.PenaltyLbl = new System.Windows.Forms.Label();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.SpanBreakRadio2 = new System.Windows.Forms.RadioButton();
			this.SpanBreakRadio1 = new System.Windows.Forms.RadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.inheritChk = new System.Windows.Forms.CheckBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.optimizeCapacity2 = new System.Windows.Forms.RadioButton();
			this.optimizeCapacity1 = new System.Windows.Forms.RadioButton();
			this.label12 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.TimeGapLecturer1 = new System.Windows.Forms.RadioButton();
			this.TimeGapLecturer2 = new System.Windows.Forms.RadioButton();
			this.capacityText = new System.Windows.Forms.Label();
			this.TimeSlotGroup.SuspendLayout();
			this.SpecificTimeGroup.SuspendLayout();
			this.TimeConstraintGroup.SuspendLayout();
			this.RoomConstraintGroup.SuspendLayout();
			this.RoomGroup.SuspendLayout();
			this.SpecificRoomGroup.SuspendLayout();
			this.ScheduleModeGroup.SuspendLayout();
			this.OrderGroup.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// OKBtn
			// 
			this.OKBtn.Location = new System.Drawing.Point(682, 580);
			this.OKBtn.Name = "OKBtn";
			this.OKBtn.Size = new System.Drawing.Size(80, 24);
			this.OKBtn.TabIndex = 0;
			this.OKBtn.Text = "OK";
			this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
			// 
			// CancelBtn
			// 
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBtn.Location = new System.Drawing.Point(596, 580);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.Size = new System.Drawing.Size(80, 24);
			this.CancelBtn.TabIndex = 1;
			this.CancelBtn.Text = "Cancel";
			// 
			// TimeSlotGroup
			// 
			this.TimeSlotGroup.Controls.Add(this.SpecificTimeGroup);
			this.TimeSlotGroup.Controls.Add(this.TimeConstraintGroup);
			this.TimeSlotGroup.Controls.Add(this.SpecificTime);
			this.TimeSlotGroup.Location = new System.Drawing.Point(6, 6);
			this.TimeSlotGroup.Name = "TimeSlotGroup";
			this.TimeSlotGroup.Size = new System.Drawing.Size(360, 511);
			this.TimeSlotGroup.TabIndex = 3;
			this.TimeSlotGroup.TabStop = false;
			this.TimeSlotGroup.Text = "Time Slot Constraint";
			// 
			// SpecificTimeGroup
			// 
			this.SpecificTimeGroup.Controls.Add(this.button12);
			this.SpecificTimeGroup.Controls.Add(this.excludeSlot);
			this.SpecificTimeGroup.Controls.Add(this.includeSlot);
			this.SpecificTimeGroup.Controls.Add(this.SpecificTimeCheck);
			this.SpecificTimeGroup.Controls.Add(this.button5);
			this.SpecificTimeGroup.Controls.Add(this.SpecificSlotList);
			this.SpecificTimeGroup.Controls.Add(this.label2);
			this.SpecificTimeGroup.Controls.Add(this.label1);
			this.SpecificTimeGroup.Controls.Add(this.SpecificSlot);
			this.SpecificTimeGroup.Controls.Add(this.SpecificDay);
			this.SpecificTimeGroup.Controls.Add(this.AddBtn);
			this.SpecificTimeGroup.Enabled = false;
			this.SpecificTimeGroup.Location = new System.Drawing.Point(8, 160);
			this.SpecificTimeGroup.Name = "SpecificTimeGroup";
			this.SpecificTimeGroup.Size = new System.Drawing.Size(344, 340);
			this.SpecificTimeGroup.TabIndex = 4;
			this.SpecificTimeGroup.TabStop = false;
			// 
			// button12
			// 
			this.button12.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.button12.Location = new System.Drawing.Point(144, 310);
			this.button12.Name = "button12";
			this.button12.Size = new System.Drawing.Size(70, 24);
			this.button12.TabIndex = 46;
			this.button12.Text = "Delete All";
			this.button12.Click += new System.EventHandler(this.button12_Click);
			// 
			// excludeSlot
			// 
			this.excludeSlot.AutoSize = true;
			this.excludeSlot.Location = new System.Drawing.Point(113, 67);
			this.excludeSlot.Name = "excludeSlot";
			this.excludeSlot.Size = new System.Drawing.Size(84, 17);
			this.excludeSlot.TabIndex = 45;
			this.excludeSlot.Text = "Exclude Slot";
			this.excludeSlot.UseVisualStyleBackColor = true;
			// 
			// includeSlot
			// 
			this.includeSlot.AutoSize = true;
			this.includeSlot.Checked = true;
			this.includeSlot.Location = new System.Drawing.Point(11, 67);
			this.includeSlot.Name = "includeSlot";
			this.includeSlot.Size = new System.Drawing.Size(81, 17);
			this.includeSlot.TabIndex = 8;
			this.includeSlot.TabStop = true;
			this.includeSlot.Text = "Include Slot";
			this.includeSlot.UseVisualStyleBackColor = true;
			// 
			// SpecificTimeCheck
			// 
			this.SpecificTimeCheck.Location = new System.Drawing.Point(12, 315);
			this.SpecificTimeCheck.Name = "SpecificTimeCheck";
			this.SpecificTimeCheck.Size = new System.Drawing.Size(80, 16);
			this.SpecificTimeCheck.TabIndex = 44;
			this.SpecificTimeCheck.Text = "Mandatory";
			this.SpecificTimeCheck.Visible = false;
			this.SpecificTimeCheck.CheckedChanged += new System.EventHandler(this.SpecificTimeCheck_CheckedChanged);
			// 
			// button5
			// 
			this.button5.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.button5.Location = new System.Drawing.Point(220, 310);
			this.button5.Name = "button5";
			this.button5.Size = new System.Drawing.Size(56, 24);
			this.button5.TabIndex = 43;
			this.button5.Text = "Delete";
			this.button5.Click += new System.EventHandler(this.button5_Click);
			// 
			// SpecificSlotList
			// 
			this.SpecificSlotList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Day,
            this.Slot,
            this.Status});
			this.SpecificSlotList.FullRowSelect = true;
			this.SpecificSlotList.GridLines = true;
			this.SpecificSlotList.Location = new System.Drawing.Point(8, 88);
			this.SpecificSlotList.Name = "SpecificSlotList";
			this.SpecificSlotList.Size = new System.Drawing.Size(328, 216);
			this.SpecificSlotList.TabIndex = 9;
			this.SpecificSlotList.UseCompatibleStateImageBehavior = false;
			this.SpecificSlotList.View = System.Windows.Forms.View.Details;
			this.SpecificSlotList.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SpecificSlotList_KeyUp);
			// 
			// Day
			// 
			this.Day.Text = "Day";
			this.Day.Width = 110;
			// 
			// Slot
			// 
			this.Slot.Text = "Time Slot";
			this.Slot.Width = 130;
			// 
			// Status
			// 
			this.Status.Text = "Status";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(72, 16);
			this.label2.TabIndex = 7;
			this.label2.Text = "Day";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 40);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 16);
			this.label1.TabIndex = 6;
			this.label1.Text = "Time Slot";
			// 
			// SpecificSlot
			// 
			this.SpecificSlot.Location = new System.Drawing.Point(88, 40);
			this.SpecificSlot.Name = "SpecificSlot";
			this.SpecificSlot.Size = new System.Drawing.Size(248, 21);
			this.SpecificSlot.TabIndex = 5;
			// 
			// SpecificDay
			// 
			this.SpecificDay.Location = new System.Drawing.Point(88, 16);
			this.SpecificDay.Name = "SpecificDay";
			this.SpecificDay.Size = new System.Drawing.Size(248, 21);
			this.SpecificDay.TabIndex = 8;
			this.SpecificDay.SelectedIndexChanged += new System.EventHandler(this.SpecificDay_SelectedIndexChanged);
			// 
			// AddBtn
			// 
			this.AddBtn.Enabled = false;
			this.AddBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.AddBtn.Location = new System.Drawing.Point(282, 310);
			this.AddBtn.Name = "AddBtn";
			this.AddBtn.Size = new System.Drawing.Size(56, 24);
			this.AddBtn.TabIndex = 42;
			this.AddBtn.Text = "Add";
			this.AddBtn.Click += new System.EventHandler(this.AddBtn_Click);
			// 
			// TimeConstraintGroup
			// 
			this.TimeConstraintGroup.Controls.Add(this.TimeSlotConstraintSameTime);
			this.TimeConstraintGroup.Controls.Add(this.GapBetweenCourses);
			this.TimeConstraintGroup.Controls.Add(this.TimeCheck);
			this.TimeConstraintGroup.Controls.Add(this.TimeSlotConstraint0);
			this.TimeConstraintGroup.Controls.Add(this.TimeSlotConstraint3);
			this.TimeConstraintGroup.Controls.Add(this.TimeSlotConstraint1);
			this.TimeConstraintGroup.Controls.Add(this.TimeSlotConstraint2);
			this.TimeConstraintGroup.Controls.Add(this.TimeSlotConstraint4);
			this.TimeConstraintGroup.Location = new System.Drawing.Point(8, 16);
			this.TimeConstraintGroup.Name = "TimeConstraintGroup";
			this.TimeConstraintGroup.Size = new System.Drawing.Size(344, 122);
			this.TimeConstraintGroup.TabIndex = 6;
			this.TimeConstraintGroup.TabStop = false;
			// 
			// TimeSlotConstraintSameTime
			// 
			this.TimeSlotConstraintSameTime.Enabled = false;
			this.TimeSlotConstraintSameTime.Location = new System.Drawing.Point(146, 99);
			this.TimeSlotConstraintSameTime.Name = "TimeSlotConstraintSameTime";
			this.TimeSlotConstraintSameTime.Size = new System.Drawing.Size(104, 16);
			this.TimeSlotConstraintSameTime.TabIndex = 46;
			this.TimeSlotConstraintSameTime.Text = "Same Time";
			this.TimeSlotConstraintSameTime.Visible = false;
			this.TimeSlotConstraintSameTime.CheckedChanged += new System.EventHandler(this.TimeSlotConstraintSameTime_CheckedChanged);
			// 
			// GapBetweenCourses
			// 
			this.GapBetweenCourses.ItemHeight = 13;
			this.GapBetweenCourses.Location = new System.Drawing.Point(232, 53);
			this.GapBetweenCourses.Name = "GapBetweenCourses";
			this.GapBetweenCourses.Size = new System.Drawing.Size(72, 21);
			this.GapBetweenCourses.TabIndex = 1;
			this.GapBetweenCourses.SelectedIndexChanged += new System.EventHandler(this.GapBetweenCourses_SelectedIndexChanged);
			// 
			// TimeCheck
			// 
			this.TimeCheck.Location = new System.Drawing.Point(256, 99);
			this.TimeCheck.Name = "TimeCheck";
			this.TimeCheck.Size = new System.Drawing.Size(80, 16);
			this.TimeCheck.TabIndex = 45;
			this.TimeCheck.Text = "Mandatory";
			this.TimeCheck.Visible = false;
			this.TimeCheck.CheckedChanged += new System.EventHandler(this.TimeCheck_CheckedChanged);
			// 
			// TimeSlotConstraint0
			// 
			this.TimeSlotConstraint0.Location = new System.Drawing.Point(8, 16);
			this.TimeSlotConstraint0.Name = "TimeSlotConstraint0";
			this.TimeSlotConstraint0.Size = new System.Drawing.Size(168, 16);
			this.TimeSlotConstraint0.TabIndex = 5;
			this.TimeSlotConstraint0.Text = "Not Applicable";
			this.TimeSlotConstraint0.CheckedChanged += new System.EventHandler(this.TimeSlotConstraint0_CheckedChanged);
			// 
			// TimeSlotConstraint3
			// 
			this.TimeSlotConstraint3.Location = new System.Drawing.Point(8, 76);
			this.TimeSlotConstraint3.Name = "TimeSlotConstraint3";
			this.TimeSlotConstraint3.Size = new System.Drawing.Size(256, 16);
			this.TimeSlotConstraint3.TabIndex = 4;
			this.TimeSlotConstraint3.Text = "Same Day";
			this.TimeSlotConstraint3.CheckedChanged += new System.EventHandler(this.TimeSlotConstraint3_CheckedChanged);
			// 
			// TimeSlotConstraint1
			// 
			this.TimeSlotConstraint1.Location = new System.Drawing.Point(8, 36);
			this.TimeSlotConstraint1.Name = "TimeSlotConstraint1";
			this.TimeSlotConstraint1.Size = new System.Drawing.Size(176, 16);
			this.TimeSlotConstraint1.TabIndex = 3;
			this.TimeSlotConstraint1.Text = "Not at the Same Time Slot";
			this.TimeSlotConstraint1.CheckedChanged += new System.EventHandler(this.TimeSlotConstraint1_CheckedChanged);
			// 
			// TimeSlotConstraint2
			// 
			this.TimeSlotConstraint2.Location = new System.Drawing.Point(8, 53);
			this.TimeSlotConstraint2.Name = "TimeSlotConstraint2";
			this.TimeSlotConstraint2.Size = new System.Drawing.Size(328, 24);
			this.TimeSlotConstraint2.TabIndex = 1;
			this.TimeSlotConstraint2.Text = "Not at the Same Day      (Number of day(s):                         )";
			this.TimeSlotConstraint2.CheckedChanged += new System.EventHandler(this.TimeSlotConstraint2_CheckedChanged);
			// 
			// TimeSlotConstraint4
			// 
			this.TimeSlotConstraint4.Location = new System.Drawing.Point(8, 96);
			this.TimeSlotConstraint4.Name = "TimeSlotConstraint4";
			this.TimeSlotConstraint4.Size = new System.Drawing.Size(168, 16);
			this.TimeSlotConstraint4.TabIndex = 2;
			this.TimeSlotConstraint4.Text = "Same Time Slot";
			this.TimeSlotConstraint4.CheckedChanged += new System.EventHandler(this.TimeSlotConstraint4_CheckedChanged);
			// 
			// SpecificTime
			// 
			this.SpecificTime.Location = new System.Drawing.Point(8, 141);
			this.SpecificTime.Name = "SpecificTime";
			this.SpecificTime.Size = new System.Drawing.Size(128, 24);
			this.SpecificTime.TabIndex = 7;
			this.SpecificTime.Text = "Specific Time Slot";
			this.SpecificTime.CheckedChanged += new System.EventHandler(this.SpecificTime_CheckedChanged);
			// 
			// RoomConstraintGroup
			// 
			this.RoomConstraintGroup.Controls.Add(this.capacityText);
			this.RoomConstraintGroup.Controls.Add(this.RoomGroup);
			this.RoomConstraintGroup.Controls.Add(this.SpecificRoomGroup);
			this.RoomConstraintGroup.Controls.Add(this.SpecificRoom);
			this.RoomConstraintGroup.Controls.Add(this.CapacityConstraint);
			this.RoomConstraintGroup.Location = new System.Drawing.Point(372, 8);
			this.RoomConstraintGroup.Name = "RoomConstraintGroup";
			this.RoomConstraintGroup.Size = new System.Drawing.Size(366, 340);
			this.RoomConstraintGroup.TabIndex = 4;
			this.RoomConstraintGroup.TabStop = false;
			this.RoomConstraintGroup.Text = "Room Constraint";
			// 
			// RoomGroup
			// 
			this.RoomGroup.Controls.Add(this.MergeInstructionTxt);
			this.RoomGroup.Controls.Add(this.RoomConstraint3);
			this.RoomGroup.Controls.Add(this.RoomConstraint2);
			this.RoomGroup.Location = new System.Drawing.Point(8, 16);
			this.RoomGroup.Name = "RoomGroup";
			this.RoomGroup.Size = new System.Drawing.Size(352, 93);
			this.RoomGroup.TabIndex = 11;
			this.RoomGroup.TabStop = false;
			// 
			// MergeInstructionTxt
			// 
			this.MergeInstructionTxt.BackColor = System.Drawing.SystemColors.MenuBar;
			this.MergeInstructionTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.MergeInstructionTxt.Location = new System.Drawing.Point(12, 54);
			this.MergeInstructionTxt.Multiline = true;
			this.MergeInstructionTxt.Name = "MergeInstructionTxt";
			this.MergeInstructionTxt.ReadOnly = true;
			this.MergeInstructionTxt.Size = new System.Drawing.Size(319, 33);
			this.MergeInstructionTxt.TabIndex = 9;
			this.MergeInstructionTxt.Text = "The size of class is the combination of all merge sections. Please use Ignore Cap" +
				"acity Constraint to by pass capacity constraint.";
			this.MergeInstructionTxt.Visible = false;
			// 
			// RoomConstraint3
			// 
			this.RoomConstraint3.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.RoomConstraint3.Location = new System.Drawing.Point(9, 32);
			this.RoomConstraint3.Name = "RoomConstraint3";
			this.RoomConstraint3.Size = new System.Drawing.Size(152, 16);
			this.RoomConstraint3.TabIndex = 8;
			this.RoomConstraint3.Text = "Same Room";
			this.RoomConstraint3.CheckedChanged += new System.EventHandler(this.RoomConstraint3_CheckedChanged);
			// 
			// RoomConstraint2
			// 
			this.RoomConstraint2.Location = new System.Drawing.Point(9, 14);
			this.RoomConstraint2.Name = "RoomConstraint2";
			this.RoomConstraint2.Size = new System.Drawing.Size(240, 16);
			this.RoomConstraint2.TabIndex = 7;
			this.RoomConstraint2.Text = "Not Applicable";
			this.RoomConstraint2.CheckedChanged += new System.EventHandler(this.RoomConstraint2_CheckedChanged);
			// 
			// SpecificRoomGroup
			// 
			this.SpecificRoomGroup.Controls.Add(this.SpecificRoomCheck);
			this.SpecificRoomGroup.Controls.Add(this.button4);
			this.SpecificRoomGroup.Controls.Add(this.button3);
			this.SpecificRoomGroup.Controls.Add(this.button2);
			this.SpecificRoomGroup.Controls.Add(this.button1);
			this.SpecificRoomGroup.Controls.Add(this.theSpecificRoomAdded);
			this.SpecificRoomGroup.Controls.Add(this.theSpecificRoom);
			this.SpecificRoomGroup.Controls.Add(this.groupRoomLbl);
			this.SpecificRoomGroup.Controls.Add(this.label3);
			this.SpecificRoomGroup.Enabled = false;
			this.SpecificRoomGroup.Location = new System.Drawing.Point(6, 161);
			this.SpecificRoomGroup.Name = "SpecificRoomGroup";
			this.SpecificRoomGroup.Size = new System.Drawing.Size(354, 169);
			this.SpecificRoomGroup.TabIndex = 9;
			this.SpecificRoomGroup.TabStop = false;
			// 
			// SpecificRoomCheck
			// 
			this.SpecificRoomCheck.Location = new System.Drawing.Point(160, 147);
			this.SpecificRoomCheck.Name = "SpecificRoomCheck";
			this.SpecificRoomCheck.Size = new System.Drawing.Size(80, 16);
			this.SpecificRoomCheck.TabIndex = 45;
			this.SpecificRoomCheck.Text = "Mandatory";
			this.SpecificRoomCheck.Visible = false;
			this.SpecificRoomCheck.CheckedChanged += new System.EventHandler(this.SpecificRoomCheck_CheckedChanged);
			// 
			// button4
			// 
			this.button4.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.button4.Location = new System.Drawing.Point(164, 64);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(24, 16);
			this.button4.TabIndex = 21;
			this.button4.Text = ">>";
			this.button4.Click += new System.EventHandler(this.button4_Click);
			// 
			// button3
			// 
			this.button3.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.button3.Location = new System.Drawing.Point(164, 104);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(24, 16);
			this.button3.TabIndex = 20;
			this.button3.Text = "<<";
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// button2
			// 
			this.button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.button2.Location = new System.Drawing.Point(164, 88);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(24, 16);
			this.button2.TabIndex = 19;
			this.button2.Text = "<";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// button1
			// 
			this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.button1.Location = new System.Drawing.Point(164, 48);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(24, 16);
			this.button1.TabIndex = 18;
			this.button1.Text = ">";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// theSpecificRoomAdded
			// 
			this.theSpecificRoomAdded.Location = new System.Drawing.Point(198, 24);
			this.theSpecificRoomAdded.Name = "theSpecificRoomAdded";
			this.theSpecificRoomAdded.Size = new System.Drawing.Size(144, 134);
			this.theSpecificRoomAdded.Sorted = true;
			this.theSpecificRoomAdded.TabIndex = 17;
			// 
			// theSpecificRoom
			// 
			this.theSpecificRoom.Location = new System.Drawing.Point(8, 24);
			this.theSpecificRoom.Name = "theSpecificRoom";
			this.theSpecificRoom.Size = new System.Drawing.Size(144, 134);
			this.theSpecificRoom.Sorted = true;
			this.theSpecificRoom.TabIndex = 16;
			// 
			// groupRoomLbl
			// 
			this.groupRoomLbl.Location = new System.Drawing.Point(8, 8);
			this.groupRoomLbl.Name = "label4";
			this.groupRoomLbl.Size = new System.Drawing.Size(140, 16);
			this.groupRoomLbl.TabIndex = 15;
			this.groupRoomLbl.Text = "Available Rooms";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(190, 8);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(120, 16);
			this.label3.TabIndex = 7;
			this.label3.Text = "Selected Rooms";
			// 
			// SpecificRoom
			// 
			this.SpecificRoom.Location = new System.Drawing.Point(8, 137);
			this.SpecificRoom.Name = "SpecificRoom";
			this.SpecificRoom.Size = new System.Drawing.Size(176, 24);
			this.SpecificRoom.TabIndex = 23;
			this.SpecificRoom.Text = "Specific Room";
			this.SpecificRoom.CheckedChanged += new System.EventHandler(this.SpecificRoom_CheckedChanged);
			// 
			// CapacityConstraint
			// 
			this.CapacityConstraint.Location = new System.Drawing.Point(8, 115);
			this.CapacityConstraint.Name = "CapacityConstraint";
			this.CapacityConstraint.Size = new System.Drawing.Size(200, 24);
			this.CapacityConstraint.TabIndex = 24;
			this.CapacityConstraint.Text = "Ignore Capacity Constraint";
			this.CapacityConstraint.CheckedChanged += new System.EventHandler(this.CapacityConstraint_CheckedChanged);
			// 
			// ScheduleModeGroup
			// 
			this.ScheduleModeGroup.Controls.Add(this.ScheduleMode3);
			this.ScheduleModeGroup.Controls.Add(this.ScheduleMode2);
			this.ScheduleModeGroup.Controls.Add(this.ScheduleMode1);
			this.ScheduleModeGroup.Controls.Add(this.ScheduleMode0);
			this.ScheduleModeGroup.Location = new System.Drawing.Point(20, 20);
			this.ScheduleModeGroup.Name = "ScheduleModeGroup";
			this.ScheduleModeGroup.Size = new System.Drawing.Size(360, 94);
			this.ScheduleModeGroup.TabIndex = 5;
			this.ScheduleModeGroup.TabStop = false;
			this.ScheduleModeGroup.Text = "Schedule Mode";
			// 
			// ScheduleMode3
			// 
			this.ScheduleMode3.Location = new System.Drawing.Point(16, 68);
			this.ScheduleMode3.Name = "ScheduleMode3";
			this.ScheduleMode3.Size = new System.Drawing.Size(163, 24);
			this.ScheduleMode3.TabIndex = 3;
			this.ScheduleMode3.Text = "End of the Schedule";
			this.ScheduleMode3.CheckedChanged += new System.EventHandler(this.ScheduleMode3_CheckedChanged);
			// 
			// ScheduleMode2
			// 
			this.ScheduleMode2.Location = new System.Drawing.Point(16, 50);
			this.ScheduleMode2.Name = "ScheduleMode2";
			this.ScheduleMode2.Size = new System.Drawing.Size(163, 24);
			this.ScheduleMode2.TabIndex = 2;
			this.ScheduleMode2.Text = "Middle of the Schedule";
			this.ScheduleMode2.CheckedChanged += new System.EventHandler(this.ScheduleMode2_CheckedChanged);
			// 
			// ScheduleMode1
			// 
			this.ScheduleMode1.Location = new System.Drawing.Point(16, 32);
			this.ScheduleMode1.Name = "ScheduleMode1";
			this.ScheduleMode1.Size = new System.Drawing.Size(186, 24);
			this.ScheduleMode1.TabIndex = 1;
			this.ScheduleMode1.Text = "Start of the Schedule";
			this.ScheduleMode1.CheckedChanged += new System.EventHandler(this.ScheduleMode1_CheckedChanged);
			// 
			// ScheduleMode0
			// 
			this.ScheduleMode0.Location = new System.Drawing.Point(16, 14);
			this.ScheduleMode0.Name = "ScheduleMode0";
			this.ScheduleMode0.Size = new System.Drawing.Size(186, 24);
			this.ScheduleMode0.TabIndex = 0;
			this.ScheduleMode0.Text = "Random";
			this.ScheduleMode0.CheckedChanged += new System.EventHandler(this.ScheduleMode0_CheckedChanged);
			// 
			// DistributionPriority
			// 
			this.DistributionPriority.Location = new System.Drawing.Point(9, 32);
			this.DistributionPriority.Maximum = 209;
			this.DistributionPriority.Name = "DistributionPriority";
			this.DistributionPriority.Size = new System.Drawing.Size(681, 19);
			this.DistributionPriority.TabIndex = 4;
			this.DistributionPriority.Value = 100;
			this.DistributionPriority.ValueChanged += new System.EventHandler(this.DistributionPriority_ValueChanged);
			// 
			// OrderGroup
			// 
			this.OrderGroup.Controls.Add(this.OrderCheck);
			this.OrderGroup.Controls.Add(this.Adjacent);
			this.OrderGroup.Controls.Add(this.button11);
			this.OrderGroup.Controls.Add(this.button10);
			this.OrderGroup.Controls.Add(this.label7);
			this.OrderGroup.Controls.Add(this.label6);
			this.OrderGroup.Controls.Add(this.button6);
			this.OrderGroup.Controls.Add(this.button7);
			this.OrderGroup.Controls.Add(this.button8);
			this.OrderGroup.Controls.Add(this.button9);
			this.OrderGroup.Controls.Add(this.OrderList);
			this.OrderGroup.Controls.Add(this.AvailableCoursesList);
			this.OrderGroup.Location = new System.Drawing.Point(372, 354);
			this.OrderGroup.Name = "OrderGroup";
			this.OrderGroup.Size = new System.Drawing.Size(366, 163);
			this.OrderGroup.TabIndex = 6;
			this.OrderGroup.TabStop = false;
			this.OrderGroup.Text = "Order Constraint";
			// 
			// OrderCheck
			// 
			this.OrderCheck.Location = new System.Drawing.Point(272, 142);
			this.OrderCheck.Name = "OrderCheck";
			this.OrderCheck.Size = new System.Drawing.Size(80, 16);
			this.OrderCheck.TabIndex = 37;
			this.OrderCheck.Text = "Mandatory";
			this.OrderCheck.Visible = false;
			this.OrderCheck.CheckedChanged += new System.EventHandler(this.OrderCheck_CheckedChanged);
			// 
			// Adjacent
			// 
			this.Adjacent.Location = new System.Drawing.Point(8, 136);
			this.Adjacent.Name = "Adjacent";
			this.Adjacent.Size = new System.Drawing.Size(104, 16);
			this.Adjacent.TabIndex = 36;
			this.Adjacent.Text = "Adjacent Slot";
			this.Adjacent.CheckedChanged += new System.EventHandler(this.Adjacent_CheckedChanged);
			// 
			// button11
			// 
			this.button11.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button11.BackgroundImage")));
			this.button11.Location = new System.Drawing.Point(336, 81);
			this.button11.Name = "button11";
			this.button11.Size = new System.Drawing.Size(16, 16);
			this.button11.TabIndex = 35;
			this.button11.Click += new System.EventHandler(this.down_Click);
			// 
			// button10
			// 
			this.button10.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button10.BackgroundImage")));
			this.button10.Location = new System.Drawing.Point(336, 65);
			this.button10.Name = "button10";
			this.button10.Size = new System.Drawing.Size(16, 16);
			this.button10.TabIndex = 34;
			this.button10.Click += new System.EventHandler(this.up_Click);
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(176, 17);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(112, 16);
			this.label7.TabIndex = 29;
			this.label7.Text = "Order";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(8, 17);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(112, 16);
			this.label6.TabIndex = 28;
			this.label6.Text = "Available Courses";
			// 
			// button6
			// 
			this.button6.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.button6.Location = new System.Drawing.Point(152, 63);
			this.button6.Name = "button6";
			this.button6.Size = new System.Drawing.Size(24, 16);
			this.button6.TabIndex = 27;
			this.button6.Text = ">>";
			this.button6.Click += new System.EventHandler(this.button6_Click);
			// 
			// button7
			// 
			this.button7.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.button7.Location = new System.Drawing.Point(152, 103);
			this.button7.Name = "button7";
			this.button7.Size = new System.Drawing.Size(24, 16);
			this.button7.TabIndex = 26;
			this.button7.Text = "<<";
			this.button7.Click += new System.EventHandler(this.button7_Click);
			// 
			// button8
			// 
			this.button8.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.button8.Location = new System.Drawing.Point(152, 87);
			this.button8.Name = "button8";
			this.button8.Size = new System.Drawing.Size(24, 16);
			this.button8.TabIndex = 25;
			this.button8.Text = "<";
			this.button8.Click += new System.EventHandler(this.button8_Click);
			// 
			// button9
			// 
			this.button9.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.button9.Location = new System.Drawing.Point(152, 47);
			this.button9.Name = "button9";
			this.button9.Size = new System.Drawing.Size(24, 16);
			this.button9.TabIndex = 24;
			this.button9.Text = ">";
			this.button9.Click += new System.EventHandler(this.button9_Click);
			// 
			// OrderList
			// 
			this.OrderList.Location = new System.Drawing.Point(184, 34);
			this.OrderList.Name = "OrderList";
			this.OrderList.Size = new System.Drawing.Size(144, 95);
			this.OrderList.TabIndex = 23;
			// 
			// AvailableCoursesList
			// 
			this.AvailableCoursesList.Location = new System.Drawing.Point(8, 34);
			this.AvailableCoursesList.Name = "AvailableCoursesList";
			this.AvailableCoursesList.Size = new System.Drawing.Size(136, 95);
			this.AvailableCoursesList.Sorted = true;
			this.AvailableCoursesList.TabIndex = 22;
			// 
			// PenaltyLbl
			// 
			this.PenaltyLbl.Location = new System.Drawing.Point(406, 586);
			this.PenaltyLbl.Name = "PenaltyLbl";
			this.PenaltyLbl.Size = new System.Drawing.Size(168, 24);
			this.PenaltyLbl.TabIndex = 7;
			this.PenaltyLbl.Text = "Group Penalty Value = ";
			this.PenaltyLbl.Visible = false;
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.SpanBreakRadio2);
			this.groupBox6.Controls.Add(this.SpanBreakRadio1);
			this.groupBox6.Location = new System.Drawing.Point(397, 20);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(330, 92);
			this.groupBox6.TabIndex = 8;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Span Across Break";
			// 
			// SpanBreakRadio2
			// 
			this.SpanBreakRadio2.AutoSize = true;
			this.SpanBreakRadio2.Location = new System.Drawing.Point(16, 34);
			this.SpanBreakRadio2.Name = "SpanBreakRadio2";
			this.SpanBreakRadio2.Size = new System.Drawing.Size(43, 17);
			this.SpanBreakRadio2.TabIndex = 3;
			this.SpanBreakRadio2.TabStop = true;
			this.SpanBreakRadio2.Text = "Yes";
			this.SpanBreakRadio2.UseVisualStyleBackColor = true;
			this.SpanBreakRadio2.CheckedChanged += new System.EventHandler(this.SpanBreakRadio2_CheckedChanged);
			// 
			// SpanBreakRadio1
			// 
			this.SpanBreakRadio1.AutoSize = true;
			this.SpanBreakRadio1.Location = new System.Drawing.Point(16, 16);
			this.SpanBreakRadio1.Name = "SpanBreakRadio1";
			this.SpanBreakRadio1.Size = new System.Drawing.Size(39, 17);
			this.SpanBreakRadio1.TabIndex = 2;
			this.SpanBreakRadio1.TabStop = true;
			this.SpanBreakRadio1.Text = "No";
			this.SpanBreakRadio1.UseVisualStyleBackColor = true;
			this.SpanBreakRadio1.CheckedChanged += new System.EventHandler(this.SpanBreakRadio1_CheckedChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label11);
			this.groupBox1.Controls.Add(this.label10);
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.DistributionPriority);
			this.groupBox1.Location = new System.Drawing.Point(20, 131);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(707, 96);
			this.groupBox1.TabIndex = 9;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Priority Distribution (Applicable in Random Schedule Mode Only)";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Cursor = System.Windows.Forms.Cursors.Hand;
			this.label11.Location = new System.Drawing.Point(494, 60);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(27, 13);
			this.label11.TabIndex = 9;
			this.label11.Text = "50%";
			this.label11.Click += new System.EventHandler(this.label11_Click);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Cursor = System.Windows.Forms.Cursors.Hand;
			this.label10.Location = new System.Drawing.Point(185, 60);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(27, 13);
			this.label10.TabIndex = 8;
			this.label10.Text = "50%";
			this.label10.Click += new System.EventHandler(this.label10_Click);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Cursor = System.Windows.Forms.Cursors.Hand;
			this.label9.Location = new System.Drawing.Point(330, 60);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(41, 13);
			this.label9.TabIndex = 7;
			this.label9.Text = "Spread";
			this.label9.Click += new System.EventHandler(this.label9_Click);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Cursor = System.Windows.Forms.Cursors.Hand;
			this.label8.Location = new System.Drawing.Point(633, 60);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(60, 13);
			this.label8.TabIndex = 6;
			this.label8.Text = "End of Day";
			this.label8.Click += new System.EventHandler(this.label8_Click);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Cursor = System.Windows.Forms.Cursors.Hand;
			this.label5.Location = new System.Drawing.Point(6, 60);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(63, 13);
			this.label5.TabIndex = 5;
			this.label5.Text = "Start of Day";
			this.label5.Click += new System.EventHandler(this.label5_Click);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Location = new System.Drawing.Point(8, 12);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(754, 559);
			this.tabControl1.TabIndex = 10;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.TimeSlotGroup);
			this.tabPage1.Controls.Add(this.RoomConstraintGroup);
			this.tabPage1.Controls.Add(this.OrderGroup);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(746, 533);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Group Constraints";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.inheritChk);
			this.tabPage2.Controls.Add(this.groupBox3);
			this.tabPage2.Controls.Add(this.groupBox2);
			this.tabPage2.Controls.Add(this.ScheduleModeGroup);
			this.tabPage2.Controls.Add(this.groupBox6);
			this.tabPage2.Controls.Add(this.groupBox1);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(746, 533);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Generate Constraints";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// inheritChk
			// 
			this.inheritChk.AutoSize = true;
			this.inheritChk.Location = new System.Drawing.Point(29, 351);
			this.inheritChk.Name = "inheritChk";
			this.inheritChk.Size = new System.Drawing.Size(206, 17);
			this.inheritChk.TabIndex = 12;
			this.inheritChk.Text = "Inherit generate constraints to children";
			this.inheritChk.UseVisualStyleBackColor = true;
			this.inheritChk.CheckedChanged += new System.EventHandler(this.inheritChk_CheckedChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.optimizeCapacity2);
			this.groupBox3.Controls.Add(this.optimizeCapacity1);
			this.groupBox3.Controls.Add(this.label12);
			this.groupBox3.Location = new System.Drawing.Point(20, 240);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(360, 96);
			this.groupBox3.TabIndex = 11;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Optimize Room Capacity";
			// 
			// optimizeCapacity2
			// 
			this.optimizeCapacity2.AutoSize = true;
			this.optimizeCapacity2.Location = new System.Drawing.Point(16, 59);
			this.optimizeCapacity2.Name = "optimizeCapacity2";
			this.optimizeCapacity2.Size = new System.Drawing.Size(43, 17);
			this.optimizeCapacity2.TabIndex = 5;
			this.optimizeCapacity2.TabStop = true;
			this.optimizeCapacity2.Text = "Yes";
			this.optimizeCapacity2.UseVisualStyleBackColor = true;
			this.optimizeCapacity2.CheckedChanged += new System.EventHandler(this.optimizeCapacity2_CheckedChanged);
			// 
			// optimizeCapacity1
			// 
			this.optimizeCapacity1.AutoSize = true;
			this.optimizeCapacity1.Location = new System.Drawing.Point(16, 41);
			this.optimizeCapacity1.Name = "optimizeCapacity1";
			this.optimizeCapacity1.Size = new System.Drawing.Size(39, 17);
			this.optimizeCapacity1.TabIndex = 4;
			this.optimizeCapacity1.TabStop = true;
			this.optimizeCapacity1.Text = "No";
			this.optimizeCapacity1.UseVisualStyleBackColor = true;
			this.optimizeCapacity1.CheckedChanged += new System.EventHandler(this.optimizeCapacity1_CheckedChanged);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(6, 25);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(237, 13);
			this.label12.TabIndex = 0;
			this.label12.Text = "Select room size that best fit the section capacity";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.TimeGapLecturer1);
			this.groupBox2.Controls.Add(this.TimeGapLecturer2);
			this.groupBox2.Location = new System.Drawing.Point(367, 351);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(360, 71);
			this.groupBox2.TabIndex = 10;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Lecturer Time Gap";
			this.groupBox2.Visible = false;
			// 
			// TimeGapLecturer1
			// 
			this.TimeGapLecturer1.Location = new System.Drawing.Point(16, 15);
			this.TimeGapLecturer1.Name = "TimeGapLecturer1";
			this.TimeGapLecturer1.Size = new System.Drawing.Size(111, 24);
			this.TimeGapLecturer1.TabIndex = 0;
			this.TimeGapLecturer1.Text = "Recommended";
			this.TimeGapLecturer1.Visible = false;
			this.TimeGapLecturer1.CheckedChanged += new System.EventHandler(this.TimeGapLecturer1_CheckedChanged);
			// 
			// TimeGapLecturer2
			// 
			this.TimeGapLecturer2.Location = new System.Drawing.Point(16, 34);
			this.TimeGapLecturer2.Name = "TimeGapLecturer2";
			this.TimeGapLecturer2.Size = new System.Drawing.Size(111, 24);
			this.TimeGapLecturer2.TabIndex = 1;
			this.TimeGapLecturer2.Text = "Mandatory";
			this.TimeGapLecturer2.Visible = false;
			this.TimeGapLecturer2.CheckedChanged += new System.EventHandler(this.TimeGapLecturer2_CheckedChanged);
			// 
			// capacityText
			// 
			this.capacityText.AutoSize = true;
			this.capacityText.Location = new System.Drawing.Point(163, 119);
			this.capacityText.Name = "capacityText";
			this.capacityText.Size = new System.Drawing.Size(81, 13);
			this.capacityText.TabIndex = 25;
			this.capacityText.Text = "(Total Capacity)";
			// 
			// frmSetConstraint
			// 
			this.AcceptButton = this.OKBtn;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.CancelBtn;
			this.ClientSize = new System.Drawing.Size(774, 613);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.PenaltyLbl);
			this.Controls.Add(this.CancelBtn);
			this.Controls.Add(this.OKBtn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSetConstraint";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Set Constraints";
			this.Load += new System.EventHandler(this.frmSetConstraint_Load);
			this.TimeSlotGroup.ResumeLayout(false);
			this.SpecificTimeGroup.ResumeLayout(false);
			this.SpecificTimeGroup.PerformLayout();
			this.TimeConstraintGroup.ResumeLayout(false);
			this.RoomConstraintGroup.ResumeLayout(false);
			this.RoomConstraintGroup.PerformLayout();
			this.RoomGroup.ResumeLayout(false);
			this.RoomGroup.PerformLayout();
			this.SpecificRoomGroup.ResumeLayout(false);
			this.ScheduleModeGroup.ResumeLayout(false);
			this.OrderGroup.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		
		#endregion
		
		#region Methods...
		
		/// <summary>
		/// Shows theGroup's settings. Each Checked or Value set below fires the matching event,
		/// which stores the value in tempGroup; values an event might not deliver are copied
		/// directly. Parent settings then disable choices that would contradict the parent.
		/// </summary>
		private void frmSetConstraint_Load(object sender, System.EventArgs e)
		{
			if(theGroup.TimeMandatory)
			{
				TimeCheck.Checked = true;
			}
			
			if(theGroup.SpecificTimeMandatory)
			{
				SpecificTimeCheck.Checked = true;
			}
			
			if(theGroup.SpecificRoomMandatory)
			{
				SpecificRoomCheck.Checked = true;
			}
			
			if(theGroup.OrderMandatory)
			{
				OrderCheck.Checked = true;
			}
			
			// Copied directly because the checkbox events fire only when the state changes, so a
			// false flag would otherwise never reach tempGroup.
			tempGroup.TimeMandatory= theGroup.TimeMandatory;
			tempGroup.SpecificTimeMandatory = theGroup.SpecificTimeMandatory;
			tempGroup.SpecificRoomMandatory = theGroup.SpecificRoomMandatory;
			tempGroup.OrderMandatory = theGroup.OrderMandatory;
			tempGroup.GapBetweenCourses = theGroup.GapBetweenCourses;
			tempGroup.SpanAcrossBreak = theGroup.SpanAcrossBreak;
			
			GapBetweenCourses.Text = theGroup.GapBetweenCourses;
			
			// Any mode other than 0, 1 or 2 is shown as End of the Schedule, so tempGroup then
			// holds 3.
			if(theGroup.ScheduleMode == 0)
			{
				ScheduleMode0.Checked = true;
			}
			else if(theGroup.ScheduleMode == 1)
			{
				ScheduleMode1.Checked = true;
			}
			else if(theGroup.ScheduleMode == 2)
			{
				ScheduleMode2.Checked = true;
			}
			else
			{
				ScheduleMode3.Checked = true;
			}
			
			// Codes: 0 not applicable, 1 not at the same slot, 2 not on the same day, 3 same day,
			// 4 same slot. Code 5 is option 2 plus Same Time, and the else branch shows any value
			// outside 0 to 4 that way.
			if(theGroup.TimeSlotConstraint == 0)
			{
				TimeSlotConstraint0.Checked = true;
			}
			else if(theGroup.TimeSlotConstraint == 1)
			{
				TimeSlotConstraint1.Checked = true;
			}
			else if(theGroup.TimeSlotConstraint == 2)
			{
				TimeSlotConstraint2.Checked = true;
			}
			else if(theGroup.TimeSlotConstraint == 3)
			{
				TimeSlotConstraint3.Checked = true;
			}
			else if(theGroup.TimeSlotConstraint == 4)
			{
				TimeSlotConstraint4.Checked = true;
			}
			else
			{
				// Order matters: checking option 2 first enables the Same Time box, whose event
				// then turns tempGroup's code from 2 into 5.
				TimeSlotConstraint2.Checked = true;
				TimeSlotConstraintSameTime.Checked = true;
			}
			
			if(!theGroup.TimeGapLecturer)
				TimeGapLecturer1.Checked = true;
			else
				TimeGapLecturer2.Checked = true;

			if(theGroup.parentNode!=null)
			{
				// A parent with Same Time Slot leaves only that option; Same Day leaves Same Day
				// and Same Time Slot; either "Not" option removes only Not Applicable.
				if (theGroup.parentNode.TimeSlotConstraint == 4) {
					TimeSlotConstraint0.Enabled = false;
					TimeSlotConstraint1.Enabled = false;
					TimeSlotConstraint2.Enabled = false;
					TimeSlotConstraint3.Enabled = false;
				}
				if (theGroup.parentNode.TimeSlotConstraint == 3) {
					TimeSlotConstraint0.Enabled = false;
					TimeSlotConstraint1.Enabled = false;
					TimeSlotConstraint2.Enabled = false;
				}
				if (theGroup.parentNode.TimeSlotConstraint == 1 || theGroup.parentNode.TimeSlotConstraint == 2) {
					TimeSlotConstraint0.Enabled = false;
				}
			}

			if(theGroup.SpecificTimeSlot)
			{
				SpecificTime.Checked = true;
			}
			if(theGroup.parentNode!=null)
			{
				// Under a parent with specific slots the day and slot pickers are locked and Add
				// becomes Reset, which AddBtn_Click detects by its text.
				if (theGroup.parentNode.SpecificTimeSlot) {
					SpecificTime.Enabled = false;

					SpecificDay.Enabled = false;
					SpecificSlot.Enabled = false;
					AddBtn.Text = "Reset";
				}
			}

			if(theGroup.SpanAcrossBreak)
			{
				SpanBreakRadio2.Checked = true;
			}
			else
			{
				SpanBreakRadio1.Checked = true;
			}
			
			// 1 is shown as Not Applicable; any other value is shown as Same Room, whose event
			// stores 2.
			if(theGroup.RoomConstraint == 1)
			{
				RoomConstraint2.Checked = true;
			}
			else
			{
				RoomConstraint3.Checked = true;
			}

			if(theGroup.parentNode!=null)
			{
				// A Same Room parent removes the Not Applicable choice.
				if (theGroup.parentNode.RoomConstraint == 2) {
					RoomConstraint2.Enabled = false;
				}
			}

			if(theGroup.SpecificRoom)
			{
				SpecificRoom.Checked = true;
			}
			
			if(theGroup.parentNode!=null)
			{
				// With a restricting parent only the parent's rooms are offered; otherwise every
				// room in theRoom is listed.
				if (theGroup.parentNode.SpecificRoom)
				{
					SpecificRoom.Enabled = false;
					getGroupRooms();
				}
				else
					getTheRoom();
			}
			else
				getTheRoom();
			
			getAvailableCourses();
			
			if(theGroup.AdjacentSlot)
			{
				Adjacent.Checked = true;
			}
			else
			{
				Adjacent.Checked = false;
			}
			// Copied directly since unchecking an already unchecked box fires no event.
			tempGroup.AdjacentSlot = Adjacent.Checked;
			
			// A value outside the bar's Minimum to Maximum range makes the ScrollBar throw.
			DistributionPriority.Value = theGroup.distributionPriority;
			// 1 is shown as No; any other stored value is shown as Yes, whose event puts 2 in
			// tempGroup.
			if(theGroup.optimizeRoom == 1)
			{
				optimizeCapacity1.Checked = true;
			}
			else
			{
				optimizeCapacity2.Checked = true;
			}
			
			CapacityConstraint.Checked = theGroup.IgnoreCapacityConstraint;
			
			PenaltyLbl.Text =	PenaltyLbl.Text + theGroup.PenaltyValue.ToString();
			
			setToolTip();
			
			// Label text is built from the recursive section total of this group and all its
			// descendants.
			capacityText.Text = "(Total capacity in Group: "+getTotalCapacity(theGroup).ToString()+")";
			
			// Cleared last because the assignments above fire events that set it.
			hasChanged = false;
		}
		
		/// <summary>
		/// Sums sectionSize over the group's own sections plus every descendant group, recursively;
		/// for example, sections of 30 and 25 plus one child holding a 40 section give 95.
		/// </summary>
		private int getTotalCapacity(clsGroup theGroup)
		{
			int capacity=0;
			for(clsGroup childGroup= theGroup.childList.FirstNode();childGroup!=null;
			    childGroup= childGroup.nextNode)
			{
				capacity+= getTotalCapacity(childGroup);
			}
			
			capacity+= getCapFromSection(theGroup);
			
			return capacity;
		}
		
		private int getCapFromSection(clsGroup theGroup)
		{
			int capacity=0;
			for(clsSectionInGroup sectionInGroup = theGroup.sectionList.FirstNode(); sectionInGroup!= null;
			    sectionInGroup=sectionInGroup.nextNode)
			{
				capacity+= sectionInGroup.theSection.sectionSize;
			}
			
			return capacity;
		}
		
		private void setToolTip()
		{
			// Delays are in milliseconds: the tip appears after one second and hides after two.
			toolTip1.AutoPopDelay = 2000;
			toolTip1.InitialDelay = 1000;
			toolTip1.ReshowDelay = 500;
			toolTip1.ShowAlways = true;
			
			ChangeTooltipVal();
		}
		
		private void loadCombo(System.Windows.Forms.TabControl T)
		{
			for(int i = 0; i < T.TabCount; i++)
			{
				string Day = T.TabPages[i].Text;
				SpecificDay.Items.Add(Day);
			}
		}
		
		/// <summary>
		/// Shows or hides the merged-class note and the capacity label together; the option events
		/// show them only while Same Time Slot and Same Room are both chosen.
		/// </summary>
		private void showMergeInstruction(bool show)
		{
			MergeInstructionTxt.Visible = show;
			capacityText.Visible = show;
		}
		
		private void setGapValue(int tabCount)
		{
			for(int i= 0; i< tabCount-1; i++)
			{
				GapBetweenCourses.Items.Add(i.ToString());
			}
		}
		
		/// <summary>
		/// Rebuilds SpecificSlotList from theSpecificDay, theSpecificTime and theSpecificInclude,
		/// which share one index per stored entry. Under a parent with specific slots, an All Slots
		/// entry is spelled out as one included row per slot, and an excluded entry removes its row
		/// rather than being listed. AddBtn_Click calls this again to Reset.
		/// </summary>
		private void getGroupRoom()
		{
			int i,j,q;
			bool canAdd= false;
			
			string theRoomCode="";
			string theGroupCode="";
			string theIndicate="";
			
			SpecificSlotList.Items.Clear();
			
			for(i=0; i<theGroup.theSpecificDay.Count; i++)
			{
				canAdd= false;
				
				theGroupCode = (string)theGroup.theSpecificDay[i];
				
				for(j=0; j<SpecificDay.Items.Count; j++)
				{
					// Selecting each day in turn is how the text is compared; it also fires
					// SpecificDay_SelectedIndexChanged, and on a match j is left as the day's
					// index into theControl.
					SpecificDay.SelectedIndex=j;
					
					if(theGroupCode.Equals(SpecificDay.Text))
					{
						canAdd=true;
						break;
					}
				}
				
				if(canAdd)
				{
					bool included = true;
					
					theRoomCode= (string)theGroup.theSpecificTime[i];
					theIndicate= (string)theGroup.theSpecificInclude[i];
					
					
					// Any marker other than "Inc" counts as excluded.
					if(!theIndicate.Equals("Inc"))
					{
						included = false;
					}
					
					if(theGroup.parentNode!=null)
					{
						if(theGroup.parentNode.SpecificTimeSlot)
						{
							if(theRoomCode.Equals("All Slots"))
							{
								if(theControl.Count>0)
								{
									included = true;
									
									System.Windows.Forms.ListView thecontrol= (System.Windows.Forms.ListView)theControl[j];
									
									// Starts at column 1 because column 0 is the whole-day column,
									// matching SpecificDay_SelectedIndexChanged.
									for(q=1; q< thecontrol.Columns.Count; q++)
									{
										AddToListView(theGroupCode, thecontrol.Columns[q].Text,included);								
									}
								}
							}
							else
							{
								if(!included)
								{
									// Finds the day's first row, then walks forward to the first
									// row holding the excluded slot; removeSlot, without
									// confirmation, drops it and passes on the day name if needed.
									// q is stepped back so the scan resumes at the same position.
									q=0;
									while(q< SpecificSlotList.Items.Count)
									{
										if(SpecificSlotList.Items[q].SubItems[0].Text.Equals(theGroupCode))
										{
											while(q<SpecificSlotList.Items.Count)
											{
												if(!SpecificSlotList.Items[q].SubItems[1].Text.Equals(theRoomCode))
													q++;
												else
													break;
											}
											
											if(q == SpecificSlotList.Items.Count)
												break;
											
											SpecificSlotList.Focus();
											SpecificSlotList.Items[q].Selected=true;
											
											removeSlot(false, SpecificSlotList.Items[q]);
											q--;
										}
										q++;
									}
								}
								else
								{
									AddToListView(theGroupCode, theRoomCode, included);
								}
							}
						}
						else													
						{
							AddToListView(theGroupCode, theRoomCode, included);
						}
					}
					else
					{
						AddToListView(theGroupCode, theRoomCode, included);
					}
				}
			}
			
			// Leaves the first day selected, which refills SpecificSlot for it.
			if(SpecificDay.Items.Count>0)
				SpecificDay.SelectedIndex=0;
		}
		
		/// <summary>
		/// Keys each section as CourseCode + " : " + sectionName. Sections whose key is not in
		/// OrderConstraintList go to the sorted available list; the stored order is then replayed
		/// into OrderList, keeping only keys that still match a section.
		/// </summary>
		private void getAvailableCourses()
		{
			int i=0;
			bool found = false;

			clsSectionInGroup tempCourse= theGroup.sectionList.FirstNode();
			string theCode="";
			string theCode2;
			
			for(; tempCourse!= null; tempCourse= tempCourse.nextNode)
			{
				found= false;
				theCode= tempCourse.theSection.CourseCode + " : "+ tempCourse.theSection.sectionName;
				
				for(i=0; i< theGroup.OrderConstraintList.Count; i++)
				{
					theCode2= (string)theGroup.OrderConstraintList[i];
					if(theCode.Equals(theCode2))
					{
						found= true;
						break;
					}
				}
				
				if(!found)
					AvailableCoursesList.Items.Add(theCode);
								
			}
			
			for(i=0; i< theGroup.OrderConstraintList.Count; i++)
			{
				tempCourse = theGroup.sectionList.FirstNode();
				theCode2= (string)theGroup.OrderConstraintList[i];
				found= false;
				// The loop ends right after a match, so each stored key is added at most once.
				for(; tempCourse != null && !found; tempCourse = tempCourse.nextNode)
				{
					theCode= tempCourse.theSection.CourseCode + " : "+ tempCourse.theSection.sectionName;
				
					if(theCode.Equals(theCode2))
					{
						found = true;
					}
					if(found)
					{
						OrderList.Items.Add(theCode2);
					}
				}	
			}
			
			if(AvailableCoursesList.Items.Count>0)
				AvailableCoursesList.SelectedIndex=0;			
		}
		
		/// <summary>
		/// Splits the rooms into available and selected in one merge pass: counter points at the
		/// next stored code and advances only on a match, so stored codes must follow the room
		/// list's order. For rooms A, B, C, D and stored [B, D], A and C stay available while B and
		/// D are selected. A counter of -1 means nothing is left to match.
		/// </summary>
		private void getTheRoom()
		{
			int j;
			int counter=-1;
			
			if(theGroup.theSpecificRoom.Count!=0)
			{
				counter=0;
			}
			
			for(j=0; j< theRoom.TotalRoom(); j++)
			{
				clsRoom tempRoom = theRoom.GetRoom(j);
				
				string theCode= tempRoom.RoomCode;
				
				if(counter >= 0)
				{
					string theCode2 = (string)theGroup.theSpecificRoom[counter];
					if(theCode.Equals(theCode2))
					{
						theSpecificRoomAdded.Items.Add(theCode);
						
						if(counter < (theGroup.theSpecificRoom.Count-1))
							counter++;
						else
							counter=-1;
					}
					else
					{
						theSpecificRoom.Items.Add(theCode);
					}
				}
				else
					theSpecificRoom.Items.Add(theCode);
					
			}
			
			if(theSpecificRoom.Items.Count > 0)
				theSpecificRoom.SelectedIndex=0;
		}

		private void getGroupRooms()
		{
			// Sorted in place so BinarySearch can find each parent room; group rooms that the
			// parent lacks are not listed, so OK does not save them.
			theGroup.theSpecificRoom.Sort();
			for(int j=0; j< theGroup.parentNode.theSpecificRoom.Count; j++)
			{
				int counter = theGroup.theSpecificRoom.BinarySearch(theGroup.parentNode.theSpecificRoom[j]);
				string theCode = (string)theGroup.parentNode.theSpecificRoom[j];
				
				if(counter >= 0)
				{
					theSpecificRoomAdded.Items.Add(theCode);
				}
				else
					theSpecificRoom.Items.Add(theCode);
				
			}
			
			if(theSpecificRoom.Items.Count > 0)
				theSpecificRoom.SelectedIndex=0;
		}

		/// <summary>
		/// Refills the slot picker with the chosen day's slot columns, with "All Slots" in place of
		/// column 0, and selects the first entry. Needs a view in theControl at every day index;
		/// with no views Add stays disabled.
		/// </summary>
		private void SpecificDay_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int j;
			
			SpecificSlot.Items.Clear();
			
			int index = SpecificDay.SelectedIndex;
			
			if(theControl.Count>0)
			{
				System.Windows.Forms.ListView thecontrol= (System.Windows.Forms.ListView)theControl[index];
				
				for(j=0; j< thecontrol.Columns.Count; j++)
				{
					if(j==0)
					{
						SpecificSlot.Items.Add("All Slots");
					}
					else
					{
						SpecificSlot.Items.Add(thecontrol.Columns[j].Text);
					}
				}
				
				if(SpecificSlot.Items.Count>0)
					SpecificSlot.SelectedIndex=0;
				
				AddBtn.Enabled= true;
			}
		}
		
		/// <summary>
		/// Each time option stores its code only while checked, but sets hasChanged even when the
		/// event comes from unchecking.
		/// </summary>
		private void TimeSlotConstraint0_CheckedChanged(object sender, System.EventArgs e)
		{
			if(TimeSlotConstraint0.Checked)
			{
				tempGroup.TimeSlotConstraint = 0;
				showMergeInstruction(false);
			}

			hasChanged= true;
		}

		private void TimeSlotConstraint1_CheckedChanged(object sender, System.EventArgs e)
		{
			if(TimeSlotConstraint1.Checked)
			{
				tempGroup.TimeSlotConstraint = 1;
				showMergeInstruction(false);
			}
				
			hasChanged= true;
		}

		private void TimeSlotConstraint2_CheckedChanged(object sender, System.EventArgs e)
		{
			if(TimeSlotConstraint2.Checked)
			{
				tempGroup.TimeSlotConstraint = 2;
				TimeSlotConstraintSameTime.Enabled = true;
				showMergeInstruction(false);
			}
			else
			{
				// Leaving option 2 clears and disables Same Time; that box's event writes only
				// while option 2 is checked, so the new option's code stays.
				TimeSlotConstraintSameTime.Checked = false;
				TimeSlotConstraintSameTime.Enabled = false;
			}
				
			hasChanged= true;
		}
		
		/// <summary>
		/// Switches the stored code between 2 and 5 while Not at the Same Day is chosen.
		/// </summary>
		private void TimeSlotConstraintSameTime_CheckedChanged(object sender, System.EventArgs e)
		{
			if(TimeSlotConstraint2.Checked)
			{
				if(TimeSlotConstraintSameTime.Checked)
				{
					tempGroup.TimeSlotConstraint = 5;
				}
				else
				{
					tempGroup.TimeSlotConstraint = 2;
				}
			}
				
			hasChanged= true;
		}

		private void TimeSlotConstraint3_CheckedChanged(object sender, System.EventArgs e)
		{
			if(TimeSlotConstraint3.Checked)
			{
				tempGroup.TimeSlotConstraint = 3;
				showMergeInstruction(false);
			}
				
			hasChanged= true;
		}

		private void TimeSlotConstraint4_CheckedChanged(object sender, System.EventArgs e)
		{
			if(TimeSlotConstraint4.Checked)
			{
				tempGroup.TimeSlotConstraint = 4;
				// The merged-class note needs Same Time Slot and Same Room together; every other
				// time option hides it.
				if(RoomConstraint3.Checked)
					showMergeInstruction(true);
			}
				
			hasChanged= true;
		}

		private void RoomConstraint2_CheckedChanged(object sender, System.EventArgs e)
		{
			if(RoomConstraint2.Checked)
			{
				tempGroup.RoomConstraint = 1;
			}
				
			hasChanged= true;
		}
		
		private void RoomConstraint3_CheckedChanged(object sender, System.EventArgs e)
		{
			if(RoomConstraint3.Checked)
			{
				tempGroup.RoomConstraint = 2;
				if(TimeSlotConstraint4.Checked)
					showMergeInstruction(true);
			}
			else
			{
				showMergeInstruction(false);
				
			}
				
			hasChanged= true;
		}

		/// <summary>
		/// Moves the selected available room across, then selects the item now at the same index,
		/// or the one before it when the last item moved; emptying the list leaves -1, no
		/// selection.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			int current_data =  theSpecificRoom.SelectedIndex;
			if(current_data != -1)
			{
				string the_data = theSpecificRoom.Text;
				theSpecificRoomAdded.Items.Add(the_data);
				theSpecificRoom.Items.RemoveAt(current_data);
				if(current_data < theSpecificRoom.Items.Count)
					theSpecificRoom.SelectedIndex=  current_data;
				else
					theSpecificRoom.SelectedIndex = current_data - 1;
			}
			
			hasChanged= true;
		}
		
		private void button2_Click(object sender, System.EventArgs e)
		{
			int current_data =  theSpecificRoomAdded.SelectedIndex;
			if(current_data != -1)
			{
				string the_data = theSpecificRoomAdded.Text;
				theSpecificRoom.Items.Add(the_data);
				theSpecificRoomAdded.Items.RemoveAt(current_data);
				if(current_data < theSpecificRoomAdded.Items.Count)
					theSpecificRoomAdded.SelectedIndex=  current_data;
				else
					theSpecificRoomAdded.SelectedIndex = current_data - 1;
			}
			
			hasChanged= true;
		}

		/// <summary>
		/// Moves every room across by selecting each index to read its text, then clears the source
		/// list.
		/// </summary>
		private void button4_Click(object sender, System.EventArgs e)
		{
			int i;
			for(i=0; i< theSpecificRoom.Items.Count; i++)
			{
				theSpecificRoom.SelectedIndex = i;
				string the_data = theSpecificRoom.Text;
				theSpecificRoomAdded.Items.Add(the_data);
			}
			theSpecificRoom.Items.Clear();
			
			hasChanged= true;
		}
		
		private void button3_Click(object sender, System.EventArgs e)
		{
			int i;
			for(i=0; i< theSpecificRoomAdded.Items.Count; i++)
			{
				theSpecificRoomAdded.SelectedIndex = i;
				string the_data = theSpecificRoomAdded.Text;
				theSpecificRoom.Items.Add(the_data);
			}
			theSpecificRoomAdded.Items.Clear();
			
			hasChanged= true;
		}

		private void SpecificRoom_CheckedChanged(object sender, System.EventArgs e)
		{
			// The room pickers are usable only while the box is ticked, and OK saves the selected
			// rooms only if it is ticked.
			tempGroup.SpecificRoom = SpecificRoom.Checked;
			
			if(SpecificRoom.Checked)
			{
				SpecificRoomGroup.Enabled = true;
			}
			else
			{
				SpecificRoomGroup.Enabled = false;
			}
				
			hasChanged= true;
		}

		private void SpecificTime_CheckedChanged(object sender, System.EventArgs e)
		{
			tempGroup.SpecificTimeSlot = SpecificTime.Checked;
			
			if(SpecificTime.Checked)
			{
				SpecificTimeGroup.Enabled = true;
			}
			else
			{
				SpecificTimeGroup.Enabled = false;
			}
				
			hasChanged= true;
		}

		/// <summary>
		/// Adds a row while keeping each day's rows together, with the day named on its first row
		/// only. A day must start with an included row, and an excluded slot is accepted only under
		/// an All Slots row. The loop stops at the first row carrying the day's name, that day's
		/// first row.
		/// </summary>
		private void AddToListView(string day, string slot, bool isIncl)
		{
			bool temp=true;
			System.Windows.Forms.ListViewItem theItem= new System.Windows.Forms.ListViewItem(day);
			theItem.SubItems.Add(slot);
			if(isIncl)
				theItem.SubItems.Add("Inc");
			else
				theItem.SubItems.Add("Exc");

			for(int i=0; i< SpecificSlotList.Items.Count; i++)
			{
				if(theItem.Text.Equals(SpecificSlotList.Items[i].Text))
				{
					// For example, with [Mon, 9:00, Inc] listed, excluding Mon 10:00 is refused
					// here because the day's first row is not All Slots.
					if ( !isIncl && !SpecificSlotList.Items[i].SubItems[1].Text.Equals("All Slots")) {
						MessageBox.Show("In order to add excluded slot, you must first include all the slots in the day.", "Error",
						                MessageBoxButtons.OK, MessageBoxIcon.Error);
						temp = false;
						break;
					}
					if ( SpecificSlotList.Items[i].SubItems[1].Text.Equals("All Slots") && isIncl != false) {

						MessageBox.Show("All the slots in the day has been included.", "Error",
						                MessageBoxButtons.OK, MessageBoxIcon.Error);
					} else {
						// On Yes, the day's first row and its blank-named rows are removed and the
						// new All Slots row is appended at the end of the list.
						if(theItem.SubItems[1].Text.Equals("All Slots"))
						{
							DialogResult collide = MessageBox.Show("Some slots on the same day has been detected. These slots will be remove in order to add the " +
							                                       "constraint for All Slots.\nDo you want to proceed?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
							
							if (collide == DialogResult.Yes)
							{
								SpecificSlotList.Items[i].Remove();
								
								while(i < SpecificSlotList.Items.Count && SpecificSlotList.Items[i].Text.Equals(""))
								{
									SpecificSlotList.Items[i].Remove();
								}
								SpecificSlotList.Items.Add(theItem);
							}
						} else if (theItem.SubItems[1].Text.Equals(SpecificSlotList.Items[i].SubItems[1].Text)) {
							MessageBox.Show("The time slot already included in the list.", "Error", 
							                MessageBoxButtons.OK, MessageBoxIcon.Error);
						} else {
							// A further slot for the day gets a blank name and goes right below
							// the day's first row, once the day's blank rows show no same slot.
							// Example: [Mon, All Slots, Inc] plus Mon 9:00 excluded adds ["",
							// 9:00, Exc].
							theItem.Text="";
							if( i == SpecificSlotList.Items.Count-1)
							{
								SpecificSlotList.Items.Add(theItem);
							}
							else
							{
								int counter = i+1;
								while(counter<SpecificSlotList.Items.Count && theItem.Text.Equals(SpecificSlotList.Items[counter].Text) &&
								      !theItem.SubItems[1].Text.Equals(SpecificSlotList.Items[counter].SubItems[1].Text))
									counter++;
								
								if(counter < SpecificSlotList.Items.Count && SpecificSlotList.Items[counter].Text.Equals(""))
								{
									MessageBox.Show("The time slot already included in the list.", "Error",
									                MessageBoxButtons.OK, MessageBoxIcon.Error);
								}
								else
								{
									SpecificSlotList.Items.Insert(i+1, theItem);
								}
							}
						}
					}
					temp = false;
					break;
				}
			}
			// No row for this day yet, so only an included slot may open it.
			if ( temp )
			{
				if(!isIncl)
				{
					MessageBox.Show("In order to add excluded slot, you must first include all the slots in the day.", "Error",
					                MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				SpecificSlotList.Items.Add(theItem);
			}
		}
		
		/// <summary>
		/// Sets hasChanged even when nothing was selected or the user answers No.
		/// </summary>
		private void button5_Click(object sender, System.EventArgs e)
		{			
			SpecificSlotList.Focus();
			
			removeSlot(true, null);
			
			hasChanged= true;
		}

		/// <summary>
		/// Removes TheItem, or the first selected row when it is null; with nothing selected the
		/// placeholder has Index -1 and nothing happens. Removing a day's first row passes its name
		/// to the next blank-named row. Removing an All Slots row with confirmation repeats this
		/// until the whole day is gone.
		/// </summary>
		private void removeSlot(bool askConfirm, ListViewItem TheItem)
		{
			int temp =0;
			int u = 0;
			int count = SpecificSlotList.Items.Count;
			ListViewItem theItem = new ListViewItem("");
			
			if(TheItem == null)
			{
				while(temp<count)
				{
					if(SpecificSlotList.Items[temp].Selected)
					{
						theItem = SpecificSlotList.Items[temp];
						break;
					}
					temp++;
				}
			}
			else
			{
				theItem = TheItem;
			}
			
			if (theItem.Index != -1)
			{
				string theText;
				string temp2 = "";
				bool isAllSlots = false;
				int confirmRemove;
				if(askConfirm)
				{
					if(!theItem.SubItems[1].Text.Equals("All Slots"))
					{
						theText = "Are you sure you would like to delete this slot?";
					}
					else
					{
						theText = "Deleting All Slots will also remove all the excluded slots of the day.\nAre you sure you would "+
							"like to proceed?";
						isAllSlots = true;
						temp2 = theItem.Text;
					}
					confirmRemove = (int)MessageBox.Show(theText, "Delete Specific Slot", 
					                                     MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
				}
				else
				{
					confirmRemove = (int)DialogResult.Yes;
				}

				if (confirmRemove == (int)DialogResult.Yes)
				{
					u= theItem.Index;
					if(!theItem.Text.Equals("") && u+1 < SpecificSlotList.Items.Count &&
					   SpecificSlotList.Items[u+1].Text.Equals(""))
					{
						SpecificSlotList.Items[u+1].Text = theItem.Text;
					}
					theItem.Remove();
					
					if(isAllSlots)
					{
						while(u<SpecificSlotList.Items.Count && temp2.Equals(SpecificSlotList.Items[u].Text))
						{
							if(u+1 < SpecificSlotList.Items.Count && SpecificSlotList.Items[u+1].Text.Equals(""))
							{
								SpecificSlotList.Items[u+1].Text = SpecificSlotList.Items[u].Text;
							}
							SpecificSlotList.Items[u].Remove();
						}
					}
					
					// Selects the row that moved into the removed position, or the new last row.
					if(u<SpecificSlotList.Items.Count)
						SpecificSlotList.Items[u].Selected = true;
					else if(SpecificSlotList.Items.Count>0)
						SpecificSlotList.Items[u-1].Selected = true;
				}
			}
		}
		
		/// <summary>
		/// The Delete key removes the selected row with the same confirmation as the Delete button.
		/// </summary>
		private void SpecificSlotList_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode.Equals(Keys.Delete))
			{
				Cursor.Current= Cursors.WaitCursor;
				removeSlot(true, null);				
				Cursor.Current = Cursors.Default;
			}
		}

		private void CapacityConstraint_CheckedChanged(object sender, System.EventArgs e)
		{
			tempGroup.IgnoreCapacityConstraint = CapacityConstraint.Checked;

			hasChanged= true;
		}

		/// <summary>
		/// Schedule mode events do not set hasChanged; OKBtn_Click compares this value against
		/// theGroup on its own.
		/// </summary>
		private void ScheduleMode0_CheckedChanged(object sender, System.EventArgs e)
		{
			if(ScheduleMode0.Checked)
			{
				tempGroup.ScheduleMode = 0;
			}
		}

		private void ScheduleMode1_CheckedChanged(object sender, System.EventArgs e)
		{
			if(ScheduleMode1.Checked)
			{
				tempGroup.ScheduleMode = 1;
			}
		}

		private void ScheduleMode2_CheckedChanged(object sender, System.EventArgs e)
		{
			if(ScheduleMode2.Checked)
			{
				tempGroup.ScheduleMode = 2;
			}
		}

		private void ScheduleMode3_CheckedChanged(object sender, System.EventArgs e)
		{
			if(ScheduleMode3.Checked)
			{
				tempGroup.ScheduleMode = 3;
			}
		}

		/// <summary>
		/// In Add mode it adds the chosen day and slot as included or excluded, refusing an
		/// excluded All Slots. In Reset mode, set in Load for a parent with specific slots, it
		/// rebuilds the list from theGroup after confirmation.
		/// </summary>
		private void AddBtn_Click(object sender, System.EventArgs e)
		{
			bool incl = true;
			
			if ( AddBtn.Text.Equals("Add"))
			{
				if(!this.includeSlot.Checked)
				{
					incl = false;
				}
				
				if(SpecificSlot.Text.Equals("All Slots") && !incl)
				{
					MessageBox.Show("You cannot exclude all slots in a day", "Error",
					                MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else
					AddToListView(SpecificDay.Text, SpecificSlot.Text, incl);
			}
			else
			{
				DialogResult confirmReset = MessageBox.Show("Are you sure you would like to reset to the initial available slots?", "",
				                                            MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
				
				if (confirmReset == DialogResult.Yes)
				{
					
					getGroupRoom();
				}
			}
			hasChanged= true;
		}

		/// <summary>
		/// Appends the selected course to OrderList, which is not sorted, so its item order is the
		/// order constraint saved on OK.
		/// </summary>
		private void button9_Click(object sender, System.EventArgs e)
		{
			int current_data =  AvailableCoursesList.SelectedIndex;
			if(current_data != -1)
			{
				string the_data = AvailableCoursesList.Text;
				OrderList.Items.Add(the_data);
				AvailableCoursesList.Items.RemoveAt(current_data);
				if(current_data < AvailableCoursesList.Items.Count)
					AvailableCoursesList.SelectedIndex=  current_data;
				else
					AvailableCoursesList.SelectedIndex = current_data - 1;
			}
			
			hasChanged= true;
		}

		private void button6_Click(object sender, System.EventArgs e)
		{
			int i;
			for(i=0; i< AvailableCoursesList.Items.Count; i++)
			{
				AvailableCoursesList.SelectedIndex = i;
				string the_data = AvailableCoursesList.Text;
				OrderList.Items.Add(the_data);
			}
			AvailableCoursesList.Items.Clear();
			
			hasChanged= true;
		}

		private void button8_Click(object sender, System.EventArgs e)
		{
			int current_data =  OrderList.SelectedIndex;
			if(current_data != -1)
			{
				string the_data = OrderList.Text;
				AvailableCoursesList.Items.Add(the_data);
				OrderList.Items.RemoveAt(current_data);
				if(current_data < OrderList.Items.Count)
					OrderList.SelectedIndex=  current_data;
				else
					OrderList.SelectedIndex = current_data - 1;
			}
			
			hasChanged= true;
		}

		private void button7_Click(object sender, System.EventArgs e)
		{
			int i;
			for(i=0; i< OrderList.Items.Count; i++)
			{
				OrderList.SelectedIndex = i;
				string the_data = OrderList.Text;
				AvailableCoursesList.Items.Add(the_data);
			}
			OrderList.Items.Clear();
			
			hasChanged= true;
		}

		/// <summary>
		/// Validates, then commits tempGroup to theGroup. The main constraints are written only if
		/// something changed and, for a group with sub-groups, the user confirms; committing also
		/// re-derives every descendant's constraints. Schedule mode, distribution priority, span
		/// across break and room fit are compared and written separately, unless the user declined
		/// the confirmation.
		/// </summary>
		private void OKBtn_Click(object sender, System.EventArgs e)
		{
			int i;
			string theDay = "";
			string theSlot;
			string theInclusion="";
			
			bool changed= true;
			
			bool GroupChanged = false;
			
			// A failed check returns with the dialog still open and nothing written.
			if(this.SpecificTime.Checked && SpecificSlotList.Items.Count == 0)
			{
				MessageBox.Show("Please add at least 1 time slot if you chose for specific time",
				                "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				
				return;
			}
			
			if(this.SpecificRoom.Checked && theSpecificRoomAdded.Items.Count == 0)
			{
				MessageBox.Show("Please add at least 1 room if you chose for specific room",
				                "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				
				return;
			}
			
			// Declining makes changed false and GroupChanged true, which skips both the main
			// commit and the separate comparison below and just closes.
			if(hasChanged && inheriting)
			{
				DialogResult confirmChange = MessageBox.Show("The group you are about to edit contain sub-groups. All the "+
				                                             "sub-groups have to be set to the constraint of the parent "+
				                                             "otherwise they may become inconsistent.\n"+
				                                             "(Note that Schedule Mode, Distribution Priority and "+
				                                             "Span Across Break will not be changed)\nDo you want to proceed?", 
				                                             "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
				
				if (confirmChange != DialogResult.Yes)
				{
					changed= false;
					GroupChanged = true;
				}
			}
			
			// With nothing changed, GroupChanged stays false, so only the separate comparison runs
			// before closing.
			if(!hasChanged)
			{
				changed= false;
			}
			
			if(changed)
			{
				changeOccur= true;
				
				theGroup.TimeSlotConstraint = tempGroup.TimeSlotConstraint;
				theGroup.RoomConstraint = tempGroup.RoomConstraint;
				theGroup.SpecificTimeSlot = tempGroup.SpecificTimeSlot;
				theGroup.SpecificRoom = tempGroup.SpecificRoom;
				theGroup.IgnoreCapacityConstraint = tempGroup.IgnoreCapacityConstraint;
				theGroup.AdjacentSlot = tempGroup.AdjacentSlot;
				
				theGroup.TimeGapLecturer = tempGroup.TimeGapLecturer;
				
				theGroup.TimeMandatory = tempGroup.TimeMandatory;
				theGroup.GapBetweenCourses = tempGroup.GapBetweenCourses;
				theGroup.SpecificRoomMandatory = tempGroup.SpecificRoomMandatory;
				theGroup.SpecificTimeMandatory = tempGroup.SpecificTimeMandatory;
				theGroup.OrderMandatory = tempGroup.OrderMandatory;
				
				theGroup.theSpecificDay.Clear();
				theGroup.theSpecificTime.Clear();
				theGroup.theSpecificInclude.Clear();
				
				if(this.SpecificTime.Checked)
				{				
					for(i=0; i< SpecificSlotList.Items.Count; i++)
					{
						// Blank-named rows belong to the last named row above them, so theDay
						// carries over; [Mon, All Slots, Inc] and ["", 9:00, Exc] are stored with
						// Mon twice.
						if(!SpecificSlotList.Items[i].Text.Equals(""))
							theDay= SpecificSlotList.Items[i].Text;
						theSlot= SpecificSlotList.Items[i].SubItems[1].Text;
						theInclusion= SpecificSlotList.Items[i].SubItems[2].Text;
						
						theGroup.theSpecificDay.Add(theDay);
						theGroup.theSpecificTime.Add(theSlot);
						theGroup.theSpecificInclude.Add(theInclusion);
					}
				}
				
				theGroup.theSpecificRoom.Clear();

				if(this.SpecificRoom.Checked)
				{
					// Stored in the selected list's sorted order.
					for(i=0; i< theSpecificRoomAdded.Items.Count; i++)
					{
						theSpecificRoomAdded.SelectedIndex=i;
						theDay= theSpecificRoomAdded.Text;
					
						theGroup.theSpecificRoom.Add(theDay);					
					}
				}
				
				theGroup.OrderConstraintList.Clear();
				for(i=0; i< OrderList.Items.Count; i++)
				{
					OrderList.SelectedIndex=i;
					theDay= OrderList.Text;
				
					theGroup.OrderConstraintList.Add(theDay);
				}
				// Runs after all of theGroup's fields are written, since the children inherit from
				// it.
				UpdateChildren(theGroup);
				DialogResult = DialogResult.OK;
				GroupChanged= true;
			}
			
			if(!GroupChanged || changed)
			{
				if(tempGroup.distributionPriority != theGroup.distributionPriority)
				{
					theGroup.distributionPriority = tempGroup.distributionPriority;
					changeOccur = true;
					inheritComplete = inheritChk.Checked;
				}
				
				if(tempGroup.SpanAcrossBreak != theGroup.SpanAcrossBreak)
				{
					theGroup.SpanAcrossBreak = tempGroup.SpanAcrossBreak;
					changeOccur = true;
					inheritComplete= inheritChk.Checked;
				}
				
				if(tempGroup.ScheduleMode != theGroup.ScheduleMode)
				{
					theGroup.ScheduleMode = tempGroup.ScheduleMode;
					changeOccur = true;
					inheritComplete= inheritChk.Checked;
				}
				if(tempGroup.optimizeRoom != theGroup.optimizeRoom)
				{
					theGroup.optimizeRoom = tempGroup.optimizeRoom;
					changeOccur = true;
					inheritComplete= inheritChk.Checked;
				}
				
				GroupChanged= true;
			}
			
			if(GroupChanged)
			{
				this.Close();
			}
		}
		
		/// <summary>
		/// Depth first: each child inherits from its already updated parent before its own children
		/// are visited, so grandchildren see the new values.
		/// </summary>
		private void UpdateChildren(clsGroup theGroup)
		{
			for(clsGroup temp = theGroup.childList.FirstNode(); temp != null;
			    temp= temp.nextNode)
			{
				temp.InheritParentConstraint(false);
				UpdateChildren(temp);
			}
		}
		
		/// <summary>
		/// Swaps the selected course with the one above; at the top or with no selection nothing
		/// moves, but hasChanged is still set.
		/// </summary>
		private void up_Click(object sender, System.EventArgs e)
		{
			int ix = OrderList.SelectedIndex;
			if(ix != -1)
			{
				string the_data = OrderList.Text;
				if(ix>0)
				{
					OrderList.Items.RemoveAt(ix);
					OrderList.Items.Insert(ix-1, the_data);
					OrderList.SelectedIndex = ix-1;
				}
			}
			
			hasChanged= true;
		}
		
		/// <summary>
		/// Mirror of up_Click: swaps with the course below and does nothing on the last item.
		/// </summary>
		private void down_Click(object sender, System.EventArgs e)
		{
			int current_data =  OrderList.SelectedIndex;
			if(current_data != -1)
			{
				string the_data = OrderList.Text;
				if(current_data < OrderList.Items.Count-1)
				{
					OrderList.Items.RemoveAt(current_data);
					OrderList.Items.Insert(current_data+1, the_data);
					OrderList.SelectedIndex = current_data+1;
				}
			}
			
			hasChanged= true;
		}

		private void Adjacent_CheckedChanged(object sender, System.EventArgs e)
		{
			tempGroup.AdjacentSlot = Adjacent.Checked;
			
			hasChanged= true;
		}

		private void TimeGapLecturer1_CheckedChanged(object sender, System.EventArgs e)
		{
			tempGroup.TimeGapLecturer = false;
			
			hasChanged= true;
		}

		private void TimeGapLecturer2_CheckedChanged(object sender, System.EventArgs e)
		{
			tempGroup.TimeGapLecturer = true;
			
			hasChanged= true;
		}
		
		/// <summary>
		/// The Mandatory boxes are hidden in the layout; their events update tempGroup but do not
		/// set hasChanged.
		/// </summary>
		private void TimeCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			tempGroup.TimeMandatory = TimeCheck.Checked;
		}
		
		private void SpecificTimeCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			tempGroup.SpecificTimeMandatory = SpecificTimeCheck.Checked;
		}

		private void SpecificRoomCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			tempGroup.SpecificRoomMandatory = SpecificRoomCheck.Checked;
		}

		private void OrderCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			tempGroup.OrderMandatory = OrderCheck.Checked;
		}

		/// <summary>
		/// Stores the chosen gap as text, for example "2".
		/// </summary>
		private void GapBetweenCourses_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			tempGroup.GapBetweenCourses = GapBetweenCourses.Text;
			
			hasChanged= true;
		}

		/// <summary>
		/// Span events fire on check and uncheck alike and store their fixed value either way,
		/// without setting hasChanged.
		/// </summary>
		private void SpanBreakRadio1_CheckedChanged(object sender, System.EventArgs e)
		{
			tempGroup.SpanAcrossBreak = false;
		}

		private void SpanBreakRadio2_CheckedChanged(object sender, System.EventArgs e)
		{
			tempGroup.SpanAcrossBreak = true;
		}
		
		/// <summary>
		/// Clears every specific slot only after a Yes.
		/// </summary>
		private void button12_Click(object sender, System.EventArgs e)
		{
			DialogResult confirmDelete= MessageBox.Show("Are you sure you would like to delete all the specific slots entered?", "Delete All", 
			                                            MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
			
			if (confirmDelete == DialogResult.Yes)
			{
				SpecificSlotList.Items.Clear();
				
				hasChanged= true;
			}
			
		}

		/// <summary>
		/// Every value change, including those from the preset labels and from Load, is stored and
		/// shown in the tooltip.
		/// </summary>
		private void DistributionPriority_ValueChanged(object sender, System.EventArgs e)
		{
			tempGroup.distributionPriority = DistributionPriority.Value;
			
			ChangeTooltipVal();
		}
		
		/// <summary>
		/// Preset labels: 0 start of day, 50, 100 spread, 150 and 200 end of day.
		/// </summary>
		private void label9_Click(object sender, System.EventArgs e)
		{
			DistributionPriority.Value = 100;
		}

		/// <summary>
		/// Shows the distance from the centre 100 as a percentage: 130 and 70 both show 30%, 100
		/// shows 0%. With Maximum 209 and the default LargeChange of 10, users can reach at most
		/// 200.
		/// </summary>
		private void ChangeTooltipVal()
		{
			int temp;
			if(DistributionPriority.Value == 100)
			{
				temp = 0;
			}
			else
			{
				if(DistributionPriority.Value<100)
				{
					temp = 100- DistributionPriority.Value;
				}
				else
				{
					temp = DistributionPriority.Value - 100;
				}
			}
			
			toolTip1.SetToolTip(DistributionPriority, temp.ToString()+"%");
		}

		private void label10_Click(object sender, System.EventArgs e)
		{
			DistributionPriority.Value = 50;
		}

		private void label11_Click(object sender, System.EventArgs e)
		{
			DistributionPriority.Value = 150;
		}

		private void label5_Click(object sender, System.EventArgs e)
		{
			DistributionPriority.Value = 0;
		}

		private void label8_Click(object sender, System.EventArgs e)
		{
			DistributionPriority.Value = 200;
		}
		
		/// <summary>
		/// No stores 1 and Yes stores 2, written on check and uncheck alike.
		/// </summary>
		private void optimizeCapacity1_CheckedChanged(object sender, System.EventArgs e)
		{
			tempGroup.optimizeRoom = 1;
		}

		private void optimizeCapacity2_CheckedChanged(object sender, System.EventArgs e)
		{
			tempGroup.optimizeRoom = 2;
		}

		/// <summary>
		/// Any toggle, on or off, marks a change for the caller.
		/// </summary>
		private void inheritChk_CheckedChanged(object sender, System.EventArgs e)
		{
			changeOccur = true;
		}
		#endregion
	}
}
