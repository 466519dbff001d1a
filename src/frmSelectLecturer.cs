/*
 * Lets the user pick a lecturer from a tree of lecturer groups loaded from a database over OLE DB,
 * and exposes the choice in selectedLecturer. The constructor loads top-level groups, which
 * recurse into subgroups, and then loads each group's lecturers; every lecturer also goes into
 * LecturerList in load order. The text search walks that list in a circle, starting after the last
 * hit, and selects the matching tree node. A node's image index tells a lecturer apart from the
 * root and group nodes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;

namespace Scheduler
{
	public class frmSelectLecturer : System.Windows.Forms.Form
	{
		/// <summary>
		/// Indexes into imageList1; selectLecturer uses a node's ImageIndex to decide whether it is
		/// a lecturer.
		/// </summary>
		private const int ROOTIMAGE = 4;
		private const int GROUPIMAGE = 0;
		private const int FOLDERIMAGE = 1;
		private const int LECTURERIMAGE = 6;

		public clsLecturer selectedLecturer = null;
		private System.Windows.Forms.Button CancelBtn;
		private System.Windows.Forms.Button OkBtn;
		private System.Windows.Forms.ImageList imageList1;
		private System.Data.OleDb.OleDbConnection oleDbConnection1;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TreeView LecturersTree;
		/// <summary>
		/// Set after a message box is shown, so that the Return key-up from dismissing it is
		/// swallowed once instead of starting another search.
		/// </summary>
		private bool omitErrorMessageFlag = false;
		private System.Windows.Forms.Button FindLecturerBtn;
		private System.Windows.Forms.TextBox FindLecturerTxt;
		/// <summary>
		/// Position in LecturerList of the last search hit; the next search starts just after it.
		/// </summary>
		private int currentLecturerIndex = 0;
		/// <summary>
		/// Holds every loaded lecturer in tree-load order; FindLecturer indexes into it.
		/// </summary>
		clsList LecturerList = null;

		public frmSelectLecturer()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
	
			LecturerList = new clsList();

			AddLecturerGroup(0);
		}
		
		/// <summary>
		/// Builds the top level: groups whose Parent equals parentId are added beside the
		/// designer's Root node, which is Nodes[0]. That is why index starts at 1. Lecturers with
		/// group 0 are then appended after the groups at the same level.
		/// </summary>
		private void AddLecturerGroup(int parentId)
		{
			int newGroupId;
			int newParentId;
			string newGroupName;
			string connectionString, sqlCommand;
			sqlCommand = "SELECT * FROM LecturerGroup WHERE Parent = ? ORDER BY GroupName ASC";
			int index = 1;
			
			// AddLecturers reads this tag as the group id, and "0" sends lecturers to the top
			// level.
			LecturersTree.Nodes[0].Tag = 0;
			
			connectionString = oleDbConnection1.ConnectionString.ToString();	
			OleDbConnection myConnection = new OleDbConnection(connectionString);
			OleDbCommand myCommand = new OleDbCommand(sqlCommand, myConnection);
			myCommand.Parameters.AddWithValue("?", parentId);
			myConnection.Open();

			OleDbDataReader reader = myCommand.ExecuteReader();

			while (reader.Read())
			{
				// Ordinals assume LecturerGroup's column order is id, name, parent, since the
				// query uses SELECT *.
				newGroupId = reader.GetInt32(0);
				newParentId = reader.GetInt32(2);
				newGroupName = reader.GetString(1);

				LecturersTree.Nodes.Add(new TreeNode(newGroupName, GROUPIMAGE, GROUPIMAGE));
				TreeNode newNode = LecturersTree.Nodes[index];
				newNode.Tag = newGroupId;
				
				// Recursion opens its own connection while this reader is still open, so nesting
				// depth equals the number of connections open at once.
				AddLecturerGroup(newNode);

				index ++;
				LecturersTree.Tag = index;
			}
			
			AddLecturers(LecturersTree.Nodes[0], index);

			reader.Close();
			myConnection.Close();
		}
		

		/// <summary>
		/// Adds the subgroups of aNode, whose Tag holds the group id, depth first, and then the
		/// lecturers of that group.
		/// </summary>
		private void AddLecturerGroup(TreeNode aNode)
		{
			int newGroupId;
			int newParentId;
			string newGroupName;
			string connectionString, sqlCommand;
			sqlCommand = "SELECT * FROM LecturerGroup WHERE Parent = ? ORDER BY GroupName ASC";
		
			connectionString = oleDbConnection1.ConnectionString.ToString();	
			OleDbConnection myConnection = new OleDbConnection(connectionString);
			OleDbCommand myCommand = new OleDbCommand(sqlCommand, myConnection);
			myCommand.Parameters.AddWithValue("?", aNode.Tag);
			myConnection.Open();
			OleDbDataReader reader = myCommand.ExecuteReader();
			
			while (reader.Read())
			{
				newGroupId = reader.GetInt32(0);
				newParentId = reader.GetInt32(2);
				newGroupName = reader.GetString(1);

				aNode.Nodes.Add(new TreeNode(newGroupName, GROUPIMAGE, GROUPIMAGE));
				TreeNode newNode = aNode.LastNode;
				newNode.Tag = newGroupId;
				
				AddLecturerGroup(newNode);
			}	
			
			AddLecturers(aNode, 0);
			
			reader.Close();
			myConnection.Close();
		}
		
		/// <summary>
		/// Adds one node per lecturer of the group in aNode.Tag, tagging each node with its
		/// clsLecturer and linking back through ItemAtTreeView. For group "0", nodes go to the top
		/// level at positions starting from index.
		/// </summary>
		private void AddLecturers(TreeNode aNode, int index)
		{
			string aCode="";
			string aName="";
			string aGroup = aNode.Tag.ToString();

			string connectionString, sqlCommand;
			connectionString = oleDbConnection1.ConnectionString.ToString();	
			sqlCommand = "SELECT * FROM Lecturer WHERE LecturerGroup = ? ORDER BY LecturerName ASC";
			
			OleDbConnection myConnection = 
				new OleDbConnection(connectionString);

			OleDbCommand myCommand = 
				new OleDbCommand(sqlCommand, myConnection);
			myCommand.Parameters.AddWithValue("?", aNode.Tag);

			myConnection.Open();
			OleDbDataReader reader = myCommand.ExecuteReader();
			
			while(reader.Read())
			{
				int lecturerId = reader.GetInt32(0);
				// Ordinals assume Lecturer's column order is id, code, name, group.
				int lecturerGroupId = reader.GetInt32(3);
				aCode =	reader.GetString(1);
				aName = reader.GetString(2).Trim();

								
				clsLecturer newLecturer = new clsLecturer(aName);
				newLecturer.LecturerCode = aCode;
	
				if (aGroup.Equals("0"))
				{
					LecturersTree.Nodes.Add(new TreeNode(newLecturer.getLecturerName(), LECTURERIMAGE, LECTURERIMAGE));
					TreeNode aTN = LecturersTree.Nodes[index];
					newLecturer.ItemAtTreeView = aTN;
					aTN.Tag = newLecturer;
					index++;	
				}
				else
				{
					aNode.Nodes.Add(new TreeNode(newLecturer.getLecturerName(), LECTURERIMAGE, LECTURERIMAGE));
					TreeNode aTN = aNode.LastNode;
					newLecturer.ItemAtTreeView = aTN;
					aTN.Tag = newLecturer;
				}

				LecturerList.addItem(newLecturer);	
			}
			
			reader.Close();
			myConnection.Close();
		}

	
		private void selectLecturer()
		{
			TreeNode aNode = LecturersTree.SelectedNode;

			if (aNode != null)
			{
				
				// Root, folder and group images are rejected; any other image is taken as a
				// lecturer whose Tag is a clsLecturer.
				if ((aNode.ImageIndex == ROOTIMAGE) || (aNode.ImageIndex == FOLDERIMAGE) || (aNode.ImageIndex == GROUPIMAGE))
				{	
					MessageBox.Show("Please select a lecturer.", "Select Lecturer Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				else
				{
					
					clsLecturer aL = (clsLecturer) aNode.Tag;
					this.selectedLecturer = aL;	
					
					DialogResult = DialogResult.OK;	
					this.Close();
				}
			}
		}

		private void OkBtn_Click(object sender, System.EventArgs e)
		{
			selectLecturer();
		}
	

		private void LecturersTree_DoubleClick(object sender, System.EventArgs e)
		{
			selectLecturer();
		}

		private void FindLecturerBtn_Click(object sender, System.EventArgs e)
		{
			findLecturer();
		}

		/// <summary>
		/// Case-insensitive substring test that slides a window the length of s1 across s2. For
		/// example, "ann" in "Joanne" tests "joa", "oan", then matches "ann" at i=2. If s1 is
		/// longer than s2, the loop does not run and the result is false.
		/// </summary>
		private bool foundSimilarStrings(string s1, string s2)
		{
			string t1 = s1.ToLower();
			string t2 = s2.ToLower();

			string t_str;

			for (int i = 0; i <= t2.Length-t1.Length; i++)
			{
				t_str = t2.Substring(i, t1.Length);
				if (t_str.Equals(t1)) return true;
			}
		
			return false;
		}
		
		public bool FindLecturer(string aString)
		{		
			clsLecturer aL;
			TreeNode aTN;
			bool searchAgain = true;

			// Circular scan: with 5 lecturers and current 0 it checks 1, 2, 3, 4, 0, then aIndex
			// returns to 1 and the loop stops. With current 4 it starts at 5, wraps to 0, and
			// stops after 4.
			int aIndex = currentLecturerIndex + 1;
			while (searchAgain)
			{
				if (aIndex >= LecturerList.totalItem())
				{
					aIndex = 0;
				}

				aL = (clsLecturer) LecturerList.getItem(aIndex);

				if (foundSimilarStrings(aString, aL.getLecturerName()))
				{
					// Storing the hit makes the next call continue past it, giving "Find Next"
					// behavior.
					this.currentLecturerIndex = aIndex;
					LecturersTree.Select();
						
					aTN = aL.ItemAtTreeView;			
					LecturersTree.SelectedNode = aTN;
					LecturersTree.Focus();
					return true;
				}

				aIndex++;
				
				if (aIndex == currentLecturerIndex + 1)
				{
					break;
				}
			}
			return false;
		}

		private void findLecturer()
		{
			omitErrorMessageFlag = false;
			// Empty text would match every name, because a zero-length window always matches.
			if (FindLecturerTxt.Text.Equals("")) 
			{ 
				MessageBox.Show("Please Enter Search Text", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				omitErrorMessageFlag = true;
				FindLecturerTxt.Focus();
				return;
			}

			String aText = FindLecturerTxt.Text;
			FindLecturerBtn.Text="Find Next";

			if (!FindLecturer(aText))
			{
				MessageBox.Show ("The lecturer you are looking for cannot be found.","Not found",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				omitErrorMessageFlag = true;
			}
		}

		private void FindLecturerTxt_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode.Equals(Keys.Return))
			{
				if (!omitErrorMessageFlag)
				{
					findLecturer();
				}
				else
				{
					omitErrorMessageFlag = false;
				}
			}
		}
		
		private void FindLecturerTxt_Enter(object sender, System.EventArgs e)
		{
			// Clears the accept button while typing, so Return reaches the KeyUp search handler
			// instead of clicking OkBtn; Leave restores it.
			this.AcceptButton = null;
		}

		private void FindLecturerTxt_Leave(object sender, System.EventArgs e)
		{
			this.AcceptButton = this.OkBtn;
		}

		/// <summary>
		/// Return here also runs the search with the text box contents, under the same one-shot
		/// flag rule.
		/// </summary>
		private void LecturersTree_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode.Equals(Keys.Return))
			{
				if (!omitErrorMessageFlag)
				{
					findLecturer();
				}
				else
				{
					omitErrorMessageFlag = false;
				}
			}
		}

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

		#region Windows Form Designer generated code

		/// <summary>
		/// The connection string comes from the application settings key
		/// "oleDbConnection1.ConnectionString". The Root node created here becomes Nodes[0], which
		/// AddLecturerGroup relies on.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelectLecturer));
			System.Configuration.AppSettingsReader configurationAppSettings = new System.Configuration.AppSettingsReader();
			System.Windows.Forms.TreeNode Lecturers = new System.Windows.Forms.TreeNode("Root", ROOTIMAGE, ROOTIMAGE);
			this.CancelBtn = new System.Windows.Forms.Button();
			this.OkBtn = new System.Windows.Forms.Button();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.oleDbConnection1 = new System.Data.OleDb.OleDbConnection();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.LecturersTree = new System.Windows.Forms.TreeView();
			this.FindLecturerBtn = new System.Windows.Forms.Button();
			this.FindLecturerTxt = new System.Windows.Forms.TextBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// CancelBtn
			// 
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBtn.Location = new System.Drawing.Point(255, 413);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.Size = new System.Drawing.Size(72, 24);
			this.CancelBtn.TabIndex = 6;
			this.CancelBtn.Text = "Cancel";
			// 
			// OkBtn
			// 
			this.OkBtn.Location = new System.Drawing.Point(333, 413);
			this.OkBtn.Name = "OkBtn";
			this.OkBtn.Size = new System.Drawing.Size(72, 24);
			this.OkBtn.TabIndex = 5;
			this.OkBtn.Text = "Replace";
			this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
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
			this.imageList1.Images.SetKeyName(5, "");
			this.imageList1.Images.SetKeyName(6, "");
			this.imageList1.Images.SetKeyName(7, "");
			this.imageList1.Images.SetKeyName(8, "");
			this.imageList1.Images.SetKeyName(9, "");
			// 
			// oleDbConnection1
			// 
			this.oleDbConnection1.ConnectionString = ((string)(configurationAppSettings.GetValue("oleDbConnection1.ConnectionString", typeof(string))));
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.FindLecturerBtn);
			this.groupBox1.Controls.Add(this.FindLecturerTxt);
			this.groupBox1.Controls.Add(this.LecturersTree);
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(393, 391);
			this.groupBox1.TabIndex = 7;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Lecturers List";
			// 
			// LecturersTree
			// 
			this.LecturersTree.AllowDrop = true;
			this.LecturersTree.ImageIndex = 0;
			this.LecturersTree.ImageList = this.imageList1;
			this.LecturersTree.Location = new System.Drawing.Point(10, 47);
			this.LecturersTree.Name = "LecturersTree";
			Lecturers.ImageIndex = ROOTIMAGE;
			Lecturers.Name = "";
			Lecturers.SelectedImageIndex = ROOTIMAGE;
			Lecturers.Text = "Root";
			this.LecturersTree.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
																					   Lecturers});
			this.LecturersTree.SelectedImageIndex = 0;
			this.LecturersTree.Size = new System.Drawing.Size(372, 337);
			this.LecturersTree.TabIndex = 3;
			this.LecturersTree.DoubleClick += new System.EventHandler(this.LecturersTree_DoubleClick);
			this.LecturersTree.KeyUp += new System.Windows.Forms.KeyEventHandler(this.LecturersTree_KeyUp);
			// 
			// FindLecturerBtn
			// 
			this.FindLecturerBtn.Location = new System.Drawing.Point(294, 21);
			this.FindLecturerBtn.Name = "FindLecturerBtn";
			this.FindLecturerBtn.Size = new System.Drawing.Size(88, 20);
			this.FindLecturerBtn.TabIndex = 71;
			this.FindLecturerBtn.Text = "Find";
			this.FindLecturerBtn.Click += new System.EventHandler(this.FindLecturerBtn_Click);
			// 
			// FindLecturerTxt
			// 
			this.FindLecturerTxt.Location = new System.Drawing.Point(10, 21);
			this.FindLecturerTxt.Name = "FindLecturerTxt";
			this.FindLecturerTxt.Size = new System.Drawing.Size(278, 20);
			this.FindLecturerTxt.TabIndex = 70;
			this.FindLecturerTxt.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FindLecturerTxt_KeyUp);
			this.FindLecturerTxt.Enter += new System.EventHandler(this.FindLecturerTxt_Enter);
			this.FindLecturerTxt.Leave += new System.EventHandler(this.FindLecturerTxt_Leave);
			// 
			// frmSelectLecturer
			// 
			this.AcceptButton = this.OkBtn;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.CancelBtn;
			this.ClientSize = new System.Drawing.Size(419, 445);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.CancelBtn);
			this.Controls.Add(this.OkBtn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSelectLecturer";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Select Lecturer";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
