/*
 * Gathers the web export options in a fixed-size dialog and hands them back through public fields.
 * InitializeComponent builds four group boxes and fills them through newCheckBox and
 * newRadioButton, which stack controls at a fixed left edge. OkBtn_Click copies the ticks into the
 * fields, keeps the dialog open when no field is ticked, and otherwise sets DialogResult.OK and
 * closes. CancelBtn carries DialogResult.Cancel and is also the Escape button, so cancelling skips
 * that copying and exportType stays null.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Scheduler
{
	/// <summary>
	/// Options of the web page export, the twin of frmExportExcel. The caller reads the public
	/// fields after the dialog closes with DialogResult.OK. exportType holds eight booleans, one
	/// per kind of page, in the order ExportScheduleToWeb reads them.
	/// </summary>
	public class frmExportWeb : System.Windows.Forms.Form
	{
		/// <summary>
		/// Null until OkBtn_Click accepts the choices; each element is a boxed bool.
		/// </summary>
		public System.Collections.ArrayList exportType;
		public System.Int32 TimeGap;
		/// <summary>
		/// These six flags are written from the Include boxes before the at-least-one check, so a
		/// refused OK still leaves them holding the current ticks.
		/// </summary>
		public System.Boolean CourseCode;
		public System.Boolean Lecturer;
		public System.Boolean CourseName;
		public System.Boolean SectionName;
		public System.Boolean Batch;
		public System.Boolean ClassType;
		public System.Boolean includeSummary;
		/// <summary>
		/// Web pages are written only in the basic format, on the timetable's own slots
		/// (ExportScheduleToWeb writes pages only for TimeFormat 1), so no continuous time gap is
		/// offered and TimeGap is the slot duration.
		/// </summary>
		public System.Int32 TimeFormat = 1;
		/// <summary>
		/// True for the long form with start and end time, false for the short form; the default
		/// matches LongTime starting ticked.
		/// </summary>
		public System.Boolean TimeStructureFormat = true;
		/// <summary>
		/// 0 for the smaller font, 1 for the normal one.
		/// </summary>
		public System.Int32 fontSize = 1;

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox Page1;
		private System.Windows.Forms.CheckBox Page2;
		private System.Windows.Forms.CheckBox Page3;
		private System.Windows.Forms.CheckBox Page4;
		private System.Windows.Forms.CheckBox Page5;
		private System.Windows.Forms.CheckBox Page6;
		private System.Windows.Forms.CheckBox Page7;
		private System.Windows.Forms.CheckBox Page8;
		private System.Windows.Forms.CheckBox includeSummaryChk;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox Include1;
		private System.Windows.Forms.CheckBox Include2;
		private System.Windows.Forms.CheckBox Include3;
		private System.Windows.Forms.CheckBox Include4;
		private System.Windows.Forms.CheckBox Include5;
		private System.Windows.Forms.CheckBox Include6;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.RadioButton LongTime;
		private System.Windows.Forms.RadioButton ShortTime;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.RadioButton SmallFont;
		private System.Windows.Forms.RadioButton NormalFont;
		private System.Windows.Forms.Button OkBtn;
		private System.Windows.Forms.Button CancelBtn;

		public frmExportWeb(System.Int32 Duration, System.Int32 Interval, System.Collections.ArrayList breakTime)
		{
			InitializeComponent();
			TimeGap = Duration;
		}

		/// <summary>
		/// Places a check box at x 12 and the given y inside box; the callers step y by 22, with a
		/// larger gap before Include Summary.
		/// </summary>
		private CheckBox newCheckBox(GroupBox box, string text, int y, bool ticked)
		{
			CheckBox c = new CheckBox();
			c.Location = new System.Drawing.Point(12, y);
			c.Size = new System.Drawing.Size(210, 20);
			c.Text = text;
			c.Checked = ticked;
			box.Controls.Add(c);
			return c;
		}

		/// <summary>
		/// Radio buttons added to the same group box exclude each other, so groupBox3 and groupBox4
		/// each yield one choice.
		/// </summary>
		private RadioButton newRadioButton(GroupBox box, string text, int y, bool ticked)
		{
			RadioButton r = new RadioButton();
			r.Location = new System.Drawing.Point(12, y);
			r.Size = new System.Drawing.Size(210, 20);
			r.Text = text;
			r.Checked = ticked;
			box.Controls.Add(r);
			return r;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.OkBtn = new System.Windows.Forms.Button();
			this.CancelBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// groupBox1: the pages, in exportType order
			// 
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Size = new System.Drawing.Size(232, 236);
			this.groupBox1.Text = "Pages to Export";
			this.Page1 = newCheckBox(groupBox1, "Timetable by Day", 20, true);
			this.Page2 = newCheckBox(groupBox1, "Timetable by Room", 42, false);
			this.Page3 = newCheckBox(groupBox1, "Timetable by Lecturer", 64, false);
			this.Page4 = newCheckBox(groupBox1, "Master Timetable (Basic)", 86, false);
			this.Page5 = newCheckBox(groupBox1, "Master Timetable (By Room)", 108, false);
			this.Page6 = newCheckBox(groupBox1, "Master Timetable (By Lecturer)", 130, false);
			this.Page7 = newCheckBox(groupBox1, "Master Timetable (By Grouping)", 152, false);
			this.Page8 = newCheckBox(groupBox1, "Lecturer List", 174, false);
			this.includeSummaryChk = newCheckBox(groupBox1, "Include Summary", 206, false);
			// 
			// groupBox2: the fields; the numbers follow frmExportExcel's
			// 
			this.groupBox2.Location = new System.Drawing.Point(248, 8);
			this.groupBox2.Size = new System.Drawing.Size(232, 160);
			this.groupBox2.Text = "Fields to Include";
			this.Include1 = newCheckBox(groupBox2, "Course Code", 20, true);
			this.Include4 = newCheckBox(groupBox2, "Course Name", 42, false);
			this.Include2 = newCheckBox(groupBox2, "Section", 64, false);
			this.Include3 = newCheckBox(groupBox2, "Lecturer", 86, true);
			this.Include5 = newCheckBox(groupBox2, "Group (Batch)", 108, true);
			this.Include6 = newCheckBox(groupBox2, "Alias", 130, false);
			// 
			// groupBox3
			// 
			this.groupBox3.Location = new System.Drawing.Point(248, 176);
			this.groupBox3.Size = new System.Drawing.Size(232, 68);
			this.groupBox3.Text = "Time Format";
			this.LongTime = newRadioButton(groupBox3, "Long (08:00 AM - 09:00 AM)", 18, true);
			this.ShortTime = newRadioButton(groupBox3, "Short (08:00 AM)", 40, false);
			// 
			// groupBox4
			// 
			this.groupBox4.Location = new System.Drawing.Point(8, 252);
			this.groupBox4.Size = new System.Drawing.Size(232, 68);
			this.groupBox4.Text = "Font Size";
			this.SmallFont = newRadioButton(groupBox4, "Smaller", 18, false);
			this.NormalFont = newRadioButton(groupBox4, "Normal", 40, true);
			// 
			// OkBtn
			// 
			this.OkBtn.Location = new System.Drawing.Point(324, 296);
			this.OkBtn.Name = "OkBtn";
			this.OkBtn.Size = new System.Drawing.Size(75, 23);
			this.OkBtn.Text = "Ok";
			this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
			// 
			// CancelBtn
			// 
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBtn.Location = new System.Drawing.Point(405, 296);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.Size = new System.Drawing.Size(75, 23);
			this.CancelBtn.Text = "Cancel";
			// 
			// frmExportWeb
			// 
			this.CancelButton = this.CancelBtn;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(488, 328);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.groupBox1, this.groupBox2, this.groupBox3, this.groupBox4, this.OkBtn, this.CancelBtn});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "frmExportWeb";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Export to Web Page";
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// As in frmExportExcel, all six fields unticked leaves nothing to show; the dialog stays
		/// open.
		/// </summary>
		private void OkBtn_Click(object sender, System.EventArgs e)
		{
			// The Include numbers do not follow screen order: Include2 is Section and Include4 is
			// Course Name, which is shown second.
			this.CourseCode = this.Include1.Checked;
			this.SectionName = this.Include2.Checked;
			this.Lecturer = this.Include3.Checked;
			this.CourseName = this.Include4.Checked;
			this.Batch = this.Include5.Checked;
			this.ClassType = this.Include6.Checked;
			if (CourseCode == false && Lecturer == false && CourseName == false && SectionName == false && Batch == false && ClassType == false)
			{
				System.Windows.Forms.MessageBox.Show("You must select at least one field.",
					"Error",
					System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Error);
				return;
			}

			this.exportType = new ArrayList(new bool[] { Page1.Checked, Page2.Checked, Page3.Checked, Page4.Checked,
				Page5.Checked, Page6.Checked, Page7.Checked, Page8.Checked });
			this.includeSummary = includeSummaryChk.Checked;
			this.TimeStructureFormat = LongTime.Checked;
			if (SmallFont.Checked)
			{
				this.fontSize = 0;
			}
			else
			{
				this.fontSize = 1;
			}

			// Setting DialogResult in code rather than on OkBtn is what lets the check above keep
			// the dialog open.
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Close();
		}
	}
}
