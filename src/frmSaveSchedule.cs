/*
 * Dialog that browses a folder hierarchy stored through OLE DB, with folders in the ScheduleGroup
 * table and schedules in the Schedules table. In save mode the user chooses a name and folder; in
 * open mode the user chooses an existing schedule. The constructor climbs from the starting folder
 * to the root and builds the breadcrumb lists selectedPath and selectedPathName, which the Save In
 * combo box mirrors. The last breadcrumb is the folder currently shown. Folder list items use
 * image index 1 for folders and 2 for schedules, with the database ID stored as a string in Tag.
 * Results are left in the public fields when the form closes.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Text;
using System.Configuration;

namespace Scheduler
{
	public class frmSaveSchedule : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtScheduleName;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cboSaveIn;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.ListView FolderList;
		private System.Data.OleDb.OleDbConnection oleDbConnection1;
		private IContainer components;
		private Panel panel1;
		/// <summary>
		/// Number of breadcrumb entries. Index currentFolderItem - 1 of selectedPath is the folder
		/// currently listed.
		/// </summary>
		int currentFolderItem;
		int numberOfLevel;
		/// <summary>
		/// Combo index chosen last time. cboSaveIn_SelectedIndexChanged compares the new index with
		/// it to decide how many breadcrumb levels to drop.
		/// </summary>
		int savedLocation;

		/// <summary>
		/// Folder IDs from the root down. The names at the same positions are kept in
		/// selectedPathName, with "Root" for ID 0.
		/// </summary>
		ArrayList selectedPath = new ArrayList();
		ArrayList selectedPathName = new ArrayList();

		public int SaveFolderID = 0;
		public bool SaveSuccess = false;
		public string FinalScheduleName = "";

		private System.Windows.Forms.ToolBar toolBar1;
		ToolBarButton toolBarButton1;
		ToolBarButton toolBarButton2;

		/// <summary>
		/// LEAVE and GOUP are the image indexes for folder and schedule items, and LoadScheduleList
		/// also uses GOUP as the column ordinal it reads.
		/// </summary>
		const int LEAVE = 1;				
		const int GOUP = 2;

		#region private schedule
		public bool OverwriteFile = false ;
		public bool addNewFolder = false;
		string fileName = "";
		/// <summary>
		/// True in save mode and false in open mode. btnSave_Click and FolderListAction use it to
		/// choose between saveClick and openFile.
		/// </summary>
		bool OpenFile = true;
		public string theSelectedID = "";
		#endregion 
		

		/// <summary>
		/// Dialog type:
		///		0: Save as dialog box;
		///		1: Open dialog box;
		///  Save & Open Public Database;
		/// </summary>
		/// <param name="caption"></param>
		/// <param name="CurrentLocation"></param>
		/// <param name="DlgType"></param>
		public frmSaveSchedule(string caption, int CurrentLocation, int DlgType)
		{
		
			///
			/// Required for Windows Form Designer support
			///
			InitializeComponent();

			// DlgType 0 gives a save dialog; any other value gives an open dialog.
			if(DlgType == 0)
			{
                this.Text = "Save Schedule As";
			}
			else
			{
				this.Text = "Open Schedule";
				OpenFile = false;
				btnSave.Text = "Open";
			}

			// populate folder list.
			listValues(CurrentLocation);
			this.txtScheduleName.Text = caption;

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
		/// Get the currrent public schedule.
		/// </summary>
		/// <param name="e">current folder</param>
		#region Load schedule List
		private void LoadScheduleList(int e)
		{
			// Lists subfolders whose Parent is e, then the schedules stored in folder e. Column 0
			// is the ID and column 1 the name in both queries. Each call opens its own connection
			// from oleDbConnection1's connection string.
			FolderList.Clear();
            int ID, SGroup;
			string scheduleName = "";
			string dbProvide = oleDbConnection1.ConnectionString.ToString ();

			// SQL string to get child folder and display all sub-folders.
            string strLoad = "SELECT * FROM ScheduleGroup WHERE Parent = " + e + " ORDER BY GroupName ASC";
            //Open connection, create sqlcommand object to get information z: find sub-folders how it names etc.,
			OleDbConnection aConnection = new OleDbConnection (dbProvide);
			OleDbCommand aCommand = new OleDbCommand (strLoad, aConnection);
			aConnection.Open();
            OleDbDataReader aReader = aCommand.ExecuteReader();
			while(aReader.Read())
			{ 
                ID = aReader.GetInt32(0);
                SGroup = aReader.GetInt32(GOUP);
				scheduleName = aReader.GetString(1);
				listValue(scheduleName, LEAVE, ID);	// create image list stuffs.
                numberOfLevel = SGroup;
			}
			aReader.Close();
			
			strLoad = "SELECT * FROM Schedules WHERE ScheduleGroup = " + e + " ORDER BY ScheduleName ASC";
			// The first reader is closed before this point because the same command and connection
			// run the second query.
			aCommand.CommandText = strLoad;
			aReader = aCommand.ExecuteReader();

            while (aReader.Read())
            {
                ID = aReader.GetInt32(0);
                SGroup = aReader.GetInt32(GOUP);
                scheduleName = aReader.GetString(1);
                listValue(scheduleName, GOUP, ID);	// create image list stuffs.
            }
			aReader.Close();

			// close connection.
			aConnection.Close();
		}
		#endregion


		/// <summary>
		/// Pushes a breadcrumb. For nonzero IDs the name comes from fileName, so callers must set
		/// fileName before calling.
		/// </summary>
		private void scheduleLocation (int loc)
		{
			selectedPath.Add (loc);
			if (loc == 0)
				selectedPathName.Add ("Root");
			else
				selectedPathName.Add (fileName);
			currentFolderItem++;
		}

		#region sub-Folder Selection
		// Add sub-folder to list (populate).
		private void listValue (string name, int imageOne, int tagIndex)
		{
			// Tag keeps the database ID as a string, and FolderListAction converts it back with
			// Convert.ToInt32.
			System.Windows.Forms.ListViewItem anItem = new ListViewItem ("item1");
			
			anItem.ImageIndex = imageOne;
			anItem.Text = name;
			anItem.Tag = tagIndex.ToString();

			// Add to folder list.
			FolderList.Items.Add (anItem);
		}
		#endregion
		
		#region create Folder for schedule
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSaveSchedule));
            System.Configuration.AppSettingsReader configurationAppSettings = new System.Configuration.AppSettingsReader();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtScheduleName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboSaveIn = new System.Windows.Forms.ComboBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.FolderList = new System.Windows.Forms.ListView();
            this.oleDbConnection1 = new System.Data.OleDb.OleDbConnection();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolBar1 = new System.Windows.Forms.ToolBar();
            this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(408, 240);
            this.btnSave.Name = "button1";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(408, 264);
            this.btnCancel.Name = "button2";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 240);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 23);
            this.label1.TabIndex = 2;
            this.label1.Text = "Schedule Name:";
            // 
            // txtScheduleName
            // 
            this.txtScheduleName.Location = new System.Drawing.Point(96, 240);
            this.txtScheduleName.Name = "ScheduleName";
            this.txtScheduleName.Size = new System.Drawing.Size(312, 20);
            this.txtScheduleName.TabIndex = 3;
            this.txtScheduleName.Text = "Schedule";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(32, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 23);
            this.label2.TabIndex = 4;
            this.label2.Text = "Save In:";
            // 
            // cboSaveIn
            // 
            this.cboSaveIn.Location = new System.Drawing.Point(96, 8);
            this.cboSaveIn.Name = "SaveIn";
            this.cboSaveIn.Size = new System.Drawing.Size(232, 21);
            this.cboSaveIn.TabIndex = 5;
            this.cboSaveIn.SelectedIndexChanged += new System.EventHandler(this.cboSaveIn_SelectedIndexChanged);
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
            // 
            // FolderList
            // 
            this.FolderList.Alignment = System.Windows.Forms.ListViewAlignment.Left;
            this.FolderList.GridLines = true;
            this.FolderList.LabelEdit = true;
            this.FolderList.Location = new System.Drawing.Point(8, 32);
            this.FolderList.MultiSelect = false;
            this.FolderList.Name = "FolderList";
            this.FolderList.Size = new System.Drawing.Size(472, 200);
            this.FolderList.SmallImageList = this.imageList1;
            this.FolderList.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.FolderList.TabIndex = 7;
            this.FolderList.UseCompatibleStateImageBehavior = false;
            this.FolderList.View = System.Windows.Forms.View.SmallIcon;
            this.FolderList.DoubleClick += new System.EventHandler(this.FolderList_DoubleClick);
            this.FolderList.SelectedIndexChanged += new System.EventHandler(this.FolderList_SelectedIndexChanged);
            this.FolderList.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.FolderList_AfterLabelEdit);
            // 
            // oleDbConnection1
            // 
            this.oleDbConnection1.ConnectionString = ((string)(configurationAppSettings.GetValue("oleDbConnection1.ConnectionString", typeof(string))));
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.toolBar1);
            this.panel1.Location = new System.Drawing.Point(328, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(152, 32);
            this.panel1.TabIndex = 8;
            // 
            // toolBar1
            // 
            this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.toolBarButton1,
            this.toolBarButton2});
            this.toolBar1.DropDownArrows = true;
            this.toolBar1.ImageList = this.imageList1;
            this.toolBar1.Location = new System.Drawing.Point(0, 0);
            this.toolBar1.Name = "toolBar1";
            this.toolBar1.ShowToolTips = true;
            this.toolBar1.Size = new System.Drawing.Size(152, 28);
            this.toolBar1.TabIndex = 0;
            this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
            // 
            // toolBarButton1
            // 
            this.toolBarButton1.ImageIndex = 4;
            this.toolBarButton1.Name = "toolBarButton1";
            this.toolBarButton1.ToolTipText = "Up 1 Level";
            // 
            // toolBarButton2
            // 
            this.toolBarButton2.ImageIndex = 1;
            this.toolBarButton2.Name = "toolBarButton2";
            this.toolBarButton2.ToolTipText = "New Folder";
            // 
            // frmSaveSchedule
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(488, 294);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.FolderList);
            this.Controls.Add(this.cboSaveIn);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtScheduleName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSaveSchedule";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Save Schedule As";
            this.TopMost = true;
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		#region Selection handle.
		// Handle when user select a folder from the list.
		private void FolderList_DoubleClick(object sender, System.EventArgs e)
		{
			FolderListAction ();
		}

		// Handle to open a folder page.
		private void FolderListAction ()
		{
			// MultiSelect is off, so at most one item matches. With nothing selected, the blank
			// placeholder falls to the else branch, which empties the name box, so saveClick or
			// openFile then reports a missing name.
			int i = 0;
			int j = FolderList.Items.Count;
			System.Windows.Forms.ListViewItem selection = new ListViewItem ("");

			for ( ; i < j; ++i )
			{
				if (FolderList.SelectedItems.Contains (FolderList.Items[i]))
				{
					selection = FolderList.Items[i];
				}
			}

			// For a folder, this opens it: lists its contents, pushes it onto the breadcrumbs,
			// rebuilds the combo, and selects the new last entry.
			if (selection.ImageIndex == 1)
			{
				int ss = Convert.ToInt32 (selection.Tag.ToString());
				fileName = selection.Text;
				LoadScheduleList (ss);
				scheduleLocation (ss);
				populateFolder ();
				cboSaveIn.SelectedIndex = currentFolderItem - 1;
			}
			else
			{
				//save schedule in public folder.
				txtScheduleName.Text = selection.Text;

				// For a schedule, the name is copied into the box and the dialog behaves as if its
				// button had been pressed.
				if (OpenFile)
					saveClick();
				else
					openFile ();
			}
		}
		#endregion

		/// <summary>
		/// Event handling create new folder/ Save schedule.
		/// </summary>
		#region Event handling
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			if (OpenFile)
				saveClick ();
			else
				openFile ();
		}
		#endregion


		/// <summary>
		/// To open a file, from the button or a double click.
		/// </summary>
		#region Open Folder
		private void openFile ()
		{
			// The typed name must exactly match, including case, an item in the current folder. A
			// schedule match returns its details and closes the dialog; a folder match opens that
			// folder.
			int i = 0;
			int j = FolderList.Items.Count;
			System.Windows.Forms.ListViewItem selection = new ListViewItem ("");

			if (txtScheduleName.Text == "")
			{
				System.Windows.Forms.MessageBox.Show ("Please enter the name of the schedule.", "Error", 
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				txtScheduleName.Focus ();	
			}
			else
			{
				// check whether file exist or not.
				while ( i < j )
				{
					if (txtScheduleName.Text.Equals (FolderList.Items[i].Text))
					{
						selection = FolderList.Items[i];
						break;
					}
					++i;
				}

				// i only reaches j when the loop finished without a match.
				if (i == j)
				{
					System.Windows.Forms.MessageBox.Show ("The name you entered does not exist in this folder.", "Error", 
						System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				}
				else if (selection.ImageIndex == 2)
				{
					FinalScheduleName = selection.Text;
					// The folder returned is the last breadcrumb, and theSelectedID is the
					// schedule's database ID taken from Tag.
					SaveFolderID = (int) selectedPath[currentFolderItem - 1];
					SaveSuccess = true;
					theSelectedID = (string) selection.Tag;

					this.Close ();
				}
				else
				{
					// The name matched a folder, not a schedule, so it is selected and opened by
					// FolderListAction.
					selection.Selected = true;
					FolderListAction ();
				}
			}
		}
		#endregion


		/// <summary>
		/// to save a file.
		/// </summary>
		#region save File
		private void saveClick ()
		{
			// Only non-folder items count as clashes, so a schedule may share a folder's name. If
			// the user answers No, the dialog stays open and the name box regains focus.
			int i = 0;
			int j = FolderList.Items.Count;
			System.Windows.Forms.DialogResult results = System.Windows.Forms.DialogResult.None;

			if (txtScheduleName.Text == "")
			{
				System.Windows.Forms.MessageBox.Show ("Please enter the name of the schedule.", "Error", 
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				txtScheduleName.Focus ();	
			}
			else
			{
				while ( i < j )
				{
					if ((txtScheduleName.Text.Equals (FolderList.Items[i].Text)) && FolderList.Items[i].ImageIndex != 1)
					{
						results = System.Windows.Forms.MessageBox.Show ("The name " + txtScheduleName.Text + " already exist." +
							"\nDo you want to overwrite it?", "Duplicate Schedule Name" , 
							System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning);

						break;
					}
					++i;
				}

				// Either no clash was found and the loop ran to the end, or the user agreed to
				// overwrite.
				if (i == j || results == System.Windows.Forms.DialogResult.Yes)
				{
					FinalScheduleName = txtScheduleName.Text;
					// The dialog writes nothing to the database for a save; it only fills these
					// public fields before closing.
					SaveFolderID = (int) selectedPath[currentFolderItem - 1];
					SaveSuccess = true;

					if (results == System.Windows.Forms.DialogResult.Yes)
						OverwriteFile = true;

					this.Close ();
				}
				else
					txtScheduleName.Focus ();
			}
		}
		#endregion


		/// <summary>
		/// New Folder Create.
		/// </summary>
		#region New Folder
		// New folder under the current location.
		private void toolBar1_ButtonClick (object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Button 0 goes up one level and button 1 creates a new folder, following the order
			// used in AddRange.
			switch (toolBar1.Buttons.IndexOf(e.Button)) 
			{
				case 0:
					upOneLevel ();
					break;
				case 1:
					newFolder ();
					break;
			}
		}
		#endregion


		/// <summary>
		/// to go back to last level of folder.
		/// </summary>
		#region OneLevelUp
		// Handle to go up one level.
		private void upOneLevel ()
		{
			// Selecting the second-to-last entry makes cboSaveIn_SelectedIndexChanged drop the
			// last breadcrumb and list the parent folder. At the root there is only one entry, so
			// the index becomes -1, and removeLastItem's guard keeps the root entry.
			cboSaveIn.SelectedIndex = cboSaveIn.Items.Count - 2;
		}
		#endregion


		/// <summary>
		/// Create new folder.
		/// </summary>
		/// <param name="FolderLocation"></param>
		/// <param name="NewFolder"></param>
		#region create new foleder
		private void createNewFolder (string FolderLocation, string NewFolder)
		{
			// Inserts the folder, lists the current folder again, and starts a label edit on the
			// new item so it can be renamed at once. FolderList_AfterLabelEdit then stores the
			// rename.
			string dbProvide = oleDbConnection1.ConnectionString.ToString();
            string theStr = "INSERT INTO ScheduleGroup (GroupName, Parent, Description) VALUES(?, ?, '')";
			
			OleDbConnection aConnection = new OleDbConnection (dbProvide);
			OleDbCommand aCommand = new OleDbCommand (theStr, aConnection);
			// OLE DB binds ? placeholders by position, so these parameters must be added in the
			// same order as the columns in the VALUES list.
			aCommand.Parameters.AddWithValue ("@GroupName", NewFolder);
			aCommand.Parameters.AddWithValue ("@Parent", FolderLocation);
			aConnection.Open ();
			// The reader only runs the INSERT; no rows are read from it.
			OleDbDataReader aReader = aCommand.ExecuteReader ();

			// to close the reader.
			aReader.Close ();

			// close connection
			aConnection.Close ();

			// populate the listview with the new folder create.
			if (currentFolderItem > 0)
				LoadScheduleList ((int) selectedPath[currentFolderItem - 1]);

			System.Windows.Forms.ListViewItem selection = new ListViewItem ("item1");
			selection = findItem (NewFolder);
			
			// edit listview 
			selection.BeginEdit ();
			addNewFolder = true;
		}

		// to find the new folder that create and to edit it.
		private System.Windows.Forms.ListViewItem findItem (string FolderName)
		{
			// Returns the first item whose text matches exactly, or a new item that is not in the
			// list when none matches.
			int i = 0;
			System.Windows.Forms.ListViewItem selection = new ListViewItem ("item1");
			int j = FolderList.Items.Count;

			for ( ; i < j; ++i )
			{
				if (FolderName.Equals (FolderList.Items[i].Text))
				{
					selection = FolderList.Items[i];
					break;
				}
			}

			return selection;
		}
		#endregion


		/// <summary>
		/// Method  to add a new folder.
		/// </summary>
		#region add new folder to DB
		//new folder under the current location.
		private void newFolder ()
		{
			int LocationID = 0;

			string folderName = newFolderName ();
			// The new folder's parent is the folder currently shown.
			LocationID = (int) selectedPath[currentFolderItem - 1];

			createNewFolder (LocationID.ToString(), folderName);
		}

		// to determine the location of the new folder in the DB.
		private string newFolderName ()
		{
			// Finds the first "New Folder n" not yet used anywhere in ScheduleGroup, across all
			// parents. Each hit raises n and rereads the rows from the start: with "New Folder 1"
			// and "New Folder 2" present, it moves to 2, then to 3, and returns "New Folder 3".
			string dbProvide = oleDbConnection1.ConnectionString.ToString();
			string sqlString = "";
			string strList = "";
			string newFolder = "";
			int folderCount = 1;
			
            sqlString = "SELECT GroupName From ScheduleGroup WHERE GroupName LIKE '%New Folder%'";

			// create sqlconnection object & open connection.
			OleDbConnection aConnection = new OleDbConnection (dbProvide);
			OleDbCommand aCommand = new OleDbCommand (sqlString, aConnection);
			aConnection.Open ();
			OleDbDataReader aReader = aCommand.ExecuteReader ();

			newFolder = "New Folder " + folderCount.ToString ();
			
			while(aReader.Read())
			{ 
				strList = aReader.GetString (0);
				if ( strList.Equals(newFolder.ToString()) )
				{
					++folderCount;
					newFolder = "New Folder " + folderCount.ToString ();
					aReader.Close ();
					aReader = aCommand.ExecuteReader ();
				}
			}
			strList = newFolder;
			aReader.Close ();

			// close connection
			aConnection.Close ();

			return strList;
		}

		// to remove last item.
		private void removeLastItem ()
		{
			// The root breadcrumb is never removed. Both lists are shortened together so their
			// positions stay aligned.
			if (currentFolderItem > 1)
			{
				currentFolderItem--;
				selectedPath.RemoveAt (currentFolderItem);
				selectedPathName.RemoveAt (currentFolderItem);
			}
		}
		#endregion

		
		/// <summary>
		/// Label edit.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		#region Item Label edit
		private void FolderList_SelectedIndexChanged (object sender, System.EventArgs e)
		{
			// Selecting a schedule copies its name into the name box; selecting a folder leaves
			// the box unchanged.
			int i = 0;
			int j = FolderList.Items.Count;
			System.Windows.Forms.ListViewItem selection = new ListViewItem ("");

			for ( ; i < j; ++i )
			{
				if (FolderList.SelectedItems.Contains (FolderList.Items[i]))
				{
					selection = FolderList.Items[i];
				}
			}

			if (selection.ImageIndex == 2)
				txtScheduleName.Text = selection.Text;
		}

		private void FolderList_AfterLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e)
		{
			string dbProvide = oleDbConnection1.ConnectionString.ToString();
			string sqlString = "";
			System.Windows.Forms.ListViewItem selection = new ListViewItem ("");
			bool APass = true;

			selection = FolderList.Items[e.Item];

			//check for duplication
			if (! e.Equals (null))
			{
				// Label is null when the edit ends without a change, so the item's current text is
				// checked instead.
				string newText = e.Label;
				int i = 0;
				int j = FolderList.Items.Count;

				if (newText == null)
					newText = selection.Text;

				while ( i < j )
				{
					if (newText.Equals (FolderList.Items[i].Text) && FolderList.Items[i].Tag != selection.Tag)
					{
						System.Windows.Forms.MessageBox.Show ("The name " + newText + " already exist." +
							"\nPlease enter a another name", "Duplicate Schedule Name", 
							System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
						APass = false;
						break;
					}
					++i;
				}

				//get & modify the DB.
				if (APass)
				{
					// Folder items rename a row in ScheduleGroup and schedule items a row in
					// Schedules, using the ID stored in Tag.
					if (selection.ImageIndex == 1)
					{
						sqlString = "Update ScheduleGroup SET GroupName = ? WHERE ScheduleGroupID = "
							+ selection.Tag.ToString();
					}
					else
					{
						sqlString = "Update Schedules SET ScheduleName = ? WHERE ID = "
							+ selection.Tag.ToString();
					}

					OleDbConnection aConnection = new OleDbConnection (dbProvide);
					OleDbCommand aCommand = new OleDbCommand (sqlString, aConnection);
					aCommand.Parameters.AddWithValue ("@Name", newText);
					aConnection.Open ();
					OleDbDataReader aReader = aCommand.ExecuteReader ();

					// to close the reader.
					aReader.Close ();

					// close connection
					aConnection.Close ();
					
					addNewFolder = true;
				}
				else
				{
					// Cancelling restores the old label, and BeginEdit reopens the editor so a
					// different name can be typed.
					e.CancelEdit = true;
					selection.BeginEdit ();
				}
			}
		}
		#endregion


		/// <summary>
		/// Folder combobox behaviour (fill up).
		/// </summary>
		#region combobox behaviour (file up)
		// fill up the combobox with folder path.
		private void populateFolder ()
		{
			// Builds one combo entry per breadcrumb. pad is not reset between entries, so the
			// indent grows by the entry's index each time: entries 0 to 3 get 0, 1, 3 and 6
			// spaces.
			cboSaveIn.Items.Clear ();

			string pad = "";
			int number = 0;
			int currentLenght = 0;
			int cLenght = selectedPathName.Count;

			currentLenght = 0;

			for ( ; currentLenght < cLenght; ++currentLenght)
			{
				number = 0;
				for ( ; number < ((currentLenght - 3) + 3); ++number)
				{
					pad += " ";
				}

				cboSaveIn.Items.Add (pad + selectedPathName[currentLenght].ToString());
			}
		}
		#endregion


		/// <summary>
		/// Comboxhandle handle option selection using combobox.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		#region combo selection_action
		private void cboSaveIn_SelectedIndexChanged (object sender, System.EventArgs e)
		{
			// Moving back up removes savedLocation - cbo levels. If entry 1 is chosen while at
			// entry 3, two breadcrumbs are removed and the folder at entry 1 is listed again. A
			// deeper index gives a negative count, so nothing is removed.
			int cbo = cboSaveIn.SelectedIndex;
			int removeLN = savedLocation - cbo;
			int i = 0;

			for ( ; i < removeLN; ++i )
			{
				removeLastItem ();
			}

			if (currentFolderItem > 0)
			{
				LoadScheduleList ((int) selectedPath[currentFolderItem - 1]);
				populateFolder ();
			}

			savedLocation = cbo;
		}
		#endregion

		
		/// <summary>
		/// Get the current list when cancel (click) - to get back to old list.
		/// </summary>
		/// <param name="type">Current folder.</param>
		#region get current List
		private void listValues (int type)
		{

			ArrayList LiFolList = new ArrayList ();
			ArrayList FolListName = new ArrayList ();

			// Climbs from the starting folder to the root. FolListName collects the starting
			// folder's name and then each ancestor's name, and LiFolList collects ancestor IDs
			// ending with 0. For folder 5 inside folder 3 under the root, the names are [5's, 3's]
			// and the IDs are [3, 0].
			int levelLeft = listValue1 (type, FolListName);

			LiFolList.Add (levelLeft);

			while (levelLeft != 0)
			{
				levelLeft = listValue1 (levelLeft, FolListName);
				LiFolList.Add (levelLeft);
			}

			int FileLevelF = LiFolList.Count;
			int SelectItemNo = 0;

			// Replays the path from the root downward, pushing each ancestor as a breadcrumb with
			// its name. In the example, Root is pushed first and then folder 3 with
			// FolListName[1].
			while (FileLevelF > 0)
			{
				if (FileLevelF < LiFolList.Count)
					fileName = (string) FolListName[FileLevelF];
				LoadScheduleList ((int) LiFolList[FileLevelF - 1]);
				scheduleLocation ((int) LiFolList[FileLevelF - 1]);
				populateFolder ();
				cboSaveIn.SelectedIndex = SelectItemNo;
				FileLevelF--;
				SelectItemNo++;
			}

			// Finally opens the starting folder itself, named by FolListName[0]. For the root, no
			// extra entry is added.
			if (type != 0)
			{
				fileName = (string) FolListName[FileLevelF];
				LoadScheduleList (type);
				scheduleLocation (type);
				populateFolder ();
				cboSaveIn.SelectedIndex = SelectItemNo;
			}
		}

		// get list values before populate the listbox.
		private int listValue1 (int LvType, ArrayList armList)
		{
			// Returns the Parent of folder LvType and appends its name. When no row exists, as for
			// ID 0, it appends "Root" and returns 0, which ends the climb in listValues.
			int theParent = 0;
			int n = 0;
			string sqlStr = oleDbConnection1.ConnectionString.ToString();
            string strLoad = "SELECT Parent, GroupName FROM ScheduleGroup WHERE ScheduleGroupID = " + LvType;

			OleDbConnection aConnection = new OleDbConnection (sqlStr);
			OleDbCommand aCommand = new OleDbCommand (strLoad, aConnection);
			aConnection.Open();
            OleDbDataReader aReader = aCommand.ExecuteReader();
			while(aReader.Read())
			{ 
				theParent = aReader.GetInt32 (0);
				armList.Add (aReader.GetString (1));
				n++;
			}
			aReader.Close();
			
			aConnection.Close();

			if (n == 0)
				armList.Add ("Root");

			return theParent;
		}
		#endregion
	}
}
