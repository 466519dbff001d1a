/*
 * Shows room groups and rooms from an OLE DB database as a tree and lets the user create, rename,
 * move, delete, export and import them. The tree is built at startup by recursive queries. Each
 * node's image index doubles as its kind (0 or 1 folder, 2 room, 4 root) and its Tag holds the
 * database ID, with Root's Tag set to 0. Top-level groups and rooms are siblings of Root, not its
 * children. Selecting a node loads its record into the detail fields; entering a field snapshots
 * its text, and leaving the field or selecting another node writes the change back after a
 * duplicate check. Drag and drop keeps the dragged, highlighted and target nodes in three fields
 * and rewrites the moved item's parent ID.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Runtime.InteropServices; 
using System.Configuration; 
using System.IO;

namespace Scheduler
{
	public class frmRooms : System.Windows.Forms.Form
	{
		ToolTip toolTip1 = new ToolTip();
		/// <summary>
		/// Kind codes passed to getID, Update and newCodeName. FOLDERNODE is also the image index
		/// of an expanded folder, and ROOMNODE equals the room image index, so a node's ImageIndex
		/// can be passed straight through as its kind.
		/// </summary>
		const int FOLDERNODE=1;
		const int ROOMNODE=2;

		/// <summary>
		/// Image indices that also act as node kinds: collapsed folder 0, room 2, root 4. Expanded
		/// folders show FOLDERNODE (1), so the code treats both 0 and 1 as a folder.
		/// </summary>
		const int ROOT=4;
		const int OPEN_FOLDER=0;
		const int ROOM=2;
		/// <summary>
		/// Win32 WM_VSCROLL message and its line-down and line-up codes, sent to the tree to scroll
		/// it during a drag.
		/// </summary>
		const int WM_VSCROLL = 277;
		const int SB_LINEDOWN = 1;
		const int SB_LINEUP = 0;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Never added to the tree; its default BackColor and ForeColor are copied onto nodes to
		/// undo drag highlighting.
		/// </summary>
		private System.Windows.Forms.TreeNode NewNode=new TreeNode("",1,0);
		private System.Windows.Forms.TreeView RoomsTree;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Drag state: NODEa is the node being dragged, NODEb the node last highlighted, and NODEc
		/// the drop target found by the latest DragOver, null when there is none.
		/// </summary>
		private TreeNode NODEa,NODEb,NODEc;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label AllDetailLabel;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox RoomCode;
		private System.Windows.Forms.TextBox RoomName;
		private System.Windows.Forms.Button CloseBtn;
		private System.Windows.Forms.TextBox RoomDescription;
		/// <summary>
		/// Database ID of the room or group shown in the detail fields; the UPDATE statements
		/// target this row.
		/// </summary>
		private int ObjectSelected;
		private string RoomCodeString = "";
		private string GroupString = "";
		private int capacityint32;
		private string OldRoomType = "";
		private string RoomNameString = "";
		/// <summary>
		/// Text of the field when it got focus; a save runs only when the current text differs from
		/// it, and a rejected duplicate restores it.
		/// </summary>
		private string OldString = "";
		/// <summary>
		/// ROOM when a room is loaded, 0 when a group is; decides which table updateDatabase
		/// writes.
		/// </summary>
		private int SelectedType;
		/// <summary>
		/// Set on entering a detail field and cleared after a save or when nothing changed;
		/// updateDatabase does nothing while it is false.
		/// </summary>
		private Boolean ObjectHasChanged=false;
		/// <summary>
		/// objSelectedNode receives the saved name; objBeforeSelectedNode becomes the selection
		/// again when a save made while leaving a node is rejected.
		/// </summary>
		private TreeNode objSelectedNode;
		private TreeNode objBeforeSelectedNode;
		private OleDbConnection oleDbConnection1;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox RoomCapacity;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ComboBox RoomType;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ToolBar toolBar1;
		private System.Windows.Forms.ToolBarButton NewFolder;
		private System.Windows.Forms.ToolBarButton NewRoom;
		private System.Windows.Forms.ToolBarButton Delete;
		private System.Windows.Forms.ToolBarButton Export;
		private System.Windows.Forms.ToolBarButton Import;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		/// <summary>
		/// Counts rows read across every fillComboBox call; it is not reset between calls.
		/// </summary>
		private int ChangeRoomTypeCounter=0;
		private OpenFileDialog openFileDialog1;
		private Button AddNewRoomTypeBtn;
		/// <summary>
		/// Initial directory for the file dialogs; after an export or import it holds the chosen
		/// file's full path.
		/// </summary>
		private string lastDir;
		private ToolBarButton DeleteAll;
		/// <summary>
		/// Which detail field is being edited, as a currentObjectField value, or -1 when none is.
		/// </summary>
		private int currentObject = -1;
		/// <summary>
		/// fillComboBox keeps this type at index 0, so when it exists, new rooms created by Update
		/// get it as their type.
		/// </summary>
		private string AnyRoomType = "-Any Type-";

		private enum currentObjectField {
			Code = 0,
			Name = 1,
			Capacity = 2
		}
		/// <summary>
		/// Method to send message to object.
		/// </summary>
		[DllImport("user32.dll")] 
		static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam); 
				
	    /// <summary>
	    /// Order matters: initialGroup needs the Root node made by InitializeComponent, and
	    /// fillComboBox must fill the list before any room is created, because Update reads its
	    /// first item.
	    /// </summary>
	    public frmRooms(string lDir)
		{
			//
			// Required for Windows Form Designer support
            //
			InitializeComponent();
			addToolTip();
			initialGroup(0);
			fillComboBox();
			lastDir = lDir;
		}

		/// <summary>
		/// Reloads the RoomType table into the combo box, clearing the list first so the method can
		/// be called again after the type dialog closes.
		/// </summary>
		private void fillComboBox()
		{
			string lrtype="";
			string lConnectionString = oleDbConnection1.ConnectionString.ToString();
			string lSql = "SELECT * FROM RoomType";
			OleDbConnection lConnection = new OleDbConnection(lConnectionString);
			OleDbCommand lCommand = new OleDbCommand(lSql, lConnection);
			lConnection.Open();
			OleDbDataReader reader = lCommand.ExecuteReader();
			RoomType.Items.Clear();	
			while(reader.Read())
			{
				
				// Column 0 is read and discarded; column 1 holds the type name.
				reader.GetInt32(0);
		
				lrtype = reader.GetString(1);
                             
				// The catch-all type goes to the front and the others keep query order. Example:
				// rows A, -Any Type-, B give the items -Any Type-, A, B.
				if(lrtype.Equals(AnyRoomType)) {
                    RoomType.Items.Insert(0, lrtype);
                }
				else {
					RoomType.Items.Add(lrtype);
                }
				ChangeRoomTypeCounter++;
			}
			reader.Close();
			lConnection.Close();
		}
		private void addToolTip()
		{
			toolTip1.AutoPopDelay = 5000;
			toolTip1.InitialDelay = 1000;
			toolTip1.ReshowDelay = 500;
			toolTip1.ShowAlways = true;
			toolTip1.SetToolTip(this.AddNewRoomTypeBtn, "Room Type Management (Add/Edit/Remove)");
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			TreeNode treeNode1 = new TreeNode("Root", 4, 4);
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRooms));
			System.Configuration.AppSettingsReader configurationAppSettings = new System.Configuration.AppSettingsReader();
			this.label1 = new System.Windows.Forms.Label();
			this.RoomsTree = new System.Windows.Forms.TreeView();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.AllDetailLabel = new System.Windows.Forms.Label();
			this.RoomCode = new System.Windows.Forms.TextBox();
			this.RoomName = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.RoomDescription = new System.Windows.Forms.TextBox();
			this.CloseBtn = new System.Windows.Forms.Button();
			this.oleDbConnection1 = new System.Data.OleDb.OleDbConnection();
			this.label8 = new System.Windows.Forms.Label();
			this.RoomCapacity = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.RoomType = new System.Windows.Forms.ComboBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			this.NewFolder = new System.Windows.Forms.ToolBarButton();
			this.NewRoom = new System.Windows.Forms.ToolBarButton();
			this.Delete = new System.Windows.Forms.ToolBarButton();
			this.DeleteAll = new System.Windows.Forms.ToolBarButton();
			this.Export = new System.Windows.Forms.ToolBarButton();
			this.Import = new System.Windows.Forms.ToolBarButton();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.AddNewRoomTypeBtn = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(224, 448);
			this.label1.TabIndex = 1;
			// 
			// RoomsTree
			// 
			this.RoomsTree.AllowDrop = true;
			this.RoomsTree.ImageIndex = 0;
			this.RoomsTree.ImageList = this.imageList1;
			this.RoomsTree.Location = new System.Drawing.Point(0, 24);
			this.RoomsTree.Name = "RoomsTree";
			treeNode1.ImageIndex = 4;
			treeNode1.Name = "";
			treeNode1.SelectedImageIndex = 4;
			treeNode1.Text = "Root";
			this.RoomsTree.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
																				  treeNode1});
			this.RoomsTree.SelectedImageIndex = 0;
			this.RoomsTree.Size = new System.Drawing.Size(208, 392);
			this.RoomsTree.TabIndex = 2;
			this.RoomsTree.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.RoomsTree_AfterCollapse);
			this.RoomsTree.DragDrop += new System.Windows.Forms.DragEventHandler(this.RoomsTree_DragDrop);
			this.RoomsTree.DragOver += new System.Windows.Forms.DragEventHandler(this.RoomsTree_DragOver);
			this.RoomsTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.node_selected);
			this.RoomsTree.DragEnter += new System.Windows.Forms.DragEventHandler(this.RoomsTree_DragEnter);
			this.RoomsTree.KeyUp += new System.Windows.Forms.KeyEventHandler(this.RoomsTree_KeyUp);
			this.RoomsTree.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.RoomsTree_BeforeSelect);
			this.RoomsTree.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.RoomsTree_AfterExpand);
			this.RoomsTree.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.filesTreeView_ItemDrag);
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
			this.imageList1.Images.SetKeyName(8, "TempFile.ico");
			// 
			// label2
			// 
			this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(8, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(208, 432);
			this.label2.TabIndex = 6;
			this.label2.Text = "Room List";
			// 
			// label3
			// 
			this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label3.Location = new System.Drawing.Point(224, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(456, 448);
			this.label3.TabIndex = 7;
			// 
			// AllDetailLabel
			// 
			this.AllDetailLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.AllDetailLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.AllDetailLabel.Location = new System.Drawing.Point(232, 8);
			this.AllDetailLabel.Name = "label4";
			this.AllDetailLabel.Size = new System.Drawing.Size(432, 400);
			this.AllDetailLabel.TabIndex = 8;
			this.AllDetailLabel.Text = "Room Detail";
			// 
			// RoomCode
			// 
			this.RoomCode.Enabled = false;
			this.RoomCode.Location = new System.Drawing.Point(320, 40);
			this.RoomCode.Name = "RoomCode";
			this.RoomCode.Size = new System.Drawing.Size(144, 20);
			this.RoomCode.TabIndex = 9;
			this.RoomCode.Enter += new System.EventHandler(this.RoomCode_Enter);
			this.RoomCode.Leave += new System.EventHandler(this.RoomCode_Leave);
			this.RoomCode.TextChanged += new System.EventHandler(this.RoomCode_TextChanged);
			// 
			// RoomName
			// 
			this.RoomName.Enabled = false;
			this.RoomName.Location = new System.Drawing.Point(320, 72);
			this.RoomName.Name = "RoomName";
			this.RoomName.Size = new System.Drawing.Size(336, 20);
			this.RoomName.TabIndex = 10;
			this.RoomName.Enter += new System.EventHandler(this.RoomName_Enter);
			this.RoomName.Leave += new System.EventHandler(this.RoomName_Leave);
			this.RoomName.TextChanged += new System.EventHandler(this.RoomName_TextChanged);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(240, 40);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(72, 23);
			this.label5.TabIndex = 11;
			this.label5.Text = "Room Code";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(240, 72);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(80, 23);
			this.label6.TabIndex = 12;
			this.label6.Text = "Room Name";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(240, 200);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(112, 23);
			this.label7.TabIndex = 13;
			this.label7.Text = "Description";
			this.label7.Visible = false;
			// 
			// RoomDescription
			// 
			this.RoomDescription.AcceptsReturn = true;
			this.RoomDescription.Enabled = false;
			this.RoomDescription.Location = new System.Drawing.Point(240, 216);
			this.RoomDescription.Multiline = true;
			this.RoomDescription.Name = "RoomDescription";
			this.RoomDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.RoomDescription.Size = new System.Drawing.Size(416, 144);
			this.RoomDescription.TabIndex = 14;
			this.RoomDescription.Visible = false;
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
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(240, 104);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(88, 32);
			this.label8.TabIndex = 16;
			this.label8.Text = "Default Room Capacity";
			// 
			// RoomCapacity
			// 
			this.RoomCapacity.Enabled = false;
			this.RoomCapacity.Location = new System.Drawing.Point(320, 104);
			this.RoomCapacity.Name = "RoomCapacity";
			this.RoomCapacity.Size = new System.Drawing.Size(40, 20);
			this.RoomCapacity.TabIndex = 17;
			this.RoomCapacity.Enter += new System.EventHandler(this.RoomCapacity_Enter);
			this.RoomCapacity.Leave += new System.EventHandler(this.RoomCapacity_Leave);
			this.RoomCapacity.TextChanged += new System.EventHandler(this.RoomCapacity_TextChanged);
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(240, 136);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(112, 23);
			this.label9.TabIndex = 18;
			this.label9.Text = "Room Type";
			// 
			// RoomType
			// 
			this.RoomType.Enabled = false;
			this.RoomType.Location = new System.Drawing.Point(320, 136);
			this.RoomType.Name = "RoomType";
			this.RoomType.Size = new System.Drawing.Size(168, 21);
			this.RoomType.TabIndex = 19;
			this.RoomType.Text = "Room Type";
			this.RoomType.SelectedIndexChanged += new System.EventHandler(this.RoomType_SelectedIndexChanged);
			// 
			// panel1
			// 
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.RoomsTree,
																				 this.toolBar1});
			this.panel1.Location = new System.Drawing.Point(8, 24);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(208, 416);
			this.panel1.TabIndex = 20;
			// 
			// toolBar1
			// 
			this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						this.NewFolder,
																						this.NewRoom,
																						this.Delete,
																						this.DeleteAll,
																						this.Export,
																						this.Import});
			this.toolBar1.DropDownArrows = true;
			this.toolBar1.ImageList = this.imageList1;
			this.toolBar1.Location = new System.Drawing.Point(0, 0);
			this.toolBar1.Name = "toolBar1";
			this.toolBar1.ShowToolTips = true;
			this.toolBar1.Size = new System.Drawing.Size(208, 28);
			this.toolBar1.TabIndex = 3;
			this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
			// 
			// NewFolder
			// 
			this.NewFolder.ImageIndex = 0;
			this.NewFolder.Name = "NewFolder";
			this.NewFolder.ToolTipText = "Create New Folder";
			// 
			// NewRoom
			// 
			this.NewRoom.ImageIndex = 2;
			this.NewRoom.Name = "NewRoom";
			this.NewRoom.ToolTipText = "Create New Room";
			// 
			// Delete
			// 
			this.Delete.ImageIndex = 3;
			this.Delete.Name = "Delete";
			this.Delete.ToolTipText = "Delete Room or Folder";
			// 
			// Export
			// 
			this.Export.ImageIndex = 6;
			this.Export.Name = "Export";
			this.Export.ToolTipText = "Export Room List";
			// 
			// Import
			// 
			this.Import.ImageIndex = 5;
			this.Import.Name = "Import";
			this.Import.ToolTipText = "Import Room List";
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.DefaultExt = "TDat";
			this.saveFileDialog1.FileName = "doc1";
			this.saveFileDialog1.Filter = "Text files (*.txt)|";
			this.saveFileDialog1.RestoreDirectory = true;
			this.saveFileDialog1.Title = "Export to Text File (for Excel Import)";
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.DefaultExt = "TDat";
			this.openFileDialog1.Filter = "Timetable Data (*.TDat)|";
			this.openFileDialog1.RestoreDirectory = true;
			this.openFileDialog1.Title = "Import Timetable";
			// 
			// AddNewRoomTypeBtn
			// 
			this.AddNewRoomTypeBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AddNewRoomTypeBtn.BackgroundImage")));
			this.AddNewRoomTypeBtn.ImageList = this.imageList1;
			this.AddNewRoomTypeBtn.Location = new System.Drawing.Point(496, 136);
			this.AddNewRoomTypeBtn.Name = "AddNewRoomTypeBtn";
			this.AddNewRoomTypeBtn.Size = new System.Drawing.Size(16, 16);
			this.AddNewRoomTypeBtn.TabIndex = 21;
			this.AddNewRoomTypeBtn.Click += new System.EventHandler(this.AddNewRoomTypeBtn_Click);
			// 
			// DeleteAll
			// 
			this.DeleteAll.ImageIndex = 8;
			this.DeleteAll.Name = "DeleteAll";
			this.DeleteAll.ToolTipText = "Delete All";
			// 
			// frmRooms
			// 
			this.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(674, 448);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.AddNewRoomTypeBtn,
																		  this.panel1,
																		  this.RoomType,
																		  this.label9,
																		  this.RoomCapacity,
																		  this.RoomDescription,
																		  this.RoomName,
																		  this.RoomCode,
																		  this.label8,
																		  this.CloseBtn,
																		  this.label7,
																		  this.label6,
																		  this.label5,
																		  this.AllDetailLabel,
																		  this.label3,
																		  this.label2,
																		  this.label1});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmRooms";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Rooms";
			this.TopMost = true;
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Returns the ID of the group with that name or the room with that code, reading only the
		/// first match. Callers use it right after Update inserted a name newCodeName generated, so
		/// the row is expected to exist.
		/// </summary>
		private int getID(int ServiceTP, string code)
		{
			int newID;
			string connectionstring = oleDbConnection1.ConnectionString.ToString();
			string sql="";
			if ( ServiceTP == FOLDERNODE)
				sql = "SELECT RoomGroupID FROM RoomGroup WHERE GroupName = ?";
			else
				sql = "SELECT RoomID FROM Room WHERE RoomCode = ?";
			OleDbConnection con = new OleDbConnection(connectionstring);
			OleDbCommand cmd = new OleDbCommand(sql, con);
			// OLE DB placeholders are positional; the single ? takes the code.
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
		/// Inserts a new group or room under the parent ID ServiceParent, which is concatenated
		/// into the SQL. A new room gets the generated name as both code and name, capacity 1 and
		/// the combo box's first type, so that list must not be empty.
		/// </summary>
		private void Update(int ServiceTP, string ServiceParent, string ServiceName)
		{
			string ssname;
			ssname = ServiceName;
			string connectionstring = oleDbConnection1.ConnectionString.ToString();
			string sql="";
			if (ServiceTP==FOLDERNODE)
				sql = "INSERT INTO RoomGroup (GroupName, Parent, Description) VALUES(?, '"+ServiceParent+"', '')";
			else
				sql = "INSERT INTO Room (RoomCode, RoomName, RoomGroup, Capacity, RoomType, Description) VALUES(?, ?, '" + ServiceParent + "', 1, ?, '')";
			OleDbConnection con = new OleDbConnection(connectionstring);
			OleDbCommand cmd = new OleDbCommand(sql, con);
			// Parameters are added in the order of the ? marks: for a room, code, then name, then
			// type.
			if (ServiceTP==FOLDERNODE)
				cmd.Parameters.AddWithValue("?", ServiceName);
			else
			{
				cmd.Parameters.AddWithValue("?", ServiceName);
				cmd.Parameters.AddWithValue("?", ssname);
				cmd.Parameters.AddWithValue("?", RoomType.Items[0].ToString());
			}
			con.Open();
			cmd.ExecuteScalar();
			con.Close();
		}

		/// <summary>
		/// Creates a folder named by newCodeName: inside a selected folder, at top level when Root
		/// or nothing is selected, or next to a selected room in that room's folder. Each branch
		/// adds the tree node, inserts the row, then reads the new ID back into the node's Tag,
		/// which node_selected needs later.
		/// </summary>
		private void NewFolder_click()
		{
			int DropItemicon;
            string svalue="0", name;
			name = newCodeName(FOLDERNODE);
			// With no selection the kind defaults to ROOT, so the folder goes to the top level
			// with parent 0.
			if(RoomsTree.SelectedNode == null)
				DropItemicon = 4;
			else
			{
				DropItemicon = RoomsTree.SelectedNode.ImageIndex;
				svalue = RoomsTree.SelectedNode.Tag.ToString();
			}
			
			// Image 0 or 1 means a folder, collapsed or expanded.
			if ( 0 == DropItemicon || 1 == DropItemicon)
			{
				RoomsTree.SelectedNode.Nodes.Add(new TreeNode(name , OPEN_FOLDER, OPEN_FOLDER));
				RoomsTree.SelectedNode.Expand();
				Update(FOLDERNODE, svalue, name);
				RoomsTree.SelectedNode.LastNode.Tag= getID(FOLDERNODE, name);
			}
			else if (ROOT==DropItemicon)
			{
				RoomsTree.Nodes.Add(new TreeNode(name,OPEN_FOLDER,OPEN_FOLDER));
				Update(FOLDERNODE,svalue,name);
				// The new node is last among the top-level nodes, after Root and every earlier
				// group and room.
				RoomsTree.Nodes[RoomsTree.GetNodeCount(false)-1].Tag= getID(FOLDERNODE,name);
			}
			else 
			{
				// A selected room at top level has no parent node, so its folder is the root ID 0.
				if(RoomsTree.SelectedNode.Parent == null)
				{
					RoomsTree.Nodes.Add(new TreeNode(name,OPEN_FOLDER,OPEN_FOLDER));
					Update(FOLDERNODE,"0",name);
					RoomsTree.Nodes[RoomsTree.GetNodeCount(false)-1].Tag= getID(FOLDERNODE,name);
				}
				else
				{
                    svalue = RoomsTree.SelectedNode.Parent.Tag.ToString();
					RoomsTree.SelectedNode.Parent.Nodes.Add(new TreeNode(name,OPEN_FOLDER,OPEN_FOLDER));
					Update(FOLDERNODE,svalue,name);
					RoomsTree.SelectedNode.Parent.LastNode.Tag= getID(FOLDERNODE,name);
				}
			}
		}
		/// <summary>
		/// Same placement rules as NewFolder_click, but adds a node with the room image and a row
		/// in Room.
		/// </summary>
		private void NewRoom_click()
		{

			int DropItemicon;
            string svalue="0", name;
			name = newCodeName(ROOMNODE);
			if(RoomsTree.SelectedNode == null)
				DropItemicon = 4;
			else
			{
				DropItemicon = RoomsTree.SelectedNode.ImageIndex;
				svalue = RoomsTree.SelectedNode.Tag.ToString();
			}
			
			if ( 0 == DropItemicon || 1 == DropItemicon)
			{
			     RoomsTree.SelectedNode.Nodes.Add(new TreeNode(name, ROOM, ROOM));
			     RoomsTree.SelectedNode.Expand();
			     Update(ROOMNODE,svalue,name);
  			     RoomsTree.SelectedNode.LastNode.Tag= getID(ROOMNODE,name);
			}
			else if (ROOT==DropItemicon)
			{
				RoomsTree.Nodes.Add(new TreeNode(name,ROOM,ROOM));
				Update(ROOMNODE,svalue,name);
				RoomsTree.Nodes[RoomsTree.GetNodeCount(false)-1].Tag= getID(ROOMNODE,name);
			}
			else 
			{
				if(RoomsTree.SelectedNode.Parent == null)
				{
					RoomsTree.Nodes.Add(new TreeNode(name,ROOM,ROOM));
					Update(ROOMNODE,"0",name);
					RoomsTree.Nodes[RoomsTree.GetNodeCount(false)-1].Tag= getID(ROOMNODE,name);
				}
				else
				{
                    svalue = RoomsTree.SelectedNode.Parent.Tag.ToString();
					RoomsTree.SelectedNode.Parent.Nodes.Add(new TreeNode(name,ROOM,ROOM));
					Update(ROOMNODE,svalue,name);
					RoomsTree.SelectedNode.Parent.LastNode.Tag= getID(ROOMNODE,name);
				}
			}
		}
		/// <summary>
		/// After confirmation, empties Room and then RoomGroup, leaving RoomType untouched, and
		/// rebuilds the tree from a new Root node, which initialGroup gives Tag 0.
		/// </summary>
		private void deleteAll_clicked() {
			DialogResult rtnValue = MessageBox.Show("Are you sure you want to delete all the rooms?",
				"Delete All Rooms",
				 MessageBoxButtons.YesNo,
				 MessageBoxIcon.Warning);
			if (rtnValue == DialogResult.Yes) {
				Cursor.Current = Cursors.WaitCursor;
				string connectionString = oleDbConnection1.ConnectionString.ToString();
				string delstr1 = "";
				OleDbConnection connection = new OleDbConnection(connectionString);
				OleDbCommand cmd = new OleDbCommand("",connection);
				
				delstr1 = "DELETE * FROM Room";
				cmd.CommandText = delstr1;
				connection.Open();
				cmd.ExecuteScalar();

				delstr1 = "Delete * FROM RoomGroup";
				cmd.CommandText = delstr1;
				cmd.ExecuteScalar();
				connection.Close();
				RoomsTree.Nodes.Clear();
				TreeNode rootNode = new TreeNode("Root", ROOT, ROOT);
				RoomsTree.Nodes.Add(rootNode);
				initialGroup(0);
				Cursor.Current = Cursors.Default;
			}
		}
		/// <summary>
		/// Deletes the selected room or folder after confirmation. The database rows are removed
		/// first, because deleteAllNodes walks the node's children; only then is the node removed
		/// from the tree.
		/// </summary>
		private void delete_click()
		{
			if (RoomsTree.SelectedNode == null)
				return;
			if (RoomsTree.SelectedNode.ImageIndex == ROOT) {
				MessageBox.Show("You cannot delete the root.",
					"Error",
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
			else 
			{
				string message="", caption="";
				// FOLDERNODE (1) and OPEN_FOLDER (0) are the two folder images; anything else that
				// is not Root is a room.
				if (RoomsTree.SelectedNode.ImageIndex == FOLDERNODE ||
					RoomsTree.SelectedNode.ImageIndex == OPEN_FOLDER ) {
					message = "Are you sure you want to delete this group and all the rooms associated to this group?\n Deleting the room will effect all the schedules that are assigned with this room.";
					caption ="Delete Group";
				}
				else {
					message = "Are you sure you want to delete this room?\n Deleting the room will effect all the schedules that are assigned with this room.";
					caption ="Delete Room";
			    }
				DialogResult rtnValue = MessageBox.Show(message,
					caption,
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Warning);
				if (rtnValue == DialogResult.Yes) {
					Cursor.Current = Cursors.WaitCursor;
			 		deleteAllNodes(RoomsTree.SelectedNode);
					RoomsTree.SelectedNode.Remove();
					Cursor.Current = Cursors.Default;
                }
			}
			RoomsTree.Focus();
		}


		#region "TreeNode Events"
		/// <summary>
		/// Expanding or collapsing swaps the folder image between 1 and 0. Both values are read as
		/// a folder elsewhere, so the swap does not change how the node is treated.
		/// </summary>
		private void RoomsTree_AfterExpand(object sender, TreeViewEventArgs e)
		{
			e.Node.ImageIndex = FOLDERNODE;
			e.Node.SelectedImageIndex = FOLDERNODE;
		}

		private void RoomsTree_AfterCollapse(object sender, TreeViewEventArgs e)
		{
			e.Node.ImageIndex = OPEN_FOLDER;
			e.Node.SelectedImageIndex = OPEN_FOLDER;
		}

		/// <summary>
		/// Starts a drag for any node but Root and remembers it in NODEa. The drag payload is only
		/// a bitmap from the image list, which RoomsTree_DragEnter checks for; the node itself is
		/// taken from NODEa.
		/// </summary>
		private void filesTreeView_ItemDrag(object sender, ItemDragEventArgs e)
		{
			TreeNode temp = (TreeNode) e.Item;
			Bitmap bm = (Bitmap) imageList1.Images[1];
			if ( temp.ImageIndex != ROOT)
			{
			  NODEa = temp;
			  this.DoDragDrop(bm,DragDropEffects.All);
			}
		}

		/// <summary>
		/// A drop needs a target from the last DragOver that is not the dragged node; FindTreeNode
		/// already returns null for the dragged node's descendants.
		/// </summary>
		private Boolean AllowDrop()
		{
			if ( (NODEc == null) || ( NODEa == NODEc ))
				return false;
			else
				return true;
		}

		/// <summary>
		/// Moves NODEa by adding a clone at the new place and removing the original, then writes
		/// the new parent ID through Update_RoomParent, which still reads ImageIndex and Tag from
		/// the removed original. A drop on a folder nests the item inside it, a drop on Root moves
		/// it to the top level, and a drop on a room moves it into that room's folder; each case
		/// does nothing when the item is already there.
		/// </summary>
		private void RoomsTree_DragDrop(object sender, DragEventArgs e)
		{
			int NewItemImage;
			if (AllowDrop())
			{
				TreeNode movedNode = (TreeNode) NODEa.Clone();
				// The clone is added unexpanded, so an expanded folder's clone is reset to the
				// collapsed image.
				if (movedNode.ImageIndex == FOLDERNODE)
				   movedNode.ImageIndex = OPEN_FOLDER;

				NewItemImage = NODEc.ImageIndex;
				if (NewItemImage == FOLDERNODE || NewItemImage == OPEN_FOLDER)
				{
					if (NODEa.Parent != NODEc)
					{
						NODEa.Remove();
						NODEc.Nodes.Add(movedNode);
						NODEc.Expand();
						Update_RoomParent(NODEa,NODEc);
					}
				}
				else if (NewItemImage == ROOT) // Moving object to Root
				{
					if(NODEa.Parent !=null)
					{
						NODEa.Remove();
						RoomsTree.Nodes.Add(movedNode);
						// Nodes[0] is the Root node with Tag 0, so the parent ID becomes 0.
						Update_RoomParent(NODEa,RoomsTree.Nodes[0]);
					}
				}

				else if (NewItemImage == ROOM)
				{
					TreeNode parentNode;
					parentNode = NODEc.Parent;
					if(NODEa.Parent != parentNode )
					{
						NODEa.Remove();
						if (parentNode != null) {
							parentNode.Nodes.Add(movedNode);
							NODEc.Expand();
							// NODEc is a room here, so Update_RoomParent takes its parent folder's
							// Tag as the new parent ID.
							Update_RoomParent(NODEa,NODEc);
						}
						else {
							RoomsTree.Nodes.Add(movedNode);
							Update_RoomParent(NODEa,RoomsTree.Nodes[0]);
						}
					}
				}
			}
			// Clears the highlight that RoomsTree_DragOver left on the last hovered node.
			NODEb.BackColor = NewNode.BackColor;
			NODEb.ForeColor = NewNode.ForeColor;
		}

		/// <summary>
		/// Only bitmap drags, which filesTreeView_ItemDrag starts, are accepted as moves.
		/// </summary>
		private void RoomsTree_DragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.Bitmap))
				e.Effect = DragDropEffects.Move;
			else 
				e.Effect = DragDropEffects.None;
		}

		/// <summary>
		/// Finds the visible node under the screen point (x, y). It starts at the dragged node and
		/// steps through visible nodes downward or upward, depending on whether the point lies
		/// below that node. The point is converted to form coordinates and shifted by fixed offsets
		/// before it is tested against node Bounds. Returns null when no node is hit or when the
		/// hit is the dragged node or one of its descendants, so a folder cannot be dropped into
		/// itself.
		/// </summary>
		protected TreeNode FindTreeNode(int x, int y)
		{
			TreeNode temp = NODEa;

			Point NewPoint = new Point(x,y);
			NewPoint= PointToClient(NewPoint);
			NewPoint.X = NewPoint.X - 16;
			NewPoint.Y = NewPoint.Y - 48;
		
			while ( temp != null ) 
			{
				if(temp.Bounds.Contains(NewPoint))
				{
					TreeNode tn;
					// Walks up from the hit node; reaching null without meeting NODEa means the
					// hit lies outside the dragged subtree.
					for(tn = temp; tn != null && tn != NODEa; tn = tn.Parent)
						;
					if (tn == null) 
						return temp;
					else
						return null;
				}
				if ( NewPoint.Y > NODEa.Bounds.Y ) 
					temp = temp.NextVisibleNode;
				else 
					temp = temp.PrevVisibleNode;
			}
			return null;
		}
		
		/// <summary>
		/// Runs repeatedly during a drag. It scrolls the tree one line when the pointer nears its
		/// top or bottom, highlights the folder or Root under the pointer, clears the previous
		/// highlight, and records the target in NODEc for the drop.
		/// </summary>
		private void RoomsTree_DragOver(object sender, DragEventArgs e)
		{
            TreeNode temp = FindTreeNode(e.X, e.Y);
            Point NEWpoint = this.RoomsTree.PointToScreen(RoomsTree.Location);
			// e.Y is a screen coordinate, so both limits are taken from a screen point of the
			// tree: 15 pixels above it for scrolling up, and its Y plus the tree height minus 55
			// for scrolling down.
			int bottomBound = NEWpoint.Y + this.RoomsTree.Height - 55;
			int upBound = NEWpoint.Y -15;

			if (e.Y > bottomBound) // If the mouse is passed the bottom limit then scroll down by 1 line
				SendMessage(RoomsTree.Handle, WM_VSCROLL, SB_LINEDOWN, 0);

			if (e.Y < upBound) // If the mouse is passed the upper limit then scroll up by 1 line
				SendMessage(RoomsTree.Handle, WM_VSCROLL, SB_LINEUP, 0);
	
			if (temp!= null) 
			{
				temp.EnsureVisible();
				// Folders and Root are highlighted as drop targets and rooms are not, though a
				// drop on a room still moves the item into that room's folder.
				if (temp.ImageIndex != ROOM)
				{
					temp.BackColor = Color.DarkKhaki;
					temp.ForeColor = Color.White;
					if (NODEb!=null && NODEb != temp)
					{
						NODEb.BackColor = NewNode.BackColor;
						NODEb.ForeColor = NewNode.ForeColor;
					}
				}
				else if (temp.ImageIndex == ROOM)
				{
					if (NODEb != null && NODEb != temp) // This is the only way to prevent the treeview from selecting the folder if 
						// the user release the mouse when it's over the room icon.
					{
						NODEb.BackColor = NewNode.BackColor;
						NODEb.ForeColor = NewNode.ForeColor; 
					}
				}
				else
				{ 
					NODEb.BackColor = NewNode.BackColor;
					NODEb.ForeColor = NewNode.ForeColor; 
				}
				NODEb = temp;
				e.Effect = DragDropEffects.Move;
			} 
			else 
				e.Effect = DragDropEffects.None;
			// Null when nothing valid is under the pointer, which makes AllowDrop refuse the drop.
			NODEc = temp; 
		}
		#endregion

		private void CloseBtn_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		
		/// <summary>
		/// Adds the groups whose Parent is folderParam as top-level nodes after Root, each filled
		/// with its subgroups and rooms, then appends the rooms whose group is 0. Expects the tree
		/// to hold only Root on entry, because index counts from 1 to find each added node.
		/// </summary>
		private void initialGroup(int folderParam)
		{
			int i;
			int index =1;
			string lObj =""; 

			string connectionString = oleDbConnection1.ConnectionString.ToString();
			string sql = "SELECT * FROM RoomGroup WHERE Parent = "+folderParam.ToString()+" ORDER BY GroupName ASC";
			RoomsTree.Nodes[0].Tag=0;
			OleDbConnection connection = new OleDbConnection(connectionString);
			OleDbCommand cmd = new OleDbCommand(sql,connection);
			connection.Open();
			OleDbDataReader reader = cmd.ExecuteReader();
			while(reader.Read())
			{
				i = reader.GetInt32(0);
				reader.GetInt32(2);
				lObj = reader.GetString(1);
				RoomsTree.Nodes.Add(new TreeNode(lObj,OPEN_FOLDER,OPEN_FOLDER));
				// Nodes[index] is the node just added: Root sits at 0 and each loop pass adds one
				// node.
				TreeNode nTree = this.RoomsTree.Nodes[index];
				nTree.Tag = i;
				addGroupToRoomTree(nTree);
				index++;
				RoomsTree.Tag = index;
			}
			// Root has Tag 0, so addRoomToRoomTree adds the top-level rooms after the groups,
			// starting at position index.
			addRoomToRoomTree(RoomsTree.Nodes[0],index);
			reader.Close();
			connection.Close();
		}

		/// <summary>
		/// Works depth first: each child group is added and filled with its own subgroups and rooms
		/// before the next sibling is read, and ThisNode's rooms are appended after its subgroups.
		/// Each recursion level opens its own connection while the caller's reader stays open.
		/// </summary>
		private void addGroupToRoomTree(TreeNode ThisNode)
		{
			int i;
			string lObj="";

			string connectionString = oleDbConnection1.ConnectionString.ToString();
			string sql = "SELECT * FROM RoomGroup WHERE Parent = "+ThisNode.Tag.ToString()+" ORDER BY GroupName ASC";
			OleDbConnection connection = new OleDbConnection(connectionString);
			OleDbCommand cmd = new OleDbCommand(sql,connection);
			connection.Open();
			OleDbDataReader reader = cmd.ExecuteReader();
			while(reader.Read())
			{
				i = reader.GetInt32(0);
				reader.GetInt32(2);
				lObj = reader.GetString(1);
				ThisNode.Nodes.Add(new TreeNode(lObj,OPEN_FOLDER,OPEN_FOLDER));
				TreeNode nTree = ThisNode.LastNode;
				nTree.Tag = i;

				addGroupToRoomTree(nTree);
			}
			addRoomToRoomTree(ThisNode,0);
			reader.Close();
			connection.Close();
		}

		/// <summary>
		/// Adds the rooms whose RoomGroup equals ThisNode's Tag. For group 0 they go to the top
		/// level, and i must equal the count of top-level nodes so that Nodes[i] is the node just
		/// added; for any other group they are appended to ThisNode and i is ignored.
		/// </summary>
		private void addRoomToRoomTree(TreeNode ThisNode, int i)
		{
			int routine;
			string ltemp="";
			string lObj="";

			string lGroup = ThisNode.Tag.ToString();
			string connectionString = oleDbConnection1.ConnectionString.ToString();
			string sql = "SELECT * FROM Room WHERE RoomGroup = "+ThisNode.Tag.ToString()+" ORDER BY RoomName ASC";
			OleDbConnection connection = new OleDbConnection(connectionString);
			OleDbCommand cmd = new OleDbCommand(sql,connection);
			connection.Open();
			OleDbDataReader reader = cmd.ExecuteReader();
			while(reader.Read())
			{
				routine = reader.GetInt32(0);
				reader.GetInt32(3);
				// Top-level rooms are labeled with column 1 of the Room row and rooms inside
				// groups with column 2.
				ltemp = reader.GetString(1);
				lObj = reader.GetString(2);
				if(lGroup.Equals("0")) {
                    RoomsTree.Nodes.Add(new TreeNode(ltemp, ROOM, ROOM));
					TreeNode nTree = RoomsTree.Nodes[i];
					nTree.Tag = routine;
					i++;
				}
				else
				{
					ThisNode.Nodes.Add(new TreeNode(lObj, ROOM,ROOM));
					TreeNode nTree = ThisNode.LastNode;
					nTree.Tag = routine;
				}
			}
			reader.Close();
			connection.Close();
		}

		/// <summary>
		/// Writes the moved item's new parent. A room target contributes its parent folder's ID and
		/// any other target its own Tag; the moved node's image decides whether Room.RoomGroup or
		/// RoomGroup.Parent is set for its ID.
		/// </summary>
		private void Update_RoomParent(TreeNode ServiceMain, TreeNode ServiceTarget)
		{
			string connectionString = oleDbConnection1.ConnectionString.ToString();
			string sql="";
			string stg="";
			if (ServiceTarget.ImageIndex == ROOM)
				stg = ServiceTarget.Parent.Tag.ToString();
			else
				stg = ServiceTarget.Tag.ToString();
			if (ServiceMain.ImageIndex == ROOM)
				sql = "UPDATE Room SET RoomGroup = "+stg+" WHERE RoomID = "+ServiceMain.Tag.ToString();
			else
				sql = "UPDATE RoomGroup SET Parent = "+stg+" WHERE RoomGroupID = "+ServiceMain.Tag.ToString();
			OleDbConnection con = new OleDbConnection(connectionString);
			OleDbCommand cmd = new OleDbCommand(sql, con);
			con.Open();
			cmd.ExecuteScalar();
			con.Close();
		}
		
		/// <summary>
		/// Deletes the rows of a node and everything below it, depth first, children before the
		/// node itself. A room removes its Room row; a folder recurses into each child and then
		/// removes its own RoomGroup row. Only the database changes here; the caller removes the
		/// tree node.
		/// </summary>
		private void deleteAllNodes(TreeNode ServiceNode)
		{
			string connectionString = oleDbConnection1.ConnectionString.ToString();
			string sql="";
			OleDbConnection connection = new OleDbConnection(connectionString);
			OleDbCommand cmd = new OleDbCommand("",connection);
			
			if (ServiceNode.ImageIndex==ROOM) 
			{
				sql="DELETE FROM Room WHERE RoomID = "+ServiceNode.Tag.ToString();
				cmd.CommandText = sql;
				connection.Open();
				cmd.ExecuteScalar();
				connection.Close();
			}
			else 
			{
				TreeNode currentNode = ServiceNode.FirstNode;
				while (currentNode!=null)
				{
					deleteAllNodes(currentNode);
					TreeNode thisNode = currentNode;
					currentNode = currentNode.NextNode;
					
					if (thisNode.ImageIndex != ROOM)
					{
						sql = "DELETE FROM RoomGroup WHERE RoomGroupID = "+thisNode.Tag.ToString();
						cmd.CommandText = sql;
						connection.Open();
						cmd.ExecuteScalar();
						connection.Close();
					}
				}
				sql="DELETE FROM RoomGroup WHERE RoomGroupID = "+ServiceNode.Tag.ToString();
				cmd.CommandText = sql;
				connection.Open();
				cmd.ExecuteScalar();
				connection.Close();
			}
		}

		/// <summary>
		/// Returns the first name in the sequence Room 1, Room 2, and so on (or New Group 1, and so
		/// on) that no existing room code or group name equals. Each time a row matches the current
		/// candidate, the number goes up and the scan restarts from the first row, so row order
		/// does not matter. Example: with codes Room 2, Room 1, Room 3, the passes move the
		/// candidate to 2, then 3, then 4, and a pass with no match returns Room 4.
		/// </summary>
		private string newCodeName(int ServiceNode)
		{
			string connectionString = oleDbConnection1.ConnectionString.ToString();
			string sql="", strTemp="", strReturn="";
			int iNum=1;
			if (ServiceNode == ROOMNODE) 
			{
				// LIKE only narrows the rows scanned; the exact comparison is made below.
				sql = "SELECT RoomCode From Room WHERE RoomCode LIKE '%Room%'";
			}
			else 
			{
				sql = "SELECT GroupName From RoomGroup WHERE GroupName LIKE '%New Group%'";
			}
			OleDbConnection connection = new OleDbConnection(connectionString);
			OleDbCommand cmd = new OleDbCommand(sql, connection);
			connection.Open();
			OleDbDataReader reader = cmd.ExecuteReader();
			strReturn ="";
			if (ServiceNode == ROOMNODE) 
			{
				strReturn = "Room " + iNum.ToString();
			}
			else 
			{
				strReturn = "New Group " + iNum.ToString();
			}
			while(reader.Read())
			{
				strTemp = reader.GetString(0);
				if(strTemp.Equals(strReturn.ToString()))
				{
					iNum ++;
					if (ServiceNode == ROOMNODE) 
					{
						strReturn = "Room " + iNum.ToString();
					}
					else 
					{
					    strReturn = "New Group " + iNum.ToString();
					}
					// The open reader is closed before the command runs again on the same
					// connection.
					reader.Close();
					reader = cmd.ExecuteReader();
				}
			}
			strTemp = strReturn;
			reader.Close();
			connection.Close();
			return strTemp;
		}

	    /// <summary>
	    /// Loads the selected object's record into the state fields by kind. Calling is the node's
	    /// image index: 2 reads a room, and any other value, including the folder images and Root,
	    /// reads RoomGroup by ID. When no row matches, the fields keep their previous values.
	    /// </summary>
	    private void tTreeText_Read(int Calling, int CallingID)
	    {
		    string connectionString = oleDbConnection1.ConnectionString.ToString();
		    string sql ="";
		    if (Calling == ROOMNODE)
			    sql = "SELECT RoomCode, RoomName, Description, Capacity, RoomType From Room WHERE RoomID = "+ CallingID;
		    else
			    sql = "SELECT GroupName, Description From RoomGroup WHERE RoomGroupID = "+ CallingID;
		    OleDbConnection connection = new OleDbConnection(connectionString);
		    OleDbCommand cmd = new OleDbCommand(sql,connection);
		    connection.Open();
		    OleDbDataReader reader = cmd.ExecuteReader();
		    // ObjectSelected is set even when no row is found; later updates target this ID.
		    ObjectSelected = CallingID;
		    while(reader.Read())
		    {
			    if (Calling == ROOMNODE) {
				    RoomCodeString = reader.GetString(0);
				    RoomNameString = reader.GetString(1);
				    SelectedType = ROOM;
                    capacityint32 = reader.GetInt32(3);
				    OldRoomType = reader.GetString(4);
                }
			    else
			    {
				    GroupString = reader.GetString(0);
				    SelectedType = 0;
			    }
		    }			
                

		    reader.Close();
		    connection.Close();
		    fillRoomDetails(Calling);
	    }

	    /// <summary>
	    /// Shows the loaded values and enables the fields that apply: every room field for a room,
	    /// only the name for a group, none for Root. Setting the text boxes raises their
	    /// TextChanged validators, and selecting the room's type raises
	    /// RoomType_SelectedIndexChanged, which writes that same type back to the room.
	    /// </summary>
	    private void fillRoomDetails(int Calling)
	    {
		    if ( Calling == ROOMNODE )
		    {
			    RoomCode.Text = RoomCodeString;
			    RoomName.Text = RoomNameString;
			    RoomCapacity.Text = capacityint32.ToString();
			    RoomCode.Enabled = true;
			    RoomName.Enabled = true;
			    RoomDescription.Enabled = true;
			    RoomCapacity.Enabled = true;
				RoomType.Enabled = true;
				label6.Text = "Room Name";
		        // Set the comobobox that is assigned to this room to be selected by default.
				int i;
				bool find = false;
				for(i=0;i<RoomType.Items.Count;i++)
				{
					if(RoomType.Items[i].ToString().Equals(OldRoomType))
					{
						RoomType.SelectedIndex = i;
						find=true;
						break;
					}
				}
				// A type stored on the room but missing from the list is added to RoomType and
				// selected.
				if(!find) {
                    insertIntoRoomType(OldRoomType);
			    }
            }
		    else if ( Calling != ROOT)
		    {
			    RoomName.Text = GroupString;
			    RoomCode.Text = "";
			    RoomCode.Enabled = false;
			    RoomName.Enabled = true;
			    RoomDescription.Enabled = true;
			    RoomCapacity.Enabled = false;
			    RoomType.Enabled = false;
			    label6.Text = "Group Name";
            }
		    else 
		    {
                RoomName.Text = "";
			    RoomCode.Text = "";
			    RoomDescription.Text = "";
			    RoomCode.Enabled = false;
			    RoomName.Enabled = false;
			    RoomCapacity.Enabled = false;	
			    RoomDescription.Enabled = false;
			    RoomType.Enabled = false;
            }

	    }

		// This is invoked if the room type does not already exist.
		
		private void insertIntoRoomType(string rtype)
		{
			string connectionString = oleDbConnection1.ConnectionString.ToString();
			string update="";
		    update = "INSERT INTO RoomType (RoomType) VALUES(?)";
			OleDbConnection connection = new OleDbConnection(connectionString);
			OleDbCommand cmd = new OleDbCommand(update, connection);
			cmd.Parameters.AddWithValue("?", rtype);
			connection.Open(); 
			cmd.ExecuteScalar();
			connection.Close();	
			// Selecting the new last item fires RoomType_SelectedIndexChanged, which stores this
			// type on the current room.
			RoomType.Items.Add(rtype);
			RoomType.SelectedIndex = RoomType.Items.Count-1;

		}
		
		/// <summary>
		/// Saves the field being edited for the current room or group when ObjectHasChanged is set
		/// and the text differs from OldString. A room update writes code, name and capacity
		/// together; the capacity is concatenated into the SQL after RoomCapacity_TextChanged has
		/// kept it numeric. On success the tree node's label becomes the room code or group name;
		/// on a duplicate the old text is restored and focus returns to the field.
		/// </summary>
		private void updateDatabase()
		{
			Boolean duplicate;
			if ( ObjectHasChanged == true )
			{
				string connectionString = oleDbConnection1.ConnectionString.ToString();
				OleDbConnection connection = new OleDbConnection(connectionString);
				connection.Open();
			
				string update="";
				string newString = "";
				OleDbCommand cmd;
				if (SelectedType==ROOM)
				{
					// Rooms are checked only while the code is being edited; checkDuplicate
					// reports no duplicate for name or capacity edits.
					duplicate = checkDuplicate(connection, RoomCode.Text, ROOMNODE);
					update = "UPDATE Room SET RoomCode = ?, RoomName = ?, Capacity = "+RoomCapacity.Text+
						" WHERE RoomID = " + ObjectSelected;
					if ( currentObjectField.Code == ((currentObjectField)currentObject) )
						newString = RoomCode.Text;
					else if ( currentObjectField.Name == ((currentObjectField)currentObject) )
						newString = RoomName.Text;
						// The database is updated when the combobox's selectIndexed is triggered.
						// Therefore, there is no need to check for the type.
					else if ( currentObjectField.Capacity == ((currentObjectField)currentObject) )
						newString = RoomCapacity.Text;
				}
				else 
				{
					duplicate = checkDuplicate(connection, RoomName.Text, 0);
					update = "UPDATE RoomGroup SET GroupName = ? WHERE RoomGroupID = "+ObjectSelected;
					newString = RoomName.Text;
				}

				// Check if the current text is equals to the saving text then the changed text "save request" is cancelled because it
				// means that the text did not changed.

				if (!OldString.Equals(newString)) 
				{
					if (!duplicate)
					{
						cmd = new OleDbCommand(update, connection);
						if(SelectedType==ROOM)
						{
							cmd.Parameters.AddWithValue("?", RoomCode.Text);
							cmd.Parameters.AddWithValue("?", RoomName.Text);
						}
						else
							cmd.Parameters.AddWithValue("?", RoomName.Text);
						cmd.ExecuteScalar();
						if(SelectedType==ROOM)
							objSelectedNode.Text = RoomCode.Text;
						else
							objSelectedNode.Text = RoomName.Text;
						// Finish with the saving request, now change the status to no change on the text box.
						ObjectHasChanged = false;
					} 
					else 
					{
						if (currentObject==-1) // If the user was in the middle of editing the name and then click on to the
							// next item in the treeview, the database will update the changed name, and
							// the objectHasChanged will be reset, then it will not trigger the "leave" event.
						{
							ObjectHasChanged = false;
							RoomsTree.SelectedNode = objBeforeSelectedNode;
						}
						else
							MessageBox.Show("The name you entered already exist. Please enter another name.",
								"Duplicate Name",
								MessageBoxButtons.OK,
								MessageBoxIcon.Error);
						// For rooms a duplicate can only come from the code field, so the code box
						// is the one restored.
						if(SelectedType==ROOM) {
							RoomCode.Text = OldString;
							RoomCode.Focus();
						}
						else {
							RoomName.Text = OldString;
							RoomName.Focus();
						}
					}
				}
				connection.Close();			
			}
		}

	  /// <summary>
	  /// Reports whether any row already has the entered room code or group name. For rooms it
	  /// checks only while the code field is being edited (currentObject 0) and otherwise returns
	  /// false. The record being edited is not excluded, but updateDatabase skips the save when the
	  /// text is unchanged, so the record's own value never counts as a clash.
	  /// </summary>
	  private bool checkDuplicate(OleDbConnection connection, string inputedString, int iMode)
	  {
		  bool duplicateExist;
		  string sql, whereclause;
		  if (iMode == ROOMNODE) {
			  if(currentObject==(int)currentObjectField.Code) {
				  whereclause = "WHERE RoomCode = ?";
				  } 
			  else {
				  return false;
			  }	
			  sql = "SELECT RoomID FROM Room " + whereclause;
		  }
		  else {
			  sql = "SELECT RoomGroupID FROM RoomGroup WHERE GroupName = ?";
		  }
		  
		  OleDbCommand cmd = new OleDbCommand(sql, connection);
		  cmd.Parameters.AddWithValue("?", inputedString);
		  OleDbDataReader reader = cmd.ExecuteReader();
		  if(reader.Read()) {
			  duplicateExist = true;
		  }
		  else {
			  duplicateExist = false;
		  }
		  return duplicateExist;
	  }
	  //override
	  private bool checkDuplicate(OleDbConnection connection, string inputedString)
	  {
		  bool duplicateExist;
		  string sql;
		  sql = "SELECT RoomID FROM Room WHERE RoomCode = ?";
		  OleDbCommand cmd = new OleDbCommand(sql, connection);
		  cmd.Parameters.AddWithValue("?", inputedString);
		  OleDbDataReader reader = cmd.ExecuteReader();
		  if(reader.Read()) 
		  {
			  duplicateExist = true;}
		  else {
			  duplicateExist = false;
		  }
		  return duplicateExist;
	  }
	  /// <summary>
	  /// Runs after the selection changes. It remembers the node for updateDatabase and loads its
	  /// record, using the image index as kind and the Tag as ID, so every node must carry an
	  /// integer Tag.
	  /// </summary>
	  private void node_selected(Object sender, TreeViewEventArgs e) 
	  {
		  objSelectedNode = RoomsTree.SelectedNode;
		  tTreeText_Read(RoomsTree.SelectedNode.ImageIndex, (int)RoomsTree.SelectedNode.Tag);
	  }
	  /// <summary>
	  /// The detail fields are about to be refilled for the new node, so a pending edit is saved
	  /// first and the editing state is then cleared. The previous selection is remembered so a
	  /// rejected save can return to it.
	  /// </summary>
	  private void RoomsTree_BeforeSelect(Object sender, TreeViewCancelEventArgs e)
	  {
		  objBeforeSelectedNode = RoomsTree.SelectedNode;
		  if(currentObject == (int)currentObjectField.Code) 
		  {
			  if (!OldString.Equals(RoomCode.Text.ToString()))
			  {
				  updateDatabase();
			  }
		  }
		  else if(currentObject == (int)currentObjectField.Name) 
		  {
			  if (!OldString.Equals(RoomName.Text.ToString()))
			  {
				  updateDatabase();
			  }
		  }
		  else if ( (currentObject == (int)currentObjectField.Capacity) && !OldString.Equals(RoomCapacity.Text.ToString()) )
		  {
			  updateDatabase();
		  }
		  ObjectHasChanged = false;
		  currentObject = -1;
	  }
	  // This method if for the codebox to detect any changes and then execute the method <see cref="updateDatabase"/>
	  #region "TextBox Event Handler"

      private void RoomCode_Leave(object sender, System.EventArgs e) 
	  {
		  // Saves only if the code changed since the field was entered.
		  if(!OldString.Equals(RoomCode.Text.ToString()))
		  {
			  updateDatabase();
		  }
		  else {
			  ObjectHasChanged=false;
		  }
	  }
	  
	  private void RoomCode_Enter(object sender, System.EventArgs e) 
	  {
		  // Snapshots the text as OldString for change detection and in Tag for the TextChanged
		  // check to revert to, then marks the code field as being edited.
		  OldString = RoomCode.Text;
		  RoomCode.Tag = RoomCode.Text;
		  ObjectHasChanged = true;
		  currentObject = 0;
	  }
	  private void RoomName_Enter(object sender, System.EventArgs e) 
	  {
		  // Same snapshot as RoomCode_Enter, marking the name field (1) as being edited.
		  OldString = RoomName.Text;
		  RoomName.Tag = RoomName.Text;
		  ObjectHasChanged=true;
		  currentObject=1;
	  }

	  private void RoomName_Leave(object sender, System.EventArgs e) 
	  {
		  if (!OldString.Equals(RoomName.Text.ToString())) 
		  {
			  updateDatabase();
          }
		  else {
			  ObjectHasChanged=false;
          }
	  }

	    #endregion	
	    
		/// <summary>
		/// True only for a non-empty string of digits whose value is not zero. Examples: 12 passes;
		/// 0, 00, an empty string and 1a fail.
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
		
		private void RoomCapacity_TextChanged(object sender, System.EventArgs e)
		{
			// Checks every change. An invalid value, including an emptied box, shows a message and
			// reverts to the text saved on entering the field.
			if(!IsNumber(RoomCapacity.Text.ToString())) 
			{
				MessageBox.Show("Input must be a positive integer number and not 0");
				RoomCapacity.Text = (string) RoomCapacity.Tag;
			}
		}

		private void RoomCapacity_Leave(object sender, System.EventArgs e) 
		{
			// Saves only if the capacity changed since the field was entered.
			if(!OldString.Equals(RoomCapacity.Text.ToString())) {
				updateDatabase();
			}
			else {
				ObjectHasChanged=false;
			}
		}

		private void RoomCapacity_Enter(object sender, System.EventArgs e) {
			// Marks the capacity field (2) as being edited and keeps its text for both change
			// detection and reverting.
			RoomCapacity.Tag = RoomCapacity.Text;
			OldString = RoomCapacity.Text;
			ObjectHasChanged=true;
			currentObject=2;
		}
		
		private void RoomType_SelectedIndexChanged(object sender, System.EventArgs e) 
		{
			string update="";
			string connectionString = oleDbConnection1.ConnectionString.ToString();
			// Writes the chosen type for the current room at once, outside the OldString save
			// path; this also fires when the code selects an item. Index -1 (no selection) is
			// ignored.
			if (!(RoomType.SelectedIndex == -1)) 
			{
				update = "UPDATE Room SET RoomType = ? WHERE RoomID = "+ObjectSelected;
				OleDbConnection connection = new OleDbConnection(connectionString);
				OleDbCommand cmd = new OleDbCommand(update, connection);
				cmd.Parameters.AddWithValue("?", RoomType.SelectedItem.ToString());
				connection.Open();
				cmd.ExecuteScalar();
				connection.Close();
			}		
		}

		private void RoomsTree_KeyUp(object sender, KeyEventArgs e)
		{
			// The Delete key on the tree acts like the toolbar Delete button.
			if(e.KeyCode.Equals(Keys.Delete))
				delete_click();
		}

		private void RoomCode_TextChanged(object sender, System.EventArgs e)
		{
			// Rejects apostrophes and commas in the room code and reverts to the text saved on
			// entry. Commas would break the comma-separated export lines that import splits back
			// up.
			string checkString, errorMessage = "RoomCode cannot have ' character.";
			checkString = RoomCode.Text;
			int posBad = checkString.IndexOf("'",0,checkString.Length);
			if (posBad > -1) 
			{
				MessageBox.Show(errorMessage,
					"Error",
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
				RoomCode.Text = (string)RoomCode.Tag;
			}
			else {
				posBad = checkString.IndexOf(",",0,checkString.Length);
				if(posBad > -1) {
					errorMessage = "RoomCode cannot have ,(comma) character.";
					MessageBox.Show(errorMessage,
						"Error",
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);
					RoomCode.Text = (string)RoomCode.Tag;
				}
			}
		}

		private void RoomName_TextChanged(object sender, System.EventArgs e)
		{
			// Same rule as RoomCode_TextChanged, applied to room and group names.
			string checkString="", errorMessage = "Room Name cannot have ' character.";
			checkString = RoomName.Text;
			int posBad = checkString.IndexOf("'",0,checkString.Length);
			if (posBad > -1) 
			{
				MessageBox.Show(errorMessage,
					"Error",
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
				RoomName.Text = (string)RoomName.Tag;
			}
			else {
				posBad = checkString.IndexOf(",",0,checkString.Length);
				if(posBad > -1) {
					errorMessage = "Room Name cannot have ,(comma) character.";
					MessageBox.Show(errorMessage,
						"Error",
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);
					RoomName.Text = (string)RoomName.Tag;
				}
			}
		}

		private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Buttons are matched by position in toolBar1.Buttons: new folder, new room, delete,
			// delete all, export, import. A new room needs at least one room type, since Update
			// stores the first item.
			switch(toolBar1.Buttons.IndexOf(e.Button))
			{
				case 0 : NewFolder_click(); break;
				case 1 : if(RoomType.Items.Count > 0) NewRoom_click();
					else  MessageBox.Show("You cannot create new room if there is no room type. Please add room type before you create a new room.",
						"Error",
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);break;
				case 2 : delete_click();break;
				case 3 : deleteAll_clicked(); break;
				case 4 : exportRooms(); break;
				case 5 : importRooms(); break;
			}
		}

		private void exportRooms()
		{
			// Any exception during the dialog or the writing is reported as an export error.
			try {
				MessageBox.Show("Room List will be exported without folders.\nWhen reimported, the rooms will be placed under the root.",
					"Export Room List",
					MessageBoxButtons.OK,
					MessageBoxIcon.Information);
				string fileName="";
				saveFileDialog1.FileName = "Room List";
				saveFileDialog1.Title = "Export rooms list";
				saveFileDialog1.DefaultExt = "TDat";
				saveFileDialog1.Filter = "Timetable Data (*.TDat)|";
				saveFileDialog1.InitialDirectory = lastDir;

				// Displays the SaveFileDialog
				if (saveFileDialog1.ShowDialog() == DialogResult.OK) {
					fileName = saveFileDialog1.FileName;
					lastDir = fileName;
					writeExportedRooms(fileName);
				}
			}
			catch {
				MessageBox.Show("Error in exporting room list. Please ensure that the disk is not full.", "Export to Text File Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Writes one line per room, ordered by code: the tag ROOM MANAGEMENT, then code, name,
		/// capacity and type, each followed by a comma. Example: R1, Lab, 30, Lecture gives ROOM
		/// MANAGEMENT,R1,Lab,30,Lecture, which importInsertRoom reads back in the same order.
		/// </summary>
		private void writeExportedRooms(string filename)
		{
			string connectionString = oleDbConnection1.ConnectionString.ToString();
			// Rooms are exported without their group; everything will be placed at the root.
			string sql = "SELECT RoomCode, RoomName, Capacity, RoomType FROM Room ORDER BY RoomCode";
			FileStream fs = new FileStream(filename, FileMode.Create);
			StreamWriter sw = new StreamWriter(fs);
			OleDbConnection connection = new OleDbConnection(connectionString);
			OleDbCommand cmd = new OleDbCommand(sql,connection);
			connection.Open();
			OleDbDataReader reader = cmd.ExecuteReader();
			Cursor.Current = Cursors.WaitCursor;
			while(reader.Read())
			{
				string outputString="";
				for(int i=0; i<reader.FieldCount; i++)
				{
					if (!outputString.Equals("")) {
						outputString = outputString +",";
					}
					outputString = outputString + reader.GetValue(i).ToString();
				}
				outputString = outputString + ",";
				sw.WriteLine("ROOM MANAGEMENT,"+outputString);
			}
			reader.Close();
			connection.Close();
			sw.Close();
			Cursor.Current = Cursors.Default;
		}

		private string firstString(string fullstring, string delimiter)
		{
			// Returns the text before the first delimiter, or the whole string when there is none.
			// Example: R1,Lab,30 gives R1.
			string FoundString="";
			int value = fullstring.IndexOf(delimiter);
			if (value==-1) FoundString = fullstring;
			else FoundString = fullstring.Substring(0, value);
			return FoundString;
		}

		private string leftOverString(string fullstring, string delimiter)
		{
			// Returns the text after the first delimiter, or an empty string when there is none.
			// It skips exactly one character, so it suits single-character delimiters. Example:
			// R1,Lab,30 gives Lab,30.
			string FoundString="";
			int value = fullstring.IndexOf(delimiter);
			if (value==-1) FoundString = "";
			else FoundString = fullstring.Substring(value+1);
			return FoundString;
		}

		private void reloadRoom()
		{
			// Rebuilds the tree from a new Root node and reloads the room types, so rows changed
			// by an import appear.
			RoomsTree.Nodes.Clear();
			RoomsTree.Nodes.AddRange(new TreeNode[] {new TreeNode("Root", ROOT, ROOT)});
			initialGroup(0);
			RoomType.Items.Clear();
			fillComboBox();
		}

		private void importRooms()
		{
			// The tree is reloaded whether or not every line imported, since earlier lines may
			// already be saved.
			string fileName="";
			openFileDialog1.FileName = "";
			openFileDialog1.InitialDirectory = lastDir;

			// Displays the OpenFileDialog
			
			if (openFileDialog1.ShowDialog() == DialogResult.OK) {
				fileName = openFileDialog1.FileName;
				lastDir = fileName;
                if(!importReadFromFile(fileName)) {
					MessageBox.Show("An error occur when importing the data file. Please ensure that it is the correct data file or the file is not corrupted.",
                                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					reloadRoom();
				}
				else {
					reloadRoom();
				}
			}
		}

		private bool importReadFromFile(string filename)
		{
			// Reads the file line by line over one shared connection. For each line that starts
			// with ROOM MANAGEMENT, the rest of the line goes to importInsertRoom; other lines are
			// ignored. Reading continues past lines that importInsertRoom rejects, but an
			// exception while reading stops the loop; either case makes the result false.
			string connectionString = oleDbConnection1.ConnectionString.ToString();
			OleDbConnection connection = new OleDbConnection(connectionString);
			connection.Open();
			string strline ="";
			Cursor.Current = Cursors.WaitCursor;

			bool allImported = true;
			FileStream fs = null;
			StreamReader sr = null;
			try
			{
			fs = new FileStream(filename, FileMode.Open);
			sr = new StreamReader(fs);
			while(!sr.EndOfStream)
			{
				strline = sr.ReadLine();
				if(!strline.Equals(""))
				{
					string type = firstString(strline,",");
					if (type.Equals("ROOM MANAGEMENT"))
					{
						strline = leftOverString(strline,",");
						if (!importInsertRoom(connection, strline))
							allImported = false;
					}
				}
			}
            
			}
			catch
			{
				allImported = false;
			}
			finally
			{
				if (sr != null) sr.Close();
				if (fs != null) fs.Close();
				connection.Close();
				Cursor.Current = Cursors.Default;
			}
			return allImported;
		}

		private bool importInsertRoom(OleDbConnection connection, string strline)
		{
			// Parses code, name, capacity and type from one exported line and inserts the room at
			// the top level (group 0) with an empty description. An existing code prompts for
			// replacement: Yes deletes the old row first, and No skips the line but still returns
			// true. A non-numeric capacity makes Convert.ToInt32 throw, so the method returns
			// false. The type is stored as text and is not added to RoomType here; fillRoomDetails
			// adds it when the room is shown.
			bool result;
			try 
			{
				result = true;
				string connectionString = oleDbConnection1.ConnectionString.ToString();
				string sql = "";
				OleDbCommand cmd = new OleDbCommand(sql, connection);
				string roomCode = firstString(strline, ",");
				strline = leftOverString(strline, ",");
				string roomName = firstString(strline, ",");
				strline = leftOverString(strline, ",");
				if (checkDuplicate(connection, roomCode))
				{
					string duplicateMessage;
                    duplicateMessage = "Timetabler Plus detected that the room: "+roomCode+" - "+roomName+" already exist.\nDo you want to replace it?";

					DialogResult resultsYN;
					resultsYN = MessageBox.Show(duplicateMessage,
						"Duplicate Room",
						 MessageBoxButtons.YesNo,
						 MessageBoxIcon.Question);
                    if(resultsYN == DialogResult.Yes)  {
						sql = "DELETE FROM Room WHERE RoomCode = ?";
						cmd.CommandText = sql;
						cmd.Parameters.Clear();
						cmd.Parameters.AddWithValue("?", roomCode);
						cmd.ExecuteScalar();
					}
					else {
                        result = false;
					}
				}
				if (result) {
					string RC, RT;
					string capinteger32;
					string Desc;
					RC = "0";
					Desc = "";
					capinteger32 = firstString(strline,",");
					strline = leftOverString(strline,",");
					RT = firstString(strline,",");
					strline = leftOverString(strline,",");
					sql = "INSERT INTO Room (RoomCode, RoomName, RoomGroup, Description, Capacity, RoomType) VALUES(?, ?, " + RC + ", '" + Desc + "', ?, ?)";
					cmd.CommandText = sql;
					cmd.Parameters.Clear();
					cmd.Parameters.AddWithValue("?", roomCode);
					cmd.Parameters.AddWithValue("?", roomName);
					cmd.Parameters.AddWithValue("?", Convert.ToInt32(capinteger32));
					cmd.Parameters.AddWithValue("?", RT);
					cmd.ExecuteScalar();
				}
				return true;
			}
			catch 
			{
				return false;
			}
		}

		private int roomTypeInsert(string rType) {
			// Inserts a room type and returns the largest TypeID read afterward as the new row's
			// ID, or -1 if that read returns no row.
			int newID;
			string connectionstring = oleDbConnection1.ConnectionString.ToString();
			string sql="INSERT INTO RoomType (RoomType)VALUES(?)";
			OleDbConnection con = new OleDbConnection(connectionstring);
			OleDbCommand cmd = new OleDbCommand(sql, con);
			cmd.Parameters.AddWithValue("?", rType);
			con.Open();
			cmd.ExecuteScalar();
			sql = "SELECT max(TypeID) as TopID  from RoomType";
			cmd.CommandText = sql;
			cmd.Parameters.Clear();
			OleDbDataReader reader = cmd.ExecuteReader();
			if(reader.Read()) {
				newID = reader.GetInt32(0);
			}
			else {
                newID = -1;
			}
			con.Close();
			return newID;
		}

		private void AddNewRoomTypeBtn_Click(object sender, System.EventArgs e) {
			// Opens the room type dialog modally, then reloads the combo box so that changes made
			// there show.
			frmRoomType objFrmRoomType = new frmRoomType();
			objFrmRoomType.ShowDialog();
			fillComboBox();
		}
	}
}
