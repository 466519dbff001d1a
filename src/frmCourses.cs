/*
 * The course editor form. Loading the tree, adding, renaming and deleting are all handled by the
 * frmDatabaseTree base. This subclass passes the base the table name, the field shown in the tree,
 * the insert SQL with its default values, and the names of the three numeric columns. It then
 * builds the controls and hands them to loadTree. While a numeric box is being edited, it is
 * checked on every keystroke.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Configuration;

namespace Scheduler
{
	/// <summary>
	/// The courses database (File > Courses), the twin of frmRooms: folders from
	/// CourseGroup and their courses from Course; add, rename and delete (frmDatabaseTree).
	/// A course shows its code in the tree and has three boxes of numbers.
	/// </summary>
	public class frmCourses : frmDatabaseTree
	{
		private System.Windows.Forms.TreeView CoursesTree;
		private System.Windows.Forms.ToolBar toolBar1;
		private System.Windows.Forms.ToolBarButton NewFolder;
		private System.Windows.Forms.ToolBarButton NewCourse;
		private System.Windows.Forms.ToolBarButton Delete;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label AllDetailLabel;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox CourseCode;
		private System.Windows.Forms.TextBox CourseName;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox ClassSize;
		private System.Windows.Forms.TextBox ClassDuration;
		private System.Windows.Forms.TextBox ClassFrequency;
		private System.Windows.Forms.Button CloseBtn;

		/// <summary>
		/// lDir, the folder of the last export, is taken as frmRooms takes it; courses have no
		/// import or export.
		/// </summary>
		public frmCourses(string lDir)
			: base("Course", currentObjectField.Code, false,
				"INSERT INTO Course (CourseCode, CourseName, CourseGroup, Description, DefaultSection, DefaultSize, DefaultDuration, ClassFrequency) VALUES(?, ?, ?, '', 1, 1, 60, 1)",
				new string[] { "DefaultSize", "DefaultDuration", "ClassFrequency" })
		{
			// This must run before loadTree, because it creates the tree, label and text boxes
			// passed there.
			InitializeComponent();
			// The box order is code, name, size, duration, frequency. Number_TextChanged looks up
			// a box's position in this array through fieldBoxes.
			loadTree(CoursesTree, label6, new TextBox[] { CourseCode, CourseName, ClassSize, ClassDuration, ClassFrequency });
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// The root node uses the ROOT image index for both states, and the connection string is
		/// read from the same setting key as the other forms.
		/// </summary>
		private void InitializeComponent()
		{
			TreeNode treeNode1 = new TreeNode("Root", ROOT, ROOT);
			System.Configuration.AppSettingsReader configurationAppSettings = new System.Configuration.AppSettingsReader();
			this.CoursesTree = new System.Windows.Forms.TreeView();
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			this.NewFolder = new System.Windows.Forms.ToolBarButton();
			this.NewCourse = new System.Windows.Forms.ToolBarButton();
			this.Delete = new System.Windows.Forms.ToolBarButton();
			this.label2 = new System.Windows.Forms.Label();
			this.AllDetailLabel = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.CourseCode = new System.Windows.Forms.TextBox();
			this.CourseName = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.ClassSize = new System.Windows.Forms.TextBox();
			this.ClassDuration = new System.Windows.Forms.TextBox();
			this.ClassFrequency = new System.Windows.Forms.TextBox();
			this.CloseBtn = new System.Windows.Forms.Button();
			this.oleDbConnection1 = new System.Data.OleDb.OleDbConnection();
			this.SuspendLayout();
			// 
			// CoursesTree
			// 
			this.CoursesTree.HideSelection = false;
			this.CoursesTree.Location = new System.Drawing.Point(8, 56);
			this.CoursesTree.Name = "CoursesTree";
			this.CoursesTree.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
																				  treeNode1});
			this.CoursesTree.Size = new System.Drawing.Size(208, 384);
			this.CoursesTree.TabIndex = 2;
			this.CoursesTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.node_selected);
			this.CoursesTree.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CoursesTree_KeyUp);
			this.CoursesTree.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.CoursesTree_BeforeSelect);
			// 
			// toolBar1
			// 
			this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						this.NewFolder,
																						this.NewCourse,
																						this.Delete});
			this.toolBar1.Dock = System.Windows.Forms.DockStyle.None;
			this.toolBar1.Location = new System.Drawing.Point(8, 24);
			this.toolBar1.Name = "toolBar1";
			this.toolBar1.ShowToolTips = true;
			this.toolBar1.Size = new System.Drawing.Size(208, 28);
			this.toolBar1.TabIndex = 3;
			this.toolBar1.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
			// 
			// NewFolder
			// 
			this.NewFolder.Text = "Folder";
			this.NewFolder.ToolTipText = "Create New Folder";
			// 
			// NewCourse
			// 
			this.NewCourse.Text = "Course";
			this.NewCourse.ToolTipText = "Create New Course";
			// 
			// Delete
			// 
			this.Delete.Text = "Delete";
			this.Delete.ToolTipText = "Delete Course or Folder";
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.label2.Location = new System.Drawing.Point(8, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(208, 16);
			this.label2.Text = "Course List";
			// 
			// AllDetailLabel
			// 
			this.AllDetailLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.AllDetailLabel.Location = new System.Drawing.Point(232, 8);
			this.AllDetailLabel.Name = "AllDetailLabel";
			this.AllDetailLabel.Size = new System.Drawing.Size(432, 16);
			this.AllDetailLabel.Text = "Course Detail";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(240, 40);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(80, 23);
			this.label5.Text = "Course Code";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(240, 72);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(80, 23);
			this.label6.Text = "Course Name";
			// 
			// CourseCode
			// 
			this.CourseCode.Enabled = false;
			this.CourseCode.Location = new System.Drawing.Point(320, 40);
			this.CourseCode.Name = "CourseCode";
			this.CourseCode.Size = new System.Drawing.Size(144, 20);
			this.CourseCode.TabIndex = 9;
			this.CourseCode.Enter += new System.EventHandler(this.Field_Enter);
			this.CourseCode.Leave += new System.EventHandler(this.Field_Leave);
			// 
			// CourseName
			// 
			this.CourseName.Enabled = false;
			this.CourseName.Location = new System.Drawing.Point(320, 72);
			this.CourseName.Name = "CourseName";
			this.CourseName.Size = new System.Drawing.Size(336, 20);
			this.CourseName.TabIndex = 10;
			this.CourseName.Enter += new System.EventHandler(this.Field_Enter);
			this.CourseName.Leave += new System.EventHandler(this.Field_Leave);
			// 
			// label7, label8, label9
			// 
			this.label7.Location = new System.Drawing.Point(240, 104);
			this.label7.Size = new System.Drawing.Size(80, 32);
			this.label7.Text = "Default Class Size";
			this.label8.Location = new System.Drawing.Point(240, 136);
			this.label8.Size = new System.Drawing.Size(80, 32);
			this.label8.Text = "Duration (Minutes)";
			this.label9.Location = new System.Drawing.Point(240, 168);
			this.label9.Size = new System.Drawing.Size(80, 32);
			this.label9.Text = "Classes per Week";
			// 
			// ClassSize, ClassDuration, ClassFrequency
			// 
			this.ClassSize.Enabled = false;
			this.ClassSize.Location = new System.Drawing.Point(320, 104);
			this.ClassSize.Name = "ClassSize";
			this.ClassSize.Size = new System.Drawing.Size(40, 20);
			this.ClassSize.TabIndex = 11;
			this.ClassSize.Enter += new System.EventHandler(this.Field_Enter);
			this.ClassSize.Leave += new System.EventHandler(this.Field_Leave);
			this.ClassSize.TextChanged += new System.EventHandler(this.Number_TextChanged);
			this.ClassDuration.Enabled = false;
			this.ClassDuration.Location = new System.Drawing.Point(320, 136);
			this.ClassDuration.Name = "ClassDuration";
			this.ClassDuration.Size = new System.Drawing.Size(40, 20);
			this.ClassDuration.TabIndex = 12;
			this.ClassDuration.Enter += new System.EventHandler(this.Field_Enter);
			this.ClassDuration.Leave += new System.EventHandler(this.Field_Leave);
			this.ClassDuration.TextChanged += new System.EventHandler(this.Number_TextChanged);
			this.ClassFrequency.Enabled = false;
			this.ClassFrequency.Location = new System.Drawing.Point(320, 168);
			this.ClassFrequency.Name = "ClassFrequency";
			this.ClassFrequency.Size = new System.Drawing.Size(40, 20);
			this.ClassFrequency.TabIndex = 13;
			this.ClassFrequency.Enter += new System.EventHandler(this.Field_Enter);
			this.ClassFrequency.Leave += new System.EventHandler(this.Field_Leave);
			this.ClassFrequency.TextChanged += new System.EventHandler(this.Number_TextChanged);
			// 
			// CloseBtn
			// 
			this.CloseBtn.Location = new System.Drawing.Point(584, 416);
			this.CloseBtn.Name = "CloseBtn";
			this.CloseBtn.Size = new System.Drawing.Size(75, 23);
			this.CloseBtn.TabIndex = 15;
			this.CloseBtn.Text = "Close";
			this.CloseBtn.Click += new System.EventHandler(this.CloseBtn_Click);
			// 
			// oleDbConnection1
			// 
			this.oleDbConnection1.ConnectionString = ((string)(configurationAppSettings.GetValue("oleDbConnection1.ConnectionString", typeof(string))));
			// 
			// frmCourses
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(674, 448);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.CoursesTree,
																		  this.toolBar1,
																		  this.CourseName,
																		  this.CourseCode,
																		  this.ClassSize,
																		  this.ClassDuration,
																		  this.ClassFrequency,
																		  this.label7,
																		  this.label8,
																		  this.label9,
																		  this.CloseBtn,
																		  this.label6,
																		  this.label5,
																		  this.AllDetailLabel,
																		  this.label2});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmCourses";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Courses";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region "TextBox Event Handler"
		/// <summary>
		/// True only for a non-empty string of digits whose value is not 0.
		/// </summary>
		private Boolean IsNumber(string checkstring)
		{
			// Any character that is not numeric makes the result false at once. An empty string
			// skips the loop and is refused just below.
			int j = checkstring.Length;
			for (int i=0;i<j;i++)
				if (
					!Char.IsNumber(checkstring,i)
					) return false;
			if(j==0) {
				return false;
			}
			// Leading zeros are accepted: "007" gives 7 and passes, but "000" gives 0 and is
			// refused.
			int inum = Convert.ToInt32(checkstring);
			if(inum==0) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// While the user edits a size, duration or frequency, any change that makes it
		/// non-numeric, empty or zero puts back the text saved on Enter.
		/// </summary>
		private void Number_TextChanged(object sender, System.EventArgs e)
		{
			TextBox box = (TextBox)sender;
			// The check runs only when the base's currentObject equals this box's position in
			// fieldBoxes; Array.IndexOf gives -1 for a box that is not in the array.
			if (currentObject == Array.IndexOf(fieldBoxes, box) && !IsNumber(box.Text))
			{
				MessageBox.Show("Input must be a positive integer number and not 0");
				// Setting Text raises TextChanged again, and that second call passes when the
				// saved text is a valid number.
				box.Text = (string)box.Tag;
			}
		}
		#endregion

		/// <summary>
		/// Tree events are passed straight on to the shared handlers in frmDatabaseTree.
		/// </summary>
		private void CoursesTree_BeforeSelect(Object sender, TreeViewCancelEventArgs e)
		{
			tree_BeforeSelect(sender, e);
		}

		private void CoursesTree_KeyUp(object sender, KeyEventArgs e)
		{
			tree_KeyUp(sender, e);
		}
	}
}
