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
	/// CourseGroup and their courses from Course; add, rename and delete.
	/// </summary>
	public class frmCourses : System.Windows.Forms.Form
	{
		/// <summary>
		/// Node kind passed to getID, Update and newCodeName.
		/// </summary>
		const int FOLDERNODE=1;
		const int COURSENODE=2;

		/// <summary>
		/// ImageIndex values, by which the code tells node kinds apart: 4 is the root, 2 a
		/// course, 0 a folder. The tree has no image list, so they only mark the kind.
		/// </summary>
		const int ROOT=4;
		const int OPEN_FOLDER=0;
		const int COURSE=2;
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
		private System.Windows.Forms.TextBox[] fieldBoxes;
		private System.Windows.Forms.Button CloseBtn;
		private OleDbConnection oleDbConnection1;
		private int ObjectSelected;
		private int SelectedType;
		private string OldString = "";
		private Boolean ObjectHasChanged=false;
		private TreeNode objSelectedNode;
		private int currentObject = -1;

		/// <summary>
		/// Index in fieldBoxes of the box being edited.
		/// </summary>
		private enum currentObjectField {
			Code = 0,
			Name = 1,
			Size = 2,
			Duration = 3,
			Frequency = 4
		}

		/// <summary>
		/// lDir, the folder of the last export, is taken as frmRooms takes it; courses have no
		/// import or export.
		/// </summary>
		public frmCourses(string lDir)
		{
			InitializeComponent();
			fieldBoxes = new TextBox[] { CourseCode, CourseName, ClassSize, ClassDuration, ClassFrequency };
			addGroupToTree(CoursesTree.Nodes[0]);
		}

		#region Windows Form Designer generated code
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

		/// <summary>
		/// Looks up the ID of a group by name or of a course by code. The row must exist, because
		/// the value is read right after Read without checking its result.
		/// </summary>
		private int getID(int ServiceTP, string code)
		{
			int newID;
			string connectionstring = oleDbConnection1.ConnectionString.ToString();
			string sql="";
			if ( ServiceTP == FOLDERNODE)
				sql = "SELECT CourseGroupID FROM CourseGroup WHERE GroupName = ?";
			else
				sql = "SELECT CourseID FROM Course WHERE CourseCode = ?";
			OleDbConnection con = new OleDbConnection(connectionstring);
			OleDbCommand cmd = new OleDbCommand(sql, con);
			cmd.Parameters.AddWithValue("?", code);
			con.Open();
			OleDbDataReader reader = cmd.ExecuteReader();
			reader.Read();
			newID = reader.GetInt32(0);
			reader.Close();
			con.Close();
			return newID;
		}

		/// <summary>
		/// Inserts a group, or a course with the same generated text as both code and name, one
		/// section of size 1, one class a week of 60 minutes.
		/// </summary>
		private void Update(int ServiceTP, int ServiceParent, string ServiceName)
		{
			string connectionstring = oleDbConnection1.ConnectionString.ToString();
			string sql="";
			if (ServiceTP==FOLDERNODE)
				sql = "INSERT INTO CourseGroup (GroupName, Parent, Description) VALUES(?, ?, '')";
			else
				sql = "INSERT INTO Course (CourseCode, CourseName, CourseGroup, Description, DefaultSection, DefaultSize, DefaultDuration, ClassFrequency) VALUES(?, ?, ?, '', 1, 1, 60, 1)";
			OleDbConnection con = new OleDbConnection(connectionstring);
			OleDbCommand cmd = new OleDbCommand(sql, con);
			cmd.Parameters.AddWithValue("?", ServiceName);
			if (ServiceTP!=FOLDERNODE)
				cmd.Parameters.AddWithValue("?", ServiceName);
			cmd.Parameters.AddWithValue("?", ServiceParent);
			con.Open();
			cmd.ExecuteScalar();
			con.Close();
		}

		/// <summary>
		/// Adds an auto-named group or course, as frmRooms places them: inside a selected folder
		/// it becomes a child; at the root or with no selection it goes to the top level; next to
		/// a course it becomes that course's sibling. Top-level nodes follow the root node
		/// and are stored with parent 0.
		/// </summary>
		private void NewNode_click(int ServiceTP)
		{
			TreeNode selected = CoursesTree.SelectedNode;
			TreeNodeCollection nodes;
			int parent = 0;
			string name = newCodeName(ServiceTP);
			int image = (ServiceTP == FOLDERNODE) ? OPEN_FOLDER : COURSE;

			if (selected != null && selected.ImageIndex == OPEN_FOLDER)
			{
				nodes = selected.Nodes;
				parent = (int)selected.Tag;
			}
			else if (selected != null && selected.ImageIndex == COURSE && selected.Parent != null)
			{
				nodes = selected.Parent.Nodes;
				parent = (int)selected.Parent.Tag;
			}
			else
			{
				nodes = CoursesTree.Nodes;
			}
			// The row is inserted first and its ID then looked up by name. This works because
			// newCodeName returns a name no existing row has.
			Update(ServiceTP, parent, name);
			TreeNode newNode = new TreeNode(name, image, image);
			newNode.Tag = getID(ServiceTP, name);
			nodes.Add(newNode);
			if (selected != null && nodes == selected.Nodes)
				selected.Expand();
		}

		private void delete_click()
		{
			if (CoursesTree.SelectedNode == null)
				return;
			// The root has no database row and is never deleted.
			if (CoursesTree.SelectedNode.ImageIndex == ROOT) {
				MessageBox.Show("You cannot delete the root.",
					"Error",
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
			else 
			{
				string message="", caption="";
				if (CoursesTree.SelectedNode.ImageIndex == OPEN_FOLDER) {
					message = "Are you sure you want to delete this group and all the courses in this group?";
					caption ="Delete Group";
				}
				else {
					message = "Are you sure you want to delete this course?";
					caption ="Delete Course";
				}
				DialogResult rtnValue = MessageBox.Show(message,
					caption,
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Warning);
				if (rtnValue == DialogResult.Yes) {
					Cursor.Current = Cursors.WaitCursor;
					// Rows are removed before the tree node, while the node's Tag is still
					// reachable.
					deleteAllNodes(CoursesTree.SelectedNode);
					CoursesTree.SelectedNode.Remove();
					Cursor.Current = Cursors.Default;
				}
			}
			CoursesTree.Focus();
		}

		private void CloseBtn_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Adds the groups whose Parent is ThisNode's Tag, each with its subgroups and courses,
		/// then the courses of ThisNode's group. For the root (Tag 0) they go to the top level,
		/// after the root node.
		/// </summary>
		private void addGroupToTree(TreeNode ThisNode)
		{
			if (ThisNode.Tag == null)
				ThisNode.Tag = 0;
			TreeNodeCollection nodes = ((int)ThisNode.Tag == 0) ? CoursesTree.Nodes : ThisNode.Nodes;

			string connectionString = oleDbConnection1.ConnectionString.ToString();
			string sql = "SELECT * FROM CourseGroup WHERE Parent = ? ORDER BY GroupName ASC";
			OleDbConnection connection = new OleDbConnection(connectionString);
			OleDbCommand cmd = new OleDbCommand(sql,connection);
			cmd.Parameters.AddWithValue("?", (int)ThisNode.Tag);
			connection.Open();
			OleDbDataReader reader = cmd.ExecuteReader();
			while(reader.Read())
			{
				// The ordinals assume the CourseGroup column order ID, GroupName, Parent.
				TreeNode nTree = new TreeNode(reader.GetString(1),OPEN_FOLDER,OPEN_FOLDER);
				nTree.Tag = reader.GetInt32(0);
				nodes.Add(nTree);
				addGroupToTree(nTree);
			}
			reader.Close();

			// The ordinals assume the Course column order ID, CourseCode, CourseName.
			cmd.CommandText = "SELECT * FROM Course WHERE CourseGroup = ? ORDER BY CourseCode ASC";
			reader = cmd.ExecuteReader();
			while(reader.Read())
			{
				TreeNode nTree = new TreeNode(reader.GetString(1).Trim(), COURSE, COURSE);
				nTree.Tag = reader.GetInt32(0);
				nodes.Add(nTree);
			}
			reader.Close();
			connection.Close();
		}

		/// <summary>
		/// Deletes the rows for a node and its whole subtree. Children are handled before the group
		/// row itself.
		/// </summary>
		private void deleteAllNodes(TreeNode ServiceNode)
		{
			string connectionString = oleDbConnection1.ConnectionString.ToString();
			OleDbConnection connection = new OleDbConnection(connectionString);
			OleDbCommand cmd = new OleDbCommand("",connection);

			if (ServiceNode.ImageIndex==COURSE)
			{
				cmd.CommandText = "DELETE FROM Course WHERE CourseID = ?";
			}
			else
			{
				TreeNode currentNode = ServiceNode.FirstNode;
				while (currentNode!=null)
				{
					deleteAllNodes(currentNode);
					currentNode = currentNode.NextNode;
				}
				cmd.CommandText = "DELETE FROM CourseGroup WHERE CourseGroupID = ?";
			}
			cmd.Parameters.AddWithValue("?", (int)ServiceNode.Tag);
			connection.Open();
			cmd.ExecuteScalar();
			connection.Close();
		}

		/// <summary>
		/// Builds the lowest free "Course N" or "New Group N", counting from 1. With "Course 1"
		/// and "Course 2" present the result is "Course 3".
		/// </summary>
		private string newCodeName(int ServiceNode)
		{
			string connectionString = oleDbConnection1.ConnectionString.ToString();
			string sql, prefix;
			int iNum=1;
			if (ServiceNode == COURSENODE)
			{
				sql = "SELECT CourseID FROM Course WHERE CourseCode = ?";
				prefix = "Course ";
			}
			else
			{
				sql = "SELECT CourseGroupID FROM CourseGroup WHERE GroupName = ?";
				prefix = "New Group ";
			}
			OleDbConnection connection = new OleDbConnection(connectionString);
			OleDbCommand cmd = new OleDbCommand(sql, connection);
			connection.Open();
			bool taken = true;
			while (taken)
			{
				cmd.Parameters.Clear();
				cmd.Parameters.AddWithValue("?", prefix + iNum.ToString());
				OleDbDataReader reader = cmd.ExecuteReader();
				taken = reader.Read();
				reader.Close();
				if (taken)
					iNum++;
			}
			connection.Close();
			return prefix + iNum.ToString();
		}

		/// <summary>
		/// Loads the selected row into the detail panel: code, name and defaults for a course, the
		/// name for a group; the root leaves the boxes empty and disabled.
		/// </summary>
		private void tTreeText_Read(int Calling, int CallingID)
		{
			ObjectSelected = CallingID;
			SelectedType = Calling;
			for (int i = 0; i < fieldBoxes.Length; i++)
			{
				fieldBoxes[i].Text = "";
				fieldBoxes[i].Enabled = (Calling == COURSE);
			}
			CourseName.Enabled = (Calling != ROOT);
			if (Calling == ROOT)
				return;
			label6.Text = (Calling == COURSE) ? "Course Name" : "Group Name";

			string connectionString = oleDbConnection1.ConnectionString.ToString();
			string sql ="";
			if (Calling == COURSE)
				sql = "SELECT CourseName, CourseCode, DefaultSize, DefaultDuration, ClassFrequency FROM Course WHERE CourseID = ?";
			else
				sql = "SELECT GroupName FROM CourseGroup WHERE CourseGroupID = ?";
			OleDbConnection connection = new OleDbConnection(connectionString);
			OleDbCommand cmd = new OleDbCommand(sql,connection);
			cmd.Parameters.AddWithValue("?", CallingID);
			connection.Open();
			OleDbDataReader reader = cmd.ExecuteReader();
			if (reader.Read())
			{
				CourseName.Text = reader.GetString(0).Trim();
				if (Calling == COURSE)
				{
					CourseCode.Text = reader.GetString(1).Trim();
					ClassSize.Text = reader.GetInt32(2).ToString();
					ClassDuration.Text = reader.GetInt32(3).ToString();
					ClassFrequency.Text = reader.GetInt32(4).ToString();
				}
			}
			reader.Close();
			connection.Close();
		}

		/// <summary>
		/// Saves the field being edited (currentObject) when ObjectHasChanged is set and the text
		/// differs from OldString, the value captured on Enter. A course code that another course
		/// (or a group name that another group) already has is refused and the old text put back.
		/// </summary>
		private void updateDatabase()
		{
			if ( ObjectHasChanged == true && currentObject != -1 )
			{
				string connectionString = oleDbConnection1.ConnectionString.ToString();
				OleDbConnection connection = new OleDbConnection(connectionString);
				connection.Open();

				string update="";
				TextBox editedBox = fieldBoxes[currentObject];
				OleDbCommand cmd;
				if (SelectedType==COURSE)
					update = "UPDATE Course SET CourseCode = ?, CourseName = ?, DefaultSize = ?, DefaultDuration = ?, ClassFrequency = ? WHERE CourseID = ?";
				else
					update = "UPDATE CourseGroup SET GroupName = ? WHERE CourseGroupID = ?";

				if (!OldString.Equals(editedBox.Text))
				{
					if (!checkDuplicate(connection, editedBox.Text))
					{
						cmd = new OleDbCommand(update, connection);
						if(SelectedType==COURSE)
							cmd.Parameters.AddWithValue("?", CourseCode.Text);
						cmd.Parameters.AddWithValue("?", CourseName.Text);
						if(SelectedType==COURSE)
						{
							// Number_TextChanged lets through only positive whole numbers.
							cmd.Parameters.AddWithValue("?", Convert.ToInt32(ClassSize.Text));
							cmd.Parameters.AddWithValue("?", Convert.ToInt32(ClassDuration.Text));
							cmd.Parameters.AddWithValue("?", Convert.ToInt32(ClassFrequency.Text));
						}
						cmd.Parameters.AddWithValue("?", ObjectSelected);
						cmd.ExecuteScalar();
						if(SelectedType==COURSE)
							objSelectedNode.Text = CourseCode.Text;
						else
							objSelectedNode.Text = CourseName.Text;
						// The saved text is the new baseline.
						OldString = editedBox.Text;
						ObjectHasChanged = false;
					}
					else
					{
						MessageBox.Show("The name you entered already exist. Please enter another name.",
							"Duplicate Name",
							MessageBoxButtons.OK,
							MessageBoxIcon.Error);
						editedBox.Text = OldString;
					}
				}
				connection.Close();
			}
		}

		/// <summary>
		/// True when another course has the code being edited, or another group the group name.
		/// A course's name and numbers are never duplicates.
		/// </summary>
		private bool checkDuplicate(OleDbConnection connection, string inputedString)
		{
			string sql;
			if (SelectedType == COURSE && currentObject == (int)currentObjectField.Code)
				sql = "SELECT CourseID FROM Course WHERE CourseCode = ? AND CourseID <> ?";
			else if (SelectedType == COURSE)
				return false;
			else
				sql = "SELECT CourseGroupID FROM CourseGroup WHERE GroupName = ? AND CourseGroupID <> ?";
			OleDbCommand cmd = new OleDbCommand(sql, connection);
			cmd.Parameters.AddWithValue("?", inputedString);
			cmd.Parameters.AddWithValue("?", ObjectSelected);
			OleDbDataReader reader = cmd.ExecuteReader();
			bool duplicateExist = reader.Read();
			reader.Close();
			return duplicateExist;
		}

		/// <summary>
		/// The Tag of every node is an int ID (0 for the root), and its ImageIndex picks which table
		/// to read.
		/// </summary>
		private void node_selected(Object sender, TreeViewEventArgs e)
		{
			objSelectedNode = CoursesTree.SelectedNode;
			tTreeText_Read(CoursesTree.SelectedNode.ImageIndex, (int)CoursesTree.SelectedNode.Tag);
		}

		/// <summary>
		/// Saves a pending edit before the selection moves, while ObjectSelected still refers to the
		/// old row, then resets the edit state so the Leave event that follows does not save again.
		/// </summary>
		private void CoursesTree_BeforeSelect(Object sender, TreeViewCancelEventArgs e)
		{
			updateDatabase();
			ObjectHasChanged = false;
			currentObject = -1;
		}

		#region "TextBox Event Handler"
		/// <summary>
		/// Tag holds the last accepted text, which Number_TextChanged restores when a change is
		/// refused. OldString is the baseline that decides whether Leave saves.
		/// </summary>
		private void Field_Enter(object sender, System.EventArgs e)
		{
			TextBox box = (TextBox)sender;
			OldString = box.Text;
			box.Tag = box.Text;
			ObjectHasChanged = true;
			currentObject = Array.IndexOf(fieldBoxes, box);
		}

		private void Field_Leave(object sender, System.EventArgs e)
		{
			updateDatabase();
		}

		/// <summary>
		/// True only for a non-empty string of digits whose value is not 0.
		/// </summary>
		private Boolean IsNumber(string checkstring)
		{
			int j = checkstring.Length;
			for (int i=0;i<j;i++)
				if (
					!Char.IsNumber(checkstring,i)
					) return false;
			if(j==0) {
				return false;
			}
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
			if (currentObject == Array.IndexOf(fieldBoxes, box) && !IsNumber(box.Text))
			{
				MessageBox.Show("Input must be a positive integer number and not 0");
				box.Text = (string)box.Tag;
			}
		}
		#endregion

		private void CoursesTree_KeyUp(object sender, KeyEventArgs e)
		{
			if(e.KeyCode.Equals(Keys.Delete))
				delete_click();
		}

		/// <summary>
		/// Cases follow the button order in toolBar1.Buttons: NewFolder, NewCourse, Delete.
		/// </summary>
		private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			switch(toolBar1.Buttons.IndexOf(e.Button))
			{
				case 0 : NewNode_click(FOLDERNODE); break;
				case 1 : NewNode_click(COURSENODE); break;
				case 2 : delete_click(); break;
			}
		}
	}
}
