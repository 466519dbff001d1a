/*
 * A modal options dialog for exporting a timetable to Excel. The caller passes the slot duration,
 * the interval between slots and the break list, shows the form, and after a DialogResult.OK reads
 * the public fields. The CheckedChanged handlers copy each choice into a numeric code or a flag,
 * and enable or disable the controls that depend on it. OkBtn_Click validates the time gap against
 * the timetable structure and requires at least one field. Only then does it set DialogResult.OK
 * and close.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;

namespace Scheduler
{
	public class frmExportExcel : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components;

		/// <summary>
		/// Copied from TimeGapUpDown in OkBtn_Click and used as the modulo divisor; the up-down's
		/// Minimum of 5 keeps it from being zero.
		/// </summary>
		public System.Int32 TimeGap;
		public System.Boolean CourseCode;
		public System.Boolean Lecturer;
		public System.Boolean CourseName;
		public System.Boolean SectionName;
		public System.Boolean Batch;
		public System.Boolean ClassType;
		public System.Boolean OrganizeByGroup;
		/// <summary>
		/// The user can only change this through includeSummaryChk, which is enabled only while
		/// ExportType 3 (By Lecturer) is selected.
		/// </summary>
		public System.Boolean includeSummary;
		
		private System.Int32 newTimeInterval;
		private System.Collections.ArrayList newBreak;
		private System.Int32 newTimeDuration;

		/// <summary>
		/// 1 means the basic default time slots and 2 means continuous time; only 2 triggers the
		/// time gap check on OK.
		/// </summary>
		public System.Int32 TimeFormat = 1;
		/// <summary>
		/// 1 to 5 match ExportFormat1 to ExportFormat5: individual timetable, then master by basic,
		/// lecturer, room and grouping.
		/// </summary>
		public System.Int32 ExportFormat = 1;
		/// <summary>
		/// 1 is By Day, 2 is By Room and 3 is By Lecturer.
		/// </summary>
		public System.Int32 ExportType = 1;

		public System.Boolean IncludeUngroup = true;

		/// <summary>
		/// 1 places time slots at the top and 2 places them on the left.
		/// </summary>
		public System.Int32 TimeSlotPosition = 1;

		/// <summary>
		/// True selects the long time format (start and end time), false selects the short one.
		/// </summary>
		public System.Boolean TimeStructureFormat = true;

		public frmExportExcel(System.Int32 Duration, System.Int32 Interval, System.Collections.ArrayList breakTime)
		{
			InitializeComponent();
			
			newTimeDuration = Duration;
			newTimeInterval = Interval;
			newBreak = breakTime;
			// Duration above the up-down's Maximum of 60 is clamped, because setting Value out of
			// range throws. The lower bound of 5 is not clamped, so Duration must be at least 5.
			if(Duration > 60)
			{
				TimeGapUpDown.Value = 60;
			}
			else
			{
				TimeGapUpDown.Value = Duration;
			}
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(System.Boolean disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}



		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Form Designer support.
		/// Do not change the method contents inside the source code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmExportExcel));
			this.OkBtn = new System.Windows.Forms.Button();
			this.CancelBtn = new System.Windows.Forms.Button();
			this.SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.TimeFormat2 = new System.Windows.Forms.RadioButton();
			this.label2 = new System.Windows.Forms.Label();
			this.TimeGapUpDown = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.TimeFormat1 = new System.Windows.Forms.RadioButton();
			this.ExportType3 = new System.Windows.Forms.RadioButton();
			this.ExportType2 = new System.Windows.Forms.RadioButton();
			this.ExportType1 = new System.Windows.Forms.RadioButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.Include6 = new System.Windows.Forms.CheckBox();
			this.Include5 = new System.Windows.Forms.CheckBox();
			this.Include2 = new System.Windows.Forms.CheckBox();
			this.Include4 = new System.Windows.Forms.CheckBox();
			this.Include3 = new System.Windows.Forms.CheckBox();
			this.Include1 = new System.Windows.Forms.CheckBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.includeSummaryChk = new System.Windows.Forms.CheckBox();
			this.IncUngroup = new System.Windows.Forms.CheckBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.ExportFormat5 = new System.Windows.Forms.RadioButton();
			this.ExportFormat4 = new System.Windows.Forms.RadioButton();
			this.ExportFormat3 = new System.Windows.Forms.RadioButton();
			this.OrganizeByGroupChk = new System.Windows.Forms.CheckBox();
			this.ExportFormat1 = new System.Windows.Forms.RadioButton();
			this.ExportFormat2 = new System.Windows.Forms.RadioButton();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.LayoutPosition2 = new System.Windows.Forms.RadioButton();
			this.LayoutPosition1 = new System.Windows.Forms.RadioButton();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.TimeGapUpDown)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.groupBox6.SuspendLayout();
			this.SuspendLayout();
			// 
			// OkBtn
			// 
			this.OkBtn.Location = new System.Drawing.Point(465, 360);
			this.OkBtn.Name = "OkBtn";
			this.OkBtn.Size = new System.Drawing.Size(72, 24);
			this.OkBtn.TabIndex = 0;
			this.OkBtn.Text = "Ok";
			this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
			// 
			// CancelBtn
			// 
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBtn.Location = new System.Drawing.Point(387, 360);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.Size = new System.Drawing.Size(72, 24);
			this.CancelBtn.TabIndex = 1;
			this.CancelBtn.Text = "Cancel";
			// 
			// SaveFileDialog
			// 
			this.SaveFileDialog.DefaultExt = "TDat";
			this.SaveFileDialog.FileName = "doc1";
			this.SaveFileDialog.Filter = "Text files (*.txt)|";
			this.SaveFileDialog.RestoreDirectory = true;
			this.SaveFileDialog.Title = "Export to Text File (for Excel Import)";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.TimeFormat2);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.TimeGapUpDown);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.TimeFormat1);
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(288, 102);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Time Slot Format";
			// 
			// TimeFormat2
			// 
			this.TimeFormat2.Location = new System.Drawing.Point(16, 39);
			this.TimeFormat2.Name = "TimeFormat2";
			this.TimeFormat2.Size = new System.Drawing.Size(192, 24);
			this.TimeFormat2.TabIndex = 6;
			this.TimeFormat2.Text = "Continuous Time";
			this.TimeFormat2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(225, 70);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(44, 13);
			this.label2.TabIndex = 5;
			this.label2.Text = "Minutes";
			// 
			// TimeGapUpDown
			// 
			this.TimeGapUpDown.Increment = new System.Decimal(new int[] {
            5,
            0,
            0,
            0});
			this.TimeGapUpDown.Location = new System.Drawing.Point(152, 66);
			this.TimeGapUpDown.Maximum = new System.Decimal(new int[] {
            60,
            0,
            0,
            0});
			this.TimeGapUpDown.Minimum = new System.Decimal(new int[] {
            5,
            0,
            0,
            0});
			this.TimeGapUpDown.Name = "TimeGapUpDown";
			this.TimeGapUpDown.Size = new System.Drawing.Size(72, 20);
			this.TimeGapUpDown.TabIndex = 4;
			this.TimeGapUpDown.Value = new System.Decimal(new int[] {
            30,
            0,
            0,
            0});
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(32, 66);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(120, 16);
			this.label1.TabIndex = 3;
			this.label1.Text = "Continuous Time Gap";
			// 
			// TimeFormat1
			// 
			this.TimeFormat1.Checked = true;
			this.TimeFormat1.Location = new System.Drawing.Point(16, 16);
			this.TimeFormat1.Name = "TimeFormat1";
			this.TimeFormat1.Size = new System.Drawing.Size(192, 24);
			this.TimeFormat1.TabIndex = 0;
			this.TimeFormat1.TabStop = true;
			this.TimeFormat1.Text = "Basic - Default Time Slot";
			this.TimeFormat1.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
			// 
			// ExportType3
			// 
			this.ExportType3.Location = new System.Drawing.Point(9, 60);
			this.ExportType3.Name = "ExportType3";
			this.ExportType3.Size = new System.Drawing.Size(192, 24);
			this.ExportType3.TabIndex = 6;
			this.ExportType3.Text = "By Lecturer";
			this.ExportType3.CheckedChanged += new System.EventHandler(this.ExportType3_CheckedChanged);
			// 
			// ExportType2
			// 
			this.ExportType2.Location = new System.Drawing.Point(9, 39);
			this.ExportType2.Name = "ExportType2";
			this.ExportType2.Size = new System.Drawing.Size(192, 24);
			this.ExportType2.TabIndex = 2;
			this.ExportType2.Text = "By Room";
			this.ExportType2.CheckedChanged += new System.EventHandler(this.ExportType2_CheckedChanged);
			// 
			// ExportType1
			// 
			this.ExportType1.Checked = true;
			this.ExportType1.Location = new System.Drawing.Point(9, 16);
			this.ExportType1.Name = "ExportType1";
			this.ExportType1.Size = new System.Drawing.Size(192, 24);
			this.ExportType1.TabIndex = 1;
			this.ExportType1.TabStop = true;
			this.ExportType1.Text = "By Day";
			this.ExportType1.CheckedChanged += new System.EventHandler(this.ExportType1_CheckedChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.Include6);
			this.groupBox2.Controls.Add(this.Include5);
			this.groupBox2.Controls.Add(this.Include2);
			this.groupBox2.Controls.Add(this.Include4);
			this.groupBox2.Controls.Add(this.Include3);
			this.groupBox2.Controls.Add(this.Include1);
			this.groupBox2.Location = new System.Drawing.Point(304, 116);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(234, 155);
			this.groupBox2.TabIndex = 3;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Fields to Include";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 132);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(152, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "(At least one must be selected)";
			// 
			// Include6
			// 
			this.Include6.Location = new System.Drawing.Point(16, 110);
			this.Include6.Name = "Include6";
			this.Include6.Size = new System.Drawing.Size(192, 24);
			this.Include6.TabIndex = 6;
			this.Include6.Text = "Alias";
			// 
			// Include5
			// 
			this.Include5.Checked = true;
			this.Include5.CheckState = System.Windows.Forms.CheckState.Checked;
			this.Include5.Location = new System.Drawing.Point(16, 54);
			this.Include5.Name = "Include5";
			this.Include5.Size = new System.Drawing.Size(192, 24);
			this.Include5.TabIndex = 5;
			this.Include5.Text = "Group (Batch)";
			// 
			// Include2
			// 
			this.Include2.Location = new System.Drawing.Point(16, 92);
			this.Include2.Name = "Include2";
			this.Include2.Size = new System.Drawing.Size(192, 24);
			this.Include2.TabIndex = 3;
			this.Include2.Text = "Section";
			// 
			// Include4
			// 
			this.Include4.Location = new System.Drawing.Point(16, 73);
			this.Include4.Name = "Include4";
			this.Include4.Size = new System.Drawing.Size(192, 24);
			this.Include4.TabIndex = 2;
			this.Include4.Text = "Course Name";
			// 
			// Include3
			// 
			this.Include3.Checked = true;
			this.Include3.CheckState = System.Windows.Forms.CheckState.Checked;
			this.Include3.Location = new System.Drawing.Point(16, 35);
			this.Include3.Name = "Include3";
			this.Include3.Size = new System.Drawing.Size(192, 24);
			this.Include3.TabIndex = 1;
			this.Include3.Text = "Lecturer";
			// 
			// Include1
			// 
			this.Include1.Checked = true;
			this.Include1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.Include1.Location = new System.Drawing.Point(16, 16);
			this.Include1.Name = "Include1";
			this.Include1.Size = new System.Drawing.Size(192, 24);
			this.Include1.TabIndex = 0;
			this.Include1.Text = "Course Code";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.includeSummaryChk);
			this.groupBox3.Controls.Add(this.ExportType3);
			this.groupBox3.Controls.Add(this.ExportType1);
			this.groupBox3.Controls.Add(this.ExportType2);
			this.groupBox3.Location = new System.Drawing.Point(304, 8);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(234, 102);
			this.groupBox3.TabIndex = 4;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Grouping";
			// 
			// includeSummaryChk
			// 
			this.includeSummaryChk.AutoSize = true;
			this.includeSummaryChk.Enabled = false;
			this.includeSummaryChk.Location = new System.Drawing.Point(29, 81);
			this.includeSummaryChk.Name = "includeSummaryChk";
			this.includeSummaryChk.Size = new System.Drawing.Size(107, 17);
			this.includeSummaryChk.TabIndex = 7;
			this.includeSummaryChk.Text = "Include Summary";
			this.includeSummaryChk.UseVisualStyleBackColor = true;
			this.includeSummaryChk.CheckedChanged += new System.EventHandler(this.includeSummaryChk_CheckedChanged);
			// 
			// IncUngroup
			// 
			this.IncUngroup.AutoSize = true;
			this.IncUngroup.Checked = true;
			this.IncUngroup.CheckState = System.Windows.Forms.CheckState.Checked;
			this.IncUngroup.Enabled = false;
			this.IncUngroup.Location = new System.Drawing.Point(25, 125);
			this.IncUngroup.Name = "IncUngroup";
			this.IncUngroup.Size = new System.Drawing.Size(177, 17);
			this.IncUngroup.TabIndex = 8;
			this.IncUngroup.Text = "Include Sections Without Group";
			this.IncUngroup.UseVisualStyleBackColor = true;
			this.IncUngroup.CheckedChanged += new System.EventHandler(this.IncUngroup_CheckedChanged);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.ExportFormat5);
			this.groupBox4.Controls.Add(this.ExportFormat4);
			this.groupBox4.Controls.Add(this.ExportFormat3);
			this.groupBox4.Controls.Add(this.OrganizeByGroupChk);
			this.groupBox4.Controls.Add(this.ExportFormat1);
			this.groupBox4.Controls.Add(this.IncUngroup);
			this.groupBox4.Controls.Add(this.ExportFormat2);
			this.groupBox4.Location = new System.Drawing.Point(8, 116);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(290, 167);
			this.groupBox4.TabIndex = 5;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Export Format";
			// 
			// ExportFormat5
			// 
			this.ExportFormat5.Location = new System.Drawing.Point(9, 140);
			this.ExportFormat5.Name = "ExportFormat5";
			this.ExportFormat5.Size = new System.Drawing.Size(192, 24);
			this.ExportFormat5.TabIndex = 12;
			this.ExportFormat5.Text = "Master Timetable (By Grouping)";
			this.ExportFormat5.CheckedChanged += new System.EventHandler(this.ExportFormat5_CheckedChanged);
			// 
			// ExportFormat4
			// 
			this.ExportFormat4.Location = new System.Drawing.Point(9, 59);
			this.ExportFormat4.Name = "ExportFormat4";
			this.ExportFormat4.Size = new System.Drawing.Size(192, 24);
			this.ExportFormat4.TabIndex = 11;
			this.ExportFormat4.Text = "Master Timetable (By Room)";
			this.ExportFormat4.CheckedChanged += new System.EventHandler(this.ExportFormat4_CheckedChanged);
			// 
			// ExportFormat3
			// 
			this.ExportFormat3.Location = new System.Drawing.Point(9, 79);
			this.ExportFormat3.Name = "ExportFormat3";
			this.ExportFormat3.Size = new System.Drawing.Size(192, 24);
			this.ExportFormat3.TabIndex = 10;
			this.ExportFormat3.Text = "Master Timetable (By Lecturer)";
			this.ExportFormat3.CheckedChanged += new System.EventHandler(this.ExportFormat3_CheckedChanged);
			// 
			// OrganizeByGroupChk
			// 
			this.OrganizeByGroupChk.AutoSize = true;
			this.OrganizeByGroupChk.Enabled = false;
			this.OrganizeByGroupChk.Location = new System.Drawing.Point(9, 106);
			this.OrganizeByGroupChk.Name = "OrganizeByGroupChk";
			this.OrganizeByGroupChk.Size = new System.Drawing.Size(167, 17);
			this.OrganizeByGroupChk.TabIndex = 9;
			this.OrganizeByGroupChk.Text = "Organize by Section Grouping";
			this.OrganizeByGroupChk.UseVisualStyleBackColor = true;
			this.OrganizeByGroupChk.CheckedChanged += new System.EventHandler(this.OrganizeByGroupChk_CheckedChanged);
			// 
			// ExportFormat1
			// 
			this.ExportFormat1.Checked = true;
			this.ExportFormat1.Location = new System.Drawing.Point(9, 19);
			this.ExportFormat1.Name = "ExportFormat1";
			this.ExportFormat1.Size = new System.Drawing.Size(192, 24);
			this.ExportFormat1.TabIndex = 1;
			this.ExportFormat1.TabStop = true;
			this.ExportFormat1.Text = "Individual Timetable";
			this.ExportFormat1.CheckedChanged += new System.EventHandler(this.ExportFormat1_CheckedChanged);
			// 
			// ExportFormat2
			// 
			this.ExportFormat2.Location = new System.Drawing.Point(9, 39);
			this.ExportFormat2.Name = "ExportFormat2";
			this.ExportFormat2.Size = new System.Drawing.Size(192, 24);
			this.ExportFormat2.TabIndex = 2;
			this.ExportFormat2.Text = "Master Timetable (Basic)";
			this.ExportFormat2.CheckedChanged += new System.EventHandler(this.ExportFormat2_CheckedChanged);
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.LayoutPosition2);
			this.groupBox5.Controls.Add(this.LayoutPosition1);
			this.groupBox5.Controls.Add(this.pictureBox2);
			this.groupBox5.Controls.Add(this.pictureBox1);
			this.groupBox5.Location = new System.Drawing.Point(8, 289);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(290, 65);
			this.groupBox5.TabIndex = 6;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Time Slot Position";
			// 
			// LayoutPosition2
			// 
			this.LayoutPosition2.AutoSize = true;
			this.LayoutPosition2.Location = new System.Drawing.Point(192, 26);
			this.LayoutPosition2.Name = "LayoutPosition2";
			this.LayoutPosition2.Size = new System.Drawing.Size(43, 17);
			this.LayoutPosition2.TabIndex = 3;
			this.LayoutPosition2.Text = "Left";
			this.LayoutPosition2.UseVisualStyleBackColor = true;
			this.LayoutPosition2.CheckedChanged += new System.EventHandler(this.LayoutPosition2_CheckedChanged);
			// 
			// LayoutPosition1
			// 
			this.LayoutPosition1.AutoSize = true;
			this.LayoutPosition1.Checked = true;
			this.LayoutPosition1.Location = new System.Drawing.Point(51, 26);
			this.LayoutPosition1.Name = "LayoutPosition1";
			this.LayoutPosition1.Size = new System.Drawing.Size(44, 17);
			this.LayoutPosition1.TabIndex = 2;
			this.LayoutPosition1.TabStop = true;
			this.LayoutPosition1.Text = "Top";
			this.LayoutPosition1.UseVisualStyleBackColor = true;
			this.LayoutPosition1.CheckedChanged += new System.EventHandler(this.LayoutPosition1_CheckedChanged);
			// 
			// pictureBox2
			// 
			this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox2.ErrorImage = ((System.Drawing.Image)(resources.GetObject("pictureBox2.ErrorImage")));
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(150, 19);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(31, 29);
			this.pictureBox2.TabIndex = 1;
			this.pictureBox2.TabStop = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox1.ErrorImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.ErrorImage")));
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(14, 19);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(31, 29);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.radioButton2);
			this.groupBox6.Controls.Add(this.radioButton1);
			this.groupBox6.Location = new System.Drawing.Point(304, 278);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(233, 76);
			this.groupBox6.TabIndex = 7;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Time Format";
			// 
			// radioButton2
			// 
			this.radioButton2.Location = new System.Drawing.Point(14, 40);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(192, 24);
			this.radioButton2.TabIndex = 4;
			this.radioButton2.Text = "Short (08:00 AM)";
			this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged_1);
			// 
			// radioButton1
			// 
			this.radioButton1.Checked = true;
			this.radioButton1.Location = new System.Drawing.Point(14, 19);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(192, 24);
			this.radioButton1.TabIndex = 3;
			this.radioButton1.TabStop = true;
			this.radioButton1.Text = "Long (08:00 AM - 09:00 AM)";
			this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
			// 
			// frmExportExcel
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.CancelBtn;
			this.ClientSize = new System.Drawing.Size(544, 395);
			this.Controls.Add(this.groupBox6);
			this.Controls.Add(this.groupBox5);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.CancelBtn);
			this.Controls.Add(this.OkBtn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "frmExportExcel";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Export to Excel";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.TimeGapUpDown)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.groupBox6.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Designer Variables
		private System.Windows.Forms.Button OkBtn;
		private System.Windows.Forms.Button CancelBtn;
		private System.Windows.Forms.SaveFileDialog SaveFileDialog;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton TimeFormat2;
		private System.Windows.Forms.RadioButton TimeFormat1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.NumericUpDown TimeGapUpDown;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton ExportType3;
		private System.Windows.Forms.RadioButton ExportType2;
		private System.Windows.Forms.RadioButton ExportType1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox Include1;
		private System.Windows.Forms.CheckBox Include4;
		private System.Windows.Forms.CheckBox Include3;
		private System.Windows.Forms.CheckBox Include5;
		private System.Windows.Forms.CheckBox Include2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckBox Include6;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.RadioButton ExportFormat1;
		private System.Windows.Forms.RadioButton ExportFormat2;
		private System.Windows.Forms.CheckBox IncUngroup;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.RadioButton LayoutPosition2;
		private System.Windows.Forms.RadioButton LayoutPosition1;
		private System.Windows.Forms.CheckBox OrganizeByGroupChk;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.RadioButton ExportFormat3;
		private System.Windows.Forms.RadioButton ExportFormat4;
		private System.Windows.Forms.RadioButton ExportFormat5;
		private System.Windows.Forms.CheckBox includeSummaryChk;
		#endregion

		#region "Event Handler"

		private void OkBtn_Click(object sender, System.EventArgs e)
		{
			bool ok = true;
			
			// Keeps the dialog open unless every check below passes.
			this.DialogResult = System.Windows.Forms.DialogResult.None;
			this.TimeGap = (int)this.TimeGapUpDown.Value;
			// The divisibility check runs only for continuous time. For example, with duration 60,
			// interval 10 and gap 30, the remainder 10 % 30 = 10 fails; a gap of 10 passes.
			if (this.TimeFormat != 1 && (!checkAgainstTimeStructure()))
			{
				System.Windows.Forms.MessageBox.Show("The time gap you choose cannot be used with this timetable structure." +
					"\nTime gap must be the divisor (i.e. a number that can divide without living any remainder) for the Duration Per Slot, Interval Between Slot and all the break time.",
					"Error", 
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxIcon.Error);
				ok = false;
			}


			if(ok)
			{
				this.CourseCode = this.Include1.Checked;
				this.SectionName = this.Include2.Checked;
				this.Lecturer = this.Include3.Checked;
				this.CourseName = this.Include4.Checked;
				this.Batch = this.Include5.Checked;
				this.ClassType = this.Include6.Checked;
				// When all six field checkboxes are cleared, the method returns with DialogResult
				// still None, so the form stays open for correction.
				if (CourseCode == false && Lecturer == false && CourseName == false && SectionName == false && Batch == false && ClassType == false)
				{
					System.Windows.Forms.MessageBox.Show("You must select at least one field.", 
						"Error", 
						System.Windows.Forms.MessageBoxButtons.OK, 
						System.Windows.Forms.MessageBoxIcon.Error);
					ok = false;
					return;
				}

				this.DialogResult = System.Windows.Forms.DialogResult.OK;
				this.Close();
			}
		}

		/// <summary>
		/// Returns true only when TimeGap divides the interval, the duration and every break length
		/// with no remainder. The break lengths are checked only after the first two pass.
		/// </summary>
		private Boolean checkAgainstTimeStructure()
		{
			if(newTimeInterval % TimeGap == 0 && newTimeDuration % TimeGap == 0)
			{
				return checkBreakTime();
			}
			return false;
		}

		/// <summary>
		/// With an empty break list this returns true. Each entry is cast to clsBreakTime, so any
		/// other type throws InvalidCastException.
		/// </summary>
		private Boolean checkBreakTime()
		{
			for(int i = 0; i < newBreak.Count; i++)
			{
				clsBreakTime aBreak = (clsBreakTime)newBreak[i];
				// A break length of 45 with a gap of 30 leaves 15 and fails the check; a length of
				// 60 passes.
				int breakDuration = aBreak.EndTime - aBreak.StartTime;
				if(breakDuration % TimeGap != 0)
				{
					return false;
				}
			}
			return true;
		}

		private void ExportType1_CheckedChanged(object sender, System.EventArgs e)
		{
			this.ExportType = 1;
			this.IncUngroup.Enabled = false;
			this.includeSummaryChk.Enabled = false;
		}

		private void ExportType2_CheckedChanged(object sender, System.EventArgs e)
		{
			this.ExportType = 2;
			this.IncUngroup.Enabled = false;
			this.includeSummaryChk.Enabled = false;
		}

		private void ExportType3_CheckedChanged(object sender, System.EventArgs e)
		{
			// Unlike ExportType1 and ExportType2, this handler acts only when its button becomes
			// checked, not when it is cleared.
			if (!this.ExportType3.Checked) return;
			this.ExportType = 3;
			// Grouping by lecturer clears the Lecturer field checkbox, but the user can tick it
			// again before pressing OK.
			Include3.Checked = false;
			this.IncUngroup.Enabled = false;
			this.includeSummaryChk.Enabled = true;

		}


		
		private void radioButton3_CheckedChanged(object sender, System.EventArgs e)
		{
			this.TimeFormat = 1;
		}

		private void radioButton2_CheckedChanged(object sender, System.EventArgs e)
		{
			this.TimeFormat = 2;
		}


		private void ExportFormat1_CheckedChanged(object sender, System.EventArgs e)
		{
			this.ExportFormat = 1;
			// Only the individual timetable format enables the Grouping box; formats 2 to 5
			// disable it, so their ExportType is whatever was last chosen.
			this.groupBox3.Enabled = true;
			this.OrganizeByGroupChk.Enabled = false;
			this.IncUngroup.Enabled = false;
		}

		private void ExportFormat2_CheckedChanged(object sender, System.EventArgs e)
		{
			this.ExportFormat = 2;
			this.OrganizeByGroupChk.Enabled = true;
			// IncUngroup is enabled only while OrganizeByGroupChk is ticked, the same rule that
			// OrganizeByGroupChk_CheckedChanged applies.
			if(this.OrganizeByGroupChk.Checked)
			{
				this.IncUngroup.Enabled = true;
			}
			else
			{
				this.IncUngroup.Enabled = false;
			}
			this.groupBox3.Enabled = false;
		}

		private void ExportFormat3_CheckedChanged(object sender, System.EventArgs e)
		{
			// The guard stops the unchecking of this button from clearing Include3 or overwriting
			// ExportFormat.
			if (!this.ExportFormat3.Checked) return;
			this.ExportFormat = 3;
			this.OrganizeByGroupChk.Enabled = true;
			this.IncUngroup.Enabled = false;
			this.groupBox3.Enabled = false;
			// As with grouping by lecturer, the lecturer master format clears the Lecturer field.
			Include3.Checked = false;
		}

		private void ExportFormat4_CheckedChanged(object sender, System.EventArgs e)
		{
			this.ExportFormat = 4;
			this.OrganizeByGroupChk.Enabled = true;
			this.IncUngroup.Enabled = false;
			this.groupBox3.Enabled = false;
		}

		private void ExportFormat5_CheckedChanged(object sender, System.EventArgs e)
		{
			this.ExportFormat = 5;
			// The grouping master format leaves both grouping options disabled, whatever they held
			// before.
			this.OrganizeByGroupChk.Enabled = false;
			this.IncUngroup.Enabled = false;
			this.groupBox3.Enabled = false;
		}



		private void IncUngroup_CheckedChanged(object sender, System.EventArgs e)
		{
			// IncludeUngroup starts true, matching the control's initial checked state, and
			// changes only through this handler.
			this.IncludeUngroup = this.IncUngroup.Checked;
		}

		private void OrganizeByGroupChk_CheckedChanged(object sender, System.EventArgs e)
		{
			this.OrganizeByGroup = this.OrganizeByGroupChk.Checked;
			// Unticking this box disables IncUngroup but leaves IncludeUngroup at its last value.
			if(this.OrganizeByGroupChk.Checked)
			{
				this.IncUngroup.Enabled = true;
			}
			else
			{
				this.IncUngroup.Enabled = false;
			}
		}


		private void LayoutPosition1_CheckedChanged(object sender, System.EventArgs e)
		{
			this.TimeSlotPosition =1;
			// Choosing the top position makes the short time format selectable again.
			this.radioButton2.Enabled = true;
		}

		private void LayoutPosition2_CheckedChanged(object sender, System.EventArgs e)
		{
			this.TimeSlotPosition =2;
		}

		private void includeSummaryChk_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.includeSummaryChk.Checked)
			{
				this.includeSummary = true;
			}
			else
			{
				this.includeSummary = false;
			}
		}


		/// <summary>
		/// Both time format handlers set the flag on check and on uncheck alike, so its final value
		/// depends on which handler runs last.
		/// </summary>
		private void radioButton1_CheckedChanged(object sender, System.EventArgs e)
		{
			this.TimeStructureFormat = true;
		}

		private void radioButton2_CheckedChanged_1(object sender, System.EventArgs e)
		{
			this.TimeStructureFormat = false;
		}
		#endregion
	}
}
