/*
 * Lets the user browse rooms from the database in a tree of room groups, view a room's details in
 * a side panel, and add one room (or every loaded room) to the shared clsRoomList, or edit a
 * clsRoom that was passed in. The first constructor builds the tree: loadTree reads the top-level
 * RoomGroup rows, loadChildren recurses into subgroups, and addRoomsToTree attaches Room rows,
 * packing each room's fields into a pipe-separated node tag and also collecting it in roomToMach.
 * Selecting a room node runs loadTextBoxes, which unpacks that tag with getIndex and
 * cutStringFirstIndex. The second constructor disables the tree and fills the fields from a
 * clsRoom instead. Saving goes from button2 or a double-click through IncludeInTree to
 * addNodeInMainForm or editNode, which may first store a new room type.
 */
namespace Scheduler
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Security.Permissions;
	public partial class frmRoomManagement : System.Windows.Forms.Form
	{
		#region Class Variables
		private const int gviGroupName=4;
		private const int gviGroupID=0;
		private const int gviRoomID=1;
		private const int gviRoomCode=2;

		/// <summary>
		/// mRtypes collects RoomType IDs in query order, while mRoomTypeList keeps the names in the
		/// same order as the RoomType combo box, with the strComparison entry moved to the front.
		/// </summary>
		private ArrayList mRtypes = new ArrayList();
		private ArrayList mRoomTypeList = new ArrayList();
		/// <summary>
		/// Every room read by addRoomsToTree anywhere in the tree, in load order; addAllRooms
		/// copies these into gRoomList. It stays empty in edit mode because the tree is never
		/// loaded there.
		/// </summary>
		private ArrayList roomToMach = new ArrayList();
		private clsRoom thisRoom;
		private clsRoomList gRoomList;
		private frmSchedule myparent;
		private TreeView treeView2;

		private IContainer components = null;
		private System.Data.OleDb.OleDbConnection oleDbConnection1;

		/// <summary>
		/// Room code at the start of an edit; editNode skips the duplicate check while the code
		/// still equals it.
		/// </summary>
		private string strRoomTag="";
		private string strComparison="-Any Type-";
		private int lngRoomID;

		/// <summary>
		/// Set by IncludeInTree after every add or edit attempt, including rejected ones; public so
		/// the caller can read it once the dialog closes.
		/// </summary>
		public bool changeOccur;
		/// <summary>
		/// Set by any key release in the RoomType combo box and cleared only after
		/// insertRoomTypeIntoDatabase actually inserts a row.
		/// </summary>
		private bool addNewRoomType;
		private bool editMode=false;
		#endregion

		#region Constructors

		/// <summary>
		/// Add mode. loadRoomTypes must follow InitializeComponent because it reads
		/// oleDbConnection1's connection string and fills the RoomType combo box; loadTree(0)
		/// starts from the groups whose Parent is 0.
		/// </summary>
		public frmRoomManagement(TreeView aTreeView, clsRoomList aRoomList, frmSchedule p)
		{
			this.InitializeComponent();
			Cursor.Current=Cursors.WaitCursor;
			myparent=p;
			loadRoomTypes();

			roomToMach=new ArrayList();
			loadTree(0);
			gRoomList=aRoomList;
			treeView2=aTreeView;

			Cursor.Current=Cursors.Default;
		}
		/// <summary>
		/// Edit mode: the tree is emptied and disabled, the panel is shown, and thisRoom is the
		/// object editNode later changes in place. strRoomTag is captured only after loadTextBoxes
		/// has filled RoomCode.
		/// </summary>
		public frmRoomManagement(clsRoom SelectedRoom, clsRoomList aRoomList, frmSchedule p)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			Cursor.Current=Cursors.WaitCursor;

			myparent=p;

			loadRoomTypes();
			thisRoom = SelectedRoom;

			RoomsTree.Nodes.Clear();
			RoomsTree.Enabled =false;
			RoomsTree.BackColor=Color.LightGray;

			gRoomList = aRoomList;
			editMode=true;
			button2.Text="Update";
			panel1.Visible=true;
			Cursor.Current=Cursors.Default;

			loadTextBoxes(SelectedRoom);

			strRoomTag=RoomCode.Text;
			button2.Enabled=true;
		}
		#endregion

		#region Methods


		/// <summary>
		/// Adds each RoomGroup row with Parent = idno as a root-level node after the designer's
		/// "Root" node, tags it with the group ID from column 0, and fills it through loadChildren.
		/// inCount starts at 1 because Nodes[0] is Root, so with three groups they land at
		/// Nodes[1..3], inCount ends at 4, and addRoomsToTree places the first room without a group
		/// at Nodes[4].
		/// </summary>
		private void loadTree(int idno)
		{

			int quotedReferenceCode;
			int inCount=1;
			string quotedName="";
			string myConnectionString=oleDbConnection1.ConnectionString.ToString();
			string myCommandString="SELECT * FROM RoomGroup WHERE Parent = "+ idno+" ORDER BY GroupName ASC";
			// Tagging Root with 0 makes addRoomsToTree query rooms with RoomGroup = 0 and take its
			// root-level branch.
			RoomsTree.Nodes[0].Tag=0;
			System.Data.OleDb.OleDbConnection myConnection = new System.Data.OleDb.OleDbConnection(myConnectionString);
			System.Data.OleDb.OleDbCommand myCommand = new System.Data.OleDb.OleDbCommand(myCommandString, myConnection);

			myConnection.Open();
			System.Data.OleDb.OleDbDataReader myDataReader = myCommand.ExecuteReader();
			while (myDataReader.Read())
			{
				quotedReferenceCode = myDataReader.GetInt32(0);
				myDataReader.GetInt32(2);
				quotedName=myDataReader.GetString(1);
				RoomsTree.Nodes.Add(new System.Windows.Forms.TreeNode(quotedName,gviGroupID,gviGroupID) );

				System.Windows.Forms.TreeNode theNewNode;
				theNewNode=RoomsTree.Nodes[inCount];
				theNewNode.Tag=quotedReferenceCode;
				loadChildren(theNewNode);
				inCount++;
				RoomsTree.Tag=inCount;
			}
			addRoomsToTree(RoomsTree.Nodes[0],inCount);
			myDataReader.Close();
			myConnection.Close();

		}


		/// <summary>
		/// Depth-first: each subgroup is appended, found again via LastNode, and fully filled
		/// before its next sibling is read; a group's rooms come after its subgroups. Each
		/// recursion level opens its own connection while the caller's reader is still open.
		/// </summary>
		private void loadChildren(TreeNode tn)
		{
			int quotedReferenceCode;
			string quotedName="";
			string DBconnectionString=oleDbConnection1.ConnectionString.ToString();
			string DBcommandString="SELECT * FROM RoomGroup WHERE Parent = "+ tn.Tag.ToString()+" ORDER BY GroupName ASC";

			System.Data.OleDb.OleDbConnection myConnection = new System.Data.OleDb.OleDbConnection(DBconnectionString);
			System.Data.OleDb.OleDbCommand myCommand = new System.Data.OleDb.OleDbCommand(DBcommandString, myConnection);

			myConnection.Open();
			System.Data.OleDb.OleDbDataReader myDataReader = myCommand.ExecuteReader();
			while (myDataReader.Read())
			{
				quotedReferenceCode = myDataReader.GetInt32(0);
				myDataReader.GetInt32(2);
				quotedName=myDataReader.GetString(1);
				tn.Nodes.Add(new System.Windows.Forms.TreeNode(quotedName,gviGroupID,gviGroupID) );

				System.Windows.Forms.TreeNode theNewNode;
				theNewNode=tn.LastNode;
				theNewNode.Tag=quotedReferenceCode;
				loadChildren(theNewNode);

			}
			addRoomsToTree(tn,0);
			myDataReader.Close();
			myConnection.Close();
		}

		/// <summary>
		/// Reads Room rows of the group in tn.Tag, using columns 0 ID, 1 code, 2 name, 4
		/// description, 5 capacity and 6 type. Rooms under Root show their code and are placed by
		/// the running index count; rooms in a group show their name and are appended to it.
		/// </summary>
		private void addRoomsToTree(TreeNode tn, int count)
		{
			int quotedReferenceCode;
			int intCapacity;
			string quotedRoomCode="";
			string quotedRoomName="";
			string quotedRTypeQueryResult="";
			string description="";
			string branch=tn.Tag.ToString();

			string DBconnectionString=oleDbConnection1.ConnectionString.ToString();
			
            string DBcommandString = "SELECT * FROM Room WHERE RoomGroup = " + tn.Tag.ToString() + " ORDER BY RoomCode ASC";

			System.Data.OleDb.OleDbConnection DBconnection = new System.Data.OleDb.OleDbConnection(DBconnectionString);

			System.Data.OleDb.OleDbCommand DBcommand = new System.Data.OleDb.OleDbCommand(DBcommandString, DBconnection);

			DBconnection.Open();
			System.Data.OleDb.OleDbDataReader DBdataReader = DBcommand.ExecuteReader();
			while (DBdataReader.Read())
			{
				quotedReferenceCode = DBdataReader.GetInt32(0);
				quotedRoomCode=DBdataReader.GetString(1);
				quotedRoomName=DBdataReader.GetString(2);
				DBdataReader.GetInt32(3);
				description=DBdataReader.GetString(4);
				intCapacity = DBdataReader.GetInt32(5);
				quotedRTypeQueryResult=DBdataReader.GetString(6);
				clsRoom aTimRoom=new clsRoom(quotedReferenceCode,quotedRoomCode,quotedRoomName);
				aTimRoom.RoomCapacity = intCapacity;
				aTimRoom.RoomType = quotedRTypeQueryResult;
				aTimRoom.RoomDescription = description;
				roomToMach.Add(aTimRoom);

				// Field order must match the order loadTextBoxes reads them back, e.g.
				// "12|R101|Lab|30|Lecture|Ground floor".
				string nodeTag=quotedReferenceCode+"|"+quotedRoomCode+"|"+quotedRoomName+"|"+intCapacity+"|"+quotedRTypeQueryResult+"|"+description;

				// Only the Root node carries the tag 0, so only rooms without a group take this
				// branch.
				if(branch.Equals("0"))
				{
					RoomsTree.Nodes.Add(new System.Windows.Forms.TreeNode(quotedRoomCode, gviRoomCode,gviRoomCode) );
					System.Windows.Forms.TreeNode theNewNode;
					theNewNode=RoomsTree.Nodes[count];
					theNewNode.Tag=nodeTag;
					count++;
				}
				else
				{
					tn.Nodes.Add(new System.Windows.Forms.TreeNode(quotedRoomName, gviRoomCode, gviRoomCode) );
					System.Windows.Forms.TreeNode theNewNode;
					theNewNode=tn.LastNode;
					theNewNode.Tag=nodeTag;
				}
			}
			DBdataReader.Close();
			DBconnection.Close();
		}

		/// <summary>
		/// Fills the RoomType combo box and the parallel lists from the RoomType table; the "-Any
		/// Type-" row is inserted at position 0 of both, and all other rows are appended in query
		/// order.
		/// </summary>
		private void loadRoomTypes()
		{
			int roomTypeID=0;
			string roomType="";
			string connectionString=oleDbConnection1.ConnectionString.ToString();
			string myComString="SELECT * FROM RoomType";

			System.Data.OleDb.OleDbConnection myConnection = new System.Data.OleDb.OleDbConnection(connectionString);
			System.Data.OleDb.OleDbCommand myCommand = new System.Data.OleDb.OleDbCommand(myComString, myConnection);

			myConnection.Open();
			System.Data.OleDb.OleDbDataReader myDataReader = myCommand.ExecuteReader();
			while (myDataReader.Read())
			{
				roomTypeID = myDataReader.GetInt32(0);
				roomType=myDataReader.GetString(1);
				mRtypes.Add(roomTypeID);
				if (roomType.Equals(strComparison))
				{
					RoomType.Items.Insert(0,roomType);
					mRoomTypeList.Insert(0,roomType);
				}
				else
				{
					RoomType.Items.Add(roomType);
					mRoomTypeList.Add(roomType);
				}

			}
			myDataReader.Close();
			myConnection.Close();
		}
		#endregion

		#region Windows Form Designer generated code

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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Root", 3, 3);
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRoomManagement));
			System.Configuration.AppSettingsReader configurationAppSettings = new System.Configuration.AppSettingsReader();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.RoomsTree = new System.Windows.Forms.TreeView();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.RoomType = new System.Windows.Forms.ComboBox();
			this.RoomDescription = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.RoomName = new System.Windows.Forms.TextBox();
			this.RoomCapacity = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.RoomCode = new System.Windows.Forms.TextBox();
			this.oleDbConnection1 = new System.Data.OleDb.OleDbConnection();
			this.button3 = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// button1
			// 

			this.button1.DialogResult=System.Windows.Forms.DialogResult.Cancel;
			this.button1.Location=new System.Drawing.Point(440, 320);
			this.button1.Name="button2";
			this.button1.Size=new System.Drawing.Size(80, 24);
			this.button1.TabIndex=3;
			this.button1.Text="Close";

			// 
			// button2
			// 

			this.button2.Enabled=false;
			this.button2.Location=new System.Drawing.Point(528, 320);
			this.button2.Name="button1";
			this.button2.Size=new System.Drawing.Size(80, 24);
			this.button2.TabIndex=2;
			this.button2.Text="Add";
            this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.RoomsTree);
			this.groupBox1.Location=new System.Drawing.Point(8, 8);
			this.groupBox1.Name="groupBox1";
			this.groupBox1.Size=new System.Drawing.Size(288, 336);
			this.groupBox1.TabIndex=4;
			this.groupBox1.TabStop=false;
			this.groupBox1.Text="Room List";


			// 
			// RoomsTree
			// 
			this.RoomsTree.ImageIndex=0;


			this.RoomsTree.ImageList=this.imageList1;
			this.RoomsTree.Location=new System.Drawing.Point(8, 16);
			this.RoomsTree.Name="RoomsTree";
			treeNode1.ImageIndex=3;
			treeNode1.Name="";
			treeNode1.SelectedImageIndex=3;
			treeNode1.Text="Root";
			this.RoomsTree.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
                        treeNode1});
			this.RoomsTree.SelectedImageIndex=0;
			this.RoomsTree.Size=new System.Drawing.Size(272, 312);
			this.RoomsTree.TabIndex=0;
			this.RoomsTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.SelectNode);
			this.RoomsTree.DoubleClick+=new System.EventHandler(this.button2_Click_1);

			//
			// imageList
			//
			this.imageList1.ImageStream=((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor=System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "");
			this.imageList1.Images.SetKeyName(1, "");
			this.imageList1.Images.SetKeyName(2, "");
			this.imageList1.Images.SetKeyName(3, "");



			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.panel1);
			this.groupBox2.Location=new System.Drawing.Point(304, 8);
			this.groupBox2.Name="groupBox2";
			this.groupBox2.Size=new System.Drawing.Size(304, 304);
			this.groupBox2.TabIndex=5;
			this.groupBox2.TabStop=false;
			this.groupBox2.Text="Room Details";

			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.RoomType);
			this.panel1.Controls.Add(this.RoomDescription);
			this.panel1.Controls.Add(this.label7);
			this.panel1.Controls.Add(this.label8);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.RoomName);
			this.panel1.Controls.Add(this.RoomCapacity);
			this.panel1.Controls.Add(this.label6);
			this.panel1.Controls.Add(this.label5);
			this.panel1.Controls.Add(this.RoomCode);
			this.panel1.Location=new System.Drawing.Point(8, 16);
			this.panel1.Name="panel1";
			this.panel1.Size=new System.Drawing.Size(288, 280);
			this.panel1.TabIndex=0;
			this.panel1.Visible=false;
			// 
			// RoomType
			// 
			this.RoomType.Location=new System.Drawing.Point(72, 80);
			this.RoomType.Name="RoomType";
			this.RoomType.Size=new System.Drawing.Size(152, 21);
			this.RoomType.TabIndex=28;
			this.RoomType.Text="comboBox1";
			this.RoomType.KeyUp += new System.Windows.Forms.KeyEventHandler(this.RoomType_KeyUp);

			// 
			// RoomDescription
			// 
			this.RoomDescription.AcceptsReturn=true;
			this.RoomDescription.BackColor=System.Drawing.SystemColors.Menu;
			this.RoomDescription.Location=new System.Drawing.Point(8, 168);
			this.RoomDescription.MaxLength=255;
			this.RoomDescription.Multiline=true;
			this.RoomDescription.Name="RoomDescription";
			this.RoomDescription.ScrollBars=System.Windows.Forms.ScrollBars.Vertical;
			this.RoomDescription.Size=new System.Drawing.Size(272, 112);
			this.RoomDescription.TabIndex=27;
			this.RoomDescription.Visible=false;
			// 
			// label7
			// 
			this.label7.Location=new System.Drawing.Point(8, 144);
			this.label7.Name="label7";
			this.label7.Size=new System.Drawing.Size(112, 23);
			this.label7.TabIndex=26;
			this.label7.Text="Description";
			this.label7.Visible=false;
			// 
			// label8
			// 
			this.label8.Location=new System.Drawing.Point(8, 112);
			this.label8.Name="label8";
			this.label8.Size=new System.Drawing.Size(56, 32);
			this.label8.TabIndex=22;
			this.label8.Text="Capacity";
			// 
			// label1
			// 
			this.label1.Location=new System.Drawing.Point(8, 80);
			this.label1.Name="label1";
			this.label1.Size=new System.Drawing.Size(64, 16);
			this.label1.TabIndex=24;
			this.label1.Text="Room Type";
			// 
			// RoomName
			// 
			this.RoomName.BackColor=System.Drawing.SystemColors.Menu;
			this.RoomName.Location=new System.Drawing.Point(72, 48);
			this.RoomName.MaxLength=200;
			this.RoomName.Name="RoomName";
			this.RoomName.ReadOnly=true;
			this.RoomName.Size=new System.Drawing.Size(208, 20);
			this.RoomName.TabIndex=19;
            this.RoomName.TextChanged += new System.EventHandler(this.RoomName_TextChanged);
				// 
			// RoomCapacity
			// 
			this.RoomCapacity.Location=new System.Drawing.Point(72, 112);
			this.RoomCapacity.MaxLength=6;
			this.RoomCapacity.Name="RoomCapacity";
			this.RoomCapacity.Size=new System.Drawing.Size(40, 20);
			this.RoomCapacity.TabIndex=23;
            this.RoomCapacity.TextChanged += new System.EventHandler(this.RoomCapacity_TextChanged);
				// 
			// label6
			// 
			this.label6.Location=new System.Drawing.Point(8, 48);
			this.label6.Name="label6";
			this.label6.Size=new System.Drawing.Size(72, 23);
			this.label6.TabIndex=21;
			this.label6.Text="Room Name";
			// 
			// label5
			// 
			this.label5.Location=new System.Drawing.Point(8, 16);
			this.label5.Name="label5";
			this.label5.Size=new System.Drawing.Size(64, 23);
			this.label5.TabIndex=20;
			this.label5.Text="Room Code";
			// 
			// RoomCode
			// 
			this.RoomCode.BackColor=System.Drawing.SystemColors.Menu;
			this.RoomCode.Location=new System.Drawing.Point(72, 16);
			this.RoomCode.MaxLength=50;
			this.RoomCode.Name="RoomCode";
			this.RoomCode.ReadOnly=true;
			this.RoomCode.Size=new System.Drawing.Size(144, 20);
			this.RoomCode.TabIndex=18;
			this.RoomCode.TextChanged+=new System.EventHandler(this.RoomCode_TextChanged);
			this.RoomCode.Enter+=new System.EventHandler(this.RoomCode_Enter);

			// 
			// oleDbConnection1
			// 
			this.oleDbConnection1.ConnectionString=((string)(configurationAppSettings.GetValue("oleDbConnection1.ConnectionString", typeof(string))));
			// 
			// button3
			// 
			this.button3.Location=new System.Drawing.Point(304, 320);
			this.button3.Name="button3";
			this.button3.Size=new System.Drawing.Size(80, 24);
			this.button3.TabIndex=6;
			this.button3.Text="Add All";
			this.button3.Click+=new System.EventHandler(this.button3_Click_1);

			// 
			// frmRoomManagement
			// 
			this.AcceptButton=this.button2;
			this.AutoScaleBaseSize=new System.Drawing.Size(5, 13);
			this.CancelButton=this.button1;
			this.ClientSize=new System.Drawing.Size(618, 352);
			this.Controls.Add(this.button3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.button2);
			this.FormBorderStyle=System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox=false;
			this.MinimizeBox=false;
			this.Name="frmRoomManagement";
			this.StartPosition=System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text="Room Management";
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
		#region Events
		/// <summary>
		/// An empty box is let through here and caught by button2_Click. Invalid text such as "3a"
		/// shows the message and restores RoomCapacity.Tag, the value loadTextBoxes last stored;
		/// that restore raises TextChanged again and passes if the stored value is acceptable.
		/// </summary>
		private void RoomCapacity_TextChanged(object sender, System.EventArgs e)
		{
			if(RoomCapacity.Text!="")
			{
				if(!isAcceptable(RoomCapacity.Text.ToString()))
				{
					MessageBox.Show("Input must be a positive integer number and not 0");
					RoomCapacity.Text=RoomCapacity.Tag.ToString();
				}
			}
		}
		/// <summary>
		/// Room nodes are the ones created with image gviRoomCode (2); groups use 0 and Root uses
		/// 3, so selecting either hides the panel and disables saving.
		/// </summary>
		private void SelectNode(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			if(e.Node.ImageIndex==gviRoomCode)
			{
				string tag=e.Node.Tag.ToString();
				loadTextBoxes(tag);
				panel1.Show();
				button2.Enabled=true;
			}
			else
			{
				panel1.Hide();
				button2.Enabled=false;
			}
		}

		/// <summary>
		/// Checks digits first, then emptiness, then zero: "007" passes as 7, while "", "0" and
		/// "00" fail. MaxLength 6 caps the value at 999999, well within Int32.
		/// </summary>
		private bool isAcceptable(string StringIn)
		{
			int StringLength=StringIn.Length;
			int i;
			for(i=0;i<StringLength;i++)
			{
				if(!char.IsNumber(StringIn,i))
				{
					return false;
				}
			}

			if(StringLength==0)
			{
				return false;
			}

			int holder=Convert.ToInt32(StringIn);
			if(holder==0)
			{
				return false;
			}
			return true;
			}

		/// <summary>
		/// Peels the tag one field at a time: getIndex takes the text before the first pipe and
		/// cutStringFirstIndex drops that field and its pipe. For "12|R101|Lab|30|Lecture|Ground"
		/// the ID is 12, then "R101|Lab|30|Lecture|Ground" yields code R101, and so on. Setting
		/// RoomCode and RoomName raises their TextChanged checks.
		/// </summary>
		private void loadTextBoxes(string tag)
		{
			string sID = getIndex(tag);
			lngRoomID=Convert.ToInt32(sID);

			tag=cutStringFirstIndex(tag);
			string aCode = getIndex(tag);

			tag=cutStringFirstIndex(tag);
			string aName = getIndex(tag);

			tag=cutStringFirstIndex(tag);
			string editcapacity = getIndex(tag);

			tag=cutStringFirstIndex(tag);
			string roomType = getIndex(tag);

			tag=cutStringFirstIndex(tag);
			string description = getIndex(tag);

			RoomCode.Text=aCode;
			RoomName.Text=aName;
			RoomCapacity.Text=editcapacity;
			RoomCapacity.Tag=editcapacity;
			RoomType.Text=roomType;
			RoomDescription.Text=description;
		}
		/// <summary>
		/// Same result as the tag overload, read from the object's properties; lngRoomID is the ID
		/// addNodeInMainForm gives to the new clsRoom.
		/// </summary>
		private void loadTextBoxes(clsRoom aRoom)
		{

			string textID = aRoom.RoomID.ToString();
			lngRoomID=Convert.ToInt32(textID);

			string textCode = aRoom.RoomCode;
			string textName= aRoom.RoomName;	
			string textCapacity=aRoom.RoomCapacity.ToString();
			string textRoomType=aRoom.RoomType;
			string textRoomDescription=aRoom.RoomDescription;

			RoomCode.Text=textCode;
			RoomName.Text=textName;
			RoomCapacity.Text=textCapacity;
			RoomCapacity.Tag=textCapacity;
			RoomType.Text=textRoomType;
			RoomDescription.Text=textRoomDescription;
		}
		/// <summary>
		/// Returns the text before the first pipe, or the whole string when there is none.
		/// </summary>
		private string getIndex(string aString)
		{
			int indexPos=0;
			string holder="";
			indexPos=aString.IndexOf("|",0,aString.Length);
			if(indexPos>-1)
			{
				holder=aString.Substring(0,indexPos);
			}
			else
			{
				holder=aString;
			}
			return holder;
		}

		/// <summary>
		/// Returns the text after the first pipe, or "" when there is none, so reading past the
		/// last field yields "": "30|Lecture" gives "Lecture", and "Lecture" gives "".
		/// </summary>
		private string cutStringFirstIndex(string aString)
		{
			int indexPos=0;
			indexPos=aString.IndexOf("|",0,aString.Length);
			if(indexPos >-1)
			{
				aString=aString.Substring(indexPos+1,aString.Length-indexPos-1);
			}
			else
			{
				aString="";
			}
			return aString;
		}

		/// <summary>
		/// Also the form's AcceptButton, so Enter runs it. Only emptiness is checked here; capacity
		/// content is checked as it is typed.
		/// </summary>
		private void button2_Click(object sender, System.EventArgs e)
		{
			if(RoomCode.Text!="")
			{
				if(RoomCapacity.Text!="")
				{
					IncludeInTree();
				}
				else
				{
					MessageBox.Show("Please enter the room capacity.","Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
					RoomCapacity.Focus();
				}
			}
			else
			{
				MessageBox.Show("Please enter the room code.","Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
				RoomCode.Focus();
			}
		}

		/// <summary>
		/// changeOccur is set even when addNodeInMainForm reports a duplicate or editNode refuses a
		/// code.
		/// </summary>
		private void IncludeInTree()
		{
			if(editMode==false)
			{
				addNodeInMainForm();
				RoomsTree.Focus();
			}
			else
			{
				editNode();
			}
			changeOccur=true;
		}

		private void clearControls(clsRoom aRoom)
		{

		}

		private void insertRoomTypeIntoDatabase()
		{
			string roomTypeIn=RoomType.Text;
			if(!existRoom(roomTypeIn))
			{
				string sConnection=oleDbConnection1.ConnectionString.ToString();
				string myComString="";

				myComString="INSERT INTO RoomType (RoomType) VALUES(?)";

                System.Data.OleDb.OleDbConnection myConnection = new System.Data.OleDb.OleDbConnection(sConnection);

				System.Data.OleDb.OleDbCommand myCommand = new System.Data.OleDb.OleDbCommand(myComString, myConnection);
				myCommand.Parameters.AddWithValue("@RoomType", roomTypeIn);

				myConnection.Open();
				myCommand.ExecuteScalar();
				myConnection.Close();
				addNewRoomType=false;
			}
		}
		/// <summary>
		/// True when any RoomType row has exactly this name.
		/// </summary>
		private bool existRoom(string roomTypeIn)
		{
			bool exist;
			string connectionString=oleDbConnection1.ConnectionString.ToString();
			string myComString="";
			myComString="SELECT TypeID FROM RoomType WHERE RoomType = ?";
			System.Data.OleDb.OleDbConnection myConnection = new System.Data.OleDb.OleDbConnection(connectionString);
			System.Data.OleDb.OleDbCommand myCommand = new System.Data.OleDb.OleDbCommand(myComString, myConnection);
			myCommand.Parameters.AddWithValue("@RoomType", roomTypeIn);

			myConnection.Open();
			System.Data.OleDb.OleDbDataReader myDataReader = myCommand.ExecuteReader();
			if (myDataReader.Read())
			{
				exist=true;
			}
			else
			{
				exist=false;
			}
			myConnection.Close();
			return exist;
		}

		/// <summary>
		/// The room type is stored before AddNodeSorted runs, so it is kept even when the room is
		/// rejected as already present.
		/// </summary>
		private void addNodeInMainForm()
		{
			myparent.saveRoomTransformationData();
			clsRoom aRoom = new clsRoom(lngRoomID, RoomCode.Text, RoomName.Text);
			aRoom.RoomCapacity = Convert.ToInt32(RoomCapacity.Text);
			aRoom.RoomType = RoomType.Text;
			aRoom.RoomDescription = RoomDescription.Text;
			if(addNewRoomType)
			{
				insertRoomTypeIntoDatabase();
			}
			if(!gRoomList.AddNodeSorted(aRoom))
			{
				MessageBox.Show("The Room already exist in the list.","Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
				RoomsTree.Focus();
			}
		}

		/// <summary>
		/// The duplicate check is skipped while the code equals strRoomTag, so a room never clashes
		/// with itself. RoomCode is read-only in the designer, so the code normally stays
		/// unchanged. On success thisRoom is changed in place, which the caller sees, and the form
		/// closes; otherwise it stays open.
		/// </summary>
		private void editNode()
		{
			bool valid=true;
			if(!strRoomTag.Equals(RoomCode.Text) && gRoomList.IsDuplicate(RoomCode.Text))
			{
				MessageBox.Show("The room code you choosed already exist. Please enter a different code.","Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
				valid=false;
			}
			if(valid)
			{
				thisRoom.RoomCapacity = Convert.ToInt32(RoomCapacity.Text);
				thisRoom.RoomType = RoomType.Text;
				thisRoom.RoomDescription = RoomDescription.Text;
				thisRoom.RoomCode = RoomCode.Text;
				thisRoom.RoomName = RoomName.Text;
				if(addNewRoomType)
				{
					insertRoomTypeIntoDatabase();
				}
				Close();
			}
		}

		/// <summary>
		/// Double-click path: it runs without button2_Click's empty-field checks and uses whatever
		/// SelectNode last loaded. Room nodes are created with the same normal and selected image,
		/// so SelectedImageIndex identifies them as well as ImageIndex.
		/// </summary>
		private void button2_Click_1(object sender, System.EventArgs e)
		{

			if(RoomsTree.SelectedNode!=null && RoomsTree.SelectedNode.SelectedImageIndex== gviRoomCode)
			{
				IncludeInTree();
			}
		}

		/// <summary>
		/// Rejects an apostrophe first, then a comma, and in both cases restores the value that
		/// RoomCode_Enter saved in Tag.
		/// </summary>
		private void RoomCode_TextChanged(object sender, System.EventArgs e)
		{
			string CodeString=RoomCode.Text;
			int inIndex=CodeString.IndexOf("'",0,CodeString.Length);
			if(inIndex>-1)
			{
				MessageBox.Show("Room Code cannot have ' character.","Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
				RoomCode.Text=(string)RoomCode.Tag;
			}
			else
			{
				inIndex=CodeString.IndexOf(",",0,CodeString.Length);
				if(inIndex>-1)
				{
					MessageBox.Show("Room Code cannot have ,(comma) character.","Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
					RoomCode.Text=(string)RoomCode.Tag;
				}
			}
		}

		private void RoomCode_Enter(object sender, System.EventArgs e)
		{
			RoomCode.Tag=RoomCode.Text;
		}


		/// <summary>
		/// Same two checks as RoomCode_TextChanged, restoring RoomName.Tag.
		/// </summary>
		private void RoomName_TextChanged(object sender, System.EventArgs e)
		{
			string CodeString=RoomName.Text;
			int inIndex=CodeString.IndexOf("'",0,CodeString.Length);
			if(inIndex>-1)
			{
				MessageBox.Show("Room Name cannot have ' character.","Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
				RoomName.Text=(string)RoomName.Tag;
			}
			else
			{
				inIndex=CodeString.IndexOf(",",0,CodeString.Length);
				if(inIndex>-1)
				{
					MessageBox.Show("Room Name cannot have ,(comma) character.","Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
					RoomName.Text=(string)RoomName.Tag;
				}
			}
		}

		/// <summary>
		/// Walks roomToMach in tree-load order, so rooms reach gRoomList in the same order they
		/// were read.
		/// </summary>
		private void addAllRooms()
		{
			{
				for(int i=0;i<roomToMach.Count;i++)
				{
					clsRoom aRoom = (clsRoom)roomToMach[i];
					// AddNodeSorted's result is ignored, so rooms already in the list are skipped
					// without a message.
					gRoomList.AddNodeSorted(aRoom);
				}
			}
		}

		/// <summary>
		/// Adds every loaded room only after the user answers Yes.
		/// </summary>
		private void button3_Click_1(object sender, System.EventArgs e)
		{
			DialogResult choice = MessageBox.Show("Are you sure you would like to add all the rooms into the timetable?", 
				"Add All Rooms",MessageBoxButtons.YesNo,MessageBoxIcon.Exclamation);
			if(choice==DialogResult.Yes)
			{
				addAllRooms();
			}
		}

		/// <summary>
		/// Any key release, including arrows or Tab, marks the typed type as new; choosing an entry
		/// with the mouse does not.
		/// </summary>
		private void RoomType_KeyUp(object sender, KeyEventArgs e)
		{
			addNewRoomType = true;
		}
		#endregion
	}
}
