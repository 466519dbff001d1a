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
	/// The lecturers database (File > Lecturers/Teachers), the twin of frmRooms: folders from
	/// LecturerGroup and their lecturers from Lecturer; add, rename and delete.
	/// </summary>
	public class frmLecturers : System.Windows.Forms.Form
	{
		/// <summary>
		/// Node kind passed to getID, Update and newCodeName.
		/// </summary>
		const int FOLDERNODE=1;
		const int LECTURERNODE=2;

		/// <summary>
		/// ImageIndex values, by which the code tells node kinds apart: 4 is the root, 2 a
		/// lecturer, 0 a folder. The tree has no image list, so they only mark the kind.
		/// </summary>
		const int ROOT=4;
		const int OPEN_FOLDER=0;
		const int LECTURER=2;
		private System.Windows.Forms.TreeView LecturersTree;
		private System.Windows.Forms.ToolBar toolBar1;
		private System.Windows.Forms.ToolBarButton NewFolder;
		private System.Windows.Forms.ToolBarButton NewLecturer;
		private System.Windows.Forms.ToolBarButton Delete;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label AllDetailLabel;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox LecturerCode;
		private System.Windows.Forms.TextBox LecturerName;
		private System.Windows.Forms.Button CloseBtn;
		private OleDbConnection oleDbConnection1;
		private int ObjectSelected;
		private int SelectedType;
		private string OldString = "";
		private Boolean ObjectHasChanged=false;
		private TreeNode objSelectedNode;
		private int currentObject = -1;

		private enum currentObjectField {
			Code = 0,
			Name = 1
		}

		/// <summary>
		/// lDir, the folder of the last export, is taken as frmRooms takes it; lecturers have no
		/// import or export.
		/// </summary>
		public frmLecturers(string lDir)
		{
			InitializeComponent();
			addGroupToTree(LecturersTree.Nodes[0]);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			TreeNode treeNode1 = new TreeNode("Root", ROOT, ROOT);
			System.Configuration.AppSettingsReader configurationAppSettings = new System.Configuration.AppSettingsReader();
			this.LecturersTree = new System.Windows.Forms.TreeView();
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			this.NewFolder = new System.Windows.Forms.ToolBarButton();
			this.NewLecturer = new System.Windows.Forms.ToolBarButton();
			this.Delete = new System.Windows.Forms.ToolBarButton();
			this.label2 = new System.Windows.Forms.Label();
			this.AllDetailLabel = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.LecturerCode = new System.Windows.Forms.TextBox();
			this.LecturerName = new System.Windows.Forms.TextBox();
			this.CloseBtn = new System.Windows.Forms.Button();
			this.oleDbConnection1 = new System.Data.OleDb.OleDbConnection();
			this.SuspendLayout();
			// 
			// LecturersTree
			// 
			this.LecturersTree.HideSelection = false;
			this.LecturersTree.Location = new System.Drawing.Point(8, 56);
			this.LecturersTree.Name = "LecturersTree";
			this.LecturersTree.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
																				  treeNode1});
			this.LecturersTree.Size = new System.Drawing.Size(208, 384);
			this.LecturersTree.TabIndex = 2;
			this.LecturersTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.node_selected);
			this.LecturersTree.KeyUp += new System.Windows.Forms.KeyEventHandler(this.LecturersTree_KeyUp);
			this.LecturersTree.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.LecturersTree_BeforeSelect);
			// 
			// toolBar1
			// 
			this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						this.NewFolder,
																						this.NewLecturer,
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
			// NewLecturer
			// 
			this.NewLecturer.Text = "Lecturer";
			this.NewLecturer.ToolTipText = "Create New Lecturer";
			// 
			// Delete
			// 
			this.Delete.Text = "Delete";
			this.Delete.ToolTipText = "Delete Lecturer or Folder";
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.label2.Location = new System.Drawing.Point(8, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(208, 16);
			this.label2.Text = "Lecturer List";
			// 
			// AllDetailLabel
			// 
			this.AllDetailLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.AllDetailLabel.Location = new System.Drawing.Point(232, 8);
			this.AllDetailLabel.Name = "AllDetailLabel";
			this.AllDetailLabel.Size = new System.Drawing.Size(432, 16);
			this.AllDetailLabel.Text = "Lecturer Detail";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(240, 40);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(80, 23);
			this.label5.Text = "Lecturer Code";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(240, 72);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(80, 23);
			this.label6.Text = "Lecturer Name";
			// 
			// LecturerCode
			// 
			this.LecturerCode.Enabled = false;
			this.LecturerCode.Location = new System.Drawing.Point(320, 40);
			this.LecturerCode.Name = "LecturerCode";
			this.LecturerCode.Size = new System.Drawing.Size(144, 20);
			this.LecturerCode.TabIndex = 9;
			this.LecturerCode.Enter += new System.EventHandler(this.LecturerCode_Enter);
			this.LecturerCode.Leave += new System.EventHandler(this.LecturerCode_Leave);
			// 
			// LecturerName
			// 
			this.LecturerName.Enabled = false;
			this.LecturerName.Location = new System.Drawing.Point(320, 72);
			this.LecturerName.Name = "LecturerName";
			this.LecturerName.Size = new System.Drawing.Size(336, 20);
			this.LecturerName.TabIndex = 10;
			this.LecturerName.Enter += new System.EventHandler(this.LecturerName_Enter);
			this.LecturerName.Leave += new System.EventHandler(this.LecturerName_Leave);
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
			// frmLecturers
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(674, 448);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.LecturersTree,
																		  this.toolBar1,
																		  this.LecturerName,
																		  this.LecturerCode,
																		  this.CloseBtn,
																		  this.label6,
																		  this.label5,
																		  this.AllDetailLabel,
																		  this.label2});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmLecturers";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Lecturers";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Looks up the ID of a group by name or of a lecturer by code. The row must exist, because
		/// the value is read right after Read without checking its result.
		/// </summary>
		private int getID(int ServiceTP, string code)
		{
			int newID;
			string connectionstring = oleDbConnection1.ConnectionString.ToString();
			string sql="";
			if ( ServiceTP == FOLDERNODE)
				sql = "SELECT LecturerGroupID FROM LecturerGroup WHERE GroupName = ?";
			else
				sql = "SELECT LecturerID FROM Lecturer WHERE LecturerCode = ?";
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
		/// Inserts a group, or a lecturer with the same generated text as both code and name.
		/// </summary>
		private void Update(int ServiceTP, int ServiceParent, string ServiceName)
		{
			string connectionstring = oleDbConnection1.ConnectionString.ToString();
			string sql="";
			if (ServiceTP==FOLDERNODE)
				sql = "INSERT INTO LecturerGroup (GroupName, Parent, Description) VALUES(?, ?, '')";
			else
				sql = "INSERT INTO Lecturer (LecturerCode, LecturerName, LecturerGroup, Description) VALUES(?, ?, ?, '')";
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
		/// Adds an auto-named group or lecturer, as frmRooms places them: inside a selected folder
		/// it becomes a child; at the root or with no selection it goes to the top level; next to
		/// a lecturer it becomes that lecturer's sibling. Top-level nodes follow the root node
		/// and are stored with parent 0.
		/// </summary>
		private void NewNode_click(int ServiceTP)
		{
			TreeNode selected = LecturersTree.SelectedNode;
			TreeNodeCollection nodes;
			int parent = 0;
			string name = newCodeName(ServiceTP);
			int image = (ServiceTP == FOLDERNODE) ? OPEN_FOLDER : LECTURER;

			if (selected != null && selected.ImageIndex == OPEN_FOLDER)
			{
				nodes = selected.Nodes;
				parent = (int)selected.Tag;
			}
			else if (selected != null && selected.ImageIndex == LECTURER && selected.Parent != null)
			{
				nodes = selected.Parent.Nodes;
				parent = (int)selected.Parent.Tag;
			}
			else
			{
				nodes = LecturersTree.Nodes;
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
			if (LecturersTree.SelectedNode == null)
				return;
			// The root has no database row and is never deleted.
			if (LecturersTree.SelectedNode.ImageIndex == ROOT) {
				MessageBox.Show("You cannot delete the root.",
					"Error",
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
			else 
			{
				string message="", caption="";
				if (LecturersTree.SelectedNode.ImageIndex == OPEN_FOLDER) {
					message = "Are you sure you want to delete this group and all the lecturers in this group?";
					caption ="Delete Group";
				}
				else {
					message = "Are you sure you want to delete this lecturer?";
					caption ="Delete Lecturer";
				}
				DialogResult rtnValue = MessageBox.Show(message,
					caption,
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Warning);
				if (rtnValue == DialogResult.Yes) {
					Cursor.Current = Cursors.WaitCursor;
					// Rows are removed before the tree node, while the node's Tag is still
					// reachable.
					deleteAllNodes(LecturersTree.SelectedNode);
					LecturersTree.SelectedNode.Remove();
					Cursor.Current = Cursors.Default;
				}
			}
			LecturersTree.Focus();
		}

		private void CloseBtn_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Adds the groups whose Parent is ThisNode's Tag, each with its subgroups and lecturers,
		/// then the lecturers of ThisNode's group. For the root (Tag 0) they go to the top level,
		/// after the root node.
		/// </summary>
		private void addGroupToTree(TreeNode ThisNode)
		{
			if (ThisNode.Tag == null)
				ThisNode.Tag = 0;
			TreeNodeCollection nodes = ((int)ThisNode.Tag == 0) ? LecturersTree.Nodes : ThisNode.Nodes;

			string connectionString = oleDbConnection1.ConnectionString.ToString();
			string sql = "SELECT * FROM LecturerGroup WHERE Parent = ? ORDER BY GroupName ASC";
			OleDbConnection connection = new OleDbConnection(connectionString);
			OleDbCommand cmd = new OleDbCommand(sql,connection);
			cmd.Parameters.AddWithValue("?", (int)ThisNode.Tag);
			connection.Open();
			OleDbDataReader reader = cmd.ExecuteReader();
			while(reader.Read())
			{
				// The ordinals assume the LecturerGroup column order ID, GroupName, Parent.
				TreeNode nTree = new TreeNode(reader.GetString(1),OPEN_FOLDER,OPEN_FOLDER);
				nTree.Tag = reader.GetInt32(0);
				nodes.Add(nTree);
				addGroupToTree(nTree);
			}
			reader.Close();

			// The ordinals assume the Lecturer column order ID, LecturerCode, LecturerName.
			cmd.CommandText = "SELECT * FROM Lecturer WHERE LecturerGroup = ? ORDER BY LecturerName ASC";
			reader = cmd.ExecuteReader();
			while(reader.Read())
			{
				TreeNode nTree = new TreeNode(reader.GetString(2).Trim(), LECTURER, LECTURER);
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

			if (ServiceNode.ImageIndex==LECTURER)
			{
				cmd.CommandText = "DELETE FROM Lecturer WHERE LecturerID = ?";
			}
			else
			{
				TreeNode currentNode = ServiceNode.FirstNode;
				while (currentNode!=null)
				{
					deleteAllNodes(currentNode);
					currentNode = currentNode.NextNode;
				}
				cmd.CommandText = "DELETE FROM LecturerGroup WHERE LecturerGroupID = ?";
			}
			cmd.Parameters.AddWithValue("?", (int)ServiceNode.Tag);
			connection.Open();
			cmd.ExecuteScalar();
			connection.Close();
		}

		/// <summary>
		/// Builds the lowest free "Lecturer N" or "New Group N", counting from 1. With "Lecturer 1"
		/// and "Lecturer 2" present the result is "Lecturer 3".
		/// </summary>
		private string newCodeName(int ServiceNode)
		{
			string connectionString = oleDbConnection1.ConnectionString.ToString();
			string sql, prefix;
			int iNum=1;
			if (ServiceNode == LECTURERNODE)
			{
				sql = "SELECT LecturerID FROM Lecturer WHERE LecturerCode = ?";
				prefix = "Lecturer ";
			}
			else
			{
				sql = "SELECT LecturerGroupID FROM LecturerGroup WHERE GroupName = ?";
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
		/// Loads the selected row into the detail panel: code and name for a lecturer, the name
		/// for a group; the root leaves both boxes empty and disabled.
		/// </summary>
		private void tTreeText_Read(int Calling, int CallingID)
		{
			ObjectSelected = CallingID;
			SelectedType = Calling;
			LecturerCode.Text = "";
			LecturerName.Text = "";
			LecturerCode.Enabled = (Calling == LECTURER);
			LecturerName.Enabled = (Calling != ROOT);
			if (Calling == ROOT)
				return;
			label6.Text = (Calling == LECTURER) ? "Lecturer Name" : "Group Name";

			string connectionString = oleDbConnection1.ConnectionString.ToString();
			string sql ="";
			if (Calling == LECTURER)
				sql = "SELECT LecturerName, LecturerCode FROM Lecturer WHERE LecturerID = ?";
			else
				sql = "SELECT GroupName FROM LecturerGroup WHERE LecturerGroupID = ?";
			OleDbConnection connection = new OleDbConnection(connectionString);
			OleDbCommand cmd = new OleDbCommand(sql,connection);
			cmd.Parameters.AddWithValue("?", CallingID);
			connection.Open();
			OleDbDataReader reader = cmd.ExecuteReader();
			if (reader.Read())
			{
				LecturerName.Text = reader.GetString(0).Trim();
				if (Calling == LECTURER)
					LecturerCode.Text = reader.GetString(1).Trim();
			}
			reader.Close();
			connection.Close();
		}

		/// <summary>
		/// Saves the field being edited (currentObject) when ObjectHasChanged is set and the text
		/// differs from OldString, the value captured on Enter. A code or name that another
		/// lecturer (or a group name that another group) already has is refused and the old text
		/// put back.
		/// </summary>
		private void updateDatabase()
		{
			if ( ObjectHasChanged == true )
			{
				string connectionString = oleDbConnection1.ConnectionString.ToString();
				OleDbConnection connection = new OleDbConnection(connectionString);
				connection.Open();

				string update="";
				TextBox editedBox = (currentObject == (int)currentObjectField.Code) ? LecturerCode : LecturerName;
				OleDbCommand cmd;
				if (SelectedType==LECTURER)
					update = "UPDATE Lecturer SET LecturerCode = ?, LecturerName = ? WHERE LecturerID = ?";
				else
					update = "UPDATE LecturerGroup SET GroupName = ? WHERE LecturerGroupID = ?";

				if (!OldString.Equals(editedBox.Text))
				{
					if (!checkDuplicate(connection, editedBox.Text))
					{
						cmd = new OleDbCommand(update, connection);
						if(SelectedType==LECTURER)
							cmd.Parameters.AddWithValue("?", LecturerCode.Text);
						cmd.Parameters.AddWithValue("?", LecturerName.Text);
						cmd.Parameters.AddWithValue("?", ObjectSelected);
						cmd.ExecuteScalar();
						objSelectedNode.Text = LecturerName.Text;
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
		/// True when another lecturer has the code or name being edited, or another group the
		/// group name.
		/// </summary>
		private bool checkDuplicate(OleDbConnection connection, string inputedString)
		{
			string sql;
			if (SelectedType == LECTURER && currentObject == (int)currentObjectField.Code)
				sql = "SELECT LecturerID FROM Lecturer WHERE LecturerCode = ? AND LecturerID <> ?";
			else if (SelectedType == LECTURER)
				sql = "SELECT LecturerID FROM Lecturer WHERE LecturerName = ? AND LecturerID <> ?";
			else
				sql = "SELECT LecturerGroupID FROM LecturerGroup WHERE GroupName = ? AND LecturerGroupID <> ?";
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
			objSelectedNode = LecturersTree.SelectedNode;
			tTreeText_Read(LecturersTree.SelectedNode.ImageIndex, (int)LecturersTree.SelectedNode.Tag);
		}

		/// <summary>
		/// Saves a pending edit before the selection moves, while ObjectSelected still refers to the
		/// old row, then resets the edit state so the Leave event that follows does not save again.
		/// </summary>
		private void LecturersTree_BeforeSelect(Object sender, TreeViewCancelEventArgs e)
		{
			if (currentObject != -1)
				updateDatabase();
			ObjectHasChanged = false;
			currentObject = -1;
		}

		#region "TextBox Event Handler"
		private void LecturerCode_Enter(object sender, System.EventArgs e)
		{
			OldString = LecturerCode.Text;
			ObjectHasChanged = true;
			currentObject = (int)currentObjectField.Code;
		}

		private void LecturerCode_Leave(object sender, System.EventArgs e)
		{
			updateDatabase();
		}

		private void LecturerName_Enter(object sender, System.EventArgs e)
		{
			OldString = LecturerName.Text;
			ObjectHasChanged = true;
			currentObject = (int)currentObjectField.Name;
		}

		private void LecturerName_Leave(object sender, System.EventArgs e)
		{
			updateDatabase();
		}
		#endregion

		private void LecturersTree_KeyUp(object sender, KeyEventArgs e)
		{
			if(e.KeyCode.Equals(Keys.Delete))
				delete_click();
		}

		/// <summary>
		/// Cases follow the button order in toolBar1.Buttons: NewFolder, NewLecturer, Delete.
		/// </summary>
		private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			switch(toolBar1.Buttons.IndexOf(e.Button))
			{
				case 0 : NewNode_click(FOLDERNODE); break;
				case 1 : NewNode_click(LECTURERNODE); break;
				case 2 : delete_click(); break;
			}
		}
	}
}
