namespace Scheduler
{
    public partial class frmCourseManagement : System.Windows.Forms.Form
    {
        #region Constructor and Loading Data
        public frmCourseManagement(System.Windows.Forms.ListView aListView, clsSectionList aSectionList,
			bool ListViewDisplay, System.Windows.Forms.TreeView aGroup, clsGroupTree aGroupTree, clsLecturerList aLecturerList, System.Windows.Forms.ListView LecListView, 
            System.Collections.ArrayList cgList, System.Windows.Forms.TreeNode aTNode, int ttVersion)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			
			theLecturerIDList = new clsList();
			theSectionIDList = new clsList();
			
            loadRoomType();
			addGroupInTree(0);
			addGroupToTreeview(0);
			theListView = aListView; 
			theSectionList = aSectionList;
			theLecturerList = aLecturerList;
			theLecturerListView = LecListView;
			theGroupTree = aGroupTree;
			BiListViewDisplay = ListViewDisplay;
            courseGroupList = cgList;
            theGroupTreeNode = aTNode;
            addGroupInFormList();
            GroupCombo.SelectedItem = "- None -";
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			theTreeView = aGroup;

            if (ttVersion == 0)
            {
                MultipleBtn.Visible = false;
            }
        }

		public frmCourseManagement(clsSection SelectedSection, clsSectionList aSectionList, clsLecturerList aLecturerList,
			System.Windows.Forms.ListView LecListView, System.Collections.ArrayList cgList, System.Windows.Forms.TreeNode aTNode, frmSchedule p, bool allowEdit)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

			theParent = p;

			theLecturerIDList = new clsList();
			theSectionIDList = new clsList();

			loadRoomType();
			
			theLecturerList = aLecturerList;
			theLecturerListView = LecListView;

			theSection = SelectedSection;

			CoursesTree.Nodes.Clear();
			CoursesTree.Enabled = false;
			FindCourseBtn.Enabled = false;
			FindCourseTxt.Enabled = false;
			CoursesTree.BackColor = System.Drawing.Color.LightGray;
			addGroupToTreeview(0);

			theSectionList = aSectionList;
			theGroupTree = null;
			toUpdate = true;
			button1.Text = "Update";
			button2.Text = "Cancel";
			MultipleBtn.Visible = false;
			panel1.Visible = true;

            courseGroupList = cgList;
            theGroupTreeNode = aTNode;

            addGroupInFormList();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            populateDataUsingSection(SelectedSection);
			button1.Enabled = true;
			
            if(selectedLecturerNode != null)
		    {
                LecturersTree.Select();
                LecturersTree.SelectedNode = selectedLecturerNode;
            }
			
			if(allowEdit == false)
			{
				CourseCode.ReadOnly = true;
				CourseName.ReadOnly = true;
			}
		}

		/// <summary>
        /// Add all the group into the form list
		/// </summary>
        private void addGroupInFormList()
		{
            GroupCombo.Items.Add("- None -");

            for (int i = 0; i < courseGroupList.Count; i++)
            {
                clsCourseGroup aNode = (clsCourseGroup)courseGroupList[i];

                GroupCombo.Items.Add(aNode.Name);
            }
		}

        /// <summary>
        /// Populate courseRoomTypeIDList with room type id in the database.
        /// Populate the room type in the combo.
        /// </summary>
        private void loadRoomType()
		{
			int id = 0;
			string type = "";
			
			string myOleDbConnection = this.oleDbConnection1.ConnectionString.ToString();
			string myCommandText = "SELECT * FROM RoomType";
			
			System.Data.OleDb.OleDbConnection conn
				= new System.Data.OleDb.OleDbConnection(myOleDbConnection);
			
			System.Data.OleDb.OleDbCommand getCourses
				= new System.Data.OleDb.OleDbCommand(myCommandText, conn);
			

			conn.Open();
			
			//Read Section Types
			System.Data.OleDb.OleDbDataReader reader;
			reader = getCourses.ExecuteReader();
			
			while(reader.Read())
			{
				
				id = (int)reader.GetInt32(0);
				type = reader.GetString(1);
				courseRoomTypeIDList.Add(id);
				
				if(type.Equals(allType))
				{
					RoomType.Items.Insert(0, type);
					courseRoomType.Insert(0, type);
				}	
				else
				{
					RoomType.Items.Add(type);
					courseRoomType.Add(type);
				}
			}
			reader.Close();
			
			conn.Close();
		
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

		/// <summary>
		/// Add the groups under parent into the explorer
		/// </summary>
		/// <param name="parent"></param>
		private void addGroupToTreeview(int parent)
		{
			string groupName = "";
			int id=0;
			int p=1;
			int value;
			string myOleDbConnection = this.oleDbConnection1.ConnectionString.ToString();
			string myCommandText = "SELECT * FROM LecturerGroup WHERE Parent = " + parent + " ORDER BY GroupName ASC";
			this.LecturersTree.Nodes[0].Tag = 0;

			System.Data.OleDb.OleDbConnection conn
				= new System.Data.OleDb.OleDbConnection(myOleDbConnection);
			System.Data.OleDb.OleDbCommand getCourses
				= new System.Data.OleDb.OleDbCommand(myCommandText, conn);

			conn.Open();

			System.Data.OleDb.OleDbDataReader reader;
			reader = getCourses.ExecuteReader();
			
			while(reader.Read())
			{
				id = (int)reader.GetInt32(0);
				value = (int)reader.GetInt32(2);
				
				
				groupName = reader.GetString(1);

				LecturersTree.Nodes.Add(new System.Windows.Forms.TreeNode(groupName, groupImageIndex, groupImageIndex));
				LecturersTree.Nodes[p].Tag = id;
				
				addSubGroupIntoTree(this.LecturersTree.Nodes[p]);
				
				p = p+1;
				LecturersTree.Tag = p;
			}
			// Add the lecturer in the root node
            addLecturer(this.LecturersTree.Nodes[0], p);
			reader.Close();
			conn.Close();	
		}

		private void addSubGroupIntoTree(System.Windows.Forms.TreeNode Parent)
		{
			int id;
			string groupName = "";

			string myOleDbConnection = this.oleDbConnection1.ConnectionString.ToString();
			string myCommandText = "SELECT * FROM LecturerGroup WHERE Parent = "
				+ Parent.Tag.ToString()
				+ " ORDER BY GroupName ASC";
			
			System.Data.OleDb.OleDbConnection conn
				= new System.Data.OleDb.OleDbConnection(myOleDbConnection);
			System.Data.OleDb.OleDbCommand getCourses
				= new System.Data.OleDb.OleDbCommand(myCommandText, conn);

			conn.Open();
			System.Data.OleDb.OleDbDataReader reader;
			
			reader = getCourses.ExecuteReader();

			while(reader.Read())
			{
				id = (int)reader.GetInt32(0);				
				int value = (int)reader.GetInt32(2);				
				groupName = reader.GetString(1);
				Parent.Nodes.Add(new System.Windows.Forms.TreeNode(groupName, groupImageIndex, groupImageIndex));
				Parent.LastNode.Tag = id;
				
				addSubGroupIntoTree (Parent.LastNode);	
			}

			addLecturer(Parent, 0);
			reader.Close();
			conn.Close();
		}

        /// <summary>
        /// Add all the lecturers in this group from database to the tree view under the treeNode
        /// </summary>
        /// <param name="Parent"></param>
        /// <param name="p"></param>
		private void addLecturer (System.Windows.Forms.TreeNode Parent, int p)
		{
			int id;
			string lecturerCode = "";		
			string lecturerName = "";
			clsLecturer theLecturer;
			string parentTag = Parent.Tag.ToString();

			string myOleDbConnection = this.oleDbConnection1.ConnectionString.ToString();
			string myCommandText = "SELECT * FROM Lecturer WHERE LecturerGroup = "
				+ Parent.Tag.ToString()
				+ " ORDER BY LecturerName ASC";
			
			System.Data.OleDb.OleDbConnection conn
				= new System.Data.OleDb.OleDbConnection(myOleDbConnection);
			System.Data.OleDb.OleDbCommand getCourses
				= new System.Data.OleDb.OleDbCommand(myCommandText, conn);

			conn.Open();
			System.Data.OleDb.OleDbDataReader reader;

			reader = getCourses.ExecuteReader();
			
			while(reader.Read())
			{
				id = (int)reader.GetInt32(0);
				int value = (int)reader.GetInt32(3);
				lecturerCode = reader.GetString(1);
				lecturerName = reader.GetString(2).Trim();

				theLecturer = new clsLecturer (lecturerName);
				theLecturer.LecturerCode = lecturerCode;
				if(parentTag.Equals("0"))
				{
					LecturersTree.Nodes.Add(new System.Windows.Forms.TreeNode(theLecturer.getLecturerFullName(), lecturerImageIndex, lecturerImageIndex));
					this.theLecturerIDList.addItem(theLecturer);
					
					LecturersTree.Nodes[p].Tag = theLecturer;
					theLecturer.ItemAtTreeView = LecturersTree.Nodes[p];
					p = p+1;
					if(theSection != null)
					{
						if(lecturerName.Equals(theSection.GetLecturerName()))
						{
							selectedLecturerNode = this.LecturersTree.Nodes[p-1];
						}
					}
				}
				else
				{
					Parent.Nodes.Add(new System.Windows.Forms.TreeNode(theLecturer.getLecturerShortLongName(), lecturerImageIndex, lecturerImageIndex));
					this.theLecturerIDList.addItem(theLecturer);

					Parent.LastNode.Tag = theLecturer;
					theLecturer.ItemAtTreeView = Parent.LastNode;

					if(theSection != null)
					{
						if(lecturerName.Equals(theSection.GetLecturerName()))
						{
							selectedLecturerNode = Parent.LastNode;
						}
					}
					
				}
			}
			reader.Close();
			conn.Close();
		}

		/// <summary>
		/// Add the group under parent into the Course Explorer
		/// The Parent Node id have to be passed
		/// </summary>
		/// <param name="parent"></param>
		private void addGroupInTree(int parent)
		{
			int id=0;
			string groupName = "";

			string myOleDbConnection = this.oleDbConnection1.ConnectionString.ToString();
			string myCommandText = "SELECT * FROM CourseGroup WHERE Parent = "
				+ parent + " ORDER BY GroupName ASC";

			int p=1;
			
			this.CoursesTree.Nodes[0].Tag = 0;

			System.Data.OleDb.OleDbConnection conn
				= new System.Data.OleDb.OleDbConnection(myOleDbConnection);
			System.Data.OleDb.OleDbCommand getCourses
				= new System.Data.OleDb.OleDbCommand(myCommandText, conn);

			conn.Open();

			System.Data.OleDb.OleDbDataReader reader;
			reader = getCourses.ExecuteReader();
			
			while(reader.Read())
			{
				id = (int)reader.GetInt32(0);
				int value = (int)reader.GetInt32(2);
				
				
				groupName = reader.GetString(1);

				CoursesTree.Nodes.Add(new System.Windows.Forms.TreeNode(groupName, groupImageIndex, groupImageIndex));
				CoursesTree.Nodes[p].Tag = id;
				
				addSubGroup(this.CoursesTree.Nodes[p]);
				
				p = p+1;
				CoursesTree.Tag = p;
				
			}
			// Add the courses in the root node
			addCourse(CoursesTree.Nodes[0], p);
			
			reader.Close();
			conn.Close();

		}

		/// <summary>
		/// Add sub group into the tree
		/// </summary>
		/// <param name="Parent"></param>
		private void addSubGroup(System.Windows.Forms.TreeNode Parent)
		{

			int id;
			string groupName = "";

			string myOleDbConnection = this.oleDbConnection1.ConnectionString.ToString();
			string myCommandText = "SELECT * FROM CourseGroup WHERE Parent = "
				+ Parent.Tag.ToString()
				+ " ORDER BY GroupName ASC";
			
			System.Data.OleDb.OleDbConnection conn
				= new System.Data.OleDb.OleDbConnection(myOleDbConnection);
			System.Data.OleDb.OleDbCommand getCourses
				= new System.Data.OleDb.OleDbCommand(myCommandText, conn);

			conn.Open();
			System.Data.OleDb.OleDbDataReader reader;
			
			reader = getCourses.ExecuteReader();

			while(reader.Read())
			{
				id = (int)reader.GetInt32(0);
				
				int value = (int)reader.GetInt32(2);
				
				
				groupName = reader.GetString(1);
				Parent.Nodes.Add(new System.Windows.Forms.TreeNode(groupName, groupImageIndex, groupImageIndex));
				Parent.LastNode.Tag = id;
				
				addSubGroup (Parent.LastNode);
			}

			// Add the courses under this group
			addCourse(Parent, 0);
			
			reader.Close();
			conn.Close();

		}

		/// <summary>
		/// Add the courses into the tree
		/// Also add a clsSection without lecturer for each course into theSectionIDList
		/// </summary>
		private void addCourse (System.Windows.Forms.TreeNode Parent, int p)
		{
			int courseid;
			string courseCode = "";
			string courseName = "";
			string parentTag = Parent.Tag.ToString();
            
            int classSize;
            int frequencyPerWeek;
            int durationTime;
         
			string myOleDbConnection = this.oleDbConnection1.ConnectionString.ToString();
			string myCommandText = "SELECT * FROM Course WHERE CourseGroup = "
				+ Parent.Tag.ToString()
				+ " ORDER BY CourseCode ASC";
			
			System.Data.OleDb.OleDbConnection conn
				= new System.Data.OleDb.OleDbConnection(myOleDbConnection);
            System.Data.OleDb.OleDbCommand getCourses
				= new System.Data.OleDb.OleDbCommand(myCommandText, conn);

			conn.Open();
			System.Data.OleDb.OleDbDataReader reader;

            reader = getCourses.ExecuteReader();
			
			while(reader.Read())
			{
				
				courseid = (int)reader.GetInt32(0);
				courseCode = reader.GetString(1);
				courseName = reader.GetString(2);
				int selected = (int)reader.GetInt32(3);
                classSize = reader.GetInt32(6);
                durationTime = reader.GetInt32(7);
                frequencyPerWeek = reader.GetInt32(8);

				clsSection newSection = new clsSection (courseid, courseCode, courseName, "");
				
				string tag1 = courseid.ToString() + "|" + courseCode + "|" + courseName + "|" + classSize + "|" + durationTime + "|" + frequencyPerWeek;
				if(parentTag.Equals("0") == true)
				{
					CoursesTree.Nodes.Add(new System.Windows.Forms.TreeNode(courseCode, courseImageIndex, courseImageIndex));
					CoursesTree.Nodes[p].Tag = tag1;
					newSection.ItemAtTreeView = CoursesTree.Nodes[p];

					p = p +1;
	
				}
				else
				{
					Parent.Nodes.Add(new System.Windows.Forms.TreeNode(courseCode, courseImageIndex, courseImageIndex));
					Parent.LastNode.Tag = tag1;
					
					newSection.ItemAtTreeView = Parent.LastNode;
				}
					
                
				theSectionIDList.addItem(newSection);
			}

			reader.Close();
			conn.Close();
		}

        #endregion


        #region Windows Form Designer generated code
















        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Root", 3, 3);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCourseManagement));
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Lecturers", 3, 3);
            System.Configuration.AppSettingsReader configurationAppSettings = new System.Configuration.AppSettingsReader();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.CoursesTree = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.FindCourseTxt = new System.Windows.Forms.TextBox();
            this.FindCourseBtn = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ClassType = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.GroupCombo = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.FindLecturerBtn = new System.Windows.Forms.Button();
            this.FindLecturerTxt = new System.Windows.Forms.TextBox();
            this.RoomType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.LecturersTree = new System.Windows.Forms.TreeView();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.FreqPerWeek = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.ClassMin = new System.Windows.Forms.NumericUpDown();
            this.ClassHour = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.ClassSize = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.SectionName = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.CourseName = new System.Windows.Forms.TextBox();
            this.CourseCode = new System.Windows.Forms.TextBox();
            this.oleDbConnection1 = new System.Data.OleDb.OleDbConnection();
            this.MultipleBtn = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ClassMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClassHour)).BeginInit();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Enabled = false;
            this.button1.Location = new System.Drawing.Point(616, 554);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(80, 24);
            this.button1.TabIndex = 0;
            this.button1.Text = "Add";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(528, 554);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(80, 24);
            this.button2.TabIndex = 1;
            this.button2.Text = "Close";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.CoursesTree);
            this.groupBox1.Controls.Add(this.FindCourseTxt);
            this.groupBox1.Controls.Add(this.FindCourseBtn);
            this.groupBox1.Location = new System.Drawing.Point(8, 16);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(288, 559);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Course List";
            // 
            // CoursesTree
            // 
            this.CoursesTree.ImageIndex = 0;
            this.CoursesTree.ImageList = this.imageList1;
            this.CoursesTree.Location = new System.Drawing.Point(8, 40);
            this.CoursesTree.Name = "CoursesTree";
            treeNode7.ImageIndex = 3;
            treeNode7.Name = "";
            treeNode7.SelectedImageIndex = 3;
            treeNode7.Text = "Root";
            this.CoursesTree.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode7});
            this.CoursesTree.SelectedImageIndex = 0;
            this.CoursesTree.Size = new System.Drawing.Size(272, 513);
            this.CoursesTree.TabIndex = 0;
            this.CoursesTree.DoubleClick += new System.EventHandler(this.CoursesTree_DoubleClick);
            this.CoursesTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.CoursesTree_AfterSelect);
            this.CoursesTree.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TreeView_KeyUp);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "");
            // 
            // FindCourseTxt
            // 
            this.FindCourseTxt.Location = new System.Drawing.Point(8, 16);
            this.FindCourseTxt.Name = "FindCourseTxt";
            this.FindCourseTxt.Size = new System.Drawing.Size(176, 20);
            this.FindCourseTxt.TabIndex = 70;
            this.FindCourseTxt.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FindCourseTxt_KeyUp);
            // 
            // FindCourseBtn
            // 
            this.FindCourseBtn.Location = new System.Drawing.Point(192, 16);
            this.FindCourseBtn.Name = "FindCourseBtn";
            this.FindCourseBtn.Size = new System.Drawing.Size(88, 20);
            this.FindCourseBtn.TabIndex = 70;
            this.FindCourseBtn.Text = "Find";
            this.FindCourseBtn.Click += new System.EventHandler(this.FindCourseBtn_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panel1);
            this.groupBox2.Location = new System.Drawing.Point(312, 16);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(384, 531);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Course Details";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ClassType);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.button3);
            this.panel1.Controls.Add(this.GroupCombo);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.FindLecturerBtn);
            this.panel1.Controls.Add(this.FindLecturerTxt);
            this.panel1.Controls.Add(this.RoomType);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.LecturersTree);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.FreqPerWeek);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.ClassMin);
            this.panel1.Controls.Add(this.ClassHour);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.ClassSize);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.SectionName);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.CourseName);
            this.panel1.Controls.Add(this.CourseCode);
            this.panel1.Location = new System.Drawing.Point(8, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(370, 509);
            this.panel1.TabIndex = 49;
            this.panel1.Visible = false;
            // 
            // ClassType
            // 
            this.ClassType.BackColor = System.Drawing.SystemColors.Menu;
            this.ClassType.Location = new System.Drawing.Point(88, 164);
            this.ClassType.Name = "ClassType";
            this.ClassType.Size = new System.Drawing.Size(279, 20);
            this.ClassType.TabIndex = 74;
            this.ClassType.TextChanged += new System.EventHandler(this.ClassType_TextChanged);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 167);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 23);
            this.label4.TabIndex = 73;
            this.label4.Text = "Alias";
            // 
            // button3
            // 
            this.button3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button3.Location = new System.Drawing.Point(346, 195);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(21, 21);
            this.button3.TabIndex = 72;
            this.button3.Text = "+";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.btnNewGroup_Click);
            // 
            // GroupCombo
            // 
            this.GroupCombo.FormattingEnabled = true;
            this.GroupCombo.Location = new System.Drawing.Point(88, 195);
            this.GroupCombo.Name = "GroupCombo";
            this.GroupCombo.Size = new System.Drawing.Size(252, 21);
            this.GroupCombo.Sorted = true;
            this.GroupCombo.TabIndex = 71;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 198);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(36, 13);
            this.label3.TabIndex = 70;
            this.label3.Text = "Group";
            // 
            // FindLecturerBtn
            // 
            this.FindLecturerBtn.Location = new System.Drawing.Point(274, 248);
            this.FindLecturerBtn.Name = "FindLecturerBtn";
            this.FindLecturerBtn.Size = new System.Drawing.Size(88, 20);
            this.FindLecturerBtn.TabIndex = 69;
            this.FindLecturerBtn.Text = "Find";
            this.FindLecturerBtn.Click += new System.EventHandler(this.FindLecturerBtn_Click);
            // 
            // FindLecturerTxt
            // 
            this.FindLecturerTxt.Location = new System.Drawing.Point(11, 246);
            this.FindLecturerTxt.Name = "FindLecturerTxt";
            this.FindLecturerTxt.Size = new System.Drawing.Size(256, 20);
            this.FindLecturerTxt.TabIndex = 68;
            this.FindLecturerTxt.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FindLecturerTxt_KeyUp);
            // 
            // RoomType
            // 
            this.RoomType.Location = new System.Drawing.Point(88, 104);
            this.RoomType.Name = "RoomType";
            this.RoomType.Size = new System.Drawing.Size(279, 21);
            this.RoomType.TabIndex = 67;
            this.RoomType.Text = "RoomType";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 104);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 23);
            this.label2.TabIndex = 66;
            this.label2.Text = "Room Type";
            // 
            // LecturersTree
            // 
            this.LecturersTree.ImageIndex = 0;
            this.LecturersTree.ImageList = this.imageList2;
            this.LecturersTree.Location = new System.Drawing.Point(11, 275);
            this.LecturersTree.Name = "LecturersTree";
            treeNode8.ImageIndex = 3;
            treeNode8.Name = "";
            treeNode8.SelectedImageIndex = 3;
            treeNode8.Text = "Lecturers";
            this.LecturersTree.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode8});
            this.LecturersTree.SelectedImageIndex = 0;
            this.LecturersTree.Size = new System.Drawing.Size(351, 227);
            this.LecturersTree.TabIndex = 65;
            this.LecturersTree.DoubleClick += new System.EventHandler(this.Lecturer_DoubleClick);
            this.LecturersTree.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ViewLecturersTree_KeyUp);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "");
            this.imageList2.Images.SetKeyName(1, "");
            this.imageList2.Images.SetKeyName(2, "");
            this.imageList2.Images.SetKeyName(3, "");
            this.imageList2.Images.SetKeyName(4, "");
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 225);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(152, 23);
            this.label1.TabIndex = 64;
            this.label1.Text = "Lecturer";
            // 
            // FreqPerWeek
            // 
            this.FreqPerWeek.Location = new System.Drawing.Point(264, 266);
            this.FreqPerWeek.Name = "FreqPerWeek";
            this.FreqPerWeek.ReadOnly = true;
            this.FreqPerWeek.Size = new System.Drawing.Size(40, 20);
            this.FreqPerWeek.TabIndex = 63;
            this.FreqPerWeek.Visible = false;
            this.FreqPerWeek.TextChanged += new System.EventHandler(this.FreqPerWeek_TextChanged);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(120, 263);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(152, 23);
            this.label15.TabIndex = 62;
            this.label15.Text = "Class Frequency Per Week";
            this.label15.Visible = false;
            // 
            // ClassMin
            // 
            this.ClassMin.Location = new System.Drawing.Point(291, 136);
            this.ClassMin.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.ClassMin.Name = "ClassMin";
            this.ClassMin.Size = new System.Drawing.Size(40, 20);
            this.ClassMin.TabIndex = 61;
            this.ClassMin.ValueChanged += new System.EventHandler(this.ClassMin_ValueChanged);
            // 
            // ClassHour
            // 
            this.ClassHour.Location = new System.Drawing.Point(217, 136);
            this.ClassHour.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.ClassHour.Name = "ClassHour";
            this.ClassHour.Size = new System.Drawing.Size(40, 20);
            this.ClassHour.TabIndex = 60;
            this.ClassHour.ValueChanged += new System.EventHandler(this.ClassHour_ValueChanged);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(332, 138);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(41, 23);
            this.label14.TabIndex = 59;
            this.label14.Text = "Minute";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(258, 138);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(32, 23);
            this.label13.TabIndex = 58;
            this.label13.Text = "Hour";
            // 
            // ClassSize
            // 
            this.ClassSize.Location = new System.Drawing.Point(88, 135);
            this.ClassSize.MaxLength = 5;
            this.ClassSize.Name = "ClassSize";
            this.ClassSize.Size = new System.Drawing.Size(40, 20);
            this.ClassSize.TabIndex = 57;
            this.ClassSize.TextChanged += new System.EventHandler(this.ClassSize_TextChanged);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(8, 138);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(64, 23);
            this.label11.TabIndex = 56;
            this.label11.Text = "Class Size";
            // 
            // SectionName
            // 
            this.SectionName.Location = new System.Drawing.Point(88, 72);
            this.SectionName.Name = "SectionName";
            this.SectionName.Size = new System.Drawing.Size(279, 20);
            this.SectionName.TabIndex = 55;
            this.SectionName.TextChanged += new System.EventHandler(this.SectionName_TextChanged);
            this.SectionName.Enter += new System.EventHandler(this.SectionName_Enter);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(8, 72);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(88, 23);
            this.label9.TabIndex = 54;
            this.label9.Text = "Section Name";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(140, 138);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 23);
            this.label7.TabIndex = 53;
            this.label7.Text = "Class Duration";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(8, 40);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 23);
            this.label6.TabIndex = 52;
            this.label6.Text = "Course Name";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 23);
            this.label5.TabIndex = 51;
            this.label5.Text = "Course Code";
            // 
            // CourseName
            // 
            this.CourseName.BackColor = System.Drawing.SystemColors.Menu;
            this.CourseName.Location = new System.Drawing.Point(88, 40);
            this.CourseName.Name = "CourseName";
            this.CourseName.Size = new System.Drawing.Size(279, 20);
            this.CourseName.TabIndex = 50;
            // 
            // CourseCode
            // 
            this.CourseCode.BackColor = System.Drawing.SystemColors.Menu;
            this.CourseCode.Location = new System.Drawing.Point(88, 8);
            this.CourseCode.Name = "CourseCode";
            this.CourseCode.Size = new System.Drawing.Size(169, 20);
            this.CourseCode.TabIndex = 49;
            // 
            // oleDbConnection1
            // 
            this.oleDbConnection1.ConnectionString = ((string)(configurationAppSettings.GetValue("oleDbConnection1.ConnectionString", typeof(string))));
            // 
            // MultipleBtn
            // 
            this.MultipleBtn.Enabled = false;
            this.MultipleBtn.Location = new System.Drawing.Point(312, 553);
            this.MultipleBtn.Name = "multipleBtn";
            this.MultipleBtn.Size = new System.Drawing.Size(121, 24);
            this.MultipleBtn.TabIndex = 4;
            this.MultipleBtn.Text = "Add Multiple Sections";
            this.MultipleBtn.Click += new System.EventHandler(this.MultipleBtn_Click);
            // 
            // frmCourseManagement
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(708, 587);
            this.Controls.Add(this.MultipleBtn);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCourseManagement";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Section Properties";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ClassMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClassHour)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Private Fields

        private const int lastImageIndex = 4;
        private const int groupImageIndex = 0;
        private const int openGroupImageIndex = 1;
        private const int courseImageIndex = 2;
        private const int lecturerImageIndex = 2;
        private const int sectionImageIndex = 3;
        private const int courseGroupImageIndex = 13;
        
        private System.Windows.Forms.Button button1;
        
        private System.Windows.Forms.Button button2;
        
        private System.Windows.Forms.GroupBox groupBox1;
        
        private System.Windows.Forms.GroupBox groupBox2;
        
        private System.Windows.Forms.TreeView CoursesTree;
        
        private System.Data.OleDb.OleDbConnection oleDbConnection1;
        
        private System.Windows.Forms.ImageList imageList1;
        
        private System.ComponentModel.IContainer components;


        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox ClassType;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.ComboBox GroupCombo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button FindLecturerBtn;
        private System.Windows.Forms.TextBox FindLecturerTxt;
        private System.Windows.Forms.ComboBox RoomType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TreeView LecturersTree;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox FreqPerWeek;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.NumericUpDown ClassMin;
        private System.Windows.Forms.NumericUpDown ClassHour;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox ClassSize;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox SectionName;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox CourseName;
        private System.Windows.Forms.TextBox CourseCode;
        private System.Windows.Forms.TextBox FindCourseTxt;
        private System.Windows.Forms.Button FindCourseBtn;
        private System.Windows.Forms.ImageList imageList2;

		private System.Collections.ArrayList courseRoomTypeIDList = new System.Collections.ArrayList();
		private System.Collections.ArrayList courseRoomType = new System.Collections.ArrayList();
		
		
		private string allType = "-Any Type-";
		
		
		private int sectionID;
		  
		private clsLecturerList theLecturerList;
		private clsSectionList theSectionList;
		
		private clsList theLecturerIDList;
		private clsList theSectionIDList;
		
		private clsGroupTree theGroupTree;

		private System.Windows.Forms.ListView theListView;
		private System.Windows.Forms.ListView theLecturerListView;
		private bool BiListViewDisplay;
		
		private bool findingFirstTime;
		
		private clsSection theSection;

		
		private System.Windows.Forms.TreeNode selectedLecturerNode;
		private System.Windows.Forms.TreeView theTreeView;

		private int findLecturerNodeStart;
		private	int findCourseNodeStart;
		private frmSchedule theParent;

        private System.Collections.ArrayList courseGroupList;
        /// <summary>
        /// store the all course tree view group node
        /// </summary>
        private System.Windows.Forms.TreeNode theGroupTreeNode;

        /// <summary>
        /// indicate whether the user want to create new subject or edit a section
        /// </summary>
		private bool toUpdate;
        public bool toMakeDirty;
        private System.Windows.Forms.Button MultipleBtn;
		#endregion
    }
}
