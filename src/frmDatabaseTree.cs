using System;
using System.Windows.Forms;
using System.Data.OleDb;

namespace Scheduler
{
	/// <summary>
	/// What frmCourses and frmLecturers share, the twins of frmRooms: a tree of folders from
	/// &lt;item&gt;Group and their rows from &lt;item&gt; (item "Course" or "Lecturer"); add, rename and
	/// delete. Every table and column name follows from the item word: &lt;item&gt;Group with
	/// &lt;item&gt;GroupID, GroupName and Parent; &lt;item&gt; with &lt;item&gt;ID, &lt;item&gt;Code,
	/// &lt;item&gt;Name and &lt;item&gt;Group. The form sets the controls through loadTree.
	/// </summary>
	public class frmDatabaseTree : System.Windows.Forms.Form
	{
		/// <summary>
		/// Node kind passed to getID, Update and newCodeName.
		/// </summary>
		protected const int FOLDERNODE=1;
		protected const int ITEMNODE=2;

		/// <summary>
		/// ImageIndex values, by which the code tells node kinds apart: 4 is the root, 2 an
		/// item, 0 a folder. The tree has no image list, so they only mark the kind.
		/// </summary>
		protected const int ROOT=4;
		protected const int OPEN_FOLDER=0;
		protected const int ITEM=2;
		protected OleDbConnection oleDbConnection1;
		protected int ObjectSelected;
		protected int SelectedType;
		protected string OldString = "";
		protected Boolean ObjectHasChanged=false;
		protected TreeNode objSelectedNode;
		protected int currentObject = -1;

		/// <summary>
		/// The detail boxes, code and name first, then boxes of numbers whose columns are
		/// numberColumns; currentObject is an index in it.
		/// </summary>
		protected System.Windows.Forms.TextBox[] fieldBoxes;
		private TreeView tree;
		private Label nameLabel;
		private string item;
		private int treeField;
		private bool uniqueName;
		private string insertItem;
		private string[] numberColumns;

		protected enum currentObjectField {
			Code = 0,
			Name = 1
		}

		/// <summary>
		/// treeField: the box whose column names an item's node (and orders the items);
		/// uniqueName: an item's name, not only its code, must be unique; insertItem: the INSERT
		/// of a new item, taking code, name and folder.
		/// </summary>
		protected frmDatabaseTree(string item, currentObjectField treeField, bool uniqueName, string insertItem, string[] numberColumns)
		{
			this.item = item;
			this.treeField = (int)treeField;
			this.uniqueName = uniqueName;
			this.insertItem = insertItem;
			this.numberColumns = numberColumns;
		}

		/// <summary>
		/// Called by the form after InitializeComponent: nameLabel is the name box's label.
		/// </summary>
		protected void loadTree(TreeView tree, Label nameLabel, TextBox[] fieldBoxes)
		{
			this.tree = tree;
			this.nameLabel = nameLabel;
			this.fieldBoxes = fieldBoxes;
			addGroupToTree(tree.Nodes[0]);
		}

		/// <summary>
		/// SELECT of the ID of a group by name or of an item by code.
		/// </summary>
		private string idQuery(int ServiceTP)
		{
			if (ServiceTP == FOLDERNODE)
				return "SELECT " + item + "GroupID FROM " + item + "Group WHERE GroupName = ?";
			return "SELECT " + item + "ID FROM " + item + " WHERE " + item + "Code = ?";
		}

		/// <summary>
		/// Looks up the ID of a group by name or of an item by code. The row must exist, because
		/// the value is read right after Read without checking its result.
		/// </summary>
		protected int getID(int ServiceTP, string code)
		{
			int newID;
			string connectionstring = oleDbConnection1.ConnectionString.ToString();
			OleDbConnection con = new OleDbConnection(connectionstring);
			OleDbCommand cmd = new OleDbCommand(idQuery(ServiceTP), con);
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
		/// Inserts a group, or an item with the same generated text as both code and name.
		/// </summary>
		protected void Update(int ServiceTP, int ServiceParent, string ServiceName)
		{
			string connectionstring = oleDbConnection1.ConnectionString.ToString();
			string sql="";
			if (ServiceTP==FOLDERNODE)
				sql = "INSERT INTO " + item + "Group (GroupName, Parent, Description) VALUES(?, ?, '')";
			else
				sql = insertItem;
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
		/// Adds an auto-named group or item, as frmRooms places them: inside a selected folder
		/// it becomes a child; at the root or with no selection it goes to the top level; next to
		/// an item it becomes that item's sibling. Top-level nodes follow the root node
		/// and are stored with parent 0.
		/// </summary>
		protected void NewNode_click(int ServiceTP)
		{
			TreeNode selected = tree.SelectedNode;
			TreeNodeCollection nodes;
			int parent = 0;
			string name = newCodeName(ServiceTP);
			int image = (ServiceTP == FOLDERNODE) ? OPEN_FOLDER : ITEM;

			if (selected != null && selected.ImageIndex == OPEN_FOLDER)
			{
				nodes = selected.Nodes;
				parent = (int)selected.Tag;
			}
			else if (selected != null && selected.ImageIndex == ITEM && selected.Parent != null)
			{
				nodes = selected.Parent.Nodes;
				parent = (int)selected.Parent.Tag;
			}
			else
			{
				nodes = tree.Nodes;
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

		protected void delete_click()
		{
			if (tree.SelectedNode == null)
				return;
			// The root has no database row and is never deleted.
			if (tree.SelectedNode.ImageIndex == ROOT) {
				MessageBox.Show("You cannot delete the root.",
					"Error",
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
			else 
			{
				string message="", caption="";
				if (tree.SelectedNode.ImageIndex == OPEN_FOLDER) {
					message = "Are you sure you want to delete this group and all the " + item.ToLower() + "s in this group?";
					caption ="Delete Group";
				}
				else {
					message = "Are you sure you want to delete this " + item.ToLower() + "?";
					caption ="Delete " + item;
				}
				DialogResult rtnValue = MessageBox.Show(message,
					caption,
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Warning);
				if (rtnValue == DialogResult.Yes) {
					Cursor.Current = Cursors.WaitCursor;
					// Rows are removed before the tree node, while the node's Tag is still
					// reachable.
					deleteAllNodes(tree.SelectedNode);
					tree.SelectedNode.Remove();
					Cursor.Current = Cursors.Default;
				}
			}
			tree.Focus();
		}

		protected void CloseBtn_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Adds the groups whose Parent is ThisNode's Tag, each with its subgroups and items,
		/// then the items of ThisNode's group. For the root (Tag 0) they go to the top level,
		/// after the root node.
		/// </summary>
		protected void addGroupToTree(TreeNode ThisNode)
		{
			if (ThisNode.Tag == null)
				ThisNode.Tag = 0;
			TreeNodeCollection nodes = ((int)ThisNode.Tag == 0) ? tree.Nodes : ThisNode.Nodes;

			string connectionString = oleDbConnection1.ConnectionString.ToString();
			string sql = "SELECT * FROM " + item + "Group WHERE Parent = ? ORDER BY GroupName ASC";
			OleDbConnection connection = new OleDbConnection(connectionString);
			OleDbCommand cmd = new OleDbCommand(sql,connection);
			cmd.Parameters.AddWithValue("?", (int)ThisNode.Tag);
			connection.Open();
			OleDbDataReader reader = cmd.ExecuteReader();
			while(reader.Read())
			{
				// The ordinals assume the group column order ID, GroupName, Parent.
				TreeNode nTree = new TreeNode(reader.GetString(1),OPEN_FOLDER,OPEN_FOLDER);
				nTree.Tag = reader.GetInt32(0);
				nodes.Add(nTree);
				addGroupToTree(nTree);
			}
			reader.Close();

			// The ordinals assume the item column order ID, Code, Name.
			cmd.CommandText = "SELECT * FROM " + item + " WHERE " + item + "Group = ? ORDER BY " + item + (treeField == (int)currentObjectField.Code ? "Code" : "Name") + " ASC";
			reader = cmd.ExecuteReader();
			while(reader.Read())
			{
				TreeNode nTree = new TreeNode(reader.GetString(1 + treeField).Trim(), ITEM, ITEM);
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
		protected void deleteAllNodes(TreeNode ServiceNode)
		{
			string connectionString = oleDbConnection1.ConnectionString.ToString();
			OleDbConnection connection = new OleDbConnection(connectionString);
			OleDbCommand cmd = new OleDbCommand("",connection);

			if (ServiceNode.ImageIndex==ITEM)
			{
				cmd.CommandText = "DELETE FROM " + item + " WHERE " + item + "ID = ?";
			}
			else
			{
				TreeNode currentNode = ServiceNode.FirstNode;
				while (currentNode!=null)
				{
					deleteAllNodes(currentNode);
					currentNode = currentNode.NextNode;
				}
				cmd.CommandText = "DELETE FROM " + item + "Group WHERE " + item + "GroupID = ?";
			}
			cmd.Parameters.AddWithValue("?", (int)ServiceNode.Tag);
			connection.Open();
			cmd.ExecuteScalar();
			connection.Close();
		}

		/// <summary>
		/// Builds the lowest free "&lt;item&gt; N" or "New Group N", counting from 1. With "Course 1"
		/// and "Course 2" present the result is "Course 3".
		/// </summary>
		protected string newCodeName(int ServiceNode)
		{
			string connectionString = oleDbConnection1.ConnectionString.ToString();
			string prefix = (ServiceNode == ITEMNODE) ? item + " " : "New Group ";
			int iNum=1;
			OleDbConnection connection = new OleDbConnection(connectionString);
			OleDbCommand cmd = new OleDbCommand(idQuery(ServiceNode), connection);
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
		/// Loads the selected row into the detail panel: code, name and numbers for an item, the
		/// name for a group; the root leaves the boxes empty and disabled.
		/// </summary>
		protected void tTreeText_Read(int Calling, int CallingID)
		{
			ObjectSelected = CallingID;
			SelectedType = Calling;
			for (int i = 0; i < fieldBoxes.Length; i++)
			{
				fieldBoxes[i].Text = "";
				fieldBoxes[i].Enabled = (Calling == ITEM);
			}
			fieldBoxes[(int)currentObjectField.Name].Enabled = (Calling != ROOT);
			if (Calling == ROOT)
				return;
			nameLabel.Text = (Calling == ITEM) ? item + " Name" : "Group Name";

			string connectionString = oleDbConnection1.ConnectionString.ToString();
			string sql ="";
			if (Calling == ITEM)
			{
				sql = "SELECT " + item + "Name, " + item + "Code";
				foreach (string column in numberColumns)
					sql += ", " + column;
				sql += " FROM " + item + " WHERE " + item + "ID = ?";
			}
			else
				sql = "SELECT GroupName FROM " + item + "Group WHERE " + item + "GroupID = ?";
			OleDbConnection connection = new OleDbConnection(connectionString);
			OleDbCommand cmd = new OleDbCommand(sql,connection);
			cmd.Parameters.AddWithValue("?", CallingID);
			connection.Open();
			OleDbDataReader reader = cmd.ExecuteReader();
			if (reader.Read())
			{
				fieldBoxes[(int)currentObjectField.Name].Text = reader.GetString(0).Trim();
				if (Calling == ITEM)
				{
					fieldBoxes[(int)currentObjectField.Code].Text = reader.GetString(1).Trim();
					for (int i = 2; i < fieldBoxes.Length; i++)
						fieldBoxes[i].Text = reader.GetInt32(i).ToString();
				}
			}
			reader.Close();
			connection.Close();
		}

		/// <summary>
		/// Saves the field being edited (currentObject) when ObjectHasChanged is set and the text
		/// differs from OldString, the value captured on Enter. A value that checkDuplicate finds
		/// on another row is refused and the old text put back.
		/// </summary>
		protected void updateDatabase()
		{
			if ( ObjectHasChanged == true && currentObject != -1 )
			{
				string connectionString = oleDbConnection1.ConnectionString.ToString();
				OleDbConnection connection = new OleDbConnection(connectionString);
				connection.Open();

				string update="";
				TextBox editedBox = fieldBoxes[currentObject];
				OleDbCommand cmd;
				if (SelectedType==ITEM)
				{
					update = "UPDATE " + item + " SET " + item + "Code = ?, " + item + "Name = ?";
					foreach (string column in numberColumns)
						update += ", " + column + " = ?";
					update += " WHERE " + item + "ID = ?";
				}
				else
					update = "UPDATE " + item + "Group SET GroupName = ? WHERE " + item + "GroupID = ?";

				if (!OldString.Equals(editedBox.Text))
				{
					if (!checkDuplicate(connection, editedBox.Text))
					{
						cmd = new OleDbCommand(update, connection);
						if(SelectedType==ITEM)
							cmd.Parameters.AddWithValue("?", fieldBoxes[(int)currentObjectField.Code].Text);
						cmd.Parameters.AddWithValue("?", fieldBoxes[(int)currentObjectField.Name].Text);
						if(SelectedType==ITEM)
						{
							// frmCourses' Number_TextChanged lets through only positive whole numbers.
							for (int i = 2; i < fieldBoxes.Length; i++)
								cmd.Parameters.AddWithValue("?", Convert.ToInt32(fieldBoxes[i].Text));
						}
						cmd.Parameters.AddWithValue("?", ObjectSelected);
						cmd.ExecuteScalar();
						if(SelectedType==ITEM)
							objSelectedNode.Text = fieldBoxes[treeField].Text;
						else
							objSelectedNode.Text = fieldBoxes[(int)currentObjectField.Name].Text;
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
		/// True when another item has the code being edited (or the name, where uniqueName), or
		/// another group the group name. An item's other fields are never duplicates.
		/// </summary>
		protected bool checkDuplicate(OleDbConnection connection, string inputedString)
		{
			string table = item + "Group", column = "GroupName";
			if (SelectedType == ITEM)
			{
				table = item;
				if (currentObject == (int)currentObjectField.Code)
					column = item + "Code";
				else if (uniqueName)
					column = item + "Name";
				else
					return false;
			}
			string sql = "SELECT " + table + "ID FROM " + table + " WHERE " + column + " = ? AND " + table + "ID <> ?";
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
		protected void node_selected(Object sender, TreeViewEventArgs e)
		{
			objSelectedNode = tree.SelectedNode;
			tTreeText_Read(tree.SelectedNode.ImageIndex, (int)tree.SelectedNode.Tag);
		}

		/// <summary>
		/// Saves a pending edit before the selection moves, while ObjectSelected still refers to the
		/// old row, then resets the edit state so the Leave event that follows does not save again.
		/// </summary>
		protected void tree_BeforeSelect(Object sender, TreeViewCancelEventArgs e)
		{
			updateDatabase();
			ObjectHasChanged = false;
			currentObject = -1;
		}

		#region "TextBox Event Handler"
		/// <summary>
		/// Tag holds the last accepted text, which frmCourses' Number_TextChanged restores when a
		/// change is refused. OldString is the baseline that decides whether Leave saves.
		/// </summary>
		protected void Field_Enter(object sender, System.EventArgs e)
		{
			TextBox box = (TextBox)sender;
			OldString = box.Text;
			box.Tag = box.Text;
			ObjectHasChanged = true;
			currentObject = Array.IndexOf(fieldBoxes, box);
		}

		protected void Field_Leave(object sender, System.EventArgs e)
		{
			updateDatabase();
		}
		#endregion

		protected void tree_KeyUp(object sender, KeyEventArgs e)
		{
			if(e.KeyCode.Equals(Keys.Delete))
				delete_click();
		}

		/// <summary>
		/// Cases follow the button order in the tool bar: NewFolder, the new item's button, Delete.
		/// </summary>
		protected void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			switch(e.Button.Parent.Buttons.IndexOf(e.Button))
			{
				case 0 : NewNode_click(FOLDERNODE); break;
				case 1 : NewNode_click(ITEMNODE); break;
				case 2 : delete_click(); break;
			}
		}
	}
}
